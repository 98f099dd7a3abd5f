/*
 * Holds two sets of address, mask and gateway strings plus ZSJ_IP, a 16-bit device type and a
 * description, and converts them to and from a fixed byte layout. Dotted-quad strings are checked
 * through IpToBytes in two places: the set* properties check before a field is assigned, and
 * SaveToArray checks when it turns the strings back into bytes. ParseFromArray builds a new
 * instance from a buffer. SaveToArray writes the same offsets into a caller's buffer of at least
 * 512 bytes. A buffer can therefore be parsed, edited through the setters and saved back, and its
 * other bytes stay as they were.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class TALTETOConfig
    {
        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        public string IP2 = "";
        public string Mask2 = "";
        public string Gate2 = "";
        public ushort Device_Type = 0;
        public string Device_Desc = "";
        public string ZSJ_IP = "";

        public byte X1Prot = 0;
        public byte X1baud_rate = 0;
        public byte X1data_len = 0;
        public byte X1parity = 0;
        public byte X1stop_bit = 0;
        public byte X1RetryCount = 0;
        public byte TCP_Modbus_Addr = 0;
        public UInt16 ModbusPort = 0;

        public byte[] IpToBytes(string sip)
        {
            string[] ips = sip.Split('.');
            if (ips.Length != 4)
            {
                throw new Exception("格式错误");
            }

            byte[] data = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    data[i] = Convert.ToByte(ips[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }

            }
            return data;

        }

        /// <summary>
        /// Inverse of IpToBytes over the first four bytes; the array must hold at least four, and
        /// any bytes after them are ignored.
        /// </summary>
        public string IpToString(byte[] ips)
        {
            return string.Format("{0}.{1}.{2}.{3}", ips[0], ips[1], ips[2], ips[3]);
        }

        /// <summary>
        /// This and the other write-only set* properties call IpToBytes only to validate and
        /// discard its bytes. An invalid value therefore throws and leaves the field unchanged, and
        /// the rethrown message puts a label for the field in front of the parse message.
        /// </summary>
        public string setZSJIP
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    this.ZSJ_IP = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }

        public string setIP
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    this.IP = value;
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
                    this.Mask = value;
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
                    this.Gate = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }

        public string setIP2
        {
            set
            {
                try
                {
                    IpToBytes(value);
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
                    IpToBytes(value);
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
                    IpToBytes(value);
                    this.Gate2 = value;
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
                // The limit counts UTF-8 bytes, not characters, to match the 32-byte slot
                // SaveToArray writes: ten CJK characters at three bytes each (30) pass, eleven
                // (33) throw.
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                this.Device_Desc = value;
            }
        }

        /// <summary>
        /// Builds a new instance from a raw buffer at the offsets listed in ConfigOffset. The
        /// buffer must hold at least 134 bytes, since ZSJ_IP reads up to index 133.
        /// </summary>
        public static TALTETOConfig ParseFromArray(byte[] arrayData)
        {
            TALTETOConfig retcfg = new TALTETOConfig();
            retcfg.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            retcfg.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            retcfg.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();
            retcfg.IP2 = arrayData[88].ToString() + "." + arrayData[89].ToString() + "." + arrayData[90].ToString() + "." + arrayData[91].ToString();
            retcfg.Mask2 = arrayData[92].ToString() + "." + arrayData[93].ToString() + "." + arrayData[94].ToString() + "." + arrayData[95].ToString();
            retcfg.Gate2 = arrayData[96].ToString() + "." + arrayData[97].ToString() + "." + arrayData[98].ToString() + "." + arrayData[99].ToString();
            retcfg.ZSJ_IP = arrayData[130].ToString() + "." + arrayData[131].ToString() + "." + arrayData[132].ToString() + "." + arrayData[133].ToString();
            // Little-endian: byte 12 = 0x34 and byte 13 = 0x12 give 0x1234.
            retcfg.Device_Type = (ushort)((arrayData[13] << 8) | arrayData[12]);
            // The description slot is a fixed 32 bytes; the zero padding SaveToArray writes is
            // removed by Trim, which strips NULs at both ends.
            retcfg.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 20, 32).Trim('\0');
            return retcfg;
        }

        /// <summary>
        /// Overwrites only the byte ranges of this layout in an existing buffer. Each address
        /// string is parsed again here, so a value assigned straight to a public field instead of
        /// through its setter is first checked at this point. If one of them throws, the ranges
        /// written before it have already changed.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] bytes = null;
                bytes = IpToBytes(this.IP);
                arrayData[0] = bytes[0];
                arrayData[1] = bytes[1];
                arrayData[2] = bytes[2];
                arrayData[3] = bytes[3];
                bytes = IpToBytes(this.Mask);
                arrayData[4] = bytes[0];
                arrayData[5] = bytes[1];
                arrayData[6] = bytes[2];
                arrayData[7] = bytes[3];
                bytes = IpToBytes(this.Gate);
                arrayData[8] = bytes[0];
                arrayData[9] = bytes[1];
                arrayData[10] = bytes[2];
                arrayData[11] = bytes[3];

                bytes = IpToBytes(this.IP2);
                arrayData[88] = bytes[0];
                arrayData[89] = bytes[1];
                arrayData[90] = bytes[2];
                arrayData[91] = bytes[3];
                bytes = IpToBytes(this.Mask2);
                arrayData[92] = bytes[0];
                arrayData[93] = bytes[1];
                arrayData[94] = bytes[2];
                arrayData[95] = bytes[3];
                bytes = IpToBytes(this.Gate2);
                arrayData[96] = bytes[0];
                arrayData[97] = bytes[1];
                arrayData[98] = bytes[2];
                arrayData[99] = bytes[3];
                bytes = IpToBytes(this.ZSJ_IP);
                arrayData[130] = bytes[0];
                arrayData[131] = bytes[1];
                arrayData[132] = bytes[2];
                arrayData[133] = bytes[3];

                // Low byte first, the inverse of the read in ParseFromArray.
                arrayData[12] = (byte)(this.Device_Type);
                arrayData[13] = (byte)(this.Device_Type >> 8);

                // The description always fills exactly 32 bytes at offset 20: shorter text is
                // zero-padded and longer text is cut at 32 bytes.
                bytes = System.Text.Encoding.UTF8.GetBytes(this.Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < bytes.Length)
                    {
                        arrayData[20 + i] = bytes[i];
                    }
                    else
                    {
                        arrayData[20 + i] = 0;
                    }
                }

            }
            else
            {
                // Buffers shorter than 512 bytes are rejected before anything is written.
                throw new Exception("保存的数值长度不够");
            }
        }

        /// <summary>
        /// Byte offsets of the layout. They agree with the literal indexes in ParseFromArray and
        /// SaveToArray, so a change to one must be made in all three places.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = 4,
            GATEWAY_ADDRESS = 8,
            DEVICE_TYPE = 12,
            DEVICE_DESC = 20,
            IP_ADDRESS2 = 88,
            NETMASK_ADDRESS2 = 92,
            GATEWAY_ADDRESS2 = 96,
            ZSJ_IP = 130
        }

    }
}
