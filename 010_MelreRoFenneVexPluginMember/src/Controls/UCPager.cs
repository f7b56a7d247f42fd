using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Plugin.Member.Controls
{
    /// <summary>
    /// Pager over a Page the list owns: the owner fills DataCount and calls DrawControl; the
    /// arrows change CurrentPage and raise OnPageChanged so the owner loads that page.
    /// </summary>
    public partial class UCPager : UserControl
    {
        public Page Page { get; set; }

        public event EventHandler OnPageChanged;

        public UCPager()
        {
            InitializeComponent();
            lblPrev.Click += (s, e) => GoTo(Page.CurrentPage - 1);
            lblNext.Click += (s, e) => GoTo(Page.CurrentPage + 1);
        }

        private int PageCount
        {
            get { return Page.PageSize <= 0 ? 0 : (Page.DataCount + Page.PageSize - 1) / Page.PageSize; }
        }

        private void GoTo(int pageNo)
        {
            if (pageNo < 1 || pageNo > PageCount)
            {
                return;
            }
            Page.CurrentPage = pageNo;
            DrawControl();
            OnPageChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Back to the first page, for a new search.</summary>
        public void SetPageWhereInit()
        {
            Page.CurrentPage = 1;
            Page.DataCount = 0;
            DrawControl();
        }

        public void DrawControl()
        {
            lblInfo.Text = string.Format("共 {0} 条，第 {1}/{2} 页", Page.DataCount, PageCount == 0 ? 0 : Page.CurrentPage, PageCount);
            lblPrev.Enabled = Page.CurrentPage > 1;
            lblNext.Enabled = Page.CurrentPage < PageCount;
        }
    }
}
