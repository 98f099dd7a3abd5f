using System;

namespace PriveLix
{
	//三菱FX/A转换数据类，寄存器表见S7ModbusItem.MEL_REG_*
	public class MelMqttItem
	{
		public byte bit;//bit
		public UInt16 addr;//地址
		public string tag = "";//对应的mqtt消息中的tag信息
		public byte reg;//S7ModbusItem.MEL_REG_NAME的序号
		public byte datatype = 1;//同ModbusMqttItem

		//寄存器表，MelQMqttItem换成Q系列的表
		protected virtual string[] RegName { get { return S7ModbusItem.MEL_REG_NAME; } }
		protected virtual byte[] RegBase { get { return S7ModbusItem.MEL_REG_BASE; } }
		protected virtual byte[] RegBits { get { return S7ModbusItem.MEL_REG_BITS; } }

		public void Copy(MelMqttItem item)
		{
			tag = item.tag;
			reg = item.reg;
			datatype = item.datatype;
			bit = item.bit;
			addr = item.addr;
		}

		public string getDataType()
		{
			return new ModbusMqttItem { datatype = datatype }.getDataType();
		}

		//得到寄存器的字符串表达方式，如D100、X1F、D100.3
		public string GetRegStr()
		{
			if (reg >= RegName.Length)
				return "";
			string str = RegName[reg] + Convert.ToString(addr, RegBase[reg]).ToUpper();
			if (datatype == 0 && RegBits[reg] == 16)
				str += "." + bit;
			return str;
		}
	}
}
