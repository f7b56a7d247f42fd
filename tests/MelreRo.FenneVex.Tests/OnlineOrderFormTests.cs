/*
 * Seeds each of the eight online order kinds on the test server, opens that kind's detail form
 * from the plug-in's list and presses one action button. It then checks the changed field on the
 * server's order and the list row's text. Another case checks that an unconfirmed order refuses
 * checkout. A third runs one groupon code through the quick check form twice and then an unknown
 * code, collecting the answered message boxes in order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Plugin.OnlineOrder;
using MelreRo.FenneVex.PluginApi;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>011 OnlineOrder: the eight order forms and group-buy quick verification.</summary>
    public class OnlineOrderFormTests : OnlineOrderTestBase
    {
        [Fact]
        public void ViewOpensTheKindsFormWhoseActionsChangeTheOrderAndTheRow()
        {
            // One entry per kind: list tab, order type sent to the server, order id, detail form
            // type, caption of the action to press, order field the action must set to 1, and the
            // row text expected afterwards (null for groupon, whose row is not checked).
            var kinds = new[]
            {
                new { Tab = "onlineorder", Type = "food", Id = "K1", Form = typeof(OnlineOrderDetailFrm), Button = "确认订单", Field = "din_status", Row = "已确认" },
                new { Tab = "takeoutorder", Type = "waimai", Id = "K2", Form = typeof(TakeoutOrderDetailFrm), Button = "配送", Field = "sent", Row = "已发货" },
                new { Tab = "onlineseat", Type = "book", Id = "K3", Form = typeof(OnlineBookFrm), Button = "确认订座", Field = "din_status", Row = "已确认" },
                new { Tab = "retailorder", Type = "retail", Id = "K4", Form = typeof(DaigouOrderDetailFrm), Button = "确认订单", Field = "din_status", Row = "已确认" },
                new { Tab = "hotelorder", Type = "hotel", Id = "K5", Form = typeof(HotelOrderDetailFrm), Button = "确认订单", Field = "din_status", Row = "已确认" },
                new { Tab = "shoporder", Type = "shop", Id = "K6", Form = typeof(ShopOrderDetailFrm), Button = "发货", Field = "sent", Row = "已发货" },
                new { Tab = "storeproorder", Type = "storepro", Id = "K7", Form = typeof(StoreShopOrderDetailFrm), Button = "发货", Field = "sent", Row = "已发货" },
                new { Tab = "grouponorder", Type = "groupon", Id = "K8", Form = typeof(GrouponOrderDetailFrm), Button = "核销", Field = "code_status", Row = (string)null }
            };
            int now = FenneVexServer.FenneVexServer.Now();
            foreach (var kind in kinds)
            {
                // Every order is dated a minute before the server's clock, marked paid and given a
                // groupon code built from its id.
                AddOrder(kind.Id, kind.Type, now - 60, paid: 1, code: "GPK" + kind.Id);
            }
            BaseForm form = Open();
            foreach (var kind in kinds)
            {
                ShowTab(form, kind.Tab, kind.Id);
                ClickCell(form, kind.Id, "查看");
                // Last picks the most recently opened form of that type, in case an earlier detail
                // form is still open.
                Form detail = System.Windows.Forms.Application.OpenForms.Cast<Form>().Last(f => f.GetType() == kind.Form);
                Assert.Contains("订单号：" + kind.Id, TextOf(detail));
                Field<FlowLayoutPanel>(detail, "flpActions").Controls.OfType<Button>().First(b => b.Text == kind.Button).PerformClick();
                Assert.Equal(1, (int)Order(kind.Id)[kind.Field]);
                // The message names the tab and the row text, so a failure shows which kind went
                // wrong.
                Assert.True(kind.Row == null || RowText(form, kind.Id).Contains(kind.Row), kind.Tab + ": " + RowText(form, kind.Id));
                detail.Close();
                // Dine-in and take-out forms have the list read the row again on closing.
                Assert.True(WaitUntil(() => !Field<Label>(form, "lblMaskLayer").Visible));
            }
            Assert.Empty(Boxes);
        }

        [Fact]
        public void AnActionTheOrdersStateForbidsIsRefused()
        {
            AnswerMessageBoxes();
            // Seeded without the paid flag and left unconfirmed, so its din_status starts at 0.
            AddOrder("K9", "food", FenneVexServer.FenneVexServer.Now() - 60);
            BaseForm form = Open();
            ShowTab(form, "onlineorder", "K9");
            ClickCell(form, "K9", "查看");
            Form detail = System.Windows.Forms.Application.OpenForms.OfType<OnlineOrderDetailFrm>().Last();
            Field<FlowLayoutPanel>(detail, "flpActions").Controls.OfType<Button>().First(b => b.Text == "结账").PerformClick();
            Assert.Contains(Messages, m => m.Contains("订单未确认，不能结账"));
            // The refused checkout leaves the order unconfirmed on the server.
            Assert.Equal(0, (int)Order("K9")["din_status"]);
        }

        [Fact]
        public void QuickCheckUsesUpAGrouponCodeOnce()
        {
            AnswerMessageBoxes();
            BaseForm form = Open();
            Call(form, "btnQuick_Click", null, EventArgs.Empty);
            QuickCheckFrm quick = System.Windows.Forms.Application.OpenForms.OfType<QuickCheckFrm>().Single();
            // The same code twice, then an unknown one: the first use succeeds, the second finds
            // the code used, and the third finds nothing. Each answer is recorded in Messages in
            // that order.
            foreach (string code in new[] { "GP880001", "GP880001", "GP000000" })
            {
                Field<TextBox>(quick, "txtCode").Text = code;
                Call(quick, "btnCheck_Click", null, EventArgs.Empty);
            }
            // Only the successful check marks the code used on the order it belongs to.
            Assert.Equal(1, (int)Order("G80001")["code_status"]);
            Assert.Contains("核销成功！订单号：G80001", Messages[0]);
            Assert.Contains("团购券码已使用", Messages[1]);
            Assert.Contains("团购券码不存在", Messages[2]);
        }
    }
}
