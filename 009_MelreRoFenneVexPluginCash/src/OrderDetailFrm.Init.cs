/*
 * Builds the order detail window. The constructor stores the services and the order, wires the
 * close image's hover effects and title-bar dragging, renders the order text, and follows app
 * color changes. When the form is shown, an order that has neither an add time nor a pay time is
 * refreshed through the update click. Refund opens FrmCashRefund modally with
 * FrmCashRefund_btnClick as its handler, then re-renders the text once it closes. Helpers here
 * turn Chinese payment names into codes and pick a refund query service name from provider and
 * payment.
 */
using System;
using System.Text;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Plugin.Cash.Controls;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.Cash
{
    /// <summary>
    /// 订单详情: one order of the cash order record. "更新订单" refreshes it from the back-end
    /// (OrderDetailFrm.cs), "退款" refunds it with a staff member's authorisation
    /// (FrmCashRefund, OrderDetailFrm.Refund.cs). An order known only by its number is fetched as the
    /// form opens.
    /// </summary>
    public partial class OrderDetailFrm : Form
    {
        private ICashService _cashService;
        private ICashWaterService _cashWaterService;
        /// <summary>
        /// Created here with its own repositories, unlike the two services passed into the
        /// constructor.
        /// </summary>
        private IUserService _userService = new UserService(new UserRepository(new CommonResultRepository()));
        private SoundPlay _soundPlay = new SoundPlay();
        private OrderItem _model;
        /// <summary>False while an update is running.</summary>
        private bool IsEndUpdateOrderInfor = true;
        /// <summary>
        /// Mouse offset inside the title panel at the moment of the press; DragFormMove uses it to
        /// place the form.
        /// </summary>
        private int _formX, _formY;

        /// <summary>Raised with the order after a refund, so the list showing it can refresh.</summary>
        public event Action<OrderItem> UpdateCarInfo;

        public OrderDetailFrm(ICashService cashService, ICashWaterService cashWaterService, OrderItem model)
        {
            _cashService = cashService;
            _cashWaterService = cashWaterService;
            _model = model;
            InitializeComponent();
            // Tag holds a file-name pattern, and "normal" fills {0}, giving btn_close_normal.png.
            pbClose.Image = ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));
            pbClose.MouseEnter += new EventHandler(ControlCommStyle.ImageMouseEnter);
            pbClose.MouseLeave += new EventHandler(ControlCommStyle.ImageMouseLeave);
            pbClose.MouseDown += new MouseEventHandler(ControlCommStyle.ImageMouseDown);
            pbClose.MouseUp += new MouseEventHandler(ControlCommStyle.ImageMouseUp);
            pnlTitle.MouseDown += DragFormDown;
            pnlTitle.MouseMove += DragFormMove;
            InitData();
            InitControlColor();
            // The handler is removed both on FormClosed and in Dispose, so the color service keeps
            // no reference to a closed form.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        private void OrderDetailFrm_Shown(object sender, EventArgs e)
        {
            // Both times 0 means the order carries little more than its number. The fetch runs on
            // Shown, once the window is visible.
            if (_model.AddTime == 0 && _model.PayTime == 0)
            {
                lblUpdateOrderInfor_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 显示订单
        /// </summary>
        private void InitData()
        {
            OrderItem o = _model;
            StringBuilder text = new StringBuilder();
            text.AppendLine("订单号：" + o.OrderId);
            text.AppendLine("支付方式：" + o.Payment + "    支付渠道：" + o.Bank_Type);
            text.AppendLine("交易单号：" + o.TradeNo);
            text.AppendLine("付款账号：" + o.Buyer_Account);
            // The discount shown is coupon plus store discount, e.g. 5 + 3 shows 8.00.
            text.AppendLine(string.Format("订单金额：{0:F2}    优惠：{1:F2}", o.PayMoney, o.CouponDiscount + o.StoreDiscount));
            text.AppendLine(string.Format("实收金额：{0:F2}    退款金额：{1:F2}", o.Pri_Paymoney, o.RefundMoney ?? 0f));
            // Any nonzero Is_Refund reads as refunded.
            text.AppendLine("支付状态：" + PayStatusText(o.PayStatus) + "    退款：" + (o.Is_Refund == 0 ? "无" : "已退款"));
            // A time of 0 is shown blank instead of being converted.
            text.AppendLine("下单时间：" + (o.AddTime == 0 ? "" : UnixTimeUtil.UnixTimeToDateTime(o.AddTime)));
            text.AppendLine("支付时间：" + (o.PayTime == 0 ? "" : UnixTimeUtil.UnixTimeToDateTime(o.PayTime)));
            text.AppendLine("商户：" + o.ShopName);
            text.AppendLine("备注：" + o.Remarks);
            lblInfo.Text = text.ToString();
        }

        /// <summary>
        /// Any status outside 1–4, including 0, reads as 未支付.
        /// </summary>
        internal static string PayStatusText(int payStatus)
        {
            switch (payStatus)
            {
                case 1: return "已支付";
                case 2: return "支付中";
                case 3: return "支付失败";
                case 4: return "已撤销";
                default: return "未支付";
            }
        }

        private static PayTypeEnum GetPayTypeEnum(string payment)
        {
            return CashPlugInFrm.GetPayTypeEnum(payment);
        }

        /// <summary>
        /// 退款：the staff member's authorisation, amount and reason come back through btnClick.
        /// </summary>
        private void lblRefund_Click(object sender, EventArgs e)
        {
            // The btnClick handler runs while the dialog is still open, and using disposes the
            // dialog once ShowDialog returns.
            using (FrmCashRefund frm = new FrmCashRefund(_model))
            {
                frm.btnClick += FrmCashRefund_btnClick;
                frm.ShowDialog(this);
            }
            // Re-renders from _model whether the dialog was confirmed or cancelled, so any change
            // made to _model during the dialog shows.
            InitData();
        }

        /// <summary>
        /// 打印退款小票
        /// </summary>
        private void PrintDataInfo(OrderItem orderItem, string title, string status)
        {
            var result = _cashWaterService.PrintOrderVoucher(orderItem, title, status);
            // A failed print is only logged and does not stop the caller.
            if (result.Result != ResultCode.Success)
            {
                LogUtil.BehaviorLog(result.Message);
            }
        }

        /// <summary>Shows the message of a failed result in the label; a success clears it.</summary>
        private void ShowInfoOrHideInfo(ResultModel<dynamic> result, Label label)
        {
            label.Text = result.Result == ResultCode.Success ? string.Empty : result.Message;
        }

        /// <summary>
        /// 更新本地订单流水
        /// </summary>
        private void UpdateLocalDBDataInfo2(OrderItem orderItem)
        {
            _cashWaterService.UpdateOrderWaterItem(orderItem);
        }

        /// <summary>A Chinese payment name as its code ("微信支付" → wxpay); a code stays as it is.</summary>
        private string m_payment(string cnstr)
        {
            // A null name becomes empty. The checks run in order and a later match overwrites an
            // earlier one. A code such as "wxpay" contains none of the keywords, so it passes
            // through unchanged.
            string payment = cnstr ?? string.Empty;
            if (payment.Contains("微信")) payment = "wxpay";
            if (payment.Contains("支付宝")) payment = "alipay";
            if (payment.Contains("百度")) payment = "bdpay";
            if (payment.Contains("翼支付")) payment = "best";
            if (payment.Contains("云闪付")) payment = "unipay";
            return payment;
        }

        /// <summary>
        /// The refund query service of the order's provider and channel, e.g. "pay.wxpay.query_refund"
        /// (bank type "0" or "pay"); the common one when either is unknown. As RefundDetailFrm's.
        /// </summary>
        private string service_convent(string payment, string bankType)
        {
            // A numeric bank type is turned into a provider name by StrUtil.GetBankTypeName; any
            // other value is used as the provider directly.
            string provider = RegexUtil.IsNumber(bankType) ? StrUtil.GetBankTypeName(bankType) : bankType;
            string pay = m_payment(payment);
            // unipay counts as known only with fuiou, heli or lspay. Every other pairing falls
            // back to the common service.
            bool known = (provider == "pay" || provider == "mybank" || provider == "fuiou" || provider == "heli" || provider == "lspay")
                && (pay == "alipay" || pay == "wxpay" || pay == "bdpay" || pay == "best" || (pay == "unipay" && provider != "pay" && provider != "mybank"));
            // For example, fuiou with 云闪付 gives "fuiou.unpay.query_refund", while pay with 云闪付
            // fails the check and gives "pay.comm.query_refund".
            return known ? provider + "." + (pay == "unipay" ? "unpay" : pay) + ".query_refund" : "pay.comm.query_refund";
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DragFormDown(object sender, MouseEventArgs e)
        {
            // For example, a press at X 50 stores 49. With the cursor later at screen X 300, Left
            // becomes 251.
            _formX = e.X - 1;
            _formY = e.Y - 1;
        }

        private void DragFormMove(object sender, MouseEventArgs e)
        {
            // Only a move with the left button held drags the form.
            if (e.Button == MouseButtons.Left)
            {
                Left = Cursor.Position.X - _formX;
                Top = Cursor.Position.Y - _formY;
            }
        }

        private void InitControlColor()
        {
            // The title bar and both buttons share the app's normal color. The same method runs
            // again on every color change.
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
            lblUpdateOrderInfor.BackColor = ColorService.Instance.NormalColor;
            lblRefund.BackColor = ColorService.Instance.NormalColor;
        }

        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }
    }
}
