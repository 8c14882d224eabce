/*
 * xUnit tests that drive the TELRINIA LAN page of a TestHost: each test opens the "guiportlan"
 * group, sets controls or grid rows, clicks OK and compares the keys that Saved returns. Some
 * tests then build a second host from the saved file lines to check that the values load back.
 * Option opens the Ethernet option dialog through Modal.Answer and runs each test's body on a
 * timer of its own once no other modal form is showing. Grid selects a tab and returns the
 * DataTable bound to that tab's grid, and Row turns a row into strings so it can be compared with
 * Assert.Equal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using BradeVel.Drivers.TELRINIA;
using HostExample;
using Xunit;

namespace BradeVel.Drivers.Tests
{
	/// <summary>
	/// TELRINIA LAN page and its Ethernet option dialog (FrmOption_E). Grid cells are mostly entered
	/// through the grid's data source; Type enters them through the grid, as a user does.
	/// </summary>
	public class TelriniaLanTests
	{
		/// <summary>
		/// Expected text of the message box shown when an IP entry is refused; the spacing matches
		/// the three-character octets that the saved addresses use.
		/// </summary>
		private const string IP_RANGE = "Enter a value in the range   0.  0.  0.  0 - 255.255.255.255.";

		/// <summary>
		/// Clicks the page's option button; the dialog goes to act once its load is over (then Cancel
		/// if act left it open; act's failure is thrown after). Gives the texts of the message boxes
		/// shown meanwhile, answered OK.
		/// </summary>
		private static List<string> Option(TestHost t, Action<FrmOption_E> act)
		{
			List<string> texts = new List<string>();
			ExceptionDispatchInfo error = null;
			// Created outside the answer callback so it can be disposed once Modal.Answer has
			// returned; it ticks every 50 ms until the dialog is ready for act.
			Timer timer = new Timer();
			timer.Interval = 50;
			Modal.Answer(() => t.Get<Button>("btnOption").PerformClick(), delegate(Form f)
			{
				FrmOption_E dlg = f as FrmOption_E;
				if (dlg == null)
				{
					// Any form other than the option dialog is taken as a message box: its text is
					// recorded and it is answered OK so the code that opened it can go on.
					texts.Add(Modal.MessageText(f));
					f.DialogResult = DialogResult.OK;
					f.Close();
					return;
				}
				// Act runs on a timer of its own, so this one stays free to answer act's messages.
				timer.Tick += delegate
				{
					// While another modal form is still visible, such as a message raised during
					// the dialog's load, the tick returns and tries again on the next tick, so act
					// never runs under an open message.
					foreach (Form o in Application.OpenForms)
					{
						if (o != dlg && o.Modal && o.Visible)
						{
							return;
						}
					}
					// Stopped before act, so ticks that come while act waits in a nested message
					// loop do not run act a second time.
					timer.Stop();
					try
					{
						act(dlg);
					}
					catch (Exception ex)
					{
						// Captured rather than rethrown here so the exception does not escape
						// through the dialog's message loop; it is thrown after Modal.Answer
						// returns, with its original stack trace.
						error = ExceptionDispatchInfo.Capture(ex);
					}
					if (dlg.Visible)
					{
						// Act may leave the dialog open if it clicks neither btEnter nor btCancel;
						// closing it with Cancel lets Modal.Answer return.
						dlg.DialogResult = DialogResult.Cancel;
						dlg.Close();
					}
				};
				timer.Start();
			});
			timer.Dispose();
			if (error != null)
			{
				error.Throw();
			}
			return texts;
		}

		private static T C<T>(Form f, string strName) where T : Control
		{
			// Takes the first match of a recursive search by name; if no control has that name,
			// indexing the empty array throws.
			return (T)f.Controls.Find(strName, true)[0];
		}

		private static DataTable Grid(FrmOption_E f, int iTab)
		{
			// Index 1 picks the TCP grid and any other index the UDP grid; DoEvents lets the tab
			// change be handled before the data source is read.
			C<TabControl>(f, "tabCtrlOption").SelectedIndex = iTab;
			Application.DoEvents();
			return (DataTable)C<DataGrid>(f, iTab == 1 ? "dataGridTCP" : "dataGridUDP").DataSource;
		}

		private static string[] Row(DataTable tbl, int i)
		{
			// ToString on each cell, so a DBNull cell reads as an empty string.
			return Array.ConvertAll(tbl.Rows[i].ItemArray, o => o.ToString());
		}

		/// <summary>
		/// Moves the grid's current cell there as a click does, types the text into the cell's combo
		/// and commits it by moving on to the row's first cell (a text box).
		/// </summary>
		private static void Type(DataGrid grid, int iRow, int iCol, string strText)
		{
			grid.CurrentCell = new DataGridCell(iRow, iCol);
			// Confirms the grid took the move, since the typed text would otherwise go into a
			// different cell.
			Assert.Equal(new DataGridCell(iRow, iCol), grid.CurrentCell);
			foreach (Control c in grid.Controls)
			{
				// The visible combo box hosted in the grid's controls is the editor of the current
				// cell.
				if (c is ComboBox && c.Visible)
				{
					c.Text = strText;
				}
			}
			// Leaving the cell ends the edit, which is what writes the combo's text into the data
			// source.
			grid.CurrentCell = new DataGridCell(iRow, 0);
		}

		[Fact]
		public void LanPageLoadsAndSavesTheBaseSettings()
		{
			using (TestHost t = new TestHost("TELRINIA", "[lan],myport=5000", "[lan],timeout=7"))
			{
				t.Open("guiportlan");
				Assert.Equal(5000, t.Get<NumericUpDown>("udMyPort").Value);
				Assert.Equal(7, t.Get<NumericUpDown>("udTimeout").Value);
				t.Get<NumericUpDown>("udRetry").Value = 4;
				t.Window.btOK.PerformClick();
				Dictionary<string, string> saved = t.Saved();
				Assert.Equal("5000", saved["[lan],myport"]);
				Assert.Equal("4", saved["[lan],retry"]);
				// The slot tcp15 is never set by the test yet is still written, as all zeros.
				Assert.Equal("0,0,0.0.0.0,0,0", saved["[lan],tcp15"]);
			}
		}

		[Fact]
		public void LanSummaryShowsTheBaseSettings()
		{
			using (TestHost t = new TestHost("TELRINIA", "[lan],myport=5000", "[lan],timeout=7"))
			{
				string summary = (string)t.Host.Property.GetPropertySummary(Host.DRIVER_ID, "[lan,summary]");
				// Settings not given show their defaults, such as Retry 0; Trim drops the line
				// breaks around the whole summary before it is split.
				Assert.Equal(new[] { "Assign own port automatically : No", "Own port : 5000", "Timeout : 7 sec", "Retry : 0", "Send wait : 0 msec" },
					summary.Trim().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
			}
		}

		[Fact]
		public void TcpTabSavesTwoConnectionsAndShowsThemAgain()
		{
			string[] file;
			using (TestHost t = new TestHost("TELRINIA"))
			{
				t.Open("guiportlan");
				Assert.Empty(Option(t, delegate(FrmOption_E f)
				{
					DataTable tbl = Grid(f, 1);
					C<CheckBox>(f, "ckDefineDeviceTCP").Checked = true;
					// Raising the count from one to two adds row 1, with its own port set to the
					// next number after row 0's.
					C<NumericUpDown>(f, "numConnectTCP").UpButton();
					Assert.Equal(new[] { "1024", "Unused", "Unused" }, Row(tbl, 0));
					Assert.Equal(new[] { "1025", "Unused", "Unused" }, Row(tbl, 1));
					// Set through the DataTable rather than through the grid, as a user's edit
					// would end up.
					tbl.Rows[1][1] = "192.168.0.10";
					tbl.Rows[1][2] = "5000";
					C<Button>(f, "btEnter").PerformClick();
				}));
				t.Window.btOK.PerformClick();
				Assert.Equal("1", t.Saved()["[lan],tcplimit"]);
				Assert.Equal("2", t.Saved()["[lan],tcpcount"]);
				// The five fields are own port, used flag, remote address with each octet padded
				// to three characters, used flag and remote port.
				Assert.Equal("1025,1,192.168.  0. 10,1,5000", t.Saved()["[lan],tcp1"]);
				file = System.IO.File.ReadAllLines(t.File);
			}
			using (TestHost t = new TestHost("TELRINIA", file))
			{
				t.Open("guiportlan");
				Option(t, delegate(FrmOption_E f)
				{
					DataTable tbl = Grid(f, 1);
					Assert.True(C<CheckBox>(f, "ckDefineDeviceTCP").Checked);
					Assert.Equal(2, tbl.Rows.Count);
					Assert.Equal(new[] { "1025", "192.168.  0. 10", "5000" }, Row(tbl, 1));
				});
			}
		}

		[Fact]
		public void TcpTabOpensTwoStoredConnectionsWithoutAFalseDuplicate()
		{
			// Row 1 is filled while the grid's current row is 0: its own port and its unused IP must
			// be checked against row 1 itself, not row 0.
			using (TestHost t = new TestHost("TELRINIA", "[lan],tcplimit=1", "[lan],tcpcount=2",
				"[lan],tcp0=1025,1,10.0.0.1,1,5000", "[lan],tcp1=1024,0,0.0.0.0,0,0"))
			{
				t.Open("guiportlan");
				Assert.Empty(Option(t, delegate(FrmOption_E f)
				{
					DataTable tbl = Grid(f, 1);
					Assert.Equal(new[] { "1025", " 10.  0.  0.  1", "5000" }, Row(tbl, 0));
					Assert.Equal(new[] { "1024", "Unused", "Unused" }, Row(tbl, 1));
				}));
			}
		}

		[Fact]
		public void TcpTabRangeErrorsAndDuplicateOwnPortKeepTheOldValue()
		{
			// Only tcp0 is stored, so row 1 starts from the defaults.
			using (TestHost t = new TestHost("TELRINIA", "[lan],tcplimit=1", "[lan],tcpcount=2", "[lan],tcp0=1024,1,10.0.0.1,1,5000"))
			{
				t.Open("guiportlan");
				List<string> texts = Option(t, delegate(FrmOption_E f)
				{
					DataTable tbl = Grid(f, 1);
					// Each of these edits is refused with a message and the cell goes back to its
					// old value: 70000 is above 65535, "10.0.0" has three parts, 256 is too big
					// for an octet, and 1024 is already row 0's own port.
					tbl.Rows[0][2] = "70000";
					tbl.Rows[0][1] = "10.0.0";
					tbl.Rows[0][1] = "10.0.0.256";
					tbl.Rows[1][0] = "1024";
					Assert.Equal(new[] { "1024", " 10.  0.  0.  1", "5000" }, Row(tbl, 0));
					Assert.Equal("1025", Row(tbl, 1)[0]);
				});
				Assert.Equal(new[] { "Enter a value in the range 0 - 65535.", IP_RANGE, IP_RANGE,
					"This own port is already used by another connection." }, texts);
			}
		}

		[Fact]
		public void TcpTabUnusedIpMakesThePortUnusedAndLocksIt()
		{
			using (TestHost t = new TestHost("TELRINIA", "[lan],tcplimit=1", "[lan],tcpcount=2",
				"[lan],tcp0=1024,1,10.0.0.1,1,5000", "[lan],tcp1=1025,1,10.0.0.2,1,6000"))
			{
				t.Open("guiportlan");
				Assert.Empty(Option(t, delegate(FrmOption_E f)
				{
					DataTable tbl = Grid(f, 1);
					Assert.False(f.IsReadOnlyColumn(true, 1));
					// Setting the unused key on the IP also turns the remote port Unused, and row
					// 0's remote port stays unchanged.
					tbl.Rows[1][1] = f.keyUnused;
					Assert.Equal(new[] { "1025", "Unused", "Unused" }, Row(tbl, 1));
					Assert.Equal("5000", Row(tbl, 0)[2]);
					Assert.True(f.IsReadOnlyColumn(true, 1));
					Assert.False(f.IsReadOnlyColumn(false, 1));
				}));
			}
		}

		[Fact]
		public void TcpTabOnStoredRowsMovesToRowOneAndSavesTheEditThere()
		{
			using (TestHost t = new TestHost("TELRINIA", "[lan],tcplimit=1", "[lan],tcpcount=2",
				"[lan],tcp0=1024,1,10.0.0.1,1,5000", "[lan],tcp1=1025,1,10.0.0.2,1,6000"))
			{
				t.Open("guiportlan");
				Assert.Empty(Option(t, delegate(FrmOption_E f)
				{
					Grid(f, 1);
					// Entered through the grid's cell editor rather than the data source, starting
					// on row 0 as the dialog opens.
					Type(C<DataGrid>(f, "dataGridTCP"), 1, 2, "6001");
					C<Button>(f, "btEnter").PerformClick();
				}));
				t.Window.btOK.PerformClick();
				// Only the remote port changed; the stored address comes back padded.
				Assert.Equal("1025,1, 10.  0.  0.  2,1,6001", t.Saved()["[lan],tcp1"]);
			}
		}

		[Fact]
		public void TcpEditSurvivesTheUdpTabAndBack()
		{
			using (TestHost t = new TestHost("TELRINIA"))
			{
				t.Open("guiportlan");
				Assert.Empty(Option(t, delegate(FrmOption_E f)
				{
					Grid(f, 1);
					C<CheckBox>(f, "ckDefineDeviceTCP").Checked = true;
					Type(C<DataGrid>(f, "dataGridTCP"), 0, 1, "10.0.0.9");
					// Switching to the UDP tab and back must not lose the typed IP; the remote
					// port, never entered, is still Unused.
					Grid(f, 2);
					Assert.Equal(new[] { "1024", " 10.  0.  0.  9", "Unused" }, Row(Grid(f, 1), 0));
				}));
			}
		}

		[Fact]
		public void UdpTabSavesTheCountAndConnectionsAndShowsThemAgain()
		{
			string[] file;
			using (TestHost t = new TestHost("TELRINIA"))
			{
				t.Open("guiportlan");
				List<string> texts = Option(t, delegate(FrmOption_E f)
				{
					DataTable tbl = Grid(f, 2);
					C<CheckBox>(f, "ckDefineDeviceUDP").Checked = true;
					// Setting the count to three gives the UDP table three rows.
					C<NumericUpDown>(f, "numConnectUDP").Value = 3;
					Assert.Equal(3, tbl.Rows.Count);
					tbl.Rows[2][0] = "10.1.2.3";
					tbl.Rows[2][1] = "6000";
					tbl.Rows[1][0] = f.keyUnused;
					C<Button>(f, "btEnter").PerformClick();
				});
				// Exactly one IP range message comes up during the body above.
				Assert.Equal(new[] { IP_RANGE }, texts);
				t.Window.btOK.PerformClick();
				Assert.Equal("1", t.Saved()["[lan],udplimit"]);
				Assert.Equal("3", t.Saved()["[lan],udpcount"]);
				Assert.Equal(" 10.  1.  2.  3,1,6000", t.Saved()["[lan],udp2"]);
				// The unused slot udp1 is written with a zero address and used flag 0.
				Assert.Equal("  0.  0.  0.  0,0,0", t.Saved()["[lan],udp1"]);
				file = System.IO.File.ReadAllLines(t.File);
			}
			using (TestHost t = new TestHost("TELRINIA", file))
			{
				t.Open("guiportlan");
				Option(t, delegate(FrmOption_E f)
				{
					DataTable tbl = Grid(f, 2);
					Assert.Equal(3, C<NumericUpDown>(f, "numConnectUDP").Value);
					Assert.Equal(new[] { " 10.  1.  2.  3", "6000" }, Row(tbl, 2));
					// On reload the unused row shows the zero address itself and only the port as
					// Unused.
					Assert.Equal(new[] { "  0.  0.  0.  0", "Unused" }, Row(tbl, 1));
				});
			}
		}

		[Fact]
		public void LanguageTabSavesOnOkAndCancelKeepsIt()
		{
			using (TestHost t = new TestHost("TELRINIA"))
			{
				t.Open("guiportlan");
				Option(t, delegate(FrmOption_E f)
				{
					// Index 1 is accepted with btEnter; the second dialog picks 4 but is
					// cancelled, so 1 is what OK saves.
					C<ComboBox>(f, "cbStrLang").SelectedIndex = 1;
					C<Button>(f, "btEnter").PerformClick();
				});
				Option(t, delegate(FrmOption_E f)
				{
					Assert.Equal(1, C<ComboBox>(f, "cbStrLang").SelectedIndex);
					C<ComboBox>(f, "cbStrLang").SelectedIndex = 4;
					C<Button>(f, "btCancel").PerformClick();
				});
				t.Window.btOK.PerformClick();
				Assert.Equal("1", t.Saved()["[lan],strlang"]);
			}
		}
	}
}
