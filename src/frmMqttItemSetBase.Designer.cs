namespace PriveLix
{
    partial class frmMqttItemSetBase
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
            this.labelTag = new System.Windows.Forms.Label();
            this.textTag = new System.Windows.Forms.TextBox();
            this.labelStnId = new System.Windows.Forms.Label();
            this.textStnId = new System.Windows.Forms.TextBox();
            this.labelReg = new System.Windows.Forms.Label();
            this.comboReg = new System.Windows.Forms.ComboBox();
            this.labelAddr = new System.Windows.Forms.Label();
            this.textAddr = new System.Windows.Forms.TextBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.comboDataType = new System.Windows.Forms.ComboBox();
            this.labelBit = new System.Windows.Forms.Label();
            this.textBit = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTag
            // 
            this.labelTag.AutoSize = true;
            this.labelTag.Location = new System.Drawing.Point(16, 19);
            this.labelTag.Name = "labelTag";
            this.labelTag.Size = new System.Drawing.Size(59, 12);
            this.labelTag.TabIndex = 0;
            this.labelTag.Text = "标签(tag)";
            // 
            // textTag
            // 
            this.textTag.Location = new System.Drawing.Point(100, 15);
            this.textTag.Name = "textTag";
            this.textTag.Size = new System.Drawing.Size(160, 21);
            this.textTag.TabIndex = 1;
            // 
            // labelStnId
            // 
            this.labelStnId.AutoSize = true;
            this.labelStnId.Location = new System.Drawing.Point(16, 46);
            this.labelStnId.Name = "labelStnId";
            this.labelStnId.Size = new System.Drawing.Size(29, 12);
            this.labelStnId.TabIndex = 2;
            this.labelStnId.Text = "站号";
            // 
            // textStnId
            // 
            this.textStnId.Location = new System.Drawing.Point(100, 42);
            this.textStnId.Name = "textStnId";
            this.textStnId.Size = new System.Drawing.Size(160, 21);
            this.textStnId.TabIndex = 3;
            // 
            // labelReg
            // 
            this.labelReg.AutoSize = true;
            this.labelReg.Location = new System.Drawing.Point(16, 73);
            this.labelReg.Name = "labelReg";
            this.labelReg.Size = new System.Drawing.Size(41, 12);
            this.labelReg.TabIndex = 4;
            this.labelReg.Text = "寄存器";
            // 
            // comboReg
            // 
            this.comboReg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboReg.FormattingEnabled = true;
            this.comboReg.Location = new System.Drawing.Point(100, 69);
            this.comboReg.Name = "comboReg";
            this.comboReg.Size = new System.Drawing.Size(160, 20);
            this.comboReg.TabIndex = 5;
            this.comboReg.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
            // 
            // labelAddr
            // 
            this.labelAddr.AutoSize = true;
            this.labelAddr.Location = new System.Drawing.Point(16, 100);
            this.labelAddr.Name = "labelAddr";
            this.labelAddr.Size = new System.Drawing.Size(29, 12);
            this.labelAddr.TabIndex = 8;
            this.labelAddr.Text = "地址";
            // 
            // textAddr
            // 
            this.textAddr.Location = new System.Drawing.Point(100, 96);
            this.textAddr.Name = "textAddr";
            this.textAddr.Size = new System.Drawing.Size(160, 21);
            this.textAddr.TabIndex = 9;
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(16, 127);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(53, 12);
            this.labelDataType.TabIndex = 10;
            this.labelDataType.Text = "数据类型";
            // 
            // comboDataType
            // 
            this.comboDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDataType.FormattingEnabled = true;
            this.comboDataType.Items.AddRange(new object[] {
            "Bit",
            "Byte",
            "Int16",
            "UInt16",
            "Int32",
            "UInt32",
            "FT32",
            "Double"});
            this.comboDataType.Location = new System.Drawing.Point(100, 123);
            this.comboDataType.Name = "comboDataType";
            this.comboDataType.Size = new System.Drawing.Size(160, 20);
            this.comboDataType.TabIndex = 11;
            this.comboDataType.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
            // 
            // labelBit
            // 
            this.labelBit.AutoSize = true;
            this.labelBit.Location = new System.Drawing.Point(16, 154);
            this.labelBit.Name = "labelBit";
            this.labelBit.Size = new System.Drawing.Size(47, 12);
            this.labelBit.TabIndex = 12;
            this.labelBit.Text = "位(bit)";
            // 
            // textBit
            // 
            this.textBit.Location = new System.Drawing.Point(100, 150);
            this.textBit.Name = "textBit";
            this.textBit.Size = new System.Drawing.Size(160, 21);
            this.textBit.TabIndex = 13;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(104, 187);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 20;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(185, 187);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 21;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // frmMqttItemSetBase
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(280, 225);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBit);
            this.Controls.Add(this.labelBit);
            this.Controls.Add(this.comboDataType);
            this.Controls.Add(this.labelDataType);
            this.Controls.Add(this.textAddr);
            this.Controls.Add(this.labelAddr);
            this.Controls.Add(this.comboReg);
            this.Controls.Add(this.labelReg);
            this.Controls.Add(this.textStnId);
            this.Controls.Add(this.labelStnId);
            this.Controls.Add(this.textTag);
            this.Controls.Add(this.labelTag);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMqttItemSetBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MQTT点设置";
            this.Load += new System.EventHandler(this.frmMqttItemSetBase_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label labelTag;
        protected System.Windows.Forms.TextBox textTag;
        protected System.Windows.Forms.Label labelStnId;
        protected System.Windows.Forms.TextBox textStnId;
        protected System.Windows.Forms.Label labelReg;
        protected System.Windows.Forms.ComboBox comboReg;
        protected System.Windows.Forms.Label labelAddr;
        protected System.Windows.Forms.TextBox textAddr;
        protected System.Windows.Forms.Label labelDataType;
        protected System.Windows.Forms.ComboBox comboDataType;
        protected System.Windows.Forms.Label labelBit;
        protected System.Windows.Forms.TextBox textBit;
        protected System.Windows.Forms.Button buttonOK;
        protected System.Windows.Forms.Button buttonCancel;
    }
}
