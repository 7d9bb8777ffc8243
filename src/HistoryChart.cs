/*
 * A Windows Forms window for browsing stored records of one device at a time: the user picks a
 * device, ticks its channels, sets a date range and queries, and the results go into a 48-series
 * line chart and a grid with a time column plus 48 channel columns. The Load handler has to build
 * the `Series` array before `SetChart` or the query handler touch it. Selecting a device stores
 * its index in `m_SelectHard`, which the query, print and export code all read. Channel position
 * ties everything together: the i-th node of the channel tree matches `Series[i]`, grid column i +
 * 2 and `App.m_LineColor[i]`. The grid can be printed across several pages or written out as a
 * tab-separated file.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace PriviTo
{
    public partial class HistoryChart : Form
    {
        /// <summary>
        /// One series per channel slot, filled in `Trend_Load`. Index i belongs to the i-th node in
        /// `TreeChannelView` and to grid column i + 2. Until Load has run, every entry is null.
        /// </summary>
        System.Windows.Forms.DataVisualization.Charting.Series[] Series = new System.Windows.Forms.DataVisualization.Charting.Series[48];

        /// <summary>
        /// Index into `App.m_Hard` for the current device, read from the selected node's `Name`. It
        /// starts at 0, so a query made before any selection uses device 0.
        /// </summary>
        private int m_SelectHard;
        /// <summary>
        /// Chooses what `printDocument1_PrintPage` draws: 0 is the chart snapshot and 1 is the grid
        /// table.
        /// </summary>
        private int m_PrintType;
        /// <summary>
        /// Zero-based page counter for grid printing. `PrintGrid_Click` resets it and each
        /// `PrintPage` call moves it on by one.
        /// </summary>
        private int m_PrintPage;
        /// <summary>
        /// Snapshot of `ChartMain` owned by this form. The old bitmap is disposed before each
        /// replacement.
        /// </summary>
        private Bitmap ChartMap;

        public HistoryChart()
        {
            InitializeComponent();
        }

        // 画曲线
        private void Trend_Load(object sender, EventArgs e)
        {
            // Each pass creates and adds one series. The chart-wide settings in the same loop are
            // rewritten on every pass, so values such as `Text` end up from the last pass
            // ("Chart47").
            for (int i = 0; i < 48; i++)
            {
                // 添加一条数据序列
                Series[i] = new System.Windows.Forms.DataVisualization.Charting.Series();
                Series[i].BorderWidth = 2;
                // Must match the name of the chart area the designer adds, or the series has no
                // area to draw in.
                Series[i].ChartArea = "ChartArea1";
                Series[i].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                // Names "Series0" to "Series47" stay unique, which the chart's series collection
                // requires for `Add`.
                Series[i].Name = "Series" + i.ToString();
                
                this.ChartMain.Series.Add(Series[i]);

                // The size is set here, but `Dock = Fill` a few lines later makes layout decide
                // the real size.
                this.ChartMain.Size = new System.Drawing.Size(300, 236);
                this.ChartMain.TabIndex = i;
                this.ChartMain.Text = "Chart" + i.ToString();
                this.ChartMain.Dock = DockStyle.Fill;
                ChartMain.ChartAreas[0].AxisX.LabelStyle.Format = "yyyy-MM-dd-HH:mm:ss";
                //设置X轴的类型
                ChartMain.Series[i].XValueType = System.Windows.Forms.
                           DataVisualization.Charting.ChartValueType.DateTime;
                ChartMain.Series[i].Points.Clear();
                // Hides both major grids and clears the plot background, so the chart's own
                // `BackColor` from `LoadChart` shows through.
                ChartMain.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Transparent;
                ChartMain.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Transparent;
                ChartMain.ChartAreas[0].AxisX.IsMarginVisible = false;
                ChartMain.ChartAreas[0].AxisX.MajorTickMark.Interval = 0;
                ChartMain.ChartAreas[0].BackColor = Color.Transparent;
            }
            // Replaces the two placeholder nodes the designer put in the device tree with the real
            // device list.
            LoadHard();
            // 0 is Simplified Chinese, 1 Traditional Chinese and 2 English. Any other value keeps
            // the designer texts.
            switch (App.m_Language)
            {
                case 0://简体中文
                    ToolSet.Text = "界面设置";
                    ZoomAdd.Text = "放大曲线";
                    ZoomSub.Text = "缩小曲线";
                    ToolUpData.Text = "刷新界面";
                    ToolPrint.Text = "打印曲线";
                    PrintGrid.Text = "打印表格";
                    PrintImg.Text = "打印图表";
                    ExportXls.Text = "导出表格";
                    toolStripLabel1.Text = " 时间:";
                    tabPageSV.Text = "曲线";
                    tabPagePV.Text = "表格";
                    CIndex.HeaderText = "序号";
                    CUpdate.HeaderText = "时间";
                    ButtonOk.Text = "查询";
                    CH01.HeaderText = "通道1";
                    CH2.HeaderText = "通道2";
                    CH3.HeaderText = "通道3";
                    CH4.HeaderText = "通道4";
                    CH5.HeaderText = "通道5";
                    CH6.HeaderText = "通道6";
                    CH7.HeaderText = "通道7";
                    CH8.HeaderText = "通道8";
                    CH9.HeaderText = "通道9";
                    CH10.HeaderText = "通道10";
                    CH11.HeaderText = "通道11";
                    CH12.HeaderText = "通道12";
                    CH13.HeaderText = "通道13";
                    CH14.HeaderText = "通道14";
                    CH15.HeaderText = "通道15";
                    CH16.HeaderText = "通道16";
                    CH17.HeaderText = "通道17";
                    CH18.HeaderText = "通道18";
                    CH19.HeaderText = "通道19";
                    CH20.HeaderText = "通道20";
                    CH21.HeaderText = "通道21";
                    CH22.HeaderText = "通道22";
                    CH23.HeaderText = "通道23";
                    CH24.HeaderText = "通道24";
                    CH25.HeaderText = "通道25";
                    CH26.HeaderText = "通道26";
                    CH27.HeaderText = "通道27";
                    CH28.HeaderText = "通道28";
                    CH29.HeaderText = "通道29";
                    CH30.HeaderText = "通道30";
                    CH31.HeaderText = "通道31";
                    CH32.HeaderText = "通道32";
                    CH33.HeaderText = "通道33";
                    CH34.HeaderText = "通道34";
                    CH35.HeaderText = "通道35";
                    CH36.HeaderText = "通道36";
                    CH37.HeaderText = "通道37";
                    CH38.HeaderText = "通道38";
                    CH39.HeaderText = "通道39";
                    CH40.HeaderText = "通道40";
                    CH41.HeaderText = "通道41";
                    CH42.HeaderText = "通道42";
                    CH43.HeaderText = "通道43";
                    CH44.HeaderText = "通道44";
                    CH45.HeaderText = "通道45";
                    CH46.HeaderText = "通道46";
                    CH47.HeaderText = "通道47";
                    CH48.HeaderText = "通道48";
                    break;
                case 1://繁体中文
                    ToolSet.Text = "界面設置";
                    ZoomAdd.Text = "放大曲線";
                    ZoomSub.Text = "縮小曲線";
                    ToolUpData.Text = "刷新界面";
                    ToolPrint.Text = "打印曲線";
                    PrintGrid.Text = "打印表格";
                    PrintImg.Text = "打印圖表";
                    ExportXls.Text = "導出表格";
                    toolStripLabel1.Text = " 時間:";
                    tabPageSV.Text = "曲线";
                    tabPagePV.Text = "表格";
                    CIndex.HeaderText = "序號";
                    CUpdate.HeaderText = "時間";
                    ButtonOk.Text = "查詢";
                    CH01.HeaderText = "通道1";
                    CH2.HeaderText = "通道2";
                    CH3.HeaderText = "通道3";
                    CH4.HeaderText = "通道4";
                    CH5.HeaderText = "通道5";
                    CH6.HeaderText = "通道6";
                    CH7.HeaderText = "通道7";
                    CH8.HeaderText = "通道8";
                    CH9.HeaderText = "通道9";
                    CH10.HeaderText = "通道10";
                    CH11.HeaderText = "通道11";
                    CH12.HeaderText = "通道12";
                    CH13.HeaderText = "通道13";
                    CH14.HeaderText = "通道14";
                    CH15.HeaderText = "通道15";
                    CH16.HeaderText = "通道16";
                    CH17.HeaderText = "通道17";
                    CH18.HeaderText = "通道18";
                    CH19.HeaderText = "通道19";
                    CH20.HeaderText = "通道20";
                    CH21.HeaderText = "通道21";
                    CH22.HeaderText = "通道22";
                    CH23.HeaderText = "通道23";
                    CH24.HeaderText = "通道24";
                    CH25.HeaderText = "通道25";
                    CH26.HeaderText = "通道26";
                    CH27.HeaderText = "通道27";
                    CH28.HeaderText = "通道28";
                    CH29.HeaderText = "通道29";
                    CH30.HeaderText = "通道30";
                    CH31.HeaderText = "通道31";
                    CH32.HeaderText = "通道32";
                    CH33.HeaderText = "通道33";
                    CH34.HeaderText = "通道34";
                    CH35.HeaderText = "通道35";
                    CH36.HeaderText = "通道36";
                    CH37.HeaderText = "通道37";
                    CH38.HeaderText = "通道38";
                    CH39.HeaderText = "通道39";
                    CH40.HeaderText = "通道40";
                    CH41.HeaderText = "通道41";
                    CH42.HeaderText = "通道42";
                    CH43.HeaderText = "通道43";
                    CH44.HeaderText = "通道44";
                    CH45.HeaderText = "通道45";
                    CH46.HeaderText = "通道46";
                    CH47.HeaderText = "通道47";
                    CH48.HeaderText = "通道48";
                    break;
                case 2://英文
                    ToolSet.Text = "Set";
                    ZoomAdd.Text = "Zoom In";
                    ZoomSub.Text = "Zoom Out";
                    ToolUpData.Text = "refresh";
                    ToolPrint.Text = "print chart";
                    PrintGrid.Text = "print grid";
                    PrintImg.Text = "Print Chart";
                    ExportXls.Text = "export xls";
                    toolStripLabel1.Text = "time:";
                    tabPageSV.Text = "Chart View";
                    tabPagePV.Text = "Grid View";
                    CIndex.HeaderText = "Index";
                    CUpdate.HeaderText = "time";
                    ButtonOk.Text = "query";
                    CH01.HeaderText = "channel 1";
                    CH2.HeaderText = "channel 2";
                    CH3.HeaderText = "channel 3";
                    CH4.HeaderText = "channel 4";
                    CH5.HeaderText = "channel 5";
                    CH6.HeaderText = "channel 6";
                    CH7.HeaderText = "channel 7";
                    CH8.HeaderText = "channel 8";
                    CH9.HeaderText = "channel 9";
                    CH10.HeaderText = "channel 10";
                    CH11.HeaderText = "channel 11";
                    CH12.HeaderText = "channel 12";
                    CH13.HeaderText = "channel 13";
                    CH14.HeaderText = "channel 14";
                    CH15.HeaderText = "channel 15";
                    CH16.HeaderText = "channel 16";
                    CH17.HeaderText = "channel 17";
                    CH18.HeaderText = "channel 18";
                    CH19.HeaderText = "channel 19";
                    CH20.HeaderText = "channel 20";
                    CH21.HeaderText = "channel 21";
                    CH22.HeaderText = "channel 22";
                    CH23.HeaderText = "channel 23";
                    CH24.HeaderText = "channel 24";
                    CH25.HeaderText = "channel 25";
                    CH26.HeaderText = "channel 26";
                    CH27.HeaderText = "channel 27";
                    CH28.HeaderText = "channel 28";
                    CH29.HeaderText = "channel 29";
                    CH30.HeaderText = "channel 30";
                    CH31.HeaderText = "channel 31";
                    CH32.HeaderText = "channel 32";
                    CH33.HeaderText = "channel 33";
                    CH34.HeaderText = "channel 34";
                    CH35.HeaderText = "channel 35";
                    CH36.HeaderText = "channel 36";
                    CH37.HeaderText = "channel 37";
                    CH38.HeaderText = "channel 38";
                    CH39.HeaderText = "channel 39";
                    CH40.HeaderText = "channel 40";
                    CH41.HeaderText = "channel 41";
                    CH42.HeaderText = "channel 42";
                    CH43.HeaderText = "channel 43";
                    CH44.HeaderText = "channel 44";
                    CH45.HeaderText = "channel 45";
                    CH46.HeaderText = "channel 46";
                    CH47.HeaderText = "channel 47";
                    CH48.HeaderText = "channel 48";
                    break;
                default:
                    break;
            }
        }

        private void mChart_Click(object sender, EventArgs e)
        {

        }

        private void chartListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lists each device whose `IsUse` is 1. The node `Name` holds the device's index in
        /// `App.m_Hard`, not its place in the tree. For example, if devices 0 and 2 are in use, the
        /// nodes are named "0" and "2", and `TreeHardView_AfterSelect` parses that name back to an
        /// index.
        /// </summary>
        private void LoadHard()
        {
            TreeHardView.Nodes.Clear();
            int i;
            for (i = 0; i < App.m_HardNum; i++)
            {
                if (App.m_Hard[i].IsUse == 1)
                {
                    TreeNode oNode = new TreeNode();
                    oNode.Name = i.ToString();
                    oNode.Text = App.m_Hard[i].HardName;
                    TreeHardView.Nodes.Add(oNode);
                }

            }
            // Blocks the UI thread for about one millisecond.
            System.Threading.Thread.Sleep(1);
        }

        /// <summary>
        /// Sets the chart background: transparent when `App.AutoChartColor` is 1, otherwise the
        /// ARGB value in `App.CColor`. The plot area is always transparent.
        /// </summary>
        private void LoadChart()
        {
            ChartMain.BackColor = Color.FromArgb(App.CColor);
            if (App.AutoChartColor == 1)
            {
                ChartMain.BackColor = Color.Transparent;
            }
            else
            {
                ChartMain.BackColor = Color.FromArgb(App.CColor);//曲线颜色
            }
            ChartMain.ChartAreas[0].BackColor = Color.Transparent;
        }

        /// <summary>
        /// Rebuilds the device list and reapplies the background. The channel tree is left as it is
        /// until a device is selected again.
        /// </summary>
        private void ToolUpData_Click(object sender, EventArgs e)
        {
            LoadHard();
            LoadChart();
        }

        /// <summary>
        /// Only top-level nodes are checked, and the handler acts on whichever one reports
        /// `IsSelected`.
        /// </summary>
        private void TreeHardView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode node in TreeHardView.Nodes)
            {
                if (node.IsSelected)
                {
                    // Node names are the numeric indexes written by `LoadHard`. `int.Parse` would
                    // throw on the designer's placeholder names.
                    int g = int.Parse(node.Name.ToString());
                    m_SelectHard = g;
                    // Switching device drops the previous channel list and grid rows, so stale
                    // data from the old device is never shown under the new one.
                    TreeChannelView.Nodes.Clear();
                    GridViewParm.Rows.Clear();
                    LoadChart();
                    int TreeLineIndex = 0;
                    // A parameter becomes a channel node only if `RegType` is 0 and `RegChannel`
                    // is below `HardMaxChannel`. The node `Name` keeps the parameter index, but
                    // the colour comes from `TreeLineIndex`, the node's position. For example, if
                    // parameters 0, 1 and 3 qualify, they sit at positions 0 to 2 and use
                    // `m_LineColor[0..2]`.
                    for (int i = 0; i < App.m_Hard[g].ParmNums; i++)
                    {
                        if (App.m_Hard[g].m_HardCS[i].RegType == 0 && App.m_Hard[g].m_HardCS[i].RegChannel < App.m_Hard[g].HardMaxChannel)
                        {
                            TreeNode oNode = new TreeNode();
                            oNode.Name = i.ToString();
                            oNode.Text = App.m_Hard[g].m_HardCS[i].CSName;
                            oNode.ForeColor = Color.FromArgb(App.m_LineColor[TreeLineIndex]);
                            oNode.Checked = false;
                            TreeChannelView.Nodes.Add(oNode);
                            TreeLineIndex++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on double-click, as wired in the designer. If the colour dialog returns OK, the
        /// selected node gets the colour, it is stored at that node's position in
        /// `App.m_LineColor`, and `App.SetSystemInfo` is called. Cancelling changes nothing.
        /// </summary>
        private void TreeChannelView_Click(object sender, EventArgs e)
        {
            Color oColor = new Color();
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                oColor = colorDialog1.Color;
                foreach (TreeNode node in TreeChannelView.Nodes)
                {
                    if (node.IsSelected)
                    {
                        // Colours are kept by list position, as LoadHard and SetChart read them.
                        int g = node.Index;
                        node.ForeColor = oColor;
                        App.m_LineColor[g] = oColor.ToArgb();
                        App.SetSystemInfo();
                        break;
                    }
                }
            }
        }
 
        
        private void ChartMain_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// `SetChart` here is a dialog class, not the private method of the same name below. After
        /// the modal dialog closes, the device tree and chart background are reloaded.
        /// </summary>
        private void ToolSet_Click(object sender, EventArgs e)
        {
            SetChart os = new SetChart();
            os.ShowDialog();
            LoadHard();
            LoadChart();
        }

        /// <summary>
        /// Turns on the series of each ticked channel node, by position, in its stored colour. It
        /// then sets the Y-axis limits and uses the selected device's name as the chart title.
        /// </summary>
        private void SetChart()
        {
            int i = 0;
            foreach (TreeNode node in TreeChannelView.Nodes)
            {
                if (node.Checked)
                {
                    Series[i].Color = Color.FromArgb(App.m_LineColor[i]);
                    Series[i].Enabled = true;
                }
                else
                {
                    Series[i].Enabled = false;
                }
                i++;
            }
            // Slots past the last channel node are always turned off, so a device with fewer
            // channels never shows leftover series.
            for (int j = i; j < 48; j++)
            {
                Series[j].Enabled = false;
            }
            try
            {
                float maxvalue = App.GetMaxValue(App.m_HisMax, App.m_HisMin);
                float minvalue = App.GetMinValue(App.m_HisMax, App.m_HisMin);
                // An empty or reversed range is rebuilt as 10 below to 10 above the old maximum.
                // For example, min 60 and max 40 give 60 - 20 - 10 = 30 and 50. Equal values of 50
                // give 40 and 60.
                if (minvalue >= maxvalue)
                {
                    minvalue = minvalue - (minvalue - maxvalue) - 10;
                    maxvalue += 10;
                }

                // When `App.m_AutoScaleSize` is 1, the axis follows the computed history range.
                // Otherwise it uses the fixed `App.m_MaxValue` and `App.m_MinValue`.
                if (App.m_AutoScaleSize == 1)
                {
                    ChartMain.ChartAreas[0].AxisY.Maximum = maxvalue;
                    ChartMain.ChartAreas[0].AxisY.Minimum = minvalue;
                }
                else
                {
                    ChartMain.ChartAreas[0].AxisY.Maximum = App.m_MaxValue;
                    ChartMain.ChartAreas[0].AxisY.Minimum = App.m_MinValue;
                }
            }
            catch
            {
            }
            {
                // This line is outside the try block, so an exception here, such as an invalid
                // `m_SelectHard`, reaches the caller.
                ChartMain.Titles[0].Text = App.m_Hard[m_SelectHard].HardName;
            }
        }

        private void timerM_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// `App.m_ZoomValue` is kept within 1 to 20. This handler lowers it down to a floor of 1;
        /// `ZoomSub_Click` raises it up to a cap of 20.
        /// </summary>
        private void ZoomAdd_Click(object sender, EventArgs e)
        {
            if (App.m_ZoomValue > 1)
            {
                App.m_ZoomValue--;
            }
            this.SetChart();
        }

        private void ZoomSub_Click(object sender, EventArgs e)
        {
            if (App.m_ZoomValue < 20)
            {
                App.m_ZoomValue++;
            }
            this.SetChart();
        }

        /// <summary>
        /// Renders the chart at its current pixel size into a new `ChartMap` and disposes the
        /// previous one. `PrintPage` in mode 0 disposes `ChartMap` without a null check, so this
        /// must run before a chart print.
        /// </summary>
        private void CaptureScreen()
        {
            //获取图片
            if (ChartMap != null)
            {
                ChartMap.Dispose();
            }
            ChartMap = new Bitmap(ChartMain.Width, ChartMain.Height);
            ChartMain.DrawToBitmap(ChartMap, ChartMain.ClientRectangle);
        }

        /// <summary>
        /// Chart printing is landscape with zero margins. Margins are in hundredths of an inch, and
        /// with `OriginAtMargins` set in the designer, drawing starts at the page corner. Any
        /// exception, including one from the dialog or `Print`, ends with the offline-printer
        /// message.
        /// </summary>
        private void ToolPrint_Click(object sender, EventArgs e)
        {
            try
            {
                m_PrintType = 0;//打印曲线模式

                printDocument1.DefaultPageSettings.Landscape = true;//设置横向打印A4纸大小为297*210 MM

                printDocument1.DefaultPageSettings.Margins.Left = 0;//设置边距0
                printDocument1.DefaultPageSettings.Margins.Top = 0;
                printDocument1.DefaultPageSettings.Margins.Bottom = 0;
                printDocument1.DefaultPageSettings.Margins.Right = 0;

                CaptureScreen();
                DialogResult m = printDialog1.ShowDialog();
                if (m == DialogResult.OK)
                {
                    this.printDocument1.Print();
                }
            }
            catch
            {
                MessageBox.Show("打印机没有联机，当前打印任务终止!");
            }
        }

        /// <summary>
        /// Counts visible channel columns. Grid columns 0 and 1 are index and time, so channel
        /// columns are 2 to 49. `ButtonOk_Click` sets their visibility from the tick boxes.
        /// </summary>
        private int GetShowChannel()//获取打印通讯道数
        {
            int j = 0;
            for (int i = 0; i < 48; i++)
            {
                if (GridViewParm.Columns[i + 2].Visible == true)
                {
                    j++;
                }
            }
            return j;
        }

        /// <summary>
        /// Returns the grid column index of the k-th visible channel column, counting from 1. It
        /// returns -1 when fewer than k are visible. For example, if only columns 2, 3 and 5 are
        /// visible, `GetCol(3)` returns 5.
        /// </summary>
        private int GetCol(int k)
        {
            int j = 0;
            for (int i = 0; i < 48; i++)
            {
                if (GridViewParm.Columns[i + 2].Visible == true)
                {
                    j++;
                }
                if (k == j)
                {
                    return i + 2;
                }
            }
            return -1;
        }

        /// <summary>
        /// Page bounds and drawing are in hundredths of an inch, so one chart pixel prints as 0.01
        /// inch.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int PrintPageWidth = e.PageBounds.Width;
            int PrintPageHeight = e.PageBounds.Height;
            if (m_PrintType == 0)
            {
                // A chart smaller than the page is centred at native size. For example, a 902×591
                // chart on a 1169×827 landscape page is drawn at offset (133.5, 118).
                if (ChartMain.Height < PrintPageHeight && ChartMain.Width < PrintPageWidth)
                {
                    //居中打印曲线图
                    float w = PrintPageWidth - ChartMain.Width;
                    float h = PrintPageHeight - ChartMain.Height;
                    // The bitmap is re-rendered on every page event, replacing the copy taken by
                    // `CaptureScreen`.
                    ChartMap.Dispose();
                    ChartMap = new Bitmap(ChartMain.Width, ChartMain.Height);
                    ChartMain.DrawToBitmap(ChartMap, ChartMain.ClientRectangle);
                    e.Graphics.DrawImage(ChartMap, w / 2, h / 2, ChartMain.Width, ChartMain.Height);
                }
                else//放大打印曲线图
                {
                    // A chart too large for the page is scaled by the smaller of the two ratios,
                    // which keeps its aspect. For example, a 1400×900 chart on 1169×827 gives w ≈
                    // 0.835 and h ≈ 0.919, so it is drawn 1169 wide and about 751 high.
                    float w = (float)PrintPageWidth / ChartMain.Width;
                    float h = (float)PrintPageHeight / ChartMain.Height;
                    ChartMap.Dispose();
                    ChartMap = new Bitmap(ChartMain.Width, ChartMain.Height);
                    ChartMain.DrawToBitmap(ChartMap, ChartMain.ClientRectangle);
                    if (w < h)
                    {
                        e.Graphics.DrawImage(ChartMap, 0, 0, e.PageBounds.Width, ChartMain.Height * w);
                    }
                    else
                    {
                        e.Graphics.DrawImage(ChartMap, 0, 0, ChartMain.Width * h, PrintPageHeight);
                    }
                }
            }
            else if (m_PrintType == 1)
            {
                try
                {
                    int ShowChannels = GetShowChannel();
                    // Each column needs at least 55 units, plus 140 for the time column, within
                    // the page width less 40. On a 1169-wide page, 17 channels fit (1075) and 18
                    // do not (1130). On rejection the handler returns, and with `HasMorePages`
                    // still false the job ends.
                    if (ShowChannels * 55 + 140 > PrintPageWidth - 40)
                    {
                        switch (App.m_Language)
                        {
                            case 0:
                                MessageBox.Show("列数超出打印范围,请减少打印通道或设置更大的打印机页面后重试!");
                                break;
                            case 1:
                                MessageBox.Show("列数超出打印范围,请减少打印通道或设置更大的打印机页面后重试!");
                                break;
                            case 2:
                                MessageBox.Show("number of columns beyond the print range, please reduce the print channel or set a larger printer page and try again!");
                                break;
                        }
                        return;
                    }
                    // The width left after 180 units is shared evenly between the visible
                    // channels. For example, (1169 - 180) / 10 = 98 per column for 10 channels.
                    // With no channel column only the time column is printed.
                    int X = ShowChannels == 0 ? 0 : (PrintPageWidth - 180) / ShowChannels;
                    StringFormat drawFormat = new StringFormat();
                    drawFormat.Alignment = StringAlignment.Center;
                    Font PrintFont = new Font("微软雅黑", 8.5f, FontStyle.Regular);
                    Rectangle rect = new Rectangle(0, 0, PrintPageWidth - 40, 40);
                    SolidBrush myBrush = new SolidBrush(Color.DarkGray);
                    myBrush.Dispose();
                    myBrush = new SolidBrush(Color.Black);
                    System.Drawing.Pen GridPen = new System.Drawing.Pen(myBrush);
                    // The device name is centred across the top 40 units. The header row follows
                    // at y = 20, with a 140-wide time cell and then one cell of width X per
                    // visible channel.
                    e.Graphics.DrawString(App.m_Hard[m_SelectHard].HardName, PrintFont, myBrush, rect, drawFormat);
                    rect = new Rectangle(0, 20, 140, 20);
                    e.Graphics.DrawRectangle(GridPen, rect);
                    e.Graphics.DrawString("time", PrintFont, myBrush, rect, drawFormat);
                    for (int i = 0; i < ShowChannels; i++)
                    {
                        rect = new Rectangle(i * X + 140, 20, X, 20);
                        e.Graphics.DrawRectangle(GridPen, rect);
                        int j = GetCol(i + 1);
                        if (j != -1)
                        {
                            e.Graphics.DrawString(GridViewParm.Columns[j].HeaderText, PrintFont, myBrush, rect, drawFormat);
                        }
                    }
                    // Rows per page are (page height - 110) / 20, rounded up into a page count.
                    // For example, a 1169-high page holds 52 rows, so 120 rows need 3 pages.
                    int n = GridViewParm.Rows.Count;
                    int TotalPages = n / ((PrintPageHeight - 110) / 20);
                    int OnePages = (PrintPageHeight - 110) / 20;
                    int RowIndex = 0;
                    if (n % ((PrintPageHeight - 110) / 20) != 0)
                    {
                        TotalPages++;
                    }

                    for (int j = 0; j < OnePages; j++)
                    {

                        // This page starts at row `m_PrintPage * OnePages`, and the loop stops
                        // early on the last, partly filled page.
                        RowIndex = m_PrintPage * OnePages;
                        if (j + RowIndex >= n)
                        {
                            break;
                        }
                        rect = new Rectangle(0, j * 20 + 40, 140, 20);
                        e.Graphics.DrawRectangle(GridPen, rect);
                        // Cell 1 is the time column. A null value there throws, and the catch
                        // below reports it.
                        e.Graphics.DrawString(GridViewParm.Rows[j + RowIndex].Cells[1].Value.ToString(), PrintFont, myBrush, rect, drawFormat);
                        for (int i = 0; i < ShowChannels; i++)
                        {
                            rect = new Rectangle(i * X + 140, j * 20 + 40, X, 20);
                            e.Graphics.DrawRectangle(GridPen, rect);
                            int r = GetCol(i + 1);
                            if (r != -1 && GridViewParm.Rows[j + RowIndex].Cells[r].Value != null)
                            {
                                e.Graphics.DrawString(GridViewParm.Rows[j + RowIndex].Cells[r].Value.ToString(), PrintFont, myBrush, rect, drawFormat);
                            }
                        }
                    }
                    // After this page is drawn the counter moves on, so the footer shows a
                    // one-based page number. With no rows, `TotalPages` is 0 and one page is
                    // printed.
                    m_PrintPage++;
                    rect = new Rectangle(0, PrintPageHeight - 60, PrintPageWidth - 40, 20);
                    e.Graphics.DrawString("total" + TotalPages + "page, current" + m_PrintPage + "page", PrintFont, myBrush, rect, drawFormat);
                    if (m_PrintPage >= TotalPages)
                    {
                        e.HasMorePages = false;
                    }
                    else
                    {
                        e.HasMorePages = true;
                    }
                    GridPen.Dispose();
                    myBrush.Dispose();
                    PrintFont.Dispose();
                    drawFormat.Dispose();
                }
                catch
                {
                    // Any exception while drawing a page shows this message. `HasMorePages` is
                    // still false at that point, so printing stops after this page.
                    switch (App.m_Language)
                    {
                        case 0://简体中文
                            MessageBox.Show("空的数据列存在,打印失败，请先去掉空的数据列再打印!", "提示!");
                            break;
                        case 1://繁体中文
                            MessageBox.Show("空的数据列存在,打印失败，请先去掉空的数据列再打印!", "提示!");
                            break;
                        case 2://英文
                            MessageBox.Show("empty data column exists, print failed, please remove the empty data column and then print!", "Prompt!");
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the tick boxes first, then turns the two picker values into whole seconds since
        /// 1970-01-01 08:00. That matches Unix seconds when the pickers hold UTC+8 clock times.
        /// </summary>
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            this.SetChart();
            DateTime xt1 = this.dt1.Value;
            DateTime xt2 = this.dt2.Value;

            DateTime MdateTime = new DateTime(1970, 1, 1, 8, 0, 0);
            int Xdt1, Xdt2,MaxSecond;
            TimeSpan Span = xt1 - MdateTime;
            Xdt1 = Convert.ToInt32(Span.TotalSeconds);
            Xdt2 = Convert.ToInt32((xt2 - MdateTime).TotalSeconds);
            MaxSecond = Math.Abs(Xdt1 - Xdt2);
            // The limit is 180 days, or 15,552,000 seconds. A larger gap shows a message and
            // nothing is read.
            if (MaxSecond > 60 * 60 * 24 * 180)
            {
                switch (App.m_Language)
                {
                    case 0://简体中文
                        MessageBox.Show("时间间隔太长,无法查询,两个时间差不能大于180天!", "提示!");
                        break;
                    case 1://繁体中文
                        MessageBox.Show("时间间隔太长,无法查询,两个时间差不能大于180天!", "提示!");
                        break;
                    case 2://英文
                        MessageBox.Show("the time interval is too long, can not query, the two time difference can not be greater than 180 days!", "Prompt!");
                        break;
                    default:
                        break;
                }
                return;
            }
            // The earlier time is always passed first, so the pickers can be set in either order.
            // Device index 0 reads from table "TH1".
            if (Xdt1 < Xdt2)
            {
                App.ReadRecord(Xdt1, Xdt2, "TH" + (m_SelectHard + 1).ToString(), GridViewParm, m_SelectHard, ChartMain);
            }
            else
            {
                App.ReadRecord(Xdt2, Xdt1, "TH" + (m_SelectHard + 1).ToString(), GridViewParm, m_SelectHard, ChartMain);
            }
            // Syncs chart and grid with the ticked nodes by position: node i controls `Series[i]`
            // and column i + 2. Columns past the last node are not touched here.
            int i = 0;
            foreach (TreeNode node in TreeChannelView.Nodes)
            {
                if (node.Checked)
                {
                    Series[i].Color = Color.FromArgb(App.m_LineColor[i]);
                    Series[i].Enabled = true;
                    GridViewParm.Columns[i + 2].Visible = true;
                }
                else
                {
                    Series[i].Enabled = false;
                    GridViewParm.Columns[i + 2].Visible = false;
                }

                i++;
            }
            // Reapplies series state, axis limits and title now that the records are loaded.
            this.SetChart();
        }

        /// <summary>
        /// The print dialog comes first; the mode and page counter are reset only if the user
        /// confirms.
        /// </summary>
        private void PrintGrid_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult m = printDialog1.ShowDialog();
                if (m == DialogResult.OK)
                {
                    m_PrintType = 1;
                    m_PrintPage = 0;
                    printDocument1.DefaultPageSettings.Landscape = true;//设置横向打印A4纸大小为297*210 MM
                    printDocument1.DefaultPageSettings.Margins.Left = 20;//设置边距20
                    printDocument1.DefaultPageSettings.Margins.Top = 20;
                    printDocument1.DefaultPageSettings.Margins.Bottom = 20;
                    printDocument1.DefaultPageSettings.Margins.Right = 20;
                    int ShowChannels = GetShowChannel();
                    // With `Landscape` set, `Bounds.Height` is the short side of the sheet. If the
                    // table fits the portrait width, the page is switched to portrait. On A4 (827
                    // short side), up to 11 channels fit (745 ≤ 787), while 12 need 800.
                    if (ShowChannels * 55 + 140 <= printDocument1.DefaultPageSettings.Bounds.Height - 40)
                    {
                        printDocument1.DefaultPageSettings.Landscape = false;
                        printDocument1.DefaultPageSettings.Margins.Left = 20;//设置边距20
                        printDocument1.DefaultPageSettings.Margins.Top = 20;
                        printDocument1.DefaultPageSettings.Margins.Bottom = 20;
                        printDocument1.DefaultPageSettings.Margins.Right = 20;
                    }
                    this.printDocument1.Print();
                }
            }
            catch
            {
                MessageBox.Show("The printer is not online, the current print job is terminated!");
            }
        }

        private void PrintImg_Click(object sender, EventArgs e)
        {
            m_PrintType = 2;//打印图表
        }

        /// <summary>
        /// Writes tab-separated text in GB2312 under the chosen name, with the `.xls` filter and
        /// overwriting any existing file. The lines are the device name, a header of the time label
        /// plus each visible channel's header text, then one line per grid row.
        /// </summary>
        private void ExportXls_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Excel表格（*.xls）|*.xls";
                sfd.FilterIndex = 1;
                sfd.RestoreDirectory = true;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string TempFilePath = sfd.FileName.ToString();
                    string fileNameExt = TempFilePath.Substring(TempFilePath.LastIndexOf(@"\") + 1);
                    int ShowChannels = GetShowChannel();
                    int n = GridViewParm.Rows.Count;
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(TempFilePath, false, Encoding.GetEncoding("gb2312")))
                    {
                        sw.WriteLine(App.m_Hard[m_SelectHard].HardName);
                        string line = "时间" + '\t';
                        switch (App.m_Language)
                        {
                            case 0:
                                line = "时间" + '\t';
                                break;
                            case 1:
                                line = "时间" + '\t';
                                break;
                            case 2:
                                line = "Time" + '\t';
                                break;
                        }
                        for (int i = 0; i < ShowChannels; i++)
                        {
                            line += GridViewParm.Columns[GetCol(i + 1)].HeaderText;
                            line += '\t';
                        }
                        sw.WriteLine(line);
                        for (int i = 0; i < n; i++)
                        {
                            // Each row starts with the time cell, then a tab and the value for
                            // each visible channel. A null value leaves an empty field, so for
                            // values 1.2 and null the line is "<time>\t1.2\t".
                            string RecordString = GridViewParm.Rows[i].Cells[1].Value.ToString();
                            for (int j = 0; j < ShowChannels; j++)
                            {
                                int r = GetCol(j + 1);
                                RecordString += '\t';
                                if (GridViewParm.Rows[i].Cells[r].Value != null)
                                {
                                    RecordString += GridViewParm.Rows[i].Cells[r].Value.ToString();
                                }
                            }
                            sw.WriteLine(RecordString);
                        }
                    }
                }
            }
            catch
            {
                // Any failure here, such as a null time cell or a file that cannot be written,
                // gets this message. The `using` block still closes the writer.
                switch (App.m_Language)
                {
                    case 0://简体中文
                        MessageBox.Show("空的数据列存在,打印失败，请先去掉空的数据列再打印!", "提示!");
                        break;
                    case 1://繁体中文
                        MessageBox.Show("空的数据列存在,打印失败，请先去掉空的数据列再打印!", "提示!");
                        break;
                    case 2://英文
                        MessageBox.Show("empty data column exists, print failed, please remove the empty data column and then print!", "Prompt!");
                        break;
                    default:
                        break;
                }
            }
        }

        private void GridViewParm_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void toolStripLabel1_Click(object sender, EventArgs e)
        {

        }

        private void TreeChannelView_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void ToolBar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
    }
}
