/*
 * Panel that edits a node's station number, stored under the setting key "[node],Station". The
 * constructor registers the label's text as that key's title in m_TitleTbl. DoDataExchange checks
 * and saves the up-down value, or loads it, through DDX_Text. It keeps the last exchanged value in
 * iStationNo so bad input can be restored. The Default button asks the base class to reset the
 * values.
 */
using System;
using System.Drawing;
using System.Text;
using System.Resources;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.ComponentModel;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.SAIA_SIO
{
	/// <summary>
	/// Summary description for MachineControl.
	/// </summary>
	public class MachineControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		private System.Windows.Forms.Label lStation;
		private System.Windows.Forms.Button Default;
		private System.Windows.Forms.NumericUpDown nStationNo;
		
		/// <summary>
		/// The last value loaded or saved. It is written back into the box when a save rejects the
		/// typed text.
		/// </summary>
		int iStationNo = 0;
		private System.ComponentModel.IContainer components = null;
		private string StationKey = "Station";
	
		public MachineControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_TitleTbl[string.Format("[node],{0}", this.StationKey)] =
				this.lStation.Text;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineControl));
			this.Default = new System.Windows.Forms.Button();
			this.lStation = new System.Windows.Forms.Label();
			this.nStationNo = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nStationNo)).BeginInit();
			this.SuspendLayout();
			// 
			// Default
			// 
			this.Default.AccessibleDescription = resources.GetString("Default.AccessibleDescription");
			this.Default.AccessibleName = resources.GetString("Default.AccessibleName");
			this.Default.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Default.Anchor")));
			this.Default.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Default.BackgroundImage")));
			this.Default.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Default.Dock")));
			this.Default.Enabled = ((bool)(resources.GetObject("Default.Enabled")));
			this.Default.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Default.FlatStyle")));
			this.Default.Font = ((System.Drawing.Font)(resources.GetObject("Default.Font")));
			this.Default.Image = ((System.Drawing.Image)(resources.GetObject("Default.Image")));
			this.Default.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Default.ImageAlign")));
			this.Default.ImageIndex = ((int)(resources.GetObject("Default.ImageIndex")));
			this.Default.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Default.ImeMode")));
			this.Default.Location = ((System.Drawing.Point)(resources.GetObject("Default.Location")));
			this.Default.Name = "Default";
			this.Default.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Default.RightToLeft")));
			this.Default.Size = ((System.Drawing.Size)(resources.GetObject("Default.Size")));
			this.Default.TabIndex = ((int)(resources.GetObject("Default.TabIndex")));
			this.Default.Text = resources.GetString("Default.Text");
			this.Default.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Default.TextAlign")));
			this.Default.Visible = ((bool)(resources.GetObject("Default.Visible")));
			this.Default.Click += new System.EventHandler(this.Default_Click);
			// 
			// lStation
			// 
			this.lStation.AccessibleDescription = resources.GetString("lStation.AccessibleDescription");
			this.lStation.AccessibleName = resources.GetString("lStation.AccessibleName");
			this.lStation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lStation.Anchor")));
			this.lStation.AutoSize = ((bool)(resources.GetObject("lStation.AutoSize")));
			this.lStation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lStation.Dock")));
			this.lStation.Enabled = ((bool)(resources.GetObject("lStation.Enabled")));
			this.lStation.Font = ((System.Drawing.Font)(resources.GetObject("lStation.Font")));
			this.lStation.Image = ((System.Drawing.Image)(resources.GetObject("lStation.Image")));
			this.lStation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lStation.ImageAlign")));
			this.lStation.ImageIndex = ((int)(resources.GetObject("lStation.ImageIndex")));
			this.lStation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lStation.ImeMode")));
			this.lStation.Location = ((System.Drawing.Point)(resources.GetObject("lStation.Location")));
			this.lStation.Name = "lStation";
			this.lStation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lStation.RightToLeft")));
			this.lStation.Size = ((System.Drawing.Size)(resources.GetObject("lStation.Size")));
			this.lStation.TabIndex = ((int)(resources.GetObject("lStation.TabIndex")));
			this.lStation.Text = resources.GetString("lStation.Text");
			this.lStation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lStation.TextAlign")));
			this.lStation.Visible = ((bool)(resources.GetObject("lStation.Visible")));
			// 
			// nStationNo
			// 
			this.nStationNo.AccessibleDescription = resources.GetString("nStationNo.AccessibleDescription");
			this.nStationNo.AccessibleName = resources.GetString("nStationNo.AccessibleName");
			this.nStationNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nStationNo.Anchor")));
			this.nStationNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nStationNo.Dock")));
			this.nStationNo.Enabled = ((bool)(resources.GetObject("nStationNo.Enabled")));
			this.nStationNo.Font = ((System.Drawing.Font)(resources.GetObject("nStationNo.Font")));
			this.nStationNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nStationNo.ImeMode")));
			this.nStationNo.Location = ((System.Drawing.Point)(resources.GetObject("nStationNo.Location")));
			this.nStationNo.Maximum = new System.Decimal(new int[] {
																	   253,
																	   0,
																	   0,
																	   0});
			this.nStationNo.Name = "nStationNo";
			this.nStationNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nStationNo.RightToLeft")));
			this.nStationNo.Size = ((System.Drawing.Size)(resources.GetObject("nStationNo.Size")));
			this.nStationNo.TabIndex = ((int)(resources.GetObject("nStationNo.TabIndex")));
			this.nStationNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nStationNo.TextAlign")));
			this.nStationNo.ThousandsSeparator = ((bool)(resources.GetObject("nStationNo.ThousandsSeparator")));
			this.nStationNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nStationNo.UpDownAlign")));
			this.nStationNo.Visible = ((bool)(resources.GetObject("nStationNo.Visible")));
			// 
			// MachineControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.nStationNo);
			this.Controls.Add(this.lStation);
			this.Controls.Add(this.Default);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.MachineControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.nStationNo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		// data exchange
		public override uint DoDataExchange(bool bSave)
		{
			if (bSave)
			{
				// check number
				bool bError = false;
				// Maximum is set to 253, so text longer than three characters is rejected without
				// parsing.
				string strMax = nStationNo.Maximum.ToString();
				if (nStationNo.Text.Length > strMax.Length)
					bError = true;
				else
				{
					try
					{
						// uint.Parse throws on empty or non-numeric text, and those throws set
						// bError in the catch below.
						uint i = uint.Parse(nStationNo.Text);
						if (i < nStationNo.Minimum || i > nStationNo.Maximum)
							bError = true;
					}
					catch (Exception)
					{
						bError = true;
					}
				}
				if (bError)
				{
					nStationNo.Text = iStationNo.ToString();
					// 65535 reports rejected input, and DDX_Text is skipped so the stored setting
					// is left unchanged.
					return 65535u;
				}
			}
			DDX_Text(bSave, nStationNo, string.Format("[node],{0}", this.StationKey));
			// This runs after both a load and an accepted save, so the fallback follows the last
			// exchanged value.
			iStationNo = (int)nStationNo.Value;
			return 0u;			
		}

		private void Default_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(true);		
		}

		private void MachineControl_Load(object sender, System.EventArgs e)
		{
		}
	}
}
