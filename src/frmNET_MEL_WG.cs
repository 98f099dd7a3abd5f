/*
 * Describes a gateway's configuration and diagnostic fields and prepares the form that shows them.
 * The constructor fills mSettingAttrs and mDiacrisisAttrs with four-string entries, before
 * InitializeComponent runs. Each entry holds a name, a type tag and a decimal offset. Its fourth
 * field is empty, an encoding name such as GBK, or '|'-separated display labels for enum entries.
 * The Load handler then sets the window caption, starts timer1 and fills the eight mapping-type
 * combo boxes gathered in cfg_map_types.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace PriveLix
{
    public partial class frmNET_MEL_WG : MainBaseEx
    {
        /// <summary>
        /// The order is: both attribute lists, then the WriteConfigComplete delegate, then
        /// InitializeComponent, then mReadMapConfigLen. Many entry names match control names used
        /// in Load, such as cfg_map_type1.
        /// </summary>
        public frmNET_MEL_WG()
        {

            // 网关配置
            mSettingAttrs.Add(new string[] { "cfg_DeviceDesc", "string32", "20", "" });
            // Offsets advance by each field's width. The three "ip" entries sit at 0, 4 and 8, so
            // each takes four bytes.
            mSettingAttrs.Add(new string[] { "cfg_IP", "ip", "0", "" });
            mSettingAttrs.Add(new string[] { "cfg_Mask", "ip", "4", "" });
            mSettingAttrs.Add(new string[] { "cfg_Gate", "ip", "8", "" });

            // The second address set is not next to the first. It sits at 96, with its mask and
            // gateway far off at 292 and 296.
            mSettingAttrs.Add(new string[] { "cfg_IP2", "ip", "96", "" });
            mSettingAttrs.Add(new string[] { "cfg_Mask2", "ip", "292", "" });
            mSettingAttrs.Add(new string[] { "cfg_Gate2", "ip", "296", "" });

            // The X1 serial port has six one-byte fields at 14 through 19: protocol, baud rate,
            // data length, parity, stop bits and retry count.
            mSettingAttrs.Add(new string[] { "cfg_X1Prot", "Byte", "14", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1baud_rate", "Byte", "15", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1data_len", "Byte", "16", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1parity", "Byte", "17", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1stop_bit", "Byte", "18", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1RetryCount", "Byte", "19", "" });

            // X2 and X3 take four bytes each, at 84–87 and 88–91. Unlike X1, they have no protocol
            // or retry byte.
            mSettingAttrs.Add(new string[] { "cfg_X2baud_rate", "Byte", "84", "" });
            mSettingAttrs.Add(new string[] { "cfg_X2data_len", "Byte", "85", "" });
            mSettingAttrs.Add(new string[] { "cfg_X2parity", "Byte", "86", "" });
            mSettingAttrs.Add(new string[] { "cfg_X2stop_bit", "Byte", "87", "" });
            mSettingAttrs.Add(new string[] { "cfg_X3baud_rate", "Byte", "88", "" });
            mSettingAttrs.Add(new string[] { "cfg_X3data_len", "Byte", "89", "" });
            mSettingAttrs.Add(new string[] { "cfg_X3parity", "Byte", "90", "" });
            mSettingAttrs.Add(new string[] { "cfg_X3stop_bit", "Byte", "91", "" });

            // A UInt16 spans two bytes, so 92 covers 92–93, just before cfg_TCP_Addr_Mode at 94.
            mSettingAttrs.Add(new string[] { "cfg_X1SendInterval", "UInt16", "92", "" });
            // List order does not follow offset order. Here 506 is added before 504.
            mSettingAttrs.Add(new string[] { "cfg_X1TimeOut", "UInt16", "506", "" });
            mSettingAttrs.Add(new string[] { "cfg_Modbus_Port", "UInt16", "504", "" });
            // 从站

            mSettingAttrs.Add(new string[] { "cfg_TCP_Addr_Mode", "Byte", "94", "" });
            mSettingAttrs.Add(new string[] { "cfg_TCP_Modbus_Addr", "Byte", "95", "" });
            mSettingAttrs.Add(new string[] { "cfg_UDPPort", "UInt16", "498", "" });

            mSettingAttrs.Add(new string[] { "cfg_watchdog", "Byte", "500", "" });
            mSettingAttrs.Add(new string[] { "cfg_watchdog_time", "UInt16", "502", "" });
            // wireless_ap
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_mode", "Byte", "300", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_IP", "ip", "316", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_Mask", "ip", "320", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_dhcp", "Byte", "302", "" });
            // Only the access-point name carries "GBK" in the fourth field; the password does not.
            // The string32 name at 348 ends at 379, so the password starts right after it at 380.
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_name", "string32", "348", "GBK" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_password", "string16", "380", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_ip_st", "ip", "328", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_end", "ip", "332", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_dns", "ip", "336", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_dns2", "ip", "340", "" });
            // wireless_sta
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_ip_mode", "Byte", "400", "" });
            // The station name uses the same layout as the access point. It is a string32 at 448,
            // ending at 479, with the string16 password at 480.
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_name", "string32", "448", "GBK" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_password", "string16", "480", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_ip", "ip", "416", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_mask", "ip", "420", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_gate", "ip", "424", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_mode", "Byte", "429", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_pw_mode", "Byte", "430", "" });

            // Eight mapping blocks, each 20 bytes long, start at 130. For i = 2 (names ending in
            // 3), the block is: enable 170, mod 171, ip 172–175, port 176–177, listen 178–179,
            // type 180, then LA, LB, RA and RB at 181–184.
            for (int i = 0; i < 8; i++)
            {
                mSettingAttrs.Add(new string[] { "cfg_map_enable" + (i + 1).ToString(), "Byte", (130 + i * 20).ToString(), "" });
                mSettingAttrs.Add(new string[] { "cfg_map_mod" + (i + 1).ToString(), "Byte", (131 + i * 20).ToString(), "" });
                mSettingAttrs.Add(new string[] { "cfg_map_ip" + (i + 1).ToString(), "ip", (132 + i * 20).ToString(), "" });
                mSettingAttrs.Add(new string[] { "cfg_map_port" + (i + 1).ToString(), "UInt16", (136 + i * 20).ToString(), "" });
                mSettingAttrs.Add(new string[] { "cfg_map_type" + (i + 1).ToString(), "Byte", (140 + i * 20).ToString(), "" });
                mSettingAttrs.Add(new string[] { "cfg_LA_" + (i + 1).ToString(), "Byte", (141 + i * 20).ToString(), "" });
                mSettingAttrs.Add(new string[] { "cfg_LB_" + (i + 1).ToString(), "Byte", (142 + i * 20).ToString(), "" });
                mSettingAttrs.Add(new string[] { "cfg_RA_" + (i + 1).ToString(), "Byte", (143 + i * 20).ToString(), "" });
                mSettingAttrs.Add(new string[] { "cfg_RB_" + (i + 1).ToString(), "Byte", (144 + i * 20).ToString(), "" });
                // Listen is added last but sits at block offset +8, between the port (+6) and the
                // type (+10). The last block, i = 7, ends at 284, before cfg_Mask2 at 292.
                mSettingAttrs.Add(new string[] { "cfg_map_listen" + (i + 1).ToString(), "UInt16", (138 + i * 20).ToString(), "" });

            }


            // MQTT
            mSettingAttrs.Add(new string[] { "cfg_mqtt_net", "Byte", "508", "" });
            mSettingAttrs.Add(new string[] { "cfg_clientid_auto", "Byte", "509", "" });
            mSettingAttrs.Add(new string[] { "cfg_certificate", "Byte", "510", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_enable", "Byte", "511", "" });
            // A UInt32 takes four bytes, so the interval at 512 puts the port at 516.
            mSettingAttrs.Add(new string[] { "cfg_mqtt_interval", "UInt32", "512", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_port", "UInt16", "516", "" });
            // The string widths chain the offsets together. The string64 at 518 ends at 581, then
            // string32 entries sit at 582 and 614, string128 entries at 646 and 774, and the
            // string20 at 902 ends at 921, right before 922.
            mSettingAttrs.Add(new string[] { "cfg_mqtt_server", "string64", "518", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_username", "string32", "582", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_password", "string32", "614", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_topic", "string128", "646", "" });
            mSettingAttrs.Add(new string[] { "cfg_will_topic", "string128", "774", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_client", "string20", "902", "" });

            mSettingAttrs.Add(new string[] { "cfg_mqtt_plc_interval", "UInt16", "922", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_tcp_ip", "ip", "924", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_tcp_port", "UInt16", "928", "" });

            mSettingAttrs.Add(new string[] { "cfg_mqtt_enable_rtu", "Byte", "930", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_enable_tcp", "Byte", "931", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_enable_s7", "Byte", "932", "" });

            mSettingAttrs.Add(new string[] { "cfg_mqtt_sub_topic", "string128", "934", "" });

            mSettingAttrs.Add(new string[] { "cfg_s7200_v_to_db", "UInt32", "1072", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_s7tcp_ip", "ip", "1076", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_s7tcp_port", "UInt16", "1080", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_s7_prot", "Byte", "1082", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_s7tcp_l1", "Byte", "1083", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_s7tcp_r0", "Byte", "1084", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_s7tcp_r1", "Byte", "1085", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_conn_mode", "Byte", "1096", "" });
            // The "mac" entry at 1097 is followed by the next field at 1103, so it spans six
            // bytes.
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_mac", "mac", "1097", "" });

            mSettingAttrs.Add(new string[] { "cfg_heart_time", "UInt16", "1103", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_client_id", "string32", "1110", "" });
            // The diagnostics list numbers its own offsets. Offsets such as 320 also appear in the
            // settings list, with different names.
            mDiacrisisAttrs.Add(new string[] { "dia_X1Request", "UInt32", "44", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_X1Respose", "UInt32", "48", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_X1_delta", "UInt32", "52", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_X2Request", "UInt32", "56", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_X2Respose", "UInt32", "60", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_X2_delta", "UInt32", "64", "" });
            // wireless state
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_ok", "enum", "113", "未就绪|就绪" });
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_sta_link", "enum", "114", "未连接|已连接|连接中...|未知" });
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_ap_link", "enum", "115", "未创建|已连接|热点已创建|未知" });
            // The station and access-point addresses read here sit at 320 and 324. They come right
            // after the last per-mapping LAN2 counter, which ends at 319.
            mDiacrisisAttrs.Add(new string[] { "dia_sta_ip", "ip", "320", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_ap_ip", "ip", "324", "" });

            mDiacrisisAttrs.Add(new string[] { "lan1_count", "Byte", "93", "" });
            mDiacrisisAttrs.Add(new string[] { "lan2_count", "Byte", "94", "" });
            mDiacrisisAttrs.Add(new string[] { "total_count", "Byte", "95", "" });

            mDiacrisisAttrs.Add(new string[] { "dia_x1_com_error", "UInt32", "100", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_x2_com_error", "UInt32", "104", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_error_init_count", "UInt16", "120", "" });

            mDiacrisisAttrs.Add(new string[] { "dia_memp_reset", "UInt32", "136", "" });
            mDiacrisisAttrs.Add(new string[] { "lan1_rx_packet", "UInt32", "188", "" });
            mDiacrisisAttrs.Add(new string[] { "lan1_rx_broadcast", "UInt32", "192", "" });
            mDiacrisisAttrs.Add(new string[] { "lan1_tx_packet", "UInt32", "196", "" });
            mDiacrisisAttrs.Add(new string[] { "lan2_rx_packet", "UInt32", "200", "" });
            mDiacrisisAttrs.Add(new string[] { "lan2_rx_broadcast", "UInt32", "204", "" });
            mDiacrisisAttrs.Add(new string[] { "lan2_tx_packet", "UInt32", "208", "" });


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

            // The X1 protocol status is an enum with two labels. It uses offset 92, separate from
            // the settings entry cfg_X1Prot at 14.
            mDiacrisisAttrs.Add(new string[] { "dia_X1Prot", "enum", "92", "Modbus RTU|Modbus ASCII" });

            // LAN1 and LAN2 counters interleave in 8-byte pairs. For i = 0 they are at 256 and
            // 260; for i = 7 they are at 312 and 316.
            for (int i = 0; i < 8; i++)
            {
                mDiacrisisAttrs.Add(new string[] { "dia_LAN1_count" + (i + 1).ToString(), "UInt32", (256 + i * 8).ToString(), "" });
                mDiacrisisAttrs.Add(new string[] { "dia_LAN2_count" + (i + 1).ToString(), "UInt32", (260 + i * 8).ToString(), "" });
            }

            // The MQTT status enum has five labels, more than any other enum entry here.
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_status", "enum", "400", "未连接|已连接|连接中...|验证...|订阅.." });
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_connect", "UInt32", "392", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_connect_ok", "UInt32", "396", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_public_count", "UInt32", "404", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_sub_count", "UInt16", "408", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_ip_addr", "ip", "412", "" });


            mDiacrisisAttrs.Add(new string[] { "dia_4G_status", "enum", "416", "未就绪|就绪" });
            mDiacrisisAttrs.Add(new string[] { "dia_4G_CSQ", "Byte", "417", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_4G_net", "enum", "418", "未联网|联网" });
            // The string20 at 420 ends at 439, just before the Modbus request counter at 440.
            mDiacrisisAttrs.Add(new string[] { "dia_4G_sim", "string20", "420", "" });

            mDiacrisisAttrs.Add(new string[] { "dia_modbus_request", "UInt32", "440", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_modbus_response", "UInt32", "444", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_modbus_error", "UInt32", "448", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_modbustcp_request", "UInt32", "452", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_modbustcp_response", "UInt32", "456", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_modbustcp_error", "UInt32", "460", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_s7tcp_request", "UInt32", "464", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_s7tcp_response", "UInt32", "468", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_s7tcp_error", "UInt32", "472", "" });

            mDiacrisisAttrs.Add(new string[] { "dia_wifi_error_count", "UInt16", "486", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_continue_max", "UInt16", "494", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_fault_count", "UInt16", "496", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_error_recont", "UInt16", "498", "" });
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_data_max", "UInt16", "500", "" });


            // Assigns WriteConfigComplete before InitializeComponent, pointing it at a handler
            // whose body is empty.
            WriteConfigComplete = new WriteConfigEvent(WriteConfigComplete_Handle);
            InitializeComponent();
            // Set after InitializeComponent, so the value is in place when the constructor
            // returns.
            mReadMapConfigLen = 1024;

        }


        /// <summary>
        /// Has no body, so a raised WriteConfigComplete causes no further action in this form.
        /// </summary>
        private void WriteConfigComplete_Handle()
        {

        }


        /// <summary>
        /// mHeader keeps the designer's caption and mTitle keeps the device address. Load joins
        /// them so the caption shows both.
        /// </summary>
        private string mTitle = "";
        private string mHeader = "";

        private ModbusTcpTest mTest = new ModbusTcpTest();



        private List<S7ModbusItem> mModbusSlaveMap = new List<S7ModbusItem>();
        private List<int> X1RequestDelta = new List<int>();
        private List<int> X2RequestDelta = new List<int>();
        private List<int> TcpRequestDelta = new List<int>();
        private List<int> ModbusRequestDelta = new List<int>();


        /// <summary>
        /// Ten baud rate strings, from 1200 up to 500000.
        /// </summary>
        private string[] strRate = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "187500", "500000" };
        private string[] strPairty = { "None", "EVEN", "ODD" };

        private string[] strData = { "7", "8" };
        private string[] strStop = { "1", "2" };


        private List<TagItem> TagList = new List<TagItem>();
        private List<TagItem> TagConfigList = new List<TagItem>();

        private List<ModbusMqttItem> mModbusMqttItems = new List<ModbusMqttItem>();
        private List<ModbusMqttItem> mModbusMqttItems2 = new List<ModbusMqttItem>();

        private List<MelMqttItem> mS7MqttItems = new List<MelMqttItem>();

        /// <summary>
        /// Holds the eight mapping-type combo boxes so Load can fill them in one loop. Index i
        /// holds the box for mapping i + 1.
        /// </summary>
        private ComboBox[] cfg_map_types = new ComboBox[8];

        private List<MelMqttItem> mCopyS7Item = new List<MelMqttItem>();

        private void frmNET_MEL_WG_Load(object sender, EventArgs e)
        {
            // Removing the page leaves it out of the tab control for this form.
            tabControl1.TabPages.Remove(tabPage8);

            mPingOffset = 360;
            // The base caption is read before it is changed, so it stays free of the address. For
            // a form titled "Gateway" the result reads "Gateway - " followed by mIPAddress.
            mHeader = this.Text;
            mTitle = mIPAddress;
            this.Text = mHeader + " - " + mTitle;



            // timer1 ticks every 100 ms, starting as soon as Load runs.
            timer1.Interval = 100;
            timer1.Enabled = true;
            // Index 1 selects the second item of comboBox1.
            comboBox1.SelectedIndex = 1;

            groupBox7.Visible = false;

            // The boxes are collected here, not in the field initializer, because the controls
            // only exist after InitializeComponent.
            cfg_map_types[0] = cfg_map_type1;
            cfg_map_types[1] = cfg_map_type2;
            cfg_map_types[2] = cfg_map_type3;
            cfg_map_types[3] = cfg_map_type4;
            cfg_map_types[4] = cfg_map_type5;
            cfg_map_types[5] = cfg_map_type6;
            cfg_map_types[6] = cfg_map_type7;
            cfg_map_types[7] = cfg_map_type8;



            // Each box gets the same four labels in the same order, so a label's position is its
            // index. Reordering the Add calls changes which index each label occupies.
            for (int i = 0; i < cfg_map_types.Length; i++)
            {
                // Clearing first means any items set in the designer are replaced, not appended
                // to.
                cfg_map_types[i].Items.Clear();
                cfg_map_types[i].Items.Add("直通");
                cfg_map_types[i].Items.Add("ModbusTcp从站");
                cfg_map_types[i].Items.Add("直通-Tcp");
                cfg_map_types[i].Items.Add("MC-Tcp");
            }


        }
    }
}
