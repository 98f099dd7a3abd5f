using System;
using System.Text;


namespace PriveLix
{
    /// <summary>
    /// Holds one device configuration as public fields and converts it to and from a fixed byte
    /// layout. Each write-only set… property checks its input and throws with a message if the
    /// input is bad. Only when the check passes does it assign the matching field. Assigning the
    /// fields directly, as ParseFromArray does, skips every check.
    /// </summary>
    public class S7200Config
    {
        /// <summary>
        /// Byte offsets of each setting in the configuration buffer. IP, mask and gateway take 4
        /// bytes each. DEVICE_TYPE takes 2 bytes, DEVICE_DESC takes 32 bytes (20-51), and
        /// MODBUS_MAP takes 20 bytes (64-83). Bytes 52-63 are neither read nor written.
        /// ParseFromArray and SaveToArray write the same offsets as literal numbers, so a layout
        /// change must be made in both methods as well as here.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = 4,
            GATEWAY_ADDRESS = 8,
            DEVICE_TYPE = 12,
            X1_MASTER_ID = 14,
            TCP_PLC_ADDR = 15,
            DEV_MODE = 16,
            DEV_MAX_ID = 17,
            X1_BRATE = 18,
            X2_BRATE = 19,
            DEVICE_DESC = 20,
            MODBUS_MAP = 64,
            SLOT_SEL = 84,
            MODBUS_MAP_OPEN = 85,
            ADDR_INTERT = 86
        }
        public byte[] IpToBytes(string sip)
        {
            string[] sp = sip.Split('.');
            if (sp.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] bp = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    bp[i] = Convert.ToByte(sp[i]);
                }
                catch
                {
                    // Both format and overflow failures from Convert.ToByte are replaced by this
                    // one message, so callers cannot tell them apart.
                    throw new Exception("格式错误");
                }
            }
            return bp;
        }
        
        public string setIP
        {
            set
            {
                try
                {
                    byte[] ip= IpToBytes(value);
                    if (ip[0] ==0 || ip[0] > 223)
                    {
                        throw new Exception("IP地址:第一位必须在 1 到 223之间");
                    }
                    IP = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message); 
                }
            }
        }
        /// <summary>
        /// Stored as text. SaveToArray parses it again with IpToBytes, so by then it must hold four
        /// dot-separated numbers from 0 to 255, or saving throws.
        /// </summary>
        public string IP = "";
        /// <summary>
        /// Accepts any well-formed four-octet value except 0.0.0.0. The bits are not checked for
        /// being a contiguous mask.
        /// </summary>
        public string setMask
        {
            set
            {
                try
                {
                    byte[] ip = IpToBytes(value);
                    if (ip[0] == 0 && ip[1]==0 && ip[2]==0 && ip[3]==0)
                    {
                        throw new Exception("子网掩码:输入错误");
                    }
                    Mask = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("子网掩码:" + ex.Message);
                }
            }
        }
        public string Mask = "";
        /// <summary>
        /// Only the dotted format is checked here; any octet values are accepted.
        /// </summary>
        public string setGate
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    Gate = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }
        public string Gate = "";
        /// <summary>
        /// Parses decimal text and accepts 0-126. Text above 126, text that will not fit in a byte
        /// (such as "300"), and text that is not a number all end in the same message. The
        /// exception thrown inside the try is also caught and replaced by an identical one.
        /// </summary>
        public string setX1_Master_Id
        {
            set
            {
                try
                {
                    byte val = Convert.ToByte(value);
                    if (val >= 0 && val <= 126)
                    {
                        X1_Master_Id = val;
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
        public byte X1_Master_Id=0;
        /// <summary>
        /// Same rule as setX1_Master_Id, 0-126, but for the address stored at offset 15. The field
        /// defaults to 2.
        /// </summary>
        public string setTCP_PLC_Addr
        {
            set
            {
                try
                {
                    byte val = Convert.ToByte(value);
                    if (val >= 0 && val <= 126)
                    {
                        TCP_PLC_Addr = val;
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
        public byte TCP_PLC_Addr = 2;
        /// <summary>
        /// Takes a byte, not text, so there is nothing to parse. Values 0-3 are stored and 4-255
        /// throw; unlike the string setters, the exception is not wrapped.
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
        public byte X1_Device_Mode = 1;
        /// <summary>
        /// The range starts at 1, not 0 as in the address setters above, so "0" is rejected. The
        /// field defaults to 32 and is stored at offset 17.
        /// </summary>
        public string setDevice_Max_Addr
        {
            set
            {
                try
                {
                    byte val = Convert.ToByte(value);
                    if (val >= 1 && val <= 126)
                    {
                        Device_Max_Addr = val;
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
        public byte Device_Max_Addr = 32;
        /// <summary>
        /// Accepts 1-100. The value goes to Addr_Interval, which SaveToArray writes at offset 86.
        /// </summary>
        public string setDevice_Addr_Interval
        {
            set
            {
                try
                {
                    byte val = Convert.ToByte(value);
                    if (val >= 1 && val <= 100)
                    {
                        Addr_Interval = val;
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
        public byte Addr_Interval = 10;
        /// <summary>
        /// Accepts the codes 0-8 or 0xFF, and rejects 9-254. The code is stored as it is; no baud
        /// rate number is computed from it.
        /// </summary>
        public byte setX1_BRate
        {
            set
            {
                if ((value >= 0 && value <= 8) || (value == 0xFF))
                {
                    X1_BRate = value;
                }
                else
                {
                    throw new Exception("X1波特率 9600-12M,0xFF ");
                }
            }
        }
        public byte X1_BRate = 0xFF;
        public byte setX2_BRate
        {
            set
            {
                if ((value >= 0 && value <= 8) || (value == 0xFF))
                {
                    X2_BRate = value;
                }
                else
                {
                    throw new Exception("X2波特率 9600-12M,0xFF ");
                }
            }
        }
        public byte X2_BRate = 0xFF;
        /// <summary>
        /// Ten 16-bit values stored little-endian at bytes 64-83. SaveToArray reads indexes 0-9, so
        /// the array must keep at least ten elements.
        /// </summary>
        public ushort[] ModbusMap = new ushort[10];
        /// <summary>
        /// Needs exactly four characters. The first two are parsed as a decimal number and become
        /// the high byte; the last two become the low byte. For example "0102" gives (1 &lt;&lt; 8)
        /// | 2 = 258 (0x0102). Because each half is two decimal digits, each byte ends up between 0
        /// and 99, and non-digit text such as "12ab" throws.
        /// </summary>
        public string setDevice_Type
        {
            set
            {
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }
                try
                {
                    Device_Type = (ushort)(Convert.ToByte(value.Substring(0,2)) << 8);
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
                // The limit is counted in UTF-8 bytes, not characters, because the slot at offsets
                // 20-51 is 32 bytes. Ten three-byte Chinese characters (30 bytes) fit, while
                // eleven (33 bytes) are rejected.
                if (System.Text.Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }
        public string Device_Desc = "";

        /// <summary>
        /// Builds a new instance straight from the buffer and sets fields directly, so no range
        /// checks run and out-of-range bytes are kept. The highest index read is 86, so a buffer
        /// shorter than 87 bytes causes an index exception.
        /// </summary>
        public static S7200Config ParseFromArray(byte[] arrayData)
        {           
            S7200Config pCfg = new S7200Config();
            pCfg.IP = arrayData[0].ToString() + "." +
                      arrayData[1].ToString() + "." +
                      arrayData[2].ToString() + "." +
                      arrayData[3].ToString();
            pCfg.Mask = arrayData[4].ToString() + "." +
                      arrayData[5].ToString() + "." +
                      arrayData[6].ToString() + "." +
                      arrayData[7].ToString();
            pCfg.Gate = arrayData[8].ToString() + "." +
                      arrayData[9].ToString() + "." +
                      arrayData[10].ToString() + "." +
                      arrayData[11].ToString();
            // Little-endian: byte 12 is the low byte. Bytes 0x02 and 0x01 at offsets 12 and 13
            // give 0x0102.
            pCfg.Device_Type = (ushort)((arrayData[13] << 8) | arrayData[12]);
            pCfg.X1_Master_Id = arrayData[14];
            pCfg.TCP_PLC_Addr = arrayData[15];
            pCfg.X1_Device_Mode = arrayData[16];
            pCfg.Device_Max_Addr = arrayData[17];
            pCfg.X1_BRate = arrayData[18];
            pCfg.X2_BRate = arrayData[19];
            // Decodes all 32 bytes of the slot, then trims NUL characters from both ends. This
            // removes the zero padding that SaveToArray writes after shorter text.
            pCfg.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 20, 32).Trim('\0');
            pCfg.Slot_Sel = arrayData[84];
            pCfg.ModbusMapOpen = arrayData[85];
            pCfg.Addr_Interval = arrayData[86];
            for (int i = 0; i < 10; i++)
            {
                // Element i uses bytes 64+2i (low byte) and 65+2i (high byte). For example,
                // element 3 is read from bytes 70 and 71.
                pCfg.ModbusMap[i] = (ushort)(arrayData[64 + 2 * i] | (arrayData[64 + 2 * i + 1] << 8));
            }
            return pCfg;
        }
        public byte Slot_Sel;
        public byte ModbusMapOpen;
        public ushort Device_Type;

        /// <summary>
        /// Writes into the caller's buffer, which must be at least 512 bytes long even though only
        /// offsets 0-51 and 64-86 are written. All other bytes keep their earlier contents. If Mask
        /// or Gate cannot be parsed, the exception comes after earlier bytes (such as the IP at
        /// 0-3) are already overwritten.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] r = null;
                r = IpToBytes(IP);
                arrayData[0] = r[0];
                arrayData[1] = r[1];
                arrayData[2] = r[2];
                arrayData[3] = r[3];
                r = IpToBytes(Mask);
                arrayData[4] = r[0];
                arrayData[5] = r[1];
                arrayData[6] = r[2];
                arrayData[7] = r[3];
                r = IpToBytes(Gate);
                arrayData[8] = r[0];
                arrayData[9] = r[1];
                arrayData[10] = r[2];
                arrayData[11] = r[3];
                // Same little-endian order that ParseFromArray reads: low byte at 12, high byte at
                // 13.
                arrayData[12] = (byte)Device_Type;
                arrayData[13] = (byte)(Device_Type >> 8);
                arrayData[14] = X1_Master_Id;
                arrayData[15] = TCP_PLC_Addr;
                arrayData[16] = X1_Device_Mode;
                arrayData[17] = Device_Max_Addr;
                arrayData[18] = X1_BRate;
                arrayData[19] = X2_BRate;
                r = System.Text.Encoding.UTF8.GetBytes(Device_Desc);
                // Copies at most 32 encoded bytes and fills the rest of the slot with zeros. Text
                // longer than 32 bytes, which can only get here by setting Device_Desc directly,
                // is cut off at byte 32.
                for (int i = 0; i < 32; i++)
                {
                    if (i < r.Length)
                    {
                        arrayData[20 + i] = r[i];
                    }
                    else
                    {
                        arrayData[20 + i] = 0;
                    }
                }
                arrayData[84] = Slot_Sel;
                for (int i = 0; i < 10; i++)
                {
                    // Each value is split low byte first, matching the order ParseFromArray uses
                    // to rebuild it.
                    arrayData[64 + 2 * i] = (byte)ModbusMap[i];
                    arrayData[64 + 2 * i + 1] = (byte)(ModbusMap[i] >> 8);
                }
                arrayData[85] = ModbusMapOpen;
                arrayData[86] = Addr_Interval;
            }
            else
            {
                throw new Exception("保存的数值长度不够");
            }
        }
    }

    /// <summary>
    /// Holds one decoded diagnostic snapshot, filled by the static ParseFromArray from a byte
    /// buffer. Each field is read at the offset given in DiacrisisOffset.
    /// </summary>
    public class S7200DiacrisisInfo
    {
        public int X1BRate;
        public int X2BRate;
        public UInt32 X1Request;
        public UInt32 X1Respose;
        public UInt32 X2Request;
        public UInt32 X2Respose;
        public UInt32 TcpRequest;
        public UInt32 TcpRespose;
        public UInt32 ModbusRequest;
        public UInt32 ModbusRespose;
        public UInt32 RunningTime;
        public UInt32 TcpCount;
        public UInt32 ModbusCount;
        public UInt32 S7Count;
        public byte X1BRateSel;
        public byte X2BRateSel;
        public byte DevModel;
        public byte BusStatus;
        public byte QueryAddr;
        public byte ConfigCount;
        public UInt32 X1ErrorCount;
        public UInt32 X2ErrorCount;
        public UInt32 TcpErrorCount;
        public UInt32 ModbusErrorCount;
        public UInt32 UnHandleCount;

        public enum DeviceType
        { 
            Unfound=0,
            Slave=1,
            Master=2
        }
        /// <summary>
        /// One entry per byte in the 127-byte block that starts at offset 9; entry i comes from
        /// byte 9 + i.
        /// </summary>
        public DeviceType[] mTypes = new DeviceType[127];
        /// <summary>
        /// Each offset is built from the one before it, so changing one size shifts every later
        /// field. The resolved values are DeviceType 9, X1BRate 136, X2BRate 137, then 4-byte
        /// counters from 138 to 173. Single bytes follow at 174-182, with 183 skipped because
        /// ConfigCount is followed by a +2 step. Then come 4-byte counters at 184, 188, 192, 196
        /// and 200. The buffer therefore needs at least 204 bytes.
        /// </summary>
        public enum DiacrisisOffset
        {
            DeviceType = 9,
            X1BRate = 9 + 127,
            X2BRate = X1BRate + 1,
            X1Request = X2BRate + 1,
            X1Respose = X1Request + 4,
            X2Request = X1Respose + 4,
            X2Respose = X2Request + 4,
            TcpRequest = X2Respose + 4,
            TcpRespose = TcpRequest + 4,
            ModbusRequest = TcpRespose + 4,
            ModbusRespose = ModbusRequest + 4,
            RunningTime = ModbusRespose + 4,
            TcpCount = RunningTime + 4,
            S7Count = TcpCount + 1,
            ModbusCount = S7Count + 1,
            X1BRateSel = ModbusCount + 1,
            X2BRateSel = X1BRateSel + 1,
            DevModel = X2BRateSel + 1,
            BusStatus = DevModel + 1,
            QueryAddr = BusStatus + 1,
            ConfigCount = QueryAddr + 1,
            X1ErrorCount = ConfigCount + 2,
            X2ErrorCount = X1ErrorCount + 4,
            TcpErrorCount = X2ErrorCount + 4,
            ModbusErrorCount = TcpErrorCount + 4,
            UnHandleCount = ModbusErrorCount + 4,
        }
        /// <summary>
        /// Fills the existing instance passed in, so info and its 127-entry mTypes array must
        /// already exist. The buffer must hold at least 204 bytes, or the reads after the loop
        /// throw an index exception.
        /// </summary>
        public static void ParseFromArray(byte[] array,ref S7200DiacrisisInfo info)
        {
            for (int i = 0; i < 127; i++)
            {
                try
                {
                    // Casting a byte to the enum never throws, so a value such as 5 is stored as
                    // an unnamed DeviceType. The catch only runs when the index is past the end of
                    // the buffer; in that case the entry becomes Unfound.
                    info.mTypes[i] = (DeviceType)array[(int)DiacrisisOffset.DeviceType + i];
                }
                catch
                {
                    info.mTypes[i] = DeviceType.Unfound;
                }
            }
            // Maps X1 codes 0-7 to 9600, 19200, 187500, 500000, 1500000, 3000000, 6000000 and
            // 12000000 baud. Any other code gives 0.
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
            // X2 recognises only codes 0-4, up to 1500000 baud. Codes 5-7, which map to a rate for
            // X1, give 0 here.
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
            // Each counter is four bytes, least significant first. For example, bytes 0x10, 0x27,
            // 0x00, 0x00 give 0x2710 = 10000.
            info.X1Request = (UInt32)(array[(int)DiacrisisOffset.X1Request + 0] | (array[(int)DiacrisisOffset.X1Request + 1] << 8) | (array[(int)DiacrisisOffset.X1Request + 2] << 16) | (array[(int)DiacrisisOffset.X1Request + 3] << 24));
            info.X1Respose = (UInt32)(array[(int)DiacrisisOffset.X1Respose + 0] | (array[(int)DiacrisisOffset.X1Respose + 1] << 8) | (array[(int)DiacrisisOffset.X1Respose + 2] << 16) | (array[(int)DiacrisisOffset.X1Respose + 3] << 24));
            info.X2Request = (UInt32)(array[(int)DiacrisisOffset.X2Request + 0] | (array[(int)DiacrisisOffset.X2Request + 1] << 8) | (array[(int)DiacrisisOffset.X2Request + 2] << 16) | (array[(int)DiacrisisOffset.X2Request + 3] << 24));
            info.X2Respose = (UInt32)(array[(int)DiacrisisOffset.X2Respose + 0] | (array[(int)DiacrisisOffset.X2Respose + 1] << 8) | (array[(int)DiacrisisOffset.X2Respose + 2] << 16) | (array[(int)DiacrisisOffset.X2Respose + 3] << 24));
            info.TcpRequest = (UInt32)(array[(int)DiacrisisOffset.TcpRequest + 0] | (array[(int)DiacrisisOffset.TcpRequest + 1] << 8) | (array[(int)DiacrisisOffset.TcpRequest + 2] << 16) | (array[(int)DiacrisisOffset.TcpRequest + 3] << 24));
            info.TcpRespose = (UInt32)(array[(int)DiacrisisOffset.TcpRespose + 0] | (array[(int)DiacrisisOffset.TcpRespose + 1] << 8) | (array[(int)DiacrisisOffset.TcpRespose + 2] << 16) | (array[(int)DiacrisisOffset.TcpRespose + 3] << 24));
            info.ModbusRequest = (UInt32)(array[(int)DiacrisisOffset.ModbusRequest + 0] | (array[(int)DiacrisisOffset.ModbusRequest + 1] << 8) | (array[(int)DiacrisisOffset.ModbusRequest + 2] << 16) | (array[(int)DiacrisisOffset.ModbusRequest + 3] << 24));
            info.ModbusRespose = (UInt32)(array[(int)DiacrisisOffset.ModbusRespose + 0] | (array[(int)DiacrisisOffset.ModbusRespose + 1] << 8) | (array[(int)DiacrisisOffset.ModbusRespose + 2] << 16) | (array[(int)DiacrisisOffset.ModbusRespose + 3] << 24));
            info.RunningTime = (UInt32)(array[(int)DiacrisisOffset.RunningTime + 0] | (array[(int)DiacrisisOffset.RunningTime + 1] << 8) | (array[(int)DiacrisisOffset.RunningTime + 2] << 16) | (array[(int)DiacrisisOffset.RunningTime + 3] << 24));
            // These counts are single bytes widened into UInt32 fields, so they range from 0 to
            // 255. In the buffer S7Count comes before ModbusCount, which differs from the order
            // the fields are declared in.
            info.TcpCount = array[(int)DiacrisisOffset.TcpCount];
            info.S7Count = array[(int)DiacrisisOffset.S7Count];
            info.ModbusCount = array[(int)DiacrisisOffset.ModbusCount];
            info.X1BRateSel = array[(int)DiacrisisOffset.X1BRateSel];
            info.X2BRateSel = array[(int)DiacrisisOffset.X2BRateSel];
            info.DevModel = array[(int)DiacrisisOffset.DevModel];
            info.BusStatus = array[(int)DiacrisisOffset.BusStatus];
            info.QueryAddr = array[(int)DiacrisisOffset.QueryAddr];
            info.ConfigCount = array[(int)DiacrisisOffset.ConfigCount];
            info.X1ErrorCount = (UInt32)(array[(int)DiacrisisOffset.X1ErrorCount + 0] | (array[(int)DiacrisisOffset.X1ErrorCount + 1] << 8) | (array[(int)DiacrisisOffset.X1ErrorCount + 2] << 16) | (array[(int)DiacrisisOffset.X1ErrorCount + 3] << 24));
            info.X2ErrorCount = (UInt32)(array[(int)DiacrisisOffset.X2ErrorCount + 0] | (array[(int)DiacrisisOffset.X2ErrorCount + 1] << 8) | (array[(int)DiacrisisOffset.X2ErrorCount + 2] << 16) | (array[(int)DiacrisisOffset.X2ErrorCount + 3] << 24));
            info.ModbusErrorCount = (UInt32)(array[(int)DiacrisisOffset.ModbusErrorCount + 0] | (array[(int)DiacrisisOffset.ModbusErrorCount + 1] << 8) | (array[(int)DiacrisisOffset.ModbusErrorCount + 2] << 16) | (array[(int)DiacrisisOffset.ModbusErrorCount + 3] << 24));
            info.TcpErrorCount = (UInt32)(array[(int)DiacrisisOffset.TcpErrorCount + 0] | (array[(int)DiacrisisOffset.TcpErrorCount + 1] << 8) | (array[(int)DiacrisisOffset.TcpErrorCount + 2] << 16) | (array[(int)DiacrisisOffset.TcpErrorCount + 3] << 24));
            info.UnHandleCount = (UInt32)(array[(int)DiacrisisOffset.UnHandleCount + 0] | (array[(int)DiacrisisOffset.UnHandleCount + 1] << 8) | (array[(int)DiacrisisOffset.UnHandleCount + 2] << 16) | (array[(int)DiacrisisOffset.UnHandleCount + 3] << 24));
        }
    }

         
}
