/*
 * Decodes a raw diagnostic block read from the device into public fields. The static
 * ParseFromArray fills an existing instance in place, reading from offsets listed in
 * DiacrisisOffset. It takes single bytes for serial-port settings and TCP counters, and four-byte
 * little-endian values for sixteen LAN counters, running time and packet statistics. It also
 * copies two nine-byte runs and turns a four-byte status word into a text label, and a few offsets
 * are literals inside the method. The caller must pass a non-null instance and an array of at
 * least 320 bytes.
 */
using System;

namespace PriveLix
{
    public class NET300_MELDiacrisisInfo
    {
        /// <summary>
        /// Byte indices into the diagnostic block. A four-byte item spans its index to index + 3,
        /// and a nine-byte item spans its index to index + 8.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype=9,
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
            PCB_NULL_COUNT = 30,
            /// <summary>
            /// LAN1CountN and LAN2CountN alternate in 4-byte steps from 256. LAN1Count1 covers
            /// bytes 256-259 and LAN2Count1 covers 260-263, up to LAN2Count8 at 316-319, the
            /// highest bytes read.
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
            X1ComError = 100,
            X2ComError = 104,
            X3ComError = 108,
            Plc_type_str = 120,
            /// <summary>
            /// LAN1_RXTX starts three consecutive 32-bit values at 76, 80 and 84. LAN2_RXTX
            /// likewise starts three at 100, 104 and 108.
            /// </summary>
            LAN1_RXTX = 76,
            TcpTotalCount = 89,
            LAN2_RXTX = 100,
            /// <summary>
            /// MEMP_COUNT_SET covers bytes 140-148 and MEMP_COUNT covers 149-157. They are followed
            /// directly by the three single-byte TCP counters at 158-160.
            /// </summary>
            MEMP_COUNT_SET = 140,
            MEMP_COUNT = 149,
            TcpActiveCount = 158,
            TcpTwCount = 159,
            TcpBackCount = 160,

        }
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
        public ushort PCB_NULL_COUNT;
        /// <summary>
        /// Nine bytes each, filled by Array.Copy from MEMP_COUNT and MEMP_COUNT_SET. These arrays
        /// must keep at least nine elements.
        /// </summary>
        public byte[] MempCount = new byte[9];
        public byte[] MempCountSet = new byte[9];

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
        /// <summary>
        /// Read from bytes 96-99, low byte first.
        /// </summary>
        public UInt32 RunningTime;            // 运行时间

        public UInt32 X1ComError;
        public UInt32 X2ComError;
        public UInt32 X3ComError;
        public string Plc_type_str;


        public uint lan1_rx_packet_count;
        public uint lan1_rx_broadcast_count;           // LAN1数据包统计 
        public uint lan1_tx_packet_count;

        public byte Lan1Count;

        public uint lan2_rx_packet_count;
        public uint lan2_rx_broadcast_count;           // LAN2数据包统计 
        public uint lan2_tx_packet_count;

        public byte Lan2Count;

        public byte TcpTotalCount;
        public byte TcpActiveCount;
        public byte TcpTwCount;
        public byte TcpBackCount;

            
        /// <summary>
        /// Updates info in place, and ref is only used to reach the object. Any field this method
        /// does not assign keeps its earlier value, so an instance reused across reads still holds
        /// those values. A null info throws on the first assignment.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref NET300_MELDiacrisisInfo info)
        {
            // The serial settings are raw single bytes at 29-43, five per port, in the order auto,
            // baud rate, data bits, parity, stop. They are copied without interpretation.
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

            // Little-endian: bytes 0x10, 0x27, 0x00, 0x00 give 10000. This line ORs int values
            // before the cast. In an unchecked context, a top byte of 0x80 or more gives the same
            // bit pattern as the uint-cast form used for the other counters.
            info.LAN1Count1 = (uint)(array[(int)DiacrisisOffset.LAN1Count1] | array[(int)DiacrisisOffset.LAN1Count1 + 1] << 8 | array[(int)DiacrisisOffset.LAN1Count1 +2] << 16 | array[(int)DiacrisisOffset.LAN1Count1 + 3] << 24);

            info.LAN1Count2 = ((uint)array[(int)DiacrisisOffset.LAN1Count2] | (uint)array[(int)DiacrisisOffset.LAN1Count2 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN1Count2 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN1Count2 + 3] << 24);
            info.LAN1Count3 = ((uint)array[(int)DiacrisisOffset.LAN1Count3] | (uint)array[(int)DiacrisisOffset.LAN1Count3 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN1Count3 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN1Count3 + 3] << 24);
            info.LAN1Count4 = ((uint)array[(int)DiacrisisOffset.LAN1Count4] | (uint)array[(int)DiacrisisOffset.LAN1Count4 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN1Count4 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN1Count4 + 3] << 24);
            info.LAN1Count5 = ((uint)array[(int)DiacrisisOffset.LAN1Count5] | (uint)array[(int)DiacrisisOffset.LAN1Count5 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN1Count5 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN1Count5 + 3] << 24);
            info.LAN1Count6 = ((uint)array[(int)DiacrisisOffset.LAN1Count6] | (uint)array[(int)DiacrisisOffset.LAN1Count6 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN1Count6 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN1Count6 + 3] << 24);
            info.LAN1Count7 = ((uint)array[(int)DiacrisisOffset.LAN1Count7] | (uint)array[(int)DiacrisisOffset.LAN1Count7 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN1Count7 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN1Count7 + 3] << 24);
            info.LAN1Count8 = ((uint)array[(int)DiacrisisOffset.LAN1Count8] | (uint)array[(int)DiacrisisOffset.LAN1Count8 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN1Count8 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN1Count8 + 3] << 24);

            info.LAN2Count1 = ((uint)array[(int)DiacrisisOffset.LAN2Count1] | (uint)array[(int)DiacrisisOffset.LAN2Count1 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN2Count1 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN2Count1 + 3] << 24);
            info.LAN2Count2 = ((uint)array[(int)DiacrisisOffset.LAN2Count2] | (uint)array[(int)DiacrisisOffset.LAN2Count2 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN2Count2 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN2Count2 + 3] << 24);
            info.LAN2Count3 = ((uint)array[(int)DiacrisisOffset.LAN2Count3] | (uint)array[(int)DiacrisisOffset.LAN2Count3 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN2Count3 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN2Count3 + 3] << 24);
            info.LAN2Count4 = ((uint)array[(int)DiacrisisOffset.LAN2Count4] | (uint)array[(int)DiacrisisOffset.LAN2Count4 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN2Count4 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN2Count4 + 3] << 24);
            info.LAN2Count5 = ((uint)array[(int)DiacrisisOffset.LAN2Count5] | (uint)array[(int)DiacrisisOffset.LAN2Count5 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN2Count5 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN2Count5 + 3] << 24);
            info.LAN2Count6 = ((uint)array[(int)DiacrisisOffset.LAN2Count6] | (uint)array[(int)DiacrisisOffset.LAN2Count6 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN2Count6 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN2Count6 + 3] << 24);
            info.LAN2Count7 = ((uint)array[(int)DiacrisisOffset.LAN2Count7] | (uint)array[(int)DiacrisisOffset.LAN2Count7 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN2Count7 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN2Count7 + 3] << 24);
            info.LAN2Count8 = ((uint)array[(int)DiacrisisOffset.LAN2Count8] | (uint)array[(int)DiacrisisOffset.LAN2Count8 + 1] << 8 | (uint)array[(int)DiacrisisOffset.LAN2Count8 + 2] << 16 | (uint)array[(int)DiacrisisOffset.LAN2Count8 + 3] << 24);

            // Assembled low byte first from bytes 96-99, the same way as the LAN counters.
            info.RunningTime = (((UInt32)array[(int)DiacrisisOffset.RunningTime] | ((UInt32)array[(int)DiacrisisOffset.RunningTime+1] << 8) | ((UInt32)array[(int)DiacrisisOffset.RunningTime + 2] << 16) | ((UInt32)array[(int)DiacrisisOffset.RunningTime + 3] << 24)));

            // BitConverter reads in the host's byte order. On a little-endian host this matches
            // the manual shifts used above.
            info.lan1_rx_packet_count = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RXTX + 0);
            info.lan1_rx_broadcast_count = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RXTX + 4); ;           // LAN1数据包统计 
            info.lan1_tx_packet_count = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RXTX + 8);  ;

            // Lan1Count and Lan2Count come from the literal offsets 88 and 112, not from enum
            // members.
            info.Lan1Count = array[88];
            info.TcpTotalCount = array[(int)DiacrisisOffset.TcpTotalCount];

            info.lan2_rx_packet_count = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RXTX + 0);
            info.lan2_rx_broadcast_count = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RXTX + 4); ;        // LAN2数据包统计 
            info.lan2_tx_packet_count = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RXTX + 8); 

            info.Lan2Count = array[112];

            // Copies nine bytes from each source offset into index 0 of the target arrays. A
            // target shorter than nine elements makes Array.Copy throw.
            Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT, info.MempCount, 0, 9);
            Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT_SET, info.MempCountSet, 0, 9);

            info.TcpActiveCount = array[(int)DiacrisisOffset.TcpActiveCount];
            info.TcpTwCount = array[(int)DiacrisisOffset.TcpTwCount];
            info.TcpBackCount = array[(int)DiacrisisOffset.TcpBackCount];

            // The four status bytes are assembled low byte first. Only two repeating patterns are
            // recognised, so any other value, zero included, gives the third label.
            UInt32 plctype = 0;
            plctype = (UInt32)(array[(int)DiacrisisOffset.Plc_type_str] | array[(int)DiacrisisOffset.Plc_type_str + 1] << 8 | array[(int)DiacrisisOffset.Plc_type_str + 2] << 16 | array[(int)DiacrisisOffset.Plc_type_str + 3] << 24);
            // 0xEEEEEEEE selects the tag-sync message and 0xCCCCCCCC the running message. All four
            // bytes match in each pattern, so byte order does not affect either check.
            if (plctype == 0xEEEEEEEE)  //4008636142
            {
                info.Plc_type_str = "正在同步标签...";
            }
            else if (plctype == 0xCCCCCCCC)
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
