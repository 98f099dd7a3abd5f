/*
 * Handles form events for a device configuration screen: importing a saved configuration file into
 * the shared buffer mConfigBytes, enabling or disabling the controls of eight mapping rows, and
 * editing two item lists. Slave entries live in mModbusSlaveMap and S7-to-Modbus mappings live in
 * mS7ModbusList. Each list is mirrored row for row by listViewSlave or listView1, with each row's
 * Tag holding its item and column 0 holding its 1-based position. Add and insert handlers run an
 * edit dialog on a fresh template item, expand its ModbusId..ModbusId2 range into one copy per id
 * with stepped S7 addresses, render each copy through UpdateToListView, then renumber and recolour
 * the rows. Several button and menu handlers repeat the same steps.
 */
using System;
using System.Collections.Generic;

using System.Net.Sockets;

using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace PriveLix
{
    //主界面类
    public partial class NET300_S7 : MainBase
    {



        /// <summary>
        /// Imports a configuration file. The first 8 bytes are a header, and only its first two are
        /// checked against the connected device type. The rest of the file is read into
        /// mConfigBytes, and the length fields and the mConfigBytesNew flag are set for whatever
        /// code consumes the buffer later. A short header or a wrong type shows a message box and
        /// leaves the buffer fields unchanged.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            // The filter is set before every ShowDialog so the dialog lists only .excfg files.
            openFileDialog1.Filter = "配置文件|*.excfg";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string file = openFileDialog1.FileName;
                // If the chosen path does not exist, the handler ends silently with no message.
                if (File.Exists(file))
                {
                    FileStream stream = null;
                    try
                    {
                        //打开文件
                        stream = File.OpenRead(file);
                        //读取文件头数据
                        byte[] head = new byte[8];
                        // Fewer than 8 bytes read is treated as a format error, so a file with
                        // only a header fragment is rejected before any type check.
                        if (stream.Read(head, 0, 8) == 8)
                        {
                            // head[0] is the high byte and head[1] the low byte: 0x12,0x34 gives
                            // 0x1234, formatted as the four uppercase hex digits "1234". That text
                            // must equal devinfo.mDeviceType exactly, so case and leading zeros
                            // matter (0x00,0x7F gives "007F").
                            if ((head[0]<<8|head[1]).ToString("X4") == devinfo.mDeviceType)
                            {
                                //读取数据
                                mConfigBytesLen = stream.Read(mConfigBytes, 0, mConfigBytes.Length);
                                // One Read call fills mConfigBytes from offset 0 with up to its
                                // full length. The count it returns is stored as both lengths, so
                                // a file longer than the buffer is cut at the buffer size and the
                                // remainder is ignored.
                                mConfigBytesReadLen = mConfigBytesLen;
                                // Signals that mConfigBytes now holds imported data; it is set
                                // after both lengths have been stored.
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
                        // Any exception from opening or reading lands here, and execution then
                        // falls through to the close below.
                        MessageBox.Show("打开配置文件失败");
                    }
                    // Runs after success, after error messages and after caught exceptions alike.
                    // The stream stays null if OpenRead threw, and this check keeps Close from
                    // being called on null.
                    if (stream != null)
                    {
                        stream.Close();
                        stream.Dispose();
                    }
                    
                }
            }
        }

        /// <summary>
        /// Enables or disables row 1's controls as a group: the five controls with suffix 1 plus
        /// element 0 of the five per-row arrays. Row N always pairs suffix N with array index N-1.
        /// Checking the box enables cfg_map_type1 whatever cfg_map_mod1 currently shows, so with
        /// mode index 1 selected the type control stays enabled until the mode handler runs again.
        /// </summary>
        private void cfg_map_enable1_CheckedChanged(object sender, EventArgs e)
        {
            if (cfg_map_enable1.Checked)
            {
                cfg_map_mod1.Enabled = true;
                cfg_map_ip1.Enabled = true;
                cfg_map_port1.Enabled = true;
                cfg_map_listen1.Enabled = true;
                cfg_map_type1.Enabled = true;


                cfg_map_types[0].Enabled = true;
                cfg_map_LAs[0].Enabled = true;
                cfg_map_LBs[0].Enabled = true;
                cfg_map_RAs[0].Enabled = true;
                cfg_map_RBs[0].Enabled = true;

            }
            else
            {
                cfg_map_mod1.Enabled = false;
                cfg_map_ip1.Enabled = false;
                cfg_map_port1.Enabled = false;
                cfg_map_listen1.Enabled = false;
                cfg_map_type1.Enabled = false;


                cfg_map_types[0].Enabled = false;
                cfg_map_LAs[0].Enabled = false;
                cfg_map_LBs[0].Enabled = false;
                cfg_map_RAs[0].Enabled = false;
                cfg_map_RBs[0].Enabled = false;
            }
        }

        /// <summary>
        /// Row 2 uses the suffix 2 controls and array index 1, with the same on/off grouping as row
        /// 1.
        /// </summary>
        private void cfg_map_enable2_CheckedChanged(object sender, EventArgs e)
        {
            if (cfg_map_enable2.Checked)
            {
                cfg_map_mod2.Enabled = true;
                cfg_map_ip2.Enabled = true;
                cfg_map_port2.Enabled = true;
                cfg_map_listen2.Enabled = true;
                cfg_map_type2.Enabled = true;


                cfg_map_types[1].Enabled = true;
                cfg_map_LAs[1].Enabled = true;
                cfg_map_LBs[1].Enabled = true;
                cfg_map_RAs[1].Enabled = true;
                cfg_map_RBs[1].Enabled = true;
            }
            else
            {
                cfg_map_mod2.Enabled = false;
                cfg_map_ip2.Enabled = false;
                cfg_map_port2.Enabled = false;
                cfg_map_listen2.Enabled = false;
                cfg_map_type2.Enabled = false;


                cfg_map_types[1].Enabled = false;
                cfg_map_LAs[1].Enabled = false;
                cfg_map_LBs[1].Enabled = false;
                cfg_map_RAs[1].Enabled = false;
                cfg_map_RBs[1].Enabled = false;
            }
        }

        /// <summary>
        /// Row 3 uses the suffix 3 controls and array index 2.
        /// </summary>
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
                cfg_map_LAs[2].Enabled = true;
                cfg_map_LBs[2].Enabled = true;
                cfg_map_RAs[2].Enabled = true;
                cfg_map_RBs[2].Enabled = true;

            }
            else
            {
                cfg_map_mod3.Enabled = false;
                cfg_map_ip3.Enabled = false;
                cfg_map_port3.Enabled = false;
                cfg_map_listen3.Enabled = false;
                cfg_map_type3.Enabled = false;


                cfg_map_types[2].Enabled = false;
                cfg_map_LAs[2].Enabled = false;
                cfg_map_LBs[2].Enabled = false;
                cfg_map_RAs[2].Enabled = false;
                cfg_map_RBs[2].Enabled = false;
            }
        }

        /// <summary>
        /// Row 4 uses the suffix 4 controls and array index 3.
        /// </summary>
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
                cfg_map_LAs[3].Enabled = true;
                cfg_map_LBs[3].Enabled = true;
                cfg_map_RAs[3].Enabled = true;
                cfg_map_RBs[3].Enabled = true;
            }
            else
            {
                cfg_map_mod4.Enabled = false;
                cfg_map_ip4.Enabled = false;
                cfg_map_port4.Enabled = false;
                cfg_map_listen4.Enabled = false;
                cfg_map_type4.Enabled = false;


                cfg_map_types[3].Enabled = false;
                cfg_map_LAs[3].Enabled = false;
                cfg_map_LBs[3].Enabled = false;
                cfg_map_RAs[3].Enabled = false;
                cfg_map_RBs[3].Enabled = false;
            }
        }

        /// <summary>
        /// Row 5 uses the suffix 5 controls and array index 4.
        /// </summary>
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
                cfg_map_LAs[4].Enabled = true;
                cfg_map_LBs[4].Enabled = true;
                cfg_map_RAs[4].Enabled = true;
                cfg_map_RBs[4].Enabled = true;

            }
            else
            {
                cfg_map_mod5.Enabled = false;
                cfg_map_ip5.Enabled = false;
                cfg_map_port5.Enabled = false;
                cfg_map_listen5.Enabled = false;
                cfg_map_type5.Enabled = false;


                cfg_map_types[4].Enabled = false;
                cfg_map_LAs[4].Enabled = false;
                cfg_map_LBs[4].Enabled = false;
                cfg_map_RAs[4].Enabled = false;
                cfg_map_RBs[4].Enabled = false;
            }
        }

        /// <summary>
        /// Row 6 uses the suffix 6 controls and array index 5.
        /// </summary>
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
                cfg_map_LAs[5].Enabled = true;
                cfg_map_LBs[5].Enabled = true;
                cfg_map_RAs[5].Enabled = true;
                cfg_map_RBs[5].Enabled = true;

            }
            else
            {
                cfg_map_mod6.Enabled = false;
                cfg_map_ip6.Enabled = false;
                cfg_map_port6.Enabled = false;
                cfg_map_listen6.Enabled = false;
                cfg_map_type6.Enabled = false;


                cfg_map_types[5].Enabled = false;
                cfg_map_LAs[5].Enabled = false;
                cfg_map_LBs[5].Enabled = false;
                cfg_map_RAs[5].Enabled = false;
                cfg_map_RBs[5].Enabled = false;
            }
        }

        /// <summary>
        /// Row 7 uses the suffix 7 controls and array index 6.
        /// </summary>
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
                cfg_map_LAs[6].Enabled = true;
                cfg_map_LBs[6].Enabled = true;
                cfg_map_RAs[6].Enabled = true;
                cfg_map_RBs[6].Enabled = true;

            }
            else
            {
                cfg_map_mod7.Enabled = false;
                cfg_map_ip7.Enabled = false;
                cfg_map_port7.Enabled = false;
                cfg_map_listen7.Enabled = false;
                cfg_map_type7.Enabled = false;



                cfg_map_types[6].Enabled = false;
                cfg_map_LAs[6].Enabled = false;
                cfg_map_LBs[6].Enabled = false;
                cfg_map_RAs[6].Enabled = false;
                cfg_map_RBs[6].Enabled = false;
            }
        }

        /// <summary>
        /// Row 8 uses the suffix 8 controls and array index 7, the highest index touched, so each
        /// of the five arrays needs at least eight elements.
        /// </summary>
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
                cfg_map_LAs[7].Enabled = true;
                cfg_map_LBs[7].Enabled = true;
                cfg_map_RAs[7].Enabled = true;
                cfg_map_RBs[7].Enabled = true;

            }
            else
            {
                cfg_map_mod8.Enabled = false;
                cfg_map_ip8.Enabled = false;
                cfg_map_port8.Enabled = false;
                cfg_map_listen8.Enabled = false;
                cfg_map_type8.Enabled = false;



                cfg_map_types[7].Enabled = false;
                cfg_map_LAs[7].Enabled = false;
                cfg_map_LBs[7].Enabled = false;
                cfg_map_RAs[7].Enabled = false;
                cfg_map_RBs[7].Enabled = false;

            }
        }

        /// <summary>
        /// Rebuilds listViewSlave from scratch out of mModbusSlaveMap, so afterwards list row i and
        /// map entry i hold the same item and column 0 shows i+1. The columns are position,
        /// GetS7Slave text, GetModbusSlave text and ModbusCount.
        /// </summary>
        void updateSlaveList()
        {
            listViewSlave.Items.Clear();
            for (int i = 0; i < mModbusSlaveMap.Count; i++)
            {
                S7ModbusItem item = mModbusSlaveMap[i];
                ListViewItem lvi = new ListViewItem(new string[] 
                    { 
                    (i+1).ToString(),
                    item.GetS7Slave(),
                    item.GetModbusSlave(),
                    item.ModbusCount.ToString()
                    });
                // The Tag links the row back to its map entry so the edit handler can reach the
                // item from a selected row.
                lvi.Tag = item;
                listViewSlave.Items.Add(lvi);
            }
        }




        /// <summary>
        /// Adds a slave entry through S7ModbusEditSlave, starting from a new item whose ModbusCount
        /// defaults to 100. With a row selected, the item goes in before that row at the same index
        /// in both the map and the list, keeping them aligned; without a selection it is appended.
        /// If the selected index is not below the map's count, nothing is added and the dialog's
        /// item is dropped.
        /// </summary>
        private void button12_Click_1(object sender, EventArgs e)
        {
            S7ModbusItem item = new S7ModbusItem();
            item.ModbusCount = 100;
            S7ModbusEditSlave form = new S7ModbusEditSlave(item);
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (listViewSlave.SelectedItems.Count > 0)
                {
                    if (listViewSlave.SelectedItems[0].Index < mModbusSlaveMap.Count)
                    {
                        int index = listViewSlave.SelectedItems[0].Index;
                        mModbusSlaveMap.Insert(index, item);
                        ListViewItem lvi = new ListViewItem(new string[] 
                        { 
                        (index+1).ToString(),
                        item.GetS7Slave(),
                        item.GetModbusSlave(),
                        item.ModbusCount.ToString()
                        });
                        lvi.Tag = item;
                        listViewSlave.Items.Insert(index, lvi);
                        // Rows from the insert point onward move down one place, so their numbers
                        // are rewritten. Inserting at index 2 turns rows 2,3,... into 3,4,...;
                        // rows above keep their numbers.
                        for (int i = index; i < listViewSlave.Items.Count; i++)
                        {
                            listViewSlave.Items[i].SubItems[0].Text = (i + 1).ToString();
                        }

                    }
                }
                else
                {
                    // The appended row's number is the map count after Add, which is its 1-based
                    // position while map and list are in step.
                    mModbusSlaveMap.Add(item);
                    ListViewItem lvi = new ListViewItem(new string[] 
                    { 
                    mModbusSlaveMap.Count.ToString(),
                    item.GetS7Slave(),
                    item.GetModbusSlave(),
                    item.ModbusCount.ToString()
                    });
                    lvi.Tag = item;
                    listViewSlave.Items.Add(lvi);
                }

            }
        }

        /// <summary>
        /// Edits the selected slave through a copy. The dialog works on item2, and only on OK are
        /// its values brought back into the stored item with CopyForm, so cancelling leaves the
        /// stored item and its row unchanged. Columns 1 to 3 are then refreshed; column 0 keeps its
        /// number because the position does not change.
        /// </summary>
        private void button14_Click_1(object sender, EventArgs e)
        {
            if (listViewSlave.SelectedItems.Count > 0)
            {
                // as yields null when the row's Tag is not an S7ModbusItem, and the null check
                // then skips the edit.
                S7ModbusItem item = listViewSlave.SelectedItems[0].Tag as S7ModbusItem;
                if (item != null)
                {
                    S7ModbusItem item2 = new S7ModbusItem();
                    item2.CopyForm(item);

                    S7ModbusEditSlave form = new S7ModbusEditSlave(item2);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        item.CopyForm(item2);
                        listViewSlave.SelectedItems[0].SubItems[1].Text = item.GetS7Slave();
                        listViewSlave.SelectedItems[0].SubItems[2].Text = item.GetModbusSlave();
                        listViewSlave.SelectedItems[0].SubItems[3].Text = item.ModbusCount.ToString();

                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected slave after a Yes answer. The index check makes sure a map entry
        /// exists behind the selected list row.
        /// </summary>
        private void button13_Click_1(object sender, EventArgs e)
        {
            
            if (listViewSlave.SelectedItems.Count > 0)
            {
                int index = listViewSlave.SelectedItems[0].Index;
                if (index < mModbusSlaveMap.Count)
                {
                    if (MessageBox.Show("确定将选择项删除?", "确定信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Map and list lose the same index so the remaining rows still line up by
                        // position.
                        mModbusSlaveMap.RemoveAt(index);
                        listViewSlave.Items.RemoveAt(index);
                    }
                }

            }
        }

        /// <summary>
        /// Selection index 1 disables cfg_map_type1 and any other index enables it. This depends
        /// only on the mode box and not on cfg_map_enable1.
        /// </summary>
        private void cfg_map_mod1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfg_map_mod1.SelectedIndex == 1)
            {
                //UDP
                cfg_map_type1.Enabled = false;
            }
            else
            {
                //TCP
                cfg_map_type1.Enabled = true;

            }
        }

        /// <summary>
        /// Same mode rule for row 2's type control.
        /// </summary>
        private void cfg_map_mod2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfg_map_mod2.SelectedIndex == 1)
            {
                //UDP
                cfg_map_type2.Enabled = false;
            }
            else
            {
                //TCP
                cfg_map_type2.Enabled = true;

            }
        }

        /// <summary>
        /// Same mode rule for row 3's type control.
        /// </summary>
        private void cfg_map_mod3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfg_map_mod3.SelectedIndex == 1)
            {
                //UDP
                cfg_map_type3.Enabled = false;
            }
            else
            {
                //TCP
                cfg_map_type3.Enabled = true;

            }
        }

        /// <summary>
        /// Same mode rule for row 4's type control.
        /// </summary>
        private void cfg_map_mod4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfg_map_mod4.SelectedIndex == 1)
            {
                //UDP
                cfg_map_type4.Enabled = false;
            }
            else
            {
                //TCP
                cfg_map_type4.Enabled = true;

            }
        }

        /// <summary>
        /// Same mode rule for row 5's type control.
        /// </summary>
        private void cfg_map_mod5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfg_map_mod5.SelectedIndex == 1)
            {
                //UDP
                cfg_map_type5.Enabled = false;
            }
            else
            {
                //TCP
                cfg_map_type5.Enabled = true;

            }
        }

        /// <summary>
        /// Same mode rule for row 6's type control.
        /// </summary>
        private void cfg_map_mod6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfg_map_mod6.SelectedIndex == 1)
            {
                //UDP
                cfg_map_type6.Enabled = false;
            }
            else
            {
                //TCP
                cfg_map_type6.Enabled = true;

            }
        }

        /// <summary>
        /// Same mode rule for row 7's type control.
        /// </summary>
        private void cfg_map_mod7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfg_map_mod7.SelectedIndex == 1)
            {
                //UDP
                cfg_map_type7.Enabled = false;
            }
            else
            {
                //TCP
                cfg_map_type7.Enabled = true;

            }
        }

        /// <summary>
        /// Same mode rule for row 8's type control.
        /// </summary>
        private void cfg_map_mod8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfg_map_mod8.SelectedIndex == 1)
            {
                //UDP
                cfg_map_type8.Enabled = false;
            }
            else
            {
                //TCP
                cfg_map_type8.Enabled = true;

            }
        }

        private void cfg_X2Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void cfg_slot_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        private void cfg_IP_TextChanged(object sender, EventArgs e)
        {
            
        }


        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void EditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void InsertToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            
        }

        private void cfg_x2_retrycount_TextChanged(object sender, EventArgs e)
        {
        
        }

        private void cfg_x2_timeout_TextChanged(object sender, EventArgs e)
        {

        }

        private void cfg_x2_sendinterval_TextChanged(object sender, EventArgs e)
        {

        }

        private void cfg_swap_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Flips the S7ModbusDebug flag on every click; no control is changed here.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            if (S7ModbusDebug)
            {
                S7ModbusDebug = false;
            }
            else
            {
                S7ModbusDebug = true;
            }
            
        }
        private void button17_Click_1(object sender, EventArgs e)
        {
            DiacrisisReset();
        }

        /// <summary>
        /// Writes an item's text into columns 1 to 4 of a listView1 row. As a side effect it sets
        /// item.ModbusToS7 from ModbusReg: values below 4 give 1, and 4 or more give 0. This
        /// happens before GetDiretction is called, so the direction column shows the freshly
        /// derived value. Column 0, the row number, is left to the callers.
        /// </summary>
        void UpdateToListView(ListViewItem lvi, S7ModbusItem item)
        {
            lvi.SubItems[1].Text = item.GetS7(true);
            if (item.ModbusReg < 4)
            {
                item.ModbusToS7 = 1;
            }
            else
            {
                item.ModbusToS7 = 0;
            }
            lvi.SubItems[2].Text = item.GetDiretction();
            lvi.SubItems[3].Text = item.GetModbus();

            // Mode values 0 to 3 each map to a trigger label; any other Mode leaves str empty,
            // which blanks column 4.
            String str = "";
            if (item.Mode == 0)
            {
                str = "周期读写";
            }
            else if (item.Mode == 1)
            {
                str = "值变化触发";
            }
            else if (item.Mode == 2)
            {
                str = "上升沿触发";
            }
            else if (item.Mode == 3)
            {
                str = "下降沿触发";
            }
            lvi.SubItems[4].Text = str;
        }

        /// <summary>
        /// The dialog edits a template item with IsEdit false, and after OK IsEdit is set true on
        /// the template before it is passed to CopyForm. One copy is made per id from ModbusId
        /// through ModbusId2 inclusive, none if ModbusId2 is lower. Each copy is appended to both
        /// mS7ModbusList and listView1, keeping their indices equal.
        /// </summary>
        private void button16_Click_1(object sender, EventArgs e)
        {
            //增加
            S7ModbusItem item = new S7ModbusItem();
            item.IsEdit = false;
            S7NetModbusEdit form = new S7NetModbusEdit(item);
            if (form.ShowDialog() == DialogResult.OK)
            {
                item.IsEdit = true;

                //增加
                int cnt = 0;
                for (int nID = item.ModbusId; nID <= item.ModbusId2; nID++)
                {
                    S7ModbusItem item2 = new S7ModbusItem();
                    // Nine empty subitems give UpdateToListView columns 0 to 4 to write into; the
                    // row is added to the view before it is filled.
                    ListViewItem lvi = new ListViewItem(new string[9]);
                    listView1.Items.Add(lvi);
                    item2.CopyForm(item);
                    // Offsets below 8 are treated as a bit index, so the k-th id (cnt=k) walks
                    // bits and carries into the address. A start offset of 6 with cnt 3 gives 9,
                    // so S7Addr grows by 9/8=1 and the offset becomes 9%8=1. An offset of 8 or
                    // more steps whole blocks instead: S7Count 2 and cnt 3 add 6 to S7Addr.
                    if (item2.S7BitOffet < 8)
                    {
                        item2.S7Addr += (uint)((cnt + item2.S7BitOffet) / 8);
                        item2.S7BitOffet = (byte)((cnt + item2.S7BitOffet) % 8);
                    }
                    else
                    {
                        item2.S7Addr += (uint)(cnt * item2.S7Count);
                    }
                    // Overwrites whatever CopyForm left in ModbusId with this iteration's id; the
                    // byte cast keeps only the low 8 bits of nID.
                    item2.ModbusId = (byte)nID;
                    mS7ModbusList.Add(item2);
                    lvi.Tag = item2;

                    UpdateToListView(lvi, item2);

                    cnt++;

                }

                // Every row is renumbered, not just the new ones.
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    listView1.Items[i].SubItems[0].Text = (i + 1).ToString();

                }
                //检查
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    // Rows whose S7Id differs from the first item's S7Id are painted red and the
                    // rest white: S7Ids 1,1,2 colour the rows white, white, red. Indexing
                    // mS7ModbusList by listView1's row index relies on both holding the same items
                    // in the same order.
                    if (mS7ModbusList[i].S7Id != mS7ModbusList[0].S7Id)
                    {
                        listView1.Items[i].BackColor = Color.Red;
                    }
                    else
                    {
                        listView1.Items[i].BackColor = Color.White;
                    }

                }

            }
        }

        /// <summary>
        /// Uses the same dialog and template handling as the add handler. With a row selected, the
        /// ids are walked from ModbusId2 down to ModbusId and each copy is inserted at the same
        /// index, which pushes the previously inserted copy down. The block therefore ends in
        /// ascending id order starting at the selected row: ids 3..5 at index 2 insert 5, then 4
        /// above it, then 3, leaving 3,4,5 at rows 2 to 4.
        /// </summary>
        private void button15_Click_1(object sender, EventArgs e)
        {
            //插入
            S7ModbusItem item = new S7ModbusItem();
            item.IsEdit = false;
            S7NetModbusEdit form = new S7NetModbusEdit(item);
            if (form.ShowDialog() == DialogResult.OK)
            {
                item.IsEdit = true;
                //增加
                int cnt = 0;
                if (listView1.SelectedItems.Count > 0)
                {
                    int index = listView1.SelectedItems[0].Index;
                    for (int nID = item.ModbusId2; nID >= item.ModbusId; nID--)
                    {
                        S7ModbusItem item2 = new S7ModbusItem();
                        // cnt is derived from the id instead of being counted, so in a 3..5 range
                        // the id-5 copy still gets offset 2, the same value the ascending path
                        // computes.
                        cnt = nID - item.ModbusId;
                        item2.CopyForm(item);
                        item2.ModbusId = (byte)nID;
                        if (item2.S7BitOffet < 8)
                        {
                            item2.S7Addr += (uint)((cnt + item2.S7BitOffet) / 8);
                            item2.S7BitOffet = (byte)((cnt + item2.S7BitOffet) % 8);
                        }
                        else
                        {
                            item2.S7Addr += (uint)(cnt * item2.S7Count);
                        }


                        ListViewItem lvi = new ListViewItem(new string[9]);
                        listView1.Items.Insert(index, lvi);
                        // List and view are inserted at the same index, keeping the two aligned.
                        this.mS7ModbusList.Insert(index, item2);
                        lvi.Tag = item2;
                        UpdateToListView(lvi, item2);
                    }
                }
                else
                {
                    // With no selection the copies are appended exactly as in the add handler.
                    for (int nID = item.ModbusId; nID <= item.ModbusId2; nID++)
                    {
                        S7ModbusItem item2 = new S7ModbusItem();
                        ListViewItem lvi = new ListViewItem(new string[9]);
                        listView1.Items.Add(lvi);
                        item2.CopyForm(item);
                        if (item2.S7BitOffet < 8)
                        {
                            item2.S7Addr += (uint)((cnt + item2.S7BitOffet) / 8);
                            item2.S7BitOffet = (byte)((cnt + item2.S7BitOffet) % 8);
                        }
                        else
                        {
                            item2.S7Addr += (uint)(cnt * item2.S7Count);
                        }
                        item2.ModbusId = (byte)nID;

                        mS7ModbusList.Add(item2);
                        lvi.Tag = item2;
                        UpdateToListView(lvi, item2);
                        cnt++;
                    }
                }

                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    listView1.Items[i].SubItems[0].Text = (i + 1).ToString();

                }
                //检查
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    // Same S7Id colouring as after adding, run over the whole list.
                    if (mS7ModbusList[i].S7Id != mS7ModbusList[0].S7Id)
                    {
                        listView1.Items[i].BackColor = Color.Red;
                    }
                    else
                    {
                        listView1.Items[i].BackColor = Color.White;
                    }

                }
            }
        }

        /// <summary>
        /// Edits the selected mapping in place: the dialog receives the stored object itself, not a
        /// copy, and the row text and colouring are refreshed only on OK. When several rows are
        /// selected, only the first one is edited.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            //编辑事件
            if (listView1.SelectedItems.Count > 0)
            {
                if (listView1.SelectedItems[0].Tag is S7ModbusItem)
                {
                    S7ModbusItem obje = listView1.SelectedItems[0].Tag as S7ModbusItem;
                    S7NetModbusEdit form = new S7NetModbusEdit(obje);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        UpdateToListView(listView1.SelectedItems[0], obje);

                        //检查
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            // Every row is recoloured, because the edit may have changed this
                            // item's S7Id or the first item's.
                            if (mS7ModbusList[i].S7Id != mS7ModbusList[0].S7Id)
                            {
                                listView1.Items[i].BackColor = Color.Red;
                            }
                            else
                            {
                                listView1.Items[i].BackColor = Color.White;
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every selected mapping after confirmation. The selection is first copied into
        /// lvislt because removing rows from listView1 changes SelectedItems while it is being
        /// walked. Each item is removed from mS7ModbusList by reference, so its list position does
        /// not matter, and the remaining rows are then renumbered.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            //删除事件
            if (listView1.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("确定删除要" + listView1.SelectedItems.Count.ToString() + "条映射项？", "确认信息", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    List<ListViewItem> lvislt = new List<ListViewItem>();
                    for (int i = 0; i < listView1.SelectedItems.Count; i++)
                    {
                        lvislt.Add(listView1.SelectedItems[i]);
                    }
                    for (int i = 0; i < lvislt.Count; i++)
                    {
                        if (lvislt[i].Tag is S7ModbusItem)
                        {
                            this.mS7ModbusList.Remove(lvislt[i].Tag as S7ModbusItem);
                            listView1.Items.Remove(lvislt[i]);
                        }

                    }

                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        listView1.Items[i].SubItems[0].Text = (i + 1).ToString();

                    }
                }
            }
        }

        /// <summary>
        /// Menu counterpart of button16_Click_1, with the same template dialog, range expansion,
        /// address stepping, renumbering and colouring.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //增加
            S7ModbusItem item = new S7ModbusItem();
            item.IsEdit = false;
            S7NetModbusEdit form = new S7NetModbusEdit(item);
            if (form.ShowDialog() == DialogResult.OK)
            {
                item.IsEdit = true;

                //增加
                int cnt = 0;
                for (int nID = item.ModbusId; nID <= item.ModbusId2; nID++)
                {
                    S7ModbusItem item2 = new S7ModbusItem();
                    ListViewItem lvi = new ListViewItem(new string[9]);
                    listView1.Items.Add(lvi);
                    item2.CopyForm(item);
                    // Same bit-carry or block-step addressing as in the add button handler.
                    if (item2.S7BitOffet < 8)
                    {
                        item2.S7Addr += (uint)((cnt + item2.S7BitOffet) / 8);
                        item2.S7BitOffet = (byte)((cnt + item2.S7BitOffet) % 8);
                    }
                    else
                    {
                        item2.S7Addr += (uint)(cnt * item2.S7Count);
                    }
                    item2.ModbusId = (byte)nID;
                    mS7ModbusList.Add(item2);
                    lvi.Tag = item2;

                    UpdateToListView(lvi, item2);

                    cnt++;

                }

                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    listView1.Items[i].SubItems[0].Text = (i + 1).ToString();

                }
                //检查
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    if (mS7ModbusList[i].S7Id != mS7ModbusList[0].S7Id)
                    {
                        listView1.Items[i].BackColor = Color.Red;
                    }
                    else
                    {
                        listView1.Items[i].BackColor = Color.White;
                    }

                }

            }
        }

        /// <summary>
        /// Menu counterpart of button15_Click_1, with the same reverse-order insertion at the
        /// selected row.
        /// </summary>
        private void toolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            //插入
            S7ModbusItem item = new S7ModbusItem();
            item.IsEdit = false;
            S7NetModbusEdit form = new S7NetModbusEdit(item);
            if (form.ShowDialog() == DialogResult.OK)
            {
                item.IsEdit = true;
                //增加
                int cnt = 0;
                if (listView1.SelectedItems.Count > 0)
                {
                    int index = listView1.SelectedItems[0].Index;
                    // Descending ids combined with insertion at one fixed index give ascending
                    // order in the final list.
                    for (int nID = item.ModbusId2; nID >= item.ModbusId; nID--)
                    {
                        S7ModbusItem item2 = new S7ModbusItem();
                        cnt = nID - item.ModbusId;
                        item2.CopyForm(item);
                        item2.ModbusId = (byte)nID;
                        if (item2.S7BitOffet < 8)
                        {
                            item2.S7Addr += (uint)((cnt + item2.S7BitOffet) / 8);
                            item2.S7BitOffet = (byte)((cnt + item2.S7BitOffet) % 8);
                        }
                        else
                        {
                            item2.S7Addr += (uint)(cnt * item2.S7Count);
                        }


                        ListViewItem lvi = new ListViewItem(new string[9]);
                        listView1.Items.Insert(index, lvi);
                        this.mS7ModbusList.Insert(index, item2);
                        lvi.Tag = item2;
                        UpdateToListView(lvi, item2);
                    }
                }
                else
                {
                    for (int nID = item.ModbusId; nID <= item.ModbusId2; nID++)
                    {
                        S7ModbusItem item2 = new S7ModbusItem();
                        ListViewItem lvi = new ListViewItem(new string[9]);
                        listView1.Items.Add(lvi);
                        item2.CopyForm(item);
                        if (item2.S7BitOffet < 8)
                        {
                            item2.S7Addr += (uint)((cnt + item2.S7BitOffet) / 8);
                            item2.S7BitOffet = (byte)((cnt + item2.S7BitOffet) % 8);
                        }
                        else
                        {
                            item2.S7Addr += (uint)(cnt * item2.S7Count);
                        }
                        item2.ModbusId = (byte)nID;

                        mS7ModbusList.Add(item2);
                        lvi.Tag = item2;
                        UpdateToListView(lvi, item2);
                        cnt++;
                    }
                }

                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    listView1.Items[i].SubItems[0].Text = (i + 1).ToString();

                }
                //检查
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    if (mS7ModbusList[i].S7Id != mS7ModbusList[0].S7Id)
                    {
                        listView1.Items[i].BackColor = Color.Red;
                    }
                    else
                    {
                        listView1.Items[i].BackColor = Color.White;
                    }

                }
            }
        }

        /// <summary>
        /// Menu counterpart of button22_Click: it edits the first selected mapping in place and
        /// recolours all rows on OK.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            //编辑事件
            if (listView1.SelectedItems.Count > 0)
            {
                if (listView1.SelectedItems[0].Tag is S7ModbusItem)
                {
                    S7ModbusItem obje = listView1.SelectedItems[0].Tag as S7ModbusItem;
                    S7NetModbusEdit form = new S7NetModbusEdit(obje);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        UpdateToListView(listView1.SelectedItems[0], obje);

                        //检查
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (mS7ModbusList[i].S7Id != mS7ModbusList[0].S7Id)
                            {
                                listView1.Items[i].BackColor = Color.Red;
                            }
                            else
                            {
                                listView1.Items[i].BackColor = Color.White;
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Menu counterpart of button23_Click: it confirms, removes every selected mapping by
        /// reference from mS7ModbusList and listView1, then renumbers.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            //删除事件
            if (listView1.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("确定删除要" + listView1.SelectedItems.Count.ToString() + "条映射项？", "确认信息", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    List<ListViewItem> lvislt = new List<ListViewItem>();
                    // Snapshot of the selection, taken before any row is removed.
                    for (int i = 0; i < listView1.SelectedItems.Count; i++)
                    {
                        lvislt.Add(listView1.SelectedItems[i]);
                    }
                    for (int i = 0; i < lvislt.Count; i++)
                    {
                        if (lvislt[i].Tag is S7ModbusItem)
                        {
                            this.mS7ModbusList.Remove(lvislt[i].Tag as S7ModbusItem);
                            listView1.Items.Remove(lvislt[i]);
                        }

                    }

                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        listView1.Items[i].SubItems[0].Text = (i + 1).ToString();

                    }
                }
            }
        }
    }
}
