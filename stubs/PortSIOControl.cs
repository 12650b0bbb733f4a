// Stand-in for the HMI editor's base library (BradeVel.BaseClasses.EditDriver): the serial port page, its
// controls laid out in code and named as driver pages look them up.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class PortSIOControl : DriverControl
	{
		private ComboBox cbSpeed = new ComboBox();
		private GroupBox gbLength, gbParity, gbStop, gbFlow;
		private NumericUpDown udTxWait = new NumericUpDown();

		public PortSIOControl()
		{
			cbSpeed.Name = "cbSpeed";
			cbSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
			cbSpeed.Items.AddRange(new object[] {"1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200"});
			cbSpeed.Text = "9600";
			Place(NewLabel("lbSpeed", "Speed"), 8, 12, 72);
			Place(cbSpeed, 88, 8, 96);
			gbLength = NewGroup("Data bits", "8", 8, 40, "rdLength7", "7", "rdLength8", "8");
			gbParity = NewGroup("Parity", "None", 168, 40, "rdParityNone", "None", "rdParityEven", "Even", "rdParityOdd", "Odd");
			gbStop = NewGroup("Stop bits", "1", 8, 132, "rdStop1", "1", "rdStop2", "2");
			gbFlow = NewGroup("Flow control", "None", 168, 132, "rdFlowNone", "None", "rdFlowXONXOFF", "XON/XOFF");
			Place(NewLabel("lbTxWait", "TxWait"), 8, 204, 72);
			udTxWait.Name = "udTxWait";
			udTxWait.Maximum = 10000;
			Place(udTxWait, 88, 200, 72);
			Place(NewLabel("lbTxWait1", "ms"), 164, 204, 32);
			Place(NewLabel("lbStation", "Station"), 8, 232, 72);
			NumericUpDown udStation = new NumericUpDown();
			udStation.Name = "udStation";
			udStation.Maximum = 253;
			Place(udStation, 88, 228, 72);
			Button bnDefault = new Button();
			bnDefault.Name = "bnDefault";
			bnDefault.Text = "Default";
			bnDefault.Click += new EventHandler(bnDefault_Click);
			Place(bnDefault, 240, 228, 88);
			Size = new Size(336, 260);

			m_TitleTbl["[sio],Speed"] = "Speed";
			m_TitleTbl["[sio],DataBits"] = "Data bits";
			m_TitleTbl["[sio],Parity"] = "Parity";
			m_TitleTbl["[sio],StopBits"] = "Stop bits";
			m_TitleTbl["[sio],Flow"] = "Flow control";
			m_TitleTbl["[sio],TxWait"] = "TxWait";
		}

		private void Place(Control ctl, int x, int y, int width)
		{
			ctl.Location = new Point(x, y);
			ctl.Width = width;
			Controls.Add(ctl);
		}

		private static Label NewLabel(string name, string text)
		{
			Label lb = new Label();
			lb.Name = name;
			lb.Text = text;
			return lb;
		}

		// A titled box of radio buttons, given as name and text pairs, with the one whose text is check checked.
		private GroupBox NewGroup(string title, string check, int x, int y, params string[] buttons)
		{
			GroupBox gb = new GroupBox();
			gb.Text = title;
			gb.Height = 20 + buttons.Length / 2 * 22;
			for (int i = 0; i < buttons.Length; i += 2)
			{
				RadioButton rd = new RadioButton();
				rd.Name = buttons[i];
				rd.Text = buttons[i + 1];
				rd.Location = new Point(8, 16 + i / 2 * 22);
				rd.Checked = rd.Text == check;
				gb.Controls.Add(rd);
			}
			Place(gb, x, y, 152);
			return gb;
		}

		// Saving stores the text of the checked button; loading checks the button with the stored text.
		private void DDX_Radio(bool bSave, GroupBox gb, string key)
		{
			string shown = "";
			foreach (RadioButton rd in gb.Controls)
				if (rd.Checked)
					shown = rd.Text;
			string value = Exchange(bSave, key, shown);
			if (!bSave && value != null)
				foreach (RadioButton rd in gb.Controls)
					rd.Checked = rd.Text == value;
		}

		public override uint DoDataExchange(bool bSave)
		{
			DDX_Text(bSave, cbSpeed, "[sio],Speed");
			DDX_Radio(bSave, gbLength, "[sio],DataBits");
			DDX_Radio(bSave, gbParity, "[sio],Parity");
			DDX_Radio(bSave, gbStop, "[sio],StopBits");
			DDX_Radio(bSave, gbFlow, "[sio],Flow");
			DDX_Text(bSave, udTxWait, "[sio],TxWait");
			return 0;
		}

		private void bnDefault_Click(object sender, EventArgs e)
		{
			SetDefaultValue(true);
		}

		// The named control, searched for in nested containers too; null when there is none.
		protected Control ControlGet(string name)
		{
			Control[] found = Controls.Find(name, true);
			return found.Length > 0 ? found[0] : null;
		}

		protected void ControlShow(string name, bool bShow)
		{
			ControlGet(name).Visible = bShow;
		}

		protected void ControlEnable(string name, bool bEnable)
		{
			ControlGet(name).Enabled = bEnable;
		}
	}
}
