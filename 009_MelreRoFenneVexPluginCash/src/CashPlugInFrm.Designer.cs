namespace MelreRo.FenneVex.Plugin.Cash
{
    partial class CashPlugInFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MelreRo.FenneVex.Application.ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblAccountRecord = new System.Windows.Forms.Label();
            this.lblOrderDetail = new System.Windows.Forms.Label();
            this.lblRefundDetail = new System.Windows.Forms.Label();
            this.lblSettingRing = new System.Windows.Forms.Label();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.txtOrderId = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.dgvOrders = new System.Windows.Forms.DataGridView();
            this.colOrderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPriPaymoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRefundMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTitle.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.lblAccount);
            this.pnlTitle.Controls.Add(this.lblAccountRecord);
            this.pnlTitle.Controls.Add(this.lblOrderDetail);
            this.pnlTitle.Controls.Add(this.lblRefundDetail);
            this.pnlTitle.Controls.Add(this.lblSettingRing);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(760, 48);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "收银流水";
            this.lblAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAccount.ForeColor = System.Drawing.Color.White;
            this.lblAccount.Location = new System.Drawing.Point(150, 8);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(90, 32);
            this.lblAccount.Text = "结算";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAccount.Click += new System.EventHandler(this.lblAccount_Click);
            this.lblAccountRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAccountRecord.ForeColor = System.Drawing.Color.White;
            this.lblAccountRecord.Location = new System.Drawing.Point(245, 8);
            this.lblAccountRecord.Name = "lblAccountRecord";
            this.lblAccountRecord.Size = new System.Drawing.Size(90, 32);
            this.lblAccountRecord.Text = "结算记录";
            this.lblAccountRecord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAccountRecord.Click += new System.EventHandler(this.lblAccountRecord_Click);
            this.lblOrderDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOrderDetail.ForeColor = System.Drawing.Color.White;
            this.lblOrderDetail.Location = new System.Drawing.Point(340, 8);
            this.lblOrderDetail.Name = "lblOrderDetail";
            this.lblOrderDetail.Size = new System.Drawing.Size(90, 32);
            this.lblOrderDetail.Text = "订单详情";
            this.lblOrderDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOrderDetail.Click += new System.EventHandler(this.lblOrderDetail_Click);
            this.lblRefundDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefundDetail.ForeColor = System.Drawing.Color.White;
            this.lblRefundDetail.Location = new System.Drawing.Point(435, 8);
            this.lblRefundDetail.Name = "lblRefundDetail";
            this.lblRefundDetail.Size = new System.Drawing.Size(90, 32);
            this.lblRefundDetail.Text = "退款记录";
            this.lblRefundDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRefundDetail.Click += new System.EventHandler(this.lblRefundDetail_Click);
            this.lblSettingRing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSettingRing.ForeColor = System.Drawing.Color.White;
            this.lblSettingRing.Location = new System.Drawing.Point(530, 8);
            this.lblSettingRing.Name = "lblSettingRing";
            this.lblSettingRing.Size = new System.Drawing.Size(90, 32);
            this.lblSettingRing.Text = "声音设置";
            this.lblSettingRing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSettingRing.Click += new System.EventHandler(this.lblSettingRing_Click);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.txtOrderId);
            this.pnlSearch.Controls.Add(this.lblSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(760, 44);
            this.txtOrderId.Location = new System.Drawing.Point(12, 10);
            this.txtOrderId.Name = "txtOrderId";
            this.txtOrderId.Size = new System.Drawing.Size(240, 23);
            this.lblSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSearch.ForeColor = System.Drawing.Color.White;
            this.lblSearch.Location = new System.Drawing.Point(262, 7);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(90, 30);
            this.lblSearch.Text = "查询订单";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSearch.Click += new System.EventHandler(this.lblSearch_Click);
            // 
            // dgvOrders
            // 
            this.dgvOrders.AllowUserToAddRows = false;
            this.dgvOrders.AllowUserToDeleteRows = false;
            this.dgvOrders.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colOrderId, this.colPayment, this.colPayMoney, this.colPriPaymoney, this.colRefundMoney, this.colPayStatus, this.colPayTime });
            this.dgvOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrders.EnableHeadersVisualStyles = false;
            this.dgvOrders.MultiSelect = false;
            this.dgvOrders.Name = "dgvOrders";
            this.dgvOrders.ReadOnly = true;
            this.dgvOrders.RowHeadersVisible = false;
            this.dgvOrders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrders.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrders_CellDoubleClick);
            this.dgvOrders.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvOrders_CellFormatting);
            this.colOrderId.DataPropertyName = "OrderId";
            this.colOrderId.Name = "colOrderId";
            this.colOrderId.HeaderText = "订单号";
            this.colOrderId.Width = 170;
            this.colPayment.DataPropertyName = "Payment";
            this.colPayment.Name = "colPayment";
            this.colPayment.HeaderText = "支付方式";
            this.colPayment.Width = 80;
            this.colPayMoney.DataPropertyName = "PayMoney";
            this.colPayMoney.Name = "colPayMoney";
            this.colPayMoney.HeaderText = "订单金额";
            this.colPayMoney.Width = 80;
            this.colPayMoney.DefaultCellStyle.Format = "F2";
            this.colPriPaymoney.DataPropertyName = "Pri_Paymoney";
            this.colPriPaymoney.Name = "colPriPaymoney";
            this.colPriPaymoney.HeaderText = "实收金额";
            this.colPriPaymoney.Width = 80;
            this.colPriPaymoney.DefaultCellStyle.Format = "F2";
            this.colRefundMoney.DataPropertyName = "RefundMoney";
            this.colRefundMoney.Name = "colRefundMoney";
            this.colRefundMoney.HeaderText = "退款金额";
            this.colRefundMoney.Width = 80;
            this.colRefundMoney.DefaultCellStyle.Format = "F2";
            this.colPayStatus.DataPropertyName = "PayStatus";
            this.colPayStatus.Name = "colPayStatus";
            this.colPayStatus.HeaderText = "状态";
            this.colPayStatus.Width = 70;
            this.colPayTime.DataPropertyName = "PayTime";
            this.colPayTime.Name = "colPayTime";
            this.colPayTime.HeaderText = "支付时间";
            this.colPayTime.Width = 150;
            // 
            // CashPlugInFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(760, 500);
            this.Controls.Add(this.dgvOrders);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.pnlTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "CashPlugInFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收银";
            this.Load += new System.EventHandler(this.CashPlugInFrm_Load);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblAccountRecord;
        private System.Windows.Forms.Label lblOrderDetail;
        private System.Windows.Forms.Label lblRefundDetail;
        private System.Windows.Forms.Label lblSettingRing;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.TextBox txtOrderId;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.DataGridView dgvOrders;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPriPaymoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRefundMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayTime;
    }
}
