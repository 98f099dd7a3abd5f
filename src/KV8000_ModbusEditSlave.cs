/*
 * Edits one KV8000-to-Modbus mapping item in a dialog. On load, the item's register indices, start
 * address and count fill the controls, and the KV8000 address is shown in the number base that
 * S7ModbusItem.KV8000_REG_BASE gives for the chosen register. Text and selection handlers colour
 * the address and count boxes red or white depending on whether the input is valid. The confirm
 * button parses every field, checks that the Modbus element width fits the KV8000 register width,
 * asks for confirmation, writes the values back into the same item and closes with OK; the close
 * button returns Cancel and leaves the item untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PriveLix
{
    public class KV8000_ModbusEditSlave : Form
    {
        /// <summary>
        /// The item is edited in place, and only after a confirmed click on button1, so the caller
        /// sees the new values through its own reference once the dialog returns OK.
        /// </summary>
        private S7ModbusItem mS7Item;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox S7_REG;
        private System.Windows.Forms.TextBox S7_ADDR;
        private System.Windows.Forms.TextBox Modbus_ADDR;
        private System.Windows.Forms.ComboBox Modbus_REG;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox Modbus_COUNT;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label AddrBase;

        public KV8000_ModbusEditSlave(S7ModbusItem item)
        {
            this.mS7Item =item;
            InitializeComponent();
        }

        private void KV8000_ModbusEditSlave_Load(object sender, EventArgs e)
        {
            
            // With no item there is nothing to show or write back, so the form closes at once.
            if(this.mS7Item==null)
            {
                this.Close();
                return;
            }

            // The designer's list is replaced by KV8000_REG_NAME so that combo indices match the
            // indices of the S7ModbusItem tables used below.
            S7_REG.Items.Clear();
            for (int i = 0; i < S7ModbusItem.KV8000_REG_NAME.Length; i++)
            {
                S7_REG.Items.Add(S7ModbusItem.KV8000_REG_NAME[i]);
            }
            

            // Setting the index raises S7_REG_SelectedIndexChanged, which updates the base label.
            // The address must be formatted afterwards because its base is read from this index.
            // Convert.ToString with a base accepts only 2, 8, 10 or 16; for example, 100 in base
            // 16 shows as "64".
            S7_REG.SelectedIndex = mS7Item.S7Reg;
            S7_ADDR.Text = Convert.ToString(mS7Item.S7Addr, S7ModbusItem.KV8000_REG_BASE[S7_REG.SelectedIndex]);

            // This raises Modbus_REG_SelectedIndexChanged, which checks the count box; setting
            // Modbus_COUNT.Text next checks it again with the loaded value.
            Modbus_REG.SelectedIndex = mS7Item.ModbusReg;
            Modbus_ADDR.Text = mS7Item.ModbusStart.ToString();
            Modbus_COUNT.Text = mS7Item.ModbusCount.ToString();

        }



        /// <summary>
        /// Everything is parsed into locals first, and the item is written only after all checks
        /// and the user's confirmation pass, so a rejected or cancelled edit leaves it unchanged.
        /// Any parse, overflow, index or division failure lands in the catch, which shows a message
        /// and keeps the dialog open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                byte S7_REG_INDEX = (byte)S7_REG.SelectedIndex;
                // The text is read in the base of the selected KV8000 register; for example, "1F"
                // in base 16 gives 31.
                uint S7_ADDR_INDEX = Convert.ToUInt32(S7_ADDR.Text, S7ModbusItem.KV8000_REG_BASE[S7_REG.SelectedIndex]);
                byte MODBUS_REG_INDEX = (byte)Modbus_REG.SelectedIndex;
                ushort MODBUS_ADDR_INDEX = Convert.ToUInt16(Modbus_ADDR.Text);
                ushort MODBUS_COUNT = Convert.ToUInt16(Modbus_COUNT.Text);
                // No control supplies a bit offset, so 255 is always written to S7BitOffet.
                byte S7BitOffset = 255;
                byte modbusbit = S7ModbusItem.MODBUS_REG_BITS[Modbus_REG.SelectedIndex];
                byte kv8000bit = S7ModbusItem.KV8000_REG_BITS[S7_REG.SelectedIndex];
                // A Modbus type with more bits per element than the KV8000 register, such as
                // 16-bit holding registers onto a 1-bit device, cannot be placed on it, so the
                // mapping is refused.
                if (modbusbit > kv8000bit)
                {
                    MessageBox.Show("数据寄存器与状态寄存器无法映射");
                    return;
                }

                if (S7_REG_INDEX >= S7_REG.Items.Count)
                {
                    MessageBox.Show("寄存器错误");
                    return;
                }
                if (MODBUS_REG_INDEX >= Modbus_REG.Items.Count)
                {
                    MessageBox.Show("寄存器错误");
                    return;
                }
                // kvcount is the number of KV8000 units the Modbus range occupies. A 16-bit Modbus
                // register takes two units each, so count 10 gives 20. Otherwise 8/modbusbit
                // elements share a unit and the count rounds up: with 1-bit coils, count 10 gives
                // 9/8+1 = 2 and count 8 gives 7/8+1 = 1.
                ushort kvcount = 0;
                if (modbusbit == 16)
                {
                    kvcount = (ushort)(MODBUS_COUNT * 2);
                }
                else
                {
                    // If modbusbit is 0 or above 8, then 8/modbusbit is 0 and the division throws,
                    // which the catch reports.
                    kvcount = (ushort)((MODBUS_COUNT - 1) / (8 / modbusbit) + 1);
                }
                // IsEdit only picks the confirmation wording; both paths write the same fields.
                if(mS7Item.IsEdit)
                {
                    if (MessageBox.Show("确定要修改映射项", "确认信息", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                }else
                {
                    if (MessageBox.Show("确定要插入映射项", "确认信息", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                mS7Item.S7Reg = S7_REG_INDEX;
                mS7Item.S7Addr = S7_ADDR_INDEX;
                mS7Item.ModbusReg = MODBUS_REG_INDEX;
                mS7Item.ModbusStart = MODBUS_ADDR_INDEX;
                mS7Item.ModbusCount = MODBUS_COUNT;
                mS7Item.S7BitOffet = S7BitOffset;
                mS7Item.S7Count = kvcount;
                mS7Item.CalcKV8000Count();
            }
            catch
            {
                MessageBox.Show("参数异常");
                return;
            }
            // This point is reached only when the item was updated, so OK tells the caller the
            // edit was applied.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The box turns red for text that is not a number from 0 to 65535, for a count of zero, or
        /// for a Modbus type whose MODBUS_REG_BITS entry is 0. The throw routes those cases into
        /// the catch. With no type selected, index -1 also throws.
        /// </summary>
        private void Modbus_COUNT_TextChanged(object sender, EventArgs e)
        {
            try
            {
                
                ushort count = Convert.ToUInt16(Modbus_COUNT.Text);
                if (S7ModbusItem.MODBUS_REG_BITS[Modbus_REG.SelectedIndex] == 0 || count == 0)
                {
                    throw new Exception("modbus寄存器类型错误");
                }
                Modbus_COUNT.BackColor = System.Drawing.Color.White;
            }
            catch
            {
                Modbus_COUNT.BackColor = System.Drawing.Color.Red;
               
            }             
        }

        /// <summary>
        /// Shows the base as two digits: base 8 gives "08" and base 16 gives "16". Changing the
        /// label text raises AddrBase_TextChanged, which checks the address again.
        /// </summary>
        private void S7_REG_SelectedIndexChanged(object sender, EventArgs e)
        {
            string myBaseV = S7ModbusItem.KV8000_REG_BASE[S7_REG.SelectedIndex].ToString();
            if (myBaseV.Length == 1)
            {
                myBaseV = "0" + myBaseV;
            }
            AddrBase.Text = myBaseV + "进制";
        }

        /// <summary>
        /// Whether a count is valid depends on the Modbus type's bit width, so a type change reruns
        /// the count check.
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
        /// This handler only validates: the parsed value is dropped, and the box is coloured by
        /// whether the text parses in the base taken from S7ModbusItem.MEL_REG_BASE for the
        /// selected index.
        /// </summary>
        private void S7_ADDR_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Convert.ToUInt32(S7_ADDR.Text, S7ModbusItem.MEL_REG_BASE[S7_REG.SelectedIndex]);
                S7_ADDR.BackColor = System.Drawing.Color.White;
            }
            catch
            {
                S7_ADDR.BackColor = System.Drawing.Color.Red;
            }
        }
        /// <summary>
        /// Runs the same check when the base label changes, so an address that was valid in the old
        /// base is re-coloured.
        /// </summary>
        private void AddrBase_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Convert.ToUInt32(S7_ADDR.Text, S7ModbusItem.MEL_REG_BASE[S7_REG.SelectedIndex]);
                S7_ADDR.BackColor = System.Drawing.Color.White;
            }
            catch
            {
                S7_ADDR.BackColor = System.Drawing.Color.Red;
            }
        }
        #region ZZ
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds both group boxes and wires Load, both SelectedIndexChanged handlers, the
        /// TextChanged handlers of S7_ADDR, Modbus_COUNT and AddrBase, and both button clicks. The
        /// Load handler replaces the KV8000 list set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.S7_REG = new System.Windows.Forms.ComboBox();
            this.S7_ADDR = new System.Windows.Forms.TextBox();
            this.Modbus_ADDR = new System.Windows.Forms.TextBox();
            this.Modbus_REG = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Modbus_COUNT = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.AddrBase = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "起始地址";
            // 
            // S7_REG
            // 
            this.S7_REG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.S7_REG.FormattingEnabled = true;
            this.S7_REG.Items.AddRange(new object[] {
            "D",
            "SD",
            "W",
            "SW",
            "TN",
            "STN",
            "CN",
            "X",
            "Y",
            "B",
            "CS",
            "CC",
            "F",
            "S",
            "L",
            "SB",
            "M",
            "SM",
            "STS",
            "STC",
            "TS",
            "TC"});
            this.S7_REG.Location = new System.Drawing.Point(80, 22);
            this.S7_REG.Name = "S7_REG";
            this.S7_REG.Size = new System.Drawing.Size(114, 20);
            this.S7_REG.TabIndex = 3;
            this.S7_REG.SelectedIndexChanged += new System.EventHandler(this.S7_REG_SelectedIndexChanged);
            // 
            // S7_ADDR
            // 
            this.S7_ADDR.Location = new System.Drawing.Point(80, 48);
            this.S7_ADDR.Name = "S7_ADDR";
            this.S7_ADDR.Size = new System.Drawing.Size(67, 21);
            this.S7_ADDR.TabIndex = 4;
            this.S7_ADDR.TextChanged += new System.EventHandler(this.S7_ADDR_TextChanged);
            // 
            // Modbus_ADDR
            // 
            this.Modbus_ADDR.Location = new System.Drawing.Point(69, 43);
            this.Modbus_ADDR.Name = "Modbus_ADDR";
            this.Modbus_ADDR.Size = new System.Drawing.Size(155, 21);
            this.Modbus_ADDR.TabIndex = 11;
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
            this.Modbus_REG.Location = new System.Drawing.Point(69, 17);
            this.Modbus_REG.Name = "Modbus_REG";
            this.Modbus_REG.Size = new System.Drawing.Size(155, 20);
            this.Modbus_REG.TabIndex = 10;
            this.Modbus_REG.SelectedIndexChanged += new System.EventHandler(this.Modbus_REG_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Modbus_COUNT);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.Modbus_ADDR);
            this.groupBox1.Controls.Add(this.Modbus_REG);
            this.groupBox1.Location = new System.Drawing.Point(218, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 112);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Modbus";
            // 
            // Modbus_COUNT
            // 
            this.Modbus_COUNT.Location = new System.Drawing.Point(69, 70);
            this.Modbus_COUNT.Name = "Modbus_COUNT";
            this.Modbus_COUNT.Size = new System.Drawing.Size(155, 21);
            this.Modbus_COUNT.TabIndex = 19;
            this.Modbus_COUNT.TextChanged += new System.EventHandler(this.Modbus_COUNT_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 18;
            this.label7.Text = "数量";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "起始地址";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "寄存器";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.AddrBase);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.S7_REG);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.S7_ADDR);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 112);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "KV8000";
            // 
            // AddrBase
            // 
            this.AddrBase.AutoSize = true;
            this.AddrBase.Location = new System.Drawing.Point(153, 52);
            this.AddrBase.Name = "AddrBase";
            this.AddrBase.Size = new System.Drawing.Size(41, 12);
            this.AddrBase.TabIndex = 5;
            this.AddrBase.Text = "10进制";
            this.AddrBase.TextChanged += new System.EventHandler(this.AddrBase_TextChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(286, 147);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 16;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(367, 147);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 17;
            this.button2.Text = "关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // KV8000_ModbusEditSlave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 182);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "KV8000_ModbusEditSlave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KV8000&Modbus 映射";
            this.Load += new System.EventHandler(this.KV8000_ModbusEditSlave_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        #endregion
    }
}
