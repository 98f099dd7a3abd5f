/*
 * Decodes a device diagnostics block into per-port line settings, request/response/error counters,
 * running time, error rates and send intervals. ParseFromArray fills an existing instance passed
 * by reference, reading each field at the offset named in DiacrisisOffset. Single bytes are copied
 * as they are. The 32-bit counters are assembled byte by byte in little-endian order. The three
 * intervals are 16-bit raw values divided by ten.
 */
using System;

namespace PriveLix
{
    /// <summary>
    /// Plain container of public fields. One instance can be reused, since each ParseFromArray call
    /// overwrites every field it declares.
    /// </summary>
    public class DvpMDiacrisisInfo
    {
        
        //0:8bit/10;1:11bit/110;2:9bit/1P;3:10bit/P1
        public byte X1_Auto;
        /// <summary>
        /// Raw line-setting bytes per port, copied from 0x1D–0x2B without interpretation.
        /// </summary>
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
        /// <summary>
        /// Tcp_count and Modbus_count are single bytes at 0x5D and 0x5F; the byte at 0x5E between
        /// them is not read.
        /// </summary>
        public byte Tcp_count;
        public byte Modbus_count;
        public byte X1Prot;
        /// <summary>
        /// Counters hold raw 32-bit values; nothing in this class computes rates or differences
        /// from them.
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
        public uint RunningTime;
        //PLC 监控时间长度
        public uint X1ComError;
        //PLC X1 通讯通讯错误率(%)
        public uint X2ComError;
        //PLC X2 通讯通讯错误率(%)
        public uint X3ComError;
        //PLC X3 通讯通讯错误率(%)
        public float X1Interval;
        //PLC X1 协议发送时间间隔(ms)
        public float X2Interval;
        //PLC X2 协议发送时间间隔(ms)
        public float X3Interval;
        public UInt16 ModbusPacketErrorCount; //Modbus Packet Error Count
        /// <summary>
        /// The array must hold at least 0x78 (120) bytes, because the last read takes two bytes at
        /// 0x76. A shorter array throws partway, leaving the fields assigned before that point
        /// already updated. info must already refer to an instance, because the method assigns its
        /// fields and does not create one.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref DvpMDiacrisisInfo info)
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
            info.Tcp_count = array[(int)DiacrisisOffset.Tcp_count];
            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];


            // Assembles the least significant byte first: bytes 10 27 00 00 (hex) at 0x2C give
            // 0x2710 = 10000. The same four-byte pattern repeats for each uint counter below, at
            // its enum offset.
            info.X1Request = (uint)(array[(int)DiacrisisOffset.X1Request] | (uint)(array[(int)DiacrisisOffset.X1Request + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.X1Request + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.X1Request + 3] << 24));

            info.X1Respose = (uint)(array[(int)DiacrisisOffset.X1Respose] | (uint)(array[(int)DiacrisisOffset.X1Respose + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.X1Respose + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.X1Respose + 3] << 24));

            info.X1Error = (uint)(array[(int)DiacrisisOffset.X1Error] | (uint)(array[(int)DiacrisisOffset.X1Error + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.X1Error + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.X1Error + 3] << 24));
            info.X2Request = (uint)(array[(int)DiacrisisOffset.X2Request] | (uint)(array[(int)DiacrisisOffset.X2Request + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.X2Request + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.X2Request + 3] << 24));

            info.X2Respose = (uint)(array[(int)DiacrisisOffset.X2Respose] | (uint)(array[(int)DiacrisisOffset.X2Respose + 1] << 8)
                 |
                (uint)(array[(int)DiacrisisOffset.X2Respose + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.X2Respose + 3] << 24));

            info.X2Error = (uint)(array[(int)DiacrisisOffset.X2Error] |
                (uint)(array[(int)DiacrisisOffset.X2Error + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.X2Error + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.X2Error + 3] << 24));


            info.X3Request = (uint)(array[(int)DiacrisisOffset.X3Request] | (uint)(array[(int)DiacrisisOffset.X3Request + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.X3Request + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.X3Request + 3] << 24));

            info.X3Respose = (uint)(array[(int)DiacrisisOffset.X3Respose] | (uint)(array[(int)DiacrisisOffset.X3Respose + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.X3Respose + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.X3Respose + 3] << 24));

            info.X3Error = (uint)(array[(int)DiacrisisOffset.X3Error] | (uint)(array[(int)DiacrisisOffset.X3Error + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.X3Error + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.X3Error + 3] << 24));

            info.TcpRequest = (uint)(array[(int)DiacrisisOffset.TcpRequest] | (uint)(array[(int)DiacrisisOffset.TcpRequest + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.TcpRequest + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.TcpRequest + 3] << 24));

            info.TcpRespose = (uint)(array[(int)DiacrisisOffset.TcpRespose] | (uint)(array[(int)DiacrisisOffset.TcpRespose + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.TcpRespose + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.TcpRespose + 3] << 24));

            info.TcpError = (uint)(array[(int)DiacrisisOffset.TcpError] | (uint)(array[(int)DiacrisisOffset.TcpError + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.TcpError + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.TcpError + 3] << 24));

            info.RunningTime = (uint)(array[(int)DiacrisisOffset.RunningTime] |
                (uint)(array[(int)DiacrisisOffset.RunningTime + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.RunningTime + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.RunningTime + 3] << 24));

            // The error-rate fields share the counters' four-byte little-endian layout.
            info.X1ComError = (uint)(array[(int)DiacrisisOffset.X1ComError] |
                (uint)(array[(int)DiacrisisOffset.X1ComError + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.X1ComError + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.X1ComError + 3] << 24));

            info.X2ComError = (uint)(array[(int)DiacrisisOffset.X2ComError] |
                (uint)(array[(int)DiacrisisOffset.X2ComError + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.X2ComError + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.X2ComError + 3] << 24));

            info.X3ComError = (uint)(array[(int)DiacrisisOffset.X3ComError] |
                (uint)(array[(int)DiacrisisOffset.X3ComError + 1] << 8) |
                (uint)(array[(int)DiacrisisOffset.X3ComError + 2] << 16) |
                (uint)(array[(int)DiacrisisOffset.X3ComError + 3] << 24));

            // Raw value is in tenths, so a stored 250 becomes 25.0. BitConverter follows the
            // host's byte order, which matches the explicit little-endian assembly above only on
            // little-endian machines.
            info.X1Interval = (float)(BitConverter.ToUInt16(array, (int)DiacrisisOffset.X1Interval) / 10.0f);

            info.X2Interval = (float)(BitConverter.ToUInt16(array, (int)DiacrisisOffset.X2Interval) / 10.0f);

            info.X3Interval = (float)(BitConverter.ToUInt16(array, (int)DiacrisisOffset.X3Interval) / 10.0f);
            // Reads at the literal 0x76, which equals DiacrisisOffset.ModbusPacketErrorCount;
            // changing the enum alone does not move this read.
            info.ModbusPacketErrorCount = System.BitConverter.ToUInt16(array, 0x76);
        }


        /// <summary>
        /// Offsets within the diagnostics block. The four-byte counters sit at steps of 4 from 0x2C
        /// to 0x58 and from 0x60 to 0x6C, and the intervals at steps of 2 from 0x70.
        /// </summary>
        public enum DiacrisisOffset
        {
            /// <summary>
            /// Declared, but ParseFromArray does not read it.
            /// </summary>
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
            X1Request = 0x2C,
            X1Respose = 0x30,
            X1Error = 0x34,
            X2Request = 0x38,
            X2Respose = 0x3C,
            X2Error = 0x40,
            X3Request = 0x44,
            X3Respose = 0x48,
            X3Error = 0x4C,
            TcpRequest = 0x50,
            TcpRespose = 0x54,
            TcpError = 0x58,
            /// <summary>
            /// One byte, directly after TcpError's four bytes ending at 0x5B.
            /// </summary>
            X1Prot = 0x5C,
            Tcp_count = 0x5D,
            Modbus_count = 0x5F,
            RunningTime = 0x60,
            X1ComError = 0x64,
            X2ComError = 0x68,
            X3ComError = 0x6C,
            X1Interval = 0x70,
            X2Interval = 0x72,
            X3Interval = 0x74,
            ModbusPacketErrorCount = 0x76,
        }
    }



}
