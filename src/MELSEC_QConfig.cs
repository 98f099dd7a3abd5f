/*
 * Holds a device's network, serial-channel and Modbus settings and converts them to and from a
 * flat byte image of at least 512 bytes. ParseFromArray builds a new instance by reading fixed
 * offsets. The set-only properties check text before storing it in the public fields. SaveToArray
 * writes the fields back at the offsets named in ConfigOffset, plus bytes 97 to 99, which it
 * writes by number. Two-byte numbers are stored low byte first, each dotted address takes four
 * bytes, and bytes 256 to 511 hold ModbusBuffer unchanged. Bytes that neither method touches keep
 * whatever the caller's array already held.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class MELSEC_QConfig
    {
        /// <summary>
        /// Byte positions within the image, listed only partly in position order: X1Prot through
        /// X1RetryCount (14 to 19) sit between DEVICE_TYPE and DEVICE_DESC. A two-byte value takes
        /// the listed offset and the next byte, and DEVICE_DESC spans 32 bytes, from 20 to 51.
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
            X1auto_set = 97,
            X2auto_set = 98,
            X3auto_set = 99,
            ModbusPort = 130,
            X1TimeOut = 132,
            UDPPort=134,
            Mode = 136,
            SPMode = 137,
            PLC_Type = 138,
            ModbusBuffer = 256
        }


        /// <summary>
        /// Dotted text kept as entered; it is turned into bytes only in SaveToArray. A value
        /// assigned here directly, rather than through setIP, is therefore checked no earlier than
        /// save time. The same holds for Mask and Gate.
        /// </summary>
        public string IP = "";

        public string Mask = "";

        public string Gate = "";

        /// <summary>
        /// Stored at offsets 12 and 13, low byte first.
        /// </summary>
        public ushort Device_Type;

        /// <summary>
        /// Limited to 32 UTF-8 bytes by setDevice_Desc and by the 32-byte slot in the image.
        /// </summary>
        public string Device_Desc = "";

        public byte X1Prot;

        public byte X1auto_set;

        public byte X1baud_rate;

        public byte X1data_len;

        public byte X1parity;

        public byte X1stop_bit;

        public byte X1RetryCount;

        public byte X2auto_set;

        public byte X2baud_rate;

        public byte X2data_len;

        public byte X2parity;

        public byte X2stop_bit;

        public byte X3auto_set;

        public byte X3baud_rate;

        public byte X3data_len;

        public byte X3parity;

        public byte X3stop_bit;
        /// <summary>
        /// Stored at offsets 92 and 93, low byte first, like ModbusPort, X1TimeOut and UDPPort at
        /// their own offsets.
        /// </summary>
        public ushort X1SendInterval;
        //  TCP 寻址模式和modbus地址
        public byte TCP_Addr_Mode;
        public byte TCP_Modbus_Addr;
        public ushort ModbusPort = 0;

        public ushort X1TimeOut;

        public ushort UDPPort = 0;

        public byte Mode = 0;
        
        public byte SPMode = 0;

        public byte PLC_Type = 0;

        /// <summary>
        /// Must stay 256 bytes long, because both ParseFromArray and SaveToArray copy exactly 256
        /// bytes; a shorter array makes Array.Copy throw.
        /// </summary>
        public byte[] ModbusBuffer = new byte[256];
        
        public byte[] IpToBytes(String sip)
        {
             String[] strs = sip.Split('.');
            if (strs.Length != 4)
            {
                throw new  Exception( "格式错误");
            }
            byte[] vs = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    vs[i] = Convert.ToByte(strs[i]);
                }
                catch
                {
                    throw new Exception ("格式错误");
                }
            }
            return vs;
        }
        /// <summary>
        /// Calls IpToBytes only to check the text and discards the bytes. IP changes only when
        /// parsing succeeds; on failure the exception is rethrown with a field prefix added to its
        /// message. setMask and setGate repeat this pattern.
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
                     throw new Exception("IP地址:"+e.Message );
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
                    throw new Exception("默认网关:"+e.Message);
                }
            }
        }

        public string setDevice_Desc
        {
            set
            {
                // Counts encoded bytes, not characters: ten CJK characters take 30 bytes and pass,
                // eleven take 33 and are rejected, and 32 ASCII characters fit exactly.
                if (ASCIIEncoding.UTF8.GetBytes (value).Length  > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }

        /// <summary>
        /// The array must hold at least 512 bytes, because the last step copies bytes 256 to 511.
        /// No length check comes first, so a shorter array ends in an exception from indexing or
        /// from Array.Copy. The offsets are written as numbers here and match the ConfigOffset
        /// values that SaveToArray uses.
        /// </summary>
        public static MELSEC_QConfig ParseFromArray(byte[] arrayData)
        {
            MELSEC_QConfig item = new MELSEC_QConfig();

            item.IP = arrayData[0].ToString() + '.' + arrayData[1].ToString() + '.' + arrayData[2].ToString() + '.' + arrayData[3].ToString();

            item.Mask = arrayData[4].ToString() + '.' + arrayData[5].ToString() + '.' + arrayData[6].ToString() + '.' + arrayData[7].ToString();

            item.Gate = arrayData[8].ToString() + '.' + arrayData[9].ToString() + '.' + arrayData[10].ToString() + '.' + arrayData[11].ToString();

            // Low byte first: [12]=0x34 and [13]=0x12 give 0x1234.
            item.Device_Type = (ushort)((ushort)(arrayData[13] << 8) | (ushort)arrayData[12]);

            // Decodes the whole 32-byte slot and trims NUL characters from both ends, which
            // removes the zero padding that SaveToArray writes after shorter names.
            item.Device_Desc = ASCIIEncoding.UTF8.GetString(arrayData, 20, 32).Trim((char)0);

            item.X1Prot = arrayData[14];
            item.X1auto_set = arrayData[97];
            item.X1baud_rate = arrayData[15];
            item.X1data_len = arrayData[16];
            item.X1parity = arrayData[17];
            item.X1stop_bit = arrayData[18];
            item.X1RetryCount = arrayData[19];

            item.X2auto_set = arrayData[98];
            item.X2baud_rate = arrayData[84];
            item.X2data_len = arrayData[85];
            item.X2parity = arrayData[86];
            item.X2stop_bit = arrayData[87];

            item.X3auto_set = arrayData[99];
            item.X3baud_rate = arrayData[88];
            item.X3data_len = arrayData[89];
            item.X3parity = arrayData[90];
            item.X3stop_bit = arrayData[91];

            //  TCP 寻址模式和modbus地址
            item.TCP_Addr_Mode = arrayData[94];
            item.TCP_Modbus_Addr = arrayData[95];
            item.SPMode = arrayData[137];
            item.X1SendInterval = (ushort)((ushort)(arrayData[93] << 8) | (ushort)arrayData[92]);

            item.ModbusPort = (ushort)((ushort)(arrayData[131] << 8) | (ushort)arrayData[130]);
            item.X1TimeOut = (ushort)((ushort)(arrayData[133] << 8) | (ushort)arrayData[132]);

            item.UDPPort = (ushort)((ushort)(arrayData[135] << 8) | (ushort)arrayData[134]);

            item.Mode = arrayData[136];
            item.PLC_Type = arrayData[138];
            // Copies image bytes 256 to 511 into the new instance's own buffer.
            Array.Copy(arrayData, 256, item.ModbusBuffer, 0, 256);
            return item;
        }

        /// <summary>
        /// Throws and writes nothing when the target is shorter than 512 bytes. Otherwise it writes
        /// in field order, so if Mask or Gate fails to parse, the bytes already written for the
        /// earlier addresses stay in the array when IpToBytes throws.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] byteValue = null;
                byteValue = IpToBytes(IP);
                arrayData[(int)(ConfigOffset.IP_ADDRESS)] = byteValue[0];
                arrayData[(int)(ConfigOffset.IP_ADDRESS) + 1] = byteValue[1];
                arrayData[(int)(ConfigOffset.IP_ADDRESS) + 2] = byteValue[2];
                arrayData[(int)(ConfigOffset.IP_ADDRESS) + 3] = byteValue[3];

                byteValue =  IpToBytes(Mask) ;
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS] = byteValue[0];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 1] =byteValue[1];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 2] =byteValue[2];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 3] = byteValue[3];

                byteValue =  IpToBytes(Gate) ;
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS] =  byteValue[0];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 1] =  byteValue[1];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 2] =  byteValue[2];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 3] = byteValue[3];

                // Splits Device_Type low byte first, so 0x1234 writes 0x34 at 12 and 0x12 at 13,
                // the order ParseFromArray reads back.
                arrayData[(int)ConfigOffset.DEVICE_TYPE] = (byte)(Device_Type);
                arrayData[(int)ConfigOffset.DEVICE_TYPE + 1] =(byte)(Device_Type >> 8);

                arrayData[(int)ConfigOffset.X1Prot] = X1Prot;
                // 97, 98 and 99 are the same values as the enum's X1auto_set, X2auto_set and
                // X3auto_set.
                arrayData[97] = X1auto_set;
                arrayData[(int)ConfigOffset.X1baud_rate] = X1baud_rate;
                arrayData[(int)ConfigOffset.X1data_len] = X1data_len;
                arrayData[(int)ConfigOffset.X1parity] = X1parity;
                arrayData[(int)ConfigOffset.X1stop_bit] = X1stop_bit;
                arrayData[(int)ConfigOffset.X1RetryCount] = X1RetryCount;

                arrayData[98] = X2auto_set;
                arrayData[(int)ConfigOffset.X2baud_rate] = X2baud_rate;
                arrayData[(int)ConfigOffset.X2data_len] = X2data_len;
                arrayData[(int)ConfigOffset.X2parity] = X2parity;
                arrayData[(int)ConfigOffset.X2stop_bit] = X2stop_bit;

                arrayData[99] = X3auto_set;
                arrayData[(int)ConfigOffset.X3baud_rate] = X3baud_rate;
                arrayData[(int)ConfigOffset.X3data_len] = X3data_len;
                arrayData[(int)ConfigOffset.X3parity] = X3parity;
                arrayData[(int)ConfigOffset.X3stop_bit] = X3stop_bit;

                arrayData[(int)ConfigOffset.TCP_Addr_Mode] = TCP_Addr_Mode;
                arrayData[(int)ConfigOffset.TCP_Modbus_Addr] = TCP_Modbus_Addr;

                arrayData[(int)ConfigOffset.X1SendInterval] = (byte)X1SendInterval;
                arrayData[(int)ConfigOffset.X1SendInterval+1] =(byte)( X1SendInterval >> 8);

                arrayData[(int)ConfigOffset.ModbusPort] = (byte)(ModbusPort);
                arrayData[(int)ConfigOffset.ModbusPort+1] = (byte)(ModbusPort>> 8);

                arrayData[(int)ConfigOffset.X1TimeOut] = (byte)(X1TimeOut);
                arrayData[(int)ConfigOffset.X1TimeOut + 1] = (byte)(X1TimeOut >> 8);

                arrayData[(int)ConfigOffset.UDPPort] = (byte)(UDPPort);
                arrayData[(int)ConfigOffset.UDPPort + 1] = (byte)(UDPPort>> 8);


                arrayData[(int)ConfigOffset.Mode] = Mode;
                arrayData[(int)ConfigOffset.SPMode] = SPMode;
                arrayData[(int)ConfigOffset.PLC_Type] = PLC_Type;


                // Writes exactly 256 bytes at 256 to 511, which is why the length check asks for
                // 512.
                Array.Copy(ModbusBuffer, 0, arrayData, 256, 256);

                // Encodes the name and fills all 32 bytes of the slot. Positions past the encoded
                // length become 0 and any bytes past 32 are not written, so "ABC" gives 41 42 43
                // followed by 29 zeros.
                byteValue = ASCIIEncoding.UTF8.GetBytes (Device_Desc);
                
                for (int i = 0; i < 32; i++)
                {
                    if (i < byteValue.Length)
                    {

                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] =
                             byteValue[i];
                    }
                    else
                    {
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] = 0;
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
