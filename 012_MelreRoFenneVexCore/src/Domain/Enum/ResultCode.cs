namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// Outcome of a service or repository call.
    /// </summary>
    public enum ResultCode
    {
        Success = 0,
        Error = 1
    }
}
