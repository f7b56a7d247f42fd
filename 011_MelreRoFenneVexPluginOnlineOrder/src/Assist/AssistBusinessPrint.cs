/*
 * A modal-style settings form with two tabs, each holding checkboxes that choose which order
 * fields go on a printed slip, next to a mock slip that previews the choice. The constructor wires
 * the checkbox handlers first and then loads the saved flags from
 * GlobalCacheService.Instance.SeparatePrintConfigInfo, so loading a value updates the preview
 * through those same handlers. Either Save label copies every checkbox of both tabs back into that
 * shared config object, asks the cache service to persist it, and disposes the form. Theme colors
 * come from the ColorService singleton, and the form subscribes to its change event for its
 * lifetime. Dragging uses two static offset fields that every instance shares.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Plugin.OnlineOrder.Controls;
using MelreRo.FenneVex.Resources;
using MelreRo.FenneVex.PluginApi;
using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Plugin.OnlineOrder.Common;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Assist
{
    public partial class AssistBusinessPrint : Form
    {
        private IAppContext _appContext;
        /// <summary>
        /// Cursor offset captured on mouse-down and read on every mouse-move while dragging.
        /// Because the fields are static, all open instances of this form share one pair.
        /// </summary>
        private static int _formx;
        private static int _formy;

        /// <summary>
        /// Builds only the designer controls. No styles, events, colors or saved flags are applied,
        /// and no ColorService subscription is made, so there is nothing to remove on dispose.
        /// </summary>
        public AssistBusinessPrint()
        {
            InitializeComponent();
        }

        public AssistBusinessPrint(IAppContext appContext)
        {
            // Must run first: every Init step below reads or writes controls that
            // InitializeComponent creates.
            InitializeComponent();
            _appContext = appContext;
            // Each of these steps mutates controls already built above, and they are independent
            // of each other apart from the ordering noted for InitCheckedData.
            InitStyle();
            InitEvent();
            InitControlColor();
            // The handler stays attached to the ColorService singleton until the form is disposed
            // and runs on every theme change. It repaints only the controls listed in
            // InitControlColor.
            ColorService.Instance.OnAppColorChanged +=
                Instance_OnAppColorChanged;
            // Removing the same method from the singleton's event drops the delegate added above,
            // so the singleton no longer holds this form. Without this, a theme change after
            // closing would still run InitControlColor against disposed controls.
            Disposed += (sender, args) =>
                ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
            InitFormStyle(appContext);
            // The check actions must be attached before InitCheckedData. Setting Checked raises
            // CheckedChanged only when the value actually changes, so a saved false on a
            // designer-checked box hides its preview panel here. A box whose saved value equals
            // its designer default raises nothing, and its panel keeps the visibility the designer
            // gave it.
            InitFoodCheckAction();
            InitWaiMaiCheckAction();
            InitCheckedData();
        }


        /// <summary>
        /// Attaches one CheckedChanged handler to each checkbox in the two takeaway group boxes.
        /// Each handler maps the box's caption to a preview panel and sets that panel's Visible to
        /// the box's new state.
        /// </summary>
        private void InitWaiMaiCheckAction()
        {
            // Only direct children of the group box are visited, and non-checkbox children are
            // skipped.
            foreach (Control control in grbWaiMaiBaseInfo.Controls)
            {
                if (control is CheckBox)
                {
                    // The handler dispatches on the caption text, not the control name. Changing a
                    // checkbox's Text in the designer silently stops its preview toggle, because
                    // an unmatched caption falls through every case and does nothing.
                    var name = control.Text;
                    var cbx = control as CheckBox;
                    // Both name and cbx are declared inside the loop body, so each lambda captures
                    // its own pair rather than the last one the loop saw.
                    cbx.CheckedChanged += (param0, param1) =>
                    {
                        if (cbx.Checked)
                        {
                            // All previews live in a FlowLayoutPanel, which skips invisible
                            // children. Hiding one line closes the gap, so the lines below move
                            // up, much as the printed slip would shorten.
                            switch (name)
                            {
                                case "门店名称":
                                    pnlWaiMaiShopName.Visible = true;
                                    break;
                                case "下单人信息":
                                    pnlWaiMaiBuyer.Visible = true;
                                    break;
                                case "单号":
                                    pnlWaiMaiOrderID.Visible = true;
                                    break;
                                // ccbWaiMaiTableNO is hidden in the designer, but it is still a
                                // child of the group box, so this case is wired. Only code that
                                // sets its Checked value can reach it.
                                case "桌台号":
                                    pnlWaiMaiTableNO.Visible = true;
                                    break;
                                case "下单时间":
                                    pnlWaiMaiOrderAddTime.Visible = true;
                                    break;
                                case "订单状态":
                                    pnlWaiMaiOrderState.Visible = true;
                                    break;
                                case "付款状态":
                                    pnlWaiMaiPayState.Visible = true;
                                    break;
                                case "消费金额":
                                    pnlWaiMaiPayMoney.Visible = true;
                                    break;
                                // Captions repeat across the two groups; here "数量" means the
                                // order's total quantity line. Iterating each group box separately
                                // keeps it from toggling the per-item quantity column handled in
                                // the second loop.
                                case "数量":
                                    pnlWaiMaiNub.Visible = true;
                                    break;
                                case "优惠后金额":
                                    pnlWaiMaiDiscountMoney.Visible = true;
                                    break;
                                case "实收金额":
                                    pnlWaiMaiRealIncomeMoney.Visible = true;
                                    break;
                                case "备注信息":
                                    pnlWaiMaiRemark.Visible = true;
                                    break;
                                case "收货人":
                                    pnlWaiMaiConsignee.Visible = true;
                                    break;
                                case "收货地址":
                                    pnlWaiMaiAddress.Visible = true;
                                    break;
                                case "送货员":
                                    pnlWaiMaiDeliveryMan.Visible = true;
                                    break;
                            }
                        }
                        else
                        {
                            switch (name)
                            {
                                case "门店名称":
                                    pnlWaiMaiShopName.Visible = false;
                                    break;
                                case "下单人信息":
                                    pnlWaiMaiBuyer.Visible = false;
                                    break;
                                case "单号":
                                    pnlWaiMaiOrderID.Visible = false;
                                    break;
                                case "桌台号":
                                    pnlWaiMaiTableNO.Visible = false;
                                    break;
                                case "下单时间":
                                    pnlWaiMaiOrderAddTime.Visible = false;
                                    break;
                                case "订单状态":
                                    pnlWaiMaiOrderState.Visible = false;
                                    break;
                                case "付款状态":
                                    pnlWaiMaiPayState.Visible = false;
                                    break;
                                case "消费金额":
                                    pnlWaiMaiPayMoney.Visible = false;
                                    break;
                                case "数量":
                                    pnlWaiMaiNub.Visible = false;
                                    break;
                                case "优惠后金额":
                                    pnlWaiMaiDiscountMoney.Visible = false;
                                    break;
                                case "实收金额":
                                    pnlWaiMaiRealIncomeMoney.Visible = false;
                                    break;
                                case "备注信息":
                                    pnlWaiMaiRemark.Visible = false;
                                    break;
                                case "收货人":
                                    pnlWaiMaiConsignee.Visible = false;
                                    break;
                                case "收货地址":
                                    pnlWaiMaiAddress.Visible = false;
                                    break;
                                case "送货员":
                                    pnlWaiMaiDeliveryMan.Visible = false;
                                    break;
                            }
                        }
                    };
                }
            }
            // This group holds two checkboxes for each caption (one set with a 2 suffix, one
            // without), so either box of a pair toggles the same preview column.
            foreach (Control control in grbWaiMaiTypeInfo.Controls)
            {
                if (control is CheckBox)
                {
                    var name = control.Text;
                    var cbx = control as CheckBox;
                    cbx.CheckedChanged += (param0, param1) =>
                    {
                        if (cbx.Checked)
                        {
                            switch (name)
                            {
                                case "名称":
                                    // This case toggles the caption label itself rather than a
                                    // holder panel. Its container panel9 stays visible and keeps
                                    // its slot in the item row.
                                    pnlWaiMaiWaiMaiType.Visible = true;
                                    break;
                                case "数量":
                                    pnlWaiMaiWaiMaiCount.Visible = true;
                                    break;
                                case "单价":
                                    pnlWaiMaiWaiMaiPrice.Visible = true;
                                    break;
                                case "小计":
                                    pnlWaiMaiWaiMaiSubTot.Visible = true;
                                    break;
                            }
                        }
                        else
                        {
                            switch (name)
                            {
                                case "名称":
                                    pnlWaiMaiWaiMaiType.Visible = false;
                                    break;
                                case "数量":
                                    pnlWaiMaiWaiMaiCount.Visible = false;
                                    break;
                                case "单价":
                                    pnlWaiMaiWaiMaiPrice.Visible = false;
                                    break;
                                case "小计":
                                    pnlWaiMaiWaiMaiSubTot.Visible = false;
                                    break;
                            }
                        }
                    };
                }
            }
        }

        /// <summary>
        /// The counterpart of InitWaiMaiCheckAction for the first tab. It uses the same
        /// caption-to-panel dispatch over grbFoodBaseInfo and grbFoodTypeInfo, but without the
        /// consignee, address and deliveryman lines.
        /// </summary>
        private void InitFoodCheckAction()
        {
            // Twelve captions are handled here, matching the twelve checkboxes the designer places
            // in this group. A checkbox added with a new caption needs a matching case in both
            // branches.
            foreach (Control control in grbFoodBaseInfo.Controls)
            {
                if (control is CheckBox)
                {
                    var name = control.Text;
                    var cbx = control as CheckBox;
                    cbx.CheckedChanged += (param0, param1) =>
                    {
                        if (cbx.Checked)
                        {
                            switch (name)
                            {
                                case "门店名称":
                                    pnlFoodShopName.Visible = true;
                                    break;
                                case "下单人信息":
                                    pnlFoodBuyerInfo.Visible = true;
                                    break;
                                case "单号":
                                    pnlFoodOrderID.Visible = true;
                                    break;
                                case "桌台号":
                                    pnlFoodTableNO.Visible = true;
                                    break;
                                case "下单时间":
                                    pnlFoodOrderAddTime.Visible = true;
                                    break;
                                case "订单状态":
                                    pnlFoodOrderState.Visible = true;
                                    break;
                                case "付款状态":
                                    pnlFoodPayState.Visible = true;
                                    break;
                                case "消费金额":
                                    pnlFoodMoney.Visible = true;
                                    break;
                                case "数量":
                                    pnlFoodNub.Visible = true;
                                    break;
                                case "优惠后金额":
                                    pnlFoodDiscountsMoney.Visible = true;
                                    break;
                                case "实收金额":
                                    pnlFoodRealityMoney.Visible = true;
                                    break;
                                case "备注信息":
                                    pnlFoodRemark.Visible = true;
                                    break;
                            }
                        }
                        else
                        {
                            switch (name)
                            {
                                case "门店名称":
                                    pnlFoodShopName.Visible = false;
                                    break;
                                case "下单人信息":
                                    pnlFoodBuyerInfo.Visible = false;
                                    break;
                                case "单号":
                                    pnlFoodOrderID.Visible = false;
                                    break;
                                case "桌台号":
                                    pnlFoodTableNO.Visible = false;
                                    break;
                                case "下单时间":
                                    pnlFoodOrderAddTime.Visible = false;
                                    break;
                                case "订单状态":
                                    pnlFoodOrderState.Visible = false;
                                    break;
                                case "付款状态":
                                    pnlFoodPayState.Visible = false;
                                    break;
                                case "消费金额":
                                    pnlFoodMoney.Visible = false;
                                    break;
                                case "数量":
                                    pnlFoodNub.Visible = false;
                                    break;
                                case "优惠后金额":
                                    pnlFoodDiscountsMoney.Visible = false;
                                    break;
                                case "实收金额":
                                    pnlFoodRealityMoney.Visible = false;
                                    break;
                                case "备注信息":
                                    pnlFoodRemark.Visible = false;
                                    break;
                            }
                        }
                    };
                }
            }
            // The per-item columns sit in flplnFoodType, so hiding one shifts the remaining
            // columns left within the row.
            foreach (Control control in grbFoodTypeInfo.Controls)
            {
                if (control is CheckBox)
                {
                    var name = control.Text;
                    var cbx = control as CheckBox;
                    cbx.CheckedChanged += (param0, param1) =>
                    {
                        if (cbx.Checked)
                        {
                            switch (name)
                            {
                                case "名称":
                                    pnlFoodFoodName.Visible = true;
                                    break;
                                case "数量":
                                    pnlFoodFoodNub.Visible = true;
                                    break;
                                case "单价":
                                    pnlFoodFoodPrice.Visible = true;
                                    break;
                                case "小计":
                                    pnlFoodFoodTot.Visible = true;
                                    break;
                            }
                        }
                        else
                        {
                            switch (name)
                            {
                                case "名称":
                                    pnlFoodFoodName.Visible = false;
                                    break;
                                case "数量":
                                    pnlFoodFoodNub.Visible = false;
                                    break;
                                case "单价":
                                    pnlFoodFoodPrice.Visible = false;
                                    break;
                                case "小计":
                                    pnlFoodFoodTot.Visible = false;
                                    break;
                            }
                        }
                    };
                }
            }
        }

        /// <summary>
        /// Called by WinForms when the window handle is created, so the extra class style applies
        /// from the first creation onward.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                // ORed into the style bits so every style the base Form already set is kept. The
                // form has no border (FormBorderStyle.None), and this bit is what gives it an
                // outline shadow.
                handleParam.ClassStyle |= 0x20000; //CS_DROPSHADOW 
                return handleParam;
            }
        }

        /// <summary>
        /// 初始化窗体显示位置
        /// </summary>
        /// <param name="appContext"></param>
        private void InitFormStyle(IAppContext appContext)
        {
            // Keeps this dialog off the taskbar and above other windows. It is shown on top of the
            // host's main window.
            ShowInTaskbar = false;
            //显示在E0Pos窗口的左上角偏移(30,30)
            TopMost = true; //置顶，还是用顶层方法。
            try
            {
                // Control.FromHandle returns null when the handle does not belong to a WinForms
                // control in this process. The next line then throws, and the empty catch leaves
                // Location unchanged.
                var parentForm = Control.FromHandle(appContext.MainHandle) as Form;
                // Offset of 30 pixels right and down from the host window's top-left corner. For
                // example, a main form at (100, 200) gives (130, 230).
                this.Location = new Point(parentForm.Location.X + 30, parentForm.Location.Y + 30);
            }
            catch (Exception)
            {
            }
        }

        private void InitStyle()
        {
            // Enables double-buffered, user-painted drawing that repaints on resize.
            SetStyle(ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            // The designer Tag is a format pattern. Filling it with "normal" requests
            // "btn_close_normal.png" from ImagesContainer.
            pbClose.Image =
                ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));
        }

        private void InitEvent()
        {
            // Both the title bar and its caption label start and continue a drag, so the caption
            // does not block grabbing the window.
            pnlTitle.MouseDown += DragFromDown;
            lblApplicationName.MouseDown += DragFromDown;
            pnlTitle.MouseMove += DragFromMove;
            lblApplicationName.MouseMove += DragFromMove;
            //关闭按钮事件
            pbClose.MouseEnter += NavigateStyleTool.ImageMouseEnter;
            pbClose.MouseLeave += NavigateStyleTool.ImageMouseLeave;
            pbClose.MouseDown += NavigateStyleTool.ImageMouseDown;
            pbClose.MouseUp += NavigateStyleTool.ImageMouseUp;
            // The close picture box uses the parameterless CloseForm. The Cancel labels below bind
            // the overload that matches the Click signature.
            pbClose.Click += (sender, args) => CloseForm();

            // Both tab headers share NavClick, which tells them apart by their designer Tag values
            // "1" and "2".
            lblNav2.Click += NavClick;
            lblNav1.Click += NavClick;
            #region 菜品
            //菜品取消按钮事件    
            lblCancel.MouseEnter += ControlCommStyle.CancelControlMouseEnter;
            lblCancel.MouseLeave += ControlCommStyle.CancelControlMouseLeave;
            lblCancel.MouseDown += ControlCommStyle.CancelControlMouseDown;
            lblCancel.MouseUp += ControlCommStyle.CancelControlMouseUp;
            // Cancel disposes the form immediately. Checkbox edits have only touched the preview,
            // not the shared config, so nothing needs rolling back.
            lblCancel.Click += CloseForm;
            //菜品保存按钮事件
            lblSave.MouseEnter += ControlCommStyle.ControlMouseEnter;
            lblSave.MouseLeave += ControlCommStyle.ControlMouseLeave;
            lblSave.MouseDown += ControlCommStyle.ControlMouseDown;
            lblSave.MouseUp += ControlCommStyle.ControlMouseUp;
            // The Save labels on both tabs call the same Save, which stores both tabs' checkboxes
            // whichever tab is showing.
            lblSave.Click += Save;
            #endregion
            #region 外卖
            //外卖取消按钮事件
            lblWaiMaiCancel.MouseEnter += ControlCommStyle.CancelControlMouseEnter;
            lblWaiMaiCancel.MouseLeave += ControlCommStyle.CancelControlMouseLeave;
            lblWaiMaiCancel.MouseDown += ControlCommStyle.CancelControlMouseDown;
            lblWaiMaiCancel.MouseUp += ControlCommStyle.CancelControlMouseUp;
            lblWaiMaiCancel.Click += CloseForm;
            //外卖保存按钮事件
            lblWaiMaiSave.MouseEnter += ControlCommStyle.ControlMouseEnter;
            lblWaiMaiSave.MouseLeave += ControlCommStyle.ControlMouseLeave;
            lblWaiMaiSave.MouseDown += ControlCommStyle.ControlMouseDown;
            lblWaiMaiSave.MouseUp += ControlCommStyle.ControlMouseUp;
            lblWaiMaiSave.Click += Save;
            #endregion

        }
        /// <summary>
        /// Copies every checkbox state into the shared config object in place, persists it,
        /// confirms, and closes. Any exception is logged, the user is told the save failed, and the
        /// form stays open.
        /// </summary>
        private void Save(object sender, EventArgs e)
        {
            try
            {
                // This is the cached instance itself, so each assignment changes the in-memory
                // config that other readers of GlobalCacheService see, even before SaveConfig
                // runs. If the cache holds null, the first assignment throws and the catch below
                // reports failure.
                SeparateConfig separateConfig = GlobalCacheService.Instance.SeparatePrintConfigInfo;
                separateConfig.ccbBFoodRemark = ccbFoodRemark.Checked;
                separateConfig.ccbBFoodRealityMoney = ccbFoodRealityMoney.Checked;
                separateConfig.ccbBFoodDiscountsMoney = ccbFoodDiscountsMoney.Checked;
                separateConfig.ccbBFoodNub = ccbFoodNub.Checked;
                separateConfig.ccbBFoodMoney = ccbFoodMoney.Checked;
                separateConfig.ccbBFoodPayState = ccbFoodPayState.Checked;
                separateConfig.cbbBOrderState = cbbOrderState.Checked;
                separateConfig.ccbBFoodOrderAddTime = ccbFoodOrderAddTime.Checked;
                separateConfig.ccbBTableNO = ccbTableNO.Checked;
                separateConfig.ccbBFoodOrderID = ccbFoodOrderID.Checked;
                separateConfig.ccbBFoodBuyerInfo = ccbFoodBuyerInfo.Checked;
                separateConfig.ccbBFoodShopName = ccbFoodShopName.Checked;
                separateConfig.ccbBFoodSubTotal = ccbFoodSubTotal.Checked;
                separateConfig.ccbBFoodCount = ccbFoodCount.Checked;
                separateConfig.ccbBFoodPrice = ccbFoodPrice.Checked;
                separateConfig.ccbBFoodTypeName = ccbFoodTypeName.Checked;

                // For the takeaway item columns, the checkboxes with the 2 suffix are the ones
                // written. InitCheckedData reads the same four fields back.
                separateConfig.ccbBWaiMaiAddress = ccbWaiMaiAddress.Checked;
                separateConfig.ccbBWaiMaiDeliveryman = ccbWaiMaiDeliveryman.Checked;
                separateConfig.ccbBWaiMaiConsignee = ccbWaiMaiConsignee.Checked;
                separateConfig.ccbBWaiMaiRealityMoney = ccbWaiMaiRealityMoney.Checked;
                separateConfig.ccbBWaiMaiDiscountsMoney = ccbWaiMaiDiscountsMoney.Checked;
                separateConfig.ccbBWaiMaiNub = ccbWaiMaiNub.Checked;
                separateConfig.ccbBWaiMaiMoney = ccbWaiMaiMoney.Checked;
                separateConfig.ccbBWaiMaiPayState = ccbWaiMaiPayState.Checked;
                separateConfig.cbbBWaiMaiOrderState = cbbWaiMaiOrderState.Checked;
                separateConfig.ccbBWaiMaiOrderAddTime = ccbWaiMaiOrderAddTime.Checked;
                separateConfig.ccbBWaiMaiTableNO = ccbWaiMaiTableNO.Checked;
                separateConfig.ccbBWaiMaiOrderID = ccbWaiMaiOrderID.Checked;
                separateConfig.ccbBWaiMaiBuyerInfo = ccbWaiMaiBuyerInfo.Checked;
                separateConfig.ccbBWaiMaiShopName = ccbWaiMaiShopName.Checked;
                separateConfig.ccbBWaiMaiTot2 = ccbWaiMaiTot2.Checked;
                separateConfig.ccbBWaiMaiCount2 = ccbWaiMaiCount2.Checked;
                separateConfig.ccbBWaiMaiPrice2 = ccbWaiMaiPrice2.Checked;
                separateConfig.ccbBWaiMaiName2 = ccbWaiMaiName2.Checked;

                // The enum value selects which configuration section the cache service writes out.
                GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.SeparateConfig);
                LFMessageBox.Show("保存配置成功。", "提示");
                // Closing happens only after the message box returns, so the form is still up
                // while the confirmation shows.
                CloseForm();
            }
            catch (Exception exception)
            {
                // The exception goes to the log only. The user sees a generic failure message, and
                // whatever fields were already assigned above stay changed in the cached object.
                LogUtil.ErrorLog("保存配置异常", exception);
                LFMessageBox.Show("保存失败!");
            }
        }

        /// <summary>
        /// 读取数据,并初始化被选中值
        /// </summary>
        private void InitCheckedData()
        {
            // With no cached config, every checkbox keeps its designer state and every preview
            // panel keeps its designer visibility.
            if (GlobalCacheService.Instance.SeparatePrintConfigInfo == null)
            {
                return;
            }
            SeparateConfig separateConfig = GlobalCacheService.Instance.SeparatePrintConfigInfo;
            // Each assignment can raise CheckedChanged and run the preview handlers wired earlier
            // in the constructor. The field-to-checkbox pairs here mirror Save one for one, so a
            // flag added in one method needs the same line in the other.
            ccbFoodRemark.Checked = separateConfig.ccbBFoodRemark;
            ccbFoodRealityMoney.Checked = separateConfig.ccbBFoodRealityMoney;
            ccbFoodDiscountsMoney.Checked = separateConfig.ccbBFoodDiscountsMoney;
            ccbFoodNub.Checked = separateConfig.ccbBFoodNub;
            ccbFoodMoney.Checked = separateConfig.ccbBFoodMoney;
            ccbFoodPayState.Checked = separateConfig.ccbBFoodPayState;
            cbbOrderState.Checked = separateConfig.cbbBOrderState;
            ccbFoodOrderAddTime.Checked = separateConfig.ccbBFoodOrderAddTime;
            ccbTableNO.Checked = separateConfig.ccbBTableNO;
            ccbFoodOrderID.Checked = separateConfig.ccbBFoodOrderID;
            ccbFoodBuyerInfo.Checked = separateConfig.ccbBFoodBuyerInfo;
            ccbFoodShopName.Checked = separateConfig.ccbBFoodShopName;
            ccbFoodSubTotal.Checked = separateConfig.ccbBFoodSubTotal;
            ccbFoodCount.Checked = separateConfig.ccbBFoodCount;
            ccbFoodPrice.Checked = separateConfig.ccbBFoodPrice;
            ccbFoodTypeName.Checked = separateConfig.ccbBFoodTypeName;

            ccbWaiMaiAddress.Checked = separateConfig.ccbBWaiMaiAddress;
            ccbWaiMaiDeliveryman.Checked = separateConfig.ccbBWaiMaiDeliveryman;
            ccbWaiMaiConsignee.Checked = separateConfig.ccbBWaiMaiConsignee;
            ccbWaiMaiRealityMoney.Checked = separateConfig.ccbBWaiMaiRealityMoney;
            ccbWaiMaiDiscountsMoney.Checked = separateConfig.ccbBWaiMaiDiscountsMoney;
            ccbWaiMaiNub.Checked = separateConfig.ccbBWaiMaiNub;
            ccbWaiMaiMoney.Checked = separateConfig.ccbBWaiMaiMoney;
            ccbWaiMaiPayState.Checked = separateConfig.ccbBWaiMaiPayState;
            cbbWaiMaiOrderState.Checked = separateConfig.cbbBWaiMaiOrderState;
            ccbWaiMaiOrderAddTime.Checked = separateConfig.ccbBWaiMaiOrderAddTime;
            ccbWaiMaiTableNO.Checked = separateConfig.ccbBWaiMaiTableNO;
            ccbWaiMaiOrderID.Checked = separateConfig.ccbBWaiMaiOrderID;
            ccbWaiMaiBuyerInfo.Checked = separateConfig.ccbBWaiMaiBuyerInfo;
            ccbWaiMaiShopName.Checked = separateConfig.ccbBWaiMaiShopName;
            ccbWaiMaiTot2.Checked = separateConfig.ccbBWaiMaiTot2;
            ccbWaiMaiCount2.Checked = separateConfig.ccbBWaiMaiCount2;
            ccbWaiMaiPrice2.Checked = separateConfig.ccbBWaiMaiPrice2;
            ccbWaiMaiName2.Checked = separateConfig.ccbBWaiMaiName2;
        }

        /// <summary>
        /// 设置屏蔽层影藏
        /// </summary>
        /// <param name="handle"></param>
        public static void SetOpaqueLayerFrmHide(IntPtr handle)
        {
            // Sends the fixed message number with both parameters set to 1 to the given window
            // handle. The method is static and uses no form state, so it can be called without an
            // instance.
            Win32Utils.SendMessage(handle, 1133, 1, 1);
        }

        /// <summary>
        /// Event-handler shape of CloseForm. Disposing destroys the window and raises Disposed,
        /// which detaches the ColorService handler.
        /// </summary>
        private void CloseForm(object sender, EventArgs e)
        {
            // Runs the designer Dispose override, which also disposes the components container
            // when it exists.
            Dispose();
        }

        /// <summary>
        /// 左右按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NavClick(object sender, EventArgs e)
        {
            // Only Labels are handled. Any other sender is ignored.
            Label label = sender as Label;
            if (label != null)
            {
                // The Tag values come from the designer ("1" on lblNav1, "2" on lblNav2). Any
                // other tag matches no case and changes nothing.
                switch (label.Tag.ToString())
                {
                    case "1":
                        // The active tab's underline is 2 pixels tall in the theme color, and the
                        // inactive one is 1 pixel tall in silver. Exactly one settings container
                        // is visible at a time.
                        lblPrintSet.BackColor = Color.Silver;
                        lblPrintSet.Height = 1;
                        lblProgameSet.BackColor = ColorService.Instance.NormalColor;
                        lblProgameSet.Height = 2;
                        pnlFoodSettingContainer.Visible = true;
                        pnlWaiMaiSettingContainer.Visible = false;
                        break;
                    case "2":
                        // Mirror of the first case: the takeaway tab gets the thick theme-colored
                        // underline, and its container replaces the first tab's.
                        lblProgameSet.BackColor = Color.Silver;
                        lblProgameSet.Height = 1;
                        lblPrintSet.BackColor = ColorService.Instance.NormalColor;
                        lblPrintSet.Height = 2;
                        pnlFoodSettingContainer.Visible = false;
                        pnlWaiMaiSettingContainer.Visible = true;
                        break;
                }
            }
        }

        private void DragFromDown(object sender, MouseEventArgs e)
        {
            // Stores the press point relative to the clicked control, less 1 pixel. For a press at
            // (50, 10) on pnlTitle, the offsets become 49 and 9.
            _formx = e.X - 1;
            _formy = e.Y - 1;
        }

        private void DragFromMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Moves the form so the stored offset stays under the cursor while the left button
                // is held. With offsets 49 and 9 and the cursor at screen (600, 300), Left becomes
                // 551 and Top becomes 291.
                Left = Cursor.Position.X - _formx;
                Top = Cursor.Position.Y - _formy;
            }
        }

        /// <summary>
        /// Parameterless close used by the close picture box and by a successful Save.
        /// </summary>
        private void CloseForm()
        {
            Dispose();
        }

        /// <summary>
        /// Applies the current theme color to the title bar, the first tab's underline and both
        /// Save labels. It runs once at construction and again on every theme change.
        /// </summary>
        private void InitControlColor()
        {
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
            lblProgameSet.BackColor = ColorService.Instance.NormalColor;
            lblSave.BackColor = ColorService.Instance.NormalColor;
            lblWaiMaiSave.BackColor = ColorService.Instance.NormalColor;
        }

        /// <summary>
        /// Reapplies the theme color to the same four controls whenever ColorService raises its
        /// change event.
        /// </summary>
        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }
    }
}
