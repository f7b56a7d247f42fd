/*
 * Provides the order and package management screens of this plugin, switched by two tab labels
 * that show one of two overlapping panels. Loading works the same way for both lists: a UI method
 * packs its arguments into a background thread, and the thread calls WangReserveService. The
 * service reports back through events, which this form handles by marshaling through InvokeAction
 * to rebind the grid and redraw the five-label pager. After the first successful order load, a
 * monitor thread polls for new orders every ten seconds, prints their vouchers and shows a
 * notification marker. Service and color events are subscribed in the constructor and removed in
 * OnFormClosed, which also aborts every worker thread this form started.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.WangReserve;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.WangReserve
{
    public partial class WangReserveForm : BaseForm
    {
        /// <summary>
        /// Kept only so it can be passed on to the settings form and the order detail form opened
        /// from this screen.
        /// </summary>
        private IAppContext appContext;
        /// <summary>
        /// 当前页
        /// </summary>
        private int currentPage = 0;
        /// <summary>
        /// 总页数
        /// </summary>
        private int totalPage = 0;

        /// <summary>
        /// 套餐展示当前页
        /// </summary>
        private int currentPackagePage=0;
        /// <summary>
        /// Page count of the package list, taken from the last package load result. Zero means the
        /// pager shows placeholder labels with every control disabled, and Next can never pass its
        /// range check.
        /// </summary>
        private int totalPackagePage=0;

        /// <summary>
        /// 记录预订记录加载线程
        /// </summary>
        private Thread threadMonitorOrder;

        /// <summary>
        /// 记录加载线程
        /// </summary>
        private Thread threadLoadOrder;
        /// <summary>
        /// 订单刷新线程
        /// </summary>
        private Thread threadRefreshOrder;

        /// <summary>
        /// 是否加载过订单
        /// </summary>
        private bool hasLoadOrder = false;
        /// <summary>
        /// 套餐加载
        /// </summary>
        private Thread threadLoadPackage;
        /// <summary>
        /// 套餐更新
        /// </summary>
        private Thread threadUpdatePackage;

        /// <summary>
        /// Order number of the newest ticket this form has already handled. It is first set from
        /// the first successful order load, and then set by the monitor to the last number it
        /// queued for printing. The monitor prints only numbers that come after it in the polled
        /// list.
        /// </summary>
        private string lastNewOrderId = string.Empty;

        /// <summary>
        /// Everything here runs once, before the form is shown. The service and color subscriptions
        /// made here are exactly the ones OnFormClosed removes, so any new subscription must be
        /// added in both places.
        /// </summary>
        public WangReserveForm(IAppContext appContext)
        {
            this.appContext = appContext;
            InitializeComponent();
            // Must follow InitializeComponent, because both grid setups copy column widths from
            // the designer's header labels. Those labels only exist once the designer code has
            // run.
            InitOrderRecordListView();
            InitPackageRecordListView();
            // Applies the theme color now so the form never shows the designer's hard-coded
            // greens. The Load handler applies it again.
            InitControlColor();
            // A theme change repaints the colored labels, button and header strips through
            // InitControlColor.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            lblNewOrderNotify.Image = ImagesContainer.GetImage("icon_tip_small.png");
            lblOrderManager.Click += lblOrderManager_Click;
            lblPackageManager.Click += lblPackageManager_Click;
            lblSetting.Click += lblSetting_Click;
            // Shared hover and press handlers give the search button the same visual feedback as
            // other controls in the application.
            btnOrderSearch.MouseEnter += ControlCommStyle.ControlMouseEnter;
            btnOrderSearch.MouseLeave += ControlCommStyle.ControlMouseLeave;
            btnOrderSearch.MouseDown += ControlCommStyle.ControlMouseDown;
            btnOrderSearch.MouseUp += ControlCommStyle.ControlMouseUp;
            btnOrderSearch.Click += btnOrderSearch_Click;
            lblUpdateOrder.Image = MelreRo.FenneVex.Resources.ImagesContainer.GetImage("icon_refresh.png");
            lblUpdateOrder.Click += lblUpdateOrder_Click;
            lblUpdatePackage.Image = MelreRo.FenneVex.Resources.ImagesContainer.GetImage("icon_refresh.png");
            lblUpdatePackage.Click += lblUpdatePackage_Click;

            // First and Last use their own handlers. All five number labels share lblNumClick,
            // which reads the page from the label's Text and not from its Tag. Text is what
            // SetLblNumValue rewrites as the page window moves.
            lblFirst.Click += lblFirst_Click;
            lblLast.Click += lblLast_Click;
            lblPre.Click += lblPre_Click;
            lblNext.Click += lblNext_Click;
            lblNum1.Click += lblNumClick;
            lblNum2.Click += lblNumClick;
            lblNum3.Click += lblNumClick;
            lblNum4.Click += lblNumClick;
            lblNum5.Click += lblNumClick;

            // Package pager wiring that mirrors the order pager. It has its own page fields, so
            // the two lists page independently.
            lblPackageFirst.Click += lblPackageFirst_Click;
            lblPackageLast.Click += lblPackageLast_Click;
            lblPackagePre.Click += lblPackagePre_Click;
            lblPackageNext.Click += lblPackageNext_Click;
            lblPackageNum1.Click += lblPackageNumClick;
            lblPackageNum2.Click += lblPackageNumClick;
            lblPackageNum3.Click += lblPackageNumClick;
            lblPackageNum4.Click += lblPackageNumClick;
            lblPackageNum5.Click += lblPackageNumClick;

            // CellClick turns the 查看 and 更新状态 text cells into actions. SelectionChanged keeps
            // those cells readable while their row is selected.
            dgvOrderRecords.CellClick += dgvOrderRecords_CellClick;
            dgvOrderRecords.SelectionChanged += dgvOrderRecords_SelectionChanged;

            dgvPackageRecords.CellClick += dgvPackageRecords_CellClick;
            dgvPackageRecords.SelectionChanged += dgvPackageRecords_SelectionChanged;
            // The context menu is opened by dgvPackageRecords_CellClick, and these items act on
            // the grid's first selected row.
            menuItemPackageSetUp.Click += menuItemPackageSetUp_Click;
            menuItemPackageSetDown.Click += menuItemPackageSetDown_Click;

            // The first data load and the monitor start wait for Load so that the form's window
            // handle exists. The callbacks need that handle for their Invoke calls.
            Load += WangOrderForm_Load;
            // KeyPreview lets the form see Enter typed in the search box first.
            KeyPreview = true;
            // With KeyPreview set, Enter pressed in any focused control of the form reaches this
            // handler and runs a search.
            KeyPress += WangReserveForm_KeyPress;
            // The service may raise these events from its worker threads. Handlers that touch
            // controls wrap the work in InvokeAction.
            WangReserveService.Instance.OnConfigChanged += Instance_OnConfigChanged;
            WangReserveService.Instance.OnOrderRecordLoadCompeleted += Instance_OnOrderRecordLoadCompeleted;
            WangReserveService.Instance.OnOrderRecordUpdateCompeleted += Instance_OnOrderRecordUpdateCompeleted;
            WangReserveService.Instance.OnOrderRefreshCompeleted += Instance_OnOrderRefreshCompeleted;
            WangReserveService.Instance.OnPackageRecordLoadCompeleted += Instance_OnPackageRecordLoadCompeleted;
            WangReserveService.Instance.OnPackageRecordUpdateCompeleted += Instance_OnPackageRecordUpdateCompeleted;
        }

        /// <summary>
        /// Only a click in the 状态 column opens the shelf menu, at the mouse position. The column is
        /// read from CurrentCell, which full-row selection has already moved to the clicked cell.
        /// </summary>
        private void dgvPackageRecords_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int columnIndex = dgvPackageRecords.CurrentCell.ColumnIndex;
            // Columns are matched by the Name given in InitPackageRecordListView, so renaming that
            // column silently disables the menu.
            if (dgvPackageRecords.Columns[columnIndex].Name == "状态")
            {
                menuPackage.Show(Cursor.Position);
            }
            
        }

        /// <summary>
        /// Character code 13 is the carriage return that Enter produces. The search restarts at
        /// page 1 with 17 rows per page, the page size used by every load call on this form.
        /// </summary>
        private void WangReserveForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            int kCode = (int)e.KeyChar;
            if (kCode == 13)//回车查找
            {
                LoadOrderList(txtOrderSearchContent.Text, 1, 17);
            }
        }

        /// <summary>
        /// New settings may point at a different account or shop. hasLoadOrder is cleared so the
        /// monitor stays idle until a load under the new settings succeeds and seeds lastNewOrderId
        /// again.
        /// </summary>
        private void Instance_OnConfigChanged(object sender, EventArgs e)
        {
            hasLoadOrder = false;
            // The monitor is always torn down first, so it restarts cleanly with the new config or
            // stays stopped.
            StopMonitorOrder();
            if (WangReserveService.Instance.WangReserveConfig.AutoMonitorOrder == true)
            {
                StartMonitorOrder();
            }
            else
            {
                StopMonitorOrder();
            }
            // AliPID and Store together are the precondition for every service call on this form.
            // Without both, the lists are reset to their empty state.
            if (!string.IsNullOrEmpty(WangReserveService.Instance.WangReserveConfig.AliPID) && WangReserveService.Instance.WangReserveConfig.Store != null)
            {
                LoadOrderList("", 1, 17);
                LoadPackageList(1, 17);
            }
            else
            {
                // Aborts an order load still running under the old settings, so its thread does
                // not keep running after the lists have been reset.
                if (threadLoadOrder != null)
                {
                    threadLoadOrder.Abort();
                    threadLoadOrder = null;
                }
                // Puts the order panel into its empty state: only the 暂无记录 label is visible, the
                // grid is emptied and hidden, and the count reads 0.
                lblOrderLoading.Visible = false;
                lblOrderNoRecord.Visible = true;
                dgvOrderRecords.Rows.Clear();
                dgvOrderRecords.Visible = false;
                lblOrderLoadRecordInfo.Text = String.Empty;
                lblOrderLoadRecordInfo.Visible = false;
                lblOrderCount.Text = "0";
                //设置页号和翻页和页数
                SetFormLblNumCtrText();
                // Must run after the label texts are set, because it decides the highlight by
                // parsing those texts.
                SetlblPageNumStatus();

                // Same reset for the package panel: abort its pending load, then show the empty
                // state and rebuild its pager.
                if (threadLoadPackage != null)
                {
                    threadLoadPackage.Abort();
                    threadLoadPackage = null;
                }
                lblPackageNoRecord.Visible = true;
                lblPackageLoading.Visible = false;
                lblPackageLoadRecordInfo.Text = String.Empty;
                lblPackageLoadRecordInfo.Visible = false;
                dgvPackageRecords.Rows.Clear();
                dgvPackageRecords.Visible = false;
                lblPackageCount.Text = "0";
                SetFormLblNumCtrTextPackage();
                SetlblPageNumStatusPackage();
            }
        }
        /// <summary>
        /// On first show: apply colors, then load both lists when the account settings are present,
        /// then start or stop the monitor according to AutoMonitorOrder.
        /// </summary>
        private void WangOrderForm_Load(object sender, EventArgs e)
        {
            InitControlColor();
            // Without AliPID or Store, nothing is loaded and no message box appears, unlike the
            // manual load paths.
            if (!string.IsNullOrEmpty(WangReserveService.Instance.WangReserveConfig.AliPID) && WangReserveService.Instance.WangReserveConfig.Store != null)
            {
                LoadOrderList("", 1, 17);
                LoadPackageList(1, 17);
            }
            if (WangReserveService.Instance.WangReserveConfig.AutoMonitorOrder == true)
            {
                StartMonitorOrder();
            }
            else
            {
                StopMonitorOrder();
            }
        }

        /// <summary>
        /// Unsubscribes from the services before aborting threads. The threads are background
        /// threads, but aborting them ends their work with the form and not with the process.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WangReserveService.Instance.OnConfigChanged -= Instance_OnConfigChanged;
            WangReserveService.Instance.OnOrderRecordLoadCompeleted -= Instance_OnOrderRecordLoadCompeleted;
            WangReserveService.Instance.OnOrderRecordUpdateCompeleted -= Instance_OnOrderRecordUpdateCompeleted;
            WangReserveService.Instance.OnOrderRefreshCompeleted -= Instance_OnOrderRefreshCompeleted;
            WangReserveService.Instance.OnPackageRecordLoadCompeleted -= Instance_OnPackageRecordLoadCompeleted;
            WangReserveService.Instance.OnPackageRecordUpdateCompeleted -= Instance_OnPackageRecordUpdateCompeleted;
            ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
            // Stops the polling loop so it no longer plays sounds, prints vouchers or queues loads
            // for this form.
            StopMonitorOrder();
            if (threadLoadOrder != null)
            {
                threadLoadOrder.Abort();
                threadLoadOrder = null;
            }
            if (threadLoadPackage != null)
            {
                threadLoadPackage.Abort();
                threadLoadPackage = null;
            }
            if (threadUpdatePackage != null)
            {
                threadUpdatePackage.Abort();
                threadUpdatePackage = null;
            }
            if (threadRefreshOrder != null)
            {
                threadRefreshOrder.Abort();
                threadRefreshOrder = null;
            }
            // The base call comes last, after all cleanup, as the FormClosed override requires.
            base.OnFormClosed(e);
        }
        #region 菜单页面
        /// <summary>
        /// Opens settings as a non-modal window owned by this form and keeps it on top. Each click
        /// creates a new instance.
        /// </summary>
        private void lblSetting_Click(object sender, EventArgs e)
        { 
            SettingFrm frmSetting = new SettingFrm(appContext);
            frmSetting.Show(this);
            frmSetting.BringToFront();
            frmSetting.TopMost = true;
        }

        /// <summary>
        /// Both panels share the same location and size, so switching tabs only flips visibility.
        /// The active tab is shown in the theme color with underline, and the inactive one in grey.
        /// </summary>
        private void lblPackageManager_Click(object sender, EventArgs e)
        {
            lblPackageManager.ForeColor = ColorService.Instance.NormalColor;
            lblPackageManager.Font = new Font("Microsoft YaHei", 12F, ((FontStyle)(FontStyle.Bold|FontStyle.Underline)), GraphicsUnit.Point, ((byte)(134)));
            lblOrderManager.ForeColor = Color.FromArgb(175, 175, 175);
            lblOrderManager.Font = new Font("Microsoft YaHei", 12F, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, ((byte)(134)));
            pnlPackageContainer.Visible = true;
            pnlOrderContainer.Visible = false;
        }

        /// <summary>
        /// Switching back to orders reloads page 1 without the search text while the new-order
        /// marker is showing, so freshly polled orders appear at once.
        /// </summary>
        private void lblOrderManager_Click(object sender, EventArgs e)
        {
            lblOrderManager.ForeColor = ColorService.Instance.NormalColor;
            lblOrderManager.Font = new Font("Microsoft YaHei", 12F, ((FontStyle)(FontStyle.Bold | FontStyle.Underline)), GraphicsUnit.Point, ((byte)(134)));
            lblPackageManager.ForeColor = Color.FromArgb(175, 175, 175);
            lblPackageManager.Font = new Font("Microsoft YaHei", 12F, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, ((byte)(134)));
            pnlPackageContainer.Visible = false;
            pnlOrderContainer.Visible = true;
            if (lblNewOrderNotify.Visible == true)
            {
                LoadOrderList("", 1, 17);
            }
        }
        #endregion

        #region 订单
        /// <summary>
        /// The grid's own headers are hidden, and the designer strip pnlOrderRecordTitle acts as
        /// the header. Each column copies the width of its header label so the two line up. The
        /// column order is relied on elsewhere: BindOrderRecord adds cells in this order, the
        /// refresh handler writes Cells[0]–[5], and SelectionChanged styles the last two columns.
        /// </summary>
        private void InitOrderRecordListView()
        {
            dgvOrderRecords.ColumnHeadersVisible = false;
            dgvOrderRecords.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvOrderRecords.AllowUserToAddRows = false;
            dgvOrderRecords.AllowUserToDeleteRows = false;
            dgvOrderRecords.AllowUserToResizeColumns = false;
            dgvOrderRecords.AllowUserToResizeRows = false;
            dgvOrderRecords.MultiSelect = false;
            this.dgvOrderRecords.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrderRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvOrderRecords.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvOrderRecords.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvOrderRecords.EnableHeadersVisualStyles = false;
            dgvOrderRecords.GridColor = System.Drawing.Color.White;
            dgvOrderRecords.ReadOnly = true;
            dgvOrderRecords.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvOrderRecords.RowHeadersVisible = false;
            dgvOrderRecords.ScrollBars = ScrollBars.Vertical;
            dgvOrderRecords.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // An alternating color is set here, but BindOrderRecord also paints odd rows per cell,
            // and cell styles take precedence over the alternating row style.
            dgvOrderRecords.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            dgvOrderRecords.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(229, 235, 238);
            dgvOrderRecords.DefaultCellStyle.SelectionBackColor = Color.FromArgb(199, 199, 199);
            dgvOrderRecords.DefaultCellStyle.SelectionForeColor = dgvOrderRecords.DefaultCellStyle.ForeColor;
            dgvOrderRecords.RowTemplate.Height = 25;

            // Columns are collected first and added in one AddRange call, so the grid is updated
            // only once.
            List<DataGridViewTextBoxColumn> listColumns = new List<DataGridViewTextBoxColumn>();

            DataGridViewTextBoxColumn dgvTextBoxColumn;

            dgvTextBoxColumn = new DataGridViewTextBoxColumn();
            dgvTextBoxColumn.Name = "订单号";
            dgvTextBoxColumn.ReadOnly = true;
            dgvTextBoxColumn.Visible = true;
            dgvTextBoxColumn.Width = lblOrderId.Width;
            listColumns.Add(dgvTextBoxColumn);

            dgvTextBoxColumn = new DataGridViewTextBoxColumn();
            dgvTextBoxColumn.Name = "联系人";
            dgvTextBoxColumn.ReadOnly = true;
            dgvTextBoxColumn.Visible = true;
            dgvTextBoxColumn.Width = lblContact.Width;
            listColumns.Add(dgvTextBoxColumn);

            dgvTextBoxColumn = new DataGridViewTextBoxColumn();
            dgvTextBoxColumn.Name = "联系电话";
            dgvTextBoxColumn.ReadOnly = true;
            dgvTextBoxColumn.Visible = true;
            dgvTextBoxColumn.Width = lblContactTel.Width;
            listColumns.Add(dgvTextBoxColumn);

            dgvTextBoxColumn = new DataGridViewTextBoxColumn();
            dgvTextBoxColumn.Name = "预订时间";
            dgvTextBoxColumn.ReadOnly = true;
            dgvTextBoxColumn.Visible = true;
            dgvTextBoxColumn.Width = lblReserveDate.Width;
            listColumns.Add(dgvTextBoxColumn);

            dgvTextBoxColumn = new DataGridViewTextBoxColumn();
            dgvTextBoxColumn.Name = "下单时间";
            dgvTextBoxColumn.ReadOnly = true;
            dgvTextBoxColumn.Visible = true;
            dgvTextBoxColumn.Width = lblOrderTime.Width;
            listColumns.Add(dgvTextBoxColumn);

            dgvTextBoxColumn = new DataGridViewTextBoxColumn();
            dgvTextBoxColumn.Name = "订单状态";
            dgvTextBoxColumn.ReadOnly = true;
            dgvTextBoxColumn.Visible = true;
            dgvTextBoxColumn.Width = lblStatus.Width;
            listColumns.Add(dgvTextBoxColumn);

            // 查看 and 更新状态 are link-styled text columns. Their cells hold literal text that
            // dgvOrderRecords_CellClick matches to choose an action.
            dgvTextBoxColumn = new DataGridViewTextBoxColumn();
            dgvTextBoxColumn.Name = "查看";
            dgvTextBoxColumn.ReadOnly = true;
            dgvTextBoxColumn.Visible = true;
            dgvTextBoxColumn.Width = 40;
            dgvTextBoxColumn.DefaultCellStyle.ForeColor = Color.FromArgb(0, 103, 177);
            listColumns.Add(dgvTextBoxColumn);

            dgvTextBoxColumn = new DataGridViewTextBoxColumn();
            dgvTextBoxColumn.Name = "更新状态";
            dgvTextBoxColumn.ReadOnly = true;
            dgvTextBoxColumn.Visible = true;
            // The two action columns split the single 操作 header. With the designer width of 108,
            // 查看 takes 40 and this column 108 − 40 = 68.
            dgvTextBoxColumn.Width = lblOperation.Width-40;
            dgvTextBoxColumn.DefaultCellStyle.ForeColor = Color.FromArgb(0, 103, 177);
            listColumns.Add(dgvTextBoxColumn);

            dgvOrderRecords.Columns.AddRange(listColumns.ToArray());
        }

        /// <summary>
        /// Rows whose first cell has an order number keep the blue link color in the two action
        /// cells while selected. The default selection style would otherwise recolor them. A row
        /// with an empty first cell cannot be selected, because the selection is cleared at once.
        /// </summary>
        private void dgvOrderRecords_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvOrderRecords.CurrentRow != null)
            {
                var cellValue = dgvOrderRecords.CurrentRow.Cells[0].Value;
                if (cellValue != null && !string.IsNullOrEmpty(cellValue.ToString()))
                {
                    var curRowIndex = dgvOrderRecords.CurrentRow.Index;
                    DataGridViewCell cellRefresh = dgvOrderRecords.Rows[curRowIndex].Cells[dgvOrderRecords.ColumnCount - 1];
                    DataGridViewCell cellView = dgvOrderRecords.Rows[curRowIndex].Cells[dgvOrderRecords.ColumnCount - 2];
                    // Chained assignment gives both cells the same selection foreground color.
                    cellRefresh.Style.SelectionForeColor = cellView.Style.SelectionForeColor = Color.FromArgb(0, 103, 177);
                }
                else
                {
                    dgvOrderRecords.ClearSelection();
                }
            }
        }

        /// <summary>
        /// 停止监控线程
        /// </summary>
        private void StopMonitorOrder()
        {
            // Abort ends the polling loop wherever it is, including during its ten-second sleep.
            // The field is cleared so Start can tell that no monitor is running.
            if (threadMonitorOrder != null)
            {
                threadMonitorOrder.Abort();
                threadMonitorOrder = null;
            }
        }
        /// <summary>
        /// 开启监控线程
        /// </summary>
        private void StartMonitorOrder()
        {
            // Stopping first means the field refers to at most one polling thread started by this
            // form, even when Start is called twice in a row.
            StopMonitorOrder();
            threadMonitorOrder = new Thread(new ThreadStart(DoMonitorOrder));
            // A background thread does not keep the process alive if the form is never closed
            // normally.
            threadMonitorOrder.IsBackground = true;
            threadMonitorOrder.Start();
        }
        /// <summary>
        /// 开启监听订单
        /// </summary>
        private void DoMonitorOrder()
        {
            // Polls forever until aborted. Each pass creates fresh lists, so nothing from an
            // earlier pass carries over except lastNewOrderId.
            while (true)
            {
                List<string> list = new List<string>();
                List<string> listToPrint = new List<string>();
                // Polling waits for the first successful order load, because lastNewOrderId has no
                // baseline before that. Without one, every order returned would count as new and
                // be printed.
                if (hasLoadOrder && !string.IsNullOrEmpty(WangReserveService.Instance.WangReserveConfig.AliPID) && WangReserveService.Instance.WangReserveConfig.Store != null)
                {
                    //先判断是否加载过订单，否：不监听
                    list = WangReserveService.Instance.GetNewOrder(WangReserveService.Instance.WangReserveConfig.Store.Shop_id);
                    //调用后台接口，获取最新订单信息，返回小票号码集合
                    if (list != null && list.Count > 0)
                    {
                        //包含上次最新的小票号时，只取其后的小票号
                        if (list.Contains(lastNewOrderId))
                        {
                            // The code treats later positions in the list as newer. Example: the
                            // poll returns [A, B, C, D] and lastNewOrderId is B, so IndexOf gives
                            // 1 and C and D are queued. If lastNewOrderId is D, nothing is queued
                            // and the marker is hidden.
                            int lastIndex = list.IndexOf(lastNewOrderId);
                            if (lastIndex < list.Count - 1)
                            {
                                for (int i = lastIndex + 1; i <= list.Count - 1; i++)
                                {
                                    listToPrint.Add(list[i]);
                                }
                            }
                        }
                        else
                        {
                            // When the stored number is not in the list at all, every returned
                            // number is treated as new. listToPrint then refers to the same list
                            // object that was returned.
                            listToPrint = list;
                        }
                        if(listToPrint.Count>0)
                        {
                            // The baseline moves before printing starts, so the next poll ten
                            // seconds later does not queue the same tickets again while they are
                            // still printing.
                            lastNewOrderId = listToPrint[listToPrint.Count - 1];
                            // Runs on the UI thread. The sound plays only when NewOrderNotify is
                            // on, but the marker is shown either way.
                            Action actFlag = new Action(() =>
                            {
                                if (WangReserveService.Instance.WangReserveConfig.NewOrderNotify)
                                {
                                    // The wave file is expected under a Sound folder beside the
                                    // executable, for example StartupPath + \Sound\kb_msg.wav.
                                    string audioPath = string.Format(@"{0}{1}", System.Windows.Forms.Application.StartupPath, @"\Sound\kb_msg.wav");
                                    SoundService.Instance.PlaySound(audioPath);
                                }
                                lblNewOrderNotify.Visible = true;
                            });
                            // Invoke is synchronous, so the sound call and marker update finish
                            // before the print thread starts.
                            InvokeAction(actFlag);

                            //1：打印
                            Thread threadPrint = new Thread(new ParameterizedThreadStart(PrintNewOrder));
                            // Printing gets its own thread so its two-second gaps between vouchers
                            // do not delay the next poll.
                            threadPrint.IsBackground = true;
                            // The whole batch goes to the thread as one object and is unpacked in
                            // PrintNewOrder.
                            threadPrint.Start(listToPrint);
                            //2：更新列表
                            InvokeAction(() => LoadOrderList("", 1, 17));
                        }
                        else
                        {
                            // Only reached when the poll returned numbers but none newer than the
                            // baseline. A poll that returns null or an empty list leaves the
                            // marker as it was.
                            Action actHideFlag = new Action(() =>
                            {
                                lblNewOrderNotify.Visible = false;
                            });
                            InvokeAction(actHideFlag);
                        }
                    }
                }
                // The ten-second wait also runs when the guard above fails, so a form that has not
                // loaded yet checks again every ten seconds.
                Thread.Sleep(10000);
            }
        }

        /// <summary>
        /// Fetches each queued ticket's full record with the current AliPID and shop and prints it.
        /// Numbers whose record comes back null are skipped without a pause. A two-second gap
        /// separates successive prints.
        /// </summary>
        private void PrintNewOrder(object parameter)
        {
            List<string> listToPrint = parameter as List<string>;
            if (listToPrint != null && listToPrint.Count > 0)
            {
                WangReserveOrderRecord record;
                foreach (var item in listToPrint)
                {
                    record= WangReserveService.Instance.GetOrderRecord(WangReserveService.Instance.WangReserveConfig.AliPID, WangReserveService.Instance.WangReserveConfig.Store.Shop_id, item);
                    if (record != null)
                    {
                        WangReserveService.Instance.PrintVoucher(record);
                        Thread.Sleep(2000);
                    }
                }
            }
        }

        /// <summary>
        /// Search always starts from page 1 with the box's current text.
        /// </summary>
        private void btnOrderSearch_Click(object sender, EventArgs e)
        {
            LoadOrderList(txtOrderSearchContent.Text, 1, 17);
        }
        /// <summary>
        /// Refresh clears the search filter and goes back to page 1.
        /// </summary>
        private void lblUpdateOrder_Click(object sender, EventArgs e)
        {
            LoadOrderList("", 1, 17);
        }

        /// <summary>
        /// 线程执行订单加载
        /// </summary>
        /// <param name="outTradeNo">小票号码</param>
        private void LoadOrderList(string outTradeNo = "", int pageNum = 1, int pageMaxCount = 17)
        {
            // Any pending single-row status refresh is aborted first, because the grid is about to
            // be rebuilt. The refresh result finds its row by order number, so it only matters
            // while the old rows are still shown.
            if (threadRefreshOrder != null)
            {
                threadRefreshOrder.Abort();
                threadRefreshOrder = null;
            }
            // The manual load paths tell the user to configure AliPID and a shop when either is
            // missing.
            if (!string.IsNullOrEmpty(WangReserveService.Instance.WangReserveConfig.AliPID) && WangReserveService.Instance.WangReserveConfig.Store != null)
            {
                // While the thread runs, only the loading label is visible. Whichever callback
                // arrives restores the grid or the error text.
                lblOrderNoRecord.Visible = false;
                lblOrderLoadRecordInfo.Visible = false;
                dgvOrderRecords.Visible = false;
                lblOrderLoading.Visible = true;

                // Only the newest request keeps a running thread, so paging quickly through
                // several pages leaves the last one requested to complete.
                if (threadLoadOrder != null)
                {
                    threadLoadOrder.Abort();
                    threadLoadOrder = null;
                }
                //订单加载线程开启
                object[] parameters = new object[3];
                // ParameterizedThreadStart passes a single object, so search text, page and page
                // size travel in an object array. DoLoadOrderList reads them back by the same
                // indices 0, 1 and 2.
                string billNo = outTradeNo;
                parameters[0] = billNo;
                parameters[1] = pageNum;
                parameters[2] = pageMaxCount;
                // The field is cleared again in Instance_OnOrderRecordLoadCompeleted once the
                // service reports back.
                threadLoadOrder = new Thread(new ParameterizedThreadStart(DoLoadOrderList));
                threadLoadOrder.IsBackground = true;
                threadLoadOrder.Start(parameters);
            }
            else
            {
                LFMessageBox.Show("暂无pid或商店设置，请先设置");
            }
            
        }

        /// <summary>
        /// Runs on the worker thread and returns nothing. The service delivers the outcome through
        /// OnOrderRecordLoadCompeleted, which is handled by Instance_OnOrderRecordLoadCompeleted.
        /// </summary>
        private void DoLoadOrderList(object parameter)
        {
            object[] paramss = parameter as object[];
            //获取参数
            string oT = paramss[0].ToString();
            // No update-time filter is ever passed, so only the search text and paging narrow the
            // query.
            string updatetime = string.Empty;
            int pN = (int)paramss[1];
            int ppC = (int)paramss[2];

            //加载小票列表
            if (!string.IsNullOrEmpty(WangReserveService.Instance.WangReserveConfig.AliPID) && WangReserveService.Instance.WangReserveConfig.Store != null)
            {
                WangReserveService.Instance.LoadOrderRecords(WangReserveService.Instance.WangReserveConfig.AliPID, WangReserveService.Instance.WangReserveConfig.Store.Shop_id, oT, updatetime, pN, ppC);
            }
        }

        /// <summary>
        /// Called for every order load outcome, and may run off the UI thread. Grid and pager
        /// changes happen inside the marshaled actions, while hasLoadOrder and lastNewOrderId are
        /// set directly on the calling thread.
        /// </summary>
        private void Instance_OnOrderRecordLoadCompeleted(object sender, WangReserveOrderRecordArg e)
        {
            Action act = null;
            Action actFalied = null;
            if (e.Result)
            {
                if (!hasLoadOrder)
                {
                    // The baseline for the monitor is the first record of the first page that
                    // loads successfully. After that, only the monitor moves it; later loads do
                    // not touch it.
                    if (e.ListOrderRecord != null && e.ListOrderRecord.Count > 0)
                    {
                        lastNewOrderId = e.ListOrderRecord[0].Out_trade_no;
                    }
                    // Setting this flag is what lets DoMonitorOrder start polling.
                    // Instance_OnConfigChanged clears it again.
                    hasLoadOrder = true;
                }
                if (act == null)
                {
                    // The page state is written on the UI thread before the pager is rebuilt,
                    // because both pager methods read currentPage and totalPage.
                    act = new Action(() =>
                    {
                        //共_条记录
                        currentPage = e.CurrentPageNum;
                        totalPage = e.TotalPageNum;
                        if (e.ListOrderRecord != null)
                        {
                            // Shows the service's total item count across all pages, not just the
                            // rows on this page. With a null list the count shows 0.
                            lblOrderCount.Text = e.Total_items.ToString();
                        }
                        else
                        {
                            lblOrderCount.Text = "0";
                        }
                        //展示小票列表
                        BindOrderRecord(e.ListOrderRecord);
                        //设置页号和翻页和页数
                        SetFormLblNumCtrText();
                        SetlblPageNumStatus();
                    });
                }
                // Blocks until the UI thread has applied the page. The load thread field is
                // cleared only after that.
                InvokeAction(act);
            }
            else
            {
                if (actFalied == null)
                {
                    // On failure the grid and the no-records label are hidden, and the service's
                    // Info text takes the center of the panel.
                    actFalied = new Action(() =>
                    {
                        lblOrderLoading.Visible = false;
                        lblOrderNoRecord.Visible = false;
                        dgvOrderRecords.Rows.Clear();
                        dgvOrderRecords.Visible = false;
                        lblOrderLoadRecordInfo.Text = e.Info;
                        lblOrderLoadRecordInfo.Visible = true;
                        lblOrderCount.Text = "0";
                        //设置页号和翻页和页数
                        SetFormLblNumCtrText();
                        SetlblPageNumStatus();
                    });
                }
                InvokeAction(actFalied);
            }
            // Clearing the field after the callback means a later load or form close has nothing
            // stale to abort.
            threadLoadOrder = null;
        }

        /// <summary>
        /// 绑定订单记录
        /// </summary>
        /// <param name="listRecords"></param>
        private void BindOrderRecord(List<WangReserveOrderRecord> listRecords)
        {
            //清空历史数据；加载成功数据
            lblOrderNoRecord.Visible = false;
            // Resets every overlay label before binding. The grid becomes visible even for an
            // empty result, with 暂无记录 shown over it.
            lblOrderLoading.Visible = false;
            lblOrderLoadRecordInfo.Text = string.Empty;
            lblOrderLoadRecordInfo.Visible = false;
            // Rows are rebuilt from scratch on every bind, so each page replaces the previous one
            // completely.
            dgvOrderRecords.Rows.Clear();
            dgvOrderRecords.Visible = true;

            if (listRecords != null && listRecords.Count > 0)
            {
                lblOrderNoRecord.Visible = false;

                DataGridViewRow newRow;
                DataGridViewTextBoxCell cell;
                int rowIndex = 0;
                foreach (var item in listRecords)
                {

                    newRow = new DataGridViewRow();
                    // The row's Tag holds the whole record. View, status refresh and status update
                    // all read or replace it there, not in the cell texts.
                    newRow.Tag = item;

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    cell.Value = item.Out_trade_no;
                    newRow.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    cell.Value = item.Contact.ToString();
                    newRow.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    cell.Value = item.Tel;
                    newRow.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    cell.Value = item.Reserve_time.ToString();
                    newRow.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Gmt_create is parsed as Unix seconds held in a decimal string. Int32.Parse
                    // throws on anything else, which would stop binding partway through the list.
                    cell.Value = Common.UnixTimeUtil.UnixTimeToDateTime(Int32.Parse(item.Gmt_create));
                    newRow.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Status codes are shown as text through GetOrderStatusString. Unknown codes
                    // leave the cell blank.
                    cell.Value = GetOrderStatusString(item.Order_status);
                    newRow.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    // These two fixed texts are the action links that dgvOrderRecords_CellClick
                    // matches to choose what to do.
                    cell.Value = "查看";
                    newRow.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Value = "更新状态";
                    newRow.Cells.Add(cell);

                    dgvOrderRecords.Rows.Add(newRow);

                    // Rows 1, 3, 5 … get a light grey per cell. Example: a four-row page gives
                    // rows 0 and 2 white and rows 1 and 3 grey.
                    if (rowIndex % 2 != 0)
                    {
                        foreach (DataGridViewCell item2 in newRow.Cells)
                        {
                            item2.Style.BackColor = Color.FromArgb(249, 249, 249);
                        }
                    }
                    rowIndex++;
                }
            }
            else
            {
                lblOrderNoRecord.Visible = true;
            }
        }

        /// <summary>
        /// Maps the order status codes to display text, for example "651" to 已使用. Any other code,
        /// including null, returns an empty string. It is internal and static, so other classes in
        /// the plugin can reuse the same mapping.
        /// </summary>
        internal static string GetOrderStatusString(string order_status)
        {
            string status = string.Empty;
            if (order_status == "600")
            {
                status = "待使用";
            }
            else if (order_status == "601")
            {
                status = "待支付";
            }
            else if (order_status == "607")
            {
                status = "退款中";
            }
            else if (order_status == "651")
            {
                status = "已使用";
            }
            else if (order_status == "671")
            {
                status = "已过期";
            }
            else if (order_status == "672")
            {
                status = "已退款";
            }
            else if(order_status == "673")
            {
                status = "已取消";
            }
            return status;
        }

        /// <summary>
        /// Compares in upper case so "trade_success" and "TRADE_SUCCESS" map alike. Unknown values
        /// give an empty string, and a null argument throws at ToUpper.
        /// </summary>
        private string GetTradeStatusString(string trade_status)
        {
            string status = string.Empty;
            if (trade_status.ToUpper() == "WAIT_BUYER_PAY")
            {
                status = "等待付款";
            }
            else if (trade_status.ToUpper() == "TRADE_CLOSED")
            {
                status = "交易关闭";
            }
            else if (trade_status.ToUpper() == "TRADE_SUCCESS")
            {
                status = "交易成功";
            }
            else if (trade_status.ToUpper() == "TRADE_FINISHED")
            {
                status = "交易结束";
            }
            return status;
        }

        /// <summary>
        /// 查看或更新订单
        /// </summary>
        private void dgvOrderRecords_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The action is chosen by the clicked cell's text, so only the 查看 and 更新状态 cells
            // trigger anything. The row is read from CurrentRow, which the click has already
            // moved.
            string cellText = dgvOrderRecords.CurrentCell.Value.ToString();
            int curRowIndex = dgvOrderRecords.CurrentRow.Index;
            var cellValue= dgvOrderRecords.CurrentRow.Cells[0].Value.ToString();
            if (cellText.ToString().Trim().Equals("查看"))
            {
                //查看
                WangReserveOrderRecord record= dgvOrderRecords.CurrentRow.Tag as WangReserveOrderRecord;
                // The detail window gets the record from the row Tag, so it shows the data as of
                // the last bind or refresh. It opens non-modal, owned by this form, and on top.
                WangOrderRecordDetailFrm orderDetailFrm = new WangOrderRecordDetailFrm(appContext,record);
                orderDetailFrm.Show(this);
                orderDetailFrm.BringToFront();
                orderDetailFrm.TopMost = true;
            }
            else if (cellText.ToString().Trim().Equals("更新状态"))
            {
                // Only one status refresh runs at a time. Clicking 更新状态 on another row aborts the
                // pending one.
                if (threadRefreshOrder != null)
                {
                    threadRefreshOrder.Abort();
                    threadRefreshOrder = null;
                }
                //获取交易状态
                WangReserveOrderRecord record = dgvOrderRecords.CurrentRow.Tag as WangReserveOrderRecord;
                threadRefreshOrder = new Thread(new ParameterizedThreadStart(RefreshOrder));
                threadRefreshOrder.IsBackground = true;
                threadRefreshOrder.Start(record);
            }
        }
        /// <summary>
        /// Worker-thread body for a single-order refresh. The result comes back through
        /// OnOrderRefreshCompeleted, and nothing happens when the account settings have been
        /// cleared in the meantime.
        /// </summary>
        private void RefreshOrder(object parameter)
        {
            WangReserveOrderRecord record=parameter as WangReserveOrderRecord;
            if (!string.IsNullOrEmpty(WangReserveService.Instance.WangReserveConfig.AliPID) && WangReserveService.Instance.WangReserveConfig.Store != null)
            {
                WangReserveService.Instance.RefreshOrder(WangReserveService.Instance.WangReserveConfig.AliPID, WangReserveService.Instance.WangReserveConfig.Store.Shop_id, record.Out_trade_no);
            }
        }
        /// <summary>
        /// Only the first record of a successful result is used. It replaces the Tag and cells 0–5
        /// of the row with the same order number, stopping at the first match. The action cells 6
        /// and 7 are left alone.
        /// </summary>
        private void Instance_OnOrderRefreshCompeleted(object sender, WangReserveOrderRecordArg e)
        {
            Action act = null;
            if (e.Result&& e.ListOrderRecord!=null&&e.ListOrderRecord.Count>0)
            {
                if (act == null)
                {
                    act = new Action(() =>
                    {
                        WangReserveOrderRecord record;
                        foreach (DataGridViewRow item in dgvOrderRecords.Rows)
                        {
                            if (item.Tag != null && item.Tag is WangReserveOrderRecord)
                            {
                                record = item.Tag as WangReserveOrderRecord;
                                if (record.Out_trade_no == e.ListOrderRecord[0].Out_trade_no)
                                {
                                    item.Tag = e.ListOrderRecord[0];
                                    item.Cells[0].Value = e.ListOrderRecord[0].Out_trade_no;
                                    item.Cells[1].Value = e.ListOrderRecord[0].Contact.ToString();
                                    item.Cells[2].Value = e.ListOrderRecord[0].Tel;
                                    item.Cells[3].Value = e.ListOrderRecord[0].Reserve_time.ToString();
                                    // Same Unix-seconds conversion as in BindOrderRecord, so the
                                    // refreshed row formats its time the same way.
                                    item.Cells[4].Value = Common.UnixTimeUtil.UnixTimeToDateTime(Int32.Parse(e.ListOrderRecord[0].Gmt_create));
                                    item.Cells[5].Value = GetOrderStatusString(e.ListOrderRecord[0].Order_status);
                                    break;
                                }
                            }
                        }
                    });
                }
                InvokeAction(act);
            }
            // Cleared on every outcome, including failure, so the next 更新状态 click starts a fresh
            // thread.
            threadRefreshOrder = null;
        }

        /// <summary>
        /// Changes both the row's record object and its status cell, and leaves the other columns
        /// as they are. Because it touches the grid without InvokeAction, it relies on this event
        /// being raised on the UI thread.
        /// </summary>
        private void Instance_OnOrderRecordUpdateCompeleted(object sender, WangOrderRecordUpdateArg e)
        {
            if (e.Result)
            {
                WangReserveOrderRecord record;
                foreach (DataGridViewRow item in dgvOrderRecords.Rows)
                {
                    if (item.Tag != null && item.Tag is WangReserveOrderRecord)
                    {
                        record = item.Tag as WangReserveOrderRecord;
                        if (record.Out_trade_no == e.Out_trade_no)
                        {
                            record.Order_status=e.Order_status;
                            item.Cells[5].Value = GetOrderStatusString(e.Order_status);
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region 订单--分页
        /// <summary>
        /// A number label loads the page written in its text, keeping the current search text.
        /// Clicking the highlighted current page does nothing.
        /// </summary>
        private void lblNumClick(object sender, EventArgs e)
        {
            Label numCtr = sender as Label;

            if (numCtr != null)
            {
                // "..." is a gap marker and a blank label no page. Clicking the page already shown
                // does not reload it.
                if (numCtr.Text != "..." && !string.IsNullOrWhiteSpace(numCtr.Text))
                {
                    if (currentPage.ToString().Equals(numCtr.Text)==false)
                    {
                        // Blank labels and "..." were already filtered out, so the text left is
                        // one of the page numbers written by SetLblNumValue.
                        int pageIndex = int.Parse(numCtr.Text);
                        LoadOrderList(txtOrderSearchContent.Text, pageIndex, 17);
                    }
                }
            }
        }
        /// <summary>
        /// The upper bound stops paging past the last page. With totalPage 0, the condition fails
        /// for every currentPage.
        /// </summary>
        private void lblNext_Click(object sender, EventArgs e)
        {
            if (currentPage+1 >= 1 && currentPage+1 <= totalPage)
            {
                LoadOrderList(txtOrderSearchContent.Text, currentPage + 1, 17);
            }
        }

        /// <summary>
        /// The lower bound stops going back before page 1.
        /// </summary>
        private void lblPre_Click(object sender, EventArgs e)
        {
            if (currentPage - 1 >= 1)
            {
                LoadOrderList(txtOrderSearchContent.Text, currentPage - 1, 17);
            }
        }

        /// <summary>
        /// Requests the last page without checking it against currentPage, so clicking while
        /// already there reloads that page.
        /// </summary>
        private void lblLast_Click(object sender, EventArgs e)
        {
            LoadOrderList(txtOrderSearchContent.Text, totalPage, 17);
        }

        private void lblFirst_Click(object sender, EventArgs e)
        {
            LoadOrderList(txtOrderSearchContent.Text, 1, 17);
        }
        /// <summary>
        /// Enables or disables the four navigation labels together. Every argument defaults to
        /// false.
        /// </summary>
        private void SetFormCtrEnabled(bool firstStatus = false, bool preSatus = false, bool nextSatus = false, bool lastStatus = false)
        {
            lblFirst.Enabled = firstStatus;
            lblPre.Enabled = preSatus;
            lblNext.Enabled = nextSatus;
            lblLast.Enabled = lastStatus;
        }

        /// <summary>
        /// 设置页数-
        /// </summary>
        private void SetFormLblNumCtrText()
        {
            // Rebuilds the pager texts for three cases. On page 1 the window is reset. On the last
            // page it is slid so the last page sits in slot 5. On any other page, only navigation
            // is enabled and the texts from the previous call stay in place.
            flowContainerNumber.Enabled = true;
            if (currentPage == 1)
            {
                SetFormCtrEnabled(false, false, true, true);
                // With no pages, the whole strip is disabled and shows the default 1–5, and
                // lblNum1 is left uncolored by SetlblPageNumStatus.
                if (totalPage == 0)
                {
                    flowContainerNumber.Enabled = false;
                    SetLblNumValue("1", "2", "3", "4", "5");
                    SetFormCtrEnabled(false, false, false, false);
                }
                else if (totalPage == 1)
                {
                    SetLblNumValue("1", string.Empty, string.Empty, string.Empty, string.Empty);
                    SetFormCtrEnabled(false, false, false, false);
                }
                else if (totalPage == 2)
                {
                    SetLblNumValue("1", "2", string.Empty, string.Empty, string.Empty);
                }
                else if (totalPage == 3)
                {
                    SetLblNumValue("1", "2", "3", string.Empty, string.Empty);
                }
                else if (totalPage == 4)
                {
                    SetLblNumValue("1", "2", "3", "4", string.Empty);
                }
                else if (totalPage == 5)
                {
                    SetLblNumValue("1", "2", "3", "4", "5");
                }
                else
                {
                    // More than five pages shows the two first and two last numbers. Example:
                    // totalPage 8 gives 1, 2, ..., 7, 8.
                    SetLblNumValue("1", "2", "...",(totalPage-1).ToString() ,totalPage.ToString());
                }
            }
            else if (currentPage == totalPage)
            {
                SetFormCtrEnabled(true, true, false, false);

                // With five or fewer pages the last page already has a label, so the texts set on
                // page 1 stay. Example: with totalPage 8 on page 8 the labels become 4, 5, 6, 7,
                // 8.
                if (totalPage > 5)
                {
                    var num1 = (currentPage - 4).ToString();
                    var num2 = (currentPage - 3).ToString();
                    var num3 = (currentPage - 2).ToString();
                    var num4 = (currentPage - 1).ToString();
                    var num5 = currentPage.ToString();
                    SetLblNumValue(num1, num2, num3, num4, num5);
                }
            }
            else
            {
                // Middle pages only enable navigation. Example: clicking 7 from 1, 2, ..., 7, 8
                // keeps those texts and highlights 7. A page missing from the window gets no
                // highlight.
                SetFormCtrEnabled(true, true, true, true);
            }

        }
        /// <summary>
        /// 设置当前页颜色
        /// </summary>
        private void SetlblPageNumStatus()
        {
            // TryParse leaves 0 for blank labels and for "...". Highlighting then depends only on
            // which label's number equals currentPage.
            int num1 = 0, num2 = 0, num3 = 0, num4 = 0, num5 = 0;
            int.TryParse(lblNum1.Text.Trim(), out num1);
            int.TryParse(lblNum2.Text.Trim(), out num2);
            int.TryParse(lblNum3.Text.Trim(), out num3);
            int.TryParse(lblNum4.Text.Trim(), out num4);
            int.TryParse(lblNum5.Text.Trim(), out num5);

            Color colorHight = SystemColors.ActiveCaptionText;
            Color colorNormal = SystemColors.Control;
            Color colorSelected = ColorService.Instance.NormalColor;
            // The first match wins. When no label holds currentPage, the previous colors stay
            // unchanged.
            if (currentPage == num1)
            {
                // When there are no pages, label 1 matches page 1 but keeps the normal background,
                // so nothing looks selected.
                lblNum1.BackColor = totalPage == 0 ? colorNormal : colorSelected; ;
                lblNum1.ForeColor = colorNormal;
                lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = colorHight;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = colorNormal;
            }
            else if (currentPage == num2)
            {
                lblNum2.BackColor = colorSelected;
                lblNum2.ForeColor = colorNormal;
                lblNum1.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = colorHight;
                lblNum1.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = colorNormal;
            }
            else if (currentPage == num3)
            {
                lblNum3.BackColor = colorSelected;
                lblNum3.ForeColor = colorNormal;
                lblNum1.ForeColor = lblNum2.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = colorHight;
                lblNum2.BackColor = lblNum1.BackColor = lblNum4.BackColor = lblNum5.BackColor = colorNormal;
            }
            else if (currentPage == num4)
            {
                lblNum4.BackColor = colorSelected;
                lblNum4.ForeColor = colorNormal;
                lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum5.ForeColor = colorHight;
                lblNum2.BackColor = lblNum3.BackColor = lblNum1.BackColor = lblNum5.BackColor = colorNormal;
            }
            else if (currentPage == num5)
            {
                lblNum5.BackColor = colorSelected;
                lblNum5.ForeColor = colorNormal;
                lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = colorHight;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum1.BackColor = colorNormal;
            }
        }
        /// <summary>
        /// 设置按钮的值
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <param name="num3"></param>
        /// <param name="num4"></param>
        /// <param name="num5"></param>
        private void SetLblNumValue(string num1="1", string num2="2", string num3="3", string num4="4", string num5="5")
        {
            // Writes all five texts in order. The parsing and click handlers read these same texts
            // back.
            lblNum1.Text = num1;
            lblNum2.Text = num2;
            lblNum3.Text = num3;
            lblNum4.Text = num4;
            lblNum5.Text = num5;
        }
        #endregion

        #region 套餐
        /// <summary>
        /// Same layout rules as the order grid: hidden headers, widths from the designer strip
        /// pnlPackageRecordTitle, and a fixed column order. The refresh handler writes Cells[4] and
        /// the menu checks the 状态 column name. Unlike the order grid, scroll bars are turned off.
        /// </summary>
        private void InitPackageRecordListView()
        {
            dgvPackageRecords.ColumnHeadersVisible = false;
            dgvPackageRecords.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvPackageRecords.AllowUserToAddRows = false;
            dgvPackageRecords.AllowUserToDeleteRows = false;
            dgvPackageRecords.AllowUserToResizeColumns = false;
            dgvPackageRecords.AllowUserToResizeRows = false;
            dgvPackageRecords.MultiSelect = false;
            this.dgvPackageRecords.BackgroundColor = System.Drawing.Color.White;
            this.dgvPackageRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvPackageRecords.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvPackageRecords.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvPackageRecords.EnableHeadersVisualStyles = false;
            dgvPackageRecords.GridColor = System.Drawing.Color.White;
            dgvPackageRecords.ReadOnly = true;
            dgvPackageRecords.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvPackageRecords.RowHeadersVisible = false;
            dgvPackageRecords.ScrollBars = ScrollBars.None;
            dgvPackageRecords.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvPackageRecords.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            dgvPackageRecords.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(229, 235, 238);
            dgvPackageRecords.DefaultCellStyle.SelectionBackColor = Color.FromArgb(199, 199, 199);
            dgvPackageRecords.DefaultCellStyle.SelectionForeColor = dgvPackageRecords.DefaultCellStyle.ForeColor;
            dgvPackageRecords.RowTemplate.Height = 25;

            List<DataGridViewTextBoxColumn> listColumns = new List<DataGridViewTextBoxColumn>();

            DataGridViewTextBoxColumn dgvTextBoxColumn;

            dgvTextBoxColumn = new DataGridViewTextBoxColumn();
            dgvTextBoxColumn.Name = "套餐id";
            dgvTextBoxColumn.ReadOnly = true;
            dgvTextBoxColumn.Visible = true;
            dgvTextBoxColumn.Width = lblPackageId.Width;
            listColumns.Add(dgvTextBoxColumn);

            dgvTextBoxColumn = new DataGridViewTextBoxColumn();
            dgvTextBoxColumn.Name = "名称";
            dgvTextBoxColumn.ReadOnly = true;
            dgvTextBoxColumn.Visible = true;
            dgvTextBoxColumn.Width = lblPackageName.Width;
            listColumns.Add(dgvTextBoxColumn);

            dgvTextBoxColumn = new DataGridViewTextBoxColumn();
            dgvTextBoxColumn.Name = "原价";
            dgvTextBoxColumn.ReadOnly = true;
            dgvTextBoxColumn.Visible = true;
            dgvTextBoxColumn.Width = lblPackageOriginalPrice.Width;
            listColumns.Add(dgvTextBoxColumn);

            dgvTextBoxColumn = new DataGridViewTextBoxColumn();
            dgvTextBoxColumn.Name = "现价";
            dgvTextBoxColumn.ReadOnly = true;
            dgvTextBoxColumn.Visible = true;
            dgvTextBoxColumn.Width = lblPackagePrice.Width;
            listColumns.Add(dgvTextBoxColumn);

            dgvTextBoxColumn = new DataGridViewTextBoxColumn();
            dgvTextBoxColumn.Name = "状态";
            dgvTextBoxColumn.ReadOnly = true;
            dgvTextBoxColumn.Visible = true;
            dgvTextBoxColumn.Width = lblPackageStatus.Width;
            // The status column is link-colored because clicking it opens the shelf menu.
            dgvTextBoxColumn.DefaultCellStyle.ForeColor = Color.FromArgb(0, 103, 177);
            listColumns.Add(dgvTextBoxColumn);
            
            dgvPackageRecords.Columns.AddRange(listColumns.ToArray());
        }

        /// <summary>
        /// Same rule as the order grid, but only the last column, 状态, keeps its link color while
        /// the row is selected.
        /// </summary>
        private void dgvPackageRecords_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvPackageRecords.CurrentRow != null)
            {
                var cellValue = dgvPackageRecords.CurrentRow.Cells[0].Value;
                if (cellValue != null && !string.IsNullOrEmpty(cellValue.ToString()))
                {
                    var curRowIndex = dgvPackageRecords.CurrentRow.Index;
                    DataGridViewCell cellRefresh = dgvPackageRecords.Rows[curRowIndex].Cells[dgvPackageRecords.ColumnCount - 1];
                    cellRefresh.Style.SelectionForeColor = Color.FromArgb(0, 103, 177);
                }
                else
                {
                    dgvPackageRecords.ClearSelection();
                }
            }
        }

        /// <summary>
        /// Reloads package page 1. The package list has no search text.
        /// </summary>
        private void lblUpdatePackage_Click(object sender, EventArgs e)
        {
            LoadPackageList(1, 17);
        }

        /// <summary>
        /// 线程执行套餐加载
        /// </summary>
        private void LoadPackageList(int pageNum = 1, int pageMaxCount = 17)
        {
            // Uses the same AliPID and shop precondition and the same loading-overlay sequence as
            // LoadOrderList. A pending shelf update is left running.
            if (!string.IsNullOrEmpty(WangReserveService.Instance.WangReserveConfig.AliPID) && WangReserveService.Instance.WangReserveConfig.Store != null)
            {
                lblPackageNoRecord.Visible = false;
                lblPackageLoadRecordInfo.Visible = false;
                lblPackageLoading.Visible = true;
                dgvPackageRecords.Visible = false;

                // Aborts the previous package load so only the most recent page request is still
                // running.
                if (threadLoadPackage != null)
                {
                    threadLoadPackage.Abort();
                    threadLoadPackage = null;
                }
                //套餐加载线程开启
                object[] parameters = new object[2];
                // Page number and size travel as an object array. DoLoadPackageList reads them
                // back at indices 0 and 1.
                parameters[0] = pageNum;
                parameters[1] = pageMaxCount;
                threadLoadPackage = new Thread(new ParameterizedThreadStart(DoLoadPackageList));
                threadLoadPackage.IsBackground = true;
                threadLoadPackage.Start(parameters);
            }
            else
            {
                LFMessageBox.Show("暂无pid或商店设置，请先设置");
            }
        }
        /// <summary>
        /// Worker-thread body. The outcome arrives through OnPackageRecordLoadCompeleted, not as a
        /// return value.
        /// </summary>
        private void DoLoadPackageList(object parameter)
        {
            object[] paramss = parameter as object[];
            //获取参数
            int pN = (int)paramss[0];
            int ppC = (int)paramss[1];

            //加载套餐列表
            if (!string.IsNullOrEmpty(WangReserveService.Instance.WangReserveConfig.AliPID) && WangReserveService.Instance.WangReserveConfig.Store != null)
            {
                WangReserveService.Instance.LoadPackageList(WangReserveService.Instance.WangReserveConfig.AliPID,
                    WangReserveService.Instance.WangReserveConfig.Store.Shop_id,pN, ppC);
            }
        }

        /// <summary>
        /// Mirrors the order load callback, with no monitor seeding. The package page fields are
        /// written inside the marshaled action, before the pager is rebuilt.
        /// </summary>
        private void Instance_OnPackageRecordLoadCompeleted(object sender, WangReservePackageListArg e)
        {
            Action act = null;
            Action actFalied = null;
            if (e.Result)
            {
                if (act == null)
                {
                    act = new Action(() =>
                    {
                        //共_条记录
                        currentPackagePage = e.CurrentPageNum;
                        totalPackagePage = e.TotalPageNum;
                        if (e.ListPackage != null)
                        {
                            // Shows the service's total across all pages. When the list is null
                            // the count is 0.
                            lblPackageCount.Text = e.Total_items.ToString();
                        }
                        else
                        {
                            lblPackageCount.Text = "0";
                        }
                        //展示套餐列表
                        BindPackageRecord(e.ListPackage);
                        //设置页号和翻页和页数
                        SetFormLblNumCtrTextPackage();
                        SetlblPageNumStatusPackage();
                    });
                }
                InvokeAction(act);
            }
            else
            {
                if (actFalied == null)
                {
                    actFalied = new Action(() =>
                    {
                        lblPackageNoRecord.Visible = false;
                        lblPackageLoading.Visible = false;
                        lblPackageLoadRecordInfo.Text = e.Info;
                        lblPackageLoadRecordInfo.Visible = true;
                        dgvPackageRecords.Rows.Clear();
                        dgvPackageRecords.Visible = false;
                        lblPackageCount.Text = "0";
                        //设置页号和翻页和页数
                        SetFormLblNumCtrTextPackage();
                        SetlblPageNumStatusPackage();
                    });
                }
                InvokeAction(actFalied);
            }
            // Cleared after every outcome so a later load or close has nothing stale to abort.
            threadLoadPackage = null;
        }
        /// <summary>
        /// 绑定套餐列表
        /// </summary>
        /// <param name="listRecords"></param>
        private void BindPackageRecord(List<WangReservePackage> listRecords)
        {
            //清空历史数据；加载成功数据
            lblPackageNoRecord.Visible = false;
            // Resets the overlays and shows the grid. The no-records label is shown again below
            // when the list is empty.
            lblPackageLoading.Visible = false;
            lblPackageLoadRecordInfo.Text = string.Empty;
            lblPackageLoadRecordInfo.Visible = false;
            dgvPackageRecords.Rows.Clear();
            dgvPackageRecords.Visible = true;

            if (listRecords != null && listRecords.Count > 0)
            {
                lblPackageNoRecord.Visible = false;

                DataGridViewRow newRow;
                DataGridViewTextBoxCell cell;
                int rowIndex = 0;
                foreach (var item in listRecords)
                {

                    newRow = new DataGridViewRow();
                    // The Tag holds the package object. The shelf menu reads Product_id and
                    // Product_status from it, and the update callback changes it in place.
                    newRow.Tag = item;
                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    cell.Value = item.Product_id;
                    newRow.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    cell.Value = item.Subject.ToString();
                    newRow.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    cell.Value = item.Original_price.ToString();
                    newRow.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    cell.Value = item.Price;
                    newRow.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Style = new DataGridViewCellStyle();
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Status 0 shows as 下架, and every other value shows as 上架. The menu handlers
                    // use the same 0 / 1 split.
                    cell.Value = item.Product_status==0?"下架":"上架";
                    newRow.Cells.Add(cell);

                    dgvPackageRecords.Rows.Add(newRow);

                    // Odd rows get the light grey cell background, as in BindOrderRecord.
                    if (rowIndex % 2 != 0)
                    {
                        foreach (DataGridViewCell item2 in newRow.Cells)
                        {
                            item2.Style.BackColor = Color.FromArgb(249, 249, 249);
                        }
                    }
                    rowIndex++;
                }
            }
            else
            {
                lblPackageNoRecord.Visible = true;
            }
        }

        /// <summary>
        /// Sends status 0 only when the selected package is not already 0, so repeating the action
        /// on a package that is already down makes no service call.
        /// </summary>
        private void menuItemPackageSetDown_Click(object sender, EventArgs e)
        {
            //设置下架
            if (dgvPackageRecords.SelectedRows!=null&&dgvPackageRecords.SelectedRows.Count>0)
            {
                var selectedRow = dgvPackageRecords.SelectedRows[0];
                var package = selectedRow.Tag as WangReservePackage;
                if(package!=null&&package.Product_status!=0)
                {
                    UpdatePackage(package.Product_id, 0);
                }
            }
        }

        /// <summary>
        /// Sends status 1 for any package whose status is not 1, which includes values other than
        /// 0.
        /// </summary>
        private void menuItemPackageSetUp_Click(object sender, EventArgs e)
        {
            //设置上架
            if (dgvPackageRecords.SelectedRows != null && dgvPackageRecords.SelectedRows.Count > 0)
            {
                var selectedRow = dgvPackageRecords.SelectedRows[0];
                var package = selectedRow.Tag as WangReservePackage;
                if (package != null && package.Product_status != 1)
                {
                    UpdatePackage(package.Product_id, 1);
                }
            }
        }

        /// <summary>
        /// Only one shelf update runs at a time, and a new one aborts the pending request. The
        /// status is sent to the service as a string, for example 1 becomes "1".
        /// </summary>
        private void UpdatePackage(string productId,int status)
        {
            if(threadUpdatePackage!=null)
            {
                threadUpdatePackage.Abort();
                threadUpdatePackage = null;
            }
            //套餐状态设置线程
            object[] parameters = new object[2];
            parameters[0] = productId;
            parameters[1] = status.ToString();
            threadUpdatePackage = new Thread(new ParameterizedThreadStart(DoUpdatePackage));
            threadUpdatePackage.IsBackground = true;
            threadUpdatePackage.Start(parameters);
        }

        /// <summary>
        /// Worker-thread body for the shelf update. The service reports through
        /// OnPackageRecordUpdateCompeleted.
        /// </summary>
        private void DoUpdatePackage(object parameter)
        {
            object[] paramss = parameter as object[];
            //获取参数
            string productid = paramss[0].ToString();
            string productStatus = paramss[1].ToString(); 
            if (!string.IsNullOrEmpty(WangReserveService.Instance.WangReserveConfig.AliPID) && WangReserveService.Instance.WangReserveConfig.Store != null)
            {
                WangReserveService.Instance.UpdatePackageStatus(WangReserveService.Instance.WangReserveConfig.AliPID,
                    WangReserveService.Instance.WangReserveConfig.Store.Shop_id, productid, productStatus);
            }
        }

        /// <summary>
        /// On success, finds the row by Product_id and updates both the Tag's status and the 状态
        /// cell text. Other columns are left unchanged, and the search stops at the first match.
        /// </summary>
        private void Instance_OnPackageRecordUpdateCompeleted(object sender, WangReservePackageUpdateArg e)
        {
            Action act = null;
            if (e.Result&&e.Record!=null)
            {
                if (act == null)
                {
                    act = new Action(() =>
                    {
                        WangReservePackage record;
                        foreach (DataGridViewRow item in dgvPackageRecords.Rows)
                        {
                            
                            if (item.Tag != null && item.Tag is WangReservePackage)
                            {
                                record = item.Tag as WangReservePackage;
                                if (record.Product_id == e.Record.Product_id)
                                {
                                    record.Product_status = e.Record.Product_status;
                                    item.Cells[4].Value = record.Product_status == 0 ? "下架" : "上架";
                                    break;
                                }
                            }
                        }
                    });
                }
                InvokeAction(act);
            }
            // Cleared whatever the result, so the next menu action starts a new thread.
            threadUpdatePackage = null;
        }
        #endregion

        #region 套餐--分页
        /// <summary>
        /// Same rules as lblNumClick, applied to the package page fields and without search text.
        /// </summary>
        private void lblPackageNumClick(object sender, EventArgs e)
        {
            Label numCtr = sender as Label;

            if (numCtr != null)
            {
                if (numCtr.Text != "..." && !string.IsNullOrWhiteSpace(numCtr.Text))
                {
                    if (currentPackagePage.ToString().Equals(numCtr.Text) == false)
                    {
                        int pageIndex = int.Parse(numCtr.Text);
                        LoadPackageList(pageIndex, 17);
                    }
                }
            }
        }
        /// <summary>
        /// Bounded by totalPackagePage, so with zero pages Next does nothing.
        /// </summary>
        private void lblPackageNext_Click(object sender, EventArgs e)
        {
            if (currentPackagePage + 1 >= 1 && currentPackagePage + 1 <= totalPackagePage)
            {
                LoadPackageList(currentPackagePage + 1, 17);
            }
        }

        /// <summary>
        /// Back is blocked at page 1.
        /// </summary>
        private void lblPackagePre_Click(object sender, EventArgs e)
        {
            if (currentPackagePage - 1 >= 1)
            {
                LoadPackageList(currentPackagePage - 1, 17);
            }
        }

        /// <summary>
        /// Loads the last known page count as a page number, with no check against the current
        /// page.
        /// </summary>
        private void lblPackageLast_Click(object sender, EventArgs e)
        {
            LoadPackageList(totalPackagePage, 17);
        }

        private void lblPackageFirst_Click(object sender, EventArgs e)
        {
            LoadPackageList(1, 17);
        }
        /// <summary>
        /// Sets the four package navigation labels together. Every argument defaults to false.
        /// </summary>
        private void SetFormCtrEnabledPackage(bool firstStatus = false, bool preSatus = false, bool nextSatus = false, bool lastStatus = false)
        {
            lblPackageFirst.Enabled = firstStatus;
            lblPackagePre.Enabled = preSatus;
            lblPackageNext.Enabled = nextSatus;
            lblPackageLast.Enabled = lastStatus;
        }

        /// <summary>
        /// 设置页数-
        /// </summary>
        private void SetFormLblNumCtrTextPackage()
        {
            // Same three cases as SetFormLblNumCtrText. Example: with 12 pages, page 1 shows 1, 2,
            // ..., 11, 12 and page 12 shows 8–12. Middle pages keep the texts already set.
            flowLayoutPanel2.Enabled = true;
            if (currentPackagePage == 1)
            {
                SetFormCtrEnabledPackage(false, false, true, true);
                if (totalPackagePage == 0)
                {
                    flowLayoutPanel2.Enabled = false;
                    SetLblNumValuePackage("1", "2", "3", "4", "5");
                    SetFormCtrEnabledPackage(false, false, false, false);
                }
                else if (totalPackagePage == 1)
                {
                    SetLblNumValuePackage("1", string.Empty, string.Empty, string.Empty, string.Empty);
                    SetFormCtrEnabledPackage(false, false, false, false);
                }
                else if (totalPackagePage == 2)
                {
                    SetLblNumValuePackage("1", "2", string.Empty, string.Empty, string.Empty);
                }
                else if (totalPackagePage == 3)
                {
                    SetLblNumValuePackage("1", "2", "3", string.Empty, string.Empty);
                }
                else if (totalPackagePage == 4)
                {
                    SetLblNumValuePackage("1", "2", "3", "4", string.Empty);
                }
                else if (totalPackagePage == 5)
                {
                    SetLblNumValuePackage("1", "2", "3", "4", "5");
                }
                else
                {
                    // The gap marker "..." is filtered out by lblPackageNumClick, so clicking it
                    // does nothing.
                    SetLblNumValuePackage("1", "2", "...", (totalPackagePage - 1).ToString(), totalPackagePage.ToString());
                }
            }
            else if (currentPackagePage == totalPackagePage)
            {
                SetFormCtrEnabledPackage(true, true, false, false);

                if (totalPackagePage > 5)
                {
                    var num1 = (currentPackagePage - 4).ToString();
                    var num2 = (currentPackagePage - 3).ToString();
                    var num3 = (currentPackagePage - 2).ToString();
                    var num4 = (currentPackagePage - 1).ToString();
                    var num5 = currentPackagePage.ToString();
                    SetLblNumValuePackage(num1, num2, num3, num4, num5);
                }
            }
            else
            {
                SetFormCtrEnabledPackage(true, true, true, true);
            }

        }
        /// <summary>
        /// 设置当前页颜色
        /// </summary>
        private void SetlblPageNumStatusPackage()
        {
            // Blank labels and "..." parse to 0. The first label whose number equals
            // currentPackagePage is highlighted, and the others are reset.
            int num1 = 0, num2 = 0, num3 = 0, num4 = 0, num5 = 0;
            int.TryParse(lblPackageNum1.Text.Trim(), out num1);
            int.TryParse(lblPackageNum2.Text.Trim(), out num2);
            int.TryParse(lblPackageNum3.Text.Trim(), out num3);
            int.TryParse(lblPackageNum4.Text.Trim(), out num4);
            int.TryParse(lblPackageNum5.Text.Trim(), out num5);


            Color colorHight = SystemColors.ActiveCaptionText;
            Color colorNormal = SystemColors.Control;
            Color colorSelected = ColorService.Instance.NormalColor;
            if (currentPackagePage == num1)
            {
                // With no pages, label 1 is not shown as selected even though it matches page 1.
                lblPackageNum1.BackColor = totalPackagePage == 0 ? colorNormal : colorSelected; ;
                lblPackageNum1.ForeColor = colorNormal;
                lblPackageNum2.ForeColor = lblPackageNum3.ForeColor = lblPackageNum4.ForeColor = lblPackageNum5.ForeColor = colorHight;
                lblPackageNum2.BackColor = lblPackageNum3.BackColor = lblPackageNum4.BackColor = lblPackageNum5.BackColor = colorNormal;
            }
            else if (currentPackagePage == num2)
            {
                lblPackageNum2.BackColor = colorSelected;
                lblPackageNum2.ForeColor = colorNormal;
                lblPackageNum1.ForeColor = lblPackageNum3.ForeColor = lblPackageNum4.ForeColor = lblPackageNum5.ForeColor = colorHight;
                lblPackageNum1.BackColor = lblPackageNum3.BackColor = lblPackageNum4.BackColor = lblPackageNum5.BackColor = colorNormal;
            }
            else if (currentPackagePage == num3)
            {
                lblPackageNum3.BackColor = colorSelected;
                lblPackageNum3.ForeColor = colorNormal;
                lblPackageNum1.ForeColor = lblPackageNum2.ForeColor = lblPackageNum4.ForeColor = lblPackageNum5.ForeColor = colorHight;
                lblPackageNum2.BackColor = lblPackageNum1.BackColor = lblPackageNum4.BackColor = lblPackageNum5.BackColor = colorNormal;
            }
            else if (currentPackagePage == num4)
            {
                lblPackageNum4.BackColor = colorSelected;
                lblPackageNum4.ForeColor = colorNormal;
                lblPackageNum1.ForeColor = lblPackageNum2.ForeColor = lblPackageNum3.ForeColor = lblPackageNum5.ForeColor = colorHight;
                lblPackageNum2.BackColor = lblPackageNum3.BackColor = lblPackageNum1.BackColor = lblPackageNum5.BackColor = colorNormal;
            }
            else if (currentPackagePage == num5)
            {
                lblPackageNum5.BackColor = colorSelected;
                lblPackageNum5.ForeColor = colorNormal;
                lblPackageNum1.ForeColor = lblPackageNum2.ForeColor = lblPackageNum3.ForeColor = lblPackageNum4.ForeColor = colorHight;
                lblPackageNum2.BackColor = lblPackageNum3.BackColor = lblPackageNum4.BackColor = lblPackageNum1.BackColor = colorNormal;
            }
        }
        /// <summary>
        /// 设置按钮的值
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <param name="num3"></param>
        /// <param name="num4"></param>
        /// <param name="num5"></param>
        private void SetLblNumValuePackage(string num1 = "1", string num2 = "2", string num3 = "3", string num4 = "4", string num5 = "5")
        {
            // Writes the package pager texts that lblPackageNumClick and
            // SetlblPageNumStatusPackage parse.
            lblPackageNum1.Text = num1;
            lblPackageNum2.Text = num2;
            lblPackageNum3.Text = num3;
            lblPackageNum4.Text = num4;
            lblPackageNum5.Text = num5;
        }
        #endregion

        #region 初始化界面
        /// <summary>
        /// Reapplies the theme color to every control that uses it. The tab labels are colored by
        /// which panel is visible, so a theme change keeps the active tab marked.
        /// </summary>
        private void InitControlColor()
        {
            lblOrderLoadRecordInfo.ForeColor = ColorService.Instance.NormalColor;
            lblOrderLoading.ForeColor = ColorService.Instance.NormalColor;
            lblOrderNoRecord.ForeColor = ColorService.Instance.NormalColor;
            if (pnlOrderContainer.Visible)
            {
                lblOrderManager.ForeColor = ColorService.Instance.NormalColor;
                lblPackageManager.ForeColor = Color.FromArgb(175, 175, 175);
            }
            else
            {
                lblPackageManager.ForeColor = ColorService.Instance.NormalColor;
                lblOrderManager.ForeColor = Color.FromArgb(175, 175, 175);
            }
            // The header strips use the theme color too, so the grid headers follow the same theme
            // as the rest of the form.
            lblSetting.BackColor = ColorService.Instance.NormalColor;
            btnOrderSearch.BackColor = ColorService.Instance.NormalColor;
            pnlOrderRecordTitle.BackColor = ColorService.Instance.NormalColor;
            pnlPackageRecordTitle.BackColor = ColorService.Instance.NormalColor;
        }

        /// <summary>
        /// Runs on the theme change event and simply repaints the themed controls with the current
        /// NormalColor.
        /// </summary>
        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }

        #endregion

        /// <summary>
        /// Runs the action synchronously on the UI thread, so the worker thread waits until the
        /// controls have been updated. Invoke passes an exception thrown inside the action back to
        /// the caller. It is logged here so a failed update does not end the calling worker thread.
        /// </summary>
        private void InvokeAction(Action action)
        {
            if (this != null && !this.IsDisposed)
            {
                try
                {
                    base.Invoke(action);
                }
                catch (Exception ex)
                {
                    // Failures are logged with an empty message, leaving only the exception to
                    // describe what went wrong.
                    Common.LogUtil.ErrorLog(string.Empty, ex);
                }
            }
        }
        public void txtFocus()//用于页面显示初始化调用
        {
            // Focus only succeeds once the form is visible and the text box can take focus, so a
            // caller must invoke this after the form is shown.
            txtOrderSearchContent.Focus();
        }
    }
}
