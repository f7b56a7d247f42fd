using System;

namespace MelreRo.FenneVex.Application
{
    /// <summary>A platform order's new status (used by 004 and 005).</summary>
    public class WangOrderRecordUpdateArg : EventArgs
    {
        public bool Result { get; set; }
        public string Info { get; set; }
        public string Out_trade_no { get; set; }
        public string Order_status { get; set; }
    }
}
