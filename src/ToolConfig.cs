/*
 * Shows a scrollable grid of up to 64 live-value tiles. Each tile has a title, a value and a unit
 * on the left of a split container and a spline chart of recent history on the right. The
 * constructor builds all 64 tiles once, and afterwards only their size, visibility, text and chart
 * points change. ResetSize works out how many columns and rows fit and stores them in m_CurColNums
 * and m_CurRowNums. SetShowPage and SetChart then fill the visible tiles from App.m_PV, starting
 * at row m_Value. A 200 ms timer runs that refresh sequence, the mouse wheel moves the page by
 * rows, and dragging between tile labels either opens the size dialog or swaps two list entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriviTo
{
    public class ToolConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to 1 by ResetSize while it resizes tiles, so split_SplitterMoved does not copy
        /// splitter positions during that pass.
        /// </summary>
        private int m_LockReset = 0;
        /// <summary>
        /// Index of the first grid row on screen. MouseWhell keeps it between 0 and m_MaxMeterRow -
        /// m_CurRowNums, and the page offsets multiply it by m_CurColNums.
        /// </summary>
        private int m_Value = 0;
        /// <summary>
        /// Scroll gate: 0 lets the next wheel event move the page by one row. MouseWhell sets it to
        /// 1 and TimerMain_Tick clears it, so the page moves at most one row per 200 ms tick.
        /// </summary>
        private int m_EnableMouse = 0;

        /// <summary>
        /// Total grid rows needed for all tags, rounded up by ResetSize. The 64 here holds only
        /// until the first ResetSize.
        /// </summary>
        private int m_MaxMeterRow = 64;

        /// <summary>
        /// Number of tags to show, taken from GetCSNums in ResetSize. SetShowPage and SetChart
        /// clamp the page end to it.
        /// </summary>
        private int m_MaxTagNums = 0;

        /// <summary>
        /// Columns and rows that fit in MetersFrame, as computed by the last ResetSize that did not
        /// return early. Both stay 0 until then, so the first page is empty.
        /// </summary>
        private int m_CurColNums = 0;
        private int m_CurRowNums = 0;

        //最大64个
        private Panel[] Meter = new Panel[64];        
        private SplitContainer[] split = new SplitContainer[64];
        private Label[] Titles = new Label[64];
        private Label[] Values = new Label[64];
        private Label[] Units = new Label[64];
        private System.Windows.Forms.DataVisualization.Charting.ChartArea[] ChartAreal = new System.Windows.Forms.DataVisualization.Charting.ChartArea[64];
        private System.Windows.Forms.DataVisualization.Charting.Series[] Series = new System.Windows.Forms.DataVisualization.Charting.Series[64];
        private System.Windows.Forms.DataVisualization.Charting.Chart[] Chart = new System.Windows.Forms.DataVisualization.Charting.Chart[64];
        /// <summary>
        /// Index of the tile whose label got a left single-click press, or -1 when no press is
        /// pending. TitlesMouseUp compares it with the tile under the cursor on release.
        /// </summary>
        private int m_MouseDown = -1;

        /// <summary>
        /// Wheel down (negative Delta) moves one row later and wheel up moves one row earlier,
        /// within the range 0 to m_MaxMeterRow - m_CurRowNums. For example, with 20 tags, 4 columns
        /// and 3 visible rows, m_MaxMeterRow is 5 and m_Value can go up to 2. The constructor
        /// attaches this handler in each of its 64 loop passes, so one notch calls it many times.
        /// The m_EnableMouse flag lets only the first call move the page.
        /// </summary>
        private void MouseWhell(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_EnableMouse == 0)
            {
                if (e.Delta < 0)
                {
                    //往下
                    if (m_Value < m_MaxMeterRow-m_CurRowNums)
                    {
                        m_Value = m_Value + 1;
                    }
                }
                else
                {
                    //往上
                    if (m_Value > 0)
                    {
                        m_Value = m_Value - 1;
                    }
                }   
            }
            m_EnableMouse = 1;
            SetShowPage();
            // Resetting the tick counter postpones TimerMain_Tick's full refresh (ResetSize,
            // SetShowPage, SetChart) until ten ticks after the last wheel event.
            m_MoveScale = 0;
        }
        /// <summary>
        /// Maps the current page onto tile slots. Slot i shows tag App.m_PV[i + CStart] and any
        /// slot past CSize is hidden. Example: m_Value 2, 4 columns, 3 rows and 20 tags give CStart
        /// 8, CEnd 20 and CSize 12, so slots 0-11 show tags 8-19 and slots 12-63 are hidden.
        /// </summary>
        private void SetShowPage()
        {
            int CStart = m_Value * m_CurColNums;
            int CEnd = m_Value * m_CurColNums + m_CurRowNums * m_CurColNums;
            
            // Clamping to the tag count makes a partly filled last page. If CStart is already
            // beyond m_MaxTagNums, CSize is negative and every tile is hidden.
            if (CEnd > m_MaxTagNums)
            {
                CEnd = m_MaxTagNums;
            }

            int CSize = CEnd - CStart;

            for (int i = 0; i < 64; i++)
            {
                if (i < CSize)
                {
                    Meter[i].Visible = true;
                    Titles[i].Text = App.m_Hard[App.m_PV[i + CStart].HardIndex].m_HardCS[App.m_PV[i + CStart].CSIndex].CSName;
                    Units[i].Text = App.m_Hard[App.m_PV[i + CStart].HardIndex].m_HardCS[App.m_PV[i + CStart].CSIndex].CSUnit;
                    // DataPoint picks the number of decimals: 0 gives none, 2 gives two, 3 gives
                    // three, and any other value, including 1, gives one.
                    switch (App.m_Hard[App.m_PV[i + CStart].HardIndex].m_HardCS[App.m_PV[i + CStart].CSIndex].DataPoint)
                    {
                        case 0:
                            Values[i].Text = App.m_Hard[App.m_PV[i + CStart].HardIndex].m_HardCS[App.m_PV[i + CStart].CSIndex].CSValue.ToString("0");
                            break;
                        case 3:
                            Values[i].Text = App.m_Hard[App.m_PV[i + CStart].HardIndex].m_HardCS[App.m_PV[i + CStart].CSIndex].CSValue.ToString("0.000");
                            break;
                        case 2:
                            Values[i].Text = App.m_Hard[App.m_PV[i + CStart].HardIndex].m_HardCS[App.m_PV[i + CStart].CSIndex].CSValue.ToString("0.00");
                            break;
                        default:
                            Values[i].Text = App.m_Hard[App.m_PV[i + CStart].HardIndex].m_HardCS[App.m_PV[i + CStart].CSIndex].CSValue.ToString("0.0");
                            break;
                    }
                }
                else
                {
                    Meter[i].Visible = false;
                }
            }
        }
        /// <summary>
        /// Returns the tag count that ResetSize uses for m_MaxTagNums and the row total.
        /// </summary>
        private int GetCSNums()
        {
            return App.GetHardShowTagNums();
        }
        private void SetMeterNums()
        {


        }
        /// <summary>
        /// Builds all 64 tiles up front inside MetersFrame, a flow panel, so later code only
        /// resizes them, hides them or changes their text. Layout is suspended for the whole loop
        /// and resumed once at the end.
        /// </summary>
        public ToolConfig()
        {
            InitializeComponent();
            
            MetersFrame.AllowDrop = true;

            this.SuspendLayout();
            MetersFrame.SuspendLayout();

            int i = 0;

            // Writes back to App's global tile size, so that one tile always fits in the frame
            // with 5 px to spare.
            if (App.m_MeterHeight > MetersFrame.Height - 5)
            {
                App.m_MeterHeight = MetersFrame.Height - 5;
            }
            if (App.m_MeterWidth > MetersFrame.Width - 5)
            {
                App.m_MeterWidth = MetersFrame.Width - 5;
            }
            //添加
            for (i = 0; i < 64; i++)
            {
                this.MouseWheel +=new MouseEventHandler(MouseWhell);
                this.Meter[i] = new Panel();
                this.Meter[i].SuspendLayout();
                MetersFrame.Controls.Add(this.Meter[i]);
                this.Meter[i].BackColor = System.Drawing.Color.FromArgb(App.m_BackColor);
                this.Meter[i].Location = new System.Drawing.Point(0, 0);
                this.Meter[i].Name = "Meter";
                // Width is the frame width split evenly among the columns that fit, minus 3.
                // Example: frame 803 px and m_MeterWidth 200 give 803/203 = 3 columns, 803/3 =
                // 267, so the tile width is 264. ResetSize later replaces this width.
                this.Meter[i].Size = new System.Drawing.Size((MetersFrame.Width / (MetersFrame.Width / (App.m_MeterWidth + 3))) - 3, App.m_MeterHeight);
                this.Meter[i].TabIndex = i;
                this.Meter[i].MouseDown += new System.Windows.Forms.MouseEventHandler(this.MeterMouseDown);
                this.Meter[i].Padding = new Padding(3);
                this.Meter[i].Margin = new Padding(3);
                this.Meter[i].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                //Panel
                this.split[i] = new SplitContainer();

                ((System.ComponentModel.ISupportInitialize)(this.split[i])).BeginInit();
                this.split[i].SuspendLayout();
                this.split[i].Dock = DockStyle.Fill;
                this.split[i].Location = new System.Drawing.Point(0, 0);
                this.split[i].Name = "split";
                this.split[i].Size = this.Meter[i].Size;
                // The splitter starts halfway, with the labels on the left and the chart on the
                // right. split_SplitterMoved is attached only at the end of the loop, so this
                // assignment is not propagated.
                this.split[i].SplitterDistance = this.Meter[i].Width/2;
                this.split[i].TabIndex = 0;
                ((System.ComponentModel.ISupportInitialize)(this.split[i])).EndInit();
                this.split[i].ResumeLayout(false);

                this.Meter[i].Controls.Add(this.split[i]);

                // The value label fills Panel1. Titles and Units dock to the top of the same
                // panel. "88.00" and "M" + i are placeholder text until SetShowPage fills them.
                this.Values[i] = new System.Windows.Forms.Label();
                this.split[i].Panel1.Controls.Add(this.Values[i]);
                this.Values[i].BackColor = System.Drawing.Color.Transparent;
                this.Values[i].Dock = System.Windows.Forms.DockStyle.Fill;
                this.Values[i].Font = new System.Drawing.Font("微软雅黑", App.m_FontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.Values[i].ForeColor = System.Drawing.Color.FromArgb(App.m_TextColor);
                this.Values[i].Location = new System.Drawing.Point(0, 0);
                this.Values[i].Name = "Titles";
                this.Values[i].Size = new System.Drawing.Size(200, 500);
                this.Values[i].TabIndex = i;
                this.Values[i].Text = "88.00";
                this.Values[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // TabIndex equals the tile index i on every label. TitlesMouseDown reads it back
                // to know which tile was pressed.
                this.Values[i].MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlesMouseDown);
                this.Values[i].MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlesMouseUp);

                this.Units[i] = new System.Windows.Forms.Label();
                this.split[i].Panel1.Controls.Add(this.Units[i]);
                this.Units[i].BackColor = System.Drawing.Color.Transparent;
                this.Units[i].Dock = System.Windows.Forms.DockStyle.Top;
                this.Units[i].Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.Units[i].ForeColor = System.Drawing.Color.FromArgb(App.m_TextColor);
                this.Units[i].Location = new System.Drawing.Point(0, 25);
                this.Units[i].Name = "Titles";
                this.Units[i].Size = new System.Drawing.Size(200, 20);
                this.Units[i].TabIndex = i;
                this.Units[i].Text = "Mpa";
                this.Units[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.Units[i].MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlesMouseDown);
                this.Units[i].MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlesMouseUp);


                this.Titles[i] = new System.Windows.Forms.Label();
                this.split[i].Panel1.Controls.Add(this.Titles[i]);
                this.Titles[i].BackColor = System.Drawing.Color.Transparent;
                this.Titles[i].Dock = System.Windows.Forms.DockStyle.Top;
                this.Titles[i].Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.Titles[i].ForeColor = System.Drawing.Color.FromArgb(App.m_TextColor);
                this.Titles[i].Location = new System.Drawing.Point(0, 0);
                this.Titles[i].Name = "Titles";
                this.Titles[i].Size = new System.Drawing.Size(200, 20);
                this.Titles[i].TabIndex = i;
                this.Titles[i].Text = "M" + i.ToString();
                this.Titles[i].MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlesMouseDown);
                this.Titles[i].MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlesMouseUp);


                // The series names its chart area by string, so "ChartArea1" + i must match on
                // both objects or the series has no area to draw in.
                this.ChartAreal[i] = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
                this.Series[i] = new System.Windows.Forms.DataVisualization.Charting.Series();
                this.Chart[i] = new System.Windows.Forms.DataVisualization.Charting.Chart();
                this.Chart[i].SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.Chart[i])).BeginInit();
                this.ChartAreal[i].BorderWidth = 2;
                this.ChartAreal[i].Name = "ChartArea1" + i.ToString();
                this.Chart[i].ChartAreas.Add(this.ChartAreal[i]);

                this.Chart[i].Location = new System.Drawing.Point(70, 39);
                this.Chart[i].Name = "Chart" + i.ToString();
                this.Series[i].BorderWidth = 2;
                this.Series[i].ChartArea = "ChartArea1" + i.ToString();
                this.Series[i].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                this.Series[i].Name = "Series" + i.ToString();
                this.Chart[i].Series.Add(this.Series[i]);
                this.Chart[i].Size = new System.Drawing.Size(300, 236);
                this.Chart[i].TabIndex = i;
                this.Chart[i].Text = "Chart" + i.ToString();
                this.Chart[i].Dock = DockStyle.Fill;
                this.Chart[i].MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChartMouseDown);
                this.split[i].Panel2.Controls.Add(this.Chart[i]);

                // X values are DateTime points that SetChart builds from m_UpdataTime, and they
                // are labelled as hours, minutes and seconds.
                this.Chart[i].ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss";
                this.Chart[i].Series[0].XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
                this.Chart[i].Series[0].Points.Clear();        // 首先清除Series中的Points

                this.Chart[i].ChartAreas[0].AxisX.MajorGrid.LineColor = System.Drawing.Color.Transparent;
                this.Chart[i].ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.Color.Transparent;
                this.Chart[i].ChartAreas[0].AxisX.IsMarginVisible = false;
                this.Chart[i].ChartAreas[0].AxisX.MajorTickMark.Interval = 0;
                this.Chart[i].ChartAreas[0].BackColor = System.Drawing.Color.Transparent;
                // With AutoChartColor 1 the chart lets the tile's m_BackColor show through;
                // otherwise it uses App.CColor. ToolSet_Click repeats the same choice.
                if (App.AutoChartColor == 1)
                {
                    this.Chart[i].BackColor = System.Drawing.Color.Transparent;
                }
                else
                {
                    this.Chart[i].BackColor = System.Drawing.Color.FromArgb(App.CColor);
                }                

                // Label heights scale with the name font. Example: NameFontSize 10 gives a unit
                // label 20 px tall and a title 42 px tall. The fonts set just below replace the 12
                // pt fonts assigned earlier.
                Units[i].Height = App.NameFontSize * 2;
                Titles[i].Height = App.NameFontSize * 4 + 2;

                Units[i].Font = new System.Drawing.Font("微软雅黑", App.NameFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                Titles[i].Font = new System.Drawing.Font("微软雅黑", App.NameFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

                ((System.ComponentModel.ISupportInitialize)(this.Chart[i])).EndInit();
                this.Meter[i].ResumeLayout();

                this.Chart[i].ResumeLayout();
                this.split[i].SplitterMoved += new SplitterEventHandler(this.split_SplitterMoved);
            }
            MetersFrame.ResumeLayout();
            this.ResumeLayout();
           
            // The tag list is loaded after the tiles exist. The first timer tick then sizes the
            // grid and fills the tiles from it.
            App.ReloadPV();

            // 0 selects Simplified Chinese captions, 1 Traditional Chinese and 2 English. Any
            // other value keeps the captions set in InitializeComponent.
            switch(App.m_Language)
            {
                case 0:
                    {
                        ToolSet.Text = "界面设置";
                        ToolSize.Text = "修改尺寸";
                        ToolUser.Text = "编辑列表";
                        ToolUpData.Text = "重载排序";
                        ToolClear.Text = "清空列表";
                        ToolDefualt.Text = "默认列表";
                        ZoomAdd.Text = "放大曲线";
                        ZoomSub.Text = "缩小曲线";
                        this.Text = "实时曲线监控";
                    }
                    break;
                case 1:
                    {
                        ToolSet.Text = "界面設置";
                        ToolSize.Text = "修改尺寸";
                        ToolUser.Text = "編輯列表";
                        ToolUpData.Text = "重載排序";
                        ToolClear.Text = "清空列表";
                        ToolDefualt.Text = "默認列表";
                        ZoomAdd.Text = "放大曲線";
                        ZoomSub.Text = "縮小曲線";
                        this.Text = "實時曲線監控";
                    }
                    break;
                case 2:
                    {
                        ToolSet.Text = "set";
                        ToolSize.Text = "size";
                        ToolUser.Text = "edit list";
                        ToolUpData.Text = "Refresh";
                        ToolClear.Text = "empty list";
                        ToolDefualt.Text = "default list";
                        ZoomAdd.Text = "Zoom In";
                        ZoomSub.Text = "Zoom Out";
                        this.Text = "real-time curve monitoring";
                    }
                    break;
            }
            
        }
      
        /// <summary>
        /// Re-adds the 64 tiles in index order. The flow panel places its children in collection
        /// order, so tile i returns to slot i.
        /// </summary>
        public void LoadUser()
        {

            int i = 0;

            MetersFrame.Controls.Clear();
            for (i = 0; i < 64;i++ )
            {
                MetersFrame.Controls.Add(this.Meter[i]);
            }
        }
        /// <summary>
        /// Redraws the history curve of each visible tile from App.m_Hard[...].m_HisTag. It uses
        /// the same page window as SetShowPage, so both must run with the same m_Value and grid
        /// size. Tiles past CSize keep their old points but are hidden.
        /// </summary>
        private void SetChart()
        {
            // Base DateTime for X values. Each point's time is this base plus m_UpdataTime[j]
            // seconds.
            DateTime time0 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

            int CStart = m_Value * m_CurColNums;
            int CEnd = m_Value * m_CurColNums + m_CurRowNums * m_CurColNums;

            if (CEnd > m_MaxTagNums)
            {
                CEnd = m_MaxTagNums;
            }

            int CSize = CEnd - CStart;

            float vTemp = 0;
            for (int i = 0; i < 64; i++)
            {

                if (i< CSize)
                {      
                    // max and min start at the opposite ends of the accepted range. If no point
                    // passes the filters, they stay at -30000 and 30000 when passed to GetMaxValue
                    // and GetMinValue.
                    float max = -30000;
                    float min = 30000;
                    this.Chart[i].Series[0].Points.Clear();        // 首先清除Series中的Points

                    // From 200 points on, the history is read as a ring starting at m_StartPos.
                    // Indexes m_StartPos to m_HisPoint-1 come first, then 0 to m_StartPos-1. Below
                    // 200, indexes 0 to m_HisPoint-1 are read in order.
                    if (App.m_HisPoint >= 200)
                    {
                        for (int j = App.m_StartPos; j < App.m_HisPoint; j++)
                        {

                            vTemp = App.m_Hard[App.m_PV[i + CStart].HardIndex].m_HisTag[j].Value[App.m_PV[i + CStart].CSIndex];
                            // Values of 30000 or more and samples with time 0 are skipped. They
                            // add no point and do not affect max and min.
                            if (vTemp < 30000)
                            {
                                if (App.m_UpdataTime[j] != 0)
                                {
                                    // 首点特殊处理
                                    if (j == App.m_StartPos)
                                    {
                                        // Before the first sample, an extra point of the same
                                        // value is added at time / 60 * 60. With an integer time,
                                        // such as 3725, that rounds down to the whole minute,
                                        // 3720. It is added only when the first index passes both
                                        // filters.
                                        this.Chart[i].Series[0].Points.AddXY(time0.AddSeconds(Convert.ToDouble(App.m_UpdataTime[j] / 60 * 60)), vTemp);  // 通过AddXY方法添加X，Y坐标
                                    }
                                    this.Chart[i].Series[0].Points.AddXY(time0.AddSeconds(Convert.ToDouble(App.m_UpdataTime[j])), vTemp);  // 通过AddXY方法添加X，Y坐标
                                    if (max < vTemp)
                                    {
                                        max = vTemp;
                                    }
                                    if (min > vTemp)
                                    {
                                        min = vTemp;
                                    }
                                }
                            }
                        }
                    
                      
                        // The second half of the ring, the indexes before m_StartPos, adds no
                        // extra minute point.
                        for (int j = 0; j < App.m_StartPos; j++)
                        {
                            vTemp = App.m_Hard[App.m_PV[i + CStart].HardIndex].m_HisTag[j].Value[App.m_PV[i + CStart].CSIndex];
                            if (vTemp < 30000)
                            {
                                if (App.m_UpdataTime[j] != 0)
                                {
                                    this.Chart[i].Series[0].Points.AddXY(time0.AddSeconds(Convert.ToDouble(App.m_UpdataTime[j])), vTemp);  // 通过AddXY方法添加X，Y坐标
                                    if (max < vTemp)
                                    {
                                        max = vTemp;
                                    }
                                    if (min > vTemp)
                                    {
                                        min = vTemp;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < App.m_HisPoint; j++)
                        {

                            vTemp = App.m_Hard[App.m_PV[i + CStart].HardIndex].m_HisTag[j].Value[App.m_PV[i + CStart].CSIndex];
                            if (vTemp < 30000)
                            {
                                if (App.m_UpdataTime[j] != 0)
                                {
                                    // 首点特殊处理
                                    if (j == 0)
                                    {
                                        this.Chart[i].Series[0].Points.AddXY(time0.AddSeconds(Convert.ToDouble(App.m_UpdataTime[j] / 60 * 60)), vTemp);  // 通过AddXY方法添加X，Y坐标
                                    }
                                    this.Chart[i].Series[0].Points.AddXY(time0.AddSeconds(Convert.ToDouble(App.m_UpdataTime[j])), vTemp);  // 通过AddXY方法添加X，Y坐标
                                    if (max < vTemp)
                                    {
                                        max = vTemp;
                                    }
                                    if (min > vTemp)
                                    {
                                        min = vTemp;
                                    }
                                }
                            }
                        }
                    }
                    try
                    {
                        float vmax = App.GetMaxValue(max, min);
                        float vmin = App.GetMinValue(max, min);
                        // When the range is empty or inverted, the axis becomes a span of 20
                        // centred on vmax. vmin - (vmin - vmax) equals vmax. Example: vmax 50 and
                        // vmin 50 give an axis from 40 to 60.
                        if (vmin >= vmax)
                        {
                            vmin = vmin - (vmin - vmax) - 10;
                            vmax = vmax + 10;
                        }
                        // m_AutoScaleSize 1 fits the Y axis to the data. Any other value uses
                        // App's fixed m_MinValue to m_MaxValue range for every tile.
                        if (App.m_AutoScaleSize == 1)
                        {
                            this.Chart[i].ChartAreas[0].AxisY.Maximum = vmax;
                            this.Chart[i].ChartAreas[0].AxisY.Minimum = vmin;
                        }
                        else
                        {
                            this.Chart[i].ChartAreas[0].AxisY.Maximum = App.m_MaxValue;
                            this.Chart[i].ChartAreas[0].AxisY.Minimum = App.m_MinValue;
                        }
                    }
                    catch { }  
                }                
            }
        }
    
        /// <summary>
        /// Opens the size dialog modally over tile index, at that tile's screen position. It uses
        /// tile 0's size because ResetSize gives every tile the same size. The +39 is the toolbar
        /// height, because MetersFrame starts 39 px down the form. The dialog is kept in
        /// App.pWndSize while it is open and disposed after it closes.
        /// </summary>
        private void ShowSizeWnd(int index)
        {
            SizeWnd pWnd = new SizeWnd();
            pWnd.m_Xpos = Meter[index].Left;
            pWnd.m_Ypos = Meter[index].Top;
            pWnd.Width = Meter[0].Width;
            pWnd.Height = Meter[0].Height;
            pWnd.StartPosition = FormStartPosition.Manual;
            pWnd.Location = this.PointToScreen(new Point(pWnd.m_Xpos, pWnd.m_Ypos + 39));
            App.pWndSize = pWnd;

            pWnd.ShowDialog();
            pWnd.Dispose();
        }
        /// <summary>
        /// Only a left single click arms a pending press. It records which tile owns the label that
        /// was pressed.
        /// </summary>
        private void TitlesMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 1)
            {
                Label sd = sender as Label;
                m_MouseDown = sd.TabIndex;
            }
        }
        /// <summary>
        /// Converts the cursor position to MetersFrame coordinates by subtracting the 39 px
        /// toolbar. It returns the first visible tile whose bounds contain it, edges included, or
        /// -1.
        /// </summary>
        private int HitTestMeter()
        {
            Point hitPoint = this.PointToClient(MousePosition);
            hitPoint.Y = hitPoint.Y - 39;
            for(int i=0;i<64;i++)
            {
                if (Meter[i].Visible == true)
                {
                    if ((hitPoint.X >= Meter[i].Left) && (hitPoint.X <= Meter[i].Right) 
                        && (hitPoint.Y >= Meter[i].Top) && (hitPoint.Y <= Meter[i].Bottom))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Releasing on the same tile opens the size dialog and then regrids. Releasing on another
        /// visible tile swaps the two list entries, but only while the edit buttons are enabled.
        /// Example: m_Value 2, 4 columns, press on tile 1 and release on tile 6 calls SwitchPV(9,
        /// 14), then the page is refilled and the list saved.
        /// </summary>
        private void TitlesMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 1)
            {
                int MeterIndex = HitTestMeter();
                if (m_MouseDown == MeterIndex && m_MouseDown != -1)
                {
                    //显示坐标框
                    ShowSizeWnd(m_MouseDown);

                    this.ResetSize();
                }
                else if (m_MouseDown != MeterIndex && m_MouseDown != -1 && MeterIndex != -1 && this.ToolUpData.Enabled)
                {
                    int i = m_Value * m_CurColNums;
                    App.SwitchPV(m_MouseDown + i, MeterIndex + i);
                    SetShowPage();
                    App.SavePV();
                    
                }
                // The pending press is cleared on every left single-click release, even one that
                // lands outside all tiles.
                m_MouseDown = -1;
            }
        }
       
        private void MeterMouseDown(object sender, MouseEventArgs e)
        {
          
        }
        private void ChartMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left )
            {
                if (e.Clicks == 1)
                {
                   
                }
                else if (e.Clicks == 2)
                {
                    
                }
            }
        }

        private void WndMouseUp(object sender, MouseEventArgs e)
        {
          
        }

        private void MetersFrame_DragEnter(object sender, DragEventArgs e)
        {
           
        }

        private void MetersFrame_DragDrop(object sender, DragEventArgs e)
        {
            
        }

        /// <summary>
        /// Regrids whenever this handler gets a paint event.
        /// </summary>
        private void MetersFrame_Paint(object sender, PaintEventArgs e)
        {
            ResetSize();
     
        }

        private void UiSizeChanged(object sender, EventArgs e)
        {

        }

        private void ToolConfig_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Copies the moved splitter's distance to all 64 tiles so every tile keeps the same label
        /// and chart split. The copy is skipped while ResetSize holds m_LockReset.
        /// </summary>
        private void split_SplitterMoved(object sender, SplitterEventArgs e)
        {
            int i = 0;
            SplitContainer sp = sender as SplitContainer;
            
            if (m_LockReset == 1)
            {
                return;
            }
            MetersFrame.SuspendLayout();
            for (i = 0; i < 64; i++)
            {
                this.split[i].SplitterDistance = sp.SplitterDistance;                
            }
            MetersFrame.ResumeLayout();
        }

        /// <summary>
        /// After the modal settings dialog closes, reapplies App's colours, value font and name
        /// font to all 64 tiles, the same way the constructor first set them.
        /// </summary>
        private void ToolSet_Click(object sender, EventArgs e)
        {
            SetChart pWnd = new SetChart();
            App.pWndToolConfigSet = pWnd;
            pWnd.ShowDialog();
            for (int i = 0; i < 64;i++ )
            {
                this.Meter[i].BackColor = System.Drawing.Color.FromArgb(App.m_BackColor);
                this.Values[i].Font = new System.Drawing.Font("微软雅黑", App.m_FontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.Values[i].ForeColor = System.Drawing.Color.FromArgb(App.m_TextColor);
                this.Units[i].ForeColor = System.Drawing.Color.FromArgb(App.m_TextColor);
                this.Titles[i].ForeColor = System.Drawing.Color.FromArgb(App.m_TextColor);
                if (App.AutoChartColor == 1)
                {
                    this.Chart[i].BackColor = System.Drawing.Color.Transparent;
                }
                else
                {
                    this.Chart[i].BackColor = System.Drawing.Color.FromArgb(App.CColor);
                }

                Units[i].Height = App.NameFontSize * 2;
                Titles[i].Height = App.NameFontSize * 4 + 2;

                Units[i].Font = new System.Drawing.Font("微软雅黑", App.NameFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                Titles[i].Font = new System.Drawing.Font("微软雅黑", App.NameFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            }
        }

        /// <summary>
        /// Opens the size dialog at tile 0, then regrids with whatever size App now holds and
        /// repaints.
        /// </summary>
        private void ToolSize_Click(object sender, EventArgs e)
        {
            ShowSizeWnd(0);
            ResetSize();
            this.Invalidate();
        }
        private void ResetShow()
        {
            SetShowPage();
        }
        /// <summary>
        /// Recomputes the grid from App's tile size. It returns early, keeping the previous grid,
        /// when one tile does not fit with 2 px to spare or when more than 64 tiles would fit.
        /// Example: frame 803 x 610 with a 200 x 150 tile gives 803/206 = 3 columns of 267 px and
        /// 610/156 = 3 rows of 203 px, so each tile is 260 x 196.
        /// </summary>
        private void ResetSize()
        {
            
                try
                {
                    int i = 0;
                    if (App.m_MeterHeight > MetersFrame.Height - 2)
                    {
                        return;
                    }
                    if (App.m_MeterWidth > MetersFrame.Width - 2)
                    {
                        return;
                    }

                    int ColNums = MetersFrame.Width / (App.m_MeterWidth + 6);
                    int containWidth = MetersFrame.Width / ColNums;

                    int RowNums = MetersFrame.Height / (App.m_MeterHeight + 6);
                    int containHeight = MetersFrame.Height / RowNums;

                    // Only 64 tiles exist, so any grid with more slots than that is not applied.
                    if (ColNums * RowNums > 64)
                    {
                        return;
                    }

                    // The tag count is re-read on every regrid, so list changes from the toolbar
                    // buttons show here. m_MaxMeterRow is the number of tags divided by the number
                    // of columns, rounded up. Example: 20 tags in 3 columns need 7 rows.
                    m_MaxTagNums = GetCSNums();
                    m_CurColNums = ColNums;
                    m_CurRowNums = RowNums;
                    m_MaxMeterRow = m_MaxTagNums / ColNums;
                    if (m_MaxTagNums % ColNums != 0)
                    {
                        m_MaxMeterRow = m_MaxMeterRow + 1;
                    }

                    MetersFrame.SuspendLayout();
                    // Resizing tiles can move their splitters. The lock keeps split_SplitterMoved
                    // from copying those moves while the loop runs.
                    m_LockReset = 1;
                    for (i = 0; i < 64; i++)
                    {
                            this.Meter[i].Width = containWidth - 7;
                            this.Meter[i].Height = containHeight - 7;
                    }
                    ResetShow();
                    MetersFrame.ResumeLayout();
                    m_LockReset = 0;
                  
                }
                catch
                {
                   
                }            
        }

        /// <summary>
        /// Runs every 200 ms. It re-arms the wheel gate, counts ticks, and runs the full refresh on
        /// the very first tick and then every tenth tick, about every 2 s, counted from the last
        /// wheel event.
        /// </summary>
        private void TimerMain_Tick(object sender, EventArgs e)
        {
            m_EnableMouse = 0;
            if (m_MoveScale < 20)
            {
                m_MoveScale++;
            }
            if (m_MoveScale == 10)
            {
                m_MoveScale = 0;
                ResetSize();
                SetShowPage();
                SetChart();
            }

            if (m_Load == 0)
            {
                m_MoveScale = 0;
                ResetSize();
                SetShowPage();
                SetChart();
                m_Load = 1;
            }
        }

        /// <summary>
        /// m_MoveScale counts ticks up to 10 and then goes back to 0. m_Load is 0 until the first
        /// tick has run the initial refresh.
        /// </summary>
        private int m_MoveScale = 0;
        private int m_Load = 0;

        /// <summary>
        /// Regrids, has App reload the list order and save it, then regrids again so the tag count
        /// and row total match the reloaded list.
        /// </summary>
        private void ToolUpData_Click(object sender, EventArgs e)
        {
            ResetSize();
            App.LoadOrderPV();
            App.SavePV();
            ResetSize();
        }

        private void ToolBar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
           
        }

        /// <summary>
        /// Clears the list and reloads its order through App, in this sequence, then saves it. The
        /// regrid at the end picks up the new tag count.
        /// </summary>
        private void ToolClear_Click(object sender, EventArgs e)
        {
            App.ClearPV();
            App.SetUse0();
            App.LoadOrderPV();
            App.SavePV();
            App.SetUse(0);
            ResetSize();
        }

        /// <summary>
        /// Same sequence as ToolClear_Click but with the use flag 1 and no clear first. The regrid
        /// at the end shows the resulting list.
        /// </summary>
        private void ToolDefualt_Click(object sender, EventArgs e)
        {
            App.SetUse1();
            App.LoadOrderPV();
            App.SavePV();
            App.SetUse(1);
            ResetSize();
        }

        /// <summary>
        /// Toggles the three list-editing buttons together, keyed on ToolClear's state. They start
        /// disabled, and ToolUpData.Enabled also decides whether dragging between tiles swaps
        /// entries.
        /// </summary>
        private void ToolUser_Click(object sender, EventArgs e)
        {
            if (!ToolClear.Enabled)
            {
                ToolClear.Enabled = true;
                ToolUpData.Enabled = true;
                ToolDefualt.Enabled = true;
            }
            else
            {
                ToolClear.Enabled = false;
                ToolUpData.Enabled = false;
                ToolDefualt.Enabled = false;
            }
        }

        /// <summary>
        /// Lowers App.m_ZoomValue by one, but not below 1, then redraws the curves.
        /// </summary>
        private void ZoomAdd_Click(object sender, EventArgs e)
        {
            if (App.m_ZoomValue > 1)
            {
                App.m_ZoomValue = App.m_ZoomValue - 1;
            }
            SetChart();
        }

        /// <summary>
        /// Raises App.m_ZoomValue by one, up to 20, then redraws the curves.
        /// </summary>
        private void ZoomSub_Click(object sender, EventArgs e)
        {
            if (App.m_ZoomValue < 20)
            {
                App.m_ZoomValue = App.m_ZoomValue + 1;
            }
            SetChart();
        }

        private void MetersFrame_Paint_1(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Owns TimerMain, which is created with this container, so Dispose stops and frees the
        /// timer together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip ToolBar;
        private System.Windows.Forms.ToolStripButton ToolSet;
        private System.Windows.Forms.ToolStripButton ToolUpData;
        private System.Windows.Forms.ToolStripButton ToolSize;
        private System.Windows.Forms.ToolStripButton ToolClear;
        private System.Windows.Forms.ToolStripButton ToolDefualt;
        private System.Windows.Forms.ToolStripButton ToolUser;
        private System.Windows.Forms.Timer TimerMain;
        private System.Windows.Forms.ToolStripButton ZoomAdd;
        private System.Windows.Forms.ToolStripButton ZoomSub;
        private System.Windows.Forms.FlowLayoutPanel MetersFrame;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar is 39 px tall and MetersFrame starts at y 39. ShowSizeWnd and HitTestMeter
        /// both rely on that offset. The timer starts enabled at 200 ms, and the three edit buttons
        /// start disabled until ToolUser toggles them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolConfig));
            this.ToolBar = new System.Windows.Forms.ToolStrip();
            this.ToolSet = new System.Windows.Forms.ToolStripButton();
            this.ToolSize = new System.Windows.Forms.ToolStripButton();
            this.ToolUser = new System.Windows.Forms.ToolStripButton();
            this.ZoomAdd = new System.Windows.Forms.ToolStripButton();
            this.ZoomSub = new System.Windows.Forms.ToolStripButton();
            this.ToolUpData = new System.Windows.Forms.ToolStripButton();
            this.ToolClear = new System.Windows.Forms.ToolStripButton();
            this.ToolDefualt = new System.Windows.Forms.ToolStripButton();
            this.TimerMain = new System.Windows.Forms.Timer(this.components);
            this.MetersFrame = new System.Windows.Forms.FlowLayoutPanel();
            this.ToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBar
            // 
            this.ToolBar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolSet,
            this.ToolSize,
            this.ToolUser,
            this.ZoomAdd,
            this.ZoomSub,
            this.ToolUpData,
            this.ToolClear,
            this.ToolDefualt});
            this.ToolBar.Location = new System.Drawing.Point(0, 0);
            this.ToolBar.Name = "ToolBar";
            this.ToolBar.Size = new System.Drawing.Size(803, 39);
            this.ToolBar.TabIndex = 0;
            this.ToolBar.Text = "toolStrip1";
            this.ToolBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolBar_ItemClicked);
            // 
            // ToolSet
            // 
            this.ToolSet.Image = ((System.Drawing.Image)(resources.GetObject("ToolSet.Image")));
            this.ToolSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolSet.Name = "ToolSet";
            this.ToolSet.Size = new System.Drawing.Size(92, 36);
            this.ToolSet.Text = "界面设置";
            this.ToolSet.Click += new System.EventHandler(this.ToolSet_Click);
            // 
            // ToolSize
            // 
            this.ToolSize.Image = ((System.Drawing.Image)(resources.GetObject("ToolSize.Image")));
            this.ToolSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolSize.Name = "ToolSize";
            this.ToolSize.Size = new System.Drawing.Size(92, 36);
            this.ToolSize.Text = "修改尺寸";
            this.ToolSize.Click += new System.EventHandler(this.ToolSize_Click);
            // 
            // ToolUser
            // 
            this.ToolUser.Image = ((System.Drawing.Image)(resources.GetObject("ToolUser.Image")));
            this.ToolUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolUser.Name = "ToolUser";
            this.ToolUser.Size = new System.Drawing.Size(92, 36);
            this.ToolUser.Text = "编辑列表";
            this.ToolUser.Click += new System.EventHandler(this.ToolUser_Click);
            // 
            // ZoomAdd
            // 
            this.ZoomAdd.Image = ((System.Drawing.Image)(resources.GetObject("ZoomAdd.Image")));
            this.ZoomAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomAdd.Name = "ZoomAdd";
            this.ZoomAdd.Size = new System.Drawing.Size(92, 36);
            this.ZoomAdd.Text = "放大曲线";
            this.ZoomAdd.Click += new System.EventHandler(this.ZoomAdd_Click);
            // 
            // ZoomSub
            // 
            this.ZoomSub.Image = ((System.Drawing.Image)(resources.GetObject("ZoomSub.Image")));
            this.ZoomSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomSub.Name = "ZoomSub";
            this.ZoomSub.Size = new System.Drawing.Size(92, 36);
            this.ZoomSub.Text = "缩小曲线";
            this.ZoomSub.Click += new System.EventHandler(this.ZoomSub_Click);
            // 
            // ToolUpData
            // 
            this.ToolUpData.Enabled = false;
            this.ToolUpData.Image = ((System.Drawing.Image)(resources.GetObject("ToolUpData.Image")));
            this.ToolUpData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolUpData.Name = "ToolUpData";
            this.ToolUpData.Size = new System.Drawing.Size(92, 36);
            this.ToolUpData.Text = "重载排序";
            this.ToolUpData.Click += new System.EventHandler(this.ToolUpData_Click);
            // 
            // ToolClear
            // 
            this.ToolClear.Enabled = false;
            this.ToolClear.Image = ((System.Drawing.Image)(resources.GetObject("ToolClear.Image")));
            this.ToolClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolClear.Name = "ToolClear";
            this.ToolClear.Size = new System.Drawing.Size(92, 36);
            this.ToolClear.Text = "清空列表";
            this.ToolClear.Click += new System.EventHandler(this.ToolClear_Click);
            // 
            // ToolDefualt
            // 
            this.ToolDefualt.Enabled = false;
            this.ToolDefualt.Image = ((System.Drawing.Image)(resources.GetObject("ToolDefualt.Image")));
            this.ToolDefualt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolDefualt.Name = "ToolDefualt";
            this.ToolDefualt.Size = new System.Drawing.Size(92, 36);
            this.ToolDefualt.Text = "默认列表";
            this.ToolDefualt.Click += new System.EventHandler(this.ToolDefualt_Click);
            // 
            // TimerMain
            // 
            this.TimerMain.Enabled = true;
            this.TimerMain.Interval = 200;
            this.TimerMain.Tick += new System.EventHandler(this.TimerMain_Tick);
            // 
            // MetersFrame
            // 
            this.MetersFrame.AutoSize = true;
            this.MetersFrame.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MetersFrame.BackColor = System.Drawing.SystemColors.Control;
            this.MetersFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MetersFrame.Location = new System.Drawing.Point(0, 39);
            this.MetersFrame.Margin = new System.Windows.Forms.Padding(0);
            this.MetersFrame.Name = "MetersFrame";
            this.MetersFrame.Size = new System.Drawing.Size(803, 610);
            this.MetersFrame.TabIndex = 6;
            this.MetersFrame.Paint += new System.Windows.Forms.PaintEventHandler(this.MetersFrame_Paint_1);
            // 
            // ToolConfig
            // 
            this.ClientSize = new System.Drawing.Size(803, 649);
            this.Controls.Add(this.MetersFrame);
            this.Controls.Add(this.ToolBar);
            this.Name = "ToolConfig";
            this.Text = "实时曲线监控";
            this.Load += new System.EventHandler(this.ToolConfig_Load);
            this.ResizeEnd += new System.EventHandler(this.UiSizeChanged);
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
    } // end of class ToolConfig
} // end of namespace PriviTo
