/*
 * Holds a device configuration and a block of diagnostic readings, each kept as values at fixed
 * byte offsets in a raw array. S7300PlusConfig keeps settings in public fields. Its write-only
 * set* properties check user input and throw an Exception with a Chinese message when a value is
 * bad. ParseFromArray builds a new config from a raw block, and SaveToArray writes the fields back
 * into a caller-supplied buffer of at least 512 bytes, at the offsets listed in ConfigOffset.
 * S7300PlusDiacrisisInfo.ParseFromArray fills an existing instance from a diagnostics block at the
 * DiacrisisOffset positions. Multi-byte values in both layouts are stored low byte first.
 */
using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// The field initialisers give a new instance its starting values, for example TCP_PLC_Addr 2,
    /// Device_Max_Addr 32 and both baud-rate indexes 0xFF. Only the set* properties check ranges.
    /// Assigning a field directly skips every check, and SaveToArray then writes whatever the field
    /// holds.
    /// </summary>
    public class S7300PlusConfig
    {
        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        public byte X1_Master_Id = 0;
        public byte TCP_PLC_Addr = 2;
        public byte X1_Device_Mode = 1;
        public byte Device_Max_Addr = 32;
        /// <summary>
        /// A baud-rate index, not a rate in bits per second. setX1_BRate accepts 0 through 8 or
        /// 0xFF, and the default is 0xFF. It is stored in the single byte at offset 18 (19 for
        /// X2_BRate).
        /// </summary>
        public byte X1_BRate = 0xff;//波特率
        public byte X2_BRate = 0xff;//波特率
        /// <summary>
        /// Ten 16-bit entries stored at offsets 64 through 83, two bytes each with the low byte
        /// first. Entry x occupies bytes 64 + 2x and 65 + 2x.
        /// </summary>
        public UInt16[] ModbusMap = new UInt16[10];
        public string Device_Desc = "";
        public byte Slot_Sel = 0;
        public byte ModbusMapOpen = 0;
        /// <summary>
        /// Stored in the byte at offset 86. setDevice_Addr_Interval limits it to 1 through 100.
        /// </summary>
        public byte Addr_Interval = 10;
        public UInt16 X2_SendInterval = 10;
        public UInt16 X2_Timeout = 2000;
        public byte X2_RetryCount = 3;

        public byte mAdv_RateIndex = 1;
        public byte mAdv_RateIndex_x2 = 1;

        //高级参数
        public byte mAdv_Enable;
        /// <summary>
        /// Each of these advanced values uses two bytes, but their offsets are four apart (135,
        /// 139, 143, 147, 151). The two bytes after each value are neither read nor written by
        /// ParseFromArray or SaveToArray.
        /// </summary>
        public UInt16 mAdv_Request_void;
        public UInt16 mAdv_Request_timeout;
        public UInt16 mAdv_Token_interval;
        public UInt16 mAdv_Token_timeout;
        public UInt16 mAdv_Query_timeout;


        public byte mAdv_Enable_x2;
        /// <summary>
        /// The X2 advanced values sit back to back at offsets 156, 158 and 160, two bytes each,
        /// after the enable byte at 154 and the rate index at 155.
        /// </summary>
        public UInt16 mAdv_Response_void_x2;
        public UInt16 mAdv_ResponseE5_void_x2;
        public UInt16 mAdv_ResponseData_Waittime_x2;

        //看门狗
        public byte mWatchdog_Enable;
        /// <summary>
        /// Stored as two bytes at offset 164, low byte first. The enable flag is at 162, and byte
        /// 163 is not touched.
        /// </summary>
        public UInt16 mWatchdog_Time;




        /*S7数据交换*/
        public byte X2_Mode;
        public byte X2_ModbusBRate;
        public byte X2_Databits;
        public byte X2_Pairty;
        public byte X2_Stop;

        public byte S7_Conn_EN;
        public byte X2_Modbus_SlaveId;
        public byte X2_PLC_Id;
        /// <summary>
        /// Packed so that the high byte holds the first two digits given to setDevice_Type. It is
        /// stored at offsets 12 (low byte) and 13 (high byte).
        /// </summary>
        public UInt16 Device_Type;

        /// <summary>
        /// Two bytes at offsets 130 and 131, low byte first. Bytes 100 through 129 are not read or
        /// written by either array method.
        /// </summary>
        public UInt16 Open_s7_tcp_port;
        public byte webconfig;

        /// <summary>
        /// S7 
        /// </summary>
        public enum ConfigOffset
        {
            /// <summary>
            /// 地址偏移
            /// </summary>
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = 4,
            GATEWAY_ADDRESS = 8,
            DEVICE_TYPE = 12,
            X1_MASTER_ID = 14,
            TCP_PLC_ADDR = 15,
            DEV_MODE = 16,//模块模式
            DEV_MAX_ID = 17,
            X1_BRATE = 18,
            X2_BRATE = 19,
            /// <summary>
            /// The description region is 32 bytes long, covering offsets 20 through 51. Offsets 52
            /// through 63 are not used by ParseFromArray or SaveToArray.
            /// </summary>
            DEVICE_DESC = 20,
            /// <summary>
            /// Ten two-byte entries start here and end at offset 83. SLOT_SEL follows directly at
            /// 84.
            /// </summary>
            MODBUS_MAP = 64,
            SLOT_SEL = 84,
            MODBUS_MAP_OPEN = 85,
            ADDR_INTERT = 86,
            X2_Mode = 87,
            X2_ModbusBRate = 88,
            X2_Databits = 89,
            X2_Pairty = 90,
            X2_Stop = 91,
            /// <summary>
            /// X2_SendInterval and X2_Timeout are two bytes each (92–93 and 94–95). So
            /// X2_RetryCount at 96 is the next free byte.
            /// </summary>
            X2_SendInterval = 92,
            X2_Timeout = 94,
            X2_RetryCount = 96,

            S7_Conn_EN = 97,
            X2_Modbus_SlaveId = 98,
            X2_PLC_Id = 99,

            Open_s7_tcp_port = 130,
            webconfig = 132,

            /// <summary>
            /// The gaps between the offsets below are deliberate. Each Adv_* value from
            /// Adv_Request_void to Adv_Query_timeout is four bytes apart, yet only its first two
            /// bytes are used.
            /// </summary>
            Adv_Enable = 133,
            Adv_RateIndex = 134,
            Adv_Request_void = 135,
            Adv_Request_timeout = 139,
            Adv_Token_interval = 143,
            Adv_Token_timeout = 147,
            Adv_Query_timeout = 151,
            Adv_Enable_x2 = 154,
            Adv_RateIndex_x2 = 155,
            Adv_Response_void_x2 = 156,
            Adv_ResponseE5_void_x2 = 158,
            Adv_ResponseData_Waittime_x2 = 160,
            Watchdog_Enable = 162,
            Watchdog_Time = 164,

        }

        public byte[] IpToBytes(string sip)
        {
            String[] str = sip.Split('.');

            if (str.Length != 4)
            {
                throw new Exception("格式错误");
            }

            byte[] bret = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    // The try/catch replaces whatever exception ToByte throws, whether it is a
                    // format or an overflow error, with the single generic message.
                    bret[i] = Convert.ToByte(str[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }

            return bret;

        }


        public String setIP
        {
            set
            {
                try
                {
                    byte[] bs = IpToBytes(value);

                    if (bs[0] == 0 || bs[0] > 223)
                    {
                        throw new Exception("IP地址:第一位必须在 1 到 223之间");
                    }
                    else
                    {
                        IP = value;
                    }
                }
                catch (Exception e)
                {
                    // Errors from IpToBytes and the range check both come back out here, with the
                    // field label added in front of the inner message.
                    throw new Exception("IP地址:" + e.Message);
                }
            }
        }

        /// <summary>
        /// The only value rejected beyond the format check is 0.0.0.0. Any other four-octet string
        /// is accepted as it is.
        /// </summary>
        public String setMask
        {
            set
            {
                try
                {
                    byte[] bs = IpToBytes(value);
                    if (bs[0] == 0 && bs[1] == 0 && bs[2] == 0 && bs[3] == 0)
                    {
                        throw new Exception("子网掩码:输入错误");
                    }
                    else
                    {
                        Mask = value;
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("子网掩码:" + e.Message);
                }
            }
        }

        public String setGate
        {
            set
            {
                try
                {
                    byte[] bs = IpToBytes(value);
                    Gate = value;
                }
                catch (Exception e)
                {
                    throw new Exception("默认网关:" + e.Message);
                }
            }

        }

        /// <summary>
        /// Convert.ToByte parses decimal text from 0 to 255. Values from 127 to 255 parse but fail
        /// the range check. Text that is not a number, or a value over 255, fails inside ToByte. In
        /// both cases the bare catch throws a new exception with the same range message.
        /// </summary>
        public String setX1_Master_Id
        {
            set
            {
                try
                {
                    byte bf = Convert.ToByte(value);

                    if (bf >= 0 && bf <= 126)
                    {
                        X1_Master_Id = bf;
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

        /// <summary>
        /// Follows the same pattern and range (0–126) as setX1_Master_Id, but writes TCP_PLC_Addr.
        /// </summary>
        public String setTCP_PLC_Addr
        {
            set
            {
                try
                {
                    byte bf = Convert.ToByte(value);

                    if (bf >= 0 && bf <= 126)
                    {
                        TCP_PLC_Addr = bf;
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

        /// <summary>
        /// Takes a byte directly, so there is no parsing. Only 0 through 3 are accepted.
        /// </summary>
        public byte setX1_Device_Mode
        {
            set
            {
                if (value >= 0 && value <= 3)
                {
                    X1_Device_Mode = value;
                }
                else
                {
                    throw new Exception("协议模式不支持");

                }
            }
        }

        /// <summary>
        /// The range is 1 through 126, so "0" is rejected here even though the master id setter
        /// allows 0.
        /// </summary>
        public String setDevice_Max_Addr
        {
            set
            {
                try
                {
                    byte bf = Convert.ToByte(value);

                    if (bf >= 1 && bf <= 126)
                    {
                        Device_Max_Addr = bf;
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

        /// <summary>
        /// Accepts 1 through 100. The string is parsed the same way as in the other numeric
        /// setters.
        /// </summary>
        public String setDevice_Addr_Interval
        {
            set
            {
                try
                {
                    byte bf = Convert.ToByte(value);

                    if (bf >= 1 && bf <= 100)
                    {
                        Addr_Interval = bf;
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

        /// <summary>
        /// Accepts indexes 0 through 8 and also 0xFF. Values 9 through 254 throw.
        /// </summary>
        public byte setX1_BRate
        {
            set
            {
                if ((value >= 0 && value <= 8) || value == 0xff)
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
                if ((value >= 0 && value <= 8) || value == 0xff)
                {
                    X2_BRate = value;
                }
                else
                {
                    throw new Exception("X2波特率 9600-12M,0xFF ");
                }
            }
        }

        /// <summary>
        /// Expects exactly four characters, read as two decimal pairs. For "1205", the first pair
        /// gives 12 &lt;&lt; 8 = 3072 and the second pair adds 5, so Device_Type becomes 3077
        /// (0x0C05). Each pair goes through Convert.ToByte, so only decimal digits are accepted,
        /// and hex such as "0A01" throws.
        /// </summary>
        public String setDevice_Type
        {
            set
            {
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }

                try
                {
                    Device_Type = (UInt16)(Convert.ToByte(value.Substring(0, 2)) << 8);
                    Device_Type |= Convert.ToByte(value.Substring(2, 2));
                }
                catch
                {
                    throw new Exception("设备类型错误");
                }
            }
        }

        public String setDevice_Desc
        {
            set
            {
                // The limit counts UTF-8 bytes, not characters, because the block reserves 32
                // bytes for the description. Ten three-byte Chinese characters (30 bytes) pass,
                // and eleven (33 bytes) throw.
                if (System.Text.Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }

                Device_Desc = value;
            }
        }

        /// <summary>
        /// Reads every field from fixed offsets. The highest index read is 165, so the array must
        /// hold at least 166 bytes or the reads fail. No range checks are applied, so values that
        /// the setters would reject are stored as they are. Bytes 508–511, which SaveToArray
        /// writes, are not checked.
        /// </summary>
        public static S7300PlusConfig ParseFromArray(byte[] arrayData)
        {
            S7300PlusConfig newConfig = new S7300PlusConfig();
            newConfig.IP = Convert.ToString(arrayData[0]) + "." +
             Convert.ToString(arrayData[1]) + "." +
             Convert.ToString(arrayData[2]) + "." +
             Convert.ToString(arrayData[3]);

            newConfig.Mask = Convert.ToString(arrayData[4]) + "." +
             Convert.ToString(arrayData[5]) + "." +
             Convert.ToString(arrayData[6]) + "." +
             Convert.ToString(arrayData[7]);

            newConfig.Gate = Convert.ToString(arrayData[8]) + "." +
             Convert.ToString(arrayData[9]) + "." +
             Convert.ToString(arrayData[10]) + "." +
             Convert.ToString(arrayData[11]);

            // Byte 13 is the high byte and byte 12 the low byte. For example, 0x05 at 12 and 0x0C
            // at 13 give 0x0C05.
            newConfig.Device_Type = (UInt16)(((UInt16)arrayData[13]) << 8 | (arrayData[12]));
            newConfig.X1_Master_Id = arrayData[14];
            newConfig.TCP_PLC_Addr = arrayData[15];
            newConfig.X1_Device_Mode = arrayData[16];
            newConfig.Device_Max_Addr = arrayData[17];
            newConfig.X1_BRate = arrayData[18];
            newConfig.X2_BRate = arrayData[19];
            // Decodes all 32 bytes and then trims NUL characters from both ends. A description
            // shorter than 32 bytes therefore loses its zero padding.
            newConfig.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 20, 32).Trim('\0');

            newConfig.Slot_Sel = arrayData[(int)ConfigOffset.SLOT_SEL];
            newConfig.ModbusMapOpen = arrayData[(int)ConfigOffset.MODBUS_MAP_OPEN];
            newConfig.Addr_Interval = arrayData[(int)ConfigOffset.ADDR_INTERT];

            newConfig.X2_ModbusBRate = arrayData[(int)ConfigOffset.X2_ModbusBRate];
            newConfig.X2_Mode = arrayData[(int)ConfigOffset.X2_Mode];
            newConfig.X2_Pairty = arrayData[(int)ConfigOffset.X2_Pairty];
            newConfig.X2_Databits = arrayData[(int)ConfigOffset.X2_Databits];
            newConfig.X2_Stop = arrayData[(int)ConfigOffset.X2_Stop];
            // Assembled low byte first. For example, 0x0A at 92 and 0x00 at 93 give 10.
            newConfig.X2_SendInterval = (UInt16)(arrayData[(int)ConfigOffset.X2_SendInterval + 1] << 8 | arrayData[(int)ConfigOffset.X2_SendInterval + 0]);
            newConfig.X2_Timeout = (UInt16)(arrayData[(int)ConfigOffset.X2_Timeout + 1] << 8 | arrayData[(int)ConfigOffset.X2_Timeout + 0]);
            newConfig.X2_RetryCount = arrayData[(int)ConfigOffset.X2_RetryCount];

            newConfig.S7_Conn_EN = arrayData[(int)ConfigOffset.S7_Conn_EN];
            newConfig.X2_Modbus_SlaveId = arrayData[(int)ConfigOffset.X2_Modbus_SlaveId];
            newConfig.X2_PLC_Id = arrayData[(int)ConfigOffset.X2_PLC_Id];

            // Uses the literal indexes 130 and 131, which are the same positions as
            // ConfigOffset.Open_s7_tcp_port.
            newConfig.Open_s7_tcp_port = (UInt16)(arrayData[131] << 8 | arrayData[130]);

            newConfig.webconfig = arrayData[132];

            newConfig.mAdv_Enable = arrayData[(int)ConfigOffset.Adv_Enable];
            newConfig.mAdv_RateIndex = arrayData[(int)ConfigOffset.Adv_RateIndex];
            // BitConverter reads in the host's byte order. On a little-endian machine this matches
            // the low-byte-first order that SaveToArray writes.
            newConfig.mAdv_Request_void = BitConverter.ToUInt16(arrayData, (int)ConfigOffset.Adv_Request_void);
            newConfig.mAdv_Request_timeout = BitConverter.ToUInt16(arrayData, (int)ConfigOffset.Adv_Request_timeout);
            newConfig.mAdv_Token_interval = BitConverter.ToUInt16(arrayData, (int)ConfigOffset.Adv_Token_interval);
            newConfig.mAdv_Token_timeout = BitConverter.ToUInt16(arrayData, (int)ConfigOffset.Adv_Token_timeout);
            newConfig.mAdv_Query_timeout = BitConverter.ToUInt16(arrayData, (int)ConfigOffset.Adv_Query_timeout);
            newConfig.mAdv_Enable_x2 = arrayData[(int)ConfigOffset.Adv_Enable_x2];
            newConfig.mAdv_RateIndex_x2 = arrayData[(int)ConfigOffset.Adv_RateIndex_x2];
            newConfig.mAdv_Response_void_x2 = BitConverter.ToUInt16(arrayData, (int)ConfigOffset.Adv_Response_void_x2);
            newConfig.mAdv_ResponseE5_void_x2 = BitConverter.ToUInt16(arrayData, (int)ConfigOffset.Adv_ResponseE5_void_x2);
            newConfig.mAdv_ResponseData_Waittime_x2 = BitConverter.ToUInt16(arrayData, (int)ConfigOffset.Adv_ResponseData_Waittime_x2);

            newConfig.mWatchdog_Enable = arrayData[(int)ConfigOffset.Watchdog_Enable];
            newConfig.mWatchdog_Time = BitConverter.ToUInt16(arrayData, (int)ConfigOffset.Watchdog_Time);

            // Rebuilds the ten map entries from offsets 64 through 83. This is the inverse of the
            // loop in SaveToArray.
            for (int x = 0; x < 10; x++)
            {
                newConfig.ModbusMap[x] = (ushort)(arrayData[((int)ConfigOffset.MODBUS_MAP + x * 2)] | arrayData[((int)ConfigOffset.MODBUS_MAP + x * 2) + 1] << 8);
            }


            return newConfig;
        }


        /// <summary>
        /// Writes into the caller's buffer in place and changes only the offsets listed here. All
        /// other bytes keep whatever the buffer already held. A buffer shorter than 512 bytes
        /// throws before anything is written.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] _bIp = null;

                // IpToBytes can throw here or on Mask or Gate. If it does, the bytes already
                // written stay in the buffer, so the buffer may be left partly updated.
                _bIp = IpToBytes(IP);
                arrayData[0] = _bIp[0];
                arrayData[1] = _bIp[1];
                arrayData[2] = _bIp[2];
                arrayData[3] = _bIp[3];


                _bIp = IpToBytes(Mask);
                arrayData[4] = _bIp[0];
                arrayData[5] = _bIp[1];
                arrayData[6] = _bIp[2];
                arrayData[7] = _bIp[3];

                _bIp = IpToBytes(Gate);
                arrayData[8] = _bIp[0];
                arrayData[9] = _bIp[1];
                arrayData[10] = _bIp[2];
                arrayData[11] = _bIp[3];


                // Device_Type is split into a low byte at offset 12 and a high byte at offset 13,
                // matching what ParseFromArray reads.
                arrayData[12] = (byte)(Device_Type & 0xff);
                arrayData[13] = (byte)((Device_Type >> 8) & 0xff);

                arrayData[14] = X1_Master_Id;
                arrayData[15] = TCP_PLC_Addr;
                arrayData[16] = X1_Device_Mode;
                arrayData[17] = Device_Max_Addr;
                arrayData[18] = X1_BRate;
                arrayData[19] = X2_BRate;
                // These literal indexes 97–99 are the ConfigOffset values S7_Conn_EN,
                // X2_Modbus_SlaveId and X2_PLC_Id.
                arrayData[97] = S7_Conn_EN;
                arrayData[98] = X2_Modbus_SlaveId;
                arrayData[99] = X2_PLC_Id;

                // Copies up to 32 UTF-8 bytes and fills the rest of the region with zeros. This
                // clears leftover text from a longer earlier description. Anything past 32 bytes
                // is cut off, which only happens if the field was set directly rather than through
                // setDevice_Desc.
                byte[] bitDevDesc = System.Text.Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < bitDevDesc.Length)
                    {
                        arrayData[20 + i] = bitDevDesc[i];
                    }
                    else
                    {
                        arrayData[20 + i] = 0;
                    }
                }
                arrayData[(int)ConfigOffset.SLOT_SEL] = Slot_Sel;

                // Each entry is written low byte first, so 0x1234 becomes 0x34 at 64 + 2i and 0x12
                // at 65 + 2i.
                for (int i = 0; i < 10; i++)
                {
                    arrayData[((int)ConfigOffset.MODBUS_MAP + i * 2)] = (byte)(ModbusMap[i]);
                    arrayData[((int)ConfigOffset.MODBUS_MAP + i * 2 + 1)] = (byte)(ModbusMap[i] >> 8);
                }
                arrayData[(int)ConfigOffset.MODBUS_MAP_OPEN] = ModbusMapOpen;
                arrayData[(int)ConfigOffset.ADDR_INTERT] = Addr_Interval;

                arrayData[(int)ConfigOffset.X2_ModbusBRate] = X2_ModbusBRate;
                arrayData[(int)ConfigOffset.X2_Mode] = X2_Mode;
                arrayData[(int)ConfigOffset.X2_Pairty] = X2_Pairty;
                arrayData[(int)ConfigOffset.X2_Databits] = X2_Databits;
                arrayData[(int)ConfigOffset.X2_Stop] = X2_Stop;
                // The casts to byte keep the low eight bits, and the shifts by 8 give the high
                // byte. Every two-byte field below is written this way.
                arrayData[(int)ConfigOffset.X2_SendInterval] = (byte)X2_SendInterval;
                arrayData[(int)ConfigOffset.X2_SendInterval + 1] = (byte)(X2_SendInterval >> 8);
                arrayData[(int)ConfigOffset.X2_Timeout] = (byte)X2_Timeout;
                arrayData[(int)ConfigOffset.X2_Timeout + 1] = (byte)(X2_Timeout >> 8);
                arrayData[(int)ConfigOffset.X2_RetryCount] = X2_RetryCount;

                arrayData[(int)ConfigOffset.Open_s7_tcp_port] = (byte)Open_s7_tcp_port;
                arrayData[(int)ConfigOffset.Open_s7_tcp_port + 1] = (byte)(Open_s7_tcp_port >> 8);
                arrayData[(int)ConfigOffset.webconfig] = webconfig;

                arrayData[(int)ConfigOffset.Adv_Enable] = (byte)(mAdv_Enable);
                arrayData[(int)ConfigOffset.Adv_RateIndex] = mAdv_RateIndex;
                // Only two bytes are written at each four-apart advanced offset. The other two
                // bytes of each slot are left as they were.
                arrayData[(int)ConfigOffset.Adv_Request_void] = (byte)(mAdv_Request_void);
                arrayData[(int)ConfigOffset.Adv_Request_void + 1] = (byte)(mAdv_Request_void >> 8);
                arrayData[(int)ConfigOffset.Adv_Request_timeout] = (byte)(mAdv_Request_timeout);
                arrayData[(int)ConfigOffset.Adv_Request_timeout + 1] = (byte)(mAdv_Request_timeout >> 8);
                arrayData[(int)ConfigOffset.Adv_Token_interval] = (byte)(mAdv_Token_interval);
                arrayData[(int)ConfigOffset.Adv_Token_interval + 1] = (byte)(mAdv_Token_interval >> 8);
                arrayData[(int)ConfigOffset.Adv_Token_timeout] = (byte)(mAdv_Token_timeout);
                arrayData[(int)ConfigOffset.Adv_Token_timeout + 1] = (byte)(mAdv_Token_timeout >> 8);
                arrayData[(int)ConfigOffset.Adv_Query_timeout] = (byte)(mAdv_Query_timeout);
                arrayData[(int)ConfigOffset.Adv_Query_timeout + 1] = (byte)(mAdv_Query_timeout >> 8);
                arrayData[(int)ConfigOffset.Adv_Enable_x2] = mAdv_Enable_x2;
                arrayData[(int)ConfigOffset.Adv_RateIndex_x2] = mAdv_RateIndex_x2;
                arrayData[(int)ConfigOffset.Adv_Response_void_x2] = (byte)(mAdv_Response_void_x2);
                arrayData[(int)ConfigOffset.Adv_Response_void_x2 + 1] = (byte)(mAdv_Response_void_x2 >> 8);
                arrayData[(int)ConfigOffset.Adv_ResponseE5_void_x2] = (byte)(mAdv_ResponseE5_void_x2);
                arrayData[(int)ConfigOffset.Adv_ResponseE5_void_x2 + 1] = (byte)(mAdv_ResponseE5_void_x2 >> 8);
                arrayData[(int)ConfigOffset.Adv_ResponseData_Waittime_x2] = (byte)(mAdv_ResponseData_Waittime_x2);
                arrayData[(int)ConfigOffset.Adv_ResponseData_Waittime_x2 + 1] = (byte)(mAdv_ResponseData_Waittime_x2 >> 8);

                arrayData[(int)ConfigOffset.Watchdog_Enable] = mWatchdog_Enable;
                arrayData[(int)ConfigOffset.Watchdog_Time] = (byte)(mWatchdog_Time);
                arrayData[(int)ConfigOffset.Watchdog_Time + 1] = (byte)(mWatchdog_Time >> 8);

                // The last four bytes of the 512-byte block always receive these fixed values,
                // whatever the configuration holds.
                arrayData[508] = 0xdc;
                arrayData[509] = 0xcd;
                arrayData[510] = 0x00;
                arrayData[511] = 0x00;
            }
            else
            {
                throw new Exception("保存的数值长度不够");
            }
        }
    }

    /// <summary>
    /// Holds diagnostic values decoded from a status block. The array is read only by
    /// ParseFromArray, and values such as X1BRate are converted to bits per second while it is
    /// read.
    /// </summary>
    public class S7300PlusDiacrisisInfo
    {


        /// <summary>
        /// 诊断信息偏移
        /// </summary>
        public enum DiacrisisOffset
        {
            /// <summary>
            /// Start of a run of 127 device-type bytes covering offsets 9 through 135. There is one
            /// byte per address from 0 to 126.
            /// </summary>
            DeviceType = 9,
            X1BRate = 136,
            X2BRate = 137,
            X1Request = 138,
            X1Respose = 142,
            X2Request = 146,
            X2Respose = 150,
            TcpRequest = 154,
            TcpRespose = 158,

            ModbusRequest = 162,
            ModbusRespose = 166,
            RunningTime = 170,
            TcpCount = 174,
            S7Count = 175,
            ModbusCount = 176,

            X1BRateSel = 177,
            X2BRateSel = 178,
            DevModel = 179,
            BusStatus = 180,
            QueryAddr = 181,
            ConfigCount = 182,

            X1ErrorCount = 184,
            X2ErrorCount = 188,
            TcpErrorCount = 192,
            ModbusErrorCount = 196,
            UnHandleCount = 200,
            X2_Mode = 204,
            X2_Modbus_Rate = 205,
            X2_Pairty = 206,
            X2_Databit = 207,
            X2_Stopbit = 208,

            /// <summary>
            /// MEMP_COUNT_SET and MEMP_COUNT each mark nine bytes, copied as raw bytes (240–248 and
            /// 249–257).
            /// </summary>
            MEMP_COUNT_SET = 240,
            MEMP_COUNT = 249,
            TcpActiveCount = 258,
            TcpTwCount = 259,
            ForceClosePcbCount = 260,

            TcpBackCount = 262,


            Watchdog_Enable = 264,
            Watchdog_Time = 266,
            Watchdog_Count = 268,

        };



        /// <summary>
        /// 设备类型
        /// </summary>
        public enum DeviceType
        {
            Unfound = 0,

            Slave = 1,

            Master = 2,
        }


        /// <summary>
        /// Index i holds the type reported for address i, one entry for each of the 127 bytes read
        /// from offset 9.
        /// </summary>
        public DeviceType[] mTypes = new DeviceType[127];
        public int  X1BRate;
        public int  X2BRate;
        public int  X3BRate;
        public UInt32 X1Request;
        public UInt32 X1Respose;
        public UInt32 X2Request;
        public UInt32 X2Respose;
        public UInt32 TcpRequest;
        public UInt32 TcpRespose;
            
        public UInt32 ModbusRequest;
        public UInt32 ModbusRespose;
        public UInt32 RunningTime;
        /// <summary>
        /// Both arrays must already hold nine bytes, because ParseFromArray copies into them with
        /// Array.Copy and does not replace them.
        /// </summary>
        public byte[] MempCount = new byte[9];
        public byte[] MempCountSet = new byte[9];
        public byte Watchdog_Enable;
        public UInt16 Watchdog_Time;
        public UInt16 Watchdog_Count;

        public UInt32 TcpCount;
        public UInt32 ModbusCount;
        public UInt32 S7Count;


        public byte X1BRateSel;
        public byte X2BRateSel;
        /// <summary>
        /// 模块当前模式
        /// </summary>
        public byte DevModel;
        /// <summary>
        /// 当前总线状态
        /// </summary>
        public byte BusStatus;
        public byte QueryAddr;
        /// <summary>
        /// 配置信息发送次数
        /// </summary>
        public byte ConfigCount;


        public UInt32 X1ErrorCount;
        public UInt32 X2ErrorCount;
        public UInt32 TcpErrorCount;
        public UInt32 ModbusErrorCount;
        public UInt32 UnHandleCount;
        public byte X2_Mode;
        public byte X2_Modbus_Rate;
        public byte X2_Pairty;
        public byte X2_Databit;
        public byte X2_Stopbit;
        public byte TcpActiveCount;
        public byte TcpTwCount;
        public UInt16 TcpBackCount;
        public UInt16 ForceClosePcbCount;
        /// <summary>
        /// Fills the fields of the instance passed in, so info must already exist with its arrays
        /// allocated, as a new instance provides. The highest index read is 269, so the array must
        /// hold at least 270 bytes. Only the device-type loop catches a short array; every later
        /// read throws instead.
        /// </summary>
        public static void ParseFromArray(byte[] array,ref S7300PlusDiacrisisInfo  info)
        {
            for (int i = 0; i < 127; i++)
            {
                try
                {
                    // Casting a byte to the enum does not check the value. A byte of 7 is stored
                    // as an undefined DeviceType value rather than Unfound. The catch only runs
                    // when the index goes past the end of the array.
                    info.mTypes[i] = (DeviceType)array[(int)DiacrisisOffset.DeviceType+i];
                }
                catch
                {
                    info.mTypes[i] = DeviceType.Unfound;
                }
            }

            // Converts the rate index to bits per second, from 0 (9600) to 7 (12000000). Any other
            // index gives 0. For example, 3 gives 500000.
            if (array[(int)DiacrisisOffset.X1BRate] == 0)
            {
                info.X1BRate = 9600;
            }
            else if (array[(int)DiacrisisOffset.X1BRate] == 1)
            {
                info.X1BRate = 19200;
            }
            else if (array[(int)DiacrisisOffset.X1BRate] == 2)
            {
                info.X1BRate = 187500;
            }
            else if (array[(int)DiacrisisOffset.X1BRate] == 3)
            {
                info.X1BRate = 500000;
            }
            else if (array[(int)DiacrisisOffset.X1BRate] == 4)
            {
                info.X1BRate = 1500000;
            }
            else if (array[(int)DiacrisisOffset.X1BRate] == 5)
            {
                info.X1BRate = 3000000;
            }
            else if (array[(int)DiacrisisOffset.X1BRate] == 6)
            {
                info.X1BRate = 6000000;
            }
            else if (array[(int)DiacrisisOffset.X1BRate] == 7)
            {
                info.X1BRate = 12000000;
            }
            else
            {
                info.X1BRate = 0;
            }


            // Only indexes 0 through 4 are mapped for X2, up to 1500000. Indexes 5 and above give
            // 0 here, even though they map to rates for X1.
            if (array[(int)DiacrisisOffset.X2BRate] == 0)
            {
                info.X2BRate = 9600;
            }
            else if (array[(int)DiacrisisOffset.X2BRate] == 1)
            {
                info.X2BRate = 19200;
            }
            else if (array[(int)DiacrisisOffset.X2BRate] == 2)
            {
                info.X2BRate = 187500;
            }
            else if (array[(int)DiacrisisOffset.X2BRate] == 3)
            {
                info.X2BRate = 500000;
            }
            else if (array[(int)DiacrisisOffset.X2BRate] == 4)
            {
                info.X2BRate = 1500000;
            }
            else
            {
                info.X2BRate = 0;
            }


            // Each 32-bit counter is built from four bytes, low byte first. For example, bytes
            // 0x10, 0x27, 0x00, 0x00 give 10000.
            info.X1Request = array[(int)DiacrisisOffset.X1Request + 0]
                | (uint)(array[(int)DiacrisisOffset.X1Request + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.X1Request + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.X1Request + 3]) << 24;

            info.X1Respose = array[(int)DiacrisisOffset.X1Respose + 0]
                | (uint)(array[(int)DiacrisisOffset.X1Respose + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.X1Respose + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.X1Respose + 3]) << 24;

            info.X2Request = array[(int)DiacrisisOffset.X2Request + 0]
                | (uint)(array[(int)DiacrisisOffset.X2Request + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.X2Request + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.X2Request + 3]) << 24;

            info.X2Respose = array[(int)DiacrisisOffset.X2Respose + 0]
                | (uint)(array[(int)DiacrisisOffset.X2Respose + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.X2Respose + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.X2Respose + 3]) << 24;

            info.TcpRequest = array[(int)DiacrisisOffset.TcpRequest + 0]
                | (uint)(array[(int)DiacrisisOffset.TcpRequest + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.TcpRequest + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.TcpRequest + 3]) << 24;

            info.TcpRespose = array[(int)DiacrisisOffset.TcpRespose + 0]
                | (uint)(array[(int)DiacrisisOffset.TcpRespose + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.TcpRespose + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.TcpRespose + 3]) << 24;

            info.ModbusRequest = array[(int)DiacrisisOffset.ModbusRequest + 0]
                | (uint)(array[(int)DiacrisisOffset.ModbusRequest + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.ModbusRequest + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.ModbusRequest + 3]) << 24;

            info.ModbusRespose = array[(int)DiacrisisOffset.ModbusRespose + 0]
                | (uint)(array[(int)DiacrisisOffset.ModbusRespose + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.ModbusRespose + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.ModbusRespose + 3]) << 24;

            info.RunningTime = array[(int)DiacrisisOffset.RunningTime + 0]
                | (uint)(array[(int)DiacrisisOffset.RunningTime + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.RunningTime + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.RunningTime + 3]) << 24;



            // These counts are read from a single byte each, so they hold 0–255 even though the
            // fields are UInt32.
            info.TcpCount = array[(int)DiacrisisOffset.TcpCount];
            info.S7Count = array[(int)DiacrisisOffset.S7Count];
            info.ModbusCount = array[(int)DiacrisisOffset.ModbusCount];

            info.X1BRateSel = array[(int)DiacrisisOffset.X1BRateSel];
            info.X2BRateSel = array[(int)DiacrisisOffset.X2BRateSel];
            info.DevModel = array[(int)DiacrisisOffset.DevModel];
            info.BusStatus = array[(int)DiacrisisOffset.BusStatus];
            info.QueryAddr = array[(int)DiacrisisOffset.QueryAddr];
            info.ConfigCount = array[(int)DiacrisisOffset.ConfigCount];

            info.X2_Mode = array[(int)DiacrisisOffset.X2_Mode];
            info.X2_Modbus_Rate = array[(int)DiacrisisOffset.X2_Modbus_Rate];
            info.X2_Pairty = array[(int)DiacrisisOffset.X2_Pairty];
            info.X2_Databit = array[(int)DiacrisisOffset.X2_Databit];
            info.X2_Stopbit = array[(int)DiacrisisOffset.X2_Stopbit];

            info.X1ErrorCount = array[(int)DiacrisisOffset.X1ErrorCount + 0]
                | (uint)(array[(int)DiacrisisOffset.X1ErrorCount + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.X1ErrorCount + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.X1ErrorCount + 3]) << 24;

            info.X2ErrorCount = array[(int)DiacrisisOffset.X2ErrorCount + 0]
                | (uint)(array[(int)DiacrisisOffset.X2ErrorCount + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.X2ErrorCount + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.X2ErrorCount + 3]) << 24;

            info.ModbusErrorCount = array[(int)DiacrisisOffset.ModbusErrorCount + 0]
                | (uint)(array[(int)DiacrisisOffset.ModbusErrorCount + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.ModbusErrorCount + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.ModbusErrorCount + 3]) << 24;

            info.TcpErrorCount = array[(int)DiacrisisOffset.TcpErrorCount + 0]
                | (uint)(array[(int)DiacrisisOffset.TcpErrorCount + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.TcpErrorCount + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.TcpErrorCount + 3]) << 24;
            info.UnHandleCount = array[(int)DiacrisisOffset.UnHandleCount + 0]
                | (uint)(array[(int)DiacrisisOffset.UnHandleCount + 1]) << 8
                | (uint)(array[(int)DiacrisisOffset.UnHandleCount + 2]) << 16
                | (uint)(array[(int)DiacrisisOffset.UnHandleCount + 3]) << 24;

            // Copies nine raw bytes each, without changing them. The source ranges are 249–257 and
            // 240–248.
            Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT, info.MempCount, 0, 9);
            Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT_SET, info.MempCountSet, 0, 9);



            info.TcpActiveCount =array[(int)DiacrisisOffset.TcpActiveCount];
            info.TcpTwCount = array[(int)DiacrisisOffset.TcpTwCount];
            // ForceClosePcbCount and TcpBackCount are UInt16, but only the one byte at each offset
            // is read, so each field holds 0–255.
            info.ForceClosePcbCount = array[(int)DiacrisisOffset.ForceClosePcbCount];
            info.TcpBackCount = array[(int)DiacrisisOffset.TcpBackCount];

            info.Watchdog_Enable = array[(int)DiacrisisOffset.Watchdog_Enable];
            // Both watchdog values are two bytes, low byte first: 266–267 for the time and 268–269
            // for the count.
            info.Watchdog_Time = (UInt16)(array[(int)DiacrisisOffset.Watchdog_Time]
                | array[(int)DiacrisisOffset.Watchdog_Time + 1] << 8);
            info.Watchdog_Count = (UInt16)(array[(int)DiacrisisOffset.Watchdog_Count]
                | ((UInt16)array[(int)DiacrisisOffset.Watchdog_Count + 1]) << 8);
        }
    }

}
