/*
 * Drives the WangOrder plug-in's forms the way the host creates them and checks each outcome
 * against tables held by Server, locking Server.Sync around each access to those tables. OpenForm
 * must run first in every test: it writes the PID, the store and the monitoring flag into the
 * WangOrderService config singleton that the form reads, and it keeps the form in _form for the
 * helpers and for Dispose. Private handlers are invoked by name through Call and controls are read
 * through Field. Results that load asynchronously are awaited with WaitUntil before any assertion.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.WangOrder;
using MelreRo.FenneVex.PluginApi;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>004 WangOrder: the plug-in's form as the host creates it, against the back-end stand-in.</summary>
    public class WangOrderTests : TestBase
    {
        /// <summary>
        /// The seeded tables are keyed by these two values, and TodaySum and the inserted rows
        /// filter and write by them too.
        /// </summary>
        private const string Pid = "2088102170000001";
        private const string ShopId = "2015060900077000000000000001";
        /// <summary>
        /// Bare host window: it is wrapped in each TestAppContext, and its Handle owns the refund
        /// and history dialogs.
        /// </summary>
        private readonly Form _host = new Form();
        /// <summary>
        /// Set by OpenForm and closed by Dispose; Orders, LabelText and ClickCell all read it, so
        /// they need OpenForm first.
        /// </summary>
        private WangOrderForm _form;

        /// <summary>The plug-in's form, shown, with the PID and store set as SettingFrm saves them.</summary>
        private WangOrderForm OpenForm(string shopId = ShopId, bool monitor = false)
        {
            // A null shopId skips writing PID and store, so the form starts with whatever the
            // config holds; the settings test relies on that being nothing.
            if (shopId != null)
            {
                WangOrderService.Instance.WangOrderConfig.AliPID = Pid;
                WangOrderService.Instance.WangOrderConfig.Store = new WangCommodityStore { Shop_id = shopId, Main_shop_name = "梅尔若餐厅", Branch_shop_name = "人民广场店" };
            }
            // Written on every call so a true left by the monitoring test does not carry over in
            // the shared singleton.
            WangOrderService.Instance.WangOrderConfig.AutoMonitorOrder = monitor;
            // Built through CreatePlugInForm, as the host does, with a context around _host.
            _form = (WangOrderForm)new WangOrderPlugin { AppContext = new TestAppContext(_host) }.CreatePlugInForm();
            _form.Show();
            return _form;
        }

        /// <summary>
        /// Looked up again on each access, so it always reflects the current _form.
        /// </summary>
        private DataGridView Orders { get { return Field<DataGridView>(_form, "dgvOrderRecords"); } }
        private string LabelText(string name) { return Field<Label>(_form, name).Text; }

        private void WaitForOrders(int rows)
        {
            // Needs the grid visible and holding exactly that many rows; on timeout the message
            // carries the row count and the load-info label for diagnosis.
            Assert.True(WaitUntil(() => Orders.Visible && Orders.Rows.Count == rows), "rows: " + Orders.Rows.Count + " " + LabelText("lblOrderLoadRecordInfo"));
        }

        /// <summary>What the store's table sums for today (local day) by the time field.</summary>
        private decimal TodaySum(string table, string time, string amount)
        {
            // start is local midnight in Unix seconds and now is the server clock; e.g. with start
            // = 1000 a row counts when its time lies in 1000..87399 and it was not created after
            // now.
            int start = UnixTimeUtil.GetUnixTime(DateTime.Now.Date), now = FenneVexServer.FenneVexServer.Now();
            lock (Server.Sync)
            {
                // Rows whose time field is missing or not an integer are skipped before the int
                // cast, and rows without gmt_create are kept.
                return Server.Table(table).Where(o => (string)o["shop_id"] == ShopId && o[time] != null && o[time].Type == JTokenType.Integer
                    && (o["gmt_create"] == null || (int)o["gmt_create"] <= now) && (int)o[time] >= start && (int)o[time] < start + 86400).Sum(o => (decimal)o[amount]);
            }
        }

        private JObject ServerOrder(string no)
        {
            lock (Server.Sync)
            {
                // First throws if no row has that order number, which fails the calling test.
                return (JObject)Server.Table("wangOrders").First(o => (string)o["out_trade_no"] == no);
            }
        }

        private void ClickCell(DataGridView grid, string handler, int column, int row = 0)
        {
            // The current cell is set before the handler runs, so the grid's selection and the
            // event args name the same cell.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Call(_form, handler, grid, new DataGridViewCellEventArgs(column, row));
        }

        public override void Dispose()
        {
            if (_form != null)
            {
                // Null when a test failed before OpenForm ran.
                _form.Close();
            }
            base.Dispose();
        }

        [Fact]
        public void OrderListLoadsWithTodaysTakingsSearchesAndPages()
        {
            // The store has 19 orders: the first page shows 17 newest-first and the next page the
            // remaining 2, ending at KB10010001.
            OpenForm();
            WaitForOrders(17);
            Assert.Equal("19", LabelText("lblOrderCount"));
            Assert.Equal("KB10010019", Orders.Rows[0].Cells[0].Value);
            // The day's takings label must equal the sum of today's paid totals on the server,
            // with two decimals.
            Assert.True(WaitUntil(() => LabelText("labtotalmoney") == "当日收款总计：" + TodaySum("wangOrders", "gmt_payment", "total_amount").ToString("f2")), LabelText("labtotalmoney"));

            Call(_form, "lblNext_Click", null, EventArgs.Empty);
            WaitForOrders(2);
            Assert.Equal("KB10010001", Orders.Rows[1].Cells[0].Value);

            Field<TextBox>(_form, "txtOrderSearchContent").Text = "KB10010005";
            Call(_form, "btnOrderSearch_Click", null, EventArgs.Empty);
            // The count label drops to 1 before the grid is checked for the single match.
            Assert.True(WaitUntil(() => LabelText("lblOrderCount") == "1"));
            WaitForOrders(1);
            Assert.Equal("KB10010005", Orders.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void UpdateStatusRefreshesOneOrderFromTheBackEnd()
        {
            OpenForm();
            WaitForOrders(17);
            // Column 4 holds the status text, and order 19 starts as completed.
            Assert.Equal("已完成", Orders.Rows[0].Cells[4].Value);
            lock (Server.Sync)
            {
                // Only the server row changes, so the grid can show 服务中 only after it fetches the
                // order again.
                ServerOrder("KB10010019")["order_status"] = "604";
            }
            // Column 7 of row 0 refreshes that one order from the back end.
            ClickCell(Orders, "dgvOrderRecords_CellClick", 7);
            Assert.True(WaitUntil(() => "服务中".Equals(Orders.Rows[0].Cells[4].Value)));
            Assert.Equal("服务中", Orders.Rows[0].Cells[4].Value);
        }

        [Fact]
        public void NewOrderIsNoticedPrintedAndListed()
        {
            // monitor: true turns on AutoMonitorOrder so the form polls for new orders.
            OpenForm(monitor: true);
            WaitForOrders(17);
            // The first load must be flagged done before the insert, so the new order arrives
            // after it.
            Assert.True(WaitUntil(() => Field<bool>(_form, "hasLoadOrder")));
            int now = FenneVexServer.FenneVexServer.Now();
            lock (Server.Sync)
            {
                // Both times are the server's now, so the order counts as today's and sorts first;
                // 36 = 2 × 8 + 1 × 20.
                Server.Table("wangOrders").Add(new JObject
                {
                    ["pid"] = Pid, ["shop_id"] = ShopId, ["out_trade_no"] = "KB10018888", ["table_num"] = "B03", ["total_amount"] = 36, ["refund_fee"] = 0,
                    ["gmt_create"] = now, ["gmt_payment"] = now, ["order_status"] = "603", ["trade_status"] = "TRADE_SUCCESS",
                    ["details"] = new JArray(new JObject { ["food_id"] = "F04", ["subject"] = "酸梅汤", ["num"] = 2, ["price"] = 8, ["refund_num"] = 0 },
                        new JObject { ["food_id"] = "F02", ["subject"] = "鱼香肉丝", ["num"] = 1, ["price"] = 20, ["refund_num"] = 0 })
                });
            }
            // Up to 25000 ms for the poll to notice: the notice label shows and the count goes
            // from 19 to 20.
            Assert.True(WaitUntil(() => Field<Label>(_form, "lblNewOrderNotify").Visible && LabelText("lblOrderCount") == "20", 25000));
            Assert.Equal("KB10018888", Orders.Rows[0].Cells[0].Value);
            string receipt = WaitForPrint("KB10018888");
            Assert.NotNull(receipt);
            // The receipt carries a line for the single 20.00 dish.
            Assert.Contains("x1 20.00", receipt);
        }

        [Fact]
        public void TablesShowAndChangeStatusFromTheirMenu()
        {
            OpenForm();
            Call(_form, "lblDeskManager_Click", null, EventArgs.Empty);
            FlowLayoutPanel tiles = Field<FlowLayoutPanel>(_form, "flowDeskContainer");
            // The desk view loads 8 tiles for the store.
            Assert.True(WaitUntil(() => tiles.Controls.Count == 8));
            WangDeskControl a01 = tiles.Controls.OfType<WangDeskControl>().First();
            // A tile's text has three lines: status, seat range and table number.
            Assert.Equal(new[] { "空闲", "(1-2)", "A01" }, TextOf(a01).Split('\n'));

            // Choosing occupy on A01's menu must change both the tile text and the server row,
            // whose status becomes "1".
            Call(a01, "menuItemDeskSetOccupy_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => TextOf(a01).StartsWith("占用")));
            lock (Server.Sync)
            {
                Assert.Equal("1", (string)Server.Table("wangDesks").First(d => (string)d["table_num"] == "A01")["table_status"]);
            }
        }

        [Fact]
        public void EveryRowOfAPageCanBeScrolledTo()
        {
            OpenForm();
            WaitForOrders(17);
            // The last of the 17 rows, once scrolled to, must end inside the grid's client area
            // and not be cut off.
            Assert.InRange(ScrollToLastRow(Orders).Bottom, 1, Orders.ClientSize.Height);
        }

        [Fact]
        public void StoresShowEvenWhenTheyComeBackWhileTheSettingsOpen()
        {
            OpenForm();
            WaitForOrders(17);
            SettingFrm setting = new SettingFrm(new TestAppContext(_host));
            // A busy machine: the store list comes back before the form's window is finished.
            setting.Load += (s, e) => System.Threading.Thread.Sleep(500);
            setting.Show(_form);
            FlowLayoutPanel stores = Field<FlowLayoutPanel>(setting, "flowLayoutStores");
            Assert.True(WaitUntil(() => stores.Controls.Count == 2));
            // drawn counts Paint events; Invalidate requests a repaint, so two paints within 3000
            // ms show both store buttons were really drawn.
            int drawn = 0;
            foreach (Control store in stores.Controls)
            {
                store.Paint += (s, e) => drawn++;
                store.Invalidate();
            }
            Assert.True(WaitUntil(() => drawn >= 2, 3000));
        }

        [Fact]
        public void SettingsSetPidAndStoreAndTheListReloads()
        {
            AnswerMessageBoxes();
            OpenForm(shopId: null);
            Call(_form, "lblUpdateOrder_Click", null, EventArgs.Empty);
            // With no PID or store, refreshing shows exactly one message asking for them to be set
            // first.
            Assert.Contains("暂无pid或商店设置，请先设置", Messages.Single());

            Call(_form, "lblSetting_Click", null, EventArgs.Empty);
            Form setting = System.Windows.Forms.Application.OpenForms.OfType<SettingFrm>().Single();
            // The PID dialog is handled from a timer that polls every 50 ms while the link handler
            // runs; it stops on its first hit so it fills txtPID and confirms only once.
            Timer pidDialog = new Timer { Interval = 50 };
            pidDialog.Tick += (s, e) =>
            {
                Form pid = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "SettingPIDFrm" && f.Visible);
                if (pid != null)
                {
                    pidDialog.Stop();
                    Field<TextBox>(pid, "txtPID").Text = Pid;
                    Call(pid, "lblSure_Click", null, EventArgs.Empty);
                }
            };
            pidDialog.Start();
            // The handler does not use its event args, so null is passed.
            Call(setting, "linkLabelModifyPID_LinkClicked", null, null);
            FlowLayoutPanel stores = Field<FlowLayoutPanel>(setting, "flowLayoutStores");
            Assert.True(WaitUntil(() => stores.Controls.Count == 2));
            // Each store button reads main shop name with the branch in full-width brackets, as in
            // OpenForm's config.
            Assert.Equal("梅尔若餐厅（人民广场店）", stores.Controls[0].Text);
            ((RadioButton)stores.Controls[0]).Checked = true;
            Field<CheckBox>(setting, "chkAutoCheckOrder").Checked = false;
            Field<TextBox>(setting, "txtCustomerHeader").Text = "Customer copy";
            // The printer list must offer "PDF", which is then saved as the customer printer.
            Assert.Contains("PDF", Field<ComboBox>(setting, "cmbCustomerPrinter").Items.Cast<string>());
            Call(setting, "lblSave_Click", null, EventArgs.Empty);

            // Saving disposes the settings form and makes the order list reload all 17 rows.
            Assert.True(setting.IsDisposed);
            WaitForOrders(17);
            // The settings persist as JSON at Config/WangOrderConfig.json under StartupPath; each
            // saved key is read back from there.
            JObject saved = JObject.Parse(File.ReadAllText(Path.Combine(StartupPath, "Config", "WangOrderConfig.json")));
            Assert.Equal(Pid, (string)saved["AliPID"]);
            Assert.Equal(ShopId, (string)saved["Store"]["Shop_id"]);
            Assert.Equal("Customer copy", (string)saved["CustomerHeader"]);
            Assert.Equal("PDF", (string)saved["CustomerPrintName"]);
        }

        [Fact]
        public void ThemeColourChangeRecoloursTheForm()
        {
            OpenForm();
            Color old = ColorService.Instance.NormalColor;
            // ColorService is a shared singleton, so the old colour is put back in finally, even
            // when an assertion fails.
            ColorService.Instance.ChangeColor(Color.FromArgb(192, 57, 43));
            try
            {
                Assert.Equal(Color.FromArgb(192, 57, 43), Field<Label>(_form, "lblSetting").BackColor);
                Assert.Equal(Color.FromArgb(192, 57, 43), Field<Panel>(_form, "pnlOrderRecordTitle").BackColor);
            }
            finally
            {
                ColorService.Instance.ChangeColor(old);
            }
        }

        private Form OpenDetailOfFirstOrder()
        {
            OpenForm();
            WaitForOrders(17);
            // Column 6 of the first row opens the detail; Single fails unless exactly one detail
            // form is open.
            ClickCell(Orders, "dgvOrderRecords_CellClick", 6);
            return System.Windows.Forms.Application.OpenForms.OfType<WangOrderRecordDetailFrm>().Single();
        }

        [Fact]
        public void ViewOpensTheOrderDetail()
        {
            Form detail = OpenDetailOfFirstOrder();
            // Order 19 totals 40.00 across its three dishes.
            Assert.Contains("订单号：KB10010019", TextOf(detail));
            Assert.Contains("订单金额：40.00元", TextOf(detail));
            DataGridView dishes = Field<DataGridView>(detail, "dgvOrderList");
            Assert.Equal(new object[] { "宫保鸡丁", "米饭", "酸梅汤" }, dishes.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        }

        [Fact]
        public void StatusChangedInTheDetailReachesTheList()
        {
            AnswerMessageBoxes();
            Form detail = OpenDetailOfFirstOrder();
            // Index 2 is the status the list shows as 服务中 and the server stores as "604".
            Field<ComboBox>(detail, "cmbOrderStatus").SelectedIndex = 2;
            Call(detail, "lblUpdateStatus_Click", null, EventArgs.Empty);
            // The result text is on the message's second line.
            Assert.Equal("修改成功！", Messages.Single().Split('\n')[1]);
            Assert.Equal("服务中", Orders.Rows[0].Cells[4].Value);
            Assert.Equal("604", (string)ServerOrder("KB10010019")["order_status"]);
        }

        private WangOrderRefundFrm OpenRefund(string no, int rows)
        {
            // The dialog takes the order number and _host's handle and loads its dishes
            // asynchronously, so it waits for the expected row count.
            WangOrderRefundFrm refund = new WangOrderRefundFrm(_host.Handle, no);
            refund.Show();
            Assert.True(WaitUntil(() => Field<DataGridView>(refund, "dgvOrderList").Rows.Count == rows));
            return refund;
        }

        [Fact]
        public void RefundIsSavedAndShowsInListTotalAndOrder()
        {
            AnswerMessageBoxes();
            OpenForm();
            WaitForOrders(17);
            // KB10010002 has 3 dishes totalling 114.00, all ticked at the start.
            WangOrderRefundFrm refund = OpenRefund("KB10010002", 3);
            Assert.Equal("114.00", Field<TextBox>(refund, "txtBoxPrice").Text);
            DataGridView dishes = Field<DataGridView>(refund, "dgvOrderList");
            // Clicking column 0 of row 2 drops that dish, so the refund falls from 114.00 to
            // 56.00.
            Call(refund, "dgvOrderList_CellClick", dishes, new DataGridViewCellEventArgs(0, 2));
            Assert.Equal("56.00", Field<TextBox>(refund, "txtBoxPrice").Text);
            // 888888 is the accepted refund password; the refusal test shows 123456 is rejected.
            Field<TextBox>(refund, "txtBoxPsw").Text = "888888";
            Call(refund, "lblSave_Click", null, EventArgs.Empty);

            Assert.Contains("提交成功！", Messages.Single());
            Assert.True(WaitUntil(() => refund.IsDisposed));
            // The server order, the refund list, the day's refund total and the service's order
            // record all reflect the 56.00 refund.
            Assert.Equal(56m, (decimal)ServerOrder("KB10010002")["refund_fee"]);
            Assert.True(WaitUntil(() => LabelText("lblRefundCount") == "2"));
            Assert.Equal("KB10010002", Field<DataGridView>(_form, "dgvRefundRecords").Rows[0].Cells[0].Value);
            Assert.True(WaitUntil(() => LabelText("labtotalrefundmoney") == "当日退款金额：" + TodaySum("wangOrderRefunds", "gmt_refund_pay", "refund_fee").ToString("f2")), LabelText("labtotalrefundmoney"));
            Assert.Equal(56m, WangOrderService.Instance.GetOrderRecord(Pid, ShopId, "KB10010002").Refund_fee);
            // Reopening lists only 1 dish, the one left out of this refund.
            OpenRefund("KB10010002", 1);
        }

        [Fact]
        public void RefundHoldsTheDishesQuantitiesAndAmountTheDialogShows()
        {
            AnswerMessageBoxes();
            OpenForm();
            WangOrderRefundFrm refund = OpenRefund("KB10010017", 3);
            DataGridView dishes = Field<DataGridView>(refund, "dgvOrderList");
            // Real clicks at cell centres: column 0 of row 2 unticks that dish and column 2 of row
            // 1 lowers its quantity.
            Rectangle untick = dishes.GetCellDisplayRectangle(0, 2, false), minus = dishes.GetCellDisplayRectangle(2, 1, false);
            ClickAt(dishes, new Point(untick.X + untick.Width / 2, untick.Y + untick.Height / 2));
            ClickAt(dishes, new Point(minus.X + minus.Width / 2, minus.Y + minus.Height / 2));
            // The dialog's 60.00 must match what is stored: refund quantities 1, 1 and 0 per dish.
            Assert.Equal("60.00", Field<TextBox>(refund, "txtBoxPrice").Text);
            Field<TextBox>(refund, "txtBoxPsw").Text = "888888";
            Call(refund, "lblSave_Click", null, EventArgs.Empty);

            Assert.True(WaitUntil(() => refund.IsDisposed));
            Assert.Equal(60m, (decimal)ServerOrder("KB10010017")["refund_fee"]);
            Assert.Equal(new[] { 1, 1, 0 }, ServerOrder("KB10010017")["details"].Select(d => (int)d["refund_num"]));
        }

        [Fact]
        public void RefundRefusesAWrongPasswordAndAnEmptySelection()
        {
            AnswerMessageBoxes();
            OpenForm();
            WangOrderRefundFrm refund = OpenRefund("KB10010003", 3);
            Field<TextBox>(refund, "txtBoxPsw").Text = "123456";
            Call(refund, "lblSave_Click", null, EventArgs.Empty);
            // Setting Checked does not raise Click, so the handler is called by hand to clear
            // every selection.
            Field<CheckBox>(refund, "chkBoxAll").Checked = false;
            Call(refund, "chkBoxAll_Click", null, EventArgs.Empty);
            Call(refund, "lblSave_Click", null, EventArgs.Empty);

            // Each refusal adds its own message; the wrong password is reported first, then the
            // empty selection, and nothing is refunded.
            Assert.Equal(new[] { "退款密码错误", "请选择需要退款的记录！" }, Messages.Select(m => m.Split('\n')[1]));
            Assert.Equal(0m, (decimal)ServerOrder("KB10010003")["refund_fee"]);
        }

        [Fact]
        public void RefundHistoryOfOneOrder()
        {
            OpenForm();
            lock (Server.Sync)
            {
                // Adds a 26.00 refund for KB10010005 at server now, so the second window has
                // exactly one row of its own.
                Server.Table("wangOrderRefunds").Add(new JObject { ["pid"] = Pid, ["shop_id"] = ShopId, ["out_request_no"] = "KB10010005R1", ["out_trade_no"] = "KB10010005", ["refund_fee"] = 26, ["gmt_refund_pay"] = FenneVexServer.FenneVexServer.Now() });
            }
            WangOrderRefundDetailFrm history = new WangOrderRefundDetailFrm(_host.Handle, "KB10010001");
            history.Show();
            // another order's history, open beside it, keeps to its own refunds
            WangOrderRefundDetailFrm other = new WangOrderRefundDetailFrm(_host.Handle, "KB10010005");
            other.Show();
            DataGridView rows = Field<DataGridView>(history, "dgvOrderList"), otherRows = Field<DataGridView>(other, "dgvOrderList");
            Assert.True(WaitUntil(() => rows.Rows.Count == 1 && otherRows.Rows.Count == 1));
            // For 2000 ms neither grid may grow, so neither window picks up the other's refunds.
            Assert.False(WaitUntil(() => rows.Rows.Count > 1 || otherRows.Rows.Count > 1, 2000));
            Assert.Equal("KB10010001R1", rows.Rows[0].Cells[0].Value);
            // Order 1's own history holds one refund of 28.00.
            Assert.Equal(28m, rows.Rows[0].Cells[2].Value);
        }

        [Fact]
        public void RefundRecordsTabListsSearchesAndOpensADetail()
        {
            OpenForm();
            Call(_form, "lblRefundManager_Click", null, EventArgs.Empty);
            DataGridView refunds = Field<DataGridView>(_form, "dgvRefundRecords");
            // The refund tab starts with one record, and searching for KB10010002 shows the
            // no-record label.
            Assert.True(WaitUntil(() => refunds.Visible && refunds.Rows.Count == 1));
            Field<TextBox>(_form, "txtRefundSearchContent").Text = "KB10010002";
            Call(_form, "btnRefundSearch_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => Field<Label>(_form, "lblRefundNoRecord").Visible));
            Field<TextBox>(_form, "txtRefundSearchContent").Text = "KB10010001";
            Call(_form, "btnRefundSearch_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => refunds.Visible && refunds.Rows.Count == 1));

            // Column 4 of the refund row opens that refund's detail, which lists its dish.
            ClickCell(refunds, "dgvRefundRecords_CellClick", 4);
            Form detail = System.Windows.Forms.Application.OpenForms.OfType<WangOrderRefundRecordDetailFrm>().Single();
            Assert.Contains("退款单号：KB10010001R1", TextOf(detail));
            Assert.Equal("宫保鸡丁", Field<DataGridView>(detail, "dgvOrderList").Rows[0].Cells[0].Value);
        }

        [Fact]
        public void FailedRefundListLoadShowsWhy()
        {
            // An unknown shop id makes the refund load fail, and the label shows the server's
            // reason, that the store does not exist.
            OpenForm(shopId: "2015060900077000000000000009");
            Call(_form, "lblRefundManager_Click", null, EventArgs.Empty);
            Label fail = Field<Label>(_form, "lblRefundLoadFail");
            Assert.True(WaitUntil(() => fail.Visible));
            Assert.Equal("门店不存在", fail.Text);
        }
    }
}
