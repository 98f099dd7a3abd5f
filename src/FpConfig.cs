/*
 * Converts device settings and status between object fields and fixed byte layouts. FpConfig
 * handles a configuration block: ParseFromArray builds a new instance from the bytes, the set*
 * properties check text input before storing it in the public fields, and SaveToArray writes the
 * fields back at the same offsets. The two 16-bit values are little-endian, and the description is
 * padded with zeros to 32 bytes. FpDiacrisisInfo is read-only: its ParseFromArray fills an
 * existing instance from a separate layout. It turns serial-port codes into baud rates, bit counts
 * and parity names, and builds 32-bit little-endian counters. The two classes share no offsets and
 * no state.
 */
using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// Holds one configuration block as plain public fields. The defaults are port 1025, both ports
    /// auto 1, data code 1, parity code 2 and stop code 1. IP, Mask and Gate start empty, and
    /// SaveToArray passes them to IpToBytes, so a fresh instance cannot be saved until all three
    /// hold dotted quads. The public fields can be assigned directly, which skips the checks in the
    /// set* properties.
    /// </summary>
    public class  FpConfig 
    {

        /// <summary>
        /// Byte offsets into the configuration block, which both ParseFromArray and SaveToArray
        /// index through. Every member up to X2_STOP has an explicit value.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = 4,
              GATEWAY_ADDRESS = 8,
            DEVICE_TYPE = 12, //设备类型
            PROTOCOL_PORT = 14, //端口
            X1_AUTO = 16, //自动
            X1_BRATE = 17, //波特率
            X1_DATA = 18,
            X1_PARITY = 19,
            X1_STOP = 20,
            X2_AUTO = 21, //自动
            X2_BRATE = 22, //波特率
            X2_DATA = 23, //数据位
            X2_PARITY = 24, //校验
            X2_STOP = 25, //停止位
            /// <summary>
            /// Has no explicit value, so it takes 26, one after X2_STOP = 25. Inserting a member
            /// above this line shifts it and DEVICE_DESC.
            /// </summary>
            LFMODE, //0	二进制非线长格式	1	二进制线变长格式
            /// <summary>
            /// Has the implicit value 27. The description takes 32 bytes, 27 through 58, which is
            /// the highest byte either method of this class reads or writes.
            /// </summary>
            DEVICE_DESC,
        }

        //byte[ 512 ]
        //0-3    IP地址
        //4-7    子网掩码
        //8-11    默认网关
        //12-13    设备类型
        //14-15    协议端口
        public string IP = "";
        public string Mask = "";
        public string Gate = "";
        public ushort Device_Type;
        public ushort Protocol_port = 1025;
 

        //16        X1自动      0	禁用	1	启用
        public byte X1_auto = 1;
        //17        X1波特率   0	9600	1	19200	2	38400    3	57600  4	115200  5	230400
        public byte X1_brate;
        //18        X1数据位   0	7	1	8
        public byte X1_data = 1 ;
        //19        X1校验     0	NONE	1	EVEN    2  ODD
        public byte X1_parity = 2;
        //20        X1停止位   0	1	1	2
        public byte X1_stop = 1;
        
        //21        X2自动    0	禁用	1	启用
        public byte X2_auto = 1;
        //22        X2波特率   0	9600	1	19200	2	38400    3	57600  4	115200  5	230400
        public byte X2_brate;
        //23        X2数据位   0	7	1	8
        public byte X2_data = 1;
        //24        X2校验     0	NONE	1	EVEN    2  ODD
        public byte X2_parity = 2;
        //25        X2停止位    0	1	1	2
        public byte X2_stop = 1;
        //26        字符模式  0	二进制非线长格式	1	二进制线变长格式
        public byte LFmode;
        //27-58   设备描述
        public string Device_Desc = "";

        /// <summary>
        /// Returns a new instance and leaves the input unchanged. It does no length check, so the
        /// array needs at least 59 bytes; a shorter array makes the indexing or GetString throw.
        /// Fields that are not in the layout keep their defaults.
        /// </summary>
        public static FpConfig ParseFromArray(byte[] arrayData)
        {
            FpConfig cfg = new FpConfig();

            cfg.IP = arrayData[(int)ConfigOffset.IP_ADDRESS + 0].ToString() + "." +
                     arrayData[(int)ConfigOffset.IP_ADDRESS + 1].ToString() + "." +
                     arrayData[(int)ConfigOffset.IP_ADDRESS + 2].ToString() + "." +
                     arrayData[(int)ConfigOffset.IP_ADDRESS + 3].ToString();

            cfg.Mask = arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 0].ToString() + "." +
                     arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 1].ToString() + "." +
                     arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 2].ToString() + "." +
                     arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 3].ToString();

            cfg.Gate = arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 0].ToString() + "." +
                     arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 1].ToString() + "." +
                     arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 2].ToString() + "." +
                     arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 3].ToString();


            // Byte 12 is the low half and byte 13 the high half. For example, 0x02 at 12 and 0x01
            // at 13 give 0x0102, which is 258. SaveToArray writes the same order.
            cfg.Device_Type = (ushort)(arrayData[(int)ConfigOffset.DEVICE_TYPE + 1] << 8 |arrayData[(int)ConfigOffset.DEVICE_TYPE ]);
            // Read in the same low-then-high order. For example, 0x01 at 14 and 0x04 at 15 give
            // 0x0401, which is 1025.
            cfg.Protocol_port = (ushort)(arrayData[(int)ConfigOffset.PROTOCOL_PORT + 1] << 8 | arrayData[(int)ConfigOffset.PROTOCOL_PORT]);
            // The serial settings are copied as raw codes, with no range check. A code outside the
            // tables in the field comments, such as a baud code of 9, is kept as it is.
            cfg.X1_auto = arrayData[(int)ConfigOffset.X1_AUTO];
            cfg.X1_brate = arrayData[(int)ConfigOffset.X1_BRATE];
            cfg.X1_data = arrayData[(int)ConfigOffset.X1_DATA];
            cfg.X1_parity = arrayData[(int)ConfigOffset.X1_PARITY];
            cfg.X1_stop = arrayData[(int)ConfigOffset.X1_STOP];
            cfg.X2_auto = arrayData[(int)ConfigOffset.X2_AUTO];
            cfg.X2_brate = arrayData[(int)ConfigOffset.X2_BRATE];
            cfg.X2_data = arrayData[(int)ConfigOffset.X2_DATA];
            cfg.X2_parity = arrayData[(int)ConfigOffset.X2_PARITY];
            cfg.X2_stop = arrayData[(int)ConfigOffset.X2_STOP];
            cfg.LFmode = arrayData[(int)ConfigOffset.LFMODE];


            // Decodes exactly 32 bytes. Trim removes NUL characters at both ends, so the zero
            // padding that SaveToArray writes after a short name is dropped and the name comes
            // back as it was saved. Bytes that are not valid UTF-8 decode to replacement
            // characters.
            cfg.Device_Desc = System.Text.Encoding.UTF8.GetString( arrayData, (int)ConfigOffset.DEVICE_DESC, 32 ).Trim( '\0' );

            


            

            return cfg;
        }

        public byte [] IpToBytes( string  sip )
        {
            string[] si = sip.Split('.');
            // Text with three or five parts, such as "10.0.0" or "10.0.0.1.5", fails here. An
            // empty string splits into one part, so it fails here too.
            if (si.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] b = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    // Each part is parsed as a decimal byte. "256" overflows and "a" or an empty
                    // part from "1..2.3" fails to parse. In each case the original exception is
                    // replaced by one with the same fixed message.
                    b[i] = Convert.ToByte(si[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }

            return b;

        }

        /// <summary>
        /// A write-only property. It validates with IpToBytes, throws with a label added in front
        /// of the message, and stores the text unchanged. The bytes from the check are discarded.
        /// </summary>
        public string setIP
        {
            set
            {
                try
                {
                    var ip = IpToBytes(value);


                }
                catch (Exception Exce)
                {
                    throw new Exception("IP地址:" + Exce.Message);
                }

                // Reached only when validation succeeded, so IP keeps its old value on any
                // failure.
                IP = value;
            }
        }


        /// <summary>
        /// Works like setIP, with its own message label. Mask is left untouched when the check
        /// throws.
        /// </summary>
        public string setMask
        {
            set
            {
                try
                {
                    var ip = IpToBytes(value);


                }
                catch (Exception Exce)
                {
                    throw new Exception("子网掩码:" + Exce.Message);
                }
                Mask = value;
            }
        }

        /// <summary>
        /// Works like setIP, with its own message label. Gate is left untouched when the check
        /// throws.
        /// </summary>
        public string setGate
        {
            set
            {
                try
                {
                    var ip = IpToBytes(value);


                }
                catch (Exception Exce)
                {
                    throw new Exception("默认网关:" + Exce.Message);
                }

                Gate = value;
            }
        }

        //设备类型
        public string setDevice_Type
        {
            set
            {

               

                // Needs exactly four characters. A null value throws a NullReferenceException here
                // before the custom message can be reached.
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }


                try
                {
                    // The first two characters are parsed as a decimal byte and put in the high
                    // half, the last two in the low half. For example, "0102" gives 0x0102, which
                    // is 258. "1A00" fails because "1A" is not decimal.
                    Device_Type = (ushort)(Convert.ToByte(value.Substring(0, 2)) << 8);
                    // If only this second parse fails, Device_Type has already been set to the new
                    // high byte with a low byte of 0 when the exception leaves.
                    Device_Type |= Convert.ToByte(value.Substring(2, 2));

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
                // Limits the UTF-8 byte count, not the character count. For example, ten
                // three-byte CJK characters make 30 bytes and pass, and eleven make 33 bytes and
                // are rejected. This keeps SaveToArray from cutting the name short.
                if (System.Text.Encoding.UTF8.GetBytes( value).Length > 32 )
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;

             }


        }



        /// <summary>
        /// Writes the fields into a caller-owned buffer of at least 512 bytes. Only bytes 0 to 58
        /// change, and the rest of the buffer keeps whatever it held before.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            // The 512-byte minimum is checked even though the layout ends at byte 58. A shorter
            // buffer throws before any byte is written.
            if (arrayData.Length >= 512)
            {

                //0-3    IP地址
                //4-7    子网掩码
                //8-11    默认网关
                //12-13    设备类型
                //14-15    协议端口

                byte[] tmp = null;

                // The addresses are converted one at a time and each is written before the next is
                // converted. If Mask or Gate fails IpToBytes, the earlier address bytes are
                // already in the buffer when the exception leaves.
                tmp = IpToBytes( IP);
                arrayData[(int)ConfigOffset.IP_ADDRESS + 0] = tmp[0];
                arrayData[(int)ConfigOffset.IP_ADDRESS + 1] = tmp[1];
                arrayData[(int)ConfigOffset.IP_ADDRESS + 2] = tmp[2];
                arrayData[(int)ConfigOffset.IP_ADDRESS + 3] = tmp[3];
            

                tmp = IpToBytes(Mask);
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 0] = tmp[0];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 1] = tmp[1];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 2] = tmp[2];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 3] = tmp[3];


                tmp = IpToBytes(Gate);
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 0] = tmp[0];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 1] = tmp[1];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 2] = tmp[2];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 3] = tmp[3];

                // Low byte first, matching ParseFromArray. For example, 258 writes 0x02 at 12 and
                // 0x01 at 13.
                arrayData[(int)ConfigOffset.DEVICE_TYPE + 0] = (byte)Device_Type;
                arrayData[(int)ConfigOffset.DEVICE_TYPE + 1] = (byte)(Device_Type >> 8);

                // For example, the default port 1025 (0x0401) writes 0x01 at 14 and 0x04 at 15.
                arrayData[(int)ConfigOffset.PROTOCOL_PORT + 0] = (byte)(Protocol_port);
                arrayData[(int)ConfigOffset.PROTOCOL_PORT + 1] = (byte)(Protocol_port >> 8);

                // The byte fields are written as stored, with no check against the code tables.
                arrayData[(int)ConfigOffset.X1_AUTO] = X1_auto;
                arrayData[(int)ConfigOffset.X1_BRATE] = X1_brate;
                arrayData[(int)ConfigOffset.X1_DATA] = X1_data;
                arrayData[(int)ConfigOffset.X1_PARITY] = X1_parity;
                arrayData[(int)ConfigOffset.X1_STOP] = X1_stop;

                arrayData[(int)ConfigOffset.X2_AUTO] = X2_auto;
                arrayData[(int)ConfigOffset.X2_BRATE] = X2_brate;
                arrayData[(int)ConfigOffset.X2_DATA] = X2_data;
                arrayData[(int)ConfigOffset.X2_PARITY] = X2_parity;
                arrayData[(int)ConfigOffset.X2_STOP] = X2_stop;
                arrayData[(int)ConfigOffset.LFMODE] = LFmode;


                // The description is not checked again here, so a value assigned straight to
                // Device_Desc can be longer than 32 bytes. The loop below writes only its first 32
                // bytes.
                tmp = System.Text.Encoding.UTF8.GetBytes(Device_Desc);
                // Fills all 32 description bytes. After the encoded name, the remaining bytes are
                // set to zero, so a shorter name fully replaces a longer one saved before it.
                for (int i = 0; i < 32; i++)
                {
                    if (i < tmp.Length)
                    {
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] = tmp[i];
                    }
                    else
                    {
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] = 0 ;
                    }
                }

                 
               

            }
            else
            {
                throw new Exception("保存的数值长度不够");
            }
        }
    };

    /// <summary>
    /// Holds decoded values from a status block. The serial fields come in "real" and "hand" pairs
    /// for each port, and both use the same code tables.
    /// </summary>
    public class FpDiacrisisInfo
    {
        /// <summary>
        /// Explicit byte offsets into the status block. Plctype takes 20 bytes, 9 through 28. Each
        /// counter from X1Request onward takes 4 bytes, and RunningTime ends the layout at byte 89.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 9,
            X1_Auto = 29,
            X1_Brate_real = 30,
            X1_Data_real = 31,
            X1_Parity_real = 32,
            X1_Stop_real = 33,
            X1_Brate_hand = 34,
              X1_Data_hand = 35,
              X1_Parity_hand = 36,
              X1_Stop_hand = 37,


              X2_Auto = 38,
              X2_Brate_real = 39,
              X2_Data_real = 40,
              X2_Parity_real = 41,
              X2_Stop_real = 42,
              X2_Brate_hand = 43,
              X2_Data_hand = 44,
              X2_Parity_hand = 45,
              X2_Stop_hand = 46,

            X1Request=47,
            X1Respose=51,
            X1Error=55,

            X2Request = 59,
            X2Respose = 63,
            X2Error = 67,

           

            Tcp_count = 71,
            Etlan_count = 72,
            Modbus_count = 73,



            TcpRequest = 74,
            TcpRespose=78,
            TcpError=82,

            RunningTime=86,
            
        }


        /// <summary>
        /// Filled from the raw 20-byte field and not trimmed, so any NUL padding stays in the
        /// string.
        /// </summary>
        public string Plctype;
          public int  X1_Auto;
          public int X1_Brate_real;
          public int X1_Data_real;
          /// <summary>
          /// Holds "None", "Even", "Odd", or an empty string for an unknown code. The other parity
          /// fields below use the same values.
          /// </summary>
          public string X1_Parity_real;
          public int X1_Stop_real;

          public int X1_Brate_hand;
          public int X1_Data_hand;
          public string X1_Parity_hand;
          public int X1_Stop_hand;


          public int X2_Auto;
          public int X2_Brate_real;
          public int X2_Data_real;
          public string X2_Parity_real;
          public int X2_Stop_real;

          public int X2_Brate_hand;
          public int X2_Data_hand;
          public string X2_Parity_hand;
          public int X2_Stop_hand;

         public   int Tcp_count;
         public  int Etlan_count;
         public  int Modbus_count;
         /// <summary>
         /// Unsigned 32-bit counters, each built from four bytes in the block.
         /// </summary>
         public  UInt32 X1Request;
         public  UInt32 X1Respose;
         public  UInt32 X1Error;
         public  UInt32 X2Request;
         public  UInt32 X2Respose;
         public  UInt32 X2Error;
         public  UInt32 TcpRequest;
         public  UInt32 TcpRespose;
         public  UInt32 TcpError;
         public  UInt32 ModbusRequest;
         public  UInt32 ModbusRespose;
         public  UInt32  RunningTime;

         /// <summary>
         /// Fills an existing instance in place, so info must not be null. Fields with no offset in
         /// the layout keep their prior values. There is no length check, and the array needs at
         /// least 90 bytes to reach RunningTime.
         /// </summary>
         public static void ParseFromArray(byte[] array, ref FpDiacrisisInfo info)
         {


             info.Plctype=System.Text.Encoding.UTF8.GetString(array, (int)DiacrisisOffset.Plctype, 20);

             // The auto flag is kept as its raw byte value, widened to int.
             info.X1_Auto= array[(int)DiacrisisOffset.X1_Auto];

             // Maps baud codes 0 to 5 to 9600, 19200, 38400, 57600, 115200 and 230400. Any other
             // code gives 0. For example, code 4 gives 115200.
             if (array[(int)DiacrisisOffset.X1_Brate_real] == 0)
             {
                  info.X1_Brate_real = 9600;
             }
             else if (array[(int)DiacrisisOffset.X1_Brate_real] == 1)
             {
                 info.X1_Brate_real = 19200;
             }
             else if (array[(int)DiacrisisOffset.X1_Brate_real] == 2)
             {
                 info.X1_Brate_real = 38400;
             }
             else if (array[(int)DiacrisisOffset.X1_Brate_real] == 3)
             {
                 info.X1_Brate_real = 57600;
             }
             else if (array[(int)DiacrisisOffset.X1_Brate_real] == 4)
             {
                 info.X1_Brate_real = 115200;
             }
             else if (array[(int)DiacrisisOffset.X1_Brate_real] == 5)
             {
                 info.X1_Brate_real = 230400;
             }
             else
             {
                 info.X1_Brate_real = 0;
             }

             // Uses the same baud table as the block above. A result of 0 marks an unknown code
             // and is never a real rate.
             if (array[(int)DiacrisisOffset.X1_Brate_hand] == 0)
             {
                 info.X1_Brate_hand = 9600;
             }
             else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 1)
             {
                 info.X1_Brate_hand = 19200;
             }
             else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 2)
             {
                 info.X1_Brate_hand = 38400;
             }
             else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 3)
             {
                 info.X1_Brate_hand = 57600;
             }
             else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 4)
             {
                 info.X1_Brate_hand = 115200;
             }
             else if (array[(int)DiacrisisOffset.X1_Brate_hand] == 5)
             {
                 info.X1_Brate_hand = 230400;
             }
             else
             {
                 info.X1_Brate_hand = 0;
             }


             // Code 0 gives 7 data bits and code 1 gives 8. Any other code gives 0.
             if (array[(int)DiacrisisOffset.X1_Data_real] == 0)
             {
                 info.X1_Data_real = 7;
             }
             else if (array[(int)DiacrisisOffset.X1_Data_real] == 1)
             {
                 info.X1_Data_real = 8;
             }
             else
             {
                 info.X1_Data_real = 0;
             }

             if (array[(int)DiacrisisOffset.X1_Data_hand] == 0)
             {
                 info.X1_Data_hand = 7;
             }
             else if (array[(int)DiacrisisOffset.X1_Data_hand] == 1)
             {
                 info.X1_Data_hand = 8;
             }
             else
             {
                 info.X1_Data_hand = 0;
             }



             // Codes 0, 1 and 2 give "None", "Even" and "Odd". Any other code gives an empty
             // string.
             if (array[(int)DiacrisisOffset.X1_Parity_real] == 0)
             {
                  info.X1_Parity_real="None";
             }
             else if (array[(int)DiacrisisOffset.X1_Parity_real] == 1)
             {
                 info.X1_Parity_real = "Even";
             }
             else if (array[(int)DiacrisisOffset.X1_Parity_real] == 2)
             {
                 info.X1_Parity_real = "Odd";
             }
             else
             {
                 info.X1_Parity_real = "";
             }


             if (array[(int)DiacrisisOffset.X1_Parity_hand] == 0)
             {
                 info.X1_Parity_hand = "None";
             }
             else if (array[(int)DiacrisisOffset.X1_Parity_hand] == 1)
             {
                 info.X1_Parity_hand = "Even";
             }
             else if (array[(int)DiacrisisOffset.X1_Parity_hand] == 2)
             {
                 info.X1_Parity_hand = "Odd";
             }
             else
             {
                 info.X1_Parity_hand = "";
             }


             // Code 0 gives 1 stop bit and code 1 gives 2. Any other code gives 0.
             if (array[(int)DiacrisisOffset.X1_Stop_real] == 0)
             {
                    info.X1_Stop_real=1;
             }
             else if (array[(int)DiacrisisOffset.X1_Stop_real] == 1)
             {
                 info.X1_Stop_real = 2;
             }
             else
             {
                 info.X1_Stop_real = 0;
             }

             if (array[(int)DiacrisisOffset.X1_Stop_hand] == 0)
             {
                 info.X1_Stop_hand = 1;
             }
             else if (array[(int)DiacrisisOffset.X1_Stop_hand] == 1)
             {
                 info.X1_Stop_hand = 2;
             }
             else
             {
                 info.X1_Stop_hand = 0;
             }

             // The second port uses the same decoding as the first, with every offset 9 higher.
             // For example, its baud code is at byte 39 and the first port's is at byte 30.
             info.X2_Auto = array[(int)DiacrisisOffset.X2_Auto];

             if (array[(int)DiacrisisOffset.X2_Brate_real] == 0)
             {
                 info.X2_Brate_real = 9600;
             }
             else if (array[(int)DiacrisisOffset.X2_Brate_real] == 1)
             {
                 info.X2_Brate_real = 19200;
             }
             else if (array[(int)DiacrisisOffset.X2_Brate_real] == 2)
             {
                 info.X2_Brate_real = 38400;
             }
             else if (array[(int)DiacrisisOffset.X2_Brate_real] == 3)
             {
                 info.X2_Brate_real = 57600;
             }
             else if (array[(int)DiacrisisOffset.X2_Brate_real] == 4)
             {
                 info.X2_Brate_real = 115200;
             }
             else if (array[(int)DiacrisisOffset.X2_Brate_real] == 5)
             {
                 info.X2_Brate_real = 230400;
             }
             else
             {
                 info.X2_Brate_real = 0;
             }


             if (array[(int)DiacrisisOffset.X2_Brate_hand] == 0)
             {
                 info.X2_Brate_hand = 9600;
             }
             else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 1)
             {
                 info.X2_Brate_hand = 19200;
             }
             else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 2)
             {
                 info.X2_Brate_hand = 38400;
             }
             else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 3)
             {
                 info.X2_Brate_hand = 57600;
             }
             else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 4)
             {
                 info.X2_Brate_hand = 115200;
             }
             else if (array[(int)DiacrisisOffset.X2_Brate_hand] == 5)
             {
                 info.X2_Brate_hand = 230400;
             }
             else
             {
                 info.X2_Brate_hand = 0;
             }


             if (array[(int)DiacrisisOffset.X2_Data_real] == 0)
             {
                 info.X2_Data_real = 7;
             }
             else if (array[(int)DiacrisisOffset.X2_Data_real] == 1)
             {
                 info.X2_Data_real = 8;
             }
             else
             {
                 info.X2_Data_real = 0;
             }


             if (array[(int)DiacrisisOffset.X2_Data_hand] == 0)
             {
                 info.X2_Data_hand = 7;
             }
             else if (array[(int)DiacrisisOffset.X2_Data_hand] == 1)
             {
                 info.X2_Data_hand = 8;
             }
             else
             {
                 info.X2_Data_hand = 0;
             }



             if (array[(int)DiacrisisOffset.X2_Parity_real] == 0)
             {
                 info.X2_Parity_real = "None";
             }
             else if (array[(int)DiacrisisOffset.X2_Parity_real] == 1)
             {
                 info.X2_Parity_real = "Even";
             }
             else if (array[(int)DiacrisisOffset.X2_Parity_real] == 2)
             {
                 info.X2_Parity_real = "Odd";
             }
             else
             {
                 info.X2_Parity_real = "";
             }


             if (array[(int)DiacrisisOffset.X2_Parity_hand] == 0)
             {
                 info.X2_Parity_hand = "None";
             }
             else if (array[(int)DiacrisisOffset.X2_Parity_hand] == 1)
             {
                 info.X2_Parity_hand = "Even";
             }
             else if (array[(int)DiacrisisOffset.X2_Parity_hand] == 2)
             {
                 info.X2_Parity_hand = "Odd";
             }
             else
             {
                 info.X2_Parity_hand = "";
             }


             if (array[(int)DiacrisisOffset.X2_Stop_real] == 0)
             {
                 info.X2_Stop_real = 1;
             }
             else if (array[(int)DiacrisisOffset.X2_Stop_real] == 1)
             {
                 info.X2_Stop_real = 2;
             }
             else
             {
                 info.X2_Stop_real = 0;
             }

             if (array[(int)DiacrisisOffset.X2_Stop_hand] == 0)
             {
                 info.X2_Stop_hand = 1;
             }
             else if (array[(int)DiacrisisOffset.X2_Stop_hand] == 1)
             {
                 info.X2_Stop_hand = 2;
             }
             else
             {
                 info.X2_Stop_hand = 0;
             }

             // Each count is a single byte, so it ranges from 0 to 255.
             info.Tcp_count = array[(int)DiacrisisOffset.Tcp_count];
             info.Etlan_count = array[(int)DiacrisisOffset.Etlan_count];
             info.Modbus_count = array[(int)DiacrisisOffset.Modbus_count];


             // Four bytes are read little-endian. For example, 0x10, 0x27, 0x00, 0x00 give 0x2710,
             // which is 10000. When the top byte is 0x80 or more the int expression is negative,
             // and the unchecked cast to UInt32 keeps the same bits.
             info.X1Request = (UInt32)(array[(int)DiacrisisOffset.X1Request+0] | array[(int)DiacrisisOffset.X1Request+1] <<8 | array[(int)DiacrisisOffset.X1Request+2] << 16 | array[(int)DiacrisisOffset.X1Request+3] << 24);
             info.X1Respose = (UInt32)(array[(int)DiacrisisOffset.X1Respose + 0] | array[(int)DiacrisisOffset.X1Respose + 1] << 8 | array[(int)DiacrisisOffset.X1Respose + 2] << 16 | array[(int)DiacrisisOffset.X1Respose + 3] << 24);
             info.X2Request = (UInt32)(array[(int)DiacrisisOffset.X2Request + 0] | array[(int)DiacrisisOffset.X2Request + 1] << 8 | array[(int)DiacrisisOffset.X2Request + 2] << 16 | array[(int)DiacrisisOffset.X2Request + 3] << 24);
             info.X2Respose = (UInt32)(array[(int)DiacrisisOffset.X2Respose + 0] | array[(int)DiacrisisOffset.X2Respose + 1] << 8 | array[(int)DiacrisisOffset.X2Respose + 2] << 16 | array[(int)DiacrisisOffset.X2Respose + 3] << 24);
             info.TcpRequest = (UInt32)(array[(int)DiacrisisOffset.TcpRequest + 0] | array[(int)DiacrisisOffset.TcpRequest + 1] << 8 | array[(int)DiacrisisOffset.TcpRequest + 2] << 16 | array[(int)DiacrisisOffset.TcpRequest + 3] << 24);
             info.TcpRespose = (UInt32)(array[(int)DiacrisisOffset.TcpRespose + 0] | array[(int)DiacrisisOffset.TcpRespose + 1] << 8 | array[(int)DiacrisisOffset.TcpRespose + 2] << 16 | array[(int)DiacrisisOffset.TcpRespose + 3] << 24);

             // Reads bytes 86 to 89, the highest offsets the method uses, so this line sets the
             // 90-byte minimum for the array.
             info.RunningTime = (UInt32)(array[(int)DiacrisisOffset.RunningTime + 0] | array[(int)DiacrisisOffset.RunningTime + 1] << 8 | array[(int)DiacrisisOffset.RunningTime + 2] << 16 | array[(int)DiacrisisOffset.RunningTime + 3] << 24);


             // Each error counter sits 8 bytes after the matching request counter. For example,
             // X1Error is at 55 and X1Request at 47, and they use the same little-endian assembly.
             info.X1Error = (UInt32)(array[(int)DiacrisisOffset.X1Error + 0] | array[(int)DiacrisisOffset.X1Error + 1] << 8 | array[(int)DiacrisisOffset.X1Error + 2] << 16 | array[(int)DiacrisisOffset.X1Error + 3] << 24);
             info.X2Error = (UInt32)(array[(int)DiacrisisOffset.X2Error + 0] | array[(int)DiacrisisOffset.X2Error + 1] << 8 | array[(int)DiacrisisOffset.X2Error + 2] << 16 | array[(int)DiacrisisOffset.X2Error + 3] << 24);
             info.TcpError= (UInt32)(array[(int)DiacrisisOffset.TcpError + 0] | array[(int)DiacrisisOffset.TcpError + 1] << 8 | array[(int)DiacrisisOffset.TcpError + 2] << 16 | array[(int)DiacrisisOffset.TcpError + 3] << 24);







         }




    }
}
