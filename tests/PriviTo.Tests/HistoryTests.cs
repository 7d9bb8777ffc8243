/*
 * Checks the history screen against records kept in per-day Record files. A test either writes
 * records through App.AddRecord or inserts rows straight into a day file with Row. It then sets
 * the two date pickers, runs the query handler and reads the result grid and chart. A time is a
 * count of seconds, and its day file is chosen by dividing that count by 86400. Open gives each
 * test a fresh main window with one device, and Dispose closes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace PriviTo.Tests
{
    public class HistoryTests : IDisposable
    {
        /// <summary>
        /// Second 0 of the program's count shows as 08:00 on 1 January 1970, so Base.AddSeconds(t)
        /// is the picker value for count t.
        /// </summary>
        static readonly DateTime Base = new DateTime(1970, 1, 1, 8, 0, 0);
        MainFrame main;
        HistoryChart history;
        List<string> messages;

        /// <summary>The history screen with a Modbus device selected and its first two channels ticked.</summary>
        void Open()
        {
            main = Fixture.ShowMainWithDevice();
            Fixture.Call(main, "HistoryChartMenuItem_Click", null, EventArgs.Empty);
            history = (HistoryChart)main.MdiChildren[0];
            TreeView hard = Fixture.Field<TreeView>(history, "TreeHardView");
            hard.SelectedNode = hard.Nodes[0];
            TreeView channels = Fixture.Field<TreeView>(history, "TreeChannelView");
            channels.Nodes[0].Checked = true;
            channels.Nodes[1].Checked = true;
        }

        public void Dispose()
        {
            Fixture.CloseMain();
        }

        DataGridView Query(int from, int to)
        {
            Fixture.Field<DateTimePicker>(history, "dt1").Value = Base.AddSeconds(from);
            Fixture.Field<DateTimePicker>(history, "dt2").Value = Base.AddSeconds(to);
            messages = Fixture.Answer(DialogResult.OK, () => Fixture.Call(history, "ButtonOk_Click", null, EventArgs.Empty));
            return Fixture.Field<DataGridView>(history, "GridViewParm");
        }

        /// <summary>A record written into the day file of time, as AddRecord writes one.</summary>
        static void Row(int time, string th1)
        {
            // Time 86700 goes into Record1.bda. A missing day file is first copied from Record.bda
            // so that it has the D1 table. TH1 holds the channel values joined by "|", which the
            // grid shows in columns 2 and 3.
            string file = "Record" + (time / 86400) + ".bda";
            if (!File.Exists(file)) File.Copy("Record.bda", file);
            using (SqliteConnection c = new SqliteConnection("Data Source=" + file))
            {
                c.Open();
                SqliteCommand cmd = c.CreateCommand();
                cmd.CommandText = "insert into D1 (DataTime, TH1) values (?, ?)";
                cmd.Parameters.Add(new SqliteParameter { Value = time });
                cmd.Parameters.Add(new SqliteParameter { Value = th1 });
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void AddRecordIsReadBackWithDevicesInErrorMarked()
        {
            Open();
            App.m_Hard[0].ErrorNum = 0;
            App.m_Hard[0].m_HardCS[0].CSValue = 25.1f;
            App.m_Hard[0].m_HardCS[1].CSValue = -5.2f;
            App.AddRecord();
            // The second record is taken with the device in error. It is still listed but reads
            // back 30001, and the chart plots only the first record.
            App.m_Hard[0].ErrorNum = 9;
            App.AddRecord();
            Assert.True(File.Exists("Record" + App.GetCreatetime() / 86400 + ".bda"));

            int now = App.GetCreatetime();
            DataGridView grid = Query(now - 3600, now + 60);
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("25.1", grid.Rows[0].Cells[2].Value);
            Assert.Equal("-5.2", grid.Rows[0].Cells[3].Value);
            Assert.Equal("30001", grid.Rows[1].Cells[2].Value);
            Assert.Single(history.ChartMain.Series[0].Points);
            Assert.Contains("25.100", history.ChartMain.Titles[1].Text);
        }

        [Fact]
        public void ChannelColourIsKeptByListPosition()
        {
            Open();
            // Channel 0 marked as a non-channel drops out of the list. Clearing and resetting the
            // selection rebuilds the list, so node 0 is the second channel, yet its colour is
            // saved at index 0.
            App.m_Hard[0].m_HardCS[0].RegType = 1;
            TreeView hard = Fixture.Field<TreeView>(history, "TreeHardView");
            hard.SelectedNode = null;
            hard.SelectedNode = hard.Nodes[0];
            TreeView channels = Fixture.Field<TreeView>(history, "TreeChannelView");
            channels.SelectedNode = channels.Nodes[0];
            Fixture.Answer(DialogResult.OK, () => Fixture.Call(history, "TreeChannelView_Click", null, EventArgs.Empty));
            int chosen = Fixture.Field<ColorDialog>(history, "colorDialog1").Color.ToArgb();
            App.LoadSystemInfo();
            Assert.Equal(chosen, App.m_LineColor[0]);
            Assert.NotEqual(chosen, App.m_LineColor[1]);
        }

        [Fact]
        public void QueryAcrossMidnightReadsBothDayFiles()
        {
            Open();
            // This is the start of the day three days back. The rows 300 s either side of it lie
            // in two day files, the +9000 row falls outside the ±600 s window, and the earlier
            // file's row comes first.
            int midnight = (App.GetCreatetime() / 86400 - 3) * 86400;
            Row(midnight - 300, "1|2");
            Row(midnight + 300, "3|4");
            Row(midnight + 9000, "5|6");
            DataGridView grid = Query(midnight - 600, midnight + 600);
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("3", grid.Rows[1].Cells[2].Value);
        }

        [Fact]
        public void RangeOver180DaysIsRefused()
        {
            Open();
            int now = App.GetCreatetime();
            Row(now - 100 * 86400, "1|2");
            // A 181-day span is refused with an empty grid. A 179-day span given later time first
            // still finds the row from 100 days back.
            Query(now - 181 * 86400, now);
            Assert.Equal("时间间隔太长,无法查询,两个时间差不能大于180天!", messages[0]);
            Assert.Empty(Fixture.Field<DataGridView>(history, "GridViewParm").Rows);
            Assert.Single(Query(now, now - 179 * 86400).Rows);
        }

        [Fact]
        public void DeleteDataRemovesRecordsUpToTheTimeFromEveryDayFile()
        {
            Open();
            int midnight = (App.GetCreatetime() / 86400 - 3) * 86400;
            // Deleting up to midnight+600 removes both this row and the +300 row but keeps the
            // +900 row, and leaves two backup files.
            Row(midnight - 7200, "1|2");
            Row(midnight + 300, "3|4");
            Row(midnight + 900, "5|6");
            ClearDataWnd clear = new ClearDataWnd();
            clear.Show();
            Fixture.Field<DateTimePicker>(clear, "dt1").Value = Base.AddSeconds(midnight + 600);
            Fixture.Answer(DialogResult.OK, () => Fixture.Call(clear, "CMDOK_Click", null, EventArgs.Empty));

            DataGridView grid = Query(midnight - 86400, midnight + 86400);
            Assert.Single(grid.Rows);
            Assert.Equal("5", grid.Rows[0].Cells[2].Value);
            Assert.Equal(2, Directory.GetFiles(".", "backup*Record*.bda").Length);
        }
    }
}
