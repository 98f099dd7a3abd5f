/*
 * Maps a one-byte data type code to a display name and to a word count; both methods recognize the
 * same five codes (1, 3, 4, 6, 8), so a code known to one is known to the other.
 */
using System.Windows.Forms;
using System.IO.Ports;

namespace PriveLix
{
    #region 主类
    public partial class frmNET30_WG : MainBaseEx
    {
        #region 扩展类

        /// <summary>
        /// 数据类型枚举
        /// </summary>
        public class br_data_type
        {
            /// <summary>
            /// Unrecognized codes such as 2 or 5 reach the default branch, which returns a message
            /// containing the numeric code instead of throwing.
            /// </summary>
            public static string toDataTypeString(byte type)
            {
                switch (type)
                {
                    case 1:
                        return "8位整型";
                    case 3:
                        return "16位整型";
                    case 4:
                        return "32位整型";
                    case 6:
                        return "单字符";
                    case 8:
                        return "32位浮点型";
                    default:
                        return "不支持的数据类型:" + type.ToString();
                }
            }

            /// <summary>
            /// Returns 1 for the 8-bit, 16-bit and character codes and 2 for the 32-bit integer and
            /// float codes.
            /// </summary>
            public static byte toDataTypeWords(byte type)
            {
                switch (type)
                {
                    case 1:
                        return 1;
                    case 3:
                        return 1;
                    case 4:
                        return 2;
                    case 6:
                        return 1;
                    case 8:
                        return 2;
                    default:
                        // Any other code, for example 7, yields 0, which matches the
                        // unsupported-type text from toDataTypeString.
                        return 0;
                }
            }
        }

        #endregion
    }
    #endregion
}
