/*
 * Holds one mapping between a byte range in a numbered S7 data block and a VB byte range, formats
 * both as text and packs lists of mappings into or out of a byte buffer. ToArray writes 20-byte
 * records that start with 0x0B. FromArray reads that same layout back.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace PriveLix
{
    public class S7300_200_Item
    {
        public ushort S7RegDBNum = 1;
        public uint S7Addr = 0;
        public uint S7200Start = 0;
        public ushort S7200Count = 1;
        public bool IsEdit = true;

        /// <summary>
        /// Copies the four mapping fields only; IsEdit keeps its own value.
        /// </summary>
        public void CopyForm(S7300_200_Item src)
        {
            S7RegDBNum  = src.S7RegDBNum ;
            S7Addr      = src.S7Addr ;
            S7200Start  = src.S7200Start;
            S7200Count  = src.S7200Count;

        }

        /// <summary>
        /// The end is inclusive: DB number 1, address 10 and count 4 give DB1.DBB10 - DBB13.
        /// </summary>
        public string GetS7Slave()
        {
            return string.Format("DB{0}.DBB{1} - DBB{2}", S7RegDBNum, S7Addr, S7Addr + S7200Count -1);
        }

        public string GetModbusSlave()
        {
            return string.Format("VB{0} - VB{1}", S7200Start, S7200Start + S7200Count -1);
        }

        

        /// <summary>
        /// Writes one little-endian record per item at pos, zero-padded, and returns the position
        /// after the last record; data needs 20 bytes per item.
        /// </summary>
        public static int ToArray(byte[] data, int pos, List<S7300_200_Item> list)
        {
            for (int i = 0; i < list.Count; i ++)
            {
                data[pos + 0] = 0x0B;
                data[pos + 1] = 0;
                data[pos + 2] = 0;
                data[pos + 3] = (byte)list[i].S7RegDBNum;
                data[pos + 4] = (byte)(list[i].S7RegDBNum >> 8);
                // Only the low three bytes of the address and the start are kept.
                data[pos + 5] = (byte)(list[i].S7Addr);
                data[pos + 6] = (byte)(list[i].S7Addr >> 8);
                data[pos + 7] = (byte)(list[i].S7Addr >> 16);
                data[pos + 8] = 0;
                data[pos + 9] = 0;
                data[pos + 10] = 0;
                data[pos + 11] = 0;
                data[pos + 12] = (byte)(list[i].S7200Start);
                data[pos + 13] = (byte)(list[i].S7200Start >> 8);
                data[pos + 14] = (byte)(list[i].S7200Start >> 16);
                data[pos + 15] = 0;
                data[pos + 16] = (byte)(list[i].S7200Count);
                data[pos + 17] = (byte)(list[i].S7200Count >> 8);
                data[pos + 18] = 0;
                data[pos + 19] = 0;
                pos += 20;



            }
            return pos;
        }


        public static int FromArray(byte[] data, int pos, ref List<S7300_200_Item> list)
        {
            // Reads records back-to-back until one whose first byte is not 0x0B, so that byte must
            // follow the last record in data.
            while (data[pos] == 0x0B)
            {
                S7300_200_Item add = new S7300_200_Item();
                add.S7RegDBNum = (ushort)(data[pos + 3] | data[pos + 4] << 8);
                add.S7Addr = (uint)(data[pos + 5] | data[pos + 6] << 8 | data[pos + 7] << 16);
                add.S7200Start = (uint)(data[pos + 12] | data[pos + 13] << 8 | data[pos + 14] << 16);
                add.S7200Count = (ushort)(data[pos + 16] | data[pos + 17] << 8);
                pos += 20;
                list.Add(add);
            }
            return pos;
        }
    }
}
