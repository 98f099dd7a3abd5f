using System;
using System.Windows.Forms;

namespace PriveLix
{
    /// <summary>
    /// S7从站映射编辑（网关作 Modbus 从站）：S7区域 DB/M/I/Q 与 Modbus 寄存器 FC01..FC04 的对应，
    /// 直接修改传入的 S7ModbusItem
    /// </summary>
    public class S7ModbusEditSlave : Form
    {
        private S7ModbusItem mS7Item;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox S7_REG;
        private System.Windows.Forms.TextBox S7_REGNUM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox S7_ADDR;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox Modbus_REG;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox Modbus_ADDR;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox Modbus_COUNT;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// The item is changed in place, and only after every field parses and, for a new item, the
        /// insert is confirmed.
        /// </summary>
        public S7ModbusEditSlave(S7ModbusItem item)
        {
            this.mS7Item = item;
            InitializeComponent();
        }

        private void S7ModbusEdit_Load(object sender, EventArgs e)
        {
            if (this.mS7Item == null)
            {
                this.Close();
                return;
            }
            S7AreaInput.Show(S7_REG, S7_REGNUM, S7_ADDR, mS7Item.S7Reg, mS7Item.S7RegNum, mS7Item.S7Addr);
            S7AreaInput.Select(Modbus_REG, mS7Item.ModbusReg);
            Modbus_ADDR.Text = mS7Item.ModbusStart.ToString();
            Modbus_COUNT.Text = mS7Item.ModbusCount.ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            byte s7reg;
            // Passed by ref, so it starts from the item's current region number.
            ushort s7regnum = mS7Item.S7RegNum;
            uint s7addr;
            ushort modbusStart;
            ushort modbusCount;
            ushort s7count;
            try
            {
                S7AreaInput.Read(S7_REG, S7_REGNUM, S7_ADDR, out s7reg, ref s7regnum, out s7addr);
                // The index selects from MODBUS_REG_BITS and is stored as ModbusReg, so a
                // selection is required.
                if (Modbus_REG.SelectedIndex < 0)
                {
                    throw new FormatException("寄存器错误");
                }
                modbusStart = Convert.ToUInt16(Modbus_ADDR.Text);
                modbusCount = Convert.ToUInt16(Modbus_COUNT.Text);
                // The sum is in int, so it cannot wrap. The last register must be at most 0xFFFF,
                // e.g. start 65530 allows a count of at most 6.
                if (modbusCount == 0 || modbusStart + modbusCount > 0x10000)
                {
                    throw new FormatException("数量错误");
                }
                //S7字节数：16位寄存器每个2字节，位寄存器每8个1字节
                if (S7ModbusItem.MODBUS_REG_BITS[Modbus_REG.SelectedIndex] == 16)
                {
                    // With checked, a count above 32767 throws, and the catch reports it as bad
                    // input. 100 registers give 200 bytes.
                    s7count = checked((ushort)(modbusCount * 2));
                }
                else
                {
                    // Rounds up to whole bytes: 1..8 bits give 1, 9 give 2, 17 give 3. The count
                    // is at least 1 here.
                    s7count = (ushort)((modbusCount - 1) / 8 + 1);
                }
            }
            catch
            {
                MessageBox.Show("输入参数错误");
                return;
            }
            // Answering No keeps the dialog open with nothing written.
            if (!mS7Item.IsEdit)
            {
                if (MessageBox.Show("确定要插入映射项", "确认信息", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }
            mS7Item.S7Reg = s7reg;
            mS7Item.S7RegNum = s7regnum;
            mS7Item.S7Addr = s7addr;
            mS7Item.S7Count = s7count;
            mS7Item.S7BitOffet = 0xFF;
            mS7Item.ModbusReg = (byte)Modbus_REG.SelectedIndex;
            mS7Item.ModbusStart = modbusStart;
            mS7Item.ModbusCount = modbusCount;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void S7_REG_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The region number applies only to DB, the first S7 area.
            S7_REGNUM.Enabled = (S7_REG.SelectedIndex == 0);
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.S7_REG = new System.Windows.Forms.ComboBox();
            this.S7_REGNUM = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.S7_ADDR = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Modbus_REG = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Modbus_ADDR = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Modbus_COUNT = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.S7_REG);
            this.groupBox2.Controls.Add(this.S7_REGNUM);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.S7_ADDR);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 112);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "S7";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "寄存器";
            // 
            // S7_REG
            // 
            this.S7_REG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.S7_REG.FormattingEnabled = true;
            this.S7_REG.Items.AddRange(new object[] {
            "DB",
            "M",
            "I",
            "Q"});
            this.S7_REG.Location = new System.Drawing.Point(80, 22);
            this.S7_REG.Name = "S7_REG";
            this.S7_REG.Size = new System.Drawing.Size(44, 20);
            this.S7_REG.TabIndex = 1;
            this.S7_REG.SelectedIndexChanged += new System.EventHandler(this.S7_REG_SelectedIndexChanged);
            // 
            // S7_REGNUM
            // 
            this.S7_REGNUM.Location = new System.Drawing.Point(130, 22);
            this.S7_REGNUM.Name = "S7_REGNUM";
            this.S7_REGNUM.Size = new System.Drawing.Size(64, 21);
            this.S7_REGNUM.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "起始地址";
            // 
            // S7_ADDR
            // 
            this.S7_ADDR.Location = new System.Drawing.Point(80, 48);
            this.S7_ADDR.Name = "S7_ADDR";
            this.S7_ADDR.Size = new System.Drawing.Size(114, 21);
            this.S7_ADDR.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.Modbus_REG);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.Modbus_ADDR);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.Modbus_COUNT);
            this.groupBox1.Location = new System.Drawing.Point(218, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 112);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Modbus";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "寄存器";
            // 
            // Modbus_REG
            // 
            this.Modbus_REG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Modbus_REG.FormattingEnabled = true;
            this.Modbus_REG.Items.AddRange(new object[] {
            "[01]Coil Status",
            "[02]DiscreteInput",
            "[03]HoldingRegister",
            "[04]InputRegister"});
            this.Modbus_REG.Location = new System.Drawing.Point(69, 22);
            this.Modbus_REG.Name = "Modbus_REG";
            this.Modbus_REG.Size = new System.Drawing.Size(155, 20);
            this.Modbus_REG.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "起始地址";
            // 
            // Modbus_ADDR
            // 
            this.Modbus_ADDR.Location = new System.Drawing.Point(69, 48);
            this.Modbus_ADDR.Name = "Modbus_ADDR";
            this.Modbus_ADDR.Size = new System.Drawing.Size(155, 21);
            this.Modbus_ADDR.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "数量";
            // 
            // Modbus_COUNT
            // 
            this.Modbus_COUNT.Location = new System.Drawing.Point(69, 74);
            this.Modbus_COUNT.Name = "Modbus_COUNT";
            this.Modbus_COUNT.Size = new System.Drawing.Size(155, 21);
            this.Modbus_COUNT.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(12, 152);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(173, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "（注:S7200 V寄存器选择 DB1）";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(286, 147);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(367, 147);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // S7ModbusEditSlave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 182);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label12);
            this.Name = "S7ModbusEditSlave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "S7&Modbus 映射";
            this.Load += new System.EventHandler(this.S7ModbusEdit_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
