using AutoUpdater.Enum;

namespace AutoUpdater.FileInfo
{
    /// <summary>The back-end's reply to the update check: status 1 is success, data the release (empty when none is newer).</summary>
    public class ResponseModel
    {
        public int Status { get; set; }
        public string Info { get; set; }
        public object Data { get; set; }
        public RepositoryCode Result { get; set; }
    }
}
