/*
 * A paging strip of three labels: a click on previous or next moves PageIndex by one when the move
 * is allowed, then raises PageChanged so a listener can load that page and set HasNextPage again.
 * Both property setters redraw the labels, so the page text and the enabled states follow every
 * assignment. PageSize is only stored here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Cash.Controls
{
    /// <summary>
    /// Previous / next page for the settlement records: the list knows no page count, so "next"
    /// is open while the page shown is full.
    /// </summary>
    public class AccountPager : UserControl
    {
        private readonly Label lblPre = new Label { Text = "上一页", Dock = DockStyle.Right, Width = 60, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
        private readonly Label lblPage = new Label { Dock = DockStyle.Right, Width = 70, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Label lblNext = new Label { Text = "下一页", Dock = DockStyle.Right, Width = 60, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
        private int _pageIndex = 1;
        private bool _hasNextPage;

        /// <summary>Raised after a click on previous or next has changed PageIndex.</summary>
        public event EventHandler PageChanged;

        public AccountPager()
        {
            Controls.Add(lblPre);
            Controls.Add(lblPage);
            Controls.Add(lblNext);
            lblPre.Click += (s, e) => Turn(-1);
            lblNext.Click += (s, e) => Turn(1);
            ShowState();
        }

        public int PageSize { get; set; }

        public int PageIndex
        {
            get { return _pageIndex; }
            set { _pageIndex = value; ShowState(); }
        }

        public bool HasNextPage
        {
            get { return _hasNextPage; }
            set { _hasNextPage = value; ShowState(); }
        }

        private void Turn(int step)
        {
            // Previous works only above page 1, and next only while _hasNextPage is set. On page
            // 1, Turn(-1) changes nothing and raises no event.
            if ((step < 0 && _pageIndex > 1) || (step > 0 && _hasNextPage))
            {
                // This goes through the setter, so the labels are redrawn before listeners run.
                PageIndex = _pageIndex + step;
                if (PageChanged != null)
                {
                    PageChanged(this, EventArgs.Empty);
                }
            }
        }

        private void ShowState()
        {
            lblPage.Text = string.Format("第 {0} 页", _pageIndex);
            // For example, at page 1 previous is disabled, and next stays disabled until the owner
            // sets HasNextPage to true.
            lblPre.Enabled = _pageIndex > 1;
            lblNext.Enabled = _hasNextPage;
        }
    }
}
