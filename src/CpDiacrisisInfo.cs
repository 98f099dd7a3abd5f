/*
 * Decodes a diagnostic byte block from the device into plain fields: serial line settings for the
 * two ports X1 and X2, connection counts, traffic and error counters, and running time. The caller
 * creates a CpDiacrisisInfo and passes it with the buffer to ParseFromArray, which overwrites its
 * fields in place; nothing is allocated there, so the instance must already exist. Single-byte
 * codes become readable values (baud rate, data bits, parity name, stop bits), and 32-bit counters
 * are assembled low byte first. The buffer must hold at least 0xd4 (212) bytes because the last
 * counter ends at 0xd3; a shorter array makes the indexing throw IndexOutOfRangeException.
 */
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// Holds the decoded values; fields keep their defaults (null strings, zeros) until
    /// ParseFromArray assigns them.
    /// </summary>
    public class CpDiacrisisInfo
    {
        #region 内部类成员


        /// <summary>
        /// 偏移量 \ 枚举定义
        /// </summary>
        public enum DiacrisisOffset
        {

            /// <summary>
            /// Byte offsets of each item in the diagnostic buffer; ParseFromArray indexes with the
            /// same numbers written as literals, so a change here must be made there too. Plctype
            /// starts a 20-byte text field that runs to 0x1c, just before X1_Auto.
            /// </summary>
            Plctype = 0x09,
            X1_Auto = 0x1d,
            X1_Brate_real = 0x1e,
            X1_Data_real = 0x1f,
            X1_Parity_real = 0x20,
            X1_Stop_real = 0x21,
            X1_Brate_hand = 0x22,
            X1_Data_hand = 0x23,
            X1_Parity_hand = 0x24,
            X1_Stop_hand = 0x25,
            X2_Auto = 0x26,
            X2_Brate_real = 0x27,
            X2_Data_real = 0x28,
            X2_Parity_real = 0x29,
            X2_Stop_real = 0x2a,
            X2_Brate_hand = 0x2b,
            X2_Data_hand = 0x2c,
            X2_Parity_hand = 0x2d,
            X2_Stop_hand = 0x2e,
            X1Request = 0x2f,
            /// <summary>
            /// Each Request, Respose and Error item is a 4-byte counter, hence the steps of 4
            /// between 0x2f, 0x33, 0x37 and onward.
            /// </summary>
            X1Respose = 0x33,
            X1Error = 0x37,
            X2Request = 0x3b,
            X2Respose = 0x3f,
            X2Error = 0x43,
            /// <summary>
            /// These three counts are single bytes, so each ranges from 0 to 255.
            /// </summary>
            Tcp_count = 0x47,
            Fins_count = 0x48,
            Modbus_count = 0x49,

            TcpRequest = 0x4a,
            TcpRespose = 0x4E,
            TcpError = 0x52,

            RunningTime = 0x56,
            Nt_count = 0x5A,



            /// <summary>
            /// Written in decimal: 204 is 0xcc and 208 is 0xd0, the two counters furthest into the
            /// buffer.
            /// </summary>
            X1ComError = 204,
            X2ComError = 208
        }

        #endregion

        #region 内部变量
        /// <summary>
        /// plc型号
        /// </summary>
        public string Plctype;
        /// <summary>
        /// Filled from the single byte at 0x5a decoded as ASCII, so it is a one-character string
        /// rather than a number.
        /// </summary>
        public string Nt_count;
        public int X1_Auto;
        /// <summary>
        /// The _real fields take their value from the _real offsets and the _hand fields from the
        /// _hand offsets; both go through the same code tables.
        /// </summary>
        public int X1_Brate_real;

        public int X1_Data_real;

        /// <summary>
        /// Parity is kept as text: None, Even, Odd, or an empty string for an unknown code.
        /// </summary>
        public string X1_Parity_real;
        public int X1_Stop_real;

        public int X1_Brate_hand;

        public int X1_Data_hand;

        public string X1_Parity_hand;

        public int X1_Stop_hand;

        public int X2_Auto;
        public int X2_Brate_real;
        public int X2_Data_real;
        public string X2_Parity_real;
        public int X2_Stop_real;
        public int X2_Brate_hand;
        public int X2_Data_hand;
        public string X2_Parity_hand;

        public int X2_Stop_hand;
        /// <summary>
        /// tcp接入数量
        /// </summary>
        public int Tcp_count;
        /// <summary>
        /// UDP接入数量
        /// </summary>
        public int Fins_count;
        /// <summary>
        /// Modbus接入数量
        /// </summary>
        public int Modbus_count;

        /// <summary>
        /// sdk 请求 次数
        /// </summary>
        public uint X1Request;

        /// <summary>
        /// sdk 回复 次数
        /// </summary>
        public uint X1Respose;

        /// <summary>
        /// sdk 本身问题出现的 错误次数
        /// </summary>
        public uint X1Error;


        /// <summary>
        /// sdk 请求 次数
        /// </summary>
        public uint X2Request;

        /// <summary>
        /// sdk 回复 次数
        /// </summary>
        public uint X2Respose;

        /// <summary>
        /// sdk 本身问题出现的 错误次数
        /// </summary>
        public uint X2Error;


        /// <summary>
        /// tcp 接收数量
        /// </summary>
        public uint TcpRequest;

        /// <summary>
        /// tcp 发送数量
        /// </summary>
        public uint TcpRespose;

        /// <summary>
        /// tcp 发送错误数量
        /// </summary>
        public uint TcpError;

        /// <summary>
        /// Modbus 请求数量
        /// </summary>
        public uint ModbusRequest;

        /// <summary>
        /// Modbus 回复数量
        /// </summary>
        public uint ModbusRespose;


        /// <summary>
        /// 开机运行时间，分钟数
        /// </summary>
        public uint RunningTime;


        /// <summary>
        /// 1系跟编程\触摸屏交流的次数
        /// </summary>
        public uint X1ComError;
        /// <summary>
        /// X2系跟编程\触摸屏交流的次数
        /// </summary>
        public uint X2ComError;

        #endregion

        #region 静态方法
        /// <summary>
        /// 字节数组 转换为诊断信息
        /// </summary>
        /// <param name="array"></param>
        /// <param name="info"></param>
        public static void ParseFromArray(byte[] array, ref CpDiacrisisInfo info)
        {

            // Reads bytes 9 through 28; trailing NUL padding remains part of the string because
            // nothing trims it.
            info.Plctype = System.Text.Encoding.UTF8.GetString(array, 9, 20);

            // Auto flags are copied as raw bytes without mapping, so any value from 0 to 255
            // passes through.
            info.X1_Auto = array[0x1d];
            // Baud code table: codes 0 to 4 give 9600, 19200, 38400, 57600 and 115200, and any
            // other code yields 0; for example code 3 gives 57600 and code 7 gives 0.
            if (array[0x1e] == 0)
                info.X1_Brate_real = 9600;
            else if (array[0x1e] == 1)
                info.X1_Brate_real = 19200;
            else if (array[0x1e] == 2)
                info.X1_Brate_real = 38400;
            else if (array[0x1e] == 3)
                info.X1_Brate_real = 57600;
            else if (array[0x1e] == 4)
                info.X1_Brate_real = 115200;
            else
                info.X1_Brate_real = 0;

            // Same table, applied to the code at 0x22.
            if (array[0x22] == 0)
                info.X1_Brate_hand = 9600;
            else if (array[0x22] == 1)
                info.X1_Brate_hand = 19200;
            else if (array[0x22] == 2)
                info.X1_Brate_hand = 38400;
            else if (array[0x22] == 3)
                info.X1_Brate_hand = 57600;
            else if (array[0x22] == 4)
                info.X1_Brate_hand = 115200;
            else
                info.X1_Brate_hand = 0;



            // Data bits: code 0 means 7 bits and code 1 means 8 bits; any other code becomes 0.
            if (array[0x1f] == 0) info.X1_Data_real = 7;
            else if (array[0x1f] == 1) info.X1_Data_real = 8;
            else info.X1_Data_real = 0;


            if (array[0x23] == 0) info.X1_Data_hand = 7;
            else if (array[0x23] == 1) info.X1_Data_hand = 8;
            else info.X1_Data_hand = 0;


            // Parity codes 0, 1 and 2 map to None, Even and Odd.
            if (array[0x20] == 0) info.X1_Parity_real = "None";
            else if (array[0x20] == 1) info.X1_Parity_real = "Even";
            else if (array[0x20] == 2) info.X1_Parity_real = "Odd";
            else info.X1_Parity_real = "";

            if (array[0x24] == 0) info.X1_Parity_hand = "None";
            else if (array[0x24] == 1) info.X1_Parity_hand = "Even";
            else if (array[0x24] == 2) info.X1_Parity_hand = "Odd";
            else info.X1_Parity_hand = "";


            // Stop bits: code 0 means 1 stop bit and code 1 means 2; other codes become 0.
            if (array[0x21] == 0) info.X1_Stop_real = 1;
            else if (array[0x21] == 1) info.X1_Stop_real = 2;
            else info.X1_Stop_real = 0;

            if (array[0x25] == 0) info.X1_Stop_hand = 1;
            else if (array[0x25] == 1) info.X1_Stop_hand = 2;
            else info.X1_Stop_hand = 0;



            // The X2 block repeats the X1 decoding with every offset shifted by 9, from 0x1d to
            // 0x26 up to 0x25 to 0x2e.
            info.X2_Auto = array[0x26];
            if (array[0x27] == 0)
                info.X2_Brate_real = 9600;
            else if (array[0x27] == 1)
                info.X2_Brate_real = 19200;
            else if (array[0x27] == 2)
                info.X2_Brate_real = 38400;
            else if (array[0x27] == 3)
                info.X2_Brate_real = 57600;
            else if (array[0x27] == 4)
                info.X2_Brate_real = 115200;
            else
                info.X2_Brate_real = 0;

            if (array[0x2b] == 0)
                info.X2_Brate_hand = 9600;
            else if (array[0x2b] == 1)
                info.X2_Brate_hand = 19200;
            else if (array[0x2b] == 2)
                info.X2_Brate_hand = 38400;
            else if (array[0x2b] == 3)
                info.X2_Brate_hand = 57600;
            else if (array[0x2b] == 4)
                info.X2_Brate_hand = 115200;
            else
                info.X2_Brate_hand = 0;


            if (array[0x28] == 0) info.X2_Data_real = 7;
            else if (array[0x28] == 1) info.X2_Data_real = 8;
            else info.X2_Data_real = 0;


            if (array[0x2c] == 0) info.X2_Data_hand = 7;
            else if (array[0x2c] == 1) info.X2_Data_hand = 8;
            else info.X2_Data_hand = 0;

            if (array[0x29] == 0) info.X2_Parity_real = "None";
            else if (array[0x29] == 1) info.X2_Parity_real = "Even";
            else if (array[0x29] == 2) info.X2_Parity_real = "Odd";
            else info.X2_Parity_real = "";


            if (array[0x2d] == 0) info.X2_Parity_hand = "None";
            else if (array[0x2d] == 1) info.X2_Parity_hand = "Even";
            else if (array[0x2d] == 2) info.X2_Parity_hand = "Odd";
            else info.X2_Parity_hand = "";




            if (array[0x2a] == 0) info.X2_Stop_real = 1;
            else if (array[0x2a] == 1) info.X2_Stop_real = 2;
            else info.X2_Stop_real = 0;

            if (array[0x2e] == 0) info.X2_Stop_hand = 1;
            else if (array[0x2e] == 1) info.X2_Stop_hand = 2;
            else info.X2_Stop_hand = 0;





            // Each count is widened from a single byte into an int field.
            info.Tcp_count = array[0x47];
            info.Fins_count = array[0x48];
            info.Modbus_count = array[0x49];



            // One byte only, so this string always has length 1.
            info.Nt_count = System.Text.Encoding.ASCII.GetString(array, 0x5a, 1);

            // Four bytes are combined low byte first; bytes 0x10, 0x27, 0x00, 0x00 give 0x2710,
            // which is 10000. The upper bytes are cast to uint before shifting, so the shift by 24
            // stays in unsigned range.
            info.X1Request = array[0x2f] | (uint)array[0x30] << 8 | (uint)array[0x31] << 16 | (uint)array[0x32] << 24;
            info.X1Respose = array[0x33] | (uint)array[0x34] << 8 | (uint)array[0x35] << 16 | (uint)array[0x36] << 24;

            info.X2Request = array[0x3b] | (uint)array[0x3c] << 8 | (uint)array[0x3d] << 16 | (uint)array[0x3e] << 24;
            info.X2Respose = array[0x3f] | (uint)array[0x40] << 8 | (uint)array[0x41] << 16 | (uint)array[0x42] << 24;


            info.TcpRequest = array[0x4a] | (uint)array[0x4b] << 8 | (uint)array[0x4c] << 16 | (uint)array[0x4d] << 24;
            info.TcpRespose = array[0x4e] | (uint)array[0x4f] << 8 | (uint)array[0x50] << 16 | (uint)array[0x51] << 24;

            // Minutes since start-up as a 4-byte counter; 0x56 follows directly after the 4-byte
            // TcpError at 0x52.
            info.RunningTime = array[0x56] | (uint)array[0x57] << 8 | (uint)array[0x58] << 16 | (uint)array[0x59] << 24;

            info.X1Error = array[0x37] | (uint)array[0x38] << 8 | (uint)array[0x39] << 16 | (uint)array[0x3a] << 24;

            info.X2Error = array[0x43] | (uint)array[0x44] << 8 | (uint)array[0x45] << 16 | (uint)array[0x46] << 24;

            info.TcpError = array[0x52] | (uint)array[0x53] << 8 | (uint)array[0x54] << 16 | (uint)array[0x55] << 24;

            // These two counters occupy 0xcc to 0xd3, well past the other data, and set the
            // minimum buffer length of 212 bytes.
            info.X1ComError = array[0xcc] | (uint)array[0xcd] << 8 | (uint)array[0xce] << 16 | (uint)array[0xcf] << 24;
            info.X2ComError = array[0xd0] | (uint)array[0xd1] << 8 | (uint)array[0xd2] << 16 | (uint)array[0xd3] << 24;

        }
        #endregion
    }
}
