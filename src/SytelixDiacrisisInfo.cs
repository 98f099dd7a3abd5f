/*
 * Decodes a device diagnostics block into a caller-provided SytelixDiacrisisInfo, reading the
 * positions listed in DiacrisisOffset. Multi-byte counters are little-endian. Serial-line codes
 * are turned into readable baud rate, data bits, parity and stop bits, and fixed-width text areas
 * are decoded as ASCII. The array must hold at least 232 bytes (X2_VERSION plus 32), and bytes
 * below offset 11 are not read.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class SytelixDiacrisisInfo
    {
        /// <summary>
        /// Byte positions in the diagnostics block. Run_mode and Tcp_count are read as single bytes
        /// from two-byte slots. X1_STRING covers two 40-byte strings (40–119), and X2_STRING does
        /// the same (120–199).
        /// </summary>
        public enum DiacrisisOffset
        {
            X1_Error_Count = 11,
            X2_Error_Count = 13,
            Run_mode = 15,
            Run_status = 17,


            X1_Auto = 19,
            X1_Brate_real = 20,
            X1_Data_real = 21,
            X1_Parity_real = 22,
            X1_Stop_real = 23,


            Tcp_count = 24,
            Modbus_count = 26,
            RunningTime = 28,

            X1_Addr = 32,
            X2_Addr = 34,
            X1_SubAddr = 36,
            X2_SubAddr = 37,

            Leave_Convert_Secord = 38,

            X1_STRING = 40,
            X2_STRING = 120,

            X2_VERSION = 200,
        }
        public ushort X1_Error_Count;
        public ushort X2_Error_Count;
        public byte Run_mode;
        public Int16 Leave_Convert_Secord;
        public ushort Run_status;

        public Int32 X1_Auto;
        public Int32 X1_Brate_real;
        public Int32 X1_Data_real;
        public string X1_Parity_real;
        public Int32 X1_Stop_real;

        public Byte Tcp_count;
        public Byte Modbus_count;
        public uint RunningTime;

        public ushort X1_Addr;
        public ushort X2_Addr;
        public Byte X1_SubAddr;
        public Byte X2_SubAddr;


        public string X1_STRING1;
        public string X1_STRING2;

        public string X2_STRING1;
        public string X2_STRING2;
        public string X2_VERSION;

        /// <summary>
        /// Fills the existing object in place rather than creating one, so info must be non-null.
        /// The ref parameter is never used to replace the reference.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref SytelixDiacrisisInfo info)
        {
            info.X1_Error_Count = (ushort)(array[(int)DiacrisisOffset.X1_Error_Count] | (array[(int)DiacrisisOffset.X1_Error_Count + 1] << 8));
            info.X2_Error_Count = (ushort)(array[(int)DiacrisisOffset.X2_Error_Count] | (array[(int)DiacrisisOffset.X2_Error_Count + 1] << 8));
            info.Run_mode = array[(int)DiacrisisOffset.Run_mode];
            // Signed 16-bit: the bytes 0xFF,0xFF give -1 rather than 65535.
            info.Leave_Convert_Secord = (Int16)(array[(int)DiacrisisOffset.Leave_Convert_Secord] | (array[(int)DiacrisisOffset.Leave_Convert_Secord + 1] << 8));
            info.Run_status = (ushort)(array[(int)DiacrisisOffset.Run_status] | (array[(int)DiacrisisOffset.Run_status + 1] << 8));
            info.X1_Auto = array[(int)DiacrisisOffset.X1_Auto];
            // Codes 0–4 map to 4800, 9600, 19200, 38400 and 115200. Any other code gives 0, so 0
            // marks an unrecognised code.
            if (array[(int)DiacrisisOffset.X1_Brate_real] == 0)
            {
                info.X1_Brate_real = 4800;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 1)
            {
                info.X1_Brate_real = 9600;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 2)
            {
                info.X1_Brate_real = 19200;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 3)
            {
                info.X1_Brate_real = 38400;
            }
            else if (array[(int)DiacrisisOffset.X1_Brate_real] == 4)
            {
                info.X1_Brate_real = 115200;
            }
            else
            {
                info.X1_Brate_real = 0;
            }

            // Code 0 means 7 data bits and 1 means 8; any other code gives 0.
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

            // Codes 0, 1 and 2 map to None, Even and Odd; any other code gives an empty string.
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

            // Code 0 means one stop bit and 1 means two; any other code gives 0.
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


            info.Tcp_count = array[(int)DiacrisisOffset.Tcp_count];
            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];

            info.X1_Addr = (ushort)(array[(int)DiacrisisOffset.X1_Addr] | (array[(int)DiacrisisOffset.X1_Addr + 1] << 8));
            info.X2_Addr = (ushort)(array[(int)DiacrisisOffset.X2_Addr] | (array[(int)DiacrisisOffset.X2_Addr + 1] << 8));
            info.X1_SubAddr = array[(int)DiacrisisOffset.X1_SubAddr];
            info.X2_SubAddr = array[(int)DiacrisisOffset.X2_SubAddr];

            info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];

            // Four bytes little-endian. Each byte is widened to uint before shifting, so the top
            // byte fills bits 24–31 without passing through a signed int.
            info.RunningTime = (UInt32)array[(int)DiacrisisOffset.RunningTime] |
                 (((uint)array[(int)DiacrisisOffset.RunningTime + 1]) << 8) |
                 (((uint)array[(int)DiacrisisOffset.RunningTime + 2]) << 16) |
                 (((uint)array[(int)DiacrisisOffset.RunningTime + 3]) << 24);

            // Each text is decoded over its full fixed width with no trimming, so NUL padding
            // stays in the strings, and bytes above 0x7F decode as '?'.
            info.X1_STRING1 = ASCIIEncoding.ASCII.GetString(array, (int)DiacrisisOffset.X1_STRING, 40);
            info.X1_STRING2 = ASCIIEncoding.ASCII.GetString(array, (int)DiacrisisOffset.X1_STRING + 40, 40);
            info.X2_STRING1 = ASCIIEncoding.ASCII.GetString(array, (int)DiacrisisOffset.X2_STRING, 40);
            info.X2_STRING2 = ASCIIEncoding.ASCII.GetString(array, (int)DiacrisisOffset.X2_STRING + 40, 40);
            info.X2_VERSION = ASCIIEncoding.ASCII.GetString(array, (int)DiacrisisOffset.X2_VERSION, 32);

        }






    }
}
