/*
 * Converts a device configuration block of at least 512 bytes to and from typed fields, with
 * network addresses kept as dotted strings and the rest as bytes and 16-bit values. ParseFromArray
 * builds a new instance from a block read from the device, callers change fields directly or
 * through the validating write-only set properties, and SaveToArray writes the fields back into a
 * caller-supplied block. Both directions use the same offsets, with 16-bit values stored low byte
 * first. SaveToArray leaves bytes that no field covers untouched, so they keep whatever the
 * caller's array already held.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class HWPLCConfig
    {
        /// <summary>
        /// Byte offsets of each field inside the configuration block, listed out of address order.
        /// SaveToArray mostly writes literal indices equal to these values rather than using the
        /// enum, so changing an offset here means changing the matching index there as well.
        /// DEVICE_DESC spans 32 bytes (20..51) and ModbusBuffer spans 256 bytes (256..511).
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0x0000,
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
            X1_Auto = 98,
            X2_Auto = 99,


            ModbusPort = 130,
            X1TimeOut = 132,
            UDPPort = 134,
            Mode = 136,
            X3_Addr_Mode = 137,
            X3_Slave_id = 138,
            X3_Dist_id = 139,

            ModbusBuffer = 256,
        }
        public string IP = "";
        public string Mask = "";
        public string Gate = "";

        public ushort Device_Type;
        public string Device_Desc = "";

        public byte X1Prot;
        public byte X1_Auto;
        public byte X1baud_rate;
        public byte X1data_len;
        public byte X1parity;
        public byte X1stop_bit;
        public byte X1RetryCount;

        public byte X2_Auto;
        public byte X2baud_rate;
        public byte X2data_len;
        public byte X2parity;
        public byte X2stop_bit;

        public byte X3baud_rate;
        public byte X3data_len;
        public byte X3parity;
        public byte X3stop_bit;

        public ushort X1SendInterval;

        public byte TCP_Addr_Mode;
        public byte TCP_Modbus_Addr;


        public ushort ModbusPort = 0;
        public ushort X1TimeOut = 0;
        public ushort UDPPort = 0;
        public byte Mode = 0;
        public byte X3_Addr_Mode = 0;
        public byte X3_Slave_id = 0;
        public byte X3_Dist_id = 0;

        /// <summary>
        /// Copied as 256 raw bytes to and from offsets 256..511 of the block; neither method looks
        /// inside it.
        /// </summary>
        public byte[] ModbusBuffer = new byte[256];

        public byte[] IpToBytes(string sip)
        {

            string[] address = sip.Split('.');
            if (address.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] ret = new byte[4];

            for (int i = 0; i < 4; i++)
            {
                try
                {
                    ret[i] = Convert.ToByte(address[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return ret;
        }

        /// <summary>
        /// Write-only: validates through IpToBytes and stores the original string only if that
        /// succeeds. On failure IP keeps its old value and the error message is prefixed with a
        /// field label. setMask and setGate follow the same pattern.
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
                catch (Exception err)
                {
                    throw new Exception(string.Format("IP地址:{0}", err.Message));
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
                catch (Exception err)
                {
                    throw new Exception(string.Format("子网掩码:{0}", err.Message));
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
                catch (Exception err)
                {
                    throw new Exception(string.Format("默认网关:{0}", err.Message));
                }

            }
        }
        public string setDevice_Desc
        {
            set
            {

                // The limit is counted in UTF-8 bytes, not characters, because SaveToArray
                // reserves exactly 32 bytes at DEVICE_DESC. Ten three-byte characters (30 bytes)
                // pass, while eleven (33 bytes) are rejected.
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }


        /// <summary>
        /// 从返回的数组进行取值
        /// </summary>
        public static HWPLCConfig ParseFromArray(byte[] arrayData)
        {
            // The array must hold at least 512 bytes, because the final Array.Copy reads indexes
            // 256..511; a shorter array throws there or earlier. Every field is overwritten from
            // the array, so the initializer defaults never survive parsing.
            HWPLCConfig cfg = new HWPLCConfig();

            //ip
            cfg.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            //mask
            cfg.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            //gatway
            cfg.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();

            //DEVICE_TYPE = 12,
            cfg.Device_Type = (ushort)((arrayData[13] << 8) | arrayData[12]);
            //DEVICE_DESC = 20,
            cfg.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, (int)ConfigOffset.DEVICE_DESC, 32).Trim('\0');


            //X1Prot = 14,
            cfg.X1Prot = arrayData[(int)ConfigOffset.X1Prot];
            //X1baud_rate = 15,
            cfg.X1baud_rate = arrayData[(int)ConfigOffset.X1baud_rate];
            //X1data_len = 16,
            cfg.X1data_len = arrayData[(int)ConfigOffset.X1data_len];
            //X1parity = 17,
            cfg.X1parity = arrayData[(int)ConfigOffset.X1parity];
            //X1stop_bit = 18,
            cfg.X1stop_bit = arrayData[(int)ConfigOffset.X1stop_bit];
            //X1RetryCount = 19,
            cfg.X1RetryCount = arrayData[(int)ConfigOffset.X1RetryCount];



            // These two bytes sit at 98 and 99, apart from the other X1 and X2 settings, so they
            // are read by their own offsets rather than with their port groups.
            cfg.X1_Auto = arrayData[(int)ConfigOffset.X1_Auto];
            cfg.X2_Auto = arrayData[(int)ConfigOffset.X2_Auto];



            //X2baud_rate = 84,
            cfg.X2baud_rate = arrayData[(int)ConfigOffset.X2baud_rate];
            //X2data_len = 85,
            cfg.X2data_len = arrayData[(int)ConfigOffset.X2data_len];
            //X2parity = 86,
            cfg.X2parity = arrayData[(int)ConfigOffset.X2parity];
            //X2stop_bit = 87,
            cfg.X2stop_bit = arrayData[(int)ConfigOffset.X2stop_bit];

            //X3baud_rate = 88,
            cfg.X3baud_rate = arrayData[(int)ConfigOffset.X3baud_rate];
            //X3data_len = 89,
            cfg.X3data_len = arrayData[(int)ConfigOffset.X3data_len];
            //X3parity = 90,
            cfg.X3parity = arrayData[(int)ConfigOffset.X3parity];
            //X3stop_bit = 91,
            cfg.X3stop_bit = arrayData[(int)ConfigOffset.X3stop_bit];

            cfg.TCP_Addr_Mode = arrayData[(int)ConfigOffset.TCP_Addr_Mode];
            cfg.TCP_Modbus_Addr = arrayData[(int)ConfigOffset.TCP_Modbus_Addr];

            //X1SendInterval = 92,
            cfg.X1SendInterval = (ushort)((arrayData[(int)ConfigOffset.X1SendInterval + 1] << 8) | arrayData[(int)ConfigOffset.X1SendInterval]);

            // Two-byte values are little-endian: the byte at the offset is the low half. For
            // example, 0xF6 at 130 and 0x01 at 131 give 0x01F6 = 502.
            cfg.ModbusPort = (ushort)((arrayData[(int)ConfigOffset.ModbusPort + 1] << 8) | arrayData[(int)ConfigOffset.ModbusPort]);
            cfg.X1TimeOut = (ushort)((arrayData[(int)ConfigOffset.X1TimeOut + 1] << 8) | arrayData[(int)ConfigOffset.X1TimeOut]);
            cfg.UDPPort = (ushort)((arrayData[(int)ConfigOffset.UDPPort + 1] << 8) | arrayData[(int)ConfigOffset.UDPPort]);
            cfg.Mode = arrayData[(int)ConfigOffset.Mode];
            cfg.X3_Addr_Mode = arrayData[(int)ConfigOffset.X3_Addr_Mode];
            cfg.X3_Slave_id = arrayData[(int)ConfigOffset.X3_Slave_id];
            cfg.X3_Dist_id = arrayData[(int)ConfigOffset.X3_Dist_id];

            // Copies the block's upper half into the instance's own buffer, so later edits to
            // either array do not affect the other.
            Array.Copy(arrayData, 256, cfg.ModbusBuffer, 0, 256);

            return cfg;

        }

        public void SaveToArray(byte[] arrayData)
        {
            // Writes into the caller's array in place rather than allocating a new one, and throws
            // if it is shorter than 512 bytes. Bytes 52..83, 96..97, 100..129 and 140..255 are not
            // written.
            if (arrayData.Length >= 512)
            {
                byte[] ipdata = null;
                // IpToBytes can throw here. If it does, the bytes already written for earlier
                // addresses stay changed in arrayData; for example, an invalid Mask leaves the new
                // IP in bytes 0..3.
                ipdata = this.IpToBytes(this.IP);
                arrayData[0] = ipdata[0];
                arrayData[1] = ipdata[1];
                arrayData[2] = ipdata[2];
                arrayData[3] = ipdata[3];

                ipdata = this.IpToBytes(this.Mask);
                arrayData[4] = ipdata[0];
                arrayData[5] = ipdata[1];
                arrayData[6] = ipdata[2];
                arrayData[7] = ipdata[3];

                ipdata = this.IpToBytes(this.Gate);
                arrayData[8] = ipdata[0];
                arrayData[9] = ipdata[1];
                arrayData[10] = ipdata[2];
                arrayData[11] = ipdata[3];

                // Same low-byte-first order that ParseFromArray reads back, so a parse-save round
                // trip keeps the value.
                arrayData[12] = (byte)Device_Type;
                arrayData[13] = (byte)(Device_Type >> 8);

                arrayData[14] = X1Prot;

                arrayData[98] = X1_Auto;

                arrayData[15] = X1baud_rate;
                arrayData[16] = X1data_len;
                arrayData[17] = X1parity;
                arrayData[18] = X1stop_bit;
                arrayData[19] = X1RetryCount;

                arrayData[99] = X2_Auto;
                arrayData[84] = this.X2baud_rate;
                arrayData[85] = this.X2data_len;
                arrayData[86] = this.X2parity;
                arrayData[87] = this.X2stop_bit;

                arrayData[88] = this.X3baud_rate;
                arrayData[89] = this.X3data_len;
                arrayData[90] = this.X3parity;
                arrayData[91] = this.X3stop_bit;

                arrayData[94] = TCP_Addr_Mode;
                arrayData[95] = TCP_Modbus_Addr;

                arrayData[92] = (byte)(this.X1SendInterval);
                arrayData[93] = (byte)(this.X1SendInterval >> 8);

                arrayData[130] = (byte)(this.ModbusPort);
                arrayData[131] = (byte)(this.ModbusPort >> 8);

                arrayData[132] = (byte)(this.X1TimeOut);
                arrayData[133] = (byte)(this.X1TimeOut >> 8);

                arrayData[134] = (byte)(this.UDPPort);
                arrayData[135] = (byte)(this.UDPPort >> 8);

                arrayData[136] = this.Mode;

                arrayData[137] = this.X3_Addr_Mode;
                arrayData[138] = this.X3_Slave_id;
                arrayData[139] = this.X3_Dist_id;

                Array.Copy(ModbusBuffer, 0, arrayData, 256, 256);
             
                //从DEVICE_DESC的位置进行覆盖
                ipdata = Encoding.UTF8.GetBytes(Device_Desc);
                // Always fills all 32 bytes. Name bytes come first and the rest are set to 0,
                // which clears any tail left by a longer earlier name; ParseFromArray removes
                // these zeros with Trim('\0'). A name assigned directly to Device_Desc that is
                // longer than 32 bytes is cut at byte 32.
                for (int i = 0; i < 32; i++)
                {
                    if (i < (ipdata.Length))
                    {
                        arrayData[(int) ConfigOffset.DEVICE_DESC + i] = ipdata[i];
                    }
                    else
                    {
                        arrayData[(int) ConfigOffset.DEVICE_DESC + i] = 0;
                    }
                }
            }

            else throw new Exception("保存的数值长度不够");

        }


    }
}
