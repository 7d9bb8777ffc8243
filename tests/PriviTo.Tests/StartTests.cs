/*
 * Checks that constructing MainFrame loads the shipped configuration into App's static fields, and
 * that ServerManager's two buttons behave differently: Enter only closes the form, while Start
 * sets App.m_StartServer and enables the stop menu item. Each test calls Fixture.Fresh before
 * building the frame because the App fields are process-wide and would otherwise carry values from
 * earlier tests.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace PriviTo.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFrameLoadsTheShippedConfiguration()
        {
            Fixture.Fresh();
            App.pMainFrame = new MainFrame();

            Assert.Equal(150, App.m_HardNum);
            // GetHardByComport returns -1 here because no loaded device answers on COM1 under the
            // shipped configuration.
            Assert.Equal(-1, App.GetHardByComport("COM1", 0));
            Assert.Equal(0, App.FindFristHard());
            Assert.Equal("Hard0", App.m_Hard[0].HardName);
            Assert.True(App.m_DriverInfoNum >= 1);
            Assert.Equal("Modbus RTU", App.m_DriverInfo[0].DriverName);
            Assert.Equal(0, App.m_Language);
            Assert.Equal(87654321, App.m_Pwd);
            Assert.Equal("启动采集", Fixture.Field<ToolStripMenuItem>(App.pMainFrame, "StartMenuItem").Text);
            App.pMainFrame.Dispose();
        }

        [Fact]
        public void ServerManagerStartsAcquisitionOrOnlyCloses()
        {
            Fixture.Fresh();
            App.pMainFrame = new MainFrame();
            // Cleared first so the Enter assertion proves that button leaves acquisition off
            // rather than inheriting an earlier value.
            App.m_StartServer = 0;

            ServerManager enter = new ServerManager();
            enter.Show();
            Fixture.Call(enter, "EnterButton_Click", null, EventArgs.Empty);
            Assert.Equal(0, App.m_StartServer);

            ServerManager start = new ServerManager();
            start.Show();
            Fixture.Call(start, "StartButton_Click", null, EventArgs.Empty);
            Assert.Equal(1, App.m_StartServer);
            Assert.True(Fixture.Field<ToolStripMenuItem>(App.pMainFrame, "StopMenuItem").Enabled);
            Assert.False(start.Visible);

            // StopServer runs before Dispose so the acquisition this test started does not outlive
            // it.
            App.pMainFrame.StopServer();
            App.pMainFrame.Dispose();
        }
    }
}
