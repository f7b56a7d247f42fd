using System;
using System.Collections.Generic;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// The stores of a partner id, loaded by a platform service's LoadStores.
    /// </summary>
    public class WangCommodityStoreListArg : EventArgs
    {
        public bool Result { get; set; }
        public string Message { get; set; }
        public List<WangCommodityStore> Stores { get; set; }
    }
}
