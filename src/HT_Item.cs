/*
 * Holds one register mapping entry, pairing a local register (code, offset, data type, bit offset)
 * and a value conversion with a remote Modbus target (holding register or coil, address, data
 * type). The class turns these fields into display text and 16-bit word counts, and Check
 * validates them. SaveData and GetData copy most fields through a single set of static fields that
 * all instances share. ToArray and FromArray store a list as 20-byte records, each starting with
 * the byte 0x0A. ToArray uses BitConverter's machine byte order, while FromArray rebuilds the
 * 16-bit fields low byte first, so the two agree on little-endian machines.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PriveLix
{
    public class HT_Item
    {
        /// <summary>
        /// Stored as one byte in each record; FromArray casts that byte back without a range check,
        /// so an unknown value reaches the fallback text in converttype_string.
        /// </summary>
        public enum convert_type
        {
            NONE = 0,
            C1XC2 = 0x01,
            UPCount = 0x02,
            DOWNCount = 0x03,
            NEG = 0x04,
            HiPeakRecord = 0x05,
            HiPeakCount = 0x06,
            LoPeakRecord = 0x07,
            LoPeakCount = 0x08
        };
        public ushort reg_code;
        public short reg_offset_addr;
        /// <summary>
        /// Codes 0 to 6, as listed in datatype_string; a new item starts as code 1.
        /// </summary>
        public byte data_type = 1;
        /// <summary>
        /// Used only when data_type is 0, and Check then limits it to 0-15.
        /// </summary>
        public byte bitoffset;
        public convert_type ctype;
        /// <summary>
        /// The coefficients that converttype_string shows for C1XC2; c1 starts at 1 so that a new
        /// item leaves the value as it is.
        /// </summary>
        public float c1 = 1.0f, c2;
        /// <summary>
        /// 0 selects holding registers and any other value selects coils, in both address strings.
        /// </summary>
        public byte remote_type;
        /// <summary>
        /// Starts at -1; the 1-based display in remoteplc_addr_string then shows it as 0x40000.
        /// </summary>
        public short remote_addr = -1;
        /// <summary>
        /// 0 means the remote side uses the same type as data_type, both for the name and for the
        /// word count.
        /// </summary>
        public byte remote_data_type;
        /// <summary>
        /// Together with the other static s_ fields, this forms the single shared slot that
        /// SaveData writes and GetData reads.
        /// </summary>
        public static ushort s_reg_code;
        public static short s_reg_offset_addr;

        /// <summary>
        /// Returns an empty string when the item passes, otherwise the message of the first failing
        /// rule; the coil rule is tested before the bit-offset range.
        /// </summary>
        public string Check()
        {
            if (remote_type == 1 && data_type != 0)//状态
                return "状态对应数据类型需为Bit位";
            if (data_type == 0 && bitoffset > 15)
                return "位偏移范围(0-15)";
            return "";
        }

        public string remotedatatype_string()
        {
            switch (remote_data_type)
            {
                case 0: return datatype_string();
                case 1: return "带符号16位整型";
                case 2: return "无符号16位整型";
                case 3: return "单精度浮点型";
                case 4: return "双精度浮点型";
                case 5: return "带符号32位整型";
                case 6: return "无符号32位整型";
                default: return "未知类型";
            }
        }
        public string datatype_string()
        {
            switch (data_type)
            {
                case 0: return "Bit位";
                case 1: return "带符号16位整型";
                case 2: return "无符号16位整型";
                case 3: return "单精度浮点型";
                case 4: return "双精度浮点型";
                case 5: return "带符号32位整型";
                case 6: return "无符号32位整型";
                default: return "未知类型";
            }
        }
        /// <summary>
        /// Counts 16-bit words: bit and 16-bit types take 1, 32-bit int and float take 2, double
        /// takes 4, and unknown codes give 0.
        /// </summary>
        public int datatype_words()
        {
            switch (data_type)
            {
                case 0: return 1;
                case 1: return 1;
                case 2: return 1;
                case 3: return 2;
                case 4: return 4;
                case 5: return 2;
                case 6: return 2;
                default: return 0;
            }
        }
        /// <summary>
        /// Code 0 defers to datatype_words, and unknown codes give 0.
        /// </summary>
        public int remotedatatype_words()
        {
            switch (remote_data_type)
            {
                case 0: return datatype_words();
                case 1: return 2;
                case 2: return 2;
                case 3: return 2;
                case 4: return 4;
                case 5: return 2;
                case 6: return 2;
                default: return 0;
            }
        }
        /// <summary>
        /// Adds 1 to the zero-based address and pads it to four digits: address 0 gives "0x40001"
        /// for a register and "0x00001" for a coil, and 99 gives "0x40100".
        /// </summary>
        public string remoteplc_addr_string()
        {
            if (remote_type == 0)
                return string.Format("0x4{0:D4}", remote_addr + 1);
            else
                return string.Format("0x0{0:D4}", remote_addr + 1);
        }
        /// <summary>
        /// Shows the raw zero-based address, so address 5 on a register reads "[03]Holding
        /// Registers[5]".
        /// </summary>
        public string remote_addr_string()
        {
            if (remote_type == 0)
                return string.Format("[03]Holding Registers[{0}]", remote_addr);
            else
                return string.Format("[01]Coils[{0}]", remote_addr);
        }

        /// <summary>
        /// Only C1XC2 puts the coefficients in its text, so c1 = 2 and c2 = 0.5 give "y=2*X+0.5".
        /// </summary>
        public string converttype_string()
        {
            switch (ctype)
            {
                case convert_type.C1XC2:
                    return string.Format("y={0}*X+{1}", c1, c2);
                case convert_type.DOWNCount:
                    return "下降沿计数";
                case convert_type.NEG:
                    return "取反";
                case convert_type.NONE:
                    return "-";
                case convert_type.UPCount:
                    return "上升沿计数";
                case convert_type.HiPeakRecord:
                    return "高峰记录";
                case convert_type.HiPeakCount:
                    return "高峰计数";
                case convert_type.LoPeakRecord:
                    return "低峰记录";
                case convert_type.LoPeakCount:
                    return "低峰计数";                    
            }
            return "未知转换";
        }
        /// <summary>
        /// Copies all ten instance fields, remote_data_type included.
        /// </summary>
        public void Copy(HT_Item src)
        {
            reg_code = src.reg_code;
            reg_offset_addr = src.reg_offset_addr;
            data_type = src.data_type;
            bitoffset = src.bitoffset;
            ctype = src.ctype;
            c1 = src.c1;
            c2 = src.c2;
            remote_type = src.remote_type;
            remote_addr = src.remote_addr;
            remote_data_type = src.remote_data_type;
        }
        /// <summary>
        /// These defaults match the instance defaults, so GetData before any SaveData gives
        /// data_type 1, c1 1 and remote_addr -1.
        /// </summary>
        public static byte s_data_type = 1;
        public static byte s_offset = 0;
        public static convert_type s_ctype = convert_type.NONE;
        public static float s_c1 = 1.0f, s_c2 = 0;
        public static byte s_remote_type = 0;
        public static short s_remote_addr = -1;

        /// <summary>
        /// remote_data_type is not part of the shared slot, so GetData leaves the target's value as
        /// it was.
        /// </summary>
        public void SaveData()
        {
            s_reg_code = reg_code;
            s_reg_offset_addr = reg_offset_addr;
            s_data_type = data_type;
            s_offset = bitoffset;
            s_ctype = ctype;
            s_c1 = c1;
            s_c2 = c2;
            s_remote_type = remote_type;
            s_remote_addr = remote_addr;
        }
        public void GetData()
        {
            reg_code = s_reg_code;
            reg_offset_addr = s_reg_offset_addr;
            data_type = s_data_type;
            this.bitoffset = s_offset;
            ctype = s_ctype;
            c1 = s_c1;
            c2 = s_c2;
            remote_type = s_remote_type;
            remote_addr = s_remote_addr;
        }
        public static ushort modbus_base_03 = 0;
        public static ushort modbus_base_01 = 0;
        /// <summary>
        /// Writes 20 bytes per item starting at pos and returns the position after the last one; 3
        /// items from pos 10 return 70. The caller must size data for this, and no end marker is
        /// written.
        /// </summary>
        public static int ToArray(byte[] data, int pos, List<HT_Item> list)
        {
            byte[] b = null;
            for (int i = 0; i < list.Count; i++)
            {
                HT_Item item = list[i];
                // FromArray keeps reading records only while it finds this byte at the start of
                // one.
                data[pos] = 0x0A;
                b = BitConverter.GetBytes(item.reg_code);
                data[pos + 1] = b[0];
                data[pos + 2] = b[1];

                b = BitConverter.GetBytes(item.reg_offset_addr);
                data[pos + 3] = b[0];
                data[pos + 4] = b[1];

                data[pos + 5] = item.data_type;
                data[pos + 6] = item.bitoffset;
                data[pos + 7] = (byte)item.ctype;

                b = BitConverter.GetBytes(item.c1);
                data[pos + 8] = b[0];
                data[pos + 9] = b[1];
                data[pos + 10] = b[2];
                data[pos + 11] = b[3];

                b = BitConverter.GetBytes(item.c2);
                data[pos + 12] = b[0];
                data[pos + 13] = b[1];
                data[pos + 14] = b[2];
                data[pos + 15] = b[3];

                data[pos + 16] = item.remote_type;
                b = BitConverter.GetBytes(item.remote_addr);
                data[pos + 17] = b[0];
                data[pos + 18] = b[1];
                // A value above 100 is reset to 0 in the list item itself as well as in the
                // output.
                if (item.remote_data_type > 100)
                    item.remote_data_type = 0;
                data[pos + 19] = item.remote_data_type;
                pos += 20;
            }
            return pos;
        }

        /// <summary>
        /// Clears the list, then reads records until the byte at a record start is not 0x0A, and
        /// returns the position of that byte. The buffer must hold such a byte after the last
        /// record.
        /// </summary>
        public static int FromArray(byte[] data, int pos, ref List<HT_Item> list)
        {
            list.Clear();
            HT_Item item;
            while (data[pos] == 0x0A)
            {
                item = new HT_Item();
                list.Add(item);
                // Low byte first, so bytes 0x34, 0x12 give 0x1234.
                item.reg_code = (ushort)((data[pos + 1]) | (data[pos + 2] << 8));
                item.reg_offset_addr = (short)((data[pos + 3]) | (data[pos + 4] << 8));
                item.data_type = data[pos + 5];
                item.bitoffset = data[pos + 6];
                item.ctype = (convert_type)data[pos + 7];
                // The coefficients are read with BitConverter, which uses machine byte order,
                // unlike the 16-bit fields.
                item.c1 = BitConverter.ToSingle(data, pos + 8);
                item.c2 = BitConverter.ToSingle(data, pos + 12);
                item.remote_type = data[pos + 16];
                item.remote_addr = (short)((data[pos + 17]) | (data[pos + 18] << 8));
                item.remote_data_type = data[pos + 19];
                if (item.remote_data_type > 100)
                    item.remote_data_type = 0;
                pos += 20;
            }
            return pos;
        }
    }
}
