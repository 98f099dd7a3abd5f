/*
 * Holds a device's diagnostic and status counters and fills them from a raw status block. The
 * static ParseFromArray reads values from fixed offsets into an existing instance. Serial settings
 * and flags are single bytes, four-byte counters are read little-endian by shifts or with
 * BitConverter, and two-byte values come through BitConverter. Two nine-byte arrays are copied in
 * place, and a four-byte status word is mapped to one of three display texts. DiacrisisOffset
 * names the same offsets that the parser writes as literals.
 */
using System;

namespace PriveLix
{
    public class frmExclibDiacrisisInfo
    {
        /// <summary>
        /// Serial port 1 settings as reported by the device, one byte each at 0x1D to 0x21. Ports 2
        /// and 3 follow in the same five-byte pattern at 0x22 and 0x27.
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
        
        public byte FORCE_ENABLE;

        /// <summary>
        /// 同一个主机分包次数
        /// </summary>
        public UInt16 PCB_NULL_COUNT;
        public byte LAN1_Count;
        public byte LAN2_Count;
        public byte Tcp_count;
        public byte X1Prot;

        /// <summary>
        /// Eight LAN1 and eight LAN2 counters are interleaved in the block. LAN1CountN sits at
        /// 0x100 + 8 × (N − 1) and the matching LAN2CountN four bytes later, so LAN1Count3 is at
        /// 0x110 and LAN2Count3 at 0x114.
        /// </summary>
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
        /// PLC 设备运行时间计时，单位秒
        /// </summary>
        public uint RunningTime;
        public uint X1ComError;
        public uint X2ComError;
        public uint X3ComError;
        
        /// <summary>
        /// Not raw data. ParseFromArray sets it to one of three fixed texts chosen from the
        /// four-byte word at 0x78.
        /// </summary>
        public string Plc_type_str;

        /// <summary>
        /// Three consecutive four-byte counters per LAN, starting at 0xBC for LAN1 and 0xC8 for
        /// LAN2.
        /// </summary>
        public uint lan1_rx_packet_count;
        public uint lan1_rx_broadcast_count;
        public uint lan1_tx_packet_count;

        public uint lan2_rx_packet_count;
        public uint lan2_rx_broadcast_count;
        public uint lan2_tx_packet_count;

        /// <summary>
        /// Reset counters at 124, 128 and 132 (0x7C, 0x80, 0x84), followed by NoMempRstCount at 136
        /// (0x88).
        /// </summary>
        public uint SysRstCount;
        public uint Lan1RstCount;
        public uint Lan2RstCount;

        public ushort Lan1Timer;
        public ushort Lan2Timer;
        public ushort TimerSet;
        
        public byte WatchEnable;
        public uint NoMempRstCount;

        
        
        /// <summary>
        /// Both arrays are allocated here with nine bytes, and ParseFromArray copies nine bytes
        /// into each in place, so they must keep at least nine elements.
        /// </summary>
        public byte[] MempCount = new byte[9];
        public byte[] MempCountSet = new byte[9];

        public byte TcpActiveCount;
        public byte TcpTwCount;
        public byte TcpBackCount;

        public uint TcpServerCount;
        public uint TcpClientCount;
        public uint TcpClientOKCount;



        public UInt16 dynamic_count;

        /// <summary>
        /// Request, response and error counters for each serial port and for TCP form twelve
        /// consecutive four-byte values from 0x2C to 0x5B.
        /// </summary>
        public uint X1Request;
        public uint X1Respose;
        public uint X1Error;

        public uint X2Request;
        public uint X2Respose;
        public uint X2Error;

        public uint X3Request;
        public uint X3Respose;
        public uint X3Error;

        public uint TcpRequest;
        public uint TcpRespose;
        public uint TcpError;

        /// <summary>
        /// Single bytes at 0x71, 0x72 and 0x73.
        /// </summary>
        public byte mWifiProgramOK;
        public byte mWifi_Sta_Link;
        public byte mWifi_Ap_Link;

        /// <summary>
        /// Byte offsets of values in the status block. ParseFromArray uses the same numbers as
        /// literals, some written in decimal, so a layout change must be made in both places.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 0x09,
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


            X1Request = 0x2c,
            X1Respose = 0x30,
            X1Error = 0x34,

            X2Request = 0x38,
            X2Respose = 0x3c,
            X2Error = 0x40,

            X3Request = 0x44,
            X3Respose = 0x48,
            X3Error = 0x4c,

            TcpRequest = 0x50,
            TcpRespose = 0x54,
            TcpError = 0x58,

            X1Prot = 0x5C,
            LAN1Count = 0x5D,
            LAN2Count = 0x5E,
            Tcp_count = 0x5F,

            RunningTime = 0x60,
            X1ComError = 0x64,
            X2ComError = 0x68,
            X3ComError = 0x6C,

            WifiProgramOK = 0x71,
            Wifi_Sta_Link = 0x72,
            Wifi_Ap_Link = 0x73,

            /// <summary>
            /// Four-byte status word, compared as a whole against two fixed patterns.
            /// </summary>
            Plc_type_str = 0x78,

            SYS_RST = 0x7c,
            LAN1_RST = 0x80,
            LAN2_RST = 0x84,
            NOMEMP_RESET = 0x88,
            /// <summary>
            /// MEMP_COUNT_SET spans 0x8C to 0x94 and MEMP_COUNT spans 0x95 to 0x9D, nine bytes
            /// each.
            /// </summary>
            MEMP_COUNT_SET = 0x8c,
            MEMP_COUNT = 0x95,

            TcpActiveCount = 0x9E,
            TcpTwCount = 0x9F,
            TcpBackCount = 0xA0,
            /// <summary>
            /// Starts at 0xA2, so byte 0xA1 after TcpBackCount is skipped. The three TCP totals are
            /// consecutive four-byte values.
            /// </summary>
            TcpServerCount = 0xA2,
            TcpClientCount = 0xA6,
            TcpClientOKCount = 0xAA,
            dynamic_count = 0xAE,
            PCB_NULL_COUNT = 0xB0,
            Lan1Timer = 0xB4,
            Lan2Timer = 0xB6,
            WatchEnable = 0xB8,
            TimerSet = 0xBA,

            /// <summary>
            /// Each is the start of three four-byte counters: packets received, broadcasts received
            /// and packets sent.
            /// </summary>
            LAN1_RXTX = 0xBC,
            LAN2_RXTX = 0xC8,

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
            LAN2Count8 = 0x13c
        }

        /// <summary>
        /// Overwrites fields of the caller's instance rather than creating one, so info must not be
        /// null. The array must hold at least 320 bytes because the highest index read is 0x13F. A
        /// shorter array throws partway through, leaving the fields parsed before it already
        /// updated.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref frmExclibDiacrisisInfo info)
        {
            info.X1_Auto = array[0x1D];
            info.X1_Brate = array[0x1E];
            info.X1_Data = array[0x1F];
            info.X1_Parity = array[0x20];
            info.X1_Stop = array[0x21];

            info.X2_Auto = array[0x22];
            info.X2_Brate = array[0x23];
            info.X2_Data = array[0x24];
            info.X2_Parity = array[0x25];
            info.X2_Stop = array[0x26];

            info.X3_Auto = array[0x27];
            info.X3_Brate = array[0x28];
            info.X3_Data = array[0x29];
            info.X3_Parity = array[0x2A];
            info.X3_Stop = array[0x2B];

            info.X1Prot = array[0x5C];

            info.LAN1_Count = array[0x5D];
            info.LAN2_Count = array[0x5E];
            info.Tcp_count = array[0x5F];

            info.mWifiProgramOK = array[0x71];
            info.mWifi_Sta_Link = array[0x72];
            info.mWifi_Ap_Link = array[0x73];


            // Four bytes are combined low byte first, so 0x01, 0x02, 0, 0 at 0x2C gives 0x0201,
            // which is 513.
            info.X1Request = (uint)array[0x2C] | ((uint)array[0x2D] << 8) | ((uint)array[0x2E] << 16) | ((uint)array[0x2F] << 24);
            info.X1Respose = (uint)array[0x30] | ((uint)array[0x31] << 8) | ((uint)array[0x32] << 16) | ((uint)array[0x33] << 24);
            info.X1Error = (uint)array[0x34] | ((uint)array[0x35] << 8) | ((uint)array[0x36] << 16) | ((uint)array[0x37] << 24);

            info.X2Request = (uint)array[0x38] | ((uint)array[0x39] << 8) | ((uint)array[0x3A] << 16) | ((uint)array[0x3B] << 24);
            info.X2Respose = (uint)array[0x3C] | ((uint)array[0x3D] << 8) | ((uint)array[0x3E] << 16) | ((uint)array[0x3F] << 24);
            info.X2Error = (uint)array[0x40] | ((uint)array[0x41] << 8) | ((uint)array[0x42] << 16) | ((uint)array[0x43] << 24);

            info.X3Request = (uint)array[0x44] | ((uint)array[0x45] << 8) | ((uint)array[0x46] << 16) | ((uint)array[0x47] << 24);
            info.X3Respose = (uint)array[0x48] | ((uint)array[0x49] << 8) | ((uint)array[0x4A] << 16) | ((uint)array[0x4B] << 24);
            info.X3Error = (uint)array[0x4C] | ((uint)array[0x4D] << 8) | ((uint)array[0x4E] << 16) | ((uint)array[0x4F] << 24);

            info.TcpRequest = (uint)array[0x50] | ((uint)array[0x51] << 8) | ((uint)array[0x52] << 16) | ((uint)array[0x53] << 24);
            info.TcpRespose = (uint)array[0x54] | ((uint)array[0x55] << 8) | ((uint)array[0x56] << 16) | ((uint)array[0x57] << 24);
            info.TcpError = (uint)array[0x58] | ((uint)array[0x59] << 8) | ((uint)array[0x5A] << 16) | ((uint)array[0x5B] << 24);

            // BitConverter reads in the host's byte order, which agrees with the explicit
            // low-byte-first shifts used elsewhere only on little-endian machines.
            info.PCB_NULL_COUNT = BitConverter.ToUInt16(array, 0xB0);

            info.Lan1Timer = BitConverter.ToUInt16(array, 0xB4);
            info.Lan2Timer = BitConverter.ToUInt16(array, 0xB6);

            info.WatchEnable = array[0xB8];

            // Read at 0xBA, skipping byte 0xB9 after WatchEnable.
            info.TimerSet = BitConverter.ToUInt16(array, 0xBA);

            // LAN1 counters are read at every eighth byte from 0x100, interleaved with the LAN2
            // counters below.
            info.LAN1Count1 = (uint)array[0x100] | ((uint)array[0x101] << 8) | ((uint)array[0x102] << 16) | ((uint)array[0x103] << 24);
            info.LAN1Count2 = (uint)array[0x108] | ((uint)array[0x109] << 8) | ((uint)array[0x10A] << 16) | ((uint)array[0x10B] << 24);
            info.LAN1Count3 = (uint)array[0x110] | ((uint)array[0x111] << 8) | ((uint)array[0x112] << 16) | ((uint)array[0x113] << 24);
            info.LAN1Count4 = (uint)array[0x118] | ((uint)array[0x119] << 8) | ((uint)array[0x11A] << 16) | ((uint)array[0x11B] << 24);
            info.LAN1Count5 = (uint)array[0x120] | ((uint)array[0x121] << 8) | ((uint)array[0x122] << 16) | ((uint)array[0x123] << 24);
            info.LAN1Count6 = (uint)array[0x128] | ((uint)array[0x129] << 8) | ((uint)array[0x12A] << 16) | ((uint)array[0x12B] << 24);
            info.LAN1Count7 = (uint)array[0x130] | ((uint)array[0x131] << 8) | ((uint)array[0x132] << 16) | ((uint)array[0x133] << 24);
            info.LAN1Count8 = (uint)array[0x138] | ((uint)array[0x139] << 8) | ((uint)array[0x13A] << 16) | ((uint)array[0x13B] << 24);

            info.LAN2Count1 = (uint)array[0x104] | ((uint)array[0x105] << 8) | ((uint)array[0x106] << 16) | ((uint)array[0x107] << 24);
            info.LAN2Count2 = (uint)array[0x10c] | ((uint)array[0x10d] << 8) | ((uint)array[0x10e] << 16) | ((uint)array[0x10f] << 24);
            info.LAN2Count3 = (uint)array[0x114] | ((uint)array[0x115] << 8) | ((uint)array[0x116] << 16) | ((uint)array[0x117] << 24);
            info.LAN2Count4 = (uint)array[0x11c] | ((uint)array[0x11d] << 8) | ((uint)array[0x11E] << 16) | ((uint)array[0x11F] << 24);
            info.LAN2Count5 = (uint)array[0x124] | ((uint)array[0x125] << 8) | ((uint)array[0x126] << 16) | ((uint)array[0x127] << 24);
            info.LAN2Count6 = (uint)array[0x12c] | ((uint)array[0x12d] << 8) | ((uint)array[0x12E] << 16) | ((uint)array[0x12F] << 24);
            info.LAN2Count7 = (uint)array[0x134] | ((uint)array[0x135] << 8) | ((uint)array[0x136] << 16) | ((uint)array[0x137] << 24);
            info.LAN2Count8 = (uint)array[0x13c] | ((uint)array[0x13d] << 8) | ((uint)array[0x13E] << 16) | ((uint)array[0x13F] << 24);

            info.RunningTime = (uint)array[0x60] | ((uint)array[0x61] << 8) | ((uint)array[0x62] << 16) | ((uint)array[0x63] << 24);
            info.X1ComError = (uint)array[0x64] | ((uint)array[0x65] << 8) | ((uint)array[0x66] << 16) | ((uint)array[0x67] << 24);
            info.X2ComError = (uint)array[0x68] | ((uint)array[0x69] << 8) | ((uint)array[0x6A] << 16) | ((uint)array[0x6B] << 24);
            info.X3ComError = (uint)array[0x6c] | ((uint)array[0x6d] << 8) | ((uint)array[0x6E] << 16) | ((uint)array[0x6F] << 24);

            info.lan1_rx_packet_count = (uint)BitConverter.ToUInt32(array, 0xBC);
            info.lan1_rx_broadcast_count = (uint)BitConverter.ToUInt32(array, 0xC0);
            info.lan1_tx_packet_count = (uint)BitConverter.ToUInt32(array, 0xC4);

            info.lan2_rx_packet_count = (uint)BitConverter.ToUInt32(array, 0xC8);
            info.lan2_rx_broadcast_count = (uint)BitConverter.ToUInt32(array, 0xCC);
            info.lan2_tx_packet_count = (uint)BitConverter.ToUInt32(array, 0xD0);

            // These decimal offsets equal SYS_RST, LAN1_RST, LAN2_RST and NOMEMP_RESET in the
            // enum.
            info.SysRstCount = (uint)BitConverter.ToUInt32(array, 124);
            info.Lan1RstCount = (uint)BitConverter.ToUInt32(array, 128);
            info.Lan2RstCount = (uint)BitConverter.ToUInt32(array, 132);

            info.NoMempRstCount = (uint)BitConverter.ToUInt32(array, 136);

            // Array.Copy fills the preallocated nine-byte arrays; 149 is 0x95 and 140 is 0x8C.
            Array.Copy(array, 149, info.MempCount, 0, 9);
            Array.Copy(array, 140, info.MempCountSet, 0, 9);
            info.TcpActiveCount = array[0x9E];
            info.TcpTwCount = array[0x9F];
            info.TcpBackCount = array[0xA0];
            info.TcpServerCount=(uint)BitConverter.ToUInt32(array, 0xA2);
            info.TcpClientCount = (uint)BitConverter.ToUInt32(array, 0xA6);
            info.TcpClientOKCount = (uint)BitConverter.ToUInt32(array, 0xAA);
            info.dynamic_count = BitConverter.ToUInt16(array, 0xAE);

            // Only an exact match of all four bytes with 0xEEEEEEEE or 0xCCCCCCCC selects the
            // syncing-tags or running text. Every other word yields the error text.
            uint st = 0;
            st = (uint)array[0x78] | ((uint)array[0x79] << 8) | ((uint)array[0x7A] << 16) | ((uint)array[0x7B] << 24);

            if (st == 0xEEEEEEEE)
            {
                info.Plc_type_str = "正在同步标签...";
            }
            else if (st == 0xCCCCCCCC)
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
