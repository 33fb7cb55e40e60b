/*
 * A sales order view titled 送货单 that shows the customer's contact, phone and address.
 */
namespace RentaRa
{
    /// <summary>
    /// 送货单（发货单的另一版式）
    /// </summary>
    public class FrmShdOrder : FrmXsOrder
    {
        public FrmShdOrder(string ddbh) : base(ddbh, "送货单", true, "送货人：              收货单位签章：")
        {
        }
    }
}
