namespace PriveLix
{
    partial class frmModbusMqttItemSet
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
            this.labelFmt = new System.Windows.Forms.Label();
            this.comboFmt = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // comboReg
            // 
            this.comboReg.Items.AddRange(new object[] {
            "01-Coils",
            "02-InputStatus",
            "03-HoldRegisters",
            "04-InputRegisters"});
            // 
            // labelFmt
            // 
            this.labelFmt.AutoSize = true;
            this.labelFmt.Location = new System.Drawing.Point(16, 181);
            this.labelFmt.Name = "labelFmt";
            this.labelFmt.Size = new System.Drawing.Size(53, 12);
            this.labelFmt.TabIndex = 14;
            this.labelFmt.Text = "字节顺序";
            // 
            // comboFmt
            // 
            this.comboFmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFmt.FormattingEnabled = true;
            this.comboFmt.Items.AddRange(new object[] {
            "CDAB",
            "ABCD",
            "BADC",
            "DCBA"});
            this.comboFmt.Location = new System.Drawing.Point(100, 177);
            this.comboFmt.Name = "comboFmt";
            this.comboFmt.Size = new System.Drawing.Size(160, 20);
            this.comboFmt.TabIndex = 15;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(104, 214);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(185, 214);
            // 
            // frmModbusMqttItemSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 252);
            this.Controls.Add(this.comboFmt);
            this.Controls.Add(this.labelFmt);
            this.Name = "frmModbusMqttItemSet";
            this.Text = "Modbus MQTT点设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFmt;
        private System.Windows.Forms.ComboBox comboFmt;
    }
}
