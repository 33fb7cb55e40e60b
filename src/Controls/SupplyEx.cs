namespace RentaRa.Controls
{
    /// <summary>
    /// 所有供应商：供应商列表，停用（flg 为 0）的也列出
    /// </summary>
    public class SupplyEx : Supply
    {
        public SupplyEx(ViewInfo viewinfo) : base(viewinfo)
        {
        }
    }
}
