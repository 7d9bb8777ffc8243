/*
 * Drives the device-setup screens through Fixture. Each test starts in a fresh program folder,
 * fills private controls by reflection, calls their click handlers and answers any message box.
 * Most tests then call App.InitDataBase again, so the assertions check what was written to
 * Meters.bda and not only the in-memory App.m_Hard slots. A serial port is faked as an empty file
 * named after it in the current folder. App keeps its state in static members, which is why
 * Fixture turns test parallelization off.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PriviTo.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// Sets the driver and name, clicks Add with every dialog answered OK, and joins the
        /// captured dialog texts with "|". A click that shows no dialog therefore returns an empty
        /// string, as the "a1" address case expects.
        /// </summary>
        static string Add(AddHard form, string driver, string name)
        {
            Fixture.Field<ComboBox>(form, "DriverName").Text = driver;
            Fixture.Field<TextBox>(form, "HardName").Text = name;
            return string.Join("|", Fixture.Answer(DialogResult.OK, () => Fixture.Call(form, "AddHardButton_Click", null, EventArgs.Empty)));
        }

        [Fact]
        public void AddHardAddsDevicesOnAnExistingPortAndRefusesBadNames()
        {
            string dir = Fixture.Fresh();
            App.InitDataBase();
            // The empty COM3 file is the port the dialog is expected to pick on Show.
            File.WriteAllText(Path.Combine(dir, "COM3"), "");
            AddHard form = new AddHard();
            form.Show();
            Assert.Equal("COM3", Fixture.Field<ComboBox>(form, "ComPort").Text);
            // The default name follows the first free slot: it reads Hard0 now and Hard1 after the
            // first add.
            Assert.Equal("Hard0", Fixture.Field<TextBox>(form, "HardName").Text);

            Assert.Equal("添加成功!", Add(form, "Modbus RTU", "Boiler"));
            Assert.Equal("Hard1", Fixture.Field<TextBox>(form, "HardName").Text);
            Assert.Equal("添加成功!", Add(form, "AI-4 6CH", "Tank"));
            // A name already used by a slot is refused, and an empty name gets its own message.
            Assert.Equal("硬件名已存在,无法添加硬件!", Add(form, "Modbus RTU", "Boiler"));
            Assert.Equal("硬件名称不能为空!", Add(form, "Modbus RTU", ""));
            // A non-numeric address makes the click show no dialog at all and leaves slot 2
            // unused.
            Fixture.Field<TextBox>(form, "Addr").Text = "a1";
            Assert.Equal("", Add(form, "Modbus RTU", "Pump"));
            Assert.Equal(0, App.m_Hard[2].IsUse);
            Fixture.Field<TextBox>(form, "Addr").Text = "1";
            form.Close();

            // The reload shows what the add stored: slot 0 has 5 parameters but a maximum of 4
            // channels, and its channel names start at CH1. Slot 2 is still the first free slot.
            App.InitDataBase();
            Assert.Equal("Boiler", App.m_Hard[0].HardName);
            Assert.Equal("COM3", App.m_Hard[0].Comport);
            Assert.Equal(5, App.m_Hard[0].ParmNums);
            Assert.Equal(4, App.m_Hard[0].HardMaxChannel);
            Assert.Equal("CH1", App.m_Hard[0].m_HardCS[0].CSName);
            Assert.Equal(4, App.m_Hard[1].DriverType);
            Assert.Equal(2, App.FindFristHard());

            // Once the port file is gone, a new dialog refuses the add with the port-missing
            // message.
            File.Delete(Path.Combine(dir, "COM3"));
            form = new AddHard();
            form.Show();
            Assert.Equal("串口不存在，检查串口或串口驱动后重试!", Add(form, "Modbus RTU", "Pump"));
            form.Close();
        }

        [Fact]
        public void DeviceNameSlotAndChannelRules()
        {
            Fixture.Fresh();
            App.InitDataBase();
            // Only slot 0 is in use; slot 1 has a name but stays unused, so IsExitHard("B") gives
            // 0.
            App.m_Hard[0].IsUse = 1;
            App.m_Hard[0].HardName = "A";
            App.m_Hard[1].HardName = "B";
            Assert.Equal(1, App.IsExitHard("A"));
            Assert.Equal(0, App.IsExitHard("B"));
            // IsExitHardEdit skips the slot being edited: A at slot 0 is no clash when editing
            // slot 0, but is one for slot 3.
            Assert.Equal(0, App.IsExitHardEdit("A", 0));
            Assert.Equal(1, App.IsExitHardEdit("A", 3));
            // FindFristHard gives the lowest unused slot, and -1 once all m_HardNum slots are in
            // use.
            Assert.Equal(1, App.FindFristHard());
            for (int i = 0; i < App.m_HardNum; i++) App.m_Hard[i].IsUse = 1;
            Assert.Equal(-1, App.FindFristHard());

            // For Modbus RTU the requested count is held within 1 to 4: 0 gives 1, 3 stays 3 and 9
            // gives 4. An unknown driver gives 1.
            Assert.Equal(1, App.CheckMaxChannel("Modbus RTU", 0));
            Assert.Equal(3, App.CheckMaxChannel("Modbus RTU", 3));
            Assert.Equal(4, App.CheckMaxChannel("Modbus RTU", 9));
            Assert.Equal(1, App.CheckMaxChannel("no such driver", 3));
        }

        [Fact]
        public void SetHardCSRoundTrip()
        {
            Fixture.Fresh();
            App.InitDataBase();
            int i = Fixture.AddDevice("Modbus RTU", "COM1", "M", 1);
            App.m_Hard[i].m_HardCS[1].CSName = "Flow";
            App.m_Hard[i].m_HardCS[1].CSUnit = "m3/h";
            App.m_Hard[i].m_HardCS[1].ALMH = 80.5f;
            App.m_Hard[i].m_HardCS[1].DataPoint = 2;
            App.m_Hard[i].m_HardCS[1].IsUse = 0;
            // SetHardCS writes only channel 1. After the reload it keeps every edited field, while
            // channel 2 still has its default name CH3.
            App.SetHardCS(i, App.m_Hard[i].m_HardCS[1].ID, 1);

            App.InitDataBase();
            Assert.Equal("Flow", App.m_Hard[i].m_HardCS[1].CSName);
            Assert.Equal("m3/h", App.m_Hard[i].m_HardCS[1].CSUnit);
            Assert.Equal(80.5f, App.m_Hard[i].m_HardCS[1].ALMH);
            Assert.Equal(2, App.m_Hard[i].m_HardCS[1].DataPoint);
            Assert.Equal(0, App.m_Hard[i].m_HardCS[1].IsUse);
            Assert.Equal("CH3", App.m_Hard[i].m_HardCS[2].CSName);
        }

        [Fact]
        public void WndListEditsSavesParametersAndDeletesCheckedDevices()
        {
            Fixture.Fresh();
            // ShowMain answers the startup dialog with Cancel, so acquisition stays off until
            // AppStartServer below.
            MainFrame main = Fixture.ShowMain();
            Fixture.AddDevice("Modbus RTU", "COM1", "M1", 1);
            Fixture.AddDevice("AI-3 PV/SV", "COM1", "M2", 2);
            WndList w = new WndList();
            w.Show();
            TreeView tree = Fixture.Field<TreeView>(w, "TreeHardView");
            // WndList opens on the first device; its Add button saves the edited name and address
            // to that device.
            Assert.Equal("M1", Fixture.Field<TextBox>(w, "HardName").Text);

            Fixture.Field<TextBox>(w, "HardName").Text = "Boiler";
            Fixture.Field<TextBox>(w, "Addr").Text = "7";
            Fixture.Call(w, "AddHardButton_Click", null, EventArgs.Empty);

            DataGridView grid = Fixture.Field<DataGridView>(w, "GridViewParm");
            // On tab 1, column 5 holds the channel name and column 16 the value that the reload
            // reads back as ALMH.
            Fixture.Field<TabControl>(w, "TabControl").SelectedIndex = 1;
            grid.Rows[1].Cells[5].Value = "Flow";
            Fixture.Call(w, "GridViewParm_CellContentClick", null, new DataGridViewCellEventArgs(5, 1));
            grid.Rows[1].Cells[16].Value = "90";
            Fixture.Call(w, "GridViewParm_CellContentClick", null, new DataGridViewCellEventArgs(16, 1));
            // On tab 2, entering 150 sets the write flag of channel 4 and stores 100, not 150.
            Fixture.Field<TabControl>(w, "TabControl").SelectedIndex = 2;
            grid.Rows[0].Cells[2].Value = "150";
            Fixture.Call(w, "GridViewParm_CellContentClick", null, new DataGridViewCellEventArgs(2, 0));
            Assert.Equal(1, App.m_Hard[0].m_HardCS[4].CSbWriteValue);
            Assert.Equal(100f, App.m_Hard[0].m_HardCS[4].CSWriteValue);
            // A percent entry in column 22 starts TimerMain and leaves the power-write flag at 0.
            grid.Rows[0].Cells[22].Value = "50%";
            Fixture.Call(w, "GridViewParm_CellContentClick", null, new DataGridViewCellEventArgs(22, 0));
            Assert.True(Fixture.Field<Timer>(w, "TimerMain").Enabled);
            Assert.Equal(0, App.m_Hard[0].m_HardCS[4].CSbWritePowerValue);

            // Deleting the checked second device stops acquisition, removes its tree node and
            // frees its slot with no parameters.
            main.AppStartServer();
            tree.Nodes[1].Checked = true;
            Fixture.Answer(DialogResult.OK, () => Fixture.Call(w, "DelButton_Click", null, EventArgs.Empty));
            Assert.Equal(0, App.m_StartServer);
            Assert.Single(tree.Nodes);
            w.Close();
            Fixture.CloseMain();

            App.InitDataBase();
            Assert.Equal("Boiler", App.m_Hard[0].HardName);
            Assert.Equal(7, App.m_Hard[0].Addr);
            Assert.Equal("Flow", App.m_Hard[0].m_HardCS[1].CSName);
            Assert.Equal(90f, App.m_Hard[0].m_HardCS[1].ALMH);
            Assert.Equal(0, App.m_Hard[1].IsUse);
            Assert.Equal(0, App.m_Hard[1].ParmNums);
        }

        [Fact]
        public void ClearHardFreesEverySlot()
        {
            Fixture.Fresh();
            MainFrame main = Fixture.ShowMain();
            Fixture.AddDevice("Modbus RTU", "COM1", "M1", 1);
            // Cancel keeps the device. OK shows the confirmation text first, then resets slot 0 to
            // unused with the default name Hard0.
            Fixture.Answer(DialogResult.Cancel, () => Fixture.Call(main, "ClearHard_Click", null, EventArgs.Empty));
            Assert.Equal(1, App.m_Hard[0].IsUse);
            Assert.Equal("确实要清空硬件配置信息?", Fixture.Answer(DialogResult.OK, () => Fixture.Call(main, "ClearHard_Click", null, EventArgs.Empty))[0]);
            Fixture.CloseMain();

            App.InitDataBase();
            Assert.Equal(0, App.m_Hard[0].IsUse);
            Assert.Equal(0, App.m_Hard[0].ParmNums);
            Assert.Equal("Hard0", App.m_Hard[0].HardName);
        }

        [Fact]
        public void WndSetSavesIntervalsAndClampsAdTime()
        {
            Fixture.Fresh();
            App.InitDataBase();
            WndSet form = new WndSet();
            form.Show();
            // While AdTims is empty the save leaves m_SaveTime at 0. With 90 it saves 5 and stores
            // AdTime as 60.
            Assert.Equal("0", Fixture.Field<TextBox>(form, "RecordTime").Text);
            Fixture.Field<TextBox>(form, "RecordTime").Text = "5";
            Fixture.Field<TextBox>(form, "AdTims").Text = "";
            Fixture.Call(form, "AddHardButton_Click", null, EventArgs.Empty);
            Assert.Equal(0, App.m_SaveTime);
            Fixture.Field<TextBox>(form, "AdTims").Text = "90";
            Fixture.Call(form, "AddHardButton_Click", null, EventArgs.Empty);

            App.InitDataBase();
            Assert.Equal(5, App.m_SaveTime);
            Assert.Equal(60, App.AdTime);
        }

        [Fact]
        public void LanguageChoiceClosesChildrenAndComesBack()
        {
            Fixture.Fresh();
            MainFrame main = Fixture.ShowMain();
            Fixture.Call(main, "ManagerHardMenuItem_Click", null, EventArgs.Empty);
            Assert.Single(main.MdiChildren);
            // The menu text changes at once but the MDI children close later, so Wait pumps
            // messages for up to one second.
            Fixture.Call(main, "Bg5MenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("啟動采集", Fixture.Field<ToolStripMenuItem>(main, "StartMenuItem").Text);
            Fixture.Wait(() => main.MdiChildren.Length == 0, 1000);
            Assert.Empty(main.MdiChildren);
            Fixture.CloseMain();

            // A new MainFrame reads language 1 back, so the choice was saved.
            MainFrame again = new MainFrame();
            Assert.Equal(1, App.m_Language);
            Assert.Equal("啟動采集", Fixture.Field<ToolStripMenuItem>(again, "StartMenuItem").Text);
            again.Dispose();
        }

        [Fact]
        public void F5HidesAndShowsMenuAndToolbar()
        {
            Fixture.Fresh();
            MainFrame main = Fixture.ShowMain();
            // F5 through the key handler hides the toolbar and the menu; the F5 button brings the
            // toolbar back.
            Fixture.Call(main, "F5KeyDown", null, new KeyEventArgs(Keys.F5));
            Assert.False(Fixture.Field<ToolStrip>(main, "mToolBar").Visible);
            Assert.False(Fixture.Field<MenuStrip>(main, "mMenu").Visible);
            Fixture.Call(main, "F5Button_Click", null, EventArgs.Empty);
            Assert.True(Fixture.Field<ToolStrip>(main, "mToolBar").Visible);
            Fixture.CloseMain();
        }
    }
}
