/*
 * Serial port settings panel for this driver, built on the shared port panel. After layout it
 * hides the station label and field and moves the bnDefault button into the bottom-right corner.
 * It also disables the 7-bit length, even and odd parity, XON/XOFF flow and two-stop-bit choices.
 */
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
	/// Summary description for PortSIOControl.
	/// </summary>
	public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public PortSIOControl()
		{
			// This call is required by the Windows.Forms Designer.
			this.components = null;
			// InitializeComponent sets this panel's Size from resources, and the button position
			// below depends on that size, so it must run first.
			InitializeComponent();
			// get control
			Button bnDefault = (Button)this.ControlGet("bnDefault");

            this.ControlShow("lbStation", false);
			this.ControlShow("udStation", false);
 
			// 調整操作按鈕位置
			Point pt = new Point(this.Size.Width-bnDefault.Size.Width,  
				this.Size.Height-bnDefault.Size.Height);
			// For example, a 400x300 panel with a 75x23 button puts the button at (325, 277),
			// flush with the corner.
			bnDefault.Location = pt;

			this.ControlEnable("rdLength7", false);
			this.ControlEnable("rdParityEven", false);
			this.ControlEnable("rdParityOdd", false);
			this.ControlEnable("rdFlowXONXOFF", false);
			this.ControlEnable("rdStop2", false);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
			// 
			// PortSIOControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

		}
		#endregion
	}
}
