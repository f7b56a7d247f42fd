/*
 * Edits the pre-pay plugin's two global hot keys and two printing options, reading them from and
 * writing them back to the shared program config in GlobalCacheService. The constructor builds the
 * controls, loads the stored values into them, then wires the mouse and key handlers. The hot key
 * boxes are filled by capturing key presses rather than by typing: KeyDown builds a text such as
 * "Ctrl + F5" and KeyUp clears incomplete ones. Sure registers or unregisters each changed hot key
 * against the handle given to the constructor, updates the config and saves it once if anything
 * changed. Enter and Escape route to Sure and CloseForm.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Plugin.PrePay.Controls;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace MelreRo.FenneVex.Plugin.PrePay
{
    public class SettingsFrm : Form
    {
        /// <summary>
        /// Window handle that the hot keys are registered to and unregistered from; it is supplied
        /// by the caller.
        /// </summary>
        private nint _prePayHandle;
        /// <summary>
        /// Offset of the mouse inside the pressed title control, captured on mouse down so that
        /// dragging keeps the cursor at the same spot relative to the form.
        /// </summary>
        private int _formX;
        private int _formY;

        private IContainer components;
        private Panel pnlTitle;
        private PictureBox pbClose;
        private Label lblConfirmAccount;
        private Label label1;
        private Label label2;
        private TextBox txtSettlementKey;
        private TextBox txtAccountKey;
        private Label label3;
        private Label label4;
        private CheckBox ckAccountPrintOrde;
        private Label lblCancel;
        private Label lblSure;
        private CheckBox ckSummaryPrintIsOrderPrint;

        /// <summary>
        /// Controls must exist before LoadSetData fills them, so InitializeComponent runs first.
        /// </summary>
        public SettingsFrm(nint PrePayHandle)
        {
            _prePayHandle = PrePayHandle;
            InitializeComponent();
            LoadSetData();
            InitStyle();
            InitEvent();
            InitControlColor();
            // The handler is removed on FormClosed so the shared ColorService instance stops
            // calling into a closed form.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extra class style bit into the base window class styles, keeping those
                // already set.
                cp.ClassStyle |= 0x00020000;
                return cp;
            }
        }

        private void LoadSetData()
        {
            txtAccountKey.Text = GlobalCacheService.Instance.ProgramConfig.PrePayAccountKey;
            txtSettlementKey.Text = GlobalCacheService.Instance.ProgramConfig.PrePaySettlementKey;

            ckAccountPrintOrde.Checked = GlobalCacheService.Instance.ProgramConfig.PrePayAccountPrintOrde;
            ckSummaryPrintIsOrderPrint.Checked = GlobalCacheService.Instance.ProgramConfig.PrePaySummaryPrintIsOrderPrint;
        }

        private void InitStyle()
        {
            // The Tag holds a file name pattern, btn_close_{0}.png; filling {0} with normal picks
            // the idle image of the close button.
            pbClose.Image = ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));
            TopMost = GlobalCacheService.Instance.ProgramConfig.IsTop;
        }

        private void InitEvent()
        {
            //X按钮事件
            pbClose.MouseEnter += NavigateStyleTool.ImageMouseEnter;
            pbClose.MouseLeave += NavigateStyleTool.ImageMouseLeave;
            pbClose.MouseDown += NavigateStyleTool.ImageMouseDown;
            pbClose.MouseUp += NavigateStyleTool.ImageMouseUp;
            pbClose.Click += CloseForm;

            lblCancel.MouseEnter += ControlCommStyle.CancelControlMouseEnter;
            lblCancel.MouseLeave += ControlCommStyle.CancelControlMouseLeave;
            lblCancel.MouseDown += ControlCommStyle.CancelControlMouseDown;
            lblCancel.MouseUp += ControlCommStyle.CancelControlMouseUp;
            lblCancel.Click += CloseForm;

            lblSure.MouseEnter += ControlCommStyle.ControlMouseEnter;
            lblSure.MouseLeave += ControlCommStyle.ControlMouseLeave;
            lblSure.MouseDown += ControlCommStyle.ControlMouseDown;
            lblSure.MouseUp += ControlCommStyle.ControlMouseUp;
            lblSure.Click += Sure;

            // Both the title panel and its caption label start a drag, so the borderless form can
            // be moved from either of them.
            pnlTitle.MouseDown += DragFormDown;
            lblConfirmAccount.MouseDown += DragFormDown;

            pnlTitle.MouseMove += DragFormMove;
            lblConfirmAccount.MouseMove += DragFormMove;

            txtSettlementKey.KeyDown += TextBoxKeyKeyDown;
            txtSettlementKey.KeyUp += TextBoxKeyKeyUp;

            txtAccountKey.KeyDown += TextBoxKeyKeyDown;
            txtAccountKey.KeyUp += TextBoxKeyKeyUp;

            // Enter and Escape act as confirm and cancel when focus is on a check box, or when the
            // key reaches the form itself.
            ckAccountPrintOrde.KeyUp += ckAccountPrintOrde_KeyUp;
            ckSummaryPrintIsOrderPrint.KeyUp += ckAccountPrintOrde_KeyUp;
            this.KeyUp += ckAccountPrintOrde_KeyUp;
        }

        void ckAccountPrintOrde_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Sure(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                CloseForm(null, null);
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        public void Sure(object sender, EventArgs e)
        {
            string settlementKey = txtSettlementKey.Text;
            string accountKey = txtAccountKey.Text;
            bool isAccountPrintOrde = ckAccountPrintOrde.Checked;
            bool isSummaryPrintIsOrderPrint = ckSummaryPrintIsOrderPrint.Checked;
            bool isChange = false;
            // Each hot key is touched only when its text differs from the stored value, so an
            // unchanged key is not registered a second time.
            if (GlobalCacheService.Instance.ProgramConfig.PrePaySettlementKey != settlementKey)
            {
                isChange = true;
                // An emptied box unregisters the hot key; ids 7 and 8 must match between the
                // register and unregister calls for the same key.
                if (string.IsNullOrWhiteSpace(settlementKey))
                {
                    LogUtil.BehaviorLog("UnregHotKey PrePaySettlementKey");
                    HotKeysUtil.UnregHotKey(_prePayHandle, 7);
                }
                else
                {
                    //注册热键
                    uint[] keySet = HotKeysUtil.StringToHotKey(settlementKey);
                    LogUtil.BehaviorLog(string.Format("RegHotKey PrePaySettlementKey result is {0}", settlementKey));
                    // A failed registration shows a message and returns before saving or closing,
                    // so the form stays open for another choice.
                    if (!HotKeysUtil.RegHotKey(_prePayHandle, keySet[0], keySet[1], 7))
                    {
                        LFMessageBox.Show("新软件快捷键注册失败,请更换热键!");
                        return;
                    }
                }
                // The stored value changes only after the register or unregister step has run
                // without returning.
                GlobalCacheService.Instance.ProgramConfig.PrePaySettlementKey = settlementKey;
            }

            if (GlobalCacheService.Instance.ProgramConfig.PrePayAccountKey != accountKey)
            {
                isChange = true;
                if (string.IsNullOrWhiteSpace(accountKey))
                {
                    LogUtil.BehaviorLog("UnregHotKey PrePayAccountKey");
                    HotKeysUtil.UnregHotKey(_prePayHandle, 8);
                }
                else
                {
                    //注册热键
                    uint[] keySet = HotKeysUtil.StringToHotKey(accountKey);
                    LogUtil.BehaviorLog(string.Format("RegHotKey PrePayAccountKey result is {0}", accountKey));
                    if (!HotKeysUtil.RegHotKey(_prePayHandle, keySet[0], keySet[1], 8))
                    {
                        LFMessageBox.Show("新软件快捷键注册失败,请更换热键!");
                        return;
                    }
                }
                GlobalCacheService.Instance.ProgramConfig.PrePayAccountKey = accountKey;
            }

            if (isAccountPrintOrde != GlobalCacheService.Instance.ProgramConfig.PrePayAccountPrintOrde)
            {
                isChange = true;
                GlobalCacheService.Instance.ProgramConfig.PrePayAccountPrintOrde = isAccountPrintOrde;
            }

            if (isSummaryPrintIsOrderPrint != GlobalCacheService.Instance.ProgramConfig.PrePaySummaryPrintIsOrderPrint)
            {
                isChange = true;
                GlobalCacheService.Instance.ProgramConfig.PrePaySummaryPrintIsOrderPrint = isSummaryPrintIsOrderPrint;
            }

            // All changes are written in one SaveConfig call; when nothing differs nothing is
            // saved, but the form still closes.
            if (isChange)
            {
                GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.All);
            }
            Close();
        }

        /// <summary>
        /// 快捷键txt按下
        /// </summary>
        private void TextBoxKeyKeyDown(object sender, KeyEventArgs e)
        {
            var textBox = (TextBox)sender;
            string keyValue = string.Empty;
            // Modifier names are appended in the fixed order Ctrl, Alt, Shift, so Ctrl+Shift+A
            // reads "Ctrl + Shift + A" whatever order the keys were pressed in.
            if (e.Modifiers != Keys.None)
            {
                if (e.Control)
                {
                    keyValue += "Ctrl + ";
                    textBox.ReadOnly = false;
                }
                if (e.Alt)
                {
                    keyValue += "Alt + ";
                    textBox.ReadOnly = false;
                }
                if (e.Shift)
                {
                    keyValue += "Shift + ";
                    textBox.ReadOnly = true;
                }
            }

            //A-Z
            //0-9
            // KeyCode, not KeyValue: under Mono KeyValue keeps the modifier bits (Ctrl + F5 is not 116).
            if (((int)e.KeyCode >= 65 && (int)e.KeyCode <= 90) || ((int)e.KeyCode >= 48 && (int)e.KeyCode <= 57) || ((int)e.KeyCode >= 96 && (int)e.KeyCode <= 105))
            {
                // Letters (Keys 65 to 90), top-row digits (48 to 57) and keypad digits (96 to 105)
                // count only after a modifier, so a bare A yields an empty text.
                if (!string.IsNullOrEmpty(keyValue))
                {
                    keyValue += e.KeyCode;
                }
            }
            //F1-F12
            if ((int)e.KeyCode >= 112 && (int)e.KeyCode <= 123)
            {
                // Function keys F1 to F12 (Keys 112 to 123) are accepted alone as well, giving
                // texts such as F5 or Alt + F5.
                keyValue += e.KeyCode;
            }

            // Enter leaves the text untouched so that KeyUp can confirm with the captured
            // combination. Escape also returns early. Any other key replaces the text, even with
            // an empty string.
            if (e.KeyCode != Keys.Enter)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    return;
                }
                textBox.Text = keyValue;
            }
        }

        /// <summary>
        /// 快捷键txt抬起
        /// </summary>
        private void TextBoxKeyKeyUp(object sender, KeyEventArgs e)
        {
            var textBox = (TextBox)sender;
            string keyValue = textBox.Text;
            // A text of at most one character cannot be a finished combination, so it is cleared.
            if (string.IsNullOrEmpty(keyValue) || keyValue.Length <= 1)
            {
                keyValue = string.Empty;
            }
            else if (keyValue.Substring(keyValue.Length - 2, 1) == "+")
            {
                keyValue = string.Empty;
            }

            // Enter and Escape return before the cleaned text is written back, so confirming uses
            // what KeyDown left in the box.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Sure(null, null);
                }
                else
                {
                    CloseForm(null, null);
                }
                return;
            }
            textBox.Text = keyValue;
            // The box is set read-only again after each capture.
            textBox.ReadOnly = true;
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void CloseForm(object sender, EventArgs e)
        {
            // Closes like Sure: a modal dialog disposed in place leaves its owner disabled under Mono.
            Close();
        }

        /// <summary>
        /// 拖动窗体
        /// </summary>
        private void DragFormDown(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are relative to the pressed control, and subtracting 1 shifts the stored
            // offset by one pixel in each direction.
            _formX = e.X - 1;
            _formY = e.Y - 1;
        }

        private void DragFormMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The form moves only while the left button is held, and it is placed so the
                // screen cursor keeps the captured offset.
                Left = Cursor.Position.X - _formX;
                Top = Cursor.Position.Y - _formY;
            }
        }

        private void InitControlColor()
        {
            // Only the title bar and the confirm button follow the app color; this runs at start
            // and again on every color change.
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
            lblSure.BackColor = ColorService.Instance.NormalColor;
        }

        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from the
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both key boxes start read-only with shortcuts disabled, so their text comes from the key
        /// handlers; the pbClose Tag set here is the image pattern read by InitStyle.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new Panel();
            this.pbClose = new PictureBox();
            this.lblConfirmAccount = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtSettlementKey = new TextBox();
            this.txtAccountKey = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.ckAccountPrintOrde = new CheckBox();
            this.lblCancel = new Label();
            this.lblSure = new Label();
            this.ckSummaryPrintIsOrderPrint = new CheckBox();
            this.pnlTitle.SuspendLayout();
            ((ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pbClose);
            this.pnlTitle.Controls.Add(this.lblConfirmAccount);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Location = new Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(450, 40);
            this.pnlTitle.TabIndex = 11;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = Color.Transparent;
            this.pbClose.Cursor = Cursors.Hand;
            this.pbClose.Dock = DockStyle.Right;
            this.pbClose.Location = new Point(410, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new Size(40, 40);
            this.pbClose.TabIndex = 2;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "btn_close_{0}.png";
            // 
            // lblConfirmAccount
            // 
            this.lblConfirmAccount.AutoSize = true;
            this.lblConfirmAccount.BackColor = Color.Transparent;
            this.lblConfirmAccount.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblConfirmAccount.ForeColor = Color.White;
            this.lblConfirmAccount.Location = new Point(8, 8);
            this.lblConfirmAccount.Name = "lblConfirmAccount";
            this.lblConfirmAccount.Size = new Size(90, 22);
            this.lblConfirmAccount.TabIndex = 1;
            this.lblConfirmAccount.Text = "预授权设置";
            // 
            // label1
            // 
            this.label1.Location = new Point(45, 71);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "快速查询快捷键:";
            // 
            // label2
            // 
            this.label2.Location = new Point(45, 106);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 20);
            this.label2.TabIndex = 13;
            this.label2.Text = "结算快捷键:";
            // 
            // txtSettlementKey
            // 
            this.txtSettlementKey.Location = new Point(151, 68);
            this.txtSettlementKey.Name = "txtSettlementKey";
            this.txtSettlementKey.ReadOnly = true;
            this.txtSettlementKey.ShortcutsEnabled = false;
            this.txtSettlementKey.Size = new Size(111, 23);
            this.txtSettlementKey.TabIndex = 14;
            // 
            // txtAccountKey
            // 
            this.txtAccountKey.Location = new Point(151, 103);
            this.txtAccountKey.Name = "txtAccountKey";
            this.txtAccountKey.ReadOnly = true;
            this.txtAccountKey.ShortcutsEnabled = false;
            this.txtAccountKey.Size = new Size(111, 23);
            this.txtAccountKey.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(268, 71);
            this.label3.Name = "label3";
            this.label3.Size = new Size(116, 17);
            this.label3.TabIndex = 16;
            this.label3.Text = "预授权快速查询订单";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(268, 106);
            this.label4.Name = "label4";
            this.label4.Size = new Size(104, 17);
            this.label4.TabIndex = 17;
            this.label4.Text = "预授权结算快捷键";
            // 
            // ckAccountPrintOrde
            // 
            this.ckAccountPrintOrde.AutoSize = true;
            this.ckAccountPrintOrde.Location = new Point(151, 137);
            this.ckAccountPrintOrde.Name = "ckAccountPrintOrde";
            this.ckAccountPrintOrde.Size = new Size(203, 21);
            this.ckAccountPrintOrde.TabIndex = 18;
            this.ckAccountPrintOrde.Text = "结算时打印订单明细(不支持重打)";
            this.ckAccountPrintOrde.UseVisualStyleBackColor = true;
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = Color.FromArgb(106, 106, 106);
            this.lblCancel.Cursor = Cursors.Hand;
            this.lblCancel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblCancel.ForeColor = Color.White;
            this.lblCancel.Location = new Point(240, 212);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new Size(100, 40);
            this.lblCancel.TabIndex = 20;
            this.lblCancel.Tag = "cancel";
            this.lblCancel.Text = "取消(Esc)";
            this.lblCancel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSure
            // 
            this.lblSure.BackColor = Color.FromArgb(52, 162, 32);
            this.lblSure.Cursor = Cursors.Hand;
            this.lblSure.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblSure.ForeColor = Color.White;
            this.lblSure.Location = new Point(104, 212);
            this.lblSure.Name = "lblSure";
            this.lblSure.Size = new Size(100, 40);
            this.lblSure.TabIndex = 19;
            this.lblSure.Tag = "sure";
            this.lblSure.Text = "确定(Enter)";
            this.lblSure.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ckSummaryPrintIsOrderPrint
            // 
            this.ckSummaryPrintIsOrderPrint.AutoSize = true;
            this.ckSummaryPrintIsOrderPrint.Location = new Point(151, 164);
            this.ckSummaryPrintIsOrderPrint.Name = "ckSummaryPrintIsOrderPrint";
            this.ckSummaryPrintIsOrderPrint.Size = new Size(183, 21);
            this.ckSummaryPrintIsOrderPrint.TabIndex = 21;
            this.ckSummaryPrintIsOrderPrint.Text = "汇总打印时直接打印订单明细";
            this.ckSummaryPrintIsOrderPrint.UseVisualStyleBackColor = true;
            // 
            // SettingsFrm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(450, 274);
            this.Controls.Add(this.ckSummaryPrintIsOrderPrint);
            this.Controls.Add(this.lblCancel);
            this.Controls.Add(this.lblSure);
            this.Controls.Add(this.ckAccountPrintOrde);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAccountKey);
            this.Controls.Add(this.txtSettlementKey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlTitle);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "SettingsFrm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "预授权设置";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
