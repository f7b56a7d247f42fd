/*
 * Shows a form that displays the last settlement time and lets the user confirm or cancel. The
 * constructor stores the time string and the cash services, wires control events, applies styles
 * and colours, and subscribes to the shared colour-change event, which is removed again when the
 * form closes. The time is copied into its label on Load. Dragging the title panel or its caption
 * moves the borderless window, using a cursor offset recorded on mouse-down.
 */
using MelreRo.FenneVex.Application;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Cash
{
    public partial class AccountFrm : Form
    {
        #region 变量
        private string lastSettlementTime;
        /// <summary>
        /// Supplied by the constructor, unlike the two services below that the form builds itself
        /// from new repository instances.
        /// </summary>
        ICashWaterService _cashWaterService;
        ICashService _cashService;
        private IOtherService _otherService = new OtherService(new OtherRespository(new CommonResultRepository()));
        private ICardCouponsClientService _couponsService = new CardCouponsService(new CardCouponsRepository(new CommonResultRepository()), new CardCouponsRepository(new CommonResultRepository()));
        public bool isLogOutChangeOnline = false;//退班之后是否调转到登录账号界面
        public int logOutPrewUserId = 0;//退班之后调转到登录的用户。
        public string logOutPrewUserName = "";
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lblConfirmAccount;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Panel pnlSure;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblLastSignoutTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCancel;
        private System.Windows.Forms.Label lblSure;
        private System.Windows.Forms.Panel pnlSynAccPrint;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Label lblShowMessage;
        #endregion

        #region 初始化
        public AccountFrm(string lastSettlementTime, ICashWaterService cashWaterService, ICashService cashService)
        {
            // Must run first, since InitEvent, InitStyle and InitControlColor all touch
            // designer-created controls.
            InitializeComponent();
            this.lastSettlementTime = lastSettlementTime;
            this._cashWaterService = cashWaterService;
            this._cashService = cashService;
            this.ShowInTaskbar = false;
            this.InitEvent();
            this.InitStyle();
            this.InitControlColor();
            ColorService.Instance.OnAppColorChanged += new EventHandler(Instance_OnAppColorChanged);
            // Unsubscribing on close keeps the shared ColorService instance's event from holding a
            // reference to this closed form and calling back into it.
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }
        
        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitStyle()
        {
            // Tag must be non-null and hold a format string whose {0} placeholder is filled with
            // "normal" to pick the close button's resting image; a null Tag throws here.
            this.pbClose.Image = MelreRo.FenneVex.Resources.ImagesContainer.GetImage(string.Format(this.pbClose.Tag.ToString(), "normal"));
        }
        /// <summary>
        /// 设置绑定事件
        /// </summary>
        private void InitEvent()
        { 
            // Shared helper handlers give the close image its hover and press states; Click then
            // closes the form.
            this.pbClose.MouseEnter += new EventHandler(NavigateStyleTool.ImageMouseEnter);
            this.pbClose.MouseLeave += new EventHandler(NavigateStyleTool.ImageMouseLeave);
            this.pbClose.MouseDown += new MouseEventHandler(NavigateStyleTool.ImageMouseDown);
            this.pbClose.MouseUp += new MouseEventHandler(NavigateStyleTool.ImageMouseUp);
            this.pbClose.Click += new EventHandler(CloseForm);
            
            this.lblCancel.MouseEnter += new EventHandler(ControlCommStyle.CancelControlMouseEnter);
            this.lblCancel.MouseLeave += new EventHandler(ControlCommStyle.CancelControlMouseLeave);
            this.lblCancel.MouseDown += new MouseEventHandler(ControlCommStyle.CancelControlMouseDown);
            this.lblCancel.MouseUp += new MouseEventHandler(ControlCommStyle.CancelControlMouseUp);
            // Cancel closes the form through the same handler as the close image.
            this.lblCancel.Click += CloseForm;

            lblSure.MouseEnter += new EventHandler(ControlCommStyle.ControlMouseEnter);
            lblSure.MouseLeave += new EventHandler(ControlCommStyle.ControlMouseLeave);
            lblSure.MouseDown += new MouseEventHandler(ControlCommStyle.ControlMouseDown);
            lblSure.MouseUp += new MouseEventHandler(ControlCommStyle.ControlMouseUp);
            lblSure.Click += Sure;

            this.Load += new EventHandler(AccountFrm_Load);
            // Both the title panel and its caption label start and follow drags, so the window
            // still moves when the press lands on the label.
            this.pnlTitle.MouseDown += new MouseEventHandler(DragFormDown);
            this.lblConfirmAccount.MouseDown += new MouseEventHandler(DragFormDown);
            this.pnlTitle.MouseMove += new MouseEventHandler(DragFormMove);
            this.lblConfirmAccount.MouseMove += new MouseEventHandler(DragFormMove);
        }
        /// <summary>
        /// 加载处理
        /// </summary>
        private void AccountFrm_Load(object sender, EventArgs e)
        {
            this.lblLastSignoutTime.Text = lastSettlementTime;
           
        }
        #endregion


        #region 拖动窗体

        private int _formX;
        private int _formY;

        private void DragFormMove(object sender, MouseEventArgs e)
        {
            // Only a held left button moves the form, using the offset captured in DragFormDown.
            if (e.Button == MouseButtons.Left)
            {
                int _x = MousePosition.X - _formX;
                // The extra 10 pixels lift the form above the cursor offset. Example: cursor Y 50
                // with _formY 30 gives 10; cursor Y 35 gives -5, which is clamped to 0 so the top
                // edge cannot leave the screen.
                int _y = MousePosition.Y - _formY - 10;
                this.Left = _x;
                if (_y <= 0)
                {
                    this.Top = 0;
                }
                else
                {
                    this.Top = _y;
                }
            }
        }

        private void DragFormDown(Object sender, MouseEventArgs e)
        {
            // A double-click is ignored, so the offset from the first press stays in use.
            if (e.Clicks > 1)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // Offset of the cursor inside the form, e.g. cursor X 500 with form left 300 gives
                // 200, so moving the cursor to 520 later sets Left to 320.
                _formX = MousePosition.X - this.Location.X;
                _formY = MousePosition.Y - this.Location.Y;
            }
        }
        #endregion
    }
}
