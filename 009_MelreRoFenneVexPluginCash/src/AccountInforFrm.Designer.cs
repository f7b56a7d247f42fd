namespace MelreRo.FenneVex.Plugin.Cash
{
    partial class AccountInforFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.lblAliPay = new System.Windows.Forms.Label();
            this.lblWXPay = new System.Windows.Forms.Label();
            this.lblUnPay = new System.Windows.Forms.Label();
            this.lblDgPay = new System.Windows.Forms.Label();
            this.lblBestPay = new System.Windows.Forms.Label();
            this.lblCashPay = new System.Windows.Forms.Label();
            this.lblPrintStatus = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pbClose);
            this.pnlTitle.Controls.Add(this.lblName);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(400, 40);
            this.pnlTitle.TabIndex = 1;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Location = new System.Drawing.Point(360, 0);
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
            this.lblName.Size = new System.Drawing.Size(74, 22);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "结算详情";
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStartTime.Location = new System.Drawing.Point(37, 67);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(107, 20);
            this.lblStartTime.TabIndex = 2;
            this.lblStartTime.Text = "结算开始时间：";
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEndTime.Location = new System.Drawing.Point(37, 103);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(107, 20);
            this.lblEndTime.TabIndex = 3;
            this.lblEndTime.Text = "结算结算时间：";
            // 
            // lblAliPay
            // 
            this.lblAliPay.AutoSize = true;
            this.lblAliPay.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAliPay.Location = new System.Drawing.Point(79, 139);
            this.lblAliPay.Name = "lblAliPay";
            this.lblAliPay.Size = new System.Drawing.Size(65, 20);
            this.lblAliPay.TabIndex = 4;
            this.lblAliPay.Text = "支付宝：";
            // 
            // lblWXPay
            // 
            this.lblWXPay.AutoSize = true;
            this.lblWXPay.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWXPay.Location = new System.Drawing.Point(93, 175);
            this.lblWXPay.Name = "lblWXPay";
            this.lblWXPay.Size = new System.Drawing.Size(51, 20);
            this.lblWXPay.TabIndex = 5;
            this.lblWXPay.Text = "微信：";
            // 
            // lblUnPay
            // 
            this.lblUnPay.AutoSize = true;
            this.lblUnPay.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnPay.Location = new System.Drawing.Point(79, 211);
            this.lblUnPay.Name = "lblUnPay";
            this.lblUnPay.Size = new System.Drawing.Size(65, 20);
            this.lblUnPay.TabIndex = 6;
            this.lblUnPay.Text = "云闪付：";
            // 
            // lblDgPay
            // 
            this.lblDgPay.AutoSize = true;
            this.lblDgPay.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDgPay.Location = new System.Drawing.Point(79, 247);
            this.lblDgPay.Name = "lblDgPay";
            this.lblDgPay.Size = new System.Drawing.Size(65, 20);
            this.lblDgPay.TabIndex = 7;
            this.lblDgPay.Text = "龙支付：";
            // 
            // lblBestPay
            // 
            this.lblBestPay.AutoSize = true;
            this.lblBestPay.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBestPay.Location = new System.Drawing.Point(79, 283);
            this.lblBestPay.Name = "lblBestPay";
            this.lblBestPay.Size = new System.Drawing.Size(65, 20);
            this.lblBestPay.TabIndex = 8;
            this.lblBestPay.Text = "翼支付：";
            // 
            // lblCashPay
            // 
            this.lblCashPay.AutoSize = true;
            this.lblCashPay.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCashPay.Location = new System.Drawing.Point(93, 319);
            this.lblCashPay.Name = "lblCashPay";
            this.lblCashPay.Size = new System.Drawing.Size(51, 20);
            this.lblCashPay.TabIndex = 9;
            this.lblCashPay.Text = "现金：";
            // 
            // lblPrintStatus
            // 
            this.lblPrintStatus.AutoSize = true;
            this.lblPrintStatus.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrintStatus.Location = new System.Drawing.Point(93, 355);
            this.lblPrintStatus.Name = "lblPrintStatus";
            this.lblPrintStatus.Size = new System.Drawing.Size(51, 20);
            this.lblPrintStatus.TabIndex = 10;
            this.lblPrintStatus.Text = "状态：";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(170)))), ((int)(((byte)(36)))));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(159, 404);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 32);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // AccountInforFrm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(400, 455);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblPrintStatus);
            this.Controls.Add(this.lblCashPay);
            this.Controls.Add(this.lblBestPay);
            this.Controls.Add(this.lblDgPay);
            this.Controls.Add(this.lblUnPay);
            this.Controls.Add(this.lblWXPay);
            this.Controls.Add(this.lblAliPay);
            this.Controls.Add(this.lblEndTime);
            this.Controls.Add(this.lblStartTime);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountInforFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "结算详情";
            this.Load += new System.EventHandler(this.AccountInforFrm_Load);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion
        
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Label lblAliPay;
        private System.Windows.Forms.Label lblWXPay;
        private System.Windows.Forms.Label lblUnPay;
        private System.Windows.Forms.Label lblDgPay;
        private System.Windows.Forms.Label lblBestPay;
        private System.Windows.Forms.Label lblCashPay;
        private System.Windows.Forms.Label lblPrintStatus;
        private System.Windows.Forms.Button btnOK;
    }
}
