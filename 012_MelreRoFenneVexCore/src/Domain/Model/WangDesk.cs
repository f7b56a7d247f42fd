namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>A table of a platform store: seats Mix to Max; Table_status 0 空闲, 1 占用, 2 不可用.</summary>
    public class WangDesk
    {
        public string Table_num { get; set; }
        public int Mix { get; set; }
        public int Max { get; set; }
        public string Table_status { get; set; }
    }
}
