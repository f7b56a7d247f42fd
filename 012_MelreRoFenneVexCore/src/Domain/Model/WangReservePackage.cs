namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// A reservation package the store sells on the platform.
    /// </summary>
    public class WangReservePackage
    {
        public string Product_id { get; set; }
        public string Subject { get; set; }
        public decimal Original_price { get; set; }
        public decimal Price { get; set; }
        /// <summary>1 on sale (上架), 0 off sale (下架).</summary>
        public int Product_status { get; set; }
    }
}
