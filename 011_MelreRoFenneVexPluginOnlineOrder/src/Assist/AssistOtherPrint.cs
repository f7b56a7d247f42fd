/*
 * Lets the user pick which fields appear on a separately printed slip. There is one tab for
 * dine-in orders and one for takeaway orders, and each shows a check box list beside a live
 * preview. The full constructor wires the drag, close, save and tab handlers and hooks every check
 * box to show or hide its preview panel. It then loads the saved choices from the cached
 * separate-print config, so loaded values pass through the same handlers into the preview. Save
 * copies every check box of both tabs back into that config, persists it and disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Plugin.OnlineOrder.Common;
using MelreRo.FenneVex.Plugin.OnlineOrder.Controls;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Assist
{
    public partial class AssistOtherPrint : Form
    {
        /// <summary>
        /// Host context kept from the constructor; the main window handle used for placement is
        /// read from the same object.
        /// </summary>
        private IAppContext _appContext;
        /// <summary>
        /// Cursor offset inside the pressed title control, captured by DragFromDown and subtracted
        /// in DragFromMove; being static, every open instance shares one offset.
        /// </summary>
        private static int _formx;
        private static int _formy;

        /// <summary>
        /// Builds only the designer layout: no styling, events, saved settings or color
        /// subscription, and _appContext stays null.
        /// </summary>
        public AssistOtherPrint()
        {
            InitializeComponent();
        }

        public AssistOtherPrint(IAppContext appContext)
        {
            InitializeComponent();
            _appContext = appContext;
            InitStyle();
            InitEvent();
            InitControlColor();
            // The handler stays attached to the shared ColorService until this form is disposed.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            Disposed += (sender, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
            // Placement only moves the window, and its errors are swallowed, so it cannot stop
            // construction.
            InitFormStyle(appContext);
            // Handlers are attached before InitCheckedData so that each loaded value differing
            // from the designer default raises CheckedChanged and updates the preview; a box whose
            // loaded value equals its default raises nothing and its panel keeps its designer
            // visibility.
            InitFoodCheckAction();
            InitWaiMaiCheckAction();
            InitCheckedData();
        }

        /// <summary>
        /// Maps each takeaway check box to its preview panel by the box's Text, looked up when the
        /// box changes. Each group has its own switch, so "数量" in the base-info group drives
        /// pnlWaiMaiNub while the same label in the item group drives pnlWaiMaiWaiMaiCount. A Text
        /// with no matching case, such as a box renamed in the designer, silently changes nothing.
        /// </summary>
        private void InitWaiMaiCheckAction()
        {
            foreach (Control control in grbWaiMaiBaseInfo.Controls)
            {
                // Group boxes may hold controls other than check boxes; those are skipped.
                CheckBox checkBox = control as CheckBox;
                if (checkBox == null)
                {
                    continue;
                }
                // Text is read once here, so changing a box's Text later does not change which
                // panel it drives.
                string text = checkBox.Text;
                checkBox.CheckedChanged += (sender, e) =>
                {
                    // Panel visibility mirrors the box; unchecking "门店名称" sets
                    // pnlWaiMaiShopName.Visible to false and the flow layout closes the gap.
                    bool visible = checkBox.Checked;
                    switch (text)
                    {
                        case "门店名称":
                            pnlWaiMaiShopName.Visible = visible;
                            break;
                        case "下单人信息":
                            pnlWaiMaiBuyer.Visible = visible;
                            break;
                        case "单号":
                            pnlWaiMaiOrderID.Visible = visible;
                            break;
                        case "桌台号":
                            pnlWaiMaiTableNO.Visible = visible;
                            break;
                        case "下单时间":
                            pnlWaiMaiOrderAddTime.Visible = visible;
                            break;
                        case "订单状态":
                            pnlWaiMaiOrderState.Visible = visible;
                            break;
                        case "付款状态":
                            pnlWaiMaiPayState.Visible = visible;
                            break;
                        case "消费金额":
                            pnlWaiMaiPayMoney.Visible = visible;
                            break;
                        case "数量":
                            pnlWaiMaiNub.Visible = visible;
                            break;
                        case "优惠后金额":
                            pnlWaiMaiDiscountMoney.Visible = visible;
                            break;
                        case "实收金额":
                            pnlWaiMaiRealIncomeMoney.Visible = visible;
                            break;
                        case "备注信息":
                            pnlWaiMaiRemark.Visible = visible;
                            break;
                        case "收货人":
                            pnlWaiMaiConsignee.Visible = visible;
                            break;
                        case "收货地址":
                            pnlWaiMaiAddress.Visible = visible;
                            break;
                        case "送货员":
                            pnlWaiMaiDeliveryMan.Visible = visible;
                            break;
                    }
                };
            }
            // Item boxes toggle the columns of the nested item flow layout, so hiding one column
            // shifts the remaining ones left.
            foreach (Control control in grbWaiMaiTypeInfo.Controls)
            {
                CheckBox checkBox = control as CheckBox;
                if (checkBox == null)
                {
                    continue;
                }
                string text = checkBox.Text;
                checkBox.CheckedChanged += (sender, e) =>
                {
                    bool visible = checkBox.Checked;
                    switch (text)
                    {
                        case "名称":
                            pnlWaiMaiWaiMaiType.Visible = visible;
                            break;
                        case "数量":
                            pnlWaiMaiWaiMaiCount.Visible = visible;
                            break;
                        case "单价":
                            pnlWaiMaiWaiMaiPrice.Visible = visible;
                            break;
                        case "小计":
                            pnlWaiMaiWaiMaiSubTot.Visible = visible;
                            break;
                    }
                };
            }
        }

        /// <summary>
        /// Same text-based mapping for the dine-in tab: the twelve base-info boxes toggle rows of
        /// flplnFoodPre, and the item boxes toggle columns of flplnFoodType. There are no
        /// consignee, address or delivery cases here because the dine-in base group has no such
        /// boxes.
        /// </summary>
        private void InitFoodCheckAction()
        {
            foreach (Control control in grbFoodBaseInfo.Controls)
            {
                CheckBox checkBox = control as CheckBox;
                if (checkBox == null)
                {
                    continue;
                }
                string text = checkBox.Text;
                checkBox.CheckedChanged += (sender, e) =>
                {
                    bool visible = checkBox.Checked;
                    switch (text)
                    {
                        case "门店名称":
                            pnlFoodShopName.Visible = visible;
                            break;
                        case "下单人信息":
                            pnlFoodBuyerInfo.Visible = visible;
                            break;
                        case "单号":
                            pnlFoodOrderID.Visible = visible;
                            break;
                        case "桌台号":
                            pnlFoodTableNO.Visible = visible;
                            break;
                        case "下单时间":
                            pnlFoodOrderAddTime.Visible = visible;
                            break;
                        case "订单状态":
                            pnlFoodOrderState.Visible = visible;
                            break;
                        case "付款状态":
                            pnlFoodPayState.Visible = visible;
                            break;
                        case "消费金额":
                            pnlFoodMoney.Visible = visible;
                            break;
                        case "数量":
                            pnlFoodNub.Visible = visible;
                            break;
                        case "优惠后金额":
                            pnlFoodDiscountsMoney.Visible = visible;
                            break;
                        case "实收金额":
                            pnlFoodRealityMoney.Visible = visible;
                            break;
                        case "备注信息":
                            pnlFoodRemark.Visible = visible;
                            break;
                    }
                };
            }
            foreach (Control control in grbFoodTypeInfo.Controls)
            {
                CheckBox checkBox = control as CheckBox;
                if (checkBox == null)
                {
                    continue;
                }
                string text = checkBox.Text;
                checkBox.CheckedChanged += (sender, e) =>
                {
                    bool visible = checkBox.Checked;
                    switch (text)
                    {
                        case "名称":
                            pnlFoodFoodName.Visible = visible;
                            break;
                        case "数量":
                            pnlFoodFoodNub.Visible = visible;
                            break;
                        case "单价":
                            pnlFoodFoodPrice.Visible = visible;
                            break;
                        case "小计":
                            pnlFoodFoodTot.Visible = visible;
                            break;
                    }
                };
            }
        }

        /// <summary>
        /// WinForms reads this when the window handle is created, so the added class style applies
        /// from the first show.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // drop shadow
                createParams.ClassStyle |= 0x20000;
                return createParams;
            }
        }

        /// <summary>
        /// Keeps the dialog out of the taskbar and above other windows, then offsets it 30 pixels
        /// right and down from the host main form; a main form at (100, 80) puts this one at (130,
        /// 110). If the handle does not resolve to a Form, mainForm is null, the exception is
        /// caught and Location is left unchanged.
        /// </summary>
        private void InitFormStyle(IAppContext appContext)
        {
            ShowInTaskbar = false;
            TopMost = true;
            try
            {
                Form mainForm = Control.FromHandle(appContext.MainHandle) as Form;
                Location = new Point(mainForm.Location.X + 30, mainForm.Location.Y + 30);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Double-buffered user painting with full repaint on resize limits flicker. The close icon
        /// name comes from the Tag pattern: "btn_close_{0}.png" formatted with "normal" gives
        /// "btn_close_normal.png".
        /// </summary>
        private void InitStyle()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            pbClose.Image = ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));
        }

        /// <summary>
        /// The title panel and title label share the drag handlers so the window moves from either.
        /// Both tabs' Save buttons run the same Save, which stores both tabs at once; Cancel and
        /// the close icon dispose the form without saving.
        /// </summary>
        private void InitEvent()
        {
            pnlTitle.MouseDown += DragFromDown;
            lblApplicationName.MouseDown += DragFromDown;
            pnlTitle.MouseMove += DragFromMove;
            lblApplicationName.MouseMove += DragFromMove;
            pbClose.MouseEnter += NavigateStyleTool.ImageMouseEnter;
            pbClose.MouseLeave += NavigateStyleTool.ImageMouseLeave;
            pbClose.MouseDown += NavigateStyleTool.ImageMouseDown;
            pbClose.MouseUp += NavigateStyleTool.ImageMouseUp;
            pbClose.Click += (sender, args) => CloseForm();
            lblNav2.Click += NavClick;
            lblNav1.Click += NavClick;
            lblCancel.MouseEnter += ControlCommStyle.CancelControlMouseEnter;
            lblCancel.MouseLeave += ControlCommStyle.CancelControlMouseLeave;
            lblCancel.MouseDown += ControlCommStyle.CancelControlMouseDown;
            lblCancel.MouseUp += ControlCommStyle.CancelControlMouseUp;
            lblCancel.Click += CloseForm;
            lblSave.MouseEnter += ControlCommStyle.ControlMouseEnter;
            lblSave.MouseLeave += ControlCommStyle.ControlMouseLeave;
            lblSave.MouseDown += ControlCommStyle.ControlMouseDown;
            lblSave.MouseUp += ControlCommStyle.ControlMouseUp;
            lblSave.Click += Save;
            lblWaiMaiCancel.MouseEnter += ControlCommStyle.CancelControlMouseEnter;
            lblWaiMaiCancel.MouseLeave += ControlCommStyle.CancelControlMouseLeave;
            lblWaiMaiCancel.MouseDown += ControlCommStyle.CancelControlMouseDown;
            lblWaiMaiCancel.MouseUp += ControlCommStyle.CancelControlMouseUp;
            lblWaiMaiCancel.Click += CloseForm;
            lblWaiMaiSave.MouseEnter += ControlCommStyle.ControlMouseEnter;
            lblWaiMaiSave.MouseLeave += ControlCommStyle.ControlMouseLeave;
            lblWaiMaiSave.MouseDown += ControlCommStyle.ControlMouseDown;
            lblWaiMaiSave.MouseUp += ControlCommStyle.ControlMouseUp;
            lblWaiMaiSave.Click += Save;
        }

        /// <summary>
        /// On success the message box blocks until dismissed, then the form is disposed. Any
        /// exception is logged and reported, and the form stays open with its edits; this includes
        /// a null cached config, which fails on the first assignment.
        /// </summary>
        private void Save(object sender, EventArgs e)
        {
            try
            {
                // The cached object is edited, so the customer and merchant copies' settings in the
                // same file stay as they are.
                SeparateConfig config = GlobalCacheService.Instance.SeparatePrintConfigInfo;
                config.ccbOFoodRemark = ccbFoodRemark.Checked;
                config.ccbOFoodRealityMoney = ccbFoodRealityMoney.Checked;
                config.ccbOFoodDiscountsMoney = ccbFoodDiscountsMoney.Checked;
                config.ccbOFoodNub = ccbFoodNub.Checked;
                config.ccbOFoodMoney = ccbFoodMoney.Checked;
                config.ccbOFoodPayState = ccbFoodPayState.Checked;
                config.cbbOOrderState = cbbOrderState.Checked;
                config.ccbOFoodOrderAddTime = ccbFoodOrderAddTime.Checked;
                config.ccbOTableNO = ccbTableNO.Checked;
                config.ccbOFoodOrderID = ccbFoodOrderID.Checked;
                config.ccbOFoodBuyerInfo = ccbFoodBuyerInfo.Checked;
                config.ccbOFoodShopName = ccbFoodShopName.Checked;
                config.ccbOFoodSubTotal = ccbFoodSubTotal.Checked;
                config.ccbOFoodCount = ccbFoodCount.Checked;
                config.ccbOFoodPrice = ccbFoodPrice.Checked;
                config.ccbOFoodTypeName = ccbFoodTypeName.Checked;
                config.ccbOWaiMaiAddress = ccbWaiMaiAddress.Checked;
                config.ccbOWaiMaiDeliveryman = ccbWaiMaiDeliveryman.Checked;
                config.ccbOWaiMaiConsignee = ccbWaiMaiConsignee.Checked;
                config.ccbOWaiMaiRealityMoney = ccbWaiMaiRealityMoney.Checked;
                config.ccbOWaiMaiDiscountsMoney = ccbWaiMaiDiscountsMoney.Checked;
                config.ccbOWaiMaiNub = ccbWaiMaiNub.Checked;
                config.ccbOWaiMaiMoney = ccbWaiMaiMoney.Checked;
                config.ccbOWaiMaiPayState = ccbWaiMaiPayState.Checked;
                config.cbbOWaiMaiOrderState = cbbWaiMaiOrderState.Checked;
                config.ccbOWaiMaiOrderAddTime = ccbWaiMaiOrderAddTime.Checked;
                config.ccbOWaiMaiTableNO = ccbWaiMaiTableNO.Checked;
                config.ccbOWaiMaiOrderID = ccbWaiMaiOrderID.Checked;
                config.ccbOWaiMaiBuyerInfo = ccbWaiMaiBuyerInfo.Checked;
                config.ccbOWaiMaiShopName = ccbWaiMaiShopName.Checked;
                config.ccbOWaiMaiTot2 = ccbWaiMaiTot2.Checked;
                config.ccbOWaiMaiCount2 = ccbWaiMaiCount2.Checked;
                config.ccbOWaiMaiPrice2 = ccbWaiMaiPrice2.Checked;
                config.ccbOWaiMaiName2 = ccbWaiMaiName2.Checked;
                // Reassigns the same instance through the property, then SaveConfig with
                // SaveConfigEnum.SeparatePrintConfig persists that section.
                GlobalCacheService.Instance.SeparatePrintConfigInfo = config;
                GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.SeparatePrintConfig);
                LFMessageBox.Show("保存配置成功。", "提示");
                CloseForm();
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("保存配置异常", ex);
                MessageBox.Show("保存失败!");
            }
        }

        /// <summary>
        /// With no cached config, every box keeps its designer state and the preview stays as laid
        /// out. Otherwise each box takes its stored value, and because handlers are already
        /// attached, a stored false on a box that starts checked hides the matching preview panel
        /// at load.
        /// </summary>
        private void InitCheckedData()
        {
            if (GlobalCacheService.Instance.SeparatePrintConfigInfo == null)
            {
                return;
            }
            SeparateConfig config = GlobalCacheService.Instance.SeparatePrintConfigInfo;
            ccbFoodRemark.Checked = config.ccbOFoodRemark;
            ccbFoodRealityMoney.Checked = config.ccbOFoodRealityMoney;
            ccbFoodDiscountsMoney.Checked = config.ccbOFoodDiscountsMoney;
            ccbFoodNub.Checked = config.ccbOFoodNub;
            ccbFoodMoney.Checked = config.ccbOFoodMoney;
            ccbFoodPayState.Checked = config.ccbOFoodPayState;
            cbbOrderState.Checked = config.cbbOOrderState;
            ccbFoodOrderAddTime.Checked = config.ccbOFoodOrderAddTime;
            ccbTableNO.Checked = config.ccbOTableNO;
            ccbFoodOrderID.Checked = config.ccbOFoodOrderID;
            ccbFoodBuyerInfo.Checked = config.ccbOFoodBuyerInfo;
            ccbFoodShopName.Checked = config.ccbOFoodShopName;
            ccbFoodSubTotal.Checked = config.ccbOFoodSubTotal;
            ccbFoodCount.Checked = config.ccbOFoodCount;
            ccbFoodPrice.Checked = config.ccbOFoodPrice;
            ccbFoodTypeName.Checked = config.ccbOFoodTypeName;
            ccbWaiMaiAddress.Checked = config.ccbOWaiMaiAddress;
            ccbWaiMaiDeliveryman.Checked = config.ccbOWaiMaiDeliveryman;
            ccbWaiMaiConsignee.Checked = config.ccbOWaiMaiConsignee;
            ccbWaiMaiRealityMoney.Checked = config.ccbOWaiMaiRealityMoney;
            ccbWaiMaiDiscountsMoney.Checked = config.ccbOWaiMaiDiscountsMoney;
            ccbWaiMaiNub.Checked = config.ccbOWaiMaiNub;
            ccbWaiMaiMoney.Checked = config.ccbOWaiMaiMoney;
            ccbWaiMaiPayState.Checked = config.ccbOWaiMaiPayState;
            cbbWaiMaiOrderState.Checked = config.cbbOWaiMaiOrderState;
            ccbWaiMaiOrderAddTime.Checked = config.ccbOWaiMaiOrderAddTime;
            ccbWaiMaiTableNO.Checked = config.ccbOWaiMaiTableNO;
            ccbWaiMaiOrderID.Checked = config.ccbOWaiMaiOrderID;
            ccbWaiMaiBuyerInfo.Checked = config.ccbOWaiMaiBuyerInfo;
            ccbWaiMaiShopName.Checked = config.ccbOWaiMaiShopName;
            ccbWaiMaiTot2.Checked = config.ccbOWaiMaiTot2;
            ccbWaiMaiCount2.Checked = config.ccbOWaiMaiCount2;
            ccbWaiMaiPrice2.Checked = config.ccbOWaiMaiPrice2;
            ccbWaiMaiName2.Checked = config.ccbOWaiMaiName2;
        }

        /// <summary>
        /// Static helper acting on whatever window handle the caller passes, not on this form; the
        /// send result is not returned.
        /// </summary>
        public static void SetOpaqueLayerFrmHide(IntPtr handle)
        {
            Win32Utils.SendMessage(handle, 1133, 1, 1);
        }

        /// <summary>
        /// Disposing closes and destroys the window and raises Disposed, which unhooks the color
        /// handler attached in the constructor.
        /// </summary>
        private void CloseForm(object sender, EventArgs e)
        {
            base.Dispose();
        }

        /// <summary>
        /// Tag "1" selects the dine-in tab and "2" the takeaway tab. The active tab's underline
        /// gets the theme color at 2 px height, the other turns silver at 1 px, and only the active
        /// tab's settings container is visible. Senders that are not labels, and any other tag,
        /// change nothing.
        /// </summary>
        private void NavClick(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label == null)
            {
                return;
            }
            string tag = label.Tag.ToString();
            if (tag == "1")
            {
                lblPrintSet.BackColor = Color.Silver;
                lblPrintSet.Height = 1;
                lblProgameSet.BackColor = ColorService.Instance.NormalColor;
                lblProgameSet.Height = 2;
                pnlFoodSettingContainer.Visible = true;
                pnlWaiMaiSettingContainer.Visible = false;
            }
            else if (tag == "2")
            {
                lblProgameSet.BackColor = Color.Silver;
                lblProgameSet.Height = 1;
                lblPrintSet.BackColor = ColorService.Instance.NormalColor;
                lblPrintSet.Height = 2;
                pnlFoodSettingContainer.Visible = false;
                pnlWaiMaiSettingContainer.Visible = true;
            }
        }

        /// <summary>
        /// The offset is relative to whichever control got the press, less one pixel; pressing at
        /// (50, 10) stores (49, 9).
        /// </summary>
        private void DragFromDown(object sender, MouseEventArgs e)
        {
            _formx = e.X - 1;
            _formy = e.Y - 1;
        }

        /// <summary>
        /// Only left-button moves drag; with offset (49, 9) and the cursor at screen (400, 300),
        /// the form's top-left goes to (351, 291).
        /// </summary>
        private void DragFromMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Left = Cursor.Position.X - _formx;
                Top = Cursor.Position.Y - _formy;
            }
        }

        /// <summary>
        /// Parameterless overload used by the close icon's lambda and by Save; same effect as the
        /// event-handler overload.
        /// </summary>
        private void CloseForm()
        {
            base.Dispose();
        }

        /// <summary>
        /// Applies the current theme color to the title bar, the dine-in underline and both Save
        /// buttons; it is rerun on every color change.
        /// </summary>
        private void InitControlColor()
        {
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
            lblProgameSet.BackColor = ColorService.Instance.NormalColor;
            lblSave.BackColor = ColorService.Instance.NormalColor;
            lblWaiMaiSave.BackColor = ColorService.Instance.NormalColor;
        }

        /// <summary>
        /// Event arguments are ignored; the current color is read fresh from ColorService each
        /// time.
        /// </summary>
        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }
    }
}
