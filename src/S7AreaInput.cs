using System;
using System.Windows.Forms;

namespace PriveLix
{
    /// <summary>
    /// S7区域输入（寄存器 DB/M/I/Q + DB块号 + 起始地址）的显示与读取，
    /// S7ModbusEditSlave、S7toS7Edit 共用
    /// </summary>
    internal static class S7AreaInput
    {
        /// <summary>选中第 index 项；超出范围则不选</summary>
        public static void Select(ComboBox box, int index)
        {
            // An area byte past the item count leaves the box unselected instead of throwing.
            box.SelectedIndex = (index < box.Items.Count) ? index : -1;
        }

        public static void Show(ComboBox reg, TextBox regNum, TextBox addr, byte area, ushort dbNum, uint start)
        {
            Select(reg, area);
            regNum.Text = dbNum.ToString();
            // A block number only applies when the first item, DB, is selected.
            regNum.Enabled = (reg.SelectedIndex == 0);
            addr.Text = start.ToString();
        }

        /// <summary>
        /// 读取输入；DB块号只在选 DB 时读取（否则 dbNum 不变）。
        /// 未选寄存器、DB块号为0或地址超出3字节时抛出 FormatException，数字格式错误时抛出 Convert 的异常
        /// </summary>
        public static void Read(ComboBox reg, TextBox regNum, TextBox addr, out byte area, ref ushort dbNum, out uint start)
        {
            if (reg.SelectedIndex < 0)
            {
                throw new FormatException("寄存器错误");
            }
            // The area code is the combo index, so the item order must match the stored area
            // values, with DB first.
            area = (byte)reg.SelectedIndex;
            if (area == 0)
            {
                dbNum = Convert.ToUInt16(regNum.Text);
                if (dbNum == 0)
                {
                    throw new FormatException("DB块号错误");
                }
            }
            start = Convert.ToUInt32(addr.Text);
            // The start address must fit in 3 bytes, 0 to 16777215.
            if (start > 0xFFFFFF)
            {
                throw new FormatException("地址错误");
            }
        }
    }
}
