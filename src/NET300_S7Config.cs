/*
 * Converts a device's configuration between an in-memory object and a flat byte image, and decodes
 * a separate diagnostic byte block into readable counters and a status text.
 * NET300_S7Config.ParseFromArray builds a new config from the image. The set-prefixed properties
 * check strings before storing them. SaveToArray writes the fields back into a caller-supplied
 * buffer of at least 512 bytes, at the same offsets the parser reads. Multi-byte numbers are
 * stored little-endian, and IPv4 addresses are dotted strings in memory but four raw bytes in the
 * image, while NET300_S7DiacrisisInfo.ParseFromArray fills an existing info object in place and
 * the nested br_data_type helpers map a type code to a label and a size.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace PriveLix
{
    public partial class NET300_S7 : MainBase
    {  
        /// <summary>
        /// Static lookups for a one-byte data type code; both methods handle the same five codes
        /// (1, 3, 4, 6, 8) and send anything else to their default branch.
        /// </summary>
        public class br_data_type
        {
            /// <summary>
            /// Returns the label for a code: 8-bit integer, 16-bit integer, 32-bit integer, single
            /// character or 32-bit float. Any other code returns an unsupported-type label with the
            /// decimal code appended, e.g. code 2 gives that label followed by "2", so callers
            /// never get null.
            /// </summary>
            public static string toDataTypeString(byte type)
            {
                switch (type)
                {
                    case 1: return "8位整型";
                    case 3: return "16位整型";
                    case 4: return "32位整型";
                    case 6: return "单字符";
                    case 8: return "32位浮点型";
                    default: return "不支持的数据类型:" + type;
                }
            }

            /// <summary>
            /// Returns 1 for codes 1, 3 and 6 and 2 for the 32-bit codes 4 and 8. Any unknown code
            /// returns 0, so a size computed by multiplying by this result comes out as zero for
            /// unsupported types instead of throwing.
            /// </summary>
            public static byte toDataTypeWords(byte type)
            {
                switch (type)
                {
                    ///BYTE  INT REAL CHAR
                    case 1: return 1;
                    case 3: return 1;
                    case 4: return 2;
                    case 6: return 1;
                    case 8: return 2;
                    default: return 0;
                }
            }
        }
    }

    /// <summary>
    /// In-memory form of the configuration image: address-like values are dotted strings, and
    /// everything else mirrors the raw byte or little-endian word in the image. Instances come
    /// either from the constructor, with the defaults below and empty address strings, or from
    /// ParseFromArray.
    /// </summary>
    public class NET300_S7Config
    {
        /// <summary>
        /// Byte offsets of fields in the configuration image. The serializer uses literal indexes
        /// equal to these values for most fields, and the enum names only for the X1 serial
        /// settings, DEVICE_DESC and S7200_V_TO_DB, so editing a value here moves only those
        /// fields. Bytes such as 14, 19 and 413 are touched by neither method.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS  =    0,   //IP (0~3)
            NETMASK_ADDRESS = 4,  //子网掩码 (4~7)
            GATEWAY_ADDRESS = 8,  //默认网关 (8~11)
            DEVICE_TYPE     =     12,   //设备类型 (12~13)
            X1baud_rate    =     15,
            X1data_len     =     16,
            X1parity       =     17,
            X1stop_bit     =     18,
            /// <summary>
            /// Parsing and saving both handle 32 bytes from here, 20 to 51, matching the 32-byte
            /// limit in setDevice_Desc.
            /// </summary>
            DEVICE_DESC     =     20,//设备名称 (20~83)
            /// <summary>
            /// Four-byte little-endian value occupying 84 to 87, just before the second address
            /// block at 88.
            /// </summary>
            S7200_V_TO_DB	=    84,
            IP_ADDRESS2  = 88,		//IP (88~91)
            NETMASK_ADDRESS2 = 92, 	//子网掩码 (92~95)
            GATEWAY_ADDRESS2 = 96, 	//默认网关 (96~99)
            /// <summary>
            /// Start of eight 20-byte map records covering 130 to 289; record i begins at 130 + i *
            /// 20, so record 3 begins at 190.
            /// </summary>
            MAP_ADDR =       130,
            X1_MAP_IP   =   300, //当X1是S7永久连接时,这里用于保存远程PLC IP地址
            X1_MAP_PORT =   304,
            X1_MAP_LOCAL_TSAP1 = 306,
            X1_MAP_LOCAL_TSAP2 = 307,
            X1_MAP_REMOTE_TSAP1 = 308,
            X1_MAP_REMOTE_TSAP2 =  309,
            X1_MAP_SLAVE_ID =   400, //当X1是从机时,这里用于保存从机ID
            X1_Mode=  401,
            X1_RetryCount =	402, //重试次数 3
            X1_Interval =	404, //发送间隔 100MS
            X1_Timeout =	406, //一次通讯超时 3000MS
            X1_TimeoutOpt =	408, //0:重新连接 1：重新发送
             Master_StateEn    =      409,
             Master_S7RegNum    =     410,
             Master_S7Reg       =     412,
            Master_S7Addr     =    414,
             Client_IP          =  418,    //(4b)
            Client_PORT   = 422,    //(2b)
            Client_LOCAL_TSAP1  =424,
            Client_LOCAL_TSAP2  =425,
            Client_REMOTE_TSAP1 =426,
            Client_REMOTE_TSAP2 =427,
            S7_Conn_EN          =428,
             Client_StateEn     =429,
             Client_S7RegNum    =430,
             Client_S7Reg       =432,
             Client_S7Addr     =434,
            CLIENT_INTER_SEL  = 438
        };
        /// <summary>
        /// One map record. Within a record, enable is at offset 0, prot at 1, ip at 2 to 5, port at
        /// 6 to 7, listen at 8 to 9 (both little-endian), type at 10 and TSAP at 11 to 14. Offsets
        /// 15 to 19 of each record are neither read nor written, and the arrays are allocated here
        /// so the serializer can index them directly.
        /// </summary>
        public class IP_MAP_ITEM
        {
            public byte enable;
            public byte[] ip = new byte[4];
            public byte prot;
            public ushort port;
            public ushort listen;
            public byte type;
            public byte[] TSAP = new byte[4];
        }

        /// <summary>
        /// Fixed at eight entries to match the eight records the serializer loops over; the slots
        /// hold null until the constructor fills them.
        /// </summary>
        public IP_MAP_ITEM[] Maps = new IP_MAP_ITEM[8];

        /// <summary>
        /// Creates every slot, because ParseFromArray and SaveToArray dereference Maps[0] to
        /// Maps[7] without null checks.
        /// </summary>
        public NET300_S7Config()
        {
            Maps[0] = new IP_MAP_ITEM();
            Maps[1] = new IP_MAP_ITEM();
            Maps[2] = new IP_MAP_ITEM();
            Maps[3] = new IP_MAP_ITEM();
            Maps[4] = new IP_MAP_ITEM();
            Maps[5] = new IP_MAP_ITEM();
            Maps[6] = new IP_MAP_ITEM();
            Maps[7] = new IP_MAP_ITEM();
        }

        public byte[] IpToBytes(string sip)
        {
            string[] ipsegs = sip.Split('.');
            if (ipsegs.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] ips;
            ips = new byte[4];
            for (int index = 0; index < 4; index++)
            {
                try
                {
                    // The catch turns FormatException and OverflowException alike into one generic
                    // message, so the caller cannot tell which segment failed.
                    ips[index] = System.Convert.ToByte(ipsegs[index]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return ips;
        }

        /// <summary>
        /// Turns four bytes back into a dotted string for display. It reads only the first four
        /// bytes and throws IndexOutOfRangeException on a shorter array.
        /// </summary>
        public string IpToString(byte[] ips)
        {
            return string.Format("{0}.{1}.{2}.{3}", ips[0], ips[1], ips[2], ips[3]);
        }

        /// <summary>
        /// Each set-prefixed property is write-only. It runs IpToBytes only to check the string,
        /// discards the bytes, and assigns the string field only after that, so a rejected value
        /// leaves the field unchanged. The thrown message is the field label placed before the
        /// format-error text, which shows which input is wrong.
        /// </summary>
        public string setIP { set { try { IpToBytes(value); IP = value; } catch (Exception ex) { throw new Exception("IP地址:" + ex.Message); } } }
        public string setMask { set { try { IpToBytes(value); Mask = value; } catch (Exception ex) { throw new Exception("子网掩码:" + ex.Message); } } }
        public string setGate { set { try { IpToBytes(value); Gate = value; } catch (Exception ex) { throw new Exception("默认网关:" + ex.Message); } } }

        /// <summary>
        /// Same check-then-assign pattern for the client address that SaveToArray writes to 418 to
        /// 421.
        /// </summary>
        public string setClient_IP { set { try { IpToBytes(value); Client_IP = value; } catch (Exception ex) { throw new Exception("S7客户机IP地址:" + ex.Message); } } }

        /// <summary>
        /// Checks the address that SaveToArray writes to bytes 300 to 303.
        /// </summary>
        public string setX1IP { set { try { IpToBytes(value); X1_MAP_IP = value; } catch (Exception ex) { throw new Exception("X1镜像IP地址:" + ex.Message); } } }

        /// <summary>
        /// The second address block reuses the labels of the first, so an error message alone does
        /// not say which block failed.
        /// </summary>
        public string setIP2 { set { try { IpToBytes(value); IP2 = value; } catch (Exception ex) { throw new Exception("IP地址:" + ex.Message); } } }
        public string setMask2 { set { try { IpToBytes(value); Mask2 = value; } catch (Exception ex) { throw new Exception("子网掩码:" + ex.Message); } } }
        public string setGate2 { set { try { IpToBytes(value); Gate2 = value; } catch (Exception ex) { throw new Exception("默认网关:" + ex.Message); } } }

        /// <summary>
        /// Limits the name by its UTF-8 byte count, not its character count, because the image
        /// holds 32 bytes. Each CJK character takes three bytes, so 10 such characters (30 bytes)
        /// pass and 11 (33 bytes) are rejected. Assigning Device_Desc directly skips this check,
        /// and SaveToArray then cuts the name at 32 bytes.
        /// </summary>
        public string setDevice_Desc { set { if (System.Text.Encoding.UTF8.GetBytes(value).Length > 32) { throw new Exception("设备名称超过32字节,请确认后再试"); } Device_Desc = value; } }

        /// <summary>
        /// Builds a new config from an image. It reads indexes up to 438 with no length check, so a
        /// shorter array throws IndexOutOfRangeException. Bytes become dotted strings, single-byte
        /// fields are copied as they are, and 16- and 32-bit values are assembled little-endian.
        /// </summary>
        public static NET300_S7Config ParseFromArray(byte[] arrayData)
        {
            NET300_S7Config config = new NET300_S7Config();
            config.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3];
            config.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            config.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            config.IP2 = arrayData[88] + "." + arrayData[89] + "." + arrayData[90] + "." + arrayData[91];
            config.Mask2 = arrayData[92] + "." + arrayData[93] + "." + arrayData[94] + "." + arrayData[95];
            config.Gate2 = arrayData[96] + "." + arrayData[97] + "." + arrayData[98] + "." + arrayData[99];

            // Low byte first: byte 12 = 0x34 and byte 13 = 0x12 give 0x1234.
            config.Device_Type = (System.UInt16)(arrayData[13] << 8 | arrayData[12]);
            // Decodes all 32 bytes and trims NUL characters from both ends, so a name that
            // SaveToArray padded with zeros comes back at its original length. A NUL inside the
            // name is kept.
            config.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 20, 32).Trim(new char[] { '\0' });

            // Walks the eight map records; for i = 2 the record starts at 170, its port is read
            // from 176 and 177, and its TSAP from 181 to 184.
            for (int i = 0; i < 8; i++)
            {
                config.Maps[i].enable = arrayData[130 + i * 20];
                config.Maps[i].prot = arrayData[130 + i * 20 + 1];
                config.Maps[i].ip[0] = arrayData[130 + i * 20 + 2];
                config.Maps[i].ip[1] = arrayData[130 + i * 20 + 3];
                config.Maps[i].ip[2] = arrayData[130 + i * 20 + 4];
                config.Maps[i].ip[3] = arrayData[130 + i * 20 + 5];
                // Port and listen are little-endian: bytes 0x02 then 0x01 give 0x0102 = 258.
                config.Maps[i].port = (System.UInt16)(arrayData[130 + i * 20 + 6] | arrayData[130 + i * 20 + 7] << 8);
                config.Maps[i].listen = (System.UInt16)(arrayData[130 + i * 20 + 8] | arrayData[130 + i * 20 + 9] << 8);
                config.Maps[i].type = (byte)(arrayData[130 + i * 20 + 10]);
                config.Maps[i].TSAP[0] = (byte)(arrayData[130 + i * 20 + 11]);
                config.Maps[i].TSAP[1] = (byte)(arrayData[130 + i * 20 + 12]);
                config.Maps[i].TSAP[2] = (byte)(arrayData[130 + i * 20 + 13]);
                config.Maps[i].TSAP[3] = (byte)(arrayData[130 + i * 20 + 14]);
            }
            config.X1_MAP_IP = arrayData[300] + "." + arrayData[301] + "." + arrayData[302] + "." + arrayData[303];
            // The high byte appears first in the expression, but it still comes from the higher
            // index 305, so this is the same little-endian order as the map ports.
            config.X1_MAP_PORT = (System.UInt16)(arrayData[305] << 8 | arrayData[304]);
            config.X1_MAP_LOCAL_TSAP1 = arrayData[306];
            config.X1_MAP_LOCAL_TSAP2 = arrayData[307];
            config.X1_MAP_REMOTE_TSAP1 = arrayData[308];
            config.X1_MAP_REMOTE_TSAP2 = arrayData[309];
            config.X1_MAP_SLAVE_ID = arrayData[400];
            config.X1_Mode = arrayData[401];
            config.X1_RetryCount = arrayData[402];
            config.X1_Interval = (System.UInt16)(arrayData[405] << 8 | arrayData[404]);
            config.X1_Timeout = (System.UInt16)(arrayData[407] << 8 | arrayData[406]);
            config.X1_TimeoutOpt = arrayData[408];

            // The serial settings at 15 to 18 are read through the enum rather than literals,
            // straight from the image.
            config.X1baud_rate = arrayData[(int)ConfigOffset.X1baud_rate];
            config.X1data_len = arrayData[(int)ConfigOffset.X1data_len];
            config.X1parity = arrayData[(int)ConfigOffset.X1parity];
            config.X1stop_bit = arrayData[(int)ConfigOffset.X1stop_bit];
            //S7相关
            config.Master_StateEn = arrayData[409];
            config.Master_S7RegNum = (System.UInt16)(arrayData[411] << 8 | arrayData[410]);
            config.Master_S7Reg = arrayData[412];
            // Four bytes 414 to 417, least significant first; 0x10, 0x00, 0x00, 0x00 give 16.
            config.Master_S7Addr = (System.UInt32)(arrayData[417] << 24 | arrayData[416] << 16 | arrayData[415] << 8 | arrayData[414]);

            config.Client_IP = arrayData[418] + "." + arrayData[419] + "." + arrayData[420] + "." + arrayData[421];
            config.Client_PORT = (System.UInt16)(arrayData[423] << 8 | arrayData[422]);
            config.Client_LOCAL_TSAP1 = arrayData[424];
            config.Client_LOCAL_TSAP2 = arrayData[425];
            config.Client_REMOTE_TSAP1 = arrayData[426];
            config.Client_REMOTE_TSAP2 = arrayData[427];
            config.S7_Conn_EN = arrayData[428];

            config.Client_StateEn = arrayData[429];
            config.Client_S7RegNum = (System.UInt16)(arrayData[431] << 8 | arrayData[430]);
            config.Client_S7Reg = arrayData[432];
            config.Client_S7Addr = (System.UInt32)(arrayData[437] << 24 | arrayData[436] << 16 | arrayData[435] << 8 | arrayData[434]);
            config.CLIENT_INTER_SEL = arrayData[438];
            // Assembled from 84 to 87 the same way, with the byte at 87 as the most significant.
            config.s7200_v_to_db = (System.UInt32)(arrayData[(int)ConfigOffset.S7200_V_TO_DB + 3] << 24 | arrayData[(int)ConfigOffset.S7200_V_TO_DB + 2] << 16 | arrayData[(int)ConfigOffset.S7200_V_TO_DB + 1] << 8 | arrayData[(int)ConfigOffset.S7200_V_TO_DB]);

            return config;
        }

        /// <summary>
        /// Writes every field back into a caller-owned buffer at the offsets ParseFromArray reads.
        /// Parse-then-save therefore round-trips the bytes it handles and leaves all other bytes as
        /// they were. A buffer shorter than 512 bytes throws a length exception before anything is
        /// written.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] ips = null;
                // IpToBytes throws on a malformed or empty address, and the address fields default
                // to empty strings. A freshly constructed config therefore fails here until IP,
                // Mask, Gate, IP2, Mask2, Gate2, X1_MAP_IP and Client_IP all hold valid addresses.
                // A failure part way through leaves the earlier bytes already written.
                ips = IpToBytes(IP);
                arrayData[0] = ips[0];
                arrayData[1] = ips[1];
                arrayData[2] = ips[2];
                arrayData[3] = ips[3];

                ips = IpToBytes(Mask);
                arrayData[4] = ips[0];
                arrayData[5] = ips[1];
                arrayData[6] = ips[2];
                arrayData[7] = ips[3];

                ips = IpToBytes(Gate);
                arrayData[8] = ips[0];
                arrayData[9] = ips[1];
                arrayData[10] = ips[2];
                arrayData[11] = ips[3];

                ips = IpToBytes(IP2);
                arrayData[88] = ips[0];
                arrayData[89] = ips[1];
                arrayData[90] = ips[2];
                arrayData[91] = ips[3];

                ips = IpToBytes(Mask2);
                arrayData[92] = ips[0];
                arrayData[93] = ips[1];
                arrayData[94] = ips[2];
                arrayData[95] = ips[3];

                ips = IpToBytes(Gate2);
                arrayData[96] = ips[0];
                arrayData[97] = ips[1];
                arrayData[98] = ips[2];
                arrayData[99] = ips[3];

                // Splits the 16-bit type into the low byte at 12 and the high byte at 13; 0x1234
                // stores 0x34 then 0x12.
                arrayData[12] = (System.Byte)Device_Type;
                arrayData[13] = (System.Byte)(Device_Type >> 8);

                // Mirrors the parse loop record by record; bytes 15 to 19 of each 20-byte record
                // keep their existing contents.
                for (int i = 0; i < 8; i++)
                {
                    arrayData[130 + i * 20] = Maps[i].enable;
                    arrayData[130 + i * 20 + 1] = Maps[i].prot;
                    arrayData[130 + i * 20 + 2] = Maps[i].ip[0];
                    arrayData[130 + i * 20 + 3] = Maps[i].ip[1];
                    arrayData[130 + i * 20 + 4] = Maps[i].ip[2];
                    arrayData[130 + i * 20 + 5] = Maps[i].ip[3];
                    // The Byte cast keeps the low eight bits and the shift by 8 supplies the high
                    // eight; port 502 (0x01F6) stores 0xF6 then 0x01.
                    arrayData[130 + i * 20 + 6] = (System.Byte)Maps[i].port;
                    arrayData[130 + i * 20 + 7] = (System.Byte)(Maps[i].port >> 8);
                    arrayData[130 + i * 20 + 8] = (System.Byte)Maps[i].listen;
                    arrayData[130 + i * 20 + 9] = (System.Byte)(Maps[i].listen >> 8);
                    arrayData[130 + i * 20 + 10] = Maps[i].type;
                    arrayData[130 + i * 20 + 11] = Maps[i].TSAP[0];
                    arrayData[130 + i * 20 + 12] = Maps[i].TSAP[1];
                    arrayData[130 + i * 20 + 13] = Maps[i].TSAP[2];
                    arrayData[130 + i * 20 + 14] = Maps[i].TSAP[3];
                }
                ips = IpToBytes(X1_MAP_IP);
                arrayData[300] = ips[0];
                arrayData[301] = ips[1];
                arrayData[302] = ips[2];
                arrayData[303] = ips[3];
                arrayData[304] = (System.Byte)X1_MAP_PORT;
                arrayData[305] = (System.Byte)(X1_MAP_PORT >> 8);
                arrayData[306] = X1_MAP_LOCAL_TSAP1;
                arrayData[307] = X1_MAP_LOCAL_TSAP2;
                arrayData[308] = X1_MAP_REMOTE_TSAP1;
                arrayData[309] = X1_MAP_REMOTE_TSAP2;
                arrayData[400] = X1_MAP_SLAVE_ID;
                arrayData[401] = X1_Mode;
                arrayData[402] = X1_RetryCount;
                // With the default X1_Interval of 100 this writes 100 then 0, and the default
                // X1_Timeout of 3000 (0x0BB8) writes 0xB8 then 0x0B.
                arrayData[404] = (System.Byte)(X1_Interval);
                arrayData[405] = (System.Byte)(X1_Interval >> 8);
                arrayData[406] = (System.Byte)(X1_Timeout);
                arrayData[407] = (System.Byte)(X1_Timeout >> 8);
                arrayData[408] = X1_TimeoutOpt;

                arrayData[(int)ConfigOffset.X1baud_rate] = X1baud_rate;
                arrayData[(int)ConfigOffset.X1data_len] = X1data_len;
                arrayData[(int)ConfigOffset.X1parity] = X1parity;
                arrayData[(int)ConfigOffset.X1stop_bit] = X1stop_bit;

                arrayData[409] = Master_StateEn;
                arrayData[410] = (System.Byte)(Master_S7RegNum);
                arrayData[411] = (System.Byte)(Master_S7RegNum >> 8);
                arrayData[412] = Master_S7Reg;
                // The 32-bit address is spread over four bytes from least to most significant, the
                // reverse of the parse at 414 to 417.
                arrayData[414] = (System.Byte)(Master_S7Addr);
                arrayData[415] = (System.Byte)(Master_S7Addr >> 8);
                arrayData[416] = (System.Byte)(Master_S7Addr >> 16);
                arrayData[417] = (System.Byte)(Master_S7Addr >> 24);

                ips = IpToBytes(Client_IP);
                arrayData[418] = ips[0];
                arrayData[419] = ips[1];
                arrayData[420] = ips[2];
                arrayData[421] = ips[3];
                arrayData[422] = (System.Byte)(Client_PORT);
                arrayData[423] = (System.Byte)(Client_PORT >> 8);

                arrayData[424] = Client_LOCAL_TSAP1;
                arrayData[425] = Client_LOCAL_TSAP2;
                arrayData[426] = Client_REMOTE_TSAP1;
                arrayData[427] = Client_REMOTE_TSAP2;

                arrayData[428] = S7_Conn_EN;

                arrayData[429] = Client_StateEn;
                arrayData[430] = (System.Byte)(Client_S7RegNum);
                arrayData[431] = (System.Byte)(Client_S7RegNum >> 8);
                arrayData[432] = Client_S7Reg;
                arrayData[434] = (System.Byte)(Client_S7Addr);
                arrayData[435] = (System.Byte)(Client_S7Addr >> 8);
                arrayData[436] = (System.Byte)(Client_S7Addr >> 16);
                arrayData[437] = (System.Byte)(Client_S7Addr >> 24);
                // Uses the enum offset, as the parser does, covering 84 to 87.
                arrayData[(int)ConfigOffset.S7200_V_TO_DB] = (System.Byte)s7200_v_to_db;
                arrayData[(int)ConfigOffset.S7200_V_TO_DB + 1] = (System.Byte)(s7200_v_to_db >> 8);
                arrayData[(int)ConfigOffset.S7200_V_TO_DB + 2] = (System.Byte)(s7200_v_to_db >> 16);
                arrayData[(int)ConfigOffset.S7200_V_TO_DB + 3] = (System.Byte)(s7200_v_to_db >> 24);
                arrayData[438] = CLIENT_INTER_SEL;

                // Encodes the name as UTF-8 and writes exactly 32 bytes at 20, padding with zeros
                // when the name is shorter. A longer name is cut at 32 bytes, which can split a
                // multi-byte character that parsing then decodes as a replacement character.
                byte[] desc = System.Text.Encoding.UTF8.GetBytes(Device_Desc);
                for (int c = 0; c < 32; c++)
                {
                    if (c < desc.Length)
                        arrayData[(int)ConfigOffset.DEVICE_DESC + c] = desc[c];
                    else
                        arrayData[(int)ConfigOffset.DEVICE_DESC + c] = 0;
                }
                return;
            }
            else
            {
                // Reached only when the buffer is shorter than 512 bytes, before any byte has been
                // written.
                throw new Exception("保存的数值长度不够");
            }
        }



        /// <summary>
        /// Stored little-endian at bytes 12 and 13.
        /// </summary>
        public ushort Device_Type;//设备类型
        public uint s7200_v_to_db;
        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        public string IP2 = "";
        public string Mask2 = "";
        public string Gate2 = "";
        public string Device_Desc = "";
        public string X1_MAP_IP = "";
        /// <summary>
        /// These defaults apply only to a config built with the constructor: slave ID 1, three
        /// retries, 100 for the interval and 3000 for the timeout. ParseFromArray overwrites each
        /// of them from the image.
        /// </summary>
        public byte X1_MAP_SLAVE_ID = 1;
        public byte X1Prot;
        public byte X1auto_set;
        public byte X1baud_rate;
        public byte X1data_len;
        public byte X1parity;
        public byte X1stop_bit;
        public byte X1RetryCount;
        /// <summary>
        /// This field, not X1RetryCount on the line above, is the one read from and written to byte
        /// 402.
        /// </summary>
        public byte X1_RetryCount = 3;
        public byte X2auto_set;
        public byte X2baud_rate;
        public byte X2data_len;
        public byte X2parity;
        public byte X2stop_bit;
        public byte X3auto_set;
        public byte X3baud_rate;
        public byte X3data_len;
        public byte X3parity;
        public byte X3stop_bit;
        public ushort X1SendInterval;
        public System.Byte TCP_Addr_Mode;
        public System.Byte TCP_Modbus_Addr;
        public System.UInt16 ModbusPort;
        public System.UInt16 UDPPort;
        public ushort X1_Interval = 100;
        public ushort X1_Timeout = 3000;
        public byte X1_TimeoutOpt;
        public ushort X1TimeOut;
        public byte Mode;
        public byte PLC_ADDR;
        public byte PC_ADDR;
        public ushort X1_MAP_PORT;
        public byte X1_MAP_LOCAL_TSAP1;
        public byte X1_MAP_LOCAL_TSAP2;
        public byte X1_MAP_REMOTE_TSAP1;
        public byte X1_MAP_REMOTE_TSAP2;
        public byte X1_Mode;
        public byte Master_StateEn;
        public System.UInt16 Master_S7RegNum;
        public byte Master_S7Reg;
        public System.UInt32 Master_S7Addr;
        public string Client_IP = "";
        public byte Client_StateEn;
        public System.UInt16 Client_S7RegNum;
        public byte Client_S7Reg;
        public System.UInt32 Client_S7Addr;
        public System.UInt16 Client_PORT;
        public byte Client_LOCAL_TSAP1;
        public byte Client_LOCAL_TSAP2;
        public byte Client_REMOTE_TSAP1;
        public byte Client_REMOTE_TSAP2;
        public byte S7_Conn_EN;
        public byte CLIENT_INTER_SEL;
    }

    /// <summary>
    /// Holds decoded diagnostic data: serial settings per port, per-LAN counters, reset counts, TCP
    /// connection counts and a status text. The static ParseFromArray fills it in place, so the
    /// same instance can be refreshed from each new block.
    /// </summary>
    public class NET300_S7DiacrisisInfo
    {
        /// <summary>
        /// Byte offsets into the diagnostic block. Members without an explicit value take the
        /// previous value plus one, so X1_Brate to X1_Stop are 30 to 33, the X2 group is 34 to 38
        /// and the X3 group 39 to 43. Likewise TcpTwCount is 159 and TcpBackCount is 160.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 9,

            X1_Auto = 29,
            X1_Brate,
            X1_Data,
            X1_Parity,
            X1_Stop,

            X2_Auto,
            X2_Brate,
            X2_Data,
            X2_Parity,
            X2_Stop,

            X3_Auto,
            X3_Brate,
            X3_Data,
            X3_Parity,
            X3_Stop,


            FORCE_ENABLE = 29,
            PCB_NULL_COUNT,
            Lan1Timer = 32,
            Lan2Timer = 34,
            WatchEnable = 36,
            TimerSet = 38,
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
            RunningTime = 96,
            X1ComError = 100,
            X2ComError = 104,
            X3ComError = 108,
            Plc_type_str = 120,
            //动态报文
            LAN1_RXTX = 76,
            //动态报文
            LAN2_RXTX = 100,
            TcpTotalCount = 89,
            SYS_RST = 124,
            LAN1_RST = 128,
            LAN2_RST = 132,
            NOMEMP_RESET = 136,
            MEMP_COUNT_SET = 140,
            MEMP_COUNT = 149,
            TcpActiveCount = 158,
            TcpTwCount,
            TcpBackCount,
            TcpServerCount = 162,
            TcpClientCount = 166,
            TcpClientOKCount = 170
        };

        /// <summary>
        /// Copies the block into info field by field. info must already exist, since a null info
        /// throws NullReferenceException, and its MempCount and MempCountSet arrays must hold at
        /// least nine bytes. The highest bytes read are 316 to 319, so the block must be at least
        /// 320 bytes. Nothing is reset first, so fields with no source here keep their earlier
        /// values.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref NET300_S7DiacrisisInfo info)
        {
            // The X1, X2 and X3 groups are five consecutive bytes each, copied without conversion.
            info.X1_Auto = array[(int)DiacrisisOffset.X1_Auto];
            info.X1_Brate = array[(int)DiacrisisOffset.X1_Brate];
            info.X1_Data = array[(int)DiacrisisOffset.X1_Data];
            info.X1_Parity = array[(int)DiacrisisOffset.X1_Parity];
            info.X1_Stop = array[(int)DiacrisisOffset.X1_Stop];
            info.X2_Auto = array[(int)DiacrisisOffset.X2_Auto];
            info.X2_Brate = array[(int)DiacrisisOffset.X2_Brate];
            info.X2_Data = array[(int)DiacrisisOffset.X2_Data];
            info.X2_Parity = array[(int)DiacrisisOffset.X2_Parity];
            info.X2_Stop = array[(int)DiacrisisOffset.X2_Stop];
            info.X3_Auto = array[(int)DiacrisisOffset.X3_Auto];
            info.X3_Brate = array[(int)DiacrisisOffset.X3_Brate];
            info.X3_Data = array[(int)DiacrisisOffset.X3_Data];
            info.X3_Parity = array[(int)DiacrisisOffset.X3_Parity];
            info.X3_Stop = array[(int)DiacrisisOffset.X3_Stop];
            info.FORCE_ENABLE = array[(int)DiacrisisOffset.FORCE_ENABLE];
            // BitConverter uses the machine's byte order, which is little-endian on the usual .NET
            // platforms and matches the shift-built counters below.
            info.Lan1Timer = System.BitConverter.ToUInt16(array, (int)DiacrisisOffset.Lan1Timer);
            info.Lan2Timer = System.BitConverter.ToUInt16(array, (int)DiacrisisOffset.Lan2Timer);
            info.WatchEnable = array[(int)DiacrisisOffset.WatchEnable];
            //Plc运行周期
            info.TimerSet = System.BitConverter.ToUInt16(array, (int)DiacrisisOffset.TimerSet);
            //内存丢包数
            info.PCB_NULL_COUNT = System.BitConverter.ToUInt16(array, (int)DiacrisisOffset.PCB_NULL_COUNT);
            //局域网1发送/接受报文
            info.LAN1Count1 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count1]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count1 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count1 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count1 + 3]) << 24));
            // Like LAN1Count1, each LAN counter is rebuilt from four bytes with the lowest index
            // least significant; bytes 1, 0, 0, 0 give 1, and 0, 1, 0, 0 give 256. LAN1 counters
            // sit at 256, 264 and on up to 312, with the LAN2 counters interleaved at 260 up to
            // 316.
            info.LAN1Count2 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count2]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count2 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count2 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count2 + 3]) << 24));
            info.LAN1Count3 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count3]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count3 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count3 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count3 + 3]) << 24));
            info.LAN1Count4 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count4]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count4 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count4 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count4 + 3]) << 24));
            info.LAN1Count5 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count5]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count5 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count5 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count5 + 3]) << 24));
            info.LAN1Count6 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count6]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count6 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count6 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count6 + 3]) << 24));
            info.LAN1Count7 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count7]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count7 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count7 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count7 + 3]) << 24));
            info.LAN1Count8 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count8]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count8 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count8 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN1Count8 + 3]) << 24));
            //局域网2发送/接受报文
            info.LAN2Count1 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count1]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count1 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count1 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count1 + 3]) << 24));
            info.LAN2Count2 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count2]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count2 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count2 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count2 + 3]) << 24));
            info.LAN2Count3 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count3]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count3 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count3 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count3 + 3]) << 24));
            info.LAN2Count4 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count4]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count4 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count4 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count4 + 3]) << 24));
            info.LAN2Count5 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count5]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count5 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count5 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count5 + 3]) << 24));
            info.LAN2Count6 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count6]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count6 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count6 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count6 + 3]) << 24));
            info.LAN2Count7 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count7]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count7 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count7 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count7 + 3]) << 24));
            info.LAN2Count8 = ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count8]) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count8 + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count8 + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.LAN2Count8 + 3]) << 24));
            //运行时间计时
            info.RunningTime = ((System.UInt32)(array[(int)DiacrisisOffset.RunningTime]) | ((System.UInt32)(array[(int)DiacrisisOffset.RunningTime + 1]) << 8) | ((System.UInt32)(array[(int)DiacrisisOffset.RunningTime + 2]) << 16) | ((System.UInt32)(array[(int)DiacrisisOffset.RunningTime + 3]) << 24));
            // The LAN1 packet block at 76 holds three 32-bit counts at 76, 80 and 84, followed by
            // one byte at 88.
            info.lan1_rx_packet_count = System.BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RXTX);
            info.lan1_rx_broadcast_count = System.BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RXTX + 4);
            info.lan1_tx_packet_count = System.BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RXTX + 8);
            info.Lan1Count = array[(int)DiacrisisOffset.LAN1_RXTX + 12];

            info.TcpTotalCount = array[(int)DiacrisisOffset.TcpTotalCount];

            // The LAN2 block has the same layout starting at 100: counts at 100, 104 and 108, and
            // a byte at 112.
            info.lan2_rx_packet_count = System.BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RXTX);
            info.lan2_rx_broadcast_count = System.BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RXTX + 4);
            info.lan2_tx_packet_count = System.BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RXTX + 8);
            info.Lan2Count = array[(int)DiacrisisOffset.LAN2_RXTX + 12];

            // Reset counters are consecutive 32-bit values at 124, 128 and 132, with the NOMEMP
            // count following at 136.
            info.SysRstCount = System.BitConverter.ToUInt32(array, (int)DiacrisisOffset.SYS_RST);
            info.Lan1RstCount = System.BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RST);
            info.Lan2RstCount = System.BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RST);

            info.NoMempRstCount = System.BitConverter.ToUInt32(array, (int)DiacrisisOffset.NOMEMP_RESET);
            // Copies nine raw bytes each, 149 to 157 into MempCount and 140 to 148 into
            // MempCountSet. The bytes go into the existing arrays rather than replacing them, so
            // references held elsewhere see the new data.
            Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT, info.MempCount, 0, 9);
            Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT_SET, info.MempCountSet, 0, 9);
            // TcpActiveCount, TcpTwCount and TcpBackCount are single bytes at 158, 159 and 160;
            // the server, client and client-OK counts are 32-bit values at 162, 166 and 170.
            info.TcpActiveCount = array[(int)DiacrisisOffset.TcpActiveCount];
            info.TcpTwCount = array[(int)DiacrisisOffset.TcpTwCount];
            info.TcpBackCount = array[(int)DiacrisisOffset.TcpBackCount];
            info.TcpServerCount = System.BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpServerCount);
            info.TcpClientCount = System.BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpClientCount);
            info.TcpClientOKCount = System.BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpClientOKCount);


            // Reads four bytes at 120 as a little-endian marker. All four 0xEE gives the
            // syncing-tags text and all four 0xCC gives the running text. Any other value, zero
            // included, is shown as error.
            UInt32 plc_type = 0;
            plc_type = (System.UInt32)(array[(int)DiacrisisOffset.Plc_type_str] | (System.UInt32)array[(int)DiacrisisOffset.Plc_type_str + 1] << 8 | (System.UInt32)array[(int)DiacrisisOffset.Plc_type_str + 2] << 16 | (System.UInt32)array[(int)DiacrisisOffset.Plc_type_str + 3] << 24);
            if (plc_type == 0xEEEEEEEE)
            {
                info.Plc_type_str = "正在同步标签...";
            }
            //运行
            else if (plc_type == 0xCCCCCCCC)
            {
                info.Plc_type_str = "运行";
            }
            else//错误
            {
                info.Plc_type_str = "错误";
            }
        }
        /// <summary>
        /// Both arrays are sized nine to match the nine-byte copies in ParseFromArray; a smaller
        /// array would make Array.Copy throw.
        /// </summary>
        public byte[] MempCount = new byte[9];
        public byte[] MempCountSet = new byte[9];

        public byte X1_Auto;
        public byte X1_Brate;
        public byte X1_Data;
        public byte X1_Parity;
        public byte X1_Stop;

        public byte X2_Auto;
        public byte X2_Brate;
        public byte X2_Data;
        public byte X2_Parity;
        public byte X2_Stop;

        public byte X3_Auto;
        public byte X3_Brate;
        public byte X3_Data;
        public byte X3_Parity;
        public byte X3_Stop;
        public byte FORCE_ENABLE;
        public System.UInt16 PCB_NULL_COUNT;
        public byte Tcp_count;
        public byte Modbus_count;
        public byte X1Prot;

        public uint LAN1Count1;
        public uint LAN1Count2;
        public uint LAN1Count3;
        public uint LAN1Count4;
        public uint LAN1Count5;
        public uint LAN1Count6;
        public uint LAN1Count7;
        public uint LAN1Count8;
        public uint LAN2Count1;
        public uint LAN2Count2;
        public uint LAN2Count3;
        public uint LAN2Count4;
        public uint LAN2Count5;
        public uint LAN2Count6;
        public uint LAN2Count7;
        public uint LAN2Count8;
        public uint RunningTime;
        public uint X1ComError;
        public uint X2ComError;
        public uint X3ComError;
        /// <summary>
        /// Set on every parse to one of three fixed labels; null until the first parse.
        /// </summary>
        public string Plc_type_str;
        public uint lan1_rx_packet_count;
        public uint lan1_rx_broadcast_count;
        public uint lan1_tx_packet_count;
        public byte Lan1Count;
        public uint lan2_rx_packet_count;
        public uint lan2_rx_broadcast_count;
        public uint lan2_tx_packet_count;
        public byte Lan2Count;
        public byte TcpTotalCount;
        public uint SysRstCount;
        public uint Lan1RstCount;
        public uint Lan2RstCount;
        public System.UInt16 Lan1Timer;
        public System.UInt16 Lan2Timer;
        public System.UInt16 TimerSet;
        public byte WatchEnable;
        public uint NoMempRstCount;
        public byte TcpActiveCount;
        public byte TcpTwCount;
        public byte TcpBackCount;
        public uint TcpServerCount;
        public uint TcpClientCount;
        public uint TcpClientOKCount;
    }
}
