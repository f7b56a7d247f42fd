/*
 * Drives the WangReserve plugin form against an in-process test server and checks what reaches the
 * grids, dialogs, server tables and config file. The constructor opens a fresh form and blocks
 * until its first page of orders has loaded, so every test starts from the same seeded data. Tests
 * poke private fields and handlers by name, then poll with WaitUntil because loading is
 * asynchronous. Server tables are read or changed only under Server.Sync, which keeps access in
 * step with the server side. Dispose closes the form and clears the shared service singleton's
 * handlers so the next test starts without leftovers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Plugin.WangReserve;
using MelreRo.FenneVex.PluginApi;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>005 WangReserve: reservations, refund, monitor, packages, settings, LFMessageBox, theme.</summary>
    public class WangReserveTests : TestBase
    {
        /// <summary>
        /// One form per test instance, built in the constructor and closed in Dispose.
        /// </summary>
        private readonly BaseForm _form;
        private readonly DataGridView _orders;

        public WangReserveTests()
        {
            // The plugin gets a test application context before it creates its form.
            _form = new WangReservePlugin() { AppContext = new TestAppContext() }.CreatePlugInForm();
            _form.Show();
            _orders = Field<DataGridView>(_form, "dgvOrderRecords");
            // The seed holds 20 orders, and the first page shows 17 of them; waiting here means no
            // test sees a half-filled grid.
            Assert.True(WaitUntil(() => _orders.Rows.Count == 17));
        }

        public override void Dispose()
        {
            // Closing stops the monitor thread and detaches the form; any other handlers are forgotten.
            _form.Close();
            // WangReserveService is a singleton that outlives each test, so every delegate-typed
            // private field is set to null, not only the ones this form attached.
            foreach (var field in typeof(WangReserveService).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
            {
                field.SetValue(WangReserveService.Instance, null);
            }
            base.Dispose();
        }

        /// <summary>
        /// Returns the live server row, so a test can change it or read it; it throws if no order
        /// has that number.
        /// </summary>
        private JToken Order(string outTradeNo)
        {
            lock (Server.Sync)
            {
                return Server.Table("wangReserveOrders").First(o => (string)o["out_trade_no"] == outTradeNo);
            }
        }

        private void ClickOrderCell(int row, int column)
        {
            // The current cell is set first so the handler sees the same selection a real click
            // would give.
            _orders.CurrentCell = _orders.Rows[row].Cells[column];
            Call(_form, "dgvOrderRecords_CellClick", _orders, new DataGridViewCellEventArgs(column, row));
        }

        [Fact]
        public void TheOrderListLoadsPagesSearchesAndRefreshes()
        {
            // The label shows the total of 20, while the grid holds only the first page.
            Assert.Equal("20", Field<Label>(_form, "lblOrderCount").Text);
            Assert.Equal("2025120122001400000020", _orders.Rows[0].Cells[0].Value);
            Call(_form, "lblNext_Click", null, EventArgs.Empty);
            // Page 2 holds the remaining 3 of the 20 orders (20 minus 17).
            Assert.True(WaitUntil(() => Field<int>(_form, "currentPage") == 2 && _orders.Rows.Count == 3));
            Field<TextBox>(_form, "txtOrderSearchContent").Text = "00000005";
            Call(_form, "btnOrderSearch_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => _orders.Rows.Count == 1 && (string)_orders.Rows[0].Cells[0].Value == "2025120122001400000005"));
            Call(_form, "lblUpdateOrder_Click", null, EventArgs.Empty);
            // Refreshing drops the search filter and returns to a full first page.
            Assert.True(WaitUntil(() => _orders.Rows.Count == 17));
        }

        [Fact]
        public void EnterInTheSearchBoxSearches()
        {
            TextBox search = Field<TextBox>(_form, "txtOrderSearchContent");
            search.Text = "00000005";
            // 0x102 is WM_CHAR and 13 is the carriage-return character, so the box gets the same
            // message as a real Enter key press.
            SendMessage(search, 0x102, 13, 0);
            Assert.True(WaitUntil(() => _orders.Rows.Count == 1 && (string)_orders.Rows[0].Cells[0].Value == "2025120122001400000005"));
        }

        [Fact]
        public void EveryRowOfAPageCanBeScrolledTo()
        {
            Assert.InRange(ScrollToLastRow(_orders).Bottom, 1, _orders.ClientSize.Height);
        }

        [Fact]
        public void RefreshingAnOrderShowsItsStatusOnTheBackEnd()
        {
            // Only the back end changes here; the grid gets the new "已使用" (used) text only after
            // column 7 is clicked.
            Order("2025120122001400000020")["order_status"] = "651";
            ClickOrderCell(0, 7);
            Assert.True(WaitUntil(() => (string)_orders.Rows[0].Cells[5].Value == "已使用"));
        }

        private WangOrderRecordDetailFrm RefundFromTheDetail(string password)
        {
            // Clicking column 6 of the first row opens exactly one detail form; Single throws if
            // zero or several are open.
            ClickOrderCell(0, 6);
            WangOrderRecordDetailFrm detail = System.Windows.Forms.Application.OpenForms.OfType<WangOrderRecordDetailFrm>().Single();
            // A Forms timer keeps ticking inside any modal loop the refund click opens, so it can
            // type the password and confirm while the call below is still running.
            Timer answer = new Timer() { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, so confirming a dialog that then closes does not change
                // the collection being looped over.
                foreach (RefundConfirmFrm confirm in System.Windows.Forms.Application.OpenForms.OfType<RefundConfirmFrm>().Where(f => f.Visible).ToList())
                {
                    Field<TextBox>(confirm, "txtPwd").Text = password;
                    Call(confirm, "lblComfirm_Click", null, EventArgs.Empty);
                }
            };
            answer.Start();
            // The message box that reports the refund result is answered too, so the call cannot
            // hang; its text is kept in Messages.
            AnswerMessageBoxes();
            Call(detail, "lblRefund_Click", null, EventArgs.Empty);
            // The timer is stopped only after the refund call has returned.
            answer.Dispose();
            return detail;
        }

        [Fact]
        public void ARefundFromTheOrderDetailChangesTheOrderEverywhere()
        {
            WangOrderRecordDetailFrm detail = RefundFromTheDetail("123456");
            Assert.Contains("退款成功", Messages.Single());
            // Status 672 on the server goes with "已退款" (refunded) in the grid and in the detail
            // text.
            Assert.Equal("672", (string)Order("2025120122001400000020")["order_status"]);
            Assert.Equal("已退款", _orders.Rows[0].Cells[5].Value);
            Assert.Contains("订单状态：已退款", TextOf(detail));
        }

        [Fact]
        public void AWrongRefundPasswordIsRefused()
        {
            RefundFromTheDetail("000000");
            Assert.Contains("退款密码错误", Messages.Single());
            // The order keeps status 600, the value it had before the refund.
            Assert.Equal("600", (string)Order("2025120122001400000020")["order_status"]);
        }

        [Fact]
        public void ANewReservationIsNoticedPrintedAndListed()
        {
            lock (Server.Sync)
            {
                Server.Table("wangReserveOrders").Add(JObject.Parse("{'out_trade_no':'2025121322001400000099','shop_id':'2015060900077000000000000001','subject':'Set','contact':'Wu','tel':'13900000009','reserve_time':'2025-12-24 19:00','people_num':4,'total_amount':98,'order_status':'600'}"));
                // gmt_create is set to the server's current time, so the new order looks fresh to
                // the monitor.
                Order("2025121322001400000099")["gmt_create"] = FenneVexServer.FenneVexServer.Now().ToString();
            }
            // The 30-second limit gives the polling monitor time to find the order.
            Assert.True(WaitUntil(() => Field<Label>(_form, "lblNewOrderNotify").Visible, 30000));
            Assert.True(WaitUntil(() => (string)_orders.Rows[0].Cells[0].Value == "2025121322001400000099"));
            // The order number must appear in a printed ticket as well as on the grid.
            Assert.NotNull(WaitForPrint("2025121322001400000099"));
        }

        [Fact]
        public void APackageGoesOffSaleAndTheOrderGridStaysVisible()
        {
            DataGridView packages = Field<DataGridView>(_form, "dgvPackageRecords");
            Call(_form, "lblPackageManager_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => packages.Rows.Count == 3));
            packages.Rows[0].Selected = true;
            Call(_form, "menuItemPackageSetDown_Click", null, EventArgs.Empty);
            // Column 4 reads "下架" (off sale), and the server's product_status for P1001 is 0.
            Assert.True(WaitUntil(() => (string)packages.Rows[0].Cells[4].Value == "下架"));
            lock (Server.Sync)
            {
                Assert.Equal(0, (int)Server.Table("wangReservePackages").First(k => (string)k["product_id"] == "P1001")["product_status"]);
            }
            Call(_form, "lblUpdatePackage_Click", null, EventArgs.Empty);
            // Refreshing the packages must leave the package grid visible with all 3 rows.
            Assert.True(WaitUntil(() => packages.Visible && packages.Rows.Count == 3));
            Call(_form, "lblOrderManager_Click", null, EventArgs.Empty);
            Assert.True(_orders.Visible);
        }

        [Fact]
        public void SettingsSwitchTheStoreAndStopTheMonitor()
        {
            Call(_form, "lblSetting_Click", null, EventArgs.Empty);
            SettingFrm setting = System.Windows.Forms.Application.OpenForms.OfType<SettingFrm>().Single();
            FlowLayoutPanel stores = Field<FlowLayoutPanel>(setting, "flowLayoutStores");
            // The first of the two stores is checked when the dialog opens.
            Assert.True(WaitUntil(() => stores.Controls.Count == 2 && ((RadioButton)stores.Controls[0]).Checked));
            ((RadioButton)stores.Controls[1]).Checked = true;
            Field<CheckBox>(setting, "chkAutoCheckOrder").Checked = false;
            Call(setting, "lblSave_Click", null, EventArgs.Empty);
            // The second store has 2 orders. A null threadMonitorOrder shows that turning off
            // auto-check stopped the monitor thread.
            Assert.True(WaitUntil(() => Field<Label>(_form, "lblOrderCount").Text == "2"));
            Assert.Null(Field<object>(_form, "threadMonitorOrder"));
            // The settings are read back from disk to show that Save wrote both the store and the
            // monitor flag.
            JObject saved = JObject.Parse(File.ReadAllText(Path.Combine(StartupPath, "Config", "WangReserveConfig.json")));
            Assert.Equal("2015060900077000000000000002", (string)saved["Store"]["Shop_id"]);
            Assert.False((bool)saved["AutoMonitorOrder"]);
        }

        [Fact]
        public void AnUnansweredMessageBoxCountsDownToYes()
        {
            Stopwatch watch = Stopwatch.StartNew();
            // With no answer set, the box closes itself as Yes; the window from 4.5 to 8 seconds
            // allows for a countdown of about five seconds.
            Assert.Equal(DialogResult.Yes, LFMessageBox.Show("确认？", "提示", MessageBoxButtons.YesNo));
            Assert.InRange(watch.ElapsedMilliseconds, 4500, 8000);
            AnswerMessageBoxes(DialogResult.No);
            Assert.Equal(DialogResult.No, LFMessageBox.Show("确认？", "提示", MessageBoxButtons.YesNo));
            Assert.Contains("确认？", Messages.Single());
        }

        [Fact]
        public void ThemeColoursFollowTheApp()
        {
            Color before = ColorService.Instance.NormalColor;
            ColorService.Instance.ChangeColor(Color.SeaGreen);
            Assert.Equal(Color.SeaGreen, Field<Panel>(_form, "pnlOrderRecordTitle").BackColor);
            // The colour is set back so that later tests do not start with SeaGreen.
            ColorService.Instance.ChangeColor(before);
        }
    }
}
