/*
 * Runs the handlers of a device settings form: writing Modbus map lists to XML, the tag
 * synchronisation buttons, saving and loading binary configuration and map files, Wi-Fi and
 * connection controls, and editing several point lists. A shared field, cmd_read_tag_read, carries
 * the tag sync state. Start sets it to 1, finish sets it to 3, and the other handlers refuse to
 * act while it is in certain ranges. Each list view (listPoints, listPoints2, listPoints3,
 * listViewSlave) is kept in step with a backing list (mModbusMqttItems, mModbusMqttItems2,
 * mS7MqttItems, mModbusSlaveMap) by using the same index in both, and each row's Tag holds the
 * same object as the list. Saved files start with an 8-byte header whose first two bytes carry the
 * device type, and loading checks those bytes against devinfo.mDeviceType.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;


namespace PriveLix
{
    public partial class frmS7TcpWG : MainBaseEx
    {
        /// <summary>
        /// Builds a b_r/modbus XML tree with one map element per list entry and one item child per
        /// brmap entry, then saves it to saveFileDialog1.FileName. The caller must therefore set
        /// that file name before calling. An empty list still writes the declaration and the two
        /// empty root elements.
        /// </summary>
        private void ExportFile(List<brmodbusmapitem> mdblist)
        {
            //创建文档对象
            XmlDocument xmlDoc = new XmlDocument();
            
            //写入描述
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "");
            // The declaration is appended before the root element, so it stays the first node of
            // the saved document.
            xmlDoc.AppendChild(xmldecl);

            //创建根节点
            XmlElement rootEle = xmlDoc.CreateElement("b_r");
            
            XmlElement modbusRootEle = xmlDoc.CreateElement("modbus");
             
            xmlDoc.AppendChild(rootEle);
            rootEle.AppendChild(modbusRootEle);

            //创建子节点       
            if (mdblist.Count > 0)
            {
                for (int i = 0; i < mdblist.Count; i++)
                {
                    XmlElement node1 = xmlDoc.CreateElement("map");

                    //创建属性
                    XmlAttribute attr = xmlDoc.CreateAttribute("reg");
                    // Only Mdb_D and Mdb_M have a letter. For any other reg value the attribute is
                    // still appended, but with an empty value.
                    if (mdblist[i].reg == modbusReg.Mdb_D)
                    {
                        attr.Value = "D";
                    }
                    else if (mdblist[i].reg == modbusReg.Mdb_M)
                    {
                        attr.Value = "M";
                    }
                    node1.Attributes.Append(attr);

                    attr = xmlDoc.CreateAttribute("addr");
                    // The map address is written in decimal, unlike the item values below, which
                    // are hex.
                    attr.Value = mdblist[i].addr.ToString();
                    node1.Attributes.Append(attr);

                    for (int j = 0; j < mdblist[i].brmap.Count; j++)
                    {
                        brmapitem p = mdblist[i].brmap[j];

                        XmlElement node2 = xmlDoc.CreateElement("item");

                        //创建属性
                        attr = xmlDoc.CreateAttribute("type");
                        // Type is written as two hex digits and address as six, both zero padded.
                        // For example, type 5 with addr 0x1234 gives type="05" and inner text
                        // "001234".
                        attr.Value = p.type.ToString("X2");
                        node2.InnerText = p.addr.ToString("X6");
                        node2.Attributes.Append(attr);

                        node1.AppendChild(node2);
                    }
                    //保存子节点
                    modbusRootEle.AppendChild(node1);
                }
            }
            //将文档保存到指定的位置
            xmlDoc.Save(saveFileDialog1.FileName);
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
           
            
        }

        /// <summary>
        /// Finishes a tag sync by parsing the received bytes in mTagReadData into TagList. The
        /// 16-bit value stored in bytes 4 and 5 is compared with mTagReadBytes, the count actually
        /// received. On a mismatch the user must confirm before parsing goes ahead.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            // Bytes 4 and 5 are read little-endian. For example, 0x10 at 4 and 0x02 at 5 give
            // 0x0210 = 528, which must equal mTagReadBytes to skip the prompt.
            if ((ushort)(mTagReadData[4] | (mTagReadData[5] << 8)) != mTagReadBytes)
            {
                if (MessageBox.Show("同步有可能未完成，是否继续", "确认", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }
            TagItem.FromArray(mTagReadData, 0, mTagReadBytes, ref TagList);

            // State 3 marks sync finished. button16 accepts a new start in this state, but
            // button14 still refuses to toggle debug, because it blocks on any value above 0.
            cmd_read_tag_read = 3;
            updatelist();
        }

        /// <summary>
        /// Starts a tag sync after confirmation by setting state 1. A second press while the state
        /// is 1 or 2 is ignored without any prompt.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Replaces TagConfigList with copies of every entry in TagList, after confirmation.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定覆盖标签配置?", "确定", MessageBoxButtons.YesNo)
                != DialogResult.Yes)
            {
                return;
            }

            // The size check comes before Clear, so a list of more than 1024 tags leaves the
            // existing configuration untouched.
            if (TagList.Count > 1024)
            {
                MessageBox.Show("标签数量超过1024");
                return;
            }
            TagConfigList.Clear();

            for (int i = 0; i < TagList.Count; i++)
            {
                TagItem item = new TagItem();
                // Each entry is copied into a new TagItem instead of sharing the TagList object,
                // so later changes to TagList do not reach TagConfigList through this loop.
                item.copy(TagList[i]);
                TagConfigList.Add(item);
            }

            updateConfiglist();
        }


        /// <summary>
        /// Flips tagDebug on each press, but only while cmd_read_tag_read is 0 or below. Any sync
        /// state from 1 to 3 shows a message and leaves the flag unchanged.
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
        /// Saves the configuration only when SaveConfigToArray returns true. The main file gets an
        /// 8-byte header followed by all of mConfigBytes. When mMapConfigLen is positive, a second
        /// file with ".excmap" appended to the same path gets its own header and the first
        /// mMapConfigLen bytes of mMapConfig. Each write has its own try/catch, so a failure on the
        /// first file does not stop the second.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            if (this.SaveConfigToArray() == true)
            {
                saveFileDialog1.Filter = "配置文件|*.excfg";
                // The suggested name is the device type name followed by a minute-precision
                // timestamp. For example, a device named "X" saved at 14:05 gives "X" plus
                // yyyyMMdd plus "1405".
                saveFileDialog1.FileName = devinfo.DeviceTypeName + DateTime.Now.ToString("yyyyMMddHHmm");
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string FilePath = saveFileDialog1.FileName;
                    FileStream fs = null;
                    try
                    {
                        fs = File.OpenWrite(FilePath);
                        
                        // File.OpenWrite keeps existing content, so the length is cut to 0 first.
                        // Without this, a shorter save over a longer old file would leave stale
                        // trailing bytes.
                        fs.SetLength(0);
                        byte[] heads = new byte[8];
                        // The first four characters of mDeviceType are read as two hex bytes. For
                        // example, "1A2B" gives 0x1A and 0x2B. A shorter or non-hex string throws,
                        // and the catch below reports it.
                        heads[0] = Convert.ToByte(devinfo.mDeviceType.Substring(0, 2), 16);
                        heads[1] = Convert.ToByte(devinfo.mDeviceType.Substring(2, 2), 16);
                        // Bytes 2 to 7 are a fixed pattern that differs from the map file header
                        // below. The loader in button21 does not check them; it checks only bytes
                        // 0 and 1.
                        heads[2] = 0xce;
                        heads[3] = 0xce;
                        heads[4] = 0xcc;
                        heads[5] = 0xcc;
                        heads[6] = 0xcc;
                        heads[7] = 0xcc;

                        fs.Write(heads, 0, 8);
                        fs.Write(mConfigBytes, 0, mConfigBytes.Length);
                        this.SendMessage("保存配置成功");
                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show("保存文件失败:" + ex.Message);
                    }

                    // Closing happens after the catch rather than in a finally block. Because the
                    // catch accepts every Exception, the stream is still closed when a write
                    // fails.
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                        fs = null;
                    }

                    // The map file is written only when there is map data. Otherwise any older
                    // ".excmap" next to the chosen path is left as it was.
                    if (mMapConfigLen > 0)
                    {
                        try
                        {
                            fs = File.OpenWrite(FilePath + ".excmap");
                            fs.SetLength(0);
                            byte[] heads = new byte[8];
                            heads[0] = Convert.ToByte(devinfo.mDeviceType.Substring(0, 2), 16);
                            heads[1] = Convert.ToByte(devinfo.mDeviceType.Substring(2, 2), 16);
                            heads[2] = 0xce;
                            heads[3] = 0xcc;
                            heads[4] = 0xce;
                            heads[5] = 0xce;
                            heads[6] = 0xcc;
                            heads[7] = 0xcc;
                            fs.Write(heads, 0, 8);
                            fs.Write(mMapConfig, 0, mMapConfigLen);
                            this.SendMessage("保存配置成功");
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
        /// 导入配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button21_Click(object sender, EventArgs e)
        {
            // The map file is handled first, and only if a ".excmap" exists beside the chosen file
            // and the user agrees.
            openFileDialog1.Filter = "配置文件|*.excfg";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string FilePath = openFileDialog1.FileName;
                #region 导入组态文件
                if (File.Exists(FilePath + ".excmap"))
                {
                    if (MessageBox.Show("是否导入组态", "确认", MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.Yes)
                    {
                        FileStream fs = null;
                        try
                        {
                            fs = File.OpenRead(FilePath + ".excmap");

                            byte[] heads = new byte[8];

                            if (fs.Read(heads, 0, 8) == 8)
                            {
                                // Bytes 0 and 1 are joined big-endian and formatted as four
                                // uppercase hex digits. For example, 0x1A and 0x2B give "1A2B".
                                // The comparison with mDeviceType is an exact string match, so a
                                // lowercase type string would never match.
                                int tdevtype = heads[0] << 8 | heads[1];
                                if (tdevtype.ToString("X4") == devinfo.mDeviceType)
                                {
                                    // Reads up to the buffer's size into mReadMapConfig, which is
                                    // a different buffer from the mMapConfig used when saving. The
                                    // count actually read is kept in mReadMapConfigLen.
                                    int length = fs.Read(mReadMapConfig, 0, mReadMapConfig.Length);

                                    this.mReadMapConfigLen = length;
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
                #endregion 导入组态文件

                // The configuration file is imported only after its own confirmation. It runs
                // whatever happened with the map file above.
                if (File.Exists(FilePath) && MessageBox.Show("是否导入配置","确认",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {                   
                    FileStream fs = null;
                    try
                    {
                        fs = File.OpenRead(FilePath);

                        byte[] heads = new byte[8];

                        if (fs.Read(heads, 0, 8) == 8)
                        {
                            int tdevtype = heads[0] << 8 | heads[1];
                            if (tdevtype.ToString("X4") == devinfo.mDeviceType)
                            {
                                // The file must supply exactly mConfigBytes.Length bytes after the
                                // header. A shorter file shows an error instead of the success
                                // message.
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
                // Set whenever a file was chosen in the dialog, whatever the outcome or answers of
                // the two imports above.
                mConfigBytesNew = true;
            }
        }

        /// <summary>
        /// Enables or disables the mode, IP, port and listen controls of map group 1 to match its
        /// checkbox. Groups 2 to 8 below repeat the same rule with their own numbered controls.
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
                cfg_map_listen2.Enabled =true;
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
                cfg_map_listen3.Enabled =true;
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
                cfg_map_listen5.Enabled =true;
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
                cfg_map_listen6.Enabled =true;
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
                cfg_map_listen7.Enabled =true;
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
                cfg_map_listen8.Enabled =true;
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
        /// Clears the network list before ScanWifi runs, so rows from an earlier scan do not
        /// remain.
        /// </summary>
        private void button12_Click_1(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            ScanWifi();
        }

        /// <summary>
        /// Copies the double-clicked network into the station fields. Column 1 is the security type
        /// and selects the password mode: the no-security label gives 0, WEP 1, WPA 2, WPA2 3.
        /// Column 0 is the name and column 4 is the MAC. An unknown security type shows a message
        /// and returns before name or MAC are changed.
        /// </summary>
        private void listView1_DoubleClick_1(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                string s = listView1.SelectedItems[0].SubItems[1].Text;
                if (s == "无")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 0;
                }
                else if (s == "WEP")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 1;
                }
                else if (s == "WPA")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 2;
                }
                else if (s == "WPA2")
                {
                    cfg_wifi_sta_pw_mode.SelectedIndex = 3;
                }
                else
                {
                    MessageBox.Show("安全类型不支持");
                    return;
                }
                cfg_wifi_sta_name.Text = listView1.SelectedItems[0].SubItems[0].Text;
                cfg_wifi_sta_mac.Text = listView1.SelectedItems[0].SubItems[4].Text;
            }
        }

        /// <summary>
        /// Fills columns 0 to 3 of an S7 row and stores the item in Tag. The row number shown is
        /// index plus 1, and the row must already have at least four subitems.
        /// </summary>
        private void UpdatePointListS7(int index, ListViewItem lvi, S7MqttItem item)
        {
            lvi.SubItems[0].Text = (index + 1).ToString();
            lvi.SubItems[1].Text = item.tag;
            lvi.SubItems[2].Text = item.GetRegStr();
            lvi.SubItems[3].Text = item.getDataType();
            lvi.Tag = item;
        }


        /// <summary>
        /// Fills columns 0 to 4 of a Modbus row, including the station number in column 2. The row
        /// must have five subitems, which the callers' string[5] arrays provide.
        /// </summary>
        private void UpdatePointList(int index, ListViewItem lvi, ModbusMqttItem item)
        {
            lvi.SubItems[0].Text = (index + 1).ToString();
            lvi.SubItems[1].Text = item.tag;
            lvi.SubItems[2].Text = item.stnid.ToString();
            lvi.SubItems[3].Text = item.GetRegStr();
            lvi.SubItems[4].Text = item.getDataType();
            lvi.Tag = item;
        }

        /// <summary>
        /// Adds a Modbus point to listPoints through the item dialog. With no selection the point
        /// is appended; otherwise it goes in before the selected row at the same index in both the
        /// list view and mModbusMqttItems.
        /// </summary>
        private void button14_Click_1(object sender, EventArgs e)
        {
            frmModbusMqttItemSet dlg = new frmModbusMqttItemSet();
            ModbusMqttItem item = new ModbusMqttItem();
            dlg.modbusMqttItem.Copy(item);
            string[] ss = new string[5];


            if (dlg.ShowDialog() == DialogResult.OK)
            {
                item.Copy(dlg.modbusMqttItem);
                ListViewItem lvi = new ListViewItem(ss);                
                lvi.Tag = item;
                int index = 0;
                if (listPoints.SelectedItems.Count == 0)
                {
                    listPoints.Items.Add(lvi);
                    mModbusMqttItems.Add(item);
                }
                else
                {
                    index = listPoints.SelectedItems[0].Index;
                    // The backing list is changed before the view. Once the view gets the new row,
                    // the selected row moves down, and SelectedItems[0].Index would then point one
                    // past the intended slot.
                    mModbusMqttItems.Insert(listPoints.SelectedItems[0].Index, item);
                    listPoints.Items.Insert(listPoints.SelectedItems[0].Index, lvi);
                }
                // When appending, index stays 0 and the row first shows "1". The renumbering loop
                // below corrects this and all rows moved by an insert.
                UpdatePointList(index, lvi, item);

                for (int i = 0; i < listPoints.Items.Count; i++)
                {
                    listPoints.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Edits the selected point through a dialog that works on a copy, so Cancel leaves it
        /// unchanged. On OK the Tag object is updated in place, and because it is the same object
        /// held in mModbusMqttItems, the backing list sees the change too.
        /// </summary>
        private void button15_Click_1(object sender, EventArgs e)
        {
            if (listPoints.SelectedItems.Count > 0)
            {
                ModbusMqttItem item = listPoints.SelectedItems[0].Tag as ModbusMqttItem;

                frmModbusMqttItemSet dlg = new frmModbusMqttItemSet();
                dlg.modbusMqttItem.Copy(item);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    item.Copy(dlg.modbusMqttItem);

                    UpdatePointList(listPoints.SelectedItems[0].Index, listPoints.SelectedItems[0], item);
                }

            }
        }

        private void button16_Click_1(object sender, EventArgs e)
        {
            // Walks the selection from the end. Removing a row shrinks SelectedItems, and counting
            // down keeps the remaining indexes valid. The row's Tag object is then removed from
            // the backing list, and all rows are renumbered.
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
        /// Same add and insert rule as button14_Click_1, but for listPoints2 and mModbusMqttItems2,
        /// including changing the list before the view.
        /// </summary>
        private void button17_Click_1(object sender, EventArgs e)
        {
            frmModbusMqttItemSet dlg = new frmModbusMqttItemSet();
            ModbusMqttItem item = new ModbusMqttItem();
            dlg.modbusMqttItem.Copy(item);
            string[] ss = new string[5];


            if (dlg.ShowDialog() == DialogResult.OK)
            {
                item.Copy(dlg.modbusMqttItem);
                ListViewItem lvi = new ListViewItem(ss);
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
        /// Same edit-on-copy rule as button15_Click_1, applied to listPoints2.
        /// </summary>
        private void button13_Click_1(object sender, EventArgs e)
        {
            if (listPoints2.SelectedItems.Count > 0)
            {
                ModbusMqttItem item = listPoints2.SelectedItems[0].Tag as ModbusMqttItem;

                frmModbusMqttItemSet dlg = new frmModbusMqttItemSet();
                dlg.modbusMqttItem.Copy(item);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    item.Copy(dlg.modbusMqttItem);

                    UpdatePointList(listPoints2.SelectedItems[0].Index, listPoints2.SelectedItems[0], item);
                }

            }
        }

        /// <summary>
        /// Same backward delete and renumbering as button16_Click_1, for listPoints2 and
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

        /// <summary>
        /// Shows or hides groupBox7 on each press.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            groupBox7.Visible = !groupBox7.Visible;
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button23_Click(object sender, EventArgs e)
        {
            
            // New slave entries start with ModbusCount 100 before the editor opens.
            S7ModbusItem model = new S7ModbusItem();
            model.ModbusCount = 100;
            S7ModbusEditSlave editor = new S7ModbusEditSlave(model);
            if(editor.ShowDialog()== DialogResult.OK)
            {
                // With a selection, the entry is inserted only when the selected index is below
                // mModbusSlaveMap.Count. Otherwise nothing is added even though the editor
                // returned OK.
                if (listViewSlave.SelectedItems.Count > 0)
                {
                    if(listViewSlave.SelectedItems[0].Index< mModbusSlaveMap.Count)
                    {
                        int ix = listViewSlave.SelectedItems[0].Index;
                        mModbusSlaveMap.Insert(ix, model);

                        ListViewItem lvi = new ListViewItem(new string[] { (ix + 1).ToString(),
                            model.GetS7Slave(),
                            model.GetModbusSlave(), model.ModbusCount.ToString()});
                        lvi.Tag = model;
                        listViewSlave.Items.Insert(ix, lvi);

                        // Only rows from ix onward are renumbered, since rows above the insert
                        // point keep their positions.
                        for (int i = ix; i < listViewSlave.Items.Count; i++)
                        {
                            listViewSlave.Items[i].SubItems[0].Text = (i+1).ToString();
                        }
                    }
                }
                else
                {
                    mModbusSlaveMap.Add(model);

                    // When appending, the new count doubles as the row number. For example, the
                    // third entry shows "3".
                    ListViewItem lvi = new ListViewItem(new string[] { mModbusSlaveMap.Count.ToString(),
                            model.GetS7Slave(),
                            model.GetModbusSlave(), model.ModbusCount.ToString()});
                    lvi.Tag = model;
                    listViewSlave.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button19_Click(object sender, EventArgs e)
        {
            if (listViewSlave.SelectedItems.Count > 0)
            {
                var item = listViewSlave.SelectedItems[0].Tag as S7ModbusItem;
                if (item != null)
                {
                    // The editor gets a copy made by CopyForm. The original is overwritten only on
                    // OK, and then columns 1 to 3 are refreshed from it.
                    S7ModbusItem model = new S7ModbusItem();
                    model.CopyForm(item);

                    S7ModbusEditSlave editor = new S7ModbusEditSlave(model);
                    if (editor.ShowDialog() == DialogResult.OK)
                    {
                        item.CopyForm(model);
                        listViewSlave.SelectedItems[0].SubItems[1].Text = item.GetS7Slave();
                        listViewSlave.SelectedItems[0].SubItems[2].Text = item.GetModbusSlave();
                        listViewSlave.SelectedItems[0].SubItems[3].Text = item.ModbusCount.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button22_Click(object sender, EventArgs e)
        {
            if(listViewSlave.SelectedItems.Count> 0)
            {
                // The same index is removed from both mModbusSlaveMap and the list view, which
                // keeps them paired. This happens only after confirmation and only when the index
                // is inside the map list.
                int ix = listViewSlave.SelectedItems[0].Index;
                if (ix < mModbusSlaveMap.Count)
                {
                    if (MessageBox.Show("确定将选择项删除?", "确定信息", MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        mModbusSlaveMap.RemoveAt(ix);
                        listViewSlave.Items.RemoveAt(ix);
                    }
                }
            }
        }

        private void button26_Click(object sender, EventArgs e)
        {
            frmS7MqttItemSet dlg = new frmS7MqttItemSet();
            // S7 points have no station column, so the dialog hides that field and
            // UpdatePointListS7 fills only four columns.
            dlg.hideStnId = true;
            S7MqttItem item = new S7MqttItem();
            dlg.s7mqttItem.Copy(item);
            string[] ss = new string[5];


            if (dlg.ShowDialog() == DialogResult.OK)
            {
                item.Copy(dlg.s7mqttItem);
                ListViewItem lvi = new ListViewItem(ss);
                lvi.Tag = item;
                int index = 0;
                // Same append-or-insert rule as the Modbus lists, with mS7MqttItems changed before
                // listPoints3 so both use the same index.
                if (listPoints3.SelectedItems.Count == 0)
                {
                    listPoints3.Items.Add(lvi);
                    mS7MqttItems.Add(item);
                }
                else
                {
                    index = listPoints3.SelectedItems[0].Index;
                    mS7MqttItems.Insert(listPoints3.SelectedItems[0].Index, item);
                    listPoints3.Items.Insert(listPoints3.SelectedItems[0].Index, lvi);
                }
                UpdatePointListS7(index, lvi, item);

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
                // Edits the selected S7 point in place through a dialog working on a copy, as with
                // the Modbus lists.
                S7MqttItem item = listPoints3.SelectedItems[0].Tag as S7MqttItem;

                frmS7MqttItemSet dlg = new frmS7MqttItemSet();
                dlg.hideStnId = true;
                dlg.s7mqttItem.Copy(item);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    item.Copy(dlg.s7mqttItem);

                    UpdatePointListS7(listPoints3.SelectedItems[0].Index, listPoints3.SelectedItems[0], item);
                }

            }
        }

        private void button24_Click(object sender, EventArgs e)
        {
            // Backward removal keeps SelectedItems indexes valid while rows are deleted. The list
            // is then renumbered.
            for (int i = listPoints3.SelectedItems.Count - 1; i >= 0; i--)
            {
                S7MqttItem item = listPoints3.SelectedItems[i].Tag as S7MqttItem;

                listPoints3.Items.Remove(listPoints3.SelectedItems[i]);
                mS7MqttItems.Remove(item);
            }
            for (int i = 0; i < listPoints3.Items.Count; i++)
            {
                listPoints3.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        /// <summary>
        /// 复制变量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button27_Click(object sender, EventArgs e)
        {
            // Stores references to the selected S7 items, not copies. Changes made to those rows
            // before pasting therefore show up in what button28 pastes. The paste button is
            // enabled only when at least one item was taken.
            mCopyS7Item.Clear();
            if (listPoints3.SelectedItems.Count > 0)
            {
                for (int i = 0; i < listPoints3.SelectedItems.Count; i++)
                {
                    mCopyS7Item.Add(listPoints3.SelectedItems[i].Tag as S7MqttItem);
                }
            }
            if (mCopyS7Item.Count > 0)
            {
                button28.Enabled = true;
                MessageBox.Show("复制完成");
            }
            else
            {
                button28.Enabled =false;
            }
        }

        /// <summary>
        /// Pastes new copies of every item in mCopyS7Item after confirmation. Without a selection
        /// they are appended. With a selection they go in at the index of the last entry of
        /// SelectedItems, and that index is raised after each insert so the pasted items keep their
        /// order. For example, an index of 3 with two items puts them at 3 and 4, and the old row 3
        /// moves to 5.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            if(mCopyS7Item.Count>0)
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
            string[] ss = new string[5];
            int index =-1;
            if (listPoints3.SelectedItems.Count > 0)
            {
                index = listPoints3.SelectedItems[listPoints3.SelectedItems.Count-1].Index;
            }

            for (int i = 0; i < mCopyS7Item.Count; i++)
            {
                S7MqttItem item = new S7MqttItem();
                item.Copy(mCopyS7Item[i]);
                ListViewItem lvi = new ListViewItem(ss);
                lvi.Tag = item;
                int ix = 0;
                if (index ==-1)
                {
                    listPoints3.Items.Add(lvi);
                    mS7MqttItems.Add(item);
                }
                else
                {
                    mS7MqttItems.Insert(index, item);
                    listPoints3.Items.Insert(index, lvi);
                    index ++;
                }

                // ix stays 0, so each pasted row first shows "1". The renumbering loop below sets
                // the real numbers.
                UpdatePointListS7(ix, lvi, item);
            }

            for (int i = 0; i < listPoints3.Items.Count; i++)
            {
                listPoints3.Items[i].SubItems[0].Text = (i + 1).ToString();
            }

        }

        private void cfg_wifi_sta_conn_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The MAC box is editable only for connection mode 1.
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
            // Ping and telnet both take their target from the same dia_ping_ip box.
            PingCmd(dia_ping_ip.Text);
        }

        private void button29_Click(object sender, EventArgs e)
        {
            UInt16 port;
            // Parsing as UInt16 accepts only 0 to 65535. Text such as "70000" or "abc" shows a
            // message and no telnet is started.
            if (!UInt16.TryParse(dia_telnet_port.Text, out port))
            {
                MessageBox.Show("端口格式错误");
                return;
            }
            TelnetCmd(dia_ping_ip.Text, port);
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
