/*
 * Shows the refund records of one trade number in a borderless window that can be dragged by its
 * title bar. The constructor builds the grid and hooks up the close button, the two service events
 * and a Load handler that starts the first fetch. LoadRefundList hands the request to a background
 * thread in DoLoadRefundList. The result does not come back from that call: WangOrderService
 * raises OnRefundLoadCompeleted, and the handler moves onto the UI thread through InvokeAction,
 * filters the list and fills the grid in InitData. The fields threadLoadRefund and wangOrderRecord
 * are shared between those threads and the UI thread.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MelreRo.FenneVex.Common;

namespace MelreRo.FenneVex.Plugin.WangOrder
{
    public partial class WangOrderRefundDetailFrm : Form
    {
        /// <summary>
        /// Window handle passed in by the caller. It receives message 1133 with arguments 0,0 when
        /// this form is built and 1,1 in DoClose.
        /// </summary>
        private IntPtr hWnd;
        /// <summary>
        /// Assigned only inside the invoked completion action, so it is only written on the UI
        /// thread. It stays null when the service reports a null list.
        /// </summary>
        private List<WangOrderRefund> wangOrderRecord = null;     //退款记录
        /// <summary>
        /// Refund records whose Out_trade_no differs from this value are dropped when a load
        /// completes.
        /// </summary>
        private string Out_trade_no;

        /// <summary>
        /// Takes the base parameters and adds one class-style bit before the window handle exists;
        /// the other styles are left as they are.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams mcp = base.CreateParams;
                mcp.ClassStyle |= 0x00020000;  //为窗口加上阴影 (CS_DROPSHADOW)
                return mcp;
            }
        }

        public WangOrderRefundDetailFrm(IntPtr hWnd,string Out_trade_no)
            : base()
        {
            this.Out_trade_no = Out_trade_no;
            this.hWnd = hWnd;
            // InitOrderListView reads the header label widths, so it must run after
            // InitializeComponent has created those labels.
            this.InitializeComponent();

            // The title label sits inside the panel and takes its own mouse events, so both
            // controls need the drag handlers.
            pnlTitle.MouseDown += new MouseEventHandler(DragFormDown);
            pnlTitle.MouseMove += new MouseEventHandler(DragFormMove);
            lblName.MouseDown += new MouseEventHandler(DragFormDown);
            lblName.MouseMove += new MouseEventHandler(DragFormMove);

            //退出
            this.pbClose.Image = ImagesContainer.GetImage(string.Format(this.pbClose.Tag.ToString(), "normal"));
            // The starting image name comes from the Tag pattern: "btn_close_{0}.png" with
            // "normal" gives "btn_close_normal.png".
            this.pbClose.Click += pbClose_Click;
            this.pbClose.MouseEnter += ControlCommStyle.ImageMouseEnter;
            this.pbClose.MouseLeave += ControlCommStyle.ImageMouseLeave;
            this.pbClose.MouseDown += ControlCommStyle.ImageMouseDown;
            this.pbClose.MouseUp += ControlCommStyle.ImageMouseUp;

            //退款列表
            this.InitOrderListView();
            // The form requests page 1 with up to 100 records, not the default 17, once it has a
            // handle: the result comes back through Invoke.
            this.Load += (s, e) => this.LoadRefundList(Out_trade_no, 1, 100);
            // Replaces the designer's fixed green on both panels with the shared app color, and
            // does so again whenever that color changes.
            this.InitControlColor();
            //
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            //
            WangOrderService.Instance.OnRefundLoadCompeleted += Instance_OnRefundLoadCompeleted;
            // The services are singletons whose events keep a reference to this form. Without this
            // unsubscribe a closed form would go on receiving loads and color changes.
            this.FormClosed += (s, e) =>
            {
                ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
                WangOrderService.Instance.OnRefundLoadCompeleted -= Instance_OnRefundLoadCompeleted;
            };

            //将框都显示出来
            Win32Utils.SendMessage(this.hWnd, 1133, 0, 0);
        }

        #region Events

        void lblSave_Click(object sender, EventArgs e)
        {
            this.DoClose();
        }

        /// <summary>
        /// 初始化退款列表控件
        /// </summary>
        void InitOrderListView() {
            // The green label panel above the grid serves as its header, so the grid's own headers
            // are hidden.
            this.dgvOrderList.ColumnHeadersVisible = false;
            this.dgvOrderList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            //设置DataGridView属性
            this.dgvOrderList.AllowUserToAddRows = false;
            this.dgvOrderList.AllowUserToDeleteRows = false;
            this.dgvOrderList.AllowUserToResizeColumns = false;
            this.dgvOrderList.AllowUserToResizeRows = false;
            this.dgvOrderList.MultiSelect = false;
            this.dgvOrderList.BackgroundColor = Color.White;
            this.dgvOrderList.BorderStyle = BorderStyle.None;
            this.dgvOrderList.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvOrderList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvOrderList.EnableHeadersVisualStyles = false;
            this.dgvOrderList.GridColor = Color.White;
            this.dgvOrderList.ReadOnly = true;
            this.dgvOrderList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvOrderList.RowHeadersVisible = false;
            // Turns off the scroll bars, replacing the designer's Vertical setting.
            this.dgvOrderList.ScrollBars = ScrollBars.None;
            this.dgvOrderList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // These two row colors act only as defaults. InitData gives the cells of each odd row
            // their own style color, and a cell style takes precedence over the row styles.
            this.dgvOrderList.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);       //设置偶数行颜色
            this.dgvOrderList.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(229, 235, 238);        //设置奇数行颜色
            this.dgvOrderList.DefaultCellStyle.SelectionBackColor = Color.FromArgb(199, 199, 199);
            this.dgvOrderList.DefaultCellStyle.SelectionForeColor = dgvOrderList.DefaultCellStyle.ForeColor;

            // The order of the columns here must match the order in which InitData adds cells:
            // request number, time, amount. The widths 219, 137 and 83 add up to the grid's width
            // of 439.
            List<DataGridViewTextBoxColumn> colList = new List<DataGridViewTextBoxColumn>();
            DataGridViewTextBoxColumn idColumn = new DataGridViewTextBoxColumn();
            idColumn.Name = "退款单号";
            idColumn.ReadOnly = true;
            idColumn.Visible = true;
            idColumn.Width = lblOrderName.Width;
            colList.Add(idColumn);

            idColumn = new DataGridViewTextBoxColumn();
            idColumn.Name = "退款时间";
            idColumn.ReadOnly = true;
            idColumn.Visible = true;
            idColumn.Width = lblOrderCount.Width;
            colList.Add(idColumn);

            idColumn = new DataGridViewTextBoxColumn();
            idColumn.Name = "退款金额";
            idColumn.ReadOnly = true;
            idColumn.Visible = true;
            idColumn.Width = lblOrderPrice.Width;
            colList.Add(idColumn);

            this.dgvOrderList.Columns.AddRange(colList.ToArray());
        }

        /// <summary>
        /// 加载退款记录
        /// </summary>
        void LoadRefundList(string outTradeNo = "", int pageNum = 1, int pageMaxCount = 17) {
            // A fetch needs both a non-empty AliPID and a Store. Without them the user sees a
            // message and no thread is started.
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null) {
                // Only one load thread is tracked at a time, so a load still running is aborted
                // before the new one starts.
                if (this.threadLoadRefund != null) {
                    this.threadLoadRefund.Abort();
                    this.threadLoadRefund = null;
                }

                // ParameterizedThreadStart takes a single object. The arguments are packed here
                // and unpacked by index in DoLoadRefundList, which casts the last two back to int.
                object[] parameter = new object[] { outTradeNo, pageNum, pageMaxCount };
                this.threadLoadRefund = new Thread(new ParameterizedThreadStart(this.DoLoadRefundList));
                this.threadLoadRefund.IsBackground = true;
                this.threadLoadRefund.Start(parameter);
            }else{
                LFMessageBox.Show("暂无pid或商店设置，请先设置");
            }
        }

        /// <summary>
        /// Runs on the background thread. It checks the config again because the config could
        /// change after the thread was started, and it always passes an empty refund request
        /// number.
        /// </summary>
        void DoLoadRefundList(object parameter) {
            object[] array = parameter as object[];
            string outTradeNo = array[0].ToString();
            string refund_request_no = string.Empty;
            int pageNum = (int)array[1];
            int pageMaxCount = (int)array[2];

            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null) {
                WangOrderService.Instance.LoadRefundRecordsUnDetail(WangOrderService.Instance.WangOrderConfig.AliPID, WangOrderService.Instance.WangOrderConfig.Store.Shop_id, outTradeNo, refund_request_no, pageNum, pageMaxCount);
            }
        }

        /// <summary>
        /// 退款记录加载完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Instance_OnRefundLoadCompeleted(object sender, WangRefundRecordArg e)
        {
            Action action = null;

            // When the service reports failure nothing is shown, but the thread reference is still
            // cleared below.
            if (e.Result)
            {
                if (action == null) {
                    action = delegate()
                    {
                        // The service tells every open detail form of every load; this one keeps
                        // its own order's refunds.
                        this.wangOrderRecord = e.ListRefundRecord == null ? null : e.ListRefundRecord.FindAll(r => r.Out_trade_no == this.Out_trade_no);
                        this.InitData();
                    };
                }
                // Invoke runs the action on the UI thread and blocks the thread that raised the
                // event until the action finishes.
                this.InvokeAction(action);
            }

            // Runs on whichever thread raised the event, so the next LoadRefundList finds no
            // thread to abort.
            this.threadLoadRefund = null;
        }

        /// <summary>
        /// Adds rows without clearing the grid, so each completed load adds its rows to those
        /// already shown.
        /// </summary>
        void InitData() {
            if (this.wangOrderRecord != null) {
                if (this.wangOrderRecord != null && this.wangOrderRecord.Count > 0) {
                    int count = 0;      //记录个数，判断奇数偶数来设置背景色
                    foreach (var item in this.wangOrderRecord) {
                        DataGridViewRow gvRow = new DataGridViewRow();

                        gvRow.Tag = item;
                        DataGridViewTextBoxCell idCell = new DataGridViewTextBoxCell();
                        idCell.Style = new DataGridViewCellStyle();         //需要设置对齐，不然datagridview初始化时会崩溃
                        idCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        idCell.Value = item.Out_request_no;
                        gvRow.Cells.Add(idCell);

                        idCell = new DataGridViewTextBoxCell();
                        idCell.Style = new DataGridViewCellStyle();
                        idCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // Gmt_refund_pay is read as Unix seconds in an int. Text that is not
                        // numeric, or that is out of range, makes int.Parse throw; InvokeAction
                        // then logs the error and the rows added before it stay in the grid.
                        idCell.Value = UnixTimeUtil.UnixTimeToDateTime(int.Parse(item.Gmt_refund_pay));
                        gvRow.Cells.Add(idCell);

                        idCell = new DataGridViewTextBoxCell();
                        idCell.Style = new DataGridViewCellStyle();
                        idCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        idCell.Value = item.Refund_fee;
                        gvRow.Cells.Add(idCell);

                        // Rows are counted from zero, so the rows at index 1, 3, 5 and so on get
                        // the light grey below.
                        this.dgvOrderList.Rows.Add(gvRow);      //add之后才能设置每行的背景色

                        //设置奇数行背景色
                        if (count % 2 != 0) {
                            foreach (DataGridViewCell item2 in gvRow.Cells)
                            {
                                item2.Style.BackColor = Color.FromArgb(249, 249, 249);
                            }
                        }

                        count++;
                    }
                }
            }
        }

        void pbClose_Click(object sender, EventArgs e)
        {
            this.DoClose();
        }

        void DoClose()
        {
            // Both close paths send message 1133 with 1,1 before closing. A form closed any other
            // way skips this message.
            Win32Utils.SendMessage(this.hWnd, 1133, 1, 1);
            this.Close();
        }


        void DragFormDown(object sender, MouseEventArgs e)
        {
            // Stores where the pointer is inside the pressed control, less 1. DragFormMove
            // subtracts this from the screen position of the cursor so the grab point stays under
            // the pointer.
            this._formX = e.X - 1;
            this._formY = e.Y - 1;
        }

        void DragFormMove(object sender, MouseEventArgs e)
        {
            // Moving the mouse without holding the left button does not move the form.
            if (e.Button != MouseButtons.Left)
                return;

            this.Left = Cursor.Position.X - this._formX;
            this.Top = Cursor.Position.Y - this._formY;
        }

        void InitControlColor()
        {
            this.pnlTitle.BackColor = ColorService.Instance.NormalColor;
            this.pnlWangOrderListTitle.BackColor = ColorService.Instance.NormalColor;
        }

        void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            this.InitControlColor();
        }
        #endregion

        #region Private Methods

        private void InvokeAction(Action action)
        {
            // A form that has already been disposed is skipped instead of invoked. Any exception
            // from Invoke or from the action is logged with an empty message and not rethrown.
            if (this != null && !this.IsDisposed) {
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

        #endregion

        #region Private Fields

        int _formX;
        int _formY;
        /// <summary>
        /// Written by the UI thread in LoadRefundList and set to null by whichever thread raises
        /// the completion event.
        /// </summary>
        Thread threadLoadRefund = null;

        #endregion
    }
}
