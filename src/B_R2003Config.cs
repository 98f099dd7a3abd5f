/*
 * Holds a device's settings and diagnostic counters as C# fields, and converts them to and from
 * fixed-offset byte images. B_R2003Config.ParseFromArray builds a new object from a configuration
 * image. The set-prefixed properties check text before storing it, and SaveToArray writes the
 * fields back into a buffer the caller supplies, at the offsets listed in ConfigOffset.
 * B_R2003DiacrisisInfo.ParseFromArray fills an existing object from a separate image whose layout
 * is DiacrisisOffset, and numbers wider than one byte in both images are little-endian.
 * brmodbusmapitem groups brmapitem entries under one register base and turns that base plus an
 * offset into display strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace PriveLix
{
#region 暴雨配置区
    /// <summary>
    /// One entry in a brmodbusmapitem's brmap list; its type decides how many registers CheckCount
    /// counts for it.
    /// </summary>
    public  class brmapitem
    {
        public brmodbusmapitem parent;
        public uint addr;
        /// <summary>
        /// Defaults to 144, which CheckCount counts as one register; only 147 counts as two.
        /// </summary>
        public byte type=144;      
    }
    /// <summary>
    /// A block of registers of one kind, starting at addr, together with the entries mapped into
    /// it.
    /// </summary>
    public class brmodbusmapitem
    {
        public modbusReg reg;
        /// <summary>
        /// Base register number; ToRegAddr and ToPLCAddr add their offset to it.
        /// </summary>
        public ushort addr;
        /// <summary>
        /// Register total for brmap, valid only after CheckCount runs; adding or removing entries
        /// does not update it.
        /// </summary>
        public byte count;
        public List<brmapitem> brmap=new List<brmapitem>();
        /// <summary>
        /// Recomputes count from zero by summing each entry's width. Type 147 adds two; every other
        /// type, including 144, 145 and unlisted values, adds one. For types 144, 147 and 150 the
        /// result is 1 + 2 + 1 = 4. Because count is a byte, a total above 255 wraps around in the
        /// default unchecked context, and an empty list gives 0.
        /// </summary>
        public void CheckCount() 
        {
            count = 0;
            for (int i = 0; i < brmap.Count; i++) 
            {
                if (brmap[i].type == 144)
                {
                    count += 1;
                }
                else if(brmap[i].type == 145)
                {
                    count += 1;
                } 
                else if (brmap[i].type == 147) 
                {
                    count += 2;
                }
                else 
                {                   
                    count += 1;
                }            
            }        
        }

        /// <summary>
        /// Builds a display string from a prefix chosen by reg, followed by the decimal sum of addr
        /// and offset. Any reg other than Mdb_D or Mdb_M gives the fixed text 未知寄存器 instead. With
        /// reg Mdb_D, addr 100 and offset 5 the result is D[03]105. The sum is computed as int, so
        /// 65535 plus 1 prints as 65536 rather than wrapping.
        /// </summary>
        public string ToRegAddr(ushort offset)
        {
            string addr="";
            if(reg ==PriveLix.modbusReg.Mdb_D )
                addr="D[03]"+(this.addr +offset).ToString() ;
            else if(reg ==PriveLix.modbusReg.Mdb_M )
                addr="M[01]"+(this.addr +offset).ToString() ;
            else
                addr="未知寄存器" ;
            return addr;
        }

        /// <summary>
        /// Returns a 1-based register number: Mdb_D counts from 40001, Mdb_M counts from 1, and
        /// other kinds give 未知寄存器. With addr 100 and offset 5, Mdb_D yields 40106 and Mdb_M yields
        /// 106; addr 0 with offset 0 yields 40001 or 1.
        /// </summary>
        public string ToPLCAddr(ushort offset)
        {
            string addr = "";
            if (reg == PriveLix.modbusReg.Mdb_D)
                addr = (40001 + this.addr + offset).ToString();
            else if (reg == PriveLix.modbusReg.Mdb_M)
                addr = (1+ this.addr + offset).ToString();
            else
                addr = "未知寄存器";
            return addr;
        }
     
    }

    /// <summary>
    /// In-memory copy of the device configuration. Each numeric field maps to one or two bytes at
    /// the ConfigOffset of the same name, and each of the three address strings maps to four bytes.
    /// </summary>
    public class B_R2003Config
    {       

        /// <summary>
        /// Dotted-quad text that SaveToArray parses with IpToBytes. A value assigned to IP, Mask or
        /// Gate directly, rather than through its set property, is not checked here and can make
        /// saving throw.
        /// </summary>
        public string IP = "";
        public string Mask ="";
        public string Gate="";

        public UInt16 Device_Type ;
        public string Device_Desc ="";

        public byte X1Prot;
        public byte X1auto_set;
        public byte X1baud_rate, X1data_len, X1parity, X1stop_bit;//X1端口串口参数
        public byte X1RetryCount;//X1 超时重试

        public byte X2auto_set;
        public byte X2baud_rate, X2data_len, X2parity, X2stop_bit;//X2端口串口参数

        public byte X3auto_set;
        public byte X3baud_rate, X3data_len, X3parity, X3stop_bit;//X3端口串口参数
        public byte X3_addr;

        public UInt16 X1SendInterval;
        public byte TCP_Addr_Mode;
        public byte TCP_Modbus_Addr;
        public UInt16 ModbusPort;
        public UInt16 UDPPort;
        public UInt16 X1TimeOut;
        public byte Mode;
        public byte PLC_ADDR;
        public byte PC_ADDR;
       
        public byte[] IpToBytes(string sip)
        {                
            string[] parts = sip.Split(new char[] { '.' });
            if (parts.Length != 4)
            {
                throw (new Exception("格式错误"));
            }
            byte[] bipArray = new byte[4];
            for (int i = 0; i < 4; i++)
            {                  
                try
                {
                    bipArray[i] = Convert.ToByte(parts[i]);
                }
                catch 
                {
                    throw (new Exception("格式错误"));
                }    
            }
            return bipArray;
        }
        /// <summary>
        /// Write-only validators: each runs IpToBytes first and assigns the field only if parsing
        /// succeeds, so a rejected value leaves the old one in place. The thrown message is the
        /// field's label followed by the parse error.
        /// </summary>
        public string setIP{ set{try{ IpToBytes(value);IP=value;}catch(Exception ex){throw(new Exception("IP地址:"+ex.Message));}}}
        public string setMask { set { try { IpToBytes(value); Mask = value; } catch (Exception ex) { throw (new Exception("子网掩码:" + ex.Message)); } } }
        public string setGate { set { try { IpToBytes(value); Gate = value; } catch (Exception ex) { throw (new Exception("默认网关:" + ex.Message)); } } }
        /// <summary>
        /// Rejects text whose UTF-8 form exceeds the 32 bytes SaveToArray reserves for the name.
        /// Bytes are counted rather than characters because a Chinese character takes three bytes:
        /// ten of them fit in 30 bytes, but eleven need 33 and are refused.
        /// </summary>
        public string setDevice_Desc { set { if(Encoding.UTF8.GetBytes(value).Length>32)throw (new Exception("设备名称超过32字节,请确认后再试")); Device_Desc = value; } }
        



        /// <summary>
        /// Creates a fresh config from a configuration image, copying each byte as found with no
        /// range checks. The highest offset read is X3_ADDR at 140, so an array shorter than 141
        /// bytes throws IndexOutOfRangeException.
        /// </summary>
        public static B_R2003Config ParseFromArray(byte[] arrayData)
        {
            B_R2003Config config = new B_R2003Config();
           // Indices 0 to 11 are the same positions as IP_ADDRESS, NETMASK_ADDRESS and
           // GATEWAY_ADDRESS. Each byte prints as one decimal part, so bytes 192, 168, 1, 10
           // become 192.168.1.10.
           config.IP = arrayData[0].ToString()+"."+ arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString() ;
            config.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString() ;
            config.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();
             // Little-endian: the byte after the offset is the high byte, so 0x03 at 12 and 0x01
             // at 13 give 0x0103, which is 259. X1SendInterval, ModbusPort, X1TimeOut and UDPPort
             // are read in the same order.
             config.Device_Type  = (UInt16)((arrayData[(int)ConfigOffset.DEVICE_TYPE+1]<<8)+arrayData[(int)ConfigOffset.DEVICE_TYPE+0]);
            // The name occupies bytes 20 to 51; Trim strips the NUL padding that SaveToArray
            // writes, from both ends.
            config.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, (int)ConfigOffset.DEVICE_DESC, 32).Trim('\0');
           config.X1Prot=arrayData[(int)ConfigOffset.X1Prot];
           config.X1auto_set = arrayData[(int)ConfigOffset.X1auto_set];
           config.X1baud_rate = arrayData[(int)ConfigOffset.X1baud_rate];
           config.X1data_len = arrayData[(int)ConfigOffset.X1data_len];
           config.X1parity = arrayData[(int)ConfigOffset.X1parity];
           config.X1stop_bit= arrayData[(int)ConfigOffset.X1stop_bit];
           config.X1RetryCount=arrayData[(int)ConfigOffset.X1RetryCount];

           config.X2auto_set = arrayData[(int)ConfigOffset.X2auto_set];
           config.X2baud_rate = arrayData[(int)ConfigOffset.X2baud_rate];
           config.X2data_len = arrayData[(int)ConfigOffset.X2data_len];
           config.X2parity = arrayData[(int)ConfigOffset.X2parity];
           config.X2stop_bit = arrayData[(int)ConfigOffset.X2stop_bit];

           config.X3auto_set = arrayData[(int)ConfigOffset.X3auto_set];
           config.X3baud_rate = arrayData[(int)ConfigOffset.X3baud_rate];
           config.X3data_len = arrayData[(int)ConfigOffset.X3data_len];
           config.X3parity = arrayData[(int)ConfigOffset.X3parity];
           config.X3stop_bit = arrayData[(int)ConfigOffset.X3stop_bit];

           config.TCP_Addr_Mode = arrayData[(int)ConfigOffset.TCP_Addr_Mode];
           config.TCP_Modbus_Addr = arrayData[(int)ConfigOffset.TCP_Modbus_Addr];
           config.X1SendInterval = (UInt16)((arrayData[(int)ConfigOffset.X1SendInterval + 1] << 8) + arrayData[(int)ConfigOffset.X1SendInterval + 0]);

           config.ModbusPort = (UInt16)((arrayData[(int)ConfigOffset.ModbusPort + 1] << 8) + arrayData[(int)ConfigOffset.ModbusPort + 0]);
           config.X1TimeOut = (UInt16)((arrayData[(int)ConfigOffset.X1TimeOut + 1] << 8) + arrayData[(int)ConfigOffset.X1TimeOut + 0]);
           config.UDPPort = (UInt16)((arrayData[(int)ConfigOffset.UDPPort + 1] << 8) + arrayData[(int)ConfigOffset.UDPPort + 0]);
           config.Mode = arrayData[(int)ConfigOffset.Mode];

           config.PLC_ADDR = arrayData[(int)ConfigOffset.PLC_ADDR];
           config.PC_ADDR = arrayData[(int)ConfigOffset.PC_ADDR];
           config.X3_addr = arrayData[(int)ConfigOffset.X3_ADDR];

            return config;
        }
        /// <summary>
        /// Writes every field into the buffer at its ConfigOffset and leaves bytes at all other
        /// positions as they were, so the rest of a previously read image survives. The buffer must
        /// hold at least 512 bytes; a shorter one gets nothing written and the exception 保存的数值长度不够
        /// is thrown.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] ip1 = null;
                // IpToBytes can throw here, or later for the mask or gateway. Bytes already
                // written stay in the buffer, so an invalid gateway still leaves the new IP and
                // mask stored.
                ip1 = IpToBytes(IP);
                arrayData[(int)ConfigOffset.IP_ADDRESS + 0] = ip1[0];
                arrayData[(int)ConfigOffset.IP_ADDRESS + 1] = ip1[1];
                arrayData[(int)ConfigOffset.IP_ADDRESS + 2] = ip1[2];
                arrayData[(int)ConfigOffset.IP_ADDRESS + 3] = ip1[3];

                ip1 = IpToBytes(Mask);
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 0] = ip1[0];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 1] = ip1[1];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 2] = ip1[2];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 3] = ip1[3];

                ip1 = IpToBytes(Gate );
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 0] = ip1[0];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 1] = ip1[1];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 2] = ip1[2];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 3] = ip1[3];

                // Low byte first, matching ParseFromArray. The cast keeps only the lower eight
                // bits, so 259 stores 0x03 here and 0x01 in the next byte.
                arrayData[(int)ConfigOffset.DEVICE_TYPE + 0] = (byte)Device_Type;
                arrayData[(int)ConfigOffset.DEVICE_TYPE + 1] = (byte)(Device_Type>>8);

                arrayData[(int)ConfigOffset.X1Prot] = X1Prot;
                arrayData[(int)ConfigOffset.X1auto_set] = X1auto_set;
                arrayData[(int)ConfigOffset.X1baud_rate] = X1baud_rate;
                arrayData[(int)ConfigOffset.X1data_len] = X1data_len;
                arrayData[(int)ConfigOffset.X1parity] = X1parity;
                arrayData[(int)ConfigOffset.X1stop_bit] = X1stop_bit;
                arrayData[(int)ConfigOffset.X1RetryCount] = X1RetryCount;

                arrayData[(int)ConfigOffset.X2auto_set] = X2auto_set;
                arrayData[(int)ConfigOffset.X2baud_rate] = X2baud_rate;
                arrayData[(int)ConfigOffset.X2data_len] = X2data_len;
                arrayData[(int)ConfigOffset.X2parity] = X2parity;
                arrayData[(int)ConfigOffset.X2stop_bit] = X2stop_bit;
                arrayData[(int)ConfigOffset.X3auto_set] = X3auto_set;
                arrayData[(int)ConfigOffset.X3baud_rate] = X3baud_rate;
                arrayData[(int)ConfigOffset.X3data_len] = X3data_len;
                arrayData[(int)ConfigOffset.X3parity] = X3parity;
                arrayData[(int)ConfigOffset.X3stop_bit] = X3stop_bit;

                arrayData[(int)ConfigOffset.TCP_Addr_Mode] = TCP_Addr_Mode;
                arrayData[(int)ConfigOffset.TCP_Modbus_Addr] = TCP_Modbus_Addr;
                    
                arrayData[(int)ConfigOffset.X1SendInterval + 0] = (byte)(X1SendInterval);
                arrayData[(int)ConfigOffset.X1SendInterval + 1] = (byte)(X1SendInterval >> 8);

                arrayData[(int)ConfigOffset.ModbusPort + 0] = (byte)ModbusPort;
                arrayData[(int)ConfigOffset.ModbusPort + 1] = (byte)(ModbusPort >> 8);
                arrayData[(int)ConfigOffset.X1TimeOut + 0] = (byte)X1TimeOut;
                arrayData[(int)ConfigOffset.X1TimeOut + 1] = (byte)(X1TimeOut >> 8);
                arrayData[(int)ConfigOffset.UDPPort + 0] = (byte)UDPPort;
                arrayData[(int)ConfigOffset.UDPPort + 1] = (byte)(UDPPort >> 8);
                arrayData[(int)ConfigOffset.Mode] = Mode;
                arrayData[(int)ConfigOffset.PLC_ADDR] = PLC_ADDR;
                arrayData[(int)ConfigOffset.PC_ADDR] = PC_ADDR;
                arrayData[(int)ConfigOffset.X3_ADDR] = X3_addr;

                // Copies at most 32 UTF-8 bytes and zero-fills the rest, so AB gives 0x41, 0x42
                // and thirty zeros. A longer name assigned directly to Device_Desc is cut at 32
                // bytes, which can split a multi-byte character.
                byte[] dname = Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < dname.Length)
                    {
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] = dname[i];
                    }
                    else 
                    {
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i]=0;
                    }
                }

            }
            else 
            {
                throw (new Exception("保存的数值长度不够"));
            }

                
        }
        
        /// <summary>
        /// Byte positions in the configuration image, not listed in numeric order. DEVICE_DESC
        /// spans 20 to 51, between the X1 serial bytes and the X2 block at 84. A two-byte field
        /// takes its listed byte and the next one.
        /// </summary>
        public enum ConfigOffset : int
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

            X1SendInterval=92,
            
            TCP_Addr_Mode = 94,
            TCP_Modbus_Addr = 95,

            X1auto_set=97,
            X2auto_set=98,
            X3auto_set=99,
            

            ModbusPort = 130,
            X1TimeOut = 132,
            UDPPort = 134,
            Mode = 136,
            ModbusMapOpen = 137,
            PLC_ADDR =138,
            PC_ADDR =139,
            X3_ADDR = 140,

        		
        }        
    }

    /// <summary>
    /// Diagnostic snapshot: serial settings for each port; request, response and error counters for
    /// X1, X2, X3 and TCP; a run time; and a device type string. All are decoded from an image laid
    /// out by DiacrisisOffset.
    /// </summary>
    public class B_R2003DiacrisisInfo
    {       
        public byte X1_Auto, X1_Brate, X1_Data, X1_Parity, X1_Stop;
        public byte X2_Auto, X2_Brate, X2_Data, X2_Parity, X2_Stop;
        public byte X3_Auto, X3_Brate, X3_Data, X3_Parity, X3_Stop;

        public uint X1Request, X1Respose, X1Error;
        public uint X2Request, X2Respose, X2Error;
        public uint X3Request, X3Respose, X3Error;
        public uint TcpRequest, TcpRespose, TcpError;
        public byte X1Prot; 

        public byte Tcp_count, Modbus_count;
        public uint RunningTime; 
        public uint X1ComError, X2ComError, X3ComError;

        public string Plc_type_str;
        /// <summary>
        /// Byte positions in the diagnostic image. Single-byte values sit at 29 to 43 and at 92, 93
        /// and 95. Four-byte counters fill 44 to 91 and 96 to 111, and the ASCII type text starts
        /// at 120 and runs 16 bytes.
        /// </summary>
        public enum DiacrisisOffset : int
        {
            Plctype = 9,
            X1_Auto = 29,
            X1_Brate = 30,
            X1_Data = 31,
            X1_Parity = 32,
            X1_Stop = 33,
            
            X2_Auto = 34,
            X2_Brate = 35,
            X2_Data = 36,
            X2_Parity = 37,
            X2_Stop = 38,
            
            X3_Auto = 39,
            X3_Brate = 40,
            X3_Data = 41,
            X3_Parity = 42,
            X3_Stop = 43,
            
            X1Request = 44,
            X1Respose = 48,
            X1Error = 52,
            
            X2Request = 56,
            X2Respose = 60,
            X2Error = 64,
            
            X3Request = 68,
            X3Respose = 72,
            X3Error = 76,
           
            TcpRequest = 80,
            TcpRespose = 84,
            TcpError = 88,
           
            X1Prot = 92,
            Tcp_count = 93,
            Modbus_count = 95,
            RunningTime = 96,
            
            X1ComError = 100,
            X2ComError = 104,
            X3ComError = 108,
            
            Plc_type_str = 120,
            
        }

        /// <summary>
        /// Overwrites the fields of the object passed in and never creates one, so info must not be
        /// null. The array needs at least 136 bytes, the end of Plc_type_str, because the reads are
        /// plain indexing with no length check.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref B_R2003DiacrisisInfo info)
        {
            info.X1_Auto = array[(int)DiacrisisOffset.X1_Auto];
            info.X1_Brate = array[(int)DiacrisisOffset.X1_Brate];
            info.X1_Data = array[(int)DiacrisisOffset.X1_Data];
            info.X1_Parity = array[(int)DiacrisisOffset.X1_Parity];
            info.X1_Stop = array[(int)DiacrisisOffset.X1_Stop];
            info.X2_Auto = array[(int)DiacrisisOffset.X2_Auto];
            info.X2_Brate = array[(int)DiacrisisOffset.X2_Brate];
            info.X2_Data = array[(int)DiacrisisOffset.X2_Data];
            info.X2_Parity = array[(int)DiacrisisOffset.X2_Parity];
            info.X2_Stop = array[(int)DiacrisisOffset.X2_Stop];
            info.X3_Auto = array[(int)DiacrisisOffset.X3_Auto];
            info.X3_Brate = array[(int)DiacrisisOffset.X3_Brate];
            info.X3_Data = array[(int)DiacrisisOffset.X3_Data];
            info.X3_Parity = array[(int)DiacrisisOffset.X3_Parity];
            info.X3_Stop = array[(int)DiacrisisOffset.X3_Stop];
            info.X1Prot=array[(int)DiacrisisOffset.X1Prot ];
            info.Tcp_count = array[(int)DiacrisisOffset.Tcp_count];
            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];

            // Builds a little-endian value from four bytes, widening each to uint before shifting.
            // Bytes 0x10, 0x27, 0x00, 0x00 at 44 give 0x00002710, which is 10000. Every counter
            // below uses the same pattern at its own offset.
            info.X1Request = ((uint)array[(int)DiacrisisOffset.X1Request + 0]) |
                            ((uint)array[(int)DiacrisisOffset.X1Request + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.X1Request + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.X1Request + 3] << 24);
            info.X1Respose = ((uint)array[(int)DiacrisisOffset.X1Respose + 0]) |
                            ((uint)array[(int)DiacrisisOffset.X1Respose + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.X1Respose + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.X1Respose + 3] << 24);
            info.X1Error = ((uint)array[(int)DiacrisisOffset.X1Error + 0]) |
                            ((uint)array[(int)DiacrisisOffset.X1Error + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.X1Error + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.X1Error + 3] << 24);

            info.X2Request = ((uint)array[(int)DiacrisisOffset.X2Request + 0]) |
                            ((uint)array[(int)DiacrisisOffset.X2Request + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.X2Request + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.X2Request + 3] << 24);
            info.X2Respose = ((uint)array[(int)DiacrisisOffset.X2Respose + 0]) |
                            ((uint)array[(int)DiacrisisOffset.X2Respose + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.X2Respose + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.X2Respose + 3] << 24);
            info.X2Error = ((uint)array[(int)DiacrisisOffset.X2Error + 0]) |
                            ((uint)array[(int)DiacrisisOffset.X2Error + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.X2Error + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.X2Error + 3] << 24);

            info.X3Request = ((uint)array[(int)DiacrisisOffset.X3Request + 0]) |
                            ((uint)array[(int)DiacrisisOffset.X3Request + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.X3Request + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.X3Request + 3] << 24);
            info.X3Respose = ((uint)array[(int)DiacrisisOffset.X3Respose + 0]) |
                            ((uint)array[(int)DiacrisisOffset.X3Respose + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.X3Respose + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.X3Respose + 3] << 24);
            info.X3Error = ((uint)array[(int)DiacrisisOffset.X3Error + 0]) |
                            ((uint)array[(int)DiacrisisOffset.X3Error + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.X3Error + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.X3Error + 3] << 24);

            info.TcpRequest = ((uint)array[(int)DiacrisisOffset.TcpRequest + 0]) |
                            ((uint)array[(int)DiacrisisOffset.TcpRequest + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.TcpRequest + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.TcpRequest + 3] << 24);
            info.TcpRespose = ((uint)array[(int)DiacrisisOffset.TcpRespose + 0]) |
                            ((uint)array[(int)DiacrisisOffset.TcpRespose + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.TcpRespose + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.TcpRespose + 3] << 24);
            info.TcpError = ((uint)array[(int)DiacrisisOffset.TcpError + 0]) |
                            ((uint)array[(int)DiacrisisOffset.TcpError + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.TcpError + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.TcpError + 3] << 24);

            info.RunningTime = ((uint)array[(int)DiacrisisOffset.RunningTime + 0]) |
                            ((uint)array[(int)DiacrisisOffset.RunningTime + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.RunningTime + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.RunningTime + 3] << 24);

            info.X1ComError = ((uint)array[(int)DiacrisisOffset.X1ComError + 0]) |
                            ((uint)array[(int)DiacrisisOffset.X1ComError + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.X1ComError + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.X1ComError + 3] << 24);
            info.X2ComError = ((uint)array[(int)DiacrisisOffset.X2ComError + 0]) |
                            ((uint)array[(int)DiacrisisOffset.X2ComError + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.X2ComError + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.X2ComError + 3] << 24);
            info.X3ComError = ((uint)array[(int)DiacrisisOffset.X3ComError + 0]) |
                            ((uint)array[(int)DiacrisisOffset.X3ComError + 1] << 8) |
                            ((uint)array[(int)DiacrisisOffset.X3ComError + 2] << 16) |
                            ((uint)array[(int)DiacrisisOffset.X3ComError + 3] << 24);
            // Decodes 16 bytes as ASCII without trimming, so NUL padding stays in the string, and
            // any byte above 0x7F comes out as a question mark.
            info.Plc_type_str=System.Text.Encoding.ASCII.GetString(array, (int)DiacrisisOffset.Plc_type_str, 16);  
        }

}

#endregion
}
