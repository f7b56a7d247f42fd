/*
 * Holds the online order form's shared state and starts it up. The constructor stores the four
 * services, builds the nav and style, and adds a settings menu with three print-setup dialogs. It
 * then reads the server clock, checks the online-order right and loads the orders before call
 * polling starts. AutoPrintNewOrder runs one background task that drains the new-order print queue
 * every three seconds until the form is disposed or auto printing is switched off. Fields read by
 * both the UI thread and these tasks are volatile or concurrent collections.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.OnlineOrder.Assist;
using MelreRo.FenneVex.Plugin.OnlineOrder.Common;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    public partial class OnlineOrderListFrm : BaseForm
    {
        #region 字段

        private readonly IAppContext _appContext;
        private readonly OnlineOrderService _onlineOrderService;
        private readonly OnlineOrderLocalService _onlineOrderLocalService;
        private readonly IOtherService _otherService;

        /// <summary>The tab shown.</summary>
        private OnlineOrderTypeEnum _orderType = OnlineOrderTypeEnum.OnlineFood;
        /// <summary>
        /// Paging starts on page 1 with 10 orders per page.
        /// </summary>
        private readonly Page _page = new Page { CurrentPage = 1, PageSize = 10 };
        private bool _isFirst = true;

        /// <summary>The tabs and their separators, and the strip that holds them inside pnlNav.</summary>
        private readonly List<Control> _listContols = new List<Control>();
        /// <summary>
        /// Strip placed at the top-left corner of pnlNav, 32 pixels high, holding the tab controls.
        /// </summary>
        private readonly Panel _pnlNavItem = new Panel { Location = new Point(0, 0), Height = 32 };

        /// <summary>The columns shown, by key; _listKey names every column by its position.</summary>
        private readonly Dictionary<string, Label> _dicLvHeader = new Dictionary<string, Label>();
        /// <summary>
        /// The order of keys here gives each column its position, so adding or moving a key shifts
        /// every column after it.
        /// </summary>
        private readonly List<string> _listKey = new List<string>
        {
            "status", "ordertime", "tel", "name", "actualprice", "totalprice", "orderno", "roomname", "price",
            "reservename", "reservetime", "reservenum", "taketype", "deskno", "operation", "operation2", "paystatus", "sendstatus"
        };
        private readonly List<string> _removeListKey = new List<string>();

        /// <summary>Search filters, copied from the controls before the search thread starts.</summary>
        private string strSearchContent = string.Empty;
        private int payStatus = -1;
        private int orderStatus = -1;
        private Thread threadGetDataList;
        private Thread threadSearchDataList;

        /// <summary>New orders per kind (the badges) and the new orders shown highlighted.</summary>
        private readonly ConcurrentDictionary<OnlineOrderTypeEnum, int> _dicNewOrderItem = new ConcurrentDictionary<OnlineOrderTypeEnum, int>();
        /// <summary>
        /// dicNewOrderItem and newOrderList hold the new orders shown highlighted; _dicNewOrderItem
        /// above keeps the per-kind counts behind the badges.
        /// </summary>
        private readonly ItemList<OnlineOrderItem> dicNewOrderItem = new ItemList<OnlineOrderItem>();
        private readonly ItemList<OnlineOrderInfo> newOrderList = new ItemList<OnlineOrderInfo>();
        private OnlineOrderItem CUR_orderInfo;
        private OnlineOrderItem curPayOrderItem;

        /// <summary>Orders waiting for their new-order or paid receipt, and the last printed ids.</summary>
        private readonly ItemList<OnlineOrderItem> dicPrintNewOrderItem = new ItemList<OnlineOrderItem>();
        private readonly ItemList<OnlineOrderItem> dicPrintPayOrderItem = new ItemList<OnlineOrderItem>();
        /// <summary>
        /// Pairs each queued order with a bool-to-bool map of print states.
        /// </summary>
        private readonly ItemList<MelreRo.FenneVex.Domain.Helper.List<OnlineOrderItem, Dictionary<bool, bool>>> dicPrintNewOrderItemWithPrintStatus = new ItemList<MelreRo.FenneVex.Domain.Helper.List<OnlineOrderItem, Dictionary<bool, bool>>>();
        private string lastPrintNewOrderId = string.Empty;
        private string lastPrintNewGroupOrderId = string.Empty;
        private string lastPrintSuccessOrderId = string.Empty;
        private string lastPrintSuccessGroupOrderId = string.Empty;
        /// <summary>
        /// Set after the first failed print, so the error box is shown at most once while this form
        /// lives, however many prints fail.
        /// </summary>
        private bool hasShowPrintErrorMessage;

        /// <summary>The background loops: auto update (all of them) and each loop's running flag.</summary>
        private readonly bool _autoCheckCode;
        /// <summary>
        /// Volatile because these flags are written on the UI thread and read inside background
        /// task loops, which must see the change on their next check.
        /// </summary>
        private volatile bool _isStartAutoUpdate;
        private volatile bool _isNewOrderPrintStatus;
        private volatile bool _isPayOrderPrintStatus;
        private volatile bool _isPlayOrderStatus;
        private volatile bool _isOpenCallOrderStatus;

        /// <summary>The server's clock when the form opened (Unix seconds): orders after it are new.</summary>
        private int ServerTime;
        private DateTime _playTime = DateTime.Now;
        private SoundPlayer _soundPlayer;
        private string _macAddress;
        private ConcurrentQueue<string> _menuActQueue;
        private readonly ContextMenuStrip cmsSetting = new ContextMenuStrip();

        #endregion

        public OnlineOrderListFrm(IAppContext appContext, OnlineOrderService onlineOrderService, OnlineOrderLocalService onlineOrderLocalService, IOtherService otherService)
        {
            // InitializeComponent runs first so the designer controls exist before the setup calls
            // below.
            InitializeComponent();
            _appContext = appContext;
            _onlineOrderService = onlineOrderService;
            _onlineOrderLocalService = onlineOrderLocalService;
            _otherService = otherService;
            LoadMenuItem();
            InitStyle();
            // Each click creates a new dialog and shows it owned by this form.
            cmsSetting.Items.Add("顾客联打印设置", null, (s, e) => new AssistPrint(_appContext).Show(this));
            cmsSetting.Items.Add("厨房联打印设置", null, (s, e) => new AssistOtherPrint(_appContext).Show(this));
            cmsSetting.Items.Add("商家联打印设置", null, (s, e) => new AssistBusinessPrint(_appContext).Show(this));

            // The server clock is read before the first GetOrderData call.
            ServerTime = GetServerTime();
            // Sync, printing, reminders and call polling run for a user with the online order
            // right ("7") until the form goes.
            _autoCheckCode = StrUtil.IsPower(GlobalCacheService.Instance.Session.Job, GlobalCacheService.Instance.Session.rule_id, "7");
            // Clears the flag that the print loop tests on every pass, so the loop ends after the
            // form is disposed.
            Disposed += (s, e) => _isStartAutoUpdate = false;
            GetOrderData();
            // Call polling starts only after the first data load has been requested.
            AutoPollCallOrder();
        }

        /// <summary>
        /// 订单参数设置：顾客联、厨房联、商家联的分单打印设置
        /// </summary>
        private void lblSetting_Click(object sender, EventArgs e)
        {
            // Opens the menu at (0, label height) in the label's own coordinates, which is just
            // under its bottom-left corner.
            cmsSetting.Show(lblSetting, new Point(0, lblSetting.Height));
        }

        /// <summary>
        /// 自动打印新订单
        /// </summary>
        private void AutoPrintNewOrder()
        {
            // Like AutoPrintPayOrder for the new-order queue: each order is printed and reported
            // printed (status 1) once; a failed print or report leaves it for the next pass, where
            // a print that went through is only reported.
            if (!_isStartAutoUpdate || !GlobalCacheService.Instance.OnlineOrderPrintConfig.IsAutoNewOrderPrint || _isNewOrderPrintStatus)
            {
                // A loop that is already running keeps _isNewOrderPrintStatus true, so a second
                // call returns here and never starts a second loop over the same queue.
                return;
            }
            _isNewOrderPrintStatus = true;
            Task.Factory.StartNew(() =>
            {
                // All three conditions are checked again before each pass. Turning auto printing
                // off in the config stops the loop once the current pass and its sleep are over.
                while (_isStartAutoUpdate && _isNewOrderPrintStatus && GlobalCacheService.Instance.OnlineOrderPrintConfig.IsAutoNewOrderPrint)
                {
                    dicPrintNewOrderItem.ForEach(item =>
                    {
                        try
                        {
                            var orderType = OnlineOrderLocalService.TypeOf(item.Order_type);
                            // The detail is fetched again on every attempt. If the fetch fails,
                            // the item stays queued and is tried on the next pass.
                            var result = _onlineOrderService.GetOrderDetail(orderType, item.OrderId);
                            if (result.Result != ResultCode.Success)
                            {
                                return;
                            }
                            // An item whose voucher is already printed skips PrintVoucher and goes
                            // straight to the status report. This is how an earlier failed report
                            // gets retried without printing the voucher twice.
                            var printResult = item.IsVoucherPrinted ? ResultModel<string>.Success(item.OrderId) : _onlineOrderService.PrintVoucher(result.Data, orderType);
                            if (printResult.Result != ResultCode.Success)
                            {
                                if (!hasShowPrintErrorMessage)
                                {
                                    hasShowPrintErrorMessage = true;
                                    // This code runs on a pool thread, so the message box goes
                                    // through InvokeAction.
                                    InvokeAction(() => LFMessageBox.Show(printResult.Message));
                                }
                                return;
                            }
                            item.IsVoucherPrinted = true;
                            // Reports status 1 for the order, with the configured auto-print start
                            // time passed as a string. The item leaves the queue only when this
                            // report succeeds.
                            if (_onlineOrderService.SyncPrintNewOrderStatus(1, GlobalCacheService.Instance.OnlineOrderPrintConfig.AutoPrintNewOrderStartTime.ToString(), item.OrderId).Result == ResultCode.Success)
                            {
                                dicPrintNewOrderItem.Remove(item);
                                // Group-buy orders ("groupon") keep their own last-printed id,
                                // apart from other orders.
                                if (item.Order_type == "groupon")
                                {
                                    lastPrintNewGroupOrderId = item.OrderId;
                                }
                                else
                                {
                                    lastPrintNewOrderId = item.OrderId;
                                }
                                LogUtil.BehaviorLog(string.Format("新订单{0}打印状态更新成功:{1}", item.OrderId, DateTime.Now));
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one item is logged and the loop moves on to the next
                            // item. The item stays queued.
                            LogUtil.ErrorLog("AutoPrintNewOrder error", ex);
                        }
                    });
                    // Waits 3000 ms between passes.
                    Thread.Sleep(1000 * 3);
                }
            }).ContinueWith(t =>
            {
                // Reading t.Exception marks a fault of the loop task as observed.
                var ex = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted).ContinueWith(t =>
            {
                // Runs whether or not the first continuation ran, and disposes the task it is
                // chained to.
                t.Dispose();
            });
        }

        /// <summary>
        /// 播报已付款订单：the latest new order is announced once the back-end has it paid.
        /// </summary>
        private void PlayCurPayedOrder()
        {
            var item = curPayOrderItem;
            var result = _onlineOrderService.GetOrderDetail(OnlineOrderLocalService.TypeOf(item.Order_type), item.OrderId);
            // PaId of 1 means the order is paid. Any other result leaves curPayOrderItem set, so a
            // later call checks the same order again.
            if (result.Result == ResultCode.Success && result.Data.PaId == 1)
            {
                // The order is cleared before the sound plays, so the announcement is made once
                // for this order.
                curPayOrderItem = null;
                Play(@"\Sound\msg.wav");
            }
        }

        /// <summary>
        /// 菜单可用：back from the host's menu, the tabs and "更新订单" take clicks again.
        /// </summary>
        private void InWorksMeunAble()
        {
            // _listContols holds the tabs and their separators, so this re-enables every nav item
            // at once.
            _listContols.ForEach(c => c.Enabled = true);
            lblUpdateOrder.Enabled = true;
        }
    }
}
