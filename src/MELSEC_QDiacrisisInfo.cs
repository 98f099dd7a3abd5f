/*
 * Decodes a device status image into counters and the current serial settings. The static
 * ParseFromArray fills an instance the caller already holds rather than creating one. It reads
 * single bytes for the serial settings and small counts, and four bytes, low byte first, for the
 * per-channel and TCP counters and the running time. It also reads 16 ASCII bytes for the PLC type
 * text. All offsets come from DiacrisisOffset, and the array must reach at least byte 135, the end
 * of the text field.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class MELSEC_QDiacrisisInfo
    {
        /// <summary>
        /// Byte offsets within the status image. Serial settings for the three channels sit in
        /// blocks of five from 29 to 43. From 44, each counter takes four bytes, grouped per
        /// channel as request, response, error. The communication-error counters start at 100 with
        /// the same four-byte spacing.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 9,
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
            X1ComError=100,
            X2ComError=104,
            X3ComError=108,
            Plc_type_str=120
        }

        /// <summary>
        /// Settings of the first serial channel as the image reports them, one byte each at 29 to
        /// 33; the X2 and X3 groups follow the same layout starting at 34 and 39.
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

        /// <summary>
        /// Single bytes at 93 and 95; byte 94 between them is not read.
        /// </summary>
        public byte Tcp_count;
        public byte Modbus_count;
        public byte X1Prot;

        /// <summary>
        /// Each counter is built from four bytes, with the lowest byte at the listed offset.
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

        /// <summary>
        /// Holds the sixteen decoded characters exactly as read. Zero bytes in the field stay in
        /// the string as NUL characters, since nothing trims them.
        /// </summary>
        public string Plc_type_str;


        /// <summary>
        /// info must already refer to an object, since every field is assigned through it. The
        /// method never replaces the reference, so the caller's own object is the one updated.
        /// Bytes at offsets not listed here are ignored, including offset 9.
        /// </summary>
        public static void ParseFromArray(Byte[] array, ref MELSEC_QDiacrisisInfo info)
        {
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
            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count]; 

            // Each byte is shifted into place and OR-ed together: bytes 44..47 = 10 27 00 00 give
            // 0x00002710 = 10000. A byte shifted left by 24 as an int can come out negative, as
            // with 0x80 << 24. Outside a checked context, the cast to UInt32 keeps the bit
            // pattern, giving 0x80000000.
            info.X1Request = (UInt32)array[(int)DiacrisisOffset.X1Request] |
                             (UInt32)(array[(int)DiacrisisOffset.X1Request + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.X1Request + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.X1Request + 3] << 24);

            info.X1Respose = (UInt32)array[(int)DiacrisisOffset.X1Respose] |
                             (UInt32)(array[(int)DiacrisisOffset.X1Respose + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.X1Respose + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.X1Respose + 3] << 24);

            info.X1Error = (UInt32)array[(int)DiacrisisOffset.X1Error] |
                             (UInt32)(array[(int)DiacrisisOffset.X1Error + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.X1Error + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.X1Error + 3] << 24);



            // The X2 counters repeat the X1 pattern twelve bytes later, at 56, 60 and 64.
            info.X2Request = (UInt32)array[(int)DiacrisisOffset.X2Request] |
                             (UInt32)(array[(int)DiacrisisOffset.X2Request + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.X2Request + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.X2Request + 3] << 24);

            info.X2Respose = (UInt32)array[(int)DiacrisisOffset.X2Respose] |
                             (UInt32)(array[(int)DiacrisisOffset.X2Respose + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.X2Respose + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.X2Respose + 3] << 24);

            info.X2Error = (UInt32)array[(int)DiacrisisOffset.X2Error] |
                             (UInt32)(array[(int)DiacrisisOffset.X2Error + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.X2Error + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.X2Error + 3] << 24);

            // The X3 counters follow another twelve bytes on, at 68, 72 and 76.
            info.X3Request = (UInt32)array[(int)DiacrisisOffset.X3Request] |
                             (UInt32)(array[(int)DiacrisisOffset.X3Request + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.X3Request + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.X3Request + 3] << 24);

            info.X3Respose = (UInt32)array[(int)DiacrisisOffset.X3Respose] |
                             (UInt32)(array[(int)DiacrisisOffset.X3Respose + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.X3Respose + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.X3Respose + 3] << 24);

            info.X3Error = (UInt32)array[(int)DiacrisisOffset.X3Error] |
                             (UInt32)(array[(int)DiacrisisOffset.X3Error + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.X3Error + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.X3Error + 3] << 24);

            // The TCP counters use the same pattern at 80, 84 and 88, right after the third
            // channel's block.
            info.TcpRequest = (UInt32)array[(int)DiacrisisOffset.TcpRequest] |
                             (UInt32)(array[(int)DiacrisisOffset.TcpRequest + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.TcpRequest + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.TcpRequest + 3] << 24);

            info.TcpRespose = (UInt32)array[(int)DiacrisisOffset.TcpRespose] |
                             (UInt32)(array[(int)DiacrisisOffset.TcpRespose + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.TcpRespose + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.TcpRespose + 3] << 24);


            info.TcpError = (UInt32)array[(int)DiacrisisOffset.TcpError] |
                             (UInt32)(array[(int)DiacrisisOffset.TcpError + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.TcpError + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.TcpError + 3] << 24);

            // Built the same way from bytes 96 to 99.
            info.RunningTime = (UInt32)array[(int)DiacrisisOffset.RunningTime] |
                             (UInt32)(array[(int)DiacrisisOffset.RunningTime + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.RunningTime + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.RunningTime + 3] << 24);


            // The three communication-error counters fill bytes 100 to 111; bytes 112 to 119 are
            // skipped before the text field.
            info.X1ComError = (UInt32)array[(int)DiacrisisOffset.X1ComError] |
                             (UInt32)(array[(int)DiacrisisOffset.X1ComError + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.X1ComError + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.X1ComError + 3] << 24);

            info.X2ComError = (UInt32)array[(int)DiacrisisOffset.X2ComError] |
                             (UInt32)(array[(int)DiacrisisOffset.X2ComError + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.X2ComError + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.X2ComError + 3] << 24);

            info.X3ComError = (UInt32)array[(int)DiacrisisOffset.X3ComError] |
                             (UInt32)(array[(int)DiacrisisOffset.X3ComError + 1] << 8) |
                             (UInt32)(array[(int)DiacrisisOffset.X3ComError + 2] << 16) |
                             (UInt32)(array[(int)DiacrisisOffset.X3ComError + 3] << 24);
            // Reads bytes 120 to 135 as ASCII; the standard ASCII decoder turns any byte above 127
            // into '?'.
            info.Plc_type_str = ASCIIEncoding.ASCII.GetString(array, (int)DiacrisisOffset.Plc_type_str, 16);
        }
    }
}
