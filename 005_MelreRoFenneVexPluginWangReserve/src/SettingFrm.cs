using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.WangReserve
{
    /// <summary>
    /// 口碑预订参数设置：PID、门店、新订单监听与提醒、打印机。保存后由 OnConfigChanged 通知主界面。
    /// </summary>
    public partial class SettingFrm : Form
    {
        private IAppContext appContext;

        private Thread threadLoadStores;

        /// <summary>
        /// Maps each store radio button to its store. It is cleared together with the buttons in
        /// ClearStores, so selectedStore only ever refers to a store that is on screen.
        /// </summary>
        private Dictionary<RadioButton, WangCommodityStore> dicStores = new Dictionary<RadioButton, WangCommodityStore>();

        private WangCommodityStore selectedStore;

        public SettingFrm(IAppContext appContext)
        {
            InitializeComponent();
            this.appContext = appContext;
            // The Tag must hold a file-name pattern with one {0} slot, which the state name
            // "normal" fills.
            this.pbClose.Image = ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));
            this.pbClose.Click += new EventHandler(lblCancel_Click);
            this.pbClose.MouseEnter += ControlCommStyle.ImageMouseEnter;
            this.pbClose.MouseLeave += ControlCommStyle.ImageMouseLeave;
            this.pbClose.MouseDown += ControlCommStyle.ImageMouseDown;
            this.pbClose.MouseUp += ControlCommStyle.ImageMouseUp;
            this.lblSave.MouseEnter += ControlCommStyle.ControlMouseEnter;
            this.lblSave.MouseLeave += ControlCommStyle.ControlMouseLeave;
            this.lblSave.MouseDown += ControlCommStyle.ControlMouseDown;
            this.lblSave.MouseUp += ControlCommStyle.ControlMouseUp;
            this.lblSave.Click += new EventHandler(lblSave_Click);
            this.lblCancel.MouseEnter += ControlCommStyle.CancelControlMouseEnter;
            this.lblCancel.MouseLeave += ControlCommStyle.CancelControlMouseLeave;
            this.lblCancel.MouseDown += ControlCommStyle.CancelControlMouseDown;
            this.lblCancel.MouseUp += ControlCommStyle.CancelControlMouseUp;
            this.lblCancel.Click += new EventHandler(lblCancel_Click);
            this.linkLabelLoadStores.LinkClicked += (s, e) => LoadStores(this.txtPID.Text.Trim());
            this.Load += new EventHandler(SettingFrm_Load);
            // The printer list must be filled before Load runs, because SettingFrm_Load selects
            // the saved printer only if that name is already in the list.
            InitSystemPrinter();
            InitControlColor();
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            // The load runs on a background thread, so the handler touches controls only through
            // InvokeAction. DoClose removes both singleton subscriptions.
            WangReserveService.Instance.OnStoreListLoadCompeleted += Instance_OnStoreListLoadCompeleted;
        }

        void SettingFrm_Load(object sender, EventArgs e)
        {
            WangReserveConfig config = WangReserveService.Instance.WangReserveConfig;
            this.txtPID.Text = config.AliPID;
            this.chkAutoCheckOrder.Checked = config.AutoMonitorOrder;
            this.chkNewOrderNotify.Checked = config.NewOrderNotify;
            // A saved name that is null or not in the list leaves the combo with no selection.
            // Saving then writes an empty string.
            if (this.cmbPrinter.Items.Contains(config.PrintName ?? string.Empty))
            {
                this.cmbPrinter.SelectedItem = config.PrintName;
            }
            LoadStores(config.AliPID);
        }

        void lblSave_Click(object sender, EventArgs e)
        {
            // This writes into the shared config object before saving. Store becomes null when no
            // store button is checked, including when the list has not arrived yet.
            WangReserveConfig config = WangReserveService.Instance.WangReserveConfig;
            config.AliPID = this.txtPID.Text.Trim();
            config.Store = selectedStore;
            config.AutoMonitorOrder = this.chkAutoCheckOrder.Checked;
            config.NewOrderNotify = this.chkNewOrderNotify.Checked;
            config.PrintName = this.cmbPrinter.SelectedItem != null ? this.cmbPrinter.SelectedItem.ToString() : string.Empty;
            WangReserveService.Instance.SaveConfig();
            DoClose();
        }

        void lblCancel_Click(object sender, EventArgs e)
        {
            DoClose();
        }

        /// <summary>
        /// Stops any running load and unsubscribes from both singleton events, so the services stop
        /// calling back into the closed form.
        /// </summary>
        void DoClose()
        {
            if (threadLoadStores != null)
            {
                threadLoadStores.Abort();
                threadLoadStores = null;
            }
            WangReserveService.Instance.OnStoreListLoadCompeleted -= Instance_OnStoreListLoadCompeleted;
            ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
            ClearStores();
            appContext = null;
            this.Close();
        }

        private void InitSystemPrinter()
        {
            try
            {
                // Configured self printers take precedence. Installed printers are used only when
                // that list is null or empty. The three names are filtered by exact match.
                IEnumerable<string> printers = GlobalCacheService.Instance.PrintConfig.SelfPrinters != null && GlobalCacheService.Instance.PrintConfig.SelfPrinters.Count > 0
                    ? GlobalCacheService.Instance.PrintConfig.SelfPrinters
                    : PrinterSettings.InstalledPrinters.Cast<string>();
                foreach (string printer in printers.Where(p => p != "Fax" && p != "Microsoft XPS Document Writer" && p != "PDF-XChange 3.0"))
                {
                    this.cmbPrinter.Items.Add(printer);
                }
            }
            catch (Exception ex)
            {
                // On failure the combo keeps whatever was added before the error.
                LogUtil.ErrorLog("加载打印机异常", ex);
            }
        }

        private void LoadStores(string pid)
        {
            // The list is cleared first, so an empty PID leaves no buttons and no selected store.
            ClearStores();
            if (!string.IsNullOrEmpty(pid))
            {
                if (threadLoadStores != null)
                {
                    threadLoadStores.Abort();
                    threadLoadStores = null;
                }
                // The PID goes in as the thread start argument. Any earlier load thread has been
                // replaced.
                threadLoadStores = new Thread(obj => WangReserveService.Instance.LoadStores(obj.ToString(), 1, 99));
                threadLoadStores.IsBackground = true;
                threadLoadStores.Start(pid);
            }
        }

        void Instance_OnStoreListLoadCompeleted(object sender, WangCommodityStoreListArg e)
        {
            if (e.Result)
            {
                InvokeAction(() =>
                {
                    ClearStores();
                    // A null store list produces no buttons.
                    foreach (WangCommodityStore store in e.Stores ?? new List<WangCommodityStore>())
                    {
                        RadioButton rbtStoreItem = new RadioButton();
                        rbtStoreItem.Text = store.Main_shop_name;
                        if (!string.IsNullOrEmpty(store.Branch_shop_name))
                        {
                            // The branch name is shown in full-width parentheses, e.g.
                            // "Main（Branch）".
                            rbtStoreItem.Text = rbtStoreItem.Text + "（" + store.Branch_shop_name + "）";
                        }
                        rbtStoreItem.AutoSize = true;
                        rbtStoreItem.CheckedChanged += new EventHandler(rbtStoreItem_CheckedChanged);
                        this.dicStores.Add(rbtStoreItem, store);
                        this.flowLayoutStores.Controls.Add(rbtStoreItem);
                        WangReserveConfig config = WangReserveService.Instance.WangReserveConfig;
                        // Checking the button raises CheckedChanged, which sets selectedStore. The
                        // saved store therefore survives a Save with no change. Stores are matched
                        // by Shop_id.
                        if (config.Store != null && store.Shop_id == config.Store.Shop_id)
                        {
                            rbtStoreItem.Checked = true;
                        }
                    }
                });
            }
            // Cleared even when the result failed, so no later step tries to abort a thread that
            // has already finished.
            this.threadLoadStores = null;
        }

        void rbtStoreItem_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtStore = sender as RadioButton;
            // The previously checked button also raises this event when it is unchecked. Only the
            // newly checked button updates selectedStore.
            if (rbtStore != null && rbtStore.Checked && this.dicStores.ContainsKey(rbtStore))
            {
                selectedStore = this.dicStores[rbtStore];
            }
        }

        void ClearStores()
        {
            this.flowLayoutStores.Controls.Clear();
            this.dicStores.Clear();
            selectedStore = null;
        }

        void InitControlColor()
        {
            this.pnlTitle.BackColor = ColorService.Instance.NormalColor;
            this.lblSave.BackColor = ColorService.Instance.NormalColor;
        }

        void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }

        private void InvokeAction(Action action)
        {
            // A disposed form is skipped. Exceptions from Invoke are logged and swallowed.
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
    }
}
