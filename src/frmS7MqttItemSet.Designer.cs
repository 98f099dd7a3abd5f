namespace PriveLix
{
    partial class frmS7MqttItemSet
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
            this.labelRegNum = new System.Windows.Forms.Label();
            this.textRegNum = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelReg
            // 
            this.labelReg.Text = "存储区";
            // 
            // comboReg
            // 
            this.comboReg.Items.AddRange(new object[] {
            "DB",
            "M",
            "I",
            "Q"});
            this.comboReg.Size = new System.Drawing.Size(64, 20);
            // 
            // labelRegNum
            // 
            this.labelRegNum.AutoSize = true;
            this.labelRegNum.Location = new System.Drawing.Point(172, 73);
            this.labelRegNum.Name = "labelRegNum";
            this.labelRegNum.Size = new System.Drawing.Size(41, 12);
            this.labelRegNum.TabIndex = 6;
            this.labelRegNum.Text = "DB块号";
            // 
            // textRegNum
            // 
            this.textRegNum.Location = new System.Drawing.Point(216, 69);
            this.textRegNum.Name = "textRegNum";
            this.textRegNum.Size = new System.Drawing.Size(44, 21);
            this.textRegNum.TabIndex = 7;
            // 
            // frmS7MqttItemSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 225);
            this.Controls.Add(this.textRegNum);
            this.Controls.Add(this.labelRegNum);
            this.Name = "frmS7MqttItemSet";
            this.Text = "S7 MQTT点设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelRegNum;
        private System.Windows.Forms.TextBox textRegNum;
    }
}
