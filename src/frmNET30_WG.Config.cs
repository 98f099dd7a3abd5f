/*
 * Handles the configuration side of a WinForms form that talks to a device. It packs the on-screen
 * settings into byte buffers, downloads them to the module or saves them to a file with an 8-byte
 * header, and loads them back from a file. It also builds address strings for display, converts
 * Modbus items to and from 8-byte slots, and drives a Modbus test session. Two lists of
 * ModbusMqttItem are edited so that each stays aligned, position by position, with its list view.
 * All of this shares form state: mConfigBytes, mMapConfig, the item lists, and the tag-sync
 * counter cmd_read_tag_read. SaveConfigToArray must succeed before WriteConfig runs or before the
 * buffer is written to disk.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace PriveLix
{
    public partial class frmNET30_WG : MainBaseEx
    {

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called from Dispose(), not from a
            // finalizer; the base class still gets the call in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a display range for an S7 mapping from its area, start byte/bit and the Modbus
        /// register count of its parent. Word (Mdb_D) parents give byte ranges of two bytes per
        /// register. Bit (Mdb_M) parents give bit ranges. Any other area/parent pairing falls
        /// through to "未识别".
        /// </summary>
        String S7ToReg(s7mapitem item)
        {
            bool oddByte = item.oddByte;
            switch (item.reg)
            {
                case s7Reg.S7_DB:
                {
                    if (item.parent.reg == modbusReg.Mdb_D)
                    {
                        // Example: regnum 5, addr 10, 3 registers, oddByte false gives
                        // "DB5.DBB10-15" (10+3*2-1); with oddByte true the end byte drops to 14.
                        return String.Format("DB{0}.DBB{1}-{2}", item.regnum, item.addr, item.addr + item.modbusregcount * 2 - 1 - (oddByte ? 1 : 0));
                    }
                    else if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            // A bit value above 8 omits the ".bit" suffix, so only the byte is
                            // shown.
                            return String.Format("DB{0}.DBB{1}{2}", item.regnum, item.addr, item.bit > 8 ? "" : "." + item.bit.ToString());
                        }
                        // The end is found by turning the start into an absolute bit index and
                        // adding count-1. Example: addr 2, bit 3, 10 bits gives 2*8+3+9 = 28, so
                        // the end is 28/8 = 3, 28%8 = 4, printing "DBn.DBB2.3-3.4".
                        return String.Format("DB{0}.DBB{1}{2}-{3}.{4}", item.regnum, item.addr, item.bit > 8 ? "" : "." + item.bit.ToString(), (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                    }
                    break;
                }
                case s7Reg.S7_MB:
                {
                    if (item.parent.reg == modbusReg.Mdb_D)
                    {
                        // Same byte-range rule as the DB case, without a block number: addr 4, 2
                        // registers gives "MB4-7".
                        return String.Format("MB{0}-{1}", item.addr, item.addr + item.modbusregcount * 2 - 1 - (oddByte ? 1 : 0));
                    }
                    else if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            return String.Format("MB{0}{1}", item.addr, item.bit > 8 ? "" : "." + item.bit.ToString());
                        }
                        return String.Format("MB{0}{1}-{2}.{3}", item.addr, item.bit > 8 ? "" : "." + item.bit.ToString(), (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                    }
                    break;
                }
                // Input and output areas are formatted only for bit (Mdb_M) parents; a word parent
                // falls through to the unrecognized result.
                case s7Reg.S7_I:
                {
                    if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            return String.Format("I{0}{1}", item.addr, item.bit > 8 ? "" : "." + item.bit.ToString());
                        }
                        return String.Format("I{0}{1}-{2}.{3}", item.addr, item.bit > 8 ? "" : "." + item.bit.ToString(), (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                    }
                    break;
                }
                case s7Reg.S7_Q:
                {
                    if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            return String.Format("Q{0}{1}", item.addr, item.bit > 8 ? "" : "." + item.bit.ToString());
                        }
                        return String.Format("Q{0}{1}-{2}.{3}", item.addr, item.bit > 8 ? "" : "." + item.bit.ToString(), (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                    }
                    break;
                }

                }
                return "未识别";
            }
        /// <summary>
        /// Returns the label used for a Modbus register type in the lists. Types other than D and M
        /// give "未知".
        /// </summary>
        string ModbusToReg(modbusReg reg)
        {
            switch (reg)
            {
                case modbusReg.Mdb_D:
                    return "D[03]";
                case modbusReg.Mdb_M:
                    return "M[01]";
                default:
                    return "未知";
            }
        }
        private void button6_Click(object sender, EventArgs e)
        {

            // Configuration reads are refused while a Wi-Fi hotspot scan is running.
            if (IsScanWifi)
            {
                MessageBox.Show("正在扫描热点，请稍候再试");
                return;
            }
            GetGeranlInfo();

        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (IsScanWifi)
            {
                MessageBox.Show("正在扫描热点，请稍候再试");
                return;
            }
            GetGonfig();
        }

     

        /// <summary>
        /// Opens the firmware download window, non-modal, handing it the module's current IP
        /// address.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            DownloadFireward ff = new DownloadFireward();
            ff.mIPAddress = mIPAddress;
            ff.Show();

        }
        /// <summary>
        /// Rebuilds the point-map buffer from the UI and stamps the tail of mConfigBytes. It
        /// returns false, after showing the exception message, if either step throws. Callers use
        /// the result to decide whether to go on to download or file save.
        /// </summary>
        bool SaveConfigToArray()
        {

                TagConfigList.Clear();
               
                // Both Modbus/MQTT lists are emptied before UpdateConfigToArray runs, so the lists
                // are encoded as they stand after that call.
                mModbusMqttItems.Clear();
                mModbusMqttItems2.Clear();
               
                if (TagConfigList.Count > 1000)
                {
                    MessageBox.Show("便签数量超过1000");
                    return false;
                }
                try
                {

                    UpdateConfigToArray(tabControl1);

                    {
                        // Bytes the encoder does not write keep the 0xff fill. mMapConfig must
                        // hold at least 1024 bytes; a shorter array throws here and is reported by
                        // the catch.
                        for (int i = 0; i < 1024; i++)
                        {
                            mMapConfig[i] = 0xff;
                        }
                        // ToArray returns the encoded length, which may exceed the 1024 passed as
                        // capacity.
                        mMapConfigLen = ModbusMqttItem.ToArray(mMapConfig, 1024, mModbusMqttItems, mModbusMqttItems2);

                        // When the encoded length exceeds 1024, bytes 0–3 get a fixed four-byte
                        // marker and bytes 4–7 the length, little-endian. Example: 1500 (0x05DC)
                        // is stored as DC 05 00 00.
                        if (mMapConfigLen > 1024)
                        {
                            mMapConfig[0] = 0xde;
                            mMapConfig[1] = 0x12;
                            mMapConfig[2] = 0x39;
                            mMapConfig[3] = 0xea;

                            mMapConfig[4] = (byte)(mMapConfigLen);
                            mMapConfig[5] = (byte)((mMapConfigLen) >> 8);
                            mMapConfig[6] = (byte)((mMapConfigLen) >> 16);
                            mMapConfig[7] = (byte)((mMapConfigLen) >> 24);
                        }

                    }
                }
                catch (System.Exception e)
                {
                    MessageBox.Show(e.Message);
                    return false;
                }
                try
                {
                    // The last four bytes of mConfigBytes are set to 0xce on every successful
                    // save. An array shorter than four bytes throws and the method returns false.
                    mConfigBytes[mConfigBytes.Length - 1] = 0xce;
                    mConfigBytes[mConfigBytes.Length - 2] = 0xce;
                    mConfigBytes[mConfigBytes.Length - 3] = 0xce;
                    mConfigBytes[mConfigBytes.Length - 4] = 0xce;
                }
                catch (System.Exception e)
                {
                    MessageBox.Show(e.Message);
                    return false;
                }
            
            return true;
        }
        private void button2_Click(object sender, EventArgs e)
        {
            if (IsScanWifi)
            {
                MessageBox.Show("正在扫描热点，请稍候再试");
                return;
            }
            // The buffers are rebuilt before the confirmation prompt, so a failed build never
            // reaches WriteConfig.
            if (!SaveConfigToArray())
            {
                return;
            }

            if (MessageBox.Show("确定要下载配置?", "下载配置确认", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {

                WriteConfig();

            }

        }

        /// <summary>
        /// Fills columns 1–4 of an existing row from a Modbus item. The row must already have at
        /// least five subitems, and column 0 is left untouched.
        /// </summary>
        void ModbusItemToView(ListViewItem item, ModbusItem mitem)
        {
            item.SubItems[1].Text = mitem.salve.ToString();
            item.SubItems[2].Text = mitem.code.ToString("00");
            item.SubItems[3].Text = mitem.toRegAddr();
            item.SubItems[4].Text = mitem.toPlcAddr();
      
        }

        void ModbusItemsToView(List<ModbusItem> modbusitems)
        {

        }
        /// <summary>
        /// Decodes up to 32 slots of 8 bytes each: 0x5a marker, function code, address (low byte
        /// first), count (low byte first), bit width, and station. Decoding stops at the first slot
        /// whose marker is not 0x5a. Example: 5A 03 10 00 02 00 10 01 gives code 3, addr 16, count
        /// 2, bits 16, station 1. The buffer needs 256 bytes unless an earlier slot ends the scan.
        /// </summary>
        void ToModbusItems(byte[] buffer, List<ModbusItem> modbusitems)
        {
            modbusitems.Clear();
            for (int i = 0; i < 32; i++)
            {
                if (buffer[i * 8] != 0x5a)
                {
                    break;
                }
                ModbusItem item = new ModbusItem();
                item.code = buffer[i * 8 + 1];
                item.addr = (ushort)(buffer[i * 8 + 2] | (buffer[i * 8 + 3]) << 8);
                item.count = (ushort)(buffer[i * 8 + 4] | (buffer[i * 8 + 5]) << 8);
                item.bits = buffer[i * 8 + 6];
                item.salve = buffer[i * 8 + 7];
                modbusitems.Add(item);
            }
        }
        /// <summary>
        /// Encodes the list into the same 32 × 8-byte layout that ToModbusItems reads. Items past
        /// the 32nd are not written.
        /// </summary>
        void ToModbusBuffer(byte[] buffer, List<ModbusItem> modbusitems)
        {
            for (int i = 0; i < 32; i++)
            {
                if (i < modbusitems.Count)
                {
                    buffer[i * 8] = 0x5a;
                    buffer[i*8+1] = modbusitems[i].code;
                    buffer[i * 8 + 2] = (byte)(modbusitems[i].addr);
                    buffer[i * 8 + 3] = (byte)((modbusitems[i].addr) >> 8);
                    buffer[i * 8 + 4] = (byte)(modbusitems[i].count);
                    buffer[i * 8 + 5] = (byte)((modbusitems[i].count) >> 8);
                   
                    // The bit width is derived from the function code, not taken from the item:
                    // codes 3 and 4 get 16, every other code gets 1. The value is also written
                    // back into the list's item.
                    if (modbusitems[i].code == 0x04 || modbusitems[i].code == 0x03)
                    {
                        modbusitems[i].bits = 16;
                    }
                    else
                    {
                        modbusitems[i].bits = 1;
                    }
                    buffer[i * 8 + 6] = modbusitems[i].bits;
                    buffer[i * 8 + 7] = modbusitems[i].salve;


                }
                else
                {
                    // Unused slots get only the 0xff marker byte; their other seven bytes keep
                    // whatever the buffer held, and the 0xff stops decoding in ToModbusItems.
                    buffer[i * 8] = 0xff;
                }
            }
        }
        private void button4_Click(object sender, EventArgs e)
        {
            textBox1.Clear();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // The module restart runs only after the user confirms.
            if (MessageBox.Show("确定要重启模块?", "重启确认", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                Reset();
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {

            DiacrisisReset();
            

        }

        /// <summary>
        /// Empty handlers such as this one do nothing. Any event subscription that names one must
        /// be removed along with it, or the form no longer compiles.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void cfg_X1Brate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void label61_Click(object sender, EventArgs e)
        {

        }

        private void cfg_FX_TypeAuto_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cfg_FX_TypeHand_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void dia_Modbuscounts_Click(object sender, EventArgs e)
        {

        }

        private void dia_X1Respose_Click(object sender, EventArgs e)
        {

        }

        private void label13_Click(object sender, EventArgs e)
        {

        }

        private void cfg_FX_X1BrateHand_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void label17_Click(object sender, EventArgs e)
        {

        }

        private void label15_Click(object sender, EventArgs e)
        {

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void label25_Click(object sender, EventArgs e)
        {

        }

        private void label22_Click(object sender, EventArgs e)
        {

        }

        private void cfg_CP_X1Databit_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void label21_Click(object sender, EventArgs e)
        {

        }

        private void cfg_CP_X1Paritybit_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void label66_Click(object sender, EventArgs e)
        {

        }

        private void dia_X1_delta_Click(object sender, EventArgs e)
        {

        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        private void dia_Tcpcounts_Click(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts a Modbus test poll. Combo index 0 selects function code 0x01 and index 1 selects
        /// 0x03; anything else is rejected before any field is set.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex == 0)
            {
                mTest.mFC = 0x01;
            }
            else if (comboBox1.SelectedIndex == 1)
            {
                mTest.mFC = 0x03;
            }
            else
            {
                MessageBox.Show("功能码无效");
                return;
            }
            // Convert throws on non-numeric or out-of-range text, which is caught and reported.
            // Fields assigned before the failing conversion keep their new values, but Start is
            // not called.
            try
            {
                mTest.mIPAddress = textBox2.Text;
                mTest.mStart = Convert.ToUInt16(textBox4.Text);
                mTest.mCount = Convert.ToUInt16(textBox5.Text);
                mTest.mAddr = Convert.ToByte(textBox3.Text);
                // The count is capped at 110, and the capped value is shown back in the textbox so
                // the user sees what was actually requested.
                if (mTest.mCount > 110)
                {
                    mTest.mCount = 110;
                    textBox5.Text = mTest.mCount.ToString();
                }
                mTest.Start();
            }
            catch
            {
                MessageBox.Show("输入参数错误");
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            mTest.Stop();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            mTest.SendContinue();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            mTest.Reset();
        }

        private void label39_Click(object sender, EventArgs e)
        {

        }
        private void cfg_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void insertToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void button12_Click(object sender, EventArgs e)
        {

        }

        private void button13_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Writes the mapping list as XML: a b_r root holding a modbus element, with one map
        /// element per entry. Each map carries reg ("D" or "M") and addr attributes. Its child
        /// items have a two-digit hex type attribute and a six-digit hex address as text; for
        /// example, type 3 at 0x1234 becomes type="03" with text 001234. The target path is read
        /// from saveFileDialog1.FileName, so a file name must already be set there.
        /// </summary>
        void ExportFile(List<brmodbusmapitem> mdblist)
        {
            XmlDocument doc = new XmlDocument();
            // 创建XML的声明段落
            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", "");
            // 添加到XmlDocument对象中
            doc.AppendChild(xmldecl);

            XmlElement bR = doc.CreateElement("b_r");
            XmlElement Modbus = doc.CreateElement("modbus");

            doc.AppendChild(bR);
            bR.AppendChild(Modbus);

            if (mdblist.Count > 0)
            {
                for (int i = 0; i < mdblist.Count; i++)
                {
                    XmlElement map = doc.CreateElement("map");
                    XmlAttribute attr;
                    attr = doc.CreateAttribute("reg");
                    // For register types other than D and M, the reg attribute is appended without
                    // its Value ever being set.
                    if (mdblist[i].reg == modbusReg.Mdb_D)
                    {
                        attr.Value = "D";
                    }
                    else if (mdblist[i].reg == modbusReg.Mdb_M)
                    {
                        attr.Value = "M";
                    }

                    map.Attributes.Append(attr);
                    attr = doc.CreateAttribute("addr");
                    attr.Value = mdblist[i].addr.ToString();
                    map.Attributes.Append(attr);
                    for (int j = 0; j < mdblist[i].brmap.Count; j++)
                    {
                        brmapitem item = mdblist[i].brmap[j];
                        XmlElement bitem = doc.CreateElement("item");
                        XmlAttribute attr2 = doc.CreateAttribute("type");
                        attr2.Value = item.type.ToString("X2");
                        bitem.InnerText = item.addr.ToString("X6");
                        bitem.Attributes.Append(attr2);

                        map.AppendChild(bitem);
                    }


                    Modbus.AppendChild(map);
                }
            }
            doc.Save(saveFileDialog1.FileName);

        }
        private void listView1_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies a finished tag sync. Bytes 4–5 of the read buffer (low byte first) hold the
        /// length the module reported; for example, 0x10, 0x02 means 0x0210 = 528. If that does not
        /// match the bytes actually received, the user must confirm before a possibly partial
        /// buffer is parsed.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            if ((UInt16)(mTagReadData[4] | (mTagReadData[5] << 8)) != mTagReadBytes)
            {
                if (MessageBox.Show("同步有可能未完成，是否继续", "确认", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }

            TagItem.FromArray(mTagReadData, 0, mTagReadBytes, ref TagList);
            // State 3 lies outside 1–2, so the start-sync button accepts a new request again,
            // while the debug toggle still refuses because the value is above 0.
            cmd_read_tag_read = 3;
            updatelist();
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // States 1 and 2 mean a sync is under way, so a second start is ignored without any
            // message.
            if (cmd_read_tag_read > 0 && cmd_read_tag_read <= 2)
            {

                return;
            }
            if (MessageBox.Show("确定开始同步标签", "确认", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            cmd_read_tag_read = 1;
       

        }

        private void button17_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定覆盖标签配置?", "确定", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            // Copies the synced tags into the configuration list, limited to 1024 entries. Each
            // entry is a fresh TagItem filled by copy, so the two lists hold distinct objects.
            if (TagList.Count > 1024)
            {
                MessageBox.Show("标签数量超过1024");
                return;
            }
      

            TagConfigList.Clear();

            for (int i = 0; i < TagList.Count; i++)
            {
                TagItem item = new TagItem();
                item.copy(TagList[i]);
                TagConfigList.Add(item);
            }
             updateConfiglist();

        }

        /// <summary>
        /// Tag debug mode can be toggled only while no sync state is set (cmd_read_tag_read is 0).
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            if (cmd_read_tag_read > 0)
            {
                MessageBox.Show("必须先重启模块，退出同步标签模式");
                return;
            }

            if (tagDebug)
            {
                tagDebug = false;
            }
            else
            {
                tagDebug = true;
            }
            
        }

        /// <summary>
        /// Saves the configuration to a .excfg file: an 8-byte header followed by mConfigBytes. The
        /// header bytes written here are the ones the import handler reads back.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {

            if (!SaveConfigToArray())
            {
                return;
            }
            saveFileDialog1.Filter = "配置文件|*.excfg";

            // The default file name is the device type name followed by a minute-resolution
            // timestamp.
            saveFileDialog1.FileName = devinfo.DeviceTypeName + DateTime.Now.ToString("yyyyMMddHHmm");

            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String path = saveFileDialog1.FileName;
                FileStream fs = null;
                try
                {
                    // OpenWrite does not truncate an existing file, so SetLength(0) keeps stale
                    // bytes from an earlier, longer file out of the result.
                    fs = File.OpenWrite(path);
                    fs.SetLength(0);
                    byte[] filehead = new byte[8];
                    // Bytes 0–1 are parsed from the first four hex characters of the device type;
                    // for example, "1A2B" gives 0x1A and 0x2B. A shorter or non-hex string throws
                    // and is reported as a save failure.
                    filehead[0] = Convert.ToByte(devinfo.mDeviceType.Substring(0, 2),16);
                    filehead[1] = Convert.ToByte(devinfo.mDeviceType.Substring(2, 2), 16);
                    filehead[2] = 0xce;
                    filehead[3] = 0xce;
                    filehead[4] = 0xcc;
                    filehead[5] = 0xcc;
                    filehead[6] = 0xcc;
                    filehead[7] = 0xcc;

                    fs.Write(filehead, 0, 8);
 
                    fs.Write(mConfigBytes, 0, mConfigBytes.Length);

                    SendMessage("保存配置成功");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("保存文件失败:" + ex.Message);
                }
                // The stream is closed after the catch, so it is released whether the writes
                // succeeded or failed.
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }

            }


        }

        /// <summary>
        /// Imports a .excfg file. The first two header bytes must match the device type of the
        /// connected module before mConfigBytes is overwritten.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "配置文件|*.excfg";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                String path = openFileDialog1.FileName;
                if (File.Exists(path))
                {
                    FileStream fs = null;
                    try
                    {
                        fs = File.OpenRead(path);

                        byte[] filehead = new byte[8];
                        if (fs.Read(filehead, 0, 8) == 8)
                        {
                            // The two bytes are rebuilt into four upper-case hex digits (0x1A,
                            // 0x2B gives "1A2B") and compared as a case-sensitive string, so a
                            // lower-case mDeviceType never matches. Header bytes 2–7 are not
                            // checked.
                            if ((filehead[0] << 8 | filehead[1]).ToString("X4") == devinfo.mDeviceType)
                            {
                                byte[] readBytes = new byte[mConfigBytes.Length];
                                // A single Read must return the full buffer length. A shorter
                                // file, or a short read, is reported, and mConfigBytes stays
                                // unchanged because data is copied only after a complete read.
                                // Bytes past that length are ignored.
                                if (fs.Read(readBytes, 0, readBytes.Length) != readBytes.Length)
                                {
                                    MessageBox.Show("打开配置文件异常");
                                }
                                else
                                {
                                    Array.Copy(readBytes, mConfigBytes, readBytes.Length);
                                    // The flag records that mConfigBytes now holds imported data.
                                    mConfigBytesNew = true;

                                    SendMessage("导入配置成功" );
                                }
                            }
                            else
                            {
                                MessageBox.Show("打开配置文件型号错误");
                            }
                        }
                        else
                        {
                            MessageBox.Show("打开配置文件格式错误");
                        }

                    }
                    catch
                    {
                        MessageBox.Show("打开配置文件失败");
                    }
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }

                }

            }
        }

        /// <summary>
        /// Each of the eight cfg_map_enable handlers ties the mode, IP, port and listen controls of
        /// its row to its checkbox, so a row's settings can be edited only while that row is
        /// enabled.
        /// </summary>
        private void cfg_map_enable1_CheckedChanged(object sender, EventArgs e)
        {
            if (cfg_map_enable1.Checked)
            {
                cfg_map_mod1.Enabled = true;
                cfg_map_ip1.Enabled = true;
                cfg_map_port1.Enabled = true;
                cfg_map_listen1.Enabled = true;
            }
            else
            {
                cfg_map_mod1.Enabled = false;
                cfg_map_ip1.Enabled = false;
                cfg_map_port1.Enabled = false;
                cfg_map_listen1.Enabled = false;
            }
        }

        private void cfg_map_enable2_CheckedChanged(object sender, EventArgs e)
        {
            if (cfg_map_enable2.Checked)
            {
                cfg_map_mod2.Enabled = true;
                cfg_map_ip2.Enabled = true;
                cfg_map_port2.Enabled = true;
                cfg_map_listen2.Enabled = true;
            }
            else
            {
                cfg_map_mod2.Enabled = false;
                cfg_map_ip2.Enabled = false;
                cfg_map_port2.Enabled = false;
                cfg_map_listen2.Enabled = false;
            }
        }

        private void cfg_map_enable3_CheckedChanged(object sender, EventArgs e)
        {
            if (cfg_map_enable3.Checked)
            {
                cfg_map_mod3.Enabled = true;
                cfg_map_ip3.Enabled = true;
                cfg_map_port3.Enabled = true;
                cfg_map_listen3.Enabled = true;
            }
            else
            {
                cfg_map_mod3.Enabled = false;
                cfg_map_ip3.Enabled = false;
                cfg_map_port3.Enabled = false;
                cfg_map_listen3.Enabled = false;
            }
        }

        private void cfg_map_enable4_CheckedChanged(object sender, EventArgs e)
        {
            if (cfg_map_enable4.Checked)
            {
                cfg_map_mod4.Enabled = true;
                cfg_map_ip4.Enabled = true;
                cfg_map_port4.Enabled = true;
                cfg_map_listen4.Enabled = true;
            }
            else
            {
                cfg_map_mod4.Enabled = false;
                cfg_map_ip4.Enabled = false;
                cfg_map_port4.Enabled = false;
                cfg_map_listen4.Enabled = false;
            }
        }

        private void cfg_map_enable5_CheckedChanged(object sender, EventArgs e)
        {
            if (cfg_map_enable5.Checked)
            {
                cfg_map_mod5.Enabled = true;
                cfg_map_ip5.Enabled = true;
                cfg_map_port5.Enabled = true;
                cfg_map_listen5.Enabled = true;
            }
            else
            {
                cfg_map_mod5.Enabled = false;
                cfg_map_ip5.Enabled = false;
                cfg_map_port5.Enabled = false;
                cfg_map_listen5.Enabled = false;
            }
        }

        private void cfg_map_enable6_CheckedChanged(object sender, EventArgs e)
        {
            if (cfg_map_enable6.Checked)
            {
                cfg_map_mod6.Enabled = true;
                cfg_map_ip6.Enabled = true;
                cfg_map_port6.Enabled = true;
                cfg_map_listen6.Enabled = true;
            }
            else
            {
                cfg_map_mod6.Enabled = false;
                cfg_map_ip6.Enabled = false;
                cfg_map_port6.Enabled = false;
                cfg_map_listen6.Enabled = false;
            }
        }

        private void cfg_map_enable7_CheckedChanged(object sender, EventArgs e)
        {
            if (cfg_map_enable7.Checked)
            {
                cfg_map_mod7.Enabled = true;
                cfg_map_ip7.Enabled = true;
                cfg_map_port7.Enabled = true;
                cfg_map_listen7.Enabled = true;
            }
            else
            {
                cfg_map_mod7.Enabled = false;
                cfg_map_ip7.Enabled = false;
                cfg_map_port7.Enabled = false;
                cfg_map_listen7.Enabled = false;
            }
        }

        private void cfg_map_enable8_CheckedChanged(object sender, EventArgs e)
        {
            if (cfg_map_enable8.Checked)
            {
                cfg_map_mod8.Enabled = true;
                cfg_map_ip8.Enabled = true;
                cfg_map_port8.Enabled = true;
                cfg_map_listen8.Enabled = true;
            }
            else
            {
                cfg_map_mod8.Enabled = false;
                cfg_map_ip8.Enabled = false;
                cfg_map_port8.Enabled = false;
                cfg_map_listen8.Enabled = false;
            }
        }

        /// <summary>
        /// The result list is cleared before a new Wi-Fi scan fills it.
        /// </summary>
        private void button12_Click_1(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            ScanWifi();
        }

        /// <summary>
        /// Double-clicking a scanned network copies its name into the station settings. The
        /// security text in column 1 maps to password-mode indexes 0–3 (none, WEP, WPA, WPA2). Any
        /// other type is rejected before the name is copied, so the two fields never disagree.
        /// </summary>
        private void listView1_DoubleClick_1(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                String s1 = listView1.SelectedItems[0].SubItems[1].Text;
                if (s1 == "无")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 0;
                }
                else if (s1 == "WEP")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 1;
                }
                else if (s1 == "WPA")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 2;
                }
                else if (s1 == "WPA2")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 3;
                }
                else
                {
                    MessageBox.Show("安全类型不支持");
                    return;
                }
                cfg_wifi_sta_name.Text = listView1.SelectedItems[0].SubItems[0].Text;

            }
        }

        /// <summary>
        /// Writes a point's 1-based position and its fields into five columns. The item is stored
        /// in the row's Tag, which the edit and delete handlers use to reach the same object that
        /// sits in the backing list.
        /// </summary>
        void UpdatePointList(int index, ListViewItem lvi, ModbusMqttItem item)
        {
            lvi.SubItems[0].Text = (index + 1).ToString();
            lvi.SubItems[1].Text = item.tag;
            lvi.SubItems[2].Text = item.stnid.ToString();
            lvi.SubItems[3].Text = item.GetRegStr();
            lvi.SubItems[4].Text = item.getDataType();
            lvi.Tag = item;
        }

        /// <summary>
        /// Adds a point to the first list. The dialog edits a copy, so Cancel leaves nothing
        /// behind. The new string array gives the row the five subitems UpdatePointList writes to.
        /// </summary>
        private void button14_Click_1(object sender, EventArgs e)
        {
            frmModbusMqttItemSet f = new frmModbusMqttItemSet();

            ModbusMqttItem item = new ModbusMqttItem();
            f.modbusMqttItem.Copy(item);

            String[] strItem = new String[5];

            if (f.ShowDialog() == DialogResult.OK)
            {
                item.Copy(f.modbusMqttItem);
                ListViewItem lvi = new ListViewItem(strItem);
                lvi.Tag = item;
                int index = 0;
                 // Without a selection the point is appended; otherwise it is inserted before the
                 // selected row. The list and the view get the same index, which keeps
                 // mModbusMqttItems and listPoints aligned. In the append case index stays 0, and
                 // the renumbering loop below corrects column 0.
                 if (listPoints.SelectedItems.Count == 0)
                 {
                     listPoints.Items.Add(lvi);
                     mModbusMqttItems.Add(item);
                 }
                 else
                 {
                     index = listPoints.SelectedItems[0].Index;
                     mModbusMqttItems.Insert(listPoints.SelectedItems[0].Index,item);
                     listPoints.Items.Insert(listPoints.SelectedItems[0].Index, lvi);
                 }


                UpdatePointList(index, lvi, item);

                 for (int i = 0; i < listPoints.Items.Count; i++)
                 {
                     listPoints.Items[i].SubItems[0].Text = (i + 1).ToString();
                 }
             
            }
        }

        /// <summary>
        /// Edits the selected point through a copy in the dialog. On OK the copy is written back
        /// into the same object held by mModbusMqttItems, so the list and view update together.
        /// </summary>
        private void button15_Click_1(object sender, EventArgs e)
        {
            if (listPoints.SelectedItems.Count > 0)
            {
                ModbusMqttItem item =  listPoints.SelectedItems[0].Tag as ModbusMqttItem;
                frmModbusMqttItemSet f = new frmModbusMqttItemSet();
                f.modbusMqttItem.Copy(item);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    item.Copy(f.modbusMqttItem);
                    UpdatePointList(listPoints.SelectedItems[0].Index, listPoints.SelectedItems[0], item);
                    
                }
            }
        }

        private void button16_Click_1(object sender, EventArgs e)
        {
            // Walks the selection backwards because removing a row from Items also drops it from
            // SelectedItems; indexing forwards would skip rows. Model items are removed by
            // reference, and the remaining rows are then renumbered from 1.
            for (int i = listPoints.SelectedItems.Count - 1; i >= 0; i--)
            {


                ModbusMqttItem item = listPoints.SelectedItems[i].Tag as ModbusMqttItem;
                listPoints.Items.Remove(listPoints.SelectedItems[i]);
                mModbusMqttItems.Remove(item);
            }
            for (int i = 0; i < listPoints.Items.Count; i++)
            {
                listPoints.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Same add logic as the first list, applied to listPoints2 and mModbusMqttItems2.
        /// </summary>
        private void button17_Click_1(object sender, EventArgs e)
        {
            frmModbusMqttItemSet f = new frmModbusMqttItemSet();

            ModbusMqttItem item = new ModbusMqttItem();
            f.modbusMqttItem.Copy(item);

            String[] strItem = new String[5];

            if (f.ShowDialog() == DialogResult.OK)
            {
                item.Copy(f.modbusMqttItem);
                ListViewItem lvi = new ListViewItem(strItem);
                lvi.Tag = item;
                int index = 0;
                if (listPoints2.SelectedItems.Count == 0)
                {
                    listPoints2.Items.Add(lvi);
                    mModbusMqttItems2.Add(item);
                }
                else
                {
                    index = listPoints2.SelectedItems[0].Index;
                    mModbusMqttItems2.Insert(listPoints2.SelectedItems[0].Index, item);
                    listPoints2.Items.Insert(listPoints2.SelectedItems[0].Index, lvi);
                }


                UpdatePointList(index, lvi, item);

                for (int i = 0; i < listPoints2.Items.Count; i++)
                {
                    listPoints2.Items[i].SubItems[0].Text = (i + 1).ToString();
                }

            }
        }

        /// <summary>
        /// Same in-place edit as the first list, for listPoints2.
        /// </summary>
        private void button13_Click_1(object sender, EventArgs e)
        {
            if (listPoints2.SelectedItems.Count > 0)
            {
                ModbusMqttItem item = listPoints2.SelectedItems[0].Tag as ModbusMqttItem;
                frmModbusMqttItemSet f = new frmModbusMqttItemSet();
                f.modbusMqttItem.Copy(item);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    item.Copy(f.modbusMqttItem);
                    UpdatePointList(listPoints2.SelectedItems[0].Index, listPoints2.SelectedItems[0], item);

                }
            }
        }

        /// <summary>
        /// Same backward removal and renumbering as the first list, for listPoints2 and
        /// mModbusMqttItems2.
        /// </summary>
        private void button12_Click_2(object sender, EventArgs e)
        {
            for (int i = listPoints2.SelectedItems.Count - 1; i >= 0; i--)
            {


                ModbusMqttItem item = listPoints2.SelectedItems[i].Tag as ModbusMqttItem;
                listPoints2.Items.Remove(listPoints2.SelectedItems[i]);
                mModbusMqttItems2.Remove(item);
            }
            for (int i = 0; i < listPoints2.Items.Count; i++)
            {
                listPoints2.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        private void button18_Click(object sender, EventArgs e)
        {
            // Each click flips groupBox7 between shown and hidden.
            groupBox7.Visible = !groupBox7.Visible;
        }

    }
}
