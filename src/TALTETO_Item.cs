/*
 * Describes one tag: a data type and bit offset, a value conversion, and a holding-register or
 * coil address, with display strings and a validity check. ToArray and FromArray store a list of
 * these as a 20-byte header, one 20-byte record per item, then the UTF-8 names, each ended by a
 * 0x3B byte. Both return the offset just past the names. The static s_ fields hold one
 * process-wide set of settings that SaveData takes from an item and GetData applies to another.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PriveLix
{
    public class TALTETO_Item
    {
        public static byte s_data_type = 1;
        public static byte s_offset = 0;
        public static convert_type s_ctype = convert_type.NONE;
        public static float s_c1 = 1;
        public static float s_c2 = 0;
        public static byte s_remote_type = 0;
        public static short s_remote_addr = -1;

        /// <summary>
        /// Returns an empty string when both rules hold, otherwise the message of the first one
        /// broken: remote_type 1 needs data_type 0, and data_type 0 needs a bitoffset from 0 to 15.
        /// </summary>
        public string Check()
        {
            if (remote_type == 1 && data_type != 0)
            {
                return "状态对应数据类型需为Bit位";
            }

            if (data_type == 0 && bitoffset > 15)
            {
                return "位偏移范围(0-15)";


            }

            return "";
        }

        public string remotedatatype_string()
        {
            return datatype_string();
        }

        public string datatype_string()
        {
            switch (data_type)
            {
                case 0:
                    return "Bit位";
                case 1:
                    return "带符号16位整型";
                case 2:
                    return "无符号16位整型";
                case 3:
                    return "单精度浮点型";
                case 4:
                    return "双精度浮点型";
                case 5:
                    return "带符号32位整型";
                case 6:
                    return "无符号32位整型";
                default:
                    return "未知类型";
            }
        }

        /// <summary>
        /// remote_type 0 selects holding registers (function 03) and any other value coils (01):
        /// type 0 with remote_addr 100 gives "[03]Holding Registers[100]".
        /// </summary>
        public string remote_addr_string()
        {
            if (remote_type == 0)
            {
                return string.Format("[03]Holding Registers[{0}]", remote_addr);
            }
            else
            {
                return string.Format("[01]Coils[{0}]", remote_addr);
            }
        }

        public string converttype_string()
        {
            switch (ctype)
            {
                // c1 is the factor and c2 the offset, so c1 = 2 and c2 = 3 give "y=2*X+3".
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
                default:
                    return "未知转换";
            }
        }

        /// <summary>
        /// Copies the name and every field that ToArray writes.
        /// </summary>
        public void Copy(TALTETO_Item src)
        {
            this.tag_name = src.tag_name;
            this.data_type = src.data_type;
            this.bitoffset = src.bitoffset;
            this.ctype = src.ctype;
            this.c1 = src.c1;
            this.c2 = src.c2;
            this.remote_type = src.remote_type;
            this.remote_addr = src.remote_addr;
        }

        /// <summary>
        /// Stores this item's settings, without its name, in the shared static fields for a later
        /// GetData on another item; a second SaveData overwrites the first.
        /// </summary>
        public void SaveData()
        {
            s_data_type = this.data_type;
            s_offset = this.bitoffset;
            s_ctype = ctype;
            s_c1 = this.c1;
            s_c2 = this.c2;
            s_remote_type = this.remote_type;
            s_remote_addr = this.remote_addr;
        }

        public void GetData()
        {
            this.data_type = s_data_type;
            this.bitoffset = s_offset;
            this.ctype = s_ctype;
            this.c1 = s_c1;
            this.c2 = s_c2;
            this.remote_type = s_remote_type;
            this.remote_addr = s_remote_addr;
        }

        /// <summary>
        /// Writes 0xAA and the item count (low byte first) at pos, skips the rest of the 20-byte
        /// header and writes one 20-byte record per item; bytes not assigned here are left as they
        /// were. With pos 0 and items "AB" and "C", records sit at 20 and 40, names start at 60,
        /// terminators land at 62 and 64, and 65 is returned. The buffer must be large enough for
        /// every record and name.
        /// </summary>
        public static int ToArray(byte[] data, int pos, List<TALTETO_Item> list)
        {
            byte[] t_data = null;
            data[pos] = 0xAA;
            data[pos + 1] = (byte)list.Count;
            data[pos + 2] = (byte)(list.Count >> 8);

            pos += 20;
            int name_offset = pos + list.Count * 20;
            for (int i = 0; i < list.Count; i++)
            {
                TALTETO_Item item = list[i];
                data[pos] = 0x0A;
                byte[] name_bytes = Encoding.UTF8.GetBytes(item.tag_name);
                Array.Copy(name_bytes, 0, data, name_offset, name_bytes.Length);
                name_offset += name_bytes.Length;
                data[name_offset++] = 0x3B;
                data[pos + 1] = item.data_type;
                data[pos + 2] = item.bitoffset;
                data[pos + 3] = (byte)item.ctype;
                // c1 and c2 are stored as four-byte floats from BitConverter, which FromArray
                // reads back with BitConverter.ToSingle.
                t_data = BitConverter.GetBytes(item.c1);
                data[pos + 4] = t_data[0];
                data[pos + 5] = t_data[1];
                data[pos + 6] = t_data[2];
                data[pos + 7] = t_data[3];
                t_data = BitConverter.GetBytes(item.c2);
                data[pos + 8] = t_data[0];
                data[pos + 9] = t_data[1];
                data[pos + 10] = t_data[2];
                data[pos + 11] = t_data[3];
                data[pos + 12] = item.remote_type;
                t_data = BitConverter.GetBytes(item.remote_addr);
                data[pos + 13] = t_data[0];
                data[pos + 14] = t_data[1];

                pos += 20;
            }
            return name_offset;
        }

        /// <summary>
        /// Clears list first, then returns 0 with the list empty when the header byte is not 0xAA.
        /// listlen only locates the start of the names. Records are read while their first byte is
        /// 0x0A, and each name is the UTF-8 text up to the next 0x3B, after which name_offset moves
        /// past that terminator. An empty name ends the read. Returns the offset after the last
        /// name read, as ToArray does.
        /// </summary>
        public static int FromArray(byte[] data, int pos, ref List<TALTETO_Item> list)
        {
            list.Clear();
            TALTETO_Item item = null;
            if (data[pos] != 0xAA)
            {
                return 0;
            }
            short listlen = (short)(data[pos + 1] | (data[pos + 2] << 8));
            pos += 20;
            int name_offset = pos + listlen * 20;
            while (data[pos] == 0x0A)
            {
                string name = "";
                for (int i = 0; i < data.Length; i++)
                {
                    if (i >= 64)
                    {
                        name = "";
                    }

                    if (data[name_offset + i] == 0x3B)
                    {
                        name = Encoding.UTF8.GetString(data, name_offset, i);
                        name_offset += i + 1;
                        break;
                    }

                    name += ((char)data[name_offset + i]).ToString();
                }

                if (name == "")
                {
                    break;
                }

                item = new TALTETO_Item();
                item.tag_name = name;
                list.Add(item);

                item.data_type = data[pos + 1];
                item.bitoffset = data[pos + 2];
                item.ctype = (convert_type)data[pos + 3];
                item.c1 = BitConverter.ToSingle(data, pos + 4);
                item.c2 = BitConverter.ToSingle(data, pos + 8);
                item.remote_type = data[pos + 12];
                // Rebuilt low byte first as a signed value, so bytes FF FF give -1, the field's
                // default.
                item.remote_addr = (short)(((data[pos + 13] << 0) | (data[pos + 14] << 8)));

                pos += 20;
            }
            return name_offset;
        }

        public string tag_name = "";
        public byte data_type = 1;
        public byte bitoffset = 0;
        public convert_type ctype = convert_type.NONE;
        public float c1 = 1.0f;
        public float c2 = 0.0f;
        public byte remote_type = 0;
        public short remote_addr = -1;
        public ushort s_reg_code = 0;
        public short s_reg_offset_addr = -1;

        public static ushort modbus_base_03 = 0;
        public static ushort modbus_base_01 = 0;

        /// <summary>
        /// Each record stores this as one byte, so the numeric order of the members is part of the
        /// stored format.
        /// </summary>
        public enum convert_type
        {
            NONE,   //无转换
            C1XC2,  //ax+b
            UPCount,    //上升沿计数
            DOWNCount,  //下降沿计数

            NEG,    //取反

        }
    }
}
