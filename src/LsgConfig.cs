/*
 * Keeps a device's network and serial settings and converts them to and from a byte block laid out
 * as in ConfigOffset. ParseFromArray builds a new instance from a block. SaveToArray writes the
 * current values into a caller's buffer of at least 512 bytes, touching only bytes 0 to 60. The
 * write-only set properties check text before storing it. Saving reconverts IP, Mask and Gate, so
 * by then these must each hold four dotted decimal bytes.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class LsgConfig
    {
        /// <summary>
        /// Address fields take 4 bytes, device type and port take 2 with the low byte first, and
        /// the rest take 1, so the 32-byte description starts at 29.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = IP_ADDRESS + 4,
            GATEWAY_ADDRESS = NETMASK_ADDRESS + 4,
            DEVICE_TYPE = GATEWAY_ADDRESS + 4,
            PROTOCOL_PORT = DEVICE_TYPE + 2,
            X1_AUTO = PROTOCOL_PORT + 2,
            X1_BRATE = X1_AUTO + 1,
            X1_DATA = X1_BRATE + 1,
            X1_PARITY = X1_DATA + 1,
            X1_STOP = X1_PARITY + 1,
            X2_AUTO = X1_STOP + 1,
            X2_BRATE = X2_AUTO + 1,
            X2_DATA = X2_BRATE + 1,
            X2_PARITY = X2_DATA + 1,
            X2_STOP = X2_PARITY + 1,
            PLCNUMBER = X2_STOP + 1,
            PLCMODE = PLCNUMBER + 1,
            PROMODE = PLCMODE + 1,
            DEVICE_DESC = PROMODE + 1
        }
        public LsgConfig()
        {
        }
        public byte[] IpToBytes(string sip)
        {
            string[] mix = sip.Split('.');
            if (mix.Length != 4)
                throw new Exception("格式错误");

            byte[] ip = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    ip[i] = Convert.ToByte(mix[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }

            }
            return ip;

        }
        /// <summary>
        /// Validates through IpToBytes, discards the bytes and keeps only the text. On failure IP
        /// keeps its old value and the message gets an address prefix; setMask and setGate work the
        /// same way for their fields.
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

                    throw new Exception(@"IP地址:" + e.Message);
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
        /// <summary>
        /// Reads the four characters as two decimal bytes, high then low, so "0102" gives (1
        /// &lt;&lt; 8) | 2 = 258. A length other than four, a pair above 255 or a non-numeric pair
        /// throws the device-type error.
        /// </summary>
        public string setDevice_Type
        {

            set
            {
                if (value.Length != 4)
                    throw new Exception("设备类型错误");
                try
                {


                    Device_Type = (UInt16)(Convert.ToByte(value.Substring(0, 2)) << 8);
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
                // Counts UTF-8 bytes because the saved slot holds 32 bytes: ten three-byte CJK
                // characters (30 bytes) pass, while eleven (33 bytes) fail.
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                    throw new Exception("设备名称超过32字节,请确认后再试");
                this.Device_Desc = value;
            }

        }

        /// <summary>
        /// Needs at least 61 bytes, since the description ends at offset 60, and stores every value
        /// without checking it.
        /// </summary>
        public static LsgConfig ParseFromArray(byte[] arrayData)
        {
            LsgConfig config = new LsgConfig();

            config.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3];
            config.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            config.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            // Low byte first: bytes 12 and 13 holding {0x02, 0x01} give 258.
            config.Device_Type = (UInt16)(((UInt16)arrayData[13] << 8) | (UInt16)arrayData[12]);
            config.Protocol_port = (UInt16)(((UInt16)arrayData[15] << 8) | (UInt16)arrayData[14]);
            config.X1_auto = arrayData[16];
            config.X1_brate = arrayData[17];
            config.X1_data = arrayData[18];
            config.X1_parity = arrayData[19];
            config.X1_stop = arrayData[20];
            config.X2_auto = arrayData[21];
            config.X2_brate = arrayData[22];
            config.X2_data = arrayData[23];
            config.X2_parity = arrayData[24];
            config.X2_stop = arrayData[25];
            config.Plcnumber = arrayData[26];
            config.Promode = arrayData[28];
            config.Plcmode = arrayData[27];
            // Trims NULs from both ends, which removes the zero padding SaveToArray writes after a
            // shorter description.
            config.Device_Desc = Encoding.UTF8.GetString(arrayData, 29, 32).Trim('\0');
            return config;
        }

        /// <summary>
        /// Writes each value at the offset where ParseFromArray reads it. Addresses are reconverted
        /// here, so an invalid or still empty one throws. Because fields are written in order, an
        /// error on Mask or Gate leaves the earlier bytes already changed.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {

            if (arrayData.Length >= 512)
            {
                byte[] temp = null;
                temp = IpToBytes(this.IP);
                //IP
                arrayData[0] = temp[0];
                arrayData[1] = temp[1];
                arrayData[2] = temp[2];
                arrayData[3] = temp[3];
                temp = IpToBytes(this.Mask);
                //Mask
                arrayData[4] = temp[0];
                arrayData[5] = temp[1];
                arrayData[6] = temp[2];
                arrayData[7] = temp[3];

                temp = IpToBytes(this.Gate);
                //Gate
                arrayData[8] = temp[0];
                arrayData[9] = temp[1];
                arrayData[10] = temp[2];
                arrayData[11] = temp[3];
                arrayData[12] = (byte)this.Device_Type;
                arrayData[13] = (byte)(this.Device_Type >> 8);

                // The default port 7000 is 0x1B58, so byte 14 gets 0x58 and byte 15 gets 0x1B.
                arrayData[14] = (byte)this.Protocol_port;
                arrayData[15] = (byte)(this.Protocol_port >> 8);

                arrayData[16] = this.X1_auto;
                arrayData[17] = this.X1_brate;
                arrayData[18] = this.X1_data;
                arrayData[19] = this.X1_parity;
                arrayData[20] = this.X1_stop;

                arrayData[21] = this.X2_auto;
                arrayData[22] = this.X2_brate;
                arrayData[23] = this.X2_data;
                arrayData[24] = this.X2_parity;
                arrayData[25] = this.X2_stop;
                arrayData[26] = this.Plcnumber;
                arrayData[27] = this.Plcmode;
                arrayData[28] = this.Promode;
                temp = Encoding.UTF8.GetBytes(Device_Desc);
                // Copies up to 32 bytes of the UTF-8 text and zero-fills the rest of the slot, so
                // a longer description saved earlier leaves no bytes behind.
                for (int i = 0; i < 32; ++i)
                {
                    if (i < temp.Length)
                        arrayData[29 + i] = temp[i];
                    else
                        arrayData[29 + i] = (byte)0;
                }


            }
            else
            {
                throw new Exception(@"保存的数值长度不够");
            }
        }
        public string IP = "";
        public string Mask = "";
        public string Gate="";
        public UInt16 Device_Type;
        public UInt16 Protocol_port = 7000;
		public byte X1_auto = 1;
		public byte X1_brate;
		public byte X1_data = 1;
		public byte X1_parity = 2;
		public byte X1_stop = 1;
		public byte X2_auto = 1;
		public byte X2_brate;
		public byte X2_data = 8;
		public byte X2_parity = 2;
		public byte X2_stop = 1;
		public byte Plcnumber = 1;
        public byte Promode;
        public byte Plcmode;
        public string Device_Desc = "";
    }
}
