/*
 * Sets up the settlement confirmation dialog. The constructor stores the last settlement time text
 * and the cash and cash-water services, then wires events, loads the close image and applies the
 * app colour. InitEvent gives the close, cancel and confirm labels their hover and press styling,
 * sends close and cancel to CloseForm and confirm to Sure, and lets the title bar and its caption
 * drag the window. The colour subscription is held by the ColorService singleton, so it is removed
 * when the form closes.
 */
using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.PrePay
{
    /// <summary>
    /// The pre-authorisation settlement dialog: its services, controls and constructor (the
    /// layout is in AccountFrm.Window.cs; 009's AccountFrm is the same dialog for cash).
    /// </summary>
    public partial class AccountFrm : Form
    {
        #region 变量
        private string lastSettlementTime;
        private ICashWaterService _cashWaterService;
        private ICashService _cashService;
        public bool isLogOutChangeOnline = false;//退班之后是否调转到登录账号界面
        public string logOutPrewUserName = "";
        private int _formX;
        private int _formY;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private Panel pnlTitle;
        private PictureBox pbClose;
        private Label lblConfirmAccount;
        private Panel pnlContainer;
        private Panel pnlSure;
        private Label label1;
        private Label lblLastSignoutTime;
        private Label label2;
        private Label lblCancel;
        private Label lblSure;
        private Panel pnlSynAccPrint;
        private Label lblLoading;
        private Label lblShowMessage;
        #endregion

        public AccountFrm(string lastSettlementTime, ICashWaterService cashWaterService, ICashService cashService)
        {
            // Must run first: every control touched below is created here, so moving a later line
            // above it would reach a null field.
            InitializeComponent();
            this.lastSettlementTime = lastSettlementTime;
            this._cashWaterService = cashWaterService;
            this._cashService = cashService;
            this.ShowInTaskbar = false;
            this.InitEvent();
            // Tag holds a file-name pattern with a {0} slot for the state; a Tag of
            // "btn_close_{0}.png" would load "btn_close_normal.png". Tag must be set in the layout
            // before this line, or ToString has nothing to call on.
            this.pbClose.Image = MelreRo.FenneVex.Resources.ImagesContainer.GetImage(string.Format(this.pbClose.Tag.ToString(), "normal"));
            this.InitControlColor();
            ColorService.Instance.OnAppColorChanged += new EventHandler(Instance_OnAppColorChanged);
            // Unsubscribing on close stops the singleton from holding a closed dialog and
            // recolouring it on each later colour change.
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        private void InitEvent()
        {
            this.pbClose.MouseEnter += new EventHandler(NavigateStyleTool.ImageMouseEnter);
            this.pbClose.MouseLeave += new EventHandler(NavigateStyleTool.ImageMouseLeave);
            this.pbClose.MouseDown += new MouseEventHandler(NavigateStyleTool.ImageMouseDown);
            this.pbClose.MouseUp += new MouseEventHandler(NavigateStyleTool.ImageMouseUp);
            this.pbClose.Click += new EventHandler(CloseForm);

            this.lblCancel.MouseEnter += new EventHandler(ControlCommStyle.CancelControlMouseEnter);
            this.lblCancel.MouseLeave += new EventHandler(ControlCommStyle.CancelControlMouseLeave);
            this.lblCancel.MouseDown += new MouseEventHandler(ControlCommStyle.CancelControlMouseDown);
            this.lblCancel.MouseUp += new MouseEventHandler(ControlCommStyle.CancelControlMouseUp);
            this.lblCancel.Click += CloseForm;

            lblSure.MouseEnter += new EventHandler(ControlCommStyle.ControlMouseEnter);
            lblSure.MouseLeave += new EventHandler(ControlCommStyle.ControlMouseLeave);
            lblSure.MouseDown += new MouseEventHandler(ControlCommStyle.ControlMouseDown);
            lblSure.MouseUp += new MouseEventHandler(ControlCommStyle.ControlMouseUp);
            lblSure.Click += Sure;

            // Reads the field when Load fires, so the label shows whatever time the constructor
            // stored.
            this.Load += (s, e) => this.lblLastSignoutTime.Text = lastSettlementTime;
            // Both the panel and its caption take the drag handlers, because mouse events over the
            // label go to the label and not to the panel beneath it.
            this.pnlTitle.MouseDown += new MouseEventHandler(DragFormDown);
            this.lblConfirmAccount.MouseDown += new MouseEventHandler(DragFormDown);
            this.pnlTitle.MouseMove += new MouseEventHandler(DragFormMove);
            this.lblConfirmAccount.MouseMove += new MouseEventHandler(DragFormMove);
        }
    }
}
