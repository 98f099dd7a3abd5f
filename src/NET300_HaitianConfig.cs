/*
 * Converts a device configuration between editable fields and a fixed binary block in which IPv4
 * addresses, a device type, a description and a monitor endpoint sit at set byte offsets.
 * ParseFromArray builds a new instance from the block. The write-only set… properties check text
 * before storing it. SaveToArray writes the fields back into a caller-supplied buffer of at least
 * 512 bytes. Both directions use the same offsets and low-byte-first order, so a field that is
 * read and saved unchanged lands on the same bytes. IpToBytes is the shared conversion: the
 * setters call it only to reject bad text, and SaveToArray calls it again to produce the bytes.
 */
using System;

namespace PriveLix
{
    /**
     * 海天配置处理
     */ 
    public class NET300_HaitianConfig 
    {
        //IP信息设置
        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        public string IP2 = "";
        public string Mask2 = "";
        public string Gate2 = "";
        public string Device_Desc = "";
        public ushort Device_Type;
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
        public ushort X1SendInterval;
        public byte TCP_Addr_Mode;
        public byte TCP_Modbus_Addr;
        public ushort ModbusPort;
        public ushort UDPPort;
        public ushort X1TimeOut;
        public byte Mode;
        public byte PLC_ADDR;
        public byte PC_ADDR;

        //monitor配置
        public string mMONITOR_IP = "";
        public ushort mMONITOR_PORT = 0;
        public byte mMONITOR_TCP_UDP = 0; //0为TCP 1为UDP

        /// <summary>
        /// 保存在配置里面的偏移位置
        /// </summary>
        public enum ConfigOffset
        {
            /// <summary>
            /// Byte offsets inside the configuration block. Only the monitor offsets are used
            /// through this enum; the address, type and description offsets are written as literals
            /// in ParseFromArray and SaveToArray, so moving one of them here does not move it
            /// there.
            /// </summary>
            IP_ADDRESS=0,
            NETMASK_ADDRESS=0+4,
            GATEWAY_ADDRESS=4+4,
            DEVICE_TYPE=8+4,
            DEVICE_DESC=12+8,
            /// <summary>
            /// 44*2 is 88, so the second IP, mask and gateway take bytes 88 to 99.
            /// </summary>
            IP_ADDRESS2=44*2,
            NETMASK_ADDRESS2=44*2+4,
            GATEWAY_ADDRESS2=44*2+4+4,
            /// <summary>
            /// The monitor IP takes bytes 130 to 133, the port 134 and 135, and the TCP/UDP flag
            /// 136, so a block passed to ParseFromArray must be at least 137 bytes long.
            /// </summary>
            MONITOR_IP=130,//0x82
            MONITOR_PORT=130+4,
            MONITOR_TCP_UDP=130+6
        }

        //IP转换到数组
        public byte[] IpToBytes(string sip)
        {
            // Splits on dots and requires exactly four parts, so "10.0.0" and "10.0.0.1.5" both
            // fail with the same format message.
            string[] asip = sip.Split('.');
            if (asip.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] bip = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    // Convert.ToByte throws on empty, non-numeric or out-of-range text such as
                    // "256"; the catch turns any of these into the one format error.
                    bip[i] = Convert.ToByte(asip[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return bip;
        }

        //数组转IP
        public string IpToString(byte[] ips)
        {
            return String.Format("{0}.{1}.{2}.{3}", ips[0],ips[1],ips[2],ips[3]);
        }

        /// <summary>
        /// A write-only setter: IpToBytes is used only as a check, its result is discarded, and the
        /// field changes only if the check passes. On failure the message gets a field label
        /// prefix, so the caller can tell which input was rejected.
        /// </summary>
        public string  setIP
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    this.IP = value ;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }

        public string setMonitorIP
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    this.mMONITOR_IP = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("注塑机IP地址:" + ex.Message);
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
                catch (Exception ex)
                {
                    throw new Exception("子网掩码:" + ex.Message);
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
            catch (Exception ex)
            {
                throw new Exception("默认网关:" + ex.Message);
            }
        }
        }
        /// <summary>
        /// Uses the same pattern for the second address set. Assigning the public fields directly
        /// skips this check; such text is only validated when SaveToArray converts it.
        /// </summary>
        public string setIP2
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    this.IP2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }
        public string setMask2
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    this.Mask2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("子网掩码:" + ex.Message);
                }
            }
        }
        public string setGate2
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    this.Gate2 = value;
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
                // The limit is counted in UTF-8 bytes, not characters, because the block holds 32
                // bytes. For example, eleven three-byte characters make 33 bytes and are rejected.
                int len=System.Text.Encoding.UTF8.GetBytes(value).Length;
                if (len > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                this.Device_Desc = value;
            }
        }

        public class IP_MAP_ITEM
        {
            public byte enable;//是否启用
            public byte prot;//协议
            public byte[] ip = new byte[4];
            public ushort port;
            public ushort listen;
            public byte type;
            public byte connectmode;
            public byte[] TSAP = new byte[4];
        }
        /// <summary>
        /// Holds eight entries; the constructor fills every slot, so no entry is null after
        /// construction.
        /// </summary>
        public IP_MAP_ITEM[] Maps = new IP_MAP_ITEM[8];

        public NET300_HaitianConfig()
        {
            for (int i = 0; i < 8; i++)
            {
                Maps[i] = new IP_MAP_ITEM();
            }
        }


        //IP对象回转
        public static NET300_HaitianConfig ParseFromArray(byte[] arrayData)
        {
            // Starts from a fresh instance, so fields that are not stored in the block keep their
            // defaults. There is no length check.
            NET300_HaitianConfig haitian = new NET300_HaitianConfig();

            haitian.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3];
            haitian.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            haitian.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            haitian.IP2 = arrayData[88] + "." + arrayData[89] + "." + arrayData[90] + "." + arrayData[91];
            haitian.Mask2 = arrayData[92] + "." + arrayData[93] + "." + arrayData[94] + "." + arrayData[95];
            haitian.Gate2 = arrayData[96] + "." + arrayData[97] + "." + arrayData[98] + "." + arrayData[99];
            // Little-endian: byte 12 is the low half and byte 13 the high half, so 0x34 followed
            // by 0x12 gives 0x1234.
            haitian.Device_Type = (ushort)((((ushort)arrayData[13]) << 8) | ((ushort)arrayData[12]));
            // Reads the whole 32-byte area and strips zero bytes from both ends. SaveToArray pads
            // with zeros, so a saved name reads back unchanged.
            haitian.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 20,32).Trim('\0');
            
            //monitor ip &port
            haitian.mMONITOR_IP = arrayData[(int)ConfigOffset.MONITOR_IP] + "." + arrayData[(int)ConfigOffset.MONITOR_IP + 1] + "." + arrayData[(int)ConfigOffset.MONITOR_IP + 2] + "." + arrayData[(int)ConfigOffset.MONITOR_IP + 3];
            // Low byte first again: bytes 0xF6 at 134 and 0x01 at 135 give port 502.
            haitian.mMONITOR_PORT = (ushort)((((ushort)arrayData[(int)ConfigOffset.MONITOR_PORT + 1]) << 8) | ((ushort)arrayData[(int)ConfigOffset.MONITOR_PORT]));
            haitian.mMONITOR_TCP_UDP = arrayData[(int)ConfigOffset.MONITOR_TCP_UDP];

            return haitian;
        }

        public void SaveToArray(byte[] arrayData)
        {
            // Requires 512 bytes even though the highest offset written here is 136. Bytes that
            // are not written below keep whatever the caller passed in.
            if (arrayData.Length < 512)
            {
                throw new Exception("保存的数值长度不够");
            }
            byte[] ipbytes=null;
            // Each address string is converted again here, so an invalid value put directly into a
            // public field throws the plain format error. Bytes copied before the failing field
            // stay written in arrayData.
            ipbytes = IpToBytes(IP);
            arrayData[0] = ipbytes[0];
            arrayData[1] = ipbytes[1];
            arrayData[2] = ipbytes[2];
            arrayData[3] = ipbytes[3];

            ipbytes = IpToBytes(Mask);
            arrayData[4] = ipbytes[0];
            arrayData[5] = ipbytes[1];
            arrayData[6] = ipbytes[2];
            arrayData[7] = ipbytes[3];

            ipbytes = IpToBytes(Gate);
            arrayData[8] = ipbytes[0];
            arrayData[9] = ipbytes[1];
            arrayData[10] = ipbytes[2];
            arrayData[11] = ipbytes[3];

            ipbytes = IpToBytes(IP2);
            arrayData[88] = ipbytes[0];
            arrayData[89] = ipbytes[1];
            arrayData[90] = ipbytes[2];
            arrayData[91] = ipbytes[3];

            ipbytes = IpToBytes(Mask2);
            arrayData[92] = ipbytes[0];
            arrayData[93] = ipbytes[1];
            arrayData[94] = ipbytes[2];
            arrayData[95] = ipbytes[3];

            ipbytes = IpToBytes(Gate2);
            arrayData[96] = ipbytes[0];
            arrayData[97] = ipbytes[1];
            arrayData[98] = ipbytes[2];
            arrayData[99] = ipbytes[3];

            arrayData[12] = (byte)Device_Type;
            arrayData[13] = (byte)(Device_Type >> 8);

            //monitor ip &port
            ipbytes = IpToBytes(mMONITOR_IP);
            arrayData[(int)ConfigOffset.MONITOR_IP] = ipbytes[0];
            arrayData[(int)ConfigOffset.MONITOR_IP + 1] = ipbytes[1];
            arrayData[(int)ConfigOffset.MONITOR_IP + 2] = ipbytes[2];
            arrayData[(int)ConfigOffset.MONITOR_IP + 3] = ipbytes[3];
            arrayData[(int)ConfigOffset.MONITOR_PORT] = (byte)mMONITOR_PORT;
            arrayData[(int)ConfigOffset.MONITOR_PORT +1] = (byte)(mMONITOR_PORT >> 8);
            arrayData[(int)ConfigOffset.MONITOR_TCP_UDP] = mMONITOR_TCP_UDP;

            byte[] nameBuff=  System.Text.Encoding.UTF8.GetBytes(Device_Desc);
            // Writes exactly 32 bytes at offsets 20 to 51: the UTF-8 name, then zeros for the
            // rest. A name longer than 32 bytes that was assigned directly to Device_Desc is cut
            // at 32 bytes.
            for (int i = 0; i < 32; i++)
            {
                if (i < nameBuff.Length)
                    arrayData[20 + i] = nameBuff[i];
                else
                    arrayData[20 + i] = 0;
            }
        }

       
    }
}
