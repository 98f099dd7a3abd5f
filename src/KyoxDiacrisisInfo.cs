/*
 * Decodes a diagnostic status block read back from a device into readable values for its serial
 * ports X1, X2 and X3 and for its TCP side. ParseFromArray reads fixed byte offsets, listed in
 * DiacrisisOffset, and writes the results into an instance supplied by the caller. Small codes are
 * mapped through fixed tables into protocol names, baud rates, data bits, parity names and stop
 * bits. A code outside a table gives 0 or an empty string. Request, response and error counters
 * and the running time are 32-bit little-endian values, while unit numbers and connection counts
 * are copied as raw bytes.
 */
namespace PriveLix
{
    /// <summary>
    /// Fields ending in _real hold what a port is running with now, and fields ending in _hand hold
    /// what was set by hand. For X3 only the set values are decoded.
    /// </summary>
    public class KyoxDiacrisisInfo
    {
        /// <summary>
        /// 实际工作协议模式
        /// </summary>
        public string Port_mode_real;
        /// <summary>
        /// 手动指定协议模式
        /// </summary>
        public string Port_mode_hand;
        /// <summary>
        /// Raw byte from offset 0xb, not mapped through any table.
        /// </summary>
        public int Plc_unit;
        /// <summary>
        /// Raw byte from offset 0xc, copied without mapping. X2_Auto works the same way at 0x15.
        /// </summary>
        public int X1_Auto;
        /// <summary>
        /// X1端口实际波特率
        /// </summary>
        public int X1_Brate_real;
        /// <summary>
        /// X1端口实际数据位
        /// </summary>
        public int X1_Data_real;
        /// <summary>
        /// X1端口实际校验位
        /// </summary>
        public string X1_Parity_real;
        /// <summary>
        /// X1端口实际停止位
        /// </summary>
        public int X1_Stop_real;
        /// <summary>
        /// X1端口手动设置的波特率
        /// </summary>
        public int X1_Brate_hand;
        /// <summary>
        /// X1端口手动设置的数据位
        /// </summary>
        public int X1_Data_hand;
        /// <summary>
        /// X1端口手动设置的校验位
        /// </summary>
        public string X1_Parity_hand;
        /// <summary>
        /// X1端口手动设置的停止位
        /// </summary>
        public int X1_Stop_hand;
        public int X2_Auto;
        /// <summary>
        /// X2端口实际波特率
        /// </summary>
        public int X2_Brate_real;
        /// <summary>
        /// X2端口实际数据位
        /// </summary>
        public int X2_Data_real;
        /// <summary>
        /// X2端口实际校验位
        /// </summary>
        public string X2_Parity_real;
        /// <summary>
        /// X2端口实际停止位
        /// </summary>
        public int X2_Stop_real;
        /// <summary>
        /// X2端口手动设置的波特率
        /// </summary>
        public int X2_Brate_hand;
        /// <summary>
        /// X2端口手动设置的数据位
        /// </summary>
        public int X2_Data_hand;
        /// <summary>
        /// X2端口手动设置的校验位
        /// </summary>
        public string X2_Parity_hand;
        /// <summary>
        /// X2端口手动设置的停止位
        /// </summary>
        public int X2_Stop_hand;
        /// <summary>
        /// Raw byte from 0x48.
        /// </summary>
        public int Slave_unit;
        /// <summary>
        /// Decoded with the same baud, data, parity and stop tables as X1 and X2. A value of 0 or
        /// "" means the code was not recognised.
        /// </summary>
        public int X3_Brate_hand;
        public int X3_Data_hand;
        public string X3_Parity_hand;
        public int X3_Stop_hand;
        /// <summary>
        /// The X3 counters are 4-byte little-endian values starting at 0x4d, 0x51 and 0x55.
        /// </summary>
        public uint X3Request;
        public uint X3Respose;
        public uint X3Error;
        /// <summary>
        /// 存储TCP会话数
        /// </summary>
        public int Tcp_count;
        /// <summary>
        /// Read from a single byte, so it ranges from 0 to 255. Tcp_count works the same way.
        /// </summary>
        public int Modbus_count;
        /// <summary>
        /// Each counter is built from four little-endian bytes, so it ranges from 0 to 4294967295.
        /// </summary>
        public uint X1Request;
        public uint X1Respose;
        public uint X1Error;
        public uint X2Request;
        public uint X2Respose;
        public uint X2Error;
        public uint TcpRequest;
        public uint TcpRespose;
        public uint TcpError;
        /// <summary>
        /// Raw 32-bit value from 0x44 to 0x47. ParseFromArray applies no scaling.
        /// </summary>
        public uint RunningTime;
        /// <summary>
        /// These are byte offsets in the diagnostic buffer. ParseFromArray uses the same numbers as
        /// hex literals, not these members, so a change here must be repeated there. Bytes 0 to 8
        /// are not read.
        /// </summary>
        public enum DiacrisisOffset
        {
            /// <summary>
            /// 当前的通信协议
            /// CCM2模式将视客户端请求数据中的模式更新
            /// </summary>
            Port_mode_real=0x9,
            /// <summary>
            /// 从配置信息继续的协议
            /// </summary>
            Port_mode_hand=0xa,
            /// <summary>
            /// PLC单元号
            /// </summary>
            Plc_unit = 0xb,
            /// <summary>
            /// X1端口自动
            /// </summary>
            X1_Auto =0xc,
            /// <summary>
            /// X1端口实际波特率
            /// </summary>
            X1_Brate_real = 0xd,
            /// <summary>
            /// X1端口实际数据位
            /// </summary>
            X1_Data_real = 0xe,
            /// <summary>
            /// X1端口实际校验位
            /// </summary>
            X1_Parity_real = 0xf,
            /// <summary>
            /// The current-value block for X1 runs from 0xd to 0x10 and the set-value block from
            /// 0x11 to 0x14, both in the order baud, data, parity, stop.
            /// </summary>
            X1_Stop_real = 0x10,
            /// <summary>
            /// X1端口指定的波特率
            /// </summary>
            X1_Brate_hand =0x11,
            X1_Data_hand = 0x12,
            X1_Parity_hand = 0x13,
            X1_Stop_hand = 0x14,
            /// <summary>
            /// X2端口自动
            /// </summary>
            X2_Auto = 0x15,
            X2_Brate_real = 0x16,
            X2_Data_real = 0x17,
            X2_Parity_real = 0x18,
            X2_Stop_real = 0x19,
            X2_Brate_hand = 0x1a,
            X2_Data_hand = 0x1b,
            X2_Parity_hand = 0x1c,
            X2_Stop_hand = 0x1d,
            /// <summary>
            /// Each counter takes four bytes, which is why the entries step by 4. X1 uses 0x1e to
            /// 0x29 and X2 uses 0x2a to 0x35.
            /// </summary>
            X1Request = 0x1e,//4byte    
            X1Respose = 0x22,//4byte
            X1Error = 0x26,//4byte
            X2Request = 0x2a,//4byte
            X2Respose = 0x2e,//4byte
            X2Error = 0x32,//4byte
            /// <summary>
            /// 当前数量
            /// </summary>
            Tcp_count = 0x36,
            /// <summary>
            /// The two one-byte counts at 0x36 and 0x37 sit between the X2 counters and the TCP
            /// counters.
            /// </summary>
            Modbus_count =0x37,
            TcpRequest = 0x38,//4byte
            TcpRespose = 0x3c,//4byte
            TcpError = 0x40,//4byte
            /// <summary>
            /// This ends at 0x47, right before Slave_unit at 0x48.
            /// </summary>
            RunningTime = 0x44,//4byte
            //以下是Kyox500参数
            /// <summary>
            /// 从设备地址
            /// </summary>
            Slave_unit =  0x48,//slave_unit
            X3_Brate_hand = 0x49,
            X3_Data_hand = 0x4a,
            X3_Parity_hand = 0x4b,
            X3_Stop_hand = 0x4c,
            X3Request = 0x4d,
            X3Respose = 0x51,
            /// <summary>
            /// This spans 0x55 to 0x58, the highest index read, so the buffer must hold at least 89
            /// bytes. No length check is made, and a shorter buffer throws
            /// IndexOutOfRangeException.
            /// </summary>
            X3Error = 0x55
        }
        
        /// <summary>
        /// 从设备回传的数组解析
        /// </summary>
        /// <param name="array"></param>
        /// <param name="info"></param>
        public static void ParseFromArray(byte[] array,ref KyoxDiacrisisInfo info)
        {
            // Fills the caller's existing instance, which must not be null. Fields are overwritten
            // in place. Mode codes are 0 for "K协议", 1 for "CCM2 Hex" and 2 for "CCM2 ASCII", and
            // any other code gives "".
            if (array[0x9] == 0)
            {
                info.Port_mode_real = "K协议";
            }
            else if (array[0x9] == 1)
            {
                info.Port_mode_real = "CCM2 Hex";
            }
            else if (array[0x9] == 2)
            {
                info.Port_mode_real = "CCM2 ASCII";
            }
            else
            {
                info.Port_mode_real = "";
            }
            // Same mode table, applied to the set value at 0xa.
            if (array[0xa] == 0)
            {
                info.Port_mode_hand = "K协议";
            }
            else if (array[0xa] == 1)
            {
                info.Port_mode_hand = "CCM2 Hex";
            }
            else if (array[0xa] == 2)
            {
                info.Port_mode_hand = "CCM2 ASCII";
            }
            else
            {
                info.Port_mode_hand = "";
            }
            // Copied raw, with no table.
            info.Plc_unit = array[0xb];
            info.X1_Auto = array[0xc];
            // Baud codes are 0 for 9600, 1 for 19200, 2 for 38400, 3 for 57600 and 4 for 115200.
            // Any other code gives 0, so a displayed 0 means the code was not recognised. For
            // example, code 4 gives 115200.
            if (array[0xd] == 0)
            {
                info.X1_Brate_real = 9600;
            }
            else if (1 == array[0xd])
            {
                info.X1_Brate_real = 19200;
            }
            else if (2 == array[0xd])
            {
                info.X1_Brate_real = 38400;
            }
            else if (3 == array[0xd])
            {
                info.X1_Brate_real = 57600;
            }
            else if (4 == array[0xd])
            {
                info.X1_Brate_real = 115200;
            }
            else
            {
                info.X1_Brate_real = 0;
            }
            // Same baud table, applied to the set value at 0x11.
            if (array[0x11] == 0)
            {
                info.X1_Brate_hand = 9600;
            }
            else if (1 == array[0x11])
            {
                info.X1_Brate_hand = 19200;
            }
            else if (2 == array[0x11])
            {
                info.X1_Brate_hand = 38400;
            }
            else if (3 == array[0x11])
            {
                info.X1_Brate_hand = 57600;
            }
            else if (4 == array[0x11])
            {
                info.X1_Brate_hand = 115200;
            }
            else
            {
                info.X1_Brate_hand = 0;
            }
            // Data-bit codes are 0 for 7 bits and 1 for 8 bits. Any other code gives 0.
            if (array[0xe] == 0)
            {
                info.X1_Data_real = 7;
            }
            else if (1 == array[0xe])
            {
                info.X1_Data_real = 8;
            }
            else
            {
                info.X1_Data_real = 0;
            }
            if (array[0x12] == 0)
            {
                info.X1_Data_hand = 7;
            }
            else if (1 == array[0x12])
            {
                info.X1_Data_hand = 8;
            }
            else
            {
                info.X1_Data_hand = 0;
            }
            // Parity codes are 0 for "None", 1 for "Even" and 2 for "Odd". Any other code gives
            // "".
            if (array[0xf] == 0)
            {
                info.X1_Parity_real = "None";
            }
            else if (1 == array[0xf])
            {
                info.X1_Parity_real = "Even";
            }
            else if (2 == array[0xf])
            {
                info.X1_Parity_real = "Odd";
            }
            else
            {
                info.X1_Parity_real = "";
            }
            if (array[0x13] == 0)
            {
                info.X1_Parity_hand = "None";
            }
            else if (1 == array[0x13])
            {
                info.X1_Parity_hand = "Even";
            }
            else if (2 == array[0x13])
            {
                info.X1_Parity_hand = "Odd";
            }
            else
            {
                info.X1_Parity_hand = "";
            }
            // Stop-bit codes are 0 for one stop bit and 1 for two. Any other code gives 0.
            if (array[0x10] == 0)
            {
                info.X1_Stop_real = 1;
            }
            else if (1 == array[0x10])
            {
                info.X1_Stop_real = 2;
            }
            else
            {
                info.X1_Stop_real = 0;
            }
            if (array[0x14] == 0)
            {
                info.X1_Stop_hand = 1;
            }
            else if (1 == array[0x14])
            {
                info.X1_Stop_hand = 2;
            }
            else
            {
                info.X1_Stop_hand = 0;
            }
            // The X2 block repeats the X1 tables with every offset moved up by 9. For example,
            // baud moves from 0xd to 0x16, and the set baud from 0x11 to 0x1a.
            info.X2_Auto = array[0x15];
            if (array[0x16] == 0)
            {
                info.X2_Brate_real = 9600;
            }
            else if (1 == array[0x16])
            {
                info.X2_Brate_real = 19200;
            }
            else if (2 == array[0x16])
            {
                info.X2_Brate_real = 38400;
            }
            else if (3 == array[0x16])
            {
                info.X2_Brate_real = 57600;
            }
            else if (4 == array[0x16])
            {
                info.X2_Brate_real = 115200;
            }
            else
            {
                info.X2_Brate_real = 0;
            }
            if (array[0x1a] == 0)
            {
                info.X2_Brate_hand = 9600;
            }
            else if (1 == array[0x1a])
            {
                info.X2_Brate_hand = 19200;
            }
            else if (2 == array[0x1a])
            {
                info.X2_Brate_hand = 38400;
            }
            else if (3 == array[0x1a])
            {
                info.X2_Brate_hand = 57600;
            }
            else if (4 == array[0x1a])
            {
                info.X2_Brate_hand = 115200;
            }
            else
            {
                info.X2_Brate_hand = 0;
            }
            if (array[0x17] == 0)
            {
                info.X2_Data_real = 7;
            }
            else if (1 == array[0x17])
            {
                info.X2_Data_real = 8;
            }
            else
            {
                info.X2_Data_real = 0;
            }
            if (array[0x1b] == 0)
            {
                info.X2_Data_hand = 7;
            }
            else if (1 == array[0x1b])
            {
                info.X2_Data_hand = 8;
            }
            else
            {
                info.X2_Data_hand = 0;
            }
            if (array[0x18] == 0)
            {
                info.X2_Parity_real = "None";
            }
            else if (1 == array[0x18])
            {
                info.X2_Parity_real = "Even";
            }
            else if (2 == array[0x18])
            {
                info.X2_Parity_real = "Odd";
            }
            else
            {
                info.X2_Parity_real = "";
            }
            if (array[0x1c] == 0)
            {
                info.X2_Parity_hand = "None";
            }
            else if (1 == array[0x1c])
            {
                info.X2_Parity_hand = "Even";
            }
            else if (2 == array[0x1c])
            {
                info.X2_Parity_hand = "Odd";
            }
            else
            {
                info.X2_Parity_hand = "";
            }
            if (array[0x19] == 0)
            {
                info.X2_Stop_real = 1;
            }
            else if (1 == array[0x19])
            {
                info.X2_Stop_real = 2;
            }
            else
            {
                info.X2_Stop_real = 0;
            }
            if (array[0x1d] == 0)
            {
                info.X2_Stop_hand = 1;
            }
            else if (1 == array[0x1d])
            {
                info.X2_Stop_hand = 2;
            }
            else
            {
                info.X2_Stop_hand = 0;
            }
            // Both counts are copied as raw single bytes.
            info.Tcp_count = array[0x36];
            info.Modbus_count = array[0x37];
            // X3 has only the slave unit and the set values, at 0x48 to 0x4c, decoded with the
            // same tables as X1 and X2. No current values are read for X3.
            info.Slave_unit = array[0x48];
            if (array[0x49] == 0)
            {
                info.X3_Brate_hand = 9600;
            }
            else if (1 == array[0x49])
            {
                info.X3_Brate_hand = 19200;
            }
            else if (2 == array[0x49])
            {
                info.X3_Brate_hand = 38400;
            }
            else if (3 == array[0x49])
            {
                info.X3_Brate_hand = 57600;
            }
            else if (4 == array[0x49])
            {
                info.X3_Brate_hand = 115200;
            }
            else
            {
                info.X3_Brate_hand = 0;
            }
            if (array[0x4a] == 0)
            {
                info.X3_Data_hand = 7;
            }
            else if (1 == array[0x4a])
            {
                info.X3_Data_hand = 8;
            }
            else
            {
                info.X3_Data_hand = 0;
            }
            if (array[0x4b] == 0)
            {
                info.X3_Parity_hand = "None";
            }
            else if (1 == array[0x4b])
            {
                info.X3_Parity_hand = "Even";
            }
            else if (2 == array[0x4b])
            {
                info.X3_Parity_hand = "Odd";
            }
            else
            {
                info.X3_Parity_hand = "";
            }
            if (array[0x4c] == 0)
            {
                info.X3_Stop_hand = 1;
            }
            else if (1 == array[0x4c])
            {
                info.X3_Stop_hand = 2;
            }
            else
            {
                info.X3_Stop_hand = 0;
            }
            // The first byte is the lowest. Each byte is cast to uint before shifting, so the <<24
            // term cannot become a negative int. For example, bytes 0x34, 0x12, 0x00, 0x00 give
            // 0x1234, which is 4660.
            info.X3Request = (uint)((uint)array[0x4d] | (uint)array[0x4e] << 8 | (uint)array[0x4f] << 16
                             | (uint)array[0x50] << 24);
            info.X3Respose = (uint)((uint)array[0x51] | (uint)array[0x52] << 8 |
                             (uint)array[0x53] << 16 | (uint)array[0x54] << 24);
            info.X3Error = (uint)((uint)array[0x55] | (uint)array[0x56] << 8 |
                             (uint)array[0x57] << 16 |
                             (uint)array[0x58] << 24);
            // The X1, X2 and TCP counters use the same decoding. Each statement reads only its own
            // four bytes, so their order has no effect on the result.
            info.X1Request = (uint)((uint)array[0x1e] | ((uint)array[0x1f]) << 8 |
                            ((uint)array[0x20]) << 16 | ((uint)array[0x21]) << 24);
            info.X1Respose = (uint)((uint)array[0x22] | (uint)array[0x23] << 8 |
                            (uint)array[0x24] << 16 | (uint)array[0x25] << 24);
            info.X2Request = (uint)((uint)array[0x2a] | (uint)array[0x2b] << 8 |
                            (uint)array[0x2c] << 16 |
                            (uint)array[0x2d] << 24);
            info.X2Respose = (uint)((uint)array[0x2e] | (uint)array[0x2f] << 8 |
                            (uint)array[0x30] << 16 | (uint)array[0x31] << 24);
            info.TcpRequest = (uint)((uint)array[0x38] | (uint)array[0x39] << 8 |
                            (uint)array[0x3a] << 16 | (uint)array[0x3b] << 24);
            info.TcpRespose = (uint)((uint)array[0x3c] | (uint)array[0x3d] << 8 |
                            (uint)array[0x3e] << 16 | (uint)array[0x3f] << 24);
            // The running time is decoded the same way and kept as a raw count, with no scaling.
            info.RunningTime = (uint)((uint)array[0x44] | (uint)array[0x45] << 8 |
                             (uint)array[0x46] << 16 | (uint)array[0x47] << 24);
            info.X1Error = (uint)((uint)array[0x26] | (uint)array[0x27] << 8 |
                           (uint)array[0x28] << 16 | (uint)array[0x29] << 24);
            info.X2Error = (uint)((uint)array[0x32] | (uint)array[0x33] << 8 |
                           (uint)array[0x34] << 16 | (uint)array[0x35] << 24);
            info.TcpError = (uint)((uint)array[0x40] | (uint)array[0x41] << 8 |
                                  (uint)array[0x42] << 16 | (uint)array[0x43] << 24);
        }
    }
}
