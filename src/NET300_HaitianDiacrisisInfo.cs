/*
 * Decodes a status block read from the device into diagnostic fields: fifteen serial-port setting
 * bytes, eight 32-bit counters, a running-time counter, and a status text chosen from a four-byte
 * marker. ParseFromArray is the only method. It fills an existing instance in place, so the same
 * object can be refreshed by calling it again with a new block.
 */
using System;

namespace PriveLix
{
    public class NET300_HaitianDiacrisisInfo
    {
        /// <summary>
        /// Byte offsets in the status block. The X entries are fifteen consecutive bytes from 29 to
        /// 43, five per port, in the order auto, baud, data, parity, stop.
        /// </summary>
        public enum DiacrisisOffset
        {
            Plctype = 9,
            X1_Auto=29,
            X1_Brate = X1_Auto+1,
            X1_Data = X1_Auto+2,
            X1_Parity = X1_Auto+3,
            X1_Stop = X1_Auto+4,
            X2_Auto = X1_Auto+5,
            X2_Brate = X1_Auto + 6,
            X2_Data = X1_Auto + 7,
            X2_Parity =X1_Auto+8,
            X2_Stop = X1_Auto+9,
            X3_Auto = X1_Auto+10,
            X3_Brate = X1_Auto + 11,
            X3_Data = X1_Auto + 12,
            X3_Parity = X1_Auto + 13,
            X3_Stop = X1_Auto + 14,

            /// <summary>
            /// Eight 4-byte counters packed from 44 to 75. For example, ModbusResposeErrorCount is
            /// 44+28 = 72 and covers bytes 72 to 75.
            /// </summary>
            MachineRequestCount = 44,
            MachineResponseCount = 44 + 4,
            MachineErrorCount = 44 + 8,
            MachineReadCount = 44 + 12,
            MachineWriteCount = 44 + 16,
            ModbusRequestCount = 44 + 20,
            ModbusResposeCount = 44 + 24,
            ModbusResposeErrorCount = 44 + 28,

            /// <summary>
            /// 0x60 is 96, so the running time takes bytes 96 to 99. Plc_type_str is 120, so a
            /// parsed array must hold at least 124 bytes.
            /// </summary>
            RunningTime = 0x60,
            X1ComError = 0x60+4,
            X2ComError = 0x60+8,
            X3ComError = 0x60+12,
            Plc_type_str=90+30
        }

        public byte X1_Auto;
        public byte X1_Brate;
        public byte X1_Data;
        public byte X1_Parity;
        public byte X1_Stop;
        public byte X2_Auto;
        public byte X2_Brate;
        public byte X2_Data;
        public byte X2_Parity;
        public byte X2_Stop;

        public byte X3_Auto;
        public byte X3_Brate;
        public byte X3_Data;
        public byte X3_Parity;
        public byte X3_Stop;

        //不支持
        public byte Tcp_count;
        public byte Modbus_count;
        public byte X1Prot;
        public UInt32 MachineRequestCount;
        public UInt32 MachineResponseCount;
        public UInt32 MachineErrorCount;

        public UInt32 MachineReadCount;
        public UInt32 MachineWriteCount;
        public UInt32 ModbusRequestCount;
        public UInt32 ModbusResposeCount;
        public UInt32 ModbusResposeErrorCount;

        public UInt32 RunningTime;
        public UInt32 X1ComError;
        public UInt32 X2ComError;
        public UInt32 X3ComError;

        public string Plc_type_str;

        /// <summary>
        /// Writes into the instance the caller passes; a null info throws NullReferenceException at
        /// the first assignment. No length check is made.
        /// </summary>
        public static void ParseFromArray(byte[] array, ref NET300_HaitianDiacrisisInfo info)
        {
            info.X1_Auto = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X1_Auto];
            info.X1_Brate = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X1_Brate];
            info.X1_Data = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X1_Data];
            info.X1_Parity = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X1_Parity];
            info.X1_Stop = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X1_Stop];

            info.X2_Auto = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X2_Auto];
            info.X2_Brate = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X2_Brate];
            info.X2_Data = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X2_Data];
            info.X2_Parity = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X2_Parity];
            info.X2_Stop = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X2_Stop];

            info.X3_Auto = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X3_Auto];
            info.X3_Brate = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X3_Brate];
            info.X3_Data = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X3_Data];
            info.X3_Parity = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X3_Parity];
            info.X3_Stop = array[(int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.X3_Stop];


            // BitConverter.ToUInt32 reads four bytes in the host's byte order. On a little-endian
            // host, bytes 01 00 00 00 at offset 44 give a MachineRequestCount of 1.
            info.MachineRequestCount = System.BitConverter.ToUInt32(array, (int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.MachineRequestCount);
            info.MachineResponseCount = System.BitConverter.ToUInt32(array, (int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.MachineResponseCount);
            info.MachineErrorCount =  System.BitConverter.ToUInt32(array, (int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.MachineErrorCount);

            info.MachineReadCount = System.BitConverter.ToUInt32(array, (int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.MachineReadCount);
            info.MachineWriteCount = System.BitConverter.ToUInt32(array, (int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.MachineWriteCount);
            info.ModbusRequestCount =System.BitConverter.ToUInt32(array, (int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.ModbusRequestCount);
            info.ModbusResposeCount = System.BitConverter.ToUInt32(array, (int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.ModbusResposeCount);
            info.ModbusResposeErrorCount = System.BitConverter.ToUInt32(array, (int)NET300_HaitianDiacrisisInfo.DiacrisisOffset.ModbusResposeErrorCount);

            //上位机运行时间计数
            info.RunningTime=(UInt32)(
                 (((UInt32)array[(int)(NET300_HaitianDiacrisisInfo.DiacrisisOffset.RunningTime) +0]) << 0)
                | (((UInt32)array[(int)(NET300_HaitianDiacrisisInfo.DiacrisisOffset.RunningTime) +1]) << 8) |
                (((UInt32)array[(int)(NET300_HaitianDiacrisisInfo.DiacrisisOffset.RunningTime) +2]) << 16) |
                (((UInt32)array[(int)(NET300_HaitianDiacrisisInfo.DiacrisisOffset.RunningTime) +3]) << 24));

            // The marker bytes at 120 to 123 are combined low byte first and compared as a whole.
            // All four 0xEE select the tag-sync text, all four 0xCC the running text, and any
            // other value, including all zeros, the error text.
            UInt32 plcrunflag = 0;
            //PLC符号运行PLC_Type
            plcrunflag = (UInt32)(
                 array[(int)(NET300_HaitianDiacrisisInfo.DiacrisisOffset.Plc_type_str) + 0]
                | (((UInt32)array[(int)(NET300_HaitianDiacrisisInfo.DiacrisisOffset.Plc_type_str) + 1]) << 8) |
                (((UInt32)array[(int)(NET300_HaitianDiacrisisInfo.DiacrisisOffset.Plc_type_str) + 2]) << 16) |
                (((UInt32)array[(int)(NET300_HaitianDiacrisisInfo.DiacrisisOffset.Plc_type_str) +3]) << 24));
            if (plcrunflag == 0xEEEEEEEE)
                info.Plc_type_str = "正在同步标签...";
            else if (plcrunflag == 0xCCCCCCCC)
                info.Plc_type_str = "运行";
            else
                info.Plc_type_str = "错误";
        }
    }
}
