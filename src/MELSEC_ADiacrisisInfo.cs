/*
 * Decodes a device diagnostic block into one object. Per-port line settings are single bytes, and
 * the request, response, error, running-time and link-error counters are 32-bit little-endian
 * values. ParseFromArray fills an existing instance in place, reading each field at the position
 * named in DiacrisisOffset. The block must be at least 112 bytes long, since the last counter
 * occupies bytes 108 to 111.
 */
namespace PriveLix
{
    public class MELSEC_ADiacrisisInfo
    {
        public byte X1_Auto, X1_Brate, X1_Data, X1_Parity, X1_Stop;
        public byte X2_Auto, X2_Brate, X2_Data, X2_Parity, X2_Stop;
        public byte X3_Auto, X3_Brate, X3_Data, X3_Parity, X3_Stop;
        public byte Tcp_count,Modbus_count, X1Prot, Mc_count,Tcp_dtu_count;
        /// <summary>
        /// The request, response and error counters for each serial port and for TCP are unsigned
        /// 32-bit values, each read from four consecutive bytes.
        /// </summary>
        public uint X1Request,X1Respose,X1Error;
        public uint X2Request,X2Respose,X2Error;
        public uint X3Request, X3Respose, X3Error;
        public uint TcpRequest, TcpRespose,TcpError;
        public uint RunningTime;
        public uint X1ComError,X2ComError,X3ComError;  //1,2,3口串口断线检测(单位100ms)
        /// <summary>
        /// info must already exist: its fields are overwritten one by one, and the reference itself
        /// is never reassigned. A shorter array throws partway through, leaving the fields read
        /// before the failing offset already updated.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref MELSEC_ADiacrisisInfo info)
        {
            // Single-byte fields are copied unchanged. The port settings use five bytes per port,
            // starting at 29 for X1, 34 for X2 and 39 for X3.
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
            info.Mc_count = array[(int)DiacrisisOffset.Mc_count];
            info.Tcp_dtu_count = array[(int)DiacrisisOffset.Tcp_dtu_count];
            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];
            // Assembles four bytes, low byte first: bytes 44 to 47 holding 0x10, 0x00, 0x00, 0x00
            // give X1Request = 16. A top byte of 0x80 or more makes the int expression negative,
            // and the cast to uint keeps the same bit pattern in the default unchecked context.
            info.X1Request = (uint)(array[0 + (int)DiacrisisOffset.X1Request] | array[1 + (int)DiacrisisOffset.X1Request] << 8 | array[2 + (int)DiacrisisOffset.X1Request] << 16 | array[3 + (int)DiacrisisOffset.X1Request] << 24);
            info.X1Respose = (uint)(array[0 + (int)DiacrisisOffset.X1Respose] | array[1 + (int)DiacrisisOffset.X1Respose] << 8 | array[2 + (int)DiacrisisOffset.X1Respose] << 16 | array[3 + (int)DiacrisisOffset.X1Respose] << 24);
            info.X1Error = (uint)(array[0 + (int)DiacrisisOffset.X1Error] | array[1 + (int)DiacrisisOffset.X1Error] << 8 | array[2 + (int)DiacrisisOffset.X1Error] << 16 | array[3 + (int)DiacrisisOffset.X1Error] << 24);
            //读取2口的数据
            info.X2Request = (uint)(array[0 +(int)DiacrisisOffset.X2Request]  | array[1 + (int)DiacrisisOffset.X2Request] << 8 | array[2 + (int)DiacrisisOffset.X2Request] << 16 | array[3 + (int)DiacrisisOffset.X2Request] << 24);
            info.X2Respose = (uint)(array[0 +(int)DiacrisisOffset.X2Respose]  | array[1 + (int)DiacrisisOffset.X2Respose] << 8 | array[2 + (int)DiacrisisOffset.X2Respose] << 16 | array[3 + (int)DiacrisisOffset.X2Respose] << 24);
            info.X2Error = (uint)(array[0 + (int)DiacrisisOffset.X2Error] | array[1 +(int)DiacrisisOffset.X2Error] << 8 | array[2 + (int)DiacrisisOffset.X2Error] << 16 | array[3 + (int)DiacrisisOffset.X2Error] << 24);

            info.X3Request = (uint)(array[0 + (int)DiacrisisOffset.X3Request] | array[1 +  (int)DiacrisisOffset.X3Request] << 8 | array[2 + (int)DiacrisisOffset.X3Request] << 16 | array[3 +  (int)DiacrisisOffset.X3Request] << 24);
            info.X3Respose = (uint)(array[0 + (int)DiacrisisOffset.X3Respose] | array[1 + (int)DiacrisisOffset.X3Respose] << 8 | array[2 + (int)DiacrisisOffset.X3Respose] << 16 | array[3 + (int)DiacrisisOffset.X3Respose] << 24);
            info.X3Error = (uint)(array[0 + (int)DiacrisisOffset.X3Error] | array[1 + (int)DiacrisisOffset.X3Error] << 8 | array[2 + (int)DiacrisisOffset.X3Error] << 16 | array[3 + (int)DiacrisisOffset.X3Error] << 24);
            //读取TCP的数据
            info.TcpRequest = (uint)(array[0 + (int)DiacrisisOffset.TcpRequest] | array[1 + (int)DiacrisisOffset.TcpRequest] << 8 | array[2 + (int)DiacrisisOffset.TcpRequest] << 16 | array[3 +  (int)DiacrisisOffset.TcpRequest] << 24);
            info.TcpRespose = (uint)(array[0 + (int)DiacrisisOffset.TcpRespose] | array[1 + (int)DiacrisisOffset.TcpRespose] << 8 | array[2 + (int)DiacrisisOffset.TcpRespose] << 16 | array[3 +  (int)DiacrisisOffset.TcpRespose] << 24);
            info.TcpError = (uint)(array[0 +(int)DiacrisisOffset.TcpError]  | array[1 +(int)DiacrisisOffset.TcpError]  << 8 | array[2 +(int)DiacrisisOffset.TcpError]  << 16 | array[3 +(int)DiacrisisOffset.TcpError]  << 24);

            //读取协议当前运行时间
            info.RunningTime = (uint)(array[0 + (int)DiacrisisOffset.RunningTime]| array[1 + (int)DiacrisisOffset.RunningTime] << 8 | array[2 + (int)DiacrisisOffset.RunningTime] << 16 | array[3 + (int)DiacrisisOffset.RunningTime] << 24);
            // The link-error counters follow RunningTime at four-byte steps: X1 at 100, X2 at 104
            // and X3 at 108.
            info.X1ComError = (uint)(array[0 + (int)DiacrisisOffset.X1ComError] | array[1 + (int)DiacrisisOffset.X1ComError] << 8 | array[2 + (int)DiacrisisOffset.X1ComError] << 16 | array[3 + (int)DiacrisisOffset.X1ComError] << 24);
            info.X2ComError = (uint)(array[0 + (int)DiacrisisOffset.X2ComError] | array[1 + (int)DiacrisisOffset.X2ComError] << 8 | array[2 + (int)DiacrisisOffset.X2ComError] << 16 | array[3 + (int)DiacrisisOffset.X2ComError] << 24);
            info.X3ComError = (uint)(array[0 + (int)DiacrisisOffset.X3ComError] | array[1 + (int)DiacrisisOffset.X3ComError] << 8 | array[2 + (int)DiacrisisOffset.X3ComError] << 16 | array[3 + (int)DiacrisisOffset.X3ComError] << 24);
        }
        /// <summary>
        /// The offsets are grouped by meaning rather than listed in order. Tcp_dtu_count at 28 sits
        /// just before the X1 settings, and the single-byte counts at 92 to 95 fall between the TCP
        /// error counter and RunningTime at 96.
        /// </summary>
        public enum DiacrisisOffset :int
        {
            Plctype=9, X1_Auto=29, X1_Brate=30, X1_Data=31, X1_Parity=32, X1_Stop=33,
            X2_Auto=34, X2_Brate=35, X2_Data=36, X2_Parity=37, X2_Stop=38,
            X3_Auto=39, X3_Brate=40, X3_Data=41, X3_Parity=42, X3_Stop=43,
            X1Request=44,X1Respose=48,X1Error=52,
            X2Request=56, X2Respose =60,X2Error=64,
            X3Request=68,X3Respose=72,X3Error=76,
            TcpRequest=80,TcpRespose=84,TcpError=88,
            X1Prot=92,Tcp_count=93,Mc_count=94 ,Modbus_count=95, Tcp_dtu_count=28, RunningTime=96,
            X1ComError=100,X2ComError=104,X3ComError=108,

        }
    }
}
