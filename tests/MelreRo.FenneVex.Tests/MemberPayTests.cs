/*
 * Pays member orders through PayOrderFrm and checks the payment shares, the permission and
 * password steps, and what the server books. The form is either built directly or reached from the
 * member list. Share types an amount into one share box and fires its confirm handler, then
 * returns lblMsg, which stays empty when the share is taken. Submit confirms the whole payment and
 * waits for _isLockStatus to clear. Dialogs are answered by handlers given to WhenShown before the
 * call that opens them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Module.MobilePay;
using MelreRo.FenneVex.Plugin.Member;
using MelreRo.FenneVex.Plugin.Member.Controls;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>010 Member: paying an order as a member (balance, cash, mobile pay).</summary>
    public class MemberPayTests : MemberTestBase
    {
        /// <summary>The payment form as PayOrderPreFrm makes it, with the list's service, for an order of this amount.</summary>
        private static PayOrderFrm Pay(MemberListFrm list, int memberId, decimal amount)
        {
            // The service is taken from the list's own field, so the form uses the same back end
            // as the list.
            var service = Field<IMemberService>(list, "_memberService");
            // All three amounts are equal, so in the tests below the whole amount is what remains
            // to be paid.
            var order = new TempPayOrder { PayOrderAmount = amount, DiscAmount = amount, OtherAmount = amount };
            var form = new PayOrderFrm(new TestAppContext(), service, service.GetMemberDetail("", memberId).Data, order);
            form.Show();
            return form;
        }

        private static string Share(PayOrderFrm form, string box, string confirm, string money)
        {
            Field<TextBox>(form, box).Text = money;
            Call(form, confirm, null, EventArgs.Empty);
            return Field<Label>(form, "lblMsg").Text;
        }

        private static string Submit(PayOrderFrm form)
        {
            Call(form, "lblOK_Click", null, EventArgs.Empty);
            WaitUntil(() => !Field<bool>(form, "_isLockStatus"));
            return Field<Label>(form, "lblMsg").Text;
        }

        [Fact]
        public void ConsumeOpensThePreFormWhichOpensThePaymentForTheDiscountedAmount()
        {
            var list = Open();
            Call(list, "MemberPay", "1");
            Assert.True(WaitUntil(() => System.Windows.Forms.Application.OpenForms.OfType<PayOrderPreFrm>().Any()));
            var pre = System.Windows.Forms.Application.OpenForms.OfType<PayOrderPreFrm>().Single();
            Field<TextBox>(pre, "tbAmount").Text = "100";
            // A discount of 9 on 100 gives the 90.00 expected below.
            Field<TextBox>(pre, "tbDiscount").Text = "9";
            string shown = null;
            WhenShown<PayOrderFrm>(f =>
            {
                shown = Field<Label>(f, "lblTrueName").Text + Field<Label>(f, "lblDiscAmount").Text;
                // The handler records the name and the discounted amount, then closes the form so
                // the click that opened it can finish.
                Call(f, "pbClose_Click", null, EventArgs.Empty);
            });
            Call(pre, "lblNext_Click", null, EventArgs.Empty);
            Assert.Equal("张伟90.00", shown);
        }

        [Fact]
        public void WithoutRight11PaymentIsRefusedAndTheLockReleased()
        {
            GlobalCacheService.Instance.Session = new Session { Id = 5, Job = 3, rule_id = "8" };
            var list = Open();
            AnswerMessageBoxes();
            // Session rule_id "8" lacks 11, so opening the payment shows one refusal. The two
            // direct OK clicks below add one each, three in all, and no pre-form opens.
            Call(list, "MemberPay", "1");
            Assert.True(WaitUntil(() => Messages.Count == 1));
            var pay = Pay(list, 1, 90m);
            Call(pay, "lblOK_Click", null, EventArgs.Empty);
            Call(pay, "lblOK_Click", null, EventArgs.Empty);
            Assert.Equal(3, Messages.Count(m => m.Contains("未拥有该权限")));
            Assert.Empty(System.Windows.Forms.Application.OpenForms.OfType<PayOrderPreFrm>());
        }

        [Fact]
        public void SharesAreCheckedAndOneCoveringTheRestDisablesTheOthers()
        {
            var pay = Pay(Open(), 1, 90m);
            // With 90 to pay, a balance share of 300 is refused, a share of 0 is refused, and 100
            // in cash exceeds what remains.
            Assert.Contains("余额不足", Share(pay, "tbOtherMoney", "lblOtherPayOk_Click", "300"));
            Assert.Contains("金额不能为0元", Share(pay, "tbOtherMoney", "lblOtherPayOk_Click", "0"));
            Assert.Contains("金额已大于仍需支付金额", Share(pay, "tbMoney", "lblMoneyOk_Click", "100"));
            WhenShown<NumKeyboardFrm>(k =>
            {
                foreach (string key in new[] { "清空", "6", "0", "确定" })
                {
                    k.Controls.OfType<Button>().First(b => b.Text == key).PerformClick();
                }
            });
            // The number pad opened from the keyboard picture clears the box and enters 60. Share
            // then confirms that text as it is and gets no message.
            Call(pay, "picMoneyKeyboard_Click", null, EventArgs.Empty);
            Assert.Equal("", Share(pay, "tbMoney", "lblMoneyOk_Click", Field<TextBox>(pay, "tbMoney").Text));
            // 90 - 60 leaves 30.00. A balance share of 30 then brings it to 0.00 and disables the
            // cash and mobile boxes, which were open before.
            Assert.Equal("30.00", Field<Label>(pay, "lblOtherAmount").Text);
            Assert.True(Field<TextBox>(pay, "tbMobileMoney").Enabled);
            Share(pay, "tbOtherMoney", "lblOtherPayOk_Click", "30");
            Assert.Equal("0.00", Field<Label>(pay, "lblOtherAmount").Text);
            Assert.False(Field<TextBox>(pay, "tbMobileMoney").Enabled);
            Assert.False(Field<TextBox>(pay, "tbMoney").Enabled);
        }

        [Fact]
        public void TheBalanceShareNeedsTheMembersPassword()
        {
            var pay = Pay(Open(), 1, 90m);
            Share(pay, "tbOtherMoney", "lblOtherPayOk_Click", "90");
            string refused = null;
            // Share was confirmed before this handler was given, so the password form opens during
            // Submit. It first gets a wrong password, whose message is kept, and then the right
            // one.
            WhenShown<PayOrderSecretFrm>(f =>
            {
                Field<TextBox>(f, "tbPassword").Text = "000000";
                Call(f, "lblOK_Click", null, EventArgs.Empty);
                refused = Field<Label>(f, "lblMsg").Text;
                Field<TextBox>(f, "tbPassword").Text = "123456";
                Call(f, "lblOK_Click", null, EventArgs.Empty);
            });
            Assert.Equal("提示：消费成功！", Submit(pay));
            Assert.Contains("密码错误", refused);
            // Taking 90 from member 1's balance leaves the 110 checked here.
            Assert.Equal(110m, (decimal)Member(1)["money"]);
        }

        [Fact]
        public void TheMobileShareIsPaidWithTheCustomersCode()
        {
            var pay = Pay(Open(), 4, 60m);
            Share(pay, "tbOtherMoney", "lblOtherPayOk_Click", "30");
            // Of the 60, 30 comes from the balance and 30 by mobile pay. The code form refuses a
            // three-digit code before it takes the full one.
            Share(pay, "tbMobileMoney", "lblMobilePayOK_Click", "30");
            string refused = null;
            WhenShown<PayTypeFrm>(f =>
            {
                Field<TextBox>(f, "tbAuthCode").Text = "123";
                Call(f, "lblOK_Click", null, EventArgs.Empty);
                refused = Field<Label>(f, "lblMsg").Text;
                Field<TextBox>(f, "tbAuthCode").Text = "286000000000000001";
                Call(f, "lblOK_Click", null, EventArgs.Empty);
            });
            Assert.Equal("提示：消费成功！", Submit(pay));
            Assert.Contains("付款码无效", refused);
            var mobile = Server.Table("memberMobilePays").Single();
            Assert.Equal(4, (int)mobile["member_id"]);
            // The single mobile payment row belongs to member 4 and has the same orderid as the
            // newest member record.
            Assert.Equal((string)mobile["orderid"], (string)Server.Table("memberRecords").Last()["orderid"]);
            Assert.Equal(20m, (decimal)Member(4)["money"]);
        }

        [Fact]
        public void APaymentIsBookedAndShownByTheRecords()
        {
            var list = Open();
            var pay = Pay(list, 4, 50m);
            Share(pay, "tbMoney", "lblMoneyOk_Click", "20");
            Share(pay, "tbOtherMoney", "lblOtherPayOk_Click", "30");
            Assert.Equal("提示：消费成功！", Submit(pay));
            Assert.Equal(20m, (decimal)Member(4)["money"]);
            Click(Field<Label>(list, "lblRecord"));
            var grid = Field<DataGridView>(Overlay<UCMemberRecord>(list), "dgvDataList");
            // The tests that pay nothing count 2 records, so three rows here include this payment.
            Assert.True(WaitUntil(() => grid.Rows.Count == 3));
            // Past its first cell, the newest row holds the card number, the name and the amounts
            // 50.00, 30.00, 20.00 and 0.00: this 50 split into 30 from the balance and 20 in cash.
            Assert.Equal(new object[] { "80010004", "刘洋", "50.00", "30.00", "20.00", "0.00" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Skip(1).Take(6).Select(c => c.Value));
        }

        [Fact]
        public void WithTheEnterToPaySwitchOffEnterDoesNotPay()
        {
            GlobalCacheService.Instance.ProgramConfig.UseSingleVoucher = false;
            var pay = Pay(Open(), 4, 50m);
            Share(pay, "tbOtherMoney", "lblOtherPayOk_Click", "50");
            // ProcessCmdKey gets Enter directly. With UseSingleVoucher off, the form neither locks
            // nor books a record.
            Call(pay, "ProcessCmdKey", new Message(), Keys.Enter);
            Assert.False(Field<bool>(pay, "_isLockStatus"));
            Assert.Equal(2, Server.Table("memberRecords").Count);
        }

        [Fact]
        public void ABalanceSpentMeanwhileFailsThePayment()
        {
            var pay = Pay(Open(), 4, 50m);
            Share(pay, "tbOtherMoney", "lblOtherPayOk_Click", "50");
            lock (Server.Sync)
            {
                // The balance drops to 10 on the server after the 50 balance share was accepted,
                // so the form's own check passed but Submit must fail and leave 10.
                Server.Table("memberAccounts").First(m => (int)m["id"] == 4)["money"] = 10m;
            }
            Assert.Equal("提示：消费失败！", Submit(pay));
            Assert.Equal(10m, (decimal)Member(4)["money"]);
            Assert.Equal(2, Server.Table("memberRecords").Count);
        }
    }
}
