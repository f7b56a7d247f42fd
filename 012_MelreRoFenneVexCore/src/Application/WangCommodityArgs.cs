using System;
using System.Collections.Generic;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// The outcome of one voucher redemption.
    /// </summary>
    public class WangCommodityVerifyGoodArg : EventArgs
    {
        public bool Result { get; set; }
        /// <summary>Why it failed.</summary>
        public string Info { get; set; }
        public WangCommodityVerifyGoodRecord VerifyGoodRecord { get; set; }
    }

    /// <summary>
    /// One page of the redemption history.
    /// </summary>
    public class WangCommodityVerifyGoodRecordArg : EventArgs
    {
        public bool Result { get; set; }
        public string Info { get; set; }
        public List<WangCommodityVerifyGoodRecord> VerifyGoodInfos { get; set; }
        public int CurrentPageNum { get; set; }
        public int TotalPageNum { get; set; }
    }
}
