/*
 * Holds a device's network, serial-port and tag settings plus its diagnostic counters, and
 * converts them to and from fixed-position byte buffers. DltConfig keeps the settings in public
 * fields, and its set-only properties validate text input before storing it: dotted addresses, a
 * four-digit hex type, and a description of at most 32 UTF-8 bytes. DltConfig.ParseFromArray
 * builds a new object from a buffer, and SaveToArray writes one back at the same byte positions,
 * with multi-byte numbers stored least significant byte first. DltDiacrisisInfo.ParseFromArray
 * fills an existing object from a diagnostic buffer. It turns small codes into baud rates, data
 * bits, parity names and stop bits, and assembles 32-bit counters from four bytes each.
 */
using System;

namespace PriveLix
{
    #region "配置文件"

    /// <summary>
    /// 配置文件
    /// </summary>
    public class DltConfig
    {
        /// <summary>
        /// 支持的tag标签数目
        /// </summary>
        public const int Tags = 74; 

        /// <summary>
        /// IP地址
        /// </summary>
        public string IP = "";
        /// <summary>
        /// Write-only property that passes the text through IpToBytes only to validate it, then
        /// stores the original string in IP. On a bad address IP keeps its old value and the
        /// failure is rethrown with an 'IP地址:' prefix. Assigning the IP field directly skips this
        /// check, and SaveToArray would then throw on the bad text.
        /// </summary>
        public string setIP
        {
            set
            {
                try
                {
                    // The returned array is discarded; a malformed value throws here, before the
                    // assignment below runs.
                    IpToBytes(value);//函数检查格式是否正确
                    IP = value;
                }
                catch (Exception e)
                {
                    // The new exception carries only the prefixed message, for example
                    // 'IP地址:格式错误'.
                    throw new Exception("IP地址" + ":" + e.Message);
                }
            }
        }

        /// <summary>
        /// 子网掩码
        /// </summary>
        public string Mask = "";
        /// <summary>
        /// Same validate-then-store pattern as setIP, applied to Mask; errors get the '子网掩码'
        /// prefix.
        /// </summary>
        public string setMask
        {
            set
            {
                try
                {
                    IpToBytes(value);//函数检查格式是否正确
                    Mask = value;
                }
                catch (Exception e)
                {
                    throw new Exception("子网掩码" + ":" + e.Message);
                }
            }
        }

        /// <summary>
        /// 默认网关
        /// </summary>
        public string Gate = "";
        /// <summary>
        /// Same validate-then-store pattern as setIP, applied to Gate; errors get the '默认网关'
        /// prefix.
        /// </summary>
        public string setGate
        {
            set
            {
                try
                {
                    IpToBytes(value);//函数检查格式是否正确
                    Gate = value;
                }
                catch (Exception e)
                {
                    throw new Exception("默认网关" + ":" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设备类型,十六进制表示的字符串
        /// </summary>
        public byte X1_brate;
        /// <summary>
        /// X1_brate and X2_brate hold raw baud codes. They are copied unchanged to and from offsets
        /// 17 and 22, and this class neither checks nor translates them.
        /// </summary>
        public byte X2_brate;
       
        /// <summary>
        /// Device type as a 16-bit number, stored in the buffer with the low byte at offset 12 and
        /// the high byte at 13.
        /// </summary>
        public ushort Device_Type;

        /// <summary>
        /// Parses exactly four hex digits, with the first pair as the high byte. Example: '1A2B'
        /// gives 0x1A2B = 6699, which SaveToArray stores as 0x2B at offset 12 and 0x1A at 13. Any
        /// other length, or a pair that is not hex, throws '设备类型错误'.
        /// </summary>
        public string setDevice_Type
        {
            set
            {
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }
                else
                {
                    try
                    {
                        Device_Type = (ushort)(Convert.ToByte(value.Substring(0, 2), 16) << 8);
                        Device_Type |= Convert.ToByte(value.Substring(2, 2), 16);
                    }
                    catch
                    {
                        throw new Exception("设备类型错误");
                    }
                }
            }
        }

        /// <summary>
        ///通讯协议端口号 
        /// </summary>
        public ushort Protocol_port = 1025;

        /// <summary>
        ///1口自适应 
        /// </summary>
        public byte X1_auto = 1;

        /// <summary>
        /// 1口字节位数 
        /// </summary>
        public byte X1_data = 1;

        /// <summary>
        /// 1口校验 
        /// </summary>
        public byte X1_parity = 2;

        /// <summary>
        /// 1口停止位 
        /// </summary>
        public byte X1_stop = 1;

        /// <summary>
        /// 2口自适应 
        /// </summary>
        public byte X2_auto = 1;

        /// <summary>
        /// 2口字节位数 
        /// </summary>
        public byte X2_data = 8;

        /// <summary>
        /// 2口校验
        /// </summary>
        public byte X2_parity = 2;

        /// <summary>
        /// 2口停止位
        /// </summary>
        public byte X2_stop = 1;

        /// <summary>
        /// Single byte written to and read from offset 26; defaults to 1.
        /// </summary>
        public byte Protocol = 1;
        /// <summary>
        /// 设备名称,最长32字节
        /// </summary>
        public string Device_Desc = "";
        /// <summary>
        /// Limits the description to 32 bytes once UTF-8 encoded, because SaveToArray reserves
        /// exactly 32 bytes at offsets 27 to 58. Counting bytes rather than characters matters for
        /// non-ASCII text: a CJK character takes 3 bytes, so at most 10 fit, while 32 ASCII
        /// characters fit. An overlong value throws and leaves Device_Desc unchanged.
        /// </summary>
        public string setDevice_Desc
        {
            set
            {
                if (System.Text.Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                else
                {
                    Device_Desc = value;
                }
            }
        }

        /// <summary>
        /// Tag标签使用控制
        /// </summary>
        public byte[] Listcheck = new byte[Tags];

        /// <summary>
        /// Five address/check pairs. Each is an 8-byte address followed by one check byte in the
        /// buffer: the first pair uses 59 to 66 and 67, and each later pair sits 9 bytes further
        /// on, up to the fifth at 95 to 102 and 103.
        /// </summary>
        public ulong Biao1addr;
        public byte Biao1check;
        public ulong Biao2addr;
        public byte Biao2check;
        public ulong Biao3addr;
        public byte Biao3check;
        public ulong Biao4addr;
        public byte Biao4check;
        public ulong Biao5addr;
        public byte Biao5check;
        /// <summary>
        /// Dtype and Bsmode are single bytes at offsets 104 and 105, right after the fifth check
        /// byte.
        /// </summary>
        public byte Dtype;
        public byte Bsmode;

        /// <summary>
        /// Frame is 16 bits at offsets 300 and 301, low byte first.
        /// </summary>
        public ushort Frame;

        /// <summary>
        /// Timeoutcount is one byte at offset 302.
        /// </summary>
        public byte Timeoutcount;

        /// <summary>
        /// Timeout is 16 bits at 303 and 304, low byte first. It is the highest offset either
        /// method touches, so ParseFromArray needs at least 305 bytes.
        /// </summary>
        public ushort Timeout;

        /// <summary>
        /// 当以字节数组作为一个结构体的数据来源时,读取数据的偏移地址
        /// 地址的量度是字节
        /// </summary>
        public enum ConfigOffset
        {
            /// <summary>
            /// Byte positions of each field in the configuration buffer. ParseFromArray and
            /// SaveToArray write the same numbers as literals instead of using these members, so
            /// moving a field means changing the enum and both methods together.
            /// </summary>
            IP_ADDRESS = 0 * 8,
            NETMASK_ADDRESS = 4,
            GATEWAY_ADDRESS = 8,
            DEVICE_TYPE = 12,

            /// <summary>
            /// Each member equals the previous one plus the previous field's width. Example:
            /// DEVICE_TYPE at 12 is two bytes wide, so PROTOCOL_PORT is 14.
            /// </summary>
            PROTOCOL_PORT = 14,
            X1_AUTO = 16,
            X1_BRATE = 17,
            X1_DATA = 18,
            X1_PARITY = 19,
            X1_STOP = 20,
            X2_AUTO = 21,
            X2_BRATE = 22,
            X2_DATA = 23,
            X2_PARITY = 24,
            X2_STOP = 25,
            PROTOCOL = 26,
            /// <summary>
            /// DEVICE_DESC spans 32 bytes, 27 to 58, so BIAO1ADDR starts at 59.
            /// </summary>
            DEVICE_DESC = 27,
            /// <summary>
            /// LISTCHECK lies beyond the block listed after it: Tags (74) bytes at 130 to 203.
            /// </summary>
            LISTCHECK = 130,

            /// <summary>
            /// Each BIAOnADDR is 8 bytes and its CHECK byte follows directly, giving a stride of 9
            /// between pairs.
            /// </summary>
            BIAO1ADDR = 59,
            BIAO1CHECK = 67,
            BIAO2ADDR = 68,
            BIAO2CHECK = 76,
            BIAO3ADDR = 77,
            BIAO3CHECK = 85,
            BIAO4ADDR = 86,
            BIAO4CHECK = 94,
            BIAO5ADDR = 95,
            BIAO5CHECK = 103,
            DTYPE = 104,
            BSMODE = 105,

            /// <summary>
            /// 4 * 75 = 300, so TIMEOUTCOUNT is 302 and TIMEOUT is 303, and together these fields
            /// cover 300 to 304.
            /// </summary>
            FRAME = 4 * 75,

            TIMEOUTCOUNT = 4 * 75 + 2,
            TIMEOUT = 4 * 75 + 3

        }


        /// <summary>
        /// 将以点分隔的IP地址/子网掩码/默认网关字符串
        /// 转换成4byte的字节表示
        /// </summary>
        public byte[] IpToBytes(string sip)
        {
            // Splitting on '.' must give exactly four parts. An empty string or '1.2.3' throws
            // '格式错误' before any parsing, and a null argument throws from Split itself.
            string[] ipstr = sip.Split('.');

            if (ipstr.Length != 4)
            {
                throw new Exception("格式错误");
            }
            else
            {
                byte[] ipl = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    try
                    {
                        ipl[i] = Convert.ToByte(ipstr[i]);//尝试是否可以转换，可能会出错
                    }
                    catch
                    {
                        throw new Exception("格式错误");
                    }
                }
                return ipl;
            }
        }

        /// <summary>
        /// 将一个数组转换成DltConfig
        /// </summary>
        public static DltConfig ParseFromArray(byte[] arrayData)
        {
            // There is no length check, so the array must hold at least 305 bytes; a shorter one
            // makes one of the reads below throw.
            DltConfig dltStruct = new DltConfig();

            dltStruct.IP = ((int)(arrayData[0])).ToString() + "." + ((int)(arrayData[1])).ToString() + "." + ((int)(arrayData[2])).ToString() + "." + ((int)(arrayData[3])).ToString();
            dltStruct.Mask = ((int)(arrayData[4])).ToString() + "." + ((int)(arrayData[5])).ToString() + "." + ((int)(arrayData[6])).ToString() + "." + ((int)(arrayData[7])).ToString();
            dltStruct.Gate = ((int)(arrayData[8])).ToString() + "." + ((int)(arrayData[9])).ToString() + "." + ((int)(arrayData[10])).ToString() + "." + ((int)(arrayData[11])).ToString();
            // The low byte comes first. Bytes 0x2B, 0x1A at 12 and 13 give Device_Type 0x1A2B, and
            // bytes 0x01, 0x04 at 14 and 15 give Protocol_port 0x0401 = 1025.
            dltStruct.Device_Type = (ushort)((arrayData[13] << 8) | arrayData[12]);
            dltStruct.Protocol_port = (ushort)((arrayData[15] << 8) | arrayData[14]);
            dltStruct.X1_auto = arrayData[16];
            dltStruct.X1_brate = arrayData[17];
            dltStruct.X1_data = arrayData[18];
            dltStruct.X1_parity = arrayData[19];
            dltStruct.X1_stop = arrayData[20];

            dltStruct.X2_auto = arrayData[21];

            dltStruct.X2_brate = arrayData[22];

            dltStruct.X2_data = arrayData[23];

            dltStruct.X2_parity = arrayData[24];

            dltStruct.X2_stop = arrayData[25];

            dltStruct.Protocol = arrayData[26];

            // Reads all 32 description bytes and strips NUL characters from both ends, which
            // undoes the zero padding SaveToArray adds.
            dltStruct.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 27, 32).Trim(new char[] { (char)0 });

            // Copies the Tags (74) enable bytes from 130 to 203 into the preallocated Listcheck
            // array, replacing its contents.
            for (int i = 0; i < Tags; i++)
            {
                dltStruct.Listcheck[i] = arrayData[130 + i];
            }

            // BitConverter reads 8 bytes starting at 59 in the machine's byte order. On
            // little-endian hosts this matches SaveToArray, which puts the least significant byte
            // at 59.
            dltStruct.Biao1addr = BitConverter.ToUInt64(arrayData, 59);
            dltStruct.Biao1check = arrayData[67];

            dltStruct.Biao2addr = BitConverter.ToUInt64(arrayData, 68);
            dltStruct.Biao2check = arrayData[76];

            dltStruct.Biao3addr = BitConverter.ToUInt64(arrayData, 77);
            dltStruct.Biao3check = arrayData[85];

            dltStruct.Biao4addr = BitConverter.ToUInt64(arrayData, 86);
            dltStruct.Biao4check = arrayData[94];

            dltStruct.Biao5addr = BitConverter.ToUInt64(arrayData, 95);
            dltStruct.Biao5check = arrayData[103];

            dltStruct.Dtype = arrayData[104];
            dltStruct.Bsmode = arrayData[105];

            // Frame, Timeoutcount and Timeout sit at 300 to 304, past the Listcheck block.
            dltStruct.Frame = (ushort)((arrayData[301] << 8) | arrayData[300]);

            dltStruct.Timeoutcount = arrayData[302];

            dltStruct.Timeout = (ushort)((arrayData[304] << 8) | arrayData[303]);
            return dltStruct;
        }

        /// <summary>
        /// 将当前结构体对象存放到一个字节数组中
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            // Requires a caller-supplied buffer of at least 512 bytes, even though the highest
            // index written is 304. Bytes 106 to 129, 204 to 299 and 305 onward are never written
            // and keep whatever the caller put there.
            if (arrayData.Length >= 512)
            {
                byte[] ip;


                // IP, Mask and Gate are converted in that order. An invalid address throws after
                // any earlier address has been written but before anything later is. With the
                // default empty IP, nothing is written at all.
                ip = IpToBytes(IP);//ip
                arrayData[0] = ip[0];
                arrayData[1] = ip[1];
                arrayData[2] = ip[2];
                arrayData[3] = ip[3];

                ip = IpToBytes(Mask);//mask
                arrayData[4] = ip[0];
                arrayData[5] = ip[1];
                arrayData[6] = ip[2];
                arrayData[7] = ip[3];

                ip = IpToBytes(Gate);//gate
                arrayData[8] = ip[0];
                arrayData[9] = ip[1];
                arrayData[10] = ip[2];
                arrayData[11] = ip[3];

                // 16-bit values go low byte first. Device_Type 0x1A2B puts 0x2B at 12 and 0x1A at
                // 13, and the default Protocol_port 1025 puts 0x01 at 14 and 0x04 at 15.
                arrayData[12] = (byte)(this.Device_Type);
                arrayData[13] = (byte)(this.Device_Type >> 8);

                arrayData[14] = (byte)(this.Protocol_port);
                arrayData[15] = (byte)(this.Protocol_port >> 8);

                arrayData[16] = X1_auto;
                arrayData[17] = X1_brate;
                arrayData[18] = X1_data;
                arrayData[19] = X1_parity;
                arrayData[20] = X1_stop;


                arrayData[21] = X2_auto;

                arrayData[22] = X2_brate;

                arrayData[23] = X2_data;

                arrayData[24] = X2_parity;

                arrayData[25] = X2_stop;

                arrayData[26] = this.Protocol;

                // Copies up to 32 UTF-8 bytes and zero-fills the rest, so a shorter description
                // leaves no stale bytes. If Device_Desc was assigned directly with more than 32
                // bytes, everything past byte 32 is dropped.
                byte[] text = System.Text.Encoding.UTF8.GetBytes(this.Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < text.Length)
                    {
                        arrayData[27 + i] = text[i];
                    }
                    else
                    {
                        arrayData[27 + i] = (byte)(0);
                    }
                }

                // Listcheck must have at least Tags elements; they are copied to 130 to 203.
                for (int i = 0; i < Tags; i++)
                {
                    arrayData[130 + i] = Listcheck[i];
                }

                // Each 8-byte address is written with its least significant byte at the lowest
                // offset, then its check byte follows. Example: Biao1addr 0x0102 puts 0x02 at 59,
                // 0x01 at 60, zeros at 61 to 66, and Biao1check at 67.
                arrayData[66] = (byte)(Biao1addr >> 56);
                arrayData[65] = (byte)(Biao1addr >> 48);
                arrayData[64] = (byte)(Biao1addr >> 40);
                arrayData[63] = (byte)(Biao1addr >> 32);
                arrayData[62] = (byte)(Biao1addr >> 24);
                arrayData[61] = (byte)(Biao1addr >> 16);
                arrayData[60] = (byte)(Biao1addr >> 8);
                arrayData[59] = (byte)Biao1addr;
                arrayData[67] = this.Biao1check;

                // Same layout for the second pair, shifted 9 bytes further on.
                arrayData[75] = (byte)(Biao2addr >> 56);
                arrayData[74] = (byte)(Biao2addr >> 48);
                arrayData[73] = (byte)(Biao2addr >> 40);
                arrayData[72] = (byte)(Biao2addr >> 32);
                arrayData[71] = (byte)(Biao2addr >> 24);
                arrayData[70] = (byte)(Biao2addr >> 16);
                arrayData[69] = (byte)(Biao2addr >> 8);
                arrayData[68] = (byte)Biao2addr;
                arrayData[76] = this.Biao2check;

                arrayData[84] = (byte)(Biao3addr >> 56);
                arrayData[83] = (byte)(Biao3addr >> 48);
                arrayData[82] = (byte)(Biao3addr >> 40);
                arrayData[81] = (byte)(Biao3addr >> 32);
                arrayData[80] = (byte)(Biao3addr >> 24);
                arrayData[79] = (byte)(Biao3addr >> 16);
                arrayData[78] = (byte)(Biao3addr >> 8);
                arrayData[77] = (byte)Biao3addr;
                arrayData[85] = this.Biao3check;

                arrayData[93] = (byte)(Biao4addr >> 56);
                arrayData[92] = (byte)(Biao4addr >> 48);
                arrayData[91] = (byte)(Biao4addr >> 40);
                arrayData[90] = (byte)(Biao4addr >> 32);
                arrayData[89] = (byte)(Biao4addr >> 24);
                arrayData[88] = (byte)(Biao4addr >> 16);
                arrayData[87] = (byte)(Biao4addr >> 8);
                arrayData[86] = (byte)Biao4addr;
                arrayData[94] = this.Biao4check;

                arrayData[102] = (byte)(Biao5addr >> 56);
                arrayData[101] = (byte)(Biao5addr >> 48);
                arrayData[100] = (byte)(Biao5addr >> 40);
                arrayData[99] = (byte)(Biao5addr >> 32);
                arrayData[98] = (byte)(Biao5addr >> 24);
                arrayData[97] = (byte)(Biao5addr >> 16);
                arrayData[96] = (byte)(Biao5addr >> 8);
                arrayData[95] = (byte)Biao5addr;
                arrayData[103] = this.Biao5check;

                arrayData[104] = this.Dtype;
                arrayData[105] = this.Bsmode;

                // Frame and Timeout use the same low-byte-first order as the other 16-bit fields.
                arrayData[300] = (byte)(this.Frame);
                arrayData[301] = (byte)(this.Frame >> 8);

                arrayData[302] = this.Timeoutcount;

                arrayData[303] = (byte)(this.Timeout);
                arrayData[304] = (byte)(this.Timeout >> 8);
            }
            else
            {
                // Thrown before anything is written when the buffer is shorter than 512 bytes.
                throw new Exception("保存的数值长度不够");
            }
        }

        /// <summary>
        /// Leaves every field at its initialiser: empty address strings, Protocol_port 1025, the
        /// serial defaults above, and a zeroed 74-byte Listcheck.
        /// </summary>
        public DltConfig()
        {

        }
    }

    /// <summary>
    /// 诊断信息
    /// </summary>
    public class DltDiacrisisInfo
    {
        /// <summary>
        /// 当前PLC类型
        /// </summary>
        public string Plctype;

        /// <summary>
        /// X1口自适应状态
        /// </summary>
        public int X1_Auto;

        /// <summary>
        /// The _real and _hand values of each port hold decoded numbers, not raw codes. Baud is in
        /// bits per second, data bits are 7 or 8, and stop bits are 1 or 2; 0 marks an unknown
        /// code.
        /// </summary>
        public int X1_Brate_real;

        public int X1_Data_real;

        /// <summary>
        /// Parity fields hold 'None', 'Even' or 'Odd', or an empty string for an unknown code.
        /// </summary>
        public string X1_Parity_real;

        public int X1_Stop_real;

        public int X1_Brate_hand;

        public int X1_Data_hand;

        public string X1_Parity_hand;

        public int X1_Stop_hand;

        /// <summary>
        /// X2口自适应状态
        /// </summary>
        public int X2_Auto;

        public int X2_Brate_real;

        public int X2_Data_real;

        public string X2_Parity_real;

        public int X2_Stop_real;

        public int X2_Brate_hand;

        public int X2_Data_hand;

        public string X2_Parity_hand;

        public int X2_Stop_hand;

        /// <summary>
        /// Tcp_count, Etlan_count and Modbus_count are copied from the single bytes at 71, 72 and
        /// 73, so each ranges from 0 to 255.
        /// </summary>
        public int Tcp_count;

        public int Etlan_count;

        public int Modbus_count;

        /// <summary>
        /// X1口请求次数
        /// </summary>
        public UInt32 X1Request;

        /// <summary>
        /// X1口响应次数
        /// </summary>
        public UInt32 X1Respose;

        /// <summary>
        /// X1口错应次数
        /// </summary>
        public UInt32 X1Error;

        /// <summary>
        /// X2口请求次数
        /// </summary>
        public UInt32 X2Request;

        /// <summary>
        /// X2口响应次数
        /// </summary>
        public UInt32 X2Respose;

        /// <summary>
        /// X2口错应次数
        /// </summary>
        public UInt32 X2Error;

        /// <summary>
        /// 以太网请求次数
        /// </summary>
        public UInt32 TcpRequest;

        /// <summary>
        /// 以太网响应次数
        /// </summary>
        public UInt32 TcpRespose;

        /// <summary>
        /// 以太网错应次数
        /// </summary>
        public UInt32 TcpError;

        /// <summary>
        /// 转换成Modbus次数
        /// </summary>
        public UInt32 ModbusRequest;

        /// <summary>
        /// Modbus响应次数
        /// </summary>
        public UInt32 ModbusRespose;

        /// <summary>
        /// RunningTime is assembled from the four bytes 86 to 89, least significant first.
        /// </summary>
        public UInt32 RunningTime;

        /// <summary>
        /// Protocol is the single byte at offset 90, the highest one read.
        /// </summary>
        public int Protocol;

        /// <summary>
        /// Byte positions in the diagnostic buffer. Plctype is at 1 * 8 + 1 = 9 and spans 20 bytes,
        /// up to 28. The port codes follow at one byte each from 29 to 46, and 4-byte counters come
        /// after them.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 1 * 8 + 1,

            X1_Auto = 29,

            X1_Brate_real = 30,

            X1_Data_real = 31,

            X1_Parity_real = 32,

            X1_Stop_real = 33,

            X1_Brate_hand = 34,

            X1_Data_hand = 35,

            X1_Parity_hand = 36,

            X1_Stop_hand = 37,

            X2_Auto = 38,

            X2_Brate_real = 39,

            X2_Data_real = 40,

            X2_Parity_real = 41,

            X2_Stop_real = 42,

            X2_Brate_hand = 43,

            X2_Data_hand = 44,

            X2_Parity_hand = 45,

            X2_Stop_hand = 46,

            /// <summary>
            /// Counters are 4 bytes wide, so consecutive counter members differ by 4: X1Request 47,
            /// X1Respose 51, X1Error 55.
            /// </summary>
            X1Request = 47,

            X1Respose = 51,

            X1Error = 55,

            X2Request = 59,

            X2Respose = 63,

            X2Error = 67,

            /// <summary>
            /// Three single-byte counts interrupt the 4-byte run at 71 to 73, so TcpRequest starts
            /// at 74.
            /// </summary>
            Tcp_count = 71,

            Etlan_count = 72,

            Modbus_count = 73,

            TcpRequest = 74,

            TcpRespose = 78,

            TcpError = 82,

            RunningTime = 86,

            Protocol = 90
        }

        /// <summary>
        /// Fills the passed-in object in place and never assigns a new object to info, so info must
        /// not be null. The array must hold at least 91 bytes, since Protocol at 90 is the highest
        /// index read.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref DltDiacrisisInfo info)
        {
            // Decodes the 20 bytes at 9 to 28 as UTF-8 without trimming, so any NUL padding stays
            // in the string.
            info.Plctype = System.Text.Encoding.UTF8.GetString(array, 9, 20);

            // X1_Auto keeps the raw byte without decoding.
            info.X1_Auto = (int)(array[(int)DiacrisisOffset.X1_Auto]);
            // Baud codes map 0 to 600, 1 to 1200, 2 to 2400, 3 to 4800, 4 to 9600 and 5 to 19200;
            // any other code gives 0. Example: a 4 at offset 30 gives X1_Brate_real = 9600.
            if (array[(int)DiacrisisOffset.X1_Brate_real] == 0)
            {
                info.X1_Brate_real = 600;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 1)
            {
                info.X1_Brate_real = 1200;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 2)
            {
                info.X1_Brate_real = 2400;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 3)
            {
                info.X1_Brate_real = 4800;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 4)
            {
                info.X1_Brate_real = 9600;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 5)
            {
                info.X1_Brate_real = 19200;
            }
            else
            {
                info.X1_Brate_real = 0;
            }

            // The code at offset 34 goes through the same baud table.
            if (array[(int)DiacrisisOffset.X1_Brate_hand] == 0)
            {
                info.X1_Brate_hand = 600;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 1)
            {
                info.X1_Brate_hand = 1200;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 2)
            {
                info.X1_Brate_hand = 2400;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 3)
            {
                info.X1_Brate_hand = 4800;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 4)
            {
                info.X1_Brate_hand = 9600;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 5)
            {
                info.X1_Brate_hand = 19200;
            }
            else
            {
                info.X1_Brate_hand = 0;
            }


            // Data-bit code 0 means 7 bits and 1 means 8; anything else gives 0.
            if (array[(int)DiacrisisOffset.X1_Data_real] == 0)
            {
                info.X1_Data_real = 7;
            }
            else if (array[(int)DiacrisisOffset.X1_Data_real] == 1)
            {
                info.X1_Data_real = 8;
            }
            else
            {
                info.X1_Data_real = 0;
            }

            if (array[(int)DiacrisisOffset.X1_Data_hand] == 0)
            {
                info.X1_Data_hand = 7;
            }
            else if (array[(int)DiacrisisOffset.X1_Data_hand] == 1)
            {
                info.X1_Data_hand = 8;
            }
            else
            {
                info.X1_Data_hand = 0;
            }


            // Parity codes 0, 1 and 2 become 'None', 'Even' and 'Odd'; any other code gives an
            // empty string.
            if (array[(int)DiacrisisOffset.X1_Parity_real] == 0)
            {
                info.X1_Parity_real = "None";
            }
            else if (array[(int)DiacrisisOffset.X1_Parity_real] == 1)
            {
                info.X1_Parity_real = "Even";
            }
            else if (array[(int)DiacrisisOffset.X1_Parity_real] == 2)
            {
                info.X1_Parity_real = "Odd";
            }
            else
            {
                info.X1_Parity_real = "";
            }

            if (array[(int)DiacrisisOffset.X1_Parity_hand] == 0)
            {
                info.X1_Parity_hand = "None";
            }
            else if (array[(int)DiacrisisOffset.X1_Parity_hand] == 1)
            {
                info.X1_Parity_hand = "Even";
            }
            else if (array[(int)DiacrisisOffset.X1_Parity_hand] == 2)
            {
                info.X1_Parity_hand = "Odd";
            }
            else
            {
                info.X1_Parity_hand = "";
            }


            // Stop-bit code 0 means 1 stop bit and 1 means 2; other codes give 0.
            if (array[(int)DiacrisisOffset.X1_Stop_real] == 0)
            {
                info.X1_Stop_real = 1;
            }
            else if (array[(int)DiacrisisOffset.X1_Stop_real] == 1)
            {
                info.X1_Stop_real = 2;
            }
            else
            {
                info.X1_Stop_real = 0;
            }

            if (array[(int)DiacrisisOffset.X1_Stop_hand] == 0)
            {
                info.X1_Stop_hand = 1;
            }
            else if (array[(int)DiacrisisOffset.X1_Stop_hand] == 1)
            {
                info.X1_Stop_hand = 2;
            }
            else
            {
                info.X1_Stop_hand = 0;
            }

            // Port X2 repeats the X1 decoding at offsets 38 to 46 with identical tables, so a
            // change to one port's table must be copied to the other's.
            info.X2_Auto = (int)(array[(int)DiacrisisOffset.X2_Auto]);

            if (array[(int)DiacrisisOffset.X2_Brate_real] == 0)
            {
                info.X2_Brate_real = 600;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 1)
            {
                info.X2_Brate_real = 1200;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 2)
            {
                info.X2_Brate_real = 2400;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 3)
            {
                info.X2_Brate_real = 4800;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 4)
            {
                info.X2_Brate_real = 9600;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 5)
            {
                info.X2_Brate_real = 19200;
            }
            else
            {
                info.X2_Brate_real = 0;
            }

            if (array[(int)DiacrisisOffset.X2_Brate_hand] == 0)
            {
                info.X2_Brate_hand = 600;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 1)
            {
                info.X2_Brate_hand = 1200;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 2)
            {
                info.X2_Brate_hand = 2400;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 3)
            {
                info.X2_Brate_hand = 4800;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 4)
            {
                info.X2_Brate_hand = 9600;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 5)
            {
                info.X2_Brate_hand = 19200;
            }
            else
            {
                info.X2_Brate_hand = 0;
            }


            if (array[(int)DiacrisisOffset.X2_Data_real] == 0)
            {
                info.X2_Data_real = 7;
            }
            else if (array[(int)DiacrisisOffset.X2_Data_real] == 1)
            {
                info.X2_Data_real = 8;
            }
            else
            {
                info.X2_Data_real = 0;
            }

            if (array[(int)DiacrisisOffset.X2_Data_hand] == 0)
            {
                info.X2_Data_hand = 7;
            }
            else if (array[(int)DiacrisisOffset.X2_Data_hand] == 1)
            {
                info.X2_Data_hand = 8;
            }
            else
            {
                info.X2_Data_hand = 0;
            }
            if (array[(int)DiacrisisOffset.X2_Parity_real] == 0)
            {
                info.X2_Parity_real = "None";
            }
            else if (array[(int)DiacrisisOffset.X2_Parity_real] == 1)
            {
                info.X2_Parity_real = "Even";
            }
            else if (array[(int)DiacrisisOffset.X2_Parity_real] == 2)
            {
                info.X2_Parity_real = "Odd";
            }
            else
            {
                info.X2_Parity_real = "";
            }

            if (array[(int)DiacrisisOffset.X2_Parity_hand] == 0)
            {
                info.X2_Parity_hand = "None";
            }
            else if (array[(int)DiacrisisOffset.X2_Parity_hand] == 1)
            {
                info.X2_Parity_hand = "Even";
            }
            else if (array[(int)DiacrisisOffset.X2_Parity_hand] == 2)
            {
                info.X2_Parity_hand = "Odd";
            }
            else
            {
                info.X2_Parity_hand = "";
            }


            if (array[(int)DiacrisisOffset.X2_Stop_real] == 0)
            {
                info.X2_Stop_real = 1;
            }
            else if (array[(int)DiacrisisOffset.X2_Stop_real] == 1)
            {
                info.X2_Stop_real = 2;
            }
            else
            {
                info.X2_Stop_real = 0;
            }

            if (array[(int)DiacrisisOffset.X2_Stop_hand] == 0)
            {
                info.X2_Stop_hand = 1;
            }
            else if (array[(int)DiacrisisOffset.X2_Stop_hand] == 1)
            {
                info.X2_Stop_hand = 2;
            }
            else
            {
                info.X2_Stop_hand = 0;
            }

            // Single-byte values copied without decoding.
            info.Tcp_count = (int)array[(int)DiacrisisOffset.Tcp_count];

            info.Etlan_count = (int)array[(int)DiacrisisOffset.Etlan_count];

            info.Modbus_count = (int)array[(int)DiacrisisOffset.Modbus_count];

            info.Protocol = (int)array[(int)DiacrisisOffset.Protocol];

            // Each counter is assembled least significant byte first. Example: bytes 47 to 50
            // holding 0x10, 0x27, 0x00, 0x00 give 0x2710 = 10000. The combined int is negative
            // when the top byte is 0x80 or above; in the default unchecked context the UInt32 cast
            // keeps the bit pattern, so the full unsigned value comes through.
            info.X1Request = (UInt32)(array[(int)DiacrisisOffset.X1Request] |
                                      (array[(int)DiacrisisOffset.X1Request + 1]) << 8 |
                                      (array[(int)DiacrisisOffset.X1Request + 2]) << 16 |
                                      (array[(int)DiacrisisOffset.X1Request + 3]) << 24);

            info.X1Respose = (UInt32)(array[(int)DiacrisisOffset.X1Respose] |
                                      (array[(int)DiacrisisOffset.X1Respose + 1]) << 8 |
                                      (array[(int)DiacrisisOffset.X1Respose + 2]) << 16 |
                                      (array[(int)DiacrisisOffset.X1Respose + 3]) << 24);

            info.X2Request = (UInt32)(array[(int)DiacrisisOffset.X2Request] |
                                      (array[(int)DiacrisisOffset.X2Request + 1]) << 8 |
                                      (array[(int)DiacrisisOffset.X2Request + 2]) << 16 |
                                      (array[(int)DiacrisisOffset.X2Request + 3]) << 24);

            info.X2Respose = (UInt32)(array[(int)DiacrisisOffset.X2Respose] |
                                      (array[(int)DiacrisisOffset.X2Respose + 1]) << 8 |
                                      (array[(int)DiacrisisOffset.X2Respose + 2]) << 16 |
                                      (array[(int)DiacrisisOffset.X2Respose + 3]) << 24);

            info.TcpRequest = (UInt32)(array[(int)DiacrisisOffset.TcpRequest] |
                                      (array[(int)DiacrisisOffset.TcpRequest + 1]) << 8 |
                                      (array[(int)DiacrisisOffset.TcpRequest + 2]) << 16 |
                                      (array[(int)DiacrisisOffset.TcpRequest + 3]) << 24);

            info.TcpRespose = (UInt32)(array[(int)DiacrisisOffset.TcpRespose] |
                                      (array[(int)DiacrisisOffset.TcpRespose + 1]) << 8 |
                                      (array[(int)DiacrisisOffset.TcpRespose + 2]) << 16 |
                                      (array[(int)DiacrisisOffset.TcpRespose + 3]) << 24);

            // RunningTime at 86 to 89 is assembled the same way.
            info.RunningTime = (UInt32)(array[(int)DiacrisisOffset.RunningTime] |
                                        (array[(int)DiacrisisOffset.RunningTime + 1]) << 8 |
                                        (array[(int)DiacrisisOffset.RunningTime + 2]) << 16 |
                                        (array[(int)DiacrisisOffset.RunningTime + 3]) << 24);

            // Error counters use the same 4-byte layout at offsets 55, 67 and 82.
            info.X1Error = (UInt32)(array[(int)DiacrisisOffset.X1Error] |
              (array[(int)DiacrisisOffset.X1Error + 1]) << 8 |
              (array[(int)DiacrisisOffset.X1Error + 2]) << 16 |
              (array[(int)DiacrisisOffset.X1Error + 3]) << 24);

            info.X2Error = (UInt32)(array[(int)DiacrisisOffset.X2Error] |
              (array[(int)DiacrisisOffset.X2Error + 1]) << 8 |
              (array[(int)DiacrisisOffset.X2Error + 2]) << 16 |
              (array[(int)DiacrisisOffset.X2Error + 3]) << 24);

            info.TcpError = (UInt32)(array[(int)DiacrisisOffset.TcpError] |
            (array[(int)DiacrisisOffset.TcpError + 1]) << 8 |
            (array[(int)DiacrisisOffset.TcpError + 2]) << 16 |
            (array[(int)DiacrisisOffset.TcpError + 3]) << 24);
        }
    }

    #endregion
}
