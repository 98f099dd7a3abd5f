/*
 * Holds a device's network and serial-port settings and converts them to and from a flat byte
 * block. ParseFromArray reads the fixed offsets in ConfigOffset into a new instance. SaveToArray
 * writes the same layout into a caller's buffer of at least 512 bytes, so a parsed block can be
 * edited and saved back. The set* properties check string input before storing it in the public
 * fields, and SaveToArray checks the three address strings again through IpToBytes.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class KvConfig
    {
        /// <summary>
        /// Byte offsets in the block: three 4-byte IPv4 addresses at 0, 4 and 8, two 2-byte
        /// little-endian values at 12 and 14, one byte per serial setting from 16 to 26, and a
        /// 32-byte description from 27, so the layout ends at byte 58.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0x00000000,
                NETMASK_ADDRESS = 0x00000004,
                GATEWAY_ADDRESS = 0x00000008,
                DEVICE_TYPE         =   0x0000000c,
                PROTOCOL_PORT       =   0x0000000E,
                X1_AUTO         =   0x00000010,
                X1_BRATE            =   0x00000011,
                X1_DATA         =   0x00000012,
                X1_PARITY           =   0x00000013,
                X1_STOP         =   0x00000014,
                X2_AUTO         =   0x00000015,
                X2_BRATE            =   0x00000016,
                X2_DATA         =   0x00000017,
                X2_PARITY           =   0x00000018,
                X2_STOP         =   0x00000019,
                PROMODE         =   0x0000001A,
                DEVICE_DESC         =   0x0000001B
        };
        public byte[] IpToBytes(string sip)
        {
            string[] ips = sip.Split(new char[] { '.' });
            if(ips.Length!=4)
            {
                throw new Exception("格式错误");
            }
            byte[] bips = new byte[4];
            for(int i=0;i<4;i++)
            {
                try
                {
                    bips[i] = Convert.ToByte(ips[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return bips;
        }
        /// <summary>
        /// A write-only setter: the string is stored as given only if it parses, and a failure is
        /// rethrown with the field's label in front so the caller can show which field was wrong.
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
                    IpToBytes(value);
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
                    IpToBytes(value);
                    Gate = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }
        /// <summary>
        /// Takes four decimal digits as two bytes, high byte first: "0102" gives (1 &lt;&lt; 8) | 2
        /// = 258. Each half must parse as a decimal byte, so "0A01" is rejected, and any length
        /// other than 4 is rejected before parsing.
        /// </summary>
        public string setDevice_Type
        {
            set
            {
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }
                try
                {
                    Device_Type = (ushort)(Convert.ToByte(value.Substring(0, 2)) << 8);
                    Device_Type |= Convert.ToByte(value.Substring(2, 2));
                }
                catch
                {
                    throw new Exception("设备类型错误");
                }
                
            }
        }
        /// <summary>
        /// The limit counts UTF-8 bytes, not characters, to match the 32-byte field that
        /// SaveToArray writes. A non-ASCII character takes 2 to 4 bytes, so fewer than 32 such
        /// characters fit.
        /// </summary>
        public string setDevice_Desc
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
        /// The array must reach byte 58, the end of the description. There is no length check, so a
        /// shorter array throws while it is being read.
        /// </summary>
        public static KvConfig ParseFromArray(byte[] arrayData)
        {
            KvConfig config = new KvConfig();
            config.IP = arrayData[(int)ConfigOffset.IP_ADDRESS] +"."+arrayData[(int)ConfigOffset.IP_ADDRESS+1].ToString()+"."+arrayData[(int)ConfigOffset.IP_ADDRESS+2].ToString()+"."+arrayData[(int)ConfigOffset.IP_ADDRESS+3].ToString();
            config.Mask = arrayData[(int)ConfigOffset.NETMASK_ADDRESS] + "." + arrayData[(int)(ConfigOffset.NETMASK_ADDRESS + 1)].ToString() + "." + arrayData[(int)(ConfigOffset.NETMASK_ADDRESS + 2)].ToString() + "." + arrayData[(int)(ConfigOffset.NETMASK_ADDRESS + 3)].ToString();
            config.Gate = arrayData[(int)ConfigOffset.GATEWAY_ADDRESS] + "." + arrayData[(int)(ConfigOffset.GATEWAY_ADDRESS + 1)].ToString() + "." + arrayData[(int)(ConfigOffset.GATEWAY_ADDRESS + 2)].ToString() + "." + arrayData[(int)(ConfigOffset.GATEWAY_ADDRESS + 3)].ToString();
            // Two-byte values are little-endian: the bytes 0x02, 0x01 at offsets 12 and 13 give
            // 0x0102, the same value setDevice_Type builds from "0102".
            config.Device_Type =(ushort)((arrayData[(int)ConfigOffset.DEVICE_TYPE+1]<<8)|arrayData[(int)ConfigOffset.DEVICE_TYPE]);
            config.Protocol_port = (ushort)((arrayData[(int)ConfigOffset.PROTOCOL_PORT + 1] << 8) | arrayData[(int)ConfigOffset.PROTOCOL_PORT]);
            config.X1_auto = arrayData[(int)ConfigOffset.X1_AUTO];
            config.X1_brate = arrayData[(int)ConfigOffset.X1_BRATE];
            config.X1_data = arrayData[(int)ConfigOffset.X1_DATA];
            config.X1_parity = arrayData[(int)ConfigOffset.X1_PARITY];
            config.X1_stop = arrayData[(int)ConfigOffset.X1_STOP];
            config.X2_auto = arrayData[(int)ConfigOffset.X2_AUTO];
            config.X2_brate = arrayData[(int)ConfigOffset.X2_BRATE];
            config.X2_data = arrayData[(int)ConfigOffset.X2_DATA];
            config.X2_parity = arrayData[(int)ConfigOffset.X2_PARITY];
            config.X2_stop = arrayData[(int)ConfigOffset.X2_STOP];
            config.Promode = arrayData[(int)ConfigOffset.PROMODE];
            // The 32 description bytes are decoded as UTF-8, and the zero padding that SaveToArray
            // writes is trimmed from both ends.
            config.Device_Desc = Encoding.UTF8.GetString(arrayData, (int)ConfigOffset.DEVICE_DESC, 32).Trim(('\0'));
            return config;
        }
        /// <summary>
        /// Writes each field at its ConfigOffset position and leaves every other byte of the buffer
        /// as it was. A buffer under 512 bytes is refused before anything is written. Writes happen
        /// in order, so if IpToBytes throws on the mask or gateway, the bytes already written for
        /// the earlier address stay in place.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {

                byte[] b = null;
                
                b=IpToBytes(IP);
                arrayData[(int)ConfigOffset.IP_ADDRESS] = b[0];
                arrayData[(int)(ConfigOffset.IP_ADDRESS+1)] = b[1];
                arrayData[(int)(ConfigOffset.IP_ADDRESS + 2)] = b[2];
                arrayData[(int)(ConfigOffset.IP_ADDRESS + 3)] = b[3];

                b = IpToBytes(Mask);
                arrayData[(int)(ConfigOffset.NETMASK_ADDRESS)] = b[0];
                arrayData[(int)(ConfigOffset.NETMASK_ADDRESS + 1)] = b[1];
                arrayData[(int)(ConfigOffset.NETMASK_ADDRESS + 2)] = b[2];
                arrayData[(int)(ConfigOffset.NETMASK_ADDRESS + 3)] = b[3];

                b = IpToBytes(Gate);
                arrayData[(int)(ConfigOffset.GATEWAY_ADDRESS)] = b[0];
                arrayData[(int)(ConfigOffset.GATEWAY_ADDRESS + 1)] = b[1];
                arrayData[(int)(ConfigOffset.GATEWAY_ADDRESS + 2)] = b[2];
                arrayData[(int)(ConfigOffset.GATEWAY_ADDRESS + 3)] = b[3];

                // The low byte goes first, so a type entered as "0102" is stored as 0x02, 0x01.
                arrayData[(int)(ConfigOffset.DEVICE_TYPE)] =(byte) Device_Type;
                arrayData[(int)(ConfigOffset.DEVICE_TYPE+1)]  = (byte)(Device_Type >>8);

                arrayData[(int)(ConfigOffset.PROTOCOL_PORT)] = (byte)Protocol_port;
                arrayData[(int)(ConfigOffset.PROTOCOL_PORT + 1)] = (byte)(Protocol_port >> 8);

                arrayData[(int)(ConfigOffset.X1_AUTO)] =X1_auto;
                arrayData[(int)(ConfigOffset.X1_BRATE)] = X1_brate;
                arrayData[(int)(ConfigOffset.X1_DATA)] = X1_data;
                arrayData[(int)(ConfigOffset.X1_PARITY)] = X1_parity;
                arrayData[(int)(ConfigOffset.X1_STOP)] = X1_stop;

                arrayData[(int)(ConfigOffset.X2_AUTO)] = X2_auto;
                arrayData[(int)(ConfigOffset.X2_BRATE)] = X2_brate;
                arrayData[(int)(ConfigOffset.X2_DATA)] = X2_data;
                arrayData[(int)(ConfigOffset.X2_PARITY)] = X2_parity;
                arrayData[(int)(ConfigOffset.X2_STOP)] = X2_stop;

                arrayData[(int)(ConfigOffset.PROMODE)] = Promode;

                // Only the first 32 bytes of the description are copied. A shorter description is
                // padded with zeros so no text from an earlier save remains.
                b = Encoding.UTF8.GetBytes(Device_Desc);
                for(int i=0;i<32;i++)
                {
                    if (i < b.Length)
                    {
                        arrayData[(int)(ConfigOffset.DEVICE_DESC+i)] = b[i];
                    }
                    else
                    {
                        arrayData[(int)(ConfigOffset.DEVICE_DESC + i)] = (byte)0;
                    }
                }
            }
            else
            {
                throw new Exception("保存的数值长度不够");
            }
            
        }

        /// <summary>
        /// These defaults apply to an instance built directly; ParseFromArray overwrites every
        /// field. The address strings start empty, which IpToBytes rejects, so they need values
        /// before SaveToArray.
        /// </summary>
        public string IP="";
        public string Mask = "";
        public string Gate = "";
        public UInt16 Protocol_port = 7000;
        public byte X1_auto = 1;
        public byte X1_data = 1;
        public byte X1_parity = 2;
        public byte X1_stop = 1;
        public byte X2_auto = 1;
        public byte X2_data = 8;
        public byte X2_parity = 2;
        public byte X2_stop = 1;
        public byte Promode;
        public byte X1_brate;
        public byte X2_brate;
        public UInt16 Device_Type;
        public string Device_Desc = "";
    }
}
