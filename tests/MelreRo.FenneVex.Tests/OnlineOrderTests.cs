/*
 * Drives the online-order plug-in form through reflection against the back-end's order tables,
 * which the base class edits under Server.Sync. Orders are placed with AddOrder and the form is
 * opened. ShowTab waits until the form's background sync has written an order into the local store
 * file, then opens a tab. Cells and pager labels are clicked through their handlers, and WaitUntil
 * polls for what the grid shows, the store holds, CUPS prints or the back-end records. A UI timer
 * started in the base constructor closes plain MessageBoxes and keeps their text in Boxes, so none
 * blocks the test thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using FenneVex;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Plugin.OnlineOrder;
using MelreRo.FenneVex.Plugin.OnlineOrder.Assist;
using MelreRo.FenneVex.Plugin.OnlineOrder.Controls;
using MelreRo.FenneVex.PluginApi;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>011 OnlineOrder through its plug-in: the list form and the back-end's online orders.</summary>
    public abstract class OnlineOrderTestBase : TestBase
    {
        /// <summary>Texts of plain MessageBoxes (the list's status refresh shows its errors in one), closed at once.</summary>
        protected readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// A Windows Forms timer only ticks while the UI thread pumps messages, for example inside
        /// WaitUntil's DoEvents or a modal loop, so boxes are collected only at those points.
        /// </summary>
        private readonly Timer _boxTimer = new Timer { Interval = 100 };

        protected OnlineOrderTestBase()
        {
            // The list shows the day's orders (the date picker starts on today): the seed's orders,
            // which count back from the start by up to 90 minutes, are kept within today after midnight.
            int sinceMidnight = (int)(DateTime.Now - DateTime.Today).TotalSeconds;
            // The back-end's request threads read the same tables, so the clamp runs under its
            // lock.
            lock (Server.Sync)
            {
                // Any time below -sinceMidnight is raised to it. At 00:30, sinceMidnight is 1800,
                // so a seed order at -5400 becomes -1800. From 01:30 on, -5400 is no longer below
                // -5400 and nothing changes.
                foreach (JObject order in Server.Table("onlineOrders").OfType<JObject>().Where(o => (int)o["time"] < -sinceMidnight))
                {
                    order["time"] = -sinceMidnight;
                }
            }
            // Boxes are matched by type name and left open until read, so TextOf still sees their
            // controls.
            _boxTimer.Tick += (s, e) =>
            {
                // ToList snapshots OpenForms, because Close removes forms from that collection
                // while the loop runs.
                foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    Boxes.Add(TextOf(box));
                    box.Close();
                }
            };
            _boxTimer.Start();
        }

        /// <summary>
        /// The box timer is stopped first, and then the base disposes every open form and stops the
        /// server.
        /// </summary>
        public override void Dispose()
        {
            _boxTimer.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// How long the first background sync can take to reach the local store: the previous
        /// test's form keeps the static sync lock until its loop wakes from its 15 s sleep (and
        /// finishes a round it is in), then this form's first round runs.
        /// </summary>
        protected const int FirstSyncTimeout = 90000;

        /// <summary>
        /// A new TestAppContext gives the plug-in a hidden form's handle as the host window. Show
        /// raises the form's Load, as the host's display of it would.
        /// </summary>
        protected BaseForm Open()
        {
            BaseForm form = new OnlineOrderPlugIn { AppContext = new TestAppContext() }.CreatePlugInForm();
            form.Show();
            return form;
        }

        /// <summary>Places take-out orders T900 to T911 (T911 the newest) on the back-end, then opens the form.</summary>
        protected BaseForm OpenWithTwelveTakeoutOrders()
        {
            // Times come from the back-end's clock so that they compare with its own orders.
            int now = FenneVexServer.FenneVexServer.Now();
            for (int i = 0; i < 12; i++)
            {
                // i = 0 gives "T900" at now-100, and i = 11 gives "T911" at now-89. This makes
                // T911 the newest, and all twelve fall within the last two minutes.
                AddOrder("T" + (900 + i), "waimai", now - 100 + i);
            }
            return Open();
        }

        /// <summary>
        /// Callers change the back-end's answers by editing the returned object under Server.Sync.
        /// First throws when no order has the id.
        /// </summary>
        protected JObject Order(string orderId)
        {
            lock (Server.Sync)
            {
                return Server.Table("onlineOrders").OfType<JObject>().First(o => (string)o["orderid"] == orderId);
            }
        }

        /// <summary>Places a new order on the back-end (time: Unix seconds).</summary>
        protected void AddOrder(string orderId, string orderType, int time, int paid = 0, bool printed = true, string code = null)
        {
            // Each order costs 20.0 for one item (2 at 10.0). It starts with din_status 0 and sent
            // 0, and printed sets both print flags together.
            lock (Server.Sync)
            {
                Server.Table("onlineOrders").Add(new JObject
                {
                    ["orderid"] = orderId, ["order_type"] = orderType, ["time"] = time, ["totalprice"] = 20.0, ["actualprice"] = 20.0,
                    ["truename"] = "测试", ["tel"] = "13900000000", ["din_status"] = 0, ["paid"] = paid, ["sent"] = 0,
                    ["isprint"] = printed, ["ispaidprint"] = printed, ["goods"] = new JArray(new JObject { ["name"] = "面", ["num"] = 2, ["price"] = 10.0 }), ["code"] = code
                });
            }
        }

        /// <summary>
        /// An empty string before the sync first writes the file lets Contains checks fail until
        /// the order arrives.
        /// </summary>
        protected string LocalStore()
        {
            string path = Path.Combine(StartupPath, "Data", "onlineorder.json");
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        /// <summary>
        /// The field name is used as the form spells it. First throws when no tab carries the tag.
        /// </summary>
        protected static UCMenuControl Tab(BaseForm form, string tag)
        {
            return Field<List<Control>>(form, "_listContols").OfType<UCMenuControl>().First(t => (string)t.Tag == tag);
        }

        protected static DataGridView Grid(BaseForm form)
        {
            return Field<DataGridView>(form, "dgvDataList");
        }

        /// <summary>
        /// The first cell holds the order id. The result is null while the current page doesn't
        /// show the order.
        /// </summary>
        protected static DataGridViewRow Row(BaseForm form, string orderId)
        {
            return Grid(form).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[0].Value == orderId);
        }

        /// <summary>Opens the tab (as its click does) once the background sync has the order in the local store.</summary>
        protected void ShowTab(BaseForm form, string tag, string orderId)
        {
            // The first wait may take up to FirstSyncTimeout. The row wait then uses WaitUntil's
            // default 15 s.
            Assert.True(WaitUntil(() => LocalStore().Contains(orderId), FirstSyncTimeout));
            Call(form, "Uc_Click", Tab(form, tag), EventArgs.Empty);
            Assert.True(WaitUntil(() => Row(form, orderId) != null));
        }

        /// <summary>Clicks a row's "查看" or "更新状态" cell.</summary>
        protected static void ClickCell(BaseForm form, string orderId, string text)
        {
            DataGridViewRow row = Row(form, orderId);
            // The cell is found by the text it shows, and First throws when the row lacks it.
            DataGridViewCell cell = row.Cells.Cast<DataGridViewCell>().First(c => (string)c.Value == text);
            // Setting CurrentCell first makes the grid's state match the event arguments, as a
            // real click would.
            Grid(form).CurrentCell = cell;
            Call(form, "dgvDataList_CellClick", Grid(form), new DataGridViewCellEventArgs(cell.ColumnIndex, row.Index));
        }

        protected static string RowText(BaseForm form, string orderId)
        {
            DataGridViewRow row = Row(form, orderId);
            // A missing row gives an empty string, so a waited-for Contains keeps failing instead
            // of throwing.
            return row == null ? string.Empty : string.Join(" ", row.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        }

    }

    /// <summary>011 OnlineOrder: the order list, sync, printing, calls and print settings.</summary>
    public class OnlineOrderTests : OnlineOrderTestBase
    {
        [Fact]
        public void WithoutRightSevenOnlyTheNoticeShows()
        {
            // The session's rule_id list holds only 3 and 16.
            GlobalCacheService.Instance.Session.Job = 1;
            GlobalCacheService.Instance.Session.rule_id = "3,16";
            BaseForm form = Open();
            Assert.True(WaitUntil(() => Field<Panel>(form, "pnlPersionMaker").Visible));
            Assert.Contains("您还未拥有该权限功能", TextOf(Field<Panel>(form, "pnlPersionMaker")));
            Assert.False(Field<bool>(form, "_isStartAutoUpdate"));
        }

        [Fact]
        public void TabsAreTheKindsTheShopHasAndTheSettingsEnable()
        {
            lock (Server.Sync)
            {
                // The back-end now reports the shop without the hotel kind, while the settings
                // below enable it. Only groupon is disabled in the settings.
                Server.State["onlineShopOrderType"]["hotel"] = 0;
            }
            GlobalCacheService.Instance.OnlineOrderPrintConfig.OrderTypeJson = "{\"food\":1,\"waimai\":1,\"book\":1,\"retail\":1,\"hotel\":1,\"shop\":1,\"storepro\":1,\"groupon\":0}";
            BaseForm form = Open();
            var tabs = Field<List<Control>>(form, "_listContols").OfType<UCMenuControl>();
            // The shop's kinds are applied after the form opens, so the hidden hotel tab has to be
            // waited for.
            Assert.True(WaitUntil(() => !Tab(form, "hotelorder").Visible));
            // Sorting both sides makes the check ignore the tabs' order.
            Assert.Equal(new[] { "onlineorder", "onlineseat", "retailorder", "shoporder", "storeproorder", "takeoutorder" }, tabs.Where(t => t.Visible).Select(t => (string)t.Tag).OrderBy(t => t));
        }

        [Fact]
        public void OrderListPagesThroughTheLocalStoreWithStatusesFromTheBackEnd()
        {
            // an order of two days ago
            AddOrder("T899", "waimai", FenneVexServer.FenneVexServer.Now() - 2 * 86400);
            BaseForm form = OpenWithTwelveTakeoutOrders();
            Assert.True(WaitUntil(() => LocalStore().Contains("T911"), FirstSyncTimeout));
            lock (Server.Sync)
            {
                // The status changes after the store already holds T911, so the row's status must
                // come from the back-end.
                Order("T911")["din_status"] = 1;
            }
            ShowTab(form, "takeoutorder", "T911");
            // With 14 records and 10 to a page, page one is full.
            Assert.True(WaitUntil(() => Grid(form).Rows.Count == 10 && Field<Label>(form, "lblPageTotalCount").Text == "14"));
            Assert.True(WaitUntil(() => RowText(form, "T911").Contains("已确认")));
            // Page two then shows 14 − 10 = 4 rows, T900 among them.
            Call(form, "lblNumClick", Field<Label>(form, "lblNum2"), EventArgs.Empty);
            Assert.True(WaitUntil(() => Grid(form).Rows.Count == 4 && Row(form, "T900") != null));
            // hiding a column and showing it again reloads the page, still of the day
            ToolStripItem column = Field<Panel>(form, "pnlHeader").ContextMenuStrip.Items[0];
            Call(form, "TmsItem_Click", column, EventArgs.Empty);
            Call(form, "TmsItem_Click", column, EventArgs.Empty);
            // This waits the full 5 s to make sure T899 never appears after the reload.
            Assert.False(WaitUntil(() => Row(form, "T899") != null, 5000));
            Assert.Equal(4, Grid(form).Rows.Count);
        }

        [Fact]
        public void SearchFiltersByTextPayStatusAndOrderStatus()
        {
            int now = FenneVexServer.FenneVexServer.Now();
            // T801 is paid and T802 is not, and both match the text "T80".
            AddOrder("T801", "waimai", now - 30, paid: 1);
            AddOrder("T802", "waimai", now - 20);
            BaseForm form = Open();
            ShowTab(form, "takeoutorder", "T802");
            Field<TextBox>(form, "txtSearchContent").Text = "T80";
            // With pay-status index 2, only T801, the paid one, is left.
            Field<ComboBox>(form, "cmbPayStatus").SelectedIndex = 2;
            Call(form, "btnSearch_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => Grid(form).Rows.Count == 1 && Row(form, "T801") != null));
            Field<ComboBox>(form, "cmbPayStatus").SelectedIndex = 0;
            // With the pay filter reset, order-status index 2 matches neither order.
            Field<ComboBox>(form, "cmbOrderStatus").SelectedIndex = 2;
            Call(form, "btnSearch_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => Grid(form).Rows.Count == 0));
        }

        [Fact]
        public void TheSearchButtonTakesTheClickBesideTheDatePicker()
        {
            BaseForm form = Open();
            ShowTab(form, "takeoutorder", "W20002");
            Button search = Field<Button>(form, "btnSearch");
            Point middle = new Point(search.Left + search.Width / 2, search.Top + search.Height / 2);
            // The hit test at the button's centre returns the button itself, so no sibling in the
            // search panel covers it.
            Assert.Same(search, Field<Panel>(form, "panelSearchContainer").GetChildAtPoint(middle, GetChildAtPointSkip.Invisible));
        }

        [Fact]
        public void ASearchFromPageTwoShowsTheFirstPageOfMatches()
        {
            BaseForm form = OpenWithTwelveTakeoutOrders();
            ShowTab(form, "takeoutorder", "T911");
            // The search is started from page two.
            Call(form, "lblNumClick", Field<Label>(form, "lblNum2"), EventArgs.Empty);
            Assert.True(WaitUntil(() => Row(form, "T900") != null));
            Field<TextBox>(form, "txtSearchContent").Text = "T90";
            Call(form, "btnSearch_Click", Field<Button>(form, "btnSearch"), EventArgs.Empty);
            // T900 to T909 match "T90", while T910 and T911 don't. The ten matches fill page one,
            // and the total label reads 10.
            Assert.True(WaitUntil(() => Grid(form).Rows.Count == 10 && Field<Label>(form, "lblPageTotalCount").Text == "10"));
        }

        [Fact]
        public void EveryShownOrderGetsItsStatusFromTheBackEnd()
        {
            BaseForm form = OpenWithTwelveTakeoutOrders();
            Assert.True(WaitUntil(() => LocalStore().Contains("T911"), FirstSyncTimeout));
            lock (Server.Sync)
            {
                // Two rows of the same page change on the back-end, so each shown row, not just
                // one, must be refreshed from it.
                Order("T911")["din_status"] = 1;
                Order("T902")["din_status"] = 1;
            }
            ShowTab(form, "takeoutorder", "T902");
            Assert.True(WaitUntil(() => RowText(form, "T911").Contains("已确认") && RowText(form, "T902").Contains("已确认")));
        }

        [Fact]
        public void TheSelectedTabStaysInView()
        {
            BaseForm form = Open();
            UCMenuControl tab = Tab(form, "onlineorder");
            Call(form, "Uc_Click", tab, EventArgs.Empty);
            // The tab's left edge in the nav panel lies between 0 and the panel width less the tab
            // width, so the whole tab is visible.
            Assert.InRange(Field<Panel>(form, "_pnlNavItem").Left + tab.Left, 0, Field<Panel>(form, "pnlNav").Width - tab.Width);
        }

        [Fact]
        public void UpdateOrdersFetchesTheNewOrdersOfTheTab()
        {
            // The "no data" notice is an LFMessageBox, so it is answered and recorded in Messages.
            AnswerMessageBoxes();
            BaseForm form = Open();
            ShowTab(form, "onlineorder", "F10003");
            AddOrder("F777", "food", FenneVexServer.FenneVexServer.Now());
            // The first update finds F777 on the back-end, writes it to the store and shows no
            // message.
            Call(form, "lblUpdateOrder_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => LocalStore().Contains("F777")));
            // The label is disabled while an update runs, so the second click waits for it to be
            // enabled again.
            Assert.True(WaitUntil(() => Field<Label>(form, "lblUpdateOrder").Enabled));
            Assert.Empty(Messages);
            Call(form, "lblUpdateOrder_Click", null, EventArgs.Empty);
            // Nothing is new by now, so the second update reports that.
            Assert.True(WaitUntil(() => Messages.Contains("提示\n没有可更新的数据！") || Messages.Any(m => m.Contains("没有可更新的数据！"))));
        }

        [Fact]
        public void UpdateStatusReadsTheOrderFromTheBackEnd()
        {
            AddOrder("F555", "food", FenneVexServer.FenneVexServer.Now() - 10);
            BaseForm form = Open();
            ShowTab(form, "onlineorder", "F555");
            Assert.True(WaitUntil(() => RowText(form, "F555").Contains("待确认")));
            lock (Server.Sync)
            {
                // Both the order status and the paid flag change only on the back-end after the
                // row shows.
                Order("F555")["din_status"] = 4;
                Order("F555")["paid"] = 1;
            }
            ClickCell(form, "F555", "更新状态");
            Assert.True(WaitUntil(() => RowText(form, "F555").Contains("已结账") && RowText(form, "F555").Contains("已付款")));
            // The match expects the store's indented JSON, with the property name as it is stored.
            Assert.True(WaitUntil(() => LocalStore().Contains("\"Din_Status\": 4")));
        }

        [Fact]
        public void BackgroundSyncShowsBadgePlaysAndPrintsANewPaidOrder()
        {
            BaseForm form = Open();
            // The pause puts the order's Unix second after the one the form opened in.
            System.Threading.Thread.Sleep(1100);
            AddOrder("F8888", "food", FenneVexServer.FenneVexServer.Now(), paid: 1, printed: false);
            Assert.NotNull(WaitForPrint("F8888", 45000));
            // The form reports both prints back, which sets the two flags on the back-end.
            Assert.True(WaitUntil(() => (bool)Order("F8888")["isprint"] && (bool)Order("F8888")["ispaidprint"], 15000));
            Label badge = (Label)Tab(form, "onlineorder").Controls.Find("lblTip", true)[0];
            Assert.True(WaitUntil(() => badge.Visible));
            // The badge on the tab and the sound file both show that the sync noticed the new
            // order.
            Assert.EndsWith("msg.wav", Field<SoundPlayer>(form, "_soundPlayer").SoundLocation);
        }

        [Fact]
        public void APaidReceiptWhoseReportFailsIsReportedAgainButNotPrinted()
        {
            // the back-end takes no print reports for a while
            var routes = Field<Dictionary<string, System.Reflection.MethodInfo>>(Server, "_routes");
            // Removing the route makes every print report fail until it is added back below.
            System.Reflection.MethodInfo report = routes["/api/onlineorder/print/status"];
            routes.Remove("/api/onlineorder/print/status");
            Open();
            System.Threading.Thread.Sleep(1100);
            AddOrder("F8887", "food", FenneVexServer.FenneVexServer.Now(), paid: 1);
            lock (Server.Sync)
            {
                // Only the paid copy is still unprinted, because AddOrder set both flags to true.
                Order("F8887")["ispaidprint"] = false;
            }
            Assert.NotNull(WaitForPrint("F8887", 45000, "商家联"));
            ForgetPrints();
            // With the reports still failing, no second receipt is printed within 12 s.
            Assert.Null(WaitForPrint("F8887", 12000));
            // Once the route is back, the retried report sets the flag, and still nothing is
            // printed.
            routes.Add("/api/onlineorder/print/status", report);
            Assert.True(WaitUntil(() => (bool)Order("F8887")["ispaidprint"]));
            Assert.Null(WaitForPrint("F8887", 1000));
        }

        [Fact]
        public void ACustomersCallIsAnsweredWithTheSoundAndClosed()
        {
            lock (Server.Sync)
            {
                // The call time is 5 s ahead of now, so it is newer than the moment the form
                // opens.
                Server.Table("onlineOrderCalls").Add(new JObject { ["orderid"] = "F10003", ["tableno"] = "C1", ["calltime"] = FenneVexServer.FenneVexServer.Now() + 5, ["closed"] = false });
            }
            // The call notice is shown by the host, so the plug-in is opened through a HostForm
            // rather than Open.
            HostForm host = new HostForm();
            host.Show();
            BaseForm form = host.OpenPlugIn("OnlineOrder");
            // The form closes the call on the back-end, which this waits up to 20 s for.
            Assert.True(WaitUntil(() => { lock (Server.Sync) { return (bool)Server.Table("onlineOrderCalls").Last()["closed"]; } }, 20000));
            Assert.True(WaitUntil(() => Field<SoundPlayer>(form, "_soundPlayer") != null && Field<SoundPlayer>(form, "_soundPlayer").SoundLocation.EndsWith("callservice.wav")));
            Assert.Contains("订单号：F10003", TextOf(host));
            Assert.Contains("桌号：C1", TextOf(host));
        }

        [Fact]
        public void SplitOrderPrintSettingsAreSavedPerCopy()
        {
            AnswerMessageBoxes();
            BaseForm form = Open();
            Call(form, "lblSetting_Click", null, EventArgs.Empty);
            var menu = Field<ContextMenuStrip>(form, "cmsSetting");
            // Menu items 0, 1 and 2 each open one copy's settings form, which is the newest in
            // OpenForms.
            foreach (int i in new[] { 0, 1, 2 })
            {
                menu.Items[i].PerformClick();
                Form assist = System.Windows.Forms.Application.OpenForms.Cast<Form>().Last();
                Field<CheckBox>(assist, "ccbFoodOrderID").Checked = false;
                Call(assist, "Save", null, EventArgs.Empty);
                // Save closes and disposes the settings form after its message box is answered.
                Assert.True(assist.IsDisposed);
            }
            Assert.Equal(3, Messages.Count(m => m.Contains("保存配置成功。")));
            var saved = JObject.Parse(File.ReadAllText(Path.Combine(StartupPath, "Config", "SeparateConfig.json")));
            Assert.False((bool)saved["ccbFoodOrderID"]);
            // Each copy saves its own order-id key. ccbFoodShopName was never unchecked and stays
            // true.
            Assert.False((bool)saved["ccbOFoodOrderID"]);
            Assert.False((bool)saved["ccbBFoodOrderID"]);
            Assert.True((bool)saved["ccbFoodShopName"]);
        }
    }
}
