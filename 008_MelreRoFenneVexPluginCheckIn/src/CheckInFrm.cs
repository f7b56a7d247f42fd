/*
 * Runs the check-in screen, where a member is looked up by card number or phone number. Input is
 * either typed or comes from a barcode scanner, which the key handler tells apart from typing by
 * the gap between keystrokes. Pressing Enter or the swipe button locks out further swipes and runs
 * the scanner-service lookup on a worker task. Results return through InvokeAction to fill the
 * detail panel and add a row to the history list, and then the lock is released. Setup runs on
 * Load and goes ahead only when the session has permission "16"; otherwise a notice panel covers
 * the form. Theme colours follow the shared ColorService.
 */
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Media;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Plugin.CheckIn.Common;
using MelreRo.FenneVex.Plugin.CheckIn.Controls;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Plugin.CheckIn
{
    public partial class CheckInFrm : BaseForm
    {
        private IScannerService _scannerService;
        private IAppContext _appContext;
        private IOtherService _otherService;
        /// <summary>
        /// Records action codes ("S2" for search, "S3" for swipe). It is created in InitData only
        /// when the permission check passes, so it stays null until then.
        /// </summary>
        private ConcurrentQueue<string> _menuActQueue;
        private String _macAddress = string.Empty;
        /// <summary>
        /// Time of the previous key press, used to measure the gap before the next key.
        /// </summary>
        private DateTime _startDt = DateTime.Now;
        /// <summary>
        /// Alphanumeric keys that arrived less than 35 ms after the key before them, collected
        /// since the last Enter.
        /// </summary>
        private string _inputScannKeys = string.Empty;
        /// <summary>
        /// The first alphanumeric key since the last Enter. It is kept apart because it usually
        /// follows a long pause and so is not collected into the fast-key buffer.
        /// </summary>
        private string _firstKey = string.Empty;
        private bool _isFirst = true;
        /// <summary>
        /// Set once any key arrives fast enough to look like scanner input. It decides whether the
        /// first key is put back in front of the buffer.
        /// </summary>
        private bool _isScanningGunAuto = false;
        /// <summary>
        /// True while a lookup is running, so repeated Enter presses or button clicks do not start
        /// overlapping lookups.
        /// </summary>
        private bool _isSwingCardLock = false;

        public CheckInFrm(IAppContext appContext, IScannerService scannerService)
        {
            // Controls must exist before InitStyle, InitEvent and InitControlColor touch them.
            this.InitializeComponent();
            this._appContext = appContext;
            this._scannerService = scannerService;
            this.InitStyle();
            this.InitEvent();
            this.InitControlColor();
            // ColorService is a shared singleton, so its event holds a reference to this form.
            // Removing the handler on FormClosed lets the form be collected and stops recolouring
            // a closed form.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        private void InitStyle()
        {
            this.lblRing.Image = ImagesContainer.GetImage("icon_ring.png");
        }

        private void lblRing_Click(object sender, EventArgs e)
        {
            SettingRing ring = new SettingRing();
            ring.ShowDialog(this);
        }

        private void InitEvent()
        {
            this.Load += CheckInFrm_Load;

            // The text boxes have no border of their own, so these panels draw one around them.
            this.pnlCardNum.Paint += new PaintEventHandler(this.Pnl_Paint);
            this.pnlTel.Paint += new PaintEventHandler(this.Pnl_Paint);

            this.lblSearch.Click += new EventHandler(this.lblSearch_Click);
            // Shared hover and press styling for the label-based buttons.
            this.lblSearch.MouseEnter += new EventHandler(ControlCommStyle.ControlMouseEnter);
            this.lblSearch.MouseLeave += new EventHandler(ControlCommStyle.ControlMouseLeave);
            this.lblSearch.MouseDown += new MouseEventHandler(ControlCommStyle.ControlMouseDown);
            this.lblSearch.MouseUp += new MouseEventHandler(ControlCommStyle.ControlMouseUp);

            this.lblSwingCard.Click += new EventHandler(this.lblSwingCard_Click);
            this.lblSwingCard.MouseEnter += new EventHandler(ControlCommStyle.ControlMouseEnter);
            this.lblSwingCard.MouseLeave += new EventHandler(ControlCommStyle.ControlMouseLeave);
            this.lblSwingCard.MouseDown += new MouseEventHandler(ControlCommStyle.ControlMouseDown);
            this.lblSwingCard.MouseUp += new MouseEventHandler(ControlCommStyle.ControlMouseUp);

            // Paired with KeyPreview set in the designer, this lets scanner keystrokes be caught
            // whichever child control has focus.
            this.KeyPress += CheckInFrm_KeyPress;


            this.lvDataList.Click += new EventHandler(this.lvDataList_Click);
            this.lblRing.Click += new EventHandler(lblRing_Click);
        }

        /// <summary>
        /// Hides the notice first, then shows it again only when the permission check fails. That
        /// way a repeated Load starts from a known state.
        /// </summary>
        private void InitData()
        {
            SetPersionMasker();
            if (StrUtil.IsPower(GlobalCacheService.Instance.Session.Job, GlobalCacheService.Instance.Session.rule_id, "16"))
            {
                this.tbCardNum.Focus();
                Image image = MelreRo.FenneVex.Resources.ImagesContainer.GetImage("df_member_logo.png");
                if (image != null)
                {
                    this.picImg.BackgroundImage = image;
                }
                // The service is built here instead of in the constructor, so it exists only for
                // permitted sessions.
                _otherService = new OtherService(new MelreRo.FenneVex.Infrastructure.Repository.OtherRespository(new MelreRo.FenneVex.Infrastructure.Repository.CommonResultRepository()));
                _macAddress = ComputerUtil.Instance.GetMacAddress();

                this._menuActQueue = new ConcurrentQueue<string>();
                this.CheckMenuActionNum();
            }
            else
            {
                // Covers the whole form with the "no permission" notice. The key handler ignores
                // input while this is visible.
                SetPersionMasker(true);
            }
        }

        private void CheckMenuActionNum()
        {
        }

        private void CheckInFrm_Load(object sender, EventArgs e)
        {
            InitData();
        }

        /// <summary>
        /// Tells scanner input from typing by the gap between keystrokes; KeyPreview lets the form
        /// see keys before the focused text box does. Keys typed into the search overlay are left to
        /// it, and none start a lookup while the permission notice covers the form.
        /// </summary>
        private void CheckInFrm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.plMaskContainer.Visible || this.pnlPersionMaker.Visible) return;
            var key = (int)e.KeyChar;
            var localTime = DateTime.Now;
            var intervalTime = localTime.Subtract(_startDt);

            // ASCII ranges for a–z, 0–9 and A–Z. Other characters are never buffered, but they
            // still reset the timing below.
            if ((key >= 97 && key <= 122) || (key >= 48 && key <= 57) || (key >= 65 && key <= 90))
            {
                if (_isFirst)
                {
                    _firstKey = e.KeyChar.ToString();
                    _isFirst = false;
                }
                // Example: a scanner sends "A12345" after a pause. 'A' comes after a long gap, so
                // it becomes _firstKey only. '1' to '5' each come within 35 ms, so the buffer
                // holds "12345".
                if (intervalTime.TotalMilliseconds < 35)
                {
                    _isScanningGunAuto = true;
                    _inputScannKeys += e.KeyChar.ToString(CultureInfo.InvariantCulture);
                }
            }

            // Updated for every key, including non-alphanumeric ones, so the gap is always
            // measured from the previous key of any kind.
            _startDt = localTime;

            // 13 is the carriage return that Enter, or a scanner suffix, produces.
            if (key == 13)
            {
                // Only buffers longer than 4 characters replace the card number. Slow typing never
                // fills the buffer, so a typed number stays as the user entered it.
                if (_inputScannKeys != null && _inputScannKeys.Length > 4)
                {
                    if (_isScanningGunAuto)
                    {
                        // Continuing the example, this gives "A" + "12345" = "A12345".
                        _inputScannKeys = _firstKey + _inputScannKeys;
                    }
                    tbCardNum.Text = _inputScannKeys;                                       
                }

                // A scan made while the phone box has focus would also have typed the code into
                // it, so the box is emptied. Otherwise the lookup could use that text as a phone
                // number.
                if (_isScanningGunAuto && ActiveControl == tbTel)
                {
                    tbTel.Text = string.Empty;
                }                

                // Scan state is reset before the lookup, so the next scan starts clean even if
                // this lookup fails.
                _isFirst = true;
                _firstKey = string.Empty;
                _inputScannKeys = string.Empty;
                _isScanningGunAuto = false;
                // Enter always triggers a lookup with whatever the input boxes now hold.
                this.lblSwingCard_Click(null, null);
            }
        }

        private void lblSearch_Click(object sender, EventArgs e)
        {
            // Opens the search control over the form instead of running a lookup here.
            this._menuActQueue.Enqueue("S2");
            this.ShowMemSearchFrm();
        }

        private void lblSwingCard_Click(object sender, EventArgs e)
        {
            // A second trigger during a running lookup is dropped, not queued.
            if (this._isSwingCardLock)
            {
                return;
            }
            this.SetSwingCardStatusLock(true);
            this.tbCardNum.Focus();
            this._menuActQueue.Enqueue("S3");
            // The name comes from the member name currently shown in the detail panel, not from an
            // input box.
            string cardNum = this.tbCardNum.Text.Trim();
            string tel = this.tbTel.Text.Trim();
            string name = this.lblName.Text.Trim();
            // Only one criterion is sent. The card number wins over the phone number, and either
            // one clears the name.
            if (!string.IsNullOrEmpty(cardNum))
            {
                tel = string.Empty; //置空手机号查询条件
                name = string.Empty; //置空姓名查询条件
            }
            else if (!string.IsNullOrEmpty(tel))
            {
                cardNum = string.Empty; //置空卡号查询条件
                name = string.Empty; //置空姓名查询条件
            }
            // The lookup runs off the UI thread. GetDataList releases the lock itself on success
            // and on a failed result. The fault continuation releases it only if the task throws.
            Task.Factory.StartNew(() =>
            {
                this.GetDataList(cardNum, tel, name);
            }).ContinueWith(t =>
            {
                // This continuation runs only when GetDataList throws. It logs the exception and
                // unlocks through the UI thread.
                var ex = t.Exception;
                LogUtil.ErrorLog(string.Empty, ex);
                this.InvokeAction(() =>
                {
                    this.SetSwingCardStatusLock(false);
                });
            }, TaskContinuationOptions.OnlyOnFaulted).ContinueWith(t =>
            {
                // This last continuation runs whether or not the fault handler ran.
                t.Dispose();
            });
        }

        private void lvDataList_Click(object sender, EventArgs e)
        {
            // Shows the member stored in the clicked row's Tag in the detail panel.
            ListViewItem currItem = GetCurrentListSelectRow();
            if (currItem != null)
            {
                var memberInfo = (currItem.Tag as MemberInfo);
                this.BindCtrMemberinfo(memberInfo);               
            }
        }

        /// <summary>
        /// Runs on a worker thread, so every control update below goes through InvokeAction.
        /// </summary>
        private void GetDataList(string cardNum = "", string tel = "", string name = "")
        {            
            // The name argument is discarded, so lookups go only by card number or phone number.
            name = "";
            var rspModel = _scannerService.Scanner(cardNum, tel, name, 1);
            // On failure, the inputs are cleared and the lock is released before the service
            // message is shown. This lets the user swipe again straight away.
            if (rspModel.Result != ResultCode.Success)
            {
                this.InvokeAction(() =>
                {
                    this.SetSwingCardStatusLock(false);
                    this.SetInputDataInfo("", "");
                    LFMessageBox.Show(rspModel.Message, "提示");
                });
                return;
            }
            var model = rspModel.Data;

            // SoundPlayer.Play plays without blocking, so the sound does not hold up binding the
            // result.
            if (GlobalCacheService.Instance.CheckInConfigInfo.UseSoundEffect)
            {
                if (GlobalCacheService.Instance.CheckInConfigInfo.IsUseDefaultRing)
                {
                    // The default ring is played only if Sound\welcome.wav exists under the
                    // application folder. The custom ring path is used as configured.
                    var welcomePath = string.Format("{0}{1}", System.Windows.Forms.Application.StartupPath, "\\Sound\\welcome.wav");
                    if (File.Exists(welcomePath))
                    {
                        SoundPlayer player = new SoundPlayer { SoundLocation = welcomePath };
                        player.Play();
                    }
                }
                else
                {
                    SoundPlayer player = new SoundPlayer { SoundLocation = GlobalCacheService.Instance.CheckInConfigInfo.CustomRingPath };
                    player.Play();
                }
            }           
            // Inputs are cleared for the next swipe, then the detail panel is filled and a history
            // row is added for the same member.
            InvokeAction(() =>
            {     
                this.SetInputDataInfo("", "");
                this.BindCtrMemberinfo(model);
                this.BindCtrSource(rspModel.Data);
            });

            InvokeAction(() =>
            {
                this.SetSwingCardStatusLock(false);
            });
        }

        /// <summary>
        /// Moves the shop row from y 157 to 135 and the swipe-time row from 181 to 159. Each moves
        /// up 22 px into the space left by the hidden rows.
        /// </summary>
        private void SetControlLocationByCardType()
        {
            label10.Location = new Point(399, 135);
            lblBelongShop.Location = new Point(464, 135);

            label8.Location = new Point(416, 159);
            lblSwingTime.Location = new Point(464, 159);
        }

        /// <summary>
        /// Fills the detail panel from a member, or blanks every value label and shows the default
        /// logo when given null.
        /// </summary>
        private void BindCtrMemberinfo(MemberInfo model)
        {
            if(model != null)
            {
                string pic = model.Portrait;
                if (string.IsNullOrWhiteSpace(pic) || !pic.StartsWith("http://"))
                {
                    Image image = MelreRo.FenneVex.Resources.ImagesContainer.GetImage("df_member_logo.png");
                    if (image != null)
                    {
                        this.picImg.BackgroundImage = image;
                    }
                }
                else
                {
                    Image thumbnailSrc;
                    // Requests a 150×150 thumbnail to match the picture box size. If none comes
                    // back, the previous image stays.
                    Utils.GetPicThumbnail(pic, 150, 150, 100, out thumbnailSrc);
                    if (thumbnailSrc != null)
                    {
                        this.picImg.BackgroundImage = thumbnailSrc;
                    }
                }

                lblCardNum.Text = model.CardNum;
                lblLever.Text = Utils.ConvertObjToStr(model.Level);
                lblName.Text = model.Truename; 
                lblGender.Text = Utils.GetSexInfo(model.Sex);
                lblTelNumber.Text = model.Tel;
                lblExpired.Text = Utils.ConvertTimeToString(model.Mem_expiredate, "无期限");
                lblSwingTime.Text = Utils.ConvertTimeToString(model.Lastscantime, "");
                lblUserRemark.Text = model.Remarks;
                // Wraps long remarks onto two lines. A 40-character remark becomes 31 characters,
                // a line break, then 9 characters. An 80-character one becomes 31, a line break,
                // the next 29 and "...". A tooltip carries the full text.
                Action action = delegate ()
                {
                    if (model.Remarks == null)
                    {
                        return;
                    }
                    if (model.Remarks.Length >= 31 && model.Remarks.Length <= 62)
                    {
                        lblUserRemark.Text = model.Remarks.Substring(0, 31) + "\r\n" + model.Remarks.Substring(31);
                    }

                    if (model.Remarks.Length >= 62)
                    {
                        lblUserRemark.Text = model.Remarks.Substring(0, 31) + "\r\n" + model.Remarks.Substring(31, 29) + "...";
                        
                    }
                    ToolTip tip = new ToolTip();
                    tip.ShowAlways = false;
                    tip.SetToolTip(lblUserRemark, model.Remarks);
                };
                action();
                // A blank value or the literal "永不过期" is shown as it is. Any other value is
                // formatted as a time.
                lblCardExpiredate.Text = (!string.IsNullOrWhiteSpace(model.Expiredate) && !model.Expiredate.Equals("永不过期")) ? Utils.ConvertTimeToString(model.Expiredate, "无期限") : model.Expiredate;
                lblExpiredays.Text = Utils.ConvertObjToStr(model.Expiredays);
                lblAvailTimes.Text = Utils.ConvertObjToStr(model.Avail_times);
                lblCardType.Text = Utils.GetCardTypeInfo(model.Cardtype);
                lblCardName.Text = model.Cardname.ToString();
                if (!string.IsNullOrEmpty(model.CompanyName))
                {
                    lblBelongShop.Text = model.CompanyName;
                }
                else 
                {
                    lblBelongShop.Text = "无";
                }
                
               
                // Every row is first shown in its designer place. Each card type then hides the
                // rows that do not apply to it. Types "1" and "2" move the shop and swipe-time rows
                // up into the freed space.
                lblAvailPeriodsTitle.Visible = lblAvailPeriods.Visible = true;
                // lblAvailTimes and lblAvailPeriods share a position in the designer, so the card
                // types below hide one of them.
                lblCardExpiredateTitle.Visible = lblCardExpiredate.Visible = true;
                lblExpiredaysTitle.Visible = lblExpiredays.Visible = true;
                lblAvailTimesTitle.Visible = lblAvailTimes.Visible = true;
                label10.Location = new Point(399, 157);
                lblBelongShop.Location = new Point(464, 157);
                label8.Location = new Point(416, 181);
                lblSwingTime.Location = new Point(464, 181);
                switch (model.Cardtype)
                {
                    case "1":
                        lblAvailPeriodsTitle.Visible = lblAvailPeriods.Visible = false;
                        lblCardExpiredateTitle.Visible = lblCardExpiredate.Visible = false;
                        lblExpiredaysTitle.Visible = lblExpiredays.Visible = false;
                        lblAvailTimesTitle.Visible = lblAvailTimes.Visible = false;
                        SetControlLocationByCardType();
                        break;
                    case "2":
                        lblAvailPeriodsTitle.Visible = lblAvailPeriods.Visible = false;
                        lblAvailTimes.Text = model.Avail_times.ToString();
                        SetControlLocationByCardType();
                        break;
                    case "3":
                        lblAvailTimesTitle.Visible = lblAvailTimes.Visible = false;
                        // An empty period string leaves before the comma cut. The periods label
                        // keeps its previous text.
                        if (model.Avail_periods == "")
                            return;
                        // Drops everything from the last comma onward. For example,
                        // "08:00-12:00,14:00-18:00," becomes "08:00-12:00,14:00-18:00".
                        int comma = model.Avail_periods.LastIndexOf(",");
                        lblAvailPeriods.Text = model.Avail_periods.Substring(0, comma);
                        break;

                }
            }
            else
            {
                Image image = MelreRo.FenneVex.Resources.ImagesContainer.GetImage("df_member_logo.png");
                if (image != null)
                {
                    this.picImg.BackgroundImage = image;
                }

                lblCardNum.Text = string.Empty;
                lblLever.Text = string.Empty;
                lblName.Text = string.Empty;
                lblGender.Text = string.Empty;
                lblTelNumber.Text = string.Empty;
                lblExpired.Text = string.Empty;
                lblSwingTime.Text = string.Empty;
                lblUserRemark.Text = string.Empty;
                lblCardExpiredate.Text = string.Empty;
                lblExpiredays.Text = string.Empty;
                lblAvailTimes.Text = string.Empty;
                lblCardType.Text = string.Empty;
                lblCardName.Text = string.Empty;
                lblBelongShop.Text = string.Empty;
                lblAvailTimes.Text = string.Empty;
                lblAvailPeriods.Text = string.Empty;

            }
        }

        /// <summary>
        /// Adds one history row for the member. A null member clears the list instead.
        /// </summary>
        private void BindCtrSource(MemberInfo list)
        {
            // A 1×25 image list makes each row 25 px tall, matching the green header strip drawn
            // above the list.
            this.lvDataList.SmallImageList = new ImageList { ImageSize = new Size(1, 25)};
            this.lvDataList.Scrollable = true;
            if (list == null)
            {
                SetLivewClear();
                return;
            }
            // Columns are rebuilt on every call but existing rows stay, so each lookup adds one
            // more row.
            lvDataList.Columns.Clear();
            // This zero-width first column holds the item text, the last scan time. Because the
            // list sorts descending by item text, the newest scans come first while the column
            // stays hidden.
            lvDataList.Columns.Add("ID", 0, HorizontalAlignment.Center);
            // Column widths are taken from the header labels in pnlTitle, so columns line up under
            // them: 50, 100, 80, 40 and 100 px.
            lvDataList.Columns.Add("序号", this.lblLvSequence.Width, HorizontalAlignment.Center);
            lvDataList.Columns.Add("卡号", this.lblLvCardNO.Width, HorizontalAlignment.Center);
            lvDataList.Columns.Add("姓名", this.lblLvName.Width, HorizontalAlignment.Center);
            lvDataList.Columns.Add("性别", this.lblLvSex.Width, HorizontalAlignment.Center);
            lvDataList.Columns.Add("联系电话", this.lblLvContact.Width, HorizontalAlignment.Center);
            lvDataList.Columns.Add("过期时间", 120, HorizontalAlignment.Center);
            lvDataList.Columns.Add("刷卡时间", 140, HorizontalAlignment.Center);

            this.lvDataList.BeginUpdate();

            var item = new ListViewItem();
            item.Tag = list;
            item.Text = list.Lastscantime;
            // The sequence number is the number of rows before this one, plus one, so it follows
            // insertion order and not the sorted position.
            item.SubItems.Add((this.lvDataList.Items.Count + 1).ToString());//序号
            item.SubItems.Add(list.CardNum);//卡号
            item.SubItems.Add(list.Truename);//姓名
            item.SubItems.Add(Utils.GetSexInfo(list.Sex));//性别
            item.SubItems.Add(list.Tel == null ? "" : list.Tel.Trim());//联系电话
            item.SubItems.Add(Utils.ConvertTimeToString(list.Mem_expiredate,"无期限"));//过期时间
            item.SubItems.Add(Utils.ConvertTimeToString(list.Lastscantime, ""));//刷卡时间
            this.lvDataList.Items.Add(item);
            this.lvDataList.EndUpdate();
        }

        /// <summary>
        /// With no argument this hides the permission notice. Docking fills the form when it is
        /// shown.
        /// </summary>
        private void SetPersionMasker(bool isShow =false)
        {
            this.pnlPersionMaker.Dock = DockStyle.Fill;
            this.pnlPersionMaker.Visible = isShow;
        }

        private void SetSwingCardStatusLock(bool status = false)
        {
            this._isSwingCardLock = status;
        }

        /// <summary>
        /// Uses Invoke, which is synchronous, so the worker waits until the UI thread has run the
        /// action. Exceptions, such as the form closing in between, are logged instead of ending
        /// the worker.
        /// </summary>
        private void InvokeAction(Action action)
        {
            if (this != null && !this.IsDisposed)
            {
                try
                {
                    this.Invoke(action);
                }
                catch (Exception exp)
                {
                    LogUtil.ErrorLog(string.Empty, exp);
                }
            }
        }

        /// <summary>
        /// Draws a 1 px border in one colour on all four sides of the panel that raised the event.
        /// </summary>
        private void Pnl_Paint(object sender, PaintEventArgs e)
        {
            Color penColor = Color.FromArgb(141,149,171);

            Panel p = (Panel)sender;
            ControlPaint.DrawBorder(e.Graphics, p.ClientRectangle,
                penColor, 1, ButtonBorderStyle.Solid,
                penColor, 1, ButtonBorderStyle.Solid,
                penColor, 1, ButtonBorderStyle.Solid,
                penColor, 1, ButtonBorderStyle.Solid
                );           
        }

        /// <summary>
        /// Returns the row only when exactly one is selected, otherwise null.
        /// </summary>
        private ListViewItem GetCurrentListSelectRow()
        {
            var selectIndexs = this.lvDataList.SelectedIndices;
            if (selectIndexs.Count == 1 && this.lvDataList.Items.Count >= selectIndexs[0])
            {
                return this.lvDataList.Items[selectIndexs[0]];
            }

            return null;
        }

        /// <summary>
        /// Called with no values after each lookup, which empties both inputs.
        /// </summary>
        private void SetInputDataInfo(string cardNum = "", string tel = "")
        {
            this.tbCardNum.Text = cardNum;
            this.tbTel.Text = tel;
        }

        /// <summary>
        /// The search control gets the same context and scanner service. Its ResultAction closes
        /// the overlay when it is done.
        /// </summary>
        private void ShowMemSearchFrm()
        {
            UCMemSearchFrm frm = new UCMemSearchFrm(this._appContext, this._scannerService);
            frm.ResultAction = delegate ()
            {
                this.UnloadMaskContainer();
            };
            this.LoadMaskContainer(frm);
        }

        /// <summary>
        /// Any previously hosted control is removed first, so the overlay holds one control at a
        /// time.
        /// </summary>
        private void LoadMaskContainer(Control control)
        {
            this.plMaskContainer.Controls.Clear();
            this.plMaskContainer.Controls.Add(control);
            this.plMaskContainer.Visible = true;
            // The designer places the panel at y 535, below the 518 px client area. Moving it to
            // the origin makes it cover the whole form.
            this.plMaskContainer.Location = new Point(0, 0);           
        }

        /// <summary>
        /// Hides the overlay again, which also lets the key handler accept scanner input again.
        /// </summary>
        private void UnloadMaskContainer()
        {
            this.plMaskContainer.Controls.Clear();
            this.plMaskContainer.Visible = false;
        }

        private void SetLivewClear()
        {
            // ListView.Clear removes columns as well as rows. BindCtrSource adds the columns again
            // on the next result.
            this.lvDataList.Clear();
        }

        private void CheckInFrm_StyleChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Keeps focus in the card number box when the form is entered, so typed or scanned input
        /// lands there.
        /// </summary>
        private void CheckInFrm_Enter(object sender, EventArgs e)
        {
            this.tbCardNum.Focus();
        }

        //tab到此界面重新把焦点赋予txt
        public void txtFocus()
        {
            this.tbCardNum.Focus();
        }

        /// <summary>
        /// Gives the buttons, the list header, the photo background and the ring icon the current
        /// theme colour. This runs again whenever the theme changes.
        /// </summary>
        private void InitControlColor()
        {
            this.lblSearch.BackColor = ColorService.Instance.NormalColor;
            this.lblSwingCard.BackColor = ColorService.Instance.NormalColor;
            this.pnlTitle.BackColor = ColorService.Instance.NormalColor;
            this.picImg.BackColor = ColorService.Instance.NormalColor;
            this.lblRing.BackColor = ColorService.Instance.NormalColor;
        }

        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            this.InitControlColor();
        }
    }

}
