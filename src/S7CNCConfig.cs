/*
 * Maps Modbus register ranges onto S7 PLC addresses for display, and converts a gateway's
 * configuration block and diagnostic block between byte arrays and typed fields. A modbusmapitem
 * holds a Modbus register kind, a start address and a read unit, plus a list of s7mapitem targets
 * whose parent points back to it. Both classes turn an offset into readable address text.
 * S7CNCConfig checks settings through write-only setter properties, SaveToArray packs the fields
 * into a buffer at the ConfigOffset positions, and ParseFromArray reads them back.
 * S7CNCDiacrisisInfo fills an existing instance from a status array, decoding baud-rate codes and
 * little-endian 32-bit counters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Text;

using PriveLix;

namespace PriveLix
{
    /// <summary>
    /// One Modbus register range and the S7 addresses it is mapped onto.
    /// </summary>
    public class modbusmapitem
    {
        /// <summary>
        /// Only Mdb_D and Mdb_M are formatted by the address methods; any other kind yields the
        /// unknown-register text.
        /// </summary>
        public modbusReg reg;
        /// <summary>
        /// Zero-based start register; ToPLCAddr turns it into one-based numbering.
        /// </summary>
        public ushort addr;
        public byte count;
        /// <summary>
        /// Unit code: 1 shows as Bit, 2 as Byte, 4 as Word, 6 as DWord, and 0 is also shown as
        /// Byte.
        /// </summary>
        public byte readunit;
        /// <summary>
        /// Codes 3, 5 and anything above 6 fall to the default and give an empty string; for
        /// example readunit 4 gives "Word".
        /// </summary>
        public string ToUnit()
        {
            switch (readunit)
            {
                case 0: return "Byte";
                case 1: return "Bit";
                case 2: return "Byte";
                case 4: return "Word";
                case 6: return "DWord";

                default: return "";
            }
        }
        /// <summary>
        /// Matching is case-insensitive because the text is upper-cased first. DEFAULT and BYTE
        /// both store 2, so ToUnit on the result reports "Byte". Text that is not recognised stores
        /// 0 and returns false.
        /// </summary>
        public bool SetUnit(string unit)
        {
            // A null unit throws here, before any field is changed.
            unit = unit.ToUpper();
            if (unit == "DEFAULT") readunit = 2;
            else if (unit == "BIT")
            {
                readunit = 1;
                readunit = 0;
                return false;
            }
            else if (unit == "BYTE") readunit = 2;
            else if (unit == "WORD") readunit = 4;
            else if (unit == "DWORD") readunit = 6;
            else
            {
                readunit = 0;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a prefix plus the decimal register number addr + offset. For example, Mdb_D with
        /// addr 100 and offset 3 gives "D[03]103". The sum is computed as int, so 65535 + 1 prints
        /// as 65536 instead of wrapping.
        /// </summary>
        public string ToRegAddr(byte offset)
        {
            //modbus映射的寄存器
            string regaddr = "";
            if(reg == modbusReg.Mdb_D)
            {
                regaddr = "D[03]" + (addr + offset).ToString();
            }
            else if(reg == modbusReg.Mdb_M)
            {
                regaddr = "M[01]" + (addr + offset).ToString();
            }    
            else
            {
                regaddr = "未知寄存器";
            }
            return regaddr;
        }

        /// <summary>
        /// One-based Modbus numbering: D registers start at 40001, so addr 0 with offset 0 gives
        /// "40001". M registers start at 1, so addr 5 with offset 2 gives "8".
        /// </summary>
        public string ToPLCAddr(byte offset)
        {
            string regaddr = "";
            if (reg == modbusReg.Mdb_D)
            {
                regaddr = (40001 + addr + offset).ToString();
            }
            else if (reg == modbusReg.Mdb_M)
            {
                regaddr = (1 + addr + offset).ToString();
            }
            else
            {
                regaddr = "未知寄存器";
            }
            return regaddr;
        }

        /// <summary>
        /// S7 targets for this range; each entry needs parent set to this item, or its address
        /// methods return an empty string.
        /// </summary>
        public List<s7mapitem> s7map = new List<s7mapitem>();
    }

    /// <summary>
    /// One S7 destination for part of a parent Modbus range, addressed either bitwise or as byte
    /// pairs.
    /// </summary>
    public class s7mapitem
    {
        /// <summary>
        /// When this is null, both ToRegAddr and ToString return an empty string; parent.reg
        /// decides between bit and byte formatting.
        /// </summary>
        public modbusmapitem parent;
        public s7Reg reg;
        /// <summary>
        /// Data block number, printed only in the S7_DB branches.
        /// </summary>
        public ushort regnum;
        /// <summary>
        /// S7 byte address; in bit mode it is combined with bit into a bit index of addr*8 + bit.
        /// </summary>
        public ushort addr;
        /// <summary>
        /// Number of Modbus registers this target spans; ToRegAddr compares offset with count - 1
        /// to find the last one.
        /// </summary>
        public byte modbusregcount;
        public byte bit;

        /// <summary>
        /// When set, the last register's text names a single byte instead of a byte pair.
        /// </summary>
        public bool oddByte;
        public bool lowHigh;

        /// <summary>
        /// With an M parent, offset counts bits: the bit index addr*8 + bit + offset is split into
        /// a byte and a bit. For example, S7_MB with addr 10, bit 6 and offset 3 gives 89, shown as
        /// "M11.1". With a D parent, each register covers two bytes starting at addr + offset*2.
        /// For example, addr 20 with offset 2 gives "MB24 - 25", or "MB24" for an odd last
        /// register.
        /// </summary>
        public string ToRegAddr(byte offset)
        {
            //表示第二字节
            string saddr = "";
            // modbusregcount - 1 is computed as int, so a count of 0 gives -1, which a byte offset
            // never matches; isSecondByte then stays false.
            bool isSecondByte = false;
            if(offset == modbusregcount-1)
            {
                isSecondByte = oddByte;
            }
            
            if(parent != null)
            {
                byte modbusAddrShift = 0;
                // This value is used only as a flag: 1 selects bit formatting and 8 selects
                // byte-pair formatting. Any other parent kind returns an empty string before the
                // switch.
                if (parent.reg == modbusReg.Mdb_D) modbusAddrShift = 8;
                else if (parent.reg == modbusReg.Mdb_M) modbusAddrShift = 1;
                else return "";
                // An s7Reg value with no case here leaves saddr empty.
                switch(this.reg)
                {
                    case s7Reg.S7_DB:
                        if(modbusAddrShift == 1)
                            saddr = string.Format("DB{0}.DBB{1}.{2}", regnum, (addr * 8 + offset + bit) / 8, (addr * 8 + offset + bit) % 8);
                        else
                        {
                            // Chooses between the single-byte form, such as "DB5.DBB24", and the
                            // range form, such as "DB5.DBB24 - DBB25 ", which ends with a space.
                            if(isSecondByte)
                                saddr = string.Format("DB{0}.DBB{1}", regnum, addr + offset * 2, addr + offset * 2 + 1);
                            else
                                saddr = string.Format("DB{0}.DBB{1} - DBB{2} ", regnum, addr + offset * 2, addr + offset * 2 + 1);
                        }
                        break;
                    case s7Reg.S7_MB:
                        if (modbusAddrShift == 1)
                            saddr = string.Format("M{0}.{1}", (addr * 8 + offset + bit) / 8, (addr * 8 + offset + bit) % 8);
                        else
                        {
                            if (isSecondByte)
                                saddr = string.Format("MB{0}", addr + offset * 2);
                            else
                                saddr = string.Format("MB{0} - {1}", addr + offset * 2, addr + offset * 2 + 1);
                        }
                        break;
                    case s7Reg.S7_I:
                        if (modbusAddrShift == 1)
                            saddr = string.Format("I{0}.{1}", (addr * 8 + offset + bit) / 8, (addr * 8 + offset + bit) % 8);
                        else
                        {
                            if (isSecondByte)
                                saddr = string.Format("I{0}", addr + offset * 2);
                            else
                                saddr = string.Format("I{0} - {1}", addr + offset * 2, addr + offset * 2 + 1);
                        }
                        break;
                    case s7Reg.S7_Q:
                        if (modbusAddrShift == 1)
                            saddr = string.Format("Q{0}.{1}", (addr * 8 + offset + bit) / 8, (addr * 8 + offset + bit) % 8);
                        else
                        {
                            if (isSecondByte)
                                saddr = string.Format("Q{0}", addr + offset * 2);
                            else
                                saddr = string.Format("Q{0} - {1}", addr + offset * 2, addr + offset * 2 + 1);
                        }
                        break;
                    
                }
            }
            return saddr;
        }

        /// <summary>
        /// Shows only the start of the target, with no offset applied. In bit mode that is byte and
        /// bit, as in "M10.6"; otherwise it is the start byte, as in "MB10" or "DB5.DBB20". The bit
        /// value is printed as stored, without a range check.
        /// </summary>
        public override string ToString()
        {
            //modbus映射的寄存器
            string saddr = "";
            if(parent != null)
            {
                byte modbusAddrShift = 0;
                if (parent.reg == modbusReg.Mdb_D) modbusAddrShift = 8;
                else if (parent.reg == modbusReg.Mdb_M) modbusAddrShift = 1;
                else return "";
                switch(this.reg)
                {
                    case s7Reg.S7_DB:
                        if(modbusAddrShift == 1)
                            saddr = string.Format("DB{0}.DBB{1}.{2}", regnum, addr, bit);
                        else
                            saddr = string.Format("DB{0}.DBB{1}", regnum, addr);
                        break;
                    case s7Reg.S7_MB:
                        if (modbusAddrShift == 1)
                            saddr = string.Format("M{0}.{1}", addr, bit);
                        else
                            saddr = string.Format("MB{0}", addr);
                        break;
                    case s7Reg.S7_I:
                        if (modbusAddrShift == 1)
                            saddr = string.Format("I{0}.{1}", addr, bit);
                        else
                            saddr = string.Format("I{0}", addr);
                        break;
                    case s7Reg.S7_Q:
                        if (modbusAddrShift == 1)
                            saddr = string.Format("Q{0}.{1}", addr, bit);
                        else
                            saddr = string.Format("Q{0}", addr);
                        break;
                    
                }
            }
            return saddr;
        }
    }
   
    public class S7CNCConfig
    {
        /// <summary>
        /// Byte positions in the configuration buffer. The three addresses take four bytes each at
        /// 0, 4 and 8; the device type takes two bytes, low byte first; the description fills bytes
        /// 20-51; and the ten map words fill bytes 64-83.
        /// </summary>
        public enum ConfigOffset: int
        {
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = 4,
            GATEWAY_ADDRESS = 8,
            DEVICE_TYPE = 12,
            X1_MASTER_ID = 14,
            TCP_PLC_ADDR = 15,
            DEV_MODE = 16,
            DEV_MAX_ID = 17,
            X1_BRATE = 18,
            X2_BRATE = 19,
            DEVICE_DESC = 20,
            MODBUS_MAP = 64,
            SLOT_SEL = 84,  //modbus槽选择
            MODBUS_MAP_OPEN = 85,
            ADDR_INTERT = 86,
            X1_PARITY=87, //X1校验位
            X1_STOP = 88,//X1停止位
            X1_DATABIT = 89, //X1数据位
            X2_PARITY = 90, //X2校验位
            X2_STOP = 91, //X2停止位
            X2_DATABIT = 92, //X2数据位
            X1_FLOW_CONTROL = 93, //X1流控
        }

        /// <summary>
        /// These serial and map settings have no checking setter; they are copied to and from the
        /// buffer unchanged.
        /// </summary>
        public byte Slot_Sel;
        public byte ModbusMapOpen;
        public byte X1_PARITY;
        public byte X1_STOP;
        public byte X1_DATABIT;
        public byte X2_PARITY;
        public byte X2_STOP;
        public byte X2_DATABIT;
        public byte X1_FLOW_CONTROL;

        #region IpToBytes
        public byte[] IpToBytes(string sip)
        {
            string[] strNumbers = sip.Split(new char[] { '.' });
            if (strNumbers.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] byteResult = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    byteResult[i] = Convert.ToByte(strNumbers[i]);
                }
                catch 
                {
                    throw new Exception("格式错误");
                }

            }
            return byteResult;
        }
        #endregion

        #region 设置服务器ip
        /// <summary>
        /// Kept as text; SaveToArray parses it again, so text assigned here directly that is not a
        /// dotted quad makes SaveToArray throw.
        /// </summary>
        public string IP = "";
        public string setIP
        {
            set
            {
                try
                {
                    byte[] tmpIPByte = IpToBytes(value);
                    if (tmpIPByte[0] == 0x00 || tmpIPByte[0] > 223)
                    {
                        throw new Exception("IP地址:第一位必须在 1 到 223之间");
                    }
                    IP = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("IP地址:" + ex.Message);
                }
            }
        }
        #endregion

        #region 设置子网掩码
        public string Mask = "";
        public string setMask
        {
            set
            {
                try
                {
                    byte[] tmpMaskByte = IpToBytes(value);
                    if (tmpMaskByte[0] == 0 && tmpMaskByte[1] == 0 && tmpMaskByte[2] == 0 && tmpMaskByte[3] == 0)
                    {
                        throw new Exception("子网掩码:输入错误");
                    }
                    Mask = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("子网掩码:" + ex.Message);
                }
            }
        }
        #endregion

        #region 设置默认网关
        public string Gate = "";
        /// <summary>
        /// Checks only that the text parses; the parsed bytes are discarded and the text is stored.
        /// </summary>
        public string setGate
        {
            set
            {
                try
                {
                    byte[] tmpGateByte = IpToBytes(value);
                    Gate = value;
                }
                catch (Exception ex)
                {
                    throw new Exception("默认网关:" + ex.Message);
                }
            }
        }
        #endregion

        #region 设置 modbus服务器  地址
        public byte X1_Master_Id = 0x00;
        /// <summary>
        /// Parses a decimal byte. Text that is not a number, or is above 255, throws inside the
        /// try; values from 127 to 255 take the else branch. All of these end with the same 0-126
        /// range message.
        /// </summary>
        public string setX1_Master_Id
        {
            set
            {
                try
                {
                    byte Params = Convert.ToByte(value);
                    if ((Params >= 0x00) && (Params <= 0x7E))
                    {
                        X1_Master_Id = Params;
                    }
                    else
                    {
                        throw new Exception("模块地址范围 0-126");
                    }
                }
                catch
                {
                    throw new Exception("模块地址范围 0-126");
                }
            }
        }
        #endregion 
        #region 设置 TCP通讯的S7 plc   地址
        public byte TCP_PLC_Addr = 0x02;
        /// <summary>
        /// Same parsing and 0-126 range as the master id; the default is 2.
        /// </summary>
        public string setTCP_PLC_Addr
        {
            set
            {
                try
                {
                    byte Params = Convert.ToByte(value);
                    if ((Params >= 0x00) && (Params <= 0x7E))
                    {
                        TCP_PLC_Addr = Params;
                    }
                    else
                    {
                        throw new Exception("S7tcp地址范围 0-126");
                    }
                }
                catch
                {
                    throw new Exception("S7tcp地址范围 0 -126");
                }
            }
        }
        #endregion
        #region 设置系统模式
        public byte X1_Device_Mode = 0x01;
        /// <summary>
        /// Takes a byte directly and accepts modes 0 to 3; any other value throws and the old value
        /// is kept.
        /// </summary>
        public byte setX1_Device_Mode
        {
            set
            {
                if ((value >= 0x00) && (value <= 0x03))
                {
                    X1_Device_Mode = value;
                }
                else
                {
                    throw new Exception("协议模式不支持");

                }
            }
        }
        #endregion
        #region 设置最高地址
        public byte Device_Max_Addr = 32;
        /// <summary>
        /// Accepts decimal text from 1 to 126; the default is 32.
        /// </summary>
        public string setDevice_Max_Addr
        {
            set
            {
                try
                {
                    byte Params = Convert.ToByte(value);
                    if ((Params >= 0x01) && (Params <= 0x7E))
                    {
                        Device_Max_Addr = Params;
                    }
                    else
                    {
                        throw new Exception("最高地址范围 1-126");
                    }
                }
                catch
                {
                    throw new Exception("最高地址范围 1-126");
                }
            }
        }

        /// <summary>
        /// Accepts 1 to 100 and is written to buffer byte 86 (ADDR_INTERT).
        /// </summary>
        public byte Addr_Interval = 10;
        public string setDevice_Addr_Interval
        {
            set
            {
                try
                {
                    byte Params = Convert.ToByte(value);
                    if ((Params >= 0x01) && (Params <= 100))
                    {
                        Addr_Interval = Params;
                    }
                    else
                    {
                        throw new Exception("地址间隔范围 1-100");
                    }
                }
                catch
                {
                    throw new Exception("地址间隔范围 1-100");
                }
            }
        }
        #endregion
        #region 设置串口波特率
        /// <summary>
        /// Accepts codes 0-8 or 0xFF. S7CNCDiacrisisInfo decodes codes 0-8 into bit rates and
        /// reports 0 for any other code.
        /// </summary>
        public byte X1_BRate = 0xFF;
        public byte setX1_BRate
        {
            set
            {
                if ((value >= 0x00 && value <= 8) || (value == 0xFF))
                {
                    X1_BRate = value;
                }
                else
                {
                    throw new Exception("X1波特率 9600-12M,0xFF ");
                }
            }
        }
        /// <summary>
        /// Same code range as X1_BRate.
        /// </summary>
        public byte X2_BRate = 0xFF;
        public byte setX2_BRate
        {
            set
            {
                if ((value >= 0x00 && value <= 8) || (value == 0xFF))
                {
                    X2_BRate = value;
                }
                else
                {
                    throw new Exception("X2波特率 9600-12M,0xFF ");
                }
            }
        }
        #endregion

        #region 设置设备类型
        /// <summary>
        /// Ten 16-bit map words, stored low byte first at buffer bytes 64-83.
        /// </summary>
        public ushort[] ModbusMap = new ushort[10];
        public UInt16 Device_Type;
        /// <summary>
        /// Needs exactly four characters, read as two decimal two-digit halves (high, then low).
        /// For example, "0305" becomes 3&lt;&lt;8 | 5 = 0x0305. Hex digits such as "1A00" fail,
        /// because Convert.ToByte parses decimal.
        /// </summary>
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
                    Device_Type = (ushort)(Convert.ToByte(value.Substring(0, 2)) << 8);
                    Device_Type |= Convert.ToByte(value.Substring(2, 2));
                }
                catch
                {
                    throw new Exception("设备类型错误");
                }
            }
        }
        #endregion
        #region 设置设备名称
        public string Device_Desc = "";
        /// <summary>
        /// The limit counts UTF-8 bytes, not characters, so it matches the 32-byte buffer field.
        /// For example, 11 CJK characters at three bytes each take 33 bytes and are rejected.
        /// </summary>
        public string setDevice_Desc
        {
            set
            {
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }
        #endregion
        /// <summary>
        /// Reads fixed positions up to byte 93, so the array must hold at least 94 bytes or
        /// indexing throws. Values are copied without the setter checks.
        /// </summary>
        public static S7CNCConfig ParseFromArray(byte[] arrayData)
        {
            S7CNCConfig info = new S7CNCConfig();
            // The three addresses are rebuilt as dotted-decimal text from four raw bytes each.
            info.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            info.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            info.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();
            // Low byte first: bytes 12 = 0x05 and 13 = 0x03 give 0x0305.
            info.Device_Type = (ushort)((arrayData[13] << 8) | arrayData[12]);
            info.X1_Master_Id = arrayData[14];
            info.TCP_PLC_Addr = arrayData[15];
            info.X1_Device_Mode = arrayData[16];
            info.Device_Max_Addr = arrayData[17];
            info.X1_BRate = arrayData[18];
            info.X2_BRate = arrayData[19];
            // Decodes all 32 bytes and then trims NUL characters from both ends, which removes the
            // zero padding written by SaveToArray.
            info.Device_Desc = Encoding.UTF8.GetString(arrayData, 20, 32).Trim('\0');
            info.Slot_Sel = arrayData[84];
            info.ModbusMapOpen = arrayData[85];
            info.Addr_Interval = arrayData[86];
            info.X1_DATABIT = arrayData[89];
            info.X1_PARITY = arrayData[87];
            info.X1_STOP = arrayData[88];
            info.X2_DATABIT = arrayData[92];
            info.X2_PARITY = arrayData[90];
            info.X2_STOP = arrayData[91];
            info.X1_FLOW_CONTROL = arrayData[93];

            info.ModbusMapOpen = arrayData[85];
            info.Addr_Interval = arrayData[86];
            for (int i = 0; i < 10; i++)
            {
                // Entry i comes from bytes 64+2i (low) and 65+2i (high); entry 9 ends at byte 83,
                // just before SLOT_SEL.
                info.ModbusMap[i] = (ushort)(arrayData[64 + 2 * i] | (arrayData[64 + 2 * i + 1] << 8));
            }

            return info;
        }

        /// <summary>
        /// Writes only the configuration positions, so other bytes of the caller's buffer keep
        /// their contents. A buffer shorter than 512 bytes throws before anything is written. If
        /// Mask or Gate fails to parse, the bytes written before it already hold the new values.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            if (arrayData.Length >= 512)
            {
                byte[] tmpChar = null;
                tmpChar = IpToBytes(IP);
                arrayData[0] = tmpChar[0];
                arrayData[1] = tmpChar[1];
                arrayData[2] = tmpChar[2];
                arrayData[3] = tmpChar[3];

                tmpChar = IpToBytes(Mask);
                arrayData[4] = tmpChar[0];
                arrayData[5] = tmpChar[1];
                arrayData[6] = tmpChar[2];
                arrayData[7] = tmpChar[3];

                tmpChar = IpToBytes(Gate);
                arrayData[8] = tmpChar[0];
                arrayData[9] = tmpChar[1];
                arrayData[10] = tmpChar[2];
                arrayData[11] = tmpChar[3];

                // Low byte first, matching what ParseFromArray reads back.
                arrayData[12] = (byte)Device_Type;
                arrayData[13] = (byte)(Device_Type >> 8);
                arrayData[14] = X1_Master_Id;
                arrayData[15] = TCP_PLC_Addr;
                arrayData[16] = X1_Device_Mode;
                arrayData[17] = Device_Max_Addr;
                arrayData[18] = X1_BRate;
                arrayData[19] = X2_BRate;
                
                arrayData[89] = X1_DATABIT;
                arrayData[87] = X1_PARITY;
                arrayData[88] = X1_STOP;

                arrayData[92] = X2_DATABIT;
                arrayData[90] = X2_PARITY;
                arrayData[91] = X2_STOP;

                arrayData[93] = X1_FLOW_CONTROL;

                
                // Copies at most 32 bytes and fills the rest of the field with zeros, so text
                // assigned directly that is longer than 32 bytes is cut off here.
                tmpChar = Encoding.UTF8.GetBytes(Device_Desc);
                for (int i = 0; i < 32; i++)
                {
                    if (i < tmpChar.Length)
                    {
                        arrayData[20 + i] = tmpChar[i];
                    }
                    else
                    {
                        arrayData[20 + i] = 0;   
                    }
                }
                arrayData[84] = Slot_Sel;
                // Each map word is written low byte first into bytes 64-83.
                for (int i = 0; i < 10; i++)
                {
                    arrayData[64 + 2 * i] = (byte)ModbusMap[i];
                    arrayData[64 + 2 * i + 1] = (byte)(ModbusMap[i] >> 8);
                }

                arrayData[85] = ModbusMapOpen;
                arrayData[86] = Addr_Interval;
                
            }
            else {

                throw new Exception("保存的数值长度不够");
            }
        }
    }

    public class S7CNCDiacrisisInfo
    {
        /// <summary>
        /// Per-station status read from the diagnostic block.
        /// </summary>
        public enum DeviceType
        {
            Unfound = 0x00,
            Slave = 1,
            Master = 2,
        }
        /// <summary>
        /// Byte positions in the diagnostic array. The station types fill bytes 9-135, one byte per
        /// station 0-126.
        /// </summary>
        public enum DiacrisisOffset:int
        {
            DeviceType = 9,
            X1BRate = 136,
            X2BRate = 137,
            X1Request = 138,
            X1Respose = 142,
            X2Request = 146,
            X2Respose = 150,
            TcpRequest = 154,
            TcpRespose = 158,
            ModbusRequest = 162,
            ModbusRespose = 166,
            RunningTime = 170,
            TcpCount = 174,
            S7Count = 175,
            ModbusCount = 176,
            X1BRateSel = 177,
            X2BRateSel = 178,
            DevModel = 179,
            BusStatus = 180,
            QueryAddr = 181,
            ConfigCount = 182,
            X1_FLOW_CONTROL = 183,
            X1ErrorCount = 184,
            X2ErrorCount = 188,
            TcpErrorCount = 192,
            ModbusErrorCount = 196,
            UnHandleCount = 200,
            X1_TypeName = 204,
        }
        /// <summary>
        /// Indexed by station number 0-126; entry i comes from byte 9 + i.
        /// </summary>
        public DeviceType[] mTypes = new DeviceType[127];
        public int X1BRate = 0;
        public int X2BRate = 0;
        public UInt32 X1Request = 0;
        public UInt32 X1Respose = 0;
        public UInt32 X2Request = 0;
        public UInt32 X2Respose = 0;
        public UInt32 TcpRequest = 0;
        public UInt32 TcpRespose = 0;
        public UInt32 ModbusRequest = 0;
        public UInt32 ModbusRespose = 0;
        public UInt32 RunningTime = 0;
        public UInt32 TcpCount = 0;
        public UInt32 ModbusCount = 0;
        public UInt32 S7Count = 0;
        public byte X1BRateSel = 0;
        public byte X2BRateSel = 0;
        public byte DevModel = 0;
        public byte BusStatus = 0;
        public byte QueryAddr = 0;
        public byte ConfigCount = 0;
        public UInt32 X1ErrorCount = 0;
        public UInt32 X2ErrorCount = 0;
        public UInt32 TcpErrorCount = 0;
        public UInt32 ModbusErrorCount = 0;
        public UInt32 UnHandleCount = 0;
        public string X1_TypeName = "";
        public byte X1_FLOW_CONTROL;
        /// <summary>
        /// Overwrites the fields of the caller's instance in place. The array must hold at least
        /// 220 bytes, because the type name ends at byte 219.
        /// </summary>
        public static void ParseFromArray(byte[] array,ref S7CNCDiacrisisInfo info)
        {
            for (int i = 0; i < 127; i++)
            {
                try
                {
                    // A cast from byte to enum does not check the value, so a byte of 7 is stored
                    // as (DeviceType)7 instead of reaching the catch.
                    info.mTypes[i] = (DeviceType)array[9 + i];
                }
                catch
                {
                    info.mTypes[i] = DeviceType.Unfound;
                }
            }
            // Turns a rate code into bits per second, for example 3 into 187500 and 8 into
            // 12000000; any other code gives 0.
            if (array[136] == 0)
            {
                info.X1BRate = 9600;
            }
            else if (array[136] == 1)
            {
                info.X1BRate = 19200;
            }
            else if (array[136] == 2)
            {
                info.X1BRate = 38400;
            }
            else if (array[136] == 3)
            {
                info.X1BRate = 187500;
            }
            else if (array[136] == 4)
            {
                info.X1BRate = 500000;
            }
            else if (array[136] == 5)
            {
                info.X1BRate = 1500000;
            }
            else if (array[136] == 6)
            {
                info.X1BRate = 3000000;
            }
            else if (array[136] == 7)
            {
                info.X1BRate = 6000000;
            }
            else if (array[136] == 8)
            {
                info.X1BRate = 12000000;
            }
            else info.X1BRate = 0;

            // Same code table as X1, applied to byte 137.
            if (array[137] == 0)
            {
                info.X2BRate = 9600;
            }
            else if (array[137] == 1)
            {
                info.X2BRate = 19200;
            }
            else if (array[137] == 2)
            {
                info.X2BRate = 38400;
            }
            else if (array[137] == 3)
            {
                info.X2BRate = 187500;
            }
            else if (array[137] == 4)
            {
                info.X2BRate = 500000;
            }
            else if (array[137] == 5)
            {
                info.X2BRate = 1500000;
            }
            else if (array[137] == 6)
            {
                info.X2BRate = 3000000;
            }
            else if (array[137] == 7)
            {
                info.X2BRate = 6000000;
            }
            else if (array[137] == 8)
            {
                info.X2BRate = 12000000;
            }
            else info.X2BRate = 0;

            // Assembles four bytes, low byte first; bytes 0x10, 0x27, 0, 0 give 10000. The shift
            // by 24 can produce a negative int, and the cast to uint keeps its bit pattern.
            info.X1Request = (uint)(array[138] | (array[139] << 8) | (array[140] << 16) | (array[141] << 24));
            info.X1Respose = (uint)(array[142] | (array[143] << 8) | (array[144] << 16) | (array[145] << 24));
            info.X2Request = (uint)(array[146] | (array[147] << 8) | (array[148] << 16) | (array[149] << 24));
            info.X2Respose = (uint)(array[150] | (array[151] << 8) | (array[152] << 16) | (array[153] << 24));
            info.TcpRequest = (uint)(array[154] | (array[155] << 8) | (array[156] << 16) | (array[157] << 24));
            info.TcpRespose = (uint)(array[158] | (array[159] << 8) | (array[160] << 16) | (array[161] << 24));
            info.ModbusRequest = (uint)(array[162] | (array[163] << 8) | (array[164] << 16) | (array[165] << 24));
            info.ModbusRespose = (uint)(array[166] | (array[167] << 8) | (array[168] << 16) | (array[169] << 24));
            info.RunningTime = (uint)(array[170] | (array[171] << 8) | (array[172] << 16) | (array[173] << 24));

            // These counters are single bytes widened to UInt32, so they range from 0 to 255.
            info.TcpCount = array[174];
            info.S7Count = array[175];
            info.ModbusCount = array[176];
            info.X1_FLOW_CONTROL = array[183];
            info.X1BRateSel = array[177];
            info.X2BRateSel = array[178];
            info.DevModel = array[179];
            info.BusStatus = array[180];
            info.QueryAddr = array[181];
            info.ConfigCount = array[182];
            // Decodes 16 ASCII bytes without trimming, so any NUL padding stays at the end of the
            // string.
            info.X1_TypeName = Encoding.ASCII.GetString(array, 204, 16);
            info.X1ErrorCount = (uint)(array[184] | (array[185] << 8) | (array[186] << 16) | (array[187] << 24));
            info.X2ErrorCount = (uint)(array[188] | (array[189] << 8) | (array[190] << 16) | (array[191] << 24));
            info.ModbusErrorCount = (uint)(array[196] | (array[197] << 8) | (array[198] << 16) | (array[199] << 24));

            info.TcpErrorCount = (uint)(array[192] | (array[193] << 8) | (array[194] << 16) | (array[195] << 24));
            info.UnHandleCount = (uint)(array[200] | (array[201] << 8) | (array[202] << 16) | (array[203] << 24));
        }
    }

}
