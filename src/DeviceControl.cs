/*
 * A Windows Forms control for entering a device address, made of a device-type combo box, an
 * address box, a DB number box and an on-screen keypad. Keypad presses, BACK and CLR all edit
 * whichever text box EditTextBox points to. Focus leaving a box makes that box the target. Setting
 * Group fills the combo for the chosen group, builds the code-to-name tables and calls
 * UpdateData(false) to load the stored "dev,model" and "dev,address" values. The Enter button
 * calls UpdateData(true) and raises the close event only when it returns 0.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

//------------------------------------------------------
namespace BradeVel.Drivers.SAIA_SIO
{
  /// <summary>
  /// Holds the keypad target and the remembered DB number as shared state between the event
  /// handlers.
  /// </summary>
  public class DeviceControl : BradeVel.BaseClasses.EditDriver.DriverControl
  {
    #region 変数設定
    [DllImport("user32.dll")]
    static extern int MessageBeep(uint n);

    /// <summary>
    /// When saving, DoDataExchange puts these prefixes between the DB number and the address, bit
    /// group first: DB 12 with "00010.05" is stored as "12.X00010.05".
    /// </summary>
    private const string    DB_X_PREFIX             = ".X";
    private const string    DB_W_PREFIX             = ".W";

    private const string    DEFAULT_DB_NO           = "0";
    /// <summary>
    /// Both Enter and DoDataExchange check the DB number against this inclusive range.
    /// </summary>
    private const uint      MIN_DB_NO               = 0;
    private const uint      MAX_DB_NO               = 65535;
    /// <summary>
    /// Whenever the device type changes, DeviceControl_Changed resets the address box to one of
    /// these two defaults.
    /// </summary>
    private const string    DEFAULT_WORD_STR        = "00000";
    private const string    DEFAULT_BIT_STR         = "00000.00";

    // デバイスデータ。
    private System.Windows.Forms.ComboBox ComboDeviceType;
    private System.Windows.Forms.TextBox EditAddress;
    private System.Windows.Forms.Button BtnBack;
    private System.Windows.Forms.Button Btn6;
    private System.Windows.Forms.Button Btn5;
    private System.Windows.Forms.Button Btn4;
    private System.Windows.Forms.Button Btn9;
    private System.Windows.Forms.Button Btn8;
    private System.Windows.Forms.Button Btn7;
    private System.Windows.Forms.Button BtnClr;
    private System.Windows.Forms.Button BtnEnt;
    private System.Windows.Forms.Button Btn0;
    private System.Windows.Forms.Button Btn3;
    private System.Windows.Forms.Button Btn2;
    private System.Windows.Forms.Button Btn1;
    private System.Windows.Forms.Button BtnDot;
    private System.Windows.Forms.TextBox EditDBNum;

    // デバイスコード配列
    private string[] DevNamesWord = {"I","O","F","RDW","DB","T","C"};
    /// <summary>
    /// Matches DevNamesWord entry for entry except at index 3, so the two tables differ only in the
    /// name paired with 0x01.
    /// </summary>
    private string[] DevNamesBit  = {"I","O","F","RDX","DB","T","C"};
    private string[] DevNames;

    /// <summary>
    /// Paired by index with both name arrays, so index 3 maps 0x01 to "RDW" in m_Tbl and to "RDX"
    /// in m_TblBit.
    /// </summary>
    private ushort[] DevCodes = new ushort[] { 0x80, 
                                               0x81, 
                                               0x82, 
                                               0x01,
                                               0x00,
                                               0x60, 
                                               0x61 };

    // デバイスとEditBoxを対応させる
    public  System.Collections.Hashtable m_Tbl = new System.Collections.Hashtable();
    public  System.Collections.Hashtable m_TblBit = new System.Collections.Hashtable();
    // デバイス種別
    private object[] aBitDevice = new object[] {"I", "O", "F", "RDX",  "DB"};
    /// <summary>
    /// The bit group lacks T and C, so a stored T or C model selects nothing when loaded in that
    /// group.
    /// </summary>
    private object[] aWordDevice= new object[] {"I", "O", "F", "RDW",  "DB", "T", "C"};
    private object[] aSysDevice = new object[] {"RDW", "DB"};

    /// <summary>
    /// Keypad target; stays null until ControlInitialize runs, so the keypad handlers need Group to
    /// have been set.
    /// </summary>
    private System.Windows.Forms.TextBox EditTextBox;
    /// <summary>
    /// Keeps the DB number typed earlier, so switching away from DB and back restores it.
    /// </summary>
    private string           str_PrevDBNum = DEFAULT_WORD_STR;

    // この変数は、デザイナに必要なものです
    private System.ComponentModel.Container components = null;
    #endregion

    public  DeviceControl()
    {
      // この呼び出しは、Windows.Forms コンポーネント クラス コンストラクタで必要です。
      InitializeComponent();
    }

    /// <summary>
    /// Disposes designer components only on an explicit dispose, not on finalization.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      //******************************
      //リソースマネージャーの作成
      //******************************
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
      this.ComboDeviceType = new System.Windows.Forms.ComboBox();
      this.EditAddress = new System.Windows.Forms.TextBox();
      this.BtnBack = new System.Windows.Forms.Button();
      this.Btn6 = new System.Windows.Forms.Button();
      this.Btn5 = new System.Windows.Forms.Button();
      this.Btn4 = new System.Windows.Forms.Button();
      this.Btn9 = new System.Windows.Forms.Button();
      this.Btn8 = new System.Windows.Forms.Button();
      this.Btn7 = new System.Windows.Forms.Button();
      this.BtnClr = new System.Windows.Forms.Button();
      this.BtnEnt = new System.Windows.Forms.Button();
      this.Btn0 = new System.Windows.Forms.Button();
      this.Btn3 = new System.Windows.Forms.Button();
      this.Btn2 = new System.Windows.Forms.Button();
      this.Btn1 = new System.Windows.Forms.Button();
      this.BtnDot = new System.Windows.Forms.Button();
      this.EditDBNum = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // ComboDeviceType
      // 
      this.ComboDeviceType.AccessibleDescription = resources.GetString("ComboDeviceType.AccessibleDescription");
      this.ComboDeviceType.AccessibleName = resources.GetString("ComboDeviceType.AccessibleName");
      this.ComboDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboDeviceType.Anchor")));
      this.ComboDeviceType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboDeviceType.BackgroundImage")));
      this.ComboDeviceType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboDeviceType.Dock")));
      this.ComboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ComboDeviceType.Enabled = ((bool)(resources.GetObject("ComboDeviceType.Enabled")));
      this.ComboDeviceType.Font = ((System.Drawing.Font)(resources.GetObject("ComboDeviceType.Font")));
      this.ComboDeviceType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboDeviceType.ImeMode")));
      this.ComboDeviceType.IntegralHeight = ((bool)(resources.GetObject("ComboDeviceType.IntegralHeight")));
      this.ComboDeviceType.ItemHeight = ((int)(resources.GetObject("ComboDeviceType.ItemHeight")));
      this.ComboDeviceType.Location = ((System.Drawing.Point)(resources.GetObject("ComboDeviceType.Location")));
      this.ComboDeviceType.MaxDropDownItems = ((int)(resources.GetObject("ComboDeviceType.MaxDropDownItems")));
      this.ComboDeviceType.MaxLength = ((int)(resources.GetObject("ComboDeviceType.MaxLength")));
      this.ComboDeviceType.Name = "ComboDeviceType";
      this.ComboDeviceType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboDeviceType.RightToLeft")));
      this.ComboDeviceType.Size = ((System.Drawing.Size)(resources.GetObject("ComboDeviceType.Size")));
      this.ComboDeviceType.TabIndex = ((int)(resources.GetObject("ComboDeviceType.TabIndex")));
      this.ComboDeviceType.Text = resources.GetString("ComboDeviceType.Text");
      this.ComboDeviceType.Visible = ((bool)(resources.GetObject("ComboDeviceType.Visible")));
      this.ComboDeviceType.SelectedIndexChanged += new System.EventHandler(this.DeviceControl_Changed);
      // 
      // EditAddress
      // 
      this.EditAddress.AccessibleDescription = resources.GetString("EditAddress.AccessibleDescription");
      this.EditAddress.AccessibleName = resources.GetString("EditAddress.AccessibleName");
      this.EditAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EditAddress.Anchor")));
      this.EditAddress.AutoSize = ((bool)(resources.GetObject("EditAddress.AutoSize")));
      this.EditAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditAddress.BackgroundImage")));
      this.EditAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EditAddress.Dock")));
      this.EditAddress.Enabled = ((bool)(resources.GetObject("EditAddress.Enabled")));
      this.EditAddress.Font = ((System.Drawing.Font)(resources.GetObject("EditAddress.Font")));
      this.EditAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EditAddress.ImeMode")));
      this.EditAddress.Location = ((System.Drawing.Point)(resources.GetObject("EditAddress.Location")));
      this.EditAddress.MaxLength = ((int)(resources.GetObject("EditAddress.MaxLength")));
      this.EditAddress.Multiline = ((bool)(resources.GetObject("EditAddress.Multiline")));
      this.EditAddress.Name = "EditAddress";
      this.EditAddress.PasswordChar = ((char)(resources.GetObject("EditAddress.PasswordChar")));
      this.EditAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EditAddress.RightToLeft")));
      this.EditAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("EditAddress.ScrollBars")));
      this.EditAddress.Size = ((System.Drawing.Size)(resources.GetObject("EditAddress.Size")));
      this.EditAddress.TabIndex = ((int)(resources.GetObject("EditAddress.TabIndex")));
      this.EditAddress.Text = resources.GetString("EditAddress.Text");
      this.EditAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("EditAddress.TextAlign")));
      this.EditAddress.Visible = ((bool)(resources.GetObject("EditAddress.Visible")));
      this.EditAddress.WordWrap = ((bool)(resources.GetObject("EditAddress.WordWrap")));
      this.EditAddress.Leave += new System.EventHandler(this.EditAddress_Leave);
      // 
      // BtnBack
      // 
      this.BtnBack.AccessibleDescription = resources.GetString("BtnBack.AccessibleDescription");
      this.BtnBack.AccessibleName = resources.GetString("BtnBack.AccessibleName");
      this.BtnBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnBack.Anchor")));
      this.BtnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnBack.BackgroundImage")));
      this.BtnBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnBack.Dock")));
      this.BtnBack.Enabled = ((bool)(resources.GetObject("BtnBack.Enabled")));
      this.BtnBack.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnBack.FlatStyle")));
      this.BtnBack.Font = ((System.Drawing.Font)(resources.GetObject("BtnBack.Font")));
      this.BtnBack.Image = ((System.Drawing.Image)(resources.GetObject("BtnBack.Image")));
      this.BtnBack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.ImageAlign")));
      this.BtnBack.ImageIndex = ((int)(resources.GetObject("BtnBack.ImageIndex")));
      this.BtnBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnBack.ImeMode")));
      this.BtnBack.Location = ((System.Drawing.Point)(resources.GetObject("BtnBack.Location")));
      this.BtnBack.Name = "BtnBack";
      this.BtnBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnBack.RightToLeft")));
      this.BtnBack.Size = ((System.Drawing.Size)(resources.GetObject("BtnBack.Size")));
      this.BtnBack.TabIndex = ((int)(resources.GetObject("BtnBack.TabIndex")));
      this.BtnBack.Text = resources.GetString("BtnBack.Text");
      this.BtnBack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.TextAlign")));
      this.BtnBack.Visible = ((bool)(resources.GetObject("BtnBack.Visible")));
      this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
      // 
      // Btn6
      // 
      this.Btn6.AccessibleDescription = resources.GetString("Btn6.AccessibleDescription");
      this.Btn6.AccessibleName = resources.GetString("Btn6.AccessibleName");
      this.Btn6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn6.Anchor")));
      this.Btn6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn6.BackgroundImage")));
      this.Btn6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn6.Dock")));
      this.Btn6.Enabled = ((bool)(resources.GetObject("Btn6.Enabled")));
      this.Btn6.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn6.FlatStyle")));
      this.Btn6.Font = ((System.Drawing.Font)(resources.GetObject("Btn6.Font")));
      this.Btn6.Image = ((System.Drawing.Image)(resources.GetObject("Btn6.Image")));
      this.Btn6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.ImageAlign")));
      this.Btn6.ImageIndex = ((int)(resources.GetObject("Btn6.ImageIndex")));
      this.Btn6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn6.ImeMode")));
      this.Btn6.Location = ((System.Drawing.Point)(resources.GetObject("Btn6.Location")));
      this.Btn6.Name = "Btn6";
      this.Btn6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn6.RightToLeft")));
      this.Btn6.Size = ((System.Drawing.Size)(resources.GetObject("Btn6.Size")));
      this.Btn6.TabIndex = ((int)(resources.GetObject("Btn6.TabIndex")));
      this.Btn6.Text = resources.GetString("Btn6.Text");
      this.Btn6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.TextAlign")));
      this.Btn6.Visible = ((bool)(resources.GetObject("Btn6.Visible")));
      this.Btn6.Click += new System.EventHandler(this.Btn_Click);
      // 
      // Btn5
      // 
      this.Btn5.AccessibleDescription = resources.GetString("Btn5.AccessibleDescription");
      this.Btn5.AccessibleName = resources.GetString("Btn5.AccessibleName");
      this.Btn5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn5.Anchor")));
      this.Btn5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn5.BackgroundImage")));
      this.Btn5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn5.Dock")));
      this.Btn5.Enabled = ((bool)(resources.GetObject("Btn5.Enabled")));
      this.Btn5.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn5.FlatStyle")));
      this.Btn5.Font = ((System.Drawing.Font)(resources.GetObject("Btn5.Font")));
      this.Btn5.Image = ((System.Drawing.Image)(resources.GetObject("Btn5.Image")));
      this.Btn5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.ImageAlign")));
      this.Btn5.ImageIndex = ((int)(resources.GetObject("Btn5.ImageIndex")));
      this.Btn5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn5.ImeMode")));
      this.Btn5.Location = ((System.Drawing.Point)(resources.GetObject("Btn5.Location")));
      this.Btn5.Name = "Btn5";
      this.Btn5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn5.RightToLeft")));
      this.Btn5.Size = ((System.Drawing.Size)(resources.GetObject("Btn5.Size")));
      this.Btn5.TabIndex = ((int)(resources.GetObject("Btn5.TabIndex")));
      this.Btn5.Text = resources.GetString("Btn5.Text");
      this.Btn5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.TextAlign")));
      this.Btn5.Visible = ((bool)(resources.GetObject("Btn5.Visible")));
      this.Btn5.Click += new System.EventHandler(this.Btn_Click);
      // 
      // Btn4
      // 
      this.Btn4.AccessibleDescription = resources.GetString("Btn4.AccessibleDescription");
      this.Btn4.AccessibleName = resources.GetString("Btn4.AccessibleName");
      this.Btn4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn4.Anchor")));
      this.Btn4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn4.BackgroundImage")));
      this.Btn4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn4.Dock")));
      this.Btn4.Enabled = ((bool)(resources.GetObject("Btn4.Enabled")));
      this.Btn4.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn4.FlatStyle")));
      this.Btn4.Font = ((System.Drawing.Font)(resources.GetObject("Btn4.Font")));
      this.Btn4.Image = ((System.Drawing.Image)(resources.GetObject("Btn4.Image")));
      this.Btn4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.ImageAlign")));
      this.Btn4.ImageIndex = ((int)(resources.GetObject("Btn4.ImageIndex")));
      this.Btn4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn4.ImeMode")));
      this.Btn4.Location = ((System.Drawing.Point)(resources.GetObject("Btn4.Location")));
      this.Btn4.Name = "Btn4";
      this.Btn4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn4.RightToLeft")));
      this.Btn4.Size = ((System.Drawing.Size)(resources.GetObject("Btn4.Size")));
      this.Btn4.TabIndex = ((int)(resources.GetObject("Btn4.TabIndex")));
      this.Btn4.Text = resources.GetString("Btn4.Text");
      this.Btn4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.TextAlign")));
      this.Btn4.Visible = ((bool)(resources.GetObject("Btn4.Visible")));
      this.Btn4.Click += new System.EventHandler(this.Btn_Click);
      // 
      // Btn9
      // 
      this.Btn9.AccessibleDescription = resources.GetString("Btn9.AccessibleDescription");
      this.Btn9.AccessibleName = resources.GetString("Btn9.AccessibleName");
      this.Btn9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn9.Anchor")));
      this.Btn9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn9.BackgroundImage")));
      this.Btn9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn9.Dock")));
      this.Btn9.Enabled = ((bool)(resources.GetObject("Btn9.Enabled")));
      this.Btn9.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn9.FlatStyle")));
      this.Btn9.Font = ((System.Drawing.Font)(resources.GetObject("Btn9.Font")));
      this.Btn9.Image = ((System.Drawing.Image)(resources.GetObject("Btn9.Image")));
      this.Btn9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.ImageAlign")));
      this.Btn9.ImageIndex = ((int)(resources.GetObject("Btn9.ImageIndex")));
      this.Btn9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn9.ImeMode")));
      this.Btn9.Location = ((System.Drawing.Point)(resources.GetObject("Btn9.Location")));
      this.Btn9.Name = "Btn9";
      this.Btn9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn9.RightToLeft")));
      this.Btn9.Size = ((System.Drawing.Size)(resources.GetObject("Btn9.Size")));
      this.Btn9.TabIndex = ((int)(resources.GetObject("Btn9.TabIndex")));
      this.Btn9.Text = resources.GetString("Btn9.Text");
      this.Btn9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.TextAlign")));
      this.Btn9.Visible = ((bool)(resources.GetObject("Btn9.Visible")));
      this.Btn9.Click += new System.EventHandler(this.Btn_Click);
      // 
      // Btn8
      // 
      this.Btn8.AccessibleDescription = resources.GetString("Btn8.AccessibleDescription");
      this.Btn8.AccessibleName = resources.GetString("Btn8.AccessibleName");
      this.Btn8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn8.Anchor")));
      this.Btn8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn8.BackgroundImage")));
      this.Btn8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn8.Dock")));
      this.Btn8.Enabled = ((bool)(resources.GetObject("Btn8.Enabled")));
      this.Btn8.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn8.FlatStyle")));
      this.Btn8.Font = ((System.Drawing.Font)(resources.GetObject("Btn8.Font")));
      this.Btn8.Image = ((System.Drawing.Image)(resources.GetObject("Btn8.Image")));
      this.Btn8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.ImageAlign")));
      this.Btn8.ImageIndex = ((int)(resources.GetObject("Btn8.ImageIndex")));
      this.Btn8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn8.ImeMode")));
      this.Btn8.Location = ((System.Drawing.Point)(resources.GetObject("Btn8.Location")));
      this.Btn8.Name = "Btn8";
      this.Btn8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn8.RightToLeft")));
      this.Btn8.Size = ((System.Drawing.Size)(resources.GetObject("Btn8.Size")));
      this.Btn8.TabIndex = ((int)(resources.GetObject("Btn8.TabIndex")));
      this.Btn8.Text = resources.GetString("Btn8.Text");
      this.Btn8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.TextAlign")));
      this.Btn8.Visible = ((bool)(resources.GetObject("Btn8.Visible")));
      this.Btn8.Click += new System.EventHandler(this.Btn_Click);
      // 
      // Btn7
      // 
      this.Btn7.AccessibleDescription = resources.GetString("Btn7.AccessibleDescription");
      this.Btn7.AccessibleName = resources.GetString("Btn7.AccessibleName");
      this.Btn7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn7.Anchor")));
      this.Btn7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn7.BackgroundImage")));
      this.Btn7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn7.Dock")));
      this.Btn7.Enabled = ((bool)(resources.GetObject("Btn7.Enabled")));
      this.Btn7.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn7.FlatStyle")));
      this.Btn7.Font = ((System.Drawing.Font)(resources.GetObject("Btn7.Font")));
      this.Btn7.Image = ((System.Drawing.Image)(resources.GetObject("Btn7.Image")));
      this.Btn7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.ImageAlign")));
      this.Btn7.ImageIndex = ((int)(resources.GetObject("Btn7.ImageIndex")));
      this.Btn7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn7.ImeMode")));
      this.Btn7.Location = ((System.Drawing.Point)(resources.GetObject("Btn7.Location")));
      this.Btn7.Name = "Btn7";
      this.Btn7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn7.RightToLeft")));
      this.Btn7.Size = ((System.Drawing.Size)(resources.GetObject("Btn7.Size")));
      this.Btn7.TabIndex = ((int)(resources.GetObject("Btn7.TabIndex")));
      this.Btn7.Tag = "";
      this.Btn7.Text = resources.GetString("Btn7.Text");
      this.Btn7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.TextAlign")));
      this.Btn7.Visible = ((bool)(resources.GetObject("Btn7.Visible")));
      this.Btn7.Click += new System.EventHandler(this.Btn_Click);
      // 
      // BtnClr
      // 
      this.BtnClr.AccessibleDescription = resources.GetString("BtnClr.AccessibleDescription");
      this.BtnClr.AccessibleName = resources.GetString("BtnClr.AccessibleName");
      this.BtnClr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnClr.Anchor")));
      this.BtnClr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnClr.BackgroundImage")));
      this.BtnClr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnClr.Dock")));
      this.BtnClr.Enabled = ((bool)(resources.GetObject("BtnClr.Enabled")));
      this.BtnClr.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnClr.FlatStyle")));
      this.BtnClr.Font = ((System.Drawing.Font)(resources.GetObject("BtnClr.Font")));
      this.BtnClr.Image = ((System.Drawing.Image)(resources.GetObject("BtnClr.Image")));
      this.BtnClr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.ImageAlign")));
      this.BtnClr.ImageIndex = ((int)(resources.GetObject("BtnClr.ImageIndex")));
      this.BtnClr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnClr.ImeMode")));
      this.BtnClr.Location = ((System.Drawing.Point)(resources.GetObject("BtnClr.Location")));
      this.BtnClr.Name = "BtnClr";
      this.BtnClr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnClr.RightToLeft")));
      this.BtnClr.Size = ((System.Drawing.Size)(resources.GetObject("BtnClr.Size")));
      this.BtnClr.TabIndex = ((int)(resources.GetObject("BtnClr.TabIndex")));
      this.BtnClr.Text = resources.GetString("BtnClr.Text");
      this.BtnClr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.TextAlign")));
      this.BtnClr.Visible = ((bool)(resources.GetObject("BtnClr.Visible")));
      this.BtnClr.Click += new System.EventHandler(this.BtnClr_Click);
      // 
      // BtnEnt
      // 
      this.BtnEnt.AccessibleDescription = resources.GetString("BtnEnt.AccessibleDescription");
      this.BtnEnt.AccessibleName = resources.GetString("BtnEnt.AccessibleName");
      this.BtnEnt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnEnt.Anchor")));
      this.BtnEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnEnt.BackgroundImage")));
      this.BtnEnt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnEnt.Dock")));
      this.BtnEnt.Enabled = ((bool)(resources.GetObject("BtnEnt.Enabled")));
      this.BtnEnt.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnEnt.FlatStyle")));
      this.BtnEnt.Font = ((System.Drawing.Font)(resources.GetObject("BtnEnt.Font")));
      this.BtnEnt.Image = ((System.Drawing.Image)(resources.GetObject("BtnEnt.Image")));
      this.BtnEnt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.ImageAlign")));
      this.BtnEnt.ImageIndex = ((int)(resources.GetObject("BtnEnt.ImageIndex")));
      this.BtnEnt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnEnt.ImeMode")));
      this.BtnEnt.Location = ((System.Drawing.Point)(resources.GetObject("BtnEnt.Location")));
      this.BtnEnt.Name = "BtnEnt";
      this.BtnEnt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnEnt.RightToLeft")));
      this.BtnEnt.Size = ((System.Drawing.Size)(resources.GetObject("BtnEnt.Size")));
      this.BtnEnt.TabIndex = ((int)(resources.GetObject("BtnEnt.TabIndex")));
      this.BtnEnt.Text = resources.GetString("BtnEnt.Text");
      this.BtnEnt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.TextAlign")));
      this.BtnEnt.Visible = ((bool)(resources.GetObject("BtnEnt.Visible")));
      this.BtnEnt.Click += new System.EventHandler(this.BtnEnt_Click);
      // 
      // Btn0
      // 
      this.Btn0.AccessibleDescription = resources.GetString("Btn0.AccessibleDescription");
      this.Btn0.AccessibleName = resources.GetString("Btn0.AccessibleName");
      this.Btn0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn0.Anchor")));
      this.Btn0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn0.BackgroundImage")));
      this.Btn0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn0.Dock")));
      this.Btn0.Enabled = ((bool)(resources.GetObject("Btn0.Enabled")));
      this.Btn0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn0.FlatStyle")));
      this.Btn0.Font = ((System.Drawing.Font)(resources.GetObject("Btn0.Font")));
      this.Btn0.Image = ((System.Drawing.Image)(resources.GetObject("Btn0.Image")));
      this.Btn0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.ImageAlign")));
      this.Btn0.ImageIndex = ((int)(resources.GetObject("Btn0.ImageIndex")));
      this.Btn0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn0.ImeMode")));
      this.Btn0.Location = ((System.Drawing.Point)(resources.GetObject("Btn0.Location")));
      this.Btn0.Name = "Btn0";
      this.Btn0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn0.RightToLeft")));
      this.Btn0.Size = ((System.Drawing.Size)(resources.GetObject("Btn0.Size")));
      this.Btn0.TabIndex = ((int)(resources.GetObject("Btn0.TabIndex")));
      this.Btn0.Text = resources.GetString("Btn0.Text");
      this.Btn0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.TextAlign")));
      this.Btn0.Visible = ((bool)(resources.GetObject("Btn0.Visible")));
      this.Btn0.Click += new System.EventHandler(this.Btn_Click);
      // 
      // Btn3
      // 
      this.Btn3.AccessibleDescription = resources.GetString("Btn3.AccessibleDescription");
      this.Btn3.AccessibleName = resources.GetString("Btn3.AccessibleName");
      this.Btn3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn3.Anchor")));
      this.Btn3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn3.BackgroundImage")));
      this.Btn3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn3.Dock")));
      this.Btn3.Enabled = ((bool)(resources.GetObject("Btn3.Enabled")));
      this.Btn3.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn3.FlatStyle")));
      this.Btn3.Font = ((System.Drawing.Font)(resources.GetObject("Btn3.Font")));
      this.Btn3.Image = ((System.Drawing.Image)(resources.GetObject("Btn3.Image")));
      this.Btn3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.ImageAlign")));
      this.Btn3.ImageIndex = ((int)(resources.GetObject("Btn3.ImageIndex")));
      this.Btn3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn3.ImeMode")));
      this.Btn3.Location = ((System.Drawing.Point)(resources.GetObject("Btn3.Location")));
      this.Btn3.Name = "Btn3";
      this.Btn3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn3.RightToLeft")));
      this.Btn3.Size = ((System.Drawing.Size)(resources.GetObject("Btn3.Size")));
      this.Btn3.TabIndex = ((int)(resources.GetObject("Btn3.TabIndex")));
      this.Btn3.Text = resources.GetString("Btn3.Text");
      this.Btn3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.TextAlign")));
      this.Btn3.Visible = ((bool)(resources.GetObject("Btn3.Visible")));
      this.Btn3.Click += new System.EventHandler(this.Btn_Click);
      // 
      // Btn2
      // 
      this.Btn2.AccessibleDescription = resources.GetString("Btn2.AccessibleDescription");
      this.Btn2.AccessibleName = resources.GetString("Btn2.AccessibleName");
      this.Btn2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn2.Anchor")));
      this.Btn2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn2.BackgroundImage")));
      this.Btn2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn2.Dock")));
      this.Btn2.Enabled = ((bool)(resources.GetObject("Btn2.Enabled")));
      this.Btn2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn2.FlatStyle")));
      this.Btn2.Font = ((System.Drawing.Font)(resources.GetObject("Btn2.Font")));
      this.Btn2.Image = ((System.Drawing.Image)(resources.GetObject("Btn2.Image")));
      this.Btn2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.ImageAlign")));
      this.Btn2.ImageIndex = ((int)(resources.GetObject("Btn2.ImageIndex")));
      this.Btn2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn2.ImeMode")));
      this.Btn2.Location = ((System.Drawing.Point)(resources.GetObject("Btn2.Location")));
      this.Btn2.Name = "Btn2";
      this.Btn2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn2.RightToLeft")));
      this.Btn2.Size = ((System.Drawing.Size)(resources.GetObject("Btn2.Size")));
      this.Btn2.TabIndex = ((int)(resources.GetObject("Btn2.TabIndex")));
      this.Btn2.Text = resources.GetString("Btn2.Text");
      this.Btn2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.TextAlign")));
      this.Btn2.Visible = ((bool)(resources.GetObject("Btn2.Visible")));
      this.Btn2.Click += new System.EventHandler(this.Btn_Click);
      // 
      // Btn1
      // 
      this.Btn1.AccessibleDescription = resources.GetString("Btn1.AccessibleDescription");
      this.Btn1.AccessibleName = resources.GetString("Btn1.AccessibleName");
      this.Btn1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn1.Anchor")));
      this.Btn1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn1.BackgroundImage")));
      this.Btn1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn1.Dock")));
      this.Btn1.Enabled = ((bool)(resources.GetObject("Btn1.Enabled")));
      this.Btn1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn1.FlatStyle")));
      this.Btn1.Font = ((System.Drawing.Font)(resources.GetObject("Btn1.Font")));
      this.Btn1.Image = ((System.Drawing.Image)(resources.GetObject("Btn1.Image")));
      this.Btn1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.ImageAlign")));
      this.Btn1.ImageIndex = ((int)(resources.GetObject("Btn1.ImageIndex")));
      this.Btn1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn1.ImeMode")));
      this.Btn1.Location = ((System.Drawing.Point)(resources.GetObject("Btn1.Location")));
      this.Btn1.Name = "Btn1";
      this.Btn1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn1.RightToLeft")));
      this.Btn1.Size = ((System.Drawing.Size)(resources.GetObject("Btn1.Size")));
      this.Btn1.TabIndex = ((int)(resources.GetObject("Btn1.TabIndex")));
      this.Btn1.Text = resources.GetString("Btn1.Text");
      this.Btn1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.TextAlign")));
      this.Btn1.Visible = ((bool)(resources.GetObject("Btn1.Visible")));
      this.Btn1.Click += new System.EventHandler(this.Btn_Click);
      // 
      // BtnDot
      // 
      this.BtnDot.AccessibleDescription = resources.GetString("BtnDot.AccessibleDescription");
      this.BtnDot.AccessibleName = resources.GetString("BtnDot.AccessibleName");
      this.BtnDot.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnDot.Anchor")));
      this.BtnDot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnDot.BackgroundImage")));
      this.BtnDot.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnDot.Dock")));
      this.BtnDot.Enabled = ((bool)(resources.GetObject("BtnDot.Enabled")));
      this.BtnDot.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnDot.FlatStyle")));
      this.BtnDot.Font = ((System.Drawing.Font)(resources.GetObject("BtnDot.Font")));
      this.BtnDot.Image = ((System.Drawing.Image)(resources.GetObject("BtnDot.Image")));
      this.BtnDot.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDot.ImageAlign")));
      this.BtnDot.ImageIndex = ((int)(resources.GetObject("BtnDot.ImageIndex")));
      this.BtnDot.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnDot.ImeMode")));
      this.BtnDot.Location = ((System.Drawing.Point)(resources.GetObject("BtnDot.Location")));
      this.BtnDot.Name = "BtnDot";
      this.BtnDot.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnDot.RightToLeft")));
      this.BtnDot.Size = ((System.Drawing.Size)(resources.GetObject("BtnDot.Size")));
      this.BtnDot.TabIndex = ((int)(resources.GetObject("BtnDot.TabIndex")));
      this.BtnDot.Text = resources.GetString("BtnDot.Text");
      this.BtnDot.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDot.TextAlign")));
      this.BtnDot.Visible = ((bool)(resources.GetObject("BtnDot.Visible")));
      this.BtnDot.Click += new System.EventHandler(this.Btn_Click);
      // 
      // EditDBNum
      // 
      this.EditDBNum.AccessibleDescription = resources.GetString("EditDBNum.AccessibleDescription");
      this.EditDBNum.AccessibleName = resources.GetString("EditDBNum.AccessibleName");
      this.EditDBNum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EditDBNum.Anchor")));
      this.EditDBNum.AutoSize = ((bool)(resources.GetObject("EditDBNum.AutoSize")));
      this.EditDBNum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditDBNum.BackgroundImage")));
      this.EditDBNum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EditDBNum.Dock")));
      this.EditDBNum.Enabled = ((bool)(resources.GetObject("EditDBNum.Enabled")));
      this.EditDBNum.Font = ((System.Drawing.Font)(resources.GetObject("EditDBNum.Font")));
      this.EditDBNum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EditDBNum.ImeMode")));
      this.EditDBNum.Location = ((System.Drawing.Point)(resources.GetObject("EditDBNum.Location")));
      this.EditDBNum.MaxLength = ((int)(resources.GetObject("EditDBNum.MaxLength")));
      this.EditDBNum.Multiline = ((bool)(resources.GetObject("EditDBNum.Multiline")));
      this.EditDBNum.Name = "EditDBNum";
      this.EditDBNum.PasswordChar = ((char)(resources.GetObject("EditDBNum.PasswordChar")));
      this.EditDBNum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EditDBNum.RightToLeft")));
      this.EditDBNum.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("EditDBNum.ScrollBars")));
      this.EditDBNum.Size = ((System.Drawing.Size)(resources.GetObject("EditDBNum.Size")));
      this.EditDBNum.TabIndex = ((int)(resources.GetObject("EditDBNum.TabIndex")));
      this.EditDBNum.Text = resources.GetString("EditDBNum.Text");
      this.EditDBNum.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("EditDBNum.TextAlign")));
      this.EditDBNum.Visible = ((bool)(resources.GetObject("EditDBNum.Visible")));
      this.EditDBNum.WordWrap = ((bool)(resources.GetObject("EditDBNum.WordWrap")));
      this.EditDBNum.Leave += new System.EventHandler(this.EditDBNum_Leave);
      // 
      // DeviceControl
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Controls.Add(this.EditDBNum);
      this.Controls.Add(this.BtnDot);
      this.Controls.Add(this.BtnEnt);
      this.Controls.Add(this.Btn0);
      this.Controls.Add(this.Btn3);
      this.Controls.Add(this.Btn2);
      this.Controls.Add(this.Btn1);
      this.Controls.Add(this.Btn6);
      this.Controls.Add(this.Btn5);
      this.Controls.Add(this.Btn4);
      this.Controls.Add(this.Btn9);
      this.Controls.Add(this.Btn8);
      this.Controls.Add(this.Btn7);
      this.Controls.Add(this.BtnClr);
      this.Controls.Add(this.BtnBack);
      this.Controls.Add(this.EditAddress);
      this.Controls.Add(this.ComboDeviceType);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "DeviceControl";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      this.VisibleChanged += new System.EventHandler(this.DeviceControl_VisibleChanged);
      this.ResumeLayout(false);
    }

    #region 登録ボタン
    // 登録ボタンを押したときの処理
    private void BtnEnt_Click(object sender, System.EventArgs e)
    {
      //*************************************
      // アドレスの設定が完了しているかを確認
      //*************************************

      // コンボボックスに何も選択されていない場合
      if (ComboDeviceType.SelectedIndex == -1)
      {
        ComboDeviceType.SelectAll();
        ComboDeviceType.Focus();
        MessageBeep(0);
        return;
      }

      // DBアドレスに値がセットされていない場合
      if (ComboDeviceType.Text == "DB" && EditDBNum.Text.Length <= 0)
      {
        EditDBNum.SelectAll();
        EditDBNum.Focus();
        MessageBeep(0);
        return;
      }


      //****************************************
      // 正しいアドレスがセットされているかを確認
      //****************************************

      // アドレスが空、または不正な文字が含まれている場合
      if (EditAddress.Text.Length <= 0 || UpdateData(true) != 0)
      {
        // When saving fails for DB, the DB number is checked first, so a value such as "70000"
        // moves focus to the DB box and not to the address box.
        if (ComboDeviceType.Text == "DB")
        {
          // DBアドレスの正当性を確認する
          int nDBNo ;
          try
          {
            nDBNo = System.Convert.ToInt32(EditDBNum.Text) ;
          }
          catch
          {
            nDBNo = -1 ;
          }
          if ((nDBNo < MIN_DB_NO)||(nDBNo > MAX_DB_NO))
          {
            EditDBNum.SelectAll();
            EditDBNum.Focus();
            MessageBeep(0);
            return;
          }
        }
        EditAddress.SelectAll();
        EditAddress.Focus();
        MessageBeep(0);
        return;
      }

      // Reached only after UpdateData(true) returned 0, so the stored values are already written.
      PerformClosed(this,new EventArgs());
    }

    #endregion

    #region その他ボタンがクリックされたときの処理

    // その他のボタンをクリックしたときの処理
    private void Btn_Click(object sender, System.EventArgs e)
    {
      // ボタンのテキストをそのままEditTextBoxに反映させます
      AddAddressString(((Button)sender).Text);
    }
    #endregion

    #region BACK,CLRボタン
    // BACKボタンをクリックしたときの処理
    private void BtnBack_Click(object sender, System.EventArgs e)
    {
      int     nStartPos;
      int     nLen;
      string  strText;
      

      nLen = EditTextBox.SelectionLength;
      nStartPos = EditTextBox.SelectionStart;
      strText = EditTextBox.Text;

      // With the caret at the start and no selection there is nothing before it to delete.
      if ((nLen == 0) && (nStartPos == 0))
      {
        EditTextBox.Select(0, 0);
        EditTextBox.Focus();
        return;
      }

      // With no selection, one character before the caret is deleted: "123" with the caret at 2
      // becomes "13" with the caret at 1.
      if (nLen <= 0)
      {
        nLen = 1;
        nStartPos--;
      }
      
      strText = strText.Remove(nStartPos, nLen);
      EditTextBox.Text = strText;

      // Setting Text moves the caret, so it is put back where the deletion happened.
      EditTextBox.Select(nStartPos, 0);
      EditTextBox.Focus();
    }

    // CLRボタンをクリックしたときの処理
    private void BtnClr_Click(object sender, System.EventArgs e)
    {
      EditTextBox.Text = "";
      EditTextBox.Focus();
    }
    #endregion

    #region ユーザ操作
    // 文字列を追加
    private void AddAddressString(string strAdd)
    {
      int     nStartPos;
      int     nLen;
      string  strText;

      nLen = EditTextBox.SelectionLength;
      nStartPos = EditTextBox.SelectionStart;
      strText = EditTextBox.Text;

      // Typed text replaces any selection: "00000" fully selected plus "7" gives "7" with the
      // caret at 1.
      if (nLen > 0)
      {
         strText = strText.Remove(nStartPos, nLen);
      }

      strText = strText.Insert(nStartPos, strAdd);
      EditTextBox.Text = strText;

      EditTextBox.Select(nStartPos + strAdd.Length, 0);
      EditTextBox.Focus();
    }
    #endregion

    /// <summary>
    /// An unknown group adds no items and leaves the dot hidden. Hashtable.Add throws on a key
    /// already present, so the tables are filled once per instance.
    /// </summary>
    public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress)
    {
      int iLoop;

      BtnDot.Visible = false;
      switch (strGroup)
      {
        case "guidsystemdevice"  : DevNames = DevNamesWord;
                                   ComboDeviceType.Items.AddRange(aSysDevice);
                                   break;
        case "guibitdevice"      : DevNames = DevNamesBit;
                                   ComboDeviceType.Items.AddRange(aBitDevice);
                                   BtnDot.Visible = true;
                                   break;
        case "guiworddevice"     : DevNames = DevNamesWord;
                                   ComboDeviceType.Items.AddRange(aWordDevice);
                                   break;
      }
      // Each loop stops at the shorter array, so a name array and DevCodes of different lengths
      // cannot index past either end.
      for (iLoop=0; iLoop < DevNamesWord.GetLength(0) && iLoop < DevCodes.GetLength(0); iLoop++)
      {
        m_Tbl.Add(DevCodes[iLoop],DevNamesWord[iLoop]);
      }
      for (iLoop=0; iLoop < DevNamesBit.GetLength(0) && iLoop < DevCodes.GetLength(0); iLoop++)
      {
        m_TblBit.Add(DevCodes[iLoop],DevNamesBit[iLoop]);
      }
      // Places the caret at the end of the address and makes the address box the first keypad
      // target.
      EditAddress.Select(EditAddress.Text.Length,0);
      EditTextBox = EditAddress;
    }

    private void DeviceControl_Changed(object sender, System.EventArgs e)
    {
      // The DB box is enabled only while DB is selected, so its number is saved only when leaving
      // DB.
      if (EditDBNum.Enabled)
      {
        str_PrevDBNum = EditDBNum.Text ;
      }

      // I, O and F always take a word address with no dot, even in the bit group.
      if (ComboDeviceType.Text == "I" ||
        ComboDeviceType.Text == "O" ||
        ComboDeviceType.Text == "F")
      {
        BtnDot.Visible =false;
        EditAddress.Text = DEFAULT_WORD_STR;
      }
      else
      {
        if (Group == "guibitdevice")
        {
          BtnDot.Visible = true;
          EditAddress.Text = DEFAULT_BIT_STR;
        }
        else
        {
          EditAddress.Text = DEFAULT_WORD_STR;
        }
      }

      // Selecting DB restores the remembered number. Any other type empties the box and points the
      // keypad back at the address.
      if (ComboDeviceType.Text == "DB")
      {
        EditDBNum.Enabled = true;
        EditDBNum.Text    = str_PrevDBNum ;
      }
      else
      {
        EditDBNum.Enabled = false;
        EditDBNum.Text    = "";
        EditTextBox       = EditAddress;
      } 
    }

    /// <summary>
    /// Clicking a keypad button takes focus from the text box, which raises Leave, so the keypad
    /// then types into the box the user last used.
    /// </summary>
    private void EditDBNum_Leave(object sender, System.EventArgs e)
    {
      EditTextBox = EditDBNum;
    }

    private void EditAddress_Leave(object sender, System.EventArgs e)
    {
      EditTextBox = EditAddress;
    }

    private void DeviceControl_VisibleChanged(object sender, System.EventArgs e)
    {
  		// Gives the address box focus each time the control is shown, ready for keypad input.
  		if(Visible == true)
      {
			  EditAddress.Focus();
      }
    }

    // data exchange: "dev,model" holds the device code in decimal, "dev,address" the address, for DB
    // preceded by the DB number and its prefix.
    public override uint DoDataExchange(bool bSave)
    {
      bool      bBit   = (Group == "guibitdevice");
      Hashtable tbl    = bBit ? m_TblBit : m_Tbl;
      string    prefix = bBit ? DB_X_PREFIX : DB_W_PREFIX;
      string    strAddress;
      int       nPos;

      if (!bSave)
      {
        // With no model stored, or one the group doesn't offer, nothing is selected.
        string strModel = (string)m_api["dev,model"];
        // A stored model that is not a decimal number from 0 to 65535 makes Convert.ToUInt16
        // throw.
        object oName    = (strModel == null) ? null : tbl[System.Convert.ToUInt16(strModel,10)];
        if (oName == null || !ComboDeviceType.Items.Contains(oName))
        {
          return 0;
        }
        ComboDeviceType.SelectedItem = oName;
        strAddress = (string)m_api["dev,address"];
        if (strAddress == null)
        {
          return 0;
        }
        if (ComboDeviceType.Text == "DB")
        {
          // "12.X00010.05" splits into DB "12" and address "00010.05". Without the prefix, DB
          // becomes "0" and the whole string is the address.
          nPos           = strAddress.IndexOf(prefix);
          EditDBNum.Text = (nPos < 0) ? DEFAULT_DB_NO : strAddress.Substring(0, nPos);
          strAddress     = strAddress.Substring(nPos < 0 ? 0 : nPos + prefix.Length);
        }
        EditAddress.Text = strAddress;
        return 0;
      }

      if (ComboDeviceType.SelectedIndex == -1)
      {
        // Any nonzero return counts as failure in the Enter handler.
        return 65535u;
      }
      // RDX and DB in the bit group take a bit number 0 to 31 after the dot; no other address has one.
      string strPattern = @"^\d{1,5}$";
      if (bBit && (ComboDeviceType.Text == "RDX" || ComboDeviceType.Text == "DB"))
      {
        // "00010.31" passes and "00010.32" fails, because the second part allows 0 to 29, 30 or
        // 31.
        strPattern = @"^\d{1,5}\.([0-2]?\d|3[01])$";
      }
      strAddress = EditAddress.Text;
      if (!System.Text.RegularExpressions.Regex.IsMatch(strAddress, strPattern))
      {
        return 65535u;
      }
      if (ComboDeviceType.Text == "DB")
      {
        uint nDBNo;
        // The digits-only regex rejects signs and spaces that uint.TryParse would accept.
        if (!System.Text.RegularExpressions.Regex.IsMatch(EditDBNum.Text, @"^\d+$") ||
          !uint.TryParse(EditDBNum.Text, out nDBNo) || nDBNo < MIN_DB_NO || nDBNo > MAX_DB_NO)
        {
          return 65535u;
        }
        strAddress = EditDBNum.Text + prefix + strAddress;
      }
      // Names are unique within each table, so at most one entry matches and its code is stored in
      // decimal.
      foreach (DictionaryEntry dev in tbl)
      {
        if ((string)dev.Value == ComboDeviceType.Text)
        {
          m_api["dev,model"] = dev.Key.ToString();
        }
      }
      m_api["dev,address"] = strAddress;
      return 0;
    }

    public override string Group 
		{	
			get
      {
  			return base.Group;
      }
			set
      {
        // Convert.ToUInt16 returns 0 for a null string, so a missing model does not throw here.
        ushort usModel = System.Convert.ToUInt16((string)m_api["dev,model"],10);
        string strAddress =  (string)m_api["dev,address"] ;
			  // The base group is set before initializing, because DeviceControl_Changed and
			  // DoDataExchange read Group during the load that follows.
			  base.Group = value;
        ControlInitialize(value,usModel,strAddress);
        // Loads the stored model and address into the freshly filled controls.
        UpdateData(false);
      }
		}
  }
}
