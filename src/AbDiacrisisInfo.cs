/*
 * Decodes a fixed-layout diagnostic reply from a device into the public fields of one object.
 * ParseFromArray reads each value at the byte offset named in DiacrisisOffset. The reply holds a
 * 20-byte UTF-8 device-type text, single-byte codes for two serial ports, single-byte connection
 * counts and station number, and 32-bit little-endian counters. The port codes are turned into
 * baud rates, data bits, parity names and stop bits. The caller passes in an instance that already
 * exists, and its fields are overwritten one by one in a fixed order.
 */
using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// 诊断信息
    /// </summary>
    public class AbDiacrisisInfo
    {
        #region 与返回收据偏移量对照
        #region enum DiacrisisOffset
        /// <summary>
        /// Offsets are byte positions counted from the start of the whole reply array. The 4-byte
        /// counters start at X1Request 47, X1Respose 51, X1Error 55, X2Request 59, X2Respose 63,
        /// X2Error 67, TcpRequest 74, TcpRespose 78, TcpError 82 and RunningTime 86. Plctype starts
        /// a 20-byte text block that covers bytes 9 to 28, and every other member is a single byte.
        /// The highest offset is Promode at 91, so a reply must be at least 92 bytes long for every
        /// read to stay in range.
        /// </summary>
        public enum DiacrisisOffset
        {
            /// <summary>
            /// 设备类型
            /// </summary>
            Plctype = 9,
            /// <summary>
            /// 串口1自动 = 1，手动 = 2
            /// </summary>
            X1_Auto = 29,
            /// <summary>
            /// 串口1实际波特率9600、19200、38400、57600、115200、230400
            /// </summary>
            X1_Brate_real = 30,
            /// <summary>
            /// 串口1实际数据位7、8
            /// </summary>
            X1_Data_real = 31,
            /// <summary>
            /// 串口1实际校验位NONE、ODD、EVEN
            /// </summary>
            X1_Parity_real = 32,
            /// <summary>
            /// 串口1实际停止位1、2
            /// </summary>
            X1_Stop_real = 33,
            /// <summary>
            /// 串口1手动波特率9600、19200、38400、57600、115200、230400
            /// </summary>
            X1_Brate_hand = 34,
            /// <summary>
            /// 串口1手动数据位7、8
            /// </summary>
            X1_Data_hand = 35,
            /// <summary>
            /// 串口1手动校验位
            /// </summary>
            X1_Parity_hand = 36,
            /// <summary>
            /// 串口1手动停止位1、2
            /// </summary>
            X1_Stop_hand = 37,
            /// <summary>
            /// 串口2自动 = 1，手动 = 2
            /// </summary>
            X2_Auto = 38,
            /// <summary>
            /// 串口2实际波特率
            /// </summary>
            X2_Brate_real = 39,
            /// <summary>
            /// 串口2实际数据位7、8
            /// </summary>
            X2_Data_real = 40,
            /// <summary>
            /// 串口2实际校验位
            /// </summary>
            X2_Parity_real = 41,
            /// <summary>
            /// 串口2实际停止位1、2
            /// </summary>
            X2_Stop_real = 42,
            /// <summary>
            /// 串口2手动波特率
            /// </summary>
            X2_Brate_hand = 43,
            /// <summary>
            /// 串口2手动数据位7、8
            /// </summary>
            X2_Data_hand = 44,
            /// <summary>
            /// 串口2手动校验位
            /// </summary>
            X2_Parity_hand = 45,
            /// <summary>
            /// 串口2手动停止位1、2
            /// </summary>
            X2_Stop_hand = 46,
            /// <summary>
            /// X1请求次数
            /// </summary>
            X1Request = 47,
            /// <summary>
            /// X1响应次数
            /// </summary>
            X1Respose = 51,
            /// <summary>
            /// X1报错次数
            /// </summary>
            X1Error = 55,
            /// <summary>
            /// X2请求次数
            /// </summary>
            X2Request = 59,
            /// <summary>
            /// X2响应次数
            /// </summary>
            X2Respose = 63,
            /// <summary>
            /// X2报错次数
            /// </summary>
            X2Error = 67,
            /// <summary>
            /// TCP连接数
            /// </summary>
            Tcp_count = 71,
            /// <summary>
            /// Etlan连接数
            /// </summary>
            Etlan_count = 72,
            /// <summary>
            /// Modbus连接数
            /// </summary>
            Modbus_count = 73,
            /// <summary>
            /// TCP请求次数
            /// </summary>
            TcpRequest = 74,
            /// <summary>
            /// TCP响应次数
            /// </summary>
            TcpRespose = 78,
            /// <summary>
            /// TCP报错次数
            /// </summary>
            TcpError = 82,
            /// <summary>
            /// 运行时间
            /// </summary>
            RunningTime = 86,
            /// <summary>
            /// 站号
            /// </summary>
            Plcnumber = 90,
            /// <summary>
            /// 协议模式
            /// </summary>
            Promode = 91,
        }
        #endregion
        #endregion
        /// <summary>
        /// 解析诊断信息
        /// </summary>
        public static void ParseFromArray(byte[] array, ref AbDiacrisisInfo info)
        {
            // Decodes bytes 9 to 28 as UTF-8 text with no trimming, so zero padding in the block
            // stays in the string as '\0' characters. This is the first field written. A null info
            // throws here before any field changes, and so does an array shorter than 29 bytes,
            // because GetString cannot read 20 bytes from offset 9. An array of 29 to 91 bytes
            // fails at a later index, after earlier fields have already been overwritten.
            info.Plctype = Encoding.UTF8.GetString(array, (int)DiacrisisOffset.Plctype, 20);
            // The port-1 mode byte is copied raw with no mapping or range check, so any value from
            // 0 to 255 can appear in the field.
            info.X1_Auto = array[(int)DiacrisisOffset.X1_Auto];
            // This is the baud-rate code table that all four rate fields use: 0→9600, 1→19200,
            // 2→38400, 3→57600, 4→115200, 5→230400. Each test re-reads the same byte. For example,
            // a byte of 4 fails the first four tests and yields 115200.
            if (array[(int)DiacrisisOffset.X1_Brate_real] == 0)
            {
                info.X1_Brate_real = 9600;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 1)
            {
                info.X1_Brate_real = 19200;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 2)
            {
                info.X1_Brate_real = 38400;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 3)
            {
                info.X1_Brate_real = 57600;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 4)
            {
                info.X1_Brate_real = 115200;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 5)
            {
                info.X1_Brate_real = 230400;
            }
            else
            {
                // Any code above 5 is stored as 0, and no rate in the table is 0, so a zero here
                // marks a code outside the table.
                info.X1_Brate_real = 0;
            }
            // The manual rate uses the same table but reads its own byte at offset 34, so the
            // actual and manual rates are decoded independently. For example, code 1 gives 19200
            // and code 9 gives 0.
            if (array[(int)DiacrisisOffset.X1_Brate_hand] == 0)
            {
                info.X1_Brate_hand = 9600;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 1)
            {
                info.X1_Brate_hand = 19200;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 2)
            {
                info.X1_Brate_hand = 38400;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 3)
            {
                info.X1_Brate_hand = 57600;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 4)
            {
                info.X1_Brate_hand = 115200;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 5)
            {
                info.X1_Brate_hand = 230400;
            }
            else
            {
                info.X1_Brate_hand = 0;
            }
            // Data-bit codes map 0→7 and 1→8. Every other code gives 0, which is not a bit count
            // and so marks an unrecognised code.
            if (array[(int)DiacrisisOffset.X1_Data_real] == 0)
            {
                info.X1_Data_real = 7;
            }
            else if (array[(int)DiacrisisOffset.X1_Data_real] == 1)
            {
                info.X1_Data_real = 8;
            }
            else
            {
                info.X1_Data_real = 0;
            }
            if (array[(int)DiacrisisOffset.X1_Data_hand] == 0)
            {
                info.X1_Data_hand = 7;
            }
            else if (array[(int)DiacrisisOffset.X1_Data_hand] == 1)
            {
                info.X1_Data_hand = 8;
            }
            else
            {
                info.X1_Data_hand = 0;
            }
            // Parity codes map 0→"None", 1→"Even" and 2→"Odd", so a byte of 1 is stored as Even.
            if (array[(int)DiacrisisOffset.X1_Parity_real] == 0)
            {
                info.X1_Parity_real = "None";
            }
            else if (array[(int)DiacrisisOffset.X1_Parity_real] == 1)
            {
                info.X1_Parity_real = "Even";
            }
            else if (array[(int)DiacrisisOffset.X1_Parity_real] == 2)
            {
                info.X1_Parity_real = "Odd";
            }
            else
            {
                // An unknown parity code gives an empty string rather than null, and every branch
                // assigns a string, so this field is never null after parsing. Callers can test
                // for "" to detect an unrecognised code.
                info.X1_Parity_real = "";
            }
            if (array[(int)DiacrisisOffset.X1_Parity_hand] == 0)
            {
                info.X1_Parity_hand = "None";
            }
            else if (array[(int)DiacrisisOffset.X1_Parity_hand] == 1)
            {
                info.X1_Parity_hand = "Even";
            }
            else if (array[(int)DiacrisisOffset.X1_Parity_hand] == 2)
            {
                info.X1_Parity_hand = "Odd";
            }
            else
            {
                info.X1_Parity_hand = "";
            }
            // Stop-bit codes map 0→1 and 1→2, so the stored value is the bit count, one more than
            // the code. Any other code becomes 0.
            if (array[(int)DiacrisisOffset.X1_Stop_real] == 0)
            {
                info.X1_Stop_real = 1;
            }
            else if (array[(int)DiacrisisOffset.X1_Stop_real] == 1)
            {
                info.X1_Stop_real = 2;
            }
            else
            {
                info.X1_Stop_real = 0;
            }
            if (array[(int)DiacrisisOffset.X1_Stop_hand] == 0)
            {
                info.X1_Stop_hand = 1;
            }
            else if (array[(int)DiacrisisOffset.X1_Stop_hand] == 1)
            {
                info.X1_Stop_hand = 2;
            }
            else
            {
                info.X1_Stop_hand = 0;
            }


            // Port 2 repeats the port-1 decoding with the same tables, and only the offsets (38 to
            // 46) differ. Any change to a table has to be made in both blocks to keep the two
            // ports consistent.
            info.X2_Auto = array[(int)DiacrisisOffset.X2_Auto];
            // Port-2 actual rate at offset 39 uses the same six-entry table. For example, code 5
            // gives 230400 and code 6 gives 0.
            if (array[(int)DiacrisisOffset.X2_Brate_real] == 0)
            {
                info.X2_Brate_real = 9600;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 1)
            {
                info.X2_Brate_real = 19200;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 2)
            {
                info.X2_Brate_real = 38400;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 3)
            {
                info.X2_Brate_real = 57600;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 4)
            {
                info.X2_Brate_real = 115200;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_real] == 5)
            {
                info.X2_Brate_real = 230400;
            }
            else
            {
                info.X2_Brate_real = 0;
            }
            if (array[(int)DiacrisisOffset.X2_Brate_hand] == 0)
            {
                info.X2_Brate_hand = 9600;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 1)
            {
                info.X2_Brate_hand = 19200;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 2)
            {
                info.X2_Brate_hand = 38400;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 3)
            {
                info.X2_Brate_hand = 57600;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 4)
            {
                info.X2_Brate_hand = 115200;
            }
            else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 5)
            {
                info.X2_Brate_hand = 230400;
            }
            else
            {
                info.X2_Brate_hand = 0;
            }
            // Port-2 data bits at offsets 40 and 44 use the same 0→7, 1→8 mapping, with 0 for any
            // other code.
            if (array[(int)DiacrisisOffset.X2_Data_real] == 0)
            {
                info.X2_Data_real = 7;
            }
            else if (array[(int)DiacrisisOffset.X2_Data_real] == 1)
            {
                info.X2_Data_real = 8;
            }
            else
            {
                info.X2_Data_real = 0;
            }
            if (array[(int)DiacrisisOffset.X2_Data_hand] == 0)
            {
                info.X2_Data_hand = 7;
            }
            else if (array[(int)DiacrisisOffset.X2_Data_hand] == 1)
            {
                info.X2_Data_hand = 8;
            }
            else
            {
                info.X2_Data_hand = 0;
            }
            // Port-2 parity at offsets 41 and 45 uses the same 0/1/2 → None/Even/Odd mapping, with
            // "" for other codes.
            if (array[(int)DiacrisisOffset.X2_Parity_real] == 0)
            {
                info.X2_Parity_real = "None";
            }
            else if (array[(int)DiacrisisOffset.X2_Parity_real] == 1)
            {
                info.X2_Parity_real = "Even";
            }
            else if (array[(int)DiacrisisOffset.X2_Parity_real] == 2)
            {
                info.X2_Parity_real = "Odd";
            }
            else
            {
                info.X2_Parity_real = "";
            }
            if (array[(int)DiacrisisOffset.X2_Parity_hand] == 0)
            {
                info.X2_Parity_hand = "None";
            }
            else if (array[(int)DiacrisisOffset.X2_Parity_hand] == 1)
            {
                info.X2_Parity_hand = "Even";
            }
            else if (array[(int)DiacrisisOffset.X2_Parity_hand] == 2)
            {
                info.X2_Parity_hand = "Odd";
            }
            else
            {
                info.X2_Parity_hand = "";
            }
            // Port-2 stop bits at offsets 42 and 46 map 0→1 and 1→2, with 0 for any other code.
            if (array[(int)DiacrisisOffset.X2_Stop_real] == 0)
            {
                info.X2_Stop_real = 1;
            }
            else if (array[(int)DiacrisisOffset.X2_Stop_real] == 1)
            {
                info.X2_Stop_real = 2;
            }
            else
            {
                info.X2_Stop_real = 0;
            }
            if (array[(int)DiacrisisOffset.X2_Stop_hand] == 0)
            {
                info.X2_Stop_hand = 1;
            }
            else if (array[(int)DiacrisisOffset.X2_Stop_hand] == 1)
            {
                info.X2_Stop_hand = 2;
            }
            else
            {
                info.X2_Stop_hand = 0;
            }
            // The protocol-mode byte at offset 91 is the last byte in the layout, yet it is
            // decoded before the counts and counters, so fields are not read in offset order. 0
            // gives "CRC", 1 gives "BCC" and any other code gives "".
            if (array[(int)DiacrisisOffset.Promode] == 0)
            {
                info.Promode = "CRC";
            }
            else if (array[(int)DiacrisisOffset.Promode] == 1)
            {
                info.Promode = "BCC";
            }
            else
            {
                info.Promode = "";
            }

            // The three connection counts are single bytes at offsets 71, 72 and 73, so each
            // ranges only from 0 to 255 even though the fields are Int32.
            info.Tcp_count = array[(int)DiacrisisOffset.Tcp_count];
            info.Etlan_count = array[(int)DiacrisisOffset.Etlan_count];
            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];

            // The station number is one byte at offset 90, so it also ranges only from 0 to 255.
            info.Plcnumber = array[(int)DiacrisisOffset.Plcnumber];

            // Builds a 32-bit little-endian value from four consecutive bytes, with the byte at
            // the named offset as the least significant. Shifts bind tighter than |, so each byte
            // is moved into place before the four are combined. Example: bytes 10 27 00 00 (hex)
            // give 0x00002710, which is 10000.
            info.X1Request = (uint)(array[(int)DiacrisisOffset.X1Request] | array[(int)DiacrisisOffset.X1Request + 1] << 8 
                | array[(int)DiacrisisOffset.X1Request + 2] << 16 | array[(int)DiacrisisOffset.X1Request + 3] << 24);
            // The combined expression is computed as int. When the top byte is 0x80 or more, that
            // int is negative, and the cast to uint reinterprets its bits in the default unchecked
            // context. For example, bytes FF FF FF FF become 4294967295 rather than raising an
            // error.
            info.X1Respose = (uint)(array[(int)DiacrisisOffset.X1Respose] | array[(int)DiacrisisOffset.X1Respose + 1] << 8
                | array[(int)DiacrisisOffset.X1Respose + 2] << 16 | array[(int)DiacrisisOffset.X1Respose + 3] << 24);
            info.X2Request = (uint)(array[(int)DiacrisisOffset.X2Request] | array[(int)DiacrisisOffset.X2Request + 1] << 8
                | array[(int)DiacrisisOffset.X2Request + 2] << 16 | array[(int)DiacrisisOffset.X2Request + 3] << 24);
            info.X2Respose = (uint)(array[(int)DiacrisisOffset.X2Respose] | array[(int)DiacrisisOffset.X2Respose + 1] << 8
                | array[(int)DiacrisisOffset.X2Respose + 2] << 16 | array[(int)DiacrisisOffset.X2Respose + 3] << 24);
            // The TCP request and response counters occupy bytes 74 to 77 and 78 to 81, directly
            // after the three single-byte connection counts.
            info.TcpRequest = (uint)(array[(int)DiacrisisOffset.TcpRequest] | array[(int)DiacrisisOffset.TcpRequest + 1] << 8
                | array[(int)DiacrisisOffset.TcpRequest + 2] << 16 | array[(int)DiacrisisOffset.TcpRequest + 3] << 24);
            info.TcpRespose = (uint)(array[(int)DiacrisisOffset.TcpRespose] | array[(int)DiacrisisOffset.TcpRespose + 1] << 8
                | array[(int)DiacrisisOffset.TcpRespose + 2] << 16 | array[(int)DiacrisisOffset.TcpRespose + 3] << 24);
            // RunningTime uses the same 4-byte little-endian form at bytes 86 to 89. The raw count
            // is stored as it is, with no scaling or unit conversion.
            info.RunningTime = (uint)(array[(int)DiacrisisOffset.RunningTime] | array[(int)DiacrisisOffset.RunningTime + 1] << 8
                | array[(int)DiacrisisOffset.RunningTime + 2] << 16 | array[(int)DiacrisisOffset.RunningTime + 3] << 24);

            // The three error counters are decoded last but use the same layout. X1Error spans
            // bytes 55 to 58, X2Error 67 to 70 and TcpError 82 to 85, and each sits directly after
            // the matching response counter.
            info.X1Error = (uint)(array[(int)DiacrisisOffset.X1Error] | array[(int)DiacrisisOffset.X1Error + 1] << 8
                | array[(int)DiacrisisOffset.X1Error + 2] << 16 | array[(int)DiacrisisOffset.X1Error + 3] << 24);
            info.X2Error = (uint)(array[(int)DiacrisisOffset.X2Error] | array[(int)DiacrisisOffset.X2Error + 1] << 8
                | array[(int)DiacrisisOffset.X2Error + 2] << 16 | array[(int)DiacrisisOffset.X2Error + 3] << 24);
            info.TcpError = (uint)(array[(int)DiacrisisOffset.TcpError] | array[(int)DiacrisisOffset.TcpError + 1] << 8
                | array[(int)DiacrisisOffset.TcpError + 2] << 16 | array[(int)DiacrisisOffset.TcpError + 3] << 24);
        }

        /// <summary>
        /// 站号
        /// </summary>
        public Int32 Plcnumber;
        /// <summary>
        /// 协议模式
        /// </summary>
        public String Promode;
        /// <summary>
        /// 设备类型
        /// </summary>
        public String Plctype;
        /// <summary>
        /// 串口1自动 = 1，手动 = 2
        /// </summary>
        public Int32 X1_Auto;
        /// <summary>
        /// 串口1实际波特率
        /// </summary>
        public Int32 X1_Brate_real;
        /// <summary>
        /// 串口1实际数据位7、8
        /// </summary>
        public Int32 X1_Data_real;
        /// <summary>
        /// 串口1实际校验位
        /// </summary>
        public String X1_Parity_real;
        /// <summary>
        /// 串口1实际停止位1、2
        /// </summary>
        public Int32 X1_Stop_real;
        /// <summary>
        /// 串口1手动波特率
        /// </summary>
        public Int32 X1_Brate_hand;
        /// <summary>
        /// 串口1手动数据位7、8
        /// </summary>
        public Int32 X1_Data_hand;
        /// <summary>
        /// 串口1手动校验位
        /// </summary>
        public String X1_Parity_hand;
        /// <summary>
        /// 串口1手动停止位1、2
        /// </summary>
        public Int32 X1_Stop_hand;
        /// <summary>
        /// 串口2自动 = 1，手动 = 2
        /// </summary>
        public Int32 X2_Auto;
        /// <summary>
        /// 串口2实际波特率
        /// </summary>
        public Int32 X2_Brate_real;
        /// <summary>
        /// 串口2实际数据位7、8
        /// </summary>
        public Int32 X2_Data_real;
        /// <summary>
        /// 串口2实际校验位
        /// </summary>
        public String X2_Parity_real;
        /// <summary>
        /// 串口2实际停止位1、2
        /// </summary>
        public Int32 X2_Stop_real;
        /// <summary>
        /// 串口2手动波特率
        /// </summary>
        public Int32 X2_Brate_hand;
        /// <summary>
        /// 串口2手动数据位7、8
        /// </summary>
        public Int32 X2_Data_hand;
        /// <summary>
        /// 串口2手动校验位
        /// </summary>
        public String X2_Parity_hand;
        /// <summary>
        /// 串口2手动停止位1、2
        /// </summary>
        public Int32 X2_Stop_hand;
        /// <summary>
        /// TCP连接数
        /// </summary>
        public Int32 Tcp_count;
        /// <summary>
        /// Etlan连接数
        /// </summary>
        public Int32 Etlan_count;
        /// <summary>
        /// Modbus连接数
        /// </summary>
        public Int32 Modbus_count;
        /// <summary>
        /// X1请求次数
        /// </summary>
        public UInt32 X1Request;
        /// <summary>
        /// X1响应次数
        /// </summary>
        public UInt32 X1Respose;
        /// <summary>
        /// X1报错次数
        /// </summary>
        public UInt32 X1Error;
        /// <summary>
        /// X2请求次数
        /// </summary>
        public UInt32 X2Request;
        /// <summary>
        /// X2响应次数
        /// </summary>
        public UInt32 X2Respose;
        /// <summary>
        /// X2报错次数
        /// </summary>
        public UInt32 X2Error;
        /// <summary>
        /// TCP请求次数
        /// </summary>
        public UInt32 TcpRequest;
        /// <summary>
        /// TCP响应次数
        /// </summary>
        public UInt32 TcpRespose;
        /// <summary>
        /// TCP报错次数
        /// </summary>
        public UInt32 TcpError;
        public UInt32 ModbusRequest;
        public UInt32 ModbusRespose;
        /// <summary>
        /// 运行时间
        /// </summary>
        public UInt32 RunningTime;
    }
}
