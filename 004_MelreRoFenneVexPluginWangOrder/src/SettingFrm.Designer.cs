namespace MelreRo.FenneVex.Plugin.WangOrder
{
    partial class SettingFrm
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
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblSettingName = new System.Windows.Forms.Label();
            this.plContentContainer = new System.Windows.Forms.Panel();
            this.pnlOrderContainer = new System.Windows.Forms.Panel();
            this.chkNewOrderNotify = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkAutoCheckOrder = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutStores = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabelModifyPID = new System.Windows.Forms.LinkLabel();
            this.lblPID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlPrintContainer = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chbAutoPrintNewOrder = new System.Windows.Forms.CheckBox();
            this.cbAutoPrintPay = new System.Windows.Forms.CheckBox();
            this.pnlPrintFood = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbKitchenPrinter = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbShopPrinter = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbCustomerPrinter = new System.Windows.Forms.ComboBox();
            this.txtKitchenHeader = new System.Windows.Forms.TextBox();
            this.txtShopHeader = new System.Windows.Forms.TextBox();
            this.txtCustomerHeader = new System.Windows.Forms.TextBox();
            this.chkKitchenHeader = new System.Windows.Forms.CheckBox();
            this.chkCustomerHeader = new System.Windows.Forms.CheckBox();
            this.chkShopHeader = new System.Windows.Forms.CheckBox();
            this.lblPrintLine2 = new System.Windows.Forms.Label();
            this.lblPrintLine1 = new System.Windows.Forms.Label();
            this.cbPrintLineNum = new System.Windows.Forms.ComboBox();
            this.cbPrintLine = new System.Windows.Forms.CheckBox();
            this.plContentTitle = new System.Windows.Forms.Panel();
            this.lblTabPrint = new System.Windows.Forms.Label();
            this.lblTabPrintNotify = new System.Windows.Forms.Label();
            this.lblTabOrder = new System.Windows.Forms.Label();
            this.lblTabOrderNotify = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lblCancel = new System.Windows.Forms.Label();
            this.lblSave = new System.Windows.Forms.Label();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.plContentContainer.SuspendLayout();
            this.pnlOrderContainer.SuspendLayout();
            this.pnlPrintContainer.SuspendLayout();
            this.pnlPrintFood.SuspendLayout();
            this.plContentTitle.SuspendLayout();
            this.lblTabPrint.SuspendLayout();
            this.lblTabOrder.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pbClose);
            this.pnlTitle.Controls.Add(this.lblSettingName);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(450, 40);
            this.pnlTitle.TabIndex = 12;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Location = new System.Drawing.Point(410, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(40, 40);
            this.pbClose.TabIndex = 2;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "btn_close_{0}.png";
            // 
            // lblSettingName
            // 
            this.lblSettingName.AutoSize = true;
            this.lblSettingName.BackColor = System.Drawing.Color.Transparent;
            this.lblSettingName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSettingName.ForeColor = System.Drawing.Color.White;
            this.lblSettingName.Location = new System.Drawing.Point(8, 8);
            this.lblSettingName.Name = "lblSettingName";
            this.lblSettingName.Size = new System.Drawing.Size(74, 22);
            this.lblSettingName.TabIndex = 1;
            this.lblSettingName.Text = "参数设置";
            // 
            // plContentContainer
            // 
            this.plContentContainer.Controls.Add(this.pnlOrderContainer);
            this.plContentContainer.Controls.Add(this.pnlPrintContainer);
            this.plContentContainer.Controls.Add(this.plContentTitle);
            this.plContentContainer.Controls.Add(this.pnlFooter);
            this.plContentContainer.Location = new System.Drawing.Point(0, 40);
            this.plContentContainer.Name = "plContentContainer";
            this.plContentContainer.Size = new System.Drawing.Size(450, 372);
            this.plContentContainer.TabIndex = 13;
            // 
            // pnlOrderContainer
            // 
            this.pnlOrderContainer.Controls.Add(this.chkNewOrderNotify);
            this.pnlOrderContainer.Controls.Add(this.label6);
            this.pnlOrderContainer.Controls.Add(this.chkAutoCheckOrder);
            this.pnlOrderContainer.Controls.Add(this.label1);
            this.pnlOrderContainer.Controls.Add(this.flowLayoutStores);
            this.pnlOrderContainer.Controls.Add(this.label4);
            this.pnlOrderContainer.Controls.Add(this.linkLabelModifyPID);
            this.pnlOrderContainer.Controls.Add(this.lblPID);
            this.pnlOrderContainer.Controls.Add(this.label2);
            this.pnlOrderContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrderContainer.Location = new System.Drawing.Point(0, 38);
            this.pnlOrderContainer.Name = "pnlOrderContainer";
            this.pnlOrderContainer.Size = new System.Drawing.Size(450, 275);
            this.pnlOrderContainer.TabIndex = 44;
            // 
            // chkNewOrderNotify
            // 
            this.chkNewOrderNotify.AutoSize = true;
            this.chkNewOrderNotify.Checked = true;
            this.chkNewOrderNotify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNewOrderNotify.Location = new System.Drawing.Point(35, 252);
            this.chkNewOrderNotify.Name = "chkNewOrderNotify";
            this.chkNewOrderNotify.Size = new System.Drawing.Size(108, 16);
            this.chkNewOrderNotify.TabIndex = 13;
            this.chkNewOrderNotify.Text = "新订单声音提醒";
            this.chkNewOrderNotify.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(35, 232);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "订单提醒";
            // 
            // chkAutoCheckOrder
            // 
            this.chkAutoCheckOrder.AutoSize = true;
            this.chkAutoCheckOrder.Checked = true;
            this.chkAutoCheckOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoCheckOrder.Location = new System.Drawing.Point(35, 208);
            this.chkAutoCheckOrder.Name = "chkAutoCheckOrder";
            this.chkAutoCheckOrder.Size = new System.Drawing.Size(156, 16);
            this.chkAutoCheckOrder.TabIndex = 11;
            this.chkAutoCheckOrder.Text = "程序启动时自动监测订单";
            this.chkAutoCheckOrder.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 188);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "订单更新设置";
            // 
            // flowLayoutStores
            // 
            this.flowLayoutStores.AutoScroll = true;
            this.flowLayoutStores.Location = new System.Drawing.Point(37, 71);
            this.flowLayoutStores.Name = "flowLayoutStores";
            this.flowLayoutStores.Size = new System.Drawing.Size(366, 107);
            this.flowLayoutStores.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "门店：";
            // 
            // linkLabelModifyPID
            // 
            this.linkLabelModifyPID.AutoSize = true;
            this.linkLabelModifyPID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabelModifyPID.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelModifyPID.Location = new System.Drawing.Point(374, 18);
            this.linkLabelModifyPID.Name = "linkLabelModifyPID";
            this.linkLabelModifyPID.Size = new System.Drawing.Size(29, 12);
            this.linkLabelModifyPID.TabIndex = 7;
            this.linkLabelModifyPID.TabStop = true;
            this.linkLabelModifyPID.Text = "修改";
            this.linkLabelModifyPID.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // lblPID
            // 
            this.lblPID.Location = new System.Drawing.Point(135, 18);
            this.lblPID.Name = "lblPID";
            this.lblPID.Size = new System.Drawing.Size(227, 12);
            this.lblPID.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "商户支付宝pid：";
            // 
            // pnlPrintContainer
            // 
            this.pnlPrintContainer.Controls.Add(this.label5);
            this.pnlPrintContainer.Controls.Add(this.label3);
            this.pnlPrintContainer.Controls.Add(this.chbAutoPrintNewOrder);
            this.pnlPrintContainer.Controls.Add(this.cbAutoPrintPay);
            this.pnlPrintContainer.Controls.Add(this.pnlPrintFood);
            this.pnlPrintContainer.Controls.Add(this.lblPrintLine2);
            this.pnlPrintContainer.Controls.Add(this.lblPrintLine1);
            this.pnlPrintContainer.Controls.Add(this.cbPrintLineNum);
            this.pnlPrintContainer.Controls.Add(this.cbPrintLine);
            this.pnlPrintContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPrintContainer.Location = new System.Drawing.Point(0, 38);
            this.pnlPrintContainer.Name = "pnlPrintContainer";
            this.pnlPrintContainer.Size = new System.Drawing.Size(450, 275);
            this.pnlPrintContainer.TabIndex = 45;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(12, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 69;
            this.label5.Text = "小票设置";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(12, 171);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.TabIndex = 67;
            this.label3.Text = "自动打印设置";
            // 
            // chbAutoPrintNewOrder
            // 
            this.chbAutoPrintNewOrder.AutoSize = true;
            this.chbAutoPrintNewOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbAutoPrintNewOrder.Location = new System.Drawing.Point(25, 194);
            this.chbAutoPrintNewOrder.Name = "chbAutoPrintNewOrder";
            this.chbAutoPrintNewOrder.Size = new System.Drawing.Size(132, 16);
            this.chbAutoPrintNewOrder.TabIndex = 66;
            this.chbAutoPrintNewOrder.Text = "自动打印（新订单）";
            this.chbAutoPrintNewOrder.UseVisualStyleBackColor = true;
            // 
            // cbAutoPrintPay
            // 
            this.cbAutoPrintPay.AutoSize = true;
            this.cbAutoPrintPay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbAutoPrintPay.Location = new System.Drawing.Point(167, 194);
            this.cbAutoPrintPay.Name = "cbAutoPrintPay";
            this.cbAutoPrintPay.Size = new System.Drawing.Size(156, 16);
            this.cbAutoPrintPay.TabIndex = 65;
            this.cbAutoPrintPay.Text = "自动打印（已付款状态）";
            this.cbAutoPrintPay.UseVisualStyleBackColor = true;
            this.cbAutoPrintPay.Visible = false;
            // 
            // pnlPrintFood
            // 
            this.pnlPrintFood.Controls.Add(this.label14);
            this.pnlPrintFood.Controls.Add(this.cmbKitchenPrinter);
            this.pnlPrintFood.Controls.Add(this.label13);
            this.pnlPrintFood.Controls.Add(this.cmbShopPrinter);
            this.pnlPrintFood.Controls.Add(this.label12);
            this.pnlPrintFood.Controls.Add(this.cmbCustomerPrinter);
            this.pnlPrintFood.Controls.Add(this.txtKitchenHeader);
            this.pnlPrintFood.Controls.Add(this.txtShopHeader);
            this.pnlPrintFood.Controls.Add(this.txtCustomerHeader);
            this.pnlPrintFood.Controls.Add(this.chkKitchenHeader);
            this.pnlPrintFood.Controls.Add(this.chkCustomerHeader);
            this.pnlPrintFood.Controls.Add(this.chkShopHeader);
            this.pnlPrintFood.Location = new System.Drawing.Point(15, 40);
            this.pnlPrintFood.Name = "pnlPrintFood";
            this.pnlPrintFood.Size = new System.Drawing.Size(423, 90);
            this.pnlPrintFood.TabIndex = 68;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(180, 59);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 14;
            this.label14.Text = "打印机：";
            // 
            // cmbKitchenPrinter
            // 
            this.cmbKitchenPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKitchenPrinter.FormattingEnabled = true;
            this.cmbKitchenPrinter.Items.AddRange(new object[] {
            "关闭打印功能",
            "LPT1"});
            this.cmbKitchenPrinter.Location = new System.Drawing.Point(242, 56);
            this.cmbKitchenPrinter.Name = "cmbKitchenPrinter";
            this.cmbKitchenPrinter.Size = new System.Drawing.Size(140, 20);
            this.cmbKitchenPrinter.TabIndex = 13;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(180, 34);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 12;
            this.label13.Text = "打印机：";
            // 
            // cmbShopPrinter
            // 
            this.cmbShopPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopPrinter.FormattingEnabled = true;
            this.cmbShopPrinter.Items.AddRange(new object[] {
            "关闭打印功能",
            "LPT1"});
            this.cmbShopPrinter.Location = new System.Drawing.Point(242, 31);
            this.cmbShopPrinter.Name = "cmbShopPrinter";
            this.cmbShopPrinter.Size = new System.Drawing.Size(140, 20);
            this.cmbShopPrinter.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(180, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 10;
            this.label12.Text = "打印机：";
            // 
            // cmbCustomerPrinter
            // 
            this.cmbCustomerPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCustomerPrinter.FormattingEnabled = true;
            this.cmbCustomerPrinter.Items.AddRange(new object[] {
            "关闭打印功能",
            "LPT1"});
            this.cmbCustomerPrinter.Location = new System.Drawing.Point(242, 6);
            this.cmbCustomerPrinter.Name = "cmbCustomerPrinter";
            this.cmbCustomerPrinter.Size = new System.Drawing.Size(140, 20);
            this.cmbCustomerPrinter.TabIndex = 9;
            // 
            // txtKitchenHeader
            // 
            this.txtKitchenHeader.Location = new System.Drawing.Point(31, 56);
            this.txtKitchenHeader.Name = "txtKitchenHeader";
            this.txtKitchenHeader.Size = new System.Drawing.Size(143, 21);
            this.txtKitchenHeader.TabIndex = 6;
            this.txtKitchenHeader.Text = "厨房联";
            // 
            // txtShopHeader
            // 
            this.txtShopHeader.Location = new System.Drawing.Point(31, 31);
            this.txtShopHeader.Name = "txtShopHeader";
            this.txtShopHeader.Size = new System.Drawing.Size(143, 21);
            this.txtShopHeader.TabIndex = 7;
            this.txtShopHeader.Text = "商户联";
            // 
            // txtCustomerHeader
            // 
            this.txtCustomerHeader.Location = new System.Drawing.Point(31, 6);
            this.txtCustomerHeader.Name = "txtCustomerHeader";
            this.txtCustomerHeader.Size = new System.Drawing.Size(143, 21);
            this.txtCustomerHeader.TabIndex = 8;
            this.txtCustomerHeader.Text = "顾客联";
            // 
            // chkKitchenHeader
            // 
            this.chkKitchenHeader.AutoSize = true;
            this.chkKitchenHeader.ForeColor = System.Drawing.Color.Black;
            this.chkKitchenHeader.Location = new System.Drawing.Point(10, 61);
            this.chkKitchenHeader.Name = "chkKitchenHeader";
            this.chkKitchenHeader.Size = new System.Drawing.Size(15, 14);
            this.chkKitchenHeader.TabIndex = 3;
            this.chkKitchenHeader.UseVisualStyleBackColor = true;
            // 
            // chkCustomerHeader
            // 
            this.chkCustomerHeader.AutoSize = true;
            this.chkCustomerHeader.ForeColor = System.Drawing.Color.Black;
            this.chkCustomerHeader.Location = new System.Drawing.Point(10, 9);
            this.chkCustomerHeader.Name = "chkCustomerHeader";
            this.chkCustomerHeader.Size = new System.Drawing.Size(15, 14);
            this.chkCustomerHeader.TabIndex = 4;
            this.chkCustomerHeader.UseVisualStyleBackColor = true;
            // 
            // chkShopHeader
            // 
            this.chkShopHeader.AutoSize = true;
            this.chkShopHeader.ForeColor = System.Drawing.Color.Black;
            this.chkShopHeader.Location = new System.Drawing.Point(10, 36);
            this.chkShopHeader.Name = "chkShopHeader";
            this.chkShopHeader.Size = new System.Drawing.Size(15, 14);
            this.chkShopHeader.TabIndex = 5;
            this.chkShopHeader.UseVisualStyleBackColor = true;
            // 
            // lblPrintLine2
            // 
            this.lblPrintLine2.AutoSize = true;
            this.lblPrintLine2.Location = new System.Drawing.Point(223, 142);
            this.lblPrintLine2.Name = "lblPrintLine2";
            this.lblPrintLine2.Size = new System.Drawing.Size(95, 12);
            this.lblPrintLine2.TabIndex = 17;
            this.lblPrintLine2.Text = "行，建议大于3行";
            // 
            // lblPrintLine1
            // 
            this.lblPrintLine1.AutoSize = true;
            this.lblPrintLine1.Location = new System.Drawing.Point(130, 142);
            this.lblPrintLine1.Name = "lblPrintLine1";
            this.lblPrintLine1.Size = new System.Drawing.Size(35, 12);
            this.lblPrintLine1.TabIndex = 16;
            this.lblPrintLine1.Text = "打印:";
            // 
            // cbPrintLineNum
            // 
            this.cbPrintLineNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintLineNum.FormattingEnabled = true;
            this.cbPrintLineNum.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbPrintLineNum.Location = new System.Drawing.Point(167, 139);
            this.cbPrintLineNum.Name = "cbPrintLineNum";
            this.cbPrintLineNum.Size = new System.Drawing.Size(53, 20);
            this.cbPrintLineNum.TabIndex = 15;
            // 
            // cbPrintLine
            // 
            this.cbPrintLine.AutoSize = true;
            this.cbPrintLine.Location = new System.Drawing.Point(25, 141);
            this.cbPrintLine.Name = "cbPrintLine";
            this.cbPrintLine.Size = new System.Drawing.Size(96, 16);
            this.cbPrintLine.TabIndex = 14;
            this.cbPrintLine.Text = "末尾打印空行";
            this.cbPrintLine.UseVisualStyleBackColor = true;
            // 
            // plContentTitle
            // 
            this.plContentTitle.BackColor = System.Drawing.Color.White;
            this.plContentTitle.Controls.Add(this.lblTabPrint);
            this.plContentTitle.Controls.Add(this.lblTabOrder);
            this.plContentTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.plContentTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plContentTitle.Location = new System.Drawing.Point(0, 0);
            this.plContentTitle.Name = "plContentTitle";
            this.plContentTitle.Size = new System.Drawing.Size(450, 38);
            this.plContentTitle.TabIndex = 42;
            // 
            // lblTabPrint
            // 
            this.lblTabPrint.BackColor = System.Drawing.Color.White;
            this.lblTabPrint.Controls.Add(this.lblTabPrintNotify);
            this.lblTabPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTabPrint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTabPrint.ForeColor = System.Drawing.Color.Black;
            this.lblTabPrint.Location = new System.Drawing.Point(225, 0);
            this.lblTabPrint.Name = "lblTabPrint";
            this.lblTabPrint.Size = new System.Drawing.Size(225, 38);
            this.lblTabPrint.TabIndex = 3;
            this.lblTabPrint.Tag = "3";
            this.lblTabPrint.Text = "打印设置";
            this.lblTabPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTabPrintNotify
            // 
            this.lblTabPrintNotify.BackColor = System.Drawing.Color.Silver;
            this.lblTabPrintNotify.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTabPrintNotify.Location = new System.Drawing.Point(0, 37);
            this.lblTabPrintNotify.Name = "lblTabPrintNotify";
            this.lblTabPrintNotify.Size = new System.Drawing.Size(225, 1);
            this.lblTabPrintNotify.TabIndex = 40;
            this.lblTabPrintNotify.Text = "-";
            // 
            // lblTabOrder
            // 
            this.lblTabOrder.BackColor = System.Drawing.Color.White;
            this.lblTabOrder.Controls.Add(this.lblTabOrderNotify);
            this.lblTabOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTabOrder.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTabOrder.ForeColor = System.Drawing.Color.Black;
            this.lblTabOrder.Location = new System.Drawing.Point(0, 0);
            this.lblTabOrder.Name = "lblTabOrder";
            this.lblTabOrder.Size = new System.Drawing.Size(225, 38);
            this.lblTabOrder.TabIndex = 1;
            this.lblTabOrder.Tag = "1";
            this.lblTabOrder.Text = "点单设置";
            this.lblTabOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTabOrderNotify
            // 
            this.lblTabOrderNotify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblTabOrderNotify.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTabOrderNotify.Location = new System.Drawing.Point(0, 37);
            this.lblTabOrderNotify.Name = "lblTabOrderNotify";
            this.lblTabOrderNotify.Size = new System.Drawing.Size(225, 1);
            this.lblTabOrderNotify.TabIndex = 40;
            this.lblTabOrderNotify.Text = "-";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblCancel);
            this.pnlFooter.Controls.Add(this.lblSave);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 313);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(450, 59);
            this.pnlFooter.TabIndex = 43;
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Location = new System.Drawing.Point(347, 7);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(85, 32);
            this.lblCancel.TabIndex = 8;
            this.lblCancel.Tag = "cancel";
            this.lblCancel.Text = "取 消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSave
            // 
            this.lblSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSave.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSave.ForeColor = System.Drawing.Color.White;
            this.lblSave.Location = new System.Drawing.Point(246, 7);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(85, 32);
            this.lblSave.TabIndex = 7;
            this.lblSave.Tag = "save";
            this.lblSave.Text = "保 存";
            this.lblSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SettingFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 413);
            this.Controls.Add(this.plContentContainer);
            this.Controls.Add(this.pnlTitle);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SettingFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SettingFrm";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.plContentContainer.ResumeLayout(false);
            this.pnlOrderContainer.ResumeLayout(false);
            this.pnlOrderContainer.PerformLayout();
            this.pnlPrintContainer.ResumeLayout(false);
            this.pnlPrintContainer.PerformLayout();
            this.pnlPrintFood.ResumeLayout(false);
            this.pnlPrintFood.PerformLayout();
            this.plContentTitle.ResumeLayout(false);
            this.lblTabPrint.ResumeLayout(false);
            this.lblTabOrder.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lblSettingName;
        private System.Windows.Forms.Panel plContentContainer;
        private System.Windows.Forms.Panel plContentTitle;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Label lblCancel;
        private System.Windows.Forms.Label lblSave;
        private System.Windows.Forms.Label lblTabPrint;
        private System.Windows.Forms.Label lblTabPrintNotify;
        private System.Windows.Forms.Label lblTabOrder;
        private System.Windows.Forms.Label lblTabOrderNotify;
        private System.Windows.Forms.Panel pnlOrderContainer;
        private System.Windows.Forms.Panel pnlPrintContainer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutStores;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkLabelModifyPID;
        private System.Windows.Forms.Label lblPID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkAutoCheckOrder;
        private System.Windows.Forms.Label lblPrintLine2;
        private System.Windows.Forms.Label lblPrintLine1;
        private System.Windows.Forms.ComboBox cbPrintLineNum;
        private System.Windows.Forms.CheckBox cbPrintLine;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chbAutoPrintNewOrder;
        private System.Windows.Forms.CheckBox cbAutoPrintPay;
        private System.Windows.Forms.Panel pnlPrintFood;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbKitchenPrinter;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbShopPrinter;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbCustomerPrinter;
        private System.Windows.Forms.TextBox txtKitchenHeader;
        private System.Windows.Forms.TextBox txtShopHeader;
        private System.Windows.Forms.TextBox txtCustomerHeader;
        private System.Windows.Forms.CheckBox chkKitchenHeader;
        private System.Windows.Forms.CheckBox chkCustomerHeader;
        private System.Windows.Forms.CheckBox chkShopHeader;
        private System.Windows.Forms.CheckBox chkNewOrderNotify;
        private System.Windows.Forms.Label label6;
    }
}
