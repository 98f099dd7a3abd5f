/*
 * Holds the device's network, watchdog, description and port-mapping settings and converts them to
 * and from a flat byte image. ParseFromArray reads fixed offsets of the image into a new instance,
 * and SaveToArray writes the same offsets back into a caller-supplied buffer of at least 512
 * bytes, with multi-byte integers low byte first. The write-only setX properties check dotted-quad
 * address strings through IpToBytes and store the text only if it parses. SaveToArray parses every
 * address string again, so each must be valid before saving.
 */
using System;
using System.Windows.Forms;

namespace PriveLix
{
    public class NET300_MELQNConfig
    {
        /// <summary>
        /// Byte offsets of fields in the configuration image; each value equals the literal index
        /// ParseFromArray and SaveToArray use for that field, e.g. DEVICE_DESC 0x14 is byte 20 and
        /// MAP_ADDR 130 is the first mapping slot.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0x0,
            NETMASK_ADDRESS = 0x4,
            GATEWAY_ADDRESS = 0x8,
            DEVICE_TYPE = 0xc,
            DEVICE_DESC = 0x14,
            WATCH_DOG = 0x54,
            WATCH_DOG_TIME = 0x56,
            IP_ADDRESS2 = 88,
            NETMASK_ADDRESS2 = 92,
            GATEWAY_ADDRESS2 = 96,
            MAP_ADDR = 130,
            PLC_TYPE = 300,
        }
        /// <summary>
        /// Stored at bytes 12-13, low byte first.
        /// </summary>
        public ushort Device_Type;
        public byte watchdog_enable;
        /// <summary>
        /// The watchdog flag is at byte 84 and the timer at bytes 86-87, low byte first; the
        /// default of 60 holds only until ParseFromArray replaces it with the image value.
        /// </summary>
        public ushort watchdog_timer = 60;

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
        public byte PLC_TYPE;
        
        /// <summary>
        /// One port-mapping entry in a 20-byte slot at 130 + index * 20. Bytes 0-15 hold enable,
        /// prot, four ip bytes, port and listen (each low byte first), type, four TSAP bytes and
        /// connectMode; bytes 16-19 are neither read nor written.
        /// </summary>
        public class IP_MAP_ITEM
        {
            public byte enable;
            public byte prot;
            /// <summary>
            /// Unlike the interface addresses, map addresses are kept as raw bytes and never pass
            /// through IpToBytes.
            /// </summary>
            public byte[] ip = new byte[4];
            public ushort port;
            public ushort listen;
            public byte type;
            public byte[] TSAP = new byte[4];
            public byte connectMode;
        };
        //IP SERVER/TCP/UDP MAPPING 配置
        public IP_MAP_ITEM[] Maps = new IP_MAP_ITEM[8];
        /// <summary>
        /// Dotted-quad text for the first interface. SaveToArray converts it with IpToBytes and
        /// throws if it does not parse, so assigning through setIP catches bad text earlier.
        /// </summary>
        public string IP="";
        public string Mask="";
        public string Gate="";
        public string IP2="";
        public string Mask2="";
        public string Gate2="";
        /// <summary>
        /// All eight slots are allocated up front because ParseFromArray and SaveToArray access
        /// Maps[i] members for i 0-7 without null checks.
        /// </summary>
        public NET300_MELQNConfig()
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
            string[] sip1 = sip.Split('.');
            if (sip1.Length != 4)
                throw new System.Exception("格式错误");
            byte[] bip = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    bip[i] = System.Convert.ToByte(sip1[i]);
                }
                catch
                {
                    // Every conversion failure, whether overflow or non-numeric text, is rethrown
                    // as the same generic format error, which the setters then prefix with a field
                    // label.
                    throw new System.Exception("格式错误");
                }
            }
            return bip;
        }

        /// <summary>
        /// Inverse of IpToBytes; the array needs at least four elements, and only the first four
        /// are formatted.
        /// </summary>
        public  string IpToString(byte[] ips)
        {
            return string.Format("{0}.{1}.{2}.{3}", ips[0], ips[1], ips[2], ips[3]);
        }

        /// <summary>
        /// Write-only validator: it parses the value only as a check, discards the bytes and stores
        /// the text in IP on success. On failure IP keeps its old value and the message gains an
        /// IP-address prefix. The other five address setters follow the same pattern.
        /// </summary>
        public string setIP
        {
            set
            {
                try
                {
                    byte[] bip = IpToBytes(value);
                    IP = value;
                }
                catch (System.Exception e)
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
                    byte[] bip = IpToBytes(value);
                    Mask = value;
                }
                catch (System.Exception e)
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
                    byte[] bip = IpToBytes(value);
                    Gate = value;
                }
                catch (System.Exception e)
                {

                    throw new System.Exception("默认网关:" + e.Message);
                }
            }
        }

        /// <summary>
        /// Uses the same message prefix as setIP, so the error text does not say which interface
        /// failed.
        /// </summary>
        public string setIP2
        {
            set
            {
                try
                {
                    byte[] bip = IpToBytes(value);
                    IP2 = value;
                }
                catch (System.Exception e)
                {

                    throw new System.Exception("IP地址:" + e.Message);
                }
            }
        }

        public string setMask2
        {
            set
            {
                try
                {
                    byte[] bip = IpToBytes(value);
                    Mask2 = value;
                }
                catch (System.Exception e)
                {

                    throw new System.Exception("子网掩码:" + e.Message);
                }
            }
        }

        public string setGate2
        {
            set
            {
                try
                {
                    byte[] bip = IpToBytes(value);
                    Gate2 = value;
                }
                catch (System.Exception e)
                {

                    throw new System.Exception("默认网关:" + e.Message);
                }
            }
        }

        public string Device_Desc = "";
        /// <summary>
        /// The limit counts UTF-8 bytes, not characters, matching the 32-byte slot at offset 20. 32
        /// ASCII characters pass, but 11 three-byte characters make 33 bytes and are rejected,
        /// leaving Device_Desc unchanged.
        /// </summary>
        public string setDevice_Desc
        {
            set
            {
                if(System.Text.Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new System.Exception("设备名称超过32字节,请确认后再试");
                }    
                Device_Desc = value;
            }
        }
        public static NET300_MELQNConfig ParseFromArray(byte[] arrayData)
        {
            NET300_MELQNConfig result = new NET300_MELQNConfig();
            result.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3];
            result.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            result.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            result.IP2 = arrayData[88] + "." + arrayData[89] + "." + arrayData[90] + "." + arrayData[91];
            result.Mask2 = arrayData[92] + "." + arrayData[93] + "." + arrayData[94] + "." + arrayData[95];
            result.Gate2 = arrayData[96] + "." + arrayData[97] + "." + arrayData[98] + "." + arrayData[99];
            // Low byte first: byte 12 = 0x34 and byte 13 = 0x12 give 0x1234.
            result.Device_Type = (ushort)(arrayData[13] << 8 | arrayData[12]);
            // Decodes all 32 bytes of the description slot and strips the zero padding that
            // SaveToArray writes after shorter texts.
            result.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 20, 32).Trim('\0');
            result.watchdog_enable = arrayData[84];
            result.watchdog_timer = (ushort)(arrayData[87] << 8 | arrayData[86]);
            // Slot i starts at 130 + i * 20, so slot 7 starts at 270 and its last used byte is
            // 285, below PLC_TYPE at 300.
            for (int i = 0; i < 8; i++)
            {
                result.Maps[i].enable = arrayData[130 + i * 20 + 0];
                result.Maps[i].prot = arrayData[130 + i * 20 + 1];
                result.Maps[i].ip[0] = arrayData[130 + i * 20 + 2];
                result.Maps[i].ip[1] = arrayData[130 + i * 20 + 3];
                result.Maps[i].ip[2] = arrayData[130 + i * 20 + 4];
                result.Maps[i].ip[3] = arrayData[130 + i * 20 + 5];
                // Port and listen are little-endian, e.g. bytes 0x02, 0x01 give 0x0102 = 258.
                result.Maps[i].port = (ushort)(arrayData[130 + i * 20 + 6] | arrayData[130 + i * 20 + 7] << 8);
                result.Maps[i].listen = (ushort)(arrayData[130 + i * 20 + 8] | arrayData[130 + i * 20 + 9] << 8);
                result.Maps[i].type = arrayData[130 + i * 20 + 10];
                result.Maps[i].TSAP[0] = arrayData[130 + i * 20 + 11];
                result.Maps[i].TSAP[1] = arrayData[130 + i * 20 + 12];
                result.Maps[i].TSAP[2] = arrayData[130 + i * 20 + 13];
                result.Maps[i].TSAP[3] = arrayData[130 + i * 20 + 14];
                result.Maps[i].connectMode = arrayData[130 + i * 20 + 15];
            }
            result.PLC_TYPE = arrayData[300];
            return result;
        }
        
        /// <summary>
        /// Updates the caller's buffer in place. Only the offsets listed here change, so gaps such
        /// as bytes 14-19, 52-83, 100-129 and 286-299 keep whatever the buffer already held. The
        /// 512-byte length check runs before any write.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] tempBytes = null;
                // Each address string is parsed again here. An invalid string assigned directly to
                // the public field makes this throw the generic format error with no field label.
                tempBytes = IpToBytes(IP);
                arrayData[0] = tempBytes[0];
                arrayData[1] = tempBytes[1];
                arrayData[2] = tempBytes[2];
                arrayData[3] = tempBytes[3];

                tempBytes = IpToBytes(Mask);
                arrayData[4] = tempBytes[0];
                arrayData[5] = tempBytes[1];
                arrayData[6] = tempBytes[2];
                arrayData[7] = tempBytes[3];

                tempBytes = IpToBytes(Gate);
                arrayData[8] = tempBytes[0];
                arrayData[9] = tempBytes[1];
                arrayData[10] = tempBytes[2];
                arrayData[11] = tempBytes[3];

                tempBytes = IpToBytes(IP2);
                arrayData[88] = tempBytes[0];
                arrayData[89] = tempBytes[1];
                arrayData[90] = tempBytes[2];
                arrayData[91] = tempBytes[3];

                tempBytes = IpToBytes(Mask2);
                arrayData[92] = tempBytes[0];
                arrayData[93] = tempBytes[1];
                arrayData[94] = tempBytes[2];
                arrayData[95] = tempBytes[3];

                tempBytes = IpToBytes(Gate2);
                arrayData[96] = tempBytes[0];
                arrayData[97] = tempBytes[1];
                arrayData[98] = tempBytes[2];
                arrayData[99] = tempBytes[3];
                
                // Low byte first, mirroring the read in ParseFromArray.
                arrayData[12] = (byte)(Device_Type & 0xff);
                arrayData[13] = (byte)((Device_Type >> 8) & 0xff);
                arrayData[84] = watchdog_enable;
                arrayData[86] = (byte)(watchdog_timer & 0xff);
                arrayData[87] = (byte)((watchdog_timer >> 8) & 0xff);

                for (int i = 0; i < 8; i++)
                {
                    arrayData[130 + i * 20 + 0] = Maps[i].enable;
                    arrayData[130 + i * 20 + 1] = Maps[i].prot;
                    arrayData[130 + i * 20 + 2] = Maps[i].ip[0];
                    arrayData[130 + i * 20 + 3] = Maps[i].ip[1];
                    arrayData[130 + i * 20 + 4] = Maps[i].ip[2];
                    arrayData[130 + i * 20 + 5] = Maps[i].ip[3];
                    arrayData[130 + i * 20 + 6] = (byte)(Maps[i].port & 0xff);
                    arrayData[130 + i * 20 + 7] = (byte)((Maps[i].port >> 8) & 0xff);
                    arrayData[130 + i * 20 + 8] = (byte)(Maps[i].listen & 0xff);
                    arrayData[130 + i * 20 + 9] = (byte)((Maps[i].listen >> 8) & 0xff);
                    arrayData[130 + i * 20 + 10] = Maps[i].type;
                    arrayData[130 + i * 20 + 11] = Maps[i].TSAP[0];
                    arrayData[130 + i * 20 + 12] = Maps[i].TSAP[1];
                    arrayData[130 + i * 20 + 13] = Maps[i].TSAP[2];
                    arrayData[130 + i * 20 + 14] = Maps[i].TSAP[3];
                    arrayData[130 + i * 20 + 15] = Maps[i].connectMode;
                }
                arrayData[300] = PLC_TYPE;

                // The description goes into its 32-byte slot. Shorter text is zero-filled, which
                // ParseFromArray later trims, and bytes past 32 are dropped; that can only happen
                // when Device_Desc was assigned without setDevice_Desc.
                byte[] bDes = System.Text.Encoding.UTF8.GetBytes(Device_Desc);

                for(int i = 0;i < 32;i++ )
                {
                    if(i < bDes.Length)
                        arrayData[20 + i] = bDes[i];
                    else
                        arrayData[20 + i] = 0;
                }    
                
            }
            else
            {
                throw new System.Exception("保存的数值长度不够");
            }
        }

    }
}
