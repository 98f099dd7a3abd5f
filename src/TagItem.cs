/*
 * Holds a tag's name and one-byte type, and packs a list of tags into a byte block or reads them
 * back. ToArray writes a header of four 0xEE bytes and a 16-bit little-endian total length. It
 * then writes each tag as a zero byte, its type and its ASCII name, and ends with a final zero.
 * FromArray scans such a block for a zero followed by a non-zero type byte and reads the name up
 * to the next zero.
 */
using System.Collections.Generic;
using System.Text;

namespace PriveLix
{
    public class TagItem
    {
        /// <summary>
        /// Returns the block length, which is also stored at offset+4 and offset+5. One tag of type
        /// 1 named "AB" gives six header bytes, then 00 01 41 42, then a closing 00, for a length
        /// of 11. The caller's array must have room for the whole block, and characters outside
        /// ASCII are encoded as '?'.
        /// </summary>
        static public int ToArray(byte[] array, int offset, List<TagItem> list)
        { 
            int index = 6;
            array[offset + 0] = 0xee;
            array[offset + 1] = 0xee;
            array[offset + 2] = 0xee;
            array[offset + 3] = 0xee;

           
            for (int i = 0; i < list.Count; i++)
            {
                array[offset + index++] = 0x00;
                array[offset + index++] = list[i].tagType;
                byte[] parg = Encoding.ASCII.GetBytes(list[i].tagName);
                for (int j = 0; j < parg.Length; j++)
                {
                    array[offset + index++] = parg[j];
                }
            }
            array[offset + index++] = 0x00;
            array[offset + 4] = (byte)index;
            array[offset + 5] = (byte)(index>>8);
            return index;
        }
        /// <summary>
        /// len counts from offset and includes the header, which is skipped without being checked.
        /// A tag whose type byte is zero cannot be found, and a tag with an empty name is dropped.
        /// A name that runs to the last byte of the block keeps that byte if it is non-zero.
        /// </summary>
        static public void FromArray(byte[] array, int offset, int len, ref List<TagItem> list)
        {
            list.Clear();
            for(int i=6; i<len; i++)
            {
                if(
                    array[offset+i - 1] == 0x00 && array[offset + i] != 00)
                {
                    TagItem item = new TagItem();
                    item.tagType = array[offset + i];
                    for (int j = i + 1; j < len; j++)
                    {
                       
                        if(array[offset + j] == 0 || j == len -1)
                        {

                          
                            if (j - (i + 1) > 0)
                            {
                                if (array[offset + j] == 0)
                                {
                                    item.tagName = Encoding.ASCII.GetString(array, offset + i + 1, j - (i + 1));
                                }
                                else {
                                    item.tagName = Encoding.ASCII.GetString(array, offset + i + 1, j - (i) );
                                }
                                list.Add(item);
                            }
                            // Setting i to j means the outer loop's i++ resumes just after the
                            // name's closing zero, and that zero becomes the preceding byte for
                            // the next type check.
                            i = j;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies both fields from src; the name string reference is shared, not duplicated.
        /// </summary>
        public void copy(TagItem src) {
            tagName = src.tagName;
            tagType = src.tagType;
        }

        public string tagName = "";
        public byte tagType;
    }
}
