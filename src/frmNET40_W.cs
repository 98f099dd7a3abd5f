/*
 * Drives a device-configuration form. The constructor registers setting and diagnostic attributes
 * as {name, type, byte offset, extra} entries in lists inherited from MainBaseEx, and a 100 ms
 * timer turns state filled in by other code into UI updates. On each tick the handler drains
 * queued Wi-Fi scan text into listView1 and queued log messages into textBox1. It also mirrors the
 * Modbus TCP test object to and from its controls, and formats diagnostics, device info and, once
 * config is readable, the configuration and both point lists. The scan list and the message queue
 * are shared with other code and are drained under their locks. ModbusMapFromBytes separately
 * decodes 8-byte map records into parent groups and child items.
 */
namespace PriveLix
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    /// <summary>
    /// 单X口主类
    /// </summary>
    public partial class frmNET40_W : MainBaseEx
    {
        private string mTitle = "";
        /// <summary>
        /// The caption as it was at load time. The tick rebuilds the caption from it, so repeated
        /// rewrites replace the device name and IP instead of appending them again.
        /// </summary>
        private string mHeader = "";
        /// <summary>
        /// Modbus TCP test session. While it runs, the tick copies the function code, start, count
        /// and address into it from the form, and on every tick copies its counters and last
        /// messages back out.
        /// </summary>
        private ModbusTcpTest mTest = new ModbusTcpTest();


        private List<int> X1RequestDelta = new List<int>();
        private List<int> X2RequestDelta = new List<int>();

        private List<int> TcpRequestDelta = new List<int>();

        private List<int> ModbusRequestDelta = new List<int>();

        /// <summary>
        /// Baud rate choices as text, lowest first.
        /// </summary>
        private string[] strRate = new string[]
        {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "187500",
            "500000"
        };

        private string[] strPairty = new string[]
        {
            "None",
            "EVEN",
            "ODD"
        };

        private string[] strData = new string[]
        {
            "7",
            "8"
        };

        private string[] strStop = new string[]
        {
            "1",
            "2"
        };
        private List<TagItem> TagList = new List<TagItem>();
        /// <summary>
        /// Emptied each time a configuration read is applied in the tick.
        /// </summary>
        private List<TagItem> TagConfigList = new List<TagItem>();

        /// <summary>
        /// Filled by ModbusMqttItem.FromArray and shown row for row in listPoints; the second list
        /// feeds listPoints2. Each list is cleared together with its list view, so item i always
        /// matches row i.
        /// </summary>
        private List<ModbusMqttItem> mModbusMqttItems = new List<ModbusMqttItem>();

        private List<ModbusMqttItem> mModbusMqttItems2 = new List<ModbusMqttItem>();
        /// <summary>
        /// 构造
        /// </summary>
        public frmNET40_W()
        {
            // 参数设置区域
            mSettingAttrs.Add(new string[] { "cfg_DeviceDesc", "string32", "20", "" });
            // Each entry is {name, type, byte offset, extra}, with the offset indexing the config
            // block. The layout implies 4 bytes for "ip" (IP, mask and gateway sit at 0, 4 and 8),
            // 1 for Byte, 2 for UInt16, 4 for UInt32 and N for stringN. Offsets are not in
            // ascending order (the second IP is at 96 but its mask at 292), so a new entry must be
            // checked against every existing range for overlap.
            mSettingAttrs.Add(new string[] { "cfg_IP", "ip", "0", "" });
            mSettingAttrs.Add(new string[] { "cfg_Mask", "ip", "4", "" });
            mSettingAttrs.Add(new string[] { "cfg_Gate", "ip", "8", "" });
            mSettingAttrs.Add(new string[] { "cfg_IP2", "ip", "96", "" });
            mSettingAttrs.Add(new string[] { "cfg_Mask2", "ip", "292", "" });
            mSettingAttrs.Add(new string[] { "cfg_Gate2", "ip", "296", "" });
            mSettingAttrs.Add(new string[] { "cfg_convert_direct", "Byte", "14", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1baud_rate", "Byte", "15", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1data_len", "Byte", "16", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1parity", "Byte", "17", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1stop_bit", "Byte", "18", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1RetryCount", "Byte", "19", "" });
            mSettingAttrs.Add(new string[] { "cfg_X2baud_rate", "Byte", "84", "" });
            mSettingAttrs.Add(new string[] { "cfg_X2data_len", "Byte", "85", "" });
            mSettingAttrs.Add(new string[] { "cfg_X2parity", "Byte", "86", "" });
            mSettingAttrs.Add(new string[] { "cfg_X2stop_bit", "Byte", "87", "" });
            mSettingAttrs.Add(new string[] { "cfg_X3baud_rate", "Byte", "88", "" });
            mSettingAttrs.Add(new string[] { "cfg_X3data_len", "Byte", "89", "" });
            mSettingAttrs.Add(new string[] { "cfg_X3parity", "Byte", "90", "" });
            mSettingAttrs.Add(new string[] { "cfg_X3stop_bit", "Byte", "91", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1SendInterval", "UInt16", "92", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1TimeOut", "UInt16", "506", "" });
            mSettingAttrs.Add(new string[] { "cfg_Modbus_Port", "UInt16", "504", "" });
            mSettingAttrs.Add(new string[] { "cfg_TCP_Addr_Mode", "Byte", "94", "" });
            mSettingAttrs.Add(new string[] { "cfg_TCP_Modbus_Addr", "Byte", "95", "" });
            mSettingAttrs.Add(new string[] { "cfg_UDPPort", "UInt16", "498", "" });
            mSettingAttrs.Add(new string[] { "cfg_watchdog", "Byte", "500", "" });
            mSettingAttrs.Add(new string[] { "cfg_watchdog_time", "UInt16", "502", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_mode", "Byte", "300", ""});
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_IP", "ip", "316", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_Mask", "ip", "320", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_dhcp", "Byte", "302", "" });
            // Only the two SSID strings carry "GBK" in the fourth field, the name of a Chinese
            // text encoding; the password strings leave it empty.
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_name", "string32", "348", "GBK" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_password", "string16", "380", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_ip_st", "ip", "328", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_end", "ip", "332", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_dns", "ip", "336", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_dns2", "ip", "340", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_ip_mode", "Byte", "400", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_name", "string32", "448", "GBK" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_password", "string16", "480", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_ip", "ip", "416", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_mask", "ip", "420", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_gate", "ip", "424", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_mode", "Byte", "429", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_pw_mode", "Byte", "430", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_conn_mode", "Byte", "431", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_mac", "mac", "432", "" });
            mSettingAttrs.Add(new string[] { "cfg_LAN1_To", "Byte", "1080", "" });
            mSettingAttrs.Add(new string[] { "cfg_LAN1_SRC", "Byte", "1081", "" });
            mSettingAttrs.Add(new string[] { "cfg_LAN1_DIST", "Byte", "1082", "" });
            mSettingAttrs.Add(new string[] { "cfg_dist_net", "Byte", "1083", "" });
            mSettingAttrs.Add(new string[] { "cfg_mon_ip", "ip", "1084", "" });
            mSettingAttrs.Add(new string[] { "cfg_mon_port", "UInt16", "1088", "" });
            mSettingAttrs.Add(new string[] { "cfg_mon_prot", "Byte", "1090", "" });
            // Eight mapping slots of 20 bytes each, starting at 130 and numbered 1 to 8 in their
            // names. For slot 3 (i = 2) the fields land at 170, 171, 172–175, 176, 178 and 185.
            // Offsets 10–14 and 16–19 inside each slot are not registered here, and the last slot
            // ends by 289, just below the second mask at 292.
            for (int i = 0; i < 8; i++)
            {
                mSettingAttrs.Add(new string[] { "cfg_map_enable" + (i + 1).ToString(), "Byte", (130 + i * 20).ToString(), "" });
                mSettingAttrs.Add(new string[] { "cfg_map_mod" + (i + 1).ToString(), "Byte", (131 + i * 20).ToString(), "" });
                mSettingAttrs.Add(new string[] { "cfg_map_ip" + (i + 1).ToString(), "ip", (132 + i * 20).ToString(), "" });
                mSettingAttrs.Add(new string[] { "cfg_map_port" + (i + 1).ToString(), "UInt16", (136 + i * 20).ToString(), "" });
                mSettingAttrs.Add(new string[] { "cfg_map_listen" + (i + 1).ToString(), "UInt16", (138 + i * 20).ToString(), "" });
                mSettingAttrs.Add(new string[] { "cfg_map_connectmode" + (i + 1).ToString(), "Byte", (145 + i * 20).ToString(), "" });
            }
            // MQTT block packed back to back. The 64-byte server string at 518 ends at 581, where
            // the username begins; topic, will topic and client string follow the same way, with
            // the client ending at 921.
            mSettingAttrs.Add(new string[] { "cfg_mqtt_net", "Byte", "508", "" });
            mSettingAttrs.Add(new string[] { "cfg_heart_time", "UInt16", "509", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_enable", "Byte", "511", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_interval", "UInt32", "512", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_port", "UInt16", "516", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_server", "string64", "518", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_username", "string32", "582", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_password", "string32", "614", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_topic", "string128", "646", "" });
            mSettingAttrs.Add(new string[] { "cfg_will_topic", "string128", "774", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_client", "string20", "902", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_plc_interval", "UInt16", "922", "" });//922
            mSettingAttrs.Add(new string[] { "cfg_mqtt_tcp_ip", "ip", "924", "" });//924
            mSettingAttrs.Add(new string[] { "cfg_mqtt_tcp_port", "UInt16", "928", "" });
            mSettingAttrs.Add(new string[] { "cfg_LAN1_DHCP", "Byte", "930", "" });
            mSettingAttrs.Add(new string[] { "cfg_LAN2_DHCP", "Byte", "931", "" });
            // The subscribe topic runs from 934 to 1061 and the client id from 1100 to 1131, past
            // the 1024 mark used for the map buffer length later in the constructor.
            mSettingAttrs.Add(new string[] { "cfg_mqtt_sub_topic", "string128", "934", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_client_id", "string32", "1100", "" });
            // 诊断数据区域
            mDiacrisisAttrs.Add(new string[] { "dia_X1Request", "UInt32", "44", "" });
            // Diagnostic entries use the same four fields but offset into the diagnostic block.
            // They can reuse numbers already taken by settings: 320 is the Wi-Fi AP mask setting
            // and also the STA address here.
            mDiacrisisAttrs.Add(new string[] { "dia_X1Respose", "UInt32", "48", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_X1_delta", "UInt32", "52", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_X2Request", "UInt32", "56", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_X2Respose", "UInt32", "60", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_X2_delta", "UInt32", "64", "" });
            // For "enum" entries the fourth field lists the display labels in order, separated by
            // '|'. Here there are two labels; elsewhere there are up to five.
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_ok", "enum", "113", "未就绪|就绪"});
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_sta_link", "enum", "114", "未连接|已连接|连接中...|未知"});
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_ap_link", "enum", "115", "未创建|已连接|热点已创建|未知"});
            mDiacrisisAttrs.Add(new string[] { "dia_sta_ip", "ip", "320", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_ap_ip", "ip", "324", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_lan1_ip", "ip", "440", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_lan2_ip", "ip", "444", "" });
            mDiacrisisAttrs.Add(new string[] { "lan1_count", "Byte", "93", "" });
            mDiacrisisAttrs.Add(new string[] { "lan2_count", "Byte", "94", "" });
            mDiacrisisAttrs.Add(new string[] { "total_count", "Byte", "95", "" });
            mDiacrisisAttrs.Add(new string[] { "lanw_count", "Byte", "120", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_x1_com_error", "UInt32", "100", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_x2_com_error", "UInt32", "104", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_memp_reset", "UInt32", "136", "" });
            mDiacrisisAttrs.Add(new string[] { "lan1_rx_packet", "UInt32", "188", "" });
            mDiacrisisAttrs.Add(new string[] { "lan1_rx_broadcast", "UInt32", "192", "" });
            mDiacrisisAttrs.Add(new string[] { "lan1_tx_packet", "UInt32", "196", "" });
            mDiacrisisAttrs.Add(new string[] { "lan2_rx_packet", "UInt32", "200", "" });
            mDiacrisisAttrs.Add(new string[] { "lan2_rx_broadcast", "UInt32", "204", "" });
            mDiacrisisAttrs.Add(new string[] { "lan2_tx_packet", "UInt32", "208", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_error_count", "UInt16", "122", "" });
            mDiacrisisAttrs.Add(new string[] { "sys_rst_count", "UInt32", "124", "" });
            mDiacrisisAttrs.Add(new string[] { "lan1_rst_count", "UInt32", "128", "" });
            mDiacrisisAttrs.Add(new string[] { "lan2_rst_count", "UInt32", "132", "" });
            mDiacrisisAttrs.Add(new string[] { "pcb_null_count", "UInt16", "176", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_watchdog", "enum", "184", "已关闭|已开启" });
            mDiacrisisAttrs.Add(new string[] { "dia_watchdog_lan1", "UInt16", "180", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_watchdog_lan2", "UInt16", "182", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_tcp_server_count", "UInt32", "162", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_tcp_client_count", "UInt32", "166", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_tcp_client_ok_count", "UInt32", "170", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_dynamic_count", "UInt16", "174", "" });
            // The first six of these floats share offsets 188–208 with the packet counters above,
            // so each of those four-byte fields is registered twice, once as UInt32 and once as
            // float.
            mDiacrisisAttrs.Add(new string[] { "lan1_speed_recv_kbs", "float", "188", "0.00" });
            mDiacrisisAttrs.Add(new string[] { "lan2_speed_recv_kbs", "float", "192", "0.00" });
            mDiacrisisAttrs.Add(new string[] { "lan1_speed_send_kbs", "float", "196", "0.00" });
            mDiacrisisAttrs.Add(new string[] { "lan2_speed_send_kbs", "float", "200", "0.00" });
            mDiacrisisAttrs.Add(new string[] { "wifi_sta_speed_recv_kbs", "float", "204", "0.00" });
            mDiacrisisAttrs.Add(new string[] { "wifi_ap_speed_recv_kbs", "float", "208", "0.00" });
            mDiacrisisAttrs.Add(new string[] { "wifi_sta_speed_send_kbs", "float", "212", "0.00" });
            mDiacrisisAttrs.Add(new string[] { "wifi_ap_speed_send_kbs", "float", "216", "0.00" });
            // Per-slot counters for the eight mapping slots, interleaved in 8-byte steps. Slot i+1
            // has its LAN1 count at 256+8i and its LAN2 count at 260+8i, so slot 8 ends at 319,
            // right before the STA address at 320.
            for (int i = 0; i < 8; i++)
            {
                mDiacrisisAttrs.Add(new string[] { "dia_LAN1_count" + (i+1).ToString(), "UInt32", (256 + i * 8).ToString(), "" });
                mDiacrisisAttrs.Add(new string[] { "dia_LAN2_count" + (i+1).ToString(), "UInt32", (260 + i * 8).ToString(), "" });
            }
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_status", "enum", "400", "未连接|已连接|连接中...|验证...|订阅.." });
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_connect", "UInt32", "392", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_connect_ok", "UInt32", "396", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_public_count", "UInt32", "404", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_sub_count", "UInt16", "408", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_ip_addr", "ip", "412", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_4G_status", "enum", "416", "未就绪|就绪"});
            mDiacrisisAttrs.Add(new string[] { "dia_4G_CSQ", "Byte", "417", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_4G_net", "enum", "418", "未联网|联网" });
            // The 20-byte SIM string at 420 ends at 439, directly before the LAN1 address at 440.
            mDiacrisisAttrs.Add(new string[] { "dia_4G_sim", "string20", "420", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_continue_max", "UInt16", "494", ""});
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_fault_count", "UInt16", "496", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_error_recont", "UInt16", "498", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_data_max", "UInt16", "500", "" });
            // Registers WriteConfigComplete_Handle with the base class. Its body is empty, so a
            // completed write leaves this form's state as it was.
            this.WriteConfigComplete = new MainBaseEx.WriteConfigEvent(this.WriteConfigComplete_Handle);
            this.InitializeComponent();
            // Set after InitializeComponent. The tick parses map items from mReadMapConfig only
            // when this length exceeds 1024, so at exactly 1024 no points are parsed unless the
            // value changes.
            base.mReadMapConfigLen = 1024;
        }

        private void WriteConfigComplete_Handle()
        {
        }

        /// <summary>
        /// Builds the caption as "&lt;current text&gt; - &lt;ip&gt;" and starts timer1 at 100 ms,
        /// so the tick runs about ten times a second. Index 1 in comboBox1 makes the test use
        /// function code 3. tabPage1 and tabPage6 are removed here; the tick may later remove
        /// tabPage4 as well.
        /// </summary>
        private void frmNET40_W_Load(object sender, EventArgs e)
        {
            this.mHeader = base.Text;
            this.mTitle = base.mIPAddress;
            base.Text = this.mHeader + " - " + this.mTitle;
            this.timer1.Interval = 100;
            this.timer1.Enabled = true;
            this.comboBox1.SelectedIndex = 1;
            this.groupBox7.Visible = false;
            this.tabControl1.TabPages.Remove(this.tabPage1);
            this.tabControl1.TabPages.Remove(this.tabPage6);

        }

       
        /// <summary>
        /// Runs in a fixed order: scan button label, Wi-Fi scan results, queued messages, tag debug
        /// data, diagnostics request, test session, diagnostics display, device status, device
        /// info, then configuration. Configuration comes last because it can return early when
        /// config is not readable, and that early return leaves all the earlier steps unaffected.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            // The text is written only when it differs, so an unchanged button is not reassigned
            // on every tick.
            if (base.IsScanWifi)
            {
                if (this.btnScan.Text != "扫描中")
                {
                    this.btnScan.Text = "扫描中";
                }
            }
            else if (this.btnScan.Text != "扫描")
            {
                this.btnScan.Text = "扫描";
            }
            // Count is checked before taking the lock, so an empty list costs no lock. The list is
            // then parsed and cleared under the lock, so any code adding scan text must lock the
            // same list object.
            if (this.mWifiAps.Count > 0)
            {
                lock (this.mWifiAps)
                {
                    for (int i = 0; i < this.mWifiAps.Count; i++)
                    {
                        // Each queued text may hold several AP records separated by blank lines.
                        // Only blocks that begin with "SSID:" and have at least seven CRLF lines
                        // are used. Inside a block each line is split on ':' and the first part
                        // picks the column: SSID goes to 0, Security to 1, RSSI to 2, CNN to 3 and
                        // MAC to 4.
                        string[] array = Regex.Split(this.mWifiAps[i],"\r\n\r\n");
                        for (int j = 0; j < array.Length; j++)
                        {
                            if (array[j].Length > 0 && array[j].StartsWith("SSID:"))
                            {
                                string[] array2 = Regex.Split(array[j],"\r\n");
                                if (array2.Length >= 7)
                                {
                                    ListViewItem listViewItem = null;
                                    bool flag = false;
                                    string text = "";
                                    string text2 = "";
                                    for (int k = 0; k < array2.Length; k++)
                                    {
                                        string[] array3 = array2[k].Split(new char[]
                                        {
                                            ':'
                                        });
                                        if (array3.Length >= 2)
                                        {
                                            // Only the part between the first and second colon is
                                            // kept as the name.
                                            if (array3[0] == "SSID")
                                            {
                                                text = array3[1];
                                            }
                                            else if (array3[0] == "MAC")
                                            {
                                                // Rejoins every part after the key with ':', because
                                                // the MAC itself contains colons.
                                                // "MAC:AA:BB:CC:DD:EE:FF" splits into seven parts,
                                                // and parts 1–6 give back "AA:BB:CC:DD:EE:FF".
                                                for (int l = 1; l < array3.Length; l++)
                                                {
                                                    if (l > 1)
                                                    {
                                                        text2 += ":";
                                                    }
                                                    text2 += array3[l];
                                                }
                                                // Column 4 holds the MAC, so it is the duplicate
                                                // key. If any existing row has the same MAC, the
                                                // break below stops reading this block, and that row
                                                // keeps its old security, signal and CNN values.
                                                for (int m = 0; m < this.listView1.Items.Count; m++)
                                                {
                                                    if (this.listView1.Items[m].SubItems[4].Text == text2)
                                                    {
                                                        flag = true;
                                                        break;
                                                    }
                                                }
                                                if (flag)
                                                {
                                                    break;
                                                }
                                                // The row is created only at the MAC line, using the
                                                // SSID read so far. An SSID line that comes after
                                                // MAC does not reach the row, and Security or RSSI
                                                // lines before MAC are skipped by their null checks.
                                                listViewItem = new ListViewItem(new string[]
                                                {
                                                    text,
                                                    null,
                                                    null,
                                                    null,
                                                    text2
                                                });
                                                this.listView1.Items.Add(listViewItem);
                                            }
                                            else if (array3[0] == "CNN")
                                            {
                                                // Unlike the Security and RSSI branches, this one
                                                // has no null check, so it expects the MAC line to
                                                // come earlier in the block.
                                                listViewItem.SubItems[3].Text = array3[1];
                                            }
                                            else if (array3[0] == "Security")
                                            {
                                                if (listViewItem != null)
                                                {
                                                    // Security code 0 shows "无", codes 1–3 show WEP, WPA
                                                    // and WPA2, and any other code shows "未知".
                                                    if (array3[1] == "0")
                                                    {
                                                        listViewItem.SubItems[1].Text = "无";
                                                    }
                                                    else if (array3[1] == "1")
                                                    {
                                                        listViewItem.SubItems[1].Text = "WEP";
                                                    }
                                                    else if (array3[1] == "2")
                                                    {
                                                        listViewItem.SubItems[1].Text = "WPA";
                                                    }
                                                    else if (array3[1] == "3")
                                                    {
                                                        listViewItem.SubItems[1].Text = "WPA2";
                                                    }
                                                    else
                                                    {
                                                        listViewItem.SubItems[1].Text = "未知";
                                                    }
                                                }
                                            }
                                            else if (array3[0] == "RSSI" && listViewItem != null)
                                            {
                                                // The signal value is shown negated with a unit, so
                                                // "RSSI:65" becomes "-65dbm".
                                                listViewItem.SubItems[2].Text = "-" + array3[1] + "dbm";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Cleared while still locked, so each queued text is parsed only once.
                    this.mWifiAps.Clear();
                }
            }
            // Drains mMessage under mMessageLock, appending each message as its own
            // CRLF-terminated line, then empties the queue so no message is shown twice.
            lock (this.mMessageLock)
            {
                foreach (string current in this.mMessage)
                {
                    this.textBox1.AppendText(current);
                    this.textBox1.AppendText("\r\n");
                }
                this.mMessage.Clear();
            }
            // Runs only when tagDebug is set, cmd_read_tag_read is 0 and a new S7 diagnostic block
            // is flagged.
            if (tagDebug)
            {
                if (cmd_read_tag_read == 0)
                {
                    if (mGetDiacrisisModbusS7New)
                    {
                        // Unpacks 1024 flags from bytes 9–136 of mDiacrisisModbusS7Info, low bit
                        // first. Flag i comes from byte 9 + i/8, bit i%8, so flag 10 is bit 2 of
                        // byte 10.
                        byte[] tags = new byte[1024];
                        for (int i = 0; i < tags.Length; i++)
                        {
                            if (((1 << (i % 8)) & mDiacrisisModbusS7Info[9 + i / 8]) != 0)
                            {
                                tags[i] = 1;
                            }
                            else
                            {
                                tags[i] = 0;
                            }
                        }
                        byte req = mDiacrisisModbusS7Info[265];
                        byte res = mDiacrisisModbusS7Info[266];
                        byte count = mDiacrisisModbusS7Info[505];
                        byte errorcount = mDiacrisisModbusS7Info[506];

                        byte tagr = mDiacrisisModbusS7Info[507];
                        byte tagrows = mDiacrisisModbusS7Info[508];
                        byte tagridx = mDiacrisisModbusS7Info[509];
                        byte tagwc = mDiacrisisModbusS7Info[510];
                        byte tagws = mDiacrisisModbusS7Info[511];
                        byte tagadd = mDiacrisisModbusS7Info[512];
                        byte tagcount = mDiacrisisModbusS7Info[513];

                        byte lastrf = mDiacrisisModbusS7Info[514];
                        byte lastrt = mDiacrisisModbusS7Info[515];
                        byte lastwf = mDiacrisisModbusS7Info[516];
                        byte lastwt = mDiacrisisModbusS7Info[517];
                        byte lastwnt = mDiacrisisModbusS7Info[518];
                        byte lastwns = mDiacrisisModbusS7Info[519];
                        byte lastwnr = mDiacrisisModbusS7Info[520];
                    }
                }
            }
            // A TabPage can take focus only while it is visible and enabled, so diagnostics are
            // requested only while tabPage2 is the shown page.
            if (tabPage2.CanFocus)
            {
                this.GetDiacrisis();
            }
            if (mTest != null)
            {
                if (mTest.mRun)
                {
                    // Selection 0 maps to function code 1 and selection 1 to code 3; any other
                    // index leaves the previous code in place.
                    if(comboBox1.SelectedIndex == 0 )
                    {
                        mTest.mFC = 1;
                    }
                    else if(comboBox1.SelectedIndex == 1) 
                    {
                        mTest.mFC = 3;
                    }
                    
                    textBox2.Enabled = false;
                    // Convert throws on text that is empty, non-numeric or out of range, and the
                    // empty catch then keeps the earlier values. Because the parses run in order,
                    // a failure in textBox4 also skips the count and address. For example, "70000"
                    // in textBox4 overflows UInt16, so start, count and address all stay
                    // unchanged.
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
                    // button11 is enabled only while the session runs and mStartSend is zero.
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
                // Caps the count at 110 and writes the cap back to textBox5. Parsing happens first
                // in the same tick, so entering 200 while the session runs shows 110 right away.
                if (mTest.mCount > 110)
                {
                    mTest.mCount = 110;
                    textBox5.Text = mTest.mCount.ToString();
                }
                // The counters and the last send and receive text are copied on every tick,
                // whether or not the session is running.
                this.test_cutoff.Text = mTest.Cutoff.ToString() + "ms";
                this.test_sendcount.Text = mTest.SendCount.ToString();
                this.test_recvcount.Text = mTest.RecvCount.ToString();
                this.test_recvokcount.Text = mTest.RecvOkCount.ToString();
                this.test_timeoutcount.Text = mTest.TimeroutTotalCnt.ToString();
                this.test_reconnectcount.Text = mTest.ReconnectCount.ToString();
                this.textBox6.Text = mTest.SendMessageStr;
                this.textBox7.Text = mTest.RecvMessageStr;
            }
            
            mPingOffset = 460;
            // Besides the attribute-driven update, several labels read diagnostic bytes directly
            // by fixed index.
            if (base.GetDiacrisisFlag)
            {
                this.UpdateDiacrisisToUI(this.tabPage2);

                // Each pool label shows the byte at 149+n over the byte at 140+n, for n from 0 to
                // 8, padded to two digits; for example, 3 and 16 give "03/16".
                int offset = 140;
                int offerr = 149;
                dia_memp_0.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[offerr], mDiacrisisInfo[offset]);
                // Pool 1 also shows bytes 158 and 159 and a remainder equal to byte 141 minus
                // bytes 158, 150 and 159. The bytes are promoted to int, so the remainder can go
                // negative: 10-3-4-5 shows "-02".
                dia_memp_1.Text = String.Format("{0:00}/{1:00} active {2:00} tw {3:00}  leak {4:00}", mDiacrisisInfo[offerr + 1], mDiacrisisInfo[offset + 1], mDiacrisisInfo[offerr + 9], mDiacrisisInfo[offerr + 10], mDiacrisisInfo[offset + 1] - mDiacrisisInfo[offerr + 9] - mDiacrisisInfo[offerr + 1] - mDiacrisisInfo[offerr + 10]);
                dia_memp_2.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[offerr + 2], mDiacrisisInfo[offset + 2]);
                dia_memp_3.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[offerr + 3], mDiacrisisInfo[offset + 3]);
                dia_memp_4.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[offerr + 4], mDiacrisisInfo[offset + 4]);
                dia_memp_5.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[offerr + 5], mDiacrisisInfo[offset + 5]);
                dia_memp_6.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[offerr + 6], mDiacrisisInfo[offset + 6]);
                dia_memp_7.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[offerr + 7], mDiacrisisInfo[offset + 7]);
                dia_memp_8.Text = String.Format("{0:00}/{1:00}", mDiacrisisInfo[offerr + 8], mDiacrisisInfo[offset + 8]);
                dia_tcp_back.Text = String.Format("{0:00}", mDiacrisisInfo[160]);
                // Six bytes each from 224–229 and 448–453 are shown as colon-separated uppercase
                // hex pairs.
                dia_wifi_mac.Text = String.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", mDiacrisisInfo[224], mDiacrisisInfo[225], mDiacrisisInfo[226], mDiacrisisInfo[227], mDiacrisisInfo[228], mDiacrisisInfo[229]);
                dia_wifi_sta_mac.Text = String.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", mDiacrisisInfo[448], mDiacrisisInfo[449], mDiacrisisInfo[450], mDiacrisisInfo[451], mDiacrisisInfo[452], mDiacrisisInfo[453]);
                // Uptime in seconds is a UInt32 at byte 96, read by BitConverter in host byte
                // order, then split into days, hours, minutes and seconds. For example, 90061
                // gives 1 day, 1 hour, 1 minute and 1 second.
                uint second = BitConverter.ToUInt32(mDiacrisisInfo,96);
                int day = (int)(second / (24*60*60));
                uint secLeft = (uint)(second % (24 * 60 * 60));
                int hour = (int)(secLeft/(3600));
                int minute, sec;
                secLeft = (uint)(secLeft % 3600);
                minute = (int)(secLeft / 60);
                sec = (int)(secLeft % 60);
                // Leading zero units are left out until the first non-zero one; after that every
                // smaller unit is shown even if zero, and seconds always appear. So 3605 gives
                // "1小时0分钟5秒" and 45 gives "45秒". In the first test strTime is never null, so only
                // day decides.
                bool flag_empty = true;
                string strTime = "已运行: ";
                if (strTime != null && day != 0 || flag_empty == false)
                {
                    strTime += String.Format("{0}天", day);
                    flag_empty = false;
                }
                if (flag_empty && hour != 0 || flag_empty == false)
                {
                    strTime += String.Format("{0}小时", hour);
                    flag_empty = false;
                }
                if (flag_empty && minute != 0 || flag_empty == false)
                {
                    strTime += String.Format("{0}分钟", minute);
                    flag_empty = false;
                }
                strTime += String.Format("{0}秒", sec);
                dia_Runningtime.Text = strTime;
            }
            // States other than Close, Open and Openning leave the status label as it was.
            if (mDeviceStatus == DeviceStatus.Close)
            {
                this.toolStripStatusLabel2.Text = "关闭";
            }
            else if (mDeviceStatus == DeviceStatus.Open)
            {
                this.toolStripStatusLabel2.Text = "已打开";
            }
            else if (mDeviceStatus == DeviceStatus.Openning)
            {
                this.toolStripStatusLabel2.Text = "正在打开";
            }
            // groupBox1 follows IsReadGernal on every tick. Device info is parsed from mDeviceInfo
            // only while DeviceInfoFlag is set, and a null parse result leaves the labels
            // unchanged.
            if (!base.IsReadGernal)
            {
                this.groupBox1.Enabled = false;
            }
            else
            {
                this.groupBox1.Enabled = true;
                if (base.DeviceInfoFlag)
                {
                    this.devinfo = DeviceInfo.ParseFromArray(this.mDeviceInfo);

                    if (this.devinfo != null)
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
                        this.Text = this.mHeader +"["+devinfo.DeviceName+ "] - " + devinfo.IP_ADDRESS;
                        // Any PLC type other than 3 removes tabPage4 and hides groupBox15.
                        if(this.devinfo.PLC_TYPE != 3)
                        {
                            tabControl1.TabPages.Remove(tabPage4);
                            groupBox15.Visible = false;
                        }
                    }
                }
            }
            if (base.WriteConfigFlag && this.devinfo != null)
            {
            }
            // Until config is readable, the whole tab control is disabled and the tick returns
            // here, so nothing below runs.
            if (!base.IsReadConfig)
            {
                this.tabControl1.Enabled = false;
                return;
            }
            this.tabControl1.Enabled = true;
            // ReadConfigFlag triggers a refill. Config values go into the controls under
            // tabControl1, then both point lists and their list views are cleared and rebuilt.
            if (base.ReadConfigFlag)
            {
                try
                {
                    this.UpdateConfigToUI(this.tabControl1);
                    this.mModbusMqttItems.Clear();
                    this.listPoints.Items.Clear();
                    this.mModbusMqttItems2.Clear();
                    this.listPoints2.Items.Clear();
                    // Map items start at byte 1024 of mReadMapConfig and are parsed only when its
                    // length is over 1024; otherwise both lists stay empty after the clears above.
                    if(mReadMapConfigLen > 1024)
                        ModbusMqttItem.FromArray(this.mReadMapConfig, 1024, ref this.mModbusMqttItems, ref this.mModbusMqttItems2);
                    for (int i = 0; i < this.mModbusMqttItems.Count; i++)
                    {
                        // Each row starts with five empty subitems, which UpdatePointList fills
                        // for index i. The second list restarts its index at 0.
                        ListViewItem li = new ListViewItem(new string[5]);
                        UpdatePointList(i, li, this.mModbusMqttItems[i]);
                        this.listPoints.Items.Add(li);
                    }
                    for (int i = 0; i < this.mModbusMqttItems2.Count; i++)
                    {
                        ListViewItem li = new ListViewItem(new string[5]);
                        UpdatePointList(i, li, this.mModbusMqttItems2[i]);
                        this.listPoints2.Items.Add(li);
                    }
                }
                catch {
                    // Any exception while applying config or building the point lists lands here,
                    // so the lists may be left partly filled. A message suggesting a factory reset
                    // is then sent through SendMessage.
                    SendMessage("参数解析错误，建议恢复出厂设置");
                }
                // Clearing TagConfigList has its own try, so a failure there reports the same
                // message independently of the block above.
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
        /// Decodes 8-byte records from data, starting at offset and stopping at end or at the first
        /// record whose lead byte is neither 0xCE nor 0xA0. A 0xCE record opens a group that is
        /// added to maplist, and the 0xA0 records after it become children of that latest group.
        /// Returns the offset where decoding stopped, so a caller can resume from there. maplist is
        /// appended to, never cleared.
        /// </summary>
        int ModbusMapFromBytes(byte[] data, int offset,int end, ref List<brmodbusmapitem> maplist)
        {
            int maxcount = 256;
            int Index = 0;
            brmodbusmapitem parent = null;
            while (Index < maxcount)
            {
                // Only offset is checked against end, so data must hold at least eight bytes past
                // any record start below end.
                if (offset >= end)
                    break;
                // Group record: byte 1 is the register kind, bytes 4–5 a little-endian address and
                // byte 7 the item count; bytes 2, 3 and 6 are not read. For example, CE 03 xx xx
                // 10 27 xx 05 gives kind 3, address 0x2710 = 10000 and count 5.
                if (data[offset] == 0xCE)
                {
                    parent = new brmodbusmapitem();
                    parent.reg = (modbusReg)data[offset + 1];
                    parent.addr = (ushort)(data[offset + 4] | (data[offset + 5] << 8));
                    parent.count = data[offset + 7];
                    offset += 8;
                    maplist.Add(parent);
                }
                else if (data[offset] == 0xA0)
                {
                    // Item record: byte 1 is its type and bytes 2–4 a big-endian 24-bit address,
                    // so 01 00 20 gives 0x010020 = 65568. An item that comes before any group is
                    // skipped, but its 8 bytes are still consumed.
                    if (parent != null)
                    {
                        brmapitem item = new brmapitem();
                        item.type = data[offset + 1];
                        item.addr = (uint)(data[offset + 2] << 16 | (data[offset + 3] << 8) | data[offset + 4]);
                        item.parent = parent;
                        parent.brmap.Add(item);
                    }
                    offset += 8;
                }
                else
                    break;
            }
            // Points at the first byte not consumed; for example, starting at 0 with three valid
            // records and end 24 returns 24.
            return offset;
        }
    }
}
