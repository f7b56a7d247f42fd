/*
 * Runs the shift-handover settlement for the cash form. A background task requests the merchant
 * summary, parses it into a settlement item and, when any of its totals is nonzero, passes it to
 * BindPrintData. BindPrintData switches the form to its printing panel on the UI thread, prints
 * the settlement voucher, and stores the settlement with its print status. After a successful
 * store it replaces the shared settlement GUID and posts the new one to the server in a second
 * background task. It then either hands a DialogResult change to Utils.TaskAction or shows the
 * print message.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Plugin.Cash;
using MelreRo.FenneVex.Plugin.Cash.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Config;

namespace MelreRo.FenneVex.Plugin.Cash
{
    public partial class AccountFrm : Form
    {
        /// <summary>
        /// 交接班
        /// </summary>
        public void AutoSure()
        {
            // The summary request and the printing run on a task rather than the UI thread, so
            // every control change below goes through Invoke.
            Task.Factory.StartNew(() =>
            {
                //记录结算日志
                LogUtil.BehaviorLog(string.Format("Do Settle", 0) + "", null);

                //强制加载CommonResultRepository资源
                if (this != null)
                {
                    var isdisposed1 = this.IsDisposed;
                }
                CommonResultRepository commonResultRepository = new CommonResultRepository();

                // This timestamp and the one taken after the request bracket the summary call, and
                // both are passed to ParseToSettlementItem3_0.
                int unixFrontTime = UnixTimeUtil.GetUnixTime(DateTime.Now);

                // The request carries the program key and secret key, the method name
                // "mer.summary", the current settlement GUID and the user id held in
                // logOutPrewUserId.
                var result = _cashService.Get_MerSummery(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey, "mer.summary", GlobalCacheService.Instance.ProgramConfig.Key, "", "", GlobalCacheService.Instance.GuidValue, logOutPrewUserId, 0);
                int unixAfterTime = UnixTimeUtil.GetUnixTime(DateTime.Now);
                dynamic resultdetails = JsonHelper.Deserialize(result.ToString());


                // Success needs a parsed object, message "SUCCESS" and status 10000; int.Parse
                // throws on a non-numeric status, which faults the task.
                if ((resultdetails != null && resultdetails.message == "SUCCESS" && int.Parse(resultdetails.status.ToString()) == 10000 && !string.IsNullOrEmpty(result.ToString())))
                {
                    SettlementItem settlementItem = null;
                    try
                    {
                        // If parsing throws, the error is logged and settlementItem stays null, so
                        // nothing is printed or stored.
                        settlementItem = ParseToSettlementItem3_0(result, unixFrontTime, unixAfterTime);
                        settlementItem.mid = logOutPrewUserId;
                    }
                    catch (Exception err)
                    {
                        LogUtil.ErrorLog("结算数据转化失败", err);
                    }

                    // couponsModel is never filled, so BindPrintData always receives null coupons
                    // from here.
                    List<MelreRo.FenneVex.Domain.Model.VerifyCode> couponsModel = null;
                    var isEmpty = true;
                    if (settlementItem != null)
                    {
                        // Any single nonzero total counts as activity. For example, a paid count
                        // of 0 with a refund total of 5 still prints.
                        if (settlementItem.Total_paid_count != 0 || settlementItem.Total_paymoney != 0 || settlementItem.Total_pri_paymoney != 0 || settlementItem.Total_refund_money != 0 || settlementItem.Total_cancel_money != 0)
                        {
                            isEmpty = false;
                            if (this != null)
                            {
                                var isdisposed2 = this.IsDisposed;
                            }
                            // Waits half a second before the print step starts.
                            System.Threading.Thread.Sleep(500);
                            BindPrintData(settlementItem, couponsModel);
                        }

                    }
                    // With no activity the task simply ends and the form keeps its current panel.
                    if (isEmpty && this != null && !this.IsDisposed)
                    {
                        return;
                    }

                }
                else
                {
                    LogUtil.BehaviorLog(string.Format("Settle fail:GetSettlementUrl Result is {0} status is {1},info is {2}", resultdetails.message, resultdetails.status, "新结算接口3.0返回数据出错！"), null);
                    if (this != null)
                    {
                        var isdisposed3 = this.IsDisposed;
                    }
                }
            }).ContinueWith(t =>
            {
                // Reading Exception in a faulted-only continuation marks the failure as observed.
                var aggregateException = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted)
            .ContinueWith(t =>
            {
                // This continuation has no options, so it runs whether the previous one ran or was
                // cancelled, and it disposes that previous continuation task.
                t.Dispose();
            });


        }

        /// <summary>
        /// Only exact lowercase names match, and both "unpay" and "unipay" give UNIONPAY. Any other
        /// value, including null, yields UNKNOW.
        /// </summary>
        private PayTypeEnum GetPayType(string typename)
        {
            PayTypeEnum enumPay = PayTypeEnum.UNKNOW;
            switch (typename)
            {
                case "alipay":
                    enumPay = PayTypeEnum.ALIPAY;
                    break;
                case "wxpay":
                    enumPay = PayTypeEnum.WXPAY;
                    break;
                case "bdpay":
                    enumPay = PayTypeEnum.BAIFUBAO;
                    break;
                case "unpay":
                    enumPay = PayTypeEnum.UNIONPAY;
                    break;
                case "unipay":
                    enumPay = PayTypeEnum.UNIONPAY;
                    break;
                default:
                    break;
            }
            return enumPay;
        }

        /// <summary>
        /// 绑定打印
        /// </summary>
        /// <param name="settlementItem"></param>
        /// <param name="couponsModel"></param>
        private void BindPrintData(SettlementItem settlementItem, IEnumerable<VerifyCode> couponsModel = null)
        {

            if (settlementItem != null)
            {

                // BindPrintData runs on the background task, so this panel switch is marshalled to
                // the UI thread through Invoke.
                Action loadaction = () =>
                {
                    pnlSure.Visible = false;
                    pnlSynAccPrint.Visible = true;
                    lblLoading.Text = @"结算成功，正在打印...";
                };
                if (this != null && !this.IsDisposed)
                {
                    this.Invoke(loadaction);
                }
                // The form's logout values are copied into the global cache before the voucher is
                // printed.
                GlobalCacheService.Instance.isLogOutChangeOnline = isLogOutChangeOnline;
                GlobalCacheService.Instance.logOutPrewUserName = logOutPrewUserName;

                var printResult = _cashWaterService.PrintSettlementVoucher(settlementItem, false, false);
                // The print outcome is saved with the settlement: 1 for success, 0 for any other
                // result.
                settlementItem.PrintStatus = printResult.Result == ResultCode.Success ? 1 : 0;
                if (_cashWaterService.AddSettlement(settlementItem))
                {
                    // The GUID is rotated only once the settlement is stored. The old value is
                    // removed, and the new one is registered and used by the next summary request.
                    GlobalCacheService.Instance.UnSettlementInfo.RemoveGuidValue();
                    GlobalCacheService.Instance.GuidValue = Guid.NewGuid().ToString();
                    GlobalCacheService.Instance.UnSettlementInfo.AddGuidValue(GlobalCacheService.Instance.GuidValue);
                    Task.Factory.StartNew(() =>
                    {
                        CommonResultRepository commonResultRepository = new CommonResultRepository();
                        // Request parameters are built from the program keys, the new GUID is
                        // added, and they are posted to PostInitSettlementUrl without waiting for
                        // a reply.
                        var requestUrlWithParameters = commonResultRepository.GetParameters(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey);
                        requestUrlWithParameters.Add("guid", GlobalCacheService.Instance.GuidValue);
                        commonResultRepository.Request(ServerUrlConfig.PostInitSettlementUrl, requestUrlWithParameters, true);

                    }).ContinueWith(t =>
                    {
                        var aggregateException = t.Exception;
                    }, TaskContinuationOptions.OnlyOnFaulted)
                    .ContinueWith(t =>
                    {
                        t.Dispose();
                    });

                }
                //隐藏等待界面，显示完成信息
                if (printResult.Result == ResultCode.Success)
                {
                    var exitAction = new Action(() =>
                    {
                        this.DialogResult = DialogResult.Cancel;
                    });
                    // This branch depends only on the print result, not on whether AddSettlement
                    // succeeded.
                    Common.Utils.TaskAction(this, exitAction, 500);

                }
                else
                {
                    var printMessageAction = new Action(() =>
                    {
                        // On a failed print the loading text is cleared and the print service's
                        // message is shown instead.
                        lblLoading.Text = string.Empty;
                        lblShowMessage.Text = printResult.Message;
                    });
                    if (this != null && !this.IsDisposed)
                    {
                        this.Invoke(printMessageAction);
                    }

                }
            }
            else
            {
                // A null settlement item still switches to the printing panel, but shows the
                // failure text.
                Action loadaction = () =>
                {
                    pnlSure.Visible = false;
                    pnlSynAccPrint.Visible = true;
                    lblLoading.Text = @"结算失败...";
                };
                if (this != null && !this.IsDisposed)
                {
                    this.Invoke(loadaction);
                }
            }


        }


    }
}
