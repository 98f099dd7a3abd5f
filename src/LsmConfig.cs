/*
 * Holds a device's network settings and two sets of serial-port settings, and converts them to and
 * from a fixed byte layout. ParseFromArray builds a new instance from bytes 0 to 60 of a buffer,
 * and SaveToArray writes the same fields back at the same offsets. The set-only properties check
 * user text before storing it in the public fields, with IpToBytes checking the addresses, so
 * values set through them can later be encoded by SaveToArray without throwing. Two-byte values
 * are stored low byte first in both directions.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class LsmConfig
    {
        /// <summary>
        /// Byte offset of each field in the buffer used by ParseFromArray and SaveToArray. The gaps
        /// between entries show each field's width: IP_ADDRESS covers bytes 0 to 3, DEVICE_TYPE
        /// covers 12 and 13, and DEVICE_DESC starts a 32-byte slot.
        /// </summary>
        public enum ConfigOffset:Int32
        {
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = 4,
            GATEWAY_ADDRESS = 8,
            DEVICE_TYPE =12,
	        PROTOCOL_PORT = 14,
	        X1_AUTO =16,
	        X1_BRATE =17,
	        X1_DATA =18,
	        X1_PARITY =19,
	        X1_STOP =20,
	        X2_AUTO =21,
	        X2_BRATE =22,
	        X2_DATA =23,
	        X2_PARITY =24,
	        X2_STOP = 25,
	        PLCNUMBER =26,
	        PLCMODE =27,
	        PROMODE =28,
	        DEVICE_DESC =29,
        }

        /// <summary>
        /// Addresses are kept as dotted text. The empty defaults split into a single part, so
        /// IpToBytes, and with it SaveToArray, throws until all three fields hold valid addresses.
        /// </summary>
        public string IP = "";
        public string Mask = "";
        public string Gate = "";

        public ushort Device_Type;
        public ushort Protocol_port = 7000;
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
        public byte Plcnumber = 1;
        public byte Promode;
        public byte Plcmode;
        public string Device_Desc="";

        public byte[] IpToBytes(string sip)
        {
            string[] slist = sip.Split('.');
            if (slist.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] baip = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    baip[i] = Convert.ToByte(slist[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return baip;
        }

     
        /// <summary>
        /// Checks the value by calling IpToBytes and discarding the bytes. On failure the field
        /// keeps its old value and the message gets a prefix naming the field. setMask and setGate
        /// follow the same pattern.
        /// </summary>
        public string setIP
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    this.IP = value;
                }
                catch (Exception e)
                {
                    throw new Exception("IP地址:"+e.Message);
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
                catch (Exception e)
                {
                    throw new Exception("子网掩码:"+e.Message);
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
                catch (Exception e)
                {
                    throw new Exception("默认网关:" + e.Message);
                }
            }
        }

        /// <summary>
        /// Expects exactly four characters, read as two decimal pairs: the first pair becomes the
        /// high byte and the second the low byte. For example, "0102" gives 1&lt;&lt;8 | 2 = 258. A
        /// pair that is not numeric throws the same device-type exception as a wrong length.
        /// </summary>
        public string setDevice_Type
        {
            set 
            {
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }
                try
                {
                    this.Device_Type = (ushort)(Convert.ToByte(value.Substring(0,2))<<8);
                    this.Device_Type |= Convert.ToByte(value.Substring(2, 2));
                }
                catch
                {
                    throw new Exception("设备类型错误");
                }
                                
            }
        }

        /// <summary>
        /// The limit counts UTF-8 bytes, not characters, so the name fits the 32-byte slot at
        /// offset 29. Ten three-byte characters (30 bytes) pass, and eleven (33 bytes) are
        /// rejected.
        /// </summary>
        public string setDevice_Desc
        {
            set
            {
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                this.Device_Desc = value;
            }
        }



        /// <summary>
        /// Reads the buffer without checking its length, so it must hold at least 61 bytes (29 +
        /// 32). Two-byte values are put together low byte first: 0x58 at offset 14 and 0x1B at
        /// offset 15 give Protocol_port 0x1B58 = 7000.
        /// </summary>
        public static LsmConfig ParseFromArray(byte[] arrayData)
        {
            LsmConfig config = new LsmConfig();
            config.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            config.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
           config.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();
            config.Device_Type = (ushort)(arrayData[13]<<8|arrayData[12]);
            config.Protocol_port = (ushort)(arrayData[15] << 8 | arrayData[14]);

            config.X1_auto = arrayData[16];
            config.X1_brate = arrayData[17];
            config.X1_data = arrayData[18];
            config.X1_parity = arrayData[19];
            config.X1_stop = arrayData[20];
            config.X2_auto = arrayData[21];
            config.X2_brate = arrayData[22];
            config.X2_data = arrayData[23];
            config.X2_parity = arrayData[24];
            config.X2_stop = arrayData[25];

            config.Plcnumber = arrayData[26];
            config.Promode = arrayData[28];
            config.Plcmode = arrayData[27];

            // Trim removes the zero padding that SaveToArray writes after a name shorter than 32
            // bytes.
            config.Device_Desc = Encoding.UTF8.GetString(arrayData, 29, 32).Trim('\0');            

            return config;
        }

        /// <summary>
        /// Requires at least 512 bytes but writes only offsets 0 to 60, leaving the rest untouched.
        /// The addresses are encoded in the order IP, Mask, Gate, so an invalid Mask throws after
        /// bytes 0 to 3 are already written.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] bip;
                bip = this.IpToBytes(this.IP);
                arrayData[0] = bip[0];
                arrayData[1] = bip[1];
                arrayData[2] = bip[2];
                arrayData[3] = bip[3];

                bip = this.IpToBytes(this.Mask);
                arrayData[4] = bip[0];
                arrayData[5] = bip[1];
                arrayData[6] = bip[2];
                arrayData[7] = bip[3];

                bip = this.IpToBytes(this.Gate);
                arrayData[8] = bip[0];
                arrayData[9] = bip[1];
                arrayData[10] = bip[2];
                arrayData[11] = bip[3];

                arrayData[12] = (byte)this.Device_Type;
                arrayData[13] = (byte)(this.Device_Type>>8);
                arrayData[14] = (byte)this.Protocol_port;
                arrayData[15] = (byte) (this.Protocol_port>>8);
                arrayData[16] = this.X1_auto;
                arrayData[17] = this.X1_brate;
                arrayData[18] = this.X1_data;
                arrayData[19] = this.X1_parity;
                arrayData[20] = this.X1_stop;
                arrayData[21] = this.X2_auto;
                arrayData[22] = this.X2_brate;
                arrayData[23] = this.X2_data;
                arrayData[24] = this.X2_parity;
                arrayData[25] = this.X2_stop;
                arrayData[26] = this.Plcnumber;
                arrayData[27] = this.Plcmode;
                arrayData[28] = this.Promode;

                // Copies up to 32 name bytes and zero-fills the rest of the slot; ParseFromArray
                // trims that padding off again.
                byte[] dname = Encoding.UTF8.GetBytes(this.Device_Desc);
                for(int i = 0;i < 32;i++)
                {
                    if(i < dname.Length)
                    {
                        arrayData[29 + i] = dname[i];
                    }
                    else
                    {
                        arrayData[29 + i] = 0;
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
