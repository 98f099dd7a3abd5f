/*
 * Holds a device's network and port settings as public fields and converts them to and from a
 * fixed byte layout. ParseFromArray builds a new instance from bytes 0–52 of a buffer, and
 * SaveToArray writes the same fields back at the same positions, so the two round-trip. The
 * write-only set properties check text input before storing it: addresses must be four dotted
 * decimal bytes, the device type a four-digit string, and the description at most 32 UTF-8 bytes.
 * Assigning the public fields directly skips these checks, and a bad address string then only
 * fails when SaveToArray calls IpToBytes.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class H123UConfig
    {
        /// <summary>
        /// Byte positions of each setting in the buffer. They match the indexes hard-coded in
        /// ParseFromArray and SaveToArray: each ushort takes two bytes and the description runs 32
        /// bytes from 0x15.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = 0x04,
            GATEWAY_ADDRESS = 0x08,
            DEVICE_TYPE = 0x0c,
            MC_PORT = 0x0E,
            PLCTYPE_AUTO = 0x10,
            PLCTYPE_HAND = 0x11,
            X1BRATE_HAND = 0x12,
            X2BRATE_AUTO = 0x13,
            X2BRATE_HAND = 0x14,
            DEVICE_DESC = 0x15
        }

        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        public ushort Device_Type;
        public ushort Mc_port = 5551;
        public byte Plctype_auto = 1;
        public byte Plctype_hand;
        public byte X1brate_hand = 4;
        public byte X2brate_auto = 1;
        public byte X2brate_hand = 4;
        public string Device_Desc = "";

        public byte[] IpToBytes(string sip)
        {
            string[] s = sip.Split('.');
            if (s.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] bip = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    bip[i] = Convert.ToByte(s[i]);

                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return bip;
        }

        /// <summary>
        /// Write-only. Runs IpToBytes only as a check and discards the bytes, so IP keeps the text
        /// and changes only when the value is valid. The error message gets a field prefix, and
        /// setMask and setGate follow the same pattern.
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

        public string setDevice_Type
        {
            set
            {
                // Only the length is checked here. Each half is then parsed as a decimal byte, so
                // "0102" gives (1 << 8) | 2 = 0x0102, while "0A01" throws because "0A" is not
                // decimal.
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }
                try
                {
                    Device_Type = (ushort)((Convert.ToByte(value.Substring(0, 2)) << 8));
                    Device_Type |= Convert.ToByte(value.Substring(2, 2));
                }
                catch
                {
                    throw new Exception("设备类型错误");
                }
            }
        }

        public string setDevice_Desc
        {
            set
            {
                // The limit counts encoded bytes, not characters, so the text fits the 32-byte
                // slot that SaveToArray writes. Eleven 3-byte characters (33 bytes) are rejected.
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }

        /// <summary>
        /// The buffer needs at least 53 bytes because the description is read from offset 21 for 32
        /// bytes. Both ushorts are little-endian: byte 12 = 0x02 and byte 13 = 0x01 give
        /// Device_Type 0x0102. Zero characters left from padding are trimmed from both ends of the
        /// description.
        /// </summary>
        public static H123UConfig ParseFromArray(byte[] arrayData)
        {
            H123UConfig config = new H123UConfig();
            config.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3];
            config.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            config.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            config.Device_Type = (ushort)((arrayData[13] << 8) | arrayData[12]);
            config.Mc_port = (ushort)(((ushort)arrayData[15] << 8) | arrayData[14]);
            config.Plctype_auto = arrayData[16];
            config.Plctype_hand = arrayData[17];
            config.X1brate_hand = arrayData[18];
            config.X2brate_auto = arrayData[19];
            config.X2brate_hand = arrayData[20];
            config.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 21, 32).Trim(new char[] { '\0' });
            return config;
        }
        public void SaveToArray(byte[] arrayData)
        {
            // Requires 512 bytes even though only bytes 0–52 are written; the rest of the buffer
            // is left unchanged.
            if (arrayData.Length >= 512)
            {
                byte[] b = null;
                b = IpToBytes(this.IP);
                arrayData[0] = b[0];
                arrayData[1] = b[1];
                arrayData[2] = b[2];
                arrayData[3] = b[3];

                b = IpToBytes(this.Mask);
                arrayData[4] = b[0];
                arrayData[5] = b[1];
                arrayData[6] = b[2];
                arrayData[7] = b[3];

                b = IpToBytes(this.Gate);
                arrayData[8] = b[0];
                arrayData[9] = b[1];
                arrayData[10] = b[2];
                arrayData[11] = b[3];
                // Writes the low byte first, mirroring how ParseFromArray reassembles the two
                // ushorts.
                arrayData[12] = (byte)(this.Device_Type);
                arrayData[13] = (byte)(this.Device_Type >> 8);
                arrayData[14] = (byte)(this.Mc_port);
                arrayData[15] = (byte)(this.Mc_port >> 8);
                arrayData[16] = this.Plctype_auto;
                arrayData[17] = this.Plctype_hand;
                arrayData[18] = this.X1brate_hand;
                arrayData[19] = this.X2brate_auto;
                arrayData[20] = this.X2brate_hand;
                // Copies at most 32 bytes of the UTF-8 text and zero-fills the rest of the slot. A
                // shorter description therefore leaves no earlier bytes of the buffer behind.
                b = Encoding.UTF8.GetBytes(this.Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < b.Length)
                    {
                        arrayData[21 + i] = b[i];
                    }
                    else
                    {
                        arrayData[21 + i] = 0;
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
