namespace AutoUpdater.Enum
{
    /// <summary>The step of the update: not started, running, cancelled by the user, done.</summary>
    public enum UpdateStatusEnum
    {
        None,
        Start,
        Cancel,
        Success
    }
}
