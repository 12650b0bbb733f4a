// Stand-in for the HMI editor's base library (BradeVel.BaseClasses.EditDriver): the base of every property
// page, exchanging its controls with the driver's settings table.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public abstract class DriverControl : UserControl, IDriverControl
	{
		protected Hashtable m_api = new Hashtable();
		// Setting key to the title the summary shows, in the order the titles were added.
		protected OrderedDictionary m_TitleTbl = new OrderedDictionary();
		// Setting key to the value its control showed before the first load.
		private OrderedDictionary m_Default = new OrderedDictionary();
		private string m_Group;

		public event EventHandler Closed;

		public Hashtable DriverAPIs
		{
			get { return m_api; }
			set { m_api = value; }
		}

		public virtual string Group
		{
			get { return m_Group; }
			set { m_Group = value; }
		}

		public abstract uint DoDataExchange(bool bSave);

		public uint UpdateData(bool bSave)
		{
			return DoDataExchange(bSave);
		}

		// Saving stores shown under key and gives it back; loading gives the stored value, or null when
		// none is stored, and keeps shown as the key's default the first time.
		protected string Exchange(bool bSave, string key, string shown)
		{
			if (bSave)
			{
				m_api[key] = shown;
				return shown;
			}
			if (!m_Default.Contains(key))
				m_Default[key] = shown;
			return m_api[key] as string;
		}

		public void DDX_Text(bool bSave, Control ctl, string key)
		{
			string value = Exchange(bSave, key, ctl.Text);
			if (value == null)
				return;
			if (!bSave)
				ctl.Text = value;
			// Under Mono setting Text leaves Value behind.
			NumericUpDown ud = ctl as NumericUpDown;
			decimal number;
			if (ud != null && decimal.TryParse(value, out number) && number >= ud.Minimum && number <= ud.Maximum)
				ud.Value = number;
		}

		// Puts each key's default into the settings and, when bShow, shows them.
		public void SetDefaultValue(bool bShow)
		{
			foreach (DictionaryEntry entry in m_Default)
				m_api[entry.Key] = entry.Value;
			if (bShow)
				UpdateData(false);
		}

		public void PerformClosed(object sender, EventArgs e)
		{
			if (Closed != null)
				Closed(sender, e);
		}

		// One "title: value" line for each titled key.
		public string GetSummary()
		{
			StringBuilder sb = new StringBuilder();
			foreach (DictionaryEntry entry in m_TitleTbl)
				sb.AppendFormat("{0}: {1}\r\n", entry.Value, m_api[entry.Key]);
			return sb.ToString();
		}
	}
}
