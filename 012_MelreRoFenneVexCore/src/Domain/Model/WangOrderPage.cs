using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>One page of a platform list and the number of items in all pages.</summary>
    public class WangOrderPage<T>
    {
        public int Total { get; set; }
        public List<T> List { get; set; }
    }
}
