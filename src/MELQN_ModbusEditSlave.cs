namespace PriveLix
{
    /// <summary>
    /// 三菱Q系列（MELQN）从站映射编辑：MEL_ModbusEditSlave 的界面与流程，
    /// 换用 Q 系列寄存器表（MELQN_REG_NAME/BASE/BITS）和 CalcMELQNCount
    /// </summary>
    public class MELQN_ModbusEditSlave : MEL_ModbusEditSlave
    {
        public MELQN_ModbusEditSlave(S7ModbusItem item) : base(item)
        {
        }

        /// <summary>
        /// These three tables must keep the same length and order, since one selection index reads
        /// all of them.
        /// </summary>
        protected override string[] RegName => S7ModbusItem.MELQN_REG_NAME;
        protected override byte[] RegBase => S7ModbusItem.MELQN_REG_BASE;
        protected override byte[] RegBits => S7ModbusItem.MELQN_REG_BITS;
        /// <summary>
        /// Called by the base dialog after all item fields are set.
        /// </summary>
        protected override void CalcCount(S7ModbusItem item) { item.CalcMELQNCount(); }
    }
}
