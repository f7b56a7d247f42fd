/*
 * A borderless dialog that collects a masked password before a refund is confirmed. The confirm
 * and cancel labels set DialogResult, which ends a modal ShowDialog. Confirm returns OK only when
 * some text was typed. GetPasswordString then exposes the typed text. The title bar and confirm
 * label follow the application theme through a ColorService subscription that lasts until the form
 * closes.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.WangReserve
{
    public class RefundConfirmFrm : Form
    {
       
        public RefundConfirmFrm()
        {
            InitializeComponent();
           

            // Confirm uses the theme-coloured handlers and Cancel uses the fixed grey ones, the
            // same pairing as the message box's Yes and No labels.
            this.lblComfirm.MouseEnter += ControlCommStyle.ControlMouseEnter;
            this.lblComfirm.MouseLeave += ControlCommStyle.ControlMouseLeave;
            this.lblComfirm.MouseDown += ControlCommStyle.ControlMouseDown;
            this.lblComfirm.MouseUp += ControlCommStyle.ControlMouseUp;
            this.lblComfirm.Click += new System.EventHandler(this.lblComfirm_Click);

            this.lblCancel.MouseEnter += ControlCommStyle.CancelControlMouseEnter;
            this.lblCancel.MouseLeave += ControlCommStyle.CancelControlMouseLeave;
            this.lblCancel.MouseDown += ControlCommStyle.CancelControlMouseDown;
            this.lblCancel.MouseUp += ControlCommStyle.CancelControlMouseUp;
            this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);

            InitControlColor();
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            // Unsubscribing on FormClosed releases the ColorService singleton's reference to this
            // form; Dispose in this class does not unsubscribe.
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        private void lblCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog ends the modal loop and hides
            // the form.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void lblComfirm_Click(object sender, EventArgs e)
        {
            // An empty password gives Cancel, the same result as pressing Cancel. The text is not
            // checked in any other way here.
            if (!string.IsNullOrEmpty(this.txtPwd.Text))
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        public String GetPasswordString()
        {
            // Returns the raw text, which can be empty; it only carries a password after the
            // dialog ended with OK.
            return this.txtPwd.Text;
        }

        /// <summary>
        /// 初始化控件颜色
        /// </summary>
        private void InitControlColor()
        {
            this.topPanel.BackColor = ColorService.Instance.NormalColor;
            // Only the title bar and the confirm label follow the theme; lblCancel keeps its
            // designer grey.
            this.lblComfirm.BackColor = ColorService.Instance.NormalColor;
        }

        void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// A required designer variable.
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.topPanel = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblCancel = new System.Windows.Forms.Label();
            this.lblComfirm = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.lblTitle);
            this.topPanel.Controls.Add(this.pbClose);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(411, 40);
            this.topPanel.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(3, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(139, 19);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "输入退款密码确认退款";
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Location = new System.Drawing.Point(371, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(40, 40);
            this.pbClose.TabIndex = 0;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "btn_close_{0}.png";
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Location = new System.Drawing.Point(210, 159);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(85, 32);
            this.lblCancel.TabIndex = 5;
            this.lblCancel.Tag = "no";
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblComfirm
            // 
            this.lblComfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblComfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblComfirm.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblComfirm.ForeColor = System.Drawing.Color.White;
            this.lblComfirm.Location = new System.Drawing.Point(119, 159);
            this.lblComfirm.Name = "lblComfirm";
            this.lblComfirm.Size = new System.Drawing.Size(85, 32);
            this.lblComfirm.TabIndex = 4;
            this.lblComfirm.Tag = "ok";
            this.lblComfirm.Text = "确认退款";
            this.lblComfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(81, 99);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.UseSystemPasswordChar = true;
            this.txtPwd.Size = new System.Drawing.Size(257, 21);
            this.txtPwd.TabIndex = 6;
            // 
            // RefundConfirmFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(411, 262);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.lblCancel);
            this.Controls.Add(this.lblComfirm);
            this.Controls.Add(this.topPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RefundConfirmFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RefundConfirmFrm";
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Panel topPanel;
        private Label lblTitle;
        private PictureBox pbClose;
        private Label lblCancel;
        private Label lblComfirm;
        private TextBox txtPwd;
    }
}
