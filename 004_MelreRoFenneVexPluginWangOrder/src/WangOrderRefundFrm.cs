/*
 * Shows the refundable lines of one trade in a grid, lets the user pick lines and quantities, and
 * submits a refund through WangOrderService. On Load a background thread asks the service for
 * refundable records. The service answers through OnEnableRefundLoadCompeleted, whose handler
 * moves onto the UI thread and fills the grid with InitData. Quantity edits, the -/+ buttons and
 * the check boxes all lead into ValidateStr, editCheckBoxTag and mathmoney, which keep each row's
 * WangOrderDetail, its subtotal cell and the total text box in step. The form sends MaskMessage to
 * the given handle with 0,0 when it is built and with 1,1 in DoClose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Resources;
using MelreRo.FenneVex.Domain.Model;
using System.Threading;
using MelreRo.FenneVex.Common;

namespace MelreRo.FenneVex.Plugin.WangOrder
{
    public partial class WangOrderRefundFrm : Form
    {
        /// <summary>
        /// Window message sent to hWnd. The constructor sends it with wParam and lParam 0 and
        /// DoClose sends it with 1, so the two calls differ only in those arguments.
        /// </summary>
        private const int MaskMessage = 1133;

        /// <summary>
        /// Handle of the window that receives MaskMessage. It is set by the constructor and never
        /// changed.
        /// </summary>
        private IntPtr hWnd;
        /// <summary>
        /// List from the last successful load. InitData builds one row per entry, and that row's
        /// check-box cell holds the same object, so quantity edits change Num on these entries.
        /// </summary>
        private List<WangOrderDetail> wangOrderDetail;
        /// <summary>
        /// Trade number given to the constructor. It is used both to load the refundable records
        /// and as the trade of the refund submit.
        /// </summary>
        private string Out_trade_no;

        /// <summary>
        /// Offset of the press inside the pressed control, less one pixel. DragFormMove subtracts
        /// it from the screen cursor position to place the form.
        /// </summary>
        private int _formX;
        private int _formY;

        /// <summary>
        /// Worker of the current load. LoadRefundList aborts a previous worker before starting a
        /// new one, and the load-completed handler sets this back to null.
        /// </summary>
        private Thread threadLoadRefund;

        /// <summary>
        /// 窗体ClassStyle样式.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one more bit into the class style the base form supplies, so the existing
                // style bits are kept.
                cp.ClassStyle = cp.ClassStyle | 0x20000;
                return cp;
            }
        }

        /// <summary>
        /// Order matters here: InitializeComponent must run before any control is touched, and
        /// InitOrderListView must build the columns before Load starts the load whose rows InitData
        /// adds.
        /// </summary>
        public WangOrderRefundFrm(IntPtr hWnd, string Out_trade_no)
        {
            this.Out_trade_no = Out_trade_no;
            this.hWnd = hWnd;
            this.InitializeComponent();

            // The title panel and the caption both drive dragging, because the designer gives the
            // form no border or system title bar.
            pnlTitle.MouseDown += DragFormDown;
            pnlTitle.MouseMove += DragFormMove;

            lblName.MouseDown += DragFormDown;
            lblName.MouseMove += DragFormMove;

            //关闭按钮
            this.pbClose.Image = ImagesContainer.GetImage(string.Format(this.pbClose.Tag.ToString(), "normal"));
            this.pbClose.Click += pbClose_Click;
            this.pbClose.MouseEnter += ControlCommStyle.ImageMouseEnter;
            this.pbClose.MouseLeave += ControlCommStyle.ImageMouseLeave;
            this.pbClose.MouseDown += ControlCommStyle.ImageMouseDown;
            this.pbClose.MouseUp += ControlCommStyle.ImageMouseUp;

            InitOrderListView();
            // Loaded once the form has a handle: the result comes back through Invoke.
            Load += (s, e) => LoadRefundList(Out_trade_no);

            InitControlColor();

            dgvOrderList.CellClick += dgvOrderList_CellClick;

            dgvOrderList.CellValueChanged += dgvOrderList_CellValueChanged;
            dgvOrderList.CellContentClick += dgvOrderList_CellContentClick;
            // These handlers are removed in FormClosed, so the singleton services stop calling
            // into the closed form.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            WangOrderService.Instance.OnEnableRefundLoadCompeleted += Instance_OnEnableRefundLoadCompeleted;
            this.FormClosed += (s, e) =>
            {
                ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
                WangOrderService.Instance.OnEnableRefundLoadCompeleted -= Instance_OnEnableRefundLoadCompeleted;
            };

            // Sent last, after the form is fully built; DoClose sends the matching 1,1.
            Win32Utils.SendMessage(hWnd, MaskMessage, 0, 0);
        }

        /// <summary>
        /// The -/+ button columns sit on each side of the quantity column, so "jian" adjusts the
        /// cell at e.ColumnIndex + 1 and "jia" the cell at e.ColumnIndex - 1, which is column 3 in
        /// both cases. Example: at quantity 1, clicking - writes 0, and ValidateStr then resets it
        /// to 1.
        /// </summary>
        private void dgvOrderList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvOrderList.Columns[e.ColumnIndex].Name == "jian")
            {

                // Writing the quantity cell also raises CellValueChanged for column 3, which runs
                // the same three steps. Repeating them here gives the same result.
                dgvOrderList.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = Convert.ToInt32(dgvOrderList.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value) - 1;
                // ValidateStr must run first, so that editCheckBoxTag copies the clamped quantity
                // into Num and into the subtotal.
                ValidateStr(e.RowIndex);
                editCheckBoxTag(e.RowIndex);
                mathmoney();

            }
            if (dgvOrderList.Columns[e.ColumnIndex].Name == "jia")
            {
                dgvOrderList.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value = Convert.ToInt32(dgvOrderList.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value) + 1;
                ValidateStr(e.RowIndex);
                editCheckBoxTag(e.RowIndex);
                mathmoney();
            }
        }

        /// <summary>
        /// Column 3 is the quantity column, and typed edits arrive here once they are committed.
        /// When ValidateStr rewrites the cell, this event fires again with an in-range value, which
        /// passes unchanged.
        /// </summary>
        private void dgvOrderList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int a = e.RowIndex;
            int b = e.ColumnIndex;
            if (b == 3)
            {
                ValidateStr(a);
                editCheckBoxTag(e.RowIndex);
                mathmoney();
            }
        }

        /// <summary>
        /// Copies the row's quantity into the detail's Num, then rewrites the subtotal cell as
        /// quantity times unit price. Example: quantity 3 and price "2.50" give 7.50.
        /// </summary>
        private void editCheckBoxTag(int rownum)
        {
            var wod = dgvOrderList.Rows[rownum].Cells[0].Tag as WangOrderDetail;
            wod.Num = Convert.ToInt32(dgvOrderList.Rows[rownum].Cells[3].Value);
            dgvOrderList.Rows[rownum].Cells[0].Tag = wod;
            dgvOrderList.Rows[rownum].Cells[6].Value = Convert.ToInt32(dgvOrderList.Rows[rownum].Cells[3].Value.ToString()) * Convert.ToDecimal(dgvOrderList.Rows[rownum].Cells[5].Value.ToString());
        }
        /// <summary>
        /// Totals Num times Price over the checked rows only. It reads the details in the check-box
        /// tags, not the subtotal cells, and writes the sum with two decimals. Example: checked
        /// rows of 2 × 3.5 and 1 × 10 give "17.00"; unchecking the second gives "7.00"; an empty
        /// grid gives "0.00".
        /// </summary>
        private void mathmoney()
        {
            decimal price = 0;
            for (int i = 0; i < dgvOrderList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgvOrderList.Rows[i].Cells[0].Value) == true)
                {
                    var wod = dgvOrderList.Rows[i].Cells[0].Tag as WangOrderDetail;
                    price = price + wod.Num * wod.Price;
                }
            }
            txtBoxPrice.Text = price.ToString("f2");
        }
        /// <summary>
        /// Clamps the quantity to the range 1 to the loaded quantity. Text that fails
        /// RegexUtil.IsNumber, or a value below 1, becomes 1; the integer test runs only after
        /// IsNumber passes. Example: with a loaded quantity of 3, typing 5 gives 3 and typing 0
        /// gives 1.
        /// </summary>
        private void ValidateStr(int rownum)
        {
            if (!RegexUtil.IsNumber(dgvOrderList.Rows[rownum].Cells[3].Value)
                || Convert.ToInt32(dgvOrderList.Rows[rownum].Cells[3].Value.ToString()) < 1)
            {
                dgvOrderList.Rows[rownum].Cells[3].Value = 1;
                return;
            }
            // The upper bound is the Tag that InitData put on the + cell, the Num the row was
            // loaded with. The detail's Num cannot serve, because editCheckBoxTag overwrites it.
            if (Convert.ToInt32(dgvOrderList.Rows[rownum].Cells[3].Value.ToString()) > Convert.ToInt32(dgvOrderList.Rows[rownum].Cells[4].Tag))
            {
                dgvOrderList.Rows[rownum].Cells[3].Value = Convert.ToInt32(dgvOrderList.Rows[rownum].Cells[4].Tag);
                return;
            }
        }

        /// <summary>
        /// lblSave_Click subscribes this just before each submit, and it removes itself at the end
        /// whatever the result, so a later submit does not add a second subscription. On failure
        /// the form stays open for another try.
        /// </summary>
        private void Instance_OnRefundCompeleted(object sender, WangEnableRefundRecordArg e)
        {
            if (e.Result)
            {
                LFMessageBox.Show("提交成功！");
                // lblSave_Click disabled the form for the submit, and under Mono a disabled form
                // ignores Close.
                this.Enabled = true;
                DoClose();
            }
            else
            {
                LFMessageBox.Show(e.Info);
            }
            WangOrderService.Instance.OnRefundCompeleted -= Instance_OnRefundCompeleted;
        }


        private void dgvOrderList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //判断是否为全选
            if (e.ColumnIndex == 0)
            {
                // The check-box column is read-only, so only this toggles the row, from the state it
                // shows. Afterwards the select-all box is checked only if every row is, and Save is
                // enabled if at least one row is.
                if (Convert.ToBoolean(dgvOrderList.Rows[e.RowIndex].Cells[0].EditedFormattedValue))
                {
                    dgvOrderList.Rows[e.RowIndex].Cells[0].Value = false;
                }
                else
                {
                    dgvOrderList.Rows[e.RowIndex].Cells[0].Value = true;
                }
                // The select-all box tracks whether any row is unchecked, and the count of checked
                // rows decides whether Save is enabled.
                bool checkAll = true;
                int count = 0;
                for (int i = 0; i < dgvOrderList.Rows.Count; i++)
                {
                    if (!Convert.ToBoolean(dgvOrderList.Rows[i].Cells[0].Value))
                    {
                        checkAll = false;

                    }
                    else
                    {
                        count++;
                    }
                }
                chkBoxAll.Checked = checkAll;
                if (count > 0)
                {
                    lblSave.Enabled = true;
                }
                else
                {
                    lblSave.Enabled = false;
                }
                // The total is recomputed because the set of checked rows changed.
                mathmoney();
            }
        }

        /// <summary>
        /// the order list view
        /// </summary>
        private void InitOrderListView()
        {
            // pnlWangOrderListTitle sits directly above the grid in the designer and takes the
            // place of the headers. The column widths below come from its labels so that the two
            // line up.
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
            dgvOrderList.ReadOnly = false;
            dgvOrderList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvOrderList.RowHeadersVisible = false;
            dgvOrderList.ScrollBars = ScrollBars.None;
            dgvOrderList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvOrderList.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            dgvOrderList.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(229, 235, 238);
            dgvOrderList.DefaultCellStyle.SelectionBackColor = Color.FromArgb(199, 199, 199);
            dgvOrderList.DefaultCellStyle.SelectionForeColor = dgvOrderList.DefaultCellStyle.ForeColor;
            // With EditOnEnter the quantity cell starts editing as soon as it is entered; the
            // other columns are read-only.
            dgvOrderList.EditMode = DataGridViewEditMode.EditOnEnter;

            //选择
            DataGridViewCheckBoxColumn columCheckBox = new DataGridViewCheckBoxColumn();
            columCheckBox.Width = chkBoxAll.Width;
            columCheckBox.Visible = true;
            // The box cannot be edited directly; dgvOrderList_CellClick toggles its value instead.
            columCheckBox.ReadOnly = true;
            columCheckBox.Name = "选择";
            dgvOrderList.Columns.Add(columCheckBox);

            List<DataGridViewTextBoxColumn> cTemp = new List<DataGridViewTextBoxColumn>();
            DataGridViewTextBoxColumn column;

            //商品名称
            column = new DataGridViewTextBoxColumn();
            column.Name = "名称";
            column.ReadOnly = true;
            column.Visible = true;
            column.Width = lblOrderName.Width;
            dgvOrderList.Columns.Add(column);

            //-
            DataGridViewButtonColumn btnjian = new DataGridViewButtonColumn();
            // dgvOrderList_CellContentClick tests for this column name; the column sits at index
            // 2.
            btnjian.Name = "jian";
            btnjian.ReadOnly = true;
            btnjian.Visible = true;
            btnjian.Width = 35;
            dgvOrderList.Columns.Add(btnjian);

            //数量
            column = new DataGridViewTextBoxColumn();
            column.Name = "数量";
            column.ReadOnly = false;
            column.Visible = true;
            // The two 35-pixel buttons plus this column fill the quantity header label: 35 + (114
            // − 70) + 35 = 114 with the designer width.
            column.Width = lblOrderCount.Width - 70;
            dgvOrderList.Columns.Add(column);

            //+
            DataGridViewButtonColumn btnjia = new DataGridViewButtonColumn();
            btnjia.Name = "jia";
            btnjia.ReadOnly = true;
            btnjia.Visible = true;
            btnjia.Width = 35;
            dgvOrderList.Columns.Add(btnjia);

            //单价
            column = new DataGridViewTextBoxColumn();
            column.Name = "单价";
            column.ReadOnly = true;
            column.Visible = true;
            column.Width = lblOrderPrice.Width;
            // Price and subtotal are collected and added together last. This gives the final order
            // 0 check, 1 name, 2 -, 3 quantity, 4 +, 5 price, 6 subtotal, which the handlers index
            // by number.
            cTemp.Add(column);

            //小计
            column = new DataGridViewTextBoxColumn();
            column.Name = "小计";
            column.ReadOnly = true;
            column.Visible = true;
            column.Width = lblAccount.Width;
            cTemp.Add(column);

            dgvOrderList.Columns.AddRange(cTemp.ToArray());
        }

        /// <summary>
        /// Needs an AliPID and a Store in the service config; without them only a message is shown
        /// and the grid stays empty. The load runs on a background thread, which does not keep the
        /// process alive, and the trade number is passed inside an object[].
        /// </summary>
        private void LoadRefundList(string outTradeNo = "")
        {
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                lblLoading.Visible = true;
                if (threadLoadRefund != null)
                {
                    threadLoadRefund.Abort();
                    threadLoadRefund = null;
                }
                var parameter = new object[] { outTradeNo};
                threadLoadRefund = new Thread(new ParameterizedThreadStart(DoLoadRefundList));
                threadLoadRefund.IsBackground = true;
                threadLoadRefund.Start(parameter);
            }
            else
            {
                LFMessageBox.Show("暂无pid或商店设置，请先设置");
            }
        }

        /// <summary>
        /// Runs on the worker thread and checks the config again. The call returns nothing here;
        /// the form receives the records through OnEnableRefundLoadCompeleted.
        /// </summary>
        private void DoLoadRefundList(object parameter)
        {
            object[] parm = parameter as object[];
            string outTradeNo = parm[0].ToString();
            string out_request_no =string.Empty;
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                WangOrderService.Instance.LoadEnableRefundRecords(WangOrderService.Instance.WangOrderConfig.AliPID, WangOrderService.Instance.WangOrderConfig.Store.Shop_id, outTradeNo, out_request_no);
            }
        }

        /// <summary>
        /// All control work goes through InvokeAction, because the service raises this event from
        /// outside the UI code. An empty list shows a message and closes the form through DoClose.
        /// A failure leaves the form open with Save disabled. In every case the worker field is
        /// then cleared.
        /// </summary>
        private void Instance_OnEnableRefundLoadCompeleted(object sender, WangEnableRefundRecordArg e)
        {
            Action action = null;
            if (e.Result)
            {
                if (action == null)
                {
                    action = new Action(() =>
                   {
                       this.wangOrderDetail = e.ListDetail;
                       if (wangOrderDetail.Count > 0)
                       {
                           chkBoxAll.Checked = true; lblSave.Enabled = true;
                           InitData();
                       }
                       else
                       {
                           lblLoading.Visible = false;
                           chkBoxAll.Checked = false;
                           lblSave.Enabled = false;
                           LFMessageBox.Show("无可退记录！");
                           DoClose();
                       }
                   });
                }
                InvokeAction(action);

            }
            else
            {
                InvokeAction(() =>
                {
                    lblLoading.Visible = false;
                    chkBoxAll.Checked = false;
                    lblSave.Enabled = false;
                    LFMessageBox.Show("可退记录数据加载失败！");
                });
            }
            threadLoadRefund = null;

        }

        /// <summary>
        /// Rebuilds the grid from wangOrderDetail, adding the cells in the column order set up by
        /// InitOrderListView. Every row starts checked, and the check cell's Tag holds the detail
        /// that the handlers read. The + cell's Tag keeps the loaded Num as the cap for
        /// ValidateStr. Rows at odd positions (the second, fourth and so on) get a light grey
        /// background. mathmoney runs at the end, so the total covers all rows.
        /// </summary>
        private void InitData()
        {
            dgvOrderList.Rows.Clear();
            lblLoading.Visible = false;
            if (wangOrderDetail != null)
            {
                int rowcount = 0;
                DataGridViewRow purchaseRow;
                DataGridViewCheckBoxCell checkCell;
                DataGridViewTextBoxCell textCell;
                DataGridViewButtonCell buttonCell;

                foreach (var wod in wangOrderDetail)
                {
                    purchaseRow = new DataGridViewRow();
                    purchaseRow.Tag = wod;
                    checkCell = new DataGridViewCheckBoxCell();
                    checkCell.Tag = wod;
                    checkCell.Value = true;
                    purchaseRow.Cells.Add(checkCell);

                    textCell = new DataGridViewTextBoxCell();
                    textCell.Style = new DataGridViewCellStyle();
                    textCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    textCell.Value = wod.Subject;
                    purchaseRow.Cells.Add(textCell);

                    buttonCell = new DataGridViewButtonCell();
                    buttonCell.Value = "-";
                    buttonCell.Tag = 1;
                    buttonCell.Style.Padding = new Padding(7, 2, 7, 2);
                    purchaseRow.Cells.Add(buttonCell);

                    textCell = new DataGridViewTextBoxCell();
                    textCell.Style = new DataGridViewCellStyle();
                    textCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    textCell.Value = wod.Num.ToString();
                    purchaseRow.Cells.Add(textCell);

                    buttonCell = new DataGridViewButtonCell();
                    buttonCell.Value = "+";
                    buttonCell.Tag = wod.Num;
                    buttonCell.Style.Padding = new Padding(7, 2, 7, 2);
                    purchaseRow.Cells.Add(buttonCell);

                    textCell = new DataGridViewTextBoxCell();
                    textCell.Style = new DataGridViewCellStyle();
                    textCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    textCell.Value = wod.Price.ToString();
                    purchaseRow.Cells.Add(textCell);

                    textCell = new DataGridViewTextBoxCell();
                    textCell.Style = new DataGridViewCellStyle();
                    textCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    textCell.Value = (wod.Price * wod.Num).ToString();

                    purchaseRow.Cells.Add(textCell);
                    dgvOrderList.Rows.Add(purchaseRow);
                    if (rowcount % 2 != 0)
                    {
                        foreach (DataGridViewCell cell in purchaseRow.Cells)
                        {
                            cell.Style.BackColor = Color.FromArgb(249, 249, 249);
                        }
                    }
                    rowcount++;
                }
                mathmoney();
            }
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            DoClose();
        }

        /// <summary>
        /// Sends the closing form of MaskMessage to hWnd before Close. The close button, Cancel,
        /// the empty-list case and a successful refund all go through here.
        /// </summary>
        private void DoClose()
        {
            Win32Utils.SendMessage(hWnd, MaskMessage, 1, 1);
            this.Close();
        }

        /// <summary>
        /// Drags the form down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void DragFormDown(object sender, MouseEventArgs e)
        {
            _formX = e.X - 1;
            _formY = e.Y - 1;
        }

        /// <summary>
        /// Drags the form move.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void DragFormMove(object sender, MouseEventArgs e)
        {
            // Acts only while the left button is held. Example: a press at (100,10) stores (99,9),
            // so a cursor at screen (600,300) puts the form's top-left at (501,291).
            if (e.Button == MouseButtons.Left)
            {
                this.Left = Cursor.Position.X - _formX;
                this.Top = Cursor.Position.Y - _formY;
            }
        }

        /// <summary>
        /// Initializes the control color.
        /// </summary>
        private void InitControlColor()
        {
            // Takes the theme color from ColorService, overriding the designer colors.
            // Instance_OnAppColorChanged applies it again whenever the theme color changes.
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
            pnlWangOrderListTitle.BackColor = ColorService.Instance.NormalColor;
            lblSave.BackColor = ColorService.Instance.NormalColor;
            lblLoading.ForeColor = ColorService.Instance.NormalColor;
        }

        /// <summary>
        /// Handles the OnAppColorChanged event of the Instance control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            this.InitControlColor();
        }

        /// <summary>
        /// Runs the action synchronously on the UI thread and skips it once the form is disposed.
        /// Exceptions from Invoke or from the action are logged and not rethrown, so the event that
        /// called this never sees them.
        /// </summary>
        private void InvokeAction(Action action)
        {
            if (this != null && !IsDisposed)
            {
                try
                {
                    Invoke(action);
                }
                catch (Exception ex)
                {
                    LogUtil.ErrorLog(string.Empty, ex);
                }
            }
        }

        /// <summary>
        /// The box has already toggled when Click fires, so val is its new state, and every row's
        /// check cell is set to it. Save follows val directly: checking the box with an empty grid
        /// enables Save, and lblSave_Click then reports that nothing is selected.
        /// </summary>
        private void chkBoxAll_Click(object sender, EventArgs e)
        {
            bool val = chkBoxAll.Checked;
            for (int i = 0; i < dgvOrderList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgvOrderList.Rows[i].Cells[0].Value) != val)
                {
                    dgvOrderList.Rows[i].Cells[0].Value = val;
                }

            }

            if (val)
            {
                lblSave.Enabled = true;
            }
            else
            {
                lblSave.Enabled = false;
            }
            mathmoney();
        }

        private void lblCancel_Click(object sender, EventArgs e)
        {
            DoClose();
        }

        /// <summary>
        /// Builds the refund from the rows checked at click time; each row's detail, with the Num
        /// the edits set, becomes a WangOrderRefundDetail. The list is sent as JSON. The password
        /// is sent as the lower-cased EncryptUtil.Md5 of the trimmed text. The amount is the text
        /// in txtBoxPrice, which mathmoney fills but which stays editable. The remark is sent as
        /// request_no.
        /// </summary>
        private void lblSave_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            try
            {
                string psw = EncryptUtil.Md5(txtBoxPsw.Text.Trim()).ToLower();
                string price = txtBoxPrice.Text.Trim();
                string outTradeNo = Out_trade_no;
                string request_no = txtBoxRemark.Text.Trim();
                List<WangOrderRefundDetail> refundlist = new List<WangOrderRefundDetail>();
                for (int i = 0; i < dgvOrderList.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgvOrderList.Rows[i].Cells[0].Value) == true)
                    {
                        var wod = dgvOrderList.Rows[i].Cells[0].Tag as WangOrderDetail;
                        WangOrderRefundDetail wordd = new WangOrderRefundDetail();
                        wordd.food_id = wod.Food_id;
                        wordd.num = wod.Num;
                        wordd.price = wod.Price.ToString();
                        wordd.subject = wod.Subject;
                        refundlist.Add(wordd);
                    }
                }
                if (refundlist.Count < 1)
                {
                    LFMessageBox.Show("请选择需要退款的记录！");
                    this.Enabled = true;
                    return;
                }
                string subjects = JsonHelper.Serialize(refundlist);

                if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
                {
                    // Subscribed before the call, so the completion handler is already in place
                    // when the service raises the event.
                    WangOrderService.Instance.OnRefundCompeleted += Instance_OnRefundCompeleted;
                    WangOrderService.Instance.SaveRefundRecords(WangOrderService.Instance.WangOrderConfig.AliPID, WangOrderService.Instance.WangOrderConfig.Store.Shop_id, outTradeNo, psw, price, request_no, subjects);
                }
                else
                {
                    LFMessageBox.Show("暂无pid或商店设置，请先设置");
                }
                // Re-enables the form as soon as SaveRefundRecords returns, whether or not the
                // result has arrived.
                this.Enabled = true;
            }
            catch (Exception ex)
            {
                // Removes the subscription on error, so a retry adds only one.
                WangOrderService.Instance.OnRefundCompeleted -= Instance_OnRefundCompeleted;
                LogUtil.ErrorLog(string.Empty, ex);
                LFMessageBox.Show(ex.Message);
                this.Enabled = true;
            }
        }
    }
}
