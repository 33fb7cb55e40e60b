namespace RentaRa
{
    /// <summary>
    /// 采购财务单据（kf_orders 的采购入库、采购退货，按 kf_salesmx 的合同价计价）
    /// </summary>
    public class FrmCgdOrder : FrmCwOrder
    {
        public FrmCgdOrder(string cwdh) : base(cwdh, "kf", "gd", "gddj", "采购财务单据")
        {
        }
    }
}
