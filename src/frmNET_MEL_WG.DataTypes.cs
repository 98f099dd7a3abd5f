/*
 * Maps one-byte data type codes to a display label and to a size in words, using the same five
 * private codes for both lookups.
 */
namespace PriveLix
{
	public partial class frmNET_MEL_WG : MainBaseEx
	{
		public class br_data_type
		{
			private const byte BR_TYPE_INT8 = 1;
			private const byte BR_TYPE_INT16 = 3;
			private const byte BR_TYPE_INT32 = 4;
			private const byte BR_TYPE_B32 = 6;
			private const byte BR_TYPE_REAL32 = 8;

			public static string toDataTypeString(byte type)
			{
				switch (type)
				{
				case BR_TYPE_INT8:
					return "8位整型";
				case BR_TYPE_INT16:
					return "16位整型";
				case BR_TYPE_INT32:
					return "32位整型";
				case BR_TYPE_B32:
					return "单字符";
				case BR_TYPE_REAL32:
					return "32位浮点型";
				default:
					// An unknown code gives an "unsupported" label with the numeric code appended,
					// rather than throwing.
					return "不支持的数据类型:" + type;
				}
			}

			/// <summary>
			/// Code 4 (INT32) or 8 (REAL32) gives 2 words; codes 1, 3 and 6 give 1.
			/// </summary>
			public static byte toDataTypeWords(byte type)
			{
				switch (type)
				{
				case BR_TYPE_INT8:
					return 1;
				case BR_TYPE_INT16:
					return 1;
				case BR_TYPE_INT32:
					return 2;
				case BR_TYPE_B32:
					return 1;
				case BR_TYPE_REAL32:
					return 2;
				default:
					// Unknown codes give 0 rather than throwing.
					return 0;
				}
			}
		}
	}
}
