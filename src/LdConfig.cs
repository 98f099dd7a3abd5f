/*
 * Holds a device's network and serial-port settings and converts them to and from a flat byte
 * block whose layout is fixed by ConfigOffset. ParseFromArray reads the block into a new instance
 * without checking any value. The set-only properties check user text before storing it in the
 * matching public field. SaveToArray writes the fields back at the same offsets, parsing the three
 * address strings again with IpToBytes.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class LdConfig
    {
        /// <summary>
        /// Each offset is the previous one plus that field's width. The three addresses take 4
        /// bytes each, at 0, 4 and 8. Device type and port take 2 bytes each, at 12 and 14. Each
        /// serial setting takes one byte, from 16 to 25. The PLC number sits at 26, and a 32-byte
        /// description starts at 27, so the layout ends at byte 58. Inserting a member shifts every
        /// later offset.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS	= 0,	//host ip
            NETMASK_ADDRESS = IP_ADDRESS + 4,		//子网掩码
            GATEWAY_ADDRESS = NETMASK_ADDRESS + 4,	//默认网关
            DEVICE_TYPE = GATEWAY_ADDRESS + 4,		    //XC3U device type
            PROTOCOL_PORT = DEVICE_TYPE + 2,			//对应port
            X1_AUTO  = PROTOCOL_PORT + 2,				//X1_auto mode
            X1_BRATE = X1_AUTO+1,					    //BRATE
            X1_DATA  = X1_BRATE + 1,					//DATA
            X1_PARITY = X1_DATA + 1,					//PARITY
            X1_STOP  = X1_PARITY + 1,				    //STOP
            X2_AUTO  = X1_STOP + 1,					    //X2_auto mode
            X2_BRATE = X2_AUTO + 1,					    //BRATE
            X2_DATA  = X2_BRATE + 1,					//DATA
            X2_PARITY = X2_DATA + 1,
            X2_STOP  = X2_PARITY + 1,
            PLCNUMBER = X2_STOP + 1,                     //PLC编号（0-255）
            DEVICE_DESC = PLCNUMBER + 1			        //PLC名称
        }
		
		/// <summary>
		/// Dotted-quad text. Assigning these directly skips the checks in setIP, setMask and
		/// setGate, but SaveToArray still parses them and throws on malformed text.
		/// </summary>
		public string IP = "";
		public string Mask = "";
		public string Gate = "";
        /// <summary>
        /// The text must split into exactly four dot-separated parts, and Convert.ToByte must parse
        /// each one as a decimal value from 0 to 255. A three-part string fails the count check,
        /// and a part such as "300" overflows a byte. Every failure is rethrown as a plain
        /// Exception with the same format message.
        /// </summary>
        public byte[] IpToBytes(string sip)
        {
            string[] ipStr = sip.Split('.');
            if (ipStr.Length != 4)
            {
                throw new System.Exception("格式错误");
            }
            byte[] ipBytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {//第一位百，十，个位
                try
                {
                    ipBytes[i] = System.Convert.ToByte(ipStr[i]);
                }
                catch
                {
                    throw new System.Exception("格式错误");
                }
            }
            return ipBytes;
        }
        /// <summary>
        /// The parsed bytes are discarded and serve only as validation. On failure, IP keeps its
        /// old value and the message gets a label prefix. setMask and setGate below follow the same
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
                    throw new System.Exception("IP地址:" + e.Message);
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
                    throw new System.Exception("子网掩码:" + e.Message);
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
                    throw new System.Exception("默认网关:" + e.Message);
                }
            }
        }

        public UInt16 Device_Type = 0;
        /// <summary>
        /// Exactly four characters are required. The first two parse as a decimal byte for the high
        /// half, and the last two for the low half, so "1203" gives 12&lt;&lt;8 | 3 = 3075. Because
        /// the digits are decimal, each half can only be 0–99 through this setter. If only the
        /// second half fails, Device_Type already holds the new high byte with a zero low byte.
        /// </summary>
        public string setDevice_Type { set {
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }
                try
                {
                    Device_Type = (UInt16)(System.Convert.ToByte(value.Substring(0, 2))<<8);
                    Device_Type |= System.Convert.ToByte(value.Substring(2,2));
                }
                catch
                {
                    throw new Exception("设备类型错误");
                }
            }
        }

        /// <summary>
        /// These defaults apply only to instances built directly. ParseFromArray overwrites every
        /// one of them.
        /// </summary>
        public UInt16 Protocol_port = 1025;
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
        public string Device_Desc = "";
        /// <summary>
        /// The limit counts UTF-8 bytes, not characters, to match the 32-byte slot. Eleven 3-byte
        /// characters make 33 bytes and are rejected, while 32 ASCII characters pass.
        /// </summary>
        public string setDevice_Desc
        {
            set
            {
                if(Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }

        /// <summary>
        /// Fields are read straight from their offsets with no length or value check, and the
        /// setters are bypassed. The array must hold at least 59 bytes, because the description
        /// ends at byte 58; a shorter array makes this throw.
        /// </summary>
        public static LdConfig ParseFromArray(byte[] arrayData)
        {
            LdConfig config = new LdConfig();
            config.IP = arrayData[(int)LdConfig.ConfigOffset.IP_ADDRESS + 0]+"."+
                arrayData[(int)LdConfig.ConfigOffset.IP_ADDRESS + 1] + "." +
                arrayData[(int)LdConfig.ConfigOffset.IP_ADDRESS + 2] + "." +
                arrayData[(int)LdConfig.ConfigOffset.IP_ADDRESS + 3];

            config.Mask = arrayData[(int)LdConfig.ConfigOffset.NETMASK_ADDRESS + 0] + "." +
                arrayData[(int)LdConfig.ConfigOffset.NETMASK_ADDRESS + 1] + "." +
                arrayData[(int)LdConfig.ConfigOffset.NETMASK_ADDRESS + 2] + "." +
                arrayData[(int)LdConfig.ConfigOffset.NETMASK_ADDRESS + 3];

            config.Gate = arrayData[(int)LdConfig.ConfigOffset.GATEWAY_ADDRESS + 0] + "." +
                arrayData[(int)LdConfig.ConfigOffset.GATEWAY_ADDRESS + 1] + "." +
                arrayData[(int)LdConfig.ConfigOffset.GATEWAY_ADDRESS + 2] + "." +
                arrayData[(int)LdConfig.ConfigOffset.GATEWAY_ADDRESS + 3];

            // Two-byte values are little-endian, with byte +0 as the low half. For example, port
            // bytes 0x01, 0x04 give 0x0401 = 1025.
            config.Device_Type = (UInt16)((UInt16)arrayData[(int)LdConfig.ConfigOffset.DEVICE_TYPE + 1] << 8 | 
                                        (UInt16)arrayData[(int)LdConfig.ConfigOffset.DEVICE_TYPE + 0]);
            config.Protocol_port = (UInt16)((UInt16)arrayData[(int)LdConfig.ConfigOffset.PROTOCOL_PORT + 1] << 8 | 
                                        (UInt16)arrayData[(int)LdConfig.ConfigOffset.PROTOCOL_PORT + 0]);

            config.X1_auto = arrayData[(int)LdConfig.ConfigOffset.X1_AUTO];
            config.X1_brate = arrayData[(int)LdConfig.ConfigOffset.X1_BRATE];
            config.X1_data = arrayData[(int)LdConfig.ConfigOffset.X1_DATA];
            config.X1_parity = arrayData[(int)LdConfig.ConfigOffset.X1_PARITY];
            config.X1_stop = arrayData[(int)LdConfig.ConfigOffset.X1_STOP];

            config.X2_auto = arrayData[(int)LdConfig.ConfigOffset.X2_AUTO];
            config.X2_brate = arrayData[(int)LdConfig.ConfigOffset.X2_BRATE];
            config.X2_data = arrayData[(int)LdConfig.ConfigOffset.X2_DATA];
            config.X2_parity = arrayData[(int)LdConfig.ConfigOffset.X2_PARITY];
            config.X2_stop = arrayData[(int)LdConfig.ConfigOffset.X2_STOP];

            config.Plcnumber = arrayData[(int)LdConfig.ConfigOffset.PLCNUMBER];
            // The whole 32-byte slot is decoded, and Trim then removes NUL characters from both
            // ends.
            config.Device_Desc = Encoding.UTF8.GetString(arrayData, (int)LdConfig.ConfigOffset.DEVICE_DESC, 32).Trim('\0');
            return config;
        }

        /// <summary>
        /// At least 512 bytes are required, although only bytes 0–58 are written; the rest are left
        /// untouched. Fields are written in offset order. If Mask or Gate fails to parse, the bytes
        /// written before it have already changed.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length < 512)
            {
                throw new System.Exception("保存的数值长度不够");
            }

            byte[] temp = null;
            temp = IpToBytes(IP);
            arrayData[(int)LdConfig.ConfigOffset.IP_ADDRESS + 0] = temp[0];
            arrayData[(int)LdConfig.ConfigOffset.IP_ADDRESS + 1] = temp[1];
            arrayData[(int)LdConfig.ConfigOffset.IP_ADDRESS + 2] = temp[2];
            arrayData[(int)LdConfig.ConfigOffset.IP_ADDRESS + 3] = temp[3];

            temp = IpToBytes(Mask);
            arrayData[(int)LdConfig.ConfigOffset.NETMASK_ADDRESS + 0] = temp[0];
            arrayData[(int)LdConfig.ConfigOffset.NETMASK_ADDRESS + 1] = temp[1];
            arrayData[(int)LdConfig.ConfigOffset.NETMASK_ADDRESS + 2] = temp[2];
            arrayData[(int)LdConfig.ConfigOffset.NETMASK_ADDRESS + 3] = temp[3];

            temp = IpToBytes(Gate);
            arrayData[(int)LdConfig.ConfigOffset.GATEWAY_ADDRESS + 0] = temp[0];
            arrayData[(int)LdConfig.ConfigOffset.GATEWAY_ADDRESS + 1] = temp[1];
            arrayData[(int)LdConfig.ConfigOffset.GATEWAY_ADDRESS + 2] = temp[2];
            arrayData[(int)LdConfig.ConfigOffset.GATEWAY_ADDRESS + 3] = temp[3];

            // The low byte is written first, the inverse of ParseFromArray. For example, port 1025
            // writes 0x01 and then 0x04.
            arrayData[(int)LdConfig.ConfigOffset.DEVICE_TYPE + 0] = (byte)Device_Type;
            arrayData[(int)LdConfig.ConfigOffset.DEVICE_TYPE + 1] = (byte)(Device_Type >> 8);

            arrayData[(int)LdConfig.ConfigOffset.PROTOCOL_PORT + 0] = (byte)Protocol_port;
            arrayData[(int)LdConfig.ConfigOffset.PROTOCOL_PORT + 1] = (byte)(Protocol_port >> 8);

            arrayData[(int)LdConfig.ConfigOffset.X1_AUTO] = X1_auto;
            arrayData[(int)LdConfig.ConfigOffset.X1_BRATE] = X1_brate;
            arrayData[(int)LdConfig.ConfigOffset.X1_DATA] = X1_data;
            arrayData[(int)LdConfig.ConfigOffset.X1_PARITY] = X1_parity;
            arrayData[(int)LdConfig.ConfigOffset.X1_STOP] = X1_stop;

            arrayData[(int)LdConfig.ConfigOffset.X2_AUTO] = X2_auto;
            arrayData[(int)LdConfig.ConfigOffset.X2_BRATE] = X2_brate;
            arrayData[(int)LdConfig.ConfigOffset.X2_DATA] = X2_data;
            arrayData[(int)LdConfig.ConfigOffset.X2_PARITY] = X2_parity;
            arrayData[(int)LdConfig.ConfigOffset.X2_STOP] = X2_stop;

            arrayData[(int)LdConfig.ConfigOffset.PLCNUMBER] = Plcnumber;
            // At most 32 UTF-8 bytes are copied, and the rest of the slot is zero-filled. Longer
            // text assigned directly to Device_Desc is cut at byte 32, which can split a
            // multi-byte character.
            temp = Encoding.UTF8.GetBytes(Device_Desc);
            for (int i = 0; i < 32; i++)
            {
                if (i < temp.Length)
                    arrayData[(int)LdConfig.ConfigOffset.DEVICE_DESC + i] = temp[i];
                else
                    arrayData[(int)LdConfig.ConfigOffset.DEVICE_DESC + i] = 0;
            }
        }
    }
}
