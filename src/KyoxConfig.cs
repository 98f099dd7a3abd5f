/*
 * Holds the network and serial-port settings of a device and converts them to and from a fixed
 * byte layout. ParseFromArray builds a new instance from a buffer read back from the device, and
 * SaveToArray writes the current fields into a caller-supplied buffer at the same offsets, so a
 * parse followed by a save reproduces bytes 0 to 64. The write-only setIP, setMask, setGate,
 * setDevice_Type and setDevice_Desc properties check text input before storing it in the public
 * fields. Assigning the fields directly skips these checks, and SaveToArray throws if IP, Mask or
 * Gate is not a four-part dotted address.
 */
using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// ParseFromArray assigns every public field, so the initializer defaults only survive in
    /// instances created with new and filled by hand.
    /// </summary>
    public class KyoxConfig
    {
        
        //IP地址
        public string IP = "";
        //=================配置======================
        //子网掩码
        public string Mask = "";
        //默认网关
        public string Gate = "";
        /// <summary>
        /// Raw byte code written unchanged at offset 17. No range check is made here or in
        /// SaveToArray.
        /// </summary>
        public byte X1_brate;
        public byte X2_brate;
        public byte Portmode;
        /// <summary>
        /// Stored little-endian at offsets 12 and 13. setDevice_Type fills it from four-character
        /// text.
        /// </summary>
        public ushort Device_Type;
        /// <summary>
        /// 协议监听端口
        /// </summary>
        public ushort Protocol_port = 502;
        //X1端口自适应
        public byte X1_auto = (byte)1;
        /// <summary>
        /// The X3 fields sit at offsets 61 to 64 and are read and written together with the rest of
        /// the layout.
        /// </summary>
        public byte X3_brate;

        //X1端口数据位
        public byte X1_data = (byte)1;
        //X1端口校验
        public byte X1_parity = (byte)2;
        //X1端口停止位
        public byte X1_stop = (byte)1;
        //X2端口自适应
        public byte X2_auto = (byte)1;
        //X2端口数据位
        public byte X2_data = (byte)8;
        //X2端口校验
        public byte X2_parity = (byte)2;
        //X2端口停止位
        public byte X2_stop = (byte)1;
        //PLC单元号
        public byte Plcunit = (byte)1;
        //设备名称
        public string Device_Desc = "";
        //从设备站号		
        public byte Slaveunit = (byte)1;
        public byte X3_data = (byte)8;
        public byte X3_parity = (byte)2;
        public byte X3_stop = (byte)1;
        /// <summary>
        /// KYOX BIN配置子项偏移
        /// </summary>
        public enum ConfigOffset
        {
            /// <summary>
            /// Each address takes four bytes, one per octet in the order they appear in the dotted
            /// text, so IP uses bytes 0 to 3, the mask 4 to 7 and the gateway 8 to 11.
            /// </summary>
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = 4,
            GATEWAY_ADDRESS = 8,
            /// <summary>
            /// Two-byte values take two offsets, with the low byte first. That is why PROTOCOL_PORT
            /// starts at 14 and not 13.
            /// </summary>
            DEVICE_TYPE = 12,
            PROTOCOL_PORT = 14,
            X1_AUTO = 16,
            X1_BRATE = 17,
            X1_DATA = 18,
            X1_PARITY = 19,
            X1_STOP = 20,
            X2_AUTO = 21,
            X2_BRATE = 22,
            X2_DATA = 23,
            X2_PARITY = 24,
            X2_STOP = 25,
            PORTMODE = 26,
            PLCUNIT = 27,
            /// <summary>
            /// The description is 32 bytes wide (28 to 59) and zero-padded, so the next item starts
            /// at 60. ParseFromArray and SaveToArray use these numbers as literals, not through
            /// this enum, so a layout change must be made in both places.
            /// </summary>
            DEVICE_DESC = 28,
            SLAVEUNIT = 60,
            X3_BRATE = 61, //以下是Kyox500参数
            X3_DATA = 62,
            X3_PARITY = 63,
            /// <summary>
            /// This is the highest offset used, so ParseFromArray needs a buffer of at least 65
            /// bytes or it throws IndexOutOfRangeException.
            /// </summary>
            X3_STOP = 64
        }
        /// <summary>
        /// 从char数组中转成IP地址数组
        /// </summary>
        /// <returns></returns>
        public byte[] IpToBytes(string sip)
        {
            // Text with three or five parts fails this count check. An empty string splits into
            // one part and fails it too.
            string[] iptemp = sip.Split('.');
            if (iptemp.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] ipbyte = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    ipbyte[i] = Convert.ToByte(iptemp[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }
            return ipbyte;
        }
        /// <summary>
        /// The parsed bytes are discarded: IpToBytes is called only to validate. IP changes only
        /// when the check passes, and the field name is added to the front of the error message.
        /// </summary>
        public string setIP
        {    
            set
            {
                try
                {
                    byte[] ipbyte = IpToBytes(value);
                    IP = value;
                }
                catch (Exception evt)
                {
                    throw new Exception("IP地址:" + evt.Message);
                }
            }
        }//string setIP


        /// <summary>
        /// Same validate-then-assign pattern as setIP, with the mask name added to the error.
        /// </summary>
        public string setMask
        {
           
            set
            {
                try
                {
                    byte[] ipbyte = IpToBytes(value);
                    Mask = value;
                }
                catch (Exception evt)
                {
                    throw new Exception("子网掩码:" + evt.Message);
                }
            }
        }//string setMask

        /// <summary>
        /// Same pattern again, for the gateway.
        /// </summary>
        public string setGate
        {
            set
            {
                try
                {
                    byte[] ipbyte = IpToBytes(value);
                    Gate = value;
                }
                catch (Exception evt)
                {
                    throw new Exception("默认网关:" + evt.Message);
                }
            }
        }//string setGate

        public string setDevice_Type
        {
            set
            {
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }
                try
                {
                    // The first two characters are parsed as a decimal high byte and the last two
                    // as a decimal low byte. For example, "0102" gives 1<<8 | 2 = 258 (0x0102).
                    // Hex digits such as "0A" throw. If the second pair fails, Device_Type has
                    // already been set to the high byte alone.
                    Device_Type = (ushort)(Convert.ToByte(value.Substring(0,2))<<8 );
                    Device_Type |= Convert.ToByte(value.Substring(2,2));
                }
                catch
                {
                    throw new Exception("设备类型错误");
                }
            }
        }//string Device_Type
        public string setDevice_Desc
        {
            set
            {
                // The limit counts UTF-8 bytes, not characters, to match the 32-byte field. Ten
                // three-byte CJK characters (30 bytes) pass, and eleven (33 bytes) are rejected.
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
	    }//string Device_Desc	

        /// <summary>
        /// 从设备回传的信息数组中解析配置信息
        /// </summary>
        /// <param name="arrayData"></param>
        /// <returns></returns>
        public static KyoxConfig ParseFromArray(byte[] arrayData)
        {
            // No length check is made: arrayData must hold at least 65 bytes.
            KyoxConfig temp = new KyoxConfig();
            temp.IP = ((int)arrayData[0]).ToString() + "." +
                      ((int)arrayData[1]).ToString() + "." +
                      ((int)arrayData[2]).ToString() + "." +
                      ((int)arrayData[3]).ToString();
            temp.Mask = ((int)arrayData[4]).ToString() + "." +
                      ((int)arrayData[5]).ToString() + "." +
                      ((int)arrayData[6]).ToString() + "." +
                      ((int)arrayData[7]).ToString();
            temp.Gate = ((int)arrayData[8]).ToString() + "." +
                      ((int)arrayData[9]).ToString() + "." +
                      ((int)arrayData[10]).ToString() + "." +
                      ((int)arrayData[11]).ToString();
            // Little-endian: byte 13 is the high byte and byte 12 the low byte. For example, 0x02
            // at 12 and 0x01 at 13 give 0x0102.
            temp.Device_Type = (ushort)((int)(arrayData[13] << 8)
                               | (int)arrayData[12]);
            // For example, 0xF6 at 14 and 0x01 at 15 give 0x01F6, which is 502.
            temp.Protocol_port = (ushort)((int)(arrayData[15] << 8) |
                                (int)arrayData[14]);
            temp.X1_auto = arrayData[16];
            temp.X1_brate = arrayData[17];
            temp.X1_data = arrayData[18];
            temp.X1_parity = arrayData[19];
            temp.X1_stop = arrayData[20];
            temp.X2_auto = arrayData[21];
            temp.X2_brate = arrayData[22];
            temp.X2_data = arrayData[23];
            temp.X2_parity = arrayData[24];
            temp.X2_stop = arrayData[25];
            temp.Plcunit = arrayData[27];
            temp.Portmode = arrayData[26];
            // All 32 bytes are decoded, and NUL characters are trimmed from both ends. This
            // removes the zero padding that SaveToArray writes.
            temp.Device_Desc = Encoding.UTF8.GetString(arrayData, 28, 32).Trim('\0');
            temp.X3_brate = arrayData[61];
            temp.X3_data = arrayData[62];
            temp.X3_parity = arrayData[63];
            temp.X3_stop = arrayData[64];
            temp.Slaveunit = arrayData[60];

            return temp;
        }
        /// <summary>
        /// 保存配置文件到字节数组中
        /// </summary>
        /// <param name="arrayData"></param>
        public void SaveToArray(byte[] arrayData)
        {
            // The buffer must hold 512 bytes, but only offsets 0 to 64 are written. The rest of
            // the buffer keeps whatever the caller put there.
            if (arrayData.Length < 512)
            {
                throw new Exception("保存的数值长度不够");
            }
            byte[] temparray=null;
            // This throws if a field is not a dotted quad, including the default "". The message
            // carries no field name here. If Mask or Gate fails, the bytes for the earlier
            // addresses have already been written.
            temparray = IpToBytes(IP);
            arrayData[0] = temparray[0];
            arrayData[1] = temparray[1];
            arrayData[2] = temparray[2];
            arrayData[3] = temparray[3];
            temparray = IpToBytes(Mask);
            arrayData[4] = temparray[0];
            arrayData[5] = temparray[1];
            arrayData[6] = temparray[2];
            arrayData[7] = temparray[3];
            temparray = IpToBytes(Gate);
            arrayData[8] = temparray[0];
            arrayData[9] = temparray[1];
            arrayData[10] = temparray[2];
            arrayData[11] = temparray[3];
            // Low byte first, mirroring the way ParseFromArray reassembles these values.
            arrayData[12] = (byte)(this.Device_Type & 0xFF);
            arrayData[13] = (byte)((Device_Type >> 8) & 0xFF);
            arrayData[14] = (byte)(this.Protocol_port & 0xFF);
            arrayData[15] = (byte)((Protocol_port >> 8) & 0xFF);
            arrayData[16] = this.X1_auto;
            arrayData[17] = this.X1_brate;
            arrayData[18] = this.X1_data;
            arrayData[19] = this.X1_parity;
            arrayData[20] = this.X1_stop;
            arrayData[21] = this.X2_auto;
            arrayData[22] = this.X2_brate;
            arrayData[23] = this.X2_data;
            arrayData[24] = this.X2_parity;
            arrayData[25] = this.X2_stop;           
            arrayData[26] = this.Portmode;
            arrayData[27] = this.Plcunit;
            arrayData[60] = Slaveunit;
            arrayData[61] = X3_brate;
            arrayData[62] = X3_data;
            arrayData[63] = X3_parity;
            arrayData[64] = X3_stop;
            // The first 32 bytes are copied and any bytes left in the field are zeroed. Text
            // longer than 32 bytes can only reach this point by assigning Device_Desc directly,
            // and it is cut at 32 bytes.
            temparray = Encoding.UTF8.GetBytes(Device_Desc);
            for (int i = 0; i < 32; i++)
            {
                if (i < temparray.Length)
                {
                    arrayData[28 + i] = temparray[i];
                }
                else
                {
                    arrayData[28 + i] = 0;
                }
            }

            
        }
    }
}
