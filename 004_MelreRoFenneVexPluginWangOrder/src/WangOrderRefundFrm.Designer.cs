namespace MelreRo.FenneVex.Plugin.WangOrder
{
    partial class WangOrderRefundFrm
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

        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlWangOrderListTitle = new System.Windows.Forms.Panel();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblOrderPrice = new System.Windows.Forms.Label();
            this.lblOrderCount = new System.Windows.Forms.Label();
            this.lblOrderName = new System.Windows.Forms.Label();
            this.chkBoxAll = new System.Windows.Forms.CheckBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.dgvOrderList = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBoxPrice = new System.Windows.Forms.TextBox();
            this.txtBoxPsw = new System.Windows.Forms.TextBox();
            this.txtBoxRemark = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCancel = new System.Windows.Forms.Label();
            this.lblSave = new System.Windows.Forms.Label();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.pnlWangOrderListTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pbClose);
            this.pnlTitle.Controls.Add(this.lblName);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(515, 40);
            this.pnlTitle.TabIndex = 13;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Location = new System.Drawing.Point(475, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(40, 40);
            this.pbClose.TabIndex = 2;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "btn_close_{0}.png";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(8, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(42, 22);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "退款";
            // 
            // pnlWangOrderListTitle
            // 
            this.pnlWangOrderListTitle.BackColor = System.Drawing.Color.FromArgb(57, 171, 35);
            this.pnlWangOrderListTitle.Controls.Add(this.lblAccount);
            this.pnlWangOrderListTitle.Controls.Add(this.lblOrderPrice);
            this.pnlWangOrderListTitle.Controls.Add(this.lblOrderCount);
            this.pnlWangOrderListTitle.Controls.Add(this.lblOrderName);
            this.pnlWangOrderListTitle.Controls.Add(this.chkBoxAll);
            this.pnlWangOrderListTitle.Location = new System.Drawing.Point(38, 55);
            this.pnlWangOrderListTitle.Name = "pnlWangOrderListTitle";
            this.pnlWangOrderListTitle.Size = new System.Drawing.Size(439, 25);
            this.pnlWangOrderListTitle.TabIndex = 52;
            // 
            // lblAccount
            // 
            this.lblAccount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAccount.ForeColor = System.Drawing.Color.White;
            this.lblAccount.Location = new System.Drawing.Point(358, 0);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(80, 25);
            this.lblAccount.TabIndex = 5;
            this.lblAccount.Text = "小计";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOrderPrice
            // 
            this.lblOrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOrderPrice.ForeColor = System.Drawing.Color.White;
            this.lblOrderPrice.Location = new System.Drawing.Point(278, 0);
            this.lblOrderPrice.Name = "lblOrderPrice";
            this.lblOrderPrice.Size = new System.Drawing.Size(80, 25);
            this.lblOrderPrice.TabIndex = 4;
            this.lblOrderPrice.Text = "单价";
            this.lblOrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOrderCount
            // 
            this.lblOrderCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOrderCount.ForeColor = System.Drawing.Color.White;
            this.lblOrderCount.Location = new System.Drawing.Point(164, 0);
            this.lblOrderCount.Name = "lblOrderCount";
            this.lblOrderCount.Size = new System.Drawing.Size(114, 25);
            this.lblOrderCount.TabIndex = 3;
            this.lblOrderCount.Text = "数量";
            this.lblOrderCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOrderName
            // 
            this.lblOrderName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOrderName.ForeColor = System.Drawing.Color.White;
            this.lblOrderName.Location = new System.Drawing.Point(35, 0);
            this.lblOrderName.Name = "lblOrderName";
            this.lblOrderName.Size = new System.Drawing.Size(129, 25);
            this.lblOrderName.TabIndex = 2;
            this.lblOrderName.Text = "名称";
            this.lblOrderName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkBoxAll
            // 
            this.chkBoxAll.AutoSize = true;
            this.chkBoxAll.Checked = true;
            this.chkBoxAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkBoxAll.Location = new System.Drawing.Point(0, 0);
            this.chkBoxAll.Name = "chkBoxAll";
            this.chkBoxAll.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.chkBoxAll.Size = new System.Drawing.Size(35, 25);
            this.chkBoxAll.TabIndex = 62;
            this.chkBoxAll.UseVisualStyleBackColor = true;
            this.chkBoxAll.Click += new System.EventHandler(this.chkBoxAll_Click);
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.ForeColor = System.Drawing.Color.FromArgb(57, 171, 35);
            this.lblLoading.Location = new System.Drawing.Point(236, 165);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(59, 12);
            this.lblLoading.TabIndex = 53;
            this.lblLoading.Text = "加载中...";
            this.lblLoading.Visible = false;
            // 
            // dgvOrderList
            // 
            this.dgvOrderList.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrderList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOrderList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrderList.GridColor = System.Drawing.Color.White;
            this.dgvOrderList.Location = new System.Drawing.Point(38, 86);
            this.dgvOrderList.Name = "dgvOrderList";
            this.dgvOrderList.RowTemplate.Height = 23;
            this.dgvOrderList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvOrderList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderList.Size = new System.Drawing.Size(439, 189);
            this.dgvOrderList.TabIndex = 61;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(88, 311);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 62;
            this.label1.Text = "退款金额：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(88, 353);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 63;
            this.label2.Text = "退款密码：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(112, 391);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 64;
            this.label3.Text = "备注：";
            // 
            // txtBoxPrice
            // 
            this.txtBoxPrice.Location = new System.Drawing.Point(159, 307);
            this.txtBoxPrice.Name = "txtBoxPrice";
            this.txtBoxPrice.Size = new System.Drawing.Size(100, 21);
            this.txtBoxPrice.TabIndex = 65;
            // 
            // txtBoxPsw
            // 
            this.txtBoxPsw.Location = new System.Drawing.Point(159, 349);
            this.txtBoxPsw.Name = "txtBoxPsw";
            this.txtBoxPsw.PasswordChar = '*';
            this.txtBoxPsw.Size = new System.Drawing.Size(237, 21);
            this.txtBoxPsw.TabIndex = 66;
            // 
            // txtBoxRemark
            // 
            this.txtBoxRemark.Location = new System.Drawing.Point(159, 387);
            this.txtBoxRemark.Name = "txtBoxRemark";
            this.txtBoxRemark.Size = new System.Drawing.Size(237, 21);
            this.txtBoxRemark.TabIndex = 67;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(265, 311);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 68;
            this.label4.Text = "元";
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.Gray;
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Location = new System.Drawing.Point(270, 450);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(85, 32);
            this.lblCancel.TabIndex = 83;
            this.lblCancel.Tag = "";
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // lblSave
            // 
            this.lblSave.BackColor = System.Drawing.Color.FromArgb(52, 162, 32);
            this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSave.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSave.ForeColor = System.Drawing.Color.White;
            this.lblSave.Location = new System.Drawing.Point(134, 450);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(85, 32);
            this.lblSave.TabIndex = 82;
            this.lblSave.Tag = "save";
            this.lblSave.Text = "退款";
            this.lblSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSave.Click += new System.EventHandler(this.lblSave_Click);
            // 
            // WangOrderRefundFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(515, 642);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.lblCancel);
            this.Controls.Add(this.lblSave);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtBoxRemark);
            this.Controls.Add(this.txtBoxPsw);
            this.Controls.Add(this.txtBoxPrice);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvOrderList);
            this.Controls.Add(this.pnlWangOrderListTitle);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WangOrderRefundFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WangOrderRecordDetailFrm";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.pnlWangOrderListTitle.ResumeLayout(false);
            this.pnlWangOrderListTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Panel pnlWangOrderListTitle;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblOrderName;
        private System.Windows.Forms.Label lblOrderCount;
        private System.Windows.Forms.Label lblOrderPrice;
        private System.Windows.Forms.DataGridView dgvOrderList;
        private System.Windows.Forms.CheckBox chkBoxAll;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBoxPrice;
        private System.Windows.Forms.TextBox txtBoxPsw;
        private System.Windows.Forms.TextBox txtBoxRemark;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCancel;
        private System.Windows.Forms.Label lblSave;
    }
}
