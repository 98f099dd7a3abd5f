using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Xml;

namespace PriveLix
{
    public partial class frmNET40_W : MainBaseEx
    {
        /// <summary>
        /// Writes each map entry as an 8-byte header followed by 8 bytes per brmap item, and
        /// returns the offset just past the last byte written. The caller must size data for this.
        /// One entry with 3 brmap items takes 8 + 3 * 8 = 32 bytes. An empty maplist returns offset
        /// unchanged.
        /// </summary>
        int ModbusMapToBytes(byte[] data,int offset,List<brmodbusmapitem> maplist)
        {
            for (int i = 0; i < maplist.Count; i++)
            {
                // CheckCount runs before the count byte is written at the end of this header, so
                // whatever it adjusts is what goes out.
                maplist[i].CheckCount();
                data[offset++] = 0xCE; //消息标记
                data[offset++] = (byte)maplist[i].reg;
                data[offset++] = 0x00; //保留
                data[offset++] = 0x00; //保留
                // Only the low 16 bits of addr are kept, little-endian: 0x1234 is written as 34
                // 12.
                data[offset++] = (byte)(maplist[i].addr); //地址(字节偏移)，小端模式
                data[offset++] = (byte)(maplist[i].addr >> 8);
                data[offset++] = 0x00;
                // count is written as a single byte.
                data[offset++] = maplist[i].count;
                for (int j = 0; j < maplist[i].brmap.Count; j++)
                {
                    data[offset++] = 0xa0;
                    data[offset++] = maplist[i].brmap[j].type;
                    // Item addresses are 24-bit and big-endian, the opposite order to the header
                    // address: 0x012345 is written as 01 23 45. Bits above 24 are dropped.
                    data[offset++] = (byte)(maplist[i].brmap[j].addr >> 16);
                    data[offset++] = (byte)(maplist[i].brmap[j].addr >> 8);
                    data[offset++] = (byte)(maplist[i].brmap[j].addr);
                    data[offset++] = 0x00;
                    data[offset++] = 0x00;
                    data[offset++] = 0x00;
                }
            }
            return offset;
        }
        /// <summary>
        /// Assigns each configured tag a holding-register start index by adding up the word sizes
        /// of the tags before it. With tags of 2 words and then 1 word, the starts are 0 and 2, and
        /// the next tag starts at 3.
        /// </summary>
        void updateConfiglist()
        {
            int index = 0;
            for(int i = 0;i<TagConfigList.Count;i++)
            {
                string[] info = {
                    (i + 1).ToString(),
                    TagConfigList[i].tagName,
                    (br_data_type.toDataTypeString((byte)(TagConfigList[i].tagType - 1))),
                    "[03]HoldingRegister " + index,
                    ""};
                byte count = br_data_type.toDataTypeWords((byte)(TagConfigList[i].tagType - 1));
                var lvi = new ListViewItem(info);
                // A type with zero words is marked red and does not advance the index, so the next
                // tag reuses the same start.
                if(count == 0)
                {
                    lvi.BackColor = Color.Red;
                }
                else{
                    index += (int)count;
                }
            }
        }
        /// <summary>
        /// Compares the tags read from the device with the configured tags by position. A mismatch
        /// in name or type is red, and a tag beyond the end of the configuration is yellow.
        /// </summary>
        void updatelist()
        {
            for(int i =0;i<TagList.Count;i++)
            {
                string[] info = { 
                    (i+1).ToString(),
                    TagList[i].tagName,
                    (br_data_type.toDataTypeString((byte)(TagList[i].tagType-1)))
                    };
                var lvi = new ListViewItem(info);
                if(i < TagConfigList.Count)
                {
                    if(TagConfigList[i].tagName != TagList[i].tagName || TagConfigList[i].tagType != TagList[i].tagType)
                    {
                        lvi.BackColor = Color.Red;
                    }
                }
                else
                {
                    lvi.BackColor = Color.Yellow;
                }
            }
        }
        /// <summary>
        /// Builds the S7 address text for a mapping. For a D parent the range is in bytes, 2 per
        /// Modbus register, one fewer when oddByte is set. For example, DB5 at addr 10 with 3
        /// registers gives "DB5.DBB10-15", or "DB5.DBB10-14" when odd. For an M parent the range is
        /// in bits, and the end is the bit position addr*8 + bit + count - 1. For example, MB at
        /// addr 2, bit 3 with 10 bits gives position 28, which is "MB2.3-3.4".
        /// </summary>
        string S7ToReg(s7mapitem item)
        {
            var odd = item.oddByte;
            switch (item.reg)
            {
                case s7Reg.S7_DB:
                    if (item.parent.reg == modbusReg.Mdb_D)
                    {
                        return String.Format("DB{0}.DBB{1}-{2}", item.regnum, item.addr, item.addr + item.modbusregcount * 2 - 1 - (odd ? 1 : 0));
                    }
                    else if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            // A bit value above 8 drops the ".bit" suffix.
                            return String.Format("DB{0}.DBB{1}{2}", item.regnum, item.addr, item.bit > 8 ? "" : "." + item.bit);
                        }
                        else
                        {
                            // 最后的一位地址 
                            return String.Format("DB{0}.DBB{1}{2}-{3}.{4}", item.regnum, item.addr, item.bit > 8 ? "" : "." + item.bit,
                                (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                        }
                    }
                    break;
                case s7Reg.S7_MB:
                    if (item.parent.reg == modbusReg.Mdb_D)
                    {
                        return String.Format("MB{0}-{1}", item.addr, item.addr + item.modbusregcount * 2 - 1 - (odd ? 1 : 0));
                    }
                    else if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            return String.Format("MB{0}{1}", item.addr, item.bit > 8 ? "" : "." + item.bit);
                        }
                        else
                        {
                            // 最后的一位地址 
                            return String.Format("MB{0}{1}-{2}.{3}",item.addr, item.bit > 8 ? "" : "." + item.bit, 
                                (item.addr*8 + item.bit + item.modbusregcount-1)/8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                        }
                    }
                    break;
                case s7Reg.S7_I:
                    if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if(item.modbusregcount == 1)
                        {
                            return String.Format("I{0}{1}", item.addr, item.bit > 8 ? "" : "." + item.bit);
                        }
                        else
                        {
                            // 最后的一位地址 
                            return String.Format("I{0}{1}-{2}.{3}", item.addr, item.bit > 8 ? "" : "." + item.bit,
                                (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                        }
                    }
                    break;
                case s7Reg.S7_Q:
                    if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            return String.Format("Q{0}{1}", item.addr, item.bit > 8 ? "" : "." + item.bit);
                        }
                        else
                        {
                            // 最后的一位地址 
                            return String.Format("Q{0}{1}-{2}.{3}", item.addr, item.bit > 8 ? "" : "." + item.bit,
                                (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                        }
                    }
                    break;
            }
            return "未识别";
        }
        string ModbusToReg(modbusReg reg)
        {
            // Follows the Modbus function codes: D is read with 03 (holding registers) and M with
            // 01 (coils).
            switch(reg)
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
            // Device reads are refused while a Wi-Fi scan is running.
            if(IsScanWifi)
            {
                System.Windows.Forms.MessageBox.Show("正在扫描热点，请稍候再试");
                return;
            }
            GetGeranlInfo();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if(IsScanWifi)
            {
                System.Windows.Forms.MessageBox.Show("正在扫描热点，请稍候再试");
                return;
            }
            GetGonfig();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DownloadFireward frm = new DownloadFireward();
            frm.mIPAddress = mIPAddress;
            frm.Show();
        }


        /// <summary>
        /// Rebuilds the configuration images from the form. It returns false after showing the
        /// error if anything throws.
        /// </summary>
        bool SaveConfigToArray()
        {
            // Lists are emptied first so UpdateConfigToArray starts from empty ones.
            TagConfigList.Clear();
            mModbusMqttItems.Clear();
            mModbusMqttItems2.Clear();
            if(TagConfigList.Count > 1000)
            {
                System.Windows.Forms.MessageBox.Show("便签数量超过1000");
                return false;
            }

            try
            {
                // For a known device whose PLC_TYPE is not 3, both Wi-Fi mode selectors are forced
                // to index 0 before the controls are read.
                if (devinfo != null && devinfo.PLC_TYPE != 3)
                { //wifi-mode
                    cfg_wifi_ap_mode.SelectedIndex = 0;
                    cfg_wifi_sta_mode.SelectedIndex = 0;
                }
                UpdateConfigToArray(tabControl1);

                //modbus-mqtt 
                for (int i = 0; i < 1024; i++)
                {
                    // Refilled with 0xFF on every save so bytes from a longer earlier map cannot
                    // survive.
                    mMapConfig[i] = 0xFF; //每次先清空
                }
                // ToArray is given 1024 as the capacity, but the returned length can be larger.
                mMapConfigLen = ModbusMqttItem.ToArray(mMapConfig, 1024,mModbusMqttItems,mModbusMqttItems2);

                // When the map is longer than 1024, its first 8 bytes become the marker DE 12 39
                // EA followed by the length as 32-bit little-endian. A length of 1500 (0x05DC) is
                // stored as DC 05 00 00.
                if (mMapConfigLen > 1024)//放在1024扇区后面
                {
                    mMapConfig[0] = 0xDE;
                    mMapConfig[1] = 0x12;
                    mMapConfig[2] = 0x39;
                    mMapConfig[3] = 0xEA;
                    mMapConfig[4] = (byte)(mMapConfigLen);
                    mMapConfig[5] = (byte)(mMapConfigLen >> 8);
                    mMapConfig[6] = (byte)(mMapConfigLen >> 16);
                    mMapConfig[7] = (byte)(mMapConfigLen >> 24);
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
                return false;
            }

            // The four 0xCE bytes at the end of mConfigBytes are rewritten on every save, so
            // downloads and saved files both carry them.
            try
            {
                //填写结尾部分的内容
                mConfigBytes[mConfigBytes.Length - 1] = 0xCE;
                mConfigBytes[mConfigBytes.Length - 2] = 0xCE;
                mConfigBytes[mConfigBytes.Length - 3] = 0xCE;
                mConfigBytes[mConfigBytes.Length - 4] = 0xCE;
            }
            catch(Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
                return false;
            }
            return true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (IsScanWifi)
            {
                System.Windows.Forms.MessageBox.Show("正在扫描热点，请稍候再试");
                return;
            }
            // The images are rebuilt before the confirmation, so errors appear first. Answering No
            // still leaves the rebuilt images in memory, but they are not written.
            if (!SaveConfigToArray()) return;
            if (System.Windows.Forms.MessageBox.Show("确定要下载配置?", "下载配置确认", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                WriteConfig();
            }
        }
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
        /// Reads up to 32 8-byte records: marker 0x5A, code, addr (LE), count (LE), bits, salve.
        /// Parsing stops at the first slot without the marker, so records after a gap are ignored.
        /// A full table needs 256 bytes.
        /// </summary>
        void ToModbusItems(byte[] buffer, List<ModbusItem> modbusitems)
        {
            modbusitems.Clear();
            for (int i = 0; i < 32; i++)
            {
                if (buffer[i * 8] != 0x5A)
                {
                    break; //0x5a 为标记
                }
                ModbusItem item = new ModbusItem();
                item.code = buffer[i * 8 + 1];
                item.addr = (UInt16)(buffer[i * 8 + 2]|(buffer[i*8+3]<<8));
                item.count = (UInt16)(buffer[i * 8 + 4]|(buffer[i*8+5]<<8));
                item.bits = buffer[i * 8 + 6];
                item.salve = buffer[i * 8 + 7];
                modbusitems.Add(item);
            }
        }
        /// <summary>
        /// Always writes all 32 slots. An unused slot gets only the 0xFF marker, and its other 7
        /// bytes keep their previous contents. Items beyond 32 are not written.
        /// </summary>
        void ToModbusBuffer(byte[] buffer, List<ModbusItem> modbusitems)
        {
            for (int i = 0; i < 32; i++)
            {
                if (i < modbusitems.Count)
                {
                    buffer[i * 8] = 0x5A;
                    buffer[i * 8 + 1] = modbusitems[i].code;
                    buffer[i * 8 + 2] = (byte)modbusitems[i].addr;
                    buffer[i * 8 + 3] = (byte)(modbusitems[i].addr >> 8);
                    buffer[i * 8 + 4] = (byte)modbusitems[i].count;
                    buffer[i * 8 + 5] = (byte)(modbusitems[i].count >> 8);

                    //防止在强制使用线圈的情况下 bits 为 0
                    if(modbusitems[i].code == 0x04 || modbusitems[i].code == 0x03) 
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
            if (System.Windows.Forms.MessageBox.Show("确定要重启模块?", "重启确认", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                Reset();
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            DiacrisisReset();
        }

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

        private void button9_Click(object sender, EventArgs e)
        {
            // Combo index 0 selects function code 1 and index 1 selects code 3. Anything else is
            // rejected before mTest is touched.
            if (comboBox1.SelectedIndex == 0)
            {
                mTest.mFC = 1;
            }
            else if (comboBox1.SelectedIndex == 1)
            {
                mTest.mFC = 3;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("功能码无效");
                return;
            }
            // Conversions throw on bad or out-of-range text. mTest fields set before the failing
            // conversion keep their new values.
            try
            {
                mTest.mIPAddress = textBox2.Text;
                mTest.mStart = Convert.ToUInt16(textBox4.Text);
                mTest.mCount = Convert.ToUInt16(textBox5.Text);
                mTest.mAddr = Convert.ToByte(textBox3.Text);
                // The count is capped at 110, and the capped value is shown back in the text box.
                if (mTest.mCount > 110)
                {
                    mTest.mCount = 110;
                    textBox5.Text = mTest.mCount.ToString();
                }
                mTest.Start();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("输入参数错误");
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
        /// Writes root b_r, then modbus, then one map per entry with reg D or M and addr in
        /// decimal. Each item has a 2-digit hex type and a 6-digit hex address: type 5 and addr
        /// 0x1234 become type="05" and 001234.
        /// </summary>
        void ExportFile(List<brmodbusmapitem> mdblist)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", ""));
            XmlElement modbus = doc.CreateElement("b_r");
            XmlElement map = doc.CreateElement("modbus");
            doc.AppendChild(modbus);
            modbus.AppendChild(map);
            if (mdblist.Count > 0)
            {
                for (int i = 0; i < mdblist.Count;i++ )
                {
                    XmlElement mmap = doc.CreateElement("map");
                    XmlAttribute attr = doc.CreateAttribute("reg");
                    if (mdblist[i].reg == modbusReg.Mdb_D)
                    {
                        attr.Value = "D";
                    }
                    else if (mdblist[i].reg == modbusReg.Mdb_M)
                    {
                        attr.Value = "M";
                    }
                    mmap.Attributes.Append(attr);
                    attr = doc.CreateAttribute("addr");
                    attr.Value = mdblist[i].addr.ToString();
                    mmap.Attributes.Append(attr);
                    for(int j = 0;j<mdblist[i].brmap.Count;j++)
                    {
                        brmapitem item = mdblist[i].brmap[j];
                        XmlElement xitem = doc.CreateElement("item");
                        XmlAttribute typeAttr = doc.CreateAttribute("type");
                        typeAttr.Value = item.type.ToString("X2");
                        xitem.InnerText = item.addr.ToString("X6");
                        xitem.Attributes.Append(typeAttr);
                        mmap.AppendChild(xitem);
                    }
                    map.AppendChild(mmap);
                }
            }
            // Saves to saveFileDialog1.FileName, so the dialog must already hold the target name.
            doc.Save(saveFileDialog1.FileName);
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void button15_Click(object sender, EventArgs e)
        {
            // Bytes 4-5 of the read buffer hold a 16-bit little-endian length. If it differs from
            // the byte count received, the sync may be unfinished, but the user may continue
            // anyway.
            if((ushort)(this.mTagReadData[4]|(this.mTagReadData[5]<<8)) != mTagReadBytes)
            {
                if(System.Windows.Forms.MessageBox.Show("同步有可能未完成，是否继续","确认",System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                {
                    return; //用户选择不继续
                }
            }
            TagItem.FromArray(mTagReadData, 0, mTagReadBytes, ref TagList);
            // 3 lies outside the 1-2 range that button16_Click treats as a sync in progress.
            cmd_read_tag_read = 3;
            updatelist();
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // Values 1 and 2 mean a tag sync is already running.
            if (cmd_read_tag_read > 0 && cmd_read_tag_read <= 2)
            {
                return; //已经开始进行拉取便签
            }
            if (System.Windows.Forms.MessageBox.Show("确定开始同步标签", "确认", System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes) return;
            cmd_read_tag_read = 1;
        }

        private void button17_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("确定覆盖标签配置?", "确定", System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes) return;
            // Checked before clearing, so a rejected copy leaves the existing configuration
            // intact.
            if (TagList.Count > 1024)
            {
                System.Windows.Forms.MessageBox.Show("标签数量超过1024");
                return;
            }
            TagConfigList.Clear();
            for (int i = 0; i < TagList.Count; i++)
            {
                // Each entry goes into a new TagItem instead of sharing the TagList instance.
                TagItem item = new TagItem();
                item.copy(TagList[i]);
                TagConfigList.Add(item);
            }
            updateConfiglist();
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // Any nonzero state blocks the toggle, including 3 after a finished sync.
            if(cmd_read_tag_read > 0)
            {
                System.Windows.Forms.MessageBox.Show("必须先重启模块，退出同步标签模式");
                return;
            }
            if(!tagDebug)
            {
                tagDebug = true;
            }
            else
            {
                tagDebug = false;
            }
        }

        private void button20_Click(object sender, EventArgs e)
        {
            if(!SaveConfigToArray())
            {
                return;
            }

            // The configuration is rebuilt first, so the file matches the current form.
            saveFileDialog1.Filter = "配置文件|*.excfg";
            saveFileDialog1.FileName = devinfo.DeviceTypeName + DateTime.Now.ToString("yyyyMMddHHmm");
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = saveFileDialog1.FileName;
                FileStream fs = null;
                try
                {
                    fs = System.IO.File.OpenWrite(filename);
                    // OpenWrite does not truncate an existing file. Without this, a shorter write
                    // would leave old bytes at the end.
                    fs.SetLength(0L);

                    // The file starts with an 8-byte header: device type as two bytes, then CE CE
                    // CC CC CC CC, followed by mConfigBytes. A device type of "1A2B" gives 0x1A
                    // 0x2B.
                    byte[] header = new byte[8];
                    header[0] = Convert.ToByte(devinfo.mDeviceType.Substring(0, 2), 16);
                    header[1] = Convert.ToByte(devinfo.mDeviceType.Substring(2, 2), 16);
                    header[2] = 0xCE;
                    header[3] = 0xCE;
                    header[4] = 0xCC;
                    header[5] = 0xCC;
                    header[6] = 0xCC;
                    header[7] = 0xCC;
                    fs.Write(header, 0, 8);
                    fs.Write(mConfigBytes, 0, mConfigBytes.Length);
                    SendMessage("保存配置成功");
                }
                catch (System.Exception err)
                {
                    System.Windows.Forms.MessageBox.Show("保存文件失败:" + err.Message);
                }
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }

        private void button21_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "配置文件|*.excfg";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog1.FileName;
                if (System.IO.File.Exists(filename))
                {
                    FileStream fs = null;
                    try
                    {
                        fs = System.IO.File.OpenRead(filename);
                        byte[] header = new byte[8];
                        if (fs.Read(header, 0, 8) == 8)
                        {
                            // Bytes 0-1 are turned back into four uppercase hex digits and
                            // compared exactly with mDeviceType, e.g. 0x1A 0x2B gives "1A2B".
                            // Bytes 2-7 are not checked.
                            if((header[0]<<8|header[1]).ToString("X4") == devinfo.mDeviceType)
                            {
                                // The file must supply the whole array. On a short read the array
                                // is already partly overwritten, and only mConfigBytesNew stays
                                // unset. Bytes past the array length are ignored.
                                if (fs.Read(mConfigBytes, 0, mConfigBytes.Length) != mConfigBytes.Length)
                                {
                                    System.Windows.Forms.MessageBox.Show("打开配置文件异常");
                                }
                                else
                                {
                                    mConfigBytesNew = true;
                                    SendMessage("导入配置成功");
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("打开配置文件型号错误");
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("打开配置文件格式错误");
                        }
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("打开配置文件失败");
                    }
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }
                }
            }
        }

        private void cfg_map_enable1_CheckedChanged(object sender, EventArgs e)
        {
            // The four controls of each mapping follow its checkbox. Handlers 1 to 8 repeat this
            // pattern.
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

        private void button12_Click_1(object sender, EventArgs e)
        {
            // Cleared first so scan results do not pile up across scans.
            listView1.Items.Clear();
            ScanWifi(); //只用到了 listView1
        }

        private void listView1_DoubleClick_1(object sender, EventArgs e)
        {
            // Column 0 is the network name, 1 the security type and 4 the MAC. The four supported
            // types map to selector indices 0-3. An unsupported type leaves every field unchanged.
            if(listView1.SelectedItems.Count>0)
            {
                string mode = listView1.SelectedItems[0].SubItems[1].Text;
                if (mode == "无")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 0;
                }
                else if (mode == "WEP")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 1;
                }
                else if (mode == "WPA")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 2;
                }
                else if (mode == "WPA2")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 3;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("安全类型不支持");
                    return;
                }
                cfg_wifi_sta_name.Text = listView1.SelectedItems[0].SubItems[0].Text;
                cfg_wifi_sta_mac.Text = listView1.SelectedItems[0].SubItems[4].Text;
            }
        }
        /// <summary>
        /// lvi.Tag keeps the item so the edit and delete handlers can reach the model object.
        /// </summary>
        void UpdatePointList(int index,ListViewItem lvi,ModbusMqttItem item)
        {
            lvi.SubItems[0].Text = (index+1).ToString();
            lvi.SubItems[1].Text = item.tag;
            lvi.SubItems[2].Text = item.stnid.ToString();
            lvi.SubItems[3].Text = item.GetRegStr();
            lvi.SubItems[4].Text = item.getDataType();
            lvi.Tag = item;
        }
        //增加一个MODBUS点
        private void button14_Click_1(object sender, EventArgs e)
        {
            // The dialog edits a copy, so the item changes only when OK is pressed.
            frmModbusMqttItemSet frm = new frmModbusMqttItemSet();
            ModbusMqttItem item = new ModbusMqttItem();
            frm.modbusMqttItem.Copy(item);
            string[] info = new string[5];
            if (frm.ShowDialog() == DialogResult.OK)
            {
                item.Copy(frm.modbusMqttItem);
                ListViewItem lvi = new ListViewItem(info);
                lvi.Tag = item;
                int index = 0;
                // Inserting at the same index in both the list and the view keeps mModbusMqttItems
                // in display order.
                if (listPoints.SelectedItems.Count == 0)
                {
                    listPoints.Items.Add(lvi);
                    mModbusMqttItems.Add(item);
                }
                else
                {
                    index = listPoints.SelectedItems[0].Index;
                    mModbusMqttItems.Insert(listPoints.SelectedItems[0].Index, item);
                    listPoints.Items.Insert(listPoints.SelectedItems[0].Index, lvi);
                }
                UpdatePointList(index,lvi,item);
                // Every row is renumbered because an insert shifts all rows after it.
                for(int i = 0;i<listPoints.Items.Count;i++)
                {
                    listPoints.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }
        }

        private void button15_Click_1(object sender, EventArgs e)
        {
            if(listPoints.SelectedItems.Count > 0)
            {
                ModbusMqttItem item = listPoints.SelectedItems[0].Tag as ModbusMqttItem;
                frmModbusMqttItemSet frm = new frmModbusMqttItemSet();
                frm.modbusMqttItem.Copy(item);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    item.Copy(frm.modbusMqttItem);
                    UpdatePointList(listPoints.SelectedItems[0].Index,listPoints.SelectedItems[0],item);
                }
            }
        }

        private void button16_Click_1(object sender, EventArgs e)
        {
            // Walks the selection backwards because removing a row also removes it from
            // SelectedItems. The model item is removed by reference.
            for(int i = listPoints.SelectedItems.Count-1;i>=0;i--)
            {
                ModbusMqttItem item = listPoints.SelectedItems[i].Tag as ModbusMqttItem;
                listPoints.Items.Remove(listPoints.SelectedItems[i]);//ModbusMqttItem项目
                mModbusMqttItems.Remove(item);
            }
            for (int i = 0; i < listPoints.Items.Count; i++)
            {
                listPoints.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }
        private void button17_Click_1(object sender, EventArgs e)
        {
            // Same as the first point list, but for listPoints2 and mModbusMqttItems2.
            frmModbusMqttItemSet frm = new frmModbusMqttItemSet();
            ModbusMqttItem item = new ModbusMqttItem();
            frm.modbusMqttItem.Copy(item);
            string[] info = new string[5];
            if (frm.ShowDialog() == DialogResult.OK)
            {
                item.Copy(frm.modbusMqttItem);
                ListViewItem lvi = new ListViewItem(info);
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

        private void button13_Click_1(object sender, EventArgs e)
        {
            if (listPoints2.SelectedItems.Count > 0)
            {
                ModbusMqttItem item = listPoints2.SelectedItems[0].Tag as ModbusMqttItem;
                frmModbusMqttItemSet frm = new frmModbusMqttItemSet();
                frm.modbusMqttItem.Copy(item);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    item.Copy(frm.modbusMqttItem);
                    UpdatePointList(listPoints2.SelectedItems[0].Index, listPoints2.SelectedItems[0], item);
                }
            }
        }

        private void button12_Click_2(object sender, EventArgs e)
        {
            // Walks backwards for the same reason as the first list.
            for (int i = listPoints2.SelectedItems.Count - 1; i >= 0; i--)
            {
                ModbusMqttItem item = listPoints2.SelectedItems[i].Tag as ModbusMqttItem;
                listPoints2.Items.Remove(listPoints2.SelectedItems[i]);//ModbusMqttItem项目
                mModbusMqttItems2.Remove(item);
            }
            for (int i = 0; i < listPoints2.Items.Count; i++)
            {
                listPoints2.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        private void button18_Click(object sender, EventArgs e)
        {
            groupBox7.Visible = !groupBox7.Visible;
        }

        private void button22_Click(object sender, EventArgs e)
        {
            PingCmd(dia_ping_ip.Text);
        }

    }
}
