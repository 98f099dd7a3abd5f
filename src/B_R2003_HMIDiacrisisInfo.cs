/*
 * Decodes the device's diagnostic image into the fields of an existing B_R2003_HMIDiacrisisInfo.
 * Per-port serial settings are read as single bytes. Request, response and error counters and the
 * running time are read as 32-bit little-endian values. A status text is chosen from a four-byte
 * marker. DiacrisisOffset lists the byte positions, while ParseFromArray reads the same positions
 * through literal indices, so the two must be kept in step. The class only reads; nothing here
 * writes back to an image.
 */
using System;

namespace PriveLix
{
    public class B_R2003_HMIDiacrisisInfo
    {
        /// <summary>
        /// Offsets into the diagnostic image. Each counter occupies four bytes from its listed
        /// offset, so X1Request spans 0x2C-0x2F and X1Respose starts right after it at 0x30. The
        /// one-byte values at 0x1D-0x2B are the three ports' serial settings, in groups of five.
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

            X1Prot = 0x5C,
            Tcp_count = 0x5D,
            Modbus_count = 0x5F,
            RunningTime = 0x60,

            X1ComError = 0x64,
            X2ComError = 0x68,
            X3ComError = 0x6C,
            Plc_type_str = 0x78,
        }


        /// <summary>
        /// X1口自动串口适配
        /// </summary>
        public byte X1_Auto = 0;
        /// <summary>
        /// X1口自动串口波特率
        /// </summary>
        public byte X1_Brate = 0;
        /// <summary>
        /// X1口自动串口数据位
        /// </summary>
        public byte X1_Data = 0;
        /// <summary>
        /// X1口自动串口奇偶校验
        /// </summary>
        public byte X1_Parity = 0;
        /// <summary>
        /// X1口自动串口停止位
        /// </summary>
        public byte X1_Stop = 0;
        /// <summary>
        /// X2口自动串口适配
        /// </summary>
        public byte X2_Auto = 0;
        /// <summary>
        /// X2口自动串口波特率
        /// </summary>
        public byte X2_Brate = 0;
        /// <summary>
        /// X2口数据位
        /// </summary>
        public byte X2_Data = 0;
        /// <summary>
        /// X2口奇偶校验
        /// </summary>
        public byte X2_Parity = 0;
        /// <summary>
        /// X2口停止位
        /// </summary>
        public byte X2_Stop = 0;
        /// <summary>
        /// X3口自动串口适配
        /// </summary>
        public byte X3_Auto = 0;
        /// <summary>
        /// X3口自动串口波特率
        /// </summary>
        public byte X3_Brate = 0;
        /// <summary>
        /// X3口数据位
        /// </summary>
        public byte X3_Data = 0;
        /// <summary>
        /// X3口奇偶校验
        /// </summary>
        public byte X3_Parity = 0;
        /// <summary>
        /// X3口停止位
        /// </summary>
        public byte X3_Stop = 0;
        /// <summary>
        /// Tcp请求次数
        /// </summary>
        public byte Tcp_count = 0;
        /// <summary>
        /// Read as a single byte from 0x5F; byte 0x5E, between Tcp_count and this value, is not
        /// read.
        /// </summary>
        public byte Modbus_count = 0;

        /// <summary>
        /// X1口请求的开始次数
        /// </summary>
        public UInt32 X1Request = 0;
        /// <summary>
        /// X1口响应的开始次数
        /// </summary>
        public UInt32 X1Respose = 0;
        /// <summary>
        /// X1口错误计数
        /// </summary>
        public UInt32 X1Error = 0;
        /// <summary>
        /// X2口请求的开始次数
        /// </summary>
        public UInt32 X2Request = 0;
        /// <summary>
        ///  X2口响应的开始次数
        /// </summary>
        public UInt32 X2Respose = 0;
        /// <summary>
        ///  X2错误计数
        /// </summary>
        public UInt32 X2Error = 0;
        /// <summary>
        /// X3口请求的开始次数
        /// </summary>
        public UInt32 X3Request = 0;
        /// <summary>
        /// X3口响应的开始次数
        /// </summary>
        public UInt32 X3Respose = 0;
        /// <summary>
        /// X3错误计数
        /// </summary>
        public UInt32 X3Error = 0;
        /// <summary>
        /// Tcp请求的开始次数
        /// </summary>
        public UInt32  TcpRequest = 0;
        /// <summary>
        /// Tcp响应的开始次数
        /// </summary>
        public UInt32 TcpRespose = 0;
        /// <summary>
        /// Tcp错误计数
        /// </summary>
        public UInt32 TcpError = 0;
        /// <summary>
        /// 运行时间
        /// </summary>
        public UInt32 RunningTime = 0;
        /// <summary>
        /// X1口错误计数
        /// </summary>
        public UInt32 X1ComError = 0;
        /// <summary>
        /// X2口错误计数
        /// </summary>
        public UInt32 X2ComError = 0;
        /// <summary>
        /// X3口错误计数
        /// </summary>
        public UInt32 X3ComError = 0;
        /// <summary>
        /// PLC类型
        /// </summary>
        public String Plc_type_str;
        /// <summary>
        /// X1通信协议
        /// </summary>
        public byte X1Prot = 0;


        /// <summary>
        /// Fills the fields of the existing object that info refers to and never assigns a new one,
        /// so info must be non-null before the call. The array must reach index 0x7B, the last byte
        /// of the status marker, or indexing throws.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref B_R2003_HMIDiacrisisInfo info)
        {
            // Decimal indices 29-43 are the offsets 0x1D-0x2B from DiacrisisOffset, five bytes per
            // port in field order Auto, Brate, Data, Parity, Stop.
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
            info.X1Prot = array[0x5C];
            info.Tcp_count = array[0x5D];
            info.Modbus_count = array[0x5F];

            // Each counter is assembled low byte first, so bytes 0x10, 0x27, 0x00, 0x00 give
            // 0x2710 = 10000. The shifts produce an int that is negative when the top byte is 0x80
            // or more. The cast to UInt32, in the default unchecked context, restores the unsigned
            // value, so FF FF FF FF gives 4294967295.
            info.X1Request = (UInt32)(array[0x2C] | (array[0x2D] << 8) | (array[0x2E] << 16) | (array[0x2F] << 24));
            info.X1Respose = (UInt32)(array[0x30] | (array[0x31] << 8) | (array[0x32] << 16) | (array[0x33] << 24));
            info.X1Error = (UInt32)(array[0x34] | (array[0x35] << 8) | (array[0x36] << 16) | (array[0x37] << 24));
            
            info.X2Request = (UInt32)(array[0x38] | (array[0x39] << 8) | (array[0x3A] << 16) | (array[0x3B] << 24));
            info.X2Respose = (UInt32)(array[0x3C] | (array[0x3D] << 8) | (array[0x3E] << 16) | (array[0x3F] << 24));
            info.X2Error = (UInt32)(array[0x40] | (array[0x41] << 8) | (array[0x42] << 16) | (array[0x43] << 24));

            info.X3Request = (UInt32)(array[0x44] | (array[0x45] << 8) | (array[0x46] << 16) | (array[0x47] << 24));
            info.X3Respose = (UInt32)(array[0x48] | (array[0x49] << 8) | (array[0x4A] << 16) | (array[0x4B] << 24));
            info.X3Error = (UInt32)(array[0x4C] | (array[0x4D] << 8) | (array[0x4E] << 16) | (array[0x4F] << 24));

            info.TcpRequest = (UInt32)(array[0x50] | (array[0x51] << 8) | (array[0x52] << 16) | (array[0x53] << 24));
            info.TcpRespose = (UInt32)(array[0x54] | (array[0x55] << 8) | (array[0x56] << 16) | (array[0x57] << 24));
            info.TcpError = (UInt32)(array[0x58] | (array[0x59] << 8) | (array[0x5A] << 16) | (array[0x5B] << 24));

            info.RunningTime = (UInt32)(array[0x60] | (array[0x61] << 8) | (array[0x62] << 16) | (array[0x63] << 24));

            info.X1ComError = (UInt32)(array[0x64] | (array[0x65] << 8) | (array[0x66] << 16) | (array[0x67] << 24));
            info.X2ComError = (UInt32)(array[0x68] | (array[0x69] << 8) | (array[0x6A] << 16) | (array[0x6B] << 24));
            info.X3ComError = (UInt32)(array[0x6C] | (array[0x6D] << 8) | (array[0x6E] << 16) | (array[0x6F] << 24));


            UInt32 tmp;
            // The status marker at 0x78-0x7B is read the same little-endian way. Only the exact
            // patterns 0xEEEEEEEE and 0xCCCCCCCC give the tag-sync text and the running text.
            // Every other value, zero included, is shown as the error text.
            tmp = (UInt32)(array[0x78] | (array[0x79] << 8) | (array[0x7A] << 16) | (array[0x7B] << 24));
            if (tmp == 0xEEEEEEEE)
            {
                info.Plc_type_str = "正在同步标签...";
            }
            else if (tmp == 0xCCCCCCCC)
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
