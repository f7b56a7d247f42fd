namespace MelreRo.FenneVex.Plugin.WangReserve
{
    partial class WangReserveForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSetting = new System.Windows.Forms.Label();
            this.lblOrderManager = new System.Windows.Forms.Label();
            this.lblPackageManager = new System.Windows.Forms.Label();
            this.pnlOrderContainer = new System.Windows.Forms.Panel();
            this.flowRecordCount = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOrderCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOrderLoadRecordInfo = new System.Windows.Forms.Label();
            this.lblOrderNoRecord = new System.Windows.Forms.Label();
            this.lblOrderLoading = new System.Windows.Forms.Label();
            this.dgvOrderRecords = new System.Windows.Forms.DataGridView();
            this.pnlOrderRecordTitle = new System.Windows.Forms.Panel();
            this.lblOperation = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblOrderTime = new System.Windows.Forms.Label();
            this.lblReserveDate = new System.Windows.Forms.Label();
            this.lblContactTel = new System.Windows.Forms.Label();
            this.lblContact = new System.Windows.Forms.Label();
            this.lblOrderId = new System.Windows.Forms.Label();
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
            this.lblUpdateOrder = new System.Windows.Forms.Label();
            this.txtOrderSearchContent = new System.Windows.Forms.TextBox();
            this.btnOrderSearch = new System.Windows.Forms.Button();
            this.pnlPackageContainer = new System.Windows.Forms.Panel();
            this.lblUpdatePackage = new System.Windows.Forms.Label();
            this.lblPackageLoadRecordInfo = new System.Windows.Forms.Label();
            this.lblPackageNoRecord = new System.Windows.Forms.Label();
            this.lblPackageLoading = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPackageCount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPackageLast = new System.Windows.Forms.Label();
            this.lblPackageNext = new System.Windows.Forms.Label();
            this.lblPackageNum5 = new System.Windows.Forms.Label();
            this.lblPackageNum4 = new System.Windows.Forms.Label();
            this.lblPackageNum3 = new System.Windows.Forms.Label();
            this.lblPackageNum2 = new System.Windows.Forms.Label();
            this.lblPackageNum1 = new System.Windows.Forms.Label();
            this.lblPackagePre = new System.Windows.Forms.Label();
            this.lblPackageFirst = new System.Windows.Forms.Label();
            this.dgvPackageRecords = new System.Windows.Forms.DataGridView();
            this.pnlPackageRecordTitle = new System.Windows.Forms.Panel();
            this.lblPackageStatus = new System.Windows.Forms.Label();
            this.lblPackagePrice = new System.Windows.Forms.Label();
            this.lblPackageOriginalPrice = new System.Windows.Forms.Label();
            this.lblPackageName = new System.Windows.Forms.Label();
            this.lblPackageId = new System.Windows.Forms.Label();
            this.menuPackage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemPackageSetUp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPackageSetDown = new System.Windows.Forms.ToolStripMenuItem();
            this.lblNewOrderNotify = new System.Windows.Forms.Label();
            this.pnlOrderContainer.SuspendLayout();
            this.flowRecordCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderRecords)).BeginInit();
            this.pnlOrderRecordTitle.SuspendLayout();
            this.flowContainerNumber.SuspendLayout();
            this.pnlPackageContainer.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPackageRecords)).BeginInit();
            this.pnlPackageRecordTitle.SuspendLayout();
            this.menuPackage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSetting
            // 
            this.lblSetting.AutoSize = true;
            this.lblSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(151)))), ((int)(((byte)(223)))));
            this.lblSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSetting.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblSetting.ForeColor = System.Drawing.SystemColors.Control;
            this.lblSetting.Location = new System.Drawing.Point(597, 9);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Padding = new System.Windows.Forms.Padding(5);
            this.lblSetting.Size = new System.Drawing.Size(79, 30);
            this.lblSetting.TabIndex = 42;
            this.lblSetting.Text = "参数设置";
            // 
            // lblOrderManager
            // 
            this.lblOrderManager.AutoSize = true;
            this.lblOrderManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOrderManager.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrderManager.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblOrderManager.Location = new System.Drawing.Point(12, 17);
            this.lblOrderManager.Name = "lblOrderManager";
            this.lblOrderManager.Size = new System.Drawing.Size(74, 22);
            this.lblOrderManager.TabIndex = 43;
            this.lblOrderManager.Tag = "";
            this.lblOrderManager.Text = "订单管理";
            // 
            // lblPackageManager
            // 
            this.lblPackageManager.AutoSize = true;
            this.lblPackageManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackageManager.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPackageManager.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
            this.lblPackageManager.Location = new System.Drawing.Point(111, 17);
            this.lblPackageManager.Name = "lblPackageManager";
            this.lblPackageManager.Size = new System.Drawing.Size(74, 22);
            this.lblPackageManager.TabIndex = 44;
            this.lblPackageManager.Tag = "";
            this.lblPackageManager.Text = "套餐管理";
            // 
            // pnlOrderContainer
            // 
            this.pnlOrderContainer.BackColor = System.Drawing.Color.White;
            this.pnlOrderContainer.Controls.Add(this.flowRecordCount);
            this.pnlOrderContainer.Controls.Add(this.lblOrderLoadRecordInfo);
            this.pnlOrderContainer.Controls.Add(this.lblOrderNoRecord);
            this.pnlOrderContainer.Controls.Add(this.lblOrderLoading);
            this.pnlOrderContainer.Controls.Add(this.dgvOrderRecords);
            this.pnlOrderContainer.Controls.Add(this.pnlOrderRecordTitle);
            this.pnlOrderContainer.Controls.Add(this.flowContainerNumber);
            this.pnlOrderContainer.Controls.Add(this.lblUpdateOrder);
            this.pnlOrderContainer.Controls.Add(this.txtOrderSearchContent);
            this.pnlOrderContainer.Controls.Add(this.btnOrderSearch);
            this.pnlOrderContainer.Location = new System.Drawing.Point(16, 55);
            this.pnlOrderContainer.Name = "pnlOrderContainer";
            this.pnlOrderContainer.Size = new System.Drawing.Size(660, 505);
            this.pnlOrderContainer.TabIndex = 45;
            // 
            // flowRecordCount
            // 
            this.flowRecordCount.Controls.Add(this.label1);
            this.flowRecordCount.Controls.Add(this.lblOrderCount);
            this.flowRecordCount.Controls.Add(this.label2);
            this.flowRecordCount.Location = new System.Drawing.Point(3, 478);
            this.flowRecordCount.Name = "flowRecordCount";
            this.flowRecordCount.Size = new System.Drawing.Size(129, 24);
            this.flowRecordCount.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "共";
            // 
            // lblOrderCount
            // 
            this.lblOrderCount.AutoSize = true;
            this.lblOrderCount.Location = new System.Drawing.Point(29, 0);
            this.lblOrderCount.Name = "lblOrderCount";
            this.lblOrderCount.Size = new System.Drawing.Size(15, 17);
            this.lblOrderCount.TabIndex = 1;
            this.lblOrderCount.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "条记录";
            // 
            // lblOrderLoadRecordInfo
            // 
            this.lblOrderLoadRecordInfo.AutoSize = true;
            this.lblOrderLoadRecordInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblOrderLoadRecordInfo.Location = new System.Drawing.Point(278, 244);
            this.lblOrderLoadRecordInfo.Name = "lblOrderLoadRecordInfo";
            this.lblOrderLoadRecordInfo.Size = new System.Drawing.Size(104, 17);
            this.lblOrderLoadRecordInfo.TabIndex = 55;
            this.lblOrderLoadRecordInfo.Text = "订单记录加载失败";
            this.lblOrderLoadRecordInfo.Visible = false;
            // 
            // lblOrderNoRecord
            // 
            this.lblOrderNoRecord.AutoSize = true;
            this.lblOrderNoRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblOrderNoRecord.Location = new System.Drawing.Point(302, 244);
            this.lblOrderNoRecord.Name = "lblOrderNoRecord";
            this.lblOrderNoRecord.Size = new System.Drawing.Size(56, 17);
            this.lblOrderNoRecord.TabIndex = 54;
            this.lblOrderNoRecord.Text = "暂无记录";
            // 
            // lblOrderLoading
            // 
            this.lblOrderLoading.AutoSize = true;
            this.lblOrderLoading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblOrderLoading.Location = new System.Drawing.Point(304, 244);
            this.lblOrderLoading.Name = "lblOrderLoading";
            this.lblOrderLoading.Size = new System.Drawing.Size(53, 17);
            this.lblOrderLoading.TabIndex = 53;
            this.lblOrderLoading.Text = "加载中...";
            this.lblOrderLoading.Visible = false;
            // 
            // dgvOrderRecords
            // 
            this.dgvOrderRecords.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrderRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOrderRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrderRecords.Location = new System.Drawing.Point(0, 84);
            this.dgvOrderRecords.Name = "dgvOrderRecords";
            this.dgvOrderRecords.RowTemplate.Height = 23;
            this.dgvOrderRecords.Size = new System.Drawing.Size(660, 387);
            this.dgvOrderRecords.TabIndex = 57;
            // 
            // pnlOrderRecordTitle
            // 
            this.pnlOrderRecordTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.pnlOrderRecordTitle.Controls.Add(this.lblOperation);
            this.pnlOrderRecordTitle.Controls.Add(this.lblStatus);
            this.pnlOrderRecordTitle.Controls.Add(this.lblOrderTime);
            this.pnlOrderRecordTitle.Controls.Add(this.lblReserveDate);
            this.pnlOrderRecordTitle.Controls.Add(this.lblContactTel);
            this.pnlOrderRecordTitle.Controls.Add(this.lblContact);
            this.pnlOrderRecordTitle.Controls.Add(this.lblOrderId);
            this.pnlOrderRecordTitle.Location = new System.Drawing.Point(0, 60);
            this.pnlOrderRecordTitle.Name = "pnlOrderRecordTitle";
            this.pnlOrderRecordTitle.Size = new System.Drawing.Size(660, 25);
            this.pnlOrderRecordTitle.TabIndex = 51;
            // 
            // lblOperation
            // 
            this.lblOperation.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOperation.ForeColor = System.Drawing.Color.White;
            this.lblOperation.Location = new System.Drawing.Point(550, 0);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(108, 25);
            this.lblOperation.TabIndex = 7;
            this.lblOperation.Text = "操作";
            this.lblOperation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(489, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(61, 25);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "订单状态";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOrderTime
            // 
            this.lblOrderTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOrderTime.ForeColor = System.Drawing.Color.White;
            this.lblOrderTime.Location = new System.Drawing.Point(378, 0);
            this.lblOrderTime.Name = "lblOrderTime";
            this.lblOrderTime.Size = new System.Drawing.Size(111, 25);
            this.lblOrderTime.TabIndex = 4;
            this.lblOrderTime.Text = "下单时间";
            this.lblOrderTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReserveDate
            // 
            this.lblReserveDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblReserveDate.ForeColor = System.Drawing.Color.White;
            this.lblReserveDate.Location = new System.Drawing.Point(320, 0);
            this.lblReserveDate.Name = "lblReserveDate";
            this.lblReserveDate.Size = new System.Drawing.Size(58, 25);
            this.lblReserveDate.TabIndex = 3;
            this.lblReserveDate.Text = "预订日期";
            this.lblReserveDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContactTel
            // 
            this.lblContactTel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblContactTel.ForeColor = System.Drawing.Color.White;
            this.lblContactTel.Location = new System.Drawing.Point(227, 0);
            this.lblContactTel.Name = "lblContactTel";
            this.lblContactTel.Size = new System.Drawing.Size(93, 25);
            this.lblContactTel.TabIndex = 6;
            this.lblContactTel.Text = "联系电话";
            this.lblContactTel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContact
            // 
            this.lblContact.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblContact.ForeColor = System.Drawing.Color.White;
            this.lblContact.Location = new System.Drawing.Point(169, 0);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(58, 25);
            this.lblContact.TabIndex = 2;
            this.lblContact.Text = "联系人";
            this.lblContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOrderId
            // 
            this.lblOrderId.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOrderId.ForeColor = System.Drawing.Color.White;
            this.lblOrderId.Location = new System.Drawing.Point(0, 0);
            this.lblOrderId.Name = "lblOrderId";
            this.lblOrderId.Size = new System.Drawing.Size(169, 25);
            this.lblOrderId.TabIndex = 1;
            this.lblOrderId.Text = "订单号";
            this.lblOrderId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.flowContainerNumber.Location = new System.Drawing.Point(138, 477);
            this.flowContainerNumber.Name = "flowContainerNumber";
            this.flowContainerNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowContainerNumber.Size = new System.Drawing.Size(519, 24);
            this.flowContainerNumber.TabIndex = 50;
            this.flowContainerNumber.WrapContents = false;
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLast.Location = new System.Drawing.Point(484, 0);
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
            this.lblNext.Location = new System.Drawing.Point(461, 0);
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
            this.lblNum5.Location = new System.Drawing.Point(440, 0);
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
            this.lblNum4.Location = new System.Drawing.Point(419, 0);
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
            this.lblNum3.Location = new System.Drawing.Point(398, 0);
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
            this.lblNum2.Location = new System.Drawing.Point(377, 0);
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
            this.lblNum1.Location = new System.Drawing.Point(356, 0);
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
            this.lblPre.Location = new System.Drawing.Point(333, 0);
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
            this.lblFirst.Location = new System.Drawing.Point(295, 0);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(32, 17);
            this.lblFirst.TabIndex = 47;
            this.lblFirst.Tag = "1";
            this.lblFirst.Text = "首页";
            // 
            // lblUpdateOrder
            // 
            this.lblUpdateOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdateOrder.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblUpdateOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUpdateOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpdateOrder.Location = new System.Drawing.Point(567, 21);
            this.lblUpdateOrder.Margin = new System.Windows.Forms.Padding(0);
            this.lblUpdateOrder.Name = "lblUpdateOrder";
            this.lblUpdateOrder.Size = new System.Drawing.Size(80, 23);
            this.lblUpdateOrder.TabIndex = 44;
            this.lblUpdateOrder.Tag = "update";
            this.lblUpdateOrder.Text = "     更新订单";
            this.lblUpdateOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtOrderSearchContent
            // 
            this.txtOrderSearchContent.Location = new System.Drawing.Point(15, 21);
            this.txtOrderSearchContent.Name = "txtOrderSearchContent";
            this.txtOrderSearchContent.Size = new System.Drawing.Size(215, 23);
            this.txtOrderSearchContent.TabIndex = 7;
            // 
            // btnOrderSearch
            // 
            this.btnOrderSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.btnOrderSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrderSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrderSearch.ForeColor = System.Drawing.Color.White;
            this.btnOrderSearch.Location = new System.Drawing.Point(236, 18);
            this.btnOrderSearch.Name = "btnOrderSearch";
            this.btnOrderSearch.Size = new System.Drawing.Size(75, 29);
            this.btnOrderSearch.TabIndex = 6;
            this.btnOrderSearch.Text = "查询";
            this.btnOrderSearch.UseVisualStyleBackColor = false;
            // 
            // pnlPackageContainer
            // 
            this.pnlPackageContainer.BackColor = System.Drawing.Color.White;
            this.pnlPackageContainer.Controls.Add(this.lblUpdatePackage);
            this.pnlPackageContainer.Controls.Add(this.lblPackageLoadRecordInfo);
            this.pnlPackageContainer.Controls.Add(this.lblPackageNoRecord);
            this.pnlPackageContainer.Controls.Add(this.lblPackageLoading);
            this.pnlPackageContainer.Controls.Add(this.flowLayoutPanel1);
            this.pnlPackageContainer.Controls.Add(this.flowLayoutPanel2);
            this.pnlPackageContainer.Controls.Add(this.dgvPackageRecords);
            this.pnlPackageContainer.Controls.Add(this.pnlPackageRecordTitle);
            this.pnlPackageContainer.Location = new System.Drawing.Point(16, 55);
            this.pnlPackageContainer.Name = "pnlPackageContainer";
            this.pnlPackageContainer.Size = new System.Drawing.Size(660, 505);
            this.pnlPackageContainer.TabIndex = 46;
            // 
            // lblUpdatePackage
            // 
            this.lblUpdatePackage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdatePackage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblUpdatePackage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUpdatePackage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpdatePackage.Location = new System.Drawing.Point(567, 21);
            this.lblUpdatePackage.Margin = new System.Windows.Forms.Padding(0);
            this.lblUpdatePackage.Name = "lblUpdatePackage";
            this.lblUpdatePackage.Size = new System.Drawing.Size(80, 23);
            this.lblUpdatePackage.TabIndex = 64;
            this.lblUpdatePackage.Tag = "update";
            this.lblUpdatePackage.Text = "     更新订单";
            this.lblUpdatePackage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPackageLoadRecordInfo
            // 
            this.lblPackageLoadRecordInfo.AutoSize = true;
            this.lblPackageLoadRecordInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblPackageLoadRecordInfo.Location = new System.Drawing.Point(267, 261);
            this.lblPackageLoadRecordInfo.Name = "lblPackageLoadRecordInfo";
            this.lblPackageLoadRecordInfo.Size = new System.Drawing.Size(104, 17);
            this.lblPackageLoadRecordInfo.TabIndex = 63;
            this.lblPackageLoadRecordInfo.Text = "订单记录加载失败";
            this.lblPackageLoadRecordInfo.Visible = false;
            // 
            // lblPackageNoRecord
            // 
            this.lblPackageNoRecord.AutoSize = true;
            this.lblPackageNoRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblPackageNoRecord.Location = new System.Drawing.Point(288, 261);
            this.lblPackageNoRecord.Name = "lblPackageNoRecord";
            this.lblPackageNoRecord.Size = new System.Drawing.Size(56, 17);
            this.lblPackageNoRecord.TabIndex = 62;
            this.lblPackageNoRecord.Text = "暂无记录";
            // 
            // lblPackageLoading
            // 
            this.lblPackageLoading.AutoSize = true;
            this.lblPackageLoading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblPackageLoading.Location = new System.Drawing.Point(288, 261);
            this.lblPackageLoading.Name = "lblPackageLoading";
            this.lblPackageLoading.Size = new System.Drawing.Size(53, 17);
            this.lblPackageLoading.TabIndex = 61;
            this.lblPackageLoading.Text = "加载中...";
            this.lblPackageLoading.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.lblPackageCount);
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 478);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(129, 24);
            this.flowLayoutPanel1.TabIndex = 60;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "共";
            // 
            // lblPackageCount
            // 
            this.lblPackageCount.AutoSize = true;
            this.lblPackageCount.Location = new System.Drawing.Point(29, 0);
            this.lblPackageCount.Name = "lblPackageCount";
            this.lblPackageCount.Size = new System.Drawing.Size(15, 17);
            this.lblPackageCount.TabIndex = 1;
            this.lblPackageCount.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(50, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = "条记录";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.lblPackageLast);
            this.flowLayoutPanel2.Controls.Add(this.lblPackageNext);
            this.flowLayoutPanel2.Controls.Add(this.lblPackageNum5);
            this.flowLayoutPanel2.Controls.Add(this.lblPackageNum4);
            this.flowLayoutPanel2.Controls.Add(this.lblPackageNum3);
            this.flowLayoutPanel2.Controls.Add(this.lblPackageNum2);
            this.flowLayoutPanel2.Controls.Add(this.lblPackageNum1);
            this.flowLayoutPanel2.Controls.Add(this.lblPackagePre);
            this.flowLayoutPanel2.Controls.Add(this.lblPackageFirst);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(138, 477);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel2.Size = new System.Drawing.Size(519, 24);
            this.flowLayoutPanel2.TabIndex = 59;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // lblPackageLast
            // 
            this.lblPackageLast.AutoSize = true;
            this.lblPackageLast.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPackageLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackageLast.Location = new System.Drawing.Point(484, 0);
            this.lblPackageLast.Name = "lblPackageLast";
            this.lblPackageLast.Size = new System.Drawing.Size(32, 17);
            this.lblPackageLast.TabIndex = 39;
            this.lblPackageLast.Tag = "4";
            this.lblPackageLast.Text = "尾页";
            // 
            // lblPackageNext
            // 
            this.lblPackageNext.AutoSize = true;
            this.lblPackageNext.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPackageNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackageNext.Location = new System.Drawing.Point(461, 0);
            this.lblPackageNext.Name = "lblPackageNext";
            this.lblPackageNext.Size = new System.Drawing.Size(17, 17);
            this.lblPackageNext.TabIndex = 40;
            this.lblPackageNext.Tag = "3";
            this.lblPackageNext.Text = ">";
            // 
            // lblPackageNum5
            // 
            this.lblPackageNum5.AutoSize = true;
            this.lblPackageNum5.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPackageNum5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackageNum5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblPackageNum5.Location = new System.Drawing.Point(440, 0);
            this.lblPackageNum5.Name = "lblPackageNum5";
            this.lblPackageNum5.Size = new System.Drawing.Size(15, 17);
            this.lblPackageNum5.TabIndex = 41;
            this.lblPackageNum5.Tag = "5";
            this.lblPackageNum5.Text = "5";
            // 
            // lblPackageNum4
            // 
            this.lblPackageNum4.AutoSize = true;
            this.lblPackageNum4.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPackageNum4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackageNum4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblPackageNum4.Location = new System.Drawing.Point(419, 0);
            this.lblPackageNum4.Name = "lblPackageNum4";
            this.lblPackageNum4.Size = new System.Drawing.Size(15, 17);
            this.lblPackageNum4.TabIndex = 42;
            this.lblPackageNum4.Tag = "4";
            this.lblPackageNum4.Text = "4";
            // 
            // lblPackageNum3
            // 
            this.lblPackageNum3.AutoSize = true;
            this.lblPackageNum3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPackageNum3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackageNum3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblPackageNum3.Location = new System.Drawing.Point(398, 0);
            this.lblPackageNum3.Name = "lblPackageNum3";
            this.lblPackageNum3.Size = new System.Drawing.Size(15, 17);
            this.lblPackageNum3.TabIndex = 43;
            this.lblPackageNum3.Tag = "3";
            this.lblPackageNum3.Text = "3";
            // 
            // lblPackageNum2
            // 
            this.lblPackageNum2.AutoSize = true;
            this.lblPackageNum2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPackageNum2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackageNum2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblPackageNum2.Location = new System.Drawing.Point(377, 0);
            this.lblPackageNum2.Name = "lblPackageNum2";
            this.lblPackageNum2.Size = new System.Drawing.Size(15, 17);
            this.lblPackageNum2.TabIndex = 44;
            this.lblPackageNum2.Tag = "2";
            this.lblPackageNum2.Text = "2";
            // 
            // lblPackageNum1
            // 
            this.lblPackageNum1.AutoSize = true;
            this.lblPackageNum1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPackageNum1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackageNum1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblPackageNum1.Location = new System.Drawing.Point(356, 0);
            this.lblPackageNum1.Name = "lblPackageNum1";
            this.lblPackageNum1.Size = new System.Drawing.Size(15, 17);
            this.lblPackageNum1.TabIndex = 45;
            this.lblPackageNum1.Tag = "1";
            this.lblPackageNum1.Text = "1";
            // 
            // lblPackagePre
            // 
            this.lblPackagePre.AutoSize = true;
            this.lblPackagePre.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPackagePre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackagePre.Location = new System.Drawing.Point(333, 0);
            this.lblPackagePre.Name = "lblPackagePre";
            this.lblPackagePre.Size = new System.Drawing.Size(17, 17);
            this.lblPackagePre.TabIndex = 46;
            this.lblPackagePre.Tag = "2";
            this.lblPackagePre.Text = "<";
            // 
            // lblPackageFirst
            // 
            this.lblPackageFirst.AutoSize = true;
            this.lblPackageFirst.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPackageFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackageFirst.Location = new System.Drawing.Point(295, 0);
            this.lblPackageFirst.Name = "lblPackageFirst";
            this.lblPackageFirst.Size = new System.Drawing.Size(32, 17);
            this.lblPackageFirst.TabIndex = 47;
            this.lblPackageFirst.Tag = "1";
            this.lblPackageFirst.Text = "首页";
            // 
            // dgvPackageRecords
            // 
            this.dgvPackageRecords.BackgroundColor = System.Drawing.Color.White;
            this.dgvPackageRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPackageRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPackageRecords.Location = new System.Drawing.Point(0, 84);
            this.dgvPackageRecords.Name = "dgvPackageRecords";
            this.dgvPackageRecords.RowTemplate.Height = 23;
            this.dgvPackageRecords.Size = new System.Drawing.Size(660, 390);
            this.dgvPackageRecords.TabIndex = 58;
            // 
            // pnlPackageRecordTitle
            // 
            this.pnlPackageRecordTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.pnlPackageRecordTitle.Controls.Add(this.lblPackageStatus);
            this.pnlPackageRecordTitle.Controls.Add(this.lblPackagePrice);
            this.pnlPackageRecordTitle.Controls.Add(this.lblPackageOriginalPrice);
            this.pnlPackageRecordTitle.Controls.Add(this.lblPackageName);
            this.pnlPackageRecordTitle.Controls.Add(this.lblPackageId);
            this.pnlPackageRecordTitle.Location = new System.Drawing.Point(0, 60);
            this.pnlPackageRecordTitle.Name = "pnlPackageRecordTitle";
            this.pnlPackageRecordTitle.Size = new System.Drawing.Size(660, 25);
            this.pnlPackageRecordTitle.TabIndex = 52;
            // 
            // lblPackageStatus
            // 
            this.lblPackageStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPackageStatus.ForeColor = System.Drawing.Color.White;
            this.lblPackageStatus.Location = new System.Drawing.Point(572, 0);
            this.lblPackageStatus.Name = "lblPackageStatus";
            this.lblPackageStatus.Size = new System.Drawing.Size(88, 25);
            this.lblPackageStatus.TabIndex = 5;
            this.lblPackageStatus.Text = "状态";
            this.lblPackageStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPackagePrice
            // 
            this.lblPackagePrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPackagePrice.ForeColor = System.Drawing.Color.White;
            this.lblPackagePrice.Location = new System.Drawing.Point(481, 0);
            this.lblPackagePrice.Name = "lblPackagePrice";
            this.lblPackagePrice.Size = new System.Drawing.Size(91, 25);
            this.lblPackagePrice.TabIndex = 4;
            this.lblPackagePrice.Text = "现价";
            this.lblPackagePrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPackageOriginalPrice
            // 
            this.lblPackageOriginalPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPackageOriginalPrice.ForeColor = System.Drawing.Color.White;
            this.lblPackageOriginalPrice.Location = new System.Drawing.Point(380, 0);
            this.lblPackageOriginalPrice.Name = "lblPackageOriginalPrice";
            this.lblPackageOriginalPrice.Size = new System.Drawing.Size(101, 25);
            this.lblPackageOriginalPrice.TabIndex = 3;
            this.lblPackageOriginalPrice.Text = "原价";
            this.lblPackageOriginalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPackageName
            // 
            this.lblPackageName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPackageName.ForeColor = System.Drawing.Color.White;
            this.lblPackageName.Location = new System.Drawing.Point(97, 0);
            this.lblPackageName.Name = "lblPackageName";
            this.lblPackageName.Size = new System.Drawing.Size(283, 25);
            this.lblPackageName.TabIndex = 2;
            this.lblPackageName.Text = "名称";
            this.lblPackageName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPackageId
            // 
            this.lblPackageId.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPackageId.ForeColor = System.Drawing.Color.White;
            this.lblPackageId.Location = new System.Drawing.Point(0, 0);
            this.lblPackageId.Name = "lblPackageId";
            this.lblPackageId.Size = new System.Drawing.Size(97, 25);
            this.lblPackageId.TabIndex = 1;
            this.lblPackageId.Text = "套餐id";
            this.lblPackageId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // menuPackage
            // 
            this.menuPackage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemPackageSetUp,
            this.menuItemPackageSetDown});
            this.menuPackage.Name = "menuPackage";
            this.menuPackage.Size = new System.Drawing.Size(125, 48);
            // 
            // menuItemPackageSetUp
            // 
            this.menuItemPackageSetUp.Name = "menuItemPackageSetUp";
            this.menuItemPackageSetUp.Size = new System.Drawing.Size(124, 22);
            this.menuItemPackageSetUp.Text = "设置上架";
            // 
            // menuItemPackageSetDown
            // 
            this.menuItemPackageSetDown.Name = "menuItemPackageSetDown";
            this.menuItemPackageSetDown.Size = new System.Drawing.Size(124, 22);
            this.menuItemPackageSetDown.Text = "设置下架";
            // 
            // lblNewOrderNotify
            // 
            this.lblNewOrderNotify.Location = new System.Drawing.Point(85, 15);
            this.lblNewOrderNotify.Name = "lblNewOrderNotify";
            this.lblNewOrderNotify.Size = new System.Drawing.Size(10, 10);
            this.lblNewOrderNotify.TabIndex = 47;
            this.lblNewOrderNotify.Visible = false;
            // 
            // WangReserveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(688, 560);
            this.Controls.Add(this.lblNewOrderNotify);
            this.Controls.Add(this.pnlOrderContainer);
            this.Controls.Add(this.pnlPackageContainer);
            this.Controls.Add(this.lblPackageManager);
            this.Controls.Add(this.lblOrderManager);
            this.Controls.Add(this.lblSetting);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "WangReserveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WangReserveForm";
            this.pnlOrderContainer.ResumeLayout(false);
            this.pnlOrderContainer.PerformLayout();
            this.flowRecordCount.ResumeLayout(false);
            this.flowRecordCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderRecords)).EndInit();
            this.pnlOrderRecordTitle.ResumeLayout(false);
            this.flowContainerNumber.ResumeLayout(false);
            this.flowContainerNumber.PerformLayout();
            this.pnlPackageContainer.ResumeLayout(false);
            this.pnlPackageContainer.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPackageRecords)).EndInit();
            this.pnlPackageRecordTitle.ResumeLayout(false);
            this.menuPackage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSetting;
        private System.Windows.Forms.Label lblOrderManager;
        private System.Windows.Forms.Label lblPackageManager;
        private System.Windows.Forms.Panel pnlOrderContainer;
        private System.Windows.Forms.Panel pnlPackageContainer;
        private System.Windows.Forms.Button btnOrderSearch;
        private System.Windows.Forms.TextBox txtOrderSearchContent;
        private System.Windows.Forms.Label lblUpdateOrder;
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
        private System.Windows.Forms.Panel pnlOrderRecordTitle;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblOrderTime;
        private System.Windows.Forms.Label lblReserveDate;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.Label lblOrderId;
        private System.Windows.Forms.Label lblOperation;
        private System.Windows.Forms.Label lblOrderLoading;
        private System.Windows.Forms.Label lblOrderNoRecord;
        private System.Windows.Forms.Label lblOrderLoadRecordInfo;
        private System.Windows.Forms.FlowLayoutPanel flowRecordCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOrderCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvOrderRecords;
        private System.Windows.Forms.ContextMenuStrip menuPackage;
        private System.Windows.Forms.ToolStripMenuItem menuItemPackageSetUp;
        private System.Windows.Forms.ToolStripMenuItem menuItemPackageSetDown;
        private System.Windows.Forms.Label lblNewOrderNotify;
        private System.Windows.Forms.Panel pnlPackageRecordTitle;
        private System.Windows.Forms.Label lblPackageStatus;
        private System.Windows.Forms.Label lblPackagePrice;
        private System.Windows.Forms.Label lblPackageOriginalPrice;
        private System.Windows.Forms.Label lblPackageName;
        private System.Windows.Forms.Label lblPackageId;
        private System.Windows.Forms.DataGridView dgvPackageRecords;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPackageCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lblPackageLast;
        private System.Windows.Forms.Label lblPackageNext;
        private System.Windows.Forms.Label lblPackageNum5;
        private System.Windows.Forms.Label lblPackageNum4;
        private System.Windows.Forms.Label lblPackageNum3;
        private System.Windows.Forms.Label lblPackageNum2;
        private System.Windows.Forms.Label lblPackageNum1;
        private System.Windows.Forms.Label lblPackagePre;
        private System.Windows.Forms.Label lblPackageFirst;
        private System.Windows.Forms.Label lblPackageLoadRecordInfo;
        private System.Windows.Forms.Label lblPackageNoRecord;
        private System.Windows.Forms.Label lblPackageLoading;
        private System.Windows.Forms.Label lblUpdatePackage;
        private System.Windows.Forms.Label lblContactTel;
    }
}
