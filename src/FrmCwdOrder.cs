namespace RentaRa
{
    /// <summary>
    /// 销售财务单据（xs_orders 的发货单、退货单，按 xs_salesmx 的合同价计价）
    /// </summary>
    public class FrmCwdOrder : FrmCwOrder
    {
        public FrmCwdOrder(string cwdh) : base(cwdh, "xs", "sp", "spdj", "销售财务单据")
        {
        }
    }
}
