using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// Device configuration block that ParseFromArray reads and SaveToArray writes at fixed byte
    /// offsets. Addresses are kept as dotted strings and converted to bytes only when saving.
    /// </summary>
    public class CpConfig
    {
        #region 枚举定义
        /// <summary>
        /// Byte offsets into the configuration block, not listed in offset order. The description
        /// covers 0x14–0x33, and the serial settings resume at 0x54.
        /// </summary>
        public enum ConfigOffset
        {
            /// <summary>
            /// Ip地址 - 偏移量首地址 （4字节） - 192.168.1.1  bytes[0]=192; bytes[1]=168; bytes[2]=1;  bytes[3]=1
            /// </summary>
            IP_ADDRESS = 0,

            /// <summary>
            /// 子网掩码 - 偏移量首地址 （4字节）
            /// </summary>
            NETMASK_ADDRESS = 0x04,

            /// <summary>
            /// 默认网关 - 偏移量首地址 （4字节）
            /// </summary>
            GATEWAY_ADDRESS = 0x08,

            /// <summary>
            /// 设备类型 - 偏移量首地址 （2字节）
            /// </summary>
            DEVICE_TYPE = 0x0C,




            /// <summary>
            /// 通讯协议 - 偏移量首地址 （1字节）
            /// </summary>
            PROTOCOL_MODE = 0x0E,

            /// <summary>
            /// PLC类型 - 偏移量首地址 （1字节）
            /// </summary>
            PLC_UNIT = 0x0F,

            /// <summary>
            /// 本地通讯端口 - 偏移量首地址 （2字节）
            /// </summary>
            PROTOCOL_PORT = 0x5B,

            /// <summary>
            /// RS232   - uint8	是否自动波特率
            /// </summary>
            X1_AUTO = 0x10,

            /// <summary>
            /// RS232   - uint8	波特率
            /// </summary>
            X1_BRATE = 0x11,

            /// <summary>
            /// RS232   - uint8	数据位
            /// </summary>
            X1_DATA = 0x12,

            /// <summary>
            /// RS232   - uint8	校验位
            /// </summary>
            X1_PARITY = 0x13,

            /// <summary>
            /// RS232   - uint8	停止位
            /// </summary>
            X1_STOP = 0x54,

            /// <summary>
            /// RS422\485    - uint8	是否自动波特率
            /// </summary>
            X2_AUTO = 0x55,

            /// <summary>
            /// RS422\485    - uint8	波特率
            /// </summary>
            X2_BRATE = 0x56,

            /// <summary>
            /// RS422\485    - uint8	数据位
            /// </summary>
            X2_DATA = 0x57,

            /// <summary>
            /// RS422\485    - uint8	校验位
            /// </summary>
            X2_PARITY = 0x58,

            /// <summary>
            /// RS422\485    - uint8	停止位
            /// </summary>
            X2_STOP = 0x59,

            /// <summary>
            /// Single byte at 0x5A, used for X2_unit by both ParseFromArray and SaveToArray.
            /// </summary>
            X2_UNIT = 0x5A,

            /// <summary>
            /// UDP\TCP 单元号  - uint8
            /// </summary>
            NET_UNIT = 0x5D,

            /// <summary>
            /// Cp是否忽略modbusID
            /// </summary>
            IcnoreModbusID = 0x5E,

            /// <summary>
            /// Cp是否Hostlink采用交替模式
            /// </summary>
            X2HostlinkCmode = 0x5F,
            /// <summary>
            /// 1系间隔,只读
            /// </summary>
            x1_interval = 0x60,

            /// <summary>
            /// 设备名称 - 偏移量首地址 （32字节）
            /// </summary>
            DEVICE_DESC = 0x14,



        }
        #endregion


        #region 内部变量设置项目
        /// <summary>
        /// 通讯协议
        /// </summary>
        public byte Protocol_mode;

        /// <summary>
        /// RS232 波特率
        /// </summary>
        public byte X1_brate;

        /// <summary>
        /// RS232 数据位
        /// </summary>
        public byte X1_data;

        /// <summary>
        /// RS422\485 波特率
        /// </summary>
        public byte X2_brate;

        /// <summary>
        /// RS422\485 数据位
        /// </summary>
        public byte X2_data;

        /// <summary>
        /// RS422\485 单元号
        /// </summary>
        public byte X2_unit;

        /// <summary>
        /// Cp是否忽略modbusID
        /// </summary>
        public byte IcnoreModbusId;

        /// <summary>
        /// Cp是否Hostlink采用交替模式
        /// </summary>
        public byte X2HostlinkCmode;

        /// <summary>
        /// 1系间隔,只读
        /// </summary>
        public ushort x1_interval;

        /// <summary>
        /// 设备类型
        /// </summary>
        public ushort Device_Type;

        /// <summary>
        /// Ip地址 - 偏移量首地址 （4字节） - 192.168.1.1  bytes[0]=192; bytes[1]=168; bytes[2]=1;  bytes[3]=1
        /// </summary>
        public string IP = "";

        /// <summary>
        /// 子网掩码 - 偏移量首地址 （4字节）
        /// </summary>
        public string Mask = "";

        /// <summary>
        /// 默认网关 - 偏移量首地址 （4字节）
        /// </summary>
        public string Gate = "";

        /// <summary>
        /// PLC类型 - 偏移量首地址 （1字节）
        /// </summary>
        public byte Plc_unit = 1;
        /// <summary>
        /// 本地通讯端口 - 偏移量首地址 （2字节）
        /// </summary>
        public ushort Protocol_port = 9600;

        /// <summary>
        /// 是否自动波特率
        /// </summary>
        public byte X1_auto = 1;

        /// <summary>
        /// 校验位
        /// </summary>
        public byte X1_parity = 1;

        /// <summary>
        /// 停止位
        /// </summary>
        public byte X1_stop = 1;



        /// <summary>
        /// RS422\485    - uint8	是否自动波特率
        /// </summary>
        public byte X2_auto = 1;

        /// <summary>
        /// RS422\485   - uint8	校验位
        /// </summary>
        public byte X2_parity = 1;

        /// <summary>
        /// RS422\485   - uint8	停止位
        /// </summary>
        public byte X2_stop = 1;

        /// <summary>
        /// UDP\TCP 单元号  - uint8
        /// </summary>
        public byte Net_unit = 1;

        /// <summary>
        /// 设备名称 - 偏移量首地址 （32字节）
        /// </summary>
        public string Device_Desc = "";


        #endregion

        #region public方法
        /// <summary>
        /// IP字符串转为4字节数组
        /// </summary>
        /// <param name="sip"></param>
        /// <returns></returns>
        public byte[] IpToBytes(string sip)
        {
            string[] parts = sip.Split('.');
            if (parts.Length != 4) throw new System.Exception("格式错误");

            byte[] bytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    bytes[i] = Convert.ToByte(parts[i]);
                }
                catch
                {
                    throw new System.Exception("格式错误");
                }
            }
            return bytes;
        }
        #endregion

        #region public属性
        /// <summary>
        /// 设置IP ,转为保存字符串
        /// </summary>
        public string setIP
        {
            set
            {
                try
                {
                    // The parsed bytes are discarded; this call only validates, and the original
                    // string is kept. On failure IP is left unchanged and the message gets the
                    // IP地址: prefix.
                    IpToBytes(value);
                    this.IP = value;
                }
                catch (System.Exception err)
                {
                    throw new System.Exception("IP地址:" + err.Message);
                }
            }
        }

        /// <summary>
        /// 设置掩码且转为保存格式
        /// </summary>
        public string setMask
        {
            set
            {
                try
                {
                    // Same validate-then-store pattern as setIP; Mask is unchanged on failure.
                    IpToBytes(value);
                    this.Mask = value;
                }
                catch (System.Exception err)
                {
                    throw new System.Exception("子网掩码:" + err.Message);
                }
            }
        }

        /// <summary>
        /// 设置网关
        /// </summary>
        public string setGate
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    this.Gate = value;
                }
                catch (System.Exception err)
                {
                    throw new System.Exception("默认网关:" + err.Message);
                }
            }
        }


        /// <summary>
        /// 设备类型
        /// </summary>
        public string setDevice_Type
        {
            set
            {
                // A null value throws NullReferenceException here, not the 设备类型错误 exception.
                if (value.Length != 4) throw new System.Exception("设备类型错误");

                try
                {
                    // The four characters are two decimal pairs, not hex: the first pair becomes
                    // the high byte and the second the low byte, so "1203" gives 12 << 8 | 3 =
                    // 0x0C03. If the second pair fails to parse, the high byte has already been
                    // stored in Device_Type.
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
        /// 设备描述
        /// </summary>
        public string setDevice_Desc
        {
            set
            {
                // The limit counts UTF-8 bytes, not characters, matching the 32-byte field written
                // by SaveToArray. A CJK character takes three of the 32.
                if (Encoding.UTF8.GetBytes(value).Length > 32) throw new System.Exception("设备名称超过32字节,请确认后再试");
                Device_Desc = value;
            }
        }

        #endregion



        #region 静态方法
        /// <summary>
        /// 字节数组转换为CP配置信息
        /// </summary>
        /// <param name="arrayData"></param>
        /// <returns></returns>
        public static CpConfig ParseFromArray(byte[] arrayData)
        {
            // Offsets here are literals, not ConfigOffset values, so moving an enum member moves
            // neither this parse nor SaveToArray. The highest index read is 97, so an array
            // shorter than 98 bytes throws IndexOutOfRangeException.
            CpConfig cpInfo = new CpConfig();
            cpInfo.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3];
            cpInfo.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            cpInfo.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];

            // Two-byte fields are little-endian, with the lower offset holding the low byte. A
            // Protocol_port of 9600 (0x2580) is stored as 0x80 at 91 and 0x25 at 92.
            cpInfo.Device_Type = (ushort)(arrayData[13] << 8 | arrayData[12]);
            cpInfo.Protocol_port = (ushort)(arrayData[92] << 8 | arrayData[91]);
            cpInfo.x1_interval = (ushort)(arrayData[97] << 8 | arrayData[96]);

            cpInfo.Protocol_mode = arrayData[0x0E];
            cpInfo.X1_auto = arrayData[0x10];
            cpInfo.X1_brate = arrayData[0x11];
            cpInfo.X1_data = arrayData[0x12];
            cpInfo.X1_parity = arrayData[0x13];
            cpInfo.X1_stop = arrayData[0x54];
            cpInfo.X2_auto = arrayData[0x55];
            cpInfo.X2_brate = arrayData[0x56];
            cpInfo.X2_data = arrayData[0x57];
            cpInfo.X2_parity = arrayData[0x58];
            cpInfo.X2_stop = arrayData[0x59];
            cpInfo.X2_unit = arrayData[0x5A];
            cpInfo.Net_unit = arrayData[0x5D];
            // The name spans the 32 bytes 0x14–0x33. Trim removes NULs from both ends, so the zero
            // padding written by SaveToArray does not come back as part of the name.
            cpInfo.Device_Desc = Encoding.UTF8.GetString(arrayData, 0x14, 0x20).Trim('\0');

            cpInfo.Plc_unit = arrayData[0x0F];

            cpInfo.IcnoreModbusId = arrayData[0x5E];
            // Any value other than 1 is read back as 0, so after parsing this field is always 0 or
            // 1.
            if (cpInfo.IcnoreModbusId != 1) cpInfo.IcnoreModbusId = 0;
            cpInfo.X2HostlinkCmode = arrayData[0x5F];
            return cpInfo;
        }

        /// <summary>
        /// cp信息 保存到数组中
        /// </summary>
        /// <param name="arrayData"></param>
        public void SaveToArray(byte[] arrayData)
        {
            // Only the offsets below are written. Bytes 0x34–0x53 and everything past 97 keep
            // whatever the buffer already held. The 512-byte minimum is larger than the 98 bytes
            // actually touched.
            if (arrayData.Length >= 512)
            {
                byte[] source = null;
                // IP, Mask and Gate must already hold dotted quads. With their default empty
                // string IpToBytes throws. If Mask or Gate fails, the bytes of the earlier
                // addresses have already been written.
                source = IpToBytes(IP);

                arrayData[0] = source[0];
                arrayData[1] = source[1];
                arrayData[2] = source[2];
                arrayData[3] = source[3];
                source = IpToBytes(Mask);


                arrayData[4] = source[0];
                arrayData[5] = source[1];
                arrayData[6] = source[2];
                arrayData[7] = source[3];
                source = IpToBytes(Gate);

                arrayData[8] = source[0];
                arrayData[9] = source[1];
                arrayData[10] = source[2];
                arrayData[11] = source[3];

                arrayData[12] = (byte)(Device_Type);
                arrayData[13] = (byte)(Device_Type >> 8);
                arrayData[91] = (byte)(Protocol_port);
                arrayData[92] = (byte)(Protocol_port >> 8);
                // Offset 93 is NET_UNIT (0x5D), right after the two port bytes 0x5B–0x5C.
                arrayData[93] = Net_unit;
                arrayData[96] = (byte)(x1_interval);
                arrayData[97] = (byte)(x1_interval >> 8);

                arrayData[0x0E] = Protocol_mode;
                arrayData[0x10] = X1_auto;
                arrayData[0x11] = X1_brate;
                arrayData[0x12] = X1_data;
                arrayData[0x13] = X1_parity;
                arrayData[0x54] = X1_stop;
                arrayData[0x55] = X2_auto;
                arrayData[0x56] = X2_brate;
                arrayData[0x57] = X2_data;
                arrayData[0x58] = X2_parity;
                arrayData[0x59] = X2_stop;
                arrayData[0x5A] = X2_unit;

                arrayData[0x0F] = Plc_unit;

                arrayData[0x5E] = IcnoreModbusId;
                arrayData[0x5F] = X2HostlinkCmode;

                // Only the first 32 encoded bytes are copied, and the rest of the field is
                // zero-filled. Assigning Device_Desc directly skips the 32-byte check in
                // setDevice_Desc, so a longer name is cut at byte 32.
                source = Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < source.Length)
                        arrayData[0x14 + i] = source[i];
                    else
                        arrayData[0x14 + i] = 0x00;
                }

            }
            else
                throw new System.Exception("保存的数值长度不够");

        }
        #endregion
    }

}
