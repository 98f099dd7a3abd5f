/*
 * Converts a network device's configuration block and its diagnostic block between raw byte arrays
 * and typed fields. NET300_SMARTConfig.ParseFromArray builds a fresh config object from a byte
 * buffer and turns four-byte addresses into dotted strings. SaveToArray writes those fields back
 * into a caller-supplied buffer of at least 512 bytes, converting the strings again through
 * IpToBytes. The set-only properties validate addresses and the description before storing them,
 * so values assigned through them are ones SaveToArray can encode.
 * NET300_SMARTDiacrisisInfo.ParseFromArray only reads: it copies counters and status bytes from a
 * diagnostic buffer into an existing instance and maps a four-byte status word to a display
 * string. Multi-byte numbers are stored low byte first; shift-based reads and writes fix that
 * order, while BitConverter reads follow the host's byte order.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class NET300_SMARTConfig
    {
        /// <summary>
        /// Byte offsets of each field inside the configuration buffer; the bracketed numbers in the
        /// notes are field lengths in bytes. DEVICE_DESC spans 20..51, and MAP_ADDR starts eight
        /// 20-byte slots covering 130..289. SaveToArray writes to literal indices instead of these
        /// names, so any change here must be mirrored there by hand.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0,                                 //IP地址[4]
            NETMASK_ADDRESS = 4,                            //子网掩码 [4]
            GATEWAY_ADDRESS = 8,                            //默认网关[4]
            DEVICE_TYPE = 12,                               //设备类型[2]
            DEVICE_DESC = 20,                               //设备描述[32]
            DB_NUMBER = 84,                                 //数据块地址[4]
            IP_ADDRESS2 = 88,                               //IP地址[4]
            NETMASK_ADDRESS2 = 92,                          //子网掩码 [4]
            GATEWAY_ADDRESS2 = 96,                          //默认网关[4]
            /// <summary>
            /// Slot i begins at 130 + i * 20. Of each slot's 20 bytes, ParseFromArray and
            /// SaveToArray use offsets 0 to 14 and leave 15 to 19 untouched.
            /// </summary>
            MAP_ADDR = 130,                                 //IP-MAP 20字节一组包括Protocol[1]，3个IP数据。最多八组.           
        }
        /// <summary>
        /// One mapping slot as laid out from its slot base: enable at +0, prot at +1, ip at +2..+5,
        /// port at +6..+7 and listen at +8..+9 (low byte first), type at +10 and TSAP at +11..+14.
        /// </summary>
        public class IP_MAP_ITEM
        {
            public byte enable = 0;
            public byte prot = 0;
            public ushort port = 0;
            public ushort listen = 0;
            public byte type = 0;
            /// <summary>
            /// ip and TSAP are indexed 0..3 by ParseFromArray and SaveToArray, so replacing either
            /// array with a shorter one makes those calls throw.
            /// </summary>
            public byte[] ip = new byte[4] { 0, 0, 0, 0 };
            public byte[] TSAP = new byte[4] { 0, 0, 0, 0 };
        }
        /// <summary>
        /// Stored at byte 12 (low) and byte 13 (high) of the configuration buffer.
        /// </summary>
        public ushort Device_Type = 0;
        
        /// <summary>
        /// Always eight slots, matching the eight groups at MAP_ADDR. The constructor fills every
        /// entry, and ParseFromArray and SaveToArray dereference each one without null checks.
        /// </summary>
        public IP_MAP_ITEM[] Maps = new IP_MAP_ITEM[8];

        public byte X1Prot = 0;
        public byte X1auto_set = 0;
        public byte X1baud_rate = 0;
        public byte X1data_len = 0;
        public byte X1parity = 0;
        public byte X1stop_bit = 0;
        public byte X1RetryCount = 0;

        public byte X2auto_set = 0;
        public byte X2baud_rate = 0;
        public byte X2data_len = 0;
        public byte X2parity = 0;
        public byte X2stop_bit = 0;

        public byte X3auto_set = 0;
        public byte X3baud_rate = 0;
        public byte X3data_len = 0;
        public byte X3parity = 0;
        public byte X3stop_bit = 0;
        public ushort X1SendInterval = 0;
        public byte TCP_Addr_Mode = 0;                          //固定0
        public byte TCP_Modbus_Addr = 0;                        //固定0
        public ushort ModbusPort = 0;
        public ushort UDPPort = 0;                              //固定0
        public ushort X1TimeOut = 0;
        public byte Mode = 0;                                   //始终为0
        public byte PLC_ADDR = 0;
        public byte PC_ADDR = 0;                                //固定为0      
        /// <summary>
        /// Held at byte 84 (low) and byte 85 (high) of the configuration buffer.
        /// </summary>
        public ushort DB_NUMBER = 0;                            //数据块地址
        
        /// <summary>
        /// Creates the eight map items up front so that ParseFromArray can write into the Maps[i]
        /// fields directly and SaveToArray never meets a null slot.
        /// </summary>
        public NET300_SMARTConfig() {
            Maps[0] = new IP_MAP_ITEM();
            Maps[1] = new IP_MAP_ITEM();
            Maps[2] = new IP_MAP_ITEM();
            Maps[3] = new IP_MAP_ITEM();
            Maps[4] = new IP_MAP_ITEM();
            Maps[5] = new IP_MAP_ITEM();
            Maps[6] = new IP_MAP_ITEM();
            Maps[7] = new IP_MAP_ITEM();
        }
        public byte[] IpToBytes(string sip) { 
            string[] ips = sip.Split('.');
            if (ips.Length!=4) {
                throw new Exception("格式错误");
            }
            byte[] cip = new byte[4];
            for (int i = 0; i < 4; i++) {
                try {
                    cip[i] = Convert.ToByte(ips[i]);
                }catch{
                    throw new Exception("格式错误");
                }
            }
            return cip;
        }
               
        /// <summary>
        /// Inverse of IpToBytes for display. Reads only the first four bytes and throws if fewer
        /// exist.
        /// </summary>
        public string IpToString(byte[] ips)
        {
            return string.Format("{0}.{1}.{2}.{3}", ips[0], ips[1], ips[2], ips[3]);
        }
        /// <summary>
        /// The six address fields hold dotted text rather than bytes. SaveToArray re-parses each
        /// with IpToBytes, so a malformed string assigned here directly, skipping the setters, only
        /// shows up as an exception during save.
        /// </summary>
        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        public string IP2 = "";
        public string Mask2 = "";
        public string Gate2 = "";

        /// <summary>
        /// Write-only validator for IP. The value is parsed first and stored only if parsing
        /// succeeds, so a rejected value leaves the old one in place. The error message gets a
        /// field prefix so the caller can tell which address failed.
        /// </summary>
        public string setIP { 
            set {
                try {
                    IpToBytes(value);
                    IP = value;
                }catch(Exception ex){
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }
        /// <summary>
        /// Same pattern as setIP, applied to Mask. The parse only checks for four byte-range parts,
        /// so any such value is accepted, whether or not it is a contiguous mask.
        /// </summary>
        public string setMask { 
            set {
                try
                {
                    IpToBytes(value);
                    Mask = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("子网掩码:" + ex.Message);
                }
            }
        }
        /// <summary>
        /// Same validate-then-store pattern, applied to Gate.
        /// </summary>
        public string setGate { 
            set {
                try
                {
                    IpToBytes(value);
                    Gate = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }
        /// <summary>
        /// The second-address setters repeat the same checks for IP2, Mask2 and Gate2. They reuse
        /// the first group's message prefixes, so an error text does not say which group failed.
        /// </summary>
        public string setIP2
        {
            set
            {
                try
                {
                    IpToBytes(value);
                    IP2 = value;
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
                    Mask2 = value;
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
                    Gate2 = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Description text. ParseFromArray fills it from bytes 20..51 with zero bytes removed from
        /// both ends.
        /// </summary>
        public string Device_Desc = "";
       

        /// <summary>
        /// The limit is counted in UTF-8 bytes, not characters, to fit the 32-byte DEVICE_DESC
        /// field. 32 ASCII letters pass, but 11 CJK characters at 3 bytes each make 33 bytes and
        /// are rejected. A null value throws from GetBytes before the length check.
        /// </summary>
        public string setDevice_Desc { 
            set {
                if(Encoding.UTF8.GetBytes(value).Length>32){
                        throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }
        
       
        
        /// <summary>
        /// Builds a new config from a buffer whose layout follows ConfigOffset. The highest index
        /// read is 284 (slot 7, byte +14), so the buffer needs at least 285 bytes or an
        /// IndexOutOfRangeException follows; unlike SaveToArray, this method has no length check.
        /// Addresses are rebuilt as dotted text, so the result can be saved again through IpToBytes
        /// without further conversion.
        /// </summary>
        public static NET300_SMARTConfig ParseFromArray(byte[] arrayData) { 
            NET300_SMARTConfig nc = new NET300_SMARTConfig();
            // BitConverter follows the host byte order. On a little-endian host this matches
            // SaveToArray, which writes the low byte at 84 and the high byte at 85.
            nc.DB_NUMBER = BitConverter.ToUInt16(arrayData, (int)NET300_SMARTConfig.ConfigOffset.DB_NUMBER);     
            
            nc.IP = arrayData[(int)ConfigOffset.IP_ADDRESS+0].ToString() + "." +
                arrayData[(int)ConfigOffset.IP_ADDRESS+1].ToString() + "." +
                arrayData[(int)ConfigOffset.IP_ADDRESS+2].ToString() + "." +
                arrayData[(int)ConfigOffset.IP_ADDRESS+3].ToString();

            nc.Mask = arrayData[(int)ConfigOffset.NETMASK_ADDRESS+0].ToString() + "." +
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS+1].ToString() + "." +
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS+2].ToString() + "." +
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS+3].ToString();

            nc.Gate = arrayData[(int)ConfigOffset.GATEWAY_ADDRESS+0].ToString() + "." +
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS+1].ToString() + "." +
                 arrayData[(int)ConfigOffset.GATEWAY_ADDRESS+2].ToString() + "." +
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS+3].ToString();

           
            nc.IP2 = arrayData[(int)ConfigOffset.IP_ADDRESS2 + 0].ToString() + "." +
               arrayData[(int)ConfigOffset.IP_ADDRESS2 + 1].ToString() + "." +
               arrayData[(int)ConfigOffset.IP_ADDRESS2 + 2].ToString() + "." +
               arrayData[(int)ConfigOffset.IP_ADDRESS2 + 3].ToString();

            nc.Mask2 = arrayData[(int)ConfigOffset.NETMASK_ADDRESS2 + 0].ToString() + "." +
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS2 + 1].ToString() + "." +
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS2 + 2].ToString() + "." +
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS2 + 3].ToString();

            nc.Gate2 = arrayData[(int)ConfigOffset.GATEWAY_ADDRESS2 + 0].ToString() + "." +
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS2 + 1].ToString() + "." +
                 arrayData[(int)ConfigOffset.GATEWAY_ADDRESS2 + 2].ToString() + "." +
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS2 + 3].ToString();
            // Assembled low byte first with explicit shifts, so host order does not matter. Byte
            // 12 = 0x34 and byte 13 = 0x12 give 0x1234.
            nc.Device_Type =(ushort) ((arrayData[13]<<8) | arrayData[12]);
            
            // Reads the full 32-byte field. Trim removes the zero padding that SaveToArray
            // appends, and it also strips any zero bytes at the start.
            nc.Device_Desc = Encoding.UTF8.GetString(arrayData, 20, 32).Trim('\0');            
            
            // Slot i starts at 130 + i * 20. For example, slot 2 starts at 170, with its port at
            // 176 and 177.
            for (int i = 0; i < 8; i++) {
                nc.Maps[i].enable = arrayData[(int)(ConfigOffset.MAP_ADDR + i * 20)];
                nc.Maps[i].prot = arrayData[(int)(ConfigOffset.MAP_ADDR + i * 20 + 1)];
                nc.Maps[i].ip[0] = arrayData[(int)(ConfigOffset.MAP_ADDR + i * 20 + 2)];
                nc.Maps[i].ip[1] = arrayData[(int)(ConfigOffset.MAP_ADDR + i * 20 + 3)];
                nc.Maps[i].ip[2] = arrayData[(int)(ConfigOffset.MAP_ADDR + i * 20 + 4)];
                nc.Maps[i].ip[3] = arrayData[(int)(ConfigOffset.MAP_ADDR + i * 20 + 5)];
                
                // Two-byte values are built low byte first. Bytes 0x50 and 0x00 give port 80, and
                // bytes 0x02 and 0x04 give 0x0402 = 1026.
                nc.Maps[i].port = (ushort)(arrayData[(int)(ConfigOffset.MAP_ADDR + i * 20 + 6)] + (arrayData[ (int)(ConfigOffset.MAP_ADDR + i * 20 + 7)]<<8));
                nc.Maps[i].listen = (ushort)(arrayData[(int)(ConfigOffset.MAP_ADDR + i * 20 + 8)] + (arrayData[ (int)(ConfigOffset.MAP_ADDR + i * 20 + 9)] <<8));
                nc.Maps[i].type = arrayData[(int)(ConfigOffset.MAP_ADDR + i * 20 + 10)];
                nc.Maps[i].TSAP[0] = arrayData[(int)(ConfigOffset.MAP_ADDR + i * 20 + 11)];
                nc.Maps[i].TSAP[1] = arrayData[(int)(ConfigOffset.MAP_ADDR + i * 20 + 12)];
                nc.Maps[i].TSAP[2] = arrayData[(int)(ConfigOffset.MAP_ADDR + i * 20 + 13)];
                nc.Maps[i].TSAP[3] = arrayData[(int)(ConfigOffset.MAP_ADDR + i * 20 + 14)];
            }    
            return nc; 
        }
        /// <summary>
        /// Writes this object's fields into an existing buffer in place. Every byte not listed here
        /// keeps whatever the buffer already held, for example 14..19, 52..83, 86..87, 100..129 and
        /// bytes +15..+19 of each map slot. A buffer shorter than 512 bytes is rejected with an
        /// exception before anything is written.
        /// </summary>
        public void SaveToArray(byte[] arrayData) {
            if (arrayData.Length >= 512)
            {
                byte[] ips = null;
                
                // DB_NUMBER is written before any address is parsed, and IpToBytes can throw
                // partway through. An invalid address string therefore leaves the buffer with some
                // fields updated and the rest unchanged.
                arrayData[84] = (byte)this.DB_NUMBER;                
                arrayData[85] = (byte)(this.DB_NUMBER >> 8);               

                // Each address string is parsed again here. Values set through setIP and its
                // siblings have already passed this parse, so only strings assigned to the fields
                // directly can fail.
                ips = this.IpToBytes(this.IP);
                arrayData[0] = ips[0];
                arrayData[1] = ips[1];
                arrayData[2] = ips[2];
                arrayData[3] = ips[3];

                ips = this.IpToBytes(this.Mask);
                arrayData[4] = ips[0];
                arrayData[5] = ips[1];
                arrayData[6] = ips[2];
                arrayData[7] = ips[3];

                ips = this.IpToBytes(this.Gate);
                arrayData[8] = ips[0];
                arrayData[9] = ips[1];
                arrayData[10] = ips[2];
                arrayData[11] = ips[3];




                ips = this.IpToBytes(this.IP2);
                arrayData[88] = ips[0];
                arrayData[89] = ips[1];
                arrayData[90] = ips[2];
                arrayData[91] = ips[3];

                ips = this.IpToBytes(this.Mask2);
                arrayData[92] = ips[0];
                arrayData[93] = ips[1];
                arrayData[94] = ips[2];
                arrayData[95] = ips[3];

                ips = this.IpToBytes(this.Gate2);
                arrayData[96] = ips[0];
                arrayData[97] = ips[1];
                arrayData[98] = ips[2];
                arrayData[99] = ips[3];


                // Low byte at 12 and high byte at 13, the same order ParseFromArray reads back.
                arrayData[12] = (byte)this.Device_Type;
                arrayData[13] = (byte)(this.Device_Type >> 8);
              
                // Mirrors the read loop in ParseFromArray, using the literal 130 instead of
                // ConfigOffset.MAP_ADDR. Port and listen are split into low then high byte; for
                // example, port 502 becomes 0xF6 then 0x01.
                for (int i = 0; i < 8; i++)
                {
                    arrayData[130 + i * 20] = Maps[i].enable;
                    arrayData[130 + i * 20 + 1] = Maps[i].prot;
                    arrayData[130 + i * 20 + 2] = Maps[i].ip[0];
                    arrayData[130 + i * 20 + 3] = Maps[i].ip[1];
                    arrayData[130 + i * 20 + 4] = Maps[i].ip[2];
                    arrayData[130 + i * 20 + 5] = Maps[i].ip[3];
                    
                    arrayData[130 + i * 20 + 6] = (byte)Maps[i].port;
                    arrayData[130 + i * 20 + 7] = (byte)(Maps[i].port >> 8);

                    arrayData[130 + i * 20 + 8] = (byte)Maps[i].listen;
                    arrayData[130 + i * 20 + 9] = (byte)(Maps[i].listen>>8);

                    arrayData[130 + i * 20 + 10] = Maps[i].type;
                    arrayData[130 + i * 20 + 11] = Maps[i].TSAP[0];
                    arrayData[130 + i * 20 + 12] = Maps[i].TSAP[1];
                    arrayData[130 + i * 20 + 13] = Maps[i].TSAP[2];
                    arrayData[130 + i * 20 + 14] = Maps[i].TSAP[3];
                }

                // Copies at most the first 32 UTF-8 bytes and zero-fills the rest, so a shorter
                // description overwrites any older, longer text. A description longer than 32
                // bytes, which only a direct field assignment allows, is cut off at byte 32.
                byte[] deviceBytes = System.Text.Encoding.UTF8.GetBytes(this.Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < deviceBytes.Length)
                    {
                        arrayData[20 + i] = deviceBytes[i];
                    }
                    else
                    {
                        arrayData[20 + i] = 0;
                    }
                }
            }
            else
            {
                // Thrown only when the length check fails; no byte has been written at that point.
                throw new Exception("保存的数值长度不够");
            }
        }
       
    }
    /// <summary>
    /// Snapshot of a diagnostic buffer. The static ParseFromArray fills an instance's fields from
    /// raw bytes; otherwise the fields are plain data with zero defaults.
    /// </summary>
    public class NET300_SMARTDiacrisisInfo
    {
        /// <summary>
        /// Byte offsets into the diagnostic buffer used by ParseFromArray; the bracketed numbers in
        /// the notes are lengths in bytes. Values are not unique, so several names refer to the
        /// same byte position.
        /// </summary>
        public enum DiacrisisOffset {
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
            X3_Stop=43,
            FORCE_ENABLE = 29,
            PCB_NULL_COUNT = 30,
            Lan1Timer = 32,
            Lan2Timer = 34,
            WatchEnable = 36,
            TimerSet = 38,
            /// <summary>
            /// The LAN counters alternate between the two ports every four bytes: LAN1 at 256, 264
            /// … 312 and LAN2 at 260, 268 … 316, each a four-byte value.
            /// </summary>
            LAN1Count1 = 256,
            LAN2Count1 = 260,
            LAN1Count2 = 264,
            LAN2Count2 = 268,
            LAN1Count3 = 272,
            LAN2Count3 = 276,
            LAN1Count4 = 280,
            LAN2Count4 = 284,
            LAN1Count5 = 288,
            LAN2Count5 = 292,
            LAN1Count6 = 296,
            LAN2Count6 = 300,
            LAN1Count7 = 304,
            LAN2Count7 = 308,
            LAN1Count8 = 312,
            LAN2Count8 = 316,
            RunningTime = 96,
            X1ComError = 100,       //0x64
            X2ComError = 104,
            X3ComError = 108,
            /// <summary>
            /// Marks a four-byte status word at 120..123, which ParseFromArray reads with literal
            /// indices.
            /// </summary>
            Plc_type_str = 120,
            LAN1_RXTX = 76,
            TcpTotalCount=89,
            LAN2_RXTX = 100,
            SYS_RST = 124,
            LAN1_RST = 128,
            LAN2_RST = 132,
            NOMEMP_RESET = 136,
            /// <summary>
            /// The two nine-byte blocks sit back to back: the set values at 140..148 and the
            /// current counts at 149..157.
            /// </summary>
            MEMP_COUNT_SET = 140,   //[9]
            MEMP_COUNT =149,        //[9]
            TcpActiveCount = 158,
            TcpTwCount = 159,
            TcpBackCount = 160,
            TcpServerCount = 162,
            TcpClientCount = 166,
            TcpClientOKCount = 170,
        }
        /// <summary>
        /// Fills the caller's existing instance in place. info is never reassigned, so it must be
        /// non-null on entry. The highest index read is 319 (the last byte of LAN2Count8), so the
        /// buffer needs at least 320 bytes or the indexing throws. No value is rejected; any byte
        /// pattern produces a result.
        /// </summary>
        public static void ParseFromArray(byte[] array,ref NET300_SMARTDiacrisisInfo info) {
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

            info.FORCE_ENABLE = array[(int)DiacrisisOffset.FORCE_ENABLE];
            // BitConverter reads follow the host's byte order, while the shift-built counters
            // below are fixed low byte first. The two agree on little-endian hosts.
            info.Lan1Timer = BitConverter.ToUInt16(array, (int)DiacrisisOffset.Lan1Timer);
            info.Lan2Timer = BitConverter.ToUInt16(array, (int)DiacrisisOffset.Lan2Timer);
            info.WatchEnable = array[(int)DiacrisisOffset.WatchEnable];
            info.TimerSet = BitConverter.ToUInt16(array, (int)DiacrisisOffset.TimerSet);
            info.PCB_NULL_COUNT = BitConverter.ToUInt16(array, (int)DiacrisisOffset.PCB_NULL_COUNT);

            // Combines four bytes low byte first: 10 27 00 00 gives 0x2710 = 10000. The shifts
            // produce an int, so a top byte of 0x80 or more makes it negative, and the uint cast
            // restores the same 32 bits.
            info.LAN1Count1 = (uint)(array[(int)DiacrisisOffset.LAN1Count1] |
                                array[(int)DiacrisisOffset.LAN1Count1 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN1Count1 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN1Count1 + 3] << 24);
            info.LAN1Count2 = (uint)(array[(int)DiacrisisOffset.LAN1Count2] |
                                array[(int)DiacrisisOffset.LAN1Count2 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN1Count2 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN1Count2 + 3] << 24);
            info.LAN1Count3 = (uint)(array[(int)DiacrisisOffset.LAN1Count3] |
                                array[(int)DiacrisisOffset.LAN1Count3 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN1Count3 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN1Count3 + 3] << 24);
            info.LAN1Count4 = (uint)(array[(int)DiacrisisOffset.LAN1Count4] |
                                array[(int)DiacrisisOffset.LAN1Count4 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN1Count4 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN1Count4 + 3] << 24);
            info.LAN1Count5 = (uint)(array[(int)DiacrisisOffset.LAN1Count5] |
                                array[(int)DiacrisisOffset.LAN1Count5 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN1Count5 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN1Count5 + 3] << 24);
            info.LAN1Count6 = (uint)(array[(int)DiacrisisOffset.LAN1Count6] |
                                array[(int)DiacrisisOffset.LAN1Count6 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN1Count6 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN1Count6 + 3] << 24);
            info.LAN1Count7 = (uint)(array[(int)DiacrisisOffset.LAN1Count7] |
                                array[(int)DiacrisisOffset.LAN1Count7 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN1Count7 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN1Count7 + 3] << 24);
            info.LAN1Count8 = (uint)(array[(int)DiacrisisOffset.LAN1Count8] |
                                array[(int)DiacrisisOffset.LAN1Count8 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN1Count8 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN1Count8 + 3] << 24);

            info.LAN2Count1 = (uint)(array[(int)DiacrisisOffset.LAN2Count1] |
                                array[(int)DiacrisisOffset.LAN2Count1 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN2Count1 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN2Count1 + 3] << 24);
            info.LAN2Count2 = (uint)(array[(int)DiacrisisOffset.LAN2Count2] |
                                array[(int)DiacrisisOffset.LAN2Count2 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN2Count2 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN2Count2 + 3] << 24);
            info.LAN2Count3 = (uint)(array[(int)DiacrisisOffset.LAN2Count3] |
                                array[(int)DiacrisisOffset.LAN2Count3 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN2Count3 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN2Count3 + 3] << 24);
            info.LAN2Count4 = (uint)(array[(int)DiacrisisOffset.LAN2Count4] |
                                array[(int)DiacrisisOffset.LAN2Count4 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN2Count4 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN2Count4 + 3] << 24);
            info.LAN2Count5 = (uint)(array[(int)DiacrisisOffset.LAN2Count5] |
                                array[(int)DiacrisisOffset.LAN2Count5 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN2Count5 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN2Count5 + 3] << 24);
            info.LAN2Count6 = (uint)(array[(int)DiacrisisOffset.LAN2Count6] |
                                array[(int)DiacrisisOffset.LAN2Count6 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN2Count6 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN2Count6 + 3] << 24);
            info.LAN2Count7 = (uint)(array[(int)DiacrisisOffset.LAN2Count7] |
                                array[(int)DiacrisisOffset.LAN2Count7 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN2Count7 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN2Count7 + 3] << 24);
            info.LAN2Count8 = (uint)(array[(int)DiacrisisOffset.LAN2Count8] |
                                array[(int)DiacrisisOffset.LAN2Count8 + 1] << 8 |
                                array[(int)DiacrisisOffset.LAN2Count8 + 2] << 16 |
                                array[(int)DiacrisisOffset.LAN2Count8 + 3] << 24);

            info.RunningTime = (uint)(array[(int)DiacrisisOffset.RunningTime] |
                               array[(int)DiacrisisOffset.RunningTime + 1] << 8 |
                               array[(int)DiacrisisOffset.RunningTime + 2] << 16 |
                               array[(int)DiacrisisOffset.RunningTime + 3] << 24);

            // Three consecutive four-byte packet counters start at LAN1_RXTX (76, 80 and 84),
            // followed by a one-byte count at 88.
            info.lan1_rx_packet_count = (uint)BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RXTX); ;
            info.lan1_rx_broadcast_count = (uint)BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RXTX + 4);
            info.lan1_tx_packet_count = (uint)BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RXTX + 8);
            info.Lan1Count = array[(int)DiacrisisOffset.LAN1_RXTX + 12];
            info.TcpTotalCount = array[(int)DiacrisisOffset.TcpTotalCount];

            // Same layout from LAN2_RXTX: counters at 100, 104 and 108, and the count byte at 112.
            info.lan2_rx_packet_count = (uint)BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RXTX);
            info.lan2_rx_broadcast_count = (uint)BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RXTX + 4);
            info.lan2_tx_packet_count = (uint)BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RXTX + 8);
            info.Lan2Count = array[(int)DiacrisisOffset.LAN2_RXTX + 12];

            info.SysRstCount = (uint)BitConverter.ToUInt32(array, (int)DiacrisisOffset.SYS_RST);
            info.Lan1RstCount = (uint)BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RST);
            info.Lan2RstCount = (uint)BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RST);
            info.NoMempRstCount = (uint)BitConverter.ToUInt32(array, (int)DiacrisisOffset.NOMEMP_RESET);
            // Copies nine bytes into each of the instance's existing arrays, which have exactly
            // nine slots. Array.Copy throws if a destination is shorter.
            Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT, info.MempCount, 0, 9);
            Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT_SET, info.MempCountSet,0, 9);
            info.TcpActiveCount = (byte)array[(int)DiacrisisOffset.TcpActiveCount];
            info.TcpTwCount = (byte)array[(int)DiacrisisOffset.TcpTwCount];
            info.TcpBackCount = (byte)array[(int)DiacrisisOffset.TcpBackCount];
            info.TcpServerCount = (uint)BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpServerCount);
            info.TcpClientCount = (uint)BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpClientCount);
            info.TcpClientOKCount = (uint)BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpClientOKCount);
            uint plctype_val = 0;
            // Built low byte first from bytes 120..123, like the LAN counters, so host byte order
            // plays no part.
            plctype_val = (uint)(array[120] | (array[121] << 8) | (array[122] << 16) | (array[123] << 24));
            // Only two exact patterns count: 0xEEEEEEEE shows a tag-synchronising message and
            // 0xCCCCCCCC shows running. Every other value, zero included, shows error.
            if (plctype_val == 0xEEEEEEEE)
            {
                info.Plc_type_str = "正在同步标签...";
            }
            else if (plctype_val == 0xCCCCCCCC)
            {
                info.Plc_type_str = "运行";
            }
            else
            {
                info.Plc_type_str = "错误";
            }
        }
        public byte X1_Auto = 0;
        public byte X1_Brate = 0;
        public byte X1_Data = 0;
        public byte X1_Parity = 0;
        public byte X1_Stop = 0;
        public byte X2_Auto = 0;
        public byte X2_Brate = 0;
        public byte X2_Data = 0;
        public byte X2_Parity = 0;
        public byte X2_Stop = 0;
        public byte X3_Auto = 0;
        public byte X3_Brate = 0;
        public byte X3_Data = 0;
        public byte X3_Parity = 0;
        public byte X3_Stop = 0;
        public byte FORCE_ENABLE = 0;
        /// <summary>
        /// Read as two bytes from 30..31.
        /// </summary>
        public ushort PCB_NULL_COUNT = 0;
        public byte Tcp_count = 0;
        public byte Modbus_count = 0;
        public byte X1Prot = 0;      
        public uint LAN1Count1 = 0;
        public uint LAN1Count2 = 0;
        public uint LAN1Count3 = 0;
        public uint LAN1Count4 = 0;
        public uint LAN1Count5 = 0;
        public uint LAN1Count6 = 0;
        public uint LAN1Count7 = 0;
        public uint LAN1Count8 = 0;


        public uint LAN2Count1 = 0;
        public uint LAN2Count2 = 0;
        public uint LAN2Count3 = 0;
        public uint LAN2Count4 = 0;
        public uint LAN2Count5 = 0;
        public uint LAN2Count6 = 0;
        public uint LAN2Count7 = 0;
        public uint LAN2Count8 = 0;

        public uint RunningTime = 0;


        public uint X1ComError = 0;
        public uint X2ComError = 0;
        public uint X3ComError = 0;
        /// <summary>
        /// Null until ParseFromArray runs; after that it holds one of the three status texts.
        /// </summary>
        public string Plc_type_str;

        public uint lan1_rx_packet_count = 0;
        public uint lan1_rx_broadcast_count = 0;
        public uint lan1_tx_packet_count = 0;
        public byte Lan1Count = 0;

        public uint lan2_rx_packet_count = 0;
        public uint lan2_rx_broadcast_count = 0;
        public uint lan2_tx_packet_count = 0;
        public byte Lan2Count = 0;
        public byte TcpTotalCount = 0;
        public uint SysRstCount = 0;
        public uint Lan1RstCount = 0;
        public uint Lan2RstCount = 0;
        /// <summary>
        /// Lan1Timer, Lan2Timer and TimerSet each come from two bytes, at 32, 34 and 38.
        /// </summary>
        public ushort Lan1Timer = 0;
        public ushort Lan2Timer = 0;
        public ushort TimerSet = 0;
        public byte WatchEnable = 0;

        public uint NoMempRstCount = 0;
        /// <summary>
        /// Fixed nine-byte buffers that ParseFromArray copies into rather than replaces. Swapping
        /// in a shorter array makes that copy throw.
        /// </summary>
        public byte[] MempCount = new byte[9];
        public byte[] MempCountSet = new byte[9];

        /// <summary>
        /// Each of the three one-byte TCP counts comes from a single byte, at 158, 159 and 160.
        /// </summary>
        public byte TcpActiveCount = 0;
        public byte TcpTwCount = 0;
        public byte TcpBackCount = 0;
        /// <summary>
        /// TcpServerCount, TcpClientCount and TcpClientOKCount each come from four bytes, at 162,
        /// 166 and 170.
        /// </summary>
        public uint TcpServerCount = 0;
        public uint TcpClientCount = 0;
        public uint TcpClientOKCount = 0;
        
    }
    
}
