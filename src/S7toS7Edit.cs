using System;
using System.Windows.Forms;

namespace PriveLix
{
    /// <summary>
    /// S7&lt;-&gt;S7 映射编辑：本地 S7 与 S7 TCP 客户机两侧的区域、方向、模式和状态寄存器，
    /// 直接修改传入的 S7toS7Item
    /// </summary>
    public class S7toS7Edit : Form
    {
        /// <summary>为 true 时才可编辑站地址（S7Id）</summary>
        public bool mIsS7Id;

        private S7toS7Item mItem;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox S7_ID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox S7_REG;
        private System.Windows.Forms.TextBox S7_REGNUM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox S7_ADDR;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox S7BitOffset;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox Direction;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox S7Tcp_REG;
        private System.Windows.Forms.TextBox S7Tcp_REGNUM;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox S7Tcp_ADDR;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox S7TcpBitOffset;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox S7_COUNT;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox State_Reg;
        private System.Windows.Forms.TextBox State_RegNum;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox State_Addr;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cfg_Mode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public S7toS7Edit(S7toS7Item item)
        {
            mItem = item;
            InitializeComponent();
        }

        private void S7toS7Edit_Load(object sender, EventArgs e)
        {
            if (mItem == null)
            {
                Close();
                return;
            }
            S7_ID.Enabled = mIsS7Id;
            S7_ID.Text = mItem.S7Id.ToString();
            S7AreaInput.Show(S7_REG, S7_REGNUM, S7_ADDR, mItem.S7Reg, mItem.S7RegNum, mItem.S7Addr);
            S7AreaInput.Show(S7Tcp_REG, S7Tcp_REGNUM, S7Tcp_ADDR, mItem.S7TcpReg, mItem.S7TcpRegNum, mItem.S7TcpAddr);
            S7_COUNT.Text = mItem.S7Count.ToString();
            // 0xFF means the mapping is not bit-addressed, so both bit-offset boxes stay empty.
            // Otherwise the high nibble is the local bit and the low nibble the remote bit, so
            // 0x35 shows local 3 and remote 5.
            if (mItem.S7BitOffset != 0xFF)
            {
                S7BitOffset.Text = (mItem.S7BitOffset >> 4).ToString();
                S7TcpBitOffset.Text = (mItem.S7BitOffset & 0x0F).ToString();
            }
            S7AreaInput.Select(Direction, mItem.S7TcpToS7);
            S7AreaInput.Select(cfg_Mode, mItem.Mode);
            checkBox1.Checked = (mItem.StateEnable == 1);
            S7AreaInput.Show(State_Reg, State_RegNum, State_Addr, mItem.StateReg, mItem.StateRegNum, mItem.StateAddr);
        }

        /// <summary>
        /// 位偏移：高4位本地位、低4位远程位，各 0-7；数量为1且两侧都填时有效，否则 0xFF（不按位）
        /// </summary>
        private byte ReadBitOffset(ushort count)
        {
            // A bit offset only applies when exactly one byte is mapped and at least one side is
            // filled in. If only one side is filled, converting the empty one throws, and the
            // caller reports an input error.
            if (count != 1 || (S7BitOffset.Text.Trim() == "" && S7TcpBitOffset.Text.Trim() == ""))
            {
                return 0xFF;
            }
            byte local = Convert.ToByte(S7BitOffset.Text);
            byte remote = Convert.ToByte(S7TcpBitOffset.Text);
            // Each bit must fit a nibble and address a bit in one byte. For example, local 3 and
            // remote 5 pack to 0x35.
            if (local > 7 || remote > 7)
            {
                throw new FormatException("位偏移设置范围(0-7)");
            }
            return (byte)((local << 4) | remote);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // These start from the stored values, so the station id is kept when it is not
            // editable. The state register is kept when the state box is unchecked. The ref region
            // numbers also start from the stored values.
            byte s7id = mItem.S7Id;
            byte s7reg, tcpReg, stateReg = mItem.StateReg;
            ushort s7regnum = mItem.S7RegNum, tcpRegNum = mItem.S7TcpRegNum, stateRegNum = mItem.StateRegNum;
            uint s7addr, tcpAddr, stateAddr = mItem.StateAddr;
            ushort count;
            byte bitOffset;
            try
            {
                if (mIsS7Id)
                {
                    s7id = Convert.ToByte(S7_ID.Text);
                }
                S7AreaInput.Read(S7_REG, S7_REGNUM, S7_ADDR, out s7reg, ref s7regnum, out s7addr);
                S7AreaInput.Read(S7Tcp_REG, S7Tcp_REGNUM, S7Tcp_ADDR, out tcpReg, ref tcpRegNum, out tcpAddr);
                // The count must be parsed before the bit offset, because the count decides
                // whether a bit offset is read.
                count = Convert.ToUInt16(S7_COUNT.Text);
                bitOffset = ReadBitOffset(count);
                // Range and selection failures reuse FormatException so that every bad input ends
                // in the same message.
                if (s7id > 126 || count == 0 || Direction.SelectedIndex < 0 || cfg_Mode.SelectedIndex < 0)
                {
                    throw new FormatException();
                }
                if (checkBox1.Checked)
                {
                    S7AreaInput.Read(State_Reg, State_RegNum, State_Addr, out stateReg, ref stateRegNum, out stateAddr);
                }
            }
            catch
            {
                // Any parse or overflow error keeps the dialog open and leaves the item unchanged.
                MessageBox.Show("输入参数错误");
                return;
            }
            // The item is written only after every field has parsed, so it is never left half
            // updated.
            mItem.S7Id = s7id;
            mItem.S7Reg = s7reg;
            mItem.S7RegNum = s7regnum;
            mItem.S7Addr = s7addr;
            mItem.S7Count = count;
            mItem.S7BitOffset = bitOffset;
            mItem.S7TcpReg = tcpReg;
            mItem.S7TcpRegNum = tcpRegNum;
            mItem.S7TcpAddr = tcpAddr;
            // The stored values are list indexes: direction 0 is ">>" and 1 is "<<", and mode
            // follows the cfg_Mode item order.
            mItem.S7TcpToS7 = (byte)Direction.SelectedIndex;
            mItem.Mode = (byte)cfg_Mode.SelectedIndex;
            mItem.StateEnable = (byte)(checkBox1.Checked ? 1 : 0);
            mItem.StateReg = stateReg;
            mItem.StateRegNum = stateRegNum;
            mItem.StateAddr = stateAddr;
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
            // The region number only applies to the first entry (DB).
            S7_REGNUM.Enabled = (S7_REG.SelectedIndex == 0);
        }

        private void S7Tcp_REG_SelectedIndexChanged(object sender, EventArgs e)
        {
            S7Tcp_REGNUM.Enabled = (S7Tcp_REG.SelectedIndex == 0);
        }

        private void State_Reg_SelectedIndexChanged(object sender, EventArgs e)
        {
            State_RegNum.Enabled = (State_Reg.SelectedIndex == 0);
        }

        //位偏移只用于单个字节（数量为1）
        private void S7_COUNT_TextChanged(object sender, EventArgs e)
        {
            // Only the exact text "1" enables the bit-offset boxes.
            bool single = (S7_COUNT.Text.Trim() == "1");
            S7BitOffset.Enabled = single;
            S7TcpBitOffset.Enabled = single;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // This group starts disabled in the designer, and only the check box enables it.
            groupBox3.Enabled = checkBox1.Checked;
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
            this.label9 = new System.Windows.Forms.Label();
            this.S7_ID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.S7_REG = new System.Windows.Forms.ComboBox();
            this.S7_REGNUM = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.S7_ADDR = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.S7BitOffset = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Direction = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.S7Tcp_REG = new System.Windows.Forms.ComboBox();
            this.S7Tcp_REGNUM = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.S7Tcp_ADDR = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.S7TcpBitOffset = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.S7_COUNT = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.State_Reg = new System.Windows.Forms.ComboBox();
            this.State_RegNum = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.State_Addr = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cfg_Mode = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.S7_ID);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.S7_REG);
            this.groupBox2.Controls.Add(this.S7_REGNUM);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.S7_ADDR);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.S7BitOffset);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 129);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "S7";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "站地址";
            // 
            // S7_ID
            // 
            this.S7_ID.Location = new System.Drawing.Point(80, 20);
            this.S7_ID.Name = "S7_ID";
            this.S7_ID.Size = new System.Drawing.Size(114, 21);
            this.S7_ID.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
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
            this.S7_REG.Location = new System.Drawing.Point(80, 49);
            this.S7_REG.Name = "S7_REG";
            this.S7_REG.Size = new System.Drawing.Size(44, 20);
            this.S7_REG.TabIndex = 3;
            this.S7_REG.SelectedIndexChanged += new System.EventHandler(this.S7_REG_SelectedIndexChanged);
            // 
            // S7_REGNUM
            // 
            this.S7_REGNUM.Location = new System.Drawing.Point(130, 49);
            this.S7_REGNUM.Name = "S7_REGNUM";
            this.S7_REGNUM.Size = new System.Drawing.Size(64, 21);
            this.S7_REGNUM.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "起始地址";
            // 
            // S7_ADDR
            // 
            this.S7_ADDR.Location = new System.Drawing.Point(80, 76);
            this.S7_ADDR.Name = "S7_ADDR";
            this.S7_ADDR.Size = new System.Drawing.Size(114, 21);
            this.S7_ADDR.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "位偏移";
            // 
            // S7BitOffset
            // 
            this.S7BitOffset.Location = new System.Drawing.Point(80, 103);
            this.S7BitOffset.Name = "S7BitOffset";
            this.S7BitOffset.Size = new System.Drawing.Size(114, 21);
            this.S7BitOffset.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(227, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "方向";
            // 
            // Direction
            // 
            this.Direction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Direction.FormattingEnabled = true;
            this.Direction.Items.AddRange(new object[] {
            ">>",
            "<<"});
            this.Direction.Location = new System.Drawing.Point(221, 62);
            this.Direction.Name = "Direction";
            this.Direction.Size = new System.Drawing.Size(40, 20);
            this.Direction.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.S7Tcp_REG);
            this.groupBox1.Controls.Add(this.S7Tcp_REGNUM);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.S7Tcp_ADDR);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.S7TcpBitOffset);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.S7_COUNT);
            this.groupBox1.Location = new System.Drawing.Point(267, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 129);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "S7 TCP";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "寄存器";
            // 
            // S7Tcp_REG
            // 
            this.S7Tcp_REG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.S7Tcp_REG.FormattingEnabled = true;
            this.S7Tcp_REG.Items.AddRange(new object[] {
            "DB",
            "M",
            "I",
            "Q"});
            this.S7Tcp_REG.Location = new System.Drawing.Point(69, 21);
            this.S7Tcp_REG.Name = "S7Tcp_REG";
            this.S7Tcp_REG.Size = new System.Drawing.Size(44, 20);
            this.S7Tcp_REG.TabIndex = 1;
            this.S7Tcp_REG.SelectedIndexChanged += new System.EventHandler(this.S7Tcp_REG_SelectedIndexChanged);
            // 
            // S7Tcp_REGNUM
            // 
            this.S7Tcp_REGNUM.Location = new System.Drawing.Point(119, 21);
            this.S7Tcp_REGNUM.Name = "S7Tcp_REGNUM";
            this.S7Tcp_REGNUM.Size = new System.Drawing.Size(105, 21);
            this.S7Tcp_REGNUM.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "起始地址";
            // 
            // S7Tcp_ADDR
            // 
            this.S7Tcp_ADDR.Location = new System.Drawing.Point(69, 49);
            this.S7Tcp_ADDR.Name = "S7Tcp_ADDR";
            this.S7Tcp_ADDR.Size = new System.Drawing.Size(155, 21);
            this.S7Tcp_ADDR.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "位偏移";
            // 
            // S7TcpBitOffset
            // 
            this.S7TcpBitOffset.Location = new System.Drawing.Point(69, 76);
            this.S7TcpBitOffset.Name = "S7TcpBitOffset";
            this.S7TcpBitOffset.Size = new System.Drawing.Size(155, 21);
            this.S7TcpBitOffset.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 7;
            this.label7.Text = "字节数";
            // 
            // S7_COUNT
            // 
            this.S7_COUNT.Location = new System.Drawing.Point(69, 103);
            this.S7_COUNT.Name = "S7_COUNT";
            this.S7_COUNT.Size = new System.Drawing.Size(155, 21);
            this.S7_COUNT.TabIndex = 8;
            this.S7_COUNT.TextChanged += new System.EventHandler(this.S7_COUNT_TextChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 147);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(84, 16);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "状态更新至";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.State_Reg);
            this.groupBox3.Controls.Add(this.State_RegNum);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.State_Addr);
            this.groupBox3.Enabled = false;
            this.groupBox3.Location = new System.Drawing.Point(12, 165);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 68);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "寄存器";
            // 
            // State_Reg
            // 
            this.State_Reg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.State_Reg.FormattingEnabled = true;
            this.State_Reg.Items.AddRange(new object[] {
            "DB",
            "M"});
            this.State_Reg.Location = new System.Drawing.Point(80, 14);
            this.State_Reg.Name = "State_Reg";
            this.State_Reg.Size = new System.Drawing.Size(44, 20);
            this.State_Reg.TabIndex = 1;
            this.State_Reg.SelectedIndexChanged += new System.EventHandler(this.State_Reg_SelectedIndexChanged);
            // 
            // State_RegNum
            // 
            this.State_RegNum.Location = new System.Drawing.Point(130, 14);
            this.State_RegNum.Name = "State_RegNum";
            this.State_RegNum.Size = new System.Drawing.Size(64, 21);
            this.State_RegNum.TabIndex = 2;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 45);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 3;
            this.label14.Text = "起始地址";
            // 
            // State_Addr
            // 
            this.State_Addr.Location = new System.Drawing.Point(80, 41);
            this.State_Addr.Name = "State_Addr";
            this.State_Addr.Size = new System.Drawing.Size(114, 21);
            this.State_Addr.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(275, 151);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "模式";
            // 
            // cfg_Mode
            // 
            this.cfg_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfg_Mode.FormattingEnabled = true;
            this.cfg_Mode.Items.AddRange(new object[] {
            "周期读写",
            "值变化触发",
            "上升沿触发",
            "下降沿触发"});
            this.cfg_Mode.Location = new System.Drawing.Point(352, 147);
            this.cfg_Mode.Name = "cfg_Mode";
            this.cfg_Mode.Size = new System.Drawing.Size(139, 20);
            this.cfg_Mode.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(18, 240);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(173, 12);
            this.label12.TabIndex = 10;
            this.label12.Text = "（注:S7200 V寄存器选择 DB1）";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(335, 210);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(416, 210);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // S7toS7Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 262);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Direction);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cfg_Mode);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label12);
            this.Name = "S7toS7Edit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "S7&S7 编辑";
            this.Load += new System.EventHandler(this.S7toS7Edit_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
