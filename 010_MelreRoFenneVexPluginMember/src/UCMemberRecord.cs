/*
 * Paged search of member consumption records. Loading the control, the search button and pager
 * page changes all go through GetDataList. GetDataList queries the service on a background task
 * and rebuilds the grid on the UI thread. The back button returns control to the host through
 * ResultAction.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Member
{
    /// <summary>会员记录查询: members' consumption records from the back-end, newest first; closes through ResultAction.</summary>
    public partial class UCMemberRecord : UserControl
    {
        private IAppContext _appContext;
        private IMemberService _memberService;
        /// <summary>
        /// Starts at page 1 with 14 rows per page. The same instance is handed to ucPager and
        /// passed to GetMemberRecords on every query, so both work from one paging object.
        /// </summary>
        private Page _page = new Page { CurrentPage = 1, PageSize = 14 };

        public Action ResultAction { get; set; }

        public UCMemberRecord(IAppContext appContext, IMemberService memberService)
        {
            InitializeComponent();
            _appContext = appContext;
            _memberService = memberService;
            lblSearch.BackColor = lblBack.BackColor = pnlLvHeader.BackColor = ColorService.Instance.NormalColor;
            lblBack.Click += (s, e) => ResultAction?.Invoke();
            lblSearch.Click += (s, e) =>
            {
                // The pager is reset before a new keyword is queried, so a search does not reuse
                // the paging of the previous one.
                ucPager.SetPageWhereInit();
                GetDataList();
            };
            ucPager.Page = _page;
            ucPager.OnPageChanged += (s, e) => GetDataList();
            Load += (s, e) => GetDataList();
        }

        private void GetDataList()
        {
            // The keyword is read here on the UI thread, before the task starts, because the
            // worker must not touch controls.
            string keyWord = tbKeyWord.Text.Trim();
            Task.Factory.StartNew(() =>
            {
                var rspModel = _memberService.GetMemberRecords(_page, keyWord);
                InvokeAction(() =>
                {
                    // Rows are cleared before the result is checked. A failed query therefore
                    // leaves an empty grid, shows the message box and skips redrawing the pager.
                    dgvDataList.Rows.Clear();
                    if (rspModel.Result != ResultCode.Success)
                    {
                        LFMessageBox.Show(rspModel.Message, "提示");
                        return;
                    }
                    foreach (var item in rspModel.Data.List)
                    {
                        // Addtime is converted from Unix time, and the four money columns use two
                        // decimals, so 8 shows as 8.00.
                        dgvDataList.Rows.Add(UnixTimeUtil.UnixTimeToDateTime(item.Addtime), item.CardNum, item.Truename, item.Disc_amount.ToString("f2"),
                            item.Balance.ToString("f2"), item.Cash.ToString("f2"), item.Mobile.ToString("f2"), item.Notes);
                    }
                    ucPager.DrawControl();
                });
            });
        }

        private void InvokeAction(Action action)
        {
            // As in the detail view, updates are skipped after disposal and Invoke failures are
            // logged instead of escaping the worker task.
            if (!IsDisposed)
            {
                try
                {
                    Invoke(action);
                }
                catch (Exception ex)
                {
                    LogUtil.ErrorLog(string.Empty, ex);
                }
            }
        }
    }
}
