/*
 * Holds a device's network settings and two sets of serial-line settings, and converts them to and
 * from a fixed byte layout; a second class decodes a diagnostic block into readable values.
 * CxConfig.ParseFromArray builds an instance from bytes 0–59 of a buffer. Callers then change it
 * through the validating set-only properties, and SaveToArray writes the same 60 bytes back into a
 * buffer of at least 512 bytes. Multi-byte integers are little-endian in both directions.
 * CxDiacrisisInfo.ParseFromArray fills a caller-supplied instance from bytes 9–91, mapping small
 * codes to baud rates, bit counts and labels.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class CxConfig
    {
        public byte[] IpToBytes(String sip)
        {
            
            String[] ips = sip.Split('.');
            if (ips.Length != 4)
                throw new System.Exception("格式错误");
            byte[] b = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    b[i] = Convert.ToByte(ips[i]);
                }
                catch
                {
                    throw new System.Exception("格式错误");
                }
            }
            return b;     
        }

        /// <summary>
        /// Set-only. Validates with IpToBytes, discards the bytes, and assigns IP only after
        /// parsing succeeds, so a bad value leaves IP unchanged. A failure is rethrown with a field
        /// label in front of the inner message. Writing the IP field directly skips this check, and
        /// SaveToArray then throws on the same parse.
        /// </summary>
        public string setIP {
            set 
            {
                try
                {
                    IpToBytes(value);
                    IP = value;
                }
                catch(Exception e)
                {
                    throw new System.Exception("IP地址:" + e.Message);
                }
            }
        }
        /// <summary>
        /// Same validate-then-assign pattern as setIP, with its own label. It checks only the
        /// dotted-quad format, not whether the bits form a contiguous mask.
        /// </summary>
        public string setMask
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    Mask = value;
                }
                catch (Exception e)
                {
                    throw new System.Exception("子网掩码:" + e.Message);
                }
            }
        }
        /// <summary>
        /// Same validate-then-assign pattern for Gate, with the gateway label on failure.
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
                catch (Exception e)
                {
                    throw new System.Exception("默认网关:" + e.Message);
                }
            }
        }
        /// <summary>
        /// Takes four characters and packs them as two pairs, the first pair as the high byte.
        /// Convert.ToByte reads each pair as decimal: "0201" gives (2 &lt;&lt; 8) | 1 = 513 =
        /// 0x0201. A pair such as "0A" fails to parse, and any length other than four throws before
        /// parsing; both report the device-type error.
        /// </summary>
        public string setDevice_Type
        {
            set
            {
                if (value.Length != 4)
                    throw new System.Exception("设备类型错误");
                try
                {
                    Device_Type = (ushort)(Convert.ToByte(value.Substring(0, 2)) << 8);
                    Device_Type |= Convert.ToByte(value.Substring(2, 2));
                }
                catch
                {
                    throw new System.Exception("设备类型错误");
                }
            }
        }

        
        /// <summary>
        /// Byte positions of each setting in the 60-byte layout. ParseFromArray and SaveToArray use
        /// literal indices, not these values, so changing an offset here moves nothing unless those
        /// methods change too. DEVICE_DESC spans 32 bytes, 28–59.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS        = 0,
            NETMASK_ADDRESS   = 4,
            GATEWAY_ADDRESS   = 8,
            DEVICE_TYPE       = 12,
            PROTOCOL_PORT     = 14,

            X1_AUTO           = 16,
            X1_BRATE          = 17,
            X1_DATA           = 18,
            X1_PARITY         = 19,
            X1_STOP           = 20,
            
            X2_AUTO           = 21,
            X2_BRATE          = 22,
            X2_DATA           = 23,
            X2_PARITY         = 24,
            X2_STOP           = 25,

            PLCNUMBER         = 26,
            PROMODE           = 27,
            DEVICE_DESC       = 28
                     
        };
        /// <summary>
        /// Limits the description to 32 UTF-8 bytes, the slot size used by SaveToArray. It counts
        /// bytes, not characters: ten three-byte characters (30 bytes) pass, eleven (33 bytes)
        /// throw. Assigning Device_Desc directly skips this check, and SaveToArray then cuts the
        /// bytes at 32.
        /// </summary>
        public string setDevice_Desc
        {
            set 
            {
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new System.Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }

        }
        //IP 地址
        public string IP = "";
        //子网掩码
        public string Mask = "";
        //默认网关
        public string Gate = "";
        /// <summary>
        /// Packed type code; its high byte is the first pair given to setDevice_Type and is stored
        /// at offset 13.
        /// </summary>
        public ushort Device_Type;
        /// <summary>
        /// The 7000 default applies only to a newly constructed CxConfig; ParseFromArray overwrites
        /// it from bytes 14–15.
        /// </summary>
        public ushort Protocol_port = 7000;

        /// <summary>
        /// The serial-line settings are raw one-byte codes, copied to and from offsets 16–25
        /// unchanged. They are not translated the way CxDiacrisisInfo translates its codes, and
        /// these defaults apply only to new instances.
        /// </summary>
        public byte X1_auto = 1;
        public byte X1_brate;
        public byte X1_data = 1;
        public byte X1_parity = 2;
        public byte X1_stop = 1;

        public byte X2_auto = 1;
        public byte X2_brate;
        public byte X2_data = 8;
        public byte X2_parity = 2;
        public byte X2_stop = 1;


        /// <summary>
        /// Raw bytes at offsets 26 and 27, copied without interpretation.
        /// </summary>
        public byte Plcnumber = 1;
        public byte Promode = 0;
        public string Device_Desc = "";



        /// <summary>
        /// Builds a new instance from a received buffer. It reads fixed offsets 0–59, so the array
        /// must hold at least 60 bytes or an index or argument exception is thrown. Addresses
        /// become dotted text byte by byte, so every byte value is accepted.
        /// </summary>
        public static CxConfig ParseFromArray(byte[] arrayData)
        {
            CxConfig myConfig = new CxConfig();
            myConfig.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            myConfig.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            myConfig.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();

            // Little-endian, with byte 13 as the high byte: bytes 12 = 0x01 and 13 = 0x02 give
            // 0x0201. Likewise, port bytes 14 = 0x58 and 15 = 0x1B give 0x1B58 = 7000.
            myConfig.Device_Type = (ushort)(arrayData[13] << 8 | arrayData[12]);
            myConfig.Protocol_port = (ushort)(arrayData[15] << 8 | arrayData[14]);
            myConfig.X1_auto = arrayData[16];
            myConfig.X1_brate = (byte)arrayData[17];
            myConfig.X1_data = arrayData[18];
            myConfig.X1_parity = arrayData[19];
            myConfig.X1_stop = arrayData[20];

            myConfig.X2_auto = arrayData[21];
            myConfig.X2_brate = (byte)arrayData[22];
            myConfig.X2_data = arrayData[23];
            myConfig.X2_parity = arrayData[24];
            myConfig.X2_stop = arrayData[25];

            myConfig.Plcnumber = arrayData[26];
            myConfig.Promode = arrayData[27];

            // Decodes the whole 32-byte slot and trims NUL padding from both ends. A multi-byte
            // character cut at the slot end decodes as a replacement character.
            myConfig.Device_Desc = Encoding.UTF8.GetString(arrayData, 28, 32).Trim('\0');
            
            

            return myConfig;
        }

        /// <summary>
        /// Writes this instance into the caller's buffer at the offsets ParseFromArray reads. Only
        /// bytes 0–59 are touched; the rest of the buffer keeps its contents. The 512-byte minimum
        /// is checked first, and a shorter buffer throws before anything is written.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] temp = null;

                // Addresses are parsed in the order IP, Mask, Gate. If a later one is invalid, the
                // exception leaves the earlier address bytes already written into arrayData.
                temp = IpToBytes(IP);
                arrayData[0] = temp[0];
                arrayData[1] = temp[1];
                arrayData[2] = temp[2];
                arrayData[3] = temp[3];

                temp = IpToBytes(Mask);
                arrayData[4] = temp[0];
                arrayData[5] = temp[1];
                arrayData[6] = temp[2];
                arrayData[7] = temp[3];

                temp = IpToBytes(Gate);
                arrayData[8] = temp[0];
                arrayData[9] = temp[1];
                arrayData[10] = temp[2];
                arrayData[11] = temp[3];

                // Low byte first, the inverse of ParseFromArray: Protocol_port 7000 = 0x1B58
                // writes 0x58 to byte 14 and 0x1B to byte 15.
                arrayData[12] = (byte)(this.Device_Type);
                arrayData[13] = (byte)(this.Device_Type >> 8);
                arrayData[14] = (byte)this.Protocol_port;
                arrayData[15] = (byte)(this.Protocol_port >> 8);

                arrayData[16] = this.X1_auto;
                arrayData[17] = this.X1_brate;
                arrayData[18] = this.X1_data;
                arrayData[19] = this.X1_parity;
                arrayData[20] = this.X1_stop;

                arrayData[21] = this.X2_auto;
                arrayData[22] = this.X2_brate;
                arrayData[23] = this.X2_data;
                arrayData[24] = this.X2_parity;
                arrayData[25] = this.X2_stop;

                arrayData[26] = this.Plcnumber;
                arrayData[27] = this.Promode;

                // Copies at most 32 UTF-8 bytes and zero-fills the rest of the slot, so no bytes
                // from an earlier, longer description remain. Longer input is cut at byte 32,
                // possibly in the middle of a character.
                temp = Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < temp.Length)
                        arrayData[28 + i] = temp[i];
                    else
                        arrayData[28 + i] = 0;

                }
                
            }
            else 
            {
                throw new System.Exception("保存的数值长度不够");
            }
        }

    }


    /// <summary>
    /// Decoded diagnostic values for two serial lines, each with paired _real and _hand settings,
    /// plus connection counts, 32-bit traffic counters and running time. The fields keep their
    /// defaults until ParseFromArray fills them.
    /// </summary>
    public class CxDiacrisisInfo
    {
        public int Plcnumber = 0;
        public string Promode;
        public string Plctype;
        public int X1_Auto = 0;
        public int X1_Brate_real = 0;
        public int X1_Data_real = 0;
        public string X1_Parity_real;
        public int X1_Stop_real = 0;
        
        public int X1_Brate_hand = 0;
        public int X1_Data_hand = 0;
        public string X1_Parity_hand;
        public int X1_Stop_hand = 0;

        public int X2_Auto = 0;
        public int X2_Brate_real = 0;
        public int X2_Data_real = 0;
        public string X2_Parity_real;
        public int X2_Stop_real = 0;

        public int X2_Brate_hand = 0;
        public int X2_Data_hand = 0;
        public string X2_Parity_hand;
        public int X2_Stop_hand = 0;

        public int Tcp_count = 0;
        public int Etlan_count = 0;
        public int Modbus_count = 0;

        public uint X1Request = 0;
        public uint X1Respose = 0;
        public uint X1Error = 0;

        public uint X2Request = 0;
        public uint X2Respose = 0;
        public uint X2Error = 0;

        public uint TcpRequest = 0;
        public uint TcpRespose = 0;
        public uint TcpError = 0;

        public uint ModbusRequest = 0;
        public uint ModbusRespose = 0;

        public uint RunningTime = 0;

        /// <summary>
        /// Byte offsets within the diagnostic block. Unlike CxConfig, ParseFromArray indexes
        /// through these values, except Plctype, which it reads at a literal 9, so editing an
        /// offset here changes the read. Each counter takes four bytes, which is why the counter
        /// offsets step by 4.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 9,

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

            X1Request = 47,
            X1Respose = 51,
            X1Error = 55,

            X2Request = 59,
            X2Respose = 63,
            X2Error = 67,

            Tcp_count = 71,
            Etlan_count = 72,
            Modbus_count = 73,

            TcpRequest = 74,
            TcpRespose = 78,
            TcpError = 82,
        
            RunningTime = 86,
            Plcnumber  = 90,
            Promode    = 91

             

        }

        /// <summary>
        /// Fills the caller's instance in place, so info must be non-null. Reads up to offset 91,
        /// so array needs at least 92 bytes. A code outside its table maps to 0 or an empty string
        /// instead of throwing.
        /// </summary>
        public static void ParseFromArray(byte[] array,ref CxDiacrisisInfo info)
        {
            // Decodes 20 bytes, 9–28, without trimming, so any NUL padding stays in Plctype as
            // '\0' characters.
            info.Plctype = Encoding.UTF8.GetString(array, 9, 20);

            info.X1_Auto = array[(int)DiacrisisOffset.X1_Auto];

            // Baud code table: 0→9600, 1→19200, 2→38400, 3→57600, 4→115200, 5→230400, and any
            // other code gives 0. The same table is repeated for the _hand value and for X2.
            if (array[(int)DiacrisisOffset.X1_Brate_real] == 0)
                info.X1_Brate_real = 9600;
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 1)
                info.X1_Brate_real = 19200;
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 2)
                info.X1_Brate_real = 38400;
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 3)
                info.X1_Brate_real = 57600;
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 4)
                info.X1_Brate_real = 115200;
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 5)
                info.X1_Brate_real = 230400;
            else
                info.X1_Brate_real = 0;

            if (array[(int)DiacrisisOffset.X1_Brate_hand] == 0)
                info.X1_Brate_hand = 9600;
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 1)
                info.X1_Brate_hand = 19200;
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 2)
                info.X1_Brate_hand = 38400;
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 3)
                info.X1_Brate_hand = 57600;
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 4)
                info.X1_Brate_hand = 115200;
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 5)
                info.X1_Brate_hand = 230400;
            else
                info.X1_Brate_hand = 0;

            // Data-bit code 0 means 7 bits and 1 means 8; any other code gives 0.
            if (array[(int)DiacrisisOffset.X1_Data_real] == 0)
                info.X1_Data_real = 7;
            else if (array[(int)DiacrisisOffset.X1_Data_real] == 1)
                info.X1_Data_real = 8;
            else
                info.X1_Data_real = 0;

            if (array[(int)DiacrisisOffset.X1_Data_hand] == 0)
                info.X1_Data_hand = 7;
            else if (array[(int)DiacrisisOffset.X1_Data_hand] == 1)
                info.X1_Data_hand = 8;
            else
                info.X1_Data_hand = 0;

            // Parity code 0, 1 or 2 maps to "None", "Even" or "Odd"; any other code gives an empty
            // string.
            if (array[(int)DiacrisisOffset.X1_Parity_real] == 0)
                info.X1_Parity_real = "None";
            else if (array[(int)DiacrisisOffset.X1_Parity_real] == 1)
                info.X1_Parity_real = "Even";
            else if (array[(int)DiacrisisOffset.X1_Parity_real] == 2)
                info.X1_Parity_real = "Odd";
            else
                info.X1_Parity_real = "";

            if (array[(int)DiacrisisOffset.X1_Parity_hand] == 0)
                info.X1_Parity_hand = "None";
            else if (array[(int)DiacrisisOffset.X1_Parity_hand] == 1)
                info.X1_Parity_hand = "Even";
            else if (array[(int)DiacrisisOffset.X1_Parity_hand] == 2)
                info.X1_Parity_hand = "Odd";
            else
                info.X1_Parity_hand = "";

            // Stop-bit code 0 means 1 stop bit and 1 means 2; any other code gives 0.
            if (array[(int)DiacrisisOffset.X1_Stop_real] == 0)
                info.X1_Stop_real = 1;
            else if (array[(int)DiacrisisOffset.X1_Stop_real] == 1)
                info.X1_Stop_real = 2;
            else
                info.X1_Stop_real = 0;

            if (array[(int)DiacrisisOffset.X1_Stop_hand] == 0)
                info.X1_Stop_hand = 1;
            else if (array[(int)DiacrisisOffset.X1_Stop_hand] == 1)
                info.X1_Stop_hand = 2;
            else
                info.X1_Stop_hand = 0;

            // The auto flag is copied as the raw byte, with no mapping.
            info.X2_Auto = array[(int)DiacrisisOffset.X2_Auto];

            if (array[(int)DiacrisisOffset.X2_Brate_real] == 0)
                info.X2_Brate_real = 9600;
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 1)
                info.X2_Brate_real = 19200;
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 2)
                info.X2_Brate_real = 38400;
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 3)
                info.X2_Brate_real = 57600;
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 4)
                info.X2_Brate_real = 115200;
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 5)
                info.X2_Brate_real = 230400;
            else
                info.X2_Brate_real = 0;

            if (array[(int)DiacrisisOffset.X2_Brate_hand] == 0)
                info.X2_Brate_hand = 9600;
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 1)
                info.X2_Brate_hand = 19200;
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 2)
                info.X2_Brate_hand = 38400;
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 3)
                info.X2_Brate_hand = 57600;
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 4)
                info.X2_Brate_hand = 115200;
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 5)
                info.X2_Brate_hand = 230400;
            else
                info.X2_Brate_hand = 0;


            if (array[(int)DiacrisisOffset.X2_Data_real] == 0)
                info.X2_Data_real = 7;
            else if (array[(int)DiacrisisOffset.X2_Data_real] == 1)
                info.X2_Data_real = 8;
            else
                info.X2_Data_real = 0;

            if (array[(int)DiacrisisOffset.X2_Data_hand] == 0)
                info.X2_Data_hand = 7;
            else if (array[(int)DiacrisisOffset.X2_Data_hand] == 1)
                info.X2_Data_hand = 8;
            else
                info.X2_Data_hand = 0;

            if (array[(int)DiacrisisOffset.X2_Parity_real] == 0)
                info.X2_Parity_real = "None";
            else if (array[(int)DiacrisisOffset.X2_Parity_real] == 1)
                info.X2_Parity_real = "Even";
            else if (array[(int)DiacrisisOffset.X2_Parity_real] == 2)
                info.X2_Parity_real = "Odd";
            else
                info.X2_Parity_real = "";

            if (array[(int)DiacrisisOffset.X2_Parity_hand] == 0)
                info.X2_Parity_hand = "None";
            else if (array[(int)DiacrisisOffset.X2_Parity_hand] == 1)
                info.X2_Parity_hand = "Even";
            else if (array[(int)DiacrisisOffset.X2_Parity_hand] == 2)
                info.X2_Parity_hand = "Odd";
            else
                info.X2_Parity_hand = "";

            if (array[(int)DiacrisisOffset.X2_Stop_real] == 0)
                info.X2_Stop_real = 1;
            else if (array[(int)DiacrisisOffset.X2_Stop_real] == 1)
                info.X2_Stop_real = 2;
            else
                info.X2_Stop_real = 0;

            if (array[(int)DiacrisisOffset.X2_Stop_hand] == 0)
                info.X2_Stop_hand = 1;
            else if (array[(int)DiacrisisOffset.X2_Stop_hand] == 1)
                info.X2_Stop_hand = 2;
            else
                info.X2_Stop_hand = 0;

            if (array[(int)DiacrisisOffset.Promode] == 0)
                info.Promode = "C-Mode";
            else if (array[(int)DiacrisisOffset.Promode] == 1)
                info.Promode = "NT-Link";
            else
                info.Promode = "";

            // Each connection count is a single byte, so it ranges from 0 to 255.
            info.Tcp_count = array[(int)DiacrisisOffset.Tcp_count];
            info.Etlan_count = array[(int)DiacrisisOffset.Etlan_count];
            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];

            info.Plcnumber = array[(int)DiacrisisOffset.Plcnumber];

            // Each counter is four bytes, least significant first: bytes 47–50 = 0x10, 0x27, 0x00,
            // 0x00 give 0x2710 = 10000. A top byte of 0x80 or more makes the int shift negative.
            // The cast to uint in the default unchecked context keeps the bit pattern, and the
            // four parts occupy disjoint bits, so the sum is the full 32-bit value.
            info.X1Request = (uint)array[(int)DiacrisisOffset.X1Request]
                            + (uint)(array[(int)DiacrisisOffset.X1Request + 1] << 8)
                            + (uint)(array[(int)DiacrisisOffset.X1Request + 2] << 16)
                            + (uint)(array[(int)DiacrisisOffset.X1Request + 3] << 24);
            info.X1Respose = (uint)array[(int)DiacrisisOffset.X1Respose]
                            + (uint)(array[(int)DiacrisisOffset.X1Respose + 1] << 8)
                            + (uint)(array[(int)DiacrisisOffset.X1Respose + 2] << 16)
                            + (uint)(array[(int)DiacrisisOffset.X1Respose + 3] << 24);

            info.X2Request = (uint)array[(int)DiacrisisOffset.X2Request]
                            + (uint)(array[(int)DiacrisisOffset.X2Request + 1] << 8)
                            + (uint)(array[(int)DiacrisisOffset.X2Request + 2] << 16)
                            + (uint)(array[(int)DiacrisisOffset.X2Request + 3] << 24);
            info.X2Respose = (uint)array[(int)DiacrisisOffset.X2Respose]
                            + (uint)(array[(int)DiacrisisOffset.X2Respose + 1] << 8)
                            + (uint)(array[(int)DiacrisisOffset.X2Respose + 2] << 16)
                            + (uint)(array[(int)DiacrisisOffset.X2Respose + 3] << 24);

            info.TcpRequest = (uint)array[(int)DiacrisisOffset.TcpRequest]
                            + (uint)(array[(int)DiacrisisOffset.TcpRequest + 1] << 8)
                            + (uint)(array[(int)DiacrisisOffset.TcpRequest + 2] << 16)
                            + (uint)(array[(int)DiacrisisOffset.TcpRequest + 3] << 24);
            info.TcpRespose = (uint)array[(int)DiacrisisOffset.TcpRespose]
                            + (uint)(array[(int)DiacrisisOffset.TcpRespose + 1] << 8)
                            + (uint)(array[(int)DiacrisisOffset.TcpRespose + 2] << 16)
                            + (uint)(array[(int)DiacrisisOffset.TcpRespose + 3] << 24);

            // RunningTime is decoded like the counters, from bytes 86–89.
            info.RunningTime = (uint)array[(int)DiacrisisOffset.RunningTime]
                            + (uint)(array[(int)DiacrisisOffset.RunningTime + 1] << 8)
                            + (uint)(array[(int)DiacrisisOffset.RunningTime + 2] << 16)
                            + (uint)(array[(int)DiacrisisOffset.RunningTime + 3] << 24);



            // The error counters are read last but lie at offsets 55, 67 and 82, between the other
            // counters. Read order does not matter, because each read writes only its own field.
            info.X1Error = (uint)array[(int)DiacrisisOffset.X1Error]
                            + (uint)(array[(int)DiacrisisOffset.X1Error + 1] << 8)
                            + (uint)(array[(int)DiacrisisOffset.X1Error + 2] << 16)
                            + (uint)(array[(int)DiacrisisOffset.X1Error + 3] << 24);
            

            info.X2Error = (uint)array[(int)DiacrisisOffset.X2Error]
                            + (uint)(array[(int)DiacrisisOffset.X2Error + 1] << 8)
                            + (uint)(array[(int)DiacrisisOffset.X2Error + 2] << 16)
                            + (uint)(array[(int)DiacrisisOffset.X2Error + 3] << 24);

            info.TcpError = (uint)array[(int)DiacrisisOffset.TcpError]
                            + (uint)(array[(int)DiacrisisOffset.TcpError + 1] << 8)
                            + (uint)(array[(int)DiacrisisOffset.TcpError + 2] << 16)
                            + (uint)(array[(int)DiacrisisOffset.TcpError + 3] << 24);
            
        }

    }
}
