namespace MelreRo.FenneVex.Plugin.Member
{
    partial class PayOrderFrm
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
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.lblMoneyAmount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbNotes = new System.Windows.Forms.TextBox();
            this.pnlNotes = new MelreRo.FenneVex.Plugin.Member.Controls.PanelEx();
            this.lblMobileAmount = new System.Windows.Forms.Label();
            this.lblOtherAmount = new System.Windows.Forms.Label();
            this.lblYuEPayAmount = new System.Windows.Forms.Label();
            this.lblDiscAmount = new System.Windows.Forms.Label();
            this.lblPayOrderAmount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.gbPayment = new System.Windows.Forms.GroupBox();
            this.picMobilePayMoneyKeyboard = new System.Windows.Forms.PictureBox();
            this.picMoneyKeyboard = new System.Windows.Forms.PictureBox();
            this.picYuEPayMoneyKeyboard = new System.Windows.Forms.PictureBox();
            this.tbOtherMoney = new System.Windows.Forms.TextBox();
            this.pnlMoneyPay = new MelreRo.FenneVex.Plugin.Member.Controls.PanelEx();
            this.tbMoney = new System.Windows.Forms.TextBox();
            this.pnlMoney = new MelreRo.FenneVex.Plugin.Member.Controls.PanelEx();
            this.tbMobileMoney = new System.Windows.Forms.TextBox();
            this.pnlMobilePayment = new MelreRo.FenneVex.Plugin.Member.Controls.PanelEx();
            this.label18 = new System.Windows.Forms.Label();
            this.lblMobilePayOK = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblMoneyOk = new System.Windows.Forms.Label();
            this.lblOtherPayOk = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblMoney = new System.Windows.Forms.Label();
            this.lblCardNum = new System.Windows.Forms.Label();
            this.lblTrueName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblPre = new System.Windows.Forms.Label();
            this.lblOK = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.pnlContainer.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMobilePayMoneyKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMoneyKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picYuEPayMoneyKeyboard)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.label5);
            this.pnlContainer.Controls.Add(this.lblMoneyAmount);
            this.pnlContainer.Controls.Add(this.label4);
            this.pnlContainer.Controls.Add(this.groupBox3);
            this.pnlContainer.Controls.Add(this.lblMobileAmount);
            this.pnlContainer.Controls.Add(this.lblOtherAmount);
            this.pnlContainer.Controls.Add(this.lblYuEPayAmount);
            this.pnlContainer.Controls.Add(this.lblDiscAmount);
            this.pnlContainer.Controls.Add(this.lblPayOrderAmount);
            this.pnlContainer.Controls.Add(this.label2);
            this.pnlContainer.Controls.Add(this.label16);
            this.pnlContainer.Controls.Add(this.label6);
            this.pnlContainer.Controls.Add(this.label3);
            this.pnlContainer.Controls.Add(this.label13);
            this.pnlContainer.Controls.Add(this.label14);
            this.pnlContainer.Controls.Add(this.label11);
            this.pnlContainer.Controls.Add(this.gbPayment);
            this.pnlContainer.Controls.Add(this.lblMoney);
            this.pnlContainer.Controls.Add(this.lblCardNum);
            this.pnlContainer.Controls.Add(this.lblTrueName);
            this.pnlContainer.Controls.Add(this.label1);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 38);
            this.pnlContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(450, 416);
            this.pnlContainer.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(320, 269);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "元，移动支付";
            // 
            // lblMoneyAmount
            // 
            this.lblMoneyAmount.AutoSize = true;
            this.lblMoneyAmount.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMoneyAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblMoneyAmount.Location = new System.Drawing.Point(221, 269);
            this.lblMoneyAmount.Name = "lblMoneyAmount";
            this.lblMoneyAmount.Size = new System.Drawing.Size(40, 20);
            this.lblMoneyAmount.TabIndex = 5;
            this.lblMoneyAmount.Text = "0.00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(146, 269);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "现金支付";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tbNotes);
            this.groupBox3.Controls.Add(this.pnlNotes);
            this.groupBox3.Location = new System.Drawing.Point(22, 334);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(408, 71);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "备注";
            // 
            // tbNotes
            // 
            this.tbNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbNotes.Location = new System.Drawing.Point(16, 30);
            this.tbNotes.Name = "tbNotes";
            this.tbNotes.Size = new System.Drawing.Size(370, 16);
            this.tbNotes.TabIndex = 9;
            // 
            // pnlNotes
            // 
            this.pnlNotes.Location = new System.Drawing.Point(13, 23);
            this.pnlNotes.Name = "pnlNotes";
            this.pnlNotes.Size = new System.Drawing.Size(378, 31);
            this.pnlNotes.TabIndex = 10;
            this.pnlNotes.Text = "panelEx1";
            // 
            // lblMobileAmount
            // 
            this.lblMobileAmount.AutoSize = true;
            this.lblMobileAmount.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMobileAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblMobileAmount.Location = new System.Drawing.Point(27, 300);
            this.lblMobileAmount.Name = "lblMobileAmount";
            this.lblMobileAmount.Size = new System.Drawing.Size(40, 20);
            this.lblMobileAmount.TabIndex = 0;
            this.lblMobileAmount.Text = "0.00";
            // 
            // lblOtherAmount
            // 
            this.lblOtherAmount.AutoSize = true;
            this.lblOtherAmount.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOtherAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblOtherAmount.Location = new System.Drawing.Point(236, 300);
            this.lblOtherAmount.Name = "lblOtherAmount";
            this.lblOtherAmount.Size = new System.Drawing.Size(40, 20);
            this.lblOtherAmount.TabIndex = 0;
            this.lblOtherAmount.Text = "0.00";
            // 
            // lblYuEPayAmount
            // 
            this.lblYuEPayAmount.AutoSize = true;
            this.lblYuEPayAmount.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYuEPayAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblYuEPayAmount.Location = new System.Drawing.Point(28, 269);
            this.lblYuEPayAmount.Name = "lblYuEPayAmount";
            this.lblYuEPayAmount.Size = new System.Drawing.Size(40, 20);
            this.lblYuEPayAmount.TabIndex = 0;
            this.lblYuEPayAmount.Text = "0.00";
            // 
            // lblDiscAmount
            // 
            this.lblDiscAmount.AutoSize = true;
            this.lblDiscAmount.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDiscAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblDiscAmount.Location = new System.Drawing.Point(217, 238);
            this.lblDiscAmount.Name = "lblDiscAmount";
            this.lblDiscAmount.Size = new System.Drawing.Size(40, 20);
            this.lblDiscAmount.TabIndex = 0;
            this.lblDiscAmount.Text = "0.00";
            // 
            // lblPayOrderAmount
            // 
            this.lblPayOrderAmount.AutoSize = true;
            this.lblPayOrderAmount.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayOrderAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblPayOrderAmount.Location = new System.Drawing.Point(62, 238);
            this.lblPayOrderAmount.Name = "lblPayOrderAmount";
            this.lblPayOrderAmount.Size = new System.Drawing.Size(40, 20);
            this.lblPayOrderAmount.TabIndex = 0;
            this.lblPayOrderAmount.Text = "0.00";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(301, 238);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(129, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "元，会员余额支付";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(146, 300);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 20);
            this.label16.TabIndex = 0;
            this.label16.Text = "仍需要支付";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(116, 300);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "元，";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(320, 300);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "元";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(147, 238);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 20);
            this.label13.TabIndex = 0;
            this.label13.Text = "元，折后";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(116, 269);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(39, 20);
            this.label14.TabIndex = 0;
            this.label14.Text = "元，";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(24, 238);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 20);
            this.label11.TabIndex = 0;
            this.label11.Text = "消费";
            // 
            // gbPayment
            // 
            this.gbPayment.BackColor = System.Drawing.Color.White;
            this.gbPayment.Controls.Add(this.picMobilePayMoneyKeyboard);
            this.gbPayment.Controls.Add(this.picMoneyKeyboard);
            this.gbPayment.Controls.Add(this.picYuEPayMoneyKeyboard);
            this.gbPayment.Controls.Add(this.tbOtherMoney);
            this.gbPayment.Controls.Add(this.pnlMoneyPay);
            this.gbPayment.Controls.Add(this.tbMoney);
            this.gbPayment.Controls.Add(this.pnlMoney);
            this.gbPayment.Controls.Add(this.tbMobileMoney);
            this.gbPayment.Controls.Add(this.pnlMobilePayment);
            this.gbPayment.Controls.Add(this.label18);
            this.gbPayment.Controls.Add(this.lblMobilePayOK);
            this.gbPayment.Controls.Add(this.label8);
            this.gbPayment.Controls.Add(this.lblMoneyOk);
            this.gbPayment.Controls.Add(this.lblOtherPayOk);
            this.gbPayment.Controls.Add(this.label7);
            this.gbPayment.Location = new System.Drawing.Point(22, 77);
            this.gbPayment.Name = "gbPayment";
            this.gbPayment.Size = new System.Drawing.Size(408, 149);
            this.gbPayment.TabIndex = 3;
            this.gbPayment.TabStop = false;
            this.gbPayment.Text = "支付方式";
            // 
            // picMobilePayMoneyKeyboard
            // 
            this.picMobilePayMoneyKeyboard.BackColor = System.Drawing.Color.Silver;
            this.picMobilePayMoneyKeyboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMobilePayMoneyKeyboard.Location = new System.Drawing.Point(276, 104);
            this.picMobilePayMoneyKeyboard.Name = "picMobilePayMoneyKeyboard";
            this.picMobilePayMoneyKeyboard.Size = new System.Drawing.Size(32, 32);
            this.picMobilePayMoneyKeyboard.TabIndex = 137;
            this.picMobilePayMoneyKeyboard.TabStop = false;
            // 
            // picMoneyKeyboard
            // 
            this.picMoneyKeyboard.BackColor = System.Drawing.Color.Silver;
            this.picMoneyKeyboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMoneyKeyboard.Location = new System.Drawing.Point(276, 64);
            this.picMoneyKeyboard.Name = "picMoneyKeyboard";
            this.picMoneyKeyboard.Size = new System.Drawing.Size(32, 32);
            this.picMoneyKeyboard.TabIndex = 136;
            this.picMoneyKeyboard.TabStop = false;
            // 
            // picYuEPayMoneyKeyboard
            // 
            this.picYuEPayMoneyKeyboard.BackColor = System.Drawing.Color.Silver;
            this.picYuEPayMoneyKeyboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picYuEPayMoneyKeyboard.Location = new System.Drawing.Point(276, 25);
            this.picYuEPayMoneyKeyboard.Name = "picYuEPayMoneyKeyboard";
            this.picYuEPayMoneyKeyboard.Size = new System.Drawing.Size(32, 32);
            this.picYuEPayMoneyKeyboard.TabIndex = 135;
            this.picYuEPayMoneyKeyboard.TabStop = false;
            // 
            // tbOtherMoney
            // 
            this.tbOtherMoney.BackColor = System.Drawing.Color.White;
            this.tbOtherMoney.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOtherMoney.Location = new System.Drawing.Point(88, 32);
            this.tbOtherMoney.MaxLength = 9;
            this.tbOtherMoney.Name = "tbOtherMoney";
            this.tbOtherMoney.Size = new System.Drawing.Size(180, 16);
            this.tbOtherMoney.TabIndex = 0;
            this.tbOtherMoney.Tag = "other";
            // 
            // pnlMoneyPay
            // 
            this.pnlMoneyPay.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMoneyPay.Location = new System.Drawing.Point(84, 25);
            this.pnlMoneyPay.Name = "pnlMoneyPay";
            this.pnlMoneyPay.Size = new System.Drawing.Size(189, 30);
            this.pnlMoneyPay.TabIndex = 26;
            this.pnlMoneyPay.Text = "panelEx1";
            // 
            // tbMoney
            // 
            this.tbMoney.BackColor = System.Drawing.Color.White;
            this.tbMoney.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMoney.Location = new System.Drawing.Point(88, 71);
            this.tbMoney.MaxLength = 9;
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.Size = new System.Drawing.Size(180, 16);
            this.tbMoney.TabIndex = 1;
            this.tbMoney.Tag = "cash";
            // 
            // pnlMoney
            // 
            this.pnlMoney.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMoney.Location = new System.Drawing.Point(84, 64);
            this.pnlMoney.Name = "pnlMoney";
            this.pnlMoney.Size = new System.Drawing.Size(189, 30);
            this.pnlMoney.TabIndex = 24;
            this.pnlMoney.Text = "panelEx1";
            // 
            // tbMobileMoney
            // 
            this.tbMobileMoney.BackColor = System.Drawing.Color.White;
            this.tbMobileMoney.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMobileMoney.Location = new System.Drawing.Point(88, 111);
            this.tbMobileMoney.MaxLength = 9;
            this.tbMobileMoney.Name = "tbMobileMoney";
            this.tbMobileMoney.Size = new System.Drawing.Size(180, 16);
            this.tbMobileMoney.TabIndex = 2;
            this.tbMobileMoney.Tag = "mobile";
            // 
            // pnlMobilePayment
            // 
            this.pnlMobilePayment.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMobilePayment.Location = new System.Drawing.Point(84, 104);
            this.pnlMobilePayment.Name = "pnlMobilePayment";
            this.pnlMobilePayment.Size = new System.Drawing.Size(189, 30);
            this.pnlMobilePayment.TabIndex = 22;
            this.pnlMobilePayment.Text = "panelEx1";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(9, 110);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 17);
            this.label18.TabIndex = 16;
            this.label18.Text = "移动支付：";
            // 
            // lblMobilePayOK
            // 
            this.lblMobilePayOK.BackColor = System.Drawing.SystemColors.Control;
            this.lblMobilePayOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMobilePayOK.Location = new System.Drawing.Point(314, 104);
            this.lblMobilePayOK.Name = "lblMobilePayOK";
            this.lblMobilePayOK.Size = new System.Drawing.Size(83, 30);
            this.lblMobilePayOK.TabIndex = 18;
            this.lblMobilePayOK.Text = "确定";
            this.lblMobilePayOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(32, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "现金：";
            // 
            // lblMoneyOk
            // 
            this.lblMoneyOk.BackColor = System.Drawing.SystemColors.Control;
            this.lblMoneyOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMoneyOk.Location = new System.Drawing.Point(314, 64);
            this.lblMoneyOk.Name = "lblMoneyOk";
            this.lblMoneyOk.Size = new System.Drawing.Size(83, 30);
            this.lblMoneyOk.TabIndex = 15;
            this.lblMoneyOk.Text = "确定";
            this.lblMoneyOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOtherPayOk
            // 
            this.lblOtherPayOk.BackColor = System.Drawing.SystemColors.Control;
            this.lblOtherPayOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOtherPayOk.Location = new System.Drawing.Point(314, 25);
            this.lblOtherPayOk.Name = "lblOtherPayOk";
            this.lblOtherPayOk.Size = new System.Drawing.Size(83, 30);
            this.lblOtherPayOk.TabIndex = 15;
            this.lblOtherPayOk.Text = "确定";
            this.lblOtherPayOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "余额支付：";
            // 
            // lblMoney
            // 
            this.lblMoney.AutoSize = true;
            this.lblMoney.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMoney.Location = new System.Drawing.Point(232, 40);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(55, 21);
            this.lblMoney.TabIndex = 1;
            this.lblMoney.Text = "label1";
            // 
            // lblCardNum
            // 
            this.lblCardNum.AutoSize = true;
            this.lblCardNum.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCardNum.Location = new System.Drawing.Point(140, 40);
            this.lblCardNum.Name = "lblCardNum";
            this.lblCardNum.Size = new System.Drawing.Size(55, 21);
            this.lblCardNum.TabIndex = 1;
            this.lblCardNum.Text = "label1";
            // 
            // lblTrueName
            // 
            this.lblTrueName.AutoSize = true;
            this.lblTrueName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTrueName.Location = new System.Drawing.Point(24, 40);
            this.lblTrueName.Name = "lblTrueName";
            this.lblTrueName.Size = new System.Drawing.Size(55, 21);
            this.lblTrueName.TabIndex = 1;
            this.lblTrueName.Text = "label1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(18, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "当前消费会员：";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblMsg);
            this.pnlFooter.Controls.Add(this.lblPre);
            this.pnlFooter.Controls.Add(this.lblOK);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 454);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(450, 84);
            this.pnlFooter.TabIndex = 7;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(79, 54);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 21);
            this.lblMsg.TabIndex = 19;
            // 
            // lblPre
            // 
            this.lblPre.BackColor = System.Drawing.SystemColors.Control;
            this.lblPre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPre.Location = new System.Drawing.Point(241, 8);
            this.lblPre.Name = "lblPre";
            this.lblPre.Size = new System.Drawing.Size(83, 30);
            this.lblPre.TabIndex = 16;
            this.lblPre.Text = "上一步";
            this.lblPre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOK
            // 
            this.lblOK.BackColor = System.Drawing.SystemColors.Control;
            this.lblOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOK.Location = new System.Drawing.Point(109, 8);
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new System.Drawing.Size(83, 30);
            this.lblOK.TabIndex = 17;
            this.lblOK.Text = "提交";
            this.lblOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.pbClose);
            this.pnlHeader.Controls.Add(this.lblFormTitle);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(450, 38);
            this.pnlHeader.TabIndex = 6;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Location = new System.Drawing.Point(420, 0);
            this.pbClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(30, 38);
            this.pbClose.TabIndex = 5;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "icon_close_{0}.png";
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblFormTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFormTitle.Location = new System.Drawing.Point(12, 9);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(74, 21);
            this.lblFormTitle.TabIndex = 1;
            this.lblFormTitle.Text = "会员消费";
            // 
            // PayOrderFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(450, 538);
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PayOrderFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PayOrderFrm";
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbPayment.ResumeLayout(false);
            this.gbPayment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMobilePayMoneyKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMoneyKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picYuEPayMoneyKeyboard)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.GroupBox gbPayment;
        private System.Windows.Forms.Label lblTrueName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.Label lblCardNum;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblMoneyOk;
        private System.Windows.Forms.Label lblOtherPayOk;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblPayOrderAmount;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblDiscAmount;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblYuEPayAmount;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblMobilePayOK;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.TextBox tbNotes;
        private MelreRo.FenneVex.Plugin.Member.Controls.PanelEx pnlNotes;
        private System.Windows.Forms.TextBox tbOtherMoney;
        private MelreRo.FenneVex.Plugin.Member.Controls.PanelEx pnlMoneyPay;
        private System.Windows.Forms.TextBox tbMoney;
        private MelreRo.FenneVex.Plugin.Member.Controls.PanelEx pnlMoney;
        private System.Windows.Forms.TextBox tbMobileMoney;
        private MelreRo.FenneVex.Plugin.Member.Controls.PanelEx pnlMobilePayment;
        private System.Windows.Forms.Label lblPre;
        private System.Windows.Forms.Label lblOK;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblMoney;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblOtherAmount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblMoneyAmount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox picYuEPayMoneyKeyboard;
        private System.Windows.Forms.PictureBox picMobilePayMoneyKeyboard;
        private System.Windows.Forms.PictureBox picMoneyKeyboard;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblMobileAmount;
        private System.Windows.Forms.Label label6;
    }
}
