/*
 * Holds a device's configuration in typed fields and converts it to and from a flat byte block.
 * ParseFromArray builds a new instance by reading each field at a fixed offset. SaveToArray writes
 * the fields back into a caller-supplied buffer of at least 512 bytes at the same offsets, so the
 * two methods must change together whenever the layout changes. Multi-byte numbers are stored low
 * byte first and dotted IPv4 text as four raw octets. The device name is stored as UTF-8, and the
 * WiFi SSIDs and passwords as GBK, each zero-padded to its width. The set* properties validate
 * text before assigning the matching public field.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class frmExclibConfig
    {
        /// <summary>
        /// One entry of the map table. In the byte block each entry occupies a 20-byte slot
        /// starting at 130 + 20 × index, and only the first ten bytes of the slot are read or
        /// written.
        /// </summary>
        public class IP_MAP_ITEM
        {
            public byte enable;
            /// <summary>
            /// Always four octets, because ParseFromArray and SaveToArray index it 0 to 3 directly;
            /// a shorter array would throw there.
            /// </summary>
            public byte[] ip = new byte[4];
            /// <summary>
            /// Stored at slot byte 1, right after enable at byte 0.
            /// </summary>
            public byte prot;
            /// <summary>
            /// Stored low byte first at slot bytes 6 and 7, so 502 (0x01F6) becomes 0xF6 then 0x01.
            /// </summary>
            public ushort port;
            /// <summary>
            /// Stored low byte first at slot bytes 8 and 9.
            /// </summary>
            public ushort listen;
        }

        /// <summary>
        /// Exactly eight slots, matching the fixed loop count in ParseFromArray and SaveToArray.
        /// The constructor fills every slot so those loops never meet a null entry.
        /// </summary>
        public IP_MAP_ITEM[] Maps = new IP_MAP_ITEM[8];

        /// <summary>
        /// 当前网络参数 IP
        /// </summary>
        public string IP = "";
        /// <summary>
        /// 当前网络参数 子网掩码 
        /// </summary>
        public string Mask = "";
        /// <summary>
        /// 当前网络参数 网关
        /// </summary>
        public string Gate = "";
        public string IP2 = "";
        public string Mask2 = "";
        public string Gate2 = "";

        /// <summary>
        /// 设备类型
        /// </summary>
        public ushort Device_Type;
        /// <summary>
        /// 设备口协议类型，见协议枚举
        /// </summary>
        public byte X1Prot;
        /// <summary>
        /// 波特率0:110,1:300,2:600,3:1200,4:2400,5:4800,6:9600,7:14400,8:19200,9:28800,10:38400,11:56000,12:57600，13:115200。
        /// </summary>
        public byte X1baud_rate;
        /// <summary>
        /// 数据位0:5位,1:6位,2:7位,3:8位,4:4位
        /// </summary>
        public byte X1data_len;
        /// <summary>
        /// 校验位0:无,1:奇,2:偶
        /// </summary>
        public byte X1parity;
        /// <summary>
        /// 停止位0=1位,1=1.5位,2=2位
        /// </summary>
        public byte X1stop_bit;
        /// <summary>
        /// COM1通讯最大重试次数
        /// </summary>
        public byte X1RetryCount;

        /// <summary>
        /// Written to byte 500 as a single byte.
        /// </summary>
        public byte watchdog_enable;
        /// <summary>
        /// Starts at 60, but ParseFromArray replaces it with the little-endian value at bytes 502
        /// and 503, so the default only survives on instances built with new.
        /// </summary>
        public ushort watchdog_timer = 60;

        /// <summary>
        /// 串口2波特率
        /// </summary>
        public byte X2baud_rate;
        /// <summary>
        /// 数据位；串口2
        /// </summary>
        public byte X2data_len;
        /// <summary>
        /// 校验位；串口2
        /// </summary>
        public byte X2parity;
        /// <summary>
        /// 停止位；串口2
        /// </summary>
        public byte X2stop_bit;
        /// <summary>
        /// 串口3波特率0:110,1:300,2:600,3:1200,4:2400,5:4800,6:9600,7:14400,8:19200,9:28800,10:38400,11:56000,12:57600，13:115200。
        /// </summary>
        public byte X3baud_rate;
        /// <summary>
        /// 数据位；串口3
        /// </summary>
        public byte X3data_len;
        /// <summary>
        /// 校验位；串口3
        /// </summary>
        public byte X3parity;
        /// <summary>
        /// 停止位；串口3
        /// </summary>
        public byte X3stop_bit;

        /// <summary>
        /// X1串口轮询间隔
        /// </summary>
        public ushort X1SendInterval;

        /// <summary>
        /// 地址模式 0:有中继 1：无中继
        /// </summary>
        public byte TCP_Addr_Mode;
        /// <summary>
        /// 本机子网地址，取值1-254
        /// </summary>
        public byte TCP_Modbus_Addr;

        /// <summary>
        /// ModbusTCP的端口,取值1-65535
        /// </summary>
        public ushort ModbusPort;

        /// <summary>
        /// 自定义串口Modbus RTU从站超时时间 10 - 6000ms
        /// </summary>
        public ushort X1TimeOut;

        /// <summary>
        /// UDP端口
        /// </summary>
        public ushort UDPPort;

        /// <summary>
        /// WIFI工作模式 0：AP模式 1：STA模式
        /// </summary>
        public byte WIFI_Mode;
        public byte WIFI_AP_CHECK;
        public byte WIFI_AP_DHCP;
        /// <summary>
        /// The WiFi string fields start as null. SaveToArray passes them to a GBK encoder and to an
        /// IPv4 splitter, so each must be assigned before saving.
        /// </summary>
        public string WIFI_AP_SSID;
        public string WIFI_AP_PW;
        /// <summary>
        /// Dotted IPv4 text. In the block the seven AP address fields are four bytes each from 316
        /// to 343, in the order IP, mask, gateway, DHCP start, DHCP end, DNS, DNS2.
        /// </summary>
        public string WIFI_AP_IP;
        public string WIFI_AP_MASK;
        public string WIFI_AP_GATE;
        public string WIFI_AP_ST_IP;
        public string WIFI_AP_END_IP;
        public string WIFI_AP_DNS;
        public string WIFI_AP_DNS2;
        public byte WIFI_STA_ADDR_MODE;
        public string WIFI_STA_SSID;
        public string WIFI_STA_PW;
        public string WIFI_STA_IP;
        public string WIFI_STA_MASK;
        public string WIFI_STA_GATE;

        /// <summary>
        /// 设备名称 宽度32字节
        /// </summary>
        public string Device_Desc = "";

        /// <summary>
        /// Byte offsets of the fields within the configuration block. ParseFromArray and
        /// SaveToArray use the same numbers as literals, so a change here must be mirrored by hand
        /// in both methods.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS =0,
            NETMASK_ADDRESS = 4,
            GATEWAY_ADDRESS = 8,

            //App应用参数开始区
            //设备类型,Word型 2
            DEVICE_TYPE = 12,
            X1Prot = 14,
            X1baud_rate = 15,
            X1data_len = 16,
            X1parity = 17,
            X1stop_bit = 18,
            X1RetryCount = 19,
            //设备名称 32
            DEVICE_DESC = 20,
            X2baud_rate = 84,
            X2data_len = 85,
            X2parity = 86,
            X2stop_bit = 87,
            X3baud_rate = 88,
            X3data_len = 89,
            X3parity = 90,
            X3stop_bit = 91,
            /// <summary>
            /// Two bytes, 92 and 93, low byte first.
            /// </summary>
            X1SendInterval = 92,
            TCP_Addr_Mode = 94,
            TCP_Modbus_Addr = 95,

            /// <summary>
            /// Start of eight 20-byte entries, so the table spans bytes 130 to 289 and the last
            /// byte used is 279.
            /// </summary>
            MAP_ADDR = 130,//映射表

            //WIFI工作模式	0：AP模式 1：STA模式
            //WIFI-AP-DHCP使能	0：不用DHCP 1： 使用DHCP
            //WIFI-AP-IP、子网掩码、网关、DHCP开始/结束IP、DNS、DNS2 各4字节
            WIFI_Mode = 300,
            WIFI_AP_CHECK = 301,
            WIFI_AP_DHCP = 302,
            WIFI_AP_IP = 316,
            WIFI_AP_MASK = 320,
            WIFI_AP_GATE = 324,
            WIFI_AP_ST_IP = 328,
            WIFI_AP_END_IP = 332,
            WIFI_AP_DNS = 336,
            WIFI_AP_DNS2 = 340,

            //WIFI-AP-SSID 32字节，WIFI-AP-PW 16字节
            WIFI_AP_SSID = 348,
            WIFI_AP_PW = 380,

            WIFI_STA_ADDR_MODE = 400,
            WIFI_STA_IP = 416,
            WIFI_STA_MASK = 420,
            WIFI_STA_GATE = 424,

            //WIFI-STA-SSID 无线路由器SSID 32字节，WIFI-STA-PW 无线路由器密码 16字节
            WIFI_STA_SSID = 448,
            WIFI_STA_PW = 480,

            /// <summary>
            /// UDPPort, ModbusPort, X1TimeOut and the watchdog time are each two bytes, low byte
            /// first. Byte 501, between the watchdog enable and its time, is not touched.
            /// </summary>
            UDPPort = 498,
            WATCH_DOG = 500,//看门狗使能信号
            WATCH_DOG_TIME = 502,//看门狗时间信号

            ModbusPort = 504,//modbus端口

            X1TimeOut = 506,//串口1超时
        }

        /// <summary>
        /// Creates all eight map entries so ParseFromArray can write into Maps[i] and its ip array
        /// without allocating them.
        /// </summary>
        public frmExclibConfig()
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

        //专为设备Wifi设计的
        public void StringToArray(string str, byte[] bytes, int offset, int len)
        {
            // Encodes with GBK and writes exactly len bytes from offset. A shorter encoding is
            // zero-padded and a longer one is cut at len bytes, so "ab" with len 4 writes 0x61,
            // 0x62, 0, 0.
            byte[] gbks = Encoding.GetEncoding("GBK").GetBytes(str);
            for (int i = 0; i < len; i++)
            {
                if (i < gbks.Length)
                {
                    bytes[offset + i] = gbks[i];
                }
                else
                {
                    bytes[offset + i] = 0;
                }
            }
        }

        //专为设备Wifi设计的
        public bool IpToArray(string sip, byte[] ips, int offset)
        {
            string[] szs;
            // Requires exactly four dot-separated parts, each parsed with Convert.ToByte. Values
            // above 255, empty parts or non-digits fail, and failure is reported through the
            // return value instead of an exception.
            szs = sip.Split(new char[] { '.' });
            if (szs.Length != 4)
            {
                return false;
            }
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    ips[offset + i] = Convert.ToByte(szs[i]);
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Uses the same parsing rules as IpToArray, but returns a new four-byte array and throws
        /// an Exception on any bad input. The set* properties and SaveToArray rely on this throw to
        /// reject malformed addresses.
        /// </summary>
        public byte[] IpToBytes(string sip)
        {
            string[] szs;
            szs = sip.Split(new char[] { '.' });
            if (szs.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] ips = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    ips[i] = Convert.ToByte(szs[i]);
                }
                catch
                {
                    // Any conversion failure, including a value above 255, gets the same message
                    // as a wrong part count.
                    throw new Exception("格式错误");
                }
            }
            return ips;
        }


        /// <summary>
        /// Formats ips[offset] through ips[offset + 3] as dotted decimal text. It is static so
        /// ParseFromArray can call it without an instance.
        /// </summary>
        public static string IpToString(byte[] ips, int offset, int len)
        {
            return string.Format("{0}.{1}.{2}.{3}", ips[offset], ips[offset + 1], ips[offset + 2], ips[offset + 3]);
        }

        /// <summary>
        /// Instance form for a bare four-byte array such as IP_MAP_ITEM.ip.
        /// </summary>
        public string IpToString(byte[] ips)
        {
            return string.Format("{0}.{1}.{2}.{3}", ips[0], ips[1], ips[2], ips[3]);
        }

        /// <summary>
        /// Write-only property. It calls IpToBytes only to validate the text and discards the
        /// bytes. IP is assigned only if parsing succeeds; otherwise IP keeps its old value and the
        /// error is rethrown with a field label prefixed to the message.
        /// </summary>
        public string setIP
        {
            set
            {
                try
                {
                    this.IpToBytes(value);
                    this.IP = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }


        /// <summary>
        /// Same pattern as setIP. It checks only for four octets, not whether the mask bits are
        /// contiguous.
        /// </summary>
        public string setMask
        {
            set
            {
                try
                {
                    this.IpToBytes(value);
                    this.Mask = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("子网掩码:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Same validation as setIP, with the gateway label prefixed to any error.
        /// </summary>
        public string setGate
        {
            set
            {
                try
                {
                    this.IpToBytes(value);
                    this.Gate = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }

         /// <summary>
         /// Validates like setIP before assigning IP2, and setMask2 and setGate2 below do the same
         /// for their fields.
         /// </summary>
         public string setIP2
        {
            set
            {
                try
                {
                    this.IpToBytes(value);
                    this.IP2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }


        public string setMask2
        {
            set
            {
                try
                {
                    this.IpToBytes(value);
                    this.Mask2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("子网掩码:" + ex.Message);
                }
            }
        }

        public string setGate2
        {
            set
            {
                try
                {
                    this.IpToBytes(value);
                    this.Gate2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }



        /// <summary>
        /// Limits the UTF-8 byte count, not the character count, to match the 32-byte name field
        /// SaveToArray writes. Ten three-byte CJK characters give 30 bytes and pass; eleven give 33
        /// and are rejected.
        /// </summary>
        public string setDevice_Desc
        {
            set
            {
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                    throw new Exception("设备名称超过32字节,请确认后再试");
                this.Device_Desc = value;
            }
        }

        /// <summary>
        /// Builds a fresh instance from a block of at least 508 bytes, since the highest index read
        /// is 507; a shorter array throws partway through. No field is range-checked, so any byte
        /// value is taken as is.
        /// </summary>
        public static frmExclibConfig ParseFromArray(byte[] arrayData)
        {
            frmExclibConfig config = new frmExclibConfig();
            
            // IP, mask and gateway are rebuilt as dotted text from bytes 0 to 11 in that order.
            config.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            config.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            config.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();
            // Little-endian, with byte 12 low and byte 13 high, so 0x34 then 0x12 gives 0x1234.
            config.Device_Type = (ushort)(arrayData[13] << 8 | arrayData[12]);

            // Decodes all 32 name bytes as UTF-8 and strips the NUL padding that SaveToArray adds.
            // Trim removes NULs from both ends.
            config.Device_Desc = Encoding.UTF8.GetString(arrayData, 20, 32).Trim('\0');

            config.X1Prot = arrayData[14];
            config.X1baud_rate = arrayData[15];
            config.X1data_len = arrayData[16];
            config.X1parity = arrayData[17];
            config.X1stop_bit = arrayData[18];
            config.X1RetryCount = arrayData[19];

            config.X2baud_rate = arrayData[84];
            config.X2data_len = arrayData[85];
            config.X2parity = arrayData[86];
            config.X2stop_bit = arrayData[87];

            config.X3baud_rate = arrayData[88];
            config.X3data_len = arrayData[89];
            config.X3parity = arrayData[90];
            config.X3stop_bit = arrayData[91];

            config.TCP_Addr_Mode = arrayData[94];
            config.TCP_Modbus_Addr = arrayData[95];

            // Two-byte fields use the same low-then-high order as Device_Type, so bytes 0xE8 and
            // 0x03 at 92 and 93 give 1000.
            config.X1SendInterval = (ushort)(arrayData[93] << 8 | arrayData[92]);
            config.ModbusPort = (ushort)(arrayData[505] << 8 | arrayData[504]);
            config.X1TimeOut = (ushort)(arrayData[507] << 8 | arrayData[506]);
            config.UDPPort = (ushort)(arrayData[499] << 8 | arrayData[498]);

            config.watchdog_enable = arrayData[500];
            config.watchdog_timer = (ushort)(arrayData[503] << 8 | arrayData[502]);


            /*************************/
            //映射表
            /*************************/
            for (int i = 0; i < 8; i++)
            {
                // Entry i starts at 130 + 20 × i, so entry 2 starts at 170 and its port sits at
                // 176 and 177.
                config.Maps[i].enable = arrayData[130+i * 20 + 0];
                config.Maps[i].prot = arrayData[130 + i * 20 + 1];
                // Writes into the ip array the constructor allocated rather than replacing it.
                config.Maps[i].ip[0] = arrayData[130 + i * 20 + 2];
                config.Maps[i].ip[1] = arrayData[130 + i * 20 + 3];
                config.Maps[i].ip[2] = arrayData[130 + i * 20 + 4];
                config.Maps[i].ip[3] = arrayData[130 + i * 20 + 5];
                config.Maps[i].port = (ushort)(arrayData[130 + i * 20 + 6] |((ushort)arrayData[130 + i * 20 + 7] << 8));
                config.Maps[i].listen = (ushort)(arrayData[130 + i*20 + 8] | ((ushort)arrayData[130 + i * 20 + 9] << 8));
            }

            //Wifi 配置参数
            config.WIFI_Mode = arrayData[300];
            config.WIFI_AP_CHECK = arrayData[301];
            config.WIFI_AP_DHCP = arrayData[302];

            // SSIDs and passwords are decoded as GBK, matching StringToArray, with NUL padding
            // trimmed. The AP password field covers bytes 380 to 395.
            config.WIFI_AP_SSID = Encoding.GetEncoding("GBK").GetString(arrayData, 348, 32).Trim('\0');
            config.WIFI_AP_PW = Encoding.GetEncoding("GBK").GetString(arrayData, 380, 16).Trim('\0');

            // Each WiFi address is four raw octets, formatted through the static IpToString.
            config.WIFI_AP_IP = IpToString(arrayData, 316, 4);
            config.WIFI_AP_MASK = IpToString(arrayData, 320, 4);
            config.WIFI_AP_GATE = IpToString(arrayData, 324, 4);
            config.WIFI_AP_ST_IP = IpToString(arrayData, 328, 4);
            config.WIFI_AP_END_IP = IpToString(arrayData, 332, 4);
            config.WIFI_AP_DNS = IpToString(arrayData, 336, 4);
            config.WIFI_AP_DNS2 = IpToString(arrayData, 340, 4);

            config.WIFI_STA_ADDR_MODE = arrayData[400];

            // The STA SSID covers bytes 448 to 479 and the STA password 480 to 495.
            config.WIFI_STA_SSID = Encoding.GetEncoding("GBK").GetString(arrayData, 448, 32).Trim('\0');
            config.WIFI_STA_PW = Encoding.GetEncoding("GBK").GetString(arrayData, 480, 16).Trim('\0');

            config.WIFI_STA_IP = IpToString(arrayData, 416, 4);
            config.WIFI_STA_MASK = IpToString(arrayData, 420, 4);
            config.WIFI_STA_GATE = IpToString(arrayData, 424, 4);


            return config;
        }


        
        /// <summary>
        /// Writes the fields into an existing buffer of at least 512 bytes; a shorter buffer throws
        /// before anything is written. Only the offsets listed here are written, so every other
        /// byte keeps whatever the buffer already held.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] ipBytes = null;
                // IpToBytes throws on malformed text. Because IP is written before Mask and Mask
                // before Gate, a bad mask leaves bytes 0 to 3 already updated when the exception
                // escapes.
                ipBytes = this.IpToBytes(this.IP);
                arrayData[0] = ipBytes[0];
                arrayData[1] = ipBytes[1];
                arrayData[2] = ipBytes[2];
                arrayData[3] = ipBytes[3];
                ipBytes = this.IpToBytes(this.Mask);
                arrayData[4] = ipBytes[0];
                arrayData[5] = ipBytes[1];
                arrayData[6] = ipBytes[2];
                arrayData[7] = ipBytes[3];
                ipBytes = this.IpToBytes(this.Gate);
                arrayData[8] = ipBytes[0];
                arrayData[9] = ipBytes[1];
                arrayData[10] = ipBytes[2];
                arrayData[11] = ipBytes[3];


                // Low byte first, the reverse of the shift in ParseFromArray.
                arrayData[12] = (byte)Device_Type;
                arrayData[13] = (byte)(Device_Type >> 8);

                arrayData[14] = X1Prot;
                arrayData[15] = X1baud_rate;
                arrayData[16] = X1data_len;
                arrayData[17] = X1parity;
                arrayData[18] = X1stop_bit;
                arrayData[19] = X1RetryCount;

                arrayData[84] = this.X2baud_rate;
                arrayData[85] = X2data_len;
                arrayData[86] = X2parity;
                arrayData[87] = X2stop_bit;

                arrayData[88] = this.X3baud_rate;
                arrayData[89] = X3data_len;
                arrayData[90] = X3parity;
                arrayData[91] = X3stop_bit;


                arrayData[94] = TCP_Addr_Mode;
                arrayData[95] = TCP_Modbus_Addr;

                // 1000 (0x03E8) becomes 0xE8 at byte 92 and 0x03 at byte 93.
                arrayData[92] = (byte)X1SendInterval;
                arrayData[93] = (byte)(X1SendInterval >> 8);

                arrayData[504] = (byte)ModbusPort;
                arrayData[505] = (byte)(ModbusPort >> 8);


                arrayData[506] = (byte)X1TimeOut;
                arrayData[507] = (byte)(X1TimeOut >> 8);

                arrayData[498] = (byte)UDPPort;
                arrayData[499] = (byte)(UDPPort >> 8);

                arrayData[500] = this.watchdog_enable;

                arrayData[502] = (byte)this.watchdog_timer;
                arrayData[503] = (byte)(this.watchdog_timer >> 8);


                /*****************
                //映射表
                *******************/
                for (int i = 0; i < 8; i++)
                {
                   // Uses the same 20-byte stride as ParseFromArray; bytes 10 to 19 of each slot
                   // are left as they were.
                   arrayData[130 + i * 20 + 0] = Maps[i].enable;
                    arrayData[130 + i * 20 + 1] = Maps[i].prot;
                    arrayData[130 + i * 20 + 2] = Maps[i].ip[0];
                    arrayData[130 + i * 20 + 3] = Maps[i].ip[1];
                    arrayData[130 + i * 20 + 4] = Maps[i].ip[2];
                    arrayData[130 + i * 20 + 5] = Maps[i].ip[3];
                    arrayData[130 + i * 20 + 6] = (byte)Maps[i].port;
                    arrayData[130 + i * 20 + 7] = (byte)(Maps[i].port >> 8);
                    arrayData[130 + i * 20 + 8] = (byte)Maps[i].listen;
                    arrayData[130 + i * 20 + 9] = (byte)(Maps[i].listen >> 8);
                }

                //wifi 保存
                arrayData[300] = WIFI_Mode;
                arrayData[301] = WIFI_AP_CHECK;
                arrayData[302] = WIFI_AP_DHCP;

                // Each string is GBK-encoded and padded or cut to its fixed width.
                this.StringToArray(WIFI_AP_SSID, arrayData, 348, 32);
                this.StringToArray(WIFI_AP_PW, arrayData, 380, 16);

                // IpToArray returns false rather than throwing, and stops at the first bad part. A
                // malformed WiFi address therefore leaves some or all of its four bytes with their
                // previous content.
                this.IpToArray(WIFI_AP_IP, arrayData, 316);
                this.IpToArray(WIFI_AP_MASK, arrayData, 320);
                this.IpToArray(WIFI_AP_GATE, arrayData, 324);
                this.IpToArray(WIFI_AP_ST_IP, arrayData, 328);
                this.IpToArray(WIFI_AP_END_IP, arrayData, 332);
                this.IpToArray(WIFI_AP_DNS, arrayData, 336);
                this.IpToArray(WIFI_AP_DNS2, arrayData, 340);

                arrayData[400] = WIFI_STA_ADDR_MODE;  

                this.StringToArray(WIFI_STA_SSID, arrayData, 448, 32);
                this.StringToArray(WIFI_STA_PW, arrayData, 480, 16);

                this.IpToArray(WIFI_STA_IP, arrayData, 416);
                this.IpToArray(WIFI_STA_MASK, arrayData, 420);
                this.IpToArray(WIFI_STA_GATE, arrayData, 424);

                /******************************/
                //设备名称，一定要是UTF8编码过后的字节数
                byte[] descBytes = Encoding.UTF8.GetBytes(this.Device_Desc);
                // Copies up to 32 encoded bytes and zero-fills the rest. A name set through
                // setDevice_Desc always fits; one assigned directly to Device_Desc with more bytes
                // is cut at 32.
                for (int i = 0; i < 32; i++)
                {
                    if (i < descBytes.Length)
                    {
                        arrayData[20 + i] = descBytes[i];
                    }
                    else
                    {
                        arrayData[20 + i] = 0;
                    }
                }

                // Returns after a full write, so only a short buffer reaches the throw below.
                return;
            }
            throw new Exception("保存的数值长度不够");
        }

    }
}
