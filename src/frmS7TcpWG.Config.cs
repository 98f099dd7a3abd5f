/*
 * The main form's polling timer keeps the UI in step with state filled elsewhere: scanned Wi‑Fi
 * hotspot text, queued log messages, diagnostics and device-info byte arrays, the read-back
 * configuration, and a Modbus test runner. Shared lists are read and cleared under locks, so each
 * batch is shown once. The methods below pack and unpack fixed 8-byte binary records: Modbus map
 * blocks tagged 0xce/0xa0 and Modbus item tables tagged 0x5a. They also format S7 and Modbus
 * address text and build the config image that is sent to the device. Button handlers either start
 * those reads and writes or drive the test runner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Text.RegularExpressions;
namespace PriveLix
{
    public partial class frmS7TcpWG :MainBaseEx
    {
        /// <summary>
        /// Runs on every timer tick on the UI thread. It flags new data by sections: scan button
        /// text, hotspot list, log text, the Modbus test panel, diagnostics labels, device status
        /// and info, and the configuration lists. The sections are independent, so one set of flags
        /// does not block another.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The text is only assigned when it differs, so the button is not redrawn on every
            // tick while the scan state is unchanged.
            if(IsScanWifi)
            {
                if (btnScan.Text != "扫描中")
                {
                    btnScan.Text = "扫描中";
                }
            }
            else
            {
                if (btnScan.Text != "扫描")
                {
                    btnScan.Text = "扫描";
                }
            }

            if (mWifiAps.Count > 0)
            {
                // mWifiAps is shared with the code that collects scan results. Holding its lock
                // while parsing and clearing stops entries from being added between the read and
                // the Clear() below.
                lock (mWifiAps)
                {
                    for (int i = 0; i < mWifiAps.Count; i++)
                    {
                        // Each queued string can hold several hotspot records separated by a blank
                        // line. Each record is a list of "Key:Value" lines.
                        string[] aps = Regex.Split(mWifiAps[i], "\r\n\r\n");
                        for (int k = 0; k < aps.Length; k++)
                        {
                            if (aps[k].Length > 0)
                            {
                                // Only records whose first line is SSID are parsed. Any other
                                // block in the string is ignored.
                                if (aps[k].StartsWith("SSID:"))
                                {
                                    string[] items = Regex.Split(aps[k], "\r\n");
                                    // A record with fewer than seven lines is skipped without
                                    // building a row.
                                    if (items.Length >= 7)
                                    {
                                        ListViewItem lvi = null;
                                        bool exists = false;
                                        string ssid = "";
                                        string mac = "";
                                        for (int m = 0; m < items.Length; m++)
                                        {
                                            // Splitting on ':' breaks a MAC value into pieces. For
                                            // example, "MAC:AA:BB:CC:DD:EE:FF" gives
                                            // ["MAC","AA",...,"FF"], and the loop below joins
                                            // pieces 1.. back together with ':'.
                                            string[] sub = items[m].Split(new char[] { ':' });
                                            if (sub.Length >= 2)
                                            {
                                                // The SSID is only kept here. It goes into a row
                                                // when the MAC line arrives, so SSID must come
                                                // before MAC in the record to appear in the list.
                                                if (sub[0] == "SSID")
                                                {
                                                    ssid = sub[1];
                                                }
                                                else if (sub[0] == "MAC")
                                                {
                                                    for (int u = 1; u < sub.Length; u++)
                                                    {
                                                        if (u > 1)
                                                        {
                                                            mac = mac + ":";
                                                        }
                                                        mac = mac + sub[u];
                                                    }
                                                    // Column 4 holds the MAC, and the MAC is the
                                                    // duplicate key. A hotspot already listed is not
                                                    // added again, and its Security and RSSI cells are
                                                    // not refreshed.
                                                    for (int j = 0; j < listView1.Items.Count; j++)
                                                    {
                                                        if (listView1.Items[j].SubItems[4].Text == mac)
                                                        {
                                                            exists = true;
                                                            break;
                                                        }
                                                    }
                                                    if (exists)
                                                    {
                                                        // Stops reading this record's remaining lines once
                                                        // the MAC is already listed, so no second row is
                                                        // made.
                                                        break;
                                                    }
                                                    // Row columns are: 0 SSID, 1 security, 2 signal, 3
                                                    // CNN value, 4 MAC. Columns 1–3 are filled by the
                                                    // lines that follow the MAC line.
                                                    lvi = new ListViewItem(new string[] { ssid, null, null, null, mac });

                                                    this.listView1.Items.Add(lvi);
                                                }
                                                else if (sub[0] == "CNN")
                                                {
                                                    lvi.SubItems[3].Text = sub[1];
                                                }
                                                else if (sub[0] == "Security")
                                                {
                                                    if (lvi != null)
                                                    {
                                                        // Maps the numeric security code to a label: 0 none,
                                                        // 1 WEP, 2 WPA, 3 WPA2. Any other value shows as
                                                        // unknown.
                                                        if (sub[1] == "0")
                                                        {
                                                            lvi.SubItems[1].Text = "无";
                                                        }
                                                        else if (sub[1] == "1")
                                                        {
                                                            lvi.SubItems[1].Text = "WEP";
                                                        }
                                                        else if (sub[1] == "2")
                                                        {
                                                            lvi.SubItems[1].Text = "WPA";
                                                        }
                                                        else if (sub[1] == "3")
                                                        {
                                                            lvi.SubItems[1].Text = "WPA2";
                                                        }
                                                        else
                                                        {
                                                            lvi.SubItems[1].Text = "未知";
                                                        }
                                                    }
                                                }
                                                else if (sub[0] == "RSSI")
                                                {
                                                    if (lvi != null)
                                                    {
                                                        // The device reports signal strength without its
                                                        // sign. For example, "RSSI:65" is shown as "-65dbm".
                                                        lvi.SubItems[2].Text = "-" + sub[1] + "dbm";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Clears the queue only after all entries are parsed, so each scan result is
                    // inserted once.
                    mWifiAps.Clear();
                }
            }
            // Log lines queued under mMessageLock are moved into textBox1 one line each. The queue
            // is then emptied inside the same lock, so no message is lost or shown twice.
            lock (this.mMessageLock)
            {
                foreach (string message in mMessage)
                {
                    textBox1.AppendText(message);
                    textBox1.AppendText("\r\n");
                }
                mMessage.Clear();
            }
            if (tagDebug)
            {
                if (cmd_read_tag_read == 0)
                {
                    if (mGetDiacrisisModbusS7New)
                    {
                        // Unpacks 1024 one-bit states, least significant bit first, from bytes
                        // 9..136 of the S7 diagnostics buffer. For example, state 10 is bit 2 of
                        // byte 10.
                        byte[] states = new byte[1024];
                        for(int i=0;i< states.Length;i++)
                        {
                            if ((mDiacrisisModbusS7Info[9 + i / 8] & (1 << (i % 8))) == 0)
                            {
                                states[i] = 0;
                            }
                            else
                            {
                                states[i] = 1;
                            }
                        }
                        byte r1 = mDiacrisisModbusS7Info[265];
                        byte r2 = mDiacrisisModbusS7Info[266];
                        byte d0 = mDiacrisisModbusS7Info[505];
                        byte d1 = mDiacrisisModbusS7Info[506];
                        byte d2 = mDiacrisisModbusS7Info[507];
                        byte d3 = mDiacrisisModbusS7Info[508];
                        byte d4 = mDiacrisisModbusS7Info[509];
                        byte d5 = mDiacrisisModbusS7Info[510];
                        byte d6 = mDiacrisisModbusS7Info[511];
                        byte d7 = mDiacrisisModbusS7Info[512];
                        byte d8 = mDiacrisisModbusS7Info[513];
                        byte d9 = mDiacrisisModbusS7Info[514];
                        byte d10 = mDiacrisisModbusS7Info[515];
                        byte d11 = mDiacrisisModbusS7Info[516];
                        byte d12 = mDiacrisisModbusS7Info[517];
                        byte d13 = mDiacrisisModbusS7Info[518];
                        byte d14 = mDiacrisisModbusS7Info[519];
                        byte d15 = mDiacrisisModbusS7Info[520];
                    }
                }
            }

            // Diagnostics are requested on every tick while the diagnostics tab can take focus.
            if (tabPage2.CanFocus)
            {
                GetDiacrisis();
            }
            // Syncs the Modbus test panel with the runner. While it runs, the function code,
            // start, count and station address are re-read from the controls, and the IP box and
            // start button are locked.
            if (mTest != null)
            {
                if (mTest.mRun)
                {
                    if (comboBox1.SelectedIndex == 0)
                    {
                        mTest.mFC = 1;
                    }
                    else if (comboBox1.SelectedIndex == 1)
                    {
                        mTest.mFC = 3;
                    }
                    textBox2.Enabled = false;
                    // Parse errors from half-typed text are swallowed, so the runner keeps its
                    // last valid values until the boxes parse again.
                    try
                    {
                        mTest.mStart = Convert.ToUInt16(textBox4.Text);
                        mTest.mCount = Convert.ToUInt16(textBox5.Text);
                        mTest.mAddr = Convert.ToByte(textBox3.Text);
                    }
                    catch
                    {

                    }
                    button9.Enabled = false;
                    button10.Enabled = true;
                    // Continue-send is only offered while the runner reports mStartSend as zero.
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
                // The register count is capped at 110 on every tick, and the box is rewritten so
                // the user sees the value actually used.
                if (mTest.mCount > 110)
                {
                    mTest.mCount = 110;
                    textBox5.Text = mTest.mCount.ToString();
                }
                test_cutoff.Text = mTest.Cutoff.ToString() + "ms";
                test_sendcount.Text = mTest.SendCount.ToString();
                test_recvcount.Text = mTest.RecvCount.ToString();
                test_recvokcount.Text = mTest.RecvOkCount.ToString();
                test_timeoutcount.Text = mTest.TimeroutTotalCnt.ToString();
                test_reconnectcount.Text = mTest.ReconnectCount.ToString();
                textBox6.Text = mTest.SendMessageStr;
                textBox7.Text = mTest.RecvMessageStr;
            }
            // Redraws diagnostics once GetDiacrisisFlag is set. The generic labels are filled by
            // UpdateDiacrisisToUI first, then the fields below are taken from fixed byte offsets
            // in mDiacrisisInfo.
            if (GetDiacrisisFlag)
            {
                this.UpdateDiacrisisToUI(tabPage2);

                try
                {

                    // Bytes 29..33 hold port X1's auto flag (1 means automatic) and indexes into
                    // the baud, data-bit, parity and stop-bit tables. An index outside a table
                    // throws and is caught, which leaves the label's old text in place.
                    dia_X1Settings.Text = string.Format("{0} {1},{2},{3},{4}",
                        (mDiacrisisInfo[29] == 1) ? "自动 " : "手动 ",
                        strRate[mDiacrisisInfo[30]],
                        strData[mDiacrisisInfo[31]],
                        strPairty[mDiacrisisInfo[32]],
                        strStop[mDiacrisisInfo[33]]);;
                }
                catch
                {

                }
                try
                {
                    // Same layout as X1, shifted to bytes 34..38 for port X2.
                    dia_X2Settings.Text = string.Format("{0} {1},{2},{3},{4}",
                        (mDiacrisisInfo[34] == 1) ? "自动 " : "手动 ",
                        strRate[mDiacrisisInfo[35]],
                        strData[mDiacrisisInfo[36]],
                        strPairty[mDiacrisisInfo[37]],
                        strStop[mDiacrisisInfo[38]]);
                }
                catch
                {

                }

                // Limits are read from bytes 140..148 and in-use counts from bytes 149..159. Each
                // label shows used/limit with two digits, for example "05/20".
                const int max_roff = 140;
                const int active_roff = 149;
                dia_memp_0.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[active_roff], mDiacrisisInfo[max_roff]);
                // The last number is the limit minus the in-use count, the "active" count and the
                // "tw" count. For example, 20 - 5 - 3 - 2 = 10. The bytes are promoted to int, so
                // the result can go negative rather than wrap.
                dia_memp_1.Text = String.Format("{0:00}/{1:00} active {2:00} tw {3:00}  leak {4:00}",
                    mDiacrisisInfo[active_roff + 1],
                    mDiacrisisInfo[max_roff + 1],
                    mDiacrisisInfo[active_roff + 9],
                    mDiacrisisInfo[active_roff + 10],
                    mDiacrisisInfo[max_roff + 1] - mDiacrisisInfo[active_roff + 9] - mDiacrisisInfo[active_roff + 1] - mDiacrisisInfo[active_roff + 10]);
                dia_memp_2.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[active_roff + 2], mDiacrisisInfo[max_roff + 2]);
                dia_memp_3.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[active_roff + 3], mDiacrisisInfo[max_roff + 3]);
                dia_memp_4.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[active_roff + 4], mDiacrisisInfo[max_roff + 4]);
                dia_memp_5.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[active_roff + 5], mDiacrisisInfo[max_roff + 5]);
                dia_memp_6.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[active_roff + 6], mDiacrisisInfo[max_roff + 6]);
                dia_memp_7.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[active_roff + 7], mDiacrisisInfo[max_roff + 7]);
                dia_memp_8.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[active_roff + 8], mDiacrisisInfo[max_roff + 8]);
                dia_tcp_back.Text = String.Format("{0:00}", mDiacrisisInfo[160]);
                // Bytes 224..229 are shown as a dash-separated hex MAC, and bytes 488..493 below
                // as a colon-separated one.
                dia_wifi_mac.Text = String.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}",
                    mDiacrisisInfo[224], mDiacrisisInfo[225], mDiacrisisInfo[226], mDiacrisisInfo[227], mDiacrisisInfo[228], mDiacrisisInfo[229]);

                dia_wifi_sta_mac.Text = String.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}",
                    mDiacrisisInfo[488], mDiacrisisInfo[489], mDiacrisisInfo[490], mDiacrisisInfo[491], mDiacrisisInfo[492], mDiacrisisInfo[493]);

                // Uptime is four bytes at offset 96 in seconds, read in the machine's byte order.
                // For example, 90061 splits into 1 day (86400), leaving 3661, which is 1 hour, 1
                // minute and 1 second.
                uint uptime = BitConverter.ToUInt32(mDiacrisisInfo, 96);
                int days = (int)(uptime / 86400);
                uint hours_left = uptime % 86400;
                int hours = (int)hours_left / 3600;
                int mins_left = (int)hours_left % 3600;
                int mins = (int)mins_left / 60;
                int secs = (int)mins_left % 60;


                // Zero suppresses leading zero units only. Once one unit is printed, every smaller
                // unit is printed even when zero, and seconds always print. For example, 3600
                // gives hours 1, minutes 0, seconds 0.
                bool Zero = true;
                string Ret = "已运行: ";
                if ((Zero && days != 0) || !Zero)
                {
                    Ret += days.ToString() + "天";

                    Zero = false;
                }
                if ((Zero && hours != 0) || !Zero)
                {
                    Ret += hours.ToString() + "小时";

                    Zero = false;
                }
                if ((Zero && mins != 0) || !Zero)
                {
                    Ret += mins.ToString() + "分钟";

                    Zero = false;
                }
                Ret += secs.ToString() + "秒";


                dia_Runningtime.Text = Ret;
            }
            if (mDeviceStatus == DeviceStatus.Close)
            {
                toolStripStatusLabel2.Text = "关闭";
            }
            else if (mDeviceStatus == DeviceStatus.Open)
            {
                toolStripStatusLabel2.Text = "已打开";
            }
            else if (mDeviceStatus == DeviceStatus.Connecting)
            {
                toolStripStatusLabel2.Text = "正在打开";
            }
            // The device info group is usable only after the general read has succeeded. Labels
            // are refilled each tick while DeviceInfoFlag is set, and a null parse result leaves
            // the old labels unchanged.
            if (IsReadGernal)
            {
                groupBox1.Enabled = true;
                if (DeviceInfoFlag)
                {
                    this.devinfo = DeviceInfo.ParseFromArray(mDeviceInfo);
                    if (devinfo != null)
                    {
                        this.labelSN.Text = this.devinfo.SerialNumber;
                        this.labelIP.Text = this.devinfo.IP_ADDRESS;
                        this.labelGate.Text = this.devinfo.GATEWAY_ADDRESS;
                        this.labelMac.Text = this.devinfo.mMACAddr;
                        this.labelType.Text = this.devinfo.DeviceTypeName;
                        this.labelVersion.Text = this.devinfo.VersionString;
                        this.labelName.Text = this.devinfo.DeviceName;
                        this.labelMark.Text = this.devinfo.NETMASK_ADDRESS;
                        this.textBox2.Text = this.devinfo.IP_ADDRESS;
                        // The window title shows the base header, then the device name in
                        // brackets, then its IP.
                        this.Text = this.mHeader+"["+ this.devinfo.DeviceName +"] - "+this.devinfo.IP_ADDRESS;
                    }
                }
            }
            else
            {
                groupBox1.Enabled = false;
            }

            // The config tabs stay disabled until a configuration read has completed.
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
                        // Form controls are filled first. Every map list and list view is then
                        // emptied before parsing, so a repeated read rebuilds them rather than
                        // appending duplicates.
                        this.UpdateConfigToUI(tabControl1);
                        mModbusMqttItems.Clear();
                        listPoints.Items.Clear();
                        mModbusMqttItems2.Clear();
                        listPoints2.Items.Clear();
                        mModbusSlaveMap.Clear();
                        listPoints3.Items.Clear();
                        mS7MqttItems.Clear();
                        // Map data is only present past the first 1024 bytes. The slave map is
                        // parsed from offset 1024 and returns the offset where the MQTT point
                        // records start, which FromArray then continues from.
                        if (this.mReadMapConfigLen > 1024)
                        {
                            int reg_start = S7ModbusItem.FromArraySlave(mReadMapConfig, 1024, ref mModbusSlaveMap, 11);
                            updateSlaveList();
                            ModbusMqttItem.FromArray(mReadMapConfig, reg_start, ref mModbusMqttItems, ref mModbusMqttItems2, ref mS7MqttItems);
                        }

                        // One row per parsed point, numbered by index. The rows start empty and
                        // are filled by UpdatePointList (five columns) or UpdatePointListS7 (four
                        // columns).
                        for (int i = 0; i < mModbusMqttItems.Count; i++)
                        {
                            ListViewItem item = new ListViewItem(new string[5] );
                            UpdatePointList(i, item, mModbusMqttItems[i]);
                            listPoints.Items.Add(item);
                        }
                        for (int i = 0; i < mS7MqttItems.Count; i++)
                        {
                            ListViewItem item = new ListViewItem(new string[4]);
                            UpdatePointListS7(i, item, mS7MqttItems[i]);
                            listPoints3.Items.Add(item);
                        }

                    }
                    catch
                    {
                        this.SendMessage("参数解析错误，建议恢复出厂设置");
                    }
                    try
                    {
                        this.TagConfigList.Clear();
                    }
                    catch
                    {
                        this.SendMessage("参数解析错误，建议恢复出厂设置");
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the slave table from mModbusSlaveMap with 1-based row numbers. Each row's Tag
        /// holds its S7ModbusItem, so handlers can reach the item from the selected row.
        /// </summary>
        private void updateSlaveList()
        {
            listViewSlave.Items.Clear();
            for (int i = 0; i < mModbusSlaveMap.Count; i++)
            {
                S7ModbusItem item = mModbusSlaveMap[i];
                ListViewItem lvi = new ListViewItem(new string[] { (1+i).ToString(), item.GetS7Slave(), item.GetModbusSlave(), item.ModbusCount.ToString() });
                lvi.Tag = item;
                this.listViewSlave.Items.Add(lvi);
            }
        }
        /// <summary>
        /// Reads 8-byte records from offset until end. A 0xce record opens a Modbus block; a 0xa0
        /// record adds an entry to the most recent block. Any other leading byte stops the scan,
        /// and the offset after the last record read is returned.
        /// </summary>
        private int ModbusMapFromBytes(byte[] data, int offset, int end, ref List< brmodbusmapitem> maplist)
        {
            int count = 0;
            brmodbusmapitem modbusitem = null;
            while (count < 256 && offset < end)
            {
                byte dcode = data[offset];
                if (dcode == 0xce)
                {
                    modbusitem = new brmodbusmapitem();
                    modbusitem.reg = (modbusReg)data[offset + 1];
                    // The address is little-endian in bytes 4–5. For example, 0x34 0x12 gives
                    // 0x1234. Bytes 2, 3 and 6 are not read.
                    modbusitem.addr = (ushort)((data[offset + 4]) | (data[offset + 5] << 8));
                    modbusitem.count = data[offset + 7];
                    offset += 8;
                    maplist.Add(modbusitem);
                }
                else if (dcode == 0xa0)
                {
                    // A 0xa0 record before any 0xce record has no block to join, so it is skipped
                    // while its 8 bytes are still consumed.
                    if (modbusitem != null)
                    {
                        brmapitem mapitem = new brmapitem();
                        mapitem.type = data[offset + 1];
                        // The entry address is a 24-bit big-endian value in bytes 2–4. For
                        // example, 01 23 45 gives 0x012345.
                        mapitem.addr = (uint)((data[offset + 2] << 16) | (data[offset + 3] << 8) | ((data[offset + 4])));
                        mapitem.parent = modbusitem;
                        modbusitem.brmap.Add(mapitem);
                    }
                    offset += 8;
                }
                else
                {
                    break;
                }
            }
            return offset;
        }
        /// <summary>
        /// Inverse of ModbusMapFromBytes: writes each block as one 0xce record followed by its 0xa0
        /// entries, 8 bytes each, and returns the offset after the last one. The caller must size
        /// data for (blocks + entries) × 8 bytes from offset.
        /// </summary>
        private int ModbusMapToBytes(byte[] data, int offset, List<brmodbusmapitem> maplist)
        {
            for (int i = 0; i < maplist.Count; i++)
            {
                // CheckCount runs before count is written, so the stored count is whatever that
                // call leaves in the item.
                maplist[i].CheckCount();
                data[offset+0] = 0xce;                
                data[offset+1] = (byte)maplist[i].reg;
                data[offset+2] = 0;
                data[offset+3] = 0;
                data[offset+4] = (byte)maplist[i].addr;
                data[offset+5] = (byte)(maplist[i].addr >>8);
                data[offset+6] = 0;
                data[offset+7] = maplist[i].count;
                offset += 8;
                for(int k=0;k< maplist[i].brmap.Count;k++)
                {
                    data[offset] = 0xa0;
                    data[offset+1] = (byte)maplist[i].brmap[k].type;
                    
                    // Written big-endian to match the reader. For example, 0x012345 becomes 01 23
                    // 45, and the unused bytes are zeroed.
                    data[offset+2] = (byte)(maplist[i].brmap[k].addr >> 16);
                    data[offset+3] = (byte)(maplist[i].brmap[k].addr >>8);
                    data[offset+4] = (byte)(maplist[i].brmap[k].addr);
                    data[offset + 5] = (byte)(0);
                    data[offset + 6] = (byte)(0);
                    data[offset + 7] = 0;
                    offset += 8;
                }
            }
            return offset;
        }

        /// <summary>
        /// Walks the configured tags, keeping a running register offset. Each tag's start is the
        /// sum of the word sizes of the tags before it. For example, sizes 2, 1 and 2 start at 0, 2
        /// and 3. tagType is stored 1-based, hence the -1.
        /// </summary>
        private void updateConfiglist()
        {
            int needwords = 0;
            for (int i = 0; i < TagConfigList.Count; i++)
            {

                string[] subs = {
                                    (i + 1).ToString(),
                                    TagConfigList[i].tagName,
                                    br_data_type.toDataTypeString((byte)(TagConfigList[i].tagType - 1)),
                                    "[03]HoldingRegister " + needwords.ToString(),""};
                byte words = br_data_type.toDataTypeWords((byte)(TagConfigList[i].tagType - 1));
                ListViewItem item = new ListViewItem(subs);
                // A type with zero words is flagged red and does not advance the offset, so the
                // tags after it keep their places.
                if (words == 0)
                {
                    item.BackColor = Color.Red;
                }
                else
                {
                    needwords += words;
                }
            }
        }
        /// <summary>
        /// Compares TagList with TagConfigList by index. A different name or type is marked red,
        /// and a tag beyond the configured count is marked yellow.
        /// </summary>
        private void updatelist()
        {
            for (int i = 0; i < this.TagList.Count; i++)
            {
                ListViewItem item = new ListViewItem(
                    new string[3] {(i + 1).ToString(),
										TagList[i].tagName,
										br_data_type.toDataTypeString((byte)(TagList[i].tagType - 1))
									});
                if (i < this.TagConfigList.Count)
                {
                    if ((this.TagConfigList[i].tagName != this.TagList[i].tagName) ||
                        (this.TagConfigList[i].tagType != this.TagList[i].tagType))
                    {
                        item.BackColor = Color.Red;
                    }
                }
                else
                {
                    item.BackColor = Color.Yellow;
                }
            }
        }
        /// <summary>
        /// Formats an S7 area range as text from the item's area and its parent's Modbus kind.
        /// Register parents give a byte range; coil parents give bit addresses. Combinations not
        /// handled here fall through to the unrecognised text.
        /// </summary>
        private string S7ToReg(s7mapitem item)
        {
            bool oddbas = ((item.oddByte));
            switch (item.reg)
            {
                case s7Reg.S7_DB:
                    {
                        if (item.parent.reg == modbusReg.Mdb_D)
                        {
                            // Each Modbus register covers two bytes. For example, DB5 at byte 10
                            // with 3 registers gives "DB5.DBB10-15", or "DBB10-14" when oddByte
                            // removes the last byte.
                            return String.Format("DB{0}.DBB{1}-{2}", item.regnum, item.addr,
                            item.addr + item.modbusregcount * 2 - 1 - ((oddbas) ? 1 : 0));
                        }
                        else if (item.parent.reg == modbusReg.Mdb_M)
                        {
                            if (item.modbusregcount == 1)
                            {
                                // For a single coil, a bit value above 8 drops the ".bit" suffix,
                                // so only the byte address is shown.
                                return String.Format("DB{0}.DBB{1}{2}", item.regnum, item.addr,
                                    (item.bit > 8) ? "" : "." + item.bit.ToString());
                            }
                            else
                            {
                                // The end bit is found from absolute bit numbers. For example,
                                // byte 2, bit 3, with 10 coils: 2*8+3+9 = 28, which is byte 3, bit
                                // 4, giving "...DBB2.3-3.4".
                                return String.Format("DB{0}.DBB{1}{2}-{3}.{4}", item.regnum, item.addr,
                                    (item.bit > 8) ? "" : "." + item.bit.ToString(),
                                      ((item.addr * 8 + item.bit+item.modbusregcount-1)/8),
                                    ((item.addr * 8 + item.bit + item.modbusregcount - 1) % 8));
                            }
                        }
                    }
                    break;
                case s7Reg.S7_MB:
                    {
                        if (item.parent.reg == modbusReg.Mdb_D)
                        {
                            return String.Format("MB{0}-{1}",  item.addr,
                             item.addr + item.modbusregcount * 2 - 1 - ((oddbas) ? 1 : 0));
                        }
                        else if (item.parent.reg == modbusReg.Mdb_M)
                        {
                            if (item.modbusregcount == 1)
                            {
                                return String.Format("MB{0}{1}", item.addr,
                                    (item.bit > 8) ? "" : "." + item.bit.ToString());
                            }
                            else
                            {
                                return String.Format("MB{0}{1}-{2}.{3}",  item.addr,
                                      (item.bit > 8) ? "" : "." + item.bit.ToString(),

                                       ((item.addr * 8 + item.bit + item.modbusregcount - 1) / 8),
                                    ((item.addr * 8 + item.bit + item.modbusregcount - 1) % 8));
                            }
                        }
                    }
                    break;
                case s7Reg.S7_I:
                    {
                        if (item.parent.reg == modbusReg.Mdb_M)
                        {
                            if (item.modbusregcount == 1)
                            {
                                return String.Format("I{0}{1}", item.addr,
                                    (item.bit > 8) ? "" : "." + item.bit.ToString());
                            }
                            else
                            {
                                return String.Format("I{0}{1}-{2}.{3}", item.addr, (item.bit > 8) ? "" : "." + item.bit.ToString(),
                                    ((item.addr * 8 + item.bit + item.modbusregcount - 1) / 8),
                                    ((item.addr * 8 + item.bit + item.modbusregcount - 1) % 8));
                            }
                        }
                    }
                    break;
                case s7Reg.S7_Q:
                    {
                        if (item.parent.reg == modbusReg.Mdb_M)
                        {
                            if (item.modbusregcount == 1)
                            {
                                return String.Format("Q{0}{1}", item.addr,
                                    (item.bit > 8) ? "" : "." + item.bit.ToString());
                            }
                            else
                            {
                                return String.Format("Q{0}{1}-{2}.{3}", item.addr, (item.bit > 8) ? "" : "." + item.bit.ToString(),
                                    ((item.addr * 8 + item.bit + item.modbusregcount - 1) / 8),
                                    ((item.addr * 8 + item.bit + item.modbusregcount - 1) % 8));
                            }
                        }
                    }
                    break;
            }

            return "未识别";
        }

        /// <summary>
        /// Labels a Modbus kind with its read function code: registers with 03, coils with 01.
        /// Other kinds get the unknown text.
        /// </summary>
        private string ModbusToReg(modbusReg reg)
        {
            switch (reg)
            {
                case modbusReg.Mdb_D:
                    return "D[03]";
                case modbusReg.Mdb_M:
                    return "M[01]";
                
            }
            return "未知";
        }
        /// <summary>
        /// General info, config read and config write are refused while a hotspot scan is running.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Opens the firmware download window, aimed at this form's device address.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DownloadFireward df = new DownloadFireward();
            df.mIPAddress = this.mIPAddress;
            df.Show();
        }

        /// <summary>
        /// Builds the outgoing config image in mMapConfig and mConfigBytes. It returns false, after
        /// showing a message, when there are too many points or any step throws, so nothing should
        /// be written on false.
        /// </summary>
        private bool SaveConfigToArray()
        {
            // The second MQTT list is emptied first, so it adds nothing to the limit check below
            // or to the image.
            this.mModbusMqttItems2.Clear();
            // Caps the combined point count at 1000 before any buffer is touched.
            if (this.mModbusMqttItems.Count + mModbusMqttItems2.Count + this.mS7MqttItems.Count> 1000)
            {
                MessageBox.Show("便签数量超过1000");
                return false;
            }
            try
            {
                // The tab is taken out of tabControl1 before the control values are copied, and
                // this code never adds it back.
                tabControl1.TabPages.Remove(tabPage8);
                this.UpdateConfigToArray(tabControl1);
                // The whole map buffer is filled with 0xff first, so any byte past the written
                // records reads as 0xff.
                for (int i = 0; i < this.mMapConfig.Length; i++)
                {
                    this.mMapConfig[i] = 0xff;
                }
                // The slave map goes in from offset 1024, then the MQTT points follow from the
                // offset it returns. The combined end becomes mMapConfigLen.
                int reg_start = S7ModbusItem.ToArraySlave(mMapConfig, 1024, mModbusSlaveMap, 11);
                this.mMapConfigLen = ModbusMqttItem.ToArray(mMapConfig, reg_start, mModbusMqttItems, mModbusMqttItems2, mS7MqttItems);

                // The header is only written when some map data lies past 1024. It is a 4-byte
                // marker followed by the length, little-endian. For example, 1300 (0x514) is
                // stored as 14 05 00 00.
                if (this.mMapConfigLen > 1024)
                {
                    mMapConfig[0] = 0xde;
                    mMapConfig[1] = 0x12;
                    mMapConfig[2] = 0x39;
                    mMapConfig[3] = 0xea;
                    mMapConfig[4] = (byte)this.mMapConfigLen;
                    mMapConfig[5] = (byte)(this.mMapConfigLen >> 8);
                    mMapConfig[6] = (byte)(this.mMapConfigLen >> 16);
                    mMapConfig[7] = (byte)(this.mMapConfigLen >> 24);
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            try
            {
                
                // The last four bytes of mConfigBytes are set to 0xce. If the array is shorter
                // than four bytes, the index throws and is reported.
                this.mConfigBytes[this.mConfigBytes.Length - 1] = 0xce;
                this.mConfigBytes[this.mConfigBytes.Length - 2] = 0xce;
                this.mConfigBytes[this.mConfigBytes.Length - 3] = 0xce;
                this.mConfigBytes[this.mConfigBytes.Length - 4] = 0xce;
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
            if (this.IsScanWifi)
            {
                MessageBox.Show("正在扫描热点，请稍候再试");
                return;
            }
            // The confirm dialog only appears when the image was built, and writing only happens
            // after the user answers Yes.
            if (this.SaveConfigToArray() &&
                MessageBox.Show("确定要下载配置?", "下载配置确认", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.WriteConfig();
            }
            
        }

        /// <summary>
        /// Copies one ModbusItem into a row: column 1 the station, column 2 the two-digit function
        /// code, 3 the register address text, 4 the PLC address text.
        /// </summary>
        private void ModbusItemToView(ListViewItem item,ModbusItem mitem)
        {
            item.SubItems[1].Text = mitem.salve.ToString();
            item.SubItems[2].Text = mitem.code.ToString("00");
             item.SubItems[3].Text = mitem.toRegAddr();
            item.SubItems[4].Text = mitem.toPlcAddr();
        }
        private void ModbusItemsToView(List< ModbusItem> modbusitems)
        {
            
        }
        /// <summary>
        /// Reads up to 32 records of 8 bytes each. Each begins with 0x5a, and the first slot
        /// without it ends the list. Address and count are little-endian, followed by the bit width
        /// and the station. The buffer needs at least 256 bytes unless a marker is missing earlier.
        /// </summary>
        private void ToModbusItems(byte [] buffer, List< ModbusItem> modbusitems)
        {
            modbusitems.Clear();
            for(int i=0;i<32;i++)
            {
                if(buffer[i*8+0] != 0x5a)
                {
                    break;
                }
                ModbusItem mitem = new ModbusItem();
                mitem.code = buffer[i * 8 + 1];
                mitem.addr = (ushort)((buffer[i * 8 + 2]) | (buffer[i * 8 + 3] << 8));
                mitem.count = (UInt16)((buffer[i * 8 + 4]) | (buffer[i * 8 + 5] << 8));
                mitem.bits = buffer[i * 8 + 6];
                mitem.salve =  buffer[i * 8 + 7];
                modbusitems.Add(mitem);
            }
        }
        /// <summary>
        /// Writes every one of the 32 slots. Items fill the first slots, and the rest get 0xff as
        /// their first byte, so ToModbusItems stops there. Items beyond 32 are not written.
        /// </summary>
        private void ToModbusBuffer(byte[] buffer, List<ModbusItem> modbusitems)
        {
            for (int i = 0; i < 32; i++)
            {
                if (i < modbusitems.Count)
                {
                    buffer[i * 8 + 0] = 0x5a;
                    buffer[i * 8 + 1] = modbusitems[i].code;
                    buffer[i * 8 + 2] = (byte)(modbusitems[i].addr);
                    buffer[i * 8 + 3] = (byte)(modbusitems[i].addr >> 8);
                    buffer[i * 8 + 4] = (byte)(modbusitems[i].count);
                    buffer[i * 8 + 5] = (byte)(modbusitems[i].count >> 8);
                    // The bit width comes from the function code: 16 for register codes 3 and 4, 1
                    // for any other. It is written back into the item as well as into the buffer.
                    if (modbusitems[i].code == 4 || modbusitems[i].code == 3)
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
                    buffer[i * 8 + 0] = 0xff;
                }
            }
        }
        private void button4_Click(object sender, EventArgs e)
        {
            this.textBox1.Clear();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // The module is only restarted after the user confirms.
            if(MessageBox.Show("确定要重启模块?", "重启确认", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Reset();
            }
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

        private void button7_Click(object sender, EventArgs e)
        {
            DiacrisisReset();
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
        /// Starts the Modbus test. Combo index 0 selects function code 1 and index 1 selects 3;
        /// anything else is rejected before any field is set.
        /// </summary>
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
                System.Windows.Forms.MessageBox.Show("功能码无效");
                return;
            }
            // A value that fails to convert, for example a count over 65535 or a non-numeric
            // address, shows an input error and the test does not start.
            try
            {
                mTest.mIPAddress = textBox2.Text;
                mTest.mStart = Convert.ToUInt16(textBox4.Text);
                mTest.mCount = Convert.ToUInt16(textBox5.Text);
                mTest.mAddr = Convert.ToByte(textBox3.Text);
                // Counts above 110 are clamped before starting, the same cap the timer applies
                // while running.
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
                return;
            }

        }

        /// <summary>
        /// Stop, continue-send and reset go straight to the runner. The timer then refreshes the
        /// buttons and counters from its state on the next tick.
        /// </summary>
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
    }
}
