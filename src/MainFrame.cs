/*
 * Runs the main window of an instrument-polling program. Up to six serial ports each have their
 * own timer: on one tick the timer sends a request for the current parameter of the current device
 * in App.m_Hard, and on the next tick it parses the bytes that port's DataReceived handler has
 * collected in App.m_ComportBuffer. Decoded readings go into the shared App.m_Hard[..].m_HardCS
 * entries. Other timers read those entries to take chart samples, save records, show and sound
 * alarms, send SMS alarm text, build a data file and upload it, and serve a page over TCP.
 * StartMenuItem_Click or AppStartServer must run before the port timers do any work, and
 * StopServer undoes that.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Media;
using System.Threading;

namespace PriviTo
{
    public partial class MainFrame : Form
    {
        /// <summary>
        /// Six polling ports. Index i matches timer(i+1) and Drc(i). Throughout this class, a
        /// PortName of "COM100" marks an unused slot: AddCom fills those slots, ClearCom resets
        /// ports back to that name, and every OnTimerN handler returns at once while its port still
        /// carries it.
        /// </summary>
        SerialPort[] serialPort = new SerialPort[6];

        //发送命令指示
        public int m_CommonSend = 0;
        //当前发送的仪表序号
        public int m_CurHard = 0;
        //当前发送的项序号
        public int m_CurCS = 0;
        //短时间报警次数累加值
        int m_AlrmCount = 297;

        /// <summary>
        /// Latch for SMS alarms. At 0, TimerAlarm_Tick scans readings and may queue a message. It
        /// is set to 1 once a message is queued and returns to 0 only after m_SendCount passes 120.
        /// At TimerAlarm's 5000 ms interval that is 121 ticks, about 605 seconds between alarm
        /// messages.
        /// </summary>
        int m_SendTime;
        /// <summary>
        /// Counts TimerAlarm ticks while m_SendTime is latched at 1. It is reset together with
        /// m_SendTime once it exceeds 120.
        /// </summary>
        int m_SendCount;

        /// <summary>
        /// SMS body. TimerAlarm_Tick rebuilds it on each unlatched scan, and SendInfo writes it
        /// unchanged to every phone number it is called for.
        /// </summary>
        string Alarmstr = "";

        /// <summary>
        /// Counts timerMain ticks since the last chart sample. MainFrame_Load sets it to 100000 so
        /// that the first timerMain tick is already past any realistic threshold and takes a sample
        /// straight away.
        /// </summary>
        public int m_CurAddCount = 0;
        /// <summary>
        /// Built and started in MainFrame_Load, after the raw TCP listener from StartServer.
        /// </summary>
        HttpControl KsWebServer;

        /// <summary>
        /// Loaded from alert.wav, resolved against the working directory. timer7_Tick plays it
        /// every 5 s while m_AlrmCount is above 298.
        /// </summary>
        SoundPlayer player = new SoundPlayer("alert.wav");

        //上传数据用的浏览器, 每次上传共用
        WebBrowser Browser;

        /// <summary>
        /// Text received from the SMS port (Serial). DrcM appends to it on the serial event thread,
        /// and SendMCommand clears it and searches it for the expected reply.
        /// </summary>
        private string m_Msgstr;

        //当前发送短信的号码序号
        private int m_CurIndex;

        /// <summary>
        /// The steps run in order. Designer controls come first. The ports are then created inside
        /// the same components container so they are disposed with the form. Each port is parked on
        /// "COM100" and bound to its receive handler, and ReLoadCom assigns real names. After that
        /// the per-port scan state is zeroed and the stored language is applied to the captions.
        /// </summary>
        public MainFrame()
        {
            InitializeComponent();

            for (int i = 0; i < 6; i++)
            {
                //设置串口
                serialPort[i] = new SerialPort(components);
                // InitCOM gives every slot the free-slot name and default line settings.
                // ResetComport later replaces baud, stop bits and timeouts with each device's own
                // values.
                this.InitCOM(i, "COM100");
            }
            

            //设置串口接收事件
            serialPort[0].DataReceived += new SerialDataReceivedEventHandler(Drc0);
            // Each handler forwards to CallDataReceived with its own fixed index, so bytes from
            // port i always land in App.m_ComportBuffer[i].
            serialPort[1].DataReceived += new SerialDataReceivedEventHandler(Drc1);
            serialPort[2].DataReceived += new SerialDataReceivedEventHandler(Drc2);
            serialPort[3].DataReceived += new SerialDataReceivedEventHandler(Drc3);
            serialPort[4].DataReceived += new SerialDataReceivedEventHandler(Drc4);
            serialPort[5].DataReceived += new SerialDataReceivedEventHandler(Drc5);
            // Must run after all six ports exist, because ClearCom closes and renames every slot
            // before AddCom hands out names from the in-use devices.
            this.ReLoadCom();

            App.InitDataBase();

            // App.m_HardN is the index into App.m_Hard where port N resumes its scan. All ports
            // start from device 0.
            App.m_Hard0 = 0;
            App.m_Hard1 = 0;
            App.m_Hard2 = 0;
            App.m_Hard3 = 0;
            App.m_Hard4 = 0;
            App.m_Hard5 = 0;

            // App.m_HardModeN is the two-phase switch for port N. A value of 0 means the next tick
            // sends a request; a value of 1 means the next tick reads the reply.
            App.m_HardMode0 = 0;
            App.m_HardMode1 = 0;
            App.m_HardMode2 = 0;
            App.m_HardMode3 = 0;
            App.m_HardMode4 = 0;
            App.m_HardMode5 = 0;

            // The stage counters that SendCom, ReciveCom and ResetComport index by port number are
            // cleared here over 150 entries. ResetComport keeps each port's entry cycling through
            // 0–3.
            for (int i = 0; i < 150; i++)
            {
                App.m_HardType[i] = 0;
            }

            // With KeyPreview on, F5 reaches F5KeyDown even while a child control has focus.
            this.KeyPreview = true;
            this.KeyDown += F5KeyDown;

            // Language codes are 0 for simplified Chinese, 1 for traditional Chinese and 2 for
            // English. Any other stored value leaves the designer captions in place.
            switch (App.m_Language)
            {
                case 0:
                    this.SetCn();
                    break;
                case 1:
                    this.SetBg5();
                    break;
                case 2:
                    this.SetEn();
                    break;

                default:
                    break;
            }
        }

        //隐藏显示工具栏
        private void HideToolBar()
        {
            // The visible state of the toolbar alone decides the direction, and the menu follows
            // it. If only one of the two were ever hidden elsewhere, this toggle would bring them
            // back into step.
            if (mToolBar.Visible)
            {
                mToolBar.Hide();
                mMenu.Hide();
            }
            else
            {
                mToolBar.Show();
                mMenu.Show();
            }

        }

        //全屏快捷键
        private void F5KeyDown(object sender, KeyEventArgs e)
        {
            // The F5 key does the same as F5Button: it toggles the menu and toolbar to give a
            // full-screen view of the MDI area.
            if (e.KeyCode == Keys.F5)
            {
                HideToolBar();
            }
        }


        //修改菜单为繁体中文
        public void SetBg5()
        {
            //菜单初始化
            ProjectManagerMenu.Text = "工程管理";
            //菜单-添加仪表
            AddHardMenuItem.Text = "添加硬件";
            //菜单-列出仪表
            ManagerHardMenuItem.Text = "硬件管理";
            //菜单-仪表配置
            HardGuideMenuItem.Text = "参数设定";
            //菜单-启动采集
            StartMenuItem.Text = "啟動采集";
            //菜单-停止采集
            StopMenuItem.Text = "停止采集";
            //菜单-退出程序
            ExitMenuItem.Text = "退出程序";

            //菜单-数据分析
            DataViewMenu.Text = "數據分析";

            //菜单-历史报表
            HistoryReportMenuItem.Text = "歷史報表";
            //菜单-实时趋势
            TrendMenuItem.Text = "實時趨勢";
            //菜单-历史记录
            HistoryChartMenuItem.Text = "歷史曲線";
            //菜单-报警记录
            AlarmMenuItem.Text = "報警記錄";
            //菜单-实时监控
            MeterMenuItem.Text = "實時監控";

            //菜单-系统工具
            SystemToolBarMenu.Text = "系統工具";

            //菜单-报警设置
            SetAlrmMenuItem.Text = "報警窗體";
            //菜单-串口监视
            ComMenuItem.Text = "串口監視";
            //菜单-系统语言
            LanguageMenuItem.Text = "語言設置";
            //菜单-简体中文
            ChinesMenuItem.Text = "簡體中文";
            //菜单-繁体中文
            Bg5MenuItem.Text = "繁體中文";

            // The English item keeps the same caption in all three language methods, so it can
            // always be found whichever language is active.
            englishToolStripMenuItem.Text = "English";

            //菜单-打印输出
            PrintDataMenu.Text = "列印輸出";

            //菜单-报表打印
            PrintReportMenuItem.Text = "列印報表";
            //菜单-窗口打印
            PrintWndMenuItem.Text = "列印窗體";
            //菜单-窗口导出
            ExprotWndMenuItem.Text = "導出窗體";
            //菜单-导出报表
            ExprotReportMenuItem.Text = "導出報表";

            //菜单-数据管理
            DataManagerMenu.Text = "數據管理";

            //菜单-数据删除
            DataRestoreMenuItem.Text = "删除记录";

            //工具栏-启动采集
            ToolStart.Text = "啟動采集";
            //工具栏-停止采集
            ToolStop.Text = "停止采集";
            //工具栏-参数设定
            ToolGuide.Text = "参数设定";
            //工具栏-添加硬件
            ToolAddHard.Text = "添加硬件";

            //工具栏-实时监控
            ToolMeter.Text = "實時監控";
            //工具栏-历史曲线
            ToolHistoryChart.Text = "歷史曲線";
            //工具栏-实时棒图
            ToolHistoryReport.Text = "歷史報表";
            //工具栏-实时曲线
            ToolTrend.Text = "實時曲線";
            //工具栏-报警记录
            ToolSms.Text = "報警記錄";

            //工具栏-报表打印
            ToolPrintChart.Text = "列印曲線";
            // ToolPrintGrid opens the bar view via ToolPrintReport_Click. The designer swaps the
            // click handlers between this button and ToolPrintReport.
            ToolPrintGrid.Text = "实时棒图";
            //工具栏-窗口导出
            ToolExprotWnd.Text = "導出窗體";
            //工具栏-导出报表
            ToolExprotXls.Text = "導出報表";

            //工具栏-硬件管理
            ToolManagerHard.Text = "硬件管理";

            // Replaces the designer title. SetCn sets the same title text.
            this.Text = "智能仪表在线监控系统V2.5";

            // Stored before the menu handlers call App.SetSystemInfo. AddSendInfo, AddReciveInfo,
            // AddAlarmInfo and ClearHard_Click also read it to pick their message text.
            App.m_Language = 1;
            F5Button.Text = "全屏顯示";

            // The waveform button opens the ToolConfig child form through ToolConfig_Click.
            this.ToolConfig.Text = "實时波形";

            // ClearHard_Click asks for confirmation before calling App.ClearHard.
            this.ClearHard.Text = "清空硬件";

            //web访问
            this.StartApp.Text = "网络访问";
            //短信报警
            this.AlarmSetMenuItem.Text = "短信报警";
            //实时监控
            this.ToolPrintReport.Text = "实时棒图";
            //app 登录态
            this.AppCode.Text = "手机登录";
            //系统设置
            this.SysSetMenuItem.Text = "系统设置";

            
        }

        //修改菜单文字为中文
        public void SetCn()
        {
            //菜单初始化
            ProjectManagerMenu.Text = "工程管理";
            //菜单-添加仪表
            AddHardMenuItem.Text = "添加硬件";
            //菜单-列出仪表
            ManagerHardMenuItem.Text = "硬件管理";
            //菜单-仪表配置
            HardGuideMenuItem.Text = "参数设定";
            //菜单-启动采集
            StartMenuItem.Text = "启动采集";
            //菜单-停止采集
            StopMenuItem.Text = "停止采集";
            //菜单-退出程序
            ExitMenuItem.Text = "退出程序";

            //菜单-数据分析
            DataViewMenu.Text = "数据分析";

            //菜单-历史报表
            HistoryReportMenuItem.Text = "历史报表";
            //菜单-实时趋势
            TrendMenuItem.Text = "实时趋势";
            //菜单-历史记录
            HistoryChartMenuItem.Text = "历史记录";
            //菜单-报警记录
            AlarmMenuItem.Text = "报警记录";
            //菜单-实时监控
            MeterMenuItem.Text = "实时监控";

            //菜单-系统工具
            SystemToolBarMenu.Text = "系统工具";

            //菜单-报警设置
            SetAlrmMenuItem.Text = "报警窗体";
            //菜单-串口监视
            ComMenuItem.Text = "串口监视";

            //菜单-系统语言
            LanguageMenuItem.Text = "语言设置";
            //菜单-简体中文
            ChinesMenuItem.Text = "简体中文";
            //菜单-繁体中文
            Bg5MenuItem.Text = "繁体中文";

            // Caption is identical to the one set in SetBg5 and SetEn.
            englishToolStripMenuItem.Text = "English";

            //菜单-打印输出
            PrintDataMenu.Text = "打印输出";

            //菜单-报表打印
            PrintReportMenuItem.Text = "实时数据";
            //菜单-窗口打印
            PrintWndMenuItem.Text = "打印窗体";
            //菜单-窗口导出
            ExprotWndMenuItem.Text = "导出窗体";
            //菜单-导出报表
            ExprotReportMenuItem.Text = "导出报表";

            //菜单-数据管理
            DataManagerMenu.Text = "数据管理";

            //菜单-数据删除
            DataRestoreMenuItem.Text = "删除记录";

            //菜单-系统设置
            SysSetMenuItem.Text = "系统设置";

            //工具栏-启动采集
            ToolStart.Text = "启动采集";
            //工具栏-停止采集
            ToolStop.Text = "停止采集";
            //工具栏-参数设定
            ToolGuide.Text = "参数设定";
            //工具栏-添加硬件
            ToolAddHard.Text = "添加硬件";

            //工具栏-实时监控
            ToolMeter.Text = "实时监控";
            //工具栏-历史曲线
            ToolHistoryChart.Text = "历史曲线";
            //工具栏-实时棒图
            ToolHistoryReport.Text = "历史报表";
            //工具栏-实时曲线
            ToolTrend.Text = "实时曲线";
            //工具栏-报警记录
            ToolSms.Text = "报警记录";

            //工具栏-报表打印
            ToolPrintChart.Text = "打印曲线";
            // This button's click opens the RealBar child form, because the designer swaps the
            // handlers with ToolPrintReport.
            ToolPrintGrid.Text = "实时棒图";
            //工具栏-窗口导出
            ToolExprotWnd.Text = "导出窗体";
            //工具栏-导出报表
            ToolExprotXls.Text = "导出报表";

            //工具栏-硬件管理
            ToolManagerHard.Text = "硬件管理";

            // Same title text as SetBg5, so switching between the two Chinese modes leaves the
            // title unchanged.
            this.Text = "智能仪表在线监控系统V2.5";

            F5Button.Text = "全屏显示";

            this.ToolConfig.Text = "波形画面";

            this.ClearHard.Text = "清空硬件";

            this.StartApp.Text = "网络访问";

            // The SMS alarm item opens the AlarmSet dialog, which edits the settings
            // TimerAlarm_Tick and SendInfo use.
            this.AlarmSetMenuItem.Text = "手机简讯";
            // ToolPrintReport opens the "Tag" child form via ToolPrintGrid_Click, which lists live
            // values as a table.
            this.ToolPrintReport.Text = "实时报表";
            this.AppCode.Text = "手机登录";
            //系统设置
            this.SysSetMenuItem.Text = "系统设置";



            // The code is set last, after every caption has been assigned.
            App.m_Language = 0;
            
        }

        //修改菜单文字为英文
        public void SetEn()
        {
            //菜单初始化
            ProjectManagerMenu.Text = "Proejct";
            //菜单-添加仪表
            AddHardMenuItem.Text = "Add Hard";
            //菜单-列出仪表
            ManagerHardMenuItem.Text = "Hard List";
            //菜单-仪表配置
            HardGuideMenuItem.Text = "Meter Set";
            //菜单-启动采集
            StartMenuItem.Text = "Start Server";
            //菜单-停止采集
            StopMenuItem.Text = "Stop Server";
            //菜单-退出程序
            ExitMenuItem.Text = "Exit";

            //菜单-data analys
            DataViewMenu.Text = "Analys";

            //菜单-history report
            HistoryReportMenuItem.Text = "Report";
            //菜单-live real data trending for process values
            TrendMenuItem.Text = "Trend";
            //菜单-history data  reports, which can also filtered
            HistoryChartMenuItem.Text = "History";
            //菜单-报警记录
            AlarmMenuItem.Text = "Alarm Logging";
            //菜单-realtime  data monitoring
            MeterMenuItem.Text = "Monitoring";

            //菜单-系统工具
            SystemToolBarMenu.Text = "Tools";

            //菜单-报警设置
            SetAlrmMenuItem.Text = "Alarm Window";
            //菜单-串口监视
            ComMenuItem.Text = "Monitor-Serial";
            //菜单-系统语言
            LanguageMenuItem.Text = "Language";
            //菜单-简体中文
            ChinesMenuItem.Text = "简体中文";
            //菜单-繁体中文
            Bg5MenuItem.Text = "繁体中文";

            // Same caption as in the Chinese modes, so the item stays recognisable.
            englishToolStripMenuItem.Text = "English";

            //菜单-打印输出

            PrintDataMenu.Text = "Print";

            //菜单-报表打印
            PrintReportMenuItem.Text = "Printing reports";
            //菜单-窗口打印
            PrintWndMenuItem.Text = "Print Windows";
            //菜单-窗口导出
            ExprotWndMenuItem.Text = "Export image";
            // ExprotReportMenuItem's click handler has an empty body, so only its caption changes
            // here.
            ExprotReportMenuItem.Text = "Export Report";

            //菜单-data management
            DataManagerMenu.Text = "Data Management";

            //菜单-数据删除
            DataRestoreMenuItem.Text = "Delete Data";

            //工具栏-启动采集
            ToolStart.Text = "Start";
            //工具栏-停止采集
            ToolStop.Text = "Stop";
            //工具栏-参数设定
            ToolGuide.Text = "Meter Set";
            //工具栏-添加硬件
            ToolAddHard.Text = "Add Hard";

            // Shorter toolbar captions are used because each toolbar button is 68 pixels wide with
            // the text under a 64-pixel image.
            ToolMeter.Text = "Monitoring";
            ToolHistoryChart.Text = "Da Chart";
            ToolHistoryReport.Text = "History";
            ToolTrend.Text = "Trend";
            ToolSms.Text = "Alarm Log";

            //工具栏-报表打印
            ToolPrintChart.Text = "Prt Chart";
            ToolPrintGrid.Text = "Bar View";
            ToolExprotWnd.Text = "Ex Image";
            ToolExprotXls.Text = "Export Xls";

            //工具栏-硬件管理
            ToolManagerHard.Text = "Hard List";

            // Replaces the window title for English mode.
            this.Text = "Intelligent instrument real-time monitoring and management system V2.5";

            F5Button.Text = "Full Screen";

            this.ToolConfig.Text = "Waveform";

            this.ClearHard.Text = "Clear all hardware";

            this.StartApp.Text = "Web View";

            // Caption for the item that opens the AlarmSet dialog.
            this.AlarmSetMenuItem.Text = "Phone Alarm";
            this.ToolPrintReport.Text = "Data View";

            //系统设置
            this.SysSetMenuItem.Text = "System Set";
            this.AppCode.Text = "App Login";

            // From this point the log and alarm helpers write their English prefixes.
            App.m_Language = 2;
           
        }


        /// <summary>
        /// Resets the language code to 0 without touching any caption. Captions stay as they are
        /// until SetCn, SetBg5 or SetEn runs.
        /// </summary>
        public void SetEr()
        {
            App.m_Language = 0;
        }

        /// <summary>
        /// Startup after the form is created. The window is hidden, the chart timer is primed,
        /// alarm settings are loaded, the TCP page server and the HttpControl server are started,
        /// and then the ServerManager dialog is shown modally.
        /// </summary>
        private void MainFrame_Load(object sender, EventArgs e)
        {
            // Keeps the main window out of view while the modal ServerManager dialog at the end of
            // this method is open.
            this.Hide();
            // Any value at or above App.m_ChartTime*60/200 makes the first timerMain tick sample
            // immediately. For example, with m_ChartTime 10 the threshold is 3, far below 100000.
            this.m_CurAddCount = 100000;
            App.LoadAlarmInfo();
            App.SetFw();
            // Opens the TCP listener on port 8081 and starts ThreadChild to serve the live-value
            // page.
            StartServer();
            // A nonzero App.m_MeterBigHeight means web access is on. ThreadChild reads the same
            // flag before it builds the value table, and 启动WebToolStripMenuItem_Click toggles it.
            if (App.m_MeterBigHeight != 0)
            {
                StartApp.Checked = true;
            }
            else
            {
                StartApp.Checked = false;
            }
            
            // Turns off the WinForms cross-thread checks for every control in the process. The
            // serial DataReceived handlers and ThreadChild run on threads other than the UI
            // thread.
            CheckForIllegalCrossThreadCalls = false;
            KsWebServer = new HttpControl();
            KsWebServer.Start();


            App.pServerManager = new ServerManager();
            // ShowDialog blocks here until the ServerManager dialog closes, so the rest of Load
            // (and the hidden window) waits for it.
            App.pServerManager.ShowDialog();

        }


        //菜单-简体中文
        private void ChinesMenuItem_Click(object sender, EventArgs e)
        {
            // Captions change first. Child forms are then closed so the next OpenChildFrom builds
            // new ones, and the new App.m_Language is handed to App.SetSystemInfo.
            this.SetCn();
            this.CloseAllChildForm();
            App.SetSystemInfo();

        }

        //菜单-繁体
        private void Bg5MenuItem_Click(object sender, EventArgs e)
        {
            // Same sequence as ChinesMenuItem_Click, with the traditional Chinese captions.
            this.SetBg5();
            this.CloseAllChildForm();
            App.SetSystemInfo();
        }

        //菜单-英文
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same sequence as ChinesMenuItem_Click, with the English captions.
            this.SetEn();
            this.CloseAllChildForm();
            App.SetSystemInfo();
        }

        //接收数据的事件
        private void DrcM(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the serial event thread for the SMS port. Each byte becomes one char with
            // the same code (0–255), and the batch is appended to m_Msgstr for SendMCommand to
            // search.
            try
            {
                StringBuilder str1 = new StringBuilder();
                while (Serial.BytesToRead > 0)
                {
                    char ch = (char)Serial.ReadByte();
                    str1.Append(ch);
                }
                m_Msgstr += str1.ToString();
            }
            catch (Exception)
            {

            }

            // Drops whatever the driver received between the end of the read loop and this call,
            // so only bytes read in the loop reach m_Msgstr.
            Serial.DiscardInBuffer();
        }


        //初始化串口
        public void InitCOM(int i,string PortName)
        {
            // Default settings for a freshly created slot: 9600 baud, 8 data bits, no parity, one
            // stop bit, a 100 ms write timeout, and DTR and RTS raised. ResetComport replaces
            // baud, stop bits and timeouts per device before each port is opened for polling.
            serialPort[i].PortName = PortName;
            serialPort[i].BaudRate = 9600;
            serialPort[i].DataBits = 8;
            serialPort[i].Parity = System.IO.Ports.Parity.None;
            serialPort[i].StopBits = StopBits.One;
            serialPort[i].WriteBufferSize = 512;
            serialPort[i].ReadBufferSize = 512;
            serialPort[i].WriteTimeout = 100;
            serialPort[i].Handshake = System.IO.Ports.Handshake.None;
            // A threshold of 1 raises DataReceived as soon as one byte arrives, so
            // CallDataReceived can collect short replies.
            serialPort[i].ReceivedBytesThreshold = 1;
            serialPort[i].DtrEnable = true;
            serialPort[i].RtsEnable = true;

        }

        //添加一个串口
        public void AddCom(string str)
        {
            // A port name already held by any slot is ignored, so several devices on one port
            // share one slot.
            for (int i = 0; i < 6; i++)
            {
                if (serialPort[i].PortName == str)
                {
                    return;
                }
            }
            // The name goes into the first free slot. For example, devices on COM3, COM3 and COM5
            // fill slot 0 with COM3 and slot 1 with COM5. With all six slots taken, a seventh
            // distinct name is dropped without notice.
            for (int j = 0; j < 6; j++)
            {
                if (serialPort[j].PortName == "COM100")
                {
                    serialPort[j].PortName = str;
                    return;
                }
            }
        }

        //清除串口
        public void ClearCom()
        {

            // Closes every slot and marks it free again. While its name is "COM100", each OnTimerN
            // handler returns before it sends anything.
            try
            {
                for (int i = 0; i < 6; i++)
                {
                    serialPort[i].Close();
                    serialPort[i].PortName = "COM100";
                }
            }
            catch
            { }

        }

        //重载串口
        public void ReLoadCom()
        {
            // Rebuilds the slot names from scratch. Slots are handed out in device order, taking
            // the first App.m_HardNum devices whose IsUse is 1. The ports are not opened here;
            // ResetComport opens them on the first polling tick.
            this.ClearCom();
            for (int i = 0; i < App.m_HardNum; i++)
            {
                if (App.m_Hard[i].IsUse ==1)
                {
                    this.AddCom(App.m_Hard[i].Comport);
                }
            }
        }


        //打开串口
        public void OpenPort(int i)
        {
            // Any open handle is closed before reopening, so a slot's new settings take effect.
            // Failures are swallowed, so callers can only learn the outcome from IsOpen.
            try
            {
                if (serialPort[i].IsOpen)
                {
                    serialPort[i].Close();
                }
                serialPort[i].Open();
            }
            catch
            {

            }
        }

        //关闭串口
        public void ClosePort(int i)
        {
            // Errors from Close are swallowed, so callers can close any slot unconditionally.
            try
            {
                serialPort[i].Close();
            }
            catch
            {

            }
        }

        //数据接收函数
        private void CallDataReceived(int i)
        {
            // Runs on the serial event thread. It drains every available byte into
            // App.m_ComportBuffer[i].TempBuffer, keeping at most 255. Later bytes are still read
            // so the driver queue empties, but they are thrown away. SendCom sets DataLen to 0
            // before each request, and ReciveCom reads the collected bytes on the next timer tick.
            try
            {
                while (serialPort[i].BytesToRead > 0)
                {
                    if (App.m_ComportBuffer[i].DataLen < 255)
                    {
                        App.m_ComportBuffer[i].TempBuffer[App.m_ComportBuffer[i].DataLen] = (byte)serialPort[i].ReadByte();
                        App.m_ComportBuffer[i].DataLen++;
                    }
                    else
                    {
                        serialPort[i].ReadByte();
                    }
                }
                // Clears anything that arrived after the loop ended. A reply that straddles this
                // moment can lose its tail and then fail the length check in ReciveCom.
                serialPort[i].DiscardInBuffer();
            }
            catch (Exception)
            {

            }

        }



        //com0接收数据的事件
        private void Drc0(object sender, SerialDataReceivedEventArgs e)
        {
            // Port slot 0's bytes go to receive buffer 0. Drc1 to Drc5 do the same for their own
            // slots.
            CallDataReceived(0);
        }

        //com1接收数据的事件
        private void Drc1(object sender, SerialDataReceivedEventArgs e)
        {

            CallDataReceived(1);
        }

        //com2接收数据的事件
        private void Drc2(object sender, SerialDataReceivedEventArgs e)
        {

            CallDataReceived(2);
        }

        //com3接收数据的事件
        private void Drc3(object sender, SerialDataReceivedEventArgs e)
        {

            CallDataReceived(3);
        }

        //com4接收数据的事件
        private void Drc4(object sender, SerialDataReceivedEventArgs e)
        {

            CallDataReceived(4);
        }

        //com5接收数据的事件
        private void Drc5(object sender, SerialDataReceivedEventArgs e)
        {

            CallDataReceived(5);
        }





        //菜单-添加仪表
        private void AddHardMenuItem_Click(object sender, EventArgs e)
        {
            // Opens modally, so the main window waits until the add-hardware dialog closes.
            App.pAddHard = new AddHard();
            App.pAddHard.ShowDialog();
        }

        private void ToolAddHard_Click(object sender, EventArgs e)
        {
            // Stops polling first, closing all ports, so they are not in use while hardware is
            // added. Polling stays stopped until the user starts it again.
            this.ToolStop_Click(null, null);
            this.AddHardMenuItem_Click(sender, e);
        }


        //菜单-删除数据
        private void DataRestoreMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the record-deletion dialog modally.
            ClearDataWnd pWnd = new ClearDataWnd();
            pWnd.ShowDialog();
        }

        private void OpenDataBase_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }



        private void DataReportMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the save dialog, whose FileOk handler has an empty body.
            this.SaveDataBase.ShowDialog();
        }

        private void SaveDataBase_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void CloseAllChildForm()
        {
            // Closes the MDI children, with the loop bound and each element read from MdiChildren
            // on every pass.
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                this.MdiChildren[i].Close();
            }
        }

        //打开一个窗口
        private bool ShowChildrenForm(string p_ChildrenFormText)
        {
            // Matches on each child's Form.Name, not its caption. The first match is brought to
            // the front and true is returned, which tells OpenChildFrom not to create another.
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == p_ChildrenFormText)
                {
                    this.MdiChildren[i].Activate();
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// 获取PC的物理地址
        /// </summary>
        public void SetServerPath()
        {
            // Builds the identity string sent as Name in the upload from timeruptoServer_Tick.
            // Each Ethernet adapter with a MAC address has its registry Connection key checked.
            // The first adapter whose PnpInstanceID starts with "PCI" supplies the address. For
            // example, MAC 001A2B3C4D5E gives "PC001A2B3C4D5E". If there is no match or any error,
            // the result is just "PC".
            string NETWORKCARDSPATH = "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\";
            String sAddress = string.Empty;
            try
            {
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in adapters)
                {
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        if (adapter.GetPhysicalAddress().ToString().Length != 0)
                        {
                            // Joins the fixed registry prefix, the adapter's Id and "\\Connection"
                            // to find that adapter's settings key under HKEY_LOCAL_MACHINE.
                            string sPath = NETWORKCARDSPATH + adapter.Id + "\\Connection";
                            // Opened read-only. A missing key returns null and that adapter is
                            // skipped.
                            RegistryKey rk = Registry.LocalMachine.OpenSubKey(sPath, false);
                            if (rk != null)
                            {
                                string sName = rk.GetValue("PnpInstanceID", "").ToString();
                                Int32 iSubType = Convert.ToInt32(rk.GetValue("MediaSubType", 0));
                                // The length check keeps Substring from throwing on a short or
                                // empty PnpInstanceID.
                                if (sName.Length > 3 && sName.Substring(0, 3) == "PCI")
                                {
                                    // PhysicalAddress.ToString gives the bytes as uppercase hex
                                    // digits with no separators.
                                    sAddress = adapter.GetPhysicalAddress().ToString();
                                    break; 
                                }
                            }
                        }
                    }
               }
           }
           catch (Exception)
           {
           }
            // Set even when the search fails, so App.m_ServerPath always starts with "PC".
            App.m_ServerPath = "PC"+sAddress;
    
        }


        //进入一个窗口
        private void OpenChildFrom(string pWindowName)
        {

            // An existing child with the given name is activated first. Otherwise a new form is
            // created from the key string, stored in its App.pWnd field, attached to this MDI
            // parent, maximized and shown. An unknown key opens nothing. Any exception from a
            // constructor or Show is swallowed, so a failed window just doesn't appear.
            try
            {
                if (!this.ShowChildrenForm(pWindowName))
                {
                    // Reuse works only while the child form's Name equals the key string passed
                    // here. If the two differ, every call creates another instance.
                    if (pWindowName == "WndList")
                    {
                        App.pWndList = new WndList();
                        App.pWndList.MdiParent = this;
                        App.pWndList.WindowState = FormWindowState.Maximized;
                        App.pWndList.Show();
                        return;
                    }
                   

                    //实时历史趋势窗口
                    if (pWindowName == "Trend")
                    {
                        // Each branch returns after showing its form, so at most one form is
                        // created per call.
                        App.pWndTrend = new TrendChart();
                        App.pWndTrend.MdiParent = this;
                        App.pWndTrend.WindowState = FormWindowState.Maximized;
                        App.pWndTrend.Show();
                        return;
                    }

                    if (pWindowName == "ToolConfig")
                    {
                        App.pWndToolConfig = new ToolConfig();
                        App.pWndToolConfig.MdiParent = this;
                        App.pWndToolConfig.WindowState = FormWindowState.Maximized;
                        App.pWndToolConfig.Show();
                        return;
                    }

                    if (pWindowName == "MainMeter")
                    {
                        App.pWndMainMeter = new MainMeter();
                        App.pWndMainMeter.MdiParent = this;
                        App.pWndMainMeter.WindowState = FormWindowState.Maximized;
                        App.pWndMainMeter.Show();
                        return;
                    }

                    if (pWindowName == "Tag")
                    {
                        App.pWndTag = new Tag();
                        App.pWndTag.MdiParent = this;
                        App.pWndTag.WindowState = FormWindowState.Maximized;
                        App.pWndTag.Show();
                        return;
                    }
                    if (pWindowName == "Report")
                    {
                        App.pWndReport = new Report();
                        App.pWndReport.MdiParent = this;
                        App.pWndReport.WindowState = FormWindowState.Maximized;
                        App.pWndReport.Show();
                        return;
                    }

                     //历史记录显示窗口
                    if (pWindowName == "HistoryChart")
                    {
                        App.pWndChart = new HistoryChart();
                        App.pWndChart.MdiParent = this;
                        App.pWndChart.WindowState = FormWindowState.Maximized;
                        App.pWndChart.Show();
                        return;
                    }

                    //实时棒图
                    if (pWindowName == "RealBar")
                    {
                        App.pWndBar = new RealBar();
                        App.pWndBar.MdiParent = this;
                        App.pWndBar.WindowState = FormWindowState.Maximized;
                        App.pWndBar.Show();
                        return;
                    }

                    if (pWindowName == "MeterControl")
                    {
                        // This key builds a WndList too but keeps it in App.pWndControl, apart
                        // from the instance opened under "WndList".
                        App.pWndControl = new WndList();
                        App.pWndControl.MdiParent = this;
                        App.pWndControl.WindowState = FormWindowState.Maximized;
                        App.pWndControl.Show();
                        return;
                    }
                }
               
            }
            catch
            {

            }
        }

        //菜单-仪表管理
        private void ManagerHardMenuItem_Click(object sender, EventArgs e)
        {
            // The hardware list opens as a maximized MDI child, or the open one is brought
            // forward.
            this.OpenChildFrom("WndList");
        }

        private void ToolManagerHard_Click(object sender, EventArgs e)
        {
            this.ManagerHardMenuItem_Click(sender, e);
        }


        //菜单-仪表配置
        private void HardGuideMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a WndList modally rather than as an MDI child, so the main window waits until
            // it closes.
            App.pWndGuide = new WndList();
            App.pWndGuide.ShowDialog();
        }

        private void ToolGuide_Click(object sender, EventArgs e)
        {
            // Goes through OpenChildFrom with the "MeterControl" key.
            OpenChildFrom("MeterControl");
        }

        private void F5Button_Click(object sender, EventArgs e)
        {
            this.HideToolBar();
        }


        private void HistoryReportMenuItem_Click(object sender, EventArgs e)
        {
            this.OpenChildFrom("Report");
        }

        private void TrendMenuItem_Click(object sender, EventArgs e)
        {
            this.OpenChildFrom("Trend");
        }

        private void ToolConfig_Click(object sender, EventArgs e)
        {
            this.OpenChildFrom("ToolConfig");
        }



        //菜单-清空硬件
        private void ClearHard_Click(object sender, EventArgs e)
        {

            // dr starts as None. For a language code outside 0–2 no box is shown, and the OK check
            // below then skips App.ClearHard.
            DialogResult dr = DialogResult.None;
            switch (App.m_Language)
            {
                //中文
                case 0:
                    dr = MessageBox.Show(
                        "确实要清空硬件配置信息?", "提示!",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                    break;
                //台湾
                case 1:
                    dr = MessageBox.Show(
                        "確實要清空硬件配置信息?", "提示!",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    break;

                case 2:
                    dr = MessageBox.Show(
                        "Are you sure you want to clear the hardware configuration?", "prompt!",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    break;

            }
            

            // Only an explicit OK clears the configuration. Cancel or closing the box leaves it
            // untouched.
            if (dr == DialogResult.OK)
            {
                App.ClearHard();
            }
        }

        private void русскийToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delegates to SetEr, which only resets the language code.
            this.SetEr();
        }

        /// <summary>
        /// Stops polling. App.m_StartServer goes to 0, which also makes the TCP page show "Server
        /// Not Start". The start and stop controls are swapped back, and ClearCom closes every port
        /// and frees its slot. The six port timers and timerMain are disabled, so no further
        /// request or reply handling happens.
        /// </summary>
        public void StopServer()
        {
            App.m_StartServer = 0;
            StartMenuItem.Enabled = true;
            StopMenuItem.Enabled = false;
            ToolStart.Enabled = true;
            ToolStop.Enabled = false;

            // After this the slot names are "COM100". Even if a port timer ticked again, it would
            // return before sending.
            this.ClearCom();
            timerMain.Enabled = false;
            // While polling is stopped, the serial log can be edited again.
            ComListInfo.ReadOnly = false;

            timer1.Enabled = false;
            timer2.Enabled = false;
            timer3.Enabled = false;
            timer4.Enabled = false;
            timer5.Enabled = false;
            timer6.Enabled = false;
        }

        //停止采集
        private void ToolStop_Click(object sender, EventArgs e)
        {
            // The stop button and the stop menu item take different paths. This one frees the port
            // slots; StopMenuItem_Click reloads them.
            this.StopServer();
        }

        //菜单-启动采集
        private void StartMenuItem_Click(object sender, EventArgs e)
        {
            // Starts polling with all six port timers switched on together. Slot names come from
            // ReLoadCom, but no port is opened here. Clearing App.m_IsResetN makes each timer's
            // first send call ResetComport, which opens that port with its device's baud and stop
            // bits.
            App.m_StartServer = 1;
            StartMenuItem.Enabled = false;
            StopMenuItem.Enabled = true;
            ToolStart.Enabled = false;
            ToolStop.Enabled = true;

            timerMain.Enabled = true;

            // The log is read-only while polling writes to it. ComListInfo.Clear also discards the
            // previous session's lines.
            ComListInfo.ReadOnly = true;
            ComListInfo.Clear();

            this.ReLoadCom();

            this.timer1.Enabled = true;
            this.timer2.Enabled = true;
            this.timer3.Enabled = true;
            this.timer4.Enabled = true;
            this.timer5.Enabled = true;
            this.timer6.Enabled = true;
            // A value of 0 in each App.m_IsResetN means "port not yet opened for this session".
            // The OnTimerN handlers set it to 1 after their first ResetComport.
            App.m_IsReset0 = 0;
            App.m_IsReset1 = 0;
            App.m_IsReset2 = 0;
            App.m_IsReset3 = 0;
            App.m_IsReset4 = 0;
            App.m_IsReset5 = 0;
        }

        //菜单-停止采集
        private void StopMenuItem_Click(object sender, EventArgs e)
        {
            // Same control and timer changes as StopServer, but ReLoadCom is called instead of
            // ClearCom. The ports end up closed with their names kept, and the disabled timers do
            // not touch them.
            App.m_StartServer = 0;
            StartMenuItem.Enabled = true;
            StopMenuItem.Enabled = false;
            ToolStart.Enabled = true;
            ToolStop.Enabled = false;

            timerMain.Enabled = false;


            ComListInfo.ReadOnly = false;

            this.ReLoadCom();
            timer1.Enabled = false;
            timer2.Enabled = false;
            timer3.Enabled = false;
            timer4.Enabled = false;
            timer5.Enabled = false;
            timer6.Enabled = false;
        }

        /// <summary>
        /// Default value only. StartServer overwrites it with 8081 before the listener is created.
        /// </summary>
        private static int m_port = 8080;

        /// <summary>
        /// Shared by ThreadChild and StopWeb. Stopping it makes the blocked AcceptSocket call
        /// throw, which ends ThreadChild.
        /// </summary>
        private static TcpListener m_server;
        private Thread th;
        /// <summary>
        /// Static receive length and buffer, used by the single ThreadChild thread for one
        /// connection at a time.
        /// </summary>
        private static int m_len;
        private static byte[] m_buf = new byte[1024];
        /// <summary>
        /// Accept loop on its own thread. Connections are handled one at a time: a single Receive
        /// of up to 1024 bytes, then the request text is sent back HTML-encoded. For any length
        /// other than 0 or 8, a page follows with a 5-second reload script and one row pair per
        /// channel. The socket is then closed. The inner catch ends only the current connection;
        /// the outer catch ends the thread once AcceptSocket throws, for example after StopWeb.
        /// </summary>
        private static void ThreadChild()
        {
            try
            {
                while (true)
                {
                    Socket s = m_server.AcceptSocket(); //  等待连接
                    try
                    {
                        // A return of 0 means the client closed without sending, and the page is
                        // skipped.
                        m_len = s.Receive(m_buf);
                        string req = System.Text.Encoding.ASCII.GetString(m_buf, 0, m_len);
                        // Encoding before echoing turns markup characters in the request into
                        // entities, so they appear as text in the browser.
                        s.Send(System.Text.Encoding.UTF8.GetBytes(WebUtility.HtmlEncode(req))); //    发送数据 

                        if (m_len != 8 && m_len != 0)
                        {
                            string resp = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"><title>MeterManager</title></head><body>";
                            string DataTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            s.Send(System.Text.Encoding.UTF8.GetBytes(resp));


                            //刷新
                            string Crefresh = "<script language=\"JavaScript\">" + " function myrefresh(){ window.location.reload(); } " +
                                   "setTimeout(\'myrefresh()\',5000); //指定1秒刷新一次"
                                     + " </script> ";
                            s.Send(System.Text.Encoding.UTF8.GetBytes(Crefresh));


                            string content = "<table width=\"100%\">";
                            content += "    <tbody>";

                            // When polling is stopped or web access is off, content is replaced
                            // rather than appended. The reply then carries only the header, the
                            // reload script and this message, with no table or closing tags.
                            if (App.m_StartServer == 0 || App.m_MeterBigHeight == 0)
                            {
                                content = "Server Not Start";

                            }
                            else
                            {


                                // Covers every slot in App.m_Hard, including unused ones. Only
                                // parameters with RegType 0 below HardMaxChannel appear.
                                for (int i = 0; i < App.m_Hard.Length; i++)
                                {
                                    for (int j = 0; j < App.m_Hard[i].ParmNums; j++)
                                    {
                                        if (App.m_Hard[i].m_HardCS[j].RegType == 0)
                                        {
                                            if (j < App.m_Hard[i].HardMaxChannel)
                                            {
                                                string CSName = App.m_Hard[i].m_HardCS[j].CSName.ToString();
                                                string CSValue = App.m_Hard[i].m_HardCS[j].CSValue.ToString();
                                                string CSUnit = " " + App.m_Hard[i].m_HardCS[j].CSUnit.ToString();

                                                // ErrorNum counts empty replies in ReciveCom and
                                                // stops at 10. Above 8 means at least nine polls in
                                                // a row got no bytes, so the value shown is "Error"
                                                // instead of a stale reading.
                                                if (App.m_Hard[i].ErrorNum > 8)
                                                {
                                                    CSValue = "Error";
                                                }


                                                content += "        <tr class=\"firstRow\">";
                                                content += "            <td width=\"245\" valign=\"top\" style=\"word-break: break-all;\">";
                                                content += "                <pre class=\"brush:html;toolbar:false;\" style=\"font-size: 40px;\">" + CSName + "</pre>";
                                                content += "            </td>";
                                                content += "        </tr>";
                                                content += "        <tr>";
                                                content += "            <td width=\"245\" valign=\"middle\" rowspan=\"1\" colspan=\"1\" style=\"word-break: break-all;\" align=\"center\">";
                                                // Each channel takes two table rows: the name at 40
                                                // px, then the value and unit at 80 px in red.
                                                content += "                <span style=\"font-size: 80px;\"><strong><span style=\"color: rgb(255, 0, 0);\">" + CSValue + CSUnit + "</span></strong><strong><span";
                                                content += "style=\"color: rgb(255, 0, 0);\"></span></strong></span>";
                                                content += "            </td>";
                                                content += "        </tr>";

                                            }
                                        }
                                    }
                                }

                                content += "    </tbody>";
                                content += "</table>";
                                content += "<p>";
                                content += "    <br/>";
                                content += "</p>";
                                content += "</body>";
                                content += "</html>";

                            }


                            // The encoded request text is added after the page content before the
                            // single final Send.
                            content += WebUtility.HtmlEncode(System.Text.Encoding.ASCII.GetString(m_buf, 0, m_len));
                            s.Send(System.Text.Encoding.UTF8.GetBytes(content));
                        }
                    }
                    catch
                    {
                        //一个连接出错时关闭它, 继续等待下一个连接
                    }

                    // Runs whether or not the send succeeded, so each accepted socket is closed
                    // before the next AcceptSocket.
                    s.Close();//    关闭连接
                    s = null;
                }
            }
            catch
            {

            }
        }

        private void StartServer()
        {
            try
            {
                // Port 8081 on all interfaces (IPAddress.Any).
                m_port = 8081;
                m_server = new TcpListener(IPAddress.Any, m_port);
                m_server.Start();
                // If Start throws (for example, port already in use), the catch below swallows it,
                // no thread is started and no page is served.
                th = new Thread(ThreadChild);

                th.Start();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Same start sequence as StartMenuItem_Click, except the six port timers are enabled 150
        /// ms apart. Enabling them at different moments offsets their tick phases. The five sleeps
        /// run on the calling thread and hold it for about 750 ms.
        /// </summary>
        public void AppStartServer()
        {
            App.m_StartServer = 1;
            StartMenuItem.Enabled = false;
            StopMenuItem.Enabled = true;
            ToolStart.Enabled = false;
            ToolStop.Enabled = true;

            timerMain.Enabled = true;

            ComListInfo.ReadOnly = true;
            ComListInfo.Clear();

            this.ReLoadCom();

            this.timer1.Enabled = true;
            Thread.Sleep(150);
            this.timer2.Enabled = true;
            Thread.Sleep(150);
            this.timer3.Enabled = true;
            Thread.Sleep(150);
            this.timer4.Enabled = true;
            Thread.Sleep(150);
            this.timer5.Enabled = true;
            Thread.Sleep(150);
            this.timer6.Enabled = true;

            App.m_IsReset0 = 0;
            App.m_IsReset1 = 0;
            App.m_IsReset2 = 0;
            App.m_IsReset3 = 0;
            App.m_IsReset4 = 0;
            App.m_IsReset5 = 0;


        }

        /// <summary>
        /// Public entry point, used in the same way as the stop button.
        /// </summary>
        public void AppStopServer()
        {
            this.StopServer();
        }


        //开始查询
        private void ToolStart_Click(object sender, EventArgs e)
        {
            // The toolbar start button uses the staggered start, while the start menu item enables
            // all timers at once.
            this.AppStartServer();
        }

        /// <summary>
        /// Moves the device's parameter cursor forward to the first entry, at or after the current
        /// one, that has work to do. Work means a nonzero RegLen or a pending stop, auto, power or
        /// value write. Entries with RegType 3 count only when ods is 1. If no entry qualifies, the
        /// cursor is set to ParmNums, which SendCom reads as "nothing left this cycle".
        /// </summary>
        private void FindNextParm(int index)
        {
            if (App.m_Hard[index].m_CurParmnums >= App.m_Hard[index].ParmNums)
            {
                return;
            }

            // Example: ParmNums 5 and cursor 2. Entry 2 has RegLen 0 and no flags, and entry 3 has
            // RegLen 1 and RegType 0, so the cursor becomes 3.
            for (int i=App.m_Hard[index].m_CurParmnums; i<App.m_Hard[index].ParmNums; i++)
            {
                if (App.m_Hard[index].m_HardCS[i].RegLen != 0 || App.m_Hard[index].m_HardCS[i].CSbWriteValue == 1 
                    || App.m_Hard[index].m_HardCS[i].CSbWriteStopValue != 0
                    || App.m_Hard[index].m_HardCS[i].CSbWriteAutoValue != 0
                    || App.m_Hard[index].m_HardCS[i].CSbWritePowerValue != 0)
                {
                    if (App.m_Hard[index].m_HardCS[i].ods == 1 ||  App.m_Hard[index].m_HardCS[i].RegType !=3)
                    {
                        App.m_Hard[index].m_CurParmnums = i;
                        return;
                    }

                }
            }

            //没有找到，此仪表查询结束

            App.m_Hard[index].m_CurParmnums = App.m_Hard[index].ParmNums;

        }

        /// <summary>
        /// Builds and writes one request for the device's current parameter. Before each write the
        /// port's receive count is reset, so the reply lands at TempBuffer[0]. The order of checks
        /// matters: for DriverType 0, the port's stage App.m_HardType[ComportIndex] (1, 2 or 3)
        /// picks a stage-specific register address if the parameter has one other than -1.
        /// Otherwise the frame depends on DriverType.
        /// </summary>
        private void SendCom(int index)
        {
            byte[] txBuffer = new byte[256];
            int i = 0;
            for (i = 0; i < 256; i++)
            {
                txBuffer[i] = 0;
            }


            // App.m_Hard has 150 slots throughout this class, so larger indexes send nothing.
            if (index >= 150)
            {
                return;
            }

            if (App.m_Hard[index].IsUse != 1)
            {
                return;
            }

            // Can move the cursor past entries with no work. OnTimerN then increments from
            // wherever it lands, so skipped entries take no ticks.
            FindNextParm(index);

            // With nothing left for this device, no bytes are sent. The next tick's ReciveCom
            // returns early on the same check and the timer moves on.
            if (App.m_Hard[index].m_CurParmnums >= App.m_Hard[index].ParmNums)
            {
                return;
            }
            
            string str = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSName;
            string[] sl = str.Split('|');

            //发送读命令
            ushort crc;


            //升压站变压器
            if (App.m_Hard[index].DriverType == 0 && App.m_HardType[App.m_Hard[index].ComportIndex] == 1 && App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RunAddr != -1)
            {
                // Stage 1. With no stop/run write pending, RegLen registers are read at RunAddr
                // using the parameter's own FunctionCode. With CSbWriteStopValue set, a single
                // register is written instead: RunValue when the flag is 1, StopValue for any
                // other nonzero value.
                if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteStopValue == 0)
                {
                    // Frame layout: address, function, register address high then low, count high
                    // (always 0) then low, and a CRC over the first six bytes stored high byte
                    // first. For example, address 1, function 3, RunAddr 0x0102 and RegLen 2 give
                    // 01 03 01 02 00 02 followed by the two CRC bytes.
                    txBuffer[0] = (byte)App.m_Hard[index].Addr;
                    txBuffer[1] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode;
                    txBuffer[2] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RunAddr >> 8);
                    txBuffer[3] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RunAddr & 0xFF);
                    txBuffer[4] = 0;
                    txBuffer[5] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen & 0xFF);
                    crc = App.CRC16Calc(txBuffer, 6);
                    txBuffer[6] = Convert.ToByte(crc >> 8);
                    txBuffer[7] = Convert.ToByte(crc & 0xFF);

                    try
                    {

                        // Resetting the count before writing means ReciveCom sees only bytes
                        // received after this request. The reset happens even when the port turns
                        // out to be closed.
                        App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                        if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                        {
                            serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                        }


                    }
                    catch
                    {

                    }
                }
                else
                {
                    // The value goes out big-endian in bytes 4–5. For example, RunValue 300 is
                    // 0x012C, giving bytes 01 2C.
                    short ssw=0;
                    if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteStopValue == 1)
                    {
                        ssw = (short)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RunValue;
                     
                    }
                    else
                    {
                        ssw = (short)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].StopValue;
                        
                    }
                        
                    txBuffer[0] = (byte)App.m_Hard[index].Addr;
                    txBuffer[1] = 0x06;
                    txBuffer[2] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RunAddr >> 8);
                    txBuffer[3] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RunAddr & 0xFF);
                    txBuffer[4] = (byte)((ssw & 0xFF00) >> 8);
                    txBuffer[5] = (byte)(ssw & 0xFF);
                    crc = App.CRC16Calc(txBuffer, 6);
                    txBuffer[6] = Convert.ToByte(crc >> 8);
                    txBuffer[7] = Convert.ToByte(crc & 0xFF);
                    try
                    {
                        App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                        if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                        {
                            serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                            // The write reply is not parsed. ReciveCom clears the write flag
                            // whenever six or more bytes come back, so this discard only empties
                            // the driver queue as it stands.
                            serialPort[App.m_Hard[index].ComportIndex].DiscardInBuffer();
                        }
                    }
                    catch
                    {

                    }
                }
                return;
            }

            //配电线路监控终端
            if (App.m_Hard[index].DriverType == 0 && App.m_HardType[App.m_Hard[index].ComportIndex] == 2 && App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].AutoAddr != -1)
            {
                // Stage 2. Same as stage 1, using AutoAddr. A pending CSbWriteAutoValue of 1
                // writes AutoVaule; any other nonzero value writes ManualValue.
                if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteAutoValue == 0)
                {
                    txBuffer[0] = (byte)App.m_Hard[index].Addr;
                    txBuffer[1] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode;
                    txBuffer[2] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].AutoAddr >> 8);
                    txBuffer[3] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].AutoAddr & 0xFF);
                    txBuffer[4] = 0;
                    txBuffer[5] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen & 0xFF);
                    crc = App.CRC16Calc(txBuffer, 6);
                    txBuffer[6] = Convert.ToByte(crc >> 8);
                    txBuffer[7] = Convert.ToByte(crc & 0xFF);
                    try
                    {

                        App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                        if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                        {
                            serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                        }


                    }
                    catch
                    {

                    }
                }
                else
                {
                    short ssw=0;
                    if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteAutoValue == 1)
                    {                       
                        ssw = (short)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].AutoVaule;

                    }
                    else
                    {
                        ssw = (short)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].ManualValue;

                    }

                    txBuffer[0] = (byte)App.m_Hard[index].Addr;
                    txBuffer[1] = 0x06;
                    txBuffer[2] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].AutoAddr >> 8);
                    txBuffer[3] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].AutoAddr & 0xFF);
                    txBuffer[4] = (byte)((ssw & 0xFF00) >> 8);
                    txBuffer[5] = (byte)(ssw & 0xFF);
                    crc = App.CRC16Calc(txBuffer, 6);
                    txBuffer[6] = Convert.ToByte(crc >> 8);
                    txBuffer[7] = Convert.ToByte(crc & 0xFF);
                    try
                    {
                        App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                        if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                        {
                            serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                            serialPort[App.m_Hard[index].ComportIndex].DiscardInBuffer();
                        }
                    }
                    catch
                    {

                    }
                }
                return;
            }


            //智能配电终端
            if (App.m_Hard[index].DriverType == 0 && App.m_HardType[App.m_Hard[index].ComportIndex] == 3 && App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].PowerAddr != -1)
            {
                // Stage 3. Same pattern using PowerAddr. A pending CSbWritePowerValue writes
                // PowerValue scaled by 100.
                if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWritePowerValue == 0)
                {
                    txBuffer[0] = (byte)App.m_Hard[index].Addr;
                    txBuffer[1] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode;
                    txBuffer[2] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].PowerAddr >> 8);
                    txBuffer[3] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].PowerAddr & 0xFF);
                    txBuffer[4] = 0;
                    txBuffer[5] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen & 0xFF);
                    crc = App.CRC16Calc(txBuffer, 6);
                    txBuffer[6] = Convert.ToByte(crc >> 8);
                    txBuffer[7] = Convert.ToByte(crc & 0xFF);
                    try
                    {

                        App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                        if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                        {
                            serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                        }


                    }
                    catch
                    {

                    }
                }
                else
                {
                    short ssw=0;
                    
                    
                        // The short cast happens before the ×100. For example, 12 goes out as 1200
                        // (0x04B0, bytes 04 B0), and any fractional part is lost first.
                        ssw = (short)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].PowerValue;

                        ssw = (short)(ssw*100);
           

                    txBuffer[0] = (byte)App.m_Hard[index].Addr;
                    txBuffer[1] = 0x06;
                    txBuffer[2] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].PowerAddr >> 8);
                    txBuffer[3] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].PowerAddr & 0xFF);
                    txBuffer[4] = (byte)((ssw & 0xFF00) >> 8);
                    txBuffer[5] = (byte)(ssw & 0xFF);
                    crc = App.CRC16Calc(txBuffer, 6);
                    txBuffer[6] = Convert.ToByte(crc >> 8);
                    txBuffer[7] = Convert.ToByte(crc & 0xFF);
                    try
                    {
                        App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                        if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                        {
                            serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                            serialPort[App.m_Hard[index].ComportIndex].DiscardInBuffer();
                        }
                    }
                    catch
                    {

                    }
                }
                return;
            }


            // This point is reached for DriverType 0 when the port's stage is 0 or the parameter
            // has no address for the current stage, and for every other DriverType.
            switch (App.m_Hard[index].DriverType)
            {
                case 0:
                    // Reads RegLen registers at RegAddr with the parameter's FunctionCode, using
                    // the same frame layout as the stage branches. The log line then shows the
                    // port, device name, zero-padded address and count, and all eight bytes in
                    // hex.
                    if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue == 0)
                    {
                        string str2 = "";
                        txBuffer[0] = (byte)App.m_Hard[index].Addr;
                        txBuffer[1] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode;
                        txBuffer[2] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr >> 8);
                        txBuffer[3] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr & 0xFF);
                        txBuffer[4] = 0;
                        txBuffer[5] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen & 0xFF);
                        crc = App.CRC16Calc(txBuffer, 6);
                        txBuffer[6] = Convert.ToByte(crc >> 8);
                        txBuffer[7] = Convert.ToByte(crc & 0xFF);


                        str2 = App.m_Hard[index].Comport;
                        str2 += ":";
                        str2 += App.m_Hard[index].HardName;
                        str2 += " RegAddr: ";
                        // {0:D3} pads to three digits and {0:D2} to two. For example, RegAddr 10
                        // with RegLen 2 logs as "RegAddr: 010 RegNums: 02".
                        str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        str2 += " RegNums: ";
                        str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        str2 += " Command: ";
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[0]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[1]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[2]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[3]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[4]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[5]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[6]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[7]);
                        try
                        {

                            App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                            if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                            {
                                serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                            }


                        }
                        catch
                        {

                        }

                        AddSendInfo(str2 + "\n");
                    }
                    else
                    {
                        string str2 = "";
                        short yct = 0;

                        // The write value is scaled by DataPoint: ×1 for 0, ×10 for 1 or -1, ×100
                        // for 2, ×1000 for 3. Any other DataPoint leaves it unscaled. For example,
                        // 12.34 with DataPoint 2 becomes 1234 (0x04D2), sent as 04 D2 to RegAddr
                        // with fixed function byte 0x06.
                        float yyct = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSWriteValue;
                        switch (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].DataPoint)
                        {
                            case -1:
                                yyct = yyct * 10f;
                                break;
                            case 0:
                                yyct = yyct * 1f;
                                break;
                            case 1:
                                yyct = yyct * 10f;
                                break;
                            case 2:
                                yyct = yyct * 100f;
                                break;
                            case 3:
                                yyct = yyct * 1000f;
                                break;

                        }

                        // The cast keeps only the integer part of the scaled value.
                        yct = (short)yyct;

                        txBuffer[0] = (byte)App.m_Hard[index].Addr;
                        txBuffer[1] = 0x06;
                        txBuffer[2] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr >> 8);
                        txBuffer[3] = Convert.ToByte(App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr & 0xFF);
                        txBuffer[4] = (byte)((yct & 0xFF00) >> 8);
                        txBuffer[5] = (byte)(yct & 0xFF);
                        crc = App.CRC16Calc(txBuffer, 6);

                        txBuffer[6] = Convert.ToByte(crc >> 8);
                        txBuffer[7] = Convert.ToByte(crc & 0xFF);


                        str2 = App.m_Hard[index].Comport;
                        str2 += ":";
                        str2 += App.m_Hard[index].HardName;
                        str2 += " RegAddr: ";
                        str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        str2 += " RegNums: ";
                        str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        str2 += " Command: ";
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[0]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[1]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[2]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[3]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[4]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[5]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[6]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[7]);
                        try
                        {

                            App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                            if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                            {
                                serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                                serialPort[App.m_Hard[index].ComportIndex].DiscardInBuffer();
                            }


                        }
                        catch
                        {

                        }

                        AddSendInfo(str2 + "\n");

                    }
                    break;

                // DriverType 3 uses an eight-byte frame with no CRC. Bytes 0 and 1 both hold
                // Addr+FunctionCode, then the fixed byte 0x52, RegAddr and two zero value bytes.
                // Bytes 6–7 hold the 16-bit sum 0x52 + Addr + RegAddr×256, low byte first. For
                // example, Addr 1 and RegAddr 0x10 give the sum 0x1053, sent as 53 10.
                case 3:

                    {
                        if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue == 0)
                        {
                            string str2 = "";
                            txBuffer[0] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                            txBuffer[1] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                            txBuffer[2] = 0x52;
                            txBuffer[3] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr;
                            txBuffer[4] = 0;
                            txBuffer[5] = 0;
                            txBuffer[6] = (byte)(App.m_Hard[index].Addr + 0x52);
                            txBuffer[7] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr;


                            str2 = App.m_Hard[index].Comport;
                            str2 += ":";
                            str2 += App.m_Hard[index].HardName;
                            str2 += " RegAddr: ";
                            str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                            str2 += " RegNums: ";
                            str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                            str2 += " Command: ";
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[0]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[1]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[2]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[3]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[4]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[5]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[6]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[7]);

                            try
                            {

                                App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                                if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                                {
                                    serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                                }


                            }
                            catch
                            {

                            }

                            AddSendInfo(str2 + "\n");
                        }
                        else
                        {
                            // The write frame uses fixed byte 0x43 and puts the value low byte
                            // first. The trailing pair is the 16-bit sum of value + 0x43 + Addr +
                            // RegAddr×0x100, also low byte first. For example, Addr 1, RegAddr
                            // 0x10 and value 500 (0x01F4) give F4 01, then 0x1238, sent as 38 12.
                            string str2 = "";
                            short yct = 0;

                            float yyct = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSWriteValue;
                            switch (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].DataPoint)
                            {
                                case -1:
                                    yyct = yyct * 10f;
                                    break;
                                case 0:
                                    yyct = yyct * 1f;
                                    break;
                                case 1:
                                    yyct = yyct * 10f;
                                    break;
                                case 2:
                                    yyct = yyct * 100f;
                                    break;
                                case 3:
                                    yyct = yyct * 1000f;
                                    break;

                            }

                            yct = (short)yyct;

                            txBuffer[0] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                            txBuffer[1] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                            txBuffer[2] = 0x43;
                            txBuffer[3] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr;
                            txBuffer[4] = (byte)(yct & 0xFF);
                            txBuffer[5] = (byte)((yct & 0xFF00) >> 8);
                            // Adding to yct reuses it as the running sum. The value bytes are
                            // already in the buffer, so only the trailing two bytes take the sum.
                            yct += (short)(0x43 + App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr * 0x100);
                            txBuffer[6] = (byte)(yct & 0xFF);
                            txBuffer[7] = (byte)((yct & 0xFF00) >> 8);


                            str2 = App.m_Hard[index].Comport;
                            str2 += ":";
                            str2 += App.m_Hard[index].HardName;
                            str2 += " RegAddr: ";
                            str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                            str2 += " RegNums: ";
                            str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                            str2 += " Command: ";
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[0]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[1]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[2]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[3]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[4]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[5]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[6]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[7]);
                            try
                            {

                                App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                                if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                                {
                                    serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                                    serialPort[App.m_Hard[index].ComportIndex].DiscardInBuffer();
                                }


                            }
                            catch
                            {

                            }

                            AddSendInfo(str2 + "\n");

                        }
                        break;

                    }

                // DriverType 4 builds the same read and write frames as DriverType 3. Only the
                // expected reply length in ReciveCom differs (18 bytes).
                case 4:
                    {
                        if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue == 0)
                        {
                            string str2 = "";
                            txBuffer[0] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                            txBuffer[1] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                            txBuffer[2] = 0x52;
                            txBuffer[3] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr;
                            txBuffer[4] = 0;
                            txBuffer[5] = 0;
                            txBuffer[6] = (byte)(App.m_Hard[index].Addr + 0x52);
                            txBuffer[7] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr;


                            str2 = App.m_Hard[index].Comport;
                            str2 += ":";
                            str2 += App.m_Hard[index].HardName;
                            str2 += " RegAddr: ";
                            str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                            str2 += " RegNums: ";
                            str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                            str2 += " Command: ";
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[0]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[1]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[2]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[3]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[4]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[5]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[6]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[7]);

                            try
                            {

                                App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                                if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                                {
                                    serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                                }


                            }
                            catch
                            {

                            }

                            AddSendInfo(str2 + "\n");
                        }
                        else
                        {
                            string str2 = "";
                            short yct = 0;

                            float yyct = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSWriteValue;
                            switch (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].DataPoint)
                            {
                                case -1:
                                    yyct = yyct * 10f;
                                    break;
                                case 0:
                                    yyct = yyct * 1f;
                                    break;
                                case 1:
                                    yyct = yyct * 10f;
                                    break;
                                case 2:
                                    yyct = yyct * 100f;
                                    break;
                                case 3:
                                    yyct = yyct * 1000f;
                                    break;

                            }

                            yct = (short)yyct;

                            txBuffer[0] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                            txBuffer[1] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                            txBuffer[2] = 0x43;
                            txBuffer[3] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr;
                            txBuffer[4] = (byte)(yct & 0xFF);
                            txBuffer[5] = (byte)((yct & 0xFF00) >> 8);
                            yct += (short)(0x43 + App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr * 0x100);
                            txBuffer[6] = (byte)(yct & 0xFF);
                            txBuffer[7] = (byte)((yct & 0xFF00) >> 8);


                            str2 = App.m_Hard[index].Comport;
                            str2 += ":";
                            str2 += App.m_Hard[index].HardName;
                            str2 += " RegAddr: ";
                            str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                            str2 += " RegNums: ";
                            str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                            str2 += " Command: ";
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[0]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[1]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[2]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[3]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[4]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[5]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[6]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[7]);
                            try
                            {

                                App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                                if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                                {
                                    serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                                    serialPort[App.m_Hard[index].ComportIndex].DiscardInBuffer();
                                }
                            }
                            catch
                            {

                            }

                            AddSendInfo(str2 + "\n");
                        }
                    break;

                }

                // DriverType 6 builds the same frames as DriverType 3. ReciveCom expects an 8-byte
                // reply and decodes it differently when the cursor is past the first parameter.
                case 6:
                   {
                        if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue == 0)
                        {
                            string str2 = "";
                            txBuffer[0] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                            txBuffer[1] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                            txBuffer[2] = 0x52;
                            txBuffer[3] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr;
                            txBuffer[4] = 0;
                            txBuffer[5] = 0;
                            txBuffer[6] = (byte)(App.m_Hard[index].Addr + 0x52);
                            txBuffer[7] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr;


                            str2 = App.m_Hard[index].Comport;
                            str2 += ":";
                            str2 += App.m_Hard[index].HardName;
                            str2 += " RegAddr: ";
                            str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                            str2 += " RegNums: ";
                            str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                            str2 += " Command: ";
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[0]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[1]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[2]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[3]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[4]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[5]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[6]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[7]);


                            try
                            {

                                App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                                if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                                {
                                    serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                                }


                            }
                            catch
                            {

                            }

                            AddSendInfo(str2 + "\n");
                        }
                        else
                        {
                            string str2 = "";
                            short yct = 0;

                            float yyct = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSWriteValue;
                            switch (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].DataPoint)
                            {
                                case -1:
                                    yyct = yyct * 10f;
                                    break;
                                case 0:
                                    yyct = yyct * 1f;
                                    break;
                                case 1:
                                    yyct = yyct * 10f;
                                    break;
                                case 2:
                                    yyct = yyct * 100f;
                                    break;
                                case 3:
                                    yyct = yyct * 1000f;
                                    break;

                            }

                            yct = (short)yyct;

                            txBuffer[0] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                            txBuffer[1] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                            txBuffer[2] = 0x43;
                            txBuffer[3] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr;
                            txBuffer[4] = (byte)(yct & 0xFF);
                            txBuffer[5] = (byte)((yct & 0xFF00) >> 8);
                            yct += (short)(0x43 + App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr * 0x100);
                            txBuffer[6] = (byte)(yct & 0xFF);
                            txBuffer[7] = (byte)((yct & 0xFF00) >> 8);


                            str2 = App.m_Hard[index].Comport;
                            str2 += ":";
                            str2 += App.m_Hard[index].HardName;
                            str2 += " RegAddr: ";
                            str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                            str2 += " RegNums: ";
                            str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                            str2 += " Command: ";
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[0]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[1]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[2]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[3]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[4]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[5]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[6]);
                            str2 += " 0X";
                            str2 += String.Format("{0:X2}", txBuffer[7]);

                            try
                            {

                                App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                                if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                                {
                                    serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                                     serialPort[App.m_Hard[index].ComportIndex].DiscardInBuffer();
                                }


                            }
                            catch
                            {

                            }

                            AddSendInfo(str2 + "\n");

                        }
                    break;

                }

                // DriverType 1 and 2 send nothing, and ReciveCom parses nothing for them, so their
                // parameters are stepped through without traffic.
                case 2:

                case 1:
                    break;

                // The DriverType 5 read sends only three bytes: Addr+FunctionCode twice, then
                // fixed byte 0x10. ReciveCom expects a 34-byte reply to this.
                case 5:
                
                 {
                    if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue == 0)
                    {
                        string spm = "";
                        txBuffer[0] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                        txBuffer[1] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                        txBuffer[2] = 0x10;


                        spm = App.m_Hard[index].Comport;
                        spm += ":";
                        spm = App.m_Hard[index].HardName;
                        spm += " RegAddr: ";
                        spm += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        spm += " RegNums: ";
                        spm += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        spm += " Command: ";
                        spm += " 0X";
                        spm += String.Format("{0:X2}", txBuffer[0]);
                        spm += " 0X";
                        spm += String.Format("{0:X2}", txBuffer[1]);
                        spm += " 0X";
                        spm += String.Format("{0:X2}", txBuffer[2]);


                        try
                        {

                            App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                            if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                            {
                                serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 3);
                            }


                        }
                        catch
                        {

                        }

                        AddSendInfo(spm + "\n");
                    }
                    else
                    {
                        // The DriverType 5 write uses the same eight-byte 0x43 frame and checksum
                        // as DriverType 3.
                        string str2 = "";
                        short yct = 0;

                        float yyct = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSWriteValue;
                        switch (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].DataPoint)
                        {
                            case -1:
                                yyct = yyct * 10f;
                                break;
                            case 0:
                                yyct = yyct * 1f;
                                break;
                            case 1:
                                yyct = yyct * 10f;
                                break;
                            case 2:
                                yyct = yyct * 100f;
                                break;
                            case 3:
                                yyct = yyct * 1000f;
                                break;

                        }

                        yct = (short)yyct;

                        txBuffer[0] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                        txBuffer[1] = (byte)(App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].FunctionCode);
                        txBuffer[2] = 0x43;
                        txBuffer[3] = (byte)App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr;
                        txBuffer[4] = (byte)(yct & 0xFF);
                        txBuffer[5] = (byte)((yct & 0xFF00) >> 8);
                        yct += (short)(0x43 + App.m_Hard[index].Addr + App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr * 0x100);
                        txBuffer[6] = (byte)(yct & 0xFF);
                        txBuffer[7] = (byte)((yct & 0xFF00) >> 8);


                        str2 = App.m_Hard[index].Comport;
                        str2 += ":";
                        str2 += App.m_Hard[index].HardName;
                        str2 += " RegAddr: ";
                        str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        str2 += " RegNums: ";
                        str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        str2 += " Command: ";
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[0]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[1]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[2]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[3]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[4]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[5]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[6]);
                        str2 += " 0X";
                        str2 += String.Format("{0:X2}", txBuffer[7]);
                        try
                        {

                            App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;  //清空缓冲区
                            if (serialPort[App.m_Hard[index].ComportIndex].IsOpen)
                            {
                                serialPort[App.m_Hard[index].ComportIndex].Write(txBuffer, 0, 8);
                                serialPort[App.m_Hard[index].ComportIndex].DiscardInBuffer();
                            }
                        }
                        catch
                        {

                        }

                        AddSendInfo(str2 + "\n");

                    }
                    break;
                }            
             }
          }

        //两个字节的值
        private int GetInit16Value(int h, int l)
        {
            // Bytes h and l (each 0–255) are joined into a signed two's-complement value. For
            // example, h 0x01 and l 0x2C give 300. For h 0xFF and l 0xFE, h becomes 127, then
            // 127×256+254 = 32766, then 32768−32766 = 2, and the result is -2.
            if (h < 0x80)
            {
                h = h * 256 + l;
            }
            else
            {
                h -= 128;
                h = h * 256 + l;
                h = 32768 - h;
                h = -h;

            }
            return h;
        }
        /// <summary>
        /// Handles the reply to the request SendCom sent on the previous tick for the same device.
        /// It takes the byte count from the port's buffer, tracks silent polls in ErrorNum, copies
        /// the bytes and resets the buffer. It then checks length and, for frames with a CRC, the
        /// checksum, and stores decoded values in consecutive parameter entries from the cursor
        /// onward.
        /// </summary>
        private void ReciveCom(int index)
        {
            byte[] rxBuffer = new byte[256];
            
           
            string str2 = "";
            int i = 0;
            short ssw = 0;

            if (index >= 150)
            {
                return;
            }

            int len = App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen;
            str2 = "DataLen:";
            str2 += len;

            // Logs only the raw byte count. A detailed line follows for accepted replies.
            AddReciveInfo(len+"\n");

            // A silent poll raises ErrorNum, stopping at 10. SetAlrm and TimerAlarm skip devices
            // with ErrorNum 8 or more, and the web page shows "Error" above 8.
            if (len == 0 && App.m_Hard[index].ErrorNum < 10)
            {
                App.m_Hard[index].ErrorNum++;
                return;
            }

            if (len == 0)
            {
                return;
            }

            // Fragments of 1–5 bytes are thrown away without changing ErrorNum.
            if (len < 6)
            {
                App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;
                return;
            }


            // Any reply of six or more bytes counts as proof the device is alive, even before the
            // length and checksum checks below.
            App.m_Hard[index].ErrorNum = 0;
            
            for (i = 0; i < App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen; i++)
            {
                rxBuffer[i] = App.m_ComportBuffer[App.m_Hard[index].ComportIndex].TempBuffer[i];
            }

            // The last two bytes are read in both orders: i1 low-first, i2 high-first. For
            // example, a tail of AB CD gives i1 0xCDAB and i2 0xABCD, so a CRC matches whichever
            // byte order the device used. SendCom itself stores CRCs high byte first.
            int i1 = rxBuffer[len - 1];
            i1 <<= 8;
            i1 += rxBuffer[len - 2];

            int i2 = rxBuffer[len - 2];
            i2 <<= 8;
            i2 += rxBuffer[len - 1];

            // The buffer is emptied now, before any early return, so stale bytes never reach the
            // next parse.
            App.m_ComportBuffer[App.m_Hard[index].ComportIndex].DataLen = 0;

            if (App.m_Hard[index].IsUse != 1)
            {
                return;
            }

            // Matches the SendCom case where no request was sent for this device.
            if (App.m_Hard[index].m_CurParmnums >= App.m_Hard[index].ParmNums)
            {
                return;
            }

            string str = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSName;
            string[] sl = str.Split('|');


            ushort crc;

            int k = App.m_Hard[index].DriverType;
            switch (k)
            {
                // For DriverType 0, the stage-specific cases are checked in the same order as in
                // SendCom, so each reply is parsed the way its request was built.
                case 0:
                    //升压站变压器
                    if (App.m_HardType[App.m_Hard[index].ComportIndex] == 1 && App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RunAddr != -1)
                    {
                        // The reply length must equal RegLen×2 + 5: address, function and
                        // byte-count bytes, two data bytes per register, and two CRC bytes. For
                        // example, RegLen 2 needs 9 bytes, with register 0 at offsets 3–4 and
                        // register 1 at 5–6.
                        if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteStopValue == 0)
                        {
                            int len1 = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen * 2 + 5;
                            if (len1 != len)
                            {
                                return;
                            }
                            crc = App.CRC16Calc(rxBuffer, (byte)(len1 - 2));
                            if (i1 != crc && i2 != crc)
                            {
                                return;
                            }
                            i = 0;
                            // Register i goes into entry cursor+i. A multi-register read therefore
                            // fills that many consecutive parameter entries in one reply.
                            for (; i < App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen; i++)
                            {
                                ssw = (short)(GetInit16Value(rxBuffer[i * 2 + 3], rxBuffer[i * 2 + 4]));
                                App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].RunStateValue = ssw;
                            }
                        }
                        else
                        {
                            // The write reply only clears the pending flag, so the next cycle
                            // reads this parameter again. The reply's content is not checked.
                            App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteStopValue = 0;
                        }
                        return;
                    }

                    //配电线路监控终端
                    if (App.m_HardType[App.m_Hard[index].ComportIndex] == 2 && App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].AutoAddr != -1)
                    {
                        if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteAutoValue == 0)
                        {
                            int len1 = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen * 2 + 5;
                            if (len1 != len)
                            {
                                return;
                            }
                            crc = App.CRC16Calc(rxBuffer, (byte)(len1 - 2));
                            if (i1 != crc && i2 != crc)
                            {
                                return;
                            }
                            i = 0;
                            for (; i < App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen; i++)
                            {
                                ssw = (short)(GetInit16Value(rxBuffer[i * 2 + 3], rxBuffer[i * 2 + 4]));
                                App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].AutoStateValue = ssw;
                            }
                        }
                        else
                        {
                            App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteAutoValue = 0;
                        }
                        return;
                    }

                    //智能配电终端
                    if (App.m_HardType[App.m_Hard[index].ComportIndex] == 3 && App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].PowerAddr != -1)
                    {
                        if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWritePowerValue == 0)
                        {
                            int len1 = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen * 2 + 5;
                            if (len1 != len)
                            {
                                return;
                            }
                            crc = App.CRC16Calc(rxBuffer, (byte)(len1 - 2));
                            if (i1 != crc && i2 != crc)
                            {
                                return;
                            }
                            i = 0;
                            for (; i < App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen; i++)
                            {
                                ssw = (short)(GetInit16Value(rxBuffer[i * 2 + 3], rxBuffer[i * 2 + 4]));
                                // Integer division truncates toward zero. For example, raw 1234
                                // stores 12 and raw -150 stores -1, mirroring the ×100 applied
                                // when writing.
                                App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].PowerStateValue = ssw/100;
                            }
                        }
                        else
                        {
                            App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWritePowerValue = 0;
                        }
                        return;
                    }


                    // Generic read reply, with the same length and CRC checks as the stage
                    // branches.
                    if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue == 0)
                    {
                        int len1 = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen * 2 + 5;
                        if (len1 != len)
                        {
                            return;
                        }
                        crc = App.CRC16Calc(rxBuffer, (byte)(len1 - 2));
                        if (i1 != crc && i2 != crc)
                        {
                            return;
                        }
                        i = 0;
                        for (; i < App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen; i++)
                        {
                            ssw = (short)(GetInit16Value(rxBuffer[i * 2 + 3], rxBuffer[i * 2 + 4]));
                            // Each register's own DataPoint sets the divisor: ÷10 for 1 or -1,
                            // ÷100 for 2, ÷1000 for 3, raw for 0. For example, raw 1234 with
                            // DataPoint 1 becomes 123.4. Any other DataPoint leaves CSValue
                            // unchanged, though UpdateTime is still refreshed.
                            int yyp = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].DataPoint;
                            switch (yyp)
                            {
                                case -1:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 10.0f;
                                    break;
                                case 0:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw;
                                    break;
                                case 1:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 10.0f;
                                    break;
                                case 2:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 100.0f;
                                    break;
                                case 3:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 1000.0f;
                                    break;

                            }
                            //更新时间
                            App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].UpdateTime = App.GetCreatetime();
                        }

                        str2 = App.m_Hard[index].Comport;
                        str2 += ":";
                        str2 += App.m_Hard[index].HardName;
                        str2 += " RegAddr: ";
                        str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        str2 += " RegNums: ";
                        str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        str2 += " Command: ";
                        str2 += " 0X";
                        // The received bytes are logged as one unbroken hex run after " 0X".
                        for (i = 0; i < len; i++)
                        {
                            str2 += String.Format("{0:X2}", rxBuffer[i]);
                        }

                        AddReciveInfo(str2 + "\n");
                    }
                    else
                    {
                        // The pending write is considered done on any reply that reached this
                        // point.
                        App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue = 0;
                        str2 = App.m_Hard[index].Comport;
                        str2 += ":";
                        str2 += App.m_Hard[index].HardName;
                        str2 += " RegAddr: ";
                        str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        str2 += " RegNums: ";
                        str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        str2 += " Command: ";
                        str2 += " 0X";
                        for (i = 0; i < len; i++)
                        {
                            str2 += String.Format("{0:X2}", rxBuffer[i]);
                        }

                        AddReciveInfo(str2 + "\n");
                    }
                    break;
                // DriverType 3 replies must be exactly 6 bytes, and no checksum is checked. Each
                // register is little-endian: byte i×2+1 is high and byte i×2 is low. For example,
                // leading bytes 2C 01 decode to 300.
                case 3:
                    if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue == 0)
                    {
                        //寄存值长度
                        if (6 != len)
                        {
                            return;
                        }
                        i = 0;
                        for (; i < App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen; i++)
                        {
                            ssw = (short)(GetInit16Value(rxBuffer[i * 2 + 1], rxBuffer[i * 2]));
                            int yyp = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].DataPoint;
                            switch (yyp)
                            {
                                case -1:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 10.0f;
                                    break;
                                case 0:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw;
                                    break;
                                case 1:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 10.0f;
                                    break;
                                case 2:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 100.0f;
                                    break;
                                case 3:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 1000.0f;
                                    break;

                            }
                            //更新时间
                            App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].UpdateTime = App.GetCreatetime();
                        }

                        str2 = App.m_Hard[index].Comport;
                        str2 += ":";
                        str2 += App.m_Hard[index].HardName;
                        str2 += " RegAddr: ";
                        str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        str2 += " RegNums: ";
                        str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        str2 += " Command: ";
                        str2 += " 0X";
                        for (i = 0; i < len; i++)
                        {
                            str2 += String.Format("{0:X2}", rxBuffer[i]);
                        }

                        AddReciveInfo(str2 + "\n");
                    }
                    else
                    {
                        App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue = 0;
                        str2 = App.m_Hard[index].Comport;
                        str2 += ":";
                        str2 += App.m_Hard[index].HardName;
                        str2 += " RegAddr: ";
                        str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        str2 += " RegNums: ";
                        str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        str2 += " Command: ";
                        str2 += " 0X";
                        for (i = 0; i < len; i++)
                        {
                            str2 += String.Format("{0:X2}", rxBuffer[i]);
                        }

                        AddReciveInfo(str2 + "\n");
                    }
                    break;
                // DriverType 6 replies must be exactly 8 bytes. At the first parameter, RegLen
                // little-endian registers are decoded from the front of the reply. At any later
                // parameter, a single value is taken from byte 6 (low) and byte 7 (high).
                case 6:
                    if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue == 0)
                    {
                        //寄存值长度
                        if (8 != len)
                        {
                            return;
                        }

                        if (App.m_Hard[index].m_CurParmnums == 0)
                        {
                            i = 0;
                            for (; i < App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen; i++)
                            {
                                ssw = (short)(GetInit16Value(rxBuffer[i * 2 + 1], rxBuffer[i * 2]));
                                int yyp = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].DataPoint;
                                switch (yyp)
                                {
                                    case -1:
                                        App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 10.0f;
                                        break;
                                    case 0:
                                        App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw;
                                        break;
                                    case 1:
                                        App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 10.0f;
                                        break;
                                    case 2:
                                        App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 100.0f;
                                        break;
                                    case 3:
                                        App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 1000.0f;
                                        break;

                                }
                                //更新时间
                                App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].UpdateTime = App.GetCreatetime();
                            }
                        }
                        else
                        {
                            ssw = (short)(GetInit16Value(rxBuffer[7], rxBuffer[6]));
                            int yyp = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].DataPoint;
                            switch (yyp)
                            {
                                case -1:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSValue = ssw / 10.0f;
                                    break;
                                case 0:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSValue = ssw;
                                    break;
                                case 1:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSValue = ssw / 10.0f;
                                    break;
                                case 2:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSValue = ssw / 100.0f;
                                    break;
                                case 3:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSValue = ssw / 1000.0f;
                                    break;

                            }

                            App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].UpdateTime = App.GetCreatetime();

                        }

                        str2 = App.m_Hard[index].Comport;
                        str2 += ":";
                        str2 += App.m_Hard[index].HardName;
                        str2 += " RegAddr: ";
                        str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        str2 += " RegNums: ";
                        str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        str2 += " Command: ";
                        str2 += " 0X";
                        for (i = 0; i < len; i++)
                        {
                            str2 += String.Format("{0:X2}", rxBuffer[i]);
                        }

                        AddReciveInfo(str2 + "\n");
                    }
                    else
                    {
                        App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue = 0;
                        str2 = App.m_Hard[index].Comport;
                        str2 += ":";
                        str2 += App.m_Hard[index].HardName;
                        str2 += " RegAddr: ";
                        str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        str2 += " RegNums: ";
                        str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        str2 += " Command: ";
                        str2 += " 0X";
                        for (i = 0; i < len; i++)
                        {
                            str2 += String.Format("{0:X2}", rxBuffer[i]);
                        }

                        AddReciveInfo(str2 + "\n");
                    }
                    break;
                // DriverType 4 replies must be exactly 18 bytes. Registers are little-endian from
                // the start of the reply. Bytes 12 and 13 also carry per-register alarm bits.
                case 4:
                    if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue == 0)
                    {
                        //寄存值长度
                        if (18 != len)
                        {
                            return;
                        }
                        i = 0;
                        for (; i < App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen; i++)
                        {
                            ssw = (short)(GetInit16Value(rxBuffer[i * 2 + 1], rxBuffer[i * 2]));
                            int yyp = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].DataPoint;
                            switch (yyp)
                            {
                                case -1:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 10.0f;
                                    break;
                                case 0:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw;
                                    break;
                                case 1:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 10.0f;
                                    break;
                                case 2:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 100.0f;
                                    break;
                                case 3:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 1000.0f;
                                    break;

                            }

                            // For registers 0–5, bit i of byte 12 sets StateAlarmHeigh and bit i
                            // of byte 13 sets StateAlarmLow. For example, byte 12 = 0x05 flags
                            // registers 0 and 2 high. Registers from 6 up keep their previous
                            // flags. SetAlrm and TimerAlarm_Tick treat a flag of 1 as an alarm
                            // regardless of limits.
                            int xx = i;
                            switch (xx)
                            {
                                case 0:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmHeigh = (byte)(rxBuffer[12] & 0x01);
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmLow = (byte)(rxBuffer[13] & 0x01);
                                    break;
                                case 1:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmHeigh = (byte)((rxBuffer[12] & 0x02) >> 1);
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmLow = (byte)((rxBuffer[13] & 0x02) >> 1);
                                    break;
                                case 2:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmHeigh = (byte)((rxBuffer[12] & 0x04) >> 2);
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmLow = (byte)((rxBuffer[13] & 0x04) >> 2);
                                    break;
                                case 3:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmHeigh = (byte)((rxBuffer[12] & 0x08) >> 3);
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmLow = (byte)((rxBuffer[13] & 0x08) >> 3);
                                    break;
                                case 4:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmHeigh = (byte)((rxBuffer[12] & 0x10) >> 4);
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmLow = (byte)((rxBuffer[13] & 0x10) >> 4);
                                    break;
                                case 5:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmHeigh = (byte)((rxBuffer[12] & 0x20) >> 5);
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmLow = (byte)((rxBuffer[13] & 0x20) >> 5);
                                    break;
                            }


                            //更新时间
                            App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].UpdateTime = App.GetCreatetime();
                        }

                        str2 = App.m_Hard[index].Comport;
                        str2 += ":";
                        str2 += App.m_Hard[index].HardName;
                        str2 += " RegAddr: ";
                        str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        str2 += " RegNums: ";
                        str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        str2 += " Command: ";
                        str2 += " 0X";
                        for (i = 0; i < len; i++)
                        {
                            str2 += String.Format("{0:X2}", rxBuffer[i]);
                        }

                        AddReciveInfo(str2 + "\n");
                    }
                    else
                    {
                        App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue = 0;
                        str2 = App.m_Hard[index].Comport;
                        str2 += ":";
                        str2 += App.m_Hard[index].HardName;
                        str2 += " RegAddr: ";
                        str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        str2 += " RegNums: ";
                        str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        str2 += " Command: ";
                        str2 += " 0X";
                        for (i = 0; i < len; i++)
                        {
                            str2 += String.Format("{0:X2}", rxBuffer[i]);
                        }

                        AddReciveInfo(str2 + "\n");
                    }
                    break;

                // No parsing for DriverType 1 and 2, matching SendCom, which sends them nothing.
                case 2:

                case 1:
                    break;

                // DriverType 5 replies must be exactly 34 bytes. Registers are decoded as for
                // DriverType 4, with alarm bits from the same bytes 12 and 13.
                case 5:
                    if (App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue == 0)
                    {
                        //寄存值长度
                        if (34 != len)
                        {
                            return;
                        }
                        i = 0;
                        for (; i < App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen; i++)
                        {
                            ssw = (short)(GetInit16Value(rxBuffer[i * 2 + 1], rxBuffer[i * 2]));
                            int yyp = App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].DataPoint;
                            switch (yyp)
                            {
                                case -1:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 10.0f;
                                    break;
                                case 0:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw;
                                    break;
                                case 1:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 10.0f;
                                    break;
                                case 2:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 100.0f;
                                    break;
                                case 3:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].CSValue = ssw / 1000.0f;
                                    break;

                            }

                            int xx = i;
                            switch (xx)
                            {      
                                case 0:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmHeigh = (byte)(rxBuffer[12] & 0x01);
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmLow = (byte)(rxBuffer[13] & 0x01);
                                    break;
                                case 1:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmHeigh = (byte)((rxBuffer[12] & 0x02) >> 1);
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmLow = (byte)((rxBuffer[13] & 0x02) >> 1);
                                    break;
                                case 2:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmHeigh = (byte)((rxBuffer[12] & 0x04) >> 2);
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmLow = (byte)((rxBuffer[13] & 0x04) >> 2);
                                    break;
                                case 3:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmHeigh = (byte)((rxBuffer[12] & 0x08) >> 3);
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmLow = (byte)((rxBuffer[13] & 0x08) >> 3);
                                    break;
                                case 4:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmHeigh = (byte)((rxBuffer[12] & 0x10) >> 4);
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmLow = (byte)((rxBuffer[13] & 0x10) >> 4);
                                    break;
                                case 5:
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmHeigh = (byte)((rxBuffer[12] & 0x20) >> 5);
                                    App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].StateAlarmLow = (byte)((rxBuffer[13] & 0x20) >> 5);
                                    break;
                            }

                            //更新时间
                            App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums + i].UpdateTime = App.GetCreatetime();
                        }

                        str2 = App.m_Hard[index].Comport;
                        str2 += ":";
                        str2 += App.m_Hard[index].HardName;
                        str2 += " RegAddr: ";
                        str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        str2 += " RegNums: ";
                        str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        str2 += " Command: ";
                        str2 += " 0X";
                        for (i = 0; i < len; i++)
                        {
                            str2 += String.Format("{0:X2}", rxBuffer[i]);
                        }

                        AddReciveInfo(str2 + "\n");
                    }
                    else
                    {
                        App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].CSbWriteValue = 0;
                        str2 = App.m_Hard[index].Comport;
                        str2 += ":";
                        str2 += App.m_Hard[index].HardName;
                        str2 += " RegAddr: ";
                        str2 += String.Format("{0:D3}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegAddr);
                        str2 += " RegNums: ";
                        str2 += String.Format("{0:D2}", App.m_Hard[index].m_HardCS[App.m_Hard[index].m_CurParmnums].RegLen);
                        str2 += " Command: ";
                        str2 += " 0X";
                        for (i = 0; i < len; i++)
                        {
                            str2 += String.Format("{0:X2}", rxBuffer[i]);
                        }

                        AddReciveInfo(str2 + "\n");
                    }
                    break;
            }


        }


        private void OnTimerCom(object sender, EventArgs e)
        {

        }




        //添加设置的串口信息
        private void AddSetInfo(string str)
        {
            // The log is cleared in full once it passes 500 lines rather than trimmed. A language
            // code outside 0–2 appends nothing.
            if (ComListInfo.Lines.Length > 500)
            {
                ComListInfo.Clear();
            }
            ComListInfo.ReadOnly = true;
            switch (App.m_Language)
            {
                case 0:
                    ComListInfo.AppendText("【设置串口】 " + str);
                    break;
                case 1:
                    ComListInfo.AppendText("【设置串口】 " + str);
                    break;
                case 2:
                    ComListInfo.AppendText("【SetComport】 " + str);
                    break;
            }
            ComListInfo.ReadOnly = false;
        }


        //添加发送的串口信息
        private void AddSendInfo(string str)
        {
            // Same 500-line rule as AddSetInfo. The prefix marks each line as an outgoing frame.
            if (ComListInfo.Lines.Length > 500)
            {
                ComListInfo.Clear();
            }
            ComListInfo.ReadOnly = true;

            switch (App.m_Language)
            {
                case 0:
                    ComListInfo.AppendText("【发送数据】 " + str);
                    break;
                case 1:
                    ComListInfo.AppendText("【發送數據】 " + str);
                    break;
                case 2:
                    ComListInfo.AppendText("【send data】 " + str);
                    break;
            }
            ComListInfo.ReadOnly = false;
        }

        //添加接收的串口信息
        private void AddReciveInfo(string str)
        {
            // Red selection colour applies to the text appended next, so received lines stand out
            // from sent ones. ReadOnly is left untouched here.
            if (ComListInfo.Lines.Length > 500)
            {
                ComListInfo.Clear();

            }
            ComListInfo.SelectionColor = Color.Red;
            switch (App.m_Language)
            {
                case 0:
                    ComListInfo.AppendText("【接收数据】 " + str);
                    break;
                case 1:
                    ComListInfo.AppendText("【接收數據】 " + str);
                    break;
                case 2:
                    ComListInfo.AppendText("【Receive data】 " + str);
                    break;
            }
        }


        //串口监视显示隐藏设置
        private void ComMenuItem_Click(object sender, EventArgs e)
        {
            // Showing the panel also clears it, so the log starts fresh each time it is opened.
            if (ComListInfo.Visible)
            {
                ComListInfo.Hide();
            }
            else
            {
                ComListInfo.Show();
                ComListInfo.Clear();
            }
        }

        private void ToolMeter_Click(object sender, EventArgs e)
        {
            // Shares the "MainMeter" key with MeterMenuItem_Click, so both open or activate the
            // same monitoring window.
            OpenChildFrom("MainMeter");
        }





        /// <summary>
        /// Polling cycle for port slot 5, driven by timer6 (400 ms). In send mode it finds the next
        /// in-use device on this port from App.m_Hard5, opens the port once per session, records
        /// the slot in ComportIndex and sends. In read mode it parses the reply and advances the
        /// parameter cursor. After a device's last parameter it moves to the next device and
        /// reapplies the port settings. Each parameter thus takes two ticks, 800 ms here.
        /// </summary>
        private void OnTimer6(object sender, EventArgs e)
        {
            if (serialPort[5].PortName == "COM100")
            {
                return;
            }

            if (App.m_HardMode5 == 0)
            {
                // A result of -1 means no further device matches this port from the given start
                // index. The scan then restarts at device 0 and the port is reopened with device
                // 0's settings.
                int dd = App.GetHardByComport(serialPort[5].PortName, App.m_Hard5);
                if (dd == -1)
                {
                    App.m_Hard5 = 0;
                    this.ResetComport(5, App.m_Hard5);
                    return;
                }
                App.m_HardMode5 = 1;
                App.m_Hard5 = dd;
                // The first send after StartMenuItem_Click or AppStartServer opens the port with
                // this device's baud and stop bits. Later sends reuse the open port until the scan
                // moves to another device.
                if (App.m_IsReset5 == 0)
                {
                    this.ResetComport(5, App.m_Hard5);
                    App.m_IsReset5 = 1;
                }
  
                
                // SendCom and ReciveCom use ComportIndex to choose the serial port, the receive
                // buffer and the stage counter, so it must be set before the send.
                App.m_Hard[dd].ComportIndex = 5;
                SendCom(dd);
            }
            else
            {
                // Parses the reply for the same device index the previous tick sent to.
                ReciveCom(App.m_Hard5);
                if (App.m_Hard[App.m_Hard5].IsUse == 0)
                {
                    App.m_Hard5 = 0;
                }
                // Moves past the entry that FindNextParm selected for the last send.
                App.m_Hard[App.m_Hard5].m_CurParmnums++;
                if (App.m_Hard[App.m_Hard5].m_CurParmnums >= App.m_Hard[App.m_Hard5].ParmNums)
                {
                    App.m_Hard[App.m_Hard5].m_CurParmnums = 0;
                    // Moves to the next slot and starts it at its first parameter. ResetComport
                    // applies that slot's line settings before the next send looks for a matching
                    // device.
                    App.m_Hard5++;
                    App.m_Hard[App.m_Hard5].m_CurParmnums = 0;
                    this.ResetComport(5, App.m_Hard5);
                }
                // The next tick sends again.
                App.m_HardMode5 = 0;

                // Wraps the device index at the 150-slot table size.
                if (App.m_Hard5 >= 150)
                {
                    App.m_Hard5 = 0;
                }
            }
        }

        /// <summary>
        /// Same two-phase cycle as OnTimer6, for slot 4 with App.m_Hard4, App.m_HardMode4 and
        /// App.m_IsReset4. timer5 ticks every 600 ms, so one parameter takes 1.2 s.
        /// </summary>
        private void OnTimer5(object sender, EventArgs e)
        {
            if (serialPort[4].PortName == "COM100")
            {
                return;
            }

            if (App.m_HardMode4 == 0)
            {
                int dd = App.GetHardByComport(serialPort[4].PortName, App.m_Hard4);
                if (dd == -1)
                {
                    App.m_Hard4 = 0;
                    this.ResetComport(4, App.m_Hard4);
                    return;
                }
                App.m_HardMode4 = 1;
                App.m_Hard4 = dd;
                if (App.m_IsReset4 == 0)
                {
                    this.ResetComport(4, App.m_Hard4);
                    App.m_IsReset4 = 1;
                }
                App.m_Hard[dd].ComportIndex = 4;
                SendCom(dd);
            }
            else
            {
                ReciveCom(App.m_Hard4);
                if (App.m_Hard[App.m_Hard4].IsUse == 0)
                {
                    App.m_Hard4 = 0;
                }
                App.m_Hard[App.m_Hard4].m_CurParmnums++;
                if (App.m_Hard[App.m_Hard4].m_CurParmnums >= App.m_Hard[App.m_Hard4].ParmNums)
                {
                    App.m_Hard[App.m_Hard4].m_CurParmnums = 0;
                    App.m_Hard4++;
                    App.m_Hard[App.m_Hard4].m_CurParmnums = 0;
                    this.ResetComport(4, App.m_Hard4);
                }
                App.m_HardMode4 = 0;

                if (App.m_Hard4 >= 150)
                {
                    App.m_Hard4 = 0;
                }
            }
        }

        /// <summary>
        /// Same cycle for slot 3 with App.m_Hard3 and its mode and reset flags, driven by timer4 at
        /// 600 ms.
        /// </summary>
        private void OnTimer4(object sender, EventArgs e)
        {
            if (serialPort[3].PortName == "COM100")
            {
                return;
            }

            if (App.m_HardMode3 == 0)
            {
                int dd = App.GetHardByComport(serialPort[3].PortName, App.m_Hard3);
                if (dd == -1)
                {
                    App.m_Hard3 = 0;
                    this.ResetComport(3, App.m_Hard3);
                    return;
                }
                App.m_HardMode3 = 1;
                App.m_Hard3 = dd;
                if (App.m_IsReset3 == 0)
                {
                    this.ResetComport(3, App.m_Hard3);
                    App.m_IsReset3 = 1;
                }
                App.m_Hard[dd].ComportIndex = 3;
                SendCom(dd);
            }
            else
            {
                ReciveCom(App.m_Hard3);
                
                if (App.m_Hard[App.m_Hard3].IsUse == 0)
                {
                    App.m_Hard3 = 0;
                }
                App.m_Hard[App.m_Hard3].m_CurParmnums++;
                if (App.m_Hard[App.m_Hard3].m_CurParmnums >= App.m_Hard[App.m_Hard3].ParmNums)
                {
                    App.m_Hard[App.m_Hard3].m_CurParmnums = 0;
                    App.m_Hard3++;
                    App.m_Hard[App.m_Hard3].m_CurParmnums = 0;
                    this.ResetComport(3, App.m_Hard3);
                }
                App.m_HardMode3 = 0;

                if (App.m_Hard3 >= 150)
                {
                    App.m_Hard3 = 0;
                }
            }
        }

        /// <summary>
        /// Same cycle for slot 2 with App.m_Hard2 and its mode and reset flags, driven by timer3 at
        /// 600 ms.
        /// </summary>
        private void OnTimer3(object sender, EventArgs e)
        {
            if (serialPort[2].PortName == "COM100")
            {
                return;
            }

            if (App.m_HardMode2 == 0)
            {
                int dd = App.GetHardByComport(serialPort[2].PortName, App.m_Hard2);
                if (dd == -1)
                {
                    App.m_Hard2 = 0;
                    this.ResetComport(2, App.m_Hard2);
                    return;
                }
                App.m_HardMode2 = 1;
                App.m_Hard2 = dd;
                if (App.m_IsReset2 == 0)
                {
                    this.ResetComport(2, App.m_Hard2);
                    App.m_IsReset2 = 1;
                }
                App.m_Hard[dd].ComportIndex = 2;
                SendCom(dd);
            }
            else
            {
                ReciveCom(App.m_Hard2);
                if (App.m_Hard[App.m_Hard2].IsUse == 0)
                {
                    App.m_Hard2 = 0;
                }
                App.m_Hard[App.m_Hard2].m_CurParmnums++;
                if (App.m_Hard[App.m_Hard2].m_CurParmnums >= App.m_Hard[App.m_Hard2].ParmNums)
                {
                    App.m_Hard[App.m_Hard2].m_CurParmnums = 0;
                    App.m_Hard2++;
                    App.m_Hard[App.m_Hard2].m_CurParmnums = 0;
                    this.ResetComport(2, App.m_Hard2);
                }
                App.m_HardMode2 = 0;

                if (App.m_Hard2 >= 150)
                {
                    App.m_Hard2 = 0;
                }
            }
        }

        /// <summary>
        /// Same cycle for slot 1 with App.m_Hard1 and its mode and reset flags, driven by timer2 at
        /// 600 ms.
        /// </summary>
        private void OnTimer2(object sender, EventArgs e)
        {
            if (serialPort[1].PortName == "COM100")
            {
                return;
            }

            if (App.m_HardMode1 == 0)
            {
                int dd = App.GetHardByComport(serialPort[1].PortName, App.m_Hard1);
                if (dd == -1)
                {
                    App.m_Hard1 = 0;
                    this.ResetComport(1, App.m_Hard1);
                    return;
                }
                App.m_HardMode1 = 1;
                App.m_Hard1 = dd;
                if (App.m_IsReset1 == 0)
                {
                    this.ResetComport(1, App.m_Hard1);
                    App.m_IsReset1 = 1;
                }
                App.m_Hard[dd].ComportIndex = 1;
                SendCom(dd);
            }
            else
            {
                ReciveCom(App.m_Hard1);
                if (App.m_Hard[App.m_Hard1].IsUse == 0)
                {
                    App.m_Hard1 = 0;
                }
                App.m_Hard[App.m_Hard1].m_CurParmnums++;
                if (App.m_Hard[App.m_Hard1].m_CurParmnums >= App.m_Hard[App.m_Hard1].ParmNums)
                {
                    App.m_Hard[App.m_Hard1].m_CurParmnums = 0;
                    App.m_Hard1++;
                    App.m_Hard[App.m_Hard1].m_CurParmnums = 0;
                    this.ResetComport(1, App.m_Hard1);
                }
                App.m_HardMode1 = 0;

                if (App.m_Hard1 >= 150)
                {
                    App.m_Hard1 = 0;
                }
            }
        }


        //重新设置当前串口的参数

        private void ResetComport(int index,int reIndex)
        {
           
            // Reopens a port slot with the settings of device reIndex: its Baud, two stop bits if
            // StopBit is 2 (otherwise one), and infinite timeouts. The result is then logged. Each
            // call with reIndex 0 also advances the slot's stage counter, which decides which
            // stage-specific register SendCom and ReciveCom use.
            try
            {
                // The port must be closed before BaudRate and StopBits are changed and it is
                // opened again.
                this.ClosePort(index);
                serialPort[index].BaudRate = App.m_Hard[reIndex].Baud;

                serialPort[index].DataBits = 8;
                serialPort[index].Parity = System.IO.Ports.Parity.None;
                if (App.m_Hard[reIndex].StopBit == 2)
                {
                    serialPort[index].StopBits = StopBits.Two;
                }
                else
                {
                    serialPort[index].StopBits = StopBits.One;
                }

                serialPort[index].Handshake = Handshake.None;
                serialPort[index].WriteBufferSize = 512;
                serialPort[index].ReadBufferSize = 512;
                serialPort[index].ReceivedBytesThreshold = 1;
                // Infinite read and write timeouts replace InitCOM's 100 ms write timeout, so a
                // write waits until the driver accepts the frame.
                serialPort[index].WriteTimeout = -1;
                serialPort[index].ReadTimeout = -1;
                serialPort[index].DtrEnable = true;
                serialPort[index].RtsEnable = true;
                // Open throws for a port that is absent or in use. The catch below then skips both
                // the log line and the stage update.
                serialPort[index].Open();
                string jk = "PortName:";
                jk += serialPort[index].PortName;
                jk += "State:";
                jk += serialPort[index].IsOpen.ToString();
                jk += "StopBit:";
                jk += serialPort[index].StopBits.ToString();
                jk += "BAUD:";
                jk += serialPort[index].BaudRate.ToString();
                jk += "\n";
                AddSetInfo(jk);

                //每轮从头查询时切换一次控制阶段, 使本串口上的每台仪表都经过 0-3 各阶段
                if (reIndex == 0) App.m_HardType[index]++;
                // Keeps the stage in 0–3. For example, a slot at stage 3 that wraps back to device
                // 0 goes to 4 and is reset to 0.
                if (App.m_HardType[index] >= 4 || App.m_HardType[index] < 0)
                {
                    App.m_HardType[index] = 0;
                }


            }
            catch
            { }
        }

        /// <summary>
        /// Polling cycle for port slot 0. Three things differ from OnTimer2–6. It retunes its own
        /// interval, it retries the device lookup and still sends in the same tick after a failed
        /// search, and it reopens the port when the current device is no longer in use. On moving
        /// past a device's last parameter it also checks that another device follows on this port
        /// before reopening.
        /// </summary>
        private void OnTimer1(object sender, EventArgs e)
        {
            // App.AdTime from 1 to 60 sets the interval to AdTime×500 ms. For example, 4 gives
            // 2000 ms, so one parameter takes 4 s.
            if (App.AdTime >= 1 && App.AdTime <= 60)
            {
                timer1.Interval = App.AdTime * 500;
            }
            else
            {
                // Out-of-range AdTime falls back to 400 ms unless the interval is currently 200.
                // The designer's starting value of 1000 ms is replaced on the first tick.
                if (timer1.Interval != 200)
                {
                    timer1.Interval = 400;
                }
            }

            if (serialPort[0].PortName == "COM100")
            {
                return;
            }

            if (App.m_HardMode0 == 0)
            {
                int dd = App.GetHardByComport(serialPort[0].PortName, App.m_Hard0);
                if (dd == -1)
                {
                    App.m_Hard0 = 0;
                    this.ResetComport(0, App.m_Hard0);
                    // After a failed search the scan restarts at 0 and is retried at once, so a
                    // wrap does not cost a whole tick.
                    dd = App.GetHardByComport(serialPort[0].PortName, App.m_Hard0);
                    if (dd == -1)
                    {
                        return;
                    }
                    App.m_HardMode0 = 1;
                    App.m_Hard0 = dd;
                    if (App.m_IsReset0 == 0)
                    {
                        this.ResetComport(0, App.m_Hard0);
                        App.m_IsReset0 = 1;
                        // Waits 50 ms on the UI thread between opening the port and the first
                        // write.
                        System.Threading.Thread.Sleep(50);
                    }

                    App.m_Hard[dd].ComportIndex = 0;
                    SendCom(dd);
                    return;
                }
                App.m_HardMode0 = 1;
                App.m_Hard0 = dd;
                if (App.m_IsReset0 == 0)
                {
                    this.ResetComport(0, App.m_Hard0);
                    App.m_IsReset0 = 1;
                    System.Threading.Thread.Sleep(50);
                }
                App.m_Hard[dd].ComportIndex = 0;
                SendCom(dd);
            }
            else
            {
                ReciveCom(App.m_Hard0);
                // If the device was switched off during polling, the scan falls back to device 0
                // and the port is reopened with its settings before the cursor moves.
                if (App.m_Hard[App.m_Hard0].IsUse == 0)
                {
                    App.m_Hard0 = 0;
                    this.ResetComport(0, App.m_Hard0);
                }
                App.m_Hard[App.m_Hard0].m_CurParmnums++;
                if (App.m_Hard[App.m_Hard0].m_CurParmnums >= App.m_Hard[App.m_Hard0].ParmNums)
                {
                    App.m_Hard[App.m_Hard0].m_CurParmnums = 0;
                    App.m_Hard0++;
                    App.m_Hard[App.m_Hard0].m_CurParmnums = 0;
                    // On a -1 result, the next tick starts from device 0 instead of the next slot.
                    int dd = App.GetHardByComport(serialPort[0].PortName, App.m_Hard0);
                    if (dd == -1)
                    {
                        App.m_Hard0 = 0;
                    }
                    this.ResetComport(0, App.m_Hard0);
                }
                App.m_HardMode0 = 0;

                if (App.m_Hard0 >= 150)
                {
                    App.m_Hard0 = 0;
                }
            }

        }


        //添加一条报警信息
        private void AddAlarmInfo(string str)
        {
            // The alarm box is cleared in full once it passes 100 lines.
            if (AlarmBox.Lines.Length > 100)
            {
                AlarmBox.Clear();
            }
            AlarmBox.ReadOnly = true;
            switch (App.m_Language)
            {
                case 0:
                    AlarmBox.AppendText("【警告】 " + str);
                    break;
                case 1:
                    AlarmBox.AppendText("【警告】 " + str);
                    break;
                case 2:
                    AlarmBox.AppendText("【Alarm】 " + str);
                    break;
            }
            AlarmBox.ReadOnly = false;
        }

        /// <summary>
        /// Scans every in-use device with ErrorNum below 8, checking channels 0 to
        /// HardMaxChannel−1. A channel over ALMH or with its high flag set logs an upper-limit line
        /// and skips the low check. Otherwise, a value under ALML or a low flag logs a lower-limit
        /// line. Each call appends lines to the alarm box, and the method returns 1 if any channel
        /// matched.
        /// </summary>
        private int SetAlrm()
        {
            int i = 0;
            for (int k = 0; k < App.m_Hard.Length; k++)
            {
                if (App.m_Hard[k].IsUse == 1 && App.m_Hard[k].ErrorNum < 8)
                {
                    for (int m = 0; m < App.m_Hard[k].HardMaxChannel; m++)
                    {
                        if ((App.m_Hard[k].m_HardCS[m].CSValue > App.m_Hard[k].m_HardCS[m].ALMH) || (App.m_Hard[k].m_HardCS[m].StateAlarmHeigh == 1))
                        {
                            string str4 = App.m_Hard[k].HardName;
                            str4 = str4 + ":" + App.m_Hard[k].m_HardCS[m].CSName;
                            str4 = str4 + " " + "[Upper limit alarm]";
                            // For example, device name Meter1, channel Temp, ALMH 50 and CSValue
                            // 52.3 give "Meter1:Temp [Upper limit alarm]52.3".
                            str4 = str4 + App.m_Hard[k].m_HardCS[m].CSValue;
                            str4 = str4 + "\n";
                            this.AddAlarmInfo(str4);
                            i = 1;
                            continue;
                        }

                        if ((App.m_Hard[k].m_HardCS[m].CSValue < App.m_Hard[k].m_HardCS[m].ALML) || (App.m_Hard[k].m_HardCS[m].StateAlarmLow == 1))
                        {
                            string str4 = App.m_Hard[k].HardName;
                            str4 = str4 + ":" + App.m_Hard[k].m_HardCS[m].CSName;
                            str4 = str4 + " " + "[Lower limit alarm]";
                            str4 = str4 + App.m_Hard[k].m_HardCS[m].CSValue;
                            str4 = str4 + "\n";
                            this.AddAlarmInfo(str4);
                            i = 1;
                        }
                    }
                }
            }
            return i;
        }


        /// <summary>
        /// Pushes the current value of each RegType 0 channel below HardMaxChannel into its 10-slot
        /// RealValue history. Slots 1–9 shift down to 0–8 and the newest value goes into slot 9.
        /// For example, [a0…a9] becomes [a1…a9, v].
        /// </summary>
        public static void WriteRealChartData()
        {
            for (int k = 0; k < App.m_Hard.Length; k++)
            {
                for (int l = 0; l < App.m_Hard[k].ParmNums; l++)
                {
                    if (App.m_Hard[k].m_HardCS[l].RegType == 0 && (l < App.m_Hard[k].HardMaxChannel))
                    {
                        string name = App.m_Hard[k].m_HardCS[l].CSName.ToString();
                        string str2 = App.m_Hard[k].m_HardCS[l].CSValue.ToString();
                        string str3 = " " + App.m_Hard[k].m_HardCS[l].CSUnit.ToString();
                        int num = App.m_Hard[k].ErrorNum;
                        for (int index = 0; index < 8; index++)
                        {
                            // The loop runs from the top down: slot 8 takes 9, then 7 takes 8, and
                            // so on. Each value is copied before its source slot is overwritten.
                            App.m_Hard[k].m_HardCS[l].RealValue[9 - index - 1] = App.m_Hard[k].m_HardCS[l].RealValue[9 - index];
                        }
                        App.m_Hard[k].m_HardCS[l].RealValue[9] = App.m_Hard[k].m_HardCS[l].CSValue;
                    }
                }
            }
        }


        //时钟中断
        private void timerMain_Tick(object sender, EventArgs e)
        {
            //累计加1
            this.m_CurAddCount++;
            //控制添加间隔
            if (this.m_CurAddCount >= App.m_ChartTime * 60 / 200)
            {
                // Runs once the tick count reaches App.m_ChartTime×60/200 in integer arithmetic.
                // For example, m_ChartTime 10 gives 3, so one sample every three 1-second ticks.
                // Any m_ChartTime below 4 gives 0, so every tick samples.
                App.AddRealValue();
                WriteRealChartData();

                // Starts the next sampling interval.
                m_CurAddCount = 0;
            }

            //记录
            if (App.m_SaveCount >= 0 && App.m_SaveCount <= 3600)
            {
                // App.m_SaveCount counts seconds since the last record. A value outside 0–3600 is
                // reset to 0 on the next tick.
                App.m_SaveCount++;


                // App.m_SaveTime from 1 to 3600 sets the record interval in seconds. For example,
                // 60 calls App.AddRecord once a minute. Outside that range no records are saved.
                if (App.m_SaveTime > 0 && App.m_SaveTime <= 3600)
                {
                    if (App.m_SaveTime <= App.m_SaveCount)
                    {
                        App.m_SaveCount = 0;
                        App.AddRecord();
                    }
                }
            }
            else
            {
                App.m_SaveCount = 0;
            }


            //权值
            if (SetAlrm() == 1 && m_AlrmCount < 300)
            {
                // m_AlrmCount holds the alarm box state. While alarms persist it rises by one per
                // tick, up to 300, and above 298 the box is shown. It starts at 297, so the second
                // alarm tick after start reaches 299 and shows the box.
                m_AlrmCount++;
            }
            else if (SetAlrm() == 0)
            {
                // With no alarm the count parks at 298, so the very next alarm tick reaches 299
                // and shows the box at once.
                m_AlrmCount = 298;
                AlarmBox.Visible = false;
            }

            // Also reached after an acknowledgement, but only once the count has climbed back past
            // 298.
            if (m_AlrmCount > 298)
            {
               AlarmBox.Visible = true;
            }
        }

        //菜单-历史报表
        private void ToolHistoryReport_Click(object sender, EventArgs e)
        {
            this.OpenChildFrom("HistoryChart");
        }

        private void HistoryChartMenuItem_Click(object sender, EventArgs e)
        {
            this.OpenChildFrom("HistoryChart");
        }

        private void MeterMenuItem_Click(object sender, EventArgs e)
        {
            OpenChildFrom("MainMeter");
        }

        //菜单-实时趋势
        private void ToolTrend_Click(object sender, EventArgs e)
        {
            this.OpenChildFrom("Trend");
        }


        //报警确认按纽
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Acknowledging sets the count to 0. While alarms persist, the one-second timerMain
            // then needs about 299 ticks, roughly five minutes, before the box reappears and
            // timer7 sounds again.
            m_AlrmCount = 0;
            AlarmBox.Visible = false;
        }

        //菜单-报警设定显示
        private void SetAlrmMenuItem_Click(object sender, EventArgs e)
        {
            // Hiding the box also acknowledges it, as CloseButton_Click does. Showing it does not
            // change the count, so timerMain hides it again on the next tick if no alarm is
            // active.
            if (AlarmBox.Visible)
            {
                m_AlrmCount = 0;
                AlarmBox.Visible = false;
            }
            else
            {
                AlarmBox.Visible = true;
            }
        }

        /// <summary>
        /// 如果需要发声
        /// </summary>
        private void timer7_Tick(object sender, EventArgs e)
        {
            // Sounds every 5 s for as long as the alarm box condition holds.
            if (m_AlrmCount > 298)
            {
                player.Play();
            }

        }

        private void AlarmBox_TextChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Stopping the listener makes ThreadChild's pending AcceptSocket throw, which ends that
        /// thread's loop.
        /// </summary>
        public void StopWeb()
        {
            
            m_server.Stop();
        }

        //关闭处理操作
        private void Fm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close only minimizes and hides the window. Other close reasons, including the
            // Application.Exit call in ExitMenuItem_Click, are not cancelled, so that path ends
            // the program.
            if(e.CloseReason  ==   CloseReason.UserClosing)  
            {  
                e.Cancel   =   true;  
                this.WindowState = FormWindowState.Minimized;
                this.Hide();
            }  
        }


        /// <summary>
        /// Order matters. Polling stops and its ports close, then the listener stops so ThreadChild
        /// can finish, and only then does the application exit.
        /// </summary>
        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            this.StopServer();
            this.StopWeb();
            Application.Exit();
        }

        //菜单-启动web访问
        private void 启动WebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles App.m_MeterBigHeight between 0 and 1 and mirrors it in the check mark.
            // ThreadChild serves the value table only while it is nonzero. The new value is then
            // handed to App.SetSystemInfo and App.SetFw.
            if (App.m_MeterBigHeight != 0)
            {
                App.m_MeterBigHeight = 0;
                StartApp.Checked = false;
            }
            else
            {
                App.m_MeterBigHeight = 1;
                StartApp.Checked = true;
            }
            App.SetSystemInfo();
            App.SetFw();
        }

        private void ProjectManagerMenu_Click(object sender, EventArgs e)
        {

        }

        //工具栏-实时棒图
        private void ToolPrintReport_Click(object sender, EventArgs e)
        {
            // Opens the bar view ("RealBar"). The designer wires this handler to the ToolPrintGrid
            // button.
            this.OpenChildFrom("RealBar");
        }


        //菜单-短信报警
        private void AlarmSetMenuItem_Click(object sender, EventArgs e)
        {
            // Modal dialog for the SMS alarm settings.
            AlarmSet pWnd = new AlarmSet();
            pWnd.ShowDialog();
        }

        #region 短信数据定时器


        //发送命令并等待应答
        private void SendMCommand(string cd,string ck)
        {
            // Sends one AT command and polls for a reply containing ck. Each attempt clears
            // m_Msgstr, writes the command with CRLF and waits 20 ms while DrcM fills the buffer
            // on the serial thread. It gives up silently after nine attempts, so callers carry on
            // whether or not the modem answered. The first line logs whatever text the modem had
            // sent before.
            ComListInfo.AppendText(m_Msgstr.ToString());
            int i = 0;
            do
            {
                m_Msgstr = "";
                Serial.Write(cd);
                Serial.Write("\r\n");
                Thread.Sleep(20);
                if (m_Msgstr.IndexOf(ck) > -1)
                {
                    return;
                }
                i++;

            }
            while (i <= 8);


        }

        /// <summary>
        /// Sends Alarmstr as one text message to App.m_PhoneNumber[index]. The SMS port is reopened
        /// on App.m_AlarmComport at 115200 8N1 and checked with AT and AT+CREG?. AT+CMGF=1 selects
        /// text mode, then the AT+CMGS line, the body and the 0x1A terminator are written. Any
        /// exception, such as a missing port, shows a message box instead.
        /// </summary>
        private void SendInfo(int index)
        {
            try
            {
                if (Serial.IsOpen)
                {
                    Serial.Close();
                }
                
                
               
                    byte[] txBuffer = new byte[256];
                    

                    Serial.PortName = App.m_AlarmComport;
                    

                    Serial.BaudRate = 115200;
                    Serial.DataBits = 8;
                    Serial.Parity = System.IO.Ports.Parity.None;
                    Serial.StopBits = StopBits.One;
                    Serial.WriteBufferSize = 1024;
                    Serial.ReadBufferSize = 1024;
                    Serial.WriteTimeout = -1;
                    Serial.Handshake = System.IO.Ports.Handshake.None;
                    Serial.ReceivedBytesThreshold = 1;
                    Serial.DtrEnable = true;
                    Serial.RtsEnable = true;

                    // Removing before adding leaves exactly one DrcM subscription, however many
                    // times this method runs.
                    Serial.DataReceived -= new SerialDataReceivedEventHandler(DrcM);
                    Serial.DataReceived += new SerialDataReceivedEventHandler(DrcM);


                    Serial.Close();
                    Serial.Open();
                    // Both buffers are emptied so leftover modem output cannot satisfy the first
                    // SendMCommand check.
                    Serial.DiscardOutBuffer();
                    Serial.DiscardInBuffer();


                m_Msgstr = "";
                SendMCommand("AT", "OK");
                SendMCommand("AT+CREG?", "OK");

                SendMCommand("AT+CMGF=1", "OK");



                //发送消息头信息 及命令
                string cd = "AT+CMGS=" + '"' + App.m_PhoneNumber[index] + '"';

                // The number line is followed by a fixed 20 ms wait rather than a check for the
                // modem's prompt before the body is written.
                Serial.Write(cd);
                Serial.Write("\r\n");
                Thread.Sleep(20);
                m_Msgstr = "";
                Serial.Write(Alarmstr);
                Serial.Write("\r\n");
                // 0x1A ends text entry for AT+CMGS.
                txBuffer[0] = 0x1A;
                Serial.Write(txBuffer, 0, 1);
                Thread.Sleep(20);
                m_Msgstr = "";
            }
            catch
            {
                MessageBox.Show("Sorry,this serialport is can not open,please check it");
            }
        }

        //发送报警信息
        private void SendAlarmString(string str)
        {
            // Starts a send round from the first phone slot. A 1 ms interval makes timers_Tick
            // fire almost at once; it then switches to 10 s so each later number waits 10 s.
            m_CurIndex = 0;
            timers.Interval = 1; 
            timers.Enabled = true;
        }
        #endregion


        //报警定时器
        private void TimerAlarm_Tick(object sender, EventArgs e)
        {
            // Every 5 s while not latched, this rebuilds Alarmstr using the same conditions as
            // SetAlrm. Lines are labelled by 1-based device and channel numbers instead of names.
            // If any line was added, it latches and starts a send round.
            if (m_SendTime == 0)
            {
                Alarmstr = "";
                for (int k = 0; k < App.m_Hard.Length; k++)
                {
                    if (App.m_Hard[k].IsUse == 1 && App.m_Hard[k].ErrorNum < 8)
                    {
                        for (int m = 0; m < App.m_Hard[k].HardMaxChannel; m++)
                        {
                            if ((App.m_Hard[k].m_HardCS[m].CSValue > App.m_Hard[k].m_HardCS[m].ALMH) || (App.m_Hard[k].m_HardCS[m].StateAlarmHeigh == 1))
                            {
                                string str4 = "Meter" + (k + 1);
                                str4 = str4 + ":";
                                str4 = str4 + "CH" + (m + 1);
                                str4 = str4 + " ";
                                str4 = str4 + "[H Alarm]";
                                // For example, device index 0, channel index 2 over its high limit
                                // at 80.5 gives "Meter1:CH3 [H Alarm]80.5" followed by CRLF.
                                str4 = str4 + App.m_Hard[k].m_HardCS[m].CSValue;
                                str4 = str4 + "\r\n";
                                Alarmstr += str4;
                                m_SendTime = 1;
                                continue;
                            }

                            if ((App.m_Hard[k].m_HardCS[m].CSValue < App.m_Hard[k].m_HardCS[m].ALML) || (App.m_Hard[k].m_HardCS[m].StateAlarmLow == 1))
                            {
                                string str4 = "Meter" + (k + 1);
                                str4 = str4 + ":";
                                str4 = str4 + "CH" + (m + 1);
                                str4 = str4 + " ";
                                str4 = str4 + "[L Alarm]";
                                str4 = str4 + App.m_Hard[k].m_HardCS[m].CSValue;
                                str4 = str4 + "\r\n";
                                Alarmstr += str4;
                                m_SendTime = 1;
                            }
                        }
                    }
                }

                if (m_SendTime == 1)
                {
                    SendAlarmString(Alarmstr);
                }
            }
            else
            {
                // Counts latched ticks. Once past 120 the latch opens and the next tick scans
                // again.
                m_SendCount++;
            }
            if (m_SendCount > 120)
            {
                m_SendCount = 0;
                m_SendTime = 0;
            }
        }

        /// <summary>
        /// Sends to one phone slot per tick: the first of the five slots, starting at m_CurIndex,
        /// whose number has more than 8 characters. Example: numbers in slots 0 and 3 only. The
        /// first tick sends to slot 0. The next tick skips 1 and 2, sends to slot 3 and sets
        /// m_CurIndex to 4. Later ticks send nothing until SendAlarmString resets the index.
        /// </summary>
        private void timers_Tick(object sender, EventArgs e)
        {
            timers.Interval = 10000;
            for (int i = m_CurIndex; i < 5;i++ )
            {
                if (App.m_PhoneNumber[i].Length > 8)
                {
                    SendInfo(i);
                    m_CurIndex = i + 1;
                    return; 
                }
            }
        }

        private void ToolBarGrid_Click(object sender, EventArgs e)
        {

        }

        //工具栏-实时报表
        private void ToolPrintGrid_Click(object sender, EventArgs e)
        {
            // Opens the table of live values ("Tag"). The designer wires this handler to the
            // ToolPrintReport button.
            this.OpenChildFrom("Tag");
        }

        //菜单-系统设置
        private void SysSetMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the system settings dialog modally.
            App.pWndSet = new WndSet();
            App.pWndSet.ShowDialog();
        }

        private void ExprotReportMenuItem_Click(object sender, EventArgs e)
        {

        }

        //菜单-手机登录
        private void AppCode_Click(object sender, EventArgs e)
        {
            // Opens the Code dialog, shown under the phone-login caption, modally.
            App.pWndCode = new Code();
            App.pWndCode.ShowDialog();
        }

        #region web访问

        /// <summary>
        /// Same shift into the 10-slot RealValue history as WriteRealChartData. Here every channel
        /// below HardMaxChannel is included, whatever its RegType.
        /// </summary>
        public static void WriteRealData()
        {
            for (int k = 0; k < App.m_Hard.Length; k++)
            {
                for (int l = 0; l < App.m_Hard[k].ParmNums; l++)
                {
                    if ((l < App.m_Hard[k].HardMaxChannel))
                    {
                        string name = App.m_Hard[k].m_HardCS[l].CSName.ToString();
                        string str2 = App.m_Hard[k].m_HardCS[l].CSValue.ToString();
                        string str3 = " " + App.m_Hard[k].m_HardCS[l].CSUnit.ToString();
                        int num = App.m_Hard[k].ErrorNum;
                        for (int index = 0; index < 8; index++)
                        {
                            App.m_Hard[k].m_HardCS[l].RealValue[9 - index - 1] = App.m_Hard[k].m_HardCS[l].RealValue[9 - index];
                        }
                        App.m_Hard[k].m_HardCS[l].RealValue[9] = App.m_Hard[k].m_HardCS[l].CSValue;
                    }
                }
            }
        }

        public static void WriteHisData()
        {



        }

        /// <summary>
        /// 定时刷新实时数据
        /// </summary>
        private void TimerServer_Tick(object sender, EventArgs e)
        {
            // Runs every second, from the moment the form starts, whether or not polling is
            // running.
            WriteRealData();
        }

        /// <summary>
        /// 定时上传实时数据
        /// </summary>
        private void timeruptoServer_Tick(object sender, EventArgs e)
        {
            // Every 30 s while App.m_OnShow is 1, the current readings are built into script text.
            // For example: var ChannelName = ["Temp", " Hum"]; followed by var DataValue1 = [
            // 21.500,40.000];. The text is written through App.WriteRealHtml, then uploaded by
            // navigating the shared WebBrowser to a fixed upload address with
            // Name=App.m_ServerPath.
            if (App.m_OnShow == 1)
            {
                int CurAddCount = 0;
                string mmu = "var ChannelName = [" + '"';
                string mmg = "var DataValue1 = [ ";
                string mmh = "var DataValue2 = [ ";
                string mmi = "var DataValue3 = [ ";
                string mmj = "var DataValue4 = [ ";
                string mmk = "var DataValue5 = [ ";
                string mml = "var DataValue6 = [ ";
                string mmm = "var DataValue7 = [ ";
                string mmn = "var DataValue8 = [ ";
                string mmo = "var DataValue9 = [ ";
                string mmp = "var DataValue10 = [ ";

                int k, l;
                string name;

                for (k = 0; k < App.m_Hard.Length; k++)
                {
                    for (l = 0; l < App.m_Hard[k].ParmNums; l++)
                    {
                        if (l < App.m_Hard[k].HardMaxChannel)
                        {
                            name = App.m_Hard[k].m_HardCS[l].CSName.ToString();
                            string str2 = App.m_Hard[k].m_HardCS[l].CSValue.ToString();
                            string str3 = " " + App.m_Hard[k].m_HardCS[l].CSUnit.ToString();

                            // The first channel is added without a leading comma. Later names get
                            // ", \"" before them and later values a bare comma. Values use three
                            // decimals.
                            if (CurAddCount == 0)
                            {
                                CurAddCount = 1;
                                mmu += name;
                                mmu += '"';
                                mmg += App.m_Hard[k].m_HardCS[l].CSValue.ToString("0.000");

                            }
                            else
                            {
                                mmu += ',';
                                mmu += '"';
                                mmu += ' ';
                                mmu += name;
                                mmu += '"';

                                mmg += ',';
                                mmg += App.m_Hard[k].m_HardCS[l].CSValue.ToString("0.000");
                            }
                        }
                    }
                }
                // Each array is closed with "]; " and CRLF, so the two joined declarations are
                // separate lines.
                mmu += "]; \r\n";
                mmg += "]; \r\n";
                mmh += "]; \r\n";
                mmi += "]; \r\n";
                mmj += "]; \r\n";
                mmk += "]; \r\n";
                mml += "]; \r\n";
                mmm += "]; \r\n";
                mmn += "]; \r\n";
                mmo += "]; \r\n";
                mmp += "]; \r\n";



                // Only the name array and DataValue1 go into the written and uploaded text.
                mmu += mmg;


                App.WriteRealHtml(mmu);


                //发送数据到服务器
                if (Browser == null)
                {
                    // Created on first use and kept for later uploads, so every 30-second tick
                    // reuses one browser instance.
                    Browser = new WebBrowser();
                }

                // Uri.EscapeDataString percent-encodes the whole script text, including quotes,
                // commas and CRLF, so it travels as one query value.
                Browser.Navigate("http://www.meter-portal.example/data/rel.php?Name=" + App.m_ServerPath + "&Url=" + Uri.EscapeDataString(mmu));

            }

        }
        /// <summary>
        /// Runs every 5 s regardless of App.m_OnShow. It writes the same name and DataValue1 text
        /// via App.WriteRealHtml and recomputes App.m_ServerPath. Because this timer and
        /// timeruptoServer both start enabled, several of these ticks pass before the first
        /// 30-second upload, so the upload's Name is already set.
        /// </summary>
        private void timerWeb_Tick(object sender, EventArgs e)
        {
            int CurAddCount = 0;

            string mmu = "var ChannelName = [" + '"';
            string mmg = "var DataValue1 = [ ";
            int k, l;
            string name;

            for (k = 0; k < App.m_Hard.Length; k++)
            {
                for (l = 0; l < App.m_Hard[k].ParmNums; l++)
                {
                    if (l < App.m_Hard[k].HardMaxChannel)
                    {
                        name = App.m_Hard[k].m_HardCS[l].CSName.ToString();
                        string str2 = App.m_Hard[k].m_HardCS[l].CSValue.ToString();
                        string str3 = " " + App.m_Hard[k].m_HardCS[l].CSUnit.ToString();
                        if (CurAddCount == 0)
                        {
                            mmu += name;
                            mmu += '"';
                            mmg += App.m_Hard[k].m_HardCS[l].CSValue.ToString("0.000");
                            CurAddCount = 1;


                        }
                        else
                        {
                            mmu += ',';
                            mmu += '"';
                            mmu += ' ';
                            mmu += name;
                            mmu += '"';

                            mmg += ',';
                            mmg += App.m_Hard[k].m_HardCS[l].CSValue.ToString("0.000");
                        }

                    }
                }
            }

            mmu += "]; \r\n";
            mmg += "]; \r\n";

            mmu += mmg;

            //保存实时数据为web文件
            App.WriteRealHtml(mmu);

            // Refreshing the path on every tick lets the upload identity follow a change of
            // network adapter.
            SetServerPath();
        }

        private void WriteRealValue()
        {
        }
        #endregion

    }



}
