namespace MelreRo.FenneVex.Plugin.Cash
{
    partial class OrderDetailFrm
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
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.labRunMessge = new System.Windows.Forms.Label();
            this.lblUpdateOrderInfor = new System.Windows.Forms.Label();
            this.lblRefund = new System.Windows.Forms.Label();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pbClose);
            this.pnlTitle.Controls.Add(this.lblName);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(460, 40);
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
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(8, 8);
            this.lblName.Name = "lblName";
            this.lblName.Text = "订单详情";
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblInfo.Location = new System.Drawing.Point(20, 52);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(420, 260);
            // 
            // labRunMessge
            // 
            this.labRunMessge.ForeColor = System.Drawing.Color.Red;
            this.labRunMessge.Location = new System.Drawing.Point(20, 318);
            this.labRunMessge.Name = "labRunMessge";
            this.labRunMessge.Size = new System.Drawing.Size(420, 20);
            // 
            // lblUpdateOrderInfor
            // 
            this.lblUpdateOrderInfor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdateOrderInfor.ForeColor = System.Drawing.Color.White;
            this.lblUpdateOrderInfor.Location = new System.Drawing.Point(130, 348);
            this.lblUpdateOrderInfor.Name = "lblUpdateOrderInfor";
            this.lblUpdateOrderInfor.Size = new System.Drawing.Size(90, 32);
            this.lblUpdateOrderInfor.Text = "更新订单";
            this.lblUpdateOrderInfor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUpdateOrderInfor.Click += new System.EventHandler(this.lblUpdateOrderInfor_Click);
            // 
            // lblRefund
            // 
            this.lblRefund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefund.ForeColor = System.Drawing.Color.White;
            this.lblRefund.Location = new System.Drawing.Point(240, 348);
            this.lblRefund.Name = "lblRefund";
            this.lblRefund.Size = new System.Drawing.Size(90, 32);
            this.lblRefund.Text = "退款";
            this.lblRefund.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRefund.Click += new System.EventHandler(this.lblRefund_Click);
            // 
            // OrderDetailFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 400);
            this.Controls.Add(this.lblRefund);
            this.Controls.Add(this.lblUpdateOrderInfor);
            this.Controls.Add(this.labRunMessge);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pnlTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OrderDetailFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "订单详情";
            this.Shown += new System.EventHandler(this.OrderDetailFrm_Shown);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label labRunMessge;
        private System.Windows.Forms.Label lblUpdateOrderInfor;
        private System.Windows.Forms.Label lblRefund;
    }
}
