/*
 * Runs a borderless modal dialog that splits a discounted order total across three payment rows
 * (tbOtherMoney, tbMoney and tbMobileMoney, tagged "other", "cash" and "mobile") and then submits
 * the split. Each row's confirm button checks its box against what the other two confirmed amounts
 * leave unpaid. It stores the amount in _yuEMoney, _money or _mMoney, disables the other rows when
 * that amount equals the remainder, and ShowMoneyInfoCtr then redraws the totals. Clearing a box,
 * by key or through the on-screen keyboard, zeroes its field and re-enables the other rows.
 * Submitting checks permission and that the three fields add up to DiscAmount. It then asks for a
 * password when needed, runs the mobile dialog when _mMoney is non-zero, and records the order
 * through Utils.PayOrder on a background task.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Module.MobilePay;
using MelreRo.FenneVex.Plugin.Member.Common;
using MelreRo.FenneVex.Plugin.Member.Controls;
using MelreRo.FenneVex.Plugin.Member.Enum;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using System.Threading.Tasks;

namespace MelreRo.FenneVex.Plugin.Member
{
    /// <summary>
    /// 会员消费支付窗口...
    /// </summary>
    public partial class PayOrderFrm : Form
    {
        IMemberService _memberService;
        IAppContext _appContext = null;
        MemberInfo _memberInfo;
        TempPayOrder _tempPayOrder;
        /// <summary>
        /// Confirmed amounts for the "other", "cash" and "mobile" rows. Only the confirm buttons
        /// and the clear paths change them, and submission requires their sum to equal
        /// _tempPayOrder.DiscAmount exactly.
        /// </summary>
        decimal _yuEMoney;
        decimal _money;
        decimal _mMoney;
        /// <summary>
        /// Set when submission starts and cleared on every early return. lblOK_Click returns at
        /// once while it is set, so a second click or Enter cannot start a second payment.
        /// </summary>
        bool _isLockStatus;
        #region --拖拽支取.
        /// <summary>
        /// Offset of the cursor inside the header at mouse-down, used by DragFormMove to keep that
        /// point under the cursor while the borderless form is dragged.
        /// </summary>
        int _formX;
        int _formY;
        #endregion
        /// <summary>
        /// 会员消费支付窗口构造函数...
        /// </summary>
        /// <param name="appContext"></param>
        /// <param name="memberService"></param>
        /// <param name="memberInfo"></param>
        /// <param name="tempPayOrder"></param>
        public PayOrderFrm(IAppContext appContext, IMemberService memberService, MemberInfo memberInfo, TempPayOrder tempPayOrder)
        {
            // The designer controls must exist before the fields and styles below touch them, so
            // InitializeComponent has to run first.
            InitializeComponent();
            _appContext = appContext;
            _memberService = memberService;
            _memberInfo = memberInfo;
            _tempPayOrder = tempPayOrder;
            InitStyle();
            InitEvent();
            InitControlColor();
            // ColorService.Instance is a long-lived singleton. The handler is removed on
            // FormClosed so the singleton neither keeps this form alive nor repaints controls
            // after the form is gone.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;// 动态主题改变监听事件..
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        /// <summary>
        /// 初始化外观样式..
        /// </summary>
        private void InitStyle()
        {
            // Turns on owner painting with double buffering, which the form needs because it has
            // no system border or caption.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // The amount and note text boxes are borderless and sit inside these PanelEx controls,
            // a few pixels in, so the panels are painted white to match the boxes and frame them.
            pnlNotes.SetBackColor(Color.White);
            pnlMobilePayment.SetBackColor(Color.White);
            pnlMoney.SetBackColor(Color.White);
            pnlMoneyPay.SetBackColor(Color.White);
            lblMobilePayOK.ForeColor = lblMoneyOk.ForeColor = lblOtherPayOk.ForeColor = lblOK.ForeColor = lblFormTitle.ForeColor = lblPre.ForeColor = Color.White;
            pbClose.BackgroundImage = ImagesContainer.GetImage("icon_close_normal.png");
            picYuEPayMoneyKeyboard.BackgroundImage = picMoneyKeyboard.BackgroundImage = picMobilePayMoneyKeyboard.BackgroundImage = ImagesContainer.GetImage("keyboard.png");
        }

        /// <summary>
        /// 初始化界面事件..
        /// </summary>
        private void InitEvent()
        {
            // Data is filled in on Load rather than in the constructor, so labels are set once the
            // controls are fully initialised.
            Load += new EventHandler(PayOrderFrm_Load);
            //拖拽事件.
            this.pnlHeader.MouseDown += new MouseEventHandler(DragFormDown);
            this.pnlHeader.MouseMove += new MouseEventHandler(DragFormMove);
            this.lblFormTitle.MouseDown += new MouseEventHandler(DragFormDown);
            this.lblFormTitle.MouseMove += new MouseEventHandler(DragFormMove);
            lblOK.Click += new EventHandler(lblOK_Click);
            lblOK.MouseEnter += new EventHandler(ControlCommStyle.ControlMouseEnter);
            lblOK.MouseLeave += new EventHandler(ControlCommStyle.ControlMouseLeave);
            lblOK.MouseDown += new MouseEventHandler(ControlCommStyle.ControlMouseDown);
            lblOK.MouseUp += new MouseEventHandler(ControlCommStyle.ControlMouseUp);
            lblPre.Click += new EventHandler(lblPre_Click);
            lblPre.MouseEnter += new EventHandler(ControlCommStyle.ControlMouseEnter);
            lblPre.MouseLeave += new EventHandler(ControlCommStyle.ControlMouseLeave);
            lblPre.MouseDown += new MouseEventHandler(ControlCommStyle.ControlMouseDown);
            lblPre.MouseUp += new MouseEventHandler(ControlCommStyle.ControlMouseUp);
            lblMobilePayOK.Click += new EventHandler(lblMobilePayOK_Click);
            lblMobilePayOK.MouseEnter += new EventHandler(ControlCommStyle.ControlMouseEnter);
            lblMobilePayOK.MouseLeave += new EventHandler(ControlCommStyle.ControlMouseLeave);
            lblMobilePayOK.MouseDown += new MouseEventHandler(ControlCommStyle.ControlMouseDown);
            lblMobilePayOK.MouseUp += new MouseEventHandler(ControlCommStyle.ControlMouseUp);
            picMobilePayMoneyKeyboard.Click += new EventHandler(picMobilePayMoneyKeyboard_Click);
            // All three amount boxes share the same two handlers. TextBoxKeyUp tells them apart by
            // each box's Tag, so the designer tags must stay "other", "cash" and "mobile".
            tbMobileMoney.KeyPress += new KeyPressEventHandler(TxtBoxKeyPress);
            tbMobileMoney.KeyUp += new KeyEventHandler(TextBoxKeyUp);

            lblMoneyOk.Click += new EventHandler(lblMoneyOk_Click);
            lblMoneyOk.MouseEnter += new EventHandler(ControlCommStyle.ControlMouseEnter);
            lblMoneyOk.MouseLeave += new EventHandler(ControlCommStyle.ControlMouseLeave);
            lblMoneyOk.MouseDown += new MouseEventHandler(ControlCommStyle.ControlMouseDown);
            lblMoneyOk.MouseUp += new MouseEventHandler(ControlCommStyle.ControlMouseUp);
            picMoneyKeyboard.Click += new EventHandler(picMoneyKeyboard_Click);
            tbMoney.KeyPress += new KeyPressEventHandler(TxtBoxKeyPress);
            tbMoney.KeyUp += new KeyEventHandler(TextBoxKeyUp);

            lblOtherPayOk.Click += new EventHandler(lblOtherPayOk_Click);
            lblOtherPayOk.MouseEnter += new EventHandler(ControlCommStyle.ControlMouseEnter);
            lblOtherPayOk.MouseLeave += new EventHandler(ControlCommStyle.ControlMouseLeave);
            lblOtherPayOk.MouseDown += new MouseEventHandler(ControlCommStyle.ControlMouseDown);
            lblOtherPayOk.MouseUp += new MouseEventHandler(ControlCommStyle.ControlMouseUp);
            picYuEPayMoneyKeyboard.Click += new EventHandler(picYuEPayMoneyKeyboard_Click);
            tbOtherMoney.KeyPress += new KeyPressEventHandler(TxtBoxKeyPress);
            tbOtherMoney.KeyUp += new KeyEventHandler(TextBoxKeyUp);


            pbClose.Click += new EventHandler(pbClose_Click);
            pbClose.MouseEnter += new EventHandler(NavigateStyleTool.MouseEnter);
            pbClose.MouseLeave += new EventHandler(NavigateStyleTool.MouseLeave);
            pbClose.MouseDown += new MouseEventHandler(NavigateStyleTool.MouseDown);
            pbClose.MouseUp += new MouseEventHandler(NavigateStyleTool.MouseUp);
        }

        /// <summary>
        /// 业务数据初始化操作..
        /// </summary>
        private void InitData()
        {
            // Puts the caret in the "other" amount box, which is the first row of the payment
            // group.
            tbOtherMoney.Focus();
            if (_memberInfo != null)
            {
                lblTrueName.Text = _memberInfo.Truename.Trim();
                lblCardNum.Text = _memberInfo.true_cardnum.Trim();
                // Shows the two balance parts side by side rather than adding them, for example
                // Money 150 and Freemoney 20 give "总余额：150.00+20.00". The "other" limit check in
                // ValidDataInput uses their sum.
                lblMoney.Text = String.Format("总余额：{0}", _memberInfo.Money.ToString("f2") + "+" + _memberInfo.Freemoney.ToString("f2"));
            }

            if (_tempPayOrder != null)
            {
                lblPayOrderAmount.Text = _tempPayOrder.PayOrderAmount.ToString("f2");
                lblDiscAmount.Text = _tempPayOrder.DiscAmount.ToString("f2");
                // Before any row is confirmed, the remaining-amount label shows OtherAmount from
                // the order. lblOK_Click later reads this label back, so it must stay a parsable
                // decimal string.
                lblOtherAmount.Text = _tempPayOrder.OtherAmount.ToString("f2");
            }
        }

        /// <summary>
        /// 验证输入金额是合法信息..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="payType"></param>
        /// <param name="otherMoney"></param>
        /// <returns></returns>
        private bool ValidDataInput(TextBox sender, MemberPayTypeEnum payType, decimal otherMoney)
        {
            // Clears any earlier hint first, so a message left over from a previous check never
            // stays visible after a passing input.
            ShowCtrMessage();
            var pMoney = sender.Text.Trim();
            bool isOK = true;
            string err = "";
            // The "other" row is checked against the member's total balance before any other rule.
            // ConvertToMoney turns blank or malformed text into "0" here, so decimal.Parse cannot
            // fail and those inputs fall through to the later checks.
            var payTag = sender.Tag.ToString();
            // Example: Money 100 and Freemoney 20 give a limit of 120, so entering 130 is rejected
            // with the insufficient-balance message even if it is within the remaining amount.
            if (payTag == "other" && decimal.Parse(ConvertToMoney(pMoney)) > _memberInfo.Money + _memberInfo.Freemoney)
            {
                err = "余额不足，请重新输入支付金额";
                isOK = false;
            }
            else
                if (string.IsNullOrWhiteSpace(pMoney))
                {
                    err = "金额不能为空";
                    isOK = false;
                }
                else if (!RegexUtil.IsMoney2(pMoney))
                    {
                        err = "金额格式不正确";
                        isOK = false;
                    }
                    else if (Convert.ToDecimal(pMoney) == 0)
                        {
                            err = "金额不能为0元";
                            isOK = false;
                        }
                        else if (Convert.ToDecimal(pMoney) > otherMoney)
                            {
                                err = "金额已大于仍需支付金额";
                                isOK = false;
                            }
            if (!isOK)
            {
                // The message names the row through Utils.GetMemberPayTypeInfo, and focus goes
                // back to the offending box so the user can correct it.
                ShowCtrMessage(string.Format("提示：{0}（{1}）！", Utils.GetMemberPayTypeInfo(payType), err));
                sender.Focus();
            }
            return isOK;
        }

        /// <summary>
        /// 发送支付信息...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="payType"></param>
        /// <param name="otherMoney"></param>
        private void SendPayment(TextBox sender, MemberPayTypeEnum payType, decimal otherMoney)
        {

            var isOK = ValidDataInput(sender, payType, otherMoney);
            if (!isOK) return;
            // Safe to convert directly because ValidDataInput has already checked the text against
            // RegexUtil.IsMoney2 and ruled out blanks.
            decimal money = Convert.ToDecimal(sender.Text.Trim());
            switch (payType)
            {
                case MemberPayTypeEnum.Other:
                    _yuEMoney = money;
                    // When this row alone equals the remainder, the other two rows are locked,
                    // because nothing is left for them. Example: DiscAmount 100 with nothing else
                    // confirmed and 100 entered here disables the cash and mobile rows. Entering
                    // 60 leaves them enabled.
                    SetMoneyPayCtrEnabled(money != otherMoney);
                    SetMobilePayCtrEnabled(money != otherMoney);
                    break;
                case MemberPayTypeEnum.Cash:
                    _money = money;
                    SetOtherPayCtrEnabled(money != otherMoney);
                    SetMobilePayCtrEnabled(money != otherMoney);
                    break;
                case MemberPayTypeEnum.Moblie:
                    _mMoney = money;
                    SetOtherPayCtrEnabled(money != otherMoney);
                    SetMoneyPayCtrEnabled(money != otherMoney);
                    break;
            }
            // Refreshes all four amount labels from the fields. The remaining-amount label it
            // writes is what lblOK_Click parses at submit time.
            ShowMoneyInfoCtr();
        }

        /// <summary>
        /// 输入金额文本框弹出键盘输入时判断输入是否合法事件处理...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Utils.CheckInputKeyChar decides whether the typed character is accepted. The
            // callback only clears the hint line.
            Utils.CheckInputKeyChar(sender, () =>
            {
                ShowCtrMessage();
            }, e);
        }

        /// <summary>
        /// 收银流程文本框弹出键盘设置金额改变事件处理程序...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxKeyUp(object sender, KeyEventArgs e)
        {
            var txt = sender as TextBox;
            // Only an emptied box is handled here. Typing a new amount does not change the stored
            // fields until that row's confirm button is pressed.
            if (txt == null || !string.IsNullOrWhiteSpace(txt.Text)) return;
            switch (txt.Tag.ToString().ToLower())
            {
                case "other":
                    // Clearing a box zeroes that row's field, keeps the other two and re-enables
                    // their rows, undoing any lock that SendPayment set when this row covered the
                    // full remainder.
                    SetPayMoney(0, _money, _mMoney);
                    SetMoneyPayCtrEnabled(true);
                    SetMobilePayCtrEnabled(true);
                    break;
                case "cash":
                    SetPayMoney(_yuEMoney, 0, _mMoney);
                    SetOtherPayCtrEnabled(true);
                    SetMobilePayCtrEnabled(true);
                    break;
                case "mobile":
                    {
                        SetPayMoney(_yuEMoney, _money, 0);
                        SetOtherPayCtrEnabled(true);
                        SetMoneyPayCtrEnabled(true);
                        break;
                    }
            }
            ShowMoneyInfoCtr();
        }

        /// <summary>
        /// 将数据转换成金额格式...
        /// </summary>
        /// <param name="money"></param>
        /// <returns></returns>
        private string ConvertToMoney(string money = "")
        {
            // Blank or invalid text maps to "0", never to an empty string, so callers can pass the
            // result straight to decimal.Parse or Convert.ToDecimal.
            if (string.IsNullOrWhiteSpace(money) || !RegexUtil.IsMoney2(money))
            {
                return "0";
            }
            return money;
        }

        /// <summary>
        /// 设置支付金额信息..
        /// </summary>
        /// <param name="yuEMoney"></param>
        /// <param name="money"></param>
        /// <param name="mMoney"></param>
        private void SetPayMoney(decimal yuEMoney = 0, decimal money = 0, decimal mMoney = 0)
        {
            // Replaces all three confirmed amounts at once. Callers pass the current values for
            // the rows they want to keep.
            _yuEMoney = yuEMoney;
            _money = money;
            _mMoney = mMoney;
        }

        /// <summary>
        /// 设置手机支付控件是否可操作...
        /// </summary>
        /// <param name="status"></param>
        private void SetMobilePayCtrEnabled(bool status)
        {
            tbMobileMoney.Enabled = lblMobilePayOK.Enabled = status;
        }

        /// <summary>
        /// 设置现金支付控件是否可操作...
        /// </summary>
        /// <param name="status"></param>
        private void SetMoneyPayCtrEnabled(bool status)
        {
            tbMoney.Enabled = lblMoneyOk.Enabled = status;
        }

        /// <summary>
        /// 设置余额支付控件是否可操作...
        /// </summary>
        /// <param name="status"></param>
        private void SetOtherPayCtrEnabled(bool status)
        {
            tbOtherMoney.Enabled = lblOtherPayOk.Enabled = status;
        }

        #region --界面事件触发...

        void PayOrderFrm_Load(object sender, EventArgs e)
        {
            // InitData depends on _memberInfo and _tempPayOrder from the constructor, and each of
            // its two blocks is skipped when its object is null.
            InitData();
        }

        /// <summary>
        /// 关闭窗口...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pbClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// 点击上一步...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblPre_Click(object sender, EventArgs e)
        {
            //上一步特有效果...
            System.Threading.Thread.Sleep(200);
            // Going back and closing are the same action here: both set DialogResult to Cancel.
            CloseForm();
        }

        /// <summary>
        /// 点击余额支付确定按钮...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblOtherPayOk_Click(object sender, EventArgs e)
        {
            // This row's own field is zeroed before the remainder is computed, so re-confirming
            // replaces its old amount instead of counting against it. The field stays at zero if
            // validation then fails.
            _yuEMoney = 0;
            // Example: DiscAmount 100, cash 30, mobile 0 gives a remainder of 70 for this row.
            var otherMoney = _tempPayOrder.DiscAmount - _money - _mMoney;
            SendPayment(tbOtherMoney, MemberPayTypeEnum.Other, otherMoney);
        }

        /// <summary>
        /// 点击现金支付付款按钮...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblMoneyOk_Click(object sender, EventArgs e)
        {
            _money = 0;
            var otherMoney = _tempPayOrder.DiscAmount - _yuEMoney - _mMoney;
            SendPayment(tbMoney, MemberPayTypeEnum.Cash, otherMoney);
        }

        /// <summary>
        /// 点击移动支付付款按钮...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblMobilePayOK_Click(object sender, EventArgs e)
        {
            _mMoney = 0;
            decimal otherMoney = _tempPayOrder.DiscAmount - _yuEMoney - _money;
            SendPayment(tbMobileMoney, MemberPayTypeEnum.Moblie, otherMoney);
        }

        /// <summary>
        /// 余额输入金额键盘事件...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picYuEPayMoneyKeyboard_Click(object sender, EventArgs e)
        {
            ShowCtrMessage();
            // Places the keyboard popup just below the text box in screen terms by adding the
            // form, panel, group and box offsets. The 16 and 25 are fixed pixel nudges.
            Point location = new Point(this.Location.X + this.tbOtherMoney.Location.X + 16, this.Location.Y + this.gbPayment.Location.Y + this.tbOtherMoney.Location.Y + this.pnlContainer.Location.Y + 25);//坐标调整
            Utils.ShowKeyboardDialog(tbOtherMoney, location, "0", "");
            // Clearing the box in the on-screen keyboard is handled like the KeyUp clear path: the
            // row is zeroed and the other rows are unlocked. A non-empty result still needs the
            // row's confirm button.
            if (string.IsNullOrWhiteSpace(tbOtherMoney.Text))
            {
                SetPayMoney(0, _money, _mMoney);
                SetMoneyPayCtrEnabled(true);
                SetMobilePayCtrEnabled(true);
            }
            ShowMoneyInfoCtr();
        }

        /// <summary>
        /// 现金输入金额键盘事件......
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picMoneyKeyboard_Click(object sender, EventArgs e)
        {
            // Same flow as the "other" keyboard button, applied to the cash box and the _money
            // field.
            ShowCtrMessage();
            Point location = new Point(this.Location.X + this.tbMoney.Location.X + 16, this.Location.Y + this.gbPayment.Location.Y + this.tbMoney.Location.Y + this.pnlContainer.Location.Y + 25);//坐标调整
            Utils.ShowKeyboardDialog(tbMoney, location, "0", "");
            if (string.IsNullOrWhiteSpace(tbMoney.Text))
            {
                SetPayMoney(_yuEMoney, 0, _mMoney);
                SetOtherPayCtrEnabled(true);
                SetMobilePayCtrEnabled(true);
            }
            ShowMoneyInfoCtr();
        }

        /// <summary>
        /// 移动输入金额键盘事件...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picMobilePayMoneyKeyboard_Click(object sender, EventArgs e)
        {
            // Same flow as the "other" keyboard button, applied to the mobile box and the _mMoney
            // field.
            ShowCtrMessage();
            Point location = new Point(this.Location.X + this.tbMobileMoney.Location.X + 16, this.Location.Y + this.gbPayment.Location.Y + this.tbMobileMoney.Location.Y + this.pnlContainer.Location.Y + 25);//坐标调整
            Utils.ShowKeyboardDialog(tbMobileMoney, location, "0", "");
            if (string.IsNullOrWhiteSpace(tbMobileMoney.Text))
            {
                SetPayMoney(_yuEMoney, _money, 0);
                SetOtherPayCtrEnabled(true);
                SetMoneyPayCtrEnabled(true);
            }
            ShowMoneyInfoCtr();
        }

        /// <summary>
        /// 会员消费付款窗口确定事件...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblOK_Click(object sender, EventArgs e)
        {
            ShowCtrMessage();//清除提示信息..
            // Re-entry guard: any second click or Enter press during an active submission is
            // dropped. Every return below releases the lock, except the success path.
            if (_isLockStatus) return;
            SetLockStatus(true);
            // Permission is checked against the session's job and rule id. Without it the lock is
            // released and nothing else happens.
            var power = StrUtil.IsPower(GlobalCacheService.Instance.Session.Job, GlobalCacheService.Instance.Session.rule_id, "11");
            if (!power)
            {
                LFMessageBox.Show("提示：您还有未拥有该权限功能！", "提示");
                SetLockStatus(false);
                return;
            }
            var allPayAmount = _money + _yuEMoney + _mMoney;
            // Two conditions must both hold: the confirmed fields sum to DiscAmount, and the
            // displayed remainder is zero. Example: DiscAmount 100 with confirmed amounts 60, 30
            // and 10 passes. With 60 and 30 only, the remainder label reads 10.00 and submission
            // stops.
            var otherAmount = decimal.Parse(lblOtherAmount.Text.Trim());
            if ((_tempPayOrder.DiscAmount != allPayAmount) || (otherAmount != 0))//没有配平各种消费支付额，不执行...
            {
                ShowCtrMessage("提示：支付金额与消费金额不匹配！");
                SetLockStatus(false);
                return;
            }
            string notes = tbNotes.Text.Trim();
            PayTypeEnum payType = PayTypeEnum.ClientPay;
            // The text boxes are read here, not the confirmed fields, and ConvertToMoney maps
            // blank or malformed text to 0. Only the balance share comes off the balance: Money
            // 200, balance box 60, mobile box 30 gives 140.
            decimal initMoney = Convert.ToDecimal(ConvertToMoney(_memberInfo.Money.ToString()));
            decimal yuePayMoney = Convert.ToDecimal(ConvertToMoney(tbOtherMoney.Text.ToString()));
            decimal resultMoney = initMoney - yuePayMoney;
            string orderId = string.Empty;
            if (_memberInfo != null)
            {
                // A password is asked for only when some amount comes off the balance and the
                // member's Nopwd flag is 0. Closing the password dialog without OK aborts the
                // submission.
                if (_yuEMoney != 0 && _memberInfo.Nopwd == 0)//如果是使用余额支付，而且会员不是免密会员,并且支持密码付款...
                {
                    var isPay = ShowPayOrderSecretFrm(1);
                    if (!isPay)
                    {
                        SetLockStatus(false);
                        return;
                    }
                }
                // The Enter-to-submit setting is saved here because it is switched off while the
                // mobile payment dialog runs. Every later exit path writes this saved value back.
                bool supp_payEnterInit = GlobalCacheService.Instance.ProgramConfig.UseSingleVoucher;//是否支持回车确定.
                if (_mMoney != 0)//走移动电子支付流程...
                {
                    GlobalCacheService.Instance.ProgramConfig.UseSingleVoucher = false;
                    PayTypeFrm frm = new PayTypeFrm(_mMoney.ToString(), _appContext.MainHandle, true, -1,true) { TopMost = true, StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen };
                    // The dialog is modal over this form, so the code below runs only after it
                    // closes.
                    var dr = frm.ShowDialog(this);
                    if (frm.IsHandleCreated)
                    {
                        MelreRo.FenneVex.Common.Win32Api.SetForegroundWindow(frm.Handle);
                    }
                    if (dr == DialogResult.OK)
                    {
                        OrderItem result = frm.GetResult();
                        // The mobile payment counts as done only with a non-null result, a
                        // non-blank order id other than "0", and PayStatus 1. Anything else stops
                        // submission before the member order is recorded.
                        if (result == null || string.IsNullOrWhiteSpace(result.OrderId) || result.OrderId.Equals("0") || result.PayStatus != 1)
                        {
                            ShowCtrMessage("提示：支付未完成！");
                            SetLockStatus(false);
                            GlobalCacheService.Instance.ProgramConfig.UseSingleVoucher = supp_payEnterInit;//是否支持回车确定.
                            return;
                        }
                        // The mobile order id is passed to Utils.PayOrder so the member order
                        // references it. It stays empty when _mMoney is 0.
                        orderId = result.OrderId;
                    }
                    else
                    {
                        // When the dialog closes without OK, the result is read only to choose the
                        // message. Utils.PayOrder is not called on this path, and the lock is
                        // released.
                        OrderItem result = frm.GetResult();
                        if (result != null && result.PayStatus == 1)
                        {
                            ShowCtrMessage("提示：消费成功！");
                        }
                        else
                        {
                            ShowCtrMessage("提示：您取消了当前支付操作！");
                        }
                        SetLockStatus(false);
                        GlobalCacheService.Instance.ProgramConfig.UseSingleVoucher = supp_payEnterInit;//是否支持回车确定.
                        return;
                    }
                }
                //1.过程用的到数据...
                Task.Factory.StartNew(() =>
                {
                    // Runs on a pool thread so the UI stays responsive while the order is
                    // recorded. The arguments are the confirmed fields, the notes captured above,
                    // and the new balance computed before the task started.
                    bool rspModel = Utils.PayOrder(_memberService, _memberInfo, _tempPayOrder, _yuEMoney, _money, notes, _mMoney, payType, orderId, resultMoney.ToString());
                    // Controls are only touched through InvokeAction, because this code runs off
                    // the UI thread.
                    InvokeAction(() =>
                    {
                        ShowCtrMessage(rspModel ? "提示：消费成功！" : "提示：消费失败！");
                    });
                    // The setting is written back from the worker thread, after the result message
                    // and before the delay.
                    GlobalCacheService.Instance.ProgramConfig.UseSingleVoucher = supp_payEnterInit;//是否支持回车确定.
                    // Keeps the lock held for half a second after the result message is shown. On
                    // success the lock stays held while DialogResult is set, so the form closes
                    // with it held.
                    System.Threading.Thread.Sleep(500);
                    if (rspModel)
                    {
                        InvokeAction(() =>
                        {
                            // Setting DialogResult on a modal form closes it, so success ends the
                            // dialog with OK for the caller.
                            DialogResult = DialogResult.OK;
                        });
                    }
                    else
                    {
                        InvokeAction(() =>
                       {
                           SetLockStatus(false);
                       });
                    }
                }).ContinueWith(t =>
                {
                    // Reading t.Exception marks a fault as observed, so an exception from
                    // Utils.PayOrder does not surface as an unobserved task exception. It is not
                    // logged or shown here.
                    var exception = t.Exception;
                }, TaskContinuationOptions.OnlyOnFaulted).ContinueWith(t => { t.Dispose(); });
            }
        }

        #endregion
        /// <summary>
        /// 显示付款金额信息控件信息字段...
        /// </summary>
        private void ShowMoneyInfoCtr()
        {
            var allAmount = _tempPayOrder.DiscAmount;
            // Remainder = DiscAmount minus the three confirmed amounts. Example: 100 - 10 cash -
            // 60 other - 0 mobile = 30, shown as "30.00". It can show a negative value if the
            // fields ever exceed the total.
            var otherAmount = allAmount - _money - _yuEMoney - _mMoney;
            lblMobileAmount.Text = _mMoney.ToString("f2");
            lblMoneyAmount.Text = _money.ToString("f2");
            lblYuEPayAmount.Text = _yuEMoney.ToString("f2");
            lblOtherAmount.Text = otherAmount.ToString("f2");
        }

        /// <summary>
        /// 关闭窗口...
        /// </summary>
        private void CloseForm()
        {
            // For a form shown with ShowDialog, setting DialogResult closes it, so this is the
            // only close path that pbClose and lblPre need.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 防止快速点击引发程序走两个流程...
        /// </summary>
        /// <param name="status"></param>
        private void SetLockStatus(bool status = false)
        {
            // Called with true only at the start of lblOK_Click.
            _isLockStatus = status;
        }

        /// <summary>
        /// 在界面上提示信息栏处显示信息...
        /// </summary>
        /// <param name="msg"></param>
        private void ShowCtrMessage(string msg = "")
        {
            // The default empty string clears the hint line, which is how most callers use it.
            lblMsg.Text = msg;
        }

        /// <summary>
        /// 显示密码是否正确的界面，如果密码正确则返回消费界面
        /// </summary>
        private bool ShowPayOrderSecretFrm(int showOnMonitor)
        {
            var monitor = System.Windows.Forms.Screen.AllScreens;
            // Index 1 means the second screen. On a single-screen setup it falls back to 0, and
            // with only one screen the dialog keeps its own default start position.
            if (showOnMonitor >= monitor.Length)
                showOnMonitor = 0;
            PayOrderSecretFrm frm = new PayOrderSecretFrm(_appContext, _memberService, _memberInfo) { TopMost = true };
            frm.PrewPtr = this.Handle;
            if (monitor.Length > 1)
            {
                frm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                // Centers the dialog on the chosen screen. Example: a screen at Left 1920 with
                // Width 1920 and a 400-wide dialog gives X = 1920 + 760 = 2680.
                frm.Location = new System.Drawing.Point(monitor[showOnMonitor].Bounds.Left + (monitor[showOnMonitor].Bounds.Width - frm.Width) / 2, monitor[showOnMonitor].Bounds.Top + (monitor[showOnMonitor].Bounds.Height - frm.Height) / 2);
            }
            var result = frm.ShowDialog();
            // Only an OK result allows the balance payment to go ahead. Any other close aborts the
            // submission.
            return result == System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 调用界面方法...
        /// </summary>
        /// <param name="action"></param>
        private void InvokeAction(Action action)
        {
            try
            {
                // Skips the call when the form has already been disposed, as after closing,
                // because Invoke on a disposed control throws.
                if (this == null || this.IsDisposed) return;
                // Invoke blocks the worker thread until the action has run on the UI thread. Any
                // exception from it, including one raised when the form goes away just after the
                // check, is logged and not rethrown into the task.
                this.Invoke(action);
            }
            catch (Exception ex)
            {
                MelreRo.FenneVex.Common.LogUtil.ErrorLog(string.Empty, ex);
            }
        }

        /// <summary>
        /// 监听回车键盘事件，并触发点击操作...
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // With 会员消费支持回车确定付款 on, Enter anywhere on the form submits, even with focus in
            // an amount box. Returning true keeps the key from reaching that control. The handler
            // ignores its arguments, so passing nulls is fine.
            if (keyData == Keys.Enter && GlobalCacheService.Instance.ProgramConfig.UseSingleVoucher)//回车确定付款...
            {
                lblOK_Click(null, null);
                return true;
            }
            // Keys other than Enter return false without calling base.ProcessCmdKey, so the base
            // form's command-key processing does not run for them.
            return false;
        }

        #region --针对窗口拖动拖放处理..
        private void DragFormDown(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are relative to the control that got the press, header panel or title
            // label, and are stored less one pixel.
            _formX = e.X - 1;
            _formY = e.Y - 1;
        }

        private void DragFormMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Moves the form so the stored offset stays under the screen cursor while the left
                // button is held.
                this.Left = System.Windows.Forms.Cursor.Position.X - _formX;
                this.Top = System.Windows.Forms.Cursor.Position.Y - _formY;
            }
        }
        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                const int CS_DropSHADOW = 0x20000;
                CreateParams parms = base.CreateParams;
                // CS_DROPSHADOW is a Win32 window-class style that gives this borderless form a
                // drop shadow.
                parms.ClassStyle |= CS_DropSHADOW;
                return parms;
            }
        }

        #region --初始化界面样式..
        private void InitControlColor()
        {
            // Every accent-colored label and button takes ColorService.Instance.NormalColor. The
            // designer's green amount colors are overwritten here, and again on each theme change.
            lblPayOrderAmount.ForeColor = ColorService.Instance.NormalColor;
            lblDiscAmount.ForeColor = ColorService.Instance.NormalColor;
            lblYuEPayAmount.ForeColor = ColorService.Instance.NormalColor;
            lblMoneyAmount.ForeColor = ColorService.Instance.NormalColor;
            lblMobileAmount.ForeColor = ColorService.Instance.NormalColor;
            lblOtherAmount.ForeColor = ColorService.Instance.NormalColor;

            lblTrueName.ForeColor = ColorService.Instance.NormalColor;
            lblCardNum.ForeColor = ColorService.Instance.NormalColor;
            lblMoney.ForeColor = ColorService.Instance.NormalColor;
            pnlHeader.BackColor = ColorService.Instance.NormalColor;
            lblMobilePayOK.BackColor = ColorService.Instance.NormalColor;
            lblMoneyOk.BackColor = ColorService.Instance.NormalColor;
            lblOtherPayOk.BackColor = ColorService.Instance.NormalColor;
            lblOK.BackColor = ColorService.Instance.NormalColor;
            lblPre.BackColor = ColorService.Instance.NormalColor;
        }
        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            // Re-applies the same assignments as at construction, so any control added to
            // InitControlColor follows theme changes automatically.
            InitControlColor();
        }
        #endregion

    }
}
