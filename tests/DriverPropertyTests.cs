/*
 * Runs the SAIA SIO plug-in the way the host does: the driver builds a page for a group, the page
 * is shown in a form, and its controls are read and set by name. Settings are checked through
 * driver 1's settings table. xUnit creates a new instance of the class for every test, so each
 * test starts with a fresh driver, an empty table and a new form. Tests seed the table before
 * calling Open so that the page's first load shows those values.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace BradeVel.Drivers.SAIA_SIO.Tests
{
	// Each test drives the plug-in as the host does: DriverProperty, NewGUI, UpdateData and the page's controls.
	public class DriverPropertyTests : IDisposable
	{
		/// <summary>
		/// Because the driver is new for every test, a ContainsKey check can show that nothing was
		/// ever stored.
		/// </summary>
		private readonly DriverProperty driver = new DriverProperty();
		private readonly Form form = new Form();
		/// <summary>
		/// The page's Closed event sets this. The device tests use it to tell whether Ent accepted
		/// the entry.
		/// </summary>
		private bool closed;

		private Hashtable Api { get { return driver.DriverAPIs(1); } }

		public void Dispose()
		{
			form.Dispose();
		}

		private DriverControl Open(string group)
		{
			DriverControl page = (DriverControl)driver.NewGUI(1, group);
			page.Closed += delegate { closed = true; };
			form.Controls.Add(page);
			// The form is shown before loading because Control.Visible reads false while the
			// parent is hidden, and Focus does nothing then. The BtnDot visibility check and the
			// DB focus test depend on both.
			form.Show();
			page.UpdateData(false);
			return page;
		}

		private static T Get<T>(Control page, string name) where T : Control
		{
			// Searching nested controls reaches the radio buttons inside their group boxes. A name
			// that is missing throws here and fails the test.
			return (T)page.Controls.Find(name, true)[0];
		}

		private static void Click(Control page, params string[] buttons)
		{
			foreach (string name in buttons)
				Get<Button>(page, name).PerformClick();
		}

		/// <summary>
		/// Each known group maps to its page type, and an unknown group gives null. Every page
		/// shares the driver's own table (Assert.Same) rather than a copy, and it keeps the group
		/// it was opened for.
		/// </summary>
		[Theory]
		[InlineData("guiportsio", typeof(PortSIOControl))]
		[InlineData("guimachinesio", typeof(MachineControl))]
		[InlineData("guibitdevice", typeof(DeviceControl))]
		[InlineData("guiworddevice", typeof(DeviceControl))]
		[InlineData("guidsystemdevice", typeof(DeviceControl))]
		[InlineData("guiother", null)]
		public void NewGUI_GivesEachGroupItsPageWithTheDriversSettings(string group, Type type)
		{
			DriverControl page = driver.NewGUI(1, group) as DriverControl;

			Assert.Equal(type, page == null ? null : page.GetType());
			if (page != null)
			{
				Assert.Same(Api, page.DriverAPIs);
				Assert.Equal(group, page.Group);
			}
		}

		[Fact]
		public void PortPage_LoadsAndSavesTheSerialSettings()
		{
			Api["[sio],Speed"] = "19200";
			Api["[sio],TxWait"] = "20";
			DriverControl page = Open("guiportsio");
			Assert.Equal("19200", Get<ComboBox>(page, "cbSpeed").Text);
			// Data bits were never stored, so loading leaves the button the page was built with
			// checked.
			Assert.True(Get<RadioButton>(page, "rdLength8").Checked);

			// Setting Text is enough here, because the page saves the NumericUpDown through its
			// Text.
			Get<NumericUpDown>(page, "udTxWait").Text = "50";
			Assert.Equal(0u, page.UpdateData(true));

			Assert.Equal("50", Api["[sio],TxWait"]);
			Assert.Equal("19200", Api["[sio],Speed"]);
			// Parity was never seeded. It is stored anyway because saving writes every key the
			// page exchanges.
			Assert.Equal("None", Api["[sio],Parity"]);
		}

		[Fact]
		public void PortPage_HidesStationAllowsOnly8N1AndPutsDefaultBottomRight()
		{
			DriverControl page = Open("guiportsio");

			Assert.False(Get<Control>(page, "udStation").Visible);
			Assert.False(Get<Control>(page, "lbStation").Visible);
			foreach (string name in new[] { "rdLength7", "rdParityEven", "rdParityOdd", "rdStop2", "rdFlowXONXOFF" })
				Assert.False(Get<Control>(page, name).Enabled, name);
			foreach (string name in new[] { "rdLength8", "rdParityNone", "rdStop1" })
				Assert.True(Get<Control>(page, name).Enabled, name);
			Button bnDefault = Get<Button>(page, "bnDefault");
			// The stub lays out Default at x 240 with width 88, so its right edge is 328 on a page
			// 336 wide. These asserts pass only when the driver's page moves it.
			Assert.Equal(page.Width, bnDefault.Right);
			Assert.Equal(page.Height, bnDefault.Bottom);
		}

		[Fact]
		public void PortPage_DefaultResetsSettingsAndPage()
		{
			Api["[sio],Speed"] = "19200";
			Api["[sio],TxWait"] = "20";
			DriverControl page = Open("guiportsio");

			// Default restores what each control showed before its first load: 9600 from the
			// combo's starting text, and "0" from the NumericUpDown's starting value. The seeded
			// 19200 and 20 are therefore overwritten.
			Click(page, "bnDefault");

			Assert.Equal("9600", Api["[sio],Speed"]);
			Assert.Equal("0", Api["[sio],TxWait"]);
			Assert.Equal("9600", Get<ComboBox>(page, "cbSpeed").Text);
		}

		[Fact]
		public void NodePage_LoadsAndSavesTheStation()
		{
			Api["[node],Station"] = "12";
			DriverControl page = Open("guimachinesio");
			NumericUpDown station = Get<NumericUpDown>(page, "nStationNo");
			Assert.Equal("12", station.Text);

			// 253 is accepted, while 254 in the next theory is refused.
			station.Text = "253";
			Assert.Equal(0u, page.UpdateData(true));

			Assert.Equal("253", Api["[node],Station"]);
		}

		/// <summary>
		/// "0005" is refused even though its number is in range, so the station text is checked as
		/// written, not only by value. Each refusal returns 65535 and puts "45", the last accepted
		/// value, back in both the table and the control.
		/// </summary>
		[Theory]
		[InlineData("")]
		[InlineData("abc")]
		[InlineData("-1")]
		[InlineData("0005")]
		[InlineData("254")]
		public void NodePage_RefusesBadStationAndPutsBackTheLastAccepted(string text)
		{
			DriverControl page = Open("guimachinesio");
			NumericUpDown station = Get<NumericUpDown>(page, "nStationNo");
			station.Text = "45";
			page.UpdateData(true);

			station.Text = text;

			Assert.Equal(65535u, page.UpdateData(true));
			Assert.Equal("45", Api["[node],Station"]);
			Assert.Equal("45", station.Text);
		}

		[Fact]
		public void NodePage_DefaultResetsTheStation()
		{
			Api["[node],Station"] = "12";
			DriverControl page = Open("guimachinesio");

			// On this page the reset button is named "Default", not "bnDefault" as on the port
			// page.
			Click(page, "Default");

			Assert.Equal("0", Api["[node],Station"]);
			Assert.Equal("0", Get<NumericUpDown>(page, "nStationNo").Text);
		}

		[Theory]
		[InlineData("guibitdevice", "I O F RDX DB", true)]
		[InlineData("guiworddevice", "I O F RDW DB T C", false)]
		[InlineData("guidsystemdevice", "RDW DB", false)]
		public void DevicePage_OffersTheGroupsTypes(string group, string types, bool dot)
		{
			DriverControl page = Open(group);

			// Only the bit group shows the dot button, and no type is selected until the user
			// picks one.
			ComboBox combo = Get<ComboBox>(page, "ComboDeviceType");
			Assert.Equal(types, string.Join(" ", combo.Items.Cast<string>()));
			Assert.Equal(-1, combo.SelectedIndex);
			Assert.Equal(dot, Get<Button>(page, "BtnDot").Visible);
		}

		[Theory]
		[InlineData("guibitdevice", "DB", "12", "0", "12.X10.3")]
		[InlineData("guiworddevice", "DB", "7", "0", "7.W10")]
		[InlineData("guidsystemdevice", "RDW", "", "1", "10")]
		public void DevicePage_KeypadAndEntStoreTheAddress(string group, string type, string db, string model, string address)
		{
			DriverControl page = Open(group);
			Get<ComboBox>(page, "ComboDeviceType").SelectedItem = type;
			// The DB number box is enabled only while the type is DB.
			Assert.Equal(type == "DB", Get<TextBox>(page, "EditDBNum").Enabled);
			Get<TextBox>(page, "EditDBNum").Text = db;

			// Clr empties the field, 1 0 9 types "109", and Back removes the 9, leaving "10". On
			// the bit page, dot and 3 then make "10.3".
			Click(page, "BtnClr", "Btn1", "Btn0", "Btn9", "BtnBack");
			if (group == "guibitdevice")
				Click(page, "BtnDot", "Btn3");
			Click(page, "BtnEnt");

			Assert.True(closed);
			// For DB, the stored address puts the DB number and a bit (X) or word (W) mark before
			// the typed address, for example "12.X10.3". Otherwise only the typed address is
			// stored. The model differs by type: "0" for DB, "1" for RDW on the system page.
			Assert.Equal(model, Api["dev,model"]);
			Assert.Equal(address, Api["dev,address"]);
		}

		[Fact]
		public void DevicePage_KeypadTypesIntoTheAddressOnceDBIsLeft()
		{
			DriverControl page = Open("guiworddevice");
			ComboBox combo = Get<ComboBox>(page, "ComboDeviceType");
			combo.SelectedItem = "DB";
			// Focusing the DB number box and then the combo imitates a user who was in the DB box
			// before switching type. Typing must still go to the address box, and the DB number
			// must be cleared.
			Get<TextBox>(page, "EditDBNum").Focus();
			combo.Focus();
			combo.SelectedItem = "RDW";

			Click(page, "BtnClr", "Btn5");

			Assert.Equal("5", Get<TextBox>(page, "EditAddress").Text);
			Assert.Equal("", Get<TextBox>(page, "EditDBNum").Text);
		}

		/// <summary>
		/// A stored DB address is split back into its parts: "12.X00010.03" gives DB 12 and
		/// "00010.03", with the digits kept as stored. Without a DB prefix, the DB number shows
		/// "0". A model the system page does not know, such as 128, leaves every field blank.
		/// </summary>
		[Theory]
		[InlineData("guibitdevice", "0", "12.X00010.03", "DB", "12", "00010.03")]
		[InlineData("guibitdevice", "0", "00010.03", "DB", "0", "00010.03")]
		[InlineData("guiworddevice", "1", "00012", "RDW", "", "00012")]
		[InlineData("guidsystemdevice", "128", "00012", "", "", "")]
		public void DevicePage_ShowsTheStoredAddress(string group, string model, string stored, string type, string db, string address)
		{
			Api["dev,model"] = model;
			Api["dev,address"] = stored;
			DriverControl page = Open(group);

			Assert.Equal(type, Get<ComboBox>(page, "ComboDeviceType").Text);
			Assert.Equal(db, Get<TextBox>(page, "EditDBNum").Text);
			Assert.Equal(address, Get<TextBox>(page, "EditAddress").Text);
		}

		[Theory]
		[InlineData("guibitdevice", null, "", "1.0")]
		[InlineData("guibitdevice", "DB", "", "1.0")]
		[InlineData("guibitdevice", "DB", "65536", "1.0")]
		[InlineData("guibitdevice", "DB", "1a", "1.0")]
		[InlineData("guibitdevice", "RDX", "", "10")]
		[InlineData("guibitdevice", "RDX", "", "10.32")]
		[InlineData("guibitdevice", "RDX", "", "10.100")]
		[InlineData("guibitdevice", "I", "", "1.0")]
		[InlineData("guiworddevice", "RDW", "", "123456")]
		[InlineData("guiworddevice", "RDW", "", "1.0")]
		[InlineData("guiworddevice", "RDW", "", "")]
		public void DevicePage_EntRefusesIncompleteOrBadEntries(string group, string type, string db, string address)
		{
			DriverControl page = Open(group);
			if (type != null)
				Get<ComboBox>(page, "ComboDeviceType").SelectedItem = type;
			Get<TextBox>(page, "EditDBNum").Text = db;
			Get<TextBox>(page, "EditAddress").Text = address;

			Click(page, "BtnEnt");

			Assert.False(closed);
			Assert.False(Api.ContainsKey("dev,model"));
			Assert.False(Api.ContainsKey("dev,address"));
		}

		/// <summary>
		/// Summaries are built from the table alone, without opening a page. A key that is not a
		/// known summary gives null.
		/// </summary>
		[Fact]
		public void Summaries_GiveTheStoredSettingsWithTitles()
		{
			Api["[node],Station"] = "12";
			Api["[sio],Speed"] = "19200";

			Assert.Contains("Station: 12", (string)driver.GetPropertySummary(1, "[node,summary]"));
			Assert.Contains("Speed: 19200", (string)driver.GetPropertySummary(1, "[sio,summary]"));
			Assert.Null(driver.GetPropertySummary(1, "[dev,summary]"));
		}

		[Fact]
		public void Names_ComeFromTheStringResources()
		{
			Assert.Equal("SAIA SIO", driver.GetPropertyName(1));
			Assert.Equal("SAIA", driver.GetPropertyMakerName(1));
		}

		[Fact]
		public void InQuiry_AnswersTheStoredNumber()
		{
			Api["[node],Station"] = "12";

			Assert.Equal(12u, driver.InQuiry(1, "[node],Station"));
			// A setting that is not stored answers 0.
			Assert.Equal(0u, driver.InQuiry(1, "[sio],Speed"));
		}
	}
}
