/*
 * Edits which fields appear on the 点餐订单 and 外卖订单 split-print tickets. Each page pairs groups of
 * check boxes with a preview column whose rows show or hide as the boxes change. The constructor
 * builds the controls, applies theme colours and window behaviour, and wires a CheckedChanged
 * handler to every check box, keyed by the box's Text. Only then does it copy the cached
 * SeparatePrintConfigInfo values into the boxes, so loading a saved choice also updates the
 * preview. Either Save label writes every box on both pages back into that cached object and
 * persists it with SaveConfig(分单配置), while Cancel, the close picture or a successful save dispose
 * the form; a theme-colour subscription lasts from construction until FormClosed, and two static
 * fields carry the drag offset from MouseDown to MouseMove.
 */
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using MelreRo.FenneVex.Plugin.OnlineOrder.Common;
using MelreRo.FenneVex.Plugin.OnlineOrder.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Assist
{
    /// <summary>
    /// Borderless, top-most dialog whose body stacks two full-size pages inside pnlContext, with
    /// NavClick deciding which page is visible. Saved choices live in the GlobalCacheService
    /// configuration object, which the form reads at start and writes on save.
    /// </summary>
    public class AssistPrint : Form
    {
        #region 字段属性

        /// <summary>
        /// Host context passed to the runtime constructor, which uses it to find the main window
        /// for placement; it stays null when the parameterless constructor is used.
        /// </summary>
        private IAppContext _appContext;
        /// <summary>
        /// Drag offsets are static, so every instance shares them. DragFromDown writes them and
        /// DragFromMove reads them, which means a move without a prior press uses whatever the last
        /// press left, starting at 0.
        /// </summary>
        private static int _formx;
        private static int _formy;
        /// <summary>
        /// Win32 window-class style bit that gives the window a drop shadow. CreateParams ORs it in
        /// because the form has no border of its own.
        /// </summary>
        private const int CS_DROPSHADOW = 0x20000;

        #endregion 字段属性

        #region 控件

        /// <summary>
        /// Designer container that Dispose releases only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lblApplicationName;
        private System.Windows.Forms.Panel plContentTitle;
        private System.Windows.Forms.Label lblNav2;
        /// <summary>
        /// Underline bar under the 外卖订单 tab label (lblNav2). NavClick switches it between a 1 px
        /// silver line and a 2 px theme-coloured line.
        /// </summary>
        private System.Windows.Forms.Label lblPrintSet;
        private System.Windows.Forms.Label lblNav1;
        /// <summary>
        /// Underline bar under the 点餐订单 tab label (lblNav1). It starts as the 2 px active line
        /// because that page is shown first.
        /// </summary>
        private System.Windows.Forms.Label lblProgameSet;
        private System.Windows.Forms.Panel pnlContext;
        /// <summary>
        /// Page for 点餐订单 settings, visible at start. pnlWaiMaiSettingContainer on the next line is
        /// the 外卖订单 page, hidden by the designer until NavClick swaps the two.
        /// </summary>
        private System.Windows.Forms.Panel pnlFoodSettingContainer;
        private System.Windows.Forms.Panel pnlWaiMaiSettingContainer;
        private System.Windows.Forms.GroupBox grbPreview;
        private System.Windows.Forms.GroupBox grbFoodTypeInfo;
        /// <summary>
        /// These four 菜品信息 boxes belong to the 点餐 page. InitFoodCheckAction maps them by Text to
        /// the four cells inside flplnFoodType.
        /// </summary>
        private System.Windows.Forms.CheckBox ccbFoodSubTotal;
        private System.Windows.Forms.CheckBox ccbFoodCount;
        private System.Windows.Forms.CheckBox ccbFoodPrice;
        private System.Windows.Forms.CheckBox ccbFoodTypeName;
        private System.Windows.Forms.GroupBox grbFoodBaseInfo;
        private System.Windows.Forms.CheckBox ccbFoodRemark;
        private System.Windows.Forms.CheckBox ccbFoodRealityMoney;
        private System.Windows.Forms.CheckBox ccbFoodDiscountsMoney;
        private System.Windows.Forms.CheckBox ccbFoodNub;
        private System.Windows.Forms.CheckBox ccbFoodMoney;
        private System.Windows.Forms.CheckBox ccbFoodPayState;
        /// <summary>
        /// The 点餐 page's 订单状态 and 桌台号 boxes are named cbbOrderState and ccbTableNO, without the
        /// Food part. Save and InitCheckedData pair each with the config field of the same name.
        /// </summary>
        private System.Windows.Forms.CheckBox cbbOrderState;
        private System.Windows.Forms.CheckBox ccbFoodOrderAddTime;
        private System.Windows.Forms.CheckBox ccbTableNO;
        private System.Windows.Forms.CheckBox ccbFoodOrderID;
        private System.Windows.Forms.CheckBox ccbFoodBuyerInfo;
        private System.Windows.Forms.CheckBox ccbFoodShopName;
        private System.Windows.Forms.Label lblCancel;
        private System.Windows.Forms.Label lblSave;
        private System.Windows.Forms.GroupBox grbWaiMaiPreview;
        private System.Windows.Forms.GroupBox grbWaiMaiTypeInfo;
        /// <summary>
        /// First set of 外卖 菜品信息 boxes. They share grbWaiMaiTypeInfo and the same Text values with
        /// the ...2 set, so both sets drive the same preview cells; only the ...2 set is read by
        /// Save and written by InitCheckedData.
        /// </summary>
        private System.Windows.Forms.CheckBox ccbWaiMaiSubTotal;
        private System.Windows.Forms.CheckBox ccbWaiMaiCount;
        private System.Windows.Forms.CheckBox ccbWaiMaiPrice;
        private System.Windows.Forms.CheckBox ccbWaiMaiTypeName;
        private System.Windows.Forms.GroupBox grbWaiMaiBaseInfo;
        private System.Windows.Forms.CheckBox ccbWaiMaiConsignee;
        private System.Windows.Forms.CheckBox ccWaiMaiRealityMoney;
        private System.Windows.Forms.CheckBox ccbWaiMaiDiscountsMoney;
        private System.Windows.Forms.CheckBox ccbWaiMaiNub;
        private System.Windows.Forms.CheckBox ccbWaiMaiMoney;
        private System.Windows.Forms.CheckBox ccbWaiMaiPayState;
        private System.Windows.Forms.CheckBox cbbWaiMaiOrderState;
        private System.Windows.Forms.CheckBox ccbWaiMaiOrderAddTime;
        /// <summary>
        /// The designer creates this box hidden, so the user cannot change it, yet it is loaded and
        /// saved like the others. Its preview row, pnlWaiMaiTableNO, also starts hidden.
        /// </summary>
        private System.Windows.Forms.CheckBox ccbWaiMaiTableNO;
        private System.Windows.Forms.CheckBox ccbWaiMaiOrderID;
        private System.Windows.Forms.CheckBox ccbWaiMaiBuyerInfo;
        private System.Windows.Forms.CheckBox ccbWaiMaiShopName;
        private System.Windows.Forms.Label lblWaiMaiCancel;
        private System.Windows.Forms.Label lblWaiMaiSave;
        private System.Windows.Forms.CheckBox ccbWaiMaiRealityMoney;
        private System.Windows.Forms.CheckBox ccbWaiMaiDeliveryman;
        private System.Windows.Forms.CheckBox ccbWaiMaiAddress;
        /// <summary>
        /// Preview column for the 点餐 page. A FlowLayoutPanel leaves hidden children out of the
        /// flow, so rows below a hidden row move up: hiding pnlFoodOrderID at y 59 moves
        /// pnlFoodTableNO from 89 up to 59.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flplnFoodPre;
        private System.Windows.Forms.Panel pnlFoodShopName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlFoodBuyerInfo;
        private System.Windows.Forms.Panel pnlFoodOrderID;
        private System.Windows.Forms.Panel pnlFoodTableNO;
        private System.Windows.Forms.Panel pnlFoodOrderAddTime;
        private System.Windows.Forms.Panel pnlFoodOrderState;
        private System.Windows.Forms.Panel pnlFoodPayState;
        private System.Windows.Forms.Panel pnlFoodTypeInfo;
        private System.Windows.Forms.Panel pnlFoodMoney;
        private System.Windows.Forms.Panel pnlFoodNub;
        private System.Windows.Forms.Panel pnlFoodDiscountsMoney;
        private System.Windows.Forms.Panel pnlFoodRealityMoney;
        private System.Windows.Forms.Panel pnlFoodRemark;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Row of four 41 px cells (name, quantity, unit price, subtotal) inside pnlFoodTypeInfo.
        /// Hiding a cell shifts the cells after it to the left.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flplnFoodType;
        private System.Windows.Forms.Panel pnlFoodFoodName;
        private System.Windows.Forms.Panel pnlFoodFoodNub;
        private System.Windows.Forms.Panel pnlFoodFoodPrice;
        private System.Windows.Forms.Panel pnlFoodFoodTot;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Preview column for the 外卖 page. Its rows use zero margins, so each hidden 24 px row
        /// pulls every later row up by exactly 24 px.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlWaiMaiShopName;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel pnlWaiMaiBuyer;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel pnlWaiMaiOrderID;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel pnlWaiMaiTableNO;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel pnlWaiMaiOrderAddTime;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel pnlWaiMaiOrderState;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel pnlWaiMaiPayState;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel panel9;
        /// <summary>
        /// Declared as a Label, not a Panel. The 外卖 名称 handler hides this label inside panel9, so
        /// panel9 keeps its 41 px slot in flowLayoutPanel2 and only the text disappears.
        /// </summary>
        private System.Windows.Forms.Label pnlWaiMaiWaiMaiType;
        private System.Windows.Forms.Panel pnlWaiMaiWaiMaiCount;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel pnlWaiMaiWaiMaiPrice;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Panel pnlWaiMaiWaiMaiSubTot;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Panel pnlWaiMaiDiscountMoney;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel pnlWaiMaiRealIncomeMoney;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel pnlWaiMaiRemark;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel pnlWaiMaiConsignee;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Panel pnlWaiMaiAddress;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Panel pnlWaiMaiDeliveryMan;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel pnlWaiMaiPayMoney;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Panel pnlWaiMaiNub;
        private System.Windows.Forms.Label label36;
        /// <summary>
        /// The 外卖 菜品信息 boxes placed inside the group box's visible area; these four are the ones
        /// persisted.
        /// </summary>
        private System.Windows.Forms.CheckBox ccbWaiMaiTot2;
        private System.Windows.Forms.CheckBox ccbWaiMaiCount2;
        private System.Windows.Forms.CheckBox ccbWaiMaiPrice2;
        private System.Windows.Forms.CheckBox ccbWaiMaiName2;

        #endregion 控件

        #region 构造方法

        /// <summary>
        /// Designer-only constructor. It builds the controls but wires no events, theme or saved
        /// state, so the boxes do not drive the preview and the Save labels do nothing.
        /// </summary>
        public AssistPrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runtime constructor. The order of the calls below matters.
        /// </summary>
        public AssistPrint(IAppContext appContext)
        {
            // Controls must exist before any Init method touches them.
            this.InitializeComponent();
            this._appContext = appContext;
            this.InitStyle();
            this.InitEvent();
            InitControlColor();
            // Repaints the theme-coloured parts when the app colour changes. The handler is
            // detached on FormClosed so that the shared ColorService instance stops calling into
            // this form once it is closed.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
            // Runs after the controls exist and moves the form relative to the main window.
            this.InitFormStyle(appContext);

            // Handlers are wired before InitCheckedData so that assigning saved values raises
            // CheckedChanged and the preview follows. Swapping these calls would load the boxes
            // but leave the preview in its designer state.
            InitFoodCheckAction();
            InitWaiMaiCheckAction();

            // CheckedChanged fires only when a value actually changes. A saved true on a box the
            // designer already checked leaves its row as designed, while a saved false hides the
            // row.
            InitCheckedData();
        }
        /// <summary>
        /// 加载外卖勾选行为
        /// </summary>
        private void InitWaiMaiCheckAction()
        {
            // Walks the direct children of the 基本信息 group and attaches one closure per check box.
            // Other control types are skipped, and a box nested in another container inside the
            // group would not be wired.
            foreach (Control item in grbWaiMaiBaseInfo.Controls)
            {
                if (item is CheckBox)
                {
                    // The Text is captured once and serves as the switch key for the life of the
                    // form. Changing a box's Text later does not change which row it drives, and a
                    // Text with no matching case makes the box affect nothing.
                    var itemName = item.Text;
                    var checkBoxItem = item as CheckBox;
                    // Example: unticking 收货人 runs this closure with Checked false; the else branch
                    // matches "收货人" and hides pnlWaiMaiConsignee. Ticking it again shows the row
                    // in its same place in the flow.
                    checkBoxItem.CheckedChanged += (param0, param1) =>
                    {
                        if (checkBoxItem.Checked)
                        {
                            switch (itemName)
                            {
                                case "门店名称":
                                    {
                                        this.pnlWaiMaiShopName.Visible = true;
                                        break;
                                    }
                                case "下单人信息":
                                    {
                                        this.pnlWaiMaiBuyer.Visible = true;
                                        break;
                                    }
                                case "单号":
                                    {
                                        this.pnlWaiMaiOrderID.Visible = true;
                                        break;
                                    }
                                case "桌台号":
                                    {
                                        this.pnlWaiMaiTableNO.Visible = true;
                                        break;
                                    }
                                case "下单时间":
                                    {
                                        this.pnlWaiMaiOrderAddTime.Visible = true;
                                        break;
                                    }
                                case "订单状态":
                                    {
                                        this.pnlWaiMaiOrderState.Visible = true;
                                        break;
                                    }
                                case "付款状态":
                                    {
                                        this.pnlWaiMaiPayState.Visible = true;
                                        break;
                                    }
                                case "消费金额":
                                    {
                                        this.pnlWaiMaiPayMoney.Visible = true;
                                        break;
                                    }
                                case "数量":
                                    {
                                        this.pnlWaiMaiNub.Visible = true;
                                        break;
                                    }
                                case "优惠后金额":
                                    {
                                        this.pnlWaiMaiDiscountMoney.Visible = true;
                                        break;
                                    }
                                case "实收金额":
                                    {
                                        this.pnlWaiMaiRealIncomeMoney.Visible = true;
                                        break;
                                    }
                                case "备注信息":
                                    {
                                        this.pnlWaiMaiRemark.Visible = true;
                                        break;
                                    }
                                case "收货人":
                                    {
                                        this.pnlWaiMaiConsignee.Visible = true;
                                        break;
                                    }
                                case "收货地址":
                                    {
                                        this.pnlWaiMaiAddress.Visible = true;
                                        break;
                                    }
                                case "送货员":
                                    {
                                        this.pnlWaiMaiDeliveryMan.Visible = true;
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // Mirror of the switch above, with Visible set to false. A new field
                            // needs a case in both branches, using the same Text.
                            switch (itemName)
                            {
                                case "门店名称":
                                    {
                                        this.pnlWaiMaiShopName.Visible = false;
                                        break;
                                    }
                                case "下单人信息":
                                    {
                                        this.pnlWaiMaiBuyer.Visible = false;
                                        break;
                                    }
                                case "单号":
                                    {
                                        this.pnlWaiMaiOrderID.Visible = false;
                                        break;
                                    }
                                case "桌台号":
                                    {
                                        this.pnlWaiMaiTableNO.Visible = false;
                                        break;
                                    }
                                case "下单时间":
                                    {
                                        this.pnlWaiMaiOrderAddTime.Visible = false;
                                        break;
                                    }
                                case "订单状态":
                                    {
                                        this.pnlWaiMaiOrderState.Visible = false;
                                        break;
                                    }
                                case "付款状态":
                                    {
                                        this.pnlWaiMaiPayState.Visible = false;
                                        break;
                                    }
                                case "消费金额":
                                    {
                                        this.pnlWaiMaiPayMoney.Visible = false;
                                        break;
                                    }
                                case "数量":
                                    {
                                        this.pnlWaiMaiNub.Visible = false;
                                        break;
                                    }
                                case "优惠后金额":
                                    {
                                        this.pnlWaiMaiDiscountMoney.Visible = false;
                                        break;
                                    }
                                case "实收金额":
                                    {
                                        this.pnlWaiMaiRealIncomeMoney.Visible = false;
                                        break;
                                    }
                                case "备注信息":
                                    {
                                        this.pnlWaiMaiRemark.Visible = false;
                                        break;
                                    }
                                case "收货人":
                                    {
                                        this.pnlWaiMaiConsignee.Visible = false;
                                        break;
                                    }
                                case "收货地址":
                                    {
                                        this.pnlWaiMaiAddress.Visible = false;
                                        break;
                                    }
                                case "送货员":
                                    {
                                        this.pnlWaiMaiDeliveryMan.Visible = false;
                                        break;
                                    }
                            }
                        }
                    };
                }
            }

            // Same wiring for the 菜品信息 group. Its "数量" case is separate from the base group's "数量"
            // because each loop has its own switch, so the quantity column and the 合计数量 row toggle
            // independently. All eight boxes here get handlers, and boxes sharing a Text toggle
            // the same cell.
            foreach (Control item in grbWaiMaiTypeInfo.Controls)
            {
                if (item is CheckBox)
                {
                    var itemName = item.Text;
                    var checkBoxItem = item as CheckBox;
                    checkBoxItem.CheckedChanged += (param0, param1) =>
                    {
                        if (checkBoxItem.Checked)
                        {
                            switch (itemName)
                            {
                                case "名称":
                                    {
                                        // This is the label inside panel9, so only the text
                                        // vanishes and the cell width stays.
                                        this.pnlWaiMaiWaiMaiType.Visible = true;
                                        break;
                                    }
                                case "数量":
                                    {
                                        this.pnlWaiMaiWaiMaiCount.Visible = true;
                                        break;
                                    }
                                case "单价":
                                    {
                                        this.pnlWaiMaiWaiMaiPrice.Visible = true;
                                        break;
                                    }
                                case "小计":
                                    {
                                        this.pnlWaiMaiWaiMaiSubTot.Visible = true;
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            switch (itemName)
                            {
                                case "名称":
                                    {
                                        this.pnlWaiMaiWaiMaiType.Visible = false;
                                        break;
                                    }
                                case "数量":
                                    {
                                        this.pnlWaiMaiWaiMaiCount.Visible = false;
                                        break;
                                    }
                                case "单价":
                                    {
                                        this.pnlWaiMaiWaiMaiPrice.Visible = false;
                                        break;
                                    }
                                case "小计":
                                    {
                                        this.pnlWaiMaiWaiMaiSubTot.Visible = false;
                                        break;
                                    }
                            }
                        }
                    };
                }
            }
        }
        /// <summary>
        /// 加载点菜勾选行为
        /// </summary>
        private void InitFoodCheckAction()
        {
            // Same pattern as InitWaiMaiCheckAction for the 点餐 page: twelve base boxes map to rows
            // of flplnFoodPre. There are no 收货人, 收货地址 or 送货员 cases here.
            foreach (Control item in grbFoodBaseInfo.Controls)
            {
                if (item is CheckBox)
                {
                    var itemName = item.Text;
                    var checkBoxItem = item as CheckBox;
                    checkBoxItem.CheckedChanged += (param0, param1) =>
                    {
                        if (checkBoxItem.Checked)
                        {
                            switch (itemName)
                            {
                                case "门店名称":
                                    {
                                        this.pnlFoodShopName.Visible = true;
                                        break;
                                    }
                                case "下单人信息":
                                    {
                                        this.pnlFoodBuyerInfo.Visible = true;
                                        break;
                                    }
                                case "单号":
                                    {
                                        this.pnlFoodOrderID.Visible = true;
                                        break;
                                    }
                                case "桌台号":
                                    {
                                        this.pnlFoodTableNO.Visible = true;
                                        break;
                                    }
                                case "下单时间":
                                    {
                                        this.pnlFoodOrderAddTime.Visible = true;
                                        break;
                                    }
                                case "订单状态":
                                    {
                                        this.pnlFoodOrderState.Visible = true;
                                        break;
                                    }
                                case "付款状态":
                                    {
                                        this.pnlFoodPayState.Visible = true;
                                        break;
                                    }
                                case "消费金额":
                                    {
                                        this.pnlFoodMoney.Visible = true;
                                        break;
                                    }
                                case "数量":
                                    {
                                        this.pnlFoodNub.Visible = true;
                                        break;
                                    }
                                case "优惠后金额":
                                    {
                                        this.pnlFoodDiscountsMoney.Visible = true;
                                        break;
                                    }
                                case "实收金额":
                                    {
                                        this.pnlFoodRealityMoney.Visible = true;
                                        break;
                                    }
                                case "备注信息":
                                    {
                                        this.pnlFoodRemark.Visible = true;
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            switch (itemName)
                            {
                                case "门店名称":
                                    {
                                        this.pnlFoodShopName.Visible = false;
                                        break;
                                    }
                                case "下单人信息":
                                    {
                                        this.pnlFoodBuyerInfo.Visible = false;
                                        break;
                                    }
                                case "单号":
                                    {
                                        this.pnlFoodOrderID.Visible = false;
                                        break;
                                    }
                                case "桌台号":
                                    {
                                        this.pnlFoodTableNO.Visible = false;
                                        break;
                                    }
                                case "下单时间":
                                    {
                                        this.pnlFoodOrderAddTime.Visible = false;
                                        break;
                                    }
                                case "订单状态":
                                    {
                                        this.pnlFoodOrderState.Visible = false;
                                        break;
                                    }
                                case "付款状态":
                                    {
                                        this.pnlFoodPayState.Visible = false;
                                        break;
                                    }
                                case "消费金额":
                                    {
                                        this.pnlFoodMoney.Visible = false;
                                        break;
                                    }
                                case "数量":
                                    {
                                        this.pnlFoodNub.Visible = false;
                                        break;
                                    }
                                case "优惠后金额":
                                    {
                                        this.pnlFoodDiscountsMoney.Visible = false;
                                        break;
                                    }
                                case "实收金额":
                                    {
                                        this.pnlFoodRealityMoney.Visible = false;
                                        break;
                                    }
                                case "备注信息":
                                    {
                                        this.pnlFoodRemark.Visible = false;
                                        break;
                                    }
                            }
                        }
                    };
                }
            }

            // 菜品信息 boxes toggle whole panels in flplnFoodType. Cells step 47 px apart (41 px plus
            // margins), so hiding 数量 at x 50 moves 单价 from 97 to 50 and 小计 from 144 to 97.
            foreach (Control item in grbFoodTypeInfo.Controls)
            {
                if (item is CheckBox)
                {
                    var itemName = item.Text;
                    var checkBoxItem = item as CheckBox;
                    checkBoxItem.CheckedChanged += (param0, param1) =>
                    {
                        if (checkBoxItem.Checked)
                        {
                            switch (itemName)
                            {
                                case "名称":
                                    {
                                        this.pnlFoodFoodName.Visible = true;
                                        break;
                                    }
                                case "数量":
                                    {
                                        this.pnlFoodFoodNub.Visible = true;
                                        break;
                                    }
                                case "单价":
                                    {
                                        this.pnlFoodFoodPrice.Visible = true;
                                        break;
                                    }
                                case "小计":
                                    {
                                        this.pnlFoodFoodTot.Visible = true;
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            switch (itemName)
                            {
                                case "名称":
                                    {
                                        this.pnlFoodFoodName.Visible = false;
                                        break;
                                    }
                                case "数量":
                                    {
                                        this.pnlFoodFoodNub.Visible = false;
                                        break;
                                    }
                                case "单价":
                                    {
                                        this.pnlFoodFoodPrice.Visible = false;
                                        break;
                                    }
                                case "小计":
                                    {
                                        this.pnlFoodFoodTot.Visible = false;
                                        break;
                                    }
                            }
                        }
                    };
                }
            }
        }

        #endregion

        #region WINFORM实体类

        /// <summary>
        /// Adds CS_DROPSHADOW to the window-class style each time the handle is created. All base
        /// parameters are kept; only this bit is added.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var param = base.CreateParams;
                param.ClassStyle |= CS_DROPSHADOW;
                return param;
            }
        }

        /// <summary>
        /// Hides the dialog from the taskbar, keeps it above other windows and offsets it 30 px
        /// right and down from the main window. For example, a main window at (200, 100) puts this
        /// form at (230, 130).
        /// </summary>
        private void InitFormStyle(IAppContext appContext)
        {
            ShowInTaskbar = false;
            TopMost = true;
            // Any failure here is swallowed and the form keeps its existing position settings.
            // That includes a handle that does not belong to a Form, where parent is null and the
            // next line throws.
            try
            {
                Form parent = Control.FromHandle(appContext.MainHandle) as Form;

                base.Location = new Point(parent.Location.X + 30, parent.Location.Y + 30);
            }
            catch (Exception) { }
        }

        private void InitStyle()
        {
            // Turns on double-buffered user painting with a full redraw on resize, which limits
            // flicker on the borderless window.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // The close picture's Tag is a format pattern: "btn_close_{0}.png" with "normal" asks
            // ImagesContainer for "btn_close_normal.png". A null Tag would throw at ToString.
            this.pbClose.Image = ImagesContainer.GetImage(string.Format(this.pbClose.Tag.ToString(), "normal"));
        }

        private void InitEvent()
        {
            // Both the title panel and the caption label start and continue a drag, so the caption
            // does not block dragging.
            this.pnlTitle.MouseDown += new MouseEventHandler(DragFromDown);
            this.lblApplicationName.MouseDown += new MouseEventHandler(DragFromDown);
            this.pnlTitle.MouseMove += new MouseEventHandler(DragFromMove);
            this.lblApplicationName.MouseMove += new MouseEventHandler(DragFromMove);

            // The NavigateStyleTool hover and press handlers change the close picture's look; the
            // Click handler then disposes the form.
            this.pbClose.MouseEnter += NavigateStyleTool.ImageMouseEnter;
            this.pbClose.MouseLeave += NavigateStyleTool.ImageMouseLeave;
            this.pbClose.MouseDown += NavigateStyleTool.ImageMouseDown;
            this.pbClose.MouseUp += NavigateStyleTool.ImageMouseUp;
            this.pbClose.Click += (sender, args) => CloseForm();

            // Both tab labels share NavClick, which tells them apart by Tag.
            this.lblNav2.Click += NavClick;
            this.lblNav1.Click += NavClick;

            this.lblCancel.MouseEnter += ControlCommStyle.CancelControlMouseEnter;
            this.lblCancel.MouseLeave += ControlCommStyle.CancelControlMouseLeave;
            this.lblCancel.MouseDown += ControlCommStyle.CancelControlMouseDown;
            this.lblCancel.MouseUp += ControlCommStyle.CancelControlMouseUp;
            this.lblCancel.Click += CloseForm;

            this.lblSave.MouseEnter += ControlCommStyle.ControlMouseEnter;
            this.lblSave.MouseLeave += ControlCommStyle.ControlMouseLeave;
            this.lblSave.MouseDown += ControlCommStyle.ControlMouseDown;
            this.lblSave.MouseUp += ControlCommStyle.ControlMouseUp;
            // Save reads every box on both pages, so pressing Save on either page stores both
            // pages' settings.
            this.lblSave.Click += Save;


            this.lblWaiMaiCancel.MouseEnter += ControlCommStyle.CancelControlMouseEnter;
            this.lblWaiMaiCancel.MouseLeave += ControlCommStyle.CancelControlMouseLeave;
            this.lblWaiMaiCancel.MouseDown += ControlCommStyle.CancelControlMouseDown;
            this.lblWaiMaiCancel.MouseUp += ControlCommStyle.CancelControlMouseUp;
            // Each page has its own Cancel and Save labels, wired to the same handlers as the 点餐
            // page.
            this.lblWaiMaiCancel.Click += CloseForm;

            this.lblWaiMaiSave.MouseEnter += ControlCommStyle.ControlMouseEnter;
            this.lblWaiMaiSave.MouseLeave += ControlCommStyle.ControlMouseLeave;
            this.lblWaiMaiSave.MouseDown += ControlCommStyle.ControlMouseDown;
            this.lblWaiMaiSave.MouseUp += ControlCommStyle.ControlMouseUp;
            this.lblWaiMaiSave.Click += Save;
        }
        #endregion

        #region 事件

        /// <summary>
        /// Updates the cached SeparatePrintConfigInfo object in place, one flag per check box, then
        /// asks GlobalCacheService to persist the 分单配置 section. The form writes no file itself.
        /// </summary>
        private void Save(object sender, EventArgs e)
        {
            try
            {
                // If the cache holds null, the first assignment below throws
                // NullReferenceException, which the catch turns into a logged error and the
                // failure message.
                var configInfo = GlobalCacheService.Instance.SeparatePrintConfigInfo;
                configInfo.ccbFoodRemark = this.ccbFoodRemark.Checked;
                configInfo.ccbFoodRealityMoney = this.ccbFoodRealityMoney.Checked;
                configInfo.ccbFoodDiscountsMoney = this.ccbFoodDiscountsMoney.Checked;
                configInfo.ccbFoodNub = this.ccbFoodNub.Checked;
                configInfo.ccbFoodMoney = this.ccbFoodMoney.Checked;
                configInfo.ccbFoodPayState = this.ccbFoodPayState.Checked;
                configInfo.cbbOrderState = this.cbbOrderState.Checked;
                configInfo.ccbFoodOrderAddTime = this.ccbFoodOrderAddTime.Checked;
                configInfo.ccbTableNO = this.ccbTableNO.Checked;
                configInfo.ccbFoodOrderID = this.ccbFoodOrderID.Checked;
                configInfo.ccbFoodBuyerInfo = this.ccbFoodBuyerInfo.Checked;
                configInfo.ccbFoodShopName = this.ccbFoodShopName.Checked;
                configInfo.ccbFoodSubTotal= this.ccbFoodSubTotal.Checked;
                configInfo.ccbFoodCount= this.ccbFoodCount.Checked;
                configInfo.ccbFoodPrice= this.ccbFoodPrice.Checked;
                configInfo.ccbFoodTypeName= this.ccbFoodTypeName.Checked;

                // 外卖 flags. The 菜品 columns come from the ...2 boxes, and the hidden 桌台号 box is
                // saved as it stands.
                configInfo.ccbWaiMaiAddress = this.ccbWaiMaiAddress.Checked;
                configInfo.ccbWaiMaiDeliveryman = this.ccbWaiMaiDeliveryman.Checked;
                configInfo.ccbWaiMaiConsignee = this.ccbWaiMaiConsignee.Checked;
                configInfo.ccbWaiMaiRealityMoney = this.ccbWaiMaiRealityMoney.Checked;
                configInfo.ccbWaiMaiDiscountsMoney = this.ccbWaiMaiDiscountsMoney.Checked;
                configInfo.ccbWaiMaiNub = this.ccbWaiMaiNub.Checked;
                configInfo.ccbWaiMaiMoney = this.ccbWaiMaiMoney.Checked;
                configInfo.ccbWaiMaiPayState = this.ccbWaiMaiPayState.Checked;
                configInfo.cbbWaiMaiOrderState = this.cbbWaiMaiOrderState.Checked;
                configInfo.ccbWaiMaiOrderAddTime = this.ccbWaiMaiOrderAddTime.Checked;
                configInfo.ccbWaiMaiTableNO = this.ccbWaiMaiTableNO.Checked;
                configInfo.ccbWaiMaiOrderID = this.ccbWaiMaiOrderID.Checked;
                configInfo.ccbWaiMaiBuyerInfo = this.ccbWaiMaiBuyerInfo.Checked;
                configInfo.ccbWaiMaiShopName = this.ccbWaiMaiShopName.Checked;
                configInfo.ccbWaiMaiTot2 = this.ccbWaiMaiTot2.Checked;
                configInfo.ccbWaiMaiCount2 = this.ccbWaiMaiCount2.Checked;
                configInfo.ccbWaiMaiPrice2 = this.ccbWaiMaiPrice2.Checked;
                configInfo.ccbWaiMaiName2 = this.ccbWaiMaiName2.Checked;

                // Persisting starts only after every flag has been copied. An exception partway
                // through leaves the cached object partly updated but not saved.
                GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.分单配置);
                LFMessageBox.Show("保存配置成功。","提示");

                // The form closes only on the success path; on failure it stays open with the
                // user's choices intact.
                CloseForm();
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("保存配置异常", ex);
                LFMessageBox.Show("保存失败!");
            }
        }
        /// <summary>
        /// 加载选中模块
        /// </summary>
        private void InitCheckedData()
        {
            // With no cached configuration, the designer check states and preview rows stay as
            // they are.
            if (GlobalCacheService.Instance.SeparatePrintConfigInfo == null)
                return;
            var configEntity = GlobalCacheService.Instance.SeparatePrintConfigInfo;

            // Each assignment that changes a box raises the CheckedChanged handler wired earlier,
            // so the preview follows the saved values as they load.
            this.ccbFoodRemark.Checked = configEntity.ccbFoodRemark;
            this.ccbFoodRealityMoney.Checked = configEntity.ccbFoodRealityMoney;
            this.ccbFoodDiscountsMoney.Checked = configEntity.ccbFoodDiscountsMoney;
            this.ccbFoodNub.Checked = configEntity.ccbFoodNub;
            this.ccbFoodMoney.Checked = configEntity.ccbFoodMoney;
            this.ccbFoodPayState.Checked = configEntity.ccbFoodPayState;
            this.cbbOrderState.Checked = configEntity.cbbOrderState;
            this.ccbFoodOrderAddTime.Checked = configEntity.ccbFoodOrderAddTime;
            this.ccbTableNO.Checked = configEntity.ccbTableNO;
            this.ccbFoodOrderID.Checked = configEntity.ccbFoodOrderID;
            this.ccbFoodBuyerInfo.Checked = configEntity.ccbFoodBuyerInfo;
            this.ccbFoodShopName.Checked = configEntity.ccbFoodShopName;
            this.ccbFoodSubTotal.Checked = configEntity.ccbFoodSubTotal;
            this.ccbFoodCount.Checked = configEntity.ccbFoodCount;
            this.ccbFoodPrice.Checked = configEntity.ccbFoodPrice;
            this.ccbFoodTypeName.Checked = configEntity.ccbFoodTypeName;

            this.ccbWaiMaiAddress.Checked = configEntity.ccbWaiMaiAddress;
            this.ccbWaiMaiDeliveryman.Checked = configEntity.ccbWaiMaiDeliveryman;
            this.ccbWaiMaiConsignee.Checked = configEntity.ccbWaiMaiConsignee;
            this.ccbWaiMaiRealityMoney.Checked = configEntity.ccbWaiMaiRealityMoney;
            this.ccbWaiMaiDiscountsMoney.Checked = configEntity.ccbWaiMaiDiscountsMoney;
            this.ccbWaiMaiNub.Checked = configEntity.ccbWaiMaiNub;
            this.ccbWaiMaiMoney.Checked = configEntity.ccbWaiMaiMoney;
            this.ccbWaiMaiPayState.Checked = configEntity.ccbWaiMaiPayState;
            this.cbbWaiMaiOrderState.Checked = configEntity.cbbWaiMaiOrderState;
            this.ccbWaiMaiOrderAddTime.Checked = configEntity.ccbWaiMaiOrderAddTime;
            this.ccbWaiMaiTableNO.Checked = configEntity.ccbWaiMaiTableNO;
            this.ccbWaiMaiOrderID.Checked = configEntity.ccbWaiMaiOrderID;
            this.ccbWaiMaiBuyerInfo.Checked = configEntity.ccbWaiMaiBuyerInfo;
            this.ccbWaiMaiShopName.Checked = configEntity.ccbWaiMaiShopName;
            this.ccbWaiMaiTot2.Checked = configEntity.ccbWaiMaiTot2;
            this.ccbWaiMaiCount2.Checked = configEntity.ccbWaiMaiCount2;
            this.ccbWaiMaiPrice2.Checked = configEntity.ccbWaiMaiPrice2;
            this.ccbWaiMaiName2.Checked = configEntity.ccbWaiMaiName2;
        }

        /// <summary>
        /// Static helper that sends message 0x46D, with both parameters set to 1, to the window
        /// given by handle through Win32Utils. It neither reads nor changes anything on this form.
        /// </summary>
        public static void SetOpaqueLayerFrmHide(IntPtr handle)
        {
            Win32Utils.SendMessage(handle, 0x46D, 1,
                1);
        }

        /// <summary>
        /// Event-handler overload used by both Cancel labels. Like the parameterless CloseForm, it
        /// disposes the form rather than calling Close.
        /// </summary>
        private void CloseForm(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void NavClick(object sender, EventArgs e)
        {
            // Only Label senders are handled. Tag "1" is lblNav1 (点餐订单) and "2" is lblNav2 (外卖订单);
            // any other Tag does nothing, and a null Tag would throw at ToString.
            Label btn = sender as Label;
            if (btn != null)
                switch (btn.Tag.ToString())
                {
                    // The active tab gets a 2 px theme-coloured underline and the other a 1 px
                    // silver one. Both bars are bottom-docked, so changing only Height keeps each
                    // bar flush with its label's bottom edge.
                    case "1":
                        this.lblPrintSet.BackColor = Color.Silver;
                        this.lblPrintSet.Height = 1;
                        this.lblProgameSet.BackColor = ColorService.Instance.NormalColor;
                        this.lblProgameSet.Height = 2;
                        this.pnlFoodSettingContainer.Visible = true;
                        this.pnlWaiMaiSettingContainer.Visible = false;
                        break;
                    case "2":
                        this.lblProgameSet.BackColor = Color.Silver;
                        this.lblProgameSet.Height = 1;
                        this.lblPrintSet.BackColor = ColorService.Instance.NormalColor;
                        this.lblPrintSet.Height = 2;
                        this.pnlFoodSettingContainer.Visible = false;
                        this.pnlWaiMaiSettingContainer.Visible = true;
                        break;
                }
        }

        #endregion 事件

        #region 鼠标拖动窗体

        /// <summary>
        /// Records where the press landed inside the pressed control, less 1 px. For example, a
        /// press at (100, 15) stores 99 and 14.
        /// </summary>
        private void DragFromDown(object sender, MouseEventArgs e)
        {
            _formx = e.X - 1;
            _formy = e.Y - 1;
        }

        /// <summary>
        /// While the left button is held, places the form so the cursor keeps that offset. With the
        /// offsets above and the cursor at screen (600, 300), Left becomes 501 and Top becomes 286.
        /// </summary>
        private void DragFromMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Left = Cursor.Position.X - _formx;
                this.Top = Cursor.Position.Y - _formy;
            }
        }

        #endregion 鼠标拖动窗体

        #region 功能函数

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void CloseForm()
        {
            // Dispose tears down the window and its child controls, so this instance cannot be
            // shown again afterwards.
            this.Dispose();
        }

        /// <summary>
        /// 初始化控件样式
        /// </summary>
        private void InitControlColor()
        {
            // Only the title bar, the 点餐 tab underline and the two Save labels take the theme
            // colour here; lblPrintSet receives it only through NavClick.
            this.pnlTitle.BackColor = ColorService.Instance.NormalColor;
            this.lblProgameSet.BackColor = ColorService.Instance.NormalColor;
            this.lblSave.BackColor = ColorService.Instance.NormalColor;
            this.lblWaiMaiSave.BackColor = ColorService.Instance.NormalColor;
        }


        /// <summary>
        /// Runs on every app colour change while subscribed and simply reapplies InitControlColor.
        /// </summary>
        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            this.InitControlColor();
        }

        #endregion 功能函数

        #region 窗体设计器生成的代码

        /// <summary>
        /// Standard designer Dispose: releases the components container when present, then lets
        /// Form release the window handle and all child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, with several values the code depends on. Check box Text values must
        /// match the switch cases. NavClick reads the lblNav1 and lblNav2 Tags "1" and "2", and
        /// InitStyle uses the pbClose Tag as an image-name pattern. pnlWaiMaiSettingContainer
        /// starts hidden so the 点餐 page shows first, and pnlWaiMaiTableNO and ccbWaiMaiTableNO
        /// start hidden. Layout of every container is suspended while children are added and
        /// resumed at the end, so layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblApplicationName = new System.Windows.Forms.Label();
            this.pnlContext = new System.Windows.Forms.Panel();
            this.plContentTitle = new System.Windows.Forms.Panel();
            this.lblNav2 = new System.Windows.Forms.Label();
            this.lblPrintSet = new System.Windows.Forms.Label();
            this.lblNav1 = new System.Windows.Forms.Label();
            this.lblProgameSet = new System.Windows.Forms.Label();
            this.pnlFoodSettingContainer = new System.Windows.Forms.Panel();
            this.lblCancel = new System.Windows.Forms.Label();
            this.lblSave = new System.Windows.Forms.Label();
            this.grbPreview = new System.Windows.Forms.GroupBox();
            this.flplnFoodPre = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFoodShopName = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlFoodBuyerInfo = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlFoodOrderID = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlFoodTableNO = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlFoodOrderAddTime = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlFoodOrderState = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlFoodPayState = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlFoodTypeInfo = new System.Windows.Forms.Panel();
            this.flplnFoodType = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFoodFoodName = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.pnlFoodFoodNub = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.pnlFoodFoodPrice = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.pnlFoodFoodTot = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.pnlFoodMoney = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlFoodNub = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.pnlFoodDiscountsMoney = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlFoodRealityMoney = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlFoodRemark = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grbFoodTypeInfo = new System.Windows.Forms.GroupBox();
            this.ccbFoodSubTotal = new System.Windows.Forms.CheckBox();
            this.ccbFoodCount = new System.Windows.Forms.CheckBox();
            this.ccbFoodPrice = new System.Windows.Forms.CheckBox();
            this.ccbFoodTypeName = new System.Windows.Forms.CheckBox();
            this.grbFoodBaseInfo = new System.Windows.Forms.GroupBox();
            this.ccbFoodRemark = new System.Windows.Forms.CheckBox();
            this.ccbFoodRealityMoney = new System.Windows.Forms.CheckBox();
            this.ccbFoodDiscountsMoney = new System.Windows.Forms.CheckBox();
            this.ccbFoodNub = new System.Windows.Forms.CheckBox();
            this.ccbFoodMoney = new System.Windows.Forms.CheckBox();
            this.ccbFoodPayState = new System.Windows.Forms.CheckBox();
            this.cbbOrderState = new System.Windows.Forms.CheckBox();
            this.ccbFoodOrderAddTime = new System.Windows.Forms.CheckBox();
            this.ccbTableNO = new System.Windows.Forms.CheckBox();
            this.ccbFoodOrderID = new System.Windows.Forms.CheckBox();
            this.ccbFoodBuyerInfo = new System.Windows.Forms.CheckBox();
            this.ccbFoodShopName = new System.Windows.Forms.CheckBox();
            this.pnlWaiMaiSettingContainer = new System.Windows.Forms.Panel();
            this.lblWaiMaiCancel = new System.Windows.Forms.Label();
            this.lblWaiMaiSave = new System.Windows.Forms.Label();
            this.grbWaiMaiPreview = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlWaiMaiShopName = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.pnlWaiMaiBuyer = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.pnlWaiMaiOrderID = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.pnlWaiMaiTableNO = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.pnlWaiMaiOrderAddTime = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.pnlWaiMaiOrderState = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.pnlWaiMaiPayState = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.pnlWaiMaiConsignee = new System.Windows.Forms.Panel();
            this.label41 = new System.Windows.Forms.Label();
            this.pnlWaiMaiAddress = new System.Windows.Forms.Panel();
            this.label42 = new System.Windows.Forms.Label();
            this.pnlWaiMaiDeliveryMan = new System.Windows.Forms.Panel();
            this.label43 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pnlWaiMaiWaiMaiType = new System.Windows.Forms.Label();
            this.pnlWaiMaiWaiMaiCount = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.pnlWaiMaiWaiMaiPrice = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.pnlWaiMaiWaiMaiSubTot = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.pnlWaiMaiPayMoney = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.pnlWaiMaiNub = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.pnlWaiMaiDiscountMoney = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.pnlWaiMaiRealIncomeMoney = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.pnlWaiMaiRemark = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.grbWaiMaiTypeInfo = new System.Windows.Forms.GroupBox();
            this.ccbWaiMaiTot2 = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiCount2 = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiPrice2 = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiName2 = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiSubTotal = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiCount = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiPrice = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiTypeName = new System.Windows.Forms.CheckBox();
            this.grbWaiMaiBaseInfo = new System.Windows.Forms.GroupBox();
            this.ccbWaiMaiAddress = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiDeliveryman = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiConsignee = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiRealityMoney = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiDiscountsMoney = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiNub = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiMoney = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiPayState = new System.Windows.Forms.CheckBox();
            this.cbbWaiMaiOrderState = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiOrderAddTime = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiTableNO = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiOrderID = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiBuyerInfo = new System.Windows.Forms.CheckBox();
            this.ccbWaiMaiShopName = new System.Windows.Forms.CheckBox();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.pnlContext.SuspendLayout();
            this.plContentTitle.SuspendLayout();
            this.lblNav2.SuspendLayout();
            this.lblNav1.SuspendLayout();
            this.pnlFoodSettingContainer.SuspendLayout();
            this.grbPreview.SuspendLayout();
            this.flplnFoodPre.SuspendLayout();
            this.pnlFoodShopName.SuspendLayout();
            this.pnlFoodBuyerInfo.SuspendLayout();
            this.pnlFoodOrderID.SuspendLayout();
            this.pnlFoodTableNO.SuspendLayout();
            this.pnlFoodOrderAddTime.SuspendLayout();
            this.pnlFoodOrderState.SuspendLayout();
            this.pnlFoodPayState.SuspendLayout();
            this.pnlFoodTypeInfo.SuspendLayout();
            this.flplnFoodType.SuspendLayout();
            this.pnlFoodFoodName.SuspendLayout();
            this.pnlFoodFoodNub.SuspendLayout();
            this.pnlFoodFoodPrice.SuspendLayout();
            this.pnlFoodFoodTot.SuspendLayout();
            this.pnlFoodMoney.SuspendLayout();
            this.pnlFoodNub.SuspendLayout();
            this.pnlFoodDiscountsMoney.SuspendLayout();
            this.pnlFoodRealityMoney.SuspendLayout();
            this.pnlFoodRemark.SuspendLayout();
            this.grbFoodTypeInfo.SuspendLayout();
            this.grbFoodBaseInfo.SuspendLayout();
            this.pnlWaiMaiSettingContainer.SuspendLayout();
            this.grbWaiMaiPreview.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlWaiMaiShopName.SuspendLayout();
            this.pnlWaiMaiBuyer.SuspendLayout();
            this.pnlWaiMaiOrderID.SuspendLayout();
            this.pnlWaiMaiTableNO.SuspendLayout();
            this.pnlWaiMaiOrderAddTime.SuspendLayout();
            this.pnlWaiMaiOrderState.SuspendLayout();
            this.pnlWaiMaiPayState.SuspendLayout();
            this.pnlWaiMaiConsignee.SuspendLayout();
            this.pnlWaiMaiAddress.SuspendLayout();
            this.pnlWaiMaiDeliveryMan.SuspendLayout();
            this.panel8.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.pnlWaiMaiWaiMaiCount.SuspendLayout();
            this.pnlWaiMaiWaiMaiPrice.SuspendLayout();
            this.pnlWaiMaiWaiMaiSubTot.SuspendLayout();
            this.pnlWaiMaiPayMoney.SuspendLayout();
            this.pnlWaiMaiNub.SuspendLayout();
            this.pnlWaiMaiDiscountMoney.SuspendLayout();
            this.pnlWaiMaiRealIncomeMoney.SuspendLayout();
            this.pnlWaiMaiRemark.SuspendLayout();
            this.grbWaiMaiTypeInfo.SuspendLayout();
            this.grbWaiMaiBaseInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pbClose);
            this.pnlTitle.Controls.Add(this.lblApplicationName);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(490, 40);
            this.pnlTitle.TabIndex = 8;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Location = new System.Drawing.Point(450, 0);
            this.pbClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(40, 40);
            this.pbClose.TabIndex = 2;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "btn_close_{0}.png";
            // 
            // lblApplicationName
            // 
            this.lblApplicationName.AutoSize = true;
            this.lblApplicationName.BackColor = System.Drawing.Color.Transparent;
            this.lblApplicationName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblApplicationName.ForeColor = System.Drawing.Color.White;
            this.lblApplicationName.Location = new System.Drawing.Point(9, 11);
            this.lblApplicationName.Name = "lblApplicationName";
            this.lblApplicationName.Size = new System.Drawing.Size(106, 22);
            this.lblApplicationName.TabIndex = 1;
            this.lblApplicationName.Text = "分单打印设置";
            // 
            // pnlContext
            // 
            this.pnlContext.Controls.Add(this.plContentTitle);
            this.pnlContext.Controls.Add(this.pnlFoodSettingContainer);
            this.pnlContext.Controls.Add(this.pnlWaiMaiSettingContainer);
            this.pnlContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContext.Location = new System.Drawing.Point(0, 40);
            this.pnlContext.Name = "pnlContext";
            this.pnlContext.Size = new System.Drawing.Size(490, 580);
            this.pnlContext.TabIndex = 9;
            // 
            // plContentTitle
            // 
            this.plContentTitle.BackColor = System.Drawing.Color.White;
            this.plContentTitle.Controls.Add(this.lblNav2);
            this.plContentTitle.Controls.Add(this.lblNav1);
            this.plContentTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.plContentTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plContentTitle.Location = new System.Drawing.Point(0, 0);
            this.plContentTitle.Name = "plContentTitle";
            this.plContentTitle.Size = new System.Drawing.Size(490, 38);
            this.plContentTitle.TabIndex = 3;
            // 
            // lblNav2
            // 
            this.lblNav2.Controls.Add(this.lblPrintSet);
            this.lblNav2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNav2.Location = new System.Drawing.Point(226, 0);
            this.lblNav2.Name = "lblNav2";
            this.lblNav2.Size = new System.Drawing.Size(264, 38);
            this.lblNav2.TabIndex = 3;
            this.lblNav2.Tag = "2";
            this.lblNav2.Text = "外卖订单";
            this.lblNav2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrintSet
            // 
            this.lblPrintSet.BackColor = System.Drawing.Color.Silver;
            this.lblPrintSet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblPrintSet.Location = new System.Drawing.Point(0, 37);
            this.lblPrintSet.Name = "lblPrintSet";
            this.lblPrintSet.Size = new System.Drawing.Size(264, 1);
            this.lblPrintSet.TabIndex = 43;
            this.lblPrintSet.Text = "-";
            // 
            // lblNav1
            // 
            this.lblNav1.Controls.Add(this.lblProgameSet);
            this.lblNav1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNav1.Location = new System.Drawing.Point(0, 0);
            this.lblNav1.Name = "lblNav1";
            this.lblNav1.Size = new System.Drawing.Size(226, 38);
            this.lblNav1.TabIndex = 2;
            this.lblNav1.Tag = "1";
            this.lblNav1.Text = "点餐订单";
            this.lblNav1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProgameSet
            // 
            this.lblProgameSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblProgameSet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblProgameSet.Location = new System.Drawing.Point(0, 36);
            this.lblProgameSet.Name = "lblProgameSet";
            this.lblProgameSet.Size = new System.Drawing.Size(226, 2);
            this.lblProgameSet.TabIndex = 44;
            this.lblProgameSet.Text = "-";
            // 
            // pnlFoodSettingContainer
            // 
            this.pnlFoodSettingContainer.BackColor = System.Drawing.Color.White;
            this.pnlFoodSettingContainer.Controls.Add(this.lblCancel);
            this.pnlFoodSettingContainer.Controls.Add(this.lblSave);
            this.pnlFoodSettingContainer.Controls.Add(this.grbPreview);
            this.pnlFoodSettingContainer.Controls.Add(this.grbFoodTypeInfo);
            this.pnlFoodSettingContainer.Controls.Add(this.grbFoodBaseInfo);
            this.pnlFoodSettingContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFoodSettingContainer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlFoodSettingContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlFoodSettingContainer.Name = "pnlFoodSettingContainer";
            this.pnlFoodSettingContainer.Size = new System.Drawing.Size(490, 580);
            this.pnlFoodSettingContainer.TabIndex = 6;
            this.pnlFoodSettingContainer.Tag = "2";
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Location = new System.Drawing.Point(393, 523);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(85, 32);
            this.lblCancel.TabIndex = 12;
            this.lblCancel.Tag = "cancel";
            this.lblCancel.Text = "取 消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSave
            // 
            this.lblSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSave.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSave.ForeColor = System.Drawing.Color.White;
            this.lblSave.Location = new System.Drawing.Point(292, 523);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(85, 32);
            this.lblSave.TabIndex = 11;
            this.lblSave.Tag = "save";
            this.lblSave.Text = "保 存";
            this.lblSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbPreview
            // 
            this.grbPreview.Controls.Add(this.flplnFoodPre);
            this.grbPreview.Controls.Add(this.label1);
            this.grbPreview.Location = new System.Drawing.Point(253, 57);
            this.grbPreview.Name = "grbPreview";
            this.grbPreview.Size = new System.Drawing.Size(225, 439);
            this.grbPreview.TabIndex = 2;
            this.grbPreview.TabStop = false;
            this.grbPreview.Text = "预览";
            // 
            // flplnFoodPre
            // 
            this.flplnFoodPre.Controls.Add(this.pnlFoodShopName);
            this.flplnFoodPre.Controls.Add(this.pnlFoodBuyerInfo);
            this.flplnFoodPre.Controls.Add(this.pnlFoodOrderID);
            this.flplnFoodPre.Controls.Add(this.pnlFoodTableNO);
            this.flplnFoodPre.Controls.Add(this.pnlFoodOrderAddTime);
            this.flplnFoodPre.Controls.Add(this.pnlFoodOrderState);
            this.flplnFoodPre.Controls.Add(this.pnlFoodPayState);
            this.flplnFoodPre.Controls.Add(this.pnlFoodTypeInfo);
            this.flplnFoodPre.Controls.Add(this.pnlFoodMoney);
            this.flplnFoodPre.Controls.Add(this.pnlFoodNub);
            this.flplnFoodPre.Controls.Add(this.pnlFoodDiscountsMoney);
            this.flplnFoodPre.Controls.Add(this.pnlFoodRealityMoney);
            this.flplnFoodPre.Controls.Add(this.pnlFoodRemark);
            this.flplnFoodPre.Location = new System.Drawing.Point(19, 33);
            this.flplnFoodPre.Name = "flplnFoodPre";
            this.flplnFoodPre.Size = new System.Drawing.Size(200, 400);
            this.flplnFoodPre.TabIndex = 1;
            // 
            // pnlFoodShopName
            // 
            this.pnlFoodShopName.Controls.Add(this.label2);
            this.pnlFoodShopName.Location = new System.Drawing.Point(3, 3);
            this.pnlFoodShopName.Name = "pnlFoodShopName";
            this.pnlFoodShopName.Size = new System.Drawing.Size(197, 20);
            this.pnlFoodShopName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "门店：********分店";
            // 
            // pnlFoodBuyerInfo
            // 
            this.pnlFoodBuyerInfo.Controls.Add(this.label3);
            this.pnlFoodBuyerInfo.Location = new System.Drawing.Point(3, 29);
            this.pnlFoodBuyerInfo.Name = "pnlFoodBuyerInfo";
            this.pnlFoodBuyerInfo.Size = new System.Drawing.Size(197, 24);
            this.pnlFoodBuyerInfo.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "下单人：测试";
            // 
            // pnlFoodOrderID
            // 
            this.pnlFoodOrderID.Controls.Add(this.label4);
            this.pnlFoodOrderID.Location = new System.Drawing.Point(3, 59);
            this.pnlFoodOrderID.Name = "pnlFoodOrderID";
            this.pnlFoodOrderID.Size = new System.Drawing.Size(197, 24);
            this.pnlFoodOrderID.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "单号：2018****************";
            // 
            // pnlFoodTableNO
            // 
            this.pnlFoodTableNO.Controls.Add(this.label5);
            this.pnlFoodTableNO.Location = new System.Drawing.Point(3, 89);
            this.pnlFoodTableNO.Name = "pnlFoodTableNO";
            this.pnlFoodTableNO.Size = new System.Drawing.Size(197, 24);
            this.pnlFoodTableNO.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(6, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 21);
            this.label5.TabIndex = 1;
            this.label5.Text = "桌号：001";
            // 
            // pnlFoodOrderAddTime
            // 
            this.pnlFoodOrderAddTime.Controls.Add(this.label6);
            this.pnlFoodOrderAddTime.Location = new System.Drawing.Point(3, 119);
            this.pnlFoodOrderAddTime.Name = "pnlFoodOrderAddTime";
            this.pnlFoodOrderAddTime.Size = new System.Drawing.Size(197, 24);
            this.pnlFoodOrderAddTime.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(161, 17);
            this.label6.TabIndex = 1;
            this.label6.Text = "下单时间：2018-*-** **:**:**";
            // 
            // pnlFoodOrderState
            // 
            this.pnlFoodOrderState.Controls.Add(this.label7);
            this.pnlFoodOrderState.Location = new System.Drawing.Point(3, 149);
            this.pnlFoodOrderState.Name = "pnlFoodOrderState";
            this.pnlFoodOrderState.Size = new System.Drawing.Size(197, 24);
            this.pnlFoodOrderState.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 17);
            this.label7.TabIndex = 1;
            this.label7.Text = "订单状态：***";
            // 
            // pnlFoodPayState
            // 
            this.pnlFoodPayState.Controls.Add(this.label8);
            this.pnlFoodPayState.Location = new System.Drawing.Point(3, 179);
            this.pnlFoodPayState.Name = "pnlFoodPayState";
            this.pnlFoodPayState.Size = new System.Drawing.Size(197, 24);
            this.pnlFoodPayState.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 17);
            this.label8.TabIndex = 1;
            this.label8.Text = "付款状态：***";
            // 
            // pnlFoodTypeInfo
            // 
            this.pnlFoodTypeInfo.Controls.Add(this.flplnFoodType);
            this.pnlFoodTypeInfo.Controls.Add(this.label16);
            this.pnlFoodTypeInfo.Controls.Add(this.label9);
            this.pnlFoodTypeInfo.Controls.Add(this.label15);
            this.pnlFoodTypeInfo.Location = new System.Drawing.Point(3, 209);
            this.pnlFoodTypeInfo.Name = "pnlFoodTypeInfo";
            this.pnlFoodTypeInfo.Size = new System.Drawing.Size(197, 44);
            this.pnlFoodTypeInfo.TabIndex = 7;
            // 
            // flplnFoodType
            // 
            this.flplnFoodType.Controls.Add(this.pnlFoodFoodName);
            this.flplnFoodType.Controls.Add(this.pnlFoodFoodNub);
            this.flplnFoodType.Controls.Add(this.pnlFoodFoodPrice);
            this.flplnFoodType.Controls.Add(this.pnlFoodFoodTot);
            this.flplnFoodType.Location = new System.Drawing.Point(3, 8);
            this.flplnFoodType.Name = "flplnFoodType";
            this.flplnFoodType.Size = new System.Drawing.Size(188, 30);
            this.flplnFoodType.TabIndex = 4;
            // 
            // pnlFoodFoodName
            // 
            this.pnlFoodFoodName.Controls.Add(this.label17);
            this.pnlFoodFoodName.Location = new System.Drawing.Point(3, 3);
            this.pnlFoodFoodName.Name = "pnlFoodFoodName";
            this.pnlFoodFoodName.Size = new System.Drawing.Size(41, 31);
            this.pnlFoodFoodName.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(4, -3);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 34);
            this.label17.TabIndex = 0;
            this.label17.Text = "品名\r\n菜品名";
            // 
            // pnlFoodFoodNub
            // 
            this.pnlFoodFoodNub.Controls.Add(this.label18);
            this.pnlFoodFoodNub.Location = new System.Drawing.Point(50, 3);
            this.pnlFoodFoodNub.Name = "pnlFoodFoodNub";
            this.pnlFoodFoodNub.Size = new System.Drawing.Size(41, 31);
            this.pnlFoodFoodNub.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(2, -3);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 34);
            this.label18.TabIndex = 1;
            this.label18.Text = "数量\r\n1";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlFoodFoodPrice
            // 
            this.pnlFoodFoodPrice.Controls.Add(this.label19);
            this.pnlFoodFoodPrice.Location = new System.Drawing.Point(97, 3);
            this.pnlFoodFoodPrice.Name = "pnlFoodFoodPrice";
            this.pnlFoodFoodPrice.Size = new System.Drawing.Size(41, 31);
            this.pnlFoodFoodPrice.TabIndex = 2;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(1, -3);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 34);
            this.label19.TabIndex = 1;
            this.label19.Text = "单价\r\n0.01";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlFoodFoodTot
            // 
            this.pnlFoodFoodTot.Controls.Add(this.label20);
            this.pnlFoodFoodTot.Location = new System.Drawing.Point(144, 3);
            this.pnlFoodFoodTot.Name = "pnlFoodFoodTot";
            this.pnlFoodFoodTot.Size = new System.Drawing.Size(41, 31);
            this.pnlFoodFoodTot.TabIndex = 3;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(1, -3);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 34);
            this.label20.TabIndex = 1;
            this.label20.Text = "小计\r\n0.01";
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(183, 17);
            this.label16.TabIndex = 3;
            this.label16.Text = "-----------------------------------";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0, 17);
            this.label9.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, -4);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(183, 17);
            this.label15.TabIndex = 2;
            this.label15.Text = "-----------------------------------";
            // 
            // pnlFoodMoney
            // 
            this.pnlFoodMoney.Controls.Add(this.label10);
            this.pnlFoodMoney.Location = new System.Drawing.Point(3, 259);
            this.pnlFoodMoney.Name = "pnlFoodMoney";
            this.pnlFoodMoney.Size = new System.Drawing.Size(197, 24);
            this.pnlFoodMoney.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 4);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 17);
            this.label10.TabIndex = 1;
            this.label10.Text = "消费金额：0.01";
            // 
            // pnlFoodNub
            // 
            this.pnlFoodNub.Controls.Add(this.label11);
            this.pnlFoodNub.Location = new System.Drawing.Point(3, 289);
            this.pnlFoodNub.Name = "pnlFoodNub";
            this.pnlFoodNub.Size = new System.Drawing.Size(197, 24);
            this.pnlFoodNub.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 17);
            this.label11.TabIndex = 1;
            this.label11.Text = "合计数量：1";
            // 
            // pnlFoodDiscountsMoney
            // 
            this.pnlFoodDiscountsMoney.Controls.Add(this.label12);
            this.pnlFoodDiscountsMoney.Location = new System.Drawing.Point(3, 319);
            this.pnlFoodDiscountsMoney.Name = "pnlFoodDiscountsMoney";
            this.pnlFoodDiscountsMoney.Size = new System.Drawing.Size(197, 24);
            this.pnlFoodDiscountsMoney.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 4);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(104, 17);
            this.label12.TabIndex = 1;
            this.label12.Text = "优惠后金额：0.01";
            // 
            // pnlFoodRealityMoney
            // 
            this.pnlFoodRealityMoney.Controls.Add(this.label13);
            this.pnlFoodRealityMoney.Location = new System.Drawing.Point(3, 349);
            this.pnlFoodRealityMoney.Name = "pnlFoodRealityMoney";
            this.pnlFoodRealityMoney.Size = new System.Drawing.Size(197, 24);
            this.pnlFoodRealityMoney.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 4);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(92, 17);
            this.label13.TabIndex = 1;
            this.label13.Text = "实收金额：0.01";
            // 
            // pnlFoodRemark
            // 
            this.pnlFoodRemark.Controls.Add(this.label14);
            this.pnlFoodRemark.Location = new System.Drawing.Point(3, 379);
            this.pnlFoodRemark.Name = "pnlFoodRemark";
            this.pnlFoodRemark.Size = new System.Drawing.Size(197, 24);
            this.pnlFoodRemark.TabIndex = 12;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(116, 17);
            this.label14.TabIndex = 1;
            this.label14.Text = "备注信息：备注信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(34, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "顾客联";
            // 
            // grbFoodTypeInfo
            // 
            this.grbFoodTypeInfo.Controls.Add(this.ccbFoodSubTotal);
            this.grbFoodTypeInfo.Controls.Add(this.ccbFoodCount);
            this.grbFoodTypeInfo.Controls.Add(this.ccbFoodPrice);
            this.grbFoodTypeInfo.Controls.Add(this.ccbFoodTypeName);
            this.grbFoodTypeInfo.Location = new System.Drawing.Point(15, 310);
            this.grbFoodTypeInfo.Name = "grbFoodTypeInfo";
            this.grbFoodTypeInfo.Size = new System.Drawing.Size(226, 187);
            this.grbFoodTypeInfo.TabIndex = 1;
            this.grbFoodTypeInfo.TabStop = false;
            this.grbFoodTypeInfo.Text = "菜品信息";
            // 
            // ccbFoodSubTotal
            // 
            this.ccbFoodSubTotal.AutoSize = true;
            this.ccbFoodSubTotal.Checked = true;
            this.ccbFoodSubTotal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodSubTotal.Location = new System.Drawing.Point(119, 85);
            this.ccbFoodSubTotal.Name = "ccbFoodSubTotal";
            this.ccbFoodSubTotal.Size = new System.Drawing.Size(51, 21);
            this.ccbFoodSubTotal.TabIndex = 12;
            this.ccbFoodSubTotal.Text = "小计";
            this.ccbFoodSubTotal.UseVisualStyleBackColor = true;
            // 
            // ccbFoodCount
            // 
            this.ccbFoodCount.AutoSize = true;
            this.ccbFoodCount.Checked = true;
            this.ccbFoodCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodCount.Location = new System.Drawing.Point(119, 41);
            this.ccbFoodCount.Name = "ccbFoodCount";
            this.ccbFoodCount.Size = new System.Drawing.Size(51, 21);
            this.ccbFoodCount.TabIndex = 11;
            this.ccbFoodCount.Text = "数量";
            this.ccbFoodCount.UseVisualStyleBackColor = true;
            // 
            // ccbFoodPrice
            // 
            this.ccbFoodPrice.AutoSize = true;
            this.ccbFoodPrice.Checked = true;
            this.ccbFoodPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodPrice.Location = new System.Drawing.Point(12, 85);
            this.ccbFoodPrice.Name = "ccbFoodPrice";
            this.ccbFoodPrice.Size = new System.Drawing.Size(51, 21);
            this.ccbFoodPrice.TabIndex = 10;
            this.ccbFoodPrice.Text = "单价";
            this.ccbFoodPrice.UseVisualStyleBackColor = true;
            // 
            // ccbFoodTypeName
            // 
            this.ccbFoodTypeName.AutoSize = true;
            this.ccbFoodTypeName.Checked = true;
            this.ccbFoodTypeName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodTypeName.Location = new System.Drawing.Point(12, 41);
            this.ccbFoodTypeName.Name = "ccbFoodTypeName";
            this.ccbFoodTypeName.Size = new System.Drawing.Size(51, 21);
            this.ccbFoodTypeName.TabIndex = 9;
            this.ccbFoodTypeName.Text = "名称";
            this.ccbFoodTypeName.UseVisualStyleBackColor = true;
            // 
            // grbFoodBaseInfo
            // 
            this.grbFoodBaseInfo.Controls.Add(this.ccbFoodRemark);
            this.grbFoodBaseInfo.Controls.Add(this.ccbFoodRealityMoney);
            this.grbFoodBaseInfo.Controls.Add(this.ccbFoodDiscountsMoney);
            this.grbFoodBaseInfo.Controls.Add(this.ccbFoodNub);
            this.grbFoodBaseInfo.Controls.Add(this.ccbFoodMoney);
            this.grbFoodBaseInfo.Controls.Add(this.ccbFoodPayState);
            this.grbFoodBaseInfo.Controls.Add(this.cbbOrderState);
            this.grbFoodBaseInfo.Controls.Add(this.ccbFoodOrderAddTime);
            this.grbFoodBaseInfo.Controls.Add(this.ccbTableNO);
            this.grbFoodBaseInfo.Controls.Add(this.ccbFoodOrderID);
            this.grbFoodBaseInfo.Controls.Add(this.ccbFoodBuyerInfo);
            this.grbFoodBaseInfo.Controls.Add(this.ccbFoodShopName);
            this.grbFoodBaseInfo.Location = new System.Drawing.Point(15, 57);
            this.grbFoodBaseInfo.Name = "grbFoodBaseInfo";
            this.grbFoodBaseInfo.Size = new System.Drawing.Size(226, 247);
            this.grbFoodBaseInfo.TabIndex = 0;
            this.grbFoodBaseInfo.TabStop = false;
            this.grbFoodBaseInfo.Text = "基本信息";
            // 
            // ccbFoodRemark
            // 
            this.ccbFoodRemark.AutoSize = true;
            this.ccbFoodRemark.Checked = true;
            this.ccbFoodRemark.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodRemark.Location = new System.Drawing.Point(107, 141);
            this.ccbFoodRemark.Name = "ccbFoodRemark";
            this.ccbFoodRemark.Size = new System.Drawing.Size(75, 21);
            this.ccbFoodRemark.TabIndex = 11;
            this.ccbFoodRemark.Text = "备注信息";
            this.ccbFoodRemark.UseVisualStyleBackColor = true;
            // 
            // ccbFoodRealityMoney
            // 
            this.ccbFoodRealityMoney.AutoSize = true;
            this.ccbFoodRealityMoney.Checked = true;
            this.ccbFoodRealityMoney.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodRealityMoney.Location = new System.Drawing.Point(107, 114);
            this.ccbFoodRealityMoney.Name = "ccbFoodRealityMoney";
            this.ccbFoodRealityMoney.Size = new System.Drawing.Size(75, 21);
            this.ccbFoodRealityMoney.TabIndex = 10;
            this.ccbFoodRealityMoney.Text = "实收金额";
            this.ccbFoodRealityMoney.UseVisualStyleBackColor = true;
            // 
            // ccbFoodDiscountsMoney
            // 
            this.ccbFoodDiscountsMoney.AutoSize = true;
            this.ccbFoodDiscountsMoney.Checked = true;
            this.ccbFoodDiscountsMoney.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodDiscountsMoney.Location = new System.Drawing.Point(107, 87);
            this.ccbFoodDiscountsMoney.Name = "ccbFoodDiscountsMoney";
            this.ccbFoodDiscountsMoney.Size = new System.Drawing.Size(87, 21);
            this.ccbFoodDiscountsMoney.TabIndex = 9;
            this.ccbFoodDiscountsMoney.Text = "优惠后金额";
            this.ccbFoodDiscountsMoney.UseVisualStyleBackColor = true;
            // 
            // ccbFoodNub
            // 
            this.ccbFoodNub.AutoSize = true;
            this.ccbFoodNub.Checked = true;
            this.ccbFoodNub.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodNub.Location = new System.Drawing.Point(107, 60);
            this.ccbFoodNub.Name = "ccbFoodNub";
            this.ccbFoodNub.Size = new System.Drawing.Size(51, 21);
            this.ccbFoodNub.TabIndex = 8;
            this.ccbFoodNub.Text = "数量";
            this.ccbFoodNub.UseVisualStyleBackColor = true;
            // 
            // ccbFoodMoney
            // 
            this.ccbFoodMoney.AutoSize = true;
            this.ccbFoodMoney.Checked = true;
            this.ccbFoodMoney.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodMoney.Location = new System.Drawing.Point(107, 33);
            this.ccbFoodMoney.Name = "ccbFoodMoney";
            this.ccbFoodMoney.Size = new System.Drawing.Size(75, 21);
            this.ccbFoodMoney.TabIndex = 7;
            this.ccbFoodMoney.Text = "消费金额";
            this.ccbFoodMoney.UseVisualStyleBackColor = true;
            // 
            // ccbFoodPayState
            // 
            this.ccbFoodPayState.AutoSize = true;
            this.ccbFoodPayState.Checked = true;
            this.ccbFoodPayState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodPayState.Location = new System.Drawing.Point(12, 195);
            this.ccbFoodPayState.Name = "ccbFoodPayState";
            this.ccbFoodPayState.Size = new System.Drawing.Size(75, 21);
            this.ccbFoodPayState.TabIndex = 6;
            this.ccbFoodPayState.Text = "付款状态";
            this.ccbFoodPayState.UseVisualStyleBackColor = true;
            // 
            // cbbOrderState
            // 
            this.cbbOrderState.AutoSize = true;
            this.cbbOrderState.Checked = true;
            this.cbbOrderState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbbOrderState.Location = new System.Drawing.Point(12, 168);
            this.cbbOrderState.Name = "cbbOrderState";
            this.cbbOrderState.Size = new System.Drawing.Size(75, 21);
            this.cbbOrderState.TabIndex = 5;
            this.cbbOrderState.Text = "订单状态";
            this.cbbOrderState.UseVisualStyleBackColor = true;
            // 
            // ccbFoodOrderAddTime
            // 
            this.ccbFoodOrderAddTime.AutoSize = true;
            this.ccbFoodOrderAddTime.Checked = true;
            this.ccbFoodOrderAddTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodOrderAddTime.Location = new System.Drawing.Point(12, 141);
            this.ccbFoodOrderAddTime.Name = "ccbFoodOrderAddTime";
            this.ccbFoodOrderAddTime.Size = new System.Drawing.Size(75, 21);
            this.ccbFoodOrderAddTime.TabIndex = 4;
            this.ccbFoodOrderAddTime.Text = "下单时间";
            this.ccbFoodOrderAddTime.UseVisualStyleBackColor = true;
            // 
            // ccbTableNO
            // 
            this.ccbTableNO.AutoSize = true;
            this.ccbTableNO.Checked = true;
            this.ccbTableNO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbTableNO.Location = new System.Drawing.Point(12, 114);
            this.ccbTableNO.Name = "ccbTableNO";
            this.ccbTableNO.Size = new System.Drawing.Size(63, 21);
            this.ccbTableNO.TabIndex = 3;
            this.ccbTableNO.Text = "桌台号";
            this.ccbTableNO.UseVisualStyleBackColor = true;
            // 
            // ccbFoodOrderID
            // 
            this.ccbFoodOrderID.AutoSize = true;
            this.ccbFoodOrderID.Checked = true;
            this.ccbFoodOrderID.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodOrderID.Location = new System.Drawing.Point(12, 87);
            this.ccbFoodOrderID.Name = "ccbFoodOrderID";
            this.ccbFoodOrderID.Size = new System.Drawing.Size(51, 21);
            this.ccbFoodOrderID.TabIndex = 2;
            this.ccbFoodOrderID.Text = "单号";
            this.ccbFoodOrderID.UseVisualStyleBackColor = true;
            // 
            // ccbFoodBuyerInfo
            // 
            this.ccbFoodBuyerInfo.AutoSize = true;
            this.ccbFoodBuyerInfo.Checked = true;
            this.ccbFoodBuyerInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodBuyerInfo.Location = new System.Drawing.Point(12, 60);
            this.ccbFoodBuyerInfo.Name = "ccbFoodBuyerInfo";
            this.ccbFoodBuyerInfo.Size = new System.Drawing.Size(87, 21);
            this.ccbFoodBuyerInfo.TabIndex = 1;
            this.ccbFoodBuyerInfo.Text = "下单人信息";
            this.ccbFoodBuyerInfo.UseVisualStyleBackColor = true;
            // 
            // ccbFoodShopName
            // 
            this.ccbFoodShopName.AutoSize = true;
            this.ccbFoodShopName.Checked = true;
            this.ccbFoodShopName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbFoodShopName.Location = new System.Drawing.Point(12, 33);
            this.ccbFoodShopName.Name = "ccbFoodShopName";
            this.ccbFoodShopName.Size = new System.Drawing.Size(75, 21);
            this.ccbFoodShopName.TabIndex = 0;
            this.ccbFoodShopName.Text = "门店名称";
            this.ccbFoodShopName.UseVisualStyleBackColor = true;
            // 
            // pnlWaiMaiSettingContainer
            // 
            this.pnlWaiMaiSettingContainer.BackColor = System.Drawing.Color.White;
            this.pnlWaiMaiSettingContainer.Controls.Add(this.lblWaiMaiCancel);
            this.pnlWaiMaiSettingContainer.Controls.Add(this.lblWaiMaiSave);
            this.pnlWaiMaiSettingContainer.Controls.Add(this.grbWaiMaiPreview);
            this.pnlWaiMaiSettingContainer.Controls.Add(this.grbWaiMaiTypeInfo);
            this.pnlWaiMaiSettingContainer.Controls.Add(this.grbWaiMaiBaseInfo);
            this.pnlWaiMaiSettingContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWaiMaiSettingContainer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlWaiMaiSettingContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlWaiMaiSettingContainer.Name = "pnlWaiMaiSettingContainer";
            this.pnlWaiMaiSettingContainer.Size = new System.Drawing.Size(490, 580);
            this.pnlWaiMaiSettingContainer.TabIndex = 6;
            this.pnlWaiMaiSettingContainer.Tag = "2";
            this.pnlWaiMaiSettingContainer.Visible = false;
            // 
            // lblWaiMaiCancel
            // 
            this.lblWaiMaiCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lblWaiMaiCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWaiMaiCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWaiMaiCancel.ForeColor = System.Drawing.Color.White;
            this.lblWaiMaiCancel.Location = new System.Drawing.Point(393, 523);
            this.lblWaiMaiCancel.Name = "lblWaiMaiCancel";
            this.lblWaiMaiCancel.Size = new System.Drawing.Size(85, 32);
            this.lblWaiMaiCancel.TabIndex = 12;
            this.lblWaiMaiCancel.Tag = "cancel";
            this.lblWaiMaiCancel.Text = "取 消";
            this.lblWaiMaiCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaiMaiSave
            // 
            this.lblWaiMaiSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblWaiMaiSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWaiMaiSave.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWaiMaiSave.ForeColor = System.Drawing.Color.White;
            this.lblWaiMaiSave.Location = new System.Drawing.Point(292, 523);
            this.lblWaiMaiSave.Name = "lblWaiMaiSave";
            this.lblWaiMaiSave.Size = new System.Drawing.Size(85, 32);
            this.lblWaiMaiSave.TabIndex = 11;
            this.lblWaiMaiSave.Tag = "save";
            this.lblWaiMaiSave.Text = "保 存";
            this.lblWaiMaiSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbWaiMaiPreview
            // 
            this.grbWaiMaiPreview.Controls.Add(this.flowLayoutPanel1);
            this.grbWaiMaiPreview.Controls.Add(this.label40);
            this.grbWaiMaiPreview.Location = new System.Drawing.Point(253, 57);
            this.grbWaiMaiPreview.Name = "grbWaiMaiPreview";
            this.grbWaiMaiPreview.Size = new System.Drawing.Size(225, 439);
            this.grbWaiMaiPreview.TabIndex = 2;
            this.grbWaiMaiPreview.TabStop = false;
            this.grbWaiMaiPreview.Text = "预览";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiShopName);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiBuyer);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiOrderID);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiTableNO);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiOrderAddTime);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiOrderState);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiPayState);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiConsignee);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiAddress);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiDeliveryMan);
            this.flowLayoutPanel1.Controls.Add(this.panel8);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiPayMoney);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiNub);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiDiscountMoney);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiRealIncomeMoney);
            this.flowLayoutPanel1.Controls.Add(this.pnlWaiMaiRemark);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 31);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 400);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // pnlWaiMaiShopName
            // 
            this.pnlWaiMaiShopName.Controls.Add(this.label21);
            this.pnlWaiMaiShopName.Location = new System.Drawing.Point(0, 0);
            this.pnlWaiMaiShopName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiShopName.Name = "pnlWaiMaiShopName";
            this.pnlWaiMaiShopName.Size = new System.Drawing.Size(197, 20);
            this.pnlWaiMaiShopName.TabIndex = 0;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(5, 4);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(108, 17);
            this.label21.TabIndex = 0;
            this.label21.Text = "门店：********分店";
            // 
            // pnlWaiMaiBuyer
            // 
            this.pnlWaiMaiBuyer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlWaiMaiBuyer.Controls.Add(this.label22);
            this.pnlWaiMaiBuyer.Location = new System.Drawing.Point(0, 20);
            this.pnlWaiMaiBuyer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiBuyer.Name = "pnlWaiMaiBuyer";
            this.pnlWaiMaiBuyer.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiBuyer.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(3, 4);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 17);
            this.label22.TabIndex = 1;
            this.label22.Text = "下单人：测试";
            // 
            // pnlWaiMaiOrderID
            // 
            this.pnlWaiMaiOrderID.Controls.Add(this.label23);
            this.pnlWaiMaiOrderID.Location = new System.Drawing.Point(0, 44);
            this.pnlWaiMaiOrderID.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiOrderID.Name = "pnlWaiMaiOrderID";
            this.pnlWaiMaiOrderID.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiOrderID.TabIndex = 2;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 1);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(152, 17);
            this.label23.TabIndex = 0;
            this.label23.Text = "单号：2018****************";
            // 
            // pnlWaiMaiTableNO
            // 
            this.pnlWaiMaiTableNO.Controls.Add(this.label24);
            this.pnlWaiMaiTableNO.Location = new System.Drawing.Point(0, 68);
            this.pnlWaiMaiTableNO.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiTableNO.Name = "pnlWaiMaiTableNO";
            this.pnlWaiMaiTableNO.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiTableNO.TabIndex = 3;
            this.pnlWaiMaiTableNO.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(6, 1);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(85, 21);
            this.label24.TabIndex = 1;
            this.label24.Text = "桌号：001";
            // 
            // pnlWaiMaiOrderAddTime
            // 
            this.pnlWaiMaiOrderAddTime.Controls.Add(this.label25);
            this.pnlWaiMaiOrderAddTime.Location = new System.Drawing.Point(0, 92);
            this.pnlWaiMaiOrderAddTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiOrderAddTime.Name = "pnlWaiMaiOrderAddTime";
            this.pnlWaiMaiOrderAddTime.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiOrderAddTime.TabIndex = 4;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 3);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(161, 17);
            this.label25.TabIndex = 1;
            this.label25.Text = "下单时间：2018-*-** **:**:**";
            // 
            // pnlWaiMaiOrderState
            // 
            this.pnlWaiMaiOrderState.Controls.Add(this.label26);
            this.pnlWaiMaiOrderState.Location = new System.Drawing.Point(0, 116);
            this.pnlWaiMaiOrderState.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiOrderState.Name = "pnlWaiMaiOrderState";
            this.pnlWaiMaiOrderState.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiOrderState.TabIndex = 5;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 4);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(83, 17);
            this.label26.TabIndex = 1;
            this.label26.Text = "订单状态：***";
            // 
            // pnlWaiMaiPayState
            // 
            this.pnlWaiMaiPayState.Controls.Add(this.label27);
            this.pnlWaiMaiPayState.Location = new System.Drawing.Point(0, 140);
            this.pnlWaiMaiPayState.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiPayState.Name = "pnlWaiMaiPayState";
            this.pnlWaiMaiPayState.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiPayState.TabIndex = 6;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 4);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(83, 17);
            this.label27.TabIndex = 1;
            this.label27.Text = "付款状态：***";
            // 
            // pnlWaiMaiConsignee
            // 
            this.pnlWaiMaiConsignee.Controls.Add(this.label41);
            this.pnlWaiMaiConsignee.Location = new System.Drawing.Point(0, 164);
            this.pnlWaiMaiConsignee.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiConsignee.Name = "pnlWaiMaiConsignee";
            this.pnlWaiMaiConsignee.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiConsignee.TabIndex = 8;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 3);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(80, 17);
            this.label41.TabIndex = 1;
            this.label41.Text = "收货人：测试";
            // 
            // pnlWaiMaiAddress
            // 
            this.pnlWaiMaiAddress.Controls.Add(this.label42);
            this.pnlWaiMaiAddress.Location = new System.Drawing.Point(0, 188);
            this.pnlWaiMaiAddress.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiAddress.Name = "pnlWaiMaiAddress";
            this.pnlWaiMaiAddress.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiAddress.TabIndex = 9;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 3);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(123, 17);
            this.label42.TabIndex = 1;
            this.label42.Text = "收货地址：***********";
            // 
            // pnlWaiMaiDeliveryMan
            // 
            this.pnlWaiMaiDeliveryMan.Controls.Add(this.label43);
            this.pnlWaiMaiDeliveryMan.Location = new System.Drawing.Point(0, 212);
            this.pnlWaiMaiDeliveryMan.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiDeliveryMan.Name = "pnlWaiMaiDeliveryMan";
            this.pnlWaiMaiDeliveryMan.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiDeliveryMan.TabIndex = 10;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(6, 3);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(71, 17);
            this.label43.TabIndex = 1;
            this.label43.Text = "送货人：***";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.flowLayoutPanel2);
            this.panel8.Controls.Add(this.label32);
            this.panel8.Controls.Add(this.label33);
            this.panel8.Controls.Add(this.label34);
            this.panel8.Location = new System.Drawing.Point(0, 236);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(197, 44);
            this.panel8.TabIndex = 7;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.panel9);
            this.flowLayoutPanel2.Controls.Add(this.pnlWaiMaiWaiMaiCount);
            this.flowLayoutPanel2.Controls.Add(this.pnlWaiMaiWaiMaiPrice);
            this.flowLayoutPanel2.Controls.Add(this.pnlWaiMaiWaiMaiSubTot);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 8);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(188, 30);
            this.flowLayoutPanel2.TabIndex = 4;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.pnlWaiMaiWaiMaiType);
            this.panel9.Location = new System.Drawing.Point(3, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(41, 31);
            this.panel9.TabIndex = 0;
            // 
            // pnlWaiMaiWaiMaiType
            // 
            this.pnlWaiMaiWaiMaiType.AutoSize = true;
            this.pnlWaiMaiWaiMaiType.Location = new System.Drawing.Point(4, -3);
            this.pnlWaiMaiWaiMaiType.Name = "pnlWaiMaiWaiMaiType";
            this.pnlWaiMaiWaiMaiType.Size = new System.Drawing.Size(44, 34);
            this.pnlWaiMaiWaiMaiType.TabIndex = 0;
            this.pnlWaiMaiWaiMaiType.Text = "品名\r\n菜品名";
            // 
            // pnlWaiMaiWaiMaiCount
            // 
            this.pnlWaiMaiWaiMaiCount.Controls.Add(this.label29);
            this.pnlWaiMaiWaiMaiCount.Location = new System.Drawing.Point(50, 3);
            this.pnlWaiMaiWaiMaiCount.Name = "pnlWaiMaiWaiMaiCount";
            this.pnlWaiMaiWaiMaiCount.Size = new System.Drawing.Size(41, 31);
            this.pnlWaiMaiWaiMaiCount.TabIndex = 1;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(2, -3);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(32, 34);
            this.label29.TabIndex = 1;
            this.label29.Text = "数量\r\n1";
            this.label29.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlWaiMaiWaiMaiPrice
            // 
            this.pnlWaiMaiWaiMaiPrice.Controls.Add(this.label30);
            this.pnlWaiMaiWaiMaiPrice.Location = new System.Drawing.Point(97, 3);
            this.pnlWaiMaiWaiMaiPrice.Name = "pnlWaiMaiWaiMaiPrice";
            this.pnlWaiMaiWaiMaiPrice.Size = new System.Drawing.Size(41, 31);
            this.pnlWaiMaiWaiMaiPrice.TabIndex = 2;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(1, -3);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(32, 34);
            this.label30.TabIndex = 1;
            this.label30.Text = "单价\r\n0.01";
            this.label30.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlWaiMaiWaiMaiSubTot
            // 
            this.pnlWaiMaiWaiMaiSubTot.Controls.Add(this.label31);
            this.pnlWaiMaiWaiMaiSubTot.Location = new System.Drawing.Point(144, 3);
            this.pnlWaiMaiWaiMaiSubTot.Name = "pnlWaiMaiWaiMaiSubTot";
            this.pnlWaiMaiWaiMaiSubTot.Size = new System.Drawing.Size(41, 31);
            this.pnlWaiMaiWaiMaiSubTot.TabIndex = 3;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(1, -3);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(32, 34);
            this.label31.TabIndex = 1;
            this.label31.Text = "小计\r\n0.01";
            this.label31.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(9, 32);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(183, 17);
            this.label32.TabIndex = 3;
            this.label32.Text = "-----------------------------------";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 4);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(0, 17);
            this.label33.TabIndex = 1;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(9, -4);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(183, 17);
            this.label34.TabIndex = 2;
            this.label34.Text = "-----------------------------------";
            // 
            // pnlWaiMaiPayMoney
            // 
            this.pnlWaiMaiPayMoney.Controls.Add(this.label35);
            this.pnlWaiMaiPayMoney.Location = new System.Drawing.Point(0, 280);
            this.pnlWaiMaiPayMoney.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiPayMoney.Name = "pnlWaiMaiPayMoney";
            this.pnlWaiMaiPayMoney.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiPayMoney.TabIndex = 13;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 4);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(92, 17);
            this.label35.TabIndex = 1;
            this.label35.Text = "消费金额：0.01";
            // 
            // pnlWaiMaiNub
            // 
            this.pnlWaiMaiNub.Controls.Add(this.label36);
            this.pnlWaiMaiNub.Location = new System.Drawing.Point(0, 304);
            this.pnlWaiMaiNub.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiNub.Name = "pnlWaiMaiNub";
            this.pnlWaiMaiNub.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiNub.TabIndex = 14;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 4);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(75, 17);
            this.label36.TabIndex = 1;
            this.label36.Text = "合计数量：1";
            // 
            // pnlWaiMaiDiscountMoney
            // 
            this.pnlWaiMaiDiscountMoney.Controls.Add(this.label37);
            this.pnlWaiMaiDiscountMoney.Location = new System.Drawing.Point(0, 328);
            this.pnlWaiMaiDiscountMoney.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiDiscountMoney.Name = "pnlWaiMaiDiscountMoney";
            this.pnlWaiMaiDiscountMoney.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiDiscountMoney.TabIndex = 10;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 4);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(104, 17);
            this.label37.TabIndex = 1;
            this.label37.Text = "优惠后金额：0.01";
            // 
            // pnlWaiMaiRealIncomeMoney
            // 
            this.pnlWaiMaiRealIncomeMoney.Controls.Add(this.label38);
            this.pnlWaiMaiRealIncomeMoney.Location = new System.Drawing.Point(0, 352);
            this.pnlWaiMaiRealIncomeMoney.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiRealIncomeMoney.Name = "pnlWaiMaiRealIncomeMoney";
            this.pnlWaiMaiRealIncomeMoney.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiRealIncomeMoney.TabIndex = 11;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 4);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(92, 17);
            this.label38.TabIndex = 1;
            this.label38.Text = "实收金额：0.01";
            // 
            // pnlWaiMaiRemark
            // 
            this.pnlWaiMaiRemark.Controls.Add(this.label39);
            this.pnlWaiMaiRemark.Location = new System.Drawing.Point(0, 376);
            this.pnlWaiMaiRemark.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiMaiRemark.Name = "pnlWaiMaiRemark";
            this.pnlWaiMaiRemark.Size = new System.Drawing.Size(197, 24);
            this.pnlWaiMaiRemark.TabIndex = 12;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 4);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(116, 17);
            this.label39.TabIndex = 1;
            this.label39.Text = "备注信息：备注信息";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label40.Location = new System.Drawing.Point(33, 9);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(58, 21);
            this.label40.TabIndex = 0;
            this.label40.Text = "顾客联";
            // 
            // grbWaiMaiTypeInfo
            // 
            this.grbWaiMaiTypeInfo.Controls.Add(this.ccbWaiMaiTot2);
            this.grbWaiMaiTypeInfo.Controls.Add(this.ccbWaiMaiCount2);
            this.grbWaiMaiTypeInfo.Controls.Add(this.ccbWaiMaiPrice2);
            this.grbWaiMaiTypeInfo.Controls.Add(this.ccbWaiMaiName2);
            this.grbWaiMaiTypeInfo.Controls.Add(this.ccbWaiMaiSubTotal);
            this.grbWaiMaiTypeInfo.Controls.Add(this.ccbWaiMaiCount);
            this.grbWaiMaiTypeInfo.Controls.Add(this.ccbWaiMaiPrice);
            this.grbWaiMaiTypeInfo.Controls.Add(this.ccbWaiMaiTypeName);
            this.grbWaiMaiTypeInfo.Location = new System.Drawing.Point(15, 310);
            this.grbWaiMaiTypeInfo.Name = "grbWaiMaiTypeInfo";
            this.grbWaiMaiTypeInfo.Size = new System.Drawing.Size(226, 187);
            this.grbWaiMaiTypeInfo.TabIndex = 1;
            this.grbWaiMaiTypeInfo.TabStop = false;
            this.grbWaiMaiTypeInfo.Text = "菜品信息";
            // 
            // ccbWaiMaiTot2
            // 
            this.ccbWaiMaiTot2.AutoSize = true;
            this.ccbWaiMaiTot2.Checked = true;
            this.ccbWaiMaiTot2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiTot2.Location = new System.Drawing.Point(119, 79);
            this.ccbWaiMaiTot2.Name = "ccbWaiMaiTot2";
            this.ccbWaiMaiTot2.Size = new System.Drawing.Size(51, 21);
            this.ccbWaiMaiTot2.TabIndex = 16;
            this.ccbWaiMaiTot2.Text = "小计";
            this.ccbWaiMaiTot2.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiCount2
            // 
            this.ccbWaiMaiCount2.AutoSize = true;
            this.ccbWaiMaiCount2.Checked = true;
            this.ccbWaiMaiCount2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiCount2.Location = new System.Drawing.Point(119, 35);
            this.ccbWaiMaiCount2.Name = "ccbWaiMaiCount2";
            this.ccbWaiMaiCount2.Size = new System.Drawing.Size(51, 21);
            this.ccbWaiMaiCount2.TabIndex = 15;
            this.ccbWaiMaiCount2.Text = "数量";
            this.ccbWaiMaiCount2.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiPrice2
            // 
            this.ccbWaiMaiPrice2.AutoSize = true;
            this.ccbWaiMaiPrice2.Checked = true;
            this.ccbWaiMaiPrice2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiPrice2.Location = new System.Drawing.Point(12, 79);
            this.ccbWaiMaiPrice2.Name = "ccbWaiMaiPrice2";
            this.ccbWaiMaiPrice2.Size = new System.Drawing.Size(51, 21);
            this.ccbWaiMaiPrice2.TabIndex = 14;
            this.ccbWaiMaiPrice2.Text = "单价";
            this.ccbWaiMaiPrice2.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiName2
            // 
            this.ccbWaiMaiName2.AutoSize = true;
            this.ccbWaiMaiName2.Checked = true;
            this.ccbWaiMaiName2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiName2.Location = new System.Drawing.Point(12, 35);
            this.ccbWaiMaiName2.Name = "ccbWaiMaiName2";
            this.ccbWaiMaiName2.Size = new System.Drawing.Size(51, 21);
            this.ccbWaiMaiName2.TabIndex = 13;
            this.ccbWaiMaiName2.Text = "名称";
            this.ccbWaiMaiName2.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiSubTotal
            // 
            this.ccbWaiMaiSubTotal.AutoSize = true;
            this.ccbWaiMaiSubTotal.Location = new System.Drawing.Point(3, 310);
            this.ccbWaiMaiSubTotal.Name = "ccbWaiMaiSubTotal";
            this.ccbWaiMaiSubTotal.Size = new System.Drawing.Size(51, 21);
            this.ccbWaiMaiSubTotal.TabIndex = 12;
            this.ccbWaiMaiSubTotal.Text = "小计";
            this.ccbWaiMaiSubTotal.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiCount
            // 
            this.ccbWaiMaiCount.AutoSize = true;
            this.ccbWaiMaiCount.Location = new System.Drawing.Point(117, 283);
            this.ccbWaiMaiCount.Name = "ccbWaiMaiCount";
            this.ccbWaiMaiCount.Size = new System.Drawing.Size(51, 21);
            this.ccbWaiMaiCount.TabIndex = 11;
            this.ccbWaiMaiCount.Text = "数量";
            this.ccbWaiMaiCount.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiPrice
            // 
            this.ccbWaiMaiPrice.AutoSize = true;
            this.ccbWaiMaiPrice.Location = new System.Drawing.Point(60, 283);
            this.ccbWaiMaiPrice.Name = "ccbWaiMaiPrice";
            this.ccbWaiMaiPrice.Size = new System.Drawing.Size(51, 21);
            this.ccbWaiMaiPrice.TabIndex = 10;
            this.ccbWaiMaiPrice.Text = "单价";
            this.ccbWaiMaiPrice.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiTypeName
            // 
            this.ccbWaiMaiTypeName.AutoSize = true;
            this.ccbWaiMaiTypeName.Location = new System.Drawing.Point(3, 283);
            this.ccbWaiMaiTypeName.Name = "ccbWaiMaiTypeName";
            this.ccbWaiMaiTypeName.Size = new System.Drawing.Size(51, 21);
            this.ccbWaiMaiTypeName.TabIndex = 9;
            this.ccbWaiMaiTypeName.Text = "名称";
            this.ccbWaiMaiTypeName.UseVisualStyleBackColor = true;
            // 
            // grbWaiMaiBaseInfo
            // 
            this.grbWaiMaiBaseInfo.Controls.Add(this.ccbWaiMaiAddress);
            this.grbWaiMaiBaseInfo.Controls.Add(this.ccbWaiMaiDeliveryman);
            this.grbWaiMaiBaseInfo.Controls.Add(this.ccbWaiMaiConsignee);
            this.grbWaiMaiBaseInfo.Controls.Add(this.ccbWaiMaiRealityMoney);
            this.grbWaiMaiBaseInfo.Controls.Add(this.ccbWaiMaiDiscountsMoney);
            this.grbWaiMaiBaseInfo.Controls.Add(this.ccbWaiMaiNub);
            this.grbWaiMaiBaseInfo.Controls.Add(this.ccbWaiMaiMoney);
            this.grbWaiMaiBaseInfo.Controls.Add(this.ccbWaiMaiPayState);
            this.grbWaiMaiBaseInfo.Controls.Add(this.cbbWaiMaiOrderState);
            this.grbWaiMaiBaseInfo.Controls.Add(this.ccbWaiMaiOrderAddTime);
            this.grbWaiMaiBaseInfo.Controls.Add(this.ccbWaiMaiTableNO);
            this.grbWaiMaiBaseInfo.Controls.Add(this.ccbWaiMaiOrderID);
            this.grbWaiMaiBaseInfo.Controls.Add(this.ccbWaiMaiBuyerInfo);
            this.grbWaiMaiBaseInfo.Controls.Add(this.ccbWaiMaiShopName);
            this.grbWaiMaiBaseInfo.Location = new System.Drawing.Point(15, 57);
            this.grbWaiMaiBaseInfo.Name = "grbWaiMaiBaseInfo";
            this.grbWaiMaiBaseInfo.Size = new System.Drawing.Size(226, 247);
            this.grbWaiMaiBaseInfo.TabIndex = 0;
            this.grbWaiMaiBaseInfo.TabStop = false;
            this.grbWaiMaiBaseInfo.Text = "基本信息";
            // 
            // ccbWaiMaiAddress
            // 
            this.ccbWaiMaiAddress.AutoSize = true;
            this.ccbWaiMaiAddress.Checked = true;
            this.ccbWaiMaiAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiAddress.Location = new System.Drawing.Point(107, 168);
            this.ccbWaiMaiAddress.Name = "ccbWaiMaiAddress";
            this.ccbWaiMaiAddress.Size = new System.Drawing.Size(75, 21);
            this.ccbWaiMaiAddress.TabIndex = 11;
            this.ccbWaiMaiAddress.Text = "收货地址";
            this.ccbWaiMaiAddress.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiDeliveryman
            // 
            this.ccbWaiMaiDeliveryman.AutoSize = true;
            this.ccbWaiMaiDeliveryman.Checked = true;
            this.ccbWaiMaiDeliveryman.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiDeliveryman.Location = new System.Drawing.Point(107, 141);
            this.ccbWaiMaiDeliveryman.Name = "ccbWaiMaiDeliveryman";
            this.ccbWaiMaiDeliveryman.Size = new System.Drawing.Size(63, 21);
            this.ccbWaiMaiDeliveryman.TabIndex = 11;
            this.ccbWaiMaiDeliveryman.Text = "送货员";
            this.ccbWaiMaiDeliveryman.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiConsignee
            // 
            this.ccbWaiMaiConsignee.AutoSize = true;
            this.ccbWaiMaiConsignee.Checked = true;
            this.ccbWaiMaiConsignee.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiConsignee.Location = new System.Drawing.Point(107, 114);
            this.ccbWaiMaiConsignee.Name = "ccbWaiMaiConsignee";
            this.ccbWaiMaiConsignee.Size = new System.Drawing.Size(63, 21);
            this.ccbWaiMaiConsignee.TabIndex = 11;
            this.ccbWaiMaiConsignee.Text = "收货人";
            this.ccbWaiMaiConsignee.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiRealityMoney
            // 
            this.ccbWaiMaiRealityMoney.AutoSize = true;
            this.ccbWaiMaiRealityMoney.Checked = true;
            this.ccbWaiMaiRealityMoney.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiRealityMoney.Location = new System.Drawing.Point(107, 87);
            this.ccbWaiMaiRealityMoney.Name = "ccbWaiMaiRealityMoney";
            this.ccbWaiMaiRealityMoney.Size = new System.Drawing.Size(75, 21);
            this.ccbWaiMaiRealityMoney.TabIndex = 10;
            this.ccbWaiMaiRealityMoney.Text = "实收金额";
            this.ccbWaiMaiRealityMoney.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiDiscountsMoney
            // 
            this.ccbWaiMaiDiscountsMoney.AutoSize = true;
            this.ccbWaiMaiDiscountsMoney.Checked = true;
            this.ccbWaiMaiDiscountsMoney.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiDiscountsMoney.Location = new System.Drawing.Point(107, 60);
            this.ccbWaiMaiDiscountsMoney.Name = "ccbWaiMaiDiscountsMoney";
            this.ccbWaiMaiDiscountsMoney.Size = new System.Drawing.Size(87, 21);
            this.ccbWaiMaiDiscountsMoney.TabIndex = 9;
            this.ccbWaiMaiDiscountsMoney.Text = "优惠后金额";
            this.ccbWaiMaiDiscountsMoney.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiNub
            // 
            this.ccbWaiMaiNub.AutoSize = true;
            this.ccbWaiMaiNub.Checked = true;
            this.ccbWaiMaiNub.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiNub.Location = new System.Drawing.Point(107, 33);
            this.ccbWaiMaiNub.Name = "ccbWaiMaiNub";
            this.ccbWaiMaiNub.Size = new System.Drawing.Size(51, 21);
            this.ccbWaiMaiNub.TabIndex = 8;
            this.ccbWaiMaiNub.Text = "数量";
            this.ccbWaiMaiNub.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiMoney
            // 
            this.ccbWaiMaiMoney.AutoSize = true;
            this.ccbWaiMaiMoney.Checked = true;
            this.ccbWaiMaiMoney.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiMoney.Location = new System.Drawing.Point(12, 195);
            this.ccbWaiMaiMoney.Name = "ccbWaiMaiMoney";
            this.ccbWaiMaiMoney.Size = new System.Drawing.Size(75, 21);
            this.ccbWaiMaiMoney.TabIndex = 7;
            this.ccbWaiMaiMoney.Text = "消费金额";
            this.ccbWaiMaiMoney.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiPayState
            // 
            this.ccbWaiMaiPayState.AutoSize = true;
            this.ccbWaiMaiPayState.Checked = true;
            this.ccbWaiMaiPayState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiPayState.Location = new System.Drawing.Point(12, 168);
            this.ccbWaiMaiPayState.Name = "ccbWaiMaiPayState";
            this.ccbWaiMaiPayState.Size = new System.Drawing.Size(75, 21);
            this.ccbWaiMaiPayState.TabIndex = 6;
            this.ccbWaiMaiPayState.Text = "付款状态";
            this.ccbWaiMaiPayState.UseVisualStyleBackColor = true;
            // 
            // cbbWaiMaiOrderState
            // 
            this.cbbWaiMaiOrderState.AutoSize = true;
            this.cbbWaiMaiOrderState.Checked = true;
            this.cbbWaiMaiOrderState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbbWaiMaiOrderState.Location = new System.Drawing.Point(12, 141);
            this.cbbWaiMaiOrderState.Name = "cbbWaiMaiOrderState";
            this.cbbWaiMaiOrderState.Size = new System.Drawing.Size(75, 21);
            this.cbbWaiMaiOrderState.TabIndex = 5;
            this.cbbWaiMaiOrderState.Text = "订单状态";
            this.cbbWaiMaiOrderState.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiOrderAddTime
            // 
            this.ccbWaiMaiOrderAddTime.AutoSize = true;
            this.ccbWaiMaiOrderAddTime.Checked = true;
            this.ccbWaiMaiOrderAddTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiOrderAddTime.Location = new System.Drawing.Point(12, 114);
            this.ccbWaiMaiOrderAddTime.Name = "ccbWaiMaiOrderAddTime";
            this.ccbWaiMaiOrderAddTime.Size = new System.Drawing.Size(75, 21);
            this.ccbWaiMaiOrderAddTime.TabIndex = 4;
            this.ccbWaiMaiOrderAddTime.Text = "下单时间";
            this.ccbWaiMaiOrderAddTime.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiTableNO
            // 
            this.ccbWaiMaiTableNO.AutoSize = true;
            this.ccbWaiMaiTableNO.Checked = true;
            this.ccbWaiMaiTableNO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiTableNO.Location = new System.Drawing.Point(12, 114);
            this.ccbWaiMaiTableNO.Name = "ccbWaiMaiTableNO";
            this.ccbWaiMaiTableNO.Size = new System.Drawing.Size(63, 21);
            this.ccbWaiMaiTableNO.TabIndex = 3;
            this.ccbWaiMaiTableNO.Text = "桌台号";
            this.ccbWaiMaiTableNO.Visible = false;
            this.ccbWaiMaiTableNO.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiOrderID
            // 
            this.ccbWaiMaiOrderID.AutoSize = true;
            this.ccbWaiMaiOrderID.Checked = true;
            this.ccbWaiMaiOrderID.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiOrderID.Location = new System.Drawing.Point(12, 87);
            this.ccbWaiMaiOrderID.Name = "ccbWaiMaiOrderID";
            this.ccbWaiMaiOrderID.Size = new System.Drawing.Size(51, 21);
            this.ccbWaiMaiOrderID.TabIndex = 2;
            this.ccbWaiMaiOrderID.Text = "单号";
            this.ccbWaiMaiOrderID.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiBuyerInfo
            // 
            this.ccbWaiMaiBuyerInfo.AutoSize = true;
            this.ccbWaiMaiBuyerInfo.Checked = true;
            this.ccbWaiMaiBuyerInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiBuyerInfo.Location = new System.Drawing.Point(12, 60);
            this.ccbWaiMaiBuyerInfo.Name = "ccbWaiMaiBuyerInfo";
            this.ccbWaiMaiBuyerInfo.Size = new System.Drawing.Size(87, 21);
            this.ccbWaiMaiBuyerInfo.TabIndex = 1;
            this.ccbWaiMaiBuyerInfo.Text = "下单人信息";
            this.ccbWaiMaiBuyerInfo.UseVisualStyleBackColor = true;
            // 
            // ccbWaiMaiShopName
            // 
            this.ccbWaiMaiShopName.AutoSize = true;
            this.ccbWaiMaiShopName.Checked = true;
            this.ccbWaiMaiShopName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccbWaiMaiShopName.Location = new System.Drawing.Point(12, 33);
            this.ccbWaiMaiShopName.Name = "ccbWaiMaiShopName";
            this.ccbWaiMaiShopName.Size = new System.Drawing.Size(75, 21);
            this.ccbWaiMaiShopName.TabIndex = 0;
            this.ccbWaiMaiShopName.Text = "门店名称";
            this.ccbWaiMaiShopName.UseVisualStyleBackColor = true;
            // 
            // AssistPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 620);
            this.Controls.Add(this.pnlContext);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AssistPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AssistPrint";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.pnlContext.ResumeLayout(false);
            this.plContentTitle.ResumeLayout(false);
            this.lblNav2.ResumeLayout(false);
            this.lblNav1.ResumeLayout(false);
            this.pnlFoodSettingContainer.ResumeLayout(false);
            this.grbPreview.ResumeLayout(false);
            this.grbPreview.PerformLayout();
            this.flplnFoodPre.ResumeLayout(false);
            this.pnlFoodShopName.ResumeLayout(false);
            this.pnlFoodShopName.PerformLayout();
            this.pnlFoodBuyerInfo.ResumeLayout(false);
            this.pnlFoodBuyerInfo.PerformLayout();
            this.pnlFoodOrderID.ResumeLayout(false);
            this.pnlFoodOrderID.PerformLayout();
            this.pnlFoodTableNO.ResumeLayout(false);
            this.pnlFoodTableNO.PerformLayout();
            this.pnlFoodOrderAddTime.ResumeLayout(false);
            this.pnlFoodOrderAddTime.PerformLayout();
            this.pnlFoodOrderState.ResumeLayout(false);
            this.pnlFoodOrderState.PerformLayout();
            this.pnlFoodPayState.ResumeLayout(false);
            this.pnlFoodPayState.PerformLayout();
            this.pnlFoodTypeInfo.ResumeLayout(false);
            this.pnlFoodTypeInfo.PerformLayout();
            this.flplnFoodType.ResumeLayout(false);
            this.pnlFoodFoodName.ResumeLayout(false);
            this.pnlFoodFoodName.PerformLayout();
            this.pnlFoodFoodNub.ResumeLayout(false);
            this.pnlFoodFoodNub.PerformLayout();
            this.pnlFoodFoodPrice.ResumeLayout(false);
            this.pnlFoodFoodPrice.PerformLayout();
            this.pnlFoodFoodTot.ResumeLayout(false);
            this.pnlFoodFoodTot.PerformLayout();
            this.pnlFoodMoney.ResumeLayout(false);
            this.pnlFoodMoney.PerformLayout();
            this.pnlFoodNub.ResumeLayout(false);
            this.pnlFoodNub.PerformLayout();
            this.pnlFoodDiscountsMoney.ResumeLayout(false);
            this.pnlFoodDiscountsMoney.PerformLayout();
            this.pnlFoodRealityMoney.ResumeLayout(false);
            this.pnlFoodRealityMoney.PerformLayout();
            this.pnlFoodRemark.ResumeLayout(false);
            this.pnlFoodRemark.PerformLayout();
            this.grbFoodTypeInfo.ResumeLayout(false);
            this.grbFoodTypeInfo.PerformLayout();
            this.grbFoodBaseInfo.ResumeLayout(false);
            this.grbFoodBaseInfo.PerformLayout();
            this.pnlWaiMaiSettingContainer.ResumeLayout(false);
            this.grbWaiMaiPreview.ResumeLayout(false);
            this.grbWaiMaiPreview.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlWaiMaiShopName.ResumeLayout(false);
            this.pnlWaiMaiShopName.PerformLayout();
            this.pnlWaiMaiBuyer.ResumeLayout(false);
            this.pnlWaiMaiBuyer.PerformLayout();
            this.pnlWaiMaiOrderID.ResumeLayout(false);
            this.pnlWaiMaiOrderID.PerformLayout();
            this.pnlWaiMaiTableNO.ResumeLayout(false);
            this.pnlWaiMaiTableNO.PerformLayout();
            this.pnlWaiMaiOrderAddTime.ResumeLayout(false);
            this.pnlWaiMaiOrderAddTime.PerformLayout();
            this.pnlWaiMaiOrderState.ResumeLayout(false);
            this.pnlWaiMaiOrderState.PerformLayout();
            this.pnlWaiMaiPayState.ResumeLayout(false);
            this.pnlWaiMaiPayState.PerformLayout();
            this.pnlWaiMaiConsignee.ResumeLayout(false);
            this.pnlWaiMaiConsignee.PerformLayout();
            this.pnlWaiMaiAddress.ResumeLayout(false);
            this.pnlWaiMaiAddress.PerformLayout();
            this.pnlWaiMaiDeliveryMan.ResumeLayout(false);
            this.pnlWaiMaiDeliveryMan.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.pnlWaiMaiWaiMaiCount.ResumeLayout(false);
            this.pnlWaiMaiWaiMaiCount.PerformLayout();
            this.pnlWaiMaiWaiMaiPrice.ResumeLayout(false);
            this.pnlWaiMaiWaiMaiPrice.PerformLayout();
            this.pnlWaiMaiWaiMaiSubTot.ResumeLayout(false);
            this.pnlWaiMaiWaiMaiSubTot.PerformLayout();
            this.pnlWaiMaiPayMoney.ResumeLayout(false);
            this.pnlWaiMaiPayMoney.PerformLayout();
            this.pnlWaiMaiNub.ResumeLayout(false);
            this.pnlWaiMaiNub.PerformLayout();
            this.pnlWaiMaiDiscountMoney.ResumeLayout(false);
            this.pnlWaiMaiDiscountMoney.PerformLayout();
            this.pnlWaiMaiRealIncomeMoney.ResumeLayout(false);
            this.pnlWaiMaiRealIncomeMoney.PerformLayout();
            this.pnlWaiMaiRemark.ResumeLayout(false);
            this.pnlWaiMaiRemark.PerformLayout();
            this.grbWaiMaiTypeInfo.ResumeLayout(false);
            this.grbWaiMaiTypeInfo.PerformLayout();
            this.grbWaiMaiBaseInfo.ResumeLayout(false);
            this.grbWaiMaiBaseInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion 窗体设计器生成的代码
    }
}
