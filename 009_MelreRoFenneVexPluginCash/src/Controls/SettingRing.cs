/*
 * Shows a borderless dialog for choosing the cash prompt sound and writes the choice into the
 * shared ProgramConfig held by GlobalCacheService. The three sound modes are the default tone,
 * announcing the amount, or a custom .wav path, and a check box turns sound effects on or off. The
 * constructor builds the controls, loads the current config into them, wires the events and
 * applies the theme color. The save button writes to the config only if validation passes, then
 * saves locally and closes with DialogResult.OK. Cancel and the close image only close the dialog.
 */
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.Cash.Controls
{
    /// <summary>
    /// 提示音效设置
    /// </summary>
    public class SettingRing : Form
    {
        #region Member

        /// <summary>
        /// Offset of the cursor inside topPanel at the moment of the press; FormMouseMove subtracts
        /// it so the same point of the window stays under the cursor while dragging.
        /// </summary>
        private Point _mPoint;

        /// <summary>
        /// 资源回收器
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel midPanel;
        private Panel bottomPanel;
        private Panel panelRight;
        private Label lblNo;
        private Label lblYes;
        private Panel topPanel;
        private Label lblTitle;
        private PictureBox pbClose;
        private RadioButton radioDefault;
        private RadioButton radioCustom;
        private Label lblUpload;
        private TextBox txtCustomCashSoundPath;
        private CheckBox chkUseSoundEffect;
        private RadioButton radioBaidu;

        #endregion

        #region Ctor

        public SettingRing()
        {
            // InitializeComponent must run first, because every later step reads or sets controls
            // it creates.
            InitializeComponent();
            InitStyle();
            InitEvent();
            InitControlColor();
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            // Unsubscribing on close keeps the singleton's event from holding this closed form and
            // recoloring its controls.
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        #endregion

        /// <summary>
        /// UseCustomCashSound takes precedence; only when it is false does UseCashSoundAndMoney
        /// choose, with 0 selecting the default tone and any other value selecting the amount
        /// announcement. The path and the check box are loaded whichever mode is chosen.
        /// </summary>
        private void InitStyle()
        {
            // The Tag "btn_close_{0}.png" is formatted with "normal", giving
            // "btn_close_normal.png".
            pbClose.Image = ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));

            if (GlobalCacheService.Instance.ProgramConfig.UseCustomCashSound)
            {
                radioCustom.Checked = true;
            }
            else
            {
                // 0:默认提示语音，1：使用百度语音播报金额
                if (GlobalCacheService.Instance.ProgramConfig.UseCashSoundAndMoney == 0)
                {
                    radioDefault.Checked = true;
                }
                else
                {
                    radioBaidu.Checked = true;
                }
            }
            txtCustomCashSoundPath.Text = GlobalCacheService.Instance.ProgramConfig.CustomCashSoundPath;
            chkUseSoundEffect.Checked = GlobalCacheService.Instance.ProgramConfig.UseCashSoundEffect;
        }

        /// <summary>
        /// 窗体阴影效果
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int CS_DROPSHADOW = 0x00020000;
                CreateParams cp = base.CreateParams;
                // The form has no border (FormBorderStyle.None), so the Win32 drop-shadow class
                // style supplies the only outline around it.
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        #region 事件

        private void InitEvent()
        {
            topPanel.MouseDown += FormMouseDown;
            topPanel.MouseMove += FormMouseMove;
            // pbClose, lblYes, lblNo and lblUpload each get the shared style handlers and also the
            // cursor handlers below; both handlers on the same event run. lblNo uses the cancel
            // variants of the style handlers.
            pbClose.MouseEnter += NavigateStyleTool.ImageMouseEnter;
            pbClose.MouseLeave += NavigateStyleTool.ImageMouseLeave;
            pbClose.MouseDown += NavigateStyleTool.ImageMouseDown;
            pbClose.MouseUp += NavigateStyleTool.ImageMouseUp;
            pbClose.Click += CloseForm;
            lblYes.MouseEnter += ControlCommStyle.ControlMouseEnter;
            lblYes.MouseLeave += ControlCommStyle.ControlMouseLeave;
            lblYes.MouseDown += ControlCommStyle.ControlMouseDown;
            lblYes.MouseUp += ControlCommStyle.ControlMouseUp;
            lblYes.Click += OkClick;
            lblNo.MouseEnter += ControlCommStyle.CancelControlMouseEnter;
            lblNo.MouseLeave += ControlCommStyle.CancelControlMouseLeave;
            lblNo.MouseDown += ControlCommStyle.CancelControlMouseDown;
            lblNo.MouseUp += ControlCommStyle.CancelControlMouseUp;
            lblNo.Click += NoClick;
            lblUpload.MouseEnter += ControlCommStyle.ControlMouseEnter;
            lblUpload.MouseLeave += ControlCommStyle.ControlMouseLeave;
            lblUpload.MouseDown += ControlCommStyle.ControlMouseDown;
            lblUpload.MouseUp += ControlCommStyle.ControlMouseUp;
            lblUpload.Click += lblUpload_Click;
            pbClose.MouseEnter += lbl_MouseEnter;
            lblYes.MouseEnter += lbl_MouseEnter;
            lblNo.MouseEnter += lbl_MouseEnter;
            lblUpload.MouseEnter += lbl_MouseEnter;
            pbClose.MouseLeave += lbl_MouseLeave;
            lblYes.MouseLeave += lbl_MouseLeave;
            lblNo.MouseLeave += lbl_MouseLeave;
            lblUpload.MouseLeave += lbl_MouseLeave;
        }

        /// <summary>
        ///  鼠标离开
        /// </summary>
        private void lbl_MouseLeave(object sender, System.EventArgs e)
        {
            // Senders that are not controls are ignored.
            Control lbl = sender as Control;
            if (lbl != null)
            {
                lbl.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 鼠标进入
        /// </summary>
        private void lbl_MouseEnter(object sender, System.EventArgs e)
        {
            Control lbl = sender as Control;
            if (lbl != null)
            {
                lbl.Cursor = Cursors.Hand;
            }
        }

        private void lblUpload_Click(object sender, System.EventArgs e)
        {
            // Choosing a file only fills the text box; nothing reaches the config until save. If
            // the dialog is cancelled, the previous text stays.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Multiselect = false;//该值确定是否可以选择多个文件
            openFileDialog1.Title = "请选择文件";
            openFileDialog1.Filter = "音频文件|*.wav";
            // 选择文件后
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtCustomCashSoundPath.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        private void FormMouseDown(object sender, MouseEventArgs e)
        {
            // The coordinates are relative to topPanel, which is docked at the form's top-left
            // (0,0), so they equal offsets within the form.
            _mPoint.X = e.X;
            _mPoint.Y = e.Y;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        private void FormMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point myPosition = MousePosition;

                // Example: press at (50,10) in the panel, drag the cursor to screen (500,300), and
                // the form moves to (450,290).
                myPosition.Offset(-_mPoint.X, -_mPoint.Y);
                Location = myPosition;
            }
        }

        private void CloseForm(object sender, System.EventArgs e)
        {
            Close();
        }

        private void OkClick(object sender, System.EventArgs e)
        {
            // Set to true when validation fails, which blocks the save and keeps the dialog open.
            bool check = false;
            if (radioCustom.Checked)
            {
                if (!string.IsNullOrEmpty(txtCustomCashSoundPath.Text))
                {
                    GlobalCacheService.Instance.ProgramConfig.CustomCashSoundPath = txtCustomCashSoundPath.Text;
                }
                else
                {
                    // An empty custom path leaves every config field unchanged and the form stays
                    // open for another try.
                    check = true;
                    LFMessageBox.Show("请选择自定义声音文件");
                }
            }
            else
            {
                // UseCashSoundAndMoney is written only on this path. Choosing custom keeps its old
                // value, so the earlier mode comes back if custom is later turned off.
                if (radioBaidu.Checked)
                {
                    // 0:默认提示语音，1：使用百度语音播报金额
                    GlobalCacheService.Instance.ProgramConfig.UseCashSoundAndMoney = 1;
                }
                else
                {
                    GlobalCacheService.Instance.ProgramConfig.UseCashSoundAndMoney = 0;
                }
                // Clearing the path when custom is not chosen means a later switch back to custom
                // must pick a file again.
                GlobalCacheService.Instance.ProgramConfig.CustomCashSoundPath = string.Empty;
            }

            if (!check)
            {
                // The sound switches and the save to local config happen only after validation
                // passes.
                GlobalCacheService.Instance.ProgramConfig.UseCustomCashSound = radioCustom.Checked;
                GlobalCacheService.Instance.ProgramConfig.UseCashSoundEffect = chkUseSoundEffect.Checked;
                GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.Loc);
                // DialogResult is set before Close so that a ShowDialog caller receives OK;
                // closing through pbClose leaves it unset.
                DialogResult = DialogResult.OK;
                CloseForm(sender, e);
            }
        }

        private void NoClick(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            CloseForm(sender, e);
        }

        #endregion

        #region 初始化色相

        private void InitControlColor()
        {
            // These three controls take the theme color instead of their designer green.
            // Instance_OnAppColorChanged repeats this when the app color changes.
            topPanel.BackColor = ColorService.Instance.NormalColor;
            lblYes.BackColor = ColorService.Instance.NormalColor;
            lblUpload.BackColor = ColorService.Instance.NormalColor;
        }

        private void Instance_OnAppColorChanged(object sender, System.EventArgs e)
        {
            InitControlColor();
        }

        #region

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and disposal is explicit.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.midPanel = new System.Windows.Forms.Panel();
            this.chkUseSoundEffect = new System.Windows.Forms.CheckBox();
            this.txtCustomCashSoundPath = new System.Windows.Forms.TextBox();
            this.lblUpload = new System.Windows.Forms.Label();
            this.radioCustom = new System.Windows.Forms.RadioButton();
            this.radioDefault = new System.Windows.Forms.RadioButton();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.lblNo = new System.Windows.Forms.Label();
            this.lblYes = new System.Windows.Forms.Label();
            this.topPanel = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.radioBaidu = new System.Windows.Forms.RadioButton();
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
            this.midPanel.Controls.Add(this.radioBaidu);
            this.midPanel.Controls.Add(this.chkUseSoundEffect);
            this.midPanel.Controls.Add(this.txtCustomCashSoundPath);
            this.midPanel.Controls.Add(this.lblUpload);
            this.midPanel.Controls.Add(this.radioCustom);
            this.midPanel.Controls.Add(this.radioDefault);
            this.midPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midPanel.Location = new System.Drawing.Point(0, 40);
            this.midPanel.Name = "midPanel";
            this.midPanel.Size = new System.Drawing.Size(400, 161);
            this.midPanel.TabIndex = 5;
            // 
            // chkUseSoundEffect
            // 
            this.chkUseSoundEffect.AutoSize = true;
            this.chkUseSoundEffect.Checked = true;
            this.chkUseSoundEffect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseSoundEffect.Location = new System.Drawing.Point(25, 14);
            this.chkUseSoundEffect.Name = "chkUseSoundEffect";
            this.chkUseSoundEffect.Size = new System.Drawing.Size(72, 16);
            this.chkUseSoundEffect.TabIndex = 53;
            this.chkUseSoundEffect.Text = "开启音效";
            this.chkUseSoundEffect.UseVisualStyleBackColor = true;
            // 
            // txtCustomCashSoundPath
            // 
            this.txtCustomCashSoundPath.Location = new System.Drawing.Point(117, 102);
            this.txtCustomCashSoundPath.Name = "txtCustomCashSoundPath";
            this.txtCustomCashSoundPath.Size = new System.Drawing.Size(179, 21);
            this.txtCustomCashSoundPath.TabIndex = 52;
            // 
            // lblUpload
            // 
            this.lblUpload.BackColor = System.Drawing.Color.FromArgb(52, 162, 32);
            this.lblUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpload.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblUpload.ForeColor = System.Drawing.Color.White;
            this.lblUpload.Location = new System.Drawing.Point(304, 100);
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
            this.radioCustom.Location = new System.Drawing.Point(25, 100);
            this.radioCustom.Name = "radioCustom";
            this.radioCustom.Size = new System.Drawing.Size(86, 21);
            this.radioCustom.TabIndex = 2;
            this.radioCustom.Text = "自定义音效";
            this.radioCustom.UseVisualStyleBackColor = true;
            // 
            // radioDefault
            // 
            this.radioDefault.AutoSize = true;
            this.radioDefault.Checked = true;
            this.radioDefault.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radioDefault.Location = new System.Drawing.Point(25, 36);
            this.radioDefault.Name = "radioDefault";
            this.radioDefault.Size = new System.Drawing.Size(158, 21);
            this.radioDefault.TabIndex = 1;
            this.radioDefault.Text = "默认提示音（收款成功）";
            this.radioDefault.UseVisualStyleBackColor = true;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.panelRight);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 201);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(400, 50);
            this.bottomPanel.TabIndex = 4;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.lblNo);
            this.panelRight.Controls.Add(this.lblYes);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(208, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(192, 50);
            this.panelRight.TabIndex = 1;
            // 
            // lblNo
            // 
            this.lblNo.BackColor = System.Drawing.Color.FromArgb(106, 106, 106);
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
            this.lblYes.BackColor = System.Drawing.Color.FromArgb(52, 162, 32);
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
            this.topPanel.Size = new System.Drawing.Size(400, 40);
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
            this.pbClose.Location = new System.Drawing.Point(360, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(40, 40);
            this.pbClose.TabIndex = 0;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "btn_close_{0}.png";
            // 
            // radioBaidu
            // 
            this.radioBaidu.AutoSize = true;
            this.radioBaidu.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radioBaidu.Location = new System.Drawing.Point(25, 67);
            this.radioBaidu.Name = "radioBaidu";
            this.radioBaidu.Size = new System.Drawing.Size(74, 21);
            this.radioBaidu.TabIndex = 54;
            this.radioBaidu.Text = "播报金额";
            this.radioBaidu.UseVisualStyleBackColor = true;
            // 
            // SettingRing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 251);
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
