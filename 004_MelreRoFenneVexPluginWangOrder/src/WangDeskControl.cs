/*
 * Shows one WangDesk as a tile with its table number, its Mix–Max range and a status label. A left
 * click toggles the selection. A right click selects the tile and opens a menu whose items send a
 * new status code to WangOrderService on a background thread. The status label changes only when
 * the service raises OnDeskUpdateCompeleted with a successful result for this table. The
 * constructor subscribes to two singleton events, and the Disposed handler removes them so the
 * singletons stop referencing the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;

namespace MelreRo.FenneVex.Plugin.WangOrder
{
    public partial class WangDeskControl : UserControl
    {
        /// <summary>
        /// Table_status on this object is overwritten in place when a matching update completes,
        /// and the menu handlers compare against it.
        /// </summary>
        private WangDesk wangDesk;
        private bool isSelected;

        /// <summary>
        /// The setter acts only on an actual change, so assigning the current value neither
        /// repaints nor raises OnSelectedChanged. The colours it sets mirror InitControlColor.
        /// </summary>
        public bool IsSelected 
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;

                    if (isSelected)
                    {
                        pnlWhite.BackColor = ColorService.Instance.NormalColor;
                        lblTableNum.ForeColor = Color.White;
                        lblRange.ForeColor = Color.White;
                    }
                    else
                    {
                        pnlWhite.BackColor = Color.White;
                        lblTableNum.ForeColor = ColorService.Instance.NormalColor;
                        lblRange.ForeColor = ColorService.Instance.NormalColor;
                    }

                    if (OnSelectedChanged != null)
                    {
                        OnSelectedChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        public event EventHandler OnSelectedChanged;

        public WangDeskControl(WangDesk desk)
        {
            wangDesk = desk;

            // This must run before the label texts are set, because it creates the labels. A desk
            // with Mix 1 and Max 5 shows "(1-5)".
            InitializeComponent();

            lblTableNum.Text = wangDesk.Table_num;
            lblRange.Text = string.Format("({0}-{1})", wangDesk.Mix, wangDesk.Max);
            lblStatus.Text = GetTableStatusString(wangDesk.Table_status);

            // Child controls receive their own mouse events rather than bubbling them to the
            // UserControl, so each handler is attached to the control and to every child.
            this.MouseEnter +=new EventHandler(WangDeskControl_MouseEnter);
            pnnBackground.MouseEnter += new EventHandler(WangDeskControl_MouseEnter);
            pnlWhite.MouseEnter += new EventHandler(WangDeskControl_MouseEnter);
            lblTableNum.MouseEnter += new EventHandler(WangDeskControl_MouseEnter);
            lblRange.MouseEnter += new EventHandler(WangDeskControl_MouseEnter);
            lblStatus.MouseEnter += new EventHandler(WangDeskControl_MouseEnter);

            this.MouseLeave += new EventHandler(WangDeskControl_MouseLeave);
            pnnBackground.MouseLeave += new EventHandler(WangDeskControl_MouseLeave);
            pnlWhite.MouseLeave += new EventHandler(WangDeskControl_MouseLeave);
            lblTableNum.MouseLeave += new EventHandler(WangDeskControl_MouseLeave);
            lblRange.MouseLeave += new EventHandler(WangDeskControl_MouseLeave);
            lblStatus.MouseLeave += new EventHandler(WangDeskControl_MouseLeave);

            this.MouseClick += new MouseEventHandler(WangDeskControl_MouseClick);
            pnnBackground.MouseClick += new MouseEventHandler(WangDeskControl_MouseClick);
            pnlWhite.MouseClick += new MouseEventHandler(WangDeskControl_MouseClick);
            lblTableNum.MouseClick += new MouseEventHandler(WangDeskControl_MouseClick);
            lblRange.MouseClick += new MouseEventHandler(WangDeskControl_MouseClick);
            lblStatus.MouseClick += new MouseEventHandler(WangDeskControl_MouseClick);

            menuItemDeskSetFree.Click += new EventHandler(menuItemDeskSetFree_Click);
            menuItemDeskSetOccupy.Click += new System.EventHandler(menuItemDeskSetOccupy_Click);
            menuItemDeskSetUnknow.Click += new EventHandler(menuItemDeskSetUnknow_Click);

            this.Disposed += new EventHandler(WangDeskControl_Disposed);
            WangOrderService.Instance.OnDeskUpdateCompeleted += new EventHandler<WangDeskUpdateArg>(Instance_OnDeskUpdateCompeleted);

            InitControlColor();
            ColorService.Instance.OnAppColorChanged += new EventHandler(Instance_OnAppColorChanged);
        }

        void WangDeskControl_Disposed(object sender, EventArgs e)
        {
            // Removing works with a new delegate instance because delegate equality compares the
            // target and the method.
            WangOrderService.Instance.OnDeskUpdateCompeleted -= new EventHandler<WangDeskUpdateArg>(Instance_OnDeskUpdateCompeleted);
            ColorService.Instance.OnAppColorChanged -= new EventHandler(Instance_OnAppColorChanged);
            StopUpdateStatus();
        }

        /// <summary>
        /// Keeps at most one status-update thread per control by aborting any running one before a
        /// new thread starts or the control is disposed.
        /// </summary>
        private void StopUpdateStatus()
        {
            if (threadUpdateStatus != null)
            {
                threadUpdateStatus.Abort();
                threadUpdateStatus = null;
            }
        }

        /// <summary>
        /// Updates for other tables and failed results are ignored. The label is set through
        /// InvokeAction, so it runs on the UI thread whatever thread raised the event.
        /// </summary>
        void Instance_OnDeskUpdateCompeleted(object sender, WangDeskUpdateArg e)
        {
            if (e.Result && e.Table_num == wangDesk.Table_num)
            {
                wangDesk.Table_status = e.Table_status;
                Action action = () =>
                                    {
                                        lblStatus.Text = GetTableStatusString(wangDesk.Table_status);
                                    };
                this.InvokeAction(action);            
            }
        }

        private void WangDeskControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A right click on an already selected tile leaves IsSelected unchanged, so no
                // selection event is raised before the menu opens.
                this.IsSelected = !this.IsSelected;
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.IsSelected = true;
                menuDesk.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Maps "0", "1" and "2" to their labels. Any other value, including null, yields an empty
        /// string.
        /// </summary>
        private string GetTableStatusString(string tableStatus)
        {
            string statusStr = string.Empty;
            if (tableStatus == "0")
            {
                statusStr = "空闲";
            }
            else if (tableStatus == "1")
            {
                statusStr = "占用";
            }
            else if (tableStatus == "2")
            {
                statusStr = "不可用";
            }
            return statusStr;
        }

        /// <summary>
        /// Hover always shows the highlighted look. Leave restores the plain look only for an
        /// unselected tile, so a selected tile stays highlighted.
        /// </summary>
        private void WangDeskControl_MouseEnter(object sender, EventArgs e)
        {
            pnlWhite.BackColor = ColorService.Instance.NormalColor;
            lblTableNum.ForeColor = Color.White;
            lblRange.ForeColor = Color.White;
        }

        private void WangDeskControl_MouseLeave(object sender, EventArgs e)
        {
            if (!isSelected)
            {
                pnlWhite.BackColor = Color.White;
                lblTableNum.ForeColor = ColorService.Instance.NormalColor;
                lblRange.ForeColor = ColorService.Instance.NormalColor;
            }
        }

        /// <summary>
        /// Skips the request when the desk already has status "2". The status is not changed
        /// locally, and the label waits for the service's completion event. IsBackground means the
        /// thread does not keep the process alive.
        /// </summary>
        void menuItemDeskSetUnknow_Click(object sender, EventArgs e)
        {
            if (wangDesk.Table_status != "2")
            {
                StopUpdateStatus();
                threadUpdateStatus = new System.Threading.Thread(DoUpdateStatus);
                threadUpdateStatus.IsBackground = true;
                threadUpdateStatus.Start("2");
            }
        }

        void menuItemDeskSetOccupy_Click(object sender, EventArgs e)
        {
            if (wangDesk.Table_status != "1")
            {
                StopUpdateStatus();
                threadUpdateStatus = new System.Threading.Thread(DoUpdateStatus);
                threadUpdateStatus.IsBackground = true;
                threadUpdateStatus.Start("1");
            }
        }

        void menuItemDeskSetFree_Click(object sender, EventArgs e)
        {
            if (wangDesk.Table_status != "0")
            {
                StopUpdateStatus();
                threadUpdateStatus = new System.Threading.Thread(DoUpdateStatus);
                threadUpdateStatus.IsBackground = true;
                threadUpdateStatus.Start("0");
            }
        }

        System.Threading.Thread threadUpdateStatus;
        /// <summary>
        /// Does nothing when AliPID is null or empty, or when Store is null. Otherwise it sends the
        /// shop id, this table number and the status code string passed to Thread.Start.
        /// </summary>
        private void DoUpdateStatus(object parameter)
        {
            string status = parameter.ToString();
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                WangOrderService.Instance.UpdateDeskStatus(WangOrderService.Instance.WangOrderConfig.AliPID, WangOrderService.Instance.WangOrderConfig.Store.Shop_id, wangDesk.Table_num, status);
            }
        }

        /// <summary>
        /// Skips a disposed control. Any exception from Invoke, such as one raised when no window
        /// handle exists, is logged instead of being thrown to the caller's thread.
        /// </summary>
        private void InvokeAction(Action action)
        {
            if (this != null && !this.IsDisposed)
            {
                try
                {
                    this.Invoke(action);
                }
                catch (Exception e)
                {
                    LogUtil.ErrorLog(string.Empty, e);
                }
            }
        }

        /// <summary>
        /// The outer panel always takes NormalColor, forming the border around the 78×78 inner
        /// panel. The inner panel and the labels follow the selection state.
        /// </summary>
        private void InitControlColor()
        {
            pnnBackground.BackColor = ColorService.Instance.NormalColor;

            if (isSelected)
            {
                pnlWhite.BackColor = ColorService.Instance.NormalColor;
                lblTableNum.ForeColor = Color.White;
                lblRange.ForeColor = Color.White;
            }
            else
            {
                pnlWhite.BackColor = Color.White;
                lblTableNum.ForeColor = ColorService.Instance.NormalColor;
                lblRange.ForeColor = ColorService.Instance.NormalColor;
            }
        }

        /// <summary>
        /// Re-applying the colours here makes the tile follow app colour changes. A tile hovered at
        /// that moment shows its unselected look until the pointer re-enters.
        /// </summary>
        void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }
    }
}
