/*
 * A dialog that edits one HT_Item in place. Load copies the item's fields into text boxes and
 * combo boxes. Each change handler then parses its control and writes any valid value straight
 * back into that same item, colouring a text control red while its text does not parse or is out
 * of range. The bit offset box is enabled only for data type index 0, and the C1/C2 boxes are
 * enabled according to the conversion type. OK reads the item count, runs the item's Check and,
 * when it returns an empty string, calls SaveData and closes with DialogResult.OK; Cancel closes
 * with DialogResult.Cancel and restores nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace PriveLix
{
    public class HT_Item_Edit : Form
    {

		/// <summary>
		/// The item being edited; handlers assign to it directly, so the caller's object changes as
		/// soon as a valid value is entered.
		/// </summary>
		private HT_Item ht_item;
        private IContainer components = null;
        private Label label1;
        private Button button1;
        private TextBox textMeAddr;
        private Label label2;
        private Button button2;
        private Label label4;
        private Label label5;
        private TextBox textC1;
        private TextBox textC2;
        private ComboBox comboConvertType;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBox textRemoteAddr;
        private Label label3;
        private Label label9;
        private ComboBox comboDataType;
        private Label label10;
        private ComboBox comboRemoteType;
        private ComboBox comboBitoffset;
        private Label label11;
        private TextBox textMoffset;
        private ComboBox comboRemoteDType;
        private Label label12;
        private Label label13;
        private TextBox textItemCount;
        private Label label14;
		/// <summary>
		/// Count entered on OK; the caller can read it after the dialog closes.
		/// </summary>
		public Int16 mItemCount = 1;
        public HT_Item_Edit(HT_Item item)
        {
            // Stored before the form loads, because the Load handler and the change handlers it
            // triggers all read and write this item.
            ht_item = item;
            
        
            InitializeComponent();
        }

        private void HT_Item_Edit_Load(object sender, EventArgs e)
        {
            // Shown as at least two hex digits, e.g. 10 becomes "0A"; assigning Text fires
            // textBox1_TextChanged, which parses it back in base 16 and stores the same value.
            textMeAddr.Text = ht_item.reg_code.ToString( "X2" );
            textMoffset.Text = ht_item.reg_offset_addr.ToString();
            // Setting SelectedIndex fires the combo's change handler, so the bit offset box is
            // enabled or disabled here before its own index is set; a stored value outside a
            // list's range makes the assignment throw.
            comboDataType.SelectedIndex = ht_item.data_type;
            comboBitoffset.SelectedIndex = ht_item.bitoffset;
            // The enum is cast to a byte index, so convert_type values must line up in order with
            // the nine list entries.
            comboConvertType.SelectedIndex = (Byte)ht_item.ctype;

            textC1.Text = ht_item.c1.ToString();
            textC2.Text = ht_item.c2.ToString();
            comboRemoteType.SelectedIndex = ht_item.remote_type;
            textRemoteAddr.Text = ht_item.remote_addr.ToString();
            comboRemoteDType.SelectedIndex = ht_item.remote_data_type;
		

            // The item count always starts at 1 rather than coming from the item.
            textItemCount.Text = "1";
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            UInt16 t=0;
              try
                {
                // A value above 0xFFFF or non-hex text throws, leaving reg_code at its last valid
                // value.
                t = Convert.ToUInt16(textMeAddr.Text, 16);
                textMeAddr.BackColor = Color.White;
                ht_item.reg_code = t;
                }
                catch
                {
                textMeAddr.BackColor = Color.Red;
                }   
          
  
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
        // Index 0 is the bit entry, the only data type that uses a bit offset.
        if (comboDataType.SelectedIndex == 0)
            {
            comboBitoffset.Enabled = true;
            }
        else
            {
            comboBitoffset.Enabled = false;
            }
        ht_item.data_type = (byte)comboDataType.SelectedIndex;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ht_item.ctype = (HT_Item.convert_type)comboConvertType.SelectedIndex;
            // C1XC2 uses both coefficients; the four peak modes use only C1.
            if (ht_item.ctype == HT_Item.convert_type.C1XC2)
            {
                textC1.Enabled = true;
                textC2.Enabled = true;
            }
            else
                if ((ht_item.ctype == HT_Item.convert_type.HiPeakCount )||
                    (ht_item.ctype == HT_Item.convert_type.HiPeakRecord) ||
                    (ht_item.ctype == HT_Item.convert_type.LoPeakCount) ||
                    (ht_item.ctype == HT_Item.convert_type.LoPeakRecord) 
                    )
                {
                 textC1.Enabled = true;
                 textC2.Enabled = false;
                }
            else
            {
                textC1.Enabled = false;
                textC2.Enabled = false;
            }
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            float t = 1.0f;
            try
            {
                // Convert.ToSingle parses with the current culture, so the decimal separator
                // follows system settings; on failure c1 keeps its last valid value.
                t = Convert.ToSingle( textC1.Text );
                textC1.BackColor = Color.White;
                ht_item.c1 = t;
            }
            catch
            {
                textC1.BackColor = Color.Red;
            }
        }

        private void textBox7_TextChanged(object sender, EventArgs e)
        {
            float t = 1.0f;
            try
            {
                t = Convert.ToSingle(textC2.Text);
                textC2.BackColor = Color.White;
                ht_item.c2 = t;
            }
            catch
            {
                textC2.BackColor = Color.Red;
            }
        }

        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            Int16 t = 0;
            try
            {
                t = Convert.ToInt16(textRemoteAddr.Text);
		// Convert.ToInt16 already rejects text above 32767; this narrows accepted values to below
		// 2048.
		if(t<2048)
                   {
                   textRemoteAddr.BackColor = Color.White;
                   ht_item.remote_addr = t;
                   }
                else
                    {
                    textRemoteAddr.BackColor = Color.Red;
                    }
                }
           catch
           {
             textRemoteAddr.BackColor = Color.Red;
           }
        }

        private void comboBitoffset_TextChanged(object sender, EventArgs e)
        {
            byte t = 0;
            try
            {
                 // The combo keeps the default editable style, so typed text arrives here and list
                 // picks arrive in comboBitoffset_SelectedIndexChanged, which applies the same
                 // check.
                 t = Convert.ToByte(comboBitoffset.Text);

		// The byte parse accepts 0–255; 16 and above are refused, matching the 0–15 list entries.
		if(t<16)
                   {
                   comboBitoffset.BackColor = Color.White;
                   ht_item.bitoffset = t;
                   }
                else
                    {
                    comboBitoffset.BackColor = Color.Red;
                    }
                }
           catch
           {
             comboBitoffset.BackColor = Color.Red;
           }
        }

        private void button1_Click(object sender, EventArgs e)
        {
		try
                {
                // E.g. "2000" parses but exceeds 1024 and shows the error; "abc" or "40000" throws
                // and shows the same message. Either way the dialog stays open.
                mItemCount = Convert.ToInt16( textItemCount.Text.ToString() );
		   if(mItemCount>1024)
			{
			  MessageBox.Show("项目数量输入异常");
			  return;
			}
                }
              	catch
		{
			 MessageBox.Show("项目数量输入异常");
			 return ;
              	}

            // An empty string means the item passed; any other text is the message shown below.
            String errStr = ht_item.Check();

            if (errStr == "")
            {
                ht_item.SaveData();
                // Setting DialogResult lets a ShowDialog caller see OK after Close.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(errStr);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void comboRemoteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips index -1, which a combo reports when nothing is selected.
            if (comboRemoteType.SelectedIndex >= 0)
            {
                ht_item.remote_type = ( byte )comboRemoteType.SelectedIndex;
            }
        }

        private void comboBitoffset_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte t = 0;
            try
            {
                t = Convert.ToByte(comboBitoffset.Text);

                if (t < 16)
                {
                    comboBitoffset.BackColor = Color.White;
                    ht_item.bitoffset = t;
                }
                else
                {
                    comboBitoffset.BackColor = Color.Red;
                }
            }
            catch
            {
                comboBitoffset.BackColor = Color.Red;
            }
        }

        private void textMoffset_TextChanged(object sender, EventArgs e)
        {
             Int16 t=0;
              try
                {
                // Decimal parse, unlike the base-16 register code.
                t =Convert.ToInt16(textMoffset.Text);
                textMoffset.BackColor = Color.White;
                ht_item.reg_offset_addr=t;
                }
                catch
                {
                textMoffset.BackColor = Color.Red;
                }
        }

        private void comboRemoteDType_SelectedIndexChanged(object sender, EventArgs e)
        {
             // Stored without a -1 check; index 0 is the automatic entry.
             ht_item.remote_data_type = (byte)comboRemoteDType.SelectedIndex;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, positions and wires every control; Load is attached last, so the item's values
        /// are filled in only after all controls exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.button1 = new Button();
            this.textMeAddr = new TextBox();
            this.label2 = new Label();
            this.button2 = new Button();
            this.label4 = new Label();
            this.label5 = new Label();
            this.textC1 = new TextBox();
            this.textC2 = new TextBox();
            this.comboConvertType = new ComboBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.textRemoteAddr = new TextBox();
            this.label3 = new Label();
            this.label9 = new Label();
            this.comboDataType = new ComboBox();
            this.label10 = new Label();
            this.comboRemoteType = new ComboBox();
            this.comboBitoffset = new ComboBox();
            this.label11 = new Label();
            this.textMoffset = new TextBox();
            this.comboRemoteDType = new ComboBox();
            this.label12 = new Label();
            this.label13 = new Label();
            this.textItemCount = new TextBox();
            this.label14 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "寄存器代码";
            // 
            // button1
            // 
            this.button1.Location = new Point(277, 150);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 27);
            this.button1.TabIndex = 1;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // textMeAddr
            // 
            this.textMeAddr.AcceptsReturn = true;
            this.textMeAddr.Location = new Point(106, 23);
            this.textMeAddr.Name = "textMeAddr";
            this.textMeAddr.Size = new Size(103, 21);
            this.textMeAddr.TabIndex = 2;
            this.textMeAddr.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 52);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "数据类型";
            // 
            // button2
            // 
            this.button2.Location = new Point(358, 150);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 27);
            this.button2.TabIndex = 7;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(267, 49);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "位偏移";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 75);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "转换类型";
            // 
            // textC1
            // 
            this.textC1.Location = new Point(217, 71);
            this.textC1.Name = "textC1";
            this.textC1.Size = new Size(80, 21);
            this.textC1.TabIndex = 12;
            this.textC1.TextChanged += new EventHandler(this.textBox6_TextChanged);
            // 
            // textC2
            // 
            this.textC2.Location = new Point(326, 72);
            this.textC2.Name = "textC2";
            this.textC2.Size = new Size(96, 21);
            this.textC2.TabIndex = 13;
            this.textC2.TextChanged += new EventHandler(this.textBox7_TextChanged);
            // 
            // comboConvertType
            // 
            this.comboConvertType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboConvertType.FormattingEnabled = true;
            this.comboConvertType.Items.AddRange(new object[] {
            "无",
            "y=C1*x+C2",
            "上升沿计数",
            "下降沿计数",
            "取反",
            "高峰记录",
            "高峰计数",
            "低峰记录",
            "低峰计数"});
            this.comboConvertType.Location = new Point(107, 72);
            this.comboConvertType.Name = "comboConvertType";
            this.comboConvertType.Size = new Size(81, 20);
            this.comboConvertType.TabIndex = 14;
            this.comboConvertType.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(194, 75);
            this.label6.Name = "label6";
            this.label6.Size = new Size(17, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "C1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(303, 74);
            this.label7.Name = "label7";
            this.label7.Size = new Size(17, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "C2";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(291, 102);
            this.label8.Name = "label8";
            this.label8.Size = new Size(29, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "地址";
            // 
            // textRemoteAddr
            // 
            this.textRemoteAddr.Location = new Point(326, 97);
            this.textRemoteAddr.Name = "textRemoteAddr";
            this.textRemoteAddr.Size = new Size(96, 21);
            this.textRemoteAddr.TabIndex = 18;
            this.textRemoteAddr.TextChanged += new EventHandler(this.textBox5_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(215, 26);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "16进制";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Red;
            this.label9.Location = new Point(332, 124);
            this.label9.Name = "label9";
            this.label9.Size = new Size(89, 12);
            this.label9.TabIndex = 20;
            this.label9.Text = "范围[0 - 2047]";
            // 
            // comboDataType
            // 
            this.comboDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboDataType.FormattingEnabled = true;
            this.comboDataType.Items.AddRange(new object[] {
            "Bit位",
            "带符号16位整型",
            "无符号16位整型",
            "单精度浮点型",
            "双精度浮点型",
            "带符号32位整型",
            "无符号32位整型"});
            this.comboDataType.Location = new Point(107, 46);
            this.comboDataType.Name = "comboDataType";
            this.comboDataType.Size = new Size(154, 20);
            this.comboDataType.TabIndex = 21;
            this.comboDataType.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(12, 102);
            this.label10.Name = "label10";
            this.label10.Size = new Size(77, 12);
            this.label10.TabIndex = 22;
            this.label10.Text = "Modbus寄存器";
            // 
            // comboRemoteType
            // 
            this.comboRemoteType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboRemoteType.FormattingEnabled = true;
            this.comboRemoteType.Items.AddRange(new object[] {
            "[03]Holding Registers",
            "[01]Coils"});
            this.comboRemoteType.Location = new Point(107, 98);
            this.comboRemoteType.Name = "comboRemoteType";
            this.comboRemoteType.Size = new Size(154, 20);
            this.comboRemoteType.TabIndex = 23;
            this.comboRemoteType.SelectedIndexChanged += new EventHandler(this.comboRemoteType_SelectedIndexChanged);
            // 
            // comboBitoffset
            // 
            this.comboBitoffset.FormattingEnabled = true;
            this.comboBitoffset.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.comboBitoffset.Location = new Point(324, 46);
            this.comboBitoffset.Name = "comboBitoffset";
            this.comboBitoffset.Size = new Size(98, 20);
            this.comboBitoffset.TabIndex = 24;
            this.comboBitoffset.SelectedIndexChanged += new EventHandler(this.comboBitoffset_SelectedIndexChanged);
            this.comboBitoffset.TextChanged += new EventHandler(this.comboBitoffset_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(268, 26);
            this.label11.Name = "label11";
            this.label11.Size = new Size(29, 12);
            this.label11.TabIndex = 25;
            this.label11.Text = "偏移";
            // 
            // textMoffset
            // 
            this.textMoffset.AcceptsReturn = true;
            this.textMoffset.Location = new Point(324, 23);
            this.textMoffset.Name = "textMoffset";
            this.textMoffset.Size = new Size(98, 21);
            this.textMoffset.TabIndex = 26;
            this.textMoffset.TextChanged += new EventHandler(this.textMoffset_TextChanged);
            // 
            // comboRemoteDType
            // 
            this.comboRemoteDType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboRemoteDType.FormattingEnabled = true;
            this.comboRemoteDType.Items.AddRange(new object[] {
            "自动",
            "带符号16位整型",
            "无符号16位整型",
            "单精度浮点型",
            "双精度浮点型",
            "带符号32位整型",
            "无符号32位整型"});
            this.comboRemoteDType.Location = new Point(107, 121);
            this.comboRemoteDType.Name = "comboRemoteDType";
            this.comboRemoteDType.Size = new Size(154, 20);
            this.comboRemoteDType.TabIndex = 27;
            this.comboRemoteDType.SelectedIndexChanged += new EventHandler(this.comboRemoteDType_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(12, 125);
            this.label12.Name = "label12";
            this.label12.Size = new Size(89, 12);
            this.label12.TabIndex = 28;
            this.label12.Text = "Modbus数据类型";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(12, 164);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0, 12);
            this.label13.TabIndex = 29;
            // 
            // textItemCount
            // 
            this.textItemCount.AcceptsReturn = true;
            this.textItemCount.Location = new Point(106, 147);
            this.textItemCount.Name = "textItemCount";
            this.textItemCount.Size = new Size(150, 21);
            this.textItemCount.TabIndex = 30;
            this.textItemCount.Text = "1";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(12, 152);
            this.label14.Name = "label14";
            this.label14.Size = new Size(53, 12);
            this.label14.TabIndex = 31;
            this.label14.Text = "项目数量";
            // 
            // HT_Item_Edit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(434, 180);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textItemCount);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.comboRemoteDType);
            this.Controls.Add(this.textMoffset);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.comboBitoffset);
            this.Controls.Add(this.comboRemoteType);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.comboDataType);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textRemoteAddr);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboConvertType);
            this.Controls.Add(this.textC2);
            this.Controls.Add(this.textC1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textMeAddr);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Name = "HT_Item_Edit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "海天数据点编辑";
            this.Load += new EventHandler(this.HT_Item_Edit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
