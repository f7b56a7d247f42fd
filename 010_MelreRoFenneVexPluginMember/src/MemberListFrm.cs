/*
 * Shows a paged, filterable member list on a borderless WinForms form and routes the actions in
 * each row to member detail, registration, record query and payment views. Work starts in the Load
 * handler: a permission check gates the form, then card types and the first page of members are
 * fetched on background tasks, and the results are marshalled back to the UI thread through
 * InvokeAction. GetDataList reads the search filters (_cardId, _keyWord) and the Page object it
 * shares with ucPager, so every search path sets them first. Child views are shown in
 * plMaskContainer over the list, and closing one reloads the list with _isBackStatus set. Theme
 * colours follow ColorService and are reapplied whenever it raises a change.
 */
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.Member.Common;
using MelreRo.FenneVex.Plugin.Member.Controls;
using MelreRo.FenneVex.Resources;
using MelreRo.FenneVex.PluginApi;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Infrastructure.Repository;

namespace MelreRo.FenneVex.Plugin.Member
{
    public partial class MemberListFrm : BaseForm
    {
        private IMemberService _memberService = null;
        private IAppContext _appContext = null;
        /// <summary>
        /// The same Page instance is handed to ucPager in InitData, so page changes made in the
        /// pager are what GetMemberList receives. Its page size of 14 matches the designer's page1.
        /// </summary>
        private Page _page = new Page { CurrentPage = 1, PageSize = 14 };
        /// <summary>
        /// Set in InitData so that the first bind puts focus in the keyword box instead of the
        /// grid. It is cleared only in BindCtrSource, so a first load that opens a detail view
        /// directly leaves it set.
        /// </summary>
        private bool _isFirst = false;
        /// <summary>
        /// Position in _listCardTypeLabel of the highlighted card-type label. InitControlColor and
        /// GetCardTypeDataList read it again to restore the highlight. 0 is the "全部" label.
        /// </summary>
        private int _tempLabelIndex = 0;
        /// <summary>
        /// Current filters passed to GetMemberList. They are written only through
        /// SetSearchWhereInfo and read on the worker thread in GetDataList.
        /// </summary>
        private string _cardId = "";
        private string _keyWord = "";
        /// <summary>
        /// True after a card-type label click. GetDataList then always binds the result as a list,
        /// even when only one member matches.
        /// </summary>
        private bool _cardTypeNavStatus = false;
        /// <summary>
        /// Set when a child view returns through UnloadMaskContainer and cleared only by
        /// lblSearch_Click. While it is true, a single match is listed rather than opened, and
        /// focus goes back to the keyword box.
        /// </summary>
        private bool _isBackStatus = false;
        /// <summary>
        /// Blocks repeated clicks on the search button while a load runs. Every exit path of
        /// GetDataList clears it again.
        /// </summary>
        private bool _isSearchLock = false;
        /// <summary>
        /// Card-type labels in display order, starting with "全部". The highlight logic indexes into
        /// this list.
        /// </summary>
        private List<Label> _listCardTypeLabel = new List<Label>();
        private int _lvIndex = 0;
        /// <summary>
        /// Scrolling strip that holds the card-type labels inside pnlNav. Its height of 34 matches
        /// pnlNav, and the nav arrows move it sideways.
        /// </summary>
        private Panel _pnlNavItem = new Panel { Height = 34 };
        private IOtherService _otherService;
        private string _macAddress = string.Empty;
        /// <summary>
        /// Created only after the permission check in InitData passes. Until then SetActionCode
        /// discards codes.
        /// </summary>
        private ConcurrentQueue<string> _menuActQueue;
        private int TabIndex = 0;
        public MemberListFrm(IAppContext appContext, IMemberService memberService)
        {
            // The designer controls must exist before the Init* methods below set their handlers
            // and colours.
            InitializeComponent();
            this._memberService = memberService;
            this._appContext = appContext;
            this.InitEvent();
            this.InitStyle();
            this.InitControlColor();
            // ColorService is a shared instance, so the handler is removed on FormClosed.
            // Otherwise the event would keep calling InitControlColor on a closed form.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        private void InitStyle()
        {
            // These styles make the form paint itself off-screen, which avoids flicker when the
            // mask container and the list swap.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
            var borderColor = Color.FromArgb(141, 149, 171);
            this.pnlSearch.SetBackColor(Color.White);
            this.pnlSearch.SetBorderColor(borderColor, borderColor, borderColor, borderColor);
            this.lblMemSetting.ForeColor = this.lblSearch.ForeColor = this.lblMemRegister.ForeColor = this.lblRecord.ForeColor = Color.White;
            // The constructor calls InitControlColor right after InitStyle, and that method
            // replaces these blue back colours, plus lblSearch's, with the theme colour.
            this.lblMemSetting.BackColor = this.lblMemRegister.BackColor = this.lblRecord.BackColor = Color.FromArgb(48, 151, 223);
            picSearch.BackgroundImage = ImagesContainer.GetImage("icon_search.png");

        }

        /// <summary>
        /// Wires every handler once from the constructor. The Return-key search handler is added
        /// later, in EnterSupSeach during Load.
        /// </summary>
        private void InitEvent()
        {
            this.Load += MemberListFrm_Load;
            this.FormClosed += MemberListFrm_FormClosed;
            this.lblSearch.Click += lblSearch_Click;
            this.lblSearch.MouseEnter += ControlCommStyle.ControlMouseEnter;
            this.lblSearch.MouseLeave += ControlCommStyle.ControlMouseLeave;
            this.lblSearch.MouseDown += ControlCommStyle.ControlMouseDown;
            this.lblSearch.MouseUp += ControlCommStyle.ControlMouseUp;

            this.lblMemRegister.MouseEnter += ControlCommStyle.ControlMouseEnter;
            this.lblMemRegister.MouseLeave += ControlCommStyle.ControlMouseLeave;
            this.lblMemRegister.MouseDown += ControlCommStyle.ControlMouseDown;
            this.lblMemRegister.MouseUp += ControlCommStyle.ControlMouseUp;

            this.lblMemSetting.MouseEnter += ControlCommStyle.ControlMouseEnter;
            this.lblMemSetting.MouseLeave += ControlCommStyle.ControlMouseLeave;
            this.lblMemSetting.MouseDown += ControlCommStyle.ControlMouseDown;
            this.lblMemSetting.MouseUp += ControlCommStyle.ControlMouseUp;

            this.lblRecord.MouseEnter += ControlCommStyle.ControlMouseEnter;
            this.lblRecord.MouseLeave += ControlCommStyle.ControlMouseLeave;
            this.lblRecord.MouseDown += ControlCommStyle.ControlMouseDown;
            this.lblRecord.MouseUp += ControlCommStyle.ControlMouseUp;

            this.lblNavLeft.Click += lblNavLeft_Click;
            this.lblNavRight.Click += lblNavRight_Click;
            this.tbKeyWord.KeyDown += tbKeyWord_KeyDown;
            this.lblRecord.Click += TSMFormRecord_Click;

            this.lblMemRegister.Click += lblMemRegister_Click;
            this.dgvDataList.SelectionChanged += new EventHandler(dgvDataList_SelectionChanged);
            this.dgvDataList.CellClick += dgvDataList_CellClick;

            this.dgvDataList.CellMouseEnter += dgvDataList_CellMouseEnter;
            this.dgvDataList.CellMouseLeave += dgvDataList_CellMouseLeave;

            this.lblNavLeft.MouseEnter += lblNavLeft_MouseEnter;
            this.lblNavLeft.MouseLeave += lblNavLeft_MouseLeave;
            this.lblNavRight.MouseEnter += lblNavRight_MouseEnter;
            this.lblNavRight.MouseLeave += lblNavRight_MouseLeave;

            // Opens the settings window without blocking, owned by this form and kept on top. Each
            // click creates a new instance.
            this.lblMemSetting.Click += (object param0, EventArgs param1) =>
            {
                SettingFrm sf = new SettingFrm(this._appContext);
                sf.Show(this);
                sf.TopMost = true;
                sf.BringToFront();
            };

            //记录焦点
            this.Deactivate += new EventHandler(delegate(object sender, EventArgs e)
            {
                // Whenever the form loses activation, the keyword box is made the focused control
                // again, so typing resumes there when the user comes back.
                this.tbKeyWord.Focus();
            });
        }

        /// <summary>
        /// Public hook that lets callers outside this form return input focus to the keyword box.
        /// </summary>
        public void txtFocus()
        {
            this.tbKeyWord.Focus();
        }

        private void lblNavRight_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void lblNavRight_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void lblNavLeft_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void lblNavLeft_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Runs from Load. If the session lacks permission "8", only the permission mask is shown
        /// and nothing else is set up, so no data loads and the pager is never wired.
        /// </summary>
        private void InitData()
        {
            // Clears any earlier permission panel before the check, so a passing check leaves it
            // hidden.
            this.SetPersionMasker();
            var b = StrUtil.IsPower(GlobalCacheService.Instance.Session.Job, GlobalCacheService.Instance.Session.rule_id, "8");
            if (!b)
            {
                this.SetPersionMasker(true);
                return;
            }
            this._otherService = new OtherService(new OtherRespository(new CommonResultRepository()));
            this._macAddress = ComputerUtil.Instance.GetMacAddress();
            this._menuActQueue = new ConcurrentQueue<string>();
            // Styles the grid before the first bind, so new rows pick up the alternating colours.
            this.CheckMenuActionNum();
            this.SetDataGridViewData();
            tbKeyWord.Focus();
            // Set before the first GetDataList so its bind focuses the keyword box rather than the
            // grid.
            _isFirst = true;
            // The card-type strip loads in parallel with the member list. A fault is read in the
            // continuation, so the exception is not left unobserved, and the nav strip then simply
            // stays empty.
            Task.Factory.StartNew(() => this.GetCardTypeDataList())
                .ContinueWith(t => { var error = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted)
                .ContinueWith(t => { t.Dispose(); });
            this.GetDataList();
            // The pager is given the shared Page object and its change handler only after the
            // first load has started. Later page switches reload with whatever filters are
            // current.
            this.ucPager.Page = this._page;
            this.ucPager.OnPageChanged += (object o, EventArgs args) =>
            {
                this.GetDataList();
            };
        }

        private void CheckMenuActionNum()
        {
        }

        /// <summary>
        /// Column 0 holds the hidden member id, column 1 the card number and column 7 the status
        /// text. Columns 8 and 9 hold the action words "查看" and "消费", and the clicked cell's text
        /// decides the action.
        /// </summary>
        private void dgvDataList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            var idValue = GetCurrentRow().Cells[0].Value;
            if (idValue == null) return;
            // Rows without an id are skipped, so clicks on them do nothing.
            if (string.IsNullOrEmpty(idValue.ToString())) return;

            var lvCurPoint = this.dgvDataList.CurrentCell.Value;
            if (lvCurPoint == null) return;
            int index = this.GetCurrentRow().Index;
            string id = this.dgvDataList.Rows[index].Cells[0].Value.ToString();
            string cardNum = this.dgvDataList.Rows[index].Cells[1].Value.ToString();
            string statusText = string.Empty;
            // For "查看", an expired status is turned away inside MemberDetail. Otherwise the detail
            // view opens for the id in column 0.
            if (lvCurPoint.ToString().Trim().Equals("查看"))
            {
                statusText = this.dgvDataList.Rows[index].Cells[7].Value.ToString();
                MemberDetail(cardNum, statusText, Convert.ToInt32(id));
            }
            else if (lvCurPoint.ToString().Trim().Equals("消费"))
            {
                // Payment works from the member id alone; the card number read above is not used
                // on this path.
                MemberPay(id);
            }
        }

        /// <summary>
        /// Rows with an empty id cannot stay selected.
        /// </summary>
        private void dgvDataList_SelectionChanged(object sender, EventArgs e)
        {
            if (GetCurrentRow() == null) return;
            var idValue = GetCurrentRow().Cells[0].Value;
            if (idValue == null)
            {
                this.dgvDataList.ClearSelection();
                return;
            }
            if (string.IsNullOrEmpty(idValue.ToString()))
            {
                this.dgvDataList.ClearSelection();
                return;
            }
            int index = this.GetCurrentRow().Index;
            // The last two columns are the action cells. Their selection fore colour is kept blue
            // so they still look like links when the row is selected, while the other cells use
            // the plain fore colour set in SetDataGridViewData.
            var cellChongzhi = this.dgvDataList.Rows[index].Cells[this.dgvDataList.ColumnCount - 1];
            var cellKaquan = this.dgvDataList.Rows[index].Cells[this.dgvDataList.ColumnCount - 2];
            cellChongzhi.Style.SelectionForeColor = cellKaquan.Style.SelectionForeColor = Color.FromArgb(0, 103, 177);

        }

        private DataGridViewRow GetCurrentRow()
        {
            return this.dgvDataList.CurrentRow;
        }

        /// <summary>
        /// 会员记录查询
        /// </summary>
        private void TSMFormRecord_Click(object sender, EventArgs e)
        {
            // The record view takes the place of the list in plMaskContainer. When its
            // ResultAction runs, the container is cleared and the list is reloaded.
            UCMemberRecord ucMemberRecord = new UCMemberRecord(_appContext, _memberService);
            ucMemberRecord.ResultAction = new Action(UnloadMaskContainer);
            LoadMaskContainer(ucMemberRecord);
        }

        private void MemberListFrm_Load(object sender, EventArgs e)
        {
            InitData();
            lblNavLeft.Image = ImagesContainer.GetImage("page_arrowLeft.png");
            lblNavRight.Image = ImagesContainer.GetImage("page_arrowRight.png");
            // Runs after InitData, so this Return handler is added in addition to the Tab handler
            // from InitEvent. Both fire on every KeyDown in the keyword box.
            EnterSupSeach();
        }

        private void EnterSupSeach()
        {
            this.tbKeyWord.KeyDown += new KeyEventHandler(delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Pressing Return acts like clicking the search button, including its lock
                    // check.
                    lblSearch_Click(null, null);
                }
            });
        }

        private void MemberListFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the form's resources as soon as it is closed.
            base.Dispose();
        }

        private void tbKeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab moves focus straight to the search button.
            if (e.KeyCode == Keys.Tab)
            {
                this.lblSearch.Focus();
            }
        }

        private void SetCtrFocus(int tabIndex = 0)
        {
            foreach (var control in this.Controls)
            {
                if (((Control)control).Tag.Equals(tabIndex))
                {
                    if (control is TextBox)
                    {
                        var tb = control as TextBox;
                        if (tb.TabIndex == tabIndex)
                        {
                            tb.Focus();
                        }
                    }
                    else if (control is Label)
                    {
                        var lb = control as Label;
                        if (lb.TabIndex == tabIndex)
                        {
                            lb.BackColor = Color.Aqua;
                            lb.Focus();
                        }
                        else
                        {
                            lb.BackColor = SystemColors.Control;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scrolls the card-type strip left by 50 px while its right edge plus 32 still passes
        /// pnlNav's right edge. Example: with pnlNav at X 37 and 613 wide the limit is 650, so a
        /// strip at X 0 that is 700 wide (732 &gt; 650) moves to -50.
        /// </summary>
        private void lblNavRight_Click(object sender, EventArgs e)
        {
            var pt = this._pnlNavItem.Location;
            if (pt.X + this._pnlNavItem.Width + 32 > this.pnlNav.Location.X + this.pnlNav.Width)
            {
                this._pnlNavItem.Location = new Point(this._pnlNavItem.Location.X - 50, this._pnlNavItem.Location.Y);
            }
        }

        /// <summary>
        /// Scrolls the strip back right by 50 px while its X is below 0. The condition adds
        /// pnlNav's X to both sides, so it reduces to pt.X &lt; 0. From -50 one click brings it to
        /// 0, and then the arrow stops moving it.
        /// </summary>
        private void lblNavLeft_Click(object sender, EventArgs e)
        {
            var pt = this._pnlNavItem.Location;
            if (pt.X + this.pnlNav.Location.X < this.pnlNav.Location.X)
            {
                this._pnlNavItem.Location = new Point(this._pnlNavItem.Location.X + 50, this._pnlNavItem.Location.Y);
            }
        }

        /// <summary>
        /// Only cells reading "查看" or "更新状态" change the cursor. This handler restores the default
        /// cursor that CellMouseEnter set to a hand.
        /// </summary>
        private void dgvDataList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            var lvCurPoint = this.dgvDataList.CurrentCell.Value;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (this.dgvDataList[e.ColumnIndex, e.RowIndex].Value != null)
                {
                    string cellValue = this.dgvDataList[e.ColumnIndex, e.RowIndex].Value.ToString();
                    if (cellValue.Trim().Equals("查看") || cellValue.Trim().Equals("更新状态"))
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        private void dgvDataList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            var lvCurPoint = this.dgvDataList.CurrentCell.Value;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (this.dgvDataList[e.ColumnIndex, e.RowIndex].Value != null)
                {
                    string cellValue = this.dgvDataList[e.ColumnIndex, e.RowIndex].Value.ToString();
                    if (cellValue.Trim().Equals("查看") || cellValue.Trim().Equals("更新状态"))
                    {
                        this.Cursor = Cursors.Hand;
                    }
                }
            }
        }

        /// <summary>
        /// Each search and each register action enqueues a code. Before InitData creates the queue,
        /// codes are dropped.
        /// </summary>
        private void SetActionCode(string code = "")
        {
            if (this._menuActQueue == null) return;
            this._menuActQueue.Enqueue(code);
        }

        /// <summary>
        /// Resets both flags, so a keyword search with exactly one match opens its detail view
        /// directly, and it clears any card-type filter.
        /// </summary>
        private void lblSearch_Click(object sender, EventArgs e)
        {
            if (this._isSearchLock)
            {
                return;
            }
            // The lock is taken before the load starts and released inside GetDataList on every
            // outcome.
            this.SetSearchStatusLock(true);
            this.SetActionCode("M2");
            _cardTypeNavStatus = false;
            _isBackStatus = false;
            SetSearchWhereInfo("", this.tbKeyWord.Text.Trim());
            // Moves the highlight back to the "全部" label, which matches the empty card filter set
            // above.
            this.SetLabelBackColor("lblCardType0");
            // Resets the pager before the load so a new search does not start on an old page.
            this.ucPager.SetPageWhereInit();
            GetDataList();
        }

        /// <summary>
        /// A card-type label click filters by the card id in the label's Tag ("" for "全部") together
        /// with the current keyword text. It does not check or take the search lock.
        /// </summary>
        private void lblCardType_MouseClick(object sender, MouseEventArgs e)
        {
            var lb = sender as Label;
            if (lb == null)
            {
                return;
            }
            _cardTypeNavStatus = true;
            SetSearchWhereInfo(lb.Tag.ToString(), this.tbKeyWord.Text.Trim());
            this.SetLabelBackColor(lb.Name);
            this.ucPager.SetPageWhereInit();
            GetDataList();
        }

        private void lblMemRegister_Click(object sender, EventArgs e)
        {
            this.SetPersionMasker();
            // Registration needs permission "9". Without it, the permission panel replaces the
            // list, just as in InitData.
            var b = StrUtil.IsPower(GlobalCacheService.Instance.Session.Job, GlobalCacheService.Instance.Session.rule_id, "9");
            if (!b)
            {
                this.SetPersionMasker(true);
                return;
            }
            this.SetActionCode("M3");
            this.ShowRegisterFrm();
        }

        private void lvList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var mbt = e.Button;

        }

        /// <summary>
        /// Hosts the registration view over the list. Its ResultAction reloads the list when it
        /// closes.
        /// </summary>
        private void ShowRegisterFrm()
        {
            UCMemberRegister ucMemberRegister = new UCMemberRegister(_appContext, _memberService);
            ucMemberRegister.ResultAction = new Action(UnloadMaskContainer);
            LoadMaskContainer(ucMemberRegister);
        }

        /// <summary>
        /// Shared by the row "查看" action and by the single-match case in GetDataList, which passes
        /// an empty card number and only the id.
        /// </summary>
        private void ShowDetailFrm(string cardNum = "", int memberid = 0)
        {
            UCMemberDetail ucMemberDetail = new UCMemberDetail(_appContext, _memberService, cardNum, memberid);
            ucMemberDetail.ResultAction = new Action(UnloadMaskContainer);
            LoadMaskContainer(ucMemberDetail);
        }

        /// <summary>
        /// Shows the loading mask and fetches one page on a worker thread, then marshals every UI
        /// change through InvokeAction. InvokeAction logs and swallows errors thrown inside its
        /// action, so the OnlyOnFaulted continuation handles only failures in the worker code
        /// itself, such as GetMemberList throwing.
        /// </summary>
        private void GetDataList()
        {
            // The default pageShow is false, so the pager stays disabled until a successful bind
            // turns it back on.
            this.SetMaskLayerVisible(true);
            Task.Factory.StartNew(() =>
            {
                var rspModel = _memberService.GetMemberList(this._page, this._cardId, this._keyWord);
                if (rspModel.Result != ResultCode.Success)
                {
                    // On a failed response the grid is emptied, the mask hidden and the service
                    // message shown. The lock is released first.
                    this.InvokeAction(() =>
                    {
                        this.SetSearchStatusLock();
                        this.SetLivewClear();
                        LFMessageBox.Show(rspModel.Message, "提示");
                    });
                    return;
                }
                // An empty page clears the grid the same way but shows no message.
                if (rspModel.Data.List == null || rspModel.Data.List.Count == 0)
                {
                    this.InvokeAction(() =>
                    {
                        this.SetSearchStatusLock();
                        this.SetLivewClear();
                        
                    });
                    if (this._isBackStatus)
                    {
                        this.tbKeyWord.Focus();
                    }
                    return;
                }
                this.InvokeAction(() =>
                {
                    try
                    {
                        if (!_cardTypeNavStatus)
                        {
                            // A keyword search that finds exactly one member opens that member's
                            // detail view instead of a one-row list. _isBackStatus prevents this
                            // when returning from a child view, so the user isn't sent straight
                            // back into the view they just closed.
                            if (rspModel.Data.List.Count == 1 && !_isBackStatus)
                            {
                                var cardNum = rspModel.Data.List[0].CardNum;
                                var id = rspModel.Data.List[0].Id;
                                this.ShowDetailFrm("", id);
                            }
                            else
                            {
                                this.BindCtrSource(rspModel.Data.List);
                            }
                        }
                        else
                        {
                            this.BindCtrSource(rspModel.Data.List);
                        }
                        this._lvIndex = 0;
                        this.ucPager.DrawControl();
                        // pageShow true is passed only on this path, so the pager is usable only
                        // after a successful bind.
                        this.SetMaskLayerVisible(false, true);
                        if (_isBackStatus)
                        {
                            this.tbKeyWord.Focus();
                        }
                    }
                    catch (Exception)
                    {
                        this.ucPager.DrawControl();
                        this.SetMaskLayerVisible(false);
                        if (_isBackStatus)
                        {
                            this.tbKeyWord.Focus();
                        }
                    }

                });
                // The lock is released in a separate marshalled call, after the bind has finished.
                this.InvokeAction(() =>
                {
                    this.SetSearchStatusLock();
                });
            })
                .ContinueWith(t =>
                {
                    var error = t.Exception;
                    LogUtil.ErrorLog(string.Empty, error);
                    // After an unexpected fault, the defaults hide the mask and disable the pager,
                    // and the lock is released so the user can search again.
                    this.InvokeAction(() =>
                    {
                        this.SetMaskLayerVisible();
                        this.SetSearchStatusLock();
                    });
                }, TaskContinuationOptions.OnlyOnFaulted)
                .ContinueWith(t => { t.Dispose(); });
        }

        /// <summary>
        /// Runs on a worker thread from InitData. On an error result, null data or an empty list it
        /// returns without building any labels.
        /// </summary>
        private void GetCardTypeDataList()
        {
            var rspModel = this._memberService.GetCardList();
            if (rspModel.Result == ResultCode.Error)
            {
                return;
            }
            if (rspModel.Data == null)
            {
                return;
            }
            // Sorting by Id fixes the left-to-right order of the card-type labels.
            var modelList = rspModel.Data.OrderBy(t => t.Id).ToList();
            if (modelList.Count <= 0)
            {
                return;
            }

            this.InvokeAction(() =>
            {
                // Numbering starts at 1 because "lblCardType0" is reserved for the "全部" label. The
                // card labels are named lblCardType1, lblCardType2 and so on.
                int index = 1;

                List<Control> list = new List<Control>();
                var label0 = new Label
                {
                    Width = 67,
                    Height = 30,
                    TabIndex = index,
                    TextAlign = ContentAlignment.MiddleCenter,
                    BackColor = Color.FromArgb(181, 181, 181),
                    ForeColor = Color.White,
                    Dock = DockStyle.Left,
                    Text = "全部",
                    Cursor = Cursors.Hand,
                    Tag = "",
                    Name = "lblCardType0"
                };
                label0.MouseClick += new MouseEventHandler(lblCardType_MouseClick);
                // A 3 px white spacer follows each label. With the 67 px label that makes 70 px
                // per entry, so five card types plus "全部" make a 420 px strip.
                var pnl0 = new Panel
                {
                    Width = 3,
                    Dock = DockStyle.Left,
                    Height = 30,
                    TabIndex = label0.TabIndex + 1,
                    Name = "split" + index.ToString(),
                    BackColor = Color.White
                };
                Control[] controls0 = { label0, pnl0 };
                list.AddRange(controls0);
                _listCardTypeLabel.Add(label0);
                foreach (var item in modelList)
                {
                    var label = new Label
                    {
                        Width = 67,
                        Height = 30,
                        TabIndex = index,
                        TextAlign = ContentAlignment.MiddleCenter,
                        BackColor = Color.FromArgb(181, 181, 181),
                        ForeColor = Color.White,
                        Dock = DockStyle.Left,
                        Text = item.Cardname,
                        Tag = item.CardId,
                        Cursor = Cursors.Hand,
                        Name = "lblCardType" + index.ToString()
                    };
                    label.MouseClick += new MouseEventHandler(lblCardType_MouseClick);
                    var pnl = new Panel
                    {
                        Width = 3,
                        Dock = DockStyle.Left,
                        Height = 30,
                        TabIndex = label.TabIndex + 1,
                        Name = "split" + index.ToString(),
                        BackColor = Color.White
                    };
                    Control[] controls = { label, pnl };
                    list.AddRange(controls);
                    _listCardTypeLabel.Add(label);
                    index++;
                }

                int width = 0;
                // The strip's width is the sum of its children, which the nav arrow handlers
                // compare against pnlNav.
                list.ForEach(t => width += t.Width);
                this._pnlNavItem.Width = width;
                // Dock=Left lays out the last added control first, so adding in reverse keeps
                // list[0], the "全部" label, at the far left.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    this._pnlNavItem.Controls.Add(list[i]);
                }
                this.pnlNav.Controls.Add(this._pnlNavItem);
                if (this._listCardTypeLabel != null && this._listCardTypeLabel.Count > 0)
                {
                    // Reapplies the remembered highlight, which is the "全部" label on the first
                    // load.
                    this._listCardTypeLabel[this._tempLabelIndex].BackColor = ColorService.Instance.NormalColor;
                }
            });
        }

        private void SetDataGridViewData()
        {
            this.dgvDataList.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            this.dgvDataList.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(229, 235, 238);
            // The selection fore colour is set to the normal fore colour, so selected text keeps
            // its colour; SelectionChanged makes the two action cells an exception.
            this.dgvDataList.DefaultCellStyle.SelectionBackColor = Color.FromArgb(199, 199, 199);
            this.dgvDataList.DefaultCellStyle.SelectionForeColor = this.dgvDataList.DefaultCellStyle.ForeColor;
            this.dgvDataList.RowTemplate.Height = 25;
        }

        /// <summary>
        /// Rebuilds all columns on each bind. Column order must match the row arrays below and the
        /// indices used by the click handlers.
        /// </summary>
        private void BindCtrSource(IEnumerable<MemberInfo> list)
        {
            if (list == null)
            {
                this.SetLivewClear();
                return;
            }
            this.dgvDataList.ColumnHeadersVisible = false;
            this.dgvDataList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvDataList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvDataList.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvDataList.Rows.Clear();
            // Columns are cleared along with rows because SetLivewClear also removes them, so each
            // bind starts from an empty grid.
            this.dgvDataList.Columns.Clear();
            List<DataGridViewTextBoxColumn> listColumn = new List<DataGridViewTextBoxColumn>();
            listColumn.Add(new DataGridViewTextBoxColumn
            {
                Name = "ID",
                ReadOnly = true,
                Visible = false,
            });
            // The grid's own headers are hidden, so each visible column takes the width of its
            // matching header label in pnlLvHeader. Widths 106+50+90+114+70+60+73 = 563 line up
            // under those labels, and the two 40 px action columns (80) fall under the 76 px "操作"
            // label.
            listColumn.Add(new DataGridViewTextBoxColumn
            {
                Name = "卡号",
                ReadOnly = true,
                Visible = true,
                Width = this.lblCardHead.Width
            });
            listColumn.Add(new DataGridViewTextBoxColumn
            {
                Name = "等级",
                ReadOnly = true,
                Visible = true,
                Width = this.lblLevelHead.Width
            });
            listColumn.Add(new DataGridViewTextBoxColumn
            {
                Name = "姓名",
                ReadOnly = true,
                Visible = true,
                Width = this.lblNameHead.Width
            });
            listColumn.Add(new DataGridViewTextBoxColumn
            {
                Name = "联系电话",
                ReadOnly = true,
                Visible = true,
                Width = this.lblTelHead.Width
            });
            listColumn.Add(new DataGridViewTextBoxColumn
            {
                Name = "积分",
                ReadOnly = true,
                Visible = true,
                Width = this.lblScoreHead.Width
            });
            listColumn.Add(new DataGridViewTextBoxColumn
            {
                Name = "余额",
                ReadOnly = true,
                Visible = true,
                Width = this.lblMoneyHead.Width
            });
            listColumn.Add(new DataGridViewTextBoxColumn
            {
                Name = "状态",
                ReadOnly = true,
                Visible = true,
                Width = this.lblStatusHead.Width
            });
            var column = new DataGridViewTextBoxColumn
            {
                Name = "操作",
                ReadOnly = true,
                Visible = true,
                Width = 40
            };
            column.DefaultCellStyle.ForeColor = Color.FromArgb(0, 103, 177);
            listColumn.Add(column);
            var column2 = new DataGridViewTextBoxColumn
            {
                Name = " ",
                ReadOnly = true,
                Visible = true,
                Width = 40
            };
            column2.DefaultCellStyle.ForeColor = Color.FromArgb(0, 103, 177);
            listColumn.Add(column2);
            this.dgvDataList.Columns.AddRange(listColumn.ToArray());
            if (list != null)
            {
                foreach (var item in list)
                {
                    List<string> rowItem = new List<string>();
                    rowItem.Add(item.Id.ToString());
                    rowItem.Add(item.true_cardnum);
                    rowItem.Add(item.Level.ToString());
                    rowItem.Add(item.Truename);
                    rowItem.Add(item.Tel);
                    rowItem.Add(item.Avail_score.ToString());
                    // Money always shows two decimals, for example 12.5 becomes "12.50".
                    rowItem.Add(item.Money.ToString("f2"));
                    string statusText = Common.Utils.GetMemberStatus(item.Status);
                    rowItem.Add(statusText);
                    rowItem.Add("查看");
                    rowItem.Add("消费");
                    this.dgvDataList.Rows.Add(rowItem.ToArray());
                    // This pauses the UI thread 10 ms per row, so a full page of 14 rows adds
                    // about 140 ms before the bind ends.
                    Thread.Sleep(10);
                }
            }
            // The first bind after InitData leaves focus in the keyword box; later binds move it
            // to the grid.
            if (!_isFirst)
            {
                this.dgvDataList.Focus();
            }
            else
            {
                this.tbKeyWord.Focus();
            }
            _isFirst = false;
        }

        /// <summary>
        /// Loads the full member record on a worker thread before opening payment. A non-numeric id
        /// throws inside the task, and the continuation reads the fault, so nothing is shown.
        /// </summary>
        private void MemberPay(string memberid = "")
        {
            Task.Factory.StartNew(() =>
            {
                this.GetMemberDetailByCardNum(memberid);
            })
                .ContinueWith(t => { var error = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted)
                .ContinueWith(t => { t.Dispose(); });
        }

        private void MemberDetail(string cardNum = "", string statusText = "", int id = 0)
        {
            // Expired members show a message instead of the detail view.
            if (statusText.Trim().Equals("已过期"))
            {
                LFMessageBox.Show("提示：会员不存在！", "消息提示");
                return;
            }
            this.ShowDetailFrm(cardNum, id);
        }

        private void GetMemberDetailByCardNum(string memberid)
        {
            // The lookup uses only the numeric id; the card number argument is left empty.
            var rspModel = _memberService.GetMemberDetail("", Convert.ToInt32(memberid));
            if (rspModel.Result == ResultCode.Success)
            {
                MemberInfo model = rspModel.Data;
                InvokeAction(() => { ShowPayOrderFrm(model); });
            }
            else { InvokeAction(() => { MessageBox.Show(string.Format("提示：{0}", rspModel.Message), "消息提示"); }); }
        }

        /// <summary>
        /// 会员消费
        /// </summary>
        private void ShowPayOrderFrm(MemberInfo memberInfo)
        {
            // The payment window is gated by permission "11", which is checked here on the UI
            // thread rather than before the fetch.
            var b = StrUtil.IsPower(GlobalCacheService.Instance.Session.Job, GlobalCacheService.Instance.Session.rule_id, "11");
            if (!b)
            {
                LFMessageBox.Show("提示：您还有未拥有该权限功能！", "提示");
                return;
            }
            if (memberInfo != null)
            {
                PayOrderPreFrm framePayOrderPre = new PayOrderPreFrm(_appContext, this._memberService, memberInfo);
                // Opened without blocking and owned by this form, so the list stays usable behind
                // it.
                framePayOrderPre.Show(this);
                framePayOrderPre.BringToFront();
                framePayOrderPre.TopMost = true;
            }
        }

        private void CloseForm()
        {
            base.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        /// <summary>
        /// Called with no argument on every exit path of GetDataList, so the default false releases
        /// the lock.
        /// </summary>
        private void SetSearchStatusLock(bool status = false)
        {
            this._isSearchLock = status;
        }

        /// <summary>
        /// Leaves the grid with no rows or columns, hides the mask and disables the pager.
        /// </summary>
        private void SetLivewClear()
        {
            this.ucPager.SetPageWhereInit();
            this.SetMaskLayerVisible();
            this.dgvDataList.Rows.Clear();
            this.dgvDataList.Columns.Clear();
        }

        /// <summary>
        /// The designer places plMaskContainer at Y 578, below the 560 px client area. Moving it to
        /// (0,0) brings it into view, and because it was added to Controls first it draws above the
        /// list. Any earlier content is removed first, so only one view is shown at a time.
        /// </summary>
        private void LoadMaskContainer(Control control)
        {
            this.plMaskContainer.Controls.Clear();
            this.plMaskContainer.Controls.Add(control);
            this.plMaskContainer.Visible = true;
            this.plMaskContainer.Location = new Point(0, 0);
        }

        /// <summary>
        /// Handed to child views as ResultAction. It marks the return with _isBackStatus, clears
        /// the keyword but keeps _cardId, and reloads the current page.
        /// </summary>
        private void UnloadMaskContainer()
        {
            this._isBackStatus = true;
            if (this != null && !this.IsDisposed)
            {
                this.InvokeAction(() =>
                {
                    this.plMaskContainer.Controls.Clear();
                    this.plMaskContainer.Visible = false;
                    this.tbKeyWord.Text = "";
                    this._keyWord = "";
                    GetDataList();
                });
            }
        }

        /// <summary>
        /// 线程任务回车调用方法
        /// </summary>
        /// <param name="action"></param>
        private void InvokeAction(Action action)
        {
            // Invoke blocks the calling worker until the action has run on the UI thread.
            // Exceptions thrown inside the action are logged here and never reach the caller's
            // task.
            if (this != null && !this.IsDisposed)
            {
                try
                {
                    this.Invoke(action);
                }
                catch (Exception ex)
                {
                    LogUtil.ErrorLog(string.Empty, ex);
                }
            }
        }

        /// <summary>
        /// 设置mask可见性
        /// </summary>
        /// <param name="maskLayerShow"></param>
        private void SetMaskLayerVisible(bool maskLayerShow = false, bool pageShow = false)
        {
            // Both flags default to false, so a call with no arguments hides the loading text and
            // disables the pager.
            this.lblMaskLayer.Visible = maskLayerShow;
            this.pnlPage.Enabled = pageShow;
        }

        /// <summary>
        /// 设置底部导航条项背景色
        /// </summary>
        private void SetLabelBackColor(string lblName)
        {
            if (this._listCardTypeLabel != null && this._listCardTypeLabel.Count > 0)
            {
                int index = 0;
                this._listCardTypeLabel.ForEach(t =>
                {
                    if (t.Name.Equals(lblName))
                    {
                        this._tempLabelIndex = index;
                        t.BackColor = ColorService.Instance.NormalColor;
                    }
                    else
                    {
                        t.BackColor = Color.FromArgb(181, 181, 181);
                        index++;
                    }
                });

            }
        }

        /// <summary>
        /// Both filters are replaced together; calling with no arguments clears them.
        /// </summary>
        private void SetSearchWhereInfo(string cardId = "", string keyWord = "")
        {
            this._cardId = cardId;
            this._keyWord = keyWord;
        }

        /// <summary>
        /// Stretches the permission panel over the full 688×560 client area. With isShow false it
        /// only hides the panel; with true it loads the panel into the mask container, replacing
        /// any open child view.
        /// </summary>
        private void SetPersionMasker(bool isShow = false)
        {
            pnlPersionMaker.Location = new Point(0, 0);
            pnlPersionMaker.Size = new Size(688, 560);
            pnlPersionMaker.Visible = isShow;
            pnlPersionMaker.Dock = DockStyle.Fill;
            if (isShow)
            {
                this.LoadMaskContainer(pnlPersionMaker);
            }
        }

        /// <summary>
        /// Called from the constructor, before any card-type labels exist, and again on every theme
        /// change. The label loop then restores the highlight at _tempLabelIndex and greys the
        /// others.
        /// </summary>
        private void InitControlColor()
        {
            this.lblMaskLayer.ForeColor = ColorService.Instance.NormalColor;//遮罩层字体
            this.lblMemRegister.BackColor = ColorService.Instance.NormalColor;//会员注册
            this.lblMemSetting.BackColor = ColorService.Instance.NormalColor;//参数设置
            this.lblRecord.BackColor = ColorService.Instance.NormalColor;//会员记录查询
            this.pnlLvHeader.BackColor = ColorService.Instance.NormalColor; //表头
            this.lblSearch.BackColor = ColorService.Instance.NormalColor;//查询按钮颜色
            this.lblSplit.BackColor = ColorService.Instance.NormalColor;//导灰条色块
            if (this._listCardTypeLabel != null && this._listCardTypeLabel.Count > 0)//底部导航条项背景色
            {
                for (int i = 0; i < this._listCardTypeLabel.Count; i++)
                {
                    if (i == this._tempLabelIndex)
                    {
                        this._listCardTypeLabel[i].BackColor = ColorService.Instance.NormalColor;
                    }
                    else
                    {
                        this._listCardTypeLabel[i].BackColor = Color.FromArgb(181, 181, 181);
                    }
                }
            }
        }

        /// <summary>
        /// ColorService raises this event. The handler calls InitControlColor directly with no
        /// InvokeAction, so it runs on whichever thread raises it.
        /// </summary>
        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            this.InitControlColor();
        }
    }
}
