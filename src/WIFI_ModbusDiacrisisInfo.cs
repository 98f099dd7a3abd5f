/*
 * Decodes a diagnostic status block into a WIFI_ModbusDiacrisisInfo. Each of the X1, X2 and X3
 * groups has five one-byte line settings. There are also request, response and error counters, a
 * running time and communication-error counts, all held as 32-bit values. ParseFromArray fills an
 * instance the caller already owns, and DiacrisisOffset names the same positions that the parser
 * reads as literal numbers.
 */
using System.Net.Sockets;
using System.Windows.Forms;

namespace PriveLix
{
    public class WIFI_ModbusDiacrisisInfo
    {
        /// <summary>
        /// Offsets within the diagnostic block. Each counter entry is four bytes wide, which is why
        /// consecutive counter offsets step by 4 from 0x2C to 0x58 and from 0x60 to 0x6C.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 0x9,

            X1_Auto = 0x1d,
            X1_Brate = 0x1e,
            X1_Data = 0x1f,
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
            X3_Parity = 0x2a,
            X3_Stop = 0x2b,

            X1Request = 0x2c,
            X1Respose = 0x30,
            X1Error = 0x34,
            
            X2Request = 0x38,
            X2Respose = 0x3c,
            X2Error = 0x40,

            X3Request = 0x44,
            X3Respose = 0x48,
            X3Error = 0x4c,

            TcpRequest = 0x50,
            TcpRespose = 0x54,
            TcpError = 0x58,

            X1Prot = 0x5c,
            Tcp_count = 0x5d,
            Modbus_count = 0x5f,
            RunningTime = 0x60,
            X1ComError = 0x64,
            X2ComError = 0x68,
            X3ComError = 0x6c
        }

        /// <summary>
        /// Each group's five settings sit at consecutive offsets, X1 from 0x1D, X2 from 0x22 and X3
        /// from 0x27.
        /// </summary>
        public byte X1_Auto = 0;
        public byte X1_Brate = 0;
        public byte X1_Data = 0;
        public byte X1_Parity = 0;
        public byte X1_Stop = 0;

        public byte X2_Auto = 0;
        public byte X2_Brate = 0;
        public byte X2_Data = 0;
        public byte X2_Parity = 0;
        public byte X2_Stop = 0;

        public byte X3_Auto = 0;
        public byte X3_Brate = 0;
        public byte X3_Data = 0;
        public byte X3_Parity = 0;
        public byte X3_Stop = 0;

        public byte Tcp_count = 0;
        public byte Modbus_count = 0;
        public byte X1Prot = 0;	//上一次请求的http端口 0 为TCP 1为uart1

        public uint X1Request = 0;
        public uint X1Respose = 0;
        public uint X1Error = 0;

        public uint X2Request = 0;
        public uint X2Respose = 0;
        public uint X2Error = 0;

        public uint X3Request = 0;
        public uint X3Respose = 0;
        public uint X3Error = 0;

        public uint TcpRequest = 0;
        public uint TcpRespose = 0;
        public uint TcpError = 0;

        public uint RunningTime = 0;

        public uint X1ComError = 0;
        public uint X2ComError = 0;
        public uint X3ComError = 0;

        /// <summary>
        /// Overwrites fields of the passed instance, which must not be null; the method never
        /// replaces the object itself, so ref is not needed for the caller to see the results. The
        /// array needs at least 0x70 (112) bytes, because the last counter ends at 0x6F.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref WIFI_ModbusDiacrisisInfo info)
        {
            // Single-byte values are copied as they are, with no range checks.
            info.X1_Auto = array[0x1d];
            info.X1_Brate = array[0x1e];
            info.X1_Data = array[0x1f];
            info.X1_Parity = array[0x20];
            info.X1_Stop = array[0x21];

            info.X2_Auto = array[0x22];
            info.X2_Brate = array[0x23];
            info.X2_Data = array[0x24];
            info.X2_Parity = array[0x25];
            info.X2_Stop = array[0x26];

            info.X3_Auto = array[0x27];
            info.X3_Brate = array[0x28];
            info.X3_Data = array[0x29];
            info.X3_Parity = array[0x2a];
            info.X3_Stop = array[0x2b];

            info.X1Prot = array[0x5C];
            info.Tcp_count = array[0x5d];
            info.Modbus_count = array[0x5f];

            // Each 32-bit value is assembled low byte first. For example, bytes 10 27 00 00 at
            // 0x2C to 0x2F give 0x2710, which is 10000. The shifts happen in int, and the cast to
            // uint keeps the bit pattern, so a top byte of 0x80 or more still yields the correct
            // value above 2147483647.
            info.X1Request = array[0x2c + 0] | (uint)(array[0x2c + 1] << 8) | (uint)(array[0x2c + 2] << 16) | (uint)(array[0x2c + 3] << 24);
            info.X1Respose = array[0x30 + 0] | (uint)(array[0x30 + 1] << 8) | (uint)(array[0x30 + 2] << 16) | (uint)(array[0x30 + 3] << 24);
            info.X1Error = array[0x34 + 0] | (uint)(array[0x34 + 1] << 8) | (uint)(array[0x34 + 2] << 16) | (uint)(array[0x34 + 3] << 24);

            info.X2Request = array[0x38 + 0] | (uint)(array[0x38 + 1] << 8) | (uint)(array[0x38 + 2] << 16) | (uint)(array[0x38 + 3] << 24);
            info.X2Respose = array[0x3c + 0] | (uint)(array[0x3c + 1] << 8) | (uint)(array[0x3c + 2] << 16) | (uint)(array[0x3c + 3] << 24);
            info.X2Error = array[0x40 + 0] | (uint)(array[0x40 + 1] << 8) | (uint)(array[0x40 + 2] << 16) | (uint)(array[0x40 + 3] << 24);

            info.X3Request = array[0x44 + 0] | (uint)(array[0x44 + 1] << 8) | (uint)(array[0x44 + 2] << 16) | (uint)(array[0x44 + 3] << 24);
            info.X3Respose = array[0x48 + 0] | (uint)(array[0x48 + 1] << 8) | (uint)(array[0x48 + 2] << 16) | (uint)(array[0x48 + 3] << 24);
            info.X3Error = array[0x4c + 0] | (uint)(array[0x4c + 1] << 8) | (uint)(array[0x4c + 2] << 16) | (uint)(array[0x4c + 3] << 24);

            info.TcpRequest = array[0x50 + 0] | (uint)(array[0x50 + 1] << 8) | (uint)(array[0x50 + 2] << 16) | (uint)(array[0x50 + 3] << 24);
            info.TcpRespose = array[0x54 + 0] | (uint)(array[0x54 + 1] << 8) | (uint)(array[0x54 + 2] << 16) | (uint)(array[0x54 + 3] << 24);
            info.TcpError = array[0x58 + 0] | (uint)(array[0x58 + 1] << 8) | (uint)(array[0x58 + 2] << 16) | (uint)(array[0x58 + 3] << 24);

            // RunningTime and the three communication-error counts use the same four-byte,
            // low-byte-first layout.
            info.RunningTime = array[0x60 + 0] | (uint)(array[0x60 + 1] << 8) | (uint)(array[0x60 + 2] << 16) | (uint)(array[0x60 + 3] << 24);
            info.X1ComError = array[0x64 + 0] | (uint)(array[0x64 + 1] << 8) | (uint)(array[0x64 + 2] << 16) | (uint)(array[0x64 + 3] << 24);
            info.X2ComError = array[0x68 + 0] | (uint)(array[0x68 + 1] << 8) | (uint)(array[0x68 + 2] << 16) | (uint)(array[0x68 + 3] << 24);
            info.X3ComError = array[0x6c + 0] | (uint)(array[0x6c + 1] << 8) | (uint)(array[0x6c + 2] << 16) | (uint)(array[0x6c + 3] << 24);
        }
    };
}
