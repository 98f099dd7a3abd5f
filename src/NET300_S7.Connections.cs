using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;

namespace PriveLix
{
    /// <summary>
    /// 通讯机 - S7版本 - S7相当于三菱的MC协议，是Siemens设备相互通讯的协议标准
    /// S7协议 - 与西门子（S7-300、S7-400、S7-1200、S7-1500）等设备通讯
    /// </summary>
    public partial class NET300_S7:MainBase
    {
        /// <summary>
        /// 添加S7客户机
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            // At most 8 clients; the check runs before the dialog opens.
            if (mS7ConnectList.Count>=8)
            {
                MessageBox.Show("最多8个客户机");
                return;
            }
            S7ConnectionEdit p = new S7ConnectionEdit();
            p.Text = "创建客户机";
            // Both objects are prepared because the connection type is chosen inside the dialog.
            p.mS7 = new S7TcpConnection();
            p.mModbus = new ModbusClientConnection();
            if (p.ShowDialog() == DialogResult.OK)
            {
                // The dialog decides the kind: 0 adds an S7 client, 1 adds a Modbus client. Any
                // other value adds nothing even though OK was pressed.
                if (p.mConnectType == 0)
                {
                    TreeNode newNode = new TreeNode("S7:" + p.mS7.IPToString());
                    newNode.Tag = p.mS7;
                    treeView1.Nodes[0].Nodes.Add(newNode);
                    treeView1.ExpandAll();
                    mS7ConnectList.Add(p.mS7);

                    // Selecting the new node makes it the current client, so its (empty) mapping
                    // list is shown.
                    treeView1.SelectedNode = newNode;

                    // Drop the dialog's reference to the object that the tree node and
                    // mS7ConnectList now share.
                    p.mS7 = null;
                }
                else if (p.mConnectType == 1)
                {
                    TreeNode newNode = new TreeNode("Modbus:" + p.mModbus.IPToString());
                    newNode.Tag = p.mModbus;
                    treeView1.Nodes[0].Nodes.Add(newNode);
                    treeView1.ExpandAll();
                    mS7ConnectList.Add(p.mModbus);

                    treeView1.SelectedNode = newNode;

                    p.mModbus = null;
                }
            }
        }

        /// <summary>
        /// 编辑S7客户机
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                if (treeView1.SelectedNode.Tag is S7TcpConnection)
                {
                    S7ConnectionEdit p = new S7ConnectionEdit();
                    p.Text = "编辑客户机";
                    p.mS7 = new S7TcpConnection();
                    // Edit a copy so that Cancel leaves the stored connection untouched. Changes
                    // are copied back only on OK, into the same object, so the reference held in
                    // mS7ConnectList sees them.
                    p.mS7.CopyFrom(treeView1.SelectedNode.Tag as S7TcpConnection);
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        (treeView1.SelectedNode.Tag as S7TcpConnection).CopyFrom(p.mS7);
                        treeView1.SelectedNode.Text = "S7:" + p.mS7.IPToString();
                        p.mS7 = null;
                    }
                }
                else if (treeView1.SelectedNode.Tag is ModbusClientConnection)
                {
                    S7ConnectionEdit p = new S7ConnectionEdit();
                    p.Text = "编辑客户机";
                    p.mModbus = new ModbusClientConnection();
                    // Mark the dialog as Modbus (type 1), matching how Modbus clients are created.
                    p.mConnectType = 1;
                    // Work on a copy. On OK, CopyFrom writes into the existing object, so the node
                    // Tag and the list entry stay the same instance.
                    p.mModbus.CopyFrom(treeView1.SelectedNode.Tag as ModbusClientConnection);
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        (treeView1.SelectedNode.Tag as ModbusClientConnection).CopyFrom(p.mModbus);
                        treeView1.SelectedNode.Text = "Modbus:" + p.mModbus.IPToString();
                        p.mModbus = null;
                    }
                }
            }
        }

        /// <summary>
        /// S7映射转换信息更新列表显示 - 说明：S7<=>S7
        /// </summary>
        private void UpdateToListViewII(ListViewItem lvi, ClientItem citem)
        {
            if (citem is S7toS7Item)
            {
                S7toS7Item tmp = citem as S7toS7Item;
                // Columns: 1 first S7 side, 2 direction, 3 second side, 4 trigger mode. Column 0
                // holds the row number set by the callers.
                lvi.SubItems[1].Text = tmp.GetS7I();
                lvi.SubItems[2].Text = tmp.GetDiretction();
                lvi.SubItems[3].Text = tmp.GetS7II();
                string tl = "";
                // Modes 0..3 map to cyclic, on-change, rising edge and falling edge. Any other
                // value leaves column 4 empty.
                if (tmp.Mode == (byte)0) tl = "周期读写";
                else if (tmp.Mode == (byte)1) tl = "值变化触发";
                else if (tmp.Mode == (byte)2) tl = "上升沿触发";
                else if (tmp.Mode == (byte)3) tl = "下降沿触发";
                lvi.SubItems[4].Text = tl;
            }
            else if (citem is S7ModbusItem)
            {
                S7ModbusItem tmp = citem as S7ModbusItem;
                lvi.SubItems[1].Text = tmp.GetS7(true);
                lvi.SubItems[2].Text = tmp.GetDiretction();
                lvi.SubItems[3].Text = tmp.GetModbus();
                string tl = "";
                if (tmp.Mode == (byte)0) tl = "周期读写";
                else if (tmp.Mode == (byte)1) tl = "值变化触发";
                else if (tmp.Mode == (byte)2) tl = "上升沿触发";
                else if (tmp.Mode == (byte)3) tl = "下降沿触发";
                lvi.SubItems[4].Text = tl;
            }
        }

        /// <summary>
        /// 删除客户机
        /// </summary>
        private void button30_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                // The root node carries no ClientConnection, so it can never be deleted here.
                if (treeView1.SelectedNode.Tag is ClientConnection)
                {
                    if (MessageBox.Show("确定删除该客户机?", "确认", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The list entry is removed by reference: the same object stored in the
                        // node Tag.
                        mS7ConnectList.Remove(treeView1.SelectedNode.Tag as ClientConnection);
                        treeView1.Nodes.Remove(treeView1.SelectedNode);
                    }
                }
            }
        }

        //[点击工具栏->通讯数据交换->编写[S7<->S7]转换参数] - 工具条'添加'按钮
        private void button25_Click(object sender, EventArgs e)
        {
            // Add, insert and edit all need a current client from the tree.
            if (mSelConnection == null)
            {
                MessageBox.Show("请先选择客户机");
                return;
            }
            if (mSelConnection is S7TcpConnection)
            {
                S7toS7Item ni = new S7toS7Item();
                S7toS7Edit p = new S7toS7Edit(ni);
                // The dialog is opened with mIsS7Id false for every S7<->S7 add, insert and edit.
                p.mIsS7Id = false;
                if (p.ShowDialog() == DialogResult.OK)
                {
                    // S7Id is always forced to 1 after the dialog, whatever the dialog left in it.
                    ni.S7Id = 1;	// 1、第一行对象编号默认
                    // Nine empty subitems, so that indexes 0..8 exist before UpdateToListViewII
                    // writes columns 1..4.
                    ListViewItem lvi = new ListViewItem(new string[9]);
                    listView2.Items.Add(lvi);
                    mSelConnection.Items.Add(ni);					// 2、添加元件数据对象
                    lvi.Tag = ni;
                    UpdateToListViewII(lvi, ni);				// 3、更新到列表项

                    for (int i = 0; i < listView2.Items.Count; i++)	// 4、自动更新序号
                    {
                        listView2.Items[i].SubItems[0].Text = (i + 1).ToString();
                    }
                }
            }
            else
            {
                // Any client that is not S7TcpConnection gets S7<->Modbus mappings.
                S7ModbusItem pt = new S7ModbusItem();
                S7NetModbusEdit p = new S7NetModbusEdit(pt);
                if (p.ShowDialog() == DialogResult.OK)
                {
                    ListViewItem lvi = new ListViewItem(new string[9]);
                    listView2.Items.Add(lvi);
                    mSelConnection.Items.Add(pt);					// 2、添加元件数据对象
                    lvi.Tag = pt;
                    UpdateToListViewII(lvi, pt);				// 3、更新到列表项

                    for (int i = 0; i < listView2.Items.Count; i++)	// 4、自动更新序号
                    {
                        listView2.Items[i].SubItems[0].Text = (i + 1).ToString();
                    }

                    for (int i = 0; i < listView2.Items.Count; i++)
                    {
                        // Row i is red when its S7Id differs from the first item's, white
                        // otherwise. This relies on listView2.Items[i] and mSelConnection.Items[i]
                        // being the same entry.
                        if ((mSelConnection.Items[i] as S7ModbusItem).S7Id != (mSelConnection.Items[0] as S7ModbusItem).S7Id)
                        {
                            listView2.Items[i].BackColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            listView2.Items[i].BackColor = System.Drawing.Color.White;
                        }
                    }
                }
            }
        }

        //Modbus客户机: 在选中的行前插入一条Modbus映射项
        private void InsertModbusItem()
        {
            S7ModbusItem pt = new S7ModbusItem();
            S7NetModbusEdit pm = new S7NetModbusEdit(pt);
            if (pm.ShowDialog() == DialogResult.OK)
            {
                ListViewItem lvm = new ListViewItem(new string[9]);
                // With a selected row, insert before it at the same index in both lists; otherwise
                // append.
                if (listView2.SelectedItems.Count > 0)
                {
                    int idx = listView2.SelectedItems[0].Index;
                    // Insert at the same index in the view and the model so that row i keeps
                    // matching Items[i].
                    listView2.Items.Insert(idx, lvm);
                    mSelConnection.Items.Insert(idx, pt);
                }
                else
                {
                    listView2.Items.Add(lvm);
                    mSelConnection.Items.Add(pt);
                }
                lvm.Tag = pt;
                UpdateToListViewII(lvm, pt);
                for (int i = 0; i < listView2.Items.Count; i++)
                {
                    listView2.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }
        }

        //[点击工具栏->通讯数据交换->编写[S7<->S7]转换参数] - 工具条'插入'按钮
        private void button26_Click(object sender, EventArgs e)
        {
            if (mSelConnection == null)
            {
                MessageBox.Show("请先选择客户机");
                return;
            }
            // Modbus clients use the Modbus insert path; the code below handles S7 clients only.
            if (!(mSelConnection is S7TcpConnection))
            {
                InsertModbusItem();
                return;
            }
            S7toS7Item ni = new S7toS7Item();
            S7toS7Edit p = new S7toS7Edit(ni);
            p.mIsS7Id = false;
            if (p.ShowDialog() == DialogResult.OK)
            {
                ni.S7Id = 1; // 1、第一行对象编号默认
                ListViewItem lvi = new ListViewItem(new string[9]);
                // Without a selection the new mapping is appended instead of inserted.
                if (listView2.SelectedItems.Count > 0)
                {
                    int index = listView2.SelectedItems[0].Index;
                    // The new row goes before the selected one. The model gets the same index so
                    // the view and the model stay aligned.
                    listView2.Items.Insert(index, lvi);	// 2、把选中的行前插入
                    mSelConnection.Items.Insert(index, ni);	// 2、添加元件数据对象
                }
                else
                {
                    listView2.Items.Add(lvi);										// 2、添加到末尾
                    mSelConnection.Items.Add(ni);
                }
                lvi.Tag = ni;
                UpdateToListViewII(lvi, ni);										// 3、更新到列表项

                for (int i = 0; i < listView2.Items.Count; i++)				// 4、自动更新序号
                {
                    listView2.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }
        }

        //[点击工具栏->通讯数据交换->编写[S7<->S7]转换参数] - 工具条'编辑'按钮
        private void button27_Click(object sender, EventArgs e)
        {
            if (listView2.SelectedItems.Count > 0)
            {
                if (listView2.SelectedItems[0].Tag is S7toS7Item)
                {
                    S7toS7Item ni = listView2.SelectedItems[0].Tag as S7toS7Item;
                    S7toS7Edit p = new S7toS7Edit(ni);
                    p.mIsS7Id = false;
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        ni.S7Id = 1;  // 1、第一行对象编号默认
                        UpdateToListViewII(listView2.SelectedItems[0], ni);
                    }
                    for (int i = 0; i < listView2.Items.Count; i++)
                    {
                        // Recoloring runs even when the dialog was cancelled. It compares every
                        // item's S7Id with item 0's, by position in mSelConnection.Items.
                        if ((mSelConnection.Items[i] as S7toS7Item).S7Id != (mSelConnection.Items[0] as S7toS7Item).S7Id)
                        {
                            listView2.Items[i].BackColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            listView2.Items[i].BackColor = System.Drawing.Color.White;
                        }
                    }
                }
                else if (listView2.SelectedItems[0].Tag is S7ModbusItem)
                {
                    S7ModbusItem pt = listView2.SelectedItems[0].Tag as S7ModbusItem;
                    S7NetModbusEdit p = new S7NetModbusEdit(pt);
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        UpdateToListViewII(listView2.SelectedItems[0], pt);
                    }
                    for (int i = 0; i < listView2.Items.Count; i++)
                    {
                        if ((mSelConnection.Items[i] as S7ModbusItem).S7Id != (mSelConnection.Items[0] as S7ModbusItem).S7Id)
                        {
                            listView2.Items[i].BackColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            listView2.Items[i].BackColor = System.Drawing.Color.White;
                        }
                    }
                }
            }
        }

        //[点击工具栏->通讯数据交换->编写[S7<->S7]转换参数] - 工具条'删除'按钮
        private void button28_Click(object sender, EventArgs e)
        {
            // Without a current client there is nothing to delete from.
            if (mSelConnection == null) return;

            if (listView2.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("确定删除要" + listView2.SelectedItems.Count.ToString() + "条映射项？", "确认信息", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Copy the selection into a separate list first. Removing rows from listView2
                    // changes SelectedItems while it is being read by index, so looping over it
                    // directly would skip rows.
                    List<ListViewItem> selItem = new List<ListViewItem>();
                    for (int i = 0; i < listView2.SelectedItems.Count; i++)
                    {
                        selItem.Add(listView2.SelectedItems[i]);
                    }
                    for (int i = 0; i < selItem.Count; i++)
                    {
                        if (selItem[i].Tag is ClientItem)
                        {
                            // Remove the same object from the model and the view so that
                            // mSelConnection.Items and listView2.Items keep the same order and
                            // length.
                            mSelConnection.Items.Remove(selItem[i].Tag as ClientItem);
                            listView2.Items.Remove(selItem[i]);
                        }
                    }
                    for (int i = 0; i < listView2.Items.Count; i++)
                    {
                        listView2.Items[i].SubItems[0].Text = (i + 1).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// S7通讯地址测试开关
        /// </summary>
        private void button33_Click(object sender, EventArgs e)
        {
            // Each click flips the S7 address debug flag.
            if (S7ModbusDebug)
            {
                S7ModbusDebug = false;
            }
            else
            {
                S7ModbusDebug = true;
            }
        }

        /// <summary>
        /// 诊断复位
        /// </summary>
        private void button34_Click(object sender, EventArgs e)
        {
            DiacrisisReset();
        }

        //[点击工具栏->通讯数据交换->编辑[S7<->S7]转换参数] - 添加
        private void toolStripMenuItem4_Click_1(object sender, EventArgs e)
        {
            if (mSelConnection == null)
            {
                MessageBox.Show("请先选择客户机");
                return;
            }
            if (mSelConnection is S7TcpConnection)
            {
                S7toS7Item ni = new S7toS7Item();
                S7toS7Edit p = new S7toS7Edit(ni);
                p.mIsS7Id = false;
                if (p.ShowDialog() == DialogResult.OK)
                {
                    ni.S7Id = 1;	// 1、第一行对象编号默认
                    ListViewItem lvi = new ListViewItem(new string[9]);
                    listView2.Items.Add(lvi);
                    mSelConnection.Items.Add(ni);					// 2、添加元件数据对象
                    lvi.Tag = ni;
                    UpdateToListViewII(lvi, ni);				// 3、更新到列表项

                    for (int i = 0; i < listView2.Items.Count; i++)	// 4、自动更新序号
                    {
                        listView2.Items[i].SubItems[0].Text = (i + 1).ToString();
                    }
                }
            }
            else
            {
                S7ModbusItem pt = new S7ModbusItem();
                S7NetModbusEdit p = new S7NetModbusEdit(pt);
                if (p.ShowDialog() == DialogResult.OK)
                {
                    ListViewItem lvi = new ListViewItem(new string[9]);
                    listView2.Items.Add(lvi);
                    mSelConnection.Items.Add(pt);					// 2、添加元件数据对象
                    lvi.Tag = pt;
                    UpdateToListViewII(lvi, pt);				// 3、更新到列表项

                    for (int i = 0; i < listView2.Items.Count; i++)	// 4、自动更新序号
                    {
                        listView2.Items[i].SubItems[0].Text = (i + 1).ToString();
                    }

                    for (int i = 0; i < listView2.Items.Count; i++)
                    {
                        if ((mSelConnection.Items[i] as S7ModbusItem).S7Id != (mSelConnection.Items[0] as S7ModbusItem).S7Id)
                        {
                            listView2.Items[i].BackColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            listView2.Items[i].BackColor = System.Drawing.Color.White;
                        }
                    }
                }
            }
        }

        //[点击工具栏->通讯数据交换->编辑[S7<->S7]转换参数] - 插入
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            if (mSelConnection == null)
            {
                MessageBox.Show("请先选择客户机");
                return;
            }
            if (!(mSelConnection is S7TcpConnection))
            {
                InsertModbusItem();
                return;
            }
            S7toS7Item ni = new S7toS7Item();
            S7toS7Edit p = new S7toS7Edit(ni);
            p.mIsS7Id = false;
            if (p.ShowDialog() == DialogResult.OK)
            {
                ni.S7Id = 1; // 1、第一行对象编号默认
                ListViewItem lvi = new ListViewItem(new string[9]);
                if (listView2.SelectedItems.Count > 0)
                {
                    int index = listView2.SelectedItems[0].Index;
                    listView2.Items.Insert(index, lvi);	// 2、把选中的行前插入
                    mSelConnection.Items.Insert(index, ni);	// 2、添加元件数据对象
                }
                else
                {
                    listView2.Items.Add(lvi);										// 2、添加到末尾
                    mSelConnection.Items.Add(ni);
                }
                lvi.Tag = ni;
                UpdateToListViewII(lvi, ni);										// 3、更新到列表项

                for (int i = 0; i < listView2.Items.Count; i++)				// 4、自动更新序号
                {
                    listView2.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }
        }

        //[点击工具栏->通讯数据交换->编辑[S7<->S7]转换参数] - 编辑
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            if (listView2.SelectedItems.Count > 0)
            {
                if (listView2.SelectedItems[0].Tag is S7toS7Item)
                {
                    S7toS7Item ni = listView2.SelectedItems[0].Tag as S7toS7Item;
                    S7toS7Edit p = new S7toS7Edit(ni);
                    p.mIsS7Id = false;
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        ni.S7Id = 1;  // 1、第一行对象编号默认
                        UpdateToListViewII(listView2.SelectedItems[0], ni);
                    }
                    for (int i = 0; i < listView2.Items.Count; i++)
                    {
                        if ((mSelConnection.Items[i] as S7toS7Item).S7Id != (mSelConnection.Items[0] as S7toS7Item).S7Id)
                        {
                            listView2.Items[i].BackColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            listView2.Items[i].BackColor = System.Drawing.Color.White;
                        }
                    }
                }
                else if (listView2.SelectedItems[0].Tag is S7ModbusItem)
                {
                    S7ModbusItem pt = listView2.SelectedItems[0].Tag as S7ModbusItem;
                    S7NetModbusEdit p = new S7NetModbusEdit(pt);
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        UpdateToListViewII(listView2.SelectedItems[0], pt);
                    }
                    for (int i = 0; i < listView2.Items.Count; i++)
                    {
                        if ((mSelConnection.Items[i] as S7ModbusItem).S7Id != (mSelConnection.Items[0] as S7ModbusItem).S7Id)
                        {
                            listView2.Items[i].BackColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            listView2.Items[i].BackColor = System.Drawing.Color.White;
                        }
                    }
                }
            }
        }

        //[点击工具栏->通讯数据交换->编辑[S7<->S7]转换参数] - 删除
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            if (mSelConnection == null) return;

            if (listView2.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("确定删除要" + listView2.SelectedItems.Count.ToString() + "条映射项？", "确认信息", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Snapshot the selection before removing anything. Each removal changes
                    // SelectedItems, so indexing it live would skip every other selected row.
                    List<ListViewItem> selItem = new List<ListViewItem>();
                    for (int i = 0; i < listView2.SelectedItems.Count; i++)
                    {
                        selItem.Add(listView2.SelectedItems[i]);
                    }
                    for (int i = 0; i < selItem.Count; i++)
                    {
                        if (selItem[i].Tag is ClientItem)
                        {
                            mSelConnection.Items.Remove(selItem[i].Tag as ClientItem);
                            listView2.Items.Remove(selItem[i]);
                        }
                    }
                    for (int i = 0; i < listView2.Items.Count; i++)
                    {
                        listView2.Items[i].SubItems[0].Text = (i + 1).ToString();
                    }
                }
            }
        }

        //[点击工具栏->通讯数据交换->编辑[Q<->MB]客户机和服务器 - 编辑']
        private void editToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                if (treeView1.SelectedNode.Tag is S7TcpConnection)
                {
                    S7ConnectionEdit p = new S7ConnectionEdit();
                    p.Text = "编辑客户机";
                    p.mS7 = new S7TcpConnection();
                    p.mS7.CopyFrom(treeView1.SelectedNode.Tag as S7TcpConnection);
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        (treeView1.SelectedNode.Tag as S7TcpConnection).CopyFrom(p.mS7);
                        treeView1.SelectedNode.Text = "S7:" + p.mS7.IPToString();
                        p.mS7 = null;
                    }
                }
                else if (treeView1.SelectedNode.Tag is ModbusClientConnection)
                {
                    S7ConnectionEdit p = new S7ConnectionEdit();
                    p.Text = "编辑客户机";
                    p.mModbus = new ModbusClientConnection();
                    p.mConnectType = 1;
                    p.mModbus.CopyFrom(treeView1.SelectedNode.Tag as ModbusClientConnection);
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        (treeView1.SelectedNode.Tag as ModbusClientConnection).CopyFrom(p.mModbus);
                        treeView1.SelectedNode.Text = "Modbus:" + p.mModbus.IPToString();
                        p.mModbus = null;
                    }
                }
            }
        }

        //[点击工具栏->通讯数据交换->编辑[Q<->MB]客户机和服务器 - 删除]
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                if (treeView1.SelectedNode.Tag is ClientConnection)
                {
                    if (MessageBox.Show("确定删除该客户机?", "确认", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        mS7ConnectList.Remove(treeView1.SelectedNode.Tag as ClientConnection);
                        treeView1.Nodes.Remove(treeView1.SelectedNode);
                    }
                }
            }
        }

        /// <summary>
        /// 编辑双击客户机
        /// </summary>
        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                if (treeView1.SelectedNode.Tag is S7TcpConnection)
                {
                    S7ConnectionEdit p = new S7ConnectionEdit();
                    p.Text = "编辑客户机";
                    p.mS7 = new S7TcpConnection();
                    p.mS7.CopyFrom(treeView1.SelectedNode.Tag as S7TcpConnection);
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        (treeView1.SelectedNode.Tag as S7TcpConnection).CopyFrom(p.mS7);
                        treeView1.SelectedNode.Text = "S7:" + p.mS7.IPToString();
                        p.mS7 = null;
                    }
                }
                else if (treeView1.SelectedNode.Tag is ModbusClientConnection)
                {
                    S7ConnectionEdit p = new S7ConnectionEdit();
                    p.Text = "编辑客户机";
                    p.mModbus = new ModbusClientConnection();
                    p.mConnectType = 1;
                    p.mModbus.CopyFrom(treeView1.SelectedNode.Tag as ModbusClientConnection);
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        (treeView1.SelectedNode.Tag as ModbusClientConnection).CopyFrom(p.mModbus);
                        treeView1.SelectedNode.Text = "Modbus:" + p.mModbus.IPToString();
                        p.mModbus = null;
                    }
                }
            }
        }

        /// <summary>
        /// 通讯数据交换：编辑/更新客户机映射列表
        /// </summary>
        private void update_s7Connection_list()
        {
            // Cleared first, so a client with no items shows an empty list.
            listView2.Items.Clear();
            // The reference is the first row's S7Id. It is captured once at i == 0 and never
            // updated, so any row whose S7Id differs from row 1 is painted red.
            byte lastS7id = 0;
            if (mSelConnection != null)
            {
                // Items that are neither S7toS7Item nor S7ModbusItem get no row.
                for (int i = 0; i < mSelConnection.Items.Count; i++)
                {
                    if (mSelConnection.Items[i] is S7toS7Item)
                    {
                        S7toS7Item ni = mSelConnection.Items[i] as S7toS7Item;
                        if (i == 0) lastS7id = ni.S7Id;
                        ListViewItem lvi = new ListViewItem(new string[9]);
                        if (lastS7id != ni.S7Id)
                        {
                            lvi.BackColor = System.Drawing.Color.Red;
                        }
                        listView2.Items.Add(lvi);
                        lvi.Tag = ni;
                        UpdateToListViewII(lvi, ni);                    //更新列表项
                    }
                    else if (mSelConnection.Items[i] is S7ModbusItem)
                    {
                        S7ModbusItem ni = mSelConnection.Items[i] as S7ModbusItem;
                        if (i == 0) lastS7id = ni.S7Id;
                        ListViewItem lvi = new ListViewItem(new string[9]);
                        if (lastS7id != ni.S7Id)
                        {
                            lvi.BackColor = System.Drawing.Color.Red;
                        }
                        listView2.Items.Add(lvi);
                        lvi.Tag = ni;
                        UpdateToListViewII(lvi, ni);                    //更新列表项
                    }
                }
                // Row numbers are 1-based and always recomputed over the whole list, so inserts
                // and deletes never leave gaps.
                for (int i = 0; i < listView2.Items.Count; i++)     //自动更新序号
                {
                    listView2.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }
        }

        /// <summary>
        /// 选择客户机发生了变化
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                // Non-client nodes such as the root clear the selection and empty the mapping
                // list.
                if (treeView1.SelectedNode.Tag is ClientConnection)
                {
                    mSelConnection = treeView1.SelectedNode.Tag as ClientConnection;
                }
                else
                {
                    mSelConnection = null;
                }
            }
            else
            {
                mSelConnection = null;
            }

            if (mSelConnection != null)
            {
                update_s7Connection_list();	//编辑/更新客户机映射列表
            }
            else
            {
                listView2.Items.Clear();
            }
        }

        /// <summary>
        /// 通讯数据交换：更新客户机信息 - 添加'S7'节点
        /// </summary>
        private void update_s7Conn_Tree()
        {
            // Nodes[0] is the root; only its children are rebuilt from mS7ConnectList, in list
            // order.
            treeView1.Nodes[0].Nodes.Clear();
            for (int i = 0; i < mS7ConnectList.Count; i++)
            {
                if (mS7ConnectList[i] is S7TcpConnection)
                {
                    // The node text prefix follows the type: S7TcpConnection gives "S7:", every
                    // other connection gives "Modbus:".
                    TreeNode ni = new TreeNode("S7:" + mS7ConnectList[i].IPToString());
                    ni.Tag = mS7ConnectList[i];
                    treeView1.Nodes[0].Nodes.Add(ni);
                }
                else
                {
                    TreeNode ni = new TreeNode("Modbus:" + mS7ConnectList[i].IPToString());
                    ni.Tag = mS7ConnectList[i];
                    treeView1.Nodes[0].Nodes.Add(ni);
                }
            }
            // With no clients nothing is selected and mSelConnection is left as it was.
            if (mS7ConnectList.Count > 0)
            {
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                treeView1.ExpandAll();
                // mSelConnection is set directly, so it holds the first client after the rebuild
                // however the selection events run.
                mSelConnection = treeView1.Nodes[0].Nodes[0].Tag as ClientConnection;
            }
        }

        /// <summary>
        /// 通讯数据管理-常规modbus映射：编辑/更新modbus地址映射
        /// </summary>
        private void listView1_DoubleClick_1(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                if (listView1.SelectedItems[0].Tag is S7ModbusItem)
                {
                    S7ModbusItem pt = listView1.SelectedItems[0].Tag as S7ModbusItem;
                    S7NetModbusEdit p = new S7NetModbusEdit(pt);
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        UpdateToListView(listView1.SelectedItems[0], pt); //更新列表项
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            // Parallel indexing: listView1 row i must correspond to
                            // mS7ModbusList[i]. A row is red when its S7Id differs from entry 0's.
                            if (mS7ModbusList[i].S7Id != mS7ModbusList[0].S7Id)
                            {
                                listView1.Items[i].BackColor = System.Drawing.Color.Red;
                            }
                            else
                            {
                                listView1.Items[i].BackColor = System.Drawing.Color.White;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通讯数据交换->启用S7客户机
        /// </summary>
        private void cfg_State_Enable_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// S7的机架槽-s7的连接参数TSAP low Bytes以及High Bytes
        /// </summary>
        private void cfg_x1_local_tsap1_TextChanged(object sender, EventArgs e)
        {
            // This handler and cfg_x1_local_tsap1_II_TextChanged mirror each other. The inequality
            // check ends the exchange after one round: A sets B, B's handler sees equal text and
            // stops.
            if (cfg_x1_local_tsap1_II.Text != cfg_x1_local_tsap1.Text)
            {
                cfg_x1_local_tsap1_II.Text = cfg_x1_local_tsap1.Text;
            }
        }

        /// <summary>
        /// S7的机架槽-s7的连接参数TSAP low Bytes以及High Bytes
        /// </summary>
        private void cfg_x1_local_tsap2_TextChanged(object sender, EventArgs e)
        {
            if (cfg_x1_local_tsap2_II.Text != cfg_x1_local_tsap2.Text)
            {
                cfg_x1_local_tsap2_II.Text = cfg_x1_local_tsap2.Text;
            }
        }

        /// <summary>
        /// S7的机架槽-s7的连接参数TSAP low Bytes以及High Bytes
        /// </summary>
        private void cfg_x1_remote_tsap1_TextChanged(object sender, EventArgs e)
        {
            if (cfg_x1_remote_tsap1_II.Text != cfg_x1_remote_tsap1.Text)
            {
                cfg_x1_remote_tsap1_II.Text = cfg_x1_remote_tsap1.Text;
            }
        }

        /// <summary>
        /// S7的机架槽-s7的连接参数TSAP low Bytes以及High Bytes
        /// </summary>
        private void cfg_x1_remote_tsap2_TextChanged(object sender, EventArgs e)
        {
            if (cfg_x1_remote_tsap2_II.Text != cfg_x1_remote_tsap2.Text)
            {
                cfg_x1_remote_tsap2_II.Text = cfg_x1_remote_tsap2.Text;
            }
        }

        /// <summary>
        /// S7的机架槽-s7的通讯IP地址：如果A改变。则B改变
        /// </summary>
        private void cfg_x1_ip_TextChanged(object sender, EventArgs e)
        {
            // Paired with cfg_x1_ip_II_TextChanged. The check keeps the two handlers from setting
            // each other's text in an endless loop.
            if (cfg_x1_ip.Text != cfg_x1_ip_II.Text)
            {
                cfg_x1_ip_II.Text = cfg_x1_ip.Text;
            }
        }

        /// <summary>
        /// S7的机架槽-s7的通讯端口：如果A改变。则B改变
        /// </summary>
        private void cfg_x1_port_TextChanged(object sender, EventArgs e)
        {
            if (cfg_x1_port.Text != cfg_x1_port_II.Text)
            {
                cfg_x1_port_II.Text = cfg_x1_port.Text;
            }
        }

        /// <summary>
        /// S7的机架槽-s7的通讯IP地址：如果A改变。则B改变
        /// </summary>
        private void cfg_x1_ip_II_TextChanged(object sender, EventArgs e)
        {
            // Mirror of cfg_x1_ip_TextChanged. Only write when the text differs, so the echo
            // stops.
            if (cfg_x1_ip.Text != cfg_x1_ip_II.Text)
            {
                cfg_x1_ip.Text = cfg_x1_ip_II.Text;
            }
        }

        /// <summary>
        /// S7的机架槽-s7的通讯端口：如果A改变。则B改变
        /// </summary>
        private void cfg_x1_port_II_TextChanged(object sender, EventArgs e)
        {
            if (cfg_x1_port.Text != cfg_x1_port_II.Text)
            {
                cfg_x1_port.Text = cfg_x1_port_II.Text;
            }
        }

        /// <summary>
        /// S7的机架槽-s7的连接参数TSAP low Bytes以及High Bytes
        /// </summary>
        private void cfg_x1_local_tsap1_II_TextChanged(object sender, EventArgs e)
        {
            if (cfg_x1_local_tsap1_II.Text != cfg_x1_local_tsap1.Text)
            {
                cfg_x1_local_tsap1.Text = cfg_x1_local_tsap1_II.Text;
            }
        }

        /// <summary>
        /// S7的机架槽-s7的连接参数TSAP low Bytes以及High Bytes
        /// </summary>
        private void cfg_x1_local_tsap2_II_TextChanged(object sender, EventArgs e)
        {
            if (cfg_x1_local_tsap2_II.Text != cfg_x1_local_tsap2.Text)
            {
                cfg_x1_local_tsap2.Text = cfg_x1_local_tsap2_II.Text;
            }
        }

        /// <summary>
        /// S7的机架槽-s7的连接参数TSAP low Bytes以及High Bytes
        /// </summary>
        private void cfg_x1_remote_tsap1_II_TextChanged(object sender, EventArgs e)
        {
            if (cfg_x1_remote_tsap1_II.Text != cfg_x1_remote_tsap1.Text)
            {
                cfg_x1_remote_tsap1.Text = cfg_x1_remote_tsap1_II.Text;
            }
        }

        /// <summary>
        /// S7的机架槽-s7的连接参数TSAP low Bytes以及High Bytes
        /// </summary>
        private void cfg_x1_remote_tsap2_II_TextChanged(object sender, EventArgs e)
        {
            if (cfg_x1_remote_tsap2_II.Text != cfg_x1_remote_tsap2.Text)
            {
                cfg_x1_remote_tsap2.Text = cfg_x1_remote_tsap2_II.Text;
            }
        }

        /// <summary>
        /// listView2双击
        /// </summary>
        private void listView2_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row behaves exactly like the toolbar Edit button.
            button27_Click(sender, e);
        }

        /// <summary>
        /// 向输入的IP发送Ping检测命令
        /// </summary>
        private void button31_Click(object sender, EventArgs e)
        {
            // The IP text is passed as typed, without validation.
            PingCmd(dia_ping_ip.Text);
        }

        /// <summary>
        /// 向输入的IP和端口发送Telnet测试命令
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            ushort port;
            // TryParse rejects text, negative numbers and values above 65535. Zero is still
            // accepted.
            if (!ushort.TryParse(dia_telnet_port.Text, out port))
            {
                MessageBox.Show("端口格式错误");
                return;
            }
            // The telnet test uses the same IP box as the ping test.
            TelnetCmd(dia_ping_ip.Text, port);
        }

        /// <summary>
        /// 名称：cfg_client_ip
        /// </summary>
        private void cfg_client_ip_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 名称：cfg_client_port
        /// </summary>
        private void cfg_client_port_TextChanged(object sender, EventArgs e)
        {

        }

        private void cfg_client_local_tsap1_TextChanged(object sender, EventArgs e)
        {

        }

        private void cfg_client_local_tsap2_TextChanged(object sender, EventArgs e)
        {

        }

        private void cfg_client_remote_tsap1_TextChanged(object sender, EventArgs e)
        {

        }

        private void cfg_client_remote_tsap2_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 根据IP、端口和寄存器输入框中的内容向PLC发送测试命令
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            try
            {
                mPlcCmd = 0x01;
                byte[] mSerialNUm = new byte[4] { 0x00, 0x01, 0x03, 0x00 };

                // Convert.ToUInt16 throws on non-numeric text or values above 65535; the catch
                // below reports it.
                ushort mUdpPort = Convert.ToUInt16(dia_telnet_port.Text);

                mSerialNUm[0] = 0x00;
                mSerialNUm[1] = 0x01;
                mSerialNUm[2] = 0x03;
                mSerialNUm[3] = 0x00;
                int[] mPlcState = new int[2];
                // Non-numeric or out-of-range text throws here and is shown by the catch.
                mPlcState[1] = Convert.ToInt32(textS7RegNum.Text);
                // A register count of zero selects code 131; any other value selects 132.
                if (mPlcState[1] == 0)
                {
                    mPlcState[0] = 131;
                }
                else
                {
                    mPlcState[0] = 132;
                }
                PLC_Test_Cmd(dia_ping_ip.Text, mUdpPort, mSerialNUm, mPlcState);
            }
            catch (Exception err)
            {
                MessageBox.Show("输入参数错误:" + err.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer pattern: components is released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
