using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;



namespace PriveLix
{
    public partial class frmS7TcpWG : MainBaseEx
    {
        bool tagDebug;
        DeviceInfo devinfo;

        IContainer components;
        ToolStripStatusLabel toolStripStatusLabel2;
        StatusStrip statusStrip1;
        ToolStripStatusLabel toolStripStatusLabel1;
        GroupBox groupBox1;
        Label label1;
        Button button1;
        Label label6;
        Button button6;
        Label label2;
        Label label3;
        Label label8;
        Label label5;
        Label label7;
        Button button3;
        Button button2;
        SplitContainer splitContainer1;
        GroupBox groupBox2;
        TextBox textBox1;
        System.Windows.Forms.Timer timer1;
        Label labelMac;
        Label labelGate;
        Label labelMark;
        Label labelIP;
        Label labelVersion;
        Label labelType;
        Label labelSN;
        Label label10;
        Label labelName;
        Button button4;
        Button button5;
        ContextMenuStrip contextMenuStrip1;
        ToolStripMenuItem editToolStripMenuItem;
        ToolStripMenuItem insertToolStripMenuItem;
        ToolStripMenuItem deleteToolStripMenuItem;
        SaveFileDialog saveFileDialog1;
        OpenFileDialog openFileDialog1;
        Button button21;
        Button button20;
        TabControl tabControl1;
        TabPage tabPage1;
        TextBox cfg_UDPPort;
        TextBox cfg_TCP_Modbus_Addr;
        TextBox cfg_Modbus_Port;
        TextBox cfg_X1SendInterval;
        TextBox cfg_X1TimeOut;
        TextBox cfg_X1RetryCount;
        TextBox cfg_watchdog_time;
        TextBox cfg_DeviceDesc;
        Label label90;
        ComboBox cfg_TCP_Addr_Mode;
        Label label91;
        Label label92;
        Label label93;
        Label label94;
        Label label95;
        Label label96;
        Label label97;
        Label label98;
        ComboBox cfg_X2stop_bit;
        Label label103;
        ComboBox cfg_X2parity;
        Label label104;
        ComboBox cfg_X2data_len;
        Label label105;
        ComboBox cfg_X2baud_rate;
        Label label106;
        ComboBox cfg_X1stop_bit;
        Label label107;
        ComboBox cfg_X1parity;
        Label label108;
        ComboBox cfg_X1data_len;
        Label label109;
        ComboBox cfg_X1baud_rate;
        Label label110;
        ComboBox cfg_X1Prot;
        Label label111;
        Label label67;
        Label label65;
        CheckBox cfg_watchdog;
        Label label4;
        TabPage tabPage4;
        GroupBox groupBox6;
        ComboBox cfg_wifi_sta_pw_mode;
        Label label125;
        ListView listView1;
        ColumnHeader columnHeader1;
        ColumnHeader columnHeader2;
        ColumnHeader columnHeader3;
        ColumnHeader columnHeader4;
        Label label124;
        Button btnScan;
        ComboBox cfg_wifi_sta_mode;
        TextBox cfg_wifi_sta_password;
        ComboBox cfg_wifi_sta_ip_mode;
        Label label88;
        Label label73;
        Label label89;
        Label label84;
        TextBox cfg_wifi_sta_name;
        Label label83;
        TextBox cfg_wifi_sta_gate;
        Label label82;
        TextBox cfg_wifi_sta_mask;
        TextBox cfg_wifi_sta_ip;
        GroupBox groupBox3;
        Label label18;
        ComboBox cfg_wifi_ap_mode;
        Label label86;
        TextBox cfg_wifi_ap_dns2;
        Label label87;
        TextBox cfg_wifi_ap_dns;
        TextBox cfg_wifi_ap_password;
        Label label21;
        Label label76;
        Label label17;
        Label label78;
        TextBox cfg_wifi_ap_name;
        TextBox cfg_wifi_ap_IP;
        TextBox cfg_wifi_ap_Mask;
        Label label79;
        ComboBox cfg_wifi_ap_dhcp;
        Label label80;
        TextBox cfg_wifi_ap_end;
        Label label81;
        TextBox cfg_wifi_ap_ip_st;
        TabPage tabPage6;
        Label label165;
        TextBox cfg_mqtt_tcp_port;
        TextBox cfg_mqtt_tcp_ip;
        Label label164;
        Label label162;
        TextBox cfg_mqtt_plc_interval;
        TextBox cfg_mqtt_sub_topic;
        Label label173;
        Label label175;
        Label label169;
        Button button16;
        Button button15;
        Button button14;
        ListView listPoints;
        ColumnHeader columnHeader23;
        ColumnHeader columnHeader24;
        ColumnHeader columnHeader25;
        ColumnHeader columnHeader26;
        ColumnHeader columnHeader27;
        TextBox cfg_will_topic;
        TextBox cfg_mqtt_interval;
        TextBox cfg_mqtt_topic;
        TextBox cfg_mqtt_password;
        TextBox cfg_mqtt_username;
        TextBox cfg_mqtt_port;
        TextBox cfg_mqtt_server;
        ComboBox cfg_mqtt_enable;
        Label label13;
        ComboBox cfg_mqtt_net;
        Label label85;
        Label label123;
        Label label127;
        Label label144;
        Label label146;
        Label label147;
        Label label148;
        Label label160;
        Label label161;
        TabPage tabPage5;
        Label label29;
        Label label28;
        TextBox cfg_map_listen8;
        TextBox cfg_map_port8;
        TextBox cfg_map_ip8;
        TextBox cfg_map_listen7;
        TextBox cfg_map_port7;
        TextBox cfg_map_ip7;
        TextBox cfg_map_listen6;
        TextBox cfg_map_port6;
        TextBox cfg_map_ip6;
        TextBox cfg_map_listen5;
        TextBox cfg_map_port5;
        TextBox cfg_map_ip5;
        TextBox cfg_map_listen4;
        TextBox cfg_map_port4;
        TextBox cfg_map_ip4;
        TextBox cfg_map_listen3;
        TextBox cfg_map_port3;
        TextBox cfg_map_ip3;
        TextBox cfg_map_listen2;
        TextBox cfg_map_port2;
        TextBox cfg_map_ip2;
        TextBox cfg_map_listen1;
        TextBox cfg_map_port1;
        TextBox cfg_map_ip1;
        ComboBox cfg_map_mod8;
        CheckBox cfg_map_enable8;
        ComboBox cfg_map_mod7;
        CheckBox cfg_map_enable7;
        ComboBox cfg_map_mod6;
        CheckBox cfg_map_enable6;
        ComboBox cfg_map_mod5;
        CheckBox cfg_map_enable5;
        Label label25;
        Label label22;
        Label label20;
        Label label19;
        ComboBox cfg_map_mod4;
        CheckBox cfg_map_enable4;
        ComboBox cfg_map_mod3;
        CheckBox cfg_map_enable3;
        ComboBox cfg_map_mod2;
        CheckBox cfg_map_enable2;
        ComboBox cfg_map_mod1;
        CheckBox cfg_map_enable1;
        TabPage tabPage2;
        GroupBox groupBox15;
        Label label126;
        Label label128;
        Label dia_ap_ip;
        Label dia_sta_ip;
        Label label129;
        Label label132;
        Label label142;
        Label dia_wifi_mac;
        Label label145;
        Label dia_wifi_ok;
        Label dia_wifi_ap_link;
        Label dia_wifi_sta_link;
        GroupBox groupBox13;
        Label dia_4G_net;
        Label dia_4G_sim;
        Label dia_4G_CSQ;
        Label dia_4G_status;
        Label label150;
        Label label151;
        Label label152;
        Label label153;
        GroupBox groupBox12;
        Label label154;
        Label label155;
        Label dia_mqtt_ip_addr;
        Label dia_mqtt_public_count;
        Label label156;
        Label label157;
        Label label158;
        Label dia_mqtt_status;
        Label label159;
        Label dia_mqtt_connect;
        Label dia_mqtt_sub_count;
        Label dia_mqtt_connect_ok;
        Label label101;
        Label label102;
        Label dia_x2_com_error;
        Label dia_x1_com_error;
        Label dia_X2Settings;
        Label label118;
        Label dia_X2_delta;
        Label label119;
        Label dia_X2Respose;
        Label label120;
        Label dia_X2Request;
        Label label121;
        Label dia_X1Prot;
        Label label113;
        Label dia_X1Settings;
        Label label114;
        Label dia_X1_delta;
        Label label115;
        Label dia_X1Respose;
        Label label116;
        Label dia_X1Request;
        Label label117;
        Label label112;
        Label label15;
        Label dia_dynamic_count;
        Label label68;
        Label dia_tcp_client_ok_count;
        Label label71;
        Label dia_tcp_client_count;
        Label label75;
        Label dia_tcp_server_count;
        Label label77;
        Label dia_watchdog_lan2;
        Label label69;
        Label dia_watchdog_lan1;
        Label label72;
        Label dia_watchdog;
        Label label74;
        Label dia_tcp_back;
        Label label42;
        Label dia_memp_8;
        Label label62;
        Label dia_memp_7;
        Label label46;
        Label dia_memp_6;
        Label label64;
        Label dia_memp_5;
        Label label66;
        Label dia_memp_4;
        Label label44;
        Label dia_memp_3;
        Label label59;
        Label dia_memp_2;
        Label label63;
        Label dia_memp_1;
        Label label43;
        Label dia_memp_0;
        Label label45;
        Label dia_memp_reset;
        Label label47;
        Label pcb_null_count;
        Label label40;
        Label lan_unrelease;
        Label label58;
        Label sys_rst_count;
        Label label61;
        Label lan2_rst_count;
        Label lan1_rst_count;
        Label label57;
        Label label56;
        Label total_count;
        Label label122;
        Label lan2_tx_packet;
        Label lan2_rx_broadcast;
        Label lan2_rx_packet;
        Label lan2_count;
        Label lan1_tx_packet;
        Label lan1_rx_broadcast;
        Label lan1_rx_packet;
        Label lan1_count;
        Label label52;
        Label label53;
        Label label54;
        Label label55;
        Label label51;
        Label label50;
        Label label49;
        Label label48;
        Label dia_LAN2_count8;
        Label dia_LAN2_count7;
        Label dia_LAN2_count6;
        Label dia_LAN2_count5;
        Label dia_LAN1_count8;
        Label dia_LAN1_count7;
        Label dia_LAN1_count6;
        Label dia_LAN1_count5;
        Label label36;
        Label label37;
        Label label38;
        Label label39;
        Label label30;
        Label label31;
        Label label34;
        Label label35;
        Label dia_LAN2_count4;
        Label dia_LAN1_count4;
        Label label27;
        Label label26;
        Label label24;
        Label label16;
        Label label14;
        Label label133;
        Label label131;
        Label label130;
        Label dia_Runningtime;
        Label dia_LAN2_count3;
        Label dia_LAN1_count3;
        Label label33;
        Label dia_LAN2_count2;
        Label dia_LAN1_count2;
        Label label32;
        Label dia_LAN2_count1;
        Label dia_LAN1_count1;
        Label label23;
        Button button7;
        TabPage tabPage3;
        Button button8;
        Label test_reconnectcount;
        Label label70;
        Label test_timeoutcount;
        Label test_name;
        Label test_cutoff;
        Label test_recvokcount;
        Label test_recvcount;
        Label test_sendcount;
        Label label143;
        Label label141;
        Label label140;
        Label label139;
        Button button11;
        GroupBox groupBox4;
        TextBox textBox7;
        Label label138;
        GroupBox groupBox5;
        TextBox textBox6;
        Label label149;
        Button button10;
        Button button9;
        ComboBox comboBox1;
        Label label137;
        TextBox textBox5;
        TextBox textBox4;
        TextBox textBox3;
        TextBox textBox2;
        Label label136;
        Label label135;
        Label label134;
        Label label60;
        Button button18;
        GroupBox groupBox7;
        Label label167;
        Label label166;
        TextBox cfg_Gate;
        TextBox cfg_Mask;
        TextBox cfg_IP;
        TextBox cfg_Gate2;
        TextBox cfg_Mask2;
        TextBox cfg_IP2;
        Label label41;
        Label label99;
        Label label100;
        Label label12;
        Label label11;
        Label label9;
        GroupBox groupBox9;
        GroupBox groupBox8;
        TextBox cfg_RB_1;
        TextBox cfg_RA_1;
        Label label168;
        Label label170;
        TextBox cfg_LB_1;
        TextBox cfg_LA_1;
        Label label171;
        Label label172;
        Label label174;
        Label label176;
        Label label177;
        ComboBox cfg_map_type8;
        ComboBox cfg_map_type7;
        ComboBox cfg_map_type6;
        ComboBox cfg_map_type5;
        ComboBox cfg_map_type4;
        ComboBox cfg_map_type3;
        ComboBox cfg_map_type2;
        ComboBox cfg_map_type1;
        Label label178;
        TextBox cfg_s7200_v_to_db;
        TabPage tabPage7;
        Label label179;
        Button button19;
        Button button22;
        Button button23;
        ListViewDoubleBuffer listViewSlave;
        ColumnHeader columnHeader10;
        ColumnHeader columnHeader11;
        ColumnHeader columnHeader12;
        ColumnHeader columnHeader13;
        TabPage tabPage8;
        GroupBox groupBox10;
        Label dia_s7tcp_request;
        Label dia_s7tcp_response;
        Label dia_s7tcp_error;
        Label dia_modbustcp_request;
        Label dia_modbustcp_response;
        Label dia_modbustcp_error;
        Label label195;
        Label label200;
        Label label201;
        Label label187;
        Label label188;
        Label label199;
        Label label191;
        Label label192;
        Label label193;
        Label dia_modbus_request;
        Label dia_modbus_response;
        Label dia_modbus_error;
        ComboBox cfg_wifi_sta_conn_mode;
        Label label190;
        Label label194;
        TextBox cfg_wifi_sta_mac;
        ColumnHeader columnHeader18;
        Label dia_wifi_data_max;
        Label label196;
        Label dia_wifi_error_recont;
        Label dia_wifi_continue_max;
        Label label197;
        Label dia_wifi_fault_count;
        Label label198;
        Label dia_wifi_sta_mac;
        Label dia_wifi_error_count;
        Label label202;
        Label label203;
        Label label204;
        Label label189;
        TextBox cfg_heart_time;
        Label label205;
        TextBox cfg_mqtt_client_id;
        Label label206;
        Button button29;
        TextBox dia_telnet_port;
        TextBox dia_ping_ip;
        Button button30;
        ComboBox cfg_mqtt_enable_rtu;
        ComboBox cfg_mqtt_enable_tcp;
        Label label163;
        Button button12;
        Button button13;
        Button button17;
        ListView listPoints2;
        ColumnHeader columnHeader5;
        ColumnHeader columnHeader6;
        ColumnHeader columnHeader7;
        ColumnHeader columnHeader8;
        ColumnHeader columnHeader9;
        ComboBox cfg_mqtt_enable_s7;
        Button button28;
        Button button27;
        TextBox cfg_mqtt_s7tcp_r1;
        TextBox cfg_mqtt_s7tcp_r0;
        TextBox cfg_mqtt_s7tcp_l1;
        TextBox cfg_mqtt_s7tcp_l0;
        Label label183;
        TextBox cfg_mqtt_s7tcp_port;
        TextBox cfg_mqtt_s7tcp_ip;
        Label label180;
        Label label181;
        Label label182;
        Button button24;
        Button button25;
        Button button26;
        ListView listPoints3;
        ColumnHeader columnHeader14;
        ColumnHeader columnHeader15;
        ColumnHeader columnHeader16;
        ColumnHeader columnHeader17;
        Label label186;
        Label label184;
        Label label185;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelMac = new System.Windows.Forms.Label();
            this.labelGate = new System.Windows.Forms.Label();
            this.labelMark = new System.Windows.Forms.Label();
            this.labelIP = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelSN = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.button21 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cfg_UDPPort = new System.Windows.Forms.TextBox();
            this.cfg_TCP_Modbus_Addr = new System.Windows.Forms.TextBox();
            this.cfg_Modbus_Port = new System.Windows.Forms.TextBox();
            this.cfg_X1SendInterval = new System.Windows.Forms.TextBox();
            this.cfg_X1TimeOut = new System.Windows.Forms.TextBox();
            this.cfg_X1RetryCount = new System.Windows.Forms.TextBox();
            this.cfg_watchdog_time = new System.Windows.Forms.TextBox();
            this.cfg_DeviceDesc = new System.Windows.Forms.TextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.cfg_TCP_Addr_Mode = new System.Windows.Forms.ComboBox();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.cfg_X2stop_bit = new System.Windows.Forms.ComboBox();
            this.label103 = new System.Windows.Forms.Label();
            this.cfg_X2parity = new System.Windows.Forms.ComboBox();
            this.label104 = new System.Windows.Forms.Label();
            this.cfg_X2data_len = new System.Windows.Forms.ComboBox();
            this.label105 = new System.Windows.Forms.Label();
            this.cfg_X2baud_rate = new System.Windows.Forms.ComboBox();
            this.label106 = new System.Windows.Forms.Label();
            this.cfg_X1stop_bit = new System.Windows.Forms.ComboBox();
            this.label107 = new System.Windows.Forms.Label();
            this.cfg_X1parity = new System.Windows.Forms.ComboBox();
            this.label108 = new System.Windows.Forms.Label();
            this.cfg_X1data_len = new System.Windows.Forms.ComboBox();
            this.label109 = new System.Windows.Forms.Label();
            this.cfg_X1baud_rate = new System.Windows.Forms.ComboBox();
            this.label110 = new System.Windows.Forms.Label();
            this.cfg_X1Prot = new System.Windows.Forms.ComboBox();
            this.label111 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.cfg_watchdog = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cfg_wifi_sta_pw_mode = new System.Windows.Forms.ComboBox();
            this.label125 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.label124 = new System.Windows.Forms.Label();
            this.btnScan = new System.Windows.Forms.Button();
            this.cfg_wifi_sta_mode = new System.Windows.Forms.ComboBox();
            this.cfg_wifi_sta_password = new System.Windows.Forms.TextBox();
            this.cfg_wifi_sta_ip_mode = new System.Windows.Forms.ComboBox();
            this.label88 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.cfg_wifi_sta_name = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.cfg_wifi_sta_gate = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.cfg_wifi_sta_mask = new System.Windows.Forms.TextBox();
            this.cfg_wifi_sta_ip = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cfg_wifi_ap_mode = new System.Windows.Forms.ComboBox();
            this.label86 = new System.Windows.Forms.Label();
            this.cfg_wifi_ap_dns2 = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.cfg_wifi_ap_dns = new System.Windows.Forms.TextBox();
            this.cfg_wifi_ap_password = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.cfg_wifi_ap_name = new System.Windows.Forms.TextBox();
            this.cfg_wifi_ap_IP = new System.Windows.Forms.TextBox();
            this.cfg_wifi_ap_Mask = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.cfg_wifi_ap_dhcp = new System.Windows.Forms.ComboBox();
            this.label80 = new System.Windows.Forms.Label();
            this.cfg_wifi_ap_end = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.cfg_wifi_ap_ip_st = new System.Windows.Forms.TextBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label165 = new System.Windows.Forms.Label();
            this.cfg_mqtt_tcp_port = new System.Windows.Forms.TextBox();
            this.cfg_mqtt_tcp_ip = new System.Windows.Forms.TextBox();
            this.label164 = new System.Windows.Forms.Label();
            this.label162 = new System.Windows.Forms.Label();
            this.cfg_mqtt_plc_interval = new System.Windows.Forms.TextBox();
            this.cfg_mqtt_sub_topic = new System.Windows.Forms.TextBox();
            this.label173 = new System.Windows.Forms.Label();
            this.label175 = new System.Windows.Forms.Label();
            this.label169 = new System.Windows.Forms.Label();
            this.button16 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.listPoints = new System.Windows.Forms.ListView();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.cfg_will_topic = new System.Windows.Forms.TextBox();
            this.cfg_mqtt_interval = new System.Windows.Forms.TextBox();
            this.cfg_mqtt_topic = new System.Windows.Forms.TextBox();
            this.cfg_mqtt_password = new System.Windows.Forms.TextBox();
            this.cfg_mqtt_username = new System.Windows.Forms.TextBox();
            this.cfg_mqtt_port = new System.Windows.Forms.TextBox();
            this.cfg_mqtt_server = new System.Windows.Forms.TextBox();
            this.cfg_mqtt_enable = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cfg_mqtt_net = new System.Windows.Forms.ComboBox();
            this.label85 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.label144 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.label160 = new System.Windows.Forms.Label();
            this.label161 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.cfg_map_listen8 = new System.Windows.Forms.TextBox();
            this.cfg_map_port8 = new System.Windows.Forms.TextBox();
            this.cfg_map_ip8 = new System.Windows.Forms.TextBox();
            this.cfg_map_listen7 = new System.Windows.Forms.TextBox();
            this.cfg_map_port7 = new System.Windows.Forms.TextBox();
            this.cfg_map_ip7 = new System.Windows.Forms.TextBox();
            this.cfg_map_listen6 = new System.Windows.Forms.TextBox();
            this.cfg_map_port6 = new System.Windows.Forms.TextBox();
            this.cfg_map_ip6 = new System.Windows.Forms.TextBox();
            this.cfg_map_listen5 = new System.Windows.Forms.TextBox();
            this.cfg_map_port5 = new System.Windows.Forms.TextBox();
            this.cfg_map_ip5 = new System.Windows.Forms.TextBox();
            this.cfg_map_listen4 = new System.Windows.Forms.TextBox();
            this.cfg_map_port4 = new System.Windows.Forms.TextBox();
            this.cfg_map_ip4 = new System.Windows.Forms.TextBox();
            this.cfg_map_listen3 = new System.Windows.Forms.TextBox();
            this.cfg_map_port3 = new System.Windows.Forms.TextBox();
            this.cfg_map_ip3 = new System.Windows.Forms.TextBox();
            this.cfg_map_listen2 = new System.Windows.Forms.TextBox();
            this.cfg_map_port2 = new System.Windows.Forms.TextBox();
            this.cfg_map_ip2 = new System.Windows.Forms.TextBox();
            this.cfg_map_listen1 = new System.Windows.Forms.TextBox();
            this.cfg_map_port1 = new System.Windows.Forms.TextBox();
            this.cfg_map_ip1 = new System.Windows.Forms.TextBox();
            this.cfg_map_mod8 = new System.Windows.Forms.ComboBox();
            this.cfg_map_enable8 = new System.Windows.Forms.CheckBox();
            this.cfg_map_mod7 = new System.Windows.Forms.ComboBox();
            this.cfg_map_enable7 = new System.Windows.Forms.CheckBox();
            this.cfg_map_mod6 = new System.Windows.Forms.ComboBox();
            this.cfg_map_enable6 = new System.Windows.Forms.CheckBox();
            this.cfg_map_mod5 = new System.Windows.Forms.ComboBox();
            this.cfg_map_enable5 = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cfg_map_mod4 = new System.Windows.Forms.ComboBox();
            this.cfg_map_enable4 = new System.Windows.Forms.CheckBox();
            this.cfg_map_mod3 = new System.Windows.Forms.ComboBox();
            this.cfg_map_enable3 = new System.Windows.Forms.CheckBox();
            this.cfg_map_mod2 = new System.Windows.Forms.ComboBox();
            this.cfg_map_enable2 = new System.Windows.Forms.CheckBox();
            this.cfg_map_mod1 = new System.Windows.Forms.ComboBox();
            this.cfg_map_enable1 = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label126 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.dia_ap_ip = new System.Windows.Forms.Label();
            this.dia_sta_ip = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.label132 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.dia_wifi_mac = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.dia_wifi_ok = new System.Windows.Forms.Label();
            this.dia_wifi_ap_link = new System.Windows.Forms.Label();
            this.dia_wifi_sta_link = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.dia_4G_net = new System.Windows.Forms.Label();
            this.dia_4G_sim = new System.Windows.Forms.Label();
            this.dia_4G_CSQ = new System.Windows.Forms.Label();
            this.dia_4G_status = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.label152 = new System.Windows.Forms.Label();
            this.label153 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label154 = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.dia_mqtt_ip_addr = new System.Windows.Forms.Label();
            this.dia_mqtt_public_count = new System.Windows.Forms.Label();
            this.label156 = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.label158 = new System.Windows.Forms.Label();
            this.dia_mqtt_status = new System.Windows.Forms.Label();
            this.label159 = new System.Windows.Forms.Label();
            this.dia_mqtt_connect = new System.Windows.Forms.Label();
            this.dia_mqtt_sub_count = new System.Windows.Forms.Label();
            this.dia_mqtt_connect_ok = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.dia_x2_com_error = new System.Windows.Forms.Label();
            this.dia_x1_com_error = new System.Windows.Forms.Label();
            this.dia_X2Settings = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.dia_X2_delta = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.dia_X2Respose = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.dia_X2Request = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.dia_X1Prot = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.dia_X1Settings = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.dia_X1_delta = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.dia_X1Respose = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.dia_X1Request = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.dia_dynamic_count = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.dia_tcp_client_ok_count = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.dia_tcp_client_count = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.dia_tcp_server_count = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.dia_watchdog_lan2 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.dia_watchdog_lan1 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.dia_watchdog = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.dia_tcp_back = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.dia_memp_8 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.dia_memp_7 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.dia_memp_6 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.dia_memp_5 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.dia_memp_4 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.dia_memp_3 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.dia_memp_2 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.dia_memp_1 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.dia_memp_0 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.dia_memp_reset = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.pcb_null_count = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lan_unrelease = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.sys_rst_count = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.lan2_rst_count = new System.Windows.Forms.Label();
            this.lan1_rst_count = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.total_count = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.lan2_tx_packet = new System.Windows.Forms.Label();
            this.lan2_rx_broadcast = new System.Windows.Forms.Label();
            this.lan2_rx_packet = new System.Windows.Forms.Label();
            this.lan2_count = new System.Windows.Forms.Label();
            this.lan1_tx_packet = new System.Windows.Forms.Label();
            this.lan1_rx_broadcast = new System.Windows.Forms.Label();
            this.lan1_rx_packet = new System.Windows.Forms.Label();
            this.lan1_count = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.dia_LAN2_count8 = new System.Windows.Forms.Label();
            this.dia_LAN2_count7 = new System.Windows.Forms.Label();
            this.dia_LAN2_count6 = new System.Windows.Forms.Label();
            this.dia_LAN2_count5 = new System.Windows.Forms.Label();
            this.dia_LAN1_count8 = new System.Windows.Forms.Label();
            this.dia_LAN1_count7 = new System.Windows.Forms.Label();
            this.dia_LAN1_count6 = new System.Windows.Forms.Label();
            this.dia_LAN1_count5 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.dia_LAN2_count4 = new System.Windows.Forms.Label();
            this.dia_LAN1_count4 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label133 = new System.Windows.Forms.Label();
            this.label131 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.dia_Runningtime = new System.Windows.Forms.Label();
            this.dia_LAN2_count3 = new System.Windows.Forms.Label();
            this.dia_LAN1_count3 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.dia_LAN2_count2 = new System.Windows.Forms.Label();
            this.dia_LAN1_count2 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.dia_LAN2_count1 = new System.Windows.Forms.Label();
            this.dia_LAN1_count1 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.button8 = new System.Windows.Forms.Button();
            this.test_reconnectcount = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.test_timeoutcount = new System.Windows.Forms.Label();
            this.test_name = new System.Windows.Forms.Label();
            this.test_cutoff = new System.Windows.Forms.Label();
            this.test_recvokcount = new System.Windows.Forms.Label();
            this.test_recvcount = new System.Windows.Forms.Label();
            this.test_sendcount = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.label141 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.label139 = new System.Windows.Forms.Label();
            this.button11 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label138 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label149 = new System.Windows.Forms.Label();
            this.button10 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label137 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.button18 = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label167 = new System.Windows.Forms.Label();
            this.label166 = new System.Windows.Forms.Label();
            this.cfg_Gate = new System.Windows.Forms.TextBox();
            this.cfg_Mask = new System.Windows.Forms.TextBox();
            this.cfg_IP = new System.Windows.Forms.TextBox();
            this.cfg_Gate2 = new System.Windows.Forms.TextBox();
            this.cfg_Mask2 = new System.Windows.Forms.TextBox();
            this.cfg_IP2 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cfg_RB_1 = new System.Windows.Forms.TextBox();
            this.cfg_RA_1 = new System.Windows.Forms.TextBox();
            this.label168 = new System.Windows.Forms.Label();
            this.label170 = new System.Windows.Forms.Label();
            this.cfg_LB_1 = new System.Windows.Forms.TextBox();
            this.cfg_LA_1 = new System.Windows.Forms.TextBox();
            this.label171 = new System.Windows.Forms.Label();
            this.label172 = new System.Windows.Forms.Label();
            this.label174 = new System.Windows.Forms.Label();
            this.label176 = new System.Windows.Forms.Label();
            this.label177 = new System.Windows.Forms.Label();
            this.cfg_map_type8 = new System.Windows.Forms.ComboBox();
            this.cfg_map_type7 = new System.Windows.Forms.ComboBox();
            this.cfg_map_type6 = new System.Windows.Forms.ComboBox();
            this.cfg_map_type5 = new System.Windows.Forms.ComboBox();
            this.cfg_map_type4 = new System.Windows.Forms.ComboBox();
            this.cfg_map_type3 = new System.Windows.Forms.ComboBox();
            this.cfg_map_type2 = new System.Windows.Forms.ComboBox();
            this.cfg_map_type1 = new System.Windows.Forms.ComboBox();
            this.label178 = new System.Windows.Forms.Label();
            this.cfg_s7200_v_to_db = new System.Windows.Forms.TextBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label179 = new System.Windows.Forms.Label();
            this.button19 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.listViewSlave = new PriveLix.ListViewDoubleBuffer();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.dia_s7tcp_request = new System.Windows.Forms.Label();
            this.dia_s7tcp_response = new System.Windows.Forms.Label();
            this.dia_s7tcp_error = new System.Windows.Forms.Label();
            this.dia_modbustcp_request = new System.Windows.Forms.Label();
            this.dia_modbustcp_response = new System.Windows.Forms.Label();
            this.dia_modbustcp_error = new System.Windows.Forms.Label();
            this.label195 = new System.Windows.Forms.Label();
            this.label200 = new System.Windows.Forms.Label();
            this.label201 = new System.Windows.Forms.Label();
            this.label187 = new System.Windows.Forms.Label();
            this.label188 = new System.Windows.Forms.Label();
            this.label199 = new System.Windows.Forms.Label();
            this.label191 = new System.Windows.Forms.Label();
            this.label192 = new System.Windows.Forms.Label();
            this.label193 = new System.Windows.Forms.Label();
            this.dia_modbus_request = new System.Windows.Forms.Label();
            this.dia_modbus_response = new System.Windows.Forms.Label();
            this.dia_modbus_error = new System.Windows.Forms.Label();
            this.cfg_wifi_sta_conn_mode = new System.Windows.Forms.ComboBox();
            this.label190 = new System.Windows.Forms.Label();
            this.label194 = new System.Windows.Forms.Label();
            this.cfg_wifi_sta_mac = new System.Windows.Forms.TextBox();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.dia_wifi_data_max = new System.Windows.Forms.Label();
            this.label196 = new System.Windows.Forms.Label();
            this.dia_wifi_error_recont = new System.Windows.Forms.Label();
            this.dia_wifi_continue_max = new System.Windows.Forms.Label();
            this.label197 = new System.Windows.Forms.Label();
            this.dia_wifi_fault_count = new System.Windows.Forms.Label();
            this.label198 = new System.Windows.Forms.Label();
            this.dia_wifi_sta_mac = new System.Windows.Forms.Label();
            this.dia_wifi_error_count = new System.Windows.Forms.Label();
            this.label202 = new System.Windows.Forms.Label();
            this.label203 = new System.Windows.Forms.Label();
            this.label204 = new System.Windows.Forms.Label();
            this.label189 = new System.Windows.Forms.Label();
            this.cfg_heart_time = new System.Windows.Forms.TextBox();
            this.label205 = new System.Windows.Forms.Label();
            this.cfg_mqtt_client_id = new System.Windows.Forms.TextBox();
            this.label206 = new System.Windows.Forms.Label();
            this.button29 = new System.Windows.Forms.Button();
            this.dia_telnet_port = new System.Windows.Forms.TextBox();
            this.dia_ping_ip = new System.Windows.Forms.TextBox();
            this.button30 = new System.Windows.Forms.Button();
            this.cfg_mqtt_enable_rtu = new System.Windows.Forms.ComboBox();
            this.cfg_mqtt_enable_tcp = new System.Windows.Forms.ComboBox();
            this.label163 = new System.Windows.Forms.Label();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.listPoints2 = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.cfg_mqtt_enable_s7 = new System.Windows.Forms.ComboBox();
            this.button28 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.cfg_mqtt_s7tcp_r1 = new System.Windows.Forms.TextBox();
            this.cfg_mqtt_s7tcp_r0 = new System.Windows.Forms.TextBox();
            this.cfg_mqtt_s7tcp_l1 = new System.Windows.Forms.TextBox();
            this.cfg_mqtt_s7tcp_l0 = new System.Windows.Forms.TextBox();
            this.label183 = new System.Windows.Forms.Label();
            this.cfg_mqtt_s7tcp_port = new System.Windows.Forms.TextBox();
            this.cfg_mqtt_s7tcp_ip = new System.Windows.Forms.TextBox();
            this.label180 = new System.Windows.Forms.Label();
            this.label181 = new System.Windows.Forms.Label();
            this.label182 = new System.Windows.Forms.Label();
            this.button24 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.listPoints3 = new System.Windows.Forms.ListView();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.label186 = new System.Windows.Forms.Label();
            this.label184 = new System.Windows.Forms.Label();
            this.label185 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "关闭";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 738);
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "状态";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelName);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.labelSN);
            this.groupBox1.Controls.Add(this.labelType);
            this.groupBox1.Controls.Add(this.labelVersion);
            this.groupBox1.Controls.Add(this.labelIP);
            this.groupBox1.Controls.Add(this.labelMark);
            this.groupBox1.Controls.Add(this.labelGate);
            this.groupBox1.Controls.Add(this.labelMac);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.button6);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1160, 200);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "设备信息";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(284, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "序列号";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 25);
            this.button1.TabIndex = 1;
            this.button1.Text = "固件升级";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(284, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 14);
            this.label6.TabIndex = 2;
            this.label6.Text = "型号";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(8, 48);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(100, 25);
            this.button6.TabIndex = 3;
            this.button6.Text = "读取信息";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(284, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "版本";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(284, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "IP地址";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(284, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 14);
            this.label8.TabIndex = 6;
            this.label8.Text = "子网掩码";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 164);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "网关";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 136);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 14);
            this.label7.TabIndex = 8;
            this.label7.Text = "MAC地址";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(8, 76);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(100, 25);
            this.button3.TabIndex = 9;
            this.button3.Text = "读取配置";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(8, 104);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 25);
            this.button2.TabIndex = 10;
            this.button2.Text = "下载配置";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 200);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1160, 538);
            this.splitContainer1.SplitterDistance = 320;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button20);
            this.groupBox2.Controls.Add(this.button21);
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 0;
            this.groupBox2.Text = "消息";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(8, 136);
            this.textBox1.Multiline = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(300, 390);
            this.textBox1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labelMac
            // 
            this.labelMac.Location = new System.Drawing.Point(124, 136);
            this.labelMac.Name = "labelMac";
            this.labelMac.Size = new System.Drawing.Size(150, 14);
            this.labelMac.TabIndex = 11;
            this.labelMac.Text = "-";
            // 
            // labelGate
            // 
            this.labelGate.Location = new System.Drawing.Point(124, 164);
            this.labelGate.Name = "labelGate";
            this.labelGate.Size = new System.Drawing.Size(150, 14);
            this.labelGate.TabIndex = 12;
            this.labelGate.Text = "-";
            // 
            // labelMark
            // 
            this.labelMark.Location = new System.Drawing.Point(400, 24);
            this.labelMark.Name = "labelMark";
            this.labelMark.Size = new System.Drawing.Size(150, 14);
            this.labelMark.TabIndex = 13;
            this.labelMark.Text = "-";
            // 
            // labelIP
            // 
            this.labelIP.Location = new System.Drawing.Point(400, 52);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(150, 14);
            this.labelIP.TabIndex = 14;
            this.labelIP.Text = "-";
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(400, 80);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(150, 14);
            this.labelVersion.TabIndex = 15;
            this.labelVersion.Text = "-";
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(400, 108);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(150, 14);
            this.labelType.TabIndex = 16;
            this.labelType.Text = "-";
            // 
            // labelSN
            // 
            this.labelSN.Location = new System.Drawing.Point(400, 136);
            this.labelSN.Name = "labelSN";
            this.labelSN.Size = new System.Drawing.Size(150, 14);
            this.labelSN.TabIndex = 17;
            this.labelSN.Text = "-";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(284, 164);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 14);
            this.label10.TabIndex = 18;
            this.label10.Text = "名称";
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(400, 164);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(150, 14);
            this.labelName.TabIndex = 19;
            this.labelName.Text = "-";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(8, 20);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 25);
            this.button4.TabIndex = 1;
            this.button4.Text = "清空消息";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(8, 48);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(100, 25);
            this.button5.TabIndex = 2;
            this.button5.Text = "重启模块";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.insertToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.editToolStripMenuItem.Text = "edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.insertToolStripMenuItem.Text = "insert";
            this.insertToolStripMenuItem.Click += new System.EventHandler(this.insertToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteToolStripMenuItem.Text = "delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            // 
            // openFileDialog1
            // 
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(8, 76);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(100, 25);
            this.button21.TabIndex = 3;
            this.button21.Text = "导入配置";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(8, 104);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(100, 25);
            this.button20.TabIndex = 4;
            this.button20.Text = "保存配置";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cfg_watchdog);
            this.tabPage1.Controls.Add(this.label65);
            this.tabPage1.Controls.Add(this.label67);
            this.tabPage1.Controls.Add(this.label111);
            this.tabPage1.Controls.Add(this.cfg_X1Prot);
            this.tabPage1.Controls.Add(this.label110);
            this.tabPage1.Controls.Add(this.cfg_X1baud_rate);
            this.tabPage1.Controls.Add(this.label109);
            this.tabPage1.Controls.Add(this.cfg_X1data_len);
            this.tabPage1.Controls.Add(this.label108);
            this.tabPage1.Controls.Add(this.cfg_X1parity);
            this.tabPage1.Controls.Add(this.label107);
            this.tabPage1.Controls.Add(this.cfg_X1stop_bit);
            this.tabPage1.Controls.Add(this.label106);
            this.tabPage1.Controls.Add(this.cfg_X2baud_rate);
            this.tabPage1.Controls.Add(this.label105);
            this.tabPage1.Controls.Add(this.cfg_X2data_len);
            this.tabPage1.Controls.Add(this.label104);
            this.tabPage1.Controls.Add(this.cfg_X2parity);
            this.tabPage1.Controls.Add(this.label103);
            this.tabPage1.Controls.Add(this.cfg_X2stop_bit);
            this.tabPage1.Controls.Add(this.label98);
            this.tabPage1.Controls.Add(this.label97);
            this.tabPage1.Controls.Add(this.label96);
            this.tabPage1.Controls.Add(this.label95);
            this.tabPage1.Controls.Add(this.label94);
            this.tabPage1.Controls.Add(this.label93);
            this.tabPage1.Controls.Add(this.label92);
            this.tabPage1.Controls.Add(this.label91);
            this.tabPage1.Controls.Add(this.cfg_TCP_Addr_Mode);
            this.tabPage1.Controls.Add(this.label90);
            this.tabPage1.Controls.Add(this.cfg_DeviceDesc);
            this.tabPage1.Controls.Add(this.cfg_watchdog_time);
            this.tabPage1.Controls.Add(this.cfg_X1RetryCount);
            this.tabPage1.Controls.Add(this.cfg_X1TimeOut);
            this.tabPage1.Controls.Add(this.cfg_X1SendInterval);
            this.tabPage1.Controls.Add(this.cfg_Modbus_Port);
            this.tabPage1.Controls.Add(this.cfg_TCP_Modbus_Addr);
            this.tabPage1.Controls.Add(this.cfg_UDPPort);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "串口设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // cfg_UDPPort
            // 
            this.cfg_UDPPort.Location = new System.Drawing.Point(398, 146);
            this.cfg_UDPPort.Name = "cfg_UDPPort";
            this.cfg_UDPPort.Size = new System.Drawing.Size(150, 21);
            this.cfg_UDPPort.TabIndex = 0;
            // 
            // cfg_TCP_Modbus_Addr
            // 
            this.cfg_TCP_Modbus_Addr.Location = new System.Drawing.Point(398, 90);
            this.cfg_TCP_Modbus_Addr.Name = "cfg_TCP_Modbus_Addr";
            this.cfg_TCP_Modbus_Addr.Size = new System.Drawing.Size(150, 21);
            this.cfg_TCP_Modbus_Addr.TabIndex = 1;
            // 
            // cfg_Modbus_Port
            // 
            this.cfg_Modbus_Port.Location = new System.Drawing.Point(398, 118);
            this.cfg_Modbus_Port.Name = "cfg_Modbus_Port";
            this.cfg_Modbus_Port.Size = new System.Drawing.Size(150, 21);
            this.cfg_Modbus_Port.TabIndex = 2;
            // 
            // cfg_X1SendInterval
            // 
            this.cfg_X1SendInterval.Location = new System.Drawing.Point(122, 174);
            this.cfg_X1SendInterval.Name = "cfg_X1SendInterval";
            this.cfg_X1SendInterval.Size = new System.Drawing.Size(150, 21);
            this.cfg_X1SendInterval.TabIndex = 3;
            // 
            // cfg_X1TimeOut
            // 
            this.cfg_X1TimeOut.Location = new System.Drawing.Point(122, 202);
            this.cfg_X1TimeOut.Name = "cfg_X1TimeOut";
            this.cfg_X1TimeOut.Size = new System.Drawing.Size(150, 21);
            this.cfg_X1TimeOut.TabIndex = 4;
            // 
            // cfg_X1RetryCount
            // 
            this.cfg_X1RetryCount.Location = new System.Drawing.Point(122, 230);
            this.cfg_X1RetryCount.Name = "cfg_X1RetryCount";
            this.cfg_X1RetryCount.Size = new System.Drawing.Size(150, 21);
            this.cfg_X1RetryCount.TabIndex = 5;
            // 
            // cfg_watchdog_time
            // 
            this.cfg_watchdog_time.Location = new System.Drawing.Point(398, 202);
            this.cfg_watchdog_time.Name = "cfg_watchdog_time";
            this.cfg_watchdog_time.Size = new System.Drawing.Size(150, 21);
            this.cfg_watchdog_time.TabIndex = 6;
            // 
            // cfg_DeviceDesc
            // 
            this.cfg_DeviceDesc.Location = new System.Drawing.Point(122, 6);
            this.cfg_DeviceDesc.Name = "cfg_DeviceDesc";
            this.cfg_DeviceDesc.Size = new System.Drawing.Size(150, 21);
            this.cfg_DeviceDesc.TabIndex = 7;
            // 
            // label90
            // 
            this.label90.Location = new System.Drawing.Point(6, 10);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(112, 14);
            this.label90.TabIndex = 8;
            this.label90.Text = "DeviceDesc";
            // 
            // cfg_TCP_Addr_Mode
            // 
            this.cfg_TCP_Addr_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_TCP_Addr_Mode.FormattingEnabled = true;
            this.cfg_TCP_Addr_Mode.Items.AddRange(new object[] {
            "有中继",
            "无中继"});
            this.cfg_TCP_Addr_Mode.Location = new System.Drawing.Point(398, 62);
            this.cfg_TCP_Addr_Mode.Name = "cfg_TCP_Addr_Mode";
            this.cfg_TCP_Addr_Mode.Size = new System.Drawing.Size(150, 20);
            this.cfg_TCP_Addr_Mode.TabIndex = 9;
            // 
            // label91
            // 
            this.label91.Location = new System.Drawing.Point(282, 66);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(112, 14);
            this.label91.TabIndex = 10;
            this.label91.Text = "TCP_Addr_Mode";
            // 
            // label92
            // 
            this.label92.Location = new System.Drawing.Point(6, 234);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(112, 14);
            this.label92.TabIndex = 11;
            this.label92.Text = "X1RetryCount";
            // 
            // label93
            // 
            this.label93.Location = new System.Drawing.Point(6, 206);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(112, 14);
            this.label93.TabIndex = 12;
            this.label93.Text = "X1TimeOut";
            // 
            // label94
            // 
            this.label94.Location = new System.Drawing.Point(6, 178);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(112, 14);
            this.label94.TabIndex = 13;
            this.label94.Text = "X1SendInterval";
            // 
            // label95
            // 
            this.label95.Location = new System.Drawing.Point(282, 122);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(112, 14);
            this.label95.TabIndex = 14;
            this.label95.Text = "Modbus_Port";
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(282, 94);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(112, 14);
            this.label96.TabIndex = 15;
            this.label96.Text = "TCP_Modbus_Addr";
            // 
            // label97
            // 
            this.label97.Location = new System.Drawing.Point(282, 150);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(112, 14);
            this.label97.TabIndex = 16;
            this.label97.Text = "UDPPort";
            // 
            // label98
            // 
            this.label98.Location = new System.Drawing.Point(282, 38);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(112, 14);
            this.label98.TabIndex = 17;
            this.label98.Text = "X2stop_bit";
            // 
            // cfg_X2stop_bit
            // 
            this.cfg_X2stop_bit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_X2stop_bit.FormattingEnabled = true;
            this.cfg_X2stop_bit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cfg_X2stop_bit.Location = new System.Drawing.Point(398, 34);
            this.cfg_X2stop_bit.Name = "cfg_X2stop_bit";
            this.cfg_X2stop_bit.Size = new System.Drawing.Size(150, 20);
            this.cfg_X2stop_bit.TabIndex = 18;
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(282, 10);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(112, 14);
            this.label103.TabIndex = 19;
            this.label103.Text = "X2parity";
            // 
            // cfg_X2parity
            // 
            this.cfg_X2parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_X2parity.FormattingEnabled = true;
            this.cfg_X2parity.Items.AddRange(new object[] {
            "None",
            "EVEN",
            "ODD"});
            this.cfg_X2parity.Location = new System.Drawing.Point(398, 6);
            this.cfg_X2parity.Name = "cfg_X2parity";
            this.cfg_X2parity.Size = new System.Drawing.Size(150, 20);
            this.cfg_X2parity.TabIndex = 20;
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(6, 290);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(112, 14);
            this.label104.TabIndex = 21;
            this.label104.Text = "X2data_len";
            // 
            // cfg_X2data_len
            // 
            this.cfg_X2data_len.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_X2data_len.FormattingEnabled = true;
            this.cfg_X2data_len.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cfg_X2data_len.Location = new System.Drawing.Point(122, 286);
            this.cfg_X2data_len.Name = "cfg_X2data_len";
            this.cfg_X2data_len.Size = new System.Drawing.Size(150, 20);
            this.cfg_X2data_len.TabIndex = 22;
            // 
            // label105
            // 
            this.label105.Location = new System.Drawing.Point(6, 262);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(112, 14);
            this.label105.TabIndex = 23;
            this.label105.Text = "X2baud_rate";
            // 
            // cfg_X2baud_rate
            // 
            this.cfg_X2baud_rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_X2baud_rate.FormattingEnabled = true;
            this.cfg_X2baud_rate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "187500",
            "500000"});
            this.cfg_X2baud_rate.Location = new System.Drawing.Point(122, 258);
            this.cfg_X2baud_rate.Name = "cfg_X2baud_rate";
            this.cfg_X2baud_rate.Size = new System.Drawing.Size(150, 20);
            this.cfg_X2baud_rate.TabIndex = 24;
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(6, 150);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(112, 14);
            this.label106.TabIndex = 25;
            this.label106.Text = "X1stop_bit";
            // 
            // cfg_X1stop_bit
            // 
            this.cfg_X1stop_bit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_X1stop_bit.FormattingEnabled = true;
            this.cfg_X1stop_bit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cfg_X1stop_bit.Location = new System.Drawing.Point(122, 146);
            this.cfg_X1stop_bit.Name = "cfg_X1stop_bit";
            this.cfg_X1stop_bit.Size = new System.Drawing.Size(150, 20);
            this.cfg_X1stop_bit.TabIndex = 26;
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(6, 122);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(112, 14);
            this.label107.TabIndex = 27;
            this.label107.Text = "X1parity";
            // 
            // cfg_X1parity
            // 
            this.cfg_X1parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_X1parity.FormattingEnabled = true;
            this.cfg_X1parity.Items.AddRange(new object[] {
            "None",
            "EVEN",
            "ODD"});
            this.cfg_X1parity.Location = new System.Drawing.Point(122, 118);
            this.cfg_X1parity.Name = "cfg_X1parity";
            this.cfg_X1parity.Size = new System.Drawing.Size(150, 20);
            this.cfg_X1parity.TabIndex = 28;
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(6, 94);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(112, 14);
            this.label108.TabIndex = 29;
            this.label108.Text = "X1data_len";
            // 
            // cfg_X1data_len
            // 
            this.cfg_X1data_len.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_X1data_len.FormattingEnabled = true;
            this.cfg_X1data_len.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cfg_X1data_len.Location = new System.Drawing.Point(122, 90);
            this.cfg_X1data_len.Name = "cfg_X1data_len";
            this.cfg_X1data_len.Size = new System.Drawing.Size(150, 20);
            this.cfg_X1data_len.TabIndex = 30;
            // 
            // label109
            // 
            this.label109.Location = new System.Drawing.Point(6, 66);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(112, 14);
            this.label109.TabIndex = 31;
            this.label109.Text = "X1baud_rate";
            // 
            // cfg_X1baud_rate
            // 
            this.cfg_X1baud_rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_X1baud_rate.FormattingEnabled = true;
            this.cfg_X1baud_rate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "187500",
            "500000"});
            this.cfg_X1baud_rate.Location = new System.Drawing.Point(122, 62);
            this.cfg_X1baud_rate.Name = "cfg_X1baud_rate";
            this.cfg_X1baud_rate.Size = new System.Drawing.Size(150, 20);
            this.cfg_X1baud_rate.TabIndex = 32;
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(6, 38);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(112, 14);
            this.label110.TabIndex = 33;
            this.label110.Text = "X1Prot";
            // 
            // cfg_X1Prot
            // 
            this.cfg_X1Prot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_X1Prot.FormattingEnabled = true;
            this.cfg_X1Prot.Items.AddRange(new object[] {
            "Modbus RTU",
            "Modbus ASCII"});
            this.cfg_X1Prot.Location = new System.Drawing.Point(122, 34);
            this.cfg_X1Prot.Name = "cfg_X1Prot";
            this.cfg_X1Prot.Size = new System.Drawing.Size(150, 20);
            this.cfg_X1Prot.TabIndex = 34;
            // 
            // label111
            // 
            this.label111.Location = new System.Drawing.Point(282, 262);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(112, 14);
            this.label111.TabIndex = 35;
            this.label111.Text = "label111";
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(282, 206);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(112, 14);
            this.label67.TabIndex = 36;
            this.label67.Text = "看门狗时间";
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(282, 234);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(150, 14);
            this.label65.TabIndex = 37;
            this.label65.Text = "看门狗时间单位: 秒";
            // 
            // cfg_watchdog
            // 
            this.cfg_watchdog.Location = new System.Drawing.Point(282, 176);
            this.cfg_watchdog.Name = "cfg_watchdog";
            this.cfg_watchdog.Size = new System.Drawing.Size(150, 18);
            this.cfg_watchdog.TabIndex = 38;
            this.cfg_watchdog.Text = "通讯故障时复位";
            this.cfg_watchdog.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "端口";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Controls.Add(this.groupBox6);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "WiFi设置";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cfg_wifi_sta_mac);
            this.groupBox6.Controls.Add(this.label194);
            this.groupBox6.Controls.Add(this.label190);
            this.groupBox6.Controls.Add(this.cfg_wifi_sta_conn_mode);
            this.groupBox6.Controls.Add(this.cfg_wifi_sta_ip);
            this.groupBox6.Controls.Add(this.cfg_wifi_sta_mask);
            this.groupBox6.Controls.Add(this.label82);
            this.groupBox6.Controls.Add(this.cfg_wifi_sta_gate);
            this.groupBox6.Controls.Add(this.label83);
            this.groupBox6.Controls.Add(this.cfg_wifi_sta_name);
            this.groupBox6.Controls.Add(this.label84);
            this.groupBox6.Controls.Add(this.label89);
            this.groupBox6.Controls.Add(this.label73);
            this.groupBox6.Controls.Add(this.label88);
            this.groupBox6.Controls.Add(this.cfg_wifi_sta_ip_mode);
            this.groupBox6.Controls.Add(this.cfg_wifi_sta_password);
            this.groupBox6.Controls.Add(this.cfg_wifi_sta_mode);
            this.groupBox6.Controls.Add(this.btnScan);
            this.groupBox6.Controls.Add(this.label124);
            this.groupBox6.Controls.Add(this.listView1);
            this.groupBox6.Controls.Add(this.label125);
            this.groupBox6.Controls.Add(this.cfg_wifi_sta_pw_mode);
            this.groupBox6.Location = new System.Drawing.Point(6, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(582, 380);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.Text = "WiFi STA";
            // 
            // cfg_wifi_sta_pw_mode
            // 
            this.cfg_wifi_sta_pw_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_wifi_sta_pw_mode.FormattingEnabled = true;
            this.cfg_wifi_sta_pw_mode.Items.AddRange(new object[] {
            "无",
            "WEP",
            "WPA",
            "WPA2"});
            this.cfg_wifi_sta_pw_mode.Location = new System.Drawing.Point(124, 20);
            this.cfg_wifi_sta_pw_mode.Name = "cfg_wifi_sta_pw_mode";
            this.cfg_wifi_sta_pw_mode.Size = new System.Drawing.Size(150, 20);
            this.cfg_wifi_sta_pw_mode.TabIndex = 0;
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(8, 24);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(112, 14);
            this.label125.TabIndex = 1;
            this.label125.Text = "wifi_sta_pw_mode";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader18});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(8, 192);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(560, 180);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick_1);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = "SSID";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Text = "安全类型";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Text = "信号";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Text = "信道";
            this.columnHeader4.Width = 100;
            // 
            // label124
            // 
            this.label124.Location = new System.Drawing.Point(8, 80);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(112, 14);
            this.label124.TabIndex = 3;
            this.label124.Text = "wifi_sta_mode";
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(8, 48);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(100, 25);
            this.btnScan.TabIndex = 4;
            this.btnScan.Text = "扫描";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.button12_Click_1);
            // 
            // cfg_wifi_sta_mode
            // 
            this.cfg_wifi_sta_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_wifi_sta_mode.FormattingEnabled = true;
            this.cfg_wifi_sta_mode.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cfg_wifi_sta_mode.Location = new System.Drawing.Point(124, 76);
            this.cfg_wifi_sta_mode.Name = "cfg_wifi_sta_mode";
            this.cfg_wifi_sta_mode.Size = new System.Drawing.Size(150, 20);
            this.cfg_wifi_sta_mode.TabIndex = 5;
            // 
            // cfg_wifi_sta_password
            // 
            this.cfg_wifi_sta_password.Location = new System.Drawing.Point(124, 104);
            this.cfg_wifi_sta_password.Name = "cfg_wifi_sta_password";
            this.cfg_wifi_sta_password.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_sta_password.TabIndex = 6;
            // 
            // cfg_wifi_sta_ip_mode
            // 
            this.cfg_wifi_sta_ip_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_wifi_sta_ip_mode.FormattingEnabled = true;
            this.cfg_wifi_sta_ip_mode.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cfg_wifi_sta_ip_mode.Location = new System.Drawing.Point(124, 132);
            this.cfg_wifi_sta_ip_mode.Name = "cfg_wifi_sta_ip_mode";
            this.cfg_wifi_sta_ip_mode.Size = new System.Drawing.Size(150, 20);
            this.cfg_wifi_sta_ip_mode.TabIndex = 7;
            // 
            // label88
            // 
            this.label88.Location = new System.Drawing.Point(8, 136);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(112, 14);
            this.label88.TabIndex = 8;
            this.label88.Text = "wifi_sta_ip_mode";
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(8, 108);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(112, 14);
            this.label73.TabIndex = 9;
            this.label73.Text = "wifi_sta_password";
            // 
            // label89
            // 
            this.label89.Location = new System.Drawing.Point(284, 80);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(112, 14);
            this.label89.TabIndex = 10;
            this.label89.Text = "wifi_sta_ip";
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(8, 164);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(112, 14);
            this.label84.TabIndex = 11;
            this.label84.Text = "wifi_sta_name";
            // 
            // cfg_wifi_sta_name
            // 
            this.cfg_wifi_sta_name.Location = new System.Drawing.Point(124, 160);
            this.cfg_wifi_sta_name.Name = "cfg_wifi_sta_name";
            this.cfg_wifi_sta_name.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_sta_name.TabIndex = 12;
            // 
            // label83
            // 
            this.label83.Location = new System.Drawing.Point(284, 24);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(112, 14);
            this.label83.TabIndex = 13;
            this.label83.Text = "wifi_sta_gate";
            // 
            // cfg_wifi_sta_gate
            // 
            this.cfg_wifi_sta_gate.Location = new System.Drawing.Point(400, 20);
            this.cfg_wifi_sta_gate.Name = "cfg_wifi_sta_gate";
            this.cfg_wifi_sta_gate.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_sta_gate.TabIndex = 14;
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(284, 52);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(112, 14);
            this.label82.TabIndex = 15;
            this.label82.Text = "wifi_sta_mask";
            // 
            // cfg_wifi_sta_mask
            // 
            this.cfg_wifi_sta_mask.Location = new System.Drawing.Point(400, 48);
            this.cfg_wifi_sta_mask.Name = "cfg_wifi_sta_mask";
            this.cfg_wifi_sta_mask.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_sta_mask.TabIndex = 16;
            // 
            // cfg_wifi_sta_ip
            // 
            this.cfg_wifi_sta_ip.Location = new System.Drawing.Point(400, 76);
            this.cfg_wifi_sta_ip.Name = "cfg_wifi_sta_ip";
            this.cfg_wifi_sta_ip.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_sta_ip.TabIndex = 17;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cfg_wifi_ap_ip_st);
            this.groupBox3.Controls.Add(this.label81);
            this.groupBox3.Controls.Add(this.cfg_wifi_ap_end);
            this.groupBox3.Controls.Add(this.label80);
            this.groupBox3.Controls.Add(this.cfg_wifi_ap_dhcp);
            this.groupBox3.Controls.Add(this.label79);
            this.groupBox3.Controls.Add(this.cfg_wifi_ap_Mask);
            this.groupBox3.Controls.Add(this.cfg_wifi_ap_IP);
            this.groupBox3.Controls.Add(this.cfg_wifi_ap_name);
            this.groupBox3.Controls.Add(this.label78);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label76);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.cfg_wifi_ap_password);
            this.groupBox3.Controls.Add(this.cfg_wifi_ap_dns);
            this.groupBox3.Controls.Add(this.label87);
            this.groupBox3.Controls.Add(this.cfg_wifi_ap_dns2);
            this.groupBox3.Controls.Add(this.label86);
            this.groupBox3.Controls.Add(this.cfg_wifi_ap_mode);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Location = new System.Drawing.Point(6, 392);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(568, 172);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.Text = "WiFi AP";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(112, 14);
            this.label18.TabIndex = 0;
            this.label18.Text = "wifi_ap_mode";
            // 
            // cfg_wifi_ap_mode
            // 
            this.cfg_wifi_ap_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_wifi_ap_mode.FormattingEnabled = true;
            this.cfg_wifi_ap_mode.Items.AddRange(new object[] {
            "AP模式",
            "STA模式"});
            this.cfg_wifi_ap_mode.Location = new System.Drawing.Point(124, 20);
            this.cfg_wifi_ap_mode.Name = "cfg_wifi_ap_mode";
            this.cfg_wifi_ap_mode.Size = new System.Drawing.Size(150, 20);
            this.cfg_wifi_ap_mode.TabIndex = 1;
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(8, 52);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(112, 14);
            this.label86.TabIndex = 2;
            this.label86.Text = "wifi_ap_dns2";
            // 
            // cfg_wifi_ap_dns2
            // 
            this.cfg_wifi_ap_dns2.Location = new System.Drawing.Point(124, 48);
            this.cfg_wifi_ap_dns2.Name = "cfg_wifi_ap_dns2";
            this.cfg_wifi_ap_dns2.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_ap_dns2.TabIndex = 3;
            // 
            // label87
            // 
            this.label87.Location = new System.Drawing.Point(8, 80);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(112, 14);
            this.label87.TabIndex = 4;
            this.label87.Text = "wifi_ap_dns";
            // 
            // cfg_wifi_ap_dns
            // 
            this.cfg_wifi_ap_dns.Location = new System.Drawing.Point(124, 76);
            this.cfg_wifi_ap_dns.Name = "cfg_wifi_ap_dns";
            this.cfg_wifi_ap_dns.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_ap_dns.TabIndex = 5;
            // 
            // cfg_wifi_ap_password
            // 
            this.cfg_wifi_ap_password.Location = new System.Drawing.Point(124, 104);
            this.cfg_wifi_ap_password.Name = "cfg_wifi_ap_password";
            this.cfg_wifi_ap_password.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_ap_password.TabIndex = 6;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 108);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(112, 14);
            this.label21.TabIndex = 7;
            this.label21.Text = "wifi_ap_password";
            this.label21.Click += new System.EventHandler(this.label21_Click);
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(284, 136);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(112, 14);
            this.label76.TabIndex = 8;
            this.label76.Text = "wifi_ap_ip_st";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(284, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(112, 14);
            this.label17.TabIndex = 9;
            this.label17.Text = "wifi_ap_IP";
            this.label17.Click += new System.EventHandler(this.label17_Click);
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(8, 136);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(112, 14);
            this.label78.TabIndex = 10;
            this.label78.Text = "wifi_ap_name";
            // 
            // cfg_wifi_ap_name
            // 
            this.cfg_wifi_ap_name.Location = new System.Drawing.Point(124, 132);
            this.cfg_wifi_ap_name.Name = "cfg_wifi_ap_name";
            this.cfg_wifi_ap_name.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_ap_name.TabIndex = 11;
            // 
            // cfg_wifi_ap_IP
            // 
            this.cfg_wifi_ap_IP.Location = new System.Drawing.Point(400, 20);
            this.cfg_wifi_ap_IP.Name = "cfg_wifi_ap_IP";
            this.cfg_wifi_ap_IP.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_ap_IP.TabIndex = 12;
            // 
            // cfg_wifi_ap_Mask
            // 
            this.cfg_wifi_ap_Mask.Location = new System.Drawing.Point(400, 48);
            this.cfg_wifi_ap_Mask.Name = "cfg_wifi_ap_Mask";
            this.cfg_wifi_ap_Mask.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_ap_Mask.TabIndex = 13;
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(284, 52);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(112, 14);
            this.label79.TabIndex = 14;
            this.label79.Text = "wifi_ap_Mask";
            // 
            // cfg_wifi_ap_dhcp
            // 
            this.cfg_wifi_ap_dhcp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_wifi_ap_dhcp.FormattingEnabled = true;
            this.cfg_wifi_ap_dhcp.Items.AddRange(new object[] {
            "不用DHCP",
            "使用DHCP"});
            this.cfg_wifi_ap_dhcp.Location = new System.Drawing.Point(400, 76);
            this.cfg_wifi_ap_dhcp.Name = "cfg_wifi_ap_dhcp";
            this.cfg_wifi_ap_dhcp.Size = new System.Drawing.Size(150, 20);
            this.cfg_wifi_ap_dhcp.TabIndex = 15;
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(284, 80);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(112, 14);
            this.label80.TabIndex = 16;
            this.label80.Text = "wifi_ap_dhcp";
            // 
            // cfg_wifi_ap_end
            // 
            this.cfg_wifi_ap_end.Location = new System.Drawing.Point(400, 104);
            this.cfg_wifi_ap_end.Name = "cfg_wifi_ap_end";
            this.cfg_wifi_ap_end.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_ap_end.TabIndex = 17;
            // 
            // label81
            // 
            this.label81.Location = new System.Drawing.Point(284, 108);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(112, 14);
            this.label81.TabIndex = 18;
            this.label81.Text = "wifi_ap_end";
            // 
            // cfg_wifi_ap_ip_st
            // 
            this.cfg_wifi_ap_ip_st.Location = new System.Drawing.Point(400, 132);
            this.cfg_wifi_ap_ip_st.Name = "cfg_wifi_ap_ip_st";
            this.cfg_wifi_ap_ip_st.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_ap_ip_st.TabIndex = 19;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label185);
            this.tabPage6.Controls.Add(this.label184);
            this.tabPage6.Controls.Add(this.label186);
            this.tabPage6.Controls.Add(this.listPoints3);
            this.tabPage6.Controls.Add(this.button26);
            this.tabPage6.Controls.Add(this.button25);
            this.tabPage6.Controls.Add(this.button24);
            this.tabPage6.Controls.Add(this.label182);
            this.tabPage6.Controls.Add(this.label181);
            this.tabPage6.Controls.Add(this.label180);
            this.tabPage6.Controls.Add(this.cfg_mqtt_s7tcp_ip);
            this.tabPage6.Controls.Add(this.cfg_mqtt_s7tcp_port);
            this.tabPage6.Controls.Add(this.label183);
            this.tabPage6.Controls.Add(this.cfg_mqtt_s7tcp_l0);
            this.tabPage6.Controls.Add(this.cfg_mqtt_s7tcp_l1);
            this.tabPage6.Controls.Add(this.cfg_mqtt_s7tcp_r0);
            this.tabPage6.Controls.Add(this.cfg_mqtt_s7tcp_r1);
            this.tabPage6.Controls.Add(this.button27);
            this.tabPage6.Controls.Add(this.button28);
            this.tabPage6.Controls.Add(this.cfg_mqtt_enable_s7);
            this.tabPage6.Controls.Add(this.listPoints2);
            this.tabPage6.Controls.Add(this.button17);
            this.tabPage6.Controls.Add(this.button13);
            this.tabPage6.Controls.Add(this.button12);
            this.tabPage6.Controls.Add(this.label163);
            this.tabPage6.Controls.Add(this.cfg_mqtt_enable_tcp);
            this.tabPage6.Controls.Add(this.cfg_mqtt_enable_rtu);
            this.tabPage6.Controls.Add(this.cfg_mqtt_client_id);
            this.tabPage6.Controls.Add(this.label205);
            this.tabPage6.Controls.Add(this.cfg_heart_time);
            this.tabPage6.Controls.Add(this.label189);
            this.tabPage6.Controls.Add(this.label161);
            this.tabPage6.Controls.Add(this.label160);
            this.tabPage6.Controls.Add(this.label148);
            this.tabPage6.Controls.Add(this.label147);
            this.tabPage6.Controls.Add(this.label146);
            this.tabPage6.Controls.Add(this.label144);
            this.tabPage6.Controls.Add(this.label127);
            this.tabPage6.Controls.Add(this.label123);
            this.tabPage6.Controls.Add(this.label85);
            this.tabPage6.Controls.Add(this.cfg_mqtt_net);
            this.tabPage6.Controls.Add(this.label13);
            this.tabPage6.Controls.Add(this.cfg_mqtt_enable);
            this.tabPage6.Controls.Add(this.cfg_mqtt_server);
            this.tabPage6.Controls.Add(this.cfg_mqtt_port);
            this.tabPage6.Controls.Add(this.cfg_mqtt_username);
            this.tabPage6.Controls.Add(this.cfg_mqtt_password);
            this.tabPage6.Controls.Add(this.cfg_mqtt_topic);
            this.tabPage6.Controls.Add(this.cfg_mqtt_interval);
            this.tabPage6.Controls.Add(this.cfg_will_topic);
            this.tabPage6.Controls.Add(this.listPoints);
            this.tabPage6.Controls.Add(this.button14);
            this.tabPage6.Controls.Add(this.button15);
            this.tabPage6.Controls.Add(this.button16);
            this.tabPage6.Controls.Add(this.label169);
            this.tabPage6.Controls.Add(this.label175);
            this.tabPage6.Controls.Add(this.label173);
            this.tabPage6.Controls.Add(this.cfg_mqtt_sub_topic);
            this.tabPage6.Controls.Add(this.cfg_mqtt_plc_interval);
            this.tabPage6.Controls.Add(this.label162);
            this.tabPage6.Controls.Add(this.label164);
            this.tabPage6.Controls.Add(this.cfg_mqtt_tcp_ip);
            this.tabPage6.Controls.Add(this.cfg_mqtt_tcp_port);
            this.tabPage6.Controls.Add(this.label165);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "MQTT";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label165
            // 
            this.label165.Location = new System.Drawing.Point(6, 458);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(112, 14);
            this.label165.TabIndex = 0;
            this.label165.Text = "mqtt_tcp_port";
            // 
            // cfg_mqtt_tcp_port
            // 
            this.cfg_mqtt_tcp_port.Location = new System.Drawing.Point(122, 454);
            this.cfg_mqtt_tcp_port.Name = "cfg_mqtt_tcp_port";
            this.cfg_mqtt_tcp_port.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_tcp_port.TabIndex = 1;
            // 
            // cfg_mqtt_tcp_ip
            // 
            this.cfg_mqtt_tcp_ip.Location = new System.Drawing.Point(122, 426);
            this.cfg_mqtt_tcp_ip.Name = "cfg_mqtt_tcp_ip";
            this.cfg_mqtt_tcp_ip.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_tcp_ip.TabIndex = 2;
            // 
            // label164
            // 
            this.label164.Location = new System.Drawing.Point(6, 430);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(112, 14);
            this.label164.TabIndex = 3;
            this.label164.Text = "mqtt_tcp_ip";
            // 
            // label162
            // 
            this.label162.Location = new System.Drawing.Point(6, 346);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(112, 14);
            this.label162.TabIndex = 4;
            this.label162.Text = "mqtt_plc_interval";
            // 
            // cfg_mqtt_plc_interval
            // 
            this.cfg_mqtt_plc_interval.Location = new System.Drawing.Point(122, 342);
            this.cfg_mqtt_plc_interval.Name = "cfg_mqtt_plc_interval";
            this.cfg_mqtt_plc_interval.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_plc_interval.TabIndex = 5;
            // 
            // cfg_mqtt_sub_topic
            // 
            this.cfg_mqtt_sub_topic.Location = new System.Drawing.Point(122, 258);
            this.cfg_mqtt_sub_topic.Name = "cfg_mqtt_sub_topic";
            this.cfg_mqtt_sub_topic.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_sub_topic.TabIndex = 6;
            // 
            // label173
            // 
            this.label173.Location = new System.Drawing.Point(6, 262);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(112, 14);
            this.label173.TabIndex = 7;
            this.label173.Text = "mqtt_sub_topic";
            // 
            // label175
            // 
            this.label175.Location = new System.Drawing.Point(6, 318);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(112, 14);
            this.label175.TabIndex = 8;
            this.label175.Text = "mqtt_interval";
            // 
            // label169
            // 
            this.label169.Location = new System.Drawing.Point(6, 290);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(112, 14);
            this.label169.TabIndex = 9;
            this.label169.Text = "will_topic";
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(282, 230);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(100, 25);
            this.button16.TabIndex = 10;
            this.button16.Text = "删除(点表1)";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click_1);
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(282, 202);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(100, 25);
            this.button15.TabIndex = 11;
            this.button15.Text = "编辑(点表1)";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click_1);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(282, 174);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(100, 25);
            this.button14.TabIndex = 12;
            this.button14.Text = "添加(点表1)";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click_1);
            // 
            // listPoints
            // 
            this.listPoints.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader26,
            this.columnHeader27});
            this.listPoints.FullRowSelect = true;
            this.listPoints.GridLines = true;
            this.listPoints.HideSelection = false;
            this.listPoints.Location = new System.Drawing.Point(6, 532);
            this.listPoints.Name = "listPoints";
            this.listPoints.Size = new System.Drawing.Size(560, 180);
            this.listPoints.TabIndex = 13;
            this.listPoints.UseCompatibleStateImageBehavior = false;
            this.listPoints.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Name = "columnHeader23";
            this.columnHeader23.Text = "序号";
            this.columnHeader23.Width = 100;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Name = "columnHeader24";
            this.columnHeader24.Text = "标签";
            this.columnHeader24.Width = 100;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Name = "columnHeader25";
            this.columnHeader25.Text = "站号";
            this.columnHeader25.Width = 100;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Name = "columnHeader26";
            this.columnHeader26.Text = "寄存器";
            this.columnHeader26.Width = 100;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Name = "columnHeader27";
            this.columnHeader27.Text = "数据类型";
            this.columnHeader27.Width = 100;
            // 
            // cfg_will_topic
            // 
            this.cfg_will_topic.Location = new System.Drawing.Point(122, 286);
            this.cfg_will_topic.Name = "cfg_will_topic";
            this.cfg_will_topic.Size = new System.Drawing.Size(150, 21);
            this.cfg_will_topic.TabIndex = 14;
            // 
            // cfg_mqtt_interval
            // 
            this.cfg_mqtt_interval.Location = new System.Drawing.Point(122, 314);
            this.cfg_mqtt_interval.Name = "cfg_mqtt_interval";
            this.cfg_mqtt_interval.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_interval.TabIndex = 15;
            // 
            // cfg_mqtt_topic
            // 
            this.cfg_mqtt_topic.Location = new System.Drawing.Point(122, 230);
            this.cfg_mqtt_topic.Name = "cfg_mqtt_topic";
            this.cfg_mqtt_topic.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_topic.TabIndex = 16;
            // 
            // cfg_mqtt_password
            // 
            this.cfg_mqtt_password.Location = new System.Drawing.Point(122, 146);
            this.cfg_mqtt_password.Name = "cfg_mqtt_password";
            this.cfg_mqtt_password.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_password.TabIndex = 17;
            // 
            // cfg_mqtt_username
            // 
            this.cfg_mqtt_username.Location = new System.Drawing.Point(122, 118);
            this.cfg_mqtt_username.Name = "cfg_mqtt_username";
            this.cfg_mqtt_username.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_username.TabIndex = 18;
            // 
            // cfg_mqtt_port
            // 
            this.cfg_mqtt_port.Location = new System.Drawing.Point(122, 90);
            this.cfg_mqtt_port.Name = "cfg_mqtt_port";
            this.cfg_mqtt_port.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_port.TabIndex = 19;
            // 
            // cfg_mqtt_server
            // 
            this.cfg_mqtt_server.Location = new System.Drawing.Point(122, 62);
            this.cfg_mqtt_server.Name = "cfg_mqtt_server";
            this.cfg_mqtt_server.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_server.TabIndex = 20;
            // 
            // cfg_mqtt_enable
            // 
            this.cfg_mqtt_enable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_mqtt_enable.FormattingEnabled = true;
            this.cfg_mqtt_enable.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cfg_mqtt_enable.Location = new System.Drawing.Point(122, 6);
            this.cfg_mqtt_enable.Name = "cfg_mqtt_enable";
            this.cfg_mqtt_enable.Size = new System.Drawing.Size(150, 20);
            this.cfg_mqtt_enable.TabIndex = 21;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(112, 14);
            this.label13.TabIndex = 22;
            this.label13.Text = "mqtt_enable";
            this.label13.Click += new System.EventHandler(this.label13_Click);
            // 
            // cfg_mqtt_net
            // 
            this.cfg_mqtt_net.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_mqtt_net.FormattingEnabled = true;
            this.cfg_mqtt_net.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cfg_mqtt_net.Location = new System.Drawing.Point(122, 34);
            this.cfg_mqtt_net.Name = "cfg_mqtt_net";
            this.cfg_mqtt_net.Size = new System.Drawing.Size(150, 20);
            this.cfg_mqtt_net.TabIndex = 23;
            // 
            // label85
            // 
            this.label85.Location = new System.Drawing.Point(6, 38);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(112, 14);
            this.label85.TabIndex = 24;
            this.label85.Text = "mqtt_net";
            // 
            // label123
            // 
            this.label123.Location = new System.Drawing.Point(6, 66);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(112, 14);
            this.label123.TabIndex = 25;
            this.label123.Text = "mqtt_server";
            // 
            // label127
            // 
            this.label127.Location = new System.Drawing.Point(6, 94);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(112, 14);
            this.label127.TabIndex = 26;
            this.label127.Text = "mqtt_port";
            // 
            // label144
            // 
            this.label144.Location = new System.Drawing.Point(6, 122);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(112, 14);
            this.label144.TabIndex = 27;
            this.label144.Text = "mqtt_username";
            // 
            // label146
            // 
            this.label146.Location = new System.Drawing.Point(6, 150);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(112, 14);
            this.label146.TabIndex = 28;
            this.label146.Text = "mqtt_password";
            // 
            // label147
            // 
            this.label147.Location = new System.Drawing.Point(6, 234);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(112, 14);
            this.label147.TabIndex = 29;
            this.label147.Text = "mqtt_topic";
            // 
            // label148
            // 
            this.label148.Location = new System.Drawing.Point(6, 374);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(112, 14);
            this.label148.TabIndex = 30;
            this.label148.Text = "mqtt_enable_rtu";
            // 
            // label160
            // 
            this.label160.Location = new System.Drawing.Point(6, 514);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(300, 14);
            this.label160.TabIndex = 31;
            this.label160.Text = "点表1";
            // 
            // label161
            // 
            this.label161.Location = new System.Drawing.Point(6, 904);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(300, 14);
            this.label161.TabIndex = 32;
            this.label161.Text = "S7点表";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.cfg_map_type1);
            this.tabPage5.Controls.Add(this.cfg_map_type2);
            this.tabPage5.Controls.Add(this.cfg_map_type3);
            this.tabPage5.Controls.Add(this.cfg_map_type4);
            this.tabPage5.Controls.Add(this.cfg_map_type5);
            this.tabPage5.Controls.Add(this.cfg_map_type6);
            this.tabPage5.Controls.Add(this.cfg_map_type7);
            this.tabPage5.Controls.Add(this.cfg_map_type8);
            this.tabPage5.Controls.Add(this.label174);
            this.tabPage5.Controls.Add(this.label172);
            this.tabPage5.Controls.Add(this.label171);
            this.tabPage5.Controls.Add(this.cfg_LA_1);
            this.tabPage5.Controls.Add(this.cfg_LB_1);
            this.tabPage5.Controls.Add(this.label170);
            this.tabPage5.Controls.Add(this.label168);
            this.tabPage5.Controls.Add(this.cfg_RA_1);
            this.tabPage5.Controls.Add(this.cfg_RB_1);
            this.tabPage5.Controls.Add(this.groupBox8);
            this.tabPage5.Controls.Add(this.cfg_map_enable1);
            this.tabPage5.Controls.Add(this.cfg_map_mod1);
            this.tabPage5.Controls.Add(this.cfg_map_enable2);
            this.tabPage5.Controls.Add(this.cfg_map_mod2);
            this.tabPage5.Controls.Add(this.cfg_map_enable3);
            this.tabPage5.Controls.Add(this.cfg_map_mod3);
            this.tabPage5.Controls.Add(this.cfg_map_enable4);
            this.tabPage5.Controls.Add(this.cfg_map_mod4);
            this.tabPage5.Controls.Add(this.label19);
            this.tabPage5.Controls.Add(this.label20);
            this.tabPage5.Controls.Add(this.label22);
            this.tabPage5.Controls.Add(this.label25);
            this.tabPage5.Controls.Add(this.cfg_map_enable5);
            this.tabPage5.Controls.Add(this.cfg_map_mod5);
            this.tabPage5.Controls.Add(this.cfg_map_enable6);
            this.tabPage5.Controls.Add(this.cfg_map_mod6);
            this.tabPage5.Controls.Add(this.cfg_map_enable7);
            this.tabPage5.Controls.Add(this.cfg_map_mod7);
            this.tabPage5.Controls.Add(this.cfg_map_enable8);
            this.tabPage5.Controls.Add(this.cfg_map_mod8);
            this.tabPage5.Controls.Add(this.cfg_map_ip1);
            this.tabPage5.Controls.Add(this.cfg_map_port1);
            this.tabPage5.Controls.Add(this.cfg_map_listen1);
            this.tabPage5.Controls.Add(this.cfg_map_ip2);
            this.tabPage5.Controls.Add(this.cfg_map_port2);
            this.tabPage5.Controls.Add(this.cfg_map_listen2);
            this.tabPage5.Controls.Add(this.cfg_map_ip3);
            this.tabPage5.Controls.Add(this.cfg_map_port3);
            this.tabPage5.Controls.Add(this.cfg_map_listen3);
            this.tabPage5.Controls.Add(this.cfg_map_ip4);
            this.tabPage5.Controls.Add(this.cfg_map_port4);
            this.tabPage5.Controls.Add(this.cfg_map_listen4);
            this.tabPage5.Controls.Add(this.cfg_map_ip5);
            this.tabPage5.Controls.Add(this.cfg_map_port5);
            this.tabPage5.Controls.Add(this.cfg_map_listen5);
            this.tabPage5.Controls.Add(this.cfg_map_ip6);
            this.tabPage5.Controls.Add(this.cfg_map_port6);
            this.tabPage5.Controls.Add(this.cfg_map_listen6);
            this.tabPage5.Controls.Add(this.cfg_map_ip7);
            this.tabPage5.Controls.Add(this.cfg_map_port7);
            this.tabPage5.Controls.Add(this.cfg_map_listen7);
            this.tabPage5.Controls.Add(this.cfg_map_ip8);
            this.tabPage5.Controls.Add(this.cfg_map_port8);
            this.tabPage5.Controls.Add(this.cfg_map_listen8);
            this.tabPage5.Controls.Add(this.label28);
            this.tabPage5.Controls.Add(this.label29);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "端口映射";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(6, 244);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(260, 14);
            this.label29.TabIndex = 0;
            this.label29.Text = "勾选通道即启用该路端口映射";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(6, 6);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(80, 14);
            this.label28.TabIndex = 1;
            this.label28.Text = "通道";
            // 
            // cfg_map_listen8
            // 
            this.cfg_map_listen8.Location = new System.Drawing.Point(348, 208);
            this.cfg_map_listen8.Name = "cfg_map_listen8";
            this.cfg_map_listen8.Size = new System.Drawing.Size(70, 21);
            this.cfg_map_listen8.TabIndex = 2;
            // 
            // cfg_map_port8
            // 
            this.cfg_map_port8.Location = new System.Drawing.Point(280, 208);
            this.cfg_map_port8.Name = "cfg_map_port8";
            this.cfg_map_port8.Size = new System.Drawing.Size(60, 21);
            this.cfg_map_port8.TabIndex = 3;
            // 
            // cfg_map_ip8
            // 
            this.cfg_map_ip8.Location = new System.Drawing.Point(162, 208);
            this.cfg_map_ip8.Name = "cfg_map_ip8";
            this.cfg_map_ip8.Size = new System.Drawing.Size(110, 21);
            this.cfg_map_ip8.TabIndex = 4;
            // 
            // cfg_map_listen7
            // 
            this.cfg_map_listen7.Location = new System.Drawing.Point(348, 182);
            this.cfg_map_listen7.Name = "cfg_map_listen7";
            this.cfg_map_listen7.Size = new System.Drawing.Size(70, 21);
            this.cfg_map_listen7.TabIndex = 5;
            // 
            // cfg_map_port7
            // 
            this.cfg_map_port7.Location = new System.Drawing.Point(280, 182);
            this.cfg_map_port7.Name = "cfg_map_port7";
            this.cfg_map_port7.Size = new System.Drawing.Size(60, 21);
            this.cfg_map_port7.TabIndex = 6;
            // 
            // cfg_map_ip7
            // 
            this.cfg_map_ip7.Location = new System.Drawing.Point(162, 182);
            this.cfg_map_ip7.Name = "cfg_map_ip7";
            this.cfg_map_ip7.Size = new System.Drawing.Size(110, 21);
            this.cfg_map_ip7.TabIndex = 7;
            // 
            // cfg_map_listen6
            // 
            this.cfg_map_listen6.Location = new System.Drawing.Point(348, 156);
            this.cfg_map_listen6.Name = "cfg_map_listen6";
            this.cfg_map_listen6.Size = new System.Drawing.Size(70, 21);
            this.cfg_map_listen6.TabIndex = 8;
            // 
            // cfg_map_port6
            // 
            this.cfg_map_port6.Location = new System.Drawing.Point(280, 156);
            this.cfg_map_port6.Name = "cfg_map_port6";
            this.cfg_map_port6.Size = new System.Drawing.Size(60, 21);
            this.cfg_map_port6.TabIndex = 9;
            // 
            // cfg_map_ip6
            // 
            this.cfg_map_ip6.Location = new System.Drawing.Point(162, 156);
            this.cfg_map_ip6.Name = "cfg_map_ip6";
            this.cfg_map_ip6.Size = new System.Drawing.Size(110, 21);
            this.cfg_map_ip6.TabIndex = 10;
            // 
            // cfg_map_listen5
            // 
            this.cfg_map_listen5.Location = new System.Drawing.Point(348, 130);
            this.cfg_map_listen5.Name = "cfg_map_listen5";
            this.cfg_map_listen5.Size = new System.Drawing.Size(70, 21);
            this.cfg_map_listen5.TabIndex = 11;
            // 
            // cfg_map_port5
            // 
            this.cfg_map_port5.Location = new System.Drawing.Point(280, 130);
            this.cfg_map_port5.Name = "cfg_map_port5";
            this.cfg_map_port5.Size = new System.Drawing.Size(60, 21);
            this.cfg_map_port5.TabIndex = 12;
            // 
            // cfg_map_ip5
            // 
            this.cfg_map_ip5.Location = new System.Drawing.Point(162, 130);
            this.cfg_map_ip5.Name = "cfg_map_ip5";
            this.cfg_map_ip5.Size = new System.Drawing.Size(110, 21);
            this.cfg_map_ip5.TabIndex = 13;
            // 
            // cfg_map_listen4
            // 
            this.cfg_map_listen4.Location = new System.Drawing.Point(348, 104);
            this.cfg_map_listen4.Name = "cfg_map_listen4";
            this.cfg_map_listen4.Size = new System.Drawing.Size(70, 21);
            this.cfg_map_listen4.TabIndex = 14;
            // 
            // cfg_map_port4
            // 
            this.cfg_map_port4.Location = new System.Drawing.Point(280, 104);
            this.cfg_map_port4.Name = "cfg_map_port4";
            this.cfg_map_port4.Size = new System.Drawing.Size(60, 21);
            this.cfg_map_port4.TabIndex = 15;
            // 
            // cfg_map_ip4
            // 
            this.cfg_map_ip4.Location = new System.Drawing.Point(162, 104);
            this.cfg_map_ip4.Name = "cfg_map_ip4";
            this.cfg_map_ip4.Size = new System.Drawing.Size(110, 21);
            this.cfg_map_ip4.TabIndex = 16;
            // 
            // cfg_map_listen3
            // 
            this.cfg_map_listen3.Location = new System.Drawing.Point(348, 78);
            this.cfg_map_listen3.Name = "cfg_map_listen3";
            this.cfg_map_listen3.Size = new System.Drawing.Size(70, 21);
            this.cfg_map_listen3.TabIndex = 17;
            // 
            // cfg_map_port3
            // 
            this.cfg_map_port3.Location = new System.Drawing.Point(280, 78);
            this.cfg_map_port3.Name = "cfg_map_port3";
            this.cfg_map_port3.Size = new System.Drawing.Size(60, 21);
            this.cfg_map_port3.TabIndex = 18;
            // 
            // cfg_map_ip3
            // 
            this.cfg_map_ip3.Location = new System.Drawing.Point(162, 78);
            this.cfg_map_ip3.Name = "cfg_map_ip3";
            this.cfg_map_ip3.Size = new System.Drawing.Size(110, 21);
            this.cfg_map_ip3.TabIndex = 19;
            // 
            // cfg_map_listen2
            // 
            this.cfg_map_listen2.Location = new System.Drawing.Point(348, 52);
            this.cfg_map_listen2.Name = "cfg_map_listen2";
            this.cfg_map_listen2.Size = new System.Drawing.Size(70, 21);
            this.cfg_map_listen2.TabIndex = 20;
            // 
            // cfg_map_port2
            // 
            this.cfg_map_port2.Location = new System.Drawing.Point(280, 52);
            this.cfg_map_port2.Name = "cfg_map_port2";
            this.cfg_map_port2.Size = new System.Drawing.Size(60, 21);
            this.cfg_map_port2.TabIndex = 21;
            // 
            // cfg_map_ip2
            // 
            this.cfg_map_ip2.Location = new System.Drawing.Point(162, 52);
            this.cfg_map_ip2.Name = "cfg_map_ip2";
            this.cfg_map_ip2.Size = new System.Drawing.Size(110, 21);
            this.cfg_map_ip2.TabIndex = 22;
            // 
            // cfg_map_listen1
            // 
            this.cfg_map_listen1.Location = new System.Drawing.Point(348, 26);
            this.cfg_map_listen1.Name = "cfg_map_listen1";
            this.cfg_map_listen1.Size = new System.Drawing.Size(70, 21);
            this.cfg_map_listen1.TabIndex = 23;
            // 
            // cfg_map_port1
            // 
            this.cfg_map_port1.Location = new System.Drawing.Point(280, 26);
            this.cfg_map_port1.Name = "cfg_map_port1";
            this.cfg_map_port1.Size = new System.Drawing.Size(60, 21);
            this.cfg_map_port1.TabIndex = 24;
            // 
            // cfg_map_ip1
            // 
            this.cfg_map_ip1.Location = new System.Drawing.Point(162, 26);
            this.cfg_map_ip1.Name = "cfg_map_ip1";
            this.cfg_map_ip1.Size = new System.Drawing.Size(110, 21);
            this.cfg_map_ip1.TabIndex = 25;
            // 
            // cfg_map_mod8
            // 
            this.cfg_map_mod8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_mod8.FormattingEnabled = true;
            this.cfg_map_mod8.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.cfg_map_mod8.Location = new System.Drawing.Point(94, 208);
            this.cfg_map_mod8.Name = "cfg_map_mod8";
            this.cfg_map_mod8.Size = new System.Drawing.Size(60, 20);
            this.cfg_map_mod8.TabIndex = 26;
            // 
            // cfg_map_enable8
            // 
            this.cfg_map_enable8.Location = new System.Drawing.Point(6, 208);
            this.cfg_map_enable8.Name = "cfg_map_enable8";
            this.cfg_map_enable8.Size = new System.Drawing.Size(80, 18);
            this.cfg_map_enable8.TabIndex = 27;
            this.cfg_map_enable8.Text = "通道8";
            this.cfg_map_enable8.UseVisualStyleBackColor = true;
            this.cfg_map_enable8.CheckedChanged += new System.EventHandler(this.cfg_map_enable8_CheckedChanged);
            // 
            // cfg_map_mod7
            // 
            this.cfg_map_mod7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_mod7.FormattingEnabled = true;
            this.cfg_map_mod7.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.cfg_map_mod7.Location = new System.Drawing.Point(94, 182);
            this.cfg_map_mod7.Name = "cfg_map_mod7";
            this.cfg_map_mod7.Size = new System.Drawing.Size(60, 20);
            this.cfg_map_mod7.TabIndex = 28;
            // 
            // cfg_map_enable7
            // 
            this.cfg_map_enable7.Location = new System.Drawing.Point(6, 182);
            this.cfg_map_enable7.Name = "cfg_map_enable7";
            this.cfg_map_enable7.Size = new System.Drawing.Size(80, 18);
            this.cfg_map_enable7.TabIndex = 29;
            this.cfg_map_enable7.Text = "通道7";
            this.cfg_map_enable7.UseVisualStyleBackColor = true;
            this.cfg_map_enable7.CheckedChanged += new System.EventHandler(this.cfg_map_enable7_CheckedChanged);
            // 
            // cfg_map_mod6
            // 
            this.cfg_map_mod6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_mod6.FormattingEnabled = true;
            this.cfg_map_mod6.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.cfg_map_mod6.Location = new System.Drawing.Point(94, 156);
            this.cfg_map_mod6.Name = "cfg_map_mod6";
            this.cfg_map_mod6.Size = new System.Drawing.Size(60, 20);
            this.cfg_map_mod6.TabIndex = 30;
            // 
            // cfg_map_enable6
            // 
            this.cfg_map_enable6.Location = new System.Drawing.Point(6, 156);
            this.cfg_map_enable6.Name = "cfg_map_enable6";
            this.cfg_map_enable6.Size = new System.Drawing.Size(80, 18);
            this.cfg_map_enable6.TabIndex = 31;
            this.cfg_map_enable6.Text = "通道6";
            this.cfg_map_enable6.UseVisualStyleBackColor = true;
            this.cfg_map_enable6.CheckedChanged += new System.EventHandler(this.cfg_map_enable6_CheckedChanged);
            // 
            // cfg_map_mod5
            // 
            this.cfg_map_mod5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_mod5.FormattingEnabled = true;
            this.cfg_map_mod5.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.cfg_map_mod5.Location = new System.Drawing.Point(94, 130);
            this.cfg_map_mod5.Name = "cfg_map_mod5";
            this.cfg_map_mod5.Size = new System.Drawing.Size(60, 20);
            this.cfg_map_mod5.TabIndex = 32;
            // 
            // cfg_map_enable5
            // 
            this.cfg_map_enable5.Location = new System.Drawing.Point(6, 130);
            this.cfg_map_enable5.Name = "cfg_map_enable5";
            this.cfg_map_enable5.Size = new System.Drawing.Size(80, 18);
            this.cfg_map_enable5.TabIndex = 33;
            this.cfg_map_enable5.Text = "通道5";
            this.cfg_map_enable5.UseVisualStyleBackColor = true;
            this.cfg_map_enable5.CheckedChanged += new System.EventHandler(this.cfg_map_enable5_CheckedChanged);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(94, 6);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(60, 14);
            this.label25.TabIndex = 34;
            this.label25.Text = "协议";
            this.label25.Click += new System.EventHandler(this.label25_Click);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(162, 6);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 14);
            this.label22.TabIndex = 35;
            this.label22.Text = "IP地址";
            this.label22.Click += new System.EventHandler(this.label22_Click);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(280, 6);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 14);
            this.label20.TabIndex = 36;
            this.label20.Text = "端口";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(348, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 14);
            this.label19.TabIndex = 37;
            this.label19.Text = "本地端口";
            // 
            // cfg_map_mod4
            // 
            this.cfg_map_mod4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_mod4.FormattingEnabled = true;
            this.cfg_map_mod4.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.cfg_map_mod4.Location = new System.Drawing.Point(94, 104);
            this.cfg_map_mod4.Name = "cfg_map_mod4";
            this.cfg_map_mod4.Size = new System.Drawing.Size(60, 20);
            this.cfg_map_mod4.TabIndex = 38;
            // 
            // cfg_map_enable4
            // 
            this.cfg_map_enable4.Location = new System.Drawing.Point(6, 104);
            this.cfg_map_enable4.Name = "cfg_map_enable4";
            this.cfg_map_enable4.Size = new System.Drawing.Size(80, 18);
            this.cfg_map_enable4.TabIndex = 39;
            this.cfg_map_enable4.Text = "通道4";
            this.cfg_map_enable4.UseVisualStyleBackColor = true;
            this.cfg_map_enable4.CheckedChanged += new System.EventHandler(this.cfg_map_enable4_CheckedChanged);
            // 
            // cfg_map_mod3
            // 
            this.cfg_map_mod3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_mod3.FormattingEnabled = true;
            this.cfg_map_mod3.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.cfg_map_mod3.Location = new System.Drawing.Point(94, 78);
            this.cfg_map_mod3.Name = "cfg_map_mod3";
            this.cfg_map_mod3.Size = new System.Drawing.Size(60, 20);
            this.cfg_map_mod3.TabIndex = 40;
            // 
            // cfg_map_enable3
            // 
            this.cfg_map_enable3.Location = new System.Drawing.Point(6, 78);
            this.cfg_map_enable3.Name = "cfg_map_enable3";
            this.cfg_map_enable3.Size = new System.Drawing.Size(80, 18);
            this.cfg_map_enable3.TabIndex = 41;
            this.cfg_map_enable3.Text = "通道3";
            this.cfg_map_enable3.UseVisualStyleBackColor = true;
            this.cfg_map_enable3.CheckedChanged += new System.EventHandler(this.cfg_map_enable3_CheckedChanged);
            // 
            // cfg_map_mod2
            // 
            this.cfg_map_mod2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_mod2.FormattingEnabled = true;
            this.cfg_map_mod2.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.cfg_map_mod2.Location = new System.Drawing.Point(94, 52);
            this.cfg_map_mod2.Name = "cfg_map_mod2";
            this.cfg_map_mod2.Size = new System.Drawing.Size(60, 20);
            this.cfg_map_mod2.TabIndex = 42;
            // 
            // cfg_map_enable2
            // 
            this.cfg_map_enable2.Location = new System.Drawing.Point(6, 52);
            this.cfg_map_enable2.Name = "cfg_map_enable2";
            this.cfg_map_enable2.Size = new System.Drawing.Size(80, 18);
            this.cfg_map_enable2.TabIndex = 43;
            this.cfg_map_enable2.Text = "通道2";
            this.cfg_map_enable2.UseVisualStyleBackColor = true;
            this.cfg_map_enable2.CheckedChanged += new System.EventHandler(this.cfg_map_enable2_CheckedChanged);
            // 
            // cfg_map_mod1
            // 
            this.cfg_map_mod1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_mod1.FormattingEnabled = true;
            this.cfg_map_mod1.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.cfg_map_mod1.Location = new System.Drawing.Point(94, 26);
            this.cfg_map_mod1.Name = "cfg_map_mod1";
            this.cfg_map_mod1.Size = new System.Drawing.Size(60, 20);
            this.cfg_map_mod1.TabIndex = 44;
            // 
            // cfg_map_enable1
            // 
            this.cfg_map_enable1.Location = new System.Drawing.Point(6, 26);
            this.cfg_map_enable1.Name = "cfg_map_enable1";
            this.cfg_map_enable1.Size = new System.Drawing.Size(80, 18);
            this.cfg_map_enable1.TabIndex = 45;
            this.cfg_map_enable1.Text = "通道1";
            this.cfg_map_enable1.UseVisualStyleBackColor = true;
            this.cfg_map_enable1.CheckedChanged += new System.EventHandler(this.cfg_map_enable1_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox10);
            this.tabPage2.Controls.Add(this.groupBox12);
            this.tabPage2.Controls.Add(this.groupBox13);
            this.tabPage2.Controls.Add(this.groupBox15);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "诊断信息";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.dia_wifi_sta_link);
            this.groupBox15.Controls.Add(this.dia_wifi_ap_link);
            this.groupBox15.Controls.Add(this.dia_wifi_ok);
            this.groupBox15.Controls.Add(this.label145);
            this.groupBox15.Controls.Add(this.dia_wifi_mac);
            this.groupBox15.Controls.Add(this.label142);
            this.groupBox15.Controls.Add(this.label132);
            this.groupBox15.Controls.Add(this.label129);
            this.groupBox15.Controls.Add(this.dia_sta_ip);
            this.groupBox15.Controls.Add(this.dia_ap_ip);
            this.groupBox15.Controls.Add(this.label128);
            this.groupBox15.Controls.Add(this.label126);
            this.groupBox15.Location = new System.Drawing.Point(6, 6);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(292, 200);
            this.groupBox15.TabIndex = 0;
            this.groupBox15.Text = "WiFi状态";
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(8, 164);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(112, 14);
            this.label126.TabIndex = 0;
            this.label126.Text = "wifi_sta_link";
            // 
            // label128
            // 
            this.label128.Location = new System.Drawing.Point(8, 24);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(112, 14);
            this.label128.TabIndex = 1;
            this.label128.Text = "ap_ip";
            // 
            // dia_ap_ip
            // 
            this.dia_ap_ip.Location = new System.Drawing.Point(124, 24);
            this.dia_ap_ip.Name = "dia_ap_ip";
            this.dia_ap_ip.Size = new System.Drawing.Size(150, 14);
            this.dia_ap_ip.TabIndex = 2;
            this.dia_ap_ip.Text = "0";
            // 
            // dia_sta_ip
            // 
            this.dia_sta_ip.Location = new System.Drawing.Point(124, 52);
            this.dia_sta_ip.Name = "dia_sta_ip";
            this.dia_sta_ip.Size = new System.Drawing.Size(150, 14);
            this.dia_sta_ip.TabIndex = 3;
            this.dia_sta_ip.Text = "0";
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(8, 52);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(112, 14);
            this.label129.TabIndex = 4;
            this.label129.Text = "sta_ip";
            // 
            // label132
            // 
            this.label132.Location = new System.Drawing.Point(8, 136);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(112, 14);
            this.label132.TabIndex = 5;
            this.label132.Text = "wifi_ap_link";
            // 
            // label142
            // 
            this.label142.Location = new System.Drawing.Point(8, 80);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(112, 14);
            this.label142.TabIndex = 6;
            this.label142.Text = "wifi_mac";
            // 
            // dia_wifi_mac
            // 
            this.dia_wifi_mac.Location = new System.Drawing.Point(124, 80);
            this.dia_wifi_mac.Name = "dia_wifi_mac";
            this.dia_wifi_mac.Size = new System.Drawing.Size(150, 14);
            this.dia_wifi_mac.TabIndex = 7;
            this.dia_wifi_mac.Text = "-";
            // 
            // label145
            // 
            this.label145.Location = new System.Drawing.Point(8, 108);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(112, 14);
            this.label145.TabIndex = 8;
            this.label145.Text = "wifi_ok";
            // 
            // dia_wifi_ok
            // 
            this.dia_wifi_ok.Location = new System.Drawing.Point(124, 108);
            this.dia_wifi_ok.Name = "dia_wifi_ok";
            this.dia_wifi_ok.Size = new System.Drawing.Size(150, 14);
            this.dia_wifi_ok.TabIndex = 9;
            this.dia_wifi_ok.Text = "0";
            // 
            // dia_wifi_ap_link
            // 
            this.dia_wifi_ap_link.Location = new System.Drawing.Point(124, 136);
            this.dia_wifi_ap_link.Name = "dia_wifi_ap_link";
            this.dia_wifi_ap_link.Size = new System.Drawing.Size(150, 14);
            this.dia_wifi_ap_link.TabIndex = 10;
            this.dia_wifi_ap_link.Text = "0";
            // 
            // dia_wifi_sta_link
            // 
            this.dia_wifi_sta_link.Location = new System.Drawing.Point(124, 164);
            this.dia_wifi_sta_link.Name = "dia_wifi_sta_link";
            this.dia_wifi_sta_link.Size = new System.Drawing.Size(150, 14);
            this.dia_wifi_sta_link.TabIndex = 11;
            this.dia_wifi_sta_link.Text = "0";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label153);
            this.groupBox13.Controls.Add(this.label152);
            this.groupBox13.Controls.Add(this.label151);
            this.groupBox13.Controls.Add(this.label150);
            this.groupBox13.Controls.Add(this.dia_4G_status);
            this.groupBox13.Controls.Add(this.dia_4G_CSQ);
            this.groupBox13.Controls.Add(this.dia_4G_sim);
            this.groupBox13.Controls.Add(this.dia_4G_net);
            this.groupBox13.Location = new System.Drawing.Point(304, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(292, 144);
            this.groupBox13.TabIndex = 1;
            this.groupBox13.Text = "4G";
            // 
            // dia_4G_net
            // 
            this.dia_4G_net.Location = new System.Drawing.Point(124, 24);
            this.dia_4G_net.Name = "dia_4G_net";
            this.dia_4G_net.Size = new System.Drawing.Size(150, 14);
            this.dia_4G_net.TabIndex = 0;
            this.dia_4G_net.Text = "0";
            // 
            // dia_4G_sim
            // 
            this.dia_4G_sim.Location = new System.Drawing.Point(124, 52);
            this.dia_4G_sim.Name = "dia_4G_sim";
            this.dia_4G_sim.Size = new System.Drawing.Size(150, 14);
            this.dia_4G_sim.TabIndex = 1;
            this.dia_4G_sim.Text = "0";
            // 
            // dia_4G_CSQ
            // 
            this.dia_4G_CSQ.Location = new System.Drawing.Point(124, 80);
            this.dia_4G_CSQ.Name = "dia_4G_CSQ";
            this.dia_4G_CSQ.Size = new System.Drawing.Size(150, 14);
            this.dia_4G_CSQ.TabIndex = 2;
            this.dia_4G_CSQ.Text = "0";
            // 
            // dia_4G_status
            // 
            this.dia_4G_status.Location = new System.Drawing.Point(124, 108);
            this.dia_4G_status.Name = "dia_4G_status";
            this.dia_4G_status.Size = new System.Drawing.Size(150, 14);
            this.dia_4G_status.TabIndex = 3;
            this.dia_4G_status.Text = "0";
            // 
            // label150
            // 
            this.label150.Location = new System.Drawing.Point(8, 108);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(112, 14);
            this.label150.TabIndex = 4;
            this.label150.Text = "4G_status";
            // 
            // label151
            // 
            this.label151.Location = new System.Drawing.Point(8, 80);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(112, 14);
            this.label151.TabIndex = 5;
            this.label151.Text = "4G_CSQ";
            // 
            // label152
            // 
            this.label152.Location = new System.Drawing.Point(8, 52);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(112, 14);
            this.label152.TabIndex = 6;
            this.label152.Text = "4G_sim";
            // 
            // label153
            // 
            this.label153.Location = new System.Drawing.Point(8, 24);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(112, 14);
            this.label153.TabIndex = 7;
            this.label153.Text = "4G_net";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.button7);
            this.groupBox12.Controls.Add(this.label23);
            this.groupBox12.Controls.Add(this.dia_LAN1_count1);
            this.groupBox12.Controls.Add(this.dia_LAN2_count1);
            this.groupBox12.Controls.Add(this.label32);
            this.groupBox12.Controls.Add(this.dia_LAN1_count2);
            this.groupBox12.Controls.Add(this.dia_LAN2_count2);
            this.groupBox12.Controls.Add(this.label33);
            this.groupBox12.Controls.Add(this.dia_LAN1_count3);
            this.groupBox12.Controls.Add(this.dia_LAN2_count3);
            this.groupBox12.Controls.Add(this.dia_Runningtime);
            this.groupBox12.Controls.Add(this.label130);
            this.groupBox12.Controls.Add(this.label131);
            this.groupBox12.Controls.Add(this.label133);
            this.groupBox12.Controls.Add(this.label14);
            this.groupBox12.Controls.Add(this.label16);
            this.groupBox12.Controls.Add(this.label24);
            this.groupBox12.Controls.Add(this.label26);
            this.groupBox12.Controls.Add(this.label27);
            this.groupBox12.Controls.Add(this.dia_LAN1_count4);
            this.groupBox12.Controls.Add(this.dia_LAN2_count4);
            this.groupBox12.Controls.Add(this.label35);
            this.groupBox12.Controls.Add(this.label34);
            this.groupBox12.Controls.Add(this.label31);
            this.groupBox12.Controls.Add(this.label30);
            this.groupBox12.Controls.Add(this.label39);
            this.groupBox12.Controls.Add(this.label38);
            this.groupBox12.Controls.Add(this.label37);
            this.groupBox12.Controls.Add(this.label36);
            this.groupBox12.Controls.Add(this.dia_LAN1_count5);
            this.groupBox12.Controls.Add(this.dia_LAN1_count6);
            this.groupBox12.Controls.Add(this.dia_LAN1_count7);
            this.groupBox12.Controls.Add(this.dia_LAN1_count8);
            this.groupBox12.Controls.Add(this.dia_LAN2_count5);
            this.groupBox12.Controls.Add(this.dia_LAN2_count6);
            this.groupBox12.Controls.Add(this.dia_LAN2_count7);
            this.groupBox12.Controls.Add(this.dia_LAN2_count8);
            this.groupBox12.Controls.Add(this.label48);
            this.groupBox12.Controls.Add(this.label49);
            this.groupBox12.Controls.Add(this.label50);
            this.groupBox12.Controls.Add(this.label51);
            this.groupBox12.Controls.Add(this.label55);
            this.groupBox12.Controls.Add(this.label54);
            this.groupBox12.Controls.Add(this.label53);
            this.groupBox12.Controls.Add(this.label52);
            this.groupBox12.Controls.Add(this.lan1_count);
            this.groupBox12.Controls.Add(this.lan1_rx_packet);
            this.groupBox12.Controls.Add(this.lan1_rx_broadcast);
            this.groupBox12.Controls.Add(this.lan1_tx_packet);
            this.groupBox12.Controls.Add(this.lan2_count);
            this.groupBox12.Controls.Add(this.lan2_rx_packet);
            this.groupBox12.Controls.Add(this.lan2_rx_broadcast);
            this.groupBox12.Controls.Add(this.lan2_tx_packet);
            this.groupBox12.Controls.Add(this.label122);
            this.groupBox12.Controls.Add(this.total_count);
            this.groupBox12.Controls.Add(this.label56);
            this.groupBox12.Controls.Add(this.label57);
            this.groupBox12.Controls.Add(this.lan1_rst_count);
            this.groupBox12.Controls.Add(this.lan2_rst_count);
            this.groupBox12.Controls.Add(this.label61);
            this.groupBox12.Controls.Add(this.sys_rst_count);
            this.groupBox12.Controls.Add(this.label58);
            this.groupBox12.Controls.Add(this.lan_unrelease);
            this.groupBox12.Controls.Add(this.label40);
            this.groupBox12.Controls.Add(this.pcb_null_count);
            this.groupBox12.Controls.Add(this.label47);
            this.groupBox12.Controls.Add(this.dia_memp_reset);
            this.groupBox12.Controls.Add(this.label45);
            this.groupBox12.Controls.Add(this.dia_memp_0);
            this.groupBox12.Controls.Add(this.label43);
            this.groupBox12.Controls.Add(this.dia_memp_1);
            this.groupBox12.Controls.Add(this.label63);
            this.groupBox12.Controls.Add(this.dia_memp_2);
            this.groupBox12.Controls.Add(this.label59);
            this.groupBox12.Controls.Add(this.dia_memp_3);
            this.groupBox12.Controls.Add(this.label44);
            this.groupBox12.Controls.Add(this.dia_memp_4);
            this.groupBox12.Controls.Add(this.label66);
            this.groupBox12.Controls.Add(this.dia_memp_5);
            this.groupBox12.Controls.Add(this.label64);
            this.groupBox12.Controls.Add(this.dia_memp_6);
            this.groupBox12.Controls.Add(this.label46);
            this.groupBox12.Controls.Add(this.dia_memp_7);
            this.groupBox12.Controls.Add(this.label62);
            this.groupBox12.Controls.Add(this.dia_memp_8);
            this.groupBox12.Controls.Add(this.label42);
            this.groupBox12.Controls.Add(this.dia_tcp_back);
            this.groupBox12.Controls.Add(this.label74);
            this.groupBox12.Controls.Add(this.dia_watchdog);
            this.groupBox12.Controls.Add(this.label72);
            this.groupBox12.Controls.Add(this.dia_watchdog_lan1);
            this.groupBox12.Controls.Add(this.label69);
            this.groupBox12.Controls.Add(this.dia_watchdog_lan2);
            this.groupBox12.Controls.Add(this.label77);
            this.groupBox12.Controls.Add(this.dia_tcp_server_count);
            this.groupBox12.Controls.Add(this.label75);
            this.groupBox12.Controls.Add(this.dia_tcp_client_count);
            this.groupBox12.Controls.Add(this.label71);
            this.groupBox12.Controls.Add(this.dia_tcp_client_ok_count);
            this.groupBox12.Controls.Add(this.label68);
            this.groupBox12.Controls.Add(this.dia_dynamic_count);
            this.groupBox12.Controls.Add(this.label15);
            this.groupBox12.Controls.Add(this.label112);
            this.groupBox12.Controls.Add(this.label117);
            this.groupBox12.Controls.Add(this.dia_X1Request);
            this.groupBox12.Controls.Add(this.label116);
            this.groupBox12.Controls.Add(this.dia_X1Respose);
            this.groupBox12.Controls.Add(this.label115);
            this.groupBox12.Controls.Add(this.dia_X1_delta);
            this.groupBox12.Controls.Add(this.label114);
            this.groupBox12.Controls.Add(this.dia_X1Settings);
            this.groupBox12.Controls.Add(this.label113);
            this.groupBox12.Controls.Add(this.dia_X1Prot);
            this.groupBox12.Controls.Add(this.label121);
            this.groupBox12.Controls.Add(this.dia_X2Request);
            this.groupBox12.Controls.Add(this.label120);
            this.groupBox12.Controls.Add(this.dia_X2Respose);
            this.groupBox12.Controls.Add(this.label119);
            this.groupBox12.Controls.Add(this.dia_X2_delta);
            this.groupBox12.Controls.Add(this.label118);
            this.groupBox12.Controls.Add(this.dia_X2Settings);
            this.groupBox12.Controls.Add(this.dia_x1_com_error);
            this.groupBox12.Controls.Add(this.dia_x2_com_error);
            this.groupBox12.Controls.Add(this.label102);
            this.groupBox12.Controls.Add(this.label101);
            this.groupBox12.Controls.Add(this.dia_mqtt_connect_ok);
            this.groupBox12.Controls.Add(this.dia_mqtt_sub_count);
            this.groupBox12.Controls.Add(this.dia_mqtt_connect);
            this.groupBox12.Controls.Add(this.label159);
            this.groupBox12.Controls.Add(this.dia_mqtt_status);
            this.groupBox12.Controls.Add(this.label158);
            this.groupBox12.Controls.Add(this.label157);
            this.groupBox12.Controls.Add(this.label156);
            this.groupBox12.Controls.Add(this.dia_mqtt_public_count);
            this.groupBox12.Controls.Add(this.dia_mqtt_ip_addr);
            this.groupBox12.Controls.Add(this.label155);
            this.groupBox12.Controls.Add(this.label154);
            this.groupBox12.Location = new System.Drawing.Point(6, 212);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(568, 1040);
            this.groupBox12.TabIndex = 2;
            this.groupBox12.Text = "运行状态";
            // 
            // label154
            // 
            this.label154.Location = new System.Drawing.Point(8, 220);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(112, 14);
            this.label154.TabIndex = 0;
            this.label154.Text = "x1_com_error";
            // 
            // label155
            // 
            this.label155.Location = new System.Drawing.Point(8, 24);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(112, 14);
            this.label155.TabIndex = 1;
            this.label155.Text = "mqtt_ip_addr";
            // 
            // dia_mqtt_ip_addr
            // 
            this.dia_mqtt_ip_addr.Location = new System.Drawing.Point(124, 24);
            this.dia_mqtt_ip_addr.Name = "dia_mqtt_ip_addr";
            this.dia_mqtt_ip_addr.Size = new System.Drawing.Size(150, 14);
            this.dia_mqtt_ip_addr.TabIndex = 2;
            this.dia_mqtt_ip_addr.Text = "0";
            // 
            // dia_mqtt_public_count
            // 
            this.dia_mqtt_public_count.Location = new System.Drawing.Point(124, 52);
            this.dia_mqtt_public_count.Name = "dia_mqtt_public_count";
            this.dia_mqtt_public_count.Size = new System.Drawing.Size(150, 14);
            this.dia_mqtt_public_count.TabIndex = 3;
            this.dia_mqtt_public_count.Text = "0";
            // 
            // label156
            // 
            this.label156.Location = new System.Drawing.Point(8, 52);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(112, 14);
            this.label156.TabIndex = 4;
            this.label156.Text = "mqtt_public_count";
            // 
            // label157
            // 
            this.label157.Location = new System.Drawing.Point(8, 136);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(112, 14);
            this.label157.TabIndex = 5;
            this.label157.Text = "mqtt_sub_count";
            // 
            // label158
            // 
            this.label158.Location = new System.Drawing.Point(8, 80);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(112, 14);
            this.label158.TabIndex = 6;
            this.label158.Text = "mqtt_status";
            // 
            // dia_mqtt_status
            // 
            this.dia_mqtt_status.Location = new System.Drawing.Point(124, 80);
            this.dia_mqtt_status.Name = "dia_mqtt_status";
            this.dia_mqtt_status.Size = new System.Drawing.Size(150, 14);
            this.dia_mqtt_status.TabIndex = 7;
            this.dia_mqtt_status.Text = "0";
            // 
            // label159
            // 
            this.label159.Location = new System.Drawing.Point(8, 108);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(112, 14);
            this.label159.TabIndex = 8;
            this.label159.Text = "mqtt_connect";
            // 
            // dia_mqtt_connect
            // 
            this.dia_mqtt_connect.Location = new System.Drawing.Point(124, 108);
            this.dia_mqtt_connect.Name = "dia_mqtt_connect";
            this.dia_mqtt_connect.Size = new System.Drawing.Size(150, 14);
            this.dia_mqtt_connect.TabIndex = 9;
            this.dia_mqtt_connect.Text = "0";
            // 
            // dia_mqtt_sub_count
            // 
            this.dia_mqtt_sub_count.Location = new System.Drawing.Point(124, 136);
            this.dia_mqtt_sub_count.Name = "dia_mqtt_sub_count";
            this.dia_mqtt_sub_count.Size = new System.Drawing.Size(150, 14);
            this.dia_mqtt_sub_count.TabIndex = 10;
            this.dia_mqtt_sub_count.Text = "0";
            // 
            // dia_mqtt_connect_ok
            // 
            this.dia_mqtt_connect_ok.Location = new System.Drawing.Point(124, 164);
            this.dia_mqtt_connect_ok.Name = "dia_mqtt_connect_ok";
            this.dia_mqtt_connect_ok.Size = new System.Drawing.Size(150, 14);
            this.dia_mqtt_connect_ok.TabIndex = 11;
            this.dia_mqtt_connect_ok.Text = "0";
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(8, 164);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(112, 14);
            this.label101.TabIndex = 12;
            this.label101.Text = "mqtt_connect_ok";
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(8, 192);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(112, 14);
            this.label102.TabIndex = 13;
            this.label102.Text = "x2_com_error";
            // 
            // dia_x2_com_error
            // 
            this.dia_x2_com_error.Location = new System.Drawing.Point(124, 192);
            this.dia_x2_com_error.Name = "dia_x2_com_error";
            this.dia_x2_com_error.Size = new System.Drawing.Size(150, 14);
            this.dia_x2_com_error.TabIndex = 14;
            this.dia_x2_com_error.Text = "0";
            // 
            // dia_x1_com_error
            // 
            this.dia_x1_com_error.Location = new System.Drawing.Point(124, 220);
            this.dia_x1_com_error.Name = "dia_x1_com_error";
            this.dia_x1_com_error.Size = new System.Drawing.Size(150, 14);
            this.dia_x1_com_error.TabIndex = 15;
            this.dia_x1_com_error.Text = "0";
            // 
            // dia_X2Settings
            // 
            this.dia_X2Settings.Location = new System.Drawing.Point(124, 248);
            this.dia_X2Settings.Name = "dia_X2Settings";
            this.dia_X2Settings.Size = new System.Drawing.Size(150, 14);
            this.dia_X2Settings.TabIndex = 16;
            this.dia_X2Settings.Text = "-";
            // 
            // label118
            // 
            this.label118.Location = new System.Drawing.Point(8, 248);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(112, 14);
            this.label118.TabIndex = 17;
            this.label118.Text = "X2Settings";
            // 
            // dia_X2_delta
            // 
            this.dia_X2_delta.Location = new System.Drawing.Point(124, 276);
            this.dia_X2_delta.Name = "dia_X2_delta";
            this.dia_X2_delta.Size = new System.Drawing.Size(150, 14);
            this.dia_X2_delta.TabIndex = 18;
            this.dia_X2_delta.Text = "0";
            // 
            // label119
            // 
            this.label119.Location = new System.Drawing.Point(8, 304);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(112, 14);
            this.label119.TabIndex = 19;
            this.label119.Text = "X2Respose";
            // 
            // dia_X2Respose
            // 
            this.dia_X2Respose.Location = new System.Drawing.Point(124, 304);
            this.dia_X2Respose.Name = "dia_X2Respose";
            this.dia_X2Respose.Size = new System.Drawing.Size(150, 14);
            this.dia_X2Respose.TabIndex = 20;
            this.dia_X2Respose.Text = "0";
            // 
            // label120
            // 
            this.label120.Location = new System.Drawing.Point(8, 332);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(112, 14);
            this.label120.TabIndex = 21;
            this.label120.Text = "X2Request";
            // 
            // dia_X2Request
            // 
            this.dia_X2Request.Location = new System.Drawing.Point(124, 332);
            this.dia_X2Request.Name = "dia_X2Request";
            this.dia_X2Request.Size = new System.Drawing.Size(150, 14);
            this.dia_X2Request.TabIndex = 22;
            this.dia_X2Request.Text = "0";
            // 
            // label121
            // 
            this.label121.Location = new System.Drawing.Point(8, 360);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(112, 14);
            this.label121.TabIndex = 23;
            this.label121.Text = "X1Prot";
            // 
            // dia_X1Prot
            // 
            this.dia_X1Prot.Location = new System.Drawing.Point(124, 360);
            this.dia_X1Prot.Name = "dia_X1Prot";
            this.dia_X1Prot.Size = new System.Drawing.Size(150, 14);
            this.dia_X1Prot.TabIndex = 24;
            this.dia_X1Prot.Text = "0";
            // 
            // label113
            // 
            this.label113.Location = new System.Drawing.Point(8, 388);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(112, 14);
            this.label113.TabIndex = 25;
            this.label113.Text = "X1Settings";
            // 
            // dia_X1Settings
            // 
            this.dia_X1Settings.Location = new System.Drawing.Point(124, 388);
            this.dia_X1Settings.Name = "dia_X1Settings";
            this.dia_X1Settings.Size = new System.Drawing.Size(150, 14);
            this.dia_X1Settings.TabIndex = 26;
            this.dia_X1Settings.Text = "-";
            // 
            // label114
            // 
            this.label114.Location = new System.Drawing.Point(8, 416);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(112, 14);
            this.label114.TabIndex = 27;
            this.label114.Text = "X1_delta";
            // 
            // dia_X1_delta
            // 
            this.dia_X1_delta.Location = new System.Drawing.Point(124, 416);
            this.dia_X1_delta.Name = "dia_X1_delta";
            this.dia_X1_delta.Size = new System.Drawing.Size(150, 14);
            this.dia_X1_delta.TabIndex = 28;
            this.dia_X1_delta.Text = "0";
            this.dia_X1_delta.Click += new System.EventHandler(this.dia_X1_delta_Click);
            // 
            // label115
            // 
            this.label115.Location = new System.Drawing.Point(8, 444);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(112, 14);
            this.label115.TabIndex = 29;
            this.label115.Text = "X1Respose";
            // 
            // dia_X1Respose
            // 
            this.dia_X1Respose.Location = new System.Drawing.Point(124, 444);
            this.dia_X1Respose.Name = "dia_X1Respose";
            this.dia_X1Respose.Size = new System.Drawing.Size(150, 14);
            this.dia_X1Respose.TabIndex = 30;
            this.dia_X1Respose.Text = "0";
            this.dia_X1Respose.Click += new System.EventHandler(this.dia_X1Respose_Click);
            // 
            // label116
            // 
            this.label116.Location = new System.Drawing.Point(8, 472);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(112, 14);
            this.label116.TabIndex = 31;
            this.label116.Text = "X1Request";
            // 
            // dia_X1Request
            // 
            this.dia_X1Request.Location = new System.Drawing.Point(124, 472);
            this.dia_X1Request.Name = "dia_X1Request";
            this.dia_X1Request.Size = new System.Drawing.Size(150, 14);
            this.dia_X1Request.TabIndex = 32;
            this.dia_X1Request.Text = "0";
            // 
            // label117
            // 
            this.label117.Location = new System.Drawing.Point(8, 276);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(112, 14);
            this.label117.TabIndex = 33;
            this.label117.Text = "X2_delta";
            // 
            // label112
            // 
            this.label112.Location = new System.Drawing.Point(8, 500);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(112, 14);
            this.label112.TabIndex = 34;
            this.label112.Text = "label112";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 528);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(112, 14);
            this.label15.TabIndex = 35;
            this.label15.Text = "dynamic_count";
            this.label15.Click += new System.EventHandler(this.label15_Click);
            // 
            // dia_dynamic_count
            // 
            this.dia_dynamic_count.Location = new System.Drawing.Point(124, 528);
            this.dia_dynamic_count.Name = "dia_dynamic_count";
            this.dia_dynamic_count.Size = new System.Drawing.Size(150, 14);
            this.dia_dynamic_count.TabIndex = 36;
            this.dia_dynamic_count.Text = "0";
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(8, 556);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(112, 14);
            this.label68.TabIndex = 37;
            this.label68.Text = "tcp_client_ok_count";
            // 
            // dia_tcp_client_ok_count
            // 
            this.dia_tcp_client_ok_count.Location = new System.Drawing.Point(124, 556);
            this.dia_tcp_client_ok_count.Name = "dia_tcp_client_ok_count";
            this.dia_tcp_client_ok_count.Size = new System.Drawing.Size(150, 14);
            this.dia_tcp_client_ok_count.TabIndex = 38;
            this.dia_tcp_client_ok_count.Text = "0";
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(8, 584);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(112, 14);
            this.label71.TabIndex = 39;
            this.label71.Text = "tcp_client_count";
            // 
            // dia_tcp_client_count
            // 
            this.dia_tcp_client_count.Location = new System.Drawing.Point(124, 584);
            this.dia_tcp_client_count.Name = "dia_tcp_client_count";
            this.dia_tcp_client_count.Size = new System.Drawing.Size(150, 14);
            this.dia_tcp_client_count.TabIndex = 40;
            this.dia_tcp_client_count.Text = "0";
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(8, 612);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(112, 14);
            this.label75.TabIndex = 41;
            this.label75.Text = "tcp_server_count";
            // 
            // dia_tcp_server_count
            // 
            this.dia_tcp_server_count.Location = new System.Drawing.Point(124, 612);
            this.dia_tcp_server_count.Name = "dia_tcp_server_count";
            this.dia_tcp_server_count.Size = new System.Drawing.Size(150, 14);
            this.dia_tcp_server_count.TabIndex = 42;
            this.dia_tcp_server_count.Text = "0";
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(8, 640);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(112, 14);
            this.label77.TabIndex = 43;
            this.label77.Text = "watchdog_lan2";
            // 
            // dia_watchdog_lan2
            // 
            this.dia_watchdog_lan2.Location = new System.Drawing.Point(124, 640);
            this.dia_watchdog_lan2.Name = "dia_watchdog_lan2";
            this.dia_watchdog_lan2.Size = new System.Drawing.Size(150, 14);
            this.dia_watchdog_lan2.TabIndex = 44;
            this.dia_watchdog_lan2.Text = "0";
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(8, 668);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(112, 14);
            this.label69.TabIndex = 45;
            this.label69.Text = "watchdog_lan1";
            // 
            // dia_watchdog_lan1
            // 
            this.dia_watchdog_lan1.Location = new System.Drawing.Point(124, 668);
            this.dia_watchdog_lan1.Name = "dia_watchdog_lan1";
            this.dia_watchdog_lan1.Size = new System.Drawing.Size(150, 14);
            this.dia_watchdog_lan1.TabIndex = 46;
            this.dia_watchdog_lan1.Text = "0";
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(8, 696);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(112, 14);
            this.label72.TabIndex = 47;
            this.label72.Text = "watchdog";
            // 
            // dia_watchdog
            // 
            this.dia_watchdog.Location = new System.Drawing.Point(124, 696);
            this.dia_watchdog.Name = "dia_watchdog";
            this.dia_watchdog.Size = new System.Drawing.Size(150, 14);
            this.dia_watchdog.TabIndex = 48;
            this.dia_watchdog.Text = "0";
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(8, 724);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(112, 14);
            this.label74.TabIndex = 49;
            this.label74.Text = "tcp_back";
            // 
            // dia_tcp_back
            // 
            this.dia_tcp_back.Location = new System.Drawing.Point(124, 724);
            this.dia_tcp_back.Name = "dia_tcp_back";
            this.dia_tcp_back.Size = new System.Drawing.Size(150, 14);
            this.dia_tcp_back.TabIndex = 50;
            this.dia_tcp_back.Text = "-";
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 752);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(112, 14);
            this.label42.TabIndex = 51;
            this.label42.Text = "memp_8";
            // 
            // dia_memp_8
            // 
            this.dia_memp_8.Location = new System.Drawing.Point(124, 752);
            this.dia_memp_8.Name = "dia_memp_8";
            this.dia_memp_8.Size = new System.Drawing.Size(150, 14);
            this.dia_memp_8.TabIndex = 52;
            this.dia_memp_8.Text = "-";
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(8, 780);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(112, 14);
            this.label62.TabIndex = 53;
            this.label62.Text = "memp_7";
            // 
            // dia_memp_7
            // 
            this.dia_memp_7.Location = new System.Drawing.Point(124, 780);
            this.dia_memp_7.Name = "dia_memp_7";
            this.dia_memp_7.Size = new System.Drawing.Size(150, 14);
            this.dia_memp_7.TabIndex = 54;
            this.dia_memp_7.Text = "-";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(8, 808);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(112, 14);
            this.label46.TabIndex = 55;
            this.label46.Text = "memp_6";
            // 
            // dia_memp_6
            // 
            this.dia_memp_6.Location = new System.Drawing.Point(124, 808);
            this.dia_memp_6.Name = "dia_memp_6";
            this.dia_memp_6.Size = new System.Drawing.Size(150, 14);
            this.dia_memp_6.TabIndex = 56;
            this.dia_memp_6.Text = "-";
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(8, 836);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(112, 14);
            this.label64.TabIndex = 57;
            this.label64.Text = "memp_5";
            // 
            // dia_memp_5
            // 
            this.dia_memp_5.Location = new System.Drawing.Point(124, 836);
            this.dia_memp_5.Name = "dia_memp_5";
            this.dia_memp_5.Size = new System.Drawing.Size(150, 14);
            this.dia_memp_5.TabIndex = 58;
            this.dia_memp_5.Text = "-";
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(8, 864);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(112, 14);
            this.label66.TabIndex = 59;
            this.label66.Text = "memp_4";
            this.label66.Click += new System.EventHandler(this.label66_Click);
            // 
            // dia_memp_4
            // 
            this.dia_memp_4.Location = new System.Drawing.Point(124, 864);
            this.dia_memp_4.Name = "dia_memp_4";
            this.dia_memp_4.Size = new System.Drawing.Size(150, 14);
            this.dia_memp_4.TabIndex = 60;
            this.dia_memp_4.Text = "-";
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(8, 892);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(112, 14);
            this.label44.TabIndex = 61;
            this.label44.Text = "memp_3";
            // 
            // dia_memp_3
            // 
            this.dia_memp_3.Location = new System.Drawing.Point(124, 892);
            this.dia_memp_3.Name = "dia_memp_3";
            this.dia_memp_3.Size = new System.Drawing.Size(150, 14);
            this.dia_memp_3.TabIndex = 62;
            this.dia_memp_3.Text = "-";
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(8, 920);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(112, 14);
            this.label59.TabIndex = 63;
            this.label59.Text = "memp_2";
            // 
            // dia_memp_2
            // 
            this.dia_memp_2.Location = new System.Drawing.Point(124, 920);
            this.dia_memp_2.Name = "dia_memp_2";
            this.dia_memp_2.Size = new System.Drawing.Size(150, 14);
            this.dia_memp_2.TabIndex = 64;
            this.dia_memp_2.Text = "-";
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(8, 948);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(112, 14);
            this.label63.TabIndex = 65;
            this.label63.Text = "memp_1";
            // 
            // dia_memp_1
            // 
            this.dia_memp_1.Location = new System.Drawing.Point(124, 948);
            this.dia_memp_1.Name = "dia_memp_1";
            this.dia_memp_1.Size = new System.Drawing.Size(150, 14);
            this.dia_memp_1.TabIndex = 66;
            this.dia_memp_1.Text = "-";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 976);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(112, 14);
            this.label43.TabIndex = 67;
            this.label43.Text = "memp_0";
            // 
            // dia_memp_0
            // 
            this.dia_memp_0.Location = new System.Drawing.Point(124, 976);
            this.dia_memp_0.Name = "dia_memp_0";
            this.dia_memp_0.Size = new System.Drawing.Size(150, 14);
            this.dia_memp_0.TabIndex = 68;
            this.dia_memp_0.Text = "-";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(8, 1004);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(112, 14);
            this.label45.TabIndex = 69;
            this.label45.Text = "memp_reset";
            // 
            // dia_memp_reset
            // 
            this.dia_memp_reset.Location = new System.Drawing.Point(124, 1004);
            this.dia_memp_reset.Name = "dia_memp_reset";
            this.dia_memp_reset.Size = new System.Drawing.Size(150, 14);
            this.dia_memp_reset.TabIndex = 70;
            this.dia_memp_reset.Text = "0";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(284, 24);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(112, 14);
            this.label47.TabIndex = 71;
            this.label47.Text = "pcb_null_count";
            // 
            // pcb_null_count
            // 
            this.pcb_null_count.Location = new System.Drawing.Point(400, 24);
            this.pcb_null_count.Name = "pcb_null_count";
            this.pcb_null_count.Size = new System.Drawing.Size(150, 14);
            this.pcb_null_count.TabIndex = 72;
            this.pcb_null_count.Text = "0";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(284, 52);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(112, 14);
            this.label40.TabIndex = 73;
            this.label40.Text = "lan_unrelease";
            // 
            // lan_unrelease
            // 
            this.lan_unrelease.Location = new System.Drawing.Point(400, 52);
            this.lan_unrelease.Name = "lan_unrelease";
            this.lan_unrelease.Size = new System.Drawing.Size(150, 14);
            this.lan_unrelease.TabIndex = 74;
            this.lan_unrelease.Text = "-";
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(284, 80);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(112, 14);
            this.label58.TabIndex = 75;
            this.label58.Text = "sys_rst_count";
            // 
            // sys_rst_count
            // 
            this.sys_rst_count.Location = new System.Drawing.Point(400, 80);
            this.sys_rst_count.Name = "sys_rst_count";
            this.sys_rst_count.Size = new System.Drawing.Size(150, 14);
            this.sys_rst_count.TabIndex = 76;
            this.sys_rst_count.Text = "0";
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(284, 108);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(112, 14);
            this.label61.TabIndex = 77;
            this.label61.Text = "lan2_rst_count";
            this.label61.Click += new System.EventHandler(this.label61_Click);
            // 
            // lan2_rst_count
            // 
            this.lan2_rst_count.Location = new System.Drawing.Point(400, 108);
            this.lan2_rst_count.Name = "lan2_rst_count";
            this.lan2_rst_count.Size = new System.Drawing.Size(150, 14);
            this.lan2_rst_count.TabIndex = 78;
            this.lan2_rst_count.Text = "0";
            // 
            // lan1_rst_count
            // 
            this.lan1_rst_count.Location = new System.Drawing.Point(400, 136);
            this.lan1_rst_count.Name = "lan1_rst_count";
            this.lan1_rst_count.Size = new System.Drawing.Size(150, 14);
            this.lan1_rst_count.TabIndex = 79;
            this.lan1_rst_count.Text = "0";
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(284, 136);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(112, 14);
            this.label57.TabIndex = 80;
            this.label57.Text = "lan1_rst_count";
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(284, 164);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(112, 14);
            this.label56.TabIndex = 81;
            this.label56.Text = "total_count";
            // 
            // total_count
            // 
            this.total_count.Location = new System.Drawing.Point(400, 164);
            this.total_count.Name = "total_count";
            this.total_count.Size = new System.Drawing.Size(150, 14);
            this.total_count.TabIndex = 82;
            this.total_count.Text = "0";
            // 
            // label122
            // 
            this.label122.Location = new System.Drawing.Point(284, 192);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(112, 14);
            this.label122.TabIndex = 83;
            this.label122.Text = "lan2_tx_packet";
            // 
            // lan2_tx_packet
            // 
            this.lan2_tx_packet.Location = new System.Drawing.Point(400, 192);
            this.lan2_tx_packet.Name = "lan2_tx_packet";
            this.lan2_tx_packet.Size = new System.Drawing.Size(150, 14);
            this.lan2_tx_packet.TabIndex = 84;
            this.lan2_tx_packet.Text = "0";
            // 
            // lan2_rx_broadcast
            // 
            this.lan2_rx_broadcast.Location = new System.Drawing.Point(400, 220);
            this.lan2_rx_broadcast.Name = "lan2_rx_broadcast";
            this.lan2_rx_broadcast.Size = new System.Drawing.Size(150, 14);
            this.lan2_rx_broadcast.TabIndex = 85;
            this.lan2_rx_broadcast.Text = "0";
            // 
            // lan2_rx_packet
            // 
            this.lan2_rx_packet.Location = new System.Drawing.Point(400, 248);
            this.lan2_rx_packet.Name = "lan2_rx_packet";
            this.lan2_rx_packet.Size = new System.Drawing.Size(150, 14);
            this.lan2_rx_packet.TabIndex = 86;
            this.lan2_rx_packet.Text = "0";
            // 
            // lan2_count
            // 
            this.lan2_count.Location = new System.Drawing.Point(400, 276);
            this.lan2_count.Name = "lan2_count";
            this.lan2_count.Size = new System.Drawing.Size(150, 14);
            this.lan2_count.TabIndex = 87;
            this.lan2_count.Text = "0";
            // 
            // lan1_tx_packet
            // 
            this.lan1_tx_packet.Location = new System.Drawing.Point(400, 304);
            this.lan1_tx_packet.Name = "lan1_tx_packet";
            this.lan1_tx_packet.Size = new System.Drawing.Size(150, 14);
            this.lan1_tx_packet.TabIndex = 88;
            this.lan1_tx_packet.Text = "0";
            // 
            // lan1_rx_broadcast
            // 
            this.lan1_rx_broadcast.Location = new System.Drawing.Point(400, 332);
            this.lan1_rx_broadcast.Name = "lan1_rx_broadcast";
            this.lan1_rx_broadcast.Size = new System.Drawing.Size(150, 14);
            this.lan1_rx_broadcast.TabIndex = 89;
            this.lan1_rx_broadcast.Text = "0";
            // 
            // lan1_rx_packet
            // 
            this.lan1_rx_packet.Location = new System.Drawing.Point(400, 360);
            this.lan1_rx_packet.Name = "lan1_rx_packet";
            this.lan1_rx_packet.Size = new System.Drawing.Size(150, 14);
            this.lan1_rx_packet.TabIndex = 90;
            this.lan1_rx_packet.Text = "0";
            // 
            // lan1_count
            // 
            this.lan1_count.Location = new System.Drawing.Point(400, 388);
            this.lan1_count.Name = "lan1_count";
            this.lan1_count.Size = new System.Drawing.Size(150, 14);
            this.lan1_count.TabIndex = 91;
            this.lan1_count.Text = "0";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(284, 388);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(112, 14);
            this.label52.TabIndex = 92;
            this.label52.Text = "lan1_count";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(284, 360);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(112, 14);
            this.label53.TabIndex = 93;
            this.label53.Text = "lan1_rx_packet";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(284, 332);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(112, 14);
            this.label54.TabIndex = 94;
            this.label54.Text = "lan1_rx_broadcast";
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(284, 304);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(112, 14);
            this.label55.TabIndex = 95;
            this.label55.Text = "lan1_tx_packet";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(284, 500);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(112, 14);
            this.label51.TabIndex = 96;
            this.label51.Text = "LAN2_count5";
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(284, 472);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(112, 14);
            this.label50.TabIndex = 97;
            this.label50.Text = "LAN2_count6";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(284, 444);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(112, 14);
            this.label49.TabIndex = 98;
            this.label49.Text = "LAN2_count7";
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(284, 416);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(112, 14);
            this.label48.TabIndex = 99;
            this.label48.Text = "LAN2_count8";
            // 
            // dia_LAN2_count8
            // 
            this.dia_LAN2_count8.Location = new System.Drawing.Point(400, 416);
            this.dia_LAN2_count8.Name = "dia_LAN2_count8";
            this.dia_LAN2_count8.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN2_count8.TabIndex = 100;
            this.dia_LAN2_count8.Text = "0";
            // 
            // dia_LAN2_count7
            // 
            this.dia_LAN2_count7.Location = new System.Drawing.Point(400, 444);
            this.dia_LAN2_count7.Name = "dia_LAN2_count7";
            this.dia_LAN2_count7.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN2_count7.TabIndex = 101;
            this.dia_LAN2_count7.Text = "0";
            // 
            // dia_LAN2_count6
            // 
            this.dia_LAN2_count6.Location = new System.Drawing.Point(400, 472);
            this.dia_LAN2_count6.Name = "dia_LAN2_count6";
            this.dia_LAN2_count6.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN2_count6.TabIndex = 102;
            this.dia_LAN2_count6.Text = "0";
            // 
            // dia_LAN2_count5
            // 
            this.dia_LAN2_count5.Location = new System.Drawing.Point(400, 500);
            this.dia_LAN2_count5.Name = "dia_LAN2_count5";
            this.dia_LAN2_count5.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN2_count5.TabIndex = 103;
            this.dia_LAN2_count5.Text = "0";
            // 
            // dia_LAN1_count8
            // 
            this.dia_LAN1_count8.Location = new System.Drawing.Point(400, 528);
            this.dia_LAN1_count8.Name = "dia_LAN1_count8";
            this.dia_LAN1_count8.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN1_count8.TabIndex = 104;
            this.dia_LAN1_count8.Text = "0";
            // 
            // dia_LAN1_count7
            // 
            this.dia_LAN1_count7.Location = new System.Drawing.Point(400, 556);
            this.dia_LAN1_count7.Name = "dia_LAN1_count7";
            this.dia_LAN1_count7.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN1_count7.TabIndex = 105;
            this.dia_LAN1_count7.Text = "0";
            // 
            // dia_LAN1_count6
            // 
            this.dia_LAN1_count6.Location = new System.Drawing.Point(400, 584);
            this.dia_LAN1_count6.Name = "dia_LAN1_count6";
            this.dia_LAN1_count6.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN1_count6.TabIndex = 106;
            this.dia_LAN1_count6.Text = "0";
            // 
            // dia_LAN1_count5
            // 
            this.dia_LAN1_count5.Location = new System.Drawing.Point(400, 612);
            this.dia_LAN1_count5.Name = "dia_LAN1_count5";
            this.dia_LAN1_count5.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN1_count5.TabIndex = 107;
            this.dia_LAN1_count5.Text = "0";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(284, 612);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(112, 14);
            this.label36.TabIndex = 108;
            this.label36.Text = "LAN1_count5";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(284, 584);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(112, 14);
            this.label37.TabIndex = 109;
            this.label37.Text = "LAN1_count6";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(284, 556);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(112, 14);
            this.label38.TabIndex = 110;
            this.label38.Text = "LAN1_count7";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(284, 528);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(112, 14);
            this.label39.TabIndex = 111;
            this.label39.Text = "LAN1_count8";
            this.label39.Click += new System.EventHandler(this.label39_Click);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(284, 276);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(112, 14);
            this.label30.TabIndex = 112;
            this.label30.Text = "lan2_count";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(284, 248);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(112, 14);
            this.label31.TabIndex = 113;
            this.label31.Text = "lan2_rx_packet";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(284, 220);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(112, 14);
            this.label34.TabIndex = 114;
            this.label34.Text = "lan2_rx_broadcast";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(284, 640);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(112, 14);
            this.label35.TabIndex = 115;
            this.label35.Text = "LAN2_count4";
            // 
            // dia_LAN2_count4
            // 
            this.dia_LAN2_count4.Location = new System.Drawing.Point(400, 640);
            this.dia_LAN2_count4.Name = "dia_LAN2_count4";
            this.dia_LAN2_count4.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN2_count4.TabIndex = 116;
            this.dia_LAN2_count4.Text = "0";
            // 
            // dia_LAN1_count4
            // 
            this.dia_LAN1_count4.Location = new System.Drawing.Point(400, 668);
            this.dia_LAN1_count4.Name = "dia_LAN1_count4";
            this.dia_LAN1_count4.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN1_count4.TabIndex = 117;
            this.dia_LAN1_count4.Text = "0";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(284, 668);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(112, 14);
            this.label27.TabIndex = 118;
            this.label27.Text = "LAN1_count4";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(284, 696);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(112, 14);
            this.label26.TabIndex = 119;
            this.label26.Text = "label26";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(284, 724);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(112, 14);
            this.label24.TabIndex = 120;
            this.label24.Text = "label24";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(284, 752);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(112, 14);
            this.label16.TabIndex = 121;
            this.label16.Text = "label16";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(284, 920);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(112, 14);
            this.label14.TabIndex = 122;
            this.label14.Text = "LAN2_count1";
            // 
            // label133
            // 
            this.label133.Location = new System.Drawing.Point(284, 864);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(112, 14);
            this.label133.TabIndex = 123;
            this.label133.Text = "LAN2_count2";
            // 
            // label131
            // 
            this.label131.Location = new System.Drawing.Point(284, 808);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(112, 14);
            this.label131.TabIndex = 124;
            this.label131.Text = "LAN2_count3";
            // 
            // label130
            // 
            this.label130.Location = new System.Drawing.Point(284, 780);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(112, 14);
            this.label130.TabIndex = 125;
            this.label130.Text = "Runningtime";
            // 
            // dia_Runningtime
            // 
            this.dia_Runningtime.Location = new System.Drawing.Point(400, 780);
            this.dia_Runningtime.Name = "dia_Runningtime";
            this.dia_Runningtime.Size = new System.Drawing.Size(150, 14);
            this.dia_Runningtime.TabIndex = 126;
            this.dia_Runningtime.Text = "-";
            // 
            // dia_LAN2_count3
            // 
            this.dia_LAN2_count3.Location = new System.Drawing.Point(400, 808);
            this.dia_LAN2_count3.Name = "dia_LAN2_count3";
            this.dia_LAN2_count3.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN2_count3.TabIndex = 127;
            this.dia_LAN2_count3.Text = "0";
            // 
            // dia_LAN1_count3
            // 
            this.dia_LAN1_count3.Location = new System.Drawing.Point(400, 836);
            this.dia_LAN1_count3.Name = "dia_LAN1_count3";
            this.dia_LAN1_count3.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN1_count3.TabIndex = 128;
            this.dia_LAN1_count3.Text = "0";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(284, 836);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(112, 14);
            this.label33.TabIndex = 129;
            this.label33.Text = "LAN1_count3";
            // 
            // dia_LAN2_count2
            // 
            this.dia_LAN2_count2.Location = new System.Drawing.Point(400, 864);
            this.dia_LAN2_count2.Name = "dia_LAN2_count2";
            this.dia_LAN2_count2.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN2_count2.TabIndex = 130;
            this.dia_LAN2_count2.Text = "0";
            // 
            // dia_LAN1_count2
            // 
            this.dia_LAN1_count2.Location = new System.Drawing.Point(400, 892);
            this.dia_LAN1_count2.Name = "dia_LAN1_count2";
            this.dia_LAN1_count2.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN1_count2.TabIndex = 131;
            this.dia_LAN1_count2.Text = "0";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(284, 892);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(112, 14);
            this.label32.TabIndex = 132;
            this.label32.Text = "LAN1_count2";
            // 
            // dia_LAN2_count1
            // 
            this.dia_LAN2_count1.Location = new System.Drawing.Point(400, 920);
            this.dia_LAN2_count1.Name = "dia_LAN2_count1";
            this.dia_LAN2_count1.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN2_count1.TabIndex = 133;
            this.dia_LAN2_count1.Text = "0";
            // 
            // dia_LAN1_count1
            // 
            this.dia_LAN1_count1.Location = new System.Drawing.Point(400, 948);
            this.dia_LAN1_count1.Name = "dia_LAN1_count1";
            this.dia_LAN1_count1.Size = new System.Drawing.Size(150, 14);
            this.dia_LAN1_count1.TabIndex = 134;
            this.dia_LAN1_count1.Text = "0";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(284, 948);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(112, 14);
            this.label23.TabIndex = 135;
            this.label23.Text = "LAN1_count1";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(284, 972);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(100, 25);
            this.button7.TabIndex = 136;
            this.button7.Text = "诊断清零";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox9);
            this.tabPage3.Controls.Add(this.groupBox7);
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.button11);
            this.tabPage3.Controls.Add(this.label139);
            this.tabPage3.Controls.Add(this.label140);
            this.tabPage3.Controls.Add(this.label141);
            this.tabPage3.Controls.Add(this.label143);
            this.tabPage3.Controls.Add(this.test_sendcount);
            this.tabPage3.Controls.Add(this.test_recvcount);
            this.tabPage3.Controls.Add(this.test_recvokcount);
            this.tabPage3.Controls.Add(this.test_cutoff);
            this.tabPage3.Controls.Add(this.test_name);
            this.tabPage3.Controls.Add(this.test_timeoutcount);
            this.tabPage3.Controls.Add(this.label70);
            this.tabPage3.Controls.Add(this.test_reconnectcount);
            this.tabPage3.Controls.Add(this.button8);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.TabIndex = 5;
            this.tabPage3.Text = "ModbusTcp测试";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(6, 6);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(100, 25);
            this.button8.TabIndex = 0;
            this.button8.Text = "复位计数";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // test_reconnectcount
            // 
            this.test_reconnectcount.Location = new System.Drawing.Point(122, 38);
            this.test_reconnectcount.Name = "test_reconnectcount";
            this.test_reconnectcount.Size = new System.Drawing.Size(150, 14);
            this.test_reconnectcount.TabIndex = 1;
            this.test_reconnectcount.Text = "-";
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(6, 38);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(112, 14);
            this.label70.TabIndex = 2;
            this.label70.Text = "test_reconnectcount";
            // 
            // test_timeoutcount
            // 
            this.test_timeoutcount.Location = new System.Drawing.Point(122, 66);
            this.test_timeoutcount.Name = "test_timeoutcount";
            this.test_timeoutcount.Size = new System.Drawing.Size(150, 14);
            this.test_timeoutcount.TabIndex = 3;
            this.test_timeoutcount.Text = "-";
            // 
            // test_name
            // 
            this.test_name.Location = new System.Drawing.Point(6, 66);
            this.test_name.Name = "test_name";
            this.test_name.Size = new System.Drawing.Size(112, 14);
            this.test_name.TabIndex = 4;
            this.test_name.Text = "超时次数";
            // 
            // test_cutoff
            // 
            this.test_cutoff.Location = new System.Drawing.Point(122, 94);
            this.test_cutoff.Name = "test_cutoff";
            this.test_cutoff.Size = new System.Drawing.Size(150, 14);
            this.test_cutoff.TabIndex = 5;
            this.test_cutoff.Text = "-";
            // 
            // test_recvokcount
            // 
            this.test_recvokcount.Location = new System.Drawing.Point(398, 10);
            this.test_recvokcount.Name = "test_recvokcount";
            this.test_recvokcount.Size = new System.Drawing.Size(150, 14);
            this.test_recvokcount.TabIndex = 6;
            this.test_recvokcount.Text = "-";
            // 
            // test_recvcount
            // 
            this.test_recvcount.Location = new System.Drawing.Point(398, 38);
            this.test_recvcount.Name = "test_recvcount";
            this.test_recvcount.Size = new System.Drawing.Size(150, 14);
            this.test_recvcount.TabIndex = 7;
            this.test_recvcount.Text = "-";
            // 
            // test_sendcount
            // 
            this.test_sendcount.Location = new System.Drawing.Point(398, 66);
            this.test_sendcount.Name = "test_sendcount";
            this.test_sendcount.Size = new System.Drawing.Size(150, 14);
            this.test_sendcount.TabIndex = 8;
            this.test_sendcount.Text = "-";
            // 
            // label143
            // 
            this.label143.Location = new System.Drawing.Point(282, 66);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(112, 14);
            this.label143.TabIndex = 9;
            this.label143.Text = "test_sendcount";
            // 
            // label141
            // 
            this.label141.Location = new System.Drawing.Point(282, 38);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(112, 14);
            this.label141.TabIndex = 10;
            this.label141.Text = "test_recvcount";
            // 
            // label140
            // 
            this.label140.Location = new System.Drawing.Point(282, 10);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(112, 14);
            this.label140.TabIndex = 11;
            this.label140.Text = "test_recvokcount";
            // 
            // label139
            // 
            this.label139.Location = new System.Drawing.Point(6, 94);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(112, 14);
            this.label139.TabIndex = 12;
            this.label139.Text = "test_cutoff";
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(282, 90);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(100, 25);
            this.button11.TabIndex = 13;
            this.button11.Text = "继续";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label138);
            this.groupBox4.Controls.Add(this.textBox7);
            this.groupBox4.Location = new System.Drawing.Point(6, 122);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(562, 166);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.Text = "接收";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(8, 38);
            this.textBox7.Multiline = true;
            this.textBox7.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(540, 120);
            this.textBox7.TabIndex = 0;
            // 
            // label138
            // 
            this.label138.Location = new System.Drawing.Point(8, 20);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(300, 14);
            this.label138.TabIndex = 1;
            this.label138.Text = "接收报文";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button18);
            this.groupBox5.Controls.Add(this.label60);
            this.groupBox5.Controls.Add(this.label134);
            this.groupBox5.Controls.Add(this.label135);
            this.groupBox5.Controls.Add(this.label136);
            this.groupBox5.Controls.Add(this.textBox2);
            this.groupBox5.Controls.Add(this.textBox3);
            this.groupBox5.Controls.Add(this.textBox4);
            this.groupBox5.Controls.Add(this.textBox5);
            this.groupBox5.Controls.Add(this.label137);
            this.groupBox5.Controls.Add(this.comboBox1);
            this.groupBox5.Controls.Add(this.button9);
            this.groupBox5.Controls.Add(this.button10);
            this.groupBox5.Controls.Add(this.label149);
            this.groupBox5.Controls.Add(this.textBox6);
            this.groupBox5.Location = new System.Drawing.Point(6, 294);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(568, 282);
            this.groupBox5.TabIndex = 15;
            this.groupBox5.Text = "ModbusTcp测试";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(8, 154);
            this.textBox6.Multiline = true;
            this.textBox6.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(540, 120);
            this.textBox6.TabIndex = 0;
            // 
            // label149
            // 
            this.label149.Location = new System.Drawing.Point(8, 136);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(300, 14);
            this.label149.TabIndex = 1;
            this.label149.Text = "发送报文";
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(8, 20);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(100, 25);
            this.button10.TabIndex = 2;
            this.button10.Text = "停止";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(8, 48);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(100, 25);
            this.button9.TabIndex = 3;
            this.button9.Text = "开始";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "FC01",
            "FC03"});
            this.comboBox1.Location = new System.Drawing.Point(124, 76);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 20);
            this.comboBox1.TabIndex = 4;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label137
            // 
            this.label137.Location = new System.Drawing.Point(8, 80);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(112, 14);
            this.label137.TabIndex = 5;
            this.label137.Text = "功能码";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(124, 104);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(150, 21);
            this.textBox5.TabIndex = 6;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(400, 20);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(150, 21);
            this.textBox4.TabIndex = 7;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(400, 48);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(150, 21);
            this.textBox3.TabIndex = 8;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(400, 76);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(150, 21);
            this.textBox2.TabIndex = 9;
            // 
            // label136
            // 
            this.label136.Location = new System.Drawing.Point(284, 80);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(112, 14);
            this.label136.TabIndex = 10;
            this.label136.Text = "IP地址";
            // 
            // label135
            // 
            this.label135.Location = new System.Drawing.Point(284, 52);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(112, 14);
            this.label135.TabIndex = 11;
            this.label135.Text = "站号";
            // 
            // label134
            // 
            this.label134.Location = new System.Drawing.Point(284, 24);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(112, 14);
            this.label134.TabIndex = 12;
            this.label134.Text = "起始地址";
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(8, 108);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(112, 14);
            this.label60.TabIndex = 13;
            this.label60.Text = "数量";
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(284, 104);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(100, 25);
            this.button18.TabIndex = 14;
            this.button18.Text = "网络设置";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label9);
            this.groupBox7.Controls.Add(this.label11);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.label100);
            this.groupBox7.Controls.Add(this.label99);
            this.groupBox7.Controls.Add(this.label41);
            this.groupBox7.Controls.Add(this.cfg_IP2);
            this.groupBox7.Controls.Add(this.cfg_Mask2);
            this.groupBox7.Controls.Add(this.cfg_Gate2);
            this.groupBox7.Controls.Add(this.cfg_IP);
            this.groupBox7.Controls.Add(this.cfg_Mask);
            this.groupBox7.Controls.Add(this.cfg_Gate);
            this.groupBox7.Controls.Add(this.label166);
            this.groupBox7.Controls.Add(this.label167);
            this.groupBox7.Location = new System.Drawing.Point(6, 582);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(568, 144);
            this.groupBox7.TabIndex = 16;
            this.groupBox7.Text = "网络设置";
            this.groupBox7.Visible = false;
            // 
            // label167
            // 
            this.label167.Location = new System.Drawing.Point(8, 80);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(112, 14);
            this.label167.TabIndex = 0;
            this.label167.Text = "子网掩码";
            // 
            // label166
            // 
            this.label166.Location = new System.Drawing.Point(8, 108);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(112, 14);
            this.label166.TabIndex = 1;
            this.label166.Text = "网关";
            // 
            // cfg_Gate
            // 
            this.cfg_Gate.Location = new System.Drawing.Point(124, 104);
            this.cfg_Gate.Name = "cfg_Gate";
            this.cfg_Gate.Size = new System.Drawing.Size(150, 21);
            this.cfg_Gate.TabIndex = 2;
            // 
            // cfg_Mask
            // 
            this.cfg_Mask.Location = new System.Drawing.Point(124, 76);
            this.cfg_Mask.Name = "cfg_Mask";
            this.cfg_Mask.Size = new System.Drawing.Size(150, 21);
            this.cfg_Mask.TabIndex = 3;
            // 
            // cfg_IP
            // 
            this.cfg_IP.Location = new System.Drawing.Point(124, 48);
            this.cfg_IP.Name = "cfg_IP";
            this.cfg_IP.Size = new System.Drawing.Size(150, 21);
            this.cfg_IP.TabIndex = 4;
            // 
            // cfg_Gate2
            // 
            this.cfg_Gate2.Location = new System.Drawing.Point(400, 104);
            this.cfg_Gate2.Name = "cfg_Gate2";
            this.cfg_Gate2.Size = new System.Drawing.Size(150, 21);
            this.cfg_Gate2.TabIndex = 5;
            // 
            // cfg_Mask2
            // 
            this.cfg_Mask2.Location = new System.Drawing.Point(400, 76);
            this.cfg_Mask2.Name = "cfg_Mask2";
            this.cfg_Mask2.Size = new System.Drawing.Size(150, 21);
            this.cfg_Mask2.TabIndex = 6;
            // 
            // cfg_IP2
            // 
            this.cfg_IP2.Location = new System.Drawing.Point(400, 48);
            this.cfg_IP2.Name = "cfg_IP2";
            this.cfg_IP2.Size = new System.Drawing.Size(150, 21);
            this.cfg_IP2.TabIndex = 7;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(284, 52);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(112, 14);
            this.label41.TabIndex = 8;
            this.label41.Text = "IP地址2";
            // 
            // label99
            // 
            this.label99.Location = new System.Drawing.Point(284, 80);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(112, 14);
            this.label99.TabIndex = 9;
            this.label99.Text = "子网掩码2";
            // 
            // label100
            // 
            this.label100.Location = new System.Drawing.Point(284, 108);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(112, 14);
            this.label100.TabIndex = 10;
            this.label100.Text = "网关2";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(112, 14);
            this.label12.TabIndex = 11;
            this.label12.Text = "IP地址";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 14);
            this.label11.TabIndex = 12;
            this.label11.Text = "LAN1";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(284, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 14);
            this.label9.TabIndex = 13;
            this.label9.Text = "LAN2";
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new System.Drawing.Point(580, 582);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(128, 28);
            this.groupBox9.TabIndex = 17;
            this.groupBox9.Text = "";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cfg_s7200_v_to_db);
            this.groupBox8.Controls.Add(this.label178);
            this.groupBox8.Controls.Add(this.label177);
            this.groupBox8.Controls.Add(this.label176);
            this.groupBox8.Location = new System.Drawing.Point(6, 272);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(292, 116);
            this.groupBox8.TabIndex = 46;
            this.groupBox8.Text = "S7-200";
            // 
            // cfg_RB_1
            // 
            this.cfg_RB_1.Location = new System.Drawing.Point(676, 26);
            this.cfg_RB_1.Name = "cfg_RB_1";
            this.cfg_RB_1.Size = new System.Drawing.Size(36, 21);
            this.cfg_RB_1.TabIndex = 47;
            // 
            // cfg_RA_1
            // 
            this.cfg_RA_1.Location = new System.Drawing.Point(632, 26);
            this.cfg_RA_1.Name = "cfg_RA_1";
            this.cfg_RA_1.Size = new System.Drawing.Size(36, 21);
            this.cfg_RA_1.TabIndex = 48;
            // 
            // label168
            // 
            this.label168.Location = new System.Drawing.Point(426, 6);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(110, 14);
            this.label168.TabIndex = 49;
            this.label168.Text = "类型";
            // 
            // label170
            // 
            this.label170.Location = new System.Drawing.Point(544, 6);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(36, 14);
            this.label170.TabIndex = 50;
            this.label170.Text = "LA";
            // 
            // cfg_LB_1
            // 
            this.cfg_LB_1.Location = new System.Drawing.Point(588, 26);
            this.cfg_LB_1.Name = "cfg_LB_1";
            this.cfg_LB_1.Size = new System.Drawing.Size(36, 21);
            this.cfg_LB_1.TabIndex = 51;
            // 
            // cfg_LA_1
            // 
            this.cfg_LA_1.Location = new System.Drawing.Point(544, 26);
            this.cfg_LA_1.Name = "cfg_LA_1";
            this.cfg_LA_1.Size = new System.Drawing.Size(36, 21);
            this.cfg_LA_1.TabIndex = 52;
            // 
            // label171
            // 
            this.label171.Location = new System.Drawing.Point(588, 6);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(36, 14);
            this.label171.TabIndex = 53;
            this.label171.Text = "LB";
            // 
            // label172
            // 
            this.label172.Location = new System.Drawing.Point(632, 6);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(36, 14);
            this.label172.TabIndex = 54;
            this.label172.Text = "RA";
            // 
            // label174
            // 
            this.label174.Location = new System.Drawing.Point(676, 6);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(36, 14);
            this.label174.TabIndex = 55;
            this.label174.Text = "RB";
            // 
            // label176
            // 
            this.label176.Location = new System.Drawing.Point(8, 24);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(112, 14);
            this.label176.TabIndex = 0;
            this.label176.Text = "label176";
            // 
            // label177
            // 
            this.label177.Location = new System.Drawing.Point(8, 52);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(112, 14);
            this.label177.TabIndex = 1;
            this.label177.Text = "label177";
            // 
            // cfg_map_type8
            // 
            this.cfg_map_type8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_type8.FormattingEnabled = true;
            this.cfg_map_type8.Location = new System.Drawing.Point(426, 208);
            this.cfg_map_type8.Name = "cfg_map_type8";
            this.cfg_map_type8.Size = new System.Drawing.Size(110, 20);
            this.cfg_map_type8.TabIndex = 56;
            // 
            // cfg_map_type7
            // 
            this.cfg_map_type7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_type7.FormattingEnabled = true;
            this.cfg_map_type7.Location = new System.Drawing.Point(426, 182);
            this.cfg_map_type7.Name = "cfg_map_type7";
            this.cfg_map_type7.Size = new System.Drawing.Size(110, 20);
            this.cfg_map_type7.TabIndex = 57;
            // 
            // cfg_map_type6
            // 
            this.cfg_map_type6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_type6.FormattingEnabled = true;
            this.cfg_map_type6.Location = new System.Drawing.Point(426, 156);
            this.cfg_map_type6.Name = "cfg_map_type6";
            this.cfg_map_type6.Size = new System.Drawing.Size(110, 20);
            this.cfg_map_type6.TabIndex = 58;
            // 
            // cfg_map_type5
            // 
            this.cfg_map_type5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_type5.FormattingEnabled = true;
            this.cfg_map_type5.Location = new System.Drawing.Point(426, 130);
            this.cfg_map_type5.Name = "cfg_map_type5";
            this.cfg_map_type5.Size = new System.Drawing.Size(110, 20);
            this.cfg_map_type5.TabIndex = 59;
            // 
            // cfg_map_type4
            // 
            this.cfg_map_type4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_type4.FormattingEnabled = true;
            this.cfg_map_type4.Location = new System.Drawing.Point(426, 104);
            this.cfg_map_type4.Name = "cfg_map_type4";
            this.cfg_map_type4.Size = new System.Drawing.Size(110, 20);
            this.cfg_map_type4.TabIndex = 60;
            // 
            // cfg_map_type3
            // 
            this.cfg_map_type3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_type3.FormattingEnabled = true;
            this.cfg_map_type3.Location = new System.Drawing.Point(426, 78);
            this.cfg_map_type3.Name = "cfg_map_type3";
            this.cfg_map_type3.Size = new System.Drawing.Size(110, 20);
            this.cfg_map_type3.TabIndex = 61;
            // 
            // cfg_map_type2
            // 
            this.cfg_map_type2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_type2.FormattingEnabled = true;
            this.cfg_map_type2.Location = new System.Drawing.Point(426, 52);
            this.cfg_map_type2.Name = "cfg_map_type2";
            this.cfg_map_type2.Size = new System.Drawing.Size(110, 20);
            this.cfg_map_type2.TabIndex = 62;
            // 
            // cfg_map_type1
            // 
            this.cfg_map_type1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_map_type1.FormattingEnabled = true;
            this.cfg_map_type1.Location = new System.Drawing.Point(426, 26);
            this.cfg_map_type1.Name = "cfg_map_type1";
            this.cfg_map_type1.Size = new System.Drawing.Size(110, 20);
            this.cfg_map_type1.TabIndex = 63;
            // 
            // label178
            // 
            this.label178.Location = new System.Drawing.Point(8, 80);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(112, 14);
            this.label178.TabIndex = 2;
            this.label178.Text = "s7200_v_to_db";
            // 
            // cfg_s7200_v_to_db
            // 
            this.cfg_s7200_v_to_db.Location = new System.Drawing.Point(124, 76);
            this.cfg_s7200_v_to_db.Name = "cfg_s7200_v_to_db";
            this.cfg_s7200_v_to_db.Size = new System.Drawing.Size(150, 21);
            this.cfg_s7200_v_to_db.TabIndex = 3;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.listViewSlave);
            this.tabPage7.Controls.Add(this.button23);
            this.tabPage7.Controls.Add(this.button22);
            this.tabPage7.Controls.Add(this.button19);
            this.tabPage7.Controls.Add(this.label179);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Modbus从站";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // label179
            // 
            this.label179.Location = new System.Drawing.Point(6, 94);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(300, 14);
            this.label179.TabIndex = 0;
            this.label179.Text = "S7 → Modbus从站映射";
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(6, 34);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(100, 25);
            this.button19.TabIndex = 1;
            this.button19.Text = "编辑";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(6, 62);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(100, 25);
            this.button22.TabIndex = 2;
            this.button22.Text = "删除";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(6, 6);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(100, 25);
            this.button23.TabIndex = 3;
            this.button23.Text = "添加";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // listViewSlave
            // 
            this.listViewSlave.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13});
            this.listViewSlave.FullRowSelect = true;
            this.listViewSlave.GridLines = true;
            this.listViewSlave.HideSelection = false;
            this.listViewSlave.Location = new System.Drawing.Point(6, 112);
            this.listViewSlave.Name = "listViewSlave";
            this.listViewSlave.Size = new System.Drawing.Size(560, 180);
            this.listViewSlave.TabIndex = 4;
            this.listViewSlave.UseCompatibleStateImageBehavior = false;
            this.listViewSlave.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Name = "columnHeader10";
            this.columnHeader10.Text = "序号";
            this.columnHeader10.Width = 100;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Name = "columnHeader11";
            this.columnHeader11.Text = "S7区域";
            this.columnHeader11.Width = 140;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Name = "columnHeader12";
            this.columnHeader12.Text = "Modbus寄存器";
            this.columnHeader12.Width = 200;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Name = "columnHeader13";
            this.columnHeader13.Text = "数量";
            this.columnHeader13.Width = 100;
            // 
            // tabPage8
            // 
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.AutoScroll = true;
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "其他";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.button30);
            this.groupBox10.Controls.Add(this.dia_ping_ip);
            this.groupBox10.Controls.Add(this.dia_telnet_port);
            this.groupBox10.Controls.Add(this.button29);
            this.groupBox10.Controls.Add(this.label206);
            this.groupBox10.Controls.Add(this.label204);
            this.groupBox10.Controls.Add(this.label203);
            this.groupBox10.Controls.Add(this.label202);
            this.groupBox10.Controls.Add(this.dia_wifi_error_count);
            this.groupBox10.Controls.Add(this.dia_wifi_sta_mac);
            this.groupBox10.Controls.Add(this.label198);
            this.groupBox10.Controls.Add(this.dia_wifi_fault_count);
            this.groupBox10.Controls.Add(this.label197);
            this.groupBox10.Controls.Add(this.dia_wifi_continue_max);
            this.groupBox10.Controls.Add(this.dia_wifi_error_recont);
            this.groupBox10.Controls.Add(this.label196);
            this.groupBox10.Controls.Add(this.dia_wifi_data_max);
            this.groupBox10.Controls.Add(this.dia_modbus_error);
            this.groupBox10.Controls.Add(this.dia_modbus_response);
            this.groupBox10.Controls.Add(this.dia_modbus_request);
            this.groupBox10.Controls.Add(this.label193);
            this.groupBox10.Controls.Add(this.label192);
            this.groupBox10.Controls.Add(this.label191);
            this.groupBox10.Controls.Add(this.label199);
            this.groupBox10.Controls.Add(this.label188);
            this.groupBox10.Controls.Add(this.label187);
            this.groupBox10.Controls.Add(this.label201);
            this.groupBox10.Controls.Add(this.label200);
            this.groupBox10.Controls.Add(this.label195);
            this.groupBox10.Controls.Add(this.dia_modbustcp_error);
            this.groupBox10.Controls.Add(this.dia_modbustcp_response);
            this.groupBox10.Controls.Add(this.dia_modbustcp_request);
            this.groupBox10.Controls.Add(this.dia_s7tcp_error);
            this.groupBox10.Controls.Add(this.dia_s7tcp_response);
            this.groupBox10.Controls.Add(this.dia_s7tcp_request);
            this.groupBox10.Controls.Add(this.label4);
            this.groupBox10.Location = new System.Drawing.Point(6, 1258);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(568, 312);
            this.groupBox10.TabIndex = 3;
            this.groupBox10.Text = "通讯诊断";
            // 
            // dia_s7tcp_request
            // 
            this.dia_s7tcp_request.Location = new System.Drawing.Point(124, 136);
            this.dia_s7tcp_request.Name = "dia_s7tcp_request";
            this.dia_s7tcp_request.Size = new System.Drawing.Size(150, 14);
            this.dia_s7tcp_request.TabIndex = 1;
            this.dia_s7tcp_request.Text = "0";
            // 
            // dia_s7tcp_response
            // 
            this.dia_s7tcp_response.Location = new System.Drawing.Point(124, 164);
            this.dia_s7tcp_response.Name = "dia_s7tcp_response";
            this.dia_s7tcp_response.Size = new System.Drawing.Size(150, 14);
            this.dia_s7tcp_response.TabIndex = 2;
            this.dia_s7tcp_response.Text = "0";
            // 
            // dia_s7tcp_error
            // 
            this.dia_s7tcp_error.Location = new System.Drawing.Point(124, 192);
            this.dia_s7tcp_error.Name = "dia_s7tcp_error";
            this.dia_s7tcp_error.Size = new System.Drawing.Size(150, 14);
            this.dia_s7tcp_error.TabIndex = 3;
            this.dia_s7tcp_error.Text = "0";
            // 
            // dia_modbustcp_request
            // 
            this.dia_modbustcp_request.Location = new System.Drawing.Point(124, 220);
            this.dia_modbustcp_request.Name = "dia_modbustcp_request";
            this.dia_modbustcp_request.Size = new System.Drawing.Size(150, 14);
            this.dia_modbustcp_request.TabIndex = 4;
            this.dia_modbustcp_request.Text = "0";
            // 
            // dia_modbustcp_response
            // 
            this.dia_modbustcp_response.Location = new System.Drawing.Point(124, 248);
            this.dia_modbustcp_response.Name = "dia_modbustcp_response";
            this.dia_modbustcp_response.Size = new System.Drawing.Size(150, 14);
            this.dia_modbustcp_response.TabIndex = 5;
            this.dia_modbustcp_response.Text = "0";
            // 
            // dia_modbustcp_error
            // 
            this.dia_modbustcp_error.Location = new System.Drawing.Point(124, 276);
            this.dia_modbustcp_error.Name = "dia_modbustcp_error";
            this.dia_modbustcp_error.Size = new System.Drawing.Size(150, 14);
            this.dia_modbustcp_error.TabIndex = 6;
            this.dia_modbustcp_error.Text = "0";
            // 
            // label195
            // 
            this.label195.Location = new System.Drawing.Point(8, 276);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(112, 14);
            this.label195.TabIndex = 7;
            this.label195.Text = "modbustcp_error";
            // 
            // label200
            // 
            this.label200.Location = new System.Drawing.Point(8, 248);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(112, 14);
            this.label200.TabIndex = 8;
            this.label200.Text = "modbustcp_response";
            // 
            // label201
            // 
            this.label201.Location = new System.Drawing.Point(8, 220);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(112, 14);
            this.label201.TabIndex = 9;
            this.label201.Text = "modbustcp_request";
            // 
            // label187
            // 
            this.label187.Location = new System.Drawing.Point(8, 192);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(112, 14);
            this.label187.TabIndex = 10;
            this.label187.Text = "s7tcp_error";
            // 
            // label188
            // 
            this.label188.Location = new System.Drawing.Point(8, 164);
            this.label188.Name = "label188";
            this.label188.Size = new System.Drawing.Size(112, 14);
            this.label188.TabIndex = 11;
            this.label188.Text = "s7tcp_response";
            // 
            // label199
            // 
            this.label199.Location = new System.Drawing.Point(8, 136);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(112, 14);
            this.label199.TabIndex = 12;
            this.label199.Text = "s7tcp_request";
            // 
            // label191
            // 
            this.label191.Location = new System.Drawing.Point(284, 80);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(112, 14);
            this.label191.TabIndex = 13;
            this.label191.Text = "modbus_error";
            // 
            // label192
            // 
            this.label192.Location = new System.Drawing.Point(284, 52);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(112, 14);
            this.label192.TabIndex = 14;
            this.label192.Text = "modbus_response";
            // 
            // label193
            // 
            this.label193.Location = new System.Drawing.Point(284, 24);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(112, 14);
            this.label193.TabIndex = 15;
            this.label193.Text = "modbus_request";
            // 
            // dia_modbus_request
            // 
            this.dia_modbus_request.Location = new System.Drawing.Point(400, 24);
            this.dia_modbus_request.Name = "dia_modbus_request";
            this.dia_modbus_request.Size = new System.Drawing.Size(150, 14);
            this.dia_modbus_request.TabIndex = 16;
            this.dia_modbus_request.Text = "0";
            // 
            // dia_modbus_response
            // 
            this.dia_modbus_response.Location = new System.Drawing.Point(400, 52);
            this.dia_modbus_response.Name = "dia_modbus_response";
            this.dia_modbus_response.Size = new System.Drawing.Size(150, 14);
            this.dia_modbus_response.TabIndex = 17;
            this.dia_modbus_response.Text = "0";
            // 
            // dia_modbus_error
            // 
            this.dia_modbus_error.Location = new System.Drawing.Point(400, 80);
            this.dia_modbus_error.Name = "dia_modbus_error";
            this.dia_modbus_error.Size = new System.Drawing.Size(150, 14);
            this.dia_modbus_error.TabIndex = 18;
            this.dia_modbus_error.Text = "0";
            // 
            // cfg_wifi_sta_conn_mode
            // 
            this.cfg_wifi_sta_conn_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_wifi_sta_conn_mode.FormattingEnabled = true;
            this.cfg_wifi_sta_conn_mode.Items.AddRange(new object[] {
            "按SSID连接",
            "按MAC连接"});
            this.cfg_wifi_sta_conn_mode.Location = new System.Drawing.Point(400, 104);
            this.cfg_wifi_sta_conn_mode.Name = "cfg_wifi_sta_conn_mode";
            this.cfg_wifi_sta_conn_mode.Size = new System.Drawing.Size(150, 20);
            this.cfg_wifi_sta_conn_mode.TabIndex = 18;
            this.cfg_wifi_sta_conn_mode.SelectedIndexChanged += new System.EventHandler(this.cfg_wifi_sta_conn_mode_SelectedIndexChanged);
            // 
            // label190
            // 
            this.label190.Location = new System.Drawing.Point(284, 108);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(112, 14);
            this.label190.TabIndex = 19;
            this.label190.Text = "wifi_sta_conn_mode";
            // 
            // label194
            // 
            this.label194.Location = new System.Drawing.Point(284, 136);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(112, 14);
            this.label194.TabIndex = 20;
            this.label194.Text = "wifi_sta_mac";
            // 
            // cfg_wifi_sta_mac
            // 
            this.cfg_wifi_sta_mac.Location = new System.Drawing.Point(400, 132);
            this.cfg_wifi_sta_mac.Name = "cfg_wifi_sta_mac";
            this.cfg_wifi_sta_mac.Size = new System.Drawing.Size(150, 21);
            this.cfg_wifi_sta_mac.TabIndex = 21;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Name = "columnHeader18";
            this.columnHeader18.Text = "MAC";
            this.columnHeader18.Width = 120;
            // 
            // dia_wifi_data_max
            // 
            this.dia_wifi_data_max.Location = new System.Drawing.Point(400, 108);
            this.dia_wifi_data_max.Name = "dia_wifi_data_max";
            this.dia_wifi_data_max.Size = new System.Drawing.Size(150, 14);
            this.dia_wifi_data_max.TabIndex = 19;
            this.dia_wifi_data_max.Text = "0";
            // 
            // label196
            // 
            this.label196.Location = new System.Drawing.Point(284, 108);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(112, 14);
            this.label196.TabIndex = 20;
            this.label196.Text = "wifi_data_max";
            // 
            // dia_wifi_error_recont
            // 
            this.dia_wifi_error_recont.Location = new System.Drawing.Point(400, 136);
            this.dia_wifi_error_recont.Name = "dia_wifi_error_recont";
            this.dia_wifi_error_recont.Size = new System.Drawing.Size(150, 14);
            this.dia_wifi_error_recont.TabIndex = 21;
            this.dia_wifi_error_recont.Text = "0";
            // 
            // dia_wifi_continue_max
            // 
            this.dia_wifi_continue_max.Location = new System.Drawing.Point(400, 164);
            this.dia_wifi_continue_max.Name = "dia_wifi_continue_max";
            this.dia_wifi_continue_max.Size = new System.Drawing.Size(150, 14);
            this.dia_wifi_continue_max.TabIndex = 22;
            this.dia_wifi_continue_max.Text = "0";
            // 
            // label197
            // 
            this.label197.Location = new System.Drawing.Point(284, 164);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(112, 14);
            this.label197.TabIndex = 23;
            this.label197.Text = "wifi_continue_max";
            // 
            // dia_wifi_fault_count
            // 
            this.dia_wifi_fault_count.Location = new System.Drawing.Point(400, 192);
            this.dia_wifi_fault_count.Name = "dia_wifi_fault_count";
            this.dia_wifi_fault_count.Size = new System.Drawing.Size(150, 14);
            this.dia_wifi_fault_count.TabIndex = 24;
            this.dia_wifi_fault_count.Text = "0";
            // 
            // label198
            // 
            this.label198.Location = new System.Drawing.Point(284, 192);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(112, 14);
            this.label198.TabIndex = 25;
            this.label198.Text = "wifi_fault_count";
            // 
            // dia_wifi_sta_mac
            // 
            this.dia_wifi_sta_mac.Location = new System.Drawing.Point(400, 220);
            this.dia_wifi_sta_mac.Name = "dia_wifi_sta_mac";
            this.dia_wifi_sta_mac.Size = new System.Drawing.Size(150, 14);
            this.dia_wifi_sta_mac.TabIndex = 26;
            this.dia_wifi_sta_mac.Text = "-";
            // 
            // dia_wifi_error_count
            // 
            this.dia_wifi_error_count.Location = new System.Drawing.Point(400, 248);
            this.dia_wifi_error_count.Name = "dia_wifi_error_count";
            this.dia_wifi_error_count.Size = new System.Drawing.Size(150, 14);
            this.dia_wifi_error_count.TabIndex = 27;
            this.dia_wifi_error_count.Text = "0";
            // 
            // label202
            // 
            this.label202.Location = new System.Drawing.Point(284, 248);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(112, 14);
            this.label202.TabIndex = 28;
            this.label202.Text = "wifi_error_count";
            // 
            // label203
            // 
            this.label203.Location = new System.Drawing.Point(284, 220);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(112, 14);
            this.label203.TabIndex = 29;
            this.label203.Text = "wifi_sta_mac";
            // 
            // label204
            // 
            this.label204.Location = new System.Drawing.Point(284, 136);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(112, 14);
            this.label204.TabIndex = 30;
            this.label204.Text = "wifi_error_recont";
            // 
            // label189
            // 
            this.label189.Location = new System.Drawing.Point(6, 206);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(112, 14);
            this.label189.TabIndex = 33;
            this.label189.Text = "heart_time";
            // 
            // cfg_heart_time
            // 
            this.cfg_heart_time.Location = new System.Drawing.Point(122, 202);
            this.cfg_heart_time.Name = "cfg_heart_time";
            this.cfg_heart_time.Size = new System.Drawing.Size(150, 21);
            this.cfg_heart_time.TabIndex = 34;
            // 
            // label205
            // 
            this.label205.Location = new System.Drawing.Point(6, 178);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(112, 14);
            this.label205.TabIndex = 35;
            this.label205.Text = "mqtt_client_id";
            // 
            // cfg_mqtt_client_id
            // 
            this.cfg_mqtt_client_id.Location = new System.Drawing.Point(122, 174);
            this.cfg_mqtt_client_id.Name = "cfg_mqtt_client_id";
            this.cfg_mqtt_client_id.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_client_id.TabIndex = 36;
            // 
            // label206
            // 
            this.label206.Location = new System.Drawing.Point(8, 24);
            this.label206.Name = "label206";
            this.label206.Size = new System.Drawing.Size(112, 14);
            this.label206.TabIndex = 31;
            this.label206.Text = "IP地址";
            // 
            // button29
            // 
            this.button29.Location = new System.Drawing.Point(8, 104);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(100, 25);
            this.button29.TabIndex = 32;
            this.button29.Text = "Telnet";
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // 
            // dia_telnet_port
            // 
            this.dia_telnet_port.Location = new System.Drawing.Point(124, 76);
            this.dia_telnet_port.Name = "dia_telnet_port";
            this.dia_telnet_port.Size = new System.Drawing.Size(150, 21);
            this.dia_telnet_port.TabIndex = 33;
            // 
            // dia_ping_ip
            // 
            this.dia_ping_ip.Location = new System.Drawing.Point(124, 20);
            this.dia_ping_ip.Name = "dia_ping_ip";
            this.dia_ping_ip.Size = new System.Drawing.Size(150, 21);
            this.dia_ping_ip.TabIndex = 34;
            // 
            // button30
            // 
            this.button30.Location = new System.Drawing.Point(8, 48);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(100, 25);
            this.button30.TabIndex = 35;
            this.button30.Text = "Ping";
            this.button30.UseVisualStyleBackColor = true;
            this.button30.Click += new System.EventHandler(this.button30_Click);
            // 
            // cfg_mqtt_enable_rtu
            // 
            this.cfg_mqtt_enable_rtu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_mqtt_enable_rtu.FormattingEnabled = true;
            this.cfg_mqtt_enable_rtu.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cfg_mqtt_enable_rtu.Location = new System.Drawing.Point(122, 370);
            this.cfg_mqtt_enable_rtu.Name = "cfg_mqtt_enable_rtu";
            this.cfg_mqtt_enable_rtu.Size = new System.Drawing.Size(150, 20);
            this.cfg_mqtt_enable_rtu.TabIndex = 37;
            // 
            // cfg_mqtt_enable_tcp
            // 
            this.cfg_mqtt_enable_tcp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_mqtt_enable_tcp.FormattingEnabled = true;
            this.cfg_mqtt_enable_tcp.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cfg_mqtt_enable_tcp.Location = new System.Drawing.Point(122, 398);
            this.cfg_mqtt_enable_tcp.Name = "cfg_mqtt_enable_tcp";
            this.cfg_mqtt_enable_tcp.Size = new System.Drawing.Size(150, 20);
            this.cfg_mqtt_enable_tcp.TabIndex = 38;
            // 
            // label163
            // 
            this.label163.Location = new System.Drawing.Point(6, 402);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(112, 14);
            this.label163.TabIndex = 39;
            this.label163.Text = "mqtt_enable_tcp";
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(282, 314);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(100, 25);
            this.button12.TabIndex = 40;
            this.button12.Text = "删除(点表2)";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click_2);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(282, 286);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(100, 25);
            this.button13.TabIndex = 41;
            this.button13.Text = "编辑(点表2)";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click_1);
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(282, 258);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(100, 25);
            this.button17.TabIndex = 42;
            this.button17.Text = "添加(点表2)";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click_1);
            // 
            // listPoints2
            // 
            this.listPoints2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.listPoints2.FullRowSelect = true;
            this.listPoints2.GridLines = true;
            this.listPoints2.HideSelection = false;
            this.listPoints2.Location = new System.Drawing.Point(6, 718);
            this.listPoints2.Name = "listPoints2";
            this.listPoints2.Size = new System.Drawing.Size(560, 180);
            this.listPoints2.TabIndex = 43;
            this.listPoints2.UseCompatibleStateImageBehavior = false;
            this.listPoints2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Name = "columnHeader5";
            this.columnHeader5.Text = "序号";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Name = "columnHeader6";
            this.columnHeader6.Text = "标签";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Name = "columnHeader7";
            this.columnHeader7.Text = "站号";
            this.columnHeader7.Width = 100;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Name = "columnHeader8";
            this.columnHeader8.Text = "寄存器";
            this.columnHeader8.Width = 100;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Name = "columnHeader9";
            this.columnHeader9.Text = "数据类型";
            this.columnHeader9.Width = 100;
            // 
            // cfg_mqtt_enable_s7
            // 
            this.cfg_mqtt_enable_s7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_mqtt_enable_s7.FormattingEnabled = true;
            this.cfg_mqtt_enable_s7.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cfg_mqtt_enable_s7.Location = new System.Drawing.Point(122, 482);
            this.cfg_mqtt_enable_s7.Name = "cfg_mqtt_enable_s7";
            this.cfg_mqtt_enable_s7.Size = new System.Drawing.Size(150, 20);
            this.cfg_mqtt_enable_s7.TabIndex = 44;
            // 
            // button28
            // 
            this.button28.Location = new System.Drawing.Point(282, 454);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(112, 25);
            this.button28.TabIndex = 45;
            this.button28.Text = "粘贴(S7点表)";
            this.button28.UseVisualStyleBackColor = true;
            this.button28.Click += new System.EventHandler(this.button28_Click);
            // 
            // button27
            // 
            this.button27.Location = new System.Drawing.Point(282, 426);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(112, 25);
            this.button27.TabIndex = 46;
            this.button27.Text = "复制(S7点表)";
            this.button27.UseVisualStyleBackColor = true;
            this.button27.Click += new System.EventHandler(this.button27_Click);
            // 
            // cfg_mqtt_s7tcp_r1
            // 
            this.cfg_mqtt_s7tcp_r1.Location = new System.Drawing.Point(398, 146);
            this.cfg_mqtt_s7tcp_r1.Name = "cfg_mqtt_s7tcp_r1";
            this.cfg_mqtt_s7tcp_r1.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_s7tcp_r1.TabIndex = 47;
            // 
            // cfg_mqtt_s7tcp_r0
            // 
            this.cfg_mqtt_s7tcp_r0.Location = new System.Drawing.Point(398, 118);
            this.cfg_mqtt_s7tcp_r0.Name = "cfg_mqtt_s7tcp_r0";
            this.cfg_mqtt_s7tcp_r0.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_s7tcp_r0.TabIndex = 48;
            // 
            // cfg_mqtt_s7tcp_l1
            // 
            this.cfg_mqtt_s7tcp_l1.Location = new System.Drawing.Point(398, 90);
            this.cfg_mqtt_s7tcp_l1.Name = "cfg_mqtt_s7tcp_l1";
            this.cfg_mqtt_s7tcp_l1.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_s7tcp_l1.TabIndex = 49;
            // 
            // cfg_mqtt_s7tcp_l0
            // 
            this.cfg_mqtt_s7tcp_l0.Location = new System.Drawing.Point(398, 62);
            this.cfg_mqtt_s7tcp_l0.Name = "cfg_mqtt_s7tcp_l0";
            this.cfg_mqtt_s7tcp_l0.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_s7tcp_l0.TabIndex = 50;
            // 
            // label183
            // 
            this.label183.Location = new System.Drawing.Point(282, 66);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(112, 14);
            this.label183.TabIndex = 51;
            this.label183.Text = "mqtt_s7tcp_l0";
            // 
            // cfg_mqtt_s7tcp_port
            // 
            this.cfg_mqtt_s7tcp_port.Location = new System.Drawing.Point(398, 34);
            this.cfg_mqtt_s7tcp_port.Name = "cfg_mqtt_s7tcp_port";
            this.cfg_mqtt_s7tcp_port.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_s7tcp_port.TabIndex = 52;
            // 
            // cfg_mqtt_s7tcp_ip
            // 
            this.cfg_mqtt_s7tcp_ip.Location = new System.Drawing.Point(398, 6);
            this.cfg_mqtt_s7tcp_ip.Name = "cfg_mqtt_s7tcp_ip";
            this.cfg_mqtt_s7tcp_ip.Size = new System.Drawing.Size(150, 21);
            this.cfg_mqtt_s7tcp_ip.TabIndex = 53;
            // 
            // label180
            // 
            this.label180.Location = new System.Drawing.Point(282, 10);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(112, 14);
            this.label180.TabIndex = 54;
            this.label180.Text = "mqtt_s7tcp_ip";
            // 
            // label181
            // 
            this.label181.Location = new System.Drawing.Point(282, 38);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(112, 14);
            this.label181.TabIndex = 55;
            this.label181.Text = "mqtt_s7tcp_port";
            // 
            // label182
            // 
            this.label182.Location = new System.Drawing.Point(282, 94);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(112, 14);
            this.label182.TabIndex = 56;
            this.label182.Text = "mqtt_s7tcp_l1";
            // 
            // button24
            // 
            this.button24.Location = new System.Drawing.Point(282, 398);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(112, 25);
            this.button24.TabIndex = 57;
            this.button24.Text = "删除(S7点表)";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(282, 370);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(112, 25);
            this.button25.TabIndex = 58;
            this.button25.Text = "编辑(S7点表)";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // 
            // button26
            // 
            this.button26.Location = new System.Drawing.Point(282, 342);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(112, 25);
            this.button26.TabIndex = 59;
            this.button26.Text = "添加(S7点表)";
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Click += new System.EventHandler(this.button26_Click);
            // 
            // listPoints3
            // 
            this.listPoints3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            this.listPoints3.FullRowSelect = true;
            this.listPoints3.GridLines = true;
            this.listPoints3.HideSelection = false;
            this.listPoints3.Location = new System.Drawing.Point(6, 922);
            this.listPoints3.Name = "listPoints3";
            this.listPoints3.Size = new System.Drawing.Size(560, 180);
            this.listPoints3.TabIndex = 60;
            this.listPoints3.UseCompatibleStateImageBehavior = false;
            this.listPoints3.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Name = "columnHeader14";
            this.columnHeader14.Text = "序号";
            this.columnHeader14.Width = 100;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Name = "columnHeader15";
            this.columnHeader15.Text = "标签";
            this.columnHeader15.Width = 100;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Name = "columnHeader16";
            this.columnHeader16.Text = "寄存器";
            this.columnHeader16.Width = 100;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Name = "columnHeader17";
            this.columnHeader17.Text = "数据类型";
            this.columnHeader17.Width = 100;
            // 
            // label186
            // 
            this.label186.Location = new System.Drawing.Point(282, 122);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(112, 14);
            this.label186.TabIndex = 61;
            this.label186.Text = "mqtt_s7tcp_r0";
            // 
            // label184
            // 
            this.label184.Location = new System.Drawing.Point(282, 150);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(112, 14);
            this.label184.TabIndex = 62;
            this.label184.Text = "mqtt_s7tcp_r1";
            // 
            // label185
            // 
            this.label185.Location = new System.Drawing.Point(6, 486);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(112, 14);
            this.label185.TabIndex = 63;
            this.label185.Text = "mqtt_enable_s7";
            // 
            // frmS7TcpWG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 760);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "frmS7TcpWG";
            this.Text = "frmS7TcpWG";
            this.Load += new System.EventHandler(this.frmS7TcpWG_Load);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }


}
