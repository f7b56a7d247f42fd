namespace MelreRo.FenneVex.Plugin.Member.Controls
{
    partial class UCPager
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblPrev = new System.Windows.Forms.Label();
            this.lblNext = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrev
            // 
            this.lblPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrev.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPrev.Name = "lblPrev";
            this.lblPrev.Size = new System.Drawing.Size(60, 22);
            this.lblPrev.Text = "上一页";
            this.lblPrev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNext
            // 
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(60, 22);
            this.lblNext.Text = "下一页";
            this.lblNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCPager
            // 
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblPrev);
            this.Controls.Add(this.lblNext);
            this.Name = "UCPager";
            this.Size = new System.Drawing.Size(648, 22);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblPrev;
        private System.Windows.Forms.Label lblNext;
    }
}
