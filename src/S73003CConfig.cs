/*
 * Holds a device's configuration, converts it to and from a flat byte image, and decodes a
 * separate diagnostics byte image. Public fields carry the values. The set-only properties check
 * text or codes before storing them into those fields, and throw an Exception with a message on
 * bad input. ParseFromArray builds a new configuration from bytes 0–99 of a buffer, and
 * SaveToArray writes the same fields back at the same positions into a buffer of at least 512
 * bytes. Multi-byte numbers are little-endian throughout, and S73003CDiacrisisInfo.ParseFromArray
 * fills an existing instance with a device list, baud rates and 32-bit counters read from fixed
 * positions.
 */
using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// Every field has a default, so a new instance already holds mode 1, highest address 32, both
    /// baud codes 0xFF, address interval 10, send interval 10, timeout 2000 and 3 retries; IP, Mask
    /// and Gate start empty and must be given dotted text before SaveToArray.
    /// </summary>
    public class S73003CConfig
    {
        /// <summary>
        /// Byte positions of each field within the configuration image; they match the indices
        /// hard-coded in ParseFromArray and SaveToArray, so a layout change has to be made in all
        /// three places.
        /// </summary>
        public enum ConfigOffset
        {
            /// <summary>
            /// IP, mask and gateway each take four bytes, one per dotted octet.
            /// </summary>
            IP_ADDRESS = 0x0,//IP地址
            NETMASK_ADDRESS = 0x4,//子网掩码
            GATEWAY_ADDRESS = 0x8,//网关

            /// <summary>
            /// Two bytes, low byte at 0x0C and high byte at 0x0D.
            /// </summary>
            DEVICE_TYPE = 0x0C,//设备类型
            X1_MASTER_ID = 0x0E,//网络地址
            TCP_PLC_ADDR =0x0F,//s7 tcpIp地址
            DEV_MODE = 0x10,//网络模式
            DEV_MAX_ID = 0x11,//最高网络地址

            X1_BRATE = 0x12,//X1波特率
            X2_BRATE = 0x13,//X2波特率
            DEVICE_DESC = 0x14,//设备名称
            /// <summary>
            /// Ten 16-bit entries covering 0x40–0x53.
            /// </summary>
            MODBUS_MAP = 0x40,//Modbus地址池
            SLOT_SEL = 0x54,//槽位开关
            MODBUS_MAP_OPEN = 0x55,//使用modbus地址池
            ADDR_INTERT = 0x56,//地址间隔

            X3_Mode = 0x57,//X3模式
            X3_ModbusBRate = 0x58,//X3远程Modbus 波特率
            X3_Databits = 0x59,//X3数据位
            X3_Pairty = 0x5A,//X3奇偶校验
            X3_Stop = 0x5B,//X3停止位

            /* X3 Range */
            X3_SendInterval = 0x5C,//X3
            X3_Timeout = 0x5E,//X3
            X3_RetryCount = 0x60,//X3
            S7_Conn_EN= 0x61,//s7 tcp使能
            X3_Modbus_SlaveId = 0x62,//X3环境采集时的设备id
            X3_PLC_Id=0x63,//plc id
        }

        public byte X1_Master_Id = 0;//模块地址
        public byte Slot_Sel = 0;//槽位开关
        public byte ModbusMapOpen = 0;//是否使用modbus地址池
        public UInt16 Device_Type = 0;//设备类型
        public byte X3_Mode = 0;//x3模式
        public byte X3_ModbusBRate = 0;//x3远程模式波特率
        public byte X3_Databits = 0;//X3数据位
        public byte X3_Pairty = 0;//X3奇偶校验
        public byte X3_Stop = 0;//X3停止位
        public byte S7_Conn_EN = 0;//S7 tcp使能
        public byte X3_Modbus_SlaveId = 0;//x3环境采集的地址

        public byte X3_PLC_Id = 0;//plc id
        public string IP = "";//ip地址
        public string Mask = "";//掩码
        public string Gate = "";//网关
        public byte TCP_PLC_Addr = 2;//s7 ＩＰ地址

        public byte X1_Device_Mode = 1;//协议模式
        public byte Device_Max_Addr = 32;//最高地址
        public byte X1_BRate = 0xFF;//X1波特率
        public byte X2_BRate = 0xFF;//X2波特率

        /// <summary>
        /// The length of ten is relied on by both ParseFromArray and SaveToArray, which index
        /// entries 0–9 directly.
        /// </summary>
        public UInt16[] ModbusMap = new UInt16[10];//modbus地址池
        public string Device_Desc = "";//设备名称

        public byte Addr_Interval = 10;//地址间隔
        public UInt16 X3_SendInterval = 10;//发送间隔
        public UInt16 X3_Timeout = 2000;//超时时间 ms单位
        public byte X3_RetryCount = 3;//重试次数

        /* ============================== 参数校验 =============================== */

        /// <summary>
        /// ip地址格式 [ipv4]
        /// </summary>
        /// <param name="sip">ip地址</param>
        /// <returns>按照byte返回ip</returns>
        /// <exception cref="Exception"></exception>
        public Byte[] IpToBytes(string sip)
        {
            // Split yields one element per dot, so "1.2.3" or "1.2.3.4.5" fail the count check; an
            // empty part such as "1..2.3" passes the count but fails conversion below.
            string[] adds = sip.Split('.');
            if (adds.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] SNArray = new byte[adds.Length];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    // Convert.ToByte parses decimal text within 0–255; "256" overflows and "a"
                    // fails format, and both are re-thrown with the same generic message. Leading
                    // zeros are accepted, so "010" gives 10.
                    SNArray[i] = Convert.ToByte(adds[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return SNArray;
        }

        public string setIP
        {
            set
            {
                try
                {
                    byte[] nip = IpToBytes(value);
                    if (nip[0] == 0 || nip[0] > 0xDF)
                    {
                        throw new Exception("IP地址:第一位必须在 1 到 223之间");
                    }
                    IP = value;
                }
                catch (System.Exception ex)
                {
                    // Any failure inside, including format errors from IpToBytes, surfaces with an
                    // IP prefix, and IP keeps its previous value.
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }

        public string setMask
        {
            set
            {
                try
                {
                    byte[] nmask = IpToBytes(value);
                    if (nmask[0] == 0 && nmask[1] == 0 && nmask[2] == 0 && nmask[3] == 0)
                    {
                        throw new Exception("子网掩码:输入错误");
                    }
                    Mask = value;
                }
                catch (System.Exception ex)
                {
                    throw new Exception("子网掩码:" + ex.Message);

                }
            }
        }
        public string setGate
        {
            set
            {
                try
                {
                    // Only the dotted four-byte format is checked; the parsed bytes are discarded
                    // and the text is stored unchanged.
                    IpToBytes(value);
                    Gate = value;
                }
                catch (System.Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }

        public string setX1_Master_Id
        {
            set
            {
                try
                {
                    // A value like "200" passes Convert but fails the 126 limit, while "300" or
                    // "x" throw inside Convert; both paths end in the same range message and leave
                    // the field unchanged.
                    byte id = Convert.ToByte(value);
                    if (id >= 0 && id <= 126)
                    {
                        X1_Master_Id = id;
                    }
                    else
                    {
                        throw new Exception("模块地址范围 0-126");
                    }
                }
                catch
                {
                    throw new Exception("模块地址范围 0-126");
                }
            }
        }

        public string setTCP_PLC_Addr
        {
            set
            {
                try
                {
                    // Same parsing and 0–126 limit as the module address; before any set the field
                    // holds 2.
                    byte id = Convert.ToByte(value);
                    if (id >= 0 && id <= 126)
                    {
                        TCP_PLC_Addr = id;
                    }
                    else
                    {
                        throw new Exception("S7tcp地址范围 0-126");
                    }
                }
                catch
                {
                    throw new Exception("S7tcp地址范围 0 -126");
                }
            } 
        }

        public byte setX1_Device_Mode
        {
            set
            {
                // Only codes 0–3 are stored; the byte type already excludes negatives.
                if(value >= 0&&value<=3)
                {
                    X1_Device_Mode = value;
                }
                else
                {
                    throw new Exception("协议模式不支持");
                }
            }
        }

        public string setDevice_Max_Addr
        {
            set
            {
                try
                {
                    // Zero is rejected here, unlike the module address, which allows 0.
                    byte id = Convert.ToByte(value);
                    if (id >= 1 && id <= 126)
                    {
                        Device_Max_Addr = id;
                    }
                    else
                    {
                        throw new Exception("最高地址范围 1-126");
                    }
                }
                catch
                {
                    throw new Exception("最高地址范围 1-126");
                }
            }
        }


        public string setDevice_Addr_Interval
        {
            set
            {
                try
                {
                    byte id = Convert.ToByte(value);
                    // Accepts 1–100; parse failures and out-of-range values give the same message.
                    if (id >= 1 && id <= 100)
                    {
                        Addr_Interval = id;
                    }
                    else
                    {
                        throw new Exception("地址间隔范围 1-100");
                    }
                }
                catch
                {
                    throw new Exception("地址间隔范围 1-100");
                }
            }
        }


        public byte setX1_BRate
        {
            set
            {
                // Codes 0–8 plus 0xFF are accepted; 0xFF is also the field's default.
                if ((value >= 0 && value <= 8) || value == 0xFF)
                {
                    X1_BRate = value;
                }
                else
                {
                    throw new Exception("X1波特率 9600-12M,0xFF ");
                }
            }
        }

        public byte setX2_BRate
        {
            set
            {
                // Same accepted code set as X1.
                if ((value >= 0 && value <= 8) || value == 0xFF)
                {
                    X2_BRate = value;
                }
                else
                {
                    throw new Exception("X2波特率 9600-12M,0xFF ");
                }
            }
        }

        public string setDevice_Type
        {
            set
            {
                // The text must be exactly four characters, read as two decimal pairs: "0102"
                // gives (1 << 8) | 2 = 0x0102, and "1234" gives (12 << 8) | 34 = 0x0C22. Non-digit
                // pairs throw in Convert and are reported as a device type error.
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }

                try
                {
                    Device_Type = (UInt16)(Convert.ToByte(value.Substring(0, 2)) << 8);
                    // The OR fills only the low byte next to the high byte assigned just above; if
                    // this second conversion throws, Device_Type already holds the new high byte.
                    Device_Type |= Convert.ToByte(value.Substring(2, 2));
                }
                catch
                {
                    throw new Exception("设备类型错误");
                }

            }
        }

        public string setDevice_Desc
        {
            set
            {
                // The limit counts UTF-8 bytes, matching the 32-byte description slot at 0x14: ten
                // CJK characters take 30 bytes and pass, eleven take 33 and are rejected.
                if(Encoding.UTF8.GetBytes(value).Length>32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }

        /// <summary>
        /// 从buffer解析配置
        /// </summary>
        /// <param name="arrayData">buffer</param>
        /// <returns>配置</returns>
        public static S73003CConfig ParseFromArray(byte[] arrayData)
        {
            // The buffer must hold at least 100 bytes, since the highest index read is 99; no
            // value is range-checked, so codes the setters would reject are stored as they are.
            S73003CConfig config = new S73003CConfig();

            config.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3];
            config.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            config.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            // Low byte first: byte 12 = 0x02 and byte 13 = 0x01 give 0x0102.
            config.Device_Type = (UInt16)((arrayData[13] << 8) | arrayData[12]);
            config.X1_Master_Id = arrayData[14];
            config.TCP_PLC_Addr = arrayData[15];

            config.X1_Device_Mode = arrayData[16];
            config.Device_Max_Addr = arrayData[17];
            config.X1_BRate = arrayData[18];
            config.X2_BRate = arrayData[19];
            // The 32 description bytes are decoded as UTF-8 and NUL padding is trimmed from both
            // ends.
            config.Device_Desc = Encoding.UTF8.GetString(arrayData, 20, 32).Trim('\0');


            // Bytes 52–63, between the description and the Modbus map, are not read.
            config.Slot_Sel = arrayData[84];
            config.ModbusMapOpen = arrayData[85];
            config.Addr_Interval = arrayData[86];

            config.X3_ModbusBRate = arrayData[88];
            config.X3_Mode = arrayData[87];
            config.X3_Pairty = arrayData[90];
            config.X3_Databits = arrayData[89];
            config.X3_Stop = arrayData[91];
            // E.g. bytes 0x0A 0x00 give 10, and timeout bytes 0xD0 0x07 give 2000.
            config.X3_SendInterval = (UInt16)((arrayData[93] << 8) | arrayData[92]);
            config.X3_Timeout = (UInt16)((arrayData[95] << 8) | arrayData[94]);
            config.X3_RetryCount = arrayData[96];
            config.S7_Conn_EN = arrayData[97];
            config.X3_Modbus_SlaveId = arrayData[98];
            config.X3_PLC_Id = arrayData[99];
            //modbus地址池
            for (int i = 0; i < 10; i++)
            {
                // Entry i occupies bytes 64+2i (low) and 65+2i (high), so entry 9 ends at byte 83.
                config.ModbusMap[i] = (UInt16)(arrayData[64 + 2 * i] | (arrayData[64 + 2 * i + 1] << 8));
            }
            return config;
        }

        public void SaveToArray(byte[] arrayData)
        {
            // Bytes not assigned below (52–63 and 100–507) keep whatever the caller's buffer
            // already held.
            if (arrayData.Length < 512)
            {
                throw new Exception("保存的数值长度不够");
            }
            else
            {
                byte[] ipTemp = null;

                // IP, Mask and Gate are re-parsed here, so text assigned to those fields without
                // the setters can throw at this point; since writing goes in order, a failure on
                // Mask or Gate leaves the earlier bytes already changed.
                ipTemp = this.IpToBytes(this.IP);
                arrayData[0] = ipTemp[0];
                arrayData[1] = ipTemp[1];
                arrayData[2] = ipTemp[2];
                arrayData[3] = ipTemp[3];

                ipTemp = this.IpToBytes(this.Mask);
                arrayData[4] = ipTemp[0];
                arrayData[5] = ipTemp[1];
                arrayData[6] = ipTemp[2];
                arrayData[7] = ipTemp[3];

                ipTemp = this.IpToBytes(this.Gate);
                arrayData[8] = ipTemp[0];
                arrayData[9] = ipTemp[1];
                arrayData[10] = ipTemp[2];
                arrayData[11] = ipTemp[3];
                // Low byte first, the order ParseFromArray reads back.
                arrayData[12] = (byte)this.Device_Type;
                arrayData[13] = (byte)(this.Device_Type >> 8);
                arrayData[14] = this.X1_Master_Id;
                arrayData[15] = this.TCP_PLC_Addr;

                arrayData[16] = (byte)this.X1_Device_Mode;
                arrayData[17] = (byte)this.Device_Max_Addr;
                arrayData[18] = (byte)this.X1_BRate;
                arrayData[19] = (byte)this.X2_BRate;
                arrayData[97] = this.S7_Conn_EN;
                arrayData[98] = this.X3_Modbus_SlaveId;
                arrayData[99] = this.X3_PLC_Id;

                ipTemp = Encoding.UTF8.GetBytes(this.Device_Desc);

                // Copies at most 32 bytes and zero-fills the rest, so a 5-byte name leaves bytes
                // 25–51 zero and ParseFromArray's NUL trim recovers the name; a longer name
                // assigned directly to the field is cut at 32 bytes.
                for (int i = 0; i < 32; i++)
                {
                    if (i < ipTemp.Length)
                    {
                        arrayData[20 + i] = ipTemp[i];
                    }
                    else
                    {
                        arrayData[20 + i] = 0;
                    }
                }
                arrayData[84] = (byte)this.Slot_Sel;
                for (int i = 0; i < 10; i++)
                {
                    // Low byte first, mirroring ParseFromArray: 0x1234 writes 0x34 at 64+2i and
                    // 0x12 after it.
                    arrayData[64 + 2 * i] = (byte)(this.ModbusMap[i]);
                    arrayData[64 + 2 * i + 1] = (byte)(this.ModbusMap[i] >> 8);
                }
               
                arrayData[85] = this.ModbusMapOpen;
                arrayData[86] = this.Addr_Interval;


                arrayData[88] = this.X3_ModbusBRate;
                arrayData[87] = this.X3_Mode;
                arrayData[90] = this.X3_Pairty;
                arrayData[89] = this.X3_Databits;
                arrayData[91] = this.X3_Stop;

                arrayData[92] = (byte)(this.X3_SendInterval);
                arrayData[93] = (byte)(this.X3_SendInterval >> 8);
                arrayData[94] = (byte)(this.X3_Timeout);
                arrayData[95] = (byte)(this.X3_Timeout >> 8);
                arrayData[96] = (byte)(this.X3_RetryCount);

                // Fixed trailer values occupy the last four bytes of the 512-byte image.
                arrayData[508] = (0xDC);
                arrayData[509] = (0xCD);
                arrayData[510] = 0;
                arrayData[511] = 0;

            }
        }
    }

    /// <summary>
    /// Diagnostics snapshot decoded from a device buffer; ParseFromArray needs at least 222 bytes,
    /// because the last index it reads is 0xDD.
    /// </summary>
    public class S73003CDiacrisisInfo
    {
        public enum DeviceType
        {
            Unfound = 0,
            Slave,
            Master
        }

        /// <summary>
        /// 127 entries, filled from buffer bytes 9–135.
        /// </summary>
        public DeviceType[] mTypes = new DeviceType[127];//设备类型

        /// <summary>
        /// Byte positions in the diagnostics buffer; ParseFromArray uses the same positions as hex
        /// literals, e.g. X1BRate 136 = 0x88.
        /// </summary>
        public enum DiacrisisOffset
        {
            DeviceType = 0x09,//设备列表
            X1BRate = 136,//X1波特率
            X2BRate = 137,//X2波特率
            X1Request = 138,//X1 请求
            X1Respose = 142,//X1响应数
            X2Request = 146,//X2请求
            X2Respose = 150,//X2响应
            TcpRequest = 154,//Tcp请求
            TcpRespose = 158,//Tcp响应
            ModbusRequest = 162,//Modbus请求
            ModbusRespose = 166,//Modbus响应
            RunningTime = 170,//执行时长 
            TcpCount = 174,//连接数 协议限制最大连接数 默认8个
            S7Count = 175,//S7使用数
            ModbusCount = 176,//ModbusTcp计数
            X1BRateSel = 177,//X1波特率配置
            X2BRateSel = 178,//X2波特率配置
            DevModel = 179,//协议模式配置
            BusStatus = 180,//线路状态 亮：某个挡位异常，必须处理,闪烁，链路状态差
            QueryAddr = 181,//地址查询时的响应值
            ConfigCount = 182,//配置请求次数
            X1ErrorCount = 184,//X1错误次数
            X2ErrorCount = 188,//X2错误次数
            TcpErrorCount = 192,//Tcp 错误次数
            ModbusErrorCount = 196,//Modbus错误次数
            UnHandleCount = 200,//未处理数量
            X2_Mode = 204,//X2 模式
            X2_Modbus_Rate = 205,//X2模式下速率
            X2_Pairty = 206,//校验码
            X2_Databit = 207,//数据码
            X2_Stopbit = 208,//停止码
            X3Request = 210,//X3请求次数
            X3Respose = 214,//X3响应次数
            X3ErrorCount = 218
        }
        /// <summary>
        /// Holds the decoded rate in bits per second, or 0 for an unknown code, rather than the raw
        /// code.
        /// </summary>
        public int X1BRate = 0;
        public int X2BRate = 0;
        public UInt32 X1Request = 0;
        public UInt32 X1Respose = 0;
        public UInt32 X2Request = 0;
        public UInt32 X2Respose = 0;
        public UInt32 TcpRequest = 0;
        public UInt32 TcpRespose = 0;
        public UInt32 ModbusRequest = 0;
        public UInt32 ModbusRespose = 0;
        public UInt32 RunningTime = 0;
        public UInt32 TcpCount = 0;
        public UInt32 ModbusCount = 0;
        public UInt32 S7Count = 0;
        public byte X1BRateSel = 0;//X1波特率配置
        public byte X2BRateSel = 0;//X2波特率配置
        public byte DevModel = 0;//协议模式配置
        public byte BusStatus = 0;//线路状态 亮：某个挡位异常，必须处理,闪烁，链路
        public byte QueryAddr = 0;//地址查询时的响应值
        public byte ConfigCount = 0;//配置请求次数
        public UInt32 X1ErrorCount = 0;//X1错误次数
        public UInt32 X2ErrorCount = 0;//X2错误次数
        public UInt32 TcpErrorCount = 0;//Tcp 错误次数
        public UInt32 ModbusErrorCount = 0;//Modbus错误次数
        public UInt32 UnHandleCount = 0;//未处理数量
        public byte X2_Mode = 0;//X2 模式
        public byte X2_Modbus_Rate = 0;//X2模式下速率
        public byte X2_Pairty = 0;//校验码
        public byte X2_Databit = 0;//数据码
        public byte X2_Stopbit = 0;//停止码
        public UInt32 X3Request = 0;//X3请求次数
        public UInt32 X3Respose = 0;//X3响应次数
        public UInt32 X3ErrorCount = 0;//X3错误次数
        /// <summary>
        /// 解析出指定诊断信息
        /// </summary>
        /// <param name="array">数组</param>
        /// <param name="info">诊断信息结构体</param>
        public static void ParseFromArray(byte[] array, ref S73003CDiacrisisInfo info)
        {
            // The instance passed by ref is updated in place, so it must be non-null with its
            // mTypes array in place; the loop reads one entry per position 9–135.
            for (int i = 0; i < 127; i++)
            {

                try
                {
                    // Enum casts do not validate, so a byte such as 5 is stored as an undefined
                    // DeviceType; the catch only runs when the buffer ends before 9+i, which sets
                    // the remaining entries to Unfound.
                    info.mTypes[i] = (DeviceType)array[9 + i];
                }
                catch
                {
                    info.mTypes[i] = DeviceType.Unfound;
                }
            }
            // Codes 0–7 map to rates from 9600 up to 12000000 bit/s and any other code gives 0;
            // e.g. code 2 gives 187500.
            if (array[0x88] == 0)
            {
                info.X1BRate = 9600;
            }
            else if (array[0x88] == 1)
            {
                info.X1BRate = 19200;
            }
            else if (array[0x88] == 2)
            {
                info.X1BRate = 187500;
            }
            else if (array[0x88] == 3)
            {
                info.X1BRate = 500000;
            }
            else if (array[0x88] == 4)
            {
                info.X1BRate = 1500000;
            }
            else if (array[0x88] == 5)
            {
                info.X1BRate = 3000000;
            }
            else if (array[0x88] == 6)
            {
                info.X1BRate = 6000000;
            }
            else if (array[0x88] == 7)
            {
                info.X1BRate = 12000000;
            }
            else
            {
                info.X1BRate = 0;
            }

            // X2 only knows codes 0–4, topping out at 1500000; codes 5 and above give 0.
            if (array[0x89] == 0)
            {
                info.X2BRate = 9600;
            }
            else if (array[0x89] == 1)
            {
                info.X2BRate = 19200;
            }
            else if (array[0x89] == 2)
            {
                info.X2BRate = 187500;
            }
            else if (array[0x89] == 3)
            {
                info.X2BRate = 500000;
            }
            else if (array[0x89] == 4)
            {
                info.X2BRate = 1500000;
            }
            else
            {
                info.X2BRate = 0;
            }
            // Four bytes are assembled low byte first: 10 27 00 00 at 0x8A–0x8D gives 0x00002710 =
            // 10000.
            info.X1Request = array[0x8A] | ((UInt32)array[0x8B] << 8) | ((UInt32)array[0x8C] << 16) | ((UInt32)array[0x8D] << 24);
            info.X1Respose = array[0x8E] | ((UInt32)array[0x8F] << 8) | ((UInt32)array[0x90] << 16) | ((UInt32)array[0x91] << 24);
            info.X2Request = array[0x92] | ((UInt32)array[0x93] << 8) | ((UInt32)array[0x94] << 16) | ((UInt32)array[0x95] << 24);
            info.X2Respose = array[0x96] | ((UInt32)array[0x97] << 8) | ((UInt32)array[0x98] << 16) | ((UInt32)array[0x99] << 24);

            info.TcpRequest = array[0x9A] | ((UInt32)array[0x9B] << 8) | ((UInt32)array[0x9C] << 16) | ((UInt32)array[0x9D] << 24);
            info.TcpRespose = array[0x9E] | ((UInt32)array[0x9F] << 8) | ((UInt32)array[0xA0] << 16) | ((UInt32)array[0xA1] << 24);
            info.ModbusRequest = array[0xA2] | ((UInt32)array[0xA3] << 8) | ((UInt32)array[0xA4] << 16) | ((UInt32)array[0xA5] << 24);
            info.ModbusRespose = array[0xA6] | ((UInt32)array[0xA7] << 8) | ((UInt32)array[0xA8] << 16) | ((UInt32)array[0xA9] << 24);
            info.RunningTime = array[0xAA] | ((UInt32)array[0xAB] << 8) | ((UInt32)array[0xAC] << 16) | ((UInt32)array[0xAD] << 24);
            // Connection counts are single bytes widened into the 32-bit fields.
            info.TcpCount = array[0xAE];
            info.S7Count = array[0xAF];
            info.ModbusCount = array[0xB0];
            info.X1BRateSel = array[0xB1];
            info.X2BRateSel = array[0xB2];
            info.DevModel = array[0xB3];
            info.BusStatus = array[0xB4];
            info.QueryAddr = array[0xB5];
            info.ConfigCount = array[0xB6];
            info.X2_Mode = array[0xCC];//X2 模式
            info.X2_Modbus_Rate = array[0xCD];//X2模式下速率
            info.X2_Pairty = array[0xCE];//校验码
            info.X2_Databit = array[0xCF];//数据码
            info.X2_Stopbit = array[0xD0];//停止码

            /* 错误计数 */
            info.X1ErrorCount = array[0xB8] | ((UInt32)array[0xB9] << 8) | ((UInt32)array[0xBA] << 16) | ((UInt32)array[0xBB] << 24);
            // Error counters sit at 0xB8–0xCB in the order X1, X2, Tcp, Modbus, unhandled; Modbus
            // is read before Tcp here, but each uses its own offsets, and byte 0xB7 is not read.
            info.X2ErrorCount = array[0xBC] | ((UInt32)array[0xBD] << 8) | ((UInt32)array[0xBE] << 16) | ((UInt32)array[0xBF] << 24);
            info.ModbusErrorCount = array[0xC4] | ((UInt32)array[0xC5] << 8) | ((UInt32)array[0xC6] << 16) | ((UInt32)array[0xC7] << 24);
            info.TcpErrorCount = array[0xC0] | ((UInt32)array[0xC1] << 8) | ((UInt32)array[0xC2] << 16) | ((UInt32)array[0xC3] << 24);
            info.UnHandleCount = array[0xC8] | ((UInt32)array[0xC9] << 8) | ((UInt32)array[0xCA] << 16) | ((UInt32)array[0xCB] << 24);

            // X3 counters follow the X2 serial settings at 0xD2–0xDD, the last bytes read.
            info.X3Request = array[0xD2] | ((UInt32)array[0xD3] << 8) | ((UInt32)array[0xD4] << 16) | ((UInt32)array[0xD5] << 24);
            info.X3Respose = array[0xD6] | ((UInt32)array[0xD7] << 8) | ((UInt32)array[0xD8] << 16) | ((UInt32)array[0xD9] << 24);
            info.X3ErrorCount = array[0xDA] | ((UInt32)array[0xDB] << 8) | ((UInt32)array[0xDC] << 16) | ((UInt32)array[0xDD] << 24);
        }
    }
}
