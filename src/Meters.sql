-- 配置数据库 Meters.bda (SQLite through the Jet stand-in). Column order and types follow the
-- readers in App.cs: INT reads as Int32, SMALLINT as Int16, REAL as Single.
CREATE TABLE DriverInfo (
    ID INTEGER PRIMARY KEY, DriverName TEXT, DriverType SMALLINT, DriverSleep SMALLINT,
    DriverTag1 TEXT, DriverTag2 TEXT, DriverTag3 TEXT, DriverTag4 TEXT, DriverTag5 TEXT, DriverTag6 TEXT,
    DriverTag7 TEXT, DriverTag8 TEXT, DriverTag9 TEXT, DriverTag10 TEXT, DriverTag11 TEXT, DriverTag12 TEXT,
    DriverTag13 TEXT, DriverTag14 TEXT, DriverTag15 TEXT, DriverTag16 TEXT, DriverTag17 TEXT, DriverTag18 TEXT,
    DriverTag19 TEXT, DriverTag20 TEXT, DriverTag21 TEXT, DriverTag22 TEXT, DriverTag23 TEXT, DriverTag24 TEXT,
    DriverTag25 TEXT, DriverTag26 TEXT, DriverTag27 TEXT, DriverTag28 TEXT, DriverTag29 TEXT, DriverTag30 TEXT,
    DriverTag31 TEXT, DriverTag32 TEXT,
    baud INT, stopbit INT, IsUse INT, MaxChannel INT
);

CREATE TABLE DriverCS (
    ID INTEGER PRIMARY KEY, DriverID INT, RegAddr INT, FunctionCode INT, DataPoint INT, DataPointEx INT DEFAULT 0,
    RegType INT, RegChannel INT, RegGroupEx INT DEFAULT 0, RunRegValue INT DEFAULT 0, StopRegValue INT DEFAULT 0,
    PauseRegValue INT DEFAULT 0, RegName TEXT, RegLen INT, ods INT DEFAULT 0, md INT DEFAULT 0, IsUse INT,
    MaxValue REAL, MinValue REAL, ALMH REAL, ALML REAL,
    RunAddr INT, RunValue INT DEFAULT 1, StopValue INT DEFAULT 0, AutoAddr INT, AutoVaule INT DEFAULT 1,
    ManualValue INT DEFAULT 0, PowerAddr INT, PowerValue INT DEFAULT 0
);

CREATE TABLE Hard (
    ID INTEGER PRIMARY KEY, HardName TEXT, Baud INT, Bit INT, StopBit INT, CrcBit INT, Comport TEXT, NetIp TEXT,
    NetPort INT, DriverType INT, DiverId INT, ErrorNum INT, HardMaxChannel INT, IsUse INT, Addr INT
);

CREATE TABLE HardCS (
    ID INTEGER PRIMARY KEY, HardId INT, CSID INT, CSValue REAL DEFAULT 0, CSWriteValue REAL DEFAULT 0,
    CSbWriteValue INT DEFAULT 0, CSUnit TEXT DEFAULT '', CSDescription TEXT DEFAULT '', CSName TEXT,
    CSDataPoint INT DEFAULT 0, CSFloat REAL DEFAULT 0, IsUse INT,
    DriverID INT, RegAddr INT, FunctionCode INT, DataPoint INT, DataPointEx INT, RegType INT, RegChannel INT,
    RegGroupEx INT, RunRegValue INT, StopRegValue INT, PauseRegValue INT, RegName TEXT, RegLen INT, ods INT, md INT,
    MaxValue REAL, MinValue REAL, ALMH REAL, ALML REAL, RunAddr INT, RunValue INT, StopValue INT,
    AutoAddr INT, AutoVaule INT, ManualValue INT, PowerAddr INT, PowerValue INT
);

CREATE TABLE SystemInfo (
    ID INTEGER PRIMARY KEY, SaveTime INT, Language INT, MeterHeight INT, MeterWidth INT, TextColor INT,
    BackColor INT, FontSize INT, AutoScaleSize INT, MaxValue REAL, MinValue REAL, ChartTime INT, CColor INT,
    NameFontSize INT, AutoChartColor INT, MeterBigWidth INT, MeterBigHeight INT,
    c1 INT, c2 INT, c3 INT, c4 INT, c5 INT, c6 INT, c7 INT, c8 INT, c9 INT, c10 INT, c11 INT, c12 INT, c13 INT,
    c14 INT, c15 INT, c16 INT, c17 INT, c18 INT, c19 INT, c20 INT, c21 INT, c22 INT, c23 INT, c24 INT, c25 INT,
    c26 INT, c27 INT, c28 INT, c29 INT, c30 INT, c31 INT, c32 INT,
    TagNums INT, AdTime INT, MeterTextColor INT, MeterBackColor INT, MeterDesColor INT, OnShow INT, OnControl INT,
    Pwd INT
);

CREATE TABLE AlarmInfo (ID INTEGER PRIMARY KEY, F1 TEXT, F2 TEXT, F3 TEXT, F4 TEXT, F5 TEXT, F6 TEXT);

CREATE TABLE PV (id INTEGER PRIMARY KEY, IsUse SMALLINT, HardIndex SMALLINT, CSIndex SMALLINT);

-- 150 unused device slots, named as App.ClearHard names a freed slot; ErrorNum 10 as InitDataBase
-- sets it, so nothing counts as read until a reply comes.
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 149)
INSERT INTO Hard (ID, HardName, Baud, Bit, StopBit, CrcBit, Comport, NetIp, NetPort, DriverType, DiverId, ErrorNum,
                  HardMaxChannel, IsUse, Addr)
SELECT i + 1, 'Hard' || i, 9600, 8, 1, 0, '', '', 0, 0, 0, 10, 1, 0, 1 FROM n;

-- The defaults of App's fields; the colours are opaque ones, so that texts are visible.
INSERT INTO SystemInfo VALUES (1, 0, 0, 80, 200, -16777216, -1, 12, 0, 0, 0, 5, -1, 10, 1, 140, 60,
    -65536, -16776961, -16744448, -5952982, -16777077, -16751616, -7667712, -256, -7077677, -4343957, -7667573,
    -29696, -1468806, -7357301, -12042869, -9543, -4684277, -329006, -16181, -8355712, -32, -16711936, -13447886,
    -65281, -7114533, -12799119, -8689426, -16713062, -12004916, -655366, -16744320, -2461482,
    128, 0, -16711936, -16777216, -1, 0, 0, 87654321);

INSERT INTO AlarmInfo VALUES (1, '', '', '', '', '', '');

-- Drivers. RegName is "English|简体|繁體"; a row with RegLen 0 is filled by the block read of the
-- row before it. RunAddr/AutoAddr/PowerAddr -1: no run, auto or power registers.
INSERT INTO DriverInfo (ID, DriverName, DriverType, DriverSleep, baud, stopbit, IsUse, MaxChannel) VALUES
    (1, 'Modbus RTU', 0, 100, 9600, 1, 1, 4),
    (2, 'AI-3 PV/SV', 3, 100, 9600, 2, 1, 1),
    (3, 'AI-4 6CH', 4, 100, 9600, 2, 1, 6),
    (4, 'AI-5 6CH', 5, 100, 9600, 2, 1, 6),
    (5, 'AI-6 PV/SV', 6, 100, 9600, 2, 1, 1);

-- Modbus RTU: one read of registers 0-3 fills the four channels; the setpoint is register 10,
-- and its row names the run (20), auto (21) and power (22) registers of 控制设置, with the
-- columns' default run/stop (1/0) and auto/manual (1/0) values.
-- The AIBUS-like types address 0x80 + Addr (FunctionCode 128) and read PV, SV and the rest as
-- the replies of SendCom/ReciveCom carry them; ods 1 marks an internal parameter that is read.
INSERT INTO DriverCS (DriverID, RegAddr, FunctionCode, DataPoint, RegType, RegChannel, RegName, RegLen, ods, IsUse,
                      MaxValue, MinValue, ALMH, ALML, RunAddr, AutoAddr, PowerAddr) VALUES
    (1, 0, 3, 1, 0, 0, 'CH1|通道1|通道1', 4, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (1, 1, 3, 1, 0, 1, 'CH2|通道2|通道2', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (1, 2, 3, 1, 0, 2, 'CH3|通道3|通道3', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (1, 3, 3, 1, 0, 3, 'CH4|通道4|通道4', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (1, 10, 3, 1, 1, -1, 'SV|设定值|設定值', 1, 0, 1, 100, 0, 100, 0, 20, 21, 22),
    (2, 0, 128, 1, 0, 0, 'PV|测量值|測量值', 2, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (2, 1, 128, 1, 1, -1, 'SV|设定值|設定值', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (3, 0, 128, 1, 0, 0, 'CH1|通道1|通道1', 6, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (3, 1, 128, 1, 0, 1, 'CH2|通道2|通道2', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (3, 2, 128, 1, 0, 2, 'CH3|通道3|通道3', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (3, 3, 128, 1, 0, 3, 'CH4|通道4|通道4', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (3, 4, 128, 1, 0, 4, 'CH5|通道5|通道5', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (3, 5, 128, 1, 0, 5, 'CH6|通道6|通道6', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (4, 0, 128, 1, 0, 0, 'CH1|通道1|通道1', 6, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (4, 1, 128, 1, 0, 1, 'CH2|通道2|通道2', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (4, 2, 128, 1, 0, 2, 'CH3|通道3|通道3', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (4, 3, 128, 1, 0, 3, 'CH4|通道4|通道4', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (4, 4, 128, 1, 0, 4, 'CH5|通道5|通道5', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (4, 5, 128, 1, 0, 5, 'CH6|通道6|通道6', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (5, 0, 128, 1, 0, 0, 'PV|测量值|測量值', 3, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (5, 1, 128, 1, 1, -1, 'SV|设定值|設定值', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (5, 2, 128, 0, 3, -1, 'MV|输出值|輸出值', 0, 0, 1, 100, 0, 100, 0, -1, -1, -1),
    (5, 10, 128, 1, 3, -1, 'HIAL|上限报警|上限報警', 1, 1, 1, 100, 0, 100, 0, -1, -1, -1);
