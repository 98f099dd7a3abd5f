/*
 * Converts a gateway device's configuration between a flat byte block of at least 512 bytes and
 * typed public fields, with dotted-quad strings for addresses. ParseFromArray reads fixed offsets
 * into a new instance, and SaveToArray writes the same offsets back, so a block that is read,
 * edited and saved round-trips. Multi-byte numbers are stored low byte first, and text fields are
 * fixed-width slots padded with zero bytes. IpToBytes is the shared address check: the set-only
 * properties and SaveToArray both call it and let its exception stop the operation.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class ModbusAT4GConfig
    {

        /// <summary>
        /// Byte offsets of each setting inside the configuration block; ParseFromArray and
        /// SaveToArray use literal offsets that match these values. The values are not in ascending
        /// order: the X1 serial settings at 14..19 sit between DEVICE_TYPE (12..13) and DEVICE_DESC
        /// (20..51, 32 bytes).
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

            /// <summary>
            /// The raw region from 256 to 511 is copied whole, which is why the block must be at
            /// least 512 bytes long.
            /// </summary>
            ModbusBuffer = 256,

            MAP_MODE = 137,
            MAP_MODBUS_EN = 138,

            WIFI_NAME = 140,
            WIFI_PW = 173,
            WIFI_MODE = 190,
            WIFI_IP_MODE = 191,
            WIFI_IP = 192,
            WIFI_MASK = 196,
            WIFI_GATE = 200,

            LOCAL_IP = 204,
            LOCAL_PORT = 208,
            REMOTE_IP = 212,
            REMOTE_PORT = 216,

        };
        /// <summary>
        /// Addresses are kept as dotted strings and only converted to four bytes in SaveToArray, so
        /// an invalid string assigned here directly fails only at save time.
        /// </summary>
        public string IP = "";
        public string Mask = "";
        public string Gate = "";

        /// <summary>
        /// Stored in bytes 12 and 13 with the low byte first.
        /// </summary>
        public UInt16 Device_Type = 0;
        public string Device_Desc = "";

        //X1串口使用方式:0,is PLC;1:modbus_rt
        public byte X1Prot = 0;
        public byte X1baud_rate = 0;
        public byte X1data_len = 0;
        public byte X1parity = 0;
        public byte X1stop_bit = 0;
        public byte X1RetryCount = 0;//1~15

        public byte X2baud_rate = 0;
        public byte X2data_len = 0;
        public byte X2parity = 0;
        public byte X2stop_bit = 0;

        public byte X3baud_rate = 0;
        public byte X3data_len = 0;
        public byte X3parity = 0;
        public byte X3stop_bit = 0;

        public UInt16 X1SendInterval = 0;//发送间隔
        public byte TCP_Addr_Mode = 0;
        public byte TCP_Modbus_Addr = 0;
        public UInt16 ModbusPort = 0;
        public UInt16 UDPPort = 0;
        public UInt16 X1TimeOut = 0;//超时重发时间,单位是发送间隔值

        public byte Mode = 0;

        /// <summary>
        /// Mirrors bytes 256..511 of the block; ParseFromArray fills it by copy and SaveToArray
        /// copies it back unchanged.
        /// </summary>
        public byte[] ModbusBuffer = new byte[256];

        public byte MAP_MODE = 0;//MODBUS_TCP端口映射开关
        public byte MAP_MODBUS_EN = 0;

        public string WIFI_NAME = "";
        public string WIFI_PW = "";

        public byte WIFI_MODE = 0;//0:STA,1:AP

        public byte WIFI_IP_MODE = (byte)191;
        public string WIFI_IP = "192.168.10.188";
        public string WIFI_MASK = "255.255.255.0";
        public string WIFI_GATE = "192.168.10.1";

        public string MAP_LOCAL_IP = "192.168.10.180";
        public UInt16 MAP_LOCAL_PORT = 502;
        public string MAP_REMOTE_IP = "192.168.1.10";
        public UInt16 MAP_REMOTE_PORT = 502;

        /// <summary>
        /// 将字节型IP地址转换为字符串表示
        /// </summary>
        /// <param name="bytes">IP字节型地址</param>
        /// <returns>返回字符串表示的IP地址</returns>
        public string BytesToIp(byte[] bytes)
        {
            return string.Format("{0}.{1}.{2}.{3}", bytes[0], bytes[1], bytes[2], bytes[3]);
        }
        /// <summary>
        /// Returns false rather than throwing for the same inputs IpToBytes rejects: anything other
        /// than exactly four dot-separated parts, or a part that is not a number from 0 to 255.
        /// </summary>
        public bool checkIp(string sip)
        {
            string[] sArray = sip.Split('.');
            if (sArray.Length != 4) return false;
            // 判断是否小于ipv4最大值
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    // Convert.ToByte throws for an empty part such as in "1..2.3", for text, and
                    // for values above 255 such as "256", and each of these becomes false.
                    Convert.ToByte(sArray[i]);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 将字符串表示的IP 转化为字节型
        /// 如果IP格式不符合要求则抛出异常。
        /// </summary>
        /// <param name="sip"></param>
        /// <returns></returns>
        public byte[] IpToBytes(string sip)
        {
            string[] sArray = sip.Split('.');
            // "10.0.0" (three parts) or "10.0.0.1.5" (five parts) fail here before any part is
            // parsed.
            if (sArray.Length != 4) throw new Exception("格式错误");

            byte[] tmpbytes = new byte[4];
            // 判断是否小于ipv4最大值
            for (int i = 0; i < 4; i++)
            {
                try
                {
                tmpbytes[i]=Convert.ToByte(sArray[i]);
                }
                catch 
                {
                    throw new Exception("格式错误");
                }
            }
            return tmpbytes;
        }
        /// <summary>
        /// 设置字符型IP地址
        /// </summary>
        public string setIP
        {
            // IpToBytes is called only to validate; its bytes are discarded and the original
            // string is stored. On failure the field keeps its old value and the message gains a
            // prefix that names which address was wrong. setMask and setGate follow the same
            // pattern.
            set
            {
                try
                {

                    this.IpToBytes(value);
                    this.IP = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 设置字符型子网掩码
        /// </summary>
        public string setMask
        {
            set
            {
                try
                {
                    this.IpToBytes(value);
                    this.Mask = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("子网掩码:" + ex.Message);
                }
            }
        }
        /// <summary>
        /// 设置字符型网关
        /// </summary>
        public string setGate
        {
            set
            {
                try
                {
                    this.IpToBytes(value);
                    this.Gate = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }
        public string setDevice_Desc
        {
            
            set
            {
                // The limit counts UTF-8 bytes, not characters, to match the 32-byte slot at
                // offset 20; a character that takes three bytes in UTF-8 lets ten fit (30 bytes)
                // but rejects eleven (33).
                Byte[] bytearray = System.Text.Encoding.UTF8.GetBytes(value);
                if (bytearray.Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                this.Device_Desc = value;
            }
        }
        /// <summary>
        /// 从字节数据解析到参数类中
        /// </summary>
        /// <param name="arrayData">需要解析的字节型数据</param>
        /// <returns>返回填充好数据的参数类</returns>
        public static ModbusAT4GConfig ParseFromArray(byte[] arrayData)
        {
            // The source array must hold at least 512 bytes, because the ModbusBuffer copy reads
            // up to index 511; a shorter array throws before the method returns.
            ModbusAT4GConfig cfg = new ModbusAT4GConfig();

            cfg.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            cfg.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            cfg.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();

            // Low byte first: bytes 12 = 0x34 and 13 = 0x12 give (0x12 << 8) | 0x34 = 0x1234.
            cfg.Device_Type = (UInt16)(arrayData[13] << 8 | arrayData[12]);
            // The slot is 32 bytes padded with zeros; trimming the zero characters gives back the
            // shorter text that SaveToArray wrote.
            cfg.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 20, 32).Trim('\0');


            cfg.X1Prot = arrayData[14];
            cfg.X1baud_rate = arrayData[15];
            cfg.X1data_len = arrayData[16];
            cfg.X1parity = arrayData[17];
            cfg.X1stop_bit = arrayData[18];
            cfg.X1RetryCount = arrayData[19];

            cfg.X2baud_rate = arrayData[84];
            cfg.X2data_len = arrayData[85];
            cfg.X2parity = arrayData[86];
            cfg.X2stop_bit = arrayData[87];

            cfg.X3baud_rate = arrayData[88];
            cfg.X3data_len = arrayData[89];
            cfg.X3parity = arrayData[90];
            cfg.X3stop_bit = arrayData[91];


            cfg.TCP_Addr_Mode = arrayData[94];
            cfg.TCP_Modbus_Addr = arrayData[95];
            // The same low-byte-first rule applies to the ports and timeout below; ModbusPort 502
            // is stored as byte 130 = 246 and byte 131 = 1, and (1 << 8) | 246 = 502.
            cfg.X1SendInterval = (UInt16)(arrayData[93] << 8 | arrayData[92]);
            cfg.ModbusPort = (UInt16)(arrayData[131] << 8 | arrayData[130]);
            cfg.X1TimeOut = (UInt16)(arrayData[133] << 8 | arrayData[132]);
            cfg.UDPPort = (UInt16)(arrayData[135] << 8 | arrayData[134]);
            cfg.Mode = arrayData[136];
            Array.Copy(arrayData, 256, cfg.ModbusBuffer, 0, 256);

            cfg.MAP_MODE = arrayData[137];
            cfg.MAP_MODBUS_EN = arrayData[138];

            // Name and password are read as ASCII from 32 bytes at 140 and 16 bytes at 173, the
            // same widths SaveToArray writes.
            cfg.WIFI_NAME = System.Text.Encoding.ASCII.GetString(arrayData, 140, 32).Trim('\0');
            cfg.WIFI_PW = System.Text.Encoding.ASCII.GetString(arrayData, 173, 16).Trim('\0');

            cfg.WIFI_MODE = arrayData[190];
            cfg.WIFI_IP_MODE = arrayData[191];


            cfg.WIFI_IP = string.Format("{0}.{1}.{2}.{3}", arrayData[192], arrayData[193], arrayData[194], arrayData[195]);
            cfg.WIFI_MASK = string.Format("{0}.{1}.{2}.{3}", arrayData[196], arrayData[197], arrayData[198], arrayData[199]);
            cfg.WIFI_GATE = string.Format("{0}.{1}.{2}.{3}", arrayData[200], arrayData[201], arrayData[202], arrayData[203]);

            cfg.MAP_LOCAL_IP = string.Format("{0}.{1}.{2}.{3}", arrayData[204], arrayData[205], arrayData[206], arrayData[207]);
            cfg.MAP_REMOTE_IP = string.Format("{0}.{1}.{2}.{3}", arrayData[212], arrayData[213], arrayData[214], arrayData[215]);

            // BitConverter reads these two ports in the machine's byte order, unlike the shifted
            // reads above, and SaveToArray writes them low byte first.
            cfg.MAP_LOCAL_PORT = BitConverter.ToUInt16(arrayData, 208);
            cfg.MAP_REMOTE_PORT = BitConverter.ToUInt16(arrayData, 216);


            return cfg;
        }
        /// <summary>
        /// 将现有参数数据保存到字节型数组中，注意长度，数组长度不得少于512
        /// </summary>
        /// <param name="arrayData">用于保存结果的数组</param>
        public void SaveToArray(byte[] arrayData)
        {
            // The method writes only the offsets named below, so any other bytes already in the
            // array keep their contents; passing in the block that was read keeps those bytes.
            if (arrayData.Length >= 512)
            {

                // Addresses are validated one by one while writing, so an invalid Mask throws
                // after the IP bytes have already been written.
                byte[] tmpbytes = null;
                tmpbytes = this.IpToBytes(this.IP);
                arrayData[0] = tmpbytes[0];
                arrayData[1] = tmpbytes[1];
                arrayData[2] = tmpbytes[2];
                arrayData[3] = tmpbytes[3];

                tmpbytes = this.IpToBytes(this.Mask);
                arrayData[4] = tmpbytes[0];
                arrayData[5] = tmpbytes[1];
                arrayData[6] = tmpbytes[2];
                arrayData[7] = tmpbytes[3];

                tmpbytes = this.IpToBytes(this.Gate);
                arrayData[8] = tmpbytes[0];
                arrayData[9] = tmpbytes[1];
                arrayData[10] = tmpbytes[2];
                arrayData[11] = tmpbytes[3];

                // The cast keeps the low 8 bits and the shift gives the high byte, the reverse of
                // the read in ParseFromArray.
                arrayData[12] = (byte)this.Device_Type;
                arrayData[13] = (byte)(this.Device_Type >> 8);

                arrayData[14] = this.X1Prot;
                arrayData[15] = this.X1baud_rate;
                arrayData[16] = this.X1data_len;
                arrayData[17] = this.X1parity;
                arrayData[18] = this.X1stop_bit;
                arrayData[19] = this.X1RetryCount;

                arrayData[84] = this.X2baud_rate;
                arrayData[85] = this.X2data_len;
                arrayData[86] = this.X2parity;
                arrayData[87] = this.X2stop_bit;
                arrayData[88] = this.X3baud_rate;
                arrayData[89] = this.X3data_len;
                arrayData[90] = this.X3parity;
                arrayData[91] = this.X3stop_bit;

                arrayData[94] = this.TCP_Addr_Mode;
                arrayData[95] = this.TCP_Modbus_Addr;

                arrayData[92] = (byte)this.X1SendInterval;
                arrayData[93] = (byte)(this.X1SendInterval >> 8);

                arrayData[130] = (byte)this.ModbusPort;
                arrayData[131] = (byte)(this.ModbusPort >> 8);

                arrayData[132] = (byte)this.X1TimeOut;
                arrayData[133] = (byte)(this.X1TimeOut >> 8);

                arrayData[134] = (byte)this.UDPPort;
                arrayData[135] = (byte)(this.UDPPort >> 8);

                arrayData[136] = this.Mode;
                // Copies all 256 bytes regardless of content, filling 256..511.
                Array.Copy(ModbusBuffer, 0, arrayData, 256, 256);

                tmpbytes = System.Text.Encoding.UTF8.GetBytes(this.Device_Desc);
                // Writes exactly 32 bytes: the first 32 encoded bytes, then zeros, so a shorter
                // description leaves no bytes from a previous one behind.
                for (int i = 0; i < 32; i++)
                {
                    if (i < tmpbytes.Length)
                    {
                        arrayData[20 + i] = tmpbytes[i];
                    }
                    else
                    {
                        arrayData[20 + i] = 0;
                    }
                }

             
                // Characters outside ASCII are encoded by Encoding.ASCII as '?', so such a name
                // does not read back unchanged.
                tmpbytes = System.Text.Encoding.ASCII.GetBytes(this.WIFI_NAME);

				 arrayData[173] =0;
                for (int i = 0; i < 32; i++)
                {
                    if (i < tmpbytes.Length)
                    {
                        arrayData[140 + i] = tmpbytes[i];
                    }
                    else
                    {
                        arrayData[140 + i] = 0;
                    }
                }
                // Only the first 16 bytes of the password are kept; a longer one is cut off
                // without an error.
                tmpbytes = System.Text.Encoding.ASCII.GetBytes(this.WIFI_PW);
				arrayData[190]=0;
                for (int i = 0; i < 16; i++)
                {
                    if (i < tmpbytes.Length)
                    {
                        arrayData[173 + i] = tmpbytes[i];
                    }
                    else
                    {
                        arrayData[173 + i] = 0;
                    }
                }

                arrayData[137] = this.MAP_MODE;
                arrayData[138] = this.MAP_MODBUS_EN;
                //continue write wifi ip setting
                arrayData[190] = this.WIFI_MODE;
                arrayData[191] = this.WIFI_IP_MODE;
                // Uses the same four-byte conversion as the main IP, so an invalid Wi-Fi or
                // mapping address throws and stops the save partway through.
                tmpbytes = this.IpToBytes(this.WIFI_IP);
                Array.Copy(tmpbytes, 0, arrayData, 192, 4);

                tmpbytes = this.IpToBytes(this.WIFI_MASK);
                Array.Copy(tmpbytes, 0, arrayData, 196, 4);

                tmpbytes = this.IpToBytes(this.WIFI_GATE);
                Array.Copy(tmpbytes, 0, arrayData, 200, 4);

                tmpbytes = this.IpToBytes(this.MAP_LOCAL_IP);
                Array.Copy(tmpbytes, 0, arrayData, 204, 4);
                tmpbytes = this.IpToBytes(this.MAP_REMOTE_IP);
                Array.Copy(tmpbytes, 0, arrayData, 212, 4);
                // Low byte first, matching the 16-bit fields above.
                arrayData[208] = (byte)this.MAP_LOCAL_PORT;
                arrayData[209] = (byte)(this.MAP_LOCAL_PORT >> 8);
                arrayData[216] = (byte)this.MAP_REMOTE_PORT;
                arrayData[217] = (byte)(this.MAP_REMOTE_PORT >> 8);
            }
            else
            {
                // Raised before anything is written, so a short array is left unchanged.
                throw new Exception("保存的数值长度不够");
            }
        }
    }
}
