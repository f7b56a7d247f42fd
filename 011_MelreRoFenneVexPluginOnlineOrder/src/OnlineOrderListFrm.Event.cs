/*
 * Drives the online-order list form. It highlights the grid rows of newly arrived orders, moves
 * and switches the order-type navigation strip, and reacts to custom window messages that start or
 * stop auto-printing, voice alerts and call-service polling. On load, InitData checks a
 * permission. If it is granted, InitData builds the menu, starts the new-order counter loop and
 * fills the grid; the form then stores its handle under a fixed key in GlobalCacheService. Several
 * background loops share flags such as _isStartAutoUpdate, _isPlayOrderStatus and
 * _isOpenCallOrderStatus, and clearing a flag through a message makes the matching loop stop on
 * its next check. Per-type new-order counts live in _dicNewOrderItem: AddOrderItem increases them,
 * RemoveNewOrderItem zeroes them, and GetNewOrderItemNum pushes them to the UI.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.OnlineOrder.Common;
using MelreRo.FenneVex.Plugin.OnlineOrder.Controls;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Common;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    public partial class OnlineOrderListFrm
    {
        /// <summary>
        /// Gives every grid row whose order id is in dicNewOrderItem the highlight colour. The cost
        /// is one comparison per tracked order per grid row. The same colour is set for the
        /// selected and the unselected state, so a highlighted row keeps its tint when clicked. It
        /// is called from the AutoUpdateState task, so each style change is passed through
        /// InvokeAction.
        /// </summary>
        private void DrawNewRedLabelBack()
        {
            // Nothing is tracked as new, so there is nothing to paint.
            if (dicNewOrderItem.Count == 0)
            {
                return;
            }
            dicNewOrderItem.ForEach(x =>
            {
                foreach (DataGridViewRow row in dgvDataList.Rows)
                {
                    // Column 0 holds the order id; the match is an exact, case-sensitive string
                    // comparison against OrderId.
                    if (row.Cells[0].Value.ToString() == x.OrderId)
                    {
                        InvokeAction(() =>
                        {
                            // 设置默认选中状态背景颜色
                            row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 229, 224);

                            // 设置非选中状态下的背景颜色
                            row.DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 229, 224);
                            // Forces a repaint so the new colours appear at once rather than on
                            // the next natural redraw.
                            dgvDataList.Invalidate();
                        });
                    }
                };
            });
        }

        /// <summary>
        /// Tells new-order rows from other rows by comparing BackColor with the exact ARGB value
        /// set in DrawNewRedLabelBack, so the two colour literals must be changed together.
        /// </summary>
        private void dgvDataList_MouseClick(object sender, MouseEventArgs e)
        {
            if (dgvDataList.CurrentRow != null && dgvDataList.CurrentRow.DefaultCellStyle.BackColor == Color.FromArgb(255, 255, 229, 224))
            {
                // Gives a selected new-order row a stronger selection shade, so it still stands
                // apart from the plain highlight.
                dgvDataList.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255,255,198,199);
            }
        }

        private void dgvDataList_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        /// <summary>
        /// This handler and the three below show a hand cursor while the pointer is over either
        /// navigation arrow and restore the default cursor when it leaves.
        /// </summary>
        private void lblNavRight_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void lblNavRight_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void lblNavLeft_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void lblNavLeft_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 初始化样式
        /// </summary>
        private void InitStyle()
        {
            // User painting with AllPaintingInWmPaint and DoubleBuffer reduces flicker;
            // ResizeRedraw repaints the whole form on every resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);
            this.lblUpdateOrder.Image = ImagesContainer.GetImage("icon_refresh.png");
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // Clears the permission mask first, so a later reload with permission granted starts
            // from an unmasked form.
            SetPersionMasker(false);

            // Permission code "7" is checked against the session's job and rule id.
            bool bol = StrUtil.IsPower(GlobalCacheService.Instance.Session.Job, GlobalCacheService.Instance.Session.rule_id, "7");
            if (!bol)
            {
                // Without permission the mask is shown and the method returns, so the queue, the
                // counter loop and the grid data below are never set up.
                SetPersionMasker(true);
                return;
            }

            // The MAC address is read once here and kept in a field.
            _macAddress = ComputerUtil.Instance.GetMacAddress();
            // A fresh queue is created on each InitData, before CheckMenuActionNum is called.
            this._menuActQueue = new ConcurrentQueue<string>();
            this.CheckMenuActionNum();

            // Menu items come first, then the counter loop; the headers and columns are set before
            // SetDataGridViewData fills the rows, and the menu badges are then reset to 0.
            this.GetNavMenuItem();
            this.GetNewOrderItemNum();
            this.ShowLvHeader();
            this.ShowLvHeaderColumn();
            this.SetDataGridViewData();
            this.SetDefLabelNum(0);

            // Setting SelectedIndex raises SelectedIndexChanged when the index actually changes,
            // so any filter handlers run at this point.
            cmbPayStatus.SelectedIndex = 0;
            cmbOrderStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// 重载消息
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Custom messages: message 100 carries a subcode in WParam; message 200 asks for the
            // menu to be reloaded. Any other message falls straight through to base handling.
            switch (m.Msg)
            {
                case 100://插件加载到主进程
                    {
                        IntPtr i = m.WParam;
                        switch (i.ToInt32())
                        {
                            // Each "start" subcode is ignored while its status flag is already
                            // set, so repeated messages do not start a second loop; for example,
                            // WParam 100 while _isNewOrderPrintStatus is true just breaks.
                            case 100:  //新订单状态打印开始
                                if (_isNewOrderPrintStatus)
                                {
                                    break;
                                }
                                AutoPrintNewOrder();
                                break;

                            case 101:  //新订单状态打印结束
                                // Each "end" subcode only clears a flag; the running loop sees it
                                // on its next check and exits by itself.
                                _isNewOrderPrintStatus = false;
                                break;

                            case 200:  //新付款状态打印开始
                                if (_isPayOrderPrintStatus)
                                {
                                    break;
                                }
                                AutoPrintPayOrder();
                                break;

                            case 201: //新付款状态打印结束
                                _isPayOrderPrintStatus = false;
                                break;

                            case 202: //更新数据
                                // Redraws the controls first, then repaints the new-order row
                                // styles on the UI thread.
                                DrawControlFirst(true);

                                InvokeAction(() =>
                                {
                                    this.PaintNewOrderRowStyle();
                                });
                                break;

                            case 300: //语音播放开始
                                if (_isPlayOrderStatus)
                                {
                                    break;
                                }
                                this.AutoPlayNewOrder();
                                break;

                            case 301: //语音播放结束
                                _isPlayOrderStatus = false;
                                break;

                            case 400: //手动更新订单
                                // Resetting _playTime makes the AutoPlayNewOrder reminder wait a
                                // full PlayTimeInterval again, counted from this manual update.
                                this._playTime = DateTime.Now; //语音计时更新
                                break;

                            case 501: //关闭叫号
                                // The polling loop in AutoPollCallOrder checks this flag only
                                // between polls, so it can take up to its 120 s sleep to stop.
                                _isOpenCallOrderStatus = false;
                                break;

                            case 600: //重新加载订单设置界面
                                // Re-runs the whole configuration start-up: the data sync task
                                // plus the print and voice loops.
                                SetOrderConfigInfo();
                                break;

                            case 601: //关闭所有订单状态
                                // Clears all four flags, so each print, voice and call loop leaves
                                // on its next check.
                                _isNewOrderPrintStatus = false;
                                _isPayOrderPrintStatus = false;
                                _isPlayOrderStatus = false;
                                _isOpenCallOrderStatus = false;
                                break;
                        }
                        break;
                    }

                case 200: //返回获取菜单
                    // Rebuilds the navigation menu and then re-enables the work menus.
                    GetNavMenuItem();
                    this.InWorksMeunAble();
                    break;

                default:
                    break;
            }

            // Base processing runs for every message, including the custom ones handled above.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Scrolls the strip 50 px left while its right edge, plus 32 px, still extends past the
        /// container's right edge. Example: strip X=0, width 800, pnlNav X=100, width 500 gives 832
        /// &gt; 600, so the strip moves to X=-50.
        /// </summary>
        private void lblNavRight_Click(object sender, EventArgs e)
        {
            var pointLocation = this._pnlNavItem.Location;
            if ((pointLocation.X + this._pnlNavItem.Width + 32) > (this.pnlNav.Location.X + this.pnlNav.Width))
            {
                this._pnlNavItem.Location = new Point(this._pnlNavItem.Location.X - 50, this._pnlNavItem.Location.Y);
            }
        }

        /// <summary>
        /// The condition reduces to the strip's X being below 0, meaning it is scrolled left.
        /// Example: X=-50 moves back to 0, and at X=0 nothing happens.
        /// </summary>
        private void lblNavLeft_Click(object sender, EventArgs e)
        {
            var pointLocation = this._pnlNavItem.Location;
            if (pointLocation.X + this.pnlNav.Location.X < this.pnlNav.Location.X)
            {
                this._pnlNavItem.Location = new Point(this._pnlNavItem.Location.X + 50, this._pnlNavItem.Location.Y);
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void PrintAssistantFrm_Load(object sender, EventArgs e)
        {
            // InitData runs before anything else, so the grid is filled before AutoUpdateState
            // below reads its rows.
            this.InitData();

            this.lblNavLeft.Image = ImagesContainer.GetImage("page_arrowLeft.png");
            this.lblNavRight.Image = ImagesContainer.GetImage("page_arrowRight.png");
            this.lblNext.Image = ImagesContainer.GetImage("page_arrowRight.png");
            this.lblPre.Image = ImagesContainer.GetImage("page_arrowLeft-03.png");

            // The handle is stored only if the key is absent, so reloading the form does not add
            // it twice.
            if (GlobalCacheService.Instance.WindFrmIntPtrs.Where(key => key.Key == "OnlineOrderListFrm").Count() <= 0)
            {
                GlobalCacheService.Instance.WindFrmIntPtrs.Add("OnlineOrderListFrm", Handle);
            }

            // Starts the background status refresh and highlighting of the rows that InitData
            // loaded.
            this.AutoUpdateState();
        }

        /// <summary>
        /// 加载菜单
        /// </summary>
        private void LoadMenuItem()
        {
            #region 常用

            // Builds eight menu buttons. Each Tag string is the key that Uc_Click passes to
            // NavMenuItemStatusFirst and MenuClickNum. Both the custom OnMenuClickHandler event
            // and the standard Click event are wired to Uc_Click.
            UCMenuControl onLineOrderButton = new UCMenuControl();
            onLineOrderButton.Tag = "onlineorder";
            onLineOrderButton.OnMenuClickHandler += Uc_Click;
            onLineOrderButton.Click += Uc_Click;
            onLineOrderButton.Dock = DockStyle.Left;
            onLineOrderButton.SetTitleValue("在线点餐");

            UCMenuControl takeoutOrderButton = new UCMenuControl();
            takeoutOrderButton.Tag = "takeoutorder";
            takeoutOrderButton.OnMenuClickHandler += Uc_Click;
            takeoutOrderButton.Click += Uc_Click;
            takeoutOrderButton.Dock = DockStyle.Left;
            takeoutOrderButton.SetTitleValue("外卖订单");

            UCMenuControl onlineSeatOrderButton = new UCMenuControl();
            onlineSeatOrderButton.Tag = "onlineseat";
            onlineSeatOrderButton.OnMenuClickHandler += Uc_Click;
            onlineSeatOrderButton.Click += Uc_Click;
            onlineSeatOrderButton.Dock = DockStyle.Left;
            onlineSeatOrderButton.SetTitleValue("在线订座");

            UCMenuControl retailgoodsOrderButton = new UCMenuControl();
            retailgoodsOrderButton.Tag = "retailorder";
            retailgoodsOrderButton.OnMenuClickHandler += Uc_Click;
            retailgoodsOrderButton.Click += Uc_Click;
            retailgoodsOrderButton.Dock = DockStyle.Left;
            retailgoodsOrderButton.SetTitleValue("新零售");

            UCMenuControl hotelOrderButton = new UCMenuControl();
            hotelOrderButton.Tag = "hotelorder";
            hotelOrderButton.OnMenuClickHandler += Uc_Click;
            hotelOrderButton.Click += Uc_Click;
            hotelOrderButton.Dock = DockStyle.Left;
            hotelOrderButton.SetTitleValue("酒店订单");

            UCMenuControl shopOrderButton = new UCMenuControl();
            shopOrderButton.Tag = "shoporder";
            shopOrderButton.OnMenuClickHandler += Uc_Click;
            shopOrderButton.Click += Uc_Click;
            shopOrderButton.Dock = DockStyle.Left;
            shopOrderButton.SetTitleValue("商城订单");

            UCMenuControl grouponOrderButton = new UCMenuControl();
            grouponOrderButton.Tag = "grouponorder";
            grouponOrderButton.OnMenuClickHandler += Uc_Click;
            grouponOrderButton.Click += Uc_Click;
            grouponOrderButton.Dock = DockStyle.Left;
            grouponOrderButton.SetTitleValue("团购订单");

            UCMenuControl storeProOrderButton = new UCMenuControl();
            storeProOrderButton.Tag = "storeproorder";
            storeProOrderButton.OnMenuClickHandler += Uc_Click;
            storeProOrderButton.Click += Uc_Click;
            storeProOrderButton.Dock = DockStyle.Left;
            storeProOrderButton.SetTitleValue("高级商城");

            #endregion

            #region  工具栏分割

            // Zero-width labels docked left act as separators between buttons; each carries a menu
            // key in Tag.
            var lblSplit1 = new Label
            {
                BackColor = Color.White,
                Tag = "onlineorder",
                Dock = DockStyle.Left,
                Name = "lblSplit3",
                Size = new Size(0, 32),
                Text = " "
            };
            var lblSplit2 = new Label
            {
                BackColor = Color.White,
                Tag = "takeoutorder",
                Dock = DockStyle.Left,
                Name = "lblSplit3",
                Size = new Size(0, 32),
                Text = " "
            };
            var lblSplit4 = new Label
            {
                BackColor = Color.White,
                Tag = "onlineseat",
                Dock = DockStyle.Left,
                Name = "lblSplit3",
                Size = new Size(0, 32)
            };
            lblSplit2.Text = " ";
            var lblSplit5 = new Label
            {
                BackColor = Color.White,
                Tag = "retailorder",
                Dock = DockStyle.Left,
                Name = "lblSplit3",
                Size = new Size(0, 32),
                Text = " "
            };
            var lblSplit3 = new Label
            {
                BackColor = Color.White,
                Tag = "hotelorder",
                Dock = DockStyle.Left,
                Name = "lblSplit3",
                Size = new Size(0, 32),
                Text = " "
            };
            var lblSplit6 = new Label
            {
                BackColor = Color.White,
                Tag = "shoporder",
                Dock = DockStyle.Left,
                Name = "lblSplit3",
                Size = new Size(0, 32),
                Text = " "
            };
            var lblSplit7 = new Label
            {
                BackColor = Color.White,
                Tag = "grouponorder",
                Dock = DockStyle.Left,
                Name = "lblSplit3",
                Size = new Size(0, 32),
                Text = " "
            };

            #endregion

            // The controls are added in reverse of their on-screen order, because with Dock=Left
            // the last control in the collection is docked first and so appears leftmost;
            // onLineOrderButton ends up at the far left.
            this._listContols.Add(grouponOrderButton);
            this._listContols.Add(lblSplit1);
            this._listContols.Add(storeProOrderButton);
            this._listContols.Add(lblSplit2);
            this._listContols.Add(shopOrderButton);
            this._listContols.Add(lblSplit4);
            this._listContols.Add(hotelOrderButton);
            this._listContols.Add(lblSplit5);
            this._listContols.Add(retailgoodsOrderButton);
            this._listContols.Add(lblSplit3);
            this._listContols.Add(onlineSeatOrderButton);
            this._listContols.Add(lblSplit6);
            this._listContols.Add(takeoutOrderButton);
            this._listContols.Add(lblSplit7);
            this._listContols.Add(onLineOrderButton);

            // The strip width is the sum of its children's widths, and the arrow click handlers
            // compare against this value to decide whether scrolling is possible.
            int width = 0;
            this._listContols.ForEach(ob =>
            {
                width += ob.Width;
            });

            this._pnlNavItem.Width = width;
            this._pnlNavItem.Controls.AddRange(this._listContols.ToArray());
            this.pnlNav.Controls.Add(this._pnlNavItem);
        }

        /// <summary>
        /// 自定义菜单点击切换数据
        /// </summary>
        private void Uc_Click(object sender, EventArgs e)
        {
            // Only UCMenuControl senders are handled; any other sender is ignored.
            var bar = sender as UCMenuControl;
            if (bar == null)
            {
                return;
            }

            // The menu state is switched before the row styles are repainted, so the highlight
            // applies to the newly selected view; the click is then recorded via MenuClickNum.
            this.NavMenuItemStatusFirst(bar.Tag.ToString());
            this.PaintNewOrderRowStyle();

            this.MenuClickNum(bar.Tag.ToString());
        }

        /// <summary>
        /// 自动更新状态
        /// </summary>
        private void AutoUpdateState()
        {
            // Works on a background thread. Each row's status is fetched by order id from column 0
            // before the new-order rows are highlighted. The ids are read here, on the UI thread;
            // a search still rebuilding the grid from the local store is let finish first, so it
            // cannot put back the statuses it read before.
            var orderIds = dgvDataList.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value.ToString()).ToList();
            // The current search thread is copied into a local, so the task joins the thread that
            // existed when it was queued even if the field is later replaced.
            var search = threadSearchDataList;
            Task.Factory.StartNew(() =>
            {
                if (search != null)
                {
                    search.Join();
                }
                foreach (string orderId in orderIds)
                {
                    // Status refreshes run one order at a time, in grid order.
                    GetOrderDetailStatus(orderId, 0, false);
                }

                // Highlighting runs only after every status refresh has finished.
                DrawNewRedLabelBack();

            }).ContinueWith(t =>
            {
                // Reading Exception marks a fault as observed. The next continuation runs whether
                // this one ran or was cancelled, and disposes it; the same pattern is used by
                // every task below.
                var ex = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted)
            .ContinueWith(t =>
            {
                t.Dispose();
            });
        }

        /// <summary>
        /// 订单锁定更新状态
        /// </summary>
        private void GetOrderData()
        {
            // Does nothing unless _autoCheckCode is set.
            if (!_autoCheckCode)
            {
                return;
            }
            // Must be set before SetOrderConfigInfo, because each loop it starts returns at once
            // while _isStartAutoUpdate is false.
            _isStartAutoUpdate = true;
            SetOrderConfigInfo();
        }

        /// <summary>
        /// 设置订单配置信息
        /// </summary>
        private void SetOrderConfigInfo()
        {
            // Only the data sync runs on a new task; the three Auto* calls run on the caller's
            // thread, and each one checks its own flags and may return without starting anything.
            Task.Factory.StartNew(SyncOrderDataInfo)
                .ContinueWith(t =>
                {
                    var ex = t.Exception;
                }, TaskContinuationOptions.OnlyOnFaulted)
                .ContinueWith(t =>
                {
                    t.Dispose();
                });

            AutoPrintPayOrder();

            AutoPrintNewOrder();

            AutoPlayNewOrder();
        }

        #region 获取服务器系统时间(秒级时间搓)

        /// <summary>
        /// 获取服务器系统时间(秒级时间搓)
        /// </summary>
        /// <returns></returns>
        private int GetServerTime()
        {
            // Falls back to the local clock, as Unix seconds, when the call fails or returns empty
            // data.
            var result = _otherService.GetTime();
            if (result.Result != ResultCode.Success)
            {
                return UnixTimeUtil.GetUnixTime(DateTime.Now);
            }
            else
            {
                var json = result.Data;
                if (string.IsNullOrEmpty(json))
                {
                    return UnixTimeUtil.GetUnixTime(DateTime.Now);
                }
                else
                {
                    string jsonObject = result.Data;
                    // Takes the first run of digits anywhere in the response as the seconds value.
                    // Example: {"t":123456} gives 123456. A digit run beyond the int range makes
                    // int.Parse throw OverflowException.
                    Regex rx = new Regex(@"\d+");
                    Match m = rx.Match(jsonObject);
                    if (m.Success)
                    {
                        return int.Parse(m.Value);
                    }

                    // A response with no digits at all yields 0.
                    return 0;
                }
            }
        }

        #endregion
        /// <summary>
        ///轮询叫号操作
        /// </summary>
        private void AutoPollCallOrder()
        {
            // Both settings are read once here, so changing them has no effect until the loop is
            // started again.
            bool isOpenCallOrder = GlobalCacheService.Instance.OnlineOrderPrintConfig.IsOpenCallOrder;
            bool isOpenSound = GlobalCacheService.Instance.OnlineOrderPrintConfig.IsOpenCustemerAudio;
            // Polling starts only while auto-update is running and calling is enabled in the print
            // configuration.
            if (!this._isStartAutoUpdate || (!isOpenCallOrder || !_isStartAutoUpdate))
            {
                return;
            }

            // Set before the task starts, so a 501 or 601 message that arrives at once can still
            // stop the loop.
            _isOpenCallOrderStatus = true;
            Task.Factory.StartNew(() =>
            {
                while (this._isStartAutoUpdate)
                {
                    if (!_isOpenCallOrderStatus)
                    {
                        break;
                    }
                    
                    // The loop polls for pending service calls while auto-update and the call flag
                    // are both set.
                    var result = _onlineOrderService.PollCall();
                    if (result.Result == ResultCode.Success)
                    {
                        var callModel = result.Data;
                        if (callModel != null)
                        {
                            var orderDatas = callModel.List;
                            if (orderDatas 
                                    != null 
                                && orderDatas.Count != 0)
                            {
                                try
                                {
                                    var orderCallInfos = orderDatas;
                                    orderCallInfos.ForEach(t =>
                                    {
                                        // A call whose CallTime is earlier than ServerTime is
                                        // closed silently; a later or null CallTime is closed and
                                        // announced. Example: with ServerTime 1000, CallTime 900
                                        // is closed quietly, while 1200 or null raises a tip,
                                        // because a lifted comparison with null is false.
                                        if (t.CallTime 
                                                < ServerTime && t.CallTime.HasValue)
                                        {
                                            this._onlineOrderService.CloseCall(t.OrderId);
                                        }
                                        else
                                        {
                                            _onlineOrderService.CloseCall(t.OrderId);
                                            string tipMessage = string.Empty;
                                            // The table number is added to the tip only when it is
                                            // not blank.
                                            if (!string.IsNullOrEmpty(t.TableNo.Trim()))
                                            {
                                                tipMessage += string.Format("桌号：{0}", t.TableNo);
                                            }
                                            tipMessage = string.Format("订单号：{0} \r\n {1} 呼叫服务，请及时处理！", t.OrderId, tipMessage);
                                            DatalParam datalParam = new DatalParam { Data = tipMessage };

                                            // The tip text reaches the main window through a
                                            // DatalParam passed by reference; the call is sent
                                            // through InvokeAction.
                                            InvokeAction(() =>
                                            {                                               
                                                //系统提示
                                                Win32Utils.SendMessage(_appContext.MainHandle
                                                    , 1132
                                                    , 1
                                                    , ref datalParam);
                                            });                                           
                                            //声音开启
                                            if (isOpenSound)
                                            {
                                                // The sound path is relative to the working folder
                                                // and starts with a backslash.
                                                Play(@"\Sound\callservice.wav");
                                            }
                                        }
                                        // Waits 5 s after each call, so a batch of n calls takes
                                        // at least 5n seconds.
                                        Thread.Sleep(5000);

                                    });
                                }
                                catch (Exception)
                                {
                                }
                                // After handling a non-empty batch the loop waits two minutes
                                // before polling again.
                                Thread.Sleep(120000);
                            }
                        }
                    }
                }
            })
            //处理异常
            .ContinueWith(t =>
            {
                var e = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted)
            //最后处理相关资源
            .ContinueWith(t =>
            {
                t.Dispose();
            });
        }

        /// <summary>
        /// 添加订单机制
        /// </summary>
        /// <param name="orderType"></param>
        /// <param name="onlineOrder"></param>
        private void AddOrderItem(MelreRo.FenneVex.Domain.Enum.OnlineOrderTypeEnum orderType, OnlineOrderInfo onlineOrder)
        {
            // Both fields point to the first order of the batch; curPayOrderItem is what
            // AutoPlayNewOrder announces when AlertRole is 2.
            CUR_orderInfo = onlineOrder.List.FirstOrDefault();

            curPayOrderItem = onlineOrder.List.FirstOrDefault();

            // Counts add up per order type until RemoveNewOrderItem zeroes them. Example: batches
            // of 3 and then 2 online-food orders give 5.
            if (_dicNewOrderItem.ContainsKey(orderType))
            {
                _dicNewOrderItem[orderType] += onlineOrder.Count;
            }
            else
            {
                _dicNewOrderItem.TryAdd(orderType, onlineOrder.Count);
            }

            if (onlineOrder.List != null && onlineOrder.List.Count > 0)
            {
                // Only the newest order, by Time, decides whether the batch counts as new.
                var item = onlineOrder.List.OrderByDescending(t => t.Time).FirstOrDefault();

                //新订单处理
                if (item != null)
                {
                    // The whole batch goes into dicNewOrderItem for row highlighting when the
                    // newest order time is later than ServerTime.
                    if (item.Time > ServerTime && item.Time != null)
                    {
                        this.dicNewOrderItem.AddRange(onlineOrder.List);

                        // With no "OnlineOrder" entry in the navigation config the method stops
                        // here, so no sound is played.
                        if (GlobalCacheService.Instance.NavigateConfig.Navigates.Where(n => n.Name == "OnlineOrder").Count() <= 0)
                        {
                            return;
                        }

                        // The immediate sound plays only with songs enabled and AlertRole 1;
                        // resetting _playTime makes the reminder loop wait a full interval before
                        // announcing again.
                        if (MelreRo.FenneVex.Application.GlobalCacheService.Instance.OnlineOrderPrintConfig.IsPlaySong
                            && GlobalCacheService.Instance.OnlineOrderPrintConfig.AlertRole == 1) //下单提示
                        {
                            _playTime = DateTime.Now;
                            //语音播报音乐文件夹的声音文件
                            Play(@"\Sound\msg.wav");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Incremented on each start of AutoPlayNewOrder; each loop keeps the value it started with
        /// and exits once a newer start has changed it, so a restart leaves a single running loop.
        /// </summary>
        private int _playLoopVersion;

        /// <summary>
        /// 自动播放
        /// </summary>
        private void AutoPlayNewOrder()
        {
            // Returns without starting a loop unless auto-update is running and songs are enabled.
            bool isPlaySong = MelreRo.FenneVex.Application.GlobalCacheService.Instance.OnlineOrderPrintConfig.IsPlaySong;
            if (!this._isStartAutoUpdate || !isPlaySong)
            {
                return;
            }
            _isPlayOrderStatus = true;
            int loopVersion = Interlocked.Increment(ref _playLoopVersion);
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    // A missing "OnlineOrder" navigation entry ends the loop, just as in
                    // AddOrderItem.
                    if (GlobalCacheService.Instance.NavigateConfig.Navigates.Where(n => n.Name == "OnlineOrder").Count() <= 0)
                    {
                        return;
                    }
                    // The song setting is read again on every pass, so turning it off ends the
                    // loop.
                    isPlaySong = MelreRo.FenneVex.Application.GlobalCacheService.Instance.OnlineOrderPrintConfig.IsPlaySong;
                    // Checked on every pass, so message 301 or 601, or a newer start, stops the
                    // loop within about 2 s.
                    if (!this._isStartAutoUpdate || !_isPlayOrderStatus || loopVersion != Thread.VolatileRead(ref _playLoopVersion))
                    {
                        break;
                    }
                    if (!isPlaySong)
                    {
                        return;
                    }
                    int alertRole = MelreRo.FenneVex.Application.GlobalCacheService.Instance.OnlineOrderPrintConfig.AlertRole;

                    // Count is the number of order-type keys, not orders, so a type zeroed by
                    // RemoveNewOrderItem still keeps this branch active.
                    if (alertRole == 1 && _dicNewOrderItem != null && _dicNewOrderItem.Count > 0)
                    {
                        //订单提示播报
                        int playTimeInterval = GlobalCacheService.Instance.OnlineOrderPrintConfig.PlayTimeInterval;
                        // Replays once at least PlayTimeInterval minutes have passed. Example:
                        // with an interval of 3 and the last play 4 minutes ago, 4 >= 3, so the
                        // time resets and the check runs.
                        if ((DateTime.Now - this._playTime).TotalMinutes >= playTimeInterval)
                        {
                            this._playTime = DateTime.Now;
                            checkDicNewItemOrderStatusIsCancel();
                        }
                    }

                    // With AlertRole 2 the current paid order is announced on every 2 s pass while
                    // curPayOrderItem has an id.
                    if (alertRole == 2 && curPayOrderItem != null && !string.IsNullOrEmpty(curPayOrderItem.OrderId))
                    {
                        this.PlayCurPayedOrder();
                    }

                    // Sets the 2 s pace of the loop, which is also the longest delay before a stop
                    // request takes effect.
                    Thread.Sleep(2000);
                }
            }).ContinueWith(t =>
            {
                var e = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted)
            //做最后的处理
            .ContinueWith(t =>
            {
                t.Dispose();
            });
        }

        #region StoreQueue新单私有方法

        /// <summary>
        /// 移除新增订单项
        /// </summary>
        private void RemoveNewOrderItem(MelreRo.FenneVex.Domain.Enum.OnlineOrderTypeEnum orderType)
        {
            // Sets the count to 0 rather than removing the key, so ShowNewOrderNumData still shows
            // that type, with 0; an absent type is left untouched.
            if (_dicNewOrderItem.ContainsKey(orderType))
            {
                _dicNewOrderItem[orderType] = 0;
            }
        }

        /// <summary>
        /// 订单数量
        /// </summary>
        private void GetNewOrderItemNum()
        {
            // Has no exit condition: it pushes the counts to the UI every 500 ms until an
            // exception or the end of the process, and it is started by InitData.
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    if (_dicNewOrderItem.Count > 0)
                    {
                        InvokeAction(() =>
                        {
                            ShowNewOrderNumData(_dicNewOrderItem);
                        });
                    }
                    Thread.Sleep(500);
                }
            }).ContinueWith(t =>
            {
                var ex = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted)
            .ContinueWith(t =>
            {
                t.Dispose();
            });
        }

        /// <summary>
        /// 新订单菜单显示
        /// </summary>
        private void ShowNewOrderNumData(ConcurrentDictionary<OnlineOrderTypeEnum, int> dicOnlineItem)
        {
            // Copies each order type's count into a local, defaulting to 0 when the type has never
            // been added. OnlineStorePro goes into GroupCount and OnlineBargain into DefCount, and
            // they are passed in that order as the last two arguments.
            int HankCount = 0;
            int KitchCount = 0;
            int HourseCount = 0;
            int ScanCount = 0;
            int IndianCount = 0;
            int SelfCount = 0;
            int DefCount = 0;
            int GroupCount = 0;
            if (dicOnlineItem.ContainsKey(OnlineOrderTypeEnum.OnlineFood))
            {
                HankCount = dicOnlineItem[OnlineOrderTypeEnum.OnlineFood];
            }

            if (dicOnlineItem.ContainsKey(OnlineOrderTypeEnum.OnlineTakeOut))
            {
                KitchCount = dicOnlineItem[OnlineOrderTypeEnum.OnlineTakeOut];
            }

            if (dicOnlineItem.ContainsKey(OnlineOrderTypeEnum.OnlineSeat))
            {
                HourseCount = dicOnlineItem[OnlineOrderTypeEnum.OnlineSeat];
            }

            if (dicOnlineItem.ContainsKey(OnlineOrderTypeEnum.OnlineRetail))
            {
                ScanCount = dicOnlineItem[OnlineOrderTypeEnum.OnlineRetail];
            }

            if (dicOnlineItem.ContainsKey(OnlineOrderTypeEnum.OnlineHotel))
            {
                IndianCount = dicOnlineItem[OnlineOrderTypeEnum.OnlineHotel];
            }

            if (dicOnlineItem.ContainsKey(OnlineOrderTypeEnum.OnlineArcade))
            {
                SelfCount = dicOnlineItem[OnlineOrderTypeEnum.OnlineArcade];
            }

            if (dicOnlineItem.ContainsKey(OnlineOrderTypeEnum.OnlineStorePro))
            {
                GroupCount = dicOnlineItem[OnlineOrderTypeEnum.OnlineStorePro];
            }

            if (dicOnlineItem.ContainsKey(OnlineOrderTypeEnum.OnlineBargain))
            {
                DefCount = dicOnlineItem[OnlineOrderTypeEnum.OnlineBargain];
            }
            ShowNewOrderNum(HankCount, KitchCount, HourseCount, ScanCount, IndianCount, SelfCount, GroupCount, DefCount);
        }

        #endregion
    }
}
