namespace RentaRa
{
    /// <summary>
    /// 发货单（设置 1301 为 FHD 时的版式）
    /// </summary>
    public class FrmFhdOrder : FrmXsOrder
    {
        public FrmFhdOrder(string ddbh) : base(ddbh, "发货单", true, "发货人：              收货人签字：")
        {
        }
    }
}
