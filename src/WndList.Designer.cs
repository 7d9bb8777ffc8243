namespace PriviTo
{
    partial class WndList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.HardList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.TreeHardView = new System.Windows.Forms.TreeView();
            this.ToolBarSet = new System.Windows.Forms.ToolStrip();
            this.AddButton = new System.Windows.Forms.ToolStripButton();
            this.DelButton = new System.Windows.Forms.ToolStripButton();
            this.RefButton = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.tabPageHardInfo = new System.Windows.Forms.TabPage();
            this.AddHardButton = new System.Windows.Forms.Button();
            this.Addr = new System.Windows.Forms.TextBox();
            this.MaxChannel = new System.Windows.Forms.TextBox();
            this.HardName = new System.Windows.Forms.TextBox();
            this.HardIndex = new System.Windows.Forms.TextBox();
            this.LableAddr = new System.Windows.Forms.Label();
            this.Stopbit = new System.Windows.Forms.ComboBox();
            this.Baud = new System.Windows.Forms.ComboBox();
            this.ComPort = new System.Windows.Forms.ComboBox();
            this.DriverName = new System.Windows.Forms.ComboBox();
            this.DriverMaxChannel = new System.Windows.Forms.Label();
            this.labelHardName = new System.Windows.Forms.Label();
            this.labelStopBit = new System.Windows.Forms.Label();
            this.labelBaud = new System.Windows.Forms.Label();
            this.labelComPort = new System.Windows.Forms.Label();
            this.labelDriverName = new System.Windows.Forms.Label();
            this.LbDiverIndex = new System.Windows.Forms.Label();
            this.CheckHardButton = new System.Windows.Forms.Button();
            this.tabPagePV = new System.Windows.Forms.TabPage();
            this.GridViewParm = new System.Windows.Forms.DataGridView();
            this.tabPageSV = new System.Windows.Forms.TabPage();
            this.tabPageParm = new System.Windows.Forms.TabPage();
            this.ToolList = new System.Windows.Forms.ImageList(this.components);
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.TimerMain = new System.Windows.Forms.Timer(this.components);
            this.CIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CTagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CWriteValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CReadValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUpdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUnit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CControl = new System.Windows.Forms.DataGridViewButtonColumn();
            this.CStop = new System.Windows.Forms.DataGridViewButtonColumn();
            this.CRunState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CDataPoint = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CHardIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CCSIDINDEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMinValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CAlarmH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CAlarmL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsRead = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CControlAuto = new System.Windows.Forms.DataGridViewButtonColumn();
            this.CControlM = new System.Windows.Forms.DataGridViewButtonColumn();
            this.CControlPower = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COutState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.ToolBarSet.SuspendLayout();
            this.panel2.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.tabPageHardInfo.SuspendLayout();
            this.tabPagePV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewParm)).BeginInit();
            this.SuspendLayout();
            // 
            // HardList
            // 
            this.HardList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("HardList.ImageStream")));
            this.HardList.TransparentColor = System.Drawing.Color.Transparent;
            this.HardList.Images.SetKeyName(0, "16computer.png");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TreeHardView);
            this.panel1.Controls.Add(this.ToolBarSet);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(232, 467);
            this.panel1.TabIndex = 9;
            // 
            // TreeHardView
            // 
            this.TreeHardView.CheckBoxes = true;
            this.TreeHardView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeHardView.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.TreeHardView.FullRowSelect = true;
            this.TreeHardView.ImageIndex = 0;
            this.TreeHardView.ImageList = this.HardList;
            this.TreeHardView.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.TreeHardView.Location = new System.Drawing.Point(0, 25);
            this.TreeHardView.Name = "TreeHardView";
            this.TreeHardView.SelectedImageIndex = 0;
            this.TreeHardView.ShowRootLines = false;
            this.TreeHardView.Size = new System.Drawing.Size(232, 442);
            this.TreeHardView.TabIndex = 10;
            this.TreeHardView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeHardView_AfterSelect);
            // 
            // ToolBarSet
            // 
            this.ToolBarSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddButton,
            this.DelButton,
            this.RefButton});
            this.ToolBarSet.Location = new System.Drawing.Point(0, 0);
            this.ToolBarSet.Name = "ToolBarSet";
            this.ToolBarSet.Size = new System.Drawing.Size(232, 25);
            this.ToolBarSet.TabIndex = 4;
            this.ToolBarSet.Text = "D";
            // 
            // AddButton
            // 
            this.AddButton.Image = ((System.Drawing.Image)(resources.GetObject("AddButton.Image")));
            this.AddButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(76, 22);
            this.AddButton.Text = "添加硬件";
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // DelButton
            // 
            this.DelButton.Image = global::PriviTo.Properties.Resources.Close;
            this.DelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelButton.Name = "DelButton";
            this.DelButton.Size = new System.Drawing.Size(76, 22);
            this.DelButton.Text = "删除硬件";
            this.DelButton.Click += new System.EventHandler(this.DelButton_Click);
            // 
            // RefButton
            // 
            this.RefButton.Image = global::PriviTo.Properties.Resources.List;
            this.RefButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RefButton.Name = "RefButton";
            this.RefButton.Size = new System.Drawing.Size(76, 21);
            this.RefButton.Text = "刷新列表";
            this.RefButton.Click += new System.EventHandler(this.RefButton_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.TabControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(232, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10);
            this.panel2.Size = new System.Drawing.Size(1014, 467);
            this.panel2.TabIndex = 10;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.tabPageHardInfo);
            this.TabControl.Controls.Add(this.tabPagePV);
            this.TabControl.Controls.Add(this.tabPageSV);
            this.TabControl.Controls.Add(this.tabPageParm);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.ImageList = this.ToolList;
            this.TabControl.ItemSize = new System.Drawing.Size(64, 38);
            this.TabControl.Location = new System.Drawing.Point(10, 10);
            this.TabControl.Name = "TabControl";
            this.TabControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(994, 447);
            this.TabControl.TabIndex = 1;
            this.TabControl.SelectedIndexChanged += new System.EventHandler(this.OnSelectTabIndex);
            // 
            // tabPageHardInfo
            // 
            this.tabPageHardInfo.Controls.Add(this.AddHardButton);
            this.tabPageHardInfo.Controls.Add(this.Addr);
            this.tabPageHardInfo.Controls.Add(this.MaxChannel);
            this.tabPageHardInfo.Controls.Add(this.HardName);
            this.tabPageHardInfo.Controls.Add(this.HardIndex);
            this.tabPageHardInfo.Controls.Add(this.LableAddr);
            this.tabPageHardInfo.Controls.Add(this.Stopbit);
            this.tabPageHardInfo.Controls.Add(this.Baud);
            this.tabPageHardInfo.Controls.Add(this.ComPort);
            this.tabPageHardInfo.Controls.Add(this.DriverName);
            this.tabPageHardInfo.Controls.Add(this.DriverMaxChannel);
            this.tabPageHardInfo.Controls.Add(this.labelHardName);
            this.tabPageHardInfo.Controls.Add(this.labelStopBit);
            this.tabPageHardInfo.Controls.Add(this.labelBaud);
            this.tabPageHardInfo.Controls.Add(this.labelComPort);
            this.tabPageHardInfo.Controls.Add(this.labelDriverName);
            this.tabPageHardInfo.Controls.Add(this.LbDiverIndex);
            this.tabPageHardInfo.Controls.Add(this.CheckHardButton);
            this.tabPageHardInfo.ImageIndex = 3;
            this.tabPageHardInfo.Location = new System.Drawing.Point(4, 42);
            this.tabPageHardInfo.Name = "tabPageHardInfo";
            this.tabPageHardInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHardInfo.Size = new System.Drawing.Size(903, 401);
            this.tabPageHardInfo.TabIndex = 0;
            this.tabPageHardInfo.Text = "硬件信息";
            this.tabPageHardInfo.UseVisualStyleBackColor = true;
            this.tabPageHardInfo.Click += new System.EventHandler(this.tabPageHardInfo_Click);
            // 
            // AddHardButton
            // 
            this.AddHardButton.ForeColor = System.Drawing.Color.Black;
            this.AddHardButton.Image = global::PriviTo.Properties.Resources.Confirm;
            this.AddHardButton.Location = new System.Drawing.Point(280, 307);
            this.AddHardButton.Name = "AddHardButton";
            this.AddHardButton.Size = new System.Drawing.Size(120, 33);
            this.AddHardButton.TabIndex = 46;
            this.AddHardButton.Text = "编辑硬件";
            this.AddHardButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AddHardButton.UseVisualStyleBackColor = true;
            this.AddHardButton.Click += new System.EventHandler(this.AddHardButton_Click);
            // 
            // Addr
            // 
            this.Addr.Location = new System.Drawing.Point(218, 268);
            this.Addr.Name = "Addr";
            this.Addr.Size = new System.Drawing.Size(280, 21);
            this.Addr.TabIndex = 45;
            this.Addr.Text = "0";
            // 
            // MaxChannel
            // 
            this.MaxChannel.Location = new System.Drawing.Point(218, 232);
            this.MaxChannel.Name = "MaxChannel";
            this.MaxChannel.Size = new System.Drawing.Size(280, 21);
            this.MaxChannel.TabIndex = 39;
            // 
            // HardName
            // 
            this.HardName.Location = new System.Drawing.Point(218, 193);
            this.HardName.Name = "HardName";
            this.HardName.Size = new System.Drawing.Size(280, 21);
            this.HardName.TabIndex = 37;
            // 
            // HardIndex
            // 
            this.HardIndex.Location = new System.Drawing.Point(219, 307);
            this.HardIndex.Name = "HardIndex";
            this.HardIndex.Size = new System.Drawing.Size(280, 21);
            this.HardIndex.TabIndex = 31;
            this.HardIndex.Visible = false;
            // 
            // LableAddr
            // 
            this.LableAddr.AutoSize = true;
            this.LableAddr.Location = new System.Drawing.Point(27, 271);
            this.LableAddr.Name = "LableAddr";
            this.LableAddr.Size = new System.Drawing.Size(53, 12);
            this.LableAddr.TabIndex = 44;
            this.LableAddr.Text = "设备地址";
            // 
            // Stopbit
            // 
            this.Stopbit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stopbit.FormattingEnabled = true;
            this.Stopbit.Location = new System.Drawing.Point(218, 155);
            this.Stopbit.Name = "Stopbit";
            this.Stopbit.Size = new System.Drawing.Size(280, 20);
            this.Stopbit.TabIndex = 43;
            // 
            // Baud
            // 
            this.Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Baud.FormattingEnabled = true;
            this.Baud.Location = new System.Drawing.Point(218, 117);
            this.Baud.Name = "Baud";
            this.Baud.Size = new System.Drawing.Size(280, 20);
            this.Baud.TabIndex = 42;
            // 
            // ComPort
            // 
            this.ComPort.FormattingEnabled = true;
            this.ComPort.Location = new System.Drawing.Point(218, 79);
            this.ComPort.Name = "ComPort";
            this.ComPort.Size = new System.Drawing.Size(281, 20);
            this.ComPort.TabIndex = 41;
            // 
            // DriverName
            // 
            this.DriverName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DriverName.Enabled = false;
            this.DriverName.FormattingEnabled = true;
            this.DriverName.Location = new System.Drawing.Point(218, 41);
            this.DriverName.Name = "DriverName";
            this.DriverName.Size = new System.Drawing.Size(281, 20);
            this.DriverName.TabIndex = 40;
            // 
            // DriverMaxChannel
            // 
            this.DriverMaxChannel.AutoSize = true;
            this.DriverMaxChannel.Location = new System.Drawing.Point(27, 239);
            this.DriverMaxChannel.Name = "DriverMaxChannel";
            this.DriverMaxChannel.Size = new System.Drawing.Size(53, 12);
            this.DriverMaxChannel.TabIndex = 38;
            this.DriverMaxChannel.Text = "最大通道";
            // 
            // labelHardName
            // 
            this.labelHardName.AutoSize = true;
            this.labelHardName.Location = new System.Drawing.Point(27, 200);
            this.labelHardName.Name = "labelHardName";
            this.labelHardName.Size = new System.Drawing.Size(53, 12);
            this.labelHardName.TabIndex = 36;
            this.labelHardName.Text = "硬件名称";
            // 
            // labelStopBit
            // 
            this.labelStopBit.AutoSize = true;
            this.labelStopBit.Location = new System.Drawing.Point(27, 161);
            this.labelStopBit.Name = "labelStopBit";
            this.labelStopBit.Size = new System.Drawing.Size(41, 12);
            this.labelStopBit.TabIndex = 35;
            this.labelStopBit.Text = "停止位";
            // 
            // labelBaud
            // 
            this.labelBaud.AutoSize = true;
            this.labelBaud.Location = new System.Drawing.Point(27, 122);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Size = new System.Drawing.Size(41, 12);
            this.labelBaud.TabIndex = 34;
            this.labelBaud.Text = "波特率";
            // 
            // labelComPort
            // 
            this.labelComPort.AutoSize = true;
            this.labelComPort.Location = new System.Drawing.Point(27, 83);
            this.labelComPort.Name = "labelComPort";
            this.labelComPort.Size = new System.Drawing.Size(53, 12);
            this.labelComPort.TabIndex = 33;
            this.labelComPort.Text = "串口端口";
            // 
            // labelDriverName
            // 
            this.labelDriverName.AutoSize = true;
            this.labelDriverName.Location = new System.Drawing.Point(27, 44);
            this.labelDriverName.Name = "labelDriverName";
            this.labelDriverName.Size = new System.Drawing.Size(53, 12);
            this.labelDriverName.TabIndex = 32;
            this.labelDriverName.Text = "驱动选择";
            // 
            // LbDiverIndex
            // 
            this.LbDiverIndex.AutoSize = true;
            this.LbDiverIndex.Location = new System.Drawing.Point(27, 310);
            this.LbDiverIndex.Name = "LbDiverIndex";
            this.LbDiverIndex.Size = new System.Drawing.Size(53, 12);
            this.LbDiverIndex.TabIndex = 30;
            this.LbDiverIndex.Text = "硬件排序";
            this.LbDiverIndex.Visible = false;
            // 
            // CheckHardButton
            // 
            this.CheckHardButton.ForeColor = System.Drawing.Color.Black;
            this.CheckHardButton.Location = new System.Drawing.Point(514, 77);
            this.CheckHardButton.Name = "CheckHardButton";
            this.CheckHardButton.Size = new System.Drawing.Size(80, 24);
            this.CheckHardButton.TabIndex = 29;
            this.CheckHardButton.Text = "串口扫描";
            this.CheckHardButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CheckHardButton.UseVisualStyleBackColor = true;
            this.CheckHardButton.Click += new System.EventHandler(this.CheckHardButton_Click);
            // 
            // tabPagePV
            // 
            this.tabPagePV.Controls.Add(this.GridViewParm);
            this.tabPagePV.ImageIndex = 0;
            this.tabPagePV.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tabPagePV.Location = new System.Drawing.Point(4, 42);
            this.tabPagePV.Name = "tabPagePV";
            this.tabPagePV.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabPagePV.Size = new System.Drawing.Size(986, 401);
            this.tabPagePV.TabIndex = 1;
            this.tabPagePV.Text = "实时测量";
            this.tabPagePV.UseVisualStyleBackColor = true;
            // 
            // GridViewParm
            // 
            this.GridViewParm.AllowUserToAddRows = false;
            this.GridViewParm.AllowUserToDeleteRows = false;
            this.GridViewParm.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridViewParm.BackgroundColor = System.Drawing.Color.White;
            this.GridViewParm.ColumnHeadersHeight = 35;
            this.GridViewParm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GridViewParm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CIndex,
            this.CTagName,
            this.CWriteValue,
            this.CReadValue,
            this.CUpdate,
            this.CUserName,
            this.CUnit,
            this.CDescription,
            this.CControl,
            this.CStop,
            this.CRunState,
            this.CDataPoint,
            this.CHardIndex,
            this.CCSIDINDEX,
            this.CMaxValue,
            this.CMinValue,
            this.CAlarmH,
            this.CAlarmL,
            this.CEnable,
            this.IsRead,
            this.CControlAuto,
            this.CControlM,
            this.CControlPower,
            this.COutState});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridViewParm.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.GridViewParm.RowTemplate.Height = 23;
            this.GridViewParm.Size = new System.Drawing.Size(986, 401);
            this.GridViewParm.TabIndex = 4;
            this.GridViewParm.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridViewParm_CellContentClick);
            this.GridViewParm.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridViewParm_CellContentClick);
            // 
            // tabPageSV
            // 
            this.tabPageSV.ImageIndex = 1;
            this.tabPageSV.Location = new System.Drawing.Point(4, 42);
            this.tabPageSV.Name = "tabPageSV";
            this.tabPageSV.Size = new System.Drawing.Size(986, 401);
            this.tabPageSV.TabIndex = 2;
            this.tabPageSV.Text = "控制设置";
            this.tabPageSV.UseVisualStyleBackColor = true;
            this.tabPageSV.Click += new System.EventHandler(this.tabPageSV_Click);
            // 
            // tabPageParm
            // 
            this.tabPageParm.ImageIndex = 2;
            this.tabPageParm.Location = new System.Drawing.Point(4, 42);
            this.tabPageParm.Name = "tabPageParm";
            this.tabPageParm.Size = new System.Drawing.Size(903, 401);
            this.tabPageParm.TabIndex = 3;
            this.tabPageParm.Text = "内部参数";
            this.tabPageParm.UseVisualStyleBackColor = true;
            this.tabPageParm.Click += new System.EventHandler(this.tabPageParm_Click);
            // 
            // ToolList
            // 
            this.ToolList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolList.ImageStream")));
            this.ToolList.TransparentColor = System.Drawing.Color.Transparent;
            this.ToolList.Images.SetKeyName(0, "AppLogo.png");
            this.ToolList.Images.SetKeyName(1, "parmer.png");
            this.ToolList.Images.SetKeyName(2, "Set.png");
            this.ToolList.Images.SetKeyName(3, "usb.png");
            // 
            // TimerMain
            // 
            this.TimerMain.Enabled = true;
            this.TimerMain.Interval = 500;
            this.TimerMain.Tick += new System.EventHandler(this.TimerMain_Tick);
            // 
            // CIndex
            // 
            this.CIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CIndex.DefaultCellStyle = dataGridViewCellStyle3;
            this.CIndex.FillWeight = 1F;
            this.CIndex.HeaderText = "序号";
            this.CIndex.Name = "CIndex";
            this.CIndex.ReadOnly = true;
            this.CIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CIndex.Width = 34;
            // 
            // CTagName
            // 
            this.CTagName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CTagName.DefaultCellStyle = dataGridViewCellStyle4;
            this.CTagName.FillWeight = 10F;
            this.CTagName.HeaderText = "参数名称";
            this.CTagName.MinimumWidth = 150;
            this.CTagName.Name = "CTagName";
            this.CTagName.ReadOnly = true;
            this.CTagName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CTagName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CTagName.Width = 150;
            // 
            // CWriteValue
            // 
            this.CWriteValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CWriteValue.FillWeight = 10F;
            this.CWriteValue.HeaderText = "写入值";
            this.CWriteValue.MinimumWidth = 100;
            this.CWriteValue.Name = "CWriteValue";
            this.CWriteValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CReadValue
            // 
            this.CReadValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CReadValue.FillWeight = 10F;
            this.CReadValue.HeaderText = "参数值";
            this.CReadValue.MinimumWidth = 100;
            this.CReadValue.Name = "CReadValue";
            this.CReadValue.ReadOnly = true;
            this.CReadValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CUpdate
            // 
            this.CUpdate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CUpdate.FillWeight = 10F;
            this.CUpdate.HeaderText = "更新时间";
            this.CUpdate.MinimumWidth = 140;
            this.CUpdate.Name = "CUpdate";
            this.CUpdate.ReadOnly = true;
            this.CUpdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CUpdate.Width = 140;
            // 
            // CUserName
            // 
            this.CUserName.HeaderText = "自定义名";
            this.CUserName.MinimumWidth = 120;
            this.CUserName.Name = "CUserName";
            // 
            // CUnit
            // 
            this.CUnit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CUnit.HeaderText = "标签单位";
            this.CUnit.Items.AddRange(new object[] {
            "  ",
            "℃",
            "%",
            "Mpa",
            "Kpa",
            "Pa",
            "Kg",
            "mA",
            "A",
            "V",
            "mV",
            "KV",
            "mg/L",
            "L",
            "M",
            "mm",
            "CM",
            "mg",
            "g",
            "ppm",
            "T",
            "OM"});
            this.CUnit.MinimumWidth = 100;
            this.CUnit.Name = "CUnit";
            this.CUnit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // CDescription
            // 
            this.CDescription.HeaderText = "备注信息";
            this.CDescription.MinimumWidth = 100;
            this.CDescription.Name = "CDescription";
            // 
            // CControl
            // 
            this.CControl.HeaderText = "启动";
            this.CControl.MinimumWidth = 70;
            this.CControl.Name = "CControl";
            this.CControl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CControl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // CStop
            // 
            this.CStop.HeaderText = "停止";
            this.CStop.MinimumWidth = 70;
            this.CStop.Name = "CStop";
            this.CStop.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CStop.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // CRunState
            // 
            this.CRunState.HeaderText = "状态";
            this.CRunState.MinimumWidth = 70;
            this.CRunState.Name = "CRunState";
            this.CRunState.ReadOnly = true;
            this.CRunState.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CDataPoint
            // 
            this.CDataPoint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CDataPoint.HeaderText = "小数点";
            this.CDataPoint.Items.AddRange(new object[] {
            "Auto",
            "0",
            "1",
            "2",
            "3"});
            this.CDataPoint.MinimumWidth = 100;
            this.CDataPoint.Name = "CDataPoint";
            this.CDataPoint.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CDataPoint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // CHardIndex
            // 
            this.CHardIndex.HeaderText = "硬件索引";
            this.CHardIndex.Name = "CHardIndex";
            this.CHardIndex.Visible = false;
            // 
            // CCSIDINDEX
            // 
            this.CCSIDINDEX.HeaderText = "参数索直";
            this.CCSIDINDEX.Name = "CCSIDINDEX";
            this.CCSIDINDEX.Visible = false;
            // 
            // CMaxValue
            // 
            this.CMaxValue.HeaderText = "最大值";
            this.CMaxValue.MinimumWidth = 70;
            this.CMaxValue.Name = "CMaxValue";
            // 
            // CMinValue
            // 
            this.CMinValue.HeaderText = "最小值";
            this.CMinValue.MinimumWidth = 70;
            this.CMinValue.Name = "CMinValue";
            // 
            // CAlarmH
            // 
            this.CAlarmH.HeaderText = "上限报警";
            this.CAlarmH.MinimumWidth = 90;
            this.CAlarmH.Name = "CAlarmH";
            // 
            // CAlarmL
            // 
            this.CAlarmL.HeaderText = "下限报警";
            this.CAlarmL.MinimumWidth = 90;
            this.CAlarmL.Name = "CAlarmL";
            // 
            // CEnable
            // 
            this.CEnable.FalseValue = "0";
            this.CEnable.HeaderText = "是否显示";
            this.CEnable.MinimumWidth = 80;
            this.CEnable.Name = "CEnable";
            this.CEnable.TrueValue = "1";
            // 
            // IsRead
            // 
            this.IsRead.FalseValue = "0";
            this.IsRead.HeaderText = "是否读取";
            this.IsRead.MinimumWidth = 80;
            this.IsRead.Name = "IsRead";
            this.IsRead.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsRead.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.IsRead.TrueValue = "1";
            // 
            // CControlAuto
            // 
            this.CControlAuto.HeaderText = "自动控制";
            this.CControlAuto.MinimumWidth = 70;
            this.CControlAuto.Name = "CControlAuto";
            // 
            // CControlM
            // 
            this.CControlM.HeaderText = "手动控制";
            this.CControlM.MinimumWidth = 70;
            this.CControlM.Name = "CControlM";
            // 
            // CControlPower
            // 
            this.CControlPower.HeaderText = "输出功率";
            this.CControlPower.MinimumWidth = 70;
            this.CControlPower.Name = "CControlPower";
            // 
            // COutState
            // 
            this.COutState.HeaderText = "输出状态";
            this.COutState.MinimumWidth = 70;
            this.COutState.Name = "COutState";
            this.COutState.ReadOnly = true;
            // 
            // WndList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 467);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WndList";
            this.Text = "硬件列表";
            this.Load += new System.EventHandler(this.WndList_Load);
            this.Activated += new System.EventHandler(this.WndActivated);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ToolBarSet.ResumeLayout(false);
            this.ToolBarSet.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.TabControl.ResumeLayout(false);
            this.tabPageHardInfo.ResumeLayout(false);
            this.tabPageHardInfo.PerformLayout();
            this.tabPagePV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewParm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList HardList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView TreeHardView;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip ToolBarSet;
        private System.Windows.Forms.ToolStripButton AddButton;
        private System.Windows.Forms.ToolStripButton DelButton;
        private System.Windows.Forms.ImageList ToolList;
        private System.Windows.Forms.ToolStripButton RefButton;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage tabPageHardInfo;
        private System.Windows.Forms.Button AddHardButton;
        private System.Windows.Forms.TextBox Addr;
        private System.Windows.Forms.TextBox MaxChannel;
        private System.Windows.Forms.TextBox HardName;
        private System.Windows.Forms.TextBox HardIndex;
        private System.Windows.Forms.Label LableAddr;
        private System.Windows.Forms.ComboBox Stopbit;
        private System.Windows.Forms.ComboBox Baud;
        private System.Windows.Forms.ComboBox ComPort;
        private System.Windows.Forms.ComboBox DriverName;
        private System.Windows.Forms.Label DriverMaxChannel;
        private System.Windows.Forms.Label labelHardName;
        private System.Windows.Forms.Label labelStopBit;
        private System.Windows.Forms.Label labelBaud;
        private System.Windows.Forms.Label labelComPort;
        private System.Windows.Forms.Label labelDriverName;
        private System.Windows.Forms.Label LbDiverIndex;
        private System.Windows.Forms.Button CheckHardButton;
        private System.Windows.Forms.TabPage tabPagePV;
        private System.Windows.Forms.TabPage tabPageSV;
        private System.Windows.Forms.TabPage tabPageParm;
        private System.Windows.Forms.DataGridView GridViewParm;

        private System.Windows.Forms.Timer TimerMain;
        private System.Windows.Forms.DataGridViewTextBoxColumn CIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn CTagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CWriteValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn CReadValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUserName;
        private System.Windows.Forms.DataGridViewComboBoxColumn CUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn CDescription;
        private System.Windows.Forms.DataGridViewButtonColumn CControl;
        private System.Windows.Forms.DataGridViewButtonColumn CStop;
        private System.Windows.Forms.DataGridViewTextBoxColumn CRunState;
        private System.Windows.Forms.DataGridViewComboBoxColumn CDataPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn CHardIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn CCSIDINDEX;
        private System.Windows.Forms.DataGridViewTextBoxColumn CMaxValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn CMinValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn CAlarmH;
        private System.Windows.Forms.DataGridViewTextBoxColumn CAlarmL;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CEnable;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsRead;
        private System.Windows.Forms.DataGridViewButtonColumn CControlAuto;
        private System.Windows.Forms.DataGridViewButtonColumn CControlM;
        private System.Windows.Forms.DataGridViewTextBoxColumn CControlPower;
        private System.Windows.Forms.DataGridViewTextBoxColumn COutState;
    }
}
