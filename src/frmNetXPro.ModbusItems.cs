/*
 * Keeps the Modbus map in two linked places: the mMapItems list and the rows of listViewMap, where
 * each row's Tag holds its item. The add, edit and delete handlers run the item edit dialog and
 * update both places, then call UpdateListOffset. That method recomputes every item's offset,
 * refreshes the offset column and sets the network checkboxes from the interface numbers in use.
 * While mDiacrisisComm is set, all three editing handlers return at once; the diagnose button
 * turns the flag on and off and, on stop, clears the diagnostic display.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace PriveLix
{
    public partial class frmNetXPro : MainBase
    {
        private void cfg_Gate_TextChanged(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// 当ListView Map项目发生变化时更新Offset
        /// </summary>
        private void UpdateListOffset()
        {
            //重新计算Offset

            ushort offsetIn = 0, offsetOut = 0;
            // Marks which interface numbers from 0 to 9 are used by at least one item; these marks
            // drive the checkboxes at the end.
            byte[] interarr = new byte[10];
            for (int i = 0; i < interarr.Length; i++)
            {
                interarr[i] = 0;
            }
            for (int i = 0; i < mMapItems.Count; i++)
            {
                // An mInter outside 0 to 9 is not marked, but the item still gets an offset.
                if (mMapItems[i].mInter < 10 && mMapItems[i].mInter >= 0)
                {
                    interarr[mMapItems[i].mInter] = 1; //used
                }

                // Offsets are counted separately for each direction. Items with direction 1 go on
                // offsetIn and all others on offsetOut. For example, items (dir 1, 4 bytes), (dir
                // 0, 2 bytes), (dir 1, 6 bytes) get offsets 0, 0 and 4. The ushort sums wrap after
                // 65535.
                if (mMapItems[i].GetDir() == 1)
                {
                    mMapItems[i].mOffset = offsetIn;
                    offsetIn += (ushort)(mMapItems[i].GetBytes());
                }
                else
                {
                    mMapItems[i].mOffset = offsetOut;
                    offsetOut += (ushort)(mMapItems[i].GetBytes());
                }
            }
            //Update ListView item
            for (int i = 0; i < listViewMap.Items.Count; i++)
            {
                // Rows whose Tag is not an item keep their old offset text.
                frmNetXProModbusItemEdit.NetXModbusItem item = listViewMap.Items[i].Tag
                    as frmNetXProModbusItemEdit.NetXModbusItem;
                if (item != null)
                {
                    listViewMap.Items[i].SubItems[1].Text = item.mOffset.ToString();
                }
            }
            //设置来自网络 状态
            for (int i = 2; i < 10; i++)
            {
                // Interface number i sets the box named checkBox(i-1), so 2 maps to checkBox1 and
                // 9 maps to checkBox8. Numbers 0 and 1 set no box. A missing control or one that
                // is not a CheckBox is skipped.
                CheckBox cb = groupBoxTcpSet.Controls["checkBox" + (i - 1).ToString()] as CheckBox;
                if (cb != null)
                {
                    if (interarr[i] == 1)
                    {
                        cb.Checked = true;
                    }
                    else
                    {
                        cb.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Fills columns 0 to 8 from the item. A new row gets ten cells, so column 9 is there for
        /// the diagnostic text cleared when diagnosis stops. Column 0 is the row count plus one at
        /// the time of the call.
        /// </summary>
        private System.Windows.Forms.ListViewItem CreateListViewItem(
            frmNetXProModbusItemEdit.NetXModbusItem item,
            System.Windows.Forms.ListViewItem lvi)
        {
            if (lvi == null)
            {
                lvi = new System.Windows.Forms.ListViewItem(new string[10]);
            }
            lvi.SubItems[0].Text = (listViewMap.Items.Count + 1).ToString();
            lvi.SubItems[1].Text = item.mOffset.ToString();
            // Direction 0 shows "<<", and any other value shows ">>".
            if (item.GetDir() == 0)
            {
                lvi.SubItems[2].Text = "<<";
            }
            else
            {
                lvi.SubItems[2].Text = ">>";
            }
            lvi.SubItems[3].Text = item.GetInterString();
            lvi.SubItems[4].Text = item.mSlaveId.ToString();
            lvi.SubItems[5].Text = item.GetFuncString();
            lvi.SubItems[6].Text = item.mAddr.ToString();
            lvi.SubItems[7].Text = item.mRegCount.ToString();
            lvi.SubItems[8].Text = item.GetTriggerString();

            return lvi;
        }

        /// <summary>
        /// ADD
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button12_Click_3(object sender, EventArgs e)
        {
            if (mDiacrisisComm)
            {
                return;
            }
            frmNetXProModbusItemEdit frm = new frmNetXProModbusItemEdit();
            // The dialog starts from the values Load brings in, and Save runs only after OK.
            frm.mItem.Load();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                System.Windows.Forms.ListViewItem lvi = CreateListViewItem(frm.mItem, null);
                listViewMap.Items.Add(lvi);
                frm.mItem.Save();
                //Append to list
                frmNetXProModbusItemEdit.NetXModbusItem _item = new frmNetXProModbusItemEdit.NetXModbusItem();
                _item.Copy(frm.mItem);
                mMapItems.Add(_item);
                lvi.Tag = _item;
                //update offset
                UpdateListOffset();
            }
        }
        /// <summary>
        /// Edit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button14_Click_2(object sender, EventArgs e)
        {
            if (mDiacrisisComm)
            {
                return;
            }
            frmNetXProModbusItemEdit.NetXModbusItem item = null;
            System.Windows.Forms.ListViewItem lvi = null;
            if (listViewMap.SelectedItems.Count > 0)
            {
                lvi = listViewMap.SelectedItems[0];
                item = lvi.Tag as frmNetXProModbusItemEdit.NetXModbusItem;
            }
            if (item != null)
            {
                frmNetXProModbusItemEdit frm = new frmNetXProModbusItemEdit();
                // The dialog works on a copy, so a cancel leaves the stored item unchanged.
                frm.mItem.Copy(item);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    CreateListViewItem(frm.mItem, lvi);

                    frm.mItem.Save();
                    // Copies into the same object that mMapItems holds, so the list entry changes
                    // in place with no search.
                    item.Copy(frm.mItem);
                    lvi.Tag = item;
                    //update offset
                    UpdateListOffset();
                }
            }
        }
        private void button13_Click_2(object sender, EventArgs e)
        {
            if (mDiacrisisComm)
            {
                return;
            }
            if (listViewMap.SelectedItems.Count > 0)
            {
                System.Windows.Forms.ListViewItem lvi = listViewMap.SelectedItems[0];
                frmNetXProModbusItemEdit.NetXModbusItem item = lvi.Tag as frmNetXProModbusItemEdit.NetXModbusItem;
                // Removes the row and its item together. The offset pass that follows moves later
                // items of the same direction down.
                listViewMap.Items.Remove(lvi);
                mMapItems.Remove(item);
                UpdateListOffset();
            }
        }


        #region 诊断

        private void button15_Click_2(object sender, EventArgs e)
        {
            
            // Pressing the same button starts or stops diagnosis, and its caption and colour show
            // the current state.
            if (!mDiacrisisComm)
            {
                button15.Text = "停止";
                button15.ForeColor = Color.Red;
                
                mDiacrisisComm = true;
            }
            else
            {
                button15.Text = "诊断";
                button15.ForeColor = Color.Black;
                mDiacrisisComm = false;
                // Stopping resets each row's colours, empties its column 9 text and clears every
                // connection LED.
                for (int i = 0; i < listViewMap.Items.Count; i++)
                {
                    listViewMap.Items[i].BackColor = Color.White;
                    listViewMap.Items[i].ForeColor = Color.Black;
                    listViewMap.Items[i].SubItems[9].Text = "";
                }
                for (int i = 0; i < mLedTcpConnect.Length; i++)
                {
                    mLedTcpConnect[i].BackColor = Color.Transparent;
                }
            }
        }
        #endregion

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
