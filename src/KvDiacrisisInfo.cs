/*
 * Decodes a diagnostics byte block into readable fields. ParseFromArray reads the fixed offsets in
 * DiacrisisOffset and fills the instance it is given. Coded bytes become baud rates, data bits,
 * stop bits and parity or mode names, single bytes become connection counts, and four-byte
 * little-endian groups become 32-bit counters. Each serial port has a "real" and a "hand" copy of
 * its settings, and both are decoded with the same tables.
 */
using System.Text;

namespace PriveLix
{
    public class KvDiacrisisInfo
    {
        /// <summary>
        /// Byte offsets in the diagnostics block: a 20-byte text at 9, nine one-byte codes per
        /// serial port starting at 29 and at 38, and 4-byte counters every 4 bytes from 47 to 70.
        /// These are followed by three one-byte counts at 71 to 73, four more 4-byte counters from
        /// 74 to 89, and a mode code at 90, so the block must hold at least 91 bytes.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype =   9,
                X1_Auto =   29,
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
                X1Request =47,
                X1Respose = 51,
                X1Error = 55,
                X2Request = 59,
                X2Respose = 63,
                X2Error = 67,
                Tcp_count =   71,
                Etlan_count = 72,
                Modbus_count = 73,
                TcpRequest = 74,
                TcpRespose = 78,
                TcpError = 82,
                RunningTime = 86,
                Promode = 90
        };

        /// <summary>
        /// Coded settings are stored decoded: parity and mode as names, and baud, data bits and
        /// stop bits as numbers. A value of 0 or an empty string marks a code outside the known
        /// table.
        /// </summary>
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
        /// <summary>
        /// Each counter is an unsigned 32-bit value assembled from four bytes, low byte first.
        /// </summary>
        public uint X1Request;
        public uint X1Respose;
        public uint X1Error;
        public uint X2Request;
        public uint X2Respose;
        public uint X2Error;
        public uint TcpRequest;
        public uint TcpRespose;
        public uint TcpError;
        public uint ModbusRequest;
        public uint ModbusRespose;
        public uint RunningTime;
        /// <summary>
        /// The method only assigns fields of the instance it receives, so info must already exist.
        /// An array shorter than 91 bytes throws partway through, leaving the fields assigned
        /// before that point already changed.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref KvDiacrisisInfo info)
        {
            // The 20 bytes are decoded without trimming, so any zero padding in the field stays in
            // the string.
            info.Plctype = Encoding.UTF8.GetString(array, (int)DiacrisisOffset.Plctype, 20) ;
            // The auto flag is copied as a raw byte, with no table.
            info.X1_Auto = array[(int)DiacrisisOffset.X1_Auto];
            // Baud code table: 0 gives 9600, 1 gives 19200, 2 gives 38400, 3 gives 57600, 4 gives
            // 115200 and 5 gives 230400; any other code gives 0.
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
                info.X1_Brate_real = 0;
            }

            // The manually set baud rate uses the same table as the active one above.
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
            // Data-bit code 0 means 7 bits and 1 means 8 bits; any other code gives 0.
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
            // Parity code 0 is None, 1 is Even and 2 is Odd; any other code gives an empty string.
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
            // Stop code 0 means 1 stop bit and 1 means 2 stop bits; any other code gives 0.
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

            // The second port is decoded like the first, reading from offsets 38 to 46. Its baud
            // table covers codes 0 to 4, so any other code, 5 included, gives 0.
            info.X2_Auto = array[(int)DiacrisisOffset.X2_Auto];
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
            else
            {
                info.X2_Brate_hand = 0;
            }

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
            // Mode codes 0, 1 and 2 map to the three names shown; any other code gives an empty
            // string.
            if (array[(int)DiacrisisOffset.Promode] == 0)
            {
                info.Promode = "KV PROGRAM";
            }
            else if (array[(int)DiacrisisOffset.Promode] == 1)
            {
                info.Promode = "KV SERIAL";
            }
            else if (array[(int)DiacrisisOffset.Promode] == 2)
            {
                info.Promode = "KV SERIALSP";
            }
            else
            {
                info.Promode = "";
            }
            // These counts are one byte each, so they range from 0 to 255.
            info.Tcp_count=array[(int)DiacrisisOffset.Tcp_count];
            info.Etlan_count = array[(int)DiacrisisOffset.Etlan_count];
            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];


            // Each byte is shifted into place and OR-ed, so the bytes 0x10, 0x27, 0x00, 0x00 give
            // 0x2710 = 10000. The shift happens on int, so a top byte of 0x80 or more gives a
            // negative int, and the uint cast keeps its bit pattern: 0xFF at +3 yields 0xFF000000.
            info.X1Request =  (uint)(array[(int)DiacrisisOffset.X1Request]) |  (uint)(array[(int)DiacrisisOffset.X1Request+1] <<8) |  (uint)(array[(int)DiacrisisOffset.X1Request+2] <<16) |  (uint)(array[(int)DiacrisisOffset.X1Request+3] <<24);
            info.X1Respose = (uint)(array[(int)DiacrisisOffset.X1Respose]) | (uint)(array[(int)DiacrisisOffset.X1Respose + 1] << 8) | (uint)(array[(int)DiacrisisOffset.X1Respose + 2] << 16) | (uint)(array[(int)DiacrisisOffset.X1Respose + 3] << 24);
            info.X2Request = (uint)(array[(int)DiacrisisOffset.X2Request]) | (uint)(array[(int)DiacrisisOffset.X2Request + 1] << 8) | (uint)(array[(int)DiacrisisOffset.X2Request + 2] << 16) | (uint)(array[(int)DiacrisisOffset.X2Request + 3] << 24);
            info.X2Respose = (uint)(array[(int)DiacrisisOffset.X2Respose]) | (uint)(array[(int)DiacrisisOffset.X2Respose + 1] << 8) | (uint)(array[(int)DiacrisisOffset.X2Respose + 2] << 16) | (uint)(array[(int)DiacrisisOffset.X2Respose + 3] << 24);

            // The TCP request and response counters come from offsets 74 to 81, after the three
            // one-byte counts.
            info.TcpRequest = (uint)(array[(int)DiacrisisOffset.TcpRequest]) | (uint)(array[(int)DiacrisisOffset.TcpRequest + 1] << 8) | (uint)(array[(int)DiacrisisOffset.TcpRequest + 2] << 16) | (uint)(array[(int)DiacrisisOffset.TcpRequest + 3] << 24);
            info.TcpRespose = (uint)(array[(int)DiacrisisOffset.TcpRespose]) | (uint)(array[(int)DiacrisisOffset.TcpRespose + 1] << 8) | (uint)(array[(int)DiacrisisOffset.TcpRespose + 2] << 16) | (uint)(array[(int)DiacrisisOffset.TcpRespose + 3] << 24);
           

            // RunningTime is the last 4-byte group, bytes 86 to 89, just before the mode byte at
            // 90.
            info.RunningTime= (uint)(array[(int)DiacrisisOffset.RunningTime]) | (uint)(array[(int)DiacrisisOffset.RunningTime + 1] << 8) | (uint)(array[(int)DiacrisisOffset.RunningTime + 2] << 16) | (uint)(array[(int)DiacrisisOffset.RunningTime + 3] << 24);

            // The error counters sit after the request and response counters of the same link: the
            // X1 counters at 55, X2 at 67 and TCP at 82. Each assignment reads only its own four
            // bytes, so the order of these lines does not matter.
            info.X1Error= (uint)(array[(int)DiacrisisOffset.X1Error]) | (uint)(array[(int)DiacrisisOffset.X1Error + 1] << 8) | (uint)(array[(int)DiacrisisOffset.X1Error + 2] << 16) | (uint)(array[(int)DiacrisisOffset.X1Error + 3] << 24);
            info.X2Error = (uint)(array[(int)DiacrisisOffset.X2Error]) | (uint)(array[(int)DiacrisisOffset.X2Error + 1] << 8) | (uint)(array[(int)DiacrisisOffset.X2Error + 2] << 16) | (uint)(array[(int)DiacrisisOffset.X2Error + 3] << 24);
            info.TcpError = (uint)(array[(int)DiacrisisOffset.TcpError]) | (uint)(array[(int)DiacrisisOffset.TcpError + 1] << 8) | (uint)(array[(int)DiacrisisOffset.TcpError + 2] << 16) | (uint)(array[(int)DiacrisisOffset.TcpError + 3] << 24);



        }
    }
}
