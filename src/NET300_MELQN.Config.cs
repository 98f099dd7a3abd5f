/*
 * Refreshes a device tool's window from state that other code gathers, and converts
 * register-mapping entries between object lists and 8-byte records. The timer handler works in a
 * fixed order. It drains queued log text, mirrors the test object's settings and counters, decodes
 * the diagnostic byte buffer into counters, running time and ping or connect results, and then
 * fills general-info and config controls from their byte buffers once those reads are flagged.
 * ModbusMapFromBytes and ModbusMapToBytes share one record layout, where a 206 header record is
 * followed by 160 child records. S7ToReg and ModbusToReg render mapping entries as address text.
 */
namespace PriveLix
{

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class NET300_MELQN : MainBase
    {
        /// <summary>
        /// Each tick copies state produced elsewhere into controls. The config section returns
        /// early while IsReadConfig is false, so anything appended after it runs only once config
        /// has been read.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Messages queued under the same lock are appended and cleared as one step, so no
            // message added between the loop and Clear is dropped unseen.
            lock (mMessageLock)
            {
                foreach (string message in mMessage)
                {
                    textBox1.AppendText(message);
                    textBox1.AppendText("\r\n");
                }
                mMessage.Clear();
            }

            // Diagnostics are requested only while tab page 2 can take focus, which requires it to
            // be visible and enabled.
            if (tabPage2.CanFocus)
            {
                GetDiacrisis();
            }

            if (mTest != null)
            {
                if (mTest.mRun)
                {
                    // Index 0 selects function code 1 and index 1 selects code 3. Any other
                    // selection leaves mFC unchanged.
                    if (comboBox1.SelectedIndex == 0)
                    {
                        mTest.mFC = 1;
                    }
                    else if (comboBox1.SelectedIndex == 1)
                    {
                        mTest.mFC = 3;
                    }
                    textBox2.Enabled = false;
                    // Parse failures are swallowed, and assignments stop at the first bad field.
                    // If textBox5 holds text that is not a number, mStart is still updated but
                    // mCount and mAddr keep their previous values.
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
                    // While mStartSend is above zero, the send button stays disabled.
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
                    // When the test is stopped, the start, address and send controls return to
                    // their idle states.
                    button9.Enabled = true;
                    button10.Enabled = false;
                    textBox2.Enabled = true;
                    button11.Enabled = false;
                }
                // The count is clamped to 110 and written back to the box. Because the running
                // branch re-reads textBox5 on every tick, entering 200 gives mCount 200, which is
                // clamped to 110 and shown, and the next tick reads 110.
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

            // The diagnostic buffer is re-parsed on every tick while GetDiacrisisFlag is set. This
            // method never clears the flag, so the same bytes are shown again until other code
            // changes them.
            if (GetDiacrisisFlag)
            {
                NET300_MELQNDiacrisisInfo.ParseFromArray(mDiacrisisInfo, ref mdbsdia);
                dia_LAN1_count1.Text = mdbsdia.LAN1Count1.ToString();
                dia_LAN1_count2.Text = mdbsdia.LAN1Count2.ToString();
                dia_LAN1_count3.Text = mdbsdia.LAN1Count3.ToString();
                dia_LAN1_count4.Text = mdbsdia.LAN1Count4.ToString();
                dia_LAN1_count5.Text = mdbsdia.LAN1Count5.ToString();
                dia_LAN1_count6.Text = mdbsdia.LAN1Count6.ToString();
                dia_LAN1_count7.Text = mdbsdia.LAN1Count7.ToString();
                dia_LAN1_count8.Text = mdbsdia.LAN1Count8.ToString();
                dia_LAN2_count1.Text = mdbsdia.LAN2Count1.ToString();
                dia_LAN2_count2.Text = mdbsdia.LAN2Count2.ToString();
                dia_LAN2_count3.Text = mdbsdia.LAN2Count3.ToString();
                dia_LAN2_count4.Text = mdbsdia.LAN2Count4.ToString();
                dia_LAN2_count5.Text = mdbsdia.LAN2Count5.ToString();
                dia_LAN2_count6.Text = mdbsdia.LAN2Count6.ToString();
                dia_LAN2_count7.Text = mdbsdia.LAN2Count7.ToString();
                dia_LAN2_count8.Text = mdbsdia.LAN2Count8.ToString();
                dia_memp_reset.Text = mdbsdia.NoMempRstCount.ToString();
                dia_memp_0.Text = string.Format("{0:00}/{1:00}", mdbsdia.MempCount[0], mdbsdia.MempCountSet[0]);
                // Pool 1 also shows the active and tw counts. The leak figure is MempCountSet[1]
                // minus TcpActiveCount, MempCount[1] and TcpTwCount, so a set of 20, 5 active,
                // count 10 and tw 3 shows 2.
                dia_memp_1.Text = string.Format("{0:00}/{1:00} active {2:00} tw {3:00}  leak {4:00}",
                    mdbsdia.MempCount[1], mdbsdia.MempCountSet[1], mdbsdia.TcpActiveCount, mdbsdia.TcpTwCount,
                    mdbsdia.MempCountSet[1] - mdbsdia.TcpActiveCount - mdbsdia.MempCount[1] - mdbsdia.TcpTwCount);
                dia_memp_2.Text = string.Format("{0:00}/{1:00}", mdbsdia.MempCount[2], mdbsdia.MempCountSet[2]);
                dia_memp_3.Text = string.Format("{0:00}/{1:00}", mdbsdia.MempCount[3], mdbsdia.MempCountSet[3]);
                dia_memp_4.Text = string.Format("{0:00}/{1:00}", mdbsdia.MempCount[4], mdbsdia.MempCountSet[4]);
                dia_memp_5.Text = string.Format("{0:00}/{1:00}", mdbsdia.MempCount[5], mdbsdia.MempCountSet[5]);
                dia_memp_6.Text = string.Format("{0:00}/{1:00}", mdbsdia.MempCount[6], mdbsdia.MempCountSet[6]);
                dia_memp_7.Text = string.Format("{0:00}/{1:00}", mdbsdia.MempCount[7], mdbsdia.MempCountSet[7]);
                dia_memp_8.Text = string.Format("{0:00}/{1:00}", mdbsdia.MempCount[8], mdbsdia.MempCountSet[8]);
                dia_tcp_back.Text = string.Format("{0:00}", mdbsdia.TcpBackCount);
                lan1_count.Text = mdbsdia.Lan1Count.ToString();
                lan2_count.Text = mdbsdia.Lan2Count.ToString();
                total_count.Text = mdbsdia.TcpTotalCount.ToString();
                lan1_rx_packet.Text = mdbsdia.lan1_rx_packet_count.ToString();
                lan1_rx_broadcast.Text = mdbsdia.lan1_rx_broadcast_count.ToString();
                lan1_tx_packet.Text = mdbsdia.lan1_tx_packet_count.ToString();
                lan2_rx_packet.Text = mdbsdia.lan2_rx_packet_count.ToString();
                lan2_rx_broadcast.Text = mdbsdia.lan2_rx_broadcast_count.ToString();
                lan2_tx_packet.Text = mdbsdia.lan2_tx_packet_count.ToString();
                sys_rst_count.Text = mdbsdia.SysRstCount.ToString();
                lan1_rst_count.Text = mdbsdia.Lan1RstCount.ToString();
                lan2_rst_count.Text = mdbsdia.Lan2RstCount.ToString();
                // The unreleased figure is the total minus both LAN counts. For example, 50 total
                // with 20 on LAN1 and 25 on LAN2 shows 5.
                lan_unrelease.Text = (mdbsdia.TcpTotalCount - mdbsdia.Lan1Count - mdbsdia.Lan2Count).ToString();
                pcb_null_count.Text = mdbsdia.PCB_NULL_COUNT.ToString();
                // Only a WatchEnable value of exactly 1 shows the enabled text. Every other value
                // shows the disabled text.
                dia_watchdog.Text = mdbsdia.WatchEnable == 1 ? "已开启" : "已关闭";
                dia_watchdog_lan1.Text = string.Format("{0}/{1}", mdbsdia.Lan1Timer, mdbsdia.TimerSet);
                dia_watchdog_lan2.Text = string.Format("{0}/{1}", mdbsdia.Lan2Timer, mdbsdia.TimerSet);
                dia_tcp_server_count.Text = mdbsdia.TcpServerCount.ToString();
                dia_tcp_client_count.Text = mdbsdia.TcpClientCount.ToString();
                dia_tcp_client_ok_count.Text = mdbsdia.TcpClientOKCount.ToString();
                dia_dynamic_count.Text = mdbsdia.dynamic_count.ToString();

                // RunningTime is split with 86400 seconds per day. For 90061, this gives 1 day
                // with 3661 seconds left, then 1 hour with 61 left, then 1 minute and 1 second.
                int days = (int)(mdbsdia.RunningTime / 86400u);
                uint daySeconds = mdbsdia.RunningTime % 86400u;
                int hours = (int)daySeconds / 3600;
                int hourSeconds = (int)daySeconds % 3600;
                int minutes = hourSeconds / 60;
                int seconds = hourSeconds % 60;
                // The leading flag hides zero units at the front. Once a nonzero unit is printed,
                // every smaller unit follows even when it is zero, and seconds always appear. So
                // 3605 gives 1 hour 0 minutes 5 seconds, while 65 gives 1 minute 5 seconds.
                bool leading = true;
                string runningText = "已运行: ";
                if (!leading || days != 0)
                {
                    runningText = runningText + days.ToString() + "天";
                    leading = false;
                }
                if (!leading || hours != 0)
                {
                    runningText = runningText + hours.ToString() + "小时";
                    leading = false;
                }
                if (!leading || minutes != 0)
                {
                    runningText = runningText + minutes.ToString() + "分钟";
                    leading = false;
                }
                runningText = runningText + seconds.ToString() + "秒";
                dia_Runningtime.Text = runningText;

                // Byte 400 holds the latest ping outcome. A value of 1 is a reply, built from the
                // address bytes 404-407 and a little-endian time in bytes 402-403. A value of 2 is
                // a timeout.
                if (mDiacrisisInfo[400] == 1)
                {
                    string address = string.Format("{0}.{1}.{2}.{3}", mDiacrisisInfo[404], mDiacrisisInfo[405], mDiacrisisInfo[406], mDiacrisisInfo[407]);
                    // The low byte comes first, so 0x2C in byte 402 and 0x01 in byte 403 give 300,
                    // shown as "=300ms". A time of zero is shown as "<1ms".
                    string time = (mDiacrisisInfo[402] | mDiacrisisInfo[403] << 8).ToString();
                    if (time == "0")
                    {
                        time = "<1ms";
                    }
                    else
                    {
                        time = "=" + time + "ms";
                    }
                    SendMessage(string.Format("来自 {0} 的回复:字节=32 时间{1} TTL=255", address, time));
                }
                else if (mDiacrisisInfo[400] == 2)
                {
                    SendMessage("请求超时");
                }
                // Byte 401 is compared with the value kept in pingcount from the previous tick.
                // The end message is sent only when it falls from a positive value to zero, for
                // example 2 then 0, and not on repeated zeros.
                if (mDiacrisisInfo[401] == 0 && pingcount > 0)
                {
                    SendMessage("ping 命令结束");
                }
                pingcount = mDiacrisisInfo[401];
                // Byte 420 reports the connection test, where 1 means success and 2 means timeout.
                // Any other value sends nothing.
                if (mDiacrisisInfo[420] == 1)
                {
                    SendMessage("测试连接成功");
                }
                else if (mDiacrisisInfo[420] == 2)
                {
                    SendMessage("测试连接超时");
                }
            }

            // Device status values other than these three leave the label text as it was.
            if (mDeviceStatus == MainBase.DeviceStatus.Close)
            {
                toolStripStatusLabel2.Text = "关闭";
            }
            else if (mDeviceStatus == MainBase.DeviceStatus.Open)
            {
                toolStripStatusLabel2.Text = "已打开";
            }
            else if (mDeviceStatus == MainBase.DeviceStatus.Opening)
            {
                toolStripStatusLabel2.Text = "正在打开";
            }

            // The general-info group stays disabled until IsReadGernal is set.
            if (!IsReadGernal)
            {
                groupBox1.Enabled = false;
            }
            else
            {
                groupBox1.Enabled = true;
                // Device info is re-parsed on every tick while DeviceInfoFlag is set. A null parse
                // result leaves the labels and the window title as they were.
                if (DeviceInfoFlag)
                {
                    devinfo = DeviceInfo.ParseFromArray(mDeviceInfo);
                    if (devinfo != null)
                    {
                        labelSN.Text = devinfo.SerialNumber;
                        labelIP.Text = devinfo.IP_ADDRESS;
                        labelGate.Text = devinfo.GATEWAY_ADDRESS;
                        labelMac.Text = devinfo.mMACAddr;
                        labelType.Text = devinfo.DeviceTypeName;
                        labelVersion.Text = devinfo.VersionString;
                        labelName.Text = devinfo.DeviceName;
                        labelMark.Text = devinfo.NETMASK_ADDRESS;
                        // The device IP is copied into textBox2, the same box that is locked while
                        // a test runs.
                        textBox2.Text = devinfo.IP_ADDRESS;
                        // The title becomes mHeader followed by the device name in brackets and
                        // its IP.
                        this.Text = mHeader + "[" + devinfo.DeviceName + "] - " + devinfo.IP_ADDRESS;
                    }
                }
            }

            // Returning here skips the whole config section, and the tab control stays disabled.
            if (!IsReadConfig)
            {
                tabControl1.Enabled = false;
                return;
            }
            tabControl1.Enabled = true;
            if (ReadConfigFlag)
            {
                // Config is re-parsed from mConfigBytes on every tick while ReadConfigFlag is set.
                // A null result leaves all config fields untouched.
                mdbsconfig = NET300_MELQNConfig.ParseFromArray(mConfigBytes);
                if (mdbsconfig != null)
                {
                    // Any exception while filling the fields lands in the outer catch, which
                    // reports a parse error and suggests a factory reset. Fields after the failing
                    // one keep their old values.
                    try
                    {
                        cfg_DeviceDesc.Text = mdbsconfig.Device_Desc;
                        cfg_IP.Text = mdbsconfig.IP;
                        cfg_Mask.Text = mdbsconfig.Mask;
                        cfg_Gate.Text = mdbsconfig.Gate;
                        cfg_IP2.Text = mdbsconfig.IP2;
                        cfg_Mask2.Text = mdbsconfig.Mask2;
                        cfg_Gate2.Text = mdbsconfig.Gate2;
                        cfg_watchdog.Checked = mdbsconfig.watchdog_enable == 1;
                        cfg_watchdog_time.Text = mdbsconfig.watchdog_timer.ToString();

                        cfg_map_enable1.Checked = mdbsconfig.Maps[0].enable == 1;
                        // Each protocol index has its own guard. A value the combo rejects clears
                        // the selection to -1 instead of aborting the rest of the fill.
                        try
                        {
                            cfg_map_mod1.SelectedIndex = (int)mdbsconfig.Maps[0].prot;
                        }
                        catch
                        {
                            cfg_map_mod1.SelectedIndex = -1;
                        }
                        cfg_map_ip1.Text = mdbsconfig.IpToString(mdbsconfig.Maps[0].ip);
                        cfg_map_port1.Text = mdbsconfig.Maps[0].port.ToString();
                        cfg_map_listen1.Text = mdbsconfig.Maps[0].listen.ToString();
                        // The connect mode has no local guard. An out-of-range value throws to the
                        // outer catch, so the remaining maps, types and slave list are not filled.
                        cfg_map_connectmode1.SelectedIndex = (int)mdbsconfig.Maps[0].connectMode;

                        cfg_map_enable2.Checked = mdbsconfig.Maps[1].enable == 1;
                        try
                        {
                            cfg_map_mod2.SelectedIndex = (int)mdbsconfig.Maps[1].prot;
                        }
                        catch
                        {
                            cfg_map_mod2.SelectedIndex = -1;
                        }
                        cfg_map_ip2.Text = mdbsconfig.IpToString(mdbsconfig.Maps[1].ip);
                        cfg_map_port2.Text = mdbsconfig.Maps[1].port.ToString();
                        cfg_map_listen2.Text = mdbsconfig.Maps[1].listen.ToString();
                        cfg_map_connectmode2.SelectedIndex = (int)mdbsconfig.Maps[1].connectMode;

                        cfg_map_enable3.Checked = mdbsconfig.Maps[2].enable == 1;
                        try
                        {
                            cfg_map_mod3.SelectedIndex = (int)mdbsconfig.Maps[2].prot;
                        }
                        catch
                        {
                            cfg_map_mod3.SelectedIndex = -1;
                        }
                        cfg_map_ip3.Text = mdbsconfig.IpToString(mdbsconfig.Maps[2].ip);
                        cfg_map_port3.Text = mdbsconfig.Maps[2].port.ToString();
                        cfg_map_listen3.Text = mdbsconfig.Maps[2].listen.ToString();
                        cfg_map_connectmode3.SelectedIndex = (int)mdbsconfig.Maps[2].connectMode;

                        cfg_map_enable4.Checked = mdbsconfig.Maps[3].enable == 1;
                        try
                        {
                            cfg_map_mod4.SelectedIndex = (int)mdbsconfig.Maps[3].prot;
                        }
                        catch
                        {
                            cfg_map_mod4.SelectedIndex = -1;
                        }
                        cfg_map_ip4.Text = mdbsconfig.IpToString(mdbsconfig.Maps[3].ip);
                        cfg_map_port4.Text = mdbsconfig.Maps[3].port.ToString();
                        cfg_map_listen4.Text = mdbsconfig.Maps[3].listen.ToString();
                        cfg_map_connectmode4.SelectedIndex = (int)mdbsconfig.Maps[3].connectMode;

                        cfg_map_enable5.Checked = mdbsconfig.Maps[4].enable == 1;
                        try
                        {
                            cfg_map_mod5.SelectedIndex = (int)mdbsconfig.Maps[4].prot;
                        }
                        catch
                        {
                            cfg_map_mod5.SelectedIndex = -1;
                        }
                        cfg_map_ip5.Text = mdbsconfig.IpToString(mdbsconfig.Maps[4].ip);
                        cfg_map_port5.Text = mdbsconfig.Maps[4].port.ToString();
                        cfg_map_listen5.Text = mdbsconfig.Maps[4].listen.ToString();
                        cfg_map_connectmode5.SelectedIndex = (int)mdbsconfig.Maps[4].connectMode;

                        cfg_map_enable6.Checked = mdbsconfig.Maps[5].enable == 1;
                        try
                        {
                            cfg_map_mod6.SelectedIndex = (int)mdbsconfig.Maps[5].prot;
                        }
                        catch
                        {
                            cfg_map_mod6.SelectedIndex = -1;
                        }
                        cfg_map_ip6.Text = mdbsconfig.IpToString(mdbsconfig.Maps[5].ip);
                        cfg_map_port6.Text = mdbsconfig.Maps[5].port.ToString();
                        cfg_map_listen6.Text = mdbsconfig.Maps[5].listen.ToString();
                        cfg_map_connectmode6.SelectedIndex = (int)mdbsconfig.Maps[5].connectMode;

                        cfg_map_enable7.Checked = mdbsconfig.Maps[6].enable == 1;
                        try
                        {
                            cfg_map_mod7.SelectedIndex = (int)mdbsconfig.Maps[6].prot;
                        }
                        catch
                        {
                            cfg_map_mod7.SelectedIndex = -1;
                        }
                        cfg_map_ip7.Text = mdbsconfig.IpToString(mdbsconfig.Maps[6].ip);
                        cfg_map_port7.Text = mdbsconfig.Maps[6].port.ToString();
                        cfg_map_listen7.Text = mdbsconfig.Maps[6].listen.ToString();
                        cfg_map_connectmode7.SelectedIndex = (int)mdbsconfig.Maps[6].connectMode;

                        cfg_map_enable8.Checked = mdbsconfig.Maps[7].enable == 1;
                        try
                        {
                            cfg_map_mod8.SelectedIndex = (int)mdbsconfig.Maps[7].prot;
                        }
                        catch
                        {
                            cfg_map_mod8.SelectedIndex = -1;
                        }
                        cfg_map_ip8.Text = mdbsconfig.IpToString(mdbsconfig.Maps[7].ip);
                        cfg_map_port8.Text = mdbsconfig.Maps[7].port.ToString();
                        cfg_map_listen8.Text = mdbsconfig.Maps[7].listen.ToString();
                        cfg_map_connectmode8.SelectedIndex = (int)mdbsconfig.Maps[7].connectMode;

                        // The cfg_map_types entries are indexed to match Maps[0] through Maps[7].
                        for (int i = 0; i < 8; i++)
                        {
                            cfg_map_types[i].SelectedIndex = (int)mdbsconfig.Maps[i].type;
                        }
                        cfg_plc_type.SelectedIndex = (int)mdbsconfig.PLC_TYPE;
                        // The slave list is cleared on every parse and refilled only when more
                        // than 512 bytes were read. The slave entries are parsed starting at
                        // offset 512.
                        mModbusSlaveMap.Clear();
                        if (mConfigBytesReadLen > 512)
                        {
                            int offset = 512;
                            offset = S7ModbusItem.FromArraySlave(mConfigBytes, offset, ref mModbusSlaveMap, 14);
                            // If the parser ends at an offset other than the read length, a length
                            // warning is sent, but the parsed entries are still listed.
                            if (mConfigBytesReadLen != offset)
                            {
                                SendMessage("配置文件长度异常");
                            }
                            updateSlaveList();
                        }
                    }
                    catch
                    {
                        SendMessage("参数解析错误，建议恢复出厂设置");
                    }
                }
            }
        }

        /// <summary>
        /// The method walks 8-byte records from offset toward end. A record whose first byte is 206
        /// opens a new item and appends it to maplist: it takes reg from byte 1, a little-endian
        /// address from bytes 4-5 and count from byte 7. A record starting with 160 adds a child to
        /// the latest item. Any other first byte stops the walk. The method returns the offset just
        /// past the last record consumed.
        /// </summary>
        private int ModbusMapFromBytes(byte[] data, int offset, int end, ref List<brmodbusmapitem> maplist)
        {
            int count = 0;
            brmodbusmapitem current = null;
            while (count < 256 && offset < end)
            {
                if (data[offset] == 206)
                {
                    // Children that follow attach to this item until the next 206 record arrives.
                    current = new brmodbusmapitem();
                    current.reg = (modbusReg)data[offset + 1];
                    current.addr = (ushort)(data[offset + 4] | data[offset + 5] << 8);
                    current.count = data[offset + 7];
                    offset += 8;
                    maplist.Add(current);
                }
                else
                {
                    if (data[offset] != 160)
                    {
                        break;
                    }
                    // A 160 record that appears before any 206 record is skipped, but its 8 bytes
                    // are still consumed.
                    if (current != null)
                    {
                        brmapitem mapItem = new brmapitem();
                        mapItem.type = data[offset + 1];
                        // The child address is 24-bit big-endian, so bytes 0x01, 0x02 and 0x03
                        // give 0x010203.
                        mapItem.addr = (uint)data[offset + 2] << 16 | (uint)data[offset + 3] << 8 | data[offset + 4];
                        mapItem.parent = current;
                        current.brmap.Add(mapItem);
                    }
                    offset += 8;
                }
            }
            return offset;
        }

        /// <summary>
        /// This method is the inverse of ModbusMapFromBytes. It writes one 206 record per item,
        /// followed by one 160 record per child, with the reserved bytes zeroed. The caller must
        /// size data for 8 bytes per item and per child past offset. The return value is the next
        /// free offset.
        /// </summary>
        private int ModbusMapToBytes(byte[] data, int offset, List<brmodbusmapitem> maplist)
        {
            for (int i = 0; i < maplist.Count; i++)
            {
                // CheckCount runs before byte 7 is written, so the stored count reflects any
                // adjustment it makes.
                maplist[i].CheckCount();
                data[offset] = 206;
                data[offset + 1] = (byte)maplist[i].reg;
                data[offset + 2] = 0;
                data[offset + 3] = 0;
                // Only the low 16 bits of the item address are stored, low byte first.
                data[offset + 4] = (byte)maplist[i].addr;
                data[offset + 5] = (byte)(maplist[i].addr >> 8);
                data[offset + 6] = 0;
                data[offset + 7] = maplist[i].count;
                offset += 8;
                for (int j = 0; j < maplist[i].brmap.Count; j++)
                {
                    data[offset] = 160;
                    data[offset + 1] = maplist[i].brmap[j].type;
                    // Only the low 24 bits of the child address are stored, high byte first,
                    // matching the parser.
                    data[offset + 2] = (byte)(maplist[i].brmap[j].addr >> 16);
                    data[offset + 3] = (byte)(maplist[i].brmap[j].addr >> 8);
                    data[offset + 4] = (byte)maplist[i].brmap[j].addr;
                    data[offset + 5] = 0;
                    data[offset + 6] = 0;
                    data[offset + 7] = 0;
                    offset += 8;
                }
            }
            return offset;
        }

        /// <summary>
        /// The method builds rows that show each tag's starting holding-register offset, computed
        /// as the sum of the word sizes of the tags before it. Tag types are 1-based, which is why
        /// 1 is subtracted before the br_data_type lookups.
        /// </summary>
        private void updateConfiglist()
        {
            int registerOffset = 0;
            for (int i = 0; i < TagConfigList.Count; i++)
            {
                string[] columns = new string[]
                {
                    (i + 1).ToString(),
                    TagConfigList[i].tagName,
                    br_data_type.toDataTypeString((byte)(TagConfigList[i].tagType - 1)),
                    "[03]HoldingRegister " + registerOffset.ToString(),
                    ""
                };
                byte words = br_data_type.toDataTypeWords((byte)(TagConfigList[i].tagType - 1));
                ListViewItem item = new ListViewItem(columns);
                // A type with zero words is marked red and does not advance the offset. Word sizes
                // of 2, 0 and 4 give offsets 0, 2 and 2.
                if (words == 0)
                {
                    item.BackColor = Color.Red;
                }
                else
                {
                    registerOffset += words;
                }
            }
        }

        /// <summary>
        /// The method compares TagList with TagConfigList position by position. A row whose name or
        /// type differs is red, and a row beyond the end of the config list is yellow.
        /// </summary>
        private void updatelist()
        {
            for (int i = 0; i < TagList.Count; i++)
            {
                ListViewItem item = new ListViewItem(new string[]
                {
                    (i + 1).ToString(),
                    TagList[i].tagName,
                    br_data_type.toDataTypeString((byte)(TagList[i].tagType - 1))
                });
                if (i < TagConfigList.Count)
                {
                    if (TagConfigList[i].tagName != TagList[i].tagName || TagConfigList[i].tagType != TagList[i].tagType)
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

        private string S7ToReg(s7mapitem item)
        {
            bool oddByte = item.oddByte;
            switch (item.reg)
            {
                case s7Reg.S7_DB:
                    if (item.parent.reg == modbusReg.Mdb_D)
                    {
                        // The byte range ends at addr plus twice the register count minus 1, with
                        // one byte less when oddByte is set. So addr 10 with 3 registers gives
                        // 10-15, or 10-14 with oddByte.
                        return string.Format("DB{0}.DBB{1}-{2}", item.regnum, item.addr, item.addr + item.modbusregcount * 2 - 1 - (oddByte ? 1 : 0));
                    }
                    if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            return string.Format("DB{0}.DBB{1}{2}", item.regnum, item.addr, item.bit > 8 ? "" : "." + item.bit.ToString());
                        }
                        // The range end is computed as an absolute bit number and then split into
                        // byte and bit. With addr 2, bit 6 and count 5, the last bit is 16+6+4=26,
                        // which is shown as 3.2. A bit above 8 omits the start bit suffix.
                        return string.Format("DB{0}.DBB{1}{2}-{3}.{4}", item.regnum, item.addr, item.bit > 8 ? "" : "." + item.bit.ToString(),
                            (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                    }
                    break;
                case s7Reg.S7_MB:
                    if (item.parent.reg == modbusReg.Mdb_D)
                    {
                        return string.Format("MB{0}-{1}", item.addr, item.addr + item.modbusregcount * 2 - 1 - (oddByte ? 1 : 0));
                    }
                    if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            return string.Format("MB{0}{1}", item.addr, item.bit > 8 ? "" : "." + item.bit.ToString());
                        }
                        return string.Format("MB{0}{1}-{2}.{3}", item.addr, item.bit > 8 ? "" : "." + item.bit.ToString(),
                            (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                    }
                    break;
                case s7Reg.S7_I:
                    if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            return string.Format("I{0}{1}", item.addr, item.bit > 8 ? "" : "." + item.bit.ToString());
                        }
                        return string.Format("I{0}{1}-{2}.{3}", item.addr, item.bit > 8 ? "" : "." + item.bit.ToString(),
                            (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                    }
                    break;
                case s7Reg.S7_Q:
                    if (item.parent.reg == modbusReg.Mdb_M)
                    {
                        if (item.modbusregcount == 1)
                        {
                            return string.Format("Q{0}{1}", item.addr, item.bit > 8 ? "" : "." + item.bit.ToString());
                        }
                        return string.Format("Q{0}{1}-{2}.{3}", item.addr, item.bit > 8 ? "" : "." + item.bit.ToString(),
                            (item.addr * 8 + item.bit + item.modbusregcount - 1) / 8, (item.addr * 8 + item.bit + item.modbusregcount - 1) % 8);
                    }
                    break;
            }
            return "未识别";
        }

        /// <summary>
        /// D is labelled with 03 and M with 01, the same two function codes that the test combo
        /// selects in timer1_Tick.
        /// </summary>
        private string ModbusToReg(modbusReg reg)
        {
            switch (reg)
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
            // This starts a general-info read. The timer picks up the result once IsReadGernal and
            // DeviceInfoFlag are set.
            GetGeranlInfo();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // This starts a config read. The timer fills the config fields once IsReadConfig and
            // ReadConfigFlag are set.
            GetGonfig();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The download window is opened without blocking, with this window's mIPAddress, so
            // the main window stays usable while it is open.
            new DownloadFireward() { mIPAddress = mIPAddress }.Show();
        }
    }
}
