/*
 * Holds runtime diagnostic values of a network-to-FANUC module and fills them from a status byte
 * buffer. The static ParseFromArray copies counters, timers and status bytes into an instance the
 * caller already owns. It reads from positions named in DiacrisisOffset or from literal positions.
 * Multi-byte values are read either with BitConverter, in host byte order, or assembled low byte
 * first with shifts. The four-byte word at offset 120 is turned into one of three status texts,
 * and two string arrays hold texts for MQTT and FANUC connection states.
 */
using System;

namespace PriveLix
{
    /// <summary>
    /// 网口转FANUC (NET300_Fnc)诊断信息文件类
    /// </summary>
    public class NET300_FNC_DiacrisisInfo
    {
        /// <summary>
        /// 串口1参数自动设置
        /// </summary>
        public byte X1_Auto;
        /// <summary>
        /// 串口1参数自动设置
        /// </summary>
        public byte X1_Brate, X1_Data, X1_Parity, X1_Stop;

        /// <summary>
        /// 串口2参数自动设置
        /// </summary>
        public byte X2_Auto;
        /// <summary>
        /// 串口2参数自动设置
        /// </summary>
        public byte X2_Brate, X2_Data, X2_Parity, X2_Stop;

        /// <summary>
        /// 串口3参数自动设置
        /// </summary>
        public byte X3_Auto;
        /// <summary>
        /// 串口3参数自动设置
        /// </summary>
        public byte X3_Brate, X3_Data, X3_Parity, X3_Stop;

        /// <summary>
        /// 强制使能
        /// </summary>
        public byte FORCE_ENABLE;

        /// <summary>
        /// PCB中转次数
        /// </summary>
        public ushort PCB_NULL_COUNT;

        public byte Tcp_count, Modbus_count;
        /// <summary>
        /// 串口1协议
        /// </summary>
        public byte X1Prot;

        #region 运行诊断值偏移
        /// <summary>
        /// 诊断值偏移
        /// </summary>
        public enum DiacrisisOffset
        {            
            Plctype = 9,//总是2个字节的unsigned short

            /// <summary>
            /// One byte at 29, followed by the two-byte PCB_NULL_COUNT at 30–31.
            /// </summary>
            FORCE_ENABLE = 29,   //强制使能

            PCB_NULL_COUNT = 30,
            /// <summary>
            /// Lan1Timer sits at 32–33 and Lan2Timer at 34–35, then WatchEnable is one byte at 36
            /// and TimerSet covers 38–39.
            /// </summary>
            Lan1Timer = 32, //Lan1Timer
            Lan2Timer = 34, //Lan2Timer
            WatchEnable = 36,    //看门狗使能
            TimerSet = 38,   //看门狗计时器设置               

            /// <summary>
            /// Two status bytes at 42 and 43, then four-byte counters every four bytes from 44 to
            /// 71.
            /// </summary>
            MQTT_COMMSTATUS = 42,  //MQTT通讯状态
            FANUC_COMMSTATUS = 43, //FANUC通讯状态

            MQTT_PUBLIC_COUNT = 44,  //MQTT发布次数
            MQTT_SUB_COUNT = 48, //MQTT订阅次数
            MQTT_RESPONSE_OK_COUNT = 52, //MQTTOK响应次数
            MQTT_RESPONSE_ERR_COUNT = 56,//MQTT通讯错误次数

            FANUC_REQUEST_COUNT = 60, //FANUC数据请求次数
            FANUC_RESPONSE_OK_COUNT = 64, //FANUC数据响应成功次数
            FANUC_RESPONSE_ERR_COUNT = 68, //FANUC通讯错误次数                    

            /// <summary>
            /// Two-byte reconnect counters at 72–73 and 74–75.
            /// </summary>
            MQTT_RECONNECT_COUNT = 72, //MQTT重连计数
            FANUC_RECONNECT_COUNT = 74, //FANUC通讯重连次数

            /// <summary>
            /// Sixteen four-byte counters alternate between LAN1 and LAN2 from 256 to 319, so the
            /// buffer must hold at least 320 bytes.
            /// </summary>
            LAN1Count1 = 256,
            LAN2Count1 = 260,
            LAN1Count2 = 264,
            LAN2Count2 = 268,
            LAN1Count3 = 272,
            LAN2Count3 = 276,
            LAN1Count4 = 280,
            LAN2Count4 = 284,
            LAN1Count5 = 288,
            LAN2Count5 = 292,
            LAN1Count6 = 296,
            LAN2Count6 = 300,
            LAN1Count7 = 304,
            LAN2Count7 = 308,
            LAN1Count8 = 312,
            LAN2Count8 = 316,

            /// <summary>
            /// Four bytes at 96–99.
            /// </summary>
            RunningTime = 96,
            /// <summary>
            /// X1ComError to X3ComError have the values 100, 104 and 108, the same range
            /// ParseFromArray reads into the lan2_* packet counters. LAN2_RXTX also equals 100.
            /// </summary>
            X1ComError = 100,
            X2ComError = 104,
            X3ComError = 108,
            /// <summary>
            /// The four-byte word at 120–123 that ParseFromArray maps to Plc_type_str.
            /// </summary>
            Plc_type_str = 120,
            /// <summary>
            /// 76 starts the LAN1 block: three four-byte counters at 76, 80 and 84, then Lan1Count
            /// at 88 and TcpTotalCount at 89.
            /// </summary>
            LAN1_RXTX = 76,
            TcpTotalCount = 89,
            LAN2_RXTX = 100,

            /// <summary>
            /// Four-byte reset counters at 124, 128, 132 and 136.
            /// </summary>
            SYS_RST = 124,

            LAN1_RST = 128,
            LAN2_RST = 132,

            NOMEMP_RESET = 136,

            /// <summary>
            /// MEMP_COUNT_SET covers the nine bytes 140–148 and MEMP_COUNT the nine bytes 149–157.
            /// </summary>
            MEMP_COUNT_SET = 140,
            MEMP_COUNT = 149,

            /// <summary>
            /// One-byte TCP counts at 158–160. Byte 161 is not read.
            /// </summary>
            TcpActiveCount = 158,    //当前TCP主动连接数
            TcpTwCount = 159,        //当前TCP被动连接数
            TcpBackCount = 160,      //当前TCP返回数据连接

            /// <summary>
            /// Four-byte counters at 162, 166 and 170, then the two-byte dynamic_count at 174–175.
            /// </summary>
            TcpServerCount = 162,    //TCP服务器连接计数
            TcpClientCount = 166,    //TcpClient总的连接请求次数
            TcpClientOKCount = 170,  //TcpClient总的连接成功次数

            dynamic_count = 174,     //Modbus的连接数目
        }
        #endregion

        /// <summary>
        /// Five texts at positions 0–4.
        /// </summary>
        public string[] MQTT_COMMSTATUS_ENUM = new string[]
        {
            "未连接",
            "连接成功",
            "正在连接...",
            "正在登录...",
            "正在订阅..."
        };

        /// <summary>
        /// Four texts at positions 0–3.
        /// </summary>
        public string[] FANUC_COMMSTATUS_ENUM = new string[]
        {
            "未连接",
            "连接成功",
            "正在连接...",
            "握手中..."
        };

        /// <summary>
        /// ParseFromArray copies this raw byte from offset 42 without comparing it with the length
        /// of MQTT_COMMSTATUS_ENUM.
        /// </summary>
        public byte mMQTT_COMMSTATUS;

        /// <summary>
        /// Raw byte from offset 43, copied the same way, with no check against
        /// FANUC_COMMSTATUS_ENUM.
        /// </summary>
        public byte mFANUC_COMMSTATUS;
        //2018.08.30 更新

        public uint mMQTT_PUBLIC_COUNT;
        public uint mMQTT_SUB_COUNT;
        public uint mMQTT_RESPONSE_OK_COUNT;
        public uint mMQTT_RESPONSE_ERR_COUNT;

        public uint mFANUC_REQUEST_COUNT;
        public uint mFANUC_RESPONSE_OK_COUNT;
        public uint mFANUC_RESPONSE_ERR_COUNT;    
        ///2018.08.30 更新
        public ushort mMQTT_RECONNECT_COUNT;
        public ushort mFANUC_RECONNECT_COUNT;

        /// <summary>
        /// 各计数
        /// </summary>
        public uint LAN1Count1, LAN1Count2, LAN1Count3, LAN1Count4 ,LAN1Count5, LAN1Count6, LAN1Count7, LAN1Count8;
        public uint LAN2Count1, LAN2Count2, LAN2Count3, LAN2Count4, LAN2Count5, LAN2Count6, LAN2Count7, LAN2Count8;
        /// <summary>
        /// 各时间
        /// </summary>
        public uint RunningTime;
        /// <summary>
        /// CNC模块通讯错误次数
        /// </summary>
        public uint  X1ComError,X2ComError,X3ComError;
        /// <summary>
        /// PLC类型
        /// </summary>
        public string Plc_type_str;

        //--------------------------------
        /// <summary>
        /// lan1端口收包计数
        /// </summary>
        public uint lan1_rx_packet_count;

        /// <summary>
        /// lan1端口收广播计数
        /// </summary>
        public uint lan1_rx_broadcast_count;
        /// <summary>
        /// lan1端口发包计数
        /// </summary>
        public uint lan1_tx_packet_count;
        /// <summary>
        /// Lan1链路计数
        /// </summary>
        public byte Lan1Count;
        /// <summary>
        /// lan2端口收包计数
        /// </summary>
        public uint lan2_rx_packet_count;
        /// <summary>
        /// lan2端口收广播计数
        /// </summary>
        public uint lan2_rx_broadcast_count;
        /// <summary>
        /// lan2端口发包计数
        /// </summary>
        public uint lan2_tx_packet_count;
        /// <summary>
        /// Lan2链路计数
        /// </summary>
        public byte Lan2Count;

        /// <summary>
        /// One byte from offset 89, inside the LAN1 block.
        /// </summary>
        public byte TcpTotalCount; //Tcp总的连接计数

        /// <summary>
        /// 系统(10/100M)网口图片复位计数
        /// </summary>
        public uint SysRstCount;
        /// <summary>
        /// 处理(工控)网口图片复位计数
        /// </summary>
        public uint Lan1RstCount;
        /// <summary>
        /// 控制(PLC)网口图片复位计数
        /// </summary>
        public uint Lan2RstCount;

        /// <summary>
        /// NoMemp未释放包计数器
        /// </summary>
        public uint NoMempRstCount;

        /// <summary>
        /// 内存计数器
        /// </summary>
        public byte[] MempCount = new byte[9];

        /// <summary>
        /// 内存计数器(设置值)
        /// </summary>
        public byte[] MempCountSet = new byte[9];

        /// <summary>
        /// Read with BitConverter from offsets 32 and 34.
        /// </summary>
        public ushort Lan1Timer, Lan2Timer;

        public ushort TimerSet;

        public byte WatchEnable;//看门狗使能

        public byte TcpActiveCount;//当前TCP主动连接数
        public byte TcpTwCount;//当前TCP被动连接数
        public byte TcpBackCount;//当前TCP返回数据连接

        public uint TcpServerCount;//TCP服务器连接计数
        public uint TcpClientCount;//TcpClient总的连接请求次数
        public uint TcpClientOKCount;//TcpClient总的连接成功次数

        public ushort dynamic_count; //Modbus的连接数目


        /// <summary>
        /// info must be an existing instance. The method only overwrites its fields and never
        /// replaces the reference, and members with no read below keep their previous values. The
        /// buffer must reach offset 319.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref NET300_FNC_DiacrisisInfo info)
        {
            //0.03.09新增
            info.mMQTT_COMMSTATUS = array[(int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.MQTT_COMMSTATUS];
            info.mFANUC_COMMSTATUS = array[(int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.FANUC_COMMSTATUS];
            // BitConverter reads these four-byte counters in host byte order, unlike the
            // shift-built values further down, which are always low byte first.
            info.mMQTT_PUBLIC_COUNT = BitConverter.ToUInt32(array, (int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.MQTT_PUBLIC_COUNT);
            info.mMQTT_SUB_COUNT = BitConverter.ToUInt32(array, (int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.MQTT_SUB_COUNT);
            info.mMQTT_RESPONSE_OK_COUNT = BitConverter.ToUInt32(array, (int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.MQTT_RESPONSE_OK_COUNT);
            info.mMQTT_RESPONSE_ERR_COUNT = BitConverter.ToUInt32(array, (int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.MQTT_RESPONSE_ERR_COUNT);
            info.mFANUC_REQUEST_COUNT = BitConverter.ToUInt32(array, (int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.FANUC_REQUEST_COUNT);

            info.mFANUC_RESPONSE_OK_COUNT = BitConverter.ToUInt32(array, (int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.FANUC_RESPONSE_OK_COUNT);
            info.mFANUC_RESPONSE_ERR_COUNT = BitConverter.ToUInt32(array, (int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.FANUC_RESPONSE_ERR_COUNT);

            // Two-byte reads at 72 and 74.
            info.mMQTT_RECONNECT_COUNT = BitConverter.ToUInt16(array, (int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.MQTT_RECONNECT_COUNT);
            info.mFANUC_RECONNECT_COUNT = BitConverter.ToUInt16(array, (int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.FANUC_RECONNECT_COUNT);
            //方式2012RAM增加                
            info.FORCE_ENABLE = array[(int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.FORCE_ENABLE];
            //1.1.7后新增
            info.PCB_NULL_COUNT = BitConverter.ToUInt16(array, (int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.PCB_NULL_COUNT);

            info.Lan1Timer = BitConverter.ToUInt16(array, (int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.Lan1Timer);
            info.Lan2Timer = BitConverter.ToUInt16(array, (int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.Lan2Timer);
            info.WatchEnable = array[(int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.WatchEnable];
            info.TimerSet = BitConverter.ToUInt16(array, (int)NET300_FNC_DiacrisisInfo.DiacrisisOffset.TimerSet);

            // Each byte is shifted into place and OR-ed into an int. A high byte of 0x80 or more
            // gives a negative int whose bits the uint cast keeps, so 01 00 00 80 becomes
            // 0x80000001 = 2147483649.
            info.LAN1Count1 = (uint)(array[(int)DiacrisisOffset.LAN1Count1] | array[(int)DiacrisisOffset.LAN1Count1 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count1 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count1 + 3] << 24);
            info.LAN1Count2 = (uint)(array[(int)DiacrisisOffset.LAN1Count2] | array[(int)DiacrisisOffset.LAN1Count2 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count2 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count2 + 3] << 24);
            info.LAN1Count3 = (uint)(array[(int)DiacrisisOffset.LAN1Count3] | array[(int)DiacrisisOffset.LAN1Count3 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count3 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count3 + 3] << 24);
            info.LAN1Count4 = (uint)(array[(int)DiacrisisOffset.LAN1Count4] | array[(int)DiacrisisOffset.LAN1Count4 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count4 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count4 + 3] << 24);
            info.LAN1Count5 = (uint)(array[(int)DiacrisisOffset.LAN1Count5] | array[(int)DiacrisisOffset.LAN1Count5 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count5 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count5 + 3] << 24);
            info.LAN1Count6 = (uint)(array[(int)DiacrisisOffset.LAN1Count6] | array[(int)DiacrisisOffset.LAN1Count6 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count6 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count6 + 3] << 24);
            info.LAN1Count7 = (uint)(array[(int)DiacrisisOffset.LAN1Count7] | array[(int)DiacrisisOffset.LAN1Count7 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count7 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count7 + 3] << 24);
            info.LAN1Count8 = (uint)(array[(int)DiacrisisOffset.LAN1Count8] | array[(int)DiacrisisOffset.LAN1Count8 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count8 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count8 + 3] << 24);

            info.LAN2Count1 = (uint)(array[(int)DiacrisisOffset.LAN2Count1] | array[(int)DiacrisisOffset.LAN2Count1 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count1 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count1 + 3] << 24);
            info.LAN2Count2 = (uint)(array[(int)DiacrisisOffset.LAN2Count2] | array[(int)DiacrisisOffset.LAN2Count2 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count2 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count2 + 3] << 24);
            info.LAN2Count3 = (uint)(array[(int)DiacrisisOffset.LAN2Count3] | array[(int)DiacrisisOffset.LAN2Count3 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count3 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count3 + 3] << 24);
            info.LAN2Count4 = (uint)(array[(int)DiacrisisOffset.LAN2Count4] | array[(int)DiacrisisOffset.LAN2Count4 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count4 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count4 + 3] << 24);
            info.LAN2Count5 = (uint)(array[(int)DiacrisisOffset.LAN2Count5] | array[(int)DiacrisisOffset.LAN2Count5 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count5 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count5 + 3] << 24);
            info.LAN2Count6 = (uint)(array[(int)DiacrisisOffset.LAN2Count6] | array[(int)DiacrisisOffset.LAN2Count6 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count6 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count6 + 3] << 24);
            info.LAN2Count7 = (uint)(array[(int)DiacrisisOffset.LAN2Count7] | array[(int)DiacrisisOffset.LAN2Count7 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count7 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count7 + 3] << 24);
            info.LAN2Count8 = (uint)(array[(int)DiacrisisOffset.LAN2Count8] | array[(int)DiacrisisOffset.LAN2Count8 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count8 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count8 + 3] << 24);

            // Four bytes at 96–99, assembled low byte first.
            info.RunningTime = (uint)(array[(int)DiacrisisOffset.RunningTime] | array[(int)DiacrisisOffset.RunningTime + 1] << 8 | array[(int)DiacrisisOffset.RunningTime + 2] << 16 | array[(int)DiacrisisOffset.RunningTime + 3] << 24);


            // Literal offsets that match LAN1_RXTX (76) and TcpTotalCount (89).
            info.lan1_rx_packet_count = BitConverter.ToUInt32(array, 76);
            info.lan1_rx_broadcast_count = BitConverter.ToUInt32(array, 80);
            info.lan1_tx_packet_count = BitConverter.ToUInt32(array, 84);
            info.Lan1Count = (byte)array[88];
            info.TcpTotalCount = (byte)array[89];

            // The LAN2 block uses 100–112, the same offsets that X1ComError to X3ComError name in
            // the enum.
            info.lan2_rx_packet_count = BitConverter.ToUInt32(array, 100);
            info.lan2_rx_broadcast_count = BitConverter.ToUInt32(array, 104);
            info.lan2_tx_packet_count = BitConverter.ToUInt32(array, 108);
            info.Lan2Count = (byte)array[112];



            // Literal offsets that match SYS_RST, LAN1_RST, LAN2_RST and NOMEMP_RESET.
            info.SysRstCount = BitConverter.ToUInt32(array, 124);
            info.Lan1RstCount = BitConverter.ToUInt32(array, 128);
            info.Lan2RstCount = BitConverter.ToUInt32(array, 132);

            info.NoMempRstCount = BitConverter.ToUInt32(array, 136);

            // Copies nine bytes each into the preallocated nine-byte arrays, which are reused
            // rather than replaced.
            System.Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT, info.MempCount, 0, 9);
            System.Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT_SET, info.MempCountSet, 0, 9);

            // Single bytes at 158, 159 and 160.
            info.TcpActiveCount = (byte)array[(int)DiacrisisOffset.TcpActiveCount];
            info.TcpTwCount = (byte)array[(int)DiacrisisOffset.TcpTwCount];
            info.TcpBackCount = (byte)array[(int)DiacrisisOffset.TcpBackCount];
            info.TcpServerCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpServerCount);
            info.TcpClientCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpClientCount);
            info.TcpClientOKCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpClientOKCount);


            // Two bytes at 174–175.
            info.dynamic_count = BitConverter.ToUInt16(array, (int)DiacrisisOffset.dynamic_count);//动态连接数

            UInt32 temp_runing_force = 0;
            // Assembled low byte first from 120–123. Matching 0xEEEEEEEE needs EE in every one of
            // the four bytes.
            temp_runing_force = (UInt32)(array[(int)DiacrisisOffset.Plc_type_str]
                | array[(int)DiacrisisOffset.Plc_type_str + 1] << 8
                | array[(int)DiacrisisOffset.Plc_type_str + 2] << 16
                | array[(int)DiacrisisOffset.Plc_type_str + 3] << 24);


            // Exactly two patterns are recognised. Any other value, including zero, yields the
            // third text.
            if (temp_runing_force == 0xeeeeeeeeu)
            {
                info.Plc_type_str = "正在同步标签...";
            }
            else if (temp_runing_force == 0xccccccccu)
            {
                info.Plc_type_str = "运行";
            }
            else
            {
                info.Plc_type_str = "错误";
            }
        }

    }
}
