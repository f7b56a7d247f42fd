using System;
using System.Collections.Generic;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Application
{
    /// <summary>A page of platform orders (or the one order refreshed); Info is the refusal's message.</summary>
    public class WangOrderRecordArg : EventArgs
    {
        public bool Result { get; set; }
        public string Info { get; set; }
        public List<WangOrderRecord> ListOrderRecord { get; set; }
        public int CurrentPageNum { get; set; }
        public int TotalPageNum { get; set; }
        public int Total_items { get; set; }
    }

    public class WangOrderTotalMoneyArg : EventArgs
    {
        public bool Result { get; set; }
        public string Info { get; set; }
        public WangOrderTotal TotalMoney { get; set; }
    }

    public class WangOrderTotalRefundMoneyArg : EventArgs
    {
        public bool Result { get; set; }
        public string Info { get; set; }
        public WangOrderTotal TotalRefundMoney { get; set; }
    }

    public class WangDeskListArg : EventArgs
    {
        public bool Result { get; set; }
        public string Info { get; set; }
        public List<WangDesk> ListDesk { get; set; }
    }

    /// <summary>A table's new status (Result false: the back-end refused, Info says why).</summary>
    public class WangDeskUpdateArg : EventArgs
    {
        public bool Result { get; set; }
        public string Info { get; set; }
        public string Table_num { get; set; }
        public string Table_status { get; set; }
    }

    /// <summary>A page of refund records.</summary>
    public class WangRefundRecordArg : EventArgs
    {
        public bool Result { get; set; }
        public string Info { get; set; }
        public List<WangOrderRefund> ListRefundRecord { get; set; }
        public int CurrentPageNum { get; set; }
        public int TotalPageNum { get; set; }
        public int Total_items { get; set; }
    }

    /// <summary>The refundable dishes of an order, or the outcome of a refund.</summary>
    public class WangEnableRefundRecordArg : EventArgs
    {
        public bool Result { get; set; }
        public string Info { get; set; }
        public List<WangOrderDetail> ListDetail { get; set; }
    }
}
