using MelreRo.FenneVex.Plugin.OnlineOrder.Controls;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    partial class OnlineOrderListFrm
    {
        private static object _isLock = new object();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
      
        #region Windows Form Designer generated code
        #region _initializeComponent

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
           components = new System.ComponentModel.Container();
           var dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
           label4 = new System.Windows.Forms.Label();
           pnlContainer = new System.Windows.Forms.Panel();
           lblMaskLayer = new System.Windows.Forms.Label();
           pnlPage = new System.Windows.Forms.Panel();
           panel6 = new System.Windows.Forms.Panel();
           flowContainerNumber = new System.Windows.Forms.FlowLayoutPanel();
           lblLast = new System.Windows.Forms.Label();
           lblNext = new System.Windows.Forms.Label();
           lblNum5 = new System.Windows.Forms.Label();
           lblNum4 = new System.Windows.Forms.Label();
           lblNum3 = new System.Windows.Forms.Label();
           lblNum2 = new System.Windows.Forms.Label();
           lblNum1 = new System.Windows.Forms.Label();
           lblPre = new System.Windows.Forms.Label();
           lblFirst = new System.Windows.Forms.Label();
           label54 = new System.Windows.Forms.Label();
           lblPageTotalCount = new System.Windows.Forms.Label();
           label56 = new System.Windows.Forms.Label();
           pnlHeader = new System.Windows.Forms.Panel();
           lblSplit = new System.Windows.Forms.Label();
           lblSetting = new System.Windows.Forms.Label();
           cmsRightCatalog = new System.Windows.Forms.ContextMenuStrip(components);
           tsmiDetail = new System.Windows.Forms.ToolStripMenuItem();
           tsmiUpdateStatus = new System.Windows.Forms.ToolStripMenuItem();
           lblUpdateOrder = new System.Windows.Forms.Label();
           label6 = new System.Windows.Forms.Label();
           lblTitle = new System.Windows.Forms.Label();
           lblNavLeft = new System.Windows.Forms.Label();
           lblNavRight = new System.Windows.Forms.Label();
           lblGrouponOrderTip = new System.Windows.Forms.Label();
           pnlNav = new System.Windows.Forms.Panel();
           pnlPersionMaker = new System.Windows.Forms.Panel();
           label1 = new System.Windows.Forms.Label();
           panelSearchContainer = new System.Windows.Forms.Panel();
           btnQuick = new System.Windows.Forms.Button();
           btnSearch = new System.Windows.Forms.Button();
           cmbOrderStatus = new System.Windows.Forms.ComboBox();
           lblOrderStatus = new System.Windows.Forms.Label();
           cmbPayStatus = new System.Windows.Forms.ComboBox();
           lblPayStatus = new System.Windows.Forms.Label();
           txtSearchContent = new System.Windows.Forms.TextBox();
           btnCatchNewOrder = new System.Windows.Forms.Button();
           lblSeachData = new System.Windows.Forms.Label();
           dtpSeachData = new System.Windows.Forms.DateTimePicker();
           dgvDataList = new DataGridViewEx();
           pnlContainer.SuspendLayout();
           pnlPage.SuspendLayout();
           panel6.SuspendLayout();
           flowContainerNumber.SuspendLayout();
           cmsRightCatalog.SuspendLayout();
           pnlPersionMaker.SuspendLayout();
           panelSearchContainer.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(dgvDataList)).BeginInit();
           SuspendLayout();
           // 
           // label4
           // 
           label4.BackColor = System.Drawing.Color.Silver;
           label4.Location = new System.Drawing.Point(22, 60);
           label4.Name = "label4";
           label4.Size = new System.Drawing.Size(653, 1);
           label4.TabIndex = 37;
           label4.Text = "-";
           // 
           // pnlContainer
           // 
           pnlContainer.Controls.Add(lblMaskLayer);
           pnlContainer.Controls.Add(dgvDataList);
           pnlContainer.Controls.Add(pnlPage);
           pnlContainer.Controls.Add(pnlHeader);
           pnlContainer.Location = new System.Drawing.Point(21, 144);
           pnlContainer.Name = "pnlContainer";
           pnlContainer.Size = new System.Drawing.Size(654, 413);
           pnlContainer.TabIndex = 38;

           lblMaskLayer.Dock = System.Windows.Forms.DockStyle.Fill;
           lblMaskLayer.ForeColor = System.Drawing.Color.ForestGreen;
           lblMaskLayer.Location = new System.Drawing.Point(0, 25);
           lblMaskLayer.Name = "lblMaskLayer";
           lblMaskLayer.Size = new System.Drawing.Size(654, 339);
           lblMaskLayer.TabIndex = 41;
           lblMaskLayer.Text = "数据加载中......";
           lblMaskLayer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

           // 
           // pnlPage
           // 
           pnlPage.Controls.Add(panel6);
           pnlPage.Dock = System.Windows.Forms.DockStyle.Bottom;
           pnlPage.Location = new System.Drawing.Point(0, 364);
           pnlPage.Name = "pnlPage";
           pnlPage.Size = new System.Drawing.Size(654, 49);
           pnlPage.TabIndex = 38;
           // 
           // panel6
           // 
           panel6.BackColor = System.Drawing.Color.Transparent;
           panel6.Controls.Add(flowContainerNumber);
           panel6.Controls.Add(label54);
           panel6.Controls.Add(lblPageTotalCount);
           panel6.Controls.Add(label56);
           panel6.Location = new System.Drawing.Point(0, 13);
           panel6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           panel6.Name = "panel6";
           panel6.Size = new System.Drawing.Size(648, 24);
           panel6.TabIndex = 30;
           // 
           // flowContainerNumber
           // 
           flowContainerNumber.Controls.Add(lblLast);
           flowContainerNumber.Controls.Add(lblNext);
           flowContainerNumber.Controls.Add(lblNum5);
           flowContainerNumber.Controls.Add(lblNum4);
           flowContainerNumber.Controls.Add(lblNum3);
           flowContainerNumber.Controls.Add(lblNum2);
           flowContainerNumber.Controls.Add(lblNum1);
           flowContainerNumber.Controls.Add(lblPre);
           flowContainerNumber.Controls.Add(lblFirst);
           flowContainerNumber.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
           flowContainerNumber.Location = new System.Drawing.Point(101, 0);
           flowContainerNumber.Name = "flowContainerNumber";
           flowContainerNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
           flowContainerNumber.Size = new System.Drawing.Size(547, 24);
           flowContainerNumber.TabIndex = 48;
           flowContainerNumber.WrapContents = false;
           // 
           // lblLast
           // 
           lblLast.AutoSize = true;
           lblLast.BackColor = System.Drawing.Color.Gainsboro;
           lblLast.Cursor = System.Windows.Forms.Cursors.Hand;
           lblLast.Location = new System.Drawing.Point(512, 0);
           lblLast.Name = "lblLast";
           lblLast.Size = new System.Drawing.Size(32, 17);
           lblLast.TabIndex = 39;
           lblLast.Tag = "4";
           lblLast.Click += new System.EventHandler(lblPageNumClick);
           lblLast.Text = "尾页";
           // 
           // lblNext
           // 
           lblNext.AutoSize = true;
           lblNext.BackColor = System.Drawing.Color.Gainsboro;
           lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
           lblNext.Location = new System.Drawing.Point(494, 0);
           lblNext.Name = "lblNext";
           lblNext.Size = new System.Drawing.Size(12, 17);
           lblNext.TabIndex = 40;
           lblNext.Tag = "3";
           lblNext.Click += new System.EventHandler(lblPageNumClick);
           lblNext.Text = " ";
           // 
           // lblNum5
           // 
           lblNum5.AutoSize = true;
           lblNum5.BackColor = System.Drawing.Color.Gainsboro;
           lblNum5.Cursor = System.Windows.Forms.Cursors.Hand;
           lblNum5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
           lblNum5.Location = new System.Drawing.Point(473, 0);
           lblNum5.Name = "lblNum5";
           lblNum5.Size = new System.Drawing.Size(15, 17);
           lblNum5.TabIndex = 41;
           lblNum5.Tag = "5";
           lblNum5.Click += new System.EventHandler(lblNumClick);
           lblNum5.Text = "5";
           // 
           // lblNum4
           // 
           lblNum4.AutoSize = true;
           lblNum4.BackColor = System.Drawing.Color.Gainsboro;
           lblNum4.Cursor = System.Windows.Forms.Cursors.Hand;
           lblNum4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
           lblNum4.Location = new System.Drawing.Point(452, 0);
           lblNum4.Name = "lblNum4";
           lblNum4.Size = new System.Drawing.Size(15, 17);
           lblNum4.TabIndex = 42;
           lblNum4.Tag = "4";
           lblNum4.Click += new System.EventHandler(lblNumClick);
           lblNum4.Text = "4";
           // 
           // lblNum3
           // 
           lblNum3.AutoSize = true;
           lblNum3.BackColor = System.Drawing.Color.Gainsboro;
           lblNum3.Cursor = System.Windows.Forms.Cursors.Hand;
           lblNum3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
           lblNum3.Location = new System.Drawing.Point(431, 0);
           lblNum3.Name = "lblNum3";
           lblNum3.Size = new System.Drawing.Size(15, 17);
           lblNum3.TabIndex = 43;
           lblNum3.Tag = "3";
           lblNum3.Click += new System.EventHandler(lblNumClick);
           lblNum3.Text = "3";
           // 
           // lblNum2
           // 
           lblNum2.AutoSize = true;
           lblNum2.BackColor = System.Drawing.Color.Gainsboro;
           lblNum2.Cursor = System.Windows.Forms.Cursors.Hand;
           lblNum2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
           lblNum2.Location = new System.Drawing.Point(410, 0);
           lblNum2.Name = "lblNum2";
           lblNum2.Size = new System.Drawing.Size(15, 17);
           lblNum2.TabIndex = 44;
           lblNum2.Tag = "2";
           lblNum2.Click += new System.EventHandler(lblNumClick);
           lblNum2.Text = "2";
           // 
           // lblNum1
           // 
           lblNum1.AutoSize = true;
           lblNum1.BackColor = System.Drawing.Color.Gainsboro;
           lblNum1.Cursor = System.Windows.Forms.Cursors.Hand;
           lblNum1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
           lblNum1.Location = new System.Drawing.Point(389, 0);
           lblNum1.Name = "lblNum1";
           lblNum1.Size = new System.Drawing.Size(15, 17);
           lblNum1.TabIndex = 45;
           lblNum1.Tag = "1";
           lblNum1.Click += new System.EventHandler(lblNumClick);
           lblNum1.Text = "1";
           // 
           // lblPre
           // 
           lblPre.AutoSize = true;
           lblPre.BackColor = System.Drawing.Color.Gainsboro;
           lblPre.Cursor = System.Windows.Forms.Cursors.Hand;
           lblPre.Location = new System.Drawing.Point(371, 0);
           lblPre.Name = "lblPre";
           lblPre.Size = new System.Drawing.Size(12, 17);
           lblPre.TabIndex = 46;
           lblPre.Tag = "2";
           lblPre.Click += new System.EventHandler(lblPageNumClick);
           lblPre.Text = " ";
           // 
           // lblFirst
           // 
           lblFirst.AutoSize = true;
           lblFirst.BackColor = System.Drawing.Color.Gainsboro;
           lblFirst.Cursor = System.Windows.Forms.Cursors.Hand;
           lblFirst.Location = new System.Drawing.Point(333, 0);
           lblFirst.Name = "lblFirst";
           lblFirst.Size = new System.Drawing.Size(32, 17);
           lblFirst.TabIndex = 47;
           lblFirst.Tag = "1";
           lblFirst.Click += new System.EventHandler(lblPageNumClick);
           lblFirst.Text = "首页";
           // 
           // label54
           // 
           label54.AutoSize = true;
           label54.Location = new System.Drawing.Point(58, 3);
           label54.Name = "label54";
           label54.Size = new System.Drawing.Size(56, 17);
           label54.TabIndex = 17;
           label54.Text = "条记录   ";
           // 
           // lblPageTotalCount
           // 
           lblPageTotalCount.AutoSize = true;
           lblPageTotalCount.Location = new System.Drawing.Point(32, 3);
           lblPageTotalCount.Name = "lblPageTotalCount";
           lblPageTotalCount.Size = new System.Drawing.Size(15, 17);
           lblPageTotalCount.TabIndex = 16;
           lblPageTotalCount.Text = "0";
           lblPageTotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
           // 
           // label56
           // 
           label56.AutoSize = true;
           label56.Location = new System.Drawing.Point(11, 3);
           label56.Name = "label56";
           label56.Size = new System.Drawing.Size(20, 17);
           label56.TabIndex = 15;
           label56.Text = "共";
           label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
           // 
           // pnlHeader
           // 
           pnlHeader.BackColor = System.Drawing.Color.FromArgb(57, 171, 35);
           pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
           pnlHeader.Location = new System.Drawing.Point(0, 0);
           pnlHeader.Name = "pnlHeader";
           pnlHeader.Size = new System.Drawing.Size(654, 25);
           pnlHeader.TabIndex = 18;
           // 
           // lblSplit
           // 
           lblSplit.Location = new System.Drawing.Point(21, 100);
           lblSplit.Name = "lblSplit";
           lblSplit.Size = new System.Drawing.Size(651, 3);
           lblSplit.TabIndex = 13;
           // 
           // lblSetting
           // 
           lblSetting.AutoSize = true;
           lblSetting.BackColor = System.Drawing.Color.FromArgb(48, 151, 223);
           lblSetting.Cursor = System.Windows.Forms.Cursors.Hand;
           lblSetting.Font = new System.Drawing.Font("微软雅黑", 11F);
           lblSetting.ForeColor = System.Drawing.SystemColors.Control;
           lblSetting.Location = new System.Drawing.Point(567, 17);
           lblSetting.Name = "lblSetting";
           lblSetting.Padding = new System.Windows.Forms.Padding(5);
           lblSetting.Size = new System.Drawing.Size(109, 30);
           lblSetting.TabIndex = 41;
           lblSetting.Text = "订单参数设置";
           lblSetting.Click += new System.EventHandler(lblSetting_Click);
           // 
           // cmsRightCatalog
           // 
           cmsRightCatalog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiDetail, tsmiUpdateStatus });
           cmsRightCatalog.Name = "cmsWaterPreviewRightCatalog";
           cmsRightCatalog.Size = new System.Drawing.Size(125, 48);
           // 
           // tsmiDetail
           // 
           tsmiDetail.Name = "tsmiDetail";
           tsmiDetail.Size = new System.Drawing.Size(124, 22);
           tsmiDetail.Text = "订单详情";
           // 
           // tsmiUpdateStatus
           // 
           tsmiUpdateStatus.Name = "tsmiUpdateStatus";

           tsmiUpdateStatus.Size = new System.Drawing.Size(124, 22);
           tsmiUpdateStatus.Text = "更新状态";
           // 
           // lblUpdateOrder
           // 
           lblUpdateOrder.Cursor = System.Windows.Forms.Cursors.Hand;
           lblUpdateOrder.Font = new System.Drawing.Font("微软雅黑", 9F);
           lblUpdateOrder.ForeColor = System.Drawing.SystemColors.ControlText;
           lblUpdateOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
           lblUpdateOrder.Location = new System.Drawing.Point(481, 21);
           lblUpdateOrder.Margin = new System.Windows.Forms.Padding(0);
           lblUpdateOrder.Name = "lblUpdateOrder";
           lblUpdateOrder.Size = new System.Drawing.Size(80, 23);
           lblUpdateOrder.TabIndex = 43;
           lblUpdateOrder.Tag = "update";
           lblUpdateOrder.Click += new System.EventHandler(lblUpdateOrder_Click);
           lblUpdateOrder.Text = "     更新订单";
           lblUpdateOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
           // 
           // label6
           // 
           label6.BackColor = System.Drawing.Color.FromArgb(57, 171, 35);
           label6.Location = new System.Drawing.Point(21, 108);
           label6.Name = "label6";
           label6.Size = new System.Drawing.Size(650, 2);
           label6.TabIndex = 39;
           label6.Text = "-";
           // 
           // lblTitle
           // 
           lblTitle.AutoSize = true;
           lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
           lblTitle.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((System.Byte)(134)));
           lblTitle.Location = new System.Drawing.Point(22, 24);
           lblTitle.Name = "lblTitle";
           lblTitle.Size = new System.Drawing.Size(88, 25);
           lblTitle.TabIndex = 45;
           lblTitle.Text = "在线订单";
           // 
           // lblNavLeft
           // 
           lblNavLeft.BackColor = System.Drawing.Color.LightGray;
           lblNavLeft.Location = new System.Drawing.Point(21, 67);
           lblNavLeft.Name = "lblNavLeft";
           lblNavLeft.Size = new System.Drawing.Size(13, 34);
           lblNavLeft.Click += new System.EventHandler(lblNavLeft_Click);
           lblNavLeft.MouseEnter += new System.EventHandler(lblNavLeft_MouseEnter);
           lblNavLeft.MouseLeave += new System.EventHandler(lblNavLeft_MouseLeave);
           lblNavLeft.TabIndex = 46;
           lblNavLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
           // 
           // lblNavRight
           // 
           lblNavRight.BackColor = System.Drawing.Color.LightGray;
           lblNavRight.Location = new System.Drawing.Point(658, 67);
           lblNavRight.Name = "lblNavRight";
           lblNavRight.Size = new System.Drawing.Size(13, 34);
           lblNavRight.Click += new System.EventHandler(lblNavRight_Click);
           lblNavRight.MouseEnter += new System.EventHandler(lblNavRight_MouseEnter);
           lblNavRight.MouseLeave += new System.EventHandler(lblNavRight_MouseLeave);
           lblNavRight.TabIndex = 46;
           lblNavRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
           // 
           // lblGrouponOrderTip
           // 
           lblGrouponOrderTip.BackColor = System.Drawing.Color.Transparent;

           lblGrouponOrderTip.ForeColor = System.Drawing.Color.White;
           lblGrouponOrderTip.Location = new System.Drawing.Point(482, -11);
           lblGrouponOrderTip.Name = "lblGrouponOrderTip";
           lblGrouponOrderTip.Size = new System.Drawing.Size(20, 20);
           lblGrouponOrderTip.TabIndex = 48;
           lblGrouponOrderTip.Text = "0";
           lblGrouponOrderTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
           lblGrouponOrderTip.Visible = false;
           // 
           // pnlNav
           // 
           pnlNav.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);

           pnlNav.Location = new System.Drawing.Point(34, 68);
           pnlNav.Name = "pnlNav";
           pnlNav.Size = new System.Drawing.Size(624, 32);
           pnlNav.TabIndex = 51;
           // 
           // pnlPersionMaker
           // 
           pnlPersionMaker.Controls.Add(label1);

           pnlPersionMaker.Location = new System.Drawing.Point(12, 563);
           pnlPersionMaker.Name = "pnlPersionMaker";
           pnlPersionMaker.Size = new System.Drawing.Size(688, 560);
           pnlPersionMaker.TabIndex = 52;
           // 
           // label1
           // 
           label1.AutoSize = true;
           label1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((System.Byte)(134)));
           label1.Location = new System.Drawing.Point(183, 206);
           label1.Name = "label1";
           label1.Size = new System.Drawing.Size(278, 26);
           label1.TabIndex = 0;
           label1.Text = "提示：您还未拥有该权限功能！";
           // 
           // panelSearchContainer
           // 
           panelSearchContainer.Controls.Add(dtpSeachData);
           panelSearchContainer.Controls.Add(lblSeachData);
           panelSearchContainer.Controls.Add(btnSearch);

           panelSearchContainer.Controls.Add(cmbOrderStatus);
           panelSearchContainer.Controls.Add(lblOrderStatus);
           panelSearchContainer.Controls.Add(cmbPayStatus);
           panelSearchContainer.Controls.Add(lblPayStatus);
           panelSearchContainer.Controls.Add(txtSearchContent);
           panelSearchContainer.Controls.Add(btnQuick);
           panelSearchContainer.Location = new System.Drawing.Point(21, 108);
           panelSearchContainer.Name = "panelSearchContainer";
           panelSearchContainer.Size = new System.Drawing.Size(654, 33);
           panelSearchContainer.TabIndex = 52;
           // 
           // btnQuick
           // 
           btnQuick.BackColor = System.Drawing.Color.FromArgb(52, 162, 32);
           btnQuick.Cursor = System.Windows.Forms.Cursors.Hand;
           btnQuick.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           btnQuick.ForeColor = System.Drawing.Color.White;
           btnQuick.Location = new System.Drawing.Point(573, 2);

           btnQuick.Name = "btnQuick";
           btnQuick.Size = new System.Drawing.Size(70, 29);
           btnQuick.TabIndex = 5;
           btnQuick.Text = "快速核销";
           btnQuick.UseVisualStyleBackColor = false;
           btnQuick.Visible = false;
           btnQuick.Click += new System.EventHandler(btnQuick_Click);
           // 
           // btnSearch
           // 
           btnSearch.BackColor = System.Drawing.Color.FromArgb(52, 162, 32);
           btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
           btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           btnSearch.ForeColor = System.Drawing.Color.White;
           btnSearch.Location = new System.Drawing.Point(581, 2);
           btnSearch.Name = "btnSearch";
           btnSearch.Size = new System.Drawing.Size(70, 29);
           btnSearch.TabIndex = 5;
           btnSearch.Text = "查询";
           btnSearch.UseVisualStyleBackColor = false;
           btnSearch.Click += new System.EventHandler(btnSearch_Click);
           // 
           // cmbOrderStatus
           // 
           cmbOrderStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           cmbOrderStatus.FormattingEnabled = true;
           cmbOrderStatus.Items.AddRange(new object[] { "全部" });
           cmbOrderStatus.Location = new System.Drawing.Point(364, 4);
           cmbOrderStatus.Name = "cmbOrderStatus";
           cmbOrderStatus.Size = new System.Drawing.Size(79, 25);
           cmbOrderStatus.TabIndex = 4;
           // 
           // lblOrderStatus
           // 
           lblOrderStatus.AutoSize = true;
           lblOrderStatus.Location = new System.Drawing.Point(302, 8);
           lblOrderStatus.Name = "lblOrderStatus";
           lblOrderStatus.Size = new System.Drawing.Size(56, 17);
           lblOrderStatus.TabIndex = 3;
           lblOrderStatus.Text = "订单状态";
           // 
           // cmbPayStatus
           // 
           cmbPayStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           cmbPayStatus.FormattingEnabled = true;
           cmbPayStatus.Items.AddRange(new object[] { "全部", "未付款", "已付款" });
           cmbPayStatus.Location = new System.Drawing.Point(227, 4);
           cmbPayStatus.Name = "cmbPayStatus";
           cmbPayStatus.Size = new System.Drawing.Size(69, 25);
           cmbPayStatus.TabIndex = 2;
           // 
           // lblPayStatus
           // 
           this.lblPayStatus.AutoSize = true;
           this.lblPayStatus.Location = new System.Drawing.Point(165, 7);
           this.lblPayStatus.Name = "lblPayStatus";
           this.lblPayStatus.Size = new System.Drawing.Size(56, 17);
           this.lblPayStatus.TabIndex = 1;
           this.lblPayStatus.Text = "付款状态";
           // 
           // txtSearchContent
           // 
           txtSearchContent.Location = new System.Drawing.Point(14, 5);
           txtSearchContent.Name = "txtSearchContent";
           txtSearchContent.Size = new System.Drawing.Size(143, 23);
           txtSearchContent.TabIndex = 0;
           // 
           // btnCatchNewOrder
           // 
           btnCatchNewOrder.Location = new System.Drawing.Point(394, 21);
           btnCatchNewOrder.Name = "btnCatchNewOrder";
           btnCatchNewOrder.Size = new System.Drawing.Size(108, 23);
           btnCatchNewOrder.TabIndex = 53;
           btnCatchNewOrder.Text = "抓取新订单列表";
           btnCatchNewOrder.UseVisualStyleBackColor = true;
           btnCatchNewOrder.Visible = false;
          // 
          // lblSeachData
          // 
          lblSeachData.AutoSize = true;
          lblSeachData.Location = new System.Drawing.Point(449, 11);
          lblSeachData.Name = "lblSeachData";
          lblSeachData.Size = new System.Drawing.Size(32, 17);
          lblSeachData.TabIndex = 6;
          lblSeachData.Text = "日期";
          // 
          // dtpSeachData
          // 
          dtpSeachData.CustomFormat = "yyyy-MM-dd";
          dtpSeachData.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
          dtpSeachData.Location = new System.Drawing.Point(485, 8);
          dtpSeachData.Name = "dtpSeachData";
          dtpSeachData.Size = new System.Drawing.Size(90, 23);
          dtpSeachData.TabIndex = 7;           
          // 
          // dgvDataList
          // 
          dgvDataList.AllowUserToAddRows = false;
          dgvDataList.AllowUserToDeleteRows = false;
          dgvDataList.AllowUserToResizeColumns = false;
          dgvDataList.AllowUserToResizeRows = false;
          dgvDataList.BackgroundColor = System.Drawing.Color.White;
          dgvDataList.BorderStyle = System.Windows.Forms.BorderStyle.None;
          dgvDataList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
          dgvDataList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
          dgvDataList.ColumnHeadersHeight = 40;
          dgvDataList.Dock = System.Windows.Forms.DockStyle.Fill;
          dgvDataList.EnableHeadersVisualStyles = false;
          dgvDataList.GridColor = System.Drawing.Color.White;
          dgvDataList.Location = new System.Drawing.Point(0, 25);
          dgvDataList.MultiSelect = false;
          dgvDataList.Name = "dgvDataList";
          dgvDataList.ReadOnly = true;
          dgvDataList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
          dgvDataList.RowHeadersVisible = false;
          dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
          dgvDataList.RowsDefaultCellStyle = dataGridViewCellStyle1;
          dgvDataList.RowTemplate.Height = 23;
          dgvDataList.ScrollBars = System.Windows.Forms.ScrollBars.None;
          dgvDataList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
          dgvDataList.Size = new System.Drawing.Size(654, 339);
          dgvDataList.TabIndex = 40;
          dgvDataList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvDataList_CellClick);
          dgvDataList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(dgvDataList_CellMouseEnter);
          dgvDataList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(dgvDataList_CellMouseLeave);
          dgvDataList.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(dgvDataList_RowPrePaint);
          dgvDataList.SelectionChanged += new System.EventHandler(dgvDataList_SelectionChanged);
          dgvDataList.MouseClick += new System.Windows.Forms.MouseEventHandler(dgvDataList_MouseClick);           
          // 
          // OnlineOrderListFrm
          // 
          AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
          AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
          ClientSize = new System.Drawing.Size(688, 560);
          Controls.Add(btnCatchNewOrder);
          Controls.Add(lblSplit);
          Controls.Add(pnlPersionMaker);
          Controls.Add(panelSearchContainer);
          Controls.Add(pnlNav);
          Controls.Add(lblNavLeft);
          Controls.Add(lblNavRight);
          Controls.Add(lblGrouponOrderTip);
          Controls.Add(lblTitle);
          Controls.Add(label6);
          Controls.Add(lblUpdateOrder);
          Controls.Add(lblSetting);
          Controls.Add(pnlContainer);
          Controls.Add(label4);
          DoubleBuffered = true;
          Font = new System.Drawing.Font("微软雅黑", 9F);
          FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
          Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
          Name = "OnlineOrderListFrm";
          Opacity = 0.5;
          StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
          Text = "PrintAssistantFrm";
          Load += new System.EventHandler(PrintAssistantFrm_Load);
          pnlContainer.ResumeLayout(false);
          pnlPage.ResumeLayout(false);
          panel6.ResumeLayout(false);
          panel6.PerformLayout();
          flowContainerNumber.ResumeLayout(false);
          flowContainerNumber.PerformLayout();
          cmsRightCatalog.ResumeLayout(false);
          pnlPersionMaker.ResumeLayout(false);
          pnlPersionMaker.PerformLayout();
          panelSearchContainer.ResumeLayout(false);
          panelSearchContainer.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(dgvDataList)).EndInit();
          ResumeLayout(false);
          PerformLayout();
        }
        #endregion

        #endregion
    
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Label lblMaskLayer;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.Panel panel6;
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
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lblPageTotalCount;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblSplit;
        private System.Windows.Forms.Label lblSetting;
        private System.Windows.Forms.ContextMenuStrip cmsRightCatalog;
        private System.Windows.Forms.ToolStripMenuItem tsmiDetail;
        private System.Windows.Forms.ToolStripMenuItem tsmiUpdateStatus;
        private System.Windows.Forms.Label lblUpdateOrder;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblNavLeft;
        private System.Windows.Forms.Label lblNavRight;
        private System.Windows.Forms.Label lblGrouponOrderTip;
        private System.Windows.Forms.Panel pnlNav;
        private System.Windows.Forms.Panel pnlPersionMaker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelSearchContainer;
        private System.Windows.Forms.Button btnQuick;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox cmbOrderStatus;
        private System.Windows.Forms.Label lblOrderStatus;
        private System.Windows.Forms.ComboBox cmbPayStatus;
        private System.Windows.Forms.Label lblPayStatus;
        private System.Windows.Forms.TextBox txtSearchContent;
        private System.Windows.Forms.Button btnCatchNewOrder;
        private System.Windows.Forms.Label lblSeachData;
        private System.Windows.Forms.DateTimePicker dtpSeachData;
        private DataGridViewEx dgvDataList;
    }
}
