/*
 * Event handlers and helpers for a device configuration form. They export Modbus mapping lists to
 * XML, save and load binary configuration files, and drive a tag-synchronisation sequence through
 * the shared counter cmd_read_tag_read. They also edit three MQTT point lists and a Modbus slave
 * map, each through a ListView whose rows carry the model object in Tag. Every add, edit or delete
 * changes the backing List and the ListView together, so row N always matches list element N.
 * Binary files start with an 8-byte header: two device-type bytes followed by six fixed marker
 * bytes. On load, only the first two bytes are compared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using System.Xml;


namespace PriveLix
{
    public partial class frmNET_MEL_WG : MainBaseEx
    {

        /// <summary>
        /// Builds an XML tree with a b_r root and one modbus child, adding one map element per
        /// entry with its reg and addr attributes and one item child per brmap element. The
        /// document is written to saveFileDialog1.FileName, so the caller must set that name first.
        /// An empty list still produces a file holding only the root and an empty modbus element.
        /// </summary>
        void ExportFile(List<brmodbusmapitem> mdblist)
        {
            XmlDocument myDoc = new XmlDocument();

            // The declaration must be appended before the root element, because XmlDocument
            // accepts it only as the first node.
            myDoc.AppendChild(myDoc.CreateXmlDeclaration("1.0", "utf-8", ""));
            XmlElement elem = myDoc.CreateElement("b_r");
            XmlElement elem_modbus = myDoc.CreateElement("modbus");
            myDoc.AppendChild(elem);
            elem.AppendChild(elem_modbus);
            // This guard is redundant with the loop condition: a zero count already skips the loop
            // and leaves the modbus element empty.
            if (mdblist.Count > 0)
            {
                for (int i = 0; i < mdblist.Count; i++)
                {
                    XmlElement ele = myDoc.CreateElement("map");
                    XmlAttribute nan = myDoc.CreateAttribute("reg");

                    // Only Mdb_D and Mdb_M are mapped to letters. Any other register kind still
                    // gets a reg attribute, but its value is never assigned here.
                    if (mdblist[i].reg == modbusReg.Mdb_D)
                    {
                        nan.Value = "D";
                    }
                    else if (mdblist[i].reg == modbusReg.Mdb_M)
                    {
                        nan.Value = "M";
                    }
                    ele.Attributes.Append(nan);

                    nan = myDoc.CreateAttribute("addr");
                    // The address is written in default decimal form, unlike the item values
                    // below, which are hexadecimal.
                    nan.Value = mdblist[i].addr.ToString();
                    ele.Attributes.Append(nan);

                    for (int k = 0; k < mdblist[i].brmap.Count; k++)
                    {
                        // brmap elements are cast one by one, so an element of another type throws
                        // InvalidCastException and aborts the export before Save runs.
                        brmapitem brmi = (brmapitem)mdblist[i].brmap[k];

                        XmlElement ele2 = myDoc.CreateElement("item");

                        nan = myDoc.CreateAttribute("type");
                        // The type is written as two upper-case hex digits: for example, 5 becomes
                        // "05" and 26 becomes "1A".
                        nan.Value = brmi.type.ToString("X2");

                        // The address is padded to six hex digits: for example, 0x1234 becomes
                        // "001234". A wider value simply produces more digits.
                        ele2.InnerText = brmi.addr.ToString("X6");
                        ele2.Attributes.Append(nan);

                        ele.AppendChild(ele2);
                    }

                    // The map element is attached only after all its item children are added. This
                    // has no effect on the output, because the whole tree is serialised at Save.
                    elem_modbus.AppendChild(ele);
                }

            }
            myDoc.Save(saveFileDialog1.FileName);
        }





        /// <summary>
        /// This handler is empty; the working double-click logic for the same list view is in
        /// listView1_DoubleClick_1.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
        }




        /// <summary>
        /// Applies the synchronised tag data to TagList. If the received byte count differs from
        /// the total announced in the data, the user is warned first.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {

            // Bytes 4 and 5 of the buffer hold a little-endian 16-bit total. For example, 0x10 at
            // index 4 and 0x02 at index 5 give 0x0210 = 528, which is compared with the bytes
            // actually read.
            if (mTagReadBytes != (ushort)(mTagReadData[4] | mTagReadData[5] << 8))
            {
                if (MessageBox.Show("同步有可能未完成，是否继续", "确认", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }

            // Only the first mTagReadBytes bytes are parsed, so a partial buffer yields only the
            // tags it fully contains, as far as FromArray allows.
            TagItem.FromArray(mTagReadData, 0, mTagReadBytes, ref TagList);

            // Setting the counter to 3 moves it out of the 1–2 range that button16_Click treats as
            // busy, so a new sync can be started afterwards.
            cmd_read_tag_read = 3;

            updatelist();
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // Values 1 and 2 mean a sync request is already pending or running, so a second
            // request is ignored without any message.
            if (cmd_read_tag_read > 0 && cmd_read_tag_read<=2)
            {
                return;
            }
            if (MessageBox.Show("确定开始同步标签", "确认", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // Only the flag is raised here; the sync itself is carried out by whatever code polls
            // cmd_read_tag_read.
            cmd_read_tag_read = 1;
        }
        /// <summary>
        /// Replaces the stored tag configuration with deep copies of the synchronised tags, so
        /// later changes to TagList do not leak into TagConfigList.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定覆盖标签配置?", "确定", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // The limit is checked after confirmation but before Clear, so an oversized list
            // leaves the existing configuration untouched.
            if (TagList.Count > 1024)
            {
                MessageBox.Show("标签数量超过1024");
                return;
            }

            TagConfigList.Clear();
            for (int i = 0; i < TagList.Count; i++)
            {
                TagItem ti = new TagItem();
                ti.copy(TagList[i]);
                TagConfigList.Add(ti);
            }

            updateConfiglist();
        }


        /// <summary>
        /// Toggles tagDebug, but only when no sync is active. Any non-zero counter blocks it,
        /// including 3 after an import, until the module is restarted.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Serialises the current settings into mConfigBytes and saves them with an 8-byte header.
        /// If mMapConfigLen is positive, it also writes a companion map file named by appending
        /// ".excmap" to the chosen path, for example "a.excfg.excmap".
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            if (SaveConfigToArray())
            {
                saveFileDialog1.Filter = "配置文件|*.excfg";
                // The suggested name is the device type name followed by a 12-digit year-to-minute
                // timestamp; the dialog adds the extension from the filter.
                saveFileDialog1.FileName = devinfo.DeviceTypeName + DateTime.Now.ToString("yyyyMMddHHmm");
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string fname = saveFileDialog1.FileName;
                    FileStream fs = null;
                    try
                    {
                        fs = File.OpenWrite(fname);
                        // File.OpenWrite does not truncate. Without SetLength(0), saving a shorter
                        // file over a longer one would leave stale trailing bytes.
                        fs.SetLength(0);
                        byte[] b = new byte[8];
                        // mDeviceType is expected to be at least four hex characters: "1A2B"
                        // becomes the bytes 0x1A and 0x2B. Non-hex text throws FormatException,
                        // and the catch below reports it.
                        b[0] = Convert.ToByte(devinfo.mDeviceType.Substring(0,2),16);
                        b[1] = Convert.ToByte(devinfo.mDeviceType.Substring(2, 2), 16);
                        // The configuration file uses this marker pattern, while the map file
                        // below uses a different one. The loader in button21_Click reads but does
                        // not compare these six bytes.
                        b[2] = (byte)0xce;
                        b[3] = (byte)0xce;
                        b[4] = (byte)0xcc;
                        b[5] = (byte)0xcc;
                        b[6] = (byte)0xcc;
                        b[7] = (byte)0xcc;
                        fs.Write(b, 0, 8);
                        // The whole mConfigBytes buffer is written, so the file length is always 8
                        // plus that buffer's length, which is what the loader requires.
                        fs.Write(mConfigBytes, 0, mConfigBytes.Length);
                        SendMessage("保存配置成功");

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("保存文件失败:" + ex.Message);
                    }
                    // The stream is closed outside the try, so it is released whether the write
                    // succeeded or threw.
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                        fs = null;
                    }

                    // The map file is attempted even if the configuration write above failed. Only
                    // the first mMapConfigLen bytes of mMapConfig are meaningful and saved.
                    if (mMapConfigLen > 0)
                    {
                        try
                        {
                            fs = File.OpenWrite(fname + ".excmap");
                            fs.SetLength(0);
                            byte[] b = new byte[8];
                            b[0] = Convert.ToByte(devinfo.mDeviceType.Substring(0, 2), 16);
                            b[1] = Convert.ToByte(devinfo.mDeviceType.Substring(2, 2), 16);
                            b[2] = (byte)0xce;
                            b[3] = (byte)0xcc;
                            b[4] = (byte)0xce;
                            b[5] = (byte)0xce;
                            b[6] = (byte)0xcc;
                            b[7] = (byte)0xcc;
                            fs.Write(b, 0, 8);
                            // Unlike the configuration file, the map file has a variable length
                            // equal to mMapConfigLen.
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
        }
        /// <summary>
        /// Loads a saved configuration. The companion .excmap file, if present, is offered first,
        /// then the .excfg file itself. Each import is confirmed separately and checked against the
        /// current device type.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "配置文件|*.excfg";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fname = openFileDialog1.FileName;

                // The map file path is the chosen file name with ".excmap" appended, matching the
                // naming used by button20_Click.
                if (File.Exists(fname + ".excmap"))
                {
                    if (MessageBox.Show("是否导入组态", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
                    {
                        FileStream fs = null;
                        try
                        {
                            fs = File.OpenRead(fname + ".excmap");
                            byte[] b = new byte[8];
                            if (fs.Read(b, 0, 8) == 8)
                            {
                                // The two header bytes are rebuilt into four upper-case hex
                                // digits: 0x1A and 0x2B give "1A2B". The match therefore succeeds
                                // only if mDeviceType is also stored in upper case.
                                string type = ((b[0] << 8) | b[1]).ToString("X4");
                                if (type == devinfo.mDeviceType)
                                {
                                    // A single Read of up to the buffer size is taken, and
                                    // whatever count it returns becomes the map length. A map
                                    // longer than mReadMapConfig is cut at the buffer size.
                                    int n = fs.Read(mReadMapConfig, 0, mReadMapConfig.Length);

                                    mReadMapConfigLen = n;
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
                if (File.Exists(fname))
                {
                    if (MessageBox.Show("是否导入配置", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        FileStream fs = null;
                        try
                        {
                            fs = File.OpenRead(fname);
                            byte[] b = new byte[8];
                            if (fs.Read(b, 0, 8) == 8)
                            {
                                string type = ((b[0] << 8) | b[1]).ToString("X4");
                                if (type == devinfo.mDeviceType)
                                {
                                    // The configuration must fill mConfigBytes exactly in one
                                    // Read; a shorter file is reported as abnormal. Extra trailing
                                    // bytes beyond the buffer length are never read.
                                    if(fs.Read(mConfigBytes, 0, mConfigBytes.Length) != mConfigBytes.Length)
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
                // This flag is set whenever the open dialog was confirmed, regardless of which
                // imports were accepted, declined or failed.
                mConfigBytesNew = true;
            }
        }
        /// <summary>
        /// Enables or disables the mode, IP, port and listen controls of mapping row 1 together,
        /// according to its enable checkbox.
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
        /// <summary>
        /// Same as row 1, for the row 2 controls.
        /// </summary>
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
        /// <summary>
        /// Same as row 1, for the row 3 controls.
        /// </summary>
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
        /// <summary>
        /// Same as row 1, for the row 4 controls.
        /// </summary>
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
        /// <summary>
        /// Same as row 1, for the row 5 controls.
        /// </summary>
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
        /// <summary>
        /// Same as row 1, for the row 6 controls.
        /// </summary>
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
        /// <summary>
        /// Same as row 1, for the row 7 controls.
        /// </summary>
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
        /// <summary>
        /// Same as row 1, for the row 8 controls.
        /// </summary>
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
            // The list is emptied before the scan, so the results never mix with those of an
            // earlier scan.
            listView1.Items.Clear();
            ScanWifi();
        }

        /// <summary>
        /// Copies a scanned network into the station settings. Column 1 holds the security text,
        /// column 0 the network name and column 4 the MAC.
        /// </summary>
        private void listView1_DoubleClick_1(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                string sec_mode = listView1.SelectedItems[0].SubItems[1].Text;
                // The four accepted security texts map in order to indices 0–3 of the
                // password-mode combo box, so that box's item order must match.
                if (sec_mode == "无")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 0;
                }
                else if (sec_mode == "WEP")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 1;
                }
                else if (sec_mode == "WPA")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 2;
                }
                else if (sec_mode == "WPA2")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 3;
                }
                else
                {
                    // For an unrecognised security type, the method returns before the name and
                    // MAC are copied, so the station fields stay unchanged.
                    MessageBox.Show("安全类型不支持");
                    return;
                }
                cfg_wifi_sta_name.Text = listView1.SelectedItems[0].SubItems[0].Text;
                cfg_wifi_sta_mac.Text = listView1.SelectedItems[0].SubItems[4].Text;
            }
        }




        /// <summary>
        /// Fills the four columns of a Mitsubishi MQTT point row and stores the item in Tag, which
        /// is how the edit, delete and copy handlers find the model object.
        /// </summary>
        void UpdatePointListS7(int index, ListViewItem lvi, MelMqttItem item)
        {
            // The number is one-based; callers renumber every row afterwards, so a placeholder
            // index here is corrected.
            lvi.SubItems[0].Text = (index + 1).ToString();
            lvi.SubItems[1].Text = item.tag;
            lvi.SubItems[2].Text = item.GetRegStr();
            lvi.SubItems[3].Text = item.getDataType();
            lvi.Tag = item;
        }
        /// <summary>
        /// Fills the five columns of a Modbus MQTT point row, including the station id, and links
        /// the row to its item through Tag.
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
        /// Adds a Modbus MQTT point to listPoints and mModbusMqttItems. It inserts before the
        /// selected row, or appends if nothing is selected, so both collections stay at the same
        /// indices.
        /// </summary>
        private void button14_Click_1(object sender, EventArgs e)
        {
            frmModbusMqttItemSet dlg = new frmModbusMqttItemSet();
            ModbusMqttItem mmqtt = new ModbusMqttItem();
            // The dialog edits its own object, seeded from a fresh default, and the result is
            // copied back only on OK, so Cancel adds nothing.
            dlg.modbusMqttItem.Copy(mmqtt);
            // Five empty strings create the subitems that UpdatePointList writes by index. Without
            // them, SubItems[1] to [4] would be out of range.
            string[] sitems = new string[5];

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                mmqtt.Copy(dlg.modbusMqttItem);
                ListViewItem lvi = new ListViewItem(sitems);
                lvi.Tag = mmqtt;
                // When appending, index stays 0, so the row is first numbered "1". For example,
                // with three rows the new row briefly shows "1" until the loop below renumbers it
                // to "4".
                int index = 0;
                if (listPoints.SelectedItems.Count == 0)
                {
                    listPoints.Items.Add(lvi);
                    mModbusMqttItems.Add(mmqtt);
                }
                else
                {
                    index = listPoints.SelectedItems[0].Index;
                    // The model list is updated before the view, using the same selected index for
                    // both. The view insert then shifts the selected row down by one.
                    mModbusMqttItems.Insert(listPoints.SelectedItems[0].Index, mmqtt);
                    listPoints.Items.Insert(listPoints.SelectedItems[0].Index, lvi);
                }
                UpdatePointList(index, lvi, mmqtt);
                // Every row is renumbered because an insertion shifts the numbers of all rows
                // after it.
                for (int i = 0; i < listPoints.Items.Count; i++)
                {
                    listPoints.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Edits the first selected Modbus MQTT point through a copy. On OK the values are written
        /// into the same object referenced by the row and by mModbusMqttItems, so neither list
        /// needs reordering.
        /// </summary>
        private void button15_Click_1(object sender, EventArgs e)
        {
            if (listPoints.SelectedItems.Count > 0)
            {
                ModbusMqttItem mmqtt = listPoints.SelectedItems[0].Tag as ModbusMqttItem;

                frmModbusMqttItemSet dlg = new frmModbusMqttItemSet();
                dlg.modbusMqttItem.Copy(mmqtt);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    mmqtt.Copy(dlg.modbusMqttItem);
                    UpdatePointList(listPoints.SelectedItems[0].Index, listPoints.SelectedItems[0], mmqtt);
                }
            }
        }

        /// <summary>
        /// Removes every selected point from both the view and mModbusMqttItems, matching the model
        /// entry by object reference.
        /// </summary>
        private void button16_Click_1(object sender, EventArgs e)
        {

            // The loop runs backwards because removing a row also removes it from SelectedItems.
            // Going forwards would shift the remaining indices and skip entries.
            for (int i = listPoints.SelectedItems.Count - 1; i >= 0; i--)
            {
                ModbusMqttItem mmqtt = listPoints.SelectedItems[i].Tag as ModbusMqttItem;
                listPoints.Items.Remove(listPoints.SelectedItems[i]);
                mModbusMqttItems.Remove(mmqtt);
            }
            // After deletion the remaining rows are renumbered from 1 so there are no gaps.
            for (int i = 0; i < listPoints.Items.Count; i++)
            {
                listPoints.Items[i].SubItems[0].Text = (i+1).ToString();
            }
        }

        /// <summary>
        /// Same add logic as button14_Click_1, applied to the second Modbus MQTT list, listPoints2
        /// and mModbusMqttItems2.
        /// </summary>
        private void button17_Click_1(object sender, EventArgs e)
        {
            frmModbusMqttItemSet dlg = new frmModbusMqttItemSet();
            ModbusMqttItem mmqtt = new ModbusMqttItem();
            dlg.modbusMqttItem.Copy(mmqtt);
            string[] sitems = new string[5];

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                mmqtt.Copy(dlg.modbusMqttItem);
                ListViewItem lvi = new ListViewItem(sitems);
                lvi.Tag = mmqtt;
                int index = 0;
                if (listPoints2.SelectedItems.Count == 0)
                {
                    listPoints2.Items.Add(lvi);
                    mModbusMqttItems2.Add(mmqtt);
                }
                else
                {
                    index = listPoints2.SelectedItems[0].Index;
                    mModbusMqttItems2.Insert(listPoints2.SelectedItems[0].Index, mmqtt);
                    listPoints2.Items.Insert(listPoints2.SelectedItems[0].Index, lvi);
                }
                UpdatePointList(index, lvi, mmqtt);

                for (int i = 0; i < listPoints2.Items.Count; i++)
                {
                    listPoints2.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Edits the first selected point of the second Modbus MQTT list through a dialog copy,
        /// updating the shared object only on OK.
        /// </summary>
        private void button13_Click_1(object sender, EventArgs e)
        {
            if (listPoints2.SelectedItems.Count > 0)
            {
                ModbusMqttItem mmqtt = listPoints2.SelectedItems[0].Tag as ModbusMqttItem;

                frmModbusMqttItemSet dlg = new frmModbusMqttItemSet();
                dlg.modbusMqttItem.Copy(mmqtt);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    mmqtt.Copy(dlg.modbusMqttItem);
                    UpdatePointList(listPoints2.SelectedItems[0].Index, listPoints2.SelectedItems[0], mmqtt);
                }
            }
        }

        /// <summary>
        /// Deletes the selected points of the second Modbus MQTT list, walking backwards for the
        /// same reason as button16_Click_1.
        /// </summary>
        private void button12_Click_2(object sender, EventArgs e)
        {
            for (int i = listPoints2.SelectedItems.Count - 1; i >= 0; i--)
            {
                ModbusMqttItem mmqtt = listPoints2.SelectedItems[i].Tag as ModbusMqttItem;
                listPoints2.Items.Remove(listPoints2.SelectedItems[i]);
                mModbusMqttItems2.Remove(mmqtt);
            }
            for (int i = 0; i < listPoints2.Items.Count; i++)
            {
                listPoints2.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        private void button18_Click(object sender, EventArgs e)
        {
            // Each click flips the group box between shown and hidden.
            groupBox7.Visible = !groupBox7.Visible;
        }

        /// <summary>
        /// Adds a slave mapping entry with a default count of 100. It is inserted before the
        /// selected row, or appended when nothing is selected.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {

            S7ModbusItem mdbItem = new S7ModbusItem();
            mdbItem.ModbusCount = 100;
            MEL_ModbusEditSlave dlg = new MEL_ModbusEditSlave(mdbItem);
            if (dlg.ShowDialog() == DialogResult.OK)
            {

                if (listViewSlave.SelectedItems.Count > 0)
                {
                    // If the selected row lies beyond the end of mModbusSlaveMap, nothing is
                    // inserted even though the dialog was confirmed.
                    if (listViewSlave.SelectedItems[0].Index < mModbusSlaveMap.Count)
                    {
                        int n = listViewSlave.SelectedItems[0].Index;
                        mModbusSlaveMap.Insert(n, mdbItem);
                        ListViewItem lvi = new ListViewItem(new string[] { (n + 1).ToString(), mdbItem.GetMELSlave(), mdbItem.GetModbusSlave(), mdbItem.ModbusCount.ToString() });
                        lvi.Tag = mdbItem;
                        listViewSlave.Items.Insert(n, lvi);
                        // Renumbering starts at the insertion point because rows before it keep
                        // their positions. For example, inserting at 2 in four rows renumbers rows
                        // 2–4 to "3"–"5".
                        for (int i = n; i < listViewSlave.Items.Count; i++)
                        {
                            listViewSlave.Items[i].SubItems[0].Text = (i + 1).ToString();
                        }
                    }
                }
                else
                {
                    mModbusSlaveMap.Add(mdbItem);
                    // When appending, the new row's number is the list count after Add, so the
                    // fourth entry shows "4".
                    ListViewItem lvi = new ListViewItem(new string[] { mModbusSlaveMap.Count.ToString(), mdbItem.GetMELSlave(), mdbItem.GetModbusSlave(), mdbItem.ModbusCount.ToString() });
                    lvi.Tag = mdbItem;
                    listViewSlave.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Edits the selected slave entry on a copy, made with CopyForm. On OK the values are
        /// copied back into the original object and the three data columns are refreshed; the
        /// number column is left as is.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            if (listViewSlave.SelectedItems.Count > 0)
            {
                S7ModbusItem mdbItem = listViewSlave.SelectedItems[0].Tag as S7ModbusItem;
                if (mdbItem != null)
                {
                    S7ModbusItem mmqtt = new S7ModbusItem();
                    mmqtt.CopyForm(mdbItem);

                    MEL_ModbusEditSlave dlg = new MEL_ModbusEditSlave(mmqtt);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        mdbItem.CopyForm(mmqtt);
                        listViewSlave.SelectedItems[0].SubItems[1].Text = mdbItem.GetMELSlave();
                        listViewSlave.SelectedItems[0].SubItems[2].Text = mdbItem.GetModbusSlave();
                        listViewSlave.SelectedItems[0].SubItems[3].Text = mdbItem.ModbusCount.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected slave entry after confirmation. The row's index is used as the
        /// mModbusSlaveMap index, which relies on the two being kept in step.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            if (listViewSlave.SelectedItems.Count > 0)
            {
                int n = listViewSlave.SelectedItems[0].Index;
                // A row index past the end of the map is ignored, so RemoveAt cannot go out of
                // range on the model list.
                if (n >= mModbusSlaveMap.Count)
                {
                    return;
                }

                if (MessageBox.Show("确定将选择项删除?", "确定信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    mModbusSlaveMap.RemoveAt(n);

                    listViewSlave.Items.RemoveAt(n);
                }
            }
        }
        /// <summary>
        /// Adds a Mitsubishi MQTT point to listPoints3 and mS7MqttItems, using the same
        /// insert-before-selection or append rule as the Modbus point lists.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            frmMelMqttItemSet s7dlg = new frmMelMqttItemSet();
            MelMqttItem s7mqtt = new MelMqttItem();
            s7dlg.melmqttItem.Copy(s7mqtt);
            string[] sitems = new string[5];

            if (s7dlg.ShowDialog() == DialogResult.OK)
            {
                s7mqtt.Copy(s7dlg.melmqttItem);
                ListViewItem lvi = new ListViewItem(sitems);
                lvi.Tag = s7mqtt;
                int index = 0;
                if (listPoints3.SelectedItems.Count == 0)
                {
                    listPoints3.Items.Add(lvi);
                    mS7MqttItems.Add(s7mqtt);
                }
                else
                {
                    index = listPoints3.SelectedItems[0].Index;
                    mS7MqttItems.Insert(listPoints3.SelectedItems[0].Index, s7mqtt);
                    listPoints3.Items.Insert(listPoints3.SelectedItems[0].Index, lvi);
                }
                UpdatePointListS7(index, lvi, s7mqtt);

                for (int i = 0; i < listPoints3.Items.Count; i++)
                {
                    listPoints3.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }
        }
        /// <summary>
        /// Edits the first selected Mitsubishi MQTT point through a dialog copy and writes the
        /// values back into the shared object only on OK.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            if (listPoints3.SelectedItems.Count > 0)
            {
                MelMqttItem s7mqtt = listPoints3.SelectedItems[0].Tag as MelMqttItem;
                frmMelMqttItemSet dlg = new frmMelMqttItemSet();
                dlg.melmqttItem.Copy(s7mqtt);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    s7mqtt.Copy(dlg.melmqttItem);
                    UpdatePointListS7(listPoints3.SelectedItems[0].Index, listPoints3.SelectedItems[0], s7mqtt);
                }
            }
        }
        /// <summary>
        /// Deletes the selected Mitsubishi MQTT points from the view and mS7MqttItems, walking the
        /// selection backwards so removals do not shift indices still to be visited.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            for (int i = listPoints3.SelectedItems.Count - 1; i >= 0; i--)
            {
                MelMqttItem mmqtt = listPoints3.SelectedItems[i].Tag as MelMqttItem;
                listPoints3.Items.Remove(listPoints3.SelectedItems[i]);
                mS7MqttItems.Remove(mmqtt);
            }
            for (int i = 0; i < listPoints3.Items.Count; i++)
            {
                listPoints3.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Stores the selected Mitsubishi MQTT points in mCopyS7Item for a later paste, and enables
        /// the paste button only when something was stored.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            mCopyS7Item.Clear();

            if (listPoints3.SelectedItems.Count > 0)
            {
                for (int i = 0; i < listPoints3.SelectedItems.Count; i++)
                {
                    // The items are stored by reference, so any edit made to an original before
                    // pasting also appears in the pasted copy.
                    mCopyS7Item.Add(listPoints3.SelectedItems[i].Tag as MelMqttItem);
                }
            }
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

        /// <summary>
        /// Pastes the stored points as new independent copies. They go before the last selected
        /// row, or at the end when nothing is selected, and the user must confirm first.
        /// </summary>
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
            string[] sitems = new string[5];
            int index = -1;

            if (listPoints3.SelectedItems.Count != 0)
            {
                // The last selected row is the anchor. For example, with rows 1 and 3 selected,
                // index is 3 and the pasted items go before the row that was at index 3.
                index = listPoints3.SelectedItems[listPoints3.SelectedItems.Count - 1].Index;
            }

            for (int i = 0; i < mCopyS7Item.Count; i++)
            {

                MelMqttItem mmqtt = new MelMqttItem();
                mmqtt.Copy(mCopyS7Item[i]);

                ListViewItem lvi = new ListViewItem(sitems);
                lvi.Tag = mmqtt;
                int index_r = 0;
                if (index == -1)
                {
                    listPoints3.Items.Add(lvi);
                    mS7MqttItems.Add(mmqtt);
                }
                else
                {
                    // index is increased after each insert, so the pasted items keep their stored
                    // order. Two items inserted at 3 end up at 3 and 4, and the anchor row moves
                    // to 5.
                    mS7MqttItems.Insert(index, mmqtt);
                    listPoints3.Items.Insert(index, lvi);
                    index++;
                }
                // index_r stays 0, so each pasted row is first numbered "1"; the loop after the
                // paste gives every row its real number.
                UpdatePointListS7(index_r, lvi, mmqtt);
            }
            for (int i = 0; i < listPoints3.Items.Count; i++)
            {
                listPoints3.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        /// <summary>
        /// The MAC field is editable only when connection mode index 1 is chosen; every other mode
        /// disables it.
        /// </summary>
        private void cfg_wifi_sta_conn_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Runs a telnet test against the ping address field. The port text must parse as an
        /// unsigned 16-bit value (0–65535), so for example "70000" or "abc" is rejected before any
        /// connection is tried.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            ushort port;
            if (!ushort.TryParse(dia_telnet_port.Text, out port))
            {
                MessageBox.Show("端口格式错误");
                return;
            }
            TelnetCmd(dia_ping_ip.Text, port);
        }

        /// <summary>
        /// Same as button23_Click: adds a slave mapping entry with a default count of 100, either
        /// before the selection or at the end.
        /// </summary>
        private void button33_Click(object sender, EventArgs e)
        {
            S7ModbusItem mdbItem = new S7ModbusItem();
            mdbItem.ModbusCount = 100;
            MEL_ModbusEditSlave dlg = new MEL_ModbusEditSlave(mdbItem);
            if (dlg.ShowDialog() == DialogResult.OK)
            {

                if (listViewSlave.SelectedItems.Count > 0)
                {
                    if (listViewSlave.SelectedItems[0].Index < mModbusSlaveMap.Count)
                    {
                        int n = listViewSlave.SelectedItems[0].Index;
                        mModbusSlaveMap.Insert(n, mdbItem);
                        ListViewItem lvi = new ListViewItem(new string[] { (n + 1).ToString(), mdbItem.GetMELSlave(), mdbItem.GetModbusSlave(), mdbItem.ModbusCount.ToString() });
                        lvi.Tag = mdbItem;
                        listViewSlave.Items.Insert(n, lvi);
                        for (int i = n; i < listViewSlave.Items.Count; i++)
                        {
                            listViewSlave.Items[i].SubItems[0].Text = (i + 1).ToString();
                        }
                    }
                }
                else
                {
                    mModbusSlaveMap.Add(mdbItem);
                    ListViewItem lvi = new ListViewItem(new string[] { mModbusSlaveMap.Count.ToString(), mdbItem.GetMELSlave(), mdbItem.GetModbusSlave(), mdbItem.ModbusCount.ToString() });
                    lvi.Tag = mdbItem;
                    listViewSlave.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Same edit-by-copy behaviour as button19_Click for the selected slave entry.
        /// </summary>
        private void button31_Click(object sender, EventArgs e)
        {
            if (listViewSlave.SelectedItems.Count > 0)
            {
                S7ModbusItem mdbItem = listViewSlave.SelectedItems[0].Tag as S7ModbusItem;
                if(mdbItem != null)
                {
                    S7ModbusItem mmqtt = new S7ModbusItem();
                    mmqtt.CopyForm(mdbItem);

                    MEL_ModbusEditSlave dlg = new MEL_ModbusEditSlave(mmqtt);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        mdbItem.CopyForm(mmqtt);
                        listViewSlave.SelectedItems[0].SubItems[1].Text = mdbItem.GetMELSlave();
                        listViewSlave.SelectedItems[0].SubItems[2].Text = mdbItem.GetModbusSlave();
                        listViewSlave.SelectedItems[0].SubItems[3].Text = mdbItem.ModbusCount.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Same confirmed deletion as button22_Click, guarded against row indices past the end of
        /// mModbusSlaveMap.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            if (listViewSlave.SelectedItems.Count > 0)
            {
                int n = listViewSlave.SelectedItems[0].Index;
                if (n >= mModbusSlaveMap.Count)
                {
                    return;
                }

                if (MessageBox.Show("确定将选择项删除?", "确定信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    mModbusSlaveMap.RemoveAt(n);

                    listViewSlave.Items.RemoveAt(n);
                }
            }
        }

        /// <summary>
        /// This handler is empty, so the menu opens without being changed or cancelled.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Double-clicking a slave row opens the same edit-by-copy dialog as button19_Click.
        /// </summary>
        private void listViewSlave_DoubleClick(object sender, EventArgs e)
        {
            if (listViewSlave.SelectedItems.Count > 0)
            {
                S7ModbusItem mdbItem = listViewSlave.SelectedItems[0].Tag as S7ModbusItem;
                if (mdbItem != null)
                {
                    S7ModbusItem mmqtt = new S7ModbusItem();
                    mmqtt.CopyForm(mdbItem);

                    MEL_ModbusEditSlave dlg = new MEL_ModbusEditSlave(mmqtt);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        mdbItem.CopyForm(mmqtt);
                        listViewSlave.SelectedItems[0].SubItems[1].Text = mdbItem.GetMELSlave();
                        listViewSlave.SelectedItems[0].SubItems[2].Text = mdbItem.GetModbusSlave();
                        listViewSlave.SelectedItems[0].SubItems[3].Text = mdbItem.ModbusCount.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// components is disposed only on an explicit Dispose, not during finalisation. Base
        /// disposal always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
