namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// The signed-in shop (Config\ShopConfig.json).
    /// </summary>
    public class ShopConfig
    {
        public string Company { get; set; }
        public string NickName { get; set; }
        public string ShopName { get; set; }
    }
}
