// Stand-in for the host editor (not the real one): it does the host's part for one driver.
//   HostExample <driver> <settings file> gui <group>     opens the page in a window with OK/Cancel
//   HostExample <driver> <settings file> summary <key>   prints the summary
// It prints the driver's name and maker first. The settings file holds "key=value" lines; keys
// it lacks come from the driver's defaults (stubs/BradeVel.BaseClasses.EditDriver/drivers).
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace HostExample
{
	public class Host
	{
		public const uint DRIVER_ID = 1;

		public DriverProperty	Property;
		public DriverAPI		Api;
		public string			SettingsFile;

		/// <summary>
		/// Makes the driver's DriverProperty and its driver API with the settings of the file.
		/// </summary>
		public Host(string strDriver, string strSettingsFile)
		{
			string strAssembly = "BradeVel.Drivers." + strDriver;
			Assembly asm = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Host).Assembly.CodeBase).LocalPath), strAssembly + ".dll"));
			Property = (DriverProperty)asm.CreateInstance(strAssembly + ".DriverProperty");
			Api = new DriverAPI(DRIVER_ID, strDriver);
			SettingsFile = strSettingsFile;
			if (File.Exists(strSettingsFile))
			{
				Api.Load(strSettingsFile);
			}
		}

		/// <summary>
		/// A negative "[node],model" is a page's note that its variable file changed (-1: a new file
		/// or a new structure, -2: names only). The host takes the note and keeps, as the model, the
		/// slot of the file named "[node],VARFile" (from the "extfile@model&lt;N&gt;" settings).
		/// </summary>
		public void TakeModelNote()
		{
			int iModel;
			if (!int.TryParse(Api["[node],model"] as string, out iModel) || iModel >= 0)
			{
				return;
			}
			string strName = Api["[node],VARFile"] as string;
			Console.WriteLine("Variable file {0}: {1}", strName, iModel == -2 ? "names changed" : "changed");
			int iSlot = 0;
			for (int i = 1; i < 32 && iSlot == 0; i++)
			{
				string[] info = ((Api["extfile@model" + i] as string) ?? "0,").Split(new char[] { ',' }, 2);
				if (info[0] != "0" && string.Compare(info[1], strName, true) == 0)
				{
					iSlot = i;
				}
			}
			Api["[node],model"] = iSlot;
		}

		public HostWindow OpenPage(string strGroup)
		{
			DriverControl page = Property.NewGUI(DRIVER_ID, strGroup) as DriverControl;
			return page == null ? null : new HostWindow(this, page);
		}

		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length != 4 || (args[2] != "gui" && args[2] != "summary"))
			{
				Console.Error.WriteLine("usage: HostExample <driver> <settings file> gui <group> | summary <key>");
				return 2;
			}
			Host host = new Host(args[0], args[1]);
			Console.WriteLine("Name: {0}", host.Property.GetPropertyName(DRIVER_ID));
			Console.WriteLine("Maker: {0}", host.Property.GetPropertyMakerName(DRIVER_ID));
			if (args[2] == "summary")
			{
				Console.WriteLine(host.Property.GetPropertySummary(DRIVER_ID, args[3]));
				return 0;
			}
			HostWindow window = host.OpenPage(args[3]);
			if (window == null)
			{
				Console.Error.WriteLine("The driver has no page {0}.", args[3]);
				return 1;
			}
			Application.Run(window);
			return 0;
		}
	}

	/// <summary>
	/// The window around a page: loads it, saves it on OK and writes the settings file.
	/// </summary>
	public class HostWindow : Form
	{
		private Host m_Host;
		public DriverControl Page;
		public Button btOK;
		public Button btCancel;

		public HostWindow(Host host, DriverControl page)
		{
			m_Host = host;
			Page = page;
			Text = string.Format("{0} - {1}", host.Property.GetPropertyName(Host.DRIVER_ID), page.Group);
			page.Location = new Point(8, 8);
			btOK = new Button();
			btOK.Text = "OK";
			btOK.Size = new Size(75, 23);
			btOK.Click += new EventHandler(btOK_Click);
			btCancel = new Button();
			btCancel.Text = "Cancel";
			btCancel.Size = new Size(75, 23);
			btCancel.Click += new EventHandler(btCancel_Click);
			btOK.Location = new Point(Math.Max(page.Right, 180) - 160, page.Bottom + 10);
			btCancel.Location = new Point(btOK.Right + 10, btOK.Top);
			ClientSize = new Size(Math.Max(page.Right, 180) + 8, btOK.Bottom + 8);
			Controls.Add(page);
			Controls.Add(btOK);
			Controls.Add(btCancel);
			AcceptButton = btOK;
			CancelButton = btCancel;
			StartPosition = FormStartPosition.CenterScreen;
			page.Closed += new EventHandler(Page_Closed);
			page.UpdateData(false);
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			// The focused control's Leave runs first, as it does when OK is clicked with the mouse.
			btOK.Focus();
			if (Page.UpdateData(true) == 0)
			{
				m_Host.TakeModelNote();
				m_Host.Api.Save(m_Host.SettingsFile);
				DialogResult = DialogResult.OK;
				Finish();
			}
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Finish();
		}

		/// <summary>
		/// The page has saved itself and is done: keep what it saved and close.
		/// </summary>
		private void Page_Closed(object sender, EventArgs e)
		{
			m_Host.TakeModelNote();
			m_Host.Api.Save(m_Host.SettingsFile);
			DialogResult = DialogResult.OK;
			Finish();
		}

		private void Finish()
		{
			Page.Closed -= new EventHandler(Page_Closed);
			Close();
		}
	}
}
