namespace MelreRo.FenneVex.Plugin.WangCommodity
{
    partial class SettingFrm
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
            this.lblSettingName = new System.Windows.Forms.Label();
            this.groupPrinterSet = new System.Windows.Forms.GroupBox();
            this.chkIsCustomer = new System.Windows.Forms.CheckBox();
            this.chkIsShoper = new System.Windows.Forms.CheckBox();
            this.lblPrintTestTip = new System.Windows.Forms.Label();
            this.lblPrintTest = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupParameterSet = new System.Windows.Forms.GroupBox();
            this.flowLayoutStores = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabelModifyPID = new System.Windows.Forms.LinkLabel();
            this.lblPID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCancel = new System.Windows.Forms.Label();
            this.lblSave = new System.Windows.Forms.Label();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.groupPrinterSet.SuspendLayout();
            this.groupParameterSet.SuspendLayout();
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
            this.pnlTitle.TabIndex = 11;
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
            // groupPrinterSet
            // 
            this.groupPrinterSet.Controls.Add(this.chkIsCustomer);
            this.groupPrinterSet.Controls.Add(this.chkIsShoper);
            this.groupPrinterSet.Controls.Add(this.lblPrintTestTip);
            this.groupPrinterSet.Controls.Add(this.lblPrintTest);
            this.groupPrinterSet.Controls.Add(this.cbPrinter);
            this.groupPrinterSet.Controls.Add(this.label1);
            this.groupPrinterSet.Location = new System.Drawing.Point(10, 57);
            this.groupPrinterSet.Name = "groupPrinterSet";
            this.groupPrinterSet.Size = new System.Drawing.Size(428, 96);
            this.groupPrinterSet.TabIndex = 12;
            this.groupPrinterSet.TabStop = false;
            this.groupPrinterSet.Text = "打印设置";
            // 
            // chkIsCustomer
            // 
            this.chkIsCustomer.AutoSize = true;
            this.chkIsCustomer.Location = new System.Drawing.Point(32, 64);
            this.chkIsCustomer.Name = "chkIsCustomer";
            this.chkIsCustomer.Size = new System.Drawing.Size(84, 16);
            this.chkIsCustomer.TabIndex = 4;
            this.chkIsCustomer.Text = "打印顾客联";
            this.chkIsCustomer.UseVisualStyleBackColor = true;
            // 
            // chkIsShoper
            // 
            this.chkIsShoper.AutoSize = true;
            this.chkIsShoper.Location = new System.Drawing.Point(143, 64);
            this.chkIsShoper.Name = "chkIsShoper";
            this.chkIsShoper.Size = new System.Drawing.Size(84, 16);
            this.chkIsShoper.TabIndex = 5;
            this.chkIsShoper.Text = "打印商户联";
            this.chkIsShoper.UseVisualStyleBackColor = true;
            // 
            // lblPrintTestTip
            // 
            this.lblPrintTestTip.AutoSize = true;
            this.lblPrintTestTip.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrintTestTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblPrintTestTip.Location = new System.Drawing.Point(245, 38);
            this.lblPrintTestTip.Name = "lblPrintTestTip";
            this.lblPrintTestTip.Size = new System.Drawing.Size(154, 16);
            this.lblPrintTestTip.TabIndex = 3;
            this.lblPrintTestTip.Text = "提示:选择打印机后请测试打印";
            // 
            // lblPrintTest
            // 
            this.lblPrintTest.AutoSize = true;
            this.lblPrintTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblPrintTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrintTest.ForeColor = System.Drawing.Color.White;
            this.lblPrintTest.Location = new System.Drawing.Point(295, 15);
            this.lblPrintTest.Name = "lblPrintTest";
            this.lblPrintTest.Size = new System.Drawing.Size(53, 12);
            this.lblPrintTest.TabIndex = 2;
            this.lblPrintTest.Tag = "save";
            this.lblPrintTest.Text = "测试打印";
            // 
            // cbPrinter
            // 
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinter.FormattingEnabled = true;
            this.cbPrinter.Items.AddRange(new object[] {
            "关闭打印功能",
            "LPT1"});
            this.cbPrinter.Location = new System.Drawing.Point(87, 26);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(140, 20);
            this.cbPrinter.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "打印机：";
            // 
            // groupParameterSet
            // 
            this.groupParameterSet.Controls.Add(this.flowLayoutStores);
            this.groupParameterSet.Controls.Add(this.label4);
            this.groupParameterSet.Controls.Add(this.linkLabelModifyPID);
            this.groupParameterSet.Controls.Add(this.lblPID);
            this.groupParameterSet.Controls.Add(this.label2);
            this.groupParameterSet.Location = new System.Drawing.Point(12, 159);
            this.groupParameterSet.Name = "groupParameterSet";
            this.groupParameterSet.Size = new System.Drawing.Size(428, 191);
            this.groupParameterSet.TabIndex = 13;
            this.groupParameterSet.TabStop = false;
            this.groupParameterSet.Text = "参数设置";
            // 
            // flowLayoutStores
            // 
            this.flowLayoutStores.AutoScroll = true;
            this.flowLayoutStores.Location = new System.Drawing.Point(31, 70);
            this.flowLayoutStores.Name = "flowLayoutStores";
            this.flowLayoutStores.Size = new System.Drawing.Size(366, 107);
            this.flowLayoutStores.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "门店：";
            // 
            // linkLabelModifyPID
            // 
            this.linkLabelModifyPID.AutoSize = true;
            this.linkLabelModifyPID.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelModifyPID.Location = new System.Drawing.Point(368, 17);
            this.linkLabelModifyPID.Name = "linkLabelModifyPID";
            this.linkLabelModifyPID.Size = new System.Drawing.Size(29, 12);
            this.linkLabelModifyPID.TabIndex = 2;
            this.linkLabelModifyPID.TabStop = true;
            this.linkLabelModifyPID.Text = "修改";
            this.linkLabelModifyPID.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // lblPID
            // 
            this.lblPID.Location = new System.Drawing.Point(129, 17);
            this.lblPID.Name = "lblPID";
            this.lblPID.Size = new System.Drawing.Size(227, 12);
            this.lblPID.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "商户支付宝pid：";
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Location = new System.Drawing.Point(343, 367);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(85, 32);
            this.lblCancel.TabIndex = 15;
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
            this.lblSave.Location = new System.Drawing.Point(239, 367);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(85, 32);
            this.lblSave.TabIndex = 14;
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
            this.Controls.Add(this.lblCancel);
            this.Controls.Add(this.lblSave);
            this.Controls.Add(this.groupParameterSet);
            this.Controls.Add(this.groupPrinterSet);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SettingFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SettingFrm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SettingFrm_Load);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.groupPrinterSet.ResumeLayout(false);
            this.groupPrinterSet.PerformLayout();
            this.groupParameterSet.ResumeLayout(false);
            this.groupParameterSet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lblSettingName;
        private System.Windows.Forms.GroupBox groupPrinterSet;
        private System.Windows.Forms.Label lblPrintTestTip;
        private System.Windows.Forms.Label lblPrintTest;
        private System.Windows.Forms.ComboBox cbPrinter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkIsCustomer;
        private System.Windows.Forms.CheckBox chkIsShoper;
        private System.Windows.Forms.GroupBox groupParameterSet;
        private System.Windows.Forms.Label lblPID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabelModifyPID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutStores;
        private System.Windows.Forms.Label lblCancel;
        private System.Windows.Forms.Label lblSave;
    }
}
