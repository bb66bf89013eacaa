using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MaxPilote.Tests
{
    // The jobs of the MaxSuite window, started as users start it.
    public class SuiteTests
    {
        [Fact]
        public void ThreePagesInOrderAndThePageButtons()
        {
            using (Suite s = new Suite())
            {
                TabControl tabs = (TabControl)Suite.Field(s.Form, "MaxS");
                Assert.Equal(3, tabs.TabCount);
                Assert.Same(s.Page.pnl, tabs.TabPages[0].Controls[0]);
                Assert.Same(((MaxPiloteDll.MyFromPage)Suite.Field(s.Form, "mv2")).pnl, tabs.TabPages[1].Controls[0]);
                Assert.Same(((MaxPiloteDll.MyFromPage)Suite.Field(s.Form, "mv")).pnl, tabs.TabPages[2].Controls[0]);
                s.Bar<Button>("button2").PerformClick();
                Assert.Equal(1, tabs.SelectedIndex);
                s.Bar<Button>("button3").PerformClick();
                Assert.Equal(2, tabs.SelectedIndex);
                s.Bar<Button>("button1").PerformClick();
                Assert.Equal(0, tabs.SelectedIndex);
            }
        }
    }
}
