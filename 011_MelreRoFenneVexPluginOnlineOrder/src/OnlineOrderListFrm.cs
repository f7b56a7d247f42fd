/*
 * Runs the online-order list form: it decides which order-type tabs appear and which is active,
 * and it loads, searches and refreshes the order grid. GetNavMenuItem keeps a tab only if the
 * online service enables that type for the shop and the cached OrderTypeJson also switches it on.
 * It then opens the first allowed type through NavMenuItemStatus. Tabs are UCMenuControl entries
 * in _listContols, matched by Tag strings. The active type is held in _orderType, which drives the
 * status list, grid column indices, searches and detail refreshes. Loading and searching run on
 * two thread fields; starting either one aborts the other.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Entity;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure;
using MelreRo.FenneVex.Plugin.OnlineOrder.Common;
using MelreRo.FenneVex.Plugin.OnlineOrder.Controls;
using MelreRo.FenneVex.PluginApi;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Common;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    /// <summary>
    /// 订单列表界面
    /// </summary>
    public partial class OnlineOrderListFrm : BaseForm
    {
        /// <summary>
        /// 右下标签提示数据
        /// </summary>
        /// <param name="foodNum"></param>
        /// <param name="waimaiNum"></param>
        /// <param name="bookNum"></param>
        /// <param name="retailNum"></param>
        /// <param name="hotelNum"></param>
        /// <param name="shopNum"></param>
        /// <param name="storeProNum"></param>
        /// <param name="groupshopNum"></param>
        private void ShowNewOrderNum(int foodNum = 0, int waimaiNum = 0, int bookNum = 0, int retailNum = 0, int hotelNum = 0, int shopNum = 0,int storeProNum = 0 , int groupshopNum = 0)
        {
            // Only non-zero counts are applied, so passing 0 for a type leaves that tab's current
            // badge exactly as it was rather than hiding it.
            if (foodNum != 0)
            {
                SetLabelNum("onlineorder", foodNum);
            }
            if (waimaiNum != 0)
            {
                SetLabelNum("takeoutorder", waimaiNum);
            }
            if (bookNum != 0)
            {
                SetLabelNum("onlineseat", bookNum);
            }
            if (retailNum != 0)
            {
                SetLabelNum("retailorder", retailNum);
            }
            if (hotelNum != 0)
            {
                SetLabelNum("hotelorder", hotelNum);
            }
            if (shopNum != 0)
            {
                SetLabelNum("shoporder", shopNum);
            }
            if (storeProNum != 0)
            {
                SetLabelNum("storeproorder", storeProNum);
            }
            if (groupshopNum != 0)
            {
                SetLabelNum("grouponorder", groupshopNum);
            }
        }

        /// <summary>
        /// Finds the menu control whose Tag equals lblName and updates its nested "lblTip" badge.
        /// The badge is hidden for 0, and counts above 99 show "..." (for example 120 shows "...",
        /// 99 shows "99"). Find(..., true) searches child controls recursively, and [0] requires
        /// that badge to exist.
        /// </summary>
        private void SetLabelNum(string lblName, int num = 0)
        {
            if (_listContols == null || _listContols.Count <= 0)
            {
                return;
            }
            // Returning from the lambda only skips the current control; the loop still visits
            // every entry.
            _listContols.ForEach(t =>
            {
                if (t is UCMenuControl)
                {
                    var tagName = ((UCMenuControl)t).Tag;
                    if (!tagName.Equals(lblName))
                    {
                        return;
                    }
                    var lable = t.Controls.Find("lblTip", true)[0];
                    lable.Visible = num != 0;
                    lable.Text = num > 99 ? "..." : num.ToString();
                }
            });
        }

        /// <summary>
        /// Like SetLabelNum but with no tag filter: every menu badge gets the same count, so
        /// calling it with 0 hides all badges.
        /// </summary>
        private void SetDefLabelNum(int num = 0)
        {
            if (_listContols == null || _listContols.Count <= 0)
            {
                return;
            }
            _listContols.ForEach(t =>
            {
                if (t is UCMenuControl)
                {
                    var tagName = ((UCMenuControl)t).Tag;
                    var lable = t.Controls.Find("lblTip", true)[0];
                    lable.Visible = num != 0;
                    lable.Text = num > 99 ? "..." : num.ToString();
                }
            });
        }

        /// <summary>
        /// 是否有线上功能
        /// </summary>
        /// <returns></returns>
        private ShopOrderType GetOrderTypeItem()
        {
            // A failed call or a missing ShopType both fall back to a ShopOrderType built from
            // zeros. GetNavMenuItem enables a type only when its flag equals 1.
            var rsp = _onlineOrderService.GetShopOrderType();
            return rsp.Result == ResultCode.Success ? rsp.Data.ShopType ?? new ShopOrderType(0, 0, 0, 0, 0, 0, 0, 0) : new ShopOrderType(0, 0, 0, 0, 0, 0, 0, 0);
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        /// <param name="dicItem"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool GetDicItem(Dictionary<string,int> dicItem,string key)
        {
            // True only when the key exists and its value is exactly 1; a missing key or any other
            // value such as 0 or 2 counts as switched off.
            return dicItem.ContainsKey(key) && dicItem[key] == 1;
        }

        /// <summary>
        /// 设置是否有功能权限
        /// </summary>
        private void GetNavMenuItem()
        {
            //获取订单门店功能
            bool food = false;
            // Each type starts disabled, so a blank OrderTypeJson leaves every tab hidden.
            bool waimai = false;
            bool book = false;
            bool retail = false;
            bool hotel = false;
            
            bool shop = false;
            bool groupon = false;
            bool storepro = false;
            var shopOrderType = GetOrderTypeItem();

            #region 是否有线上功能

            // OrderTypeJson maps the keys tested below (food, waimai, book, retail, hotel, shop,
            // storepro, groupon) to 1 when switched on.
            var jsonStr = GlobalCacheService.Instance.OnlineOrderPrintConfig.OrderTypeJson;
            // A blank string, or a deserialization that yields null, becomes an empty map, so the
            // count below is 0 instead of failing.
            var dicFuncItem = (string.IsNullOrWhiteSpace(jsonStr) ? null : JsonHelper.Deserialize<Dictionary<string, int>>(jsonStr)) ?? new Dictionary<string, int>();
            // The arrows depend on how many config entries are 1, not on the shop's flags. Seven
            // switched-on entries show the arrows; six or fewer hide them and move the tab panel
            // back to its origin.
            if (dicFuncItem.Where(x => x.Value == 1).Count() <= 6)
            {
                lblNavRight.Visible = false;
                lblNavLeft.Visible = false;
                _pnlNavItem.Location = new Point(0, 0);
            }
            else
            {
                lblNavRight.Visible = true;
                lblNavLeft.Visible = true;
            }
            if (!string.IsNullOrWhiteSpace(jsonStr))
            {
                // A type is enabled only when both the shop's flag and the local switch are 1.
                var dicItem = JsonHelper.Deserialize<Dictionary<string, int>>(jsonStr);
                //食堂订单
                food = shopOrderType.Food == 1 && GetDicItem(dicItem, "food");
                //零售订单
                shop = shopOrderType.Shop == 1 && GetDicItem(dicItem, "shop");
                //外卖订单
                waimai = shopOrderType.Waimai == 1 && GetDicItem(dicItem, "waimai");
                //预订订单
                book = shopOrderType.Book == 1 && GetDicItem(dicItem, "book");
                //酒店订单
                hotel = shopOrderType.Hotel == 1 && GetDicItem(dicItem, "hotel");
                //商超订单
                retail = shopOrderType.Retail == 1 && GetDicItem(dicItem, "retail");
                //店铺订单
                storepro = shopOrderType.StorePro == 1 && GetDicItem(dicItem, "storepro");
                //拼团订单
                groupon = shopOrderType.Groupon == 1 && GetDicItem(dicItem, "groupon");
            }
            // Picks the first enabled type in the fixed order food, waimai, book, retail, hotel,
            // shop, storepro, groupon. For example, if waimai and hotel are both enabled,
            // "takeoutorder" opens and _orderType becomes OnlineTakeOut.
            var navName = string.Empty;
            if (food)
            {
                navName = "onlineorder";
                _orderType = OnlineOrderTypeEnum.OnlineFood;
            }
            else if (waimai)
            {
                navName = "takeoutorder";
                _orderType = OnlineOrderTypeEnum.OnlineTakeOut;
            }
            else if (book)
            {
                navName = "onlineseat";
                _orderType = OnlineOrderTypeEnum.OnlineSeat;
            }
            else if (retail)
            {
                navName = "retailorder";
                _orderType = OnlineOrderTypeEnum.OnlineRetail;
            }
            else if (hotel)
            {
                navName = "hotelorder";
                _orderType = OnlineOrderTypeEnum.OnlineHotel;
            }
            else if (shop)
            {
                navName = "shoporder";
                _orderType = OnlineOrderTypeEnum.OnlineArcade;
            }
            else if (storepro)
            {
                navName = "storeproorder";
                _orderType = OnlineOrderTypeEnum.OnlineStorePro;
            }
            else if (groupon)
            {
                navName = "grouponorder";
                _orderType = OnlineOrderTypeEnum.OnlineBargain;
            }
            // The second argument is false only when all eight types are enabled at once;
            // otherwise it is true.
            SetMaskLayerInfo(false, !(food && waimai && book && retail && hotel && shop && storepro && groupon));
            // Arguments follow SetNavItemTipStatus's own order, where group comes before store, so
            // groupon is passed ahead of storepro.
            SetNavItemTipStatus(food, waimai, book, retail, hotel, shop, groupon,storepro);
            // With no enabled type nothing is opened or loaded, and _orderType keeps whatever
            // value it already had.
            if (!string.IsNullOrWhiteSpace(navName.Trim()))
            {
                NavMenuItemStatus(navName);
            }

            #endregion
        }

        /// <summary>
        /// 设置菜单显示状态
        /// </summary>
        /// <param name="food"></param>
        /// <param name="waimai"></param>
        /// <param name="book"></param>
        /// <param name="retail"></param>
        /// <param name="hotel"></param>
        /// <param name="shop"></param>
        /// <param name="group"></param>
        private void SetNavItemTipStatus(bool food = false, bool waimai = false, bool book = false, bool retail = false, bool hotel = false, bool shop = false, bool group = false,bool store=false)
        {
            // Each flag shows or hides the whole tab. The tag strings here must match those used
            // by ShowNewOrderNum and SetNavMenuItemStyle.
            SetLabelVisible("onlineorder", food);
            SetLabelVisible("takeoutorder", waimai);
            SetLabelVisible("onlineseat", book);
            SetLabelVisible("retailorder", retail);
            SetLabelVisible("hotelorder", hotel);
            SetLabelVisible("shoporder", shop);
            SetLabelVisible("storeproorder", store);
            SetLabelVisible("grouponorder", group);
        }

        /// <summary>
        /// Unlike SetLabelNum, this toggles the visibility of the whole UCMenuControl, not its
        /// badge.
        /// </summary>
        private void SetLabelVisible(string lblName, bool status = false)
        {
            if (_listContols == null || _listContols.Count <= 0)
            {
                return;
            }
            _listContols.ForEach(t =>
            {
                if (t is UCMenuControl)
                {
                    var tagName = (t as UCMenuControl).Tag;
                    if (!tagName.Equals(lblName))
                    {
                        return;
                    }

                    (t as UCMenuControl).Visible = status;
                }
            });
        }
        /// <summary>
        /// 点击拉取订单数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblUpdateOrder_Click(object sender, EventArgs e)
        {
            // Disabled while the sync runs so it cannot be started twice. Both the success
            // callback and the fault continuation turn it back on.
            lblUpdateOrder.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                // Runs on a thread-pool task; the result maps each order type to its synced
                // orders, and only the counts are used below.
                var dicOnlineItem = _onlineOrderService.SyncOrderDataByType(_orderType);
                InvokeAction(() =>
                {
                    lblUpdateOrder.Enabled = true;
                    // New counts, including those for other types, are shown only when the active
                    // type itself received orders. Otherwise the message appears even if other
                    // types got some.
                    if (dicOnlineItem != null && dicOnlineItem.Count > 0 && dicOnlineItem[_orderType].Count > 0)
                    {
                        // Converts each type's order collection to its count for
                        // ShowNewOrderNumData.
                        var dicNewOrderItem = new ConcurrentDictionary<OnlineOrderTypeEnum, int>();
                        foreach (var item in dicOnlineItem)
                        {
                            dicNewOrderItem.TryAdd(item.Key, item.Value.Count);
                        }
                        ShowNewOrderNumData(dicNewOrderItem);
                    }
                    else
                    {
                        LFMessageBox.Show("没有可更新的数据！", "提示");
                    }
                });
            }).ContinueWith(t =>
            {
                // This continuation runs only when the sync task faulted; GetBaseException unwraps
                // the AggregateException so the innermost message is shown.
                var excep = t.Exception;
                InvokeAction(() =>
                {
                    lblUpdateOrder.Enabled = true;
                    LFMessageBox.Show(excep.GetBaseException().Message, "提示");
                });
            }, TaskContinuationOptions.OnlyOnFaulted).ContinueWith(t =>
            {
                // This task is the fault continuation, not the sync task. The last ContinueWith
                // has no options, so it also runs when that continuation was cancelled because the
                // sync succeeded.
                t.Dispose();
            });
        }

        /// <summary>
        /// Two fields are involved: _dicNewOrderItem is keyed by order type, and dicNewOrderItem
        /// holds order records. With one type pending, the first order's live detail is fetched
        /// under that type, and the sound plays if its Din_Status is not 2. With two or more types,
        /// the sound plays if any record's status is Cancel. With none, nothing happens.
        /// </summary>
        private void checkDicNewItemOrderStatusIsCancel()
        {
            if (this._dicNewOrderItem.Count == 1 && dicNewOrderItem.Count > 0)
            {
                var orderItem = dicNewOrderItem.FirstOrDefault();
                var orderId = orderItem.OrderId;
                var key = this._dicNewOrderItem.FirstOrDefault();
                var orderKey = key.Key;
                var rsp = this._onlineOrderService.GetOrderDetail(orderKey, orderId);
                if (rsp != null && rsp.Data != null)
                {
                    var status = rsp.Data.Din_Status;
                    if (status != 2)
                    {
                        Play(@"\Sound\msg.wav");
                    }
                }
            }
            if (this._dicNewOrderItem.Count >= 2)
            {
                int count = 0;
                if (dicNewOrderItem.Count > 0)
                {
                    // ToList takes a snapshot before iterating, and only cancelled orders are
                    // counted.
                    dicNewOrderItem.ToList().ForEach(t =>
                    {
                        var status = t.Din_Status;
                        if (status == (int)OnlineOrderStatusEnum.Cancel)
                        {
                            count++;
                        }
                    });
                }
                if (count > 0)
                    Play(@"\Sound\msg.wav");
            }
        }

        /// <summary>
        /// 获取订单详情信息
        /// </summary>
        private void GetOrderDetailStatus(string orderId, int item, bool msg = true)
        {
            // Queries the detail under the current _orderType. On failure it optionally shows the
            // service message and returns before any grid or mask update.
            var rspModel = _onlineOrderService.GetOrderDetail(_orderType, orderId);
            if (rspModel.Result != ResultCode.Success)
            {
                if (msg)
                {
                    InvokeAction(()=> MessageBox.Show( rspModel.Message, "提示"));
                }
                return;
            }
            var model = rspModel.Data;
            InvokeAction(() =>
            {
                var strSendOrderStatus = string.Empty;
                //更新本地订单详情状态
                UpdateClientDBDataInfo(model, model.OrderId);
                // The grid may have been rebuilt since the request: the order's row is found again.
                item = dgvDataList.Rows.Cast<DataGridViewRow>().First(row => row.Cells[0].Value.ToString() == orderId).Index;
                // Only food orders whose header includes _listKey[15] get the payment text in
                // column 5.
                if (_orderType == OnlineOrderTypeEnum.OnlineFood)
                {
                    if (_dicLvHeader.ContainsKey(_listKey[15]))
                    {
                        //付款方式
                        var paidIdex = 5;
                        dgvDataList.Rows[item].Cells[paidIdex].Value = Utils.GetPayStatus(model.PaId);
                    }                    
                }
                // Each type takes its status text from a different field: Din_Status, Sent or
                // PaId. A type not listed keeps an empty string.
                switch (_orderType)
                {
                    case OnlineOrderTypeEnum.OnlineFood:
                    case OnlineOrderTypeEnum.OnlineTakeOut:
                    case OnlineOrderTypeEnum.OnlineSeat:
                    case OnlineOrderTypeEnum.OnlineRetail:
                        //更新订单状态
                        strSendOrderStatus = Utils.GetOrderStatus(model.Din_Status);
                        break;
                    case OnlineOrderTypeEnum.OnlineHotel:
                        //更新订单状态
                        strSendOrderStatus = Utils.GetHotelOrderStatus(model.Din_Status);
                        break;
                    case OnlineOrderTypeEnum.OnlineArcade:
                    case OnlineOrderTypeEnum.OnlineStorePro:
                        //未发货/已发货
                        strSendOrderStatus = Utils.GetSentStatus(model.Sent);
                        break;
                    case OnlineOrderTypeEnum.OnlineBargain:
                        //付款方式
                        strSendOrderStatus = Utils.GetPayStatus(model.PaId);
                        break;                    
                }

                // The sent-status text is computed separately here for the delivery column,
                // whatever type is active.
                UpdateLvOrderStatus(item, strSendOrderStatus, model.TotalPrice, model.ActualPrice, model.TableNo, Utils.GetSentStatus(model.Sent));
            });
            // Queued after the grid update, so the mask changes only once the row has been
            // refreshed.
            InvokeAction(() =>
            {
                SetMaskLayerInfo(false,true);
            });
        }

        /// <summary>
        /// 更新lv状态
        /// </summary>
        /// <param name="currItem"></param>
        /// <param name="orderStatus"></param>
        /// <param name="totalPrice"></param>
        /// <param name="actualPrice"></param>
        /// <param name="tableNo"></param>
        /// <param name="sendStatus"></param>
        private void UpdateLvOrderStatus(int currItem, string orderStatus = "", decimal? totalPrice=0.00m, decimal? actualPrice = 0.00m, string tableNo = "", string sendStatus = "")
        {
            // Column indices are fixed per type, and each cell is written only when the matching
            // _listKey entry is among the headers shown. Order status goes to column 6 for Hotel,
            // Food, Bargain, Arcade and Retail, column 3 for Seat, and column 5 otherwise
            // (TakeOut, StorePro).
            int orderStatusIndex;
            if (_dicLvHeader.ContainsKey(_listKey[0]))
            {
                //订单状态
                orderStatusIndex = _orderType == OnlineOrderTypeEnum.OnlineHotel || _orderType == OnlineOrderTypeEnum.OnlineFood || _orderType == OnlineOrderTypeEnum.OnlineBargain ?
                        6 : 5;
                if (_orderType == OnlineOrderTypeEnum.OnlineSeat)
                {
                    orderStatusIndex = 3;
                }
                if (_orderType == OnlineOrderTypeEnum.OnlineArcade || _orderType == OnlineOrderTypeEnum.OnlineRetail)
                {
                    orderStatusIndex = 6;
                }
                dgvDataList.Rows[currItem].Cells[orderStatusIndex].Value = orderStatus;
            }
            int totalAmountIndex, actualAmountIndex;
            if (_dicLvHeader.ContainsKey(_listKey[5]))
            {
                // Food grids put the table number in column 1, which shifts total to 2 and actual
                // to 3; other types use 1 and 2. A null or zero price shows an empty cell, while
                // 12.50 shows as "12.50".
                totalAmountIndex = _orderType == OnlineOrderTypeEnum.OnlineFood ? 2 : 1;
                dgvDataList.Rows[currItem].Cells[totalAmountIndex].Value = totalPrice.HasValue && totalPrice != new decimal(0) ? totalPrice.ToString() : string.Empty;
            }
            if (_dicLvHeader.ContainsKey(_listKey[4]))
            {
                actualAmountIndex = _orderType == OnlineOrderTypeEnum.OnlineFood ? 3 : 2;
                dgvDataList.Rows[currItem].Cells[actualAmountIndex].Value = actualPrice.HasValue && actualPrice != new decimal(0)  ? actualPrice.ToString() : string.Empty;
            }
            //餐桌号
            if (_orderType == OnlineOrderTypeEnum.OnlineFood && _dicLvHeader.ContainsKey(_listKey[13]))
            {
                // Table number is written only for food orders, into the column that shifts their
                // price columns right.
                dgvDataList.Rows[currItem].Cells[1].Value = tableNo;
            }
            //配送方式
            if (_dicLvHeader.ContainsKey(_listKey[17]))
            {
                // Delivery status always goes to column 6, whatever the order type.
                dgvDataList.Rows[currItem].Cells[6].Value = sendStatus;
            }
        }

        /// <summary>
        /// 更新本地数据库中的订单状态
        /// </summary>
        /// <param name="onlineOrderItem"></param>
        /// <param name="orderId"></param>
        private bool UpdateClientDBDataInfo(OnlineOrderItem onlineOrderItem, string orderId)
        {
            // Writes the fetched fields to the local store under the current _orderType and
            // returns the service's success flag.
            return _onlineOrderLocalService.UpdateClientOrderStatus(_orderType, orderId,
                tableid: onlineOrderItem.TableId,
                tableno: onlineOrderItem.TableNo,
                din_status: onlineOrderItem.Din_Status,
                sent: onlineOrderItem.Sent,
                paid: onlineOrderItem.PaId,
                logistics: onlineOrderItem.Logistics,
                logisticsid: onlineOrderItem.Logisticsid,
                todlPrice: onlineOrderItem.TotalPrice,
                actualPrice: onlineOrderItem.ActualPrice);
        }

        /// <summary>
        /// A point in the designer's pixels (7 px per character of the form's font): x is scaled as
        /// the form was for its font's width, y stays as given.
        /// </summary>
        private Point DesignerPoint(int x, int y)
        {
            // CurrentAutoScaleDimensions is a SizeF, so the division is in floating point and the
            // cast truncates. With a width of 8, x=581 gives 664 and x=492 gives 562; with a width
            // of 7, x is unchanged.
            return new Point((int)(x * CurrentAutoScaleDimensions.Width / 7), y);
        }

        /// <summary>
        /// 菜单点击进队
        /// </summary>
        /// <param name="typeName"></param>
        private void MenuClickNum(string typeName = "")
        {
            // An empty name returns before any layout change or enqueue.
            if (string.IsNullOrEmpty(typeName))
            {
                return;
            }
            var typeNum = string.Empty;
            // Group-buy orders swap the date filter for the quick-check button, so the search
            // button moves to the freed slot at 492 instead of 581.
            if (typeName != "grouponorder")
            {
                btnQuick.Visible = false;
                btnSearch.Location = DesignerPoint(581, 2);
                lblSeachData.Visible = true;
                dtpSeachData.Visible = true;
            }
            else
            {
                btnQuick.Visible = true;
                btnSearch.Location = DesignerPoint(492, 2);
                lblSeachData.Visible = false;
                dtpSeachData.Visible = false;
            }
            // Each name maps to a code "O1" to "O8"; a name matching no case leaves typeNum empty,
            // and that empty string is still enqueued.
            switch (typeName.Trim())
            {
                case "onlineorder"://食堂订单
                    typeNum = "O1";
                    break;
                case "takeoutorder"://外卖订单
                    typeNum = "O2";
                    break;
                case "onlineseat"://预订订单
                    typeNum = "O3";
                    break;
                case "retailorder"://超市订单
                    typeNum = "O4";
                    break;
                case "hotelorder"://酒店订单
                    typeNum = "O5";
                    break;
                case "shoporder"://店铺订单
                    typeNum = "O6";
                    break;
                case "grouporder"://拼团订单
                    typeNum = "O7";
                    break;
                case "storeorder":
                    typeNum = "O8";
                    break;
            }
            // The code, possibly empty, is enqueued on _menuActQueue.
            this._menuActQueue.Enqueue(typeNum);
            
        }

        private void CheckMenuActionNum()
        {
        }

        /// <summary>
        /// 设置标签的背景
        /// </summary>
        /// <param name="lblName"></param>
        private void SetLabelBackColor(string lblName)
        {
            // Highlights the tab whose Tag equals lblName and restores the normal colours on every
            // other tab.
            if (_listContols == null || _listContols.Count <= 0)
            {
                return;
            }
            // index counts only UCMenuControl entries, left to right as shown: docked Left, the
            // last one in _listContols is the first on screen.
            int index = 0;
            // Enumerable.Reverse yields a reversed copy; List<T>.Reverse() would reorder
            // _listContols in place.
            Enumerable.Reverse(_listContols).ToList().ForEach(t =>
            {
                if (t is UCMenuControl)
                {
                    var tagName = ((UCMenuControl)t).Tag;

                    var lable = t.Controls.Find("lblBackground", true)[0];
                    if (!tagName.Equals(lblName))
                    {
                        lable.BackColor = ColorService.Instance.NormalColor;
                        lable.ForeColor = ColorService.Instance.WhiteColor;
                    }
                    else
                    {
                        lable.BackColor = ColorService.Instance.PleaseColor;
                        lable.ForeColor = ColorService.Instance.PleaseColor;
                        // Each tab is taken as 75 pixels wide, and the first six stay in view.
                        // Index 3 keeps the panel at 0, while index 7 moves it to -150, so the
                        // chosen tab becomes the last visible one.
                        _pnlNavItem.Location = new Point(-75 * ((index - 5) >= 0 ? index - 5 : 0), 0);
                    }
                    // Incremented only for menu controls, so other entries in _listContols do not
                    // shift the position.
                    index++;
                }
            });
        }

        /// <summary>
        /// 订单类型事件
        /// </summary>
        /// <param name="navName"></param>
        private void NavMenuItemStatus(string navName)
        {
            // SetNavMenuItemStyle must run first because it sets _orderType, which every later
            // step reads. The grid load is started last, after the status list, headers and paging
            // have been reset.
            SetNavMenuItemStyle(navName);
            SetOrderStatusItems(_orderType);
            ShowLvHeader();
            RemoveNewOrderItem(_orderType);
            SetMaskLayerInfo(true, false);
            SetPageWhereInit();
            this.GetDataList();
        }

        /// <summary>
        /// Same steps as NavMenuItemStatus, except the data comes from the search path, which uses
        /// the current text, status and date filters.
        /// </summary>
        private void NavMenuItemStatusFirst(string navName)
        {
            SetNavMenuItemStyle(navName);
            SetOrderStatusItems(_orderType);
            ShowLvHeader();
            RemoveNewOrderItem(_orderType);
            SetMaskLayerInfo(true, false);
            SetPageWhereInit();
            this.GetSeachDataList();
        }

        /// <summary>
        /// 菜单样式
        /// </summary>
        /// <param name="navName"></param>
        private void SetNavMenuItemStyle(string navName = "")
        {
            // An unknown name leaves _orderType and the tab colours unchanged.
            switch (navName)
            {
                case "onlineorder":
                    _orderType = OnlineOrderTypeEnum.OnlineFood;
                    SetLabelBackColor("onlineorder");
                    break;
                case "takeoutorder":
                    _orderType = OnlineOrderTypeEnum.OnlineTakeOut;
                    SetLabelBackColor("takeoutorder");
                    break;
                case "onlineseat":
                    _orderType = OnlineOrderTypeEnum.OnlineSeat;
                    SetLabelBackColor("onlineseat");
                    break;
                case "retailorder":
                    _orderType = OnlineOrderTypeEnum.OnlineRetail;
                    SetLabelBackColor("retailorder");
                    break;
                case "hotelorder":
                    _orderType = OnlineOrderTypeEnum.OnlineHotel;
                    SetLabelBackColor("hotelorder");
                    break;
                case "shoporder":
                    _orderType = OnlineOrderTypeEnum.OnlineArcade;
                    SetLabelBackColor("shoporder");
                    break;
                case "storeproorder":
                    _orderType = OnlineOrderTypeEnum.OnlineStorePro;
                    SetLabelBackColor("storeproorder");
                    break;
                case "grouponorder":
                    _orderType = OnlineOrderTypeEnum.OnlineBargain;
                    SetLabelBackColor("grouponorder");
                    break; 
            }
        }

        private void GetDataList()
        {
            // Aborts both a running load and a running search, so only the newest fetch writes to
            // the grid.
            if(threadGetDataList!=null){
                threadGetDataList.Abort();
                threadGetDataList = null;
            }
            if (threadSearchDataList != null) {
                threadSearchDataList.Abort();
                threadSearchDataList = null;
            }
            threadGetDataList = new Thread(DoGetDataList);
            // A background thread does not keep the process alive after the form's application
            // exits.
            threadGetDataList.IsBackground = true;
            threadGetDataList.Start();
        }

        private void GetSeachDataList() {
            if (threadSearchDataList != null) {
                threadSearchDataList.Abort();
                threadSearchDataList = null;
            }
            if (threadGetDataList != null) {
                threadGetDataList.Abort();
                threadGetDataList = null;
            }
            threadSearchDataList = new Thread(DoSearchDataList);
            // This search thread is a foreground thread, unlike the one started in
            // btnSearch_Click, so it keeps the process running until it finishes.
            threadSearchDataList.IsBackground = false;
            threadSearchDataList.Start();
        }

        /// <summary>
        /// 设置订单状态
        /// </summary>
        /// <param name="orderType"></param>
        private void SetOrderStatusItems(OnlineOrderTypeEnum orderType)
        {

            // "全部" always sits at index 0 and is selected, so the SelectedIndex - 1 used by
            // searches maps it to -1. Group-buy orders get only this entry.
            cmbOrderStatus.Items.Clear();
            cmbOrderStatus.Items.Add("全部");
            cmbOrderStatus.SelectedIndex = 0;
            // For a hotel, selecting "已入住" (index 5) sends orderStatus 4.
            switch (orderType)
            {
                case OnlineOrderTypeEnum.OnlineFood:
                case OnlineOrderTypeEnum.OnlineTakeOut:
                case OnlineOrderTypeEnum.OnlineRetail:
                    cmbOrderStatus.Items.Add("待确认");
                    cmbOrderStatus.Items.Add("已确认");
                    cmbOrderStatus.Items.Add("已取消");
                    cmbOrderStatus.Items.Add("已过期");
                    cmbOrderStatus.Items.Add("已结账");
                    break;
                case OnlineOrderTypeEnum.OnlineSeat:
                    cmbOrderStatus.Items.Add("待确认");
                    cmbOrderStatus.Items.Add("已确认");
                    cmbOrderStatus.Items.Add("已取消");
                    cmbOrderStatus.Items.Add("已过期");
                    break;
                case OnlineOrderTypeEnum.OnlineHotel:
                    cmbOrderStatus.Items.Add("空置");
                    cmbOrderStatus.Items.Add("已确认");
                    cmbOrderStatus.Items.Add("已取消");
                    cmbOrderStatus.Items.Add("已过期");
                    cmbOrderStatus.Items.Add("已入住");
                    cmbOrderStatus.Items.Add("付款成功");
                    cmbOrderStatus.Items.Add("到期离店");
                    break;
                case OnlineOrderTypeEnum.OnlineArcade://店铺商城
                case OnlineOrderTypeEnum.OnlineStorePro:
                    cmbOrderStatus.Items.Add("未发货");
                    cmbOrderStatus.Items.Add("已发货");
                    break;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (threadGetDataList != null) {
                threadGetDataList.Abort();
                threadGetDataList = null;
            }
            if (threadSearchDataList != null) {
                threadSearchDataList.Abort();
                threadSearchDataList = null;
            }
            // These fields are read later by DoSearchDataList on its own thread, so they are set
            // before that thread starts.
            this.strSearchContent = txtSearchContent.Text.Trim();
            // The first pay-status entry maps to -1, the same offset as the order-status list.
            this.payStatus = cmbPayStatus.SelectedIndex - 1;
            this.orderStatus = cmbOrderStatus.SelectedIndex - 1;
            // A search from the button starts at page 1; the pager calls this with its page set.
            if (sender == btnSearch)
            {
                _page.CurrentPage = 1;
            }

            // The pager's own calls keep its current page; only the search button resets to page 1
            // above.
            threadSearchDataList = new Thread(DoSearchDataList);
            threadSearchDataList.IsBackground = true;
            threadSearchDataList.Start();
        }

        private void btnQuick_Click(object sender, EventArgs e)
        {
            // Shown modeless and owned by this form, kept on top; it gets the main handle and the
            // same online order service.
            var quickFrm = new QuickCheckFrm(this._appContext.MainHandle, this._onlineOrderService);
            quickFrm.Show(this);
            quickFrm.BringToFront();
            quickFrm.TopMost = true;
        }

        private void DoSearchDataList() 
        {
            try
            {
                // The picker's date is passed even for group-buy orders, whose picker is hidden.
                var searchDate = dtpSeachData.Value.ToString("yyyy-MM-dd");
                // The search reads the local store using the filter fields and the shared _page
                // paging state.
                var listSearchModel = _onlineOrderLocalService.SearchOrderList(_orderType, this.strSearchContent, this.payStatus, this.orderStatus, _page,searchDate);
                // A null or empty result clears the grid and updates the mask, then stops.
                if (listSearchModel == null || listSearchModel.Count == 0)
                {
                    InvokeAction(() =>
                    {
                        SetLivewClear();
                        SetMaskLayerInfo(false, false);
                    });
                    return;
                }
                
                InvokeAction(() =>
                {
                    // On the first load, the page-1 label is highlighted and the total count is
                    // taken from _page.DataCount after the search.
                    if (_isFirst)
                    {
                        lblNum1.BackColor = ColorService.Instance.NormalColor;
                        lblNum1.ForeColor = SystemColors.Control;
                        lblPageTotalCount.Text = _page.DataCount.ToString();
                    }
                    BindCtrSource(listSearchModel, true);
                    DrawControl(false);
                });
                // Queued after binding, so the mask changes only once the grid has been drawn.
                InvokeAction(() =>
                {
                    SetMaskLayerInfo(false, true);
                });
            }
            catch
            {
            }
        }
    }
}
