/*
 * Builds the configuration screens of a device form and moves their data between the screen,
 * in-memory lists and byte buffers. The file save handler first calls SaveConfigToArray to pack
 * the config area, the slave map and the MQTT point lists into mConfigBytes and mMapConfig. It
 * then writes both buffers to disk behind an 8-byte header whose first two bytes carry the device
 * type. Loading checks that same type before it reads bytes back into mConfigBytes and
 * mReadMapConfig. A shared counter, cmd_read_tag_read, tracks a tag sync: one handler starts it at
 * 1, another applies the result and sets it to 3, and the debug toggle is refused while it is
 * above zero.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
namespace PriveLix
{
    public partial class frmNET_MELSEC_Q_WG : MainBaseEx
    {
        private void ExportFile(List<brmodbusmapitem> mdblist)
        {
            // Writes the given mapping list as XML to the path already held in
            // saveFileDialog1.FileName, so the caller must set that path first. An empty list
            // still produces a file with the declaration and an empty modbus element under the b_r
            // root.
            XmlDocument xDoc = new XmlDocument();
            xDoc.AppendChild(xDoc.CreateXmlDeclaration("1.0", "utf-8", ""));
            XmlElement root = xDoc.CreateElement("b_r");
            XmlElement root_modbus = xDoc.CreateElement("modbus");
            xDoc.AppendChild(root);
            root.AppendChild(root_modbus);
            if (mdblist.Count > 0)
            {
                for (int i = 0; i < mdblist.Count; i++)
                {
                    XmlElement row = xDoc.CreateElement("map");
                    XmlAttribute attr = xDoc.CreateAttribute("reg");
                    // Only the D and M registers get a letter here; any other value leaves the reg
                    // attribute without an assigned value.
                    if (mdblist[i].reg == modbusReg.Mdb_D)
                        attr.Value = "D";
                    else if (mdblist[i].reg == modbusReg.Mdb_M)
                        attr.Value = "M";
                    row.Attributes.Append(attr);
                    attr = xDoc.CreateAttribute("addr");
                    // The start address is written as a plain decimal string.
                    attr.Value = mdblist[i].addr.ToString();
                    row.Attributes.Append(attr);
                    for (int j = 0; j < mdblist[i].brmap.Count; j++)
                    {
                        brmapitem bme = mdblist[i].brmap[j];
                        XmlElement item = xDoc.CreateElement("item");
                        attr = xDoc.CreateAttribute("type");
                        // The type is written as two uppercase hex digits and the address as six,
                        // zero-padded; for example type 5 and address 0x1234 give type="05" and
                        // the text 001234.
                        attr.Value = bme.type.ToString("X2");
                        item.InnerText = bme.addr.ToString("X6");
                        item.Attributes.Append(attr);
                        row.AppendChild(item);
                    }

                    root_modbus.AppendChild(row);
                }
            }
            xDoc.Save(saveFileDialog1.FileName);
        }
        private void listView1_DoubleClick(object sender, EventArgs e)
        {

        }

        private void button15_Click(object sender, EventArgs e)
        {
            // The length reported by the device is read little-endian from bytes 4 and 5 of the
            // read buffer; for example 0x10 and 0x02 give 0x0210 = 528. If it differs from the
            // byte count actually received, the user must confirm before the partial data is
            // parsed.
            int read_len = mTagReadData[4] | (mTagReadData[5] << 8);
            if ((read_len != mTagReadBytes) && MessageBox.Show("同步有可能未完成，是否继续", "确认", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // TagList is refilled from the received bytes, and the state then moves to 3, which
            // lets a new sync start (button16_Click only blocks states 1 and 2) but still blocks
            // the debug toggle.
            TagItem.FromArray(mTagReadData, 0, mTagReadBytes, ref TagList);
            cmd_read_tag_read = 3;
            updatelist();
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // States 1 and 2 mean a sync is already running, so a second request is ignored
            // without a prompt.
            if (cmd_read_tag_read > 0 && cmd_read_tag_read <= 2)
                return;
            if (MessageBox.Show("确定开始同步标签", "确认", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            cmd_read_tag_read = 1;
        }

        private void button17_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定覆盖标签配置?", "确定", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // The tag configuration holds at most 1024 entries; a larger list is refused before
            // TagConfigList is touched, so the old configuration stays intact.
            if (TagList.Count > 1024)
            {
                MessageBox.Show("标签数量超过1024");
                return;
            }
            TagConfigList.Clear();
            for (int i = 0; i < TagList.Count; i++)
            {
                TagItem ti = new TagItem();
                // Each tag is copied into a new object, so later changes to TagList, such as
                // another sync, do not alter the configuration list.
                ti.copy(TagList[i]);
                TagConfigList.Add(ti);
            }
            updateConfiglist();
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // Debug mode cannot be switched while any sync state is set; going by the message,
            // only a module restart leaves that mode.
            if (cmd_read_tag_read > 0)
            {
                MessageBox.Show("必须先重启模块，退出同步标签模式");
                return;
            }
            if (tagDebug == false)
            {
                tagDebug = true;
                return;
            }
            else
            {
                tagDebug = false;
            }
        }

        private void button20_Click(object sender, EventArgs e)
        {
            // The buffers are packed before the dialog opens; if packing fails, nothing is saved
            // and no dialog is shown.
            if (SaveConfigToArray() == false)
                return;
            saveFileDialog1.Filter = "配置文件|*.excfg";
            // The default name is the device type name plus a timestamp to the minute.
            saveFileDialog1.FileName = devinfo.DeviceTypeName + DateTime.Now.ToString("yyyyMMddHHmm");
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog1.FileName;
                FileStream fs = null;
                try
                {
                    fs = File.OpenWrite(fileName);
                    // File.OpenWrite does not truncate an existing file, so the length is reset to
                    // zero to keep no stale bytes from a longer earlier file.
                    fs.SetLength(0);
                    // The first two header bytes come from the first four hex digits of
                    // mDeviceType; for example "1A2B" gives 0x1A and 0x2B. The six constant bytes
                    // that follow differ from those of the .excmap header.
                    byte[] header = new byte[] { Convert.ToByte(devinfo.mDeviceType.Substring(0, 2), 16), Convert.ToByte(devinfo.mDeviceType.Substring(2, 2), 16), 0xCE, 0xCE, 0xCC, 0xCC, 0xCC, 0xCC };
                    fs.Write(header, 0, 8);
                    fs.Write(mConfigBytes, 0, mConfigBytes.Length);
                    SendMessage("保存配置成功");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("保存文件失败:" + ex.Message);
                }
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }
                // The map file is written next to the config file, with ".excmap" appended to its
                // full name, and only when packing produced map data. This runs even when writing
                // the config file failed.
                if (mMapConfigLen > 0)
                {
                    try
                    {
                        fs = File.OpenWrite(fileName + ".excmap");
                        fs.SetLength(0);
                        byte[] header = new byte[] { Convert.ToByte(devinfo.mDeviceType.Substring(0, 2), 16), Convert.ToByte(devinfo.mDeviceType.Substring(2, 2), 16), 0xCE, 0xCC, 0xCE, 0xCE, 0xCC, 0xCC };
                        fs.Write(header, 0, 8);
                        fs.Write(mMapConfig, 0, mMapConfigLen);
                        SendMessage("保存配置成功");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("保存文件失败:" + ex.Message);
                    }
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                        fs = null;
                    }
                }
            }
        }

        private void button21_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "配置文件|*.excfg";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog1.FileName;
                // The map file is checked first, keyed on the chosen file name plus ".excmap", and
                // it is asked about separately from the config file, so either one can be imported
                // alone.
                if (File.Exists(fileName + ".excmap"))
                {
                    if (MessageBox.Show("是否导入组态", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        FileStream fs = null;
                        try
                        {
                            fs = File.OpenRead(fileName + ".excmap");
                            byte[] header = new byte[8];
                            if (fs.Read(header, 0, 8) == 8)
                            {
                                // The device type check rebuilds four uppercase hex digits from
                                // the first two header bytes and compares them to mDeviceType; for
                                // example 0x1A and 0x2B give "1A2B". The other six header bytes
                                // are not checked.
                                if (((header[0] << 8) | header[1]).ToString("X4") == devinfo.mDeviceType)
                                {
                                    // Map data is read with one Read call up to the buffer size,
                                    // and the count actually read is kept as the valid length, so
                                    // a file shorter than the buffer is accepted.
                                    int len = fs.Read(mReadMapConfig, 0, mReadMapConfig.Length);
                                    mReadMapConfigLen = len;
                                    SendMessage("导入组态成功");
                                }
                                else
                                {
                                    MessageBox.Show("打开组态文件型号错误");
                                }

                            }
                            else
                            {
                                MessageBox.Show("打开组态文件格式错误");
                            }

                        }
                        catch
                        {
                            MessageBox.Show("打开组态文件失败");
                        }
                        if (fs != null)
                        {
                            fs.Close();
                            fs.Dispose();
                        }
                    }
                }
                if (File.Exists(fileName))
                {
                    if (MessageBox.Show("是否导入配置", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        FileStream fs = null;
                        try
                        {
                            fs = File.OpenRead(fileName);
                            byte[] header = new byte[8];
                            if (fs.Read(header, 0, 8) == 8)
                            {
                                if (((header[0] << 8) | header[1]).ToString("X4") == devinfo.mDeviceType)
                                {
                                    // The config area must fill mConfigBytes completely; Read
                                    // writes straight into that buffer, so a short file leaves it
                                    // partly overwritten even though an error is shown.
                                    if (fs.Read(mConfigBytes, 0, mConfigBytes.Length) != mConfigBytes.Length)
                                    {
                                        MessageBox.Show("打开配置文件异常");
                                    }
                                    else
                                    {
                                        SendMessage("导入配置成功");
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
                // The flag is set whenever the open dialog returned OK, even if the user declined
                // both imports or a read failed.
                mConfigBytesNew = true;
            }
        }

        private void cfg_map_enable1_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the checkbox enables the mode, IP, port and listen fields of the first map
            // entry, and clearing it disables all four; entries 2 to 8 below repeat this for their
            // own controls.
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
            // Earlier results are removed before ScanWifi runs.
            listView1.Items.Clear();
            ScanWifi();
        }

        private void listView1_DoubleClick_1(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                // The scan list holds the network name in column 0, the security type in column 1
                // and the MAC in column 4.
                string s = listView1.SelectedItems[0].SubItems[1].Text;
                if (s == "无")
                {
                    // The security text is mapped to the password-mode index: none 0, WEP 1, WPA
                    // 2, WPA2 3. Any other type returns before the name and MAC are filled in, so
                    // a half-filled form is never left.
                    cfg_wifi_sta_pw_mode.SelectedIndex = 0;
                }   
                else if(s == "WEP")
                    cfg_wifi_sta_pw_mode.SelectedIndex = 1;
                else if (s == "WPA")
                    cfg_wifi_sta_pw_mode.SelectedIndex = 2;
                else if (s == "WPA2")
                    cfg_wifi_sta_pw_mode.SelectedIndex = 3;
                else
                {
                    MessageBox.Show("安全类型不支持");
                    return;
                }
                cfg_wifi_sta_name.Text = listView1.SelectedItems[0].SubItems[0].Text;
                cfg_wifi_sta_mac.Text = listView1.SelectedItems[0].SubItems[4].Text;
            }
        }

        private void UpdatePointListS7(int index, ListViewItem lvi, MelQMqttItem item)
        {
            // The row must already have at least four sub-items; callers create rows from a
            // five-element empty label array. The display number is one-based, and Tag keeps a
            // reference to the item itself so edit and delete handlers can find it again.
            lvi.SubItems[0].Text = (index + 1).ToString();
            lvi.SubItems[1].Text = item.tag;
            lvi.SubItems[2].Text = item.GetRegStr();
            lvi.SubItems[3].Text = item.getDataType();
            lvi.Tag = item;
        }

        private void UpdatePointList(int index, ListViewItem lvi, ModbusMqttItem item)
        {
            // Same as UpdatePointListS7 but with the station id in column 2, so this row needs
            // five sub-items.
            lvi.SubItems[0].Text = (index + 1).ToString();
            lvi.SubItems[1].Text = item.tag;
            lvi.SubItems[2].Text = item.stnid.ToString();
            lvi.SubItems[3].Text = item.GetRegStr();
            lvi.SubItems[4].Text = item.getDataType();
            lvi.Tag = item;
        }

        private void button14_Click_1(object sender, EventArgs e)
        {
            frmModbusMqttItemSet fm = new frmModbusMqttItemSet();
            ModbusMqttItem mi = new ModbusMqttItem();
            // The dialog edits its own item, and its values are copied back only on OK, so Cancel
            // adds nothing.
            fm.modbusMqttItem.Copy(mi);
            string[] lables = new string[5];
            if (fm.ShowDialog() == DialogResult.OK)
            {
                mi.Copy(fm.modbusMqttItem);
                ListViewItem lvi = new ListViewItem(lables);
                lvi.Tag = mi;
                int index = 0;
                // With no selection, the item is appended; otherwise it is placed before the first
                // selected row. The list view and mModbusMqttItems are changed at the same index
                // so that row i always matches item i.
                if (listPoints.SelectedItems.Count == 0)
                {
                    listPoints.Items.Add(lvi);
                    mModbusMqttItems.Add(mi);
                }
                else
                {
                    index = listPoints.SelectedItems[0].Index;
                    mModbusMqttItems.Insert(listPoints.SelectedItems[0].Index, mi);
                    listPoints.Items.Insert(listPoints.SelectedItems[0].Index, lvi);
                }
                // The index is 0 on append, but the loop below renumbers every row, so the first
                // column comes out right either way; for example inserting at a selected index 2
                // moves the old rows down and the loop numbers them 1 to n.
                UpdatePointList(index, lvi, mi);
                for (int i = 0; i < listPoints.Items.Count; i++)
                {
                    listPoints.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }
        }

        private void button15_Click_1(object sender, EventArgs e)
        {
            if (listPoints.SelectedItems.Count > 0)
            {
                ModbusMqttItem mi = listPoints.SelectedItems[0].Tag as ModbusMqttItem;
                frmModbusMqttItemSet fm = new frmModbusMqttItemSet();
                // The dialog works on a copy and the result is copied back into the same object
                // only on OK, so Cancel leaves the item unchanged and the list keeps its
                // reference.
                fm.modbusMqttItem.Copy(mi);
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    mi.Copy(fm.modbusMqttItem);
                    UpdatePointList(listPoints.SelectedItems[0].Index, listPoints.SelectedItems[0], mi);
                }
            }
        }

        private void button16_Click_1(object sender, EventArgs e)
        {
            // Selected rows are removed from the last to the first, because each removal shrinks
            // SelectedItems and a forward loop would skip rows. The matching item is removed from
            // the list by reference.
            for(int i = listPoints.SelectedItems.Count-1;i>=0;i--)
            {
                ModbusMqttItem mi = listPoints.SelectedItems[i].Tag as ModbusMqttItem;
                listPoints.Items.Remove(listPoints.SelectedItems[i]);
                mModbusMqttItems.Remove(mi);

            }
            // Rows after the deleted ones are renumbered so the first column stays one-based and
            // gapless.
            for (int i = 0; i < listPoints.Items.Count; i++)
            {
                listPoints.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        private void button17_Click_1(object sender, EventArgs e)
        {
            // Same add flow as button14_Click_1 but for listPoints2 and mModbusMqttItems2.
            // SaveConfigToArray clears mModbusMqttItems2 before packing, so items kept here are
            // not written by it.
            frmModbusMqttItemSet fm = new frmModbusMqttItemSet();
            ModbusMqttItem mi = new ModbusMqttItem();
            fm.modbusMqttItem.Copy(mi);
            string[] lables = new string[5];
            if (fm.ShowDialog() == DialogResult.OK)
            {
                mi.Copy(fm.modbusMqttItem);
                ListViewItem lvi = new ListViewItem(lables);
                lvi.Tag = mi;
                int index = 0;
                if (listPoints2.SelectedItems.Count == 0)
                {
                    listPoints2.Items.Add(lvi);
                    mModbusMqttItems2.Add(mi);
                }
                else
                {
                    index = listPoints2.SelectedItems[0].Index;
                    mModbusMqttItems2.Insert(listPoints2.SelectedItems[0].Index, mi);
                    listPoints2.Items.Insert(listPoints2.SelectedItems[0].Index, lvi);
                }
                UpdatePointList(index, lvi, mi);
                for (int i = 0; i < listPoints2.Items.Count; i++)
                {
                    listPoints2.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }
        }

        private void button13_Click_1(object sender, EventArgs e)
        {
            // Same in-place edit as button15_Click_1, for the second point list.
            if (listPoints2.SelectedItems.Count > 0)
            {
                ModbusMqttItem mi = listPoints2.SelectedItems[0].Tag as ModbusMqttItem;
                frmModbusMqttItemSet fm = new frmModbusMqttItemSet();
                fm.modbusMqttItem.Copy(mi);
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    mi.Copy(fm.modbusMqttItem);
                    UpdatePointList(listPoints2.SelectedItems[0].Index, listPoints2.SelectedItems[0], mi);
                }
            }
        }

        private void button12_Click_2(object sender, EventArgs e)
        {
            // Same reverse-order delete as button16_Click_1, for the second point list.
            for (int i = listPoints2.SelectedItems.Count - 1; i >= 0; i--)
            {
                ModbusMqttItem mi = listPoints2.SelectedItems[i].Tag as ModbusMqttItem;
                listPoints2.Items.Remove(listPoints2.SelectedItems[i]);
                mModbusMqttItems2.Remove(mi);
            }
            for (int i = 0; i < listPoints2.Items.Count; i++)
            {
                listPoints2.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        private void button18_Click(object sender, EventArgs e)
        {
            // Flips the visibility of the group box on each click.
            groupBox7.Visible = !groupBox7.Visible;
        }

        private void button23_Click(object sender, EventArgs e)
        {
            S7ModbusItem item = new S7ModbusItem();
            // A new slave mapping starts with a count of 100, and the dialog edits this object
            // directly.
            item.ModbusCount = 100;
            MELQN_ModbusEditSlave dia = new MELQN_ModbusEditSlave(item);

            if (dia.ShowDialog() == DialogResult.OK)
            {
                if (listViewSlave.SelectedItems.Count > 0)
                {
                    // An insert happens only when the selected row is inside the map list; if the
                    // selection lies beyond mModbusSlaveMap.Count, the confirmed item is dropped.
                    if (listViewSlave.SelectedItems[0].Index < mModbusSlaveMap.Count)
                    {
                        int index = listViewSlave.SelectedItems[0].Index;
                        mModbusSlaveMap.Insert(index, item);
                        ListViewItem lvi = new ListViewItem(new string[] { (index + 1).ToString(), item.GetMELQNSlave(), item.GetModbusSlave(), item.ModbusCount.ToString() });
                        lvi.Tag = item;
                        listViewSlave.Items.Insert(index, lvi);
                        // Renumbering starts at the insert point, because rows above it keep their
                        // numbers; for example inserting at index 2 sets rows 2 onward to 3, 4 and
                        // so on.
                        for (int i = index; i < listViewSlave.Items.Count; i++)
                        {
                            listViewSlave.Items[i].SubItems[0].Text = (i + 1).ToString();
                        }

                    }
                }
                else
                {
                    mModbusSlaveMap.Add(item);
                    // On append, the new count is the row number, since the item is last.
                    ListViewItem lvi = new ListViewItem(new string[] { mModbusSlaveMap.Count.ToString(), item.GetMELQNSlave(), item.GetModbusSlave(), item.ModbusCount.ToString() });
                    lvi.Tag = item;
                    listViewSlave.Items.Add(lvi);
                }

            }
        }

        private void button19_Click(object sender, EventArgs e)
        {
            if (listViewSlave.SelectedItems.Count > 0)
            {
                S7ModbusItem item = listViewSlave.SelectedItems[0].Tag as S7ModbusItem;
                if (item != null)
                {
                    // A copy is edited so that Cancel leaves the stored mapping untouched; on OK
                    // the values are copied back into the object that the row and mModbusSlaveMap
                    // share, and only columns 1 to 3 are refreshed.
                    S7ModbusItem item1 = new S7ModbusItem();
                    item1.CopyForm(item);
                    MELQN_ModbusEditSlave dia = new MELQN_ModbusEditSlave(item1);

                    if (dia.ShowDialog() == DialogResult.OK)
                    {
                        item.CopyForm(item1);
                        listViewSlave.SelectedItems[0].SubItems[1].Text = item.GetMELQNSlave();
                        listViewSlave.SelectedItems[0].SubItems[2].Text = item.GetModbusSlave();
                        listViewSlave.SelectedItems[0].SubItems[3].Text = item.ModbusCount.ToString();
                    }
                }

            }
        }

        private void button22_Click(object sender, EventArgs e)
        {
            if (listViewSlave.SelectedItems.Count > 0)
            {
                int index = listViewSlave.SelectedItems[0].Index;
                // The index bound keeps the list view and mModbusSlaveMap removing the same
                // position, and removal needs a confirmation.
                if (index < mModbusSlaveMap.Count)
                {
                    if (MessageBox.Show("确定将选择项删除?", "确定信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        mModbusSlaveMap.RemoveAt(index);
                        listViewSlave.Items.RemoveAt(index);
                    }

                }
            }
        }

        private void button26_Click(object sender, EventArgs e)
        {
            frmMelQMqttItemSet s = new frmMelQMqttItemSet();
            MelQMqttItem mi = new MelQMqttItem();
            // Same add flow as button14_Click_1 but with MelQMqttItem, listPoints3 and
            // mS7MqttItems, and the four-column row layout.
            s.melmqttItem.Copy(mi);
            string[] lables = new string[5];
            if (s.ShowDialog() == DialogResult.OK)
            {
                mi.Copy(s.melmqttItem);
                ListViewItem lvi = new ListViewItem(lables);
                lvi.Tag = mi;
                int index = 0;
                if (listPoints3.SelectedItems.Count == 0)
                {
                    listPoints3.Items.Add(lvi);
                    mS7MqttItems.Add(mi);
                }
                else
                {
                    index = listPoints3.SelectedItems[0].Index;
                    mS7MqttItems.Insert(listPoints3.SelectedItems[0].Index, mi);
                    listPoints3.Items.Insert(listPoints3.SelectedItems[0].Index, lvi);
                }
                UpdatePointListS7(index, lvi, mi);
                for (int i = 0; i < listPoints3.Items.Count; i++)
                {
                    listPoints3.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }
        }

        private void button25_Click(object sender, EventArgs e)
        {
            if (listPoints3.SelectedItems.Count > 0)
            {
                // In-place edit of the first selected row of listPoints3 through a copy, as in
                // button15_Click_1.
                MelQMqttItem mi = listPoints3.SelectedItems[0].Tag as MelQMqttItem;
                frmMelQMqttItemSet s = new frmMelQMqttItemSet();
                s.melmqttItem.Copy(mi);
                if (s.ShowDialog() == DialogResult.OK)
                {
                    mi.Copy(s.melmqttItem);
                    UpdatePointListS7(listPoints3.SelectedItems[0].Index, listPoints3.SelectedItems[0], mi);
                }
            }
        }

        private void button24_Click(object sender, EventArgs e)
        {
            // Reverse-order delete from listPoints3 and mS7MqttItems, then renumbering, as in
            // button16_Click_1.
            for (int i = listPoints3.SelectedItems.Count - 1; i >= 0; i--)
            {
                MelQMqttItem mi = listPoints3.SelectedItems[i].Tag as MelQMqttItem;
                listPoints3.Items.Remove(listPoints3.SelectedItems[i]);
                mS7MqttItems.Remove(mi);
            }
            for (int i = 0; i < listPoints3.Items.Count; i++)
            {
                listPoints3.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        private void button27_Click(object sender, EventArgs e)
        {
            // The copy buffer is replaced on each click and holds references to the selected
            // items, so edits made before pasting show up in the pasted copies.
            mCopyS7Item.Clear();
            if (listPoints3.SelectedItems.Count > 0)
            {
                for (int i = 0; i < listPoints3.SelectedItems.Count; i++)
                {
                    mCopyS7Item.Add(listPoints3.SelectedItems[i].Tag as MelQMqttItem);
                }
            }
            // The paste button is enabled only while the buffer has items, and an empty selection
            // disables it.
            if (mCopyS7Item.Count > 0)
            {
                button28.Enabled = true;
                MessageBox.Show("复制完成");
            }
            else
            {
                button28.Enabled = false;
            }
        }

        private void button28_Click(object sender, EventArgs e)
        {
            if (mCopyS7Item.Count > 0)
            {
                if (MessageBox.Show("确定要复制", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                return;
            }
            string[] lables = new string[5];
            int ix = -1;
            if (listPoints3.SelectedItems.Count != 0)
            {
                // Pasting goes before the last selected row, and with no selection it appends.
                ix = listPoints3.SelectedItems[listPoints3.SelectedItems.Count-1].Index;
            }
            for (int i = 0; i < mCopyS7Item.Count; i++)
            {
                MelQMqttItem mi = new MelQMqttItem();
                // Each pasted entry is a new copy, so pasted rows can be edited apart from their
                // source and the same buffer can be pasted again.
                mi.Copy(mCopyS7Item[i]);
                ListViewItem lvi = new ListViewItem(lables);
                lvi.Tag = mi;
                int index = 0;
                if (ix == -1)
                {
                    listPoints3.Items.Add(lvi);
                    mS7MqttItems.Add(mi);
                }
                else
                {
                    mS7MqttItems.Insert(ix, mi);
                    listPoints3.Items.Insert(ix, lvi);
                    // Moving the insert point forward keeps the pasted items in buffer order; for
                    // example with the last selected row at index 4 and items A and B, A lands at
                    // 4, B at 5, and the selected row moves to 6.
                    ix++;
                }
                UpdatePointListS7(index, lvi, mi);
            }
            // The 0 passed as index above is corrected here, where all rows are renumbered from 1.
            for (int i = 0; i < listPoints3.Items.Count; i++)
            {
                listPoints3.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        private void cfg_wifi_sta_conn_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The MAC field is editable only for connection mode index 1.
            if (cfg_wifi_sta_conn_mode.SelectedIndex == 1)
            {
                cfg_wifi_sta_mac.Enabled = true;
            }
            else
            {
                cfg_wifi_sta_mac.Enabled = false;
            }
        }

        private void button30_Click(object sender, EventArgs e)
        {
            PingCmd(dia_ping_ip.Text);
        }

        private void button29_Click(object sender, EventArgs e)
        {
            ushort prot;
            // The port must parse as an unsigned 16-bit number, so text like "70000" or "-1" is
            // rejected before TelnetCmd runs.
            if (!ushort.TryParse(dia_telnet_port.Text, out prot))
            {
                MessageBox.Show("端口格式错误");
                return;
            }
            TelnetCmd(dia_ping_ip.Text, prot);
        }

        private void button33_Click(object sender, EventArgs e)
        {
            // Same slave-map add as button23_Click, working on the same listViewSlave and
            // mModbusSlaveMap.
            S7ModbusItem item = new S7ModbusItem();
            item.ModbusCount = 100;
            MELQN_ModbusEditSlave dia = new MELQN_ModbusEditSlave(item);

            if (dia.ShowDialog() == DialogResult.OK)
            {
                if (listViewSlave.SelectedItems.Count > 0)
                {
                    if (listViewSlave.SelectedItems[0].Index < mModbusSlaveMap.Count)
                    {
                        int index = listViewSlave.SelectedItems[0].Index;
                        mModbusSlaveMap.Insert(index, item);
                        ListViewItem lvi = new ListViewItem(new string[] { (index + 1).ToString(), item.GetMELQNSlave(), item.GetModbusSlave(), item.ModbusCount.ToString() });
                        lvi.Tag = item;
                        listViewSlave.Items.Insert(index, lvi);
                        for (int i = index; i < listViewSlave.Items.Count; i++)
                        {
                            listViewSlave.Items[i].SubItems[0].Text = (i + 1).ToString();
                        }

                    }
                }
                else
                {
                    mModbusSlaveMap.Add(item);
                    ListViewItem lvi = new ListViewItem(new string[] { mModbusSlaveMap.Count.ToString(), item.GetMELQNSlave(), item.GetModbusSlave(), item.ModbusCount.ToString() });
                    lvi.Tag = item;
                    listViewSlave.Items.Add(lvi);
                }

            }
        }

        private void button31_Click(object sender, EventArgs e)
        {
            // Same copy-then-commit slave edit as button19_Click.
            if (listViewSlave.SelectedItems.Count > 0)
            {
                S7ModbusItem item = listViewSlave.SelectedItems[0].Tag as S7ModbusItem;
                if (item != null)
                {
                    S7ModbusItem item1 = new S7ModbusItem();
                    item1.CopyForm(item);
                    MELQN_ModbusEditSlave dia = new MELQN_ModbusEditSlave(item1);

                    if (dia.ShowDialog() == DialogResult.OK)
                    {
                        item.CopyForm(item1);
                        listViewSlave.SelectedItems[0].SubItems[1].Text = item.GetMELQNSlave();
                        listViewSlave.SelectedItems[0].SubItems[2].Text = item.GetModbusSlave();
                        listViewSlave.SelectedItems[0].SubItems[3].Text = item.ModbusCount.ToString();
                    }
                }

            }
        }

        private void button32_Click(object sender, EventArgs e)
        {
            // Same confirmed slave delete as button22_Click.
            if (listViewSlave.SelectedItems.Count > 0)
            {
                int index = listViewSlave.SelectedItems[0].Index;
                if (index < mModbusSlaveMap.Count)
                {
                    if (MessageBox.Show("确定将选择项删除?", "确定信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        mModbusSlaveMap.RemoveAt(index);
                        listViewSlave.Items.RemoveAt(index);
                    }

                }
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void listViewSlave_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a slave row opens the same copy-then-commit editor as the edit
            // buttons.
            if (listViewSlave.SelectedItems.Count > 0)
            {
                S7ModbusItem item = listViewSlave.SelectedItems[0].Tag as S7ModbusItem;
                if (item != null)
                {
                    S7ModbusItem item1 = new S7ModbusItem();
                    item1.CopyForm(item);
                    MELQN_ModbusEditSlave dia = new MELQN_ModbusEditSlave(item1);

                    if (dia.ShowDialog() == DialogResult.OK)
                    {
                        item.CopyForm(item1);
                        listViewSlave.SelectedItems[0].SubItems[1].Text = item.GetMELQNSlave();
                        listViewSlave.SelectedItems[0].SubItems[2].Text = item.GetModbusSlave();
                        listViewSlave.SelectedItems[0].SubItems[3].Text = item.ModbusCount.ToString();
                    }
                }

            }
        }

        /// <summary>
        /// 下载配置前保存配置到参数数组: 配置区, 从站映射(标志14), MQTT点表
        /// </summary>
        private bool SaveConfigToArray()
        {
            // mModbusMqttItems2 is emptied before the count check, so only the first and MelQ
            // lists count toward the limit of 1000 entries.
            mModbusMqttItems2.Clear();
            if (mModbusMqttItems.Count + mModbusMqttItems2.Count + mS7MqttItems.Count > 1000)
            {
                MessageBox.Show("便签数量超过1000");
                return false;
            }
            try
            {
                UpdateConfigToArray(tabControl1);
                // The map buffer is filled with 0xFF first, so every byte that the writers below
                // do not set keeps that value.
                for (int i = 0; i < mMapConfig.Length; i++)
                    mMapConfig[i] = 0xFF;
                // Slave mappings are written from offset 1024, leaving the first 1024 bytes for a
                // header; the returned position is where the MQTT point lists then start.
                int pos = S7ModbusItem.ToArraySlave(mMapConfig, 1024, mModbusSlaveMap, 14);
                mMapConfigLen = ModbusMqttItem.ToArray(mMapConfig, pos, mModbusMqttItems, mModbusMqttItems2, mS7MqttItems);
                // A header is written only when data was written past offset 1024; it stores the
                // total length little-endian after four fixed bytes, so a length of 1300 (0x514)
                // gives 0x14, 0x05, 0x00, 0x00.
                if (mMapConfigLen > 1024)
                {
                    byte[] header = { 0xDE, 0x12, 0x39, 0xEA, (byte)mMapConfigLen, (byte)(mMapConfigLen >> 8), (byte)(mMapConfigLen >> 16), (byte)(mMapConfigLen >> 24) };
                    Array.Copy(header, mMapConfig, 8);
                }
                // The last four bytes of mConfigBytes are set to 0xCE after the config area is
                // packed, so the packing step cannot overwrite them.
                for (int i = 1; i <= 4; i++)
                    mConfigBytes[mConfigBytes.Length - i] = 0xCE;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        private void updateConfiglist()
        {
            // reg is a running register offset: each tag starts where the previous one ended, so
            // types of 2 words and then 1 word give offsets 0, 2 and 3.
            int reg = 0;
            for (int i = 0; i < TagConfigList.Count; i++)
            {
                // Tag types are stored one higher than the data type code used for lookups.
                byte type = (byte)(TagConfigList[i].tagType - 1);
                ListViewItem lvi = new ListViewItem(new string[] { (i + 1).ToString(), TagConfigList[i].tagName, br_data_type.toDataTypeString(type), "[03]HoldingRegister " + reg, "" });
                byte words = br_data_type.toDataTypeWords(type);
                // A type of zero words marks the row red and does not advance the offset, so the
                // following tag takes the same register.
                if (words == 0)
                    lvi.BackColor = System.Drawing.Color.Red;
                else
                    reg += words;
            }
        }

        private void updatelist()
        {
            for (int i = 0; i < TagList.Count; i++)
            {
                ListViewItem lvi = new ListViewItem(new string[] { (i + 1).ToString(), TagList[i].tagName, br_data_type.toDataTypeString((byte)(TagList[i].tagType - 1)) });
                // A received tag with no configured entry at its position is marked yellow, and
                // one whose name or type differs from that entry is marked red.
                if (i >= TagConfigList.Count)
                    lvi.BackColor = System.Drawing.Color.Yellow;
                else if (TagConfigList[i].tagName != TagList[i].tagName || TagConfigList[i].tagType != TagList[i].tagType)
                    lvi.BackColor = System.Drawing.Color.Red;
            }
        }
    }


}
