/*
 * Decodes a status block from the device into an S7TeltafenDiacrisisInfo: a type for each of 127
 * positions, two port speeds, and request, response, error and connection counters. ParseFromArray
 * is static and fills an instance the caller already holds rather than creating one, taking each
 * value from its DiacrisisOffset position. Four-byte counters are assembled low byte first, and
 * the two speed codes are mapped to bits per second. Every other value is copied as it is.
 */
using System;

namespace PriveLix
{
	public class S7TeltafenDiacrisisInfo
	{
		/// <summary>
		/// Byte positions in the status block. Four-byte counters use the offset and the three
		/// bytes after it, and the last one read is byte 221 (the end of X3ErrorCount), so the
		/// block must be at least 222 bytes long.
		/// </summary>
		public enum DiacrisisOffset
		{
			DeviceType = 9,		//127个字节 扩充从机数据
			X1BRate = 136,			//X1口的波特率
			X2BRate = 137,			//X2口的波特率
			X1Request = 138,		//X1的请求数量
			X1Respose = 142,		//X1的响应数量
			X2Request = 146,		//X2的请求次数
			X2Respose = 150,		//X2的响应次数
			TcpRequest = 154,		//Tcp的请求次数
			TcpRespose = 158,		//Tcp的响应次数
			ModbusRequest = 162,	//Modbus的请求次数
			ModbusRespose = 166,	//Modbus的响应次数
			RunningTime = 170, 		//模块的连续运行时间
			TcpCount = 174,			//当前TCP的连接数量
			S7Count = 175,			//当前S7的连接数量
			ModbusCount = 176,		//当前Modbus的连接数量
			X1BRateSel = 177,		//X1口描述波特率的参数  0-9600 1-19200 2-187500 3-500000 4-1500000 5-3000000 6-6000000 7-12M 其他-未定义
			X2BRateSel = 178,		//X2口描述波特率的参数  0-9600 1-19200 2-187500 3-500000 4-1500000 其他-未定义
			DevModel = 179,			//当前的模块是主模块 还是從機
			BusStatus = 180,		//当前总线状态 0-停止 1-运行
			QueryAddr = 181,		//当前查询的地址
			ConfigCount =182,		//当前的设备连接总数
			X1ErrorCount = 184,		//接口X1发送帧错误计数统计 uint32
			X2ErrorCount = 188,      //接口X2发送帧错误计数统计 uint32
			TcpErrorCount = 192,	//TCP请求帧错误计数统计 uint32
			ModbusErrorCount = 196, //Modbus错误计数统计 uint32
			UnHandleCount = 200,	//未处理的请求统计 uint32

			X2_Mode = 204,			//0-未配置 1-MODBUS 2-FREE
			X2_Modbus_Rate = 205,	//X2的ModbusRTU波特率
			X2_Pairty = 206,		//校验方式
			X2_Databit = 207,		//X2数据位
			X2_Stopbit = 208,		//X2停止位

			X3Request = 210,		//X3口请求帧个数统计uint32
			X3Respose = 214,		//X3口应答帧个数统计uint32
			X3ErrorCount = 218,	//X3口错误应答帧uint32

		}
		/// <summary>
		/// Kind reported for each position; a status byte outside 0..2 is still cast to this type
		/// and kept as that number.
		/// </summary>
		public enum DeviceType
		{
			Unfound = 0,
			Slave = 1,
			Master = 2
		}
		/// <summary>
		/// One entry per position; entry i comes from byte 9 + i, so bytes 9 to 135 fill all 127
		/// entries.
		/// </summary>
		public S7TeltafenDiacrisisInfo.DeviceType[] mTypes = new DeviceType[127]; 
		/// <summary>
		/// Port speeds in bits per second after mapping the code byte, or 0 when the code is not
		/// recognised.
		/// </summary>
		public int X1BRate;
		public int X2BRate;
		public UInt32 X1Request;
		public UInt32 X1Respose;
		public UInt32 X2Request;
		public UInt32 X2Respose;
		public UInt32 TcpRequest;
		public UInt32 TcpRespose;
		public UInt32 ModbusRequest;
		public UInt32 ModbusRespose;
		public UInt32 RunningTime;
		/// <summary>
		/// Connection counts, each filled from a single byte of the block.
		/// </summary>
		public UInt32 TcpCount;
		public UInt32 ModbusCount;
		public UInt32 S7Count;
		/// <summary>
		/// Raw speed code bytes, kept unmapped alongside X1BRate and X2BRate.
		/// </summary>
		public byte X1BRateSel;
		public byte X2BRateSel;
		public byte DevModel;
		public byte BusStatus;
		public byte QueryAddr;
		public byte ConfigCount;
		public UInt32 X1ErrorCount;
		public UInt32 X2ErrorCount;
		public UInt32 TcpErrorCount;
		public UInt32 ModbusErrorCount;
		public UInt32 UnHandleCount;
		/// <summary>
		/// Raw setting bytes for port X2, copied without translation.
		/// </summary>
		public byte X2_Mode = 0;
		public byte X2_Modbus_Rate;
		public byte X2_Pairty;
		public byte X2_Databit;
		public byte X2_Stopbit;




		public UInt32 X3Request;
		public UInt32 X3Respose;
		public UInt32 X3ErrorCount;

		/// <summary>
		/// Fills info in place from a status array, so info must not be null. If array is shorter
		/// than 222 bytes, a read past its end throws partway and leaves info partly updated.
		/// </summary>
		public static void ParseFromArray(byte[] array,ref S7TeltafenDiacrisisInfo info)
		{
			for(int i=0;i<127;i++)
			{
				// Casting a byte to the enum never throws, so this catch only handles an index
				// past the end of array and stores Unfound; the reads after the loop still need
				// the full length.
				try
				{
					info.mTypes[i] = (DeviceType)(array[9 + i]);
				}catch
				{
					info.mTypes[i] = DeviceType.Unfound;
				}
			}
			// Codes 0..7 map to rates from 9600 up to 12000000; for example code 2 gives 187500,
			// and any other code gives 0.
			if(array[(int)DiacrisisOffset.X1BRate+0] == 0)
			{
				info.X1BRate = 9600;
			}
			else if(array[(int)DiacrisisOffset.X1BRate+0] == 1)
			{
				info.X1BRate = 19200;
			}
			else if(array[(int)DiacrisisOffset.X1BRate+0] == 2)
			{
				info.X1BRate = 187500;
			}
			else if(array[(int)DiacrisisOffset.X1BRate+0] == 3)
			{
				info.X1BRate = 500000;
			}else if(array[(int)DiacrisisOffset.X1BRate+0] == 4)
			{
				info.X1BRate = 1500000;
			}else if(array[(int)DiacrisisOffset.X1BRate+0] == 5)
			{
				info.X1BRate = 3000000;
			}else if(array[(int)DiacrisisOffset.X1BRate+0] == 6)
			{
				info.X1BRate = 6000000;
			}else if(array[(int)DiacrisisOffset.X1BRate+0] == 7)
			{
				info.X1BRate = 12000000;
			}else
			{
				info.X1BRate = 0;
			}
			// X2 recognises only codes 0..4, so codes 5..7, which give a rate on X1, give 0 here.
			if(array[(int)DiacrisisOffset.X2BRate] == 0)
			{
				info.X2BRate = 9600;
			}
			else if(array[(int)DiacrisisOffset.X2BRate] == 1)
			{
				info.X2BRate = 19200;
			}
			else if(array[(int)DiacrisisOffset.X2BRate] == 2)
			{
				info.X2BRate = 187500;
			}
			else if(array[(int)DiacrisisOffset.X2BRate] == 3)
			{
				info.X2BRate = 500000;
			}else if(array[(int)DiacrisisOffset.X2BRate] == 4)
			{
				info.X2BRate = 1500000;
			}else
			{
				info.X2BRate = 0;
			}
			// Four bytes are joined low first: 0x10, 0x27, 0x00, 0x00 give 0x2710 = 10000.
			info.X1Request = (UInt32)array[(int)DiacrisisOffset.X1Request + 0] | 
				((UInt32)array[(int)DiacrisisOffset.X1Request + 1] << 8)	|
				((UInt32)array[(int)DiacrisisOffset.X1Request + 2] << 16) | 
				((UInt32)array[(int)DiacrisisOffset.X1Request + 3] << 24);
			info.X1Respose = (UInt32)array[(int)DiacrisisOffset.X1Respose + 0] | 
				((UInt32)array[(int)DiacrisisOffset.X1Respose + 1] << 8)	|
				((UInt32)array[(int)DiacrisisOffset.X1Respose + 2] << 16) | 
				((UInt32)array[(int)DiacrisisOffset.X1Respose + 3] << 24);
			info.X2Request = (UInt32)array[(int)DiacrisisOffset.X2Request + 0] | 
				((UInt32)array[(int)DiacrisisOffset.X2Request + 1] << 8)	|
				((UInt32)array[(int)DiacrisisOffset.X2Request + 2] << 16) | 
				((UInt32)array[(int)DiacrisisOffset.X2Request + 3] << 24);
			info.X2Respose = (UInt32)array[(int)DiacrisisOffset.X2Respose + 0] | 
				((UInt32)array[(int)DiacrisisOffset.X2Respose + 1] << 8)	|
				((UInt32)array[(int)DiacrisisOffset.X2Respose + 2] << 16) | 
				((UInt32)array[(int)DiacrisisOffset.X2Respose + 3] << 24);
			info.TcpRequest = (UInt32)array[(int)DiacrisisOffset.TcpRequest + 0] | 
				((UInt32)array[(int)DiacrisisOffset.TcpRequest + 1] << 8)	|
				((UInt32)array[(int)DiacrisisOffset.TcpRequest + 2] << 16) | 
				((UInt32)array[(int)DiacrisisOffset.TcpRequest + 3] << 24);
			info.TcpRespose	 = (UInt32)array[(int)DiacrisisOffset.TcpRespose + 0] | 
				((UInt32)array[(int)DiacrisisOffset.TcpRespose + 1] << 8)	|
				((UInt32)array[(int)DiacrisisOffset.TcpRespose + 2] << 16) | 
				((UInt32)array[(int)DiacrisisOffset.TcpRespose + 3] << 24);
			info.ModbusRequest = (UInt32)array[(int)DiacrisisOffset.ModbusRequest + 0] | 
				((UInt32)array[(int)DiacrisisOffset.ModbusRequest + 1] << 8)	|
				((UInt32)array[(int)DiacrisisOffset.ModbusRequest + 2] << 16) | 
				((UInt32)array[(int)DiacrisisOffset.ModbusRequest + 3] << 24);
			info.ModbusRespose = (UInt32)array[(int)DiacrisisOffset.ModbusRespose + 0] | 
				((UInt32)array[(int)DiacrisisOffset.ModbusRespose + 1] << 8)	|
				((UInt32)array[(int)DiacrisisOffset.ModbusRespose + 2] << 16) | 
				((UInt32)array[(int)DiacrisisOffset.ModbusRespose + 3] << 24);
			info.RunningTime = (UInt32)array[(int)DiacrisisOffset.RunningTime + 0] | 
				((UInt32)array[(int)DiacrisisOffset.RunningTime + 1] << 8)	|
				((UInt32)array[(int)DiacrisisOffset.RunningTime + 2] << 16) | 
				((UInt32)array[(int)DiacrisisOffset.RunningTime + 3] << 24);
			// Single-byte values copied straight across.
			info.TcpCount = array[(int)DiacrisisOffset.TcpCount];
			info.S7Count = array[(int)DiacrisisOffset.S7Count];
			info.ModbusCount = array[(int)DiacrisisOffset.ModbusCount];
			info.X1BRateSel = array[(int)DiacrisisOffset.X1BRateSel];
			info.X2BRateSel = array[(int)DiacrisisOffset.X2BRateSel];
			info.DevModel = array[(int)DiacrisisOffset.DevModel];
			info.BusStatus = array[(int)DiacrisisOffset.BusStatus];
			info.QueryAddr = array[(int)DiacrisisOffset.QueryAddr];
			info.ConfigCount = array[(int)DiacrisisOffset.ConfigCount];
			info.X2_Mode = array[(int)DiacrisisOffset.X2_Mode];
			info.X2_Modbus_Rate = array[(int)DiacrisisOffset.X2_Modbus_Rate];
			info.X2_Pairty = array[(int)DiacrisisOffset.X2_Pairty];
			info.X2_Databit = array[(int)DiacrisisOffset.X2_Databit];
			info.X2_Stopbit = array[(int)DiacrisisOffset.X2_Stopbit];
			// Here each byte is shifted as an int and then cast to uint. A top byte of 0x80 or
			// more makes a negative int, and the cast keeps the same 32 bits unless the build uses
			// checked arithmetic. That gives the same result as the UInt32 form above.
			info.X1ErrorCount = (uint)array[(int)DiacrisisOffset.X1ErrorCount + 0] | 
				(uint)(array[(int)DiacrisisOffset.X1ErrorCount + 1] << 8) | 
				(uint)(array[(int)DiacrisisOffset.X1ErrorCount + 2] << 16) | 
				(uint)(array[(int)DiacrisisOffset.X1ErrorCount + 3] << 24);
			info.X2ErrorCount = array[(int)DiacrisisOffset.X2ErrorCount + 0] | 
				(uint)(array[(int)DiacrisisOffset.X2ErrorCount + 1] << 8) | 
				(uint)(array[(int)DiacrisisOffset.X2ErrorCount + 2] << 16) | 
				(uint)(array[(int)DiacrisisOffset.X2ErrorCount + 3] << 24);
			info.ModbusErrorCount = (uint)array[(int)DiacrisisOffset.ModbusErrorCount + 0] | 
				(uint)(array[(int)DiacrisisOffset.ModbusErrorCount + 1] << 8) | 
				(uint)(array[(int)DiacrisisOffset.ModbusErrorCount + 2] << 16) | 
				(uint)(array[(int)DiacrisisOffset.ModbusErrorCount + 3] << 24);
			info.TcpErrorCount = (uint)array[(int)DiacrisisOffset.TcpErrorCount + 0] | 
				(uint)(array[(int)DiacrisisOffset.TcpErrorCount + 1] << 8) |
				(uint)(array[(int)DiacrisisOffset.TcpErrorCount + 2] << 16) |
				(uint)(array[(int)DiacrisisOffset.TcpErrorCount + 3] << 24);
			info.UnHandleCount = (uint)array[(int)DiacrisisOffset.UnHandleCount + 0] | 
				(uint)(array[(int)DiacrisisOffset.UnHandleCount + 1] << 8) |
				(uint)(array[(int)DiacrisisOffset.UnHandleCount + 2] << 16) |
				(uint)(array[(int)DiacrisisOffset.UnHandleCount + 3] << 24);

			// X3 counters use the same low-first layout at offsets 210, 214 and 218.
			info.X3Request = (uint)array[(int)DiacrisisOffset.X3Request + 0] | 
				(uint)(array[(int)DiacrisisOffset.X3Request + 1] << 8) |
				(uint)(array[(int)DiacrisisOffset.X3Request + 2] << 16) |
				(uint)(array[(int)DiacrisisOffset.X3Request + 3] << 24);
			info.X3Respose = (uint)array[(int)DiacrisisOffset.X3Respose + 0] | 
				(uint)(array[(int)DiacrisisOffset.X3Respose + 1] << 8) |
				(uint)(array[(int)DiacrisisOffset.X3Respose + 2] << 16) |
				(uint)(array[(int)DiacrisisOffset.X3Respose + 3] << 24);
			info.X3ErrorCount = (uint)array[(int)DiacrisisOffset.X3ErrorCount + 0] | 
				(uint)(array[(int)DiacrisisOffset.X3ErrorCount + 1] << 8) |
				(uint)(array[(int)DiacrisisOffset.X3ErrorCount + 2] << 16) |
				(uint)(array[(int)DiacrisisOffset.X3ErrorCount + 3] << 24);
		}
	}
}
