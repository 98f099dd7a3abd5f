/*
 * Holds a device's network, serial-port and Modbus settings and converts them to and from a byte
 * image of at least 512 bytes. ParseFromArray builds a new instance by reading each field at a
 * fixed offset. SaveToArray writes the same fields back to the same offsets, so the two round-trip
 * for the mapped bytes. IP, mask and gateway are kept as dotted strings: the set-only properties
 * check them with IpToBytes before storing, and SaveToArray converts them again when writing.
 * Multi-byte numbers are little-endian, and the description is a zero-padded 32-byte UTF-8 slot.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class DvpMConfig
    {
        /// <summary>
        /// Byte offsets of each setting in the image; two-byte fields also use offset+1, and
        /// ModbusBuffer covers 0x100–0x1FF. ParseFromArray and SaveToArray repeat these numbers as
        /// literals instead of using this enum, so moving a field means editing both methods as
        /// well as this enum.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0x00,
            NETMASK_ADDRESS = 0x04,
            GATEWAY_ADDRESS = 0x08,
            /// <summary>
            /// Takes 0x0C and 0x0D, and X1Prot follows at 0x0E, so the members are not listed in
            /// address order.
            /// </summary>
            DEVICE_TYPE = 0x0C,
            DEVICE_DESC = 0x14,
            X1Prot = 0x0E,
            X1baud_rate = 0x0F,
            X1data_len = 0x10,
            X1parity = 0x11,
            X1stop_bit = 0x12,
            X1RetryCount = 0x13,
            X2baud_rate = 0x54,
            X2data_len = 0x55,
            X2parity = 0x56,
            X2stop_bit = 0x57,
            X3baud_rate = 0x58,
            X3data_len = 0x59,
            X3parity = 0x5A,
            X3stop_bit = 0x5B,
            /// <summary>
            /// Two bytes, 0x5C and 0x5D, which is why TCP_Addr_Mode starts at 0x5E.
            /// </summary>
            X1SendInterval=0x5C,
            TCP_Addr_Mode = 0x5E,
            TCP_Modbus_Addr = 0x5F,
            X1_Auto = 0x62,
            X2_Auto = 0x63,
            ModbusPort = 0x82,
            X1TimeOut=0x84,
            UDPPort=0x86,
            Mode=0x88,
            X3_Addr_Mode = 0x89,
            X3_Slave_id=0x8A,
            X3_Dist_id=0x8B,
            ModbusBuffer=0x100
        }
        public ushort Device_Type;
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
        //PLC X1 系列通讯参数
        public ushort X1SendInterval;
        //PLC 以太网参数
        public byte TCP_Addr_Mode;
        public byte TCP_Modbus_Addr;
        //端口
        public ushort ModbusPort;
        public ushort UDPPort;
        public ushort X1TimeOut;//以太网的串行口等待远程回应的超时时间设置
        public byte Mode;
        public byte X3_Addr_Mode;//modbus 从机模式时需要的编码
        public byte X3_Slave_id;//默认Modbus 的ID为0
        public byte X3_Dist_id;//目标slave ID 默认0
        
        /// <summary>
        /// Mirrors image bytes 0x100–0x1FF. Both conversion methods move exactly 256 bytes, so a
        /// shorter array here makes them throw.
        /// </summary>
        public byte[] ModbusBuffer = new byte[256];
        public byte[] IpToBytes(string sip)
        {
            string[] spos = sip.Split('.');
            if (spos.Length != 4)
                throw new Exception("格式错误");
            byte[] rpos = new byte[4];
            for(int i=0;i<4;i++)
            {
                try
                {
                    rpos[i] = Convert.ToByte(spos[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return rpos;
        }
        /// <summary>
        /// Assigning this field directly skips the check in setIP, and a bad value only surfaces
        /// when SaveToArray calls IpToBytes.
        /// </summary>
        public string IP = "";
 
        /// <summary>
        /// Validates first and stores only on success, so on bad input IP keeps its old value and
        /// the message gains a prefix. setMask and setGate follow the same pattern.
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
                catch (Exception ss)
                {
                    throw new Exception("IP地址:" + ss.Message);
                }
            }
        }
        public string Mask = "";
        public string setMask
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    Mask = value;
                }
                catch (Exception ss)
                {
                    throw new Exception("子网掩码:" + ss.Message);
                }
             }
        }
        public string Gate = "";
        public string setGate
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    Gate = value;
                }
                catch (Exception ss)
                {
                    throw new Exception("默认网关:" +ss.Message);
                }
            }
        }
        public string Device_Desc = "";
        /// <summary>
        /// Limits the UTF-8 byte count, not the character count, to fit the 32-byte slot. Ten
        /// three-byte characters (30 bytes) pass, and eleven (33 bytes) are rejected.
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
        /// <summary>
        /// Needs at least 512 bytes, since the final copy reads up to 0x1FF; a shorter array throws
        /// partway through. Values are not validated, so any byte pattern yields an instance.
        /// </summary>
        public static DvpMConfig ParseFromArray(byte[] arrayData)
        {
            DvpMConfig config = new DvpMConfig();
            config.IP = arrayData[0].ToString()+"."+ arrayData[1]+"."+arrayData[2]+"."+arrayData[3];
            config.Mask = arrayData[4].ToString() + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            config.Gate = arrayData[8].ToString() + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            
            // Little-endian: 0x34 at 0x0C and 0x12 at 0x0D give 0x1234.
            config.Device_Type = (ushort)(arrayData[0x0C + 1] << 8 | arrayData[0x0C]);
            // Trims the zero bytes SaveToArray pads with, so a short name comes back without
            // trailing NUL characters.
            config.Device_Desc = Encoding.UTF8.GetString(arrayData, 0x14, 32).Trim(new char[1]);
            config.X1Prot = arrayData[0xE];
            config.X1baud_rate=arrayData[0x0F];
            config.X1data_len=arrayData[0x10];
            config.X1parity=arrayData[0x11];
            config.X1stop_bit=arrayData[0x12];
            config.X1RetryCount=arrayData[0x13];
            config.X1_Auto = arrayData[0x62];
            config.X2_Auto = arrayData[0x63];
            config.X2baud_rate=arrayData[0x54];
            config.X2data_len=arrayData[0x55];
            config.X2parity=arrayData[0x56];
            config.X2stop_bit=arrayData[0x57];
            config.X3baud_rate=arrayData[0x58];
            config.X3data_len=arrayData[0x59];
            config.X3parity=arrayData[0x5A];
            config.X3stop_bit=arrayData[0x5B];
            config.TCP_Addr_Mode = arrayData[0x5E];
            config.TCP_Modbus_Addr = arrayData[0x5F];
            config.X1SendInterval = (ushort)((ushort)(arrayData[0x5C + 1] << 8) | arrayData[0x5C]); 
            config.ModbusPort = (ushort)(arrayData[0x82+1] << 8 | arrayData[0x82]);
            config.X1TimeOut = (ushort)(arrayData[0x84 + 1] << 8 | arrayData[0x84]);
            config.UDPPort = (ushort)(arrayData[0x86 + 1] << 8 | arrayData[0x86]);
            config.Mode = arrayData[0x88];
            config.X3_Addr_Mode = arrayData[0x89];
            config.X3_Slave_id = arrayData[0x8A];
            config.X3_Dist_id = arrayData[0x8B];
            Array.Copy(arrayData, 0x100, config.ModbusBuffer, 0, 0x100);
            return config;
        }
        /// <summary>
        /// Writes only the offsets listed above; every other byte keeps what the caller's buffer
        /// already held. A buffer under 512 bytes is rejected before anything is written.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] version=null;
                // IpToBytes runs again because IP, Mask and Gate are public fields that can hold
                // unchecked text. If Mask or Gate is malformed, the bytes already written stay in
                // the buffer when the exception leaves.
                version = IpToBytes(IP);
                arrayData[0] = version[0];
                arrayData[1] = version[1];
                arrayData[2] = version[2];
                arrayData[3] = version[3];
                version = IpToBytes(Mask);
                arrayData[4] = version[0];
                arrayData[5] = version[1];
                arrayData[6] = version[2];
                arrayData[7] = version[3];
                version = IpToBytes(Gate);
                arrayData[8] = version[0];
                arrayData[9] = version[1];
                arrayData[10] = version[2];
                arrayData[11] = version[3];
                arrayData[0x0C] = (byte)Device_Type;
                arrayData[0x0C + 1] = (byte)(Device_Type>>8);
                arrayData[0x0E] = X1Prot;
                arrayData[0x62] = X1_Auto;
                arrayData[0x0F] = X1baud_rate;
                arrayData[0x10] = X1data_len;
                arrayData[0x11] = X1parity;
                arrayData[0x12] = X1stop_bit;
                arrayData[0x13] = X1RetryCount;
                arrayData[0x63] = X2_Auto;
                arrayData[0x54] = X2baud_rate;
                arrayData[0x55] = X2data_len;
                arrayData[0x56] = X2parity;
                arrayData[0x57] = X2stop_bit;
                arrayData[0x58] = X3baud_rate;
                arrayData[0x59] = X3data_len;
                arrayData[0x5A] = X3parity;
                arrayData[0x5B] = X3stop_bit;
                arrayData[0x5E] = TCP_Addr_Mode;
                arrayData[0x5F] = TCP_Modbus_Addr;
                arrayData[0x5C] =(byte) X1SendInterval;
                arrayData[0x5C+1] = (byte)(X1SendInterval>>8);
                arrayData[0x82] = (byte)ModbusPort;
                arrayData[0x82 + 1] =(byte)(ModbusPort>>8);
                arrayData[0x84] = (byte)X1TimeOut;
                arrayData[0x84 + 1] = (byte)(X1TimeOut>>8);
                arrayData[0x86] = (byte)UDPPort;
                arrayData[0x86+1] = (byte)(UDPPort>>8);
                arrayData[0x88] = Mode;
                arrayData[0x89] = X3_Addr_Mode;
                arrayData[0x8A] = X3_Slave_id;
                arrayData[0x8B] = X3_Dist_id;
                Array.Copy(ModbusBuffer, 0, arrayData, 0x100, 0x100);
                // Copies at most 32 encoded bytes and zero-fills the rest of 0x14–0x33, e.g. "AB"
                // writes 41 42 then 30 zeros. A longer Device_Desc assigned directly is cut at 32
                // bytes.
                version = Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < version.Length)
                    {
                        arrayData[0x14 + i] = version[i];
                    }
                    else
                    {
                        arrayData[0x14 + i] = 0;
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
