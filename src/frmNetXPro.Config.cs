using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PriveLix;
using System.IO;

namespace PriveLix
{
    public partial class frmNetXPro : MainBase
    {
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (mWifiAps.Count > 0)
            {
                lock (mWifiAps)
                {
                    for (int q = 0; q < mWifiAps.Count; q++)
                    {
                        // Scan text is split into one block per access point at each blank line.
                        // Only blocks that start with "SSID:" and have at least 7 lines are
                        // parsed.
                        string[] aps = System.Text.RegularExpressions.Regex.Split(mWifiAps[q], "\r\n\r\n");
                        for (int i = 0; i < aps.Length; i++)
                        {
                            if (aps[i].Length > 0 && aps[i].StartsWith("SSID:"))
                            {

                                string[] lines = System.Text.RegularExpressions.Regex.Split(aps[i], "\r\n");
                                if (lines.Length >= 7)
                                {
                                    System.Windows.Forms.ListViewItem lvItem=null;
                                    bool valid = false;
                                    for (int j = 0; j < lines.Length; j++)
                                    {
                                        // A line is used only if it splits into exactly two parts.
                                        // A value that itself contains ':' produces more parts and
                                        // is ignored.
                                        string[] pairs = lines[j].Split(new char[] { ':' });
                                        if (pairs.Length == 2)
                                        {
                                            if (pairs[0] == "SSID")
                                            {
                                                if (valid)
                                                {
                                                    break;
                                                }
                                                lvItem = new ListViewItem(new string[] { pairs[1], null, null, null });
                                            }
                                            else if (pairs[0] == "Security")
                                            {
                                                if (lvItem != null)
                                                {
                                                    // Security codes 0..3 map to none, WEP, WPA and
                                                    // WPA2. Any other value shows as unknown.
                                                    if (pairs[1] == "0")
                                                    {
                                                        lvItem.SubItems[1].Text = "无";
                                                    }
                                                    else if (pairs[1] == "1")
                                                    {
                                                        lvItem.SubItems[1].Text = "WEP";
                                                    }
                                                    else if (pairs[1] == "2")
                                                    {
                                                        lvItem.SubItems[1].Text = "WPA";
                                                    }
                                                    else if (pairs[1] == "3")
                                                    {
                                                        lvItem.SubItems[1].Text = "WPA2";
                                                    }
                                                    else
                                                    {
                                                        lvItem.SubItems[1].Text = "未知";
                                                    }
                                                }
                                            }
                                            else if (pairs[0] == "RSSI" && lvItem != null)
                                            {
                                                // RSSI comes as a magnitude and gets the minus sign
                                                // here; "65" becomes "-65dbm".
                                                lvItem.SubItems[2].Text = "-" + pairs[1] + "dbm";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Cleared inside the same lock, so each scan batch is parsed once.
                    mWifiAps.Clear();
                }
            }

            // Queued messages are drained under mMessageLock, one line each, then the queue is
            // emptied.
            lock (mMessageLock)
            {
                foreach (var item in mMessage)
                {
                    this.textBox1.AppendText(item);
                    this.textBox1.AppendText("\r\n");
                }
                mMessage.Clear();
            }

            // CanFocus stands in for "this tab is showing", so diagnostics are polled only while
            // the page is visible.
            if (this.tabPage2.CanFocus)
            {
                GetDiacrisis();
            }
           

            if (this.tabPage4.CanFocus && mDiacrisisComm)
            {
                // The request starts at the first visible row so only on-screen rows are polled. A
                // negative index is clamped to 0.
                short start = 0;
                if (listViewMap.TopItem != null)
                {
                    start = (short)listViewMap.TopItem.Index;
                }
                if (start < 0)
                {
                    start = 0;
                }
                GetModbusS7Diacrisis(start, 0);

                if (mGetDiacrisisModbusS7New)
                {
                    mGetDiacrisisModbusS7New = false;

                    // The reply echoes its own start row as a little-endian UInt16 at 265..266.
                    // Rows are painted from that value, not from the requested start, so a scroll
                    // between request and reply still colors the rows the data belongs to.
                    UInt16 start1 = (UInt16)(mDiacrisisModbusS7Info[265 + 0] | (mDiacrisisModbusS7Info[265 + 1] << 8));

                    for (int i = start1; i < listViewMap.Items.Count && i < start1 + 20; i++)
                    {
                        int ii = i - start1;
                        // Each row is a 10-byte record from 267. Byte 0 is status (0 gray, 1
                        // green, anything else red) and bytes 1..4 are an Int32 value. For row
                        // offset 3, status is at 297 and the value at 298..301. Row 19, the last,
                        // ends at 461.
                        Byte Fail = mDiacrisisModbusS7Info[267 + (ii * 10)];
                        if (Fail == 0)
                        {
                            listViewMap.Items[i].BackColor = System.Drawing.Color.Gray;
                            listViewMap.Items[i].ForeColor = System.Drawing.Color.White;
                        }
                        else if (Fail == 1)
                        {
                            listViewMap.Items[i].BackColor = System.Drawing.Color.Green;
                            listViewMap.Items[i].ForeColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            listViewMap.Items[i].BackColor = System.Drawing.Color.Red;
                            listViewMap.Items[i].ForeColor = System.Drawing.Color.White;
                        }

                        Int32 value = BitConverter.ToInt32(mDiacrisisModbusS7Info, 268 + (ii * 10));
                        // The text is replaced only when it differs, so unchanged rows are not
                        // rewritten every 100 ms tick.
                        if (value.ToString() != listViewMap.Items[i].SubItems[9].Text)
                        {
                            listViewMap.Items[i].SubItems[9].Text = value.ToString();
                        }
                    }
                    for (int i = 0; i < mLedTcpConnect.Length; i++)
                    {
                        // One connection status byte per LED from 510, using the same 0/1/other
                        // color rule as the rows.
                        if (mDiacrisisModbusS7Info[510 + i] == 0)
                        {
                            mLedTcpConnect[i].BackColor = System.Drawing.Color.Gray;
                        }
                        else if (mDiacrisisModbusS7Info[510 + i] == 1)
                        {
                            mLedTcpConnect[i].BackColor = System.Drawing.Color.Green;
                        }
                        else
                        {
                            mLedTcpConnect[i].BackColor = System.Drawing.Color.Red;
                        }
                    }


                }
            }


            if (mTest != null)
            {
                if (mTest.mRun)
                {
                    // Combo index 0 selects function code 1 and index 1 selects function code 3.
                    // Any other index leaves mFC unchanged.
                    if (comboBox1.SelectedIndex == 0)
                    {
                        mTest.mFC = 1;
                    }
                    else if (comboBox1.SelectedIndex == 1)
                    {
                        mTest.mFC = 3;
                    }
                    textBox2.Enabled = false;

                    try
                    {
                        // A parse failure keeps the previous test values and does not stop the UI
                        // refresh below.
                        mTest.mStart = Convert.ToUInt16(textBox4.Text);
                        mTest.mCount = Convert.ToUInt16(textBox5.Text);
                        mTest.mAddr = Convert.ToByte(textBox3.Text);
                    }
                    catch
                    {
                    }

                    button9.Enabled = false;
                    button10.Enabled = true;
                    // Continue-send is offered only while the test runs and mStartSend is 0.
                    if (mTest.mStartSend > 0)
                    {
                        button11.Enabled = false;
                    }
                    else
                    {
                        button11.Enabled = true;
                    }
                }
                else
                {
                    button9.Enabled = true;
                    button10.Enabled = false;
                    textBox2.Enabled = true;
                    button11.Enabled = false;
                }
                // The count is capped at 110 and the text box is rewritten to show the cap.
                if (mTest.mCount > 110)
                {
                    mTest.mCount = 110;
                    textBox5.Text = mTest.mCount.ToString();
                }
                test_cutoff.Text = mTest.Cutoff.ToString() + "ms";
                test_sendcount.Text = mTest.SendCount.ToString();
                test_recvcount.Text = mTest.RecvCount.ToString();
                test_recvokcount.Text = mTest.RecvOkCount.ToString(); ;
                test_timeoutcount.Text = mTest.TimeroutTotalCnt .ToString();
                test_reconnectcount.Text = mTest.ReconnectCount.ToString();

                textBox6.Text = mTest.SendMessageStr;
                textBox7.Text = mTest.RecvMessageStr;
            }

            if (GetDiacrisisFlag){
                UpdateDiacrisisToUI(tabPage2);

                // The label is shown only when diagnostic byte 120 is exactly 1.
                if (mDiacrisisInfo[120] == 1)
                {
                    dia_pn_protol.Visible = true;
                }
                else
                {
                    dia_pn_protol.Visible = false;
                }

                dia_x1_param.Text = ComSettingFormat(mDiacrisisInfo, 30);
                // The X2 settings are formatted from offset 37, and X1 from 30.
                dia_x2_param.Text = ComSettingFormat(mDiacrisisInfo, 35+2);

                // Uptime in seconds is split into days, hours, minutes and seconds. Leading zero
                // units are dropped, but once a larger unit is shown every smaller one is shown:
                // 90061 gives 1天1小时1分钟1秒, 3601 gives 1小时0分钟1秒, and 0 gives 0秒.
                UInt32 runtime = BitConverter.ToUInt32(this.mDiacrisisInfo, 96);
                Int32 day = (Int32)(runtime / 86400);
                UInt32 runtime2 = runtime % 86400;
                Int32 hour = (Int32)(runtime2 / 3600);
                Int32 runtime3 = (Int32)(runtime2 % 3600);
                Int32 min = (Int32)runtime3 / 60;
                Int32 sec = runtime3 % 60;
                Boolean empty = true;
                String str = "";
                if ((empty && day != 0) || (!empty))
                {
                    str += day + "天";
                    empty = false;
                }
                if ((empty && hour != 0) || (!empty))
                {
                    str += hour + "小时";
                    empty = false;
                }
                if ((empty && min != 0) || (!empty))
                {
                    str += min + "分钟";
                    empty = false;
                }
                str += sec + "秒";
                dia_runtime.Text = str;

            }
                

                // Maps the connection state to the status bar text. Any other state leaves the
                // last text in place.
                if (mDeviceStatus == DeviceStatus.Close)
            {
                toolStripStatusLabel2.Text = "关闭";
            }
            else if (mDeviceStatus == DeviceStatus.Open)
            {
                toolStripStatusLabel2.Text = "已打开";
            }
            else if (mDeviceStatus == DeviceStatus.Opening)
            {
                toolStripStatusLabel2.Text = "正在打开";
            }

            // General info is enabled only after it has been read. Device details are refreshed
            // only when DeviceInfoFlag is set and parsing returns a value.
            if (!IsReadGernal)
            {
                groupBox1.Enabled = false;
            }
            else
            {
                groupBox1.Enabled = true;

                if (DeviceInfoFlag)
                {
                    devinfo = DeviceInfo.ParseFromArray(mDeviceInfo);
                    if (devinfo != null)
                    {
                        labelSN.Text = devinfo.SerialNumber;
                        labelIP.Text = devinfo.IP_ADDRESS;
                        labelGate.Text = devinfo.GATEWAY_ADDRESS;
                        labelMac.Text = devinfo.mMACAddr;
                        labelType.Text =  devinfo.DeviceTypeName;
                        labelVersion.Text = devinfo.VersionString;
                        labelName.Text = devinfo.DeviceName;
                        labelMark.Text = devinfo.NETMASK_ADDRESS;
                        textBox2.Text = devinfo.IP_ADDRESS;
                        this.Text = mHeader+"["+ devinfo.DeviceName + "] - "+devinfo.IP_ADDRESS;
                    }
                }
            }


            if (WriteConfigFlag)
            {
                if (devinfo != null)
                {
                }
            }

            // Config tabs stay disabled until a config has been read. The UI is rebuilt only when
            // ReadConfigFlag is set.
            if (!IsReadConfig)
            {
                tabControl1.Enabled = false;
            }
            else
            {
                tabControl1.Enabled = true;
                if (ReadConfigFlag)
                {
                    try
                    {
                        UpdateConfigToUI(tabControl1);
                        this.mMapItems.Clear();
                        // Settings fill the first 512 bytes. Map items follow from 512 up to the
                        // read length, and anything shorter produces no items.
                        if (mConfigBytesReadLen > 512)
                        {
                            int start = 512;

                            // FromArray returns the offset after the last item. Any difference
                            // from the read length means the data did not end on an item boundary.
                            start = frmNetXProModbusItemEdit.NetXModbusItem.FromArray(mConfigBytes, start, mConfigBytesReadLen, ref mMapItems);

                            if (this.mConfigBytesReadLen != start)
                            {
                                this.SendMessage("配置文件长度异常");
                            }
                        }
                        listViewMap.Items.Clear();
                        for (int i = 0; i < mMapItems.Count; i++)
                        {
                            var li = CreateListViewItem(mMapItems[i], null);
                            // Each row's Tag holds its map item so edits can reach the item from
                            // the row.
                            li.Tag = this.mMapItems[i];
                            this.listViewMap.Items.Add(li);
                        }
                        UpdateListOffset();
                    }
                    catch
                    {
                        this.SendMessage("参数解析错误，建议恢复出厂设置");
                    }
                    try
                    {
                        if (this.mReadMapConfigCompleted)
                        {
                          
                        }
                    }
                    catch {
                        this.SendMessage("参数解析错误，建议恢复出厂设置");
                    }
                }
            }
        }

        void updateConfiglist()
        {
        }
        void updatelist()
        {
        }
        /// <summary>
        /// Renders the S7 range that a map item covers. Combinations not handled below return
        /// "未识别".
        /// </summary>
        string S7ToReg(s7mapitem item)
        {

            bool eb = item.oddByte;
            switch (item.reg)
            {
                case s7Reg.S7_DB:
                    if (item.parent.reg == modbusReg.Mdb_D)
                    {
                        // Word mapping: each Modbus register takes two bytes, and oddByte drops
                        // the last one. With addr 10 and count 3 this gives DBB10-15, or DBB10-14
                        // with oddByte.
                        return String.Format("DB{0}.DBB{1}-{2}", item.regnum, item.addr, item.addr + (item.modbusregcount * 2) - 1 - (eb ? 1 : 0));
                    }
                    else if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            // A bit number above 8 prints no bit suffix.
                            return String.Format("DB{0}.DBB{1}{2}", item.regnum, item.addr, item.bit > 8 ? ("") : ("." + item.bit));
                        }
                        else
                        {
                            // Bit mapping: the end bit is addr*8 + bit + count - 1, split into
                            // byte and bit. With addr 2, bit 6 and count 4: 25, giving "2.6-3.1".
                            return String.Format("DB{0}.DBB{1}{2}-{3}.{4}", item.regnum, item.addr, item.bit > 8 ? ("") : ("." + item.bit), (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                        }
                    }
                    break;
                case s7Reg.S7_MB:
                    if (item.parent.reg == modbusReg.Mdb_D)
                    {
                        return String.Format("MB{0}-{1}", item.addr, item.addr + (item.modbusregcount * 2) - 1 - (eb ? 1 : 0));
                    }
                    else if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            return String.Format("MB{0}{1}", item.addr, item.bit > 8 ? ("") : ("." + item.bit));
                        }
                        else
                        {
                            return String.Format("MB{0}{1}-{2}.{3}", item.addr, item.bit > 8 ? ("") : ("." + item.bit), (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                        }
                    }
                    break;
                case s7Reg.S7_I:
                    // Inputs and outputs are rendered only for M (bit) mappings. D mappings fall
                    // through to "未识别".
                    if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            return String.Format("I{0}{1}", item.addr, item.bit > 8 ? ("") : ("." + item.bit));
                        }
                        else
                        {
                            return String.Format("I{0}{1}-{2}.{3}", item.addr, item.bit > 8 ? ("") : ("." + item.bit), (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                        }
                    }
                    break;

                case s7Reg.S7_Q:
                    if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            return String.Format("Q{0}{1}", item.addr, item.bit > 8 ? ("") : ("." + item.bit));
                        }
                        else
                        {
                            return String.Format("Q{0}{1}-{2}.{3}", item.addr, item.bit > 8 ? ("") : ("." + item.bit), (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                        }
                    }

                    break;
            }
            return "未识别";
        }
        string ModbusToReg(modbusReg reg)
        {
            // Labels carry the Modbus function code used for each area: 03 for D registers, 01 for
            // M bits.
            switch (reg)
            {
                case modbusReg.Mdb_D:
                    return "D[03]";
                  
                case modbusReg.Mdb_M:
                    return "M[01]";
              
            }
            return ("未知");
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Reading from the device is refused while a Wi-Fi scan is running.
            if (this.IsScanWifi)
            {
                MessageBox.Show("正在扫描热点，请稍候再试");
                return;
            }
            GetGeranlInfo();

        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (this.IsScanWifi)
            {
                MessageBox.Show("正在扫描热点，请稍候再试");
                return;
            }
            GetGonfig();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DownloadFireward pgs = new DownloadFireward();
            pgs.mIPAddress = this.mIPAddress;
            pgs.Show();
        }

        /// <summary>
        /// Builds the download image: settings in bytes 0..511, then map items from 512. Returns
        /// false without changing the device when there are more than 1000 items or serialization
        /// throws.
        /// </summary>
        private bool SaveConfigToArray()
        {
            if (mMapItems.Count > 1000)
            {
                MessageBox.Show("配置数量超过1000");
                return false;
            }
            try
            {
                
                UpdateConfigToArray(this.tabControl1);
                this.mConfigBytesLen = 512;

                // Written after UpdateConfigToArray, so bytes 508..511 hold the marker and length
                // whatever the settings put there.
                mConfigBytes[508] = 0xDC;
                mConfigBytes[509] = 0xCD;

                mConfigBytes[510] = 0;
                mConfigBytes[511] = 0;

                // ToArray returns the end offset, which is the total image length.
                mConfigBytesLen = frmNetXProModbusItemEdit.NetXModbusItem.ToArray(mConfigBytes, 512,mMapItems);

                // The length is stored little-endian in bytes 510..511; 1300 (0x0514) gives 0x14,
                // 0x05. Only the low 16 bits are kept.
                mConfigBytes[510] = (Byte)(mConfigBytesLen );
                mConfigBytes[511] = (Byte)(mConfigBytesLen >> 8);

            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
                return false;
            }

            try
            {
                // The last four bytes of the whole buffer are set to 0xCE regardless of how much
                // of it the items used.
                mConfigBytes[mConfigBytes.Length - 1] = (Byte)((int)0xCE);
                mConfigBytes[mConfigBytes.Length - 2] = (Byte)((int)0xCE);
                mConfigBytes[mConfigBytes.Length - 3] = (Byte)((int)0xCE);
                mConfigBytes[mConfigBytes.Length - 4] =(Byte)((int)0xCE);
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
                return false;
            }


            return true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The confirmation is shown only after the image has been built, so a failed build
            // never asks to download.
            if (SaveConfigToArray())
            {
                if (MessageBox.Show("确定要下载配置?", "下载配置确认", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.WriteConfig();
                }
              
            }
           
        }

        void ModbusItemToView(System.Windows.Forms.ListViewItem item, ModbusItem mitem)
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
        /// Reads up to 32 slots of 8 bytes: [0]=0x5A marker, [1]=code, [2..3]=addr LE, [4..5]=count
        /// LE, [6]=bits, [7]=slave. Reading stops at the first slot without the marker. Slot 5, for
        /// example, is bytes 40..47. The buffer must hold 256 bytes.
        /// </summary>
        void ToModbusItems(Byte[] buffer,List<ModbusItem> modbusitems)
        {
            
            modbusitems.Clear();
            for (int i = 0; i < 32; i++)
            {
                if (buffer[i * 8] != 0x5a)
                {
                    break;
                }
                ModbusItem modbusItem = new ModbusItem();
                modbusItem.code = buffer[(i * 8) + 1];
                modbusItem.addr = (UInt16)(buffer[(i * 8) + 2] | buffer[(i * 8) + 3] << 8);
                modbusItem.count = (UInt16)(buffer[(i * 8) + 4] | buffer[(i * 8) + 5] << 8);;
                modbusItem.bits = buffer[(i * 8) + 6];
                modbusItem.salve = buffer[(i * 8) + 7];
                modbusitems.Add(modbusItem);
            }
        }

        /// <summary>
        /// Writes the same 32-slot layout. Items beyond 32 are not written.
        /// </summary>
        void ToModbusBuffer(Byte[] buffer, List<ModbusItem> modbusitems)
        {
            for (int i = 0; i < 32; i++)
            {
                if(i < modbusitems.Count)
                {
                buffer[(i * 8)  ] = 0x5a;
                buffer[(i * 8) + 1] = modbusitems[i].code;
                buffer[(i * 8) + 2] = (byte)(modbusitems[i].addr);
                buffer[(i * 8) + 3] = (byte)(modbusitems[i].addr>>8);
                buffer[(i * 8) + 4] = (byte)(modbusitems[i].count);
                buffer[(i * 8) + 5] = (byte)(modbusitems[i].count >> 8);
                    // Function codes 3 and 4 get 16 bits and all others get 1. This is also stored
                    // back into the caller's item.
                    if (modbusitems[i].code == 0x04 || modbusitems[i].code == 0x03)
                    {
                        modbusitems[i].bits = 16;
                    }
                    else
                    {
                        modbusitems[i].bits = 1;
                    }
                    buffer[(i * 8) + 6] = modbusitems[i].bits;
                    buffer[(i * 8) + 7] = modbusitems[i].salve;
                }
                else
                {
                    // An unused slot gets only its first byte set to 0xFF. Its other bytes keep
                    // their old content, which the reader ignores because the marker is missing.
                    buffer[(i * 8) + 0] = 0xff;
                }
            }
        }
        private void button4_Click(object sender, EventArgs e)
        {
            textBox1.Clear();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要重启模块?", "重启确认", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                this.Reset();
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
                mTest.mIPAddress = textBox2.Text;
                mTest.mStart = Convert.ToUInt16(textBox4.Text);
                mTest.mCount = Convert.ToUInt16(textBox5.Text);
                mTest.mAddr = Convert.ToByte(textBox3.Text);
                if (mTest.mCount > 110)
                {
                    mTest.mCount = 110;
                    textBox5.Text = mTest.mCount.ToString();
                }
                mTest.Start();

            }
            catch {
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
        /// Writes &lt;b_r&gt;&lt;modbus&gt;&lt;map reg addr&gt;&lt;item
        /// type&gt;addr&lt;/item&gt;...&lt;/map&gt;&lt;/modbus&gt;&lt;/b_r&gt; to the file already
        /// chosen in saveFileDialog1.
        /// </summary>
        void ExportFile(List<brmodbusmapitem> mdblist)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", ""));
            System.Xml.XmlElement root = xmlDoc.CreateElement("b_r");
            System.Xml.XmlElement modbus = xmlDoc.CreateElement("modbus");
            xmlDoc.AppendChild(root);
            root.AppendChild(modbus);

            if (mdblist.Count > 0)
            {
                for (int i = 0; i < mdblist.Count; i++)
                {
                    System.Xml.XmlElement item = xmlDoc.CreateElement("map");
                    
                    System.Xml.XmlAttribute attrName = xmlDoc.CreateAttribute("reg");
                    if (mdblist[i].reg == modbusReg.Mdb_D)
                    {
                        attrName.Value = "D";
                    }
                    else if (mdblist[i].reg == modbusReg.Mdb_M)
                    {
                        attrName.Value = "M";
                    }
                    item.Attributes.Append(attrName);

                    attrName = xmlDoc.CreateAttribute("addr");
                    attrName.Value = mdblist[i].addr.ToString();
 
                    item.Attributes.Append(attrName);

                    for (int j = 0; j < mdblist[i].brmap.Count; j++)
                    {
                        brmapitem tmp = mdblist[i].brmap[j];
                        System.Xml.XmlElement item1 = xmlDoc.CreateElement("item");
                        System.Xml.XmlAttribute attrName1 = xmlDoc.CreateAttribute("type");
                        // The type is written as 2 hex digits and the address as 6: type 26 is
                        // "1A" and address 4096 is "001000".
                        attrName1.Value = tmp.type.ToString("X2");
                        item1.InnerText = tmp.addr.ToString("X6");
                      
                        item1.Attributes.Append(attrName1);
                        item.AppendChild(item1);
                    }
                    modbus.AppendChild(item);
                }
            }

            xmlDoc.Save(this.saveFileDialog1.FileName);
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
          


        }

        private void button15_Click(object sender, EventArgs e)
        {
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // States 1 and 2 mean a sync is already running, so a second request is ignored.
            if (cmd_read_tag_read > 0 && cmd_read_tag_read <= 2)
            {
                return;
            }
            if (MessageBox.Show("确定开始同步标签", "确认", System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            cmd_read_tag_read = 1;
        }

        private void button17_Click(object sender, EventArgs e)
        {

        }

        private void button14_Click(object sender, EventArgs e)
        {
            // Debug mode cannot be toggled while tag sync is active. The message asks for a module
            // restart to leave sync mode.
            if (cmd_read_tag_read > 0)
            {
                MessageBox.Show("必须先重启模块，退出同步标签模式");
                return;
            }

            if (tagDebug == false)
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
            if (SaveConfigToArray())
            {
                saveFileDialog1.Filter = "配置文件|*.excfg";
                // Default name is the type name plus the minute-resolution time, so saves in
                // different minutes do not collide.
                saveFileDialog1.FileName = this.devinfo.DeviceTypeName + DateTime.Now.ToString("yyyyMMddHHmm");
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string ss = this.saveFileDialog1.FileName;

                    FileStream fs = null;

                    try
                    {
                        fs = System.IO.File.OpenWrite(ss);
                        // OpenWrite does not truncate an existing file, so the length is reset to
                        // drop any longer old content.
                        fs.SetLength(0);
                        // 8-byte header: device type as two bytes parsed from its first four hex
                        // characters ("1A2B" gives 0x1A, 0x2B), then 0xCE 0xCE and four 0xCC. The
                        // whole config buffer follows.
                        Byte[] buffer = new Byte[8];                    
                        buffer[0] = Convert.ToByte(this.devinfo.mDeviceType.Substring(0, 2), 16);
                        buffer[1] = Convert.ToByte(this.devinfo.mDeviceType.Substring(2, 2), 16);
                        buffer[2] = 0xCE;
                        buffer[3] = 0xCE;

                        buffer[4] = 0xCC;
                        buffer[5] = 0xCC;
                        buffer[6] = 0xCC;
                        buffer[7] = 0xCC;
                        fs.Write(buffer, 0, 8);
                        fs.Write(mConfigBytes, 0, mConfigBytes.Length);
                        this.SendMessage("保存配置成功");
                    }
                    catch (Exception msg)
                    {
                        MessageBox.Show("保存文件失败:" + msg.Message);
                    }
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }
                }

            }

           
        }

        private void button21_Click(object sender, EventArgs e)
        {

            openFileDialog1.Filter = "配置文件|*.excfg";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string ss = this.openFileDialog1.FileName;

                if (System.IO.File.Exists(ss))
                {
                    FileStream fs = null;
                    try
                    {

                        fs = System.IO.File.OpenRead(ss);
                        Byte[] pd = new Byte[8];
                        if (fs.Read(pd, 0, 8) == 8)
                        {
                            // Only the two type bytes are checked. They are rebuilt as four
                            // uppercase hex digits and compared to mDeviceType as strings.
                            if (((pd[0] << 8) | pd[1]).ToString("X4") == devinfo.mDeviceType)
                            {
                                // The body must fill the whole config buffer. On a short read,
                                // mConfigBytes already holds the bytes that were read.
                                if (fs.Read(this.mConfigBytes, 0, mConfigBytes.Length) != mConfigBytes.Length)
                                {
                                    MessageBox.Show("打开配置文件异常");
                                }
                                else
                                {
                                    // Marks the buffer as newly loaded. The device is not written
                                    // here.
                                    mConfigBytesNew = true;
                                    this.SendMessage("导入配置成功");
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

        private void cfg_map_enable1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cfg_map_enable2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cfg_map_enable3_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cfg_map_enable4_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cfg_map_enable5_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cfg_map_enable6_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cfg_map_enable7_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cfg_map_enable8_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void button12_Click_1(object sender, EventArgs e)
        {
   
            ScanWifi();
        }

        private void listView1_DoubleClick_1(object sender, EventArgs e)
        {

        }

        private void button15_Click_1(object sender, EventArgs e)
        {

        }

        private void button16_Click_1(object sender, EventArgs e)
        {

        }

      

        private void UpdatePointList(int index,ListViewItem lvi, ModbusMqttItem item)
        {

       
                // Column 0 shows the 1-based position.
                lvi.SubItems[0].Text = (index+1).ToString();
                lvi.SubItems[1].Text = item.tag;
                lvi.SubItems[2].Text = item.stnid.ToString();
                lvi.SubItems[3].Text = item.GetRegStr();
                lvi.SubItems[4].Text = item.getDataType();
                lvi.Tag = item;

        }
     

        private void button13_Click_1(object sender, EventArgs e)
        {

        }

        private void button12_Click_2(object sender, EventArgs e)
        {

        }

        private void button18_Click(object sender, EventArgs e)
        {

        }

        private void button7_Click_1(object sender, EventArgs e)
        {
            DiacrisisReset();
        }

        private void label100_Click(object sender, EventArgs e)
        {

        }

        private void cfg_IP_TextChanged(object sender, EventArgs e)
        {

        }

        private void cfg_Mask_TextChanged(object sender, EventArgs e)
        {

        }

        private void label99_Click(object sender, EventArgs e)
        {

        }

        private void label41_Click(object sender, EventArgs e)
        {

        }

        private void button17_Click_1(object sender, EventArgs e)
        {
            frmModbusMqttItemSet uart = new frmModbusMqttItemSet();
            ModbusMqttItem arc = new ModbusMqttItem();
            uart.modbusMqttItem.Copy(arc);
            string[] ss = new string[5];
            // The dialog edits its own item, and the result is copied into arc only when the
            // dialog returns OK.
            if (uart.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                arc.Copy(uart.modbusMqttItem);
                ListViewItem lvi = new ListViewItem(ss);
                lvi.Tag = arc;
                int index = 0;
                UpdatePointList(index, lvi, arc);
            }
        }
        private void button14_Click_1(object sender, EventArgs e)
        {
            frmModbusMqttItemSet uart = new frmModbusMqttItemSet();
            ModbusMqttItem arc = new ModbusMqttItem();
            uart.modbusMqttItem.Copy(arc);
            string[] ss = new string[5];
            if (uart.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                arc.Copy(uart.modbusMqttItem);
                ListViewItem lvi = new ListViewItem(ss);
                lvi.Tag = arc;
                int index = 0;
                UpdatePointList(index, lvi, arc);
            }
        }

       
    }

}
