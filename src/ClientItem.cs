/*
 * Packs a list of S7 TCP and Modbus client connections, with their mapping items, into a flat byte
 * buffer of 20-byte records, and rebuilds the list from such a buffer. ToArray writes a header
 * record for each connection, then two records for each item: a main record and a 0xdd state
 * record. FromArray reads the records by their first byte and attaches each item to the most
 * recent connection of the matching kind. Multi-byte values are stored little-endian. S7toS7Item
 * can also format its two S7 areas and its transfer direction as display text.
 */
using System;
using System.Collections.Generic;

namespace PriveLix
{
	/// <summary>
	/// Base type of the items held in a connection's Items list. Its static ToArray/FromArray pair
	/// fixes the record layout, and the two must agree byte for byte.
	/// </summary>
	public class ClientItem
	{

		public ClientConnection Parent;

        /// <summary>
        /// Writes every connection in list starting at pos and returns the position just past the
        /// last record. No bounds are checked, so data needs 20 bytes per connection plus 40 per
        /// item from pos on; one S7 connection with two items takes 20 + 2*40 = 100 bytes. No end
        /// marker is written, so for FromArray to stop, the byte after the last record must not be
        /// one of its five tags.
        /// </summary>
        public static int ToArray(byte[] data, int pos, List<ClientConnection> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // S7 header layout: tag 0x0a, IP in bytes 1-4, port 5-6, local TSAP 7-8, remote
                // TSAP 9-10, timeout 11, interval 12-13, NetSel 14, and zero padding in 15-19.
                if (list[i] is S7TcpConnection)
                {
                    S7TcpConnection con = list[i] as S7TcpConnection;
                    data[pos + 0] = 0x0a;
                    data[pos + 1] = con.IP[0];
                    data[pos + 2] = con.IP[1];
                    data[pos + 3] = con.IP[2];
                    data[pos + 4] = con.IP[3];
                    // The port is written low byte first, so 102 (0x0066) becomes 0x66, 0x00.
                    data[pos + 5] = (byte)con.Port;
                    data[pos + 6] = (byte)(con.Port >> 8);
                    data[pos + 7] = con.LocalTSAP[0];
                    data[pos + 8] = con.LocalTSAP[1];
                    data[pos + 9] = con.RemoteTSAP[0];
                    data[pos + 10] = con.RemoteTSAP[1];
                    data[pos + 11] = con.Timeout;
                    // Only the low 16 bits of Interval are kept.
                    data[pos + 12] = (byte)con.Interval;
                    data[pos + 13] = (byte)(con.Interval >> 8);
					data[pos + 14] = con.NetSel;
                    data[pos + 15] = 0;
                    data[pos + 16] = 0;
                    data[pos + 17] = 0;
                    data[pos + 18] = 0;
                    data[pos + 19] = 0;
                }
                else if (list[i] is ModbusClientConnection)
                {
                    ModbusClientConnection con = list[i] as ModbusClientConnection;
                    // The Modbus header uses tag 12 (0x0c), the value FromArray tests for. It
                    // keeps the S7 layout, with TSAP bytes 7-10 written as zero; port 502 (0x01F6)
                    // goes out as 0xF6, 0x01.
                    data[pos + 0] = 12;
                    data[pos + 1] = con.IP[0];
                    data[pos + 2] = con.IP[1];
                    data[pos + 3] = con.IP[2];
                    data[pos + 4] = con.IP[3];
                    data[pos + 5] = (byte)con.Port;
                    data[pos + 6] = (byte)(con.Port >> 8);
                    data[pos + 7] = 0;
                    data[pos + 8] = 0;
                    data[pos + 9] = 0;
                    data[pos + 10] = 0;
                    data[pos + 11] = con.Timeout;
                    data[pos + 12] = (byte)con.Interval;
                    data[pos + 13] = (byte)(con.Interval >> 8);
					data[pos + 14] = con.NetSel;
                    data[pos + 15] = 0;
                    data[pos + 16] = 0;
                    data[pos + 17] = 0;
                    data[pos + 18] = 0;
                    data[pos + 19] = 0;
                }
                // Headers are a fixed 20 bytes, and item records start right after them.
                pos += 20;
                for (int j = 0; j < list[i].Items.Count; j++)
                {
                    if (list[i].Items[j] is S7toS7Item)
                    {
                        S7toS7Item item = list[i].Items[j] as S7toS7Item;

                        // Main S7-to-S7 record: tag 0xaa. The first area is in bytes 1-10 (id,
                        // area code, number, 24-bit address, count, bit offset), the second area
                        // in bytes 11-16, then direction, mode and the state flag.
                        data[pos + 0] = 0xaa;
                        data[pos + 1] = item.S7Id;
                        data[pos + 2] = item.S7Reg;
                        data[pos + 3] = (byte)item.S7RegNum;
                        data[pos + 4] = (byte)(item.S7RegNum >> 8);
                        // Addresses keep only 24 bits. An S7Addr of 0x012345 is written as 0x45,
                        // 0x23, 0x01, and any bits above 23 are dropped.
                        data[pos + 5] = (byte)item.S7Addr;
                        data[pos + 6] = (byte)(item.S7Addr >> 8);
                        data[pos + 7] = (byte)(item.S7Addr >> 16);
                        data[pos + 8] = (byte)item.S7Count;
                        data[pos + 9] = (byte)(item.S7Count >> 8);
                        data[pos + 10] = item.S7BitOffset;

                        data[pos + 11] = item.S7TcpReg;
                        data[pos + 12] = (byte)item.S7TcpRegNum;
                        data[pos + 13] = (byte)(item.S7TcpRegNum >> 8);
                        data[pos + 14] = (byte)(item.S7TcpAddr);
                        data[pos + 15] = (byte)(item.S7TcpAddr >> 8);
                        data[pos + 16] = (byte)(item.S7TcpAddr >> 16);
                        data[pos + 17] = item.S7TcpToS7;
                        data[pos + 18] = item.Mode;
                        // Byte 19 tells FromArray whether to read the state fields from the next
                        // record (0xdd) or to skip that record.
                        if (item.StateEnable == 1)
                        {
                            data[pos + 19] = 0xdd;
                        }
                        else
                        {
                            data[pos + 19] = 0;
                        }
                        pos += 20;

                        // The state record is written even when the state is disabled, so every
                        // item always takes 40 bytes. Only bytes 0-7 are set here, and the reader
                        // ignores everything past byte 7.
                        data[pos + 0] = 0xdd;
                        data[pos + 1] = item.S7Id;
                        data[pos + 2] = item.StateReg;
                        // A nonzero StateReg forces StateRegNum to 0 on the item itself, so the
                        // change remains after serialization. Only StateReg 0 keeps its number.
                        if (item.StateReg != 0)
                        {
                            item.StateRegNum = 0;
                        }
                        data[pos + 3] = (byte)item.StateRegNum;
                        data[pos + 4] = (byte)(item.StateRegNum >> 8);
                        data[pos + 5] = (byte)item.StateAddr;
                        data[pos + 6] = (byte)(item.StateAddr >> 8);
                        data[pos + 7] = (byte)(item.StateAddr >> 16);
                    }
                    else if (list[i].Items[j] is S7ModbusItem)
                    {
                        S7ModbusItem item = (list[i].Items[j] as S7ModbusItem);

                        // Main S7-to-Modbus record: tag 0xcc. The S7 area is in bytes 1-9, then
                        // the Modbus id, area code, start, count, direction, bit offset, mode and
                        // the state flag.
                        data[pos + 0] = 0xcc;
                        data[pos + 1] = item.S7Id;
                        data[pos + 2] = item.S7Reg;
                        // As with the state area, a nonzero S7Reg zeroes S7RegNum on the item
                        // before it is written.
                        if (item.S7Reg != 0)
                        {
                            item.S7RegNum = 0;
                        }
                        data[pos + 3] = (byte)item.S7RegNum;
                        data[pos + 4] = (byte)(item.S7RegNum >> 8);
                        data[pos + 5] = (byte)item.S7Addr;
                        data[pos + 6] = (byte)(item.S7Addr >> 8);
                        data[pos + 7] = (byte)(item.S7Addr >> 16);
                        data[pos + 8] = (byte)item.S7Count;
                        data[pos + 9] = (byte)(item.S7Count >> 8);

                        data[pos + 10] = item.ModbusId;

                        data[pos + 11] = item.ModbusReg;
                        data[pos + 12] = (byte)item.ModbusStart;
                        data[pos + 13] = (byte)(item.ModbusStart >> 8);
                        data[pos + 14] = (byte)item.ModbusCount;
                        data[pos + 15] = (byte)(item.ModbusCount >> 8);
                        data[pos + 16] = item.ModbusToS7;
                        // Offsets 8 and above are normalized to 0xff on the item and in the
                        // buffer. An offset of 3 stays 3, and 9 becomes 0xff.
                        if (item.S7BitOffet >= 8)
                        {
                            item.S7BitOffet = 0xff;
                        }
                        data[pos + 17] = item.S7BitOffet;
                        data[pos + 18] = item.Mode;
                        if (item.StateEnable == 1)
                        {
                            data[pos + 19] = 0xdd;
                        }
                        else
                        {
                            data[pos + 19] = 0;
                        }
                        pos += 20;

                        data[pos + 0] = 0xdd;
                        data[pos + 1] = item.S7Id;
                        data[pos + 2] = item.StateReg;
                        if (item.StateReg != 0)
                        {
                            item.StateRegNum = 0;
                        }
                        data[pos + 3] = (byte)item.StateRegNum;
                        data[pos + 4] = (byte)(item.StateRegNum >> 8);
                        data[pos + 5] = (byte)item.StateAddr;
                        data[pos + 6] = (byte)(item.StateAddr >> 8); 
                        data[pos + 7] = (byte)(item.StateAddr >> 16);
                        
                    }
                    // Steps past the 0xdd state record just written.
                    pos += 20;
                }
            }
            return pos;
        }

        /// <summary>
        /// Rebuilds list in place from the records starting at pos and returns the position of the
        /// first byte that is not a record tag. The list is cleared first, so its old contents are
        /// lost even if no records follow. Items go to the last connection of their own kind read
        /// so far, not to the last header overall. An 0xcc record therefore needs an earlier 0x0c
        /// record, and an 0xaa record an earlier 0x0a record.
        /// </summary>
        public static int FromArray(byte[] data, int pos, ref List<ClientConnection> list)
        {
            list.Clear();
            S7TcpConnection tcp = null;
            ModbusClientConnection modbusClient = null;
            // The loop ends at the first byte that is not one of the five tags. No count or length
            // is checked, so that byte must lie inside data.
            while (data[pos] == 0x0a || data[pos] == 0xaa || data[pos] == 0x0c || data[pos] == 0xcc || data[pos] == 0xdd)
            {
                if (data[pos] == 0x0c)
                {
                    modbusClient = new ModbusClientConnection();
                    list.Add(modbusClient);
                    modbusClient.IP[0] = data[pos + 1];
                    modbusClient.IP[1] = data[pos + 2];
                    modbusClient.IP[2] = data[pos + 3];
                    modbusClient.IP[3] = data[pos + 4];
                    // Little-endian: the bytes 0xF6, 0x01 give 0x01F6 = 502.
                    modbusClient.Port = (ushort)(data[pos + 5] | (data[pos + 6] << 8));
                    // Bytes 7-10 of a Modbus header carry nothing and are skipped.
                    modbusClient.Timeout = data[pos + 11];
                    modbusClient.Interval = (ushort)(data[pos + 12] | (data[pos + 13] << 8));
                    modbusClient.NetSel = data[pos + 14];

                    
                    pos += 20;
                }
                else if (data[pos] == 0xcc)
                {
                    S7ModbusItem item = new S7ModbusItem();
                    item.S7Id = data[pos + 1];
                    item.S7Reg = data[pos + 2];
                    item.S7RegNum = (ushort)(data[pos + 3] | (data[pos + 4] << 8));
                    item.S7Addr = (uint)(data[pos + 5] | (data[pos + 6] << 8) | (data[pos + 7] << 16));
                    item.S7Count = (ushort)(data[pos + 8] | (data[pos + 9] << 8));

                    item.ModbusId = data[pos + 10];

                    item.ModbusReg = data[pos + 11];
                    item.ModbusStart = (ushort)(data[pos + 12] | (data[pos + 13] << 8));
                    item.ModbusCount = (ushort)(data[pos + 14] | (data[pos + 15] << 8));
                    item.ModbusToS7 = data[pos + 16];
                    // The value is taken as stored; ToArray has already mapped offsets of 8 and
                    // above to 0xff.
                    item.S7BitOffet = data[pos + 17];
                    item.Mode = data[pos + 18];
                    // With the flag set, pos moves onto the state record and its bytes 2-7 are
                    // read; the S7Id copy in byte 1 is ignored. The following pos += 20 then steps
                    // past that state record.
                    if (data[pos + 19] == 0xdd)
                    {
                        pos += 20;
                        item.StateEnable = 1;
                        item.StateReg = data[pos + 2];
                        item.StateRegNum = (ushort)(data[pos + 3] | (data[pos + 4] << 8));
                        item.StateAddr = (uint)(data[pos + 5] | (data[pos + 6] << 8) | (data[pos + 7] << 16)); 
                    }
                    // Without the flag, this leaves pos on the state record, and the 0xdd branch
                    // below skips it.
                    pos += 20;
                    // Appended to the most recently read Modbus connection.
                    modbusClient.Items.Add(item);
                    

                }
                else if (data[pos] == 0x0a)
                {
                    tcp = new S7TcpConnection();
                    list.Add(tcp);
                    tcp.IP[0] = data[pos + 1];
                    tcp.IP[1] = data[pos + 2];
                    tcp.IP[2] = data[pos + 3];
                    tcp.IP[3] = data[pos + 4];
                    tcp.Port = (ushort)(data[pos + 5] | (data[pos + 6] << 8));
                    tcp.LocalTSAP[0] = data[pos + 7];
                    tcp.LocalTSAP[1] = data[pos + 8];
                    tcp.RemoteTSAP[0] = data[pos + 9];
                    tcp.RemoteTSAP[1] = data[pos + 10];
                    tcp.Timeout = data[pos + 11];
                    tcp.Interval = (ushort)(data[pos + 12] | (data[pos + 13] << 8));
                    tcp.NetSel = data[pos + 14];

                    
                    pos += 20;
                }
                else if (data[pos] == 0xaa)
                {
                    S7toS7Item item = new S7toS7Item();
                    item.S7Id = data[pos + 1];
                    item.S7Reg = data[pos + 2];
                    item.S7RegNum = (ushort)(data[pos + 3] | (data[pos + 4] << 8));
                    item.S7Addr = (uint)(data[pos + 5] | (data[pos + 6] << 8) | (data[pos + 7] << 16));
                    item.S7Count = (ushort)(data[pos + 8] | (data[pos + 9] << 8));
                    item.S7BitOffset = data[pos + 10];

                    item.S7TcpReg = data[pos + 11];
                    item.S7TcpRegNum = (ushort)(data[pos + 12] | (data[pos + 13] << 8));
                    // The second area's address sits in bytes 14-16, after its 16-bit number in
                    // bytes 12-13.
                    item.S7TcpAddr = (uint)(data[pos + 14] | (data[pos + 15] << 8) | (data[pos + 16] << 16));
                    item.S7TcpToS7 = data[pos + 17];
                    item.Mode = data[pos + 18];
                    if (data[pos + 19] == 0xdd)
                    {
                        pos += 20;
                        item.StateEnable = 1;
                        item.StateReg = data[pos + 2];
                        item.StateRegNum = (ushort)(data[pos + 3] | (data[pos + 4] << 8));
                        item.StateAddr = (uint)(data[pos + 5] | (data[pos + 6] << 8) | (data[pos + 7] << 16));
                    }
                    pos += 20;
                    // Appended to the most recently read S7 TCP connection.
                    tcp.Items.Add(item);
                }
                else if (data[pos] == 0xdd)
                {
                    // A state record not consumed by its item is skipped whole, and its contents
                    // are ignored.
                    pos += 20;
                }
    
            }
            
            return pos;
        }

	}

	/// <summary>
	/// Maps an area of one S7 device to an area reached over an S7 TCP connection. Both areas use
	/// the same S7Count and S7BitOffset.
	/// </summary>
	public class S7toS7Item : ClientItem
	{
        public byte S7Id = 0x02;
        public byte S7Reg;
        /// <summary>
        /// The display methods show this number only when S7Reg is 0, the "DB" case.
        /// </summary>
        public UInt16 S7RegNum = 1;
        public UInt32 S7Addr;
        public UInt16 S7TcpRegNum = 1;
        /// <summary>
        /// 0xff means a byte range rather than a single bit. Otherwise the high nibble is the bit
        /// on the first area and the low nibble the bit on the second; 0x35 gives bit 3 and bit 5.
        /// </summary>
        public byte S7BitOffset = 0xff;
        public byte Mode = 1;
        public UInt16 S7Count = 2;
        public byte S7TcpToS7;

        /// <summary>
        /// ToArray flags the state record as in use only when this is 1, and FromArray sets it to 1
        /// when it finds that flag.
        /// </summary>
        public byte StateEnable;
        public byte StateReg;
        public UInt16 StateRegNum = 1;
        public UInt32 StateAddr;

        public byte S7TcpReg;
        public uint S7TcpAddr;

        /// <summary>
        /// Formats the first area with a "Tcp" prefix. S7Reg codes 0-3 select DB, MB, IB or QB, and
        /// any other code returns an empty string. S7Id is passed, but no format uses placeholder
        /// {0}.
        /// </summary>
        public string GetS7I()
        {
            string str = "";
            if (S7Reg == 0)
            {
                str = "DB";
            }
            else if (S7Reg == 1)
            {
                str = "MB";
            }
            else if (S7Reg == 2)
            {
                str = "IB";
            }
            else if (S7Reg == 3)
            {
                str = "QB";
            }
            else
            {
                return "";
            }
            if (S7BitOffset != 0xff)
            {
                if (S7Reg == 0)
                {
                    // The DB form repeats the prefix: S7RegNum 5, S7Addr 10 and S7BitOffset 0x30
                    // give "Tcp DB5.DBB10.3", with the bit taken from the high nibble.
                    return string.Format("Tcp {1}{2}.{3}B{4}.{5}", S7Id, str, S7RegNum, str, S7Addr, (S7BitOffset >> 4));
                }
                else
                {
                    return string.Format("Tcp {1}{2}.{3}", S7Id,str, S7Addr, (S7BitOffset >> 4));
                }
            }
            else
            {
                if (S7Reg == 0)
                {
                    return string.Format("Tcp {1}{2}.{3}B{4} - {5}", S7Id,str, S7RegNum, str, S7Addr, S7Addr + S7Count - 1);
                }
                else
                {
                    // The range runs from S7Addr to S7Addr + S7Count - 1, so S7Reg 1, S7Addr 10
                    // and S7Count 4 give "Tcp MB10 - 13".
                    return string.Format("Tcp {1}{2} - {3}", S7Id,str, S7Addr, S7Addr + S7Count - 1);
                }
            }
        }
        /// <summary>
        /// Same text as GetS7I, but prefixed with "X1 ID:" and S7Id. The defaults (id 2, DB, number
        /// 1, address 0, count 2, no bit) give "X1 ID:2 DB1.DBB0 - 1".
        /// </summary>
        public string GetS7()
        {
            string str = "";
            if (S7Reg == 0)
            {
                str = "DB";
            }
            else if (S7Reg == 1)
            {
                str = "MB";
            }
            else if (S7Reg == 2)
            {
                str = "IB";
            }
            else if (S7Reg == 3)
            {
                str = "QB";
            }
            else
            {
                return "";
            }
            if (S7BitOffset != 0xff)
            {
                if (S7Reg == 0)
                {
                    return string.Format("X1 ID:{0} {1}{2}.{3}B{4}.{5}", S7Id, str, S7RegNum, str, S7Addr, (S7BitOffset >> 4));
                }
                else
                {
                    return string.Format("X1 ID:{0} {1}{2}.{3}", S7Id, str, S7Addr, (S7BitOffset >> 4));
                }
            }
            else
            {
                if (S7Reg == 0)
                {
                    return string.Format("X1 ID:{0} {1}{2}.{3}B{4} - {5}", S7Id, str, S7RegNum, str, S7Addr, S7Addr + S7Count - 1);
                }
                else
                {
                    return string.Format("X1 ID:{0} {1}{2} - {3}", S7Id, str, S7Addr, S7Addr + S7Count - 1);
                }
            }
        }
        /// <summary>
        /// S7TcpToS7 equal to 1 shows "&lt;&lt;", and any other value shows "&gt;&gt;".
        /// </summary>
        public string GetDiretction()
        {
            if (S7TcpToS7 == 1)
            {
                return "<<";
            }
            return ">>";
        }
        /// <summary>
        /// Formats the second area from S7TcpReg, S7TcpRegNum and S7TcpAddr, using the low nibble
        /// of S7BitOffset and the shared S7Count. S7TcpReg 0, number 1, address 20 and offset 0x35
        /// give "Tcp DB1.DBB20.5".
        /// </summary>
        public string GetS7II()
        {
            string str = "";
            if (S7TcpReg == 0)
            {
                str = "DB";
            }
            else if (S7TcpReg == 1)
            {
                str = "MB";
            }
            else if (S7TcpReg == 2)
            {
                str = "IB";
            }
            else if (S7TcpReg == 3)
            {
                str = "QB";
            }
            else
            {
                return "";
            }
            if (S7BitOffset != 0xff)
            {
                if (S7TcpReg == 0)
                {
                    return string.Format("Tcp {0}{1}.{2}B{3}.{4}", str, S7TcpRegNum, str, S7TcpAddr, (S7BitOffset & 0x0f));
                }
                else
                {
                    return string.Format("Tcp {0}{1}.{2}", str, S7TcpAddr, (S7BitOffset & 0x0f));
                }
            }
            else
            {
                if (S7TcpReg == 0)
                {
                    return string.Format("Tcp {0}{1}.{2}B{3} - {4}", str, S7TcpRegNum, str, S7TcpAddr, S7TcpAddr + S7Count - 1);
                }
                else
                {
                    return string.Format("Tcp {0}{1} - {2}", str, S7TcpAddr, S7TcpAddr + S7Count - 1);
                }
            }
        }

	}
}
