/*
 * Holds a diagnostic snapshot read from a device: the serial ports' detected settings, request,
 * response and error counters per channel, running time, and one register block in mRegister.
 * ParseFromArray fills an existing instance from a raw byte array, reading each field at a fixed
 * offset. DiacrisisOffset lists those offsets, but parsing uses literals instead. Multi-byte
 * values are read low byte first. Register words go into a 256-entry buffer that is allocated once
 * and then reused.
 */
namespace PriveLix
{
    public class HaitianDiacrisisInfo
    {
        /// <summary>
        /// Plctype and REGISTER_INDEX have no matching field and are not read. Tcp_count and
        /// Modbus_count are single bytes, and byte 0x5E is skipped.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 0x9,
            X1_Auto = 0x1D,
            X1_Brate = 0x1E,
            X1_Data = 0x1F,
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
            X3_Parity = 0x2A,
            X3_Stop = 0x2B,

            X1Request = 0x2C,
            X1Respose = 0x30,
            X1Error = 0x34,

            X2Request = 0x38,
            X2Respose = 0x3C,
            X2Error = 0x40,

            X3Request = 0x44,
            X3Respose = 0x48,
            X3Error = 0x4C,

            TcpRequest = 0x50,
            TcpRespose = 0x54,
            TcpError = 0x58,

            X1Prot = 0x5C,
            Tcp_count = 0x5D,
            Modbus_count = 0x5F,

            RunningTime = 0x60,
            X1ComError = 0x64,
            X2ComError = 0x68,
            X3ComError = 0x6C,
            FrWriteError = 0x70,

            REGISTER_INDEX = 0x74,
            REGISTER_WORDLEN = 0x76,
            REGISTER_UPDATECOUNT = 0x78,
            REGISTER_CODE = 0x7C,
            REGISTER_DATA = 0x80
        }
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

        public byte Tcp_count;
        public byte Modbus_count;
        public byte X1Prot;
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
        public uint FrWriteError;

        public HaitianReg mRegister = new HaitianReg();

        /// <summary>
        /// Changes only the fields of the instance passed in, so info and its mRegister must
        /// already exist. The array must reach 0x80 + 2 × reglen bytes, which is 640 bytes when
        /// reglen is 256.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref HaitianDiacrisisInfo info)
        {
            info.X1_Auto = array[0x1D];
            info.X1_Brate = array[0x1E];
            info.X1_Data = array[0x1F];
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
            info.X3_Parity = array[0x2A];
            info.X3_Stop = array[0x2B];

            


            info.X1Prot = array[0x5C];
            info.Tcp_count = array[0x5D];
            info.Modbus_count = array[0x5F];

            // Bytes 01 00 00 00 give 1. When the top byte is 0x80 or more, the int expression is
            // negative, and in the default unchecked context the uint cast keeps the same bits.
            info.X1Request = (uint)((array[0x2C]) | (array[0x2D] << 8) | (array[0x2E] << 16) | (array[0x2F] << 24));
            info.X1Respose = (uint)((array[0x30]) | (array[0x31] << 8) | (array[0x32] << 16) | (array[0x33] << 24));
            info.X1Error = (uint)((array[0x34]) | (array[0x35] << 8) | (array[0x36] << 16) | (array[0x37] << 24));

            info.X2Request = (uint)((array[0x38]) | (array[0x39] << 8) | (array[0x3A] << 16) | (array[0x3B] << 24));
            info.X2Respose = (uint)((array[0x3C]) | (array[0x3D] << 8) | (array[0x3E] << 16) | (array[0x3F] << 24));
            info.X2Error = (uint)((array[0x40]) | (array[0x41] << 8) | (array[0x42] << 16) | (array[0x43] << 24));

            info.X3Request = (uint)((array[0x44]) | (array[0x45] << 8) | (array[0x46] << 16) | (array[0x47] << 24));
            info.X3Respose = (uint)((array[0x48]) | (array[0x49] << 8) | (array[0x4A] << 16) | (array[0x4B] << 24));
            info.X3Error = (uint)((array[0x4C]) | (array[0x4D] << 8) | (array[0x4E] << 16) | (array[0x4F] << 24));

            info.TcpRequest = (uint)((array[0x50]) | (array[0x51] << 8) | (array[0x52] << 16) | (array[0x53] << 24));
            info.TcpRespose = (uint)((array[0x54]) | (array[0x55] << 8) | (array[0x56] << 16) | (array[0x57] << 24));
            info.TcpError = (uint)((array[0x58]) | (array[0x59] << 8) | (array[0x5A] << 16) | (array[0x5B] << 24));

            info.RunningTime = (uint)((array[0x60]) | (array[0x61] << 8) | (array[0x62] << 16) | (array[0x63] << 24));
            info.X1ComError = (uint)((array[0x64]) | (array[0x65] << 8) | (array[0x66] << 16) | (array[0x67] << 24));
            info.X2ComError = (uint)((array[0x68]) | (array[0x69] << 8) | (array[0x6A] << 16) | (array[0x6B] << 24));
            info.X3ComError = (uint)((array[0x6C]) | (array[0x6D] << 8) | (array[0x6E] << 16) | (array[0x6F] << 24));
            info.FrWriteError = (uint)((array[0x70]) | (array[0x71] << 8) | (array[0x72] << 16) | (array[0x73] << 24));

            info.mRegister.code = (uint)((array[0x7C]) | (array[0x7D] << 8) | (array[0x7E] << 16) | (array[0x7F] << 24));
            info.mRegister.updatecount = (uint)((array[0x78]) | (array[0x79] << 8) | (array[0x7A] << 16) | (array[0x7B] << 24));
            // A signed value: bytes that give more than 0x7FFF read as negative, and the copy loop
            // then does not run.
            info.mRegister.reglen = (short)((array[0x76]) | (array[0x77] << 8));
            // Words past reglen are not cleared, so they keep data from an earlier snapshot.
            if (info.mRegister.regsdata == null)
                info.mRegister.regsdata = new ushort[256];
            // Resetting a length above 256 to 0 keeps the copy inside the 256-entry buffer.
            if (info.mRegister.reglen > 256)
                info.mRegister.reglen = 0;
            for (int i = 0; i < info.mRegister.reglen; i++)
            {
                // Word i is read from bytes 0x80 + 2i (low) and 0x80 + 2i + 1 (high), so word 1
                // comes from 0x82 and 0x83.
                info.mRegister.regsdata[i] = (ushort)(array[0x80 + i * 2 + 0] | (array[0x80 + i * 2 + 1] << 8));
            }
        }
    }
}
