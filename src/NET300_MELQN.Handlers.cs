/*
 * Handlers for a device settings form. SaveConfigToArray copies the form's network, watchdog and
 * eight per-map settings into mdbsconfig, serializes it into mConfigBytes, appends the
 * slave-mapping table from mModbusSlaveMap, and stamps the total length into bytes 510–511. Both
 * downloading (button2) and saving to an .excfg file (button20) call it first, because both send
 * or write the mConfigBytes it rebuilds. Loading an .excfg file (button21) checks an 8-byte header
 * against the device type and copies the rest straight into mConfigBytes. The slave list handlers
 * keep listViewSlave rows and mModbusSlaveMap entries aligned by index, with each row's Tag
 * pointing at its map entry. Other handlers drive the mTest Modbus test, the tag-sync state held
 * in cmd_read_tag_read, and the per-map enable checkboxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace PriveLix
{
    public partial class NET300_MELQN : MainBase
    {
        // 把界面值转到 内存中
        private bool SaveConfigToArray()
        {
            // Returns true only when every field converted and the serialized length passed both
            // checks; each failure shows a message box and returns false. The 1000-entry cap on
            // slave mappings is checked here before anything is written.
            if (mModbusSlaveMap.Count > 1000)
            {
                MessageBox.Show("(Modbus S7 客户机)映射总数超过1000，无法下载");
                return false;
            }
            try
            {
                // The config object is created once and then reused, so any field this method does
                // not assign keeps its previous value.
                if (mdbsconfig == null)
                {
                    mdbsconfig = new NET300_MELQNConfig();
                }
                
                if (cfg_IP.Text == cfg_IP2.Text)
                {
                    MessageBox.Show("LAN1,LAN2 IP地址冲突，请确认后再试");
                    return false;
                }

                mdbsconfig.setDevice_Desc = cfg_DeviceDesc.Text;
                mdbsconfig.setIP = cfg_IP.Text;
                mdbsconfig.setMask = cfg_Mask.Text;
                mdbsconfig.setGate = cfg_Gate.Text;

                mdbsconfig.setIP2 = cfg_IP2.Text;
                mdbsconfig.setMask2 = cfg_Mask2.Text;
                mdbsconfig.setGate2 = cfg_Gate2.Text;

                mdbsconfig.watchdog_enable = (byte)(cfg_watchdog.Checked ? 1 : 0);
                // Convert.ToUInt16 throws on text that is not a number or is outside 0–65535 (for
                // example "70000"); the catch below turns that into a message box and a false
                // result.
                mdbsconfig.watchdog_timer = Convert.ToUInt16(cfg_watchdog_time.Text);
                // The watchdog time is clamped to 10–60000, so 5 is stored as 10 and 65000 as
                // 60000.
                if (mdbsconfig.watchdog_timer < 10)
                {
                    mdbsconfig.watchdog_timer = 10;
                }
                if (mdbsconfig.watchdog_timer > 60000)
                {
                    mdbsconfig.watchdog_timer = 60000;
                }
                #region modbus 映射处理
                //================================
                mdbsconfig.Maps[0].enable = (byte)(cfg_map_enable1.Checked ? 1 : 0);
                // prot is 1 only when the combo's second entry (index 1) is selected; index 0, any
                // later index, or no selection (-1) all give 0.
                mdbsconfig.Maps[0].prot = (byte)(cfg_map_mod1.SelectedIndex == 1 ? 1 : 0);
                mdbsconfig.Maps[0].port = Convert.ToUInt16(cfg_map_port1.Text);
                mdbsconfig.Maps[0].listen = Convert.ToUInt16(cfg_map_listen1.Text);
                // Four bytes from IpToBytes are copied into the map's existing ip array. If the
                // returned array is shorter than 4, Array.Copy throws and the catch below handles
                // it.
                Array.Copy(mdbsconfig.IpToBytes(cfg_map_ip1.Text), mdbsconfig.Maps[0].ip, 4);
                // connectMode stores the raw SelectedIndex; with nothing selected, -1 cast to byte
                // becomes 255.
                mdbsconfig.Maps[0].connectMode = (byte)cfg_map_connectmode1.SelectedIndex;

                // Maps[1] through Maps[7] repeat the same steps using controls numbered 2 to 8, so
                // Maps must hold at least eight entries.
                mdbsconfig.Maps[1].enable = (byte)(cfg_map_enable2.Checked ? 1 : 0);
                mdbsconfig.Maps[1].prot = (byte)(cfg_map_mod2.SelectedIndex == 1 ? 1 : 0);
                mdbsconfig.Maps[1].port = Convert.ToUInt16(cfg_map_port2.Text);
                mdbsconfig.Maps[1].listen = Convert.ToUInt16(cfg_map_listen2.Text);
                Array.Copy(mdbsconfig.IpToBytes(cfg_map_ip2.Text), mdbsconfig.Maps[1].ip, 4);
                mdbsconfig.Maps[1].connectMode = (byte)cfg_map_connectmode2.SelectedIndex;

                mdbsconfig.Maps[2].enable = (byte)(cfg_map_enable3.Checked ? 1 : 0);
                mdbsconfig.Maps[2].prot = (byte)(cfg_map_mod3.SelectedIndex == 1 ? 1 : 0);
                mdbsconfig.Maps[2].port = Convert.ToUInt16(cfg_map_port3.Text);
                mdbsconfig.Maps[2].listen = Convert.ToUInt16(cfg_map_listen3.Text);
                Array.Copy(mdbsconfig.IpToBytes(cfg_map_ip3.Text), mdbsconfig.Maps[2].ip, 4);
                mdbsconfig.Maps[2].connectMode = (byte)cfg_map_connectmode3.SelectedIndex;

                mdbsconfig.Maps[3].enable = (byte)(cfg_map_enable4.Checked ? 1 : 0);
                mdbsconfig.Maps[3].prot = (byte)(cfg_map_mod4.SelectedIndex == 1 ? 1 : 0);
                mdbsconfig.Maps[3].port = Convert.ToUInt16(cfg_map_port4.Text);
                mdbsconfig.Maps[3].listen = Convert.ToUInt16(cfg_map_listen4.Text);
                Array.Copy(mdbsconfig.IpToBytes(cfg_map_ip4.Text), mdbsconfig.Maps[3].ip, 4);
                mdbsconfig.Maps[3].connectMode = (byte)cfg_map_connectmode4.SelectedIndex;

                mdbsconfig.Maps[4].enable = (byte)(cfg_map_enable5.Checked ? 1 : 0);
                mdbsconfig.Maps[4].prot = (byte)(cfg_map_mod5.SelectedIndex == 1 ? 1 : 0);
                mdbsconfig.Maps[4].port = Convert.ToUInt16(cfg_map_port5.Text);
                mdbsconfig.Maps[4].listen = Convert.ToUInt16(cfg_map_listen5.Text);
                Array.Copy(mdbsconfig.IpToBytes(cfg_map_ip5.Text), mdbsconfig.Maps[4].ip, 4);
                mdbsconfig.Maps[4].connectMode = (byte)cfg_map_connectmode5.SelectedIndex;

                mdbsconfig.Maps[5].enable = (byte)(cfg_map_enable6.Checked ? 1 : 0);
                mdbsconfig.Maps[5].prot = (byte)(cfg_map_mod6.SelectedIndex == 1 ? 1 : 0);
                mdbsconfig.Maps[5].port = Convert.ToUInt16(cfg_map_port6.Text);
                mdbsconfig.Maps[5].listen = Convert.ToUInt16(cfg_map_listen6.Text);
                Array.Copy(mdbsconfig.IpToBytes(cfg_map_ip6.Text), mdbsconfig.Maps[5].ip, 4);
                mdbsconfig.Maps[5].connectMode = (byte)cfg_map_connectmode6.SelectedIndex;

                mdbsconfig.Maps[6].enable = (byte)(cfg_map_enable7.Checked ? 1 : 0);
                mdbsconfig.Maps[6].prot = (byte)(cfg_map_mod7.SelectedIndex == 1 ? 1 : 0);
                mdbsconfig.Maps[6].port = Convert.ToUInt16(cfg_map_port7.Text);
                mdbsconfig.Maps[6].listen = Convert.ToUInt16(cfg_map_listen7.Text);
                Array.Copy(mdbsconfig.IpToBytes(cfg_map_ip7.Text), mdbsconfig.Maps[6].ip, 4);
                mdbsconfig.Maps[6].connectMode = (byte)cfg_map_connectmode7.SelectedIndex;

                mdbsconfig.Maps[7].enable = (byte)(cfg_map_enable8.Checked ? 1 : 0);
                mdbsconfig.Maps[7].prot = (byte)(cfg_map_mod8.SelectedIndex == 1 ? 1 : 0);
                mdbsconfig.Maps[7].port = Convert.ToUInt16(cfg_map_port8.Text);
                mdbsconfig.Maps[7].listen = Convert.ToUInt16(cfg_map_listen8.Text);
                Array.Copy(mdbsconfig.IpToBytes(cfg_map_ip8.Text), mdbsconfig.Maps[7].ip, 4);
                mdbsconfig.Maps[7].connectMode = (byte)cfg_map_connectmode8.SelectedIndex;
                //================================
                #endregion
                mdbsconfig.PLC_TYPE = (byte)cfg_plc_type.SelectedIndex;

                // The map type comes from the cfg_map_types array and not from the numbered
                // controls. That array needs at least eight combos, and an empty selection is
                // stored as 255.
                for (int i = 0; i < 8; i++)
                {
                    mdbsconfig.Maps[i].type = (byte)cfg_map_types[i].SelectedIndex;
                }
            }
            catch (System.Exception ex)
            {
                // Reached when any conversion above fails. mdbsconfig may then hold new values for
                // fields assigned before the failure and old values for the rest.
                MessageBox.Show(ex.Message);
                return false;
            }
            try
            {
                // SaveToArray writes the config object into mConfigBytes. The writes to bytes
                // 508–511 come after it, so they override anything it put there.
                mdbsconfig.SaveToArray(mConfigBytes);

                // 512 is where the slave table starts. ToArraySlave appends after that offset and
                // returns the new total length.
                mConfigBytesLen = 512;
                // Two fixed marker bytes, followed by a little-endian length that stays zero until
                // the final size is known below.
                mConfigBytes[508] = 0xDC; // 'Ü'
                mConfigBytes[509] = 0xCD; // 'Í'
                mConfigBytes[510] = 0x00; // 长度
                mConfigBytes[511] = 0x00; // 长度

                mConfigBytesLen = S7ModbusItem.ToArraySlave(mConfigBytes, mConfigBytesLen, mModbusSlaveMap, 14);
                // The size limit is checked only after the table has been appended into
                // mConfigBytes.
                if (mConfigBytesLen > mConfigBytesMaxLen)
                {
                    MessageBox.Show("配置长度超过最大值");
                    return false;
                }
                // A result of 512 or less means nothing was appended after the header, and that is
                // rejected.
                if (mConfigBytesLen <= 512)
                {
                    MessageBox.Show("配置长度异常");
                    return false;
                }

                // Fills every byte from the end of the config up to mConfigBytesMaxLen with 0xFF,
                // so nothing left from a longer earlier config survives. This loop requires
                // mConfigBytes to be at least mConfigBytesMaxLen long.
                for (int i = mConfigBytesLen; i < mConfigBytesMaxLen; i++)
                {
                    mConfigBytes[i] = 0xFF;
                }
                // Stores the length low byte first: 1300 (0x0514) puts 0x14 at 510 and 0x05 at
                // 511.
                mConfigBytes[510] = (byte)(mConfigBytesLen);
                mConfigBytes[511] = (byte)(mConfigBytesLen >> 8);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // WriteConfig runs only after mConfigBytes has been rebuilt successfully and the user
            // has confirmed.
            if (SaveConfigToArray())
            {
                if (MessageBox.Show("确定要下载配置?", "下载配置确认", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    WriteConfig();
                }
            }
        }

        private void ModbusItemToView(ListViewItem item,ModbusItem mitem)
        {
            // The row must already have at least five subitems. The function code is shown with
            // two digits, so 3 appears as "03".
            item.SubItems[1].Text = mitem.salve.ToString();
            item.SubItems[2].Text = mitem.code.ToString("00");
            item.SubItems[3].Text = mitem.toRegAddr();
            item.SubItems[4].Text = mitem.toPlcAddr();
        }

        private void ModbusItemsToView(List<ModbusItem> modbusitems)
        {
        }

        private void ToModbusItems(byte[] buffer, List<ModbusItem> modbusitems)
        {
            // Decodes up to 32 fixed 8-byte records: marker, code, addr (low, high), count (low,
            // high), bits, slave. Decoding stops at the first record whose first byte is not 0x5A.
            // For example, 5A 03 10 00 0A 00 10 01 gives code 3, addr 16, count 10, bits 16 and
            // slave 1. The buffer needs 256 bytes unless a record ends the list earlier.
            modbusitems.Clear();
            for (int i = 0; i < 32; i++)
            {
                if (buffer[i * 8] != 0x5A)
                {
                    break;
                }
                ModbusItem item = new ModbusItem();
                item.code = buffer[i * 8 + 1];
                // Each 16-bit field is rebuilt as low byte plus high byte shifted left by 8, so 10
                // 00 gives 16.
                item.addr = (UInt16)(buffer[i * 8 + 2] + (buffer[i * 8 + 3] << 8));
                item.count = (UInt16)(buffer[i * 8 + 4] + (buffer[i * 8 + 5] << 8));
                item.bits = buffer[i * 8 + 6];
                item.salve = buffer[i * 8 + 7];
                modbusitems.Add(item);
            }
        }

        private void ToModbusBuffer(byte[] buffer, List<ModbusItem> modbusitems)
        {
            // The reverse of ToModbusItems, always touching all 32 slots. Items beyond index 31
            // are not written. An unused slot gets 0xFF in its first byte, and its other seven
            // bytes are left as they were.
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
                    // bits is recomputed from the function code and written back into the list
                    // item itself: codes 3 and 4 give 16, and every other code gives 1.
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
                    buffer[i * 8] = 0xFF;
                }
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            textBox1.Clear();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // The module restarts only after the user confirms.
            if (MessageBox.Show("确定要重启模块?", "重启确认", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Reset();
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Unlike the restart button, this calls DiacrisisReset with no confirmation.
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

        private void label38_Click(object sender, EventArgs e)
        {

        }

        private void dia_X1Settings_Click(object sender, EventArgs e)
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
            // Combo index 0 selects function code 1 and index 1 selects code 3. Any other index,
            // including no selection, is refused before any mTest field is changed.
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
                MessageBox.Show("功能码无效");
                return;
            }
            try
            {
                // Any conversion failure lands in the bare catch below. Fields assigned before the
                // failing one keep their new values, and Start is not called.
                mTest.mIPAddress = textBox2.Text;
                mTest.mStart = Convert.ToUInt16(textBox4.Text);
                mTest.mCount = Convert.ToUInt16(textBox5.Text);
                mTest.mAddr = Convert.ToByte(textBox3.Text);
                // The count is capped at 110 and written back to the textbox, so an entry of 200
                // runs with 110 and the box then shows 110.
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
            // This stop, continue and reset button plus the two that follow pass straight to the
            // mTest instance configured by button9.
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

        private void ExportFile(List<brmodbusmapitem> mdblist)
        {
            // Builds the structure b_r > modbus > map(reg, addr) > item(type) and saves it to
            // saveFileDialog1.FileName, so that name must be set before this is called.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", "");
            doc.AppendChild(dec);

            XmlElement root = doc.CreateElement("b_r");
            XmlElement mapnode = doc.CreateElement("modbus");
            doc.AppendChild(root);
            root.AppendChild(mapnode);
            // An empty list still produces a file with an empty modbus element.
            if (mdblist.Count > 0)
            {
                for (int j = 0; j < mdblist.Count; j++)
                {
                    XmlElement table = doc.CreateElement("map");
                    XmlAttribute attr = doc.CreateAttribute("reg");
                    // A reg value other than Mdb_D or Mdb_M still gets a reg attribute, but no
                    // value is assigned to it.
                    if (mdblist[j].reg == modbusReg.Mdb_D)
                    {
                        attr.Value = "D";
                    }
                    else if (mdblist[j].reg == modbusReg.Mdb_M)
                    {
                        attr.Value = "M";
                    }
                    table.Attributes.Append(attr);
                    attr = doc.CreateAttribute("addr");
                    attr.Value = mdblist[j].addr.ToString();
                    table.Attributes.Append(attr);
                    for (int i = 0; i < mdblist[j].brmap.Count; i++)
                    {
                        brmapitem bmapitem = mdblist[j].brmap[i];
                        XmlElement item = doc.CreateElement("item");
                        XmlAttribute type = doc.CreateAttribute("type");
                        // type is written as two hex digits and the address as six, so type 5 with
                        // address 4096 becomes type="05" and text "001000".
                        type.Value = bmapitem.type.ToString("X2");
                        item.InnerText = bmapitem.addr.ToString("X6");
                        item.Attributes.Append(type);
                        table.AppendChild(item);
                    }
                    mapnode.AppendChild(table);
                }
            }

            doc.Save(saveFileDialog1.FileName);
        }


        private void listView1_DoubleClick(object sender, EventArgs e)
        {

        }

        private void button15_Click(object sender, EventArgs e)
        {
            // The little-endian value at offsets 4–5 of mTagReadData is compared with
            // mTagReadBytes. A mismatch only asks the user, who can still go on and parse the
            // partial data.
            if (((UInt16)(mTagReadData[4] + (mTagReadData[5] << 8))) != mTagReadBytes)
            {
                if (MessageBox.Show("同步有可能未完成，是否继续", "确认", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }
            // TagList is replaced from mTagReadData. Setting state 3 afterwards lets button16
            // start a new sync, because only 1 and 2 block it.
            TagItem.FromArray(mTagReadData, 0, mTagReadBytes, ref TagList);
            cmd_read_tag_read = 3;

            updatelist();
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // States 1 and 2 count as a sync in progress and the click is ignored silently. Any
            // other value goes on to the confirmation and sets state 1.
            if (cmd_read_tag_read > 0 && cmd_read_tag_read <= 2)
            {
                return;
            }
            if (MessageBox.Show("确定开始同步标签", "确认", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            cmd_read_tag_read = 1;
        }

        private void button17_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定覆盖标签配置?", "确定", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // The 1024 limit is checked only after the user confirms. Each entry is a new TagItem
            // filled by copy, so the two lists never share item objects.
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

        private void button14_Click(object sender, EventArgs e)
        {
            // The debug toggle is refused whenever cmd_read_tag_read is nonzero, which includes
            // state 3 after a parse.
            if (cmd_read_tag_read > 0)
            {
                MessageBox.Show("必须先重启模块，退出同步标签模式");
                return;
            }
            if (!tagDebug)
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
            // The file is written only when SaveConfigToArray succeeds. The default name is the
            // device type name followed by a twelve-digit minute timestamp.
            if (SaveConfigToArray())
            {
                saveFileDialog1.Filter = "配置文件|*.excfg";
                saveFileDialog1.FileName = devinfo.DeviceTypeName + DateTime.Now.ToString("yyyyMMddHHmm");
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string FileName = saveFileDialog1.FileName;
                    FileStream file = null;
                    try
                    {
                        // File.OpenWrite does not truncate an existing file, so SetLength(0) is
                        // needed; otherwise a shorter config would leave old trailing bytes
                        // behind.
                        file = File.OpenWrite(FileName);
                        file.SetLength(0);
                        byte[] head = new byte[8];
                        // The first two header bytes are the first four characters of mDeviceType
                        // read as hex pairs, so "1A2B" gives 0x1A, 0x2B. A type string that is
                        // shorter or not hex throws, and the catch below reports it.
                        head[0] = Convert.ToByte(devinfo.mDeviceType.Substring(0, 2), 16);
                        head[1] = Convert.ToByte(devinfo.mDeviceType.Substring(2, 2), 16);
                        head[2] = 0xCE;
                        head[3] = 0xCE;
                        head[4] = 0xCC;
                        head[5] = 0xCC;
                        head[6] = 0xCC;
                        head[7] = 0xCC;

                        file.Write(head, 0, 8);
                        // Only mConfigBytesLen bytes are written, the length stamped at 510–511,
                        // so the 0xFF padding beyond it is not saved.
                        file.Write(mConfigBytes, 0, mConfigBytesLen);
                        SendMessage("保存配置成功");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("保存文件失败:" + ex.Message);
                    }
                    // Runs after the try/catch, so the stream is closed whether the write
                    // succeeded or failed.
                    if (file != null) { file.Close(); file.Dispose(); }
                }
            }
        }

        private void button21_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "配置文件|*.excfg";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string FileName = openFileDialog1.FileName;
                if (File.Exists(FileName))
                {
                    FileStream file = null;
                    try
                    {
                        file = File.OpenRead(FileName);
                        byte[] head = new byte[8];
                        // A file shorter than eight bytes is reported as a format error.
                        if (file.Read(head, 0, 8) == 8)
                        {
                            // Rebuilds four uppercase hex digits from the first two bytes, so
                            // 0x1A, 0x2B gives "1A2B". The string comparison is case-sensitive, so
                            // a lowercase mDeviceType never matches.
                            string devtype = ((((int)head[0]) << 8) + head[1]).ToString("X4");
                            if (devtype == devinfo.mDeviceType)
                            {
                                // A single Read copies what follows the header into mConfigBytes
                                // without any parsing, stopping at the buffer's length. The byte
                                // count it returns becomes both lengths, and mConfigBytesNew is
                                // raised.
                                mConfigBytesLen = file.Read(mConfigBytes, 0, mConfigBytes.Length);
                                mConfigBytesReadLen = mConfigBytesLen;
                                mConfigBytesNew = true;
                                SendMessage("导入配置成功");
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
                        // The bare catch also covers open and read failures; the stream is closed
                        // afterwards either way.
                        MessageBox.Show("打开配置文件失败");
                    }
                    if (file != null) { file.Close(); file.Dispose(); }
                }
            }
        }

        private void cfg_map_enable1_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the seven controls for map 1, including cfg_map_types[0], simply follows the
            // checkbox state.
            if (cfg_map_enable1.Checked)
            {
                cfg_map_mod1.Enabled = true;
                cfg_map_ip1.Enabled = true;
                cfg_map_port1.Enabled = true;
                cfg_map_listen1.Enabled = true;
                cfg_map_type1.Enabled = true;
                cfg_map_types[0].Enabled = true;
                cfg_map_connectmode1.Enabled = true;
            }
            else
            {
                cfg_map_mod1.Enabled = false;
                cfg_map_ip1.Enabled = false;
                cfg_map_port1.Enabled = false;
                cfg_map_listen1.Enabled = false;
                cfg_map_type1.Enabled = false;
                cfg_map_types[0].Enabled = false;
                cfg_map_connectmode1.Enabled = false;
            }
        }

        private void cfg_map_enable2_CheckedChanged(object sender, EventArgs e)
        {
            // The same as map 1, for map 2 and cfg_map_types[1]. The handlers for maps 3 to 8
            // follow the same pattern.
            if (cfg_map_enable2.Checked)
            {
                cfg_map_mod2.Enabled = true;
                cfg_map_ip2.Enabled = true;
                cfg_map_port2.Enabled = true;
                cfg_map_listen2.Enabled = true;
                cfg_map_type2.Enabled = true;
                cfg_map_types[1].Enabled = true;
                cfg_map_connectmode2.Enabled = true;
            }
            else
            {
                cfg_map_mod2.Enabled = false;
                cfg_map_ip2.Enabled = false;
                cfg_map_port2.Enabled = false;
                cfg_map_listen2.Enabled = false;
                cfg_map_type2.Enabled = false;
                cfg_map_types[1].Enabled = false;
                cfg_map_connectmode2.Enabled = false;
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
                cfg_map_type3.Enabled = true;
                cfg_map_types[2].Enabled = true;
                cfg_map_connectmode3.Enabled = true;
            }
            else
            {
                cfg_map_mod3.Enabled = false;
                cfg_map_ip3.Enabled = false;
                cfg_map_port3.Enabled = false;
                cfg_map_listen3.Enabled = false;
                cfg_map_type3.Enabled = false;
                cfg_map_types[2].Enabled = false;
                cfg_map_connectmode3.Enabled = false;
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
                cfg_map_type4.Enabled = true;
                cfg_map_types[3].Enabled = true;
                cfg_map_connectmode4.Enabled = true;
            }
            else
            {
                cfg_map_mod4.Enabled = false;
                cfg_map_ip4.Enabled = false;
                cfg_map_port4.Enabled = false;
                cfg_map_listen4.Enabled = false;
                cfg_map_type4.Enabled = false;
                cfg_map_types[3].Enabled = false;
                cfg_map_connectmode4.Enabled = false;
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
                cfg_map_type5.Enabled = true;
                cfg_map_types[4].Enabled = true;
                cfg_map_connectmode5.Enabled = true;
            }
            else
            {
                cfg_map_mod5.Enabled = false;
                cfg_map_ip5.Enabled = false;
                cfg_map_port5.Enabled = false;
                cfg_map_listen5.Enabled = false;
                cfg_map_type5.Enabled = false;
                cfg_map_types[4].Enabled = false;
                cfg_map_connectmode5.Enabled = false;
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
                cfg_map_type6.Enabled = true;
                cfg_map_types[5].Enabled = true;
                cfg_map_connectmode6.Enabled = true;
            }
            else
            {
                cfg_map_mod6.Enabled = false;
                cfg_map_ip6.Enabled = false;
                cfg_map_port6.Enabled = false;
                cfg_map_listen6.Enabled = false;
                cfg_map_type6.Enabled = false;
                cfg_map_types[5].Enabled = false;
                cfg_map_connectmode6.Enabled = false;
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
                cfg_map_type7.Enabled = true;
                cfg_map_types[6].Enabled = true;
                cfg_map_connectmode7.Enabled = true;
            }
            else
            {
                cfg_map_mod7.Enabled = false;
                cfg_map_ip7.Enabled = false;
                cfg_map_port7.Enabled = false;
                cfg_map_listen7.Enabled = false;
                cfg_map_type7.Enabled = false;
                cfg_map_types[6].Enabled = false;
                cfg_map_connectmode7.Enabled = false;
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
                cfg_map_type8.Enabled = true;
                cfg_map_types[7].Enabled = true;
                cfg_map_connectmode8.Enabled = true;
            }
            else
            {
                cfg_map_mod8.Enabled = false;
                cfg_map_ip8.Enabled = false;
                cfg_map_port8.Enabled = false;
                cfg_map_listen8.Enabled = false;
                cfg_map_type8.Enabled = false;
                cfg_map_types[7].Enabled = false;
                cfg_map_connectmode8.Enabled = false;
            }
        }

        private void updateSlaveList()
        {
            // Rebuilds every row from mModbusSlaveMap with 1-based numbers. Each row's Tag is the
            // map entry itself, so changes made through Tag change the list.
            listViewSlave.Items.Clear();
            for (int i = 0; i < mModbusSlaveMap.Count; i++)
            {
                S7ModbusItem item = mModbusSlaveMap[i];
                ListViewItem vitem = new ListViewItem(new string[] {
                    (i + 1).ToString(),
                    item.GetMELQNSlave(),
                    item.GetModbusSlave(),
                    item.ModbusCount.ToString()
                });
                vitem.Tag = item;
                listViewSlave.Items.Add(vitem);
            }
        }

        private void button12_Click_1(object sender, EventArgs e)
        {
            // A new entry starts with ModbusCount 100. Cancelling the dialog adds nothing, and the
            // 1000-entry limit is enforced only in SaveConfigToArray.
            S7ModbusItem item = new S7ModbusItem();
            item.ModbusCount = 100;
            MELQN_ModbusEditSlave editform = new MELQN_ModbusEditSlave(item);
            if (editform.ShowDialog() == DialogResult.OK)
            {
                if (listViewSlave.SelectedItems.Count > 0)
                {
                    // The item is inserted before the selected row at the same index in both the
                    // map and the ListView. If the selected index is not below the map count,
                    // nothing is added even though the dialog returned OK.
                    if (listViewSlave.SelectedItems[0].Index < mModbusSlaveMap.Count)
                    {
                        int idx = listViewSlave.SelectedItems[0].Index;
                        mModbusSlaveMap.Insert(idx, item);
                        ListViewItem vitem = new ListViewItem(new string[] {
                            (idx + 1).ToString(),
                            item.GetMELQNSlave(),
                            item.GetModbusSlave(),
                            item.ModbusCount.ToString()
                        });
                        vitem.Tag = item;
                        listViewSlave.Items.Insert(idx, vitem);
                        // Renumbers from the insertion point down: inserting at index 2 gives the
                        // new row "3" and moves the old third row to "4".
                        for (int i = idx; i < listViewSlave.Items.Count; i++)
                        {
                            listViewSlave.Items[i].SubItems[0].Text = (i + 1).ToString();
                        }
                    }
                }
                else
                {
                    mModbusSlaveMap.Add(item);
                    ListViewItem vitem = new ListViewItem(new string[] {
                        mModbusSlaveMap.Count.ToString(),
                        item.GetMELQNSlave(),
                        item.GetModbusSlave(),
                        item.ModbusCount.ToString()
                    });
                    vitem.Tag = item;
                    listViewSlave.Items.Add(vitem);
                }
            }
        }

        private void button14_Click_1(object sender, EventArgs e)
        {
            if (listViewSlave.SelectedItems.Count > 0)
            {
                // The dialog edits a copy, so Cancel leaves the entry untouched. On OK, CopyForm
                // writes back into the same object that the row Tag and mModbusSlaveMap share, and
                // three columns are refreshed.
                S7ModbusItem mitem = listViewSlave.SelectedItems[0].Tag as S7ModbusItem;
                if (mitem != null)
                {
                    S7ModbusItem item = new S7ModbusItem();
                    item.CopyForm(mitem);
                    MELQN_ModbusEditSlave editform = new MELQN_ModbusEditSlave(item);
                    if (editform.ShowDialog() == DialogResult.OK)
                    {
                        mitem.CopyForm(item);
                        listViewSlave.SelectedItems[0].SubItems[1].Text = mitem.GetMELQNSlave();
                        listViewSlave.SelectedItems[0].SubItems[2].Text = mitem.GetModbusSlave();
                        listViewSlave.SelectedItems[0].SubItems[3].Text = mitem.ModbusCount.ToString();
                    }
                }
            }
        }

        private void button13_Click_1(object sender, EventArgs e)
        {
            if (listViewSlave.SelectedItems.Count > 0)
            {
                int idx = listViewSlave.SelectedItems[0].Index;
                if (idx < mModbusSlaveMap.Count)
                {
                    if (MessageBox.Show("确定将选择项删除?", "确定信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Removing at the same index from both keeps the map and the rows aligned.
                        mModbusSlaveMap.RemoveAt(idx);
                        listViewSlave.Items.RemoveAt(idx);
                    }
                }
            }
        }

        private void button16_Click_1(object sender, EventArgs e)
        {
            // Pings using the raw text of the IP box, with no format check here.
            PingCmd(dia_ping_ip.Text);
        }
    }
}
