/*
 * Tests MainFrame's SMS alarms. AlarmSet saves the phone numbers and port; TimerAlarm_Tick builds
 * the alarm text from out-of-range values and state flags; timers_Tick sends it through a
 * simulated modem. Private members are reached through Fixture.Call and Fixture.Field, and Dispose
 * closes the main window each test opens.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace PriviTo.Tests
{
    public class AlarmTests : IDisposable
    {
        MainFrame main;

        /// <summary>The main window with a Modbus device read, its values within the limits 0..100.</summary>
        void Reading()
        {
            // With all four channels at 50, only what a test changes afterwards can raise an
            // alarm.
            main = Fixture.ShowMainWithDevice();
            for (int c = 0; c < 4; c++) App.m_Hard[0].m_HardCS[c].CSValue = 50;
        }

        public void Dispose()
        {
            Fixture.CloseMain();
        }

        [Fact]
        public void AlarmSetSavesNumbersAndPortForTheNextStart()
        {
            Fixture.Fresh();
            main = Fixture.ShowMain();
            AlarmSet form = new AlarmSet();
            form.Show();
            TextBox[] phones = Fixture.Field<TextBox[]>(form, "Phone");
            phones[0].Text = "13800138000";
            phones[3].Text = "13900139000";
            Fixture.Field<ComboBox>(form, "AlarmComport").Text = "COM9";
            Fixture.Call(form, "AddHardButton_Click", null, EventArgs.Empty);

            // Blanking the array first means the values checked next come only from what
            // LoadAlarmInfo reads back; boxes left empty load as "".
            App.m_PhoneNumber = new string[5];
            App.LoadAlarmInfo();
            Assert.Equal(new[] { "13800138000", "", "", "13900139000", "" }, App.m_PhoneNumber);
            Assert.Equal("COM9", App.m_AlarmComport);
        }

        [Fact]
        public void AnAlarmReachesTheModemOncePerNumber()
        {
            Reading();
            // The modem simulator prints its "listening on" line first, so Printed[0] is that line
            // and the two SMS lines follow, hence the count of at least 3.
            Process[] modem = Fixture.Line("COM9", "modem");
            try
            {
                App.m_PhoneNumber = new[] { "13800138000", "", "13900139000", "", "" };
                App.m_AlarmComport = "COM9";
                // 150 is above the limit on the third channel, which the text calls CH3.
                App.m_Hard[0].m_HardCS[2].CSValue = 150;
                Fixture.Call(main, "TimerAlarm_Tick", null, EventArgs.Empty);
                // Two ticks for the two non-empty numbers; the empty entries get no SMS.
                Fixture.Call(main, "timers_Tick", null, EventArgs.Empty);
                Fixture.Call(main, "timers_Tick", null, EventArgs.Empty);
                Assert.True(Fixture.Wait(() => { lock (Fixture.Printed) return Fixture.Printed.Count >= 3; }, 5000));
                Assert.Equal("SMS to 13800138000: Meter1:CH3 [H Alarm]150", Fixture.Printed[1]);
                Assert.Equal("SMS to 13900139000: Meter1:CH3 [H Alarm]150", Fixture.Printed[2]);
            }
            finally
            {
                Fixture.Stop(modem);
            }
        }

        [Fact]
        public void HighLowAndStateFlagsAlarmAndShortNumbersAreSkipped()
        {
            Reading();
            App.m_Hard[0].m_HardCS[0].CSValue = 100.5f;
            App.m_Hard[0].m_HardCS[1].CSValue = -0.5f;
            App.m_Hard[0].m_HardCS[3].StateAlarmLow = 1;
            // Device 1 is in use with a value of 500 but ErrorNum 9, and it is absent from the
            // expected text below.
            App.m_Hard[1].IsUse = 1;
            App.m_Hard[1].HardMaxChannel = 1;
            App.m_Hard[1].ErrorNum = 9;
            App.m_Hard[1].m_HardCS[0].CSValue = 500;
            Fixture.Call(main, "TimerAlarm_Tick", null, EventArgs.Empty);
            // Each line ends in CRLF; CH4 alarms low from StateAlarmLow alone, although its value
            // of 50 is in range.
            Assert.Equal("Meter1:CH1 [H Alarm]100.5\r\nMeter1:CH2 [L Alarm]-0.5\r\nMeter1:CH4 [L Alarm]50\r\n", Fixture.Field<string>(main, "Alarmstr"));
            Assert.Equal(1, Fixture.Call(main, "SetAlrm"));

            // Numbers of 8 and 9 digits go with a port that cannot open: exactly one message box
            // is answered.
            App.m_PhoneNumber = new[] { "12345678", "", "123456789", "", "" };
            App.m_AlarmComport = "COM8";
            var shown = Fixture.Answer(DialogResult.OK, () => Fixture.Call(main, "timers_Tick", null, EventArgs.Empty));
            Assert.Equal("Sorry,this serialport is can not open,please check it", Assert.Single(shown));
            Assert.Equal(3, Fixture.Field<int>(main, "m_CurIndex"));

            // With every value back in range and the flags cleared, SetAlrm reports no alarm.
            for (int c = 0; c < 4; c++) { App.m_Hard[0].m_HardCS[c].CSValue = 50; App.m_Hard[0].m_HardCS[c].StateAlarmLow = 0; }
            Assert.Equal(0, Fixture.Call(main, "SetAlrm"));
        }
    }
}
