/*
 * Runs the prepaid settlement on a background task when the user confirms. It fetches the merchant
 * summary from the cash service, converts it to a settlement item, binds it for printing,
 * optionally prints the order list for the settled period, and then closes the dialog. Every UI
 * change made from the task goes through Invoke, and each stage rewrites lblLoading inside the
 * same progress panel. A failed summary call leaves the form open with a failure message, while a
 * summary with no amounts starts a countdown that closes the dialog.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Plugin.PrePay
{
    public partial class AccountFrm : Form
    {
        #region event
        /// <summary>
        /// Returns as soon as the task is started, so the settlement result only shows up later
        /// through the label and the dialog result.
        /// </summary>
        public void Sure(object sender, EventArgs e)
        {
            // The task is only created here and does not run until mm.Start() below.
            var mm = new System.Threading.Tasks.Task(() =>
            {
                //记录行为日志
                LogUtil.BehaviorLog(string.Format("Do Settle"));
                // Skips UI updates when the form has already been disposed while the task was
                // running.
                if(this != null && !this.IsDisposed)
                {
                    this.Invoke(new Action(() =>
                    {
                        pnlSure.Visible = false;
                        pnlSynAccPrint.Visible = true;
                        lblLoading.Text = "开始结算，请稍后...";
                    }));
                }

                // These Unix times are taken just before and after the request and are passed,
                // with the raw response, into ParseToPrepaySettlement.
                var startTime = UnixTimeUtil.GetUnixTime(DateTime.Now);
                // Requests "mer.summary" with the configured key and secret, identifying this
                // machine by its MAC address.
                var settlementInfo = _cashService.Get_PrepayMerSummery(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey, "mer.summary", GlobalCacheService.Instance.ProgramConfig.Key, "", "", ComputerUtil.Instance.GetMacAddress(),0,0);
                var endTime = UnixTimeUtil.GetUnixTime(DateTime.Now);
                var r = JsonHelper.Deserialize(settlementInfo.ToString());
                // Success needs message "SUCCESS", status 10000 and a non-empty response. Anything
                // else is logged, and the form stays open showing the failure text.
                if (!(r != null && r.message == "SUCCESS" && int.Parse(r.status.ToString()) == 10000 && !string.IsNullOrEmpty(settlementInfo.ToString())))
                {
                    LogUtil.BehaviorLog(string.Format("Settle fail:GetSettlementUrl Result is {0} status is {1},info is {2}", r != null ? r.message : null, r != null ? r.status : null, "新结算接口3.0返回数据出错！"));
                    if (this != null && !this.IsDisposed)
                    {
                        this.Invoke(new Action(() =>
                        {
                            pnlSure.Visible = false;
                            pnlSynAccPrint.Visible = true;
                            lblLoading.Text = "结算数据获取失败";
                        }));
                    }
                    // No auto-close is scheduled on this path, so the dialog remains open.
                    return;
                }
                // 解析当前结账信息
                Domain.Model.SettlementItem settlement = null;
                // A conversion error is only logged, which leaves settlement null and sends
                // control into the no-data countdown below.
                try
                {
                    settlement = ParseToPrepaySettlement(settlementInfo, startTime, endTime);
                    settlement.mid = GlobalCacheService.Instance.Session.Id;
                }
                catch (Exception ex)
                {
                    LogUtil.ErrorLog("结算数据转化失败", ex);
                }
               
               // Stays true unless a parsed settlement carries at least one non-zero total.
               var isNodata= true;
                if (settlement != null)
                {
                    // Any one non-zero total among paid count, pay money, private pay money and
                    // cancel money counts as data. If all four are zero, the countdown runs
                    // instead.
                    if (settlement.Total_paid_count != 0 || settlement.Total_paymoney != 0 || settlement.Total_pri_paymoney != 0 || settlement.Total_cancel_money != 0)
                        {
                        isNodata = false;
                        if (this != null && !this.IsDisposed)
                        {
                            this.Invoke(new Action(() =>
                            {
                                pnlSure.Visible = false;
                                pnlSynAccPrint.Visible = true;
                                lblLoading.Text = "正在结算，请稍后...";
                            }));
                        }
                        System.Threading.Thread.Sleep(500);
                        BindPrintData(settlement, null);
                        // 判断是否开启打印
                        if (GlobalCacheService.Instance.ProgramConfig.PrePayAccountPrintOrde)
                        {
                            ResultModel<string> printResult = null;
                            this.Invoke(new Action(() =>
                            {
                                pnlSure.Visible = false;
                                pnlSynAccPrint.Visible = true;
                                lblLoading.Text = "准备开始打印结算明细";
                            }));

                            // The settlement's start and end Unix times are turned back into date
                            // strings, so the printed order list covers the same window.
                            string startTimeS = UnixTimeUtil.UnixTimeToDateTime(settlement.StartTime);
                            string endTimeS = UnixTimeUtil.UnixTimeToDateTime(settlement.EndTime);
                            printResult = _cashWaterService.PrePayOrderListPrint(string.Empty, string.Empty, startTimeS, endTimeS);
                            if (printResult.Result == ResultCode.Success)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    pnlSure.Visible = false;
                                    pnlSynAccPrint.Visible = true;
                                    lblLoading.Text = "结算明细打印成功。";
                                }));
                            }
                            else
                            {
                                this.Invoke(new Action(() =>
                                {
                                    pnlSure.Visible = false;
                                    pnlSynAccPrint.Visible = true;
                                    lblLoading.Text = printResult.Message;
                                }));
                                // Keeps the print error message on screen for two seconds before
                                // the dialog is closed.
                                System.Threading.Thread.Sleep(2000);
                            }
                        }

                        // The dialog closes with Cancel even after a successful settlement.
                        // TaskAction receives the form and a delay of 500.
                        Common.Utils.TaskAction(this, new System.Action(() =>
                        {
                            DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        }), 500);
                    }
                }

                if (isNodata&&this != null && !this.IsDisposed)
                {
                    this.Invoke(new Action(() =>
                    {
                        // Seconds left before the dialog closes itself.
                        var autoCloseTimerLength = 5; // 自动关闭倒计时开始时间
                        lblLoading.Text = string.Empty;
                        lblShowMessage.Text = string.Format("提示：该时间内暂无结算数据,{0}秒后自动关闭！", autoCloseTimerLength);
                        // This is a WinForms timer created inside Invoke, so its Tick runs on the
                        // UI thread and may set DialogResult directly.
                        Timer ti = new Timer();
                        ti.Interval = 1000;
                        ti.Tick += delegate (object o, EventArgs a)
                        {
                            if (autoCloseTimerLength == 0)
                            {
                                ti.Enabled = false;
                                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                            }
                            else
                            {
                                // Trace from 5: ticks show 5, 4, 3 and 2 using post-decrement; the
                                // fifth tick sees 1, pre-decrements and shows 0; the sixth tick
                                // sees 0 and closes the dialog.
                                if (autoCloseTimerLength != 1)
                                    lblShowMessage.Text = string.Format("提示：该时间内暂无结算数据,{0}秒后自动关闭！", autoCloseTimerLength--);
                                else
                                    lblShowMessage.Text = string.Format("提示：该时间内暂无结算数据,{0}秒后自动关闭！", --autoCloseTimerLength);
                            }
                        };
                        ti.Enabled = true;
                    }));
                }
            });

            //开始
            mm.Start();

            // Runs only when the task faulted. Reading t.Exception marks the exception as
            // observed, and nothing else is done with it.
            mm.ContinueWith(t =>
            {
                var exception = t.Exception;
            },TaskContinuationOptions.OnlyOnFaulted)
            //释放
            .ContinueWith(t =>
            {
                // Here t is the preceding continuation task, which is disposed once it has
                // finished.
                t.Dispose();
            });
        }
        #endregion
    }
}
