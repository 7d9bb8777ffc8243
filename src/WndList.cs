/*
 * Keeps the device slots in the shared App.m_Hard array editable. A checkbox tree lists every
 * in-use slot; selecting a node copies that slot's port settings into the info tab and rebuilds
 * the single parameter grid from its m_HardCS entries. ResetList then moves the grid into the
 * active tab and chooses that tab's columns. Grid edits are written back into App.m_Hard and
 * handed to App.SetHardCS. TimerMain refreshes values every 500 ms while App.m_StartServer is 1,
 * and hidden cells 12 and 13 carry the indexes that both the edit handler and the timer use to
 * reach each entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;

namespace PriviTo
{
    public partial class WndList : Form
    {
        /// <summary>
        /// Index into App.m_Hard of the device shown in the info tab. TreeHardView_AfterSelect sets
        /// it, and AddHardButton_Click saves into that slot. It starts at 0, so saving before any
        /// node has been selected targets slot 0.
        /// </summary>
        int m_CurEdit = 0;
        //当前硬件ID
        int m_CurDriverId = 0;

        public WndList()
        {
            // Builds the controls and wires their handlers. TimerMain is created enabled, so it
            // ticks once the form runs, but it changes no rows until App.m_StartServer is 1.
            InitializeComponent();
        }
        /// <summary>
        /// English captions for labels, buttons, tabs and grid headers. this.Text is assigned
        /// twice, so the caption ends as "Hardware list". A control added to the form keeps its
        /// designer text unless a line is added to each of the three Set methods.
        /// </summary>
        public void SetEn()
        {
            this.labelDriverName.Text = "Select Hardware Model";
            this.labelComPort.Text = "Serial port";
            this.labelBaud.Text = "Baud Rate";
            this.labelStopBit.Text = "Stop Bit";
            this.labelHardName.Text = "Name";
            this.DriverMaxChannel.Text = "Max Channel";
            this.Text = "Hardware Manager";
            this.LbDiverIndex.Text = "Sort index";
            this.AddButton.Text = "  Add  ";
            this.DelButton.Text = "Delete ";
            this.RefButton.Text = "Refresh";
            this.tabPageHardInfo.Text = "Hardware information";
            this.CheckHardButton.Text = "serial scan";
            this.tabPagePV.Text = "Real-time measurement";
            this.tabPageSV.Text = "Control settings";
            this.tabPageParm.Text = "Internal parameter";
            this.Text = "Hardware list";
            this.LableAddr.Text = "Station number";
            this.AddHardButton.Text = "Edit Hardware";
            this.CIndex.HeaderText = "serial number";
            this.CTagName.HeaderText = "parameter name";
            this.CWriteValue.HeaderText = "write value";
            this.CReadValue.HeaderText = "value";
            this.CUpdate.HeaderText = "time";
            this.CUserName.HeaderText = "custom name";
            this.CUnit.HeaderText = "label unit";
            this.CDescription.HeaderText = "Remarks";
            this.CDataPoint.HeaderText = "decimal point";
            this.CHardIndex.HeaderText = "hardware index";
            this.CCSIDINDEX.HeaderText = "parameter index";
            this.CHardIndex.HeaderText = "hardware index";
            this.CMaxValue.HeaderText = "maximum";
            this.CMinValue.HeaderText = "minimum";
            this.CAlarmH.HeaderText = "upper limit alarm";
            this.CAlarmL.HeaderText = "lower limit alarm";
            this.CEnable.HeaderText = "Visable";
            this.IsRead.HeaderText = "IsRead";
            this.CControlAuto.HeaderText = "Auto";
            this.CControlM.HeaderText = "Manual";
            this.CControlPower.HeaderText = "Manual power";
            this.CControl.HeaderText = "Run";
            this.CStop.HeaderText = "Stop";
            this.CRunState.HeaderText = "State";
            this.COutState.HeaderText = "A/M";
        }

        /// <summary>
        /// Simplified Chinese captions, chosen when App.m_Language is 0. Some labels and headers
        /// differ from the designer defaults, such as the sort-index label and the run column. The
        /// second this.Text assignment leaves the caption as 硬件列表.
        /// </summary>
        public void SetCn()
        {
            this.labelDriverName.Text = "驱动选择";
            this.labelComPort.Text = "串口端口";
            this.labelBaud.Text = "波特率";
            this.labelStopBit.Text = "停止位";
            this.labelHardName.Text = "硬件名称";
            this.DriverMaxChannel.Text = "最大通道";
            this.Text = "硬件管理";
            this.LbDiverIndex.Text = "排序索引";
            this.AddButton.Text = "添加硬件";
            this.DelButton.Text = "删除硬件";
            this.RefButton.Text = "刷新列表";
            this.tabPageHardInfo.Text = "硬件信息";
            this.CheckHardButton.Text = "串口扫描";
            this.tabPagePV.Text = "实时测量";
            this.tabPageSV.Text = "控制设置";
            this.tabPageParm.Text = "内部参数";
            this.Text = "硬件列表";
            this.LableAddr.Text = "设备地址";
            this.AddHardButton.Text = "编辑硬件";
            this.CIndex.HeaderText = "序号";
            this.CTagName.HeaderText = "参数名称";
            this.CWriteValue.HeaderText = "写入值";
            this.CReadValue.HeaderText = "参数值";
            this.CUpdate.HeaderText = "更新时间";
            this.CUserName.HeaderText = "自定义名";
            this.CUnit.HeaderText = "标签单位";
            this.CDescription.HeaderText = "备注信息";
            this.CDataPoint.HeaderText = "小数点";
            this.CHardIndex.HeaderText = "硬件索引";
            this.CCSIDINDEX.HeaderText = "参数索直";
            this.CHardIndex.HeaderText = "硬件索引";
            this.CCSIDINDEX.HeaderText = "参数索直";
            this.CMaxValue.HeaderText = "最大值";
            this.CMinValue.HeaderText = "最小值";
            this.CAlarmH.HeaderText = "上限报警";
            this.CAlarmL.HeaderText = "下限报警";
            this.CEnable.HeaderText = "是否显示";
            this.IsRead.HeaderText = "是否读取";
            this.CControlAuto.HeaderText = "自动";
            this.CControlM.HeaderText = "手动";
            this.CControlPower.HeaderText = "功率";
            this.CControl.HeaderText = "运行";
            this.CStop.HeaderText = "停止";
            this.CRunState.HeaderText = "状态";
            this.COutState.HeaderText = "输出";
        }

        /// <summary>
        /// Traditional Chinese captions, chosen when App.m_Language is 1. This method sets
        /// this.Text only once, so the caption reads 硬件管理.
        /// </summary>
        public void SetBig5()
        {
            this.labelDriverName.Text = "驅動選擇";
            this.labelComPort.Text = "串口端口";
            this.labelBaud.Text = "波特率";
            this.labelStopBit.Text = "停止位";
            this.labelHardName.Text = "硬件名稱";
            this.DriverMaxChannel.Text = "最大通道";
            this.Text = "硬件管理";
            this.LbDiverIndex.Text = "排序索引";
            this.AddButton.Text = "添加硬件";
            this.DelButton.Text = "刪除硬件";
            this.RefButton.Text = "刷新列表";
            this.tabPageHardInfo.Text = "硬件信息";
            this.CheckHardButton.Text = "串口掃描";
            this.tabPagePV.Text = "實時測量";
            this.tabPageSV.Text = "控制設置";
            this.tabPageParm.Text = "內部參數";
            this.LableAddr.Text = "地址站號";
            this.AddHardButton.Text = "編輯硬件";
            this.CIndex.HeaderText = "序號";
            this.CTagName.HeaderText = "參數名稱";
            this.CWriteValue.HeaderText = "寫入值";
            this.CReadValue.HeaderText = "參數值";
            this.CUpdate.HeaderText = "更新時間";
            this.CUserName.HeaderText = "自定義名";
            this.CUnit.HeaderText = "標籤單位";
            this.CDescription.HeaderText = "備註信息";
            this.CDataPoint.HeaderText = "小數點";
            this.CHardIndex.HeaderText = "硬件索引";
            this.CCSIDINDEX.HeaderText = "參數索直";
            this.CHardIndex.HeaderText = "硬件索引";
            this.CCSIDINDEX.HeaderText = "參數索直";
            this.CMaxValue.HeaderText = "最大值";
            this.CMinValue.HeaderText = "最小值";
            this.CAlarmH.HeaderText = "上限報警";
            this.CAlarmL.HeaderText = "下限報警";
            this.CEnable.HeaderText = "是否顯示";
            this.IsRead.HeaderText = "是否读取";
            this.CControlAuto.HeaderText = "自动";
            this.CControlM.HeaderText = "手动";
            this.CControlPower.HeaderText = "功率";
            this.CControl.HeaderText = "运行";
            this.CStop.HeaderText = "停止";
            this.CRunState.HeaderText = "状态";
            this.COutState.HeaderText = "输出";
        }

        /// <summary>
        /// Fills the lists that TreeHardView_AfterSelect later selects from by text. Only the
        /// driver and port lists are cleared first, so each call adds the baud and stop-bit entries
        /// again.
        /// </summary>
        private void LoadListHard()
        {
            int i = 0;
            int iStaus = 0;

            // Each insert goes to index 0, so the list reads 9600 then 4800. The items are ints,
            // and AfterSelect picks one by setting Text to the slot's Baud as a string.
            Baud.Items.Insert(0, 4800);
            Baud.Items.Insert(0, 9600);

            DriverName.Items.Clear();
            // Only drivers whose IsUse is 1 are offered. Text is set on every match, so the last
            // in-use driver stays selected; with no driver in use the list stays empty.
            for (i = 0; i < App.m_DriverInfoNum; i++)
            {
                if (App.m_DriverInfo[i].IsUse == 1)
                {
                    DriverName.Items.Add(App.m_DriverInfo[i].DriverName);
                    DriverName.Text = App.m_DriverInfo[i].DriverName;
                }
            }
            ComPort.Items.Clear();
            // Probes COM1 to COM20 at 9600 8N1. A port is listed only if Open succeeds, so a port
            // that exists but is held open elsewhere is left out. Close runs first in each pass so
            // the one SerialPort can be reconfigured for the next name.
            for (i = 0; i < 20; i++)
            {
                iStaus = 1;
                try
                {
                    serialPort.Close();
                    serialPort.BaudRate = 9600;
                    serialPort.PortName = "COM" + (i + 1);
                    serialPort.DataBits = 8;
                    serialPort.StopBits = StopBits.One;
                    serialPort.Open();
                }
                catch
                {
                    iStaus = 0;
                }

                if (iStaus == 1)
                {
                    ComPort.Items.Add("COM" + (i + 1));
                    ComPort.Text = "COM" + (i + 1);
                }
            }
            // Closes the last port that opened, so the probe leaves no port held.
            serialPort.Close();

            // Inserts 1 at index 0 and 2 at index 1, giving the list 1, 2.
            for (i = 0; i < 2; i++)
            {
                Stopbit.Items.Insert(i, i + 1);
            }

            Stopbit.Text = "1";
        }

        /// <summary>
        /// Runs last in WndList_Load, so rows added when LoadHard selected slot 0 are cleared here.
        /// They come back on the next node or tab selection.
        /// </summary>
        private void LoadParm()
        {
            GridViewParm.TopLeftHeaderCell.Value = "";
            GridViewParm.Rows.Clear();
            GridViewParm.AllowUserToResizeRows = false;
        }

        private void WndList_Load(object sender, EventArgs e)
        {
            // Values 0, 1 and 2 pick Simplified Chinese, Traditional Chinese and English. Any
            // other value keeps the designer texts.
            switch (App.m_Language)
            {
                case 0:
                    SetCn();
                    break;
                case 1:
                    SetBig5();
                    break;
                case 2:
                    SetEn();
                    break;
                default:
                    break;
            }
            //加载硬件: the lists first, so that selecting the first device can show its baud and stop bit
            LoadListHard();
            LoadHard();
            LoadParm();
        }

        private void tabPageHardInfo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ShowDialog blocks until the AddHard dialog closes. Only then is the tree rebuilt, so a
        /// device added there appears. App.pAddHard keeps the dialog reference.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            App.pAddHard = new AddHard();
            App.pAddHard.ShowDialog();
            LoadHard();
        }

        /// <summary>
        /// Rebuilds the tree from slots 0 to m_HardNum-1 and skips any slot whose IsUse is not 1.
        /// Each node's Name is its slot index as text, which DelButton_Click and
        /// TreeHardView_AfterSelect parse back, so Name and slot must stay in step. Nodes with the
        /// same device name differ only by Name.
        /// </summary>
        private void LoadHard()
        {
            TreeHardView.Nodes.Clear();

            int i = 0;
            for (i = 0; i < App.m_HardNum; i++)
            {
                if (App.m_Hard[i].IsUse == 1)
                {
                    TreeNode pNode = new TreeNode();
                    pNode.Name = i.ToString();
                    pNode.Text = App.m_Hard[i].HardName;
                    TreeHardView.Nodes.Add(pNode);
                    // Only slot 0 is selected here. If slot 0 is unused, nothing in this method
                    // selects a node, and the info fields are not refreshed.
                    if (i == 0)
                    {
                        TreeHardView.SelectedNode = pNode;
                    }
                }
            }
            Thread.Sleep(1);
        }

        private void RefButton_Click(object sender, EventArgs e)
        {
            LoadHard();
        }

        /// <summary>
        /// Deletes every checked node, not the highlighted one. The prompt follows App.m_Language;
        /// for any other value no box is shown, bRet stays None and nothing is deleted.
        /// </summary>
        private void DelButton_Click(object sender, EventArgs e)
        {
            DialogResult bRet = new DialogResult();
            bRet = DialogResult.None;
            switch (App.m_Language)
            {
                case 0:
                    bRet = MessageBox.Show("确实要删除选定硬件配置信息?", "提示!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    break;
                case 1:
                    bRet = MessageBox.Show("確實要删除选中硬件配置信息?", "提示!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    break;
                case 2:
                    bRet = MessageBox.Show("Are you sure  delete selected the hardware configuration?", "prompt!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    break;
                default:
                    break;
            }
            if (bRet == DialogResult.OK)
            {
                // App.pMainFrame.AppStopServer is called before any slot is removed and is not
                // restarted in this method.
                App.pMainFrame.AppStopServer();
                //删除所有已选
                foreach (TreeNode tn in TreeHardView.Nodes)
                {
                    if (tn.Checked == true)
                    {
                        // The node Name is the App.m_Hard index set in LoadHard. The tree is not
                        // changed inside the loop, so enumerating Nodes stays valid, and LoadHard
                        // rebuilds it afterwards.
                        App.DeleteHard(int.Parse(tn.Name.ToString()));
                    }
                }
                LoadHard();
            }
        }

        private void WndActivated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tries COM1 to COM20 at 9600 8N1. A port that opens is listed, and the last one found
        /// becomes the selection. The last port that opened is closed again after the loop.
        /// </summary>
        private void CheckHardButton_Click(object sender, EventArgs e)
        {
            int iStaus = 1;
            ComPort.Items.Clear();
            for (int i = 0; i < 20; i++)
            {
                iStaus = 1;
                try
                {
                    serialPort.Close();
                    serialPort.BaudRate = 9600;
                    serialPort.PortName = "COM" + (i + 1);
                    serialPort.DataBits = 8;
                    serialPort.StopBits = StopBits.One;
                    serialPort.Open();
                }
                catch
                {
                    iStaus = 0;
                }

                if (iStaus == 1)
                {
                    ComPort.Items.Add("COM" + (i + 1));
                    ComPort.Text = "COM" + (i + 1);
                }
            }
            serialPort.Close();
        }

        /// <summary>
        /// Loads the selected device into the info fields and rebuilds the grid. sender and e are
        /// never read, because the method scans the root nodes for the selected one, and that lets
        /// OnSelectTabIndex call it with nulls. With no selected node, nothing changes.
        /// </summary>
        private void TreeHardView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            int i = 0;
            int iType = 0;
            int iIndex = 0;
            int k = 0;

            foreach (TreeNode tsNode in TreeHardView.Nodes)
            {
                if (tsNode.IsSelected)
                {

                    iType = 0;
                    // Maps the active tab to the RegType of the parameters listed. Tabs 0 and 1
                    // list type 0, tab 2 lists type 1 and tab 3 lists type 3; any other index
                    // falls back to 0.
                    switch (TabControl.SelectedIndex)
                    {
                        case 0:
                            iType = 0;
                            break;
                        case 1:
                            iType = 0;
                            break;
                        case 2:
                            iType = 1;
                            break;
                        case 3:
                            iType = 3;
                            break;
                        default:
                            break;
                    }

                    // The node Name holds the slot index. DriverName is a disabled drop-down list,
                    // so setting its Text selects the item with that name from the list
                    // LoadListHard filled.
                    iIndex = int.Parse(tsNode.Name.ToString());
                    DriverName.Text = App.GetDriverNameDriverByID(App.m_Hard[iIndex].DiverId);
                    HardName.Text = App.m_Hard[iIndex].HardName;
                    Stopbit.Text = App.m_Hard[iIndex].StopBit.ToString();
                    Baud.Text = App.m_Hard[iIndex].Baud.ToString();
                    ComPort.Text = App.m_Hard[iIndex].Comport.ToString();
                    MaxChannel.Text = App.m_Hard[iIndex].HardMaxChannel.ToString();
                    Addr.Text = App.m_Hard[iIndex].Addr.ToString();
                    m_CurDriverId = App.m_Hard[iIndex].DiverId;
                    // AddHardButton_Click saves into m_CurEdit, so this keeps the save target on
                    // the device being shown.
                    m_CurEdit = iIndex;

                    // Run, stop and state columns are shown for driver id 5 and hidden otherwise.
                    // ResetList at the end resets these columns for tabs 1 to 3, so this choice
                    // lasts only while tab 0 is active.
                    if (m_CurDriverId == 5)
                    {
                        CControl.Visible = true;
                        CStop.Visible = true;
                        CRunState.Visible = true;
                    }
                    else
                    {
                        CControl.Visible = false;
                        CStop.Visible = false;
                        CRunState.Visible = false;
                    }
                    GridViewParm.Rows.Clear();
                    GridViewParm.RowTemplate.Height = 35;
                    // Columns 2, 5, 6, 7, 11, 14 to 17 and 22 get a white background: write value,
                    // custom name, unit, remarks, decimal point, range, alarms and power. The
                    // others keep the grid's default cell colour.
                    GridViewParm.Columns[2].DefaultCellStyle.BackColor = Color.White;
                    GridViewParm.Columns[5].DefaultCellStyle.BackColor = Color.White;
                    GridViewParm.Columns[6].DefaultCellStyle.BackColor = Color.White;
                    GridViewParm.Columns[7].DefaultCellStyle.BackColor = Color.White;
                    GridViewParm.Columns[11].DefaultCellStyle.BackColor = Color.White;
                    GridViewParm.Columns[14].DefaultCellStyle.BackColor = Color.White;
                    GridViewParm.Columns[15].DefaultCellStyle.BackColor = Color.White;
                    GridViewParm.Columns[16].DefaultCellStyle.BackColor = Color.White;
                    GridViewParm.Columns[17].DefaultCellStyle.BackColor = Color.White;
                    GridViewParm.Columns[22].DefaultCellStyle.BackColor = Color.White;
                    GridViewParm.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                    for (i = 0; i < App.m_Hard[iIndex].ParmNums; i++)
                    {
                        if (App.m_Hard[iIndex].m_HardCS[i].RegType == iType)
                        {
                            // A parameter is listed when its RegChannel is -1 or below
                            // HardMaxChannel. Example: with HardMaxChannel 4, channels 0 to 3 and
                            // -1 appear, and channel 4 does not.
                            if (App.m_Hard[iIndex].m_HardCS[i].RegChannel == -1 || App.m_Hard[iIndex].m_HardCS[i].RegChannel < App.m_Hard[iIndex].HardMaxChannel)
                            {
                                k = GridViewParm.Rows.Add();
                                // UpdateTime is read as seconds after the Unix epoch, shifted to
                                // local time. A value of 90 lands 1 minute 30 seconds after the
                                // local epoch.
                                DateTime dateBegin = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                                dateBegin = dateBegin.AddSeconds(App.m_Hard[iIndex].m_HardCS[i].UpdateTime);
                                // Cell 0 keeps the parameter ID, which
                                // GridViewParm_CellContentClick passes to App.SetHardCS.
                                GridViewParm.Rows[k].Cells[0].Value = App.m_Hard[iIndex].m_HardCS[i].ID;
                                GridViewParm.Rows[k].Cells[2].Value = App.m_Hard[iIndex].m_HardCS[i].CSWriteValue;
                                GridViewParm.Rows[k].Cells[3].Value = App.m_Hard[iIndex].m_HardCS[i].CSValue;
                                GridViewParm.Rows[k].Cells[4].Value = dateBegin;
                                GridViewParm.Rows[k].Cells[5].Value = App.m_Hard[iIndex].m_HardCS[i].CSName;
                                GridViewParm.Rows[k].Cells[6].Value = App.m_Hard[iIndex].m_HardCS[i].CSUnit;
                                GridViewParm.Rows[k].Cells[7].Value = App.m_Hard[iIndex].m_HardCS[i].CSDescription;
                                // Set to Auto first, then replaced below from DataPoint.
                                GridViewParm.Rows[k].Cells[11].Value = "Auto";
                                // Button labels follow App.m_Language, and languages 0 and 1 get
                                // the same text. Any other value leaves the buttons blank.
                                switch (App.m_Language)
                                {
                                    case 0:
                                        GridViewParm.Rows[k].Cells[8].Value = "启动";
                                        GridViewParm.Rows[k].Cells[9].Value = "停止";
                                        GridViewParm.Rows[k].Cells[20].Value = "自动";
                                        GridViewParm.Rows[k].Cells[21].Value = "手动";
                                        break;
                                    case 1:
                                        GridViewParm.Rows[k].Cells[8].Value = "启动";
                                        GridViewParm.Rows[k].Cells[9].Value = "停止";
                                        GridViewParm.Rows[k].Cells[20].Value = "自动";
                                        GridViewParm.Rows[k].Cells[21].Value = "手动";
                                        break;
                                    case 2:
                                        GridViewParm.Rows[k].Cells[8].Value = "Start";
                                        GridViewParm.Rows[k].Cells[9].Value = "Stop";
                                        GridViewParm.Rows[k].Cells[20].Value = "Auto";
                                        GridViewParm.Rows[k].Cells[21].Value = "Manual";
                                        break;
                                    default:
                                        break;
                                }
                                GridViewParm.Rows[k].Cells[10].Value = App.m_Hard[iIndex].m_HardCS[i].RunStateValue;
                                GridViewParm.Rows[k].Cells[22].Value = App.m_Hard[iIndex].m_HardCS[i].PowerStateValue;
                                GridViewParm.Rows[k].Cells[23].Value = App.m_Hard[iIndex].m_HardCS[i].AutoStateValue;
                                // Hidden cells 12 and 13 store the App.m_Hard slot and the
                                // m_HardCS index. The edit handler and the timer parse them to
                                // reach the entry, so every row needs both filled.
                                GridViewParm.Rows[k].Cells[12].Value = iIndex;
                                GridViewParm.Rows[k].Cells[13].Value = i;
                                GridViewParm.Rows[k].Cells[14].Value = App.m_Hard[iIndex].m_HardCS[i].MaxValue;
                                GridViewParm.Rows[k].Cells[15].Value = App.m_Hard[iIndex].m_HardCS[i].MinValue;
                                GridViewParm.Rows[k].Cells[16].Value = App.m_Hard[iIndex].m_HardCS[i].ALMH;
                                GridViewParm.Rows[k].Cells[17].Value = App.m_Hard[iIndex].m_HardCS[i].ALML;
                                GridViewParm.Rows[k].Cells[18].Value = App.m_Hard[iIndex].m_HardCS[i].IsUse;
                                GridViewParm.Rows[k].Cells[19].Value = App.m_Hard[iIndex].m_HardCS[i].ods;
                                // DataPoint -1 shows as the Auto item. Any other value is shown as
                                // its digit, which has to match an item of the decimal-point combo
                                // column (0 to 3).
                                if (App.m_Hard[iIndex].m_HardCS[i].DataPoint == -1)
                                {
                                    GridViewParm.Rows[k].Cells[11].Value = "Auto";
                                }
                                else
                                {
                                    GridViewParm.Rows[k].Cells[11].Value = App.m_Hard[iIndex].m_HardCS[i].DataPoint.ToString();
                                }
                                // RegName holds one name per language separated by '|'. Index 0 is
                                // used for English, 1 for Simplified and 2 for Traditional
                                // Chinese, so "Temp|温度|溫度" shows 温度 when App.m_Language is 0.
                                String[] sName = App.m_Hard[iIndex].m_HardCS[i].RegName.Split('|');
                                switch (App.m_Language)
                                {
                                    case 0:
                                        GridViewParm.Rows[k].Cells[1].Value = sName[1];
                                        break;
                                    case 1:
                                        GridViewParm.Rows[k].Cells[1].Value = sName[2];
                                        break;
                                    case 2:
                                        GridViewParm.Rows[k].Cells[1].Value = sName[0];
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    // Moves the grid into the active tab and sets that tab's columns once the rows
                    // exist. The break stops the scan at the first selected node.
                    ResetList();
                    break;
                }
            }
        }

        /// <summary>
        /// Saves the edited fields into slot m_CurEdit. The checks run in this order: port not
        /// empty, name unique (the current slot is excluded), name not empty. Text that is not a
        /// number in a numeric field saves nothing.
        /// </summary>
        private void AddHardButton_Click(object sender, EventArgs e)
        {
            if (ComPort.Text.ToString().Length == 0)
            {
                switch (App.m_Language)
                {
                    case 0:
                        MessageBox.Show("串口不存在，检查串口或串口驱动后重试!", "提示!");
                        break;
                    case 1:
                        MessageBox.Show("串口不存在，檢查串口或串口驅動後重試!", "提示!");
                        break;
                    case 2:
                        MessageBox.Show("Sorry,serial port does not exist, please check the serial port or serial drive after the retry.", "prompt!");
                        break;
                    default:
                        break;
                }
                return;
            }
            // App.IsExitHardEdit gets the typed name and m_CurEdit. A result of 1 stops the save
            // with a message.
            if (App.IsExitHardEdit(HardName.Text, m_CurEdit) == 1)
            {
                switch (App.m_Language)
                {
                    case 0:
                        MessageBox.Show("硬件名已存在!", "提示!");
                        break;
                    case 1:
                        MessageBox.Show("硬件名已存在!", "提示!");
                        break;
                    case 2:
                        MessageBox.Show("Hardware name already exists.", "prompt!");
                        break;
                    default:
                        break;
                }
                return;
            }


            if (HardName.Text.ToString().Length <= 0)
            {
                switch (App.m_Language)
                {
                    case 0:
                        MessageBox.Show("硬件名称不能为空!", "提示!");
                        break;
                    case 1:
                        MessageBox.Show("硬件名稱不能為空!", "提示!");
                        break;
                    case 2:
                        MessageBox.Show("The hardware name can not be empty.", "prompt!");
                        break;
                    default:
                        break;
                }
                return;
            }


            int number;
            // number is discarded, because TryParse serves only as a check. The int.Parse calls
            // below read the same four texts, so they cannot fail once this passes.
            if (!int.TryParse(Stopbit.Text, out number) || !int.TryParse(Baud.Text, out number) || !int.TryParse(MaxChannel.Text, out number) || !int.TryParse(Addr.Text, out number))
            {
                return;
            }
            App.m_Hard[m_CurEdit].HardName = HardName.Text;
            // Saving marks the slot in use, so LoadHard lists it even if it was not listed before.
            App.m_Hard[m_CurEdit].IsUse = 1;
            App.m_Hard[m_CurEdit].StopBit = int.Parse(Stopbit.Text.ToString());
            App.m_Hard[m_CurEdit].Baud = int.Parse(Baud.Text.ToString());
            App.m_Hard[m_CurEdit].Comport = ComPort.Text.ToString();
            // The stored channel count is App.CheckMaxChannel's result for this driver name, not
            // the raw text. The driver id is looked up from the name shown in the disabled driver
            // list.
            App.m_Hard[m_CurEdit].HardMaxChannel = App.CheckMaxChannel(DriverName.Text, int.Parse(MaxChannel.Text.ToString()));
            App.m_Hard[m_CurEdit].DiverId = App.GetDriverIdDriverByName(DriverName.Text);
            App.m_Hard[m_CurEdit].Addr = int.Parse(Addr.Text.ToString());
            // App.SetHard receives the slot only after every field is set. LoadHard then rebuilds
            // the tree, which reselects slot 0 if it is in use.
            App.SetHard(m_CurEdit);
            LoadHard();
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void listViewParm_SelectedIndexChanged(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Rebuilds the grid for the new tab's register type by calling the selection handler
        /// directly. ResetList runs again here, so the grid moves and its columns change even when
        /// no node is selected.
        /// </summary>
        private void OnSelectTabIndex(object sender, EventArgs e)
        {
            TreeHardView_AfterSelect(null, null);
            ResetList();
        }

        private void tabPageParm_Click(object sender, EventArgs e)
        {

        }

        private void GridViewParm_CellContentClick(object sender, DataGridViewCellValidatingEventArgs e)
        {

        }

        private void tabPageSV_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// All tabs share one GridViewParm. Adding it to a tab page's Controls removes it from its
        /// previous parent, so only one tab holds it at a time. Tab 0 leaves the grid and its
        /// columns as they were.
        /// </summary>
        private void ResetList()
        {
            switch (TabControl.SelectedIndex)
            {
                case 0:
                    break;
                // Real-time tab: shows name, value, time, custom name, remarks, decimal point,
                // unit, alarm limits and display flag. The write, range, read-flag and control
                // columns are hidden.
                case 1:
                    //实时监测
                    this.CIndex.Visible = false;
                    this.CTagName.Visible = true;
                    this.CWriteValue.Visible = false;
                    this.CReadValue.Visible = true;
                    this.CUpdate.Visible = true;
                    this.CUserName.Visible = true;
                    this.CDescription.Visible = true;
                    this.CControl.Visible = false;
                    this.CStop.Visible = false;
                    this.CRunState.Visible = false;
                    this.CDataPoint.Visible = true;
                    this.CUnit.Visible = true;
                    this.CMaxValue.Visible = false;
                    this.CMinValue.Visible = false;
                    this.CAlarmH.Visible = true;
                    this.CAlarmL.Visible = true;
                    this.CEnable.Visible = true;
                    this.IsRead.Visible = false;
                    this.CControlAuto.Visible = false;
                    this.CControlM.Visible = false;
                    this.CControlPower.Visible = false;
                    this.CControl.Visible = false;
                    this.CStop.Visible = false;
                    this.CRunState.Visible = false;
                    this.COutState.Visible = false;

                    tabPagePV.Controls.Add(GridViewParm);
                    break;
                // Control tab: shows write and read values, decimal point, display flag and every
                // control column. While the server runs, TimerMain_Tick narrows the control
                // columns from the first row's addresses.
                case 2:
                    this.CIndex.Visible = false;
                    this.CTagName.Visible = true;
                    this.CWriteValue.Visible = true;
                    this.CUpdate.Visible = false;
                    this.CReadValue.Visible = true;
                    this.CUserName.Visible = false;
                    this.CDescription.Visible = false;

                    this.CEnable.Visible = true;
                    this.CStop.Visible = true;
                    this.CRunState.Visible = true;
                    this.CDataPoint.Visible = true;
                    this.CUnit.Visible = false;
                    this.CMaxValue.Visible = false;
                    this.CMinValue.Visible = false;
                    this.CAlarmH.Visible = false;
                    this.CAlarmL.Visible = false;
                    this.IsRead.Visible = false;
                    this.CControl.Visible = true;
                    this.CControlAuto.Visible = true;
                    this.CControlM.Visible = true;
                    this.CControlPower.Visible = true;
                    this.CControl.Visible = true;
                    this.CStop.Visible = true;
                    this.CRunState.Visible = true;
                    this.COutState.Visible = true;

                    tabPageSV.Controls.Add(GridViewParm);
                    break;
                // Internal-parameter tab: shows write and read values, decimal point, range,
                // alarms and the read flag. Custom name, unit, display flag and control columns
                // are hidden.
                case 3:
                    this.CIndex.Visible = false;
                    this.CTagName.Visible = true;
                    this.CWriteValue.Visible = true;
                    this.CReadValue.Visible = true;
                    this.CUpdate.Visible = false;
                    this.CUserName.Visible = false;
                    this.CDescription.Visible = false;
                    this.CControl.Visible = false;
                    this.CStop.Visible = false;
                    this.CRunState.Visible = false;
                    this.CDataPoint.Visible = true;
                    this.CUnit.Visible = false;
                    this.CMaxValue.Visible = true;
                    this.CMinValue.Visible = true;
                    this.CAlarmH.Visible = true;
                    this.CAlarmL.Visible = true;
                    this.CEnable.Visible = false;
                    this.IsRead.Visible = true;
                    this.CControlAuto.Visible = false;
                    this.CControlM.Visible = false;
                    this.CControlPower.Visible = false;
                    this.CControl.Visible = false;
                    this.CStop.Visible = false;
                    this.CRunState.Visible = false;
                    this.COutState.Visible = false;
                    tabPageParm.Controls.Add(GridViewParm);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Wired to both CellContentClick and CellEndEdit. It reads the cell as text, reaches the
        /// entry through hidden cells 12 and 13 and updates the field that matches the column. It
        /// then calls App.SetHardCS. Any exception, such as a header click with RowIndex -1, an
        /// empty cell or text that does not parse, is swallowed, and SetHardCS is skipped for that
        /// event.
        /// </summary>
        private void GridViewParm_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // For button columns this is the label set in AfterSelect, which cases 8, 9, 20
                // and 21 ignore. A null cell value makes ToString throw into the catch.
                string szValue = GridViewParm.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                int iIndex = int.Parse(GridViewParm.Rows[e.RowIndex].Cells[12].Value.ToString());
                int iCSIdex = int.Parse(GridViewParm.Rows[e.RowIndex].Cells[13].Value.ToString());
                switch (e.ColumnIndex)
                {

                    // Column 2 is the write value. It is parsed, flagged for writing, then clamped to the
                    // parameter's MinValue..MaxValue. Example: with range 0..50, typing 80 stores
                    // and shows 50. The max check runs first, so if MinValue is above MaxValue the
                    // min wins.
                    case 2:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].CSWriteValue = float.Parse(szValue);
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].CSbWriteValue = 1;
                        if (App.m_Hard[iIndex].m_HardCS[iCSIdex].CSWriteValue > App.m_Hard[iIndex].m_HardCS[iCSIdex].MaxValue)
                        {
                            App.m_Hard[iIndex].m_HardCS[iCSIdex].CSWriteValue = App.m_Hard[iIndex].m_HardCS[iCSIdex].MaxValue;
                        }
                        if (App.m_Hard[iIndex].m_HardCS[iCSIdex].CSWriteValue < App.m_Hard[iIndex].m_HardCS[iCSIdex].MinValue)
                        {
                            App.m_Hard[iIndex].m_HardCS[iCSIdex].CSWriteValue = App.m_Hard[iIndex].m_HardCS[iCSIdex].MinValue;
                        }
                        GridViewParm.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = App.m_Hard[iIndex].m_HardCS[iCSIdex].CSWriteValue;
                        break;
                    case 5:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].CSName = szValue;
                        break;
                    case 6:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].CSUnit = szValue;
                        break;
                    case 7:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].CSDescription = szValue;
                        break;
                    // Start and Stop set CSbWriteStopValue to 1 and 2, and Auto and Manual do the
                    // same for CSbWriteAutoValue. Nothing in this form clears these flags.
                    case 8:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].CSbWriteStopValue = 1;
                        break;
                    case 9:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].CSbWriteStopValue = 2;
                        break;
                    // The decimal-point combo yields "Auto", stored as -1, or a digit from 0 to 3,
                    // stored as that number. AfterSelect maps -1 back to Auto.
                    case 11:
                        if (szValue == "Auto")
                        {
                            App.m_Hard[iIndex].m_HardCS[iCSIdex].DataPoint = -1;
                        }
                        else
                        {
                            App.m_Hard[iIndex].m_HardCS[iCSIdex].DataPoint = int.Parse(szValue);
                        }
                        break;
                    case 14:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].MaxValue = float.Parse(szValue);
                        break;
                    case 15:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].MinValue = float.Parse(szValue);
                        break;
                    case 16:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].ALMH = float.Parse(szValue);
                        break;
                    case 17:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].ALML = float.Parse(szValue);
                        break;
                    // These check box columns use TrueValue "1" and FalseValue "0", so their text
                    // parses to 1 or 0 for IsUse and ods.
                    case 18:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].IsUse = int.Parse(szValue);
                        break;
                    case 19:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].ods = int.Parse(szValue);
                        break;
                    case 20:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].CSbWriteAutoValue = 1;
                        break;
                    case 21:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].CSbWriteAutoValue = 2;
                        break;
                    // Power is clamped to 0..100, so 130 is stored as 100 and -5 as 0.
                    // PowerStateValue takes the clamped value, so the next tick shows it in this
                    // column. Text that is not an integer throws before the timer is turned off.
                    case 22:
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].PowerValue = int.Parse(szValue);
                        TimerMain.Enabled = false;
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].CSbWritePowerValue = 1;
                        if (App.m_Hard[iIndex].m_HardCS[iCSIdex].PowerValue > 100)
                        {
                            App.m_Hard[iIndex].m_HardCS[iCSIdex].PowerValue = 100;
                        }
                        if (App.m_Hard[iIndex].m_HardCS[iCSIdex].PowerValue < 0)
                        {
                            App.m_Hard[iIndex].m_HardCS[iCSIdex].PowerValue = 0;
                        }
                        App.m_Hard[iIndex].m_HardCS[iCSIdex].PowerStateValue = App.m_Hard[iIndex].m_HardCS[iCSIdex].PowerValue;
                        TimerMain.Enabled = true;
                        break;
                    default:
                        break;
                }

                // Runs for every column, including those with no case, so App.SetHardCS receives
                // the entry, with the ID from cell 0, after any event that gets this far.
                App.SetHardCS(iIndex, int.Parse(GridViewParm.Rows[e.RowIndex].Cells[0].Value.ToString()), iCSIdex);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Every 500 ms, while App.m_StartServer is 1, copies live fields from App.m_Hard into each
        /// row, reached through hidden cells 12 and 13. Grid layout is suspended around the loop.
        /// </summary>
        private void TimerMain_Tick(object sender, EventArgs e)
        {
            int i = 0;
            int k = 0;

            GridViewParm.SuspendLayout();
            if (App.m_StartServer == 1)
            {
                for (i = 0; i < GridViewParm.RowCount; i++)
                {
                    k = int.Parse(GridViewParm.Rows[i].Cells[12].Value.ToString());
                    int j = int.Parse(GridViewParm.Rows[i].Cells[13].Value.ToString());
                    DateTime dateBegin = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                    // While the device's ErrorNum is below 8, the time column shows
                    // App.GetCreatetime(); from 8 up it shows the parameter's own UpdateTime.
                    // Example: ErrorNum 3 uses GetCreatetime, and ErrorNum 8 uses UpdateTime.
                    if (App.m_Hard[k].ErrorNum < 8)
                    {
                        dateBegin = dateBegin.AddSeconds(App.GetCreatetime());
                    }
                    else
                    {
                        dateBegin = dateBegin.AddSeconds(App.m_Hard[k].m_HardCS[j].UpdateTime);
                    }
                    GridViewParm.Rows[i].Cells[3].Value = App.m_Hard[k].m_HardCS[j].CSValue;
                    GridViewParm.Rows[i].Cells[4].Value = dateBegin.ToString();
                    // The state texts are Chinese whatever App.m_Language is: 运行 when
                    // RunStateValue equals RunValue, else 停止. Likewise 自动 or 手动 follows
                    // AutoStateValue compared with AutoVaule.
                    if (App.m_Hard[k].m_HardCS[j].RunStateValue == App.m_Hard[k].m_HardCS[j].RunValue)
                    {
                        GridViewParm.Rows[i].Cells[10].Value = "运行";
                    }
                    else
                    {
                        GridViewParm.Rows[i].Cells[10].Value = "停止";
                    }
                    if (App.m_Hard[k].m_HardCS[j].AutoStateValue == App.m_Hard[k].m_HardCS[j].AutoVaule)
                    {
                        GridViewParm.Rows[i].Cells[23].Value = "自动";
                    }
                    else
                    {
                        GridViewParm.Rows[i].Cells[23].Value = "手动";
                    }
                    GridViewParm.Rows[i].Cells[22].Value = App.m_Hard[k].m_HardCS[j].PowerStateValue;//功率


                    // On the control tab, only the first row decides visibility, and an address of
                    // -1 hides the run, auto/manual or power columns. On other tabs every row pass
                    // hides all control columns, which overrides the tab 0 choice from
                    // AfterSelect. An empty grid changes no visibility.
                    if (TabControl.SelectedIndex == 2)
                    {
                        if (i == 0)
                        {
                            if (App.m_Hard[k].m_HardCS[j].RunAddr != -1)
                            {
                                CControl.Visible = true;
                                CStop.Visible = true;
                                CRunState.Visible = true;
                            }
                            else
                            {
                                CControl.Visible = false;
                                CStop.Visible = false;
                                CRunState.Visible = false;
                            }

                            if (App.m_Hard[k].m_HardCS[j].AutoAddr != -1)
                            {
                                CControlAuto.Visible = true;
                                CControlM.Visible = true;
                                COutState.Visible = true;
                            }
                            else
                            {
                                CControlAuto.Visible = false;
                                CControlM.Visible = false;
                                COutState.Visible = false;
                            }

                            if (App.m_Hard[k].m_HardCS[j].PowerAddr != -1)
                            {
                                CControlPower.Visible = true;
                            }
                            else
                            {
                                CControlPower.Visible = false;
                            }

                        }
                    }
                    else
                    {
                        CControlAuto.Visible = false;
                        CControlM.Visible = false;
                        COutState.Visible = false;
                        CControlPower.Visible = false;
                        CControl.Visible = false;
                        CStop.Visible = false;
                        CRunState.Visible = false;
                    }
                }
            }
            GridViewParm.ResumeLayout();
        }
    }
}
