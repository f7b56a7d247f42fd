/*
 * Drives the cash register plug-in's forms in this process against the test back-end, and checks
 * what they print, save and send. CashTestBase adds WhenOpen, which polls open forms on a WinForms
 * timer, so a modal dialog opened by the code under test can be answered while that code waits on
 * it. It also has helpers that read the program's Data files and the back-end's tables. CashTests
 * builds the plug-in's main form with a TestAppContext and passes that form's CashService to the
 * dialogs it creates, so orders and settlements recorded through it are what the forms read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Plugin.Cash;
using MelreRo.FenneVex.Plugin.Cash.Controls;
using MelreRo.FenneVex.PluginApi;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>Helpers of the cash register's tests (009 and 001): the host's context and modal dialogs.</summary>
    public abstract class CashTestBase : TestBase
    {
        /// <summary>
        /// Every WhenOpen poller, kept so Dispose can stop them.
        /// </summary>
        private readonly List<Timer> _timers = new List<Timer>();

        /// <summary>Stops the WhenOpen watchers, so they don't act on a later test's dialogs.</summary>
        public override void Dispose()
        {
            _timers.ForEach(t => t.Dispose());
            base.Dispose();
        }

        /// <summary>Runs the action on each dialog of the type once it shows (and closes it after 45 s if it is still open).</summary>
        protected void WhenOpen<T>(Action<T> action) where T : Form
        {
            // seen.Add returns false for a form already handled, so each dialog gets the action
            // once even though it stays open over several ticks.
            var seen = new HashSet<Form>();
            // A WinForms timer ticks on the UI thread whenever a message loop runs, including the
            // loop of a modal ShowDialog, so the action runs while the dialog is up.
            var timer = new Timer { Interval = 100 };
            _timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, since the action may close forms and change OpenForms
                // while it is being walked.
                foreach (T form in System.Windows.Forms.Application.OpenForms.OfType<T>().Where(f => f.Visible && seen.Add(f)).ToList())
                {
                    // If the action leaves the dialog open, this closes it after 45 s, so a modal
                    // loop cannot hold the test forever.
                    var fallback = new Timer { Interval = 45000 };
                    fallback.Tick += (s2, e2) => { fallback.Stop(); if (!form.IsDisposed) form.Close(); };
                    fallback.Start();
                    action(form);
                }
            };
            timer.Start();
        }

        protected static string DataFile(string name)
        {
            // Reads from the program's own Data folder, where the plug-in writes files such as
            // Settlements.json.
            return File.ReadAllText(Path.Combine(GlobalCacheService.Instance.StartupPath, "Data", name));
        }

        protected JToken ServerRow(string table, string orderId)
        {
            // The back-end's tables are shared with its request handlers under Server.Sync.
            // DeepClone gives a copy that can be read after the lock is released, and First throws
            // if no row has this orderid.
            lock (Server.Sync)
            {
                return Server.Table(table).First(o => (string)o["orderid"] == orderId).DeepClone();
            }
        }
    }

    /// <summary>009 Cash: main form, settlement, settlement records, order detail, refunds, refund history, sound settings.</summary>
    public class CashTests : CashTestBase
    {
        private const string WxOrder = "20251201110001";
        private readonly BaseForm _form;
        private readonly CashService _service;

        public CashTests()
        {
            // The plug-in's form is built as the host builds it, and its CashService is taken from
            // it, so tests record data into the same service the forms read.
            _form = new CashPlugIn { AppContext = new TestAppContext() }.CreatePlugInForm();
            _service = Field<CashService>(_form, "_cashWaterService");
        }

        private OrderItem RecordedWxOrder()
        {
            // A paid wxpay order of 38.5 saved to the local record; AddTime and PayTime are Unix
            // seconds, 20 apart.
            var order = new OrderItem { OrderId = WxOrder, Payment = "wxpay", Bank_Type = "pay", TradeNo = "4200001234202512011100010001", PayMoney = 38.5f, Pri_Paymoney = 38.5f, TotalMoney = 38.5f, PayStatus = 1, PayType = 1, AddTime = 1764558000, PayTime = 1764558020 };
            _service.UpdateOrderWaterItem(order);
            return order;
        }

        [Fact]
        public void ThePlugInShowsTheCashOrderRecordInTheThemeColour()
        {
            RecordedWxOrder();
            _form.Show();
            var grid = Field<DataGridView>(_form, "dgvOrders");
            Assert.IsType<CashPlugInFrm>(_form);
            // The one recorded order fills the only row, with its id in the first column.
            Assert.Equal(WxOrder, grid.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);
            // The title panel follows a theme colour change made after the form was created.
            ColorService.Instance.ChangeColor(System.Drawing.Color.DarkRed);
            Assert.Equal(System.Drawing.Color.DarkRed.ToArgb(), Field<Panel>(_form, "pnlTitle").BackColor.ToArgb());
        }

        [Fact]
        public void SettlingPrintsTheBatchSavesItAndRegistersTheNextBatch()
        {
            string oldGuid = GlobalCacheService.Instance.GuidValue;
            _form.Show();
            // Confirms the settlement dialog as soon as lblAccount_Click opens it.
            WhenOpen<AccountFrm>(dialog => dialog.Sure(null, EventArgs.Empty));
            Call(_form, "lblAccount_Click", null, EventArgs.Empty);
            // 109.50 is the batch total that is both printed and saved; 107.50 and 18.00 are other
            // figures on the same page.
            string pdf = WaitForPrint("109.50");
            Assert.Contains("107.50", pdf);
            Assert.Contains("18.00", pdf);
            var saved = JArray.Parse(DataFile("Settlements.json")).Single();
            Assert.Equal(109.5, (double)saved["Total_paymoney"]);
            Assert.Equal(1, (int)saved["PrintStatus"]);
            // Settling starts a new batch id, and the back-end's settlement init adds it to
            // settlementBatches.
            Assert.NotEqual(oldGuid, GlobalCacheService.Instance.GuidValue);
            Assert.True(WaitUntil(() => { lock (Server.Sync) { return Server.Table("settlementBatches").Any(b => (string)b["guid"] == GlobalCacheService.Instance.GuidValue); } }));
        }

        [Fact]
        public void EnterOnAnEmptyBatchCountsDownAndCloses()
        {
            lock (Server.Sync)
            {
                // A batch with the current id that starts now leaves nothing to settle, since
                // summaries count from the batch's start.
                Server.Table("settlementBatches").Add(new JObject { ["guid"] = GlobalCacheService.Instance.GuidValue, ["addtime"] = FenneVexServer.FenneVexServer.Now() });
            }
            var dialog = new AccountFrm("无", _service, _service);
            dialog.Show();
            // Enter goes through ProcessCmdKey, as a key press would.
            Call(dialog, "ProcessCmdKey", new Message(), Keys.Return);
            Assert.True(WaitUntil(() => Field<Label>(dialog, "lblShowMessage").Text.Contains("暂无结算数据")));
            // The dialog counts down and closes on its own within 10 s, and no settlement is
            // saved.
            Assert.True(WaitUntil(() => dialog.IsDisposed || !dialog.Visible, 10000));
            Assert.False(File.Exists(Path.Combine(GlobalCacheService.Instance.StartupPath, "Data", "Settlements.json")));
        }

        [Fact]
        public void AShiftHandoverSettlesWithoutAsking()
        {
            // A shift handover at logout: AutoSure settles without the confirm step, and the print
            // names the previous user.
            var dialog = new AccountFrm("无", _service, _service) { isLogOutChangeOnline = true, logOutPrewUserName = "cashier01" };
            dialog.Show();
            dialog.AutoSure();
            Assert.Contains("109.50", WaitForPrint("cashier01"));
            Assert.True(WaitUntil(() => File.Exists(Path.Combine(GlobalCacheService.Instance.StartupPath, "Data", "Settlements.json"))));
        }

        [Fact]
        public void SettlementRecordsArePagedAndOpenTheirDetail()
        {
            int now = Common.UnixTimeUtil.GetUnixTime(DateTime.Now);
            for (int i = 0; i < 3; i++)
            {
                // Three printed settlements, ending now, one day ago and two days ago, with totals
                // 12.5, 13.5 and 14.5 that sum to 40.5.
                _service.AddSettlement(new SettlementItem { StartTime = now - 7200 - i * 86400, EndTime = now - i * 86400, Alipay_paid_num = 2, Alipay_total_pri_paymoney = 12.5f + i, Total_paid_count = 2, Total_pri_paymoney = 12.5 + i, PrintStatus = 1 });
            }
            // A fourth, 20 days old, with 30. It is outside the default range and enters only when
            // the begin date moves back a month: 4 records, 40.5 + 30 = 70.5.
            _service.AddSettlement(new SettlementItem { StartTime = now - 20 * 86400, EndTime = now - 20 * 86400, Total_pri_paymoney = 30, PrintStatus = 1 });
            var records = new AccountRecordFrm();
            records.Show();
            var grid = Field<DataGridView>(records, "dgvAccount");
            // Two rows per page, so three records give pages of 2 and 1; the totals cover all
            // matching records, not just the page shown.
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("共 3 条记录", Field<Label>(records, "label1").Text);
            Assert.Equal("实收合计：40.50 元", Field<Label>(records, "label3").Text);
            string detail = null;
            WhenOpen<AccountInforFrm>(info => { detail = TextOf(info); info.Close(); });
            // Opens the detail of the first row, the newest settlement, with 12.5 by Alipay in 2
            // payments.
            Call(records, "_dgvAccount_DoubleClick", grid, EventArgs.Empty);
            Assert.Contains("支付宝：12.5元/2笔", detail);
            Assert.Contains("状态：已打印", detail);
            // Page index 1 is the second page, which holds the oldest of the three, 14.5.
            Call(Field<AccountPager>(records, "pager"), "Turn", 1);
            Assert.Equal(14.5, (double)grid.Rows[0].Cells["colPriPayMoney"].Value);
            Assert.Single(grid.Rows.Cast<DataGridViewRow>());
            Assert.Equal("共 3 条记录", Field<Label>(records, "label1").Text);
            Assert.Equal("实收合计：40.50 元", Field<Label>(records, "label3").Text);
            Field<DateTimePicker>(records, "_dtpBeginTime").Value = DateTime.Now.AddMonths(-1);
            Call(records, "_btnSearch_Click", null, EventArgs.Empty);
            Assert.Equal("共 4 条记录", Field<Label>(records, "label1").Text);
            Assert.Equal("实收合计：70.50 元", Field<Label>(records, "label3").Text);
            Assert.NotNull(Field<PictureBox>(records, "pbClose").Image);
        }

        [Fact]
        public void UpdatingAnOrderRefreshesItFromTheBackEndIntoTheRecord()
        {
            // The order is given with only its id and is not recorded locally first, so every
            // value checked below comes from the back-end's reply.
            var detail = new OrderDetailFrm(_service, _service, new OrderItem { OrderId = WxOrder });
            detail.Show();
            Call(detail, "lblUpdateOrderInfor_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => Field<Label>(detail, "lblName").Text == "订单详情(已更新)"));
            OrderItem recorded = _service.GetOrderItemByOrderId(WxOrder);
            Assert.Equal(38.5f, recorded.PayMoney);
            Assert.Equal(1, recorded.PayStatus);
            Assert.Equal("pay", recorded.Bank_Type);
            Assert.Contains("订单金额：38.50", Field<Label>(detail, "lblInfo").Text);
        }

        [Fact]
        public void AnAuthorisedRefundChangesTheOrderPrintsAndReadsTheAmount()
        {
            var detail = new OrderDetailFrm(_service, _service, RecordedWxOrder());
            detail.Show();
            // Calls the refund dialog's handler directly, with the cashier's login and password
            // and a refund of 5, as if the dialog had been confirmed.
            Call(detail, "FrmCashRefund_btnClick", null, EventArgs.Empty, "cashier01", "123456", 5f, 0m, "test");
            // The back-end order records the refund, and the local record follows: Pri_Paymoney
            // 38.5 − 5 = 33.5, and Is_Refund becomes 2.
            Assert.Equal(5.0, (double)ServerRow("cashOrders", WxOrder)["refundmoney"]);
            OrderItem recorded = _service.GetOrderItemByOrderId(WxOrder);
            Assert.Equal(5f, recorded.RefundMoney);
            Assert.Equal(33.5f, recorded.Pri_Paymoney);
            Assert.Equal(2, recorded.Is_Refund);
            Assert.Contains("33.50", WaitForPrint(WxOrder));
            // The voice plays the refund clip, then the amount, then the unit, one file each.
            Assert.Equal(new[] { "refund pos2.wav", "5.wav", "yuan.wav" }, Field<List<string>>(Field<SoundPlay>(detail, "_soundPlay"), "_files"));
        }

        [Fact]
        public void ASecondRefundOfACouponOrderLeavesWhatNeitherRefunded()
        {
            var couponOrder = new OrderItem { OrderId = "20251201113002", Payment = "alipay", Bank_Type = "pay", PayMoney = 26f, CouponDiscount = 2f, Pri_Paymoney = 24f, TotalMoney = 26f, PayStatus = 1, PayType = 1 };
            _service.UpdateOrderWaterItem(couponOrder);
            var detail = new OrderDetailFrm(_service, _service, couponOrder);
            detail.Show();
            Call(detail, "FrmCashRefund_btnClick", null, EventArgs.Empty, "cashier01", "123456", 5f, 0m, "test");
            // The two refunds total 5 + 3 = 8; the remaining Pri_Paymoney is PayMoney 26 − 8 = 18,
            // with the coupon's 2 not subtracted.
            Call(detail, "FrmCashRefund_btnClick", null, EventArgs.Empty, "cashier01", "123456", 3f, 0m, "test");
            OrderItem recorded = _service.GetOrderItemByOrderId(couponOrder.OrderId);
            Assert.Equal(8f, recorded.RefundMoney);
            Assert.Equal(18f, recorded.Pri_Paymoney);
        }

        [Fact]
        public void RefundsByStaffWithoutTheRightOrOverThePaidAmountAreRefused()
        {
            AnswerMessageBoxes();
            var couponOrder = new OrderItem { OrderId = "20251201113002", Payment = "alipay", Bank_Type = "pay", PayMoney = 26f, CouponDiscount = 2f, Pri_Paymoney = 24f, TotalMoney = 26f, PayStatus = 1, PayType = 1 };
            _service.UpdateOrderWaterItem(couponOrder);
            var detail = new OrderDetailFrm(_service, _service, couponOrder);
            detail.Show();
            // waiter01 is refused for lack of the right, while cashier01's refund of 5 goes
            // through.
            Call(detail, "FrmCashRefund_btnClick", null, EventArgs.Empty, "waiter01", "123456", 5f, 0m, "test");
            Call(detail, "FrmCashRefund_btnClick", null, EventArgs.Empty, "cashier01", "123456", 5f, 0m, "test");
            string offered = null;
            // The refund dialog offers what is still refundable: 24 paid after the coupon − 5
            // refunded = 19.00. Setting Cancel closes it without refunding.
            WhenOpen<FrmCashRefund>(refund => { offered = Field<TextBox>(refund, "txtRefundMoney").Text; refund.DialogResult = DialogResult.Cancel; });
            Call(detail, "lblRefund_Click", null, EventArgs.Empty);
            Assert.Equal("19.00", offered);
            // 19.5 exceeds the 19 left and is refused, so the back-end keeps only the first 5.
            Call(detail, "FrmCashRefund_btnClick", null, EventArgs.Empty, "cashier01", "123456", 19.5f, 0m, "test");
            // Compares the first line of each message that holds a full-width exclamation mark;
            // the two refusals are the only messages.
            Assert.Equal(new[] { "无权限或者授权失败！", "退款处理失败！退款金额超过可退金额" }, Messages.Select(m => m.Split('\n').First(t => t.Contains("！"))).ToArray());
            Assert.Equal(5.0, (double)ServerRow("cashOrders", couponOrder.OrderId)["refundmoney"]);
        }

        [Fact]
        public void TheRefundHistoryShowsEachRefundAndWhoMadeIt()
        {
            OrderItem order = RecordedWxOrder();
            ICashService cash = Field<ICashService>(_form, "_cashService");
            // Staff id "2" records who made this refund; the second refund has no staff id.
            cash.NewRefund(WxOrder, 5f, "少上一道菜", "2", PayTypeEnumOf("wxpay"), "pay.wxpay.refund_order", order.TradeNo, "", GlobalCacheService.Instance.GuidValue);
            cash.NewRefund(WxOrder, 3f, "汤洒了", "", PayTypeEnumOf("wxpay"), "pay.wxpay.refund_order", order.TradeNo, "", GlobalCacheService.Instance.GuidValue);
            // Builds a new RefundDetailFrm on each call, so the rows reflect the back-end at that
            // moment; the first cell is skipped and the rest are joined with |.
            Func<List<string>> rows = () => Field<DataGridView>(new RefundDetailFrm(cash, new TestAppContext().MainHandle, order), "dgvOrderList").Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value))).ToList();
            // Newest first. The refund by staff 2 puts that staff member's entry from cashStaff
            // before the authorising part.
            Assert.Equal(new[] { "3|汤洒了|处理成功|店长", "5|少上一道菜|处理成功|收银员小王授权店长" }, rows());
            // a staff member who has since left is no longer found
            lock (Server.Sync)
            {
                // Removing staff 2 from the back-end leaves only the authorising part on that
                // refund.
                Server.Table("cashStaff").First(s => (int)s["id"] == 2).Remove();
            }
            Assert.Equal(new[] { "3|汤洒了|处理成功|店长", "5|少上一道菜|处理成功|授权店长" }, rows());
        }

        private static Domain.Enum.PayTypeEnum PayTypeEnumOf(string payment)
        {
            return CashPlugInFrm.GetPayTypeEnum(payment);
        }

        [Fact]
        public void SoundSettingsRefuseAnEmptyCustomFileAndSaveTheChoice()
        {
            AnswerMessageBoxes();
            var ring = new SettingRing();
            ring.Show();
            // An empty custom file is refused with a message, and the setting stays unsaved.
            Field<RadioButton>(ring, "radioCustom").Checked = true;
            Field<TextBox>(ring, "txtCustomCashSoundPath").Text = string.Empty;
            Call(ring, "OkClick", null, EventArgs.Empty);
            Assert.Contains("请选择自定义声音文件", Messages.Single());
            Assert.False(GlobalCacheService.Instance.ProgramConfig.UseCustomCashSound);
            // The default sound with effects off is accepted and written to
            // Config/ProgramConfig.json.
            Field<RadioButton>(ring, "radioDefault").Checked = true;
            Field<CheckBox>(ring, "chkUseSoundEffect").Checked = false;
            Call(ring, "OkClick", null, EventArgs.Empty);
            var saved = JObject.Parse(File.ReadAllText(Path.Combine(StartupPath, "Config", "ProgramConfig.json")));
            Assert.Equal(0, (int)saved["UseCashSoundAndMoney"]);
            Assert.False((bool)saved["UseCashSoundEffect"]);
            Assert.False((bool)saved["UseCustomCashSound"]);
        }
    }
}
