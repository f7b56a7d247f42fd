/*
 * Runs settlement for the form on a background task: it shows a loading panel, requests a merchant
 * summary through _cashService with the cached program key, secret, GuidValue and
 * logOutPrewUserId, and checks the JSON reply. A successful reply is parsed with
 * ParseToSettlementItem3_0 using timestamps taken before and after the request. If any total is
 * nonzero, the item goes to BindPrintData; otherwise the form counts down five seconds and closes
 * itself. A failed reply is logged and shown as a failure text, and the form stays open. Control
 * updates go through Invoke because the work runs off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using MelreRo.FenneVex.Application;
using Newtonsoft.Json;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;

namespace MelreRo.FenneVex.Plugin.Cash
{
    public partial class AccountFrm : Form
    {
        /// <summary>
        /// 结算
        /// </summary>
        public void Sure(object sender, EventArgs e)
        {
            // The request runs on a thread-pool task, so Sure returns at once and the UI stays
            // responsive.
            Task.Factory.StartNew(() =>
            {
                LogUtil.BehaviorLog(string.Format("Do Settle"));
                // Invoke on a disposed form throws, so each UI update is guarded by IsDisposed.
                if (this != null && !this.IsDisposed)
                {
                    this.Invoke(new Action(() =>
                    {
                        pnlSure.Visible = false;
                        pnlSynAccPrint.Visible = true;
                        lblLoading.Text = "开始结算，请稍后...";
                    }));
                }

                CommonResultRepository oCommonResultRepository = new CommonResultRepository();
                //获取本地时间
                int timestamp = UnixTimeUtil.GetUnixTime(DateTime.Now);
                //获取结算数据
                var result = _cashService.Get_MerSummery(GlobalCacheService.Instance.ProgramConfig.Key,
                    GlobalCacheService.Instance.ProgramConfig.SecretKey, "mer.summary", GlobalCacheService.Instance.ProgramConfig.Key,
                    "", "", GlobalCacheService.Instance.GuidValue, logOutPrewUserId, 0);

                //获取本地时间
                int timestampNow = UnixTimeUtil.GetUnixTime(DateTime.Now);

                var jsonResult = JsonHelper.Deserialize(result.ToString());
                // Success needs message "SUCCESS" and a status of 10000; a null parse result falls
                // to the else branch, which logs null for both.
                if (jsonResult != null && jsonResult.message == "SUCCESS" && int.Parse(jsonResult.status.ToString()) == 10000 && !string.IsNullOrEmpty(result.ToString()))
                {
                    SettlementItem printItem = null;
                    try
                    {
                        // timestamp is taken before the request and timestampNow after it, both in
                        // Unix seconds. If parsing throws, printItem stays null and the flow ends
                        // in the no-data countdown.
                        printItem = ParseToSettlementItem3_0(result, timestamp, timestampNow);
                        printItem.mid = logOutPrewUserId;
                    }
                    catch (Exception ex)
                    {
                        LogUtil.ErrorLog("结算数据转化失败", ex);
                    }
                    List<VerifyCode> codeList = null;

                    // bIsShow is cleared only when the item has a nonzero total, so it chooses
                    // between printing and the countdown.
                    var bIsShow = true;
                    //有数据弹框提醒，没有数据直接提示未成功并关闭
                    if (printItem != null
                        && (printItem.Total_paymoney != 0 || printItem.Total_paid_count != 0
                        || printItem.Total_refund_money != 0 || printItem.Total_pri_paymoney != 0 || printItem.Total_cancel_money != 0))
                    {
                        bIsShow = false;
                        if (this != null && !this.IsDisposed)
                        {
                            this.Invoke(new Action(() =>
                            {
                                pnlSure.Visible = false;
                                pnlSynAccPrint.Visible = true;
                                lblLoading.Text = "正在结算，请稍后...";
                            }));
                        }

                        // The half-second pause keeps the "settling" text visible before
                        // BindPrintData runs on this background thread.
                        Thread.Sleep(500);

                        // codeList is still null when it is passed here.
                        BindPrintData(printItem, codeList);
                    }
                    if (bIsShow && this != null && !this.IsDisposed)
                    {
                        this.Invoke(new Action(() =>
                        {
                            // Example: time starts at 5 and each 1000 ms tick lowers it, so the
                            // label shows 4, 3, 2, 1; on the fifth tick it reaches 0 and the form
                            // closes.
                            int time = 5;
                            lblLoading.Text = string.Empty;
                            lblShowMessage.Text = string.Format("提示：该时间内暂无结算数据,{0}秒后自动关闭！", time);
                            // A WinForms Timer created inside Invoke ticks on the UI thread, so
                            // the tick handler can change the label and close the form directly.
                            System.Windows.Forms.Timer ti = new System.Windows.Forms.Timer();
                            ti.Interval = 1000;
                            ti.Tick += (object sender2, EventArgs e2) =>
                            {
                                time--;
                                if (time <= 0)
                                {
                                    // The timer is disabled before Close so that no further tick
                                    // fires.
                                    ti.Enabled = false;
                                    this.Close();
                                }
                                else
                                {
                                    lblShowMessage.Text = string.Format("提示：该时间内暂无结算数据,{0}秒后自动关闭！", time);
                                }
                            };
                            ti.Enabled = true;
                        }));
                    }
                }
                else
                {
                    // 正式接口调用失败，直接提示结算失败
                    LogUtil.BehaviorLog(string.Format("Settle fail:GetSettlementUrl Result is {0} status is {1},info is {2}",
                        jsonResult != null ? jsonResult.message : null, jsonResult != null ? jsonResult.status : null, "新结算接口3.0返回数据出错！"));
                    if (this != null && !this.IsDisposed)
                    {
                        this.Invoke(new Action(() =>
                        {
                            pnlSure.Visible = false;
                            pnlSynAccPrint.Visible = true;
                            lblLoading.Text = "结算数据获取失败";
                        }));
                    }
                }
            }).ContinueWith(t =>
            {
                // This continuation runs only when the task faulted, and reading t.Exception marks
                // the exception as observed. The last continuation runs in either case and
                // disposes the continuation task before it.
                var exception = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted).ContinueWith(t => { t.Dispose(); });
        }
    }
}
