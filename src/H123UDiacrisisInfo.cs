/*
 * Decodes a diagnostic status block read from the device into an H123UDiacrisisInfo instance.
 * ParseFromArray reads fixed positions up to index 0x3B, so the buffer needs at least 60 bytes.
 * Some single-byte codes are translated: model codes become name strings and rate codes 0–4 become
 * fixed integer constants, with any other code giving an empty string or 0. The remaining bytes
 * are either copied raw or combined into little-endian 32-bit counters.
 */
namespace PriveLix
{
    public class H123UDiacrisisInfo
    {
        /// <summary>
        /// Start position of each value in the block. Each 32-bit value occupies four bytes from
        /// its offset; for example, X1Request spans 0x0E–0x11 and X1Respose starts at 0x12.
        /// ParseFromArray uses the same positions as literals.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype_auto = 0x9,
            Plctype_hand = 0x0A,
            Plctype_real = 0x0B,
            X1brate_real = 0x0C,
            X1brate_hand = 0x0D,
            X1Request = 0x0E,
            X1Respose = 0x12,
            X2brate_auto = 0x16,
            X2brate_hand = 0x17,
            X2brate_real = 0x18,
            X2Request = 0x19,
            X2Respose = 0x1D,
            Tcp_count = 0x21,
            Mc_count = 0x22,
            Modbus_count = 0x23,
            TcpRequest = 0x24,
            TcpRespose = 0x28,
            RunningTime = 0x2C,
            X1Error = 0x30,
            X2Error = 0x34,
            TcpError = 0x38
        }

        /// <summary>
        /// Plctype_auto and X2brate_auto hold the raw byte. The matching hand and real fields hold
        /// the translated name or constant instead, so the two kinds of value can't be compared
        /// directly.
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
        public uint RunningTime;//实际运行的时间
        public uint X1Error;
        public uint X2Error;
        public uint TcpError;

        /// <summary>
        /// Fills the caller's existing instance in place and never creates one, so info must be
        /// non-null. Every field assigned here is overwritten on each call.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref H123UDiacrisisInfo info)
        {
            info.Plctype_auto = array[0x9];
            // Code 0, 1 or 2 selects a model name, and any other byte, such as 5, gives an empty
            // string rather than an error. The byte at 0x0B is decoded the same way.
            if (array[0x0a] == 0)
            {
                info.Plctype_hand = "H3U";
            }
            else if (array[0x0a] == 1)
            {
                info.Plctype_hand = "H1U/H2U";
            }
            else if (array[0x0a] == 2)
            {
                info.Plctype_hand = "H0U";
            }
            else
            {
                info.Plctype_hand = "";
            }
            if (array[0x0b] == 0)
            {
                info.Plctype_real = "H3U";
            }
            else if (array[0x0b] == 1)
            {
                info.Plctype_real = "H1U/H2U";
            }
            else if (array[0x0b] == 2)
            {
                info.Plctype_real = "H0U";
            }
            else
            {
                info.Plctype_real = "";
            }
            // Rate codes 0–4 map to ascending constants from 0x2580 to 0x1C200, and code 5 or
            // higher gives 0. The three blocks that follow use the same table for the bytes at
            // 0x0D, 0x17 and 0x18.
            if (array[0xc] == 0)
            {
                info.X1brate_real = 0x2580;
            }
            else if (array[0xc] == 1)
            {
                info.X1brate_real = 0x4b00;
            }
            else if (array[0xc] == 2)
            {
                info.X1brate_real = 0x9600;
            }
            else if (array[0xc] == 3)
            {
                info.X1brate_real = 0xe100;
            }
            else if (array[0xc] == 4)
            {
                info.X1brate_real = 0x1c200;
            }
            else
            {
                info.X1brate_real = 0;
            }
            if (array[0xd] == 0)
            {
                info.X1brate_hand = 0x2580;
            }
            else if (array[0xd] == 1)
            {
                info.X1brate_hand = 0x4b00;
            }
            else if (array[0xd] == 2)
            {
                info.X1brate_hand = 0x9600;
            }
            else if (array[0xd] == 3)
            {
                info.X1brate_hand = 0xe100;
            }
            else if (array[0xd] == 4)
            {
                info.X1brate_hand = 0x1c200;
            }
            else
            {
                info.X1brate_hand = 0;
            }
            info.X2brate_auto = array[0x16];
            if (array[0x17] == 0)
            {
                info.X2brate_hand = 0x2580;
            }
            else if (array[0x17] == 1)
            {
                info.X2brate_hand = 0x4b00;
            }
            else if (array[0x17] == 2)
            {
                info.X2brate_hand = 0x9600;
            }
            else if (array[0x17] == 3)
            {
                info.X2brate_hand = 0xe100;
            }
            else if (array[0x17] == 4)
            {
                info.X2brate_hand = 0x1c200;
            }
            else
            {
                info.X2brate_hand = 0;
            }
            if (array[0x18] == 0)
            {
                info.X2brate_real = 0x2580;
            }
            else if (array[0x18] == 1)
            {
                info.X2brate_real = 0x4b00;
            }
            else if (array[0x18] == 2)
            {
                info.X2brate_real = 0x9600;
            }
            else if (array[0x18] == 3)
            {
                info.X2brate_real = 0xe100;
            }
            else if (array[0x18] == 4)
            {
                info.X2brate_real = 0x1c200;
            }
            else
            {
                info.X2brate_real = 0;
            }
            // The connection counts are single bytes, so each ranges from 0 to 255.
            info.Tcp_count = array[0x21];
            info.Mc_count = array[0x22];
            info.Modbus_count = array[0x23];
            // Each counter is little-endian, so bytes 10 27 00 00 give 0x00002710 = 10000. A top
            // byte of 0x80 or more makes the shifted int negative, and in the default unchecked
            // context the cast to uint keeps the bit pattern. The decimal indexes 20, 40 and 50
            // below equal 0x14, 0x28 and 0x32, continuing their four-byte runs.
            info.X1Request = (uint)((array[0x0e] | (array[0x0f] << 8)) | (array[0x10] << 0x10) | (array[0x11] << 0x18));
            info.X1Respose = (uint)((array[0x12] | (array[0x13] << 8)) | (array[20] << 0x10) | (array[0x15] << 0x18));
            info.X2Request = (uint)((array[0x19] | (array[0x1a] << 8)) | (array[0x1b] << 0x10) | (array[0x1c] << 0x18));
            info.X2Respose = (uint)((array[0x1d] | (array[0x1e] << 8)) | (array[0x1f] << 0x10) | (array[0x20] << 0x18));
            info.TcpRequest = (uint)((array[0x24] | (array[0x25] << 8)) | (array[0x26] << 0x10) | (array[0x27] << 0x18));
            info.TcpRespose = (uint)((array[40] | (array[0x29] << 8)) | (array[0x2a] << 0x10) | (array[0x2b] << 0x18));
            info.RunningTime = (uint)((array[0x2c] | (array[0x2d] << 8)) | (array[0x2e] << 0x10) | (array[0x2f] << 0x18));
            info.X1Error = (uint)((array[0x30] | (array[0x31] << 8)) | (array[50] << 0x10) | (array[0x33] << 0x18));
            info.X2Error = (uint)((array[0x34] | (array[0x35] << 8)) | (array[0x36] << 0x10) | (array[0x37] << 0x18));
            info.TcpError = (uint)((array[0x38] | (array[0x39] << 8)) | (array[0x3a] << 0x10) | (array[0x3b] << 0x18));
        }
    }
}
