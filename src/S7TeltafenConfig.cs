/*
 * Converts a device network and serial-port configuration between a raw byte block and named
 * fields. ParseFromArray reads each field from its ConfigOffset position without checking values,
 * and SaveToArray writes the fields back into a caller-supplied buffer of at least 512 bytes,
 * ending with a fixed four-byte trailer. The write-only "set..." string and byte properties check
 * input before storing it in the matching public field. Code that assigns those fields directly
 * skips every check.
 */
using System;
using System.Text;
namespace PriveLix
{
	public class S7TeltafenConfig
	{
		/// <summary>
		/// Byte positions of each field inside the block. Two-byte values take the next offset as
		/// well, low byte first, so X3_SendInterval uses 92–93 and X3_Timeout uses 94–95. Positions
		/// between DEVICE_DESC's 32 bytes (20–51) and MODBUS_MAP have no entry here.
		/// </summary>
		public enum ConfigOffset
		{
			IP_ADDRESS = 0, 	//IP地址 开头 4字节
			NETMASK_ADDRESS = 4,//子网掩码 开头 4字节
			GATEWAY_ADDRESS = 8,//默认网关 地址 开头 4字节

			DEVICE_TYPE = 12,//设备类型
			X1_MASTER_ID = 14,	//设备地址
			TCP_PLC_ADDR = 15,//s7的PLC地址
			DEV_MODE = 16,	//协议类型
			DEV_MAX_ID = 17,//从站的最大地址范围
			X1_BRATE = 18,	//接口1的波特率参数
			X2_BRATE = 19,	//接口2的波特率参数
			DEVICE_DESC = 20,//设备描述信息
            MODBUS_MAP = 64,//64~83 映射地址
			SLOT_SEL = 84,
			MODBUS_MAP_OPEN = 85,
			ADDR_INTERT = 86,//设备间隔地址

			X3_Mode = 87,//X3的串行口工作模式 0-MODBUS MASTER 1-MODBUS SLAVE
			X3_ModbusBRate = 88,//X3的MODBUS波特率
			X3_Databits = 89,//x3的数据位
			X3_Pairty = 90,//x3的校验方式
			X3_Stop = 91,
			X3_SendInterval = 92,//字节间发送间隔 default = 10 uint16

			X3_Timeout = 94,//接收超时 = 2000 uint16
			X3_RetryCount = 96,//发送重发次数  = 3 byte
			S7_Conn_EN = 97,//是否使能TCP S7连接  0 -关闭 1 -打开
			X3_Modbus_SlaveId = 98,//S7作为modbus从站的时候地址
			X3_PLC_Id = 99,//与西门子连接的PLC地址
		}



		public byte[] IpToBytes(string sip)
		{
			string[] temp = sip.Split('.');
			if(temp.Length!= 4)
			{
				throw new Exception("格式错误");
			}
			byte[] res = new byte[4];
			for(int i=0;i< 4;i++)
			{
				try
				{
					// Convert.ToByte rejects non-numeric text and values above 255. Both cases are
					// turned into the same format error.
					res[i] = Convert.ToByte(temp[i]);
				}catch
				{
					throw new Exception("格式错误");
				}
			}
			return res;
		}

		/// <summary>
		/// Empty until set or parsed. SaveToArray converts it with IpToBytes, so an empty string
		/// makes saving throw.
		/// </summary>
		public string IP = "";
		public string setIP
		{
			set
			{
				try
				{
					byte[] bip = this.IpToBytes(value);
					if(bip[0] == 0 || bip[0] >223)
					{
						throw new Exception("IP地址:第一位必须在 1 到 223之间");
					}
					this.IP = value;
				}catch(Exception ea)
				{
					throw new Exception("IP地址:" + ea.Message);
				}
			}
		}

		public string Mask = "";
		public string setMask
		{
			set
			{
				try
				{
					byte[] bip = this.IpToBytes(value);
					if(bip[0] == 0 && bip[1] ==0 && bip[2] ==0 && bip[3] == 0)
					{
						throw new Exception("子网掩码:输入错误");
					}
					this.Mask = value;
				}catch(Exception ea)
				{
					throw new Exception("子网掩码:" + ea.Message);
				}
			}
		}

		public string Gate = "";
		public string setGate
		{
			set
			{
				try
				{
					// The gateway is only checked for dotted four-byte format. The parsed bytes
					// are discarded.
					byte[] temp = this.IpToBytes(value);
					this.Gate = value;
				}catch(Exception ea)
				{
					throw new Exception("默认网关:" + ea.Message);
				}
			}
		}

		public byte X1_Master_Id = 2;
		public string setX1_Master_Id
		{
			set
			{
				try
				{
					// Parse failures and values above 126 both end in the same range message. For
					// example, "127" and "abc" throw, and "0" is stored.
					byte i = Convert.ToByte(value);
					if(i >=0 && i <=126)
					{
						this.X1_Master_Id = i;
					}else
					{
						throw new Exception("模块地址范围 0-126");
					}
				}catch
				{
					throw new Exception("模块地址范围 0-126");
				}
			}
		}

		/// <summary>
		/// No setter. It is copied straight to and from offset SLOT_SEL.
		/// </summary>
		public byte Slot_Sel = 0;
		public byte TCP_PLC_Addr = 2;
		public string setTCP_PLC_Addr
		{
			set
			{
				try
				{
					byte i = Convert.ToByte(value);
					if(i >=0 && i <=126)
					{
						this.TCP_PLC_Addr = i;
					}else
					{
						throw new Exception("S7tcp地址范围 0-126");
					}
				}catch
				{
					throw new Exception("S7tcp地址范围 0 -126");
				}
			}
		}

		public byte X1_Device_Mode = 1;
		public byte ModbusMapOpen = 0;
		/// <summary>
		/// 接口1设备工作模式
		/// </summary>
		public byte setX1_Device_Mode
		{
			set
			{
				// Only modes 0 to 3 are stored. Any other byte throws and leaves the field
				// unchanged.
				if(value >=0 && value <=3)
				{
					this.X1_Device_Mode = value;
				}else
				{
					throw new Exception("协议模式不支持");
				}
			}
		}

		public byte X3_Mode = 0;//0-modbus master 1-modbus slave

		public byte Device_Max_Addr = 32;
		public string setDevice_Max_Addr
		{
			set
			{
				try
				{
					byte add = Convert.ToByte(value);
					// Unlike the station addresses, zero is rejected here. Valid range is 1 to
					// 126.
					if(add >=1 && add <=126)
					{
						this.Device_Max_Addr = add;
					}else
					{
						throw new Exception("最高地址范围 1-126");
					}
				}catch
				{
					throw new Exception("最高地址范围 1-126");
				}
			}
		}

		public byte Addr_Interval = 10;
		public string setDevice_Addr_Interval
		{
			set
			{
				try
				{
					byte add = Convert.ToByte(value);
					if(add >=1 && add <=100)
					{
						this.Addr_Interval =add;
					}else
					{
						throw new Exception("地址间隔范围 1-100");
					}
				}catch
				{
					throw new Exception("地址间隔范围 1-100");
				}
			}
		}

		public byte X1_BRate = 0xFF;
		public byte setX1_BRate
		{
			set
			{
				// Accepts codes 0 to 8 and the 0xFF value that is also the field default.
				if(value >=0 && value <=8 || value == 0xFF)
					this.X1_BRate = value;
				else
					throw new Exception("X1波特率 9600-12M,0xFF ");

			}
		}
		public byte X2_BRate = 0xFF;
		public byte setX2_BRate
		{
			set
			{
				if(value >=0 && value <=8 || value == 0xFF)
					this.X2_BRate = value;
				else
					throw new Exception("X2波特率 9600-12M,0xFF ");

			}
		}

		/// <summary>
		/// The X3 serial settings and S7 connection fields have no setters. Their defaults apply
		/// until ParseFromArray overwrites them.
		/// </summary>
		public byte X3_ModbusBRate = 255;
		public byte X3_Databits = 8;
		public byte X3_Pairty = 2;
		public byte X3_Stop = 0;
		public ushort X3_SendInterval = 10;
		public ushort X3_Timeout = 2000;
		public byte X3_RetryCount = 3;
		public byte S7_Conn_EN = 1;
		public byte X3_Modbus_SlaveId = 1;
		public byte X3_PLC_Id = 0;

		public ushort Device_Type;
		public string setDevice_Type
		{
			set
			{
				// Expects exactly four characters, read as two decimal byte values. For example,
				// "0102" gives (1<<8)|2 = 258, and "1A02" throws.
				if(value.Length != 4)
				{
					throw new Exception("设备类型错误");
				}
				try{
					Device_Type = (ushort)(Convert.ToByte(value.Substring(0,2)) << 8);
					Device_Type |=  Convert.ToByte(value.Substring(2,2)); 
				}catch
				{
					throw new Exception("设备类型错误");
				}

			}
		}

		public string Device_Desc = "";
		public string setDevice_Desc
		{
			set
			{
				// Counts UTF-8 bytes, not characters, to match the 32-byte slot. Ten three-byte
				// CJK characters (30 bytes) pass, while eleven (33 bytes) throw.
				if(System.Text.Encoding.UTF8.GetBytes(value).Length > 32)
				{
					throw new Exception("设备名称超过32字节,请确认后再试");
				}
				Device_Desc = value;
			}
		}

		/// <summary>
		/// Ten 16-bit entries stored little-endian at offsets 64 through 83.
		/// </summary>
		public ushort[] ModbusMap = new ushort[10];

		/// <summary>
		/// Builds a new instance from raw bytes with no setter validation. The array must reach at
		/// least index 99, or an IndexOutOfRangeException is thrown.
		/// </summary>
		public static S7TeltafenConfig ParseFromArray(byte[] arrayData)
		{
			S7TeltafenConfig data = new S7TeltafenConfig();
			data.IP = arrayData[(int)ConfigOffset.IP_ADDRESS+0] + "." + arrayData[(int)ConfigOffset.IP_ADDRESS+1] +
				"." + arrayData[(int)ConfigOffset.IP_ADDRESS+2] + "." + arrayData[(int)ConfigOffset.IP_ADDRESS+3] ;
			data.Mask = arrayData[(int)ConfigOffset.NETMASK_ADDRESS+0] + "." + arrayData[(int)ConfigOffset.NETMASK_ADDRESS+1] +
				"." + arrayData[(int)ConfigOffset.NETMASK_ADDRESS+2] + "." + arrayData[(int)ConfigOffset.NETMASK_ADDRESS+3] ;
			data.Gate = arrayData[(int)ConfigOffset.GATEWAY_ADDRESS+0] + "." + arrayData[(int)ConfigOffset.GATEWAY_ADDRESS+1] +
				"." + arrayData[(int)ConfigOffset.GATEWAY_ADDRESS+2] + "." + arrayData[(int)ConfigOffset.GATEWAY_ADDRESS+3] ;
			// Low byte at offset 12, high byte at 13. Bytes {0x02,0x01} give 0x0102.
			data.Device_Type = (ushort)((arrayData[(int)ConfigOffset.DEVICE_TYPE+1]<<8) | (arrayData[(int)ConfigOffset.DEVICE_TYPE+0]));
			data.X1_Master_Id = arrayData[(int)ConfigOffset.X1_MASTER_ID];
			data.TCP_PLC_Addr = arrayData[(int)ConfigOffset.TCP_PLC_ADDR];
			data.X1_Device_Mode = arrayData[(int)ConfigOffset.DEV_MODE];
			data.Device_Max_Addr = arrayData[(int)ConfigOffset.DEV_MAX_ID];
			data.X1_BRate = arrayData[(int)ConfigOffset.X1_BRATE];
			data.X2_BRate = arrayData[(int)ConfigOffset.X2_BRATE];
			// Decodes all 32 description bytes, then strips NUL padding from both ends. Text
			// shorter than 32 bytes comes back without its zero fill.
			data.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData,(int)ConfigOffset.DEVICE_DESC,32); 
			data.Device_Desc = data.Device_Desc.Trim('\0');

			data.Slot_Sel = arrayData[(int)ConfigOffset.SLOT_SEL];
			data.ModbusMapOpen = arrayData[(int)ConfigOffset.MODBUS_MAP_OPEN];
			data.Addr_Interval = arrayData[(int)ConfigOffset.ADDR_INTERT];
			data.X3_ModbusBRate = arrayData[(int)ConfigOffset.X3_ModbusBRate];
			data.X3_Mode = arrayData[(int)ConfigOffset.X3_Mode];
			data.X3_Pairty = arrayData[(int)ConfigOffset.X3_Pairty];
			data.X3_Databits = arrayData[(int)ConfigOffset.X3_Databits];
			data.X3_Stop = arrayData[(int)ConfigOffset.X3_Stop];
			data.X3_SendInterval = (ushort)((arrayData[(int)ConfigOffset.X3_SendInterval+1] << 8) |arrayData[(int)ConfigOffset.X3_SendInterval+0]);
			data.X3_Timeout = (ushort)((arrayData[(int)ConfigOffset.X3_Timeout+1] << 8) | arrayData[(int)ConfigOffset.X3_Timeout+0]);
			data.X3_RetryCount = arrayData[(int)ConfigOffset.X3_RetryCount];

			data.S7_Conn_EN = arrayData[(int)ConfigOffset.S7_Conn_EN];
			data.X3_Modbus_SlaveId = arrayData[(int)ConfigOffset.X3_Modbus_SlaveId];
			data.X3_PLC_Id = arrayData[(int)ConfigOffset.X3_PLC_Id];
			for(int i=0;i<10;i++)
			{
				// Entry i reads bytes 64+2i (low) and 65+2i (high). For example, bytes {0x10,0x27}
				// give 10000.
				data.ModbusMap[i] =(ushort) ((arrayData[(int)ConfigOffset.MODBUS_MAP+2*i]) |  (arrayData[(int)ConfigOffset.MODBUS_MAP+2*i + 1] << 8));
			}

			return data;
		}

		public void SaveToArray(byte[] arrayData)
		{
			// Bytes not written below keep their previous contents, so a buffer read from the
			// device can be updated in place.
			if(arrayData.Length >=512)
			{
				byte[] temp = null;
				// IP, Mask and Gate are reparsed here, and any malformed value throws before later
				// fields are written.
				temp = this.IpToBytes(this.IP);
				arrayData[0] = temp[0];
				arrayData[1] = temp[1];
				arrayData[2] = temp[2];
				arrayData[3] = temp[3];
				temp = this.IpToBytes(this.Mask);
				arrayData[4] = temp[0];
				arrayData[5] = temp[1];
				arrayData[6] = temp[2];
				arrayData[7] = temp[3];
				temp = this.IpToBytes(this.Gate);
				arrayData[8] = temp[0];
				arrayData[9] = temp[1];
				arrayData[10] = temp[2];
				arrayData[11] = temp[3];
				arrayData[12] = (byte)(this.Device_Type >> 0);
				arrayData[13] = (byte)((this.Device_Type >> 8));
				arrayData[14] = this.X1_Master_Id;
				arrayData[15] = this.TCP_PLC_Addr;
				arrayData[16] = this.X1_Device_Mode;
				arrayData[17] = this.Device_Max_Addr;
				arrayData[18] = this.X1_BRate;
				arrayData[19] = this.X2_BRate;

				// Written by fixed index. These match the S7_Conn_EN, X3_Modbus_SlaveId and
				// X3_PLC_Id offsets.
				arrayData[97] = this.S7_Conn_EN;
				arrayData[98] = this.X3_Modbus_SlaveId;
				arrayData[99] = this.X3_PLC_Id;

				temp = System.Text.Encoding.UTF8.GetBytes(this.Device_Desc);
				// Always fills all 32 bytes, padding with zeros after the encoded text. A longer
				// string written through the field is cut at 32 bytes.
				for(int i=0;i<32;i++)
				{
					if(i < temp.Length)
					{
						arrayData[20+i] = temp[i];
					}
					else
					{
						arrayData[20+i] = 0;
					}
				}

				arrayData[(int)ConfigOffset.SLOT_SEL] = this.Slot_Sel;
				for(int i=0;i<10;i++)
				{
					// Same little-endian layout that ParseFromArray reads back.
					arrayData[(int)ConfigOffset.MODBUS_MAP+2*i+0] =(byte)this.ModbusMap[i];
					arrayData[(int)ConfigOffset.MODBUS_MAP+2*i+1] =(byte)(this.ModbusMap[i] >>8);
				}
				arrayData[(int)ConfigOffset.MODBUS_MAP_OPEN] = this.ModbusMapOpen;
				arrayData[(int)ConfigOffset.ADDR_INTERT] = this.Addr_Interval;
				arrayData[(int)ConfigOffset.X3_ModbusBRate] = this.X3_ModbusBRate; 
				arrayData[(int)ConfigOffset.X3_Mode] = this.X3_Mode;
				arrayData[(int)ConfigOffset.X3_Pairty] = this.X3_Pairty;
				arrayData[(int)ConfigOffset.X3_Databits] = this.X3_Databits;
				arrayData[(int)ConfigOffset.X3_Stop] = this.X3_Stop;
				arrayData[(int)ConfigOffset.X3_SendInterval+0] = (byte)(this.X3_SendInterval);
				arrayData[(int)ConfigOffset.X3_SendInterval+1] = (byte)(this.X3_SendInterval>>8);
				arrayData[(int)ConfigOffset.X3_Timeout+0] = (byte)(this.X3_Timeout);
				arrayData[(int)ConfigOffset.X3_Timeout+1] = (byte)(this.X3_Timeout>>8);
				arrayData[(int)ConfigOffset.X3_RetryCount] = this.X3_RetryCount;

				// Fixed trailer in the last four bytes of the 512-byte block, written on every
				// save.
				arrayData[508] = 220;
				arrayData[509] = 205;
				arrayData[510] = 0;
				arrayData[511] = 0;
			}
			else
			{
				throw new Exception("保存的数值长度不够");
			}
		}
	}
}
