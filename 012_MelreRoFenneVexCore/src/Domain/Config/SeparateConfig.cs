namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// Split-order printing settings (Config\SeparateConfig.json): customer, kitchen and merchant
    /// copies of online orders.
    /// </summary>
    public class SeparateConfig
    {
    }
}
