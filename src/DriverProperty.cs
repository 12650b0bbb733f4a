/*
 * Maps editor group keys to this driver's settings panels and reads the driver's display names
 * from resources. NewGUI builds a panel for a group key and hands it the driver's API object and
 * the group key. GetPropertySummary reuses NewGUI to build a panel and returns that panel's
 * GetSummary result. Both methods return null for an unknown key.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using BradeVel.BaseClasses.EditDriver;
namespace BradeVel.Drivers.SAIA_SIO
{
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		public	DriverProperty()
		{
		}

		public override IDriverControl NewGUI(uint DriverID , string Group)
		{
			IDriverControl cv = null;

			// Group keys are compared exactly. The three device keys all get a DeviceControl,
			// which is told apart only by the Group set below.
			if (Group == "guiportsio")
			{
				cv = new PortSIOControl();
			}
			else if (Group == "guimachinesio")
			{
				cv = new MachineControl();
			}
			else if (Group == "guibitdevice")
			{
				cv = new DeviceControl();
			}
			else if (Group == "guiworddevice")
			{
				cv = new DeviceControl();
			}
			else if (Group == "guidsystemdevice")
			{
				cv = new DeviceControl();
			}

			// An unknown group returns here, before the property assignments below would run on a
			// null panel.
			if (cv == null)
				return null;
			((DriverControl) cv).DriverAPIs = DriverAPIs(DriverID);
			((DriverControl) cv).Group = Group;
			return cv;
		}
		public override uint InQuiry(uint DriverID, string Key)
		{
			return base.InQuiry(DriverID, Key);
		}
		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			DriverControl cv = null;
		
			// For example, "[node,summary]" builds a station panel through the "guimachinesio"
			// key. Any other key leaves cv null, so null is returned.
			switch (strKey) 
			{
				case "[node,summary]":
					cv = NewGUI(DriverID, "guimachinesio") as DriverControl;
					break;
				case "[sio,summary]":
					cv = NewGUI(DriverID, "guiportsio") as DriverControl;
					break;
			}			

			if (cv == null)
				return null;
			return cv.GetSummary();
		}
	
		public override object GetPropertyName(uint DriverID)
		{
			// The resource base name comes from this class's namespace, e.g.
			// "BradeVel.Drivers.SAIA_SIO.String", so moving the class to another namespace changes
			// which resources are found.
			string strClass = String.Format("{0}.String", this.GetType().Namespace);
			ResourceManager rm = new ResourceManager(strClass, 
				System.Reflection.Assembly.GetExecutingAssembly());
			return rm.GetString("Name");
		}

		public override object GetPropertyMakerName(uint DriverID)
		{
			// Reads the same resource set as GetPropertyName, but for the "MakerName" entry.
			string strClass = String.Format("{0}.String", this.GetType().Namespace);
			ResourceManager rm = new ResourceManager(strClass, 
				System.Reflection.Assembly.GetExecutingAssembly());
			return rm.GetString("MakerName");
		}
	}
}
