/*
 * Lists settlement summaries for a chosen date range in a paged grid, with a record count and
 * paid-in total for the whole range. Loading sets the range to the last seven days and calls
 * ReqPageIndex(1). That method walks every page by calling itself through AccountHasNextPage,
 * summing amounts as it goes, and binds page 1 only once the walk has unwound. Later page turns go
 * through ReqSearchPageIndex, which fetches one page with the startTime and endTime left by the
 * last walk. The search button and the order-id box restart the walk from page 1.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Cash
{
    /// <summary>
    /// 结算记录
    /// </summary>
    public partial class AccountRecordFrm : Form
    {
        /// <summary>
        /// 结算记录Index
        /// </summary>
        int AccountPageIndex = 1;
        /// <summary>
        /// 结算历史数据源
        /// </summary>
        BindingSource _accountBindingSource = new BindingSource();

        /// <summary>
        /// Rows asked for per request; a reply with exactly this many rows means another page is
        /// fetched, so with 2 a range of 5 records comes back as pages of 2, 2 and 1.
        /// </summary>
        int pageSize = 2;
        /// <summary>
        /// Rows counted over the whole walk, added as each level of the recursion returns; a failed
        /// request adds a full pageSize instead of a row count.
        /// </summary>
        int totalSize = 0;
        /// <summary>
        /// Set at each level of the walk; once page 1 returns it holds page 1's answer.
        /// </summary>
        bool hasNextPage = false;
        /// <summary>
        /// Sum of total_pri_paymoney over the whole date range, walked from page 1.
        /// </summary>
        decimal totalMoney = 0.0m;
        /// <summary>
        /// Cleared with the other totals whenever a walk starts at page 1.
        /// </summary>
        decimal totalRefundMoney = 0.0m;
        /// <summary>
        /// Written by ReqPageIndex and SecrchResult and reused by ReqSearchPageIndex, so page turns
        /// keep the range of the last walk even if the pickers were changed since.
        /// </summary>
        string startTime;
        string endTime;

        /// <summary>
        /// 结算记录UI
        /// </summary>
        public AccountRecordFrm()
        {
            InitializeComponent();
        }
        private void AccountFrm_Load(object sender, EventArgs e)
        {
            // Set before InitEvent attaches cmb_status_SelectedIndexChanged.
            this.cmb_status.SelectedIndex = 0;
            InitControlColor();
            // InitDate's today-only range is overwritten by InitReqData at the end of this
            // sequence, so the form opens on the last seven days.
            InitDate();
            InitEvent();
            InitData();
            // The grid must be bound to _accountBindingSource before InitReqData's walk binds page
            // 1 into it.
            InitDataGridView();
            InitReqData();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            label1.Text = "";
            label3.Text = "";
            // Gives the pager the same page size the requests use.
            pager.PageSize = pageSize;
            pager.PageIndex = 1;
        }


        /// <summary>
        /// 获取总数、总金额
        /// </summary>
        private void InitReqData()
        {
            try
            {
                var currentTime = DateTime.Now;
                // Only the date part matters: ReqPageIndex stretches the range to 00:00:00 of the
                // begin day and 23:59:59 of the end day.
                _dtpBeginTime.Value = currentTime.AddDays(-7);
                _dtpEndTime.Value = currentTime;
                ReqPageIndex(1);
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// 获取总数、总金额
        /// 结算记录默认第一页
        /// </summary>
        private void ReqPageIndex(int index)
        {
            try
            {


                // The pickers' time of day is dropped; every level of the walk re-reads them.
                startTime = _dtpBeginTime.Value.ToString("yyyy-MM-dd 00:00:00");
                endTime = _dtpEndTime.Value.ToString("yyyy-MM-dd 23:59:59");

                // Page 1 starts new totals and a new walk; later pages add onto what earlier pages left.
                if (index == 1)
                {
                    // AccountPageIndex is the counter AccountHasNextPage advances, so it must
                    // restart with the walk.
                    AccountPageIndex = 1;
                    // 重置总金额/// 退款合计
                    totalMoney = 0.0m;
                    totalRefundMoney = 0.0m;
                    totalSize = 0;
                    hasNextPage = false;
                }

                // 获取结算合计
                var result = CashSvc.GetPaySummaryReportNew(pageSize, index, startTime, endTime);//分页条数，分页数
                if (result.IsSuccess)
                {
                    // 获取结算详情值
                    var accountData = JArray.Parse(result.Data);
                    // If Data is not a JSON array, JArray.Parse throws and the exception is swallowed
                    // by the catch below, leaving the totals as far as they got.
                    foreach (var m in accountData)
                    {

                        // Summed before the next page is requested, so every page's amounts are in
                        // totalMoney by the time page 1 is bound.
                        totalMoney += Convert.ToDecimal(m.Value<decimal>("total_pri_paymoney"));
                    }

                    // 判断是否还存在下一页, 如果存在下一页需要继续判断
                    hasNextPage = AccountHasNextPage(result);
                    // 数量累加
                    totalSize += accountData.Count;
                    // 第一页在全部页数统计完后显示
                    if (index == 1)
                    {
                        // Runs after the recursion in AccountHasNextPage has returned, so the
                        // labels show finished figures. With pageSize 2 and five records: page 3
                        // adds 1, page 2 adds 2 to make 3, then page 1 adds 2 to make 5 and binds
                        // its two rows.
                        BindAccountData(index, accountData);
                    }


                }
                else
                {
                    // 累加已查询数据
                    totalSize += pageSize;
                }
            }
            catch (Exception ex)
            {
            }



        }

        /// <summary>
        /// 验证是否下一页
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private bool AccountHasNextPage(CommonResult result)
        {
            // 获取结算详情
            var accountData = JArray.Parse(result.Data);
            // A full page calls ReqPageIndex for the next index from inside this check, so the
            // walk goes one level deeper per page until a short page, a failed request or an
            // exception stops it.
            if (accountData.Count == pageSize)
            {
                // 请求下一页数据             
                AccountPageIndex++;
                ReqPageIndex(AccountPageIndex);
                // 继续结算历史
                return true;
            }
            // A short page, including an empty one, ends the walk.
            return false;
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitDataGridView()
        {
            // Only the designer's columns are shown; typing the source as SettlementItem gives the
            // grid its schema before any rows arrive.
            this.dgvAccount.AutoGenerateColumns = false;
            _accountBindingSource.DataSource = typeof(SettlementItem);
            foreach (DataGridViewColumn column in this.dgvAccount.Columns)
            {
                // Every column gets 12-point text in the form's font family, for cells and headers
                // alike.
                column.DefaultCellStyle.Font = new Font(Font.FontFamily, 12);
                column.HeaderCell.Style.Font = new Font(Font.FontFamily, 12);
            }
            this.dgvAccount.DataSource = _accountBindingSource;
        }

        /// <summary>
        /// 初始化时间
        /// </summary>
        private void InitDate()
        {
            DateTime nowTime = DateTime.Now;
            // Today's full day; replaced by the seven-day range when InitReqData runs later in
            // Load.
            _dtpBeginTime.Value = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, 00, 00, 00);
            _dtpEndTime.Value = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, 23, 59, 59);
        }

        /// <summary>
        /// 控件颜色
        /// </summary>
        private void InitControlColor()
        {

            // Reapplied by Instance_OnAppColorChanged whenever the app colour changes; btn_find is
            // also resized and moved each time.
            btn_find.BackColor = ColorService.Instance.NormalColor;
            btnSearch.BackColor = ColorService.Instance.NormalColor;
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
            btn_find.Size = new System.Drawing.Size(80, 33);
            btn_find.Location = new System.Drawing.Point(575, 56);
        }

        private void InitEvent()
        {
            // The FormClosed handler detaches this, so a closed form stops receiving colour
            // changes.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
            // Both the title panel and its label drag the form.
            pnlTitle.MouseDown += new MouseEventHandler(DragFormDown);
            pnlTitle.MouseMove += new MouseEventHandler(DragFormMove);
            lblName.MouseDown += new MouseEventHandler(DragFormDown);
            lblName.MouseMove += new MouseEventHandler(DragFormMove);
            pnlTitle.MouseDown += new MouseEventHandler(DragFormDown);
            pnlTitle.MouseMove += new MouseEventHandler(DragFormMove);
            //产品列表
            _dgvCommodityInformation.KeyDown += new KeyEventHandler(_dgvCommodityInformation_KeyDown);
            //关闭按钮事件
            pbClose.Image = ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));
            // pbClose.Tag holds a format string whose placeholder selects the image state; the
            // ControlCommStyle handlers below change it on hover and press.
            pbClose.Click += new EventHandler(pbClose_Click);
            pbClose.MouseEnter += new EventHandler(ControlCommStyle.ImageMouseEnter);
            pbClose.MouseLeave += new EventHandler(ControlCommStyle.ImageMouseLeave);
            pbClose.MouseDown += new MouseEventHandler(ControlCommStyle.ImageMouseDown);
            pbClose.MouseUp += new MouseEventHandler(ControlCommStyle.ImageMouseUp);

            // Typing reaches SecrchResult once the box holds 10 or more characters, and Enter at
            // that length does the same.
            txtOrderId.TextChanged += txtOrderId_TextChanged;
            txtOrderId.KeyDown += new KeyEventHandler(txtOrderId_KeyDown);

            cmb_status.SelectedIndexChanged += new EventHandler(cmb_status_SelectedIndexChanged);
            cmb_tableid.SelectedIndexChanged += new EventHandler(cmb_tableid_SelectedIndexChanged);
            cmb_payment.SelectedIndexChanged += new EventHandler(cmb_payment_SelectedIndexChanged);
        }

        private void _dgvCommodityInformation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marks Enter as handled so the commodity grid's default Enter handling does not
                // run.
                e.Handled = true;
            }
        }

        private void cmb_payment_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmb_tableid_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmb_status_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }
        void txtOrderId_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.txtOrderId.Text.Length >= 10)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    SecrchResult();
                }
            }
        }
        void txtOrderId_TextChanged(object sender, EventArgs e)
        {
            if (this.txtOrderId.Text.Length >= 10)
            {
                SecrchResult();
            }
            else
            {
                // Under 10 characters the grid is emptied, while the count and total labels keep
                // their last values.
                _accountBindingSource.DataSource = new System.Collections.Generic.List<SettlementItem>();
                _accountBindingSource.ResetBindings(false);
            }
        }

        #region ButtonClickEvent

        /// <summary>
        /// 关闭结算记录
        /// </summary>
        private void pbClose_Click(object sender, EventArgs e)
        {
            this.DoClose();
        }

        #endregion

        #region DragFrom
        /// <summary>
        /// 拖动窗体 -Left
        /// </summary>
        int _formX;
        /// <summary>
        /// 拖动窗体 -Top
        /// </summary>
        int _formY;
        /// <summary>
        /// 拖动窗体 - MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragFormDown(object sender, MouseEventArgs e)
        {
            // Stores the press point inside the clicked control, less one pixel, as the cursor's
            // offset from the form's corner.
            _formX = e.X - 1;
            _formY = e.Y - 1;
        }
        /// <summary>
        /// 拖动窗体 - MouseMove
        /// </summary>
        private void DragFormMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Keeps the cursor at that offset: pressing at (30, 10) gives offsets (29, 9), and
                // with the cursor at screen (500, 300) the form moves to (471, 291).
                Left = System.Windows.Forms.Cursor.Position.X - _formX;
                Top = System.Windows.Forms.Cursor.Position.Y - _formY;
            }
        }
        #endregion

        #region 点击查询按钮


        private void _btnSearch_Click(object sender, EventArgs e)
        {
            SecrchResult();
        }

        /// <summary>
        /// 获取搜索条件
        /// </summary>
        private void SecrchResult()
        {
            try
            {
                // label1 is left as it is here; both labels are rewritten when page 1 of the new
                // walk succeeds.
                label3.Text = "";
                // The query that follows is built from the date range and page size alone.
                startTime = _dtpBeginTime.Value.ToString("yyyy-MM-dd 00:00:00");
                endTime = _dtpEndTime.Value.ToString("yyyy-MM-dd 23:59:59");
                pager.PageIndex = 1;
                ReqPageIndex(1);
            }
            catch (Exception ex)
            {
                // Only failures outside ReqPageIndex reach here, since that method swallows its
                // own.
                CommonSvc.DoException(ex);
            }
        }
        /// <summary>
        /// 结算记录翻页
        /// Unlike ReqPageIndex, this fetches just the page asked for and never follows on to the
        /// next; the count and total stay those of the whole date range.
        /// </summary>
        private void ReqSearchPageIndex(int index)
        {
            try
            {
                // 获取结算合计
                var result = CashSvc.GetPaySummaryReportNew(pageSize, index, startTime, endTime);

                if (result.IsSuccess)
                {
                    // 获取结算详情值
                    var accountData = JArray.Parse(result.Data);
                    // Replaces the grid rows only; the labels are rewritten with the totals of the
                    // last walk, which a single-page fetch does not change.
                    BindAccountData(index, accountData);

                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 双击结算详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _dgvAccount_DoubleClick(object sender, EventArgs e)
        {
            // Current is null when the grid has no rows, so nothing opens then.
            SettlementItem _displayData = _accountBindingSource.Current as SettlementItem;
            if (_displayData == null)
            {
                return;
            }

            var showForm = new AccountInforFrm(_displayData);
            // Modal, so this form waits until the detail form closes.
            showForm.ShowDialog();
        }
        #endregion
    }
}
