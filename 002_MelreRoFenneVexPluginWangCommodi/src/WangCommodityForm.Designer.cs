namespace MelreRo.FenneVex.Plugin.WangCommodity
{
  partial class WangCommodityForm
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

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.lblTitle = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.lblSetting = new System.Windows.Forms.Label();
      this.pnlContainer = new System.Windows.Forms.Panel();
      this.lblResultMsg = new System.Windows.Forms.Label();
      this.txtCode = new System.Windows.Forms.TextBox();
      this.btnConfirm = new System.Windows.Forms.Button();
      this.lblStroeName = new System.Windows.Forms.Label();
      this.pnlRecordContainer = new System.Windows.Forms.Panel();
      this.flowContainerNumber = new System.Windows.Forms.FlowLayoutPanel();
      this.lblLast = new System.Windows.Forms.Label();
      this.lblNext = new System.Windows.Forms.Label();
      this.lblNum5 = new System.Windows.Forms.Label();
      this.lblNum4 = new System.Windows.Forms.Label();
      this.lblNum3 = new System.Windows.Forms.Label();
      this.lblNum2 = new System.Windows.Forms.Label();
      this.lblNum1 = new System.Windows.Forms.Label();
      this.lblPre = new System.Windows.Forms.Label();
      this.lblFirst = new System.Windows.Forms.Label();
      this.lblLoading = new System.Windows.Forms.Label();
      this.lblNoRecord = new System.Windows.Forms.Label();
      this.lblLoadRecordInfo = new System.Windows.Forms.Label();
      this.lvRecords = new System.Windows.Forms.ListView();
      this.pnlVerifyGoodsRecordTitle = new System.Windows.Forms.Panel();
      this.lblUseDate = new System.Windows.Forms.Label();
      this.lblStatus = new System.Windows.Forms.Label();
      this.lblCurrentPrice = new System.Windows.Forms.Label();
      this.pblOriginalPrice = new System.Windows.Forms.Label();
      this.lblTicketCode = new System.Windows.Forms.Label();
      this.contextMenuStripRecords = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.menuItemReprint = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItemShop = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItemCustomer = new System.Windows.Forms.ToolStripMenuItem();
      this.pnlContainer.SuspendLayout();
      this.pnlRecordContainer.SuspendLayout();
      this.flowContainerNumber.SuspendLayout();
      this.pnlVerifyGoodsRecordTitle.SuspendLayout();
      this.contextMenuStripRecords.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = true;
      this.lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lblTitle.Location = new System.Drawing.Point(22, 24);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(88, 25);
      this.lblTitle.TabIndex = 46;
      this.lblTitle.Text = "旺商商品";
      // 
      // label4
      // 
      this.label4.BackColor = System.Drawing.Color.Silver;
      this.label4.Location = new System.Drawing.Point(22, 60);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(653, 1);
      this.label4.TabIndex = 47;
      this.label4.Text = "-";
      // 
      // lblSetting
      // 
      this.lblSetting.AutoSize = true;
      this.lblSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(151)))), ((int)(((byte)(223)))));
      this.lblSetting.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblSetting.Font = new System.Drawing.Font("微软雅黑", 11F);
      this.lblSetting.ForeColor = System.Drawing.SystemColors.Control;
      this.lblSetting.Location = new System.Drawing.Point(596, 19);
      this.lblSetting.Name = "lblSetting";
      this.lblSetting.Padding = new System.Windows.Forms.Padding(5);
      this.lblSetting.Size = new System.Drawing.Size(79, 30);
      this.lblSetting.TabIndex = 48;
      this.lblSetting.Text = "参数设置";
      // 
      // pnlContainer
      // 
      this.pnlContainer.BackColor = System.Drawing.Color.White;
      this.pnlContainer.Controls.Add(this.lblResultMsg);
      this.pnlContainer.Controls.Add(this.txtCode);
      this.pnlContainer.Controls.Add(this.btnConfirm);
      this.pnlContainer.Controls.Add(this.lblStroeName);
      this.pnlContainer.ForeColor = System.Drawing.Color.White;
      this.pnlContainer.Location = new System.Drawing.Point(25, 81);
      this.pnlContainer.Name = "pnlContainer";
      this.pnlContainer.Size = new System.Drawing.Size(650, 211);
      this.pnlContainer.TabIndex = 49;
      // 
      // lblResultMsg
      // 
      this.lblResultMsg.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lblResultMsg.ForeColor = System.Drawing.Color.Red;
      this.lblResultMsg.Location = new System.Drawing.Point(4, 169);
      this.lblResultMsg.Name = "lblResultMsg";
      this.lblResultMsg.Size = new System.Drawing.Size(640, 25);
      this.lblResultMsg.TabIndex = 8;
      this.lblResultMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // txtCode
      // 
      this.txtCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.txtCode.Location = new System.Drawing.Point(129, 77);
      this.txtCode.Name = "txtCode";
      this.txtCode.Size = new System.Drawing.Size(403, 32);
      this.txtCode.TabIndex = 7;
      // 
      // btnConfirm
      // 
      this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
      this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.btnConfirm.ForeColor = System.Drawing.Color.White;
      this.btnConfirm.Location = new System.Drawing.Point(255, 124);
      this.btnConfirm.Name = "btnConfirm";
      this.btnConfirm.Size = new System.Drawing.Size(125, 42);
      this.btnConfirm.TabIndex = 6;
      this.btnConfirm.Text = "确认核销";
      this.btnConfirm.UseVisualStyleBackColor = false;
      // 
      // lblStroeName
      // 
      this.lblStroeName.AutoSize = true;
      this.lblStroeName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lblStroeName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(129)))), ((int)(((byte)(129)))));
      this.lblStroeName.Location = new System.Drawing.Point(124, 22);
      this.lblStroeName.MaximumSize = new System.Drawing.Size(456, 25);
      this.lblStroeName.Name = "lblStroeName";
      this.lblStroeName.Size = new System.Drawing.Size(0, 25);
      this.lblStroeName.TabIndex = 0;
      // 
      // pnlRecordContainer
      // 
      this.pnlRecordContainer.BackColor = System.Drawing.Color.White;
      this.pnlRecordContainer.Controls.Add(this.flowContainerNumber);
      this.pnlRecordContainer.Controls.Add(this.lblLoading);
      this.pnlRecordContainer.Controls.Add(this.lblNoRecord);
      this.pnlRecordContainer.Controls.Add(this.lblLoadRecordInfo);
      this.pnlRecordContainer.Controls.Add(this.lvRecords);
      this.pnlRecordContainer.Controls.Add(this.pnlVerifyGoodsRecordTitle);
      this.pnlRecordContainer.Location = new System.Drawing.Point(25, 298);
      this.pnlRecordContainer.Name = "pnlRecordContainer";
      this.pnlRecordContainer.Size = new System.Drawing.Size(650, 261);
      this.pnlRecordContainer.TabIndex = 50;
      // 
      // flowContainerNumber
      // 
      this.flowContainerNumber.Controls.Add(this.lblLast);
      this.flowContainerNumber.Controls.Add(this.lblNext);
      this.flowContainerNumber.Controls.Add(this.lblNum5);
      this.flowContainerNumber.Controls.Add(this.lblNum4);
      this.flowContainerNumber.Controls.Add(this.lblNum3);
      this.flowContainerNumber.Controls.Add(this.lblNum2);
      this.flowContainerNumber.Controls.Add(this.lblNum1);
      this.flowContainerNumber.Controls.Add(this.lblPre);
      this.flowContainerNumber.Controls.Add(this.lblFirst);
      this.flowContainerNumber.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
      this.flowContainerNumber.Location = new System.Drawing.Point(100, 237);
      this.flowContainerNumber.Name = "flowContainerNumber";
      this.flowContainerNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.flowContainerNumber.Size = new System.Drawing.Size(547, 24);
      this.flowContainerNumber.TabIndex = 49;
      this.flowContainerNumber.WrapContents = false;
      // 
      // lblLast
      // 
      this.lblLast.AutoSize = true;
      this.lblLast.BackColor = System.Drawing.Color.Gainsboro;
      this.lblLast.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblLast.Location = new System.Drawing.Point(512, 0);
      this.lblLast.Name = "lblLast";
      this.lblLast.Size = new System.Drawing.Size(32, 17);
      this.lblLast.TabIndex = 39;
      this.lblLast.Tag = "4";
      this.lblLast.Text = "尾页";
      // 
      // lblNext
      // 
      this.lblNext.AutoSize = true;
      this.lblNext.BackColor = System.Drawing.Color.Gainsboro;
      this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblNext.Location = new System.Drawing.Point(489, 0);
      this.lblNext.Name = "lblNext";
      this.lblNext.Size = new System.Drawing.Size(17, 17);
      this.lblNext.TabIndex = 40;
      this.lblNext.Tag = "3";
      this.lblNext.Text = ">";
      // 
      // lblNum5
      // 
      this.lblNum5.AutoSize = true;
      this.lblNum5.BackColor = System.Drawing.Color.Gainsboro;
      this.lblNum5.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblNum5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.lblNum5.Location = new System.Drawing.Point(468, 0);
      this.lblNum5.Name = "lblNum5";
      this.lblNum5.Size = new System.Drawing.Size(15, 17);
      this.lblNum5.TabIndex = 41;
      this.lblNum5.Tag = "5";
      this.lblNum5.Text = "5";
      // 
      // lblNum4
      // 
      this.lblNum4.AutoSize = true;
      this.lblNum4.BackColor = System.Drawing.Color.Gainsboro;
      this.lblNum4.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblNum4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.lblNum4.Location = new System.Drawing.Point(447, 0);
      this.lblNum4.Name = "lblNum4";
      this.lblNum4.Size = new System.Drawing.Size(15, 17);
      this.lblNum4.TabIndex = 42;
      this.lblNum4.Tag = "4";
      this.lblNum4.Text = "4";
      // 
      // lblNum3
      // 
      this.lblNum3.AutoSize = true;
      this.lblNum3.BackColor = System.Drawing.Color.Gainsboro;
      this.lblNum3.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblNum3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.lblNum3.Location = new System.Drawing.Point(426, 0);
      this.lblNum3.Name = "lblNum3";
      this.lblNum3.Size = new System.Drawing.Size(15, 17);
      this.lblNum3.TabIndex = 43;
      this.lblNum3.Tag = "3";
      this.lblNum3.Text = "3";
      // 
      // lblNum2
      // 
      this.lblNum2.AutoSize = true;
      this.lblNum2.BackColor = System.Drawing.Color.Gainsboro;
      this.lblNum2.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblNum2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.lblNum2.Location = new System.Drawing.Point(405, 0);
      this.lblNum2.Name = "lblNum2";
      this.lblNum2.Size = new System.Drawing.Size(15, 17);
      this.lblNum2.TabIndex = 44;
      this.lblNum2.Tag = "2";
      this.lblNum2.Text = "2";
      // 
      // lblNum1
      // 
      this.lblNum1.AutoSize = true;
      this.lblNum1.BackColor = System.Drawing.Color.Gainsboro;
      this.lblNum1.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblNum1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.lblNum1.Location = new System.Drawing.Point(384, 0);
      this.lblNum1.Name = "lblNum1";
      this.lblNum1.Size = new System.Drawing.Size(15, 17);
      this.lblNum1.TabIndex = 45;
      this.lblNum1.Tag = "1";
      this.lblNum1.Text = "1";
      // 
      // lblPre
      // 
      this.lblPre.AutoSize = true;
      this.lblPre.BackColor = System.Drawing.Color.Gainsboro;
      this.lblPre.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblPre.Location = new System.Drawing.Point(361, 0);
      this.lblPre.Name = "lblPre";
      this.lblPre.Size = new System.Drawing.Size(17, 17);
      this.lblPre.TabIndex = 46;
      this.lblPre.Tag = "2";
      this.lblPre.Text = "<";
      // 
      // lblFirst
      // 
      this.lblFirst.AutoSize = true;
      this.lblFirst.BackColor = System.Drawing.Color.Gainsboro;
      this.lblFirst.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblFirst.Location = new System.Drawing.Point(323, 0);
      this.lblFirst.Name = "lblFirst";
      this.lblFirst.Size = new System.Drawing.Size(32, 17);
      this.lblFirst.TabIndex = 47;
      this.lblFirst.Tag = "1";
      this.lblFirst.Text = "首页";
      // 
      // lblLoading
      // 
      this.lblLoading.AutoSize = true;
      this.lblLoading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
      this.lblLoading.Location = new System.Drawing.Point(286, 120);
      this.lblLoading.Name = "lblLoading";
      this.lblLoading.Size = new System.Drawing.Size(53, 17);
      this.lblLoading.TabIndex = 4;
      this.lblLoading.Text = "加载中...";
      this.lblLoading.Visible = false;
      // 
      // lblNoRecord
      // 
      this.lblNoRecord.AutoSize = true;
      this.lblNoRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
      this.lblNoRecord.Location = new System.Drawing.Point(286, 120);
      this.lblNoRecord.Name = "lblNoRecord";
      this.lblNoRecord.Size = new System.Drawing.Size(56, 17);
      this.lblNoRecord.TabIndex = 3;
      this.lblNoRecord.Text = "暂无记录";
      // 
      // lblLoadRecordInfo
      // 
      this.lblLoadRecordInfo.AutoSize = true;
      this.lblLoadRecordInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
      this.lblLoadRecordInfo.Location = new System.Drawing.Point(267, 120);
      this.lblLoadRecordInfo.Name = "lblLoadRecordInfo";
      this.lblLoadRecordInfo.Size = new System.Drawing.Size(104, 17);
      this.lblLoadRecordInfo.TabIndex = 2;
      this.lblLoadRecordInfo.Text = "核销记录加载失败";
      this.lblLoadRecordInfo.Visible = false;
      // 
      // lvRecords
      // 
      this.lvRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lvRecords.Location = new System.Drawing.Point(1, 24);
      this.lvRecords.Name = "lvRecords";
      this.lvRecords.Size = new System.Drawing.Size(649, 202);
      this.lvRecords.TabIndex = 1;
      this.lvRecords.TabStop = false;
      this.lvRecords.UseCompatibleStateImageBehavior = false;
      this.lvRecords.View = System.Windows.Forms.View.Details;
      // 
      // pnlVerifyGoodsRecordTitle
      // 
      this.pnlVerifyGoodsRecordTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
      this.pnlVerifyGoodsRecordTitle.Controls.Add(this.lblUseDate);
      this.pnlVerifyGoodsRecordTitle.Controls.Add(this.lblStatus);
      this.pnlVerifyGoodsRecordTitle.Controls.Add(this.lblCurrentPrice);
      this.pnlVerifyGoodsRecordTitle.Controls.Add(this.pblOriginalPrice);
      this.pnlVerifyGoodsRecordTitle.Controls.Add(this.lblTicketCode);
      this.pnlVerifyGoodsRecordTitle.Location = new System.Drawing.Point(1, 0);
      this.pnlVerifyGoodsRecordTitle.Name = "pnlVerifyGoodsRecordTitle";
      this.pnlVerifyGoodsRecordTitle.Size = new System.Drawing.Size(650, 25);
      this.pnlVerifyGoodsRecordTitle.TabIndex = 0;
      // 
      // lblUseDate
      // 
      this.lblUseDate.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblUseDate.ForeColor = System.Drawing.Color.White;
      this.lblUseDate.Location = new System.Drawing.Point(431, 0);
      this.lblUseDate.Name = "lblUseDate";
      this.lblUseDate.Size = new System.Drawing.Size(200, 25);
      this.lblUseDate.TabIndex = 5;
      this.lblUseDate.Text = "核销时间";
      this.lblUseDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblStatus
      // 
      this.lblStatus.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblStatus.ForeColor = System.Drawing.Color.White;
      this.lblStatus.Location = new System.Drawing.Point(341, 0);
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(90, 25);
      this.lblStatus.TabIndex = 4;
      this.lblStatus.Text = "状态";
      this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblCurrentPrice
      // 
      this.lblCurrentPrice.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblCurrentPrice.ForeColor = System.Drawing.Color.White;
      this.lblCurrentPrice.Location = new System.Drawing.Point(251, 0);
      this.lblCurrentPrice.Name = "lblCurrentPrice";
      this.lblCurrentPrice.Size = new System.Drawing.Size(90, 25);
      this.lblCurrentPrice.TabIndex = 3;
      this.lblCurrentPrice.Text = "现价";
      this.lblCurrentPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // pblOriginalPrice
      // 
      this.pblOriginalPrice.Dock = System.Windows.Forms.DockStyle.Left;
      this.pblOriginalPrice.ForeColor = System.Drawing.Color.White;
      this.pblOriginalPrice.Location = new System.Drawing.Point(161, 0);
      this.pblOriginalPrice.Name = "pblOriginalPrice";
      this.pblOriginalPrice.Size = new System.Drawing.Size(90, 25);
      this.pblOriginalPrice.TabIndex = 2;
      this.pblOriginalPrice.Text = "原价";
      this.pblOriginalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblTicketCode
      // 
      this.lblTicketCode.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblTicketCode.ForeColor = System.Drawing.Color.White;
      this.lblTicketCode.Location = new System.Drawing.Point(0, 0);
      this.lblTicketCode.Name = "lblTicketCode";
      this.lblTicketCode.Size = new System.Drawing.Size(161, 25);
      this.lblTicketCode.TabIndex = 1;
      this.lblTicketCode.Text = "核销码";
      this.lblTicketCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // contextMenuStripRecords
      // 
      this.contextMenuStripRecords.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemReprint});
      this.contextMenuStripRecords.Name = "contextMenuStripRecords";
      this.contextMenuStripRecords.Size = new System.Drawing.Size(125, 26);
      // 
      // menuItemReprint
      // 
      this.menuItemReprint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemShop,
            this.menuItemCustomer});
      this.menuItemReprint.Name = "menuItemReprint";
      this.menuItemReprint.Size = new System.Drawing.Size(124, 22);
      this.menuItemReprint.Text = "重新打印";
      // 
      // menuItemShop
      // 
      this.menuItemShop.Name = "menuItemShop";
      this.menuItemShop.Size = new System.Drawing.Size(112, 22);
      this.menuItemShop.Text = "商户联";
      // 
      // menuItemCustomer
      // 
      this.menuItemCustomer.Name = "menuItemCustomer";
      this.menuItemCustomer.Size = new System.Drawing.Size(112, 22);
      this.menuItemCustomer.Text = "客户联";
      // 
      // WangCommodityForm
      // 
      this.AcceptButton = this.btnConfirm;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.ClientSize = new System.Drawing.Size(688, 560);
      this.Controls.Add(this.pnlRecordContainer);
      this.Controls.Add(this.pnlContainer);
      this.Controls.Add(this.lblSetting);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.lblTitle);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "WangCommodityForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "WangCommodityForm";
      this.Load += new System.EventHandler(this.WangCommodityForm_Load);
      this.pnlContainer.ResumeLayout(false);
      this.pnlContainer.PerformLayout();
      this.pnlRecordContainer.ResumeLayout(false);
      this.pnlRecordContainer.PerformLayout();
      this.flowContainerNumber.ResumeLayout(false);
      this.flowContainerNumber.PerformLayout();
      this.pnlVerifyGoodsRecordTitle.ResumeLayout(false);
      this.contextMenuStripRecords.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label lblSetting;
    private System.Windows.Forms.Panel pnlContainer;
    private System.Windows.Forms.Label lblStroeName;
    private System.Windows.Forms.Button btnConfirm;
    private System.Windows.Forms.TextBox txtCode;
    private System.Windows.Forms.Label lblResultMsg;
    private System.Windows.Forms.Panel pnlRecordContainer;
    private System.Windows.Forms.Panel pnlVerifyGoodsRecordTitle;
    private System.Windows.Forms.Label lblTicketCode;
    private System.Windows.Forms.Label lblCurrentPrice;
    private System.Windows.Forms.Label pblOriginalPrice;
    private System.Windows.Forms.Label lblStatus;
    private System.Windows.Forms.Label lblUseDate;
    private System.Windows.Forms.ListView lvRecords;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripRecords;
    private System.Windows.Forms.ToolStripMenuItem menuItemReprint;
    private System.Windows.Forms.ToolStripMenuItem menuItemShop;
    private System.Windows.Forms.ToolStripMenuItem menuItemCustomer;
    private System.Windows.Forms.Label lblLoadRecordInfo;
    private System.Windows.Forms.Label lblNoRecord;
    private System.Windows.Forms.Label lblLoading;
    private System.Windows.Forms.FlowLayoutPanel flowContainerNumber;
    private System.Windows.Forms.Label lblLast;
    private System.Windows.Forms.Label lblNext;
    private System.Windows.Forms.Label lblNum5;
    private System.Windows.Forms.Label lblNum4;
    private System.Windows.Forms.Label lblNum3;
    private System.Windows.Forms.Label lblNum2;
    private System.Windows.Forms.Label lblNum1;
    private System.Windows.Forms.Label lblPre;
    private System.Windows.Forms.Label lblFirst;
  }
}
