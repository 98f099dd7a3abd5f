/*
 * Builds a WinForms form for configuring and diagnosing a device. The constructor fills two lists,
 * mSettingAttrs and mDiacrisisAttrs, with one four-string entry per field: a name, a type tag, a
 * byte offset and an extra string, which for "enum" entries holds pipe-separated labels. Every
 * entry's name matches a cfg_ or dia_ control declared at the end of the class, so each entry
 * pairs with one control. On Load the form adds the device IP address to its title, starts a 100
 * ms timer, hides one tab page and collects the eight TCP LED labels into an array indexed by
 * channel. ComSettingFormat turns four consecutive bytes of mDiacrisisInfo into a serial-port
 * string such as "9600,8,n,1".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace PriveLix
{
	public partial class frmNetXPro : MainBase
	{
		bool tagDebug = false;

		DeviceInfo devinfo;
		bool mDiacrisisComm = false;

		String mTitle = "";
		String mHeader = "";
		ModbusTcpTest mTest = new ModbusTcpTest();
        List<int> X1RequestDelta = new List<int>();
        List<int> X2RequestDelta = new List<int>();
        List<int> TcpRequestDelta = new List<int>();
        List<int> ModbusRequestDelta = new List<int>();
        /// <summary>
        /// Items of the Modbus map, using the item type nested in frmNetXProModbusItemEdit.
        /// </summary>
        List<frmNetXProModbusItemEdit.NetXModbusItem> mMapItems = new List<frmNetXProModbusItemEdit.NetXModbusItem>();
		/// <summary>
		/// Display strings for the baud-rate choices; entry i shows the same rate as mRateValue[i],
		/// so both arrays must keep the same length and order.
		/// </summary>
		String[] strRate = new String[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "187500", "500000" };
		/// <summary>
		/// Display strings for parity in the order None, EVEN, ODD; this order is not the one
		/// ComSettingFormat uses when it decodes parity bytes.
		/// </summary>
		String[] strPairty = new String[] { "None", "EVEN", "ODD" };
		String[] strData = new String[] { "7", "8" };
		String[] strStop = new String[] { "1", "2" };
        /// <summary>
        /// One LED label per TCP channel; slot n-1 belongs to channel n. Every slot stays null
        /// until frmNetXPro_Load fills it.
        /// </summary>
        Label[] mLedTcpConnect = new Label[8];
		/// <summary>
		/// Numeric baud rates indexed by the baud byte that ComSettingFormat reads; index 3 gives
		/// 9600, and index 10 or higher is out of range.
		/// </summary>
		int[] mRateValue = new int[] { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200, 187500, 500000 };


		public frmNetXPro()
		{
			// Each entry is {name, type tag, byte offset, extra}. The name is the same as the
			// field's control (cfg_DeviceDesc here), and the offset is the field's position in the
			// settings block.
			mSettingAttrs.Add(new String[] { "cfg_DeviceDesc", "string32", "20" , "" } );
            // The main IP, mask and gateway sit at offsets 0, 4 and 8, four bytes apart, one per
            // address.
            mSettingAttrs.Add(new String[] { "cfg_IP", "ip", "0", "" });
            mSettingAttrs.Add(new String[] { "cfg_Mask", "ip", "4", "" });
            mSettingAttrs.Add(new String[] { "cfg_Gate", "ip", "8", "" });
			
			// Four MAC entries spaced 6 bytes apart (148, 154, 160, 166), one 6-byte hex value
			// each. Their extra string is " " where most entries have "".
			mSettingAttrs.Add(new String[] { "cfg_MAC1", "hex6", "148", " " });
			mSettingAttrs.Add(new String[] { "cfg_MAC2", "hex6", "154", " " });
			mSettingAttrs.Add(new String[] { "cfg_MAC3", "hex6", "160", " " });
			mSettingAttrs.Add(new String[] { "cfg_MAC4", "hex6", "166", " " });

            // EtherNet/IP entries. Vendor id (216) is listed before product code (212), so the
            // order of entries does not follow the order of offsets.
            mSettingAttrs.Add(new String[] { "cfg_EthernetIP_VendorId", "hex2", "216", "" });
            mSettingAttrs.Add(new String[] { "cfg_EthernetIP_ProductCode", "hex2", "212", "" });
            mSettingAttrs.Add(new String[] { "cfg_EthernetIP_IP", "ip", "200", "" });
            mSettingAttrs.Add(new String[] { "cfg_EthernetIP_Mask", "ip", "204", "" });
            mSettingAttrs.Add(new String[] { "cfg_EthernetIP_Gate", "ip", "208", "" });

            mSettingAttrs.Add(new String[] { "cfg_Profinet_VendorId", "hex2", "224", "" });
            mSettingAttrs.Add(new String[] { "cfg_Profinet_DeviceId", "hex2", "220", "" });

            // The protocol choice is a single byte at offset 14.
            mSettingAttrs.Add(new String[] { "cfg_Protol", "Byte", "14", "" });
			// Each serial port takes four consecutive bytes in the order baud index, data length,
			// parity, stop bits: X1 at 84–87 and X2 at 88–91. ComSettingFormat decodes the same
			// four-field order.
			mSettingAttrs.Add(new String[] { "cfg_X1baud_rate", "Byte", "84", "" });
			mSettingAttrs.Add(new String[] { "cfg_X1data_len", "Byte", "85", "" });
			mSettingAttrs.Add(new String[] { "cfg_X1parity", "Byte", "86", "" });
			mSettingAttrs.Add(new String[] { "cfg_X1stop_bit", "Byte", "87", "" });
			mSettingAttrs.Add(new String[] { "cfg_X2baud_rate", "Byte", "88", "" });
			mSettingAttrs.Add(new String[] { "cfg_X2data_len", "Byte", "89", "" });
			mSettingAttrs.Add(new String[] { "cfg_X2parity", "Byte", "90", "" });
			mSettingAttrs.Add(new String[] { "cfg_X2stop_bit", "Byte", "91", "" });
			// The X1 and X2 timeout option bytes sit at 96 and 97, next to the data enable byte at
			// 98.
			mSettingAttrs.Add(new String[] { "cfg_X1_opt_timeout", "Byte", "96", "" });
			mSettingAttrs.Add(new String[] { "cfg_X2_opt_timeout", "Byte", "97", "" });
            mSettingAttrs.Add(new String[] { "cfg_dataX_enable", "Byte", "98", "" });

            // EtherCAT ids are 4-byte hex values at 228, 232 and 236. The two UInt16 sizes follow
            // at 240 and 242, two bytes apart.
            mSettingAttrs.Add(new String[] { "cfg_EtherCAT_VendorId", "hex4", "236", "" });
            mSettingAttrs.Add(new String[] { "cfg_EtherCAT_ProductId", "hex4", "228", "" });
            mSettingAttrs.Add(new String[] { "cfg_EtherCAT_RevisionNo", "hex4", "232", "" });
            mSettingAttrs.Add(new String[] { "cfg_EtherCAT_Output", "UInt16", "240", "" });
            mSettingAttrs.Add(new String[] { "cfg_EtherCAT_Input", "UInt16", "242", "" });
            // CC-Link fields fill offsets 244 to 252 with mixed widths: hex2 at 244, hex4 at 246,
            // hex2 at 250 and a single byte at 252.
            mSettingAttrs.Add(new String[] { "cfg_Cclink_VendorId", "hex2", "244", "" });
            mSettingAttrs.Add(new String[] { "cfg_Cclink_PID", "hex4", "246", "" });
            mSettingAttrs.Add(new String[] { "cfg_Cclink_RNo", "hex2", "250", "" });
            mSettingAttrs.Add(new String[] { "cfg_Cclink_NumStn", "Byte", "252", "" });

            // Eight TCP channel addresses are four bytes apart, so channel n's IP sits at 100 +
            // 4·(n−1): channel 3 is at 108 and channel 8 at 128.
            mSettingAttrs.Add(new String[] { "cfg_tcp_ip_1", "ip", "100", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_ip_2", "ip", "104", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_ip_3", "ip", "108", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_ip_4", "ip", "112", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_ip_5", "ip", "116", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_ip_6", "ip", "120", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_ip_7", "ip", "124", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_ip_8", "ip", "128", "" });
			// Eight UInt16 ports follow right after the addresses, two bytes apart, at 132 +
			// 2·(n−1); channel 3's port is at 136 and channel 8's at 146.
			mSettingAttrs.Add(new String[] { "cfg_tcp_port_1", "UInt16", "132", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_port_2", "UInt16", "134", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_port_3", "UInt16", "136", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_port_4", "UInt16", "138", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_port_5", "UInt16", "140", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_port_6", "UInt16", "142", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_port_7", "UInt16", "144", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_port_8", "UInt16", "146", "" });

			// Per-channel intervals sit at 256 + 2·(n−1) (256–270) and timeouts at 272 + 2·(n−1)
			// (272–286). The X1 and X2 interval/timeout pairs continue this run at 288–294.
			mSettingAttrs.Add(new String[] { "cfg_tcp_interval_1", "UInt16", "256", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_interval_2", "UInt16", "258", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_interval_3", "UInt16", "260", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_interval_4", "UInt16", "262", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_interval_5", "UInt16", "264", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_interval_6", "UInt16", "266", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_interval_7", "UInt16", "268", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_interval_8", "UInt16", "270", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_timeout_1", "UInt16", "272", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_timeout_2", "UInt16", "274", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_timeout_3", "UInt16", "276", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_timeout_4", "UInt16", "278", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_timeout_5", "UInt16", "280", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_timeout_6", "UInt16", "282", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_timeout_7", "UInt16", "284", "" });
			mSettingAttrs.Add(new String[] { "cfg_tcp_timeout_8", "UInt16", "286", "" });
			mSettingAttrs.Add(new String[] { "cfg_X1_interval", "UInt16", "288", "" });
			mSettingAttrs.Add(new String[] { "cfg_X1_timeout", "UInt16", "290", "" });
			mSettingAttrs.Add(new String[] { "cfg_X2_interval", "UInt16", "292", "" });
			mSettingAttrs.Add(new String[] { "cfg_X2_timeout", "UInt16", "294", "" });

            // Single byte at 296 after the last serial timeout at 294; it is edited through the
            // cfg_pn_offset_enable combo box.
            mSettingAttrs.Add(new String[] { "cfg_pn_offset_enable", "Byte", "296", "" });
			

			// Diagnostics entries use offsets within the diagnostics block, not the settings
			// block. For "enum" entries the fourth string lists one label per value, separated by
			// "|", in value order starting from 0.
			mDiacrisisAttrs.Add(new String[] { "dia_core_status", "enum", "120", "未激活|激活" });
            mDiacrisisAttrs.Add(new String[] { "dia_pn_status", "enum", "121", "未连接|已连接" });
			// The four protocol labels map values 0 to 3 in the order listed.
			mDiacrisisAttrs.Add(new String[] { "dia_pn_protol", "enum", "122", "EthernetIP|Profinet|EtherCAT|CclinkIEB" });
            mDiacrisisAttrs.Add(new String[] { "dia_pn_read_status", "enum", "123", "未读取|读正常|读错误" });
            mDiacrisisAttrs.Add(new String[] { "dia_pn_write_status", "enum", "124", "未写入|写正常|写错误" });

			// Stack version is a 4-byte hex value at 128. The serial counters are UInt32 values
			// four bytes apart: X1 request/response/error at 44/48/52 and X2 at 56/60/64.
			mDiacrisisAttrs.Add(new String[] { "dia_stack_ver", "hex4", "128", "" });
			mDiacrisisAttrs.Add(new String[] { "dia_x1_request", "UInt32", "44", "" });
			mDiacrisisAttrs.Add(new String[] { "dia_x1_response", "UInt32", "48", "" });
			mDiacrisisAttrs.Add(new String[] { "dia_x1_error", "UInt32", "52", "" });
			mDiacrisisAttrs.Add(new String[] { "dia_x2_request", "UInt32", "56", "" });
			mDiacrisisAttrs.Add(new String[] { "dia_x2_response", "UInt32", "60", "" });
			mDiacrisisAttrs.Add(new String[] { "dia_x2_error", "UInt32", "64", "" });
			// Client and server counts are single bytes at 93 and 94.
			mDiacrisisAttrs.Add(new String[] { "dia_clientcount", "Byte", "93", "" });
			mDiacrisisAttrs.Add(new String[] { "dia_servercount", "Byte", "94", "" });
			// Each TCP channel takes a 12-byte record of three UInt32 counters. For channel i+1,
			// request is at 200+12i, response at 204+12i and error at 208+12i. For i=0 that gives
			// 200/204/208; for i=7 it gives 284/288/292.
			for (int i = 0; i < 8; i++)
			{
				mDiacrisisAttrs.Add(new String[] { "dia_tcp" + (i + 1).ToString() + "_request", "UInt32", (200 + i * 12).ToString(), "" });
				mDiacrisisAttrs.Add(new String[] { "dia_tcp" + (i + 1).ToString() + "_response", "UInt32", (204 + i * 12).ToString(), "" });
				mDiacrisisAttrs.Add(new String[] { "dia_tcp" + (i + 1).ToString() + "_error", "UInt32", (208 + i * 12).ToString(), "" });
			}			
						
			// Hooks the write-complete callback to WriteConfigComplete_Handle before the controls
			// are built.
			WriteConfigComplete = new WriteConfigEvent(WriteConfigComplete_Handle);
			
			InitializeComponent();
		}

		/// <summary>
		/// Target of the WriteConfigComplete delegate; its body takes no action.
		/// </summary>
		void WriteConfigComplete_Handle()
		{
		}

		





		/// <summary>
		/// Runs after InitializeComponent has created the controls, so the ledTcp labels exist when
		/// they are copied into mLedTcpConnect.
		/// </summary>
		private void frmNetXPro_Load(object sender, EventArgs e)
		{
			mHeader = this.Text;
			mTitle = mIPAddress;
			this.Text = mHeader + " - " + mTitle;
			// Starts timer1 with a 100 ms period; its Tick handler is wired outside this code.
			timer1.Interval = 100;
			timer1.Enabled = true;

            // Selects the second entry of comboBox1; this throws if the combo box has fewer than
            // two items.
            comboBox1.SelectedIndex = 1;

            // Takes tabPage3 out of the tab control so it is not shown; the page object and its
            // controls still exist as fields.
            tabControl1.TabPages.Remove(tabPage3);

			// Fills the LED array so that channel n uses index n−1; code that indexes
			// mLedTcpConnect gets null if it runs before this event.
			mLedTcpConnect[0] = ledTcp1;
			mLedTcpConnect[1] = ledTcp2;
			mLedTcpConnect[2] = ledTcp3;
			mLedTcpConnect[3] = ledTcp4;
			mLedTcpConnect[4] = ledTcp5;
			mLedTcpConnect[5] = ledTcp6;
			mLedTcpConnect[6] = ledTcp7;
			mLedTcpConnect[7] = ledTcp8;
        }

		/// <summary>
		/// Reads mDiacrisisInfo at offset to offset+3, in the order baud index, data length,
		/// parity, stop bits, and joins the four parts with commas. If the baud index is not below
		/// mRateValue.Length it returns an empty string. For example, bytes {3,1,0,0} give
		/// "9600,8,n,1".
		/// </summary>
		String ComSettingFormat(Byte[] data, int offset)
		{
			String rez = "";
			// Guards the mRateValue lookup; a baud byte of 10 or higher skips all decoding and
			// leaves rez empty.
			if (mDiacrisisInfo[offset] < mRateValue.Length)
			{			
			rez = mRateValue[mDiacrisisInfo[offset]].ToString();
			rez += ",";
			// Data length byte: 0 gives "7" and 1 gives "8". Any other value adds nothing, so
			// bytes {3,5,0,0} give "9600,,n,1".
			if (mDiacrisisInfo[offset+1] == 0) 
			{
				rez += "7";
			}
			else if (mDiacrisisInfo[offset+1] == 1)
			{
				rez += "8";
			}
			rez += ",";
			// Parity byte: 0 gives "n", 1 gives "o", 2 gives "e", and other values leave the field
			// empty.
			if (mDiacrisisInfo[offset+2] == 0)
			{
				rez += "n";
			}
			else if (mDiacrisisInfo[offset+2] == 1)
			{
				rez += "o";
			}
			else if (mDiacrisisInfo[offset+2] == 2)
			{
				rez += "e";
			}
			rez += ",";
			// Stop byte: 0 gives "1", 1 gives "2", and other values leave the field empty.
			if (mDiacrisisInfo[offset+3] == 0)
			{
				rez += "1";
			}
			else if (mDiacrisisInfo[offset+3] == 1)
			{
				rez += "2";
			}
			}					
			
			return rez;
		}

		/// <summary>
		/// Designer-managed container for components; it starts as null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label labelMac;
		private System.Windows.Forms.Label labelGate;
		private System.Windows.Forms.Label labelMark;
		private System.Windows.Forms.Label labelIP;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.Label labelSN;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button button21;
		private System.Windows.Forms.Button button20;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		/// <summary>
		/// The cfg_ text boxes share their names with mSettingAttrs entries, which is how each
		/// entry is matched to its control.
		/// </summary>
		private System.Windows.Forms.TextBox cfg_Gate;
		private System.Windows.Forms.TextBox cfg_Mask;
		private System.Windows.Forms.TextBox cfg_IP;
		private System.Windows.Forms.TextBox cfg_DeviceDesc;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label99;
		private System.Windows.Forms.Label label100;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Label test_reconnectcount;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.Label test_timeoutcount;
		private System.Windows.Forms.Label test_name;
		private System.Windows.Forms.Label test_cutoff;
		private System.Windows.Forms.Label test_recvokcount;
		private System.Windows.Forms.Label test_recvcount;
		private System.Windows.Forms.Label test_sendcount;
		private System.Windows.Forms.Label label143;
		private System.Windows.Forms.Label label141;
		private System.Windows.Forms.Label label140;
		private System.Windows.Forms.Label label139;
		private System.Windows.Forms.Button button11;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox textBox7;
		private System.Windows.Forms.Label label138;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.Label label149;
		private System.Windows.Forms.Button button10;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label137;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label136;
		private System.Windows.Forms.Label label135;
		private System.Windows.Forms.Label label134;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		/// <summary>
		/// The dia_ labels share their names with mDiacrisisAttrs entries; dia_runtime,
		/// dia_x1_param and dia_x2_param have no entry in that list.
		/// </summary>
		private System.Windows.Forms.Label dia_runtime;
		private System.Windows.Forms.Label dia_stack_ver;
		private System.Windows.Forms.Label dia_x2_error;
		private System.Windows.Forms.Label dia_x2_response;
		private System.Windows.Forms.Label dia_x2_request;
		private System.Windows.Forms.Label dia_x2_param;
		private System.Windows.Forms.Label dia_x1_error;
		private System.Windows.Forms.Label dia_x1_response;
		private System.Windows.Forms.Label dia_x1_request;
		private System.Windows.Forms.Label dia_x1_param;
		private System.Windows.Forms.Label dia_pn_status;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Label dia_tcp1_request;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label dia_servercount;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label dia_clientcount;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.TextBox cfg_MAC4;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox cfg_MAC3;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox cfg_MAC2;
		private System.Windows.Forms.TextBox cfg_MAC1;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.TextBox cfg_EtherCAT_Input;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TextBox cfg_EtherCAT_Output;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox cfg_EtherCAT_RevisionNo;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.TextBox cfg_EtherCAT_ProductId;
		private System.Windows.Forms.TextBox cfg_EtherCAT_VendorId;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.TextBox cfg_EthernetIP_ProductCode;
		private System.Windows.Forms.TextBox cfg_EthernetIP_VendorId;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox cfg_Profinet_DeviceId;
		private System.Windows.Forms.TextBox cfg_Profinet_VendorId;
		private System.Windows.Forms.Label label111;
		private System.Windows.Forms.Label label112;
		private System.Windows.Forms.TextBox cfg_EthernetIP_Gate;
		private System.Windows.Forms.Label label113;
		private System.Windows.Forms.TextBox cfg_EthernetIP_Mask;
		private System.Windows.Forms.TextBox cfg_EthernetIP_IP;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.ListView listViewMap;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.Button button14;
		private System.Windows.Forms.Button button13;
		private System.Windows.Forms.Button button12;
		private System.Windows.Forms.GroupBox groupBox16;
		private System.Windows.Forms.GroupBox groupBoxTcpSet;
		private System.Windows.Forms.CheckBox checkBox8;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.TextBox cfg_tcp_port_8;
		private System.Windows.Forms.TextBox cfg_tcp_ip_8;
		private System.Windows.Forms.TextBox cfg_tcp_port_7;
		private System.Windows.Forms.TextBox cfg_tcp_ip_7;
		private System.Windows.Forms.TextBox cfg_tcp_port_6;
		private System.Windows.Forms.TextBox cfg_tcp_ip_6;
		private System.Windows.Forms.TextBox cfg_tcp_port_5;
		private System.Windows.Forms.TextBox cfg_tcp_ip_5;
		private System.Windows.Forms.TextBox cfg_tcp_port_4;
		private System.Windows.Forms.TextBox cfg_tcp_ip_4;
		private System.Windows.Forms.TextBox cfg_tcp_port_3;
		private System.Windows.Forms.TextBox cfg_tcp_ip_3;
		private System.Windows.Forms.TextBox cfg_tcp_port_2;
		private System.Windows.Forms.TextBox cfg_tcp_ip_2;
		private System.Windows.Forms.TextBox cfg_tcp_port_1;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.TextBox cfg_tcp_ip_1;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label47;
		/// <summary>
		/// Serial setting combo boxes whose names match the one-byte entries at offsets 84–91.
		/// </summary>
		private System.Windows.Forms.ComboBox cfg_X2stop_bit;
		private System.Windows.Forms.ComboBox cfg_X1baud_rate;
		private System.Windows.Forms.Label label110;
		private System.Windows.Forms.ComboBox cfg_X2parity;
		private System.Windows.Forms.Label label109;
		private System.Windows.Forms.ComboBox cfg_X1data_len;
		private System.Windows.Forms.ComboBox cfg_X2data_len;
		private System.Windows.Forms.Label label108;
		private System.Windows.Forms.ComboBox cfg_X1parity;
		private System.Windows.Forms.ComboBox cfg_X2baud_rate;
		private System.Windows.Forms.Label label107;
		private System.Windows.Forms.ComboBox cfg_X1stop_bit;
		private System.Windows.Forms.Label label49;
		/// <summary>
		/// Protocol combo box, paired with the one-byte cfg_Protol entry at offset 14.
		/// </summary>
		private System.Windows.Forms.ComboBox cfg_Protol;
		private System.Windows.Forms.Label dia_core_status;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Label dia_pn_protol;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label dia_pn_write_status;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label dia_pn_read_status;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.Button button15;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		/// <summary>
		/// The eight TCP LED labels; frmNetXPro_Load copies them into mLedTcpConnect in channel
		/// order.
		/// </summary>
		private System.Windows.Forms.Label ledTcp8;
		private System.Windows.Forms.Label ledTcp7;
		private System.Windows.Forms.Label ledTcp6;
		private System.Windows.Forms.Label ledTcp5;
		private System.Windows.Forms.Label ledTcp4;
		private System.Windows.Forms.Label ledTcp3;
		private System.Windows.Forms.Label ledTcp2;
		private System.Windows.Forms.Label ledTcp1;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox cfg_tcp_timeout_1;
		private System.Windows.Forms.TextBox cfg_tcp_interval_1;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.TextBox cfg_tcp_timeout_8;
		private System.Windows.Forms.TextBox cfg_tcp_interval_8;
		private System.Windows.Forms.TextBox cfg_tcp_timeout_7;
		private System.Windows.Forms.TextBox cfg_tcp_interval_7;
		private System.Windows.Forms.TextBox cfg_tcp_timeout_6;
		private System.Windows.Forms.TextBox cfg_tcp_interval_6;
		private System.Windows.Forms.TextBox cfg_tcp_timeout_5;
		private System.Windows.Forms.TextBox cfg_tcp_interval_5;
		private System.Windows.Forms.TextBox cfg_tcp_timeout_4;
		private System.Windows.Forms.TextBox cfg_tcp_interval_4;
		private System.Windows.Forms.TextBox cfg_tcp_timeout_3;
		private System.Windows.Forms.TextBox cfg_tcp_interval_3;
		private System.Windows.Forms.TextBox cfg_tcp_timeout_2;
		private System.Windows.Forms.TextBox cfg_tcp_interval_2;
		private System.Windows.Forms.TextBox cfg_X2_timeout;
		private System.Windows.Forms.TextBox cfg_X2_interval;
		private System.Windows.Forms.TextBox cfg_X1_timeout;
		private System.Windows.Forms.TextBox cfg_X1_interval;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label63;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label dia_tcp8_error;
		private System.Windows.Forms.Label dia_tcp7_error;
		private System.Windows.Forms.Label dia_tcp6_error;
		private System.Windows.Forms.Label dia_tcp5_error;
		private System.Windows.Forms.Label dia_tcp4_error;
		private System.Windows.Forms.Label dia_tcp3_error;
		private System.Windows.Forms.Label dia_tcp2_error;
		private System.Windows.Forms.Label dia_tcp1_error;
		private System.Windows.Forms.Label dia_tcp8_response;
		private System.Windows.Forms.Label dia_tcp7_response;
		private System.Windows.Forms.Label dia_tcp6_response;
		private System.Windows.Forms.Label dia_tcp5_response;
		private System.Windows.Forms.Label dia_tcp4_response;
		private System.Windows.Forms.Label dia_tcp3_response;
		private System.Windows.Forms.Label dia_tcp2_response;
		private System.Windows.Forms.Label dia_tcp1_response;
		private System.Windows.Forms.Label dia_tcp8_request;
		private System.Windows.Forms.Label dia_tcp7_request;
		private System.Windows.Forms.Label dia_tcp6_request;
		private System.Windows.Forms.Label dia_tcp5_request;
		private System.Windows.Forms.Label dia_tcp4_request;
		private System.Windows.Forms.Label dia_tcp3_request;
		private System.Windows.Forms.Label dia_tcp2_request;
		/// <summary>
		/// Check boxes paired with the timeout option bytes at 96 (X1) and 97 (X2).
		/// </summary>
		private System.Windows.Forms.CheckBox cfg_X2_opt_timeout;
		private System.Windows.Forms.CheckBox cfg_X1_opt_timeout;
		private System.Windows.Forms.Label label64;
		/// <summary>
		/// Combo box paired with the one-byte cfg_pn_offset_enable entry at offset 296.
		/// </summary>
		private System.Windows.Forms.ComboBox cfg_pn_offset_enable;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.TextBox cfg_Cclink_PID;
		private System.Windows.Forms.TextBox cfg_Cclink_VendorId;
		private System.Windows.Forms.Label label222;
		private System.Windows.Forms.TextBox cfg_Cclink_NumStn;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.TextBox cfg_Cclink_RNo;
		/// <summary>
		/// Combo box paired with the one-byte cfg_dataX_enable entry at offset 98.
		/// </summary>
		private System.Windows.Forms.ComboBox cfg_dataX_enable;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.GroupBox groupBox18;
	}
}
