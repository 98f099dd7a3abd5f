/*
 * Converts a configuration block to and from fields. IP, mask, gateway, device type and
 * description sit at fixed offsets, followed by a table of eight 20-byte mapping entries starting
 * at offset 130. ParseFromArray returns a new instance built from the block. The set… properties
 * check text before storing it. SaveToArray writes every field and map entry back into a buffer of
 * at least 512 bytes. IpToBytes is shared: the setters use it to reject bad text, and SaveToArray
 * uses it to produce the address bytes.
 */
using System;

namespace PriveLix
{
    /**
     * 安川配置处理
     */ 
    public class NET300_YASKAWAConfig 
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
        /// <summary>
        /// 保存在配置里面的偏移位置
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS=0,
            NETMASK_ADDRESS=0+4,
            GATEWAY_ADDRESS=4+4,
            DEVICE_TYPE=8+4,
            DEVICE_DESC=12+8,
            IP_ADDRESS2=44*2,
            NETMASK_ADDRESS2=44*2+4,
            GATEWAY_ADDRESS2=44*2+4+4,
            /// <summary>
            /// Equals the literal 0x82 used in ParseFromArray and SaveToArray. Each entry is 20
            /// bytes, so the table spans bytes 130 to 289.
            /// </summary>
            MAP_ADDR=130
        }

        //IP转换到数组
        public byte[] IpToBytes(string sip)
        {
            // Requires exactly four dot-separated parts, so "10.0.0" and "10.0.0.1.5" are both
            // rejected.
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
                    // Empty, non-numeric or out-of-range parts such as "300" make Convert.ToByte
                    // throw; the catch reports all of them as the same format error.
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
        /// A write-only setter: IpToBytes serves only as a check, and the field keeps its old value
        /// if the check throws. The rethrown message gets a field label prefix so the caller can
        /// tell which input failed.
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
        /// Uses the same pattern for the second address set. Writing the public fields directly
        /// bypasses the check until SaveToArray converts the text.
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
                // Counted in UTF-8 bytes because the block reserves 32 bytes. Eleven three-byte
                // characters make 33 bytes and are rejected.
                int len=System.Text.Encoding.UTF8.GetBytes(value).Length;
                if (len > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                this.Device_Desc = value;
            }
        }

        /// <summary>
        /// One mapping entry. In the block it uses 16 of its 20 bytes: enable, prot, four ip bytes,
        /// port and listen as low-first pairs, type, four TSAP bytes, then connectmode. The last
        /// four bytes of each slot are never touched.
        /// </summary>
        public class IP_MAP_ITEM
        {
            public byte enable;//是否启用
            public byte prot;//协议
                /// <summary>
                /// ip and TSAP are read and written at indexes 0 to 3, so any array that replaces
                /// them needs at least four bytes.
                /// </summary>
                public byte[] ip = new byte[4];
                public ushort port;
                public ushort listen;
                public byte type;
                public byte connectmode;
                public byte[] TSAP = new byte[4];
        }

        /// <summary>
        /// Holds eight entries; the constructor fills every slot, so none is null after
        /// construction.
        /// </summary>
        public IP_MAP_ITEM[] Maps = new IP_MAP_ITEM[8];

        public NET300_YASKAWAConfig()
        {
            for (int i = 0; i < 8; i++)
            {
                Maps[i] = new IP_MAP_ITEM();
            }
        }


        //IP对象回转
        public static NET300_YASKAWAConfig ParseFromArray(byte[] arrayData)
        {
            // Starts from a fresh instance with no length check. The last entry ends at offset
            // 285, so a shorter array than 286 bytes throws IndexOutOfRangeException.
            NET300_YASKAWAConfig yaskawa = new NET300_YASKAWAConfig();

            yaskawa.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3];
            yaskawa.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            yaskawa.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            yaskawa.IP2 = arrayData[88] + "." + arrayData[89] + "." + arrayData[90] + "." + arrayData[91];
            yaskawa.Mask2 = arrayData[92] + "." + arrayData[93] + "." + arrayData[94] + "." + arrayData[95];
            yaskawa.Gate2 = arrayData[96] + "." + arrayData[97] + "." + arrayData[98] + "." + arrayData[99];
            yaskawa.Device_Type = (ushort)((((ushort)arrayData[13]) << 8) | ((ushort)arrayData[12]));

            yaskawa.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 20,32).Trim('\0');
            // Entry i starts at 0x82 + i*20. For i = 2 that is 130 + 40 = 170, so that entry's
            // port is bytes 176 and 177.
            for (int i = 0; i < 8; i++)
            {
                yaskawa.Maps[i].enable = arrayData[0x82 + i * 20 ];
                yaskawa.Maps[i].prot = arrayData[0x82 + i * 20+1];
                yaskawa.Maps[i].ip[0] = arrayData[0x82+ i * 20 + 2];
                yaskawa.Maps[i].ip[1] = arrayData[0x82 + i * 20 + 3];
                yaskawa.Maps[i].ip[2] = arrayData[0x82 + i * 20 + 4];
                yaskawa.Maps[i].ip[3] = arrayData[0x82 + i * 20 + 5];
                // The shift binds tighter than the OR, so this is low | (high << 8). Bytes 0xF6
                // then 0x01 give port 502.
                yaskawa.Maps[i].port = (ushort)(arrayData[0x82 + i * 20 + 6] | (ushort)(arrayData[0x82 + i * 20 + 7])<<8);
                yaskawa.Maps[i].listen = (ushort)(arrayData[0x82 + i * 20 + 8] | (ushort)(arrayData[0x82 + i * 20 + 9])<<8);
                yaskawa.Maps[i].type = arrayData[0x82 + i * 20+10];
                yaskawa.Maps[i].TSAP[0] = arrayData[0x82 + i * 20 + 11];
                yaskawa.Maps[i].TSAP[1] = arrayData[0x82 + i * 20 + 12];
                yaskawa.Maps[i].TSAP[2] = arrayData[0x82 + i * 20 + 13];
                yaskawa.Maps[i].TSAP[3] = arrayData[0x82 + i * 20 + 14];
                yaskawa.Maps[i].connectmode = arrayData[0x82 + i * 20 + 15];
            }

            return yaskawa;
        }

        public void SaveToArray(byte[] arrayData)
        {
            // Requires 512 bytes although nothing past offset 285 is written. Bytes not written
            // below keep the caller's contents.
            if (arrayData.Length < 512)
            {
                throw new Exception("保存的数值长度不够");
            }
            byte[] ipbytes=null;
            // Each address string is converted again here. An invalid value placed directly in a
            // public field throws the plain format error, and the bytes copied before it stay
            // written.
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
            // Writes each entry at the same offsets ParseFromArray reads. A null entry, or a short
            // ip or TSAP array, throws after the earlier bytes are already written.
            for (int i = 0; i < 8; i++)
            {
                arrayData[0x82 + i * 20] = Maps[i].enable;
                arrayData[0x82 + i * 20+1] = Maps[i].prot;
                arrayData[0x82 + i * 20 + 2] = Maps[i].ip[0];
                arrayData[0x82 + i * 20 + 3] = Maps[i].ip[1];
                arrayData[0x82 + i * 20 + 4] = Maps[i].ip[2];
                arrayData[0x82 + i * 20 + 5] = Maps[i].ip[3];
                // The (byte) cast keeps the low eight bits, so port 502 stores 0xF6 at +6 and 0x01
                // at +7.
                arrayData[0x82 + i * 20 + 6] = (byte)Maps[i].port;
                arrayData[0x82 + i * 20 + 7] = (byte)(Maps[i].port>>8);
                arrayData[0x82 + i * 20 + 8] = (byte)Maps[i].listen;
                arrayData[0x82 + i * 20 + 9] = (byte)(Maps[i].listen >>8);
                arrayData[0x82 + i * 20 + 10] = Maps[i].type;
                arrayData[0x82 + i * 20 + 11] = Maps[i].TSAP[0];
                arrayData[0x82 + i * 20 + 12] = Maps[i].TSAP[1];
                arrayData[0x82 + i * 20 + 13] = Maps[i].TSAP[2];
                arrayData[0x82 + i * 20 + 14] = Maps[i].TSAP[3];
                arrayData[0x82 + i * 20 + 15] = Maps[i].connectmode;
            }

            byte[] nameBuff=  System.Text.Encoding.UTF8.GetBytes(Device_Desc);
            // Fills exactly 32 bytes at offsets 20 to 51 with the UTF-8 name, then zeros. A name
            // longer than 32 bytes that was assigned directly is cut at 32 bytes.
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
