/*
 * Holds a snapshot of runtime diagnostics taken from a device status buffer: serial-port states
 * for X1 to X3, request, response and error counters, per-interface traffic and reset counts, TCP
 * and memory-pool figures, and Wi-Fi link flags. DiacrisisOffset names the byte position of each
 * value, and the static ParseFromArray reads those positions into an existing instance. Single
 * bytes are copied as they are, multi-byte counters are read low byte first, and one four-byte
 * status word is turned into display text.
 */
using System;

namespace PriveLix
{
    public class WIFI300DiacrisisInfo
    {
        /// <summary>
        /// Per-port state copied byte for byte from offsets 29 to 43, five bytes per port in the
        /// order auto, baud, data, parity, stop; no range check or translation is applied.
        /// </summary>
        public Byte X1_Auto;
        public Byte X1_Brate;
        public Byte X1_Data;
        public Byte X1_Parity;
        public Byte X1_Stop;

        public Byte X2_Auto;
        public Byte X2_Brate;
        public Byte X2_Data;
        public Byte X2_Parity;
        public Byte X2_Stop;

        public Byte X3_Auto;
        public Byte X3_Brate;
        public Byte X3_Data;
        public Byte X3_Parity;
        public Byte X3_Stop;

        public Byte FORCE_ENABLE;
        /// <summary>
        /// Read from bytes 176 to 177 with BitConverter.
        /// </summary>
        public UInt16 PCB_NULL_COUNT;

        /// <summary>
        /// Single-byte counts taken from offsets 93 and 94; they are separate from the 32-bit
        /// LAN1CountN and LAN2CountN values below.
        /// </summary>
        public Byte LAN1_Count;
        public Byte LAN2_Count;
        public Byte Tcp_count;
        public Byte X1Prot;

        /// <summary>
        /// Eight 32-bit values per interface, read from an interleaved table that starts at 256:
        /// LAN1CountN sits at 256 + 8·(N−1) and LAN2CountN four bytes after it, so LAN1Count3 is at
        /// 272 and LAN2Count3 at 276.
        /// </summary>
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

        /// <summary>
        /// Four-byte values, low byte first, at 96, 100, 104 and 108 for RunningTime and the three
        /// port error counts.
        /// </summary>
        public UInt32 RunningTime;
        public UInt32 X1ComError;
        public UInt32 X2ComError;
        public UInt32 X3ComError;

        /// <summary>
        /// Not copied as text: ParseFromArray derives it from a four-byte status word at offset 120
        /// and sets one of three fixed strings.
        /// </summary>
        public String Plc_type_str;

        /// <summary>
        /// Three consecutive 32-bit values per interface: LAN1 at 188, 192 and 196, and LAN2 at
        /// 200, 204 and 208.
        /// </summary>
        public UInt32 lan1_rx_packet_count;
        public UInt32 lan1_rx_broadcast_count;
        public UInt32 lan1_tx_packet_count;
        public UInt32 lan2_rx_packet_count;
        public UInt32 lan2_rx_broadcast_count;
        public UInt32 lan2_tx_packet_count;


        /// <summary>
        /// Reset counters read from 124, 128 and 132; NoMempRstCount comes from 136.
        /// </summary>
        public UInt32 SysRstCount;
        public UInt32 Lan1RstCount;
        public UInt32 Lan2RstCount;

        /// <summary>
        /// Two-byte values at 180 and 182; TimerSet is read from 186 and WatchEnable as a single
        /// byte from 184.
        /// </summary>
        public UInt16 Lan1Timer;
        public UInt16 Lan2Timer;

        public UInt16 TimerSet;
        public Byte WatchEnable;

        //mem
        public UInt32 NoMempRstCount;
        /// <summary>
        /// Fixed nine-byte arrays filled in place by Array.Copy; replacing either one with an array
        /// shorter than nine bytes makes ParseFromArray throw.
        /// </summary>
        public Byte[] MempCount = new byte[9];
        public Byte[] MempCountSet = new byte[9];


        /// <summary>
        /// Single bytes at 158 to 160; the three 32-bit TCP totals follow at 162, 166 and 170,
        /// leaving byte 161 between the two groups.
        /// </summary>
        public Byte TcpActiveCount;
        public Byte TcpTwCount;
        public Byte TcpBackCount;

        public UInt32 TcpServerCount;
        public UInt32 TcpClientCount;
        public UInt32 TcpClientOKCount;

        /// <summary>
        /// Two bytes at offset 174.
        /// </summary>
        public UInt16 dynamic_count;

        /// <summary>
        /// Request, response and error triples of four bytes each, packed from offset 44: X1 at 44
        /// to 55, X2 at 56 to 67, X3 at 68 to 79 and TCP at 80 to 91.
        /// </summary>
        public UInt32 X1Request;
        public UInt32 X1Respose;
        public UInt32 X1Error;

        public UInt32 X2Request;
        public UInt32 X2Respose;
        public UInt32 X2Error;


        public UInt32 X3Request;
        public UInt32 X3Respose;
        public UInt32 X3Error;

        public UInt32 TcpRequest;
        public UInt32 TcpRespose;
        public UInt32 TcpError;


        /// <summary>
        /// Single flag bytes read from 113, 114 and 115 and copied without interpretation.
        /// </summary>
        public Byte mWifiProgramOK;

        public Byte mWifi_Sta_Link;
        public Byte mWifi_Ap_Link;

        /// <summary>
        /// Byte positions within the status buffer. LAN1_RXTX and LAN2_RXTX mark the start of
        /// three-value blocks, and MEMP_COUNT_SET and MEMP_COUNT mark nine-byte blocks, so
        /// neighbouring entries are spaced by the size of the block rather than by one field.
        /// </summary>
        public enum DiacrisisOffset : int
        {

            //设备类型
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
            LAN1Count = 93,
            LAN2Count = 94,

            Tcp_count = 95,

            RunningTime = 96,
            X1ComError = 100,
            X2ComError = 104,
            X3ComError = 108,

            WifiProgramOK = 113,

            Wifi_Sta_Link = 114,
            Wifi_Ap_Link = 115,

            Plc_type_str = 120,


            SYS_RST = 124,
            LAN1_RST = 128,
            LAN2_RST = 132,
            NOMEMP_RESET = 136,

            MEMP_COUNT_SET = 140,
            MEMP_COUNT = 149,

            TcpActiveCount = 158,
            TcpTwCount = 159,
            TcpBackCount = 160,

            TcpServerCount = 162,
            TcpClientCount = 166,
            TcpClientOKCount = 170,

            dynamic_count = 174,


            PCB_NULL_COUNT = 176,//2

            Lan1Timer = 180,
            Lan2Timer = 182,


            WatchEnable = 184,
            TimerSet = 186,


            LAN1_RXTX = 188,
            LAN2_RXTX = 200,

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
        }

        /// <summary>
        /// Fills the caller's instance in place, so info must already be constructed, because its
        /// MempCount and MempCountSet arrays are copied into rather than allocated. The buffer
        /// needs at least 320 bytes, because the last field read, LAN2Count8, spans 316 to 319. A
        /// shorter buffer throws partway through, with the earlier fields already updated.
        /// </summary>
        public static void ParseFromArray(Byte[] array, ref WIFI300DiacrisisInfo info)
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

            info.X1Prot = array[(int)DiacrisisOffset.X1Prot];
            // These two single bytes come from 93 and 94, directly after X1Prot at 92.
            info.LAN1_Count = array[(int)DiacrisisOffset.LAN1Count];
            info.LAN2_Count = array[(int)DiacrisisOffset.LAN2Count];

            info.Tcp_count = array[(int)DiacrisisOffset.Tcp_count];


            info.mWifiProgramOK = array[(int)DiacrisisOffset.WifiProgramOK];

            info.mWifi_Sta_Link = array[(int)DiacrisisOffset.Wifi_Sta_Link];
            info.mWifi_Ap_Link =array[(int)DiacrisisOffset.Wifi_Ap_Link];


            // Bytes are combined low byte first: if bytes 44 to 47 are 0x10, 0x27, 0x00, 0x00, the
            // result is 0x00002710 = 10000. Each higher byte is cast to UInt32 before shifting, so
            // the <<24 term cannot become a negative int.
            info.X1Request = array[((int)DiacrisisOffset.X1Request)] | (UInt32)array[((int)DiacrisisOffset.X1Request) + 1] << 8 | (UInt32)array[((int)DiacrisisOffset.X1Request) + 2] << 16 | (UInt32)array[((int)DiacrisisOffset.X1Request) + 3] << 24;
            info.X1Respose = array[((int)DiacrisisOffset.X1Respose)] | (UInt32)array[((int)DiacrisisOffset.X1Respose + 1)] << 8 | (UInt32)array[((int)DiacrisisOffset.X1Respose + 2)] << 16 | (UInt32)array[((int)DiacrisisOffset.X1Respose + 3)] << 24;
            info.X1Error = array[((int)DiacrisisOffset.X1Error)] | (UInt32)array[((int)DiacrisisOffset.X1Error + 1)] << 8 | (UInt32)array[((int)DiacrisisOffset.X1Error + 2)] << 16 | (UInt32)array[((int)DiacrisisOffset.X1Error + 3)] << 24;

            info.X2Request = array[((int)DiacrisisOffset.X2Request)] | (UInt32)array[((int)DiacrisisOffset.X2Request) + 1] << 8 | (UInt32)array[((int)DiacrisisOffset.X2Request) + 2] << 16 | (UInt32)array[((int)DiacrisisOffset.X2Request) + 3] << 24;
            info.X2Respose = array[((int)DiacrisisOffset.X2Respose)] | (UInt32)array[((int)DiacrisisOffset.X2Respose + 1)] << 8 | (UInt32)array[((int)DiacrisisOffset.X2Respose + 2)] << 16 | (UInt32)array[((int)DiacrisisOffset.X2Respose + 3)] << 24;
            info.X2Error = array[((int)DiacrisisOffset.X2Error)] | (UInt32)array[((int)DiacrisisOffset.X2Error + 1)] << 8 | (UInt32)array[((int)DiacrisisOffset.X2Error + 2)] << 16 | (UInt32)array[((int)DiacrisisOffset.X2Error + 3)] << 24;


            info.X3Request = array[((int)DiacrisisOffset.X3Request)] | (UInt32)array[((int)DiacrisisOffset.X3Request) + 1] << 8 | (UInt32)array[((int)DiacrisisOffset.X3Request) + 2] << 16 | (UInt32)array[((int)DiacrisisOffset.X3Request) + 3] << 24;
            info.X3Respose = array[((int)DiacrisisOffset.X3Respose)] | (UInt32)array[((int)DiacrisisOffset.X3Respose + 1)] << 8 | (UInt32)array[((int)DiacrisisOffset.X3Respose + 2)] << 16 | (UInt32)array[((int)DiacrisisOffset.X3Respose + 3)] << 24;
            info.X3Error = array[((int)DiacrisisOffset.X3Error)] | (UInt32)array[((int)DiacrisisOffset.X3Error + 1)] << 8 | (UInt32)array[((int)DiacrisisOffset.X3Error + 2)] << 16 | (UInt32)array[((int)DiacrisisOffset.X3Error + 3)] << 24;

            info.TcpRequest = array[((int)DiacrisisOffset.TcpRequest)] | (UInt32)array[((int)DiacrisisOffset.TcpRequest) + 1] << 8 | (UInt32)array[((int)DiacrisisOffset.TcpRequest) + 2] << 16 | (UInt32)array[((int)DiacrisisOffset.TcpRequest) + 3] << 24;
            info.TcpRespose = array[((int)DiacrisisOffset.TcpRespose)] | (UInt32)array[((int)DiacrisisOffset.TcpRespose + 1)] << 8 | (UInt32)array[((int)DiacrisisOffset.TcpRespose + 2)] << 16 | (UInt32)array[((int)DiacrisisOffset.TcpRespose + 3)] << 24;
            info.TcpError = array[((int)DiacrisisOffset.TcpError)] | (UInt32)array[((int)DiacrisisOffset.TcpError + 1)] << 8 | (UInt32)array[((int)DiacrisisOffset.TcpError + 2)] << 16 | (UInt32)array[((int)DiacrisisOffset.TcpError + 3)] << 24;

            // BitConverter reads in the host's byte order, which matches the shift-based reads
            // above on little-endian machines.
            info.PCB_NULL_COUNT = BitConverter.ToUInt16(array, ((int)DiacrisisOffset.PCB_NULL_COUNT));

            info.Lan1Timer = BitConverter.ToUInt16(array, ((int)DiacrisisOffset.Lan1Timer));
            info.Lan2Timer = BitConverter.ToUInt16(array, ((int)DiacrisisOffset.Lan2Timer));


            info.WatchEnable = (array[(int)DiacrisisOffset.WatchEnable]);
            info.TimerSet = BitConverter.ToUInt16(array, ((int)DiacrisisOffset.TimerSet));


            // Same low-byte-first assembly as the request counters, applied to the interleaved
            // table at 256; for example, LAN1Count8 reads 284 to 287.
            info.LAN1Count1 = array[(int)DiacrisisOffset.LAN1Count1] | (UInt32)array[(int)DiacrisisOffset.LAN1Count1 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN1Count1 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN1Count1 + 3] << 24;
            info.LAN1Count2 = array[(int)DiacrisisOffset.LAN1Count2] | (UInt32)array[(int)DiacrisisOffset.LAN1Count2 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN1Count2 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN1Count2 + 3] << 24;
            info.LAN1Count3 = array[(int)DiacrisisOffset.LAN1Count3] | (UInt32)array[(int)DiacrisisOffset.LAN1Count3 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN1Count3 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN1Count3 + 3] << 24;
            info.LAN1Count4 = array[(int)DiacrisisOffset.LAN1Count4] | (UInt32)array[(int)DiacrisisOffset.LAN1Count4 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN1Count4 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN1Count4 + 3] << 24;
            info.LAN1Count5 = array[(int)DiacrisisOffset.LAN1Count5] | (UInt32)array[(int)DiacrisisOffset.LAN1Count5 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN1Count5 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN1Count5 + 3] << 24;
            info.LAN1Count6 = array[(int)DiacrisisOffset.LAN1Count6] | (UInt32)array[(int)DiacrisisOffset.LAN1Count6 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN1Count6 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN1Count6 + 3] << 24;
            info.LAN1Count7 = array[(int)DiacrisisOffset.LAN1Count7] | (UInt32)array[(int)DiacrisisOffset.LAN1Count7 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN1Count7 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN1Count7 + 3] << 24;
            info.LAN1Count8 = array[(int)DiacrisisOffset.LAN1Count8] | (UInt32)array[(int)DiacrisisOffset.LAN1Count8 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN1Count8 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN1Count8 + 3] << 24;


            info.LAN2Count1 = array[(int)DiacrisisOffset.LAN2Count1] | (UInt32)array[(int)DiacrisisOffset.LAN2Count1 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN2Count1 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN2Count1 + 3] << 24;
            info.LAN2Count2 = array[(int)DiacrisisOffset.LAN2Count2] | (UInt32)array[(int)DiacrisisOffset.LAN2Count2 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN2Count2 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN2Count2 + 3] << 24;
            info.LAN2Count3 = array[(int)DiacrisisOffset.LAN2Count3] | (UInt32)array[(int)DiacrisisOffset.LAN2Count3 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN2Count3 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN2Count3 + 3] << 24;
            info.LAN2Count4 = array[(int)DiacrisisOffset.LAN2Count4] | (UInt32)array[(int)DiacrisisOffset.LAN2Count4 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN2Count4 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN2Count4 + 3] << 24;
            info.LAN2Count5 = array[(int)DiacrisisOffset.LAN2Count5] | (UInt32)array[(int)DiacrisisOffset.LAN2Count5 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN2Count5 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN2Count5 + 3] << 24;
            info.LAN2Count6 = array[(int)DiacrisisOffset.LAN2Count6] | (UInt32)array[(int)DiacrisisOffset.LAN2Count6 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN2Count6 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN2Count6 + 3] << 24;
            info.LAN2Count7 = array[(int)DiacrisisOffset.LAN2Count7] | (UInt32)array[(int)DiacrisisOffset.LAN2Count7 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN2Count7 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN2Count7 + 3] << 24;
            info.LAN2Count8 = array[(int)DiacrisisOffset.LAN2Count8] | (UInt32)array[(int)DiacrisisOffset.LAN2Count8 + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.LAN2Count8 + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.LAN2Count8 + 3] << 24;

            info.RunningTime = array[(int)DiacrisisOffset.RunningTime] | (UInt32)array[(int)DiacrisisOffset.RunningTime + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.RunningTime + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.RunningTime + 3] << 24;

            info.X1ComError = array[(int)DiacrisisOffset.X1ComError] | (UInt32)array[(int)DiacrisisOffset.X1ComError + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.X1ComError + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.X1ComError + 3] << 24;
            info.X2ComError = array[(int)DiacrisisOffset.X2ComError] | (UInt32)array[(int)DiacrisisOffset.X2ComError + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.X2ComError + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.X2ComError + 3] << 24;
            info.X3ComError = array[(int)DiacrisisOffset.X3ComError] | (UInt32)array[(int)DiacrisisOffset.X3ComError + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.X3ComError + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.X3ComError + 3] << 24;

            // Offsets are base + 0, + 4 and + 8, so a block covers 12 bytes: 188 to 199 for LAN1
            // and 200 to 211 for LAN2.
            info.lan1_rx_packet_count = BitConverter.ToUInt32(array, ((int)DiacrisisOffset.LAN1_RXTX));
            info.lan1_rx_broadcast_count = BitConverter.ToUInt32(array, ((int)DiacrisisOffset.LAN1_RXTX + 4));
            info.lan1_tx_packet_count = BitConverter.ToUInt32(array, ((int)DiacrisisOffset.LAN1_RXTX + 8));

            info.lan2_rx_packet_count = BitConverter.ToUInt32(array, ((int)DiacrisisOffset.LAN2_RXTX));
            info.lan2_rx_broadcast_count = BitConverter.ToUInt32(array, ((int)DiacrisisOffset.LAN2_RXTX + 4));
            info.lan2_tx_packet_count = BitConverter.ToUInt32(array, ((int)DiacrisisOffset.LAN2_RXTX + 8));


            info.SysRstCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.SYS_RST);
            info.Lan1RstCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN1_RST);
            info.Lan2RstCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.LAN2_RST);

            info.NoMempRstCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.NOMEMP_RESET);

            // Copies nine bytes each: 149 to 157 into MempCount, and 140 to 148 into MempCountSet.
            Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT, info.MempCount, 0, 9);
            Array.Copy(array, (int)DiacrisisOffset.MEMP_COUNT_SET, info.MempCountSet, 0, 9);

            info.TcpActiveCount = array[(int)DiacrisisOffset.TcpActiveCount];
            info.TcpTwCount = array[(int)DiacrisisOffset.TcpTwCount];
            info.TcpBackCount = array[(int)DiacrisisOffset.TcpBackCount];
            
            info.TcpServerCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpServerCount);
            info.TcpClientCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpClientCount);
            info.TcpClientOKCount = BitConverter.ToUInt32(array, (int)DiacrisisOffset.TcpClientOKCount);

            info.dynamic_count = BitConverter.ToUInt16(array, (int)DiacrisisOffset.dynamic_count);

            // The four bytes at 120 are combined low byte first and compared as one word, so only
            // four bytes all equal to 0xEE or all equal to 0xCC match; a word such as 0xEEEEEECC
            // falls through to the last branch.
            UInt32 xx = 0;
            xx = array[(int)DiacrisisOffset.Plc_type_str] | (UInt32)array[(int)DiacrisisOffset.Plc_type_str + 1] << 8 | (UInt32)array[(int)DiacrisisOffset.Plc_type_str + 2] << 16 | (UInt32)array[(int)DiacrisisOffset.Plc_type_str + 3] << 24;

            if (xx == 0xEEEEEEEE)
            {
                info.Plc_type_str = "正在同步标签...";
            }
            else if (xx == 0xCCCCCCCC)
            {

                info.Plc_type_str = "运行";
            }
            else
            {
                // Every other word, including zero, produces the error text.
                info.Plc_type_str = "错误";
            }

        }
    }
}
