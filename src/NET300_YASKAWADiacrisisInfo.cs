/*
 * Decodes a status block from the device into diagnostic fields: fifteen serial-port setting
 * bytes, sixteen 32-bit counters in two groups of eight, a running-time counter, and a status text
 * chosen from a four-byte marker. ParseFromArray is the only method. It fills an instance the
 * caller already holds. It builds every multi-byte value explicitly low byte first, so the results
 * do not depend on the host's byte order. Calling it again with a new block refreshes the same
 * object.
 */
using System;

namespace PriveLix
{
    public class NET300_YASKAWADiacrisisInfo
    {
        /// <summary>
        /// Byte offsets in the status block. The X entries are fifteen consecutive bytes from 29 to
        /// 43, five per port, in the order auto, baud, data, parity, stop.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 9,
            X1_Auto=29,
            X1_Brate = X1_Auto+1,
            X1_Data = X1_Auto+2,
            X1_Parity = X1_Auto+3,
            X1_Stop = X1_Auto+4,
            X2_Auto = X1_Auto+5,
            X2_Brate = X1_Auto + 6,
            X2_Data = X1_Auto + 7,
            X2_Parity =X1_Auto+8,
            X2_Stop = X1_Auto+9,
            X3_Auto = X1_Auto+10,
            X3_Brate = X1_Auto + 11,
            X3_Data = X1_Auto + 12,
            X3_Parity = X1_Auto + 13,
            X3_Stop = X1_Auto + 14,

            /// <summary>
            /// The counters are interleaved. LAN1CountN sits at 0x100 + 8*(N-1) and LAN2CountN four
            /// bytes after it, so pair 3 is at 0x110 (272) and 0x114 (276).
            /// </summary>
            LAN1Count1 = 0x100, 
            LAN2Count1 = 0x104,
            LAN1Count2 = 0x108,
            LAN2Count2 = 0x10c,
            LAN1Count3 = 0x110,
            LAN2Count3 = 0x114,
            LAN1Count4 = 0x118,
            LAN2Count4 = 0x11c,
            LAN1Count5 = 0x120,
            LAN2Count5 = 0x124,
            LAN1Count6 = 0x128,
            LAN2Count6 = 0x12c,
            LAN1Count7 = 0x130,
            LAN2Count7 = 0x134,
            LAN1Count8 = 0x138,
            /// <summary>
            /// LAN2Count8 at 0x13c ends at 0x13f (319), the highest byte this class reads, so the
            /// array must hold at least 320 bytes.
            /// </summary>
            LAN2Count8 = 0x13c,

            /// <summary>
            /// Running time is at bytes 96 to 99 and the status marker at 120 to 123. Both lie
            /// below the counter area.
            /// </summary>
            RunningTime = 0x60,
            X1ComError = 0x60+4,
            X2ComError = 0x60+8,
            X3ComError = 0x60+12,
            Plc_type_str=90+30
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

        //不支持
        public byte Tcp_count;
        public byte Modbus_count;
        public byte X1Prot;
        public UInt32 LAN1Count1;
        public UInt32 LAN1Count2;
        public UInt32 LAN1Count3;

        public UInt32 LAN1Count4;
        public UInt32 LAN1Count5;
        public UInt32 LAN1Count6;
        public UInt32 LAN1Count7;
        public UInt32 LAN1Count8;

        public UInt32 LAN2Count1;
        public UInt32 LAN2Count2;
        public UInt32 LAN2Count3;
        public UInt32 LAN2Count4;
        public UInt32 LAN2Count5;
        public UInt32 LAN2Count6;

        public UInt32 LAN2Count7;
        public UInt32 LAN2Count8;

        public UInt32 RunningTime;
        public UInt32 X1ComError;
        public UInt32 X2ComError;
        public UInt32 X3ComError;

        public string Plc_type_str;

        /// <summary>
        /// Fills the caller's instance in place. A null info throws NullReferenceException at the
        /// first assignment, and no length check is made.
        /// </summary>
        public static void ParseFromArray(byte[] array,ref NET300_YASKAWADiacrisisInfo info)
        {
            // Each serial setting is copied as one raw byte with no conversion or range check.
            info.X1_Auto = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X1_Auto];
            info.X1_Brate = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X1_Brate];
            info.X1_Data = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X1_Data];
            info.X1_Parity = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X1_Parity];
            info.X1_Stop = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X1_Stop];

            info.X2_Auto = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X2_Auto];
            info.X2_Brate = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X2_Brate];
            info.X2_Data = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X2_Data];
            info.X2_Parity = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X2_Parity];
            info.X2_Stop = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X2_Stop];

            info.X3_Auto = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X3_Auto];
            info.X3_Brate = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X3_Brate];
            info.X3_Data = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X3_Data];
            info.X3_Parity = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X3_Parity];
            info.X3_Stop = array[(int)NET300_YASKAWADiacrisisInfo.DiacrisisOffset.X3_Stop];


            // Each counter is built from four bytes, with the lowest address as the least
            // significant byte. Bytes 0A 00 00 00 at 0x100 give LAN1Count1 = 10, and 00 01 00 00
            // give 256.
            info.LAN1Count1 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count1) + 0]) << 0)
                 | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count1) + 1]) << 8) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count1) + 2]) << 16) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count1) + 3]) << 24));

            // LAN1Count2 reads 0x108 to 0x10b. It skips the four LAN2Count1 bytes at 0x104 that
            // lie between the first two LAN1 counters.
            info.LAN1Count2 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count2) + 0]) << 0)
                 | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count2) + 1]) << 8) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count2) + 2]) << 16) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count2) + 3]) << 24));

            // LAN1Count3 at 0x110 follows the same eight-byte stride: 0x100 + 8*2.
            info.LAN1Count3 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count3) + 0]) << 0)
               | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count3) + 1]) << 8) |
               (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count3) + 2]) << 16) |
               (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count3) + 3]) << 24));

            info.LAN1Count4 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count4) + 0]) << 0)
                 | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count4) + 1]) << 8) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count4) + 2]) << 16) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count4) + 3]) << 24));

            info.LAN1Count5 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count5) + 0]) << 0)
                 | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count5) + 1]) << 8) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count5) + 2]) << 16) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count5) + 3]) << 24));

            info.LAN1Count6 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count6) + 0]) << 0)
                 | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count6) + 1]) << 8) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count6) + 2]) << 16) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count6) + 3]) << 24));

            info.LAN1Count7 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count7) + 0]) << 0)
                 | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count7) + 1]) << 8) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count7) + 2]) << 16) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count7) + 3]) << 24));

            // LAN1Count8 is the last LAN1 counter, at 0x138 to 0x13b; 0x100 + 8*7 = 0x138.
            info.LAN1Count8 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count8) + 0]) << 0)
               | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count8) + 1]) << 8) |
               (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count8) + 2]) << 16) |
               (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN1Count8) + 3]) << 24));

                // The LAN2 counters are read in a second pass over the same interleaved area,
                // starting at 0x104, four bytes after LAN1Count1.
                info.LAN2Count1 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count1) + 0]) << 0)
              | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count1) + 1]) << 8) |
              (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count1) + 2]) << 16) |
              (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count1) + 3]) << 24));

                info.LAN2Count2 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count2) + 0]) << 0)
                 | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count2) + 1]) << 8) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count2) + 2]) << 16) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count2) + 3]) << 24));

                // LAN2Count3 at 0x114 is 0x104 + 8*2, the slot right after LAN1Count3.
                info.LAN2Count3 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count3) + 0]) << 0)
               | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count3) + 1]) << 8) |
               (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count3) + 2]) << 16) |
               (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count3) + 3]) << 24));

                info.LAN2Count4 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count4) + 0]) << 0)
               | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count4) + 1]) << 8) |
               (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count4) + 2]) << 16) |
               (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count4) + 3]) << 24));

            // LAN2Count5 reads 0x124 to 0x127, between LAN1Count5 at 0x120 and LAN1Count6 at
            // 0x128.
            info.LAN2Count5 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count5) + 0]) << 0)
             | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count5) + 1]) << 8) |
             (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count5) + 2]) << 16) |
             (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count5) + 3]) << 24));

            info.LAN2Count6 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count6) + 0]) << 0)
                 | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count6) + 1]) << 8) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count6) + 2]) << 16) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count6) + 3]) << 24));

            info.LAN2Count7 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count7) + 0]) << 0)
                 | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count7) + 1]) << 8) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count7) + 2]) << 16) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count7) + 3]) << 24));

            // LAN2Count8 covers 0x13c to 0x13f, the highest offset this method reads. An array of
            // 319 bytes or fewer throws IndexOutOfRangeException here, after every earlier field
            // has already been assigned.
            info.LAN2Count8 = (UInt32)((((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count8) + 0]) << 0)
                 | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count8) + 1]) << 8) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count8) + 2]) << 16) |
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.LAN2Count8) + 3]) << 24));

            //上位机运行时间计数
            info.RunningTime=(UInt32)(
                 (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.RunningTime) +0]) << 0)
                | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.RunningTime) +1]) << 8) |
                (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.RunningTime) +2]) << 16) |
                (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.RunningTime) +3]) << 24));

            // The marker bytes at 120 to 123 are combined low byte first into one value before
            // comparing. Bytes EE EE EE EE give 0xEEEEEEEE, and CC CC CC CC give 0xCCCCCCCC.
            UInt32 plcrunflag = 0;
            //PLC符号运行PLC_Type
            plcrunflag = (UInt32)(
                 array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.Plc_type_str) + 0]
                | (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.Plc_type_str) + 1]) << 8) |
                (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.Plc_type_str) + 2]) << 16) |
                (((UInt32)array[(int)(NET300_YASKAWADiacrisisInfo.DiacrisisOffset.Plc_type_str) +3]) << 24));
            // Only exact matches count. A marker with three 0xCC bytes and one other byte, or all
            // zeros, falls through to the error text.
            if (plcrunflag == 0xEEEEEEEE)
                info.Plc_type_str = "正在同步标签...";
            else if (plcrunflag == 0xCCCCCCCC)
                info.Plc_type_str = "运行";
            else
                info.Plc_type_str = "错误";
        }
    }
}
