/*
 * Maps a one-byte data type code to a display label and to its size in 16-bit words. Codes 1, 3,
 * 4, 6 and 8 are known; any other code gets a label ending in the code itself and a size of 0.
 */
using System;
using System.Windows.Forms;

namespace PriveLix
{
    public partial class frmNET40_W : MainBaseEx
    {
        public class br_data_type
        {
            public static String toDataTypeString(byte type)
            {
                switch (type)
                {
                    case 1: return "8位整型";
                    case 3: return "16位整型";
                    case 4: return "32位整型";
                    case 6: return "单字符";
                    case 8: return "32位浮点型";
                    default: return "不支持的数据类型:" + type;
                }
            }
            /// <summary>
            /// An 8-bit or single-character value still takes one whole word, while both 32-bit
            /// types take two.
            /// </summary>
            public static byte toDataTypeWords(byte type)
            {
                switch (type)
                {
                    case 1: return 1;
                    case 3: return 1;
                    case 4: return 2;
                    case 6: return 1;
                    case 8: return 2;
                    default: return 0;
                }
            }
        }
    }
}
