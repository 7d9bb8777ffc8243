namespace PriviTo
{
    partial class MainFrame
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrame));
            this.mMenu = new System.Windows.Forms.MenuStrip();
            this.ProjectManagerMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AddHardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ManagerHardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearHard = new System.Windows.Forms.ToolStripMenuItem();
            this.HardGuideMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SysSetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StartApp = new System.Windows.Forms.ToolStripMenuItem();
            this.AppCode = new System.Windows.Forms.ToolStripMenuItem();
            this.DataViewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HistoryReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HistoryChartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TrendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AlarmMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MeterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SystemToolBarMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SetAlrmMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ComMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LanguageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChinesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Bg5MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AlarmSetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintWndMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExprotWndMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExprotReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DataManagerMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DataRestoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolBar = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ToolStart = new System.Windows.Forms.ToolStripButton();
            this.ToolStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolGuide = new System.Windows.Forms.ToolStripButton();
            this.ToolAddHard = new System.Windows.Forms.ToolStripButton();
            this.ToolManagerHard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolPrintReport = new System.Windows.Forms.ToolStripButton();
            this.ToolPrintGrid = new System.Windows.Forms.ToolStripButton();
            this.ToolMeter = new System.Windows.Forms.ToolStripButton();
            this.ToolConfig = new System.Windows.Forms.ToolStripButton();
            this.ToolHistoryChart = new System.Windows.Forms.ToolStripButton();
            this.ToolHistoryReport = new System.Windows.Forms.ToolStripButton();
            this.ToolTrend = new System.Windows.Forms.ToolStripButton();
            this.ToolSms = new System.Windows.Forms.ToolStripButton();
            this.ToolPrintChart = new System.Windows.Forms.ToolStripButton();
            this.ToolExprotWnd = new System.Windows.Forms.ToolStripButton();
            this.ToolExprotXls = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.F5Button = new System.Windows.Forms.ToolStripButton();
            this.OpenDataBase = new System.Windows.Forms.OpenFileDialog();
            this.SaveDataBase = new System.Windows.Forms.SaveFileDialog();
            this.timer6 = new System.Windows.Forms.Timer(this.components);
            this.ComListInfo = new System.Windows.Forms.RichTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.timerMain = new System.Windows.Forms.Timer(this.components);
            this.AlarmBox = new System.Windows.Forms.RichTextBox();
            this.timer7 = new System.Windows.Forms.Timer(this.components);
            this.TimerAlarm = new System.Windows.Forms.Timer(this.components);
            this.Serial = new System.IO.Ports.SerialPort(this.components);
            this.timerPhone = new System.Windows.Forms.Timer(this.components);
            this.timers = new System.Windows.Forms.Timer(this.components);
            this.TimerServer = new System.Windows.Forms.Timer(this.components);
            this.timeruptoServer = new System.Windows.Forms.Timer(this.components);
            this.timerWeb = new System.Windows.Forms.Timer(this.components);
            this.mMenu.SuspendLayout();
            this.mToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // mMenu
            // 
            this.mMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProjectManagerMenu,
            this.DataViewMenu,
            this.SystemToolBarMenu,
            this.PrintDataMenu,
            this.DataManagerMenu});
            this.mMenu.Location = new System.Drawing.Point(0, 0);
            this.mMenu.Name = "mMenu";
            this.mMenu.Size = new System.Drawing.Size(1352, 25);
            this.mMenu.TabIndex = 0;
            this.mMenu.Text = "Menu";
            // 
            // ProjectManagerMenu
            // 
            this.ProjectManagerMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddHardMenuItem,
            this.ManagerHardMenuItem,
            this.ClearHard,
            this.HardGuideMenuItem,
            this.StartMenuItem,
            this.StopMenuItem,
            this.SysSetMenuItem,
            this.ExitMenuItem,
            this.StartApp,
            this.AppCode});
            this.ProjectManagerMenu.Name = "ProjectManagerMenu";
            this.ProjectManagerMenu.Size = new System.Drawing.Size(68, 21);
            this.ProjectManagerMenu.Text = "工程管理";
            this.ProjectManagerMenu.Click += new System.EventHandler(this.ProjectManagerMenu_Click);
            // 
            // AddHardMenuItem
            // 
            this.AddHardMenuItem.Name = "AddHardMenuItem";
            this.AddHardMenuItem.Size = new System.Drawing.Size(124, 22);
            this.AddHardMenuItem.Text = "添加硬件";
            this.AddHardMenuItem.Click += new System.EventHandler(this.AddHardMenuItem_Click);
            // 
            // ManagerHardMenuItem
            // 
            this.ManagerHardMenuItem.Name = "ManagerHardMenuItem";
            this.ManagerHardMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ManagerHardMenuItem.Text = "硬件管理";
            this.ManagerHardMenuItem.Click += new System.EventHandler(this.ManagerHardMenuItem_Click);
            // 
            // ClearHard
            // 
            this.ClearHard.Name = "ClearHard";
            this.ClearHard.Size = new System.Drawing.Size(124, 22);
            this.ClearHard.Text = "清空硬件";
            this.ClearHard.Click += new System.EventHandler(this.ClearHard_Click);
            // 
            // HardGuideMenuItem
            // 
            this.HardGuideMenuItem.Name = "HardGuideMenuItem";
            this.HardGuideMenuItem.Size = new System.Drawing.Size(124, 22);
            this.HardGuideMenuItem.Text = "硬件向导";
            this.HardGuideMenuItem.Visible = false;
            this.HardGuideMenuItem.Click += new System.EventHandler(this.HardGuideMenuItem_Click);
            // 
            // StartMenuItem
            // 
            this.StartMenuItem.Name = "StartMenuItem";
            this.StartMenuItem.Size = new System.Drawing.Size(124, 22);
            this.StartMenuItem.Text = "启动采集";
            this.StartMenuItem.Click += new System.EventHandler(this.StartMenuItem_Click);
            // 
            // StopMenuItem
            // 
            this.StopMenuItem.Enabled = false;
            this.StopMenuItem.Name = "StopMenuItem";
            this.StopMenuItem.Size = new System.Drawing.Size(124, 22);
            this.StopMenuItem.Text = "停止采集";
            this.StopMenuItem.Click += new System.EventHandler(this.StopMenuItem_Click);
            // 
            // SysSetMenuItem
            // 
            this.SysSetMenuItem.Name = "SysSetMenuItem";
            this.SysSetMenuItem.Size = new System.Drawing.Size(124, 22);
            this.SysSetMenuItem.Text = "系统设置";
            this.SysSetMenuItem.Click += new System.EventHandler(this.SysSetMenuItem_Click);
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Name = "ExitMenuItem";
            this.ExitMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ExitMenuItem.Text = "退出程序";
            this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // StartApp
            // 
            this.StartApp.Checked = true;
            this.StartApp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.StartApp.Name = "StartApp";
            this.StartApp.Size = new System.Drawing.Size(124, 22);
            this.StartApp.Text = "网络防问";
            this.StartApp.Click += new System.EventHandler(this.启动WebToolStripMenuItem_Click);
            // 
            // AppCode
            // 
            this.AppCode.Name = "AppCode";
            this.AppCode.Size = new System.Drawing.Size(124, 22);
            this.AppCode.Text = "手机登录";
            this.AppCode.Click += new System.EventHandler(this.AppCode_Click);
            // 
            // DataViewMenu
            // 
            this.DataViewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HistoryReportMenuItem,
            this.HistoryChartMenuItem,
            this.TrendMenuItem,
            this.AlarmMenuItem,
            this.MeterMenuItem});
            this.DataViewMenu.Name = "DataViewMenu";
            this.DataViewMenu.Size = new System.Drawing.Size(68, 21);
            this.DataViewMenu.Text = "数据分析";
            // 
            // HistoryReportMenuItem
            // 
            this.HistoryReportMenuItem.Name = "HistoryReportMenuItem";
            this.HistoryReportMenuItem.Size = new System.Drawing.Size(124, 22);
            this.HistoryReportMenuItem.Text = "历史报表";
            this.HistoryReportMenuItem.Visible = false;
            this.HistoryReportMenuItem.Click += new System.EventHandler(this.HistoryReportMenuItem_Click);
            // 
            // HistoryChartMenuItem
            // 
            this.HistoryChartMenuItem.Name = "HistoryChartMenuItem";
            this.HistoryChartMenuItem.Size = new System.Drawing.Size(124, 22);
            this.HistoryChartMenuItem.Text = "历史记录";
            this.HistoryChartMenuItem.Click += new System.EventHandler(this.HistoryChartMenuItem_Click);
            // 
            // TrendMenuItem
            // 
            this.TrendMenuItem.Name = "TrendMenuItem";
            this.TrendMenuItem.Size = new System.Drawing.Size(124, 22);
            this.TrendMenuItem.Text = "实时趋势";
            this.TrendMenuItem.Click += new System.EventHandler(this.TrendMenuItem_Click);
            // 
            // AlarmMenuItem
            // 
            this.AlarmMenuItem.Name = "AlarmMenuItem";
            this.AlarmMenuItem.Size = new System.Drawing.Size(124, 22);
            this.AlarmMenuItem.Text = "报警记录";
            this.AlarmMenuItem.Visible = false;
            // 
            // MeterMenuItem
            // 
            this.MeterMenuItem.Name = "MeterMenuItem";
            this.MeterMenuItem.Size = new System.Drawing.Size(124, 22);
            this.MeterMenuItem.Text = "实时监控";
            this.MeterMenuItem.Click += new System.EventHandler(this.MeterMenuItem_Click);
            // 
            // SystemToolBarMenu
            // 
            this.SystemToolBarMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetAlrmMenuItem,
            this.ComMenuItem,
            this.LanguageMenuItem,
            this.AlarmSetMenuItem});
            this.SystemToolBarMenu.Name = "SystemToolBarMenu";
            this.SystemToolBarMenu.Size = new System.Drawing.Size(68, 21);
            this.SystemToolBarMenu.Text = "系统工具";
            // 
            // SetAlrmMenuItem
            // 
            this.SetAlrmMenuItem.Name = "SetAlrmMenuItem";
            this.SetAlrmMenuItem.Size = new System.Drawing.Size(124, 22);
            this.SetAlrmMenuItem.Text = "报警设置";
            this.SetAlrmMenuItem.Click += new System.EventHandler(this.SetAlrmMenuItem_Click);
            // 
            // ComMenuItem
            // 
            this.ComMenuItem.Name = "ComMenuItem";
            this.ComMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ComMenuItem.Text = "串口监视";
            this.ComMenuItem.Click += new System.EventHandler(this.ComMenuItem_Click);
            // 
            // LanguageMenuItem
            // 
            this.LanguageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChinesMenuItem,
            this.Bg5MenuItem,
            this.englishToolStripMenuItem});
            this.LanguageMenuItem.Name = "LanguageMenuItem";
            this.LanguageMenuItem.Size = new System.Drawing.Size(124, 22);
            this.LanguageMenuItem.Text = "语言设置";
            // 
            // ChinesMenuItem
            // 
            this.ChinesMenuItem.Name = "ChinesMenuItem";
            this.ChinesMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ChinesMenuItem.Text = "简体中文";
            this.ChinesMenuItem.Click += new System.EventHandler(this.ChinesMenuItem_Click);
            // 
            // Bg5MenuItem
            // 
            this.Bg5MenuItem.Name = "Bg5MenuItem";
            this.Bg5MenuItem.Size = new System.Drawing.Size(124, 22);
            this.Bg5MenuItem.Text = "繁体中文";
            this.Bg5MenuItem.Click += new System.EventHandler(this.Bg5MenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // AlarmSetMenuItem
            // 
            this.AlarmSetMenuItem.Name = "AlarmSetMenuItem";
            this.AlarmSetMenuItem.Size = new System.Drawing.Size(124, 22);
            this.AlarmSetMenuItem.Text = "短信报警";
            this.AlarmSetMenuItem.Click += new System.EventHandler(this.AlarmSetMenuItem_Click);
            // 
            // PrintDataMenu
            // 
            this.PrintDataMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrintReportMenuItem,
            this.PrintWndMenuItem,
            this.ExprotWndMenuItem,
            this.ExprotReportMenuItem});
            this.PrintDataMenu.Name = "PrintDataMenu";
            this.PrintDataMenu.Size = new System.Drawing.Size(68, 21);
            this.PrintDataMenu.Text = "打印输出";
            this.PrintDataMenu.Visible = false;
            // 
            // PrintReportMenuItem
            // 
            this.PrintReportMenuItem.Name = "PrintReportMenuItem";
            this.PrintReportMenuItem.Size = new System.Drawing.Size(124, 22);
            this.PrintReportMenuItem.Text = "打印报表";
            // 
            // PrintWndMenuItem
            // 
            this.PrintWndMenuItem.Name = "PrintWndMenuItem";
            this.PrintWndMenuItem.Size = new System.Drawing.Size(124, 22);
            this.PrintWndMenuItem.Text = "打印窗体";
            // 
            // ExprotWndMenuItem
            // 
            this.ExprotWndMenuItem.Name = "ExprotWndMenuItem";
            this.ExprotWndMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ExprotWndMenuItem.Text = "导出窗体";
            // 
            // ExprotReportMenuItem
            // 
            this.ExprotReportMenuItem.Name = "ExprotReportMenuItem";
            this.ExprotReportMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ExprotReportMenuItem.Text = "导出报表";
            this.ExprotReportMenuItem.Click += new System.EventHandler(this.ExprotReportMenuItem_Click);
            // 
            // DataManagerMenu
            // 
            this.DataManagerMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DataRestoreMenuItem});
            this.DataManagerMenu.Name = "DataManagerMenu";
            this.DataManagerMenu.Size = new System.Drawing.Size(68, 21);
            this.DataManagerMenu.Text = "数据管理";
            // 
            // DataRestoreMenuItem
            // 
            this.DataRestoreMenuItem.Name = "DataRestoreMenuItem";
            this.DataRestoreMenuItem.Size = new System.Drawing.Size(124, 22);
            this.DataRestoreMenuItem.Text = "删除记录";
            this.DataRestoreMenuItem.Click += new System.EventHandler(this.DataRestoreMenuItem_Click);
            // 
            // mToolBar
            // 
            this.mToolBar.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mToolBar.ImageScalingSize = new System.Drawing.Size(64, 64);
            this.mToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.ToolStart,
            this.ToolStop,
            this.toolStripSeparator2,
            this.ToolGuide,
            this.ToolAddHard,
            this.ToolManagerHard,
            this.toolStripSeparator1,
            this.ToolPrintReport,
            this.ToolPrintGrid,
            this.ToolMeter,
            this.ToolConfig,
            this.ToolHistoryChart,
            this.ToolHistoryReport,
            this.ToolTrend,
            this.ToolSms,
            this.ToolPrintChart,
            this.ToolExprotWnd,
            this.ToolExprotXls,
            this.toolStripSeparator4,
            this.F5Button});
            this.mToolBar.Location = new System.Drawing.Point(0, 25);
            this.mToolBar.Name = "mToolBar";
            this.mToolBar.Size = new System.Drawing.Size(1352, 84);
            this.mToolBar.TabIndex = 2;
            this.mToolBar.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 81);
            this.toolStripLabel1.Text = "toolStripLabel1";
            // 
            // ToolStart
            // 
            this.ToolStart.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ToolStart.Image = ((System.Drawing.Image)(resources.GetObject("ToolStart.Image")));
            this.ToolStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStart.Name = "ToolStart";
            this.ToolStart.Size = new System.Drawing.Size(68, 81);
            this.ToolStart.Text = "启动采集";
            this.ToolStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStart.Click += new System.EventHandler(this.ToolStart_Click);
            // 
            // ToolStop
            // 
            this.ToolStop.Enabled = false;
            this.ToolStop.Image = ((System.Drawing.Image)(resources.GetObject("ToolStop.Image")));
            this.ToolStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStop.Name = "ToolStop";
            this.ToolStop.Size = new System.Drawing.Size(68, 81);
            this.ToolStop.Text = "停止采集";
            this.ToolStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStop.Click += new System.EventHandler(this.ToolStop_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 84);
            // 
            // ToolGuide
            // 
            this.ToolGuide.Image = ((System.Drawing.Image)(resources.GetObject("ToolGuide.Image")));
            this.ToolGuide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolGuide.Name = "ToolGuide";
            this.ToolGuide.Size = new System.Drawing.Size(68, 81);
            this.ToolGuide.Text = "仪表控制";
            this.ToolGuide.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolGuide.Visible = false;
            this.ToolGuide.Click += new System.EventHandler(this.ToolGuide_Click);
            // 
            // ToolAddHard
            // 
            this.ToolAddHard.Image = ((System.Drawing.Image)(resources.GetObject("ToolAddHard.Image")));
            this.ToolAddHard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolAddHard.Name = "ToolAddHard";
            this.ToolAddHard.Size = new System.Drawing.Size(68, 81);
            this.ToolAddHard.Text = "添加硬件";
            this.ToolAddHard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolAddHard.Click += new System.EventHandler(this.ToolAddHard_Click);
            // 
            // ToolManagerHard
            // 
            this.ToolManagerHard.Image = ((System.Drawing.Image)(resources.GetObject("ToolManagerHard.Image")));
            this.ToolManagerHard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolManagerHard.Name = "ToolManagerHard";
            this.ToolManagerHard.Size = new System.Drawing.Size(68, 81);
            this.ToolManagerHard.Text = "硬件管理";
            this.ToolManagerHard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolManagerHard.Click += new System.EventHandler(this.ToolManagerHard_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 84);
            // 
            // ToolPrintReport
            // 
            this.ToolPrintReport.Image = ((System.Drawing.Image)(resources.GetObject("ToolPrintReport.Image")));
            this.ToolPrintReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolPrintReport.Name = "ToolPrintReport";
            this.ToolPrintReport.Size = new System.Drawing.Size(68, 81);
            this.ToolPrintReport.Text = "实时表格";
            this.ToolPrintReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolPrintReport.Click += new System.EventHandler(this.ToolPrintGrid_Click);
            // 
            // ToolPrintGrid
            // 
            this.ToolPrintGrid.Image = ((System.Drawing.Image)(resources.GetObject("ToolPrintGrid.Image")));
            this.ToolPrintGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolPrintGrid.Name = "ToolPrintGrid";
            this.ToolPrintGrid.Size = new System.Drawing.Size(68, 81);
            this.ToolPrintGrid.Text = "实时棒图";
            this.ToolPrintGrid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolPrintGrid.Click += new System.EventHandler(this.ToolPrintReport_Click);
            // 
            // ToolMeter
            // 
            this.ToolMeter.Image = ((System.Drawing.Image)(resources.GetObject("ToolMeter.Image")));
            this.ToolMeter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolMeter.Name = "ToolMeter";
            this.ToolMeter.Size = new System.Drawing.Size(68, 81);
            this.ToolMeter.Text = "实时监控";
            this.ToolMeter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolMeter.Click += new System.EventHandler(this.ToolMeter_Click);
            // 
            // ToolConfig
            // 
            this.ToolConfig.Image = ((System.Drawing.Image)(resources.GetObject("ToolConfig.Image")));
            this.ToolConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolConfig.Name = "ToolConfig";
            this.ToolConfig.Size = new System.Drawing.Size(68, 81);
            this.ToolConfig.Text = "波形画面";
            this.ToolConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolConfig.Click += new System.EventHandler(this.ToolConfig_Click);
            // 
            // ToolHistoryChart
            // 
            this.ToolHistoryChart.Image = ((System.Drawing.Image)(resources.GetObject("ToolHistoryChart.Image")));
            this.ToolHistoryChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolHistoryChart.Name = "ToolHistoryChart";
            this.ToolHistoryChart.Size = new System.Drawing.Size(68, 81);
            this.ToolHistoryChart.Text = "历史曲线";
            this.ToolHistoryChart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolHistoryChart.Visible = false;
            // 
            // ToolHistoryReport
            // 
            this.ToolHistoryReport.Image = ((System.Drawing.Image)(resources.GetObject("ToolHistoryReport.Image")));
            this.ToolHistoryReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolHistoryReport.Name = "ToolHistoryReport";
            this.ToolHistoryReport.Size = new System.Drawing.Size(68, 81);
            this.ToolHistoryReport.Text = "历史记录";
            this.ToolHistoryReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolHistoryReport.Click += new System.EventHandler(this.ToolHistoryReport_Click);
            // 
            // ToolTrend
            // 
            this.ToolTrend.Image = ((System.Drawing.Image)(resources.GetObject("ToolTrend.Image")));
            this.ToolTrend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolTrend.Name = "ToolTrend";
            this.ToolTrend.Size = new System.Drawing.Size(68, 81);
            this.ToolTrend.Text = "实时曲线";
            this.ToolTrend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolTrend.Click += new System.EventHandler(this.ToolTrend_Click);
            // 
            // ToolSms
            // 
            this.ToolSms.Image = ((System.Drawing.Image)(resources.GetObject("ToolSms.Image")));
            this.ToolSms.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolSms.Name = "ToolSms";
            this.ToolSms.Size = new System.Drawing.Size(68, 81);
            this.ToolSms.Text = "报警记录";
            this.ToolSms.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolSms.Visible = false;
            // 
            // ToolPrintChart
            // 
            this.ToolPrintChart.Image = ((System.Drawing.Image)(resources.GetObject("ToolPrintChart.Image")));
            this.ToolPrintChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolPrintChart.Name = "ToolPrintChart";
            this.ToolPrintChart.Size = new System.Drawing.Size(68, 81);
            this.ToolPrintChart.Text = "打印曲线";
            this.ToolPrintChart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolPrintChart.Visible = false;
            // 
            // ToolExprotWnd
            // 
            this.ToolExprotWnd.Image = ((System.Drawing.Image)(resources.GetObject("ToolExprotWnd.Image")));
            this.ToolExprotWnd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolExprotWnd.Name = "ToolExprotWnd";
            this.ToolExprotWnd.Size = new System.Drawing.Size(68, 81);
            this.ToolExprotWnd.Text = "导出窗体";
            this.ToolExprotWnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolExprotWnd.Visible = false;
            // 
            // ToolExprotXls
            // 
            this.ToolExprotXls.Image = ((System.Drawing.Image)(resources.GetObject("ToolExprotXls.Image")));
            this.ToolExprotXls.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolExprotXls.Name = "ToolExprotXls";
            this.ToolExprotXls.Size = new System.Drawing.Size(68, 81);
            this.ToolExprotXls.Text = "导出报表";
            this.ToolExprotXls.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolExprotXls.Visible = false;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 84);
            // 
            // F5Button
            // 
            this.F5Button.Image = ((System.Drawing.Image)(resources.GetObject("F5Button.Image")));
            this.F5Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.F5Button.Name = "F5Button";
            this.F5Button.Size = new System.Drawing.Size(68, 81);
            this.F5Button.Text = "全屏显示";
            this.F5Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.F5Button.Click += new System.EventHandler(this.F5Button_Click);
            // 
            // OpenDataBase
            // 
            this.OpenDataBase.FileName = "SystemData";
            this.OpenDataBase.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenDataBase_FileOk);
            // 
            // SaveDataBase
            // 
            this.SaveDataBase.FileName = "SystemData";
            this.SaveDataBase.FileOk += new System.ComponentModel.CancelEventHandler(this.SaveDataBase_FileOk);
            // 
            // timer6
            // 
            this.timer6.Interval = 400;
            this.timer6.Tick += new System.EventHandler(this.OnTimer6);
            // 
            // ComListInfo
            // 
            this.ComListInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ComListInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ComListInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ComListInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ComListInfo.Location = new System.Drawing.Point(0, 478);
            this.ComListInfo.Name = "ComListInfo";
            this.ComListInfo.Size = new System.Drawing.Size(1352, 177);
            this.ComListInfo.TabIndex = 4;
            this.ComListInfo.Text = "";
            this.ComListInfo.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.OnTimer1);
            // 
            // timer2
            // 
            this.timer2.Interval = 600;
            this.timer2.Tick += new System.EventHandler(this.OnTimer2);
            // 
            // timer3
            // 
            this.timer3.Interval = 600;
            this.timer3.Tick += new System.EventHandler(this.OnTimer3);
            // 
            // timer4
            // 
            this.timer4.Interval = 600;
            this.timer4.Tick += new System.EventHandler(this.OnTimer4);
            // 
            // timer5
            // 
            this.timer5.Interval = 600;
            this.timer5.Tick += new System.EventHandler(this.OnTimer5);
            // 
            // timerMain
            // 
            this.timerMain.Interval = 1000;
            this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
            // 
            // AlarmBox
            // 
            this.AlarmBox.BackColor = System.Drawing.Color.Red;
            this.AlarmBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.AlarmBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AlarmBox.ForeColor = System.Drawing.Color.Yellow;
            this.AlarmBox.Location = new System.Drawing.Point(0, 369);
            this.AlarmBox.Name = "AlarmBox";
            this.AlarmBox.Size = new System.Drawing.Size(1352, 109);
            this.AlarmBox.TabIndex = 6;
            this.AlarmBox.Text = "";
            this.AlarmBox.Visible = false;
            this.AlarmBox.TextChanged += new System.EventHandler(this.AlarmBox_TextChanged);
            // 
            // timer7
            // 
            this.timer7.Enabled = true;
            this.timer7.Interval = 5000;
            this.timer7.Tick += new System.EventHandler(this.timer7_Tick);
            // 
            // TimerAlarm
            // 
            this.TimerAlarm.Enabled = true;
            this.TimerAlarm.Interval = 5000;
            this.TimerAlarm.Tick += new System.EventHandler(this.TimerAlarm_Tick);
            // 
            // Serial
            // 
            this.Serial.DiscardNull = true;
            // 
            // timers
            // 
            this.timers.Interval = 10000;
            this.timers.Tick += new System.EventHandler(this.timers_Tick);
            // 
            // TimerServer
            // 
            this.TimerServer.Enabled = true;
            this.TimerServer.Interval = 1000;
            this.TimerServer.Tick += new System.EventHandler(this.TimerServer_Tick);
            // 
            // timeruptoServer
            // 
            this.timeruptoServer.Enabled = true;
            this.timeruptoServer.Interval = 30000;
            this.timeruptoServer.Tick += new System.EventHandler(this.timeruptoServer_Tick);
            // 
            // timerWeb
            // 
            this.timerWeb.Enabled = true;
            this.timerWeb.Interval = 5000;
            this.timerWeb.Tick += new System.EventHandler(this.timerWeb_Tick);
            // 
            // MainFrame
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1352, 655);
            this.Controls.Add(this.AlarmBox);
            this.Controls.Add(this.ComListInfo);
            this.Controls.Add(this.mToolBar);
            this.Controls.Add(this.mMenu);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mMenu;
            this.Name = "MainFrame";
            this.Text = "智能仪表实时监控管理系统V2.1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Fm_FormClosing);
            this.Load += new System.EventHandler(this.MainFrame_Load);
            this.mMenu.ResumeLayout(false);
            this.mMenu.PerformLayout();
            this.mToolBar.ResumeLayout(false);
            this.mToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip mMenu;
        private System.Windows.Forms.ToolStripMenuItem ProjectManagerMenu;
        private System.Windows.Forms.ToolStripMenuItem DataViewMenu;
        private System.Windows.Forms.ToolStripMenuItem SystemToolBarMenu;
        private System.Windows.Forms.ToolStripMenuItem DataManagerMenu;
        private System.Windows.Forms.ToolStripMenuItem AddHardMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ManagerHardMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HardGuideMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StartMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HistoryReportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TrendMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HistoryChartMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AlarmMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetAlrmMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ComMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LanguageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChinesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Bg5MenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DataRestoreMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PrintDataMenu;
        private System.Windows.Forms.ToolStripMenuItem PrintReportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PrintWndMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExprotWndMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExprotReportMenuItem;
        private System.Windows.Forms.ToolStrip mToolBar;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton ToolStart;
        private System.Windows.Forms.ToolStripButton ToolStop;
        private System.Windows.Forms.ToolStripButton ToolGuide;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ToolAddHard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton ToolHistoryChart;
        private System.Windows.Forms.ToolStripButton ToolHistoryReport;
        private System.Windows.Forms.ToolStripButton ToolTrend;
        private System.Windows.Forms.ToolStripButton ToolMeter;
        private System.Windows.Forms.ToolStripMenuItem MeterMenuItem;
        private System.Windows.Forms.ToolStripButton ToolSms;
        private System.Windows.Forms.ToolStripButton ToolPrintChart;
        private System.Windows.Forms.ToolStripButton ToolPrintGrid;
        private System.Windows.Forms.ToolStripButton ToolExprotWnd;
        private System.Windows.Forms.ToolStripButton ToolExprotXls;
        private System.Windows.Forms.ToolStripButton ToolManagerHard;
        private System.Windows.Forms.OpenFileDialog OpenDataBase;
        private System.Windows.Forms.SaveFileDialog SaveDataBase;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton F5Button;
        private System.Windows.Forms.ToolStripButton ToolConfig;
        private System.Windows.Forms.ToolStripMenuItem ClearHard;
        private System.Windows.Forms.Timer timer6;
        private System.Windows.Forms.RichTextBox ComListInfo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer timer5;
        private System.Windows.Forms.Timer timerMain;
        private System.Windows.Forms.RichTextBox AlarmBox;
        private System.Windows.Forms.Timer timer7;
        private System.Windows.Forms.ToolStripMenuItem StartApp;
        private System.Windows.Forms.Timer TimerAlarm;
        private System.Windows.Forms.ToolStripMenuItem AlarmSetMenuItem;
        private System.IO.Ports.SerialPort Serial;
        private System.Windows.Forms.Timer timerPhone;
        private System.Windows.Forms.Timer timers;
        private System.Windows.Forms.ToolStripButton ToolPrintReport;
        private System.Windows.Forms.ToolStripMenuItem SysSetMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AppCode;
        private System.Windows.Forms.Timer TimerServer;
        private System.Windows.Forms.Timer timeruptoServer;
        private System.Windows.Forms.Timer timerWeb;
    }
}
