/*
 * Converts a device's network, serial-port and name settings to and from a fixed little-endian
 * byte layout, and decodes a separate status block into readable diagnostic values. LsConfig
 * checks text input in its write-only setters, keeps it in public fields, and writes it out with
 * SaveToArray. Its static ParseFromArray reads the same layout back into a new instance.
 * LsDiacrisisInfo.ParseFromArray fills a caller-supplied instance from a status array. It uses the
 * offsets in DiacrisisOffset and turns small codes into baud rates, bit counts and strings.
 */
using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// The public fields can be assigned directly, which skips the setters' checks. Bad address
    /// text then only shows up when SaveToArray calls IpToBytes on it.
    /// </summary>
    public class LsConfig
    {
        /// <summary>
        /// These start empty, and SaveToArray throws on empty text. Splitting "" on '.' gives one
        /// part rather than four, so IP, Mask and Gate must be filled before saving.
        /// </summary>
        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        /// <summary>
        /// Saved low byte first at offsets 14 and 15. The default 7000 is 0x1B58, so byte 14 gets
        /// 0x58 and byte 15 gets 0x1B.
        /// </summary>
        public ushort Protocol_port = 7000;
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
        public byte Plcnumber = 1;
        public byte Promode;
        public byte Plcmode;
        public ushort Device_Type = 0;
        public string Device_Desc = "";
        /// <summary>
        /// Lists the same offsets that ParseFromArray and SaveToArray use as literal indexes.
        /// Editing these values alone changes neither method. DEVICE_DESC starts a 32-byte block,
        /// so the layout ends at byte 60.
        /// </summary>
        public enum ConfigOffset { IP_ADDRESS=0,NETMASK_ADDRESS=4,GATEWAY_ADDRESS=8,
            DEVICE_TYPE=12,PROTOCOL_PORT=14,
            X1_AUTO=16,X1_BRATE=17,X1_DATA=18,X1_PARITY=19,X1_STOP=20,
            X2_AUTO=21,X2_BRATE=22,X2_DATA=23,X2_PARITY=24,X2_STOP=25,
            PLCNUMBER=26,PLCMODE=27,PROMODE=28,DEVICE_DESC=29}

        public byte[] IpToBytes(string sip)
        {
            string[] sarray=sip.Split('.');
            if(sarray.Length!=4)
            {
                // Any count other than four parts is rejected, for example "10.0.0", "10.0.0.1.5"
                // or "".
                throw new Exception("格式错误");
            }
            byte[] btemp=new byte[4];
            for(int i=0;i<4;i++)
            {
                // Convert.ToByte parses each part as decimal. It fails on an empty part
                // ("1..2.3"), on non-digits, and on values above 255 such as "256". Each of these
                // is rethrown with the single format message.
                try
                {
                    btemp[i]= Convert.ToByte(sarray[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return btemp;
        }
        public string setIP
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    IP = value;
                }
                catch (Exception e)
                {
                    // Puts the field's label in front of the inner message, so the caller can tell
                    // which address failed.
                    throw new Exception("IP地址:" + e.Message);
                }
            }
        }
        /// <summary>
        /// Only the four-part dotted form with byte-sized parts is checked, the same as for setIP.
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
                    throw new Exception("子网掩码:" + e.Message);
                }
            }
        }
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
                    throw new Exception("默认网关:" + e.Message);
                }
            }
        }
        /// <summary>
        /// Expects exactly four characters, read as two decimal pairs for the high and low byte.
        /// For example, "0102" gives (1 &lt;&lt; 8) | 2 = 258, and "9999" gives 25344 | 99 = 25443.
        /// </summary>
        public string setDevice_Type
        {
            set
            {
                // The length is checked first, so both Substring calls stay in range; "102" is
                // rejected here.
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }
                try
                {
                    // Convert.ToByte reads decimal, so a hex-looking pair such as "0A" throws and
                    // lands in the catch below.
                    Device_Type = (ushort)(Convert.ToByte(value.Substring(0,2))<<8);
                    Device_Type |= Convert.ToByte(value.Substring(2,2));
                }
                catch 
                {
                    throw new Exception("设备类型错误");
                }
            }
        }
        /// <summary>
        /// The limit is counted in UTF-8 bytes, not characters, because SaveToArray copies bytes
        /// into a 32-byte slot. Ten three-byte characters (30 bytes) pass, while eleven (33 bytes)
        /// are rejected.
        /// </summary>
        public string setDevice_Desc
        {
            set
            {
                if (System.Text.Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }

        //从数组中提取信息
        public static LsConfig ParseFromArray(byte[] arrayData)
        {
            LsConfig lsConfig = new LsConfig();
            lsConfig.IP = arrayData[0].ToString() + "." +
                arrayData[1].ToString() + "." +
                arrayData[2].ToString() + "." +
                arrayData[3].ToString();
            lsConfig.Mask = arrayData[4].ToString() + "." +
                arrayData[5].ToString() + "." +
                arrayData[6].ToString() + "." +
                arrayData[7].ToString();
            lsConfig.Gate = arrayData[8].ToString() + "." +
                arrayData[9].ToString() + "." +
                arrayData[10].ToString() + "." +
                arrayData[11].ToString();
            // The low byte comes first. Byte 12 = 0x02 and byte 13 = 0x01 give 258, the same value
            // setDevice_Type builds from "0102".
            lsConfig.Device_Type = (ushort)(arrayData[13] << 8 | arrayData[12]);
            lsConfig.Protocol_port = (ushort)(arrayData[15] << 8 | arrayData[14]);

            lsConfig.X1_auto = arrayData[16];
            lsConfig.X1_brate = arrayData[17];
            lsConfig.X1_data = arrayData[18];
            lsConfig.X1_parity = arrayData[19];
            lsConfig.X1_stop = arrayData[20];

            lsConfig.X2_auto = arrayData[21];
            lsConfig.X2_brate = arrayData[22];
            lsConfig.X2_data = arrayData[23];
            lsConfig.X2_parity = arrayData[24];
            lsConfig.X2_stop = arrayData[25];
            lsConfig.Plcnumber = arrayData[26];

            // Plcmode sits at 27 and Promode at 28. The reads here come in the other order, but
            // the offsets match SaveToArray.
            lsConfig.Promode = arrayData[28];
            lsConfig.Plcmode = arrayData[27];
            // Trim removes the zero bytes that SaveToArray pads with, so a short name comes back
            // without trailing nulls. Zero bytes at the start are removed as well.
            lsConfig.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 29, 32).Trim('\0');
            return lsConfig;
        }
        //保存参数到数组中
        public void SaveToArray(byte[] arrayData)
        {
            if(arrayData.Length >=512)
            {
                byte[] temp = null;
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
                // Low byte then high byte, the order ParseFromArray reads them back.
                arrayData[12] = (byte)Device_Type;
                arrayData[13] = (byte)(Device_Type >> 8);
                arrayData[14] = (byte)Protocol_port;
                arrayData[15] = (byte)(Protocol_port >> 8);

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
                arrayData[26] = Plcnumber;
                arrayData[27] = Plcmode;
                arrayData[28] = Promode;
                // Copies up to 32 bytes of the name and zero-fills the rest of the slot, so no
                // tail of an older, longer name remains. A name set directly on the field with
                // more than 32 bytes is cut at byte 32.
                temp = System.Text.Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < temp.Length)
                    {
                        arrayData[29 + i] = temp[i];
                    }
                    else
                    {
                        arrayData[29 + i] = 0;
                    }
                }                
            }
            else
            {
                throw new Exception("保存的数值长度不够");
            }
        }
    }
    /// <summary>
    /// Holds one decoded status snapshot. Codes from the status array become baud rates, bit counts
    /// and strings, and the four-byte fields become counters.
    /// </summary>
    public class LsDiacrisisInfo
    {
        public int Plcnumber;
        public string Plcmode;
        public string Promode;
        public string Plctype;
        public int X1_Auto;
        public int X1_Brate_real;
        public int X1_Data_real;
        public string X1_Parity_real;
        public int X1_Stop_real;
        public int X1_Brate_hand;
        public int X1_Data_hand;
        public string X1_Parity_hand;
        public int X1_Stop_hand;

        public int X2_Auto;
        public int X2_Brate_real;
        public int X2_Data_real;
        public string X2_Parity_real;
        public int X2_Stop_real;
        public int X2_Brate_hand;
        public int X2_Data_hand;
        public string X2_Parity_hand;
        public int X2_Stop_hand;

        public int Tcp_count;
        public int Etlan_count;
        public int Modbus_count;

        public uint X1Request;
        public uint X1Respose;
        public uint X1Error;

        public uint X2Request;
        public uint X2Respose;
        public uint X2Error;

        public uint TcpRequest;
        public uint TcpRespose;
        public uint TcpError;

        public uint ModbusRequest;
        public uint ModbusRespose;
        public uint RunningTime;
        /// <summary>
        /// Members without a value continue from the one before. X1_Brate_real to X1_Stop_hand run
        /// 30 to 37, the X2 block runs 38 to 46, Etlan_count and Modbus_count are 72 and 73, and
        /// Plcmode and Promode are 91 and 92. Each four-byte counter fills its offset through
        /// offset+3, so X1Request uses 47 to 50 and X1Respose starts at 51.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 9,
            X1_Auto=29,
            X1_Brate_real,
            X1_Data_real,
            X1_Parity_real,
            X1_Stop_real,
            X1_Brate_hand,
            X1_Data_hand,
            X1_Parity_hand,
            X1_Stop_hand,

            X2_Auto   = 38,
            X2_Brate_real,
            X2_Data_real,
            X2_Parity_real,
            X2_Stop_real,
            X2_Brate_hand ,
            X2_Data_hand ,
            X2_Parity_hand,
            X2_Stop_hand ,

            X1Request = 47,
            X1Respose = 51,
            X1Error = 55,
            X2Request = 59,
            X2Respose = 63,
            X2Error = 67,
            Tcp_count = 71,
            Etlan_count,
            Modbus_count,

            TcpRequest = 74,
            TcpRespose = 78,
            TcpError = 82,
            RunningTime =86,
            Plcnumber = 90,
            Plcmode,
            Promode
        }
        /// <summary>
        /// The array must hold at least 93 bytes, since Promode sits at offset 92. info must
        /// already be an instance: its fields are overwritten in place and the method never
        /// replaces it.
        /// </summary>
        public static void ParseFromArray(byte[] array,ref LsDiacrisisInfo info)
        {
            // Decodes 20 bytes from offset 9, which is bytes 9 to 28. Nothing is trimmed, so zero
            // padding stays in the string.
            info.Plctype = System.Text.Encoding.UTF8.GetString(array, (int)DiacrisisOffset.Plctype, 20);
            info.X1_Auto = array[(int)DiacrisisOffset.X1_Auto];

            // Baud codes 0 to 5 map to 9600, 19200, 38400, 57600, 115200 and 230400; any other
            // code gives 0. The same table is repeated for the configured value and for each port
            // below.
            if (array[(int)DiacrisisOffset.X1_Brate_real] == 0)
            {
                info.X1_Brate_real = 9600;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 1)
            {
                info.X1_Brate_real = 19200;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 2)
            {
                info.X1_Brate_real = 38400;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 3)
            {
                info.X1_Brate_real = 57600;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 4)
            {
                info.X1_Brate_real = 115200;
            }
            else if ( array[(int)DiacrisisOffset.X1_Brate_real] == 5)
            {
                info.X1_Brate_real = 230400;
            }
            else
            {
                info.X1_Brate_real = 0;
            }

            if (array[(int)DiacrisisOffset.X1_Brate_hand] == 0)
            {
                info.X1_Brate_hand = 9600;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 1)
            {
                info.X1_Brate_hand = 19200;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 2)
            {
                info.X1_Brate_hand = 38400;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 3)
            {
                info.X1_Brate_hand = 57600;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 4)
            {
                info.X1_Brate_hand = 115200;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 5)
            {
                info.X1_Brate_hand = 230400;
            }
            else
            {
                info.X1_Brate_hand = 0;
            }

            // Data-bit code 0 means 7 bits and 1 means 8 bits; anything else gives 0.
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
            // Parity code 0 is "None", 1 is "Even" and 2 is "Odd"; an unknown code gives an empty
            // string.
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
            // Stop-bit code 0 means 1 stop bit and 1 means 2; anything else gives 0.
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

            // The second port is decoded with the same tables as the first, reading from offsets
            // 38 to 46.
            info.X2_Auto = array[(int)DiacrisisOffset.X2_Auto];

            if (array[(int)DiacrisisOffset.X2_Brate_real] == 0)
            {
                info.X2_Brate_real = 9600;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 1)
            {
                info.X2_Brate_real = 19200;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 2)
            {
                info.X2_Brate_real = 38400;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 3)
            {
                info.X2_Brate_real = 57600;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 4)
            {
                info.X2_Brate_real = 115200;
            }
            else if( array[(int)DiacrisisOffset.X2_Brate_real] == 5)
            {
                info.X2_Brate_real = 230400;
            }
            else
            {
                info.X2_Brate_real = 0;
            }

            if (array[(int)DiacrisisOffset.X2_Brate_hand] == 0)
            {
                info.X2_Brate_hand = 9600;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 1)
            {
                info.X2_Brate_hand = 19200;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 2)
            {
                info.X2_Brate_hand = 38400;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 3)
            {
                info.X2_Brate_hand = 57600;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 4)
            {
                info.X2_Brate_hand = 115200;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 5)
            {
                info.X2_Brate_hand = 230400;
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

            // Codes 0 to 2 select one of three fixed model strings; any other code leaves an empty
            // string.
            if (array[(int)DiacrisisOffset.Plcmode] == 0)
            {
                info.Plcmode = "K7M-DRXXS";
            }
            else if (array[(int)DiacrisisOffset.Plcmode] == 1)
            {
                info.Plcmode = "K7P-30AS";
            }
            else if (array[(int)DiacrisisOffset.Plcmode] == 2)
            {
                info.Plcmode = "K4P-15AS";
            }
            else
            {
                info.Plcmode = "";
            }

            // Code 0 gives "LOAD" and 1 gives "CNET"; anything else gives an empty string.
            if (array[(int)DiacrisisOffset.Promode] == 0)
            {
                info.Promode = "LOAD";
            }
            else if (array[(int)DiacrisisOffset.Promode] == 1)
            {
                info.Promode = "CNET";
            }
            else
            {
                info.Promode = "";
            }

            // Each of these counts is a single byte, so the value is 0 to 255.
            info.Tcp_count = array[(int)DiacrisisOffset.Tcp_count];
            info.Etlan_count = array[(int)DiacrisisOffset.Etlan_count];
            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];
            info.Plcnumber = array[(int)DiacrisisOffset.Plcnumber];

            // Four bytes are combined low byte first. Bytes 47 to 50 holding 0x10, 0x27, 0x00,
            // 0x00 give 0x2710, which is 10000.
            info.X1Request = (uint)(array[(int)DiacrisisOffset.X1Request]
                | array[(int)DiacrisisOffset.X1Request + 1] << 8
                | array[(int)DiacrisisOffset.X1Request + 2] << 16
                | array[(int)DiacrisisOffset.X1Request + 3] << 24);
            info.X1Respose = (uint)(array[(int)DiacrisisOffset.X1Respose]
                | array[(int)DiacrisisOffset.X1Respose + 1] << 8
                | array[(int)DiacrisisOffset.X1Respose + 2] << 16
                | array[(int)DiacrisisOffset.X1Respose + 3] << 24);
            info.X2Request = (uint)(array[(int)DiacrisisOffset.X2Request]
                | array[(int)DiacrisisOffset.X2Request + 1] << 8
                | array[(int)DiacrisisOffset.X2Request + 2] << 16
                | array[(int)DiacrisisOffset.X2Request + 3] << 24);
            info.X2Respose = (uint)(array[(int)DiacrisisOffset.X2Respose]
                | array[(int)DiacrisisOffset.X2Respose + 1] << 8
                | array[(int)DiacrisisOffset.X2Respose + 2] << 16
                | array[(int)DiacrisisOffset.X2Respose + 3] << 24);
            info.TcpRequest = (uint)(array[(int)DiacrisisOffset.TcpRequest]
                | array[(int)DiacrisisOffset.TcpRequest + 1] << 8
                | array[(int)DiacrisisOffset.TcpRequest + 2] << 16
                | array[(int)DiacrisisOffset.TcpRequest + 3] << 24);
            info.TcpRespose = (uint)(array[(int)DiacrisisOffset.TcpRespose]
                | array[(int)DiacrisisOffset.TcpRespose + 1] << 8
                | array[(int)DiacrisisOffset.TcpRespose + 2] << 16
                | array[(int)DiacrisisOffset.TcpRespose + 3] << 24);
            // Uses the same four-byte, low-first layout, at bytes 86 to 89.
            info.RunningTime = (uint)(array[(int)DiacrisisOffset.RunningTime]
                | array[(int)DiacrisisOffset.RunningTime + 1] << 8
                | array[(int)DiacrisisOffset.RunningTime + 2] << 16
                | array[(int)DiacrisisOffset.RunningTime + 3] << 24);
            info.X1Error = (uint)(array[(int)DiacrisisOffset.X1Error]
                | array[(int)DiacrisisOffset.X1Error + 1] << 8
                | array[(int)DiacrisisOffset.X1Error + 2] << 16
                | array[(int)DiacrisisOffset.X1Error + 3] << 24);
            info.X2Error = (uint)(array[(int)DiacrisisOffset.X2Error]
                | array[(int)DiacrisisOffset.X2Error + 1] << 8
                | array[(int)DiacrisisOffset.X2Error + 2] << 16
                | array[(int)DiacrisisOffset.X2Error + 3] << 24);
            info.TcpError = (uint)(array[(int)DiacrisisOffset.TcpError]
                | array[(int)DiacrisisOffset.TcpError + 1] << 8
                | array[(int)DiacrisisOffset.TcpError + 2] << 16
                | array[(int)DiacrisisOffset.TcpError + 3] << 24);
            
        }
    }
}
