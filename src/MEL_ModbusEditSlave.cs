/*
 * A dialog that edits one mapping between a PLC register range and a Modbus register range, held
 * in the S7ModbusItem passed to the constructor. On load it fills the controls from the item and
 * shows the PLC address in the radix taken from RegBase. Text and selection handlers colour
 * invalid inputs red as the user types. The confirm button parses and cross-checks the inputs and
 * asks for confirmation. It then writes the values into mS7Item, calls CalcCount and closes with
 * DialogResult.OK; the close button returns Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriveLix
{
    public class MEL_ModbusEditSlave : Form
    {
        private Label label1;
        private Label label2;
        private ComboBox S7_REG;
        private TextBox S7_ADDR;
        private TextBox Modbus_ADDR;
        private ComboBox Modbus_REG;
        private GroupBox groupBox1;
        private TextBox Modbus_COUNT;
        private Label label7;
        private Label label6;
        private Label label4;
        private S7ModbusItem mS7Item;
        private GroupBox groupBox2;
        private Button button1;
        private Button button2;
        private Label AddrBase;
        private IContainer components;

        /// <summary>
        /// Stores item before building the controls. The Load handler reads it, and a null item
        /// makes the form close as soon as it loads.
        /// </summary>
        public MEL_ModbusEditSlave(S7ModbusItem item)
        {
            this.mS7Item = item;
            this.InitializeComponent();
        }

        // 寄存器表与点数计算；子类（如 MELQN_ModbusEditSlave）换用其它系列的表
        protected virtual string[] RegName => S7ModbusItem.MEL_REG_NAME;
        protected virtual byte[] RegBase => S7ModbusItem.MEL_REG_BASE;
        protected virtual byte[] RegBits => S7ModbusItem.MEL_REG_BITS;
        protected virtual void CalcCount(S7ModbusItem item) { item.CalcMELCount(); }

        /// <summary>
        /// Order matters here. Selecting the register first raises S7_REG_SelectedIndexChanged,
        /// which sets the radix label, so the address text set next is formatted and checked in
        /// that radix. Setting Modbus_REG before Modbus_COUNT runs the count check once on the
        /// still-empty box, turning it red, and setting the count text checks it again.
        /// </summary>
        private void MEL_ModbusEditSlave_Load(object sender, EventArgs e)
        {
            if (this.mS7Item == null)
            {
                this.Close();
            }
            else
            {
                this.S7_REG.Items.Clear();
                for (int i = 0; i < RegName.Length; i++)
                {
                    this.S7_REG.Items.Add(RegName[i]);
                }
                // mS7Item.S7Reg must be a valid index into the list just filled, or this
                // assignment throws.
                this.S7_REG.SelectedIndex = this.mS7Item.S7Reg;
                // Convert.ToString accepts only bases 2, 8, 10 and 16, so each RegBase entry must
                // be one of these; an address of 255 in base 16 shows as "ff".
                this.S7_ADDR.Text = Convert.ToString((long)mS7Item.S7Addr, RegBase[this.S7_REG.SelectedIndex]);


                this.Modbus_REG.SelectedIndex = this.mS7Item.ModbusReg;
                this.Modbus_ADDR.Text = this.mS7Item.ModbusStart.ToString();
                this.Modbus_COUNT.Text = this.mS7Item.ModbusCount.ToString();
            }
          
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Guards only the upper end. With no selection the index is -1, which passes this
                // test and then throws on the table lookup below, ending in the generic error
                // message.
                if ((int)this.S7_REG.SelectedIndex >= this.S7_REG.Items.Count)
                {
                    MessageBox.Show("寄存器错误");
                    return;
                }
                if ((int)this.Modbus_REG.SelectedIndex >= this.Modbus_REG.Items.Count)
                {
                    MessageBox.Show("寄存器错误");
                    return;
                }

                // Parsed in the same radix the address is shown in; for example, "1A" in base 16
                // gives 26.
                uint  mS7Addr = Convert.ToUInt32(this.S7_ADDR.Text, RegBase[(int)this.S7_REG.SelectedIndex]);


                byte modbus_reg = (byte)this.Modbus_REG.SelectedIndex;
                ushort modbus_addr = Convert.ToUInt16(this.Modbus_ADDR.Text);
                ushort modbus_count = Convert.ToUInt16(this.Modbus_COUNT.Text);

                byte bitoffset2 = 255;
                byte offset1 = S7ModbusItem.MODBUS_REG_BITS[this.Modbus_REG.SelectedIndex];
                byte offset2 = RegBits[this.S7_REG.SelectedIndex];
                // The Modbus type and the PLC register must have the same width value in their
                // tables, or no mapping is made.
                if (offset1 != offset2)
                {
                    MessageBox.Show("数据寄存器与状态寄存器无法映射");
                    return;
                }

                // S7Count comes from the Modbus count. For width 16 it is count*2, so 10 registers
                // give 20. Otherwise it is the count split into groups of 8/width, rounded up:
                // width 1 with count 10 gives (9/8)+1 = 2. A count of 0 gives 1, because -1/8
                // truncates to 0. The ushort cast wraps large results: 40000 registers at width 16
                // give 80000, stored as 14464.
                ushort offset = 0;
                if (offset1 == 16)
                {
                    offset = (ushort)(modbus_count * 2);
                }
                else
                {
                    offset = (ushort)(((modbus_count - 1) / (8 / offset1)) + 1);
                }

                // Nothing is written to the item until the user confirms; declining returns with
                // the dialog still open and the item as it was.
                if (this.mS7Item.IsEdit == true )
                {
                    if (MessageBox.Show("确定要修改映射项", "确认信息", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }
                else
                {
                    if (MessageBox.Show("确定要插入映射项", "确认信息", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }
                mS7Item.S7Reg = (byte)this.S7_REG.SelectedIndex;
                mS7Item.S7Addr = mS7Addr;

                mS7Item.ModbusReg = modbus_reg;
                mS7Item.ModbusStart = modbus_addr;
                mS7Item.ModbusCount = modbus_count;
                mS7Item.S7BitOffet = bitoffset2;
                mS7Item.S7Count = offset;
                CalcCount(mS7Item);
            }
            catch
            {
                // Reached on any parse failure, an out-of-range index, or a divide by zero when
                // both widths are 0; the dialog stays open so the input can be corrected.
                MessageBox.Show("参数异常");
                return;
            }

            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Turns the box red when the text is not a whole number from 0 to 65535, when it is 0,
        /// when the selected Modbus type has width 0, or when no type is selected and the lookup
        /// throws.
        /// </summary>
        private void Modbus_COUNT_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ushort count = Convert.ToUInt16(this.Modbus_COUNT.Text);
                if (S7ModbusItem.MODBUS_REG_BITS[this.Modbus_REG.SelectedIndex] == 0 || count == 0)
                {
                    throw new Exception("modbus寄存器类型错误");
                }
                this.Modbus_COUNT.BackColor = System.Drawing.Color.White;
            }
            catch
            {
                this.Modbus_COUNT.BackColor = System.Drawing.Color.Red;
            }
        }

        private void S7_REG_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pads single-digit bases to two characters, so base 8 shows as "08" and base 16 as
            // "16". The label change then raises AddrBase_TextChanged, which rechecks the address
            // in the new radix.
            String BaseStr = RegBase[this.S7_REG.SelectedIndex].ToString();
            if (BaseStr.Length == 1)
            {
                BaseStr = "0" + BaseStr;
            }
            AddrBase.Text = BaseStr + "进制";
        }

        /// <summary>
        /// Rechecks the count, because whether it is valid depends on the selected Modbus type's
        /// width.
        /// </summary>
        private void Modbus_REG_SelectedIndexChanged(object sender, EventArgs e)
        {
            Modbus_COUNT_TextChanged(sender, e);
        }

        private void S7BitOffset_TextChanged(object sender, EventArgs e)
        {
        }

        private void S7BitOffset_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void Modbus_ID2_TextChanged(object sender, EventArgs e)
        {
        }

        private void Modbus_ID_TextChanged(object sender, EventArgs e)
        {
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Parses only to test validity; the value is discarded, and button1_Click parses the text
        /// again on confirm.
        /// </summary>
        private void S7_ADDR_TextChanged(object sender, EventArgs e)
        {
            try
            {
                uint S7Addr = Convert.ToUInt32(this.S7_ADDR.Text, RegBase[(int)this.S7_REG.SelectedIndex]   );
                this.S7_ADDR.BackColor = System.Drawing.Color.White;
            }
            catch
            {
                this.S7_ADDR.BackColor = System.Drawing.Color.Red;
            }
        }
        /// <summary>
        /// Runs when the radix label changes, so an address such as "1A" turns red after switching
        /// from base 16 to base 10. It does not run when the new label text equals the old one.
        /// </summary>
        private void AddrBase_TextChanged (object sender, EventArgs e)
        {
            try
            {
                uint S7Addr = Convert.ToUInt32(this.S7_ADDR.Text, RegBase[(int)this.S7_REG.SelectedIndex]);
                this.S7_ADDR.BackColor = System.Drawing.Color.White;
            }
            catch
            {
                this.S7_ADDR.BackColor = System.Drawing.Color.Red;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The register names added to S7_REG here are cleared and replaced from RegName in the
        /// Load handler, so this list does not decide what the user can pick.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.S7_REG = new ComboBox();
            this.S7_ADDR = new TextBox();
            this.Modbus_ADDR = new TextBox();
            this.Modbus_REG = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.Modbus_COUNT = new TextBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.groupBox2 = new GroupBox();
            this.AddrBase = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "寄存器";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 52);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "起始地址";
            this.S7_REG.DropDownStyle = ComboBoxStyle.DropDownList;
            this.S7_REG.FormattingEnabled = true;
            this.S7_REG.Items.AddRange(new object[] { "D", "SD", "W", "SW", "TN", "STN", "CN", "X", "Y", "B", "CS", "CC", "F", "S", "L", "SB", "M", "SM", "STS", "STC", "TS", "TC" });
            this.S7_REG.Location = new Point(80, 22);
            this.S7_REG.Name = "S7_REG";
            this.S7_REG.Size = new Size(114, 20);
            this.S7_REG.TabIndex = 3;
            this.S7_REG.SelectedIndexChanged += new EventHandler(this.S7_REG_SelectedIndexChanged);
            this.S7_ADDR.Location = new Point(80, 48);
            this.S7_ADDR.Name = "S7_ADDR";
            this.S7_ADDR.Size = new Size(67, 0x15);
            this.S7_ADDR.TabIndex = 4;
            this.S7_ADDR.TextChanged += new EventHandler(this.S7_ADDR_TextChanged);
            this.Modbus_ADDR.Location = new Point(0x45, 0x2b);
            this.Modbus_ADDR.Name = "Modbus_ADDR";
            this.Modbus_ADDR.Size = new Size(0x9b, 0x15);
            this.Modbus_ADDR.TabIndex = 11;
            this.Modbus_REG.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Modbus_REG.FormattingEnabled = true;
            this.Modbus_REG.Items.AddRange(new object[] { "[01]Coil Status", "[02]DiscreteInput", "[03]HoldingRegister", "[04]InputRegister" });
            this.Modbus_REG.Location = new Point(0x45, 0x11);
            this.Modbus_REG.Name = "Modbus_REG";
            this.Modbus_REG.Size = new Size(0x9b, 0x14);
            this.Modbus_REG.TabIndex = 10;
            this.Modbus_REG.SelectedIndexChanged += new EventHandler(this.Modbus_REG_SelectedIndexChanged);
            this.groupBox1.Controls.Add(this.Modbus_COUNT);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.Modbus_ADDR);
            this.groupBox1.Controls.Add(this.Modbus_REG);
            this.groupBox1.Location = new Point(0xda, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(230, 0x70);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Modbus";
            this.Modbus_COUNT.Location = new Point(0x45, 70);
            this.Modbus_COUNT.Name = "Modbus_COUNT";
            this.Modbus_COUNT.Size = new Size(0x9b, 0x15);
            this.Modbus_COUNT.TabIndex = 0x13;
            this.Modbus_COUNT.TextChanged += new EventHandler(this.Modbus_COUNT_TextChanged);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(6, 0x49);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x1d, 12);
            this.label7.TabIndex = 0x12;
            this.label7.Text = "数量";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 46);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x35, 12);
            this.label6.TabIndex = 0x11;
            this.label6.Text = "起始地址";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 20);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x29, 12);
            this.label4.TabIndex = 0x10;
            this.label4.Text = "寄存器";
            this.groupBox2.Controls.Add(this.AddrBase);

            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.S7_REG);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.S7_ADDR);
            this.groupBox2.Location = new Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(200, 0x70);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "三菱PLC";

            this.AddrBase.AutoSize = true;
            this.AddrBase.Location = new Point(153, 52);
            this.AddrBase.Name = "AddrBase";
            this.AddrBase.Size = new Size(41, 12);
            this.AddrBase.TabIndex = 5;
            this.AddrBase.Text = "10进制";
            this.AddrBase.TextChanged += new EventHandler(this.AddrBase_TextChanged);

            this.button1.Location = new Point(0x11e, 0x93);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x4b, 0x17);
            this.button1.TabIndex = 0x10;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(0x16f, 0x93);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x4b, 0x17);
            this.button2.TabIndex = 0x11;
            this.button2.Text = "关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x1ce, 0xb6);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Name = "MEL_ModbusEditSlave";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "S7&Modbus 映射";
            base.Load += new EventHandler(this.MEL_ModbusEditSlave_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }


       
    }


 
}
