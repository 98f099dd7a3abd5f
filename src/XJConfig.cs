/*
 * Converts a device configuration between a flat byte block and named fields. ParseFromArray
 * builds a new XJConfig by reading fixed indexes. It turns the three addresses into dotted-quad
 * strings, combines 16-bit values low byte first, and decodes a NUL-padded UTF-8 name. SaveToArray
 * writes the same fields back to the same indexes. The set-only properties validate a value before
 * storing it in the matching public field. IpToBytes is shared by those setters and by SaveToArray
 * to turn dotted text into four bytes. The public fields can also be assigned directly, which
 * skips that validation until SaveToArray runs.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class XJConfig
    {
        /// <summary>
        /// Byte offsets of each field in the configuration block. The values match the literal
        /// indexes used in ParseFromArray and SaveToArray, so a layout change has to be made in all
        /// three places. Offsets 14 to 19 sit before the name, and the name's 32 bytes fill 20..51.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0, // int
            NETMASK_ADDRESS = 4, // int
            GATEWAY_ADDRESS = 8, // int
            /// <summary>
            /// DEVICE_TYPE takes two bytes, 12 and 13, with the low byte at 12.
            /// </summary>
            DEVICE_TYPE = 12,
            DEVICE_DESC = 20, // 32 string

            X1Prot = 14,
            X1baud_rate = 15,
            X1data_len = 16,
            X1parity = 17,
            X1stop_bit = 18,

            X1RetryCount = 19,

            /// <summary>
            /// The second and third port settings resume at 84, right after the 32-byte name slot
            /// and the bytes between it.
            /// </summary>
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

            X1_Auto_Set = 96,
            X2_Auto_Set = 97,
            X3_Auto_Set = 98,


            /// <summary>
            /// ModbusPort, X1TimeOut and UDPPort each take two bytes, low byte first, so the
            /// highest index used by the class is 135.
            /// </summary>
            ModbusPort = 130,

            X1TimeOut = 132,

            UDPPort = 134,

        }

        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        public ushort Device_Type;
        public string Device_Desc = "";
        public byte X1Prot;
        public byte X1baud_rate;
        public byte X1data_len;
        public byte X1parity;
        public byte X1stop_bit;
        public byte X1RetryCount;

        public byte X2baud_rate;
        public byte X2data_len;
        public byte X2parity;
        public byte X2stop_bit;

        public byte X3baud_rate;
        public byte X3data_len;
        public byte X3parity;
        public byte X3stop_bit;

        public ushort X1SendInterval;
        public byte TCP_Addr_Mode;
        public byte TCP_Modbus_Addr;

        public ushort ModbusPort;
        public ushort UDPPort;

        public ushort X1TimeOut;

        public byte X1_Auto_Set;
        public byte X2_Auto_Set;
        public byte X3_Auto_Set;

        public byte[] IpToBytes(string sip)
        {
            string[] sstr = sip.Split('.');

            if (sstr.Length != 4)
            {
                throw new Exception("格式错误");
            }

            byte[] tmp = new byte[4];

            for (int i = 0; i < 4; i++)
            {
                try
                {
                    tmp[i] = Convert.ToByte(sstr[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }

            return tmp;
        }

        /// <summary>
        /// Write-only. The value is checked with IpToBytes first, so a bad address leaves IP at its
        /// old value and the exception message gets this field's label prefixed. setMask and
        /// setGate below follow the same pattern for their own fields.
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

        public string setDevice_Desc
        {
            set
            {
                // The limit counts UTF-8 bytes, not characters, to fit the 32-byte slot at offset
                // 20. Thirty-two ASCII letters pass, but eleven three-byte CJK characters (33
                // bytes) are rejected.
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }

                Device_Desc = value;
            }
        }





        /// <summary>
        /// Needs at least 136 bytes, since the highest index read is 135; a shorter array raises
        /// IndexOutOfRangeException. Returns a new instance rather than filling an existing one.
        /// </summary>
        static public XJConfig ParseFromArray(byte[] arrayData)
        {
            XJConfig _Config = new XJConfig();

            _Config.IP = arrayData[0].ToString() + "." +
                           arrayData[1].ToString() + "." +
                           arrayData[2].ToString() + "." +
                           arrayData[3].ToString();

            _Config.Mask = arrayData[4].ToString() + "." +
                           arrayData[5].ToString() + "." +
                           arrayData[6].ToString() + "." +
                           arrayData[7].ToString();

            _Config.Gate = arrayData[8].ToString() + "." +
                           arrayData[9].ToString() + "." +
                           arrayData[10].ToString() + "." +
                           arrayData[11].ToString();



            // 16-bit values are little-endian with the low byte first. For example 0x34 at 12 and
            // 0x12 at 13 give 0x1234.
            _Config.Device_Type = (ushort)((arrayData[13] << 8) | (arrayData[12]));

            // Decodes the whole 32-byte slot and trims NUL characters from both ends, which
            // removes the zero padding SaveToArray writes.
            _Config.Device_Desc = Encoding.UTF8.GetString(arrayData, 20, 32).Trim('\0');

            _Config.X1Prot = arrayData[14];
            _Config.X1baud_rate = arrayData[15];
            _Config.X1data_len = arrayData[16];
            _Config.X1parity = arrayData[17];
            _Config.X1stop_bit = arrayData[18];

            _Config.X1RetryCount = arrayData[19];



            _Config.X2baud_rate = arrayData[84];
            _Config.X2data_len = arrayData[85];
            _Config.X2parity = arrayData[86];
            _Config.X2stop_bit = arrayData[87];

            _Config.X3baud_rate = arrayData[88];
            _Config.X3data_len = arrayData[89];
            _Config.X3parity = arrayData[90];
            _Config.X3stop_bit = arrayData[91];

            _Config.TCP_Addr_Mode = arrayData[94];
            _Config.TCP_Modbus_Addr = arrayData[95];

            _Config.X1SendInterval = (ushort)((arrayData[93] << 8) | (arrayData[92]));

            // Same low-byte-first rule: 0xF6 at 130 and 0x01 at 131 give 0x01F6 = 502.
            _Config.ModbusPort = (ushort)((arrayData[131] << 8) | (arrayData[130]));

            _Config.X1TimeOut = (ushort)((arrayData[133] << 8) | (arrayData[132]));

            _Config.UDPPort = (ushort)((arrayData[135] << 8) | (arrayData[134]));

            _Config.X1_Auto_Set = arrayData[96];
            _Config.X2_Auto_Set = arrayData[97];
            _Config.X3_Auto_Set = arrayData[98];

            return _Config;
        }

        /// <summary>
        /// Writes into a caller-supplied buffer of at least 512 bytes and leaves every index not
        /// listed here unchanged. IpToBytes can throw partway through. For example, a bad Mask
        /// throws after IP has already been written to bytes 0..3, leaving the buffer partly
        /// updated.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] tmp = null;

                tmp = IpToBytes(IP);

                arrayData[0] = tmp[0];
                arrayData[1] = tmp[1];
                arrayData[2] = tmp[2];
                arrayData[3] = tmp[3];

                tmp = IpToBytes(Mask);

                arrayData[4] = tmp[0];
                arrayData[5] = tmp[1];
                arrayData[6] = tmp[2];
                arrayData[7] = tmp[3];

                tmp = IpToBytes(Gate);

                arrayData[8] = tmp[0];
                arrayData[9] = tmp[1];
                arrayData[10] = tmp[2];
                arrayData[11] = tmp[3];

                // Low byte first, mirroring ParseFromArray; the cast keeps only the lower 8 bits.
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

                arrayData[92] = (byte)X1SendInterval;
                arrayData[93] = (byte)(X1SendInterval >> 8);



                arrayData[130] = (byte)ModbusPort;
                arrayData[131] = (byte)(ModbusPort >> 8);

                arrayData[132] = (byte)X1TimeOut;
                arrayData[133] = (byte)(X1TimeOut >> 8);

                arrayData[134] = (byte)UDPPort;
                arrayData[135] = (byte)(UDPPort >> 8);

                arrayData[96] = X1_Auto_Set;
                arrayData[97] = X2_Auto_Set;
                arrayData[98] = X3_Auto_Set;


                //保存设备名称
                tmp = Encoding.UTF8.GetBytes(Device_Desc);

                // Copies at most 32 bytes and zero-fills the rest of the slot. A longer
                // Device_Desc assigned straight to the field is therefore cut at 32 bytes.
                for (int i = 0; i < 32; i++)
                {
                    if (i < tmp.Length)
                    {
                        arrayData[20 + i] = tmp[i];
                    }
                    else
                    {
                        arrayData[20 + i] = 0;
                    }
                }
            }
            else
            {
                // Reached before any byte is written, whenever the buffer is shorter than 512.
                throw new Exception("保存的数值长度不够");
            }

        }






    }





}
