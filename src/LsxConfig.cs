/*
 * Holds a device's network, serial-port and identity settings and converts them to and from a
 * fixed byte layout. ParseFromArray builds a new instance straight from a byte block, and
 * SaveToArray writes the current fields back at the same offsets that ConfigOffset lists.
 * Addresses are kept as dotted strings and turned into bytes by IpToBytes only when saving, so the
 * write-only set* properties call it first to reject bad input before storing. Two-byte values are
 * low byte first in both directions, and the description fills a 32-byte UTF-8 slot padded with
 * zeros.
 */
using System;
using System.Text;
namespace PriveLix
{
    public class LsxConfig
    {
        /// <summary>
        /// Byte position of each field inside the block; DEVICE_TYPE and PROTOCOL_PORT take two
        /// bytes each (12–13 and 14–15), and DEVICE_DESC starts a 32-byte run that ends at 60.
        /// </summary>
        public enum ConfigOffset : int
        {
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = 4,
            GATEWAY_ADDRESS = 8,
            DEVICE_TYPE = 12,
            PROTOCOL_PORT = 14,
            X1_AUTO = 16,
            X1_BRATE = 17,
            X1_DATA = 18,
            X1_PARITY = 19,
            X1_STOP = 20,
            X2_AUTO = 21,
            X2_BRATE = 22,
            X2_DATA = 23,
            X2_PARITY = 24,
            X2_STOP = 25,
            PLCNUMBER = 26,
            PLCMODE = 27,
            PROMODE = 28,
            DEVICE_DESC = 29
        }
        /// <summary>
        /// Function to convert an IP address (string) to a byte array
        /// </summary>
        /// <param name="sip">The IP address string, like "192.168.10.253"</param>
        /// <returns>A byte array containing the IP address octets</returns>
        /// <exception cref="Exception">Thrown if the IP address is not in
        /// the correct format</exception>
        public byte[] IpToBytes(string sip)
        {

            //String split to byte array and check if we have 4 octets

            string[] adr = sip.Split('.');

            // Exactly four dot-separated parts are required, so "1.2.3" and "1.2.3.4.5" both throw
            // here.
            if (adr.Length != 4)
            {
                throw new Exception("格式错误");
            }

            byte[] tt = new byte[4];

            for (int i = 0; i < 4; i++)
            {
                try
                {

                    tt[i] = Convert.ToByte(adr[i]);
                }
                catch (Exception)
                {

                    throw new Exception("格式错误");
                }

            }
            return tt;
        }
        /// <summary>
        /// Address fields start empty, which IpToBytes rejects, so SaveToArray throws until IP,
        /// Mask and Gate all hold dotted addresses it accepts.
        /// </summary>
        public string IP = "";

        public string Mask = "";

        public string Gate = "";

        public byte Promode = 0;
        public byte Plcmode = 0;

        public ushort Protocol_port = 7000;

        public byte X1_auto = 1;

        public byte X1_brate = 0;

        public byte X1_data = 1;

        public byte X1_parity = 2;

        public byte X1_stop = 1;

        public byte X2_auto = 1;    //X2 series communication parameter auto setting

        public byte X2_brate = 0;  //X2 series communication parameter Baud rate X2_brate

        public byte X2_data = 8;    //X2 series communication parameter Number of data bits

        public byte X2_parity = 2;  //X2 series communication parameter Parity

        public byte X2_stop = 1;    //X2 series communication parameter Number of stop bits

        public byte Plcnumber = 1;
        /// <summary>
        /// Two-byte type code; SaveToArray stores its low byte at offset 12 and its high byte at
        /// 13.
        /// </summary>
        public ushort Device_Type = 0x0202;

        public string Device_Desc = "";

        /// <summary>
        /// Validates through IpToBytes before assigning, so on bad input IP keeps its old value and
        /// the rethrown message gets an address label in front. setMask and setGate follow the same
        /// pattern.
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
        public string setDevice_Type
        {
            set
            {
                // Exactly four characters: the first two become the high byte and the last two the
                // low byte.
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }
                try
                {
                    // Each pair is parsed as decimal, not hex, so "0202" gives 0x0202 and "1234"
                    // gives (12 << 8) | 34 = 3106, while "0A02" fails. Any error from either line
                    // becomes the same device-type exception; if the second line fails,
                    // Device_Type already holds the new high byte.
                    Device_Type = (ushort)(Convert.ToByte(value.Substring(0, 2)) << 8);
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
                // The limit counts UTF-8 bytes, not characters, because SaveToArray has a 32-byte
                // slot; eleven three-byte characters make 33 bytes and are rejected.
                if (System.Text.Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }
        public static LsxConfig ParseFromArray(byte[] arrayData)
        {
            // Fields are assigned directly, without the set* checks, so any byte values are
            // accepted; the block must be at least 61 bytes long because the description ends at
            // index 60.
            LsxConfig config = new LsxConfig();

            config.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3];
            config.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            config.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            // Low byte first, matching SaveToArray: a port of 7000 (0x1B58) arrives as 0x58 at
            // offset 14 and 0x1B at 15.
            config.Device_Type = (ushort)((arrayData[13] << 8) | arrayData[12]);
            config.Protocol_port = (ushort)((arrayData[15] << 8) | arrayData[14]);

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

            //29 bytes开始是名称，长度是32
            config.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 29, 32).Trim('\0');

            // The description was read as all 32 bytes and then stripped of zero characters at
            // both ends, undoing the padding SaveToArray writes.
            return config;
        }

        public void SaveToArray(byte[] arrayData)
        {
            // At least 512 bytes are required although only offsets 0–60 are written; everything
            // past 60 keeps what the caller put there.
            if (arrayData.Length >= 512)
            {
                byte[] ipaddr = null;

                // Bytes are written in order, so if Mask or Gate is invalid, IpToBytes throws
                // after the earlier address bytes have already been changed.
                ipaddr = IpToBytes(IP);
                arrayData[0] = ipaddr[0];
                arrayData[1] = ipaddr[1];
                arrayData[2] = ipaddr[2];
                arrayData[3] = ipaddr[3];
                ipaddr = IpToBytes(Mask);
                arrayData[4] = ipaddr[0];
                arrayData[5] = ipaddr[1];
                arrayData[6] = ipaddr[2];
                arrayData[7] = ipaddr[3];
                ipaddr = IpToBytes(Gate);
                arrayData[8] = ipaddr[0];
                arrayData[9] = ipaddr[1];
                arrayData[10] = ipaddr[2];
                arrayData[11] = ipaddr[3];

                arrayData[12] = (byte)Device_Type;
                arrayData[13] = (byte)(Device_Type >> 8);

                arrayData[14] = (byte)Protocol_port;
                arrayData[15] = (byte)(Protocol_port >> 8);

                arrayData[16] = X1_auto;
                arrayData[17] = X1_brate;
                arrayData[18] = X1_data;
                arrayData[19] = X1_parity;
                arrayData[20] = X1_stop;

                arrayData[21] = X2_auto;
                arrayData[22] = X2_brate;
                arrayData[23] = X2_data;
                arrayData[24] = X2_parity;
                arrayData[25] = X2_stop;

                arrayData[26] = Plcnumber;
                arrayData[27] = Plcmode;
                arrayData[28] = Promode;

                // ipaddr is reused for the description's UTF-8 bytes; the first 32 are copied and
                // the rest of the slot is zero-filled. A Device_Desc assigned directly rather than
                // through setDevice_Desc and longer than 32 bytes is cut at byte 32.
                ipaddr = System.Text.Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < ipaddr.Length)
                    {
                        arrayData[29 + i] = ipaddr[i];
                    }
                    else
                    {
                        arrayData[29 + i] = 0;
                    }
                }
            }
            else
            {
                // A buffer that is too short gets no bytes written before this exception.
                throw new Exception("保存的数值长度不够");
            }

        }
    }
}
