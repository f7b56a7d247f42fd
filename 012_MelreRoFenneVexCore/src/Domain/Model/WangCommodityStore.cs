namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// A platform (Koubei) store signed up under the merchant's Alipay partner id.
    /// </summary>
    public class WangCommodityStore
    {
        public string Shop_id { get; set; }
        public string Main_shop_name { get; set; }
        public string Branch_shop_name { get; set; }
    }
}
