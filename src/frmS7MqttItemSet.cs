using System;

namespace PriveLix
{
    //S7 MQTT点设置：tag、站号(S7-TCP时隐藏)、存储区(DB/M/I/Q)、DB块号、字节地址、数据类型、bit(0..7)
    public partial class frmS7MqttItemSet : frmMqttItemSetBase
    {
        public S7MqttItem s7mqttItem = new S7MqttItem();
        public bool hideStnId;

        public frmS7MqttItemSet()
        {
            InitializeComponent();
        }

        protected override bool StnIdUnused
        {
            get { return hideStnId; }
        }

        //S7按字节寻址，位号0..7
        protected override int MaxBit
        {
            get { return 7; }
        }

        //只有DB区有块号
        private bool RegNumUsed
        {
            // Index 0 is "DB" in comboReg's item list, so reordering those items breaks this
            // check.
            get { return comboReg.SelectedIndex == 0; }
        }

        protected override void UpdateEnables()
        {
            base.UpdateEnables();
            labelRegNum.Enabled = textRegNum.Enabled = RegNumUsed;
        }

        protected override void ExchangeItem(bool save)
        {
            ExchangeStnId(save, ref s7mqttItem.stnid);
            // Loading always shows the block number. Saving reads it only for DB, so M/I/Q keep
            // the stored regNum.
            if (!save)
                textRegNum.Text = s7mqttItem.regNum.ToString();
            else if (RegNumUsed)
            {
                UInt16 regNum = ReadUInt16(textRegNum, 10);
                // DB block numbers start at 1, so zero is rejected like an out-of-range value.
                if (regNum == 0)
                    throw new OverflowException();//DB块号从1开始
                s7mqttItem.regNum = regNum;
            }
            ExchangeCommon(save, ref s7mqttItem.tag, ref s7mqttItem.reg, ref s7mqttItem.addr, ref s7mqttItem.datatype, ref s7mqttItem.bit);
        }
    }
}
