namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>Paging of a list: the page shown, its size and how many items there are in all.</summary>
    public class Page
    {
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int DataCount { get; set; }
    }

    /// <summary>One page of a list as the back-end returns it.</summary>
    public class PageList<T>
    {
        public int Total { get; set; }
        public System.Collections.Generic.List<T> List { get; set; }
    }
}
