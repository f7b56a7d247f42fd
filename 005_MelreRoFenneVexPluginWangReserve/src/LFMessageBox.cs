/*
 * A borderless, always-on-top modal message box with either a single confirm label (OK) or a
 * Yes/No label pair (YesNo and OKCancel). The static Show overloads build an instance, show it
 * modally and return its DialogResult. The constructor fills in the title and content, picks the
 * buttons, wires mouse styling and dragging, paints theme colours, and starts a one-second
 * countdown that runs the accept action when it reaches zero. OkClick and NoClick map m_buttons to
 * a DialogResult and then close the box. The theme-change subscription is managed across the
 * constructor, OnVisibleChanged and Dispose.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.WangReserve
{
    public class LFMessageBox : Form
    {
        /// <summary>
        /// Every overload follows the same steps: construct, call ShowDialog with or without an
        /// owner, then read DialogResult once the modal loop returns. Overloads without a buttons
        /// argument use OK.
        /// </summary>
        public static DialogResult Show(string text)
        {
            LFMessageBox messagebox = new LFMessageBox(text, "提示", MessageBoxButtons.OK);
            messagebox.ShowDialog();
            return messagebox.DialogResult;
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            LFMessageBox messagebox = new LFMessageBox(text, "提示", MessageBoxButtons.OK);
            messagebox.ShowDialog(owner);
            return messagebox.DialogResult;
        }

        public static DialogResult Show(string text, string caption)
        {
            LFMessageBox messagebox = new LFMessageBox(text, caption, MessageBoxButtons.OK);
            messagebox.ShowDialog();
            return messagebox.DialogResult;
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            LFMessageBox messagebox = new LFMessageBox(text, caption, MessageBoxButtons.OK);
            messagebox.ShowDialog(owner);
            return messagebox.DialogResult;
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            LFMessageBox messagebox = new LFMessageBox(text, caption, buttons);
            messagebox.ShowDialog();
            return messagebox.DialogResult;
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            LFMessageBox messagebox = new LFMessageBox(text, caption, buttons);
            messagebox.ShowDialog(owner);
            return messagebox.DialogResult;
        }

        /// <summary>
        /// InitializeComponent must run first because the later steps read the designer's controls
        /// and pbClose.Tag. InitTimne replaces the designer text of lblYes and lblSure with the
        /// countdown text.
        /// </summary>
        public LFMessageBox(string strContent, string strTitle, MessageBoxButtons buttons)
        {
            InitializeComponent();
            InitTitle(strTitle);
            InitContent(strContent);
            InitButtons(buttons);
            InitStyle();
            InitEvent();
            InitControlColor();
            InitTimne();
            // This first subscription is swapped for a new one when the form becomes visible, and
            // removed when it is hidden or disposed.
            ColorService.Instance.OnAppColorChanged += new EventHandler(Instance_OnAppColorChanged);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | 0x20000; //该行用来开启阴影
                return cp;
            }
        }

        /// <summary>
        /// 按钮类型
        /// </summary>
        /// <param name="buttons"></param>
        private void InitButtons(MessageBoxButtons buttons)
        {
            // Stored for OkClick and NoClick, which turn label clicks into DialogResult values
            // based on it.
            m_buttons = buttons;
            if (buttons == MessageBoxButtons.OK)
            {
                lblSure.Visible = true;
                panelRight.Visible = false;
                lblSure.Focus();
            }
            else if ((buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.OKCancel))
            {
                panelRight.Visible = true;
                lblSure.Visible = false;
                lblYes.Focus();
            }
        }

        /// <summary>
        /// 初始化消息内容
        /// </summary>
        /// <param name="strContent"></param>
        private void InitContent(string strContent)
        {
            this.lblContent.Text = strContent;
            Size size = this.midPanel.Size;
            Size sizelbl = this.lblContent.Size;
            // This centres the label in the designer size of midPanel, 340x90, not the docked
            // size. For example, a 200x19 label goes to (70,35). MaximumSize wraps text at 300
            // wide. Text taller than 90 is placed at the top.
            Size result = size - sizelbl;
            this.lblContent.Location = new Point(result.Width / 2, Math.Max(0, result.Height / 2));
        }

        /// <summary>
        /// 初始化标题
        /// </summary>
        /// <param name="strTitle"></param>
        private void InitTitle(string strTitle)
        {
            this.lblTitle.Text = strTitle;
        }

        /// <summary>
        /// 初始化控件样式
        /// </summary>
        private void InitStyle()
        {
            // Shows the normal close image before any mouse event. Later image states come from
            // the NavigateStyleTool handlers wired in InitEvent.
            this.pbClose.Image = ImagesContainer.GetImage(string.Format(this.pbClose.Tag.ToString(), "normal"));
        }

        #region 事件样式
        /// <summary>
        /// 初始化控件事件
        /// </summary>
        private void InitEvent()
        {            
            // Only the title bar drags the window; see FormMouseDown and FormMouseMove.
            this.topPanel.MouseDown += FormMouseDown;
            this.topPanel.MouseMove += FormMouseMove;
            this.pbClose.MouseEnter += NavigateStyleTool.ImageMouseEnter;
            this.pbClose.MouseLeave += NavigateStyleTool.ImageMouseLeave;
            this.pbClose.MouseDown += NavigateStyleTool.ImageMouseDown;
            this.pbClose.MouseUp += NavigateStyleTool.ImageMouseUp;
            this.pbClose.Click += CloseForm;

            this.lblSure.MouseEnter += ControlCommStyle.ControlMouseEnter;
            this.lblSure.MouseLeave += ControlCommStyle.ControlMouseLeave;
            this.lblSure.MouseDown += ControlCommStyle.ControlMouseDown;
            this.lblSure.MouseUp += ControlCommStyle.ControlMouseUp;
            this.lblSure.Click += OkClick;

            this.lblYes.MouseEnter += ControlCommStyle.ControlMouseEnter;
            this.lblYes.MouseLeave += ControlCommStyle.ControlMouseLeave;
            this.lblYes.MouseDown += ControlCommStyle.ControlMouseDown;
            this.lblYes.MouseUp += ControlCommStyle.ControlMouseUp;
            this.lblYes.Click += OkClick;

            // The No label uses the fixed-grey Cancel handlers, while Sure and Yes use theme
            // colours. Both sets run alongside the cursor handlers added below, in the order they
            // were attached.
            this.lblNo.MouseEnter += ControlCommStyle.CancelControlMouseEnter;
            this.lblNo.MouseLeave += ControlCommStyle.CancelControlMouseLeave;
            this.lblNo.MouseDown += ControlCommStyle.CancelControlMouseDown;
            this.lblNo.MouseUp += ControlCommStyle.CancelControlMouseUp;
            this.lblNo.Click += NoClick;

            this.lblNo.MouseEnter += lbl_MouseEnter;
            this.lblNo.MouseLeave += lbl_MouseLeave;
            this.lblYes.MouseEnter += lbl_MouseEnter;
            this.lblYes.MouseLeave += lbl_MouseLeave;
            this.lblSure.MouseEnter += lbl_MouseEnter;
            this.lblSure.MouseLeave += lbl_MouseLeave;

            this.pbClose.MouseLeave += lbl_MouseLeave;
            this.pbClose.MouseEnter += lbl_MouseEnter;
        }

        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            var lbl = sender as Control;
            if (lbl != null)
                lbl.Cursor = Cursors.Default;
        }

        private void lbl_MouseEnter(object sender, EventArgs e)
        {
            var lbl = sender as Control;
            if (lbl != null)
                lbl.Cursor = Cursors.Hand;
        }

        private void FormMouseDown(object sender, MouseEventArgs e)
        {
            // Records where inside topPanel the button went down. topPanel is docked at the
            // top-left of a borderless form, so this offset is also the offset from the form's
            // top-left corner.
            _mPoint.X = e.X;
            _mPoint.Y = e.Y;
        }

        private void FormMouseMove(object sender, MouseEventArgs e)
        {
            // While the left button is held, the form is placed at the screen cursor position
            // minus the stored offset, which keeps the grabbed point under the cursor. For
            // example, grabbing at (50,10) with the cursor at screen (400,300) moves the form to
            // (350,290).
            if (e.Button == MouseButtons.Left)
            {
                Point mousePosition = MousePosition;
                mousePosition.Offset(-_mPoint.X, -_mPoint.Y);
                this.Location = mousePosition;
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// 初始化定时器
        /// </summary>
        private void InitTimne()
        {
            // The seconds left are kept in the timer's Tag. Starting from 5, the labels show 5,
            // then 4 down to 0 over five ticks, about five seconds.
            _closeFormTim = new Timer();
            _closeFormTim.Interval = 1000;
            _closeFormTim.Tag = _closeFormTim_TimeLenth;
            _closeFormTim.Tick += _closeFormTim_Tick;
            _closeFormTim.Start();
            SetLabeSureOrOkTimeText(_closeFormTim_TimeLenth.ToString());
        }

        void _closeFormTim_Tick(object sender, EventArgs e)
        {
            // Tag holds a boxed int, which Convert.ToInt32 turns back into a number. At zero the
            // timer is stopped before OkClick runs, so no further tick follows.
            int tickCount = Convert.ToInt32(_closeFormTim.Tag);
            --tickCount;
            _closeFormTim.Tag = tickCount;
            SetLabeSureOrOkTimeText(tickCount.ToString());
            if (tickCount == 0)
            {
                _closeFormTim.Stop();
                // With null arguments OkClick still sets Yes for YesNo and OK for OKCancel, so a
                // box left unanswered resolves as accepted.
                OkClick(null, null);
            }
        }

        private void SetLabeSureOrOkTimeText(string TimeLenth)
        {
            lblYes.Text = string.Format("是 ({0})", TimeLenth);
            lblSure.Text = string.Format("确定 ({0})", TimeLenth);
            // DoEvents processes pending window messages so the new text can paint at once. It can
            // also dispatch other queued events, including clicks, before this method returns.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseForm(object sender, EventArgs e)
        {
            // The timer is stopped before closing so that it does not tick during the close. The
            // null and Enabled checks let this method run more than once.
            if (_closeFormTim != null && _closeFormTim.Enabled)
            {
                _closeFormTim.Stop();
            }
            this.Close();
        }

        /// <summary>
        /// OK确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkClick(object sender, EventArgs e)
        {
            // For plain OK no DialogResult is assigned here, so the value Show returns depends on
            // how the modal form ends.
            if (m_buttons == MessageBoxButtons.OKCancel)
            {
                this.DialogResult = DialogResult.OK;
            }
            else if (m_buttons == MessageBoxButtons.YesNo)
            {
                this.DialogResult = DialogResult.Yes;
            }
            CloseForm(sender, e);
        }

        /// <summary>
        /// Cancel取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NoClick(object sender, EventArgs e)
        {
            // Mirrors OkClick: Cancel for OKCancel, No for YesNo. lblNo is only made visible in
            // those two modes.
            if (m_buttons == MessageBoxButtons.OKCancel)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else if (m_buttons == MessageBoxButtons.YesNo)
            {
                this.DialogResult = DialogResult.No;
            }
            CloseForm(sender, e);
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Enter always takes the accept path, whichever buttons are shown, and returning true
            // consumes the key. Escape closes without setting a result and returns false, so the
            // key continues through normal processing.
            if (keyData == Keys.Enter)
            {
                OkClick(this.lblSure, EventArgs.Empty);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return false;
        }

        #endregion

        /// <summary>
        /// 初始化控件颜色
        /// </summary>
        private void InitControlColor()
        {
            // Only these three controls follow the theme; lblNo keeps its designer grey.
            // NormalColor matches what ControlMouseLeave and ControlMouseUp restore, so the idle
            // look stays consistent.
            this.topPanel.BackColor = ColorService.Instance.NormalColor;
            this.lblSure.BackColor = ColorService.Instance.NormalColor;
            this.lblYes.BackColor = ColorService.Instance.NormalColor;
        }

        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Removing before re-adding keeps at most one subscription however often visibility
            // changes. Removal with a fresh delegate works because delegates compare by target and
            // method. A hidden form keeps no subscription, so colours are applied again on show in
            // case the theme changed meanwhile.
            ColorService.Instance.OnAppColorChanged -= new EventHandler(Instance_OnAppColorChanged);
            if (this.Visible)
            {
                ColorService.Instance.OnAppColorChanged += new EventHandler(Instance_OnAppColorChanged);
                InitControlColor();
            }
        }
        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches from the ColorService singleton, whose event would otherwise keep
                // holding a reference to this form.
                ColorService.Instance.OnAppColorChanged -= new EventHandler(Instance_OnAppColorChanged);
            }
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
            this.topPanel = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.lblNo = new System.Windows.Forms.Label();
            this.lblYes = new System.Windows.Forms.Label();
            this.lblSure = new System.Windows.Forms.Label();
            this.midPanel = new System.Windows.Forms.Panel();
            this.lblContent = new System.Windows.Forms.Label();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.midPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.lblTitle);
            this.topPanel.Controls.Add(this.pbClose);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(340, 40);
            this.topPanel.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(3, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(35, 19);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "提示";
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Location = new System.Drawing.Point(300, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(40, 40);
            this.pbClose.TabIndex = 0;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "btn_close_{0}.png";
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.panelRight);
            this.bottomPanel.Controls.Add(this.lblSure);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 130);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(340, 50);
            this.bottomPanel.TabIndex = 1;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.lblNo);
            this.panelRight.Controls.Add(this.lblYes);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(148, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(192, 50);
            this.panelRight.TabIndex = 1;
            // 
            // lblNo
            // 
            this.lblNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lblNo.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblNo.ForeColor = System.Drawing.Color.White;
            this.lblNo.Location = new System.Drawing.Point(95, 9);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(85, 32);
            this.lblNo.TabIndex = 1;
            this.lblNo.Tag = "no";
            this.lblNo.Text = "否";
            this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblYes
            // 
            this.lblYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblYes.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblYes.ForeColor = System.Drawing.Color.White;
            this.lblYes.Location = new System.Drawing.Point(4, 9);
            this.lblYes.Name = "lblYes";
            this.lblYes.Size = new System.Drawing.Size(85, 32);
            this.lblYes.TabIndex = 0;
            this.lblYes.Tag = "ok";
            this.lblYes.Text = "是";
            this.lblYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSure
            // 
            this.lblSure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblSure.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblSure.ForeColor = System.Drawing.Color.White;
            this.lblSure.Location = new System.Drawing.Point(134, 9);
            this.lblSure.Name = "lblSure";
            this.lblSure.Size = new System.Drawing.Size(85, 32);
            this.lblSure.TabIndex = 0;
            this.lblSure.Tag = "ok";
            this.lblSure.Text = "确 定";
            this.lblSure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // midPanel
            // 
            this.midPanel.BackColor = System.Drawing.Color.Transparent;
            this.midPanel.Controls.Add(this.lblContent);
            this.midPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midPanel.Location = new System.Drawing.Point(0, 40);
            this.midPanel.Name = "midPanel";
            this.midPanel.Size = new System.Drawing.Size(340, 90);
            this.midPanel.TabIndex = 2;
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
            // LFMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(340, 180);
            this.Controls.Add(this.midPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LFMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            this.TopMost = true;
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.midPanel.ResumeLayout(false);
            this.midPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Fields
        /// <summary>
        /// Countdown timer created in InitTimne; its Tag holds the seconds left.
        /// </summary>
        private Timer _closeFormTim;
        private MessageBoxButtons m_buttons;
        /// <summary>
        /// The mouse-down offset inside topPanel, read while dragging.
        /// </summary>
        private Point _mPoint;
        private Panel topPanel;
        private Panel bottomPanel;
        private Panel midPanel;
        private PictureBox pbClose;
        private Label lblSure;
        private Panel panelRight;
        private Label lblNo;
        private Label lblYes;
        private Label lblTitle;
        private Label lblContent;
        /// <summary>
        /// Countdown length in seconds; each tick is 1000 ms.
        /// </summary>
        private int _closeFormTim_TimeLenth = 5;
        #endregion
    }
}
