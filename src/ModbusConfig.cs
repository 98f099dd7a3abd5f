/*
 * Holds a device's network and serial-port configuration and converts it to and from a byte image
 * of at least 512 bytes. The static ParseFromArray builds a new instance from an image, decoding
 * addresses as dotted text, 2-byte values little-endian and the description as zero-padded UTF-8.
 * SaveToArray writes the same offsets back into a caller-supplied array. IpToBytes serves both the
 * set-only setIP, setMask and setGate properties, which validate text before storing it, and
 * SaveToArray, which converts the stored strings to bytes.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PriveLix
{
    public class ModbusConfig
    {

        /// <summary>
        /// 电路板地址信息
        /// </summary>
        public enum ConfigOffset
        {
            /// <summary>
            /// Values are zero-based byte indices into the configuration image. Entries are not in
            /// address order: DEVICE_DESC at 20 occupies 20–51, after the X1 bytes at 14–19.
            /// </summary>
            IP_ADDRESS = 0, //IP地址
            NETMASK_ADDRESS = 4,    //子网掩码
            GATEWAY_ADDRESS = 8,    //网关
            DEVICE_TYPE = 12,        //ushort（2）（物理偏移12）,设备型号 DEVICE_TYPE_22_6 表示使用22+6线圈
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

            /// <summary>
            /// The 2-byte entries (X1SendInterval, ModbusPort, X1TimeOut, UDPPort) store the low
            /// byte at the listed index and the high byte at the next one.
            /// </summary>
            X1SendInterval = 92,     //X1发送周期,2字节
            TCP_Addr_Mode = 94,     //  Tcp通信模式，表示模式。
            TCP_Modbus_Addr = 95,
            ModbusPort = 130,       //Modbus保存
            X1TimeOut = 132,      //从机读取区时超时时间
            UDPPort = 134,        //UDP通讯端口
            Mode = 136,           //工作模式，0-禁用，1-TCP，2-UDP,3-透传
            Stn0Mode = 137,       //表示station0的模式，0-Master，1-Slave,另外还支持西门子的软件站模式，2-MadbusMasterSoftAccess,3-MadbusSlaveSoftAccess
            Slaveid = 138,       //slave模式下modbus的id
            /// <summary>
            /// ModbusBuffer starts at 256 and spans 256 bytes, reaching index 511. That is why both
            /// directions need an array of at least 512 bytes.
            /// </summary>
            ModbusBuffer = 256,
        }
        /// <summary>
        /// 将IP字符串转换成4字节的buff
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
            byte[] ipbytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                // Parse and overflow errors from Convert.ToByte are replaced by one exception, so
                // callers see only the generic message, not which part failed.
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
        /// Addresses are kept as entered text and converted to bytes only in SaveToArray. The empty
        /// default splits into a single part and fails IpToBytes, so a new instance cannot be saved
        /// until IP, Mask and Gate are set.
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
                // The 32-byte limit matches the DEVICE_DESC slot that SaveToArray fills. It counts
                // UTF-8 bytes, not characters: ten three-byte CJK characters (30 bytes) pass, and
                // eleven (33 bytes) are rejected.
                if (Encoding.UTF8.GetBytes(value).Length > 32)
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
                    // IpToBytes is called only to validate, and its result is discarded. IP
                    // changes only when the call succeeds, so a rejected value leaves the previous
                    // address in place. The rethrown message is the field label followed by the
                    // inner message.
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
        ///格式化完整的地址数据
        /// </summary>
        /// <param name="arrayData"></param>
        /// <returns></returns>
        public static ModbusConfig ParseFromArray(byte[] arrayData)
        {
            // Nothing checks the array length first. The final copy reads up to index 511, so an
            // array shorter than 512 bytes throws and no instance is returned.
            ModbusConfig config = new ModbusConfig();
            config.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3];
            config.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            config.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            // Little-endian: byte 13 is the high byte, so 0x34 at 12 and 0x12 at 13 give 0x1234.
            config.Device_Type = (ushort)((arrayData[(int)ConfigOffset.DEVICE_TYPE + 1] << 8) | arrayData[(int)ConfigOffset.DEVICE_TYPE]);

            // Decodes the full 32-byte slot, then strips NUL characters from both ends, undoing
            // the zero padding SaveToArray adds.
            config.Device_Desc = Encoding.UTF8.GetString(arrayData, (int)ConfigOffset.DEVICE_DESC, 32).Trim('\0');
            // These literal indices equal the X1 ConfigOffset values used by SaveToArray. If the
            // enum changes, they must change with it.
            config.X1Prot = (arrayData[14]);
            config.X1baud_rate = (arrayData[15]);
            config.X1data_len = (arrayData[16]);
            config.X1parity = (arrayData[17]);
            config.X1stop_bit = (arrayData[18]);
            config.X1RetryCount = (arrayData[19]);

            config.X2baud_rate = (arrayData[(int)ConfigOffset.X2baud_rate]);
            config.X2data_len = (arrayData[(int)ConfigOffset.X2data_len]);
            config.X2parity = (arrayData[(int)ConfigOffset.X2parity]);
            config.X2stop_bit = (arrayData[(int)ConfigOffset.X2stop_bit]);
            config.X3baud_rate = (arrayData[(int)ConfigOffset.X3baud_rate]);
            config.X3data_len = (arrayData[(int)ConfigOffset.X3data_len]);
            config.X3parity = (arrayData[(int)ConfigOffset.X3parity]);
            config.X3stop_bit = (arrayData[(int)ConfigOffset.X3stop_bit]);

            config.TCP_Addr_Mode = (arrayData[(int)ConfigOffset.TCP_Addr_Mode]);
            config.TCP_Modbus_Addr = (arrayData[(int)ConfigOffset.TCP_Modbus_Addr]);
            config.X1SendInterval = (ushort)((arrayData[(int)ConfigOffset.X1SendInterval + 1] << 8) | arrayData[(int)ConfigOffset.X1SendInterval]);
            config.ModbusPort = (ushort)((arrayData[(int)ConfigOffset.ModbusPort + 1] << 8) | arrayData[(int)ConfigOffset.ModbusPort]);
            config.X1TimeOut = (ushort)((arrayData[(int)ConfigOffset.X1TimeOut + 1] << 8) | arrayData[(int)ConfigOffset.X1TimeOut]);
            config.UDPPort = (UInt16)((arrayData[(int)ConfigOffset.UDPPort + 1] << 8) | arrayData[(int)ConfigOffset.UDPPort]);
            config.Mode = (arrayData[(int)ConfigOffset.Mode]);
            config.Stn0Mode = (arrayData[(int)ConfigOffset.Stn0Mode]);
            config.Slaveid = (arrayData[(int)ConfigOffset.Slaveid]);
            // Copies into the instance's own 256-byte buffer, so the result does not share storage
            // with arrayData.
            Array.Copy(arrayData, (int)ConfigOffset.ModbusBuffer, config.ModbusBuffer, 0, 256);
            return config;
        }

        /// <summary>
        /// 保存配置型号的地址数据
        /// </summary>
        /// <param name="arrayData"></param>
        public void SaveToArray(byte[] arrayData)
        {
            // Writes only the listed offsets. Every other byte in arrayData keeps what the caller
            // put there, so saving into an image read from the device preserves the bytes this
            // class does not model.
            if (arrayData.Length >= 512)
            {
                byte[] buff = null;
                // The three addresses are converted one after another. A malformed Mask or Gate
                // therefore throws after the earlier address bytes are already written into
                // arrayData.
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

                // Low byte first, the inverse of the decoding in ParseFromArray. The cast to byte
                // keeps the low 8 bits, so 0x1234 writes 0x34 and then 0x12.
                arrayData[(int)ConfigOffset.DEVICE_TYPE] = ((byte)(Device_Type));
                arrayData[(int)ConfigOffset.DEVICE_TYPE + 1] = ((byte)(Device_Type >> 8));

                arrayData[(int)ConfigOffset.X1Prot] = X1Prot;
                arrayData[(int)ConfigOffset.X1baud_rate] = X1baud_rate;
                arrayData[(int)ConfigOffset.X1data_len] = X1data_len;
                arrayData[(int)ConfigOffset.X1parity] = X1parity;
                arrayData[(int)ConfigOffset.X1stop_bit] = X1stop_bit;
                arrayData[(int)ConfigOffset.X1RetryCount] = X1RetryCount;

                arrayData[(int)ConfigOffset.X2baud_rate] = X2baud_rate;
                arrayData[(int)ConfigOffset.X2data_len] = X2data_len;
                arrayData[(int)ConfigOffset.X2parity] = X2parity;
                arrayData[(int)ConfigOffset.X2stop_bit] = X2stop_bit;
                arrayData[(int)ConfigOffset.X3baud_rate] = X3baud_rate;
                arrayData[(int)ConfigOffset.X3data_len] = X3data_len;
                arrayData[(int)ConfigOffset.X3parity] = X3parity;
                arrayData[(int)ConfigOffset.X3stop_bit] = X3stop_bit;

                arrayData[(int)ConfigOffset.TCP_Addr_Mode] = TCP_Addr_Mode;
                arrayData[(int)ConfigOffset.TCP_Modbus_Addr] = TCP_Modbus_Addr;
                arrayData[(int)ConfigOffset.X1SendInterval] = ((byte)X1SendInterval);
                arrayData[(int)ConfigOffset.X1SendInterval + 1] = ((byte)(X1SendInterval >> 8));
                arrayData[(int)ConfigOffset.ModbusPort] = ((byte)ModbusPort);
                arrayData[(int)ConfigOffset.ModbusPort + 1] = ((byte)(ModbusPort >> 8));
                arrayData[(int)ConfigOffset.X1TimeOut] = ((byte)X1TimeOut);
                arrayData[(int)ConfigOffset.X1TimeOut + 1] = ((byte)(X1TimeOut >> 8));
                arrayData[(int)ConfigOffset.UDPPort] = ((byte)UDPPort);
                arrayData[(int)ConfigOffset.UDPPort + 1] = ((byte)(UDPPort >> 8));
                arrayData[(int)ConfigOffset.Mode] = Mode;
                arrayData[(int)ConfigOffset.Stn0Mode] = Stn0Mode;
                arrayData[(int)ConfigOffset.Slaveid] = Slaveid;
                // Copies exactly 256 bytes from ModbusBuffer, so a replacement array shorter than
                // 256 bytes makes Array.Copy throw.
                Array.Copy(ModbusBuffer, 0, arrayData, (int)ConfigOffset.ModbusBuffer, 256);

                // The description is written last and padded with zeros to 32 bytes. A string
                // assigned straight to Device_Desc that encodes to more than 32 bytes is cut at
                // byte 32, possibly inside a multibyte character.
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
            }
            else
            {
                // Thrown before anything is written, so a short array is left unchanged.
                throw new Exception("保存的数值长度不够");
            }
        }



        // 0 表示工作模式 01 表示 固化模式，design
        public ushort Device_Type = 0;
        public Byte X1Prot;                         //  X1端口协议类型
        public Byte X1baud_rate;                    //  X1波特率
        public Byte X1data_len;                     //  X1数据位
        public Byte X1parity;                       //  X1校验位
        public Byte X1stop_bit;                     //  X1停止位
        public Byte X1RetryCount;                   //  X1从机重发次数  
        public Byte X2baud_rate;                    //  X2波特率
        public Byte X2data_len;                     //  X2数据位
        public Byte X2parity;                       //  X2校验位
        public Byte X2stop_bit;                     //  X2停止位
        public Byte X3baud_rate;                    //  X3波特率
        public Byte X3data_len;                     //  X3数据位
        public Byte X3parity;                       //  X3校验位
        public Byte X3stop_bit;                     //  X3停止位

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
        public UInt16 ModbusPort;                   //  Modbus保存
        /// <summary>
        /// X1 从机模式下读取数据的超时时间
        /// </summary>
        public ushort X1TimeOut = 0;             //从机读取区时超时时间
        /// <summary>
        /// UDP通讯端口
        /// </summary>
        public UInt16 UDPPort;                      //  UDP通讯端口
        /// <summary>
        /// 工作模式 00 TCP 01 UDP 03 透传
        /// </summary>
        public Byte Mode;                           //工作模式，0-禁用，1-TCP，2-UDP,3-透传
        /// <summary>
        /// // 表示station0的模式，0-Master，1-Slave有2个子模式选择，Station0,Station0WithPlcTag 1-Slave,另外还支持西门子的软件站模式，2-MadbusMasterSoftAccess,3-MadbusSlaveSoftAccess
        /// </summary>
        public Byte Stn0Mode;
        /// <summary>
        /// 从机ID，slave模式的ID
        /// </summary>
        public Byte Slaveid;
        /// <summary>
        /// 从机模式下的读取区
        /// </summary>
        public byte[] ModbusBuffer = new byte[256];
    }
}
