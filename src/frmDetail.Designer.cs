namespace PriveLix
{
    partial class frmDetail
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetail));
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.OneByteJinzhi = new System.Windows.Forms.ComboBox();
            this.listView1 = new PriveLix.DoubleBufferListView();
            this.TwoByteJinzhi = new System.Windows.Forms.ComboBox();
            this.FourByteJinzhi = new System.Windows.Forms.ComboBox();
            this.EightByteJinzhi = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TwoBytesFmt = new System.Windows.Forms.ComboBox();
            this.FourBytesFmt = new System.Windows.Forms.ComboBox();
            this.EightBytesFmt = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_limit0 = new System.Windows.Forms.TextBox();
            this.txt_limit1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.cb_update_enable = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cb_getdata_coef = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 43;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "寄存器";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 144;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "1字节";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "2字节";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 111;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "4字节";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader9.Width = 211;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "8字节";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader10.Width = 297;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // OneByteJinzhi
            // 
            this.OneByteJinzhi.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.OneByteJinzhi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OneByteJinzhi.ForeColor = System.Drawing.Color.Purple;
            this.OneByteJinzhi.FormattingEnabled = true;
            this.OneByteJinzhi.Items.AddRange(new object[] {
            "二进制",
            "八进制",
            "十进制",
            "十六进制",
            "带符号"});
            this.OneByteJinzhi.Location = new System.Drawing.Point(45, 16);
            this.OneByteJinzhi.Name = "OneByteJinzhi";
            this.OneByteJinzhi.Size = new System.Drawing.Size(83, 20);
            this.OneByteJinzhi.TabIndex = 2;
            this.OneByteJinzhi.SelectedIndexChanged += new System.EventHandler(this.OneByteJinzhi_SelectedIndexChanged);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader9,
            this.columnHeader10});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(4, 71);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(857, 367);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // TwoByteJinzhi
            // 
            this.TwoByteJinzhi.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.TwoByteJinzhi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TwoByteJinzhi.ForeColor = System.Drawing.Color.Purple;
            this.TwoByteJinzhi.FormattingEnabled = true;
            this.TwoByteJinzhi.Items.AddRange(new object[] {
            "二进制",
            "八进制",
            "十进制",
            "十六进制",
            "带符号"});
            this.TwoByteJinzhi.Location = new System.Drawing.Point(178, 16);
            this.TwoByteJinzhi.Name = "TwoByteJinzhi";
            this.TwoByteJinzhi.Size = new System.Drawing.Size(81, 20);
            this.TwoByteJinzhi.TabIndex = 3;
            this.TwoByteJinzhi.SelectedIndexChanged += new System.EventHandler(this.TwoByteJinzhi_SelectedIndexChanged);
            // 
            // FourByteJinzhi
            // 
            this.FourByteJinzhi.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.FourByteJinzhi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FourByteJinzhi.ForeColor = System.Drawing.Color.Purple;
            this.FourByteJinzhi.FormattingEnabled = true;
            this.FourByteJinzhi.Items.AddRange(new object[] {
            "二进制",
            "八进制",
            "十进制",
            "十六进制",
            "带符号整型",
            "浮点型"});
            this.FourByteJinzhi.Location = new System.Drawing.Point(404, 16);
            this.FourByteJinzhi.Name = "FourByteJinzhi";
            this.FourByteJinzhi.Size = new System.Drawing.Size(84, 20);
            this.FourByteJinzhi.TabIndex = 4;
            this.FourByteJinzhi.SelectedIndexChanged += new System.EventHandler(this.FourByteJinzhi_SelectedIndexChanged);
            // 
            // EightByteJinzhi
            // 
            this.EightByteJinzhi.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.EightByteJinzhi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EightByteJinzhi.ForeColor = System.Drawing.Color.Purple;
            this.EightByteJinzhi.FormattingEnabled = true;
            this.EightByteJinzhi.Items.AddRange(new object[] {
            "二进制",
            "八进制",
            "十进制",
            "十六进制",
            "带符号",
            "浮点型"});
            this.EightByteJinzhi.Location = new System.Drawing.Point(632, 16);
            this.EightByteJinzhi.Name = "EightByteJinzhi";
            this.EightByteJinzhi.Size = new System.Drawing.Size(85, 20);
            this.EightByteJinzhi.TabIndex = 5;
            this.EightByteJinzhi.SelectedIndexChanged += new System.EventHandler(this.EightByteJinzhi_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "1字节";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(139, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "2字节";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(363, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "4字节";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(591, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "8字节";
            // 
            // TwoBytesFmt
            // 
            this.TwoBytesFmt.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.TwoBytesFmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TwoBytesFmt.ForeColor = System.Drawing.Color.Purple;
            this.TwoBytesFmt.FormattingEnabled = true;
            this.TwoBytesFmt.Items.AddRange(new object[] {
            "12",
            "21"});
            this.TwoBytesFmt.Location = new System.Drawing.Point(265, 16);
            this.TwoBytesFmt.Name = "TwoBytesFmt";
            this.TwoBytesFmt.Size = new System.Drawing.Size(81, 20);
            this.TwoBytesFmt.TabIndex = 10;
            this.TwoBytesFmt.SelectedIndexChanged += new System.EventHandler(this.TwoBytesFmt_SelectedIndexChanged);
            // 
            // FourBytesFmt
            // 
            this.FourBytesFmt.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.FourBytesFmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FourBytesFmt.ForeColor = System.Drawing.Color.Purple;
            this.FourBytesFmt.FormattingEnabled = true;
            this.FourBytesFmt.Items.AddRange(new object[] {
            "1234",
            "2143",
            "3412",
            "4321"});
            this.FourBytesFmt.Location = new System.Drawing.Point(494, 16);
            this.FourBytesFmt.Name = "FourBytesFmt";
            this.FourBytesFmt.Size = new System.Drawing.Size(81, 20);
            this.FourBytesFmt.TabIndex = 11;
            this.FourBytesFmt.SelectedIndexChanged += new System.EventHandler(this.FourBytesFmt_SelectedIndexChanged);
            // 
            // EightBytesFmt
            // 
            this.EightBytesFmt.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.EightBytesFmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EightBytesFmt.ForeColor = System.Drawing.Color.Purple;
            this.EightBytesFmt.FormattingEnabled = true;
            this.EightBytesFmt.Items.AddRange(new object[] {
            "12345678",
            "21436587",
            "78563412",
            "87654321"});
            this.EightBytesFmt.Location = new System.Drawing.Point(723, 16);
            this.EightBytesFmt.Name = "EightBytesFmt";
            this.EightBytesFmt.Size = new System.Drawing.Size(81, 20);
            this.EightBytesFmt.TabIndex = 12;
            this.EightBytesFmt.SelectedIndexChanged += new System.EventHandler(this.EightBytesFmt_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "数据查询";
            // 
            // txt_limit0
            // 
            this.txt_limit0.Location = new System.Drawing.Point(71, 42);
            this.txt_limit0.Name = "txt_limit0";
            this.txt_limit0.Size = new System.Drawing.Size(100, 21);
            this.txt_limit0.TabIndex = 14;
            this.txt_limit0.Text = "0";
            // 
            // txt_limit1
            // 
            this.txt_limit1.Location = new System.Drawing.Point(190, 42);
            this.txt_limit1.Name = "txt_limit1";
            this.txt_limit1.Size = new System.Drawing.Size(100, 21);
            this.txt_limit1.TabIndex = 15;
            this.txt_limit1.Text = "100";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(176, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "-";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(296, 41);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "应用";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cb_update_enable
            // 
            this.cb_update_enable.AutoSize = true;
            this.cb_update_enable.Location = new System.Drawing.Point(779, 49);
            this.cb_update_enable.Name = "cb_update_enable";
            this.cb_update_enable.Size = new System.Drawing.Size(72, 16);
            this.cb_update_enable.TabIndex = 18;
            this.cb_update_enable.Text = "更新数据";
            this.cb_update_enable.UseVisualStyleBackColor = true;
            this.cb_update_enable.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(411, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 20;
            this.label7.Text = "取数地址倍数";
            // 
            // cb_getdata_coef
            // 
            this.cb_getdata_coef.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_getdata_coef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_getdata_coef.ForeColor = System.Drawing.Color.Purple;
            this.cb_getdata_coef.FormattingEnabled = true;
            this.cb_getdata_coef.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8"});
            this.cb_getdata_coef.Location = new System.Drawing.Point(494, 44);
            this.cb_getdata_coef.Name = "cb_getdata_coef";
            this.cb_getdata_coef.Size = new System.Drawing.Size(81, 20);
            this.cb_getdata_coef.TabIndex = 21;
            this.cb_getdata_coef.SelectedIndexChanged += new System.EventHandler(this.cb_getdata_coef_SelectedIndexChanged);
            // 
            // frmDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 450);
            this.Controls.Add(this.cb_getdata_coef);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cb_update_enable);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_limit1);
            this.Controls.Add(this.txt_limit0);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.EightBytesFmt);
            this.Controls.Add(this.FourBytesFmt);
            this.Controls.Add(this.TwoBytesFmt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.EightByteJinzhi);
            this.Controls.Add(this.FourByteJinzhi);
            this.Controls.Add(this.TwoByteJinzhi);
            this.Controls.Add(this.OneByteJinzhi);
            this.Controls.Add(this.listView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "点位侦测 - 详细";
            this.Load += new System.EventHandler(this.frmDetail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
   
       
     #endregion
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox OneByteJinzhi;
        private DoubleBufferListView listView1;
        private System.Windows.Forms.ComboBox TwoByteJinzhi;
        private System.Windows.Forms.ComboBox FourByteJinzhi;
        private System.Windows.Forms.ComboBox EightByteJinzhi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox TwoBytesFmt;
        private System.Windows.Forms.ComboBox FourBytesFmt;
        private System.Windows.Forms.ComboBox EightBytesFmt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_limit0;
        private System.Windows.Forms.TextBox txt_limit1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox cb_update_enable;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cb_getdata_coef;
    }
}
