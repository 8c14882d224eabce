using System;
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
				string summary = (string)t.Host.Property.GetPropertySummary(Host.DRIVER_ID, "[node,summary]");
				Assert.Equal("PLC model : AnN", summary.Trim());
			}
		}
	}
}
