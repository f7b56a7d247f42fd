namespace MelreRo.FenneVex.Plugin.Member
{
    partial class PayOrderPreFrm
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
            this.lblMember = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.tbAmount = new System.Windows.Forms.TextBox();
            this.lblYuan = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.tbDiscount = new System.Windows.Forms.TextBox();
            this.lblZhe = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblNext = new System.Windows.Forms.Label();
            this.lblCancel = new System.Windows.Forms.Label();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(460, 40);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "会员消费";
            // 
            // lblMember
            // 
            this.lblMember.AutoSize = true;
            this.lblMember.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblMember.Location = new System.Drawing.Point(20, 55);
            this.lblMember.Name = "lblMember";
            this.lblMember.Text = "当前消费会员：";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblAmount.Location = new System.Drawing.Point(20, 100);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "消费金额：";
            // 
            // tbAmount
            // 
            this.tbAmount.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tbAmount.Location = new System.Drawing.Point(110, 96);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(200, 27);
            // 
            // lblYuan
            // 
            this.lblYuan.AutoSize = true;
            this.lblYuan.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblYuan.Location = new System.Drawing.Point(320, 100);
            this.lblYuan.Name = "lblYuan";
            this.lblYuan.Text = "元";
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblDiscount.Location = new System.Drawing.Point(20, 145);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Text = "折扣：";
            // 
            // tbDiscount
            // 
            this.tbDiscount.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tbDiscount.Location = new System.Drawing.Point(110, 141);
            this.tbDiscount.Name = "tbDiscount";
            this.tbDiscount.Size = new System.Drawing.Size(200, 27);
            this.tbDiscount.Text = "10";
            // 
            // lblZhe
            // 
            this.lblZhe.AutoSize = true;
            this.lblZhe.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblZhe.Location = new System.Drawing.Point(320, 145);
            this.lblZhe.Name = "lblZhe";
            this.lblZhe.Text = "折";
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(20, 180);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(420, 22);
            // 
            // lblNext
            // 
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblNext.ForeColor = System.Drawing.Color.White;
            this.lblNext.Location = new System.Drawing.Point(260, 212);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(80, 32);
            this.lblNext.Text = "下一步";
            this.lblNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(181, 181, 181);
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Location = new System.Drawing.Point(350, 212);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(80, 32);
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PayOrderPreFrm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ClientSize = new System.Drawing.Size(460, 260);
            this.Controls.Add(this.lblMember);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.tbAmount);
            this.Controls.Add(this.lblYuan);
            this.Controls.Add(this.lblDiscount);
            this.Controls.Add(this.tbDiscount);
            this.Controls.Add(this.lblZhe);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lblNext);
            this.Controls.Add(this.lblCancel);
            this.Controls.Add(this.pnlHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PayOrderPreFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员消费";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMember;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox tbAmount;
        private System.Windows.Forms.Label lblYuan;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.TextBox tbDiscount;
        private System.Windows.Forms.Label lblZhe;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblNext;
        private System.Windows.Forms.Label lblCancel;
    }
}
