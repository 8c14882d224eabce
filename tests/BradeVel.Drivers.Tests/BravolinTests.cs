/*
 * Drives the BRAVOLIN driver's LAN port page, machine page and variable-file editor through a
 * TestHost, and calls its EXT/VAR file classes directly. MakeFile writes a known variable file
 * into a model slot before a page opens. Steps clicks a button and hands each modal form that
 * opens, in order, to the next handler, so a test's handler list must match the sequence of
 * dialogs and messages the driver shows. Settings are checked through Saved(), and ExtText decodes
 * a slot's "@ext@" value for name searches. Msg reads expected messages from the driver's own
 * resources, so the assertions follow its wording.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Drivers.BRAVOLIN;
using HostExample;
using Xunit;

namespace BradeVel.Drivers.Tests
{
	public class BravolinTests
	{
		#region helpers
		/// <summary>
		/// Leaves a variable file in the host's settings as an earlier run would: slot iModel named
		/// strName used by iCounter settings, worksheet Res1.Main, structure Pair {A : INT; B : BOOL},
		/// array Buf [0..9] OF INT, variables Speed (INT at %MW1.100) and Motor (Pair at %MW1.200).
		/// </summary>
		static void MakeFile(TestHost t, int iModel, string strName, int iCounter)
		{
			BRAVOLIN_EXTFile ext = new BRAVOLIN_EXTFile();
			ext.LoadEXTFile(t.Host.Api, 32);
			BRAVOLIN_VARFile var = new BRAVOLIN_VARFile();
			byte[] data;
			// The VAR data is created first and then placed in the slot with its name and counter;
			// Initialize must see that slot before the worksheets and types are added.
			var.CreateVARFile((ushort)iModel, strName, (ushort)iCounter, out data);
			ext.SetExtFileData(iModel, data);
			ext.SetEXTModelInfo(iModel, strName, iCounter);
			var.Initialize(ext, (ushort)iModel);
			var.m_stWorkSheetList = new VarWorksheet[] { new VarWorksheet { m_strConfigurationName = "", m_strResourceName = "Res1", m_strWorkSheetName = "Main" } };
			// The worksheet count is set together with the list.
			var.m_WorkSheetCount = 1;
			bool bModified;
			int iIndex;
			// A false argument adds a structure (name, then member name/type pairs); a true
			// argument adds an array (name, start, end, element type).
			var.AddDataType(false, new[] { "Pair", "A", "INT", "B", "BOOL" }, out bModified, out iIndex);
			var.AddDataType(true, new[] { "Buf", "0", "9", "INT" }, out bModified, out iIndex);
			// Saving writes the entries into the VAR data held by the slot; SaveEXTFile then
			// writes the slot back to the host's settings.
			var.SaveVARFile(new[] {
				new VAREntry { m_strVarName = "Speed", m_strComment = "", m_usDataType = 1, m_ucDeviceType = 128, m_ulAddress = 100 },
				new VAREntry { m_strVarName = "Motor", m_strComment = "", m_usDataType = 13, m_ucDeviceType = 128, m_ulAddress = 200 } });
			ext.SaveEXTFile();
		}

		/// <summary>Runs the action; the modal forms it opens are handled in turn by the steps.</summary>
		static List<string> Steps(Action action, params Action<Form>[] steps)
		{
			// Handlers are used once each in queue order; any form beyond the list is cancelled.
			Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
			Exception failure = null;
			// Each step runs from the message loop, not inside the timer's tick: a step that opens
			// another modal form needs the timer to tick again.
			List<string> texts = Modal.Answer(action, f => f.BeginInvoke((MethodInvoker)delegate
			{
				try
				{
					(queue.Count > 0 ? queue.Dequeue() : Cancel)(f);
				}
				catch (Exception e)
				{
					// A failed step closes its form, so that the test ends with the failure.
					failure = failure ?? e;
					// Only the first failure is kept, and the failing form is cancelled so that
					// the modal chain can unwind.
					Cancel(f);
				}
			}));
			if (failure != null)
			{
				// The texts of the forms that opened are joined into the message to show how far
				// the sequence got.
				throw new Exception("A step failed after: " + string.Join(" | ", texts), failure);
			}
			// Handlers left in the queue mean that expected forms never appeared.
			Assert.True(queue.Count == 0, "Forms that did not open, after: " + string.Join(" | ", texts));
			return texts;
		}

		/// <summary>
		/// Each helper sets DialogResult before Close, so that value is what the modal call
		/// receives.
		/// </summary>
		static void Yes(Form f) { f.DialogResult = DialogResult.Yes; f.Close(); }
		static void No(Form f) { f.DialogResult = DialogResult.No; f.Close(); }
		static void OK(Form f) { f.DialogResult = DialogResult.OK; f.Close(); }
		static void Cancel(Form f) { f.DialogResult = DialogResult.Cancel; f.Close(); }

		/// <summary>
		/// This searches nested controls and takes the first match; a missing name throws an index
		/// exception.
		/// </summary>
		static T C<T>(Form f, string strName) where T : Control
		{
			return (T)f.Controls.Find(strName, true)[0];
		}

		static void Click(Form f, string strName)
		{
			C<Button>(f, strName).PerformClick();
		}

		/// <summary>The editor's list (0 variables, 1 structures, 2 arrays, 3 worksheets) as its node texts.</summary>
		static string[] List(Form editor, int iList)
		{
			// Setting the list type switches the tree's content before the node texts are read.
			C<ComboBox>(editor, "cbListType").SelectedIndex = iList;
			return C<TreeView>(editor, "tvEntryList").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
		}

		static void Select(Form editor, string strNode)
		{
			TreeView tv = C<TreeView>(editor, "tvEntryList");
			// First throws if no node has that text, so a test fails at the Select call rather
			// than later.
			tv.SelectedNode = tv.Nodes.Cast<TreeNode>().First(n => n.Text == strNode);
		}

		static Action<Form> Worksheet(string strResource, string strWorksheet)
		{
			return delegate(Form f)
			{
				C<TextBox>(f, "tbResource").Text = strResource;
				C<TextBox>(f, "tbWorksheet").Text = strWorksheet;
				Click(f, "btOK");
			};
		}

		static Action<Form> Variable(string strName, string strType, string strAddress)
		{
			return delegate(Form f)
			{
				C<TextBox>(f, "tbVarName").Text = strName;
				C<ComboBox>(f, "cbDataType").SelectedItem = strType;
				C<TextBox>(f, "tbAddress").Text = strAddress;
				Click(f, "btOK");
			};
		}

		static string ExtText(TestHost t, int iModel)
		{
			// The slot's setting is Base64 of UTF-16 bytes; decoding it lets tests search for
			// names and comments.
			return Encoding.Unicode.GetString(Convert.FromBase64String(t.Saved()["@ext@" + iModel]));
		}

		static string Msg(string strKey)
		{
			return new System.Resources.ResourceManager("BradeVel.Drivers.BRAVOLIN.String", typeof(BRAVOLIN_VARFile).Assembly).GetString(strKey);
		}
		#endregion

		[Fact]
		public void LanPortPageLoadsAndSavesItsKeysAndSummary()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[lan],portauto=0", "[lan],myport=2000", "[lan],timeout=5", "[lan],retry=2", "[lan],txwait=10"))
			{
				// "portauto=0" is expected to appear as "No"; platform newlines are changed to
				// "\n" so the comparison is the same on every platform.
				Assert.Equal("Assign own port automatically : No\nOwn port : 2000\nTimeout : 5 sec\nRetry : 2\nSend wait : 10 msec",
					((string)t.Host.Property.GetPropertySummary(Host.DRIVER_ID, "[lan,summary]")).Trim().Replace(Environment.NewLine, "\n"));
				t.Open("guiportlan");
				Assert.Equal(2000, t.Get<NumericUpDown>("udMyPort").Value);
				t.Get<NumericUpDown>("udMyPort").Value = 3000;
				t.Get<NumericUpDown>("udTxWait").Value = 20;
				t.Get<CheckBox>("chAutoAlloc").Checked = true;
				t.Window.btOK.PerformClick();
				Dictionary<string, string> saved = t.Saved();
				// The ticked checkbox is saved as portauto "1", while timeout and retry keep their
				// loaded values.
				Assert.Equal(new[] { "1", "3000", "5", "2", "20" },
					new[] { saved["[lan],portauto"], saved["[lan],myport"], saved["[lan],timeout"], saved["[lan],retry"], saved["[lan],txwait"] });
			}
		}

		[Fact]
		public void MachinePageLoadsSavesAndDefaultsAddressAndPort()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[node],ipaddress=10.0.0.5", "[node],portno=600"))
			{
				t.Open("guimachinelan");
				Assert.Equal("10.0.0.5", t.Get<IPControl>("IpctrlIPAddress").Text);
				Assert.Equal(600, t.Get<NumericUpDown>("NudPortNo").Value);
				t.Get<Button>("BtnDefault").PerformClick();
				Assert.Equal("192.168.0.1", t.Get<IPControl>("IpctrlIPAddress").Text);
				Assert.Equal(507, t.Get<NumericUpDown>("NudPortNo").Value);
				t.Get<IPControl>("IpctrlIPAddress").Text = "172.16.1.2";
				t.Window.btOK.PerformClick();
				Assert.Equal("172.16.1.2", t.Saved()["[node],ipaddress"]);
				Assert.Equal("507", t.Saved()["[node],portno"]);
				Assert.Equal("0", t.Saved()["[node],model"]);
			}
		}

		[Fact]
		public void NodeSummaryShowsTheVariableFileOnlyWhenOneIsChosen()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[node],ipaddress=10.0.0.5", "[node],portno=600"))
			{
				Assert.Equal("IP address : 10.0.0.5\nPort No. : 600",
					((string)t.Host.Property.GetPropertySummary(Host.DRIVER_ID, "[node,summary]")).Trim().Replace(Environment.NewLine, "\n"));
				// The "Variable data" line appears only after "[node],model" points at the slot;
				// the file name is shown in capitals ("PLANT" for "Plant").
				MakeFile(t, 3, "Plant", 1);
				t.Host.Api["[node],model"] = "3";
				Assert.Equal("IP address : 10.0.0.5\nPort No. : 600\nVariable data : PLANT",
					((string)t.Host.Property.GetPropertySummary(Host.DRIVER_ID, "[node,summary]")).Trim().Replace(Environment.NewLine, "\n"));
			}
		}

		[Fact]
		public void NewFileIsNamedInAFreeSlotEditedAndKeptForTheNextRun()
		{
			using (TestHost t = new TestHost("BRAVOLIN"))
			{
				t.Open("guimachinelan");
				t.Get<CheckBox>("cbVariableData").CheckState = CheckState.Checked;	// as a click does
				// The handlers answer, in order: the create-file question, the editor, the
				// no-worksheet error from the first Add, the worksheet dialog, the variable
				// dialog, and a final question.
				List<string> texts = Steps(() => t.Get<Button>("btVARFileNew").PerformClick(),
					Yes,
					delegate(Form editor)
					{
						// The new file takes the name VARDATA1 in free slot 1.
						Assert.Equal("VARDATA1", C<TextBox>(editor, "tbVarFileName").Text);
						Click(editor, "btAdd");		// a variable needs a worksheet first
						List(editor, 3);
						Click(editor, "btAdd");
						List(editor, 0);
						Click(editor, "btAdd");
						Assert.Equal(new[] { "Speed" }, List(editor, 0));
						Click(editor, "btOK");
					},
					OK, Worksheet("Res1", "Main"), Variable("Speed", "INT", "%MW1.100"), Yes);
				Assert.Equal(Msg("VAR_MSG_CREATE_FILE"), texts[0]);
				Assert.Equal(Msg("VAR_MSG_NO_WORKSHEET_ERROR"), texts[2]);
				Assert.Equal("VARDATA1", t.Get<ComboBox>("cbVARFile").Text);
				t.Window.btOK.PerformClick();
				Dictionary<string, string> saved = t.Saved();
				// The slot key holds the usage counter, then the name.
				Assert.Equal(new[] { "1", "VARDATA1", "1,VARDATA1" }, new[] { saved["[node],model"], saved["[node],VARFile"], saved["extfile@model1"] });
				Assert.Contains("Speed", ExtText(t, 1));

				// A second host built from the saved lines checks that the choice survives a new
				// run.
				using (TestHost next = new TestHost("BRAVOLIN", System.IO.File.ReadAllLines(t.File)))
				{
					next.Open("guimachinelan");
					Assert.True(next.Get<CheckBox>("cbVariableData").Checked);
					Assert.Equal("VARDATA1", next.Get<ComboBox>("cbVARFile").Text);
				}
			}
		}

		[Fact]
		public void CancellingTheEditorAfterNewFileLeavesThePageAsItWas()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[node],model=1"))
			{
				MakeFile(t, 1, "VARDATA1", 2);
				t.Open("guimachinelan");
				List<string> texts = Steps(() => t.Get<Button>("btVARFileNew").PerformClick(),
					Yes, editor => Click(editor, "btCancel"));
				// Only the create question and the editor opened; the file chosen before is kept
				// with its counter of 2.
				Assert.Equal(2, texts.Count);
				Assert.Equal(new object[] { "VARDATA1" }, t.Get<ComboBox>("cbVARFile").Items.Cast<object>().ToArray());
				Assert.Equal("VARDATA1", t.Get<ComboBox>("cbVARFile").Text);
				// OK on the unchanged page opens no further form.
				Assert.Empty(Steps(() => t.Window.btOK.PerformClick()));
				Dictionary<string, string> saved = t.Saved();
				Assert.Equal(new[] { "1", "2,VARDATA1" }, new[] { saved["[node],model"], saved["extfile@model1"] });
			}
		}

		[Fact]
		public void UntickingVariableDataSavesModelZeroAndDeletesTheUnusedFileAfterAsking()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[node],model=1"))
			{
				MakeFile(t, 1, "VARDATA1", 1);
				t.Open("guimachinelan");
				Assert.True(t.Get<CheckBox>("cbVariableData").Checked);
				// Unticking and then OK asks to delete the file; "[node],model" becomes "0" and
				// the slot's counter drops to 0.
				t.Get<CheckBox>("cbVariableData").CheckState = CheckState.Unchecked;
				List<string> texts = Steps(() => t.Window.btOK.PerformClick(), Yes);
				Assert.Equal(Msg("VAR_MSG_DELETE_FILE") + "VARDATA1", texts.Single());
				Dictionary<string, string> saved = t.Saved();
				Assert.Equal(new[] { "0", "0,VARDATA1" }, new[] { saved["[node],model"], saved["extfile@model1"] });
				Assert.Equal(72, Convert.FromBase64String(saved["@ext@1"]).Length);
			}
		}

		[Fact]
		public void DefaultThenOKDeletesTheUnusedFileAfterAskingAsUntickingDoes()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[node],model=1"))
			{
				MakeFile(t, 1, "VARDATA1", 1);
				t.Open("guimachinelan");
				t.Get<Button>("BtnDefault").PerformClick();
				List<string> texts = Steps(() => t.Window.btOK.PerformClick(), Yes);
				Assert.Equal(Msg("VAR_MSG_DELETE_FILE") + "VARDATA1", texts.Single());
				Dictionary<string, string> saved = t.Saved();
				Assert.Equal(new[] { "0", "0,VARDATA1" }, new[] { saved["[node],model"], saved["extfile@model1"] });
			}
		}

		[Fact]
		public void ChoosingAnotherFileMovesTheCountersAndAsksBeforeDeletingTheOldOne()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[node],model=1"))
			{
				MakeFile(t, 1, "VARDATA1", 1);
				MakeFile(t, 2, "VARDATA2", 1);
				t.Open("guimachinelan");
				ComboBox cbVARFile = t.Get<ComboBox>("cbVARFile");
				// Focus is put in the list first so that the accept-button press matches an Enter
				// typed in it.
				cbVARFile.Focus();
				cbVARFile.SelectedItem = "VARDATA2";
				// Enter in the list: the window's accept button
				List<string> texts = Steps(() => t.Window.AcceptButton.PerformClick(), Yes);
				Assert.Equal(Msg("VAR_MSG_DELETE_FILE") + "VARDATA1", texts.Single());
				Dictionary<string, string> saved = t.Saved();
				// Choosing VARDATA2 raises its slot counter from 1 to 2 and drops VARDATA1's
				// counter to 0.
				Assert.Equal(new[] { "2", "2,VARDATA2", "0,VARDATA1" }, new[] { saved["[node],model"], saved["extfile@model2"], saved["extfile@model1"] });
				Assert.Equal(72, Convert.FromBase64String(saved["@ext@1"]).Length);
			}
		}

		[Fact]
		public void ViewOnlyShowsTheNoticeOnceAndOpensTheEditorReadOnly()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[node],model=1"))
			{
				MakeFile(t, 1, "VARDATA1", 1);
				// Setting "@host@editextfile" to "0" is what puts the page into view-only mode
				// here.
				t.Host.Api["@host@editextfile"] = "0";
				// Opening the page inside the action lets Steps answer the notice that the page
				// shows while painting.
				List<string> texts = Steps(() => { t.Open("guimachinelan"); t.Window.Refresh(); Application.DoEvents(); }, OK);
				Assert.Equal(string.Format(Msg("VAR_MSG_NATIVE_PS"), "Variable data"), texts.Single());
				Assert.False(t.Get<Button>("btVARFileNew").Visible);
				Assert.Equal("VARDATA1", t.Get<ComboBox>("cbVARFile").Text);
				Assert.Equal(Msg("VAR_EDIT_VIEW"), t.Get<Button>("btVARFileEdit").Text);
				Steps(() => t.Get<Button>("btVARFileEdit").PerformClick(), delegate(Form editor)
				{
					Assert.False(C<Button>(editor, "btOK").Visible);
					Assert.False(C<Button>(editor, "btAdd").Enabled);
					Assert.Equal(new[] { "Motor", "Speed" }, List(editor, 0));
					Click(editor, "btCancel");
				});
			}
		}

		[Fact]
		public void EditorAddsRenamesAndDeletesWorksheetsAndRefusesBadOrTakenNames()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[node],model=1"))
			{
				MakeFile(t, 1, "VARDATA1", 1);
				t.Open("guimachinelan");
				List<string> texts = Steps(() => t.Get<Button>("btVARFileEdit").PerformClick(),
					delegate(Form editor)
					{
						// The worksheet dialog handler refuses "2nd" (format) and "Main" (taken),
						// and then adds "Aux"; the edit renames Aux to Spare, and deleting
						// Res1.Main also removes its variables, so the variable list ends empty.
						Assert.Equal(new[] { "Res1.Main" }, List(editor, 3));
						Click(editor, "btAdd");
						Assert.Equal(new[] { "Res1.Main", "Res1.Aux" }, List(editor, 3));
						Select(editor, "Res1.Aux");
						Click(editor, "btEditVar");
						Assert.Equal(new[] { "Res1.Main", "Res1.Spare" }, List(editor, 3));
						Select(editor, "Res1.Main");
						Click(editor, "btDelete");
						Assert.Equal(new[] { "Res1.Spare" }, List(editor, 3));
						Assert.Empty(List(editor, 0));
						Click(editor, "btOK");
					},
					delegate(Form ws)
					{
						C<TextBox>(ws, "tbResource").Text = "Res1";
						C<TextBox>(ws, "tbWorksheet").Text = "2nd";		// wrong form
						Click(ws, "btOK");
						C<TextBox>(ws, "tbWorksheet").Text = "Main";	// taken
						Click(ws, "btOK");
						C<TextBox>(ws, "tbWorksheet").Text = "Aux";
						Click(ws, "btOK");
					},
					OK, OK,
					Worksheet("Res1", "Spare"), Yes, Yes, Yes);
				Assert.Equal(new[] { Msg("VAR_MSG_WORKSHEET_FORMAT"), Msg("VAR_MSG_WORKSHEET_EXIST") }, texts.Skip(2).Take(2));
				Assert.Equal(Msg("VAR_MSG_DELETE_WORKSHEET2"), texts[6]);
				t.Window.btOK.PerformClick();
				Assert.Equal("1", t.Saved()["[node],model"]);
				Assert.DoesNotContain("Speed", ExtText(t, 1));
				Assert.Contains("Spare", ExtText(t, 1));
			}
		}

		[Fact]
		public void EditorAddsEditsAndDeletesVariablesAndRefusesTakenNamesAndBadAddresses()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[node],model=1"))
			{
				MakeFile(t, 1, "VARDATA1", 1);
				t.Open("guimachinelan");
				List<string> texts = Steps(() => t.Get<Button>("btVARFileEdit").PerformClick(),
					delegate(Form editor)
					{
						Click(editor, "btAdd");
						// A value of -1 reports that variables were added, not only renamed.
						Assert.Equal(-1, ((BRAVOLIN_VarEntryList)editor).GetFileChanged());	// more variables, not names only
						Select(editor, "Level");
						Click(editor, "btEditVar");
						Select(editor, "Speed");
						Click(editor, "btDelete");
						Assert.Equal(new[] { "Flag", "Motor" }, List(editor, 0));
						Click(editor, "btOK");
					},
					delegate(Form var)
					{
						// Each of the first four entries is refused with a message answered by the
						// following OK handlers; only the BOOL address with a bit is accepted.
						Variable("Speed", "INT", "%MW1.300")(var);		// taken
						Variable("Level", "INT", "%MW1.300.2")(var);	// a word with a bit
						Variable("Level", "BOOL", "%MW1.300")(var);	// a bit without one
						Variable("Level", "INT", "Res1.Main.Speed")(var);	// a variable's name
						Variable("Level", "BOOL", "%MX1.300.2")(var);
					},
					OK, OK, OK, OK,
					delegate(Form var)
					{
						// Reopening shows the bit padded to two digits.
						Assert.Equal(new[] { "BOOL", "%MX1.300.02" }, new[] { C<ComboBox>(var, "cbDataType").Text, C<TextBox>(var, "tbAddress").Text });
						C<TextBox>(var, "tbComment").Text = "tank full";
						Variable("Flag", "BOOL", "%MX1.300.3")(var);
					},
					Yes, Yes);
				Assert.Equal(new[] { Msg("VAR_MSG_SAME_VAR_NAME"), Msg("VAR_MSG_ILLEGAL_ADDRESS"), Msg("VAR_MSG_ILLEGAL_ADDRESS"), Msg("VAR_MSG_ILLEGAL_ADDRESS") }, texts.Skip(2).Take(4));
				t.Window.btOK.PerformClick();
				Assert.Equal("1", t.Saved()["[node],model"]);
				// In the decoded text the comment is expected to follow the name directly, as
				// "Flagtank full".
				Assert.Contains("Flagtank full", ExtText(t, 1));
				Assert.DoesNotContain("Speed", ExtText(t, 1));
			}
		}

		[Fact]
		public void EditorAddsEditsAndDeletesStructuresAndArraysButNotOnesInUse()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[node],model=1"))
			{
				MakeFile(t, 1, "VARDATA1", 1);
				t.Open("guimachinelan");
				List<string> texts = Steps(() => t.Get<Button>("btVARFileEdit").PerformClick(),
					delegate(Form editor)
					{
						Assert.Equal(new[] { "Pair" }, List(editor, 1));
						Select(editor, "Pair");
						// Pair cannot be deleted while Motor uses it, which produces the message
						// in texts[1].
						Click(editor, "btDelete");
						Click(editor, "btAdd");
						Select(editor, "Cfg");
						Click(editor, "btEditVar");
						Select(editor, "Cfg");
						Click(editor, "btDelete");
						Assert.Equal(new[] { "Pair" }, List(editor, 1));
						Assert.Equal(new[] { "Buf" }, List(editor, 2));
						Click(editor, "btAdd");
						Select(editor, "Buf");
						Click(editor, "btEditVar");
						Select(editor, "Buf");
						Click(editor, "btDelete");
						Assert.Equal(new[] { "Tbl" }, List(editor, 2));
						Click(editor, "btOK");
					},
					OK,
					delegate(Form st)
					{
						C<TextBox>(st, "tbName").Text = "Cfg";
						C<TextBox>(st, "tbMemberName").Text = "X";
						C<ComboBox>(st, "cbMemberType").SelectedItem = "DINT";
						Click(st, "btAddMember");
						Click(st, "btOK");
					},
					delegate(Form st)
					{
						Assert.Equal("X", C<ListView>(st, "lvMembers").Items[0].Text);
						C<TextBox>(st, "tbMemberName").Text = "Y";
						C<ComboBox>(st, "cbMemberType").SelectedItem = "BOOL";
						Click(st, "btAddMember");
						Click(st, "btOK");
					},
					Yes,
					delegate(Form ar)
					{
						C<TextBox>(ar, "tbName").Text = "Tbl";
						C<TextBox>(ar, "tbStart").Text = "1";
						C<TextBox>(ar, "tbEnd").Text = "4";
						C<ComboBox>(ar, "cbElementType").SelectedItem = "Pair";
						Click(ar, "btOK");
					},
					delegate(Form ar)
					{
						// The array dialog opens with Buf's end index 9 from MakeFile.
						Assert.Equal("9", C<TextBox>(ar, "tbEnd").Text);
						C<TextBox>(ar, "tbEnd").Text = "19";
						Click(ar, "btOK");
					},
					Yes, Yes);
				Assert.Equal(Msg("VAR_MSG_STRUCTURE_DELETE_NG"), texts[1]);
				t.Window.btOK.PerformClick();
				string strExt = ExtText(t, 1);
				// After page OK the slot holds Tbl and Pair but no longer Buf or Cfg.
				Assert.True(strExt.Contains("Tbl") && strExt.Contains("Pair") && !strExt.Contains("Buf") && !strExt.Contains("Cfg"));
			}
		}

		[Fact]
		public void EditingATypeAsksToOverwriteOnlyWhenRenamedToAnotherTypesName()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[node],model=1"))
			{
				MakeFile(t, 1, "VARDATA1", 1);
				t.Open("guimachinelan");
				// OK, then Cancel should a question have kept the dialog open.
				Action<Form> ok = f => { Click(f, "btOK"); Click(f, "btCancel"); };
				List<string> texts = Steps(() => t.Get<Button>("btVARFileEdit").PerformClick(),
					delegate(Form editor)
					{
						List(editor, 1);
						Click(editor, "btAdd");
						Select(editor, "Cfg");
						Click(editor, "btEditVar");
						Select(editor, "Cfg");
						Click(editor, "btEditVar");
						List(editor, 2);
						Select(editor, "Buf");
						Click(editor, "btEditVar");
						Click(editor, "btCancel");
					},
					delegate(Form st)
					{
						C<TextBox>(st, "tbName").Text = "Cfg";
						C<TextBox>(st, "tbMemberName").Text = "X";
						Click(st, "btAddMember");
						Click(st, "btOK");
					},
					ok,
					delegate(Form st)
					{
						// Renaming Cfg to Buf asks to overwrite; answering No keeps the dialog
						// open, so ok's Cancel closes it.
						C<TextBox>(st, "tbName").Text = "Buf";		// another unused type's name
						ok(st);
					},
					No, ok);
				// Six forms in total: the editor, four type dialogs, and one question, in
				// texts[4], only for the rename.
				Assert.Equal(6, texts.Count);
				Assert.Equal("Buf\n" + Msg("VAR_MSG_STRUCTURE_EXISTS"), texts[4]);
			}
		}

		[Fact]
		public void RenamingTheFileReachesThePageAndRefusesBadOrTakenNames()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[node],model=1"))
			{
				MakeFile(t, 1, "VARDATA1", 1);
				MakeFile(t, 2, "VARDATA2", 1);
				t.Open("guimachinelan");
				List<string> texts = Steps(() => t.Get<Button>("btVARFileEdit").PerformClick(),
					delegate(Form editor)
					{
						TextBox tbName = C<TextBox>(editor, "tbVarFileName");
						// The empty and 33-character names are refused as too long, and "vardata2"
						// as taken despite its different case; "Plant_A" is accepted.
						foreach (string strName in new[] { "", new string('A', 33), "vardata2", "Plant_A" })
						{
							tbName.Text = strName;
							Click(editor, "btOK");
						}
					},
					OK, OK, OK, Yes);
				Assert.Equal(new[] { Msg("VAR_MSG_FILE_NAME_TOO_LONG"), Msg("VAR_MSG_FILE_NAME_TOO_LONG"), Msg("VAR_MSG_FILE_NAME_EXISTS") }, texts.Skip(1).Take(3));
				Assert.Equal("PLANT_A", t.Get<ComboBox>("cbVARFile").Text);
				t.Window.btOK.PerformClick();
				Dictionary<string, string> saved = t.Saved();
				// The slot stores the name as typed, while the page and "[node],VARFile" use
				// capitals.
				Assert.Equal(new[] { "1", "1,Plant_A", "PLANT_A" }, new[] { saved["[node],model"], saved["extfile@model1"], saved["[node],VARFile"] });
			}
		}

		[Fact]
		public void CancelInTheEditorDropsItsChanges()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[node],model=1"))
			{
				MakeFile(t, 1, "VARDATA1", 1);
				// The slot's data before editing is compared with its data after Cancel and page
				// OK.
				string strBefore = (string)t.Host.Api["@ext@1"];
				t.Open("guimachinelan");
				Steps(() => t.Get<Button>("btVARFileEdit").PerformClick(),
					delegate(Form editor)
					{
						List(editor, 3);
						Click(editor, "btAdd");
						Assert.Equal(2, List(editor, 3).Length);
						Click(editor, "btCancel");
					},
					Worksheet("Res1", "Aux"));
				t.Window.btOK.PerformClick();
				Assert.Equal(new[] { "1", strBefore }, new[] { t.Saved()["[node],model"], t.Saved()["@ext@1"] });
			}
		}

		[Fact]
		public void ModelInfoCutsALongNameAtItsFieldAndReadsANullNameAsEmpty()
		{
			using (TestHost t = new TestHost("BRAVOLIN"))
			{
				BRAVOLIN_EXTFile ext = new BRAVOLIN_EXTFile();
				ext.LoadEXTFile(t.Host.Api, 32);
				byte[] data;
				new BRAVOLIN_VARFile().CreateVARFile(1, "T", 1, out data);
				ext.SetExtFileData(1, data);
				// The value at byte 68 of the data must not change when the 36-character name is
				// set, which shows that the name is cut to its field.
				uint ulSize = BitConverter.ToUInt32(data, 68);
				string strLong = new string('N', 36);
				Assert.True(ext.SetEXTModelInfo(1, strLong, 1));
				Assert.Equal(ulSize, BitConverter.ToUInt32(data, 68));
				Assert.True(ext.SetEXTModelInfo(2, strLong, 1));	// an empty slot: the header alone
				string strName;
				int iCounter;
				// A null name is stored without error and read back as "".
				Assert.True(ext.SetEXTModelInfo(3, null, 1));
				Assert.True(ext.GetEXTModelInfo(3, out strName, out iCounter));
				Assert.Equal("", strName);
			}
		}

		[Fact]
		public void TypesAreLaidOutRefusedWhenHoldingThemselvesAndRenumberedOnDelete()
		{
			using (TestHost t = new TestHost("BRAVOLIN"))
			{
				BRAVOLIN_EXTFile ext = new BRAVOLIN_EXTFile();
				ext.LoadEXTFile(t.Host.Api, 32);
				BRAVOLIN_VARFile var = new BRAVOLIN_VARFile();
				byte[] data;
				var.CreateVARFile(1, "T", 1, out data);
				ext.SetExtFileData(1, data);
				var.Initialize(ext, 1);
				bool bModified;
				int iIndex;
				var.AddDataType(false, new[] { "T1", "A", "INT" }, out bModified, out iIndex);
				var.AddDataType(false, new[] { "T3", "A", "DINT", "B", "INT" }, out bModified, out iIndex);
				var.AddDataType(true, new[] { "A2", "0", "3", "T3" }, out bModified, out iIndex);
				// an array of 4-word structures, an array of BOOL arrays (20 bits), an INT: words 0, 16, 18 of 20
				var.AddDataType(true, new[] { "Bits", "0", "9", "BOOL" }, out bModified, out iIndex);
				var.AddDataType(true, new[] { "AB", "0", "1", "Bits" }, out bModified, out iIndex);
				var.AddDataType(false, new[] { "Rec", "P", "A2", "Q", "AB", "R", "INT" }, out bModified, out iIndex);
				VARDataType rec = var.m_stDataTypeList[iIndex];
				// The member offsets are followed by the type's size in one sequence, so this
				// checks the layout and the total size of Rec together.
				Assert.Equal(new[] { 0, 16, 18, 20 }, rec.m_stSubItems.Select(s => (int)s.m_usWordOffset).Concat(new[] { (int)rec.m_usDataTypeSize }));
				// T3 may not take a member that holds T3 through arrays
				var.AddDataType(true, new[] { "AR", "0", "1", "Rec" }, out bModified, out iIndex);
				string strError;
				// T3 may not take AR, an array of Rec, which holds T3 through A2, so the edit
				// fails with the recursion message.
				Assert.False(var.EditStructDataType(new[] { "T3", "A", "DINT", "C", "AR" }, 14, out bModified, false, out strError));
				Assert.Equal(Msg("VAR_MSG_STRUCTURE_RECURSION"), strError);
				// After the type at index 13 is deleted, the array at index 14 is expected to
				// still name T3 as its element type, so array references follow the renumbering.
				Assert.True(var.DeleteDataType(13));
				Assert.Equal("T3", var.m_stDataTypeList[var.m_stDataTypeList[14].m_usArrayType].m_strName);
			}
		}
	}
}
