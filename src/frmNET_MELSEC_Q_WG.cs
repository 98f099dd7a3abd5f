/*
 * Builds the configuration and diagnostics window for a networked gateway with serial ports,
 * Wi-Fi, MQTT and eight mapping channels. The constructor registers field descriptors into
 * mSettingAttrs and mDiacrisisAttrs. Each descriptor is a four-string array: field name, a type
 * tag such as Byte, UInt16, UInt32, ip, mac, enum or stringN, a decimal byte offset, and an extra
 * string. The extra string is empty, an encoding name, or enum labels joined by '|'. The Load
 * handler then sets the title, starts the 100 ms timer and fills the eight mapping-type combo
 * boxes that cfg_map_types collects.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Timers;
using System.Diagnostics;

namespace PriveLix
{
    public partial class frmNET_MELSEC_Q_WG : MainBaseEx
    {
        /// <summary>
        /// Holds the IP address that the Load handler appends to the window title.
        /// </summary>
        private string mTitle = "";
        /// <summary>
        /// Holds the designer-set window text, captured in the Load handler before the address is
        /// appended, so the title reads "header - address".
        /// </summary>
        private string mHeader = "";

        private ModbusTcpTest mTest = new ModbusTcpTest();

        //临时保存不连续映射列表
        private List<S7ModbusItem> mModbusSlaveMap = new List<S7ModbusItem>();

        //定义曲线列表
        private List<int> X1RequestDelta = new List<int>();
        private List<int> X2RequestDelta = new List<int>();
        private List<int> TcpRequestDelta = new List<int>();
        private List<int> ModbusRequestDelta = new List<int>();


        /// <summary>
        /// Option strings for the serial baud-rate selectors, ten entries from 1200 to 500000,
        /// while the baud-rate settings themselves are registered as single Byte fields.
        /// </summary>
        private string[] strRate = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "187500", "500000" };
        /// <summary>
        /// Parity option strings, three entries; the matching parity settings are Byte fields.
        /// </summary>
        private string[] strPairty = { "None", "EVEN", "ODD" };
        /// <summary>
        /// Data-length option strings; the matching cfg_X?data_len settings are Byte fields.
        /// </summary>
        private string[] strData = { "7", "8" };
        /// <summary>
        /// Stop-bit option strings; the matching cfg_X?stop_bit settings are Byte fields.
        /// </summary>
        private string[] strStop = { "1", "2" };

        List<TagItem> TagList = new List<TagItem>();
        List<TagItem> TagConfigList = new List<TagItem>();
        List<ModbusMqttItem> mModbusMqttItems = new List<ModbusMqttItem>();
        List<ModbusMqttItem> mModbusMqttItems2 = new List<ModbusMqttItem>();
        List<MelQMqttItem> mS7MqttItems = new List<MelQMqttItem>();

        /// <summary>
        /// Eight slots, one per mapping channel, that stay null until the Load handler fills them,
        /// so nothing may index this array before the form has loaded.
        /// </summary>
        System.Windows.Forms.ComboBox[] cfg_map_types = new System.Windows.Forms.ComboBox[8];
        private List<MelQMqttItem> mCopyS7Item = new List<MelQMqttItem>();
        /// <summary>
        /// Registers every descriptor before InitializeComponent runs. The order of Add calls is
        /// not offset order, so new fields must be placed by checking existing offsets rather than
        /// list position.
        /// </summary>
        public frmNET_MELSEC_Q_WG()
        {
            //CONFIG区定义
            mSettingAttrs.Add(new string[] { "cfg_DeviceDesc", "string32", "20", "" });  //设备名称
            //0. cfg_lan_ip
            mSettingAttrs.Add(new string[] { "cfg_IP", "ip", "0", "" });
            // ip fields take four bytes each, which is why IP, Mask and Gate sit at 0, 4 and 8.
            mSettingAttrs.Add(new string[] { "cfg_Mask", "ip", "4", "" });
            mSettingAttrs.Add(new string[] { "cfg_Gate", "ip", "8", "" });
            mSettingAttrs.Add(new string[] { "cfg_IP2", "ip", "96", "" });  //Lan2地址

            // Sits at 290, just after the last mapping block built by the loop below ends at 289,
            // and before cfg_Mask2 at 292.
            mSettingAttrs.Add(new string[] { "cfg_plc_type", "Byte", "290", "" });

            mSettingAttrs.Add(new string[] { "cfg_Mask2", "ip", "292", "" });
            mSettingAttrs.Add(new string[] { "cfg_Gate2", "ip", "296", "" });

            mSettingAttrs.Add(new string[] { "cfg_X1Prot", "Byte", "14", "" });  //串口1协议
            mSettingAttrs.Add(new string[] { "cfg_X1baud_rate", "Byte", "15", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1data_len", "Byte", "16", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1parity", "Byte", "17", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1stop_bit", "Byte", "18", "" });
            mSettingAttrs.Add(new string[] { "cfg_X1RetryCount", "Byte", "19", "" });

            //串口2参数
            mSettingAttrs.Add(new string[] { "cfg_X2baud_rate", "Byte", "84", "" });
            mSettingAttrs.Add(new string[] { "cfg_X2data_len", "Byte", "85", "" });
            mSettingAttrs.Add(new string[] { "cfg_X2parity", "Byte", "86", "" });
            mSettingAttrs.Add(new string[] { "cfg_X2stop_bit", "Byte", "87", "" });

            //串口3参数
            mSettingAttrs.Add(new string[] { "cfg_X3baud_rate", "Byte", "88", "" });
            mSettingAttrs.Add(new string[] { "cfg_X3data_len", "Byte", "89", "" });
            mSettingAttrs.Add(new string[] { "cfg_X3parity", "Byte", "90", "" });
            mSettingAttrs.Add(new string[] { "cfg_X3stop_bit", "Byte", "91", "" });

            // UInt16 at 92 uses 92..93; the TCP address-mode byte follows at 94.
            mSettingAttrs.Add(new string[] { "cfg_X1SendInterval", "UInt16", "92", "" });   //X1 发送间隔
            mSettingAttrs.Add(new string[] { "cfg_X1TimeOut", "UInt16", "506", "" });   //X1串口接收超时（ms）

            mSettingAttrs.Add(new string[] { "cfg_Modbus_Port", "UInt16", "504", "" });   //ModbusTCP端口

            mSettingAttrs.Add(new string[] { "cfg_TCP_Addr_Mode", "Byte", "94", "" });  //Tcp地址模式

            mSettingAttrs.Add(new string[] { "cfg_TCP_Modbus_Addr", "Byte", "95", "" }); //TCP_Modbus地址

            mSettingAttrs.Add(new string[] { "cfg_UDPPort", "UInt16", "498", "" });   //桌面发现UDP端口
            mSettingAttrs.Add(new string[] { "cfg_watchdog", "Byte", "500", "" });   //启用看门狗检测

            mSettingAttrs.Add(new string[] { "cfg_watchdog_time", "UInt16", "502", "" });   //看门狗间隔

            //WIFI地址
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_mode", "Byte", "300", "" });   //WIFI模式
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_IP", "ip", "316", "" });    //IP
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_Mask", "ip", "320", "" });  //Mask
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_dhcp", "Byte", "302", "" });  //DHCP
            // The extra column names the GBK text encoding for this SSID string; fields with an
            // empty extra column use whatever default the base class applies.
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_name", "string32", "348", "GBK" });  //AP名称
            // string16 at 380 ends at 395, directly after the AP name, which uses 348..379.
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_password", "string16", "380", "" });  //AP密码
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_ip_st", "ip", "328", "" });    //AP启始IP
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_end", "ip", "332", "" });  //AP结束IP
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_dns", "ip", "336", "" });  //AP首选DNS
            mSettingAttrs.Add(new string[] { "cfg_wifi_ap_dns2", "ip", "340", "" });  //AP备用DNS



            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_ip_mode", "Byte", "400", "" });   //STA IP模式
            // The STA name spans 448..479 and its password 480..495, so these two strings must
            // keep their widths to avoid overlapping.
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_name", "string32", "448", "GBK" });  //STA名称
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_password", "string16", "480", "" });  //STA密码
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_ip", "ip", "416", "" });    //STA IP
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_mask", "ip", "420", "" });  //STA掩码
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_gate", "ip", "424", "" });  //STA网关
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_mode", "Byte", "429", "" });
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_pw_mode", "Byte", "430", "" });


            // Lays out eight 20-byte mapping blocks starting at 130. Within a block, relative to
            // its start, the fields are: enable +0, mod +1, ip +2..+5, port +6..+7, listen +8..+9,
            // type +10, LA..RB +11..+14 and connectmode +15. For i = 7 the block starts at 270,
            // and its connectmode lands at 285.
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

                mSettingAttrs.Add(new string[] { "cfg_map_connectmode" + (i + 1).ToString(), "Byte", (145 + i * 20).ToString(), "" });
                // Registered after connectmode but stored at 138, between port and type; the Add
                // order does not follow the byte layout.
                mSettingAttrs.Add(new string[] { "cfg_map_listen" + (i + 1).ToString(), "UInt16", (138 + i * 20).ToString(), "" });
            }

            mSettingAttrs.Add(new string[] { "cfg_mqtt_net", "Byte", "508", "" });   //MQTT网络配置
            mSettingAttrs.Add(new string[] { "cfg_clientid_auto", "Byte", "509", "" });   //客户端ID自动生成
            mSettingAttrs.Add(new string[] { "cfg_certificate", "Byte", "510", "" });   //启用证书验证
            mSettingAttrs.Add(new string[] { "cfg_mqtt_enable", "Byte", "511", "" });   //启用MQTT
            // UInt32 at 512 uses 512..515; the server port follows at 516.
            mSettingAttrs.Add(new string[] { "cfg_mqtt_interval", "UInt32", "512", "" });   //上传间隔，也是心跳最小间隔
            mSettingAttrs.Add(new string[] { "cfg_mqtt_port", "UInt16", "516", "" });   //服务器端口
            // The string fields here are packed end to end. The server uses 518..581, the username
            // 582..613 and the password 614..645. The topic uses 646..773, the will topic 774..901
            // and the client string 902..921, so widening any one shifts into the next.
            mSettingAttrs.Add(new string[] { "cfg_mqtt_server", "string64", "518", "" });   //服务器地址
            mSettingAttrs.Add(new string[] { "cfg_mqtt_username", "string32", "582", "" });   //配置服务器用户
            mSettingAttrs.Add(new string[] { "cfg_mqtt_password", "string32", "614", "" });   //服务器密码

            mSettingAttrs.Add(new string[] { "cfg_mqtt_topic", "string128", "646", "" });   //发布的主题名称
            mSettingAttrs.Add(new string[] { "cfg_will_topic", "string128", "774", "" });   //遗嘱的主题名称

            mSettingAttrs.Add(new string[] { "cfg_mqtt_client", "string20", "902", "" });   //ClientId

            mSettingAttrs.Add(new string[] { "cfg_mqtt_plc_interval", "UInt16", "922", "" });   //PLC数据采集周期 
            mSettingAttrs.Add(new string[] { "cfg_mqtt_tcp_ip", "ip", "924", "" });  //透传服务器IP
            mSettingAttrs.Add(new string[] { "cfg_mqtt_tcp_port", "UInt16", "928", "" });  //透传服务器端口
            mSettingAttrs.Add(new string[] { "cfg_mqtt_enable_rtu", "Byte", "930", "" });   //启用RTU服务
            mSettingAttrs.Add(new string[] { "cfg_mqtt_enable_tcp", "Byte", "931", "" });   //启用Tcp服务
            mSettingAttrs.Add(new string[] { "cfg_mqtt_enable_s7", "Byte", "932", "" });   //启用S7服务
            mSettingAttrs.Add(new string[] { "cfg_mqtt_connect_mode", "Byte", "933", "" });   //MQTT连接模式
            // string128 at 934 ends at 1061, leaving 1062..1071 unassigned before the UInt32 at
            // 1072.
            mSettingAttrs.Add(new string[] { "cfg_mqtt_sub_topic", "string128", "934", "" });   //订阅主题名称
            mSettingAttrs.Add(new string[] { "cfg_s7200_v_to_db", "UInt32", "1072", "" });  //V映射到DB偏移
            mSettingAttrs.Add(new string[] { "cfg_mqtt_s7tcp_ip", "ip", "1076", "" });  //透传服务器IP
            mSettingAttrs.Add(new string[] { "cfg_mqtt_s7tcp_port", "UInt16", "1080", "" });   //透传服务器端口
            mSettingAttrs.Add(new string[] { "cfg_mqtt_s7_prot", "Byte", "1082", "" });   //MQTT透传的PLC协议
            mSettingAttrs.Add(new string[] { "cfg_mqtt_s7tcp_l1", "Byte", "1083", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_s7tcp_r0", "Byte", "1084", "" });
            mSettingAttrs.Add(new string[] { "cfg_mqtt_s7tcp_r1", "Byte", "1085", "" });

            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_conn_mode", "Byte", "1096", "" });   //连接方式
            // A six-byte MAC at 1097 would span 1097..1102, which matches the heart-time field
            // starting at 1103.
            mSettingAttrs.Add(new string[] { "cfg_wifi_sta_mac", "mac", "1097", "" });   //连接MAC

            mSettingAttrs.Add(new string[] { "cfg_heart_time", "UInt16", "1103", "" });  //PLC心跳下发间隔
            mSettingAttrs.Add(new string[] { "cfg_mqtt_client_id", "string32", "1110", "" });  //MQTT客户端ID



            //定义诊断数据
            mDiacrisisAttrs.Add(new string[] { "dia_X1Request", "UInt32", "44", "" });  //x1请求数量
            mDiacrisisAttrs.Add(new string[] { "dia_X1Respose", "UInt32", "48", "" });  //x1响应数量
            mDiacrisisAttrs.Add(new string[] { "dia_X1_delta", "UInt32", "52", "" });

            mDiacrisisAttrs.Add(new string[] { "dia_X2Request", "UInt32", "56", "" });  //x2请求数量
            mDiacrisisAttrs.Add(new string[] { "dia_X2Respose", "UInt32", "60", "" });  //x2响应数量
            mDiacrisisAttrs.Add(new string[] { "dia_X2_delta", "UInt32", "64", "" });

            // For enum entries, the extra column lists the display labels separated by '|'; this
            // one has two labels, another has five.
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_ok", "enum", "113", "未就绪|就绪" });  //WIFI就绪
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_sta_link", "enum", "114", "未连接|已连接|连接中...|未知" });  //WIFI STA连接状态
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_ap_link", "enum", "115", "未创建|已连接|热点已创建|未知" });  //WIFI AP连接状态

            // The number 320 also appears in the settings list, for cfg_wifi_ap_Mask, so offsets
            // are compared only within the same list.
            mDiacrisisAttrs.Add(new string[] { "dia_sta_ip", "ip", "320", "" });  //STAIP地址
            mDiacrisisAttrs.Add(new string[] { "dia_ap_ip", "ip", "324", "" });  //APIP地址

            mDiacrisisAttrs.Add(new string[] { "lan1_count", "Byte", "93", "" });  //前台小循环计数器
            mDiacrisisAttrs.Add(new string[] { "lan2_count", "Byte", "94", "" });  //前台小循环计数器
            mDiacrisisAttrs.Add(new string[] { "total_count", "Byte", "95", "" });  //总计数器

            mDiacrisisAttrs.Add(new string[] { "dia_x1_com_error", "UInt32", "100", "" });  //x1通讯错误
            mDiacrisisAttrs.Add(new string[] { "dia_x2_com_error", "UInt32", "104", "" });  //x2通讯错误

            mDiacrisisAttrs.Add(new string[] { "dia_wifi_error_init_count", "UInt16", "120", "" });  //WIFI初始化错误次数
            mDiacrisisAttrs.Add(new string[] { "dia_memp_reset", "UInt32", "136", "" });  //减少PCB数量的计数器
            mDiacrisisAttrs.Add(new string[] { "lan1_rx_packet", "UInt32", "188", "" });  //LAN1收到的包数
            mDiacrisisAttrs.Add(new string[] { "lan1_rx_broadcast", "UInt32", "192", "" });  //LAN1收广播包数
            mDiacrisisAttrs.Add(new string[] { "lan1_tx_packet", "UInt32", "196", "" });  //LAN1发送的包
            mDiacrisisAttrs.Add(new string[] { "lan2_rx_packet", "UInt32", "200", "" });  //LAN2收到的包数
            mDiacrisisAttrs.Add(new string[] { "lan2_rx_broadcast", "UInt32", "204", "" });  //LAN2收广播包数
            mDiacrisisAttrs.Add(new string[] { "lan2_tx_packet", "UInt32", "208", "" });  //LAN2发送的包
            mDiacrisisAttrs.Add(new string[] { "sys_rst_count", "UInt32", "124", "" });  //子系统复位计数
            mDiacrisisAttrs.Add(new string[] { "lan1_rst_count", "UInt32", "128", "" });  //LAN1复位计数
            mDiacrisisAttrs.Add(new string[] { "lan2_rst_count", "UInt32", "132", "" });  //LAN2复位计数
            mDiacrisisAttrs.Add(new string[] { "pcb_null_count", "UInt16", "176", "" });  //PCB不足复位计数
            mDiacrisisAttrs.Add(new string[] { "dia_watchdog", "enum", "184", "已关闭|已开启" });  //看门狗设置 0 不开、1开
            mDiacrisisAttrs.Add(new string[] { "dia_watchdog_lan1", "UInt16", "180", "" });  //LAN1 Watchdog计数器
            mDiacrisisAttrs.Add(new string[] { "dia_watchdog_lan2", "UInt16", "182", "" });  //LAN2 Watchdog计数器
            // The three UInt32 connection counters sit back to back at 162, 166 and 170, followed
            // by the UInt16 dynamic count at 174 and the PCB count at 176.
            mDiacrisisAttrs.Add(new string[] { "dia_tcp_server_count", "UInt32", "162", "" });  //服务器连接计数
            mDiacrisisAttrs.Add(new string[] { "dia_tcp_client_count", "UInt32", "166", "" });  //客户端连接计数
            mDiacrisisAttrs.Add(new string[] { "dia_tcp_client_ok_count", "UInt32", "170", "" });  //客户端连接成功计数
            mDiacrisisAttrs.Add(new string[] { "dia_dynamic_count", "UInt16", "174", "" });  //动态数据计数
            mDiacrisisAttrs.Add(new string[] { "dia_X1Prot", "enum", "92", "Modbus RTU|Modbus ASCII" });  //映射协议

            // Interleaves two UInt32 counters per channel with an 8-byte stride, 256 and 260 for
            // channel 1. Channel 8 lands at 312 and 316 and ends at 319, just before the STA
            // address at 320.
            for (int i = 0; i < 8; i++)
            {
                mDiacrisisAttrs.Add(new string[] { "dia_LAN1_count" + (i + 1).ToString(), "UInt32", (256 + i * 8).ToString(), "" });
                mDiacrisisAttrs.Add(new string[] { "dia_LAN2_count" + (i + 1).ToString(), "UInt32", (260 + i * 8).ToString(), "" });
            }

            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_status", "enum", "400", "未连接|已连接|连接中...|验证...|订阅.." });  //MQTT连接状态
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_connect", "UInt32", "392", "" });  //MQTT建立连接
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_connect_ok", "UInt32", "396", "" });  //MQTT连接成功
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_public_count", "UInt32", "404", "" });  //MQTT发布计数
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_sub_count", "UInt16", "408", "" });  //MQTT订阅计数
            mDiacrisisAttrs.Add(new string[] { "dia_mqtt_ip_addr", "ip", "412", "" });  //MQTT服务器地址

            mDiacrisisAttrs.Add(new string[] { "dia_4G_status", "enum", "416", "未就绪|就绪" });  //2G/4G CAT1无线状态
            mDiacrisisAttrs.Add(new string[] { "dia_4G_CSQ", "Byte", "417", "" });  //2G/4G CAT1无线信号质量
            mDiacrisisAttrs.Add(new string[] { "dia_4G_net", "enum", "418", "未联网|联网" });  //2G/4G CAT1联网状态
            // string20 at 420 spans 420..439, ending right where the Modbus request counter starts
            // at 440.
            mDiacrisisAttrs.Add(new string[] { "dia_4G_sim", "string20", "420", "" }); //2G/4G CAT1SIM卡信息

            mDiacrisisAttrs.Add(new string[] { "dia_modbus_request", "UInt32", "440", "" }); //Modbus请求
            mDiacrisisAttrs.Add(new string[] { "dia_modbus_response", "UInt32", "444", "" }); //Modbus响应
            mDiacrisisAttrs.Add(new string[] { "dia_modbus_error", "UInt32", "448", "" }); //Modbus错误

            mDiacrisisAttrs.Add(new string[] { "dia_modbustcp_request", "UInt32", "452", "" }); //Modbustcp请求
            mDiacrisisAttrs.Add(new string[] { "dia_modbustcp_response", "UInt32", "456", "" }); //Modbustcp响应
            mDiacrisisAttrs.Add(new string[] { "dia_modbustcp_error", "UInt32", "460", "" }); //Modbustcp错误

            mDiacrisisAttrs.Add(new string[] { "dia_s7tcp_request", "UInt32", "464", "" }); //s7tcp请求
            mDiacrisisAttrs.Add(new string[] { "dia_s7tcp_response", "UInt32", "468", "" }); //s7tcp响应
            mDiacrisisAttrs.Add(new string[] { "dia_s7tcp_error", "UInt32", "472", "" }); //s7tcp错误
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_error_count", "UInt16", "486", "" }); //WIFI通讯出错计数
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_continue_max", "UInt16", "494", "" }); //WIFI连续次数
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_fault_count", "UInt16", "496", "" }); //WIFI故障计数
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_error_recont", "UInt16", "498", "" }); //WIFI故障恢复计数
            mDiacrisisAttrs.Add(new string[] { "dia_wifi_data_max", "UInt16", "500", "" }); //WIFI单次传输最大数量

            // The handler assigned here has an empty body, so finishing a configuration write
            // triggers no extra work in this form.
            WriteConfigComplete = new WriteConfigEvent(WriteConfigComplete_Handle);
            InitializeComponent();
            // Set after InitializeComponent, overwriting whatever value the base constructor or
            // designer code left in this inherited field.
            mReadMapConfigLen = 1024;
        }
        private void WriteConfigComplete_Handle()
        {
        }
        /// <summary>
        /// 窗口加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmNET_MELSEC_Q_WG_Load(object sender, EventArgs e)
        {
            // Removes the page from the visible tab strip at runtime while it remains defined in
            // the designer.
            tabControl1.TabPages.Remove(tabPage8);

            mPingOffset = 360;
            //1.更新窗口标题信息
            mHeader = this.Text;
            mTitle = mIPAddress;
            this.Text = mHeader + " - " + mTitle;

            //初始化定时器
            timer1.Interval = 100;
            timer1.Enabled = true;

            // Index 1 selects the second entry, so comboBox1 must already hold at least two items;
            // otherwise the setter throws ArgumentOutOfRangeException.
            comboBox1.SelectedIndex = 1;

            groupBox7.Visible = false;

            // Collects the eight designer combo boxes so they can be filled in one loop; the array
            // index i matches the suffix i + 1 of the cfg_map_type fields.
            cfg_map_types[0] = cfg_map_type1;
            cfg_map_types[1] = cfg_map_type2;
            cfg_map_types[2] = cfg_map_type3;
            cfg_map_types[3] = cfg_map_type4;
            cfg_map_types[4] = cfg_map_type5;
            cfg_map_types[5] = cfg_map_type6;
            cfg_map_types[6] = cfg_map_type7;
            cfg_map_types[7] = cfg_map_type8;
            for (int i = 0; i < cfg_map_types.Length; i++)
            {
                // Clears first so any designer-supplied items are replaced, leaving exactly four
                // entries. Their positions 0 to 3 follow the numbering in the trailing comments,
                // so reordering them changes which label goes with each number.
                cfg_map_types[i].Items.Clear();
                cfg_map_types[i].Items.Add("直通"); //0
                cfg_map_types[i].Items.Add("ModbusTcp从站"); //1
                cfg_map_types[i].Items.Add("直通-Tcp"); //2
                cfg_map_types[i].Items.Add("MC-Tcp"); //3
            }

        }


    }
}
