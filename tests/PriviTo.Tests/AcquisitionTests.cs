/*
 * Tests MainFrame's acquisition in two ways. End to end, it runs simulator processes on a pty line
 * and checks polled values, a setpoint write and the control tab's writes through App.m_Hard and
 * the simulator's printed lines. Directly, it places hand-built reply frames in port buffer 0 and
 * calls ReciveCom. The direct tests share the main field: Device disposes the previous window,
 * resets state and adds one device on buffer 0, and Receive can then be called any number of
 * times. Values read with one decimal unless DataPoint says otherwise, so a raw 251 reads as 25.1.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace PriviTo.Tests
{
    public class AcquisitionTests : IDisposable
    {
        [Fact]
        public void PollsSimulatedInstrumentsAndWritesASetpoint()
        {
            Fixture.Fresh();
            // A Modbus instrument at address 1 (registers 0=251, 1=52, 10=300) and a type 3
            // AIBUS-like one at address 2 (0=456, 1=500) share the line, so each frame is answered
            // by the instrument it addresses.
            Process[] line = Fixture.Line("COM1", "instrument", "0:1:0=251,1=52,10=300", "3:2:0=456,1=500");
            try
            {
                MainFrame main = new MainFrame();
                int modbus = Fixture.AddDevice("Modbus RTU", "COM1", "M1", 1);
                int aibus = Fixture.AddDevice("AI-3 PV/SV", "COM1", "M2", 2);
                main.AppStartServer();
                // Raw 456 with one decimal is 45.6; waiting for it means a poll has run, after
                // which the Modbus values are asserted directly.
                Assert.True(Fixture.Wait(() => App.m_Hard[aibus].m_HardCS[0].CSValue == 45.6f, 15000));
                Assert.Equal(25.1f, App.m_Hard[modbus].m_HardCS[0].CSValue);
                Assert.Equal(5.2f, App.m_Hard[modbus].m_HardCS[1].CSValue);
                // Channel 4 reads register 10, raw 300, so it shows 30.
                Assert.True(Fixture.Wait(() => App.m_Hard[modbus].m_HardCS[4].CSValue == 30f, 30000));
                Assert.Equal(50f, App.m_Hard[aibus].m_HardCS[1].CSValue);
                Assert.Equal(0, App.m_Hard[modbus].ErrorNum);

                // The new value plus the raised CSbWriteValue flag makes a write; the simulator
                // stores it, and a later poll reads 45 back.
                App.m_Hard[modbus].m_HardCS[4].CSWriteValue = 45f;
                App.m_Hard[modbus].m_HardCS[4].CSbWriteValue = 1;
                Assert.True(Fixture.Wait(() => App.m_Hard[modbus].m_HardCS[4].CSValue == 45f, 30000));
                main.StopServer();
                main.Dispose();
            }
            finally
            {
                Fixture.Stop(line);
            }
        }

        [Fact]
        public void ControlTabWritesRunAutoAndPowerToTheInstrument()
        {
            Fixture.Fresh();
            Process[] line = Fixture.Line("COM1", "instrument", "0:1");
            try
            {
                MainFrame main = Fixture.ShowMain();
                Fixture.AddDevice("Modbus RTU", "COM1", "M1", 1);
                main.AppStartServer();
                WndList w = new WndList();
                w.Show();
                DataGridView grid = Fixture.Field<DataGridView>(w, "GridViewParm");
                Fixture.Field<TabControl>(w, "TabControl").SelectedIndex = 2;
                // Tab 2 brings up the control columns, so their visibility is awaited rather than
                // asserted at once.
                Assert.True(Fixture.Wait(() => Fixture.Field<DataGridViewColumn>(w, "CControlPower").Visible, 3000));
                Assert.True(Fixture.Field<DataGridViewColumn>(w, "CControl").Visible && Fixture.Field<DataGridViewColumn>(w, "CControlAuto").Visible);

                // Columns 8, 20 and 22 are clicked for run, auto and power on row 0.
                Fixture.Call(w, "GridViewParm_CellContentClick", null, new DataGridViewCellEventArgs(8, 0));
                Fixture.Call(w, "GridViewParm_CellContentClick", null, new DataGridViewCellEventArgs(20, 0));
                grid.Rows[0].Cells[22].Value = "120";
                Fixture.Call(w, "GridViewParm_CellContentClick", null, new DataGridViewCellEventArgs(22, 0));
                // These strings match the simulator's own print format for a stored register, so
                // the instrument really received the writes; 120 typed in the power cell arrives
                // as 10000.
                string[] writes = { "instrument 1: register 20 = 1", "instrument 1: register 21 = 1", "instrument 1: register 22 = 10000" };
                Assert.True(Fixture.Wait(() => { lock (Fixture.Printed) return Array.TrueForAll(writes, Fixture.Printed.Contains); }, 20000));
                // The read-back then shows the run text in column 10 and the auto text in column
                // 23.
                Assert.True(Fixture.Wait(() => "运行".Equals(grid.Rows[0].Cells[10].Value) && "自动".Equals(grid.Rows[0].Cells[23].Value), 20000));
                w.Close();
                Fixture.CloseMain();
            }
            finally
            {
                Fixture.Stop(line);
            }
        }

        /// <summary>
        /// Window built by Device, kept so that the next Device call or Dispose releases it.
        /// </summary>
        MainFrame main;

        public void Dispose()
        {
            if (main != null) main.Dispose();
        }

        /// <summary>A device of the driver on a file port, its first parameter the one polled.</summary>
        int Device(string driver, int addr)
        {
            // Each device starts from a fresh window and fresh App state, so one test's registers
            // never carry into the next.
            Dispose();
            Fixture.Fresh();
            main = new MainFrame();
            int slot = Fixture.AddDevice(driver, "COM1", "D", addr);
            // Buffer 0 is the one Receive fills, so the device must point at it.
            App.m_Hard[slot].ComportIndex = 0;
            return slot;
        }

        /// <summary>Hands frame to ReciveCom as if it had arrived on the device's port.</summary>
        void Receive(int slot, int param, params byte[] frame)
        {
            // The polled parameter decides how ReciveCom reads the frame.
            App.m_Hard[slot].m_CurParmnums = param;
            Array.Copy(frame, App.m_ComportBuffer[0].TempBuffer, frame.Length);
            App.m_ComportBuffer[0].DataLen = frame.Length;
            Fixture.Call(main, "ReciveCom", slot);
        }

        static byte[] ModbusReply(params byte[] head)
        {
            byte[] r = new byte[head.Length + 2];
            head.CopyTo(r, 0);
            // CRC16Calc returns the wire order high byte first: for 01 03 00 00 00 01 it gives
            // 0x840A, and Modbus sends 84 then 0A.
            ushort crc = App.CRC16Calc(head, (byte)head.Length);
            r[head.Length] = (byte)(crc >> 8);
            r[head.Length + 1] = (byte)crc;
            return r;
        }

        [Fact]
        public void ModbusCrcLengthAndErrorCounting()
        {
            // A known request frame checks the CRC byte order.
            Assert.Equal(0x840A, App.CRC16Calc(new byte[] { 1, 3, 0, 0, 0, 1 }, 6));
            int d = Device("Modbus RTU", 1);
            App.m_Hard[d].m_HardCS[4].CSValue = 7f;

            // Trailing zeros are no valid CRC, so the 7 set above stays.
            Receive(d, 4, 1, 3, 2, 0, 251, 0, 0);
            Assert.Equal(7f, App.m_Hard[d].m_HardCS[4].CSValue);
            // The CRC is valid but there are four data bytes; parameter 4 still keeps 7, so a
            // reply of the wrong size is dropped.
            byte[] wrongLength = ModbusReply(1, 3, 4, 0, 251, 0, 1);
            Receive(d, 4, wrongLength);
            Assert.Equal(7f, App.m_Hard[d].m_HardCS[4].CSValue);
            // 0xFFCE is −50 as a signed word, and one decimal gives −5.
            Receive(d, 4, ModbusReply(1, 3, 2, 0xFF, 0xCE));
            Assert.Equal(-5f, App.m_Hard[d].m_HardCS[4].CSValue);

            App.m_Hard[d].ErrorNum = 0;
            // Twelve empty frames stop the count at 10.
            for (int i = 0; i < 12; i++) Receive(d, 4);
            Assert.Equal(10, App.m_Hard[d].ErrorNum);
            // A two-byte fragment neither counts as an error nor resets the count.
            Receive(d, 4, 1, 3);
            Assert.Equal(10, App.m_Hard[d].ErrorNum);
            // One good reply clears the count.
            Receive(d, 4, ModbusReply(1, 3, 2, 0, 1));
            Assert.Equal(0, App.m_Hard[d].ErrorNum);
        }

        [Fact]
        public void APortLeftWithoutDevicesIsSkipped()
        {
            int d = Device("Modbus RTU", 1);
            main.AppStartServer();
            // Moving the only device off COM1 leaves that port with nothing to poll when the timer
            // fires.
            App.m_Hard[d].Comport = "COM2";
            Fixture.Call(main, "OnTimer1", null, EventArgs.Empty);
            Assert.Equal(0, App.m_HardMode0);
            main.StopServer();
        }

        [Theory]
        [InlineData(0, 251f)]
        [InlineData(1, 25.1f)]
        [InlineData(2, 2.51f)]
        [InlineData(3, 0.251f)]
        [InlineData(-1, 25.1f)]
        public void ScalingByDataPoint(int dataPoint, float expected)
        {
            int d = Device("Modbus RTU", 1);
            App.m_Hard[d].m_HardCS[1].DataPoint = dataPoint;
            // Eight bytes are the registers 1, 251, 2, 3; channel 1 takes 251 and divides it by
            // ten once per DataPoint, and −1 reads like 1.
            Receive(d, 0, ModbusReply(1, 3, 8, 0, 1, 0, 251, 0, 2, 0, 3));
            Assert.Equal(expected, App.m_Hard[d].m_HardCS[1].CSValue);
        }

        [Fact]
        public void AibusLikeRepliesAreDecodedByDriverType()
        {
            int d = Device("AI-3 PV/SV", 2);
            // Seven bytes where a type 3 reply has six: the frame is ignored and channel 0 stays
            // 0.
            Receive(d, 0, 200, 1, 244, 1, 0, 0, 0);
            Assert.Equal(0f, App.m_Hard[d].m_HardCS[0].CSValue);
            // The little-endian words 200,1 = 456 and 244,1 = 500 give 45.6 and 50.
            Receive(d, 0, 200, 1, 244, 1, 200, 1);
            Assert.Equal(45.6f, App.m_Hard[d].m_HardCS[0].CSValue);
            Assert.Equal(50f, App.m_Hard[d].m_HardCS[1].CSValue);

            d = Device("AI-4 6CH", 1);
            // Words 111, 222 and 333 (77 + 256) give channel 2 its 33.3; bytes 14 and 15, word
            // 0x0104, carry the alarm flags asserted below.
            Receive(d, 0, 111, 0, 222, 0, 77, 1, 0, 0, 0, 0, 0, 0, 0x04, 0x01, 0, 0, 0, 0);
            Assert.Equal(33.3f, App.m_Hard[d].m_HardCS[2].CSValue);
            Assert.Equal(1, App.m_Hard[d].m_HardCS[2].StateAlarmHeigh);
            Assert.Equal(1, App.m_Hard[d].m_HardCS[0].StateAlarmLow);
            Assert.Equal(0, App.m_Hard[d].m_HardCS[1].StateAlarmLow);

            d = Device("AI-5 6CH", 1);
            byte[] r = new byte[34];
            // Seventeen words: word 5, 0x022B = 555, is channel 5's 55.5, and byte 12 = 0x20 sets
            // its high alarm.
            r[10] = 0x2B; r[11] = 0x02; r[12] = 0x20;
            Receive(d, 0, r);
            Assert.Equal(55.5f, App.m_Hard[d].m_HardCS[5].CSValue);
            Assert.Equal(1, App.m_Hard[d].m_HardCS[5].StateAlarmHeigh);

            d = Device("AI-6 PV/SV", 1);
            // The words are 456, 500, 50 and 800; the third is read unscaled as 50, and the fourth
            // is the asked register, so with parameter 3 it fills channel 3 as 80.
            Receive(d, 0, 200, 1, 244, 1, 50, 0, 32, 3);
            Assert.Equal(45.6f, App.m_Hard[d].m_HardCS[0].CSValue);
            Assert.Equal(50f, App.m_Hard[d].m_HardCS[1].CSValue);
            Assert.Equal(50f, App.m_Hard[d].m_HardCS[2].CSValue);
            Receive(d, 3, 200, 1, 244, 1, 50, 0, 32, 3);
            Assert.Equal(80f, App.m_Hard[d].m_HardCS[3].CSValue);
        }
    }
}
