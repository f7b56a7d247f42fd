namespace MelreRo.FenneVex.Plugin.WangCommodity
{
    partial class SettingPIDFrm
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
            this.txtPID = new System.Windows.Forms.TextBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblSure = new System.Windows.Forms.Label();
            this.lblCancel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(20, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "支付宝PID：";
            // 
            // txtPID
            // 
            this.txtPID.Location = new System.Drawing.Point(110, 16);
            this.txtPID.Name = "txtPID";
            this.txtPID.Size = new System.Drawing.Size(200, 21);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(110, 45);
            this.lblTip.Name = "lblTip";
            // 
            // lblSure
            // 
            this.lblSure.ForeColor = System.Drawing.Color.White;
            this.lblSure.Location = new System.Drawing.Point(130, 75);
            this.lblSure.Name = "lblSure";
            this.lblSure.Size = new System.Drawing.Size(80, 30);
            this.lblSure.Text = "确定";
            this.lblSure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Location = new System.Drawing.Point(230, 75);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(80, 30);
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SettingPIDFrm
            // 
            this.ClientSize = new System.Drawing.Size(340, 120);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtPID);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lblSure);
            this.Controls.Add(this.lblCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingPIDFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置PID";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtPID;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblSure;
        private System.Windows.Forms.Label lblCancel;
    }
}
