namespace PriveLix
{
    //Modbus MQTT点设置：tag、站号、功能码(寄存器)、地址、数据类型、bit、32/64位数据的字节顺序
    public partial class frmModbusMqttItemSet : frmMqttItemSetBase
    {
        public ModbusMqttItem modbusMqttItem = new ModbusMqttItem();

        public frmModbusMqttItemSet()
        {
            InitializeComponent();
        }

        //Int32、UInt32、FT32、Double才有字节顺序
        private bool FmtUsed
        {
            get { return comboDataType.SelectedIndex >= 4; }
        }

        protected override void UpdateEnables()
        {
            base.UpdateEnables();
            labelFmt.Enabled = comboFmt.Enabled = FmtUsed;
        }

        protected override void ExchangeItem(bool save)
        {
            ExchangeStnId(save, ref modbusMqttItem.stnid);
            ExchangeCommon(save, ref modbusMqttItem.tag, ref modbusMqttItem.reg, ref modbusMqttItem.addr, ref modbusMqttItem.datatype, ref modbusMqttItem.bit);
            if (!save)
                SelectIndex(comboFmt, modbusMqttItem.fmt);
            else if (FmtUsed)
                modbusMqttItem.fmt = ReadIndex(comboFmt);
        }
    }
}
