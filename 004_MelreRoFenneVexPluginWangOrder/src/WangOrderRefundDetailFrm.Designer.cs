#pragma warning disable 109
namespace MelreRo.FenneVex.Plugin.WangOrder
{
    using System.Windows.Forms;

    public partial class WangOrderRefundDetailFrm : Form
    {
        private global::System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlWangOrderListTitle = new System.Windows.Forms.Panel();
            this.lblOrderPrice = new System.Windows.Forms.Label();
            this.lblOrderCount = new System.Windows.Forms.Label();
            this.lblOrderName = new System.Windows.Forms.Label();
            this.dgvOrderList = new System.Windows.Forms.DataGridView();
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
            this.lblName.Size = new System.Drawing.Size(74, 22);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "退款详情";
            // 
            // pnlWangOrderListTitle
            // 
            this.pnlWangOrderListTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.pnlWangOrderListTitle.Controls.Add(this.lblOrderPrice);
            this.pnlWangOrderListTitle.Controls.Add(this.lblOrderCount);
            this.pnlWangOrderListTitle.Controls.Add(this.lblOrderName);
            this.pnlWangOrderListTitle.Location = new System.Drawing.Point(38, 59);
            this.pnlWangOrderListTitle.Name = "pnlWangOrderListTitle";
            this.pnlWangOrderListTitle.Size = new System.Drawing.Size(439, 25);
            this.pnlWangOrderListTitle.TabIndex = 52;
            // 
            // lblOrderPrice
            // 
            this.lblOrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOrderPrice.ForeColor = System.Drawing.Color.White;
            this.lblOrderPrice.Location = new System.Drawing.Point(356, 0);
            this.lblOrderPrice.Name = "lblOrderPrice";
            this.lblOrderPrice.Size = new System.Drawing.Size(83, 25);
            this.lblOrderPrice.TabIndex = 4;
            this.lblOrderPrice.Text = "退款金额";
            this.lblOrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOrderCount
            // 
            this.lblOrderCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOrderCount.ForeColor = System.Drawing.Color.White;
            this.lblOrderCount.Location = new System.Drawing.Point(219, 0);
            this.lblOrderCount.Name = "lblOrderCount";
            this.lblOrderCount.Size = new System.Drawing.Size(137, 25);
            this.lblOrderCount.TabIndex = 3;
            this.lblOrderCount.Text = "退款时间";
            this.lblOrderCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOrderName
            // 
            this.lblOrderName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOrderName.ForeColor = System.Drawing.Color.White;
            this.lblOrderName.Location = new System.Drawing.Point(0, 0);
            this.lblOrderName.Name = "lblOrderName";
            this.lblOrderName.Size = new System.Drawing.Size(219, 25);
            this.lblOrderName.TabIndex = 2;
            this.lblOrderName.Text = "退款单号";
            this.lblOrderName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.dgvOrderList.Size = new System.Drawing.Size(439, 521);
            this.dgvOrderList.TabIndex = 61;
            // 
            // WangOrderRefundDetailFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(515, 642);
            this.Controls.Add(this.dgvOrderList);
            this.Controls.Add(this.pnlWangOrderListTitle);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WangOrderRefundDetailFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WangOrderRecordDetailFrm";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.pnlWangOrderListTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel pnlTitle;
        private PictureBox pbClose;
        private Label lblName;
        private Panel pnlWangOrderListTitle;
        private Label lblOrderName;
        private Label lblOrderCount;
        private Label lblOrderPrice;
        private DataGridView dgvOrderList;
    }
}

#pragma warning restore 109
