/*
 * Drives the check-in form through its private handlers and fields, and checks both what the form
 * shows and what the server stored. Open builds the form with CheckInPlugIn.CreatePlugInForm and a
 * TestAppContext. Swipe fills the card and phone boxes and fires the swipe handler, and each
 * lookup is awaited through the form's _isSwingCardLock flag. Server tables are changed under
 * Server.Sync, the lock the server's routes take. Some tests change shared singletons such as
 * GlobalCacheService and ColorService.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Plugin.CheckIn;
using MelreRo.FenneVex.Plugin.CheckIn.Controls;
using MelreRo.FenneVex.PluginApi;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>008 CheckIn: the check-in form as the host opens it, against the back-end stand-in.</summary>
    public class CheckInTests : TestBase
    {
        private static CheckInFrm Open()
        {
            var form = (CheckInFrm)new CheckInPlugIn { AppContext = new TestAppContext() }.CreatePlugInForm();
            form.Show();
            WaitUntil(() => form.Visible);
            return form;
        }

        /// <summary>Checks in as the swipe button does and waits until the lookup has ended.</summary>
        private static void Swipe(CheckInFrm form, string card, string tel = "")
        {
            Field<TextBox>(form, "tbCardNum").Text = card;
            Field<TextBox>(form, "tbTel").Text = tel;
            Call(form, "lblSwingCard_Click", null, EventArgs.Empty);
            // Waiting on the lock flag ends as soon as the lookup is over, whether or not a member
            // was found.
            WaitUntil(() => !Field<bool>(form, "_isSwingCardLock"));
        }

        private JObject Member(int id)
        {
            lock (Server.Sync)
            {
                // Returns a deep copy, so the assertion reads a snapshot that later server writes
                // cannot change.
                return (JObject)Server.Table("memberAccounts").First(m => (int)m["id"] == id).DeepClone();
            }
        }

        [Fact]
        public void CheckInByCardOrPhoneShowsTheMemberAndRecordsTheTime()
        {
            var form = Open();
            Swipe(form, "80010001");
            Assert.Equal("张伟", Field<Label>(form, "lblName").Text);
            Assert.Equal("储值卡", Field<Label>(form, "lblCardName").Text);
            // A non-empty lastscantime on member 1 shows the swipe was recorded on the server and
            // not only displayed.
            Assert.NotEqual("", (string)Member(1)["lastscantime"]);
            // The second check-in goes by phone alone with the card box emptied. Two list rows and
            // two stored check-ins then show that both swipes were kept.
            Swipe(form, "", "13800000002");
            Assert.Equal("李娜", Field<Label>(form, "lblName").Text);
            Assert.Equal(2, Field<ListView>(form, "lvDataList").Items.Count);
            Assert.Equal(2, Server.Table("memberCheckIns").Count);
        }

        [Fact]
        public void AnUnknownCardIsRefusedAndTheLockReleased()
        {
            var form = Open();
            // Called before the swipe so the refusal that follows lands in Messages, where the
            // next lines read it.
            AnswerMessageBoxes();
            Swipe(form, "99999999");
            Assert.True(WaitUntil(() => Messages.Count == 1));
            Assert.Contains("会员不存在", Messages[0]);
            // The flag is cleared even though no member was found, and no check-in was stored.
            Assert.False(Field<bool>(form, "_isSwingCardLock"));
            Assert.Empty(Server.Table("memberCheckIns"));
        }

        [Fact]
        public void AScannerBurstFillsTheCardBoxAndChecksIn()
        {
            var form = Open();
            System.Threading.Thread.Sleep(50);
            // Feeds the keys one by one into the form's KeyPress handler, the card digits and then
            // a carriage return, as a scanner types them. The return is what starts the check-in.
            foreach (char key in "80010003\r")
            {
                Call(form, "CheckInFrm_KeyPress", form, new KeyPressEventArgs(key));
            }
            WaitUntil(() => !Field<bool>(form, "_isSwingCardLock"));
            Assert.Equal("王芳", Field<Label>(form, "lblName").Text);
            Assert.Equal("11:00-14:00,17:00-21:00", Field<Label>(form, "lblAvailPeriods").Text);
        }

        [Fact]
        public void AfterACardOfType1TheNextMembersRowsShowAgain()
        {
            var form = Open();
            Swipe(form, "80010001");
            // The first member's card hides the availability row. The second card must show it and
            // the expiry row again, and put the shop row at Top 157.
            Assert.False(Field<Label>(form, "lblAvailPeriods").Visible);
            Swipe(form, "80010003");
            Assert.True(Field<Label>(form, "lblAvailPeriods").Visible);
            Assert.True(Field<Label>(form, "lblCardExpiredate").Visible);
            Assert.Equal(157, Field<Label>(form, "lblBelongShop").Top);
        }

        [Fact]
        public void AMemberWithoutRemarksIsShownInFull()
        {
            lock (Server.Sync)
            {
                // Remarks are cleared under the server lock before the form opens, so the lookup
                // meets a null field.
                Server.Table("memberAccounts").First(m => (int)m["id"] == 2)["remarks"] = null;
            }
            var form = Open();
            Swipe(form, "80010002");
            Assert.Equal("十次卡", Field<Label>(form, "lblCardName").Text);
            Assert.Single(Field<ListView>(form, "lvDataList").Items);
        }

        [Fact]
        public void ClickingAHistoryRowShowsThatMemberAgain()
        {
            var form = Open();
            Swipe(form, "80010001");
            Swipe(form, "80010002");
            var list = Field<ListView>(form, "lvDataList");
            // Each row's Tag holds the MemberInfo it was made from. Selecting member 1's row and
            // firing the click handler must bring that member back after member 2.
            list.Items.Cast<ListViewItem>().Single(i => ((Domain.Model.MemberInfo)i.Tag).Id == 1).Selected = true;
            Call(form, "lvDataList_Click", list, EventArgs.Empty);
            Assert.Equal("张伟", Field<Label>(form, "lblName").Text);
        }

        [Fact]
        public void TheCustomWelcomeRingIsPlayedOnCheckIn()
        {
            var config = GlobalCacheService.Instance.CheckInConfigInfo;
            config.UseSoundEffect = true;
            config.IsUseDefaultRing = false;
            config.CustomRingPath = Path.Combine(StartupPath, "ring.wav");
            // mkfifo turns the ring path into a named pipe, so a read of it can be seen from
            // outside the player.
            Process.Start("mkfifo", config.CustomRingPath).WaitForExit();
            // The writer into the pipe only finishes once the player opens and reads the file.
            var writer = Process.Start("sh", "-c \"cat '" + Path.Combine(OutputDir, "Sound", "welcome.wav") + "' > '" + config.CustomRingPath + "'\"");
            try
            {
                Swipe(Open(), "80010001");
                Assert.True(writer.WaitForExit(10000));
            }
            finally
            {
                // The writer is killed if the pipe was never read, so a failing run leaves no
                // process blocked on it.
                if (!writer.HasExited)
                {
                    writer.Kill();
                }
            }
        }

        [Fact]
        public void SoundSettingsUploadARingAndAreSaved()
        {
            Open();
            // The Sound folder under StartupPath is made first, since the upload is expected to
            // write custom.wav into it.
            Directory.CreateDirectory(Path.Combine(StartupPath, "Sound"));
            var ring = new SettingRing();
            ring.Show();
            Field<RadioButton>(ring, "radioCustom").Checked = true;
            Field<CheckBox>(ring, "chkUseSoundEffect").Checked = false;
            // The upload call below waits on a file dialog. A timer on the UI loop therefore looks
            // for that dialog every 100 ms and answers it while the call is still running.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                if (dialog != null)
                {
                    // Stopped at once so the dialog is answered only once.
                    timer.Stop();
                    // The folder first: Mono's dialog opens in the last folder it used (~/.mono/mwf_config), which may be gone.
                    ComboBox fileName = dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "");
                    Button open = dialog.Controls.OfType<Button>().First(b => b.Text == "Open");
                    fileName.Text = Path.Combine(OutputDir, "Sound");
                    open.PerformClick();
                    fileName.Text = "kb_msg.wav";
                    open.PerformClick();
                }
            };
            timer.Start();
            Call(ring, "lblUpload_Click", null, EventArgs.Empty);
            // The chosen ring must appear under the fixed name custom.wav.
            Assert.True(File.Exists(Path.Combine(StartupPath, "Sound", "custom.wav")));
            Call(ring, "OkClick", null, EventArgs.Empty);
            // OkClick writes the settings to Config/CheckInConfig.json, where the custom ring and
            // the unchecked sound effect show up as two false flags.
            var saved = JObject.Parse(File.ReadAllText(Path.Combine(StartupPath, "Config", "CheckInConfig.json")));
            Assert.False((bool)saved["IsUseDefaultRing"]);
            Assert.False((bool)saved["UseSoundEffect"]);
        }

        [Fact]
        public void TheSearchOverlayFindsAMemberWithoutCheckingIn()
        {
            var form = Open();
            Call(form, "lblSearch_Click", null, EventArgs.Empty);
            var container = Field<Panel>(form, "plMaskContainer");
            // The search handler places exactly one UCMemSearchFrm in the mask panel. The test
            // then works that control's own boxes and handlers.
            var search = container.Controls.OfType<UCMemSearchFrm>().Single();
            Field<TextBox>(search, "tbTel").Text = "13800000001";
            Call(search, "lblSearch_Click", null, EventArgs.Empty);
            Assert.True(WaitUntil(() => Field<Label>(search, "lblResult").Text.Contains("张伟")));
            Assert.Empty(Server.Table("memberCheckIns"));
            // OnClick is called on the back label itself, so it raises the label's Click event.
            // After that the overlay panel is hidden.
            Call(Field<Label>(search, "lblBack"), "OnClick", EventArgs.Empty);
            Assert.False(container.Visible);
        }

        [Fact]
        public void EnterInTheSearchOverlaySearchesThereAndChecksNobodyIn()
        {
            var form = Open();
            Call(form, "lblSearch_Click", null, EventArgs.Empty);
            var search = Field<Panel>(form, "plMaskContainer").Controls.OfType<UCMemSearchFrm>().Single();
            var card = Field<TextBox>(search, "tbCardNum");
            card.Text = "80010001";
            foreach (int msg in new[] { 0x100, 0x102 }) // WM_KEYDOWN, WM_CHAR: Enter as the keyboard sends it
            {
                // SendMessage delivers the keys to the card box as real input, so the box's own
                // key handling runs instead of a handler being called directly.
                SendMessage(card, msg, 13, 0);
            }
            // The form's lock stays clear because Enter in the overlay starts a search there, not
            // a swipe.
            Assert.False(Field<bool>(form, "_isSwingCardLock"));
            Assert.True(WaitUntil(() => Field<Label>(search, "lblResult").Text.Contains("张伟")));
            Assert.Empty(Server.Table("memberCheckIns"));
        }

        [Fact]
        public void WithoutRight16TheNoticeCoversTheForm()
        {
            // A session whose rule_id of "8,9" leaves out 16.
            GlobalCacheService.Instance.Session = new Session { Id = 5, Job = 3, rule_id = "8,9" };
            var form = Open();
            var notice = Field<Panel>(form, "pnlPersionMaker");
            Assert.True(notice.Visible);
            // The child found at that point inside the header area is the notice itself, so the
            // notice lies on top of the form there.
            Assert.Same(notice, form.GetChildAtPoint(Field<Panel>(form, "pnlHeader").Location + new Size(580, 20)));
            Field<TextBox>(form, "tbCardNum").Text = "80010001";
            Call(form, "CheckInFrm_KeyPress", form, new KeyPressEventArgs('\r'));
            // No lock is awaited here, so a fixed second gives any lookup that had started time to
            // run.
            System.Threading.Thread.Sleep(1000);
            Assert.False(Field<bool>(form, "_isSwingCardLock"));
            Assert.Empty(Server.Table("memberCheckIns"));
        }

        [Fact]
        public void ThemeColoursFollowTheApp()
        {
            var form = Open();
            Color before = ColorService.Instance.NormalColor;
            try
            {
                ColorService.Instance.ChangeColor(Color.DarkRed);
                // Only the ColorService colour is changed, and the open form's swipe label must
                // follow it without being reopened.
                Assert.Equal(Color.DarkRed, Field<Label>(form, "lblSwingCard").BackColor);
            }
            finally
            {
                // ColorService is one shared instance, so the earlier colour is put back for the
                // tests that follow.
                ColorService.Instance.ChangeColor(before);
            }
        }
    }
}
