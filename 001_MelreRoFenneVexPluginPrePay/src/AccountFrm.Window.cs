/*
 * Window handling for the settlement dialog. The form has no border, so it is dragged by the
 * mouse. Enter starts settlement through Sure, Escape closes the form, and theme colours are
 * reapplied when they change. InitializeComponent builds a title bar and a container holding two
 * stacked panels: the confirm panel shows first, and the progress panel stays hidden until
 * settlement switches them.
 */
using MelreRo.FenneVex.Application;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.PrePay
{
	public partial class AccountFrm : Form
	{
		private void CloseForm(object sender, EventArgs e)
		{
			// Close, not Dispose: a modal dialog disposed in place leaves its owner disabled under Mono.
			this.Close();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool result;
			// Returning true consumes Enter, so no child control also handles it.
			if (keyData == Keys.Return)
			{
				// Enter settles only while the confirm panel shows; hiding it at once keeps a
				// second Enter from starting another settlement.
				if (this.pnlSure.Visible)
				{
					this.pnlSure.Visible = false;
					this.Sure(null, null);
				}
				result = true;
			}
			else
			{
				if (keyData == Keys.Escape)
				{
					this.CloseForm(null, null);
				}
				// Every key except Enter returns false, Escape included, so it is not marked as
				// handled here.
				result = false;
			}
			return result;
		}

		private void DragFormDown(object sender, MouseEventArgs e)
		{
			// The grab offset keeps the clicked point under the cursor while dragging. Grabbing at
			// (10,5) stores (9,4), so a cursor at (300,200) puts the form at (291,196).
			this._formX = e.X - 1;
			this._formY = e.Y - 1;
		}

		private void DragFormMove(object sender, MouseEventArgs e)
		{
			// Only left-button drags move the form, using the offset stored by the last
			// DragFormDown.
			if (e.Button == MouseButtons.Left)
			{
				this.Left = Cursor.Position.X - this._formX;
				this.Top = Cursor.Position.Y - this._formY;
			}
		}

		/// <summary>
		/// Only the title panel and the confirm label take the theme colour; all other controls
		/// keep their designer colours.
		/// </summary>
		private void InitControlColor()
		{
			this.pnlTitle.BackColor = ColorService.Instance.NormalColor;
			this.lblSure.BackColor = ColorService.Instance.NormalColor;
		}

		/// <summary>
		/// Reapplies the theme colours whenever the app colour changes.
		/// </summary>
		private void Instance_OnAppColorChanged(object sender, EventArgs e)
		{
			this.InitControlColor();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// pnlSure and pnlSynAccPrint share one location and size, so their visibility alone
		/// decides which one shows.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlTitle = new Panel();
			this.pbClose = new PictureBox();
			this.lblConfirmAccount = new Label();
			this.pnlContainer = new Panel();
			this.pnlSure = new Panel();
			this.lblCancel = new Label();
			this.lblSure = new Label();
			this.label2 = new Label();
			this.lblLastSignoutTime = new Label();
			this.label1 = new Label();
			this.pnlSynAccPrint = new Panel();
			this.lblShowMessage = new Label();
			this.lblLoading = new Label();
			this.pnlTitle.SuspendLayout();
			((ISupportInitialize)this.pbClose).BeginInit();
			this.pnlContainer.SuspendLayout();
			this.pnlSure.SuspendLayout();
			this.pnlSynAccPrint.SuspendLayout();
			base.SuspendLayout();
			this.pnlTitle.Controls.Add(this.pbClose);
			this.pnlTitle.Controls.Add(this.lblConfirmAccount);
			this.pnlTitle.Dock = DockStyle.Top;
			this.pnlTitle.Location = new Point(0, 0);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new Size(450, 40);
			this.pnlTitle.TabIndex = 10;
			this.pbClose.BackColor = Color.Transparent;
			this.pbClose.Cursor = Cursors.Hand;
			this.pbClose.Dock = DockStyle.Right;
			this.pbClose.Location = new Point(410, 0);
			this.pbClose.Name = "pbClose";
			this.pbClose.Size = new Size(40, 40);
			this.pbClose.TabIndex = 2;
			this.pbClose.TabStop = false;
			this.pbClose.Tag = "btn_close_{0}.png";
			this.lblConfirmAccount.AutoSize = true;
			this.lblConfirmAccount.BackColor = Color.Transparent;
			this.lblConfirmAccount.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lblConfirmAccount.ForeColor = Color.White;
			this.lblConfirmAccount.Location = new Point(8, 8);
			this.lblConfirmAccount.Name = "lblConfirmAccount";
			this.lblConfirmAccount.Size = new Size(74, 22);
			this.lblConfirmAccount.TabIndex = 1;
			this.lblConfirmAccount.Text = "确认结算";
			this.pnlContainer.Controls.Add(this.pnlSure);
			this.pnlContainer.Controls.Add(this.pnlSynAccPrint);
			this.pnlContainer.Location = new Point(0, 41);
			this.pnlContainer.Name = "pnlContainer";
			this.pnlContainer.Size = new Size(450, 190);
			this.pnlContainer.TabIndex = 11;
			this.pnlSure.Controls.Add(this.lblCancel);
			this.pnlSure.Controls.Add(this.lblSure);
			this.pnlSure.Controls.Add(this.label2);
			this.pnlSure.Controls.Add(this.lblLastSignoutTime);
			this.pnlSure.Controls.Add(this.label1);
			this.pnlSure.Location = new Point(0, 0);
			this.pnlSure.Name = "pnlSure";
			this.pnlSure.Size = new Size(450, 190);
			this.pnlSure.TabIndex = 0;
			this.lblCancel.BackColor = Color.FromArgb(106, 106, 106);
			this.lblCancel.Cursor = Cursors.Hand;
			this.lblCancel.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblCancel.ForeColor = Color.White;
			this.lblCancel.Location = new Point(220, 113);
			this.lblCancel.Name = "lblCancel";
			this.lblCancel.Size = new Size(85, 32);
			this.lblCancel.TabIndex = 8;
			this.lblCancel.Tag = "cancel";
			this.lblCancel.Text = "取 消";
			this.lblCancel.TextAlign = ContentAlignment.MiddleCenter;
			this.lblSure.BackColor = Color.FromArgb(52, 162, 32);
			this.lblSure.Cursor = Cursors.Hand;
			this.lblSure.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblSure.ForeColor = Color.White;
			this.lblSure.Location = new Point(117, 113);
			this.lblSure.Name = "lblSure";
			this.lblSure.Size = new Size(85, 32);
			this.lblSure.TabIndex = 7;
			this.lblSure.Tag = "sure";
			this.lblSure.Text = "确定";
			this.lblSure.TextAlign = ContentAlignment.MiddleCenter;
			this.label2.AutoSize = true;
			this.label2.Font = new Font("微软雅黑", 11f);
			this.label2.Location = new Point(106, 74);
			this.label2.Name = "label2";
			this.label2.Size = new Size(199, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "开始本次结算请按[确定]继续";
			this.lblLastSignoutTime.AutoSize = true;
			this.lblLastSignoutTime.Font = new Font("微软雅黑", 11f);
			this.lblLastSignoutTime.Location = new Point(185, 22);
			this.lblLastSignoutTime.Name = "lblLastSignoutTime";
			this.lblLastSignoutTime.Size = new Size(37, 20);
			this.lblLastSignoutTime.TabIndex = 1;
			this.lblLastSignoutTime.Text = "       ";
			this.label1.AutoSize = true;
			this.label1.Font = new Font("微软雅黑", 11f);
			this.label1.Location = new Point(75, 22);
			this.label1.Name = "label1";
			this.label1.Size = new Size(114, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "上次结算时间：";
			this.pnlSynAccPrint.Controls.Add(this.lblShowMessage);
			this.pnlSynAccPrint.Controls.Add(this.lblLoading);
			this.pnlSynAccPrint.Location = new Point(0, 0);
			this.pnlSynAccPrint.Name = "pnlSynAccPrint";
			this.pnlSynAccPrint.Size = new Size(450, 190);
			this.pnlSynAccPrint.TabIndex = 9;
			this.pnlSynAccPrint.Visible = false;
			this.lblShowMessage.Font = new Font("微软雅黑", 11f);
			this.lblShowMessage.ForeColor = Color.Red;
			this.lblShowMessage.Location = new Point(12, 104);
			this.lblShowMessage.Name = "lblShowMessage";
			this.lblShowMessage.Size = new Size(426, 20);
			this.lblShowMessage.TabIndex = 10;
			this.lblShowMessage.Text = "        ";
			this.lblShowMessage.TextAlign = ContentAlignment.MiddleCenter;
			this.lblLoading.AutoSize = true;
			this.lblLoading.Font = new Font("微软雅黑", 11f);
			this.lblLoading.Location = new Point(150, 74);
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new Size(141, 20);
			this.lblLoading.TabIndex = 0;
			this.lblLoading.Text = "正在同步，请稍后...";
			base.AutoScaleDimensions = new SizeF(7f, 17f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(450, 234);
			base.Controls.Add(this.pnlContainer);
			base.Controls.Add(this.pnlTitle);
			base.DoubleBuffered = true;
			this.Font = new Font("微软雅黑", 9f);
			base.FormBorderStyle = FormBorderStyle.None;
			this.Margin = new Padding(3, 4, 3, 4);
			base.Name = "AccountFrm";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "AccountFrm";
			this.pnlTitle.ResumeLayout(false);
			this.pnlTitle.PerformLayout();
			((ISupportInitialize)this.pbClose).EndInit();
			this.pnlContainer.ResumeLayout(false);
			this.pnlSure.ResumeLayout(false);
			this.pnlSure.PerformLayout();
			this.pnlSynAccPrint.ResumeLayout(false);
			this.pnlSynAccPrint.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
