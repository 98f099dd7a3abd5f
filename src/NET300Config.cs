/*
 * Converts a fixed-offset byte image of device settings to and from typed fields, and decodes a
 * second byte image of runtime counters and status. NET300Config.ParseFromArray builds a new
 * instance by reading addresses, ports, flags and a UTF-8 description at fixed offsets.
 * SaveToArray writes the same fields back into a caller-supplied buffer, parsing every stored
 * dotted-quad string through IpToBytes. The write-only set* properties run the same parser before
 * storing, so any string they accept will also encode on save. NET300DiacrisisInfo.ParseFromArray
 * fills an existing instance in place and turns a 4-byte status word into a text label.
 */
using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// Holds one device configuration. Addresses stay as dotted-quad strings and become bytes only
    /// when SaveToArray runs, so an invalid string assigned straight to a field is not caught until
    /// then.
    /// </summary>
    public class NET300Config
    {
        /// <summary>
        /// One IP mapping entry. It fills 11 bytes of its 20-byte slot in the image: enable,
        /// protocol, a 4-byte target address, two low-byte-first ports and a network selector.
        /// </summary>
        public class IP_MAP_ITEM
        {
            public byte enable;         //IP映射使能,MB1
            public byte prot;           //IP映射协议,MB1
            /// <summary>
            /// Allocated per entry so ParseFromArray can fill the four bytes in place and
            /// SaveToArray can copy exactly four bytes out; an array shorter than four makes that
            /// copy throw.
            /// </summary>
            public byte[] ip = new byte[4];             //IP映射的目标地址,MB4
            public ushort port;         //IP映射的目标端口,MB2
            public ushort listen;       //IP映射的本地监听端口,MB2
            public byte netSel;         //网段选择,MB1
        }

                                 
        /// <summary>
        /// These six strings and the eighteen Net* entries below start empty. An empty string
        /// splits into one part, so IpToBytes rejects it, and SaveToArray throws until every one of
        /// them holds a valid address.
        /// </summary>
        public string IP = "";              //IP地址,MB4
        public string Mask = "";            //子网掩码,MB4
        public string Gate = "";            //默认网关,MB4
        public string IP2 = "";    //IP地址2,MB4
        public string Mask2 = "";  //子网掩码2,MB4
        public string Gate2 = "";        //默认网关2,MB4

        /// <summary>
        /// Three groups of IP, mask and gateway, stored as consecutive 12-byte blocks from offset
        /// 320 (IP_NET); the *2 arrays use the same layout from offset 360.
        /// </summary>
        public string[] NetIP = new string[3]{"","",""};    //IP地址,MB4
        public string[] NetMask = new string[3] { "", "", "" };  //子网掩码,MB4
        public string[] NetGate = new string[3] { "", "", "" };      //默认网关,MB4

        public string[] NetIP2 = new string[3] { "", "", "" };    //IP地址,MB4
        public string[] NetMask2 = new string[3] { "", "", "" };  //子网掩码,MB4
        public string[] NetGate2 = new string[3] { "", "", "" };      //默认网关,MB4


        /// <summary>
        /// setDevice_Desc caps this at 32 UTF-8 bytes. Assigning the field directly skips that
        /// check, and SaveToArray then writes only the first 32 bytes.
        /// </summary>
        public string Device_Desc = "";     //设备描述符,MB32字符,不足的补\0
        public ushort Device_Type = 0;      //设备类质,MB2
        public byte watchdog_enable;        //通讯故障时复位设置，0不复位，1复位MB1
        /// <summary>
        /// A new instance starts at 60; ParseFromArray overwrites it from bytes 86 and 87.
        /// </summary>
        public ushort watchdog_timer = 60;      //通讯故障延时，单位秒,MB2
        /// <summary>
        /// The slots start null. The constructor creates all eight entries, which both
        /// ParseFromArray and SaveToArray index without null checks.
        /// </summary>
        public IP_MAP_ITEM[] Maps = new IP_MAP_ITEM[8]; //8组IP映射表,MB8*11
        /// <summary>
        /// Each flag is one byte at offsets 300 to 305, copied through unchanged by parse and save.
        /// </summary>
        public byte NET_1a_ENABLE;  //300,为1的时候，第一网段第一网口上的设备通过网关访问
        public byte NET_1b_ENABLE;  //301,为1的时候，第一网段第二网口上的设备通过网关访问
        public byte NET_1c_ENABLE;  //302,为1的时候，第一网段第三网口上的设备通过网关访问
        public byte NET_2a_ENABLE;  //303,为1的时候，第二网段第一网口上的设备通过网关访问
        public byte NET_2b_ENABLE;  //304,为1的时候，第二网段第二网口上的设备通过网关访问
        public byte NET_2c_ENABLE;  //305,为1的时候，第二网段第三网口上的设备通过网关访问

        public ushort DB_Number;    //通讯DB号
        public byte lan1_dhcp;      //1 自动获取，0 静态ip
        public byte map_localport;  //映射本地端口打开，0，打开，1关闭。
        public byte convert_direct;	//1,转换方向,0正常方向
        public byte LAN2_Multi;	//1打开组播监听
        /// <summary>
        /// Byte offsets into the configuration image. ParseFromArray uses literal numbers instead
        /// of these names, and SaveToArray uses the names only for the address blocks, so moving a
        /// field means changing the enum and the literals in both methods together. The map table
        /// spans 130 to 289 (eight 20-byte slots), the gateway flags sit at 300 to 305 before
        /// IP_NET, and IP_NET and IP_NET2 each span 36 bytes.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS        = 0,//IP地址属性,MB4
            NETMASK_ADDRESS   = 4,//子网掩码属性,MB4
            GATEWAY_ADDRESS   = 8,//默认网关属性,MB4
            DEVICE_TYPE       = 12,//设备类质属性,MB2
            convert_direct    = 14,	//1,转换方向,0正常方向
            DEVICE_DESC       = 20,//设备描述属性,MB32
            WATCH_DOG         = 84,//自动重启
            WATCH_DOG_TIME    = 86,//自动重启
            IP_ADDRESS2       = 88,//IP地址属性,MB4
            NETMASK_ADDRESS2  = 92,//子网掩码属性,MB4
            GATEWAY_ADDRESS2  = 96,//默认网关属性,MB4
            MAP_ADDR          = 130,//IP映射表,MB8*11
            IP_NET            = 320,//网上设备,MB3*12
            IP_NET2           = 360,//网上设备,MB3*12
            NET_1a_ENABLE     = 300,// (1)第一网段的1号网口设备通过网关访问
            NET_1b_ENABLE     = 301,// (1)第一网段的2号网口设备通过网关访问
            NET_1c_ENABLE     = 302,// (1)第一网段的3号网口设备通过网关访问
            NET_2a_ENABLE     = 303,// (1)第二网段的1号网口设备通过网关访问
            NET_2b_ENABLE     = 304,// (1)第二网段的2号网口设备通过网关访问
            NET_2c_ENABLE     = 305,// (1)第二网段的3号网口设备通过网关访问
            DB_Number         = 306,//DB号
            LAN1_DHCP         = 308,//单片机LAN1的IP是否DHCP自动获取
            map_localport = 309,	//映射表本地端口打开，0，打开，1关闭。
            LAN2_Multi        = 310,//LAN2打开组播监听         
        }

        #region IP数组相互转换,IP,MASK,GATE

        public byte[] IpToBytes(string sip)
        {
            string[] strIp = sip.Split('.');
            if (strIp.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] ips = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    ips[i] = Convert.ToByte(strIp[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return ips;
        }

        /// <summary>
        /// Reverses IpToBytes using the first four elements. A shorter array throws
        /// IndexOutOfRangeException, and extra elements are ignored.
        /// </summary>
        public string IpToString(byte[] ips)
        {
            return String.Format("{0}.{1}.{2}.{3}",ips[0],ips[1],ips[2],ips[3]);
        }

        #endregion

        #region PROPERTY

        public string setIP
        {
            set
            {
                try
                {
                    byte[] ips = IpToBytes(value);
                    IP = value;
                }
                catch (Exception ex)
                {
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
                    byte[] ips = IpToBytes(value);
                    Mask = value;
                }
                catch (Exception ex)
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
                    byte[] ips =  IpToBytes(value);
                    Gate = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }


        /// <summary>
        /// Same validate-then-store pattern as setIP, applied to the second address group that the
        /// image holds at offsets 88 to 99.
        /// </summary>
        public string setIP2
        {
            set
            {
                try
                {
                    byte[] ips = IpToBytes(value);
                    IP2 = value;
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
                    byte[] ips = IpToBytes(value);
                    Mask2 = value;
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
                    byte[] ips = IpToBytes(value);
                    Gate2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }

        public string setDevice_Desc
        {
            set
            {
                // Counts UTF-8 bytes, not characters, because the image field is 32 bytes. Eleven
                // three-byte characters make 33 bytes and are rejected, while ten (30 bytes) pass.
                // A null value throws from GetBytes before this message is reached.
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                else
                {
                    Device_Desc = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Fills every Maps slot so parsing and saving can write entry fields directly.
        /// </summary>
        public NET300Config()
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
        /// Builds a fresh config from an image. There is no length check, and the highest index
        /// read is 395, so an array shorter than 396 bytes throws IndexOutOfRangeException. The
        /// serial, Modbus and mode fields have no place in the layout, so they keep their defaults.
        /// </summary>
        public static NET300Config ParseFromArray(byte[] arrayData)
        {
            NET300Config config = new NET300Config();
            
            for (int i = 0; i < 3; i++)
            {
                // Each group is 12 bytes: IP, then mask, then gateway. For i = 1 the base is 332,
                // so NetIP[1] comes from 332..335, NetMask[1] from 336..339 and NetGate[1] from
                // 340..343.
                config.NetIP[i] = arrayData[320 + i * 12 + 0].ToString() + "." + arrayData[320 + i * 12 + 1].ToString() + "." + arrayData[320 + i * 12 + 2].ToString() + "." + arrayData[320 + i * 12 + 3].ToString();
                config.NetMask[i] = arrayData[320 + i * 12 + 4].ToString() + "." + arrayData[320 + i * 12 + 5].ToString() + "." + arrayData[320 + i * 12 + 6].ToString() + "." + arrayData[320 + i * 12 + 7].ToString();
                config.NetGate[i] = arrayData[320 + i * 12 + 8].ToString() + "." + arrayData[320 + i * 12 + 9].ToString() + "." + arrayData[320 + i * 12 + 10].ToString() + "." + arrayData[320 + i * 12 + 11].ToString();
            }

            for (int i = 0; i < 3; i++)
            {
                // Same 12-byte grouping, starting at 360 to match IP_NET2.
                config.NetIP2[i] = arrayData[360 + i * 12 + 0].ToString() + "." + arrayData[360 + i * 12 + 1].ToString() + "." + arrayData[360 + i * 12 + 2].ToString() + "." + arrayData[360 + i * 12 + 3].ToString();
                config.NetMask2[i] = arrayData[360 + i * 12 + 4].ToString() + "." + arrayData[360 + i * 12 + 5].ToString() + "." + arrayData[360 + i * 12 + 6].ToString() + "." + arrayData[360 + i * 12 + 7].ToString();
                config.NetGate2[i] = arrayData[360 + i * 12 + 8].ToString() + "." + arrayData[360 + i * 12 + 9].ToString() + "." + arrayData[360 + i * 12 + 10].ToString() + "." + arrayData[360 + i * 12 + 11].ToString();
            }


            // Bytes are formatted as plain decimal, so these strings always parse again through
            // IpToBytes when saved.
            config.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            config.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            config.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();

            config.IP2 = arrayData[88].ToString() + "." + arrayData[89].ToString() + "." + arrayData[90].ToString() + "." + arrayData[91].ToString();
            config.Mask2 = arrayData[92].ToString() + "." + arrayData[93].ToString() + "." + arrayData[94].ToString() + "." + arrayData[95].ToString();
            config.Gate2 = arrayData[96].ToString() + "." + arrayData[97].ToString() + "." + arrayData[98].ToString() + "." + arrayData[99].ToString();
            config.convert_direct = arrayData[14];
            

            // Low byte first: byte 12 = 0x34 and byte 13 = 0x12 give 0x1234, the same order
            // SaveToArray writes back.
            config.Device_Type = (ushort)(arrayData[13] << 8 | arrayData[12]);
            // Decodes all 32 bytes and trims '\0' from both ends, undoing the zero padding
            // SaveToArray adds; nulls between other characters stay in the string.
            config.Device_Desc = Encoding.UTF8.GetString(arrayData, 20,32).Trim('\0');

            config.watchdog_enable = (byte)arrayData[84];
            // Same low-byte-first order: 0x3C at 86 and 0x00 at 87 give 60.
            config.watchdog_timer = (ushort)(arrayData[87] << 8 | arrayData[86]);

            // Slots are 20 bytes apart although only 11 are read. For i = 2 the base is 170, and
            // port bytes 176 = 0x50 and 177 = 0x00 give 80.
            for (int i = 0; i < 8; i++)
            {
                config.Maps[i].enable = arrayData[130 + i * 20 + 0];
                config.Maps[i].prot = arrayData[130 + i * 20 + 1];
                config.Maps[i].ip[0] = arrayData[130 + i * 20 + 2];
                config.Maps[i].ip[1] = arrayData[130 + i * 20 + 3];
                config.Maps[i].ip[2] = arrayData[130 + i * 20 + 4];
                config.Maps[i].ip[3] = arrayData[130 + i * 20 + 5];
                config.Maps[i].port = (ushort)(arrayData[130 + i * 20 + 6] | arrayData[130 + i * 20 + 7] << 8);
                config.Maps[i].listen = (ushort)(arrayData[130 + i * 20 + 8] | arrayData[130 + i * 20 + 9] << 8);
                config.Maps[i].netSel = arrayData[130 + i * 20 + 10];
                // Selector values above 51 are replaced by 0 here, and that 0 is what SaveToArray
                // writes next; values 0 to 51 pass through unchanged.
                if (config.Maps[i].netSel > 51)
                {
                    config.Maps[i].netSel = 0;
                }
                
            }

            config.NET_1a_ENABLE = arrayData[300];
            config.NET_1b_ENABLE = arrayData[301];
            config.NET_1c_ENABLE = arrayData[302];
            config.NET_2a_ENABLE = arrayData[303];
            config.NET_2b_ENABLE = arrayData[304];
            config.NET_2c_ENABLE = arrayData[305];

            // Built in two steps, low byte then high: byte 306 = 0x01 and byte 307 = 0x02 give
            // 0x0201 (513).
            config.DB_Number = arrayData[306];
            config.DB_Number |= (ushort)(arrayData[307] << 8);

            config.lan1_dhcp = arrayData[308];
            config.map_localport = arrayData[309];
            config.LAN2_Multi = arrayData[310];

            return config;
        }

        /// <summary>
        /// Writes into the caller's buffer in place and touches only the listed offsets, so every
        /// other byte keeps what the buffer already held. It requires 512 bytes although the
        /// highest offset written is 395. Address strings are parsed one by one as they are
        /// written, so an invalid one throws partway with the earlier offsets already overwritten.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length < 512)
            {
                throw new Exception("保存的数值长度不够");
            }

            // The enum offsets here and the literals below must match the literals ParseFromArray
            // reads from.
            Array.Copy(IpToBytes(IP), 0, arrayData, (int)ConfigOffset.IP_ADDRESS, 4);
            Array.Copy(IpToBytes(Mask), 0, arrayData, (int)ConfigOffset.NETMASK_ADDRESS, 4);
            Array.Copy(IpToBytes(Gate), 0, arrayData, (int)ConfigOffset.GATEWAY_ADDRESS, 4);

            for (int i = 0; i < 3; i++)
            {
                Array.Copy(IpToBytes(NetIP[i]), 0, arrayData, (int)ConfigOffset.IP_NET + i * 12 + 0, 4);
                Array.Copy(IpToBytes(NetMask[i]), 0, arrayData, (int)ConfigOffset.IP_NET + i * 12 + 4, 4);
                Array.Copy(IpToBytes(NetGate[i]), 0, arrayData, (int)ConfigOffset.IP_NET + i * 12 + 8, 4);
            }

            for (int i = 0; i < 3; i++)
            {
                Array.Copy(IpToBytes(NetIP2[i]), 0, arrayData, (int)ConfigOffset.IP_NET2 + i * 12 + 0, 4);
                Array.Copy(IpToBytes(NetMask2[i]), 0, arrayData, (int)ConfigOffset.IP_NET2 + i * 12 + 4, 4);
                Array.Copy(IpToBytes(NetGate2[i]), 0, arrayData, (int)ConfigOffset.IP_NET2 + i * 12 + 8, 4);
            }

            Array.Copy(IpToBytes(IP2), 0, arrayData, (int)ConfigOffset.IP_ADDRESS2, 4);
            Array.Copy(IpToBytes(Mask2), 0, arrayData, (int)ConfigOffset.NETMASK_ADDRESS2, 4);
            Array.Copy(IpToBytes(Gate2), 0, arrayData, (int)ConfigOffset.GATEWAY_ADDRESS2, 4);

            // Split low byte first to mirror how ParseFromArray assembles these values.
            arrayData[12] = (byte)(Device_Type & 0xFF);
            arrayData[13] = (byte)(Device_Type >> 8);
            arrayData[14] = convert_direct;

            arrayData[84] = watchdog_enable;
            arrayData[86] = (byte)(watchdog_timer & 0xFF);
            arrayData[87] = (byte)(watchdog_timer >> 8);

            // Same 20-byte stride as parsing. The nine unused bytes of each slot (11 to 19) are
            // left untouched.
            for (int i = 0; i < 8; i++)
            {
                int baseOffset = 130 + i * 20;
                arrayData[baseOffset + 0] = Maps[i].enable;
                arrayData[baseOffset + 1] = Maps[i].prot;
                // Copies exactly four bytes, so Maps[i].ip must hold at least four elements.
                Array.Copy(Maps[i].ip, 0, arrayData, baseOffset + 2, 4);
                arrayData[baseOffset + 6] = (byte)(Maps[i].port & 0xFF);
                arrayData[baseOffset + 7] = (byte)(Maps[i].port >> 8);
                arrayData[baseOffset + 8] = (byte)(Maps[i].listen & 0xFF);
                arrayData[baseOffset + 9] = (byte)(Maps[i].listen >> 8);
                arrayData[baseOffset + 10] = Maps[i].netSel;
            }

            arrayData[300] = NET_1a_ENABLE;
            arrayData[301] = NET_1b_ENABLE;
            arrayData[302] = NET_1c_ENABLE;
            arrayData[303] = NET_2a_ENABLE;
            arrayData[304] = NET_2b_ENABLE;
            arrayData[305] = NET_2c_ENABLE;

            arrayData[306] = (byte)(DB_Number & 0xFF);
            arrayData[307] = (byte)(DB_Number >> 8);

            arrayData[308] = lan1_dhcp;
            arrayData[309] = map_localport;
            arrayData[310] = LAN2_Multi;

            //设备描述,不足32字节的补0
            byte[] desc = Encoding.UTF8.GetBytes(Device_Desc);
            // Writes all 32 bytes on every save: "ABC" fills 20..22 and zeroes 23..51, which
            // clears any longer description left in the buffer. Bytes past the 32nd are not
            // written.
            for (int i = 0; i < 32; i++)
            {
                arrayData[20 + i] = i < desc.Length ? desc[i] : (byte)0;
            }
        }

        /// <summary>
        /// The serial, TCP Modbus, mode and address fields from here to the end of the class are
        /// neither read by ParseFromArray nor written by SaveToArray, so within this class they
        /// keep their default values.
        /// </summary>
        public byte X1Prot;	    //Serial1 - Protocol	
        public byte X1auto_set;	//Serial1 - Protocol auto set,自动设置波特率,和无协议时强制设置波特率
        public byte X1baud_rate;	//Serial1 - baud rate	
        public byte X1data_len;	//Serial1 - Data bit	
        public byte X1parity;	//Serial1 - Parity bit	
        public byte X1stop_bit;	//Serial1 - Stop bit
        public byte X1RetryCount;	//Serial1 - Retry	
        public ushort X1SendInterval;	//Serial1 - Send Interval	

        public byte X2auto_set;	//Serial2 - Protocol auto set,自动设置波特率,和无协议时强制设置波特率
        public byte X2baud_rate;	//Serial2 - baud rate
        public byte X2data_len;	//Serial2 - Data bit	
        public byte X2parity;	//Serial2 - Parity bit	
        public byte X2stop_bit;	//Serial2 - Stop bit
        public byte X3auto_set;	//Serial3 - Protocol auto set,自动设置波特率,和无协议时强制设置波特率
        public byte X3baud_rate;	//Serial3 - baud rate	
        public byte X3data_len;	//Serial3 - Data bit	
        public byte X3parity;	//Serial3 - Parity bit	
        public byte X3stop_bit;	//Serial3 - Stop bit	

        public byte TCP_Addr_Mode;	//TCP Modbus寻址方式
        public byte TCP_Modbus_Addr;	//TCP Modbus的站地址
        public ushort ModbusPort;	//Modbus TCP 的端口号
        public ushort UDPPort;	//UDP端口号2
        public ushort X1TimeOut;	//Serial1 Time Out设置
        /// <summary>
        /// 0,AB模式
        /// 1,forward ie 模式
        /// 2,reverse ie 模式
        /// </summary>
        public byte Mode;
        public byte PLC_ADDR;
        public byte PC_ADDR;

    }

    /// <summary>
    /// Snapshot of device runtime counters decoded from a status byte image; ParseFromArray fills
    /// an existing instance rather than creating one.
    /// </summary>
    public class NET300DiacrisisInfo
    {
        /// <summary>
        /// Byte offsets into the status image. Several names share a value and so read the same
        /// bytes: X1_Auto and FORCE_ENABLE are both 29, X1_Brate and PCB_NULL_COUNT 30, X1_Parity
        /// and Lan1Timer 32, X2_Auto and Lan2Timer 34, X2_Data and WatchEnable 36, X2_Stop and
        /// TimerSet 38, and LAN2_RXTX and X1ComError 100. Enum.ToString on one of these values may
        /// return either name.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 9,
            X1_Auto = 29,
            X1_Brate = 30,
            X1_Data = 31,
            X1_Parity = 32,
            X1_Stop = 33,
            X2_Auto = 34,
            X2_Brate = 35,
            X2_Data = 36,
            X2_Parity = 37,
            X2_Stop = 38,
            X3_Auto = 39,
            X3_Brate = 40,
            X3_Data = 41,
            X3_Parity = 42,
            X3_Stop = 43,

            FORCE_ENABLE = 29,
            PCB_NULL_COUNT = 30,

            Lan1Timer = 32,
            Lan2Timer = 34,
            WatchEnable = 36,
            TimerSet = 38,

            /// <summary>
            /// LAN1 and LAN2 counters interleave in 4-byte steps from 256 to 319, with LAN1 at 256
            /// + 8k and LAN2 four bytes after it.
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

            RunningTime = 96,
            X1ComError = 100,
            X2ComError = 104,
            X3ComError = 108,
            Plc_type_str = 120,

            /// <summary>
            /// Each RXTX block is three 4-byte counters followed by a one-byte count at +12, so
            /// LAN1 spans 76 to 88 and LAN2 spans 100 to 112.
            /// </summary>
            LAN1_RXTX = 76,
            TcpTotalCount = 89,
            LAN2_RXTX = 100,

            SYS_RST = 124,
            LAN1_RST = 128,
            LAN2_RST = 132,
            NOMEMP_RESET = 136,
            MEMP_COUNT_SET = 140,
            /// <summary>
            /// MEMP_COUNT_SET (140..148) and MEMP_COUNT (149..157) are each copied as 9 raw bytes,
            /// ending just before TcpActiveCount at 158.
            /// </summary>
            MEMP_COUNT = 149,


            TcpActiveCount = 158,
            TcpTwCount = 159,
            TcpBackCount = 160,
            TcpServerCount = 162,
            TcpClientCount = 166,
            TcpClientOKCount = 170,

            dynamic_count = 174,
            NOPCB_RESET = 176,
            udp_dym_port = 114,

            LAN1_IP = 422,
            LAN1_MASK = 426,
            LAN1_GW = 430,


        }
        public byte X1_Auto;            //串口1自动
        public byte X1_Brate;           //串口1波特率
        public byte X1_Data;            //串口1数据位
        public byte X1_Parity;          //串口1效验
        public byte X1_Stop;            //串口1停止位
        public byte X2_Auto;            //串口2自动
        public byte X2_Brate;           //串口2波特率
        public byte X2_Data;            //串口2数据位
        public byte X2_Parity;          //串口2效验
        public byte X2_Stop;            //串口2停止位
        public byte X3_Auto;            //串口3自动
        public byte X3_Brate;           //串口3波特率
        public byte X3_Data;            //串口3数据位
        public byte X3_Parity;          //串口3效验
        public byte X3_Stop;            //串口3停止位

        public byte FORCE_ENABLE;
        public UInt16 PCB_NULL_COUNT;   //内部缓冲不足计数
        /// <summary>
        /// Tcp_count, Modbus_count, X1Prot and the three ComError fields below are not assigned by
        /// ParseFromArray, so they keep whatever value the instance already held.
        /// </summary>
        public byte Tcp_count;          //当前TCP连接个数
        public byte Modbus_count;       //当前Modbus个数
        public byte X1Prot;             //串口1协议

        /// <summary>
        /// Allocated once per instance. ParseFromArray copies into these arrays instead of
        /// replacing them, so a caller holding a reference sees the new values.
        /// </summary>
        public byte[] MempCount = new byte[9];
        public byte[] MempCountSet = new byte[9];

        public UInt32 LAN1Count1;
        public UInt32 LAN1Count2;
        public UInt32 LAN1Count3;
        public UInt32 LAN1Count4;
        public UInt32 LAN1Count5;
        public UInt32 LAN1Count6;
        public UInt32 LAN1Count7;
        public UInt32 LAN1Count8;
        public UInt32 LAN2Count1;
        public UInt32 LAN2Count2;
        public UInt32 LAN2Count3;
        public UInt32 LAN2Count4;
        public UInt32 LAN2Count5;
        public UInt32 LAN2Count6;
        public UInt32 LAN2Count7;
        public UInt32 LAN2Count8;

        public UInt32 RunningTime;      //运行时间
        public UInt32 X1ComError;
        public UInt32 X2ComError;
        public UInt32 X3ComError;
        public string Plc_type_str;

        public UInt32 lan1_rx_packet_count;
        public UInt32 lan1_rx_broadcast_count;
        public UInt32 lan1_tx_packet_count;

        public string lan1_ip;
        public string lan1_mask;
        public string lan1_gw;

        public byte Lan1Count;
        public UInt32 lan2_rx_packet_count;
        public UInt32 lan2_rx_broadcast_count;
        public UInt32 lan2_tx_packet_count;
        public byte Lan2Count;
        public byte TcpTotalCount;      //总计

        public UInt32 SysRstCount;
        public UInt32 Lan1RstCount;
        public UInt32 Lan2RstCount;

        public UInt16 Lan1Timer;
        public UInt16 Lan2Timer;
        public UInt16 TimerSet;
        public byte WatchEnable;

        public UInt32 NoMempRstCount;

        public UInt32 NoPcbRstCount;

        public byte TcpActiveCount;     //本路存活计数
        public byte TcpTwCount;         //tw计数
        public byte TcpBackCount;

        public UInt32 TcpServerCount;   //服务端
        public UInt32 TcpClientCount;   //客户端
        public UInt32 TcpClientOKCount; //客户端连接成功

        public UInt16 dynamic_count;    //动态分配计数
        public UInt16 udp_dym_port;     //动态分配udp端口

        /// <summary>
        /// Overwrites the fields of the given instance in place. info must not be null, and the ref
        /// is never used to replace it. The highest bytes read are LAN1_GW at 430..433, so the
        /// array needs at least 434 bytes or an exception is thrown partway. Fields this method
        /// does not assign keep their previous values across repeated calls.
        /// </summary>
        public static void ParseFromArray(byte[] array,ref NET300DiacrisisInfo info)
        {
            info.X1_Auto = array[(int)DiacrisisOffset.X1_Auto + 0];        //串口1自动
            info.X1_Brate = array[(int)DiacrisisOffset.X1_Auto + 1];       //串口1波特率
            info.X1_Data = array[(int)DiacrisisOffset.X1_Auto + 2];        //串口1数据位
            info.X1_Parity = array[(int)DiacrisisOffset.X1_Auto + 3];      //串口1效验
            info.X1_Stop = array[(int)DiacrisisOffset.X1_Auto + 4];        //串口1停止位
            info.X2_Auto = array[(int)DiacrisisOffset.X2_Auto + 0];        //串口2自动
            info.X2_Brate = array[(int)DiacrisisOffset.X2_Auto + 1];       //串口2波特率
            info.X2_Data = array[(int)DiacrisisOffset.X2_Auto + 2];        //串口2数据位
            info.X2_Parity = array[(int)DiacrisisOffset.X2_Auto + 3];      //串口2效验
            info.X2_Stop = array[(int)DiacrisisOffset.X2_Auto + 4];        //串口2停止位
            info.X3_Auto = array[(int)DiacrisisOffset.X3_Auto + 0];        //串口3自动
            info.X3_Brate = array[(int)DiacrisisOffset.X3_Auto + 1];       //串口3波特率
            info.X3_Data = array[(int)DiacrisisOffset.X3_Auto + 2];        //串口3数据位
            info.X3_Parity = array[(int)DiacrisisOffset.X3_Auto + 3];      //串口3效验
            info.X3_Stop = array[(int)DiacrisisOffset.X3_Auto + 4];        //串口3停止位

            info.FORCE_ENABLE = array[(int)DiacrisisOffset.FORCE_ENABLE];
            // BitConverter reads in host byte order. That matches the explicit low-byte-first
            // shifts used elsewhere in this method only on little-endian machines.
            info.PCB_NULL_COUNT = BitConverter.ToUInt16(array, (int)DiacrisisOffset.PCB_NULL_COUNT);//内部缓冲不足计数

            info.Lan1Timer = BitConverter.ToUInt16(array, (int)DiacrisisOffset.Lan1Timer);
            info.Lan2Timer = BitConverter.ToUInt16(array, (int)DiacrisisOffset.Lan2Timer);

            info.WatchEnable = array[(int)DiacrisisOffset.WatchEnable];

            info.TimerSet = BitConverter.ToUInt16(array, (int)DiacrisisOffset.TimerSet);


            // Assembled low byte first into an int. The cast to UInt32 keeps the bit pattern, so a
            // top byte of 0xFF still yields a value of at least 0xFF000000 in the default
            // unchecked context.
            info.LAN1Count1 = (UInt32)(array[(int)DiacrisisOffset.LAN1Count1] | array[(int)DiacrisisOffset.LAN1Count1 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count1 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count1 + 3] << 24);
            info.LAN1Count2 = (UInt32)(array[(int)DiacrisisOffset.LAN1Count2] | array[(int)DiacrisisOffset.LAN1Count2 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count2 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count2 + 3] << 24);
            info.LAN1Count3 = (UInt32)(array[(int)DiacrisisOffset.LAN1Count3] | array[(int)DiacrisisOffset.LAN1Count3 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count3 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count3 + 3] << 24);
            info.LAN1Count4 = (UInt32)(array[(int)DiacrisisOffset.LAN1Count4] | array[(int)DiacrisisOffset.LAN1Count4 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count4 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count4 + 3] << 24);
            info.LAN1Count5 = (UInt32)(array[(int)DiacrisisOffset.LAN1Count5] | array[(int)DiacrisisOffset.LAN1Count5 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count5 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count5 + 3] << 24);
            info.LAN1Count6 = (UInt32)(array[(int)DiacrisisOffset.LAN1Count6] | array[(int)DiacrisisOffset.LAN1Count6 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count6 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count6 + 3] << 24);
            info.LAN1Count7 = (UInt32)(array[(int)DiacrisisOffset.LAN1Count7] | array[(int)DiacrisisOffset.LAN1Count7 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count7 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count7 + 3] << 24);
            info.LAN1Count8 = (UInt32)(array[(int)DiacrisisOffset.LAN1Count8] | array[(int)DiacrisisOffset.LAN1Count8 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count8 + 2] << 16 | array[(int)DiacrisisOffset.LAN1Count8 + 3] << 24);
            info.LAN2Count1 = (UInt32)(array[(int)DiacrisisOffset.LAN2Count1] | array[(int)DiacrisisOffset.LAN2Count1 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count1 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count1 + 3] << 24);
            info.LAN2Count2 = (UInt32)(array[(int)DiacrisisOffset.LAN2Count2] | array[(int)DiacrisisOffset.LAN2Count2 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count2 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count2 + 3] << 24);
            info.LAN2Count3 = (UInt32)(array[(int)DiacrisisOffset.LAN2Count3] | array[(int)DiacrisisOffset.LAN2Count3 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count3 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count3 + 3] << 24);
            info.LAN2Count4 = (UInt32)(array[(int)DiacrisisOffset.LAN2Count4] | array[(int)DiacrisisOffset.LAN2Count4 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count4 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count4 + 3] << 24);
            info.LAN2Count5 = (UInt32)(array[(int)DiacrisisOffset.LAN2Count5] | array[(int)DiacrisisOffset.LAN2Count5 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count5 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count5 + 3] << 24);
            info.LAN2Count6 = (UInt32)(array[(int)DiacrisisOffset.LAN2Count6] | array[(int)DiacrisisOffset.LAN2Count6 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count6 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count6 + 3] << 24);
            info.LAN2Count7 = (UInt32)(array[(int)DiacrisisOffset.LAN2Count7] | array[(int)DiacrisisOffset.LAN2Count7 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count7 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count7 + 3] << 24);
            info.LAN2Count8 = (UInt32)(array[(int)DiacrisisOffset.LAN2Count8] | array[(int)DiacrisisOffset.LAN2Count8 + 1] << 8 | array[(int)DiacrisisOffset.LAN2Count8 + 2] << 16 | array[(int)DiacrisisOffset.LAN2Count8 + 3] << 24);

            info.RunningTime = (UInt32)(array[(int)DiacrisisOffset.RunningTime] | array[(int)DiacrisisOffset.RunningTime + 1] << 8 | array[(int)DiacrisisOffset.RunningTime + 2] << 16 | array[(int)DiacrisisOffset.RunningTime + 3] << 24);

            info.lan1_rx_packet_count = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RXTX);
            info.lan1_rx_broadcast_count = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RXTX + 4);
            info.lan1_tx_packet_count = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RXTX + 8);

            // The single byte right after LAN1's three counters, at offset 88.
            info.Lan1Count = array[(int)DiacrisisOffset.LAN1_RXTX + 12];
            info.TcpTotalCount = array[(int)DiacrisisOffset.TcpTotalCount];//总计

            info.lan2_rx_packet_count = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RXTX);
            info.lan2_rx_broadcast_count = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RXTX + 4);
            info.lan2_tx_packet_count = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RXTX + 8);

            info.Lan2Count = array[(int)DiacrisisOffset.LAN2_RXTX + 12];


            // SYS_RST, LAN1_RST, LAN2_RST and NOMEMP_RESET sit 4 bytes apart from 124 to 139;
            // NOPCB_RESET is read separately at 176.
            info.SysRstCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.SYS_RST);
            info.Lan1RstCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RST);
            info.Lan2RstCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RST);
            info.NoMempRstCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.NOMEMP_RESET);
            info.NoPcbRstCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.NOPCB_RESET);

            // Copies nine bytes starting at 149 into the preallocated array; the length is fixed
            // here, not taken from the array.
            Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT, info.MempCount, 0, 9); 
            Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT_SET, info.MempCountSet, 0, 9);

            info.TcpActiveCount = array[(int)DiacrisisOffset.TcpActiveCount];//本路存活计数
            info.TcpTwCount = array[(int)DiacrisisOffset.TcpTwCount];//tw计数
            info.TcpBackCount = array[(int)DiacrisisOffset.TcpBackCount];

            // The server, client and successful-client counters are consecutive 4-byte values from
            // 162 to 173. The dynamic count follows at 174, while udp_dym_port is read from 114.
            info.TcpServerCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpServerCount);//服务端
            info.TcpClientCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpClientCount);//客户端
            info.TcpClientOKCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpClientOKCount);//客户端连接成功
            info.dynamic_count = BitConverter.ToUInt16(array, (int)DiacrisisOffset.dynamic_count);       //动态分配计数
            info.udp_dym_port = BitConverter.ToUInt16(array, (int)DiacrisisOffset.udp_dym_port);         //动态分配udp端口

            // Formatted directly from bytes 422..433 in the same decimal dotted form that
            // IpToString produces.
            info.lan1_ip = String.Format("{0}.{1}.{2}.{3}", array[(int)DiacrisisOffset.LAN1_IP], array[(int)DiacrisisOffset.LAN1_IP + 1], array[(int)DiacrisisOffset.LAN1_IP + 2], array[(int)DiacrisisOffset.LAN1_IP + 3]);
            info.lan1_mask = String.Format("{0}.{1}.{2}.{3}", array[(int)DiacrisisOffset.LAN1_MASK], array[(int)DiacrisisOffset.LAN1_MASK + 1], array[(int)DiacrisisOffset.LAN1_MASK + 2], array[(int)DiacrisisOffset.LAN1_MASK + 3]);
            info.lan1_gw = String.Format("{0}.{1}.{2}.{3}", array[(int)DiacrisisOffset.LAN1_GW], array[(int)DiacrisisOffset.LAN1_GW + 1], array[(int)DiacrisisOffset.LAN1_GW + 2], array[(int)DiacrisisOffset.LAN1_GW + 3]);

            //PLC类型
            UInt32 plctype = 0;
            // Reads the status word at 120 low byte first and maps exactly two values to text. Any
            // other value, including zero, gets the error label.
            plctype = (UInt32)(array[(int)DiacrisisOffset.Plc_type_str] | array[(int)DiacrisisOffset.Plc_type_str + 1] << 8 | array[(int)DiacrisisOffset.Plc_type_str + 2] << 16 | array[(int)DiacrisisOffset.Plc_type_str + 3] << 24);
            if (plctype == UInt32.Parse("EEEEEEEE", System.Globalization.NumberStyles.HexNumber))
            {
                info.Plc_type_str = "正在同步标签...";
            }
            else if (plctype == UInt32.Parse("CCCCCCCC", System.Globalization.NumberStyles.HexNumber))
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
