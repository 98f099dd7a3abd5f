/*
 * Holds a device's network, serial-port, Wi-Fi and port-mapping settings and converts them to and
 * from a flat configuration byte image. ParseFromArray builds a new instance by reading fixed
 * offsets in that image, and SaveToArray writes the same offsets back into a caller-supplied
 * buffer of at least 512 bytes, so the two methods must be changed together whenever a position
 * moves. Addresses are held in memory as dotted strings and converted at the boundary by
 * IpToBytes, IpToArray and IpToString, while the setIP-style setters check a string before storing
 * it. Multi-byte integers are laid out low byte first.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PriveLix
{
    public class WIFI300Config
    {
        public String IP = "";

        public String Mask = "";

        public String Gate = "";

        public String IP2 = "";

        public String Mask2 = "";

        public String Gate2 = "";

        /// <summary>
        /// Stored low byte first at bytes 12 and 13; for example, bytes 0x2C and 0x01 give 0x012C =
        /// 300.
        /// </summary>
        public UInt16 Device_Type;

        /// <summary>
        /// Device name held as UTF-8 in the 32 bytes from offset 20; setDevice_Desc rejects a value
        /// whose UTF-8 form is longer than 32 bytes, and ParseFromArray strips the zero padding.
        /// </summary>
        public String Device_Desc = "";

        /// <summary>
        /// Serial settings for X1 at bytes 14 to 19, one raw byte each, copied in both directions
        /// with no range check.
        /// </summary>
        public Byte X1Prot;
        public Byte X1baud_rate;
        public Byte X1data_len;
        public Byte X1parity = 0;//无奇偶
        public Byte X1stop_bit;
        public Byte X1RetryCount;


        /// <summary>
        /// X2 settings at bytes 84 to 87, in the same order as the X1 group.
        /// </summary>
        public Byte X2baud_rate;
        public Byte X2data_len;
        public Byte X2parity = 0;//无奇偶
        public Byte X2stop_bit;

        /// <summary>
        /// X3 settings at bytes 88 to 91.
        /// </summary>
        public Byte X3baud_rate;
        public Byte X3data_len;
        public Byte X3parity = 0;//无奇偶
        public Byte X3stop_bit;


        /// <summary>
        /// These defaults only apply to a newly built instance; ParseFromArray overwrites them from
        /// byte 500 and bytes 502 to 503.
        /// </summary>
        public byte watchdog_enable = 0;
        public ushort watchdog_timer = 60;



        /// <summary>
        /// Bytes 92 and 93, low byte first.
        /// </summary>
        public UInt16 X1SendInterval;


        public Byte TCP_Addr_Mode;
        public Byte TCP_Modbus_Addr;//从站地址

        /// <summary>
        /// ModbusPort, UDPPort and X1TimeOut sit at 504, 498 and 506 near the end of the 512-byte
        /// region, each low byte first.
        /// </summary>
        public UInt16 ModbusPort;
        public UInt16 UDPPort;
        public UInt16 X1TimeOut;


        /// <summary>
        /// WIFI
        /// </summary>
        public byte WIFI_Mode;

        /// <summary>
        /// The AP SSID and password are GBK text in fixed slots of 32 and 16 bytes at 348 and 380,
        /// and the seven AP addresses take four bytes each from 316 to 343. These strings start as
        /// null, so they must be assigned, for example by ParseFromArray, before SaveToArray can
        /// encode them.
        /// </summary>
        public Byte WIFI_AP_CHECK;
        public byte WIFI_AP_DHCP;
        public String WIFI_AP_SSID;
        public String WIFI_AP_PW;
        public String WIFI_AP_IP;
        public String WIFI_AP_MASK;
        public String WIFI_AP_GATE;
        public string WIFI_AP_ST_IP;
        public string WIFI_AP_END_IP;
        public string WIFI_AP_DNS;
        public string WIFI_AP_DNS2;

        /// <summary>
        /// The STA group follows the same pattern as the AP group: mode at 400, addresses at 416 to
        /// 427, SSID at 448 (32 bytes) and password at 480 (16 bytes).
        /// </summary>
        public Byte WIFI_STA_ADDR_MODE;
        public String WIFI_STA_SSID;
        public String WIFI_STA_PW;
        public String WIFI_STA_IP;
        public String WIFI_STA_MASK;
        public String WIFI_STA_GATE;
        
        /// <summary>
        /// Eight mapping entries, each in a 20-byte slot that starts at 130 + 20·i, so entry 7
        /// starts at 270 and the table ends at byte 289.
        /// </summary>
        public IP_MAP_ITEM[] Maps = new IP_MAP_ITEM[8];

        /// <summary>
        /// Fills every slot so that ParseFromArray and SaveToArray can index Maps[0] to Maps[7]
        /// without null checks; a shorter array would break both loops.
        /// </summary>
        public WIFI300Config()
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

        /// <summary>
        /// Only the first ten bytes of each 20-byte slot are mapped: enable, prot, four IP bytes,
        /// then port and listen, each of those two low byte first.
        /// </summary>
        public class IP_MAP_ITEM
        {
            public byte enable;

            public byte prot;

            public ushort port;

            public ushort listen;

            /// <summary>
            /// Kept in address order, with ip[0] holding the first dotted part.
            /// </summary>
            public byte[] ip = new byte[4];
        }


        /// <summary>
        /// Always writes exactly len bytes at offset: the GBK bytes of str, cut short if longer and
        /// padded with zeros if shorter. For "abc" with len 5, the slot becomes 61 62 63 00 00. A
        /// null str throws from GetBytes.
        /// </summary>
        public void StringToArray(String str, Byte[] bytes, int offset, int len)
        {
            Encoding vv = Encoding.GetEncoding("GBK");

            byte[] v1 = vv.GetBytes(str);

            for (int i = 0; i < len; i++)
            {
                if (i < v1.Length)
                    (bytes)[offset + i] = v1[i];
                else
                    (bytes)[offset + i] = 0x00;
            }


        }

        /// <summary>
        /// Returns false instead of throwing when sip does not split into exactly four parts, or
        /// when a part fails Convert.ToByte because it is empty, not numeric or above 255. Parts
        /// before the bad one have already been written into ips, so a failed call can leave the
        /// slot partly changed.
        /// </summary>
        public bool IpToArray(String sip, byte[] ips, int offset)
        {
            String[] slist;

            slist = sip.Split('.');

            if (slist.Length != 4)
                return false;

            for (int i = 0; i < 4; i++)
            {
                try
                {
                    ips[offset + i] = Convert.ToByte(slist[i]);
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Parses the same way as IpToArray but returns a new four-byte array and throws the
        /// format-error exception on failure; the setters call it only to validate and discard the
        /// result.
        /// </summary>
        public Byte[] IpToBytes(String sip)
        {           

            String[] slist;

            slist = sip.Split('.');

            if (slist.Length != 4)
                throw new Exception("格式错误");

            Byte[] v2 = new Byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    v2[i] = Convert.ToByte(slist[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return v2;
        }

        /// <summary>
        /// Formats the four bytes from offset to offset+3 as a dotted string; it is static so that
        /// ParseFromArray can call it.
        /// </summary>
        public static String IpToString(Byte[] ips, int offset, int len)
        {
            return String.Format("{0}.{1}.{2}.{3}", ips[offset], ips[offset + 1], ips[offset + 2], ips[offset + 3]);
        }

        public String IpToString(Byte[] ips)
        {
            return String.Format("{0}.{1}.{2}.{3}", ips[0], ips[1], ips[2], ips[3]);
        }

        /// <summary>
        /// Each of the six write-only address setters checks the value with IpToBytes and stores
        /// the string only if it parses. Otherwise the field keeps its old value, and a new
        /// exception is thrown carrying a field label in front of the parse message.
        /// </summary>
        public String setIP
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    IP = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }

        public String setMask
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    Mask = value;
                }
                catch (Exception  ex)
                {
                    throw new Exception("子网掩码:" + ex.Message);
                }
            }
        }

        public String setGate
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


        public String setIP2
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    IP2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }

        public String setMask2
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    Mask2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("子网掩码:" + ex.Message);
                }
            }
        }

        public String setGate2
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    Gate2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Length is measured in UTF-8 bytes, so a 32-character ASCII name passes but 11 three-byte
        /// characters (33 bytes) fail.
        /// </summary>
        public String setDevice_Desc
        {
            set
            {
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }

                Device_Desc = value;

            }
        }

        /// <summary>
        /// Needs at least 508 bytes, because the highest index read is 507. Each text field is
        /// trimmed of '\0' at both ends after decoding, so a zero-padded slot comes back as the
        /// stored text.
        /// </summary>
        public static WIFI300Config ParseFromArray(byte[] arrayData)
        {
            WIFI300Config devcon = new WIFI300Config();

            devcon.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            devcon.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            devcon.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();
            devcon.Device_Type = (ushort)(((arrayData[13]) << 8) | (arrayData[12]));
            // Decoded as UTF-8 to match the way SaveToArray writes it, whereas SSIDs and passwords
            // use GBK; each field's encoding has to stay the same in both methods.
            devcon.Device_Desc = Encoding.UTF8.GetString(arrayData, 20, 32).Trim('\0');
            devcon.X1Prot = (arrayData[14]);
            devcon.X1baud_rate = (arrayData[15]);
            devcon.X1data_len = (arrayData[16]);
            devcon.X1parity = (arrayData[17]);
            devcon.X1stop_bit = (arrayData[18]);
            devcon.X1RetryCount = (arrayData[19]);

            devcon.X2baud_rate = (arrayData[84]);
            devcon.X2data_len = (arrayData[85]);
            devcon.X2parity = (arrayData[86]);
            devcon.X2stop_bit = (arrayData[87]);

            devcon.X3baud_rate = (arrayData[88]);
            devcon.X3data_len = (arrayData[89]);
            devcon.X3parity = (arrayData[90]);
            devcon.X3stop_bit = (arrayData[91]);


            devcon.TCP_Addr_Mode = arrayData[94];
            devcon.TCP_Modbus_Addr = arrayData[95];

            devcon.X1SendInterval = (ushort)(((arrayData[93]) << 8) | (arrayData[92]));

            devcon.ModbusPort = (ushort)((arrayData[505] << 8) | (arrayData[504]));
            devcon.X1TimeOut = (ushort)((arrayData[507] << 8) | (arrayData[506]));

            devcon.UDPPort = (ushort)((arrayData[499] << 8) | (arrayData[498]));

            devcon.watchdog_enable = (arrayData[500]);
            devcon.watchdog_timer = (ushort)((arrayData[503] << 8) | (arrayData[502]));



            // For example, with i = 2 the slot base is 170, so the IP sits at 172 to 175, port at
            // 176 to 177 and listen at 178 to 179.
            for (int i = 0; i < 8; i++)
            {
                devcon.Maps[i].enable = arrayData[130 + i * 20];
                devcon.Maps[i].prot = arrayData[130 + i * 20 + 1];
                devcon.Maps[i].ip[0] = arrayData[130 + i * 20 + 2];
                devcon.Maps[i].ip[1] = arrayData[130 + i * 20 + 3];
                devcon.Maps[i].ip[2] = arrayData[130 + i * 20 + 4];
                devcon.Maps[i].ip[3] = arrayData[130 + i * 20 + 5];
                devcon.Maps[i].port = (ushort)(((arrayData[130 + i * 20 + 6])) | ((arrayData[130 + i * 20 + 7]) << 8));
                devcon.Maps[i].listen = (ushort)(((arrayData[130 + i * 20 + 8])) | ((arrayData[130 + i * 20 + 9]) << 8));
            }


            devcon.WIFI_Mode = (arrayData[300]);
            devcon.WIFI_AP_CHECK = (arrayData[301]);
            devcon.WIFI_AP_DHCP = (arrayData[302]);
            devcon.WIFI_AP_SSID = (Encoding.GetEncoding("GBK").GetString(arrayData, 348, 32));
            devcon.WIFI_AP_SSID = devcon.WIFI_AP_SSID.Trim('\0');
            devcon.WIFI_AP_PW = Encoding.GetEncoding("GBK").GetString(arrayData, 380, 16);
            devcon.WIFI_AP_PW = devcon.WIFI_AP_PW.Trim('\0');
            devcon.WIFI_AP_IP = IpToString(arrayData, 316, 4);
            devcon.WIFI_AP_MASK = IpToString(arrayData, 320, 4);
            devcon.WIFI_AP_GATE = IpToString(arrayData, 324, 4);
            devcon.WIFI_AP_ST_IP = IpToString(arrayData, 328, 4);
            devcon.WIFI_AP_END_IP = IpToString(arrayData, 332, 4);
            devcon.WIFI_AP_DNS = IpToString(arrayData, 336, 4);
            devcon.WIFI_AP_DNS2 = IpToString(arrayData, 340, 4);

            devcon.WIFI_STA_ADDR_MODE = (arrayData[400]);
            devcon.WIFI_STA_SSID = Encoding.GetEncoding("GBK").GetString(arrayData, 448, 32);
            devcon.WIFI_STA_SSID = devcon.WIFI_STA_SSID.Trim('\0');
            devcon.WIFI_STA_PW = Encoding.GetEncoding("GBK").GetString(arrayData, 480, 16);
            devcon.WIFI_STA_PW = devcon.WIFI_STA_PW.Trim('\0');
            devcon.WIFI_STA_IP = IpToString(arrayData, 416, 4);
            devcon.WIFI_STA_MASK = IpToString(arrayData, 420, 4);
            devcon.WIFI_STA_GATE = IpToString(arrayData, 424, 4);

            return devcon;
        }

        /// <summary>
        /// Throws before writing anything if the buffer is shorter than 512 bytes. Fields are
        /// written in sequence, so an exception from a malformed address partway through leaves the
        /// earlier offsets already updated. Bytes in the gaps between fields keep whatever the
        /// caller supplied.
        /// </summary>
        public void SaveToArray(Byte[] arrayData)
        {
            if (arrayData.LongLength >= 512)
            {
                Byte[] mybt = null;

                // IpToBytes throws on a malformed IP, Mask or Gate, which ends the save at this
                // point.
                mybt = IpToBytes(IP);
                arrayData[0] = mybt[0];
                arrayData[1] = mybt[1];
                arrayData[2] = mybt[2];
                arrayData[3] = mybt[3];

                mybt = IpToBytes(Mask);
                arrayData[4] = mybt[0];
                arrayData[5] = mybt[1];
                arrayData[6] = mybt[2];
                arrayData[7] = mybt[3];

                mybt = IpToBytes(Gate);
                arrayData[8] = mybt[0];
                arrayData[9] = mybt[1];
                arrayData[10] = mybt[2];
                arrayData[11] = mybt[3];


                // Low byte first, the reverse of the shift used in ParseFromArray.
                arrayData[12] = (byte)Device_Type;
                arrayData[13] = (byte)(Device_Type >> 8);
                arrayData[14] = X1Prot;
                arrayData[15] = X1baud_rate;
                arrayData[16] = X1data_len;
                arrayData[17] = X1parity;
                arrayData[18] = X1stop_bit;
                arrayData[19] = X1RetryCount;

                arrayData[84] = X2baud_rate;
                arrayData[85] = X2data_len;
                arrayData[86] = X2parity;
                arrayData[87] = X2stop_bit;

                arrayData[88] = X3baud_rate;
                arrayData[89] = X3data_len;
                arrayData[90] = X3parity;
                arrayData[91] = X3stop_bit;


                arrayData[94] = TCP_Addr_Mode;
                arrayData[95] = TCP_Modbus_Addr;


                arrayData[92] = (Byte)(X1SendInterval);
                arrayData[93] = (byte)(X1SendInterval >> 8);


                arrayData[504] = (byte)(ModbusPort);
                arrayData[505] = (byte)(ModbusPort >> 8);

                arrayData[506] = (byte)(X1TimeOut);
                arrayData[507] = (byte)(X1TimeOut >> 8);

                arrayData[498] = (byte)(UDPPort);
                arrayData[499] = (byte)(UDPPort >> 8);
                arrayData[500] = watchdog_enable;
                arrayData[502] = (byte)(watchdog_timer);
                arrayData[503] = (byte)(watchdog_timer >> 8);

                // Writes the same ten bytes per slot that ParseFromArray reads; bytes 10 to 19 of
                // each slot keep their previous contents.
                for (int i = 0; i < 8; i++)
                {
                    arrayData[130 + i * 20] = Maps[i].enable;
                    arrayData[130 + i * 20 + 1] = Maps[i].prot;
                    arrayData[130 + i * 20 + 2] = Maps[i].ip[0];
                    arrayData[130 + i * 20 + 3] = Maps[i].ip[1];
                    arrayData[130 + i * 20 + 4] = Maps[i].ip[2];
                    arrayData[130 + i * 20 + 5] = Maps[i].ip[3];
                    arrayData[130 + i * 20 + 6] = (Byte)(Maps[i].port);
                    arrayData[130 + i * 20 + 7] = (Byte)(Maps[i].port >> 8);
                    arrayData[130 + i * 20 + 8] = (Byte)(Maps[i].listen);
                    arrayData[130 + i * 20 + 9] = (Byte)(Maps[i].listen >> 8);
                }

                arrayData[300] = WIFI_Mode;
                arrayData[301] = WIFI_AP_CHECK;
                arrayData[302] = WIFI_AP_DHCP;

                StringToArray(WIFI_AP_SSID, arrayData, 348, 32);
                StringToArray(WIFI_AP_PW, arrayData, 380, 16);

                // IpToArray returns false rather than throwing, so each false result is turned
                // into the same format-error exception here.
                if (!IpToArray(WIFI_AP_IP, arrayData, 316)) throw new Exception("格式错误");
                if (!IpToArray(WIFI_AP_MASK, arrayData, 320)) throw new Exception("格式错误");
                if (!IpToArray(WIFI_AP_GATE, arrayData, 324)) throw new Exception("格式错误");
                if (!IpToArray(WIFI_AP_ST_IP, arrayData, 328)) throw new Exception("格式错误");
                if (!IpToArray(WIFI_AP_END_IP, arrayData, 332)) throw new Exception("格式错误");
                if (!IpToArray(WIFI_AP_DNS, arrayData, 336)) throw new Exception("格式错误");
                if (!IpToArray(WIFI_AP_DNS2, arrayData, 340)) throw new Exception("格式错误");

                arrayData[400] = WIFI_STA_ADDR_MODE;
                StringToArray(WIFI_STA_SSID, arrayData, 448, 32);
                StringToArray(WIFI_STA_PW, arrayData, 480, 16);

                if (!IpToArray(WIFI_STA_IP, arrayData, 416)) throw new Exception("格式错误");
                if (!IpToArray(WIFI_STA_MASK, arrayData, 420)) throw new Exception("格式错误");
                if (!IpToArray(WIFI_STA_GATE, arrayData, 424)) throw new Exception("格式错误");

                Byte[] btt;
                // Fills exactly 32 bytes from offset 20 with the UTF-8 bytes of Device_Desc, cut
                // at 32 if longer, then zeros.
                btt = Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < btt.Length)
                        (arrayData)[20 + i] = btt[i];
                    else
                        (arrayData)[20 + i] = 0x00;
                }

                // Sets every byte from 512 up to, but not including, the last four to 0xff. With a
                // 512-byte buffer the loop does not run; with 1024 bytes, bytes 512 to 1019 are
                // filled and 1020 to 1023 keep their prior contents.
                for (int i = 512; i < arrayData.Length - 4; i++)
                {
                    arrayData[i] = 0xff;
                }

            }
            else
            {
                throw new Exception("保存的数值长度不够");
            }
        }

        /// <summary>
        /// Names the byte positions that ParseFromArray and SaveToArray use, but those methods
        /// index the buffer with literal numbers, so changing a value here does not move any field.
        /// </summary>
        public enum ConfigOffset : int
        {
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = 4,
            GATEWAY_ADDRESS = 8,
            DEVICE_TYPE = 12,
            X1Prot = 14,
            X1baud_rate = 15,
            X1data_len = 16,
            X1parity = 17,
            X1stop_bit = 18,
            X1RetryCount = 19,
            DEVICE_DESC = 20,//32
            X2baud_rate = 84,
            X2data_len = 85,
            X2parity = 86,
            X2stop_bit = 87,

            X3baud_rate = 88,
            X3data_len = 89,
            X3parity = 90,
            X3stop_bit = 91,
            X1SendInterval = 92,

            TCP_Addr_Mode = 94,
            TCP_Modbus_Addr = 95,
            //IP对应关系[8][20]: 130

            MAP_ADDR=130,

            WIFI_Mode = 300,//工作模式: 0 STA 1 AP
            WIFI_AP_CHECK = 301,
            WIFI_AP_DHCP = 302,

            WIFI_AP_IP = 316,
            WIFI_AP_MASK = 320,
            WIFI_AP_GATE = 324,
            WIFI_AP_ST_IP = 328,
            WIFI_AP_END_IP = 332,
            WIFI_AP_DNS = 336,
            WIFI_AP_DNS2 = 340,

            WIFI_AP_SSID = 348,
            WIFI_AP_PW = 380,

            WIFI_STA_ADDR_MODE = 400,//0:Static IP 1:DHCP
            WIFI_STA_IP = 416,
            WIFI_STA_MASK = 420,
            WIFI_STA_GATE = 424,

            WIFI_STA_SSID = 448,
            WIFI_STA_PW = 480,

            UDPPort = 498,


            WATCH_DOG = 500,
            WATCH_DOG_TIME = 502,

            ModbusPort = 504,
            X1TimeOut=506,
        }
    }
}
