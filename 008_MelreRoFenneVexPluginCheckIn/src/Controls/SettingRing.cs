/*
 * A borderless settings dialog for the check-in prompt sound: it turns sound effects on or off,
 * picks the default or a custom ring, and uploads a .wav as the custom ring. The constructor
 * builds the controls, loads their state from the shared check-in config, wires the events and
 * applies the theme colour. It also subscribes to theme changes, and Dispose removes that
 * subscription. Save writes the radio and checkbox state back to the config and persists it, while
 * cancel only closes. Upload copies the file at once, so cancelling afterwards does not undo it.
 * Dragging the top panel moves the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Resources;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Application;
using System.IO;

namespace MelreRo.FenneVex.Plugin.CheckIn.Controls
{
    /// <summary>
    /// 提示音效设置窗体
    /// </summary>
    public class SettingRing : System.Windows.Forms.Form
    {
        /// <summary>
        /// Cursor offset inside the top panel, recorded on mouse down and subtracted on every drag
        /// move.
        /// </summary>
        private Point _mPoint;
        #region 控件定义
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// panel
        /// </summary>
        private System.Windows.Forms.Panel midPanel;
        /// <summary>
        /// 标签
        /// </summary>
        private System.Windows.Forms.Label lblContent;
        /// <summary>
        /// panel
        /// </summary>
        private System.Windows.Forms.Panel bottomPanel;
        /// <summary>
        /// panel
        /// </summary>
        private System.Windows.Forms.Panel panelRight;
        /// <summary>
        /// 标签
        /// </summary>
        private System.Windows.Forms.Label lblNo;
        /// <summary>
        /// 标签
        /// </summary>
        private System.Windows.Forms.Label lblYes;
        /// <summary>
        /// panel
        /// </summary>
        private System.Windows.Forms.Panel topPanel;
        /// <summary>
        /// 标签
        /// </summary>
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// 图片
        /// </summary>
        private System.Windows.Forms.PictureBox pbClose;
        #endregion
        private System.Windows.Forms.RadioButton radioSettingDefault;
        private System.Windows.Forms.RadioButton radioCustom;
        private System.Windows.Forms.Label lblUpload;
        private System.Windows.Forms.CheckBox chkUseSoundEffect;

        /// <summary>
        /// Order matters: the controls must exist before InitStyle and InitEvent touch them, and
        /// InitControlColor replaces the designer back colours. The subscription to the global
        /// colour service is removed in Dispose, which keeps the service from holding this form
        /// alive.
        /// </summary>
        public SettingRing()
        {
            this.InitializeComponent();
            this.InitStyle();
            this.InitEvent();
            InitControlColor();
            //注册主题色改变事件
            ColorService.Instance.OnAppColorChanged += new EventHandler(Instance_OnAppColorChanged);
        }

        /// <summary>
        /// 初始化样式
        /// </summary>
        private void InitStyle()
        {
            // The Tag holds a format string, so "btn_close_{0}.png" with "normal" gives
            // "btn_close_normal.png".
            this.pbClose.Image = ImagesContainer.GetImage(string.Format(this.pbClose.Tag.ToString(), "normal"));
            // Replaces the designer default, which checks the default radio. The two radios share
            // midPanel, so checking one unchecks the other.
            if (GlobalCacheService.Instance.CheckInConfigInfo.IsUseDefaultRing)
            {
                radioSettingDefault.Checked = true;
            }
            else
            {
                radioCustom.Checked = true;
            }
            chkUseSoundEffect.Checked = GlobalCacheService.Instance.CheckInConfigInfo.UseSoundEffect;
        }

        /// <summary>
        /// 处理窗体阴影
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams paramApp = base.CreateParams;
                // ORs the extra class-style bit into the base styles, so the styles already set by
                // the base class are kept.
                paramApp.ClassStyle = paramApp.ClassStyle | 0x00020000;
                return paramApp;
            }
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            // Only the panel itself is hooked. Pressing on lblTitle or pbClose does not start a
            // drag.
            this.topPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(FormMouseDown);
            this.topPanel.MouseMove += new MouseEventHandler(FormMouseMove);

            this.pbClose.MouseEnter += new EventHandler(NavigateStyleTool.ImageMouseEnter);
            this.pbClose.MouseLeave += new EventHandler(NavigateStyleTool.ImageMouseLeave);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(NavigateStyleTool.ImageMouseDown);
            this.pbClose.MouseUp += new System.Windows.Forms.MouseEventHandler(NavigateStyleTool.ImageMouseUp);
            this.pbClose.Click += new EventHandler(CloseForm);

            // Each control gets both the shared colour-style handlers and, further down, this
            // form's cursor handlers, because events are multicast and both run.
            this.lblYes.MouseEnter += new EventHandler(ControlCommStyle.ControlMouseEnter);
            this.lblYes.MouseLeave += new EventHandler(ControlCommStyle.ControlMouseLeave);
            this.lblYes.MouseDown += new System.Windows.Forms.MouseEventHandler(ControlCommStyle.ControlMouseDown);
            this.lblYes.MouseUp += new System.Windows.Forms.MouseEventHandler(ControlCommStyle.ControlMouseUp);
            this.lblYes.Click += new EventHandler(OkClick);

            this.lblNo.MouseEnter += new EventHandler(ControlCommStyle.CancelControlMouseEnter);
            this.lblNo.MouseLeave += new EventHandler(ControlCommStyle.CancelControlMouseLeave);
            this.lblNo.MouseDown += new System.Windows.Forms.MouseEventHandler(ControlCommStyle.CancelControlMouseDown);
            this.lblNo.MouseUp += new System.Windows.Forms.MouseEventHandler(ControlCommStyle.CancelControlMouseUp);
            this.lblNo.Click += new EventHandler(NoClick);

            lblUpload.MouseEnter += new EventHandler(ControlCommStyle.ControlMouseEnter);
            lblUpload.MouseLeave += new EventHandler(ControlCommStyle.ControlMouseLeave);
            lblUpload.MouseDown += new System.Windows.Forms.MouseEventHandler(ControlCommStyle.ControlMouseDown);
            lblUpload.MouseUp += new System.Windows.Forms.MouseEventHandler(ControlCommStyle.ControlMouseUp);
            lblUpload.Click += new EventHandler(lblUpload_Click);

            pbClose.MouseEnter += new EventHandler(lbl_MouseEnter);
            lblYes.MouseEnter += new EventHandler(lbl_MouseEnter);
            lblNo.MouseEnter += new EventHandler(lbl_MouseEnter);
            lblUpload.MouseEnter += new EventHandler(lbl_MouseEnter);
            pbClose.MouseLeave += new EventHandler(lbl_MouseLeave);
            lblYes.MouseLeave += new EventHandler(lbl_MouseLeave);
            lblNo.MouseLeave += new EventHandler(lbl_MouseLeave);
            lblUpload.MouseLeave += new EventHandler(lbl_MouseLeave);
        }

        /// <summary>
        /// 鼠标离开控件显示状态设置
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数类型</param>
        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            // Works for any control type, which is why the PictureBox and the Labels can share
            // this handler.
            Control lbl = sender as Control;
            if (lbl == null)
            {
                return;
            }
            // 鼠标离开，光标设置为默认值
            lbl.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 鼠标位于控件上显示状态设置
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数类型</param>
        private void lbl_MouseEnter(object sender, EventArgs e)
        {
            Control lbl = sender as Control;
            if (lbl == null)
            {
                return;
            }
            // 鼠标进入，光标设置为手形
            lbl.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// Opens a single-file picker limited to *.wav and overwrites the configured custom ring
        /// path. The copy happens right away, independent of Save or Cancel, and does not select
        /// the custom radio.
        /// </summary>
        void lblUpload_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog opd = new OpenFileDialog();
            opd.Multiselect = false;
            opd.Title = "请选择文件";
            opd.Filter = "音频文件|*.wav";
            //选择音频文件，只允许选取一个文件
            if (opd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    File.Copy(opd.FileName, MelreRo.FenneVex.Application.GlobalCacheService.Instance.CheckInConfigInfo.CustomRingPath, true);
                }
                catch (Exception ex)
                {
                    // Any copy failure, such as a missing target folder or a locked file, is
                    // reported to the user instead of being thrown.
                    LFMessageBox.Show("上传铃声失败" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 窗体鼠标按下事件
        /// </summary>
        /// <param name="sender">鼠标事件发送者</param>
        /// <param name="e">鼠标事件</param>
        private void FormMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Because topPanel sits at the form origin and the form has no border, this offset is
            // also the cursor position relative to the form.
            _mPoint.X = e.X;
            _mPoint.Y = e.Y;
        }

        /// <summary>
        /// 窗体鼠标移动事件
        /// </summary>
        /// <param name="sender">鼠标事件发送者</param>
        /// <param name="e">鼠标事件</param>
        private void FormMouseMove(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Screen position minus the press offset keeps the grabbed point under the cursor.
                // For example, pressing at (30,10) with the cursor at screen (500,300) gives
                // Location (470,290).
                Point fromPoint = Control.MousePosition;
                fromPoint.Offset(-this._mPoint.X, -this._mPoint.Y);
                Location = fromPoint;
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void CloseForm(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 确认关闭窗体
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void OkClick(object sender, EventArgs e)
        {
            // Because the radios are exclusive, false here means the custom ring was chosen. The
            // config is changed in memory first and then saved in one call.
            GlobalCacheService.Instance.CheckInConfigInfo.IsUseDefaultRing = radioSettingDefault.Checked;
            GlobalCacheService.Instance.CheckInConfigInfo.UseSoundEffect = chkUseSoundEffect.Checked;
            GlobalCacheService.Instance.SaveCheckInConfig();
            // The result is set before closing, so a caller using ShowDialog sees OK.
            this.DialogResult = DialogResult.OK;
            this.CloseForm(sender, e);
        }

        /// <summary>
        /// 取消关闭窗体
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void NoClick(object sender, EventArgs e)
        {
            // Nothing is written to the config, so the cancel path leaves only an uploaded file,
            // if any, behind.
            this.DialogResult = DialogResult.Cancel;
            this.CloseForm(sender, e);
        }

        void InitControlColor()
        {
            // Only the title bar and the two green buttons follow the theme colour. The cancel
            // button keeps its fixed grey.
            topPanel.BackColor = ColorService.Instance.NormalColor;
            lblUpload.BackColor = ColorService.Instance.NormalColor;
            lblYes.BackColor = ColorService.Instance.NormalColor;
        }

        #region --清除使用的资源
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate with the same target and method compares equal, so this removes
                // the handler added in the constructor.
                ColorService.Instance.OnAppColorChanged -= new EventHandler(Instance_OnAppColorChanged);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 自动生成代码

        /// <summary>
        /// 主题色改变事件处理
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            // Raised by the colour service whenever the theme changes, and it re-applies the same
            // three colours.
            this.InitControlColor();
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.midPanel = new System.Windows.Forms.Panel();
            this.lblUpload = new System.Windows.Forms.Label();
            this.radioCustom = new System.Windows.Forms.RadioButton();
            this.radioSettingDefault = new System.Windows.Forms.RadioButton();
            this.lblContent = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.lblNo = new System.Windows.Forms.Label();
            this.lblYes = new System.Windows.Forms.Label();
            this.topPanel = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.chkUseSoundEffect = new System.Windows.Forms.CheckBox();
            this.midPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // midPanel
            // 
            this.midPanel.BackColor = System.Drawing.Color.Transparent;
            this.midPanel.Controls.Add(this.chkUseSoundEffect);
            this.midPanel.Controls.Add(this.lblUpload);
            this.midPanel.Controls.Add(this.radioCustom);
            this.midPanel.Controls.Add(this.radioSettingDefault);
            this.midPanel.Controls.Add(this.lblContent);
            this.midPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midPanel.Location = new System.Drawing.Point(0, 40);
            this.midPanel.Name = "midPanel";
            this.midPanel.Size = new System.Drawing.Size(300, 110);
            this.midPanel.TabIndex = 5;
            // 
            // lblUpload
            // 
            this.lblUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpload.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblUpload.ForeColor = System.Drawing.Color.White;
            this.lblUpload.Location = new System.Drawing.Point(164, 68);
            this.lblUpload.Name = "lblUpload";
            this.lblUpload.Size = new System.Drawing.Size(66, 22);
            this.lblUpload.TabIndex = 51;
            this.lblUpload.Tag = "ok";
            this.lblUpload.Text = "上 传";
            this.lblUpload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioCustom
            // 
            this.radioCustom.AutoSize = true;
            this.radioCustom.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radioCustom.Location = new System.Drawing.Point(59, 68);
            this.radioCustom.Name = "radioCustom";
            this.radioCustom.Size = new System.Drawing.Size(86, 21);
            this.radioCustom.TabIndex = 2;
            this.radioCustom.Text = "自定义音效";
            this.radioCustom.UseVisualStyleBackColor = true;
            // 
            // radioSettingDefault
            // 
            this.radioSettingDefault.AutoSize = true;
            this.radioSettingDefault.Checked = true;
            this.radioSettingDefault.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radioSettingDefault.Location = new System.Drawing.Point(59, 41);
            this.radioSettingDefault.Name = "radioSettingDefault";
            this.radioSettingDefault.Size = new System.Drawing.Size(158, 21);
            this.radioSettingDefault.TabIndex = 1;
            this.radioSettingDefault.TabStop = true;
            this.radioSettingDefault.Text = "默认提示音（欢迎光临）";
            this.radioSettingDefault.UseVisualStyleBackColor = true;
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblContent.Location = new System.Drawing.Point(19, 8);
            this.lblContent.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(0, 19);
            this.lblContent.TabIndex = 0;
            this.lblContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.panelRight);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 150);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(300, 50);
            this.bottomPanel.TabIndex = 4;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.lblNo);
            this.panelRight.Controls.Add(this.lblYes);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(108, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(192, 50);
            this.panelRight.TabIndex = 1;
            // 
            // lblNo
            // 
            this.lblNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lblNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNo.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblNo.ForeColor = System.Drawing.Color.White;
            this.lblNo.Location = new System.Drawing.Point(95, 9);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(85, 32);
            this.lblNo.TabIndex = 1;
            this.lblNo.Tag = "no";
            this.lblNo.Text = "取 消";
            this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblYes
            // 
            this.lblYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblYes.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblYes.ForeColor = System.Drawing.Color.White;
            this.lblYes.Location = new System.Drawing.Point(4, 9);
            this.lblYes.Name = "lblYes";
            this.lblYes.Size = new System.Drawing.Size(85, 32);
            this.lblYes.TabIndex = 0;
            this.lblYes.Tag = "ok";
            this.lblYes.Text = "保 存";
            this.lblYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.lblTitle);
            this.topPanel.Controls.Add(this.pbClose);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(300, 40);
            this.topPanel.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(3, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(87, 19);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "提示音效设置";
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Location = new System.Drawing.Point(260, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(40, 40);
            this.pbClose.TabIndex = 0;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "btn_close_{0}.png";
            // 
            // chkUseSoundEffect
            // 
            this.chkUseSoundEffect.AutoSize = true;
            this.chkUseSoundEffect.Checked = true;
            this.chkUseSoundEffect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseSoundEffect.Location = new System.Drawing.Point(59, 22);
            this.chkUseSoundEffect.Name = "chkUseSoundEffect";
            this.chkUseSoundEffect.Size = new System.Drawing.Size(72, 16);
            this.chkUseSoundEffect.TabIndex = 54;
            this.chkUseSoundEffect.Text = "开启音效";
            this.chkUseSoundEffect.UseVisualStyleBackColor = true;
            // 
            // SettingRing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.Controls.Add(this.midPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SettingRing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "铃声设置";
            this.midPanel.ResumeLayout(false);
            this.midPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
