/*
 * Holds the device's network and serial-port settings and maps them to and from a 512-byte image
 * at fixed offsets. ParseFromArray builds a new instance from the image, and SaveToArray writes
 * the fields back into an array the caller supplies. Multi-byte numbers are stored low byte first.
 * The set-only properties check their value before assigning it and add a field label to any
 * error. SaveToArray writes nothing to bytes 52-83, 96-129 and 137-255, so those keep whatever the
 * caller's array already held.
 */
using System;
using System.Text;
namespace PriveLix
{
    public class HaitianConfig
    {
        public ushort Device_Type;
        public string IP = "";
        /// <summary>
        /// IpToBytes runs first, so on bad input IP keeps its old value and the error gets the
        /// IP-address label.
        /// </summary>
        public string setIP
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    this.IP = value;
                }
                catch (Exception e)
                {
                    throw new Exception("IP地址:" + e.Message);
                }
            }
        }
        public string Mask = "";
        /// <summary>
        /// Same check as setIP, with the subnet-mask label.
        /// </summary>
        public string setMask
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    this.Mask = value;
                }
                catch (Exception e)
                {
                    throw new Exception("子网掩码:" + e.Message);
                }
            }
        }

        public string Gate = "";
        /// <summary>
        /// Same check as setIP, with the default-gateway label.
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
                catch (Exception e)
                {
                    throw new Exception("默认网关:" + e.Message);
                }
            }
        }
        public string Device_Desc = "";
        /// <summary>
        /// The limit counts UTF-8 bytes, not characters, to fit the 32-byte field: 11 CJK
        /// characters take 33 bytes and are rejected.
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

        public ushort X1TimeOut = 0;
        public byte Mode = 0;
        /// <summary>
        /// Copied as raw bytes to and from image offset 256.
        /// </summary>
        public byte[] ModbusBuffer = new byte[256];
        public byte[] IpToBytes(string sip)
        {
            string[] list = sip.Split(new Char[] { '.' });
            if (list.Length != 4)
                throw new Exception("格式错误");
            byte[] ar = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    ar[i] = Convert.ToByte(list[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return ar;
        }
        /// <summary>
        /// The image must be at least 512 bytes long, because the final copy reads bytes 256 to
        /// 511.
        /// </summary>
        public static HaitianConfig ParseFromArray(byte[] arrayData)
        {
            HaitianConfig config = new HaitianConfig();
            config.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." +
                arrayData[2].ToString() + "." + arrayData[3].ToString();
            config.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." +
                arrayData[6].ToString() + "." + arrayData[7].ToString();
            config.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." +
                arrayData[10].ToString() + "." + arrayData[11].ToString();
            // Low byte first: byte 12 = 0x34 and byte 13 = 0x12 give 0x1234.
            config.Device_Type = (ushort)((arrayData[13] << 8) | (arrayData[12]));
            // The 32-byte name field is padded with NULs, which are trimmed from both ends after
            // decoding.
            config.Device_Desc = Encoding.UTF8.GetString(arrayData, 20, 32).Trim(new char[] { '\0' });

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

            config.X1SendInterval = (ushort)((arrayData[93] << 8) | (arrayData[92]));

            config.ModbusPort = (ushort)(arrayData[131] << 8 | arrayData[130]);
            config.X1TimeOut = (ushort)(arrayData[133] << 8 | arrayData[132]);
            config.UDPPort = (ushort)(arrayData[135] << 8 | arrayData[134]);

            config.Mode = arrayData[136];

            Array.Copy(arrayData, 256, config.ModbusBuffer, 0, 256);
            return config;
        }

        /// <summary>
        /// Throws before writing anything when the array is shorter than 512 bytes. An invalid Mask
        /// or Gate still throws after the earlier address bytes are written.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] b = null;
                b = IpToBytes(IP);
                arrayData[0] = b[0];
                arrayData[1] = b[1];
                arrayData[2] = b[2];
                arrayData[3] = b[3];

                b = IpToBytes(Mask);
                arrayData[4] = b[0];
                arrayData[5] = b[1];
                arrayData[6] = b[2];
                arrayData[7] = b[3];
                b = IpToBytes(Gate);
                arrayData[8] = b[0];
                arrayData[9] = b[1];
                arrayData[10] = b[2];
                arrayData[11] = b[3];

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

                arrayData[136] = Mode;

                Array.Copy(ModbusBuffer, 0, arrayData, 256, 256);
                b = Encoding.UTF8.GetBytes(Device_Desc);
                // Pads the name with zeros to 32 bytes and cuts off any bytes beyond 32.
                for (int i = 0; i < 32; i++)
                {
                    if (i < b.Length)
                        arrayData[20 + i] = b[i];
                    else
                        arrayData[20 + i] = 0;
                }
            }
            else
                throw new Exception("保存的数值长度不够");
        }

        /// <summary>
        /// Lists the same offsets that ParseFromArray and SaveToArray use as literals; neither
        /// method reads this enum, so a layout change must be made in all three places.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = 4,
            GATEWAY_ADDRESS = 8,
            DEVICE_TYPE = 12,
            DEVICE_DESC = 20,

            X1Prot = 14,
            X1baud_rate = 15,
            X1data_len = 16,
            X1parity = 17,
            X1stop_bit = 18,
            X1RetryCount = 19,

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

            ModbusPort = 130,
            X1TimeOut = 132,
            UDPPort = 134,

            Mode = 136,
            ModbusBuffer = 256
        }
    }
}
