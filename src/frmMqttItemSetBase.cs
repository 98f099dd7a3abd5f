using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriveLix
{
    //MQTT点设置对话框的公共部分：tag、站号、寄存器、地址、数据类型、bit以及确定/取消。
    //派生的对话框(frmModbusMqttItemSet、frmS7MqttItemSet、frmMelMqttItemSet、frmMelQMqttItemSet)
    //在ExchangeItem中把各自的点与这些控件互相复制，并加上自己的寄存器列表和控件。
    //本窗体不设置AutoScale：由最终的对话框在其InitializeComponent中统一缩放一次，继承的控件不会被缩放两次。
    public partial class frmMqttItemSetBase : Form
    {
        private Control mInput;//最后一个被读取的输入控件，出错时把焦点移到这里

        protected frmMqttItemSetBase()
        {
            InitializeComponent();
        }

        //点没有站号，或调用者要求隐藏站号
        protected virtual bool StnIdUnused
        {
            get { return false; }
        }

        //当前寄存器的地址进制
        protected virtual int AddrBase
        {
            get { return 10; }
        }

        //bit的最大值
        protected virtual int MaxBit
        {
            get { return 15; }
        }

        //当前的寄存器和数据类型是否用到bit
        protected virtual bool BitUsed
        {
            get { return comboDataType.SelectedIndex == 0; }
        }

        //点 ↔ 控件(类似MFC的UpdateData)：save为false时把点显示到控件，为true时把控件读回点。
        //读回时输入错误抛出FormatException/OverflowException/ArgumentException，此前读好的字段已写入点：
        //点是对话框自己的副本，调用者只在OK时把它复制回去。
        protected virtual void ExchangeItem(bool save)
        {
        }

        //根据寄存器和数据类型使能控件
        protected virtual void UpdateEnables()
        {
            labelBit.Enabled = textBit.Enabled = BitUsed;
        }

        protected void ExchangeStnId(bool save, ref byte stnid)
        {
            if (!save)
                textStnId.Text = stnid.ToString();
            else if (!StnIdUnused)
                stnid = ReadByte(textStnId, byte.MaxValue);
        }

        protected void ExchangeCommon(bool save, ref string tag, ref byte reg, ref UInt16 addr, ref byte datatype, ref byte bit)
        {
            if (!save)
            {
                textTag.Text = tag;
                SelectIndex(comboReg, reg);//先选寄存器，地址按它的进制显示
                textAddr.Text = Convert.ToString(addr, AddrBase).ToUpper();
                SelectIndex(comboDataType, datatype);
                textBit.Text = bit.ToString();
                return;
            }
            tag = textTag.Text.Trim();
            reg = ReadIndex(comboReg);
            addr = ReadUInt16(textAddr, AddrBase);
            datatype = ReadIndex(comboDataType);
            bit = BitUsed ? ReadByte(textBit, MaxBit) : (byte)0;
        }

        //超出列表的值不选中，确定时报错
        protected static void SelectIndex(ComboBox combo, int index)
        {
            combo.SelectedIndex = index < combo.Items.Count ? index : -1;
        }

        protected byte ReadIndex(ComboBox combo)
        {
            mInput = combo;
            if (combo.SelectedIndex < 0)
                throw new FormatException();
            return (byte)combo.SelectedIndex;
        }

        protected byte ReadByte(TextBox box, int max)
        {
            mInput = box;
            byte value = Convert.ToByte(box.Text.Trim());
            if (value > max)
                throw new OverflowException();
            return value;
        }

        protected UInt16 ReadUInt16(TextBox box, int fromBase)
        {
            mInput = box;
            return Convert.ToUInt16(box.Text.Trim(), fromBase);
        }

        //隐藏站号一行，下面的控件(包括确定/取消)上移，窗体变矮
        private void CollapseStnId()
        {
            int pitch = comboReg.Top - textStnId.Top;
            labelStnId.Visible = textStnId.Visible = false;
            foreach (Control c in Controls)
            {
                if (c.Top > labelStnId.Bottom)
                    c.Top -= pitch;
            }
            ClientSize = new Size(ClientSize.Width, ClientSize.Height - pitch);
        }

        private void frmMqttItemSetBase_Load(object sender, EventArgs e)
        {
            if (StnIdUnused)
                CollapseStnId();
            ExchangeItem(false);
            UpdateEnables();
        }

        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEnables();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textTag.Text.Trim().Length == 0)
            {
                MessageBox.Show("tag不能为空", "信息提示");
                textTag.Focus();
                return;
            }
            mInput = null;
            try
            {
                ExchangeItem(true);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException)
            {
                MessageBox.Show("输入参数错误", "信息提示");
                if (mInput != null)
                    mInput.Focus();
                if (mInput is TextBox)
                    ((TextBox)mInput).SelectAll();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
