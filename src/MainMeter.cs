/*
 * Shows the devices in App.m_Hard as a pageable grid of panels, one panel per device, each split
 * into cells that show that device's channel values. A pool of 64 panels is built once. ResetSize
 * sizes the panels for the current zoom mode (m_ShowType, 1 to 17) and counts the rows of devices.
 * SetShowPage then shows the panels for the current first row (m_Value) and binds each one to a
 * device through its TabIndex. MeterOnPaint reads live values from App through that TabIndex and
 * draws each panel off-screen. Several timers drive the repaint, the auto-play paging, the expiry
 * of the hover highlight and the alarm flashing, while the toolbar, the mouse wheel and F6/F7 act
 * on the same shared paging and hover fields.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace PriviTo {
    /// <summary>
    /// Form主窗口对象
    /// </summary>
    public class MainMeter : System.Windows.Forms.Form {

        /// <summary>
        /// Container that owns the timers, so Dispose releases them together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip ToolBar;
        private System.Windows.Forms.FlowLayoutPanel MetersFrame;
        private System.Windows.Forms.Timer TimerMain;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.Timer timer1;
        private Timer timer2;
        private ToolStripButton NextPage;
        private ToolStripButton PrePage;
        private ToolStripButton Fpage;
        private ToolStripButton EndPage;
        private ToolStripButton Play;
        private ToolStripButton Stop;
        /// <summary>
        /// Fixed pool of 64 panels, the most the largest mode (17, an 8 by 8 grid) can show at
        /// once. SetShowPage only toggles their visibility and rebinds them; they are never created
        /// or removed after the constructor.
        /// </summary>
        private Panel[] Meter = new Panel[64];
        /// <summary>
        /// Off-screen bitmap for each panel, indexed by the panel's TabIndex rather than its pool
        /// position. Each paint replaces the entry for that TabIndex.
        /// </summary>
        private Image[] MeterImage = new Image[64];
        private Timer timer3;
        private Timer timer4;
        private Timer timer5;
        /// <summary>
        /// Zoom mode, from 1 (one large panel) to 17 (8 rows by 8 columns). It is the key that
        /// GetShowMeterNums maps to a grid, and it is saved back to App.m_MeterBigWidth when it
        /// changes.
        /// </summary>
        private int m_ShowType = 1;
        /// <summary>
        /// TabIndex of the panel under the mouse, or -1 when there is none. MeterOnPaint highlights
        /// the panel whose TabIndex matches, and F6/F7 act on it.
        /// </summary>
        private int CurMeter = -1;
        /// <summary>
        /// Total rows needed to show every device in use at the current column count. ResetSize
        /// recomputes it as the ceiling of m_MaxHardNums divided by m_CurColNums.
        /// </summary>
        private int m_MaxMeterRow = 64;
        /// <summary>
        /// Number of devices with IsUse equal to 1. ResetSize refreshes it, and SetShowPage uses it
        /// to clamp the last visible index.
        /// </summary>
        private int m_MaxHardNums = 10;
        /// <summary>
        /// Set to 1 by ResetSize and OnSize to ask for one background clear. OnPaintBackground
        /// consumes it.
        /// </summary>
        private int m_ReDraw = 0;
        /// <summary>
        /// Set by OnPaintBackground on a background paint with no pending clear. timer2 sees it and
        /// calls ResetSize, which sets m_ReDraw again.
        /// </summary>
        private int m_ReDrawWnd = 0;
        /// <summary>
        /// Index of the first visible row of devices. It stays between 0 and m_MaxMeterRow -
        /// m_CurRowNums when that difference is positive.
        /// </summary>
        private int m_Value = 0;
        /// <summary>
        /// Gate for the wheel. MouseWhell acts only while it is 0 and then sets it to 1, and
        /// TimerMain_Tick clears it, so the view moves at most one row per 200 ms tick.
        /// </summary>
        private int m_EnableMouse = 0;
        /// <summary>
        /// Column count of the current mode, copied from GetShowMeterNums by ResetSize. SetShowPage
        /// and the paging math need it to be set first.
        /// </summary>
        private int m_CurColNums;
        private int m_CurRowNums;
        private int m_MoveScale = 0;

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer,
        /// then lets the base form release its handle.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup of the toolbar, the docked frame and six timers. TimerMain and timer1 run
        /// every 200 ms and timer2 at the default 100 ms; timer3 runs every 5 s, timer5 every 1 s,
        /// and timer4 (10 s) starts disabled. Most form size, position and activation events are
        /// routed to OnSize, so any of them triggers a full redraw.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMeter));
            this.ToolBar = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.NextPage = new System.Windows.Forms.ToolStripButton();
            this.PrePage = new System.Windows.Forms.ToolStripButton();
            this.Fpage = new System.Windows.Forms.ToolStripButton();
            this.EndPage = new System.Windows.Forms.ToolStripButton();
            this.Play = new System.Windows.Forms.ToolStripButton();
            this.Stop = new System.Windows.Forms.ToolStripButton();
            this.MetersFrame = new System.Windows.Forms.FlowLayoutPanel();
            this.TimerMain = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.ToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBar
            // 
            this.ToolBar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripButton1,
                this.toolStripButton2,
                this.NextPage,
                this.PrePage,
                this.Fpage,
                this.EndPage,
                this.Play,
                this.Stop});
            this.ToolBar.Location = new System.Drawing.Point(0, 0);
            this.ToolBar.Name = "ToolBar";
            this.ToolBar.Size = new System.Drawing.Size(959, 39);
            this.ToolBar.TabIndex = 0;
            this.ToolBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolBar_ItemClicked);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(92, 36);
            this.toolStripButton1.Text = "放大仪表";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(92, 36);
            this.toolStripButton2.Text = "缩小仪表";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // NextPage
            // 
            this.NextPage.Image = ((System.Drawing.Image)(resources.GetObject("NextPage.Image")));
            this.NextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NextPage.Name = "NextPage";
            this.NextPage.Size = new System.Drawing.Size(80, 36);
            this.NextPage.Text = "下一页";
            this.NextPage.Click += new System.EventHandler(this.NextPage_Click);
            // 
            // PrePage
            // 
            this.PrePage.Image = ((System.Drawing.Image)(resources.GetObject("PrePage.Image")));
            this.PrePage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrePage.Name = "PrePage";
            this.PrePage.Size = new System.Drawing.Size(80, 36);
            this.PrePage.Text = "上一页";
            this.PrePage.Click += new System.EventHandler(this.PrePage_Click);
            // 
            // Fpage
            // 
            this.Fpage.Image = ((System.Drawing.Image)(resources.GetObject("Fpage.Image")));
            this.Fpage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Fpage.Name = "Fpage";
            this.Fpage.Size = new System.Drawing.Size(80, 36);
            this.Fpage.Text = "第一页";
            this.Fpage.Click += new System.EventHandler(this.Fpage_Click);
            // 
            // EndPage
            // 
            this.EndPage.Image = ((System.Drawing.Image)(resources.GetObject("EndPage.Image")));
            this.EndPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EndPage.Name = "EndPage";
            this.EndPage.Size = new System.Drawing.Size(80, 36);
            this.EndPage.Text = "最后页";
            this.EndPage.Click += new System.EventHandler(this.EndPage_Click);
            // 
            // Play
            // 
            this.Play.Image = ((System.Drawing.Image)(resources.GetObject("Play.Image")));
            this.Play.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Play.Name = "Play";
            this.Play.Size = new System.Drawing.Size(92, 36);
            this.Play.Text = "自动播放";
            this.Play.Click += new System.EventHandler(this.Play_Click);
            // 
            // Stop
            // 
            this.Stop.Image = ((System.Drawing.Image)(resources.GetObject("Stop.Image")));
            this.Stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Stop.Name = "Stop";
            this.Stop.Size = new System.Drawing.Size(92, 36);
            this.Stop.Text = "停止播放";
            this.Stop.Visible = false;
            this.Stop.Click += new System.EventHandler(this.Stop_Click);
            // 
            // MetersFrame
            // 
            this.MetersFrame.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MetersFrame.BackColor = System.Drawing.Color.Transparent;
            this.MetersFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MetersFrame.Location = new System.Drawing.Point(0, 39);
            this.MetersFrame.Margin = new System.Windows.Forms.Padding(0);
            this.MetersFrame.Name = "MetersFrame";
            this.MetersFrame.Size = new System.Drawing.Size(959, 331);
            this.MetersFrame.TabIndex = 5;
            this.MetersFrame.LocationChanged += new System.EventHandler(this.OnSize);
            this.MetersFrame.Paint += new System.Windows.Forms.PaintEventHandler(this.MetersFrame_Paint);
            this.MetersFrame.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MetersFrame.Resize += new System.EventHandler(this.OnSize);
            // 
            // TimerMain
            // 
            this.TimerMain.Enabled = true;
            this.TimerMain.Interval = 200;
            this.TimerMain.Tick += new System.EventHandler(this.TimerMain_Tick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 5000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 10000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // timer5
            // 
            this.timer5.Enabled = true;
            this.timer5.Interval = 1000;
            this.timer5.Tick += new System.EventHandler(this.timer5_Tick);
            // 
            // MainMeter
            // 
            this.ClientSize = new System.Drawing.Size(959, 370);
            this.Controls.Add(this.MetersFrame);
            this.Controls.Add(this.ToolBar);
            this.Name = "MainMeter";
            this.AutoSizeChanged += new System.EventHandler(this.OnSize);
            this.MaximizedBoundsChanged += new System.EventHandler(this.OnSize);
            this.MaximumSizeChanged += new System.EventHandler(this.OnSize);
            this.MinimumSizeChanged += new System.EventHandler(this.OnSize);
            this.Activated += new System.EventHandler(this.OnSize);
            this.Load += new System.EventHandler(this.MainMeter_Load);
            this.MdiChildActivate += new System.EventHandler(this.OnSize);
            this.LocationChanged += new System.EventHandler(this.OnSize);
            this.MouseCaptureChanged += new System.EventHandler(this.OnSize);
            this.Move += new System.EventHandler(this.OnSize);
            this.Resize += new System.EventHandler(this.OnSize);
            this.ParentChanged += new System.EventHandler(this.OnSize);
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 主窗口构造函数
        /// </summary>
        public MainMeter() {
            // Builds the controls before the fields below are read. The saved zoom mode then
            // overrides the field's default of 1.
            InitializeComponent();
            m_ShowType = App.m_MeterBigWidth;
            CurMeter = -1;
            // Layout is suspended while the 64 panels are added, so the flow panel lays them out
            // once at ResumeLayout instead of once per panel.
            this.MetersFrame.AllowDrop = true;
            this.SuspendLayout();
            this.MetersFrame.SuspendLayout();
            int i = 0;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.KeyDown += new KeyEventHandler(F5KeyDown);
            // Every panel starts hidden and square, an eighth of the frame width on each side.
            // ResetSize later gives each one its real size, and SetShowPage decides which are
            // shown.
            for (i = 0; i < 64; i++) {
                this.MouseWheel += new MouseEventHandler(MouseWhell);
                Meter[i] = new Panel();
                Meter[i].SuspendLayout();
                this.MetersFrame.Controls.Add(Meter[i]);
                Meter[i].BackColor = System.Drawing.Color.FromArgb(App.m_BackColor);
                Meter[i].Location = new System.Drawing.Point(0, 0);
                Meter[i].Name = "Meter" + i;
                Meter[i].Size = new System.Drawing.Size(this.MetersFrame.Width / 8, this.MetersFrame.Width / 8);
                // The initial TabIndex equals the pool position. SetShowPage later replaces it
                // with a device index, which is what painting and hover use.
                Meter[i].TabIndex = i;
                Meter[i].Padding = new Padding(2);
                Meter[i].Margin = new Padding(2);
                Meter[i].BorderStyle = BorderStyle.None;
                Meter[i].Visible = false;

                Meter[i].MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlesMouseDown);
                Meter[i].MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlesMouseUp);
                Meter[i].Paint += new PaintEventHandler(MeterOnPaint);

                Meter[i].ResumeLayout();

                Meter[i].MouseLeave += new EventHandler(OnMouseLeave);
                // Hovering marks this panel as CurMeter. Leaving it, or leaving the frame, clears
                // the mark.
                Meter[i].MouseHover += new EventHandler(OnMouseStay);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true); // 双缓冲
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            }
            // These colours only last until ResetSize, which sets every panel's BackColor to
            // Transparent.
            Meter[0].BackColor = System.Drawing.Color.Red;
            Meter[1].BackColor = System.Drawing.Color.Black;
            Meter[2].BackColor = System.Drawing.Color.Yellow;
            Meter[3].BackColor = System.Drawing.Color.Green;
            this.MetersFrame.ResumeLayout();
            this.ResumeLayout();
        }

        /// <summary>
        /// Replaces the form's background painting without calling the base. A pending m_ReDraw
        /// gives one clear to green and then resets the flag. Any other background paint raises
        /// m_ReDrawWnd, and timer2 turns that into a ResetSize on its next tick.
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e) {
            if (m_ReDraw == 1) {
                m_ReDraw = 0;
                e.Graphics.Clear(Color.Green);
            } else {
                m_ReDrawWnd = 1;
            }
        }
        /// <summary>
        /// 获取仪表板显示仪表数量
        /// </summary>
        /// <returns>三项整型数据：总视图数量，总显示行数，总显示列数</returns>
        public int[] GetShowMeterNums() {
            // Returns {total, rows, columns}. For example, mode 7 gives 12 panels in 3 rows by 4
            // columns. A mode outside 1..17 falls back to a single panel.
            int[] nums = new int[3];
            switch (m_ShowType) {
                case 1: nums[0] = 1; nums[1] = 1; nums[2] = 1; break;
                case 2: nums[0] = 2; nums[1] = 1; nums[2] = 2; break;
                case 3: nums[0] = 4; nums[1] = 2; nums[2] = 2; break;
                case 4: nums[0] = 6; nums[1] = 2; nums[2] = 3; break;
                case 5: nums[0] = 8; nums[1] = 2; nums[2] = 4; break;

                case 6: nums[0] = 9; nums[1] = 3; nums[2] = 3; break;
                case 7: nums[0] = 12; nums[1] = 3; nums[2] = 4; break;
                case 8: nums[0] = 15; nums[1] = 3; nums[2] = 5; break;
                case 9: nums[0] = 16; nums[1] = 4; nums[2] = 4; break;
                case 10: nums[0] = 20; nums[1] = 4; nums[2] = 5; break;

                case 11: nums[0] = 24; nums[1] = 4; nums[2] = 6; break;
                case 12: nums[0] = 28; nums[1] = 4; nums[2] = 7; break;
                case 13: nums[0] = 32; nums[1] = 4; nums[2] = 8; break;
                case 14: nums[0] = 40; nums[1] = 5; nums[2] = 8; break;
                case 15: nums[0] = 48; nums[1] = 6; nums[2] = 8; break;
                case 16: nums[0] = 56; nums[1] = 7; nums[2] = 8; break;
                case 17: nums[0] = 64; nums[1] = 8; nums[2] = 8; break;

                default: nums[0] = 1; nums[1] = 1; nums[2] = 1; break;
            }

            return nums;
        }

        /// <summary>
        /// 获取仪表的排列
        /// </summary>
        /// <param name="MaxChannel">仪表最大通道数量</param>
        /// <returns>返回仪表显示的行数量和列数量</returns>
        public int[] GetMeterOrder(int MaxChannel) {
            // Returns {rows, columns} of channel cells inside one panel, chosen by range. For
            // example, 6 channels give 3 rows by 2 columns, 15 give 5 by 3, 16 give 4 by 4, and 29
            // or 30 give 5 by 6. For a count of 0 or less no branch matches, and both entries stay
            // 0.
            int[] nums = new int[2];
            if (MaxChannel > 40) {
                nums[0] = 8; nums[1] = 6; return nums;
            } else if (MaxChannel > 32) {
                nums[0] = 8; nums[1] = 5; return nums;
            } else if (MaxChannel > 30) {
                nums[0] = 8; nums[1] = 4; return nums;
            } else if (MaxChannel > 28) {
                nums[0] = 5; nums[1] = 6; return nums;
            } else if (MaxChannel > 24) {
                nums[0] = 7; nums[1] = 4; return nums;
            } else if (MaxChannel > 21) {
                nums[0] = 6; nums[1] = 4; return nums;
            } else if (MaxChannel == 21) {
                nums[0] = 7; nums[1] = 3; return nums;

            } else if (MaxChannel > 16) {
                nums[0] = 5; nums[1] = 4; return nums;
            } else if (MaxChannel == 15) {
                nums[0] = 5; nums[1] = 3; return nums;
            } else if (MaxChannel > 12) {
                nums[0] = 4; nums[1] = 4; return nums;
            } else if (MaxChannel == 10) {
                nums[0] = 5; nums[1] = 2; return nums;
            } else if (MaxChannel == 9) {
                nums[0] = 3; nums[1] = 3; return nums;
            } else if (MaxChannel > 8) {
                nums[0] = 4; nums[1] = 3; return nums;
            } else if (MaxChannel > 6) {
                nums[0] = 4; nums[1] = 2; return nums;
            } else if (MaxChannel > 4) {
                nums[0] = 3; nums[1] = 2; return nums;
            } else if (MaxChannel > 3) {
                nums[0] = 2; nums[1] = 2; return nums;
            } else if (MaxChannel > 2) {
                nums[0] = 1; nums[1] = 3; return nums;
            } else if (MaxChannel > 1) {
                nums[0] = 2; nums[1] = 1; return nums;
            } else if (MaxChannel == 1) {
                nums[0] = 1; nums[1] = 1; return nums;
            }

            return nums;
        }
        /// <summary>
        /// 鼠标滚动事件
        /// </summary>
        /// <param name="sender">btn对象</param>
        /// <param name="e">MouseEventArgs参数</param>
        private void MouseWhell(object sender, MouseEventArgs e) {

            // Wheel down (negative Delta) moves one row toward the end and wheel up moves one row
            // back, each bounded by the same limits the page buttons use. The size is then reset
            // so the new panels fit.
            if (m_EnableMouse == 0) {
                if (e.Delta < 0) {
                    if (m_Value < m_MaxMeterRow - m_CurRowNums) {
                        m_Value++;
                    }
                } else {
                    if (m_Value > 0) {
                        m_Value--;
                    }

                }
                SetShowPage();
                ResetSize();
            }
            // The gate is closed whether or not this event moved the view, so extra wheel ticks
            // are dropped until TimerMain reopens it.
            m_EnableMouse = 1;
            m_MoveScale = 0;

        }
        /// <summary>
        /// 设置当前页面的显示状态
        /// </summary>
        private void SetShowPage() {
            try {
                // The first visible device is row m_Value times the columns. For example, with 4
                // columns, 2 rows, m_Value 1 and 10 devices, start is 4, end is 12 clamped to 10,
                // and panels 0 to 5 show devices 4 to 9.
                int start = m_Value * m_CurColNums;//起始显示得仪表
                int end = m_Value * m_CurColNums + m_CurRowNums * m_CurColNums;
                if (end > m_MaxHardNums) end = m_MaxHardNums;//终止显示得仪表位置                            
                int num = end - start;//当前显示得仪表数量
                for (int i = 0; i < 64; i++) {//重置仪表显示状态
                    if (i < num) {
                        this.Meter[i].Visible = true;
                        // The name comes from the App.m_Hard position, while the TabIndex comes
                        // from App.GetHardUserIndex. Painting, the bitmap cache and hover all key
                        // on that TabIndex.
                        Meter[i].Name = App.m_Hard[start + i].HardName;
                        Meter[i].TabIndex = App.GetHardUserIndex(start + i);
                    } else {
                        this.Meter[i].Visible = false;
                    }
                }
                // Prev is disabled on the first row, and Next is disabled only when m_Value
                // exactly equals the last start row.
                if (m_Value == 0) this.PrePage.Enabled = false;
                else this.PrePage.Enabled = true;
                if (m_Value == m_MaxMeterRow - m_CurRowNums) this.NextPage.Enabled = false;
                else this.NextPage.Enabled = true;

            } catch (System.Exception) {
            }

        }
        /// <summary>
        /// Counts the entries among the first App.m_HardNum in App.m_Hard whose IsUse is 1.
        /// </summary>
        private int GetHardNums() {
            int num = 0;
            for (int i = 0; i < App.m_HardNum; i++) {
                if (App.m_Hard[i].IsUse == 1) num++;
            }
            return num;
        }
        /// <summary>
        /// 设置主窗口左下角仪表数量状态栏
        /// </summary>
        private void SetMeterNums() {

        }


        /// <summary>
        /// 弹出某个仪表设置界面
        /// </summary>
        /// <param name="index">仪表下标</param>
        private void ShowSizeWnd(int index) {          
        }
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender">btn对象</param>
        /// <param name="e">鼠标参数事件</param>
        private void TitlesMouseDown(object sender, MouseEventArgs e) {

        }
        /// <summary>
        /// 判断鼠标当前停靠的仪表
        /// </summary>
        /// <returns></returns>
        private int HitTestMeter() {
            return -1;
        }

        /// <summary>
        /// 鼠标释放
        /// </summary>
        /// <param name="sender">btn对象</param>
        /// <param name="e">鼠标参数事件</param>
        private void TitlesMouseUp(object sender, MouseEventArgs e) {

        }

        private void MetersFrame_Paint(object sender, PaintEventArgs e) {
           
        }

        /// <summary>
        /// Strokes the outline built by CreateRoundedRectanglePath, and the using block disposes
        /// the temporary path. The pen is left to the caller.
        /// </summary>
        public static void DrawRoundRectangle(Graphics g, Pen pen, Rectangle rect,
                   int cornerRadius) {
            using (GraphicsPath path = CreateRoundedRectanglePath(rect, cornerRadius)) {
                g.DrawPath(pen, path);
            }
        }
        /// <summary>
        /// Fills the rounded outline with a gradient brush; the overload below takes any brush.
        /// </summary>
        public static void FillRoundRectangle(Graphics g, LinearGradientBrush brush, Rectangle rect, int cornerRadius) {
            using (GraphicsPath path = CreateRoundedRectanglePath(rect, cornerRadius)) {
                g.FillPath(brush, path);
            }
        }
        public static void FillRoundRectangle(Graphics g, Brush brush, Rectangle rect, int cornerRadius) {
            using (GraphicsPath path = CreateRoundedRectanglePath(rect, cornerRadius)) {
                g.FillPath(brush, path);
            }
        }
        /// <summary>
        /// Builds a closed outline clockwise from the top-left corner, with quarter arcs whose box
        /// is 2 times cornerRadius on each side. For example, rect (2,1,138,57) with radius 4
        /// starts with the arc in box (2,1,8,8) and ends with the arc in box (2,50,8,8).
        /// CloseFigure joins the last side back to the first arc.
        /// </summary>
        internal static GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerRadius) {
            GraphicsPath roundedRect = new GraphicsPath();
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2,
                   cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y,
                  rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2,
                   rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2,
                  rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2,
                   rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2,
                   cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom,
                  rect.X + cornerRadius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2,
                  cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X,
                  rect.Y + cornerRadius * 2);
            roundedRect.CloseFigure();
            return roundedRect;
        }

        /// <summary>
        /// Draws one plain channel cell. The title and unit share the top third of the cell, with
        /// the title left-aligned and the unit right-aligned. The value is centred in the lower
        /// two-thirds. Font sizes scale with the cell height and are chosen by the width-to-height
        /// ratio.
        /// </summary>
        private void DrawMeter(System.Drawing.Graphics g, int x, int y, int width, int height, string Title, string unit, string strValue, bool border) {
            try {
                float size = 10;
                System.Drawing.StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                System.Drawing.Font font = new Font("微软雅黑", size, FontStyle.Bold); ;

                // The border rectangle is inset by 2 px at the sides and 1 px at the top and
                // bottom, and it is drawn only when the caller asks for one.
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(x + 2, y + 1, width - 4, height - 2);
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
                if (border) {
                    DrawRoundRectangle(g, new Pen(brush, 1.5F), rect, 4);
                }

                brush = new System.Drawing.SolidBrush(Color.FromArgb(App.m_MeterDesColor2));//描述文字       
                rect = new System.Drawing.Rectangle(x + 10, y + 4, width - 18, height / 3);
                // Label font by aspect ratio. For a cell 142 by 59 the ratio is about 2.41, above
                // 2, so the size is 59/6, about 9.8.
                if ((float)width / (float)height > 2) {
                    font = new Font("微软雅黑", height / 6f, FontStyle.Bold);

                } else if ((float)width / (float)height > 1.3) {
                    font = new Font("微软雅黑", height / 9.5f, FontStyle.Bold);
                } else {
                    font = new Font("微软雅黑", height / 12f, FontStyle.Bold);
                }
                g.DrawString(Title, font, brush, rect, sf);
                sf.Alignment = StringAlignment.Far;
                g.DrawString(unit, font, brush, rect, sf);
                //数值显示
                rect = new System.Drawing.Rectangle(x + 2, y + height / 3, width - 2, height / 3 * 2);
                // Any ratio above 2.6 also passes the next test, which is above 2.4, so that
                // branch sets the font again at height/3. For the 142 by 59 cell this gives about
                // 19.7.
                if ((float)width / (float)height > 2.6f) {
                    font = new Font("微软雅黑", height / 2.8f, FontStyle.Bold);
                }
                if ((float)width / (float)height > 2.4f) {
                    font = new Font("微软雅黑", height / 3f, FontStyle.Bold);
                } else if ((float)width / (float)height > 2.2f) {
                    font = new Font("微软雅黑", height / 3.1f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.Green);
                } else if ((float)width / (float)height > 2) {
                    font = new Font("微软雅黑", height / 3.2f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.GreenYellow);
                } else if ((float)width / (float)height > 1.8f) {
                    font = new Font("微软雅黑", height / 3.5f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.SkyBlue);
                } else if ((float)width / (float)height > 1.6f) {
                    font = new Font("微软雅黑", height / 4f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
                } else if ((float)width / (float)height > 1.4f) {
                    font = new Font("微软雅黑", height / 4.2f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);
                } else if ((float)width / (float)height > 1.2f) {
                    font = new Font("微软雅黑", height / 4.8f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
                } else {
                    font = new Font("微软雅黑", height / 6f, FontStyle.Bold);
                }
                // Whatever brush the ratio branches picked, the value is drawn with
                // App.m_MeterTextColor2.
                brush = new System.Drawing.SolidBrush(Color.FromArgb(App.m_MeterTextColor2));//数值颜色
                sf.Alignment = StringAlignment.Center;
                g.DrawString(strValue, font, brush, rect, sf);

            } catch {

            }

        }

        /// <summary>
        /// Same layout as DrawMeter, used for a channel whose value is outside its alarm limits.
        /// Only the value colour differs.
        /// </summary>
        private void DrawMeterA(System.Drawing.Graphics g, int x, int y, int width, int height, string Title, string unit, string strValue, bool border) {
            try {
                float size = 10;
                System.Drawing.StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                System.Drawing.Font font = new Font("微软雅黑", size, FontStyle.Bold); ;

                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(x + 2, y + 1, width - 4, height - 2);
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
                if (border) {
                    DrawRoundRectangle(g, new Pen(brush, 1.5F), rect, 4);
                }

                brush = new System.Drawing.SolidBrush(Color.FromArgb(App.m_MeterDesColor2));//描述文字       
                rect = new System.Drawing.Rectangle(x + 10, y + 4, width - 18, height / 3);
                if ((float)width / (float)height > 2) {
                    font = new Font("微软雅黑", height / 6f, FontStyle.Bold);

                } else if ((float)width / (float)height > 1.3) {
                    font = new Font("微软雅黑", height / 9.5f, FontStyle.Bold);
                } else {
                    font = new Font("微软雅黑", height / 12f, FontStyle.Bold);
                }
                g.DrawString(Title, font, brush, rect, sf);
                sf.Alignment = StringAlignment.Far;
                g.DrawString(unit, font, brush, rect, sf);
                //数值显示
                rect = new System.Drawing.Rectangle(x + 2, y + height / 3, width - 2, height / 3 * 2);
                if ((float)width / (float)height > 2.6f) {
                    font = new Font("微软雅黑", height / 2.8f, FontStyle.Bold);
                }
                if ((float)width / (float)height > 2.4f) {
                    font = new Font("微软雅黑", height / 3f, FontStyle.Bold);
                } else if ((float)width / (float)height > 2.2f) {
                    font = new Font("微软雅黑", height / 3.1f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.Green);
                } else if ((float)width / (float)height > 2) {
                    font = new Font("微软雅黑", height / 3.2f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.GreenYellow);
                } else if ((float)width / (float)height > 1.8f) {
                    font = new Font("微软雅黑", height / 3.5f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.SkyBlue);
                } else if ((float)width / (float)height > 1.6f) {
                    font = new Font("微软雅黑", height / 4f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
                } else if ((float)width / (float)height > 1.4f) {
                    font = new Font("微软雅黑", height / 4.2f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);
                } else if ((float)width / (float)height > 1.2f) {
                    font = new Font("微软雅黑", height / 4.8f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
                } else {
                    font = new Font("微软雅黑", height / 6f, FontStyle.Bold);
                }

                // App.m_C is flipped each second by timer5, so the value alternates between red
                // and the normal text colour and blinks while out of range.
                if (App.m_C != 0) {
                    brush = new System.Drawing.SolidBrush(Color.Red);//数值颜色
                } else {
                    brush = new System.Drawing.SolidBrush(Color.FromArgb(App.m_MeterTextColor2));//数值颜色
                }
                sf.Alignment = StringAlignment.Center;
                g.DrawString(strValue, font, brush, rect, sf);

            } catch {

            }

        }

        /// <summary>
        /// Draws a cell that holds two values: strValue in the middle third and strValue2 in the
        /// bottom third, both with the same font. The title and unit row is the same as in
        /// DrawMeter.
        /// </summary>
        private void DrawMeterSV(System.Drawing.Graphics g, int x, int y, int width, int height, string Title, string unit, string strValue, string strValue2, bool border) {
            try {
                float size = 10;
                System.Drawing.StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                System.Drawing.Font font = new Font("微软雅黑", size, FontStyle.Bold);

                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(x + 2, y + 1, width - 4, height - 2);
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Color.FromArgb(App.m_MeterDesColor2));
                if (border) {
                    DrawRoundRectangle(g, new Pen(brush, 1.5F), rect, 4);
                }

                brush = new System.Drawing.SolidBrush(Color.FromArgb(App.m_MeterDesColor2));//描述文字       
                rect = new System.Drawing.Rectangle(x + 10, y + 4, width - 18, height / 3);
                if ((float)width / (float)height > 2.0) {
                    font = new Font("微软雅黑", height / 6f, FontStyle.Bold);
                } else if ((float)width / (float)height > 1.3) {
                    font = new Font("微软雅黑", height / 9.5f, FontStyle.Bold);
                } else {
                    font = new Font("微软雅黑", height / 12f, FontStyle.Bold);
                }
                g.DrawString(Title, font, brush, rect, sf);
                sf.Alignment = StringAlignment.Far;
                g.DrawString(unit, font, brush, rect, sf);
                //数值显示
                rect = new System.Drawing.Rectangle(x + 2, y + height / 3 - 4, width - 2, height / 3);
                // The height is shrunk by 1.8 only for choosing the font, so that two values fit.
                // For a 142 by 59 cell it becomes 32, the ratio about 4.4, and the font 32/3,
                // about 10.7.
                height = (int)(height / 1.8f);
                if ((float)width / (float)height > 2.6f) {
                    font = new Font("微软雅黑", height / 2.8f, FontStyle.Bold);
                }
                if ((float)width / (float)height > 2.4f) {
                    font = new Font("微软雅黑", height / 3f, FontStyle.Bold);
                } else if ((float)width / (float)height > 2.2f) {
                    font = new Font("微软雅黑", height / 3.1f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.Green);
                } else if ((float)width / (float)height > 2) {
                    font = new Font("微软雅黑", height / 3.2f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.GreenYellow);
                } else if ((float)width / (float)height > 1.8f) {
                    font = new Font("微软雅黑", height / 3.5f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.SkyBlue);
                } else if ((float)width / (float)height > 1.6f) {
                    font = new Font("微软雅黑", height / 4f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
                } else if ((float)width / (float)height > 1.4f) {
                    font = new Font("微软雅黑", height / 4.2f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);
                } else if ((float)width / (float)height > 1.2f) {
                    font = new Font("微软雅黑", height / 4.8f, FontStyle.Bold);
                    brush = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
                } else {
                    font = new Font("微软雅黑", height / 6f, FontStyle.Bold);
                }
                // The height is scaled back for placing the second value, but the integer
                // truncations do not return the original height. For example, 59 becomes 32 and
                // then 57, so the second band starts at y+36 and is 19 px high.
                height = (int)(height * 1.8f);
                sf.Alignment = StringAlignment.Center;
                brush = new System.Drawing.SolidBrush(Color.FromArgb(App.m_MeterTextColor2));//数值颜色
                g.DrawString(strValue, font, brush, rect, sf);

                brush = new System.Drawing.SolidBrush(Color.FromArgb(App.m_MeterTextColor2));//数值颜色
                rect = new System.Drawing.Rectangle(x + 2, y + height / 3 * 2 - 2, width - 2, height / 3);
                sf.Alignment = StringAlignment.Center;
                g.DrawString(strValue2, font, brush, rect, sf);
            } catch {

            }
        }

        /// <summary>
        /// Paints one device panel. It draws the frame, the background and one cell per channel
        /// into a bitmap kept in MeterImage, adds the hover highlight, and then copies the bitmap
        /// to the screen in one call. It runs on every Refresh, which TimerMain calls every 200 ms,
        /// so the values shown follow App at that rate.
        /// </summary>
        private void MeterOnPaint(object sender, PaintEventArgs e) {
            System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)sender;
            // A TabIndex of 150 means the panel is not drawn at all. Any other TabIndex indexes
            // both MeterImage (64 slots) and App.m_Hard.
            if (panel.TabIndex == 150) {
                return;
            }
            // The panel is drawn off-screen into a new bitmap the size of the panel, which is then
            // copied in one DrawImage call. The bitmap of the previous paint is released first.
            if (MeterImage[panel.TabIndex] != null) {
                MeterImage[panel.TabIndex].Dispose();
            }
            MeterImage[panel.TabIndex] = new Bitmap(panel.Width, panel.Height);
            Graphics g = System.Drawing.Graphics.FromImage(MeterImage[panel.TabIndex]);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;


            // The device's channel count picks the cell grid. For example, a 300 by 200 panel with
            // 6 channels gets 3 rows by 2 columns, so cells are (300-3)/2 = 148 wide and (200-3)/3
            // = 65 high.
            int channel = App.m_Hard[panel.TabIndex].HardMaxChannel;
            int[] order = GetMeterOrder(channel);
            int width = (panel.Width - 3) / order[1];//宽度
            int height = (panel.Height - 3) / order[0];

            Rectangle rect = new Rectangle(0, 0, panel.Width, panel.Height);
            // A dark grey fill over the whole panel, with the background colour laid over all but
            // a 3 px rim, leaves a grey frame.
            LinearGradientBrush bru = new LinearGradientBrush(rect, Color.DarkGray, Color.DarkGray, LinearGradientMode.Vertical);//边框矩形   
            g.FillRectangle(bru, rect);

            rect = new Rectangle(3, 3, panel.Width - 6, panel.Height - 6);
            bru = new LinearGradientBrush(rect, Color.FromArgb(App.m_MeterBackColor2), Color.FromArgb(App.m_MeterBackColor2), LinearGradientMode.Vertical);
            g.FillRectangle(bru, rect);
            int num;
            string Title;
            string unit;
            string strValue;

            for (num = 0; num < channel; num++) {
                Title = App.m_Hard[panel.TabIndex].m_HardCS[num].CSName;
                unit = App.m_Hard[panel.TabIndex].m_HardCS[num].CSUnit;
                strValue = "";
                // DataPoint is the number of decimals, from 0 to 3. Any other value shows one
                // decimal.
                int DataPoint = App.m_Hard[panel.TabIndex].m_HardCS[num].DataPoint;
                switch (DataPoint) {
                    case 0: strValue = App.m_Hard[panel.TabIndex].m_HardCS[num].CSValue.ToString("0"); break;
                    case 1: strValue = App.m_Hard[panel.TabIndex].m_HardCS[num].CSValue.ToString("0.0"); break;
                    case 2: strValue = App.m_Hard[panel.TabIndex].m_HardCS[num].CSValue.ToString("0.00"); break;
                    case 3: strValue = App.m_Hard[panel.TabIndex].m_HardCS[num].CSValue.ToString("0.000"); break;
                    default: strValue = App.m_Hard[panel.TabIndex].m_HardCS[num].CSValue.ToString("0.0"); break;
                }
                // The order sets the precedence: a stopped server's "Stop" overrides "Error"
                // (ErrorNum above 8), and both override the number.
                if (App.m_Hard[panel.TabIndex].ErrorNum > 8) {
                    strValue = "Error";
                }
                if (App.m_StartServer == 0) {
                    strValue = "Stop";
                }
                // GetSVIndex pairs this channel with another channel of the same device. With no
                // pair (-1) the cell shows one value with alarm handling; otherwise it shows both
                // values through DrawMeterSV.
                int svIndex = App.GetSVIndex(panel.TabIndex, num);
                bool border = false;//绘制边界
                // Cell borders appear only on devices with more than one channel, where they
                // separate the cells.
                if (App.m_Hard[panel.TabIndex].HardMaxChannel > 1) {
                    border = true;
                }
                if (svIndex == -1) {
                    // A value strictly above ALMH or below ALML is drawn with the blinking alarm
                    // style. A value equal to either limit counts as normal.
                    if (App.m_Hard[panel.TabIndex].m_HardCS[num].CSValue > App.m_Hard[panel.TabIndex].m_HardCS[num].ALMH ||
                        App.m_Hard[panel.TabIndex].m_HardCS[num].CSValue < App.m_Hard[panel.TabIndex].m_HardCS[num].ALML) {
                        //绘制报警仪表
                        DrawMeterA(g, width * (num % order[1]) + 4, height * (num / order[1]) + 4, width - 6, height - 6, Title,
                        unit, strValue, border);

                    } else {
                        DrawMeter(g, width * (num % order[1]) + 4, height * (num / order[1]) + 4, width - 6, height - 6, Title,
                          unit, strValue, border);

                    }

                    // The alarm-state flags add a half-transparent overlay on top of the drawn
                    // cell: red for StateAlarmLow, otherwise blue for StateAlarmHeigh. When both
                    // are set, only red shows.
                    if (App.m_Hard[panel.TabIndex].m_HardCS[num].StateAlarmLow == 1) {

                        Rectangle rt = new Rectangle(width * (num % order[1]) + 4, height * (num / order[1]) + 4, width - 6, height - 6);
                        SolidBrush brf = new SolidBrush(Color.FromArgb(128, Color.Red));
                        g.FillRectangle(brf, rt);
                    } else if (App.m_Hard[panel.TabIndex].m_HardCS[num].StateAlarmHeigh == 1) {

                        Rectangle rt = new Rectangle(width * (num % order[1]) + 4, height * (num / order[1]) + 4, width - 6, height - 6);
                        var brf = new SolidBrush(Color.FromArgb(128, Color.Blue));
                        g.FillRectangle(brf, rt);
                    }
                } else {
                    string strValue2 = "";

                    // The paired value is formatted with the decimals of this channel, num, not
                    // those of the svIndex channel.
                    switch (App.m_Hard[panel.TabIndex].m_HardCS[num].DataPoint) {

                        case 0: strValue2 = App.m_Hard[panel.TabIndex].m_HardCS[svIndex].CSValue.ToString("0"); break;
                        case 1: strValue2 = App.m_Hard[panel.TabIndex].m_HardCS[svIndex].CSValue.ToString("0.0"); break;
                        case 2: strValue2 = App.m_Hard[panel.TabIndex].m_HardCS[svIndex].CSValue.ToString("0.00"); break;
                        case 3: strValue2 = App.m_Hard[panel.TabIndex].m_HardCS[svIndex].CSValue.ToString("0.000"); break;
                        default: strValue2 = App.m_Hard[panel.TabIndex].m_HardCS[svIndex].CSValue.ToString("0.0"); break;
                    }
                    DrawMeterSV(g, width * (num % order[1]) + 4, height * (num / order[1]) + 4, width - 6, height - 6, Title,
                    unit, strValue, strValue2, border);

                }
            }

            // The hovered panel gets a half-transparent yellow wash over the whole panel, with the
            // device name centred in red on top.
            if (CurMeter == panel.TabIndex) {
                float size = 24;
                System.Drawing.StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                System.Drawing.Font font = new Font("微软雅黑", size, FontStyle.Bold); ;
                rect = new Rectangle(0, 0, panel.Width, panel.Height);
                SolidBrush brush = new SolidBrush(Color.FromArgb(128, Color.Yellow));
                g.FillRectangle(brush, rect);
                brush = new SolidBrush(Color.FromArgb(255, Color.Red));
                g.DrawString(App.m_Hard[panel.TabIndex].HardName, font, brush, rect, sf);
            }


            Graphics i = e.Graphics;

            try {
                // The whole panel image is copied at once, so the screen never shows a half-drawn
                // panel.
                i.DrawImage(MeterImage[panel.TabIndex], 0, 0);
            } finally {
                // Only the off-screen graphics is ours; e.Graphics belongs to the paint event.
                if (g != null)
                    g.Dispose();
            }
        }
        private void ToolSize_Click(object sender, System.EventArgs e) {

        }

        private void ResetShow() {
        }
        /// <summary>
        /// 根据模式重置当前视图状态
        /// </summary>
        /// <returns></returns>
        public int ResetSize() {
            // Recomputes the layout for the current mode and device count. It sizes all 64 panels,
            // visible or not, to one grid cell, stores the row and column counts, and computes the
            // total row count. It then asks for a background clear and a repaint.
            this.SuspendLayout();
            int[] nums = GetShowMeterNums();
            this.m_MaxHardNums = GetHardNums();
            int channel = App.GetMaxChannel();
            for (int i = 0; i < 64; i++) {
                Meter[i].SuspendLayout();
                // Each panel is a frame-sized cell less 6 px. For example, a 959 by 331 frame in
                // mode 3 (2 by 2) gives panels 473 by 159.
                Meter[i].Size = new System.Drawing.Size(this.MetersFrame.ClientRectangle.Width / nums[2] - 6, this.MetersFrame.ClientRectangle.Height / nums[1] - 6);
                Meter[i].BackColor = Color.Transparent;
                Meter[i].ResumeLayout();
            }
            m_CurColNums = nums[2];
            m_CurRowNums = nums[1];

            // The row count is rounded up. For example, 10 devices in 4 columns need 3 rows.
            m_MaxMeterRow = m_MaxHardNums / m_CurColNums;
            if (m_MaxHardNums % m_CurColNums != 0) m_MaxMeterRow++;
            this.ResumeLayout();
            m_ReDraw = 1;

            // Switching the frame to white and back to transparent changes its BackColor twice,
            // which forces the frame to repaint.
            this.MetersFrame.BackColor = Color.White;
            this.MetersFrame.BackColor = Color.Transparent;
            return 0;
        }

        private void TimerMain_Tick(object sender, System.EventArgs e) {

            // Reopens the wheel gate and repaints the form and all panels every 200 ms.
            m_EnableMouse = 0;
            Refresh();
        }

        private void ToolBar_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {

        }

        /// <summary>
        /// Zoom in: a lower mode means fewer, larger panels, with mode 1 as the floor. The view
        /// returns to the first row, and the mode is saved through App.SetSystemInfo.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e) {
            if (m_ShowType > 1) m_ShowType--;
            else m_ShowType = 1;
            m_Value = 0;
            SetShowPage();
            ResetSize();
            App.m_MeterBigWidth = m_ShowType;
            App.SetSystemInfo();
        }

        /// <summary>
        /// Zoom out: a higher mode means more, smaller panels, with mode 17 as the ceiling. The
        /// rest mirrors zoom in.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e) {
            if (m_ShowType < 17) m_ShowType++;
            else m_ShowType = 17;
            m_Value = 0;
            SetShowPage();
            ResetSize();
            App.m_MeterBigWidth = m_ShowType;
            App.SetSystemInfo();

        }
        /// <summary>
        /// 检测当前模式状态
        /// </summary>
        /// <returns>0:不能模式 1：可以</returns>
        private int TestType() {
            // Returns 1 when a grid cell of the current mode is at least 60 px wide and 35 px high
            // for each channel column and row of the widest device. For example, 6 channels (3
            // rows by 2 columns) need 120 by 105.
            int maxChannel = App.GetMaxChannel();
            int[] order = GetMeterOrder(maxChannel);
            int[] nums = GetShowMeterNums();
            int hardNums = GetHardNums();
            Size meterSize;
            Rectangle rect = this.MetersFrame.ClientRectangle;
            meterSize = new System.Drawing.Size(rect.Width / nums[2],
                     this.MetersFrame.ClientRectangle.Height / nums[1]);
            int meterW, meterH;
            meterW = order[1] * 60;
            meterH = order[0] * 35;
            if (meterSize.Width < meterW || meterSize.Height < meterH) { return 0; }
            return 1;
        }

        /// <summary>
        /// F6 and F7 pass the hovered device to App.SetUse1EX and App.SetUse0EX. Without a hovered
        /// meter the keys do nothing.
        /// </summary>
        private void F5KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F6 && CurMeter != -1) {
                App.SetUse1EX(CurMeter);
            }
            if (e.KeyCode == Keys.F7 && CurMeter != -1) {
                App.SetUse0EX(CurMeter);
            }
        }

        private void MainMeter_Load(object sender, EventArgs e) {
            // Languages 0 to 2 set the toolbar text. Any other value keeps the designer's text.
            switch (App.m_Language) {
                case 0:
                    toolStripButton1.Text = "放大"; toolStripButton2.Text = "缩小"; 
                    Stop.Text = "停止播放"; Play.Text = "自动播放"; PrePage.Text = "上一页"; NextPage.Text = "下一页"; Fpage.Text = "第一页"; EndPage.Text = "最后页";
                    break;
                case 1:
                    toolStripButton1.Text = "放大"; toolStripButton2.Text = "縮小"; 
                    Stop.Text = "停止播放"; Play.Text = "自动播放"; PrePage.Text = "上一页"; NextPage.Text = "下一页"; Fpage.Text = "第一页"; EndPage.Text = "最后页";
                    break;
                case 2:
                    toolStripButton1.Text = "Zoom In"; toolStripButton2.Text = "Zoom Out"; 
                    Stop.Text = "Stop"; Play.Text = "Play"; PrePage.Text = "Pre"; NextPage.Text = "Next"; Fpage.Text = "Frist"; EndPage.Text = "End ";
                    break;
            }
            // ResetSize must run before SetShowPage, because it sets the column and row counts and
            // the device count that SetShowPage reads.
            ResetSize();
            SetShowPage();
            ResetSize();
        }
        private void timer1_Tick(object sender, EventArgs e) {
            // Runs once: the first tick disables the timer, then repeats the layout 200 ms after
            // the timers start.
            timer1.Enabled = false;
            ResetSize();
        }

        /// <summary>
        /// Shared handler for the many size, position and activation events wired in
        /// InitializeComponent. It asks for a background clear and repaints at once.
        /// </summary>
        private void OnSize(object sender, EventArgs e) {
            m_ReDraw = 1;
            this.MetersFrame.BackColor = Color.White;
            this.MetersFrame.BackColor = Color.Transparent;
            Refresh();
        }

        private void timer2_Tick(object sender, EventArgs e) {
            // Turns a background paint flagged by OnPaintBackground into a full ResetSize on the
            // next tick.
            if (m_ReDrawWnd == 1) {
                m_ReDrawWnd = 0;
                ResetSize();
            }
        }

        private void NextPage_Click(object sender, EventArgs e) {
            // Moves forward one row only while the last row is not yet in view. For example, 3
            // rows of devices with 2 visible allow m_Value 0 or 1.
            if (m_Value < m_MaxMeterRow - m_CurRowNums) {
                m_Value++;
            }
            SetShowPage();
        }

        private void PrePage_Click(object sender, EventArgs e) {
            if (m_Value > 0) {
                m_Value--;
            }
            SetShowPage();
        }

        private void Fpage_Click(object sender, EventArgs e) {
            m_Value = 0;
            SetShowPage();
        }

        private void EndPage_Click(object sender, EventArgs e) {
            // Jumps to the last start row, clamped at 0 for the case where every row already fits.
            m_Value = m_MaxMeterRow - m_CurRowNums;
            if (m_Value < 0) m_Value = 0;
            SetShowPage();
        }

        private void OnMouseStay(object sender, EventArgs e) {
            System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)sender;
            // The TabIndex, which identifies the device, not the pool position, becomes the hover
            // target. timer4 clears it after 10 s even if the mouse stays.
            this.CurMeter = panel.TabIndex;
            timer4.Enabled = true;
        }

        private void OnMouseLeave(object sender, EventArgs e) {
            CurMeter = -1;
        }

        private void Play_Click(object sender, EventArgs e) {
            // Play and Stop swap visibility, and timer3 reads a hidden Play button as auto-play
            // being on.
            this.Play.Visible = false;
            this.Stop.Visible = true;
        }

        private void Stop_Click(object sender, EventArgs e) {
            this.Stop.Visible = false;
            this.Play.Visible = true;
        }

        private void timer3_Tick(object sender, EventArgs e) {
            // Every 5 s during auto-play, when there are more rows than fit, the view steps one
            // row and wraps from the last start row back to 0.
            if (!this.Play.Visible && m_MaxMeterRow - this.m_CurRowNums > 0) {
                if (m_Value < m_MaxMeterRow - m_CurRowNums) {
                    m_Value++;
                } else m_Value = 0;
                SetShowPage();
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e) {

        }

        private void timer4_Tick(object sender, EventArgs e) {
            // Ends the hover highlight started by OnMouseStay and stops the timer until the next
            // hover.
            this.CurMeter = -1;
            timer4.Enabled = false;
        }

        private void timer5_Tick(object sender, EventArgs e) {
            // Toggles the shared blink phase once a second; DrawMeterA reads it to switch alarm
            // values between red and the normal colour.
            if (App.m_C == 0) App.m_C = 1;
            else App.m_C = 0;
        }
    }
}
