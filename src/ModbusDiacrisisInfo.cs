/*
 * Decodes the diagnostic byte image for the three serial ports and the TCP side into a plain
 * object. The DiacrisisOffset enum lists the byte index of each value. The static ParseFromArray
 * copies single-byte settings straight across and rebuilds every counter from four consecutive
 * bytes, lowest byte first. The caller owns both the array and the target instance, whose fields
 * are overwritten in place. The offsets and parsing match the first 112 bytes handled by
 * ModbusAT4GDiacrisisInfo, without the G4 values.
 */
using System;

namespace PriveLix
{
    /// <summary>
    /// All fields are public and unchecked, and a new instance holds zeros until ParseFromArray has
    /// run on it.
    /// </summary>
    public class ModbusDiacrisisInfo
    {
        /// <summary>
        /// 诊断信息
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 0x9, //Plc是否启动
            /// <summary>
            /// Serial port settings occupy five bytes per port in the order auto, baud, data,
            /// parity, stop: X1 at 29–33, X2 at 34–38, X3 at 39–43.
            /// </summary>
            X1_Auto = 29,   //自动波特率
            X1_Brate = 30,  //波特率
            X1_Data = 31,   //数据位
            X1_Parity = 32, //校验位
            X1_Stop = 33,   //停止位
            X2_Auto = 34,   //自动波特率
            X2_Brate = 35,  //波特率
            X2_Data = 36,   //数据位
            X2_Parity = 37, //校验位
            X2_Stop = 38,   //停止位

            X3_Auto = 39,   //自动波特率
            X3_Brate = 40,  //波特率
            X3_Data = 41,   //数据位
            X3_Parity = 42, //校验位
            X3_Stop = 43,   //停止位
            /// <summary>
            /// Counters step by four because each is a 4-byte value. X1Request spans 44–47 and
            /// TcpError ends at 91.
            /// </summary>
            X1Request = 44,     //14h
            X1Respose = 48,     //14h
            X1Error = 52,       //14h
            X2Request = 56,     //14h
            X2Respose = 60,     //14h
            X2Error = 64,       //14h
            X3Request = 68,     //14h
            X3Respose = 72,     //14h
            X3Error = 76,       //14h
            TcpRequest = 80,    //14h
            TcpRespose = 84,    //14h
            TcpError = 88,      //14h
            X1Prot = 92,         //X1协议
            /// <summary>
            /// 0x5D and 0x5F are 93 and 95, placing these single-byte counts between X1Prot at 92
            /// and RunningTime at 96.
            /// </summary>
            Tcp_count = 0x5D,   //TCP连接数
            Modbus_count = 0x5F,   //Modbus连接数
            RunningTime = 96,   //4字节
            X1ComError = 100,   //通信错误次数，4字节
            X2ComError = 104,   //通信错误次数，4字节
            /// <summary>
            /// X3ComError ends at byte 111, the highest index read, so ParseFromArray needs an
            /// array of at least 112 bytes.
            /// </summary>
            X3ComError = 108,   //通信错误次数，4字节
        }

        public Byte X1_Auto;   //自动波特率
        public Byte X1_Brate;  //波特率
        public Byte X1_Data;   //数据位
        public Byte X1_Parity; //校验位
        public Byte X1_Stop;   //停止位
        public Byte X2_Auto;   //自动波特率
        public Byte X2_Brate;  //波特率
        public Byte X2_Data;   //数据位
        public Byte X2_Parity; //校验位
        public Byte X2_Stop;   //停止位
        public Byte X3_Auto;   //自动波特率
        public Byte X3_Brate;  //波特率
        public Byte X3_Data;   //数据位
        public Byte X3_Parity; //校验位
        public Byte X3_Stop;   //停止位

        public Byte Tcp_count;
        public Byte Modbus_count;

        public Byte X1Prot;         //X1协议

        /// <summary>
        /// Filled only by ParseFromArray, each from four bytes. Nothing is cleared between calls,
        /// and every parse overwrites all of them.
        /// </summary>
        public UInt32 X1Request;     //14h
        public UInt32 X1Respose;     //14h
        public UInt32 X1Error;       //14h
        public UInt32 X2Request;     //14h
        public UInt32 X2Respose;     //14h
        public UInt32 X2Error;       //14h
        public UInt32 X3Request;     //14h
        public UInt32 X3Respose;     //14h
        public UInt32 X3Error;       //14h
        public UInt32 TcpRequest;    //14h
        public UInt32 TcpRespose;    //14h
        public UInt32 TcpError;      //14h

        public UInt32 RunningTime;   //4字节
        public UInt32 X1ComError;   //通信错误次数，4字节
        public UInt32 X2ComError;   //通信错误次数，4字节
        public UInt32 X3ComError;   //通信错误次数，4字节

        public static void ParseFromArray(byte[] array, ref ModbusDiacrisisInfo info)
        {
            // No length or null check comes first. A null info or array, or an array under 112
            // bytes, throws partway through, and the fields assigned before the failing read stay
            // updated.
            info.X1_Auto = array[(int)DiacrisisOffset.X1_Auto];   //自动波特率
            info.X1_Brate = array[(int)DiacrisisOffset.X1_Brate];  //波特率
            info.X1_Data = array[(int)DiacrisisOffset.X1_Data];   //数据位
            info.X1_Parity = array[(int)DiacrisisOffset.X1_Parity]; //校验位
            info.X1_Stop = array[(int)DiacrisisOffset.X1_Stop];   //停止位
            info.X2_Auto = array[(int)DiacrisisOffset.X2_Auto];   //自动波特率
            info.X2_Brate = array[(int)DiacrisisOffset.X2_Brate];  //波特率
            info.X2_Data = array[(int)DiacrisisOffset.X2_Data];   //数据位
            info.X2_Parity = array[(int)DiacrisisOffset.X2_Parity]; //校验位
            info.X2_Stop = array[(int)DiacrisisOffset.X2_Stop];   //停止位

            // X3 values come from 39–43, directly after X2, with no gap between ports.
            info.X3_Auto = array[(int)DiacrisisOffset.X3_Auto];   //自动波特率
            info.X3_Brate = array[(int)DiacrisisOffset.X3_Brate];  //波特率
            info.X3_Data = array[(int)DiacrisisOffset.X3_Data];   //数据位
            info.X3_Parity = array[(int)DiacrisisOffset.X3_Parity]; //校验位
            info.X3_Stop = array[(int)DiacrisisOffset.X3_Stop];   //停止位
            // X1Prot and the two counts are single bytes at 92, 93 and 95, read without any
            // decoding.
            info.X1Prot = array[(int)DiacrisisOffset.X1Prot];         //X1协议
            info.Tcp_count = array[(int)DiacrisisOffset.Tcp_count];   //TCP连接数
            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];   //Modbus连接数

            // Combines four bytes lowest first: bytes 0xE8, 0x03, 0x00, 0x00 at 44–47 give 0x03E8
            // = 1000. The OR runs on int values, and the cast to uint gives the counter its
            // unsigned range.
            info.X1Request = (uint)(array[(int)DiacrisisOffset.X1Request] | (array[(int)DiacrisisOffset.X1Request + 1] << 8) | (array[(int)DiacrisisOffset.X1Request + 2] << 16) | (array[(int)DiacrisisOffset.X1Request + 3] << 24));
            info.X1Respose = (uint)(array[(int)DiacrisisOffset.X1Respose] | (array[(int)DiacrisisOffset.X1Respose + 1] << 8) | (array[(int)DiacrisisOffset.X1Respose + 2] << 16) | (array[(int)DiacrisisOffset.X1Respose + 3] << 24));
            info.X1Error = (uint)(array[(int)DiacrisisOffset.X1Error] | (array[(int)DiacrisisOffset.X1Error + 1] << 8) | (array[(int)DiacrisisOffset.X1Error + 2] << 16) | (array[(int)DiacrisisOffset.X1Error + 3] << 24));
            info.X2Request = (uint)(array[(int)DiacrisisOffset.X2Request] | (array[(int)DiacrisisOffset.X2Request + 1] << 8) | (array[(int)DiacrisisOffset.X2Request + 2] << 16) | (array[(int)DiacrisisOffset.X2Request + 3] << 24));
            info.X2Respose = (uint)(array[(int)DiacrisisOffset.X2Respose] | (array[(int)DiacrisisOffset.X2Respose + 1] << 8) | (array[(int)DiacrisisOffset.X2Respose + 2] << 16) | (array[(int)DiacrisisOffset.X2Respose + 3] << 24));
            info.X2Error = (uint)(array[(int)DiacrisisOffset.X2Error] | (array[(int)DiacrisisOffset.X2Error + 1] << 8) | (array[(int)DiacrisisOffset.X2Error + 2] << 16) | (array[(int)DiacrisisOffset.X2Error + 3] << 24));
            info.X3Request = (uint)(array[(int)DiacrisisOffset.X3Request] | (array[(int)DiacrisisOffset.X3Request + 1] << 8) | (array[(int)DiacrisisOffset.X3Request + 2] << 16) | (array[(int)DiacrisisOffset.X3Request + 3] << 24));
            info.X3Respose = (uint)(array[(int)DiacrisisOffset.X3Respose] | (array[(int)DiacrisisOffset.X3Respose + 1] << 8) | (array[(int)DiacrisisOffset.X3Respose + 2] << 16) | (array[(int)DiacrisisOffset.X3Respose + 3] << 24));
            info.X3Error = (uint)(array[(int)DiacrisisOffset.X3Error] | (array[(int)DiacrisisOffset.X3Error + 1] << 8) | (array[(int)DiacrisisOffset.X3Error + 2] << 16) | (array[(int)DiacrisisOffset.X3Error + 3] << 24));
            info.TcpRequest = (uint)(array[(int)DiacrisisOffset.TcpRequest] | (array[(int)DiacrisisOffset.TcpRequest + 1] << 8) | (array[(int)DiacrisisOffset.TcpRequest + 2] << 16) | (array[(int)DiacrisisOffset.TcpRequest + 3] << 24));
            info.TcpRespose = (uint)(array[(int)DiacrisisOffset.TcpRespose] | (array[(int)DiacrisisOffset.TcpRespose + 1] << 8) | (array[(int)DiacrisisOffset.TcpRespose + 2] << 16) | (array[(int)DiacrisisOffset.TcpRespose + 3] << 24));
            info.TcpError = (uint)(array[(int)DiacrisisOffset.TcpError] | (array[(int)DiacrisisOffset.TcpError + 1] << 8) | (array[(int)DiacrisisOffset.TcpError + 2] << 16) | (array[(int)DiacrisisOffset.TcpError + 3] << 24));
            // RunningTime uses the same four-byte assembly, from bytes 96–99.
            info.RunningTime = (uint)(array[(int)DiacrisisOffset.RunningTime] | (array[(int)DiacrisisOffset.RunningTime + 1] << 8) | (array[(int)DiacrisisOffset.RunningTime + 2] << 16) | (array[(int)DiacrisisOffset.RunningTime + 3] << 24));
            info.X1ComError = (uint)(array[(int)DiacrisisOffset.X1ComError] | (array[(int)DiacrisisOffset.X1ComError + 1] << 8) | (array[(int)DiacrisisOffset.X1ComError + 2] << 16) | (array[(int)DiacrisisOffset.X1ComError + 3] << 24));
            info.X2ComError = (uint)(array[(int)DiacrisisOffset.X2ComError] | (array[(int)DiacrisisOffset.X2ComError + 1] << 8) | (array[(int)DiacrisisOffset.X2ComError + 2] << 16) | (array[(int)DiacrisisOffset.X2ComError + 3] << 24));
            info.X3ComError = (uint)(array[(int)DiacrisisOffset.X3ComError] | (array[(int)DiacrisisOffset.X3ComError + 1] << 8) | (array[(int)DiacrisisOffset.X3ComError + 2] << 16) | (array[(int)DiacrisisOffset.X3ComError + 3] << 24));
        }
    }
}
