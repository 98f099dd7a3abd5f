/*
 * Decodes a device status buffer into the public fields of an existing instance. ParseFromArray
 * reads each value at the position named in DiacrisisOffset. The values are a 20-byte text field,
 * raw single bytes, small codes mapped to baud rates, data bits, parity names and stop bits, and
 * 32-bit counters assembled low byte first. Nothing is written back to the buffer. The highest
 * index read is 90, so the buffer must hold at least 91 bytes.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class FsDiacrisisInfo
    {
        #region DiacrisisOffset enum
        /// <summary>
        /// Byte positions read by ParseFromArray. The gaps follow from field widths: Plctype spans
        /// 20 bytes, from 9 to 28, and each 4-byte counter ends where the next begins, e.g.
        /// X1Request covers 47 to 50 and X1Respose starts at 51.
        /// </summary>
        public enum DiacrisisOffset : int
        {
            Plctype = 9,
            X1_Auto = 29,
            X1_Brate_real = 30,
            X1_Data_real = 31,
            X1_Parity_real = 32,
            X1_Stop_real = 33,
            X1_Brate_hand = 34,
            X1_Data_hand = 35,
            X1_Parity_hand = 36,
            X1_Stop_hand = 37,
            X2_Auto = 38,
            X2_Brate_real = 39,
            X2_Data_real = 40,
            X2_Parity_real = 41,
            X2_Stop_real = 42,
            X2_Brate_hand = 43,
            X2_Data_hand = 44,
            X2_Parity_hand = 45,
            X2_Stop_hand = 46,
            /// <summary>
            /// The six serial counters fill 47 to 70 in four-byte steps: request, response and
            /// error for X1, then the same for X2.
            /// </summary>
            X1Request = 47,
            X1Respose = 51,
            X1Error = 55,
            X2Request = 59,
            X2Respose = 63,
            X2Error = 67,
            /// <summary>
            /// Three single-byte counts, so each ranges from 0 to 255.
            /// </summary>
            Tcp_count = 71,
            Etlan_count = 72,
            Modbus_count = 73,
            TcpRequest = 74,
            TcpRespose = 78,
            TcpError = 82,
            /// <summary>
            /// RunningTime fills 86 to 89, leaving Plcnumber at 90 as the last byte read.
            /// </summary>
            RunningTime = 86,
            Plcnumber = 90,
        };
        #endregion
        /// <summary>
        /// Integer fields hold either decoded numbers (baud rates, bit counts) or raw byte values
        /// (the auto flags and counts). For the decoded ones, 0 marks a code outside the known
        /// table.
        /// </summary>
        public int Plcnumber, X1_Auto, X1_Brate_real, X1_Data_real,
    X1_Stop_real,  X1_Brate_hand, X1_Data_hand,
   X1_Stop_hand, X2_Auto, X2_Brate_real, X2_Data_real,
     X2_Stop_real, X2_Brate_hand, X2_Data_hand,
     X2_Stop_hand, Tcp_count, Etlan_count, Modbus_count;
        /// <summary>
        /// Parity fields end up as "None", "Even", "Odd", or an empty string for an unknown code;
        /// Plctype holds decoded text.
        /// </summary>
        public string Plctype,X2_Parity_real,  X1_Parity_hand, 
 X1_Parity_real, X2_Parity_hand;
        /// <summary>
        /// Each counter read by ParseFromArray is an unsigned 32-bit value assembled from four
        /// bytes, low byte first.
        /// </summary>
        public UInt32 X1Request, X1Respose, X1Error, X2Request, X2Respose, X2Error,
    TcpRequest, TcpRespose, TcpError, ModbusRequest, ModbusRespose,  RunningTime;
        /// <summary>
        /// Fills the caller's instance in place rather than returning a new one, so any field not
        /// assigned here keeps its previous value. A null info throws NullReferenceException at the
        /// first assignment. There is no length check, so a short array throws
        /// IndexOutOfRangeException partway through, with earlier fields already updated.
        /// </summary>
        public static void ParseFromArray(byte[] array,ref FsDiacrisisInfo info)
        {
            // Decodes all 20 bytes from offset 9 as UTF-8 with no trimming, so any NUL or space
            // padding stays in the string.
            info.Plctype = Encoding.UTF8.GetString(array, (int)FsDiacrisisInfo.DiacrisisOffset.Plctype, 20);
            // The auto flag is copied as the raw byte, with no mapping.
            info.X1_Auto = array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Auto];
            // Baud code table, repeated for all four baud fields: 0 is 9600, 1 is 19200, 2 is
            // 38400, 3 is 57600, 4 is 115200 and 5 is 230400. For example, a byte of 4 at offset
            // 30 gives X1_Brate_real = 115200.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Brate_real] == 0)
            {
                info.X1_Brate_real = 9600;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Brate_real] == 1)
            {
                info.X1_Brate_real = 19200;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Brate_real] == 2)
            {
                info.X1_Brate_real = 38400;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Brate_real] == 3)
            {
                info.X1_Brate_real = 57600;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Brate_real] == 4)
            {
                info.X1_Brate_real = 115200;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Brate_real] == 5)
            {
                info.X1_Brate_real = 230400;
            }
            else
            {
                // Any code above 5 gives 0, which callers can tell apart from every valid rate.
                info.X1_Brate_real = 0;
            }

            // X1_Brate_hand at offset 34 is decoded with the same table, independently of
            // X1_Brate_real.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Brate_hand] == 0)
            {
                info.X1_Brate_hand = 9600;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Brate_hand] == 1)
            {
                info.X1_Brate_hand = 19200;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Brate_hand] == 2)
            {
                info.X1_Brate_hand = 38400;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Brate_hand] == 3)
            {
                info.X1_Brate_hand = 57600;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Brate_hand] == 4)
            {
                info.X1_Brate_hand = 115200;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Brate_hand] == 5)
            {
                info.X1_Brate_hand = 230400;
            }
            else
            {
                info.X1_Brate_hand = 0;
            }
            // Data-bit code: 0 means 7 bits and 1 means 8. Anything else gives 0, so a raw byte of
            // 8 would decode to 0, not 8.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Data_real] == 0)
            {
                info.X1_Data_real = 7;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Data_real] == 1)
            {
                info.X1_Data_real = 8;
            }
            else info.X1_Data_real = 0;

            // Same mapping for the byte at 35.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Data_hand] == 0)
            {
                info.X1_Data_hand = 7;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Data_hand] == 1)
            {
                info.X1_Data_hand = 8;
            }
            else info.X1_Data_hand = 0;

            // Parity code: 0 is None, 1 is Even and 2 is Odd. Other codes give an empty string, so
            // after this call the field is never null.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Parity_real] == 0)
            {
                info.X1_Parity_real = "None";
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Parity_real] == 1)
            {
                info.X1_Parity_real = "Even";
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Parity_real] == 2)
            {
                info.X1_Parity_real = "Odd";
            }
            else info.X1_Parity_real = "";

            // Same parity table for the byte at 36.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Parity_hand] == 0)
            {
                info.X1_Parity_hand = "None";
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Parity_hand] == 1)
            {
                info.X1_Parity_hand = "Even";
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Parity_hand] == 2)
            {
                info.X1_Parity_hand = "Odd";
            }
            else info.X1_Parity_hand = "";

            // Stop-bit code: 0 means 1 stop bit and 1 means 2. Any other code gives 0.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Stop_real] == 0)
            {
                info.X1_Stop_real = 1;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Stop_real] == 1)
            {
                info.X1_Stop_real = 2;
            }
            else info.X1_Stop_real = 0;

            // Same stop-bit mapping for the byte at 37.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Stop_hand] == 0)
            {
                info.X1_Stop_hand = 1;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X1_Stop_hand] == 1)
            {
                info.X1_Stop_hand = 2;
            }
            else info.X1_Stop_hand = 0;

            // The X2 fields repeat the X1 decoding with offsets nine higher: 38 to 46 instead of
            // 29 to 37.
            info.X2_Auto = array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Auto];

            // For example, byte 0 at 39 gives X2_Brate_real = 9600, and byte 7 gives 0.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Brate_real] == 0)
            {
                info.X2_Brate_real = 9600;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Brate_real] == 1)
            {
                info.X2_Brate_real = 19200;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Brate_real] == 2)
            {
                info.X2_Brate_real = 38400;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Brate_real] == 3)
            {
                info.X2_Brate_real = 57600;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Brate_real] == 4)
            {
                info.X2_Brate_real = 115200;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Brate_real] == 5)
            {
                info.X2_Brate_real = 230400;
            }
            else
            {
                info.X2_Brate_real = 0;
            }

            // The byte at 43 uses the same table; a code of 5 gives 230400.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Brate_hand] == 0)
            {
                info.X2_Brate_hand = 9600;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Brate_hand] == 1)
            {
                info.X2_Brate_hand = 19200;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Brate_hand] == 2)
            {
                info.X2_Brate_hand = 38400;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Brate_hand] == 3)
            {
                info.X2_Brate_hand = 57600;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Brate_hand] == 4)
            {
                info.X2_Brate_hand = 115200;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Brate_hand] == 5)
            {
                info.X2_Brate_hand = 230400;
            }
            else
            {
                info.X2_Brate_hand = 0;
            }

            // Byte at 40: 1 gives 8 data bits.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Data_real] == 0)
            {
                info.X2_Data_real = 7;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Data_real] == 1)
            {
                info.X2_Data_real = 8;
            }
            else info.X2_Data_real = 0;

            // Byte at 44, same 7/8 mapping.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Data_hand] == 0)
            {
                info.X2_Data_hand = 7;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Data_hand] == 1)
            {
                info.X2_Data_hand = 8;
            }
            else info.X2_Data_hand = 0;

            // Byte at 41: 2 gives "Odd", and 3 gives "".
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Parity_real] == 0)
            {
                info.X2_Parity_real = "None";
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Parity_real] == 1)
            {
                info.X2_Parity_real = "Even";
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Parity_real] == 2)
            {
                info.X2_Parity_real = "Odd";
            }
            else info.X2_Parity_real = "";

            // Byte at 45, same parity table.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Parity_hand] == 0)
            {
                info.X2_Parity_hand = "None";
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Parity_hand] == 1)
            {
                info.X2_Parity_hand = "Even";
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Parity_hand] == 2)
            {
                info.X2_Parity_hand = "Odd";
            }
            else info.X2_Parity_hand = "";

            // Byte at 42: 0 gives 1 stop bit.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Stop_real] == 0)
            {
                info.X2_Stop_real = 1;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Stop_real] == 1)
            {
                info.X2_Stop_real = 2;
            }
            else info.X2_Stop_real = 0;

            // Byte at 46 is the last of the X2 settings block; the counters begin at 47.
            if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Stop_hand] == 0)
            {
                info.X2_Stop_hand = 1;
            }
            else if (array[(int)FsDiacrisisInfo.DiacrisisOffset.X2_Stop_hand] == 1)
            {
                info.X2_Stop_hand = 2;
            }
            else info.X2_Stop_hand = 0;

            // These three counts are single bytes widened to int with no mapping, so they range
            // from 0 to 255.
            info.Tcp_count = array[(int)FsDiacrisisInfo.DiacrisisOffset.Tcp_count];

            info.Etlan_count = array[(int)FsDiacrisisInfo.DiacrisisOffset.Etlan_count];

            info.Modbus_count = array[(int)FsDiacrisisInfo.DiacrisisOffset.Modbus_count];

            // Plcnumber is the raw byte at 90, the highest offset this method reads.
            info.Plcnumber = array[(int)FsDiacrisisInfo.DiacrisisOffset.Plcnumber];

            {
                // Each counter is cleared first because OR only sets bits: on a reused instance,
                // bits from the previous read would otherwise remain. Bytes are taken low first,
                // so 0x10, 0x27, 0x00, 0x00 at 47 to 50 give 0x2710 = 10000. The cast binds before
                // the shift, so each shift is done in UInt32.
                info.X1Request = 0;
                info.X1Request |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X1Request] ;
                info.X1Request |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X1Request+1] << 8;
                info.X1Request |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X1Request+2] << 16;
                info.X1Request |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X1Request+3] << 24;
            }
            {
                // X1 response counter: bytes 51 to 54, assembled the same way.
                info.X1Respose = 0;
                info.X1Respose |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X1Respose] ;
                info.X1Respose |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X1Respose + 1] << 8;
                info.X1Respose |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X1Respose + 2] << 16;
                info.X1Respose |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X1Respose + 3] << 24;
            }
            {
                // The X2 counters start at 59. Each field is built only from its own four bytes,
                // so the order of these blocks does not affect the results.
                info.X2Request = 0;
                info.X2Request |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X2Request] ;
                info.X2Request |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X2Request + 1] << 8;
                info.X2Request |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X2Request + 2] << 16;
                info.X2Request |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X2Request + 3] << 24;
            }
            {
                // X2 response counter: bytes 63 to 66.
                info.X2Respose = 0;
                info.X2Respose |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X2Respose] ;
                info.X2Respose |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X2Respose + 1] << 8;
                info.X2Respose |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X2Respose + 2] << 16;
                info.X2Respose |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X2Respose + 3] << 24;
            }
            {
                // TCP request counter: bytes 74 to 77, just after the three single-byte counts at
                // 71 to 73.
                info.TcpRequest = 0;
                info.TcpRequest |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.TcpRequest];
                info.TcpRequest |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.TcpRequest + 1] << 8 ;
                info.TcpRequest |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.TcpRequest + 2] << 16;
                info.TcpRequest |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.TcpRequest + 3] << 24;
            }
            {
                // TCP response counter: bytes 78 to 81.
                info.TcpRespose = 0;
                info.TcpRespose |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.TcpRespose] ;
                info.TcpRespose |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.TcpRespose + 1] << 8;
                info.TcpRespose |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.TcpRespose + 2] << 16;
                info.TcpRespose |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.TcpRespose + 3] << 24;
            }
            {
                // RunningTime spans 86 to 89, low byte first. 0xFF in all four bytes gives
                // 4294967295, the UInt32 maximum.
                info.RunningTime = 0;
                info.RunningTime |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.RunningTime] ;
                info.RunningTime |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.RunningTime + 1] << 8;
                info.RunningTime |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.RunningTime + 2] <<16;
                info.RunningTime |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.RunningTime + 3] << 24;
            }
            {
                // The error counters are read last, though their offsets (55, 67 and 82) sit
                // between the other counters.
                info.X1Error = 0;
                info.X1Error |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X1Error] ;
                info.X1Error |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X1Error + 1] << 8;
                info.X1Error |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X1Error + 2] << 16;
                info.X1Error |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X1Error + 3] << 24;
            }
            {
                // X2Error covers 67 to 70, ending just before the single-byte counts at 71.
                info.X2Error = 0;
                info.X2Error |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X2Error] ;
                info.X2Error |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X2Error + 1] << 8;
                info.X2Error |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X2Error + 2] << 16;
                info.X2Error |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.X2Error + 3] << 24;
            }
            {
                // TcpError covers 82 to 85, ending just before RunningTime at 86, so the TCP
                // counters and RunningTime form one run with no gaps.
                info.TcpError = 0;
                info.TcpError |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.TcpError] ;
                info.TcpError |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.TcpError + 1] << 8;
                info.TcpError |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.TcpError + 2] << 16;
                info.TcpError |= (UInt32)array[(int)FsDiacrisisInfo.DiacrisisOffset.TcpError + 3] << 24;
            }

        }
    }
}
