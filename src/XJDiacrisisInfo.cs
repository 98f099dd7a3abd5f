/*
 * Decodes a device diagnostics block into an XJDiacrisisInfo: per-port serial settings, auto flags
 * and 32-bit request, response and error counters. DiacrisisOffset holds each field's byte index.
 * ParseFromArray reads every field through those indexes into an instance the caller supplies.
 * Single-byte fields are copied as they are, and counters are assembled from four consecutive
 * bytes, low byte first.
 */
using System;

namespace PriveLix
{
    public class XJDiacrisisInfo
    {
        /// <summary>
        /// Byte indexes within the diagnostics block. Each port has five consecutive single-byte
        /// settings, at 29..33, 34..38 and 39..43. Then come groups of three 4-byte counters per
        /// channel, starting at 44, 56, 68 and 80.
        /// </summary>
        public enum DiacrisisOffset
        {
            //设备布局
            Plctype = 9,

            //串口布局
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

            /// <summary>
            /// Each counter takes four bytes, so X1Request covers 44..47 and X1Respose begins at
            /// 48.
            /// </summary>
            X1Request = 44,  //unsigned int 使用
            X1Respose = 48,
            X1Error = 52,

            X2Request = 56,  //unsigned int 使用
            X2Respose = 60,
            X2Error = 64,

            X3Request = 68,  //unsigned int 使用
            X3Respose = 72,
            X3Error = 76,

            TcpRequest = 80,  //unsigned int 使用
            TcpRespose = 84,
            TcpError = 88,

            /// <summary>
            /// Tcp_count at 93 and Modbus_count at 95 are read as single bytes; index 94 is not
            /// read by ParseFromArray.
            /// </summary>
            X1Prot = 92,
            Tcp_count = 93,
            Modbus_count = 95,

            /// <summary>
            /// RunningTime and the three ComError counters are 4 bytes each and cover 96..111;
            /// indexes 112..119 are not read.
            /// </summary>
            RunningTime = 96,
            X1ComError = 100,
            X2ComError = 104,
            X3ComError = 108,


            /// <summary>
            /// The three Auto_Fix bytes at 120..122 are the highest indexes read, so the source
            /// array needs at least 123 bytes.
            /// </summary>
            X1_Auto_Fix = 120,
            X2_Auto_Fix = 121,
            X3_Auto_Fix = 122,


        }

        /// <summary>
        /// Per-port settings copied byte for byte from indexes 29..43, in the same order as the
        /// enum.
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

        /// <summary>
        /// Unsigned 32-bit counters, each filled from four little-endian bytes by ParseFromArray.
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

        public UInt32 RunningTime;
        public UInt32 X1ComError;
        public UInt32 X2ComError;
        public UInt32 X3ComError;


        public byte X1_Auto_Fix;
        public byte X2_Auto_Fix;
        public byte X3_Auto_Fix;


        /// <summary>
        /// Overwrites the fields of an existing instance instead of creating one, and info must not
        /// be null or the first assignment throws NullReferenceException. An array shorter than 123
        /// bytes throws IndexOutOfRangeException after the serial settings have already been set,
        /// leaving info partly updated.
        /// </summary>
        static public void ParseFromArray(byte[] array, ref XJDiacrisisInfo info)
        {
            // The leading 0 is the block's base offset, so every enum index is counted from the
            // start of the array.
            info.X1_Auto = array[(0 + (int)DiacrisisOffset.X1_Auto)];
            info.X1_Brate = array[(0 + (int)DiacrisisOffset.X1_Brate)];
            info.X1_Data = array[(0 + (int)DiacrisisOffset.X1_Data)];
            info.X1_Parity = array[(0 + (int)DiacrisisOffset.X1_Parity)];
            info.X1_Stop = array[(0 + (int)DiacrisisOffset.X1_Stop)];

            info.X2_Auto = array[(0 + (int)DiacrisisOffset.X2_Auto)];
            info.X2_Brate = array[(0 + (int)DiacrisisOffset.X2_Brate)];
            info.X2_Data = array[(0 + (int)DiacrisisOffset.X2_Data)];
            info.X2_Parity = array[(0 + (int)DiacrisisOffset.X2_Parity)];
            info.X2_Stop = array[(0 + (int)DiacrisisOffset.X2_Stop)];

            info.X3_Auto = array[(0 + (int)DiacrisisOffset.X3_Auto)];
            info.X3_Brate = array[(0 + (int)DiacrisisOffset.X3_Brate)];
            info.X3_Data = array[(0 + (int)DiacrisisOffset.X3_Data)];
            info.X3_Parity = array[(0 + (int)DiacrisisOffset.X3_Parity)];
            info.X3_Stop = array[(0 + (int)DiacrisisOffset.X3_Stop)];

            info.X1Prot = array[(0 + (int)DiacrisisOffset.X1Prot)];
            info.Tcp_count = array[(0 + (int)DiacrisisOffset.Tcp_count)];
            info.Modbus_count = array[(0 + (int)DiacrisisOffset.Modbus_count)];

            info.X1_Auto_Fix = array[(0 + (int)DiacrisisOffset.X1_Auto_Fix)];
            info.X2_Auto_Fix = array[(0 + (int)DiacrisisOffset.X2_Auto_Fix)];
            info.X3_Auto_Fix = array[(0 + (int)DiacrisisOffset.X3_Auto_Fix)];


            // Bytes are combined lowest first. Each shifted byte lands in its own 8 bits, so +
            // gives the same result as | and cannot overflow. For example 0x10, 0x27, 0x00, 0x00
            // at 44..47 give 0x2710 = 10000.
            info.X1Request = ((uint)(array[0 + (int)DiacrisisOffset.X1Request]) + (((uint)array[0 + (int)DiacrisisOffset.X1Request + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.X1Request + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.X1Request + 3]) << 24));
            info.X1Respose = ((uint)(array[0 + (int)DiacrisisOffset.X1Respose]) + (((uint)array[0 + (int)DiacrisisOffset.X1Respose + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.X1Respose + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.X1Respose + 3]) << 24));
            info.X1Error = ((uint)(array[0 + (int)DiacrisisOffset.X1Error]) + (((uint)array[0 + (int)DiacrisisOffset.X1Error + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.X1Error + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.X1Error + 3]) << 24));

            info.X2Request = ((uint)(array[0 + (int)DiacrisisOffset.X2Request]) + (((uint)array[0 + (int)DiacrisisOffset.X2Request + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.X2Request + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.X2Request + 3]) << 24));
            info.X2Respose = ((uint)(array[0 + (int)DiacrisisOffset.X2Respose]) + (((uint)array[0 + (int)DiacrisisOffset.X2Respose + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.X2Respose + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.X2Respose + 3]) << 24));
            info.X2Error = ((uint)(array[0 + (int)DiacrisisOffset.X2Error]) + (((uint)array[0 + (int)DiacrisisOffset.X2Error + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.X2Error + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.X2Error + 3]) << 24));

            info.X3Request = ((uint)(array[0 + (int)DiacrisisOffset.X3Request]) + (((uint)array[0 + (int)DiacrisisOffset.X3Request + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.X3Request + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.X3Request + 3]) << 24));
            info.X3Respose = ((uint)(array[0 + (int)DiacrisisOffset.X3Respose]) + (((uint)array[0 + (int)DiacrisisOffset.X3Respose + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.X3Respose + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.X3Respose + 3]) << 24));
            info.X3Error = ((uint)(array[0 + (int)DiacrisisOffset.X3Error]) + (((uint)array[0 + (int)DiacrisisOffset.X3Error + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.X3Error + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.X3Error + 3]) << 24));

            // The TCP counters use the same four-byte pattern at 80..91.
            info.TcpRequest = ((uint)(array[0 + (int)DiacrisisOffset.TcpRequest]) + (((uint)array[0 + (int)DiacrisisOffset.TcpRequest + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.TcpRequest + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.TcpRequest + 3]) << 24));
            info.TcpRespose = ((uint)(array[0 + (int)DiacrisisOffset.TcpRespose]) + (((uint)array[0 + (int)DiacrisisOffset.TcpRespose + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.TcpRespose + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.TcpRespose + 3]) << 24));
            info.TcpError = ((uint)(array[0 + (int)DiacrisisOffset.TcpError]) + (((uint)array[0 + (int)DiacrisisOffset.TcpError + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.TcpError + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.TcpError + 3]) << 24));

            info.RunningTime = ((uint)(array[0 + (int)DiacrisisOffset.RunningTime]) + (((uint)array[0 + (int)DiacrisisOffset.RunningTime + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.RunningTime + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.RunningTime + 3]) << 24));

            info.X1ComError = ((uint)(array[0 + (int)DiacrisisOffset.X1ComError]) + (((uint)array[0 + (int)DiacrisisOffset.X1ComError + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.X1ComError + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.X1ComError + 3]) << 24));

            info.X2ComError = ((uint)(array[0 + (int)DiacrisisOffset.X2ComError]) + (((uint)array[0 + (int)DiacrisisOffset.X2ComError + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.X2ComError + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.X2ComError + 3]) << 24));
            // X3ComError reads 108..111, the last counter in the block.
            info.X3ComError = ((uint)(array[0 + (int)DiacrisisOffset.X3ComError]) + (((uint)array[0 + (int)DiacrisisOffset.X3ComError + 1]) << 8) + (((uint)array[0 + (int)DiacrisisOffset.X3ComError + 2]) << 16) + (((uint)array[0 + (int)DiacrisisOffset.X3ComError + 3]) << 24));
        }



    }
}
