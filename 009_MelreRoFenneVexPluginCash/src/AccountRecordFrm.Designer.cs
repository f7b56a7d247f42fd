namespace MelreRo.FenneVex.Plugin.Cash
{
    partial class AccountRecordFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblBegin = new System.Windows.Forms.Label();
            this._dtpBeginTime = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this._dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.btn_find = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtOrderId = new System.Windows.Forms.TextBox();
            this.cmb_status = new System.Windows.Forms.ComboBox();
            this.cmb_tableid = new System.Windows.Forms.ComboBox();
            this.cmb_payment = new System.Windows.Forms.ComboBox();
            this._dgvCommodityInformation = new System.Windows.Forms.DataGridView();
            this.dgvAccount = new System.Windows.Forms.DataGridView();
            this.colStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaidCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRefundMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPriPayMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pager = new MelreRo.FenneVex.Plugin.Cash.Controls.AccountPager();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgvCommodityInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccount)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pbClose);
            this.pnlTitle.Controls.Add(this.lblName);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(700, 40);
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(40, 40);
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "btn_close_{0}.png";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(8, 8);
            this.lblName.Name = "lblName";
            this.lblName.Text = "结算记录";
            // 
            // lblBegin, _dtpBeginTime, lblEnd, _dtpEndTime
            // 
            this.lblBegin.AutoSize = true;
            this.lblBegin.Location = new System.Drawing.Point(15, 63);
            this.lblBegin.Text = "开始日期";
            this._dtpBeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpBeginTime.Location = new System.Drawing.Point(80, 60);
            this._dtpBeginTime.Name = "_dtpBeginTime";
            this._dtpBeginTime.Size = new System.Drawing.Size(150, 23);
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(260, 63);
            this.lblEnd.Text = "结束日期";
            this._dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpEndTime.Location = new System.Drawing.Point(325, 60);
            this._dtpEndTime.Name = "_dtpEndTime";
            this._dtpEndTime.Size = new System.Drawing.Size(150, 23);
            // 
            // btn_find
            // 
            this.btn_find.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_find.ForeColor = System.Drawing.Color.White;
            this.btn_find.Location = new System.Drawing.Point(575, 56);
            this.btn_find.Name = "btn_find";
            this.btn_find.Size = new System.Drawing.Size(80, 33);
            this.btn_find.Text = "查询";
            this.btn_find.Click += new System.EventHandler(this._btnSearch_Click);
            // 
            // btnSearch, txtOrderId, cmb_status, cmb_tableid, cmb_payment, _dgvCommodityInformation:
            // the order filters the code wires up; settlements have no order number, table,
            // status or payment, so they stay hidden.
            // 
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Visible = false;
            this.btnSearch.Click += new System.EventHandler(this._btnSearch_Click);
            this.txtOrderId.Name = "txtOrderId";
            this.txtOrderId.Visible = false;
            this.cmb_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_status.Items.AddRange(new object[] { "全部" });
            this.cmb_status.Name = "cmb_status";
            this.cmb_status.Visible = false;
            this.cmb_tableid.Name = "cmb_tableid";
            this.cmb_tableid.Visible = false;
            this.cmb_payment.Name = "cmb_payment";
            this.cmb_payment.Visible = false;
            this._dgvCommodityInformation.Name = "_dgvCommodityInformation";
            this._dgvCommodityInformation.Visible = false;
            // 
            // dgvAccount
            // 
            this.dgvAccount.AllowUserToAddRows = false;
            this.dgvAccount.AllowUserToDeleteRows = false;
            this.dgvAccount.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAccount.BackgroundColor = System.Drawing.Color.White;
            this.dgvAccount.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colStartTime, this.colEndTime, this.colPaidCount, this.colPayMoney, this.colRefundMoney, this.colPriPayMoney, this.colPrintStatus });
            this.dgvAccount.Location = new System.Drawing.Point(15, 100);
            this.dgvAccount.MultiSelect = false;
            this.dgvAccount.Name = "dgvAccount";
            this.dgvAccount.ReadOnly = true;
            this.dgvAccount.RowHeadersVisible = false;
            this.dgvAccount.RowTemplate.Height = 30;
            this.dgvAccount.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAccount.Size = new System.Drawing.Size(670, 300);
            this.dgvAccount.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvAccount_CellFormatting);
            this.dgvAccount.DoubleClick += new System.EventHandler(this._dgvAccount_DoubleClick);
            this.colStartTime.DataPropertyName = "StartTime";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.HeaderText = "开始时间";
            this.colStartTime.FillWeight = 150F;
            this.colEndTime.DataPropertyName = "EndTime";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.HeaderText = "结束时间";
            this.colEndTime.FillWeight = 150F;
            this.colPaidCount.DataPropertyName = "Total_paid_count";
            this.colPaidCount.Name = "colPaidCount";
            this.colPaidCount.HeaderText = "笔数";
            this.colPayMoney.DataPropertyName = "Total_paymoney";
            this.colPayMoney.Name = "colPayMoney";
            this.colPayMoney.HeaderText = "交易金额";
            this.colPayMoney.DefaultCellStyle.Format = "F2";
            this.colRefundMoney.DataPropertyName = "Total_refund_money";
            this.colRefundMoney.Name = "colRefundMoney";
            this.colRefundMoney.HeaderText = "退款金额";
            this.colRefundMoney.DefaultCellStyle.Format = "F2";
            this.colPriPayMoney.DataPropertyName = "Total_pri_paymoney";
            this.colPriPayMoney.Name = "colPriPayMoney";
            this.colPriPayMoney.HeaderText = "实收金额";
            this.colPriPayMoney.DefaultCellStyle.Format = "F2";
            this.colPrintStatus.DataPropertyName = "PrintStatus";
            this.colPrintStatus.Name = "colPrintStatus";
            this.colPrintStatus.HeaderText = "打印";
            // 
            // label1, label3, pager
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 415);
            this.label1.Name = "label1";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(160, 415);
            this.label3.Name = "label3";
            this.pager.Location = new System.Drawing.Point(485, 410);
            this.pager.Name = "pager";
            this.pager.Size = new System.Drawing.Size(200, 25);
            this.pager.PageChanged += new System.EventHandler(this.pager_PageChanged);
            // 
            // AccountRecordFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.pager);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvAccount);
            this.Controls.Add(this._dgvCommodityInformation);
            this.Controls.Add(this.cmb_payment);
            this.Controls.Add(this.cmb_tableid);
            this.Controls.Add(this.cmb_status);
            this.Controls.Add(this.txtOrderId);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btn_find);
            this.Controls.Add(this._dtpEndTime);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this._dtpBeginTime);
            this.Controls.Add(this.lblBegin);
            this.Controls.Add(this.pnlTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AccountRecordFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "结算记录";
            this.Load += new System.EventHandler(this.AccountFrm_Load);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgvCommodityInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblBegin;
        private System.Windows.Forms.DateTimePicker _dtpBeginTime;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker _dtpEndTime;
        private System.Windows.Forms.Button btn_find;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtOrderId;
        private System.Windows.Forms.ComboBox cmb_status;
        private System.Windows.Forms.ComboBox cmb_tableid;
        private System.Windows.Forms.ComboBox cmb_payment;
        private System.Windows.Forms.DataGridView _dgvCommodityInformation;
        private System.Windows.Forms.DataGridView dgvAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPaidCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRefundMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPriPayMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private MelreRo.FenneVex.Plugin.Cash.Controls.AccountPager pager;
    }
}
