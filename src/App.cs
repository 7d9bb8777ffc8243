/*
 * Keeps the program's configuration and live readings in static arrays of structs, and moves them
 * between memory, the Jet OLE DB database Meters.bda, per-day record databases and text files.
 * InitDataBase must run first: it allocates every nested array, builds the connection strings from
 * the working directory, and loads driver templates, devices, their channels and the system
 * settings in that order. Devices in m_Hard own channel arrays filled from the HardCS table, whose
 * rows AddHardItem copies from a driver's DriverCS templates. m_PV is an ordered list of (device
 * slot, channel) pairs kept in the PV table. AddRealValue, AddRecord and WriteTXT snapshot each
 * channel's CSValue into a 200-slot ring, a row of the day's record database or a daily text file,
 * writing sentinel values for devices whose ErrorNum is 8 or more. ReadRecord reads a time range
 * back across day files into a grid and chart, with GetMaxValue and GetMinValue choosing the axis
 * range.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.IO;
using NetFwTypeLib;
namespace PriviTo
{
    class App
    {
        //系统信息

        //语音选择
        public static int m_Language = 0;
        //保存时间间隔判断
        public static int m_SaveTime = 0;
        public static int m_SaveCount = 0;
        //历史曲线字体色
        public static int m_TextColor = 0;
        //历史曲线背景色
        public static int m_BackColor = 0;
        //字体大小
        public static int m_FontSize = 12;
        //自动适应尺寸
        public static int m_AutoScaleSize = 0;
        //最大值
        public static float m_MaxValue = 0.0f;
        //最小值
        public static float m_MinValue = 0.0f;
        //间隔时间
        public static int m_ChartTime = 5;
        //滚动栏色色
        public static int CColor = 0;
        //问题字体尺寸
        public static int NameFontSize = 10;
        //自动配色
        public static int AutoChartColor = 1;
        /// <summary>
        /// Padding unit for chart axis limits: GetMaxValue adds 5 * m_ZoomValue + 5 above the
        /// rounded maximum and GetMinValue subtracts 5 * m_ZoomValue below the rounded minimum, so
        /// the default 10 widens the range by 55 above and 50 below before the final rounding to
        /// tens.
        /// </summary>
        public static int m_ZoomValue = 10;
        /// <summary>
        /// m_TagNums and AdTime are loaded from SystemInfo columns 49 and 50 and saved as [TagNums]
        /// and [AdTime].
        /// </summary>
        public static int m_TagNums = 128; //位号个数
        public static int AdTime = 0; //广告时间
        /// <summary>
        /// LoadSystemInfo reads the width from SystemInfo column 4 and the height from column 3,
        /// the reverse of the order these fields are declared in; SetSystemInfo writes both by
        /// column name.
        /// </summary>
        public static int m_MeterWidth = 200;
        public static int m_MeterHeight = 80;
        /// <summary>
        /// Loaded from SystemInfo columns 15 and 16 and saved as [MeterBigWidth] and
        /// [MeterBigHeight].
        /// </summary>
        public static int m_MeterBigWidth = 140;
        public static int m_MeterBigHeight = 60;
        public static int m_MeterNums = 0; //仪表总数
        public static int m_MeterFontSize = 12;
        public static int m_MeterFontColor = 0;//字体颜色
        public static int m_MeterBackColor = 0; //背景颜色
        public static int m_StartServer = 0;//启动web服务

        public static int[] m_HardType = new int[150];  //0:通讯失败 1:串口设备  2:Lan口设备 3: ups 4:电源模块 5:空调控制器 6:漏水控制器 7:干接点温度计 8:网络数据库服务器  9:虚拟Ups 10:温湿度变送器 11:自定义通讯失败 12:报警控制器 13:采集服务器 14:采集设备

        /// <summary>
        /// Allocated with 48 entries by InitDataBase, which gives the first 32 default ARGB
        /// colours; LoadSystemInfo then replaces entries 0-31 with SystemInfo columns 17-48 and
        /// SetSystemInfo stores them as c1-c32, so entries 32-47 stay 0. It must be allocated
        /// before LoadSystemInfo runs.
        /// </summary>
        public static int[] m_LineColor;


        //1024 size C#int 32bit 4byte
        public struct DriverCS
        {
            /// <summary>
            /// One channel template of a driver, loaded from the DriverCS table by column position.
            /// AddHardItem copies every template whose DriverID matches a device's driver into a
            /// new HardCS row, field for field; at most 1024 templates fit in m_DriverCS.
            /// </summary>
            public int ID; //索引ID
            public int DriverID; //驱动ID
            public int RegAddr;
            public int FunctionCode;
            public int DataPoint;
            public int DataPointEx;
            public int RegType; //类型
            public int RegChannel; //通道
            public int RegGroupEx;
            public int RunRegValue; //运行延时
            public int StopRegValue;
            public int PauseRegValue;
            public string RegName;
            public int ods;//小数点
            public int md; //驱动能力
            public int RegLen;
            public int IsUse;
            public float MaxValue;
            public float MinValue;
            public float ALMH;
            public float ALML;
            public int RunAddr;
            public int RunValue;
            public int StopValue;
            public int AutoAddr;
            public int AutoVaule;
            public int ManualValue;
            public int PowerAddr;
            public int PowerValue;
        }

        //自定义测量结构 172*1024 90K
        public struct HardCS
        {
            /// <summary>
            /// A device channel as held in memory: the configuration columns of one HardCS row plus
            /// live fields. RegType 0 marks a measurement channel, the only kind AddToPV,
            /// GetHardNums and SetUse touch; RegType 1 channels are the ones SetUse0EX, SetUse1EX
            /// and GetSVIndex work on.
            /// </summary>
            public int ID;
            public int HardId;
            public int CSID; //驱动尺寸索引
            /// <summary>
            /// AddRealValue, AddRecord and WriteTXT read this for channels 0 to HardMaxChannel - 1,
            /// and WriteTXT overwrites it with 30000 when the device's ErrorNum is 8 or more.
            /// </summary>
            public float CSValue; //测量值
            /// <summary>
            /// InitDataBase allocates these three arrays with 10, 20 and 20 entries for each of the
            /// 512 channels of every one of the 150 device slots.
            /// </summary>
            public float[] RealValue; //实时测量值
            public float[] HisValue; //历史测量值
            public float[] ChartValue; //曲线值
            public float CSWriteValue; //写入值
            /// <summary>
            /// Read from column 5 by the one-device LoadHardCS(int), but set to 0 by the full
            /// LoadHardCS() at start-up.
            /// </summary>
            public int CSbWriteValue;  //写入操作
            public string CSUnit; //测量单位
            public string CSDescription; //测量描述
            public string CSName; //道名名称
            public int CSDataPoint;
            public float CSFloat; //置顶小数点描述int
            public int IsUse;
            public long UpdateTime;

            //驱动测量结构
            public int DriverID;
            public int RegAddr;
            public int FunctionCode;
            public int DataPoint;
            public int DataPointEx;
            public int RegType;
            public int RegChannel;
            public int RegGroupEx;
            public int RunRegValue;
            public int StopRegValue;
            public int PauseRegValue;
            public string RegName;
            public int RegLen;
            public int ods;
            public int md;
            public float MaxValue; //量程值
            public float MinValue; //量程值
            public float ALMH; //高报值
            public float ALML; //低报值
            public int RunAddr; //运行寄存器地址
            public int RunValue; //运行值
            public int StopValue; //停止值
            public int AutoAddr; //自动模式地址
            public int AutoVaule; //自动模式值
            public int ManualValue; //手动模式值
            public int PowerAddr; //电源模式地址
            public int PowerValue; //电源模式值

            public int RunStateValue;
            public int AutoStateValue;
            public int PowerStateValue;
            public int CSbWriteStopValue; //停止
            public int CSbWriteAutoValue; //自动模式写
            public int CSbWritePowerValue; //强制电源
            public byte StateAlarmHeigh; //高报  0正常 1报警, 2确认
            public byte StateAlarmLow; //低报 0正常 1报警, 2确认
        }

        //自定义仪表结构 96*150 14K
        public struct Hard
        {
            /// <summary>
            /// One device slot of m_Hard. Slots 0 to m_HardNum - 1 hold rows of the Hard table in
            /// ID order; IsUse 1 marks a configured device, and many lookups only consider slots
            /// where it is 1.
            /// </summary>
            public int ID; //索引ID
            public string HardName; //硬件名称
            public int Baud; //波特率
            public int Bit; //数据位
            public int StopBit; //停止位
            public int CrcBit; //校验位
            public string Comport; //串口
            public string NetIp; //Ip
            public int NetPort; //端口
            public int DriverType; //驱动类型
            /// <summary>
            /// ID of the DriverInfo row the device uses; GetDriverId returns it and AddHardItem
            /// copies that driver's templates.
            /// </summary>
            public int DiverId; //驱动索引
            /// <summary>
            /// A value of 8 or more puts the device in error mode for AddRealValue, AddRecord,
            /// WriteServerText and WriteTXT. InitDataBase starts every slot at 10, and LoadHard
            /// replaces that from the database for loaded slots only.
            /// </summary>
            public int ErrorNum; //通讯错误计数
            /// <summary>
            /// Number of leading channels that are recorded and counted. AddRealValue and the text
            /// writers index m_HardCS and HisTag.Value with it, so it must not exceed 48, the size
            /// of each Value array; GetHardTagNums sums it over used devices.
            /// </summary>
            public int HardMaxChannel; //最大通道
            public int IsUse; //使用
            public int Addr; //地址
            /// <summary>
            /// Count of filled m_HardCS entries: the loaders append at this index and loops over a
            /// device's channels stop here. At most 512 fit.
            /// </summary>
            public int ParmNums; //参数数量
            public int m_CurParmnums; //当前采集数量
            public HardCS[] m_HardCS; //测量数据
            /// <summary>
            /// Ring of 200 snapshots written by AddRealValue at m_StartPos, one value per channel
            /// in each snapshot.
            /// </summary>
            public HisTag[] m_HisTag; //测量历史测量数据
            public float[] MaxValue; //历史最大值
            public float[] MinValue; //历史最小值
            public short ComportIndex; //串口句柄--routDev
        }

        /// <summary>
        /// One ring slot. InitDataBase gives Value 48 entries indexed by channel number; a device
        /// in error mode, or a slot not in use, gets 30001 in every recorded entry.
        /// </summary>
        public struct HisTag
        {
            public float[] Value; //对应参数的历史数据值
        }

        /// <summary>
        /// One entry of the ordered list m_PV: HardIndex is a slot in m_Hard and CSIndex an index
        /// into that slot's m_HardCS. SwitchPV reorders entries, SavePV stores them in the PV table
        /// in list order, and ReloadPV reads them back ordered by id.
        /// </summary>
        public struct PVTag
        {
            public short HardIndex;
            public short CSIndex;
            public short IsUse;
        }

        //更新时间
        public static long[] m_UpdataTime;

        //历史曲线点数
        public static short m_HisPoint = 0;
        /// <summary>
        /// Next write position in the 200-slot ring shared by m_UpdataTime and every device's
        /// m_HisTag, while m_HisPoint counts filled slots up to 200; once the ring is full, the
        /// oldest snapshot sits at m_StartPos. AddRealValue advances both and InitDataBase resets
        /// them.
        /// </summary>
        public static short m_StartPos = 0;

        //屏幕系数
        public static SizeWnd pWndSize;

        //Hard中通道对应号对实际数据
        public static int m_Hard0 = 0;
        public static int m_Hard1 = 0;
        public static int m_Hard2 = 0;
        public static int m_Hard3 = 0;
        public static int m_Hard4 = 0;
        public static int m_Hard5 = 0;
        public static int m_HardMode1 = 0;
        public static int m_HardMode2 = 0;
        public static int m_HardMode3 = 0;
        public static int m_HardMode4 = 0;
        public static int m_HardMode5 = 0;
        public static int m_HardMode0 = 0;
        public static int m_IsReset0 = 0;
        public static int m_IsReset1 = 0;
        public static int m_IsReset2 = 0;
        public static int m_IsReset3 = 0;
        public static int m_IsReset4 = 0;
        public static int m_IsReset5 = 0;
        /// <summary>
        /// ReadRecord stores here the raw largest and smallest charted values of its last query,
        /// before axis rounding; with no valid value they are left at -30000 and 30000.
        /// </summary>
        public static float m_HisMax = 0;
        public static float m_HisMin = 0;
        //窗口指针
        public static MainFrame pMainFrame;
        public static AddHard pAddHard;
        public static WndList pWndList;
        public static WndList pWndGuide;
        public static TrendChart pWndTrend;
        public static ToolConfig pWndToolConfig;
        public static MainMeter pWndMainMeter;
        public static RealBar pWndBar;
        public static SizeWnd pWndMeterSize;
        public static ServerManager pServerManager;
        public static SetChart pWndToolConfigSet;
        public static Report pWndReport;
        public static HistoryChart pWndChart;
        public static Tag pWndTag;
        public static WndSet pWndSet;
        public static Code pWndCode;
        public static WndList pWndControl;

        public static string m_ServerPath = "";
        /// <summary>
        /// Fill counts for m_DriverInfo, m_DriverCS and m_Hard. The loaders append at these indexes
        /// after InitDataBase zeroes them, and the name lookups scan only up to them, while others
        /// such as GetHardIndexById cover the whole array.
        /// </summary>
        public static int m_DriverInfoNum = 0;
        public static int m_DriverCSNum = 0;
        public static int m_HardNum = 0;
        /// <summary>
        /// Set to 0 by ClearHard; nothing else here changes it.
        /// </summary>
        public static int m_HardCSNum = 0;
        /// <summary>
        /// Length of the used part of m_PV. ClearPV, LoadOrderPV, SetUse and ReloadPV set it to 0,
        /// and ReloadPV and AddToPV then append.
        /// </summary>
        public static int m_PVNums = 0;

        //1024 size C#int 32bit 4byte
        public struct DriverInfo
        {
            /// <summary>
            /// A driver's description from the DriverInfo table. GetStopBit, GetMaxChannel(string)
            /// and CheckMaxChannel find it by DriverName; GetDriverTypeById and
            /// GetDriverNameDriverByID find it by ID. The 32 tag strings come from columns 4-35.
            /// </summary>
            public int ID; //索引ID
            public string DriverName; //名称
            public short DriverType; //类型
            public short DriverSleep; //睡眠时间ms
            public string DriverTag1;
            public string DriverTag2;
            public string DriverTag3;
            public string DriverTag4;
            public string DriverTag5;
            public string DriverTag6;
            public string DriverTag7;
            public string DriverTag8;
            public string DriverTag9;
            public string DriverTag10;
            public string DriverTag11;
            public string DriverTag12;
            public string DriverTag13;
            public string DriverTag14;
            public string DriverTag15;
            public string DriverTag16;
            public string DriverTag17;
            public string DriverTag18;
            public string DriverTag19;
            public string DriverTag20;
            public string DriverTag21;
            public string DriverTag22;
            public string DriverTag23;
            public string DriverTag24;
            public string DriverTag25;
            public string DriverTag26;
            public string DriverTag27;
            public string DriverTag28;
            public string DriverTag29;
            public string DriverTag30;
            public string DriverTag31;
            public string DriverTag32;
            public int baud; //波特率
            public int stopbit; //停止位
            public int MaxChannel; //最大通道数
            public int IsUse; //使用
        }

        //450KB 主程序
        public static DriverInfo[] m_DriverInfo = new DriverInfo[50];
        /// <summary>
        /// Fixed capacities of 50 drivers, 1024 channel templates, 150 device slots and 4800 list
        /// entries. The loaders append without a bound check, so a table with more rows than this
        /// makes the load throw IndexOutOfRangeException.
        /// </summary>
        public static DriverCS[] m_DriverCS = new DriverCS[1024];
        public static Hard[] m_Hard = new Hard[150];
        public static PVTag[] m_PV = new PVTag[4800];

        public static string m_exePath;
        /// <summary>
        /// Connection string for Meters.bda in the working directory, set by InitDataBase; every
        /// configuration read and write opens it.
        /// </summary>
        public static string m_Conn;
        public static string m_DBConn; //记录数据库


        /// <summary>
        /// Each configuration method puts a new connection here, opens it and closes it at its end;
        /// m_DBConnect is used the same way for the record files.
        /// </summary>
        public static OleDbConnection m_Connect; //优化后的成果
        public static OleDbConnection m_DBConnect; //优化后的成果

        //响应上层请求，针对下层缓冲区暂存的数据
        public struct ComportBuffer
        {
            public int DataLen;	//存放的有效数据长度
            public byte[] TempBuffer;	//存放从下层缓冲区读出的数据的缓冲区
        }

        /// <summary>
        /// InitDataBase recreates these six buffers with 256 bytes each and DataLen 0.
        /// </summary>
        public static ComportBuffer[] m_ComportBuffer = new ComportBuffer[6];

        //获取停止位
        public static int GetStopBit(string Name)
        {
            // Linear search of the loaded drivers by exact, case-sensitive name; the first match
            // wins, and an unknown name gives 1, the same default GetMaxChannel(string) uses.
            int i = 0;
            for (i = 0; i < m_DriverInfoNum; i++)
            {
                if (m_DriverInfo[i].DriverName == Name)
                {
                    return m_DriverInfo[i].stopbit;
                }
            }
            return 1;
        }

        /// <summary>
        /// Rebuilds m_PV from the PV table, resetting the count but not clearing entries beyond it.
        /// The short casts unbox the column values, so IsUse, HardIndex and CSIndex must be stored
        /// as 16-bit integers or the read throws InvalidCastException. An empty table is treated as
        /// a first run and the list is derived from the devices by LoadOrderPV; that default is not
        /// written back here.
        /// </summary>
        public static void ReloadPV()
        {
            m_PVNums = 0;
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand oCmd = m_Connect.CreateCommand();
            oCmd.CommandText = "select * from PV order by id asc";
            OleDbDataReader myReader = oCmd.ExecuteReader();

            while (myReader.Read())
            {
                //短整形
                m_PV[m_PVNums].IsUse = (short)myReader.GetValue(1);
                m_PV[m_PVNums].HardIndex = (short)myReader.GetValue(2);
                m_PV[m_PVNums].CSIndex = (short)myReader.GetValue(3);
                m_PVNums++;
            }
            m_Connect.Close();

            if (m_PVNums == 0) //第一次运行 加载成功
            {
                LoadOrderPV();
            }
        }

        /// <summary>
        /// Sets IsUse on each measurement channel (RegType 0) of one device, in memory only;
        /// channels of other types keep their flag.
        /// </summary>
        private static void SetHardUse(int index, int us)
        {
            for (int i = 0; i < m_Hard[index].ParmNums; i++)
            {
                if (m_Hard[index].m_HardCS[i].RegType == 0)
                {
                    m_Hard[index].m_HardCS[i].IsUse = us;
                }
            }
        }

        /// <summary>
        /// Appends the device's in-use measurement channels to m_PV. p counts every RegType 0
        /// channel by position, used or not, so only the first HardMaxChannel measurement channels
        /// can be listed. Example with HardMaxChannel 2 and measurement channels A (used), B
        /// (unused), C (used): A is added at p 0, B is skipped and p becomes 2, so C fails p &lt; 2
        /// and is left out.
        /// </summary>
        private static void AddToPV(int index)
        {
            int p = 0;
            for (int i = 0; i < m_Hard[index].ParmNums; i++)
            {
                if ((m_Hard[index].m_HardCS[i].IsUse == 1) & (p < m_Hard[index].HardMaxChannel))
                {
                    if (m_Hard[index].m_HardCS[i].RegType == 0)//测量类型
                    {
                        m_PV[m_PVNums].IsUse = 1;
                        m_PV[m_PVNums].HardIndex = (short)index;
                        m_PV[m_PVNums].CSIndex = (short)i;
                        m_PVNums++;
                    }
                }
                if (m_Hard[index].m_HardCS[i].RegType == 0)//测量类型
                {
                    p++;
                }
            }
        }

        /// <summary>
        /// Largest HardMaxChannel among used devices in the loaded range, never below 1; with no
        /// used device it returns 1.
        /// </summary>
        public static int GetMaxChannel()
        {
            int oldChannel = 0x01;
            for (int i = 0; i < m_HardNum; i++)
            {
                if (m_Hard[i].IsUse == 1)
                {
                    if (m_Hard[i].HardMaxChannel > oldChannel)
                    {
                        oldChannel = m_Hard[i].HardMaxChannel;
                    }
                }
            }
            return oldChannel;
        }

        /// <summary>
        /// Moves the entry at index1 to index2 and shifts the entries between them by one place,
        /// keeping the rest of the order. Example with a, b, c, d: SwitchPV(0, 2) gives b, c, a, d
        /// and SwitchPV(3, 1) gives a, d, b, c. Negative indexes return at once, equal indexes
        /// change nothing, m_PVNums is unchanged, and nothing is stored until SavePV.
        /// </summary>
        public static void SwitchPV(int index1, int index2)
        {
            if (index1 < 0 || index2 < 0)
            {
                return;
            }
            if (index1 < index2)
            {
                short oldUse = m_PV[index1].IsUse;
                short oldHard = m_PV[index1].HardIndex;
                short oldCS = m_PV[index1].CSIndex;
                for (int i = index1; i < index2; i++)
                {
                    m_PV[i].IsUse = m_PV[i + 1].IsUse;
                    m_PV[i].HardIndex = m_PV[i + 1].HardIndex;
                    m_PV[i].CSIndex = m_PV[i + 1].CSIndex;
                }
                m_PV[index2].IsUse = oldUse;
                m_PV[index2].HardIndex = oldHard;
                m_PV[index2].CSIndex = oldCS;
            }
            else if (index1 > index2)
            {
                short oldUse = m_PV[index1].IsUse;
                short oldHard = m_PV[index1].HardIndex;
                short oldCS = m_PV[index1].CSIndex;
                for (int i = index1; i > index2; i--)
                {
                    m_PV[i].IsUse = m_PV[i - 1].IsUse;
                    m_PV[i].HardIndex = m_PV[i - 1].HardIndex;
                    m_PV[i].CSIndex = m_PV[i - 1].CSIndex;
                }
                m_PV[index2].IsUse = oldUse;
                m_PV[index2].HardIndex = oldHard;
                m_PV[index2].CSIndex = oldCS;
            }

        }
        //设置Hardcs 好用
        public static void SetUse0EX(int index)
        {
            // Clears IsUse on the RegType 1 channels of one device, first in the HardCS table by
            // the device's ID and then in memory, so both copies agree afterwards.
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand Command = new OleDbCommand();
            string strSql = "update [HardCS] set [IsUse] = '" + 0 + "' where [RegType]=" + 1 + " and [HardId] = " + m_Hard[index].ID;
            Command.CommandText = strSql;
            Command.Connection = m_Connect;
            Command.ExecuteNonQuery();
            m_Connect.Close();
            for (int i = 0; i < m_Hard[index].ParmNums; i++)
            {
                if (m_Hard[index].m_HardCS[i].RegType == 1)
                {
                    m_Hard[index].m_HardCS[i].IsUse = 0;
                }
            }
        }

        //设置Hardcs 好用
        public static void SetUse1EX(int index)
        {
            // Counterpart of SetUse0EX that sets IsUse to 1 on the RegType 1 channels of one
            // device, in the table and then in memory.
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();
            OleDbCommand Command = new OleDbCommand();
            string strSql = "update [HardCS] set [IsUse] = '" + 1 + "' where [RegType]=" + 1 + " and  [HardId] = " + m_Hard[index].ID;
            Command.CommandText = strSql;
            Command.Connection = m_Connect;
            Command.ExecuteNonQuery();
            m_Connect.Close();
            for (int i = 0; i < m_Hard[index].ParmNums; i++)
            {
                if (m_Hard[index].m_HardCS[i].RegType == 1)
                {
                    m_Hard[index].m_HardCS[i].IsUse = 1;
                }
            }
        }

        //设置Hardcs 好用
        public static void SetUse0()
        {
            // Clears IsUse on every measurement channel (RegType 0) of every device in the HardCS
            // table only; memory is left as it is, and SetUse(0) updates it separately.
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();
            OleDbCommand Command = new OleDbCommand();
            string strSql = "update [HardCS] set [IsUse] = '" + 0 + "' where [RegType]=" + 0;
            Command.CommandText = strSql;
            Command.Connection = m_Connect;
            Command.ExecuteNonQuery();
            m_Connect.Close();
        }

        //设置Hardcs 好用
        public static void SetUse1()
        {
            // Table-only counterpart of SetUse0 that marks every measurement channel in the HardCS
            // table as in use.
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();
            OleDbCommand Command = new OleDbCommand();
            string strSql = "update [HardCS] set [IsUse] = '" + 1 + "' where [RegType]=" + 0;
            Command.CommandText = strSql;
            Command.Connection = m_Connect;
            Command.ExecuteNonQuery();
            m_Connect.Close();
        }

        //清空
        public static void ClearPV()
        {
            // Empties the PV table and sets the count to 0; the m_PV entries keep their old
            // contents but lie beyond the count. A later ReloadPV then finds no rows and rebuilds
            // the default order.
            m_PVNums = 0;
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();
            OleDbCommand Command = new OleDbCommand();
            string strSql = "delete * from [PV] ";
            Command.CommandText = strSql;
            Command.Connection = m_Connect;
            Command.ExecuteNonQuery();
            m_Connect.Close();
        }

        /// <summary>
        /// Rebuilds m_PV from scratch in device slot order, scanning all 150 slots rather than only
        /// the loaded ones and listing each used device's channels as AddToPV selects them.
        /// </summary>
        public static void LoadOrderPV()
        {
            m_PVNums = 0;
            for (int i = 0; i < m_Hard.Length; i++)
            {
                if (m_Hard[i].IsUse == 1)
                {
                    AddToPV(i);
                }
            }
        }

        /// <summary>
        /// Sets IsUse on the measurement channels of every used device in memory via SetHardUse. It
        /// also sets m_PVNums to 0, so the list reads as empty until LoadOrderPV or ReloadPV
        /// refills it.
        /// </summary>
        public static void SetUse(int us)
        {
            m_PVNums = 0;
            for (int i = 0; i < m_Hard.Length; i++)
            {
                if (m_Hard[i].IsUse == 1)
                {
                    SetHardUse(i, us);
                }
            }
        }

        /// <summary>
        /// Replaces the PV table with the first m_PVNums entries of m_PV, one insert per entry in
        /// list order on a single command and connection. The delete and the inserts are separate
        /// statements, so a failure part way leaves only the rows inserted so far.
        /// </summary>
        public static void SavePV()
        {
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();
            OleDbCommand Command = new OleDbCommand();

            string strSql = "delete * from [PV] ";
            Command.CommandText = strSql;
            Command.Connection = m_Connect;
            Command.ExecuteNonQuery();

            for (int i = 0; i < m_PVNums; i++)
            {
                string sql = "insert into PV (IsUse,HardIndex,CSIndex) values ('" + m_PV[i].IsUse + "','" + m_PV[i].HardIndex + "','" + m_PV[i].CSIndex + "')";

                Command.CommandText = sql;
                Command.Connection = m_Connect;
                Command.ExecuteNonQuery();
            }
            m_Connect.Close();
        }

        //获取可用通道数
        public static int GetMaxChannel(string Name)
        {
            // MaxChannel of the first driver with this exact name, or 1 when no loaded driver has
            // it.
            int i = 0;
            for (i = 0; i < m_DriverInfoNum; i++)
            {
                if (m_DriverInfo[i].DriverName == Name)
                {
                    return m_DriverInfo[i].MaxChannel;
                }
            }
            return 1;
        }

        //检查可用通道数
        public static int CheckMaxChannel(string Name, int maxch)
        {
            // Clamps a requested channel count to the driver's range: 0 or below gives 1, 1 to
            // MaxChannel is kept, anything above gives MaxChannel. With MaxChannel 8, 0 gives 1, 5
            // gives 5 and 12 gives 8. An unknown driver name gives 1 whatever maxch is.
            int i = 0;
            for (i = 0; i < m_DriverInfoNum; i++)
            {
                if (m_DriverInfo[i].DriverName == Name)
                {
                    if (maxch <= 0)
                    {
                        return 1;
                    }
                    else if ((maxch > 0) && (maxch <= m_DriverInfo[i].MaxChannel))
                    {
                        return maxch;
                    }
                    else
                    {
                        return m_DriverInfo[i].MaxChannel;
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Returns 1 when a used device among the loaded slots already has this exact name, else 0;
        /// unused slots are ignored even if their name matches.
        /// </summary>
        public static int IsExitHard(string Name)
        {
            int i = 0;
            for (i = 0; i < m_HardNum; i++)
            {
                if ((m_Hard[i].HardName == Name) && (m_Hard[i].IsUse == 1))
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same check as IsExitHard but skipping slot index, so a device being edited does not
        /// clash with its own current name.
        /// </summary>
        public static int IsExitHardEdit(string Name, int index)
        {
            int i = 0;
            for (i = 0; i < m_HardNum; i++)
            {
                if ((m_Hard[i].HardName == Name) && (m_Hard[i].IsUse == 1) && (index != i))
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the first loaded slot (below m_HardNum) whose IsUse is 0, or -1 when every
        /// loaded slot is in use; slots past m_HardNum are never offered.
        /// </summary>
        public static int FindFristHard()
        {
            int i = 0;
            for (i = 0; i < m_HardNum; i++)
            {
                if (m_Hard[i].IsUse == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the first used slot at or after index whose Comport equals PortName exactly, or
        /// -1. Calling again with the previous result plus one walks through every device on that
        /// port.
        /// </summary>
        public static int GetHardByComport(string PortName, int index)
        {
            int i = 0;
            for (i = 0; i < m_HardNum; i++)
            {
                if (((m_Hard[i].IsUse == 1) && (m_Hard[i].Comport == PortName)) && (i >= index))
                {
                    return i;
                }
            }
            return -1;
        }

        //优化后加载硬件 体验不错
        private static void LoadHard()
        {
            // Appends each Hard row to m_Hard at m_HardNum, reading columns by position 0-14, so
            // the table's column order must match. Ordering by id fixes which slot each device
            // gets, and PV entries refer to slots rather than IDs. HardName, Comport and NetIp
            // must hold text, since GetString cannot read NULL.
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand oCmd = m_Connect.CreateCommand();
            oCmd.CommandText = "select * from Hard order by id asc";
            OleDbDataReader myReader = oCmd.ExecuteReader();

            while (myReader.Read())
            {
                m_Hard[m_HardNum].ID = (int)myReader.GetValue(0);
                m_Hard[m_HardNum].HardName = myReader.GetString(1);
                m_Hard[m_HardNum].Baud = (int)myReader.GetValue(2);
                m_Hard[m_HardNum].Bit = (int)myReader.GetValue(3);
                m_Hard[m_HardNum].StopBit = (int)myReader.GetValue(4);
                m_Hard[m_HardNum].CrcBit = (int)myReader.GetValue(5);
                m_Hard[m_HardNum].Comport = myReader.GetString(6);
                m_Hard[m_HardNum].NetIp = myReader.GetString(7);
                m_Hard[m_HardNum].NetPort = (int)myReader.GetValue(8);

                m_Hard[m_HardNum].DriverType = (int)myReader.GetValue(9);
                m_Hard[m_HardNum].DiverId = (int)myReader.GetValue(10);
                m_Hard[m_HardNum].ErrorNum = (int)myReader.GetValue(11);
                m_Hard[m_HardNum].HardMaxChannel = (int)myReader.GetValue(12);
                m_Hard[m_HardNum].IsUse = (int)myReader.GetValue(13);
                m_Hard[m_HardNum].Addr = (int)myReader.GetValue(14);
                m_HardNum++;
            }
            m_Connect.Close();
        }

        //加载系统参数
        public static void LoadSystemInfo()
        {
            // Copies SystemInfo columns by position into the settings fields; with several rows
            // the last one read wins, while SetSystemInfo only writes the row with ID 1. The float
            // casts unbox, so MaxValue and MinValue must be single-precision columns, and
            // m_LineColor must already be allocated.
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand oCmd = m_Connect.CreateCommand();
            oCmd.CommandText = "select * from SystemInfo order by id asc";
            OleDbDataReader myReader = oCmd.ExecuteReader();

            while (myReader.Read())
            {
                m_Language = (int)myReader.GetValue(2);//优化完成
                m_MeterWidth = (int)myReader.GetValue(4);
                m_MeterHeight = (int)myReader.GetValue(3);

                m_SaveTime = (int)myReader.GetValue(1);//优化完成
                m_TextColor = (int)myReader.GetValue(5);
                m_BackColor = (int)myReader.GetValue(6);
                m_FontSize = (int)myReader.GetValue(7);
                m_AutoScaleSize = (int)myReader.GetValue(8);
                m_MaxValue = (float)myReader.GetValue(9);
                m_MinValue = (float)myReader.GetValue(10);
                m_ChartTime = (int)myReader.GetValue(11);
                CColor = (int)myReader.GetValue(12);//优化完成

                NameFontSize = (int)myReader.GetValue(13);
                AutoChartColor = (int)myReader.GetValue(14);
                m_MeterBigWidth = (int)myReader.GetValue(15);
                m_MeterBigHeight = (int)myReader.GetValue(16);

                // Columns 17 to 48 are the 32 curve colours c1-c32 in order, which is why the next
                // setting is read from column 49.
                for (int i = 0; i < 32; i++)
                {
                    m_LineColor[i] = (int)myReader.GetValue(17 + i);
                }
                m_TagNums = (int)myReader.GetValue(49);
                AdTime = (int)myReader.GetValue(50);
                m_MeterTextColor2 = (int)myReader.GetValue(51);
                m_MeterBackColor2 = (int)myReader.GetValue(52);
                m_MeterDesColor2 = (int)myReader.GetValue(53);
                m_OnShow = (int)myReader.GetValue(54);
                m_OnControl = (int)myReader.GetValue(55);
                m_Pwd = (int)myReader.GetValue(56);
            }
            m_Connect.Close();
        }

        //加载测量点 每个点14*1024 = 14K数据
        private static void LoadDriverCS()
        {
            // Appends every DriverCS row, in ID order, to m_DriverCS at m_DriverCSNum, reading
            // columns by position 0-28. Ints and floats are unboxed, so each column's database
            // type must match its cast exactly; RegName goes through ToString, so a NULL there
            // becomes an empty string.
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand oCmd = m_Connect.CreateCommand();
            oCmd.CommandText = "select * from DriverCS order by id asc";
            OleDbDataReader myReader = oCmd.ExecuteReader();

            while (myReader.Read())
            {
                m_DriverCS[m_DriverCSNum].ID = (int)myReader.GetValue(0);
                m_DriverCS[m_DriverCSNum].DriverID = (int)myReader.GetValue(1);
                m_DriverCS[m_DriverCSNum].RegAddr = (int)myReader.GetValue(2);
                m_DriverCS[m_DriverCSNum].FunctionCode = (int)myReader.GetValue(3);
                m_DriverCS[m_DriverCSNum].DataPoint = (int)myReader.GetValue(4);
                m_DriverCS[m_DriverCSNum].DataPointEx = (int)myReader.GetValue(5);
                m_DriverCS[m_DriverCSNum].RegType = (int)myReader.GetValue(6);
                m_DriverCS[m_DriverCSNum].RegChannel = (int)myReader.GetValue(7);
                m_DriverCS[m_DriverCSNum].RegGroupEx = (int)myReader.GetValue(8);
                m_DriverCS[m_DriverCSNum].RunRegValue = (int)myReader.GetValue(9);
                m_DriverCS[m_DriverCSNum].StopRegValue = (int)myReader.GetValue(10);
                m_DriverCS[m_DriverCSNum].PauseRegValue = (int)myReader.GetValue(11);
                m_DriverCS[m_DriverCSNum].RegName = myReader[12].ToString();
                m_DriverCS[m_DriverCSNum].RegLen = (int)myReader.GetValue(13);
                m_DriverCS[m_DriverCSNum].ods = (int)myReader.GetValue(14);
                m_DriverCS[m_DriverCSNum].md = (int)myReader.GetValue(15);
                m_DriverCS[m_DriverCSNum].IsUse = (int)myReader.GetValue(16);
                m_DriverCS[m_DriverCSNum].MaxValue = (float)myReader.GetValue(17);
                m_DriverCS[m_DriverCSNum].MinValue = (float)myReader.GetValue(18);
                m_DriverCS[m_DriverCSNum].ALMH = (float)myReader.GetValue(19);
                m_DriverCS[m_DriverCSNum].ALML = (float)myReader.GetValue(20);
                m_DriverCS[m_DriverCSNum].RunAddr = (int)myReader.GetValue(21);
                m_DriverCS[m_DriverCSNum].RunValue = (int)myReader.GetValue(22);
                m_DriverCS[m_DriverCSNum].StopValue = (int)myReader.GetValue(23);
                m_DriverCS[m_DriverCSNum].AutoAddr = (int)myReader.GetValue(24);
                m_DriverCS[m_DriverCSNum].AutoVaule = (int)myReader.GetValue(25);
                m_DriverCS[m_DriverCSNum].ManualValue = (int)myReader.GetValue(26);
                m_DriverCS[m_DriverCSNum].PowerAddr = (int)myReader.GetValue(27);
                m_DriverCS[m_DriverCSNum].PowerValue = (int)myReader.GetValue(28);
                m_DriverCSNum++;
            }
            m_Connect.Close();
        }

        //加载驱动配置参数
        private static void LoadDriverInfo()
        {
            // Appends each DriverInfo row to m_DriverInfo at m_DriverInfoNum. DriverType and
            // DriverSleep must be 16-bit columns for the short casts, and the 32 tag columns go
            // through ToString so NULL becomes an empty string. Column 38 is read into IsUse and
            // 39 into MaxChannel, the opposite of the field order.
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand oCmd = m_Connect.CreateCommand();
            oCmd.CommandText = "select * from DriverInfo order by id asc";
            OleDbDataReader myReader = oCmd.ExecuteReader();

            while (myReader.Read())
            {
                m_DriverInfo[m_DriverInfoNum].ID = (int)myReader.GetValue(0);
                m_DriverInfo[m_DriverInfoNum].DriverName = myReader.GetString(1);
                m_DriverInfo[m_DriverInfoNum].DriverType = (short)myReader.GetValue(2);
                m_DriverInfo[m_DriverInfoNum].DriverSleep = (short)myReader.GetValue(3);
                m_DriverInfo[m_DriverInfoNum].DriverTag1 = myReader[4].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag2 = myReader[5].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag3 = myReader[6].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag4 = myReader[7].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag5 = myReader[8].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag6 = myReader[9].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag7 = myReader[10].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag8 = myReader[11].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag9 = myReader[12].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag10 = myReader[13].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag11 = myReader[14].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag12 = myReader[15].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag13 = myReader[16].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag14 = myReader[17].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag15 = myReader[18].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag16 = myReader[19].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag17 = myReader[20].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag18 = myReader[21].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag19 = myReader[22].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag20 = myReader[23].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag21 = myReader[24].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag22 = myReader[25].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag23 = myReader[26].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag24 = myReader[27].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag25 = myReader[28].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag26 = myReader[29].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag27 = myReader[30].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag28 = myReader[31].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag29 = myReader[32].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag30 = myReader[33].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag31 = myReader[34].ToString();
                m_DriverInfo[m_DriverInfoNum].DriverTag32 = myReader[35].ToString();

                m_DriverInfo[m_DriverInfoNum].baud = (int)myReader.GetValue(36);
                m_DriverInfo[m_DriverInfoNum].stopbit = (int)myReader.GetValue(37);
                m_DriverInfo[m_DriverInfoNum].IsUse = (int)myReader.GetValue(38);
                m_DriverInfo[m_DriverInfoNum].MaxChannel = (int)myReader.GetValue(39);
                m_DriverInfoNum++;
            }
            m_Connect.Close();
        }

        /// <summary>
        /// Scans all 150 slots, not just the loaded ones, for the first slot with this ID and
        /// returns its index, or -1. Slots never loaded keep ID 0, so an id of 0 can match a slot
        /// that was never loaded.
        /// </summary>
        private static int GetHardIndexById(int id)
        {
            for (int i = 0; i < m_Hard.Length; i++)
            {
                if (m_Hard[i].ID == id)
                {
                    return i;
                }
            }
            return -1;
        }

        //加载测量点 每个点14*1024 = 14K数据
        private static void LoadHardCS(int hadid)
        {
            // Reloads the channels of the device whose ID is hadid: its ParmNums is reset to 0 and
            // its HardCS rows are appended in ID order. FieldCount counts columns, not rows, so
            // the reset happens even when the device has no channel rows, leaving it with none.
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand oCmd = m_Connect.CreateCommand();
            oCmd.CommandText = "select * from HardCS where HardId = " + hadid + " order by id asc";
            OleDbDataReader myReader = oCmd.ExecuteReader();
            int fCount = myReader.FieldCount;
            if (fCount > 0)
            {
                m_Hard[GetHardIndexById(hadid)].ParmNums = 0;
                while (myReader.Read())
                {
                    // Each row's own HardId (column 1) picks the slot again; with the where clause
                    // on HardId this is the slot reset above.
                    int index = GetHardIndexById((int)myReader.GetValue(1));
                    if (((index >= 0) && (index < m_Hard.Length)))
                    {
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].ID = (int)myReader.GetValue(0);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].HardId = (int)myReader.GetValue(1);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSID = (int)myReader.GetValue(2);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSValue = (float)myReader.GetValue(3);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSWriteValue = (float)myReader.GetValue(4);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSbWriteValue = (int)myReader.GetValue(5);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSUnit = myReader.GetValue(6).ToString();
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSDescription = myReader.GetValue(7).ToString();
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSName = myReader.GetValue(8).ToString();
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSDataPoint = (int)myReader.GetValue(9);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSFloat = (float)myReader.GetValue(10);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].IsUse = (int)myReader.GetValue(11);

                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].DriverID = (int)myReader.GetValue(12);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RegAddr = (int)myReader.GetValue(13);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].FunctionCode = (int)myReader.GetValue(14);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].DataPoint = (int)myReader.GetValue(15);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].DataPointEx = (int)myReader.GetValue(16);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RegType = (int)myReader.GetValue(17);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RegChannel = (int)myReader.GetValue(18);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RegGroupEx = (int)myReader.GetValue(19);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RunRegValue = (int)myReader.GetValue(20);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].StopRegValue = (int)myReader.GetValue(21);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].PauseRegValue = (int)myReader.GetValue(22);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RegName = myReader.GetValue(23).ToString();
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RegLen = (int)myReader.GetValue(24);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].ods = (int)myReader.GetValue(25);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].md = (int)myReader.GetValue(26);

                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].MaxValue = (float)myReader.GetValue(27);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].MinValue = (float)myReader.GetValue(28);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].ALMH = (float)myReader.GetValue(29);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].ALML = (float)myReader.GetValue(30);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RunAddr = (int)myReader.GetValue(31);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RunValue = (int)myReader.GetValue(32);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].StopValue = (int)myReader.GetValue(33);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].AutoAddr = (int)myReader.GetValue(34);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].AutoVaule = (int)myReader.GetValue(35);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].ManualValue = (int)myReader.GetValue(36);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].PowerAddr = (int)myReader.GetValue(37);
                        m_Hard[index].m_HardCS[m_Hard[index].ParmNums].PowerValue = (int)myReader.GetValue(38);

                        m_Hard[index].ParmNums++;
                    }
                }
            }
            m_Connect.Close();
        }

        /// <summary>
        /// Distributes every HardCS row to its device by HardId, appending at that device's
        /// ParmNums in ID order. ParmNums is not reset here, so this relies on InitDataBase having
        /// zeroed it, and a second call appends after the existing channels. Rows whose HardId
        /// matches no slot are skipped, and CSbWriteValue starts at 0 instead of the stored value.
        /// </summary>
        private static void LoadHardCS()
        {
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand oCmd = m_Connect.CreateCommand();
            oCmd.CommandText = "select * from HardCS order by id asc";
            OleDbDataReader myReader = oCmd.ExecuteReader();

            while (myReader.Read())
            {
                int index = GetHardIndexById((int)myReader.GetValue(1));
                if (((index >= 0) && (index < m_Hard.Length)))
                {
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].ID = (int)myReader.GetValue(0);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].HardId = (int)myReader.GetValue(1);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSID = (int)myReader.GetValue(2);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSValue = (float)myReader.GetValue(3);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSWriteValue = (float)myReader.GetValue(4);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSbWriteValue = 0;
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSUnit = myReader.GetValue(6).ToString();
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSDescription = myReader.GetValue(7).ToString();
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSName = myReader.GetValue(8).ToString();
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSDataPoint = (int)myReader.GetValue(9);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].CSFloat = (float)myReader.GetValue(10);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].IsUse = (int)myReader.GetValue(11);

                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].DriverID = (int)myReader.GetValue(12);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RegAddr = (int)myReader.GetValue(13);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].FunctionCode = (int)myReader.GetValue(14);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].DataPoint = (int)myReader.GetValue(15);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].DataPointEx = (int)myReader.GetValue(16);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RegType = (int)myReader.GetValue(17);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RegChannel = (int)myReader.GetValue(18);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RegGroupEx = (int)myReader.GetValue(19);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RunRegValue = (int)myReader.GetValue(20);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].StopRegValue = (int)myReader.GetValue(21);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].PauseRegValue = (int)myReader.GetValue(22);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RegName = myReader.GetValue(23).ToString();
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RegLen = (int)myReader.GetValue(24);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].ods = (int)myReader.GetValue(25);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].md = (int)myReader.GetValue(26);

                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].MaxValue = (float)myReader.GetValue(27);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].MinValue = (float)myReader.GetValue(28);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].ALMH = (float)myReader.GetValue(29);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].ALML = (float)myReader.GetValue(30);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RunAddr = (int)myReader.GetValue(31);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].RunValue = (int)myReader.GetValue(32);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].StopValue = (int)myReader.GetValue(33);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].AutoAddr = (int)myReader.GetValue(34);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].AutoVaule = (int)myReader.GetValue(35);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].ManualValue = (int)myReader.GetValue(36);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].PowerAddr = (int)myReader.GetValue(37);
                    m_Hard[index].m_HardCS[m_Hard[index].ParmNums].PowerValue = (int)myReader.GetValue(38);

                    m_Hard[index].ParmNums++;
                }
            }
            m_Connect.Close();
        }

        /// <summary>
        /// Whole seconds from the fixed local moment set below to DateTime.Now, rounded to the
        /// nearest second by Convert.ToInt32. Example: one day and 30 seconds after that moment it
        /// returns 86430. Dividing by 1440 * 60 (86400) gives the day number used in
        /// Record&lt;day&gt;.bda names.
        /// </summary>
        public static int GetCreatetime()
        {
            DateTime dtStart = new DateTime(1970, 1, 1,8,0,0);
            return Convert.ToInt32((DateTime.Now - dtStart).TotalSeconds);
        }

        /// <summary>
        /// Takes one snapshot of current channel values into the ring at m_StartPos, stamps it in
        /// m_UpdataTime, then advances and wraps the position. All 150 slots are written: used
        /// devices with ErrorNum below 8 copy CSValue of channels 0 to HardMaxChannel - 1, and
        /// every other slot, unused ones included, gets 30001 in those positions. After 200 calls
        /// m_StartPos is back at 0 and m_HisPoint stays at 200.
        /// </summary>
        public static void AddRealValue()
        {
            //插入新值
            if ((m_StartPos > (200 - 1)) || (m_StartPos < 0))
            {
                // A position outside 0-199, however it got there, is brought back to 0 before
                // anything is written.
                m_StartPos = 0;
            }
            //循环缓冲
            m_UpdataTime[m_StartPos] = GetCreatetime();

            for (int i = 0; i < m_Hard.Length; i++)
            {
                if ((m_Hard[i].IsUse == 1) && (m_Hard[i].ErrorNum < 8))//正常模式
                {
                    for (int j = 0; j < m_Hard[i].HardMaxChannel; j++)
                    {
                        m_Hard[i].m_HisTag[m_StartPos].Value[j] = m_Hard[i].m_HardCS[j].CSValue;
                    }
                }
                else//错误模式
                {
                    for (int j = 0; j < m_Hard[i].HardMaxChannel; j++)
                    {
                        // 30001 is what a slot in error mode or not in use records for each
                        // channel; AddRecord writes the same value for a device in error.
                        m_Hard[i].m_HisTag[m_StartPos].Value[j] = 30001.0f;
                    }
                }
            }
            m_StartPos++;
            // m_HisPoint stops at 200, the ring size, so it always counts the snapshots actually
            // held.
            if (m_HisPoint < 200)
            {
                m_HisPoint++;
            }
            if ((m_StartPos > (200 - 1)) || (m_StartPos < 0))
            {
                m_StartPos = 0;
            }
        }

        /// <summary>
        /// Picks a rounded upper axis limit. The span MaxValue - MinValue chooses a step (50, 40,
        /// 20, 10, 5, 2 or 1 for spans above 5, tenths or hundredths below), MaxValue is truncated
        /// toward zero to that step, padded by 5 * m_ZoomValue + 5, and the result truncated to a
        /// multiple of 10. Example with m_ZoomValue 10, Max 523.7, Min 10: span 513.7 uses step 50,
        /// 523 / 50 * 50 = 500, plus 55 is 555, returned as 550.
        /// </summary>
        public static float GetMaxValue(float MaxValue, float MinValue)
        {
            if (((MaxValue - MinValue) > (500.0f)))
            {
                MaxValue = (int)MaxValue / 50 * 50 + (5 * m_ZoomValue) + 5;
            }
            else
            {
                if (((MaxValue - MinValue) > (300.0f)))
                {
                    MaxValue = (int)MaxValue / 40 * 40 + (5 * m_ZoomValue) + 5;
                }
                else
                {
                    if (((MaxValue - MinValue) > (200.0f)))
                    {
                        MaxValue = (int)MaxValue / 20 * 20 + (5 * m_ZoomValue) + 5;
                    }
                    else
                    {
                        if (((MaxValue - MinValue) > (100.0f)))
                        {
                            MaxValue = (int)MaxValue / 10 * 10 + (5 * m_ZoomValue) + 5;
                        }
                        else
                        {
                            if (((MaxValue - MinValue) > (50.0f)))
                            {
                                MaxValue = (int)MaxValue / 10 * 10 + (5 * m_ZoomValue) + 5;
                            }
                            else
                            {
                                if (((MaxValue - MinValue) > (20.0f)))
                                {
                                    MaxValue = (int)MaxValue / 5 * 5 + (5 * m_ZoomValue) + 5;
                                }
                                else
                                {
                                    if (((MaxValue - MinValue) > (10.0f)))
                                    {
                                        MaxValue = (int)MaxValue / 2 * 2 + (5 * m_ZoomValue) + 5;
                                    }
                                    else
                                    {
                                        if (((MaxValue - MinValue) > (5.0f)))
                                        {
                                            // Spans from 5 to 10 only truncate MaxValue to a whole
                                            // number before padding.
                                            MaxValue = (int)MaxValue / 1 + (5 * m_ZoomValue) + 5;
                                        }
                                        else
                                        {
                                            if (((MaxValue - MinValue) > (1.0f)))
                                            {
                                                // For spans from 1 to 5, MaxValue keeps one decimal
                                                // and gains 0.1 before padding; the final truncation
                                                // to tens still drops the decimals. Example Max
                                                // 12.34: 123 * 0.1 + 0.1 = 12.4, plus 55 is 67.4,
                                                // returned as 60.
                                                MaxValue = ((int)((MaxValue * 10)) * (0.1f)) + (0.1f) + (5 * m_ZoomValue) + 5;
                                            }
                                            else
                                            {
                                                if (((MaxValue - MinValue) > (0.1)))
                                                {
                                                    MaxValue = (int)(MaxValue * 100) * (0.01f) + (0.01f) + (5 * m_ZoomValue) + 5;
                                                }
                                                else
                                                {
                                                    if (((MaxValue - MinValue) > (0.0f)))
                                                    {
                                                        // For spans up to 0.1 the limit ignores MaxValue
                                                        // entirely: 0.01 + 5 * m_ZoomValue + 5, which is
                                                        // 55.01 and then 50 with the default zoom.
                                                        MaxValue = ((0.01f) + (5 * m_ZoomValue) + 5);
                                                    }
                                                    else
                                                    {
                                                        // Equal or reversed inputs return MinValue with no
                                                        // rounding or padding; ReadRecord's no-data case
                                                        // passes Max -30000 and Min 30000 and gets 30000
                                                        // back.
                                                        return MinValue;
                                                    }
                                                }

                                            }
                                        }

                                    }

                                }

                            }

                        }
                    }
                }

            }
            // The int cast truncates toward zero, so a negative result rounds upward: -57 becomes
            // -50.
            return ((int)(MaxValue / 10)) * 10;
        }

        /// <summary>
        /// Mirror of GetMaxValue for the lower limit: the same span steps, MinValue truncated
        /// toward zero to the step, 5 * m_ZoomValue subtracted with no extra 5, then truncated to a
        /// multiple of 10. Example with m_ZoomValue 10, Max 80, Min 23.6: span 56.4 uses step 10,
        /// 23 / 10 * 10 = 20, minus 50 is -30, returned as -30. Negative minimums also truncate
        /// toward zero: -23 with step 10 becomes -20 before padding.
        /// </summary>
        public static float GetMinValue(float MaxValue, float MinValue)
        {
            if (((MaxValue - MinValue) > (500.0f)))
            {
                MinValue = (int)MinValue / 50 * 50 - (5 * m_ZoomValue);
            }
            else
            {
                if (((MaxValue - MinValue) > (300.0f)))
                {
                    MinValue = (int)MinValue / 40 * 40 - (5 * m_ZoomValue);
                }
                else
                {
                    if (((MaxValue - MinValue) > (200.0f)))
                    {
                        MinValue = (int)MinValue / 20 * 20 - (5 * m_ZoomValue);
                    }
                    else
                    {
                        if (((MaxValue - MinValue) > (100.0f)))
                        {
                            MinValue = (int)MinValue / 10 * 10 - (5 * m_ZoomValue);
                        }
                        else
                        {
                            if (((MaxValue - MinValue) > (50.0f)))
                            {
                                MinValue = (int)MinValue / 10 * 10 - (5 * m_ZoomValue);
                            }
                            else
                            {
                                if (((MaxValue - MinValue) > (20.0f)))
                                {
                                    MinValue = (int)MinValue / 5 * 5 - (5 * m_ZoomValue);
                                }
                                else
                                {
                                    if (((MaxValue - MinValue) > (10.0f)))
                                    {
                                        MinValue = (int)MinValue / 2 * 2 - (5 * m_ZoomValue);
                                    }
                                    else
                                    {
                                        if (((MaxValue - MinValue) > (5.0f)))
                                        {
                                            MinValue = (int)MinValue / 1 - (5 * m_ZoomValue);
                                        }
                                        else
                                        {
                                            if (((MaxValue - MinValue) > (1.0f)))
                                            {
                                                MinValue = ((int)((MinValue * 10)) * (0.1f)) - (5 * m_ZoomValue);
                                            }
                                            else
                                            {
                                                if (((MaxValue - MinValue) > (0.1)))
                                                {
                                                    MinValue = (int)(MinValue * 100) * (0.01f) - (5 * m_ZoomValue);
                                                }
                                                else
                                                {
                                                    if (((MaxValue - MinValue) > (0.0f)))
                                                    {
                                                        MinValue = (-(5 * m_ZoomValue));
                                                    }
                                                    else
                                                    {
                                                        // Equal or reversed inputs return MaxValue
                                                        // unchanged; for a single repeated value v both
                                                        // helpers return v, and ReadRecord then widens the
                                                        // axis to v - 10 and v + 10.
                                                        return MaxValue;
                                                    }
                                                }

                                            }
                                        }

                                    }

                                }

                            }

                        }

                    }
                }

            }
            return ((int)(MinValue / 10)) * 10;

        }

        /// <summary>
        /// Must run before anything else here: allocates all nested arrays, resets counts and
        /// flags, points m_Conn at Meters.bda and m_DBConn at Record.bda in the working directory,
        /// and loads the configuration. The load order matters: HardCS rows find their device
        /// through the Hard IDs loaded just before them, and LoadSystemInfo writes into the
        /// m_LineColor array allocated at the top.
        /// </summary>
        public static void InitDataBase()
        {

            int i = 0;
            m_HisPoint = 0;
            m_StartPos = 0;
            // Holds the GetCreatetime seconds of each of the 200 ring slots, indexed like
            // m_HisTag.
            m_UpdataTime = new long[200];

            m_LineColor = new int[48];
            m_LineColor[0] = Color.Red.ToArgb();
            m_LineColor[1] = Color.Blue.ToArgb();
            m_LineColor[2] = Color.Green.ToArgb();
            m_LineColor[3] = Color.Brown.ToArgb();
            m_LineColor[4] = Color.DarkBlue.ToArgb();
            m_LineColor[5] = Color.DarkGreen.ToArgb();
            m_LineColor[6] = Color.DarkRed.ToArgb();
            m_LineColor[7] = Color.Yellow.ToArgb();
            m_LineColor[8] = Color.DarkViolet.ToArgb();
            m_LineColor[9] = Color.DarkKhaki.ToArgb();
            m_LineColor[10] = Color.DarkMagenta.ToArgb();
            m_LineColor[11] = Color.DarkOrange.ToArgb();
            m_LineColor[12] = Color.DarkSalmon.ToArgb();
            m_LineColor[13] = Color.DarkSeaGreen.ToArgb();
            m_LineColor[14] = Color.DarkSlateBlue.ToArgb();
            m_LineColor[15] = Color.PeachPuff.ToArgb();
            m_LineColor[16] = Color.DarkGoldenrod.ToArgb();
            m_LineColor[17] = Color.LightGoldenrodYellow.ToArgb();
            m_LineColor[18] = Color.Pink.ToArgb();
            m_LineColor[19] = Color.Gray.ToArgb();
            m_LineColor[20] = Color.LightYellow.ToArgb();
            m_LineColor[21] = Color.Lime.ToArgb();
            m_LineColor[22] = Color.LimeGreen.ToArgb();
            m_LineColor[23] = Color.Magenta.ToArgb();
            m_LineColor[24] = Color.MediumPurple.ToArgb();
            m_LineColor[25] = Color.MediumSeaGreen.ToArgb();
            m_LineColor[26] = Color.MediumSlateBlue.ToArgb();
            m_LineColor[27] = Color.MediumSpringGreen.ToArgb();
            m_LineColor[28] = Color.MediumTurquoise.ToArgb();
            m_LineColor[29] = Color.MintCream.ToArgb();
            m_LineColor[30] = Color.Teal.ToArgb();
            m_LineColor[31] = Color.Orchid.ToArgb();
            //循环缓冲区初始化
            m_ComportBuffer = new ComportBuffer[6];

            for (i = 0; i < 6; i++)
            {
                m_ComportBuffer[i].DataLen = 0;
                m_ComportBuffer[i].TempBuffer = new byte[256];
            }

            //结构参数初始化
            for (i = 0; i < m_DriverInfo.Length; i++)
            {
                m_DriverInfo[i].IsUse = 0;
            }
            for (i = 0; i < m_DriverCS.Length; i++)
            {
                m_DriverCS[i].IsUse = 0;
            }

            //结构参数初始化
            for (i = 0; i < m_Hard.Length; i++)
            {
                m_Hard[i].IsUse = 0;
                // Every one of the 150 slots gets 512 channels with their three value arrays, 200
                // ring snapshots of 48 values, and 48-entry MaxValue and MinValue arrays, whether
                // or not a device is ever loaded into it.
                m_Hard[i].m_HardCS = new HardCS[512];

                //分配内存
                int j = 0;
                for (j = 0; j < 512; j++)
                {
                    m_Hard[i].m_HardCS[j].RealValue = new float[10];
                    m_Hard[i].m_HardCS[j].HisValue = new float[20];
                    m_Hard[i].m_HardCS[j].ChartValue = new float[20];
                }

                m_Hard[i].ParmNums = 0;
                // ErrorNum 10 puts each slot in error mode until LoadHard replaces the value for
                // loaded slots; slots beyond the table keep 10.
                m_Hard[i].ErrorNum = 10;
                m_Hard[i].m_CurParmnums = 0;
                m_Hard[i].m_HisTag = new HisTag[200];
                m_Hard[i].MaxValue = new float[48];
                m_Hard[i].MinValue = new float[48];
                for (j = 0; j < 200; j++)
                {
                    m_Hard[i].m_HisTag[j].Value = new float[48];
                }

            }
            // Clears every list entry so stale pairs do not survive into a later LoadOrderPV or
            // ReloadPV.
            for (i = 0; i < m_PV.Length; i++)
            {
                m_PV[i].IsUse = 0;
                m_PV[i].HardIndex = 0;
                m_PV[i].CSIndex = 0;
            }

            m_DriverInfoNum = 0;
            m_DriverCSNum = 0;
            m_HardNum = 0;

            // Environment.CurrentDirectory is the process working directory, so all database,
            // data, web and backup paths follow the folder the program was started from.
            m_exePath = Environment.CurrentDirectory;
            m_Conn = "provider=microsoft.jet.oledb.4.0;data source=" + m_exePath + "\\Meters.bda";
            // m_DBConn starts at the template Record.bda; SetDataPath later repoints it at a day
            // file Record<day>.bda.
            m_DBConn = "provider=microsoft.jet.oledb.4.0;data source=" + m_exePath + "\\Record.bda";

            LoadDriverInfo(); //加载硬件信息
            LoadDriverCS();//加载驱动

            LoadHard();//加载硬件
            LoadHardCS();//加载硬件驱动

            LoadSystemInfo();//加载系统参数

        }

        // 保存硬件参数
        public static void SetHard(int index)
        {
            // Writes one device slot back to its Hard row by ID. HardName and Comport are
            // parameters, and OleDb binds ? placeholders by position rather than by name, so the
            // two AddWithValue calls must stay in placeholder order. The other fields are
            // concatenated into the statement; NetIp, NetPort, Bit and CrcBit are not written.
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand Command = new OleDbCommand();


            string strSql = "update [Hard] set [HardName] = ?,[Baud] ='"
            + m_Hard[index].Baud + "',[StopBit] ='"
            + m_Hard[index].StopBit + "',[ErrorNum] ='"
            + m_Hard[index].ErrorNum + "',[Comport] = ?,[DiverId] ='"
            + m_Hard[index].DiverId + "',[HardMaxChannel] ='"
            + m_Hard[index].HardMaxChannel + "',[isUse] ='"
            + m_Hard[index].IsUse + "',[Addr] ='"
            + m_Hard[index].Addr + "',[DriverType] ='"
            + m_Hard[index].DriverType

            + "' where [ID]=" + m_Hard[index].ID;

            Command.CommandText = strSql;
            Command.Parameters.AddWithValue("@HardName", m_Hard[index].HardName ?? "");
            Command.Parameters.AddWithValue("@Comport", m_Hard[index].Comport ?? "");
            Command.Connection = m_Connect;
            Command.ExecuteNonQuery();

            m_Connect.Close();
        }


        /// <summary>
        /// Writes channel CSIndex of slot index to the HardCS row with the given ID. The four ?
        /// placeholders are bound by position in the order RegName, CSUnit, CSDescription, CSName,
        /// matching the AddWithValue calls below; the numeric fields are concatenated with their
        /// default ToString form.
        /// </summary>
        public static void SetHardCS(int index, int ID, int CSIndex)
        {
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand Command = new OleDbCommand();
            string strSql = "update [HardCS] set [md] = '" + m_Hard[index].m_HardCS[CSIndex].md + "',[DriverID] ='"
            + m_Hard[index].m_HardCS[CSIndex].DriverID + "',[DataPoint] ='"
            + m_Hard[index].m_HardCS[CSIndex].DataPoint + "',[FunctionCode] ='"
            + m_Hard[index].m_HardCS[CSIndex].FunctionCode + "',[RegType] ='"
            + m_Hard[index].m_HardCS[CSIndex].RegType + "',[RegAddr] ='"
            + m_Hard[index].m_HardCS[CSIndex].RegAddr + "',[RegChannel] ='"
            + m_Hard[index].m_HardCS[CSIndex].RegChannel + "',[RegGroupEx] ='"
            + m_Hard[index].m_HardCS[CSIndex].RegGroupEx + "',[RegName] = ?,[RegLen] ='"
            + m_Hard[index].m_HardCS[CSIndex].RegLen + "',[CSValue] ='"
            + m_Hard[index].m_HardCS[CSIndex].CSValue + "',[CSWriteValue] ='"
            + m_Hard[index].m_HardCS[CSIndex].CSWriteValue + "',[CSUnit] = ?,[CSDescription] = ?,[CSName] = ?,[ods] ='"
            + m_Hard[index].m_HardCS[CSIndex].ods + "',[MaxValue] ='"
            + m_Hard[index].m_HardCS[CSIndex].MaxValue + "',[MinValue] ='"
            + m_Hard[index].m_HardCS[CSIndex].MinValue + "',[ALMH] ='"
            + m_Hard[index].m_HardCS[CSIndex].ALMH + "',[ALML] ='"
            + m_Hard[index].m_HardCS[CSIndex].ALML + "',[RunAddr] ='"
            + m_Hard[index].m_HardCS[CSIndex].RunAddr + "',[RunValue] ='"
            + m_Hard[index].m_HardCS[CSIndex].RunValue + "',[StopValue] ='"
            + m_Hard[index].m_HardCS[CSIndex].StopValue + "',[AutoAddr] ='"
            + m_Hard[index].m_HardCS[CSIndex].AutoAddr + "',[AutoVaule] ='"
            + m_Hard[index].m_HardCS[CSIndex].AutoVaule + "',[ManualValue] ='"
            + m_Hard[index].m_HardCS[CSIndex].ManualValue + "',[PowerAddr] ='"
            + m_Hard[index].m_HardCS[CSIndex].PowerAddr + "',[PowerValue] ='"
            + m_Hard[index].m_HardCS[CSIndex].PowerValue + "',[IsUse] ='"
            + m_Hard[index].m_HardCS[CSIndex].IsUse + "' where [ID]=" + ID;
            Command.CommandText = strSql;
            Command.Parameters.AddWithValue("@RegName", m_Hard[index].m_HardCS[CSIndex].RegName ?? "");
            Command.Parameters.AddWithValue("@CSUnit", m_Hard[index].m_HardCS[CSIndex].CSUnit.ToString());
            Command.Parameters.AddWithValue("@CSDescription", m_Hard[index].m_HardCS[CSIndex].CSDescription.ToString());
            Command.Parameters.AddWithValue("@CSName", m_Hard[index].m_HardCS[CSIndex].CSName ?? "");
            Command.Connection = m_Connect;
            Command.ExecuteNonQuery();

            m_Connect.Close();
        }

        /// <summary>
        /// Rebuilds one device's channels from its driver: deleting its HardCS rows first keeps the
        /// template copy from adding duplicates, AddHardItem inserts one row per template, and
        /// LoadHardCS(int) refreshes memory last so it sees the new rows. The argument is the
        /// device's ID, not its slot.
        /// </summary>
        public static void AddHardCS(int HardCSID)
        {
            DeleteHardItem(HardCSID);
            AddHardItem(HardCSID);
            LoadHardCS(HardCSID);
        }

        //按仪表恢复硬件驱动
        public static void SetHardDefualt(int index)
        {
            // Returns a slot's Hard row to its empty form, named "Hard" plus the slot index with
            // isUse 0, and deletes its HardCS rows; memory is not touched.
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();
            OleDbCommand Command = new OleDbCommand();

            // udpate
            string strSql = "update [Hard] set [HardName] = 'Hard" + index + "',[isUse] ='0' where [ID]=" + m_Hard[index].ID;
            Command.CommandText = strSql;
            Command.Connection = m_Connect;
            Command.ExecuteNonQuery();

            string sql = "delete * from [HardCS] where [HardId] = " + m_Hard[index].ID;

            Command.CommandText = sql;
            Command.Connection = m_Connect;
            Command.ExecuteNonQuery();

            m_Connect.Close();

        }

        /// <summary>
        /// Writes every setting to the SystemInfo row with ID 1 by concatenating the values into
        /// the statement; LoadSystemInfo reads the same values back by column position.
        /// </summary>
        public static void SetSystemInfo()
        {
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand Command = new OleDbCommand();
            // udpate
            string strSql = "update [SystemInfo] set [SaveTime] = '"
            + m_SaveTime + "',[Language] ='"
            + m_Language + "',[MeterHeight] ='"
            + m_MeterHeight + "',[MeterWidth] ='"
            + m_MeterWidth + "',[TextColor] ='"
            + m_TextColor + "',[BackColor] ='"
            + m_BackColor + "',[FontSize] ='"
            + m_FontSize + "',[AutoScaleSize] ='"
            + m_AutoScaleSize + "',[MaxValue] ='"
            + m_MaxValue + "',[MinValue] ='"
            + m_MinValue + "',[ChartTime] ='"
            + m_ChartTime + "',[CColor] ='"
            + CColor + "',[NameFontSize] ='"
            + NameFontSize + "',[AutoChartColor] ='"
            + AutoChartColor + "',[MeterBigWidth] ='"
            + m_MeterBigWidth + "',[MeterBigHeight] ='"
            + m_MeterBigHeight + "',[c1] ='"
            + m_LineColor[0] + "',[c2] ='"
            + m_LineColor[1] + "',[c3] ='"
            + m_LineColor[2] + "',[c4] ='"
            + m_LineColor[3] + "',[c5] ='"
            + m_LineColor[4] + "',[c6] ='"
            + m_LineColor[5] + "',[c7] ='"
            + m_LineColor[6] + "',[c8] ='"
            + m_LineColor[7] + "',[c9] ='"
            + m_LineColor[8] + "',[c10] ='"
            + m_LineColor[9] + "',[c11] ='"
            + m_LineColor[10] + "',[c12] ='"
            + m_LineColor[11] + "',[c13] ='"
            + m_LineColor[12] + "',[c14] ='"
            + m_LineColor[13] + "',[c15] ='"
            + m_LineColor[14] + "',[c16] ='"
            + m_LineColor[15] + "',[c17] ='"
            + m_LineColor[16] + "',[c18] ='"
            + m_LineColor[17] + "',[c19] ='"
            + m_LineColor[18] + "',[c20] ='"
            + m_LineColor[19] + "',[c21] ='"
            + m_LineColor[20] + "',[c22] ='"
            + m_LineColor[21] + "',[c23] ='"
            + m_LineColor[22] + "',[c24] ='"
            + m_LineColor[23] + "',[c25] ='"
            + m_LineColor[24] + "',[c26] ='"   
            + m_LineColor[25] + "',[c27] ='"
            + m_LineColor[26] + "',[c28] ='"
            + m_LineColor[27] + "',[c29] ='"
            + m_LineColor[28] + "',[c30] ='"
            + m_LineColor[29] + "',[c31] ='"
            + m_LineColor[30] + "',[c32] ='"
            + m_LineColor[31] + "',[TagNums] ='"
            + m_TagNums + "',[AdTime] ='"
            + AdTime + "',[MeterTextColor] ='"
            + m_MeterTextColor2 + "',[MeterBackColor] ='"
            + m_MeterBackColor2 + "',[MeterDesColor] ='"
            + m_MeterDesColor2 + "',[OnShow] ='"
            + m_OnShow + "',[OnControl] ='"
            + m_OnControl + "',[Pwd] ='"
            + m_Pwd

            + "' where [ID]=1";

            Command.CommandText = strSql;
            Command.Connection = m_Connect;
            Command.ExecuteNonQuery();
            m_Connect.Close();
        }

        /// <summary>
        /// Frees a device slot: DeleteHardItem removes its channel rows, SetHardDefualt resets its
        /// Hard row and deletes the channel rows again, then the slot is marked unused with no
        /// channels in memory.
        /// </summary>
        public static void DeleteHard(int index)
        {
            DeleteHardItem(m_Hard[index].ID);
            SetHardDefualt(index);
            m_Hard[index].IsUse = 0;
            m_Hard[index].ParmNums = 0;
        }

        /// <summary>
        /// Resets every loaded slot's Hard row to "Hard" plus its index and unused, together with
        /// its memory copy, on one open connection, then deletes all HardCS rows in a single
        /// statement.
        /// </summary>
        public static void ClearHard()
        {
            int i = 0;
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();
            OleDbCommand Command = new OleDbCommand();
            for (i = 0; i < m_HardNum; i++)
            {
                // udpate
                string strSql = "update [Hard] set [HardName] = 'Hard" + i + "',[isUse] ='0' where [ID]=" + m_Hard[i].ID;
                Command.CommandText = strSql;
                Command.Connection = m_Connect;
                Command.ExecuteNonQuery();
                m_Hard[i].IsUse = 0;
                m_Hard[i].ParmNums = 0;
            }

            string sql = "delete * from [HardCS] ";

            Command.CommandText = sql;
            Command.Connection = m_Connect;
            m_HardCSNum = 0;
            Command.ExecuteNonQuery();

            m_Connect.Close();
        }

        /// <summary>
        /// Deletes every HardCS row of the device with this ID; memory is not changed.
        /// </summary>
        public static void DeleteHardItem(int HardId)
        {
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand Command = new OleDbCommand();
            string sql = "delete * from [HardCS] where [HardId] = " + HardId;

            Command.CommandText = sql;
            Command.Connection = m_Connect;
            Command.ExecuteNonQuery();

            m_Connect.Close();
        }

        /// <summary>
        /// Driver ID of the used device with this ID among the loaded slots, or -1 when it is
        /// missing or unused. The single &amp; evaluates both sides but gives the same result as
        /// &amp;&amp; here.
        /// </summary>
        public static int GetDriverId(int HardId)
        {
            for (int i = 0; i < m_HardNum; i++)
            {
                if ((m_Hard[i].ID == HardId) & (m_Hard[i].IsUse == 1))
                {
                    return m_Hard[i].DiverId;
                }
            }
            return -1;
        }

        /// <summary>
        /// ID of the first driver with this exact name, or -1 when none matches.
        /// </summary>
        public static int GetDriverIdDriverByName(string DriverName)
        {
            for (int i = 0; i < m_DriverInfoNum; i++)
            {
                if ((m_DriverInfo[i].DriverName == DriverName))
                {
                    return m_DriverInfo[i].ID;
                }
            }
            return -1;
        }

        /// <summary>
        /// DriverType of the driver with this ID, widened from short to int, or -1 when none
        /// matches.
        /// </summary>
        public static int GetDriverTypeById(int id)
        {
            for (int i = 0; i < m_DriverInfoNum; i++)
            {
                if ((m_DriverInfo[i].ID == id))
                {
                    return m_DriverInfo[i].DriverType;
                }
            }
            return -1;
        }

        /// <summary>
        /// Name of the driver with this ID; an unknown ID gives the fixed text below rather than
        /// null or an empty string.
        /// </summary>
        public static String GetDriverNameDriverByID(int HardID)
        {
            for (int i = 0; i < m_DriverInfoNum; i++)
            {
                if ((m_DriverInfo[i].ID == HardID))
                {
                    return m_DriverInfo[i].DriverName;
                }
            }
            return "未知驱动";
        }

        /// <summary>
        /// Sum of HardMaxChannel over all used slots, a count of channel positions whether or not
        /// each channel is in use; GetHardShowTagNums counts only those GetHardNums accepts.
        /// </summary>
        public static int GetHardTagNums()
        {
            int TagNum = 0;
            for (int i = 0; i < m_Hard.Length; i++)
            {
                if (m_Hard[i].IsUse == 1)
                {
                    TagNum = TagNum + m_Hard[i].HardMaxChannel;
                }
            }
            return TagNum;
        }

        /// <summary>
        /// Counts the device's in-use measurement channels, stopping once HardMaxChannel have been
        /// counted; unused channels do not count toward that limit. With HardMaxChannel 2 and
        /// measurement channels A (used), B (unused), C (used), both A and C count and the result
        /// is 2.
        /// </summary>
        public static int GetHardNums(int index)
        {
            int num = 0;
            for (int i = 0; i < m_Hard[index].ParmNums; i++)
            {
                if ((m_Hard[index].m_HardCS[i].IsUse == 1)
                    && (num < m_Hard[index].HardMaxChannel) && (m_Hard[index].m_HardCS[i].RegType == 0))
                {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// Maps a 0-based position among used devices to its slot: with used slots 2, 5 and 9,
        /// index 1 returns 5. With fewer used devices it returns 150, the length of m_Hard, which
        /// is not a valid slot.
        /// </summary>
        public static int GetHardUserIndex(int index)
        {
            index++;
            int num = 0;
            for (int i = 0; i < m_Hard.Length; i++)
            {
                if (m_Hard[i].IsUse == 1)
                {
                    num++;
                    if (index == num)
                    {
                        return i;
                    }
                }
            }
            return 150;
        }

        /// <summary>
        /// Total of GetHardNums over every used slot among all 150.
        /// </summary>
        public static int GetHardShowTagNums()
        {
            int TagNum = 0;
            for (int i = 0; i < m_Hard.Length; i++)
            {
                if (m_Hard[i].IsUse == 1)
                {
                    TagNum = TagNum + GetHardNums(i);
                }
            }
            return TagNum;
        }

        /// <summary>
        /// CRC-16 over the first dataLen bytes of dataBuff with initial value 0xFFFF and the
        /// reflected polynomial 0xA001, processed least significant bit first, which is the CRC-16
        /// of Modbus RTU. dataLen is a byte, so at most 255 bytes are covered.
        /// </summary>
        public static UInt16 CRC16Calc(byte[] dataBuff, byte dataLen)
        {
            int dat;
            int crc;
            crc = 0xffff;
            for (int i = 0; i < dataLen; i++)
            {
                dat = dataBuff[i];
                crc = (crc ^ dat);
                for (int j = 0; j < 0x08; j++)
                {
                    if ((crc & 0x01) == 1)
                    {
                        crc = ((crc >> 1) ^ 0xa001);
                    }
                    else
                    {
                        crc = (crc >> 1);
                    }
                }
            }
            // The two bytes are swapped before returning: a register value of 0x1234 comes back as
            // 0x3412, so writing the result high byte first puts the CRC's low byte first.
            return (UInt16)((crc >> 0x08) + ((crc & 0xff) << 0x08));
        }

        //添加驱动硬件
        public static void AddHardItem(int HardId)
        {
            // Copies the driver templates of the used device with ID HardId into new HardCS rows;
            // when no used device has that ID, a message in the m_Language language is shown and
            // nothing is inserted. Each template's RegName is stored whole, and its part before
            // the first '|' becomes CSName: "A|B" gives "A", and a name without '|' is used whole.
            int DriverId = GetDriverId(HardId);
            if (DriverId == -1)
            {
                switch (m_Language)
                {
                    case 0:
                        MessageBox.Show("驱动运行发生内部错误!", "提示!");
                        break;
                    case 1:
                        MessageBox.Show("驱动运行发生内部错误!", "提示!");
                        break;
                    case 2:
                        MessageBox.Show("Drive operation has an internal error?", "prompt!");
                        break;
                }
                return;
            }
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();
            OleDbCommand Command = new OleDbCommand();

            for (int i = 0; i < m_DriverCSNum; i++)
            {
                if (m_DriverCS[i].DriverID == DriverId)
                {
                    string[] Dims;
                    string RegName = m_DriverCS[i].RegName;
                    Dims = RegName.Split(('|'));
                    string sql = "insert into HardCS (HardId,CSID,CSName,isUse,DriverID,RegAddr,FunctionCode,DataPoint,DataPointEx,RegType,RegChannel,RegGroupEx,RunRegValue,StopRegValue,PauseRegValue,RegName,RegLen,ods,md,MaxValue,MinValue,ALMH,ALML,RunAddr,RunValue,StopValue,AutoAddr,AutoVaule,ManualValue,PowerAddr,PowerValue) " +
                                 "values ('" +
                                 HardId + "','" +
                                 m_DriverCS[i].ID + "',?,'" +
                                 m_DriverCS[i].IsUse + "','" +
                                 m_DriverCS[i].DriverID + "','" +

                                 m_DriverCS[i].RegAddr + "','" +
                                 m_DriverCS[i].FunctionCode + "','" +
                                 m_DriverCS[i].DataPoint + "','" +
                                 m_DriverCS[i].DataPointEx + "','" +
                                 m_DriverCS[i].RegType + "','" +
                                 m_DriverCS[i].RegChannel + "','" +
                                 m_DriverCS[i].RegGroupEx + "','" +
                                 m_DriverCS[i].RunRegValue + "','" +
                                 m_DriverCS[i].StopRegValue + "','" +
                                 m_DriverCS[i].PauseRegValue + "',?,'" +
                                 m_DriverCS[i].RegLen + "','" +
                                 m_DriverCS[i].ods + "','" +
                                 m_DriverCS[i].md + "','" +
                                 m_DriverCS[i].MaxValue + "','" +
                                 m_DriverCS[i].MinValue + "','" +
                                 m_DriverCS[i].ALMH + "','" +
                                 m_DriverCS[i].ALML + "','" +
                                 m_DriverCS[i].RunAddr + "','" +
                                 m_DriverCS[i].RunValue + "','" +
                                 m_DriverCS[i].StopValue + "','" +
                                 m_DriverCS[i].AutoAddr + "','" +
                                 m_DriverCS[i].AutoVaule + "','" +
                                 m_DriverCS[i].ManualValue + "','" +
                                 m_DriverCS[i].PowerAddr + "','" +
                                 m_DriverCS[i].PowerValue + "')";

                    Command.CommandText = sql;
                    // The command object is reused, so its parameters are cleared each time; the
                    // two ? are bound by position, CSName first and RegName second, matching their
                    // places in the values list.
                    Command.Parameters.Clear();
                    Command.Parameters.AddWithValue("@CSName", Dims[0]);
                    Command.Parameters.AddWithValue("@RegName", m_DriverCS[i].RegName);
                    Command.Connection = m_Connect;
                    Command.ExecuteNonQuery();
                }
            }
            m_Connect.Close();
        }

        public static void Alarm()
        {
        }

        public static void DeleteFile()
        {
        }

        public static void DataDel()
        {
        }

        //创建用文件存储数据
        public static void WriteServerText()
        {
            // Appends one line per used device to the daily file data\<Addr as three
            // digits><yyyyMMdd>.csv: the time, then channels 0 to HardMaxChannel - 1 with three
            // decimals, separated by four spaces and ended by CRLF. The file is opened or created
            // for every one of the 150 slots, so unused slots also create an empty file named from
            // their Addr, and the data folder must exist.
            string str = "";

            for (int i = 0; i < m_Hard.Length; i++)
            {
                DateTime d1 = DateTime.Now;
                string HardIndex = m_Hard[i].Addr.ToString("000");
                String strPath = m_exePath + "\\data\\" + HardIndex + d1.ToString("yyyyMMdd") + ".csv";
                // OpenOrCreate starts at position 0, so the explicit move to Length below is what
                // turns each write into an append.
                FileStream fStream = new FileStream(strPath, FileMode.OpenOrCreate);
                if ((m_Hard[i].IsUse == 1) && (m_Hard[i].ErrorNum < 8)) //正常模式
                {
                    str = "";
                    str = d1.ToString("yyyy-MM-dd  HH:mm:ss");
                    str = str + "    ";
                    for (int j = 0; j < m_Hard[i].HardMaxChannel; j++)
                    {
                        str = str + m_Hard[i].m_HardCS[j].CSValue.ToString("0.000");
                        // With HardMaxChannel 0 the loop adds no separator and no line end, so the
                        // line holds only the time and spaces and the next entry continues on it.
                        if (j < m_Hard[i].HardMaxChannel - 1)
                        {
                            str = str + "    ";
                        }
                        else
                        {
                            str = str + "\r\n";
                        }
                    }
                    byte[] buffer = Encoding.Default.GetBytes(str.ToString());
                    //把内容追加到文件
                    fStream.Position = fStream.Length;
                    fStream.Write(buffer, 0, buffer.Length);
                }
                else if ((m_Hard[i].IsUse == 1) && (m_Hard[i].ErrorNum >= 8)) //错误模式
                {
                    str = "";
                    str = d1.ToString("yyyy-MM-dd  HH:mm:ss");
                    str = str + "    ";
                    for (int j = 0; j < m_Hard[i].HardMaxChannel; j++)
                    {
                        // In error mode the stored CSValue itself is set to 30000 before being
                        // logged, so later readers of that channel also see 30000.
                        m_Hard[i].m_HardCS[j].CSValue = 30000.0f;
                        str = str + m_Hard[i].m_HardCS[j].CSValue.ToString("0.000");
                        if (j < m_Hard[i].HardMaxChannel - 1)
                        {
                            str = str + "    ";
                        }
                        else
                        {
                            str = str + "\r\n";
                        }
                    }
                    byte[] buffer = Encoding.Default.GetBytes(str.ToString());
                    //把内容追加到文件
                    fStream.Position = fStream.Length;
                    fStream.Write(buffer, 0, buffer.Length);
                }
                fStream.Flush();
                fStream.Close();

            }
        }

        //创建用文件存储数据
        public static void WriteTXT()
        {
            // Same file name, line format and behaviour as WriteServerText: one appended line per
            // used device, with CSValue forced to 30000 for devices whose ErrorNum is 8 or more.
            string str = "";

            for (int i = 0; i < m_Hard.Length; i++)
            {

                // DateTime.Now is read per slot, so lines from one call can differ by a second
                // and, across midnight, land in different day files.
                DateTime d1 = DateTime.Now;
                string HardIndex = m_Hard[i].Addr.ToString("000");
                String strPath = m_exePath + "\\data\\" + HardIndex + d1.ToString("yyyyMMdd") + ".csv";
                FileStream fStream = new FileStream(strPath, FileMode.OpenOrCreate);
                if ((m_Hard[i].IsUse == 1) && (m_Hard[i].ErrorNum < 8)) //正常模式
                {
                    str = "";
                    str = d1.ToString("yyyy-MM-dd  HH:mm:ss");
                    str = str + "    ";
                    for (int j = 0; j < m_Hard[i].HardMaxChannel; j++)
                    {
                        str = str + m_Hard[i].m_HardCS[j].CSValue.ToString("0.000");
                        if (j < m_Hard[i].HardMaxChannel - 1)
                        {
                            str = str + "    ";
                        }
                        else
                        {
                            str = str + "\r\n";
                        }
                    }
                    byte[] buffer = Encoding.Default.GetBytes(str.ToString());
                    //把内容追加到文件
                    fStream.Position = fStream.Length;
                    fStream.Write(buffer, 0, buffer.Length);
                }
                else if ((m_Hard[i].IsUse == 1) && (m_Hard[i].ErrorNum >= 8)) //错误模式
                {
                    str = "";
                    str = d1.ToString("yyyy-MM-dd  HH:mm:ss");
                    str = str + "    ";
                    for (int j = 0; j < m_Hard[i].HardMaxChannel; j++)
                    {
                        m_Hard[i].m_HardCS[j].CSValue = 30000.0f;
                        str = str + m_Hard[i].m_HardCS[j].CSValue.ToString("0.000");
                        if (j < m_Hard[i].HardMaxChannel - 1)
                        {
                            str = str + "    ";
                        }
                        else
                        {
                            str = str + "\r\n";
                        }
                    }
                    byte[] buffer = Encoding.Default.GetBytes(str.ToString());
                    //把内容追加到文件
                    fStream.Position = fStream.Length;
                    fStream.Write(buffer, 0, buffer.Length);
                }
                fStream.Flush();
                fStream.Close();

            }
        }

        /// <summary>
        /// Writes str to web\web.js, replacing what the file held.
        /// </summary>
        public static void WriteRealHtml(string str)
        {
            String strPath;
            strPath = m_exePath + "\\web\\web.js";
            FileStream fStream = new FileStream(strPath, FileMode.Create);
            // Encoding.Default on .NET Framework is the system ANSI code page, so the bytes
            // written depend on the machine's locale settings.
            byte[] buffer = Encoding.Default.GetBytes(str.ToString());
            fStream.Write(buffer, 0, buffer.Length);
            fStream.Flush();
            fStream.Close();
        }

        /// <summary>
        /// Copies the record file m_DBConn points to, Record&lt;day&gt;.bda, to
        /// backup&lt;seconds&gt;Record&lt;day&gt;.bda, overwriting a file with the same name.
        /// </summary>
        private static void BackData()
        {
            String strPath;
            // The path is everything after "data source=", which has 12 characters. Example: a
            // record file Record19000.bda backed up when GetCreatetime gives 1641600000 is copied
            // to backup1641600000Record19000.bda in the working directory.
            strPath = m_DBConn.Substring(m_DBConn.IndexOf("data source=") + 12);
            String strPath2 = m_exePath + "\\backup" + GetCreatetime().ToString() + strPath.Substring(strPath.LastIndexOf('\\') + 1);
            System.IO.File.Copy(strPath, strPath2, true);
        }

        /// <summary>
        /// Deletes the D1 row with the lowest id in the file m_DBConn currently points to: the id
        /// is read on one connection and deleted on another. With an empty table the id stays 0 and
        /// the delete targets id 0.
        /// </summary>
        public static void DeleteOne()
        {
            m_DBConnect = new OleDbConnection(m_DBConn);
            m_DBConnect.Open();

            OleDbCommand oCmd = m_DBConnect.CreateCommand();

            oCmd.CommandText = "select top 1 * from [D1] order by id asc";
            OleDbDataReader myReader = oCmd.ExecuteReader();
            int time = 0;
            while (myReader.Read())
            {
                time = (int)myReader.GetValue(0);
            }
            m_DBConnect.Close();
            DeleteDataByID(time);
        }

        /// <summary>
        /// Deletes the D1 row whose id equals the argument in the record file m_DBConn points to;
        /// the argument is compared with id, not DataTime.
        /// </summary>
        public static void DeleteDataByID(int time)
        {
            m_DBConnect = new OleDbConnection(m_DBConn);
            m_DBConnect.Open();
            OleDbCommand Command = new OleDbCommand();

            string sql = "delete * from [D1] where id = " + time;

            Command.CommandText = sql;
            Command.Connection = m_DBConnect;
            Command.ExecuteNonQuery();

            m_DBConnect.Close();
        }

        /// <summary>
        /// For each day file Record&lt;day&gt;.bda up to time's day: backs it up, then deletes every row
        /// at or before time from it.
        /// </summary>
        public static void DeleteData(int time)
        {
            foreach (string file in Directory.GetFiles(m_exePath, "Record?*.bda"))
            {
                int day;
                // Substring(6) drops "Record"; names whose remainder is not a whole number are
                // skipped, as are days after time's day (time / 86400). SetDataPath both repoints
                // m_DBConn at the day file and confirms it exists.
                if (!int.TryParse(Path.GetFileNameWithoutExtension(file).Substring(6), out day) || day > time / 1440 / 60 || !SetDataPath(day * 1440 * 60))
                {
                    continue;
                }
                // The backup is taken before the delete, and m_DBConn is left pointing at the last
                // day file processed, not today's, until SetDataPath runs again.
                BackData();

                m_DBConnect = new OleDbConnection(m_DBConn);
                m_DBConnect.Open();
                OleDbCommand Command = new OleDbCommand();

                // Rows are chosen by DataTime, the seconds stamp AddRecord writes, so a day file
                // that runs past time keeps its later rows.
                string sql = "delete * from [D1] where DataTime <= " + time;

                Command.CommandText = sql;
                Command.Connection = m_DBConnect;
                Command.ExecuteNonQuery();

                m_DBConnect.Close();
            }
        }

        /// <summary>
        /// Finds the PVindex-th RegType 1 channel of the device, counting from 0 over RegType 1
        /// channels only, and returns its m_HardCS index; if that channel is not in use, or there
        /// are not that many, it returns -1. Example: RegType 1 channels at indexes 4 and 7 with
        /// PVindex 1 give 7.
        /// </summary>
        public static int GetSVIndex(int index, int PVindex)
        {
            int num = 0;
            for (int i = 0; i < m_Hard[index].ParmNums; i++)
            {
                if (m_Hard[index].m_HardCS[i].RegType == 1)
                {
                    if (PVindex == num)
                    {
                        if (m_Hard[index].m_HardCS[i].IsUse == 0)
                        {
                            return -1;
                        }
                        return i;
                    }
                    num++;
                }
            }
            return -1;
        }

        /// <summary>
        /// Uses the Windows Firewall COM objects HNetCfg.FwMgr and HNetCfg.FwOpenPort to add an
        /// enabled open port, reachable from all addresses, to the current profile's globally open
        /// ports. Protocol text other than "TCP" in any letter case opens UDP; COM failures are not
        /// caught here.
        /// </summary>
        public static void NetFwAddPorts(string name, int port, string protocol)
        {
            INetFwMgr fire_mgr = (INetFwMgr)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwMgr"));
            INetFwOpenPort item = (INetFwOpenPort)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwOpenPort"));
            item.Name = name;
            item.Port = port;
            if (protocol.ToUpper() == "TCP")
            {
                item.Protocol= NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
            }
            else
            {
                item.Protocol = NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP;
            }
            item.Scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
            item.Enabled = true;
            bool AddPort = false;

            foreach (INetFwOpenPort openPort in fire_mgr.LocalPolicy.CurrentProfile.GloballyOpenPorts)
            {
                if (item == openPort)
                {
                    AddPort = true;
                    break;
                }
            }
            if (!AddPort)
            {
                fire_mgr.LocalPolicy.CurrentProfile.GloballyOpenPorts.Add(item);
            }
        }

        /// <summary>
        /// Adds Allow rules granting Modify to the Everyone and Users groups on the folder,
        /// inherited by subfolders and files (ContainerInherit and ObjectInherit, no propagation
        /// flags), and writes the changed ACL back with SetAccessControl.
        /// </summary>
        private static void AddSecurityControll2Folder(string dirPath)
        {
            DirectoryInfo dir = new DirectoryInfo(dirPath);
            System.Security.AccessControl.DirectorySecurity ds = dir.GetAccessControl(System.Security.AccessControl.AccessControlSections.All);
            System.Security.AccessControl.InheritanceFlags inherits = System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit;
            System.Security.AccessControl.FileSystemAccessRule everryRule = new System.Security.AccessControl.FileSystemAccessRule("Everyone",
               System.Security.AccessControl.FileSystemRights.Modify, inherits, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow);
            System.Security.AccessControl.FileSystemAccessRule userRule = new System.Security.AccessControl.FileSystemAccessRule("Users",
               System.Security.AccessControl.FileSystemRights.Modify, inherits, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow);
            bool isModified = false;
            ds.ModifyAccessRule(System.Security.AccessControl.AccessControlModification.Add, everryRule, out isModified);
            ds.ModifyAccessRule(System.Security.AccessControl.AccessControlModification.Add, userRule, out isModified);
            dir.SetAccessControl(ds);
        }

        /// <summary>
        /// Adds Modify rules for Everyone and Users to a single file's ACL, with no inheritance
        /// flags since a file has no children.
        /// </summary>
        public static void AddSecurityControll2File(string filePath)
        {
            //获取文件信息
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
            //获得该文件的访问权限
            System.Security.AccessControl.FileSecurity fileSecurity = fileInfo.GetAccessControl();
            //添加ereryone用户组的访问权限规则 修改权限
            fileSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("Everyone",
               System.Security.AccessControl.FileSystemRights.Modify, System.Security.AccessControl.AccessControlType.Allow));
            //添加Users用户组的访问权限规则 修改权限
            fileSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("Users",
               System.Security.AccessControl.FileSystemRights.Modify, System.Security.AccessControl.AccessControlType.Allow));
            //设置访问权限
            fileInfo.SetAccessControl(fileSecurity);
        }

        /// <summary>
        /// Grants modify access on the working directory and both database files to Everyone and
        /// Users, then registers the program's own executable as an authorized firewall
        /// application. Every exception is swallowed, so a failure in one step silently skips the
        /// steps after it.
        /// </summary>
        public static void SetFw()
        {
            try
            {
                AddSecurityControll2Folder(m_exePath);
                AddSecurityControll2File(m_exePath + "\\record.bda");
                AddSecurityControll2File(m_exePath + "\\Meters.bda");
                //添加信任类型
                NetFwAddApps("PriviTo", m_exePath + "\\PriviTo.exe");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds the executable at executablePath, enabled and under the given display name, to the
        /// authorized applications of the current Windows Firewall profile through the HNetCfg COM
        /// objects; any exception is caught and ignored, so the caller learns nothing of a failure.
        /// </summary>
        public static void NetFwAddApps(string name, String executablePath)
        {
            try
            {
                INetFwMgr fire_mgr = (INetFwMgr)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwMgr"));
                INetFwAuthorizedApplication apputh = (INetFwAuthorizedApplication)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwAuthorizedApplication"));
                //用于用户界面中显示程序名
                apputh.Name = name;
                apputh.ProcessImageFileName = executablePath;
                apputh.Enabled = true;
                fire_mgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(apputh);
                bool AddApp = false;
                foreach (INetFwAuthorizedApplication app in fire_mgr.LocalPolicy.CurrentProfile.AuthorizedApplications)
                {
                    if (apputh == app)
                    {
                        AddApp = true;
                        break;
                    }
                }
                if (!AddApp)
                {
                    fire_mgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(apputh);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removes a globally open port from the current profile. The protocol test is
        /// case-sensitive: only "TCP" exactly selects TCP, and anything else, "tcp" included,
        /// removes the UDP entry.
        /// </summary>
        public static void NetFwDelApps(int port, string protocol)
        {
            INetFwMgr fire_mgr = (INetFwMgr)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwMgr"));
            if (protocol == "TCP")
            {
                fire_mgr.LocalPolicy.CurrentProfile.GloballyOpenPorts.Remove(port, NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP);
            }
            else
            {
                fire_mgr.LocalPolicy.CurrentProfile.GloballyOpenPorts.Remove(port, NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP);
            }

        }

        /// <summary>
        /// Removes the authorized application registered under this image path from the current
        /// profile.
        /// </summary>
        public static void NetFwDelApps(String executablePath)
        {
            INetFwMgr fire_mgr = (INetFwMgr)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwMgr"));
            fire_mgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Remove(executablePath);
        }

        public static int m_C = 0;

        //COMxx;
        public static string[] m_PhoneNumber = new string[5];

        /// <summary>
        /// m_PhoneNumber's five entries and m_AlarmComport are filled by LoadAlarmInfo from
        /// AlarmInfo columns 1-6 and written by SetAlarmInfo to F1-F6 of the row with ID 1.
        /// </summary>
        public static string m_AlarmComport;


        /// <summary>
        /// The string casts need every column to hold text, since a NULL column arrives as DBNull
        /// and fails the cast; with several rows, the last one read wins.
        /// </summary>
        public static void LoadAlarmInfo()
        {
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand oCmd = m_Connect.CreateCommand();
            oCmd.CommandText = "select * from AlarmInfo order by id asc";
            OleDbDataReader myReader = oCmd.ExecuteReader();

            while (myReader.Read())
            {
                m_PhoneNumber[0] = (string)myReader.GetValue(1);
                m_PhoneNumber[1] = (string)myReader.GetValue(2);
                m_PhoneNumber[2] = (string)myReader.GetValue(3);
                m_PhoneNumber[3] = (string)myReader.GetValue(4);
                m_PhoneNumber[4] = (string)myReader.GetValue(5);
                m_AlarmComport = (string)myReader.GetValue(6);
            }
            m_Connect.Close();
        }

        /// <summary>
        /// All six values go in as positional ? parameters in F1-F6 order, with a null field stored
        /// as an empty string.
        /// </summary>
        public static void SetAlarmInfo()
        {
            m_Connect = new OleDbConnection(m_Conn);
            m_Connect.Open();

            OleDbCommand Command = new OleDbCommand();
            // udpate
            string strSql = "update [AlarmInfo] set [F1] = ?,[F2] = ?,[F3] = ?,[F4] = ?"
                          + ",[F5] = ?,[F6] = ?"
                          + " where [ID]= 1";

            Command.CommandText = strSql;
            Command.Parameters.AddWithValue("@F1", m_PhoneNumber[0] ?? "");
            Command.Parameters.AddWithValue("@F2", m_PhoneNumber[1] ?? "");
            Command.Parameters.AddWithValue("@F3", m_PhoneNumber[2] ?? "");
            Command.Parameters.AddWithValue("@F4", m_PhoneNumber[3] ?? "");
            Command.Parameters.AddWithValue("@F5", m_PhoneNumber[4] ?? "");
            Command.Parameters.AddWithValue("@F6", m_AlarmComport ?? "");
            Command.Connection = m_Connect;
            Command.ExecuteNonQuery();
            m_Connect.Close();
        }

        /// <summary>
        /// Loaded from SystemInfo columns 51-53 and saved as [MeterTextColor], [MeterBackColor] and
        /// [MeterDesColor].
        /// </summary>
        public static int m_MeterTextColor2 = 0;
        public static int m_MeterBackColor2 = 0;
        public static int m_MeterDesColor2 = 0;


        /// <summary>
        /// Loaded from SystemInfo columns 54-56 and saved by SetSystemInfo with the other settings;
        /// these defaults only hold until LoadSystemInfo runs.
        /// </summary>
        public static int m_OnShow = 0;
        public static int m_OnControl = 0;
        public static int m_Pwd = 87654321;

        /// <summary>
        /// Fills GridViewParm and ChartMain with one device's stored history between t1 and t2,
        /// given in GetCreatetime seconds, and returns the number of rows read. Name is the D1
        /// column to read, such as the TH column AddRecord gives the device, and HardIndex the slot
        /// whose channel names label the columns and series. The grid needs at least 50 columns
        /// (id, time, 48 channels), the chart 48 series and two titles.
        /// </summary>
        public static int ReadRecord(int t1, int t2, string Name, DataGridView GridViewParm, int HardIndex, System.Windows.Forms.DataVisualization.Charting.Chart ChartMain)
        {
            GridViewParm.Visible = true;
            GridViewParm.Rows.Clear();
            GridViewParm.RowTemplate.Height = 35;
            GridViewParm.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;

            //设置参数
            for (int i = 0; i < 48; i++)
            {
                // Every channel column starts hidden, even channel columns get a white background,
                // and each series takes its channel's CSName as legend text.
                if (i % 2 == 0)
                {
                    GridViewParm.Columns[i + 2].DefaultCellStyle.BackColor = Color.White;
                }
                GridViewParm.Columns[i + 2].SortMode = DataGridViewColumnSortMode.NotSortable;
                GridViewParm.Columns[i + 2].Width = 70;
                GridViewParm.Columns[i + 2].MinimumWidth = 70;
                GridViewParm.Columns[i + 2].FillWeight = 10;
                GridViewParm.Columns[i + 2].HeaderText = m_Hard[HardIndex].m_HardCS[i].CSName;
                GridViewParm.Columns[i + 2].Visible = false;

                ChartMain.Series[i].LegendText = m_Hard[HardIndex].m_HardCS[i].CSName;
            }

            int count = 0;
            float Val = 0.0f;
            // Max and Min start at opposite extremes so the first charted value replaces both; if
            // nothing is charted they stay there and are what m_HisMax and m_HisMin receive.
            float Max = -30000.0f;
            float Min = 30000.0f;
            long startTime = 0;
            long endTime = 0;
            int TotalD = 0;
            // time_start1 stays at the local-time form of 1970-01-01 and is the base for the start
            // and end times in the title; time_start is recomputed for each row.
            DateTime time_start = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            DateTime time_start1;
            time_start1 = time_start;
            TotalD = 0;
            // Steps one day (86400 s) at a time from t1 and opens each day's file that exists, from
            // t1's day to t2's day: 23:50 to 00:10 reads both days. Days whose file is missing are
            // skipped without error.
            while (TotalD <= t2 / 1440 / 60 - t1 / 1440 / 60)
            {
                if (true == SetDataPath(t1 + TotalD * 1440 * 60))
                {
                    m_DBConnect = new OleDbConnection(m_DBConn);
                    m_DBConnect.Open();

                    OleDbCommand oCmd = m_DBConnect.CreateCommand();

                    // Name is concatenated into the query as a column name, and the time bounds
                    // filter each day file; rows come back in id order within a file.
                    oCmd.CommandText = "select id,DataTime, " + Name + " from D1 where DataTime >= " + t1 + " and DataTime <= " + t2 + " order by id asc";
                    OleDbDataReader myReader = oCmd.ExecuteReader();
                    int ID = 0;
                    int Time1 = 0;
                    string data;
                    while (myReader.Read())//记录集刚出来时，指针指在数据行第一行的上方
                    {
                        ID = (int)myReader.GetValue(0);
                        Time1 = (int)myReader.GetValue(1);
                        data = myReader.GetValue(2).ToString();
                        time_start = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                        time_start = time_start.AddSeconds(Time1);
                        string[] Dims;
                        // The stored text splits on '|' into one entry per channel, so Dims[k]
                        // goes to grid cell 2 + k and chart series k; a row must hold at most 48
                        // entries to fit the 48 series.
                        Dims = data.Split(('|'));
                        if (Dims.Length != 0)
                        {
                            int r = GridViewParm.Rows.Add();
                            GridViewParm.Rows[r].Cells[0].Value = ID;
                            GridViewParm.Rows[r].Cells[1].Value = time_start;
                            int i2 = 0;
                            for (i2 = 0; i2 < Dims.Length; i2++)
                            {
                                GridViewParm.Rows[r].Cells[2 + i2].Value = Dims[i2];
                                {
                                    try
                                    {
                                        // Text that does not parse as a float becomes 30000, and
                                        // any value of 30000 or more, which includes the 30000 and
                                        // 30001 written for devices in error, is shown in the grid
                                        // but left out of the chart and of Max and Min.
                                        Val = float.Parse(Dims[i2]);
                                    }
                                    catch
                                    {
                                        Val = 30000.0f;
                                    }
                                    if (Val < 30000.0f)
                                    {
                                        // On the first row read, each series that gets a valid
                                        // value is emptied, the point added just before Clear
                                        // going with the rest, and the start and end times are set
                                        // to that row's time.
                                        if ((count == 0) && (Dims.Length != 0))
                                        {
                                            ChartMain.Series[i2].Points.AddXY(time_start1.AddSeconds((Time1 / 60) * 60), Val);
                                            ChartMain.Series[i2].Points.Clear();
                                            startTime = Time1;
                                            endTime = Time1;
                                        }
                                        // Only rows whose time is not earlier than the latest
                                        // charted time add points, so each series stays ordered by
                                        // time; an older row appears in the grid only. Disabled
                                        // series get no points and do not affect Max and Min.
                                        if (Time1 >= endTime) //历史比当前小，则要更新最新历史值
                                        {
                                            endTime = Time1;
                                            //判断硬件是否建立
                                            if (ChartMain.Series[i2].Enabled)
                                            {
                                                if (Dims.Length != 0)
                                                {
                                                    ChartMain.Series[i2].Points.AddXY(time_start, Val);
                                                }
                                                if (Max < Val)
                                                {
                                                    Max = Val;
                                                }
                                                if (Min > Val)
                                                {
                                                    Min = Val;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // count rises once per row read and is the value returned.
                            count++;
                        }
                    }
                    m_DBConnect.Close();
                }
                TotalD++;
            }

            try
            {
                // Example: if every charted value is 25, Max and Min are both 25, both helpers
                // return 25, and the check below widens the axis to 15 .. 35.
                float mA = GetMaxValue(Max, Min);
                float mi = GetMinValue(Max, Min);
                m_HisMax = Max;
                m_HisMin = Min;
                if (mi >= mA)
                {
                    // mi - (mi - mA) - 10 simplifies to mA - 10, so an empty or inverted range
                    // becomes 20 wide, from mA - 10 to mA + 10.
                    mi = mi - (mi - mA) - 10.0f;
                    mA = mA + 10.0f;
                }

                //m_MaxValue是固定上限值 下限我们采用方式2的方式显示
                if (m_AutoScaleSize == 1)
                {
                    // Only m_AutoScaleSize 1 uses the computed limits; any other value applies the
                    // fixed m_MaxValue and m_MinValue from the settings.
                    ChartMain.ChartAreas[0].AxisY.Maximum = mA;
                    ChartMain.ChartAreas[0].AxisY.Minimum = mi;
                }
                else
                {
                    ChartMain.ChartAreas[0].AxisY.Maximum = m_MaxValue;
                    ChartMain.ChartAreas[0].AxisY.Minimum = m_MinValue;
                }
                // The title holds the start and end time from time_start1 and the maximum and
                // minimum with three decimals, and goes into Titles[1]; any exception in this
                // block, from the helpers, the axes or the title, is ignored and the row count is
                // still returned.
                string date1 = "开始时间:";
                date1 = date1 + time_start1.AddSeconds(startTime);
                date1 = date1 + " 结束时间:";
                date1 = date1 + time_start1.AddSeconds(endTime);
                date1 = date1 + " 最大值:";
                date1 = date1 + Max.ToString("0.000");
                date1 = date1 + " 最小值:";
                date1 = date1 + Min.ToString("0.000");

                ChartMain.Titles[1].Text = date1;
            }
            catch
            {

            }

            return count;
        }

        public static void CheckFile()
        {
        }

        /// <summary>
        /// Always repoints m_DBConn at Record&lt;day&gt;.bda for the day of nTime (nTime / 86400),
        /// even when that file does not exist, and reports whether it exists. Example: nTime 172800
        /// gives day 2 and Record2.bda. ReadRecord and DeleteData open m_DBConn only when this
        /// returns true.
        /// </summary>
        public static bool SetDataPath(int nTime)
        {
            int day = nTime / 1440 / 60;
            String strPath = m_exePath + "\\Record" + day.ToString() + ".bda";
            m_DBConn = "provider=microsoft.jet.oledb.4.0;data source=" + m_exePath + "\\Record" + day.ToString() + ".bda";
            if (!System.IO.File.Exists(strPath))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Points m_DBConn at today's day file and creates it from the template Record.bda in the
        /// working directory when it is missing; File.Copy throws if the template itself is absent.
        /// </summary>
        public static void SetDataPath()
        {
            int day = GetCreatetime() / 1440 / 60;
            String strPath = m_exePath + "\\Record" + day.ToString() + ".bda";
            m_DBConn = "provider=microsoft.jet.oledb.4.0;data source=" + m_exePath + "\\Record" + day.ToString() + ".bda";
            String strPath2 = m_exePath + "\\Record.bda";
            // An existing day file is never overwritten; only a missing one is created.
            if (!System.IO.File.Exists(strPath))
            {
                System.IO.File.Copy(strPath2, strPath, false);
            }
        }

        /// <summary>
        /// 记录数据: one row of D1 in today's record file - DataTime, and for each device in use its
        /// channel values joined with '|' in column TH(slot + 1), 30001 for a device in error as
        /// AddRealValue writes it.
        /// </summary>
        public static void AddRecord()
        {
            // SetDataPath runs first so the insert goes into today's file, created from the
            // template if this is the day's first record.
            SetDataPath();
            OleDbCommand Command = new OleDbCommand();
            string cols = "DataTime";
            string marks = "?";
            // Parameters are bound by position, so DataTime is added first and each device's text
            // follows in the same order its TH column and ? are appended.
            Command.Parameters.AddWithValue("@DataTime", GetCreatetime());
            for (int i = 0; i < m_HardNum; i++)
            {
                if (m_Hard[i].IsUse == 1)
                {
                    string data = "";
                    for (int j = 0; j < m_Hard[i].HardMaxChannel; j++)
                    {
                        // Values use float.ToString() with no format and are joined with '|', and
                        // only slots below m_HardNum are scanned. Example: if slot 2 is the only
                        // used device and its two channels read 12.5 and 13, the statement is
                        // insert into D1 (DataTime,TH3) values (?,?) with TH3 holding "12.5|13";
                        // with no used device only DataTime is inserted.
                        float Val = (m_Hard[i].ErrorNum < 8) ? m_Hard[i].m_HardCS[j].CSValue : 30001.0f;
                        data += (j == 0 ? "" : "|") + Val.ToString();
                    }
                    cols += ",TH" + (i + 1);
                    marks += ",?";
                    Command.Parameters.AddWithValue("@TH" + (i + 1), data);
                }
            }
            m_DBConnect = new OleDbConnection(m_DBConn);
            m_DBConnect.Open();
            Command.CommandText = "insert into D1 (" + cols + ") values (" + marks + ")";
            Command.Connection = m_DBConnect;
            Command.ExecuteNonQuery();
            m_DBConnect.Close();
        }
    }
}
