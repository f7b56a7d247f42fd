namespace AutoUpdater.FileInfo
{
    /// <summary>
    /// The newer release the back-end offers: updatecate "0" optional, "1" forced (unzipped into the
    /// program folder), "2" forced (installer); the zip's address, size in bytes and MD5.
    /// </summary>
    public class AutoUpdaterInfo
    {
        public string versionCode { get; set; }
        public string updatecate { get; set; }
        public string desc { get; set; }
        public string downurl { get; set; }
        public string file_size { get; set; }
        public string file_md5 { get; set; }
    }
}
