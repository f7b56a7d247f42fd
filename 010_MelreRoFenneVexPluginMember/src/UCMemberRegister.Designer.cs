namespace MelreRo.FenneVex.Plugin.Member
{
    partial class UCMemberRegister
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
            this.lblCardNum = new System.Windows.Forms.Label();
            this.tbCardNum = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblTel = new System.Windows.Forms.Label();
            this.tbTel = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.tbRemarks = new System.Windows.Forms.TextBox();
            this.lblSex = new System.Windows.Forms.Label();
            this.rbMale = new System.Windows.Forms.RadioButton();
            this.rbFemale = new System.Windows.Forms.RadioButton();
            this.lblCardType = new System.Windows.Forms.Label();
            this.cbCardType = new System.Windows.Forms.ComboBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblBack = new System.Windows.Forms.Label();
            this.lblRegister = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCardNum
            // 
            this.lblCardNum.AutoSize = true;
            this.lblCardNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblCardNum.Location = new System.Drawing.Point(60, 73);
            this.lblCardNum.Name = "lblCardNum";
            this.lblCardNum.Text = "卡号：";
            // 
            // tbCardNum
            // 
            this.tbCardNum.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tbCardNum.Location = new System.Drawing.Point(150, 70);
            this.tbCardNum.Name = "tbCardNum";
            this.tbCardNum.Size = new System.Drawing.Size(260, 27);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblName.Location = new System.Drawing.Point(60, 118);
            this.lblName.Name = "lblName";
            this.lblName.Text = "姓名：";
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tbName.Location = new System.Drawing.Point(150, 115);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(260, 27);
            // 
            // lblTel
            // 
            this.lblTel.AutoSize = true;
            this.lblTel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTel.Location = new System.Drawing.Point(60, 163);
            this.lblTel.Name = "lblTel";
            this.lblTel.Text = "手机号：";
            // 
            // tbTel
            // 
            this.tbTel.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tbTel.Location = new System.Drawing.Point(150, 160);
            this.tbTel.Name = "tbTel";
            this.tbTel.Size = new System.Drawing.Size(260, 27);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblPassword.Location = new System.Drawing.Point(60, 208);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "支付密码：";
            // 
            // tbPassword
            // 
            this.tbPassword.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tbPassword.Location = new System.Drawing.Point(150, 205);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(260, 27);
            this.tbPassword.PasswordChar = '*';
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblRemarks.Location = new System.Drawing.Point(60, 253);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "备注：";
            // 
            // tbRemarks
            // 
            this.tbRemarks.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tbRemarks.Location = new System.Drawing.Point(150, 250);
            this.tbRemarks.Name = "tbRemarks";
            this.tbRemarks.Size = new System.Drawing.Size(260, 27);
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblSex.Location = new System.Drawing.Point(60, 298);
            this.lblSex.Name = "lblSex";
            this.lblSex.Text = "性别：";
            // 
            // rbMale
            // 
            this.rbMale.AutoSize = true;
            this.rbMale.Location = new System.Drawing.Point(150, 298);
            this.rbMale.Name = "rbMale";
            this.rbMale.Text = "男";
            this.rbMale.Checked = true;
            // 
            // rbFemale
            // 
            this.rbFemale.AutoSize = true;
            this.rbFemale.Location = new System.Drawing.Point(220, 298);
            this.rbFemale.Name = "rbFemale";
            this.rbFemale.Text = "女";
            // 
            // lblCardType
            // 
            this.lblCardType.AutoSize = true;
            this.lblCardType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblCardType.Location = new System.Drawing.Point(60, 343);
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.Text = "会员卡类型：";
            // 
            // cbCardType
            // 
            this.cbCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cbCardType.Location = new System.Drawing.Point(150, 340);
            this.cbCardType.Name = "cbCardType";
            this.cbCardType.Size = new System.Drawing.Size(260, 28);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(24, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "会员注册";
            // 
            // lblBack
            // 
            this.lblBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBack.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblBack.ForeColor = System.Drawing.Color.White;
            this.lblBack.Location = new System.Drawing.Point(584, 14);
            this.lblBack.Name = "lblBack";
            this.lblBack.Size = new System.Drawing.Size(74, 32);
            this.lblBack.Text = "返回";
            this.lblBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRegister
            // 
            this.lblRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRegister.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblRegister.ForeColor = System.Drawing.Color.White;
            this.lblRegister.Location = new System.Drawing.Point(150, 390);
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.Size = new System.Drawing.Size(74, 32);
            this.lblRegister.Text = "注册";
            this.lblRegister.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(150, 435);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(400, 24);
            // 
            // UCMemberRegister
            // 
            this.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.Controls.Add(this.lblCardNum);
            this.Controls.Add(this.tbCardNum);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblTel);
            this.Controls.Add(this.tbTel);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.tbRemarks);
            this.Controls.Add(this.lblSex);
            this.Controls.Add(this.rbMale);
            this.Controls.Add(this.rbFemale);
            this.Controls.Add(this.lblCardType);
            this.Controls.Add(this.cbCardType);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblBack);
            this.Controls.Add(this.lblRegister);
            this.Controls.Add(this.lblMsg);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "UCMemberRegister";
            this.Size = new System.Drawing.Size(688, 560);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCardNum;
        private System.Windows.Forms.TextBox tbCardNum;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.TextBox tbTel;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox tbRemarks;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.RadioButton rbMale;
        private System.Windows.Forms.RadioButton rbFemale;
        private System.Windows.Forms.Label lblCardType;
        private System.Windows.Forms.ComboBox cbCardType;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblBack;
        private System.Windows.Forms.Label lblRegister;
        private System.Windows.Forms.Label lblMsg;
    }
}
