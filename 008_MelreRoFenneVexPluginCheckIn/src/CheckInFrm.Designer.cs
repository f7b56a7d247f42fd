using MelreRo.FenneVex.Plugin.CheckIn.Controls;
namespace MelreRo.FenneVex.Plugin.CheckIn
{
    partial class CheckInFrm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSearch = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblSwingCard = new System.Windows.Forms.Label();
            this.pnlTel = new System.Windows.Forms.Panel();
            this.tbTel = new System.Windows.Forms.TextBox();
            this.pnlCardNum = new System.Windows.Forms.Panel();
            this.tbCardNum = new System.Windows.Forms.TextBox();
            this.lblTel = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.plMaskContainer = new System.Windows.Forms.Panel();
            this.pnlPersionMaker = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.picImg = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblCardNum = new System.Windows.Forms.Label();
            this.lblLever = new System.Windows.Forms.Label();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblUserRemark = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblBelongShop = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblAvailTimes = new System.Windows.Forms.Label();
            this.lblAvailTimesTitle = new System.Windows.Forms.Label();
            this.lblAvailPeriods = new System.Windows.Forms.Label();
            this.lblAvailPeriodsTitle = new System.Windows.Forms.Label();
            this.lblCardExpiredate = new System.Windows.Forms.Label();
            this.lblCardExpiredateTitle = new System.Windows.Forms.Label();
            this.lblExpiredays = new System.Windows.Forms.Label();
            this.lblExpiredaysTitle = new System.Windows.Forms.Label();
            this.lblCardType = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lblSwingTime = new System.Windows.Forms.Label();
            this.lblExpired = new System.Windows.Forms.Label();
            this.lblTelNumber = new System.Windows.Forms.Label();
            this.lblGender = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlFoot = new System.Windows.Forms.Panel();
            this.lvDataList = new System.Windows.Forms.ListView();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblLvCardTime = new System.Windows.Forms.Label();
            this.lblLvExpirationTime = new System.Windows.Forms.Label();
            this.lblLvContact = new System.Windows.Forms.Label();
            this.lblLvSex = new System.Windows.Forms.Label();
            this.lblLvName = new System.Windows.Forms.Label();
            this.lblLvCardNO = new System.Windows.Forms.Label();
            this.lblLvSequence = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblRing = new System.Windows.Forms.Label();
            this.lblCardName = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlHeader.SuspendLayout();
            this.pnlTel.SuspendLayout();
            this.pnlCardNum.SuspendLayout();
            this.plMaskContainer.SuspendLayout();
            this.pnlPersionMaker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.pnlFoot.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            this.lblSearch.BackColor = System.Drawing.Color.FromArgb(57, 171, 35);
            this.lblSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSearch.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblSearch.ForeColor = System.Drawing.SystemColors.Control;
            this.lblSearch.Location = new System.Drawing.Point(584, 9);
            this.lblSearch.Margin = new System.Windows.Forms.Padding(0);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.lblSearch.Size = new System.Drawing.Size(74, 32);
            this.lblSearch.TabIndex = 41;
            this.lblSearch.Tag = "";
            this.lblSearch.Text = "查询";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Silver;
            this.label4.Location = new System.Drawing.Point(19, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(650, 1);
            this.label4.TabIndex = 43;
            this.label4.Text = "-";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.lblSwingCard);
            this.pnlHeader.Controls.Add(this.pnlTel);
            this.pnlHeader.Controls.Add(this.pnlCardNum);
            this.pnlHeader.Controls.Add(this.lblTel);
            this.pnlHeader.Controls.Add(this.lblNum);
            this.pnlHeader.Location = new System.Drawing.Point(19, 69);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(650, 62);
            this.pnlHeader.TabIndex = 44;
            // 
            // lblSwingCard
            // 
            this.lblSwingCard.BackColor = System.Drawing.Color.FromArgb(57, 171, 35);
            this.lblSwingCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSwingCard.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblSwingCard.ForeColor = System.Drawing.SystemColors.Control;
            this.lblSwingCard.Location = new System.Drawing.Point(565, 14);
            this.lblSwingCard.Margin = new System.Windows.Forms.Padding(0);
            this.lblSwingCard.Name = "lblSwingCard";
            this.lblSwingCard.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.lblSwingCard.Size = new System.Drawing.Size(74, 32);
            this.lblSwingCard.TabIndex = 47;
            this.lblSwingCard.Tag = "";
            this.lblSwingCard.Text = "刷卡";
            this.lblSwingCard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTel
            // 
            this.pnlTel.BackColor = System.Drawing.Color.White;
            this.pnlTel.Controls.Add(this.tbTel);
            this.pnlTel.Location = new System.Drawing.Point(341, 14);
            this.pnlTel.Name = "pnlTel";
            this.pnlTel.Size = new System.Drawing.Size(213, 32);
            this.pnlTel.TabIndex = 46;
            // 
            // tbTel
            // 
            this.tbTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbTel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.tbTel.ForeColor = System.Drawing.Color.Gray;
            this.tbTel.Location = new System.Drawing.Point(3, 5);
            this.tbTel.Name = "tbTel";
            this.tbTel.Size = new System.Drawing.Size(207, 22);
            this.tbTel.TabIndex = 2;
            // 
            // pnlCardNum
            // 
            this.pnlCardNum.BackColor = System.Drawing.Color.White;
            this.pnlCardNum.Controls.Add(this.tbCardNum);
            this.pnlCardNum.Location = new System.Drawing.Point(62, 14);
            this.pnlCardNum.Name = "pnlCardNum";
            this.pnlCardNum.Size = new System.Drawing.Size(213, 32);
            this.pnlCardNum.TabIndex = 45;
            // 
            // tbCardNum
            // 
            this.tbCardNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCardNum.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.tbCardNum.ForeColor = System.Drawing.Color.Gray;
            this.tbCardNum.Location = new System.Drawing.Point(3, 5);
            this.tbCardNum.Name = "tbCardNum";
            this.tbCardNum.Size = new System.Drawing.Size(205, 22);
            this.tbCardNum.TabIndex = 1;
            // 
            // lblTel
            // 
            this.lblTel.AutoSize = true;
            this.lblTel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTel.Location = new System.Drawing.Point(287, 21);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(51, 20);
            this.lblTel.TabIndex = 1;
            this.lblTel.Text = "手机：";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblNum.Location = new System.Drawing.Point(8, 21);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(51, 20);
            this.lblNum.TabIndex = 0;
            this.lblNum.Text = "卡号：";
            // 
            // plMaskContainer
            // 
            this.Controls.Add(this.pnlPersionMaker);
            this.plMaskContainer.Location = new System.Drawing.Point(0, 535);
            this.plMaskContainer.Name = "plMaskContainer";
            this.plMaskContainer.Size = new System.Drawing.Size(688, 518);
            this.plMaskContainer.TabIndex = 54;
            this.plMaskContainer.Visible = false;
            // 
            // pnlPersionMaker
            // 
            this.pnlPersionMaker.Controls.Add(this.label9);
            this.pnlPersionMaker.Location = new System.Drawing.Point(0, 108);
            this.pnlPersionMaker.Name = "pnlPersionMaker";
            this.pnlPersionMaker.Size = new System.Drawing.Size(688, 518);
            this.pnlPersionMaker.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(183, 206);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(278, 26);
            this.label9.TabIndex = 0;
            this.label9.Text = "提示：您还未拥有该权限功能！";            
            // 
            // picImg
            // 
            this.picImg.Location = new System.Drawing.Point(40, 38);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(150, 150);
            this.picImg.TabIndex = 3;
            this.picImg.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(223, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "卡号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label2.Location = new System.Drawing.Point(224, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "等级：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label3.Location = new System.Drawing.Point(224, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "姓名：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label5.Location = new System.Drawing.Point(224, 106);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "性别：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label6.Location = new System.Drawing.Point(224, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 20);
            this.label6.TabIndex = 8;
            this.label6.Text = "手机：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label7.Location = new System.Drawing.Point(224, 161);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 20);
            this.label7.TabIndex = 9;
            this.label7.Text = "到期：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label8.Location = new System.Drawing.Point(416, 181);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "刷卡：";
            // 
            // lblCardNum
            // 
            this.lblCardNum.AutoSize = true;
            this.lblCardNum.Location = new System.Drawing.Point(280, 28);
            this.lblCardNum.Name = "lblCardNum";
            this.lblCardNum.Size = new System.Drawing.Size(48, 17);
            this.lblCardNum.TabIndex = 11;
            this.lblCardNum.Text = "          ";
            // 
            // lblLever
            // 
            this.lblLever.AutoSize = true;
            this.lblLever.Location = new System.Drawing.Point(280, 53);
            this.lblLever.Name = "lblLever";
            this.lblLever.Size = new System.Drawing.Size(48, 17);
            this.lblLever.TabIndex = 12;
            this.lblLever.Text = "          ";
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.lblCardName);
            this.pnlContent.Controls.Add(this.label13);
            this.pnlContent.Controls.Add(this.lblUserRemark);
            this.pnlContent.Controls.Add(this.label12);
            this.pnlContent.Controls.Add(this.lblBelongShop);
            this.pnlContent.Controls.Add(this.label10);
            this.pnlContent.Controls.Add(this.lblAvailTimes);
            this.pnlContent.Controls.Add(this.lblAvailTimesTitle);
            this.pnlContent.Controls.Add(this.lblAvailPeriods);
            this.pnlContent.Controls.Add(this.lblAvailPeriodsTitle);
            this.pnlContent.Controls.Add(this.lblCardExpiredate);
            this.pnlContent.Controls.Add(this.lblCardExpiredateTitle);
            this.pnlContent.Controls.Add(this.lblExpiredays);
            this.pnlContent.Controls.Add(this.lblExpiredaysTitle);
            this.pnlContent.Controls.Add(this.lblCardType);
            this.pnlContent.Controls.Add(this.label32);
            this.pnlContent.Controls.Add(this.lblSwingTime);
            this.pnlContent.Controls.Add(this.lblExpired);
            this.pnlContent.Controls.Add(this.lblTelNumber);
            this.pnlContent.Controls.Add(this.lblGender);
            this.pnlContent.Controls.Add(this.lblName);
            this.pnlContent.Controls.Add(this.lblLever);
            this.pnlContent.Controls.Add(this.lblCardNum);
            this.pnlContent.Controls.Add(this.label8);
            this.pnlContent.Controls.Add(this.label7);
            this.pnlContent.Controls.Add(this.label6);
            this.pnlContent.Controls.Add(this.label5);
            this.pnlContent.Controls.Add(this.label3);
            this.pnlContent.Controls.Add(this.label2);
            this.pnlContent.Controls.Add(this.label1);
            this.pnlContent.Controls.Add(this.picImg);
            this.pnlContent.Location = new System.Drawing.Point(19, 137);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(650, 227);
            this.pnlContent.TabIndex = 45;
            // 
            // lblUserRemark
            // 
            this.lblUserRemark.AutoSize = true;
            this.lblUserRemark.Location = new System.Drawing.Point(280, 191);
            this.lblUserRemark.Name = "lblUserRemark";
            this.lblUserRemark.Size = new System.Drawing.Size(48, 17);
            this.lblUserRemark.TabIndex = 31;
            this.lblUserRemark.Text = "          ";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label12.Location = new System.Drawing.Point(224, 188);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 20);
            this.label12.TabIndex = 30;
            this.label12.Text = "备注：";
            // 
            // lblBelongShop
            // 
            this.lblBelongShop.Location = new System.Drawing.Point(464, 157);
            this.lblBelongShop.Name = "lblBelongShop";
            this.lblBelongShop.Size = new System.Drawing.Size(175, 17);
            this.lblBelongShop.TabIndex = 29;
            this.lblBelongShop.Text = "          ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(399, 157);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 17);
            this.label10.TabIndex = 28;
            this.label10.Text = "所属门店：";
            // 
            // lblAvailTimes
            // 
            this.lblAvailTimes.AutoSize = true;
            this.lblAvailTimes.Location = new System.Drawing.Point(466, 130);
            this.lblAvailTimes.Name = "lblAvailTimes";
            this.lblAvailTimes.Size = new System.Drawing.Size(48, 17);
            this.lblAvailTimes.TabIndex = 26;
            this.lblAvailTimes.Text = "          ";
            // 
            // lblAvailTimesTitle
            // 
            this.lblAvailTimesTitle.AutoSize = true;
            this.lblAvailTimesTitle.Location = new System.Drawing.Point(399, 130);
            this.lblAvailTimesTitle.Name = "lblAvailTimesTitle";
            this.lblAvailTimesTitle.Size = new System.Drawing.Size(68, 17);
            this.lblAvailTimesTitle.TabIndex = 27;
            this.lblAvailTimesTitle.Text = "可用次数：";
            // 
            // lblAvailPeriods
            // 
            this.lblAvailPeriods.AutoSize = true;
            this.lblAvailPeriods.Location = new System.Drawing.Point(466, 130);
            this.lblAvailPeriods.Name = "lblAvailPeriods";
            this.lblAvailPeriods.Size = new System.Drawing.Size(48, 17);
            this.lblAvailPeriods.TabIndex = 24;
            this.lblAvailPeriods.Text = "          ";
            // 
            // lblAvailPeriodsTitle
            // 
            this.lblAvailPeriodsTitle.AutoSize = true;
            this.lblAvailPeriodsTitle.Location = new System.Drawing.Point(399, 131);
            this.lblAvailPeriodsTitle.Name = "lblAvailPeriodsTitle";
            this.lblAvailPeriodsTitle.Size = new System.Drawing.Size(68, 17);
            this.lblAvailPeriodsTitle.TabIndex = 25;
            this.lblAvailPeriodsTitle.Text = "使用时段：";
            // 
            // lblCardExpiredate
            // 
            this.lblCardExpiredate.AutoSize = true;
            this.lblCardExpiredate.Location = new System.Drawing.Point(466, 103);
            this.lblCardExpiredate.Name = "lblCardExpiredate";
            this.lblCardExpiredate.Size = new System.Drawing.Size(44, 17);
            this.lblCardExpiredate.TabIndex = 22;
            this.lblCardExpiredate.Text = "         ";
            // 
            // lblCardExpiredateTitle
            // 
            this.lblCardExpiredateTitle.AutoSize = true;
            this.lblCardExpiredateTitle.Location = new System.Drawing.Point(399, 104);
            this.lblCardExpiredateTitle.Name = "lblCardExpiredateTitle";
            this.lblCardExpiredateTitle.Size = new System.Drawing.Size(68, 17);
            this.lblCardExpiredateTitle.TabIndex = 23;
            this.lblCardExpiredateTitle.Text = "截止时间：";
            // 
            // lblExpiredays
            // 
            this.lblExpiredays.AutoSize = true;
            this.lblExpiredays.Location = new System.Drawing.Point(466, 78);
            this.lblExpiredays.Name = "lblExpiredays";
            this.lblExpiredays.Size = new System.Drawing.Size(44, 17);
            this.lblExpiredays.TabIndex = 20;
            this.lblExpiredays.Text = "         ";
            // 
            // lblExpiredaysTitle
            // 
            this.lblExpiredaysTitle.AutoSize = true;
            this.lblExpiredaysTitle.Location = new System.Drawing.Point(399, 78);
            this.lblExpiredaysTitle.Name = "lblExpiredaysTitle";
            this.lblExpiredaysTitle.Size = new System.Drawing.Size(68, 17);
            this.lblExpiredaysTitle.TabIndex = 21;
            this.lblExpiredaysTitle.Text = "有效天数：";
            // 
            // lblCardType
            // 
            this.lblCardType.AutoSize = true;
            this.lblCardType.Location = new System.Drawing.Point(466, 29);
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.Size = new System.Drawing.Size(44, 17);
            this.lblCardType.TabIndex = 18;
            this.lblCardType.Text = "         ";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(411, 29);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(56, 17);
            this.label32.TabIndex = 19;
            this.label32.Text = "卡种类：";
            // 
            // lblSwingTime
            // 
            this.lblSwingTime.AutoSize = true;
            this.lblSwingTime.Location = new System.Drawing.Point(464, 181);
            this.lblSwingTime.Name = "lblSwingTime";
            this.lblSwingTime.Size = new System.Drawing.Size(48, 17);
            this.lblSwingTime.TabIndex = 17;
            this.lblSwingTime.Text = "          ";
            // 
            // lblExpired
            // 
            this.lblExpired.AutoSize = true;
            this.lblExpired.Location = new System.Drawing.Point(280, 161);
            this.lblExpired.Name = "lblExpired";
            this.lblExpired.Size = new System.Drawing.Size(48, 17);
            this.lblExpired.TabIndex = 16;
            this.lblExpired.Text = "          ";
            // 
            // lblTelNumber
            // 
            this.lblTelNumber.AutoSize = true;
            this.lblTelNumber.Location = new System.Drawing.Point(280, 134);
            this.lblTelNumber.Name = "lblTelNumber";
            this.lblTelNumber.Size = new System.Drawing.Size(48, 17);
            this.lblTelNumber.TabIndex = 15;
            this.lblTelNumber.Text = "          ";
            // 
            // lblGender
            // 
            this.lblGender.AutoSize = true;
            this.lblGender.Location = new System.Drawing.Point(280, 106);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(48, 17);
            this.lblGender.TabIndex = 14;
            this.lblGender.Text = "          ";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(280, 79);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(48, 17);
            this.lblName.TabIndex = 13;
            this.lblName.Text = "          ";
            // 
            // pnlFoot
            // 
            this.pnlFoot.Controls.Add(this.lvDataList);
            this.pnlFoot.Controls.Add(this.pnlTitle);
            this.pnlFoot.Location = new System.Drawing.Point(19, 370);
            this.pnlFoot.Name = "pnlFoot";
            this.pnlFoot.Size = new System.Drawing.Size(650, 135);
            this.pnlFoot.TabIndex = 46;
            // 
            // lvDataList
            // 
            this.lvDataList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvDataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDataList.FullRowSelect = true;
            this.lvDataList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvDataList.Location = new System.Drawing.Point(0, 25);
            this.lvDataList.Name = "lvDataList";
            this.lvDataList.Scrollable = false;
            this.lvDataList.Size = new System.Drawing.Size(650, 110);
            this.lvDataList.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.lvDataList.TabIndex = 19;
            this.lvDataList.UseCompatibleStateImageBehavior = false;
            this.lvDataList.View = System.Windows.Forms.View.Details;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(57, 171, 35);
            this.pnlTitle.Controls.Add(this.lblLvCardTime);
            this.pnlTitle.Controls.Add(this.lblLvExpirationTime);
            this.pnlTitle.Controls.Add(this.lblLvContact);
            this.pnlTitle.Controls.Add(this.lblLvSex);
            this.pnlTitle.Controls.Add(this.lblLvName);
            this.pnlTitle.Controls.Add(this.lblLvCardNO);
            this.pnlTitle.Controls.Add(this.lblLvSequence);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(650, 25);
            this.pnlTitle.TabIndex = 18;
            // 
            // lblLvCardTime
            // 
            this.lblLvCardTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLvCardTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLvCardTime.ForeColor = System.Drawing.Color.White;
            this.lblLvCardTime.Location = new System.Drawing.Point(510, 0);
            this.lblLvCardTime.Name = "lblLvCardTime";
            this.lblLvCardTime.Size = new System.Drawing.Size(140, 25);
            this.lblLvCardTime.TabIndex = 1;
            this.lblLvCardTime.Text = "刷卡时间";
            this.lblLvCardTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLvExpirationTime
            // 
            this.lblLvExpirationTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLvExpirationTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLvExpirationTime.ForeColor = System.Drawing.Color.White;
            this.lblLvExpirationTime.Location = new System.Drawing.Point(370, 0);
            this.lblLvExpirationTime.Name = "lblLvExpirationTime";
            this.lblLvExpirationTime.Size = new System.Drawing.Size(140, 25);
            this.lblLvExpirationTime.TabIndex = 0;
            this.lblLvExpirationTime.Text = "过期时间";
            this.lblLvExpirationTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLvContact
            // 
            this.lblLvContact.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLvContact.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLvContact.ForeColor = System.Drawing.Color.White;
            this.lblLvContact.Location = new System.Drawing.Point(270, 0);
            this.lblLvContact.Name = "lblLvContact";
            this.lblLvContact.Size = new System.Drawing.Size(100, 25);
            this.lblLvContact.TabIndex = 0;
            this.lblLvContact.Text = "联系电话";
            this.lblLvContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLvSex
            // 
            this.lblLvSex.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLvSex.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLvSex.ForeColor = System.Drawing.Color.White;
            this.lblLvSex.Location = new System.Drawing.Point(230, 0);
            this.lblLvSex.Name = "lblLvSex";
            this.lblLvSex.Size = new System.Drawing.Size(40, 25);
            this.lblLvSex.TabIndex = 0;
            this.lblLvSex.Text = "性别";
            this.lblLvSex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLvName
            // 
            this.lblLvName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLvName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLvName.ForeColor = System.Drawing.Color.White;
            this.lblLvName.Location = new System.Drawing.Point(150, 0);
            this.lblLvName.Name = "lblLvName";
            this.lblLvName.Size = new System.Drawing.Size(80, 25);
            this.lblLvName.TabIndex = 0;
            this.lblLvName.Text = "姓名";
            this.lblLvName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLvCardNO
            // 
            this.lblLvCardNO.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLvCardNO.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLvCardNO.ForeColor = System.Drawing.Color.White;
            this.lblLvCardNO.Location = new System.Drawing.Point(50, 0);
            this.lblLvCardNO.Name = "lblLvCardNO";
            this.lblLvCardNO.Size = new System.Drawing.Size(100, 25);
            this.lblLvCardNO.TabIndex = 0;
            this.lblLvCardNO.Text = "卡号";
            this.lblLvCardNO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLvSequence
            // 
            this.lblLvSequence.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLvSequence.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLvSequence.ForeColor = System.Drawing.Color.White;
            this.lblLvSequence.Location = new System.Drawing.Point(0, 0);
            this.lblLvSequence.Name = "lblLvSequence";
            this.lblLvSequence.Size = new System.Drawing.Size(50, 25);
            this.lblLvSequence.TabIndex = 0;
            this.lblLvSequence.Text = "序号";
            this.lblLvSequence.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(18, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(74, 21);
            this.lblTitle.TabIndex = 53;
            this.lblTitle.Text = "签到验证";
            // 
            // lblRing
            // 
            this.lblRing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRing.Location = new System.Drawing.Point(98, 14);
            this.lblRing.Name = "lblRing";
            this.lblRing.Size = new System.Drawing.Size(25, 25);
            this.lblRing.TabIndex = 54;
            // 
            // lblCardName
            // 
            this.lblCardName.AutoSize = true;
            this.lblCardName.Location = new System.Drawing.Point(466, 53);
            this.lblCardName.Name = "lblCardName";
            this.lblCardName.Size = new System.Drawing.Size(44, 17);
            this.lblCardName.TabIndex = 32;
            this.lblCardName.Text = "         ";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(411, 53);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 17);
            this.label13.TabIndex = 33;
            this.label13.Text = "卡名称：";
            // 
            // CheckInFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ClientSize = new System.Drawing.Size(688, 518);
            this.Controls.Add(this.plMaskContainer);
            this.Controls.Add(this.lblRing);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlFoot);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblSearch);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CheckInFrm";
            this.Text = " ";
            this.Enter += new System.EventHandler(this.CheckInFrm_Enter);
            this.StyleChanged += new System.EventHandler(this.CheckInFrm_StyleChanged);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlTel.ResumeLayout(false);
            this.pnlTel.PerformLayout();
            this.pnlCardNum.ResumeLayout(false);
            this.pnlCardNum.PerformLayout();
            this.plMaskContainer.ResumeLayout(false);
            this.pnlPersionMaker.ResumeLayout(false);
            this.pnlPersionMaker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlFoot.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.Panel pnlTel;
        private System.Windows.Forms.TextBox tbTel;
        private System.Windows.Forms.Panel pnlCardNum;
        private System.Windows.Forms.TextBox tbCardNum;
        private System.Windows.Forms.Label lblSwingCard;
        private System.Windows.Forms.PictureBox picImg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblCardNum;
        private System.Windows.Forms.Label lblLever;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblGender;
        private System.Windows.Forms.Label lblTelNumber;
        private System.Windows.Forms.Label lblExpired;
        private System.Windows.Forms.Label lblSwingTime;
        private System.Windows.Forms.Panel pnlFoot;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblLvCardTime;
        private System.Windows.Forms.Label lblLvExpirationTime;
        private System.Windows.Forms.Label lblLvContact;
        private System.Windows.Forms.Label lblLvSex;
        private System.Windows.Forms.Label lblLvName;
        private System.Windows.Forms.Label lblLvCardNO;
        private System.Windows.Forms.Label lblLvSequence;
        private System.Windows.Forms.ListView lvDataList;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCardType;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblExpiredays;
        private System.Windows.Forms.Label lblExpiredaysTitle;
        private System.Windows.Forms.Label lblCardExpiredate;
        private System.Windows.Forms.Label lblCardExpiredateTitle;
        private System.Windows.Forms.Label lblAvailPeriods;
        private System.Windows.Forms.Label lblAvailPeriodsTitle;
        private System.Windows.Forms.Label lblAvailTimes;
        private System.Windows.Forms.Label lblAvailTimesTitle;
        private System.Windows.Forms.Panel plMaskContainer;
        private System.Windows.Forms.Panel pnlPersionMaker;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblBelongShop;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblRing;
        private System.Windows.Forms.Label lblUserRemark;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblCardName;
        private System.Windows.Forms.Label label13;
    }
}
