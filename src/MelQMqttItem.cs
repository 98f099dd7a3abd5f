namespace PriveLix
{
	//三菱Q转换数据类：同MelMqttItem，寄存器表见S7ModbusItem.MELQN_REG_*
	public class MelQMqttItem : MelMqttItem
	{
		protected override string[] RegName { get { return S7ModbusItem.MELQN_REG_NAME; } }
		protected override byte[] RegBase { get { return S7ModbusItem.MELQN_REG_BASE; } }
		protected override byte[] RegBits { get { return S7ModbusItem.MELQN_REG_BITS; } }
	}
}
