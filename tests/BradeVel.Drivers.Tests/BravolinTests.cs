using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using HostExample;
using Xunit;

namespace BradeVel.Drivers.Tests
{
	public class BravolinTests
	{
		[Fact]
		public void LanPortPageLoadsAndSavesItsKeysAndSummary()
		{
			using (TestHost t = new TestHost("BRAVOLIN", "[lan],portauto=0", "[lan],myport=2000", "[lan],timeout=5", "[lan],retry=2", "[lan],txwait=10"))
			{
				Assert.Equal("Assign own port automatically : No\r\nOwn port : 2000\r\nTimeout : 5 sec\r\nRetry : 2\r\nSend wait : 10 msec",
					((string)t.Host.Property.GetPropertySummary(Host.DRIVER_ID, "[lan,summary]")).Trim().Replace(Environment.NewLine, "\r\n"));
				t.Open("guiportlan");
				Assert.Equal(2000, t.Get<NumericUpDown>("udMyPort").Value);
				t.Get<NumericUpDown>("udMyPort").Value = 3000;
				t.Get<NumericUpDown>("udTxWait").Value = 20;
				t.Get<CheckBox>("chAutoAlloc").Checked = true;
				t.Window.btOK.PerformClick();
				Dictionary<string, string> saved = t.Saved();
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
	}
}
