/*
 * Decodes a diagnostic status block from the device into an existing HWPLCDiacrisisInfo. It covers
 * per-port serial settings stored as single bytes, and request, response and error counters plus a
 * running time stored as 32-bit little-endian values. Nothing is encoded back; the class only
 * reads. The highest index read is 111, so the block must hold at least 112 bytes.
 */
namespace PriveLix
{
    //调试信息对象
    public class HWPLCDiacrisisInfo
    {
        /// <summary>
        /// Byte offsets within the diagnostic block. Each four-byte counter starts at its listed
        /// offset, and the parser reads those counters by literal indices equal to these values, so
        /// edits must be made in both places.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 9,
            X1_Auto = 29,
            X1_Brate = 30, X1_Data = 31, X1_Parity = 32, X1_Stop = 33,
            X2_Auto = 34,
            X2_Brate = 35, X2_Data = 36, X2_Parity = 37, X2_Stop = 38,
            X3_Auto = 39,
            X3_Brate = 40, X3_Data = 41, X3_Parity = 42, X3_Stop = 43,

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
            Tcp_count = 93,
            Modbus_count = 95,

            RunningTime = 96,

            X1ComError = 100,
            X2ComError = 104,
            X3ComError = 108,

        }
        public byte X1_Auto;

        public byte X1_Brate, X1_Data, X1_Parity, X1_Stop, X2_Auto;
        public byte X2_Brate, X2_Data, X2_Parity, X2_Stop, X3_Auto;
        public byte X3_Brate, X3_Data, X3_Parity, X3_Stop;

        public byte Tcp_count, Modbus_count;

        public byte X1Prot;

        /// <summary>
        /// Unsigned 32-bit counters filled from four consecutive bytes each; they are read fresh on
        /// every parse, not accumulated here.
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

        public uint X1ComError;
        public uint X2ComError;
        public uint X3ComError;


        /// <summary>
        /// Only assigns fields on the given instance and never replaces it, so info must already be
        /// non-null; the caller's object is updated in place. Fields are overwritten on every call
        /// and no range checks are done.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref HWPLCDiacrisisInfo info)
        {
            info.X1_Auto = array[(int)DiacrisisOffset.X1_Auto];
            //X1数据
            info.X1_Brate = array[(int)DiacrisisOffset.X1_Brate];
            info.X1_Data = array[(int)DiacrisisOffset.X1_Data];
            info.X1_Parity = array[(int)DiacrisisOffset.X1_Parity];
            info.X1_Stop = array[(int)DiacrisisOffset.X1_Stop];

            info.X2_Auto = array[(int)DiacrisisOffset.X2_Auto];
            //X2数据
            info.X2_Brate = array[(int)DiacrisisOffset.X2_Brate];
            info.X2_Data = array[(int)DiacrisisOffset.X2_Data];
            info.X2_Parity = array[(int)DiacrisisOffset.X2_Parity];
            info.X2_Stop = array[(int)DiacrisisOffset.X2_Stop];

            info.X3_Auto = array[(int)DiacrisisOffset.X3_Auto];
            //X3数据
            info.X3_Brate = array[(int)DiacrisisOffset.X3_Brate];
            info.X3_Data = array[(int)DiacrisisOffset.X3_Data];
            info.X3_Parity = array[(int)DiacrisisOffset.X3_Parity];
            info.X3_Stop = array[(int)DiacrisisOffset.X3_Stop];

            info.X1Prot = array[(int)DiacrisisOffset.X1Prot];

            info.Tcp_count = array[(int)DiacrisisOffset.Tcp_count];
            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];

            // Assembled low byte first. For example, bytes 0x10,0x27,0x00,0x00 at 44..47 give
            // 0x2710 = 10000. A top byte of 0x80 or more makes the shifted int negative, and the
            // uint cast turns it back into the full unsigned value.
            info.X1Request = (uint)(array[44] | (array[45] << 8) | (array[46] << 16) | (array[47] << 24));
            info.X1Respose = (uint)(array[48] | (array[49] << 8) | (array[50] << 16) | (array[51] << 24));
            info.X1Error = (uint)(array[52] | (array[53] << 8) | (array[54] << 16) | (array[55] << 24));

            info.X2Request = (uint)(array[56] | (array[57] << 8) | (array[58] << 16) | (array[59] << 24));
            info.X2Respose = (uint)(array[60] | (array[61] << 8) | (array[62] << 16) | (array[63] << 24));
            info.X2Error = (uint)(array[64] | (array[65] << 8) | (array[66] << 16) | (array[67] << 24));

            info.X3Request = (uint)(array[68] | (array[69] << 8) | (array[70] << 16) | (array[71] << 24));
            info.X3Respose = (uint)(array[72] | (array[73] << 8) | (array[74] << 16) | (array[75] << 24));
            info.X3Error = (uint)(array[76] | (array[77] << 8) | (array[78] << 16) | (array[79] << 24));

            info.TcpRequest = (uint)(array[80] | (array[81] << 8) | (array[82] << 16) | (array[83] << 24));
            info.TcpRespose = (uint)(array[84] | (array[85] << 8) | (array[86] << 16) | (array[87] << 24));
            info.TcpError = (uint)(array[88] | (array[89] << 8) | (array[90] << 16) | (array[91] << 24));
            info.RunningTime = (uint)(array[96] | (array[97] << 8) | (array[98] << 16) | (array[99] << 24));
            info.X1ComError = (uint)(array[100] | (array[101] << 8) | (array[102] << 16) | (array[103] << 24));
            info.X2ComError = (uint)(array[104] | (array[105] << 8) | (array[106] << 16) | (array[107] << 24));
            info.X3ComError = (uint)(array[108] | (array[109] << 8) | (array[110] << 16) | (array[111] << 24));
        }
    }
}
