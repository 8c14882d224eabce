/*
 * Supplies this driver's settings GUIs and text properties. NewGUI maps a group string to a
 * control and wires the control to the driver's API set and to its group. GetPropertySummary
 * builds a port control through NewGUI only to ask it for a summary. The name and maker strings
 * come from the assembly's String resources.
 */
namespace BradeVel.Drivers.TELRINIA {
	using System;
	using System.Windows.Forms;
	using BradeVel.BaseClasses.EditDriver;

	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		public DriverProperty()
		{
		}

		/// <summary>
		/// The three device groups share DeviceControl, which changes its behavior by Group. An
		/// unknown group returns null without touching the API set.
		/// </summary>
		public override IDriverControl NewGUI(UInt32 DriverID, string Group)
		{
			IDriverControl driver = null;
			switch (Group)
			{
				case "guiportsio":			// SIO Port GUI
					driver = new PortSIOControl();
					break;
				case "guiportlan":			// Ethernet Port GUI
					driver = new PortLANControl();
					break;
				case "guibitdevice":		// Bit Device GUI
					driver = new DeviceControl();
					break;
				case "guiworddevice":		// Word Device GUI
					driver = new DeviceControl();
					break;
				case "guidsystemdevice":	// System Device GUI
					driver = new DeviceControl();
					break;
				case "guimachinesio":
				case "guimachinelan":
					driver = base.NewGUI(DriverID, Group);
					break;
				default:
					break;
			}
			// Every control that reaches the casts below, including one from base.NewGUI, must be
			// a DriverControl.
			if (driver == null)
			{
				return null;
			}

			((DriverControl)driver).DriverAPIs = DriverAPIs(DriverID);
			((DriverControl)driver).Group      = Group;

			return driver;
		}

		public override UInt32 InQuiry(UInt32 DriverID, string Key)
		{
			return base.InQuiry(DriverID, Key);
		}
		public override Object GetPropertySummary(UInt32 DriverID, string strKey)
		{
			DriverControl driver;

			switch (strKey)
			{
				case "[sio,summary]":		// SIO Port GUI
					// The control is created only to produce its summary and is not kept.
					driver = NewGUI(DriverID, "guiportsio") as DriverControl;
					break;
				case "[lan,summary]":		// Ethernet Port GUI
					driver = NewGUI(DriverID, "guiportlan") as DriverControl;
					break;
				case "[node,summary]":
					driver = null;
					break;
				default:
					driver = null;
					break;
			}

			// The node key and any other key have no summary here, so they return null.
			if (driver == null)
			{
				return null;
			}

			return driver.GetSummary();
		}

		public override Object GetPropertyName(UInt32 DriverID)
		{
            // Resource base name is the namespace plus ".String", for example
            // "BradeVel.Drivers.TELRINIA.String", read from this assembly.
            string    strResName = string.Format("{0}.String", this.GetType().Namespace);
            System.Resources.ResourceManager resMgr     = new System.Resources.ResourceManager(strResName, System.Reflection.Assembly.GetExecutingAssembly());

            return resMgr.GetString("Name");

        }

		public override Object GetPropertyMakerName(UInt32 DriverID)
		{
			// Reads the same resource set as GetPropertyName, under the key MakerName.
			string    strResName = string.Format("{0}.String", this.GetType().Namespace);
			System.Resources.ResourceManager resMgr = new System.Resources.ResourceManager(strResName, System.Reflection.Assembly.GetExecutingAssembly());
			return resMgr.GetString("MakerName");
		}

	}
}
