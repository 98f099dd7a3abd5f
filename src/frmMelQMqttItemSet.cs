namespace PriveLix
{
    //三菱Q MQTT点设置：与frmMelMqttItemSet相同，寄存器表为MELQN_REG_*，点为MelQMqttItem
    public partial class frmMelQMqttItemSet : frmMelMqttItemSet
    {
        /// <summary>
        /// This hides the base field. The override below makes the dialog exchange this
        /// MelQMqttItem, so callers must read it through this type.
        /// </summary>
        public new MelQMqttItem melmqttItem = new MelQMqttItem();

        public frmMelQMqttItemSet()
            : base(S7ModbusItem.MELQN_REG_NAME, S7ModbusItem.MELQN_REG_BASE, S7ModbusItem.MELQN_REG_BITS)
        {
            // Sets only this form's name and title. The controls come from the base constructors.
            InitializeComponent();
        }

        protected override void ExchangeItem(bool save)
        {
            ExchangeCommon(save, ref melmqttItem.tag, ref melmqttItem.reg, ref melmqttItem.addr, ref melmqttItem.datatype, ref melmqttItem.bit);
        }
    }
}
