/*
 * Drives the member list plug-in form the way a user would, by reaching its private controls and
 * handlers through reflection, against a per-test server whose tables the tests read back.
 * MemberTestBase opens the form through the plug-in and waits until the mask label hides and the
 * card-type labels are built. It also polls for forms that open later and takes copies of server
 * rows under the server's lock. MemberTests then pages, filters, searches, registers, checks
 * rights, records, settings and theme. Each action that reloads the list waits for the mask label
 * to hide before the grid rows are read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Plugin.Member;
using MelreRo.FenneVex.PluginApi;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>010 Member: the member list form as the host opens it, against the back-end stand-in.</summary>
    public abstract class MemberTestBase : TestBase
    {
        /// <summary>
        /// Timers started by WhenShown, kept so that Dispose can stop those whose form never
        /// appeared and which would otherwise keep polling.
        /// </summary>
        private readonly List<Timer> _timers = new List<Timer>();

        public override void Dispose()
        {
            // The timers go first, before the base class disposes every open form and stops the
            // server.
            _timers.ForEach(t => t.Dispose());
            base.Dispose();
        }

        /// <summary>Runs the action on the first visible form of the type once it opens (a modal one too).</summary>
        protected void WhenShown<T>(Action<T> action) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, by
            // WaitUntil or by a modal ShowDialog loop, so the action runs on the test thread
            // inside that loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    // The timer is stopped before the action runs, so a dialog the action opens,
                    // which pumps messages itself, cannot re-enter this tick and run the action a
                    // second time.
                    timer.Stop();
                    action(form);
                }
            };
            _timers.Add(timer);
            timer.Start();
        }

        protected static void Click(Control control)
        {
            // Raises Click through the protected OnClick, so the control's Click handlers run
            // without a real mouse message.
            Call(control, "OnClick", EventArgs.Empty);
        }

        protected static MemberListFrm Open()
        {
            var form = (MemberListFrm)new MemberPlugIn { AppContext = new TestAppContext() }.CreatePlugInForm();
            form.Show();
            // The hidden mask means the first list load has finished, and card-type labels mean
            // the card types have arrived. The result is not asserted: on timeout the form is
            // returned anyway, and the test's own checks fail.
            WaitUntil(() => !Field<Label>(form, "lblMaskLayer").Visible && Field<List<Label>>(form, "_listCardTypeLabel").Count > 0);
            return form;
        }

        protected JObject Member(int id)
        {
            lock (Server.Sync)
            {
                // The lock keeps the server's request threads off the table while it is searched.
                // DeepClone gives the caller a copy that later requests cannot change.
                return (JObject)Server.Table("memberAccounts").First(m => (int)m["id"] == id).DeepClone();
            }
        }

        protected static T Overlay<T>(MemberListFrm form) where T : Control
        {
            // Null when no overlay of that type is in the mask container; SingleOrDefault throws
            // if there are two.
            return Field<Panel>(form, "plMaskContainer").Controls.OfType<T>().SingleOrDefault();
        }
    }

    /// <summary>Member list, detail, registration, records, settings, permission and theme.</summary>
    public class MemberTests : MemberTestBase
    {
        /// <summary>Does what reloads the list and waits until the list has been bound.</summary>
        private static void Reload(MemberListFrm form, Action action)
        {
            action();
            // Fails the test if the mask is still showing after WaitUntil's default 15 seconds.
            Assert.True(WaitUntil(() => !Field<Label>(form, "lblMaskLayer").Visible));
        }

        private static List<string> Names(MemberListFrm form)
        {
            // Rows with an empty first cell are left out, and the name is read from the fourth
            // column, so indexes into this list match grid row indexes only while no empty rows
            // come first.
            return Field<DataGridView>(form, "dgvDataList").Rows.Cast<DataGridViewRow>().Where(r => r.Cells[0].Value != null).Select(r => (string)r.Cells[3].Value).ToList();
        }

        private static void ClickCell(MemberListFrm form, string name, int column)
        {
            var grid = Field<DataGridView>(form, "dgvDataList");
            // IndexOf gives -1 for a name that is not listed, and the Rows lookup then throws.
            int row = Names(form).IndexOf(name);
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // CurrentCell is set as a real click would set it, then the handler gets the same
            // column and row.
            Call(form, "dgvDataList_CellClick", grid, new DataGridViewCellEventArgs(column, row));
        }

        [Fact]
        public void TheListPagesFiltersByCardTypeAndOneHitOpensTheDetail()
        {
            var form = Open();
            Assert.Equal(new[] { "全部", "储值卡", "十次卡", "午市卡" }, Field<List<Label>>(form, "_listCardTypeLabel").Select(l => l.Text));
            // The first page holds 14 members; the next page holds the remaining two.
            Assert.Equal(14, Names(form).Count);
            Reload(form, () => Click(Field<Control>(Field<Control>(form, "ucPager"), "lblNext")));
            Assert.Equal(new[] { "李娜", "张伟" }, Names(form));
            // Label 0 is the catch-all entry, so index 2 is the second card type; filtering by it
            // leaves one member.
            Reload(form, () => Call(form, "lblCardType_MouseClick", Field<List<Label>>(form, "_listCardTypeLabel")[2], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal(new[] { "李娜" }, Names(form));
            // A phone number that matches a single member opens the detail overlay directly
            // instead of only filtering the list.
            Field<TextBox>(form, "tbKeyWord").Text = "13800000001";
            Reload(form, () => Call(form, "lblSearch_Click", null, EventArgs.Empty));
            Assert.True(WaitUntil(() => Overlay<UCMemberDetail>(form) != null && TextOf(Overlay<UCMemberDetail>(form)).Contains("张伟")));
        }

        [Fact]
        public void TheDetailShowsTheMemberAndAnExpiredOneIsRefused()
        {
            var form = Open();
            // The click on the expired member raises a modal message box, which must be answered
            // for the handler to return.
            AnswerMessageBoxes();
            ClickCell(form, "王芳", 8);
            // Column 7 holds the card status, and column 8 is the one whose click opens the
            // detail.
            Assert.Equal("已过期", Field<DataGridView>(form, "dgvDataList").Rows[Names(form).IndexOf("王芳")].Cells[7].Value);
            Assert.Contains("会员不存在", Messages.Single());
            Assert.Null(Overlay<UCMemberDetail>(form));
            ClickCell(form, "郭婷", 8);
            Assert.True(WaitUntil(() => TextOf(Overlay<UCMemberDetail>(form)).Contains("余额：170.00")));
            Reload(form, () => Click(Field<Label>(Overlay<UCMemberDetail>(form), "lblBack")));
            Assert.False(Field<Panel>(form, "plMaskContainer").Visible);
        }

        [Fact]
        public void RegistrationStoresTheMemberAndTheListShowsIt()
        {
            var form = Open();
            Call(form, "lblMemRegister_Click", null, EventArgs.Empty);
            var register = Overlay<UCMemberRegister>(form);
            // The card-type combo fills asynchronously with the three card types, the list's
            // labels minus the catch-all.
            Assert.True(WaitUntil(() => Field<ComboBox>(register, "cbCardType").Items.Count == 3));
            Field<TextBox>(register, "tbTel").Text = "13900000000";
            Call(register, "lblRegister_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => Field<Label>(register, "lblMsg").Text.Contains("请输入会员姓名")));
            Field<TextBox>(register, "tbName").Text = "新会员";
            // Answering starts only now, because a successful registration shows a modal box whose
            // text carries the new card number.
            AnswerMessageBoxes();
            Call(register, "lblRegister_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => Names(form).FirstOrDefault() == "新会员"));
            Assert.Contains("80010017", Messages.Single());
        }

        [Fact]
        public void RegistrationNeedsRight9()
        {
            // Rights "8" alone allow the list but not registration, so the permission notice shows
            // instead of the register overlay.
            GlobalCacheService.Instance.Session = new Session { Id = 5, Job = 3, rule_id = "8" };
            var form = Open();
            Call(form, "lblMemRegister_Click", null, EventArgs.Empty);
            Assert.True(Field<Panel>(form, "pnlPersionMaker").Visible);
            Assert.Null(Overlay<UCMemberRegister>(form));
        }

        [Fact]
        public void TheRecordsOverlayListsConsumptionsNewestFirst()
        {
            var form = Open();
            Click(Field<Label>(form, "lblRecord"));
            var grid = Field<DataGridView>(Overlay<UCMemberRecord>(form), "dgvDataList");
            Assert.True(WaitUntil(() => grid.Rows.Count == 2));
            // Newest first: the top row's second column holds the latest consumption's number, and
            // the bottom row's fourth column the older amount.
            Assert.Equal("80010002", grid.Rows[0].Cells[1].Value);
            Assert.Equal("108.00", grid.Rows[1].Cells[3].Value);
        }

        [Fact]
        public void SettingsSaveTheEnterToPaySwitch()
        {
            var form = Open();
            Click(Field<Label>(form, "lblMemSetting"));
            // The settings form is found right after Click returns, so it is shown without
            // blocking the test thread.
            var settings = System.Windows.Forms.Application.OpenForms.OfType<SettingFrm>().Single();
            Field<CheckBox>(settings, "chkEnterPay").Checked = false;
            Call(settings, "lblSave_Click", null, EventArgs.Empty);
            // Unchecking enter-to-pay is saved as UseSingleVoucher false in this test's own copy
            // of ProgramConfig.json.
            Assert.False((bool)JObject.Parse(File.ReadAllText(Path.Combine(StartupPath, "Config", "ProgramConfig.json")))["UseSingleVoucher"]);
        }

        [Fact]
        public void WithoutRight8TheNoticeCoversTheList()
        {
            GlobalCacheService.Instance.Session = new Session { Id = 5, Job = 3, rule_id = "9,11" };
            // Opened directly rather than through Open, whose wait for the list and card types is
            // not what this case checks.
            var form = (MemberListFrm)new MemberPlugIn { AppContext = new TestAppContext() }.CreatePlugInForm();
            form.Show();
            var notice = Field<Panel>(form, "pnlPersionMaker");
            Assert.True(WaitUntil(() => notice.Visible));
            // Hit-tests two levels at the same point: the form's child there, then that child's
            // child, which must be the notice, so the notice lies over the list.
            Assert.Same(notice, form.GetChildAtPoint(new Point(640, 30)).GetChildAtPoint(new Point(640, 30)));
        }

        [Fact]
        public void ThemeColoursFollowTheApp()
        {
            var form = Open();
            Color before = ColorService.Instance.NormalColor;
            // ColorService is a process-wide instance, so the finally block restores its colour
            // for the tests that follow.
            try
            {
                ColorService.Instance.ChangeColor(Color.DarkRed);
                Assert.Equal(Color.DarkRed, Field<Label>(form, "lblSearch").BackColor);
                Assert.Equal(Color.DarkRed, Field<List<Label>>(form, "_listCardTypeLabel")[0].BackColor);
            }
            finally
            {
                ColorService.Instance.ChangeColor(before);
            }
        }
    }
}
