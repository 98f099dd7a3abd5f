/*
 * Holds a device's network and serial settings and converts them to and from a fixed byte image
 * whose field positions are given by ConfigOffset. ParseFromArray builds a new instance from an
 * image. SaveToArray writes an instance back into a caller-supplied buffer of at least 512 bytes
 * and touches only the mapped positions. The write-only set properties check text before storing
 * it, while the public fields accept any value directly. IpToBytes is used both by the address
 * setters, for checking, and by SaveToArray, for encoding, so an address assigned straight to a
 * field is only checked when saved.
 */
using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// 偏移位置
    /// </summary>
    public class SytelixConfig
    {
        /// <summary>
        /// Byte offsets into the configuration image. Multi-byte values are little-endian, and each
        /// address takes four bytes. VAR_CONFIG spans 256 bytes and ends exactly at 0x1A0, where
        /// DEVICE_DESC's 32 bytes start, so parsing needs at least 0x1C0 (448) bytes.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0x00,
            NETMASK_ADDRESS = 0x04,
            GATEWAY_ADDRESS = 0x08,

            DEVICE_TYPE = 0x0C,
            DATA_MODBUS_OFFSET = 0x0E,

            X1_AUTO = 0x10,
            X1_BRATE = 0x11,
            X1_DATA = 0x12,
            X1_PARITY = 0x13,
            X1_STOP = 0x54,

            VAR_NUM = 0x55,
            Void_Time = 0x56,
            Time_Out = 0x58,

            Modbus_Slave_Id = 0x5a,
            X3_brate = 0x5b,
            X3_data = 0x5c,
            X3_parity = 0x5d,
            X3_stop = 0x5e,

            VAR_CONFIG = 0xA0,

            DEVICE_DESC = 0x1A0,
        }

        public ushort Data_Modbus_0ffset = 0;
        

        /// <summary>
        /// Dotted-quad text. Assigning these fields directly skips the check, which then first runs
        /// in SaveToArray. The empty default makes SaveToArray throw until a valid address is set.
        /// </summary>
        public string IP = "";

        public string Mask = "";

        public string Gate = "";

        public byte[] IpToBytes(string sip)
        {
            string[] bytes = sip.Split('.');
            if (bytes.Length != 4)
            {
                // 格式错误
                throw new Exception("格式错误");
            }

            byte[] ret = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    ret[i] = Convert.ToByte(bytes[i]);
                }
                catch
                {
                    // 格式错误
                    throw new Exception("格式错误");
                }
            }
            return ret;
        }

        /// <summary>
        /// Calls IpToBytes only to check the value, then stores the original text. On failure IP
        /// keeps its old value and the message is prefixed with the field name. The mask and
        /// gateway setters below work the same way.
        /// </summary>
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
                    throw new Exception("IP地址:"+ e.Message);
                }
            }
        }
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
        /// The four characters form two decimal halves that become the high and low byte: "3003"
        /// gives (30&lt;&lt;8)|3 = 7683 (0x1E03). A wrong length, or a half that is non-numeric or
        /// outside 0–255, throws the same device-type error.
        /// </summary>
        public string setDevice_Type
        {
            set
            {
                // "3003";
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }
                try
                {
                    Device_Type = (ushort)(Convert.ToByte(value.Substring(0, 2))<<8);
                    Device_Type |= Convert.ToByte(value.Substring(2, 2));
                }
                catch
                {
                    throw new Exception("设备类型错误");
                }

            }
        }

        public byte Modbus_Slave_Id = 1;//406X MODBUS从站系统 默认为1 

        public byte X1_auto = 1;//X1 自动发送
        public byte X1_brate = 0;  // 4800
        public byte X1_data = 0;//X1 数据位
        public byte X1_parity = 1;//X1 校验方式
        public byte X1_stop = 1;//X1 停止位

        public byte Var_Num = 0;//配置的多变量寄存器数量   实时收集OPC 测点物理地址 1-64个 被选中的物理地址

        public byte X3_brate = 0;  //X3 波特率 0-4  4800 9600 19200 38400 115200
        public byte X3_data = 1;//X3 数据位  X3默认配置 无校验 8位数据位 1位停止位
        public byte X3_parity = 0;//X3 校验方式
        public byte X3_stop = 0;//X3 停止位


        public ushort Void_Time = 0;//空闲时间
        public byte Time_Out = 0;//超时发送



        /// <summary>
        /// Copied verbatim as the 256 bytes starting at VAR_CONFIG. It must stay at least 256 bytes
        /// long, or the Array.Copy in SaveToArray throws.
        /// </summary>
        public byte[] Var_Config = new byte[256];//点号*2个字节 如配置收集 40001 41001  00000001H 00000401H      点号为10允许1个数据块发送多少点 10个字节0x1 开头  后面是40001 41001的地址 设备侧采用广播的方式克以直接更改UDP发送包里面的内容

        public string Device_Desc = "";//封装在发送的数据包的最后 最大31个字节描述 还需增加端口号 用作增加设备个数

        /// <summary>
        /// Stored little-endian at DEVICE_TYPE, so 0x1E03 is written as 0x03 followed by 0x1E.
        /// </summary>
        public ushort Device_Type = 0;
        public string setDevice_Desc
        {
            set
            {
                // The limit counts UTF-8 bytes, not characters, to match the 32-byte DEVICE_DESC
                // slot. A value of exactly 32 bytes fits but leaves no NUL after it in the image.
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }


        public static SytelixConfig ParseFromArray(byte[] arrayData)
        {
            SytelixConfig config = new SytelixConfig();
            config.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            config.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            config.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();

            config.Device_Type = (ushort)(arrayData[((int)ConfigOffset.DEVICE_TYPE) + 1] << 8 | arrayData[((int)ConfigOffset.DEVICE_TYPE) ]);

            config.Var_Num = arrayData[((int)ConfigOffset.VAR_NUM)];
            config.X1_auto = arrayData[((int)ConfigOffset.X1_AUTO)];
            config.X1_brate = arrayData[((int)ConfigOffset.X1_BRATE)];
            config.X1_data = arrayData[((int)ConfigOffset.X1_DATA)];
            config.X1_parity = arrayData[((int)ConfigOffset.X1_PARITY)];
            config.X1_stop = arrayData[((int)ConfigOffset.X1_STOP)];
            {
                // Little-endian: 0x2C at 0x56 and 0x01 at 0x57 give 0x012C = 300.
                config.Void_Time = (ushort)(arrayData[((int)ConfigOffset.Void_Time)] | (arrayData[((int)ConfigOffset.Void_Time) + 1] << 8));
                config.Time_Out = arrayData[((int)ConfigOffset.Time_Out)];
                config.Data_Modbus_0ffset = (ushort)(arrayData[((int)ConfigOffset.DATA_MODBUS_OFFSET) ] | (arrayData[((int)ConfigOffset.DATA_MODBUS_OFFSET) + 1] << 8));
            }
            
            config.X3_brate = arrayData[((int)ConfigOffset.X3_brate)];
            config.X3_data = arrayData[((int)ConfigOffset.X3_data)];
            config.X3_parity = arrayData[((int)ConfigOffset.X3_parity)];
            config.X3_stop = arrayData[((int)ConfigOffset.X3_stop)];
            config.Modbus_Slave_Id = arrayData[((int)ConfigOffset.Modbus_Slave_Id)];

            Array.Copy(arrayData, (int)ConfigOffset.VAR_CONFIG, config.Var_Config, 0, 256);
            // Decodes the whole 32-byte slot and trims NULs from both ends, which removes the zero
            // padding that SaveToArray writes.
            config.Device_Desc = Encoding.UTF8.GetString(arrayData, (int)ConfigOffset.DEVICE_DESC, 32).Trim('\0');

            return config;
        }
        /// <summary>
        /// Buffers shorter than 512 bytes are rejected before anything is written. All other bytes
        /// keep whatever the caller supplied. IP, Mask and Gate are encoded in that order, so an
        /// invalid later address throws after the earlier ones are already in the buffer.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {

                byte[] b = null;
                // ip
                b = IpToBytes(IP);
                arrayData[((int)ConfigOffset.IP_ADDRESS)] = b[0];
                arrayData[((int)ConfigOffset.IP_ADDRESS) + 1] = b[1];
                arrayData[((int)ConfigOffset.IP_ADDRESS) + 2] = b[2];
                arrayData[((int)ConfigOffset.IP_ADDRESS) + 3] = b[3];
                // mask
                b = IpToBytes(Mask);
                arrayData[((int)ConfigOffset.NETMASK_ADDRESS)] = b[0];
                arrayData[((int)ConfigOffset.NETMASK_ADDRESS) + 1] = b[1];
                arrayData[((int)ConfigOffset.NETMASK_ADDRESS) + 2] = b[2];
                arrayData[((int)ConfigOffset.NETMASK_ADDRESS) + 3] = b[3];
                // gate
                b = IpToBytes(Gate);
                arrayData[((int)ConfigOffset.GATEWAY_ADDRESS)] = b[0];
                arrayData[((int)ConfigOffset.GATEWAY_ADDRESS) + 1] = b[1];
                arrayData[((int)ConfigOffset.GATEWAY_ADDRESS) + 2] = b[2];
                arrayData[((int)ConfigOffset.GATEWAY_ADDRESS) + 3] = b[3];

                // Device_Type
                arrayData[((int)ConfigOffset.DEVICE_TYPE)] = (byte)(Device_Type);
                arrayData[((int)ConfigOffset.DEVICE_TYPE) + 1] = (byte)((Device_Type) >> 8);
                // offfset
                arrayData[((int)ConfigOffset.DATA_MODBUS_OFFSET)] = (byte)(Data_Modbus_0ffset);
                arrayData[((int)ConfigOffset.DATA_MODBUS_OFFSET) + 1] = (byte)((Data_Modbus_0ffset) >> 8);

                arrayData[((int)ConfigOffset.VAR_NUM)] = Var_Num;
                arrayData[((int)ConfigOffset.X1_AUTO)] = X1_auto;
                arrayData[((int)ConfigOffset.X1_BRATE)] = X1_brate;
                arrayData[((int)ConfigOffset.X1_DATA)] = X1_data;
                arrayData[((int)ConfigOffset.X1_PARITY)] = X1_parity;
                arrayData[((int)ConfigOffset.X1_STOP)] = X1_stop;

                arrayData[((int)ConfigOffset.Void_Time)] = (byte)(Void_Time);
                arrayData[((int)ConfigOffset.Void_Time) + 1] = (byte)((Void_Time) >> 8);
                arrayData[((int)ConfigOffset.Time_Out)] = Time_Out;

                arrayData[((int)ConfigOffset.X3_brate)] = X3_brate;
                arrayData[((int)ConfigOffset.X3_data)] = X3_data;
                arrayData[((int)ConfigOffset.X3_parity)] = X3_parity;
                arrayData[((int)ConfigOffset.X3_stop)] = X3_stop;
                arrayData[((int)ConfigOffset.Modbus_Slave_Id)] = Modbus_Slave_Id;


                Array.Copy(Var_Config, 0, arrayData, (int)ConfigOffset.VAR_CONFIG, 256);

                b = Encoding.UTF8.GetBytes(Device_Desc);
                // Always fills all 32 bytes, text first and then zeros, so a shorter description
                // clears the rest of an older, longer one. Bytes beyond 32 are dropped, which can
                // split a multi-byte character if Device_Desc was assigned directly.
                for (int i = 0; i < 32; i++)
                {
                    if (i < b.Length)
                    {
                        arrayData[((int)ConfigOffset.DEVICE_DESC) + i] = b[i];
                    }
                    else
                    {
                        arrayData[((int)ConfigOffset.DEVICE_DESC) + i] = 0x00;
                    }
                }




            }
            else
            {
                throw new Exception("保存的数值长度不够");
            }
        }
    }
}
