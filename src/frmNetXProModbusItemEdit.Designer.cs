namespace PriveLix
{
    partial class frmNetXProModbusItemEdit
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

		#region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSlaveId = new System.Windows.Forms.TextBox();
            this.comboInter = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboFunc = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboTrigger = new System.Windows.Forms.ComboBox();
            this.textBoxRegCount = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.comboHandle = new System.Windows.Forms.ComboBox();
            this.textReplaceValue = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "接口";
            // 
            // textBoxSlaveId
            // 
            this.textBoxSlaveId.Location = new System.Drawing.Point(77, 52);
            this.textBoxSlaveId.Name = "textBoxSlaveId";
            this.textBoxSlaveId.Size = new System.Drawing.Size(180, 21);
            this.textBoxSlaveId.TabIndex = 1;
            // 
            // comboInter
            // 
            this.comboInter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInter.FormattingEnabled = true;
            this.comboInter.Location = new System.Drawing.Point(77, 26);
            this.comboInter.Name = "comboInter";
            this.comboInter.Size = new System.Drawing.Size(180, 20);
            this.comboInter.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "站号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "功能码";
            // 
            // comboFunc
            // 
            this.comboFunc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFunc.FormattingEnabled = true;
            this.comboFunc.Items.AddRange(new object[] {
            "读线圈(FC1)",
            "读输入状态(FC2)",
            "读保持寄存器(FC3)",
            "读输入寄存器(FC4)",
            "写单线圈(FC5)",
            "写单保持寄存器(FC6)",
            "写多线圈(FC15)",
            "写多保持寄存器(FC16)"});
            this.comboFunc.Location = new System.Drawing.Point(77, 80);
            this.comboFunc.Name = "comboFunc";
            this.comboFunc.Size = new System.Drawing.Size(180, 20);
            this.comboFunc.TabIndex = 5;
            this.comboFunc.SelectedIndexChanged += new System.EventHandler(this.comboFunc_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "地址";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(77, 110);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(180, 21);
            this.textBoxAddress.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 142);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "寄存数";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 172);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "触发";
            // 
            // comboTrigger
            // 
            this.comboTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTrigger.FormattingEnabled = true;
            this.comboTrigger.Items.AddRange(new object[] {
            "周期",
            "值变化"});
            this.comboTrigger.Location = new System.Drawing.Point(77, 167);
            this.comboTrigger.Name = "comboTrigger";
            this.comboTrigger.Size = new System.Drawing.Size(180, 20);
            this.comboTrigger.TabIndex = 10;
            // 
            // textBoxRegCount
            // 
            this.textBoxRegCount.Location = new System.Drawing.Point(77, 138);
            this.textBoxRegCount.Name = "textBoxRegCount";
            this.textBoxRegCount.Size = new System.Drawing.Size(180, 21);
            this.textBoxRegCount.TabIndex = 11;
            this.textBoxRegCount.TextChanged += new System.EventHandler(this.textBoxRegCount_TextChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(182, 250);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 12;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 200);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "异常处理";
            // 
            // comboHandle
            // 
            this.comboHandle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHandle.FormattingEnabled = true;
            this.comboHandle.Items.AddRange(new object[] {
            "保持",
            "清零",
            "替换"});
            this.comboHandle.Location = new System.Drawing.Point(77, 196);
            this.comboHandle.Name = "comboHandle";
            this.comboHandle.Size = new System.Drawing.Size(180, 20);
            this.comboHandle.TabIndex = 14;
            this.comboHandle.SelectedIndexChanged += new System.EventHandler(this.comboHandle_SelectedIndexChanged);
            // 
            // textReplaceValue
            // 
            this.textReplaceValue.Location = new System.Drawing.Point(77, 223);
            this.textReplaceValue.Name = "textReplaceValue";
            this.textReplaceValue.Size = new System.Drawing.Size(180, 21);
            this.textReplaceValue.TabIndex = 16;
            this.textReplaceValue.TextChanged += new System.EventHandler(this.textReplaceValue_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 227);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "替换值";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(263, 227);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "16进制或0/1";
            // 
            // frmNetXProModbusItemEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 289);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textReplaceValue);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comboHandle);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBoxRegCount);
            this.Controls.Add(this.comboTrigger);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxAddress);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboFunc);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboInter);
            this.Controls.Add(this.textBoxSlaveId);
            this.Controls.Add(this.label1);
            this.Name = "frmNetXProModbusItemEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modbus项编辑";
            this.Load += new System.EventHandler(this.frmNetXProModbusItemEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxSlaveId;
        private System.Windows.Forms.ComboBox comboInter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboFunc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboTrigger;
        private System.Windows.Forms.TextBox textBoxRegCount;
        private System.Windows.Forms.Button button1;

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboHandle;
        private System.Windows.Forms.TextBox textReplaceValue;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
    }
}
