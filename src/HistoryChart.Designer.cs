namespace PriviTo
{
    partial class HistoryChart
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryChart));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("节点0");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("节点1");
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ToolBar = new System.Windows.Forms.ToolStrip();
            this.ToolSet = new System.Windows.Forms.ToolStripButton();
            this.ZoomAdd = new System.Windows.Forms.ToolStripButton();
            this.ZoomSub = new System.Windows.Forms.ToolStripButton();
            this.ToolUpData = new System.Windows.Forms.ToolStripButton();
            this.ToolPrint = new System.Windows.Forms.ToolStripButton();
            this.PrintGrid = new System.Windows.Forms.ToolStripButton();
            this.ExportXls = new System.Windows.Forms.ToolStripButton();
            this.PrintImg = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.PannelM = new System.Windows.Forms.Panel();
            this.TreeChannelView = new System.Windows.Forms.TreeView();
            this.TreeHardView = new System.Windows.Forms.TreeView();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.timerM = new System.Windows.Forms.Timer(this.components);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.tabPageSV = new System.Windows.Forms.TabPage();
            this.ChartMain = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPagePV = new System.Windows.Forms.TabPage();
            this.GridViewParm = new System.Windows.Forms.DataGridView();
            this.CIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUpdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH43 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH44 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH45 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH46 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH47 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH48 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.dt1 = new System.Windows.Forms.DateTimePicker();
            this.dt2 = new System.Windows.Forms.DateTimePicker();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ToolBar.SuspendLayout();
            this.PannelM.SuspendLayout();
            this.tabPageSV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMain)).BeginInit();
            this.tabPagePV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewParm)).BeginInit();
            this.TabControl.SuspendLayout();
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
            this.ToolPrint,
            this.PrintGrid,
            this.ExportXls,
            this.PrintImg,
            this.toolStripLabel1});
            this.ToolBar.Location = new System.Drawing.Point(0, 0);
            this.ToolBar.Name = "ToolBar";
            this.ToolBar.Size = new System.Drawing.Size(1103, 56);
            this.ToolBar.TabIndex = 3;
            this.ToolBar.Text = "toolStrip1";
            this.ToolBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolBar_ItemClicked);
            // 
            // ToolSet
            // 
            this.ToolSet.Image = ((System.Drawing.Image)(resources.GetObject("ToolSet.Image")));
            this.ToolSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolSet.Name = "ToolSet";
            this.ToolSet.Size = new System.Drawing.Size(60, 53);
            this.ToolSet.Text = "界面设置";
            this.ToolSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolSet.Click += new System.EventHandler(this.ToolSet_Click);
            // 
            // ZoomAdd
            // 
            this.ZoomAdd.Image = ((System.Drawing.Image)(resources.GetObject("ZoomAdd.Image")));
            this.ZoomAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomAdd.Name = "ZoomAdd";
            this.ZoomAdd.Size = new System.Drawing.Size(60, 53);
            this.ZoomAdd.Text = "放大曲线";
            this.ZoomAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ZoomAdd.Click += new System.EventHandler(this.ZoomAdd_Click);
            // 
            // ZoomSub
            // 
            this.ZoomSub.Image = ((System.Drawing.Image)(resources.GetObject("ZoomSub.Image")));
            this.ZoomSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomSub.Name = "ZoomSub";
            this.ZoomSub.Size = new System.Drawing.Size(60, 53);
            this.ZoomSub.Text = "缩小曲线";
            this.ZoomSub.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ZoomSub.Click += new System.EventHandler(this.ZoomSub_Click);
            // 
            // ToolUpData
            // 
            this.ToolUpData.Image = ((System.Drawing.Image)(resources.GetObject("ToolUpData.Image")));
            this.ToolUpData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolUpData.Name = "ToolUpData";
            this.ToolUpData.Size = new System.Drawing.Size(60, 53);
            this.ToolUpData.Text = "刷新界面";
            this.ToolUpData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolUpData.Click += new System.EventHandler(this.ToolUpData_Click);
            // 
            // ToolPrint
            // 
            this.ToolPrint.Image = ((System.Drawing.Image)(resources.GetObject("ToolPrint.Image")));
            this.ToolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolPrint.Name = "ToolPrint";
            this.ToolPrint.Size = new System.Drawing.Size(60, 53);
            this.ToolPrint.Text = "打印曲线";
            this.ToolPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolPrint.Click += new System.EventHandler(this.ToolPrint_Click);
            // 
            // PrintGrid
            // 
            this.PrintGrid.Image = ((System.Drawing.Image)(resources.GetObject("PrintGrid.Image")));
            this.PrintGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintGrid.Name = "PrintGrid";
            this.PrintGrid.Size = new System.Drawing.Size(60, 53);
            this.PrintGrid.Text = "打印表格";
            this.PrintGrid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.PrintGrid.Click += new System.EventHandler(this.PrintGrid_Click);
            // 
            // ExportXls
            // 
            this.ExportXls.Image = ((System.Drawing.Image)(resources.GetObject("ExportXls.Image")));
            this.ExportXls.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExportXls.Name = "ExportXls";
            this.ExportXls.Size = new System.Drawing.Size(60, 53);
            this.ExportXls.Text = "导出表格";
            this.ExportXls.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ExportXls.Click += new System.EventHandler(this.ExportXls_Click);
            // 
            // PrintImg
            // 
            this.PrintImg.Image = ((System.Drawing.Image)(resources.GetObject("PrintImg.Image")));
            this.PrintImg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintImg.Name = "PrintImg";
            this.PrintImg.Size = new System.Drawing.Size(60, 48);
            this.PrintImg.Text = "打印图表";
            this.PrintImg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.PrintImg.Visible = false;
            this.PrintImg.Click += new System.EventHandler(this.PrintImg_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Gray;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(53, 53);
            this.toolStripLabel1.Text = " 时间:";
            this.toolStripLabel1.Click += new System.EventHandler(this.toolStripLabel1_Click);
            // 
            // PannelM
            // 
            this.PannelM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.PannelM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PannelM.Controls.Add(this.TreeChannelView);
            this.PannelM.Controls.Add(this.TreeHardView);
            this.PannelM.Dock = System.Windows.Forms.DockStyle.Left;
            this.PannelM.Location = new System.Drawing.Point(0, 56);
            this.PannelM.Name = "PannelM";
            this.PannelM.Padding = new System.Windows.Forms.Padding(2);
            this.PannelM.Size = new System.Drawing.Size(193, 637);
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
            this.TreeChannelView.Size = new System.Drawing.Size(185, 541);
            this.TreeChannelView.TabIndex = 16;
            this.TreeChannelView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeChannelView_AfterSelect);
            this.TreeChannelView.DoubleClick += new System.EventHandler(this.TreeChannelView_Click);
            // 
            // TreeHardView
            // 
            this.TreeHardView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.TreeHardView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TreeHardView.Dock = System.Windows.Forms.DockStyle.Top;
            this.TreeHardView.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TreeHardView.ForeColor = System.Drawing.Color.White;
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
            // tabPageSV
            // 
            this.tabPageSV.Controls.Add(this.ChartMain);
            this.tabPageSV.ImageIndex = 1;
            this.tabPageSV.Location = new System.Drawing.Point(4, 42);
            this.tabPageSV.Name = "tabPageSV";
            this.tabPageSV.Size = new System.Drawing.Size(902, 596);
            this.tabPageSV.TabIndex = 2;
            this.tabPageSV.Text = "控制设置";
            this.tabPageSV.UseVisualStyleBackColor = true;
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
            this.ChartMain.Location = new System.Drawing.Point(0, 0);
            this.ChartMain.Name = "ChartMain";
            this.ChartMain.Size = new System.Drawing.Size(902, 591);
            this.ChartMain.TabIndex = 7;
            this.ChartMain.Text = "MainChart";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            title1.ForeColor = System.Drawing.Color.Navy;
            title1.Name = "Title1";
            title2.Font = new System.Drawing.Font("黑体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            title2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            title2.Name = "Title2";
            this.ChartMain.Titles.Add(title1);
            this.ChartMain.Titles.Add(title2);
            // 
            // tabPagePV
            // 
            this.tabPagePV.Controls.Add(this.GridViewParm);
            this.tabPagePV.ImageIndex = 0;
            this.tabPagePV.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tabPagePV.Location = new System.Drawing.Point(4, 42);
            this.tabPagePV.Name = "tabPagePV";
            this.tabPagePV.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabPagePV.Size = new System.Drawing.Size(902, 591);
            this.tabPagePV.TabIndex = 1;
            this.tabPagePV.Text = "实时测量";
            this.tabPagePV.UseVisualStyleBackColor = true;
            // 
            // GridViewParm
            // 
            this.GridViewParm.AllowUserToAddRows = false;
            this.GridViewParm.AllowUserToDeleteRows = false;
            this.GridViewParm.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.GridViewParm.BackgroundColor = System.Drawing.Color.White;
            this.GridViewParm.ColumnHeadersHeight = 35;
            this.GridViewParm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GridViewParm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CIndex,
            this.CUpdate,
            this.CH01,
            this.CH2,
            this.CH3,
            this.CH4,
            this.CH5,
            this.CH6,
            this.CH7,
            this.CH8,
            this.CH9,
            this.CH10,
            this.CH11,
            this.CH12,
            this.CH13,
            this.CH14,
            this.CH15,
            this.CH16,
            this.CH17,
            this.CH18,
            this.CH19,
            this.CH20,
            this.CH21,
            this.CH22,
            this.CH23,
            this.CH24,
            this.CH25,
            this.CH26,
            this.CH27,
            this.CH28,
            this.CH29,
            this.CH30,
            this.CH31,
            this.CH32,
            this.CH33,
            this.CH34,
            this.CH35,
            this.CH36,
            this.CH37,
            this.CH38,
            this.CH39,
            this.CH40,
            this.CH41,
            this.CH42,
            this.CH43,
            this.CH44,
            this.CH45,
            this.CH46,
            this.CH47,
            this.CH48});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridViewParm.DefaultCellStyle = dataGridViewCellStyle1;
            this.GridViewParm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridViewParm.EnableHeadersVisualStyles = false;
            this.GridViewParm.Location = new System.Drawing.Point(0, 0);
            this.GridViewParm.Margin = new System.Windows.Forms.Padding(0);
            this.GridViewParm.Name = "GridViewParm";
            this.GridViewParm.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridViewParm.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.GridViewParm.RowTemplate.Height = 23;
            this.GridViewParm.Size = new System.Drawing.Size(902, 591);
            this.GridViewParm.TabIndex = 4;
            this.GridViewParm.Visible = false;
            this.GridViewParm.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridViewParm_CellContentClick);
            // 
            // CIndex
            // 
            this.CIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CIndex.FillWeight = 1F;
            this.CIndex.HeaderText = "序号";
            this.CIndex.Name = "CIndex";
            this.CIndex.ReadOnly = true;
            this.CIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CIndex.Visible = false;
            this.CIndex.Width = 34;
            // 
            // CUpdate
            // 
            this.CUpdate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CUpdate.FillWeight = 10F;
            this.CUpdate.HeaderText = "时间";
            this.CUpdate.MinimumWidth = 160;
            this.CUpdate.Name = "CUpdate";
            this.CUpdate.ReadOnly = true;
            this.CUpdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CUpdate.Width = 160;
            // 
            // CH01
            // 
            this.CH01.FillWeight = 10F;
            this.CH01.HeaderText = "通道1";
            this.CH01.MinimumWidth = 60;
            this.CH01.Name = "CH01";
            this.CH01.ReadOnly = true;
            this.CH01.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CH01.Width = 60;
            // 
            // CH2
            // 
            this.CH2.FillWeight = 10F;
            this.CH2.HeaderText = "通道2";
            this.CH2.MinimumWidth = 60;
            this.CH2.Name = "CH2";
            this.CH2.ReadOnly = true;
            this.CH2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CH2.Width = 60;
            // 
            // CH3
            // 
            this.CH3.FillWeight = 10F;
            this.CH3.HeaderText = "通道3";
            this.CH3.MinimumWidth = 60;
            this.CH3.Name = "CH3";
            this.CH3.ReadOnly = true;
            this.CH3.Width = 60;
            // 
            // CH4
            // 
            this.CH4.FillWeight = 10F;
            this.CH4.HeaderText = "通道4";
            this.CH4.MinimumWidth = 60;
            this.CH4.Name = "CH4";
            this.CH4.ReadOnly = true;
            this.CH4.Width = 60;
            // 
            // CH5
            // 
            this.CH5.FillWeight = 10F;
            this.CH5.HeaderText = "通道5";
            this.CH5.MinimumWidth = 60;
            this.CH5.Name = "CH5";
            this.CH5.ReadOnly = true;
            this.CH5.Width = 60;
            // 
            // CH6
            // 
            this.CH6.FillWeight = 10F;
            this.CH6.HeaderText = "通道6";
            this.CH6.MinimumWidth = 60;
            this.CH6.Name = "CH6";
            this.CH6.ReadOnly = true;
            this.CH6.Width = 60;
            // 
            // CH7
            // 
            this.CH7.FillWeight = 10F;
            this.CH7.HeaderText = "通道7";
            this.CH7.MinimumWidth = 60;
            this.CH7.Name = "CH7";
            this.CH7.ReadOnly = true;
            this.CH7.Width = 60;
            // 
            // CH8
            // 
            this.CH8.FillWeight = 10F;
            this.CH8.HeaderText = "通道8";
            this.CH8.MinimumWidth = 60;
            this.CH8.Name = "CH8";
            this.CH8.ReadOnly = true;
            this.CH8.Width = 60;
            // 
            // CH9
            // 
            this.CH9.FillWeight = 10F;
            this.CH9.HeaderText = "通道9";
            this.CH9.MinimumWidth = 60;
            this.CH9.Name = "CH9";
            this.CH9.ReadOnly = true;
            this.CH9.Width = 60;
            // 
            // CH10
            // 
            this.CH10.FillWeight = 10F;
            this.CH10.HeaderText = "通道10";
            this.CH10.MinimumWidth = 60;
            this.CH10.Name = "CH10";
            this.CH10.ReadOnly = true;
            this.CH10.Width = 63;
            // 
            // CH11
            // 
            this.CH11.FillWeight = 10F;
            this.CH11.HeaderText = "通道11";
            this.CH11.MinimumWidth = 60;
            this.CH11.Name = "CH11";
            this.CH11.ReadOnly = true;
            this.CH11.Width = 63;
            // 
            // CH12
            // 
            this.CH12.FillWeight = 10F;
            this.CH12.HeaderText = "通道12";
            this.CH12.MinimumWidth = 60;
            this.CH12.Name = "CH12";
            this.CH12.ReadOnly = true;
            this.CH12.Width = 63;
            // 
            // CH13
            // 
            this.CH13.HeaderText = "通道13";
            this.CH13.Name = "CH13";
            this.CH13.ReadOnly = true;
            this.CH13.Width = 63;
            // 
            // CH14
            // 
            this.CH14.HeaderText = "通道14";
            this.CH14.Name = "CH14";
            this.CH14.ReadOnly = true;
            this.CH14.Width = 63;
            // 
            // CH15
            // 
            this.CH15.HeaderText = "通道15";
            this.CH15.Name = "CH15";
            this.CH15.ReadOnly = true;
            this.CH15.Width = 63;
            // 
            // CH16
            // 
            this.CH16.HeaderText = "通道16";
            this.CH16.Name = "CH16";
            this.CH16.ReadOnly = true;
            this.CH16.Width = 63;
            // 
            // CH17
            // 
            this.CH17.HeaderText = "通道17";
            this.CH17.Name = "CH17";
            this.CH17.ReadOnly = true;
            this.CH17.Width = 63;
            // 
            // CH18
            // 
            this.CH18.HeaderText = "通道18";
            this.CH18.Name = "CH18";
            this.CH18.ReadOnly = true;
            this.CH18.Width = 63;
            // 
            // CH19
            // 
            this.CH19.HeaderText = "通道19";
            this.CH19.Name = "CH19";
            this.CH19.ReadOnly = true;
            this.CH19.Width = 63;
            // 
            // CH20
            // 
            this.CH20.HeaderText = "通道20";
            this.CH20.Name = "CH20";
            this.CH20.ReadOnly = true;
            this.CH20.Width = 63;
            // 
            // CH21
            // 
            this.CH21.HeaderText = "通道21";
            this.CH21.Name = "CH21";
            this.CH21.ReadOnly = true;
            this.CH21.Width = 63;
            // 
            // CH22
            // 
            this.CH22.HeaderText = "通道22";
            this.CH22.Name = "CH22";
            this.CH22.ReadOnly = true;
            this.CH22.Width = 63;
            // 
            // CH23
            // 
            this.CH23.HeaderText = "通道23";
            this.CH23.Name = "CH23";
            this.CH23.ReadOnly = true;
            this.CH23.Width = 63;
            // 
            // CH24
            // 
            this.CH24.HeaderText = "通道24";
            this.CH24.Name = "CH24";
            this.CH24.ReadOnly = true;
            this.CH24.Width = 63;
            // 
            // CH25
            // 
            this.CH25.HeaderText = "通道25";
            this.CH25.Name = "CH25";
            this.CH25.ReadOnly = true;
            this.CH25.Width = 63;
            // 
            // CH26
            // 
            this.CH26.HeaderText = "通道26";
            this.CH26.Name = "CH26";
            this.CH26.ReadOnly = true;
            this.CH26.Width = 63;
            // 
            // CH27
            // 
            this.CH27.HeaderText = "通道27";
            this.CH27.Name = "CH27";
            this.CH27.ReadOnly = true;
            this.CH27.Width = 63;
            // 
            // CH28
            // 
            this.CH28.HeaderText = "通道28";
            this.CH28.Name = "CH28";
            this.CH28.ReadOnly = true;
            this.CH28.Width = 63;
            // 
            // CH29
            // 
            this.CH29.HeaderText = "通道29";
            this.CH29.Name = "CH29";
            this.CH29.ReadOnly = true;
            this.CH29.Width = 63;
            // 
            // CH30
            // 
            this.CH30.HeaderText = "通道30";
            this.CH30.Name = "CH30";
            this.CH30.ReadOnly = true;
            this.CH30.Width = 63;
            // 
            // CH31
            // 
            this.CH31.HeaderText = "通道31";
            this.CH31.Name = "CH31";
            this.CH31.ReadOnly = true;
            this.CH31.Width = 63;
            // 
            // CH32
            // 
            this.CH32.HeaderText = "通道32";
            this.CH32.Name = "CH32";
            this.CH32.ReadOnly = true;
            this.CH32.Width = 63;
            // 
            // CH33
            // 
            this.CH33.HeaderText = "通道33";
            this.CH33.Name = "CH33";
            this.CH33.Width = 63;
            // 
            // CH34
            // 
            this.CH34.HeaderText = "通道34";
            this.CH34.Name = "CH34";
            this.CH34.Width = 63;
            // 
            // CH35
            // 
            this.CH35.HeaderText = "通道35";
            this.CH35.Name = "CH35";
            this.CH35.Width = 63;
            // 
            // CH36
            // 
            this.CH36.HeaderText = "通道36";
            this.CH36.Name = "CH36";
            this.CH36.Width = 63;
            // 
            // CH37
            // 
            this.CH37.HeaderText = "通道37";
            this.CH37.Name = "CH37";
            this.CH37.Width = 63;
            // 
            // CH38
            // 
            this.CH38.HeaderText = "通道38";
            this.CH38.Name = "CH38";
            this.CH38.Width = 63;
            // 
            // CH39
            // 
            this.CH39.HeaderText = "通道39";
            this.CH39.Name = "CH39";
            this.CH39.Width = 63;
            // 
            // CH40
            // 
            this.CH40.HeaderText = "通道40";
            this.CH40.Name = "CH40";
            this.CH40.Width = 63;
            // 
            // CH41
            // 
            this.CH41.HeaderText = "通道41";
            this.CH41.Name = "CH41";
            this.CH41.Width = 63;
            // 
            // CH42
            // 
            this.CH42.HeaderText = "通道42";
            this.CH42.Name = "CH42";
            this.CH42.Width = 63;
            // 
            // CH43
            // 
            this.CH43.HeaderText = "通道43";
            this.CH43.Name = "CH43";
            this.CH43.Width = 63;
            // 
            // CH44
            // 
            this.CH44.HeaderText = "通道44";
            this.CH44.Name = "CH44";
            this.CH44.Width = 63;
            // 
            // CH45
            // 
            this.CH45.HeaderText = "通道45";
            this.CH45.Name = "CH45";
            this.CH45.Width = 63;
            // 
            // CH46
            // 
            this.CH46.HeaderText = "通道46";
            this.CH46.Name = "CH46";
            this.CH46.Width = 63;
            // 
            // CH47
            // 
            this.CH47.HeaderText = "通道47";
            this.CH47.Name = "CH47";
            this.CH47.Width = 63;
            // 
            // CH48
            // 
            this.CH48.HeaderText = "通道48";
            this.CH48.Name = "CH48";
            this.CH48.Width = 63;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.tabPagePV);
            this.TabControl.Controls.Add(this.tabPageSV);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.ItemSize = new System.Drawing.Size(64, 38);
            this.TabControl.Location = new System.Drawing.Point(193, 56);
            this.TabControl.Name = "TabControl";
            this.TabControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(910, 637);
            this.TabControl.TabIndex = 12;
            // 
            // dt1
            // 
            this.dt1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dt1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt1.Location = new System.Drawing.Point(542, 15);
            this.dt1.MinDate = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.dt1.Name = "dt1";
            this.dt1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dt1.RightToLeftLayout = true;
            this.dt1.Size = new System.Drawing.Size(137, 21);
            this.dt1.TabIndex = 9;
            // 
            // dt2
            // 
            this.dt2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dt2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt2.Location = new System.Drawing.Point(691, 15);
            this.dt2.MinDate = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.dt2.Name = "dt2";
            this.dt2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dt2.RightToLeftLayout = true;
            this.dt2.Size = new System.Drawing.Size(133, 21);
            this.dt2.TabIndex = 10;
            // 
            // ButtonOk
            // 
            this.ButtonOk.Location = new System.Drawing.Point(838, 10);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(72, 30);
            this.ButtonOk.TabIndex = 11;
            this.ButtonOk.Text = "查询";
            this.ButtonOk.UseVisualStyleBackColor = true;
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // HistoryChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1103, 693);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.dt2);
            this.Controls.Add(this.dt1);
            this.Controls.Add(this.PannelM);
            this.Controls.Add(this.ToolBar);
            this.Name = "HistoryChart";
            this.Text = "Trend";
            this.Load += new System.EventHandler(this.Trend_Load);
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.PannelM.ResumeLayout(false);
            this.tabPageSV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartMain)).EndInit();
            this.tabPagePV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewParm)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Timer timerM;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.ToolStrip ToolBar;
        private System.Windows.Forms.ToolStripButton ToolSet;
        private System.Windows.Forms.ToolStripButton ZoomAdd;
        private System.Windows.Forms.ToolStripButton ZoomSub;
        private System.Windows.Forms.ToolStripButton ToolUpData;
        private System.Windows.Forms.ToolStripButton ToolPrint;
        private System.Windows.Forms.Panel PannelM;
        private System.Windows.Forms.TreeView TreeChannelView;
        private System.Windows.Forms.TreeView TreeHardView;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.TabPage tabPageSV;
        public System.Windows.Forms.DataVisualization.Charting.Chart ChartMain;
        private System.Windows.Forms.TabPage tabPagePV;
        private System.Windows.Forms.DataGridView GridViewParm;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.ToolStripButton PrintGrid;
        private System.Windows.Forms.DateTimePicker dt1;
        private System.Windows.Forms.DateTimePicker dt2;
        private System.Windows.Forms.Button ButtonOk;
        private System.Windows.Forms.ToolStripButton ExportXls;
        private System.Windows.Forms.ToolStripButton PrintImg;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH01;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH5;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH6;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH7;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH8;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH9;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH10;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH11;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH12;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH13;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH14;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH15;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH16;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH17;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH18;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH19;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH20;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH21;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH22;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH23;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH24;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH25;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH26;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH27;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH28;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH29;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH30;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH31;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH32;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH33;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH34;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH35;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH36;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH37;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH38;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH39;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH40;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH41;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH42;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH43;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH44;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH45;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH46;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH47;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH48;
    }
}
