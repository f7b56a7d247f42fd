/*
 * Opens the pre-pay plug-in's form on the seed's twelve pre-authorisations and works its grid,
 * pager, settlement and settings dialogs through their private handlers. The constructor shows a
 * fresh form. The helpers read the grid's order ids, click pager labels and read the five numbered
 * labels. The checks cover paging, the prints and records a settlement leaves, and the hot keys
 * and switches saved in ProgramConfig.json.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;
using Newtonsoft.Json.Linq;
using Xunit;
using PrePay = MelreRo.FenneVex.Plugin.PrePay;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>001 PrePay: main form with its pager, settlement, settings.</summary>
    public class PrePayTests : CashTestBase
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each one gets its own form.
        /// </summary>
        private readonly BaseForm _form;

        public PrePayTests()
        {
            _form = new PrePay.CashPlugIn { AppContext = new TestAppContext() }.CreatePlugInForm();
            _form.Show();
        }

        private string[] OrderIds()
        {
            return Field<DataGridView>(_form, "dgvOrders").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colOrderId"].Value).ToArray();
        }

        private void Click(string label)
        {
            var pager = Field<PrePay.CashUCPage>(_form, "cashUCPage");
            Label target = Field<Label>(pager, label);
            // lblNum labels go to lblNumClick. The others (lblFirst, lblPre, lblNext, lblLast) go
            // to lblPageNumClick.
            Call(pager, label.StartsWith("lblNum") ? "lblNumClick" : "lblPageNumClick", target, EventArgs.Empty);
        }

        private string Labels()
        {
            var pager = Field<PrePay.CashUCPage>(_form, "cashUCPage");
            return string.Join(" ", new[] { "lblNum1", "lblNum2", "lblNum3", "lblNum4", "lblNum5" }.Select(n => Field<Label>(pager, n).Text));
        }

        [Fact]
        public void ThePlugInListsThePreAuthorisationsTenAPage()
        {
            Assert.IsType<PrePay.CashPlugInFrm>(_form);
            // Ids run newest first, from 20251201090012 down.
            Assert.Equal(10, OrderIds().Length);
            Assert.Equal("20251201090012", OrderIds()[0]);
            Assert.Equal("12", Field<Label>(Field<PrePay.CashUCPage>(_form, "cashUCPage"), "lblPageTotalCount").Text);
            // two pages leave the third number blank
            Click("lblNum3");
            // The third number is blank with only two pages, so the click stays on page one.
            Assert.Equal("20251201090012", OrderIds()[0]);
            Click("lblNext");
            Assert.Equal(new[] { "20251201090002", "20251201090001" }, OrderIds());
        }

        [Fact]
        public void ThePagerGoesToTheFirstPreviousNextLastAndANumberedPage()
        {
            // With two to a page, the twelve orders take six pages.
            Field<Page>(_form, "_page").PageSize = 2;
            Call(_form, "LoadOrders", 1, false);
            // The number strip shows the ends around an ellipsis while on page one.
            Assert.Equal("1 2 ... 5 6", Labels());
            Click("lblNext");
            Assert.Equal("1 2 3 4 5", Labels());
            Assert.Equal("20251201090010", OrderIds()[0]);
            Click("lblLast");
            Assert.Equal("2 3 4 5 6", Labels());
            Assert.Equal(new[] { "20251201090002", "20251201090001" }, OrderIds());
            // After lblLast the third label reads 4. Page p starts at id 090012 − 2(p−1), so page
            // 4 starts at 090006.
            Click("lblNum3");
            Assert.Equal("20251201090006", OrderIds()[0]);
            Click("lblPre");
            // lblPre goes to page 3, which starts at 090012 − 4 = 090008.
            Assert.Equal("20251201090008", OrderIds()[0]);
            Click("lblFirst");
            Assert.Equal("20251201090012", OrderIds()[0]);
        }

        [Fact]
        public void SettlingPrintsTheSummaryAndTheOrderList()
        {
            // The switch makes a settlement print the order list after the summary.
            GlobalCacheService.Instance.ProgramConfig.PrePayAccountPrintOrde = true;
            // a second Enter while the first settles starts nothing
            WhenOpen<PrePay.AccountFrm>(dialog => { Call(dialog, "ProcessCmdKey", new Message(), Keys.Return); Call(dialog, "ProcessCmdKey", new Message(), Keys.Return); });
            Call(_form, "lblAccount_Click", null, EventArgs.Empty);
            // The summary's total is 4780.00.
            string summary = WaitForPrint("4780.00");
            Assert.Contains("1788.00", summary);
            Assert.Contains("290.00", summary);
            // The list runs from the newest id, 090012, down to 090001.
            Assert.Contains("20251201090001", WaitForPrint("20251201090012"));
            // There is exactly one settlement record, and it is marked as pre-pay.
            Assert.Equal(1, (int)JArray.Parse(DataFile("Settlements.json")).Single()["is_pre"]);
            lock (Server.Sync)
            {
                Assert.Single(Server.Table("prepayBatches"));
            }
        }

        [Fact]
        public void AShiftHandoverSettlesThePreAuthorisations()
        {
            var service = Field<CashService>(_form, "_cashWaterService");
            // The dialog is built directly with the form's service for both parameters, as a
            // handover would build it.
            var dialog = new PrePay.AccountFrm("无", service, service);
            dialog.Show();
            dialog.AutoSure();
            Assert.NotNull(WaitForPrint("4780.00"));
            Assert.True(WaitUntil(() => File.Exists(Path.Combine(StartupPath, "Data", "Settlements.json"))));
        }

        [Fact]
        public void SettingsCaptureTheHotKeysAndSaveTheSwitches()
        {
            var settings = new PrePay.SettingsFrm(_form.Handle);
            settings.Show();
            var query = Field<TextBox>(settings, "txtSettlementKey");
            // KeyDown records the combination, and KeyUp of the plain key ends the capture, giving
            // "Ctrl + F5".
            Call(settings, "TextBoxKeyKeyDown", query, new KeyEventArgs(Keys.Control | Keys.F5));
            Call(settings, "TextBoxKeyKeyUp", query, new KeyEventArgs(Keys.F5));
            Assert.Equal("Ctrl + F5", query.Text);
            Field<TextBox>(settings, "txtAccountKey").Text = "Alt + F6";
            Field<CheckBox>(settings, "ckAccountPrintOrde").Checked = true;
            settings.Sure(null, EventArgs.Empty);
            var saved = JObject.Parse(File.ReadAllText(Path.Combine(StartupPath, "Config", "ProgramConfig.json")));
            Assert.Equal("Ctrl + F5", (string)saved["PrePaySettlementKey"]);
            Assert.Equal("Alt + F6", (string)saved["PrePayAccountKey"]);
            Assert.True((bool)saved["PrePayAccountPrintOrde"]);

            settings = new PrePay.SettingsFrm(_form.Handle);
            settings.Show();
            // An emptied key field is saved as an empty string, not kept from before.
            Field<TextBox>(settings, "txtAccountKey").Text = string.Empty;
            settings.Sure(null, EventArgs.Empty);
            saved = JObject.Parse(File.ReadAllText(Path.Combine(StartupPath, "Config", "ProgramConfig.json")));
            Assert.Equal(string.Empty, (string)saved["PrePayAccountKey"]);
        }
    }
}
