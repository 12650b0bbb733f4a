// Stand-in for the HMI editor's base library (BradeVel.BaseClasses.EditDriver): the base of a driver's
// property object, holding one settings table per driver.
using System;
using System.Collections;

namespace BradeVel.BaseClasses.EditDriver
{
	public class DriverProperty
	{
		private Hashtable m_Drivers = new Hashtable();

		// The settings of one driver (string keys, string values), which the host seeds and reads.
		public Hashtable DriverAPIs(uint DriverID)
		{
			Hashtable api = (Hashtable)m_Drivers[DriverID];
			if (api == null)
				m_Drivers[DriverID] = api = new Hashtable();
			return api;
		}

		public virtual IDriverControl NewGUI(uint DriverID, string Group)
		{
			return null;
		}

		// The value stored under Key as a number; 0 when absent or not a number.
		public virtual uint InQuiry(uint DriverID, string Key)
		{
			uint value;
			return uint.TryParse(DriverAPIs(DriverID)[Key] as string, out value) ? value : 0u;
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
	}
}
