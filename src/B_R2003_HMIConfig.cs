/*
 * Holds one device's network and serial-port settings as public fields and converts them to and
 * from a flat byte image, with each setting at a fixed offset listed in ConfigOffset.
 * ParseFromArray builds a new instance from such an image. SaveToArray writes the fields back into
 * a buffer the caller supplies and leaves every byte it does not own untouched. The set-only
 * properties check input before storing it in the public fields: the three address strings must
 * parse as four dotted bytes through IpToBytes, and the description must fit in 32 UTF-8 bytes.
 * Fields assigned directly skip these checks, so a bad address string only surfaces later, when
 * SaveToArray calls IpToBytes.
 */
using System;
using System.Text;
 
using System.IO.Ports;
namespace PriveLix
{
    public class B_R2003_HMIConfig
    {
        /// <summary>
        /// Byte offsets of each setting inside the configuration image. ParseFromArray and
        /// SaveToArray use literal indices equal to these values, not the enum, so moving a setting
        /// means editing the enum and both methods together. Multi-byte values also occupy the
        /// bytes that follow: each address takes four, DEVICE_TYPE takes 0x0C-0x0D, DEVICE_DESC
        /// takes 32 bytes from 0x14 to 0x33, and the 16-bit values at 0x5C, 0x82, 0x84 and 0x86 use
        /// the next byte as their high byte.
        /// </summary>
        public enum ConfigOffset
        {
            /// <summary>
            /// IP地址
            /// </summary>
            IP_ADDRESS = 0x00,
            /// <summary>
            /// 子网掩码
            /// </summary>
            NETMASK_ADDRESS = 0x04,
            /// <summary>
            /// 网关地址
            /// </summary>
            GATEWAY_ADDRESS = 0x08,
            /// <summary>
            /// 设备型号
            /// </summary>
            DEVICE_TYPE = 0x0C,
            /// <summary>
            /// 设备名称
            /// </summary>
            DEVICE_DESC = 0x14,
            X1Prot = 0x0E,
            X1baud_rate = 0x0F,
            X1data_len = 0x10,
            X1parity = 0x11,
            X1stop_bit = 0x12,
            /// <summary>
            /// 通信失败后重试次数，最大255次
            /// </summary>
            X1RetryCount = 0x13,

            X2baud_rate = 0x54,
            X2data_len = 0x55,
            X2parity =0x56,
            X2stop_bit = 0x57,

            X3baud_rate = 0x58,
            X3data_len = 0x59,
            X3parity = 0x5A,
            X3stop_bit = 0x5B,

            X1SendInterval = 0x5C,
            TCP_Addr_Mode = 0x5E,
            TCP_Modbus_Addr = 0x5F,

            X1auto_set = 0x61,
            X2auto_set = 0x62,
            X3auto_set = 0x63,
            ModbusPort = 0x82,
            X1TimeOut = 0x84,
            UDPPort = 0x86,

            Mode = 0x88,
            ModbusMapOpen = 0x89,
            PLC_ADDR = 0x8A,
            PC_ADDR = 0x8B,
        }

        /// <summary>
        /// IP地址
        /// </summary>
        public String IP = "";
        /// <summary>
        /// 子网掩码
        /// </summary>
        public String Mask = "";
        /// <summary>
        /// 网关
        /// </summary>
        public String Gate = "";
        /// <summary>
        /// 设备名称
        /// </summary>
        public String Device_Desc = "";
        /// <summary>
        /// Stored little-endian at offsets 12 and 13, so bytes 0x34, 0x12 give 0x1234.
        /// </summary>
        public UInt16 Device_Type = 0;

        public byte X1Prot = 0;
        public byte X1auto_set = 0;
        public byte X1baud_rate = 0;
        public byte X1data_len = 0;
        public byte X1parity = 0;
        public byte X1stop_bit = 0;
        public byte X1RetryCount=0;

        public byte X2auto_set = 0;
        public byte X2baud_rate = 0;
        public byte X2data_len = 0;
        public byte X2parity =0;
        public byte X2stop_bit = 0;

        public byte X3auto_set = 0;
        public byte X3baud_rate = 0;
        public byte X3data_len = 0;
        public byte X3parity = 0;
        public byte X3stop_bit = 0;

        /// <summary>
        /// Kept as two little-endian bytes at 0x5C-0x5D; the single-byte fields around it are
        /// copied as they are.
        /// </summary>
        public UInt16 X1SendInterval;
        public byte TCP_Addr_Mode;
        public byte TCP_Modbus_Addr;

        /// <summary>
        /// ModbusPort, X1TimeOut and UDPPort each take two little-endian bytes, at 0x82, 0x84 and
        /// 0x86.
        /// </summary>
        public UInt16 ModbusPort;
        public UInt16 X1TimeOut;
        public UInt16 UDPPort;
        public byte Mode;

        public byte PLC_ADDR;
        public byte PC_ADDR;

        public byte[] IpToBytes(string sip)
        {
            string[] sArray = sip.Split('.');
            if (sArray.Length != 4)
            {
                throw new Exception("格式错误");
            }
            Byte[] result = new Byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    result[i] = Convert.ToByte(sArray[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return result;
        }
        
        /// <summary>
        /// Write-only. It parses the value only as a check, then stores the original string
        /// unchanged in IP. On failure IP keeps its old value and the error is rethrown with a
        /// field prefix, so the caller sees "IP地址:格式错误".
        /// </summary>
        public string  setIP{
            set {
                try
                {
                    IpToBytes(value);
                    IP = value;
                }
                catch (Exception err)
                {
                    throw new Exception("IP地址:" + err.Message);
                }

             }
        }
        /// <summary>
        /// Same check-then-store pattern as setIP, applied to Mask with its own message prefix.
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
                catch (Exception err)
                {
                    throw new Exception("子网掩码:" + err.Message);
                }
            }
        }

        /// <summary>
        /// Same check-then-store pattern, applied to Gate.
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
                catch (Exception err)
                {
                    throw new Exception("默认网关:" + err.Message);
                }

            }
        }
        /// <summary>
        /// Counts UTF-8 bytes, not characters, against the 32-byte slot at 0x14. Most CJK
        /// characters take three bytes, so ten of them (30 bytes) pass and eleven (33 bytes) are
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
                Device_Desc = value;

            }
        }
        public static B_R2003_HMIConfig ParseFromArray(byte[] arrayData)
        {
            B_R2003_HMIConfig config = new B_R2003_HMIConfig();
            config.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            config.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            config.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();

            config.Device_Type = (UInt16)((arrayData[13]<<8) |arrayData[12]);

            // Decodes all 32 bytes and trims NUL characters from both ends. A name shorter than
            // the slot, which SaveToArray pads with zeros, therefore comes back at its own length.
            config.Device_Desc = Encoding.UTF8.GetString(arrayData, 0x14, 32).Trim(new char[] { '\0' });

            config.X1Prot = arrayData[0x0e];
            config.X1auto_set = arrayData[0x61];
            config.X1baud_rate = arrayData[0x0F];
            config.X1data_len = arrayData[0x10];
            config.X1parity = arrayData[0x11];
            config.X1stop_bit = arrayData[0x12];
            config.X1RetryCount = arrayData[0x13];

            config.X2auto_set = arrayData[0x62];
            config.X2baud_rate = arrayData[0x54];
            config.X2data_len = arrayData[0x55];
            config.X2parity = arrayData[0x56];
            config.X2stop_bit = arrayData[0x57];

            config.X3auto_set = arrayData[0x63];
            config.X3baud_rate = arrayData[0x58];
            config.X3data_len = arrayData[0x59];
            config.X3parity = arrayData[0x5A];
            config.X3stop_bit = arrayData[0x5B];

            config.TCP_Addr_Mode = arrayData[0x5E];
            config.TCP_Modbus_Addr = arrayData[0x5F];
            // Low byte first: 0x5C = 0xE8 and 0x5D = 0x03 give 0x03E8 = 1000.
            config.X1SendInterval = (UInt16)(arrayData[0x5C] | (arrayData[0x5D] << 8));
            config.ModbusPort = (UInt16)(arrayData[0x82] | (arrayData[0x83] << 8));

            config.X1TimeOut = (UInt16)(arrayData[0x84] | (arrayData[0x85] << 8));

            config.UDPPort = (UInt16)(arrayData[0x86] | (arrayData[0x87] << 8));

            config.Mode = arrayData[0x88];
            config.PLC_ADDR = arrayData[0x8A];
            config.PC_ADDR = arrayData[0x8B];

            return config;
        }
        /// <summary>
        /// Writes into the caller's buffer in place. It needs at least 512 bytes and otherwise
        /// throws "保存的数值长度不够" before writing anything. Bytes not set here keep whatever the buffer
        /// already held, so passing in an image read earlier preserves values this class does not
        /// model.
        /// </summary>
        public void SaveToArray(byte []arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] tmp = null;

                // IpToBytes can throw here when a bad string was assigned straight to a field.
                // Bytes written before the throw stay changed: an IP failure leaves the buffer
                // untouched, but a Mask failure has already overwritten offsets 0-3.
                tmp = IpToBytes(IP);
                arrayData[0] = tmp[0];
                arrayData[1] = tmp[1];
                arrayData[2] = tmp[2];
                arrayData[3] = tmp[3];

                tmp = IpToBytes(Mask);
                arrayData[4] = tmp[0];
                arrayData[5] = tmp[1];
                arrayData[6] = tmp[2];
                arrayData[7] = tmp[3];

                tmp = IpToBytes(Gate);
                arrayData[8] = tmp[0];
                arrayData[9] = tmp[1];
                arrayData[10] = tmp[2];
                arrayData[11] = tmp[3];

                // Little-endian split, the reverse of ParseFromArray: 0x1234 becomes 0x34 at 12
                // and 0x12 at 13.
                arrayData[12] = (byte)Device_Type;
                arrayData[13] = (byte)(Device_Type >> 8);

                arrayData[0x0E] = X1Prot;
                arrayData[0x61] = X1auto_set;
                arrayData[0x0F] = X1baud_rate;
                arrayData[0x10] = X1data_len;
                arrayData[0x11] = X1parity;
                arrayData[0x12] = X1stop_bit;
                arrayData[0x13] = X1RetryCount;

                arrayData[0x62] = X2auto_set;
                arrayData[0x54] = X2baud_rate;
                arrayData[0x55] = X2data_len;
                arrayData[0x56] = X2parity;
                arrayData[0x57] = X2stop_bit;

                arrayData[0x63] = X3auto_set;
                arrayData[0x58] = X3baud_rate;
                arrayData[0x59] = X3data_len;
                arrayData[0x5A] = X3parity;
                arrayData[0x5B] = X3stop_bit;

                arrayData[0x5E] = TCP_Addr_Mode;
                arrayData[0x5F] = TCP_Modbus_Addr;
                arrayData[0x5C] = (byte)X1SendInterval;
                arrayData[0x5D] = (byte)(X1SendInterval >> 8);

                arrayData[0x82] = (byte)ModbusPort;
                arrayData[0x83] = (byte)(ModbusPort >> 8);
                arrayData[0x84] = (byte)X1TimeOut;
                arrayData[0x85] = (byte)(X1TimeOut >> 8);
                arrayData[0x86] = (byte)UDPPort;
                arrayData[0x87] = (byte)(UDPPort >> 8);
             

                arrayData[0x88] = Mode;
                arrayData[0x8A] = PLC_ADDR;
                arrayData[0x8B] = PC_ADDR;

                // Copies at most 32 UTF-8 bytes to offsets 20-51 (0x14-0x33) and zero-fills the
                // rest of the slot, which lets the NUL trim in ParseFromArray recover the name. A
                // longer string set directly on the field is cut at 32 bytes.
                tmp = Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < tmp.Length)
                    {
                        arrayData[20 + i] = tmp[i];
                    }
                    else {
                        arrayData[20 + i] = 0x00;
                    }
                }
            }
            else {
                throw new Exception("保存的数值长度不够");
            }
        }
    }
}
