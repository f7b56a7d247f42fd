using System;
using System.Collections.Generic;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// One page of reservations, or the one reservation of a refresh.
    /// </summary>
    public class WangReserveOrderRecordArg : EventArgs
    {
        public bool Result { get; set; }
        public string Info { get; set; }
        public List<WangReserveOrderRecord> ListOrderRecord { get; set; }
        public int CurrentPageNum { get; set; }
        public int TotalPageNum { get; set; }
        public int Total_items { get; set; }
    }

    /// <summary>
    /// One page of packages.
    /// </summary>
    public class WangReservePackageListArg : EventArgs
    {
        public bool Result { get; set; }
        public string Info { get; set; }
        public List<WangReservePackage> ListPackage { get; set; }
        public int CurrentPageNum { get; set; }
        public int TotalPageNum { get; set; }
        public int Total_items { get; set; }
    }

    /// <summary>
    /// A package after its status change.
    /// </summary>
    public class WangReservePackageUpdateArg : EventArgs
    {
        public bool Result { get; set; }
        public string Info { get; set; }
        public WangReservePackage Record { get; set; }
    }
}
