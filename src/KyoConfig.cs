/*
 * Converts device settings between a fixed byte layout and editable fields, and decodes a
 * diagnostic byte block into readable values. KyoConfig holds the network, X1, X2 and device
 * fields. Its set-only properties check text input before storing it, ParseFromArray builds an
 * instance from a configuration buffer, and SaveToArray writes the fields back at the positions
 * named by ConfigOffset. Multi-byte integers are stored low byte first in both directions.
 * KyoDiacrisisInfo.ParseFromArray fills a caller's object from a diagnostic buffer through
 * DiacrisisOffset, turning small codes into display values and reading counters as 32-bit
 * little-endian numbers.
 */
using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// Every field is public and writable, and only the set* properties check their input.
    /// Assigning IP, Mask, Gate or Device_Desc directly skips those checks; the address strings are
    /// next checked when SaveToArray runs IpToBytes on them.
    /// </summary>
    public class KyoConfig
    {
        /// <summary>
        /// The empty default has no dots, so Split yields one part and IpToBytes throws.
        /// SaveToArray therefore fails until an address is assigned.
        /// </summary>
        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        /// <summary>
        /// Stored little-endian at PROTOCOL_PORT and PROTOCOL_PORT+1. For example, 502 is 0x01F6
        /// and is written as 0xF6 followed by 0x01.
        /// </summary>
        public ushort Protocol_port = 502;


        /// <summary>
        /// X1 group. Each byte is copied unchanged to and from the X1_* offsets, and no range check
        /// or decoding is applied on this side.
        /// </summary>
        public byte X1_auto = 1;
        public byte X1_brate;
        public byte X1_data = 1;
        public byte X1_parity = 2;
        public byte X1_stop = 1;


        /// <summary>
        /// X2 group, handled the same way as X1 but at offsets 21 to 25.
        /// </summary>
        public byte X2_auto = 1;
        public byte X2_brate;
        public byte X2_data = 8;
        public byte X2_parity = 2;
        public byte X2_stop = 1;

        /// <summary>
        /// Portmode sits at byte 26 and Plcunit at byte 27. ParseFromArray reads both by literal
        /// index, and SaveToArray writes them through ConfigOffset.
        /// </summary>
        public byte Portmode;
        public byte Plcunit = 1;
        /// <summary>
        /// Set through setDevice_Type from four digits, or read from byte 12 (low) and byte 13
        /// (high).
        /// </summary>
        public ushort Device_Type;
        /// <summary>
        /// Kept as a string and stored as at most 32 UTF-8 bytes, padded with zeros.
        /// </summary>
        public string Device_Desc = "";


        public byte[] IpToBytes(string sip)
        {
            string[] arr = sip.Split('.');
            // The part count is checked before parsing, so "1.2.3" and "1.2.3.4.5" fail without
            // filling the result.
            if (arr.Length != 4)
                throw new Exception("格式错误");
            byte[] full = new byte[4];
            // Bytes are returned in text order, which is the order SaveToArray writes them into
            // the buffer.
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    full[i] = Convert.ToByte((arr[i]));
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return full;

        }

        /// <summary>
        /// Write-only. IP is assigned only after IpToBytes succeeds, so a rejected value leaves the
        /// old address in place. Any exception, including one caused by null input, is rethrown
        /// with a field label in front of the original message.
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
                catch (Exception s)
                {
                    // Only the message is kept; the original exception type and stack are not
                    // carried into the new Exception.
                    throw new Exception("IP地址:" + s.Message);
                }
            }
        }
        /// <summary>
        /// Same check and wrapping as setIP, applied to Mask. Any dotted four-byte value is
        /// accepted; nothing checks that the bits form a contiguous mask.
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
                catch (Exception s)
                {
                    throw new Exception("子网掩码:" + s.Message);
                }
            }
        }
        /// <summary>
        /// Same check and wrapping as setIP, applied to Gate. Nothing compares the gateway with IP
        /// or Mask.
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
                catch (Exception s)
                {
                    throw new Exception("默认网关:" + s.Message);
                }
            }
        }
        /// <summary>
        /// Takes exactly four characters as two decimal pairs: the first pair becomes the high byte
        /// and the second the low byte. For example, "0102" gives (1 &lt;&lt; 8) | 2 = 258. A pair
        /// with hex letters such as "0A" throws. A null value throws from the Length check, which
        /// sits outside the try.
        /// </summary>
        public string setDevice_Type
        {
            set
            {
                if (value.Length != 4)
                    throw new Exception("设备类型错误");
                try
                {
                    // The high byte is written first and the low byte is OR-ed in afterwards. If
                    // the second pair then fails to parse, Device_Type already holds the new high
                    // byte with a zero low byte.
                    Device_Type = (ushort)(Convert.ToByte(value.Substring(0, 2)) << 8);
                    Device_Type = (ushort)(Device_Type | Convert.ToByte(value.Substring(2, 2)));
                }
                catch
                {
                    throw new Exception("设备类型错误");
                }
            }
        }
        /// <summary>
        /// The limit counts UTF-8 bytes, not characters. Thirty-two ASCII letters pass, while
        /// eleven three-byte CJK characters make 33 bytes and are rejected.
        /// </summary>
        public string setDevice_Desc
        {
            set
            {
                // A null value throws here from GetBytes, before the length comparison.
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                    throw new Exception("设备名称超过32字节,请确认后再试");
                Device_Desc = value;
            }

        }

        /// <summary>
        /// Creates a new instance from a configuration buffer and does not check the buffer's
        /// length. The buffer needs at least 60 bytes, because the description reads 32 bytes
        /// starting at DEVICE_DESC (28); a shorter array throws. Address bytes are turned back into
        /// dotted text without validation, and every one-byte field is copied raw.
        /// </summary>
        public static KyoConfig ParseFromArray(byte[] arrayData)
        {
            KyoConfig c = new KyoConfig();
            c.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            c.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            c.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();


            // Little-endian: byte 12 is the low byte and byte 13 the high byte. For example, bytes
            // 0x02,0x01 give 0x0102 = 258, the same value setDevice_Type builds from "0102".
            c.Device_Type = (ushort)(((arrayData[13] << 8) | arrayData[12]));
            c.Protocol_port = (ushort)(((arrayData[15] << 8) | arrayData[14]));


            c.X1_auto = arrayData[16];
            c.X1_brate = arrayData[17];
            c.X1_data = arrayData[18];
            c.X1_parity = arrayData[19];
            c.X1_stop = arrayData[20];
            c.X2_auto = arrayData[21];
            c.X2_brate = arrayData[22];
            c.X2_data = arrayData[23];
            c.X2_parity = arrayData[24];
            c.X2_stop = arrayData[25];

            c.Plcunit = arrayData[27];
            c.Portmode = arrayData[26];

            // Decodes all 32 description bytes and trims '\0' from both ends, which removes the
            // zero padding SaveToArray writes. NULs in the middle of the text remain.
            c.Device_Desc = Encoding.UTF8.GetString(arrayData, (int)ConfigOffset.DEVICE_DESC, 32).Trim('\0');
            return c;
        }

        /// <summary>
        /// Writes every field into the caller's buffer in place and leaves all other bytes
        /// untouched. The buffer must be at least 512 bytes, although the layout written here ends
        /// at byte 59. The address strings are parsed again by IpToBytes, so an invalid Mask or
        /// Gate throws after the earlier addresses have already been written.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            // Arrays shorter than 512 bytes are rejected before anything is written, with a
            // message about insufficient length.
            if (arrayData.Length >= 512)
            {
                byte[] getArray = null;
                // IP is checked and written first. If it fails, the buffer is still unchanged.
                getArray = IpToBytes(IP);
                arrayData[(int)ConfigOffset.IP_ADDRESS] = getArray[0];
                arrayData[(int)ConfigOffset.IP_ADDRESS + 1] = getArray[1];
                arrayData[(int)ConfigOffset.IP_ADDRESS + 2] = getArray[2];
                arrayData[(int)ConfigOffset.IP_ADDRESS + 3] = getArray[3];
                getArray = IpToBytes(Mask);
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS] = getArray[0];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 1] = getArray[1];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 2] = getArray[2];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 3] = getArray[3];
                getArray = IpToBytes(Gate);
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS] = getArray[0];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 1] = getArray[1];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 2] = getArray[2];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 3] = getArray[3];
                // Low byte first, matching ParseFromArray. For example, 258 writes 0x02 and then
                // 0x01.
                arrayData[(int)ConfigOffset.DEVICE_TYPE] = (byte)(Device_Type);
                arrayData[(int)ConfigOffset.DEVICE_TYPE + 1] = (byte)(Device_Type >> 8);
                arrayData[(int)ConfigOffset.PROTOCOL_PORT] = (byte)(Protocol_port);
                arrayData[(int)ConfigOffset.PROTOCOL_PORT + 1] = (byte)(Protocol_port >> 8);
                arrayData[(int)ConfigOffset.X1_AUTO] = (byte)X1_auto;
                arrayData[(int)ConfigOffset.X1_BRATE] = (byte)X1_brate;
                arrayData[(int)ConfigOffset.X1_DATA] = (byte)X1_data;
                arrayData[(int)ConfigOffset.X1_PARITY] = (byte)X1_parity;
                arrayData[(int)ConfigOffset.X1_STOP] = (byte)X1_stop;

                arrayData[(int)ConfigOffset.X2_AUTO] = (byte)X2_auto;
                arrayData[(int)ConfigOffset.X2_BRATE] = (byte)X2_brate;
                arrayData[(int)ConfigOffset.X2_DATA] = (byte)X2_data;
                arrayData[(int)ConfigOffset.X2_PARITY] = (byte)X2_parity;
                arrayData[(int)ConfigOffset.X2_STOP] = (byte)X2_stop;
                arrayData[(int)ConfigOffset.PORTMODE] = (byte)Portmode;
                arrayData[(int)ConfigOffset.PLCUNIT] = (byte)Plcunit;

                // Copies at most 32 bytes and fills the rest with zeros, so the field always
                // occupies 32 bytes. A longer string assigned directly to Device_Desc is cut at 32
                // bytes, which can split a multi-byte character.
                getArray = Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < getArray.Length)
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] = getArray[i];
                    else
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] = 0;
                }
            }
            else
                throw new Exception("保存的数值长度不够");

        }
        /// <summary>
        /// Byte positions in the configuration buffer. Members without an explicit value continue
        /// from the previous one, so X1_BRATE to X1_STOP are 17 to 20, X2_BRATE to X2_STOP are 22
        /// to 25, PLCUNIT is 27 and DEVICE_DESC is 28.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = 4,
            GATEWAY_ADDRESS = 8,
            DEVICE_TYPE = 12,
            PROTOCOL_PORT = 14,
            X1_AUTO = 16,
            X1_BRATE,
            X1_DATA,
            X1_PARITY,
            X1_STOP,
            X2_AUTO = 21,
            X2_BRATE,
            X2_DATA,
            X2_PARITY,
            X2_STOP,
            PORTMODE = 26,
            PLCUNIT,
            DEVICE_DESC
        };
    }

    /// <summary>
    /// Holds decoded diagnostics. The *_real and *_hand fields get display values mapped from
    /// codes, and the counters get raw 32-bit totals. Codes outside the known set become 0 for
    /// numbers and an empty string for text.
    /// </summary>
    public class KyoDiacrisisInfo
    {

        public string Port_mode_real;
        public string Port_mode_hand;
        public int Plc_unit;
        public int X1_Auto;
        public int X1_Brate_real;
        public int X1_Data_real;
        public string X1_Parity_real;
        public int X1_Stop_real;
        public int X1_Brate_hand;
        public int X1_Data_hand;
        public string X1_Parity_hand;
        public int X1_Stop_hand;
        public int X2_Auto;
        public int X2_Brate_real;
        public int X2_Data_real;
        public string X2_Parity_real;
        public int X2_Stop_real;
        public int X2_Brate_hand;
        public int X2_Data_hand;
        public string X2_Parity_hand;
        public int X2_Stop_hand;
        public int Tcp_count;
        public int Modbus_count;
        public uint X1Request;
        public uint X1Respose;
        public uint X1Error;
        public uint X2Request;
        public uint X2Respose;
        public uint X2Error;
        public uint TcpRequest;
        public uint TcpRespose;
        public uint TcpError;
        public uint RunningTime;
        /// <summary>
        /// Positions in the diagnostic buffer. One-byte fields run from 9 (Port_mode_real) to 29
        /// (X2_Stop_hand). Four-byte counters start at X1Request = 30 and step by 4, with Tcp_count
        /// at 54 and Modbus_count at 55 as single bytes. RunningTime ends at byte 71, so the buffer
        /// needs at least 72 bytes.
        /// </summary>
        public enum DiacrisisOffset { Port_mode_real = 9, Port_mode_hand, Plc_unit, X1_Auto, X1_Brate_real, X1_Data_real, X1_Parity_real
        , X1_Stop_real, X1_Brate_hand, X1_Data_hand, X1_Parity_hand, X1_Stop_hand, X2_Auto, X2_Brate_real, X2_Data_real, X2_Parity_real, X2_Stop_real, X2_Brate_hand, X2_Data_hand, X2_Parity_hand
            , X2_Stop_hand, X1Request, X1Respose = 34, X1Error = 38, X2Request = 42, X2Respose = 46, X2Error = 50, Tcp_count = 54, Modbus_count,
         TcpRequest = 56, TcpRespose = 60, TcpError = 64, RunningTime = 68 };
        /// <summary>
        /// Fills the object the caller passes in rather than creating one, and never reassigns
        /// info, so a null info throws on the first write. Nothing checks the array's length, and
        /// bytes before offset 9 are not read.
        /// </summary>
        public static void ParseFromArray(Byte[] array, ref KyoDiacrisisInfo info)
        {
            // Port mode codes 0, 1 and 2 map to the three protocol names; any other byte gives an
            // empty string. The hand byte at 283 uses the same table.
            if (array[(int)DiacrisisOffset.Port_mode_real] == 0)
                info.Port_mode_real = "K协议";
            else if (array[(int)DiacrisisOffset.Port_mode_real] == 1)
                info.Port_mode_real = "CCM2 Hex";
            else if (array[(int)DiacrisisOffset.Port_mode_real] == 2)
                info.Port_mode_real = "CCM2 ASCII";
            else
                info.Port_mode_real = "";

            if (array[(int)DiacrisisOffset.Port_mode_hand] == 0)
                info.Port_mode_hand = "K协议";
            else if (array[(int)DiacrisisOffset.Port_mode_hand] == 1)
                info.Port_mode_hand = "CCM2 Hex";
            else if (array[(int)DiacrisisOffset.Port_mode_hand] == 2)
                info.Port_mode_hand = "CCM2 ASCII";
            else
                info.Port_mode_hand = "";


            info.Plc_unit = array[(int)DiacrisisOffset.Plc_unit];

            info.X1_Auto = array[(int)DiacrisisOffset.X1_Auto];
            // Rate codes 0 to 4 map to 9600, 19200, 38400, 57600 and 115200. For example, a byte
            // of 3 gives 57600, and 5 or higher gives 0.
            if (array[(int)DiacrisisOffset.X1_Brate_real] == 0)
                info.X1_Brate_real = 9600;
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 1)
                info.X1_Brate_real = 19200;
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 2)
                info.X1_Brate_real = 38400;
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 3)
                info.X1_Brate_real = 57600;
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 4)
                info.X1_Brate_real = 115200;
            else
                info.X1_Brate_real = 0;

            if (array[(int)DiacrisisOffset.X1_Brate_hand] == 0)
                info.X1_Brate_hand = 9600;
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 1)
                info.X1_Brate_hand = 19200;
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 2)
                info.X1_Brate_hand = 38400;
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 3)
                info.X1_Brate_hand = 57600;
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 4)
                info.X1_Brate_hand = 115200;
            else
                info.X1_Brate_hand = 0;

            // Code 0 gives 7 and code 1 gives 8; any other code gives 0.
            if (array[(int)DiacrisisOffset.X1_Data_real] == 0)
                info.X1_Data_real = 7;
            else if (array[(int)DiacrisisOffset.X1_Data_real] == 1)
                info.X1_Data_real = 8;
            else
                info.X1_Data_real = 0;

            if (array[(int)DiacrisisOffset.X1_Data_hand] == 0)
                info.X1_Data_hand = 7;
            else if (array[(int)DiacrisisOffset.X1_Data_hand] == 1)
                info.X1_Data_hand = 8;
            else
                info.X1_Data_hand = 0;

            // Code 0 gives "None", 1 gives "Even" and 2 gives "Odd"; other codes give an empty
            // string.
            if (array[(int)DiacrisisOffset.X1_Parity_real] == 0)
                info.X1_Parity_real = "None";
            else if (array[(int)DiacrisisOffset.X1_Parity_real] == 1)
                info.X1_Parity_real = "Even";
            else if (array[(int)DiacrisisOffset.X1_Parity_real] == 2)
                info.X1_Parity_real = "Odd";
            else
                info.X1_Parity_real = "";

            if (array[(int)DiacrisisOffset.X1_Parity_hand] == 0)
                info.X1_Parity_hand = "None";
            else if (array[(int)DiacrisisOffset.X1_Parity_hand] == 1)
                info.X1_Parity_hand = "Even";
            else if (array[(int)DiacrisisOffset.X1_Parity_hand] == 2)
                info.X1_Parity_hand = "Odd";
            else
                info.X1_Parity_hand = "";

            // Code 0 gives 1 and code 1 gives 2; other codes give 0.
            if (array[(int)DiacrisisOffset.X1_Stop_real] == 0)
                info.X1_Stop_real = 1;
            else if (array[(int)DiacrisisOffset.X1_Stop_real] == 1)
                info.X1_Stop_real = 2;
            else
                info.X1_Stop_real = 0;

            if (array[(int)DiacrisisOffset.X1_Stop_hand] == 0)
                info.X1_Stop_hand = 1;
            else if (array[(int)DiacrisisOffset.X1_Stop_hand] == 1)
                info.X1_Stop_hand = 2;
            else
                info.X1_Stop_hand = 0;

            // The X2 block repeats the X1 decoding tables, reading from the X2 offsets 21 to 29.
            info.X2_Auto = array[(int)DiacrisisOffset.X2_Auto];
            if (array[(int)DiacrisisOffset.X2_Brate_real] == 0)
                info.X2_Brate_real = 9600;
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 1)
                info.X2_Brate_real = 19200;
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 2)
                info.X2_Brate_real = 38400;
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 3)
                info.X2_Brate_real = 57600;
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 4)
                info.X2_Brate_real = 115200;
            else
                info.X2_Brate_real = 0;

            if (array[(int)DiacrisisOffset.X2_Brate_hand] == 0)
                info.X2_Brate_hand = 9600;
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 1)
                info.X2_Brate_hand = 19200;
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 2)
                info.X2_Brate_hand = 38400;
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 3)
                info.X2_Brate_hand = 57600;
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 4)
                info.X2_Brate_hand = 115200;
            else
                info.X2_Brate_hand = 0;

            if (array[(int)DiacrisisOffset.X2_Data_real] == 0)
                info.X2_Data_real = 7;
            else if (array[(int)DiacrisisOffset.X2_Data_real] == 1)
                info.X2_Data_real = 8;
            else
                info.X2_Data_real = 0;

            if (array[(int)DiacrisisOffset.X2_Data_hand] == 0)
                info.X2_Data_hand = 7;
            else if (array[(int)DiacrisisOffset.X2_Data_hand] == 1)
                info.X2_Data_hand = 8;
            else
                info.X2_Data_hand = 0;

            if (array[(int)DiacrisisOffset.X2_Parity_real] == 0)
                info.X2_Parity_real = "None";
            else if (array[(int)DiacrisisOffset.X2_Parity_real] == 1)
                info.X2_Parity_real = "Even";
            else if (array[(int)DiacrisisOffset.X2_Parity_real] == 2)
                info.X2_Parity_real = "Odd";
            else
                info.X2_Parity_real = "";

            if (array[(int)DiacrisisOffset.X2_Parity_hand] == 0)
                info.X2_Parity_hand = "None";
            else if (array[(int)DiacrisisOffset.X2_Parity_hand] == 1)
                info.X2_Parity_hand = "Even";
            else if (array[(int)DiacrisisOffset.X2_Parity_hand] == 2)
                info.X2_Parity_hand = "Odd";
            else
                info.X2_Parity_hand = "";

            if (array[(int)DiacrisisOffset.X2_Stop_real] == 0)
                info.X2_Stop_real = 1;
            else if (array[(int)DiacrisisOffset.X2_Stop_real] == 1)
                info.X2_Stop_real = 2;
            else
                info.X2_Stop_real = 0;

            if (array[(int)DiacrisisOffset.X2_Stop_hand] == 0)
                info.X2_Stop_hand = 1;
            else if (array[(int)DiacrisisOffset.X2_Stop_hand] == 1)
                info.X2_Stop_hand = 2;
            else
                info.X2_Stop_hand = 0;




            // Each count is a single byte, so it ranges from 0 to 255.
            info.Tcp_count = array[(int)DiacrisisOffset.Tcp_count];
            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];

            // Each counter is four bytes, lowest first. For example, bytes 0x10,0x27,0x00,0x00
            // give 0x2710 = 10000. The OR is computed in int, so a top byte of 0x80 or more makes
            // the value negative. The AND with the uint literal 0xffffffff widens to long and
            // clears the sign extension, so the cast yields the same 32-bit pattern.
            info.X1Request = (uint)((array[(int)DiacrisisOffset.X1Request + 0] | array[(int)DiacrisisOffset.X1Request + 1] << 8 | array[(int)DiacrisisOffset.X1Request + 2] << 16 | array[(int)DiacrisisOffset.X1Request + 3] << 24) & 0xffffffff);
            info.X1Respose = (uint)((array[(int)DiacrisisOffset.X1Respose + 0] | array[(int)DiacrisisOffset.X1Respose + 1] << 8 | array[(int)DiacrisisOffset.X1Respose + 2] << 16 | array[(int)DiacrisisOffset.X1Respose + 3] << 24) & 0xffffffff);
            info.X2Request = (uint)((array[(int)DiacrisisOffset.X2Request + 0] | array[(int)DiacrisisOffset.X2Request + 1] << 8 | array[(int)DiacrisisOffset.X2Request + 2] << 16 | array[(int)DiacrisisOffset.X2Request + 3] << 24) & 0xffffffff);
            info.X2Respose = (uint)((array[(int)DiacrisisOffset.X2Respose + 0] | array[(int)DiacrisisOffset.X2Respose + 1] << 8 | array[(int)DiacrisisOffset.X2Respose + 2] << 16 | array[(int)DiacrisisOffset.X2Respose + 3] << 24) & 0xffffffff);
            info.TcpRequest = (uint)((array[(int)DiacrisisOffset.TcpRequest + 0] | array[(int)DiacrisisOffset.TcpRequest + 1] << 8 | array[(int)DiacrisisOffset.TcpRequest + 2] << 16 | array[(int)DiacrisisOffset.TcpRequest + 3] << 24) & 0xffffffff);
            info.TcpRespose = (uint)((array[(int)DiacrisisOffset.TcpRespose + 0] | array[(int)DiacrisisOffset.TcpRespose + 1] << 8 | array[(int)DiacrisisOffset.TcpRespose + 2] << 16 | array[(int)DiacrisisOffset.TcpRespose + 3] << 24) & 0xffffffff);



            // Read with the same four-byte little-endian pattern, from bytes 68 to 71.
            info.RunningTime = (uint)((array[(int)DiacrisisOffset.RunningTime + 0] | array[(int)DiacrisisOffset.RunningTime + 1] << 8 | array[(int)DiacrisisOffset.RunningTime + 2] << 16 | array[(int)DiacrisisOffset.RunningTime + 3] << 24) & 0xffffffff);

            // The error counters are read last, but in the buffer they sit after each response
            // counter, at 38, 50 and 64.
            info.X1Error = (uint)((array[(int)DiacrisisOffset.X1Error + 0] | array[(int)DiacrisisOffset.X1Error + 1] << 8 | array[(int)DiacrisisOffset.X1Error + 2] << 16 | array[(int)DiacrisisOffset.X1Error + 3] << 24) & 0xffffffff);
            info.X2Error = (uint)((array[(int)DiacrisisOffset.X2Error + 0] | array[(int)DiacrisisOffset.X2Error + 1] << 8 | array[(int)DiacrisisOffset.X2Error + 2] << 16 | array[(int)DiacrisisOffset.X2Error + 3] << 24) & 0xffffffff);
            info.TcpError = (uint)((array[(int)DiacrisisOffset.TcpError + 0] | array[(int)DiacrisisOffset.TcpError + 1] << 8 | array[(int)DiacrisisOffset.TcpError + 2] << 16 | array[(int)DiacrisisOffset.TcpError + 3] << 24) & 0xffffffff);

        }


    }

}
namespace PriveLix.Properties
{
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        /// <summary>
        /// Created on the first read of ResourceManager and reused after that. The check and the
        /// assignment have no lock, so concurrent first calls can each create an instance, and the
        /// last assignment is the one kept.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Stays null until Culture is set.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // Looks up resources under the base name "PriveLix.Properties.Resources" in
                    // the assembly that contains this class.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PriveLix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
namespace PriveLix.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// Created once during type initialisation and wrapped by
        /// ApplicationSettingsBase.Synchronized, which serialises access to the values. Default
        /// returns this same instance every time.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
namespace PriveLix
{
    /// <summary>
    /// Members take the values 0 and 1 in declaration order.
    /// </summary>
    public enum mapType
    {
        mapModbus,
        mapS7
    };
    /// <summary>
    /// Members take the values 0 and 1 in declaration order.
    /// </summary>
    public enum modbusReg
    {
        Mdb_D,
        Mdb_M
    };
    /// <summary>
    /// Members take the values 0 to 3 in declaration order.
    /// </summary>
    public enum s7Reg
    {
        S7_DB,
        S7_MB,
        S7_Q,
        S7_I
    };
}
