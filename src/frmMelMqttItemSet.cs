namespace PriveLix
{
    //三菱MQTT点设置：tag、寄存器、地址(按寄存器的进制输入)、数据类型、bit。没有站号。
    //寄存器表由构造函数给出：本窗体用MEL_REG_*，frmMelQMqttItemSet用MELQN_REG_*。
    public partial class frmMelMqttItemSet : frmMqttItemSetBase
    {
        public MelMqttItem melmqttItem = new MelMqttItem();

        private readonly byte[] mRegBases;//寄存器地址的进制
        private readonly byte[] mRegBits;//寄存器的位数，1为位寄存器

        public frmMelMqttItemSet()
            : this(S7ModbusItem.MEL_REG_NAME, S7ModbusItem.MEL_REG_BASE, S7ModbusItem.MEL_REG_BITS)
        {
        }

        /// <summary>
        /// regNames, regBases and regBits are read at the same comboReg index, so the three tables
        /// must have the same length and order.
        /// </summary>
        protected frmMelMqttItemSet(string[] regNames, byte[] regBases, byte[] regBits)
        {
            InitializeComponent();
            mRegBases = regBases;
            mRegBits = regBits;
            comboReg.Items.AddRange(regNames);
        }

        protected override bool StnIdUnused
        {
            get { return true; }
        }

        protected override int AddrBase
        {
            // With no register selected, the address is treated as decimal.
            get { return comboReg.SelectedIndex < 0 ? 10 : mRegBases[comboReg.SelectedIndex]; }
        }

        //位寄存器(X、Y、M…)的地址本身就是位地址，只有字寄存器才用bit
        protected override bool BitUsed
        {
            get { return base.BitUsed && (comboReg.SelectedIndex < 0 || mRegBits[comboReg.SelectedIndex] > 1); }
        }

        protected override void ExchangeItem(bool save)
        {
            ExchangeCommon(save, ref melmqttItem.tag, ref melmqttItem.reg, ref melmqttItem.addr, ref melmqttItem.datatype, ref melmqttItem.bit);
        }

        protected override void UpdateEnables()
        {
            base.UpdateEnables();
            // This runs after the base update so the label follows the register now selected. Any
            // base other than 8 or 16 shows as decimal.
            labelAddrBase.Text = AddrBase == 8 ? "八进制" : AddrBase == 16 ? "十六进制" : "十进制";
        }
    }
}
