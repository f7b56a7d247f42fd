namespace MelreRo.FenneVex.Module.MobilePay
{
    partial class PayTypeFrm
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
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.tbAuthCode = new System.Windows.Forms.TextBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblOK = new System.Windows.Forms.Label();
            this.lblCancel = new System.Windows.Forms.Label();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(400, 40);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "移动支付";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblAmount.Location = new System.Drawing.Point(20, 55);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblCode.Location = new System.Drawing.Point(20, 95);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "付款码：";
            // 
            // tbAuthCode
            // 
            this.tbAuthCode.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tbAuthCode.Location = new System.Drawing.Point(100, 91);
            this.tbAuthCode.Name = "tbAuthCode";
            this.tbAuthCode.Size = new System.Drawing.Size(270, 27);
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(20, 130);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(360, 22);
            // 
            // lblOK
            // 
            this.lblOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOK.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblOK.ForeColor = System.Drawing.Color.White;
            this.lblOK.Location = new System.Drawing.Point(200, 170);
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new System.Drawing.Size(80, 32);
            this.lblOK.Text = "确定收款";
            this.lblOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(181, 181, 181);
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Location = new System.Drawing.Point(290, 170);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(80, 32);
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PayTypeFrm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ClientSize = new System.Drawing.Size(400, 220);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.tbAuthCode);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.lblCancel);
            this.Controls.Add(this.pnlHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PayTypeFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "移动支付";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox tbAuthCode;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblOK;
        private System.Windows.Forms.Label lblCancel;
    }
}
