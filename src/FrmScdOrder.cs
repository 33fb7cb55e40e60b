/*
 * A sales order view titled by the order's jllx value, without customer contact details.
 */
namespace RentaRa
{
    /// <summary>
    /// 生产单或维修单
    /// </summary>
    public class FrmScdOrder : FrmXsOrder
    {
        public FrmScdOrder(string ddbh) : base(ddbh, "", false, "生产负责人：              质检：")
        {
        }
    }
}
