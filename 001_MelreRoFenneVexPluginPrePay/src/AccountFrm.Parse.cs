/*
 * Builds a SettlementItem from a JSON settlement response for the prepaid account form. It fills
 * in the start and end times, the server id, the counts and amounts for the alipay and wxpay
 * channels, and the combined totals. Missing or empty time fields fall back to the times the
 * caller passes in. Blank input returns null without logging, and any parsing failure is logged
 * and also returns null.
 */
using MelreRo.FenneVex.Common;
using Newtonsoft.Json.Linq;
using MelreRo.FenneVex.Resources;
using Newtonsoft.Json;
using MelreRo.FenneVex.Domain.Model;
using System;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.PrePay
{
    public partial class AccountFrm : Form
    {

        /// <summary>
        /// 将json解析结算单
        /// </summary>
        /// <param name="json"></param>
        /// <param name="addtime">开座时间</param>
        /// <param name="cleartime">清台时间</param>
        /// <returns></returns>
        private SettlementItem ParseToPrepaySettlement(string json, int addtime = 0, int cleartime = 0)
        {
            // Stays null when json is null, empty or whitespace, so callers must check the result
            // for null.
            SettlementItem setlemt = null;
            if (!string.IsNullOrWhiteSpace(json))
            {
                try
                {
                    setlemt = new SettlementItem();
                    // The item is tagged with this machine's MAC address before parsing starts.
                    setlemt.GuidValue = ComputerUtil.Instance.GetMacAddress();
                    JObject joResult = JObject.Parse(json);
                    //开始时间        
                    if (joResult["stime"] != null && !string.IsNullOrEmpty((joResult["stime"]).ToString()))
                    {
                        // int.Parse throws on a non-integer such as "12.5", and the catch below
                        // then turns the whole result into null.
                        setlemt.StartTime = int.Parse((joResult["stime"]).ToString());
                    }
                    else
                    {
                        // The fallback time is 0 when the caller passes no addtime.
                        setlemt.StartTime = addtime;
                    }
                    //结束时间         
                    if (joResult["etime"] != null && !string.IsNullOrEmpty((joResult["etime"]).ToString()))
                    {
                        setlemt.EndTime = int.Parse((joResult["etime"]).ToString());
                    }
                    else
                    {
                        setlemt.EndTime = cleartime;
                    }
                    //结算单序列号
                    if (joResult["id"] != null && !string.IsNullOrEmpty((joResult["id"]).ToString()))
                    {
                        // When id is missing or empty, ServerId keeps its default value.
                        setlemt.ServerId = int.Parse((joResult["id"]).ToString());
                    }
                    // Re-parsing into a fresh JObject allows dynamic member access below, and a
                    // missing alipay or wxpay block or field throws into the catch.
                    JObject joPayResult = JObject.Parse(((dynamic)joResult).ToString());
                    dynamic joPay = joPayResult;
                    //已支付IO数
                    setlemt.Alipay_paid_num = int.Parse(joPay.alipay.succ_count.ToString());
                    //已支付IO金额
                    setlemt.Alipay_paid_money = float.Parse(joPay.alipay.succ_money.ToString("f2"));
                    //取消IO数量
                    setlemt.Alipay_canceled_num = int.Parse(joPay.alipay.cancel_count.ToString());
                    //取消IO金额
                    setlemt.Alipay_canceled_money = float.Parse(joPay.alipay.cancel_money.ToString("f2"));
                    //完成IO数量
                    setlemt.Alipay_finish_num = int.Parse(joPay.alipay.finish_count.ToString());
                    //完成IO金额
                    setlemt.Alipay_finish_money = float.Parse(joPay.alipay.finish_money.ToString("f2"));
                    //微信
                    setlemt.Wxpay_paid_num = int.Parse(joPay.wxpay.succ_count.ToString());
                    // The "f2" format rounds to two decimals before float.Parse, so 3.456 is
                    // stored as 3.46.
                    setlemt.Wxpay_paid_money = float.Parse(joPay.wxpay.succ_money.ToString("f2"));
                    setlemt.Wxpay_canceled_num = int.Parse(joPay.wxpay.cancel_count.ToString());
                    setlemt.Wxpay_canceled_money = float.Parse(joPay.wxpay.cancel_money.ToString("f2"));
                    setlemt.Wxpay_finish_num = int.Parse(joPay.wxpay.finish_count.ToString());
                    setlemt.Wxpay_finish_money = float.Parse(joPay.wxpay.finish_money.ToString("f2"));
                    // Marks the item as a prepaid bill.
                    setlemt.is_pre = 1;//预付账单
                    // The count is the sum of the successful payments on both channels.
                    setlemt.Total_paid_count = int.Parse(joPay.wxpay.succ_count.ToString()) + int.Parse(joPay.alipay.succ_count.ToString());//总支付账单数
                    //总支付金额
                    double Total_paymoney = (double.Parse(joPay.wxpay.succ_money.ToString()) + double.Parse(joPay.alipay.succ_money.ToString()));
                    // The raw amounts are summed first and rounded once: 1.004 + 2.004 = 3.008
                    // becomes 3.01, while summing the per-channel rounded fields gives 3.00.
                    setlemt.Total_paymoney = double.Parse(Total_paymoney.ToString("f2"));
                    // 总优惠金额
                    double Total_pri_paymoney = (double.Parse(joPay.wxpay.finish_money.ToString()) + double.Parse(joPay.alipay.finish_money.ToString()));
                    // Built from the finish amounts of both channels and rounded the same way.
                    setlemt.Total_pri_paymoney = double.Parse(Total_pri_paymoney.ToString("f2"));
                    //总取消金额
                    double Total_cancel_money = (double.Parse(joPay.wxpay.cancel_money.ToString()) + double.Parse(joPay.alipay.cancel_money.ToString()));
                    setlemt.Total_cancel_money = double.Parse(Total_cancel_money.ToString("f2"));
                }
                catch (Exception ex)
                {
                    // Discards any half-filled item so that a partial settlement is never
                    // returned.
                    setlemt = null;
                    LogUtil.ErrorLog("解析结算单异常", ex);
                }
            }
            // Returns null for blank input or a failed parse, otherwise the fully populated item.
            return setlemt;
        }
    }
}
