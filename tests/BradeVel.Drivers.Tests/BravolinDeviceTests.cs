/*
 * Tests the BRAVOLIN driver's word, bit and system device pages by clicking their buttons through
 * a TestHost, reading the stored "dev,address" value with Saved(), and reopening the page to check
 * that it shows the same area, CPU/station and address again. The variable-mode tests first build
 * a variable file in model slot 1 with MakeVariables and then pick entries from the page's tree.
 * The tests expect Ent to dispose the window after a good entry, so each check after it must open
 * the page again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Drivers.BRAVOLIN;
using HostExample;
using Xunit;

namespace BradeVel.Drivers.Tests
{
	public class BravolinDeviceTests
	{
		/// <summary>
		/// Picks the area, the CPU/station number and keys the address in on the device page, then
		/// presses Ent.
		/// </summary>
		private static void KeyIn(TestHost t, string strArea, int iCpu, string strKeys)
		{
			t.Get<ComboBox>("ComboDeviceType").SelectedItem = strArea;
			t.Get<NumericUpDown>("udCPUNo").Value = iCpu;
			// Clr comes before the digits so that an address the page loaded or showed before is
			// not kept in front of the new keys.
			t.Get<Button>("BtnClr").PerformClick();
			foreach (char c in strKeys)
			{
				// A '.' maps to BtnDot and every other character to "Btn" plus that character, so
				// strKeys may hold only digits and dots; for example, "7.3" clicks Btn7, BtnDot
				// and Btn3.
				t.Get<Button>(c == '.' ? "BtnDot" : "Btn" + c).PerformClick();
			}
			t.Get<Button>("BtnEnt").PerformClick();
		}

		private static string[] Shown(TestHost t)
		{
			// The order (area text, CPU value as a string, address text) matches the first three
			// fields of the test cases, so one Assert.Equal compares all three.
			return new[] { t.Get<ComboBox>("ComboDeviceType").Text, t.Get<NumericUpDown>("udCPUNo").Value.ToString(), t.Get<TextBox>("EditAddress").Text };
		}

		[Fact]
		public void WordPageStoresDirectAddressesWithCpuOrStationAndReopensThem()
		{
			using (TestHost t = new TestHost("BRAVOLIN"))
			{
				// Each case holds the area, the CPU/station, the keyed address and the expected
				// stored string; CPU 0 leaves the CPU part out ("%MW3.100"), CPU 2 puts "2." after
				// "%MW" ("%MW2.3.100"), and for "%IW" the CPU follows the prefix directly
				// ("%IW1.100").
				string[][] cases = {
					new[] { "%MW3.", "0", "100", "%MW3.100" },
					new[] { "%MW3.", "2", "100", "%MW2.3.100" },
					new[] { "%MW10.", "7", "5", "%MW7.10.5" },
					new[] { "%IW", "1", "100", "%IW1.100" } };
				foreach (string[] c in cases)
				{
					t.Open("guiworddevice");
					KeyIn(t, c[0], int.Parse(c[1]), c[2]);
					Assert.True(t.Window.IsDisposed);
					Assert.Equal(c[3], t.Saved()["dev,address"]);
					t.Open("guiworddevice");
					Assert.Equal(new[] { c[0], c[1], c[2] }, Shown(t));
					// The lbSXNo label is expected to be visible only when the area is "%IW".
					Assert.Equal(c[0] == "%IW", t.Get<Label>("lbSXNo").Visible);
					t.Window.Close();
				}
			}
		}

		[Fact]
		public void BitPageSplitsADotlessAddressAndOnlyItShowsTheDotKey()
		{
			using (TestHost t = new TestHost("BRAVOLIN"))
			{
				t.Open("guiworddevice");
				Assert.False(t.Get<Button>("BtnDot").Visible);
				t.Window.Close();
				t.Open("guibitdevice");
				Assert.True(t.Get<Button>("BtnDot").Visible);
				// A dotless "1205" is expected to be split into word 12 and bit 05, so it is
				// stored as "%MX1.12.05" and shown again as "12.05".
				KeyIn(t, "%MX1.", 0, "1205");
				Assert.Equal("%MX1.12.05", t.Saved()["dev,address"]);
				t.Open("guibitdevice");
				Assert.Equal(new[] { "%MX1.", "0", "12.05" }, Shown(t));
				// When the bit is keyed after a dot it is padded to two digits: "7.3" is stored as
				// "%IX1.7.03".
				KeyIn(t, "%IX", 1, "7.3");
				Assert.Equal("%IX1.7.03", t.Saved()["dev,address"]);
				t.Open("guibitdevice");
				Assert.Equal(new[] { "%IX", "1", "7.03" }, Shown(t));
			}
		}

		[Fact]
		public void SystemPageOffersMemoryAreasOneAndThreeAndStoresASystemAddress()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "dev,address=%IW1.5"))
			{
				t.Open("guidsystemdevice");
				object[] areas = new object[2];
				t.Get<ComboBox>("ComboDeviceType").Items.CopyTo(areas, 0);
				Assert.Equal(new object[] { "%MW1.", "%MW3." }, areas);
				// an input address is no system address: the page falls back to the default
				Assert.Equal(new[] { "%MW1.", "0", "0" }, Shown(t));
				// On the system page the stored form puts the CPU after "%MW" and then the chosen
				// area's number: CPU 1 with "%MW3." and 20 gives "%MW1.3.20".
				KeyIn(t, "%MW3.", 1, "20");
				Assert.Equal("%MW1.3.20", t.Saved()["dev,address"]);
				t.Open("guidsystemdevice");
				Assert.Equal(new[] { "%MW3.", "1", "20" }, Shown(t));
			}
		}

		/// <summary>
		/// Makes variable file "PLANT" in model slot 1 with the part's own EXT/VAR file code:
		/// worksheet RES.MAIN with COUNT (INT), FLAG (BOOL), TOTAL (DINT) and SPEED (REAL).
		/// </summary>
		private static void MakeVariables(DriverAPI api)
		{
			BRAVOLIN_EXTFile ext = new BRAVOLIN_EXTFile();
			// The EXT file is loaded from the host's API before slot 1 gets its VAR data and model
			// info, and the VAR object is initialized from that slot before its worksheets are
			// set.
			ext.LoadEXTFile(api, 32);
			BRAVOLIN_VARFile var = new BRAVOLIN_VARFile();
			byte[] data;
			var.CreateVARFile(1, "PLANT", 1, out data);
			ext.SetExtFileData(1, data);
			ext.SetEXTModelInfo(1, "PLANT", 1);
			var.Initialize(ext, 1);
			var.m_stWorkSheetList = new VarWorksheet[1];
			var.m_stWorkSheetList[0].m_strConfigurationName = "";
			var.m_stWorkSheetList[0].m_strResourceName = "RES";
			var.m_stWorkSheetList[0].m_strWorkSheetName = "MAIN";
			// Each row holds the name, the data-type code and the address; code "0" marks the BOOL
			// entry, which is why the last argument asks for a bit item.
			string[][] vars = { new[] { "COUNT", "1", "%MW3.100" }, new[] { "FLAG", "0", "%MX1.5.03" }, new[] { "TOTAL", "2", "%MW1.200" }, new[] { "SPEED", "5", "%MW1.202" } };
			VAREntry[] entries = new VAREntry[vars.Length];
			for (int i = 0; i < vars.Length; i++)
			{
				byte[] item;
				Assert.Equal(0u, ext.StringToDeviceItem(1, vars[i][2], out item, vars[i][1] == "0"));
				entries[i].m_strVarName = vars[i][0];
				entries[i].m_usDataType = ushort.Parse(vars[i][1]);
				// Byte 2 of the device item gives the device type, bytes 4 to 7 the address, and
				// byte 0 the bit position.
				entries[i].m_ucDeviceType = item[2];
				entries[i].m_ulAddress = BitConverter.ToUInt32(item, 4);
				entries[i].m_ucBitPosition = item[0];
			}
			Assert.True(var.SaveVARFile(entries));
			ext.SaveEXTFile();
		}

		/// <summary>Switches the page to variables, double-clicks the variable and takes its bit.</summary>
		private static void ChooseVariable(TestHost t, string strName, int iBit)
		{
			t.Get<RadioButton>("rdVariable").Checked = true;
			TreeView tree = t.Get<TreeView>("tvEntryList");
			foreach (TreeNode node in tree.Nodes)
			{
				if (node.Text == strName)
				{
					tree.SelectedNode = node;
				}
			}
			// This raises the tree's protected OnDoubleClick by reflection, which is the path the
			// page handles when an entry is chosen.
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { EventArgs.Empty });
			// A negative iBit leaves the bit box untouched, as on the word page.
			if (iBit >= 0)
			{
				t.Get<ComboBox>("cbVariableBit").SelectedIndex = iBit;
			}
			t.Get<Button>("btEntVar").PerformClick();
		}

		private static string[] Greyed(TestHost t)
		{
			List<string> names = new List<string>();
			foreach (TreeNode node in t.Get<TreeView>("tvEntryList").Nodes)
			{
				// LightGray nodes are the entries the page marks as unusable for its kind: FLAG on
				// the word page and SPEED on the bit page.
				if (node.ForeColor == System.Drawing.Color.LightGray)
				{
					names.Add(node.Text);
				}
			}
			return names.ToArray();
		}

		[Fact]
		public void WordPageListsTheWorksheetVariablesAndStoresTheChosenOne()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "dev,model=1"))
			{
				MakeVariables(t.Host.Api);
				t.Open("guiworddevice");
				Assert.Equal("RES.MAIN", t.Get<ComboBox>("cbWorksheet").Text);
				Assert.Equal(4, t.Get<TreeView>("tvEntryList").Nodes.Count);
				Assert.Equal(new[] { "FLAG" }, Greyed(t));
				ChooseVariable(t, "COUNT", -1);
				Assert.True(t.Window.IsDisposed);
				Assert.Equal("RES.MAIN.COUNT", t.Saved()["dev,address"]);
				t.Open("guiworddevice");
				Assert.True(t.Get<RadioButton>("rdVariable").Checked);
				Assert.Equal("COUNT", t.Get<TextBox>("tbVarName").Text);
				Assert.Equal("COUNT", t.Get<TreeView>("tvEntryList").SelectedNode.Text);
			}
		}

		[Fact]
		public void BitPageStoresTheChosenBitOfAWordVariableAndReopensWithIt()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "dev,model=1"))
			{
				MakeVariables(t.Host.Api);
				// bits 0..15 of a one-word variable, 0..31 of a two-word one (16..31 lie in its second word)
				string[][] cases = { new[] { "COUNT", "5", "16" }, new[] { "TOTAL", "19", "32" } };
				foreach (string[] c in cases)
				{
					t.Open("guibitdevice");
					Assert.Equal(new[] { "SPEED" }, Greyed(t));
					ChooseVariable(t, c[0], int.Parse(c[1]));
					Assert.Equal("RES.MAIN." + c[0] + "." + c[1], t.Saved()["dev,address"]);
					t.Open("guibitdevice");
					Assert.True(t.Get<RadioButton>("rdVariable").Checked);
					Assert.Equal(c[0], t.Get<TextBox>("tbVarName").Text);
					Assert.Equal(int.Parse(c[2]), t.Get<ComboBox>("cbVariableBit").Items.Count);
					Assert.Equal(c[1], t.Get<ComboBox>("cbVariableBit").Text);
					t.Window.Close();
				}
			}
		}

		[Fact]
		public void RefusedEntriesBeepSelectTheFieldAndStoreNothing()
		{
			// The beep log is a temporary file whose path goes in BRADEVEL_BEEP_LOG; the test
			// counts its lines as beeps.
			string strBeeps = Path.GetTempFileName();
			Environment.SetEnvironmentVariable("BRADEVEL_BEEP_LOG", strBeeps);
			try
			{
				using (TestHost t = new TestHost("BRAVOLIN", "dev,model=1", "dev,address=%MW3.7"))
				{
					MakeVariables(t.Host.Api);
					t.Open("guiworddevice");
					TextBox edit = t.Get<TextBox>("EditAddress");
					NumericUpDown ud = t.Get<NumericUpDown>("udCPUNo");
					ComboBox combo = t.Get<ComboBox>("ComboDeviceType");
					int iBeeps = 0;
					// refused clicks the button, pumps messages so that focus can move, checks
					// that the beep count rose by iMore, and checks that the refused field holds
					// focus.
					Action<string, Control, int> refused = delegate(string strButton, Control field, int iMore)
					{
						t.Get<Button>(strButton).PerformClick();
						Application.DoEvents();
						Assert.Equal(iBeeps += iMore, File.ReadAllLines(strBeeps).Length);
						Assert.True(field.ContainsFocus, field.Name);
					};
					// no area chosen
					combo.SelectedIndex = -1;
					refused("BtnEnt", combo, 1);
					// a CPU number out of range, typed but not yet taken by the spin box
					combo.SelectedItem = "%MW3.";
					ud.Controls[1].Text = "9";
					refused("BtnEnt", ud, 1);
					// an empty address, then one the driver API refuses (out of range): selected for re-entry
					ud.Text = "0";
					t.Get<Button>("BtnClr").PerformClick();
					refused("BtnEnt", edit, 1);
					// (the failed save beeps, and Ent once more)
					edit.Text = "70000";
					// A value of 70000 costs two beeps; the whole five-character text is then
					// expected to be selected.
					refused("BtnEnt", edit, 2);
					Assert.Equal(5, edit.SelectionLength);
					// an empty variable name
					t.Get<RadioButton>("rdVariable").Checked = true;
					refused("btEntVar", t.Get<TextBox>("tbVarName"), 1);
					Assert.False(t.Window.IsDisposed);
					// The settings file must still hold exactly the starting keys, which shows
					// that no refused entry was stored.
					Assert.Equal(new[] { "dev,model=1", "dev,address=%MW3.7" }, File.ReadAllLines(t.File));
				}
			}
			finally
			{
				// This runs even when an assertion fails, so the environment variable and the
				// temporary log do not reach later tests.
				Environment.SetEnvironmentVariable("BRADEVEL_BEEP_LOG", null);
				File.Delete(strBeeps);
			}
		}
	}
}
