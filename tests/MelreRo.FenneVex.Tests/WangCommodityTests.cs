/*
 * Each test opens the voucher plug-in's main form in the constructor and waits for the first
 * history page. It then calls the form's handlers through reflection and checks the server's
 * tables, the PDFs CUPS prints and the saved config. WangCommodityService is a single shared
 * instance whose delegate fields hold this form's handlers. Dispose therefore nulls every such
 * field before the base class disposes the forms and stops the server. Verification runs in the
 * background, so each step waits for the form's result label or list to change.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Plugin.WangCommodity;
using MelreRo.FenneVex.PluginApi;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>002 WangCommodity: voucher redemption, history, reprint, settings, theme.</summary>
    public class WangCommodityTests : TestBase
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own form and server.
        /// </summary>
        private readonly BaseForm _form;

        public WangCommodityTests()
        {
            _form = new WangCommodityPlugin() { AppContext = new TestAppContext() }.CreatePlugInForm();
            _form.Show();
            // The seeded history has 25 records, and the first page shows 20 of them, newest
            // first.
            Assert.True(WaitUntil(() => Field<ListView>(_form, "lvRecords").Items.Count == 20));
        }

        public override void Dispose()
        {
            // The test's form stays open, attached to the singleton's events; forget its handlers.
            foreach (var field in typeof(WangCommodityService).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
            {
                field.SetValue(WangCommodityService.Instance, null);
            }
            base.Dispose();
        }

        private JToken Voucher(string code)
        {
            // First throws if no seeded voucher has this code.
            return Server.Table("wangCommodityVouchers").First(v => (string)v["ticket_code"] == code);
        }

        private string FirstCode()
        {
            return Field<ListView>(_form, "lvRecords").Items[0].SubItems[1].Text;
        }

        [Fact]
        public void RedeemingAVoucherUsesItUpPrintsAndReloadsTheHistory()
        {
            Field<TextBox>(_form, "txtCode").Text = "100000000026";
            Call(_form, "btnConfirm_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => Field<Label>(_form, "lblResultMsg").Text == "核销成功"));
            Assert.Equal("USED", (string)Voucher("100000000026")["status"]);
            // After a successful redemption the history reloads, with the redeemed code at the
            // top.
            Assert.True(WaitUntil(() => Field<ListView>(_form, "lvRecords").Items.Count > 0 && FirstCode() == "100000000026"));
            // Passes once a PDF written since this test began contains the code.
            Assert.NotNull(WaitForPrint("100000000026"));
        }

        [Fact]
        public void RedemptionsAreRefusedWithTheirMessages()
        {
            AnswerMessageBoxes();
            // An empty code is refused with a message box.
            Call(_form, "btnConfirm_Click", null, EventArgs.Empty);
            Field<TextBox>(_form, "txtCode").Text = "100000000001";
            Call(_form, "btnConfirm_Click", null, EventArgs.Empty);
            // Pressed again while the first verification is still running, which gives the wait
            // message; the first one then reports that the code was already redeemed.
            Call(_form, "btnConfirm_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => Field<Label>(_form, "lblResultMsg").Text == "该券码已核销"));
            // The result message clears itself after it has been shown.
            Assert.True(WaitUntil(() => Field<Label>(_form, "lblResultMsg").Text == string.Empty));
            Field<TextBox>(_form, "txtCode").Text = "999";
            // Waits for the worker thread field to clear, so the next press is not refused as
            // still running; the wait is not asserted.
            WaitUntil(() => Field<object>(_form, "threadVerifyGoods") == null);
            Call(_form, "btnConfirm_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => Field<Label>(_form, "lblResultMsg").Text == "券码不存在"));
            // An empty AliPID makes the next press show the settings message box.
            WangCommodityService.Instance.WangCommodityConfig.AliPID = string.Empty;
            Call(_form, "btnConfirm_Click", null, EventArgs.Empty);
            Assert.Equal(3, Messages.Count);
            Assert.Contains("请输入券码", Messages[0]);
            Assert.Contains("核销暂未完成，请等待", Messages[1]);
            Assert.Contains("暂无pid或商店设置，请先设置", Messages[2]);
        }

        [Fact]
        public void TheHistoryPagesThroughTheRedemptions()
        {
            Assert.Equal("100000000025", FirstCode());
            // Twenty-five records make two pages of 20 and 5, so the third number label is no page
            // and page 1 stays.
            Call(_form, "lblNumClick", Field<Label>(_form, "lblNum3"), EventArgs.Empty);
            Assert.Equal(1, Field<int>(_form, "currentPage"));
            Call(_form, "lblNext_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => Field<int>(_form, "currentPage") == 2 && Field<ListView>(_form, "lvRecords").Items.Count == 5));
            Assert.Equal("100000000005", FirstCode());
            // On the last page the next label is disabled.
            Assert.False(Field<Label>(_form, "lblNext").Enabled);
        }

        [Fact]
        public void WithManyPagesTheNumbersFollowTheCurrentPage()
        {
            lock (Server.Sync)
            {
                JToken record = Server.Table("wangCommodityRecords").First();
                // Adding 200 copies to the 25 records makes 225, which at 20 per page is 12 pages.
                for (int i = 0; i < 200; i++)
                {
                    Server.Table("wangCommodityRecords").Add(record.DeepClone());
                }
            }
            Func<string> numbers = () => string.Join(" ", new[] { "lblNum1", "lblNum2", "lblNum3", "lblNum4", "lblNum5" }.Select(name => Field<Label>(_form, name).Text));
            // Going back to the first page reloads the list, and with it the new page count.
            Call(_form, "lblFirst_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => Field<int>(_form, "totalPage") == 12));
            foreach (int page in new[] { 2, 3 })
            {
                Call(_form, "lblNext_Click", null, EventArgs.Empty);
                Assert.True(WaitUntil(() => Field<int>(_form, "currentPage") == page));
            }
            // On page 3 the labels show pages 3 and 4, a gap, then the last two pages.
            Assert.Equal("3 4 ... 11 12", numbers());
            Call(_form, "lblNumClick", Field<Label>(_form, "lblNum4"), EventArgs.Empty);
            Assert.True(WaitUntil(() => Field<int>(_form, "currentPage") == 11));
            // Jumping to page 11 through the fourth label leaves the labels as they were.
            Assert.Equal("3 4 ... 11 12", numbers());
        }

        [Fact]
        public void TheShopCopyIsReprintedFromTheMenu()
        {
            WangCommodityService.Instance.WangCommodityConfig.IsShoper = true;
            // Newest first, the item at index 3 is the fourth newest record, code 100000000022.
            Field<ListView>(_form, "lvRecords").Items[3].Selected = true;
            Call(_form, "menuItemShop_Click", null, EventArgs.Empty);
            Assert.NotNull(WaitForPrint("100000000022"));
        }

        [Fact]
        public void SettingsChooseTheStoreAndPrinterAndTestPrint()
        {
            Assert.Equal("梅尔若餐厅(人民广场店)", Field<Label>(_form, "lblStroeName").Text);
            Call(_form, "lblSetting_Click", null, EventArgs.Empty);
            SettingFrm setting = System.Windows.Forms.Application.OpenForms.OfType<SettingFrm>().Single();
            FlowLayoutPanel stores = Field<FlowLayoutPanel>(setting, "flowLayoutStores");
            // The two stores load asynchronously, and the configured one, the first, starts
            // checked.
            Assert.True(WaitUntil(() => stores.Controls.Count == 2 && ((RadioButton)stores.Controls[0]).Checked));
            ((RadioButton)stores.Controls[1]).Checked = true;
            // The printer named PDF writes through CUPS to the PDF folder that WaitForPrint reads.
            Field<ComboBox>(setting, "cbPrinter").SelectedItem = "PDF";
            Field<CheckBox>(setting, "chkIsShoper").Checked = true;
            Call(setting, "lblPrintTest_Click", null, EventArgs.Empty);
            Assert.Equal("提示:测试成功,可以正常使用", Field<Label>(setting, "lblPrintTestTip").Text);
            Call(setting, "lblSave_Click", null, EventArgs.Empty);
            Assert.Equal("梅尔若餐厅(滨江店)", Field<Label>(_form, "lblStroeName").Text);
            // After saving, the form switches to the second store and reloads its history, which
            // has no records.
            Assert.True(WaitUntil(() => Field<Label>(_form, "lblNoRecord").Visible));
            string saved = File.ReadAllText(Path.Combine(StartupPath, "Config", "WangCommodityConfig.json"));
            // The saved config holds the chosen store's id and the shop-copy flag.
            Assert.Contains("2015060900077000000000000002", saved);
            Assert.True(JObject.Parse(saved).Value<bool>("IsShoper"));
        }

        [Fact]
        public void ThemeColoursFollowTheApp()
        {
            Color before = ColorService.Instance.NormalColor;
            // Changing the app colour recolours the confirm button at once.
            ColorService.Instance.ChangeColor(Color.SeaGreen);
            Assert.Equal(Color.SeaGreen, Field<Button>(_form, "btnConfirm").BackColor);
            ColorService.Instance.ChangeColor(before);
        }
    }
}
