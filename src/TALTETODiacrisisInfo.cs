/*
 * Decodes a diagnostics buffer at the offsets in DiacrisisOffset into single-byte settings, 32-bit
 * values, two 16-bit tag counts, a status byte and one register snapshot. All multi-byte values
 * are little-endian. ParseFromArray fills a caller-owned TALTETODiacrisisInfo instead of creating
 * one, so its TALTETOReg and that register's 256-word buffer are reused from one call to the next.
 * TALTETOReg can be copied into another instance and formatted as a hex string of its valid words.
 */
using System;

namespace PriveLix
{
    /// <summary>
    /// One register snapshot: reglen tells how many leading entries of regsdata are valid, and
    /// entries past that point may hold older values.
    /// </summary>
    public class TALTETOReg
    {
        public UInt32 code;
        public Int16 reglen;
        public UInt16[] regsdata;
        public UInt32 updatecount;
        public object listviewitem;

        /// <summary>
        /// Copies the register data into this instance's own array, reusing that array when the
        /// lengths already match and allocating a new one otherwise. src.regsdata must not be null.
        /// listviewitem is not copied, so the target keeps its own.
        /// </summary>
        public void Copy(TALTETOReg src)
        {
            this.code = src.code;
            this.reglen = src.reglen;
            this.updatecount = src.updatecount;
            if (this.regsdata == null || this.regsdata.Length != src.regsdata.Length)
            {
                this.regsdata = new ushort[src.regsdata.Length];
            }
            Array.Copy(src.regsdata, this.regsdata, src.regsdata.Length);
        }

        /// <summary>
        /// Joins the first reglen words as four uppercase hex digits each, with no separator:
        /// reglen 2 with {0x0012, 0xABCD} gives "0012ABCD". A reglen of zero or below gives an
        /// empty string, and reglen must not exceed the length of regsdata.
        /// </summary>
        public string ToDataString()
        {
            string ret = "";
            for (int i = 0; i < reglen; i++)
            {
                ret += regsdata[i].ToString("X4");
            }

            return ret;
        }
    }

    public class TALTETODiacrisisInfo
    {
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

        public byte X1Prot = 0;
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
        public uint FrWriteError = 0;

        public byte mCommStatus = 0;
        public UInt16 mTagTotal = 0;
        public UInt16 mTagNum = 0;

        /// <summary>
        /// Created once with the object; ParseFromArray overwrites it in place, so any reference to
        /// it sees each new snapshot.
        /// </summary>
        public TALTETOReg mRegister = new TALTETOReg();



        /// <summary>
        /// Byte offsets into the diagnostics buffer. Single-byte entries sit side by side from 29
        /// to 43, while 32-bit values step by four and 16-bit values by two.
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
            TagTotal = 56,
            TagNum = 58,
            COMStatus = 60,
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
            X1ComError = 100,
            X2ComError = 104,
            X3ComError = 108,
            FrWriteError = 112,
            REGISTER_INDEX = 116,
            REGISTER_WORDLEN = 118,
            REGISTER_UPDATECOUNT = 120,
            REGISTER_CODE = 124,
            REGISTER_DATA = 128
        }

        /// <summary>
        /// Fills info in place, so info must be non-null. The buffer must reach the last byte read,
        /// which with a full register is REGISTER_DATA + 2 * 256 - 1 = 639, so it needs at least
        /// 640 bytes.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref TALTETODiacrisisInfo info)
        {
            info.X1_Auto = array[(int)(DiacrisisOffset.X1_Auto)];
            info.X1_Brate = array[(int)(DiacrisisOffset.X1_Brate)];
            info.X1_Data = array[(int)(DiacrisisOffset.X1_Data)];
            info.X1_Parity = array[(int)(DiacrisisOffset.X1_Parity)];
            info.X1_Stop = array[(int)(DiacrisisOffset.X1_Stop)];
            info.X2_Auto = array[(int)(DiacrisisOffset.X2_Auto)];
            info.X2_Brate = array[(int)(DiacrisisOffset.X2_Brate)];
            info.X2_Data = array[(int)(DiacrisisOffset.X2_Data)];
            info.X2_Parity = array[(int)(DiacrisisOffset.X2_Parity)];
            info.X2_Stop = array[(int)(DiacrisisOffset.X2_Stop)];
            info.X3_Auto = array[(int)(DiacrisisOffset.X3_Auto)];
            info.X3_Brate = array[(int)(DiacrisisOffset.X3_Brate)];
            info.X3_Data = array[(int)(DiacrisisOffset.X3_Data)];
            info.X3_Parity = array[(int)(DiacrisisOffset.X3_Parity)];
            info.X3_Stop = array[(int)(DiacrisisOffset.X3_Stop)];
            info.X1Prot = array[(int)(DiacrisisOffset.X1Prot)];
            info.Tcp_count = array[(int)(DiacrisisOffset.Tcp_count)];
            info.Modbus_count = array[(int)(DiacrisisOffset.Modbus_count)];

            // Each 32-bit value is built from four bytes, lowest first: bytes 10 27 00 00 at
            // offset 44 give 0x2710 = 10000. With a high byte of 0x80 or more the shifted int is
            // negative. The cast to UInt32 keeps the bit pattern in the default unchecked context,
            // so FF FF FF FF gives 4294967295.
            info.X1Request = (UInt32)((array[(int)(DiacrisisOffset.X1Request) + 0] << 0) | (array[(int)(DiacrisisOffset.X1Request) + 1] << 8) | (array[(int)(DiacrisisOffset.X1Request) + 2] << 16) | (array[(int)(DiacrisisOffset.X1Request) + 3] << 24));
            info.X1Respose = (UInt32)((array[(int)(DiacrisisOffset.X1Respose) + 0] << 0) | (array[(int)(DiacrisisOffset.X1Respose) + 1] << 8) | (array[(int)(DiacrisisOffset.X1Respose) + 2] << 16) | (array[(int)(DiacrisisOffset.X1Respose) + 3] << 24));
            info.X1Error = (UInt32)((array[(int)(DiacrisisOffset.X1Error) + 0] << 0) | (array[(int)(DiacrisisOffset.X1Error) + 1] << 8) | (array[(int)(DiacrisisOffset.X1Error) + 2] << 16) | (array[(int)(DiacrisisOffset.X1Error) + 3] << 24));
            // Tag counts take two bytes, low first, while the status takes only the first byte at
            // COMStatus.
            info.mTagTotal = (UInt16)((array[(int)(DiacrisisOffset.TagTotal) + 0] << 0) | (array[(int)(DiacrisisOffset.TagTotal) + 1] << 8));
            info.mTagNum = (UInt16)((array[(int)(DiacrisisOffset.TagNum) + 0] << 0) | (array[(int)(DiacrisisOffset.TagNum) + 1] << 8));
            info.mCommStatus = array[(int)(DiacrisisOffset.COMStatus) + 0];

            info.X3Request = (UInt32)((array[(int)(DiacrisisOffset.X3Request) + 0] << 0) | (array[(int)(DiacrisisOffset.X3Request) + 1] << 8) | (array[(int)(DiacrisisOffset.X3Request) + 2] << 16) | (array[(int)(DiacrisisOffset.X3Request) + 3] << 24));
            info.X3Respose = (UInt32)((array[(int)(DiacrisisOffset.X3Respose) + 0] << 0) | (array[(int)(DiacrisisOffset.X3Respose) + 1] << 8) | (array[(int)(DiacrisisOffset.X3Respose) + 2] << 16) | (array[(int)(DiacrisisOffset.X3Respose) + 3] << 24));
            info.X3Error = (UInt32)((array[(int)(DiacrisisOffset.X3Error) + 0] << 0) | (array[(int)(DiacrisisOffset.X3Error) + 1] << 8) | (array[(int)(DiacrisisOffset.X3Error) + 2] << 16) | (array[(int)(DiacrisisOffset.X3Error) + 3] << 24));

            info.TcpRequest = (UInt32)((array[(int)(DiacrisisOffset.TcpRequest) + 0] << 0) | (array[(int)(DiacrisisOffset.TcpRequest) + 1] << 8) | (array[(int)(DiacrisisOffset.TcpRequest) + 2] << 16) | (array[(int)(DiacrisisOffset.TcpRequest) + 3] << 24));
            info.TcpRespose = (UInt32)((array[(int)(DiacrisisOffset.TcpRespose) + 0] << 0) | (array[(int)(DiacrisisOffset.TcpRespose) + 1] << 8) | (array[(int)(DiacrisisOffset.TcpRespose) + 2] << 16) | (array[(int)(DiacrisisOffset.TcpRespose) + 3] << 24));
            info.TcpError = (UInt32)((array[(int)(DiacrisisOffset.TcpError) + 0] << 0) | (array[(int)(DiacrisisOffset.TcpError) + 1] << 8) | (array[(int)(DiacrisisOffset.TcpError) + 2] << 16) | (array[(int)(DiacrisisOffset.TcpError) + 3] << 24));

            info.RunningTime = (UInt32)((array[(int)(DiacrisisOffset.RunningTime) + 0] << 0) | (array[(int)(DiacrisisOffset.RunningTime) + 1] << 8) | (array[(int)(DiacrisisOffset.RunningTime) + 2] << 16) | (array[(int)(DiacrisisOffset.RunningTime) + 3] << 24));
            info.X1ComError = (UInt32)((array[(int)(DiacrisisOffset.X1ComError) + 0] << 0) | (array[(int)(DiacrisisOffset.X1ComError) + 1] << 8) | (array[(int)(DiacrisisOffset.X1ComError) + 2] << 16) | (array[(int)(DiacrisisOffset.X1ComError) + 3] << 24));
            info.X2ComError = (UInt32)((array[(int)(DiacrisisOffset.X2ComError) + 0] << 0) | (array[(int)(DiacrisisOffset.X2ComError) + 1] << 8) | (array[(int)(DiacrisisOffset.X2ComError) + 2] << 16) | (array[(int)(DiacrisisOffset.X2ComError) + 3] << 24));
            info.X3ComError = (UInt32)((array[(int)(DiacrisisOffset.X3ComError) + 0] << 0) | (array[(int)(DiacrisisOffset.X3ComError) + 1] << 8) | (array[(int)(DiacrisisOffset.X3ComError) + 2] << 16) | (array[(int)(DiacrisisOffset.X3ComError) + 3] << 24));
            info.FrWriteError = (UInt32)((array[(int)(DiacrisisOffset.FrWriteError) + 0] << 0) | (array[(int)(DiacrisisOffset.FrWriteError) + 1] << 8) | (array[(int)(DiacrisisOffset.FrWriteError) + 2] << 16) | (array[(int)(DiacrisisOffset.FrWriteError) + 3] << 24));

            info.mRegister.code = (UInt32)((array[(int)(DiacrisisOffset.REGISTER_CODE) + 0] << 0) | (array[(int)(DiacrisisOffset.REGISTER_CODE) + 1] << 8) | (array[(int)(DiacrisisOffset.REGISTER_CODE) + 2] << 16) | (array[(int)(DiacrisisOffset.REGISTER_CODE) + 3] << 24));

            info.mRegister.updatecount = (UInt32)((array[(int)(DiacrisisOffset.REGISTER_UPDATECOUNT) + 0] << 0) | (array[(int)(DiacrisisOffset.REGISTER_UPDATECOUNT) + 1] << 8) | (array[(int)(DiacrisisOffset.REGISTER_UPDATECOUNT) + 2] << 16) | (array[(int)(DiacrisisOffset.REGISTER_UPDATECOUNT) + 3] << 24));
            // A signed 16-bit count: bytes 00 01 give 256. A high byte of 0x80 or more gives a
            // negative count, which makes the copy loop below run zero times and ToDataString
            // return an empty string.
            info.mRegister.reglen = (short)((array[(int)(DiacrisisOffset.REGISTER_WORDLEN) + 0] << 0) | (array[(int)(DiacrisisOffset.REGISTER_WORDLEN) + 1] << 8));
            // Allocated on first use only and then reused, so words beyond the new reglen keep
            // values from earlier snapshots.
            if (info.mRegister.regsdata == null)
            {
                info.mRegister.regsdata = new UInt16[256];
            }

            // A count above the 256-word buffer is treated as no data rather than cut down: reglen
            // 300 becomes 0 and regsdata is left as it was.
            if (info.mRegister.reglen > 256)
            {
                info.mRegister.reglen = 0;
            }

            // Word i comes from bytes REGISTER_DATA + 2i (low) and REGISTER_DATA + 2i + 1 (high),
            // so word 3 reads bytes 134 and 135.
            for (int i = 0; i < info.mRegister.reglen; i++)
            {
                info.mRegister.regsdata[i] = (UInt16)((array[(int)(DiacrisisOffset.REGISTER_DATA) + i * 2] << 0) | (array[(int)(DiacrisisOffset.REGISTER_DATA) + i * 2 + 1] << 8));

            }

        }
    }
}
