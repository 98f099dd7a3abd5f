/*
 * Holds the settings of a network-to-FANUC module and converts them to and from a fixed byte image
 * whose layout ConfigOffset defines. ParseFromArray builds a new instance from a buffer, and
 * SaveToArray writes the current fields back into a buffer the caller supplies. The setX
 * properties check address text with IpToBytes, or check the byte length for the device
 * description, before storing it in the matching public field. Multi-byte integers are stored low
 * byte first and text slots are zero-padded. The 128-byte MQTT field area holds NUL-separated
 * name/value pairs built by UserFields.GetBytes. The public fields can also be assigned directly,
 * which skips the setter checks, and address fields left at their empty default make IpToBytes
 * throw in SaveToArray.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// 网口转FANUC (NET300_Fnc)配置文件类
    /// </summary>
    public class NET300_FNC_Config
    {
        #region 字段偏移

        /// <summary>
        /// Network Fnuc 配置偏移
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0,    //IP地址起始偏移0，占用4字节
            NETMASK_ADDRESS = 4,   // IP子网掩码起始偏移4，占用4字节
            GATEWAY_ADDRESS = 8,   // IP网关起始偏移8，占用4字节
            /// <summary>
            /// Two bytes at 12–13, low byte first.
            /// </summary>
            DEVICE_TYPE = 12,    // 连接的PLC类型
            /// <summary>
            /// One byte at 14. Offset 15 is neither read nor written by this class.
            /// </summary>
            convert_direct = 14, //数据转换方式，0--PLC->FANUC,1--FANUC->PLC,其它值(或者缺失)--双向转换
            /// <summary>
            /// Two bytes at 16–17, low byte first. Bytes 18–19 are not touched here.
            /// </summary>
            modbus_tcp_port = 16,      // Modbus TCP 转FANUC使用的modbus端口
            /// <summary>
            /// ParseFromArray and SaveToArray use only the first 32 bytes of this area, 20–51, out
            /// of the space that runs up to WATCH_DOG at 84.
            /// </summary>
            DEVICE_DESC = 20,      // 广播设备名称
            /// <summary>
            /// One byte at 84. Byte 85 is skipped.
            /// </summary>
            WATCH_DOG = 84,   //看门狗开启，1--开启，0--关闭.默认1
            /// <summary>
            /// Two bytes at 86–87, low byte first.
            /// </summary>
            WATCH_DOG_TIME = 86, // 看门狗计数器，物理超时不小于该时间则重启.默认50

            /// <summary>
            /// The second interface block starts at 88: address at 88–91, mask at 92–95 and gateway
            /// at 96–99.
            /// </summary>
            IP_ADDRESS2 = 88,     // IP2地址起始偏移0，占用4字节
            NETMASK_ADDRESS2 = 92,    // IP2子网掩码起始偏移4，占用4字节
            GATEWAY_ADDRESS2 = 96,   // IP2网关起始偏移8，占用4字节

            /// <summary>
            /// Text slot 130–193. Bytes 100–129 have no member.
            /// </summary>
            MQTT_SERVER64 = 130,            //MQTT服务器64字节
            /// <summary>
            /// Two bytes at 194–195. SaveToArray writes them low byte first and ParseFromArray
            /// reads them back with BitConverter.
            /// </summary>
            MQTT_PORT2 = 194,    //MQTT端口 2
            /// <summary>
            /// Client id 196–227, user 228–259, password 260–291 and topic 292–355 follow back to
            /// back.
            /// </summary>
            MQTT_CLIENT_ID32 = 196,   //MQTT CLIENTID 32字节
            MQTT_USER32 = 228,   //MQTT USER 32字节
            MQTT_PASSWORD32 = 260,   //MQTT PASSWORD 32字节
            MQTT_TOPIC64 = 292,   //MQTT TOPIC 64字节 
            /// <summary>
            /// Four bytes at 356–359.
            /// </summary>
            MQTT_INTERVAL4 = 356,   //MQTT 发送间隔
            /// <summary>
            /// The 128-byte area 360–487 that holds the NUL-separated user field pairs.
            /// </summary>
            MQTT_FIELDS128 = 360,   //MQTT USER字段 128字节

            /// <summary>
            /// Derived offsets: 360 + 128 gives 488 for this flag and 489 for MQTT_CLIENT_ID_AUTO.
            /// </summary>
            MQTT_CERTIFICATE1 = (MQTT_FIELDS128 + 128), //认证模式 1
            MQTT_CLIENT_ID_AUTO = (MQTT_FIELDS128 + 128 + 1), //客户自动生成ID CLIENTID            
            /// <summary>
            /// CNC_IP resolves to 500 and CNC_PORT to 504. Bytes 490–499 have no member.
            /// </summary>
            CNC_IP = (MQTT_FIELDS128 + 128 + 12), //CNC IP 4
            CNC_PORT = (MQTT_FIELDS128 + 128 + 16), //CNC PORT 2
            /// <summary>
            /// FieldCheck resolves to 506 and spans the 128 bytes 506–633 that are copied to and
            /// from mFieldChecks.
            /// </summary>
            FieldCheck = (MQTT_FIELDS128 + 128 + 18),//128
            /// <summary>
            /// DNS_1 resolves to 506 + 128 + 6 = 640 and DNS_2 to 644. The last byte any member
            /// touches is therefore 647, so ParseFromArray needs a buffer of at least 648 bytes.
            /// </summary>
            DNS_1 = (FieldCheck+128+6),     //DNS1
            DNS_2 = (DNS_1+4),     //DNS2
        }

        #endregion

        /// <summary>
        /// 扩展的字段校验区(Modbus使用)
        /// </summary>
        public byte[] mFieldChecks = new byte[128];

        /// <summary>
        /// CNCIP地址
        /// </summary>
        public string cnc_ip = "";

        /// <summary>设置FNC-服务器IP</summary>
        public string setCNCIP
        {
            set
            {
                try
                {
                    // IpToBytes serves only as a check here. Its bytes are discarded and the text
                    // is stored as given, so SaveToArray parses it again.
                    byte[] temp = IpToBytes(value);
                    cnc_ip = value;
                }
                catch (Exception ex)
                {
                    // Failures from IpToBytes are rethrown with a field-name prefix, and cnc_ip
                    // keeps its previous value.
                    throw new Exception("CNC IP地址:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 链接设备的描述
        /// </summary>
        public string Device_Desc = "";
        /// <summary>
        /// 设置链接设备的描述
        /// </summary>
        public string setDevice_Desc
        {
            set
            {
                // The limit is counted in UTF-8 bytes, matching the 32-byte slot SaveToArray
                // writes. A common Chinese character takes three bytes, so at most ten of them
                // fit.
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                // The value is stored only after the length check passes, so a rejected value
                // leaves the old text in place.
                Device_Desc = value;
            }
        }

        /// <summary>
        /// IP地址
        /// </summary>
        public string IP = "";

        /// <summary>设置IP地址</summary>
        public string setIP
        {
            set
            {
                try
                {
                    // Same validate-then-store pattern as setCNCIP. On failure IP keeps its
                    // previous value.
                    byte[] temp = IpToBytes(value);
                    IP = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 模块DNS地址
        /// </summary>
        public string DNS1 = "";

        /// <summary>设置模块的DNS1的地址</summary>
        public string setDNS1
        {
            set
            {
                try
                {
                    if (value.Trim(' ') == "")
                    {
                        DNS1 = "0.0.0.0"; ;
                        return;
                    }
                    byte[] temp = IpToBytes(value);
                    DNS1 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 模块DNS地址
        /// </summary>
        public string DNS2 = "";

        /// <summary>设置模块的DNS2的地址</summary>
        public string setDNS2
        {
            set
            {
                try
                {
                    if (value.Trim(' ') == "")
                    {
                        DNS2 = "0.0.0.0"; ;
                        return;
                    }
                    byte[] temp = IpToBytes(value);
                    DNS2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }
        

        /// <summary>
        /// 子网掩码
        /// </summary>
        public string Mask = "";

        /// <summary>设置子网掩码</summary>
        public string setMask
        {
            set
            {               
                try
                {
                    // Any four numbers from 0 to 255 pass; the bit pattern of the mask is not
                    // examined.
                    byte[] temp = IpToBytes(value);
                    Mask = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("子网掩码:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 默认网关
        /// </summary>
        public string Gate = "";

        /// <summary>设置默认网关</summary>
        public string setGate
        {
            set
            {                
                try
                {
                    // Any dotted quad is accepted; nothing compares it with IP or Mask.
                    byte[] temp = IpToBytes(value);
                    Gate = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// IP2地址
        /// </summary>
        public string IP2 = "";

        /// <summary>设置IP2地址</summary>
        public string setIP2
        {
            set
            {
                try
                {
                    // Validated like setIP. SaveToArray stores it at 88–91.
                    byte[] temp = IpToBytes(value);
                    IP2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 子网掩码2
        /// </summary>
        public string Mask2 = "";

        /// <summary>设置子网掩码2</summary>
        public string setMask2
        {
            set
            {
                try
                {
                    byte[] temp = IpToBytes(value);
                    Mask2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("子网掩码:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 默认网关2
        /// </summary>
        public string Gate2 = "";

        /// <summary>设置默认网关2</summary>
        public string setGate2
        {
            set
            {
                try
                {
                    byte[] temp = IpToBytes(value);
                    Gate2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 看门狗开启，1--开启，0--关闭
        /// </summary>
        public byte watchdog_enable;
        /// <summary>
        /// 看门狗计时器
        /// </summary>
        public ushort watchdog_timer = 60;

        /// <summary>
        /// 模拟的PLC类型
        /// </summary>
        public ushort Device_Type;

        /// <summary>
        /// 数据转换方式，0--PLC->FANUC,1--FANUC->PLC,2--双工
        /// </summary>
        public byte convert_direct;

        /// <summary>
        /// 模拟FANUC时作为SERVER的端口
        /// </summary>
        public ushort modbus_tcp_port;

        /// <summary>
        /// 作为客户端模式时使用的端口
        /// </summary>
        public ushort cnc_port;

        /// <summary>
        /// 串口1的协议
        /// </summary>
        public byte X1Prot;

        /// <summary>
        /// 串口1参数自动设置
        /// </summary>
        public byte X1auto_set;

        /// <summary>
        /// 串口2参数自动设置
        /// </summary>
        public byte X2auto_set;

        /// <summary>
        /// 串口3参数自动设置
        /// </summary>
        public byte X3auto_set;

        // 串口1参数
        public byte X1baud_rate, X1data_len, X1parity, X1stop_bit,X1RetryCount;

        // 串口2参数
        public byte X2baud_rate, X2data_len, X2parity, X2stop_bit;
        // 串口3参数
        public byte X3baud_rate, X3data_len, X3parity, X3stop_bit;
        /// <summary>数据发送时间间隔</summary>
        public ushort X1SendInterval;


        /// <summary>
        /// 扩展数据，DATA方式的设备，如台达等
        /// </summary>
        public byte TCP_Addr_Mode;
        /// <summary>
        /// These fields, like the serial-port and protocol fields above, have no ConfigOffset
        /// entry. ParseFromArray therefore leaves them at their defaults and SaveToArray does not
        /// write them.
        /// </summary>
        public byte TCP_Modbus_Addr;
        public ushort ModbusPort;
        public ushort UDPPort;
        public ushort X1TimeOut;
        public byte Mode;

        public byte PLC_ADDR,PC_ADDR;

        /// <summary>
        /// 字符串IP地址转换为字节数组
        /// </summary>
        /// <param name="sip"></param>
        /// <returns></returns>
        public byte[] IpToBytes(string sip)
        {
            string[] ips = sip.Split('.');
            if (ips.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] ret = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    // Convert.ToByte rejects non-numeric text and values outside 0–255, such as
                    // "256". Both cases surface as the same format error.
                    ret[i] = Convert.ToByte(ips[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return ret;
        }

        /// <summary>
        /// 字节数组IP地址转换为字符串 
        /// </summary>
        /// <param name="ips"></param>
        /// <returns></returns>
        public string IpToString(byte[] ips)
        {
            // Reads only the first four bytes; a shorter array throws IndexOutOfRangeException.
            return string.Format("{0}.{1}.{2}.{3}", ips[0], ips[1], ips[2],
                ips[3]);
        }

        /// <summary>
        /// 开启MQTT
        /// </summary>
        public byte MQTT_CERTIFICATE1 = 0;

        /// <summary>
        /// 是否自动设置ClientId
        /// </summary>
        public byte MQTT_CLIENT_ID_AUTO = 0;
        /// <summary>
        /// MQTT服务器
        /// </summary>
        public string MQTT_SERVER64 = "";

        /// <summary>
        /// MQTT端口
        /// </summary>
        public ushort MQTT_PORT2 = 1883;

        /// <summary>
        /// MQTT ClientId
        /// </summary>
        public string MQTT_CLIENT_ID32 = "";
        /// <summary>
        /// MQTT用户名
        /// </summary>
        public string MQTT_USER32 = "";
        /// <summary>
        /// MQTT密码
        /// </summary>
        public string MQTT_PASSWORD32 = "";
        /// <summary>
        /// MQTT主题凑
        /// </summary>
        public string MQTT_TOPIC64 = "";
        /// <summary>
        /// MQTT发送间隔
        /// </summary>
        public uint MQTT_INTERVAL4 = 1000;

        /// <summary>
        /// MQTT扩展字段,128字节
        /// </summary>
        public string MQTT_FIELDS128 = "";

        /// <summary>
        /// 用户自定义字段每一个内含名称和内容
        /// </summary>
        public class UserFieldItem
        {
            /// <summary>
            /// 名称
            /// </summary>
            public string name;

            /// <summary>
            /// 内容
            /// </summary>
            public string value;
        }

        /// <summary>
        /// 用户自定义字段
        /// </summary>
        public class UserFields
        {
            /// <summary>
            /// Order matters: GetBytes writes the pairs in list order and ParseFromArray rebuilds
            /// them in the same order.
            /// </summary>
            public List<UserFieldItem> lists = new List<UserFieldItem>();

            /// <summary>
            /// 获取字节数组
            /// </summary>
            /// <returns></returns>
            public List<byte> GetBytes()
            {
                // Each item becomes GBK(name), 0, GBK(value), 0. For example, name "T" and value
                // "25" give 54 00 32 35 00, five bytes. The list can grow past 128 bytes, but
                // SaveToArray keeps only the first 128.
                List<byte> lretBytes = new List<byte>(128);
                for (int i = 0; i < this.lists.Count; i++)
                {
                    //名称
                    byte[] aname = Encoding.GetEncoding("GBK").GetBytes(this.lists[i].name);
                    for (int j = 0; j < aname.Length; j++)
                    {
                        lretBytes.Add(aname[j]);
                    }
                    // This zero separates the name from its value; ParseFromArray splits on it.
                    lretBytes.Add(0);

                    //内容
                    byte[] avalue = Encoding.GetEncoding("GBK").GetBytes(this.lists[i].value ?? "");
                    for (int j = 0; j < avalue.Length; j++)
                    {
                        lretBytes.Add(avalue[j]);
                    }
                    // A null or empty value contributes no bytes, so this terminator sits right
                    // after the name's terminator.
                    lretBytes.Add(0);
                }
                return lretBytes;
            }
        }

        /// <summary>
        /// MQTT扩展字段
        /// </summary>
        public UserFields mUserFields = new UserFields(); //字段对比显示和更新
        

        /// <summary>
        /// 从字节数组还原配置文件
        /// </summary>
        /// <param name="arrayData"></param>
        /// <returns></returns>
        public static NET300_FNC_Config ParseFromArray(byte[] arrayData)
        {
            // Expects a buffer laid out as ConfigOffset describes and at least 648 bytes long. A
            // shorter buffer throws IndexOutOfRangeException partway through.
            NET300_FNC_Config cfg = new NET300_FNC_Config();
            // Addresses are rebuilt byte by byte into dotted text, the inverse of IpToBytes. Any
            // four bytes give a string that SaveToArray can parse back.
            cfg.IP = arrayData[(int)NET300_FNC_Config.ConfigOffset.IP_ADDRESS + 0].ToString() + "." +
                arrayData[(int)ConfigOffset.IP_ADDRESS + 1].ToString() + "." +
                arrayData[(int)ConfigOffset.IP_ADDRESS + 2].ToString() + "." +
                arrayData[(int)ConfigOffset.IP_ADDRESS + 3].ToString();

            cfg.Mask = arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 0].ToString() + "." +
               arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 1].ToString() + "." +
               arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 2].ToString() + "." +
               arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 3].ToString();

            cfg.Gate = arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 0].ToString() + "." +
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 1].ToString() + "." +
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 2].ToString() + "." +
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 3].ToString();


            cfg.DNS1 = arrayData[(int)ConfigOffset.DNS_1 + 0].ToString() + "." +
               arrayData[(int)ConfigOffset.DNS_1 + 1].ToString() + "." +
               arrayData[(int)ConfigOffset.DNS_1 + 2].ToString() + "." +
               arrayData[(int)ConfigOffset.DNS_1 + 3].ToString();

            cfg.DNS2 = arrayData[(int)ConfigOffset.DNS_2 + 0].ToString() + "." +
               arrayData[(int)ConfigOffset.DNS_2 + 1].ToString() + "." +
               arrayData[(int)ConfigOffset.DNS_2 + 2].ToString() + "." +
               arrayData[(int)ConfigOffset.DNS_2 + 3].ToString();

            cfg.IP2 = arrayData[(int)NET300_FNC_Config.ConfigOffset.IP_ADDRESS2 + 0].ToString() + "." +
                arrayData[(int)ConfigOffset.IP_ADDRESS2 + 1].ToString() + "." +
                arrayData[(int)ConfigOffset.IP_ADDRESS2 + 2].ToString() + "." +
                arrayData[(int)ConfigOffset.IP_ADDRESS2 + 3].ToString();

            cfg.Mask2 = arrayData[(int)ConfigOffset.NETMASK_ADDRESS2 + 0].ToString() + "." +
               arrayData[(int)ConfigOffset.NETMASK_ADDRESS2 + 1].ToString() + "." +
               arrayData[(int)ConfigOffset.NETMASK_ADDRESS2 + 2].ToString() + "." +
               arrayData[(int)ConfigOffset.NETMASK_ADDRESS2 + 3].ToString();

            cfg.Gate2 = arrayData[(int)ConfigOffset.GATEWAY_ADDRESS2 + 0].ToString() + "." +
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS2 + 1].ToString() + "." +
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS2 + 2].ToString() + "." +
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS2 + 3].ToString();

            cfg.convert_direct = arrayData[(int)ConfigOffset.convert_direct];
            // Low byte at offset 12, high byte at 13: bytes 03 01 give 0x0103 = 259.
            cfg.Device_Type = (ushort)(arrayData[(int)ConfigOffset.DEVICE_TYPE + 1] << 8 | arrayData[(int)ConfigOffset.DEVICE_TYPE + 0]);
            // Decodes all 32 bytes as UTF-8 and trims NULs from both ends, undoing the zero
            // padding written by SaveToArray.
            cfg.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, (int)NET300_FNC_Config.ConfigOffset.DEVICE_DESC, 32).Trim('\0');

            cfg.watchdog_enable = arrayData[(int)ConfigOffset.WATCH_DOG];
            cfg.watchdog_timer = (ushort)(arrayData[(int)ConfigOffset.WATCH_DOG_TIME + 1] << 8 | arrayData[(int)ConfigOffset.WATCH_DOG_TIME + 0]);
            cfg.modbus_tcp_port = (ushort)(arrayData[(int)ConfigOffset.modbus_tcp_port + 1] << 8 | arrayData[(int)ConfigOffset.modbus_tcp_port + 0]);
            // Same dotted rebuild from 500–503; the port follows from 504–505, low byte first.
            cfg.cnc_ip = arrayData[(int)ConfigOffset.CNC_IP + 0].ToString() +
                        "." + arrayData[(int)ConfigOffset.CNC_IP + 1].ToString() +
                        "." + arrayData[(int)ConfigOffset.CNC_IP + 2].ToString() +
                        "." + arrayData[(int)ConfigOffset.CNC_IP + 3].ToString();
            cfg.cnc_port = (ushort)(arrayData[(int)ConfigOffset.CNC_PORT + 1] << 8 | arrayData[(int)ConfigOffset.CNC_PORT + 0]);


            // MQTT text uses GBK, unlike Device_Desc, which uses UTF-8. Trim('\0') removes the
            // zero padding.
            cfg.MQTT_SERVER64 = Encoding.GetEncoding("GBK").GetString(arrayData, (int)ConfigOffset.MQTT_SERVER64, 64).Trim('\0');
            cfg.MQTT_CLIENT_ID32 = Encoding.GetEncoding("GBK").GetString(arrayData, (int)ConfigOffset.MQTT_CLIENT_ID32, 32).Trim('\0');
            cfg.MQTT_USER32 = Encoding.GetEncoding("GBK").GetString(arrayData, (int)ConfigOffset.MQTT_USER32, 32).Trim('\0');
            cfg.MQTT_PASSWORD32 = Encoding.GetEncoding("GBK").GetString(arrayData, (int)ConfigOffset.MQTT_PASSWORD32, 32).Trim('\0');
            cfg.MQTT_TOPIC64 = Encoding.GetEncoding("GBK").GetString(arrayData, (int)ConfigOffset.MQTT_TOPIC64, 64).Trim('\0');
            // BitConverter follows host byte order, while SaveToArray writes these values low byte
            // first. The two agree on little-endian hosts.
            cfg.MQTT_PORT2 = BitConverter.ToUInt16(arrayData, (int)ConfigOffset.MQTT_PORT2);
            cfg.MQTT_INTERVAL4 = BitConverter.ToUInt32(arrayData, (int)ConfigOffset.MQTT_INTERVAL4);
            cfg.MQTT_CERTIFICATE1 = arrayData[(int)ConfigOffset.MQTT_CERTIFICATE1];
            cfg.MQTT_CLIENT_ID_AUTO = arrayData[(int)ConfigOffset.MQTT_CLIENT_ID_AUTO];

            //2017.10.04 增加用户自定义字体，用于MQTT
            List<string> lField = new List<string>();
            // The scan below splits the 128-byte field area into runs of non-zero bytes. iOffset
            // holds the start of the current run, or -1 between runs.
            string strTemp = "";
            int iOffset = -1;
            for (int i = (int)ConfigOffset.MQTT_FIELDS128; i < (int)ConfigOffset.MQTT_FIELDS128 + 128; i++)
            {
                // A run ends at a zero byte or at the area's last byte, 487. In the second case
                // the non-zero last byte is included, so an area with no final zero still yields
                // its tail.
                if (arrayData[i] == 0 || i == (int)ConfigOffset.MQTT_FIELDS128 + 127)
                {
                    if (arrayData[i] == 0)
                    {
                        // Consecutive zeros leave iOffset at -1 and add nothing, so empty strings
                        // never appear in lField.
                        if (iOffset >= 0 && i > iOffset)
                        {
                            // The length i - iOffset excludes the terminating zero at i.
                            strTemp = Encoding.GetEncoding("GBK").GetString(arrayData, iOffset, i - iOffset);
                            lField.Add(strTemp);
                        }
                    }
                    else
                    {
                        if (iOffset >= 0 && i >= iOffset)
                        {
                            // The length includes the last byte itself. For example, a run from
                            // 480 to 487 yields 8 bytes.
                            strTemp = Encoding.GetEncoding("GBK").GetString(arrayData, iOffset, (i - iOffset + 1));
                            lField.Add(strTemp);
                        }
                    }
                    // Reset so that the next non-zero byte starts a new run.
                    iOffset = -1;
                }
                else if (iOffset < 0)
                {
                    iOffset = i;
                }
            }
            cfg.mUserFields.lists.Clear();
            // Runs are paired in order, with the even index as name and the odd index as value.
            // For example, runs "T", "25", "P" give {T: 25} and {P: null}, because the odd count
            // leaves the last value unset.
            for (int i = 0; i < lField.Count; i += 2)
            {
                UserFieldItem nItem = new UserFieldItem();
                nItem.name = lField[i];
                if (i + 1 < lField.Count)
                {
                    nItem.value = lField[i + 1];
                }
                cfg.mUserFields.lists.Add(nItem);
            }
            // Copies the 128 bytes at 506–633 verbatim.
            Array.Copy(arrayData, (int)ConfigOffset.FieldCheck, cfg.mFieldChecks, 0, cfg.mFieldChecks.Length);
            return cfg;
        }

        /// <summary>
        /// 保存配置到字节数组
        /// </summary>
        /// <param name="arrayData"></param>
        public void SaveToArray(byte[] arrayData)
        {
            // Buffers shorter than 512 bytes are rejected before anything is written.
            if (arrayData.Length >= 512)
            {
                byte[] arr = null;
                // Each IpToBytes call throws on malformed or empty text, such as the "" defaults.
                // Bytes of arrayData written before that point stay overwritten.
                arr = IpToBytes(IP);
                // The literal indexes 0–11 match IP_ADDRESS, NETMASK_ADDRESS and GATEWAY_ADDRESS.
                arrayData[0] = arr[0]; arrayData[1] = arr[1]; arrayData[2] = arr[2]; arrayData[3] = arr[3];
                arr = IpToBytes(Mask);
                arrayData[4] = arr[0]; arrayData[5] = arr[1]; arrayData[6] = arr[2]; arrayData[7] = arr[3];
                arr = IpToBytes(Gate);
                arrayData[8] = arr[0]; arrayData[9] = arr[1]; arrayData[10] = arr[2]; arrayData[11] = arr[3];


                arr = IpToBytes(DNS1);
                arrayData[(int)ConfigOffset.DNS_1] = arr[0]; arrayData[(int)ConfigOffset.DNS_1 + 1] = arr[1]; arrayData[(int)ConfigOffset.DNS_1 + 2] = arr[2]; arrayData[(int)ConfigOffset.DNS_1 + 3] = arr[3];
                arr = IpToBytes(DNS2);
                arrayData[(int)ConfigOffset.DNS_2] = arr[0]; arrayData[(int)ConfigOffset.DNS_2 + 1] = arr[1]; arrayData[(int)ConfigOffset.DNS_2 + 2] = arr[2]; arrayData[(int)ConfigOffset.DNS_2 + 3] = arr[3];

                arr = IpToBytes(IP2);
                // The literal indexes 88–99 match IP_ADDRESS2, NETMASK_ADDRESS2 and
                // GATEWAY_ADDRESS2.
                arrayData[88] = arr[0]; arrayData[89] = arr[1]; arrayData[90] = arr[2]; arrayData[91] = arr[3];
                arr = IpToBytes(Mask2);
                arrayData[92] = arr[0]; arrayData[93] = arr[1]; arrayData[94] = arr[2]; arrayData[95] = arr[3];
                arr = IpToBytes(Gate2);
                arrayData[96] = arr[0]; arrayData[97] = arr[1]; arrayData[98] = arr[2]; arrayData[99] = arr[3];

                // Integers are split low byte first, the order ParseFromArray reassembles. 0x0103
                // becomes 03 at 12 and 01 at 13.
                arrayData[12] = (byte)Device_Type; arrayData[13] = (byte)(Device_Type >> 8);
                arrayData[14] = (byte)convert_direct;
                arrayData[84] = watchdog_enable;
                // The default watchdog_timer of 60 is written as 3C 00 at 86–87.
                arrayData[86] = (byte)watchdog_timer; arrayData[87] = (byte)(watchdog_timer >> 8);
                arrayData[16] = (byte)modbus_tcp_port; arrayData[17] = (byte)(modbus_tcp_port >> 8);

                // cnc_ip goes to 500–503 and cnc_port to 504–505, low byte first.
                arr = IpToBytes(cnc_ip);
                arrayData[(int)ConfigOffset.CNC_IP + 0] = arr[0];
                arrayData[(int)ConfigOffset.CNC_IP + 1] = arr[1];
                arrayData[(int)ConfigOffset.CNC_IP + 2] = arr[2];
                arrayData[(int)ConfigOffset.CNC_IP + 3] = arr[3];
                arrayData[(int)ConfigOffset.CNC_PORT + 0] = (byte)cnc_port;
                arrayData[(int)ConfigOffset.CNC_PORT + 1] = (byte)(cnc_port >> 8);


                // Text longer than its slot is cut at the slot size, possibly in the middle of a
                // multi-byte character. Shorter text is padded with zeros so that ParseFromArray's
                // Trim('\0') recovers it.
                byte[] barr = Encoding.GetEncoding("GBK").GetBytes(MQTT_SERVER64);

                for (int i = 0; i < 64; i++)
                {
                    if (i < barr.Length)
                        arrayData[(int)ConfigOffset.MQTT_SERVER64 + i] = barr[i];
                    else
                        arrayData[(int)ConfigOffset.MQTT_SERVER64 + i] = 0x00;
                }

                barr = Encoding.GetEncoding("GBK").GetBytes(MQTT_CLIENT_ID32);
                for (int i = 0; i < 32; i++)
                {
                    if (i < barr.Length)
                        arrayData[(int)ConfigOffset.MQTT_CLIENT_ID32 + i] = barr[i];
                    else
                        arrayData[(int)ConfigOffset.MQTT_CLIENT_ID32 + i] = 0x00;
                }
                barr = Encoding.GetEncoding("GBK").GetBytes(MQTT_USER32);
                for (int i = 0; i < 32; i++)
                {
                    if (i < barr.Length)
                        arrayData[(int)ConfigOffset.MQTT_USER32 + i] = barr[i];
                    else
                        arrayData[(int)ConfigOffset.MQTT_USER32 + i] = 0x00;
                }

                barr = Encoding.GetEncoding("GBK").GetBytes(MQTT_PASSWORD32);
                for (int i = 0; i < 32; i++)
                {
                    if (i < barr.Length)
                        arrayData[(int)ConfigOffset.MQTT_PASSWORD32 + i] = barr[i];
                    else
                        arrayData[(int)ConfigOffset.MQTT_PASSWORD32 + i] = 0x00;
                }

                barr = Encoding.GetEncoding("GBK").GetBytes(MQTT_TOPIC64);
                for (int i = 0; i < 64; i++)
                {
                    if (i < barr.Length)
                        arrayData[(int)ConfigOffset.MQTT_TOPIC64 + i] = barr[i];
                    else
                        arrayData[(int)ConfigOffset.MQTT_TOPIC64 + i] = 0x00;
                }
                // The default 1883 (0x075B) is written as 5B 07 at 194–195.
                arrayData[(int)ConfigOffset.MQTT_PORT2 + 0] = (byte)(MQTT_PORT2);
                arrayData[(int)ConfigOffset.MQTT_PORT2 + 1] = (byte)(MQTT_PORT2 >> 8);
                // Four bytes, low byte first: the default 1000 (0x3E8) becomes E8 03 00 00.
                arrayData[(int)ConfigOffset.MQTT_INTERVAL4 + 0] = (byte)(MQTT_INTERVAL4);
                arrayData[(int)ConfigOffset.MQTT_INTERVAL4 + 1] = (byte)(MQTT_INTERVAL4 >> 8);
                arrayData[(int)ConfigOffset.MQTT_INTERVAL4 + 2] = (byte)(MQTT_INTERVAL4 >> 16);
                arrayData[(int)ConfigOffset.MQTT_INTERVAL4 + 3] = (byte)(MQTT_INTERVAL4 >> 24);
                arrayData[(int)ConfigOffset.MQTT_CERTIFICATE1] = MQTT_CERTIFICATE1;
                arrayData[(int)ConfigOffset.MQTT_CLIENT_ID_AUTO] = MQTT_CLIENT_ID_AUTO;
                // The NUL-separated pairs fill 360–487. Bytes beyond 128 are dropped and the rest
                // of the area is zeroed.
                List<byte> mfieldsettings = mUserFields.GetBytes();
                //保存字段名称和值
                for (int i = 0; i < 128; i++)
                {
                    if (i < mfieldsettings.Count)
                    {
                        arrayData[(int)ConfigOffset.MQTT_FIELDS128 + i] = mfieldsettings[i];
                    }
                    else
                    {
                        arrayData[(int)ConfigOffset.MQTT_FIELDS128 + i] = 0x00;
                    }
                }
                //保存设备名称
                barr = Encoding.UTF8.GetBytes(Device_Desc);
                // This is the same 32-byte UTF-8 slot ParseFromArray reads; setDevice_Desc keeps
                // the text within it.
                for (int i = 0; i < 32; i++)
                {
                    if (i < barr.Length)
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] = barr[i];
                    else
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] = 0x00;
                }
                // mFieldChecks is written back unchanged, with whatever ParseFromArray read or the
                // caller set.
                Array.Copy(mFieldChecks, 0, arrayData, (int)ConfigOffset.FieldCheck, mFieldChecks.Length);

                // Every byte from 650 up to, but not including, the last four is set to 0xFF. For
                // a 1024-byte buffer that covers 650–1019, and 1020–1023 keep the caller's values.
                for (int i = 650; i < arrayData.Length - 4; i++)
                {
                    arrayData[i] = 0xff;
                }
            }
            else
            {
                // On this path no byte of arrayData has been changed.
                throw new Exception("保存的数值长度不够");
            }

        }               

    }
}
