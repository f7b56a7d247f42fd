namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// Which copy of a voucher receipt is printed.
    /// </summary>
    public enum PrintTypeEnum
    {
        /// <summary>客户联</summary>
        Customer = 0,
        /// <summary>商户联</summary>
        Shop = 1
    }
}
