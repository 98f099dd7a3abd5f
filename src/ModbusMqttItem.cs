/*
 * Holds one Modbus point setting (register kind, station, address, bit, data type, word order and
 * tag) and packs lists of such points, plus an optional third list of another item type, into a
 * flat byte block and reads them back. When it has items to write, each ToArray overload writes a
 * 20-byte header, then one 20-byte record per item in list order, then every tag as
 * zero-terminated UTF-8 text padded to a multiple of 20 bytes. Each FromArray overload reads the
 * header and records back into the caller's lists and returns the end of the padded tag area. The
 * static s_ fields are shared defaults: the constructor reads them and Copy overwrites them, so a
 * new item starts with the settings of the last copied item.
 */
using System;
using System.Collections.Generic;

namespace PriveLix
{
	//转换数据类
	public class ModbusMqttItem
	{
		/// <summary>
		/// Bit index; GetRegStr shows it only when datatype is 0.
		/// </summary>
		public byte bit;//bit
		/// <summary>
		/// Register address; it is packed into record bytes 10-11, low byte first.
		/// </summary>
		public UInt16 addr;//寄存器地址
		/// <summary>
		/// Stored in the tag area as UTF-8, and its byte length goes into a 16-bit record field.
		/// </summary>
		public string tag = "";//对应的mqtt消息中的tag信息

		/// <summary>
		/// Index 0-3 into the word orders named by getFmtString; ToArray writes it to record byte
		/// 16 for Modbus items only.
		/// </summary>
		public byte fmt = 1;//浮点数据格式选项，CDAB, ABCD, BADC, DCBA
		public byte stnid = 2;//站ID
		/// <summary>
		/// GetRegCode and GetRegStr turn 0-3 into the function codes 01-04; other values give an
		/// empty code.
		/// </summary>
		public byte reg = 2;//0:01,1:02, 2:03; 3:04
		/// <summary>
		/// getDataType and getDataTypeLen map this index; values above 7 give the fallback name and
		/// a length of 0.
		/// </summary>
		public byte datatype = 1;//0:"Bit", 1:"Byte", 2:"Int16", 3:"UInt16", 4:"Int32", 5:"UInt32", 6:"Single", 7:"Double"

		//默认参数,为了方便，新建时保持前一次设置
		public static byte s_fmt = 1;
		/// <summary>
		/// These statics are shared by every instance and are read in the constructor, so changing
		/// them affects only items created afterwards.
		/// </summary>
		public static byte s_stnid = 2;
		public static byte s_reg = 2;
		public static byte s_bit = 0;
		/// <summary>
		/// This default is 0, while the field initializer above is 1; the constructor runs after
		/// the initializers, so a new item gets 0 unless Copy has changed s_datatype.
		/// </summary>
		public static byte s_datatype = 0;
		public static UInt16 s_addr = 0;

		/// <summary>
		/// Overwrites the initializer values with the shared defaults; tag is not among them and
		/// stays empty.
		/// </summary>
		public ModbusMqttItem ()
		{
			fmt = s_fmt;
			stnid = s_stnid;
			reg = s_reg;
			bit = s_bit;
			datatype = s_datatype;
			addr = s_addr;
		}

		//返回总的字节数，方便检测异常数据
		public static int ToArray(byte[] data, int offset, List<ModbusMqttItem> list, List<ModbusMqttItem> listTcp, List<MelMqttItem> listS7) 
		{
			// Packs two Modbus lists and a list of MelMqttItem into data starting at offset. With
			// all three lists empty it writes only the 0xff marker and returns offset unchanged,
			// not past the marker. The caller must size data for 20 + 20 * (item count) bytes plus
			// the padded tag area, or an index write throws IndexOutOfRangeException.
			if (list.Count == 0 && listTcp.Count == 0 && listS7.Count == 0)
			{
				data[offset] = 0xff;
				return offset;
			}
			//数据存放方式：记录数 + 标志 + 连接点信息头 + 连接点信息
			int header = offset;//配置文件头信息的偏移量
			// Records start after the 20-byte header; the header itself is filled in last, once
			// the end of the records and the tag area size are known.
			offset += 20;//配置文件头的长度是：每条信息20字节，先存放第1条信息
			// Running offset of the next tag inside the tag area, counted from the start of that
			// area rather than from the start of data.
			int tagBase = 0;//配置项中tag的偏移

			// Tag bytes are kept in record order so that they can be written after the records, at
			// the offsets stored in each record.
			List<byte[]> tagBytes = new List<byte[]>();
			//配置信息中的字符信息
			for (int i = 0; i < list.Count; i++)
			{
				byte[] tagValue = System.Text.Encoding.UTF8.GetBytes (list[i].tag);//NSString转数组
				tagBytes.Add (tagValue);
				// A lead byte of 14 marks a record; FromArray keeps reading 20-byte records while
				// it sees this value.
				data[offset] = 14;//消息块标识
				data[offset + 1] = 0;
				// Tag offset as a little-endian 32-bit value in bytes 2-5. Example: tags "T1" and
				// "Flow" get offsets 0 and 3, because each tag also takes a zero terminator.
				data[offset + 2] = (byte)(tagBase);
				data[offset + 3] = (byte)(tagBase >> 8);
				data[offset + 4] = (byte)(tagBase >> 16);//这部分信息存放变量配置的偏移地址
				data[offset + 5] = (byte)(tagBase >> 24);
				data[offset + 6] = list[i].reg;//寄存器的类型
				data[offset + 7] = list[i].stnid;
				// Bytes 8 and 9 of a Modbus record are not written here, so they keep whatever
				// data already held.
				data[offset + 10] = (byte)list[i].addr;
				data[offset + 11] = (byte)(list[i].addr >> 8);
				data[offset + 12] = list[i].datatype;//bytecount的含义为数据类型
				data[offset + 13] = list[i].bit;//bit
				// The byte length is stored in 16 bits, so a tag longer than 65535 bytes keeps
				// only the low 16 bits of its length.
				data[offset + 14] = (byte)tagValue.Length;
				data[offset + 15] = (byte)(tagValue.Length >> 8);
				data[offset + 16] = list[i].fmt;//浮点数据格式选项，CDAB,ABCD,BADC,DCBA
				data[offset + 17] = 0;
				data[offset + 18] = 0;
				data[offset + 19] = 0;

				// The +1 reserves room for the zero byte written after each tag in the final loop.
				tagBase = tagBase + tagValue.Length + 1;
				offset += 20;
			}
			for (int i = 0; i < listTcp.Count; i++)
			{
				byte[] tagValue = System.Text.Encoding.UTF8.GetBytes (listTcp[i].tag);//NSString转数组
				tagBytes.Add (tagValue);
				data[offset] = 14;//消息块
				data[offset + 1] = 0;
				data[offset + 2] = (byte)(tagBase);
				data[offset + 3] = (byte)(tagBase >> 8);
				data[offset + 4] = (byte)(tagBase >> 16);
				data[offset + 5] = (byte)(tagBase >> 24);
				data[offset + 6] = listTcp[i].reg;
				data[offset + 7] = listTcp[i].stnid;
				data[offset + 10] = (byte)listTcp[i].addr;
				data[offset + 11] = (byte)(listTcp[i].addr >> 8);
				data[offset + 12] = listTcp[i].datatype;
				data[offset + 13] = listTcp[i].bit;
				data[offset + 14] = (byte)tagValue.Length;
				data[offset + 15] = (byte)(tagValue.Length >> 8);
				data[offset + 16] = listTcp[i].fmt;//浮点数据格式选项，CDAB,ABCD,BADC,DCBA
				data[offset + 17] = 0;
				data[offset + 18] = 0;
				data[offset + 19] = 0;

				tagBase = tagBase + tagValue.Length + 1;
				offset += 20;
			}
			// MelMqttItem records carry no station, regNum or word order: bytes 7-9 and 16-19 are
			// written as zero.
			for (int i = 0; i < listS7.Count; i++)
			{
				byte[] tagValue = System.Text.Encoding.UTF8.GetBytes (listS7[i].tag);//NSString转数组
				tagBytes.Add (tagValue);
				data[offset] = 14;//消息块
				data[offset + 1] = 0;
				data[offset + 2] = (byte)(tagBase);
				data[offset + 3] = (byte)(tagBase >> 8);
				data[offset + 4] = (byte)(tagBase >> 16);
				data[offset + 5] = (byte)(tagBase >> 24);
				data[offset + 6] = listS7[i].reg;
				data[offset + 7] = 0;
				data[offset + 8] = 0;
				data[offset + 9] = 0;
				data[offset + 10] = (byte)listS7[i].addr;
				data[offset + 11] = (byte)(listS7[i].addr >> 8);
				data[offset + 12] = listS7[i].datatype;
				data[offset + 13] = listS7[i].bit;
				data[offset + 14] = (byte)tagValue.Length;
				data[offset + 15] = (byte)(tagValue.Length >> 8);
				data[offset + 16] = 0;
				data[offset + 17] = 0;
				data[offset + 18] = 0;
				data[offset + 19] = 0;

				tagBase = tagBase + tagValue.Length + 1;
				offset += 20;
			}
			// Rounds the tag area up to a multiple of 20. Example: 8 bytes gives ((8 - 1) / 20 +
			// 1) * 20 = 20, 20 stays 20 and 21 becomes 40. Since every tag adds at least 1,
			// tagBase is never 0 at this point.
			tagBase = ((tagBase - 1) / 20 + 1) * 20;//这个算法可以将字节数扩展为20的倍数，用于保存点名字的偏移
			//配置文件头信息
			data[header] = 0xee;//文件头标识
			data[header + 1] = 0;
			data[header + 2] = (byte)(list.Count);
			data[header + 3] = (byte)(list.Count >> 8);
			data[header + 4] = (byte)(listTcp.Count);//ModbusTCP
			data[header + 5] = (byte)(listTcp.Count >> 8);
			// Bytes 6-9 hold offset, which here is the absolute index in data where the tag area
			// begins, not a length relative to the header.
			data[header + 6] = (byte)(offset);//db.len
			data[header + 7] = (byte)(offset >> 8);
			data[header + 8] = (byte)(offset >> 16);
			data[header + 9] = (byte)(offset >> 24);
			// Bytes 10-13 hold the padded tag area size; FromArray adds it to the end of the
			// records to find the end of the block.
			data[header + 10] = (byte)(tagBase);
			data[header + 11] = (byte)(tagBase >> 8);
			data[header + 12] = (byte)(tagBase >> 16);
			data[header + 13] = (byte)(tagBase >> 24);
			// The third list's count goes in bytes 14-15; the counts in bytes 2-5 and 14-15 are
			// 16-bit, so lists over 65535 items keep only the low 16 bits.
			data[header + 14] = (byte)(listS7.Count);
			data[header + 15] = (byte)(listS7.Count >> 8);
			data[header + 16] = 0;
			data[header + 17] = 0;
			data[header + 18] = 0;
			data[header + 19] = 0;

			// End of the padded block, computed before offset moves through the tag area. Example:
			// a block at offset 0 with two records and 8 tag bytes returns 0 + 20 + 40 + 20 = 80.
			int total = tagBase + offset;
			//每条记录需要写入20个字节，记录n条，tag区域起始地址为20*n+20
			//记录值区域起始地址为 20 * (第n条记录) + 20 + tag区域
			for (int i = 0; i < tagBytes.Count; i++) 
			{
				for (int j = 0; j < tagBytes[i].Length; j++) 
				{
					// Tags are written back to back in the same order used for tagBase, so each
					// one lands at the offset stored in its record.
					data [offset++] = tagBytes [i] [j];
				}
				// Writes the zero terminator. Bytes between the last terminator and total are not
				// cleared.
				data [offset++] = 0;
			}
			// The return value is the position right after this block, which is also what
			// FromArray returns after reading it.
			return total;
		}

		//返回总的字节数，方便检测异常数据
		public static int FromArray(byte[] data, int pos, ref List<ModbusMqttItem> list, ref List<ModbusMqttItem> listTcp, ref List<MelQMqttItem> listS7) 
		{
			// Reads a block written by a ToArray overload at data[pos]. The item counts compare
			// against the lists' current Count, so any items already in the lists count toward the
			// header totals. If there is no 0xee marker it returns pos unchanged, which also
			// happens for the 0xff empty marker.
			int offset = pos;

			int nCount = 0;
			int nCountTcp = 0;//tcp总数
			int nLen = 0;
			int nTagsLen = 0;
			int nCountS7 = 0;

			if (data[offset] == 0xee) //文件头标识
			{
				nCount = data [offset + 2] | (data [offset + 3] << 8);
				nCountTcp = data [offset + 4] | (data [offset + 5] << 8);
				// nLen is the absolute start of the tag area as ToArray wrote it. The tag is read
				// at nLen + id_offset, so the block must sit at the same index in data as when it
				// was written.
				nLen = data [offset + 6] | (data [offset + 7] << 8);//db.len
				nLen = nLen | (data [offset + 8] << 16) | (data [offset + 9] << 24);
				// nTagsLen is the padded tag area size, used only for the return value.
				nTagsLen = data [offset + 10] | (data [offset + 11] << 8);
				nTagsLen = nTagsLen | (data [offset + 12] << 16) | (data [offset + 13] << 24);
				nCountS7 = data [offset + 14] | data [offset + 15] << 8;
			}
			else
				return offset;

			// Records start right after the 20-byte header.
			offset += 20;//跳过文件头
			// Reads 20-byte records until a slot's lead byte is not 14. After a consistent block
			// that slot is the first byte of the tag area, so the header counts do not bound the
			// loop.
			while (data[offset] == 14)//db.id
			{
				// The first nCount + nCountTcp records are read as Modbus items and every later
				// record as the third item type, matching the order ToArray writes them in.
				if (list.Count + listTcp.Count < nCount + nCountTcp) 
				{
					ModbusMqttItem item = new ModbusMqttItem ();
					// Both tag offset and tag length come from the record, and the text is decoded
					// as UTF-8 from the tag area without the zero terminator.
					int id_offset = data [offset + 2] | (data [offset + 3] << 8) | (data [offset + 4] << 16) | (data [offset + 5] << 24);
					int id_len = data [offset + 14] | (data [offset + 15] << 8);
					item.tag = System.Text.Encoding.UTF8.GetString (data, nLen + id_offset, id_len);

					item.reg = data [offset + 6];
					item.stnid = data [offset + 7];
					item.addr = (UInt16)(data [offset + 10] | (data [offset + 11] << 8));
					item.datatype = data [offset + 12];
					item.bit = data [offset + 13];
					item.fmt = data [offset + 16];
					offset += 20;

					// Fills list up to nCount and sends the remaining Modbus records to listTcp.
					// Example: with nCount 2 and nCountTcp 1, records 1-2 go to list and record 3
					// goes to listTcp.
					if (list.Count < nCount)
						list.Add (item);
					else
						listTcp.Add (item);
				} 
				else 
				{
					// Only reg, addr, datatype, bit and tag are read here; the item type's other
					// fields keep their defaults.
					MelQMqttItem item = new MelQMqttItem ();
					int id_offset = data [offset + 2] | (data [offset + 3] << 8) | (data [offset + 4] << 16) | (data [offset + 5] << 24);
					int id_len = data [offset + 14] | (data [offset + 15] << 8);
					item.tag = System.Text.Encoding.UTF8.GetString (data, nLen + id_offset, id_len);

					item.reg = data [offset + 6];
					item.addr = (UInt16)(data [offset + 10] | (data [offset + 11] << 8));
					item.datatype = data [offset + 12];
					item.bit = data [offset + 13];
					offset += 20;

					// Records beyond nCountS7 are parsed but not added.
					if (listS7.Count < nCountS7)
						listS7.Add (item);
				}
			}
			// offset now sits at the end of the records, so adding the padded tag size gives the
			// block end, the same value ToArray returned when the block was well formed.
			return offset + nTagsLen;
		}

		//只处理配置信息中的tag数据
		//返回总的字节数，方便检测异常数据
		public static int ToArray(byte[] data, int offset, List<ModbusMqttItem> list, List<ModbusMqttItem> listTcp, List<MelQMqttItem> listS7) 
		{
			// Same layout and return value as the MelMqttItem overload above, but takes
			// MelQMqttItem for the third list. Bytes 7-9 and 16-19 of its records are zero.
			if (list.Count == 0 && listTcp.Count == 0 && listS7.Count == 0)
			{
				data[offset] = 0xff;
				return offset;
			}
			//数据存放方式：记录数 + 标志 + 连接点信息头 + 连接点信息
			int header = offset;//配置文件头信息的偏移量
			offset += 20;//配置文件头的长度是：每条信息20字节，先存放第1条信息
			int tagBase = 0;//配置项中tag的偏移

			List<byte[]> tagBytes = new List<byte[]>();
			//配置信息中的字符信息
			for (int i = 0; i < list.Count; i++)
			{
				byte[] tagValue = System.Text.Encoding.UTF8.GetBytes (list[i].tag);//NSString转数组
				tagBytes.Add (tagValue);
				data[offset] = 14;//消息块标识
				data[offset + 1] = 0;
				data[offset + 2] = (byte)(tagBase);
				data[offset + 3] = (byte)(tagBase >> 8);
				data[offset + 4] = (byte)(tagBase >> 16);//这部分信息存放变量配置的偏移地址
				data[offset + 5] = (byte)(tagBase >> 24);
				data[offset + 6] = list[i].reg;//寄存器的类型
				data[offset + 7] = list[i].stnid;
				data[offset + 10] = (byte)list[i].addr;
				data[offset + 11] = (byte)(list[i].addr >> 8);
				data[offset + 12] = list[i].datatype;//bytecount的含义为数据类型
				data[offset + 13] = list[i].bit;//bit
				data[offset + 14] = (byte)tagValue.Length;
				data[offset + 15] = (byte)(tagValue.Length >> 8);
				data[offset + 16] = list[i].fmt;//浮点数据格式选项，CDAB,ABCD,BADC,DCBA
				data[offset + 17] = 0;
				data[offset + 18] = 0;
				data[offset + 19] = 0;

				tagBase = tagBase + tagValue.Length + 1;
				offset += 20;
			}
			for (int i = 0; i < listTcp.Count; i++)
			{
				byte[] tagValue = System.Text.Encoding.UTF8.GetBytes (listTcp[i].tag);//NSString转数组
				tagBytes.Add (tagValue);
				data[offset] = 14;//消息块
				data[offset + 1] = 0;
				data[offset + 2] = (byte)(tagBase);
				data[offset + 3] = (byte)(tagBase >> 8);
				data[offset + 4] = (byte)(tagBase >> 16);
				data[offset + 5] = (byte)(tagBase >> 24);
				data[offset + 6] = listTcp[i].reg;
				data[offset + 7] = listTcp[i].stnid;
				data[offset + 10] = (byte)listTcp[i].addr;
				data[offset + 11] = (byte)(listTcp[i].addr >> 8);
				data[offset + 12] = listTcp[i].datatype;
				data[offset + 13] = listTcp[i].bit;
				data[offset + 14] = (byte)tagValue.Length;
				data[offset + 15] = (byte)(tagValue.Length >> 8);
				data[offset + 16] = listTcp[i].fmt;//浮点数据格式选项，CDAB,ABCD,BADC,DCBA
				data[offset + 17] = 0;
				data[offset + 18] = 0;
				data[offset + 19] = 0;

				tagBase = tagBase + tagValue.Length + 1;
				offset += 20;
			}
			for (int i = 0; i < listS7.Count; i++)
			{
				byte[] tagValue = System.Text.Encoding.UTF8.GetBytes (listS7[i].tag);//NSString转数组
				tagBytes.Add (tagValue);
				data[offset] = 14;//消息块
				data[offset + 1] = 0;
				data[offset + 2] = (byte)(tagBase);
				data[offset + 3] = (byte)(tagBase >> 8);
				data[offset + 4] = (byte)(tagBase >> 16);
				data[offset + 5] = (byte)(tagBase >> 24);
				data[offset + 6] = listS7[i].reg;
				data[offset + 7] = 0;
				data[offset + 8] = 0;
				data[offset + 9] = 0;
				data[offset + 10] = (byte)listS7[i].addr;
				data[offset + 11] = (byte)(listS7[i].addr >> 8);
				data[offset + 12] = listS7[i].datatype;
				data[offset + 13] = listS7[i].bit;
				data[offset + 14] = (byte)tagValue.Length;
				data[offset + 15] = (byte)(tagValue.Length >> 8);
				data[offset + 16] = 0;
				data[offset + 17] = 0;
				data[offset + 18] = 0;
				data[offset + 19] = 0;

				tagBase = tagBase + tagValue.Length + 1;
				offset += 20;
			}
			tagBase = ((tagBase - 1) / 20 + 1) * 20;//这个算法可以将字节数扩展为20的倍数，用于保存点名字的偏移
			//配置文件头信息
			data[header] = 0xee;//文件头标识
			data[header + 1] = 0;
			data[header + 2] = (byte)(list.Count);
			data[header + 3] = (byte)(list.Count >> 8);
			data[header + 4] = (byte)(listTcp.Count);//ModbusTCP
			data[header + 5] = (byte)(listTcp.Count >> 8);
			data[header + 6] = (byte)(offset);//db.len
			data[header + 7] = (byte)(offset >> 8);
			data[header + 8] = (byte)(offset >> 16);
			data[header + 9] = (byte)(offset >> 24);
			data[header + 10] = (byte)(tagBase);
			data[header + 11] = (byte)(tagBase >> 8);
			data[header + 12] = (byte)(tagBase >> 16);
			data[header + 13] = (byte)(tagBase >> 24);
			data[header + 14] = (byte)(listS7.Count);
			data[header + 15] = (byte)(listS7.Count >> 8);
			data[header + 16] = 0;
			data[header + 17] = 0;
			data[header + 18] = 0;
			data[header + 19] = 0;

			int total = tagBase + offset;
			//每条记录需要写入20个字节，记录n条，tag区域起始地址为20*n+20
			//记录值区域起始地址为 20 * (第n条记录) + 20 + tag区域
			for (int i = 0; i < tagBytes.Count; i++) 
			{
				for (int j = 0; j < tagBytes[i].Length; j++) 
				{
					data [offset++] = tagBytes [i] [j];
				}
				data [offset++] = 0;
			}
			return total;
		}

		//只处理配置信息中的tag数据
		//返回总的字节数，方便检测异常数据
		public static int FromArray(byte[] data, int pos, ref List<ModbusMqttItem> list, ref List<ModbusMqttItem> listTcp, ref List<MelMqttItem> listS7) 
		{
			// Reads the same layout as the MelQMqttItem reader above, creating MelMqttItem objects
			// for the records after the Modbus ones.
			int offset = pos;
			int nCount = 0;
			int nCountTcp = 0;//tcp总数
			int nLen = 0;
			int nTagsLen = 0;
			int nCountS7 = 0;

			if (data[offset] == 0xee) //文件头标识
			{
				nCount = data [offset + 2] | (data [offset + 3] << 8);
				nCountTcp = data [offset + 4] | (data [offset + 5] << 8);
				nLen = data [offset + 6] | (data [offset + 7] << 8);//db.len
				nLen = nLen | (data [offset + 8] << 16) | (data [offset + 9] << 24);
				nTagsLen = data [offset + 10] | (data [offset + 11] << 8);
				nTagsLen = nTagsLen | (data [offset + 12] << 16) | (data [offset + 13] << 24);
				nCountS7 = data [offset + 14] | data [offset + 15] << 8;
			}
			else
				return offset;

			offset += 20;//跳过文件头
			while (data[offset] == 14)//db.id
			{
				if (list.Count + listTcp.Count < nCount + nCountTcp) 
				{
					ModbusMqttItem item = new ModbusMqttItem ();
					int id_offset = data [offset + 2] | (data [offset + 3] << 8) | (data [offset + 4] << 16) | (data [offset + 5] << 24);
					int id_len = data [offset + 14] | (data [offset + 15] << 8);
					item.tag = System.Text.Encoding.UTF8.GetString (data, nLen + id_offset, id_len);

					item.reg = data [offset + 6];
					item.stnid = data [offset + 7];
					item.addr = (UInt16)(data [offset + 10] | (data [offset + 11] << 8));
					item.datatype = data [offset + 12];
					item.bit = data [offset + 13];
					item.fmt = data [offset + 16];
					offset += 20;

					if (list.Count < nCount)
						list.Add (item);
					else
						listTcp.Add (item);
				} 
				else 
				{
					MelMqttItem item = new MelMqttItem ();
					int id_offset = data [offset + 2] | (data [offset + 3] << 8) | (data [offset + 4] << 16) | (data [offset + 5] << 24);
					int id_len = data [offset + 14] | (data [offset + 15] << 8);
					item.tag = System.Text.Encoding.UTF8.GetString (data, nLen + id_offset, id_len);

					item.reg = data [offset + 6];
					item.addr = (UInt16)(data [offset + 10] | (data [offset + 11] << 8));
					item.datatype = data [offset + 12];
					item.bit = data [offset + 13];
					offset += 20;

					if (listS7.Count < nCountS7)
						listS7.Add (item);
				}
			}
			return offset + nTagsLen;
		}

		//只处理配置信息中的tag数据
		//返回总的字节数，方便检测异常数据
		public static int ToArray(byte[] data, int offset, List<ModbusMqttItem> list, List<ModbusMqttItem> listTcp, List<S7MqttItem> listS7) 
		{
			// Same layout as the other three-list writers. The difference is that S7MqttItem
			// records also store stnid in byte 7 and regNum in bytes 8-9.
			if (list.Count == 0 && listTcp.Count == 0 && listS7.Count == 0)
			{
				data[offset] = 0xff;
				return offset;
			}
			//数据存放方式：记录数 + 标志 + 连接点信息头 + 连接点信息
			int header = offset;//配置文件头信息的偏移量
			offset += 20;//配置文件头的长度是：每条信息20字节，先存放第1条信息
			int tagBase = 0;//配置项中tag的偏移

			List<byte[]> tagBytes = new List<byte[]>();
			//配置信息中的字符信息
			for (int i = 0; i < list.Count; i++)
			{
				byte[] tagValue = System.Text.Encoding.UTF8.GetBytes (list[i].tag);//NSString转数组
				tagBytes.Add (tagValue);
				data[offset] = 14;//消息块标识
				data[offset + 1] = 0;
				data[offset + 2] = (byte)(tagBase);
				data[offset + 3] = (byte)(tagBase >> 8);
				data[offset + 4] = (byte)(tagBase >> 16);//这部分信息存放变量配置的偏移地址
				data[offset + 5] = (byte)(tagBase >> 24);
				data[offset + 6] = list[i].reg;//寄存器的类型
				data[offset + 7] = list[i].stnid;
				data[offset + 10] = (byte)list[i].addr;
				data[offset + 11] = (byte)(list[i].addr >> 8);
				data[offset + 12] = list[i].datatype;//bytecount的含义为数据类型
				data[offset + 13] = list[i].bit;//bit
				data[offset + 14] = (byte)tagValue.Length;
				data[offset + 15] = (byte)(tagValue.Length >> 8);
				data[offset + 16] = list[i].fmt;//浮点数据格式选项，CDAB,ABCD,BADC,DCBA
				data[offset + 17] = 0;
				data[offset + 18] = 0;
				data[offset + 19] = 0;

				tagBase = tagBase + tagValue.Length + 1;
				offset += 20;
			}
			for (int i = 0; i < listTcp.Count; i++)
			{
				byte[] tagValue = System.Text.Encoding.UTF8.GetBytes (listTcp[i].tag);//NSString转数组
				tagBytes.Add (tagValue);
				data[offset] = 14;//消息块
				data[offset + 1] = 0;
				data[offset + 2] = (byte)(tagBase);
				data[offset + 3] = (byte)(tagBase >> 8);
				data[offset + 4] = (byte)(tagBase >> 16);
				data[offset + 5] = (byte)(tagBase >> 24);
				data[offset + 6] = listTcp[i].reg;
				data[offset + 7] = listTcp[i].stnid;
				data[offset + 10] = (byte)listTcp[i].addr;
				data[offset + 11] = (byte)(listTcp[i].addr >> 8);
				data[offset + 12] = listTcp[i].datatype;
				data[offset + 13] = listTcp[i].bit;
				data[offset + 14] = (byte)tagValue.Length;
				data[offset + 15] = (byte)(tagValue.Length >> 8);
				data[offset + 16] = listTcp[i].fmt;//浮点数据格式选项，CDAB,ABCD,BADC,DCBA
				data[offset + 17] = 0;
				data[offset + 18] = 0;
				data[offset + 19] = 0;

				tagBase = tagBase + tagValue.Length + 1;
				offset += 20;
			}
			for (int i = 0; i < listS7.Count; i++)
			{
				byte[] tagValue = System.Text.Encoding.UTF8.GetBytes (listS7[i].tag);//NSString转数组
				tagBytes.Add (tagValue);
				data[offset] = 14;//消息块
				data[offset + 1] = 0;
				data[offset + 2] = (byte)(tagBase);
				data[offset + 3] = (byte)(tagBase >> 8);
				data[offset + 4] = (byte)(tagBase >> 16);
				data[offset + 5] = (byte)(tagBase >> 24);
				data[offset + 6] = listS7[i].reg;
				// Unlike the Mel records, S7 records keep a station ID in byte 7.
				data[offset + 7] = listS7[i].stnid;
				// regNum is stored little-endian in bytes 8-9, the pair left as zero in Mel
				// records and not written in Modbus records.
				data[offset + 8] = (byte)listS7[i].regNum;
				data[offset + 9] = (byte)(listS7[i].regNum >> 8);
				data[offset + 10] = (byte)listS7[i].addr;
				data[offset + 11] = (byte)(listS7[i].addr >> 8);
				data[offset + 12] = listS7[i].datatype;
				data[offset + 13] = listS7[i].bit;
				data[offset + 14] = (byte)tagValue.Length;
				data[offset + 15] = (byte)(tagValue.Length >> 8);
				data[offset + 16] = 0;
				data[offset + 17] = 0;
				data[offset + 18] = 0;
				data[offset + 19] = 0;

				tagBase = tagBase + tagValue.Length + 1;
				offset += 20;
			}
			tagBase = ((tagBase - 1) / 20 + 1) * 20;//这个算法可以将字节数扩展为20的倍数，用于保存点名字的偏移
			//配置文件头信息
			data[header] = 0xee;//文件头标识
			data[header + 1] = 0;
			data[header + 2] = (byte)(list.Count);
			data[header + 3] = (byte)(list.Count >> 8);
			data[header + 4] = (byte)(listTcp.Count);//ModbusTCP
			data[header + 5] = (byte)(listTcp.Count >> 8);
			data[header + 6] = (byte)(offset);//db.len
			data[header + 7] = (byte)(offset >> 8);
			data[header + 8] = (byte)(offset >> 16);
			data[header + 9] = (byte)(offset >> 24);
			data[header + 10] = (byte)(tagBase);
			data[header + 11] = (byte)(tagBase >> 8);
			data[header + 12] = (byte)(tagBase >> 16);
			data[header + 13] = (byte)(tagBase >> 24);
			data[header + 14] = (byte)(listS7.Count);
			data[header + 15] = (byte)(listS7.Count >> 8);
			data[header + 16] = 0;
			data[header + 17] = 0;
			data[header + 18] = 0;
			data[header + 19] = 0;

			int total = tagBase + offset;
			//每条记录需要写入20个字节，记录n条，tag区域起始地址为20*n+20
			//记录值区域起始地址为 20 * (第n条记录) + 20 + tag区域
			for (int i = 0; i < tagBytes.Count; i++) 
			{
				for (int j = 0; j < tagBytes[i].Length; j++) 
				{
					data [offset++] = tagBytes [i] [j];
				}
				data [offset++] = 0;
			}
			return total;
		}

		//只处理配置信息中的tag数据
		//返回总的字节数，方便检测异常数据
		public static int FromArray(byte[] data, int pos, ref List<ModbusMqttItem> list, ref List<ModbusMqttItem> listTcp, ref List<S7MqttItem> listS7) 
		{
			// Reads blocks written by the S7MqttItem writer. It follows the same routing rules as
			// the other three-list readers and additionally restores stnid and regNum for the S7
			// records.
			int offset = pos;
			int nCount = 0;
			int nCountTcp = 0;//tcp总数
			int nCountS7 = 0;//s7总数

			int nLen = 0;
			int nTagsLen = 0;
			if (data[offset] == 0xee) //文件头标识
			{
				nCount = data [offset + 2] | (data [offset + 3] << 8);
				nCountTcp = data [offset + 4] | (data [offset + 5] << 8);
				nLen = data [offset + 6] | (data [offset + 7] << 8);//db.len
				nLen = nLen | (data [offset + 8] << 16) | (data [offset + 9] << 24);
				nTagsLen = data [offset + 10] | (data [offset + 11] << 8);
				nTagsLen = nTagsLen | (data [offset + 12] << 16) | (data [offset + 13] << 24);
				nCountS7 = data [offset + 14] | data [offset + 15] << 8;
			}
			else
				return offset;
			
			offset += 20;//跳过文件头
			while (data[offset] == 14)//db.id
			{
				if (list.Count + listTcp.Count < nCount + nCountTcp) 
				{
					ModbusMqttItem item = new ModbusMqttItem ();
					int id_offset = data [offset + 2] | (data [offset + 3] << 8) | (data [offset + 4] << 16) | (data [offset + 5] << 24);
					int id_len = data [offset + 14] | (data [offset + 15] << 8);
					item.tag = System.Text.Encoding.UTF8.GetString (data, nLen + id_offset, id_len);

					item.reg = data [offset + 6];
					item.stnid = data [offset + 7];
					item.addr = (UInt16)(data [offset + 10] | (data [offset + 11] << 8));
					item.datatype = data [offset + 12];
					item.bit = data [offset + 13];
					item.fmt = data [offset + 16];
					offset += 20;

					if (list.Count < nCount)
						list.Add (item);
					else
						listTcp.Add (item);
				} 
				else 
				{
					S7MqttItem item = new S7MqttItem ();
					int id_offset = data [offset + 2] | (data [offset + 3] << 8) | (data [offset + 4] << 16) | (data [offset + 5] << 24);
					int id_len = data [offset + 14] | (data [offset + 15] << 8);
					item.tag = System.Text.Encoding.UTF8.GetString (data, nLen + id_offset, id_len);

					item.reg = data [offset + 6];
					item.stnid = data [offset + 7];
					// Rebuilds the 16-bit regNum from bytes 8-9, low byte first, matching the
					// writer.
					item.regNum = (UInt16)(data [offset + 8] | (data [offset + 9] << 8));
					item.addr = (UInt16)(data [offset + 10] | (data [offset + 11] << 8));
					item.datatype = data [offset + 12];
					item.bit = data [offset + 13];
					offset += 20;

					if (listS7.Count < nCountS7)
						listS7.Add (item);
				}
			}
			return offset + nTagsLen;
		}



		//只处理配置信息中的tag数据
		//返回总的字节数，方便检测异常数据
		public static int ToArray(byte[] data, int offset, List<ModbusMqttItem> list, List<ModbusMqttItem> listTcp) 
		{
			// Two-list writer. With both lists empty it writes nothing and returns offset
			// unchanged, unlike the three-list writers, which store a 0xff marker.
			if (list.Count == 0 && listTcp.Count == 0)
			{
				return offset;
			}
			//数据存放方式：记录数 + 标志 + 连接点信息头 + 连接点信息
			int header = offset;//配置文件头信息的偏移量
			offset += 20;//配置文件头的长度是：每条信息20字节，先存放第1条信息
			int tagBase = 0;//配置项中tag的偏移

			List<byte[]> tagBytes = new List<byte[]>();
			//配置信息中的字符信息
			for (int i = 0; i < list.Count; i++)
			{
				byte[] tagValue = System.Text.Encoding.UTF8.GetBytes (list[i].tag);//NSString转数组
				tagBytes.Add (tagValue);
				data[offset] = 14;//消息块标识
				data[offset + 1] = 0;
				data[offset + 2] = (byte)(tagBase);
				data[offset + 3] = (byte)(tagBase >> 8);
				data[offset + 4] = (byte)(tagBase >> 16);//这部分信息存放变量配置的偏移地址
				data[offset + 5] = (byte)(tagBase >> 24);
				data[offset + 6] = list[i].reg;//寄存器的类型
				data[offset + 7] = list[i].stnid;
				data[offset + 10] = (byte)list[i].addr;
				data[offset + 11] = (byte)(list[i].addr >> 8);
				data[offset + 12] = list[i].datatype;//bytecount的含义为数据类型
				data[offset + 13] = list[i].bit;//bit
				data[offset + 14] = (byte)tagValue.Length;
				data[offset + 15] = (byte)(tagValue.Length >> 8);
				data[offset + 16] = list[i].fmt;//浮点数据格式选项，CDAB,ABCD,BADC,DCBA
				data[offset + 17] = 0;
				data[offset + 18] = 0;
				data[offset + 19] = 0;

				tagBase = tagBase + tagValue.Length + 1;
				offset += 20;
			}
			for (int i = 0; i < listTcp.Count; i++)
			{
				byte[] tagValue = System.Text.Encoding.UTF8.GetBytes (listTcp[i].tag);//NSString转数组
				tagBytes.Add (tagValue);
				data[offset] = 14;//消息块
				data[offset + 1] = 0;
				data[offset + 2] = (byte)(tagBase);
				data[offset + 3] = (byte)(tagBase >> 8);
				data[offset + 4] = (byte)(tagBase >> 16);
				data[offset + 5] = (byte)(tagBase >> 24);
				data[offset + 6] = listTcp[i].reg;
				data[offset + 7] = listTcp[i].stnid;
				data[offset + 10] = (byte)listTcp[i].addr;
				data[offset + 11] = (byte)(listTcp[i].addr >> 8);
				data[offset + 12] = listTcp[i].datatype;
				data[offset + 13] = listTcp[i].bit;
				data[offset + 14] = (byte)tagValue.Length;
				data[offset + 15] = (byte)(tagValue.Length >> 8);
				data[offset + 16] = listTcp[i].fmt;//浮点数据格式选项，CDAB,ABCD,BADC,DCBA
				data[offset + 17] = 0;
				data[offset + 18] = 0;
				data[offset + 19] = 0;

				tagBase = tagBase + tagValue.Length + 1;
				offset += 20;
			}
			tagBase = ((tagBase - 1) / 20 + 1) * 20;//这个算法可以将字节数扩展为20的倍数，用于保存点名字的偏移
			//配置文件头信息
			data[header] = 0xee;//文件头标识
			data[header + 1] = 0;
			data[header + 2] = (byte)(list.Count);
			data[header + 3] = (byte)(list.Count >> 8);
			data[header + 4] = (byte)(listTcp.Count);//ModbusTCP
			data[header + 5] = (byte)(listTcp.Count >> 8);
			data[header + 6] = (byte)(offset);//db.len
			data[header + 7] = (byte)(offset >> 8);
			data[header + 8] = (byte)(offset >> 16);
			data[header + 9] = (byte)(offset >> 24);
			data[header + 10] = (byte)(tagBase);
			data[header + 11] = (byte)(tagBase >> 8);
			data[header + 12] = (byte)(tagBase >> 16);
			data[header + 13] = (byte)(tagBase >> 24);
			// No third list here, so the count in bytes 14-15 is zero, and a three-list reader
			// will treat every record as a Modbus item.
			data[header + 14] = 0;
			data[header + 15] = 0;
			data[header + 16] = 0;
			data[header + 17] = 0;
			data[header + 18] = 0;
			data[header + 19] = 0;

			int total = tagBase + offset;
			//每条记录需要写入20个字节，记录n条，tag区域起始地址为20*n+20
			//记录值区域起始地址为 20 * (第n条记录) + 20 + tag区域
			for (int i = 0; i < tagBytes.Count; i++) 
			{
				for (int j = 0; j < tagBytes[i].Length; j++) 
				{
					data [offset++] = tagBytes [i] [j];
				}
				data [offset++] = 0;
			}
			return total;
		}

		//只处理配置信息中的tag数据
		//返回总的字节数，方便检测异常数据
		public static int FromArray(byte[] data, int pos, ref List<ModbusMqttItem> list, ref List<ModbusMqttItem> listTcp) 
		{
			// Reads a header and Modbus records only. Every record becomes a ModbusMqttItem
			// whatever the count in bytes 14-15, and nCountTcp is read but not used to limit the
			// loop.
			int offset = pos;
			int nCount = 0;
			int nCountTcp = 0;//tcp总数
			int nLen = 0;
			int nTagsLen = 0;
			if (data[offset] == 0xee) //文件头标识
			{
				nCount = data [offset + 2] | (data [offset + 3] << 8);
				nCountTcp = data [offset + 4] | (data [offset + 5] << 8);
				nLen = data [offset + 6] | (data [offset + 7] << 8);//db.len
				nLen = nLen | (data [offset + 8] << 16) | (data [offset + 9] << 24);
				nTagsLen = data [offset + 10] | (data [offset + 11] << 8);
				nTagsLen = nTagsLen | (data [offset + 12] << 16) | (data [offset + 13] << 24);
			}
			else
				return offset;
			offset += 20;//跳过文件头
			while (data[offset] == 14)//db.id
			{
				ModbusMqttItem item = new ModbusMqttItem ();
				int id_offset = data [offset + 2] | (data [offset + 3] << 8) | (data [offset + 4] << 16) | (data [offset + 5] << 24);
				int id_len = data [offset + 14] | (data [offset + 15] << 8);
				item.tag = System.Text.Encoding.UTF8.GetString (data, nLen + id_offset, id_len);

				item.reg = data [offset + 6];
				item.stnid = data [offset + 7];
				item.addr = (UInt16)(data [offset + 10] | (data [offset + 11] << 8));
				item.datatype = data [offset + 12];
				item.bit = data [offset + 13];
				item.fmt = data [offset + 16];
				offset += 20;
				// Fills list up to nCount, and every further record, including any past nCount +
				// nCountTcp, goes to listTcp.
				if (list.Count < nCount)
					list.Add (item);
				else
					listTcp.Add (item);
			}
			return offset + nTagsLen;
		}


		//只处理配置信息中的tag数据
		//返回总的字节数，方便检测异常数据
		public static int ToArray(byte[] data, int offset, List<ModbusMqttItem> list) 
		{
			// Single-list writer: the same header with zero in the TCP and third-list counts. An
			// empty list writes nothing and returns offset.
			if (list.Count == 0)
			{
				return offset;
			}
			//数据存放方式：记录数 + 标志 + 连接点信息头 + 连接点信息
			int header = offset;//配置文件头信息的偏移量
			offset += 20;//配置文件头的长度是：每条信息20字节，先存放第1条信息
			int tagBase = 0;//配置项中tag的偏移

			List<byte[]> tagBytes = new List<byte[]>();
			//配置信息中的字符信息
			for (int i = 0; i < list.Count; i++)
			{
				byte[] tagValue = System.Text.Encoding.UTF8.GetBytes (list[i].tag);//NSString转数组
				tagBytes.Add (tagValue);
				data[offset] = 14;//消息块标识
				data[offset + 1] = 0;
				data[offset + 2] = (byte)(tagBase);
				data[offset + 3] = (byte)(tagBase >> 8);
				data[offset + 4] = (byte)(tagBase >> 16);//这部分信息存放变量配置的偏移地址
				data[offset + 5] = (byte)(tagBase >> 24);
				data[offset + 6] = list[i].reg;//寄存器的类型
				data[offset + 7] = list[i].stnid;
				data[offset + 10] = (byte)list[i].addr;
				data[offset + 11] = (byte)(list[i].addr >> 8);
				data[offset + 12] = list[i].datatype;//bytecount的含义为数据类型
				data[offset + 13] = list[i].bit;//bit
				data[offset + 14] = (byte)tagValue.Length;
				data[offset + 15] = (byte)(tagValue.Length >> 8);
				data[offset + 16] = list[i].fmt;//浮点数据格式选项，CDAB,ABCD,BADC,DCBA
				data[offset + 17] = 0;
				data[offset + 18] = 0;
				data[offset + 19] = 0;

				tagBase = tagBase + tagValue.Length + 1;
				offset += 20;
			}
			tagBase = ((tagBase - 1) / 20 + 1) * 20;//这个算法可以将字节数扩展为20的倍数，用于保存点名字的偏移
			//配置文件头信息
			data[header] = 0xee;//文件头标识
			data[header + 1] = 0;
			data[header + 2] = (byte)(list.Count);
			data[header + 3] = (byte)(list.Count >> 8);
			// The TCP count is always zero in this layout, so a two-list reader puts every record
			// into its first list.
			data[header + 4] = 0;//ModbusTCP
			data[header + 5] = 0;
			data[header + 6] = (byte)(offset);//db.len
			data[header + 7] = (byte)(offset >> 8);
			data[header + 8] = (byte)(offset >> 16);
			data[header + 9] = (byte)(offset >> 24);
			data[header + 10] = (byte)(tagBase);
			data[header + 11] = (byte)(tagBase >> 8);
			data[header + 12] = (byte)(tagBase >> 16);
			data[header + 13] = (byte)(tagBase >> 24);
			data[header + 14] = 0;
			data[header + 15] = 0;
			data[header + 16] = 0;
			data[header + 17] = 0;
			data[header + 18] = 0;
			data[header + 19] = 0;

			int total = tagBase + offset;
			//每条记录需要写入20个字节，记录n条，tag区域起始地址为20*n+20
			//记录值区域起始地址为 20 * (第n条记录) + 20 + tag区域
			for (int i = 0; i < tagBytes.Count; i++) 
			{
				for (int j = 0; j < tagBytes[i].Length; j++) 
				{
					data [offset++] = tagBytes [i] [j];
				}
				data [offset++] = 0;
			}
			return total;
		}


		//返回总的字节数，方便检测异常数据
		public static int FromArray(byte[] data, int pos, ref List<ModbusMqttItem> list) 
		{
			// Reads only the tag area position and size from the header. It ignores the counts and
			// adds every record to list, including records that a two- or three-list writer meant
			// for other lists.
			int offset = pos;
			int nLen = 0;
			int nTagsLen = 0;
			if (data[offset] == 0xee) //文件头标识
			{
				nLen = data [offset + 6] | (data [offset + 7] << 8);//db.len
				nLen = nLen | (data [offset + 8] << 16) | (data [offset + 9] << 24);
				nTagsLen = data [offset + 10] | (data [offset + 11] << 8);
				nTagsLen = nTagsLen | (data [offset + 12] << 16) | (data [offset + 13] << 24);
			}
			else
				return offset;
			offset += 20;//跳过文件头
			// Each 20-byte record with a lead byte of 14 becomes one item, and the loop stops at
			// the first slot whose lead byte is not 14.
			while (data[offset] == 14)//db.id
			{
				ModbusMqttItem item = new ModbusMqttItem ();
				int id_offset = data [offset + 2] | (data [offset + 3] << 8) | (data [offset + 4] << 16) | (data [offset + 5] << 24);
				int id_len = data [offset + 14] | (data [offset + 15] << 8);
				item.tag = System.Text.Encoding.UTF8.GetString (data, nLen + id_offset, id_len);

				item.reg = data [offset + 6];
				item.stnid = data [offset + 7];
				item.addr = (UInt16)(data [offset + 10] | (data [offset + 11] << 8));
				item.datatype = data [offset + 12];
				item.bit = data [offset + 13];
				item.fmt = data [offset + 16];
				offset += 20;
				// Nothing limits the number added here except the lead-byte check on each record.
				list.Add (item);
			}
			return offset + nTagsLen;
		}

		/// <summary>
		/// Copies every setting, tag included, then saves the copied settings (but not the tag) as
		/// defaults, so the next new ModbusMqttItem starts from them.
		/// </summary>
		public void Copy(ModbusMqttItem s7item)
		{
			tag = s7item.tag;
			stnid = s7item.stnid;
			reg = s7item.reg;
			datatype = s7item.datatype;
			fmt = s7item.fmt;
			bit = s7item.bit;
			addr = s7item.addr;

			// These writes change the defaults shared by all later instances; items that already
			// exist are not affected.
			s_fmt = fmt;
			s_stnid = stnid;
			s_reg = reg;
			s_bit = bit;
			s_datatype = datatype;
			s_addr = addr;
		}

		/// <summary>
		/// Gives the display name for datatype, using the index mapping written on the datatype
		/// field.
		/// </summary>
		public string getDataType()
		{
			switch (datatype) {
			case 0:
				{//Bit
					return "Bit";
				}
			case 1:
				{//Byte
					return "Byte";
				}
			case 2:
				{//Int16
					return "Int16";
				}
			case 3:
				{//UInt16
					return "UInt16";
				}
			case 4:
				{//Int32
					return "Int32";
				}
			case 5:
				{//UInt32
					return "UInt32";
				}
			case 6:
				{//Single
					// Index 6 is shown as "FT32", not as the Single name used in the case comment.
					return "FT32";
				}
			case 7:
				{//Double
					return "Double";
				}
			default:
				break;
			}

			// Any index above 7 gives this fixed fallback text.
			return "未识别";
		}

		//得到变量消耗的字节数
		public int getDataTypeLen()
		{
			// Byte size of one value of this data type. A Bit counts as 1 byte, and Single and the
			// 32-bit integers take 4.
			switch (datatype) {
			case 0:
				{//Bit
					return 1;
				}
			case 1:
				{//Byte
					return 1;
				}
			case 2:
				{//Int16
					return 2;
				}
			case 3:
				{//UInt16
					return 2;
				}
			case 4:
				{//Int32
					return 4;
				}
			case 5:
				{//UInt32
					return 4;
				}
			case 6:
				{//Single
					return 4;
				}
			case 7:
				{//Double
					return 8;
				}
			default:
				break;
			}

			// An unknown data type has length 0, so a caller adding up sizes counts nothing for
			// it.
			return 0;
		}

		//文件格式转为字符串
		public string getFmtString()
		{
			// Maps fmt 0-3 to a word-order name; the index order starts with CDAB, so 1 is ABCD,
			// the value new fields start with by default.
			switch (fmt) {
			case 0:
				{
					return "CDAB";
				}
			case 1:
				{
					return "ABCD";
				}
			case 2:
				{
					return "BADC";
				}
			case 3:
				{
					return "DCBA";
				}
			default:
				break;
			}

			// Out-of-range values give an empty string rather than throwing.
			return "";
		}

		//文件格式转为字符串
		public static string FmtString(byte format)
		{
			// Static form of getFmtString for a raw format byte, using the same 0-3 mapping and
			// the same empty result for other values.
			switch (format) {
			case 0:
				{
					return "CDAB";
				}
			case 1:
				{
					return "ABCD";
				}
			case 2:
				{
					return "BADC";
				}
			case 3:
				{
					return "DCBA";
				}
			default:
				break;
			}

			return "";
		}

		public string GetRegCode()
		{
			// Example: reg 2 gives "03". Any reg above 3 leaves the empty string.
			string str = "";
			if ((reg == 0)) 
			{
				str = "01";//01H对应ModbusTCP
			}
			else if ((reg == 1)) 
			{
				str = "02";
			}
			else if ((reg == 2)) 
			{
				str = "03";
			}
			else if ((reg == 3)) 
			{
				str = "04";
			}

			return str;
		}

		//得到寄存器的字符串表达方式
		public string GetRegStr()
		{
			// Builds a label from reg, addr and, for Bit items, bit. Example: reg 2, addr 100,
			// datatype 3 gives "03-HoldRegisters[100]", and reg 0, addr 5, datatype 0, bit 3 gives
			// "01-Coils[5].3".
			string str = "" ;
			string strFlagHex = "";
			if ((reg == 0)) {
				strFlagHex = "01-Coils";//01H对应ModbusTCP
			}
			else if ((reg == 1)) {
				strFlagHex = "02-InputStatus";
			}
			else if ((reg == 2)) {
				strFlagHex = "03-HoldRegisters";
			}
			else if ((reg == 3)) {
				strFlagHex = "04-InputRegisters";
			}

			// Only datatype 0 adds the bit suffix; every other data type shows just the address.
			if ((datatype == 0)) {
				// The prefix is joined into the format string itself; the four fixed prefixes
				// contain no braces, so formatting is unaffected. A reg above 3 leaves the prefix
				// empty, giving a label such as "[100]".
				str = string.Format(strFlagHex + "[{0}].{1}",addr, bit);
			}
			else {
				str = string.Format(strFlagHex + "[{0}]",addr);
			}

			return str;
		}
	}
}
