/*
 * Decodes a status block from the device into readable values held in an existing
 * LsgDiacrisisInfo. Its single static method reads fixed offsets from DiacrisisOffset. These cover
 * a 20-byte text field, coded bytes that switches turn into baud rates, bit counts, stop bits,
 * parity names and mode labels, raw one-byte counts, and 4-byte little-endian counters. Codes
 * outside the known sets become 0 or an empty string instead of raising an error, so different
 * unknown codes look the same after parsing.
 */
using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// Fields hold decoded values, except the Auto bytes, Plcnumber, the one-byte counts and the
    /// 32-bit counters, which are copied as read.
    /// </summary>
    public class LsgDiacrisisInfo
    {
        /// <summary>
        /// Members without a value take the previous one plus one, so the serial settings run from
        /// X1_Auto at 29 to X2_Stop_hand at 46, and X1Request falls at 47. From there the explicit
        /// values step by 4 for each 32-bit counter. The highest offset read is Promode at 92, so
        /// the array needs at least 93 bytes or indexing throws.
        /// </summary>
        public enum DiacrisisOffset
        {
            /// <summary>
            /// The type text spans offsets 9 to 28, ending just before X1_Auto.
            /// </summary>
            Plctype = 9,
            X1_Auto = 29,
            X1_Brate_real,
            X1_Data_real,
            X1_Parity_real,
            X1_Stop_real,
            X1_Brate_hand,
            X1_Data_hand,
            X1_Parity_hand,
            X1_Stop_hand,
            X2_Auto,
            X2_Brate_real,
            X2_Data_real,
            X2_Parity_real,
            X2_Stop_real,
            X2_Brate_hand,
            X2_Data_hand,
            X2_Parity_hand,
            X2_Stop_hand,
            X1Request,
            /// <summary>
            /// X1Request (47), X1Respose (51) and X1Error (55) are followed by the X2 counters at
            /// 59, 63 and 67, with no gaps.
            /// </summary>
            X1Respose = 51,
            X1Error = 55,
            X2Request = 59,
            X2Respose = 63,
            X2Error = 67,
            /// <summary>
            /// Three single-byte counts sit between the serial counters, which end at 70, and the
            /// TCP counters, which start at 74.
            /// </summary>
            Tcp_count = 71,
            Etlan_count = 72,
            Modbus_count = 73,
            TcpRequest = 74,
            TcpRespose = 78,
            TcpError = 82,
            /// <summary>
            /// RunningTime spans 86 to 89, which leaves 90 to 92 for the one-byte PLC fields.
            /// </summary>
            RunningTime = 86,
            Plcnumber = 90,
            Plcmode = 91,
            Promode = 92,
        }
        public int Plcnumber;
        public string Plcmode;
        public string Promode;
        public string Plctype;
        public int X1_Auto;
        public int X1_Brate_real;
        public int X1_Data_real;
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
        public int Tcp_count;
        public int Etlan_count;
        public int Modbus_count;
        public UInt32 X1Request;
        public UInt32 X1Respose;
        public UInt32 X1Error;
        public UInt32 X2Request;
        public UInt32 X2Respose;
        public UInt32 X2Error;
        public UInt32 TcpRequest;
        public UInt32 TcpRespose;
        public UInt32 TcpError;
        public UInt32 ModbusRequest;
        public UInt32 ModbusRespose;
        public UInt32 RunningTime;

        /// <summary>
        /// info must already reference an instance, because the method only writes into its fields
        /// and never replaces the reference. No byte is validated, and the order of the reads below
        /// has no effect since each read uses its own offset.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref LsgDiacrisisInfo info)
        {
            // All 20 bytes are decoded as UTF-8 without trimming, so zero padding in the block
            // stays in the string as NUL characters.
            info.Plctype = System.Text.Encoding.UTF8.GetString(array, (int)DiacrisisOffset.Plctype, 20);
            // The Auto byte is copied unchanged, with no code translation.
            info.X1_Auto = array[(int)DiacrisisOffset.X1_Auto];

            // Codes 0 to 5 pick a rate from 9600 up to 230400, each step doubling except 38400 to
            // 57600. For example, a byte of 3 gives 57600, and any other code leaves 0.
            switch (array[(int)DiacrisisOffset.X1_Brate_real])
            {
                case 0:
                    info.X1_Brate_real = 9600;
                    break;
                case 1:
                    info.X1_Brate_real = 19200;
                    break;
                case 2:
                    info.X1_Brate_real = 38400;
                    break;
                case 3:
                    info.X1_Brate_real = 57600;
                    break;
                case 4:
                    info.X1_Brate_real = 115200;
                    break;
                case 5:
                    info.X1_Brate_real = 230400;
                    break;
                default:
                    info.X1_Brate_real = 0;
                    break;

            }
            // The hand rate uses the same table as the real rate, read from offset 34 instead of
            // 30.
            switch (array[(int)DiacrisisOffset.X1_Brate_hand])
            {
                case 0:
                    info.X1_Brate_hand = 9600;
                    break;
                case 1:
                    info.X1_Brate_hand = 19200;
                    break;
                case 2:
                    info.X1_Brate_hand = 38400;
                    break;
                case 3:
                    info.X1_Brate_hand = 57600;
                    break;
                case 4:
                    info.X1_Brate_hand = 115200;
                    break;
                case 5:
                    info.X1_Brate_hand = 230400;
                    break;
                default:
                    info.X1_Brate_hand = 0;
                    break;

            }
            // Only codes 0 and 1 are known, giving 7 or 8 data bits, so a stored 0 marks an
            // unknown code rather than a bit count.
            switch (array[(int)DiacrisisOffset.X1_Data_real])
            {
                case 0:
                    info.X1_Data_real = 7;
                    break;
                case 1:
                    info.X1_Data_real = 8;
                    break;
                default:
                    info.X1_Data_real = 0;
                    break;
            }
            switch (array[(int)DiacrisisOffset.X1_Data_hand])
            {
                case 0:
                    info.X1_Data_hand = 7;
                    break;
                case 1:
                    info.X1_Data_hand = 8;
                    break;
                default:
                    info.X1_Data_hand = 0;
                    break;
            }

            // Parity codes 0, 1 and 2 map to None, Even and Odd, and any other code gives an empty
            // string.
            switch (array[(int)DiacrisisOffset.X1_Parity_real])
            {
                case 0:
                    info.X1_Parity_real = "None";
                    break;
                case 1:
                    info.X1_Parity_real = "Even";
                    break;
                case 2:
                    info.X1_Parity_real = "Odd";
                    break;
                default:
                    info.X1_Parity_real = "";
                    break;
            }
            switch (array[(int)DiacrisisOffset.X1_Parity_hand])
            {
                case 0:
                    info.X1_Parity_hand = "None";
                    break;
                case 1:
                    info.X1_Parity_hand = "Even";
                    break;
                case 2:
                    info.X1_Parity_hand = "Odd";
                    break;
                default:
                    info.X1_Parity_hand = "";
                    break;
            }

            // Code 0 means one stop bit and 1 means two, so the stored value is the code plus one;
            // other codes give 0.
            switch (array[(int)DiacrisisOffset.X1_Stop_real])
            {
                case 0:
                    info.X1_Stop_real = 1;
                    break;
                case 1:
                    info.X1_Stop_real = 2;
                    break;
                default:
                    info.X1_Stop_real = 0;
                    break;
            }
            switch (array[(int)DiacrisisOffset.X1_Stop_hand])
            {
                case 0:
                    info.X1_Stop_hand = 1;
                    break;
                case 1:
                    info.X1_Stop_hand = 2;
                    break;
                default:
                    info.X1_Stop_hand = 0;
                    break;
            }

            // The X2 block repeats the X1 decoding nine bytes later, starting with its Auto byte
            // at 38.
            info.X2_Auto = array[(int)DiacrisisOffset.X2_Auto];
            // The X2 rate at offset 39 is decoded with the same six-entry table, and its hand rate
            // at 43 likewise.
            switch (array[(int)DiacrisisOffset.X2_Brate_real])
            {
                case 0:
                    info.X2_Brate_real = 9600;
                    break;
                case 1:
                    info.X2_Brate_real = 19200;
                    break;
                case 2:
                    info.X2_Brate_real = 38400;
                    break;
                case 3:
                    info.X2_Brate_real = 57600;
                    break;
                case 4:
                    info.X2_Brate_real = 115200;
                    break;
                case 5:
                    info.X2_Brate_real = 230400;
                    break;
                default:
                    info.X2_Brate_real = 0;
                    break;

            }
            switch (array[(int)DiacrisisOffset.X2_Brate_hand])
            {
                case 0:
                    info.X2_Brate_hand = 9600;
                    break;
                case 1:
                    info.X2_Brate_hand = 19200;
                    break;
                case 2:
                    info.X2_Brate_hand = 38400;
                    break;
                case 3:
                    info.X2_Brate_hand = 57600;
                    break;
                case 4:
                    info.X2_Brate_hand = 115200;
                    break;
                case 5:
                    info.X2_Brate_hand = 230400;
                    break;
                default:
                    info.X2_Brate_hand = 0;
                    break;

            }
            // X2 data bits at offsets 40 and 44 follow the same two-code rule as X1.
            switch (array[(int)DiacrisisOffset.X2_Data_real])
            {
                case 0:
                    info.X2_Data_real = 7;
                    break;
                case 1:
                    info.X2_Data_real = 8;
                    break;
                default:
                    info.X2_Data_real = 0;
                    break;
            }
            switch (array[(int)DiacrisisOffset.X2_Data_hand])
            {
                case 0:
                    info.X2_Data_hand = 7;
                    break;
                case 1:
                    info.X2_Data_hand = 8;
                    break;
                default:
                    info.X2_Data_hand = 0;
                    break;
            }

            // X2 parity at offset 41, with the hand value at 45, uses the same three names.
            switch (array[(int)DiacrisisOffset.X2_Parity_real])
            {
                case 0:
                    info.X2_Parity_real = "None";
                    break;
                case 1:
                    info.X2_Parity_real = "Even";
                    break;
                case 2:
                    info.X2_Parity_real = "Odd";
                    break;
                default:
                    info.X2_Parity_real = "";
                    break;
            }
            switch (array[(int)DiacrisisOffset.X2_Parity_hand])
            {
                case 0:
                    info.X2_Parity_hand = "None";
                    break;
                case 1:
                    info.X2_Parity_hand = "Even";
                    break;
                case 2:
                    info.X2_Parity_hand = "Odd";
                    break;
                default:
                    info.X2_Parity_hand = "";
                    break;
            }

            // Stop bits at 42 and 46 decode as for X1: code plus one for 0 or 1, otherwise 0.
            switch (array[(int)DiacrisisOffset.X2_Stop_real])
            {
                case 0:
                    info.X2_Stop_real = 1;
                    break;
                case 1:
                    info.X2_Stop_real = 2;
                    break;
                default:
                    info.X2_Stop_real = 0;
                    break;
            }
            switch (array[(int)DiacrisisOffset.X2_Stop_hand])
            {
                case 0:
                    info.X2_Stop_hand = 1;
                    break;
                case 1:
                    info.X2_Stop_hand = 2;
                    break;
                default:
                    info.X2_Stop_hand = 0;
                    break;
            }
            // Only code 0 has a label, and every other code is shown as an empty string.
            switch (array[(int)DiacrisisOffset.Plcmode])
            {
                case 0:
                    info.Plcmode = "XGI Series";
                    break;

                default:
                    info.Plcmode = "";
                    break;
            }
            // Code 0 gives DIRECT and code 1 gives CNET.
            switch (array[(int)DiacrisisOffset.Promode])
            {
                case 0:
                    info.Promode = "DIRECT";
                    break;
                case 1:
                    info.Promode = "CNET";
                    break;
                default:
                    info.Promode = "";
                    break;
            }
            // These counts are single bytes, so they range from 0 to 255 and are stored without
            // decoding.
            info.Tcp_count = array[(int)DiacrisisOffset.Tcp_count];
            info.Etlan_count = array[(int)DiacrisisOffset.Etlan_count];


            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];
            // The PLC number is copied as a raw byte from offset 90.
            info.Plcnumber = array[(int)DiacrisisOffset.Plcnumber];

            // Each counter is assembled little-endian from four consecutive bytes, lowest first,
            // so bytes {0x10, 0x27, 0x00, 0x00} give 0x2710 = 10000. The fourth byte is shifted by
            // 24, so the full 32-bit range up to 4294967295 can be read.
            info.X1Request = (UInt32)(array[(int)DiacrisisOffset.X1Request] |
                ((UInt32)array[(int)DiacrisisOffset.X1Request + 1] << 8) |
                ((UInt32)array[(int)DiacrisisOffset.X1Request + 2] << 16) |
                ((UInt32)array[(int)DiacrisisOffset.X1Request + 3] << 24)
                );

            info.X1Respose = (UInt32)(array[(int)DiacrisisOffset.X1Respose] |
                ((UInt32)array[(int)DiacrisisOffset.X1Respose + 1] << 8) |
                ((UInt32)array[(int)DiacrisisOffset.X1Respose + 2] << 16) |
                ((UInt32)array[(int)DiacrisisOffset.X1Respose + 3] << 24)
                );
            info.X2Request = (UInt32)(array[(int)DiacrisisOffset.X2Request] |
                ((UInt32)array[(int)DiacrisisOffset.X2Request + 1] << 8) |
                ((UInt32)array[(int)DiacrisisOffset.X2Request + 2] << 16) |
                ((UInt32)array[(int)DiacrisisOffset.X2Request + 3] << 24)
                );

            info.X2Respose = (UInt32)(array[(int)DiacrisisOffset.X2Respose] |
                ((UInt32)array[(int)DiacrisisOffset.X2Respose + 1] << 8) |
                ((UInt32)array[(int)DiacrisisOffset.X2Respose + 2] << 16) |
                ((UInt32)array[(int)DiacrisisOffset.X2Respose + 3] << 24)
                );
            info.TcpRequest = (UInt32)(array[(int)DiacrisisOffset.TcpRequest] |
                ((UInt32)array[(int)DiacrisisOffset.TcpRequest + 1] << 8) |
                ((UInt32)array[(int)DiacrisisOffset.TcpRequest + 2] << 16) |
                ((UInt32)array[(int)DiacrisisOffset.TcpRequest + 3] << 24)
                );
            info.TcpRespose = (UInt32)(array[(int)DiacrisisOffset.TcpRespose] |
                ((UInt32)array[(int)DiacrisisOffset.TcpRespose + 1] << 8) |
                ((UInt32)array[(int)DiacrisisOffset.TcpRespose + 2] << 16) |
                ((UInt32)array[(int)DiacrisisOffset.TcpRespose + 3] << 24)
                );
            // RunningTime uses the same four-byte little-endian form, at offsets 86 to 89.
            info.RunningTime = (UInt32)(array[(int)DiacrisisOffset.RunningTime] |
                ((UInt32)array[(int)DiacrisisOffset.RunningTime + 1] << 8) |
                ((UInt32)array[(int)DiacrisisOffset.RunningTime + 2] << 16) |
                ((UInt32)array[(int)DiacrisisOffset.RunningTime + 3] << 24)
                );


            // The error counters are read last, but their offsets 55, 67 and 82 sit between the
            // other counters, and the read order has no effect on the result.
            info.X1Error = (UInt32)(array[(int)DiacrisisOffset.X1Error] |
                ((UInt32)array[(int)DiacrisisOffset.X1Error + 1] << 8) |
                ((UInt32)array[(int)DiacrisisOffset.X1Error + 2] << 16) |
                ((UInt32)array[(int)DiacrisisOffset.X1Error + 3] << 24)
                );

            info.X2Error = (UInt32)(array[(int)DiacrisisOffset.X2Error] |
                ((UInt32)array[(int)DiacrisisOffset.X2Error + 1] << 8) |
                ((UInt32)array[(int)DiacrisisOffset.X2Error + 2] << 16) |
                ((UInt32)array[(int)DiacrisisOffset.X2Error + 3] << 24)
                );

            info.TcpError = (UInt32)(array[(int)DiacrisisOffset.TcpError] |
                ((UInt32)array[(int)DiacrisisOffset.TcpError + 1] << 8) |
                ((UInt32)array[(int)DiacrisisOffset.TcpError + 2] << 16) |
                ((UInt32)array[(int)DiacrisisOffset.TcpError + 3] << 24)
                );




        }
    }
}
