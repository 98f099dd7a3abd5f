/*
 * Holds a device's network, serial-port, protocol and Modbus settings, and converts them to and
 * from a fixed little-endian byte image of at least 512 bytes. ParseFromArray builds a new
 * instance by reading hard-coded offsets. SaveToArray writes the same values back at the offsets
 * named in ConfigOffset, and the two methods agree field for field. The set-only properties check
 * dotted IPv4 text and the description length before they assign the public fields. SaveToArray
 * parses the address fields again through IpToBytes, so an address written straight to a field is
 * only checked there.
 */
using System;
using System.Text;

namespace PriveLix
{
    //定义用于操作的类
    public class MELSEC_AConfig
    {
        //定义类用到的字段
        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        public string Device_Desc = "";
        public ushort Device_Type;
        public byte X1Prot;
        /// <summary>
        /// The X1 group has a protocol byte and a retry count in addition to the line settings that
        /// X2 and X3 share; each value is stored as one raw byte in the image.
        /// </summary>
        public byte X1baud_rate, X1data_len, X1parity, X1stop_bit,X1RetryCount;
        public byte X2baud_rate, X2data_len, X2parity, X2stop_bit;
        public byte X3baud_rate, X3data_len, X3parity, X3stop_bit;
        /// <summary>
        /// Must hold at least 256 bytes, because both conversions copy exactly 256 bytes between it
        /// and image offsets 256 to 511.
        /// </summary>
        public byte []ModbusBuffer=new byte[256];
        public ushort X1SendInterval;
        public byte TCP_Addr_Mode;
        public byte TCP_Modbus_Addr;
        public ushort ModbusPort;
        public ushort UDPPort;
        public ushort X1TimeOut;
        public byte Mode;
        public byte plcType;
        public ushort mc_port;
        public ushort tcp_port;
        /// <summary>
        /// 用于将IP地址转换成系统使用的4字节数组
        /// </summary>
        /// <param name="sip"></param>
        /// <returns></returns>
        public byte[] IpToBytes(string sip)
        {
            string[] s = sip.Split(new char[] { '.' });//以"."
            if (s.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] b = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                // Convert.ToByte rejects empty parts, non-digits and values over 255 such as
                // "300". Every such failure is rethrown as the same format message, so the
                // original cause is lost.
                try
                {
                    b[i] = Convert.ToByte(s[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return b;
        }
        /// <summary>
        /// Set-only: the value is parsed first, and IP changes only if parsing succeeds. The error
        /// is rewrapped with a label naming the field; setMask and setGate below follow the same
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
        public string setDevice_Desc
        {
            set
            {
                // The limit is counted in UTF-8 bytes, not characters, to fit the 32-byte
                // DEVICE_DESC slot. Ten three-byte CJK characters (30 bytes) pass, and eleven (33
                // bytes) are rejected.
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }
        /// <summary>
        /// 从Byte数组解析用户设置
        /// </summary>
        /// <param name="arrayData"></param>
        /// <returns></returns>
        public static MELSEC_AConfig ParseFromArray(byte[] arrayData)
        {
            // Needs at least 512 bytes, because the ModbusBuffer copy takes bytes 256 to 511; a
            // shorter array throws there. The offsets are written out here rather than taken from
            // ConfigOffset, so a layout change must be made in both places.
            MELSEC_AConfig r = new MELSEC_AConfig();
            r.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3];
            r.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            r.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            // Two-byte values are little-endian: byte 12 = 0x34 and byte 13 = 0x12 give 0x1234.
            // The shift binds tighter than |, so no extra parentheses are needed.
            r.Device_Type = (ushort)(arrayData[13] << 8 | arrayData[12]);
            // Decodes the 32-byte description slot and trims NUL characters from both ends, which
            // removes the zero padding that SaveToArray writes after short names.
            r.Device_Desc = Encoding.UTF8.GetString(arrayData, 20, 32).Trim(new char[]{(char)0 });
            r.X1Prot = arrayData[14];
            r.X1baud_rate = arrayData[15];
            r.X1data_len = arrayData[16];
            r.X1parity = arrayData[17];
            r.X1stop_bit = arrayData[18];
            r.X1RetryCount = arrayData[19];
            r.X2baud_rate = arrayData[84];
            r.X2data_len = arrayData[85];
            r.X2parity = arrayData[86];
            r.X2stop_bit = arrayData[87];
            r.X3baud_rate = arrayData[88];
            r.X3data_len = arrayData[89];
            r.X3parity = arrayData[90];
            r.X3stop_bit = arrayData[91];
            r.TCP_Addr_Mode = arrayData[94];
            r.TCP_Modbus_Addr = arrayData[95];
            r.X1SendInterval = (ushort)(arrayData[93] << 8 | arrayData[92]);
            r.ModbusPort = (ushort)(arrayData[131] << 8 | arrayData[130]);
            r.X1TimeOut = (ushort)(arrayData[133] << 8 | arrayData[132]);
            r.UDPPort = (ushort)(arrayData[135] << 8 | arrayData[134]);
            r.Mode = arrayData[136];
            r.plcType = arrayData[137];
            r.mc_port=(ushort)(arrayData[139] << 8 | arrayData[138]);
            r.tcp_port = (ushort)(arrayData[141] << 8 | arrayData[140]);
            Array.Copy(arrayData, 256, r.ModbusBuffer, 0, 256);
            return r;
        }
        
        public void SaveToArray(byte[] arrayData)
        {
            // The length check covers the ModbusBuffer copy into bytes 256 to 511. Only the
            // offsets listed in ConfigOffset are written; every other byte of arrayData keeps its
            // previous value.
            if (arrayData.Length >= 512)
            {
                byte[] temp=null;
                //IP地址
                temp=IpToBytes(IP);
                // IpToBytes throws on invalid text. IP is written before Mask and Gate, so a bad
                // Mask or Gate throws after the earlier address bytes have already been
                // overwritten.
                arrayData[(int)ConfigOffset.IP_ADDRESS+0] = temp[0];
                arrayData[(int)ConfigOffset.IP_ADDRESS+1] = temp[1];
                arrayData[(int)ConfigOffset.IP_ADDRESS+2] = temp[2];
                arrayData[(int)ConfigOffset.IP_ADDRESS+3] = temp[3];
                temp = IpToBytes(Mask);
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 0] = temp[0];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 1] = temp[1];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 2] = temp[2];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 3] = temp[3];
                temp = IpToBytes(Gate);
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 0] = temp[0];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 1] = temp[1];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 2] = temp[2];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 3] = temp[3];
                //设备类型
                arrayData[(int)ConfigOffset.DEVICE_TYPE + 0] = (byte)Device_Type;
                // The low byte goes at the offset and the high byte at offset + 1, matching how
                // ParseFromArray reassembles the value.
                arrayData[(int)ConfigOffset.DEVICE_TYPE + 1] = (byte)(Device_Type >> 8);
                arrayData[(int)ConfigOffset.X1Prot] = X1Prot ;
                arrayData[(int)ConfigOffset.X1baud_rate] = X1baud_rate;
                arrayData[(int)ConfigOffset.X1data_len] = X1data_len ;
                arrayData[(int)ConfigOffset.X1parity] = X1parity;
                arrayData[(int)ConfigOffset.X1stop_bit] = X1stop_bit;
                arrayData[(int)ConfigOffset.X1RetryCount] = X1RetryCount;
                arrayData[(int)ConfigOffset.X2baud_rate] = X2baud_rate;
                arrayData[(int)ConfigOffset.X2data_len] = X2data_len;
                arrayData[(int)ConfigOffset.X2parity] = X2parity;
                arrayData[(int)ConfigOffset.X2stop_bit] = X2stop_bit; 
                arrayData[(int)ConfigOffset.X3baud_rate] = X3baud_rate;
                arrayData[(int)ConfigOffset.X3data_len] = X3data_len;
                arrayData[(int)ConfigOffset.X3parity] = X3parity;
                arrayData[(int)ConfigOffset.X3stop_bit] = X3stop_bit;
                arrayData[(int)ConfigOffset.TCP_Addr_Mode + 0] = TCP_Addr_Mode;
                arrayData[(int)ConfigOffset.TCP_Modbus_Addr + 0] = TCP_Modbus_Addr;
                arrayData[(int)ConfigOffset.X1SendInterval + 0] = (byte)X1SendInterval;
                arrayData[(int)ConfigOffset.X1SendInterval + 1] = (byte)(X1SendInterval >> 8);
                arrayData[(int)ConfigOffset.ModbusPort+0] = (byte)ModbusPort;
                arrayData[(int)ConfigOffset.ModbusPort+1] = (byte)(ModbusPort >> 8);
                arrayData[(int)ConfigOffset.X1TimeOut+0] = (byte)X1TimeOut;
                arrayData[(int)ConfigOffset.X1TimeOut + 1] = (byte)(X1TimeOut >> 8);
                arrayData[(int)ConfigOffset.UDPPort + 0] = (byte)UDPPort;
                arrayData[(int)ConfigOffset.UDPPort + 1] = (byte)(UDPPort >> 8);
                arrayData[(int)ConfigOffset.Mode] = Mode;
                arrayData[(int)ConfigOffset.plcType] = plcType;
                arrayData[(int)ConfigOffset.mc_port+0] = (byte)mc_port;
                arrayData[(int)ConfigOffset.mc_port + 1] = (byte)(mc_port >> 8);
                arrayData[(int)ConfigOffset.tcp_port + 0] = (byte)tcp_port;
                arrayData[(int)ConfigOffset.tcp_port + 1] = (byte)(tcp_port >> 8);
                Array.Copy(ModbusBuffer, 0, arrayData, (int)ConfigOffset.ModbusBuffer, 256);
                // If Device_Desc was assigned directly and is longer than 32 UTF-8 bytes, it is
                // cut to its first 32 bytes. Shorter descriptions are padded with zeros up to 32
                // bytes.
                temp = Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < temp.Length)
                    {
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i]=temp[i];
                    }
                    else
                    {
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] = 0;  
                    }
                }

            }
            else
            {
                // Thrown before any byte is written, so a buffer that is too short is left
                // unchanged.
                throw new Exception("保存的数值长度不够");
            }

        }

        /// <summary>
        /// Byte positions in the 512-byte image; a two-byte value occupies its offset and the next
        /// byte. The members are not listed in offset order: DEVICE_DESC spans 20 to 51, after the
        /// X1 bytes at 14 to 19, and ModbusBuffer spans 256 to 511.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS=0,NETMASK_ADDRESS=4, GATEWAY_ADDRESS=8,
            DEVICE_TYPE=12,DEVICE_DESC=20,X1Prot = 14,
            X1baud_rate = 15, X1data_len = 16, X1parity = 17, X1stop_bit = 18, 
            X1RetryCount = 19,
            X2baud_rate=84,X2data_len=85,X2parity=86,X2stop_bit=87,
            X3baud_rate = 88, X3data_len = 89, X3parity = 90, X3stop_bit = 91,
            X1SendInterval=92,
            TCP_Addr_Mode=94,                        
            TCP_Modbus_Addr=95,
            ModbusPort=130,
            X1TimeOut=132,
            UDPPort=134,
            Mode=136,plcType=137,
            mc_port=138,
            tcp_port=140,
            ModbusBuffer=256,
        }

    }
}
