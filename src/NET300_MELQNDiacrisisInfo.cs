/*
 * Decodes the device's diagnostic status block into public fields: serial-port settings, per-slot
 * LAN counters, packet and reset counters, memory-pool counts, TCP connection counts and a PLC
 * state label. ParseFromArray fills an existing instance in place from fixed offsets. The highest
 * offset read is 319, so the block must hold at least 320 bytes. Multi-byte values are read either
 * with explicit shifts, which are always little-endian, or with BitConverter, which follows the
 * host's byte order.
 */
using System;
using System.Windows.Forms;

namespace PriveLix
{
    public  class NET300_MELQNDiacrisisInfo
    {
        /// <summary>
        /// Byte offsets into the diagnostic block. Several names share a value: X1_Auto and
        /// FORCE_ENABLE are both 0x1D, and X1_Brate and PCB_NULL_COUNT are both 0x1E.
        /// ParseFromArray likewise reads those bytes under both meanings.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 0x9,
            X1_Auto = 0x1D,
            X1_Brate = 0x1E,
            X1_Data = 0x1F,
            X1_Parity = 0x20,
            X1_Stop = 0x21,
            X2_Auto = 0x22,
            X2_Brate = 0x23,
            X2_Data = 0x24,
            X2_Parity = 0x25,
            X2_Stop = 0x26,
            X3_Auto = 0x27,
            X3_Brate = 0x28,
            X3_Data = 0x29,
            X3_Parity = 0x2A,
            X3_Stop = 0x2B,
            PCB_NULL_COUNT = 0x1e,
            Lan1Timer = 0x20,
            Lan2Timer = 0x22,
            WatchEnable = 0x24,
            TimerSet = 0x26,
            FORCE_ENABLE = 0x1d,
            LAN1Count1 = 0x100,		
            LAN2Count1 = 0x104,
            LAN1Count2 = 0x108,	
            LAN2Count2 = 0x10C,
            LAN1Count3 = 0x110,
            LAN2Count3 = 0x114,
            LAN1Count4 = 0x118,
            LAN2Count4 = 0x11C,
            LAN1Count5 = 0x120,
            LAN2Count5 = 0x124,
            LAN1Count6 = 0x128,
            LAN2Count6 = 0x12C,
            LAN1Count7 = 0x130,
            LAN2Count7 = 0x134,
            LAN1Count8 = 0x138,
            LAN2Count8 = 0x13c,
            RunningTime = 0x60,
            X1ComError = 0x64,
            X2ComError = 0x68,
            X3ComError = 0x6c,            
            Plc_type_str = 0x78,            
            LAN1_RXTX        = 0x04C,
            TcpTotalCount = 0x59,
            LAN2_RXTX = 0x064,
            SYS_RST = 124,
            LAN1_RST = 128,
            LAN2_RST = 132,
            NOMEMP_RESET = 136,
            MEMP_COUNT_SET = 140,
            MEMP_COUNT = 149,
            TcpActiveCount = 158,
            TcpTwCount     = 159,
            TcpBackCount   = 160,
            TcpServerCount = 162,
            TcpClientCount = 166,
            TcpClientOKCount = 170,
            dynamic_count = 174,
        }
        /// <summary>
        /// Serial settings occupy bytes 29-43, five per port in the order Auto, Brate, Data,
        /// Parity, Stop: X1 at 29-33, X2 at 34-38 and X3 at 39-43.
        /// </summary>
        public byte X1_Auto;
		public byte X1_Brate;
		public byte X1_Data;
		public byte X1_Parity;
		public byte X1_Stop;
		public byte X2_Auto;
		public byte X2_Brate;
		public byte X2_Data;
		public byte X2_Parity;
		public byte X2_Stop;
		public byte X3_Auto;
		public byte X3_Brate;
		public byte X3_Data;
		public byte X3_Parity;
		public byte X3_Stop;

        public byte Tcp_count;
        public byte Modbus_count;
        public byte X1Prot;

        public uint LAN1Count1;
        public uint LAN1Count2;
        public uint LAN1Count3;
        public uint LAN1Count4;
        public uint LAN1Count5;
        public uint LAN1Count6;
        public uint LAN1Count7;
        public uint LAN1Count8;
        public uint LAN2Count1;
        public uint LAN2Count2;
        public uint LAN2Count3;
        public uint LAN2Count4;
        public uint LAN2Count5;
        public uint LAN2Count6;
        public uint LAN2Count7;
        public uint LAN2Count8;
        public uint RunningTime;

        // com error
        public uint X1ComError;
        public uint X2ComError;
        public uint X3ComError;

        //PLC 连接状态
        public string Plc_type_str;

        public uint lan1_rx_packet_count;
        public uint lan1_rx_broadcast_count;
        public uint lan1_tx_packet_count;
        public byte Lan1Count;

        public uint lan2_rx_packet_count;
        public uint lan2_rx_broadcast_count;
        public uint lan2_tx_packet_count;
        public byte Lan2Count;

        public uint SysRstCount;
        public uint Lan1RstCount;
        public uint Lan2RstCount;
        public uint NoMempRstCount;

        //Memp 记数
        public byte []MempCount = new byte[9];
        /// <summary>
        /// Nine raw bytes copied from offset 140 (bytes 140-148); MempCount takes the next nine,
        /// bytes 149-157.
        /// </summary>
        public byte []MempCountSet = new byte[9];

        public byte FORCE_ENABLE;
        public ushort PCB_NULL_COUNT;
        public ushort Lan1Timer;
        public ushort Lan2Timer;
        public byte    WatchEnable;
        public ushort TimerSet;

        public byte TcpTotalCount;
        public byte TcpActiveCount;
        public byte TcpTwCount;
        public byte TcpBackCount;
        public uint TcpServerCount;
        public uint TcpClientCount;
        public uint TcpClientOKCount;
        public ushort dynamic_count;
        /// <summary>
        /// Writes into the object passed in and never replaces it, so info must already be
        /// constructed. Fields this method does not set, such as Tcp_count, Modbus_count, X1Prot
        /// and the ComError counters, keep their previous values.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref NET300_MELQNDiacrisisInfo info)
        {

            info.X1_Auto = array[29];
            info.X1_Brate = array[30];
            info.X1_Data = array[31];
            info.X1_Parity = array[32];
            info.X1_Stop = array[33];
            info.X2_Auto = array[34];
            info.X2_Brate = array[35];
            info.X2_Data = array[36];
            info.X2_Parity = array[37];
            info.X2_Stop = array[38];
            info.X3_Auto = array[39];
            info.X3_Brate = array[40];
            info.X3_Data = array[41];
            info.X3_Parity = array[42];
            info.X3_Stop = array[43];

            // Bytes 29-39 are decoded a second time as a flag and as 16-bit counters and timers.
            // For example, PCB_NULL_COUNT combines bytes 30 and 31, which are also X1_Brate and
            // X1_Data, so byte 30 = 0x05 and byte 31 = 0x01 give 0x0105 on a little-endian host.
            info.FORCE_ENABLE  =  array[29];
            info.PCB_NULL_COUNT = BitConverter.ToUInt16(array, 30);
            info.Lan1Timer = BitConverter.ToUInt16(array, 32);
            info.Lan2Timer = BitConverter.ToUInt16(array, 34);
            info.WatchEnable = array[36];
            info.TimerSet = BitConverter.ToUInt16(array, 38);
            info.PCB_NULL_COUNT = BitConverter.ToUInt16(array, 30);


            // LAN counters are interleaved from byte 256: LAN1Countk starts at 256 + 8 * (k - 1)
            // and LAN2Countk starts 4 bytes later. So LAN1Count3 is bytes 272-275 and LAN2Count3
            // is bytes 276-279. The shifts build each value low byte first, whatever the host byte
            // order.
            info.LAN1Count1 =  (uint)(array[256] | ( array[257] << 8 ) | ( array[258] << 16 ) | ( array[259] << 24 ));
			info.LAN1Count2 =  (uint)(array[264] | ( array[265] << 8 ) | ( array[266] << 16 ) | ( array[267] << 24 ));
			info.LAN1Count3 =  (uint)(array[272] | ( array[273] << 8 ) | ( array[274] << 16 ) | ( array[275] << 24 ));
			info.LAN1Count4 =  (uint)(array[280] | ( array[281] << 8 ) | ( array[282] << 16 ) | ( array[283] << 24 ));
			info.LAN1Count5 =  (uint)(array[288] | ( array[289] << 8 ) | ( array[290] << 16 ) | ( array[291] << 24 ));
			info.LAN1Count6 =  (uint)(array[296] | ( array[297] << 8 ) | ( array[298] << 16 ) | ( array[299] << 24 ));
			info.LAN1Count7 =  (uint)(array[304] | ( array[305] << 8 ) | ( array[306] << 16 ) | ( array[307] << 24 ));
			info.LAN1Count8 =  (uint)(array[312] | ( array[313] << 8 ) | ( array[314] << 16 ) | ( array[315] << 24 ));


			info.LAN2Count1 =  (uint)(array[260] | ( array[261] << 8 ) | ( array[262] << 16 ) | ( array[263] << 24 ));
			info.LAN2Count2 =  (uint)(array[268] | ( array[269] << 8 ) | ( array[270] << 16 ) | ( array[271] << 24 ));
			info.LAN2Count3 =  (uint)(array[276] | ( array[277] << 8 ) | ( array[278] << 16 ) | ( array[279] << 24 ));
			info.LAN2Count4 =  (uint)(array[284] | ( array[285] << 8 ) | ( array[286] << 16 ) | ( array[287] << 24 ));
			info.LAN2Count5 =  (uint)(array[292] | ( array[293] << 8 ) | ( array[294] << 16 ) | ( array[295] << 24 ));
			info.LAN2Count6 =  (uint)(array[300] | ( array[301] << 8 ) | ( array[302] << 16 ) | ( array[303] << 24 ));
			info.LAN2Count7 =  (uint)(array[308] | ( array[309] << 8 ) | ( array[310] << 16 ) | ( array[311] << 24 ));
			info.LAN2Count8 =  (uint)(array[316] | ( array[317] << 8 ) | ( array[318] << 16 ) | ( array[319] << 24 ));

            info.RunningTime        =   (uint) (array[96] | (array[97] << 8) | (array[98] << 16) | (array[99] << 24));

            // BitConverter reads in the host's byte order, which matches the shift-based reads
            // above only on little-endian machines.
            info.lan1_rx_packet_count    =      BitConverter.ToUInt32(array, 76);
            info.lan1_rx_broadcast_count =       BitConverter.ToUInt32(array, 80);
            info.lan1_tx_packet_count =          BitConverter.ToUInt32(array, 84);
            // Single bytes 88 and 89 sit between the LAN1 packet counters (bytes 76-87) and the
            // running time at 96.
            info.Lan1Count = array[88];
            info.TcpTotalCount = array[89];

            info.lan2_rx_packet_count    =      BitConverter.ToUInt32(array, 100);
            info.lan2_rx_broadcast_count =      BitConverter.ToUInt32(array, 104);
            info.lan2_tx_packet_count    =      BitConverter.ToUInt32(array, 108);
            info.Lan2Count = array[112];

            // Four 32-bit reset counters at 124, 128, 132 and 136, matching the SYS_RST, LAN1_RST,
            // LAN2_RST and NOMEMP_RESET offsets.
            info.SysRstCount = BitConverter.ToUInt32(array, 124);
            info.Lan1RstCount = BitConverter.ToUInt32(array, 128);
            info.Lan2RstCount = BitConverter.ToUInt32(array, 132);
            info.NoMempRstCount = BitConverter.ToUInt32(array, 136);            
            Array.Copy(array,149,info.MempCount,0,9);
            Array.Copy(array, 140, info.MempCountSet, 0,9);

            // TCP figures: three single bytes at 158-160, then three 32-bit counts at 162, 166 and
            // 170, and a 16-bit count at 174.
            info.TcpActiveCount = array[158];
            info.TcpTwCount = array[159];
            info.TcpBackCount = array[160];
            info.TcpServerCount=BitConverter.ToUInt32(array, 162);
            info.TcpClientCount=BitConverter.ToUInt32(array, 166);
            info.TcpClientOKCount=BitConverter.ToUInt32(array, 170);
            info.dynamic_count = BitConverter.ToUInt16(array, 174);

            // Bytes 120-123 form a status word that is compared against two repeated-byte markers.
            // 0xEEEEEEEE selects the tag-synchronising label, 0xCCCCCCCC selects the running
            // label, and any other value, including all zeros, selects the error label.
            uint plc_status = 0;
            plc_status = (uint)(array[120] | (array[121] << 8) | (array[122] << 16) | (array[123] << 24));
            if (plc_status == 0xEEEEEEEE)
            {
                info.Plc_type_str = "正在同步标签...";
            }
            else if (plc_status == 0xCCCCCCCC)
            {
                info.Plc_type_str = "运行";
            }
            else
            {
                info.Plc_type_str = "错误";
            }
        }
    }
}
