/*
 * Holds a snapshot of a device's working state, decoded from a raw status block. ParseFromArray
 * fills an existing instance: PLC type codes become model-name text, most baud codes become rates
 * in bits per second, and a few codes are copied unchanged. Four-byte counters are assembled low
 * byte first. DiacrisisOffset gives each value's position; bytes below 9 are not read, and the
 * block must hold at least 61 bytes because X1State sits at 60.
 */
using System.Windows.Forms;
using System.Net.Sockets;

namespace PriveLix
{
    /// <summary>
    /// 系统工作情况信息
    /// </summary>
    public class fxGMDiacrisisInfo
    {

        /// <summary>
        /// Plctype_auto and X2brate_auto keep the raw code. The other brate fields hold a rate such
        /// as 19200, or 0 for an unrecognised code. The Plctype strings hold a model name or empty
        /// text, and each uint that ParseFromArray reads is a four-byte count.
        /// </summary>
        public int Plctype_auto;
        public string Plctype_hand;
        public string Plctype_real;
        public int X1brate_real;
        public int X1brate_hand;
        public int X2brate_auto;
        public int X2brate_hand;
        public int X2brate_real;
        public int Tcp_count;
        public int Mc_count;
        public int Modbus_count;
        public uint X1Request;
        public uint X1Respose;
        public uint X2Request;
        public uint X2Respose;
        public uint TcpRequest;
        public uint TcpRespose;
        public uint ModbusRequest;
        public uint ModbusRespose;
        public uint RunningTime;
        public uint X1Error;
        public uint X2Error;
        public uint TcpError;
        public byte X1State;
        /// <summary>
        /// Start offset of each value. Single-byte values sit at 9 to 13, 22 to 24, 33 to 35 and
        /// 60. Each four-byte value covers its offset and the next three bytes, which is why
        /// consecutive counters are four apart (14, 18; 25, 29; 36 to 56).
        /// </summary>
        public enum  DiacrisisOffset
        {
            Plctype_auto = 9,
            Plctype_hand = 10,
            Plctype_real = 11,
            X1brate_real = 12,
            X1brate_hand = 13,
            X1Request = 14,
            X1Respose = 18,
            X2brate_auto = 22,
            X2brate_hand = 23,
            X2brate_real = 24,
            X2Request = 25,
            X2Respose = 29,
            Tcp_count = 33,
            Mc_count = 34,
            Modbus_count = 35,
            TcpRequest = 36,
            TcpRespose = 40,
            RunningTime = 44,
            X1Error = 48,
            X2Error = 52,
            TcpError = 56,
            X1State = 60,
        }

        /// <summary>
        /// info must already refer to an object, or the first assignment throws; the method only
        /// assigns fields and never replaces the instance, so the caller's variable keeps pointing
        /// at the same object.
        /// </summary>
        public static void ParseFromArray(byte[] array,ref fxGMDiacrisisInfo info)
        {

            info.Plctype_auto = array[(int)DiacrisisOffset.Plctype_auto];
            // Codes 0, 1 and 2 name the model family; any other code gives an empty string, and
            // Plctype_real below follows the same rule.
            if (array[(int)DiacrisisOffset.Plctype_hand] == 0)
            {
                info.Plctype_hand = "FX3U/3G/3S";
            }
            else if (array[(int)DiacrisisOffset.Plctype_hand] == 1)
            {
                info.Plctype_hand = "FX1N/2N";
            }
            else if (array[(int)DiacrisisOffset.Plctype_hand] == 2)
            {
                info.Plctype_hand = "FX1S";
            }
            else
            {
                info.Plctype_hand = "";
            }
            if (array[(int)DiacrisisOffset.Plctype_real] == 0)
            {
                info.Plctype_real = "FX3U/3G/3S";
            }
            else if (array[(int)DiacrisisOffset.Plctype_real] == 1)
            {
                info.Plctype_real = "FX1N/2N";
            }
            else if (array[(int)DiacrisisOffset.Plctype_real] == 2)
            {
                info.Plctype_real = "FX1S";
            }
            else
            {
                info.Plctype_real = "";
            }
            // Maps 0 to 9600, 1 to 19200, 2 to 38400, 3 to 57600 and 4 to 115200; any other code
            // gives 0. The same ladder is repeated for X1brate_hand, X2brate_hand and
            // X2brate_real.
            if (array[(int)DiacrisisOffset.X1brate_real] == 0)
            {
                info.X1brate_real = 9600;
            }
            else if (array[(int)DiacrisisOffset.X1brate_real] == 1)
            {
                info.X1brate_real = 19200;
            }
            else if (array[(int)DiacrisisOffset.X1brate_real] == 2)
            {
                info.X1brate_real = 38400;
            }
            else if (array[(int)DiacrisisOffset.X1brate_real] == 3)
            {
                info.X1brate_real = 57600;
            }
            else if (array[(int)DiacrisisOffset.X1brate_real] == 4)
            {
                info.X1brate_real = 115200;
            }
            else
            {
                info.X1brate_real = 0;
            }
            if (array[(int)DiacrisisOffset.X1brate_hand] == 0)
            {
                info.X1brate_hand = 9600;
            }
            else if (array[(int)DiacrisisOffset.X1brate_hand] == 1)
            {
                info.X1brate_hand = 19200;
            }
            else if (array[(int)DiacrisisOffset.X1brate_hand] == 2)
            {
                info.X1brate_hand = 38400;
            }
            else if (array[(int)DiacrisisOffset.X1brate_hand] == 3)
            {
                info.X1brate_hand = 57600;
            }
            else if (array[(int)DiacrisisOffset.X1brate_hand] == 4)
            {
                info.X1brate_hand = 115200;
            }
            else
            {
                info.X1brate_hand = 0;
            }
            // Unlike the neighbouring baud fields, this code is copied as the raw byte rather than
            // converted to a rate, just as Plctype_auto was.
            info.X2brate_auto = array[(int)DiacrisisOffset.X2brate_auto];
            if (array[(int)DiacrisisOffset.X2brate_hand] == 0)
            {
                info.X2brate_hand = 9600;
            }
            else if (array[(int)DiacrisisOffset.X2brate_hand] == 1)
            {
                info.X2brate_hand = 19200;
            }
            else if (array[(int)DiacrisisOffset.X2brate_hand] == 2)
            {
                info.X2brate_hand = 38400;
            }
            else if (array[(int)DiacrisisOffset.X2brate_hand] == 3)
            {
                info.X2brate_hand = 57600;
            }
            else if (array[(int)DiacrisisOffset.X2brate_hand] == 4)
            {
                info.X2brate_hand = 115200;
            }
            else
            {
                info.X2brate_hand = 0;
            }
            if (array[(int)DiacrisisOffset.X2brate_real] == 0)
            {
                info.X2brate_real = 9600;
            }
            else if (array[(int)DiacrisisOffset.X2brate_real] == 1)
            {
                info.X2brate_real = 19200;
            }
            else if (array[(int)DiacrisisOffset.X2brate_real] == 2)
            {
                info.X2brate_real = 38400;
            }
            else if (array[(int)DiacrisisOffset.X2brate_real] == 3)
            {
                info.X2brate_real = 57600;
            }
            else if (array[(int)DiacrisisOffset.X2brate_real] == 4)
            {
                info.X2brate_real = 115200;
            }
            else
            {
                info.X2brate_real = 0;
            }
            // Connection counts are single bytes, so each lies in 0 to 255.
            info.Tcp_count =array[(int)DiacrisisOffset.Tcp_count];
            info.Mc_count = array[(int)DiacrisisOffset.Mc_count];
            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];
            info.X1State = array[(int)DiacrisisOffset.X1State];
            // Each counter is assembled low byte first from four bytes; shifts bind tighter than
            // |, so no extra parentheses are needed. Bytes 0x10,0x27,0x00,0x00 at 14 give
            // X1Request 10000. A top byte of 0x80 or more makes the int expression negative, and
            // the uint cast keeps the bit pattern, so 00 00 00 80 becomes 2147483648.
            info.X1Request = (uint)(array[(int)DiacrisisOffset.X1Request] | array[(int)DiacrisisOffset.X1Request + 1] << 8 | array[(int)DiacrisisOffset.X1Request + 2] << 16 | array[(int)DiacrisisOffset.X1Request + 3] << 24);
            info.X1Respose = (uint)(array[(int)DiacrisisOffset.X1Respose] | array[(int)DiacrisisOffset.X1Respose + 1] << 8 | array[(int)DiacrisisOffset.X1Respose + 2] << 16 | array[(int)DiacrisisOffset.X1Respose + 3] << 24);
            info.X2Request = (uint)(array[(int)DiacrisisOffset.X2Request] | array[(int)DiacrisisOffset.X2Request + 1] << 8 | array[(int)DiacrisisOffset.X2Request + 2] << 16 | array[(int)DiacrisisOffset.X2Request + 3] << 24);
            info.X2Respose = (uint)(array[(int)DiacrisisOffset.X2Respose] | array[(int)DiacrisisOffset.X2Respose + 1] << 8 | array[(int)DiacrisisOffset.X2Respose + 2] << 16 | array[(int)DiacrisisOffset.X2Respose + 3] << 24);
            info.TcpRequest = (uint)(array[(int)DiacrisisOffset.TcpRequest] | array[(int)DiacrisisOffset.TcpRequest + 1] << 8 | array[(int)DiacrisisOffset.TcpRequest + 2] << 16 | array[(int)DiacrisisOffset.TcpRequest + 3] << 24);
            info.TcpRespose = (uint)(array[(int)DiacrisisOffset.TcpRespose] | array[(int)DiacrisisOffset.TcpRespose + 1] << 8 | array[(int)DiacrisisOffset.TcpRespose + 2] << 16 | array[(int)DiacrisisOffset.TcpRespose + 3] << 24);
            info.RunningTime = (uint)(array[(int)DiacrisisOffset.RunningTime] | array[(int)DiacrisisOffset.RunningTime + 1] << 8 | array[(int)DiacrisisOffset.RunningTime + 2] << 16 | array[(int)DiacrisisOffset.RunningTime + 3] << 24);
            // The three error counters sit at 48, 52 and 56, so the last one ends at byte 59, just
            // before X1State at 60.
            info.X1Error = (uint)(array[(int)DiacrisisOffset.X1Error] | array[(int)DiacrisisOffset.X1Error + 1] << 8 | array[(int)DiacrisisOffset.X1Error + 2] << 16 | array[(int)DiacrisisOffset.X1Error + 3] << 24);
            info.X2Error = (uint)(array[(int)DiacrisisOffset.X2Error] | array[(int)DiacrisisOffset.X2Error + 1] << 8 | array[(int)DiacrisisOffset.X2Error + 2] << 16 | array[(int)DiacrisisOffset.X2Error + 3] << 24);
            info.TcpError = (uint)(array[(int)DiacrisisOffset.TcpError] | array[(int)DiacrisisOffset.TcpError + 1] << 8 | array[(int)DiacrisisOffset.TcpError + 2] << 16 | array[(int)DiacrisisOffset.TcpError + 3] << 24);
        }
    }

}
