/*
 * Runs the prepay plugin's automatic daily settlement. AutoSure fetches a merchant summary on a
 * background task, turns it into a SettlementItem, and passes any non-empty result to
 * BindPrintData2. Both print methods copy the form's logout state into the global cache before
 * printing the settlement voucher. They record in PrintStatus whether printing succeeded and store
 * the settlement either way. BindPrintData also updates the form's panels and labels through
 * Invoke, while BindPrintData2 closes the dialog after a successful print. GetPayType maps pay
 * type names from base data to PayTypeEnum.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.PrePay.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.PrePay
{

    /// <summary>
    /// 日结
    /// </summary>
    public partial class AccountFrm : Form
    {
        //自动结算
        public void AutoSure()
        {
            // The settlement runs on a thread-pool task so the form stays responsive. The fault
            // continuation reads t.Exception, which marks the exception as observed, and the last
            // continuation disposes the task.
            Task.Factory.StartNew(() =>
            {
                LogUtil.BehaviorLog(string.Format("Do Settle"));
                // The time taken before the request and the time taken after it (currentEndTime)
                // are both passed to ParseToPrepaySettlement.
                int currentSinceEndTime = UnixTimeUtil.GetUnixTime(DateTime.Now);
                // Asks for "mer.summary", passing the configured key both as the app key and again
                // as an argument, and the machine's MAC address. The remaining arguments are empty
                // strings and zeros.
                string result = _cashService.Get_PrepayMerSummery(Application.GlobalCacheService.Instance.ProgramConfig.Key, Application.GlobalCacheService.Instance.ProgramConfig.SecretKey, "mer.summary",
                   Application.GlobalCacheService.Instance.ProgramConfig.Key, "", "", ComputerUtil.Instance.GetMacAddress(), 0, 0);
                var currentEndTime = UnixTimeUtil.GetUnixTime(DateTime.Now);
                dynamic resultObj = JsonHelper.Deserialize(result.ToString());
                // The response is used only when it deserializes, its message is SUCCESS and its
                // status is 10000.
                if (resultObj != null && resultObj.message == "SUCCESS" && int.Parse(resultObj.status.ToString()) == 10000 && !string.IsNullOrEmpty(result.ToString()))
                {
                    SettlementItem settlementItem = null;
                    try
                    {
                        // Any exception here is logged. If the exception comes from the parse,
                        // settlementItem stays null and nothing is printed.
                        settlementItem = ParseToPrepaySettlement(result, currentSinceEndTime, currentEndTime);
                        settlementItem.mid = GlobalCacheService.Instance.Session.Id;
                    }
                    catch (Exception ex)
                    {
                        LogUtil.ErrorLog("结算数据转化失败", ex);
                    }
                    if (settlementItem != null)
                    {
                        // A settlement is printed only if paid count, pay money, pri pay money or
                        // cancel money is nonzero, so an all-zero day produces no voucher and no
                        // stored record.
                        if (settlementItem.Total_paid_count != 0
                            || settlementItem.Total_paymoney != 0
                            || settlementItem.Total_pri_paymoney != 0
                            || settlementItem.Total_cancel_money != 0
                            )
                        {
                            System.Threading.Thread.Sleep(500);
                            BindPrintData2(settlementItem, null);
                        }
                    }
                }
            })
            .ContinueWith(t => { var ex = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted)
            .ContinueWith(t => { t.Dispose(); });


        }
        #region 获取PayType
        /// <summary>
        /// 获取PayType
        /// </summary>
        /// <param name="typename">基础数据PayType</param>
        /// <returns></returns>
        private PayTypeEnum GetPayType(string typename)
        {
            // Unmatched names return -1. Matching is case-sensitive, so "alipay" gives AliPay
            // while "Alipay" gives -1, and both "unpay" and "unipay" give UnionPay.
            PayTypeEnum payType = (PayTypeEnum)(-1);
            switch (typename)
            {
                case "alipay":
                    payType = PayTypeEnum.AliPay;
                    break;
                case "wxpay":
                    payType = PayTypeEnum.WxPay;
                    break;
                case "bdpay":
                    payType = PayTypeEnum.BdPay;
                    break;
                case "unpay":
                case "unipay":
                    payType = PayTypeEnum.UnionPay;
                    break;
            }
            return payType;
        }

        #endregion

        /// <summary>
        /// 打印结算单并显示结果
        /// </summary>
        /// <param name="settlementItem"></param>
        /// <param name="couponsModel"></param>
        private void BindPrintData(SettlementItem settlementItem, IEnumerable<VerifyCode> couponsModel)
        {
            if (settlementItem != null)
            {
                // Invoke is attempted only while the form is not disposed, because invoking on a
                // disposed control throws.
                if (this != null && !this.IsDisposed)
                {
                    this.Invoke(
                        new Action(() =>
                        {
                            pnlSure.Visible = false;
                            pnlSynAccPrint.Visible = true;
                            lblLoading.Text = "结算成功，正在打印...";
                        }));
                }
                // The global cache takes this form's logout flag and previous user name before the
                // voucher is printed.
                MelreRo.FenneVex.Application.GlobalCacheService.Instance.isLogOutChangeOnline = this.isLogOutChangeOnline;
                MelreRo.FenneVex.Application.GlobalCacheService.Instance.logOutPrewUserName = this.logOutPrewUserName;
                var printResult = _cashWaterService.PrintSettlementVoucher(settlementItem, false, true);
                // PrintStatus is 1 on success and 0 otherwise, and AddSettlement stores the item
                // in both cases.
                settlementItem.PrintStatus = printResult.Result == ResultCode.Success ? 1 : 0;
                _cashWaterService.AddSettlement(settlementItem);
                // On a failed print the loading text is cleared and the print service's message is
                // shown; the panels stay switched to the print view.
                if (printResult.Result != ResultCode.Success)
                {
                    if (this != null && !this.IsDisposed)
                    {
                        this.Invoke(new Action(() =>
                        {
                            lblLoading.Text = string.Empty;
                            lblShowMessage.Text = printResult.Message;
                        }));
                    }
                    return;
                }
            }
            else
            {
                // With no settlement item, only the failure text is shown; nothing is printed or
                // stored.
                if (this != null && !this.IsDisposed)
                {
                    this.Invoke(
                        new Action(() =>
                        {
                            pnlSure.Visible = false;
                            pnlSynAccPrint.Visible = true;
                            lblLoading.Text = "结算失败...";
                        }));
                }
            }
        }

        /// <summary>
        /// 打印结算单
        /// </summary>
        /// <param name="settlementItem"></param>
        /// <param name="couponsModel"></param>
        private void BindPrintData2(SettlementItem settlementItem, IEnumerable<VerifyCode> couponsModel)
        {
            // This method touches no controls, so it can run from AutoSure's background task
            // without Invoke. A null item does nothing.
            if (settlementItem != null)
            {
                MelreRo.FenneVex.Application.GlobalCacheService.Instance.isLogOutChangeOnline = this.isLogOutChangeOnline;
                MelreRo.FenneVex.Application.GlobalCacheService.Instance.logOutPrewUserName = this.logOutPrewUserName;
                var printResult = _cashWaterService.PrintSettlementVoucher(settlementItem, false, true);
                settlementItem.PrintStatus = printResult.Result == ResultCode.Success ? 1 : 0;
                _cashWaterService.AddSettlement(settlementItem);
                // Only a successful print closes the form; on failure it stays open with no
                // message.
                if (printResult.Result == ResultCode.Success)
                {
                    // Sets DialogResult to Cancel through Common.Utils.TaskAction, given this form
                    // and 500.
                    Common.Utils.TaskAction(this, () => { this.DialogResult = System.Windows.Forms.DialogResult.Cancel; }, 500);
                }
            }
        }
    }
}
