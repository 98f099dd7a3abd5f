using System;

namespace PriveLix
{
	//S7转换数据类
	public class S7MqttItem
	{
		public byte bit;//bit
		public UInt16 addr;//地址
		public UInt16 regNum = 1;//DB块号
		public string tag = "";//对应的mqtt消息中的tag信息
		public byte stnid = 1;//站ID
		public byte reg;//0:DB, 1:M, 2:I, 3:Q
		public byte datatype = 1;//同ModbusMqttItem

		public static string[] REG_NAME = { "DB", "M", "I", "Q" };

		public void Copy(S7MqttItem s7item)
		{
			tag = s7item.tag;
			stnid = s7item.stnid;
			reg = s7item.reg;
			regNum = s7item.regNum;
			datatype = s7item.datatype;
			bit = s7item.bit;
			addr = s7item.addr;
		}

		public string getDataType()
		{
			return new ModbusMqttItem { datatype = datatype }.getDataType();
		}

		//得到寄存器的字符串表达方式，如DB1.DBX0.1、MB10
		public string GetRegStr()
		{
			if (reg >= REG_NAME.Length)
				return "";
			if (reg == 0)
				return datatype == 0 ? string.Format("DB{0}.DBX{1}.{2}", regNum, addr, bit) : string.Format("DB{0}.DBB{1}", regNum, addr);
			return datatype == 0 ? string.Format("{0}{1}.{2}", REG_NAME[reg], addr, bit) : string.Format("{0}B{1}", REG_NAME[reg], addr);
		}
	}
}
