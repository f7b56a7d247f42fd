namespace MelreRo.FenneVex.Plugin.PrePay
{
    partial class CashPlugInFrm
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblSettings = new System.Windows.Forms.Label();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.dgvOrders = new System.Windows.Forms.DataGridView();
            this.colOrderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFinishMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cashUCPage = new MelreRo.FenneVex.Plugin.PrePay.CashUCPage();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.lblRefresh);
            this.pnlTitle.Controls.Add(this.lblSettings);
            this.pnlTitle.Controls.Add(this.lblAccount);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(760, 48);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "预授权订单";
            // 
            // lblRefresh
            // 
            this.lblRefresh.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.ForeColor = System.Drawing.Color.White;
            this.lblRefresh.Location = new System.Drawing.Point(470, 8);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(85, 32);
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // lblSettings
            // 
            this.lblSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSettings.ForeColor = System.Drawing.Color.White;
            this.lblSettings.Location = new System.Drawing.Point(565, 8);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(85, 32);
            this.lblSettings.Text = "设置";
            this.lblSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSettings.Click += new System.EventHandler(this.lblSettings_Click);
            // 
            // lblAccount
            // 
            this.lblAccount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAccount.ForeColor = System.Drawing.Color.White;
            this.lblAccount.Location = new System.Drawing.Point(660, 8);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(85, 32);
            this.lblAccount.Text = "结算";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAccount.Click += new System.EventHandler(this.lblAccount_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(760, 20);
            // 
            // dgvOrders
            // 
            this.dgvOrders.AllowUserToAddRows = false;
            this.dgvOrders.AllowUserToDeleteRows = false;
            this.dgvOrders.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOrders.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colOrderId, this.colPayment, this.colPayMoney, this.colFinishMoney, this.colStatus, this.colAddTime });
            this.dgvOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrders.EnableHeadersVisualStyles = false;
            this.dgvOrders.Name = "dgvOrders";
            this.dgvOrders.ReadOnly = true;
            this.dgvOrders.RowHeadersVisible = false;
            this.dgvOrders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrders.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvOrders_CellFormatting);
            this.colOrderId.DataPropertyName = "OrderId";
            this.colOrderId.Name = "colOrderId";
            this.colOrderId.HeaderText = "订单号";
            this.colOrderId.FillWeight = 160F;
            this.colPayment.DataPropertyName = "Payment";
            this.colPayment.Name = "colPayment";
            this.colPayment.HeaderText = "支付方式";
            this.colPayMoney.DataPropertyName = "PayMoney";
            this.colPayMoney.Name = "colPayMoney";
            this.colPayMoney.HeaderText = "授权金额";
            this.colPayMoney.DefaultCellStyle.Format = "F2";
            this.colFinishMoney.DataPropertyName = "Pri_Paymoney";
            this.colFinishMoney.Name = "colFinishMoney";
            this.colFinishMoney.HeaderText = "完成金额";
            this.colFinishMoney.DefaultCellStyle.Format = "F2";
            this.colStatus.DataPropertyName = "PayStatus";
            this.colStatus.Name = "colStatus";
            this.colStatus.HeaderText = "状态";
            this.colAddTime.DataPropertyName = "AddTime";
            this.colAddTime.Name = "colAddTime";
            this.colAddTime.HeaderText = "授权时间";
            this.colAddTime.FillWeight = 140F;
            // 
            // cashUCPage
            // 
            this.cashUCPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cashUCPage.Name = "cashUCPage";
            this.cashUCPage.Size = new System.Drawing.Size(760, 25);
            // 
            // CashPlugInFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.dgvOrders);
            this.Controls.Add(this.cashUCPage);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "CashPlugInFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "预授权";
            this.Load += new System.EventHandler(this.CashPlugInFrm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CashPlugInFrm_FormClosed);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.DataGridView dgvOrders;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFinishMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddTime;
        private CashUCPage cashUCPage;
    }
}
