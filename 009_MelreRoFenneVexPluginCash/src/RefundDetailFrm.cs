/*
 * Shows the refund records of one order in a borderless, draggable window. The constructor stores
 * the order, builds five fixed grid columns, and fills them through InitData. InitData picks a
 * refund-query call: cash orders use a fixed service name, and other orders use a key that
 * service_convent builds from the order's Payment and Bank_Type. Each returned record becomes one
 * row, with an extra staff lookup to name the operator. The window notifies the caller's handle
 * with SendMessage when it opens and again when it is closed through DoClose, and follows app
 * color changes until it closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.Cash
{
    /// <summary>
    /// 退款详情窗口
    /// </summary>
    public partial class RefundDetailFrm : Form
    {
        /// <summary>
        /// Handle supplied by the caller; it is the only target of the SendMessage calls made when
        /// the window opens and when DoClose runs.
        /// </summary>
        private IntPtr hWnd;
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so the designer's settings are kept and only one
                // extra class style bit is added.
                CreateParams parms = base.CreateParams;
                parms.ClassStyle |= 0x20000; //窗体阴影
                return parms;
            }
        }
        private ICashService _cashService;
        /// <summary>
        /// Order id copied from the incoming OrderItem; it is the id sent in both refund-query
        /// calls in InitData.
        /// </summary>
        private string _Orderid;
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="cashService"></param>
        /// <param name="hWnd"></param>
        /// <param name="Order"></param>
        public RefundDetailFrm(ICashService cashService, IntPtr hWnd, OrderItem Order)
        {

            // Reads Order.OrderId before anything else, so the constructor needs a non-null order.
            _Orderid = Order.OrderId;
            this.hWnd = hWnd;

            _cashService = cashService;

            // The designer controls must exist before the event wiring below and before
            // InitOrderListView reads the header label widths.
            InitializeComponent();



            #region 绑定事件

            // The title panel and its caption both start and continue the drag, so the window can
            // be moved from either one.
            pnlTitle.MouseDown += new MouseEventHandler(DragFormDown);
            pnlTitle.MouseMove += new MouseEventHandler(DragFormMove);

            lblName.MouseDown += new MouseEventHandler(DragFormDown);
            lblName.MouseMove += new MouseEventHandler(DragFormMove);

            // The Tag holds a file-name pattern, and "{0}" is filled with "normal" to load the
            // resting image of the close button.
            pbClose.Image = ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));
            pbClose.Click += new EventHandler(pbClose_Click);
            // Hover and press images come from the shared ControlCommStyle handlers, which read
            // the same Tag pattern.
            pbClose.MouseEnter += new EventHandler(ControlCommStyle.ImageMouseEnter);
            pbClose.MouseLeave += new EventHandler(ControlCommStyle.ImageMouseLeave);
            pbClose.MouseDown += new MouseEventHandler(ControlCommStyle.ImageMouseDown);
            pbClose.MouseUp += new MouseEventHandler(ControlCommStyle.ImageMouseUp);

            #endregion
            #region custom:退款查询切英文返回状态
            // CurOrderItem must be set before InitData and service_convent run, because both read
            // Payment and Bank_Type from it.
            CurOrderItem = Order;
            // Created before InitData because every row InitData builds looks up the operator
            // through this service.
            _userService = new UserService(new UserRepository(new CommonResultRepository()));
            // Columns have to exist before InitData adds rows, since every row supplies exactly
            // five cells in column order.
            InitOrderListView();
            InitData();

            InitControlColor();
            // ColorService is a shared instance, so the handler is removed on FormClosed;
            // otherwise the instance would keep calling into a closed form.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;

            // Sent with arguments 0 and 0 once setup finishes; DoClose sends the same message with
            // 1 and 1.
            Win32Utils.SendMessage(hWnd, 1133, 0, 0);
            #endregion
        }

        /// <summary>
        /// The order shown in this window; set in the constructor and read by InitData and
        /// service_convent.
        /// </summary>
        public OrderItem CurOrderItem { get; set; }

       
        
        /// <summary>
        /// 关掉Form事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSave_Click(object sender, EventArgs e)
        {
            // Goes through DoClose so the closing message reaches hWnd before the form closes.
            DoClose();
        }


        #region 界面方法
        private void InitOrderListView()
        {
            // Grid headers are hidden because the labels on pnlWangOrderListTitle act as the
            // visible header row above the grid.
            dgvOrderList.ColumnHeadersVisible = false;
            dgvOrderList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvOrderList.AllowUserToAddRows = false;
            dgvOrderList.AllowUserToDeleteRows = false;
            dgvOrderList.AllowUserToResizeColumns = false;
            dgvOrderList.AllowUserToResizeRows = false;
            dgvOrderList.MultiSelect = false;
            dgvOrderList.BackgroundColor = Color.White;
            dgvOrderList.BorderStyle = BorderStyle.None;
            dgvOrderList.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvOrderList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvOrderList.EnableHeadersVisualStyles = false;
            dgvOrderList.GridColor = Color.White;
            dgvOrderList.ReadOnly = true;
            dgvOrderList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvOrderList.RowHeadersVisible = false;
            // Replaces the designer's vertical scroll bar, so rows beyond the grid height of 409
            // pixels are not reachable by a scroll bar.
            dgvOrderList.ScrollBars = ScrollBars.None;
            dgvOrderList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvOrderList.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            // Gives every second row a tinted background; InitData later sets its own cell color
            // on odd rows, and the cell style wins.
            dgvOrderList.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(229, 235, 238);
            dgvOrderList.DefaultCellStyle.SelectionBackColor = Color.FromArgb(199, 199, 199);
            // Keeps selected text in its normal color, so only the gray selection background marks
            // the row.
            dgvOrderList.DefaultCellStyle.SelectionForeColor = dgvOrderList.DefaultCellStyle.ForeColor;

            // The add order below fixes the column order that InitData must follow when it adds
            // cells: time, amount, reason, status, operator.
            List<DataGridViewTextBoxColumn> columns = new List<DataGridViewTextBoxColumn>();
            DataGridViewTextBoxColumn dgvColumn = new DataGridViewTextBoxColumn();


            //退款时间
            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.Name = "退款时间";
            dgvColumn.ReadOnly = true;
            dgvColumn.Visible = true;
            // Each width is copied from the matching header label, so columns line up with the
            // header: 137+83+101+101+118 = 540 of the 546-pixel grid.
            dgvColumn.Width = lblOrderCount.Width;
            columns.Add(dgvColumn);
            //金额
            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.Name = "金额";
            dgvColumn.ReadOnly = true;
            dgvColumn.Visible = true;
            dgvColumn.Width = lblOrderPrice.Width;
            columns.Add(dgvColumn);
            //退款理由
            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.Name = "退款理由";
            dgvColumn.ReadOnly = true;
            dgvColumn.Visible = true;
            dgvColumn.Width = labReason.Width;
            columns.Add(dgvColumn);
            //退款状态
            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.Name = "退款状态";
            dgvColumn.ReadOnly = true;
            dgvColumn.Visible = true;
            dgvColumn.Width = refundstatus.Width;
            columns.Add(dgvColumn);
            //操作员
            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.Name = "操作员";
            dgvColumn.ReadOnly = true;
            dgvColumn.Visible = true;
            dgvColumn.Width = labopt.Width;
            columns.Add(dgvColumn);

            dgvOrderList.Columns.AddRange(columns.ToArray());
        }
        #region 转换为中文

        private static bool IsChinese(string ch)
        {
            bool s = false;
            // True when the text holds at least one character in the basic CJK range U+4E00 to
            // U+9FA5; Latin-only text such as "alipay" returns false.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(ch, @"[\u4e00-\u9fa5]");
            if (m.Success)
            {

                s = true;
            }
            else
            {
                s = false;
            }
            return s;
        }

        private string m_payment(string cnstr)
        {
            // Input that is not Chinese, such as an already short key, is returned unchanged.
            string payment = cnstr;
            // The keyword checks run only when the text holds a CJK character, so mixed text with
            // one such character still goes through them.
            if (IsChinese(payment))
            {

                // Every check below runs, so if a text holds more than one keyword, the last match
                // wins and the earlier key is overwritten.
                if (cnstr.Contains("微信"))
                {
                    payment = "wxpay";
                }

                if (cnstr.Contains("支付宝"))
                {
                    payment = "alipay";
                }
                if (cnstr.Contains("百度"))
                {
                    payment = "bdpay";
                }
                if (cnstr.Contains("翼支付"))
                {
                    payment = "best";
                }
                if (cnstr.Contains("云闪付"))
                {
                    payment = "unipay";
                }
            }
            // Chinese text that matches no keyword is returned as it came in, and service_convent
            // then falls back to the common key.
            return payment;
        }
        #endregion

        #region 退款查询服务转换

        /// <summary>
        /// Builds the service name for a non-cash refund query as channel.payment.query_refund.
        /// Bank_Type picks the channel, and m_payment's result picks the payment part. Worked
        /// example: Bank_Type "4" with Payment "alipay" gives "mybank.alipay.query_refund".
        /// </summary>
        public string service_convent()
        {
            string img = "";
            string payment = m_payment(CurOrderItem.Payment);
            string bank_type = CurOrderItem.Bank_Type;
            // Bank_Type comes in two forms, a digit code or a channel word, and the two branches
            // map them to the same prefixes: "0"/pay, "4"/mybank, "3"/fuiou, "5"/heli, "6"/lspay.
            if (RegexUtil.IsNumber(bank_type))
            {

                // The "unipay" key is matched only under codes 3, 5 and 6. Under "0" or "4" it
                // leaves img empty, which leads to the common fallback.
                switch (bank_type)
                {
                    case "0":
                        switch (payment)
                        {
                            case "alipay"://支付宝
                                img = "pay.alipay.query_refund";
                                break;
                            case "wxpay":
                                img = "pay.wxpay.query_refund";
                                break;
                            case "bdpay":
                                img = "pay.bdpay.query_refund";
                                break;
                            case "best":
                                img = "pay.best.query_refund";
                                break;
                        }
                        break;
                    case "4":
                        switch (payment)
                        {
                            case "alipay"://支付宝
                                img = "mybank.alipay.query_refund";
                                break;
                            case "wxpay":
                                img = "mybank.wxpay.query_refund";
                                break;
                            case "bdpay":
                                img = "mybank.bdpay.query_refund";
                                break;
                            case "best":
                                img = "mybank.best.query_refund";
                                break;
                        }
                        break;
                    case "3"://富友
                        switch (payment)
                        {
                            case "alipay"://支付宝
                                img = "fuiou.alipay.query_refund";
                                break;
                            case "wxpay":
                                img = "fuiou.wxpay.query_refund";
                                break;
                            case "bdpay":
                                img = "fuiou.bdpay.query_refund";
                                break;
                            case "best":
                                img = "fuiou.best.query_refund";
                                break;
                            case "unipay":
                                // The key produced for "unipay" is spelled "unpay" here and in the
                                // matching cases below, and the query uses it exactly as written.
                                img = "fuiou.unpay.query_refund";
                                break;
                        }

                        break;
                    case "5"://合利宝
                        switch (payment)
                        {
                            case "alipay"://支付宝
                                img = "heli.alipay.query_refund";
                                break;
                            case "wxpay":
                                img = "heli.wxpay.query_refund";
                                break;
                            case "bdpay":
                                img = "heli.bdpay.query_refund";
                                break;
                            case "best":
                                img = "heli.best.query_refund";
                                break;
                            case "unipay":
                                img = "heli.unpay.query_refund";
                                break;
                        }

                        break;
                    case "6"://乐刷
                        switch (payment)
                        {
                            case "alipay"://支付宝
                                img = "lspay.alipay.query_refund";
                                break;
                            case "wxpay":
                                img = "lspay.wxpay.query_refund";
                                break;
                            case "bdpay":
                                img = "lspay.bdpay.query_refund";
                                break;
                            case "best":
                                img = "lspay.best.query_refund";
                                break;
                            case "unipay":
                                img = "lspay.unpay.query_refund";
                                break;
                        }

                        break;
                }
            }
            else
            {
                // Same mapping as the numeric branch, keyed by channel word; an unknown word
                // leaves img empty.
                switch (bank_type)
                {
                    case "pay":
                        switch (payment)
                        {
                            case "alipay"://支付宝
                                img = "pay.alipay.query_refund";
                                break;
                            case "wxpay":
                                img = "pay.wxpay.query_refund";
                                break;
                            case "bdpay":
                                img = "pay.bdpay.query_refund";
                                break;
                            case "best":
                                img = "pay.best.query_refund";
                                break;
                        }
                        break;
                    case "mybank":
                        switch (payment)
                        {
                            case "alipay"://支付宝
                                img = "mybank.alipay.query_refund";
                                break;
                            case "wxpay":
                                img = "mybank.wxpay.query_refund";
                                break;
                            case "bdpay":
                                img = "mybank.bdpay.query_refund";
                                break;
                            case "best":
                                img = "mybank.best.query_refund";
                                break;
                        }
                        break;
                    case "fuiou"://富友
                        switch (payment)
                        {
                            case "alipay"://支付宝
                                img = "fuiou.alipay.query_refund";
                                break;
                            case "wxpay":
                                img = "fuiou.wxpay.query_refund";
                                break;
                            case "bdpay":
                                img = "fuiou.bdpay.query_refund";
                                break;
                            case "best":
                                img = "fuiou.best.query_refund";
                                break;
                            case "unipay":
                                img = "fuiou.unpay.query_refund";
                                break;
                        }

                        break;
                    case "heli"://合利宝
                        switch (payment)
                        {
                            case "alipay"://支付宝
                                img = "heli.alipay.query_refund";
                                break;
                            case "wxpay":
                                img = "heli.wxpay.query_refund";
                                break;
                            case "bdpay":
                                img = "heli.bdpay.query_refund";
                                break;
                            case "best":
                                img = "heli.best.query_refund";
                                break;
                            case "unipay":
                                img = "heli.unpay.query_refund";
                                break;
                        }

                        break;
                    case "lspay"://乐刷
                        switch (payment)
                        {
                            case "alipay"://支付宝
                                img = "lspay.alipay.query_refund";
                                break;
                            case "wxpay":
                                img = "lspay.wxpay.query_refund";
                                break;
                            case "bdpay":
                                img = "lspay.bdpay.query_refund";
                                break;
                            case "best":
                                img = "lspay.best.query_refund";
                                break;
                            case "unipay":
                                img = "lspay.unpay.query_refund";
                                break;
                        }

                        break;
                }

            }


            // Any combination not matched above, such as an unknown Bank_Type or payment, uses the
            // common query service.
            if (string.IsNullOrEmpty(img))
            {
                return "pay.comm.query_refund";
            }
            return img;

        }

        #endregion

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // Default result, replaced in both branches below by the service's return value.
            ResultModel<Object> data = new ResultModel<object>();
            // Cash orders skip service_convent and use the fixed "query.refund" service with the
            // cash query call; both calls pass the configured Key and SecretKey.
            if (CurOrderItem.Payment == "cash")
            {
                data = _cashService.GetNewCashQuery_Refund("query.refund", GlobalCacheService.Instance.ProgramConfig.Key, _Orderid, GlobalCacheService.Instance.ProgramConfig.SecretKey, "", "");

            }
            else
            {
                data = _cashService.GetNewQuery_Refund(service_convent(), GlobalCacheService.Instance.ProgramConfig.Key, _Orderid, GlobalCacheService.Instance.ProgramConfig.SecretKey, "", "");


            }

            // A null result or null Data adds no rows, so the window opens with an empty grid.
            if (data != null && data.Data != null)
            {
                // Row counter that drives the extra shading on odd rows below; it starts at 0 for
                // the first row.
                int i = 0;

                    (data.Data as List<Object>).ForEach((dynamic f) =>
                    {

                        DataGridViewRow dgvRow = new DataGridViewRow();
                        // The raw record is kept on the row's Tag, so code that reads the row
                        // later can reach all its fields.
                        dgvRow.Tag = f;
                        DataGridViewTextBoxCell dgvTBCell = new DataGridViewTextBoxCell();

                        #region 退款时间
                        dgvTBCell.Style = new DataGridViewCellStyle();
                        dgvTBCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        // refundtime is a Unix timestamp held as a string; int.Parse throws on
                        // text that is not an integer, and UnixTimeUtil turns the number into a
                        // DateTime.
                        dgvTBCell.Value = UnixTimeUtil.UnixTimeToDateTime(int.Parse(f.refundtime));
                    dgvRow.Cells.Add(dgvTBCell);
                    #endregion
                    #region 金额
                    dgvTBCell = new DataGridViewTextBoxCell();
                        dgvTBCell.Style = new DataGridViewCellStyle();
                        dgvTBCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // Amount and reason are shown as they arrive, with no formatting.
                        dgvTBCell.Value = f.refundmoney;
                    dgvRow.Cells.Add(dgvTBCell);
                    #endregion
                    #region 退款理由
                    dgvTBCell = new DataGridViewTextBoxCell();
                        dgvTBCell.Style = new DataGridViewCellStyle();
                        dgvTBCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgvTBCell.Value = f.reason;
                    dgvRow.Cells.Add(dgvTBCell);
                    #endregion
                    #region 退款状态
                    // Status codes "0", "1" and "2" map to pending, success and failed text; any
                    // other code leaves the cell blank.
                    string refush = "";
                        if (f.refund_status== "0")
                        {
                            refush = "待处理";
                        }
                        if (f.refund_status == "1")
                        {
                            refush = "处理成功";
                        }
                        if (f.refund_status == "2")
                        {
                            refush = "退款失败";
                        }
                        dgvTBCell = new DataGridViewTextBoxCell();
                        dgvTBCell.Style = new DataGridViewCellStyle();
                        dgvTBCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgvTBCell.Value = refush;
                    dgvRow.Cells.Add(dgvTBCell);
                    #endregion
                    #region 操作员
                    dgvTBCell = new DataGridViewTextBoxCell();
                        dgvTBCell.Style = new DataGridViewCellStyle();
                        dgvTBCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // A refund counts as the operator's own when auth_mid is null, empty, zero, or
                    // equal to mid; in that case only mid is looked up.
                    if (f.auth_mid == null || string.IsNullOrEmpty(f.auth_mid) || int.Parse(f.auth_mid.ToString()) == 0 || f.auth_mid.ToString() == f.mid.ToString())
                    {//非授权退款
                        // Takes the first staff record returned for mid; if Data is not a list or
                        // is empty, the cell ends up null.
                        dynamic operatorStaff = (_userService.GetMer_staff("mer.staff", GlobalCacheService.Instance.ProgramConfig.Key, f.mid.ToString()).Data as List<Object>)?.FirstOrDefault();
                        dgvTBCell.Value = operatorStaff?.username;
                    }
                    else
                    {
                        //授权退款
                        dynamic operatorStaff = (_userService.GetMer_staff("mer.staff", GlobalCacheService.Instance.ProgramConfig.Key, f.mid.ToString()).Data as List<Object>)?.FirstOrDefault();
                        // Authorized refunds need a second lookup, so each such row makes two
                        // staff-service calls.
                        dynamic authStaff = (_userService.GetMer_staff("mer.staff", GlobalCacheService.Instance.ProgramConfig.Key, f.auth_mid.ToString()).Data as List<Object>)?.FirstOrDefault();
                        // Shows the authorizer's name, then the authorize text, then the
                        // operator's name; a missing name adds nothing to the joined text.
                        dgvTBCell.Value = authStaff?.username + "授权" + operatorStaff?.username;

                    }
                    dgvRow.Cells.Add(dgvTBCell);

                    #endregion

                    // Cells are styled before the row is added; the odd-row color below is set on
                    // cells that are already in the grid.
                    dgvOrderList.Rows.Add(dgvRow);

                        // Rows with odd index (second, fourth, ...) get a light gray on every
                        // cell, which overrides the alternating color set in InitOrderListView.
                        if (i % 2 != 0)
                        {
                            foreach (DataGridViewCell cell in dgvRow.Cells)
                            {
                                cell.Style.BackColor = Color.FromArgb(249, 249, 249);
                            }
                        }
                        i++;
                    });

              

            }
        }
        #endregion

        /// <summary>
        /// “关闭当前窗口”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbClose_Click(object sender, EventArgs e)
        {
            // Closes through DoClose so the caller's handle is told before the form goes away.
            DoClose();
        }


        /// <summary>
        /// 关闭当前窗口
        /// </summary>
        private void DoClose()
        {
            //发送自定义消息
            Win32Utils.SendMessage(hWnd, 1133, 1, 1);
            // Close runs after the message is sent, so the FormClosed handler that removes the
            // color subscription runs last.
            this.Close();
        }

        #region 拖动窗口事件
        /// <summary>
        /// Offset of the press point inside the pressed control, less one pixel; DragFormMove
        /// subtracts it from the cursor position.
        /// </summary>
        private int _formX, _formY;
        private IUserService _userService;

        /// <summary>
        /// 记录鼠标按下时的位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragFormDown(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are relative to the pressed control, which is either the title panel or
            // the caption label.
            _formX = e.X - 1;
            _formY = e.Y - 1;
        }
        /// <summary>
        /// 拖动时窗体的移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragFormMove(object sender, MouseEventArgs e)
        {
            // Moves the window only while the left button is held, so plain hovering over the
            // title does nothing.
            if (e.Button == MouseButtons.Left)
            {
                // Cursor.Position is in screen coordinates, so subtracting the stored offset keeps
                // the press point under the cursor: cursor at 500 with offset 19 puts Left at 481.
                this.Left = Cursor.Position.X - _formX;
                this.Top = Cursor.Position.Y - _formY;
            }
        }
        #endregion

        #region 颜色管理

        /// <summary>
        /// 初始化控件颜色
        /// </summary>
        private void InitControlColor()
        {
            // Only the title bar and the grid's header strip follow the app color; the grid keeps
            // its fixed white and gray rows.
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
            pnlWangOrderListTitle.BackColor = ColorService.Instance.NormalColor;
        }

        /// <summary>
        /// 配色方案改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            // Runs on every color change while the window is open; the subscription is removed on
            // FormClosed.
            InitControlColor();
        }
        #endregion

        private void InvokeAction(System.Action action)
        {
            // Skips the call once the form is disposed, so a late call does nothing.
            if ((this != null) && (!this.IsDisposed))
            {
                try
                {
                    // Invoke runs the action on the form's UI thread and waits until it finishes.
                    this.Invoke(action);
                }
                catch (Exception ex)
                {
                    // Errors from the action or from Invoke are logged and not rethrown, so the
                    // caller continues.
                    LogUtil.ErrorLog(string.Empty, ex);
                }
            }
        }
    }
}
