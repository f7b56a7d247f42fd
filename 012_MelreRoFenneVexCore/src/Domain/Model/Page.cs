namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// The page a list shows: its number (from 1), its size and the count of all rows.
    /// </summary>
    public class Page
    {
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int DataCount { get; set; }
    }

    /// <summary>One page of a list as the back-end returns it: {"total":n,"list":[...]}.</summary>
    public class PageList<T>
    {
        public int Total { get; set; }
        public System.Collections.Generic.List<T> List { get; set; }

        /// <summary>Pages needed for Total at the page size, e.g. 25 at 20 gives 2.</summary>
        public int PageCount(int pageSize)
        {
            return pageSize > 0 ? (Total + pageSize - 1) / pageSize : 0;
        }
    }
}
