/*
 * Converts a device's network and serial-port settings between a flat byte block and editable
 * fields, and decodes a separate diagnostics block into readable values. FxConfig.ParseFromArray
 * builds a configuration from the block. The set-only string properties validate user text before
 * storing it. SaveToArray writes every field back at the same offsets it was read from. All
 * multi-byte numbers are little-endian, low byte first. FxDiacrisisInfo.ParseFromArray fills a
 * caller-supplied object from the diagnostics block, turning small code bytes into model names and
 * baud rates.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PriveLix
{
    /// <summary>
    /// Holds one device configuration. IP, Mask and Gate stay as dotted text until SaveToArray
    /// turns them into bytes.
    /// </summary>
    public class FxConfig
    {
        /// <summary>
        /// Byte offsets of each setting in the configuration block. They match the indices used by
        /// ParseFromArray and SaveToArray.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0x00,

            NETMASK_ADDRESS = 0x04,

            GATEWAY_ADDRESS = 0x08,

            DEVICE_TYPE = 0x0C,

            MC_PORT = 0x0E,

            PLCTYPE_AUTO = 0x10,

            PLCTYPE_HAND = 0x11,

            X1BRATE_HAND = 0x12,

            X2BRATE_AUTO = 0x13,

            X2BRATE_HAND = 0x14,

            /// <summary>
            /// The description occupies 32 bytes, 0x15 through 0x34.
            /// </summary>
            DEVICE_DESC = 0x15,

            X1BrateFix = 0x54,

            MODBUSTCP_PORT = 0x56,
        };

        public byte[] IpToBytes(string sip)
        {
            string[] tmp = sip.Split(new char[] { '.' });
                if(tmp.Length != 4)
                    throw new Exception("格式错误");
                byte[] ret = new byte[4];
                for(int i=0;i<4;i++)
                {
                    try
                    {
                        ret[i] = Convert.ToByte(tmp[i]);
                    }
                    catch
                    {
                        throw new Exception("格式错误");
                    }
                }
            return ret;
        }

        /// <summary>
        /// Validates by converting and discarding the bytes, then stores the original text. A bad
        /// value throws before IP is assigned, so the old value survives. The message gets a prefix
        /// naming the field.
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
                catch(Exception e)
                {
                    throw new Exception("IP地址:"+e.Message);
                }
            }
        }
        /// <summary>
        /// Same validate-then-store pattern as setIP, for Mask.
        /// </summary>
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
        /// <summary>
        /// Same validate-then-store pattern as setIP, for Gate.
        /// </summary>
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
        /// Needs exactly four characters, read as two decimal pairs. The first pair becomes the
        /// high byte and the second the low byte. "0102" gives (1&lt;&lt;8)|2 = 258; a pair such as
        /// "ab" fails to parse and throws.
        /// </summary>
        public string setDevice_Type
        {
            set
            {
                if(value.Length!=4)
                    throw new Exception("设备类型错误");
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
        /// The limit is counted in UTF-8 bytes, not characters, so it matches the 32-byte slot that
        /// SaveToArray fills.
        /// </summary>
        public string setDevice_Desc
        {
            set
            {
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                    throw new Exception("设备名称超过32字节,请确认后再试");
                Device_Desc = value;
            }
        }

        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        /// <summary>
        /// Reads fixed offsets up to index 87, so the array must be at least 88 bytes. Nothing here
        /// validates values; the raw bytes become the fields.
        /// </summary>
        public static FxConfig ParseFromArray(byte[] arrayData)
        {
            FxConfig cfg = new FxConfig();
            // Each address is four consecutive bytes rendered as decimal dotted text.
            cfg.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            cfg.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            cfg.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();
            // Little-endian: byte 12 is low and byte 13 is high.
            cfg.Device_Type = (ushort)((arrayData[13] << 8) | arrayData[12]);
            cfg.Mc_port = (ushort)((arrayData[15] << 8) | arrayData[14]);
            cfg.Plctype_auto = arrayData[16];
            cfg.Plctype_hand = arrayData[17];
            cfg.X1brate_hand = arrayData[18];
            cfg.X2brate_auto = arrayData[19];
            cfg.X2brate_hand = arrayData[20];
            cfg.X1BrateFix = arrayData[84];
            // Reads a two-byte little-endian value from 86–87. Byte 85 and the tail after the
            // description are not read.
            cfg.MODBUSTCP_PORT = (ushort)((arrayData[87] << 8) | arrayData[86]);

            // Decodes all 32 slot bytes and trims NUL characters from both ends, removing the zero
            // padding written by SaveToArray.
            cfg.Device_Desc = Encoding.UTF8.GetString(arrayData, 21, 32).Trim(new char[] { (char)0 });
            return cfg;
        }

        /// <summary>
        /// Works only on an array of 512 bytes or more; a shorter one throws before any byte is
        /// written. Bytes outside the written offsets keep whatever the caller's array held. An
        /// address that fails IpToBytes throws partway, leaving the earlier offsets already
        /// overwritten.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if(arrayData.Length >= 512)
            {
                byte[] tmpip = null;
                tmpip = IpToBytes(IP);
                arrayData[0] = tmpip[0];
                arrayData[1] = tmpip[1];
                arrayData[2] = tmpip[2];
                arrayData[3] = tmpip[3];

                tmpip = IpToBytes(Mask);
                arrayData[4] = tmpip[0];
                arrayData[5] = tmpip[1];
                arrayData[6] = tmpip[2];
                arrayData[7] = tmpip[3];

                tmpip = IpToBytes(Gate);
                arrayData[8] = tmpip[0];
                arrayData[9] = tmpip[1];
                arrayData[10] = tmpip[2];
                arrayData[11] = tmpip[3];
                // Low byte first. The default Mc_port 5551 (0x15AF) is written as 0xAF at 14 and
                // 0x15 at 15.
                arrayData[12] = (byte)Device_Type;
                arrayData[13] = (byte)(Device_Type>>8);
                arrayData[14] = (byte)Mc_port;
                arrayData[15] = (byte)(Mc_port >> 8);
                arrayData[16] = Plctype_auto;
                arrayData[17] = Plctype_hand;
                arrayData[18] = X1brate_hand;
                arrayData[19] = X2brate_auto;
                arrayData[20] = X2brate_hand;
                arrayData[84] = X1BrateFix;
                // Default 502 (0x01F6) is stored as 0xF6 at 86 and 0x01 at 87.
                arrayData[86] = (byte)MODBUSTCP_PORT;
                arrayData[87] = (byte)(MODBUSTCP_PORT>>8);
                // Copies up to 32 encoded bytes and zero-fills the rest of the slot. Text longer
                // than 32 bytes, if assigned directly rather than through setDevice_Desc, is cut
                // at 32 bytes.
                tmpip = Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32;i++ )
                {
                    if (i < tmpip.Length )
                        arrayData[21 + i] = tmpip[i];
                    else
                        arrayData[21 + i] = 0;
                }
            }else
                 throw new Exception("保存的数值长度不够");
        }

        /// <summary>
        /// These defaults apply to a new FxConfig; ParseFromArray overwrites all of them.
        /// </summary>
        public ushort Device_Type;
        public ushort Mc_port = 5551;
        public byte Plctype_auto = 1;
        public byte Plctype_hand;
        public byte X1brate_hand = 4;
        public byte X2brate_auto = 1;
        public byte X2brate_hand = 4;
        public byte X1BrateFix = 0;
        public ushort MODBUSTCP_PORT = 502;

        public string Device_Desc = "";
    }

    /// <summary>
    /// Decoded diagnostics snapshot of the device; fields are filled only by ParseFromArray.
    /// </summary>
    public class FxDiacrisisInfo
    {
        /// <summary>
        /// Offsets into the diagnostics block. Each *Request, *Respose, *Error and RunningTime
        /// entry starts a four-byte counter.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype_auto = 0x09,

            Plctype_hand = 0x0A,

            Plctype_real = 0x0B,

            X1brate_real = 0x0C,

            X1brate_hand = 0x0D,

            X1Request = 0x0E,

            X1Respose = 0x12,

            X2brate_auto = 0x16,

            X2brate_hand = 0x17,

            X2brate_real = 0x18,

            X2Request = 0x19,

            X2Respose = 0x1D,

            Tcp_count = 0x21,

            Mc_count = 0x22,

            Modbus_count = 0x23,

            TcpRequest = 0x24,

            TcpRespose = 0x28,

            RunningTime = 0x2C,

            X1Error = 0x30,

            X2Error = 0x34,

            TcpError = 0x38,

            X1State = 0x3C,
        };

        public int Plctype_auto;

        public string Plctype_hand;

        public string Plctype_real;

        public int X1brate_real;

        public int X1brate_hand;

        public int X2brate_auto;

        public int X2brate_hand;

        public int X2brate_real;

        public int Tcp_count;

        public int Mc_count;
        
        public int Modbus_count;

        public uint X1Request;

        public uint X1Respose;

        public uint X2Request;

        public uint X2Respose;
        
        public uint TcpRequest;

        public uint TcpRespose;

        public uint ModbusRequest;

        public uint ModbusRespose;

        public uint RunningTime;

        public uint X1Error;

        public uint X2Error;

        public uint TcpError;

        public byte X1State;

        /// <summary>
        /// The info object must already exist, because fields are assigned on it directly. Indices
        /// go up to 0x3C, so the array needs at least 61 bytes. Plctype_auto, X2brate_auto and the
        /// three counts are copied raw. The other code bytes are translated.
        /// </summary>
        public static void ParseFromArray(byte[] array,ref FxDiacrisisInfo info)
        {
            info.Plctype_auto = array[0x09];
            // Model codes 0, 1 and 2 map to names; any other code gives an empty string.
            if (array[0x0A] == 0)
                info.Plctype_hand = "FX3U/3G/3S";
            else if (array[0x0A] == 1)
                info.Plctype_hand = "FX1N/2N";
            else if (array[0x0A] == 2)
                info.Plctype_hand = "FX1S";
            else
                info.Plctype_hand = "";
            if (array[0x0B] == 0)
                info.Plctype_real = "FX3U/3G/3S";
            else if (array[0x0B] == 1)
                info.Plctype_real = "FX1N/2N";
            else if (array[0x0B] == 2)
                info.Plctype_real = "FX1S";
            else
                info.Plctype_real = "";
            // Baud codes 0–4 map to 9600, 19200, 38400, 57600 and 115200; any other code gives 0.
            // The same table is repeated for the next three fields.
            if (array[0x0C] == 0)
                info.X1brate_real = 9600;
            else if (array[0x0C] == 1)
                info.X1brate_real = 19200;
            else if (array[0x0C] == 2)
                info.X1brate_real = 38400;
            else if (array[0x0C] == 3)
                info.X1brate_real = 57600;
            else if (array[0x0C] == 4)
                info.X1brate_real = 115200;
            else
                info.X1brate_real = 0;
            if (array[0x0D] == 0)
                info.X1brate_hand = 9600;
            else if (array[0x0D] == 1)
                info.X1brate_hand = 19200;
            else if (array[0x0D] == 2)
                info.X1brate_hand = 38400;
            else if (array[0x0D] == 3)
                info.X1brate_hand = 57600;
            else if (array[0x0D] == 4)
                info.X1brate_hand = 115200;
            else
                info.X1brate_hand = 0;

            info.X2brate_auto = array[0x16];
            if (array[0x17] == 0)
                info.X2brate_hand = 9600;
            else if (array[0x17] == 1)
                info.X2brate_hand = 19200;
            else if (array[0x17] == 2)
                info.X2brate_hand = 38400;
            else if (array[0x17] == 3)
                info.X2brate_hand = 57600;
            else if (array[0x17] == 4)
                info.X2brate_hand = 115200;
            else
                info.X2brate_hand = 0;
            if (array[0x18] == 0)
                info.X2brate_real = 9600;
            else if (array[0x18] == 1)
                info.X2brate_real = 19200;
            else if (array[0x18] == 2)
                info.X2brate_real = 38400;
            else if (array[0x18] == 3)
                info.X2brate_real = 57600;
            else if (array[0x18] == 4)
                info.X2brate_real = 115200;
            else
                info.X2brate_real = 0;

            info.Tcp_count = array[0x21];
            info.Mc_count = array[0x22];
            info.Modbus_count = array[0x23];
            info.X1State = array[0x3C];
            // Assembles four bytes low-first. Bytes 0x10,0x27,0x00,0x00 give 10000. When the top
            // byte is 0x80 or more, the int result is negative, but casting to uint keeps the same
            // bit pattern.
            info.X1Request = (uint)(array[0x0E] | (array[0x0F]<<8) | (array[0x10]<<16) | (array[0x11]<<24));
            info.X1Respose = (uint)(array[0x12] | (array[0x13] << 8) | (array[0x14] << 16) | (array[0x15] << 24));

            info.X2Request = (uint)(array[0x19] | (array[0x1A] << 8) | (array[0x1B] << 16) | (array[0x1C] << 24));
            info.X2Respose = (uint)(array[0x1D] | (array[0x1E] << 8) | (array[0x1F] << 16) | (array[0x20] << 24));

            info.TcpRequest = (uint)(array[0x24] | (array[0x25] << 8) | (array[0x26] << 16) | (array[0x27] << 24));
            info.TcpRespose = (uint)(array[0x28] | (array[0x29] << 8) | (array[0x2A] << 16) | (array[0x2B] << 24));

            // RunningTime uses the same four-byte little-endian layout as the counters.
            info.RunningTime = (uint)(array[0x2C] | (array[0x2D] << 8) | (array[0x2E] << 16) | (array[0x2F] << 24));

            info.X1Error = (uint)(array[0x30] | (array[0x31] << 8) | (array[0x32] << 16) | (array[0x33] << 24));
            info.X2Error = (uint)(array[0x34] | (array[0x35] << 8) | (array[0x36] << 16) | (array[0x37] << 24));
            info.TcpError = (uint)(array[0x38] | (array[0x39] << 8) | (array[0x3A] << 16) | (array[0x3B] << 24));
        }
    }
}
