namespace PriveLix
{
    partial class frmMelMqttItemSet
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
            this.labelAddrBase = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textAddr
            // 
            this.textAddr.Size = new System.Drawing.Size(100, 21);
            // 
            // labelAddrBase
            // 
            this.labelAddrBase.AutoSize = true;
            this.labelAddrBase.Location = new System.Drawing.Point(206, 100);
            this.labelAddrBase.Name = "labelAddrBase";
            this.labelAddrBase.Size = new System.Drawing.Size(41, 12);
            this.labelAddrBase.TabIndex = 16;
            this.labelAddrBase.Text = "十进制";
            // 
            // frmMelMqttItemSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 225);
            this.Controls.Add(this.labelAddrBase);
            this.Name = "frmMelMqttItemSet";
            this.Text = "三菱MQTT点设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAddrBase;
    }
}
