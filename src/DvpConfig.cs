/*
 * Holds a device's network settings and the settings of two serial channels, and converts them to
 * and from a fixed byte layout. ParseFromArray builds an instance from bytes 0 to 58 of a buffer,
 * and SaveToArray writes the same layout back. The set-prefixed write-only properties check text
 * input before storing it in the public fields. IP, Mask and Gate are kept as dotted strings and
 * are turned into bytes only when saving.
 */
using System;
using System.Text;

namespace PriveLix
{
    public class DvpConfig
    {
    	
        public byte X1_brate;
        public byte X2_brate;
        public byte Portmode = 0;
        
        public ushort Device_Type;
        
        public byte[] IpToBytes(string sip)
        {
       		string[] ss = sip.Split('.');
       		if(ss.Length!=4) throw new Exception("格式错误");
       		byte[] arr = new byte[4]{0,0,0,0};
       		for(int ix=0;ix<4;ix++){
       			try{
       				arr[ix] = Convert.ToByte(ss[ix]);
       			}catch(Exception)
       			{
       				throw new Exception("格式错误");
       			}
       		}
       		return arr;
        }
        
        /// <summary>
        /// Assigns IP only after IpToBytes accepts the value, so a rejected value leaves IP
        /// unchanged. The rethrown message is prefixed with the field name; setMask and setGate
        /// follow the same pattern.
        /// </summary>
        public string setIP{
            set
            {
            	try{
            		IpToBytes(value);
            		IP =value;
            	}catch(Exception ex)
            	{
            		throw new Exception("IP地址:"+ex.Message);
            	}
            }
        }
        
        public string setMask{
        	set{
            	try{
            		IpToBytes(value);
            		Mask =value;
            	}catch(Exception ex)
            	{
            		throw new Exception("子网掩码:"+ex.Message);
            	}
        	}
        }
        
        public string setGate{
        	set{
        		try{
        			IpToBytes(value);
        			Gate = value;
        		}catch(Exception ex)
        		{
        			throw new Exception("默认网关:"+ex.Message);
        		}
             }
        }
        
        /// <summary>
        /// Expects four decimal digits read as two pairs: the first pair becomes the high byte and
        /// the second the low byte. For example, "0102" gives 0x0102, which is 258. If the second
        /// pair fails to parse, Device_Type already holds the high byte.
        /// </summary>
        public string setDevice_Type
        {
        	set
        	{        	
        		if(value.Length!=4) throw new Exception("设备类型错误");
        		try{
        			Device_Type = (ushort)(Convert.ToByte(value.Substring(0,2)) << 8);
        			Device_Type |= Convert.ToByte(value.Substring(2,2));
        		}catch(Exception){ throw new Exception("设备类型错误");}
        	}
        }
        
        
        
        /// <summary>
        /// Counts UTF-8 bytes, not characters, because the slot at offset 27 is 32 bytes long. A
        /// non-ASCII character uses two or more of those bytes.
        /// </summary>
        public string  setDevice_Desc
        {
        	set
        	{
        		if(Encoding.UTF8.GetBytes(value).Length>32)
        			throw new Exception("设备名称超过32字节,请确认后再试");
        		Device_Desc = value;
        	}
        }
          
        /// <summary>
        /// The input array needs at least 59 bytes. The 16-bit values are read low byte first, so
        /// bytes 12=0x02 and 13=0x01 give 258. The name comes from 32 bytes, with NUL padding
        /// trimmed from both ends.
        /// </summary>
        public static DvpConfig ParseFromArray(byte[] arrayData)
        {
        	DvpConfig c = new DvpConfig();
        	c.IP = arrayData[0].ToString()+"."+arrayData[1].ToString()+"."+arrayData[2].ToString()+"."+arrayData[3].ToString();            	
        	c.Mask = arrayData[4].ToString()+"."+arrayData[5].ToString()+"."+arrayData[6].ToString()+"."+arrayData[7].ToString();
        	c.Gate = arrayData[8].ToString()+"."+arrayData[9].ToString()+"."+arrayData[10].ToString()+"."+arrayData[11].ToString();
        	
        	c.Device_Type = (ushort)(arrayData[13] << 8 | arrayData[12]);
        	c.Protocol_port = (ushort)(arrayData[15] <<8 | arrayData[14]);
        	
        	c.X1_auto = arrayData[16];
 			c.X1_brate = arrayData[17];
			c.X1_data = arrayData[18];
 			c.X1_parity = arrayData[19];
 			c.X1_stop = arrayData[20];
 			
			c.X2_auto = arrayData[21];
 			c.X2_brate = arrayData[22];
 			c.X2_data = arrayData[23];
 			c.X2_parity = arrayData[24];
 			c.X2_stop = arrayData[25];
 			
 			c.Portmode = arrayData[26];
 			c.Device_Desc = (Encoding.UTF8.GetString(arrayData,27,32)).Trim((char)0x00);
 			return c;
        }
        
        /// <summary>
        /// Throws before writing anything if the buffer is shorter than 512 bytes. Only bytes 0 to
        /// 58 are written. The default empty IP, Mask or Gate makes IpToBytes throw.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
        	if(arrayData.Length>=512){
	        	byte[] bt = null;
	        	
	        	bt = IpToBytes(IP);
	        	arrayData[0] = bt[0];
	        	arrayData[1] = bt[1];
	        	arrayData[2] = bt[2];
	        	arrayData[3] = bt[3];
	        	
	        	bt = IpToBytes(Mask);
	        	arrayData[4] = bt[0];
	        	arrayData[5] = bt[1];
	        	arrayData[6] = bt[2];
	        	arrayData[7] = bt[3];
	        	
	        	bt = IpToBytes(Gate);
	        	arrayData[8] = bt[0];
	        	arrayData[9] = bt[1];
	        	arrayData[10] = bt[2];
	        	arrayData[11] = bt[3];
	        	
	        	arrayData[12] = (byte)Device_Type;
	        	arrayData[13] = (byte)(Device_Type >> 8);
	        	arrayData[14] = (byte)Protocol_port;
	        	arrayData[15] = (byte)(Protocol_port >> 8);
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
 				
 				arrayData[26] = Portmode;
 				
 				// The name always fills exactly 32 bytes: shorter names are zero-padded, and bytes
 				// past 32 are not written.
 				bt =Encoding.UTF8.GetBytes(Device_Desc);
 				for(int ii=0;ii<32;ii++){
 					if(ii<bt.Length)
 						arrayData[27+ii] = bt[ii];
 					else
 						arrayData[27+ii] = 0;
 				}
 			}else throw new Exception("保存的数值长度不够");
 				
        }
        
    	public string IP="";
    	public string Mask ="";
    	public string Gate = "";
    	public ushort Protocol_port =502;
    	
    	public byte X1_auto=1;
    	public byte X1_data=1;
    	public byte X1_parity=2;
    	public byte X1_stop=1;
    	
		public byte X2_auto=1;
		public byte X2_data=8;
		public byte X2_parity=2;
		public byte X2_stop=1;
		public string Device_Desc="";
		/// <summary>
		/// Start offset of each field used by ParseFromArray and SaveToArray; the name occupies 32
		/// bytes from DEVICE_DESC.
		/// </summary>
		public enum ConfigOffset
		{
			IP_ADDRESS=0,NETMASK_ADDRESS=4,GATEWAY_ADDRESS=8,DEVICE_TYPE=12,PROTOCOL_PORT=14,X1_AUTO=16,X1_BRATE=17,X1_DATA=18,X1_PARITY=19,X1_STOP=20,X2_AUTO=21,
			X2_BRATE=22,X2_DATA=23,X2_PARITY=24,X2_STOP=25,PORTMODE=26,DEVICE_DESC=27
		}
    }
}
