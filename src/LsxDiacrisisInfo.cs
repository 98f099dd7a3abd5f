/*
 * Decodes a device diagnostic byte block into readable fields. ParseFromArray writes into an
 * instance the caller already holds, passed by ref, and reads fixed offsets up to index 92, so the
 * array must be at least 93 bytes long. Serial settings for X1 and X2 are each stored twice, as
 * _real and _hand codes, and both copies go through the same lookup tables for baud rate, data
 * bits, parity and stop bits, with 0 or an empty string standing for a code outside a table.
 * Traffic counters and running time are 32-bit little-endian values, and connection counts are
 * single bytes.
 */
using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// Plain container of public fields; nothing is computed until ParseFromArray fills it, so a
    /// new instance holds zeros and null strings.
    /// </summary>
    public class LsxDiacrisisInfo
    {
        /// <summary>
        /// Byte offsets in the diagnostic block, matching the indices ParseFromArray reads; Plctype
        /// spans 20 bytes, from 9 to 28.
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
            /// Each counter takes four bytes, hence the step of 4: X1Request 47–50, X1Respose
            /// 51–54, X1Error 55–58, and likewise for X2 and TCP, with RunningTime at 86–89.
            /// </summary>
            X1Request = 47,
            X1Respose = 51,
            X1Error = 55,
            X2Request = 59,
            X2Respose = 63,
            X2Error = 67,


            /// <summary>
            /// These three are one byte each, which is why TcpRequest starts right after them at
            /// 74.
            /// </summary>
            Tcp_count = 71,
            Etlan_count = 72,
            Modbus_count = 73,


            TcpRequest = 74,
            TcpRespose = 78,
            TcpError = 82,
            RunningTime = 86,
            Plcnumber = 90,
            Plcmode = 91,
            Promode = 92
        }
        
        /// <summary>
        /// Plcnumber is copied from byte 90 unchanged, while Plcmode and Promode hold labels
        /// decoded from bytes 91 and 92 rather than the raw codes.
        /// </summary>
        public int Plcnumber;
        public string Plcmode;
        public string Promode;


        /// <summary>
        /// Set from 20 bytes at offset 9 decoded as UTF-8 with no trimming, so trailing zero bytes
        /// stay in the string.
        /// </summary>
        public string Plctype;

        /// <summary>
        /// Copied as the raw byte at 29 (38 for X2), with no table applied.
        /// </summary>
        public int X1_Auto;//X1 serial port (auto setting)

        public int X1_Brate_real;//X1 serial port baud rate

        public int X1_Data_real;//X1 serial port data

        public string X1_Parity_real;//X1serial port parity

        public int X1_Stop_real;//X1 serial port stop position

        /// <summary>
        /// The _hand fields are decoded from bytes 34–37 (43–46 for X2) with the same tables used
        /// for the _real fields at 30–33 (39–42).
        /// </summary>
        public int X1_Brate_hand;//X1 serial port baudrate (manual)

        public int X1_Data_hand;    //X1 serial port data (manual)

        public string X1_Parity_hand;   //X1 serial port parity (manual)

        public int X1_Stop_hand;    //X1 serial port stop position (manual)

        public int X2_Auto;//X2 serial port (auto setting)

        public int X2_Brate_real;//X2 serial port baudrate

        public int X2_Data_real;//X2 serial port data

        public string X2_Parity_real;   //X2 serial port parity

        public int X2_Stop_real;// x2 serial port stop position

        public int X2_Brate_hand;   //X2 serial port baudrate (manual)

        public int X2_Data_hand;    //x2 serial port data (manual)

        public string X2_Parity_hand;   //X2 serial port parity (manual)

        public int X2_Stop_hand;    //X2 serial port stop position (manual)

        /// <summary>
        /// Connection counts come from single bytes, so each lies in 0–255.
        /// </summary>
        public int Tcp_count;//TCP connection

        public int Etlan_count;//ETLAN connection

        public int Modbus_count;//modbus number

        /// <summary>
        /// Filled from four bytes, least significant first; bytes 10 27 00 00 at offsets 47–50 give
        /// 0x2710 = 10000.
        /// </summary>
        public UInt32 X1Request; //Serial request length

        public UInt32 X1Respose;    //Serial response length

        public UInt32 X1Error;       //Serial error length

        public UInt32 X2Request;    //X2 serial port request length

        public UInt32 X2Respose;    //X2 serial port response length

        public UInt32 X2Error;  //X2 serial error length

        public UInt32 TcpRequest;     //TCP request length

        public UInt32 TcpRespose;    //TCP response length

        public UInt32 TcpError;      //TCP error length

        public UInt32 ModbusRequest;     //MODBUS request length

        public UInt32 ModbusRespose;    //MODBUS response length

        /// <summary>
        /// Built from bytes 86–89, low byte first, the same way as the other counters.
        /// </summary>
        public UInt32 RunningTime;    //Operation time


        /// <summary>
        /// Function to parse the data (byte array) into the given
        /// object instance
        /// </summary>
        public static void ParseFromArray(byte[] array, ref LsxDiacrisisInfo info)
        {

            //Device model
            info.Plctype = Encoding.UTF8.GetString(array, 9, 20);

            //X1 serial port configuration parameter
            info.X1_Auto = array[29];

            // Baud code table: 0→9600, 1→19200, 2→38400, 3→57600, 4→115200, 5→230400. Byte 30
            // holding 4 yields 115200.
            if (array[30] == 0)
            {
                info.X1_Brate_real = 9600;
            }
            else if (array[30] == 1)
            {
                info.X1_Brate_real = 19200;
            }
            else if (array[30] == 2)
            {
                info.X1_Brate_real = 38400;
            }
            else if (array[30] == 3)
            {
                info.X1_Brate_real = 57600;
            }
            else if (array[30] == 4)
            {
                info.X1_Brate_real = 115200;
            }
            else if (array[30] == 5)
            {
                info.X1_Brate_real = 230400;
            }
            else
            {
                // 0 marks any code above 5, which no real rate in the table uses.
                info.X1_Brate_real = 0;
            }

            //X1 serial port baudrate manual mode
            if (array[34] == 0)
            {
                info.X1_Brate_hand = 9600;
            }
            else if (array[34] == 1)
            {
                info.X1_Brate_hand = 19200;
            }
            else if (array[34] == 2)
            {
                info.X1_Brate_hand = 38400;
            }
            else if (array[34] == 3)
            {
                info.X1_Brate_hand = 57600;
            }
            else if (array[34] == 4)
            {
                info.X1_Brate_hand = 115200;
            }
            else if (array[34] == 5)
            {
                info.X1_Brate_hand = 230400;
            }
            else
            {
                info.X1_Brate_hand = 0;
            }

            //Number of X1 data bits
            if (array[31] == 0)
            {
                // Data bits: code 0 gives 7, code 1 gives 8, anything else gives 0.
                info.X1_Data_real = 7;
            }
            else if (array[31] == 1)
            {
                info.X1_Data_real = 8;
            }
            else
            {
                info.X1_Data_real = 0;
            }

            //Number of X1 data bits
            if (array[35] == 0)
            {
                info.X1_Data_hand = 7;
            }
            else if (array[35] == 1)
            {
                info.X1_Data_hand = 8;
            }
            else
            {
                info.X1_Data_hand = 0;
            }

            //X1 Parity
            if (array[32] == 0)
            {
                // Parity: 0 None, 1 Even, 2 Odd; other codes leave an empty string rather than
                // null.
                info.X1_Parity_real = "None";
            }
            else if (array[32] == 1)
            {
                info.X1_Parity_real = "Even";
            }
            else if (array[32] == 2)
            {
                info.X1_Parity_real = "Odd";
            }
            else
            {
                info.X1_Parity_real = "";
            }

            //X1 Parity
            if (array[36] == 0)
            {
                // Byte 36 goes through the same parity table, so a value of 3 there gives an empty
                // string.
                info.X1_Parity_hand = "None";
            }
            else if (array[36] == 1)
            {
                info.X1_Parity_hand = "Even";
            }
            else if (array[36] == 2)
            {
                info.X1_Parity_hand = "Odd";
            }
            else
            {
                info.X1_Parity_hand = "";
            }

            //Number of X1 stop bits
            if (array[33] == 0)
            {
                // Stop bits: code 0 means one stop bit and code 1 two, so valid codes are stored
                // as the code plus one; byte 33 holding 1 gives 2.
                info.X1_Stop_real = 1;
            }
            else if (array[33] == 1)
            {
                info.X1_Stop_real = 2;
            }
            else
            {
                info.X1_Stop_real = 0;
            }

            //Number of X1 stop bits
            if (array[37] == 0)
            {
                info.X1_Stop_hand = 1;
            }
            else if (array[37] == 1)
            {
                info.X1_Stop_hand = 2;
            }
            else
            {
                info.X1_Stop_hand = 0;
            }

            //X2serial port parameters and configurations
            info.X2_Auto = array[38];

            //Baud rate of X2

            if (array[39] == 0)
            {
                // X2 repeats the X1 tables with every offset moved up by 9: 38 for auto, 39–42 for
                // the _real values and 43–46 for the _hand values.
                info.X2_Brate_real = 9600;
            }
            else if (array[39] == 1)
            {
                info.X2_Brate_real = 19200;
            }
            else if (array[39] == 2)
            {
                info.X2_Brate_real = 38400;
            }
            else if (array[39] == 3)
            {
                info.X2_Brate_real = 57600;
            }
            else if (array[39] == 4)
            {
                info.X2_Brate_real = 115200;
            }
            else if (array[39] == 5)
            {
                info.X2_Brate_real = 230400;
            }
            else
            {
                info.X2_Brate_real = 0;
            }

            //X2 baud rate

            if (array[43] == 0)
            {
                // Byte 43 holding 5 gives 230400 here, the same as the X1 table.
                info.X2_Brate_hand = 9600;
            }
            else if (array[43] == 1)
            {
                info.X2_Brate_hand = 19200;
            }
            else if (array[43] == 2)
            {
                info.X2_Brate_hand = 38400;
            }
            else if (array[43] == 3)
            {
                info.X2_Brate_hand = 57600;
            }
            else if (array[43] == 4)
            {
                info.X2_Brate_hand = 115200;
            }
            else if (array[43] == 5)
            {
                info.X2_Brate_hand = 230400;
            }
            else
            {
                info.X2_Brate_hand = 0;
            }

            //Number of X2 data bits
            if (array[40] == 0)
            {
                info.X2_Data_real = 7;
            }
            else if (array[40] == 1)
            {
                info.X2_Data_real = 8;
            }
            else
            {
                info.X2_Data_real = 0;
            }

            //Number of X2 data bits
            if (array[44] == 0)
            {
                info.X2_Data_hand = 7;
            }
            else if (array[44] == 1)
            {
                info.X2_Data_hand = 8;
            }
            else
            {
                info.X2_Data_hand = 0;
            }

            //X2 Parity

            if (array[41] == 0)
            {
                info.X2_Parity_real = "None";
            }
            else if (array[41] == 1)
            {
                info.X2_Parity_real = "Even";
            }
            else if (array[41] == 2)
            {
                info.X2_Parity_real = "Odd";
            }
            else
            {
                info.X2_Parity_real = "";
            }

            //Verification format for X2

            if (array[45] == 0)
            {
                info.X2_Parity_hand = "None";
            }
            else if (array[45] == 1)
            {
                info.X2_Parity_hand = "Even";
            }
            else if (array[45] == 2)
            {
                info.X2_Parity_hand = "Odd";
            }
            else
            {
                info.X2_Parity_hand = "";
            }

            //Number of X2 stop bits

            if (array[42] == 0)
            {
                info.X2_Stop_real = 1;
            }
            else if (array[42] == 1)
            {
                info.X2_Stop_real = 2;
            }
            else
            {
                info.X2_Stop_real = 0;
            }

            //Number of X2 stop bits
            if (array[46] == 0)
            {
                info.X2_Stop_hand = 1;
            }
            else if (array[46] == 1)
            {
                info.X2_Stop_hand = 2;
            }
            else
            {
                info.X2_Stop_hand = 0;
            }

            //PLC mode

            if (array[91] == 0)
            {
                // Only code 0 maps to a series label; every other value of byte 91 gives an empty
                // string.
                info.Plcmode =("XBC Series");
            }
            else
            {
                info.Plcmode = "";
            }

            //ProMode

            if (array[92] == 0)
            {
                // Byte 92 has two known codes, 0 and 1, each mapped to its own mode label; others
                // give an empty string.
                info.Promode = "LOAD";
            }
            else if (array[92]==1)
            {
                info.Promode = "CNET";

            }
            else
            {
                // The remaining fields do not depend on each other, so their order has no effect.
                // Each counter is assembled by OR-ing its four bytes shifted by 0, 8, 16 and 24
                // bits. An array that is too short throws IndexOutOfRangeException at the first
                // read past its end, leaving any fields set before that point already changed.
                info.Promode = "";
            }

            //TCP connection
            info.Tcp_count = array[71];
            //Etlan connection
            info.Etlan_count = array[72];
            //modbus number
            info.Modbus_count = array[73];
            //Station number
            info.Plcnumber = array[90];
            // Serial request length
            info.X1Request = array[47]
                            | (UInt32)(((UInt32)array[48]) << 8)
                            | (UInt32)(((UInt32)array[49]) << 16)
                            | (UInt32)(((UInt32)array[50]) << 24);
            // Serial response length
            info.X1Respose = array[51]
                            | (UInt32)(((UInt32)array[52]) << 8)
                            | (UInt32)(((UInt32)array[53]) << 16)
                            | (UInt32)(((UInt32)array[54]) << 24);

            // X2 serial request length
            info.X2Request = array[59]
                            | (UInt32)(((UInt32)array[60]) << 8)
                            | (UInt32)(((UInt32)array[61]) << 16)
                            | (UInt32)(((UInt32)array[62]) << 24);
            // X2 serial respose length
            info.X2Respose = array[63]
                            | (UInt32)(((UInt32)array[64]) << 8)
                            | (UInt32)(((UInt32)array[65]) << 16)
                            | (UInt32)(((UInt32)array[66]) << 24);


            // TCP request length
            info.TcpRequest = array[74]
                            | (UInt32)(((UInt32)array[75]) << 8)
                            | (UInt32)(((UInt32)array[76]) << 16)
                            | (UInt32)(((UInt32)array[77]) << 24);
            // TCP response length
            info.TcpRespose = array[78]
                            | (UInt32)(((UInt32)array[79]) << 8)
                            | (UInt32)(((UInt32)array[80]) << 16)
                            | (UInt32)(((UInt32)array[81]) << 24);

            // Running time
            info.RunningTime = array[86]
                            | (UInt32)(((UInt32)array[87]) << 8)
                            | (UInt32)(((UInt32)array[88]) << 16)
                            | ((UInt32)(((UInt32)array[89]) << 24));

            // Serial error length
            info.X1Error = array[55]
                            | (UInt32)(((UInt32)array[56]) << 8)
                            | (UInt32)(((UInt32)array[57]) << 16)
                            | (UInt32)(((UInt32)array[58]) << 24);

            // X2 serial error length
            info.X2Error = array[67]
                            | (UInt32)(((UInt32)array[68]) << 8)
                            | (UInt32)(((UInt32)array[69]) << 16)
                            | (UInt32)(((UInt32)array[70]) << 24);

            // TCP error length
            info.TcpError = array[82]
                            | (UInt32)(((UInt32)array[83]) << 8)
                            | (UInt32)(((UInt32)array[84]) << 16)
                            | (UInt32)(((UInt32)array[85]) << 24);
        }
    }
}
