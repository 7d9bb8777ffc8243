/*
 * Shows trend curves for one device's parameters. A device list feeds a channel list with check
 * boxes, and a one-second timer redraws the checked channels from the shared App history arrays.
 * Trend_Load creates 48 spline series and sets the toolbar captions for the language. LoadHard
 * fills the device list, and picking a device rebuilds the channel list and sets m_SelectHard,
 * which SetChart then reads. Series, channel nodes and App.m_LineColor entries are matched by list
 * position. Printing renders the chart to a bitmap and fits it onto a landscape page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace PriviTo
{
    public class TrendChart : System.Windows.Forms.Form
    {
        /// <summary>
        /// Index into App.m_Hard of the device picked in TreeHardView. It starts at 0 until a
        /// device node is selected, and SetChart reads all history through it.
        /// </summary>
        private int m_SelectHard;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip ToolBar;
        private System.Windows.Forms.ToolStripButton ToolSet;
        private System.Windows.Forms.ToolStripButton ZoomAdd;
        private System.Windows.Forms.ToolStripButton ZoomSub;
        private System.Windows.Forms.ToolStripButton ToolUpData;
        private System.Windows.Forms.Panel PannelM;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartMain;
        private System.Windows.Forms.TreeView TreeChannelView;
        private System.Windows.Forms.TreeView TreeHardView;
        private System.Windows.Forms.ToolStripButton ToolPrint;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Timer timerM;
        /// <summary>
        /// One series per possible channel, created once in Trend_Load. Series i is drawn for the
        /// i-th node of TreeChannelView, so this fixed size of 48 caps how many listed channels can
        /// be plotted.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Series[] Series = new System.Windows.Forms.DataVisualization.Charting.Series[48];
        /// <summary>
        /// Last rendered image of the chart. This form owns it and disposes the old bitmap before
        /// each new render.
        /// </summary>
        private Bitmap ChartMap = null;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        public TrendChart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the 48 series and then fills the device list. The chart-wide settings inside the
        /// loop are the same on every pass; only the series lines depend on i. The area name
        /// "ChartArea1" must match the chart area created in InitializeComponent.
        /// </summary>
        private void Trend_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < 48; i++)
            {
                Series[i] = new System.Windows.Forms.DataVisualization.Charting.Series();
                Series[i].BorderWidth = 2;
                Series[i].ChartArea = "ChartArea1";
                Series[i].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                Series[i].Name = "Series" + i.ToString();
                this.ChartMain.Series.Add(Series[i]);

                this.ChartMain.Size = new System.Drawing.Size(300, 236);
                this.ChartMain.TabIndex = i;
                this.ChartMain.Text = "Chart" + i.ToString();
                this.ChartMain.Dock = DockStyle.Fill; 
                
                // X values are DateTime, so axis labels show date and time down to seconds.
                this.ChartMain.ChartAreas[0].AxisX.LabelStyle.Format = "yyyy-MM-dd-HH:mm:ss";

                this.ChartMain.Series[i].XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
                this.ChartMain.Series[i].Points.Clear();

                this.ChartMain.ChartAreas[0].AxisX.MajorGrid.LineColor = System.Drawing.Color.Transparent;           //去掉网格
                this.ChartMain.ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.Color.Transparent;

                this.ChartMain.ChartAreas[0].AxisX.IsMarginVisible = false;                                                      //增加这一行 经过测试，就不留白了
                this.ChartMain.ChartAreas[0].AxisX.MajorTickMark.Interval = 0;
                this.ChartMain.ChartAreas[0].BackColor = System.Drawing.Color.Transparent;
                this.ChartMain.Legends[0].BackColor = System.Drawing.Color.Transparent;
            }

            // Language 0 and 1 give Chinese captions in simplified and traditional characters, and
            // 2 gives English. Any other value keeps the captions set in InitializeComponent.
            switch(App.m_Language)
            {
                case 0:
                    ToolSet.Text = "界面设置";
                    ZoomAdd.Text = "放大曲线";
                    ZoomSub.Text = "缩小曲线";
                    ToolUpData.Text = "刷新界面";
                    ToolPrint.Text = "打印曲线";
                    break;
                case 1:
                    ToolSet.Text = "界面設置";
                    ZoomAdd.Text = "放大曲線";
                    ZoomSub.Text = "縮小曲線";
                    ToolUpData.Text = "刷新界面";
                    ToolPrint.Text = "打印曲線";
                    break;
                case 2:
                    ToolSet.Text = "Set";
                    ZoomAdd.Text = "Zoom In";
                    ZoomSub.Text = "Zoom Out";
                    ToolUpData.Text = "Refresh";
                    ToolPrint.Text = "Print";
                    break;
            }
           
            LoadHard();
        }

        private void mChart_Click(object sender, EventArgs e)
        {

        }

        private void chartListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces the placeholder nodes with one node per device whose IsUse is 1. The node Name
        /// is the device's index in App.m_Hard, and TreeHardView_AfterSelect parses it back. Unused
        /// device slots are skipped, so node positions need not equal device indices.
        /// </summary>
        private void LoadHard()
        {
            TreeHardView.Nodes.Clear();
            int i=0;    

            for (i = 0; i < App.m_HardNum; i++)
            {
                if (App.m_Hard[i].IsUse==1)
                {
                    System.Windows.Forms.TreeNode mnode = new System.Windows.Forms.TreeNode();
                    mnode.Name = i.ToString();
                    mnode.Text = App.m_Hard[i].HardName;
                    TreeHardView.Nodes.Add(mnode);
                }
            }

            System.Threading.Thread.Sleep(1);
        }

        /// <summary>
        /// With AutoChartColor 1 the chart background is transparent; otherwise it is App.CColor.
        /// The chart area is transparent in both cases.
        /// </summary>
        private void LoadChart()
        {
            ChartMain.BackColor = System.Drawing.Color.FromArgb(App.CColor);
           

            if (App.AutoChartColor == 1)
            {
                ChartMain.BackColor = Color.Transparent;

            }
            else
            {
                ChartMain.BackColor = System.Drawing.Color.FromArgb(App.CColor);
            }
            ChartMain.ChartAreas[0].BackColor = Color.Transparent;
            
        }

        private void ToolUpData_Click(object sender, EventArgs e)
        {
            LoadHard();
            LoadChart();
        }

        /// <summary>
        /// Finds the selected device node, puts its name in the main title and stores its index in
        /// m_SelectHard. It then lists only parameters with RegType 0 whose RegChannel is below
        /// HardMaxChannel. n counts the nodes added, so the k-th listed channel gets colour
        /// m_LineColor[n], not m_LineColor[k]. New nodes start unchecked, so SetChart shows no
        /// curve until a box is ticked.
        /// </summary>
        private void TreeHardView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            int i;
            int n;

            foreach (TreeNode var in TreeHardView.Nodes)
            {
                if (var.IsSelected)
                {
                    i = int.Parse(var.Name.ToString());
                    ChartMain.Titles[0].Text = var.Text;
                  
                    m_SelectHard = i;

                    TreeChannelView.Nodes.Clear();

                    n = 0;                
                  
                    for (int k = 0; k < App.m_Hard[i].ParmNums; k++)
                    {
                        if (App.m_Hard[i].m_HardCS[k].RegType == 0 && App.m_Hard[i].m_HardCS[k].RegChannel < App.m_Hard[i].HardMaxChannel)
                        {
                            System.Windows.Forms.TreeNode mnode = new System.Windows.Forms.TreeNode();
                            // The node Name holds the parameter index k; SetChart reads the
                            // channel's values through it. Colours go by list position, here, in
                            // the colour picker and in SetChart.
                            mnode.Name = k.ToString();
                            mnode.Text = App.m_Hard[i].m_HardCS[k].CSName;

                            mnode.ForeColor = Color.FromArgb(App.m_LineColor[n]);
                            mnode.Checked = false;
                            TreeChannelView.Nodes.Add(mnode);
                            n++;
                        }
               
                    }
                   
                }
            }
        }

        private void TreeChannelView_AfterSelect(object sender, TreeViewEventArgs e)
        {       
        }

        /// <summary>
        /// Runs on double-click. If the colour dialog returns OK, the first selected channel node
        /// takes the colour, it is stored at that node's position in App.m_LineColor, and
        /// App.SetSystemInfo is called. Cancelling changes nothing.
        /// </summary>
        private void TreeChannelView_Click(object sender, EventArgs e)
        {
            Color color1= new Color();
            if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                color1 = colorDialog1.Color;
                foreach (TreeNode var in TreeChannelView.Nodes)
                {
                    if (var.IsSelected)
                    {
                        int i;
                        i = var.Index;
                        var.ForeColor = color1;
                        App.m_LineColor[i] = color1.ToArgb();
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
        /// Opens the settings form modally, then reloads the device list and chart colours once it
        /// closes.
        /// </summary>
        private void ToolSet_Click(object sender, EventArgs e)
        {
            SetChart xform = new SetChart();
            xform.ShowDialog();

            LoadHard();
            LoadChart();
        
        }

        /// <summary>
        /// Redraws every checked channel of the selected device from scratch; the timer calls it
        /// each second. Series are first enabled or disabled by node position. Series j is enabled
        /// only when node j exists and is checked, so Nodes[i] below is always in range.
        /// </summary>
        private void SetChart()
        {
            int j = 0;
            foreach (TreeNode node in TreeChannelView.Nodes)
            {
                if (node.Checked)
                {
                    Series[j].Color = System.Drawing.Color.FromArgb(App.m_LineColor[j]);
                    Series[j].Enabled = true;
                }
                else
                {
                    Series[j].Enabled = false;
                }
                j++;     
            }
            // Series past the last channel node are always disabled, even if an earlier device
            // listed more channels.
            for (int k = j; k < 48; k++ )
            {
                Series[k].Enabled = false;
            }    
        
       

            // The Unix epoch in local time. Adding the stored seconds to it gives the local
            // timestamp of each history slot.
            System.DateTime mStartime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));

            float ParmValue = 0.0f;
            // These start outside any accepted value, so the first accepted value replaces both.
            // They collect over all enabled series, so the subtitle and the auto-scaled axis cover
            // every checked channel together.
            float MaxParmValue = -30000f;
            float MinParmValue = 30000f;
            long StartTime = 0;
            long EndTime = 0;
         
            for (int i = 0; i < 48; i++)
            {
                if (Series[i].Enabled)
                {
                    ChartMain.Series[i].Points.Clear();
                    // Series i shows the channel of the i-th node, whose parameter index is the
                    // node's Name: its name is the legend and its values are plotted.
                    int k = int.Parse(TreeChannelView.Nodes[i].Name);
                    ChartMain.Series[i].LegendText =  App.m_Hard[m_SelectHard].m_HardCS[k].CSName;

                    // Below 200 history points, slots 0 to m_HisPoint-1 are read in order.
                    // Otherwise the slots are read from m_StartPos to the end and then from 0 up
                    // to m_StartPos. For example, m_StartPos 50 with 200 points reads 50..199 and
                    // then 0..49.
                    if (App.m_HisPoint < 200)
                    {
                        for (j = 0; j < App.m_HisPoint; j++)
                        {
                            ParmValue = App.m_Hard[m_SelectHard].m_HisTag[j].Value[k];

                            // Values of 30000 or more and slots with a zero time are skipped as
                            // empty, and so is the device while ErrorNum is 8 or more, here and in
                            // the wrapped branch below.
                            if (ParmValue < 30000 && App.m_UpdataTime[j] != 0 && App.m_Hard[m_SelectHard].ErrorNum < 8)
                            {
                                if (j == 0)
                                {
                                    // Integer division rounds the first slot's time down to a
                                    // whole minute, so 3725 gives a point at 3720 before the real
                                    // point at 3725. StartTime is set only when that first slot is
                                    // accepted; otherwise it keeps its earlier value.
                                    ChartMain.Series[i].Points.AddXY(mStartime.AddSeconds(App.m_UpdataTime[j] / 60 * 60), ParmValue);
                                    StartTime = App.m_UpdataTime[j];
                                }
                                EndTime = App.m_UpdataTime[j];
                                ChartMain.Series[i].Points.AddXY(mStartime.AddSeconds(App.m_UpdataTime[j]), ParmValue);
                                if (MaxParmValue < ParmValue)
                                {
                                    MaxParmValue = ParmValue;
                                }
                                if (MinParmValue > ParmValue)
                                {
                                    MinParmValue = ParmValue;
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch treats m_StartPos as the first slot in time order. Only that
                        // slot adds the minute-rounded point and sets StartTime.
                        for (j = App.m_StartPos; j < App.m_HisPoint; j++)
                        {
                            ParmValue = App.m_Hard[m_SelectHard].m_HisTag[j].Value[k];
                            if (ParmValue < 30000 && App.m_UpdataTime[j] != 0 && App.m_Hard[m_SelectHard].ErrorNum < 8)
                            {
                                if (j == App.m_StartPos)
                                {
                                    ChartMain.Series[i].Points.AddXY(mStartime.AddSeconds(App.m_UpdataTime[j] / 60 * 60), ParmValue);
                                    StartTime = App.m_UpdataTime[j];
                                }
                                EndTime = App.m_UpdataTime[j];
                                ChartMain.Series[i].Points.AddXY(mStartime.AddSeconds(App.m_UpdataTime[j]), ParmValue);
                                if (MaxParmValue < ParmValue)
                                {
                                    MaxParmValue = ParmValue;
                                }
                                if (MinParmValue > ParmValue)
                                {
                                    MinParmValue = ParmValue;
                                }
                            }
                        }

                        // The slots before m_StartPos come after the ones above, so EndTime ends
                        // as the last accepted slot in this part.
                        for (j = 0; j < App.m_StartPos; j++)
                        {
                            ParmValue = App.m_Hard[m_SelectHard].m_HisTag[j].Value[k];
                            if (ParmValue < 30000 && App.m_UpdataTime[j] != 0 && App.m_Hard[m_SelectHard].ErrorNum < 8)
                            {

                                ChartMain.Series[i].Points.AddXY(mStartime.AddSeconds(App.m_UpdataTime[j]), ParmValue);
                                EndTime = App.m_UpdataTime[j];
                                if (MaxParmValue < ParmValue)
                                {
                                    MaxParmValue = ParmValue;
                                }
                                if (MinParmValue > ParmValue)
                                {
                                    MinParmValue = ParmValue;
                                }
                            }
                        }
                    }
                }
            }

            // If any step here throws, the exception is dropped, and the axis limits and subtitle
            // may be left unchanged.
            try
            {
                // App.GetMaxValue and App.GetMinValue get the combined maximum and minimum of all
                // plotted values. When nothing was accepted, they get -30000 and 30000.
                float topvalue = App.GetMaxValue(MaxParmValue, MinParmValue);
                float downvalue = App.GetMinValue(MaxParmValue, MinParmValue);
                // If the range is empty or inverted, it becomes topvalue-10 to topvalue+10. For
                // example, top 20 and down 25 give down 25-5-10=10 and top 30.
                if (downvalue >= topvalue)
                {
                    downvalue = downvalue - (downvalue - topvalue) - 10;
                    topvalue = topvalue + 10;
                }
                // With m_AutoScaleSize 1 the Y axis uses the computed range; any other value uses
                // the fixed App.m_MaxValue and App.m_MinValue.
                if (App.m_AutoScaleSize == 1)
                {
                    ChartMain.ChartAreas[0].AxisY.Maximum = (float)topvalue;
                    ChartMain.ChartAreas[0].AxisY.Minimum = (float)downvalue;
                }
                else
                {
                    ChartMain.ChartAreas[0].AxisY.Maximum = App.m_MaxValue;
                    ChartMain.ChartAreas[0].AxisY.Minimum = App.m_MinValue;
                }


                // The subtitle shows start and end times as epoch plus seconds, and the combined
                // max and min with three decimals. With no accepted values, the times show the
                // epoch itself and the values show -30000.000 and 30000.000.
                switch (App.m_Language)
                {
                    case 0:
                        {
                            String Text1 = "开始时间:" + mStartime.AddSeconds(StartTime).ToString();
                            Text1 += " 结束时间:";
                            Text1 += mStartime.AddSeconds(EndTime).ToString();
                            Text1 += " 最大值:";
                            Text1 += MaxParmValue.ToString("0.000");
                            Text1 += " 最小值:";
                            Text1 += MinParmValue.ToString("0.000");
                            ChartMain.Titles[1].Text = Text1;
                        }
                        break;
                    case 1:
                        {
                            String Text1 = "開始時間:" + mStartime.AddSeconds(StartTime).ToString();
                            Text1 += " 結束時間:";
                            Text1 += mStartime.AddSeconds(EndTime).ToString();
                            Text1 += " 最大值:";
                            Text1 += MaxParmValue.ToString("0.000");
                            Text1 += " 最小值:";
                            Text1 += MinParmValue.ToString("0.000");
                            ChartMain.Titles[1].Text = Text1;
                        }
                        break;
                    case 2:
                        {
                            String Text1 = "Start time:" + mStartime.AddSeconds(StartTime).ToString();
                            Text1 += " End time:";
                            Text1 += mStartime.AddSeconds(EndTime).ToString();
                            Text1 += " Max:";
                            Text1 += MaxParmValue.ToString("0.000");
                            Text1 += " Minimum:";
                            Text1 += MinParmValue.ToString("0.000");
                            ChartMain.Titles[1].Text = Text1;
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        private void timerM_Tick(object sender, EventArgs e)
        {
            SetChart();    
        }

        /// <summary>
        /// Lowers App.m_ZoomValue by one, never below 1, and redraws.
        /// </summary>
        private void ZoomAdd_Click(object sender, EventArgs e)
        {
            if (App.m_ZoomValue>1)
            {
                App.m_ZoomValue--;
            }
            SetChart();    
        }

        /// <summary>
        /// Raises App.m_ZoomValue by one, never above 20, and redraws; the two zoom buttons keep it
        /// within 1 to 20.
        /// </summary>
        private void ZoomSub_Click(object sender, EventArgs e)
        {
            if(App.m_ZoomValue<20)
            {
              App.m_ZoomValue++;
            }
         
            SetChart();  

        }

        /// <summary>
        /// Renders the chart at its current on-screen size into a new bitmap. The previous one is
        /// disposed first.
        /// </summary>
        private void CaptureScreen()
        {
            if (ChartMap != null)
            {
                ChartMap.Dispose();
            }
            ChartMap = new Bitmap(ChartMain.Width, ChartMain.Height);
            ChartMain.DrawToBitmap(ChartMap, ChartMain.ClientRectangle);
        }

        /// <summary>
        /// Sets landscape with zero margins, captures the chart and prints only if the print dialog
        /// returns OK. CaptureScreen must run before Print, because printDocument1_PrintPage
        /// disposes ChartMap without checking for null.
        /// </summary>
        private void ToolPrint_Click(object sender, EventArgs e)
        {
            printDocument1.DefaultPageSettings.Landscape = true;
            printDocument1.DefaultPageSettings.Margins.Left = 0;
            printDocument1.DefaultPageSettings.Margins.Top = 0;
            printDocument1.DefaultPageSettings.Margins.Bottom = 0;
            printDocument1.DefaultPageSettings.Margins.Right = 0;
           
            CaptureScreen();

                DialogResult dia = printDialog1.ShowDialog();
                if (dia == DialogResult.OK)
                {
                    printDocument1.Print();

                }

        }
        /// <summary>
        /// Renders the chart again and fits it to the page. If the chart is smaller than the page
        /// both ways, it is drawn at natural size and centred. For example, a 1100x850 page and a
        /// 962x624 chart give an offset of 69 and 113. Otherwise it is scaled by the smaller of the
        /// width and height ratios and drawn from the corner.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int nw = e.PageBounds.Width;
            int nh = e.PageBounds.Height;
            if (ChartMain.Height < nh && ChartMain.Width < nw)
            {
                float AddW = nw - ChartMain.Width;
                float AddH = nh - ChartMain.Height;
                ChartMap.Dispose();
                ChartMap = new Bitmap(ChartMain.Width, ChartMain.Height);
                ChartMain.DrawToBitmap(ChartMap, ChartMain.ClientRectangle);
                e.Graphics.DrawImage(ChartMap, AddW / 2, AddH / 2, ChartMain.Width, ChartMain.Height);

                return;
            }
            float bl1 = (float)nw / ChartMain.Width;
            float bl2 = (float)nh / ChartMain.Height;
            ChartMap.Dispose();
            ChartMap = new Bitmap(ChartMain.Width, ChartMain.Height);
            ChartMain.DrawToBitmap(ChartMap, ChartMain.ClientRectangle);
            // For an 800x600 page and a 962x624 chart, bl1 is about 0.832 and bl2 about 0.962. The
            // width ratio wins, so the image is 800 wide and about 519 high.
            if (bl1 < bl2)
            {
                e.Graphics.DrawImage(ChartMap, 0, 0, e.PageBounds.Width, ChartMain.Height * (bl1));
            }
            else
            {
                e.Graphics.DrawImage(ChartMap, 0, 0, ChartMain.Width * bl2, nh);
            }
        }

        private void ToolBar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer components, which include timerM, then the form. ChartMap is not
        /// released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and event wiring for the form. TreeHardView's two placeholder nodes are replaced
        /// by LoadHard, and Titles[0] and Titles[1] are the main title and the subtitle. timerM
        /// starts enabled with a 1000 ms interval, so SetChart runs every second from load. The
        /// channel list's DoubleClick goes to TreeChannelView_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrendChart));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("节点0");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("节点1");
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.ToolBar = new System.Windows.Forms.ToolStrip();
            this.ToolSet = new System.Windows.Forms.ToolStripButton();
            this.ZoomAdd = new System.Windows.Forms.ToolStripButton();
            this.ZoomSub = new System.Windows.Forms.ToolStripButton();
            this.ToolUpData = new System.Windows.Forms.ToolStripButton();
            this.ToolPrint = new System.Windows.Forms.ToolStripButton();
            this.PannelM = new System.Windows.Forms.Panel();
            this.TreeChannelView = new System.Windows.Forms.TreeView();
            this.TreeHardView = new System.Windows.Forms.TreeView();
            this.ChartMain = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.timerM = new System.Windows.Forms.Timer(this.components);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.ToolBar.SuspendLayout();
            this.PannelM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMain)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolBar
            // 
            this.ToolBar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolSet,
            this.ZoomAdd,
            this.ZoomSub,
            this.ToolUpData,
            this.ToolPrint});
            this.ToolBar.Location = new System.Drawing.Point(0, 0);
            this.ToolBar.Name = "ToolBar";
            this.ToolBar.Size = new System.Drawing.Size(1155, 39);
            this.ToolBar.TabIndex = 3;
            this.ToolBar.Text = "toolStrip1";
            this.ToolBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolBar_ItemClicked);
            // 
            // ToolSet
            // 
            this.ToolSet.Image = ((System.Drawing.Image)(resources.GetObject("ToolSet.Image")));
            this.ToolSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolSet.Name = "ToolSet";
            this.ToolSet.Size = new System.Drawing.Size(89, 36);
            this.ToolSet.Text = "界面设置";
            this.ToolSet.Click += new System.EventHandler(this.ToolSet_Click);
            // 
            // ZoomAdd
            // 
            this.ZoomAdd.Image = ((System.Drawing.Image)(resources.GetObject("ZoomAdd.Image")));
            this.ZoomAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomAdd.Name = "ZoomAdd";
            this.ZoomAdd.Size = new System.Drawing.Size(89, 36);
            this.ZoomAdd.Text = "放大曲线";
            this.ZoomAdd.Click += new System.EventHandler(this.ZoomAdd_Click);
            // 
            // ZoomSub
            // 
            this.ZoomSub.Image = ((System.Drawing.Image)(resources.GetObject("ZoomSub.Image")));
            this.ZoomSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomSub.Name = "ZoomSub";
            this.ZoomSub.Size = new System.Drawing.Size(89, 36);
            this.ZoomSub.Text = "缩小曲线";
            this.ZoomSub.Click += new System.EventHandler(this.ZoomSub_Click);
            // 
            // ToolUpData
            // 
            this.ToolUpData.Image = ((System.Drawing.Image)(resources.GetObject("ToolUpData.Image")));
            this.ToolUpData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolUpData.Name = "ToolUpData";
            this.ToolUpData.Size = new System.Drawing.Size(89, 36);
            this.ToolUpData.Text = "刷新界面";
            this.ToolUpData.Click += new System.EventHandler(this.ToolUpData_Click);
            // 
            // ToolPrint
            // 
            this.ToolPrint.Image = ((System.Drawing.Image)(resources.GetObject("ToolPrint.Image")));
            this.ToolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolPrint.Name = "ToolPrint";
            this.ToolPrint.Size = new System.Drawing.Size(89, 36);
            this.ToolPrint.Text = "打印曲线";
            this.ToolPrint.Click += new System.EventHandler(this.ToolPrint_Click);
            // 
            // PannelM
            // 
            this.PannelM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.PannelM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PannelM.Controls.Add(this.TreeChannelView);
            this.PannelM.Controls.Add(this.TreeHardView);
            this.PannelM.Dock = System.Windows.Forms.DockStyle.Left;
            this.PannelM.Location = new System.Drawing.Point(0, 39);
            this.PannelM.Name = "PannelM";
            this.PannelM.Padding = new System.Windows.Forms.Padding(2);
            this.PannelM.Size = new System.Drawing.Size(193, 624);
            this.PannelM.TabIndex = 4;
            // 
            // TreeChannelView
            // 
            this.TreeChannelView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TreeChannelView.CheckBoxes = true;
            this.TreeChannelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeChannelView.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TreeChannelView.ForeColor = System.Drawing.Color.Navy;
            this.TreeChannelView.FullRowSelect = true;
            this.TreeChannelView.ItemHeight = 25;
            this.TreeChannelView.LineColor = System.Drawing.Color.White;
            this.TreeChannelView.Location = new System.Drawing.Point(2, 90);
            this.TreeChannelView.Margin = new System.Windows.Forms.Padding(5);
            this.TreeChannelView.Name = "TreeChannelView";
            this.TreeChannelView.ShowRootLines = false;
            this.TreeChannelView.Size = new System.Drawing.Size(185, 528);
            this.TreeChannelView.TabIndex = 16;
            this.TreeChannelView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeChannelView_AfterSelect);
            this.TreeChannelView.DoubleClick += new System.EventHandler(this.TreeChannelView_Click);
            // 
            // TreeHardView
            // 
            this.TreeHardView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.TreeHardView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TreeHardView.Dock = System.Windows.Forms.DockStyle.Top;
            this.TreeHardView.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TreeHardView.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.TreeHardView.FullRowSelect = true;
            this.TreeHardView.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.TreeHardView.Location = new System.Drawing.Point(2, 2);
            this.TreeHardView.Name = "TreeHardView";
            treeNode1.Name = "节点0";
            treeNode1.Text = "节点0";
            treeNode2.Name = "节点1";
            treeNode2.Text = "节点1";
            this.TreeHardView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.TreeHardView.ShowLines = false;
            this.TreeHardView.Size = new System.Drawing.Size(185, 88);
            this.TreeHardView.TabIndex = 14;
            this.TreeHardView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeHardView_AfterSelect);
            // 
            // ChartMain
            // 
            chartArea1.Name = "ChartArea1";
            this.ChartMain.ChartAreas.Add(chartArea1);
            this.ChartMain.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            legend1.IsTextAutoFit = false;
            legend1.Name = "Legend34";
            this.ChartMain.Legends.Add(legend1);
            this.ChartMain.Location = new System.Drawing.Point(193, 39);
            this.ChartMain.Name = "ChartMain";
            this.ChartMain.Size = new System.Drawing.Size(962, 624);
            this.ChartMain.TabIndex = 5;
            this.ChartMain.Text = "MainChart";
            title1.Font = new System.Drawing.Font("华文细黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            title1.ForeColor = System.Drawing.Color.Navy;
            title1.Name = "Title1";
            title2.Font = new System.Drawing.Font("微软雅黑", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            title2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            title2.Name = "Title2";
            this.ChartMain.Titles.Add(title1);
            this.ChartMain.Titles.Add(title2);
            this.ChartMain.Click += new System.EventHandler(this.ChartMain_Click);
            // 
            // timerM
            // 
            this.timerM.Enabled = true;
            this.timerM.Interval = 1000;
            this.timerM.Tick += new System.EventHandler(this.timerM_Tick);
            // 
            // printDocument1
            // 
            this.printDocument1.OriginAtMargins = true;
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printDialog1
            // 
            this.printDialog1.AllowCurrentPage = true;
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.ShowIcon = false;
            this.printPreviewDialog1.UseAntiAlias = true;
            this.printPreviewDialog1.Visible = false;
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            // 
            // TrendChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1155, 663);
            this.Controls.Add(this.ChartMain);
            this.Controls.Add(this.PannelM);
            this.Controls.Add(this.ToolBar);
            this.Name = "Trend";
            this.Text = "Trend";
            this.Load += new System.EventHandler(this.Trend_Load);
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.PannelM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
