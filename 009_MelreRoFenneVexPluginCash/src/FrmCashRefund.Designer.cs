namespace MelreRo.FenneVex.Plugin.Cash
{
    partial class FrmCashRefund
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
            this.lblOrder = new System.Windows.Forms.Label();
            this.lblAccount = new System.Windows.Forms.Label();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblRefundMoney = new System.Windows.Forms.Label();
            this.txtRefundMoney = new System.Windows.Forms.TextBox();
            this.lblMoneyOff = new System.Windows.Forms.Label();
            this.txtMoneyOff = new System.Windows.Forms.TextBox();
            this.lblReason = new System.Windows.Forms.Label();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.lblSure = new System.Windows.Forms.Label();
            this.lblCancel = new System.Windows.Forms.Label();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(380, 40);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "退款";
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Location = new System.Drawing.Point(30, 58);
            this.lblOrder.Name = "lblOrder";
            // 
            // the fields
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(30, 93);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Text = "授权账号";
            this.txtAccount.Location = new System.Drawing.Point(110, 90);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(220, 23);
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(30, 129);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "授权密码";
            this.txtPassword.Location = new System.Drawing.Point(110, 126);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(220, 23);
            this.txtPassword.UseSystemPasswordChar = true;
            this.lblRefundMoney.AutoSize = true;
            this.lblRefundMoney.Location = new System.Drawing.Point(30, 165);
            this.lblRefundMoney.Name = "lblRefundMoney";
            this.lblRefundMoney.Text = "退款金额";
            this.txtRefundMoney.Location = new System.Drawing.Point(110, 162);
            this.txtRefundMoney.Name = "txtRefundMoney";
            this.txtRefundMoney.Size = new System.Drawing.Size(220, 23);
            this.lblMoneyOff.AutoSize = true;
            this.lblMoneyOff.Location = new System.Drawing.Point(30, 201);
            this.lblMoneyOff.Name = "lblMoneyOff";
            this.lblMoneyOff.Text = "优惠金额";
            this.txtMoneyOff.Location = new System.Drawing.Point(110, 198);
            this.txtMoneyOff.Name = "txtMoneyOff";
            this.txtMoneyOff.Size = new System.Drawing.Size(220, 23);
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(30, 237);
            this.lblReason.Name = "lblReason";
            this.lblReason.Text = "退款原因";
            this.txtReason.Location = new System.Drawing.Point(110, 234);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(220, 23);
            // 
            // lblSure, lblCancel
            // 
            this.lblSure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSure.ForeColor = System.Drawing.Color.White;
            this.lblSure.Location = new System.Drawing.Point(95, 280);
            this.lblSure.Name = "lblSure";
            this.lblSure.Size = new System.Drawing.Size(85, 32);
            this.lblSure.Text = "确定";
            this.lblSure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSure.Click += new System.EventHandler(this.lblSure_Click);
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Location = new System.Drawing.Point(200, 280);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(85, 32);
            this.lblCancel.Text = "取 消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // FrmCashRefund
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 330);
            this.Controls.Add(this.lblCancel);
            this.Controls.Add(this.lblSure);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtRefundMoney);
            this.Controls.Add(this.lblRefundMoney);
            this.Controls.Add(this.txtMoneyOff);
            this.Controls.Add(this.lblMoneyOff);
            this.Controls.Add(this.txtReason);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.pnlTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCashRefund";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "退款";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblRefundMoney;
        private System.Windows.Forms.TextBox txtRefundMoney;
        private System.Windows.Forms.Label lblMoneyOff;
        private System.Windows.Forms.TextBox txtMoneyOff;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.TextBox txtReason;
        private System.Windows.Forms.Label lblSure;
        private System.Windows.Forms.Label lblCancel;
    }
}
