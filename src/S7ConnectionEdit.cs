using System;
using System.Windows.Forms;

namespace PriveLix
{
    /// <summary>
    /// 客户机连接编辑。创建：mS7 与 mModbus 都给出，用户选择 S7 或 Modbus-TCP，结果在 mConnectType（0 S7 / 1 Modbus）；
    /// 编辑：只给出其中一个，直接修改它
    /// </summary>
    public class S7ConnectionEdit : Form
    {
        public S7TcpConnection mS7;
        public ModbusClientConnection mModbus;
        public int mConnectType;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ConnectType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox IP_ADDR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox PORT;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TIMEOUT;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox INTERVAL;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox NET_SEL;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox LOCAL_TSAP;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox REMOTE_TSAP;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public S7ConnectionEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index 0 maps to mS7 and anything else to mModbus. In edit mode the combo is locked to
        /// the object given, so this only returns the one that exists.
        /// </summary>
        private ClientConnection SelectedConnection()
        {
            return (ConnectType.SelectedIndex == 0) ? (ClientConnection)mS7 : mModbus;
        }

        /// <summary>"a.b.c.d" 形式的 count 个字节（IP 为十进制，TSAP 为十六进制）</summary>
        private static byte[] ParseBytes(string text, int count, int fromBase)
        {
            string[] parts = text.Trim().Split('.');
            if (parts.Length != count)
            {
                throw new FormatException();
            }
            byte[] result = new byte[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = Convert.ToByte(parts[i].Trim(), fromBase);
            }
            return result;
        }

        private static string TsapToString(byte[] tsap)
        {
            // Needs at least two bytes. {0x10,0x02} becomes "10.02", which ParseBytes(..., 2, 16)
            // reads back.
            return string.Format("{0:X2}.{1:X2}", tsap[0], tsap[1]);
        }

        private void S7ConnectionEdit_Load(object sender, EventArgs e)
        {
            if (mS7 == null && mModbus == null)
            {
                Close();
                return;
            }
            if (mS7 == null || mModbus == null)   //编辑：类型由给出的对象决定
            {
                mConnectType = (mS7 != null) ? 0 : 1;
                ConnectType.Enabled = false;
            }
            // Setting the index raises SelectedIndexChanged, which fills PORT and enables the TSAP
            // group, so this must come before the fields are loaded.
            ConnectType.SelectedIndex = mConnectType;   //端口由 ConnectType_SelectedIndexChanged 显示
            ClientConnection con = SelectedConnection();
            IP_ADDR.Text = string.Join(".", con.IP);
            TIMEOUT.Text = con.Timeout.ToString();
            INTERVAL.Text = con.Interval.ToString();
            NET_SEL.Text = con.NetSel.ToString();
            // TSAPs are filled whenever an S7 object exists, so switching back to S7 while
            // creating still shows them.
            if (mS7 != null)
            {
                LOCAL_TSAP.Text = TsapToString(mS7.LocalTSAP);
                REMOTE_TSAP.Text = TsapToString(mS7.RemoteTSAP);
            }
        }

        //创建时切换类型：端口换成该类型的默认值，TSAP 只用于 S7
        private void ConnectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            PORT.Text = SelectedConnection().Port.ToString();
            groupBox2.Enabled = (ConnectType.SelectedIndex == 0);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            byte[] ip;
            ushort port;
            byte timeout;
            ushort interval;
            byte netSel;
            byte[] localTsap = null;
            byte[] remoteTsap = null;
            // Every field is parsed before anything is written, so a bad entry leaves the
            // connection untouched.
            try
            {
                ip = ParseBytes(IP_ADDR.Text, 4, 10);
                // ToUInt16 accepts zero, so it is rejected here, leaving 1..65535.
                port = Convert.ToUInt16(PORT.Text);
                if (port == 0)
                {
                    throw new FormatException("端口错误");
                }
                timeout = Convert.ToByte(TIMEOUT.Text);
                interval = Convert.ToUInt16(INTERVAL.Text);
                netSel = Convert.ToByte(NET_SEL.Text);
                // For Modbus the TSAPs stay null and are never copied.
                if (ConnectType.SelectedIndex == 0)
                {
                    localTsap = ParseBytes(LOCAL_TSAP.Text, 2, 16);
                    remoteTsap = ParseBytes(REMOTE_TSAP.Text, 2, 16);
                }
            }
            catch
            {
                MessageBox.Show("输入参数错误");
                return;
            }
            // Tells the caller which of the two objects was filled when creating.
            mConnectType = ConnectType.SelectedIndex;
            ClientConnection con = SelectedConnection();
            // Copies into the existing arrays instead of replacing them, so con.IP must hold at
            // least 4 bytes.
            Array.Copy(ip, con.IP, 4);
            con.Port = port;
            con.Timeout = timeout;
            con.Interval = interval;
            con.NetSel = netSel;
            if (mConnectType == 0)
            {
                Array.Copy(localTsap, mS7.LocalTSAP, 2);
                Array.Copy(remoteTsap, mS7.RemoteTSAP, 2);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.ConnectType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.IP_ADDR = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PORT = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TIMEOUT = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.INTERVAL = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.NET_SEL = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.LOCAL_TSAP = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.REMOTE_TSAP = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "类型";
            // 
            // ConnectType
            // 
            this.ConnectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConnectType.FormattingEnabled = true;
            this.ConnectType.Items.AddRange(new object[] {
            "S7",
            "Modbus-TCP"});
            this.ConnectType.Location = new System.Drawing.Point(90, 13);
            this.ConnectType.Name = "ConnectType";
            this.ConnectType.Size = new System.Drawing.Size(170, 20);
            this.ConnectType.TabIndex = 1;
            this.ConnectType.SelectedIndexChanged += new System.EventHandler(this.ConnectType_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.IP_ADDR);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.PORT);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.TIMEOUT);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.INTERVAL);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.NET_SEL);
            this.groupBox1.Location = new System.Drawing.Point(12, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 158);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "连接参数";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "IP地址";
            // 
            // IP_ADDR
            // 
            this.IP_ADDR.Location = new System.Drawing.Point(78, 20);
            this.IP_ADDR.Name = "IP_ADDR";
            this.IP_ADDR.Size = new System.Drawing.Size(170, 21);
            this.IP_ADDR.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "端口";
            // 
            // PORT
            // 
            this.PORT.Location = new System.Drawing.Point(78, 47);
            this.PORT.Name = "PORT";
            this.PORT.Size = new System.Drawing.Size(170, 21);
            this.PORT.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "超时";
            // 
            // TIMEOUT
            // 
            this.TIMEOUT.Location = new System.Drawing.Point(78, 74);
            this.TIMEOUT.Name = "TIMEOUT";
            this.TIMEOUT.Size = new System.Drawing.Size(170, 21);
            this.TIMEOUT.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 105);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "通讯间隔";
            // 
            // INTERVAL
            // 
            this.INTERVAL.Location = new System.Drawing.Point(78, 101);
            this.INTERVAL.Name = "INTERVAL";
            this.INTERVAL.Size = new System.Drawing.Size(170, 21);
            this.INTERVAL.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "网口选择";
            // 
            // NET_SEL
            // 
            this.NET_SEL.Location = new System.Drawing.Point(78, 128);
            this.NET_SEL.Name = "NET_SEL";
            this.NET_SEL.Size = new System.Drawing.Size(170, 21);
            this.NET_SEL.TabIndex = 9;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.LOCAL_TSAP);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.REMOTE_TSAP);
            this.groupBox2.Location = new System.Drawing.Point(12, 206);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(260, 78);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "S7 TSAP(十六进制)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "本地TSAP";
            // 
            // LOCAL_TSAP
            // 
            this.LOCAL_TSAP.Location = new System.Drawing.Point(78, 20);
            this.LOCAL_TSAP.Name = "LOCAL_TSAP";
            this.LOCAL_TSAP.Size = new System.Drawing.Size(170, 21);
            this.LOCAL_TSAP.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "远程TSAP";
            // 
            // REMOTE_TSAP
            // 
            this.REMOTE_TSAP.Location = new System.Drawing.Point(78, 47);
            this.REMOTE_TSAP.Name = "REMOTE_TSAP";
            this.REMOTE_TSAP.Size = new System.Drawing.Size(170, 21);
            this.REMOTE_TSAP.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(116, 294);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(197, 294);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // S7ConnectionEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 329);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ConnectType);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "S7ConnectionEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户机";
            this.Load += new System.EventHandler(this.S7ConnectionEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
