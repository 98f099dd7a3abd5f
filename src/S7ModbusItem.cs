/*
 * Describes one mapping between a PLC-side register range (the S7 fields, where S7Reg indexes a
 * per-family table) and a Modbus range (the Modbus fields). It renders either side as display text
 * and packs lists of mappings into 20-byte records in a byte buffer. The static name, bit-width
 * and radix tables are parallel arrays indexed by S7Reg, or by ModbusReg for the Modbus ones. Each
 * Calc*Count method derives S7Count from ModbusCount and those widths, and the Get* methods use
 * S7Count to print the last address, so S7Count should be recalculated after S7Reg, ModbusReg or
 * ModbusCount change. FromArray and FromArraySlave keep reading until a record's lead byte stops
 * matching, so the buffer needs a different byte after the last record.
 */
using System;
using System.Collections.Generic;

namespace PriveLix
{
    public class S7ModbusItem : ClientItem
    {
        /// <summary>
        /// Written to record byte 1 and shown as the "ID:n" prefix in GetS7 unless ignore_id is
        /// set.
        /// </summary>
        public byte S7Id = 2;
        /// <summary>
        /// Index into whichever family's name/bits/base tables is in use; for GetS7 and GetS7Slave,
        /// 0 is a DB block, 1 is M, 2 is I, 3 is Q, and any other value yields an empty string.
        /// </summary>
        public byte S7Reg;
        /// <summary>
        /// Values 8 and above mean "no bit offset" and select the range forms; 0 to 7 select a
        /// single bit. ToArray rewrites any value of 8 or more to 0xff before writing it.
        /// </summary>
        public byte S7BitOffet = 0xff;
        /// <summary>
        /// Block number, meaningful only when S7Reg is 0; ToArray and ToArraySlave set it to 0 on
        /// the list item itself whenever S7Reg is not 0.
        /// </summary>
        public ushort S7RegNum = 1;
        /// <summary>
        /// Only the low 24 bits are serialized, so a larger address does not survive a
        /// ToArray/FromArray round trip.
        /// </summary>
        public uint S7Addr;
        /// <summary>
        /// Count of PLC-side units; every Calc*Count method overwrites it, and every formatter
        /// prints S7Addr + S7Count - 1 as the end address.
        /// </summary>
        public ushort S7Count = 2;

        /// <summary>
        /// 1 is shown as "&lt;&lt;" by GetDiretction and every other value as "&gt;&gt;"; the slave
        /// serializers always store 0.
        /// </summary>
        public byte ModbusToS7 = 1;
        public byte ModbusId = 1;
        /// <summary>
        /// Index into MODBUS_REG_BITS and MODBUS_REG_NAME, so it must stay below 8 because several
        /// methods index those tables without a bound check; the default 2 selects the
        /// holding-register entry.
        /// </summary>
        public byte ModbusReg = 2;
        public ushort ModbusStart;
        public ushort ModbusCount = 1;

        /// <summary>
        /// Stored raw in record byte 18; FromArraySlave always sets it to 0.
        /// </summary>
        public byte Mode = 1;

        /// <summary>
        /// ToArray emits the extra state record only when this is exactly 1, and any other non-zero
        /// value is treated as disabled.
        /// </summary>
        public byte StateEnable;   //为1时，起调使能，Addr值代表里面左右的寄存器（bit）的数值，为1时起调 为0时停止监控
        public byte StateReg;      //状态寄存器
        public byte ModbusId2 = 1;     //起调使能 MODBUS 从站ID
        public ushort StateRegNum = 1; //状态寄存器数据块号
        /// <summary>
        /// Serialized as 3 bytes like S7Addr, so only its low 24 bits are kept.
        /// </summary>
        public uint StateAddr;     //状态寄存器地址

        /// <summary>
        /// Bit width per Modbus function, parallel to MODBUS_REG_NAME: 1 for the coil and discrete
        /// functions, 16 for the register functions. The Calc*Count methods compare it with the PLC
        /// width.
        /// </summary>
        public static byte[] MODBUS_REG_BITS =
        {
            1,1,16,16,1,16,1,16
        };
        public static string[] MODBUS_REG_NAME =
        {
            "[01]CoilStatus",
            "[02]DiscreteInput",
            "[03]HoldingRegister",
            "[04]InputRegister",
            "[05]SingleCoil",
            "[06]SingleRegister",
            "[15]MultiCoils",
            "[16]MultiRegisters",
        };
        /// <summary>
        /// YASKAWA_REG_BITS, YASKAWA_REG_BASE and YASKAWA_REG_NAME are parallel arrays indexed by
        /// S7Reg, giving each area's unit width, the radix used to print its address, and its
        /// prefix.
        /// </summary>
        public static byte[] YASKAWA_REG_BITS =
         {
            16,16,16,16,1,1,1,1
        };
        public static byte[] YASKAWA_REG_BASE =
         {
            16,16,10,10,16,16,10,10
        };
        public static string[] YASKAWA_REG_NAME =
        {
            "IW","OW","SW","MW","IB","OB","SB","MB"
        };
        /// <summary>
        /// MEL_REG_BITS, MEL_REG_BASE and MEL_REG_NAME follow the same parallel-array pattern
        /// indexed by S7Reg; a radix of 8 or 16 makes the address print in octal or hexadecimal.
        /// </summary>
        public static byte[] MEL_REG_BITS =
        {
            16,16,16,16,16,16,16,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1
        };
        public static byte[] MEL_REG_BASE =
        {
            10,10,16,16,10,10,10,
            8,8,16,10,10,10,10,10,16,10,10,10,10,10,10
        };
        public static string[] MEL_REG_NAME =
        {
            "D",  "SD", "W",  "SW" ,"TN", "STN","CN",
            "X",  "Y" , "B",  "CS" ,"CC", "F",  "S",  "L",  "SB", "M",  "SM", "STS","STC","TS", "TC"
        };

        /// <summary>
        /// MELQN_REG_BITS, MELQN_REG_BASE and MELQN_REG_NAME follow the same pattern for
        /// GetMELQNSlave and CalcMELQNCount; the final entry is a 16-bit area placed after the
        /// 1-bit ones.
        /// </summary>
        public static byte[] MELQN_REG_BITS =
        {
            16,16,16,16,16,16,16,16,16,
            1,1,1,1,1,1,
            1,1,1,1,1,1,1,1,1,1,1,1,16
        };
        public static byte[] MELQN_REG_BASE =
        {
            10,10,16,16,10,10,10,10,10,
            16,16,10,10,10,10,
            16,10,10,10,10,10,10,16,10,10,16,16,10
        };
        public static string[] MELQN_REG_NAME =
        {
            "D",  "SD", "W",  "SW", "TN", "SN", "CN", "Z",  "R",
            "Y",  "DY", "M",  "SM", "S",  "V",
            "B",  "TS", "TC", "SS", "SC", "CS", "CC", "SB", "F",  "L",  "X",  "DX", "ZR"
        };

        public enum RegCode_QN
        {
            REG_D_CODE = 0xA8, REG_SD_CODE = 0xA9,
            REG_W_CODE = 0xB4, REG_SW_CODE = 0xB5,
            REG_TN_CODE = 0xC2, REG_SN_CODE = 0xC8,
            REG_CN_CODE = 0xC5,
            REG_Z_CODE = 0xCC, REG_R_CODE = 0xAF,
            REG_Y_CODE = 0x9D, REG_DY_CODE = 0xA3,
            REG_M_CODE = 0x90, REG_SM_CODE = 0x91,
            REG_S_CODE = 0x98, REG_V_CODE = 0x94,
            REG_B_CODE = 0xA0,
            REG_TS_CODE = 0xC1, REG_TC_CODE = 0xC0,
            REG_SS_CODE = 0xC7, REG_SC_CODE = 0xC6,
            REG_CS_CODE = 0xC4,
            REG_CC_CODE = 0xC3,
            REG_SB_CODE = 0xA1,
            REG_F_CODE = 0x93, REG_L_CODE = 0x92,
            REG_X_CODE = 0x9C, REG_DX_CODE = 0xA2
        }

        /// <summary>
        /// KV8000_REG_NAME, KV8000_REG_BITS and KV8000_REG_BASE are parallel arrays indexed by
        /// S7Reg. Unlike the other families, this one has 32-bit areas, which only
        /// CalcKV8000Count's general formula handles.
        /// </summary>
        public static string[] KV8000_REG_NAME =
        {
            "DM","EM","FM","ZF","W", "TM","CM","VM",
            "Z",  "TC", "CC", "AT","R", "MR","LR","CR","B","VB"
        };
        public static byte[] KV8000_REG_BITS =
        {
            16,16,16,16,16,16,16,16,32,32,32,32,
            1,1,1,1,1,1
        };
        public static byte[] KV8000_REG_BASE =
        {
            10,10,10,10,16,10,10,10,
            10,10,10,10,10,10,10,10,16,16
        };
        public bool IsEdit = true;
        /// <summary>
        /// Copies every S7, Modbus and state field plus Mode from src, but leaves ModbusId2 and
        /// IsEdit as they were.
        /// </summary>
        public void CopyForm(S7ModbusItem src)
        {
            S7Id = src.S7Id;
            S7Reg = src.S7Reg;
            S7BitOffet = src.S7BitOffet;
            S7RegNum = src.S7RegNum;
            S7Addr = src.S7Addr;
            S7Count = src.S7Count;

            ModbusToS7 = src.ModbusToS7;
            ModbusId = src.ModbusId;
            ModbusReg = src.ModbusReg;
            ModbusStart = src.ModbusStart;
            ModbusCount = src.ModbusCount;
            Mode = src.Mode;

            StateAddr = src.StateAddr;
            StateEnable = src.StateEnable;
            StateReg = src.StateReg;
            StateRegNum = src.StateRegNum;
        }
        /// <summary>
        /// Returns an empty string for an out-of-range S7Reg instead of throwing. For bit areas,
        /// the address is split into a word part, printed in the area's radix and upper-cased, and
        /// a bit part printed in decimal. Example: S7Reg 4 (radix 16), S7Addr 35 and S7Count 10
        /// give a first address of 35/16 = 2 and 35%16 = 3, and a last address of 44/16 = 2 and
        /// 44%16 = 12, so the result is "IB[2.3] - IB[2.12]".
        /// </summary>
        public string GetYASKAWASlave()
        {
            if (S7Reg >= YASKAWA_REG_NAME.Length)
            {
                return "";
            }
            string name = YASKAWA_REG_NAME[S7Reg];
            byte bits = YASKAWA_REG_BITS[S7Reg];
            int base_ = YASKAWA_REG_BASE[S7Reg];
            var bitsModbus = MODBUS_REG_BITS[ModbusReg];
            if (1 == bits)//bit输出
            {
                return string.Format("{0}[{1}.{2}] - {3}[{4}.{5}]", name, Convert.ToString(S7Addr / 16, base_).ToUpper(), S7Addr % 16,
                        name, Convert.ToString((S7Addr + S7Count-1) / 16, base_).ToUpper(), (S7Addr + S7Count - 1) % 16);
            }
            else
            {
                // Word areas print whole addresses; S7Reg 2 (radix 10) with S7Addr 100 and S7Count
                // 4 gives "SW[100] - SW[103]".
                return string.Format("{0}[{1}] - {2}[{3}]", name, Convert.ToString((S7Addr), base_).ToUpper(),
                        name, Convert.ToString(S7Addr + S7Count - 1, base_).ToUpper());
            }
        }
        /// <summary>
        /// Has no bound check, so an S7Reg beyond the table throws. The result depends only on the
        /// two widths.
        /// </summary>
        public void CalcYASKAWACount()
        {
            string name = YASKAWA_REG_NAME[S7Reg];
            int bitsS7 = YASKAWA_REG_BITS[S7Reg];
            int base_ = YASKAWA_REG_BASE[S7Reg];
            int bitsModbus = MODBUS_REG_BITS[ModbusReg];
            if (bitsS7 == 16 && bitsModbus == 16)//16/16
            {
                S7Count = ModbusCount;
            }
            else if (bitsS7 == 16 && bitsModbus == 1)//bit输出
            {
                // Packs coils into 16-bit words by rounding up: 20 coils give (19/16)+1 = 2 words.
                // A ModbusCount of 0 still gives 1, because -1/16 truncates to 0.
                S7Count = (ushort)((ModbusCount - 1) / 16 + 1);
            }
            else if (bitsS7 == 1 && bitsModbus == 16)//bit输出
            {
                // Each register spreads over 16 PLC bits, so 3 registers give 48. Above 4095
                // registers the ushort cast wraps, for example 4096 * 16 = 65536, which becomes 0.
                S7Count = (ushort)(ModbusCount * 16);
            }
            else//modbus位不足16位，和保持1对1 
            {
                S7Count = (ushort)ModbusCount;
            }
        }


        /// <summary>
        /// Prints the start and end address in the area's radix without splitting word and bit and
        /// without upper-casing. An octal area with S7Addr 8 and S7Count 16 gives "X10 - X27", and
        /// a hexadecimal area prints digits such as "1a" in lower case.
        /// </summary>
        public string GetMELSlave()
        {
            string name = MEL_REG_NAME[S7Reg];
            int bits = MEL_REG_BITS[S7Reg];
            int base_ = MEL_REG_BASE[S7Reg];
            var bitsModbus = MODBUS_REG_BITS[ModbusReg];
            return string.Format("{0}{1} - {2}{3}", name, Convert.ToString(S7Addr, base_),
                    name, Convert.ToString(S7Addr + S7Count - 1, base_));
        }
        /// <summary>
        /// Uses the same width rules as CalcYASKAWACount, with widths taken from MEL_REG_BITS.
        /// </summary>
        public void CalcMELCount()
        {
            string name = MEL_REG_NAME[S7Reg];
            int bitsS7 = MEL_REG_BITS[S7Reg];
            int base_ = MEL_REG_BASE[S7Reg];
            int bitsModbus = MODBUS_REG_BITS[ModbusReg];
            if (bitsS7 == 16 && bitsModbus == 16)//16/16
            {
                S7Count = ModbusCount;
            }
            else if (bitsS7 == 16 && bitsModbus == 1)//bit输出
            {
                S7Count = (ushort)((ModbusCount - 1) / 16 + 1);
            }
            else if (bitsS7 == 1 && bitsModbus == 16)//bit输出
            {
                S7Count = (ushort)(ModbusCount * 16);
            }
            else//modbus位不足16位，和保持1对1 
            {
                S7Count = (ushort)ModbusCount;
            }
        }




        /// <summary>
        /// Out-of-range S7Reg returns the error text instead of throwing. The radix-16 check comes
        /// first, so 1-bit areas with radix 16 are printed as plain hex, like the word areas.
        /// </summary>
        public string GetKV8000Slave()
        {
            if (S7Reg >= KV8000_REG_NAME.Length || S7Reg < 0)
            {
                return "寄存器异常";
            }
            string name = KV8000_REG_NAME[S7Reg];
            int bits = KV8000_REG_BITS[S7Reg];
            int base_ = KV8000_REG_BASE[S7Reg];
            var bitsModbus = MODBUS_REG_BITS[ModbusReg];

            if (base_ == 16)
            {
                return string.Format("{0}{1} - {2}{3}", name, Convert.ToString(S7Addr, base_),
                  name, Convert.ToString(S7Addr + S7Count - 1, base_));
            }
            // Decimal bit areas print the word number times 100 plus the bit: S7Addr 35 and
            // S7Count 10 give 2*100+3 = 203 and, for the last bit 44, 2*100+12 = 212, so the
            // result is "R203 - R212".
            if (bits == 1)
            {
                int addr_last = (int)S7Addr + S7Count - 1;
                addr_last = ((addr_last / 16) * 100 + (addr_last % 16));
                return string.Format("{0}{1} - {2}{3}", name, ((int)S7Addr / 16) * 100 + ((int)S7Addr % 16),
                  name, addr_last);
            }
            return string.Format("{0}{1} - {2}{3}", name, Convert.ToString(S7Addr, base_),
                    name, Convert.ToString(S7Addr + S7Count - 1, base_));

        }
        /// <summary>
        /// Same branch structure as the other Calc methods, except that mismatched widths not
        /// covered by the first three branches fall to a general round-up division.
        /// </summary>
        public void CalcKV8000Count()
        {
            string name = KV8000_REG_NAME[S7Reg];
            int bits = KV8000_REG_BITS[S7Reg];
            int base_ = KV8000_REG_BASE[S7Reg];
            var bitsModbus = MODBUS_REG_BITS[ModbusReg];
            if (bits == 16 && bitsModbus == 16)//16/16
            {
                S7Count = ModbusCount;
            }
            else if (bits == 16 && bitsModbus == 1)//bit输出
            {
                S7Count = (ushort)((ModbusCount - 1) / 16 + 1);
            }
            else if (bits == 1 && bitsModbus == 16)//bit输出
            {
                S7Count = (ushort)(ModbusCount * 16);
            }
            else//位数不同
            {
                // Computes the total Modbus bits divided by the PLC width, rounded up. For a
                // 32-bit area with 5 registers this is (80-1)/32+1 = 3; with 40 coils it is
                // (40-1)/32+1 = 2; with both widths at 1 it reduces to ModbusCount.
                S7Count = (ushort)((ModbusCount * bitsModbus - 1) / bits + 1);
            }
        }



        /// <summary>
        /// Same formatting as GetMELSlave, using the MELQN tables.
        /// </summary>
        public string GetMELQNSlave()
        {
            string name = MELQN_REG_NAME[S7Reg];
            int bits = MELQN_REG_BITS[S7Reg];
            int base_ = MELQN_REG_BASE[S7Reg];
            var bitsModbus = MODBUS_REG_BITS[ModbusReg];
            return string.Format("{0}{1} - {2}{3}", name, Convert.ToString(S7Addr, base_),
                                name, Convert.ToString(S7Addr + S7Count - 1, base_));
        }

        /// <summary>
        /// Uses the same width rules as CalcYASKAWACount, with widths taken from MELQN_REG_BITS.
        /// </summary>
        public void CalcMELQNCount()
        {
            string name = MELQN_REG_NAME[S7Reg];
            int bitsMELQN = MELQN_REG_BITS[S7Reg];
            int base_ = MELQN_REG_BASE[S7Reg];
            int bitsModbus = MODBUS_REG_BITS[ModbusReg];
            if (bitsMELQN == 16 && bitsModbus == 16)//16/16
            {
                S7Count = ModbusCount;
            }
            else if (bitsMELQN == 16 && bitsModbus == 1)//bit输出
            {
                S7Count = (ushort)((ModbusCount - 1) / 16 + 1);
            }
            else if (bitsMELQN == 1 && bitsModbus == 16)//bit输出
            {
                S7Count = (ushort)(ModbusCount * 16);
            }
            else//modbus位不足16位，和保持1对1 
            {
                S7Count = (ushort)ModbusCount;
            }
        }


        /// <summary>
        /// Unlike GetS7, the unit letter follows the Modbus width: word forms (DBW, MB, IB, QB) for
        /// 16-bit functions and bit forms for 1-bit functions. With a bit offset of 0 to 7, a
        /// single bit is shown and no range is printed.
        /// </summary>
        public string GetS7Slave()
        {
            if (S7Reg == 0)//db块
            {
                if (S7BitOffet >= 8)//位偏移 默认不填
                {
                    if (MODBUS_REG_BITS[ModbusReg] == 16)
                    {
                        // The end is S7Addr + S7Count - 1, so S7RegNum 5, S7Addr 10 and S7Count 4
                        // give "DB5.DBW10 - DBW13".
                        return string.Format("DB{0}.DBW{1} - DBW{2}", S7RegNum, S7Addr, S7Addr + S7Count - 1);
                    }
                    else
                    {
                        return string.Format("DB{0}.DBB{1}.0 - DBB{2}.0", S7RegNum, S7Addr, S7Addr + S7Count - 1);
                    }
                }
                else
                {
                    return string.Format("DB{0}.DBB{1}.{2}", S7RegNum, S7Addr, S7BitOffet);
                }
            }
            string name = "";
            if (S7Reg == 1)
            {
                if (MODBUS_REG_BITS[ModbusReg] == 16)
                {
                    name = "MB";
                }
                else
                {
                    name = "M";
                }
            }
            else if (S7Reg == 2)
            {
                if (MODBUS_REG_BITS[ModbusReg] == 16)
                {
                    name = "IB";
                }
                else
                {
                    name = "I";
                }
            }
            else if (S7Reg == 3)
            {
                if (MODBUS_REG_BITS[ModbusReg] == 16)
                {
                    name = "QB";
                }
                else
                {
                    name = "Q";
                }
            }
            else
            {
                return "";
            }
            if (S7BitOffet >= 8)
            {
                if (MODBUS_REG_BITS[ModbusReg] == 16)
                {
                    return string.Format("{0}{1} - {2}", name, S7Addr, S7Addr + S7Count - 1);
                }
                else
                {
                    // The end bit comes from ModbusCount, not S7Count: S7Addr 10, S7Count 2 and
                    // ModbusCount 12 give "M10.0 - 11.3", because 11 % 8 = 3.
                    return string.Format("{0}{1}.0 - {2}.{3}", name, S7Addr, S7Addr + S7Count - 1, (ModbusCount - 1) % 8);
                }

            }
            return string.Format("{0}{1}.{2}", name, S7Addr, S7BitOffet);
        }
        /// <summary>
        /// Always uses byte forms (DBB, MB, IB, QB), whatever the Modbus width. ignore_id only
        /// drops the "ID:n " prefix: S7Id 2, block 1, S7Addr 0 and S7Count 10 give "ID:2 DB1.DBB0 -
        /// DBB9".
        /// </summary>
        public string GetS7(bool ignore_id = false)
        {
            if (S7Reg == 0)//db块
            {
                if (S7BitOffet >= 8)//位偏移 默认不填
                {
                    if (!ignore_id)
                    {
                        return string.Format("ID:{0} DB{1}.DBB{2} - DBB{3}", S7Id, S7RegNum, S7Addr, S7Addr + S7Count - 1);
                    }
                    else
                    {
                        return string.Format("DB{0}.DBB{1} - DBB{2}", S7RegNum, S7Addr, S7Addr + S7Count - 1);
                    }
                }
                else
                {
                    if (!ignore_id)
                    {
                        return string.Format("ID:{0} DB{1}.DBB{2}.{3}", S7Id, S7RegNum, S7Addr, S7BitOffet);
                    }
                    else
                    {
                        return string.Format("DB{0}.DBB{1}.{2}", S7RegNum, S7Addr, S7BitOffet);
                    }
                }
            }
            string name = "";
            if (S7Reg == 1)
            {
                name = "MB";
            }
            else if (S7Reg == 2)
            {
                name = "IB";
            }
            else if (S7Reg == 3)
            {
                name = "QB";
            }
            else
            {
                return "";
            }
            if (S7BitOffet >= 8)
            {
                if (!ignore_id)
                {
                    return string.Format("ID:{0} {1}{2} - {3}", S7Id, name, S7Addr, S7Addr + S7Count - 1);
                }
                else
                {
                    return string.Format("{0}{1} - {2}", name, S7Addr, S7Addr + S7Count - 1);
                }
            }
            if (!ignore_id)
            {
                return string.Format("ID:{0} {1}{2}.{3}", S7Id, name, S7Addr, S7BitOffet);
            }
            else
            {
                return string.Format("{0}{1}.{2}", name, S7Addr, S7BitOffet);
            }
        }
        public string GetDiretction()
        {
            if (ModbusToS7 == 1)
            {
                return "<<";
            }
            return ">>";
        }
        /// <summary>
        /// Covers only the four read functions (ModbusReg 0 to 3) and returns an empty string for
        /// every other value. ModbusStart 100 with ModbusCount 10 gives
        /// "[03]HoldingRegister[100-109]".
        /// </summary>
        public string GetModbusSlave()
        {
            if (ModbusReg == 2)
            {
                return string.Format("[03]HoldingRegister[{0}-{1}]", ModbusStart, ModbusStart + ModbusCount - 1);
            }
            else if (ModbusReg == 3)
            {
                return string.Format("[04]InputRegister[{0}-{1}]", ModbusStart, ModbusStart + ModbusCount - 1);
            }
            string name = "";
            if (ModbusReg == 0)
            {
                name = "[01]CoilStatus";
            }
            else if (ModbusReg == 1)
            {
                name = "[02]DiscreteInput";
            }
            else
            {
                return "";
            }
            return string.Format("{0}[{1}-{2}]", name, ModbusStart, ModbusStart + ModbusCount - 1);
        }
        /// <summary>
        /// Covers all eight function indexes with the same labels as MODBUS_REG_NAME, prefixed by
        /// ModbusId. Any other ModbusReg returns an empty string.
        /// </summary>
        public string GetModbus()
        {
            if (ModbusReg == 2)
            {
                return string.Format("ID:{0} [03]HoldingRegister[{1}-{2}]", ModbusId, ModbusStart, ModbusStart + ModbusCount - 1);
            }
            else if (ModbusReg == 3)
            {
                return string.Format("ID:{0} [04]InputRegister[{1}-{2}]", ModbusId, ModbusStart, ModbusStart + ModbusCount - 1);
            }
            else if (ModbusReg == 5)
            {
                return string.Format("ID:{0} [06]SingleRegister[{1}-{2}]", ModbusId, ModbusStart, ModbusStart + ModbusCount - 1);
            }
            else if (ModbusReg == 7)
            {
                return string.Format("ID:{0} [16]MultiRegisters[{1}-{2}]", ModbusId, ModbusStart, ModbusStart + ModbusCount - 1);
            }
            string name = "";
            if (ModbusReg == 0)
            {
                name = "[01]CoilStatus";
            }
            else if (ModbusReg == 1)
            {
                name = "[02]DiscreteInput";
            }
            else if (ModbusReg == 4)
            {
                name = "[05]SingleCoil";
            }
            else if (ModbusReg == 6)
            {
                name = "[15]MultiCoils";
            }
            else
            {
                return "";
            }
            return string.Format("ID:{0} {1}[{2}-{3}]", ModbusId, name, ModbusStart, ModbusStart + ModbusCount - 1);
        }
        /// <summary>
        /// Writes a 20-byte record per item. Byte 0 is the 0x0B marker, then come S7Id, S7Reg,
        /// S7RegNum (2 bytes), S7Addr (3 bytes), S7Count (2), ModbusId, ModbusReg, ModbusStart (2),
        /// ModbusCount (2), ModbusToS7, the bit offset and Mode. Multi-byte values are
        /// little-endian. Byte 19 flags whether a 20-byte state record follows, so each item takes
        /// 20 or 40 bytes and the caller must size data for that. The method returns the position
        /// just past the last record and writes no terminator.
        /// </summary>
        public static int ToArray(byte[] data, int pos, List<S7ModbusItem> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                data[pos + 0] = 0x0B;
                data[pos + 1] = list[i].S7Id;
                data[pos + 2] = list[i].S7Reg;
                // This changes the caller's item, not just the output bytes.
                if (list[i].S7Reg != 0)
                {
                    list[i].S7RegNum = 0;
                }
                data[pos + 3] = (byte)(list[i].S7RegNum);
                data[pos + 4] = (byte)(list[i].S7RegNum >> 8);
                data[pos + 5] = (byte)(list[i].S7Addr);
                data[pos + 6] = (byte)(list[i].S7Addr >> 8);
                data[pos + 7] = (byte)(list[i].S7Addr >> 16);
                data[pos + 8] = (byte)(list[i].S7Count);
                data[pos + 9] = (byte)(list[i].S7Count >> 8);

                data[pos + 10] = list[i].ModbusId;
                data[pos + 11] = list[i].ModbusReg;
                data[pos + 12] = (byte)(list[i].ModbusStart);
                data[pos + 13] = (byte)(list[i].ModbusStart >> 8);
                data[pos + 14] = (byte)(list[i].ModbusCount);
                data[pos + 15] = (byte)(list[i].ModbusCount >> 8);
                data[pos + 16] = (byte)list[i].ModbusToS7;
                if (list[i].S7BitOffet >= 8)
                {
                    list[i].S7BitOffet = 0xff;
                }
                data[pos + 17] = (byte)list[i].S7BitOffet;
                data[pos + 18] = (byte)list[i].Mode;

                if (list[i].StateEnable == 1)
                {
                    data[pos + 19] = 0xDD;
                    // Moves to the state record, which starts with its own 0xDD byte. Only bytes 0
                    // to 7 of it are written; bytes 8 to 19 keep whatever the buffer held. The pos
                    // += 20 below then skips past it.
                    pos += 20;
                    data[pos + 0] = 0xDD;
                    data[pos + 1] = list[i].S7Id;
                    data[pos + 2] = list[i].StateReg;
                    // Same rule as S7RegNum: the block number is kept only when StateReg is 0.
                    if (list[i].StateReg != 0)
                    {
                        list[i].StateRegNum = 0;
                    }
                    data[pos + 3] = (byte)(list[i].StateRegNum);
                    data[pos + 4] = (byte)(list[i].StateRegNum >> 8);
                    data[pos + 5] = (byte)(list[i].StateAddr);
                    data[pos + 6] = (byte)(list[i].StateAddr >> 8);
                    data[pos + 7] = (byte)(list[i].StateAddr >> 16);
                }
                else
                {
                    data[pos + 19] = 0x00;
                }
                pos += 20;
            }
            return pos;
        }
        /// <summary>
        /// Parses records while the lead byte is 0x0B and appends them to the existing list without
        /// clearing it. There is no length check, so the buffer must hold a non-matching byte after
        /// the last record or the indexing runs past its end.
        /// </summary>
        public static int FromArray(byte[] data, int pos, ref List<S7ModbusItem> list)
        {
            while (data[pos] == 0x0B)
            {
                S7ModbusItem item = new S7ModbusItem();
                item.S7Id = data[pos + 1];
                item.S7Reg = data[pos + 2];
                item.S7RegNum = (ushort)((data[pos + 3] + (data[pos + 4] << 8)));
                item.S7Addr = (uint)((data[pos + 5] + (data[pos + 6] << 8)) + (data[pos + 7] << 16));
                item.S7Count = (ushort)((data[pos + 8]) + (data[pos + 9] << 8));

                item.ModbusId = data[pos + 10];
                item.ModbusReg = data[pos + 11];
                item.ModbusStart = (ushort)((data[pos + 12]) + (data[pos + 13] << 8));
                item.ModbusCount = (ushort)((data[pos + 14]) + (data[pos + 15] << 8));
                item.ModbusToS7 = data[pos + 16];
                item.S7BitOffet = (byte)data[pos + 17];
                item.Mode = (byte)data[pos + 18];

                // 0xdd in byte 19 means a state record follows: StateEnable becomes 1 and the next
                // 20 bytes are read as state fields, so each such item consumes 40 bytes in total.
                if (data[pos + 19] == 0xdd)//SateMonbus enable
                {
                    pos += 20;
                    item.StateEnable = 1;
                    item.StateReg = data[pos + 2];
                    item.StateRegNum = (ushort)((data[pos + 3] + (data[pos + 4] << 8)));
                    item.StateAddr = (uint)((data[pos + 5] + (data[pos + 6] << 8)) + (data[pos + 7] << 16));
                }
                pos += 20;
                list.Add(item);
            }
            return pos;
        }

        //从站
        public static int ToArraySlave(byte[] data, int pos, List<S7ModbusItem> list, byte flag = 0x0E)
        {
            // Writes one 20-byte record per item with the caller's flag as the lead byte. The IDs,
            // direction, Mode and byte 19 are written as 0 and the bit offset as 0xff, so no state
            // record ever follows. As in ToArray, S7RegNum is set to 0 on the list item when S7Reg
            // is not 0.
            for (int i = 0; i < list.Count; i++)
            {
                data[pos + 0] = flag;
                data[pos + 1] = 0x00;
                data[pos + 2] = list[i].S7Reg;
                if (list[i].S7Reg != 0)
                {
                    list[i].S7RegNum = 0;
                }
                data[pos + 3] = (byte)(list[i].S7RegNum);
                data[pos + 4] = (byte)(list[i].S7RegNum >> 8);
                data[pos + 5] = (byte)(list[i].S7Addr);
                data[pos + 6] = (byte)(list[i].S7Addr >> 8);
                data[pos + 7] = (byte)(list[i].S7Addr >> 16);
                data[pos + 8] = (byte)(list[i].S7Count);
                data[pos + 9] = (byte)(list[i].S7Count >> 8);

                data[pos + 10] = 0;
                data[pos + 11] = list[i].ModbusReg;
                data[pos + 12] = (byte)(list[i].ModbusStart);
                data[pos + 13] = (byte)(list[i].ModbusStart >> 8);
                data[pos + 14] = (byte)(list[i].ModbusCount);
                data[pos + 15] = (byte)(list[i].ModbusCount >> 8);
                data[pos + 16] = 0;
                data[pos + 17] = 0xff;
                data[pos + 18] = 0;
                data[pos + 19] = 0;
                pos += 20;
            }
            return pos;
        }

        /// <summary>
        /// Mirrors ToArraySlave and must be given the same flag. It reads only the area, block,
        /// address, count and Modbus range fields and sets the rest to the fixed values that
        /// ToArraySlave writes. StateEnable keeps its default of 0, and each record consumes
        /// exactly 20 bytes.
        /// </summary>
        public static int FromArraySlave(byte[] data, int pos, ref List<S7ModbusItem> list, byte flag = 0x0E)
        {
            while (data[pos] == flag)
            {
                S7ModbusItem item = new S7ModbusItem();
                item.S7Id = 0;
                item.S7Reg = data[pos + 2];
                item.S7RegNum = (ushort)((data[pos + 3] + (data[pos + 4] << 8)));
                item.S7Addr = (uint)((data[pos + 5] + (data[pos + 6] << 8)) + (data[pos + 7] << 16));
                item.S7Count = (ushort)((data[pos + 8]) + (data[pos + 9] << 8));

                item.ModbusId = 0;
                item.ModbusReg = data[pos + 11];
                item.ModbusStart = (ushort)((data[pos + 12]) + (data[pos + 13] << 8));
                item.ModbusCount = (ushort)((data[pos + 14]) + (data[pos + 15] << 8));
                item.ModbusToS7 = 0;
                item.S7BitOffet = 0xff;
                item.Mode = 0;
                pos += 20;
                list.Add(item);
            }
            return pos;
        }
    }
}
