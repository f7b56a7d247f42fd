using System;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Controls
{
    /// <summary>
    /// One order-kind tab of the navigation strip: its title, a colour bar (lblBackground) that
    /// marks the selected tab, and a badge (lblTip) with the number of new orders.
    /// </summary>
    public partial class UCMenuControl : UserControl
    {
        /// <summary>Raised with this control as sender when any part of the tab is clicked.</summary>
        public event EventHandler OnMenuClickHandler;

        public UCMenuControl()
        {
            InitializeComponent();
            lblTitle.Click += MenuClick;
            lblBackground.Click += MenuClick;
            lblTip.Click += MenuClick;
        }

        public void SetTitleValue(string title)
        {
            lblTitle.Text = title;
        }

        private void MenuClick(object sender, EventArgs e)
        {
            if (OnMenuClickHandler != null)
            {
                OnMenuClickHandler(this, e);
            }
        }
    }
}
