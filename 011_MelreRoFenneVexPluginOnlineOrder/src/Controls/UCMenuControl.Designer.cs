namespace MelreRo.FenneVex.Plugin.OnlineOrder.Controls
{
    partial class UCMenuControl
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
            this.lblTip = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblBackground = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.BackColor = System.Drawing.Color.Red;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.lblTip.ForeColor = System.Drawing.Color.White;
            this.lblTip.Location = new System.Drawing.Point(55, 1);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(19, 14);
            this.lblTip.TabIndex = 2;
            this.lblTip.Text = "0";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTip.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(75, 29);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBackground
            // 
            this.lblBackground.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblBackground.Location = new System.Drawing.Point(0, 29);
            this.lblBackground.Name = "lblBackground";
            this.lblBackground.Size = new System.Drawing.Size(75, 3);
            this.lblBackground.TabIndex = 0;
            // 
            // UCMenuControl
            // 
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblBackground);
            this.Name = "UCMenuControl";
            this.Size = new System.Drawing.Size(75, 32);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblBackground;
    }
}
