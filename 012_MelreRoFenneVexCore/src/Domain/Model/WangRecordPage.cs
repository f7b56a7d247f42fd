using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// One page of a platform list as the back-end sends it: {"total":n,"list":[...]}.
    /// </summary>
    public class WangRecordPage<T>
    {
        public int Total { get; set; }
        public List<T> List { get; set; }

        /// <summary>Pages needed for Total at the page size, e.g. 25 at 20 gives 2.</summary>
        public int PageCount(int pageSize)
        {
            return pageSize > 0 ? (Total + pageSize - 1) / pageSize : 0;
        }
    }
}
