namespace MelreRo.FenneVex.Plugin.Member
{
    partial class UCMemberRecord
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
            this.tbKeyWord = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.lblBack = new System.Windows.Forms.Label();
            this.pnlLvHeader = new System.Windows.Forms.Panel();
            this.dgvDataList = new MelreRo.FenneVex.Plugin.Member.Controls.DataGridViewEx();
            this.ucPager = new MelreRo.FenneVex.Plugin.Member.Controls.UCPager();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCash = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(20, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "会员记录查询";
            // 
            // tbKeyWord
            // 
            this.tbKeyWord.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tbKeyWord.Location = new System.Drawing.Point(150, 16);
            this.tbKeyWord.Name = "tbKeyWord";
            this.tbKeyWord.Size = new System.Drawing.Size(260, 27);
            // 
            // lblSearch
            // 
            this.lblSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSearch.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblSearch.ForeColor = System.Drawing.Color.White;
            this.lblSearch.Location = new System.Drawing.Point(420, 14);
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
            this.lblBack.Location = new System.Drawing.Point(594, 14);
            this.lblBack.Name = "lblBack";
            this.lblBack.Size = new System.Drawing.Size(74, 32);
            this.lblBack.Text = "返回";
            this.lblBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlLvHeader
            // 
            this.pnlLvHeader.Location = new System.Drawing.Point(20, 60);
            this.pnlLvHeader.Name = "pnlLvHeader";
            this.pnlLvHeader.Size = new System.Drawing.Size(648, 4);
            // 
            // dgvDataList
            // 
            this.dgvDataList.AllowUserToAddRows = false;
            this.dgvDataList.AllowUserToDeleteRows = false;
            this.dgvDataList.BackgroundColor = System.Drawing.Color.White;
            this.dgvDataList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colTime, this.colCardNum, this.colName, this.colAmount, this.colBalance, this.colCash, this.colMobile, this.colNotes });
            this.dgvDataList.Location = new System.Drawing.Point(20, 64);
            this.dgvDataList.Name = "dgvDataList";
            this.dgvDataList.ReadOnly = true;
            this.dgvDataList.RowHeadersVisible = false;
            this.dgvDataList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDataList.Size = new System.Drawing.Size(648, 360);
            // 
            // colTime
            // 
            this.colTime.HeaderText = "消费时间";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.Width = 130;
            // 
            // colCardNum
            // 
            this.colCardNum.HeaderText = "卡号";
            this.colCardNum.Name = "colCardNum";
            this.colCardNum.ReadOnly = true;
            this.colCardNum.Width = 80;
            // 
            // colName
            // 
            this.colName.HeaderText = "姓名";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 70;
            // 
            // colAmount
            // 
            this.colAmount.HeaderText = "消费金额";
            this.colAmount.Name = "colAmount";
            this.colAmount.ReadOnly = true;
            this.colAmount.Width = 70;
            // 
            // colBalance
            // 
            this.colBalance.HeaderText = "余额支付";
            this.colBalance.Name = "colBalance";
            this.colBalance.ReadOnly = true;
            this.colBalance.Width = 70;
            // 
            // colCash
            // 
            this.colCash.HeaderText = "现金";
            this.colCash.Name = "colCash";
            this.colCash.ReadOnly = true;
            this.colCash.Width = 60;
            // 
            // colMobile
            // 
            this.colMobile.HeaderText = "移动支付";
            this.colMobile.Name = "colMobile";
            this.colMobile.ReadOnly = true;
            this.colMobile.Width = 70;
            // 
            // colNotes
            // 
            this.colNotes.HeaderText = "备注";
            this.colNotes.Name = "colNotes";
            this.colNotes.ReadOnly = true;
            this.colNotes.Width = 98;
            // 
            // ucPager
            // 
            this.ucPager.Location = new System.Drawing.Point(20, 432);
            this.ucPager.Name = "ucPager";
            this.ucPager.Size = new System.Drawing.Size(648, 22);
            // 
            // UCMemberRecord
            // 
            this.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.Controls.Add(this.ucPager);
            this.Controls.Add(this.dgvDataList);
            this.Controls.Add(this.pnlLvHeader);
            this.Controls.Add(this.lblBack);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.tbKeyWord);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "UCMemberRecord";
            this.Size = new System.Drawing.Size(688, 560);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox tbKeyWord;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Label lblBack;
        private System.Windows.Forms.Panel pnlLvHeader;
        private MelreRo.FenneVex.Plugin.Member.Controls.DataGridViewEx dgvDataList;
        private MelreRo.FenneVex.Plugin.Member.Controls.UCPager ucPager;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCash;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNotes;
    }
}
