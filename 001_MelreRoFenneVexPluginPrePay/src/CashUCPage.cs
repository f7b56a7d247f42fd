/*
 * Runs a pager strip of five number labels plus first, previous, next and last labels over a Page
 * object's DataCount, PageSize and CurrentPage. The host calls InitEvent to wire the clicks and
 * hand over a GetDataList callback, then ShowControl with each Page it shows. ShowControl stores
 * that Page in _page, fills the number labels, highlights the current page and disables navigation
 * at the ends. Click handlers shift the visible window of page numbers themselves and then ask the
 * callback for the target page. With more than five pages and page 1 current, the window shows two
 * leading pages, "..." and the last two, and the handlers rewrite that layout as the user moves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Plugin.PrePay
{
    /// <summary>
    /// 收银元数据分页控件
    /// </summary>
    public partial class CashUCPage : UserControl
    {
        /// <summary>
        /// Callback that fetches and shows the requested page; every call in this control passes
        /// only the page number, so isResetCtr stays false.
        /// </summary>
        public delegate void GetDataList(int currentPage = 1, bool isResetCtr = false);

        /// <summary>
        /// Set only by InitEvent; every click handler invokes it, so InitEvent must run before the
        /// user can click.
        /// </summary>
        private GetDataList _getDataList;

        /// <summary>
        /// The Page last passed to ShowControl, shared by the click handlers and the colour
        /// refresh; handlers dereference it, so ShowControl must run before any click.
        /// </summary>
        private Page _page;

        public CashUCPage()
        {
            InitializeComponent();
            // _page is still null here, so this call changes no colours.
            InitControlColor();
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            // The handler is removed on Disposed so the singleton ColorService stops calling into
            // a disposed control.
            Disposed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        /// <summary>
        /// Calling this twice attaches every handler twice, so one click would then run its handler
        /// twice and fetch twice.
        /// </summary>
        public void InitEvent(GetDataList getDataList)
        {
            lblPre.Click += lblPageNumClick;
            lblNext.Click += lblPageNumClick;
            lblFirst.Click += lblPageNumClick;
            lblLast.Click += lblPageNumClick;

            lblNum1.Click += lblNumClick;
            lblNum2.Click += lblNumClick;
            lblNum3.Click += lblNumClick;
            lblNum4.Click += lblNumClick;
            lblNum5.Click += lblNumClick;

            _getDataList = getDataList;
        }

        /// <summary>
        /// 收银元总数据控件初始化
        /// </summary>
        public void ShowControl(Page page)
        {
            // Stored before anything else so later clicks and colour changes work on this Page.
            _page = page;
            int pageCount = GetPageCount(page);
            lblPageTotalCount.Text = page.DataCount.ToString();
            // All four navigation labels are re-enabled first, so the checks below only need to
            // disable the ones that do not apply to this page.
            setFormEnabled();
            SetFormLblText(page);
            // Runs after SetFormLblText because it reads the numbers that call just wrote into the
            // labels.
            SetLblPageNumsSta(page);
            // Zero or one page (for example DataCount 0) leaves nothing to move to, so all four
            // navigation labels are disabled.
            if (pageCount <= 1)
            {
                lblFirst.Enabled = false;
                lblPre.Enabled = false;
                lblNext.Enabled = false;
                lblLast.Enabled = false;
                return;
            }

            // On the first page only First and Previous are disabled; the early return skips the
            // last-page check, which cannot also match here because pageCount is at least 2.
            if (page.CurrentPage == 1)
            {
                lblFirst.Enabled = false;
                lblPre.Enabled = false;
                return;
            }

            if (page.CurrentPage == pageCount)
            {
                lblNext.Enabled = false;
                lblLast.Enabled = false;
            }
        }

        /// <summary>
        /// 计算总页数
        /// </summary>
        public int GetPageCount(Page page)
        {
            // A PageSize of 0 gives 0 pages instead of dividing by zero.
            if (page.PageSize == 0)
            {
                return 0;
            }

            // Ceiling division: DataCount 23 and PageSize 10 give 23 % 10 = 3, so 2 + 1 = 3 pages;
            // DataCount 20 gives exactly 2.
            int pageCount = page.DataCount % page.PageSize == 0
                ? page.DataCount / page.PageSize
                : page.DataCount / page.PageSize + 1;
            return pageCount;
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void SetCtrSetText(Page page)
        {
            // Resets the Page object passed in and blanks the number labels, but leaves
            // lblPageTotalCount and the label colours unchanged.
            page.DataCount = 0;
            page.CurrentPage = 1;
            lblNum1.Text = lblNum2.Text = lblNum3.Text = lblNum4.Text = lblNum5.Text = string.Empty;
            lblFirst.Enabled = lblLast.Enabled = lblPre.Enabled = lblNext.Enabled = false;
        }

        /// <summary>
        /// 启用所有翻页标签
        /// </summary>
        private void setFormEnabled()
        {
            lblFirst.Enabled = true;
            lblPre.Enabled = true;
            lblNext.Enabled = true;
            lblLast.Enabled = true;
        }

        /// <summary>
        /// 设置控件标签内容(页数)
        /// </summary>
        private void SetFormLblText(Page page)
        {
            // The labels are rewritten only on the first page, or on the last page when there are
            // more than five pages; on every other page they keep whatever the click handlers last
            // wrote.
            int pageCount = GetPageCount(page);
            if (page.CurrentPage == 1)
            {
                switch (pageCount)
                {
                    case 0:
                        lblNum1.Text = lblNum2.Text = lblNum3.Text = lblNum4.Text = lblNum5.Text = string.Empty;
                        break;
                    case 1:
                        lblNum1.Text = "1";
                        lblNum2.Text = lblNum3.Text = lblNum4.Text = lblNum5.Text = string.Empty;
                        break;
                    case 2:
                        lblNum1.Text = "1";
                        lblNum2.Text = "2";
                        lblNum3.Text = lblNum4.Text = lblNum5.Text = string.Empty;
                        break;
                    case 3:
                        lblNum1.Text = "1";
                        lblNum2.Text = "2";
                        lblNum3.Text = "3";
                        lblNum4.Text = lblNum5.Text = string.Empty;
                        break;
                    case 4:
                        lblNum1.Text = "1";
                        lblNum2.Text = "2";
                        lblNum3.Text = "3";
                        lblNum4.Text = "4";
                        lblNum5.Text = string.Empty;
                        break;
                    case 5:
                        lblNum1.Text = "1";
                        lblNum2.Text = "2";
                        lblNum3.Text = "3";
                        lblNum4.Text = "4";
                        lblNum5.Text = "5";
                        break;
                    // More than five pages: with 12 pages this gives 1, 2, ..., 11, 12.
                    default:
                        lblNum1.Text = "1";
                        lblNum2.Text = "2";
                        lblNum3.Text = "...";
                        lblNum4.Text = (pageCount - 1).ToString();
                        lblNum5.Text = pageCount.ToString();
                        break;
                }
            }
            else if (page.CurrentPage == pageCount && pageCount > 5)
            {
                // Last page of 12 gives the window 8, 9, 10, 11, 12, with the current page in
                // lblNum5.
                lblNum1.Text = (page.CurrentPage - 4).ToString();
                lblNum2.Text = (page.CurrentPage - 3).ToString();
                lblNum3.Text = (page.CurrentPage - 2).ToString();
                lblNum4.Text = (page.CurrentPage - 1).ToString();
                lblNum5.Text = page.CurrentPage.ToString();
            }
        }

        /// <summary>
        /// 设置当前页码标签状态
        /// </summary>
        private void SetLblPageNumsSta(Page page)
        {
            int num1 = 0;
            // TryParse leaves 0 when parsing fails, so "..." and blank labels count as 0 and match
            // only a CurrentPage of 0.
            Int32.TryParse(lblNum1.Text.Trim(), out num1);
            int num2 = 0;
            Int32.TryParse(lblNum2.Text.Trim(), out num2);
            int num3 = 0;
            Int32.TryParse(lblNum3.Text.Trim(), out num3);
            int num4 = 0;
            Int32.TryParse(lblNum4.Text.Trim(), out num4);
            int num5 = 0;
            Int32.TryParse(lblNum5.Text.Trim(), out num5);
            // Only the first label whose number equals CurrentPage is highlighted with the theme
            // colour and the other four are reset; if none matches, the colours stay as they were.
            if (page.CurrentPage == num1)
            {
                lblNum1.BackColor = ColorService.Instance.NormalColor;
                lblNum1.ForeColor = SystemColors.Control;
                lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor =
                    SystemColors.ActiveCaptionText;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control;
            }
            else if (page.CurrentPage == num2)
            {
                lblNum2.BackColor = ColorService.Instance.NormalColor;
                lblNum2.ForeColor = SystemColors.Control;
                lblNum1.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor =
                    SystemColors.ActiveCaptionText;
                lblNum1.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control;
            }
            else if (page.CurrentPage == num3)
            {
                lblNum3.BackColor = ColorService.Instance.NormalColor;
                lblNum3.ForeColor = SystemColors.Control;
                lblNum1.ForeColor = lblNum2.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor =
                    SystemColors.ActiveCaptionText;
                lblNum2.BackColor = lblNum1.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control;
            }
            else if (page.CurrentPage == num4)
            {
                lblNum4.BackColor = ColorService.Instance.NormalColor;
                lblNum4.ForeColor = SystemColors.Control;
                lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum5.ForeColor =
                    SystemColors.ActiveCaptionText;
                lblNum2.BackColor = lblNum3.BackColor = lblNum1.BackColor = lblNum5.BackColor = SystemColors.Control;
            }
            else if (page.CurrentPage == num5)
            {
                lblNum5.BackColor = ColorService.Instance.NormalColor;
                lblNum5.ForeColor = SystemColors.Control;
                lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor =
                    SystemColors.ActiveCaptionText;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum1.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// 设置前一页时的页码
        /// </summary>
        private void SetPageNumP(Page page)
        {
            int num1;
            Int32.TryParse(lblNum1.Text.Trim(), out num1);
            // Shifts only when the current page has moved left of the window, for example labels 6
            // to 10 with CurrentPage 5 become 5 to 9.
            if (page.CurrentPage < num1)
            {
                // In the ellipsis layout only the two leading numbers move; "...", lblNum4 and
                // lblNum5 stay as they are.
                if (lblNum3.Text == "...")
                {
                    lblNum1.Text = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim())
                        ? (int.Parse(lblNum1.Text) - 1).ToString()
                        : string.Empty;
                    lblNum2.Text = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim())
                        ? (int.Parse(lblNum2.Text) - 1).ToString()
                        : string.Empty;
                }
                else
                {
                    // Blank labels stay blank, so a window with fewer than five pages keeps its
                    // empty slots.
                    lblNum1.Text = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim())
                        ? (int.Parse(lblNum1.Text) - 1).ToString()
                        : string.Empty;
                    lblNum2.Text = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim())
                        ? (int.Parse(lblNum2.Text) - 1).ToString()
                        : string.Empty;
                    lblNum3.Text = !string.IsNullOrWhiteSpace(lblNum3.Text.Trim())
                        ? (int.Parse(lblNum3.Text) - 1).ToString()
                        : string.Empty;
                    lblNum4.Text = !string.IsNullOrWhiteSpace(lblNum4.Text.Trim())
                        ? (int.Parse(lblNum4.Text) - 1).ToString()
                        : string.Empty;
                    lblNum5.Text = !string.IsNullOrWhiteSpace(lblNum5.Text.Trim())
                        ? (int.Parse(lblNum5.Text) - 1).ToString()
                        : string.Empty;
                }
            }
        }

        /// <summary>
        /// 设置下一页时的页码
        /// </summary>
        private void SetPageNumNext(Page page)
        {
            int pageCount = GetPageCount(page);
            int currentPage = page.CurrentPage;
            // With five pages or fewer every page has its label (lblNum5 may be blank), so there
            // is nothing to shift.
            int num5;
            // Under the "..." layout lblNum5 holds the page count, so this can parse and the shift
            // below still applies.
            if (!int.TryParse(lblNum5.Text, out num5))
            {
                return;
            }
            // Shifts only when the current page has moved past the last visible number.
            if (currentPage > num5)
            {
                // A full next block fits, so the window moves to the next five pages and the first
                // of them is highlighted: labels 1 to 5 with 12 pages and CurrentPage 6 become 6
                // to 10.
                if (num5 + 5 <= pageCount)
                {
                    lblNum1.Text = (num5 + 1).ToString();
                    lblNum2.Text = (num5 + 2).ToString();
                    lblNum3.Text = (num5 + 3).ToString();
                    lblNum4.Text = (num5 + 4).ToString();
                    lblNum5.Text = (num5 + 5).ToString();
                    lblNum1.BackColor = ColorService.Instance.NormalColor;
                    lblNum1.ForeColor = SystemColors.Control;
                    lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor =
                        SystemColors.ActiveCaptionText;
                    lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor =
                        SystemColors.Control;
                }
                else
                {
                    // Not enough pages left for a full block, so the window becomes the last five
                    // pages: labels 6 to 10 with 12 pages and CurrentPage 11 become 8 to 12, and
                    // lblNum4 is highlighted.
                    lblNum1.Text = (pageCount - 4).ToString();
                    lblNum2.Text = (pageCount - 3).ToString();
                    lblNum3.Text = (pageCount - 2).ToString();
                    lblNum4.Text = (pageCount - 1).ToString();
                    lblNum5.Text = pageCount.ToString();
                    if (lblNum1.Text == currentPage.ToString())
                    {
                        lblNum1.BackColor = ColorService.Instance.NormalColor;
                        lblNum1.ForeColor = SystemColors.Control;
                        lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor =
                            SystemColors.ActiveCaptionText;
                        lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor =
                            SystemColors.Control;
                    }
                    else if (lblNum2.Text == currentPage.ToString())
                    {
                        lblNum2.BackColor = ColorService.Instance.NormalColor;
                        lblNum2.ForeColor = SystemColors.Control;
                        lblNum1.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor =
                            SystemColors.ActiveCaptionText;
                        lblNum1.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor =
                            SystemColors.Control;
                    }
                    else if (lblNum3.Text == currentPage.ToString())
                    {
                        lblNum3.BackColor = ColorService.Instance.NormalColor;
                        lblNum3.ForeColor = SystemColors.Control;
                        lblNum1.ForeColor = lblNum2.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor =
                            SystemColors.ActiveCaptionText;
                        lblNum1.BackColor = lblNum2.BackColor = lblNum4.BackColor = lblNum5.BackColor =
                            SystemColors.Control;
                    }
                    else if (lblNum4.Text == currentPage.ToString())
                    {
                        lblNum4.BackColor = ColorService.Instance.NormalColor;
                        lblNum4.ForeColor = SystemColors.Control;
                        lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum5.ForeColor =
                            SystemColors.ActiveCaptionText;
                        lblNum1.BackColor = lblNum2.BackColor = lblNum3.BackColor = lblNum5.BackColor =
                            SystemColors.Control;
                    }
                    else if (lblNum5.Text == currentPage.ToString())
                    {
                        lblNum5.BackColor = ColorService.Instance.NormalColor;
                        lblNum5.ForeColor = SystemColors.Control;
                        lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor =
                            SystemColors.ActiveCaptionText;
                        lblNum1.BackColor = lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor =
                            SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        /// Handles clicks on the five number labels; the sender's own text is the page requested.
        /// </summary>
        public void lblNumClick(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label == null)
            {
                return;
            }

            //点击时会产生移位，产生页码移位
            if (lblNum3.Text == "..." && label.Name == "lblNum4")
            {
                int num4 = 0;
                Int32.TryParse(lblNum4.Text.Trim(), out num4);
                // In the ellipsis layout, clicking lblNum4 fills the three slots before it, so 1,
                // 2, ..., 11, 12 with 11 clicked becomes 8, 9, 10, 11, 12; this runs before the
                // checks below, even when the page does not change.
                if (num4 - 3 > 0)
                {
                    lblNum3.Text = (num4 - 1).ToString();
                    lblNum2.Text = (num4 - 2).ToString();
                    lblNum1.Text = (num4 - 3).ToString();
                }
            }

            // "..." and blank labels are not page numbers, so clicks on them are ignored.
            if (label.Text == "..." || string.IsNullOrWhiteSpace(label.Text))
            {
                return;
            }
            int clickPageIndex = Convert.ToInt32(label.Text);

            // Clicking the page already shown triggers no fetch.
            if (this._page.CurrentPage == clickPageIndex)
            {
                return;
            }
            // CurrentPage is updated before the callback runs.
            _page.CurrentPage = int.Parse(label.Text);

            this._getDataList(clickPageIndex);
        }

        /// <summary>
        /// Handles First, Previous, Next and Last; the designer gives their Tag values as 1, 2, 3
        /// and 4, which pick the case below.
        /// </summary>
        private void lblPageNumClick(object sender, EventArgs e)
        {
            // Counted from _page before the callback runs, so a Page that the callback hands to
            // ShowControl does not change this value.
            int pageCount = GetPageCount(_page);
            Label label = sender as Label;

            switch (int.Parse(label.Tag.ToString()))
            {
                case 1: //第一页
                    _getDataList(1);
                    break;
                case 2: //前一页
                    // The fetch runs first and the window is shifted after it; _page is read again
                    // afterwards, so any Page the callback passed to ShowControl is the one
                    // SetPageNumP checks.
                    _getDataList(_page.CurrentPage - 1);
                    SetPageNumP(_page);
                    break;
                case 3: //下一页
                    _getDataList(_page.CurrentPage + 1);
                    // DisPlayPage first expands the ellipsis layout, then SetPageNumNext moves the
                    // window if the current page is past lblNum5.
                    DisPlayPage(true, pageCount);
                    SetPageNumNext(_page);
                    break;
                case 4: //最后一页
                    _getDataList(pageCount);
                    break;
            }
        }

        /// <summary>
        /// Acts only on the ellipsis layout; isDownPage picks which side of "..." is filled in with
        /// consecutive numbers.
        /// </summary>
        private void DisPlayPage(bool isDownPage, int PageCount)
        {
            if (lblNum3.Text == "...")
            {
                if (isDownPage)
                {
                    // Fills the slots after lblNum2 when three more pages exist: 1, 2, ..., 11, 12
                    // with 12 pages becomes 1, 2, 3, 4, 5.
                    int num2 = int.Parse(lblNum2.Text);
                    if (num2 + 3 > PageCount)
                    {
                        return;
                    }
                    lblNum3.Text = (num2 + 1).ToString();
                    lblNum4.Text = (num2 + 2).ToString();
                    lblNum5.Text = (num2 + 3).ToString();
                }
                else
                {
                    // Fills the slots before lblNum4 when num4 - 3 is still a valid page, the same
                    // shift lblNumClick applies on a click.
                    int num4 = int.Parse(lblNum4.Text);
                    if (num4 - 3 <= 0)
                    {
                        return;
                    }
                    lblNum3.Text = (num4 - 1).ToString();
                    lblNum2.Text = (num4 - 2).ToString();
                    lblNum1.Text = (num4 - 3).ToString();
                }
            }
        }

        private void InitControlColor()
        {
            // No Page has been shown yet at construction, so there is nothing to recolour until
            // ShowControl has run.
            if (_page != null)
            {
                SetLblPageNumsSta(_page);
            }
        }

        /// <summary>
        /// 切换皮肤时的事件监听
        /// </summary>
        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            // Reapplies the highlight so the current page label picks up the new
            // ColorService.NormalColor.
            this.InitControlColor();
        }
    }
}
