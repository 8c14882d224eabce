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
	}
}
