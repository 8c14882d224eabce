// Stand-in for the host editor's SDK (not the real one): the VCC section of a serial port page.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class VccControl : DriverControl
	{
		public CheckBox chVcc;

		public VccControl()
		{
			GroupBox gpVccSet = new GroupBox();
			gpVccSet.Name = "gpVccSet";
			gpVccSet.Text = "VCC";
			gpVccSet.Location = new Point(8, 0);
			gpVccSet.Size = new Size(380, 70);
			chVcc = new CheckBox();
			chVcc.Name = "chVcc";
			chVcc.Text = "Supply VCC";
			chVcc.Location = new Point(10, 18);
			chVcc.Size = new Size(200, 20);
			gpVccSet.Controls.Add(chVcc);

			// The comment stands on this control over the group, so a driver can put its own there.
			Label lbVccComment = new Label();
			lbVccComment.Name = "lbVccComment";
			lbVccComment.Text = "Supplies VCC to the connected adapter.";
			lbVccComment.Location = new Point(18, 42);
			lbVccComment.Size = new Size(360, 20);
			Controls.Add(lbVccComment);
			Controls.Add(gpVccSet);
			Size = new Size(390, 74);
		}

		/// <summary>
		/// Resizes the VCC group and this control with it.
		/// </summary>
		public void ChangeSize(Size size)
		{
			Control gpVccSet = ControlGet("gpVccSet");
			gpVccSet.Size = size;
			Size = new Size(Math.Max(Width, gpVccSet.Right), gpVccSet.Bottom + 4);
		}
	}
}
