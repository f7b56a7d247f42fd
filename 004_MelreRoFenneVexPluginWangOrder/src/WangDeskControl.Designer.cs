namespace MelreRo.FenneVex.Plugin.WangOrder
{
    partial class WangDeskControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnnBackground = new System.Windows.Forms.Panel();
            this.pnlWhite = new System.Windows.Forms.Panel();
            this.lblRange = new System.Windows.Forms.Label();
            this.lblTableNum = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.menuDesk = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemDeskSetFree = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeskSetOccupy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeskSetUnknow = new System.Windows.Forms.ToolStripMenuItem();
            this.pnnBackground.SuspendLayout();
            this.pnlWhite.SuspendLayout();
            this.menuDesk.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnnBackground
            // 
            this.pnnBackground.Controls.Add(this.pnlWhite);
            this.pnnBackground.Location = new System.Drawing.Point(0, 0);
            this.pnnBackground.Name = "pnnBackground";
            this.pnnBackground.Size = new System.Drawing.Size(80, 80);
            this.pnnBackground.TabIndex = 0;
            // 
            // pnlWhite
            // 
            this.pnlWhite.Controls.Add(this.lblRange);
            this.pnlWhite.Controls.Add(this.lblTableNum);
            this.pnlWhite.Location = new System.Drawing.Point(1, 1);
            this.pnlWhite.Name = "pnlWhite";
            this.pnlWhite.Size = new System.Drawing.Size(78, 78);
            this.pnlWhite.TabIndex = 2;
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(0, 52);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(80, 12);
            this.lblRange.TabIndex = 1;
            this.lblRange.Text = "(1-5)";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTableNum
            // 
            this.lblTableNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTableNum.Location = new System.Drawing.Point(0, 21);
            this.lblTableNum.Name = "lblTableNum";
            this.lblTableNum.Size = new System.Drawing.Size(80, 25);
            this.lblTableNum.TabIndex = 0;
            this.lblTableNum.Text = "A01";
            this.lblTableNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(0, 89);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(80, 23);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "空闲";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // menuDesk
            // 
            this.menuDesk.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDeskSetFree,
            this.menuItemDeskSetOccupy,
            this.menuItemDeskSetUnknow});
            this.menuDesk.Name = "menuDesk";
            this.menuDesk.Size = new System.Drawing.Size(153, 92);
            // 
            // menuItemDeskSetFree
            // 
            this.menuItemDeskSetFree.Name = "menuItemDeskSetFree";
            this.menuItemDeskSetFree.Size = new System.Drawing.Size(152, 22);
            this.menuItemDeskSetFree.Text = "设置空闲";
            // 
            // menuItemDeskSetOccupy
            // 
            this.menuItemDeskSetOccupy.Name = "menuItemDeskSetOccupy";
            this.menuItemDeskSetOccupy.Size = new System.Drawing.Size(152, 22);
            this.menuItemDeskSetOccupy.Text = "设置占用";
            // 
            // menuItemDeskSetUnknow
            // 
            this.menuItemDeskSetUnknow.Name = "menuItemDeskSetUnknow";
            this.menuItemDeskSetUnknow.Size = new System.Drawing.Size(152, 22);
            this.menuItemDeskSetUnknow.Text = "设置不可知";
            this.menuItemDeskSetUnknow.Visible = false;
            // 
            // WangDeskControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pnnBackground);
            this.Name = "WangDeskControl";
            this.Size = new System.Drawing.Size(80, 112);
            this.pnnBackground.ResumeLayout(false);
            this.pnlWhite.ResumeLayout(false);
            this.menuDesk.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnnBackground;
        private System.Windows.Forms.Label lblTableNum;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel pnlWhite;
        private System.Windows.Forms.ContextMenuStrip menuDesk;
        private System.Windows.Forms.ToolStripMenuItem menuItemDeskSetFree;
        private System.Windows.Forms.ToolStripMenuItem menuItemDeskSetOccupy;
        private System.Windows.Forms.ToolStripMenuItem menuItemDeskSetUnknow;
    }
}
