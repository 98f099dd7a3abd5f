/*
 * Drives a device configuration and diagnostics form. The constructor fills two tables from the
 * base class: one for settings, one for diagnostic values. Each entry gives a name, a type and a
 * numeric position. A 100 ms timer then moves whatever the inherited base class has gathered onto
 * the controls. Each tick drains queued Wi-Fi scan text and log messages under their locks,
 * refreshes the Modbus test panel from mTest, and formats the diagnostic bytes into labels. It
 * also shows device identity once it has been read. When a configuration read is flagged, it
 * rebuilds the two MQTT point lists from the data past position 1024. ModbusMapFromBytes and
 * ModbusMapToBytes convert map lists to and from a packed format of 8-byte records.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PriveLix
{
   //NET30_WG
    public partial class frmNET30_WG : MainBaseEx
    {
        /// <summary>
        /// Updated together with mHeader on load.
        /// </summary>
        String mTitle = "";
        /// <summary>
        /// Holds the design-time caption captured on load, so later title changes can be rebuilt as
        /// header plus device name and IP without suffixes piling up.
        /// </summary>
        String mHeader = "";
        /// <summary>
        /// Polled on every tick while the form is open. Its mRun flag decides which test buttons
        /// are enabled, and while it runs its function code, start, count and address are re-read
        /// from the text boxes.
        /// </summary>
        ModbusTcpTest mTest = new ModbusTcpTest();
        List<int> X1RequestDelta = new List<int>();
        List<int> X2RequestDelta = new List<int>();
        List<int> TcpRequestDelta = new List<int>();
        List<int> ModbusRequestDelta = new List<int>();
        //数据绑定
        String[] strRate = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "187500", "500000" };
        /// <summary>
        /// With strRate above, these arrays are indexed directly by serial-setting bytes in
        /// mDiacrisisInfo. For example, parity byte 1 shows "EVEN" and data byte 1 shows "8". A
        /// byte past the end of an array throws, and the tick's catch then leaves that label
        /// unchanged.
        /// </summary>
        String[] strPairty = { "None", "EVEN", "ODD" };
        String[] strData = { "7", "8" };
        String[] strStop = { "1", "2" };
        /// <summary>
        /// Compared entry by entry with TagConfigList in updatelist; the position in each list is
        /// what pairs two tags.
        /// </summary>
        List<TagItem> TagList = new List<TagItem>();
        List<TagItem> TagConfigList = new List<TagItem>();
        /// <summary>
        /// Both lists are cleared and refilled by ModbusMqttItem.FromArray whenever a configuration
        /// read is flagged, then mirrored into listPoints and listPoints2 respectively.
        /// </summary>
        List<ModbusMqttItem> mModbusMqttItems = new List<ModbusMqttItem>();
        List<ModbusMqttItem> mModbusMqttItems2 = new List<ModbusMqttItem>();
        /// <summary>
        /// Only fills the attribute tables and the completion callback. Talking to the device is
        /// left to the base class and the timer.
        /// </summary>
        public frmNET30_WG()
        {
            // Each entry is four strings: a name, a value type, a decimal position, and an extra
            // field. The extra field is empty, holds "GBK" on the two Wi-Fi name settings, or
            // holds pipe-separated labels for enum diagnostics.
            mSettingAttrs.Add(new string[] { "cfg_DeviceDesc",  "string32",   "20"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_IP",           "ip",         "0"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_Mask",        "ip",        "4"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_Gate",       "ip",        "8"     ,"" });
            mSettingAttrs.Add(new string[] { "cfg_IP2",           "ip",      "96"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_Mask2",        "ip",     "292"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_Gate2",       "ip",     "296"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X1Prot",       "Byte",     "14"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X1baud_rate",      "Byte",     "15"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X1data_len",   "Byte",    "16"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X1parity",      "Byte",     "17"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X1stop_bit",    "Byte",     "18"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X1RetryCount",    "Byte",     "19"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X2baud_rate",      "Byte",     "84"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X2data_len",   "Byte",    "85"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X2parity",      "Byte",     "86"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X2stop_bit",    "Byte",     "87"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X3baud_rate",      "Byte",     "88"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X3data_len",   "Byte",    "89"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X3parity",      "Byte",     "90"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X3stop_bit",    "Byte",     "91"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X1SendInterval", "UInt16",    "92"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_X1TimeOut",  "UInt16",    "506"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_Modbus_Port",  "UInt16",    "504"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_TCP_Addr_Mode",  "Byte",    "94"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_TCP_Modbus_Addr",  "Byte",    "95"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_UDPPort",     "UInt16",    "498"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_watchdog",   "Byte",    "500"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_watchdog_time",    "UInt16",    "502"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_mode",    "Byte",    "300"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_IP",           "ip",     "316"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_Mask",        "ip",     "320"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_dhcp",    "Byte",    "302"    ,"" });
            // Only this field and cfg_wifi_sta_name carry "GBK" in the fourth slot; the password
            // fields beside them leave it empty.
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_name",    "string32",     "348"    ,"GBK" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_password",    "string16",     "380"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_ip_st",           "ip",     "328"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_end",             "ip",     "332"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_dns",             "ip",     "336"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_dns2",            "ip",     "340"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_ip_mode",  "Byte",    "400"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_name",    "string32",     "448"    ,"GBK" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_password",    "string16",     "480"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_ip",           "ip",     "416"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_mask",        "ip",     "420"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_gate",             "ip",     "424"   ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_mode",  "Byte",    "429"    ,"" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_pw_mode",  "Byte",    "430"    ,"" });
            // Registers eight map slots, 20 positions apart, with names suffixed 1 to 8. Slot 1
            // uses 130 enable, 131 mod, 132 ip, 136 port and 138 listen. Slot 8 starts at 270 and
            // its listen value sits at 278.
            for (int i = 0; i < 8; i++)
            {
                mSettingAttrs.Add(new string[] { "cfg_map_enable" + (i + 1).ToString(), "Byte", (130 + i * 20).ToString(),"" });
                mSettingAttrs.Add(new string[] { "cfg_map_mod" + (i + 1).ToString(), "Byte", (131 + i * 20).ToString() ,""});
                mSettingAttrs.Add(new string[] { "cfg_map_ip" + (i + 1).ToString(), "ip", (132 + i * 20).ToString() ,""});
                mSettingAttrs.Add(new string[] { "cfg_map_port" + (i + 1).ToString(), "UInt16", (136 + i * 20).ToString(),"" });
                mSettingAttrs.Add(new string[] { "cfg_map_listen" + (i + 1).ToString(), "UInt16", (138 + i * 20).ToString(),"" });
            }
            //mqqt
            mSettingAttrs.Add(new string[] { "cfg_mqtt_net", "Byte", "508","" });   
            mSettingAttrs.Add(new string[] { "cfg_clientid_auto", "Byte", "509","" });   
            mSettingAttrs.Add(new string[] { "cfg_certificate", "Byte", "510","" });   
            mSettingAttrs.Add(new string[] { "cfg_mqtt_enable", "Byte", "511","" });   
            mSettingAttrs.Add(new string[] { "cfg_mqtt_interval", "UInt32", "512","" });   
            mSettingAttrs.Add(new string[] { "cfg_mqtt_port", "UInt16", "516","" });   
            // The string widths in the type names match the gaps to the next field. For example,
            // 518 + 64 = 582 for the username, 582 + 32 = 614 for the password, and 646 + 128 =
            // 774 for the will topic. Changing one width means shifting every field after it.
            mSettingAttrs.Add(new string[] { "cfg_mqtt_server", "string64", "518","" });   
            mSettingAttrs.Add(new string[] { "cfg_mqtt_username", "string32", "582","" });   
            mSettingAttrs.Add(new string[] { "cfg_mqtt_password", "string32", "614","" });   
            mSettingAttrs.Add(new string[] { "cfg_mqtt_topic", "string128", "646","" });   
            mSettingAttrs.Add(new string[]{ "cfg_will_topic", "string128", "774","" });   
            mSettingAttrs.Add(new string[] { "cfg_mqtt_client", "string20", "902","" });

            mSettingAttrs.Add(new string[] { "cfg_mqtt_plc_interval","UInt16","922","" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_tcp_ip","ip","924","" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_tcp_port","UInt16","928","" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_sub_topic", "string128", "934","" });   
            //诊断信息定义
            mDiacrisisAttrs.Add(new string[] { "dia_X1Request","UInt32","44","" });
            mDiacrisisAttrs.Add(new string[] { "dia_X1Respose","UInt32","48","" });
            mDiacrisisAttrs.Add(new string[] { "dia_X1_delta","UInt32","52","" });
            mDiacrisisAttrs.Add(new string[] { "dia_X2Request","UInt32","56","" });
            mDiacrisisAttrs.Add(new string[] { "dia_X2Respose","UInt32","60","" });
            mDiacrisisAttrs.Add(new string[] { "dia_X2_delta","UInt32","64","" });
            // The fourth field lists the display labels for this enum, separated by "|".
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_ok","enum","113","未就绪|就绪" });
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_sta_link","enum","114","未连接|已连接|连接中...|未知" });
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_ap_link","enum","115","未创建|已连接|热点已创建|未知" });
            mDiacrisisAttrs.Add(new string[] { "dia_sta_ip", "ip", "320" ,"" });
            mDiacrisisAttrs.Add(new string[] { "dia_ap_ip", "ip", "324" ,"" });
            mDiacrisisAttrs.Add(new string[] { "lan1_count" ,"Byte","93" ,""});
            mDiacrisisAttrs.Add(new string[] { "lan2_count", "Byte", "94" ,"" });
            mDiacrisisAttrs.Add(new string[] { "total_count", "Byte", "95" ,"" });
            mDiacrisisAttrs.Add(new string[] { "dia_x1_com_error", "UInt32", "100"  ,""});
            mDiacrisisAttrs.Add(new string[] { "dia_x2_com_error", "UInt32", "104"  ,""});
            mDiacrisisAttrs.Add(new string[] { "dia_memp_reset", "UInt32", "136"  ,""});
            mDiacrisisAttrs.Add(new string[] { "lan1_rx_packet", "UInt32", "188" ,"" });
            mDiacrisisAttrs.Add(new string[] { "lan1_rx_broadcast", "UInt32", "192" ,"" });
            mDiacrisisAttrs.Add(new string[] { "lan1_tx_packet", "UInt32", "196" ,"" });
            mDiacrisisAttrs.Add(new string[] { "lan2_rx_packet", "UInt32", "200" ,"" });
            mDiacrisisAttrs.Add(new string[] { "lan2_rx_broadcast", "UInt32", "204" ,"" });
            mDiacrisisAttrs.Add(new string[] { "lan2_tx_packet", "UInt32", "208" ,"" });
            mDiacrisisAttrs.Add(new string[] { "sys_rst_count", "UInt32", "124" ,"" });
            mDiacrisisAttrs.Add(new string[] { "lan1_rst_count", "UInt32", "128" ,"" });
            mDiacrisisAttrs.Add(new string[] { "lan2_rst_count", "UInt32", "132" ,"" });
            mDiacrisisAttrs.Add(new string[] { "pcb_null_count", "UInt16", "176" ,""});
            mDiacrisisAttrs.Add(new string[] { "dia_watchdog", "enum", "184","已关闭|已开启" });
            mDiacrisisAttrs.Add(new string[] { "dia_watchdog_lan1", "UInt16", "180" ,"" });
            mDiacrisisAttrs.Add(new string[] { "dia_watchdog_lan2", "UInt16", "182" ,"" });
            mDiacrisisAttrs.Add(new string[] { "dia_tcp_server_count", "UInt32", "162" ,"" });
            mDiacrisisAttrs.Add(new string[] { "dia_tcp_client_count", "UInt32", "166" ,"" });
            mDiacrisisAttrs.Add(new string[] { "dia_tcp_client_ok_count", "UInt32", "170" ,"" });
            mDiacrisisAttrs.Add(new string[] { "dia_dynamic_count", "UInt16", "174","" });
            for (int i = 0; i < 8; i++)
            {
                // Per-slot counters are 8 apart. Slot 1 uses 256 and 260, and slot 8 uses 312 and
                // 316, which ends just before dia_sta_ip at 320.
                mDiacrisisAttrs.Add(new string[] { "dia_LAN1_count" + (i + 1).ToString(), "UInt32", (256 + i * 8).ToString(),"" });
                mDiacrisisAttrs.Add(new string[] { "dia_LAN2_count" + (i + 1).ToString(), "UInt32", (260 + i * 8).ToString(),"" });
            }
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_status", "enum", "400", "未连接|已连接|连接中...|验证...|订阅.." });
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_connect","UInt32","392",""});
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_connect_ok", "UInt32", "396"  ,""});
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_public_count", "UInt32", "404"  ,""});
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_sub_count", "UInt16", "408","" });
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_ip_addr", "ip", "412" ,""});
            mDiacrisisAttrs.Add(new string[] { "dia_4G_status", "enum", "416","未就绪|就绪" });
            mDiacrisisAttrs.Add(new string[] { "dia_4G_CSQ", "Byte", "417","" });
            mDiacrisisAttrs.Add(new string[] { "dia_4G_net", "enum", "418", "未联网|联网" });
            mDiacrisisAttrs.Add(new string[] { "dia_4G_sim", "string20", "420" ,""});
            
            // The assigned handler has an empty body, so nothing on this form reacts when a
            // configuration write completes.
            WriteConfigComplete = new WriteConfigEvent(WriteConfigComplete_Handle);

            // mReadMapConfigLen is set to 1024 after the controls are built. The tick parses MQTT
            // points only when that length exceeds 1024, so with this starting value the point
            // lists stay empty.
            InitializeComponent();
            //modbusMap 长度
            mReadMapConfigLen = 1024;
        }

        private void WriteConfigComplete_Handle()
        {
           
        }

       /// <summary>
       /// Runs once when the form is shown. mIPAddress is read here, so the title shows the target
       /// address before any device information arrives. The timer is started last among the data
       /// steps, so every later UI refresh happens in the tick.
       /// </summary>
       private  void frmNET30_WG_Load(object sender, EventArgs e)
        {
            mHeader = this.Text;
            mTitle = mIPAddress;
            this.Text = mHeader + " - " + mTitle;
            timer1.Interval = 100;
            timer1.Enabled = true;
            // Index 1 makes the tick set the test function code to 3, and index 0 sets it to 1.
            comboBox1.SelectedIndex = 1;
            groupBox7.Visible = false;
            // Removing these pages from the tab control hides them for the whole session; they are
            // never added back in this form.
            tabControl1.TabPages.Remove(tabPage1);
            tabControl1.TabPages.Remove(tabPage6);
        }

        /// <summary>
        /// Runs every 100 ms on the UI thread and does all control updates. It returns early only
        /// at the configuration check near its end, so the steps above that check run on every
        /// tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //扫描
            if (IsScanWifi)
            {
                // Text is written only when it differs, so the button caption is not reassigned on
                // every tick.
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

            // The count is read without the lock as a quick skip. The list is then walked and
            // cleared inside the lock, so each queued scan result is shown only once.
            if (mWifiAps.Count > 0)
            {
                lock (mWifiAps)
                {
                    for (int i = 0; i < mWifiAps.Count; i++)
                    {
                        // One queued string may hold several access points, separated by blank
                        // lines. Only blocks that start with "SSID:" and have at least 7 lines are
                        // used.
                        string[] ap_split = Regex.Split(mWifiAps[i], "\r\n\r\n");
                        for (int k = 0; k < ap_split.Length; k++)
                        {
                            if (ap_split[k].Length > 0 && ap_split[k].StartsWith("SSID:"))
                            {
                                string[] items = Regex.Split(ap_split[k], "\r\n");
                                if (items.Length >= 7)
                                {
                                    ListViewItem item = null;
                                    bool flag = false;
                                    for (int j = 0; j < items.Length; j++)
                                    {
                                        // Each line must split into exactly two parts on ':'. A
                                        // value containing another colon gives more parts, so that
                                        // line is ignored. For example, "SSID:Home", "Security:3"
                                        // and "RSSI:45" become a row of Home, WPA2 and -45dbm.
                                        string[] strings = items[j].Split(':');
                                        if (strings.Length == 2)
                                        {
                                            if (strings[0] == "SSID")
                                            {
                                                for (int l = 0; l < listView1.Items.Count; l++)
                                                {
                                                    if (listView1.Items[l].SubItems[0].Text == strings[1])
                                                    {
                                                        flag = true;
                                                        break;
                                                    }
                                                }
                                                // An SSID already in listView1 stops this block at
                                                // once. The existing row keeps its old security and
                                                // RSSI, and no duplicate row is added.
                                                if (flag)
                                                    break;
                                                item = new ListViewItem(new string[] { strings[1], null, null, null });
                                                listView1.Items.Add(item);
                                            }
                                            else if (strings[0] == "Security")
                                            {
                                                // item is null when a Security or RSSI line comes
                                                // before the block's SSID line, so such values are
                                                // dropped.
                                                if (item != null)
                                                {
                                                    if (strings[1] == "0")
                                                        item.SubItems[1].Text = "无";
                                                    else if (strings[1] == "1")
                                                        item.SubItems[1].Text = "WEP";
                                                    else if (strings[1] == "2")
                                                        item.SubItems[1].Text = "WPA";
                                                    else if (strings[1] == "3")
                                                        item.SubItems[1].Text = "WPA2";
                                                    else
                                                        item.SubItems[1].Text = "未知";
                                                }
                                            }
                                            else if (strings[0] == "RSSI")
                                            {
                                                if (item != null)
                                                    item.SubItems[2].Text ="-" +  strings[1] + "dbm";
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                    mWifiAps.Clear();
                }
            }
            // Messages queued by other code are appended in order, one per line, then cleared
            // while still under the lock so none is shown twice.
            lock (mMessageLock)
            {
                foreach (string text in mMessage)
                {
                    textBox1.AppendText(text);
                    textBox1.AppendText("\r\n");
                }
                mMessage.Clear();
            }
         
            if (tagDebug)
            {
                // Expands bits into 1024 one-byte flags. Flag i takes bit i%8 of byte 9+i/8; for
                // example, flag 10 is bit 2 of byte 10. This needs 128 bytes from position 9.
                if (cmd_read_tag_read == 0 && mGetDiacrisisModbusS7New)
                {
                    byte[] statusinfo = new byte[1024];
                    for (int i = 0; i < statusinfo.Length; i++)
                    {
                        if ((1 << (i % 8) & mDiacrisisModbusS7Info[9 + i / 8]) == 0)
                        {
                            statusinfo[i] = 0;
                        }
                        else
                        {
                            statusinfo[i] = 1;
                        }
                    }
                }
            }
            // CanFocus is true only when the page and its parents are visible and enabled.
            // Diagnostics are therefore requested only while that tab is showing.
            if (tabPage2.CanFocus)
            {
                GetDiacrisis();
            }

            //模拟测试
            if (mTest != null)
            {
                // While the test runs, its parameters are taken from the form on every tick. A
                // combo index other than 0 or 1 leaves mFC unchanged.
                if (mTest.mRun)
                {
                    //基本参数
                    if (comboBox1.SelectedIndex == 0)
                    {
                        mTest.mFC = 1;
                    }
                    else if (comboBox1.SelectedIndex == 1)
                    {
                        mTest.mFC = 3;
                    }
                    textBox2.Enabled = false;
                    // A parse failure in any box is swallowed; the assignments before it still
                    // take effect and the rest keep their previous values.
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
                    // button11 is enabled only while running and while mStartSend is 0.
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
                // Runs whether or not the test is active. Typing 200 into textBox5 is read as 200
                // while running, then cut back to 110 and written to the box on the same tick.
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

            if (GetDiacrisisFlag)
            {
                UpdateDiacrisisToUI(tabPage2);
                try
                {

                    // Bytes 29 to 33 give the mode flag, rate, data bits, parity and stop bits.
                    // For example, 1,3,1,0,0 formats as "自动  9600,8,None,1". Any index outside the
                    // lookup arrays is caught and leaves the label as it was.
                    dia_X1Settings.Text = string.Format("{0} {1},{2},{3},{4}",
                        mDiacrisisInfo[29] == 1 ? "自动 " : "手动 ",
                        strRate[mDiacrisisInfo[30]], strData[mDiacrisisInfo[31]],
                        strPairty[mDiacrisisInfo[32]], strStop[mDiacrisisInfo[33]]);
                }
                catch { }
                try
                {

                    // Same layout as above, read from bytes 34 to 38.
                    dia_X2Settings.Text = string.Format("{0} {1},{2},{3},{4}",
                        mDiacrisisInfo[34] == 1 ? "自动 " : "手动 ",
                        strRate[mDiacrisisInfo[35]], strData[mDiacrisisInfo[36]],
                        strPairty[mDiacrisisInfo[37]], strStop[mDiacrisisInfo[38]]);
                }
                catch { }
                // Totals for nine pools sit at bytes 140 to 148 and their used counts at 149 to
                // 157. Each pool label shows used/total, zero-padded to two digits.
                int dialen = 140; //0x8C
                int diaused = 149; //0x95
                dia_memp_0.Text = string.Format("{0:00}/{1:00}", mDiacrisisInfo[diaused], mDiacrisisInfo[dialen]);
                // The second pool also shows bytes 158 and 159. The last figure is total minus
                // byte 158 minus used minus byte 159; for example, 20 − 8 − 5 − 2 = 5. The bytes
                // are added as ints, so a negative result prints with a minus sign.
                dia_memp_1.Text = string.Format("{0:00}/{1:00} active {2:00} tw {3:00}  leak {4:00}", mDiacrisisInfo[diaused + 1], mDiacrisisInfo[dialen + 1], mDiacrisisInfo[158],mDiacrisisInfo[159],mDiacrisisInfo[dialen + 1]- mDiacrisisInfo[158]- mDiacrisisInfo[diaused + 1]- mDiacrisisInfo[159]);
                dia_memp_2.Text = string.Format("{0:00}/{1:00}", mDiacrisisInfo[diaused + 2], mDiacrisisInfo[dialen + 2]);
                dia_memp_3.Text = string.Format("{0:00}/{1:00}", mDiacrisisInfo[diaused + 3], mDiacrisisInfo[dialen + 3]);
                dia_memp_4.Text = string.Format("{0:00}/{1:00}", mDiacrisisInfo[diaused + 4], mDiacrisisInfo[dialen + 4]);
                dia_memp_5.Text = string.Format("{0:00}/{1:00}", mDiacrisisInfo[diaused + 5], mDiacrisisInfo[dialen + 5]);
                dia_memp_6.Text = string.Format("{0:00}/{1:00}", mDiacrisisInfo[diaused + 6], mDiacrisisInfo[dialen + 6]);
                dia_memp_7.Text = string.Format("{0:00}/{1:00}", mDiacrisisInfo[diaused + 7], mDiacrisisInfo[dialen + 7]);
                dia_memp_8.Text = string.Format("{0:00}/{1:00}", mDiacrisisInfo[diaused + 8], mDiacrisisInfo[dialen + 8]);
                dia_tcp_back.Text = string.Format("{0:00}", mDiacrisisInfo[160]);
                // Six bytes from 224 to 229 are printed as uppercase two-digit hex, joined by
                // hyphens.
                dia_wifi_mac.Text = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}",
                                     mDiacrisisInfo[224], mDiacrisisInfo[225], mDiacrisisInfo[226],
                                    mDiacrisisInfo[227], mDiacrisisInfo[228], mDiacrisisInfo[229]);
                //运行时间
                UInt32 runningtime = BitConverter.ToUInt32(mDiacrisisInfo, 96);
                // The running time is a 32-bit count of seconds read at position 96, using the
                // host byte order of BitConverter. It is split into days, hours, minutes and
                // seconds; for example, 90061 becomes 1, 1, 1 and 1.
                int tianshu =(int)( runningtime / 86400);
                uint temptime = runningtime % 86400;
                int xiaoshi = (int)temptime / 3600;
                int temps = (int)temptime % 3600;
                int fenzhong = temps / 60;
                int miaoshu = temps % 60;
                // Leading zero units are left out, but once one unit is printed all smaller units
                // follow. For example, 3605 shows 1小时0分钟5秒, and 5 shows only 5秒.
                bool skipLeadingZero = true;
                string sss = "已运行: ";
                if ((skipLeadingZero && tianshu != 0) || !skipLeadingZero)
                {
                    sss += tianshu.ToString() + "天";
                    skipLeadingZero = false;
                }
                if ((skipLeadingZero && xiaoshi != 0) || !skipLeadingZero)
                {
                    sss += xiaoshi.ToString() + "小时";
                    skipLeadingZero = false;
                }
                if ((skipLeadingZero && fenzhong != 0) || !skipLeadingZero)
                {
                    sss += fenzhong.ToString() + "分钟";
                    skipLeadingZero = false;
                }

                sss += miaoshu.ToString() + "秒";
                dia_Runningtime.Text = sss;
            }
            // Any status other than the three handled leaves the label as it was.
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

            if (IsReadGernal)
            {
                groupBox1.Enabled = true;
                //基本信息是否可用
                if (DeviceInfoFlag)
                {
                    // The device information is parsed again on every tick while DeviceInfoFlag is
                    // set. A null result leaves the labels and title as they were.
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
                        textBox2.Text = devinfo.IP_ADDRESS;
                        // The title is rebuilt from mHeader, not from the current Text, so
                        // repeated ticks do not stack names.
                        this.Text = mHeader + "[" + devinfo.DeviceName + "] - " + devinfo.IP_ADDRESS;
                    }
                }
            }
            else
            {
                groupBox1.Enabled = false;
            }

            if (WriteConfigFlag)
            {
            }

            // This check comes last so the earlier panels keep updating even before any
            // configuration has been read. Only the configuration display is skipped.
            if (!IsReadConfig)
            {
                tabControl1.Enabled = false;
                return;
            }
            tabControl1.Enabled = true;
            // The lists are cleared before they are refilled, so ticks that see the flag again
            // rebuild the rows rather than append to them.
            if (ReadConfigFlag)
            {
                try
                {
                    UpdateConfigToUI(tabControl1);
                    mModbusMqttItems.Clear();
                    listPoints.Items.Clear();
                    mModbusMqttItems2.Clear();
                    listPoints2.Items.Clear();
                    // Point data starts right after the first 1024 bytes of the map read. If
                    // nothing was read beyond that, both lists stay empty.
                    if (mReadMapConfigLen > 1024)
                    {
                        ModbusMqttItem.FromArray(mReadMapConfig, 1024, ref mModbusMqttItems,ref mModbusMqttItems2);
                    }
                    for (int i = 0; i < mModbusMqttItems.Count; i++)
                    {
                        // Each row starts with five empty cells for UpdatePointList to fill, and
                        // gets its position in the list as index.
                        var list = new ListViewItem(new string[5]);
                        UpdatePointList(i, list, mModbusMqttItems[i]);
                        listPoints.Items.Add(list);
                    }
                    for (int i = 0; i < mModbusMqttItems2.Count; i++)
                    {
                        var list = new ListViewItem(new string[5]);
                        UpdatePointList(i, list, mModbusMqttItems2[i]);
                        listPoints2.Items.Add(list);
                    }
                }
                catch
                {
                    // Any exception from the UI update or the point parsing lands here, and the
                    // user is told to restore factory settings.
                    SendMessage("参数解析错误，建议恢复出厂设置");
                }
                try
                {
                    TagConfigList.Clear();
                }
                catch
                {
                    SendMessage("参数解析错误，建议恢复出厂设置");
                }
            }
        }

        /// <summary>
        /// Reads 8-byte records from offset until end or an unknown tag byte. A 0xCE record starts
        /// a map item: register at +1, address at +4/+5 in little-endian order, count at +7. For
        /// example, CE 03 00 00 10 00 00 02 gives register 3, address 16 and count 2. A 0xA0 record
        /// adds a sub-entry to the latest item. The return value is the offset just past the last
        /// record consumed.
        /// </summary>
        int ModbusMapFromBytes(byte[] data,int offset,int end,ref List<brmodbusmapitem> maplist)
        {
            int n = 0;
            brmodbusmapitem item = null;
            while (n < 256)
            {
                // end is checked only at the start of a record, so each record that starts before
                // end must have all 8 of its bytes inside data.
                if (offset >= end)
                    break;
                if (data[offset] == 0xCE) //modbusmap
                {
                    item = new brmodbusmapitem();
                    item.reg = (modbusReg)data[offset + 1];
                    item.addr = (UInt16)(data[offset+4] | (data[offset+5] << 8));
                    item.count = (byte)data[offset+7];
                    offset += 8;
                    maplist.Add(item);
                }
                else if (data[offset] == 0xA0)
                {
                    // An 0xA0 record that comes before any 0xCE record has no parent. It is
                    // skipped, but its 8 bytes are still consumed.
                    if (item != null)
                    {
                        brmapitem sub = new brmapitem();
                        sub.type = data[offset + 1];
                        // The sub-address is three bytes in big-endian order; bytes +5 to +7 are
                        // not read.
                        sub.addr = (uint)((data[offset + 2] << 16) | (data[offset + 3] << 8) | data[offset + 4]);
                        sub.parent = item;
                        item.brmap.Add(sub);
                    }
                    offset += 8;
                }
                else
                    break;
            }
            return offset;
        }

        /// <summary>
        /// Writes the same record format ModbusMapFromBytes reads: each item is followed by its
        /// sub-entries, with unused bytes zeroed. data needs 8 bytes per item plus 8 per sub-entry;
        /// for example, one item with two sub-entries takes 24 bytes. Returns the offset just past
        /// the last record.
        /// </summary>
        int ModbusMapToBytes(byte[] data, int offset , List<brmodbusmapitem> maplist)
        {
            for (int i = 0; i < maplist.Count; i++)
            {
                // Called before the count byte is written, so whatever CheckCount changes on the
                // item ends up in the record.
                maplist[i].CheckCount();
                data[offset] =(byte)0xCE;
                data[offset + 1] = (byte)maplist[i].reg;
                data[offset + 2] = 0;
                data[offset + 3] =0;
                // Only the low 16 bits of the item address are stored, low byte first. For
                // sub-entries below, only the low 24 bits are kept, high byte first.
                data[offset + 4] =(byte) maplist[i].addr;
                data[offset + 5] = (byte)(maplist[i].addr>>8);
                data[offset + 6] =0;
                data[offset + 7] = maplist[i].count;
                offset += 8; //8字节  ce xx 00 00 xx xx 00 count
                for (int j = 0; j < maplist[i].brmap.Count; j++)
                {
                    data[offset] = (byte)0xA0; //类型a0
                    data[offset + 1] = maplist[i].brmap[j].type;
                    data[offset + 2] = (byte)(maplist[i].brmap[j].addr >> 16);
                    data[offset + 3] = (byte)(maplist[i].brmap[j].addr >> 8);
                    data[offset + 4] = (byte)maplist[i].brmap[j].addr;
                    data[offset + 5] = 0;
                    data[offset + 6] = 0;
                    data[offset + 7] = 0;
                    offset += 8;//8字节 a0 xx xx xx xx 00 00 00
                }
            }
            return offset;
           
        }


        /// <summary>
        /// Builds one row per configured tag: a 1-based number, the name, the type text, and the
        /// holding-register start. The start is the running total of word sizes; for example, types
        /// of 2, 2 and 1 words start at 0, 2 and 4.
        /// </summary>
        void updateConfiglist()
        {
            int totalcount = 0;
            for (int i = 0; i < TagConfigList.Count; i++)
            {
                string[] ss = { (i + 1).ToString(), TagConfigList[i].tagName, 
                                  br_data_type.toDataTypeString((byte)(TagConfigList[i].tagType-1)),
                                  "[03]HoldingRegister "+totalcount,
                                  ""
                                  };
                // tagType is one above the index br_data_type expects. A tagType of 0 wraps to 255
                // through the byte cast.
                byte count = br_data_type.toDataTypeWords((byte)(TagConfigList[i].tagType - 1));
                ListViewItem item = new ListViewItem(ss);
                // A type with zero words is marked red and does not move later start addresses
                // forward.
                if (count == 0)
                {
                    item.BackColor = System.Drawing.Color.Red;
                }
                else
                {//点表只有类型不一样，库大小是不一样的
                    totalcount += count;
                }
            }
        }
        /// <summary>
        /// Pairs TagList with TagConfigList by position. A row is red when the name or type at the
        /// same index differs, and yellow when TagList is longer and has no configured entry at
        /// that index.
        /// </summary>
        void updatelist()
        {
            for (int i = 0; i < TagList.Count; i++)
            {
                ListViewItem item = new ListViewItem(new string[] { (i+1).ToString(), TagList[i].tagName, br_data_type.toDataTypeString((byte)(TagList[i].tagType-1)) });
                if (i < TagConfigList.Count)
                {
                    if ((TagConfigList[i].tagName != TagList[i].tagName || TagConfigList[i].tagType != TagList[i].tagType))
                    {
                        item.BackColor = System.Drawing.Color.Red;
                    }
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Yellow;
                }
            }
        }
    }
}
