/*
 * Runs a three-tab window for online orders, dining tables and refunds, all backed by
 * WangOrderService.Instance. A click, a timer or a settings change calls a Load method, which
 * aborts any earlier worker thread of the same kind and starts a background thread that calls the
 * service; the service's completion events bring the result back, and InvokeAction moves grid,
 * label and pager updates onto the UI thread. Orders and refunds are fetched one page of 17 rows
 * at a time, and currentPage/totalPage (plus their refund twins) drive five numeric pager labels
 * whose text doubles as state. A monitor thread polls for new order numbers every ten seconds once
 * a first order load has succeeded, using lastNewOrderId as the point after which orders count as
 * new, then notifies, prints and reloads. OnFormClosed removes every event subscription made in
 * the constructor, stops the monitor and aborts the order, desk and refresh workers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.WangOrder
{
    /// <summary>
    /// 网上订单管理
    /// </summary>
    public class WangOrderForm : BaseForm
    {
        /// <summary>
        /// Context handed in by the host; it is only passed on to the settings window and the two
        /// detail windows opened from this form.
        /// </summary>
        private IAppContext appContext;
        /// <summary>
        /// Set from e.CurrentPageNum of the last successful order load; the pager handlers add or
        /// subtract one from it, and the highlighted number label is the one whose text equals it.
        /// </summary>
        private Int32 currentPage;//当前页码
        /// <summary>
        /// Set from e.TotalPageNum of the same event; 0 disables the whole order pager, and the
        /// last-page label loads exactly this page number.
        /// </summary>
        private Int32 totalPage;//总页数
        /// <summary>
        /// Refund-list twin of currentPage, set from the refund load event and read by the refund
        /// pager handlers.
        /// </summary>
        private Int32 currentRefundPage;//当前页码
        /// <summary>
        /// Refund-list twin of totalPage; 0 disables the refund pager.
        /// </summary>
        private Int32 totalRefundPage;//总页数
        /// <summary>
        /// Background loop started by StartMonitorOrder; held here so StopMonitorOrder can abort it
        /// and so a restart replaces the loop instead of adding a second one.
        /// </summary>
        private Thread threadMonitorOrder;//监视最新订单线程
        /// <summary>
        /// Worker running DoLoadOrderList; LoadOrderList aborts it before starting a new one so
        /// that only the latest request runs, and the load-completion handler sets it back to null.
        /// </summary>
        private Thread threadLoadOrder;//加载订单数据线程
        /// <summary>
        /// Worker running DoLoadTotalMoney; replaced on every LoadTotalMoney call and cleared by
        /// the total-money completion handler.
        /// </summary>
        private Thread threadLoadTotalMoney;//加载总金额数据线程
        /// <summary>
        /// Worker running DoLoadTotalRefundMoney; replaced on every LoadTotalRefundMoney call and
        /// cleared by its completion handler.
        /// </summary>
        private Thread threadLoadTotalRefundMoney;//加载总金额数据线程
        /// <summary>
        /// Worker running RefreshOrder for one row; aborted by LoadOrderList and by a new
        /// status-refresh click, cleared by Instance_OnOrderRefreshCompeleted.
        /// </summary>
        private Thread threadRefreshOrder;//刷新值订单数据线程
        /// <summary>
        /// Worker running DoLoadDeskList; replaced on each LoadDeskList call and cleared by the
        /// desk completion handler.
        /// </summary>
        private Thread threadLoadDesk;//加载桌台信息线程
        /// <summary>
        /// Worker running DoLoadRefundList; replaced on each LoadRefundList call and cleared by the
        /// refund completion handler.
        /// </summary>
        private Thread threadLoadRefund;//刷新值退款线程
        /// <summary>
        /// Gate for the monitor loop: false until an order load succeeds and lastNewOrderId has had
        /// its chance to be set; Instance_OnConfigChanged puts it back to false so the starting
        /// point is taken again from data loaded under the new settings.
        /// </summary>
        private bool hasLoadOrder = false;//标识是否第一次加载过核销记录
        /// <summary>
        /// Container created in InitializeComponent and passed to menuDesk; Dispose disposes it
        /// together with what it holds.
        /// </summary>
        private IContainer components;
        private Label lblSetting;
        private Label lblOrderManager;
        private Label lblDeskManager;
        private Panel pnlOrderContainer;
        private Panel pnlDeskContainer;
        private Button btnOrderSearch;
        private TextBox txtOrderSearchContent;
        private Label lblUpdateOrder;
        private Label lblUpdateRefund;
        /// <summary>
        /// Holds the order pager labels; it is disabled as a whole when the service reports zero
        /// pages.
        /// </summary>
        private FlowLayoutPanel flowContainerNumber;
        private Label lblLast;
        private Label lblNext;
        /// <summary>
        /// lblNum1 to lblNum5 form a five-slot window of page numbers. Their Text is both display
        /// and state: paging code parses it back to learn which pages are showing, and a slot may
        /// hold a number, "..." or nothing.
        /// </summary>
        private Label lblNum5;
        private Label lblNum4;
        private Label lblNum3;
        private Label lblNum2;
        private Label lblNum1;
        private Label lblPre;
        private Label lblFirst;
        private Panel pnlOrderRecordTitle;
        private Label lblStatus;
        private Label lblOrderTime;
        private Label lblDesk;
        private Label lblOrderPrice;
        private Label lblOrderId;
        private Label lblOperation;
        private Label lblTradeStatus;
        /// <summary>
        /// lblOrderLoading, lblOrderNoRecord and lblOrderLoadRecordInfo sit over the middle of the
        /// order panel; every code path that sets them leaves at most one visible.
        /// </summary>
        private Label lblOrderLoading;
        private Label lblOrderNoRecord;
        private Label lblOrderLoadRecordInfo;
        private FlowLayoutPanel flowRecordCount;
        private Label label1;
        private Label lblOrderCount;
        private Label label2;
        /// <summary>
        /// Each row's Tag holds its WangOrderRecord; the detail window, the status refresh and both
        /// update handlers work from that Tag, not from the cell text.
        /// </summary>
        private DataGridView dgvOrderRecords;
        private Label lblUpdetaDesk;
        private TextBox txtDeskSearcchContent;
        private Button btnDestSearch;
        /// <summary>
        /// Holds one WangDeskControl per desk; LoadDeskList disposes and removes them before every
        /// load.
        /// </summary>
        private FlowLayoutPanel flowDeskContainer;
        private Label lblDeskLoadFail;
        private Label lblDeskNoRecord;
        private Label lblDeskLoading;
        private Panel pnlDeskLoadNotifyContainer;
        private ContextMenuStrip menuDesk;
        private ToolStripMenuItem menuItemDeskSetFree;
        private ToolStripMenuItem menuItemDeskSetOccupy;
        private ToolStripMenuItem menuItemDeskSetUnknow;
        /// <summary>
        /// Its Visible flag is also state: the monitor shows it when new orders arrive, and
        /// switching back to the order tab reloads the list only while it is visible.
        /// </summary>
        private Label lblNewOrderNotify;
        /// <summary>
        /// Order number the monitor treats as already seen: taken from the first record of the
        /// first successful load, then moved to the last entry of each batch of new orders found.
        /// </summary>
        private string lastNewOrderId = string.Empty;
        private Label labtotalmoney;
        private Label lblRefundManager;
        private Panel pnlRefundContainer;
        private Label label26;
        private Label labtotalrefundmoney;
        private FlowLayoutPanel flowRefundCount;
        private Label label4;
        private Label lblRefundCount;
        private Label label6;
        private Label lblRefundLoadFail;
        private Label lblRefundNoRecord;
        private Label lblRefundLoading;
        /// <summary>
        /// Each row's Tag holds its WangOrderRefund, which the detail window receives on a 查看详情
        /// click.
        /// </summary>
        private DataGridView dgvRefundRecords;
        private Panel pnlRefundRecordTitle;
        private Label lblRefundOperation;
        private Label label11;
        private Label label12;
        private Label lblRefundTime;
        private Label lblRefundDesk;
        private Label lblRefundPrice;
        private Label lblOldOrderId;
        private FlowLayoutPanel flowRefundContainerNumber;
        private Label lblRefundLast;
        private Label lblRefundNext;
        private Label lblRefundNum5;
        private Label lblRefundNum4;
        private Label lblRefundNum3;
        private Label lblRefundNum2;
        private Label lblRefundNum1;
        private Label lblRefundPre;
        private Label lblRefundFirst;
        private TextBox txtRefundSearchContent;
        private Button btnRefundSearch;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="appContext"></param>
        public WangOrderForm(IAppContext appContext)
        {
            this.appContext = appContext;

            // Must run before anything below, since every following statement reads or wires
            // controls it creates.
            InitializeComponent();

            // The three panels occupy the same rectangle, so exactly one is made visible and the
            // order tab is the starting one.
            pnlOrderContainer.Visible = true;
            pnlDeskContainer.Visible = false;
            pnlRefundContainer.Visible = false;

            //初始化列表
            InitOrderRecordListView();
            //初始化退款
            InitRefundRecordListView();

            //初始化控件颜色
            InitControlColor();

            //监听颜色变化事件
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;

            //初始换新订单提示图标
            lblNewOrderNotify.Image = ImagesContainer.GetImage(@"icon_tip_small.png");

            //订单管理点击切换
            lblOrderManager.Click += lblOrderManager_Click;

            // Each tab label shows its own panel, hides the other two and restyles the three tab
            // labels.
            lblDeskManager.Click += lblDeskManager_Click;

            lblRefundManager.Click += lblRefundManager_Click;

            //参数设置点击
            lblSetting.Click += lblSetting_Click;

            //订单查询
            btnOrderSearch.MouseEnter += ControlCommStyle.ControlMouseEnter;
            btnOrderSearch.MouseLeave += ControlCommStyle.ControlMouseLeave;
            btnOrderSearch.MouseDown += ControlCommStyle.ControlMouseDown;
            btnOrderSearch.MouseUp += ControlCommStyle.ControlMouseUp;
            // Search loads page 1 filtered by the box text; pager clicks later reuse the same
            // text, so the filter stays in force while paging.
            btnOrderSearch.Click += btnOrderSearch_Click;

            //更新订单
            lblUpdateOrder.Image = ImagesContainer.GetImage(@"icon_refresh.png");
            // The refresh label reloads page 1 with no filter; the text in the search box is left
            // as it is.
            lblUpdateOrder.Click += lblUpdateOrder_Click;

            //更新退款
            lblUpdateRefund.Image = ImagesContainer.GetImage(@"icon_refresh.png");
            // Refund refresh works like the order one; the refund search button's Click is wired
            // inside InitializeComponent rather than here.
            lblUpdateRefund.Click += lblUpdateRefund_Click;

            //桌台查询
            btnDestSearch.MouseEnter += ControlCommStyle.ControlMouseEnter;
            btnDestSearch.MouseLeave += ControlCommStyle.ControlMouseLeave;
            btnDestSearch.MouseDown += ControlCommStyle.ControlMouseDown;
            btnDestSearch.MouseUp += ControlCommStyle.ControlMouseUp;
            // Desk search passes the desk box text as the desk filter and always asks for page 1.
            btnDestSearch.Click += btnDestSearch_Click;

            //桌台刷新
            lblUpdetaDesk.Image = ImagesContainer.GetImage(@"icon_refresh.png");
            lblUpdetaDesk.Click += lblUpdetaDesk_Click;

            //核销记录分页数字
            lblFirst.Click += lblFirst_Click;
            // Order pager: first, last, previous and next labels plus five number labels, all of
            // which go through LoadOrderList with the current order search text.
            lblLast.Click += lblLast_Click;
            lblPre.Click += lblPre_Click;
            lblNext.Click += lblNext_Click;
            // All five number labels share one handler, which reads the target page from the
            // clicked label's Text.
            lblNum1.Click += lblNumClick;
            lblNum2.Click += lblNumClick;
            lblNum3.Click += lblNumClick;
            lblNum4.Click += lblNumClick;
            lblNum5.Click += lblNumClick;

            //退款记录分页数字
            lblRefundFirst.Click += lblRefundFirst_Click;
            // Refund pager, wired the same way but calling LoadRefundList with the refund search
            // text.
            lblRefundLast.Click += lblRefundLast_Click;
            lblRefundPre.Click += lblRefundPre_Click;
            lblRefundNext.Click += lblRefundNext_Click;
            // The five refund number labels share lblRefundNumClick, which parses the clicked
            // label's text.
            lblRefundNum1.Click += lblRefundNumClick;
            lblRefundNum2.Click += lblRefundNumClick;
            lblRefundNum3.Click += lblRefundNumClick;
            lblRefundNum4.Click += lblRefundNumClick;
            lblRefundNum5.Click += lblRefundNumClick;

            //订单查看或刷新
            dgvOrderRecords.CellClick += dgvOrderRecords_CellClick;
            //订单选中颜色
            dgvOrderRecords.SelectionChanged += dgvOrderRecords_SelectionChanged;

            //退款查看
            dgvRefundRecords.CellClick += dgvRefundRecords_CellClick;
            //退款选中颜色
            dgvRefundRecords.SelectionChanged += dgvRefundRecords_SelectionChanged;
            //窗口加载
            Load += WangOrderForm_Load;

            // Enter in the form runs both the order search and the refund search, each with its
            // own search box, whichever tab is showing. KeyPreview lets the form see the key first.
            KeyPreview = true;
            KeyPress += WangOrderForm_KeyPress;

            //监听配置改变
            WangOrderService.Instance.OnConfigChanged += Instance_OnConfigChanged;

            //核销记录加载
            WangOrderService.Instance.OnOrderRecordLoadCompeleted += Instance_OnOrderRecordLoadCompeleted;

            //加载总金额
            WangOrderService.Instance.OnOrderTotalMoneyLoadCompeleted += Instance_OnOrderTotalMoneyLoadCompeleted;

            //加载总金额
            WangOrderService.Instance.OnOrderTotalRefundMoneyLoadCompeleted += Instance_OnOrderTotalRefundMoneyLoadCompeleted;

            //刷新订单
            WangOrderService.Instance.OnOrderRecordUpdateCompeleted += Instance_OnOrderRecordUpdateCompeleted;
            //单条刷新订单
            WangOrderService.Instance.OnOrderRefreshCompeleted += Instance_OnOrderRefreshCompeleted;
            //桌台信息加载
            WangOrderService.Instance.OnDeskListLoadCompeleted += Instance_OnDeskListLoadCompeleted;
            //订单状态刷新
            WangOrderService.Instance.OnDeskUpdateCompeleted += Instance_OnDeskUpdateCompeleted;

            //退款加载加载
            WangOrderService.Instance.OnRefundRecordLoadCompeleted += Instance_OnRefundRecordLoadCompeleted;
            //退款刷新
            WangOrderService.Instance.OnRefundCompeleted += Instance_OnRefundCompeleted;

        }

        /// <summary>
        /// Reloads refund page 1 without a filter whenever the service reports a refund, whatever e
        /// holds; the reload also refetches today's refund total.
        /// </summary>
        void Instance_OnRefundCompeleted(object sender, WangEnableRefundRecordArg e)
        {
            //刷新退款记录
            LoadRefundList();
        }

        /// <summary>
        /// Only failures are reported: a failed desk update shows e.Info in a message box on the UI
        /// thread, and a success changes nothing here.
        /// </summary>
        void Instance_OnDeskUpdateCompeleted(object sender, WangDeskUpdateArg e)
        {
            if (!e.Result)
            {
                InvokeAction(() =>
                {
                    LFMessageBox.Show(e.Info);
                });
            }
        }

        /// <summary>
        /// Reacts to new settings by resetting the monitor gate, restarting or stopping the
        /// monitor, and then either reloading orders or clearing the order tab. Desks and refunds
        /// are not reloaded here.
        /// </summary>
        void Instance_OnConfigChanged(object sender, EventArgs e)
        {
            // Cleared first so a restarted monitor idles until the next successful load has taken
            // a fresh starting order number.
            hasLoadOrder = false;
            // Stops any running loop unconditionally; StartMonitorOrder stops again before
            // starting, and the else branch repeats the stop, so each path ends with at most one
            // loop.
            StopMonitorOrder();

            // AutoMonitorOrder decides whether polling runs at all under the new settings.
            if (WangOrderService.Instance.WangOrderConfig.AutoMonitorOrder)
            {
                StartMonitorOrder();
            }
            else
            {
                StopMonitorOrder();
            }

            // A non-empty AliPID and a non-null Store are both needed by every service call in
            // this form; the same pair of checks guards each loader.
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                LoadOrderList();
            }
            else
            {
                // Without a configuration any running order load is aborted, then the order panel
                // is put into the same state as a load that returned nothing.
                if (threadLoadOrder != null)
                {
                    threadLoadOrder.Abort();
                    threadLoadOrder = null;
                }

                lblOrderLoading.Visible = false;
                lblOrderNoRecord.Visible = true;

                dgvOrderRecords.Rows.Clear();
                dgvOrderRecords.Visible = false;
                lblOrderLoadRecordInfo.Text = string.Empty;
                lblOrderLoadRecordInfo.Visible = false;

                // The pager is redrawn from currentPage and totalPage as they stand; those fields
                // are not reset here.
                lblOrderCount.Text = "0";
                SetFormLblNumCtrText();
                SetlblPageNumStatus();
            }
        }

        /// <summary>
        /// Runs when the window is about to be shown: colors are applied again now that panel
        /// visibility is settled, the three lists load if configured, and the monitor starts when
        /// enabled.
        /// </summary>
        void WangOrderForm_Load(object sender, EventArgs e)
        {
            InitControlColor();
            // Desks load only here and from their two buttons; refunds also reload on search,
            // paging, Enter and completed refunds; orders also reload from the monitor and from
            // settings changes.
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                LoadOrderList();

                LoadDeskList();

                LoadRefundList();
            }

            // The monitor starts whether or not the configuration check above passed; the loop
            // itself polls only once hasLoadOrder is true and the configuration is set.
            if (WangOrderService.Instance.WangOrderConfig.AutoMonitorOrder)
            {
                StartMonitorOrder();
            }
            else
            {
                StopMonitorOrder();
            }


        }

        /// <summary>
        /// WangOrderService.Instance and ColorService.Instance outlive this form; every
        /// subscription made in the constructor is removed here, otherwise their events would keep
        /// calling into a closed form and keep it reachable.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            //移除监听
            WangOrderService.Instance.OnConfigChanged -= Instance_OnConfigChanged;
            ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
            WangOrderService.Instance.OnOrderRecordLoadCompeleted -= Instance_OnOrderRecordLoadCompeleted;
            WangOrderService.Instance.OnOrderTotalMoneyLoadCompeleted -= Instance_OnOrderTotalMoneyLoadCompeleted;
            WangOrderService.Instance.OnOrderTotalRefundMoneyLoadCompeleted -= Instance_OnOrderTotalRefundMoneyLoadCompeleted;
            WangOrderService.Instance.OnOrderRecordUpdateCompeleted -= Instance_OnOrderRecordUpdateCompeleted;
            WangOrderService.Instance.OnOrderRefreshCompeleted -= Instance_OnOrderRefreshCompeleted;
            WangOrderService.Instance.OnDeskListLoadCompeleted -= Instance_OnDeskListLoadCompeleted;
            WangOrderService.Instance.OnDeskUpdateCompeleted -= Instance_OnDeskUpdateCompeleted;
            WangOrderService.Instance.OnRefundRecordLoadCompeleted -= Instance_OnRefundRecordLoadCompeleted;
            WangOrderService.Instance.OnRefundCompeleted -= Instance_OnRefundCompeleted;

            //终止监视
            StopMonitorOrder();

            // Aborts the order, desk and single-order refresh workers in turn, nulling each field
            // so later checks see no thread.
            if (threadLoadOrder != null)
            {
                threadLoadOrder.Abort();
                threadLoadOrder = null;
            }


            if (threadLoadDesk != null)
            {
                threadLoadDesk.Abort();
                threadLoadDesk = null;
            }

            if (threadRefreshOrder != null)
            {
                threadRefreshOrder.Abort();
                threadRefreshOrder = null;
            }

            // Base call comes after the cleanup, so FormClosed subscribers run once the workers
            // and subscriptions are gone.
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Each click opens a new settings window owned by this form, so it closes and minimizes
        /// with it, and forces it above other windows.
        /// </summary>
        void lblSetting_Click(object sender, EventArgs e)
        {
            SettingFrm frm = new SettingFrm(appContext);
            frm.Show(this);
            frm.BringToFront();
            frm.TopMost = true;
        }

        /// <summary>
        /// 切换至桌台管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblDeskManager_Click(object sender, EventArgs e)
        {
            // Active tab styling: theme color with a bold underlined font; the other two tab
            // labels return to grey 175,175,175 and bold only. The other two tab handlers repeat
            // this pattern for their own label.
            lblDeskManager.ForeColor = ColorService.Instance.NormalColor;
            lblDeskManager.Font = new System.Drawing.Font("Microsoft YaHei", 12F, ((System.Drawing.FontStyle)(FontStyle.Bold | FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, 134);
            lblOrderManager.ForeColor = Color.FromArgb(175, 175, 175);
            lblOrderManager.Font = new System.Drawing.Font("Microsoft YaHei", 12F, ((System.Drawing.FontStyle)(FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, 134);
            lblRefundManager.ForeColor = Color.FromArgb(175, 175, 175);
            lblRefundManager.Font = new System.Drawing.Font("Microsoft YaHei", 12F, ((System.Drawing.FontStyle)(FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, 134);
            // Only the desk panel stays visible; the panels overlap exactly, so a second visible
            // panel would cover it.
            pnlDeskContainer.Visible = true;
            pnlOrderContainer.Visible = false;
            pnlRefundContainer.Visible = false;
        }

        /// <summary>
        /// 退款记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblRefundManager_Click(object sender, EventArgs e)
        {
            // Refund tab takes the active styling; order and desk labels are greyed.
            lblRefundManager.ForeColor = ColorService.Instance.NormalColor;
            lblRefundManager.Font = new System.Drawing.Font("Microsoft YaHei", 12F, ((System.Drawing.FontStyle)(FontStyle.Bold | FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, 134);
            lblOrderManager.ForeColor = Color.FromArgb(175, 175, 175);
            lblOrderManager.Font = new System.Drawing.Font("Microsoft YaHei", 12F, ((System.Drawing.FontStyle)(FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, 134);
            lblDeskManager.ForeColor = Color.FromArgb(175, 175, 175);
            lblDeskManager.Font = new System.Drawing.Font("Microsoft YaHei", 12F, ((System.Drawing.FontStyle)(FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, 134);
            // Only the refund panel stays visible.
            pnlRefundContainer.Visible = true;
            pnlOrderContainer.Visible = false;
            pnlDeskContainer.Visible = false;
        }
        /// <summary>
        /// 切换至订单管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblOrderManager_Click(object sender, EventArgs e)
        {
            // Order tab takes the active styling; desk and refund labels are greyed.
            lblOrderManager.ForeColor = ColorService.Instance.NormalColor;
            lblOrderManager.Font = new System.Drawing.Font("Microsoft YaHei", 12F, ((System.Drawing.FontStyle)(FontStyle.Bold | FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, 134);
            lblDeskManager.ForeColor = Color.FromArgb(175, 175, 175);
            lblDeskManager.Font = new System.Drawing.Font("Microsoft YaHei", 12F, ((System.Drawing.FontStyle)(FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, 134);
            lblRefundManager.ForeColor = Color.FromArgb(175, 175, 175);
            lblRefundManager.Font = new System.Drawing.Font("Microsoft YaHei", 12F, ((System.Drawing.FontStyle)(FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, 134);
            pnlDeskContainer.Visible = false;
            pnlOrderContainer.Visible = true;
            pnlRefundContainer.Visible = false;

            // A visible new-order dot means the monitor has reported orders, so returning to this
            // tab reloads page 1 without a filter.
            if (lblNewOrderNotify.Visible)
            {
                LoadOrderList();
            }
        }

        #region 订单部分

        /// <summary>
        /// 初始化核销记录表格
        /// </summary>
        private void InitOrderRecordListView()
        {
            // Built-in headers are hidden; the green pnlOrderRecordTitle strip of labels serves as
            // the header, so each column below copies the width of the header label above it.
            dgvOrderRecords.ColumnHeadersVisible = false;
            dgvOrderRecords.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvOrderRecords.AllowUserToAddRows = false;
            dgvOrderRecords.AllowUserToDeleteRows = false;
            dgvOrderRecords.AllowUserToResizeColumns = false;
            dgvOrderRecords.AllowUserToResizeRows = false;
            dgvOrderRecords.MultiSelect = false;

            dgvOrderRecords.BackgroundColor = Color.White;
            dgvOrderRecords.BorderStyle = BorderStyle.None;
            dgvOrderRecords.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvOrderRecords.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvOrderRecords.EnableHeadersVisualStyles = false;
            dgvOrderRecords.GridColor = Color.White;
            dgvOrderRecords.ReadOnly = true;
            dgvOrderRecords.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvOrderRecords.RowHeadersVisible = false;
            // Under Mono a page of 17 rows is taller than the grid; the vertical scroll bar reaches
            // its last rows, and paging reaches further records.
            dgvOrderRecords.ScrollBars = ScrollBars.Vertical;
            dgvOrderRecords.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The white and 229,235,238 alternating defaults set here are outranked on odd rows,
            // because BindOrderRecord paints those rows per cell and a cell's own style wins over
            // these defaults.
            dgvOrderRecords.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            dgvOrderRecords.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(229, 235, 238);
            // Selected rows get a grey background but keep the normal text color;
            // dgvOrderRecords_SelectionChanged then recolors the two action cells so they stay
            // link blue.
            dgvOrderRecords.DefaultCellStyle.SelectionBackColor = Color.FromArgb(199, 199, 199);
            dgvOrderRecords.DefaultCellStyle.SelectionForeColor = dgvOrderRecords.DefaultCellStyle.ForeColor;
            dgvOrderRecords.RowTemplate.Height = 25;

            // Column order is a contract: BindOrderRecord adds cells in this order and
            // Instance_OnOrderRefreshCompeleted writes cells 0 to 5 by index.
            List<DataGridViewTextBoxColumn> columns = new List<DataGridViewTextBoxColumn>();
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = @"订单号";
            column.ReadOnly = true;
            column.Visible = true;
            // lblOrderId is 169 pixels wide, so the order-number column lines up under that header
            // label.
            column.Width = lblOrderId.Width;
            columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = @"订单金额";
            column.ReadOnly = true;
            column.Visible = true;
            column.Width = lblOrderPrice.Width;
            columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = @"桌台";
            column.ReadOnly = true;
            column.Visible = true;
            column.Width = lblDesk.Width;
            columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = @"下单时间";
            column.ReadOnly = true;
            column.Visible = true;
            column.Width = lblOrderTime.Width;
            columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = @"订单状态";
            column.ReadOnly = true;
            column.Visible = true;
            column.Width = lblStatus.Width;
            columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = @"交易状态";
            column.ReadOnly = true;
            column.Visible = true;
            column.Width = lblTradeStatus.Width;
            columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = @"查看";
            column.ReadOnly = true;
            column.Visible = true;
            // The two action columns share the 操作 header: 40 pixels here plus lblOperation.Width -
            // 40 below; with a 108-pixel header that is 40 + 68.
            column.Width = 40;
            // Link-blue text marks the two action columns as clickable.
            column.DefaultCellStyle.ForeColor = Color.FromArgb(0, 103, 177);
            columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = @"更新状态";
            column.ReadOnly = true;
            column.Visible = true;
            column.Width = lblOperation.Width - 40;
            column.DefaultCellStyle.ForeColor = Color.FromArgb(0, 103, 177);
            columns.Add(column);

            // Columns are added in one batch in list order, fixing indexes 0 to 7.
            dgvOrderRecords.Columns.AddRange(columns.ToArray());
        }

        /// <summary>
        /// A row with an empty first cell cannot stay selected: the selection is cleared. Otherwise
        /// the last two cells get a link-blue SelectionForeColor so selection does not turn them
        /// into plain text.
        /// </summary>
        void dgvOrderRecords_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvOrderRecords.CurrentRow != null)
            {
                object no = dgvOrderRecords.CurrentRow.Cells[0].Value;
                if (no != null && !string.IsNullOrEmpty(no.ToString()))
                {
                    //当前行索引
                    Int32 rowIndex = dgvOrderRecords.CurrentRow.Index;
                    // ColumnCount - 1 and - 2 are the 更新状态 and 查看 columns as added by
                    // InitOrderRecordListView.
                    DataGridViewCell cell = dgvOrderRecords.Rows[rowIndex].Cells[dgvOrderRecords.ColumnCount - 1];
                    DataGridViewCell cell2 = dgvOrderRecords.Rows[rowIndex].Cells[dgvOrderRecords.ColumnCount - 2];
                    cell.Style.SelectionForeColor = cell2.Style.SelectionForeColor = Color.FromArgb(0, 103, 177);
                }
                else
                {
                    dgvOrderRecords.ClearSelection();
                }
            }
        }

        /// <summary>
        /// 停止监视
        /// </summary>
        void StopMonitorOrder()
        {
            // Does nothing when no loop runs; Abort raises ThreadAbortException inside the loop,
            // which also interrupts it while it sleeps.
            if (threadMonitorOrder != null)
            {
                threadMonitorOrder.Abort();
                threadMonitorOrder = null;
            }
        }

        /// <summary>
        /// 开始监视订单
        /// </summary>
        void StartMonitorOrder()
        {
            // Stopping first means repeated calls from Load and settings changes replace the loop
            // rather than adding another.
            StopMonitorOrder();

            //开启线程监视网上订单情况
            threadMonitorOrder = new Thread(new ThreadStart(DoMonitorOrder));
            // A background thread does not keep the process alive once the foreground threads end.
            threadMonitorOrder.IsBackground = true;
            threadMonitorOrder.Start();
        }

        /// <summary>
        /// Endless polling loop: each pass polls only when an order load has succeeded and AliPID
        /// and Store are set, and every pass ends with a 10000 ms sleep.
        /// </summary>
        void DoMonitorOrder()
        {
            while (true)
            {
                if (hasLoadOrder && !string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
                {
                    //加载最新订单
                    List<string> listNewOrderID = WangOrderService.Instance.GetNewOrder(WangOrderService.Instance.WangOrderConfig.Store.Shop_id);

                    // A null or empty answer changes nothing, not even the notify dot.
                    if (listNewOrderID != null && listNewOrderID.Count > 0)
                    {
                        List<string> listNewOrderID2 = new List<string>();//最后一个新订单订单号之后的订单号
                        // Worked example: the service returns [A, B, C] and lastNewOrderId is A,
                        // so index 0 makes B and C new and lastNewOrderId becomes C. The next poll
                        // with [A, B, C] finds index 2, nothing new, and the dot is hidden. A list
                        // without the remembered number counts as entirely new.
                        if (listNewOrderID.Contains(lastNewOrderId))
                        {
                            Int32 index = listNewOrderID.IndexOf(lastNewOrderId);
                            // When the remembered order is the last entry nothing follows it and
                            // the new list stays empty.
                            if (index < listNewOrderID.Count - 1)
                            {
                                for (var i = index + 1; i <= listNewOrderID.Count - 1; i++)
                                {
                                    listNewOrderID2.Add(listNewOrderID[i]);
                                }
                            }
                        }
                        else
                        {
                            // Uses the service's list object itself rather than a copy; that same
                            // list is later handed to the print thread.
                            listNewOrderID2 = listNewOrderID;
                        }

                        if (listNewOrderID2.Count > 0)
                        {
                            // The remembered number advances to the last new entry before any
                            // notification, so the next poll reports only orders after it.
                            lastNewOrderId = listNewOrderID2[listNewOrderID2.Count - 1];

                            // UI work goes through InvokeAction because this runs on the monitor
                            // thread; Invoke blocks the loop until the UI thread has run the
                            // action.
                            InvokeAction(() =>
                            {
                                //判断是否开启了声音
                                if (WangOrderService.Instance.WangOrderConfig.NewOrderNotify)
                                {
                                    string soundPath = string.Format(@"{0}{1}", System.Windows.Forms.Application.StartupPath, @"\Sound\kb_msg.wav");
                                    MelreRo.FenneVex.Application.SoundService.Instance.PlaySound(soundPath);
                                }
                                // The dot shows whether or not sound is enabled; it is hidden
                                // again only by the else branch below, when a poll returns orders
                                // but none after the remembered one.
                                lblNewOrderNotify.Visible = true;
                            });

                            //加载打印新订单
                            new Thread(new ParameterizedThreadStart(PrintNewOrder)) { IsBackground = true }.Start(listNewOrderID2);
                            //加载刷新订单
                            InvokeAction(() =>
                            {
                                // Reloads page 1 without a filter so the grid shows the new
                                // orders; LoadOrderList also aborts any load or single-order
                                // refresh already running.
                                LoadOrderList();
                            });
                        }
                        else
                        {
                            // Orders came back, but none after the remembered one, so the dot is
                            // cleared.
                            InvokeAction(() =>
                            {
                                lblNewOrderNotify.Visible = false;
                            });
                        }
                    }
                }

                // The ten-second pause follows every pass, including passes skipped by the gate,
                // so the gate is re-checked at most every ten seconds.
                Thread.Sleep(10000);
            }
        }

        /// <summary>
        /// 打印小票
        /// </summary>
        void PrintNewOrder(object parameter)
        {
            // Runs on its own background thread per batch so printing does not hold up the
            // monitor. Each order number is fetched again and printed in list order with a 2000 ms
            // pause after each voucher; numbers the service returns no record for are skipped
            // without a pause.
            List<string> listNewOrderID = parameter as List<string>;
            if (listNewOrderID != null && listNewOrderID.Count > 0)
            {
                foreach (string out_trade_no in listNewOrderID)
                {
                    WangOrderRecord order = WangOrderService.Instance.GetOrderRecord(WangOrderService.Instance.WangOrderConfig.AliPID, WangOrderService.Instance.WangOrderConfig.Store.Shop_id, out_trade_no);
                    if (order != null)
                    {
                        WangOrderService.Instance.PrintVoucher(order);
                        Thread.Sleep(2000);
                    }
                }
            }
        }

        void WangOrderForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is the carriage return produced by the Enter key.
            Int32 KeyCode = e.KeyChar;

            if (KeyCode == 13)
            {
                LoadOrderList(txtOrderSearchContent.Text);
                LoadRefundList(txtRefundSearchContent.Text);
            }
        }


        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnOrderSearch_Click(object sender, EventArgs e)
        {
            // Passes the box text as it is, untrimmed, and asks for page 1.
            LoadOrderList(txtOrderSearchContent.Text);
        }

        /// <summary>
        /// 刷新订单号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblUpdateOrder_Click(object sender, EventArgs e)
        {
            // No filter and page 1; the search box text stays in place but is not applied.
            LoadOrderList();
        }

        /// <summary>
        /// 加载订单
        /// </summary>
        private void LoadOrderList(string outTradeNo = "", Int32 pageNum = 1, Int32 pageMaxCount = 17)
        {
            //终止刷新订单线程
            if (threadRefreshOrder != null)
            {
                // Any single-order refresh is aborted before the list reloads, and this happens
                // even when the configuration check below fails.
                threadRefreshOrder.Abort();
                threadRefreshOrder = null;
            }

            // Defaults are page 1 and 17 rows; callers pass only the filter and, when paging, the
            // page number.
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                // Grid and messages hide and the loading text shows until the completion handler
                // replaces it.
                lblOrderNoRecord.Visible = false;
                lblOrderLoadRecordInfo.Visible = false;
                dgvOrderRecords.Visible = false;
                lblOrderLoading.Visible = true;

                if (threadLoadOrder != null)
                {
                    // Only one order load runs at a time: the previous worker is aborted before
                    // its replacement starts.
                    threadLoadOrder.Abort();
                    threadLoadOrder = null;
                }

                //利用线程加载核销记录
                object parameter = new object[] { outTradeNo, pageNum, pageMaxCount };
                // Arguments travel as object[] { filter, page, rows } because
                // ParameterizedThreadStart takes one object; DoLoadOrderList unpacks them by
                // position.
                threadLoadOrder = new Thread(new ParameterizedThreadStart(DoLoadOrderList));
                threadLoadOrder.IsBackground = true;
                threadLoadOrder.Start(parameter);

                // Every order load also refetches today's total, so a page click refreshes the
                // money label as well.
                LoadTotalMoney();//获取收款总额
            }
            else
            {
                // Without a configuration a message box asks for the PID and store settings and
                // nothing is loaded.
                LFMessageBox.Show("暂无pid或商店设置，请先设置");
            }
        }

        private void LoadTotalMoney()
        {
            // Same replace-the-previous-worker pattern as the list loaders, but with no loading
            // indicator; labtotalmoney keeps its old text until the result arrives.
            if (threadLoadTotalMoney != null)
            {
                threadLoadTotalMoney.Abort();
                threadLoadTotalMoney = null;
            }
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                threadLoadTotalMoney = new Thread(new ThreadStart(DoLoadTotalMoney));
                threadLoadTotalMoney.IsBackground = true;
                threadLoadTotalMoney.Start();

            }
            else
            {
                LFMessageBox.Show("暂无pid或商店设置，请先设置");
            }
        }
        private void LoadTotalRefundMoney()
        {
            // Refund counterpart of LoadTotalMoney; LoadRefundList calls it whether or not its own
            // configuration check passed, and this method repeats the check and the prompt.
            if (threadLoadTotalRefundMoney != null)
            {
                threadLoadTotalRefundMoney.Abort();
                threadLoadTotalRefundMoney = null;
            }
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                threadLoadTotalRefundMoney = new Thread(new ThreadStart(DoLoadTotalRefundMoney));
                threadLoadTotalRefundMoney.IsBackground = true;
                threadLoadTotalRefundMoney.Start();

            }
            else
            {
                LFMessageBox.Show("暂无pid或商店设置，请先设置");
            }
        }

        void DoLoadOrderList(object parameter)
        {
            // Runs on threadLoadOrder. The slots must be string, Int32 and Int32 in that order;
            // the casts throw on anything else.
            object[] paramArray = parameter as object[];

            // The service receives the filter as outTradeNo and an empty out_trade_no on every
            // call.
            string outTradeNo = paramArray[0].ToString(),
                out_trade_no = string.Empty;
            Int32 pageNum = (Int32)paramArray[1],
                pageMaxCount = (Int32)paramArray[2];

            // Checked again on the worker because the settings can change between scheduling the
            // load and running it.
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                // Any return value is ignored; the form gets the result only through
                // OnOrderRecordLoadCompeleted.
                WangOrderService.Instance.LoadOrderRecords(WangOrderService.Instance.WangOrderConfig.AliPID, WangOrderService.Instance.WangOrderConfig.Store.Shop_id, outTradeNo, out_trade_no, pageNum, pageMaxCount);
            }
        }

        void DoLoadTotalMoney()
        {
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                // DateTime.Now.Date is midnight at the start of today, and endTime adds 86400 - 1
                // seconds; if startTime were 1000, endTime would be 87399, the last second before
                // the next midnight.
                Int32 startTime = UnixTimeUtil.GetUnixTime(DateTime.Now.Date);//当天凌晨12点
                Int32 endTime = startTime + 60 * 60 * 24 - 1;//当天23时59分59秒
                WangOrderService.Instance.LoadTotalMoney(WangOrderService.Instance.WangOrderConfig.AliPID, WangOrderService.Instance.WangOrderConfig.Store.Shop_id, startTime, endTime);
            }
        }

        private void DoLoadTotalRefundMoney()
        {
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                // Same one-day window as DoLoadTotalMoney, sent to the refund-total request
                // instead.
                Int32 startTime = UnixTimeUtil.GetUnixTime(DateTime.Now.Date);//当天凌晨12点
                Int32 endTime = startTime + 60 * 60 * 24 - 1;//当天23时59分59秒
                WangOrderService.Instance.LoadTotalRefundMoney(WangOrderService.Instance.WangOrderConfig.AliPID, WangOrderService.Instance.WangOrderConfig.Store.Shop_id, startTime, endTime);
            }
        }

        /// <summary>
        /// 加载记录完成
        /// </summary>
        void Instance_OnOrderRecordLoadCompeleted(object sender, MelreRo.FenneVex.Application.WangOrderRecordArg e)
        {
            //处理返回值
            if (e.Result)
            {
                //这个判断逻辑就是，第一次加载数据的时候，记录下最后一张新的订单号，以便于下次通过最后一张订单号，查询之后的订单号
                if (!hasLoadOrder)
                {
                    // Only on the first success after startup or a settings change: record 0
                    // becomes the monitor's starting point. The flag is set even for an empty
                    // list, which opens the monitor gate with lastNewOrderId left as it was.
                    if (e.ListOrderRecord != null && e.ListOrderRecord.Count > 0)
                    {
                        lastNewOrderId = e.ListOrderRecord[0].Out_trade_no;
                    }
                    //标识第一次加载
                    hasLoadOrder = true;
                }
                // Page fields are copied inside the UI call, so the pager redraw below always sees
                // the values from this result.
                InvokeAction(() =>
                {
                    currentPage = e.CurrentPageNum;
                    totalPage = e.TotalPageNum;
                    // The count shown is the service's Total_items across all pages, not the rows
                    // on this page; a null list shows 0.
                    if (e.ListOrderRecord != null)
                    {
                        lblOrderCount.Text = e.Total_items.ToString();
                    }
                    else
                    {
                        lblOrderCount.Text = "0";
                    }

                    // Order matters: rows first, then SetFormLblNumCtrText rewrites the pager
                    // texts, and SetlblPageNumStatus highlights by parsing those new texts.
                    BindOrderRecord(e.ListOrderRecord);

                    SetFormLblNumCtrText();
                    SetlblPageNumStatus();
                });
            }
            else
            {
                // On failure the grid is emptied and hidden, e.Info takes the place of the loading
                // text, and the pager is redrawn from the page fields of the previous result.
                InvokeAction(() =>
                       {
                           lblOrderLoading.Visible = false;
                           lblOrderNoRecord.Visible = false;

                           dgvOrderRecords.Rows.Clear();
                           dgvOrderRecords.Visible = false;

                           lblOrderLoadRecordInfo.Text = e.Info;
                           lblOrderLoadRecordInfo.Visible = true;

                           lblOrderCount.Text = "0";
                           SetFormLblNumCtrText();
                           SetlblPageNumStatus();
                       });
            }
            // Cleared outside the UI call; a later LoadOrderList then finds no thread to abort.
            threadLoadOrder = null;
        }
        /// <summary>
        /// 绑定核销记录
        /// </summary>
        private void BindOrderRecord(List<WangOrderRecord> listRecords)
        {
            // Runs on the UI thread via the completion handler: hides every status label and shows
            // the grid even when it will be empty, then shows 暂无记录 over it if there are no
            // records.
            lblOrderNoRecord.Visible = false;

            lblOrderLoading.Visible = false;
            lblOrderLoadRecordInfo.Text = string.Empty;
            lblOrderLoadRecordInfo.Visible = false;

            // The previous page is discarded, then rows are built by hand with one cell per column
            // in the order set by InitOrderRecordListView.
            dgvOrderRecords.Rows.Clear();
            dgvOrderRecords.Visible = true;

            if (listRecords != null && listRecords.Count > 0)
            {
                lblOrderNoRecord.Visible = false;
                int index = 0;//用于交替换色
                foreach (var m in listRecords)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    // The model rides on row.Tag; detail, refresh and both update handlers read it
                    // from there.
                    row.Tag = m;

                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    cell.Value = m.Out_trade_no;
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // Amount and desk number are shown through ToString, so their format is
                    // whatever those types produce.
                    cell.Value = m.Total_amount.ToString();
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    cell.Value = m.Table_num.ToString();
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Gmt_create must be Unix seconds held as a string; int.Parse throws on
                    // anything non-numeric, and UnixTimeUtil turns the number into the displayed
                    // date and time.
                    cell.Value = UnixTimeUtil.UnixTimeToDateTime(int.Parse(m.Gmt_create));
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Status codes become display text here; codes GetOrderStatusString does not
                    // know show as an empty cell.
                    cell.Value = GetOrderStatusString(m.Order_status);
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    cell.Value = GetTradeStatusString(m.Trade_status);
                    row.Cells.Add(cell);

                    // Action cells get no style of their own, so they inherit the link-blue text
                    // of their columns.
                    cell = new DataGridViewTextBoxCell();
                    cell.Value = "查看";
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Value = "更新状态";
                    row.Cells.Add(cell);



                    // The tint goes on after Rows.Add and per cell: rows 1, 3, 5 and so on get
                    // 249,249,249, overriding both default row colors set at initialization.
                    dgvOrderRecords.Rows.Add(row);
                    if (index % 2 != 0)
                    {
                        foreach (DataGridViewCell r in row.Cells)
                        {
                            r.Style.BackColor = Color.FromArgb(249, 249, 249);
                        }
                    }

                    index++;
                }
            }
            else
            {
                // The grid stays visible but empty, with 暂无记录 shown over it.
                lblOrderNoRecord.Visible = true;
            }
        }

        /// <summary>
        /// 转换订单状态
        /// </summary>
        private string GetOrderStatusString(string order_status)
        {
            // Exact comparison against five codes; any other value, null included, yields an empty
            // string.
            string result = string.Empty;
            if (order_status == "601")
            {
                result = "待支付";
            }
            else if (order_status == "603")
            {
                result = "待服务";
            }
            else if (order_status == "604")
            {
                result = "服务中";
            }
            else if (order_status == "653")
            {
                result = "已完成";
            }
            else if (order_status == "675")
            {
                result = "订单关闭";
            }
            return result;
        }

        /// <summary>
        /// 转换交易状态
        /// </summary>
        private string GetTradeStatusString(string trade_status)
        {
            string result = string.Empty;
            // ToUpper makes the comparison case-insensitive, so "trade_success" matches as well;
            // unmatched values yield empty, and a null value throws at the first ToUpper.
            if (trade_status.ToUpper() == "WAIT_BUYER_PAY")
            {
                result = "等待付款";
            }
            else if (trade_status.ToUpper() == "TRADE_CLOSED")
            {
                result = "交易关闭";
            }
            else if (trade_status.ToUpper() == "TRADE_SUCCESS")
            {
                result = "交易成功";
            }
            else if (trade_status.ToUpper() == "TRADE_FINISHED")
            {
                result = "交易结束";
            }
            return result;
        }

        /// <summary>
        /// 订单核销记录列表单元格点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgvOrderRecords_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The action is picked by the clicked cell's text, not its column index: 查看 opens the
            // detail window, 更新状态 starts a status refresh, and any other cell does nothing.
            string colName = dgvOrderRecords.CurrentCell.Value.ToString(),
                Out_trade_no;
            int index = dgvOrderRecords.CurrentRow.Index;
            Out_trade_no = dgvOrderRecords.CurrentRow.Cells[0].Value.ToString();
            //判断单元格点击的为查看还是更新状态
            if (colName.ToString().Trim().Equals("查看"))
            {
                // The detail window gets the row's model from Tag, is owned by this form and kept
                // on top; each click opens another window.
                WangOrderRecord model = dgvOrderRecords.CurrentRow.Tag as WangOrderRecord;
                WangOrderRecordDetailFrm frm = new WangOrderRecordDetailFrm(appContext, model);
                frm.Show(this);
                frm.BringToFront();
                frm.TopMost = true;
            }
            else if (colName.ToString().Trim().Equals("更新状态"))
            {
                //终止刷新线程
                if (threadRefreshOrder != null)
                {
                    // One refresh at a time: an earlier refresh is aborted even if it targeted
                    // another order.
                    threadRefreshOrder.Abort();
                    threadRefreshOrder = null;
                }

                WangOrderRecord model = dgvOrderRecords.CurrentRow.Tag as WangOrderRecord;

                //开启线程加载线程
                threadRefreshOrder = new Thread(new ParameterizedThreadStart(RefreshOrder));
                threadRefreshOrder.IsBackground = true;
                // The row's model is the thread argument; RefreshOrder reads only its
                // Out_trade_no.
                threadRefreshOrder.Start(model);
            }
        }

        /// <summary>
        /// 刷新订单
        /// </summary>
        void RefreshOrder(object parameter)
        {
            // Runs on threadRefreshOrder and returns nothing; the result comes back through
            // OnOrderRefreshCompeleted.
            WangOrderRecord model = parameter as WangOrderRecord;

            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                WangOrderService.Instance.RefreshOrder(WangOrderService.Instance.WangOrderConfig.AliPID, WangOrderService.Instance.WangOrderConfig.Store.Shop_id, model.Out_trade_no);
            }
        }

        void Instance_OnOrderRefreshCompeleted(object sender, WangOrderRecordArg e)
        {
            // Only a successful, non-empty result changes the grid, and only its first record is
            // used.
            if (e.Result && e.ListOrderRecord != null && e.ListOrderRecord.Count > 0)
            {
                InvokeAction(() =>
                {
                    //刷新现有订单列表中订单状态
                    foreach (DataGridViewRow row in dgvOrderRecords.Rows)
                    {
                        // Rows are matched by order number, not by position, and only the first
                        // match is updated; if the order is no longer on the page nothing changes.
                        if (row.Tag != null && row.Tag is WangOrderRecord)
                        {
                            WangOrderRecord m = row.Tag as WangOrderRecord;
                            if (m.Out_trade_no == e.ListOrderRecord[0].Out_trade_no)
                            {
                                // Tag is replaced with the fresh record so later 查看 clicks show
                                // the new data; cells 0 to 5 are rewritten and the two action
                                // cells are left alone.
                                row.Tag = e.ListOrderRecord[0];
                                row.Cells[0].Value = e.ListOrderRecord[0].Out_trade_no;
                                row.Cells[1].Value = e.ListOrderRecord[0].Total_amount.ToString();
                                row.Cells[2].Value = e.ListOrderRecord[0].Table_num.ToString();
                                row.Cells[3].Value = UnixTimeUtil.UnixTimeToDateTime(int.Parse(e.ListOrderRecord[0].Gmt_create));
                                row.Cells[4].Value = GetOrderStatusString(e.ListOrderRecord[0].Order_status);
                                row.Cells[5].Value = GetTradeStatusString(e.ListOrderRecord[0].Trade_status);
                                break;
                            }
                        }
                    }
                });
            }
            // Cleared whatever the outcome, so the next refresh click has nothing to abort.
            threadRefreshOrder = null;
        }

        /// <summary>
        /// 加载收款总额完成
        /// </summary>
        void Instance_OnOrderTotalMoneyLoadCompeleted(object sender, WangOrderTotalMoneyArg e)
        {
            //处理返回值
            if (e.Result)
            {
                // Receipt_amount is appended exactly as the service formats it; a failed load and
                // a missing total both show the fallback text with 0.
                if (e.TotalMoney != null)
                {
                    //当天-已结算汇总项目，默认时间范围是当天          
                    InvokeAction(() =>
                        {
                            labtotalmoney.Text = "当日收款总计：" + e.TotalMoney.Receipt_amount;
                        });
                }
                else
                {
                    InvokeAction(() =>
                        {
                            labtotalmoney.Text = "当日收款总计：0元";
                        });
                }
            }
            else
            {
                InvokeAction(() =>
                {
                    labtotalmoney.Text = "当日收款总计：0元";
                });
            }

            // Cleared on every outcome so the next LoadTotalMoney starts without an abort.
            threadLoadTotalMoney = null;
        }
        /// <summary>
        /// 退款总额度
        /// </summary>
        void Instance_OnOrderTotalRefundMoneyLoadCompeleted(object sender, WangOrderTotalRefundMoneyArg e)
        {
            //处理返回值
            if (e.Result)
            {
                // Refund_fee is appended as the service formats it; a failure or a missing total
                // shows the fallback text with 0.
                if (e.TotalRefundMoney != null)
                {
                    //当天-已结算汇总项目，默认时间范围是当天        
                    InvokeAction(() =>
                    {
                        labtotalrefundmoney.Text = "当日退款金额：" + e.TotalRefundMoney.Refund_fee;
                    });
                }
                else
                {
                    InvokeAction(() =>
                    {
                        labtotalrefundmoney.Text = "当日退款金额：0元";
                    });
                }
            }
            else
            {
                InvokeAction(() =>
                {
                    labtotalrefundmoney.Text = "当日退款金额：0元";
                });

            }

            threadLoadTotalRefundMoney = null;
        }

        /// <summary>
        /// 刷每条订单记录
        /// </summary>
        void Instance_OnOrderRecordUpdateCompeleted(object sender, WangOrderRecordUpdateArg e)
        {
            // Applies a status change reported by the service: the matching row's model gets the
            // new Order_status in place and only the order-status cell, index 4, is redrawn; the
            // trade status and other cells keep their text.
            if (e.Result)
            {
                //刷新现有订单列表中订单状态
                foreach (DataGridViewRow row in dgvOrderRecords.Rows)
                {
                    if (row.Tag != null && row.Tag is WangOrderRecord)
                    {
                        WangOrderRecord m = row.Tag as WangOrderRecord;
                        if (m.Out_trade_no == e.Out_trade_no)
                        {
                            // Changing the Tag model itself keeps a detail window opened later in
                            // step with the cell.
                            m.Order_status = e.Order_status;
                            row.Cells[4].Value = GetOrderStatusString(e.Order_status);
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region 桌台部分

        /// <summary>
        /// 桌台刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblUpdetaDesk_Click(object sender, EventArgs e)
        {
            // Reloads desk page 1 with no desk filter.
            LoadDeskList();
        }

        /// <summary>
        /// 桌台查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnDestSearch_Click(object sender, EventArgs e)
        {
            // Passes the desk box text as the desk-number filter, page 1.
            LoadDeskList(txtDeskSearcchContent.Text);
        }

        /// <summary>
        /// 加载桌台
        /// </summary>
        private void LoadDeskList(string deskNo = "", Int32 pageNum = 1, Int32 pageMaxCount = 17)
        {
            // Same configuration gate as the other loaders; without it a message box is shown and
            // the old desk controls stay.
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                //清空记录
                for (int i = flowDeskContainer.Controls.Count - 1; i >= 0; i--)
                {
                    // Controls.Clear alone leaves removed controls undisposed, so each is disposed
                    // first; walking from the end keeps indexes valid as each disposed control
                    // leaves the collection.
                    flowDeskContainer.Controls[i].Dispose();

                }
                flowDeskContainer.Controls.Clear();

                // The notify panel covers the same area as flowDeskContainer and shows the loading
                // text until a result arrives.
                pnlDeskLoadNotifyContainer.Visible = true;
                lblDeskLoadFail.Visible = false;
                lblDeskLoading.Visible = true;
                lblDeskNoRecord.Visible = false;

                if (threadLoadDesk != null)
                {
                    // Only one desk load runs at a time: the earlier worker is aborted.
                    threadLoadDesk.Abort();
                    threadLoadDesk = null;
                }

                //利用线程加载桌台信息
                object parameter = new object[] { deskNo, pageNum, pageMaxCount };
                // Packed as { deskNo, page, rows } for DoLoadDeskList; page size defaults to 17
                // and no caller passes a page, so desks always load page 1.
                threadLoadDesk = new Thread(new ParameterizedThreadStart(DoLoadDeskList));
                threadLoadDesk.IsBackground = true;
                threadLoadDesk.Start(parameter);
            }
            else
            {
                LFMessageBox.Show("暂无pid或商店设置，请先设置");
            }
        }

        void DoLoadDeskList(object parameter)
        {
            object[] paramArray = parameter as object[];

            // Unpacked by position with the same casts as the order loader; the service's fourth
            // argument is always empty.
            string deskNo = paramArray[0].ToString();
            Int32 pageNum = (Int32)paramArray[1],
                pageMaxCount = (Int32)paramArray[2];

            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                WangOrderService.Instance.LoadDeskList(WangOrderService.Instance.WangOrderConfig.AliPID, WangOrderService.Instance.WangOrderConfig.Store.Shop_id, deskNo, string.Empty, pageNum, pageMaxCount);
            }
        }

        void Instance_OnDeskListLoadCompeleted(object sender, WangDeskListArg e)
        {
            // Success with desks hides the notify panel and adds one WangDeskControl per desk in
            // list order, each wired to the single-selection handler; success with none shows
            // 暂无记录; failure shows e.Info.
            if (e.Result)
            {
                InvokeAction(() =>
                {
                    //如果有记录，则显示记录列表面板
                    if (e.ListDesk != null && e.ListDesk.Count > 0)
                    {
                        pnlDeskLoadNotifyContainer.Visible = false;

                        //同一UI线程按顺序加入控件
                        if (e.ListDesk != null)
                        {
                            foreach (var m in e.ListDesk)
                            {
                                // Controls are created inside the InvokeAction call, so they
                                // belong to the UI thread.
                                WangDeskControl control = new WangDeskControl(m);
                                control.OnSelectedChanged += control_OnSelectedChanged;
                                flowDeskContainer.Controls.Add(control);
                            }
                        }
                    }
                    else
                    {
                        pnlDeskLoadNotifyContainer.Visible = true;
                        lblDeskLoadFail.Visible = false;
                        lblDeskLoading.Visible = false;
                        lblDeskNoRecord.Visible = true;
                    }
                });
            }
            else
            {
                InvokeAction(() =>
                {
                    pnlDeskLoadNotifyContainer.Visible = true;
                    lblDeskLoadFail.Text = e.Info;
                    lblDeskLoadFail.Visible = true;
                    lblDeskLoading.Visible = false;
                    lblDeskNoRecord.Visible = false;
                });
            }
            // Cleared on every outcome so the next LoadDeskList has nothing to abort.
            threadLoadDesk = null;
        }

        /// <summary>
        /// 选中状态变化
        /// </summary>
        void control_OnSelectedChanged(object sender, EventArgs e)
        {
            // Keeps at most one desk selected: when a control reports it became selected, every
            // other WangDeskControl in the container is deselected. Deselection reports stop at
            // the IsSelected check, so clearing the others does not cascade.
            if (sender is WangDeskControl)
            {
                WangDeskControl deskControl = sender as WangDeskControl;
                if (deskControl.IsSelected)
                {
                    //取消其他选择
                    foreach (var d in flowDeskContainer.Controls)
                    {
                        if (d != deskControl && d is WangDeskControl)
                        {
                            (d as WangDeskControl).IsSelected = false;
                        }
                    }
                }
            }
        }

        #endregion
        #region 退款部分

        /// <summary>
        /// 初始化退款记录表格
        /// </summary>
        private void InitRefundRecordListView()
        {
            // Mirrors InitOrderRecordListView for the refund grid, with pnlRefundRecordTitle
            // serving as its header strip.
            dgvRefundRecords.ColumnHeadersVisible = false;
            dgvRefundRecords.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvRefundRecords.AllowUserToAddRows = false;
            dgvRefundRecords.AllowUserToDeleteRows = false;
            dgvRefundRecords.AllowUserToResizeColumns = false;
            dgvRefundRecords.AllowUserToResizeRows = false;
            dgvRefundRecords.MultiSelect = false;

            dgvRefundRecords.BackgroundColor = Color.White;
            dgvRefundRecords.BorderStyle = BorderStyle.None;
            dgvRefundRecords.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvRefundRecords.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvRefundRecords.EnableHeadersVisualStyles = false;
            dgvRefundRecords.GridColor = Color.White;
            dgvRefundRecords.ReadOnly = true;
            dgvRefundRecords.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvRefundRecords.RowHeadersVisible = false;
            // No scroll bars here, unlike the vertical one on the order grid.
            dgvRefundRecords.ScrollBars = ScrollBars.None;
            dgvRefundRecords.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvRefundRecords.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            dgvRefundRecords.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(229, 235, 238);
            dgvRefundRecords.DefaultCellStyle.SelectionBackColor = Color.FromArgb(199, 199, 199);
            dgvRefundRecords.DefaultCellStyle.SelectionForeColor = dgvOrderRecords.DefaultCellStyle.ForeColor;
            dgvRefundRecords.RowTemplate.Height = 25;

            // Five columns; BindRefundRecord adds cells in this order: order number, desk, refund
            // fee, refund time, detail link, and each column takes the width of the header label
            // at that position.
            List<DataGridViewTextBoxColumn> columns = new List<DataGridViewTextBoxColumn>();
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = @"原订单号";
            column.ReadOnly = true;
            column.Visible = true;
            column.Width = lblOldOrderId.Width;
            columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = @"桌台";
            column.ReadOnly = true;
            column.Visible = true;
            column.Width = lblRefundDesk.Width;
            columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = @"退款金额";
            column.ReadOnly = true;
            column.Visible = true;
            column.Width = lblRefundPrice.Width;
            columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = @"退款时间";
            column.ReadOnly = true;
            column.Visible = true;
            column.Width = lblRefundTime.Width;
            columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = @"查看详情";
            column.ReadOnly = true;
            column.Visible = true;
            // The detail column spans the whole 操作 header label.
            column.Width = lblRefundOperation.Width;
            column.DefaultCellStyle.ForeColor = Color.FromArgb(0, 103, 177);
            columns.Add(column);

            dgvRefundRecords.Columns.AddRange(columns.ToArray());
        }

        /// <summary>
        /// Same rule as the order grid: an empty first cell clears the selection; otherwise the
        /// last two cells keep link blue while selected.
        /// </summary>
        void dgvRefundRecords_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvRefundRecords.CurrentRow != null)
            {
                object no = dgvRefundRecords.CurrentRow.Cells[0].Value;
                if (no != null && !string.IsNullOrEmpty(no.ToString()))
                {
                    //当前行索引
                    Int32 rowIndex = dgvRefundRecords.CurrentRow.Index;
                    DataGridViewCell cell = dgvRefundRecords.Rows[rowIndex].Cells[dgvRefundRecords.ColumnCount - 1];
                    DataGridViewCell cell2 = dgvRefundRecords.Rows[rowIndex].Cells[dgvRefundRecords.ColumnCount - 2];
                    cell.Style.SelectionForeColor = cell2.Style.SelectionForeColor = Color.FromArgb(0, 103, 177);
                }
                else
                {
                    dgvRefundRecords.ClearSelection();
                }
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnRefundSearch_Click(object sender, EventArgs e)
        {
            // Loads refund page 1 filtered by the refund box text.
            LoadRefundList(txtRefundSearchContent.Text);
        }

        /// <summary>
        /// 刷新退款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblUpdateRefund_Click(object sender, EventArgs e)
        {
            // Reloads refund page 1 with no filter.
            LoadRefundList();
        }

        /// <summary>
        /// 加载退款
        /// </summary>
        private void LoadRefundList(string outTradeNo = "", Int32 pageNum = 1, Int32 pageMaxCount = 17)
        {
            // Unlike LoadOrderList it aborts no other worker first, and the refund total is
            // requested after the if/else on both paths.
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                lblRefundNoRecord.Visible = false;
                lblRefundLoadFail.Visible = false;
                dgvRefundRecords.Visible = false;
                lblRefundLoading.Visible = true;

                if (threadLoadRefund != null)
                {
                    // One refund load at a time: the earlier worker is aborted.
                    threadLoadRefund.Abort();
                    threadLoadRefund = null;
                }

                //利用线程加载退款记录
                object parameter = new object[] { outTradeNo, pageNum, pageMaxCount };
                // Arguments are packed as { filter, page, rows } for DoLoadRefundList, defaulting
                // to page 1 and 17 rows.
                threadLoadRefund = new Thread(new ParameterizedThreadStart(DoLoadRefundList));
                threadLoadRefund.IsBackground = true;
                threadLoadRefund.Start(parameter);
            }
            else
            {
                LFMessageBox.Show("暂无pid或商店设置，请先设置");
            }
            //获取退款总额
            LoadTotalRefundMoney();
        }

        void DoLoadRefundList(object parameter)
        {
            object[] paramArray = parameter as object[];

            // Same unpacking contract as DoLoadOrderList; the result arrives through
            // OnRefundRecordLoadCompeleted.
            string outTradeNo = paramArray[0].ToString(),
                out_trade_no = string.Empty;
            Int32 pageNum = (Int32)paramArray[1],
                pageMaxCount = (Int32)paramArray[2];

            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                WangOrderService.Instance.LoadRefundRecords(WangOrderService.Instance.WangOrderConfig.AliPID, WangOrderService.Instance.WangOrderConfig.Store.Shop_id, outTradeNo, out_trade_no, pageNum, pageMaxCount);
            }
        }
        /// <summary>
        /// 加载记录完成
        /// </summary>
        void Instance_OnRefundRecordLoadCompeleted(object sender, WangRefundRecordArg e)
        {
            //处理返回值
            if (e.Result)
            {
                // Same sequence as the order handler without the monitor bookkeeping: copy page
                // fields, show Total_items, rebind rows, then redraw the refund pager texts before
                // highlighting.
                InvokeAction(() =>
                {
                    currentRefundPage = e.CurrentPageNum;
                    totalRefundPage = e.TotalPageNum;
                    if (e.ListRefundRecord != null)
                    {
                        lblRefundCount.Text = e.Total_items.ToString();
                    }
                    else
                    {
                        lblRefundCount.Text = "0";
                    }
                    BindRefundRecord(e.ListRefundRecord);

                    SetRefundFormLblNumCtrText();
                    SetRefundlblPageNumStatus();
                });
            }
            else
            {
                // On failure the grid is emptied and hidden, e.Info is shown in the failure label,
                // and the pager is redrawn from the previous page fields.
                InvokeAction(() =>
                {
                    lblRefundLoading.Visible = false;
                    lblRefundNoRecord.Visible = false;

                    dgvRefundRecords.Rows.Clear();
                    dgvRefundRecords.Visible = false;

                    lblRefundLoadFail.Text = e.Info;
                    lblRefundLoadFail.Visible = true;

                    lblRefundCount.Text = "0";
                    SetRefundFormLblNumCtrText();
                    SetRefundlblPageNumStatus();
                });
            }
            // Cleared on every outcome so the next LoadRefundList has nothing to abort.
            threadLoadRefund = null;
        }
        /// <summary>
        /// 绑定退款记录
        /// </summary>
        private void BindRefundRecord(List<WangOrderRefund> listRecords)
        {
            // Mirror of BindOrderRecord for WangOrderRefund models, with the model on row.Tag and
            // odd rows tinted per cell.
            lblRefundNoRecord.Visible = false;

            lblRefundLoading.Visible = false;

            dgvRefundRecords.Rows.Clear();
            dgvRefundRecords.Visible = true;

            if (listRecords != null && listRecords.Count > 0)
            {
                lblRefundNoRecord.Visible = false;
                int index = 0;//用于交替换色
                foreach (var m in listRecords)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.Tag = m;

                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    cell.Value = m.Out_trade_no;
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    cell.Value = m.Table_num.ToString();
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    cell.Value = m.Refund_fee.ToString();
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Gmt_refund_pay must be integer Unix seconds as a string; int.Parse throws
                    // otherwise.
                    cell.Value = UnixTimeUtil.UnixTimeToDateTime(int.Parse(m.Gmt_refund_pay));
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Value = "查看详情";
                    // Reading cell.Style creates the cell's own style, so only alignment is set
                    // and the blue text still comes from the column.
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    row.Cells.Add(cell);



                    dgvRefundRecords.Rows.Add(row);
                    // Rows 1, 3, 5 and so on get 249,249,249 per cell after being added,
                    // overriding the grid's default row colors.
                    if (index % 2 != 0)
                    {
                        foreach (DataGridViewCell r in row.Cells)
                        {
                            r.Style.BackColor = Color.FromArgb(249, 249, 249);
                        }
                    }

                    index++;
                }
            }
            else
            {
                lblRefundNoRecord.Visible = true;
            }
        }

        /// <summary>
        /// 退款记录列表单元格点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgvRefundRecords_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a cell reading 查看详情 opens anything: the detail window for the row's
            // WangOrderRefund, owned by this form and kept on top.
            string colName = dgvRefundRecords.CurrentCell.Value.ToString(),
                Out_trade_no;
            int index = dgvRefundRecords.CurrentRow.Index;
            Out_trade_no = dgvRefundRecords.CurrentRow.Cells[0].Value.ToString();
            //判断单元格点击的是否为查看详情
            if (colName.ToString().Trim().Equals("查看详情"))
            {
                WangOrderRefund model = dgvRefundRecords.CurrentRow.Tag as WangOrderRefund;
                WangOrderRefundRecordDetailFrm frm = new WangOrderRefundRecordDetailFrm(appContext, model);
                frm.Show(this);
                frm.BringToFront();
                frm.TopMost = true;
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblRefundNext_Click(object sender, EventArgs e)
        {
            // Loads the next page with the current refund filter only while it does not pass
            // totalRefundPage; on the last page the click does nothing.
            if (currentRefundPage + 1 >= 1 && currentRefundPage + 1 <= totalRefundPage)
            {
                LoadRefundList(txtRefundSearchContent.Text, currentRefundPage + 1);
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblRefundPre_Click(object sender, EventArgs e)
        {
            // Stops at page 1: on the first page the click does nothing.
            if (currentRefundPage - 1 >= 1)
            {
                LoadRefundList(txtRefundSearchContent.Text, currentRefundPage - 1);
            }
        }

        /// <summary>
        /// 尾页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblRefundLast_Click(object sender, EventArgs e)
        {
            // Jumps to totalRefundPage with the current filter; with zero pages this label has
            // been disabled by SetRefundFormLblNumCtrText.
            LoadRefundList(txtRefundSearchContent.Text, totalRefundPage);
        }

        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblRefundFirst_Click(object sender, EventArgs e)
        {
            // Back to page 1, keeping the refund filter.
            LoadRefundList(txtRefundSearchContent.Text);
        }

        /// <summary>
        /// 设置窗体操作按钮是否启用
        /// </summary>
        /// <param name="firstStatus"></param>
        /// <param name="preSatus"></param>
        /// <param name="nextSatus"></param>
        /// <param name="lastStatus"></param>
        private void SetRefundFormCtrEnabled(bool firstStatus = false, bool preSatus = false, bool nextSatus = false, bool lastStatus = false)
        {
            // Enables or disables the four arrow and end labels; every flag defaults to false.
            lblRefundFirst.Enabled = firstStatus;
            lblRefundPre.Enabled = preSatus;
            lblRefundNext.Enabled = nextSatus;
            lblRefundLast.Enabled = lastStatus;
        }

        /// <summary>
        /// 设置窗体页码状态
        /// </summary>
        private void SetRefundFormLblNumCtrText()
        {
            // Rebuilds the five refund number texts from currentRefundPage and totalRefundPage and
            // sets the arrows to match; SetRefundlblPageNumStatus highlights afterwards, since it
            // parses the texts written here.
            flowRefundContainerNumber.Enabled = true;
            if (currentRefundPage == 1)//第一页
            {
                // Page 1: first and previous off, next and last on; the switch then corrects the
                // cases with one page or none.
                SetRefundFormCtrEnabled(false, false, true, true);

                //小于5页或者5页
                switch (totalRefundPage)
                {
                    case 0:
                        // Zero pages: the whole pager is disabled, shows the 1 to 5 placeholders
                        // and all arrows are off.
                        flowRefundContainerNumber.Enabled = false;
                        SetRefundLblNumValue("1", "2", "3", "4", "5");
                        SetRefundFormCtrEnabled(false, false, false, false);
                        break;

                    case 1:
                        // One page: only slot 1 has text and all four arrows are off.
                        SetRefundLblNumValue("1", string.Empty, string.Empty, string.Empty, string.Empty);
                        SetRefundFormCtrEnabled(false, false, false, false);
                        break;

                    case 2:
                        SetRefundLblNumValue("1", "2", string.Empty, string.Empty, string.Empty);
                        break;

                    case 3:
                        SetRefundLblNumValue("1", "2", "3", string.Empty, string.Empty);
                        break;

                    case 4:
                        SetRefundLblNumValue("1", "2", "3", "4", string.Empty);
                        break;
                    case 5:
                        SetRefundLblNumValue("1", "2", "3", "4", "5");
                        break;

                    //大于5页
                    default:
                        // More than five pages: with 12 pages the slots read 1, 2, ..., 11, 12.
                        SetRefundLblNumValue("1", "2", "...", (totalRefundPage - 1).ToString(), totalRefundPage.ToString());
                        break;
                }
            }
            else if (currentRefundPage == totalRefundPage)//最后一页
            {
                // Last page: first and previous on, next and last off. Over five pages the slots
                // become the last five, so 12 pages gives 8 to 12; with five or fewer the current
                // texts are kept.
                SetRefundFormCtrEnabled(true, true, false, false);
                if (totalRefundPage > 5)
                {
                    string pageNum1 = (currentRefundPage - 4).ToString();
                    string pageNum2 = (currentRefundPage - 3).ToString();
                    string pageNum3 = (currentRefundPage - 2).ToString();
                    string pageNum4 = (currentRefundPage - 1).ToString();
                    string pageNum5 = (currentRefundPage).ToString();
                    SetRefundLblNumValue(pageNum1, pageNum2, pageNum3, pageNum4, pageNum5);
                }
            }
            else//中间页
            {
                // A page between the first and the last enables all four arrows.
                SetRefundFormCtrEnabled(true, true, true, true);
                // Unless a label already shows the current page, the labels shift to show it.
                if (!Array.Exists(new[] { lblRefundNum1, lblRefundNum2, lblRefundNum3, lblRefundNum4, lblRefundNum5 }, lbl => lbl.Text == currentRefundPage.ToString()))
                {
                    SetRefundPageNumNext();
                    SetRefundPageNumPrev();
                }
            }
        }

        /// <summary>
        /// 设置页码状态
        /// </summary>
        private void SetRefundlblPageNumStatus()
        {
            // Parses each slot; blank or "..." leaves 0 through TryParse, so those slots never
            // equal a real page. The slot matching currentRefundPage gets the theme background
            // with Control text, the others ActiveCaptionText on Control; if none matches, colors
            // stay as they were.
            int num1;
            int.TryParse(lblRefundNum1.Text.Trim(), out num1);

            int num2;
            int.TryParse(lblRefundNum2.Text.Trim(), out num2);

            int num3;
            int.TryParse(lblRefundNum3.Text.Trim(), out num3);

            int num4;
            int.TryParse(lblRefundNum4.Text.Trim(), out num4);

            int num5;
            int.TryParse(lblRefundNum5.Text.Trim(), out num5);

            Color foreColor = SystemColors.ActiveCaptionText;
            Color foreColor2 = SystemColors.Control;
            Color backColor = ColorService.Instance.NormalColor;
            if (currentRefundPage == num1)
            {
                // With zero pages, slot 1 still matches page 1 but gets the plain background, so
                // no slot looks selected.
                lblRefundNum1.BackColor = totalRefundPage == 0 ? foreColor2 : backColor;
                lblRefundNum1.ForeColor = foreColor2;

                lblRefundNum2.ForeColor = lblRefundNum3.ForeColor = lblRefundNum4.ForeColor = lblRefundNum5.ForeColor = foreColor;
                lblRefundNum2.BackColor = lblRefundNum3.BackColor = lblRefundNum4.BackColor = lblRefundNum5.BackColor = foreColor2;
            }
            else if (currentRefundPage == num2)
            {
                lblRefundNum2.BackColor = backColor;
                lblRefundNum2.ForeColor = foreColor2;

                lblRefundNum1.ForeColor = lblRefundNum3.ForeColor = lblRefundNum4.ForeColor = lblRefundNum5.ForeColor = foreColor;
                lblRefundNum1.BackColor = lblRefundNum3.BackColor = lblRefundNum4.BackColor = lblRefundNum5.BackColor = foreColor2;
            }
            else if (currentRefundPage == num3)
            {
                lblRefundNum3.BackColor = backColor;
                lblRefundNum3.ForeColor = foreColor2;

                lblRefundNum1.ForeColor = lblRefundNum2.ForeColor = lblRefundNum4.ForeColor = lblRefundNum5.ForeColor = foreColor;
                lblRefundNum2.BackColor = lblRefundNum1.BackColor = lblRefundNum4.BackColor = lblRefundNum5.BackColor = foreColor2;
            }
            else if (currentRefundPage == num4)
            {
                lblRefundNum4.BackColor = backColor;
                lblRefundNum4.ForeColor = foreColor2;

                lblRefundNum1.ForeColor = lblRefundNum2.ForeColor = lblRefundNum3.ForeColor = lblRefundNum5.ForeColor = foreColor;
                lblRefundNum2.BackColor = lblRefundNum3.BackColor = lblRefundNum1.BackColor = lblRefundNum5.BackColor = foreColor2;
            }
            else if (currentRefundPage == num5)
            {
                lblRefundNum5.BackColor = backColor;
                lblRefundNum5.ForeColor = foreColor2;

                lblRefundNum1.ForeColor = lblRefundNum2.ForeColor = lblRefundNum3.ForeColor = lblRefundNum4.ForeColor = foreColor;
                lblRefundNum2.BackColor = lblRefundNum3.BackColor = lblRefundNum4.BackColor = lblRefundNum1.BackColor = foreColor2;
            }
        }

        /// <summary>
        /// 设置页码样式
        /// </summary>
        private void SetRefundPageNumPrev()
        {
            // Shifts the window down one page when the current page falls before slot 1. With
            // "..." in slot 3 only the first two move: 3, 4, ..., 11, 12 at page 2 becomes 2, 3,
            // ..., 11, 12. Otherwise all five move: 8 to 12 at page 7 becomes 7 to 11. Blank slots
            // stay blank.
            int num1 = 0;
            int.TryParse(lblRefundNum1.Text.Trim(), out num1);
            if (currentRefundPage < num1)
            {
                if (lblRefundNum3.Text == @"...")
                {
                    string preNumer = !string.IsNullOrWhiteSpace(lblRefundNum1.Text.Trim()) ? (int.Parse(lblRefundNum1.Text) - 1).ToString() : string.Empty;
                    string preNumer2 = !string.IsNullOrWhiteSpace(lblRefundNum2.Text.Trim()) ? (int.Parse(lblRefundNum2.Text) - 1).ToString() : string.Empty;
                    SetRefundLblNumValue(preNumer, preNumer2, lblRefundNum3.Text, lblRefundNum4.Text, lblRefundNum5.Text);
                }
                else
                {
                    string prePageNumber = !string.IsNullOrWhiteSpace(lblRefundNum1.Text.Trim()) ? (int.Parse(lblRefundNum1.Text) - 1).ToString() : string.Empty;
                    string prePageNumber2 = !string.IsNullOrWhiteSpace(lblRefundNum2.Text.Trim()) ? (int.Parse(lblRefundNum2.Text) - 1).ToString() : string.Empty;
                    string prePageNumber3 = !string.IsNullOrWhiteSpace(lblRefundNum3.Text.Trim()) ? (int.Parse(lblRefundNum3.Text) - 1).ToString() : string.Empty;
                    string prePageNumber4 = !string.IsNullOrWhiteSpace(lblRefundNum4.Text.Trim()) ? (int.Parse(lblRefundNum4.Text) - 1).ToString() : string.Empty;
                    string prePageNumber5 = !string.IsNullOrWhiteSpace(lblRefundNum5.Text.Trim()) ? (int.Parse(lblRefundNum5.Text) - 1).ToString() : string.Empty;
                    SetRefundLblNumValue(prePageNumber, prePageNumber2, prePageNumber3, prePageNumber4, prePageNumber5);
                }
            }
        }

        /// <summary>
        /// 设置页码样式
        /// </summary>
        private void SetRefundPageNumNext()
        {
            // Moves the window forward. When the current page equals totalRefundPage - 4, the
            // non-blank slots become current to current + 4, so 12 pages at page 8 gives 8 to 12.
            // Otherwise, in the "..." layout, a page past slot 2 makes slots 1 and 2 current and
            // current + 1: 12 pages at page 3 gives 3, 4, ..., 11, 12.
            if ((totalRefundPage - 4) == currentRefundPage)
            {
                string pageNumber1 = !string.IsNullOrWhiteSpace(lblRefundNum1.Text.Trim()) ? (currentRefundPage).ToString() : string.Empty;
                string pageNumber2 = !string.IsNullOrWhiteSpace(lblRefundNum2.Text.Trim()) ? (currentRefundPage + 1).ToString() : string.Empty;
                string pageNumber3 = !string.IsNullOrWhiteSpace(lblRefundNum3.Text.Trim()) ? (currentRefundPage + 2).ToString() : string.Empty;
                string pageNumber4 = !string.IsNullOrWhiteSpace(lblRefundNum4.Text.Trim()) ? (currentRefundPage + 3).ToString() : string.Empty;
                string pageNumber5 = !string.IsNullOrWhiteSpace(lblRefundNum5.Text.Trim()) ? (currentRefundPage + 4).ToString() : string.Empty;
                SetRefundLblNumValue(pageNumber1, pageNumber2, pageNumber3, pageNumber4, pageNumber5);
                if ((currentRefundPage + 1) == int.Parse(lblRefundNum1.Text))
                {
                    lblRefundNum1.BackColor = ColorService.Instance.NormalColor;
                    lblRefundNum1.ForeColor = SystemColors.Control;
                    lblRefundNum2.ForeColor = lblRefundNum3.ForeColor = lblRefundNum4.ForeColor = lblRefundNum5.ForeColor = SystemColors.ActiveCaptionText;
                    lblRefundNum2.BackColor = lblRefundNum3.BackColor = lblRefundNum4.BackColor = lblRefundNum5.BackColor = SystemColors.Control;
                }
            }
            else if (lblRefundNum3.Text == @"...")
            {
                if (currentRefundPage > int.Parse(lblRefundNum2.Text))
                {
                    string pageNumber1 = !string.IsNullOrWhiteSpace(lblRefundNum1.Text.Trim()) ? (currentRefundPage).ToString() : string.Empty;
                    string pageNumber2 = !string.IsNullOrWhiteSpace(lblRefundNum2.Text.Trim()) ? (currentRefundPage + 1).ToString() : string.Empty;
                    SetRefundLblNumValue(pageNumber1, pageNumber2, lblRefundNum3.Text, lblRefundNum4.Text, lblRefundNum5.Text);
                    lblRefundNum1.BackColor = ColorService.Instance.NormalColor;
                    lblRefundNum1.ForeColor = SystemColors.Control;
                    lblRefundNum2.ForeColor = lblRefundNum3.ForeColor = lblRefundNum4.ForeColor = lblRefundNum5.ForeColor = SystemColors.ActiveCaptionText;
                    lblRefundNum2.BackColor = lblRefundNum3.BackColor = lblRefundNum4.BackColor = lblRefundNum5.BackColor = SystemColors.Control;
                }
            }
        }
        /// <summary>
        /// 设置页码样式
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <param name="num3"></param>
        /// <param name="num4"></param>
        /// <param name="num5"></param>
        private void SetRefundLblNumValue(string num1 = "1", string num2 = "2", string num3 = "3", string num4 = "4", string num5 = "5")
        {
            // Writes the five slot texts in order; the defaults give 1 to 5.
            lblRefundNum1.Text = num1;
            lblRefundNum2.Text = num2;
            lblRefundNum3.Text = num3;
            lblRefundNum4.Text = num4;
            lblRefundNum5.Text = num5;
        }
        /// <summary>
        /// 设置分页的数字控件点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblRefundNumClick(object sender, EventArgs e)
        {
            // Ignores clicks on "...", on blank slots and on the page already shown; any other
            // slot's text is parsed as the page to load with the current refund filter.
            Label lblSender = sender as Label;
            if (lblSender != null && lblSender.Text != "..." && !string.IsNullOrWhiteSpace(lblSender.Text) && (!currentRefundPage.ToString().Equals(lblSender.Text)))
            {
                int pageNumber = int.Parse(lblSender.Text);
                LoadRefundList(txtRefundSearchContent.Text, pageNumber);
            }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblNext_Click(object sender, EventArgs e)
        {
            // Loads the next order page with the current filter only while it does not pass
            // totalPage.
            if (currentPage + 1 >= 1 && currentPage + 1 <= totalPage)
            {
                LoadOrderList(txtOrderSearchContent.Text, currentPage + 1);
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblPre_Click(object sender, EventArgs e)
        {
            // Loads the previous order page, stopping at page 1.
            if (currentPage - 1 >= 1)
            {
                LoadOrderList(txtOrderSearchContent.Text, currentPage - 1);
            }
        }

        /// <summary>
        /// 尾页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblLast_Click(object sender, EventArgs e)
        {
            // Jumps to totalPage with the current filter; with zero pages this label is disabled
            // by SetFormLblNumCtrText.
            LoadOrderList(txtOrderSearchContent.Text, totalPage);
        }

        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblFirst_Click(object sender, EventArgs e)
        {
            // Back to page 1, keeping the order filter.
            LoadOrderList(txtOrderSearchContent.Text);
        }

        /// <summary>
        /// 设置窗体操作按钮是否启用
        /// </summary>
        /// <param name="firstStatus"></param>
        /// <param name="preSatus"></param>
        /// <param name="nextSatus"></param>
        /// <param name="lastStatus"></param>
        private void SetFormCtrEnabled(bool firstStatus = false, bool preSatus = false, bool nextSatus = false, bool lastStatus = false)
        {
            // Enables or disables the four order arrow and end labels; every flag defaults to
            // false.
            lblFirst.Enabled = firstStatus;
            lblPre.Enabled = preSatus;
            lblNext.Enabled = nextSatus;
            lblLast.Enabled = lastStatus;
        }

        /// <summary>
        /// 设置窗体页码状态
        /// </summary>
        private void SetFormLblNumCtrText()
        {
            // Rebuilds the five order number texts from currentPage and totalPage and sets the
            // arrows to match; SetlblPageNumStatus must run afterwards, since it highlights by
            // parsing the texts written here.
            flowContainerNumber.Enabled = true;
            if (currentPage == 1)//第一页
            {
                // Page 1: first and previous off, next and last on; the switch corrects one page
                // or none.
                SetFormCtrEnabled(false, false, true, true);

                //小于5页或者5页
                switch (totalPage)
                {
                    case 0:
                        // Zero pages: the pager is disabled, shows placeholders 1 to 5, and all
                        // arrows are off.
                        flowContainerNumber.Enabled = false;
                        SetLblNumValue("1", "2", "3", "4", "5");
                        SetFormCtrEnabled(false, false, false, false);
                        break;

                    case 1:
                        // One page: slot 1 reads 1, the other four are blank and every arrow is
                        // off.
                        SetLblNumValue("1", string.Empty, string.Empty, string.Empty, string.Empty);
                        SetFormCtrEnabled(false, false, false, false);
                        break;

                    case 2:
                        SetLblNumValue("1", "2", string.Empty, string.Empty, string.Empty);
                        break;

                    case 3:
                        SetLblNumValue("1", "2", "3", string.Empty, string.Empty);
                        break;

                    case 4:
                        SetLblNumValue("1", "2", "3", "4", string.Empty);
                        break;
                    case 5:
                        SetLblNumValue("1", "2", "3", "4", "5");
                        break;

                    //大于5页
                    default:
                        // More than five pages: with 9 pages the slots read 1, 2, ..., 8, 9.
                        SetLblNumValue("1", "2", "...", (totalPage - 1).ToString(), totalPage.ToString());
                        break;
                }
            }
            else if (currentPage == totalPage)//最后一页
            {
                // Last page: first and previous on, next and last off; with 9 pages the slots
                // become 5 to 9, and with five or fewer the current texts are kept.
                SetFormCtrEnabled(true, true, false, false);
                if (totalPage > 5)
                {
                    string pageNum1 = (currentPage - 4).ToString();
                    string pageNum2 = (currentPage - 3).ToString();
                    string pageNum3 = (currentPage - 2).ToString();
                    string pageNum4 = (currentPage - 1).ToString();
                    string pageNum5 = (currentPage).ToString();
                    SetLblNumValue(pageNum1, pageNum2, pageNum3, pageNum4, pageNum5);
                }
            }
            else//中间页
            {
                // A page between the first and the last enables all four arrows.
                SetFormCtrEnabled(true, true, true, true);
                // Unless a label already shows the current page, the labels shift to show it.
                if (!Array.Exists(new[] { lblNum1, lblNum2, lblNum3, lblNum4, lblNum5 }, lbl => lbl.Text == currentPage.ToString()))
                {
                    SetPageNumNext();
                    SetPageNumPrev();
                }
            }
        }

        /// <summary>
        /// 设置页码状态
        /// </summary>
        private void SetlblPageNumStatus()
        {
            // Parses each slot; blank or "..." yields 0, which never equals a real page. The slot
            // equal to currentPage gets the theme background and Control text, the other four
            // ActiveCaptionText on Control; with no match the colors are left unchanged.
            int num1;
            int.TryParse(lblNum1.Text.Trim(), out num1);

            int num2;
            int.TryParse(lblNum2.Text.Trim(), out num2);

            int num3;
            int.TryParse(lblNum3.Text.Trim(), out num3);

            int num4;
            int.TryParse(lblNum4.Text.Trim(), out num4);

            int num5;
            int.TryParse(lblNum5.Text.Trim(), out num5);

            Color foreColor = SystemColors.ActiveCaptionText;
            Color foreColor2 = SystemColors.Control;
            Color backColor = ColorService.Instance.NormalColor;
            if (currentPage == num1)
            {
                // With zero pages, slot 1 matches page 1 but keeps the plain background, so
                // nothing looks selected.
                lblNum1.BackColor = totalPage == 0 ? foreColor2 : backColor;
                lblNum1.ForeColor = foreColor2;

                lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = foreColor;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = foreColor2;
            }
            else if (currentPage == num2)
            {
                lblNum2.BackColor = backColor;
                lblNum2.ForeColor = foreColor2;

                lblNum1.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = foreColor;
                lblNum1.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = foreColor2;
            }
            else if (currentPage == num3)
            {
                lblNum3.BackColor = backColor;
                lblNum3.ForeColor = foreColor2;

                lblNum1.ForeColor = lblNum2.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = foreColor;
                lblNum2.BackColor = lblNum1.BackColor = lblNum4.BackColor = lblNum5.BackColor = foreColor2;
            }
            else if (currentPage == num4)
            {
                lblNum4.BackColor = backColor;
                lblNum4.ForeColor = foreColor2;

                lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum5.ForeColor = foreColor;
                lblNum2.BackColor = lblNum3.BackColor = lblNum1.BackColor = lblNum5.BackColor = foreColor2;
            }
            else if (currentPage == num5)
            {
                lblNum5.BackColor = backColor;
                lblNum5.ForeColor = foreColor2;

                lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = foreColor;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum1.BackColor = foreColor2;
            }
        }

        /// <summary>
        /// 设置页码样式
        /// </summary>
        private void SetPageNumPrev()
        {
            // Shifts the window down one page when the current page is before slot 1. With 9
            // pages, 3, 4, ..., 8, 9 at page 2 becomes 2, 3, ..., 8, 9 (only the first two move),
            // and 5 to 9 at page 4 becomes 4 to 8 (all five move).
            int num1 = 0;
            int.TryParse(lblNum1.Text.Trim(), out num1);
            if (currentPage < num1)
            {
                if (lblNum3.Text == @"...")
                {
                    string preNumer = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (int.Parse(lblNum1.Text) - 1).ToString() : string.Empty;
                    string preNumer2 = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (int.Parse(lblNum2.Text) - 1).ToString() : string.Empty;
                    SetLblNumValue(preNumer, preNumer2, lblNum3.Text, lblNum4.Text, lblNum5.Text);
                }
                else
                {
                    string prePageNumber = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (int.Parse(lblNum1.Text) - 1).ToString() : string.Empty;
                    string prePageNumber2 = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (int.Parse(lblNum2.Text) - 1).ToString() : string.Empty;
                    string prePageNumber3 = !string.IsNullOrWhiteSpace(lblNum3.Text.Trim()) ? (int.Parse(lblNum3.Text) - 1).ToString() : string.Empty;
                    string prePageNumber4 = !string.IsNullOrWhiteSpace(lblNum4.Text.Trim()) ? (int.Parse(lblNum4.Text) - 1).ToString() : string.Empty;
                    string prePageNumber5 = !string.IsNullOrWhiteSpace(lblNum5.Text.Trim()) ? (int.Parse(lblNum5.Text) - 1).ToString() : string.Empty;
                    SetLblNumValue(prePageNumber, prePageNumber2, prePageNumber3, prePageNumber4, prePageNumber5);
                }
            }
        }

        /// <summary>
        /// 设置页码样式
        /// </summary>
        private void SetPageNumNext()
        {
            // Moves the window forward. With 9 pages, page 5 equals totalPage - 4, so the slots
            // become 5 to 9. In the "..." layout a page past slot 2 rewrites only the first two:
            // 1, 2, ..., 8, 9 at page 3 becomes 3, 4, ..., 8, 9.
            if ((totalPage - 4) == currentPage)
            {
                string pageNumber1 = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (currentPage).ToString() : string.Empty;
                string pageNumber2 = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (currentPage + 1).ToString() : string.Empty;
                string pageNumber3 = !string.IsNullOrWhiteSpace(lblNum3.Text.Trim()) ? (currentPage + 2).ToString() : string.Empty;
                string pageNumber4 = !string.IsNullOrWhiteSpace(lblNum4.Text.Trim()) ? (currentPage + 3).ToString() : string.Empty;
                string pageNumber5 = !string.IsNullOrWhiteSpace(lblNum5.Text.Trim()) ? (currentPage + 4).ToString() : string.Empty;
                SetLblNumValue(pageNumber1, pageNumber2, pageNumber3, pageNumber4, pageNumber5);
                if ((currentPage + 1) == int.Parse(lblNum1.Text))
                {
                    lblNum1.BackColor = ColorService.Instance.NormalColor;
                    lblNum1.ForeColor = SystemColors.Control;
                    lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = SystemColors.ActiveCaptionText;
                    lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control;
                }
            }
            else if (lblNum3.Text == @"...")
            {
                if (currentPage > int.Parse(lblNum2.Text))
                {
                    string pageNumber1 = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (currentPage).ToString() : string.Empty;
                    string pageNumber2 = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (currentPage + 1).ToString() : string.Empty;
                    SetLblNumValue(pageNumber1, pageNumber2, lblNum3.Text, lblNum4.Text, lblNum5.Text);
                    // Slot 1 now holds the current page and is highlighted directly;
                    // SetlblPageNumStatus, run after SetFormLblNumCtrText, paints it the same way.
                    lblNum1.BackColor = ColorService.Instance.NormalColor;
                    lblNum1.ForeColor = SystemColors.Control;
                    lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = SystemColors.ActiveCaptionText;
                    lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control;
                }
            }
        }

        /// <summary>
        /// 设置页码样式
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <param name="num3"></param>
        /// <param name="num4"></param>
        /// <param name="num5"></param>
        private void SetLblNumValue(string num1 = "1", string num2 = "2", string num3 = "3", string num4 = "4", string num5 = "5")
        {
            // Writes the five order slot texts in order; the defaults give 1 to 5.
            lblNum1.Text = num1;
            lblNum2.Text = num2;
            lblNum3.Text = num3;
            lblNum4.Text = num4;
            lblNum5.Text = num5;
        }

        /// <summary>
        /// 设置分页的数字控件点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNumClick(object sender, EventArgs e)
        {
            // Ignores clicks on "...", blank slots and the page already shown; otherwise the
            // slot's text is parsed as the page to load with the current order filter.
            Label lblSender = sender as Label;
            if (lblSender != null && lblSender.Text != "..." && !string.IsNullOrWhiteSpace(lblSender.Text) && (!currentPage.ToString().Equals(lblSender.Text)))
            {
                int pageNumber = int.Parse(lblSender.Text);
                LoadOrderList(txtOrderSearchContent.Text, pageNumber);
            }
        }

        #endregion


        /// <summary>
        /// 初始化控件颜色
        /// </summary>
        void InitControlColor()
        {
            // Pushes ColorService.Instance.NormalColor onto the status texts, the active tab
            // label, the search and settings buttons and the title strips; inactive tab labels get
            // grey 175. Runs from the constructor, from Load and on every app color change, and
            // changes colors only, never visibility.
            lblOrderLoadRecordInfo.ForeColor = ColorService.Instance.NormalColor;
            lblOrderLoading.ForeColor = ColorService.Instance.NormalColor;
            lblOrderNoRecord.ForeColor = ColorService.Instance.NormalColor;

            // The visible panel decides which tab label gets the theme color; with one panel
            // visible exactly one tab is colored.
            if (pnlOrderContainer.Visible)
            {
                lblOrderManager.ForeColor = MelreRo.FenneVex.Application.ColorService.Instance.NormalColor;
                lblDeskManager.ForeColor = Color.FromArgb(175, 175, 175);
                lblRefundManager.ForeColor = Color.FromArgb(175, 175, 175);
            }

            if (pnlDeskContainer.Visible)
            {
                lblDeskManager.ForeColor = MelreRo.FenneVex.Application.ColorService.Instance.NormalColor;
                lblOrderManager.ForeColor = Color.FromArgb(175, 175, 175);
                lblRefundManager.ForeColor = Color.FromArgb(175, 175, 175);
            }
            if (pnlRefundContainer.Visible)
            {
                lblRefundManager.ForeColor = MelreRo.FenneVex.Application.ColorService.Instance.NormalColor;
                lblOrderManager.ForeColor = Color.FromArgb(175, 175, 175);
                lblDeskManager.ForeColor = Color.FromArgb(175, 175, 175);
            }

            // The settings label takes the theme color as its background.
            lblSetting.BackColor = MelreRo.FenneVex.Application.ColorService.Instance.NormalColor;

            btnOrderSearch.BackColor = MelreRo.FenneVex.Application.ColorService.Instance.NormalColor;

            pnlOrderRecordTitle.BackColor = MelreRo.FenneVex.Application.ColorService.Instance.NormalColor;

            lblDeskLoadFail.ForeColor = ColorService.Instance.NormalColor;
            lblDeskLoading.ForeColor = ColorService.Instance.NormalColor;
            lblDeskNoRecord.ForeColor = ColorService.Instance.NormalColor;

            btnDestSearch.BackColor = MelreRo.FenneVex.Application.ColorService.Instance.NormalColor;
            //退款
            lblRefundLoadFail.ForeColor = ColorService.Instance.NormalColor;
            lblRefundLoading.ForeColor = ColorService.Instance.NormalColor;
            lblRefundNoRecord.ForeColor = ColorService.Instance.NormalColor;

            btnRefundSearch.BackColor = MelreRo.FenneVex.Application.ColorService.Instance.NormalColor;

            pnlRefundRecordTitle.BackColor = MelreRo.FenneVex.Application.ColorService.Instance.NormalColor;

        }

        /// <summary>
        /// 当颜色发生变化时
        /// </summary>
        void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            // Reapplies every theme color when the app color changes.
            InitControlColor();
        }

        /// <summary>
        /// 在当前线程执行action
        /// </summary>
        /// <param name="action"></param>
        private void InvokeAction(Action action)
        {
            // Runs the action synchronously on the UI thread through Control.Invoke and skips it
            // once the form is disposed; any exception, from marshalling or from the action
            // itself, is logged and swallowed, so the calling worker thread carries on.
            if (this != null && !this.IsDisposed)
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
        /// Public hook that moves keyboard focus into the order search box.
        /// </summary>
        public void txtFocus()
        {
            txtOrderSearchContent.Focus();
        }

        /// <summary>
        /// Disposes the components container, which holds menuDesk, before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the control tree: the three tab panels share location 16,55 and size 660x505, so
        /// visibility alone picks the tab; each pager flow panel lays out right to left, so adding
        /// 尾页 first and 首页 last shows 首页 &lt; 1 2 3 4 5 &gt; 尾页 from left to right; layout stays
        /// suspended until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSetting = new System.Windows.Forms.Label();
            this.lblOrderManager = new System.Windows.Forms.Label();
            this.lblDeskManager = new System.Windows.Forms.Label();
            this.pnlOrderContainer = new System.Windows.Forms.Panel();
            this.labtotalmoney = new System.Windows.Forms.Label();
            this.flowRecordCount = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOrderCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOrderLoadRecordInfo = new System.Windows.Forms.Label();
            this.lblOrderNoRecord = new System.Windows.Forms.Label();
            this.lblOrderLoading = new System.Windows.Forms.Label();
            this.dgvOrderRecords = new System.Windows.Forms.DataGridView();
            this.pnlOrderRecordTitle = new System.Windows.Forms.Panel();
            this.lblOperation = new System.Windows.Forms.Label();
            this.lblTradeStatus = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblOrderTime = new System.Windows.Forms.Label();
            this.lblDesk = new System.Windows.Forms.Label();
            this.lblOrderPrice = new System.Windows.Forms.Label();
            this.lblOrderId = new System.Windows.Forms.Label();
            this.flowContainerNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLast = new System.Windows.Forms.Label();
            this.lblNext = new System.Windows.Forms.Label();
            this.lblNum5 = new System.Windows.Forms.Label();
            this.lblNum4 = new System.Windows.Forms.Label();
            this.lblNum3 = new System.Windows.Forms.Label();
            this.lblNum2 = new System.Windows.Forms.Label();
            this.lblNum1 = new System.Windows.Forms.Label();
            this.lblPre = new System.Windows.Forms.Label();
            this.lblFirst = new System.Windows.Forms.Label();
            this.lblUpdateOrder = new System.Windows.Forms.Label();
            this.txtOrderSearchContent = new System.Windows.Forms.TextBox();
            this.btnOrderSearch = new System.Windows.Forms.Button();
            this.lblUpdateRefund = new System.Windows.Forms.Label();
            this.pnlDeskContainer = new System.Windows.Forms.Panel();
            this.flowDeskContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlDeskLoadNotifyContainer = new System.Windows.Forms.Panel();
            this.lblDeskLoadFail = new System.Windows.Forms.Label();
            this.lblDeskNoRecord = new System.Windows.Forms.Label();
            this.lblDeskLoading = new System.Windows.Forms.Label();
            this.lblUpdetaDesk = new System.Windows.Forms.Label();
            this.txtDeskSearcchContent = new System.Windows.Forms.TextBox();
            this.btnDestSearch = new System.Windows.Forms.Button();
            this.menuDesk = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemDeskSetFree = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeskSetOccupy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeskSetUnknow = new System.Windows.Forms.ToolStripMenuItem();
            this.lblNewOrderNotify = new System.Windows.Forms.Label();
            this.lblRefundManager = new System.Windows.Forms.Label();
            this.pnlRefundContainer = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.labtotalrefundmoney = new System.Windows.Forms.Label();
            this.flowRefundCount = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblRefundCount = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblRefundLoadFail = new System.Windows.Forms.Label();
            this.lblRefundNoRecord = new System.Windows.Forms.Label();
            this.lblRefundLoading = new System.Windows.Forms.Label();
            this.dgvRefundRecords = new System.Windows.Forms.DataGridView();
            this.pnlRefundRecordTitle = new System.Windows.Forms.Panel();
            this.lblRefundOperation = new System.Windows.Forms.Label();
            this.lblRefundTime = new System.Windows.Forms.Label();
            this.lblRefundDesk = new System.Windows.Forms.Label();
            this.lblRefundPrice = new System.Windows.Forms.Label();
            this.lblOldOrderId = new System.Windows.Forms.Label();
            this.flowRefundContainerNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRefundLast = new System.Windows.Forms.Label();
            this.lblRefundNext = new System.Windows.Forms.Label();
            this.lblRefundNum5 = new System.Windows.Forms.Label();
            this.lblRefundNum4 = new System.Windows.Forms.Label();
            this.lblRefundNum3 = new System.Windows.Forms.Label();
            this.lblRefundNum2 = new System.Windows.Forms.Label();
            this.lblRefundNum1 = new System.Windows.Forms.Label();
            this.lblRefundPre = new System.Windows.Forms.Label();
            this.lblRefundFirst = new System.Windows.Forms.Label();
            this.txtRefundSearchContent = new System.Windows.Forms.TextBox();
            this.btnRefundSearch = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlOrderContainer.SuspendLayout();
            this.flowRecordCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderRecords)).BeginInit();
            this.pnlOrderRecordTitle.SuspendLayout();
            this.flowContainerNumber.SuspendLayout();
            this.pnlDeskContainer.SuspendLayout();
            this.pnlDeskLoadNotifyContainer.SuspendLayout();
            this.menuDesk.SuspendLayout();
            this.pnlRefundContainer.SuspendLayout();
            this.flowRefundCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRefundRecords)).BeginInit();
            this.pnlRefundRecordTitle.SuspendLayout();
            this.flowRefundContainerNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSetting
            // 
            this.lblSetting.AutoSize = true;
            this.lblSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(151)))), ((int)(((byte)(223)))));
            this.lblSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSetting.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblSetting.ForeColor = System.Drawing.SystemColors.Control;
            this.lblSetting.Location = new System.Drawing.Point(597, 9);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Padding = new System.Windows.Forms.Padding(5);
            this.lblSetting.Size = new System.Drawing.Size(79, 30);
            this.lblSetting.TabIndex = 42;
            this.lblSetting.Text = "参数设置";
            // 
            // lblOrderManager
            // 
            this.lblOrderManager.AutoSize = true;
            this.lblOrderManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOrderManager.Font = new System.Drawing.Font("微软雅黑", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrderManager.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblOrderManager.Location = new System.Drawing.Point(12, 17);
            this.lblOrderManager.Name = "lblOrderManager";
            this.lblOrderManager.Size = new System.Drawing.Size(74, 22);
            this.lblOrderManager.TabIndex = 43;
            this.lblOrderManager.Tag = "";
            this.lblOrderManager.Text = "订单管理";
            // 
            // lblDeskManager
            // 
            this.lblDeskManager.AutoSize = true;
            this.lblDeskManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDeskManager.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDeskManager.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
            this.lblDeskManager.Location = new System.Drawing.Point(111, 17);
            this.lblDeskManager.Name = "lblDeskManager";
            this.lblDeskManager.Size = new System.Drawing.Size(74, 22);
            this.lblDeskManager.TabIndex = 44;
            this.lblDeskManager.Tag = "";
            this.lblDeskManager.Text = "桌台管理";
            // 
            // pnlOrderContainer
            // 
            this.pnlOrderContainer.BackColor = System.Drawing.Color.White;
            this.pnlOrderContainer.Controls.Add(this.labtotalmoney);
            this.pnlOrderContainer.Controls.Add(this.flowRecordCount);
            this.pnlOrderContainer.Controls.Add(this.lblOrderLoadRecordInfo);
            this.pnlOrderContainer.Controls.Add(this.lblOrderNoRecord);
            this.pnlOrderContainer.Controls.Add(this.lblOrderLoading);
            this.pnlOrderContainer.Controls.Add(this.dgvOrderRecords);
            this.pnlOrderContainer.Controls.Add(this.pnlOrderRecordTitle);
            this.pnlOrderContainer.Controls.Add(this.flowContainerNumber);
            this.pnlOrderContainer.Controls.Add(this.lblUpdateOrder);
            this.pnlOrderContainer.Controls.Add(this.txtOrderSearchContent);
            this.pnlOrderContainer.Controls.Add(this.btnOrderSearch);
            this.pnlOrderContainer.Location = new System.Drawing.Point(16, 55);
            this.pnlOrderContainer.Name = "pnlOrderContainer";
            this.pnlOrderContainer.Size = new System.Drawing.Size(660, 505);
            this.pnlOrderContainer.TabIndex = 45;
            // 
            // labtotalmoney
            // 
            this.labtotalmoney.AutoSize = true;
            this.labtotalmoney.Location = new System.Drawing.Point(15, 14);
            this.labtotalmoney.Name = "labtotalmoney";
            this.labtotalmoney.Size = new System.Drawing.Size(0, 17);
            this.labtotalmoney.TabIndex = 58;
            // 
            // flowRecordCount
            // 
            this.flowRecordCount.Controls.Add(this.label1);
            this.flowRecordCount.Controls.Add(this.lblOrderCount);
            this.flowRecordCount.Controls.Add(this.label2);
            this.flowRecordCount.Location = new System.Drawing.Point(3, 478);
            this.flowRecordCount.Name = "flowRecordCount";
            this.flowRecordCount.Size = new System.Drawing.Size(129, 24);
            this.flowRecordCount.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "共";
            // 
            // lblOrderCount
            // 
            this.lblOrderCount.AutoSize = true;
            this.lblOrderCount.Location = new System.Drawing.Point(29, 0);
            this.lblOrderCount.Name = "lblOrderCount";
            this.lblOrderCount.Size = new System.Drawing.Size(15, 17);
            this.lblOrderCount.TabIndex = 1;
            this.lblOrderCount.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "条记录";
            // 
            // lblOrderLoadRecordInfo
            // 
            this.lblOrderLoadRecordInfo.AutoSize = true;
            this.lblOrderLoadRecordInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblOrderLoadRecordInfo.Location = new System.Drawing.Point(278, 265);
            this.lblOrderLoadRecordInfo.Name = "lblOrderLoadRecordInfo";
            this.lblOrderLoadRecordInfo.Size = new System.Drawing.Size(104, 17);
            this.lblOrderLoadRecordInfo.TabIndex = 55;
            this.lblOrderLoadRecordInfo.Text = "核销记录加载失败";
            this.lblOrderLoadRecordInfo.Visible = false;
            // 
            // lblOrderNoRecord
            // 
            this.lblOrderNoRecord.AutoSize = true;
            this.lblOrderNoRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblOrderNoRecord.Location = new System.Drawing.Point(302, 265);
            this.lblOrderNoRecord.Name = "lblOrderNoRecord";
            this.lblOrderNoRecord.Size = new System.Drawing.Size(56, 17);
            this.lblOrderNoRecord.TabIndex = 54;
            this.lblOrderNoRecord.Text = "暂无记录";
            // 
            // lblOrderLoading
            // 
            this.lblOrderLoading.AutoSize = true;
            this.lblOrderLoading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblOrderLoading.Location = new System.Drawing.Point(304, 265);
            this.lblOrderLoading.Name = "lblOrderLoading";
            this.lblOrderLoading.Size = new System.Drawing.Size(53, 17);
            this.lblOrderLoading.TabIndex = 53;
            this.lblOrderLoading.Text = "加载中...";
            this.lblOrderLoading.Visible = false;
            // 
            // dgvOrderRecords
            // 
            this.dgvOrderRecords.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrderRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOrderRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrderRecords.Location = new System.Drawing.Point(0, 105);
            this.dgvOrderRecords.Name = "dgvOrderRecords";
            this.dgvOrderRecords.RowTemplate.Height = 23;
            this.dgvOrderRecords.Size = new System.Drawing.Size(660, 364);
            this.dgvOrderRecords.TabIndex = 57;
            // 
            // pnlOrderRecordTitle
            // 
            this.pnlOrderRecordTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.pnlOrderRecordTitle.Controls.Add(this.lblOperation);
            this.pnlOrderRecordTitle.Controls.Add(this.lblTradeStatus);
            this.pnlOrderRecordTitle.Controls.Add(this.lblStatus);
            this.pnlOrderRecordTitle.Controls.Add(this.lblOrderTime);
            this.pnlOrderRecordTitle.Controls.Add(this.lblDesk);
            this.pnlOrderRecordTitle.Controls.Add(this.lblOrderPrice);
            this.pnlOrderRecordTitle.Controls.Add(this.lblOrderId);
            this.pnlOrderRecordTitle.Location = new System.Drawing.Point(0, 81);
            this.pnlOrderRecordTitle.Name = "pnlOrderRecordTitle";
            this.pnlOrderRecordTitle.Size = new System.Drawing.Size(660, 25);
            this.pnlOrderRecordTitle.TabIndex = 51;
            // 
            // lblOperation
            // 
            this.lblOperation.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOperation.ForeColor = System.Drawing.Color.White;
            this.lblOperation.Location = new System.Drawing.Point(552, 0);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(108, 25);
            this.lblOperation.TabIndex = 7;
            this.lblOperation.Text = "操作";
            this.lblOperation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTradeStatus
            // 
            this.lblTradeStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTradeStatus.ForeColor = System.Drawing.Color.White;
            this.lblTradeStatus.Location = new System.Drawing.Point(486, 0);
            this.lblTradeStatus.Name = "lblTradeStatus";
            this.lblTradeStatus.Size = new System.Drawing.Size(66, 25);
            this.lblTradeStatus.TabIndex = 6;
            this.lblTradeStatus.Text = "交易状态";
            this.lblTradeStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(425, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(61, 25);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "订单状态";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOrderTime
            // 
            this.lblOrderTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOrderTime.ForeColor = System.Drawing.Color.White;
            this.lblOrderTime.Location = new System.Drawing.Point(287, 0);
            this.lblOrderTime.Name = "lblOrderTime";
            this.lblOrderTime.Size = new System.Drawing.Size(138, 25);
            this.lblOrderTime.TabIndex = 4;
            this.lblOrderTime.Text = "下单时间";
            this.lblOrderTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDesk
            // 
            this.lblDesk.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDesk.ForeColor = System.Drawing.Color.White;
            this.lblDesk.Location = new System.Drawing.Point(233, 0);
            this.lblDesk.Name = "lblDesk";
            this.lblDesk.Size = new System.Drawing.Size(54, 25);
            this.lblDesk.TabIndex = 3;
            this.lblDesk.Text = "桌台";
            this.lblDesk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOrderPrice
            // 
            this.lblOrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOrderPrice.ForeColor = System.Drawing.Color.White;
            this.lblOrderPrice.Location = new System.Drawing.Point(169, 0);
            this.lblOrderPrice.Name = "lblOrderPrice";
            this.lblOrderPrice.Size = new System.Drawing.Size(64, 25);
            this.lblOrderPrice.TabIndex = 2;
            this.lblOrderPrice.Text = "订单金额";
            this.lblOrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOrderId
            // 
            this.lblOrderId.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOrderId.ForeColor = System.Drawing.Color.White;
            this.lblOrderId.Location = new System.Drawing.Point(0, 0);
            this.lblOrderId.Name = "lblOrderId";
            this.lblOrderId.Size = new System.Drawing.Size(169, 25);
            this.lblOrderId.TabIndex = 1;
            this.lblOrderId.Text = "订单号";
            this.lblOrderId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowContainerNumber
            // 
            this.flowContainerNumber.Controls.Add(this.lblLast);
            this.flowContainerNumber.Controls.Add(this.lblNext);
            this.flowContainerNumber.Controls.Add(this.lblNum5);
            this.flowContainerNumber.Controls.Add(this.lblNum4);
            this.flowContainerNumber.Controls.Add(this.lblNum3);
            this.flowContainerNumber.Controls.Add(this.lblNum2);
            this.flowContainerNumber.Controls.Add(this.lblNum1);
            this.flowContainerNumber.Controls.Add(this.lblPre);
            this.flowContainerNumber.Controls.Add(this.lblFirst);
            this.flowContainerNumber.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowContainerNumber.Location = new System.Drawing.Point(138, 477);
            this.flowContainerNumber.Name = "flowContainerNumber";
            this.flowContainerNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowContainerNumber.Size = new System.Drawing.Size(519, 24);
            this.flowContainerNumber.TabIndex = 50;
            this.flowContainerNumber.WrapContents = false;
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLast.Location = new System.Drawing.Point(484, 0);
            this.lblLast.Name = "lblLast";
            this.lblLast.Size = new System.Drawing.Size(32, 17);
            this.lblLast.TabIndex = 39;
            this.lblLast.Tag = "4";
            this.lblLast.Text = "尾页";
            // 
            // lblNext
            // 
            this.lblNext.AutoSize = true;
            this.lblNext.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.Location = new System.Drawing.Point(461, 0);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(17, 17);
            this.lblNext.TabIndex = 40;
            this.lblNext.Tag = "3";
            this.lblNext.Text = ">";
            // 
            // lblNum5
            // 
            this.lblNum5.AutoSize = true;
            this.lblNum5.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNum5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNum5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNum5.Location = new System.Drawing.Point(440, 0);
            this.lblNum5.Name = "lblNum5";
            this.lblNum5.Size = new System.Drawing.Size(15, 17);
            this.lblNum5.TabIndex = 41;
            this.lblNum5.Tag = "5";
            this.lblNum5.Text = "5";
            // 
            // lblNum4
            // 
            this.lblNum4.AutoSize = true;
            this.lblNum4.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNum4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNum4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNum4.Location = new System.Drawing.Point(419, 0);
            this.lblNum4.Name = "lblNum4";
            this.lblNum4.Size = new System.Drawing.Size(15, 17);
            this.lblNum4.TabIndex = 42;
            this.lblNum4.Tag = "4";
            this.lblNum4.Text = "4";
            // 
            // lblNum3
            // 
            this.lblNum3.AutoSize = true;
            this.lblNum3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNum3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNum3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNum3.Location = new System.Drawing.Point(398, 0);
            this.lblNum3.Name = "lblNum3";
            this.lblNum3.Size = new System.Drawing.Size(15, 17);
            this.lblNum3.TabIndex = 43;
            this.lblNum3.Tag = "3";
            this.lblNum3.Text = "3";
            // 
            // lblNum2
            // 
            this.lblNum2.AutoSize = true;
            this.lblNum2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNum2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNum2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNum2.Location = new System.Drawing.Point(377, 0);
            this.lblNum2.Name = "lblNum2";
            this.lblNum2.Size = new System.Drawing.Size(15, 17);
            this.lblNum2.TabIndex = 44;
            this.lblNum2.Tag = "2";
            this.lblNum2.Text = "2";
            // 
            // lblNum1
            // 
            this.lblNum1.AutoSize = true;
            this.lblNum1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNum1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNum1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNum1.Location = new System.Drawing.Point(356, 0);
            this.lblNum1.Name = "lblNum1";
            this.lblNum1.Size = new System.Drawing.Size(15, 17);
            this.lblNum1.TabIndex = 45;
            this.lblNum1.Tag = "1";
            this.lblNum1.Text = "1";
            // 
            // lblPre
            // 
            this.lblPre.AutoSize = true;
            this.lblPre.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPre.Location = new System.Drawing.Point(333, 0);
            this.lblPre.Name = "lblPre";
            this.lblPre.Size = new System.Drawing.Size(17, 17);
            this.lblPre.TabIndex = 46;
            this.lblPre.Tag = "2";
            this.lblPre.Text = "<";
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.BackColor = System.Drawing.Color.Gainsboro;
            this.lblFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFirst.Location = new System.Drawing.Point(295, 0);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(32, 17);
            this.lblFirst.TabIndex = 47;
            this.lblFirst.Tag = "1";
            this.lblFirst.Text = "首页";
            // 
            // lblUpdateOrder
            // 
            this.lblUpdateOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdateOrder.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblUpdateOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUpdateOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpdateOrder.Location = new System.Drawing.Point(567, 42);
            this.lblUpdateOrder.Margin = new System.Windows.Forms.Padding(0);
            this.lblUpdateOrder.Name = "lblUpdateOrder";
            this.lblUpdateOrder.Size = new System.Drawing.Size(80, 23);
            this.lblUpdateOrder.TabIndex = 44;
            this.lblUpdateOrder.Tag = "update";
            this.lblUpdateOrder.Text = "     更新订单";
            this.lblUpdateOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtOrderSearchContent
            // 
            this.txtOrderSearchContent.Location = new System.Drawing.Point(15, 42);
            this.txtOrderSearchContent.Name = "txtOrderSearchContent";
            this.txtOrderSearchContent.Size = new System.Drawing.Size(215, 23);
            this.txtOrderSearchContent.TabIndex = 7;
            // 
            // btnOrderSearch
            // 
            this.btnOrderSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.btnOrderSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrderSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrderSearch.ForeColor = System.Drawing.Color.White;
            this.btnOrderSearch.Location = new System.Drawing.Point(236, 39);
            this.btnOrderSearch.Name = "btnOrderSearch";
            this.btnOrderSearch.Size = new System.Drawing.Size(75, 29);
            this.btnOrderSearch.TabIndex = 6;
            this.btnOrderSearch.Text = "查询";
            this.btnOrderSearch.UseVisualStyleBackColor = false;
            // 
            // lblUpdateRefund
            // 
            this.lblUpdateRefund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdateRefund.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblUpdateRefund.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUpdateRefund.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpdateRefund.Location = new System.Drawing.Point(569, 14);
            this.lblUpdateRefund.Margin = new System.Windows.Forms.Padding(0);
            this.lblUpdateRefund.Name = "lblUpdateRefund";
            this.lblUpdateRefund.Size = new System.Drawing.Size(80, 23);
            this.lblUpdateRefund.TabIndex = 44;
            this.lblUpdateRefund.Tag = "update";
            this.lblUpdateRefund.Text = "     更新退款";
            this.lblUpdateRefund.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDeskContainer
            // 
            this.pnlDeskContainer.BackColor = System.Drawing.Color.White;
            this.pnlDeskContainer.Controls.Add(this.flowDeskContainer);
            this.pnlDeskContainer.Controls.Add(this.pnlDeskLoadNotifyContainer);
            this.pnlDeskContainer.Controls.Add(this.lblUpdetaDesk);
            this.pnlDeskContainer.Controls.Add(this.txtDeskSearcchContent);
            this.pnlDeskContainer.Controls.Add(this.btnDestSearch);
            this.pnlDeskContainer.Location = new System.Drawing.Point(16, 55);
            this.pnlDeskContainer.Name = "pnlDeskContainer";
            this.pnlDeskContainer.Size = new System.Drawing.Size(660, 505);
            this.pnlDeskContainer.TabIndex = 46;
            // 
            // flowDeskContainer
            // 
            this.flowDeskContainer.AutoScroll = true;
            this.flowDeskContainer.Location = new System.Drawing.Point(0, 50);
            this.flowDeskContainer.Name = "flowDeskContainer";
            this.flowDeskContainer.Size = new System.Drawing.Size(660, 455);
            this.flowDeskContainer.TabIndex = 48;
            // 
            // pnlDeskLoadNotifyContainer
            // 
            this.pnlDeskLoadNotifyContainer.Controls.Add(this.lblDeskLoadFail);
            this.pnlDeskLoadNotifyContainer.Controls.Add(this.lblDeskNoRecord);
            this.pnlDeskLoadNotifyContainer.Controls.Add(this.lblDeskLoading);
            this.pnlDeskLoadNotifyContainer.Location = new System.Drawing.Point(0, 50);
            this.pnlDeskLoadNotifyContainer.Name = "pnlDeskLoadNotifyContainer";
            this.pnlDeskLoadNotifyContainer.Size = new System.Drawing.Size(660, 455);
            this.pnlDeskLoadNotifyContainer.TabIndex = 59;
            // 
            // lblDeskLoadFail
            // 
            this.lblDeskLoadFail.AutoSize = true;
            this.lblDeskLoadFail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblDeskLoadFail.Location = new System.Drawing.Point(287, 224);
            this.lblDeskLoadFail.Name = "lblDeskLoadFail";
            this.lblDeskLoadFail.Size = new System.Drawing.Size(56, 17);
            this.lblDeskLoadFail.TabIndex = 58;
            this.lblDeskLoadFail.Text = "加载失败";
            this.lblDeskLoadFail.Visible = false;
            // 
            // lblDeskNoRecord
            // 
            this.lblDeskNoRecord.AutoSize = true;
            this.lblDeskNoRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblDeskNoRecord.Location = new System.Drawing.Point(278, 224);
            this.lblDeskNoRecord.Name = "lblDeskNoRecord";
            this.lblDeskNoRecord.Size = new System.Drawing.Size(56, 17);
            this.lblDeskNoRecord.TabIndex = 57;
            this.lblDeskNoRecord.Text = "暂无记录";
            // 
            // lblDeskLoading
            // 
            this.lblDeskLoading.AutoSize = true;
            this.lblDeskLoading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblDeskLoading.Location = new System.Drawing.Point(281, 224);
            this.lblDeskLoading.Name = "lblDeskLoading";
            this.lblDeskLoading.Size = new System.Drawing.Size(53, 17);
            this.lblDeskLoading.TabIndex = 56;
            this.lblDeskLoading.Text = "加载中...";
            this.lblDeskLoading.Visible = false;
            // 
            // lblUpdetaDesk
            // 
            this.lblUpdetaDesk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdetaDesk.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblUpdetaDesk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUpdetaDesk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpdetaDesk.Location = new System.Drawing.Point(567, 18);
            this.lblUpdetaDesk.Margin = new System.Windows.Forms.Padding(0);
            this.lblUpdetaDesk.Name = "lblUpdetaDesk";
            this.lblUpdetaDesk.Size = new System.Drawing.Size(80, 23);
            this.lblUpdetaDesk.TabIndex = 47;
            this.lblUpdetaDesk.Tag = "update";
            this.lblUpdetaDesk.Text = "     更新桌台";
            this.lblUpdetaDesk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDeskSearcchContent
            // 
            this.txtDeskSearcchContent.Location = new System.Drawing.Point(15, 18);
            this.txtDeskSearcchContent.Name = "txtDeskSearcchContent";
            this.txtDeskSearcchContent.Size = new System.Drawing.Size(215, 23);
            this.txtDeskSearcchContent.TabIndex = 46;
            // 
            // btnDestSearch
            // 
            this.btnDestSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.btnDestSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDestSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDestSearch.ForeColor = System.Drawing.Color.White;
            this.btnDestSearch.Location = new System.Drawing.Point(236, 15);
            this.btnDestSearch.Name = "btnDestSearch";
            this.btnDestSearch.Size = new System.Drawing.Size(75, 29);
            this.btnDestSearch.TabIndex = 45;
            this.btnDestSearch.Text = "搜索";
            this.btnDestSearch.UseVisualStyleBackColor = false;
            // 
            // menuDesk
            // 
            this.menuDesk.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDeskSetFree,
            this.menuItemDeskSetOccupy,
            this.menuItemDeskSetUnknow});
            this.menuDesk.Name = "menuDesk";
            this.menuDesk.Size = new System.Drawing.Size(131, 70);
            // 
            // menuItemDeskSetFree
            // 
            this.menuItemDeskSetFree.Name = "menuItemDeskSetFree";
            this.menuItemDeskSetFree.Size = new System.Drawing.Size(130, 22);
            this.menuItemDeskSetFree.Text = "设置空闲";
            // 
            // menuItemDeskSetOccupy
            // 
            this.menuItemDeskSetOccupy.Name = "menuItemDeskSetOccupy";
            this.menuItemDeskSetOccupy.Size = new System.Drawing.Size(130, 22);
            this.menuItemDeskSetOccupy.Text = "设置占用";
            // 
            // menuItemDeskSetUnknow
            // 
            this.menuItemDeskSetUnknow.Name = "menuItemDeskSetUnknow";
            this.menuItemDeskSetUnknow.Size = new System.Drawing.Size(130, 22);
            this.menuItemDeskSetUnknow.Text = "设置不可知";
            // 
            // lblNewOrderNotify
            // 
            this.lblNewOrderNotify.Location = new System.Drawing.Point(85, 15);
            this.lblNewOrderNotify.Name = "lblNewOrderNotify";
            this.lblNewOrderNotify.Size = new System.Drawing.Size(10, 10);
            this.lblNewOrderNotify.TabIndex = 47;
            this.lblNewOrderNotify.Visible = false;
            // 
            // lblRefundManager
            // 
            this.lblRefundManager.AutoSize = true;
            this.lblRefundManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefundManager.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRefundManager.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
            this.lblRefundManager.Location = new System.Drawing.Point(212, 17);
            this.lblRefundManager.Name = "lblRefundManager";
            this.lblRefundManager.Size = new System.Drawing.Size(74, 22);
            this.lblRefundManager.TabIndex = 48;
            this.lblRefundManager.Tag = "";
            this.lblRefundManager.Text = "退款记录";
            // 
            // pnlRefundContainer
            // 
            this.pnlRefundContainer.BackColor = System.Drawing.Color.White;
            this.pnlRefundContainer.Controls.Add(this.label26);
            this.pnlRefundContainer.Controls.Add(this.labtotalrefundmoney);
            this.pnlRefundContainer.Controls.Add(this.flowRefundCount);
            this.pnlRefundContainer.Controls.Add(this.lblRefundLoadFail);
            this.pnlRefundContainer.Controls.Add(this.lblRefundNoRecord);
            this.pnlRefundContainer.Controls.Add(this.lblRefundLoading);
            this.pnlRefundContainer.Controls.Add(this.dgvRefundRecords);
            this.pnlRefundContainer.Controls.Add(this.pnlRefundRecordTitle);
            this.pnlRefundContainer.Controls.Add(this.flowRefundContainerNumber);
            this.pnlRefundContainer.Controls.Add(this.txtRefundSearchContent);
            this.pnlRefundContainer.Controls.Add(this.btnRefundSearch);
            this.pnlRefundContainer.Controls.Add(this.lblUpdateRefund);
            this.pnlRefundContainer.Location = new System.Drawing.Point(16, 55);
            this.pnlRefundContainer.Name = "pnlRefundContainer";
            this.pnlRefundContainer.Size = new System.Drawing.Size(660, 505);
            this.pnlRefundContainer.TabIndex = 59;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(192, 17);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(47, 17);
            this.label26.TabIndex = 59;
            this.label26.Text = "订单号:";
            // 
            // labtotalrefundmoney
            // 
            this.labtotalrefundmoney.AutoSize = true;
            this.labtotalrefundmoney.Location = new System.Drawing.Point(15, 14);
            this.labtotalrefundmoney.Name = "labtotalrefundmoney";
            this.labtotalrefundmoney.Size = new System.Drawing.Size(0, 17);
            this.labtotalrefundmoney.TabIndex = 58;
            // 
            // flowRefundCount
            // 
            this.flowRefundCount.Controls.Add(this.label4);
            this.flowRefundCount.Controls.Add(this.lblRefundCount);
            this.flowRefundCount.Controls.Add(this.label6);
            this.flowRefundCount.Location = new System.Drawing.Point(3, 478);
            this.flowRefundCount.Name = "flowRefundCount";
            this.flowRefundCount.Size = new System.Drawing.Size(129, 24);
            this.flowRefundCount.TabIndex = 56;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "共";
            // 
            // lblRefundCount
            // 
            this.lblRefundCount.AutoSize = true;
            this.lblRefundCount.Location = new System.Drawing.Point(29, 0);
            this.lblRefundCount.Name = "lblRefundCount";
            this.lblRefundCount.Size = new System.Drawing.Size(15, 17);
            this.lblRefundCount.TabIndex = 1;
            this.lblRefundCount.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(50, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "条记录";
            // 
            // lblRefundLoadFail
            // 
            this.lblRefundLoadFail.AutoSize = true;
            this.lblRefundLoadFail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblRefundLoadFail.Location = new System.Drawing.Point(278, 240);
            this.lblRefundLoadFail.Name = "lblRefundLoadFail";
            this.lblRefundLoadFail.Size = new System.Drawing.Size(80, 17);
            this.lblRefundLoadFail.TabIndex = 55;
            this.lblRefundLoadFail.Text = "记录加载失败";
            this.lblRefundLoadFail.Visible = false;
            // 
            // lblRefundNoRecord
            // 
            this.lblRefundNoRecord.AutoSize = true;
            this.lblRefundNoRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblRefundNoRecord.Location = new System.Drawing.Point(302, 240);
            this.lblRefundNoRecord.Name = "lblRefundNoRecord";
            this.lblRefundNoRecord.Size = new System.Drawing.Size(56, 17);
            this.lblRefundNoRecord.TabIndex = 54;
            this.lblRefundNoRecord.Text = "暂无记录";
            // 
            // lblRefundLoading
            // 
            this.lblRefundLoading.AutoSize = true;
            this.lblRefundLoading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblRefundLoading.Location = new System.Drawing.Point(304, 240);
            this.lblRefundLoading.Name = "lblRefundLoading";
            this.lblRefundLoading.Size = new System.Drawing.Size(53, 17);
            this.lblRefundLoading.TabIndex = 53;
            this.lblRefundLoading.Text = "加载中...";
            this.lblRefundLoading.Visible = false;
            // 
            // dgvRefundRecords
            // 
            this.dgvRefundRecords.BackgroundColor = System.Drawing.Color.White;
            this.dgvRefundRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRefundRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRefundRecords.Location = new System.Drawing.Point(0, 80);
            this.dgvRefundRecords.Name = "dgvRefundRecords";
            this.dgvRefundRecords.RowTemplate.Height = 23;
            this.dgvRefundRecords.Size = new System.Drawing.Size(654, 394);
            this.dgvRefundRecords.TabIndex = 57;
            // 
            // pnlRefundRecordTitle
            // 
            this.pnlRefundRecordTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.pnlRefundRecordTitle.Controls.Add(this.lblRefundOperation);
            this.pnlRefundRecordTitle.Controls.Add(this.lblRefundTime);
            this.pnlRefundRecordTitle.Controls.Add(this.lblRefundDesk);
            this.pnlRefundRecordTitle.Controls.Add(this.lblRefundPrice);
            this.pnlRefundRecordTitle.Controls.Add(this.lblOldOrderId);
            this.pnlRefundRecordTitle.Location = new System.Drawing.Point(0, 56);
            this.pnlRefundRecordTitle.Name = "pnlRefundRecordTitle";
            this.pnlRefundRecordTitle.Size = new System.Drawing.Size(654, 25);
            this.pnlRefundRecordTitle.TabIndex = 51;
            // 
            // lblRefundOperation
            // 
            this.lblRefundOperation.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRefundOperation.ForeColor = System.Drawing.Color.White;
            this.lblRefundOperation.Location = new System.Drawing.Point(529, 0);
            this.lblRefundOperation.Name = "lblRefundOperation";
            this.lblRefundOperation.Size = new System.Drawing.Size(125, 25);
            this.lblRefundOperation.TabIndex = 7;
            this.lblRefundOperation.Text = "操作";
            this.lblRefundOperation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRefundTime
            // 
            this.lblRefundTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRefundTime.ForeColor = System.Drawing.Color.White;
            this.lblRefundTime.Location = new System.Drawing.Point(361, 0);
            this.lblRefundTime.Name = "lblRefundTime";
            this.lblRefundTime.Size = new System.Drawing.Size(168, 25);
            this.lblRefundTime.TabIndex = 4;
            this.lblRefundTime.Text = "退款时间";
            this.lblRefundTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRefundDesk
            // 
            this.lblRefundDesk.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRefundDesk.ForeColor = System.Drawing.Color.White;
            this.lblRefundDesk.Location = new System.Drawing.Point(281, 0);
            this.lblRefundDesk.Name = "lblRefundDesk";
            this.lblRefundDesk.Size = new System.Drawing.Size(80, 25);
            this.lblRefundDesk.TabIndex = 3;
            this.lblRefundDesk.Text = "退款金额";
            this.lblRefundDesk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRefundPrice
            // 
            this.lblRefundPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRefundPrice.ForeColor = System.Drawing.Color.White;
            this.lblRefundPrice.Location = new System.Drawing.Point(201, 0);
            this.lblRefundPrice.Name = "lblRefundPrice";
            this.lblRefundPrice.Size = new System.Drawing.Size(80, 25);
            this.lblRefundPrice.TabIndex = 2;
            this.lblRefundPrice.Text = "桌台";
            this.lblRefundPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOldOrderId
            // 
            this.lblOldOrderId.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOldOrderId.ForeColor = System.Drawing.Color.White;
            this.lblOldOrderId.Location = new System.Drawing.Point(0, 0);
            this.lblOldOrderId.Name = "lblOldOrderId";
            this.lblOldOrderId.Size = new System.Drawing.Size(201, 25);
            this.lblOldOrderId.TabIndex = 1;
            this.lblOldOrderId.Text = "原订单号";
            this.lblOldOrderId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowRefundContainerNumber
            // 
            this.flowRefundContainerNumber.Controls.Add(this.lblRefundLast);
            this.flowRefundContainerNumber.Controls.Add(this.lblRefundNext);
            this.flowRefundContainerNumber.Controls.Add(this.lblRefundNum5);
            this.flowRefundContainerNumber.Controls.Add(this.lblRefundNum4);
            this.flowRefundContainerNumber.Controls.Add(this.lblRefundNum3);
            this.flowRefundContainerNumber.Controls.Add(this.lblRefundNum2);
            this.flowRefundContainerNumber.Controls.Add(this.lblRefundNum1);
            this.flowRefundContainerNumber.Controls.Add(this.lblRefundPre);
            this.flowRefundContainerNumber.Controls.Add(this.lblRefundFirst);
            this.flowRefundContainerNumber.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowRefundContainerNumber.Location = new System.Drawing.Point(138, 477);
            this.flowRefundContainerNumber.Name = "flowRefundContainerNumber";
            this.flowRefundContainerNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowRefundContainerNumber.Size = new System.Drawing.Size(519, 24);
            this.flowRefundContainerNumber.TabIndex = 50;
            this.flowRefundContainerNumber.WrapContents = false;
            // 
            // lblRefundLast
            // 
            this.lblRefundLast.AutoSize = true;
            this.lblRefundLast.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRefundLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefundLast.Location = new System.Drawing.Point(484, 0);
            this.lblRefundLast.Name = "lblRefundLast";
            this.lblRefundLast.Size = new System.Drawing.Size(32, 17);
            this.lblRefundLast.TabIndex = 39;
            this.lblRefundLast.Tag = "4";
            this.lblRefundLast.Text = "尾页";
            // 
            // lblRefundNext
            // 
            this.lblRefundNext.AutoSize = true;
            this.lblRefundNext.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRefundNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefundNext.Location = new System.Drawing.Point(461, 0);
            this.lblRefundNext.Name = "lblRefundNext";
            this.lblRefundNext.Size = new System.Drawing.Size(17, 17);
            this.lblRefundNext.TabIndex = 40;
            this.lblRefundNext.Tag = "3";
            this.lblRefundNext.Text = ">";
            // 
            // lblRefundNum5
            // 
            this.lblRefundNum5.AutoSize = true;
            this.lblRefundNum5.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRefundNum5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefundNum5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblRefundNum5.Location = new System.Drawing.Point(440, 0);
            this.lblRefundNum5.Name = "lblRefundNum5";
            this.lblRefundNum5.Size = new System.Drawing.Size(15, 17);
            this.lblRefundNum5.TabIndex = 41;
            this.lblRefundNum5.Tag = "5";
            this.lblRefundNum5.Text = "5";
            // 
            // lblRefundNum4
            // 
            this.lblRefundNum4.AutoSize = true;
            this.lblRefundNum4.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRefundNum4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefundNum4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblRefundNum4.Location = new System.Drawing.Point(419, 0);
            this.lblRefundNum4.Name = "lblRefundNum4";
            this.lblRefundNum4.Size = new System.Drawing.Size(15, 17);
            this.lblRefundNum4.TabIndex = 42;
            this.lblRefundNum4.Tag = "4";
            this.lblRefundNum4.Text = "4";
            // 
            // lblRefundNum3
            // 
            this.lblRefundNum3.AutoSize = true;
            this.lblRefundNum3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRefundNum3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefundNum3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblRefundNum3.Location = new System.Drawing.Point(398, 0);
            this.lblRefundNum3.Name = "lblRefundNum3";
            this.lblRefundNum3.Size = new System.Drawing.Size(15, 17);
            this.lblRefundNum3.TabIndex = 43;
            this.lblRefundNum3.Tag = "3";
            this.lblRefundNum3.Text = "3";
            // 
            // lblRefundNum2
            // 
            this.lblRefundNum2.AutoSize = true;
            this.lblRefundNum2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRefundNum2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefundNum2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblRefundNum2.Location = new System.Drawing.Point(377, 0);
            this.lblRefundNum2.Name = "lblRefundNum2";
            this.lblRefundNum2.Size = new System.Drawing.Size(15, 17);
            this.lblRefundNum2.TabIndex = 44;
            this.lblRefundNum2.Tag = "2";
            this.lblRefundNum2.Text = "2";
            // 
            // lblRefundNum1
            // 
            this.lblRefundNum1.AutoSize = true;
            this.lblRefundNum1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRefundNum1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefundNum1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblRefundNum1.Location = new System.Drawing.Point(356, 0);
            this.lblRefundNum1.Name = "lblRefundNum1";
            this.lblRefundNum1.Size = new System.Drawing.Size(15, 17);
            this.lblRefundNum1.TabIndex = 45;
            this.lblRefundNum1.Tag = "1";
            this.lblRefundNum1.Text = "1";
            // 
            // lblRefundPre
            // 
            this.lblRefundPre.AutoSize = true;
            this.lblRefundPre.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRefundPre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefundPre.Location = new System.Drawing.Point(333, 0);
            this.lblRefundPre.Name = "lblRefundPre";
            this.lblRefundPre.Size = new System.Drawing.Size(17, 17);
            this.lblRefundPre.TabIndex = 46;
            this.lblRefundPre.Tag = "2";
            this.lblRefundPre.Text = "<";
            // 
            // lblRefundFirst
            // 
            this.lblRefundFirst.AutoSize = true;
            this.lblRefundFirst.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRefundFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefundFirst.Location = new System.Drawing.Point(295, 0);
            this.lblRefundFirst.Name = "lblRefundFirst";
            this.lblRefundFirst.Size = new System.Drawing.Size(32, 17);
            this.lblRefundFirst.TabIndex = 47;
            this.lblRefundFirst.Tag = "1";
            this.lblRefundFirst.Text = "首页";
            // 
            // txtRefundSearchContent
            // 
            this.txtRefundSearchContent.Location = new System.Drawing.Point(242, 14);
            this.txtRefundSearchContent.Name = "txtRefundSearchContent";
            this.txtRefundSearchContent.Size = new System.Drawing.Size(215, 23);
            this.txtRefundSearchContent.TabIndex = 7;
            // 
            // btnRefundSearch
            // 
            this.btnRefundSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.btnRefundSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefundSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefundSearch.ForeColor = System.Drawing.Color.White;
            this.btnRefundSearch.Location = new System.Drawing.Point(463, 11);
            this.btnRefundSearch.Name = "btnRefundSearch";
            this.btnRefundSearch.Size = new System.Drawing.Size(75, 29);
            this.btnRefundSearch.TabIndex = 6;
            this.btnRefundSearch.Text = "查询";
            this.btnRefundSearch.UseVisualStyleBackColor = false;
            this.btnRefundSearch.Click += new System.EventHandler(this.btnRefundSearch_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 23);
            this.label11.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 23);
            this.label12.TabIndex = 0;
            // 
            // WangOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(688, 560);
            this.Controls.Add(this.lblRefundManager);
            this.Controls.Add(this.lblNewOrderNotify);
            this.Controls.Add(this.pnlRefundContainer);
            this.Controls.Add(this.lblDeskManager);
            this.Controls.Add(this.lblOrderManager);
            this.Controls.Add(this.lblSetting);
            this.Controls.Add(this.pnlOrderContainer);
            this.Controls.Add(this.pnlDeskContainer);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "WangOrderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WangOrderForm";
            this.pnlOrderContainer.ResumeLayout(false);
            this.pnlOrderContainer.PerformLayout();
            this.flowRecordCount.ResumeLayout(false);
            this.flowRecordCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderRecords)).EndInit();
            this.pnlOrderRecordTitle.ResumeLayout(false);
            this.flowContainerNumber.ResumeLayout(false);
            this.flowContainerNumber.PerformLayout();
            this.pnlDeskContainer.ResumeLayout(false);
            this.pnlDeskContainer.PerformLayout();
            this.pnlDeskLoadNotifyContainer.ResumeLayout(false);
            this.pnlDeskLoadNotifyContainer.PerformLayout();
            this.menuDesk.ResumeLayout(false);
            this.pnlRefundContainer.ResumeLayout(false);
            this.pnlRefundContainer.PerformLayout();
            this.flowRefundCount.ResumeLayout(false);
            this.flowRefundCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRefundRecords)).EndInit();
            this.pnlRefundRecordTitle.ResumeLayout(false);
            this.flowRefundContainerNumber.ResumeLayout(false);
            this.flowRefundContainerNumber.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
