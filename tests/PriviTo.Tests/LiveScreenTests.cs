/*
 * Covers the live screens: trend chart, waveform tiles, meters, paged table and bar chart.
 * Acquiring adds two devices, sets m_StartServer without starting the server and gives each
 * channel a known value. It then calls AddRealValue twice so that the screens have samples.
 * Screens are driven by calling their timer and click handlers directly, and saved settings are
 * checked after LoadSystemInfo or ReloadPV. Dispose clears m_StartServer and closes the main
 * window only when a test opened one.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace PriviTo.Tests
{
    public class LiveScreenTests : IDisposable
    {
        MainFrame main;

        /// <summary>The main window with a 4-channel and a 1-channel device whose values are read.</summary>
        MainFrame Acquiring()
        {
            Fixture.Fresh();
            main = Fixture.ShowMain();
            Fixture.AddDevice("Modbus RTU", "COM1", "M1", 1);
            Fixture.AddDevice("AI-3 PV/SV", "COM1", "M2", 2);
            App.m_StartServer = 1;
            for (int d = 0; d < 2; d++)
            {
                App.m_Hard[d].ErrorNum = 0;
                // Value is 10*d + c + 0.5: device 0 reads 0.5, 1.5, 2.5 and 3.5, and device 1
                // reads 10.5. The assertions below rely on these numbers.
                for (int c = 0; c < App.m_Hard[d].ParmNums; c++) App.m_Hard[d].m_HardCS[c].CSValue = 10 * d + c + 0.5f;
            }
            App.AddRealValue();
            App.AddRealValue();
            return main;
        }

        public void Dispose()
        {
            App.m_StartServer = 0;
            if (main != null) Fixture.CloseMain();
        }

        [Fact]
        public void TrendChartDrawsTickedChannelsAndOpensOnce()
        {
            Acquiring();
            Fixture.Call(main, "TrendMenuItem_Click", null, EventArgs.Empty);
            // Opening the trend from both the menu and the toolbar still leaves a single child.
            Fixture.Call(main, "ToolTrend_Click", null, EventArgs.Empty);
            Assert.Single(main.MdiChildren);
            TrendChart trend = (TrendChart)main.MdiChildren[0];
            TreeView hard = Fixture.Field<TreeView>(trend, "TreeHardView");
            hard.SelectedNode = hard.Nodes[0];
            // Only node 2 is ticked, so after a tick series 0 is off and series 2 ends at 2.5,
            // shown in the title to three decimals.
            Fixture.Field<TreeView>(trend, "TreeChannelView").Nodes[2].Checked = true;
            Fixture.Call(trend, "timerM_Tick", null, EventArgs.Empty);

            Chart chart = Fixture.Field<Chart>(trend, "ChartMain");
            Assert.False(chart.Series[0].Enabled);
            Assert.True(chart.Series[2].Enabled);
            Assert.Equal(2.5, chart.Series[2].Points[chart.Series[2].Points.Count - 1].YValue);
            Assert.Contains("2.500", chart.Titles[1].Text);

            TreeView channels = Fixture.Field<TreeView>(trend, "TreeChannelView");
            channels.SelectedNode = channels.Nodes[2];
            // The colour dialog answered OK gives a colour other than green, and it is saved at
            // m_LineColor[2].
            Fixture.Answer(DialogResult.OK, () => Fixture.Call(trend, "TreeChannelView_Click", null, EventArgs.Empty));
            int chosen = Fixture.Field<ColorDialog>(trend, "colorDialog1").Color.ToArgb();
            Assert.NotEqual(System.Drawing.Color.Green.ToArgb(), chosen);
            App.LoadSystemInfo();
            Assert.Equal(chosen, App.m_LineColor[2]);

            // A device whose first row is not a channel: the list starts at CH2.
            App.m_Hard[0].m_HardCS[0].RegType = 1;
            // Selecting the other device and then this one rebuilds the list. Node 1 is now CH3,
            // and its colour goes to index 1, by list position.
            hard.SelectedNode = hard.Nodes[1];
            hard.SelectedNode = hard.Nodes[0];
            channels.Nodes[1].Checked = true;
            Fixture.Call(trend, "timerM_Tick", null, EventArgs.Empty);
            Assert.Equal("CH3", chart.Series[1].LegendText);
            Assert.Equal(2.5, chart.Series[1].Points[chart.Series[1].Points.Count - 1].YValue);
            channels.SelectedNode = channels.Nodes[1];
            Fixture.Answer(DialogResult.OK, () => Fixture.Call(trend, "TreeChannelView_Click", null, EventArgs.Empty));
            App.LoadSystemInfo();
            Assert.Equal(chosen, App.m_LineColor[1]);
        }

        [Fact]
        public void WaveformTilesTakeSettingsAndSizeAndReorderTheList()
        {
            Acquiring();
            Fixture.Call(main, "ToolConfig_Click", null, EventArgs.Empty);
            ToolConfig tiles = (ToolConfig)main.MdiChildren[0];
            // The tiles list device 0's channels first, so tile 4 holds device 1's 10.5.
            Fixture.Call(tiles, "TimerMain_Tick", null, EventArgs.Empty);
            Label[] values = Fixture.Field<Label[]>(tiles, "Values");
            Assert.Equal("0.5", values[0].Text);
            Assert.Equal("10.5", values[4].Text);

            App.m_TextColor = System.Drawing.Color.Navy.ToArgb();
            // Even when the settings dialog is cancelled, the tiles take the stored m_TextColor.
            Fixture.Answer(DialogResult.Cancel, () => Fixture.Call(tiles, "ToolSet_Click", null, EventArgs.Empty));
            Assert.Equal(System.Drawing.Color.Navy.ToArgb(), values[3].ForeColor.ToArgb());

            // Moving entry 4 to the front puts device 1 first and shifts device 0 down. This
            // survives SavePV and ReloadPV, and ToolUpData_Click rebuilds the default order.
            App.SwitchPV(4, 0);
            App.SavePV();
            App.ReloadPV();
            Assert.Equal(1, App.m_PV[0].HardIndex);
            Assert.Equal(0, App.m_PV[1].HardIndex);
            Assert.Equal(5, App.m_PVNums);
            Fixture.Call(tiles, "ToolUpData_Click", null, EventArgs.Empty);
            App.ReloadPV();
            Assert.Equal(0, App.m_PV[0].HardIndex);

            // Scrolled one row down with list editing on, a title dropped outside every tile
            // swaps nothing.
            Fixture.AddDevice("AI-4 6CH", "COM1", "M3", 3);
            Fixture.Call(tiles, "ToolUpData_Click", null, EventArgs.Empty);
            // Captures the first 11 entries as device:channel so that the order after the drop can
            // be compared.
            Func<string> order = () => string.Join(",", Array.ConvertAll(App.m_PV, pv => pv.HardIndex + ":" + pv.CSIndex), 0, 11);
            string before = order();
            Fixture.Call(tiles, "ToolUser_Click", null, EventArgs.Empty);
            typeof(ToolConfig).GetField("m_Value", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tiles, 1);
            // The cursor is moved to 0,0 before the mouse events, which places the drop point away
            // from the tiles.
            Cursor.Position = new Point(0, 0);
            Label title = Fixture.Field<Label[]>(tiles, "Titles")[0];
            Fixture.Call(tiles, "TitlesMouseDown", title, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Fixture.Call(tiles, "TitlesMouseUp", title, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            App.ReloadPV();
            Assert.Equal(before, order());

            // The window's own size, 260 by 140, is saved as the meter size.
            SizeWnd size = new SizeWnd();
            size.Show();
            size.Width = 260;
            size.Height = 140;
            Fixture.Call(size, "OkButton_Click", null, EventArgs.Empty);
            App.LoadSystemInfo();
            Assert.Equal(260, App.m_MeterWidth);
            Assert.Equal(140, App.m_MeterHeight);
        }

        [Fact]
        public void SwitchPVMovesOneEntryAndShifts()
        {
            // SwitchPV(0,2) takes entry 0 out and inserts it at 2, so 0,1,2,3 becomes 1,2,0,3.
            // SwitchPV(3,1) then gives 1,3,2,0. No main window is opened here.
            for (short i = 0; i < 4; i++) App.m_PV[i].CSIndex = i;
            App.SwitchPV(0, 2);
            Assert.Equal(new short[] { 1, 2, 0, 3 }, new[] { App.m_PV[0].CSIndex, App.m_PV[1].CSIndex, App.m_PV[2].CSIndex, App.m_PV[3].CSIndex });
            App.SwitchPV(3, 1);
            Assert.Equal(new short[] { 1, 3, 2, 0 }, new[] { App.m_PV[0].CSIndex, App.m_PV[1].CSIndex, App.m_PV[2].CSIndex, App.m_PV[3].CSIndex });
        }

        [Fact]
        public void MonitorOpensFromMenuAndLaysOutChannels()
        {
            Acquiring();
            Fixture.Call(main, "MeterMenuItem_Click", null, EventArgs.Empty);
            MainMeter meter = Assert.IsType<MainMeter>(Assert.Single(main.MdiChildren));
            // The two numbers multiply to the meter count: 21 gives 7 and 3, and 20 gives 5 and 4.
            Assert.Equal(new[] { 7, 3 }, meter.GetMeterOrder(21));
            Assert.Equal(new[] { 5, 4 }, meter.GetMeterOrder(20));
            // Hovering meter 0 and then leaving the frame resets CurMeter to -1.
            Fixture.Call(meter, "OnMouseStay", Fixture.Field<Panel[]>(meter, "Meter")[0], EventArgs.Empty);
            Fixture.Call(Fixture.Field<FlowLayoutPanel>(meter, "MetersFrame"), "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(-1, Fixture.Field<int>(meter, "CurMeter"));

            Panel panel = Fixture.Field<Panel[]>(meter, "Meter")[0];
            using (Bitmap screen = new Bitmap(400, 300))
            using (Graphics g = Graphics.FromImage(screen))
            {
                // A second paint disposes the first MeterImage, so reading its Width throws.
                // DrawLine shows that the Graphics passed in is still usable.
                Fixture.Call(meter, "MeterOnPaint", panel, new PaintEventArgs(g, new Rectangle(0, 0, 400, 300)));
                Image first = Fixture.Field<Image[]>(meter, "MeterImage")[0];
                Fixture.Call(meter, "MeterOnPaint", panel, new PaintEventArgs(g, new Rectangle(0, 0, 400, 300)));
                g.DrawLine(Pens.Red, 0, 0, 10, 10);
                Assert.Throws<ArgumentException>(() => first.Width);
            }
        }

        [Fact]
        public void TablePagesThroughThePVList()
        {
            Acquiring();
            // With two entries a page, each timer3 then timer2 pair moves one page: 2.5 and 3.5,
            // then 10.5 alone with tile 1 hidden, then back to 0.5. The static m_TagNums is
            // restored at the end.
            App.m_TagNums = 2;
            Fixture.Call(main, "ToolPrintGrid_Click", null, EventArgs.Empty);
            Tag table = (Tag)main.MdiChildren[0];
            Label[] values = Fixture.Field<Label[]>(table, "Values");
            Panel[] tiles = Fixture.Field<Panel[]>(table, "MainTag");
            Font before = values[0].Font;
            // timer1_Tick replaces the value font and disposes the old one, so GetHeight on it
            // throws.
            Fixture.Call(table, "timer1_Tick", null, EventArgs.Empty);
            Assert.Throws<ArgumentException>(() => before.GetHeight());
            Fixture.Call(table, "timer3_Tick", null, EventArgs.Empty);
            Fixture.Call(table, "timer2_Tick", null, EventArgs.Empty);
            Assert.Equal("2.5", values[0].Text);
            Assert.Equal("3.5", values[1].Text);
            Fixture.Call(table, "timer3_Tick", null, EventArgs.Empty);
            Fixture.Call(table, "timer2_Tick", null, EventArgs.Empty);
            Assert.Equal("10.5", values[0].Text);
            Assert.False(tiles[1].Visible);
            Fixture.Call(table, "timer3_Tick", null, EventArgs.Empty);
            Fixture.Call(table, "timer2_Tick", null, EventArgs.Empty);
            Assert.Equal("0.5", values[0].Text);
            App.m_TagNums = 128;
        }

        [Fact]
        public void BarChartShowsValuesErrorAndStop()
        {
            Acquiring();
            Fixture.Call(main, "ToolPrintReport_Click", null, EventArgs.Empty);
            RealBar bars = Assert.IsType<RealBar>(Assert.Single(main.MdiChildren));
            Assert.Equal("RealBar", bars.Name);
            // Device 0 channel 2 gives "2.5 " and a bar part of 0.025. An error count gives "Error
            // ", and with acquisition off even device 1 gives "Stop ".
            Assert.Equal("2.5 ", Fixture.Call(bars, "ValueText", 0, 2));
            Assert.Equal(0.025f, (float)Fixture.Call(bars, "BarPart", 0, 2), 3);
            App.m_Hard[0].ErrorNum = 9;
            Assert.Equal("Error ", Fixture.Call(bars, "ValueText", 0, 2));
            App.m_StartServer = 0;
            Assert.Equal("Stop ", Fixture.Call(bars, "ValueText", 1, 0));
        }
    }
}
