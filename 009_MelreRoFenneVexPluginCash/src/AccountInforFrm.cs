/*
 * Shows an always-on-top dialog with one settlement's details: start and end times, amount and
 * count per payment channel, and print state. The data from the constructor is read only at Load,
 * where setup runs in a fixed order. Dragging the title bar moves the window, and both the close
 * image and the OK button close it.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Resources;
using System;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Cash
{
    public partial class AccountInforFrm : Form
    {
        /// <summary>
        /// Kept from construction until Load; a null value fails in InitShowData, not in the
        /// constructor.
        /// </summary>
        SettlementItem _displayData;
        public AccountInforFrm(SettlementItem displayData)
        {
            _displayData = displayData;
            InitializeComponent();
            this.TopMost = true;
        }

        /// <summary>
        /// Labels are filled only here, replacing the designer's bare captions; colors come last so
        /// they override the designer's fixed green on the OK button.
        /// </summary>
        private void AccountInforFrm_Load(object sender, EventArgs e)
        {
            InitStyle();
            InitEvent();
            InitShowData();
            InitControlColor();
        }
        /// <summary>
        /// 初始化显示数据
        /// </summary>
        private void InitShowData()
        {
            lblStartTime.Text = string.Format("结算开始时间：{0}", UnixTimeUtil.UnixTimeToDateTime(_displayData.StartTime));
            lblEndTime.Text = string.Format("结算结束时间：{0}", UnixTimeUtil.UnixTimeToDateTime(_displayData.EndTime));
            // Each channel line reads amount then count, e.g. 128.5 over 3 payments gives
            // 支付宝：128.5元/3笔; counts are printed as stored.
            lblAliPay.Text = string.Format("支付宝：{0}元/{1}笔", GetEffectiveMoney(_displayData.Alipay_total_pri_paymoney), _displayData.Alipay_paid_num);
            lblWXPay.Text = string.Format("微信：{0}元/{1}笔", GetEffectiveMoney(_displayData.Wxpay_total_pri_paymoney), _displayData.Wxpay_paid_num);
            lblUnPay.Text = string.Format("云闪付：{0}元/{1}笔", GetEffectiveMoney(_displayData.Unpay_total_pri_paymoney), _displayData.Unpay_paid_num);
            lblDgPay.Text = string.Format("龙支付：{0}元/{1}笔", GetEffectiveMoney(_displayData.Dgpay_total_pri_paymoney), _displayData.Dgpay_paid_num);
            lblBestPay.Text = string.Format("翼支付：{0}元/{1}笔", GetEffectiveMoney(_displayData.Bestpay_total_pri_paymoney), _displayData.Bestpay_paid_num);
            lblCashPay.Text = string.Format("现金：{0}元/{1}笔", GetEffectiveMoney(_displayData.Cashpay_total_pri_paymoney), _displayData.Cashpay_paid_num);
            // Only the value 1 counts as printed; 0 and any other code show as not printed.
            lblPrintStatus.Text = string.Format("状态：{0}", _displayData.PrintStatus == 1 ? "已打印" : "未打印");
        }
        /// <summary>
        /// Zero gives 0; otherwise the value is rounded to two decimals via its string form, which
        /// avoids widening noise (0.1f cast to double is 0.100000001490116, parsing "0.1" gives
        /// 0.1). Halves round to even.
        /// </summary>
        private float GetEffectiveMoney(float money)
        {
            return Convert.ToSingle(money == 0 ? 0.00 : Math.Round(double.Parse(money.ToString()), 2));
        }
        /// <summary>
        /// 事件初始化
        /// </summary>
        private void InitEvent()
        {
            //拖拽事件
            pnlTitle.MouseDown += new MouseEventHandler(DragFormDown);
            pnlTitle.MouseMove += new MouseEventHandler(DragFormMove);
            lblName.MouseDown += new MouseEventHandler(DragFormDown);
            lblName.MouseMove += new MouseEventHandler(DragFormMove);

            //关闭按钮事件
            pbClose.Click += new EventHandler(pbClose_Click);
            // The OK button shares the close handler; as AcceptButton and CancelButton it is also
            // reached by Enter and Esc.
            btnOK.Click += new EventHandler(pbClose_Click);
        }
        private void InitStyle()
        {
            // The Tag is a file-name pattern whose {0} takes a state name.
            pbClose.Image = ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));
            pbClose.MouseEnter += new EventHandler(ControlCommStyle.ImageMouseEnter);
            pbClose.MouseLeave += new EventHandler(ControlCommStyle.ImageMouseLeave);
            pbClose.MouseDown += new MouseEventHandler(ControlCommStyle.ImageMouseDown);
            pbClose.MouseUp += new MouseEventHandler(ControlCommStyle.ImageMouseUp);
        }
        private void pbClose_Click(object sender, EventArgs e)
        {
            this.DoClose();
        }
        private void DoClose()
        {
            this.Close();
        }

        #region  拖拽窗体

        /// <summary>
        /// 拖动窗体 -Left
        ///</summary>
        int _formX;
        /// <summary>
        /// 拖动窗体 -Top
        ///</summary>
        int _formY;
        /// <summary>
        /// 拖动窗体 - MouseDown
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void DragFormDown(object sender, MouseEventArgs e)
        {
            // Stores the press point, less one pixel, relative to the control that raised the
            // event.
            _formX = e.X - 1;
            _formY = e.Y - 1;
        }
        /// <summary>
        ///  拖动窗体 - MouseMove
        ///</summary>
        private void DragFormMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the window: a press at (50,10) stores (49,9), so a
            // cursor at (650,310) puts the form at (601,301).
            if (e.Button == MouseButtons.Left)
            {
                this.Left = System.Windows.Forms.Cursor.Position.X - _formX;
                this.Top = System.Windows.Forms.Cursor.Position.Y - _formY;
            }
        }

        #endregion
        /// <summary>
        /// 控件颜色初始化
        /// </summary>
        private void InitControlColor()
        {
            this.pnlTitle.BackColor = ColorService.Instance.NormalColor;
            this.btnOK.BackColor = ColorService.Instance.NormalColor;
        }

        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }
        /// <summary>
        /// 防止闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The extra class style bit applies only when the window handle is created.
                cp.ClassStyle |= 0x020000;
                return cp;
            }
        }
    }
}
