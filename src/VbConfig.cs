/*
 * Holds a device's network and serial-port settings and converts them to and from a fixed byte
 * block. ParseFromArray builds an instance from a received block, and SaveToArray writes the
 * fields back at the same offsets. The write-only set properties check text before storing it in
 * the public fields. Addresses are dotted-quad strings in memory and four raw bytes in the block,
 * and two-byte values are stored low byte first.
 */
using System;
using System.Text;


namespace PriveLix
{
	public class VbConfig
	{
		/// <summary>
		/// Byte offsets of each setting in the block. They match the literal indices used by
		/// ParseFromArray and SaveToArray, so a layout change has to be made in all three places.
		/// </summary>
		public enum ConfigOffset
		{
			IP_ADDRESS        = 0  ,
			NETMASK_ADDRESS   = 4  ,
			GATEWAY_ADDRESS   = 8  ,
			DEVICE_TYPE       = 12 ,
			PROTOCOL_PORT     = 14 ,
			X1_AUTO           = 16 ,
			X1_BRATE          = 17 ,
			X1_DATA           = 18 ,
			X1_PARITY         = 19 ,
			X1_STOP           = 20 ,
			X2_AUTO           = 21 ,
			X2_BRATE          = 22 ,
			X2_DATA           = 23 ,
			X2_PARITY         = 24 ,
			X2_STOP           = 25 ,
			PLCNUMBER         = 26 ,
			DEVICE_DESC       = 27
		}
		///IP地址
		public  string IP="";
		///子网掩码
		public  string Mask="";
		///默认网关
		public  string Gate="";
		///协议专用的端口号
		public  ushort Protocol_port=1025;
		///X1 的自适应控制
		public  byte X1_auto=1;
		public  byte X1_brate;
		///X1 的数据宽度
		public  byte X1_data=1;
		///X1 的串口校验方式
		public  byte X1_parity=2;
		///X1 的停止位
		public  byte X1_stop=1;
		///X2 的自适应控制
		public  byte X2_auto=1;
		public  byte X2_brate;
		///X2 的数据宽度
		public  byte X2_data=8;
		///X2 的串口校验方式
		public  byte X2_parity=2;
		///X2 的停止位
		public  byte X2_stop=1;
		///与PLC对应的数量
		public  byte Plcnumber=1;
		///说明文字,32字节
		public  string Device_Desc="";

		public  byte[] IpToBytes( string sip)
		{
			string[] IpParts=sip.Split('.');
			if( IpParts.Length!=4) throw new Exception("格式错误");
			byte[] barray=new byte[4];
			for(int i=0;i<4;i++)
			{
				try{barray[i]=Convert.ToByte(IpParts[i]);}
				catch{throw new Exception("格式错误");}
			}
			return barray;
		}

		public  string setIP
		{
			set
			{
				// IpToBytes is called only as a check, and the field keeps the text. Its exception
				// message gets the field's name as a prefix.
				try
				{
					IpToBytes(value);
					IP=value;
				}
				catch(Exception ex)
				{
					throw new Exception("IP地址:"+ex.Message);
				}
			}
		}

		public  string setMask
		{
			set
			{
				try
				{
					IpToBytes(value);
					Mask=value;
				}
				catch(Exception ex)
				{
					throw new Exception("子网掩码:"+ex.Message);
				}
			}
		}

		public  string setGate
		{
			set
			{

				try
				{
					IpToBytes(value);
					Gate=value;
				}
				catch(Exception ex)
				{
					throw new Exception("默认网关:"+ex.Message);
				}
			}
		}	

		public ushort Device_Type;

		public string setDevice_Type
		{
			set
			{
				// Takes four decimal digits as two bytes, so "1234" gives (12<<8)|34 = 3106.
				// SaveToArray then stores 34 at offset 12 and 12 at offset 13, and each pair must
				// be 0–255.
				if( value.Length != 4 ) throw new Exception("设备类型错误");
				try
				{
					Device_Type =(ushort) (Convert.ToByte(value.Substring(0,2))<<8);
					Device_Type |= Convert.ToByte(value.Substring(2,2));
				}
				catch
				{
					throw new Exception("设备类型错误");	
				}
			}
		}
	
		public string setDevice_Desc
		{
			set
			{
				// The limit counts UTF-8 bytes, not characters, to fit the 32-byte text slot at
				// offset 27.
				if( System.Text.Encoding.UTF8.GetBytes( value ).Length > 32 )
					throw new Exception("设备名称超过32字节,请确认后再试");
				Device_Desc = value;
			}
		}

		/// <summary>
		/// The block must be at least 59 bytes, since the description ends at offset 58. Zero
		/// padding is trimmed from the text.
		/// </summary>
		public static VbConfig ParseFromArray(byte[] arrayData)
		{
			VbConfig vb = new VbConfig();
			vb.IP      = arrayData[0].ToString()+"."+arrayData[1].ToString()+"."+arrayData[2].ToString()+"."+arrayData[3].ToString();
			vb.Mask    = arrayData[4].ToString()+"."+arrayData[5].ToString()+"."+arrayData[6].ToString()+"."+arrayData[7].ToString();
			vb.Gate    = arrayData[8].ToString()+"."+arrayData[9].ToString()+"."+arrayData[10].ToString()+"."+arrayData[11].ToString();
			vb.Device_Type = (ushort)( (arrayData[13] << 8) | (arrayData[12]));
			vb.Protocol_port = (ushort) ((arrayData[15] << 8) | (arrayData[14]));
			vb.X1_auto = arrayData[16];
			vb.X1_brate = arrayData[17];
			vb.X1_data = arrayData[18];
			vb.X1_parity = arrayData[19];
			vb.X1_stop = arrayData[20];
			vb.X2_auto = arrayData[21];
			vb.X2_brate = arrayData[22];
			vb.X2_data = arrayData[23];
			vb.X2_parity = arrayData[24];
			vb.X2_stop = arrayData[25];
			vb.Plcnumber = arrayData[26];
			vb.Device_Desc =	System.Text.Encoding.UTF8.GetString(arrayData,27,32).Trim('\0');
			return vb;
		}

		public void SaveToArray(byte[] arrayData)
		{
			// IP, Mask and Gate must hold valid dotted-quad text, including their empty defaults,
			// or IpToBytes throws after earlier bytes are already written.
			if(arrayData.Length >= 512 )
			{
				byte[] ubuf=null;
				ubuf = IpToBytes(IP);
				arrayData[0] = ubuf[0];
				arrayData[1] = ubuf[1];
				arrayData[2] = ubuf[2];
				arrayData[3] = ubuf[3];
				ubuf = IpToBytes(Mask);
				arrayData[4] = ubuf[0];
				arrayData[5] = ubuf[1];
				arrayData[6] = ubuf[2];
				arrayData[7] = ubuf[3];
				ubuf = IpToBytes(Gate);
				arrayData[8] = ubuf[0];
				arrayData[9] = ubuf[1];
				arrayData[10] = ubuf[2];
				arrayData[11] = ubuf[3];
				arrayData[12] = (byte)Device_Type;
				arrayData[13] = (byte)(Device_Type>>8);
				arrayData[14] = (byte)(Protocol_port);
				arrayData[15] = (byte)(Protocol_port>>8);
				arrayData[16] = X1_auto;
				arrayData[17] = X1_brate;
				arrayData[18] = X1_data;
				arrayData[19] = X1_parity;
				arrayData[20] = X1_stop;
				arrayData[21] = X2_auto;
				arrayData[22] = X2_brate;
				arrayData[23] = X2_data;
				arrayData[24] = X2_parity;
				arrayData[25] = X2_stop;
				arrayData[26] = Plcnumber;
				ubuf = System.Text.Encoding.UTF8.GetBytes(Device_Desc);
				// Copies at most 32 bytes and zero-fills the rest, which ParseFromArray trims off
				// again.
				for(int i=0;i<32;i++)
				{
					if( i < ubuf.Length ) arrayData[27+i] = ubuf[i];
					else arrayData[27+i] = 0;
				}
			}
			else throw new Exception("保存的数值长度不够");
		}
	}
}
