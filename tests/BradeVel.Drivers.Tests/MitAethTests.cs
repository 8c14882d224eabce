/*
 * Tests the MIT_AETH driver's LAN machine page, which edits an IP address, a destination port and
 * a PLC number stored under the [node] keys. Open seeds the settings file and shows the page. Type
 * fills a spin box's inner text box one prefix at a time, as if keyed. Leave moves the focus to
 * the IP control inside Modal.Answer, so any range message raised on leaving is answered with OK
 * and its text returned. The tests then compare control values, the file written by OK, or the
 * host API after UpdateData(true).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using HostExample;
using Xunit;

namespace BradeVel.Drivers.Tests
{
	public class MitAethTests
	{
		private const string IP = "[node],ipaddress", PORT = "[node],portno", PLC = "[node],pcno";

		private static TestHost Open(params string[] settings)
		{
			TestHost t = new TestHost("MIT_AETH", settings);
			t.Open("guimachinelan");
			return t;
		}

		/// <summary>Clears the spin box's edit field and types the digits one by one (the box keeps focus).</summary>
		private static void Type(NumericUpDown ud, string strText)
		{
			ud.Focus();
			// Pending focus messages are handled first, so the box really holds focus when its
			// text changes.
			Application.DoEvents();
			foreach (Control c in ud.Controls)
			{
				// i runs from 0 to the length, so the first pass empties the field and each later
				// pass adds one character. Typing 255 sets "", then 2, 25 and 255.
				for (int i = 0; c is TextBox && i <= strText.Length; i++)
				{
					c.Text = strText.Substring(0, i);
				}
			}
		}

		/// <summary>Moves the focus to the IP address; gives the texts of the message boxes answered.</summary>
		private static List<string> Leave(TestHost t)
		{
			// Focusing another control makes the spin box check its entry. DoEvents lets a message
			// box open, and the timer of Modal.Answer closes it.
			return Modal.Answer(delegate
			{
				t.Get<IPControl>("ipControl").Focus();
				Application.DoEvents();
			}, DialogResult.OK);
		}

		[Fact]
		public void PageLoadsTheStoredSettingsAndOkWritesThemBack()
		{
			using (TestHost t = Open(IP + "=10.0.0.5", PORT + "=5000", PLC + "=3"))
			{
				Assert.Equal("10.0.0.5", t.Get<IPControl>("ipControl").Text);
				Assert.Equal(5000m, t.Get<NumericUpDown>("udDestPortNo").Value);
				Assert.Equal(3m, t.Get<NumericUpDown>("udPlcNo").Value);
				t.Get<IPControl>("ipControl").Text = "172.16.1.2";
				t.Get<NumericUpDown>("udDestPortNo").Value = 6000;
				t.Get<NumericUpDown>("udPlcNo").Value = 7;
				t.Window.btOK.PerformClick();
				Dictionary<string, string> saved = t.Saved();
				Assert.Equal("172.16.1.2", saved[IP]);
				Assert.Equal("6000", saved[PORT]);
				Assert.Equal("7", saved[PLC]);
			}
		}

		[Fact]
		public void DefaultPutsTheDriverDefaultsOnThePage()
		{
			using (TestHost t = Open(IP + "=10.0.0.5", PORT + "=5000", PLC + "=3"))
			{
				t.Get<Button>("bnDefault").PerformClick();
				Assert.Equal("192.168.0.1", t.Get<IPControl>("ipControl").Text);
				Assert.Equal(1024m, t.Get<NumericUpDown>("udDestPortNo").Value);
				Assert.Equal("255", t.Get<NumericUpDown>("udPlcNo").Text);
			}
		}

		[Fact]
		public void PlcNoStepsOverTheGapBetween64And255()
		{
			using (TestHost t = Open(PLC + "=64"))
			{
				NumericUpDown ud = t.Get<NumericUpDown>("udPlcNo");
				// PLC numbers 65 to 254 are skipped: Up from 64 lands on 255 and Down from 255 on
				// 64, while below 64 the steps are ordinary. With the text emptied, Up still steps
				// from 63 to 64.
				ud.UpButton();
				Assert.Equal(255m, ud.Value);
				ud.DownButton();
				Assert.Equal(64m, ud.Value);
				ud.DownButton();
				Assert.Equal(63m, ud.Value);
				Type(ud, "");
				ud.UpButton();
				Assert.Equal(64m, ud.Value);
			}
		}

		[Fact]
		public void PlcNoOutsideTheRangeShowsTheErrorAndPutsTheLastValueBack()
		{
			using (TestHost t = Open(PLC + "=10"))
			{
				NumericUpDown ud = t.Get<NumericUpDown>("udPlcNo");
				// 255 is allowed, so leaving shows no message. 100 lies in the gap and is refused.
				Type(ud, "255");
				Assert.Empty(Leave(t));
				Assert.Equal(255m, ud.Value);
				Type(ud, "100");
				Assert.Equal(new[] { "Enter a value in the range 0 - 64, 255." }, Leave(t).ToArray());
				// The text returns to 10, the value loaded from the file, not the 255 accepted
				// before.
				Assert.Equal("10", ud.Text);
				Type(ud, "");
				// An empty entry also ends up as 10, and OK stores that value.
				t.Window.Page.UpdateData(true);
				Assert.Equal("10", ud.Text);
				t.Window.btOK.PerformClick();
				Assert.Equal("10", t.Saved()[PLC]);
			}
		}

		[Fact]
		public void PortOutsideTheRangeIsNotSaved()
		{
			using (TestHost t = Open(PORT + "=5000"))
			{
				NumericUpDown ud = t.Get<NumericUpDown>("udDestPortNo");
				// Leaving the box: the base range check
				Type(ud, "70000");
				// 70000 is above 65535, so the box shows 5000 again.
				Assert.Equal(new[] { "Enter a value in the range 1024 - 65535." }, Leave(t).ToArray());
				Assert.Equal("5000", ud.Text);
				// Saving while still in the box: the page's own check
				Type(ud, "80");
				// The page's own check keeps out both 80, which is below 1024, and an empty entry,
				// so the API still holds 5000.
				t.Window.Page.UpdateData(true);
				Assert.Equal("5000", t.Host.Api[PORT]);
				Type(ud, "");
				t.Window.Page.UpdateData(true);
				Assert.Equal("5000", t.Host.Api[PORT]);
			}
		}

		[Fact]
		public void NodeSummaryAndNamesComeFromTheDriver()
		{
			using (TestHost t = new TestHost("MIT_AETH", IP + "=10.0.0.5", PORT + "=5000", PLC + "=255"))
			{
				DriverProperty property = t.Host.Property;
				Assert.Equal("MIT A series Ethernet (LAN)", property.GetPropertyName(Host.DRIVER_ID));
				Assert.Equal("MIT", property.GetPropertyMakerName(Host.DRIVER_ID));
				string summary = (string)property.GetPropertySummary(Host.DRIVER_ID, "[node,summary]");
				Assert.Equal(new[] { "IP address : 10.0.0.5", "Port No. : 5000", "PLC No. : 255" },
					summary.Trim().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
				// This driver has no LAN port section: its summary is null, and OpenPage gives
				// null for guiportlan.
				Assert.Null(property.GetPropertySummary(Host.DRIVER_ID, "[lan,summary]"));
				Assert.Null(t.Host.OpenPage("guiportlan"));
			}
		}
	}
}
