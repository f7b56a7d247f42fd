using System;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// A platform order whose status changed (e.g. after a refund).
    /// </summary>
    public class WangOrderRecordUpdateArg : EventArgs
    {
        public bool Result { get; set; }
        public string Out_trade_no { get; set; }
        public string Order_status { get; set; }
    }
}
