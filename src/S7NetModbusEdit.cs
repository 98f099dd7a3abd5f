/*
 * A Windows Forms dialog that edits one S7ModbusItem, a mapping between an S7 area and a Modbus
 * register range. The constructor keeps the caller's item. Load copies the item's values into the
 * controls. Change handlers enable or recolor fields while the user types. The confirm button
 * parses and checks every field, asks for confirmation, and only then writes all values back into
 * the same item object and closes with OK. The caller reads its own item after DialogResult.OK;
 * Cancel closes without touching the item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriveLix
{
    public class S7NetModbusEdit : Form
    {
        /// <summary>
        /// Shared with the caller: Load reads from it, button1_Click writes into it, and
        /// Modbus_ID_TextChanged reads IsEdit from it.
        /// </summary>
        private S7ModbusItem mS7Item;

        private IContainer components;

        private Label label1;

        private Label label2;

        private TextBox S7_REGNUM;

        private ComboBox S7_REG;

        private TextBox S7_ADDR;

        private Label label3;

        private ComboBox Direction;

        private TextBox Modbus_ADDR;

        private ComboBox Modbus_REG;

        private Label label5;

        private GroupBox groupBox1;

        private TextBox Modbus_COUNT;

        private Label label7;

        private Label label6;

        private Label label4;

        private TextBox Modbus_ID;

        private GroupBox groupBox2;

        private TextBox S7_ID;

        private Label label9;

        private Button button1;

        private Button button2;

        private TextBox S7BitOffset;

        private Label label8;

        private Label label10;

        private ComboBox cfg_Mode;

        private Label label11;

        private TextBox Modbus_ID2;

        private Label label12;

        private CheckBox checkBox1;

        private GroupBox groupBox3;

        private Label label13;

        private ComboBox State_Reg;

        private TextBox State_Addr;

        private Label label14;

        private TextBox State_RegNum;

        public S7NetModbusEdit(S7ModbusItem item)
        {
            mS7Item = item;
            // The item is stored before the controls are built, because the text handlers wired
            // here read mS7Item.IsEdit once Load starts setting Text.
            InitializeComponent();
        }

        /// <summary>
        /// A null item closes the dialog before any control is filled.
        /// </summary>
        private void S7ModbusEdit_Load(object sender, EventArgs e)
        {
            if (mS7Item == null)
            {
                Close();
                return;
            }
            if (mS7Item.IsEdit)
            {
                // Editing covers a single item, so the range end is locked and
                // Modbus_ID_TextChanged keeps it equal to the start ID.
                Modbus_ID2.Enabled = false;
            }
            S7_ID.Text = mS7Item.S7Id.ToString();
            S7_REG.SelectedIndex = mS7Item.S7Reg;
            S7_REGNUM.Text = mS7Item.S7RegNum.ToString();
            S7_ADDR.Text = mS7Item.S7Addr.ToString();
            // Setting this Text fires Modbus_ID_TextChanged, which can rewrite Modbus_ID2; the
            // next line then sets the end ID explicitly to the same start ID.
            Modbus_ID.Text = mS7Item.ModbusId.ToString();
            Modbus_ID2.Text = mS7Item.ModbusId.ToString();
            // Changing the selection fires Modbus_REG_SelectedIndexChanged, which validates the
            // count box before it is filled; setting Modbus_COUNT below runs that check again with
            // the real value.
            Modbus_REG.SelectedIndex = mS7Item.ModbusReg;
            Modbus_ADDR.Text = mS7Item.ModbusStart.ToString();
            Direction.SelectedIndex = mS7Item.ModbusToS7;
            Modbus_COUNT.Text = mS7Item.ModbusCount.ToString();
            // Offsets 0-7 are shown, and any larger stored value shows an empty box; button1_Click
            // stores 255 when no offset applies.
            S7BitOffset.Text = ((mS7Item.S7BitOffet < 8) ? mS7Item.S7BitOffet.ToString() : "");
            // A stored mode beyond the list leaves no selection.
            if (mS7Item.Mode < cfg_Mode.Items.Count)
            {
                cfg_Mode.SelectedIndex = mS7Item.Mode;
            }
            else
            {
                cfg_Mode.SelectedIndex = -1;
            }
            // Setting Checked fires checkBox1_CheckedChanged, which enables the state group only
            // when the box is checked.
            checkBox1.Checked = ((mS7Item.StateEnable == 1) ? true : false);
            State_Addr.Text = mS7Item.StateAddr.ToString();
            State_Reg.SelectedIndex = mS7Item.StateReg;
            State_RegNum.Text = mS7Item.StateRegNum.ToString();
        }

        /// <summary>
        /// All parsing sits inside the try. Empty, non-numeric or out-of-range text makes Convert
        /// throw, which shows the parameter error and keeps the dialog open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                byte stateEnable = (byte)(checkBox1.Checked ? 1 : 0);
                uint stateAddr = Convert.ToUInt32(State_Addr.Text);
                byte stateReg = (byte)State_Reg.SelectedIndex;
                ushort stateRegNum = Convert.ToUInt16(State_RegNum.Text);
                byte s7id = Convert.ToByte(S7_ID.Text);
                byte s7reg = (byte)S7_REG.SelectedIndex;
                ushort s7regnum = Convert.ToUInt16(S7_REGNUM.Text);
                uint s7addr = Convert.ToUInt32(S7_ADDR.Text);
                // With no direction selected the index is -1, so Convert.ToByte throws and the
                // catch handles it.
                byte dir = Convert.ToByte(Direction.SelectedIndex);
                byte modbusReg = (byte)Modbus_REG.SelectedIndex;
                ushort modbusAddr = Convert.ToUInt16(Modbus_ADDR.Text);
                byte modbusId = Convert.ToByte(Modbus_ID.Text);
                byte modbusId2 = Convert.ToByte(Modbus_ID2.Text);
                ushort modbusCount = Convert.ToUInt16(Modbus_COUNT.Text);
                byte s7BitOffset = byte.MaxValue;
                byte mode = (byte)cfg_Mode.SelectedIndex;
                // This lookup runs before the range checks below, so an unselected Modbus type
                // (index -1) throws and reaches the catch.
                byte modbusBits = S7ModbusItem.MODBUS_REG_BITS[Modbus_REG.SelectedIndex];
                if (dir >= Direction.Items.Count)
                {
                    MessageBox.Show("方向选择错误");
                    return;
                }
                if (s7reg >= S7_REG.Items.Count)
                {
                    MessageBox.Show("寄存器错误");
                    return;
                }
                // S7 station numbers must be 0-126.
                if (s7id > 126)
                {
                    MessageBox.Show("站点号错误");
                    return;
                }
                if (modbusReg >= Modbus_REG.Items.Count)
                {
                    MessageBox.Show("寄存器错误");
                    return;
                }
                // Station 0 is rejected. Values above 255 have already failed in Convert.ToByte.
                if (modbusId > byte.MaxValue || modbusId == 0)
                {
                    MessageBox.Show("Modbus站点号错误");
                    return;
                }
                if (modbusId2 > byte.MaxValue || modbusId2 == 0)
                {
                    MessageBox.Show("Modbus站点号错误");
                    return;
                }
                // In insert mode one item is created per station from modbusId to modbusId2, so
                // the end ID must not be below the start.
                if (modbusId2 < modbusId)
                {
                    MessageBox.Show("Modbus站点号错误");
                    return;
                }
                if (modbusBits == 16 && modbusCount > 110)
                {
                    MessageBox.Show("Modbus寄存器数错误");
                    return;
                }
                if (modbusBits == 1 && modbusCount > 2000)
                {
                    MessageBox.Show("Modbus寄存器数错误");
                    return;
                }
                // Single-bit types allow a count of 1 or a multiple of 8. For example, 16 passes
                // and 12 is rejected.
                if (modbusBits == 1 && modbusCount % 8 != 0 && modbusCount != 1)
                {
                    MessageBox.Show("该Modbus寄存器数量需单个或8的倍数");
                    return;
                }
                // Index 2 of S7_REG is "I", and direction 1 is "<<". The messages treat "<<" as
                // writing into S7 and ">>" as writing into Modbus, where DiscreteInput and
                // InputRegister (indexes 1 and 3) are read-only.
                if (S7_REG.SelectedIndex == 2 && Direction.SelectedIndex == 1)
                {
                    MessageBox.Show("该S7寄存器不支持写入");
                    return;
                }
                if ((Modbus_REG.SelectedIndex == 1 || Modbus_REG.SelectedIndex == 3) && Direction.SelectedIndex == 0)
                {
                    MessageBox.Show("该Modbus寄存器不支持写入");
                    return;
                }
                // A bit offset is read only when exactly one bit is mapped. Otherwise 255 is
                // stored, and Load shows that as an empty box.
                if (modbusBits == 1 && modbusCount == 1)
                {
                    s7BitOffset = Convert.ToByte(S7BitOffset.Text);
                    if (s7BitOffset >= 8)
                    {
                        MessageBox.Show("S7位偏移设置范围(0-7)");
                        return;
                    }
                }
                else
                {
                    s7BitOffset = byte.MaxValue;
                }
                ushort s7count = 0;
                // For 16-bit registers the S7 length is 2 bytes per register, so 10 registers need
                // 20. For 1-bit types it is (count-1)/8+1 bytes, so 16 coils give 15/8+1 = 2 bytes
                // and 1 coil gives 1.
                s7count = ((modbusBits != 16) ? ((ushort)((modbusCount - 1) / (8 / modbusBits) + 1)) : ((ushort)(modbusCount * 2)));
                // In insert mode the prompt shows how many items will be created. For example, IDs
                // 3 to 5 give 5-3+1 = 3.
                if (mS7Item.IsEdit)
                {
                    if (MessageBox.Show("确定要修改映射项", "确认信息", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                else if (MessageBox.Show("确定要插入" + (modbusId2 - modbusId + 1) + "条映射项", "确认信息", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                // Writes happen only after every check and the confirmation pass, so a rejected or
                // declined attempt leaves the item unchanged.
                mS7Item.S7Id = s7id;
                mS7Item.S7Reg = s7reg;
                mS7Item.S7RegNum = s7regnum;
                mS7Item.S7Addr = s7addr;
                mS7Item.S7Count = s7count;
                mS7Item.ModbusToS7 = dir;
                mS7Item.ModbusReg = modbusReg;
                mS7Item.ModbusStart = modbusAddr;
                mS7Item.ModbusId = modbusId;
                mS7Item.ModbusId2 = modbusId2;
                mS7Item.ModbusCount = modbusCount;
                mS7Item.S7BitOffet = s7BitOffset;
                mS7Item.Mode = mode;
                mS7Item.StateEnable = stateEnable;
                mS7Item.StateAddr = stateAddr;
                mS7Item.StateReg = stateReg;
                mS7Item.StateRegNum = stateRegNum;
            }
            catch
            {
                MessageBox.Show("参数异常");
                return;
            }
            // Only a successful save reaches this line; every early return keeps the dialog open.
            base.DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Also runs when the Modbus type changes. It sets which fields are enabled and colors the
        /// count box without blocking input.
        /// </summary>
        private void Modbus_COUNT_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // SingleCoil and SingleRegister (indexes 4 and 5) always use a count of 1. Setting
                // Text re-enters this handler once, and that call finds "1" already in place.
                if (Modbus_REG.SelectedIndex >= 4)
                {
                    Modbus_COUNT.Text = "1";
                    Modbus_COUNT.Enabled = false;
                }
                else
                {
                    Modbus_COUNT.Enabled = true;
                }
                // Coil, DiscreteInput and SingleCoil are single-bit types, and the bit offset is
                // enabled only for a count of 1. Toggling Enabled fires
                // S7BitOffset_EnabledChanged.
                if (Modbus_REG.SelectedIndex == 0 || Modbus_REG.SelectedIndex == 1 || Modbus_REG.SelectedIndex == 4)
                {
                    if (Convert.ToUInt16(Modbus_COUNT.Text) == 1)
                    {
                        S7BitOffset.Enabled = true;
                    }
                    else
                    {
                        S7BitOffset.Enabled = false;
                    }
                }
                else
                {
                    S7BitOffset.Enabled = false;
                }
                ushort count = Convert.ToUInt16(Modbus_COUNT.Text);
                byte modbusBits = S7ModbusItem.MODBUS_REG_BITS[Modbus_REG.SelectedIndex];
                // These exceptions only send control to the catch, which turns the box red; their
                // messages are never shown.
                if (modbusBits == 0 || count == 0)
                {
                    throw new Exception("modbus寄存器类型错误");
                }
                // For a 1-bit type, 8/1 = 8, so a count of 12 turns red while 1 or 16 stays white.
                if (modbusBits != 16 && count % (8 / modbusBits) != 0 && count != 1)
                {
                    throw new Exception(string.Format("modbus寄存器必须是{0}的倍数", (byte)(8 / modbusBits)));
                }
                if (modbusBits == 16)
                {
                    if (count <= 110)
                    {
                        Modbus_COUNT.BackColor = Color.White;
                    }
                    else
                    {
                        Modbus_COUNT.BackColor = Color.Red;
                    }
                }
                else if (count <= 1760)
                {
                    Modbus_COUNT.BackColor = Color.White;
                }
                else
                {
                    Modbus_COUNT.BackColor = Color.Red;
                }
            }
            catch
            {
                Modbus_COUNT.BackColor = Color.Red;
            }
        }

        private void S7_REG_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (S7_REG.SelectedIndex == 0)
            {
                S7_REGNUM.Enabled = true;
            }
            else
            {
                S7_REGNUM.Enabled = false;
            }
        }

        /// <summary>
        /// A type change re-applies the count rules and the bit-offset enabling to the current
        /// count.
        /// </summary>
        private void Modbus_REG_SelectedIndexChanged(object sender, EventArgs e)
        {
            Modbus_COUNT_TextChanged(sender, e);
        }

        /// <summary>
        /// The offset is checked only while enabled; a disabled box is always white.
        /// </summary>
        private void S7BitOffset_TextChanged(object sender, EventArgs e)
        {
            if (S7BitOffset.Enabled)
            {
                try
                {
                    if (Convert.ToByte(S7BitOffset.Text) < 8)
                    {
                        S7BitOffset.BackColor = Color.White;
                    }
                    else
                    {
                        S7BitOffset.BackColor = Color.Red;
                    }
                    return;
                }
                catch
                {
                    S7BitOffset.BackColor = Color.Red;
                    return;
                }
            }
            S7BitOffset.BackColor = Color.White;
        }

        /// <summary>
        /// Re-enabling re-runs the text check, so an out-of-range offset already in the box turns
        /// red again.
        /// </summary>
        private void S7BitOffset_EnabledChanged(object sender, EventArgs e)
        {
            if (!S7BitOffset.Enabled)
            {
                S7BitOffset.BackColor = Color.White;
            }
            else
            {
                S7BitOffset_TextChanged(sender, e);
            }
        }

        /// <summary>
        /// Red when either ID fails to parse or the end is below the start.
        /// </summary>
        private void Modbus_ID2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                byte id2 = Convert.ToByte(Modbus_ID2.Text);
                byte id = Convert.ToByte(Modbus_ID.Text);
                if (id2 < id || id2 > byte.MaxValue)
                {
                    Modbus_ID2.BackColor = Color.Red;
                }
                else
                {
                    Modbus_ID2.BackColor = Color.White;
                }
            }
            catch
            {
                Modbus_ID2.BackColor = Color.Red;
            }
        }

        private void Modbus_ID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                byte modbusid = Convert.ToByte(Modbus_ID.Text);
                if (modbusid > byte.MaxValue || modbusid == 0)
                {
                    Modbus_ID.BackColor = Color.Red;
                }
                else
                {
                    Modbus_ID.BackColor = Color.White;
                }
                // In edit mode the end ID mirrors the start. Otherwise an end below the new start
                // is raised to it, which fires Modbus_ID2_TextChanged to recolor it.
                if (mS7Item.IsEdit)
                {
                    Modbus_ID2.Text = Modbus_ID.Text;
                    return;
                }
                try
                {
                    byte id2 = Convert.ToByte(Modbus_ID2.Text);
                    if (modbusid > id2)
                    {
                        Modbus_ID2.Text = Modbus_ID.Text;
                    }
                    else if (id2 < modbusid || id2 > byte.MaxValue || id2 == 0)
                    {
                        Modbus_ID2.BackColor = Color.Red;
                    }
                    else
                    {
                        Modbus_ID2.BackColor = Color.White;
                    }
                }
                catch
                {
                    Modbus_ID2.BackColor = Color.Red;
                }
            }
            catch
            {
                Modbus_ID.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// The designer creates the state group disabled, so its fields are editable only while the
        /// box is checked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                groupBox3.Enabled = true;
            }
            else
            {
                groupBox3.Enabled = false;
            }
        }

        /// <summary>
        /// Releases the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The item order in each combo box defines the indexes that Load, button1_Click and the
        /// change handlers compare against. Reordering items changes what every stored index means.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            S7_REGNUM = new System.Windows.Forms.TextBox();
            S7_REG = new System.Windows.Forms.ComboBox();
            S7_ADDR = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            Direction = new System.Windows.Forms.ComboBox();
            Modbus_ADDR = new System.Windows.Forms.TextBox();
            Modbus_REG = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label11 = new System.Windows.Forms.Label();
            Modbus_ID2 = new System.Windows.Forms.TextBox();
            Modbus_COUNT = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            Modbus_ID = new System.Windows.Forms.TextBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            S7BitOffset = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            S7_ID = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            label10 = new System.Windows.Forms.Label();
            cfg_Mode = new System.Windows.Forms.ComboBox();
            label12 = new System.Windows.Forms.Label();
            checkBox1 = new System.Windows.Forms.CheckBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            label13 = new System.Windows.Forms.Label();
            State_Reg = new System.Windows.Forms.ComboBox();
            State_Addr = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            State_RegNum = new System.Windows.Forms.TextBox();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 57);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(41, 12);
            label1.TabIndex = 0;
            label1.Text = "寄存器";
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 82);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(53, 12);
            label2.TabIndex = 1;
            label2.Text = "起始地址";
            S7_REGNUM.Location = new System.Drawing.Point(130, 48);
            S7_REGNUM.Name = "S7_REGNUM";
            S7_REGNUM.Size = new System.Drawing.Size(64, 21);
            S7_REGNUM.TabIndex = 2;
            S7_REG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            S7_REG.FormattingEnabled = true;
            S7_REG.Items.AddRange(new object[]
            {
                "DB",
                "M",
                "I",
                "Q"
            });
            S7_REG.Location = new System.Drawing.Point(80, 50);
            S7_REG.Name = "S7_REG";
            S7_REG.Size = new System.Drawing.Size(44, 20);
            S7_REG.TabIndex = 3;
            S7_REG.SelectedIndexChanged += new System.EventHandler(S7_REG_SelectedIndexChanged);
            S7_ADDR.Location = new System.Drawing.Point(80, 77);
            S7_ADDR.Name = "S7_ADDR";
            S7_ADDR.Size = new System.Drawing.Size(114, 21);
            S7_ADDR.TabIndex = 4;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(227, 47);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(29, 12);
            label3.TabIndex = 5;
            label3.Text = "方向";
            Direction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            Direction.FormattingEnabled = true;
            Direction.Items.AddRange(new object[]
            {
                ">>",
                "<<"
            });
            Direction.Location = new System.Drawing.Point(221, 62);
            Direction.Name = "Direction";
            Direction.Size = new System.Drawing.Size(40, 20);
            Direction.TabIndex = 6;
            Modbus_ADDR.Location = new System.Drawing.Point(69, 75);
            Modbus_ADDR.Name = "Modbus_ADDR";
            Modbus_ADDR.Size = new System.Drawing.Size(155, 21);
            Modbus_ADDR.TabIndex = 11;
            Modbus_REG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            Modbus_REG.FormattingEnabled = true;
            Modbus_REG.Items.AddRange(new object[]
            {
                "[01]Coil Status",
                "[02]DiscreteInput",
                "[03]HoldingRegister",
                "[04]InputRegister",
                "[05]SingleCoil",
                "[06]SingleRegister"
            });
            Modbus_REG.Location = new System.Drawing.Point(69, 49);
            Modbus_REG.Name = "Modbus_REG";
            Modbus_REG.Size = new System.Drawing.Size(155, 20);
            Modbus_REG.TabIndex = 10;
            Modbus_REG.SelectedIndexChanged += new System.EventHandler(Modbus_REG_SelectedIndexChanged);
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(6, 25);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(41, 12);
            label5.TabIndex = 13;
            label5.Text = "站地址";
            groupBox1.Controls.Add(label11);
            groupBox1.Controls.Add(Modbus_ID2);
            groupBox1.Controls.Add(Modbus_COUNT);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(Modbus_ID);
            groupBox1.Controls.Add(Modbus_ADDR);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(Modbus_REG);
            groupBox1.Location = new System.Drawing.Point(267, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(230, 129);
            groupBox1.TabIndex = 14;
            groupBox1.TabStop = false;
            groupBox1.Text = "Modbus";
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(135, 25);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(17, 12);
            label11.TabIndex = 21;
            label11.Text = "至";
            Modbus_ID2.Location = new System.Drawing.Point(158, 20);
            Modbus_ID2.Name = "Modbus_ID2";
            Modbus_ID2.Size = new System.Drawing.Size(66, 21);
            Modbus_ID2.TabIndex = 20;
            Modbus_ID2.TextChanged += new System.EventHandler(Modbus_ID2_TextChanged);
            Modbus_COUNT.Location = new System.Drawing.Point(69, 105);
            Modbus_COUNT.Name = "Modbus_COUNT";
            Modbus_COUNT.Size = new System.Drawing.Size(155, 21);
            Modbus_COUNT.TabIndex = 19;
            Modbus_COUNT.TextChanged += new System.EventHandler(Modbus_COUNT_TextChanged);
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(8, 109);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(29, 12);
            label7.TabIndex = 18;
            label7.Text = "数量";
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(6, 80);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(53, 12);
            label6.TabIndex = 17;
            label6.Text = "起始地址";
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 53);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(41, 12);
            label4.TabIndex = 16;
            label4.Text = "寄存器";
            Modbus_ID.Location = new System.Drawing.Point(69, 20);
            Modbus_ID.Name = "Modbus_ID";
            Modbus_ID.Size = new System.Drawing.Size(60, 21);
            Modbus_ID.TabIndex = 15;
            Modbus_ID.TextChanged += new System.EventHandler(Modbus_ID_TextChanged);
            groupBox2.Controls.Add(S7BitOffset);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(S7_ID);
            groupBox2.Controls.Add(label9);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(S7_REG);
            groupBox2.Controls.Add(S7_REGNUM);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(S7_ADDR);
            groupBox2.Location = new System.Drawing.Point(12, 12);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(200, 129);
            groupBox2.TabIndex = 15;
            groupBox2.TabStop = false;
            groupBox2.Text = "S7";
            S7BitOffset.Location = new System.Drawing.Point(80, 102);
            S7BitOffset.Name = "S7BitOffset";
            S7BitOffset.Size = new System.Drawing.Size(114, 21);
            S7BitOffset.TabIndex = 22;
            S7BitOffset.EnabledChanged += new System.EventHandler(S7BitOffset_EnabledChanged);
            S7BitOffset.TextChanged += new System.EventHandler(S7BitOffset_TextChanged);
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(6, 107);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(41, 12);
            label8.TabIndex = 18;
            label8.Text = "位偏移";
            S7_ID.Location = new System.Drawing.Point(80, 20);
            S7_ID.Name = "S7_ID";
            S7_ID.Size = new System.Drawing.Size(114, 21);
            S7_ID.TabIndex = 21;
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(6, 25);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(41, 12);
            label9.TabIndex = 20;
            label9.Text = "站地址";
            button1.Location = new System.Drawing.Point(335, 181);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 16;
            button1.Text = "确定";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            button2.Location = new System.Drawing.Point(416, 181);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(75, 23);
            button2.TabIndex = 17;
            button2.Text = "关闭";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click);
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(275, 147);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(29, 12);
            label10.TabIndex = 18;
            label10.Text = "模式";
            cfg_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cfg_Mode.FormattingEnabled = true;
            cfg_Mode.Items.AddRange(new object[]
            {
                "周期读写",
                "值变化触发"
            });
            cfg_Mode.Location = new System.Drawing.Point(352, 144);
            cfg_Mode.Name = "cfg_Mode";
            cfg_Mode.Size = new System.Drawing.Size(139, 20);
            cfg_Mode.TabIndex = 19;
            label12.AutoSize = true;
            label12.ForeColor = System.Drawing.Color.Red;
            label12.Location = new System.Drawing.Point(18, 214);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(173, 12);
            label12.TabIndex = 20;
            label12.Text = "（注:S7200 V寄存器选择 DB1）";
            checkBox1.AutoSize = true;
            checkBox1.Location = new System.Drawing.Point(12, 147);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(84, 16);
            checkBox1.TabIndex = 32;
            checkBox1.Text = "状态更新至";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
            groupBox3.Controls.Add(label13);
            groupBox3.Controls.Add(State_Reg);
            groupBox3.Controls.Add(State_Addr);
            groupBox3.Controls.Add(label14);
            groupBox3.Controls.Add(State_RegNum);
            groupBox3.Enabled = false;
            groupBox3.Location = new System.Drawing.Point(12, 147);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(200, 64);
            groupBox3.TabIndex = 33;
            groupBox3.TabStop = false;
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(19, 18);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(41, 12);
            label13.TabIndex = 28;
            label13.Text = "寄存器";
            State_Reg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            State_Reg.FormattingEnabled = true;
            State_Reg.Items.AddRange(new object[]
            {
                "DB",
                "M"
            });
            State_Reg.Location = new System.Drawing.Point(83, 14);
            State_Reg.Name = "State_Reg";
            State_Reg.Size = new System.Drawing.Size(63, 20);
            State_Reg.TabIndex = 28;
            State_Addr.Location = new System.Drawing.Point(81, 40);
            State_Addr.Name = "State_Addr";
            State_Addr.Size = new System.Drawing.Size(113, 21);
            State_Addr.TabIndex = 28;
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(9, 43);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(53, 12);
            label14.TabIndex = 30;
            label14.Text = "起始地址";
            State_RegNum.Location = new System.Drawing.Point(152, 14);
            State_RegNum.Name = "State_RegNum";
            State_RegNum.Size = new System.Drawing.Size(42, 21);
            State_RegNum.TabIndex = 28;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(501, 238);
            Controls.Add(checkBox1);
            Controls.Add(groupBox3);
            Controls.Add(label12);
            Controls.Add(cfg_Mode);
            Controls.Add(label10);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(Direction);
            Controls.Add(label3);
            Name = "S7ModbusEdit";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "S7&Modbus 编辑";
            Load += new System.EventHandler(S7ModbusEdit_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
