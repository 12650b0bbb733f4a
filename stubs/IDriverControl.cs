// Stand-in for the HMI editor's base library (BradeVel.BaseClasses.EditDriver): the page that NewGUI hands the host.
using System;

namespace BradeVel.BaseClasses.EditDriver
{
	public interface IDriverControl
	{
		uint UpdateData(bool bSave);
		event EventHandler Closed;
	}
}
