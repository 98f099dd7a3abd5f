/*
 * Holds a device network configuration and converts it to and from a raw byte block.
 * ParseFromArray builds a new object from bytes at fixed offsets, and SaveToArray writes the same
 * fields back into a caller-supplied buffer of at least 512 bytes. The layout holds two IPv4
 * groups, a 16-bit device type, a 32-byte UTF-8 description and eight 20-byte mapping records,
 * with multi-byte numbers stored low byte first. IP values are kept as dotted text and only turned
 * into bytes on save, so the set-only properties check a string with IpToBytes before storing it.
 * The serial, Modbus and mode fields are carried on the object but are not read or written by
 * either conversion method.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class NET300_MELConfig
    {
        /// <summary>
        /// 设备配置偏置地址
        /// </summary>
        public enum ConfigOffset
        {
            /// <summary>
            /// These values are byte indices into the configuration block. ParseFromArray and
            /// SaveToArray use the same numbers as literals, not these members, so a change here
            /// must be repeated there.
            /// </summary>
            IP_ADDRESS = 0,//IP
            NETMASK_ADDRESS = 4,//子网掩码
            GATEWAY_ADDRESS = 8,//网关
            /// <summary>
            /// DEVICE_TYPE occupies bytes 12 and 13, low byte first. DEVICE_DESC is a 32-byte slot
            /// covering bytes 20 to 51.
            /// </summary>
            DEVICE_TYPE = 12,//设备类型
            DEVICE_DESC=20,//设备描述
            IP_ADDRESS2 = 88,//IP
            NETMASK_ADDRESS2 = 92,//子网掩码
            GATEWAY_ADDRESS2 = 96,//网关
            /// <summary>
            /// The mapping table holds eight records of 20 bytes each, with record i starting at
            /// 130 + i * 20. The last record starts at 270, and its last byte read or written is
            /// 284.
            /// </summary>
            MAP_ADDR=130,//映射表起始
            
        }
        /// <summary>
        /// 设备类型
        /// </summary>
        public UInt16 Device_Type;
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
        //----------------------------
        public UInt16 X1SendInterval;
        public byte TCP_Addr_Mode;
        public byte TCP_Modbus_Addr;
        public UInt16 ModbusPort;

        public UInt16 UDPPort;
        public UInt16 X1TimeOut;
        public byte Mode;
        public byte PLC_ADDR;
        public byte PC_ADDR;

        /// <summary>
        /// 映射信息
        /// </summary>
        public IP_MAP_ITEM[] Maps = new IP_MAP_ITEM[8];
        /// <summary>
        /// IPv4信息
        /// </summary>
        public string IP="";
        /// <summary>
        /// Mask and Gate, like IP, hold dotted-decimal text. Assigning these fields directly skips
        /// the check done by the set-only properties, so a bad value only fails later, inside
        /// SaveToArray.
        /// </summary>
        public string Mask="";
        public string Gate="";
        /// <summary>
        /// 第二组IPv4信息
        /// </summary>
        public string IP2 = "";
        public string Mask2="";
        public string Gate2="";
        /// <summary>
        /// 设备描述
        /// </summary>
        public string Device_Desc = "";
        
        /// <summary>
        /// Fills all eight slots so ParseFromArray and SaveToArray can index Maps[0] to Maps[7]
        /// with no null checks. Each new item starts with zeroed 4-byte ip and TSAP arrays.
        /// </summary>
        public NET300_MELConfig()
        {
            Maps[0] = new IP_MAP_ITEM();
            Maps[1] = new IP_MAP_ITEM();
            Maps[2] = new IP_MAP_ITEM();
            Maps[3] = new IP_MAP_ITEM();
            Maps[4] = new IP_MAP_ITEM();
            Maps[5] = new IP_MAP_ITEM();
            Maps[6] = new IP_MAP_ITEM();
            Maps[7] = new IP_MAP_ITEM();
        }

        
        public byte[] IpToBytes(string sip)
        {
            string[] ips = sip.Split(new char[] { '.' });
            if (ips.Length != 4)
            {
                throw new System.Exception("格式错误");
            }
            byte[] array = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    // An out-of-range or non-numeric part makes Convert.ToByte throw. The catch
                    // below replaces that with the generic format error, so the original exception
                    // type is lost.
                    array[i] = Convert.ToByte(ips[i]);
                    continue;
                }
                catch
                {
                    throw new System.Exception("格式错误");
                }
            }
            return array;
        }
        /// <summary>
        /// Formats the first four bytes as decimal numbers joined by dots. The array must hold at
        /// least four elements.
        /// </summary>
        public string IpToString(byte[] ips)
        {
            return string.Format("{0}.{1}.{2}.{3}", ips[0], ips[1], ips[2], ips[3]);
        }
         
        /// <summary>
        /// Set-only property: the string is parsed only to check it, and the resulting bytes are
        /// discarded. IP changes only if parsing succeeds, and the rethrown message puts a field
        /// label in front of the format error.
        /// </summary>
        public string setIP
        {
            set 
            {
                try
                {
                    this.IpToBytes(value);
                    this.IP = value;
                }
                catch(System.Exception ex)
                {
                    throw new System.Exception("IP地址:" + ex.Message);
                }
            }
        }
        public string setMask
        {
            set
            {
                try
                {
                    this.IpToBytes(value);
                    this.Mask = value;
                }
                catch(System.Exception ex)
                {
                    throw new System.Exception("子网掩码:" + ex.Message);
                }
            }
        }
        public string setGate
        {
            set
            {
                try
                {
                    this.IpToBytes(value);
                    this.Gate = value;
                }
                catch(System.Exception ex)
                {
                    throw new System.Exception("默认网关:" + ex.Message);
                }
            }
        }
        /// <summary>
        /// Checks the string the same way as setIP, but for the second group. Its error prefixes
        /// match the first group's, so the message alone does not say which group failed.
        /// </summary>
        public string setIP2
        {
            set
            {
                try
                {
                    this.IpToBytes(value);
                    this.IP2 = value;
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception("IP地址:" + ex.Message);
                }
            }
        }
        public string setMask2
        {
            set
            {
                try
                {
                    this.IpToBytes(value);
                    this.Mask2 = value;
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception("子网掩码:" + ex.Message);
                }
            }
        }
        public string setGate2
        {
            set
            {
                try
                {
                    this.IpToBytes(value);
                    this.Gate2 = value;
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception("默认网关:" + ex.Message);
                }
            }
        }
        /// <summary>
        /// Limits the UTF-8 byte count, not the character count, to the 32-byte slot that
        /// SaveToArray writes. Common CJK characters take three bytes each, so ten of them (30
        /// bytes) pass and eleven (33 bytes) throw.
        /// </summary>
        public string setDevice_Desc
        {
            set
            {
                if (System.Text.Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new System.Exception("设备名称超过32字节,请确认后再试");
                }
                this.Device_Desc = value;
            }
        }
        /// <summary>
        /// Builds a new object from a raw block. The highest index read is 284, in the last mapping
        /// record, so a shorter array throws IndexOutOfRangeException. Fields outside the layout
        /// keep their default values.
        /// </summary>
        public static NET300_MELConfig ParseFromArray(byte[] arrayData)
        {
            NET300_MELConfig conf = new NET300_MELConfig();
            conf.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            conf.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            conf.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();
            conf.IP2 = arrayData[88].ToString() + "." + arrayData[89].ToString() + "." + arrayData[90].ToString() + "." + arrayData[91].ToString();
            conf.Mask2 = arrayData[92].ToString() + "." + arrayData[93].ToString() + "." + arrayData[94].ToString() + "." + arrayData[95].ToString();
            conf.Gate2 = arrayData[96].ToString() + "." + arrayData[97].ToString() + "." + arrayData[98].ToString() + "." + arrayData[99].ToString();
            // Little-endian: byte 12 = 0x00 and byte 13 = 0x03 give 0x0300.
            conf.Device_Type = (UInt16)((arrayData[13]) << 8 | (arrayData[12]));
            // Decodes the whole 32-byte slot and trims NUL characters from both ends. This undoes
            // the zero fill that SaveToArray writes after the text.
            conf.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 20, 32).Trim(new char[]{'\0'});
            for (int i = 0; i < 8; i++)
            {
                // Byte layout relative to the record start: 0 enable, 1 prot, 2-5 ip, 6-7 port,
                // 8-9 listen, 10 type, 11-14 TSAP. Port and listen are low byte first, and bytes
                // 15-19 are not read.
                conf.Maps[i].enable = arrayData[130 + i * 20];
                conf.Maps[i].prot = arrayData[130 + i * 20 + 1];
                conf.Maps[i].ip[0] = arrayData[130 + i * 20 + 2];
                conf.Maps[i].ip[1] = arrayData[130 + i * 20 + 3];
                conf.Maps[i].ip[2] = arrayData[130 + i * 20 + 4];
                conf.Maps[i].ip[3] = arrayData[130 + i * 20 + 5];
                // For record 0, byte 136 = 0xF6 and byte 137 = 0x01 give port 0x01F6, which is
                // 502.
                conf.Maps[i].port = (UInt16)(arrayData[130 + i * 20 + 6] | arrayData[130 + i * 20 + 7] << 8);
                conf.Maps[i].listen = (ushort)(arrayData[130 + i * 20 + 8] | arrayData[130 + i * 20 + 9] << 8);
                conf.Maps[i].type = arrayData[130 + i * 20 + 10];
                conf.Maps[i].TSAP[0] = arrayData[130 + i * 20 + 11];
                conf.Maps[i].TSAP[1] = arrayData[130 + i * 20 + 12];
                conf.Maps[i].TSAP[2] = arrayData[130 + i * 20 + 13];
                conf.Maps[i].TSAP[3] = arrayData[130 + i * 20 + 14];


            }
            return conf;
        }
        /// <summary>
        /// Writes into the caller's buffer in place and changes only the bytes of the layout,
        /// leaving all others as they were. A buffer shorter than 512 bytes skips every write and
        /// throws at the end.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {

            if (arrayData.Length >= 512)
            {
                byte[] array = null;
                // Each address is parsed again here. An invalid string stored directly in a field
                // throws from IpToBytes after the earlier fields have already been written to the
                // buffer.
                array = this.IpToBytes(this.IP);
                arrayData[0] = array[0];
                arrayData[1] = array[1];
                arrayData[2] = array[2];
                arrayData[3] = array[3];
                array = this.IpToBytes(this.Mask);
                arrayData[4] = array[0];
                arrayData[5] = array[1];
                arrayData[6] = array[2];
                arrayData[7] = array[3];
                array = this.IpToBytes(this.Gate);
                arrayData[8] = array[0];
                arrayData[9] = array[1];
                arrayData[10] = array[2];
                arrayData[11] = array[3];

                array = this.IpToBytes(this.IP2);
                arrayData[88] = array[0];
                arrayData[89] = array[1];
                arrayData[90] = array[2];
                arrayData[91] = array[3];
                array = this.IpToBytes(this.Mask2);
                arrayData[92] = array[0];
                arrayData[93] = array[1];
                arrayData[94] = array[2];
                arrayData[95] = array[3];
                array = this.IpToBytes(this.Gate2);
                arrayData[96] = array[0];
                arrayData[97] = array[1];
                arrayData[98] = array[2];
                arrayData[99] = array[3]; 
                // Writes the low byte first, the inverse of the read in ParseFromArray. The byte
                // cast keeps only the low eight bits.
                arrayData[12] = (byte)(this.Device_Type);
                arrayData[13] = (byte)(this.Device_Type >> 8);
                
                for (int i = 0; i < 8; i++)
                {
                    arrayData[130 + i * 20] = this.Maps[i].enable;
                    arrayData[130 + i * 20 + 1] = (this.Maps[i].prot);
                    arrayData[130 + i * 20 + 2] = this.Maps[i].ip[0];
                    arrayData[130 + i * 20 + 3] = this.Maps[i].ip[1];
                    arrayData[130 + i * 20 + 4] = this.Maps[i].ip[2];
                    arrayData[130 + i * 20 + 5] = this.Maps[i].ip[3];
                    // Port and listen are split low byte first: 502 becomes 0xF6, then 0x01.
                    arrayData[130 + i * 20 + 6] = (byte)(this.Maps[i].port);
                    arrayData[130 + i * 20 + 7] = (byte)(this.Maps[i].port >> 8);
                    arrayData[130 + i * 20 + 8] = (byte)(this.Maps[i].listen);
                    arrayData[130 + i * 20 + 9] = (byte)(this.Maps[i].listen >> 8);
                    arrayData[130 + i * 20 + 10] = (this.Maps[i].type);
                    arrayData[130 + i * 20 + 11] = (this.Maps[i].TSAP[0]);
                    arrayData[130 + i * 20 + 12] = (this.Maps[i].TSAP[1]);
                    arrayData[130 + i * 20 + 13] = (this.Maps[i].TSAP[2]);
                    arrayData[130 + i * 20 + 14] = (this.Maps[i].TSAP[3]);

                }
                // Copies the UTF-8 bytes into the 32-byte slot at offset 20 and fills the rest
                // with zeros. Text longer than 32 bytes, possible when Device_Desc is assigned
                // directly, is cut at 32 bytes, which can split a multi-byte character.
                array = Encoding.UTF8.GetBytes(this.Device_Desc);
                for (int j = 0; j < 32; j++)
                {
                    if (j < array.Length)
                    {
                        arrayData[20 + j] = array[j];
                    }
                    else
                    {
                        arrayData[20 + j] = 0;
                    }
                }
                return;
            }
            throw new System.Exception("保存的数值长度不够");
        }

        /// <summary>
        /// One 20-byte mapping record. Both conversion methods index ip and TSAP at elements 0 to
        /// 3, so each array must keep at least four elements.
        /// </summary>
        public class IP_MAP_ITEM
        {
            /// <summary>
            /// 00 -启动, FF -- 不启动
            /// </summary>
            public byte enable;                          //00 -启动, FF -- 不启动 
            /// <summary>
            ///--0.TCP, 1.UDP, 2.UTP  软件
            /// </summary>
            public byte prot;                      //--0.TCP, 1.UDP, 2.UTP(无用了)
            /// <summary>
            /// PC端TCP监听为服务端时的监听端口
            /// </summary>
            public UInt16 port;
            /// <summary>
            /// PLC端TCP监听为服务端时的监听端口
            /// </summary>
            public UInt16 listen;
            public byte type;             //--0 - client 1 -- server
            /// <summary>
            /// 始终使用   TCP连接远程IP地址
            /// </summary>
            public byte[] ip = new byte[4];
            /// <summary>
            /// 建立连接时使用
            /// </summary>
            public byte[] TSAP = new byte[4];
        }
    }
}
