namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// An online order's Din_Status (hotel orders add 4 已入住, 5 付款成功, 6 到期离店 and read 0 as
    /// 空置).
    /// </summary>
    public enum OnlineOrderStatusEnum
    {
        /// <summary>待确认</summary>
        WaitConfirm = 0,
        /// <summary>已确认</summary>
        Confirm = 1,
        /// <summary>已取消</summary>
        Cancel = 2,
        /// <summary>已过期</summary>
        Expired = 3,
        /// <summary>已结账</summary>
        CheckOut = 4
    }
}
