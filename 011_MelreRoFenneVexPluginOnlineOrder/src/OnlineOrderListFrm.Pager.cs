/*
 * Drives the pager strip of the online order list and runs two background loops that feed and
 * drain the order print queues, plus helpers for sounds, UI-thread calls and detail windows. A
 * redraw sets the total label, optionally loads data, writes the five page-number labels and
 * navigation buttons, and then highlights the label that matches `_page.CurrentPage`.
 * `SetPageNumPrev` and `SetPageNumNext` slide that five-label window when the current page leaves
 * it. `SyncOrderDataInfo` polls the server every 15 seconds and adds orders to
 * `dicPrintNewOrderItem`, `dicPrintPayOrderItem` and `dicPrintNewOrderItemWithPrintStatus`.
 * `AutoPrintPayOrder` takes paid orders from `dicPrintPayOrderItem` every 3 seconds, prints them
 * and advances the last-printed ids, which the next poll sends back to the server. The loops and
 * the form share these lists, the last-printed ids and the flags `_isStartAutoUpdate` and
 * `_isPayOrderPrintStatus`.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Helper;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.OnlineOrder.Controls;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    public partial class OnlineOrderListFrm : BaseForm
    {
        #region 分页处理

        /// <summary>
        /// 绘制分页UI
        /// </summary>
        private void DrawControl(bool showDataList = false)
        {
            // The total label shows the number of records in `_page.DataCount`, not the number of
            // pages.
            lblPageTotalCount.Text = _page.DataCount.ToString();

            // The mask layer is shown before the list is loaded, so the form stays covered while
            // the data list refreshes.
            if (showDataList)
            {
                SetMaskLayerInfo(true, false);
                GetDataList();//界面数据列表
            }

            // Order matters: `SetlblPageNumStatus` parses the label texts that
            // `SetFormLblNumCtrText` has just written, so swapping the two calls would highlight
            // against stale numbers.
            SetFormLblNumCtrText();//绘制页码

            SetlblPageNumStatus();//页码状态
        }
        /// <summary>
        /// 绘制分页UI
        /// </summary>
        private void DrawControlFirst(bool showDataList = false)
        {
            // Same steps as `DrawControl`, except that the list is loaded with `GetSeachDataList`
            // instead of `GetDataList`.
            lblPageTotalCount.Text = _page.DataCount.ToString();

            if (showDataList)
            {
                SetMaskLayerInfo(true, false);
                GetSeachDataList();//界面数据列表
            }

            SetFormLblNumCtrText();//绘制页码

            SetlblPageNumStatus();//页码状态
        }
        /// <summary>
        /// 设置Fromd中控件的使用状态
        /// </summary>
        /// <param name="firstStatus">首页</param>
        /// <param name="preSatus">上一页</param>
        /// <param name="nextSatus">下一页</param>
        /// <param name="lastStatus">尾页</param>
        private void SetFormCtrEnabled(bool firstStatus = false, bool preSatus = false, bool nextSatus = false, bool lastStatus = false)
        {
            // Every parameter defaults to false, so a call that names only some buttons disables
            // the rest.
            lblFirst.Enabled = firstStatus;
            lblPre.Enabled = preSatus;
            lblNext.Enabled = nextSatus;
            lblLast.Enabled = lastStatus;
        }
        /// <summary>
        /// 获取页码状态
        /// </summary>
        private void SetFormLblNumCtrText()
        {
            // The panel is enabled first and is disabled again only in the zero-page case below.
            pnlPage.Enabled = true;

            // On page 1, First and Previous are off and Next and Last are on; the zero-page and
            // one-page cases below turn all four off again.
            if (_page.CurrentPage == 1)
            {
                SetFormCtrEnabled(firstStatus: false, preSatus: false, nextSatus: true, lastStatus: true);
                // The labels list the pages directly up to five pages. Beyond that they collapse
                // around "...": with `PageCount` 3 they read 1,2,3,"","", and with `PageCount` 8
                // they read 1,2,...,7,8.
                switch (PageCount)
                {
                    case 0:
                        pnlPage.Enabled = false;
                        // With no arguments the defaults write 1 to 5 into the labels even though
                        // there are no pages; the panel is disabled, so none of them can be
                        // clicked.
                        SetLblNumValue();
                        SetFormCtrEnabled(firstStatus: false, preSatus: false, nextSatus: false, lastStatus: false);
                        break;
                    case 1:
                        SetLblNumValue(num1: "1", num2: string.Empty, num3: string.Empty, num4: string.Empty, num5: string.Empty);
                        SetFormCtrEnabled(firstStatus: false, preSatus: false, nextSatus: false, lastStatus: false);
                        break;
                    case 2:
                        SetLblNumValue(num1: "1", num2: "2", num3: string.Empty, num4: string.Empty, num5: string.Empty);
                        break;
                    case 3:
                        SetLblNumValue(num1: "1", num2: "2", num3: "3", num4: string.Empty, num5: string.Empty);
                        break;
                    case 4:
                        SetLblNumValue(num1: "1", num2: "2", num3: "3", num4: "4", num5: string.Empty);
                        break;
                    case 5:
                        SetLblNumValue(num1: "1", num2: "2", num3: "3", num4: "4", num5: "5");
                        break;
                    default:
                        SetLblNumValue(num1: "1", num2: "2", num3: "...", num4: (PageCount - 1).ToString(), num5: (PageCount).ToString());
                        break;
                }
            }
            else if (_page.CurrentPage == PageCount)
            {
                SetFormCtrEnabled(firstStatus: true, preSatus: true, nextSatus: false, lastStatus: false);
                if (PageCount > 5)
                {
                    string num1 = (_page.CurrentPage - 4).ToString();
                    string num2 = (_page.CurrentPage - 3).ToString();
                    string num3 = (_page.CurrentPage - 2).ToString();
                    string num4 = (_page.CurrentPage - 1).ToString();
                    string num5 = (_page.CurrentPage).ToString();
                    SetLblNumValue(num1, num2, num3, num4, num5);
                }
            }
            else
            {
                // On a middle page all four navigation buttons are enabled and the labels are left
                // unchanged; moving the window is done by `SetPageNumPrev` and `SetPageNumNext`.
                SetFormCtrEnabled(firstStatus: true, preSatus: true, nextSatus: true, lastStatus: true);
            }
        }

        /// <summary>
        /// With no arguments the labels are reset to the fixed sequence 1 to 5.
        /// </summary>
        private void SetLblNumValue(string num1 = "1", string num2 = "2", string num3 = "3", string num4 = "4", string num5 = "5")
        {
            lblNum1.Text = num1;
            lblNum2.Text = num2;
            lblNum3.Text = num3;
            lblNum4.Text = num4;
            lblNum5.Text = num5;
        }

        /// <summary>
        /// 设置页码状态
        /// </summary>
        private void SetlblPageNumStatus()
        {
            // `TryParse` leaves 0 for an empty label or for "...", so those labels can never match
            // a current page of 1 or more.
            int.TryParse(lblNum1.Text.Trim(), out int num1);
            int.TryParse(lblNum2.Text.Trim(), out int num2);
            int.TryParse(lblNum3.Text.Trim(), out int num3);
            int.TryParse(lblNum4.Text.Trim(), out int num4);
            int.TryParse(lblNum5.Text.Trim(), out int num5);

            // `foreColor` is the normal text colour. `foreColorW` is used both as the text colour
            // of the selected label and as the background of the others, and `backColor` is the
            // theme colour that marks the selected page.
            var foreColor = SystemColors.ActiveCaptionText;
            var foreColorW = SystemColors.Control;
            var backColor = ColorService.Instance.NormalColor;

            //选中
            if (_page.CurrentPage == num1)
            {
                // With zero pages the current page 1 still matches the default label "1", so that
                // label gets the plain control background instead of the theme colour.
                lblNum1.BackColor = PageCount == 0 ? foreColorW : backColor;
                lblNum1.ForeColor = foreColorW;
                lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = foreColor;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = foreColorW;
            }
            else if (_page.CurrentPage == num2)
            {
                lblNum2.BackColor = backColor;
                lblNum2.ForeColor = foreColorW;
                lblNum1.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = foreColor;
                lblNum1.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = foreColorW;
            }
            else if (_page.CurrentPage == num3)
            {
                lblNum3.BackColor = backColor;
                lblNum3.ForeColor = foreColorW;
                lblNum1.ForeColor = lblNum2.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = foreColor;
                lblNum2.BackColor = lblNum1.BackColor = lblNum4.BackColor = lblNum5.BackColor = foreColorW;
            }
            else if (_page.CurrentPage == num4)
            {
                lblNum4.BackColor = backColor;
                lblNum4.ForeColor = foreColorW;
                lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum5.ForeColor = foreColor;
                lblNum2.BackColor = lblNum3.BackColor = lblNum1.BackColor = lblNum5.BackColor = foreColorW;
            }
            else if (_page.CurrentPage == num5)
            {
                lblNum5.BackColor = backColor;
                lblNum5.ForeColor = foreColorW;
                lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = foreColor;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum1.BackColor = foreColorW;
            }
        }

        /// <summary>
        /// 页码向前移动
        /// </summary>
        private void SetPageNumPrev()
        {
            // The window moves down by one only when the current page has fallen below the first
            // label. For example, labels 3,4,5,6,7 with current page 2 become 2,3,4,5,6.
            int num = 0;
            int.TryParse(lblNum1.Text.Trim(), out num);
            if (_page.CurrentPage < num)
            {
                // In the collapsed layout only the first two labels move, and the tail showing the
                // last two pages stays: 3,4,...,9,10 with current page 2 becomes 2,3,...,9,10.
                if (lblNum3.Text == "...")
                {
                    // Empty labels stay empty; `int.Parse` runs only on labels that have text.
                    string num1 = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? ((int.Parse(lblNum1.Text) - 1).ToString()) : string.Empty;
                    string num2 = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? ((int.Parse(lblNum2.Text) - 1).ToString()) : string.Empty;
                    SetLblNumValue(num1: num1, num2: num2, num3: lblNum3.Text, num4: lblNum4.Text, num5: lblNum5.Text);
                }
                else
                {
                    string num1 = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? ((int.Parse(lblNum1.Text) - 1).ToString()) : string.Empty;
                    string num2 = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? ((int.Parse(lblNum2.Text) - 1).ToString()) : string.Empty;
                    string num3 = !string.IsNullOrWhiteSpace(lblNum3.Text.Trim()) ? ((int.Parse(lblNum3.Text) - 1).ToString()) : string.Empty;
                    string num4 = !string.IsNullOrWhiteSpace(lblNum4.Text.Trim()) ? ((int.Parse(lblNum4.Text) - 1).ToString()) : string.Empty;
                    string num5 = !string.IsNullOrWhiteSpace(lblNum5.Text.Trim()) ? ((int.Parse(lblNum5.Text) - 1).ToString()) : string.Empty;

                    SetLblNumValue(num1: num1, num2: num2, num3: num3, num4: num4, num5: num5);
                }
            }
        }

        /// <summary>
        /// 页码向后移动
        /// </summary>
        private void SetPageNumNext()
        {
            // When the current page is four before the last, the window jumps to the final five
            // pages: `PageCount` 10 with current page 6 gives 6,7,8,9,10. Only labels that already
            // had text are filled.
            if ((PageCount - 4) == _page.CurrentPage)
            {
                string num1 = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (_page.CurrentPage).ToString() : string.Empty;
                string num2 = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (_page.CurrentPage + 1).ToString() : string.Empty;
                string num3 = !string.IsNullOrWhiteSpace(lblNum3.Text.Trim()) ? (_page.CurrentPage + 2).ToString() : string.Empty;
                string num4 = !string.IsNullOrWhiteSpace(lblNum4.Text.Trim()) ? (_page.CurrentPage + 3).ToString() : string.Empty;
                string num5 = !string.IsNullOrWhiteSpace(lblNum5.Text.Trim()) ? (_page.CurrentPage + 4).ToString() : string.Empty;
                SetLblNumValue(num1: num1, num2: num2, num3: num3, num4: num4, num5: num5);

                //选中第一个
                if ((_page.CurrentPage + 1) == int.Parse(lblNum1.Text))
                {
                    lblNum1.BackColor = ColorService.Instance.NormalColor;
                    lblNum1.ForeColor = SystemColors.Control;
                    lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = SystemColors.ActiveCaptionText;
                    lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control;
                }
            }
            else if (lblNum3.Text == "...")
            {
                if (_page.CurrentPage > int.Parse(lblNum2.Text))
                {
                    string num1 = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (_page.CurrentPage).ToString() : string.Empty;
                    string num2 = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (_page.CurrentPage + 1).ToString() : string.Empty;
                    SetLblNumValue(num1: num1, num2: num2, num3: lblNum3.Text, num4: lblNum4.Text, num5: lblNum5.Text);

                    lblNum1.BackColor = ColorService.Instance.NormalColor;
                    lblNum1.ForeColor = SystemColors.Control;
                    lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = SystemColors.ActiveCaptionText;
                    lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control;
                }
            }
        }
        #endregion

        #region 自定义事件
        /// <summary>
        /// Showing the panel also docks it to fill the form so it covers everything; hiding it only
        /// changes `Visible` and leaves the dock setting as it is.
        /// </summary>
        private void SetPersionMasker(bool isShow = false)
        {
            pnlPersionMaker.Visible = isShow;
            if (isShow)
            {
                pnlPersionMaker.Dock = DockStyle.Fill;
            }
        }
        #endregion

        #region 工具方法

        /// <summary>
        /// 首字母大写
        /// </summary>
        private string ConvertStrTitleCase(object obj)
        {
            // Returns an empty string for null or for an object whose text is empty. Otherwise
            // `TextInfo.ToTitleCase` of the current culture is applied, so "hello world" becomes
            // "Hello World", while words written entirely in capitals are left as they are.
            if (obj != null && (!string.IsNullOrEmpty(obj.ToString())))
            {
                return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(obj.ToString());
            }
            return string.Empty;
        }

        public void Play()
        {
            try
            {
                // The player for `Sound\msg.wav` under the startup folder is created and loaded
                // only on the first call and reused afterwards. Any exception, such as a missing
                // file, is swallowed, so the call just plays nothing.
                if (_soundPlayer == null)
                {
                    var path = string.Format("{0}{1}", System.Windows.Forms.Application.StartupPath, @"\Sound\msg.wav");
                    _soundPlayer = new SoundPlayer() { SoundLocation = path };
                    _soundPlayer.Load();
                }
                _soundPlayer.Play();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces `_soundPlayer`, so later calls to `Play()` and `Stop()` use this file's player
        /// instead of the default message sound.
        /// </summary>
        public void Play(string file)
        {
            try
            {
                // The path is plain concatenation, so `file` must begin with a backslash, as in
                // "\Sound\msg.wav".
                var path = string.Format("{0}{1}", System.Windows.Forms.Application.StartupPath, file);
                _soundPlayer = new SoundPlayer() { SoundLocation = path };
                _soundPlayer.Load();
                _soundPlayer.Play();
            }
            catch (Exception)
            {
            }
        }

        public void Stop()
        {
            // Stops whichever player was assigned last; it does nothing before the first play.
            if (_soundPlayer != null)
            {
                _soundPlayer.Stop();
            }
        }

        /// <summary>
        /// 执行委托
        /// </summary>
        /// <param name="action"></param>
        private void InvokeAction(Action action)
        {
            // `Invoke` runs the action on the UI thread and blocks the calling background thread
            // until it finishes. A disposed form is skipped, and exceptions are logged instead of
            // reaching the background loop.
            if (this != null && (!this.IsDisposed))
            {
                try
                {
                    this.Invoke(action);
                }
                catch (Exception ex)
                {
                    LogUtil.ErrorLog(string.Empty, ex);
                }
            }
        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <param name="form"></param>
        /// <param name="action"></param>
        private void ShowDetailForm(Form form, Action action = null)
        {
            // Passing `this` makes the list form the owner; `TopMost` keeps the detail window
            // above other windows, and the optional action runs after the window is shown.
            form.Show(this);
            form.BringToFront();
            form.TopMost = true;
            if (action != null)
            {
                action();
            }
        }
        #endregion

        /// <summary>
        /// Blocks its thread in an endless loop with 15-second sleeps, so it must run off the UI
        /// thread. The lock makes a second caller wait until the first loop has ended. The loop
        /// stops only when `_isStartAutoUpdate` is false at the top of a pass.
        /// </summary>
        private void SyncOrderDataInfo()
        {
            if (!_isStartAutoUpdate)
            {
                return;
            }
            lock (_isLock)
            {
                while (true)
                {
                    if (!_isStartAutoUpdate)
                    {
                        break;
                    }
                    // The result maps each order type to that type's new orders. Non-empty groups
                    // are shown through `AddOrderItem` and kept in `newOrderList`.
                    var dicOrder = _onlineOrderService.SyncOrderData();
                    if (dicOrder != null && dicOrder.Count > 0)
                    {
                        try
                        {
                            foreach (var item in dicOrder)
                            {
                                var onlineOrder = item.Value;
                                var onlineOrderType = item.Key;
                                if (onlineOrder.Count > 0) {
                                    AddOrderItem(onlineOrderType, onlineOrder);
                                    newOrderList.Add(onlineOrder);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogUtil.ErrorLog("SyncOrderData error", ex);
                        }
                    }
                    // New-order printing asks the server for orders since the configured start
                    // time, after the last printed ids for normal and groupon orders, and then
                    // turns them into local items through `_onlineOrderLocalService`.
                    if (GlobalCacheService.Instance.OnlineOrderPrintConfig.IsAutoNewOrderPrint)
                    {
                        try
                        {
                            LogUtil.BehaviorLog($"lastNewPrintOrderId is {this.lastPrintNewOrderId} lastPrintNewGroupOrderId is {this.lastPrintNewGroupOrderId} AutoPrintNewOrderStartTime is {GlobalCacheService.Instance.OnlineOrderPrintConfig.AutoPrintNewOrderStartTime}");
                            var listNewOrders = _onlineOrderService.SyncPrintNewOrder(GlobalCacheService.Instance.OnlineOrderPrintConfig.AutoPrintNewOrderStartTime.ToString(), lastPrintNewOrderId, lastPrintNewGroupOrderId);
                            if (listNewOrders != null && listNewOrders.Count > 0)
                            {
                                var listItems = _onlineOrderLocalService.GetOrderList(listNewOrders);
                                if (listItems != null && listItems.Count > 0)
                                {
                                    for (int i = 0; i < listItems.Count; i++)
                                    {
                                        // De-duplicates by `OrderId`, so an order returned by
                                        // several polls is queued only once while it is still in
                                        // the list.
                                        if (dicPrintNewOrderItem.Where(l => l.OrderId == listItems[i].OrderId).Count() == 0)
                                        {
                                            dicPrintNewOrderItem.Add(listItems[i]);
                                            // A status entry starting as {false:false} is created
                                            // only for orders not already marked `IsPrint`,
                                            // although the log line below is written either way.
                                            if (dicPrintNewOrderItemWithPrintStatus.Count(l => l.t1.OrderId == listItems[i].OrderId) == 0)
                                            {
                                                var keyValues = new List<OnlineOrderItem, Dictionary<bool, bool>>();
                                                keyValues.setT1(listItems[i]);
                                                var d1 = new Dictionary<bool, bool>();
                                                d1.Add(false, false);
                                                keyValues.setT2(d1);
                                                if (!listItems[i].IsPrint)
                                                    dicPrintNewOrderItemWithPrintStatus.Add(keyValues);

                                                LogUtil.BehaviorLog("SyncPrintNewOrder listItems  add orderid is " + listItems[i].OrderId);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    LogUtil.BehaviorLog("SyncPrintNewOrder listItems is null or empty");
                                }
                            }
                            else
                            {
                                LogUtil.BehaviorLog("SyncPrintNewOrder listNewOrders is null or empty");
                            }
                        }
                        catch (Exception ex)
                        {
                            LogUtil.ErrorLog("PrintNewOrderItem add error", ex);
                        }
                    }

                    // Paid-order printing follows the same steps but fills `dicPrintPayOrderItem`,
                    // which `AutoPrintPayOrder` drains. Here the status entry is added whatever
                    // the `IsPrint` value is.
                    if (GlobalCacheService.Instance.OnlineOrderPrintConfig.IsAutoPrint)
                    {
                        try
                        {
                            LogUtil.BehaviorLog($"lastSuccessPrintOrderId is {this.lastPrintSuccessOrderId} lastPrintSuccessGroupOrderId is {this.lastPrintSuccessGroupOrderId} AutoPrintSuccessOrderStartTime is {GlobalCacheService.Instance.OnlineOrderPrintConfig.AutoPrintSuccessOrderStartTime}");
                            var listSuccessOrders = _onlineOrderService.SyncPrintSuccessOrder(GlobalCacheService.Instance.OnlineOrderPrintConfig.AutoPrintSuccessOrderStartTime.ToString(), lastPrintSuccessOrderId, this.lastPrintSuccessGroupOrderId);
                            if (listSuccessOrders != null && listSuccessOrders.Count > 0)
                            {
                                var listItems = _onlineOrderLocalService.GetOrderList(listSuccessOrders);
                                if (listItems != null && listItems.Count > 0)
                                {
                                    for (int i = 0; i < listItems.Count; i++)
                                    {
                                        if (dicPrintPayOrderItem.Where(l => l.OrderId == listItems[i].OrderId).Count() == 0)
                                        {
                                            dicPrintPayOrderItem.Add(listItems[i]);
                                            if (dicPrintNewOrderItemWithPrintStatus.Count(l => l.t1.OrderId == listItems[i].OrderId) == 0)
                                            {
                                                var keyValues = new List<OnlineOrderItem, Dictionary<bool, bool>>();
                                                keyValues.setT1(listItems[i]);
                                                var d1 = new Dictionary<bool, bool>();
                                                d1.Add(false, false);
                                                keyValues.setT2(d1);
                                                dicPrintNewOrderItemWithPrintStatus.Add(keyValues);
                                                LogUtil.BehaviorLog("SyncPrintSuccessOrder listItems  add orderid is " + listItems[i].OrderId);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    LogUtil.BehaviorLog("SyncPrintSuccessOrder listItems is null or empty");
                                }
                            }
                            else
                            {
                                LogUtil.BehaviorLog("SyncPrintSuccessOrder listSuccessOrders is null or empty");
                            }
                        }
                        catch (Exception ex)
                        {
                            LogUtil.ErrorLog("PrintPayOrderItem add error", ex);

                        }
                    }

                    // The 15-second pause is taken while the lock is held, so a waiting caller
                    // stays blocked the whole time.
                    System.Threading.Thread.Sleep(1000 * 15);
                }
            }
        }

        /// <summary>
        /// 自动打印已支付订单
        /// </summary>
        private void AutoPrintPayOrder()
        {
            // `_isPayOrderPrintStatus` is set before the task starts, so a second call while it is
            // set returns at once instead of starting another print loop.
            var isAutoPayPrint = GlobalCacheService.Instance.OnlineOrderPrintConfig.IsAutoPrint;
            if (!_isStartAutoUpdate || !isAutoPayPrint || this._isPayOrderPrintStatus)
            {
                return;
            }
            _isPayOrderPrintStatus = true;
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    // The loop ends as soon as the "OnlineOrder" entry is missing from the
                    // navigation config, when auto update or the status flag is off, or when
                    // `IsAutoPrint` is switched off. Each of these is checked on every pass.
                    if (GlobalCacheService.Instance.NavigateConfig.Navigates.Where(n => n.Name == "OnlineOrder").Count() <= 0)
                    {
                        return;
                    }

                    isAutoPayPrint = GlobalCacheService.Instance.OnlineOrderPrintConfig.IsAutoPrint;
                    if (!_isStartAutoUpdate || !_isPayOrderPrintStatus)
                    {
                        break;
                    }
                    if (!isAutoPayPrint)
                    {
                        return;
                    }
                    if (this.dicPrintPayOrderItem != null && this.dicPrintPayOrderItem.Count > 0)
                    {
                        _isPayOrderPrintStatus = true;
                        try
                        {
                            // The loop indexes the live list. Removing an item shifts the next one
                            // into the current index, so that next item is skipped in this pass
                            // and handled in the following one.
                            var itemCollection = dicPrintPayOrderItem;

                            for (int index = 0; index < itemCollection.Count; index++)
                            {
                                var item = itemCollection[index];
                                // Only orders no more than 7200 seconds (two hours) older than
                                // `ServerTime` are printed: with `ServerTime` 1,000,000, `Time`
                                // must be at least 992,800. Older or timeless items fall to the
                                // log branch below.
                                if (item.Time >= this.ServerTime - 7200 && item.Time != null)
                                {
                                    // Order_type is the back-end's name of the kind ("food", "groupon", ...).
                                    var _OrderTypeEnum = OnlineOrderLocalService.TypeOf(item.Order_type);
                                    var _resultOrderInfo = _onlineOrderService.GetOrderDetail(_OrderTypeEnum, item.OrderId);
                                    // A voucher is printed only when the detail call succeeds and
                                    // `PaId` is 1. Otherwise the item stays in the list and is
                                    // checked again on the next pass.
                                    if (_resultOrderInfo.Result == ResultCode.Success)
                                    {
                                        if (_resultOrderInfo.Data.PaId == 1)
                                        {
                                            Action action = null;
                                            // A voucher printed on an earlier pass is not printed
                                            // again while its status report is retried.
                                            var _result = item.IsVoucherPrinted ? ResultModel<string>.Success(item.OrderId) : _onlineOrderService.PrintVoucher(_resultOrderInfo.Data, _OrderTypeEnum);
                                            if (_result.Result != ResultCode.Success)
                                            {
                                                // Only the first print failure shows a message box,
                                                // marshalled to the UI thread. Later failures are
                                                // silent, and the item is retried 3 seconds later.
                                                if (!hasShowPrintErrorMessage)
                                                {
                                                    hasShowPrintErrorMessage = true;
                                                    action = (() =>
                                                    {
                                                        LFMessageBox.Show(_result.Message);
                                                    });
                                                    InvokeAction(action);
                                                }
                                            }
                                            else
                                            {
                                                item.IsVoucherPrinted = true;
                                                // The server is told about the print only when
                                                // PrintVoucher succeeded; the order leaves the
                                                // pay-print list and the last-printed id advances
                                                // only when this status call also succeeds, so a
                                                // failed status report leaves the item to be
                                                // reported again on a later pass.
                                                var resultPrint = _onlineOrderService.SyncPrintNewOrderStatus(2, GlobalCacheService.Instance.OnlineOrderPrintConfig.AutoPrintSuccessOrderStartTime.ToString(), item.OrderId);
                                                if (resultPrint.Result == ResultCode.Success)
                                                {
                                                    //丢出收银打印集合
                                                    if (dicPrintPayOrderItem.Where(t => t.OrderId == item.OrderId).Count() > 0)
                                                    {
                                                        dicPrintPayOrderItem.Remove(item);
                                                    }
                                                    // Groupon orders and all other orders keep separate
                                                    // last-printed ids, matching the two ids that
                                                    // `SyncOrderDataInfo` sends to
                                                    // `SyncPrintSuccessOrder`.
                                                    if (item.Order_type == "groupon")
                                                    {
                                                        lastPrintSuccessGroupOrderId = item.OrderId;
                                                    }
                                                    else
                                                    {
                                                        lastPrintSuccessOrderId = item.OrderId;
                                                    }
                                                    LogUtil.BehaviorLog(string.Format("已支付订单{0}打印状态更新成功:{1}", item.OrderId, DateTime.Now.ToString()));
                                                }
                                            }
                                            // A 2-second pause follows each paid order that
                                            // reaches printing, whether or not the print
                                            // succeeded.
                                            System.Threading.Thread.Sleep(1000 * 2);
                                        }
                                        else
                                        {
                                            LogUtil.BehaviorLog(string.Format("AutoPrintPayOrder Fail not Paid: Paid is {0},OnlineOrderId is {1},OrderId is {2}", _resultOrderInfo.Data.PaId, item.Id, item.OrderId));
                                        }
                                    }
                                    else
                                    {
                                        LogUtil.BehaviorLog(string.Format("AutoPrintPayOrder Fail result is not success: order Result is {0},OnlineOrderId is {1},OrderId is {2}", _resultOrderInfo.Result, item.Id, item.OrderId));
                                    }
                                }
                                else
                                {
                                    // An item outside the time window is not removed, so it is
                                    // logged again on every pass.
                                    var servertime = 0;
                                    // `Time` is turned into an int through its text; a null `Time`
                                    // leaves 0, which is logged as the Unix epoch.
                                    int.TryParse((item.Time).ToString(), out servertime);
                                    LogUtil.BehaviorLog(string.Format("AutoPrintPayOrder Fail time error :OnlineOrderId is {0},OrderId is {1},order time is {2},servertime is {3}", item.Id, item.OrderId, UnixTimeUtil.UnixTimeToDateTime(servertime), UnixTimeUtil.UnixTimeToDateTime(this.ServerTime)));
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            LogUtil.ErrorLog(string.Format("AutoPrintPayOrder error"), e);
                        }
                    }

                    // 3 seconds pass between scans of the paid-order list.
                    System.Threading.Thread.Sleep(1000 * 3);
                }
            }).ContinueWith(t =>
            {
                // Reading `Exception` marks a fault of the loop task as observed, so it is not
                // raised later as an unobserved task exception.
                var x = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted).ContinueWith(t =>
            {
                // This continuation runs whether or not the fault handler ran, and it disposes the
                // task it continues from.
                t.Dispose();
            }); ;
        }
    }
}
