namespace AutoUpdater.Enum
{
    /// <summary>Whether the back-end's reply could be read.</summary>
    public enum RepositoryCode
    {
        Success,
        Fail
    }
}
