/*
 * Drives the MIT_ACPU driver through the host example and checks its strings, pages and summaries.
 * Each test builds a TestHost from seeded key=value lines and, where needed, opens a page group.
 * It then sets controls found by name, presses OK, Cancel or Default, and reads the result back
 * from the settings file through Saved or from the host's summary text. Tests that reopen a page
 * build a fresh Host on the same file, so the values must survive the file round trip and not just
 * stay in memory. Parallel runs are disabled for the assembly, so these tests, which show real
 * windows, run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HostExample;
using Xunit;

namespace BradeVel.Drivers.Tests
{
	public class MitAcpuTests
	{
		[Fact]
		public void NameAndMakerComeFromTheStringResources()
		{
			using (TestHost t = new TestHost("MIT_ACPU"))
			{
				// No settings are seeded, so the name and maker come from the driver alone, asked
				// by Host.DRIVER_ID.
				Assert.Equal("MIT A series CPU port (serial)", t.Host.Property.GetPropertyName(Host.DRIVER_ID));
				Assert.Equal("MIT", t.Host.Property.GetPropertyMakerName(Host.DRIVER_ID));
			}
		}

		[Fact]
		public void MachinePageLoadsAndSavesTheModel()
		{
			using (TestHost t = new TestHost("MIT_ACPU", "[node],model=1"))
			{
				t.Open("guimachinesio");
				// The stored model 1 checks rdAnN on load. Checking rdAnA and pressing OK writes
				// 0, so the two buttons stand for the codes 1 and 0.
				Assert.True(t.Get<RadioButton>("rdAnN").Checked);
				t.Get<RadioButton>("rdAnA").Checked = true;
				t.Window.btOK.PerformClick();
				Assert.Equal("0", t.Saved()["[node],model"]);
			}
		}

		[Fact]
		public void MachinePageDefaultRestoresTheModelAndCancelKeepsTheFile()
		{
			using (TestHost t = new TestHost("MIT_ACPU", "[node],model=1"))
			{
				t.Open("guimachinesio");
				// Default only changes the page. After Cancel the file still holds exactly the
				// seeded line, so neither Default nor Cancel writes.
				t.Get<Button>("bnDefault").PerformClick();
				Assert.True(t.Get<RadioButton>("rdAnA").Checked);
				t.Window.btCancel.PerformClick();
				Assert.Equal(new[] { "[node],model=1" }, System.IO.File.ReadAllLines(t.File));
			}
		}

		[Fact]
		public void NodeSummaryShowsTheModelUnderItsTitle()
		{
			using (TestHost t = new TestHost("MIT_ACPU", "[node],model=1"))
			{
				// The summary is read without opening any page. Stored model 1 gives the AnN text,
				// the same name as its radio button.
				string summary = (string)t.Host.Property.GetPropertySummary(Host.DRIVER_ID, "[node,summary]");
				Assert.Equal("PLC model : AnN", summary.Trim());
			}
		}

		[Fact]
		public void SerialPageOpensWithTheStoredValuesAndTheAdapterInTheStationRow()
		{
			// Speed 0192 should show as 19200, siotype 4 should check rdRS422_4, and adapter 1
			// should show Via adapter.
			using (TestHost t = new TestHost("MIT_ACPU", "[sio],speed=0192", "[sio],siotype=4", "[sio],Adapter=1",
				"[sio],timeout=5", "[sio],retry=2", "[sio],txwait=10"))
			{
				t.Open("guiportsio");
				Assert.Equal("19200", t.Get<ComboBox>("cbSpeed").Text);
				Assert.True(t.Get<RadioButton>("rdRS422_4").Checked);
				Assert.Equal("Via adapter", t.Get<ComboBox>("cmbAdapter").Text);
				Assert.Equal(new decimal[] { 5, 2, 10 }, new[] { t.Get<NumericUpDown>("udTimeout").Value,
					t.Get<NumericUpDown>("udRetry").Value, t.Get<NumericUpDown>("udTxWait").Value });
				// The station label and spin box are hidden, and the adapter label and combo sit
				// at their exact locations, so the adapter takes over the station's row.
				Assert.False(t.Get<Label>("lbStation").Visible || t.Get<NumericUpDown>("udStation").Visible);
				Assert.Equal(t.Get<Label>("lbStation").Location, t.Get<Label>("lblAdapter").Location);
				Assert.Equal(t.Get<NumericUpDown>("udStation").Location, t.Get<ComboBox>("cmbAdapter").Location);
				// Passing strName as the message makes a failing check name the control that was
				// still enabled.
				foreach (string strName in new[] { "rdRS422_2", "panel2", "lbLength", "panel3", "lbParity", "panel4", "lbStop", "panel5", "lbFlow" })
				{
					Assert.False(t.Get<Control>(strName).Enabled, strName);
				}
				Assert.True(t.Get<RadioButton>("rdRS422_4").Enabled);
			}
		}

		[Fact]
		public void SerialPageOkWritesSpeedAdapterAndTheOtherKeysAsEncoded()
		{
			using (TestHost t = new TestHost("MIT_ACPU"))
			{
				t.Open("guiportsio");
				// Index 1 of each list is expected to encode as 0192 for the speed and 1 for the
				// adapter.
				t.Get<ComboBox>("cbSpeed").SelectedIndex = 1;
				t.Get<ComboBox>("cmbAdapter").SelectedIndex = 1;
				t.Get<RadioButton>("rdRS422_4").Checked = true;
				// One edit of the text, as a single key typed into the loaded spin box.
				t.Get<NumericUpDown>("udRetry").Focus();
				t.Get<NumericUpDown>("udRetry").Text = "7";
				t.Window.btOK.PerformClick();
				Dictionary<string, string> saved = t.Saved();
				Assert.Equal("0192", saved["[sio],speed"]);
				Assert.Equal("1", saved["[sio],Adapter"]);
				Assert.Equal("4", saved["[sio],siotype"]);
				Assert.Equal("7", saved["[sio],retry"]);
				// Keys the test never touched are still written on OK. They are compared only as
				// stored strings, and timeout 3 and send wait 0 match the driver defaults seen
				// elsewhere.
				Assert.Equal(new[] { "2", "4", "1", "4", "3", "0" }, new[] { saved["[sio],length"], saved["[sio],parity"],
					saved["[sio],stop"], saved["[sio],flow"], saved["[sio],timeout"], saved["[sio],txwait"] });
			}
		}

		[Fact]
		public void SerialPageDefaultButtonRestoresTheDriverDefaults()
		{
			// Every seeded value differs from the default, so each check after Default proves that
			// the value was replaced.
			using (TestHost t = new TestHost("MIT_ACPU", "[sio],speed=0192", "[sio],siotype=4", "[sio],Adapter=1",
				"[sio],timeout=9", "[sio],vcc=1"))
			{
				t.Open("guiportsio");
				t.Get<Button>("bnDefault").PerformClick();
				Assert.Equal("9600", t.Get<ComboBox>("cbSpeed").Text);
				Assert.True(t.Get<RadioButton>("rdRS232c").Checked);
				Assert.Equal("Direct", t.Get<ComboBox>("cmbAdapter").Text);
				Assert.Equal(3, t.Get<NumericUpDown>("udTimeout").Value);
				Assert.False(t.Get<CheckBox>("chVcc").Checked);
				// OK after Default stores the defaults: speed 0096 for 9600, siotype 1 for
				// RS-232C, adapter 0 for Direct, timeout 3 and vcc 0.
				t.Window.btOK.PerformClick();
				Assert.Equal(new[] { "0096", "1", "0", "3", "0" }, new[] { t.Saved()["[sio],speed"], t.Saved()["[sio],siotype"],
					t.Saved()["[sio],Adapter"], t.Saved()["[sio],timeout"], t.Saved()["[sio],vcc"] });
			}
		}

		[Fact]
		public void VccSectionShowsTheDriverCommentInAGrownGroupAndItsSettingSavesAndReloads()
		{
			using (TestHost t = new TestHost("MIT_ACPU"))
			{
				t.Open("guiportsio");
				// lbVccComment only fixes the position. It stays hidden while lbComment, at the
				// same location, carries the driver's text.
				Label lbBase = t.Get<Label>("lbVccComment");
				Label lbComment = t.Get<Label>("lbComment");
				GroupBox gpVccSet = t.Get<GroupBox>("gpVccSet");
				Assert.False(lbBase.Visible);
				Assert.True(lbComment.Visible);
				Assert.Equal(lbBase.Location, lbComment.Location);
				Assert.StartsWith("Supplies VCC from the panel's serial port", lbComment.Text);
				// The group must have grown to hold the whole comment, while its parent still fits
				// within the page height.
				Assert.True(lbComment.Bottom <= gpVccSet.Bottom && gpVccSet.Parent.Bottom <= t.Window.Page.Height);
				t.Get<CheckBox>("chVcc").Checked = true;
				t.Window.btOK.PerformClick();
				Assert.Equal("1", t.Saved()["[sio],vcc"]);

				// A new Host reads the file that OK wrote, so the checked box here comes from
				// disk.
				t.Host = new Host("MIT_ACPU", t.File);
				t.Open("guiportsio");
				Assert.True(t.Get<CheckBox>("chVcc").Checked);
			}
		}

		[Fact]
		public void SerialSummaryListsTheTitlesAndTheAdapterUnderItsLabel()
		{
			using (TestHost t = new TestHost("MIT_ACPU", "[sio],speed=0192", "[sio],Adapter=1", "[sio],vcc=1"))
			{
				string summary = (string)t.Host.Property.GetPropertySummary(Host.DRIVER_ID, "[sio,summary]");
				// Only speed, adapter and vcc are seeded, so every other line shows a driver
				// default. The array also fixes the titles and their order.
				Assert.Equal(new[] { "Speed : 19200", "Signal level : RS-232C", "Data length : 8", "Parity : Odd",
					"Stop bit : 1", "Flow control : ER", "Timeout : 3 sec", "Retry : 3", "Send wait : 0 msec",
					"Adapter : Via adapter", "Supply VCC : Yes" },
					summary.Trim().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
			}
		}

		[Fact]
		public void WordPageListsItsTypesAndReopensOnTheSavedAddress()
		{
			using (TestHost t = new TestHost("MIT_ACPU"))
			{
				t.Open("guiworddevice");
				ComboBox cb = t.Get<ComboBox>("ComboDeviceType");
				// The word page offers exactly these ten types, in this order.
				Assert.Equal("X Y M L F TN CN D W R", string.Join(" ", cb.Items.Cast<string>()));
				cb.SelectedItem = "D";
				t.Get<TextBox>("EditAddress").Text = "100";
				t.Window.btOK.PerformClick();
				// Type and address are stored joined as one string, and reopening on the file must
				// split D100 back into the combo and the text box.
				Assert.Equal("D100", t.Saved()["dev,address"]);

				t.Host = new Host("MIT_ACPU", t.File);
				t.Open("guiworddevice");
				Assert.Equal("D", t.Get<ComboBox>("ComboDeviceType").Text);
				Assert.Equal("100", t.Get<TextBox>("EditAddress").Text);
			}
		}

		[Fact]
		public void BitPageTakesAWordBitAfterTheSeparatorAndSystemPageOffersOnlyD()
		{
			using (TestHost t = new TestHost("MIT_ACPU"))
			{
				t.Open("guibitdevice");
				t.Get<ComboBox>("ComboDeviceType").SelectedItem = "D";
				// On the bit page the bit number follows the period after the word address, here
				// bit 5 of D100.
				t.Get<TextBox>("EditAddress").Text = "100.5";
				t.Window.btOK.PerformClick();
				Assert.Equal("D100.5", t.Saved()["dev,address"]);

				t.Host = new Host("MIT_ACPU", t.File);
				t.Open("guibitdevice");
				Assert.Equal("D", t.Get<ComboBox>("ComboDeviceType").Text);
				Assert.Equal("100.5", t.Get<TextBox>("EditAddress").Text);

				t.Open("guidsystemdevice");
				// The system device page, opened on the same host, offers D as its only type.
				Assert.Equal(new object[] { "D" }, t.Get<ComboBox>("ComboDeviceType").Items.Cast<object>());
			}
		}

		/// <summary>
		/// Both cases are refused: an empty word address, and a bit address with nothing after a
		/// period. UpdateData(true) returns non-zero and the API holds no address.
		/// </summary>
		[Theory]
		[InlineData("guiworddevice", "D", "")]
		[InlineData("guibitdevice", "D", "100")]
		public void EmptyOrMalformedAddressIsRefusedAndNothingStored(string strGroup, string strType, string strAddress)
		{
			using (TestHost t = new TestHost("MIT_ACPU"))
			{
				t.Open(strGroup);
				t.Get<ComboBox>("ComboDeviceType").SelectedItem = strType;
				t.Get<TextBox>("EditAddress").Text = strAddress;
				Assert.NotEqual(0u, t.Window.Page.UpdateData(true));
				Assert.Null(t.Host.Api["dev,address"]);
			}
		}

		/// <summary>
		/// D100.5 is a bit-page address, so the word page cannot use it and falls back to type D
		/// and address 0.
		/// </summary>
		[Theory]
		[InlineData("guiworddevice", "dev,address=D100.5", "D")]
		public void PageWithoutAUsableAddressOpensOnTheDefaultAddress(string strGroup, string strSetting, string strType)
		{
			using (TestHost t = strSetting == null ? new TestHost("MIT_ACPU") : new TestHost("MIT_ACPU", strSetting))
			{
				t.Open(strGroup);
				Assert.Equal(strType, t.Get<ComboBox>("ComboDeviceType").Text);
				Assert.Equal("0", t.Get<TextBox>("EditAddress").Text);
			}
		}
	}
}
