/*
 * Builds the column header of the online-order grid for the current order type, lets the user hide
 * columns from a right-click menu, opens the detail form for one order, refreshes one row in the
 * background and drives the page-number labels. ShowLvHeader fills _dicLvHeader from a fixed pool
 * of labels and then drops every key held in _removeListKey. ShowLvHeaderColumn turns whatever
 * _dicLvHeader holds at that moment into checked menu items, so the menu has to be built while all
 * columns are still shown. Clicking a menu item edits _removeListKey, rebuilds the header and
 * reloads the data. Detail forms report back through callbacks that rewrite the entry they were
 * opened for, and paging state lives in _page, which PageCount and the click handlers read and
 * change.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.OnlineOrder.Common;
using MelreRo.FenneVex.Plugin.OnlineOrder.Controls;
using MelreRo.FenneVex.PluginApi;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    public partial class OnlineOrderListFrm : BaseForm
    {
        /// <summary>
        /// 设置ListView标题栏
        /// </summary>
        private void ShowLvHeader()
        {
            // Each call starts over: the dictionary is emptied, one set of labels is chosen for
            // the order type, the hidden keys are taken out and the panel is refilled.
            _dicLvHeader.Clear();
            Font headerfont = new Font("Microsoft YaHei", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            // The pool holds 24 labels that the switch below picks by list index, not by Name.
            // Several Names repeat: total price at indexes 6, 17 and 19, order time at 11, 18 and
            // 20, and contact at 10 and 21. Each is a variant with its own width or Tag, used by a
            // different order type. Inserting or reordering entries shifts every index the switch
            // relies on.
            List<Label> allLvHeaderExs = new List<Label>(){
                    new Label(){Width=150, Text="单号", Name="lblOrderNo", Font=headerfont,ForeColor=Color.White, Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleCenter,Tag=1 },
                    new Label(){Width=70,Text="客房名称",Name="lblRoomName",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=3 },
                    new Label(){Width=60,Text="预定间数",Name="lblReserveNum",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=4 },
                    new Label(){Width=70,Text="提货方式",Name="lblTakeType",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=4 },
                    new Label(){Width=45,Text="原价",Name="lblDefPrice",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=3 },
                    new Label(){Width=60,Text="优惠价",Name="lblCouponPrice",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=4 },
                    new Label(){Width=65,Text="总价",Name="lblTotalPrice",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=3 },
                    new Label(){Width=50,Text="下单人",Name="lblReserveName",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=4 },
                    new Label(){Width=80,Text="预定时间",Name="lblReserveTime",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=4 },
                    new Label(){Width=50,Text="下单人",Name="lblOpreateName",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=4 },
                    new Label(){Width=90,Text="联系方式",Name="lblLinkPay",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=5 },
                    new Label(){Width=100,Text="下单时间",Name="lblOrderTime",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=6 },
                    new Label(){Width=60,Text="状态",Name="lblStatus",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=8 },
                    new Label(){Width=40,Text="桌号",Name="lblDeskNo",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=2 },
                    new Label(){Width=40,Text="操作",Name="lblOperation",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Cursor= Cursors.Hand,Tag=10 },
                    new Label(){Width=65,Text=" ",Name="lblOperation2",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleLeft,Cursor= Cursors.Hand,Tag=11 },
                    new Label(){Width=45,Text="数量",Name="lblNum",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter ,Tag=4},
                    new Label(){Width=65,Text="总价",Name="lblTotalPrice",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=5 },
                    new Label(){Width=100,Text="下单时间",Name="lblOrderTime",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=6 },
                    new Label(){Width=65,Text="总价",Name="lblTotalPrice",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter ,Tag=5},
                    new Label(){Width=130,Text="下单时间",Name="lblOrderTime",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter ,Tag=6},
                    new Label(){Width=90,Text="联系方式",Name="lblLinkPay",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=3 },
                    new Label(){Width=60,Text="付款状态",Name="lblPayStatus",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter ,Tag=7},
                    new Label(){Width=60,Text="配送状态",Name="lblSendStatus",Font=headerfont,ForeColor=Color.White,Dock=DockStyle.Left,TextAlign=ContentAlignment.MiddleCenter,Tag=9 }
            };
            _dicLvHeader.Clear();

            // Each case pairs a key from _listKey with a label from the pool, and the two indexes
            // often differ; take-out, for example, puts the label named lblSendStatus (index 23)
            // under _listKey[17]. The key is what the menu and _removeListKey use to hide a
            // column, while the label is what is drawn. Dictionary Add throws on a repeated key,
            // so a key may appear only once per case. An order type with no case leaves the
            // dictionary empty and the header blank.
            switch (_orderType)
            {
                case OnlineOrderTypeEnum.OnlineTakeOut:
                    // Take-out and dine-in rename the shared status column; other types keep the plain
                    // label text.
                    allLvHeaderExs[12].Text = "订单状态";
                    // Takeout widens the order-time column from 100; the label is
                    // recreated on every call, so this never carries over to other types.
                    allLvHeaderExs[11].Width = 100;
                    // The blank label at index 15 is docked Fill, so it takes up whatever width
                    // the fixed-width, Left-docked labels leave over.
                    allLvHeaderExs[15].Dock = DockStyle.Fill;
                    _dicLvHeader.Add(_listKey[15], allLvHeaderExs[15]);
                    _dicLvHeader.Add(_listKey[14], allLvHeaderExs[14]);
                    // Of all the cases, only take-out uses label 23. The pairs that follow recur
                    // across several cases: status, order time, the label named lblOpreateName,
                    // the two price labels, and the order number last.
                    _dicLvHeader.Add(_listKey[17], allLvHeaderExs[23]);
                    _dicLvHeader.Add(_listKey[0], allLvHeaderExs[12]);
                    _dicLvHeader.Add(_listKey[1], allLvHeaderExs[11]);
                    _dicLvHeader.Add(_listKey[3], allLvHeaderExs[9]);
                    _dicLvHeader.Add(_listKey[4], allLvHeaderExs[5]);
                    _dicLvHeader.Add(_listKey[5], allLvHeaderExs[4]);
                    // The order-number label is added last in every case. Later controls in a
                    // collection are docked first, so this label ends up at the far left when the
                    // dictionary yields its pairs in insertion order.
                    _dicLvHeader.Add(_listKey[6], allLvHeaderExs[0]);
                    break;

                case OnlineOrderTypeEnum.OnlineRetail:
                    allLvHeaderExs[15].Dock = DockStyle.Fill;
                    _dicLvHeader.Add(_listKey[15], allLvHeaderExs[15]);
                    _dicLvHeader.Add(_listKey[14], allLvHeaderExs[14]);
                    _dicLvHeader.Add(_listKey[0], allLvHeaderExs[12]);
                    _dicLvHeader.Add(_listKey[1], allLvHeaderExs[11]);
                    _dicLvHeader.Add(_listKey[3], allLvHeaderExs[9]);
                    // Retail and arcade add the take-type label (index 3) under _listKey[12].
                    _dicLvHeader.Add(_listKey[12], allLvHeaderExs[3]);
                    _dicLvHeader.Add(_listKey[4], allLvHeaderExs[5]);
                    _dicLvHeader.Add(_listKey[5], allLvHeaderExs[4]);
                    _dicLvHeader.Add(_listKey[6], allLvHeaderExs[0]);
                    break;
                case OnlineOrderTypeEnum.OnlineSeat:
                    allLvHeaderExs[15].Dock = DockStyle.Fill;
                    // Seat orders get the fewest columns: the filler, the operation label, status,
                    // order time, the label named lblOpreateName and the order number.
                    _dicLvHeader.Add(_listKey[15], allLvHeaderExs[15]);
                    _dicLvHeader.Add(_listKey[14], allLvHeaderExs[14]);
                    _dicLvHeader.Add(_listKey[0], allLvHeaderExs[12]);
                    _dicLvHeader.Add(_listKey[1], allLvHeaderExs[11]);
                    _dicLvHeader.Add(_listKey[3], allLvHeaderExs[9]);
                    _dicLvHeader.Add(_listKey[6], allLvHeaderExs[0]);
                    break;
                case OnlineOrderTypeEnum.OnlineFood:
                    allLvHeaderExs[12].Text = "订单状态";
                    allLvHeaderExs[15].Dock = DockStyle.Fill;
                    _dicLvHeader.Add(_listKey[15], allLvHeaderExs[15]);
                    _dicLvHeader.Add(_listKey[14], allLvHeaderExs[14]);
                    _dicLvHeader.Add(_listKey[0], allLvHeaderExs[12]);
                    // Food and arcade both add the label named lblPayStatus (index 22) under
                    // _listKey[16]. Food also adds the table-number label (index 13) under
                    // _listKey[13].
                    _dicLvHeader.Add(_listKey[16], allLvHeaderExs[22]);
                    _dicLvHeader.Add(_listKey[1], allLvHeaderExs[11]);
                    _dicLvHeader.Add(_listKey[4], allLvHeaderExs[5]);
                    _dicLvHeader.Add(_listKey[5], allLvHeaderExs[4]);
                    _dicLvHeader.Add(_listKey[13], allLvHeaderExs[13]);
                    _dicLvHeader.Add(_listKey[6], allLvHeaderExs[0]);
                    break;

                case OnlineOrderTypeEnum.OnlineArcade:
                    allLvHeaderExs[15].Dock = DockStyle.Fill;
                    _dicLvHeader.Add(_listKey[15], allLvHeaderExs[15]);
                    _dicLvHeader.Add(_listKey[14], allLvHeaderExs[14]);
                    _dicLvHeader.Add(_listKey[0], allLvHeaderExs[12]);
                    _dicLvHeader.Add(_listKey[16], allLvHeaderExs[22]);
                    _dicLvHeader.Add(_listKey[1], allLvHeaderExs[11]);
                    _dicLvHeader.Add(_listKey[12], allLvHeaderExs[3]);
                    _dicLvHeader.Add(_listKey[8], allLvHeaderExs[6]);
                    _dicLvHeader.Add(_listKey[9], allLvHeaderExs[7]);
                    _dicLvHeader.Add(_listKey[6], allLvHeaderExs[0]);
                    break;
                case OnlineOrderTypeEnum.OnlineHotel:
                    allLvHeaderExs[15].Dock = DockStyle.Fill;
                    _dicLvHeader.Add(_listKey[15], allLvHeaderExs[15]);
                    _dicLvHeader.Add(_listKey[14], allLvHeaderExs[14]);
                    _dicLvHeader.Add(_listKey[0], allLvHeaderExs[12]);
                    // Hotel is the only type without the order-time label (index 11). In its place
                    // it shows reserve time (index 8), room count (index 2) and room name (index
                    // 1).
                    _dicLvHeader.Add(_listKey[8], allLvHeaderExs[6]);
                    _dicLvHeader.Add(_listKey[10], allLvHeaderExs[8]);
                    _dicLvHeader.Add(_listKey[11], allLvHeaderExs[2]);
                    _dicLvHeader.Add(_listKey[9], allLvHeaderExs[7]);
                    _dicLvHeader.Add(_listKey[7], allLvHeaderExs[1]);
                    _dicLvHeader.Add(_listKey[6], allLvHeaderExs[0]);
                    break;
                case OnlineOrderTypeEnum.OnlineStorePro:
                    allLvHeaderExs[15].Dock = DockStyle.Fill;
                    _dicLvHeader.Add(_listKey[15], allLvHeaderExs[15]);
                    _dicLvHeader.Add(_listKey[14], allLvHeaderExs[14]);
                    _dicLvHeader.Add(_listKey[0], allLvHeaderExs[12]);
                    // Store products and bargain orders swap in the alternate order-time,
                    // total-price and contact labels: indexes 20, 19 and 10 for store products,
                    // and 18, 17 and 21 for bargain. Both keep the same keys _listKey[1],
                    // _listKey[8] and _listKey[2] that the other types use for those columns.
                    _dicLvHeader.Add(_listKey[1], allLvHeaderExs[20]);
                    _dicLvHeader.Add(_listKey[8], allLvHeaderExs[19]);
                    _dicLvHeader.Add(_listKey[2], allLvHeaderExs[10]);
                    _dicLvHeader.Add(_listKey[9], allLvHeaderExs[7]);
                    _dicLvHeader.Add(_listKey[6], allLvHeaderExs[0]);
                    break;
                case OnlineOrderTypeEnum.OnlineBargain:
                    allLvHeaderExs[15].Dock = DockStyle.Fill;
                    _dicLvHeader.Add(_listKey[15], allLvHeaderExs[15]);
                    _dicLvHeader.Add(_listKey[14], allLvHeaderExs[14]);
                    _dicLvHeader.Add(_listKey[0], allLvHeaderExs[12]);
                    _dicLvHeader.Add(_listKey[1], allLvHeaderExs[18]);
                    _dicLvHeader.Add(_listKey[8], allLvHeaderExs[17]);
                    // Bargain puts the quantity label (index 16) under _listKey[11], the key that
                    // hotel uses for room count.
                    _dicLvHeader.Add(_listKey[11], allLvHeaderExs[16]);
                    _dicLvHeader.Add(_listKey[2], allLvHeaderExs[21]);
                    _dicLvHeader.Add(_listKey[9], allLvHeaderExs[7]);
                    _dicLvHeader.Add(_listKey[6], allLvHeaderExs[0]);
                    break;
            }
            // Hidden keys are compared after Trim, so an entry stored with surrounding spaces
            // still matches. The loop walks _removeListKey rather than the dictionary, so removing
            // pairs inside it does not disturb the enumeration. A hidden key that has no column
            // for this order type is skipped and stays in the list.
            if (_removeListKey != null && _removeListKey.Count > 0)
            {
                foreach (string key in _removeListKey.Where(item => _dicLvHeader.ContainsKey(item.Trim())))
                {
                    _dicLvHeader.Remove(key.Trim());
                }
            }
            // The panel is emptied before the new labels are added, so a rebuild never stacks a
            // second header beside the first.
            pnlHeader.Controls.Clear();
            pnlHeader.Controls.AddRange(_dicLvHeader.Select(pair => pair.Value).ToArray());
        }

        private void ShowLvHeaderColumn()
        {
            // Builds the right-click menu from the columns currently in _dicLvHeader, one item per
            // column. ShowLvHeader does not rebuild this menu, so an item survives after its
            // column is hidden and can be ticked again to bring the column back. Building the menu
            // after columns are hidden would leave those columns with no item. An empty dictionary
            // gives an empty menu.
            ContextMenuStrip cmsRight = new ContextMenuStrip();
            List<ToolStripMenuItem> lstltms = new List<ToolStripMenuItem>();
            if (_dicLvHeader != null && _dicLvHeader.Any())
            {
                foreach (var item in _dicLvHeader)
                {
                    // The item Name holds the dictionary key, which AddItemKey stores and
                    // ShowLvHeader compares against the dictionary. Every item starts checked
                    // because every listed column is visible.
                    var tsmi = new ToolStripMenuItem(item.Value.Text) { CheckState = System.Windows.Forms.CheckState.Checked, Name = item.Key };
                    tsmi.Click += new System.EventHandler(this.TmsItem_Click);
                    lstltms.Add(tsmi);
                }
            }
            cmsRight.Items.AddRange(lstltms.ToArray());
            cmsRight.Name = "cmsRightLvColumn";
            cmsRight.Size = new System.Drawing.Size(125, 48);
            pnlHeader.ContextMenuStrip = cmsRight;
        }

        private void AddItemKey(string key)
        {
            // Keeps _removeListKey free of duplicates, so a single RemoveItemKey call is enough to
            // show a column again.
            if (!_removeListKey.Contains(key))
            {
                _removeListKey.Add(key);
            }
        }

        private void RemoveItemKey(string key)
        {
            // Removes a single occurrence, and keys not in the list are ignored.
            if (_removeListKey.Contains(key))
            {
                _removeListKey.Remove(key);
            }
        }

        private void TmsItem_Click(object sender, EventArgs e)
        {
            // Toggles one column: clicking a checked item hides its key, clicking an unchecked
            // item shows it again. Hiding is refused while only one header label remains, so the
            // menu can never empty the header; that count includes the blank filler and operation
            // labels. After either change the header is rebuilt, then the data is reloaded through
            // GetDataList.
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null)
            {
                if (tsmi.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    if (_dicLvHeader.Count == 1)
                    {
                        LFMessageBox.Show("列只剩下一项无法移除", "提示");
                        return;
                    }
                    AddItemKey(tsmi.Name);
                    tsmi.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
                else
                {
                    RemoveItemKey(tsmi.Name);
                    tsmi.CheckState = System.Windows.Forms.CheckState.Checked;
                }

                ShowLvHeader();
                GetDataList();
            }
        }

        private void ShowOrderDetailFrm(string orderId = "", int item = 1)
        {
            // Opens the detail form that matches _orderType for orderId; an order type with no
            // case opens nothing. Each ResultAction hands item unchanged to UpdateLvOrderStatus,
            // together with the status text and prices the form reports. Raw status codes become
            // text through Utils.GetOrderStatus for food, take-out, seat and retail,
            // Utils.GetHotelOrderStatus for hotel, and Utils.GetSentStatus for arcade and store
            // products.
            BaseForm orderDetailFrm = null;
            switch (_orderType)
            {
                case OnlineOrderTypeEnum.OnlineFood://堂食预约
                    OnlineOrderDetailFrm frmOrderDetail = new OnlineOrderDetailFrm(_appContext, _onlineOrderService, _onlineOrderLocalService, _orderType, orderId);
                    frmOrderDetail.ResultAction = (result, status, totalprice, actriPrice, tableNo) =>
                    {
                        // Only the food callback passes a table number. Take-out passes an empty
                        // table number but adds a delivery status.
                        UpdateLvOrderStatus(item, Utils.GetOrderStatus(Convert.ToInt32(status)), Convert.ToDecimal(totalprice), Convert.ToDecimal(actriPrice), tableNo, "");
                    };
                    // Only the food form receives this window's handle.
                    frmOrderDetail.parentFrm = this.Handle;
                    orderDetailFrm = frmOrderDetail;
                    // The food and take-out forms can also raise refresh with an order id, which
                    // reloads that entry in the background through refresh below.
                    frmOrderDetail.refresh += new OnlineOrderDetailFrm.RefreshParentFormListData(refresh);
                    ShowDetailForm(orderDetailFrm, null);
                    break;

                case OnlineOrderTypeEnum.OnlineTakeOut://外卖
                    TakeoutOrderDetailFrm takeOutOrderDetailFrm = new TakeoutOrderDetailFrm(_appContext, _onlineOrderService, _onlineOrderLocalService, _orderType, orderId);
                    takeOutOrderDetailFrm.ResultAction = (result, status, sendStatus, totalprice, actriPrice) =>
                    {
                        UpdateLvOrderStatus(item, Utils.GetOrderStatus(Convert.ToInt32(status)), Convert.ToDecimal(totalprice), Convert.ToDecimal(actriPrice), string.Empty, Utils.GetSentStatus(Convert.ToInt32(sendStatus)));
                    };
                    orderDetailFrm = takeOutOrderDetailFrm;
                    takeOutOrderDetailFrm.refresh += new TakeoutOrderDetailFrm.RefreshParentFormListData(refresh);
                    ShowDetailForm(orderDetailFrm, null);
                    break;

                case OnlineOrderTypeEnum.OnlineSeat://餐厅订位
                    OnlineBookFrm onlineBookFrm = new OnlineBookFrm(_appContext, _onlineOrderService, _onlineOrderLocalService, _orderType, orderId);
                    onlineBookFrm.ResultAction = (result, status, totalprice, actriPrice) =>
                    {
                        UpdateLvOrderStatus(item, Utils.GetOrderStatus(Convert.ToInt32(status)), Convert.ToDecimal(totalprice), Convert.ToDecimal(actriPrice), "", "");
                    };
                    orderDetailFrm = onlineBookFrm;
                    ShowDetailForm(orderDetailFrm, null);
                    break;

                case OnlineOrderTypeEnum.OnlineRetail://代购
                    DaigouOrderDetailFrm daigouOrderDetailFrm = new DaigouOrderDetailFrm(_appContext, _onlineOrderService, _onlineOrderLocalService, _orderType, orderId);
                    daigouOrderDetailFrm.ResultAction = (result, status, totalprice, actriPrice) =>
                    {
                        UpdateLvOrderStatus(item, Utils.GetOrderStatus(Convert.ToInt32(status)), Convert.ToDecimal(totalprice), Convert.ToDecimal(actriPrice), "", "");
                    };
                    orderDetailFrm = daigouOrderDetailFrm;
                    ShowDetailForm(orderDetailFrm, null);
                    break;

                case OnlineOrderTypeEnum.OnlineHotel://订房详情
                    HotelOrderDetailFrm hotelOrderDetailFrm = new HotelOrderDetailFrm(_appContext, _onlineOrderService, _onlineOrderLocalService, _orderType, orderId);
                    hotelOrderDetailFrm.ResultAction = (result, status, totalprice, actriPrice) =>
                    {
                        UpdateLvOrderStatus(item, Utils.GetHotelOrderStatus(Convert.ToInt32(status)), Convert.ToDecimal(totalprice), Convert.ToDecimal(actriPrice), "", "");
                    };
                    orderDetailFrm = hotelOrderDetailFrm;
                    ShowDetailForm(orderDetailFrm, null);
                    break;

                case OnlineOrderTypeEnum.OnlineArcade://购物订单
                    ShopOrderDetailFrm shopOrderDetailFrm = new ShopOrderDetailFrm(_appContext, _onlineOrderService, _onlineOrderLocalService, _orderType, orderId);
                    shopOrderDetailFrm.ResultAction = (result, status, totalprice, actriPrice) =>
                    {
                        UpdateLvOrderStatus(item, Utils.GetSentStatus(Convert.ToInt32(status)), Convert.ToDecimal(totalprice), Convert.ToDecimal(actriPrice), "", "");
                    };
                    orderDetailFrm = shopOrderDetailFrm;
                    ShowDetailForm(orderDetailFrm, null);
                    break;

                case OnlineOrderTypeEnum.OnlineBargain://团购订单
                    GrouponOrderDetailFrm grouponOrderDetailFrm = new GrouponOrderDetailFrm(_appContext, _onlineOrderService, _onlineOrderLocalService, _orderType, orderId);
                    // The group-buy form gets no ResultAction, so its result does not rewrite the
                    // entry through UpdateLvOrderStatus.
                    ShowDetailForm(grouponOrderDetailFrm, null);
                    break;

                case OnlineOrderTypeEnum.OnlineStorePro://商品订单
                    StoreShopOrderDetailFrm storeShopOrderDetailFrm = new StoreShopOrderDetailFrm(_appContext, _onlineOrderService, _onlineOrderLocalService, _orderType, orderId);
                    storeShopOrderDetailFrm.ResultAction = (result, status, totalprice, actriPrice) =>
                    {
                        UpdateLvOrderStatus(item, Utils.GetSentStatus(Convert.ToInt32(status)), Convert.ToDecimal(totalprice), Convert.ToDecimal(actriPrice), "", "");
                    };
                    orderDetailFrm = storeShopOrderDetailFrm;
                    ShowDetailForm(orderDetailFrm, null);
                    break;
            }
        }

        public void refresh(string rid)
        {
            // Finds the grid row whose first cell equals rid. Equals compares the boxed cell
            // value, so a cell that holds a non-string value never matches. When no row matches,
            // rIndex stays 0, and index 0 is passed on to GetOrderDetailStatus.
            int rIndex = 0;
            foreach (DataGridViewRow dgvRow in dgvDataList.Rows)
            {
                if (Equals(dgvRow.Cells[0].Value, rid))
                {
                    rIndex = dgvRow.Index;
                    break;
                }
            }
            // The mask is shown before the background fetch starts. The success path is expected
            // to clear it, and the continuation here clears it on failure.
            SetMaskLayerInfo(true, false);

            // GetOrderDetailStatus runs on a background task here, so the window stays responsive
            // while the order is fetched.
            var t = Task.Factory.StartNew(() => GetOrderDetailStatus(rid, rIndex, true));
            // This continuation runs only if the fetch throws. Reading Exception marks the fault
            // as observed, and the mask is hidden through InvokeAction. The last continuation runs
            // whether this one ran or was cancelled, and disposes it.
            var handleError = t.ContinueWith(t1 =>
            {
                var aggregateEx = t1.Exception;
                InvokeAction(() =>
                {
                    SetMaskLayerInfo(false, true);
                });
            }, TaskContinuationOptions.OnlyOnFaulted);
            var cleanup = handleError.ContinueWith(t1 =>
            {
                t1.Dispose();
            });
        }

        public void refresh_FalseShowLayer(string rid)
        {
            // Works like refresh but does not show the mask before the fetch; a failure still
            // calls SetMaskLayerInfo(false, true).
            int rIndex = 0;
            foreach (DataGridViewRow dgvRow in dgvDataList.Rows)
            {
                if (Equals(dgvRow.Cells[0].Value, rid))
                {
                    rIndex = dgvRow.Index;
                    break;
                }
            }

            var t = Task.Factory.StartNew(() => GetOrderDetailStatus(rid, rIndex, true));
            var handleError = t.ContinueWith(t1 =>
            {
                var aggregateEx = t1.Exception;
                InvokeAction(() =>
                {
                    SetMaskLayerInfo(false, true);
                });
            }, TaskContinuationOptions.OnlyOnFaulted);
            var cleanup = handleError.ContinueWith(t1 =>
            {
                t1.Dispose();
            });
        }

        /// <summary>
        /// 清空所有查询条件
        /// </summary>
        private void SetPageWhereInit()
        {
            // Puts paging back to its start: page 1 and no records. PageCount then reads 0 until a
            // search sets DataCount again, and lblNum1's back colour goes back to transparent.
            _page.CurrentPage = 1;
            _page.DataCount = 0;
            this.lblNum1.BackColor = Color.Transparent;
            DrawControl(false);
        }

        /// <summary>
        /// 分页总页数
        /// </summary>
        private int PageCount
        {
            get
            {
                // A page size of 0 would make the division below divide by zero, so it reports no
                // pages.
                if (_page.PageSize == 0)
                {
                    return 0;
                }
                // Rounds up: 45 records at 20 per page give 45 / 20 = 2 with remainder 5, so 3
                // pages. 40 records give exactly 2 pages, and 0 records give 0.
                int pcount = _page.DataCount % _page.PageSize == 0 ? _page.DataCount / _page.PageSize : _page.DataCount / _page.PageSize + 1;
                return pcount;
            }
        }

        /// <summary>
        /// 页码数字点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNumClick(object sender, EventArgs e)
        {
            // Jumps to the page number written on the clicked label.
            Label lblText = sender as Label;
            if (lblText == null)
            {
                return;
            }
            // The ellipsis label stands for skipped page numbers and a blank label for none, so
            // neither can be clicked.
            if (lblText.Text == "..." || string.IsNullOrWhiteSpace(lblText.Text))
            {
                return;
            }
            if (_page.CurrentPage.ToString().Equals(lblText.Text)) //避免点击当前页按钮，样式变了
            {
                return;
            }
            // Text that reaches this point is parsed as the page number, and int.Parse throws on
            // any other non-numeric text. The pager is then redrawn and the search runs again for
            // the new page.
            _page.CurrentPage = int.Parse(lblText.Text);
            DrawControlFirst(true);
            btnSearch_Click(null, null);
            // The new-order row style is repainted only when the list is back on page 1.
            if (_page.CurrentPage == 1)
            {
                Invoke(new Action(() => { PaintNewOrderRowStyle(); }));
            }
        }

        /// <summary>
        /// “上一页”或“下一页”点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPageNumClick(object sender, EventArgs e)
        {
            // Moves by the clicked label's Tag: 1 first page, 2 previous, 3 next, 4 last. Any
            // other number leaves the page unchanged, and a Tag that is not a number makes
            // int.Parse throw.
            Label lblText = sender as Label;
            if (lblText == null)
            {
                return;
            }
            switch (int.Parse(lblText.Tag.ToString()))
            {
                case 1:
                    _page.CurrentPage = 1;
                    break;

                case 2:
                    // Previous stops at page 1, so from page 1 it stays on 1. Next stops at
                    // PageCount, so on page 3 of 3 it stays on 3. With no records PageCount is 0,
                    // so next and last set the current page to 0.
                    _page.CurrentPage = Math.Max(1, _page.CurrentPage - 1);
                    SetPageNumPrev();
                    break;

                case 3:
                    _page.CurrentPage = Math.Min(PageCount, _page.CurrentPage + 1);
                    SetPageNumNext();
                    break;

                case 4:
                    _page.CurrentPage = PageCount;
                    break;
            }
            // Unlike lblNumClick, this handler does not call btnSearch_Click itself after
            // redrawing the pager.
            DrawControlFirst(true);
            if (_page.CurrentPage == 1)
            {
                Invoke(new Action(() => { PaintNewOrderRowStyle(); }));
            }
        }
    }
}
