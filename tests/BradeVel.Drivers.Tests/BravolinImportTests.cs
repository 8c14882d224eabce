using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using HostExample;
using Xunit;

namespace BradeVel.Drivers.Tests
{
	public class BravolinImportTests
	{
		#region Import in the variable editor (machine page → new variable file → Import)

		private const string CSV_HEADER = "\"Variable\",\"POU/Worksheet\",\"Datatype\",\"I/O Address\",\"Comment\",\"Blocktype\"";

		[Fact]
		public void CsvImportAddsTwoRowsWithTheirWorksheetAfterAskingAboutComments()
		{
			using (TestHost t = new TestHost("BRAVOLIN"))
			using (ImportFiles files = new ImportFiles())
			{
				string csv = files.Write("vars.csv", CSV_HEADER, "Speed,POE\\Res1\\Main.VB,INT,%MW1.100,モーター速度,VAR",
					"\"Start\",\"POE\\Res1\\Main.VB\",\"BOOL\",\"%IX0.1\",\"start, switch\",\"VAR\"");
				InNewVarFile(t, delegate(Form editor)
				{
					Assert.Equal(new[] { "Import the comments of the CSV file as well?", "2 variables were imported." },
						Import(editor, csv, Answers(DialogResult.Yes, DialogResult.OK)));
					Assert.Equal("Res1.Main", Find<ComboBox>(editor, "cbWorksheet").Text);
					Assert.Equal(new[] { "Speed", "Start" }, Nodes(editor, 0));
					Assert.Equal(new[] { "%MW1.100", "モーター速度" }, VarFields(editor, "Speed"));
					Assert.Equal(new[] { "%IX0.01", "start, switch" }, VarFields(editor, "Start"));
				});
			}
		}

		[Fact]
		public void CsvImportCountsRowsWithUnknownTypeBadAddressOrOverTheLimitAsFailedAndSavesTheLog()
		{
			using (TestHost t = new TestHost("BRAVOLIN"))
			using (ImportFiles files = new ImportFiles())
			{
				string csv = files.Write("vars.csv", CSV_HEADER, "Good,POE\\Res1\\Main.VB,INT,%MD10,,VAR",
					"Odd,POE\\Res1\\Main.VB,FOO,%MW1.2,,VAR", "Far,POE\\Res1\\Main.VB,INT,%MW5.3,,VAR",
					"Over,POE\\Res1\\Main.VB,INT,%MW1.20,,VAR", "More,POE\\Res1\\Main.VB,INT,%MW1.21,,VAR");
				string log = files.Path("fail.log");
				InNewVarFile(t, delegate(Form editor)
				{
					// a limit of one variable, as a BRAVOLIN.xml beside the driver sets it
					((BRAVOLIN.BRAVOLIN_XMLFile)typeof(BRAVOLIN.BRAVOLIN_VarEntryList).GetField("m_XMLSettings",
						System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(editor)).m_MaxVARCount = 1;
					Assert.Equal(new[] { "Import the comments of the CSV file as well?",
						"1 variables were imported.\n4 variables could not be imported.\n\nSave the list of the failed entries to a log file?",
						"Save the import log" },
						Import(editor, csv, Answers(DialogResult.No, DialogResult.Yes, log)));
					Assert.Equal(new[] { "Good" }, Nodes(editor, 0));
					Assert.Equal(new[] { "%MW1.10", "" }, VarFields(editor, "Good"));
				});
				Assert.Equal(new[] { csv, "", "1 variables were imported.", "4 variables could not be imported.", "",
					"Variables that could not be imported:", "Odd:The data type does not exist.", "Far:The address is wrong.",
					"Over:The number of variables has reached its limit; no more can be added.",
					"More:The number of variables has reached its limit; no more can be added." },
					System.IO.File.ReadAllLines(log, System.Text.Encoding.GetEncoding(932)));
			}
		}

		[Fact]
		public void CsvImportAsksBeforeOverwritingAnExistingVariable()
		{
			using (TestHost t = new TestHost("BRAVOLIN"))
			using (ImportFiles files = new ImportFiles())
			{
				string first = files.Write("first.csv", CSV_HEADER, "Speed,POE\\Res1\\Main.VB,INT,%MW1.100,old,VAR");
				string again = files.Write("again.csv", CSV_HEADER, "Speed,POE\\Res1\\Main.VB,INT,%MW3.200,new,VAR");
				InNewVarFile(t, delegate(Form editor)
				{
					Import(editor, first, Answers(DialogResult.Yes, DialogResult.OK));
					string strAsked = null;
					Action<Form> answer = Answers(DialogResult.Yes, DialogResult.Yes, DialogResult.OK);
					Assert.Equal(new[] { "Import the comments of the CSV file as well?", "Overwrite", "1 variables were imported." },
						Import(editor, again, delegate(Form f)
						{
							if (f is BRAVOLIN.BRAVOLIN_ImportConfirm)
							{
								strAsked = ((BRAVOLIN.BRAVOLIN_ImportConfirm)f).lbVarName.Text;
							}
							answer(f);
						}));
					Assert.Equal("Speed", strAsked);
					Assert.Equal(new[] { "Speed" }, Nodes(editor, 0));
					Assert.Equal(new[] { "%MW3.200", "new" }, VarFields(editor, "Speed"));
				});
			}
		}

		[Fact]
		public void CsvImportRefusesAFileWithoutTheHeaderRow()
		{
			using (TestHost t = new TestHost("BRAVOLIN"))
			using (ImportFiles files = new ImportFiles())
			{
				string csv = files.Write("vars.csv", "Speed,POE\\Res1\\Main.VB,INT,%MW1.100,,VAR", "Start,POE\\Res1\\Main.VB,BOOL,%IX0.1,,VAR");
				InNewVarFile(t, delegate(Form editor)
				{
					Assert.Empty(Import(editor, csv, Answers()));
					Assert.Empty(Nodes(editor, 0));
					Assert.Equal(0, Find<ComboBox>(editor, "cbWorksheet").Items.Count);
				});
			}
		}

		[Fact]
		public void IecImportAddsAStructureAndAnArrayOfIt()
		{
			using (TestHost t = new TestHost("BRAVOLIN"))
			using (ImportFiles files = new ImportFiles())
			{
				string iec = files.Write("types.iec", "TYPE", "  Motor : STRUCT  (* モーター *)", "    Speed : INT;", "    (* 運転 *)", "  ", "    Run : BOOL;",
					"  END_STRUCT;", "  Motors : ARRAY [1..4] OF Motor;", "END_TYPE");
				InNewVarFile(t, delegate(Form editor)
				{
					Assert.Equal(new[] { "2 data types were imported." }, Import(editor, iec, Answers(DialogResult.OK)));
					Assert.Equal(new[] { "Motor" }, Nodes(editor, 1));
					Assert.Equal(new[] { "Motors" }, Nodes(editor, 2));
				});
			}
		}

		[Fact]
		public void IecImportOfATruncatedFileReportsTheFormatErrorAndKeepsTheTypes()
		{
			using (TestHost t = new TestHost("BRAVOLIN"))
			using (ImportFiles files = new ImportFiles())
			{
				string good = files.Write("good.iec", "TYPE", "  Table : ARRAY [0..9] OF INT;", "END_TYPE");
				string bad = files.Write("bad.iec", "TYPE", "  Motor : STRUCT", "    Speed : INT;");
				InNewVarFile(t, delegate(Form editor)
				{
					Import(editor, good, Answers(DialogResult.OK));
					Assert.Equal(new[] { "The file could not be read completely: IEC file format error.",
						"0 data types were imported.\n1 data types could not be imported.\n\nSave the list of the failed entries to a log file?" },
						Import(editor, bad, Answers(DialogResult.OK, DialogResult.No)));
					Assert.Empty(Nodes(editor, 1));
					Assert.Equal(new[] { "Table" }, Nodes(editor, 2));
				});
			}
		}

		[Fact]
		public void IecImportCancelledInTheProgressDialogAsksAndTakesBackItsTypes()
		{
			using (TestHost t = new TestHost("BRAVOLIN"))
			using (ImportFiles files = new ImportFiles())
			{
				// Long enough that the progress is seen moving before the import ends.
				List<string> lines = new List<string>(new[] { "TYPE", "  Motor : STRUCT", "    Speed : INT;", "  END_STRUCT;" });
				for (int i = 0; i < 500; i++)
				{
					lines.Add(string.Format("  Table{0} : ARRAY [0..9] OF INT;", i));
				}
				lines.Add("END_TYPE");
				string iec = files.Write("types.iec", lines.ToArray());
				string next = files.Write("next.iec", "TYPE", "  Buffer : ARRAY [0..1] OF INT;", "END_TYPE");
				InNewVarFile(t, delegate(Form editor)
				{
					List<string> texts;
					using (Timer cancel = CancelWhenProgressing())
					{
						texts = Import(editor, iec, Answers(DialogResult.OK, DialogResult.OK));
					}
					Assert.Equal(new[] { "Stop the IEC import?",
						"The IEC import was stopped.\n\nThe data types imported so far are taken back as well." },
						texts.ConvertAll(delegate(string s) { return s.Replace("\r\n", "\n"); }));
					Assert.Empty(Nodes(editor, 1));
					Assert.Empty(Nodes(editor, 2));
					// The editor goes on with the type list it had: a further import adds to it.
					Assert.Equal(new[] { "1 data types were imported." }, Import(editor, next, Answers(DialogResult.OK)));
					Assert.Equal(new[] { "Buffer" }, Nodes(editor, 2));
				});
			}
		}

		/// <summary>
		/// Import files in a folder of their own, written in code page 932 as the editor reads them.
		/// </summary>
		private class ImportFiles : IDisposable
		{
			private string m_strDir = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName())).FullName;

			public string Path(string strName)
			{
				return System.IO.Path.Combine(m_strDir, strName);
			}

			public string Write(string strName, params string[] lines)
			{
				System.IO.File.WriteAllLines(Path(strName), lines, System.Text.Encoding.GetEncoding(932));
				return Path(strName);
			}

			public void Dispose()
			{
				System.IO.Directory.Delete(m_strDir, true);
			}
		}

		/// <summary>
		/// Runs steps in the variable editor of a new variable file, opened as a person does on the
		/// machine page (use variable data, New file, Yes); the editor is then cancelled. A failure
		/// in the steps is thrown once the editor is closed.
		/// </summary>
		private static void InNewVarFile(TestHost t, Action<Form> steps)
		{
			Exception error = new Exception("The variable editor did not open.");
			t.Open("guimachinelan");
			// Mono raises CheckStateChanged, which the page handles, from CheckState only.
			t.Get<CheckBox>("cbVariableData").CheckState = CheckState.Checked;
			Modal.Answer(() => t.Get<Button>("btVARFileNew").PerformClick(), delegate(Form f)
			{
				f.DialogResult = DialogResult.Yes;
				if (f is BRAVOLIN.BRAVOLIN_VarEntryList)
				{
					try
					{
						error = null;
						steps(f);
					}
					catch (Exception e)
					{
						error = e;
					}
					f.DialogResult = DialogResult.Cancel;
				}
				f.Close();
			});
			if (error != null)
			{
				throw new Exception(error.Message, error);
			}
		}

		/// <summary>
		/// The editor's Import button: the file is chosen in the open-file dialog, and every form
		/// opened after it goes to answer. Gives the texts of those forms. A message before the
		/// dialog is Mono's note that the folder it remembers from an earlier run is gone.
		/// </summary>
		private static List<string> Import(Form editor, string strPath, Action<Form> answer)
		{
			int iForm = 0;
			int iChosen = -1;
			List<string> texts = Modal.Answer(() => Find<Button>(editor, "btImport").PerformClick(), delegate(Form f)
			{
				if (iChosen >= 0)
				{
					answer(f);
				}
				else if (f.GetType().Name == "DialogForm")
				{
					iChosen = iForm;
					ChooseFile(f, strPath);
				}
				else
				{
					f.DialogResult = DialogResult.OK;
					f.Close();
				}
				iForm++;
			});
			return texts.GetRange(iChosen + 1, texts.Count - iChosen - 1);
		}

		/// <summary>
		/// Answers the forms in turn: a DialogResult closes a form with it, a string is typed into
		/// a file dialog. Forms past the list are cancelled.
		/// </summary>
		private static Action<Form> Answers(params object[] answers)
		{
			int i = 0;
			return delegate(Form f)
			{
				object answer = i < answers.Length ? answers[i++] : DialogResult.Cancel;
				if (answer is string)
				{
					ChooseFile(f, (string)answer);
					return;
				}
				f.DialogResult = (DialogResult)answer;
				f.Close();
			};
		}

		/// <summary>
		/// Mono's file dialog, as a person uses it: the folder typed into the file name box and
		/// opened, then the file name, then Open or Save. A note of Mono's on the way is answered.
		/// </summary>
		private static void ChooseFile(Form f, string strPath)
		{
			foreach (string strPart in new[] { System.IO.Path.GetDirectoryName(strPath), System.IO.Path.GetFileName(strPath) })
			{
				foreach (Control c in f.Controls)
				{
					if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
					{
						c.Text = strPart;
					}
				}
				Modal.Answer(() => ((Button)f.AcceptButton).PerformClick(), DialogResult.OK);
			}
		}

		/// <summary>
		/// Clicks Cancel in the import's progress dialog once its bar has moved.
		/// </summary>
		private static Timer CancelWhenProgressing()
		{
			Timer timer = new Timer();
			timer.Interval = 1;
			timer.Tick += delegate
			{
				BRAVOLIN.BRAVOLIN_ImportDlg progress = null;
				foreach (Form f in Application.OpenForms)
				{
					if (f is BRAVOLIN.BRAVOLIN_ImportDlg && ((BRAVOLIN.BRAVOLIN_ImportDlg)f).NowValue > 0)
					{
						progress = (BRAVOLIN.BRAVOLIN_ImportDlg)f;
					}
				}
				if (progress != null)
				{
					timer.Stop();
					Find<Button>(progress, "btCancel").PerformClick();
				}
			};
			timer.Start();
			return timer;
		}

		private static T Find<T>(Form f, string strName) where T : Control
		{
			return (T)f.Controls.Find(strName, true)[0];
		}

		/// <summary>
		/// The names the editor lists after choosing a list (0 variables of the worksheet, 1
		/// structures, 2 arrays).
		/// </summary>
		private static List<string> Nodes(Form editor, int iList)
		{
			Find<ComboBox>(editor, "cbListType").SelectedIndex = iList;
			List<string> names = new List<string>();
			foreach (TreeNode node in Find<TreeView>(editor, "tvEntryList").Nodes)
			{
				names.Add(node.Text);
			}
			return names;
		}

		/// <summary>
		/// The address and comment that the variable dialog shows for a variable (Edit, then Cancel).
		/// </summary>
		private static string[] VarFields(Form editor, string strName)
		{
			TreeView tv = Find<TreeView>(editor, "tvEntryList");
			foreach (TreeNode node in tv.Nodes)
			{
				if (node.Text == strName)
				{
					tv.SelectedNode = node;
				}
			}
			string[] fields = null;
			Modal.Answer(() => Find<Button>(editor, "btEditVar").PerformClick(), delegate(Form f)
			{
				fields = new[] { Find<TextBox>(f, "tbAddress").Text, Find<TextBox>(f, "tbComment").Text };
				f.DialogResult = DialogResult.Cancel;
				f.Close();
			});
			return fields;
		}

		#endregion
	}
}
