// Stand-in for the host editor's SDK (not the real one): the base of a driver's DriverProperty.
using System;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// The driver's entry point that the host creates.
	/// </summary>
	public class DriverProperty
	{
		public virtual IDriverControl NewGUI(uint DriverID, string Group)
		{
			return null;
		}

		public virtual uint InQuiry(uint DriverID, string Key)
		{
			return ERRDrv.ERROR;
		}

		public virtual object GetPropertySummary(uint DriverID, string strKey)
		{
			return null;
		}

		public virtual object GetPropertyName(uint DriverID)
		{
			return null;
		}

		public virtual object GetPropertyMakerName(uint DriverID)
		{
			return null;
		}

		/// <summary>
		/// The driver API that the host made for this driver.
		/// </summary>
		public IDriverAPIs DriverAPIs(uint DriverID)
		{
			DriverAPI api = DriverAPI.Find(DriverID);
			if (api != null)
			{
				api.Property = this;
			}
			return api;
		}

		/// <summary>
		/// Whether the user may change the driver's EXT (variable) files: the host setting
		/// "@host@editextfile"; only "0" makes them view-only.
		/// </summary>
		public static bool IsEditableExtFile(IDriverAPIs api)
		{
			return HostFlag(api, "@host@editextfile");
		}

		/// <summary>
		/// Whether the host takes a renamed variable as a rename: the host setting
		/// "@host@renamevariable"; only "0" turns it off.
		/// </summary>
		public bool IsSupportRenameVariable(IDriverAPIs api)
		{
			return HostFlag(api, "@host@renamevariable");
		}

		private static bool HostFlag(IDriverAPIs api, string strKey)
		{
			object value = api == null ? null : api[strKey];
			return value == null || value.ToString() != "0";
		}
	}
}
