namespace AutoUpdater.FileInfo
{
    /// <summary>A downloaded file: its name and the folder under the update folder it is saved in.</summary>
    public class FileItem
    {
        public string Name { get; set; }
        public string SavePath { get; set; }
    }
}
