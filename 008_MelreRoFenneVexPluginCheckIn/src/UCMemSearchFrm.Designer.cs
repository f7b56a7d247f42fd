namespace MelreRo.FenneVex.Plugin.CheckIn
{
    partial class UCMemSearchFrm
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.tbCardNum = new System.Windows.Forms.TextBox();
            this.lblTel = new System.Windows.Forms.Label();
            this.tbTel = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.lblBack = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(19, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "会员查询";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblNum.Location = new System.Drawing.Point(27, 72);
            this.lblNum.Name = "lblNum";
            this.lblNum.Text = "卡号：";
            // 
            // tbCardNum
            // 
            this.tbCardNum.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.tbCardNum.Location = new System.Drawing.Point(81, 68);
            this.tbCardNum.Name = "tbCardNum";
            this.tbCardNum.Size = new System.Drawing.Size(190, 29);
            this.tbCardNum.TabIndex = 0;
            // 
            // lblTel
            // 
            this.lblTel.AutoSize = true;
            this.lblTel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTel.Location = new System.Drawing.Point(287, 72);
            this.lblTel.Name = "lblTel";
            this.lblTel.Text = "手机号：";
            // 
            // tbTel
            // 
            this.tbTel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.tbTel.Location = new System.Drawing.Point(352, 68);
            this.tbTel.Name = "tbTel";
            this.tbTel.Size = new System.Drawing.Size(190, 29);
            this.tbTel.TabIndex = 1;
            // 
            // lblSearch
            // 
            this.lblSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSearch.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblSearch.ForeColor = System.Drawing.Color.White;
            this.lblSearch.Location = new System.Drawing.Point(565, 67);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(74, 32);
            this.lblSearch.Text = "查询";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBack
            // 
            this.lblBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBack.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblBack.ForeColor = System.Drawing.Color.White;
            this.lblBack.Location = new System.Drawing.Point(584, 9);
            this.lblBack.Name = "lblBack";
            this.lblBack.Size = new System.Drawing.Size(74, 32);
            this.lblBack.Text = "返回";
            this.lblBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult
            // 
            this.lblResult.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblResult.Location = new System.Drawing.Point(27, 120);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(630, 360);
            // 
            // UCMemSearchFrm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblBack);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.tbTel);
            this.Controls.Add(this.lblTel);
            this.Controls.Add(this.tbCardNum);
            this.Controls.Add(this.lblNum);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "UCMemSearchFrm";
            this.Size = new System.Drawing.Size(688, 518);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.TextBox tbCardNum;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.TextBox tbTel;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Label lblBack;
        private System.Windows.Forms.Label lblResult;
    }
}
