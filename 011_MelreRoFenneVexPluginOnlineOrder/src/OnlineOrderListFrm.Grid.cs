/*
 * Loads one page of online orders into the grid and handles clicks on it. DoGetDataList reads the
 * page for the current order type and the picker's date, switches the filter layout, then binds
 * through BindCtrSource. BindCtrSource first has SyncLocalDbByPage write each order to the local
 * database and re-read the page, then builds the columns and rows. Every row ends with a 查看 cell
 * and a 更新状态 cell, and the click, cursor and selection handlers key off those two texts. Rows with
 * the 255,229,224 background mark new orders, and viewing such a row clears its pending new-order
 * and print entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms.VisualStyles;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.OnlineOrder.Common;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    using System.Drawing;
    using System.Windows.Forms;

    public partial class OnlineOrderListFrm : BaseForm
    {
        #region 获取数据列表

        /// <summary>
        /// 获取数据列表
        /// </summary>
        private void DoGetDataList()
        {
            // Any exception in the refresh is caught and dropped, so the grid, mask and pager keep
            // whatever state the steps before the failure left them in.
            try
            {
                // The date is passed as a yyyy-MM-dd string, so only the calendar day in the
                // picker narrows the query. SyncLocalDbByPage re-reads with the same format.
                string currentDate = this.dtpSeachData.Value.ToString("yyyy-MM-dd");
                // _page goes to the service along with the type and date. The service fills its
                // DataCount, which the first-load branch below shows as the total.
                var rspModel = this._onlineOrderLocalService.GetClientOrderList(_orderType, this._page, currentDate);

                // For group-buy orders the date filter is hidden and the search button moves 89 px
                // left, from 581 to 492, into the space the date controls used. Other types
                // restore that layout.
                if (_orderType == OnlineOrderTypeEnum.OnlineBargain)
                {
                    this.InvokeAction(() =>
                    {
                        btnQuick.Visible = true;
                        this.btnSearch.Location = DesignerPoint(492, 2);
                        lblSeachData.Visible = false;
                        this.dtpSeachData.Visible = false;
                    });
                }
                else
                {
                    this.InvokeAction(() =>
                    {
                        btnQuick.Visible = false;
                        this.btnSearch.Location = DesignerPoint(581, 2);
                        lblSeachData.Visible = true;
                        this.dtpSeachData.Visible = true;
                    });
                }
                // A null result and an empty result both take the clearing branch, so the grid
                // never keeps the rows of an earlier query when the new one finds nothing.
                if (rspModel != null && rspModel.Count != 0)
                {
                    this.InvokeAction(() =>
                    {
                        // The page-one label highlight and the total count are set only while
                        // _isFirst holds. Later page loads leave both as they are.
                        if (_isFirst)
                        {
                            lblNum1.BackColor = ColorService.Instance.NormalColor; //选定颜色
                            lblNum1.ForeColor = System.Drawing.SystemColors.Control;
                            lblPageTotalCount.Text = _page.DataCount.ToString();
                        }
                        // Passing false means this is not a search, so BindCtrSource first runs
                        // SyncLocalDbByPage and waits for it. The rows shown are then the local
                        // copy re-read after the update, not rspModel itself.
                        BindCtrSource(rspModel, false);
                        DrawControl(false);
                    });
                    this.InvokeAction(() =>
                    {
                        // After a successful bind the mask label is hidden and the pager panel is
                        // enabled again.
                        this.SetMaskLayerInfo(false, true);
                    });
                }
                else
                {
                    this.InvokeAction(() =>
                    {
                        //为空是初始化
                        this.SetLivewClear();
                        // With the defaults, the mask is hidden and the pager stays disabled,
                        // because there is no page to move to.
                        this.SetMaskLayerInfo();
                    });
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置特殊控件状态
        /// </summary>
        /// <param name="maskLayer">是否禁用</param>
        /// <param name="pager">是否可用</param>
        private void SetMaskLayerInfo(bool maskLayer = false, bool pager = false)
        {
            // Callers use three combinations. (true) shows the mask and locks the pager during a
            // status update. (false, true) follows a successful load. () follows an empty result.
            this.lblMaskLayer.Visible = maskLayer;
            this.pnlPage.Enabled = pager;
        }

        /// <summary>
        /// 还原无数据
        /// </summary>
        private void SetLivewClear()
        {
            // Clearing the columns raises SelectionChanged with rows but no columns. The
            // ColumnCount guard in dgvDataList_SelectionChanged exists for this case.
            this.SetPageWhereInit();
            this.dgvDataList.Rows.Clear();
            this.dgvDataList.Columns.Clear();
        }

        /// <summary>
        /// dataGridView复杂设置
        /// </summary>
        private void SetDataGridViewData()
        {
            // The white and 229,235,238 stripe colours, and the 199 grey selection colour, are the
            // same values CellClick writes back onto a new-order row after it has been viewed.
            dgvDataList.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);//设置行背景颜色  
            dgvDataList.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(229, 235, 238);//设置交替行背景颜色  
            dgvDataList.DefaultCellStyle.SelectionBackColor = Color.FromArgb(199, 199, 199);//设置选中行背景颜色  
            // The selection text colour is set to the normal text colour, so selected text keeps
            // its colour. SelectionChanged then overrides it to blue for the two action cells.
            dgvDataList.DefaultCellStyle.SelectionForeColor = dgvDataList.DefaultCellStyle.ForeColor;
            // New rows take their 25 px height from this template.
            dgvDataList.RowTemplate.Height = 25;
        }

        /// <summary>
        /// 单元格点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDataList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The action is chosen by the text of the current cell, not by a column index. Any
            // cell whose text trims to 查看 or 更新状态 triggers it.
            var cellValue = dgvDataList.CurrentCell.Value;
            int rIndex = dgvDataList.CurrentRow.Index;
            // Column 0 holds the order id whenever the order-id header is present, because
            // BindCtrSource adds it first and AddNewItem puts it in the only cell.
            string ordId = dgvDataList.Rows[rIndex].Cells[0].Value.ToString();//上方已被商家订单号初始化
            if (cellValue.ToString().Trim().Equals("查看"))
            {
                this.ShowOrderDetailFrm(ordId, rIndex);

                //新增状态中的查看可修改打印声音推送悬停提示语
                if (dgvDataList.Rows[e.RowIndex].DefaultCellStyle.BackColor == Color.FromArgb(255, 255, 229, 224))
                {
                    // This block runs only when the row carries the new-order background set by
                    // AddNewItem or PaintNewOrderRowStyle. It clears the order's pending entries,
                    // then restores the row's ordinary colours.
                    dicNewOrderItem.ForEach(item =>
                    {
                        // The id comes from the clicked row on every pass, so each pass of the
                        // loop looks for the same order.
                        string orderid = dgvDataList.Rows[e.RowIndex].Cells[0].Value.ToString();
                        if (dicNewOrderItem.Where(w => w.OrderId == orderid).Count() > 0)
                        {
                            OnlineOrderItem order = dicNewOrderItem.Where(t => t.OrderId == orderid).FirstOrDefault();
                            dicNewOrderItem.Remove(order);
                            // RemoveNewOrderItem is called for the current order type right after
                            // an entry is taken out of dicNewOrderItem.
                            RemoveNewOrderItem(_orderType);

                            //当前订单信息
                            if (curPayOrderItem != null && ordId == curPayOrderItem.OrderId)
                            {
                                // If the viewed order is the one held as the current pay order,
                                // that reference is dropped.
                                curPayOrderItem = null;
                            }

                            //线上点餐支付订单过滤
                            if (dicPrintPayOrderItem.Count() > 0)
                            {
                                dicPrintPayOrderItem.ForEach(pay =>
                                {
                                    // Entries with PayStatus 1 are removed from
                                    // dicPrintPayOrderItem whatever their order id, not just the
                                    // entry for the viewed order.
                                    if (pay.PayStatus == 1)
                                    {
                                        dicPrintPayOrderItem.Remove(pay);
                                    }
                                });
                            }
                        }
                    });

                    //云厨开启的自动打印总订单一售后订单
                    dicPrintNewOrderItemWithPrintStatus.ForEach(fe =>
                    {
                        // Entries are matched on the OrderId of the value returned by getT1().
                        // Every entry for the viewed order is removed.
                        if (fe.getT1().OrderId == ordId)
                        {
                            dicPrintNewOrderItemWithPrintStatus.Remove(fe);
                        }
                    });

                    //同时替换原有新订单背景色与选中颜色
                    dgvDataList.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 199, 199, 199);

                    // The next row's background decides which stripe colour this row gets back.
                    DataGridViewRow nextRow = dgvDataList.Rows[e.RowIndex + 1];

                    #region 高亮行背景色

                    // This row takes the opposite of the next row's own background. For example,
                    // if row 3 is clicked and row 4's style is 255,255,255,255, row 3 gets
                    // 229,235,238. Any other value on row 4 makes row 3 white.
                    if (nextRow.DefaultCellStyle.BackColor == Color.FromArgb(255, 255, 255, 255))
                    {
                        dgvDataList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(255, 229, 235, 238);
                    }
                    else
                    {
                        dgvDataList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255, 255);
                    }
                    #endregion

                }
                // Runs for every 查看 click, highlighted or not. It passes 0, the configured
                // auto-print start time as a string, and the order id.
                _onlineOrderService.SyncPrintNewOrderStatus(
                0, GlobalCacheService.Instance.OnlineOrderPrintConfig.AutoPrintNewOrderStartTime.ToString(), ordId);
                return;
            }
            if (cellValue.ToString().Trim().Equals("更新状态"))
            {
                // The mask goes up and the pager is locked before the background work starts, so
                // the list cannot be paged while the status is fetched.
                this.SetMaskLayerInfo(true);
                // GetOrderDetailStatus runs on a task, so the handler returns right away. Because
                // of the return below, the 查看 branch is not reached on the same click.
                Task.Factory.StartNew(() =>
                {
                    this.GetOrderDetailStatus(ordId, rIndex, true);
                })
                    .ContinueWith(t =>
                    {
                        // Reading t.Exception observes a fault of the status task. Nothing else is
                        // done with it.
                        var ex = t.Exception;
                    }, TaskContinuationOptions.OnlyOnFaulted)
                    .ContinueWith(dt =>
                    {
                        // This continuation runs after the fault handler whether that handler ran
                        // or was cancelled, and it disposes the fault-handler task.
                        dt.Dispose();
                    });
                return;
            }
        }
        /// <summary>
        /// Restores the default cursor when the pointer leaves a 查看 or 更新状态 cell. Header and
        /// row-header cells, which have negative indices, are skipped.
        /// </summary>
        private void dgvDataList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            object cellValue = dgvDataList.CurrentCell.Value;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                string showValue = dgvDataList[e.ColumnIndex, e.RowIndex].Value.ToString();
                if (showValue.Trim().Equals("查看") || showValue.Trim().Equals("更新状态"))
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Shows the hand cursor over the two action cells, using the same text test as the click
        /// handler, so the cursor matches what is clickable.
        /// </summary>
        private void dgvDataList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            object cellValue = dgvDataList.CurrentCell.Value;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                string showValue = dgvDataList[e.ColumnIndex, e.RowIndex].Value.ToString();
                if (showValue.Trim().Equals("查看") || showValue.Trim().Equals("更新状态"))
                {
                    this.Cursor = System.Windows.Forms.Cursors.Hand;
                }
            }
        }

        /// <summary>
        /// 选中改变触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDataList_SelectionChanged(object sender, EventArgs e)
        {
            //确保SelectionMode=CellSelect模式下,点击'更新状态'或者'查看'的时候,字体依然高亮显示  
            // Clearing the columns for a rebind raises this with the rows still there and no
            // columns left; there is nothing to colour then.
            if (dgvDataList.CurrentRow == null || dgvDataList.ColumnCount < 2)
            {
                return;
            }
            int rIndex = dgvDataList.CurrentRow.Index;//所在行的索引号  
            // The last column holds 更新状态 and the one before it holds 查看, because BindCtrSource
            // appends those two values last on every row.
            DataGridViewCell updateCell = dgvDataList.Rows[rIndex].Cells[dgvDataList.ColumnCount - 1];
            DataGridViewCell viewCell = dgvDataList.Rows[rIndex].Cells[dgvDataList.ColumnCount - 2];
            // The 0,103,177 blue is also the text colour BindCtrSource gives header tags 10 and
            // 11. The selected row's action text therefore keeps that blue instead of the default
            // selection colour.
            updateCell.Style.SelectionForeColor = viewCell.Style.SelectionForeColor = Color.FromArgb(0, 103, 177);
        }
        #endregion

        #region 无声音提示方案
        /// <summary>
        /// 添加新订单颜色
        /// </summary>
        /// <param name="item"></param>
        private void AddNewItem(OnlineOrderItem item)
        {
            // Only orders whose Order_type is "food" get a row here. Every other type falls
            // through and adds nothing.
            switch (item.Order_type)
            {
                case "food":
                    DataGridViewRow dataGrid = new DataGridViewRow();
                    // This 255,229,224 background is the value CellClick tests for when deciding
                    // whether a viewed row still counts as new.
                    dataGrid.DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 229, 224);
                    dataGrid.Cells.Add(new DataGridViewTextBoxCell()
                    {
                        Value = item.OrderId
                    });
                    // The row is added with a single cell holding the order id, so column 0 is the
                    // only value it carries.
                    dgvDataList.Rows.Add(dataGrid);
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// 美食新订单处理
        /// </summary>
        private void PaintNewOrderRowStyle()
        {
            // The search runs first, so the rows exist before highlighting. Each new order's row,
            // matched on column 0, is then painted from the UI thread.
            DoSearchDataList();
            // Every pending new order is checked against every grid row, so the work grows with
            // new orders times rows.
            dicNewOrderItem.ForEach(x =>
            {
                foreach (DataGridViewRow row in dgvDataList.Rows)
                {
                    // A row is matched when the text of its column 0 equals the order's OrderId.
                    // Both its normal and its selected background are set to the new-order colour.
                    if (row.Cells[0].Value.ToString() == x.OrderId)
                    {
                        this.InvokeAction(() =>
                        {
                            row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 229, 224);
                            row.DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 229, 224);
                            this.dgvDataList.Invalidate();
                        });
                    }
                }
            });
            // A final search click refreshes the list again after highlighting; the status refresh
            // waits for it.
            this.btnSearch_Click(null, null);
            // AutoUpdateState runs after the search click returns.
            AutoUpdateState();
            return;
        }
        #endregion

        #region 数据绑定DataGridView
        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="list"></param>
        private void BindCtrSource(IEnumerable<OnlineOrderItem> list, bool hasSearch)
        {
            // A null list clears the grid and pager state through SetLivewClear, the same reset
            // DoGetDataList uses for an empty result.
            if (list == null)
            {
                this.SetLivewClear();
                return;
            }
            // Without a search the list is replaced by the local copy from SyncLocalDbByPage. A
            // search binds the list exactly as given.
            if (!hasSearch)
            {
                Task.WaitAll();
                list = this.SyncLocalDbByPage(list);
            }
            List<DataGridViewTextBoxColumn> dataGridViewTextboxCList = new List<DataGridViewTextBoxColumn>();

            // Columns are created in the order of each header's Tag. The cell values below must be
            // added in that same order, because rows are filled by position.
            foreach (var item in _dicLvHeader.OrderBy(t => t.Value.Tag))
            {
                string text = item.Value.Text;
                int width = item.Value.Width;
                DataGridViewTextBoxColumn dataGridViewTextboxC = new DataGridViewTextBoxColumn()
                {
                    Name = text,
                    ReadOnly = true,
                    Visible = true,
                    Width = width,
                };
                // Headers tagged 10 or 11 get blue text. The same blue is used for the selected
                // row's action cells.
                if (Convert.ToInt32(_dicLvHeader[item.Key].Tag) == 10 || Convert.ToInt32(_dicLvHeader[item.Key].Tag) == 11)
                {
                    dataGridViewTextboxC.DefaultCellStyle.ForeColor = Color.FromArgb(0, 103, 177);
                }
                dataGridViewTextboxCList.Add(dataGridViewTextboxC);
            }
            // Header and cell borders are hidden, and so are the column headers.
            dgvDataList.ColumnHeadersVisible = false;
            dgvDataList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvDataList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvDataList.CellBorderStyle = DataGridViewCellBorderStyle.None;

            // Columns and rows are cleared before the new columns are added, so a rebind never
            // mixes the old column layout with new rows.
            dgvDataList.Columns.Clear();
            dgvDataList.Rows.Clear();
            dgvDataList.Columns.AddRange(dataGridViewTextboxCList.ToArray());

            if (list != null)
            {
                foreach (OnlineOrderItem item in list)
                {
                    List<string> temp = new List<string>();
                    // When the order-id header is present the order id is always the first value,
                    // ahead of the type-specific fields.
                    if (_dicLvHeader.ContainsKey(_listKey[6]))
                    {
                        temp.Add(item.OrderId);
                    }
                    // Each order type adds its own fields in a fixed sequence, and each field only
                    // when its header key is in _dicLvHeader. A type not listed here adds only the
                    // order id and the two action texts.
                    switch (_orderType)
                    {
                        // For a takeout order with all headers present, a row reads: order id,
                        // total, actual price, name, phone, time as MM-dd HH:mm:ss, order status,
                        // sent status, 查看, 更新状态. That is ten cells.
                        case OnlineOrderTypeEnum.OnlineTakeOut:
                            {
                                if (_dicLvHeader.ContainsKey(_listKey[5]))
                                {
                                    temp.Add(item.TotalPrice.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[4]))
                                {
                                    temp.Add(item.ActualPrice.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[3]))
                                {
                                    temp.Add(item.TrueName);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[2]))
                                {
                                    temp.Add(item.Tel);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[1]))
                                {
                                    temp.Add(Common.Utils.ConvertDateTime(item.Time, string.Empty, "MM-dd HH:mm:ss"));
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[0]))
                                {
                                    temp.Add(Common.Utils.GetOrderStatus(item.Din_Status));
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[17]))
                                {
                                    temp.Add(Common.Utils.GetSentStatus(item.Sent));
                                }
                            }
                            break;
                        // Seat orders use the takeout fields without the sent status.
                        case OnlineOrderTypeEnum.OnlineSeat:
                            {
                                if (_dicLvHeader.ContainsKey(_listKey[5]))
                                {
                                    temp.Add(item.TotalPrice.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[4]))
                                {
                                    temp.Add(item.ActualPrice.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[3]))
                                {
                                    temp.Add(item.TrueName);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[2]))
                                {
                                    temp.Add(item.Tel);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[1]))
                                {
                                    temp.Add(Common.Utils.ConvertDateTime(item.Time, string.Empty, "MM-dd HH:mm:ss"));
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[0]))
                                {
                                    temp.Add(Common.Utils.GetOrderStatus(item.Din_Status));
                                }
                            }
                            break;
                        // Retail orders insert the delivery-address type, via GetDcAdrType,
                        // between the prices and the customer name.
                        case OnlineOrderTypeEnum.OnlineRetail:
                            {
                                if (_dicLvHeader.ContainsKey(_listKey[5]))
                                {
                                    temp.Add(item.TotalPrice.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[4]))
                                {
                                    temp.Add(item.ActualPrice.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[12]))
                                {
                                    temp.Add(Common.Utils.GetDcAdrType(item.Dc_adr_type));
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[3]))
                                {
                                    temp.Add(item.TrueName);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[2]))
                                {
                                    temp.Add(item.Tel);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[1]))
                                {
                                    temp.Add(Common.Utils.ConvertDateTime(item.Time, string.Empty, "MM-dd HH:mm:ss"));
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[0]))
                                {
                                    temp.Add(Common.Utils.GetOrderStatus(item.Din_Status));
                                }
                            }
                            break;
                        // Food orders begin with the table number and show the pay status from
                        // PaId just before the order status.
                        case OnlineOrderTypeEnum.OnlineFood:
                            {
                                if (_dicLvHeader.ContainsKey(_listKey[13]))
                                {
                                    temp.Add(item.TableNo);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[5]))
                                {
                                    temp.Add(item.TotalPrice.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[4]))
                                {
                                    temp.Add(item.ActualPrice.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[3]))
                                {
                                    temp.Add(item.TrueName);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[2]))
                                {
                                    temp.Add(item.Tel);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[1]))
                                {
                                    temp.Add(Common.Utils.ConvertDateTime(item.Time, string.Empty, "MM-dd HH:mm:ss"));
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[16]))
                                {
                                    temp.Add(Common.Utils.GetPayStatus(item.PaId));
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[0]))
                                {
                                    temp.Add(Common.Utils.GetOrderStatus(item.Din_Status));
                                }
                            }
                            break;
                        // Hotel orders lead with the room name and use GetHotelOrderStatus rather
                        // than GetOrderStatus for the status text.
                        case OnlineOrderTypeEnum.OnlineHotel:
                            {
                                if (_dicLvHeader.ContainsKey(_listKey[7]))
                                {
                                    temp.Add(item.RoomName);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[9]))
                                {
                                    temp.Add(item.TrueName);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[10]))
                                {
                                    temp.Add(item.Totalqty.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[10]))
                                {
                                    temp.Add(Common.Utils.ConvertDateTime(item.Time, string.Empty, "MM-dd HH:mm:ss"));
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[8]))
                                {
                                    temp.Add(item.TotalPrice.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[2]))
                                {
                                    temp.Add(item.Tel);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[0]))
                                {
                                    temp.Add(Common.Utils.GetHotelOrderStatus(item.Din_Status));
                                }
                            }
                            break;
                        // Arcade orders end with both a pay status and a sent status.
                        case OnlineOrderTypeEnum.OnlineArcade:
                            {
                                if (_dicLvHeader.ContainsKey(_listKey[9]))
                                {
                                    temp.Add(item.TrueName);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[8]))
                                {
                                    temp.Add(item.TotalPrice.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[12]))
                                {
                                    temp.Add(Common.Utils.GetDcAdrType(item.Dc_adr_type));
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[2]))
                                {
                                    temp.Add(item.Tel);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[1]))
                                {
                                    temp.Add(Common.Utils.ConvertDateTime(item.Time, string.Empty, "MM-dd HH:mm:ss"));
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[0]))
                                {
                                    temp.Add(Common.Utils.GetPayStatus(item.PaId));
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[0]))
                                {
                                    temp.Add(Common.Utils.GetSentStatus(item.Sent));
                                }
                            }
                            break;
                        // Store-product orders show name, phone, total, time and sent status.
                        case OnlineOrderTypeEnum.OnlineStorePro:
                            {
                                if (_dicLvHeader.ContainsKey(_listKey[9]))
                                {
                                    temp.Add(item.TrueName);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[2]))
                                {
                                    temp.Add(item.Tel.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[8]))
                                {
                                    temp.Add(item.TotalPrice.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[1]))
                                {
                                    temp.Add(Common.Utils.ConvertDateTime(item.Time, string.Empty, "MM-dd HH:mm:ss"));
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[0]))
                                {
                                    temp.Add(Common.Utils.GetSentStatus(item.Sent));
                                }
                            }
                            break;
                        // Group-buy orders show quantity and total and end with the pay status.
                        // The date filter is hidden for this type in DoGetDataList.
                        case OnlineOrderTypeEnum.OnlineBargain:
                            {
                                if (_dicLvHeader.ContainsKey(_listKey[9]))
                                {
                                    temp.Add(item.TrueName);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[2]))
                                {
                                    temp.Add(item.Tel);
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[11]))
                                {
                                    temp.Add(item.Totalqty.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[8]))
                                {
                                    temp.Add(item.TotalPrice.ToString());
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[1]))
                                {
                                    temp.Add(Common.Utils.ConvertDateTime(item.Time, string.Empty, "MM-dd HH:mm:ss"));
                                }
                                if (_dicLvHeader.ContainsKey(_listKey[0]))
                                {
                                    temp.Add(Common.Utils.GetPayStatus(item.PaId));
                                }
                            }
                            break;
                    }
                    // These two texts are what the click, cursor and selection handlers look for.
                    // They must stay the last two cells of every row.
                    temp.Add("查看");
                    temp.Add("更新状态");
                    // Rows.Add fills cells by position, so the count and order of the values must
                    // match the columns built above.
                    dgvDataList.Rows.Add(temp.ToArray());
                    if (_orderType == OnlineOrderTypeEnum.OnlineSeat)
                    {
                        // For seat booking rows, temp.Count - 1 is the index of the 更新状态 cell, so only
                        // that cell is left-aligned.
                        dgvDataList.Rows[dgvDataList.Rows.Count - 1].Cells[temp.Count - 1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }/*上方列表中的最后一列是更新状态*/
                    // Each row adds a 10 ms pause, so a page of 20 rows takes at least 200 ms to
                    // bind.
                    System.Threading.Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// 方案：本地数据库处理更新计算下一次活动
        /// </summary>
        /// <param name="list"></param>
        private IEnumerable<OnlineOrderItem> SyncLocalDbByPage(IEnumerable<OnlineOrderItem> list)
        {
            // The local update and the re-read run on a task, but the method waits for that task's
            // result before returning. Callers therefore get the refreshed list synchronously.
            var tk = Task.Factory.StartNew(() =>
            {
                //1 更改本地数据库信息
                foreach (var item in list)
                {
                    // Each order from the page is written into the local database under its own
                    // OrderId before the page is read back.
                    this.UpdateClientDBDataInfo(item, item.OrderId);
                }
                //2 重新获取更新后的本地数据 (the day chosen in the picker, as DoGetDataList read it)
                list = this._onlineOrderLocalService.GetClientOrderList(_orderType, _page, this.dtpSeachData.Value.ToString("yyyy-MM-dd"));
                // What is returned is the re-read local page. That can differ from the incoming
                // list in content and count.
                return list;
            });
            tk.ContinueWith(t =>
            {
                // Reading t.Exception observes a fault. The fault still reaches the caller through
                // Result below.
                var ex = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted).ContinueWith(dt => dt.Dispose());
            // Result blocks until the task ends. A fault surfaces here as an AggregateException,
            // which DoGetDataList's catch absorbs when the call comes from there.
            return tk.Result;
        }
        #endregion
    }
}
