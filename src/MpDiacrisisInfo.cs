/*
 * Decodes a fixed-layout status byte buffer into a plain object of public fields. ParseFromArray
 * reads each field from a hard-coded byte offset. It turns small code bytes into baud rates, data
 * bits, parity names, stop bits and mode names, and it builds four-byte little-endian counters.
 * The DiacrisisOffset enum lists the same offsets by name, but the parser uses literal indices, so
 * the two must be kept in step by hand. No state is shared beyond the info object the caller
 * passes in.
 */
using System.Text;
using System.Windows.Forms;

namespace PriveLix
{
    /// <summary>
    /// A mutable holder with no constructor logic: every field keeps its default (0 or null) until
    /// ParseFromArray fills it, so a fresh instance has null strings rather than empty ones.
    /// </summary>
    public class MpDiacrisisInfo
    {
        public int Plcnumber;   //plc数量
        public string Promode;  //MP HMI的模式
        public string Plctype;   //plc类型
        /// <summary>
        /// Raw byte copied as is, so any value from 0 to 255; no decoding is applied.
        /// </summary>
        public int X1_Auto;    //X1速度自动检测
        /// <summary>
        /// Baud rate in bits per second, decoded from a code byte: one of 9600, 19200, 38400,
        /// 57600, 115200 or 230400, or 0 when the code is above 5. The other Brate fields follow
        /// the same rule.
        /// </summary>
        public int X1_Brate_real;   //X1通信速度
        /// <summary>
        /// 7 or 8 after decoding, or 0 for an unrecognised code; the other Data fields work the
        /// same way.
        /// </summary>
        public int X1_Data_real;    //X1数据
        /// <summary>
        /// "None", "Even" or "Odd", or an empty string for any other code byte.
        /// </summary>
        public string X1_Parity_real;  //X1是否有校验和
        /// <summary>
        /// 1 or 2 after decoding, or 0 for any other code byte.
        /// </summary>
        public int X1_Stop_real;       //X1有几个停止位
        public int X1_Brate_hand;   //X1通信速度
        public int X1_Data_hand;    //X1数据
        public string X1_Parity_hand;  //X1是否有校验和
        public int X1_Stop_hand;       //X1有几个停止位
        public int X2_Auto;    //X2速度自动检测
        public int X2_Brate_real;   //X2通信速度
        public int X2_Data_real;    //X2数据
        public string X2_Parity_real;  //X2是否有校验和
        public int X2_Stop_real;       //X2有几个停止位
        public int X2_Brate_hand;   //X2通信速度
        public int X2_Data_hand;    //X2数据
        public string X2_Parity_hand;  //X2是否有校验和
        public int X2_Stop_hand;       //X2有几个停止位
        public int Tcp_count;       //tcpip模块数量
        public int Etlan_count;       //以太网模块数量
        public int Modbus_count;       //modbus数量
        /// <summary>
        /// Counters are 32-bit unsigned values built from four little-endian bytes, so they cover 0
        /// to 4294967295.
        /// </summary>
        public uint X1Request;       //x1请求次数
        public uint X1Respose;       //x1响应次数
        public uint X1Error;       //x1错误次数
        public uint X2Request;       //x2请求次数
        public uint X2Respose;       //x2响应次数
        public uint X2Error;       //x2错误次数
        public uint TcpRequest;       //tcpip请求次数
        public uint TcpRespose;       //tcpip响应次数
        public uint TcpError;       //tcpip错误次数
        public uint ModbusRequest;       //modbus请求次数
        public uint ModbusRespose;       //modbus响应次数
        public uint RunningTime;       //运行时间

        /// <summary>
        /// 把字节byte数组中的每一项按照MpDiacrisisInfo中的结构赋值给MpDiacrisisInfo
        /// </summary>
        /// <param name="array"></param>
        /// <param name="info"></param>
        public static void ParseFromArray(byte[] array, ref MpDiacrisisInfo info)
        {

            // The highest index read is 91, so the array must hold at least 92 bytes or an
            // IndexOutOfRangeException is thrown; info must already be an instance, because fields
            // are written on it directly. Bytes 0 to 8 are never read. The 20 bytes at indices 9
            // to 28 are decoded as UTF-8, and any zero padding bytes stay in the string as '\0'
            // characters because GetString does not trim them.
            info.Plctype = Encoding.UTF8.GetString(array, 9, 20); //plc类型

            info.X1_Auto = array[29];       //X1速度自动检测
            // Rate code table: 0 gives 9600, 1 gives 19200, 2 gives 38400, 3 gives 57600, 4 gives
            // 115200 and 5 gives 230400. For example, byte 30 = 4 gives 115200, while byte 30 = 9
            // falls to the else branch and gives 0.
            if (array[30] == 0)    //X1通信速度
            {
                info.X1_Brate_real = 9600;
            }
            else if (array[30] == 1)
            {
                info.X1_Brate_real = 19200;
            }
            else if (array[30] == 2)
            {
                info.X1_Brate_real = 38400;
            }
            else if (array[30] == 3)
            {
                info.X1_Brate_real = 57600;
            }
            else if (array[30] == 4)
            {
                info.X1_Brate_real = 115200;
            }
            else if (array[30] == 5)
            {
                info.X1_Brate_real = 230400;
            }
            else
            {
                info.X1_Brate_real = 0;
            }

            // The second X1 set starts at offset 34, four bytes after the first set (30 to 33),
            // and uses the same code tables; its rate, data, parity and stop come from 34, 35, 36
            // and 37.
            if (array[34] == 0)    //X1通信速度
            {
                info.X1_Brate_hand = 9600;
            }
            else if (array[34] == 1)
            {
                info.X1_Brate_hand = 19200;
            }
            else if (array[34] == 2)
            {
                info.X1_Brate_hand = 38400;
            }
            else if (array[34] == 3)
            {
                info.X1_Brate_hand = 57600;
            }
            else if (array[34] == 4)
            {
                info.X1_Brate_hand = 115200;
            }
            else if (array[34] == 5)
            {
                info.X1_Brate_hand = 230400;
            }
            else
            {
                info.X1_Brate_hand = 0;
            }

            // Data-bit codes: 0 means 7 bits, 1 means 8 bits, and anything else gives 0.
            if (array[31] == 0)    //X1数据
            {
                info.X1_Data_real = 7;
            }
            else if (array[31] == 1)
            {
                info.X1_Data_real = 8;
            }
            else
            {
                info.X1_Data_real = 0;
            }

            if (array[35] == 0)    //X1数据
            {
                info.X1_Data_hand = 7;
            }
            else if (array[35] == 1)
            {
                info.X1_Data_hand = 8;
            }
            else
            {
                info.X1_Data_hand = 0;
            }

            // Parity codes: 0 gives "None", 1 gives "Even", 2 gives "Odd", and any other value
            // gives an empty string.
            if (array[32] == 0)    //X1是否有校验和
            {
                info.X1_Parity_real = "None";
            }
            else if (array[32] == 1)
            {
                info.X1_Parity_real = "Even";
            }
            else if (array[32] == 2)
            {
                info.X1_Parity_real = "Odd";
            }
            else
            {
                info.X1_Parity_real = "";
            }

            if (array[36] == 0)    //X1是否有校验和
            {
                info.X1_Parity_hand = "None";
            }
            else if (array[36] == 1)
            {
                info.X1_Parity_hand = "Even";
            }
            else if (array[36] == 2)
            {
                info.X1_Parity_hand = "Odd";
            }
            else
            {
                info.X1_Parity_hand = "";
            }

            // Stop-bit codes: 0 means 1 stop bit, 1 means 2 stop bits, and anything else gives 0.
            if (array[33] == 0)    //X1有几个停止位
            {
                info.X1_Stop_real = 1;
            }
            else if (array[33] == 1)
            {
                info.X1_Stop_real = 2;
            }
            else
            {
                info.X1_Stop_real = 0;
            }

            if (array[37] == 0)    //X1有几个停止位
            {
                info.X1_Stop_hand = 1;
            }
            else if (array[37] == 1)
            {
                info.X1_Stop_hand = 2;
            }
            else
            {
                info.X1_Stop_hand = 0;
            }

            // X2 mirrors X1 nine bytes later: the auto byte is at 38, the first set at 39 to 42
            // and the second set at 43 to 46, all decoded with the same tables.
            info.X2_Auto = array[38];
            if (array[39] == 0)    //X2通信速度
            {
                info.X2_Brate_real = 9600;
            }
            else if (array[39] == 1)
            {
                info.X2_Brate_real = 19200;
            }
            else if (array[39] == 2)
            {
                info.X2_Brate_real = 38400;
            }
            else if (array[39] == 3)
            {
                info.X2_Brate_real = 57600;
            }
            else if (array[39] == 4)
            {
                info.X2_Brate_real = 115200;
            }
            else if (array[39] == 5)
            {
                info.X2_Brate_real = 230400;
            }
            else
            {
                info.X2_Brate_real = 0;
            }

            if (array[43] == 0)    //X2通信速度
            {
                info.X2_Brate_hand = 9600;
            }
            else if (array[43] == 1)
            {
                info.X2_Brate_hand = 19200;
            }
            else if (array[43] == 2)
            {
                info.X2_Brate_hand = 38400;
            }
            else if (array[43] == 3)
            {
                info.X2_Brate_hand = 57600;
            }
            else if (array[43] == 4)
            {
                info.X2_Brate_hand = 115200;
            }
            else if (array[43] == 5)
            {
                info.X2_Brate_hand = 230400;
            }
            else
            {
                info.X2_Brate_hand = 0;
            }

            if (array[40] == 0)    //X2数据
            {
                info.X2_Data_real = 7;
            }
            else if (array[40] == 1)
            {
                info.X2_Data_real = 8;
            }
            else
            {
                info.X2_Data_real = 0;
            }

            if (array[44] == 0)    //X2数据
            {
                info.X2_Data_hand = 7;
            }
            else if (array[44] == 1)
            {
                info.X2_Data_hand = 8;
            }
            else
            {
                info.X2_Data_hand = 0;
            }

            if (array[41] == 0)    //X2是否有校验和
            {
                info.X2_Parity_real = "None";
            }
            else if (array[41] == 1)
            {
                info.X2_Parity_real = "Even";
            }
            else if (array[41] == 2)
            {
                info.X2_Parity_real = "Odd";
            }
            else
            {
                info.X2_Parity_real = "";
            }

            if (array[45] == 0)    //X2是否有校验和
            {
                info.X2_Parity_hand = "None";
            }
            else if (array[45] == 1)
            {
                info.X2_Parity_hand = "Even";
            }
            else if (array[45] == 2)
            {
                info.X2_Parity_hand = "Odd";
            }
            else
            {
                info.X2_Parity_hand = "";
            }

            if (array[42] == 0)    //X2有几个停止位
            {
                info.X2_Stop_real = 1;
            }
            else if (array[42] == 1)
            {
                info.X2_Stop_real = 2;
            }
            else
            {
                info.X2_Stop_real = 0;
            }

            if (array[46] == 0)    //X2有几个停止位
            {
                info.X2_Stop_hand = 1;
            }
            else if (array[46] == 1)
            {
                info.X2_Stop_hand = 2;
            }
            else
            {
                info.X2_Stop_hand = 0;
            }

            // The mode byte is the last offset read: 0 gives "SIO_Extension", 1 gives "Memobus",
            // and anything else gives an empty string.
            if (array[91] == 0)    //MP HMI的模式
            {
                info.Promode = "SIO_Extension";
            }
            else if (array[91] == 1)
            {
                info.Promode = "Memobus";
            }
            else
            {
                info.Promode = "";
            }

            // Single-byte counts are copied raw, so each one is limited to 0 to 255.
            info.Tcp_count = array[71];       //tcpip模块数量
            info.Etlan_count = array[72];       //以太网模块数量
            info.Modbus_count = array[73];       //modbus数量
            info.Plcnumber = array[90];            //plc数量

            // Little-endian assembly: the byte at 47 is least significant and the byte at 50 most
            // significant. For example, bytes 10 27 00 00 (hex) give 0x2710 = 10000. Each counter
            // takes four consecutive bytes, which is why the X1 request, response and error
            // counters start at 47, 51 and 55.
            info.X1Request = array[47] | ((uint)(array[48] << 8)) | ((uint)(array[49] << 16)) | ((uint)(array[50] << 24));       //x1请求次数
            info.X1Respose = array[51] | ((uint)(array[52] << 8)) | ((uint)(array[53] << 16)) | ((uint)(array[54] << 24));       //x1响应次数

            info.X2Request = array[59] | ((uint)(array[60] << 8)) | ((uint)(array[61] << 16)) | ((uint)(array[62] << 24));      //x2请求次数
            info.X2Respose = array[63] | ((uint)(array[64] << 8)) | ((uint)(array[65] << 16)) | ((uint)(array[66] << 24));     //x2响应次数

            info.TcpRequest = array[74] | ((uint)(array[75] << 8)) | ((uint)(array[76] << 16)) | ((uint)(array[77] << 24));     //tcpip请求次数
            info.TcpRespose = array[78] | ((uint)(array[79] << 8)) | ((uint)(array[80] << 16)) | ((uint)(array[81] << 24));     //tcpip响应次数

            // Uses the same four-byte little-endian layout over bytes 86 to 89; this code does not
            // fix its unit.
            info.RunningTime = array[86] | ((uint)(array[87] << 8)) | ((uint)(array[88] << 16)) | ((uint)(array[89] << 24));        //运行时间

            // The error counters are read last, but each assignment is independent of the others,
            // so their order has no effect on the result.
            info.X1Error = array[55] | ((uint)(array[56] << 8)) | ((uint)(array[57] << 16)) | ((uint)(array[58] << 24));        //x1错误次数
            info.X2Error = array[67] | ((uint)(array[68] << 8)) | ((uint)(array[69] << 16)) | ((uint)(array[70] << 24));       //x2错误次数
            info.TcpError = array[82] | ((uint)(array[83] << 8)) | ((uint)(array[84] << 16)) | ((uint)(array[85] << 24));       //tcpip错误次数
        }

        /// <summary>
        /// Names the byte offset of each field in the buffer, matching the literal indices in
        /// ParseFromArray. For multi-byte fields the value is the first byte: Plctype spans 20
        /// bytes (9 to 28), and each counter spans four bytes, which is why X1Request, X1Respose
        /// and X1Error are 4 apart. Changing an offset here does not change what the parser reads.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 9,   //plc类型

            X1_Auto = 29,    //X1速度自动检测
            X1_Brate_real = 30,   //X1通信速度
            X1_Data_real = 31,    //X1数据
            X1_Parity_real = 32,  //X1是否有校验和
            X1_Stop_real = 33,       //X1有几个停止位
            X1_Brate_hand = 34,   //X1通信速度
            X1_Data_hand = 35,    //X1数据
            X1_Parity_hand = 36,  //X1是否有校验和
            X1_Stop_hand = 37,       //X1有几个停止位

            X2_Auto = 38,    //X2速度自动检测
            X2_Brate_real = 39,   //X2通信速度
            X2_Data_real = 40,    //X2数据
            X2_Parity_real = 41,  //X2是否有校验和
            X2_Stop_real = 42,        //X2有几个停止位
            X2_Brate_hand = 43,   //X2通信速度
            X2_Data_hand = 44,    //X2数据
            X2_Parity_hand = 45,  //X2是否有校验和
            X2_Stop_hand = 46,       //X2有几个停止位

            /// <summary>
            /// These cover bytes 47 to 50, 51 to 54 and 55 to 58; the X2 block repeats the same
            /// pattern starting at 59.
            /// </summary>
            X1Request = 47,      //x1请求次数
            X1Respose = 51,       //x1响应次数
            X1Error = 55,         //x1错误次数

            X2Request = 59,      //x2请求次数
            X2Respose = 63,       //x2响应次数
            X2Error = 67,         //x2错误次数

            /// <summary>
            /// Three single bytes placed between the X2 counters, which end at 70, and the TCP
            /// counters, which start at 74.
            /// </summary>
            Tcp_count = 71,       //tcpip模块数量
            Etlan_count = 72,        //以太网模块数量
            Modbus_count = 73,        //modbus数量

            TcpRequest = 74,     //tcpip请求次数
            TcpRespose = 78,      //tcpip响应次数
            TcpError = 82,        //tcpip错误次数

            /// <summary>
            /// Spans bytes 86 to 89, leaving 90 and 91 for the two single-byte fields below.
            /// </summary>
            RunningTime = 86,     //运行时间

            Plcnumber = 90,      //plc数量

            /// <summary>
            /// The highest offset read, which sets the minimum buffer length at 92 bytes.
            /// </summary>
            Promode = 91,       //MP HMI的模式

        }
    }
}
