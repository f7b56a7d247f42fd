/*
 * Prints, saves and reports a settlement (shift-clearing) record, and builds that record from
 * JSON. ParseToSettlementItem2_0 reads times, an optional server id, per-channel counts and
 * amounts, and totals into a SettlementItem, returning null if any part fails. BindPrintData2
 * takes such an item and does nothing if it is null. Otherwise it prints the voucher, stores the
 * print outcome on the item, and saves it through _cashWaterService. After a successful save it
 * replaces the GUID shared in GlobalCacheService and posts it to the server on a background task.
 * The form closes only when printing succeeded.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Plugin.Cash.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Cash
{
    public partial class AccountFrm : Form
    {
        private void BindPrintData2(SettlementItem settlementItem, IEnumerable<VerifyCode> couponsModel)
        {
            // A null item skips everything: nothing is printed, saved or posted, and the dialog
            // stays open.
            if (settlementItem != null)
            {
                // The form's logout flags are copied into the shared cache before the print and
                // save calls below run.
                GlobalCacheService.Instance.isLogOutChangeOnline = isLogOutChangeOnline;
                GlobalCacheService.Instance.logOutPrewUserName = logOutPrewUserName;
                // Printing comes before saving so the saved record carries the outcome in
                // PrintStatus: 1 when the result is Success, 0 for any other result.
                var printRet = _cashWaterService.PrintSettlementVoucher(settlementItem, false, false);
                settlementItem.PrintStatus = printRet.Result == ResultCode.Success ? 1 : 0;
                // Only a successful save rotates the GUID and triggers the server post. A failed
                // save still lets the dialog close below if printing succeeded.
                if (_cashWaterService.AddSettlement(settlementItem))
                {
                    // The old value is removed before GuidValue is replaced and the new one added,
                    // so UnSettlementInfo and GuidValue end up holding the same GUID.
                    GlobalCacheService.Instance.UnSettlementInfo.RemoveGuidValue();
                    GlobalCacheService.Instance.GuidValue = Guid.NewGuid().ToString();
                    GlobalCacheService.Instance.UnSettlementInfo.AddGuidValue(GlobalCacheService.Instance.GuidValue);
                    // The post runs off the UI thread and nothing waits for it. The first
                    // continuation reads the exception of a faulted task, and the second disposes
                    // the task once the chain ends. The lambda reads GuidValue when it runs, not
                    // when it is queued.
                    Task.Factory.StartNew(() =>
                    {
                        CommonResultRepository crr = new CommonResultRepository();
                        // Request parameters are built from the program key and secret key, then
                        // the new GUID is added as "guid".
                        var requestData = crr.GetParameters(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey);
                        requestData.Add("guid", GlobalCacheService.Instance.GuidValue);
                        crr.Request(ServerUrlConfig.PostInitSettlementUrl, requestData, true);
                    }).ContinueWith(t => { var e = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted).ContinueWith(t => { t.Dispose(); });
                }
                //成功
                if (printRet.Result == ResultCode.Success)
                {
                    // Setting DialogResult on a modal form closes it. The caller sees Cancel here
                    // even though printing succeeded.
                    Utils.TaskAction(this, () =>
                    {
                        this.DialogResult = DialogResult.Cancel;
                    }, 500);
                }
            }
        }



        /// <summary>
        /// Everything sits in one try block, so any bad input yields null plus an error log, never
        /// a half-filled item. Bad input includes a missing key (indexing returns null and ToString
        /// then throws), a short array, a non-scalar where a JValue is cast, or non-numeric text.
        /// </summary>
        private SettlementItem ParseToSettlementItem2_0(string json)
        {
            SettlementItem settlementItem = null;
            try
            {
                settlementItem = new SettlementItem();
                // JObject.Parse throws on text that is not a JSON object; the catch below handles
                // it.
                JObject cSettlement = JObject.Parse(json);
                // addtime and cleartime must be whole-number text. "12345" parses, but "12.5" or
                // an empty value throws and the whole result becomes null.
                settlementItem.StartTime = int.Parse(cSettlement["addtime"].ToString());
                settlementItem.EndTime = int.Parse(cSettlement["cleartime"].ToString());
                // id is optional. When it is absent or empty, ServerId keeps its default; when
                // present, it must parse as an integer.
                if (cSettlement["id"] != null && !string.IsNullOrEmpty(cSettlement["id"].ToString()))
                {
                    settlementItem.ServerId = int.Parse(cSettlement["id"].ToString());
                }
                //Alipay
                settlementItem.Alipay_unpaid_num = int.Parse(((JValue)cSettlement["detail"]["alipay"]["unpaid"][0]).Value.ToString());
                settlementItem.Alipay_unpaid_money = float.Parse(((JValue)cSettlement["detail"]["alipay"]["unpaid"][1]).Value.ToString());
                settlementItem.Alipay_paid_num = int.Parse(((JValue)cSettlement["detail"]["alipay"]["paid"][0]).Value.ToString());
                settlementItem.Alipay_paid_money = float.Parse(((JValue)cSettlement["detail"]["alipay"]["paid"][1]).Value.ToString());
                settlementItem.Alipay_failed_num = int.Parse(((JValue)cSettlement["detail"]["alipay"]["failed"][0]).Value.ToString());
                settlementItem.Alipay_failed_money = float.Parse(((JValue)cSettlement["detail"]["alipay"]["failed"][1]).Value.ToString());
                settlementItem.Alipay_canceled_num = int.Parse(((JValue)cSettlement["detail"]["alipay"]["canceled"][0]).Value.ToString());
                settlementItem.Alipay_canceled_money = float.Parse(((JValue)cSettlement["detail"]["alipay"]["canceled"][1]).Value.ToString());
                settlementItem.Alipay_refunded_num = int.Parse(((JValue)cSettlement["detail"]["alipay"]["refunded"][0]).Value.ToString());
                settlementItem.Alipay_refunded_money = float.Parse(((JValue)cSettlement["detail"]["alipay"]["refunded"][1]).Value.ToString());
                // Unlike the statuses, total_pri_paymoney is a single scalar, not an array, so it
                // is read without an index.
                settlementItem.Alipay_total_pri_paymoney = float.Parse(((JValue)cSettlement["detail"]["alipay"]["total_pri_paymoney"]).Value.ToString());
                //Wxpay
                settlementItem.Wxpay_unpaid_num = int.Parse(((JValue)cSettlement["detail"]["wxpay"]["unpaid"][0]).Value.ToString());
                settlementItem.Wxpay_unpaid_money = float.Parse(((JValue)cSettlement["detail"]["wxpay"]["unpaid"][1]).Value.ToString());
                settlementItem.Wxpay_paid_num = int.Parse(((JValue)cSettlement["detail"]["wxpay"]["paid"][0]).Value.ToString());
                settlementItem.Wxpay_paid_money = float.Parse(((JValue)cSettlement["detail"]["wxpay"]["paid"][1]).Value.ToString());
                settlementItem.Wxpay_failed_num = int.Parse(((JValue)cSettlement["detail"]["wxpay"]["failed"][0]).Value.ToString());
                settlementItem.Wxpay_failed_money = float.Parse(((JValue)cSettlement["detail"]["wxpay"]["failed"][1]).Value.ToString());
                settlementItem.Wxpay_canceled_num = int.Parse(((JValue)cSettlement["detail"]["wxpay"]["canceled"][0]).Value.ToString());
                settlementItem.Wxpay_canceled_money = float.Parse(((JValue)cSettlement["detail"]["wxpay"]["canceled"][1]).Value.ToString());
                settlementItem.Wxpay_refunded_num = int.Parse(((JValue)cSettlement["detail"]["wxpay"]["refunded"][0]).Value.ToString());
                settlementItem.Wxpay_refunded_money = float.Parse(((JValue)cSettlement["detail"]["wxpay"]["refunded"][1]).Value.ToString());
                settlementItem.Wxpay_total_pri_paymoney = float.Parse(((JValue)cSettlement["detail"]["wxpay"]["total_pri_paymoney"]).Value.ToString());
                //Bdpay
                settlementItem.Bdpay_unpaid_num = int.Parse(((JValue)cSettlement["detail"]["bdpay"]["unpaid"][0]).Value.ToString());
                settlementItem.Bdpay_unpaid_money = float.Parse(((JValue)cSettlement["detail"]["bdpay"]["unpaid"][1]).Value.ToString());
                settlementItem.Bdpay_paid_num = int.Parse(((JValue)cSettlement["detail"]["bdpay"]["paid"][0]).Value.ToString());
                settlementItem.Bdpay_paid_money = float.Parse(((JValue)cSettlement["detail"]["bdpay"]["paid"][1]).Value.ToString());
                settlementItem.Bdpay_failed_num = int.Parse(((JValue)cSettlement["detail"]["bdpay"]["failed"][0]).Value.ToString());
                settlementItem.Bdpay_failed_money = float.Parse(((JValue)cSettlement["detail"]["bdpay"]["failed"][1]).Value.ToString());
                settlementItem.Bdpay_canceled_num = int.Parse(((JValue)cSettlement["detail"]["bdpay"]["canceled"][0]).Value.ToString());
                settlementItem.Bdpay_canceled_money = float.Parse(((JValue)cSettlement["detail"]["bdpay"]["canceled"][1]).Value.ToString());
                settlementItem.Bdpay_refunded_num = int.Parse(((JValue)cSettlement["detail"]["bdpay"]["refunded"][0]).Value.ToString());
                settlementItem.Bdpay_refunded_money = float.Parse(((JValue)cSettlement["detail"]["bdpay"]["refunded"][1]).Value.ToString());
                settlementItem.Bdpay_total_pri_paymoney = float.Parse(((JValue)cSettlement["detail"]["bdpay"]["total_pri_paymoney"]).Value.ToString());
                //Best
                settlementItem.Bestpay_unpaid_num = int.Parse(((JValue)cSettlement["detail"]["best"]["unpaid"][0]).Value.ToString());
                settlementItem.Bestpay_unpaid_money = float.Parse(((JValue)cSettlement["detail"]["best"]["unpaid"][1]).Value.ToString());
                settlementItem.Bestpay_paid_num = int.Parse(((JValue)cSettlement["detail"]["best"]["paid"][0]).Value.ToString());
                settlementItem.Bestpay_paid_money = float.Parse(((JValue)cSettlement["detail"]["best"]["paid"][1]).Value.ToString());
                settlementItem.Bestpay_failed_num = int.Parse(((JValue)cSettlement["detail"]["best"]["failed"][0]).Value.ToString());
                settlementItem.Bestpay_failed_money = float.Parse(((JValue)cSettlement["detail"]["best"]["failed"][1]).Value.ToString());
                settlementItem.Bestpay_canceled_num = int.Parse(((JValue)cSettlement["detail"]["best"]["canceled"][0]).Value.ToString());
                settlementItem.Bestpay_canceled_money = float.Parse(((JValue)cSettlement["detail"]["best"]["canceled"][1]).Value.ToString());
                settlementItem.Bestpay_refunded_num = int.Parse(((JValue)cSettlement["detail"]["best"]["refunded"][0]).Value.ToString());
                settlementItem.Bestpay_refunded_money = float.Parse(((JValue)cSettlement["detail"]["best"]["refunded"][1]).Value.ToString());
                settlementItem.Bestpay_total_pri_paymoney = float.Parse(((JValue)cSettlement["detail"]["best"]["total_pri_paymoney"]).Value.ToString());
                //Cash
                settlementItem.Cashpay_unpaid_num = int.Parse(((JValue)cSettlement["detail"]["cash"]["unpaid"][0]).Value.ToString());
                settlementItem.Cashpay_unpaid_money = float.Parse(((JValue)cSettlement["detail"]["cash"]["unpaid"][1]).Value.ToString());
                settlementItem.Cashpay_paid_num = int.Parse(((JValue)cSettlement["detail"]["cash"]["paid"][0]).Value.ToString());
                settlementItem.Cashpay_paid_money = float.Parse(((JValue)cSettlement["detail"]["cash"]["paid"][1]).Value.ToString());
                settlementItem.Cashpay_failed_num = int.Parse(((JValue)cSettlement["detail"]["cash"]["failed"][0]).Value.ToString());
                settlementItem.Cashpay_failed_money = float.Parse(((JValue)cSettlement["detail"]["cash"]["failed"][1]).Value.ToString());
                settlementItem.Cashpay_canceled_num = int.Parse(((JValue)cSettlement["detail"]["cash"]["canceled"][0]).Value.ToString());
                settlementItem.Cashpay_canceled_money = float.Parse(((JValue)cSettlement["detail"]["cash"]["canceled"][1]).Value.ToString());
                settlementItem.Cashpay_refunded_num = int.Parse(((JValue)cSettlement["detail"]["cash"]["refunded"][0]).Value.ToString());
                settlementItem.Cashpay_refunded_money = float.Parse(((JValue)cSettlement["detail"]["cash"]["refunded"][1]).Value.ToString());
                settlementItem.Cashpay_total_pri_paymoney = float.Parse(((JValue)cSettlement["detail"]["cash"]["total_pri_paymoney"]).Value.ToString());
                //Total
                settlementItem.Total_paid_count = int.Parse(((JValue)cSettlement["detail"]["total"]["paid_count"]).Value.ToString());
                settlementItem.Total_cancel_money = double.Parse(((JValue)cSettlement["detail"]["total"]["cancel_money"]).Value.ToString());
                settlementItem.Total_paymoney = double.Parse(((JValue)cSettlement["detail"]["total"]["paymoney"]).Value.ToString());
                settlementItem.Total_pri_paymoney = double.Parse(((JValue)cSettlement["detail"]["total"]["pri_paymoney"]).Value.ToString());
                settlementItem.Total_refund_money = double.Parse(((JValue)cSettlement["detail"]["total"]["refund_money"]).Value.ToString());
            }
            catch (Exception ex)
            {
                // The item is reset to null so a parse that fails partway does not return the
                // fields already set.
                settlementItem = null;
                LogUtil.ErrorLog("解析结算单异常", ex);
            }
            // The result is either fully filled or null; callers must check for null, as
            // BindPrintData2 does.
            return settlementItem;
        }
    }
}
