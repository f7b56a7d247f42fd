namespace MelreRo.FenneVex.Domain.Entity
{
    /// <summary>
    /// Which kinds of online order the shop has bought (1 = yes), as the back-end reports them.
    /// </summary>
    public class ShopOrderType
    {
        public ShopOrderType()
        {
        }

        public ShopOrderType(int food, int waimai, int book, int retail, int hotel, int shop, int storePro, int groupon)
        {
            Food = food;
            Waimai = waimai;
            Book = book;
            Retail = retail;
            Hotel = hotel;
            Shop = shop;
            StorePro = storePro;
            Groupon = groupon;
        }

        public int Food { get; set; }
        public int Waimai { get; set; }
        public int Book { get; set; }
        public int Retail { get; set; }
        public int Hotel { get; set; }
        public int Shop { get; set; }
        public int StorePro { get; set; }
        public int Groupon { get; set; }
    }

    /// <summary>The shop's reply to GetShopOrderType: {"shoptype":{...}}.</summary>
    public class ShopOrderTypeInfo
    {
        public ShopOrderType ShopType { get; set; }
    }
}
