/*
 * Holds a 4G valve device's configuration and converts it to and from a byte image of at least 512
 * bytes. ParseFromArray creates a new instance from the image. It reads addresses as dotted text,
 * 2-byte values little-endian, the description as UTF-8, and the MQTT server, user and password as
 * ASCII, each from a fixed zero-padded slot. SaveToArray writes the same slots back into a
 * caller's array. The setIP, setMask and setGate properties and SaveToArray all rely on IpToBytes;
 * checkIp applies the same rule without throwing.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PriveLix
{
    public class Valve4GConfig
    {
        /// <summary>
        /// 阀门设备4G地址信息
        /// </summary>
        public enum ConfigOffset
        {
            /// <summary>
            /// Offsets 0–136 follow the same layout as ModbusConfig. From 137 on, the slots differ.
            /// </summary>
            IP_ADDRESS = 0, //IP地址
            NETMASK_ADDRESS = 4,    //子网掩码
            GATEWAY_ADDRESS = 8,    //网关
            DEVICE_TYPE = 12,        //ushort（2）（物理偏移12）,设备型号 USE_22_6 表示使用22+6线圈
            DEVICE_DESC = 20,       //byte[32]设备描述符，设备的描述

            X1Prot = 14,        //X1端口协议类型
            X1baud_rate = 15,   //X1波特率
            X1data_len = 16,    //X1数据位
            X1parity = 17,      //X1校验位
            X1stop_bit = 18,    //X1停止位
            X1RetryCount = 19,  //X1从机重发次数  
            X2baud_rate = 84,   //X2波特率
            X2data_len = 85,    //X2数据位
            X2parity = 86,      //X2校验位
            X2stop_bit = 87,    //X2停止位
            X3baud_rate = 88,   //X3波特率
            X3data_len = 89,    //X3数据位
            X3parity = 90,      //X3校验位
            X3stop_bit = 91,    //X3停止位

            X1SendInterval = 92,     //X1发送周期,2字节
            TCP_Addr_Mode = 94,    
            TCP_Modbus_Addr = 95,    
            ModbusPort = 130,         //Modbus TCP服务器端口
            X1TimeOut = 132,          //从机读取区时超时时间
            UDPPort = 134,            //UDP通讯端口
            Mode = 136,               //0 工作模式，3表示透传

            /// <summary>
            /// 137–139 are single bytes for mapping mode, mapping enable and device count.
            /// </summary>
            MAP_MODE = 137,         //MAP数据映射模式1-启用，2-设备模式



            MAP_MODBUS_EN = 138,    //0-什么没有映射。1-使用自定义映射
            DEVICE_NUM = 139,
            /// <summary>
            /// The string and block slots are contiguous: MQTT_SERVER 140–203, MQTT_PORT 204–205,
            /// MQTT_USER 206–237, MQTT_PASSWORD 238–269, DEVICE_SET 270–333, and DEVICE_INTER
            /// 334–341 with its 8 bytes.
            /// </summary>
            MQTT_SERVER = 140,      //最长64字节           
            MQTT_PORT = 204,        //2字节，MQTT端口
            MQTT_USER = 206,        //最长32字节
            MQTT_PASSWORD = 238,    //最长32字节
            DEVICE_SET = 270,       //表示设备属性，最长64
            DEVICE_INTER = 334,     //IMEI

        }

        /// <summary>
        /// 将4字节的buff转换成IP
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public string BytesToIp(byte[] bytes)
        {
            // Uses only the first four bytes. A shorter array throws IndexOutOfRangeException, and
            // a longer one is accepted.
            return string.Format("{0}.{1}.{2}.{3}", bytes[0], bytes[1], bytes[2], bytes[3]);
        }
        public bool checkIp(string sip)
        {
           
            string[] ips = sip.Split('.');
            if (ips.Length != 4)
            {
                return false;
            }
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    Convert.ToByte(ips[i]);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
        public byte[] IpToBytes(string sip)
        {
            // Any failing part, whether unparsable or above 255, produces the same message, so the
            // caller cannot tell which part was wrong.
            string[] ips = sip.Split('.');
            if (ips.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] ipbytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    ipbytes[i] = Convert.ToByte(ips[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return ipbytes;
        }
        /// <summary>
        /// Addresses stay as text until SaveToArray. The empty defaults fail IpToBytes, so IP, Mask
        /// and Gate must be set before a save succeeds.
        /// </summary>
        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        public string Device_Desc = "";
        /// <summary>
        /// 设置设备的描述符，
        /// </summary>
        public String setDevice_Desc
        {
            set
            {
                // Counts UTF-8 bytes against the 32-byte DEVICE_DESC slot. "Valve-01" is 8 bytes
                // and passes, while eleven three-byte characters make 33 bytes and are rejected.
                if (Encoding.UTF8.GetBytes(value).Length>32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                this.Device_Desc = value;
            }
        }
        /// <summary>
        /// 设置ip地址
        /// </summary>
        public String setIP
        {
            set
            {
                try
                {
                    // The converted bytes are discarded; IpToBytes runs only so that IP changes
                    // just when the text is valid. A rejected value keeps the old address and
                    // rethrows with the field label prepended.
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
        /// 设置子网掩码
        /// </summary>
        public String setMask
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
        /// 设置默认网关
        /// </summary>
        public String setGate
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
        ///格式化 阀门的地址数据
        /// </summary>
        /// <param name="arrayData"></param>
        /// <returns></returns>
        public static Valve4GConfig ParseFromArray(byte[] arrayData)
        {
            // No length check comes first. The highest index read is 341, so a shorter array
            // throws before a config is returned.
            Valve4GConfig config = new Valve4GConfig();
            config.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3];
            config.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            config.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            // Literal 12 and 13 are DEVICE_TYPE and the byte after it. 0x02 at 12 and 0x01 at 13
            // give 0x0102.
            config.Device_Type= (ushort)((arrayData[13] << 8) | arrayData[12]);

            config.Device_Desc = Encoding.UTF8.GetString(arrayData, (int)ConfigOffset.DEVICE_DESC, 32).Trim('\0');
            // Literal 14–19 equal the X1 ConfigOffset values that SaveToArray uses. Changing one
            // side without the other breaks the round trip.
            config.X1Prot= (arrayData[14]);
            config.X1baud_rate= (arrayData[15]);
            config.X1data_len= (arrayData[16]);
            config.X1parity= (arrayData[17]);
            config.X1stop_bit= (arrayData[18]);
            config.X1RetryCount= (arrayData[19]);

            config.X2baud_rate= (arrayData[(int)ConfigOffset.X2baud_rate]);
            config.X2data_len= (arrayData[(int)ConfigOffset.X2data_len]);
            config.X2parity= (arrayData[(int)ConfigOffset.X2parity]);
            config.X2stop_bit= (arrayData[(int)ConfigOffset.X2stop_bit]);
            config.X3baud_rate= (arrayData[(int)ConfigOffset.X3baud_rate]);
            config.X3data_len= (arrayData[(int)ConfigOffset.X3data_len]);
            config.X3parity= (arrayData[(int)ConfigOffset.X3parity]);
            config.X3stop_bit= (arrayData[(int)ConfigOffset.X3stop_bit]);

            config.TCP_Addr_Mode= (arrayData[(int)ConfigOffset.TCP_Addr_Mode]);
            config.TCP_Modbus_Addr= (arrayData[(int)ConfigOffset.TCP_Modbus_Addr]);
            config.X1SendInterval= (ushort)((arrayData[(int)ConfigOffset.X1SendInterval + 1] << 8) | arrayData[(int)ConfigOffset.X1SendInterval]);
            config.ModbusPort= (ushort)((arrayData[(int)ConfigOffset.ModbusPort + 1] << 8) | arrayData[(int)ConfigOffset.ModbusPort]);
            config.X1TimeOut= (ushort)((arrayData[(int)ConfigOffset.X1TimeOut + 1] << 8) | arrayData[(int)ConfigOffset.X1TimeOut]);
            config.UDPPort= (UInt16)((arrayData[(int)ConfigOffset.UDPPort + 1] << 8) | arrayData[(int)ConfigOffset.UDPPort]);
            config.Mode= (arrayData[(int)ConfigOffset.Mode]);

            config.MAP_MODE = (arrayData[(int)ConfigOffset.MAP_MODE]);
            config.MAP_MODBUS_EN = (arrayData[(int)ConfigOffset.MAP_MODBUS_EN]);
            config.DEVICE_NUM = (arrayData[(int)ConfigOffset.DEVICE_NUM]);
            // Decodes the whole slot as ASCII, then trims NULs from both ends, reversing the zero
            // padding SaveToArray writes.
            config.MQTT_SERVER = Encoding.ASCII.GetString(arrayData, (int)ConfigOffset.MQTT_SERVER, 64).Trim('\0');
            // MQTT_PORT is little-endian like the other 2-byte values: bytes 0x5B, 0x07 give
            // 0x075B = 1883.
            config.MQTT_PORT = ((ushort)((arrayData[(int)ConfigOffset.MQTT_PORT + 1] << 8) | arrayData[(int)ConfigOffset.MQTT_PORT]));
            config.MQTT_USER = Encoding.ASCII.GetString(arrayData, (int)ConfigOffset.MQTT_USER, 32).Trim('\0');
            config.MQTT_PASSWORD = Encoding.ASCII.GetString(arrayData, (int)ConfigOffset.MQTT_PASSWORD, 32).Trim('\0');
           
            // Copies into the instance's own arrays, so later changes to arrayData do not reach
            // DEVICE_SET or DEVICE_INTER.
            Array.Copy(arrayData, (int)ConfigOffset.DEVICE_SET, config.DEVICE_SET, 0, 64);
            Array.Copy(arrayData, (int)ConfigOffset.DEVICE_INTER, config.DEVICE_INTER, 0, 8);
   
            return config;
        }

        /// <summary>
        /// 保存配置型号的地址数据
        /// </summary>
        /// <param name="arrayData"></param>
        public void SaveToArray(byte[] arrayData)
        {
            // Only the listed offsets are written. Bytes the class does not model keep the
            // caller's values, so saving into the image that was read keeps them intact.
            if (arrayData.Length >= 512)
            {
                byte[] buff = null;
                // Addresses are converted in the order IP, Mask, Gate. A malformed Mask or Gate
                // throws after the earlier address bytes are already written.
                buff = IpToBytes(IP);
                arrayData[0] = buff[0];
                arrayData[1] = buff[1];
                arrayData[2] = buff[2];
                arrayData[3] = buff[3];
  
                buff = IpToBytes(Mask);
                arrayData[4] = buff[0];
                arrayData[5] = buff[1];
                arrayData[6] = buff[2];
                arrayData[7] = buff[3];

                buff = IpToBytes(Gate);
                arrayData[8] = buff[0];
                arrayData[9] = buff[1];
                arrayData[10] = buff[2];
                arrayData[11] = buff[3];

                // Low byte first, so a Device_Type of 0x0102 writes 0x02 to byte 12 and 0x01 to
                // byte 13.
                arrayData[12] =((byte)(Device_Type));
                arrayData[13] =((byte)(Device_Type >> 8));

                arrayData[(int)ConfigOffset.X1Prot] = X1Prot;
                arrayData[(int)ConfigOffset.X1baud_rate] = X1baud_rate;
                arrayData[(int)ConfigOffset.X1data_len] = X1data_len;
                arrayData[(int)ConfigOffset.X1parity] = X1parity;
                arrayData[(int)ConfigOffset.X1stop_bit] = X1stop_bit;
                arrayData[(int)ConfigOffset.X1RetryCount] = X1RetryCount;

                arrayData[(int)ConfigOffset.X2baud_rate]= X2baud_rate;
                arrayData[(int)ConfigOffset.X2data_len]= X2data_len;
                arrayData[(int)ConfigOffset.X2parity]= X2parity;
                arrayData[(int)ConfigOffset.X2stop_bit]= X2stop_bit;
                arrayData[(int)ConfigOffset.X3baud_rate]= X3baud_rate;
                arrayData[(int)ConfigOffset.X3data_len]= X3data_len;
                arrayData[(int)ConfigOffset.X3parity]= X3parity;
                arrayData[(int)ConfigOffset.X3stop_bit]= X3stop_bit;
                
                arrayData[(int)ConfigOffset.TCP_Addr_Mode]= TCP_Addr_Mode;
                arrayData[(int)ConfigOffset.TCP_Modbus_Addr]= TCP_Modbus_Addr;
                arrayData[(int)ConfigOffset.X1SendInterval] =((byte)X1SendInterval);
                arrayData[(int)ConfigOffset.X1SendInterval + 1] =((byte)(X1SendInterval >> 8));
                arrayData[(int)ConfigOffset.ModbusPort] =((byte)ModbusPort);
                arrayData[(int)ConfigOffset.ModbusPort + 1] = ((byte)(ModbusPort >> 8));
                arrayData[(int)ConfigOffset.X1TimeOut] =((byte)X1TimeOut);
                arrayData[(int)ConfigOffset.X1TimeOut + 1] = ((byte)(X1TimeOut >> 8));
                arrayData[(int)ConfigOffset.UDPPort] = ((byte)UDPPort);
                arrayData[(int)ConfigOffset.UDPPort + 1] = ((byte)(UDPPort >> 8));
                arrayData[(int)ConfigOffset.Mode]= Mode;
                // MAP_MODE and MAP_MODBUS_EN go to 137 and 138. DEVICE_NUM at 139 is written after
                // the description.
                arrayData[(int)ConfigOffset.MAP_MODE] = MAP_MODE;
                arrayData[(int)ConfigOffset.MAP_MODBUS_EN] = MAP_MODBUS_EN;

                // Copies up to 32 UTF-8 bytes and zeroes the rest of the slot. A longer string
                // assigned directly to Device_Desc is cut at 32 bytes, which can split a multibyte
                // character.
                buff = Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < buff.Length)
                    {
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] = buff[i];
                    }
                    else
                    {
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] = 0;
                    }
                }

                arrayData[(int)ConfigOffset.DEVICE_NUM] = DEVICE_NUM;
                // Encoding.ASCII turns non-ASCII characters into '?', and only 64 bytes fit. A
                // longer server string is cut, and a shorter one is zero-padded so that the trim
                // in ParseFromArray recovers it.
                buff = Encoding.ASCII.GetBytes(MQTT_SERVER);
                for (int i = 0; i < 64; i++)
                {
                    if (i < buff.Length)
                    {
                        arrayData[(int)ConfigOffset.MQTT_SERVER + i] = buff[i];
                    }
                    else
                    {
                        arrayData[(int)ConfigOffset.MQTT_SERVER + i] = 0;
                    }
                }
                // Written low byte first to 204 and high byte to 205, matching the decoding in
                // ParseFromArray.
                arrayData[(int)ConfigOffset.MQTT_PORT]=((byte)MQTT_PORT);
                arrayData[(int)ConfigOffset.MQTT_PORT+1]=((byte)(MQTT_PORT >>8));
                // User and password use 32-byte slots with the same copy-then-zero-pad rule as the
                // server name. Nothing here checks their length beforehand.
                buff = Encoding.ASCII.GetBytes(MQTT_USER);
                for (int i = 0; i < 32; i++)
                {
                    if (i < buff.Length)
                    {
                        arrayData[(int)ConfigOffset.MQTT_USER + i] = buff[i];
                    }
                    else
                    {
                        arrayData[(int)ConfigOffset.MQTT_USER + i] = 0;
                    }
                }
                buff = Encoding.ASCII.GetBytes(MQTT_PASSWORD);
                for (int i = 0; i < 32; i++)
                {
                    if (i < buff.Length)
                    {
                        arrayData[(int)ConfigOffset.MQTT_PASSWORD + i] = buff[i];
                    }
                    else
                    {
                        arrayData[(int)ConfigOffset.MQTT_PASSWORD + i] = 0;
                    }
                }
                // Exactly 64 and 8 bytes are copied, so DEVICE_SET and DEVICE_INTER must keep at
                // least those lengths if they are replaced.
                Array.Copy(DEVICE_SET, 0, arrayData, (int)ConfigOffset.DEVICE_SET, 64);                
                Array.Copy(DEVICE_INTER, 0, arrayData, (int)ConfigOffset.DEVICE_INTER, 8);
            }
            else
            {
                // Thrown before any write, so a short array is left untouched.
                throw new Exception("保存的数值长度不够");
            }
        }

        // 用于阀门4G设备的参数
        // 0 表示工作模式 01 表示 固化模式，design
        public ushort Device_Type =0;
        public Byte X1Prot;                     //  X1端口协议类型
        public Byte X1baud_rate;                //  X1波特率
        public Byte X1data_len;                 //  X1数据位
        public Byte X1parity;                   //  X1校验位
        public Byte X1stop_bit;                 //  X1停止位
        public Byte X1RetryCount;               //  X1从机重发次数  
        public Byte X2baud_rate;                //  X2波特率
        public Byte X2data_len;                 //  X2数据位
        public Byte X2parity;                   //  X2校验位
        public Byte X2stop_bit;                 //  X2停止位
        public Byte X3baud_rate;                //  X3波特率
        public Byte X3data_len;                 //  X3数据位
        public Byte X3parity;                   //  X3校验位
        public Byte X3stop_bit;                 //  X3停止位

        /// <summary>
        /// X1 从机模式下的通讯的周期 1-65535（MS）
        /// </summary>
        public ushort X1SendInterval = 0;

        /// <summary>
        /// Tcp地址有关的数据，0表示静态，1表示动态获取IP，1为动态获取。2表示手动输入建立。
        /// </summary>
        public Byte TCP_Addr_Mode;              //  Tcp地址模式
        /// <summary>
        /// Tcp的ID值，取值为静态模式下使用。
        /// </summary>
        public Byte TCP_Modbus_Addr;            //  Tcp地址数据，静态模式下使用
        /// <summary>
        /// Modbus TCP服务器端口
        /// </summary>
        public UInt16 ModbusPort;               //  Modbus保存
        /// <summary>
        /// X1 从机模式下读取数据的超时时间
        /// </summary>
        public ushort X1TimeOut = 0;      //从机读取区时超时时间
        /// <summary>
        /// UDP通讯端口
        /// </summary>
        public UInt16 UDPPort;                //  UDP通讯端口
        /// <summary>
        /// 工作模式 00 TCP 01 UDP 03 透传
        /// </summary>
        public Byte Mode;

        public Byte MAP_MODE;               //映射模式  三种1-启用，2-设备模式 3 自定义映射
        /// <summary>
        /// 自定义映射
        /// </summary>
        public Byte MAP_MODBUS_EN;               //映射地址
        public Byte WIFI_MODE;             //wifi 模式 1-client,2-AP
        /// <summary>
        /// 配置的组网个数
        /// </summary>
        public byte DEVICE_NUM;
        public UInt16 MQTT_PORT;          //MQTT的端口

        public String WIFI_NAME = "";
        public String WIFI_PW = "";
        public Byte WIFI_IP_MODE = 0xBF;          //DHCP 模式
        public String WIFI_IP ="192.168.10.188";
        public String WIFI_MASK = "255.255.255.0";
        public String WIFI_GATE = "192.168.10.1";

        public String MAP_LOCAL_IP = "192.168.10.180";
        public UInt16 MAP_LOCAL_PORT = 502;
        public String MAP_REMOTE_IP = "192.168.1.10";
        public UInt16 MAP_REMOTE_PORT = 502;

        public byte[] ModbusBuffer = new byte[256];
        public String MQTT_SERVER = "";
        public string MQTT_USER= "";
        public String MQTT_PASSWORD= "";

        public byte[] DEVICE_SET = new byte[64];//通过云端的信息设置
        public byte[] DEVICE_INTER = new byte[8];//IMEI 信息
    }
}
