/*
 * xUnit tests for the TELRINIA serial page ("guiportsio"), its address input, language and user
 * option dialogs, the "[sio,summary]" text, and the word and bit device pages. Each test builds a
 * TestHost from "key=value" settings, opens a page, drives controls, clicks OK and reads the
 * written keys through Saved, the settings file or Host.Api. Dialog answers a page button's dialog
 * through Modal.Answer. WithOptionFile places a TELRINIA.opt file beside the driver assembly only
 * while its action runs, which is how the option file tests and one summary test see it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using HostExample;
using Xunit;

namespace BradeVel.Drivers.Tests
{
	public class TelriniaTests
	{
		/// <summary>
		/// Expected message for an address that is not a number from 0000 to 9999.
		/// </summary>
		private const string RANGE_ERROR = "Enter a value in the range 0000 - 9999.";

		private static T Find<T>(Form f, string strName) where T : Control
		{
			// First match of a recursive search by name; if there is none, indexing the empty
			// array throws.
			return (T)f.Controls.Find(strName, true)[0];
		}

		/// <summary>Clicks a button of the page and hands the dialog it opens to answer.</summary>
		private static void Dialog(TestHost t, string strButton, Action<Form> answer)
		{
			// Modal.Answer runs the click and hands the form that opens to answer.
			Modal.Answer(delegate { t.Get<Button>(strButton).PerformClick(); }, answer);
		}

		/// <summary>TELRINIA.opt beside the TELRINIA assembly while the action runs.</summary>
		private static void WithOptionFile(string strText, Action action)
		{
			// The file is placed in the folder the TELRINIA assembly was loaded from, found
			// through PortSIOControl's type.
			string strPath = Path.Combine(Path.GetDirectoryName(typeof(BradeVel.Drivers.TELRINIA.PortSIOControl).Assembly.Location), "TELRINIA.opt");
			File.WriteAllText(strPath, strText);
			try
			{
				action();
			}
			finally
			{
				// Deleted in finally so a failing action does not leave the file behind to change
				// later tests.
				File.Delete(strPath);
			}
		}

		/// <summary>Moves the focus into the box and out again.</summary>
		private static void EnterAndLeave(TestHost t, Control box)
		{
			// Focusing udStationSub afterwards takes focus out of the box so its leave handling
			// runs; DoEvents after each move lets the focus messages be handled.
			box.Focus();
			Application.DoEvents();
			t.Get<NumericUpDown>("udStationSub").Focus();
			Application.DoEvents();
		}

		private static string Summary(params string[] settings)
		{
			using (TestHost t = new TestHost("TELRINIA", settings))
			{
				// The host is disposed as soon as the summary string has been read.
				return (string)t.Host.Property.GetPropertySummary(Host.DRIVER_ID, "[sio,summary]");
			}
		}

		[Fact]
		public void NameAndMakerComeFromTheStringResources()
		{
			using (TestHost t = new TestHost("TELRINIA"))
			{
				Assert.Equal("TELRINIA computer link", t.Host.Property.GetPropertyName(Host.DRIVER_ID));
				Assert.Equal("TELRINIA", t.Host.Property.GetPropertyMakerName(Host.DRIVER_ID));
			}
		}

		#region 通信設定ページ
		[Fact]
		public void SerialPageOpensWithTheStoredSettingsAndOkWritesTheSioKeys()
		{
			using (TestHost t = new TestHost("TELRINIA", "[sio],mode=1", "[sio],machineno=5", "[sio],machineindirect=1",
				"[sio],machineaddr=0100", "[sio],communicationtype=2", "[sio],terminator=1", "[sio],checksum=1",
				"[sio],ack=1", "[sio],nak=0", "[sio],txtimeout=7", "[sio],strlang=3", "[sio],specialcontrol=00002"))
			{
				t.Open("guiportsio");
				// Each control should show the stored value of its "[sio]" key.
				Assert.True(t.Get<RadioButton>("rdExtension").Checked);
				Assert.Equal(5m, t.Get<NumericUpDown>("udStationSub").Value);
				Assert.True(t.Get<CheckBox>("ckMachineIndirect").Checked);
				Assert.Equal("0100", t.Get<TextBox>("textMachineAddr").Text);
				Assert.Equal(2, t.Get<ComboBox>("cbCommunication").SelectedIndex);
				Assert.True(t.Get<RadioButton>("rdCR").Checked);
				Assert.True(t.Get<CheckBox>("ckExt").Checked && t.Get<CheckBox>("ckACK").Checked && !t.Get<CheckBox>("ckNAK").Checked);
				Assert.Equal(7m, t.Get<NumericUpDown>("udTxTimeout").Value);

				t.Get<RadioButton>("rdCompatibility").Checked = true;
				t.Get<NumericUpDown>("udStationSub").Value = 9;
				t.Get<CheckBox>("ckMachineIndirect").Checked = false;
				t.Get<ComboBox>("cbCommunication").SelectedIndex = 0;
				t.Get<RadioButton>("rdCRLF").Checked = true;
				t.Get<CheckBox>("ckExt").Checked = false;
				t.Get<CheckBox>("ckNAK").Checked = true;
				t.Get<NumericUpDown>("udTxTimeout").Value = 20;
				// After the changes above, OK writes every key, including machineaddr, strlang and
				// specialcontrol, which the test left alone and which keep their stored values.
				t.Window.btOK.PerformClick();

				var saved = t.Saved();
				Assert.Equal("0", saved["[sio],mode"]);
				Assert.Equal("9", saved["[sio],machineno"]);
				Assert.Equal("0", saved["[sio],machineindirect"]);
				Assert.Equal("0100", saved["[sio],machineaddr"]);
				Assert.Equal("0", saved["[sio],communicationtype"]);
				Assert.Equal("0", saved["[sio],terminator"]);
				Assert.Equal("0", saved["[sio],checksum"]);
				Assert.Equal("1", saved["[sio],ack"]);
				Assert.Equal("1", saved["[sio],nak"]);
				Assert.Equal("20", saved["[sio],txtimeout"]);
				Assert.Equal("3", saved["[sio],strlang"]);
				Assert.Equal("00002", saved["[sio],specialcontrol"]);
			}
		}

		[Fact]
		public void ModeRadiosEnableAndDisableTheExtensionGroup()
		{
			using (TestHost t = new TestHost("TELRINIA", "[sio],mode=0"))
			{
				t.Open("guiportsio");
				// The extension group is enabled only while Extension mode is checked.
				GroupBox gp = t.Get<GroupBox>("gpExtentionMode");
				Assert.False(gp.Enabled);
				t.Get<RadioButton>("rdExtension").Checked = true;
				Assert.True(gp.Enabled);
				t.Get<RadioButton>("rdCompatibility").Checked = true;
				Assert.False(gp.Enabled);
			}
		}

		[Fact]
		public void BinaryFormatsDisableTheTerminatorAndMoveXonXoffToNone()
		{
			using (TestHost t = new TestHost("TELRINIA", "[sio],mode=1", "[sio],communicationtype=0", "[sio],flow=2"))
			{
				t.Open("guiportsio");
				ComboBox cb = t.Get<ComboBox>("cbCommunication");
				RadioButton rdXon = t.Get<RadioButton>("rdFlowXONXOFF");
				Assert.True(rdXon.Checked);
				// Each pass starts from format 2 with XON/XOFF checked, then moves to format 1 or
				// 3 and expects the terminator panel and the XON/XOFF radio to be disabled and
				// flow moved to None.
				foreach (int i in new[] { 1, 3 })
				{
					cb.SelectedIndex = 2;
					rdXon.Checked = true;
					cb.SelectedIndex = i;
					Assert.False(t.Get<Panel>("pnTerminator").Enabled);
					Assert.False(rdXon.Enabled);
					Assert.True(t.Get<RadioButton>("rdFlowNone").Checked);
				}
				// Back on format 2, the terminator panel and XON/XOFF radio are enabled again.
				cb.SelectedIndex = 2;
				Assert.True(t.Get<Panel>("pnTerminator").Enabled);
				Assert.True(rdXon.Enabled);
			}
		}

		[Fact]
		public void BinaryFormatKeepsXonXoffInCompatibilityMode()
		{
			using (TestHost t = new TestHost("TELRINIA", "[sio],mode=0", "[sio],communicationtype=1", "[sio],flow=2"))
			{
				t.Open("guiportsio");
				// In Compatibility mode the binary format 1 leaves XON/XOFF enabled and checked,
				// so flow is saved as 2.
				Assert.True(t.Get<RadioButton>("rdFlowXONXOFF").Enabled);
				Assert.True(t.Get<RadioButton>("rdFlowXONXOFF").Checked);
				t.Window.btOK.PerformClick();
				Assert.Equal("2", t.Saved()["[sio],flow"]);
			}
		}
		#endregion

		#region 局番のアドレス
		[Fact]
		public void IndirectAddressIsSavedNormalised()
		{
			using (TestHost t = new TestHost("TELRINIA", "[sio],mode=1", "[sio],machineindirect=1"))
			{
				t.Open("guiportsio");
				Assert.True(t.Get<TextBox>("textMachineAddr").Enabled);
				t.Get<TextBox>("textMachineAddr").Text = "12";
				t.Window.btOK.PerformClick();
				// The entry "12" is saved padded to four digits.
				Assert.Equal("0012", t.Saved()["[sio],machineaddr"]);
			}
		}

		[Fact]
		public void InvalidAddressShowsTheRangeErrorOnLeaveAndOkIsRefusedUntilMended()
		{
			using (TestHost t = new TestHost("TELRINIA", "[sio],mode=1", "[sio],machineindirect=1", "[sio],machineaddr=0100"))
			{
				t.Open("guiportsio");
				TextBox box = t.Get<TextBox>("textMachineAddr");
				box.Focus();
				Application.DoEvents();
				box.Text = "abc";
				// Modal.Answer with a DialogResult answers each message box shown and returns
				// their texts.
				Assert.Equal(new[] { RANGE_ERROR }, Modal.Answer(delegate { EnterAndLeave(t, box); }, DialogResult.OK));
				// The stored address is put back.
				Assert.Equal("0100", box.Text);

				box.Text = "abc";
				// With the bad text still in the box, OK is refused: the window stays open and the
				// file still holds only the three given settings, so nothing was written.
				t.Window.btOK.PerformClick();
				Assert.False(t.Window.IsDisposed);
				Assert.Equal(3, File.ReadAllLines(t.File).Length);

				box.Text = "0200";
				t.Window.btOK.PerformClick();
				Assert.Equal("0200", t.Saved()["[sio],machineaddr"]);
			}
		}

		[Fact]
		public void StoredAddressTheDriverCannotReadFallsBackOnTheDefault()
		{
			// 99999 is outside 0000 to 9999.
			using (TestHost t = new TestHost("TELRINIA", "[sio],mode=1", "[sio],machineindirect=1", "[sio],machineaddr=99999"))
			{
				t.Open("guiportsio");
				TextBox box = t.Get<TextBox>("textMachineAddr");
				box.Focus();
				Application.DoEvents();
				box.Text = "x1";
				Assert.Equal(new[] { RANGE_ERROR }, Modal.Answer(delegate { EnterAndLeave(t, box); }, DialogResult.OK));
				// After the bad entry the box falls back to 0020 rather than the unreadable stored
				// value.
				Assert.Equal("0020", box.Text);
			}
		}

		[Fact]
		public void AddressButtonOpensTheInputWithTheAddressAndOkPutsTheEntryInTheBox()
		{
			using (TestHost t = new TestHost("TELRINIA", "[sio],mode=1", "[sio],machineindirect=1", "[sio],machineaddr=0100"))
			{
				t.Open("guiportsio");
				string strShown = null;
				Dialog(t, "btnMachineAddr", delegate(Form f)
				{
					// The input dialog opens on the page's current address; Cancel must leave the
					// page box as it was.
					strShown = Find<TextBox>(f, "textAddress").Text;
					Find<TextBox>(f, "textAddress").Text = "0300";
					Find<Button>(f, "btCancel").PerformClick();
				});
				Assert.Equal("0100", strShown);
				Assert.Equal("0100", t.Get<TextBox>("textMachineAddr").Text);

				Dialog(t, "btnMachineAddr", delegate(Form f)
				{
					Find<TextBox>(f, "textAddress").Text = "0300";
					Find<Button>(f, "btEnter").PerformClick();
				});
				Assert.Equal("0300", t.Get<TextBox>("textMachineAddr").Text);
				t.Window.btOK.PerformClick();
				Assert.Equal("0300", t.Saved()["[sio],machineaddr"]);
			}
		}

		[Fact]
		public void AddressInputRefusesAnAddressOutOfRangeAndHandsBackAGoodOneNormalised()
		{
			using (TestHost t = new TestHost("TELRINIA", "[sio],mode=1", "[sio],machineindirect=1", "[sio],machineaddr=0100"))
			{
				t.Open("guiportsio");
				string[] texts = null;
				bool bOpen = false;
				Dialog(t, "btnMachineAddr", delegate(Form f)
				{
					Find<TextBox>(f, "textAddress").Text = "10000";
					// A nested Modal.Answer answers the range message raised inside the input
					// dialog; the dialog stays open so a second entry can be made.
					texts = Modal.Answer(delegate { Find<Button>(f, "btEnter").PerformClick(); }, DialogResult.OK).ToArray();
					bOpen = f.Visible;
					Find<TextBox>(f, "textAddress").Text = "12";
					Find<Button>(f, "btEnter").PerformClick();
				});
				Assert.Equal(new[] { RANGE_ERROR }, texts);
				Assert.True(bOpen);
				// The accepted "12" reaches the page padded to four digits.
				Assert.Equal("0012", t.Get<TextBox>("textMachineAddr").Text);
			}
		}
		#endregion

		#region オプション
		[Fact]
		public void LanguageDialogOpensOnTheStoredLanguageAndOkChangesStrlang()
		{
			using (TestHost t = new TestHost("TELRINIA", "[sio],mode=1", "[sio],strlang=2"))
			{
				t.Open("guiportsio");
				int iShown = -1;
				int iCount = 0;
				Dialog(t, "btnOption", delegate(Form f)
				{
					// The combo holds five languages and opens on the stored index 2; choosing 4
					// and OK saves 4.
					ComboBox cb = Find<ComboBox>(f, "cbStrLang");
					iShown = cb.SelectedIndex;
					iCount = cb.Items.Count;
					cb.SelectedIndex = 4;
					Find<Button>(f, "btEnter").PerformClick();
				});
				Assert.Equal(2, iShown);
				Assert.Equal(5, iCount);
				t.Window.btOK.PerformClick();
				Assert.Equal("4", t.Saved()["[sio],strlang"]);
			}
		}

		[Fact]
		public void UserOptionButtonShowsWithTheOptionFileAndChangesBitOne()
		{
			// A NoDoubleControl=1 entry under SIO_COMMUNICATION, with format 3, makes the user
			// option button visible.
			WithOptionFile("; user options\r\n[SIO_COMMUNICATION]\r\nNoDoubleControl=1\r\n", delegate
			{
				using (TestHost t = new TestHost("TELRINIA", "[sio],mode=1", "[sio],communicationtype=3", "[sio],specialcontrol=00002"))
				{
					t.Open("guiportsio");
					Assert.True(t.Get<Button>("btnUserOption").Visible);
					bool bShown = false;
					Dialog(t, "btnUserOption", delegate(Form f)
					{
						// The box shows checked while specialcontrol ends in 2; clearing it makes
						// the saved value 00003, and checking it again on the second visit gives
						// back 00002.
						bShown = Find<CheckBox>(f, "ckNoDoubleControl").Checked;
						Find<CheckBox>(f, "ckNoDoubleControl").Checked = false;
						Find<Button>(f, "btEnter").PerformClick();
					});
					Assert.True(bShown);
					// Format 2 hides the button; format 3 is chosen again before OK.
					t.Get<ComboBox>("cbCommunication").SelectedIndex = 2;
					Assert.False(t.Get<Button>("btnUserOption").Visible);
					t.Get<ComboBox>("cbCommunication").SelectedIndex = 3;
					t.Window.btOK.PerformClick();
					Assert.Equal("00003", t.Saved()["[sio],specialcontrol"]);

					t.Open("guiportsio");
					Dialog(t, "btnUserOption", delegate(Form f)
					{
						bShown = Find<CheckBox>(f, "ckNoDoubleControl").Checked;
						Find<CheckBox>(f, "ckNoDoubleControl").Checked = true;
						Find<Button>(f, "btEnter").PerformClick();
					});
					Assert.False(bShown);
					t.Window.btOK.PerformClick();
					Assert.Equal("00002", t.Saved()["[sio],specialcontrol"]);
				}
			});
		}

		[Fact]
		public void UserOptionButtonStaysHiddenUnlessTheFileTurnsItOn()
		{
			// With NoDoubleControl=0 the button stays hidden even on format 3; lines here end in a
			// bare newline.
			WithOptionFile("[SIO_COMMUNICATION]\nNoDoubleControl=0\n", delegate
			{
				using (TestHost t = new TestHost("TELRINIA", "[sio],mode=1", "[sio],communicationtype=3"))
				{
					t.Open("guiportsio");
					Assert.False(t.Get<Button>("btnUserOption").Visible);
				}
			});
		}
		#endregion

		#region サマリ
		[Fact]
		public void SummaryListsTitlesAndValuesAndLeavesOutExtensionLinesInCompatibilityMode()
		{
			string strExt = Summary("[sio],mode=1", "[sio],machineno=4", "[sio],machineindirect=1", "[sio],machineaddr=0100",
				"[sio],communicationtype=0", "[sio],checksum=1", "[sio],txtimeout=7");
			Assert.Contains("Protocol mode : Extension", strExt);
			Assert.Contains("Idle after send : 7 msec", strExt);
			Assert.Contains("Station No. : 4", strExt);
			Assert.Contains("Indirect : Yes", strExt);
			Assert.Contains("Station No. address : 0100", strExt);
			Assert.Contains("Format : ASCII 1:1", strExt);
			Assert.Contains("Terminator : CR+LF", strExt);
			Assert.Contains("Checksum : Yes", strExt);

			string strCompat = Summary("[sio],mode=0", "[sio],machineno=4", "[sio],txtimeout=7");
			Assert.Contains("Protocol mode : Compatibility", strCompat);
			Assert.Contains("Idle after send : 7 msec", strCompat);
			// In Compatibility mode none of the extension lines appear, checked by their titles as
			// substrings.
			foreach (string strLeftOut in new[] { "Station No.", "Indirect", "Format", "Terminator", "Checksum", "ACK", "NAK" })
			{
				Assert.DoesNotContain(strLeftOut, strCompat);
			}
		}

		[Fact]
		public void SummaryListsTheDuplicateOperationForBinaryOneToN()
		{
			// The duplicate line needs format 3; with specialcontrol 00001 it reads No, with 00000
			// and no option file it is absent, and format 2 leaves it out too.
			string strSet = Summary("[sio],mode=1", "[sio],communicationtype=3", "[sio],specialcontrol=00001");
			Assert.Contains("Duplicate operation : No", strSet);
			// A binary format has no terminator.
			Assert.DoesNotContain("Terminator", strSet);
			Assert.DoesNotContain("Duplicate operation", Summary("[sio],mode=1", "[sio],communicationtype=3", "[sio],specialcontrol=00000"));
			Assert.DoesNotContain("Duplicate operation", Summary("[sio],mode=1", "[sio],communicationtype=2", "[sio],specialcontrol=00001"));
			WithOptionFile("[SIO_COMMUNICATION]\nNoDoubleControl=1\n", delegate
			{
				// With the option file turning NoDoubleControl on, 00000 lists the line as Yes.
				Assert.Contains("Duplicate operation : Yes", Summary("[sio],mode=1", "[sio],communicationtype=3", "[sio],specialcontrol=00000"));
			});
		}
		#endregion

		#region デバイスページ
		[Fact]
		public void WordPageStoresTheAddressAndReopensWithIt()
		{
			using (TestHost t = new TestHost("TELRINIA"))
			{
				t.Open("guiworddevice");
				// On the word page the device type combo shows "..." and is disabled, both on
				// first open and on reopen.
				Assert.Equal("...", t.Get<ComboBox>("ComboDeviceType").Text);
				Assert.False(t.Get<ComboBox>("ComboDeviceType").Enabled);
				t.Get<TextBox>("EditAddress").Text = "0100";
				t.Window.btOK.PerformClick();
				Assert.Equal("0100", t.Saved()["dev,address"]);

				t.Open("guiworddevice");
				Assert.Equal("0100", t.Get<TextBox>("EditAddress").Text);
				Assert.Equal("...", t.Get<ComboBox>("ComboDeviceType").Text);
				Assert.False(t.Get<ComboBox>("ComboDeviceType").Enabled);
				// UpdateData(true) returns 0 when the page takes its data.
				Assert.Equal(0u, t.Window.Page.UpdateData(true));
			}
		}

		[Fact]
		public void BitPageTakesABitAddressAndReopensTheSame()
		{
			using (TestHost t = new TestHost("TELRINIA"))
			{
				t.Open("guibitdevice");
				t.Get<TextBox>("EditAddress").Text = "0123A";
				t.Window.btOK.PerformClick();
				Assert.Equal("0123A", t.Saved()["dev,address"]);
				t.Open("guibitdevice");
				Assert.Equal("0123A", t.Get<TextBox>("EditAddress").Text);
			}
		}

		[Theory]
		[InlineData("guiworddevice", "")]
		[InlineData("guiworddevice", "000000000000000000000000000000001")]
		[InlineData("guiworddevice", "10000")]
		public void DevicePageRefusesAnAddressItCannotTake(string strGroup, string strAddress)
		{
			// Each address in the cases above is refused: UpdateData returns nonzero and the
			// stored 0005 is left in the API.
			using (TestHost t = new TestHost("TELRINIA", "dev,address=0005"))
			{
				t.Open(strGroup);
				t.Get<TextBox>("EditAddress").Text = strAddress;
				Assert.NotEqual(0u, t.Window.Page.UpdateData(true));
				Assert.Equal("0005", t.Host.Api["dev,address"]);
			}
		}

		[Theory]
		[InlineData("guiworddevice", "0000")]
		[InlineData("guibitdevice", "00000")]
		public void DevicePageOpensOnTheDefaultWhenTheStoredAddressCannotBeRead(string strGroup, string strDefault)
		{
			using (TestHost t = new TestHost("TELRINIA", "dev,address=zz"))
			{
				t.Open(strGroup);
				// An unreadable stored address opens on four zeros for a word and five for a bit.
				Assert.Equal(strDefault, t.Get<TextBox>("EditAddress").Text);
				Assert.Equal("...", t.Get<ComboBox>("ComboDeviceType").Text);
			}
		}
		#endregion
	}
}
