/*
 * Holds a device's network settings and two serial channels' settings, and moves them to and from
 * a fixed byte layout. ParseFromArray builds a new instance from bytes 0 to 58 of a buffer, and
 * SaveToArray writes the same positions back. Write-only string properties check text input before
 * storing it in the public fields. SaveToArray converts the address strings again with IpToBytes,
 * so they must be in dotted-quad form before saving, or the save throws, possibly after some bytes
 * are already written.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class FsConfig
    {
        #region ConfigOffset enum
        /// <summary>
        /// Byte position of each setting in the buffer. They equal the literal indices that
        /// ParseFromArray and SaveToArray use: PROTOCOL_PORT 0x0e is byte 14, low byte first, and
        /// DEVICE_DESC 0x1b is byte 27, where the 32-byte description starts.
        /// </summary>
        public enum ConfigOffset : int
        {
            IP_ADDRESS = 0x00,
            NETMASK_ADDRESS = 0x04,
            GATEWAY_ADDRESS = 0x08,
            DEVICE_TYPE = 0x0c,
            PROTOCOL_PORT = 0x0e,
            X1_AUTO = 0x10,
            X1_BRATE = 0x11,
            X1_DATA = 0x12,
            X1_PARITY = 0x13,
            X1_STOP = 0x14,
            X2_AUTO = 0x15,
            X2_BRATE = 0x16,
            X2_DATA = 0x17,
            X2_PARITY = 0x18,
            X2_STOP = 0x19,
            PLCNUMBER = 0x1a,
            DEVICE_DESC = 0x1b,
        };
        #endregion

        /// <summary>
        /// Addresses are kept as dotted text. The empty default splits into one part and fails
        /// IpToBytes, so SaveToArray throws until IP, Mask and Gate are all set.
        /// </summary>
        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        public ushort Protocol_port = 1025;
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
        /// <summary>
        /// Two-byte value stored low byte first at 12 and 13. setDevice_Type fills it from four
        /// decimal digits.
        /// </summary>
        public ushort Device_Type;
        public byte Plcnumber = 1;
        public string Device_Desc = "";

        public byte[] IpToBytes(string sip)
        {
            string[] ArrStr = sip.Split('.');
            if (ArrStr.Length!=4)throw new Exception("格式错误");
            byte[] tmparray = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    tmparray[i] = Convert.ToByte(ArrStr[i]);
                }
                catch
                {
                        throw new Exception("格式错误");
                   
                }

            }
            return tmparray;
        }

        /// <summary>
        /// Calls IpToBytes only to check the value, then stores the original text. On failure IP
        /// keeps its old value, and the message gets this setter's own prefix.
        /// </summary>
        public string setIP
        {
            set
            {
                try
                {
               
                    IpToBytes(value);
                    IP = value;
                }catch(Exception x)
                {
                    throw new Exception("IP地址:"+x.Message);
                }
            }
        }

        /// <summary>
        /// Same pattern as setIP; only the dotted-quad form is checked.
        /// </summary>
        public string setMask
        {
            set
            {
                try
                {
                    byte[] tmparray = IpToBytes(value);
                    
                    Mask = value;
                }
                catch (Exception x)
                {
                    throw new Exception("子网掩码:" + x.Message);
                }
            }
        }

        public string setGate
        {
            set
            {
                try
                {
                    byte[] tmparray = IpToBytes(value);
                    
                    Gate = value;
                }catch (Exception x)
                {
                    throw new Exception("默认网关:" + x.Message);
                }
            }
        }

        /// <summary>
        /// Needs exactly four characters. The first two are parsed as a decimal byte and shifted
        /// into the high byte; the last two are OR'd into the low byte. "0102" gives 1 &lt;&lt; 8 |
        /// 2 = 258 (0x0102), while "ab12" fails parsing and rethrows with the fixed message.
        /// </summary>
        public string setDevice_Type
        {
            set
            {
                if (value.Length != 4)throw new Exception("设备类型错误");
                try
                {
                    Device_Type = Convert.ToByte(value.Substring(0, 2));
                    Device_Type <<= 8;
                    Device_Type |= Convert.ToByte(value.Substring(2, 2));
                }
                catch
                {
                    throw new Exception("设备类型错误");
                }
            }
        }

        /// <summary>
        /// The limit counts UTF-8 bytes, not characters, to fit the 32-byte slot that SaveToArray
        /// writes. Ten 3-byte CJK characters (30 bytes) pass; eleven (33 bytes) throw.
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
        /// Reads indices 0 to 58 with no length check, so a buffer shorter than 59 bytes throws
        /// IndexOutOfRangeException. Every field is assigned from the buffer, so none of the
        /// defaults survive.
        /// </summary>
        static public FsConfig ParseFromArray(byte[] arrayData)
        {
            var retConfig = new FsConfig();
            retConfig.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3] ;
            retConfig.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            retConfig.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            // Low byte first: 0x02 at 12 and 0x01 at 13 give 0x0102. This is the inverse of what
            // SaveToArray writes.
            retConfig.Device_Type = (ushort)((arrayData[13] << 8) | arrayData[12]);
            // The port uses the same order: 0x01 at 14 and 0x04 at 15 give 0x0401 = 1025.
            retConfig.Protocol_port = (ushort)((arrayData[15] << 8) | arrayData[14]);
            retConfig.X1_auto = arrayData[16];
            retConfig.X1_brate = arrayData[17];
            retConfig.X1_data = arrayData[18];
            retConfig.X1_parity = arrayData[19];
            retConfig.X1_stop = arrayData[20];
            retConfig.X2_auto =arrayData[21];
            retConfig.X2_brate=arrayData[22];
            retConfig.X2_data=arrayData[23];
            retConfig.X2_parity=arrayData[24];
			retConfig.X2_stop=arrayData[25];
			retConfig.Plcnumber=arrayData[26];
			// Decodes the whole 32-byte slot and trims NUL characters from both ends, which
			// removes the zero padding SaveToArray adds.
			retConfig.Device_Desc = Encoding.UTF8.GetString(arrayData, 27, 32).Trim('\0');
            return retConfig;

        }

        /// <summary>
        /// Demands a buffer of at least 512 bytes, though only indices 0 to 58 are written. The
        /// rest is left as the caller gave it.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] tmp = null;
                // Each address is converted just before its bytes are written. A bad Mask
                // therefore throws after bytes 0 to 3 are already set.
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
				// Both ushorts are stored low byte first, matching ParseFromArray: port 1025
				// writes 0x01 at 14 and 0x04 at 15.
				arrayData[12] = (byte)Device_Type;
				arrayData[13] = (byte)(Device_Type>>8);
				arrayData[14] = (byte)Protocol_port;
				arrayData[15] = (byte)(Protocol_port >> 8);
				arrayData[16] = X1_auto;
				arrayData[17] = X1_brate ;
				arrayData[18] = X1_data;
				arrayData[19] = X1_parity ;
				arrayData[20] = X1_stop;
				arrayData[21] = X2_auto;
				arrayData[22] = X2_brate ;
				arrayData[23] = X2_data;
				arrayData[24] = X2_parity ;
				arrayData[25] = X2_stop ;
				arrayData[26] = Plcnumber;
                // Copies at most 32 UTF-8 bytes and zero-fills the rest of the slot, so nothing
                // from an earlier, longer description remains. Text longer than 32 bytes, possible
                // when the field is assigned directly, is cut at byte 32.
                tmp = Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < tmp.Length)
                    {
                        arrayData[i + 27] = tmp[i];
                    }
                    else
                    {
                        arrayData[i + 27] = 0;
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
