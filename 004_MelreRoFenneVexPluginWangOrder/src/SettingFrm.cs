/*
 * Edits the plugin's order and printing settings in a borderless, draggable dialog. The Load
 * handler copies WangOrderService's config into the controls, and the save label copies them back
 * and calls SaveConfig before closing. Stores for the merchant PID are fetched on a background
 * thread, and the result comes back through the service's OnStoreListLoadCompeleted event. The
 * handler marshals onto the UI thread to build one radio button per store, and dicStores maps each
 * button back to its store so the checked one becomes selectedStore. The close image, cancel and
 * save all end in DoClose, which stops the loader, unsubscribes, clears the stores and signals the
 * host window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Resources;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Common;
using System.Drawing.Printing;
using System.Threading;

namespace MelreRo.FenneVex.Plugin.WangOrder
{
    public partial class SettingFrm : Form
    {
        #region form mouse move
        /// <summary>
        /// Offset of the cursor inside the grabbed control at mouse-down, less one pixel;
        /// DragFormMove subtracts it from the screen cursor position to place the form.
        /// </summary>
        int _formX;
        int _formY;

        private void DragFormDown(object sender, MouseEventArgs e)
        {
            // Example: pressing at (100, 20) inside the title panel stores (99, 19); with the
            // cursor later at screen (600, 300) the form moves to Left 501, Top 281.
            _formX = e.X - 1;
            _formY = e.Y - 1;
        }

        private void DragFormMove(object sender, MouseEventArgs e)
        {
            // The form moves only while the left button is held, so hovering over the title does
            // nothing.
            if (e.Button == MouseButtons.Left)
            {
                Left = Cursor.Position.X - _formX;
                Top = Cursor.Position.Y - _formY;
            }
        }
        #endregion

        private IAppContext appContext;

        /// <summary>
        /// Filled by the store-list handler and emptied by ClearStores, so a lookup succeeds only
        /// for buttons from the list currently shown.
        /// </summary>
        private Dictionary<RadioButton, WangCommodityStore> dicStores = new Dictionary<RadioButton, WangCommodityStore>();

        protected override CreateParams CreateParams
        {
            get
            {
                // The flag is ORed into the base class style rather than replacing it, so the
                // other class styles are kept.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x00020000;   // 启用阴影  
                return cp;
            }
        }

        public SettingFrm(IAppContext appContext)
        {
            // Must run first, because every line below attaches handlers to controls that the
            // designer code creates.
            InitializeComponent();
            this.appContext = appContext;
            this.pnlTitle.MouseDown += new MouseEventHandler(DragFormDown);
            this.pnlTitle.MouseMove += new MouseEventHandler(DragFormMove);
            this.lblSettingName.MouseDown += new MouseEventHandler(DragFormDown);
            this.lblSettingName.MouseMove += new MouseEventHandler(DragFormMove);

            // The image name is built from the Tag pattern with "normal" filled into its
            // placeholder.
            this.pbClose.Image = global::MelreRo.FenneVex.Resources.ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));
            this.pbClose.Click += new EventHandler(pbClose_Click);
            this.pbClose.MouseEnter += new EventHandler(ControlCommStyle.ImageMouseEnter);
            this.pbClose.MouseLeave += new EventHandler(ControlCommStyle.ImageMouseLeave);
            this.pbClose.MouseDown += new MouseEventHandler(ControlCommStyle.ImageMouseDown);
            this.pbClose.MouseUp += new MouseEventHandler(ControlCommStyle.ImageMouseUp);
            this.lblSave.MouseEnter += new EventHandler(ControlCommStyle.ControlMouseEnter);
            this.lblSave.MouseLeave += new EventHandler(ControlCommStyle.ControlMouseLeave);
            this.lblSave.MouseDown += new MouseEventHandler(ControlCommStyle.ControlMouseDown);
            this.lblSave.MouseUp += new MouseEventHandler(ControlCommStyle.ControlMouseUp);
            this.lblSave.Click += new EventHandler(lblSave_Click);
            this.lblCancel.MouseEnter += new EventHandler(ControlCommStyle.CancelControlMouseEnter);
            this.lblCancel.MouseLeave += new EventHandler(ControlCommStyle.CancelControlMouseLeave);
            this.lblCancel.MouseDown += new MouseEventHandler(ControlCommStyle.CancelControlMouseDown);
            this.lblCancel.MouseUp += new MouseEventHandler(ControlCommStyle.CancelControlMouseUp);
            this.lblCancel.Click += new EventHandler(lblCancel_Click);
            this.lblTabOrder.Click += new EventHandler(lblTabOrder_Click);
            this.lblTabPrint.Click += new EventHandler(lblTabPrint_Click);
            this.linkLabelModifyPID.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelModifyPID_LinkClicked);
            this.Load += new EventHandler(SettingFrm_Load);
            // Printers are listed here, before Load runs, so SettingFrm_Load can find the saved
            // printer names among the combo items.
            InitSystemPrinter();
            InitControlColor();
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            // Detaching on FormClosed stops the shared ColorService from calling into this form
            // after it has closed.
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
            WangOrderService.Instance.OnStoreListLoadCompeleted += new EventHandler<WangCommodityStoreListArg>(Instance_OnStoreListLoadCompeleted);
            // Sent with 0,0 when the dialog is built; DoClose sends the same message with 1,1.
            Win32Utils.SendMessage(appContext.MainHandle, 1133, 0, 0);
        }

        void SettingFrm_Load(object sender, EventArgs e)
        {
            InitControlColor();
            WangOrderConfig config = WangOrderService.Instance.WangOrderConfig;
            // With no config, the controls keep their designer defaults and no store load is
            // started.
            if (config != null)
            {
                // While the dialog is open, lblPID is the only place the PID is kept; lblSave
                // writes it back to AliPID.
                lblPID.Text = config.AliPID;
                // Mono raises Load before the form notes the thread that made its window, so an
                // Invoke from a loader started here could run on the loader itself, making store
                // buttons that are never drawn. Shown comes after.
                Shown += (s, a) => LoadStores(config.AliPID);
                this.chkAutoCheckOrder.Checked = config.AutoMonitorOrder;
                this.chkCustomerHeader.Checked = config.IsPrintCustomer;
                this.txtCustomerHeader.Text = config.CustomerHeader;
                // A saved name is selected only if InitSystemPrinter listed it. Otherwise the
                // combo has no selection, and saving then stores an empty name.
                if (this.cmbCustomerPrinter.Items.Contains(config.CustomerPrintName))
                {
                    this.cmbCustomerPrinter.SelectedItem = config.CustomerPrintName;
                }
                this.chkShopHeader.Checked = config.IsPrintShoper;
                this.txtShopHeader.Text = config.ShoperHeader;
                if (this.cmbShopPrinter.Items.Contains(config.ShoperPrintName))
                {
                    this.cmbShopPrinter.SelectedItem = config.ShoperPrintName;
                }
                this.chkKitchenHeader.Checked = config.IsPrintKitchener;
                this.txtKitchenHeader.Text = config.KitchenerHeader;
                if (this.cmbKitchenPrinter.Items.Contains(config.KitchenerPrintName))
                {
                    this.cmbKitchenPrinter.SelectedItem = config.KitchenerPrintName;
                }
                this.chkNewOrderNotify.Checked = config.NewOrderNotify;
                this.chbAutoPrintNewOrder.Checked = config.AutoPrintNew;
                this.cbAutoPrintPay.Checked = config.AutoPrintPay;
                this.cbPrintLine.Checked = config.PrintLine;
                // Items run "1" to "10", so a count of 3 selects index 2. Zero, negative or
                // too-large counts leave nothing selected.
                if (config.PrintLineCount > 0 && config.PrintLineCount <= this.cbPrintLineNum.Items.Count)
                {
                    this.cbPrintLineNum.SelectedIndex = config.PrintLineCount - 1;
                }
            }
        }

        /// <summary>
        /// Gives the chosen tab's underline the theme color at 2px and the other one silver at 1px,
        /// then swaps which of the two filled panels is visible.
        /// </summary>
        void lblTabPrint_Click(object sender, EventArgs e)
        {
            this.lblTabPrintNotify.BackColor = ColorService.Instance.NormalColor;
            this.lblTabPrintNotify.Height = 2;
            this.lblTabOrderNotify.BackColor = Color.Silver;
            this.lblTabOrderNotify.Height = 1;
            this.pnlOrderContainer.Visible = false;
            this.pnlPrintContainer.Visible = true;
        }

        void lblTabOrder_Click(object sender, EventArgs e)
        {
            this.lblTabOrderNotify.BackColor = ColorService.Instance.NormalColor;
            this.lblTabOrderNotify.Height = 2;
            this.lblTabPrintNotify.BackColor = Color.Silver;
            this.lblTabPrintNotify.Height = 1;
            this.pnlOrderContainer.Visible = true;
            this.pnlPrintContainer.Visible = false;
        }

        void lblSave_Click(object sender, EventArgs e)
        {
            // With no config nothing is written, but the dialog still closes.
            WangOrderConfig config = WangOrderService.Instance.WangOrderConfig;
            if (config != null)
            {
                config.AliPID = this.lblPID.Text;
                // selectedStore is null unless a store button got checked in this session, so
                // saving before the list arrives, or after it was cleared, sets Store to null.
                config.Store = selectedStore;
                config.AutoMonitorOrder = this.chkAutoCheckOrder.Checked;
                config.IsPrintCustomer = this.chkCustomerHeader.Checked;
                config.CustomerHeader = this.txtCustomerHeader.Text;
                if (this.cmbCustomerPrinter.SelectedItem != null)
                {
                    config.CustomerPrintName = this.cmbCustomerPrinter.SelectedItem.ToString();
                }
                else
                {
                    config.CustomerPrintName = string.Empty;
                }
                config.IsPrintShoper = this.chkShopHeader.Checked;
                config.ShoperHeader = this.txtShopHeader.Text;
                if (this.cmbShopPrinter.SelectedItem != null)
                {
                    config.ShoperPrintName = this.cmbShopPrinter.SelectedItem.ToString();
                }
                else
                {
                    config.ShoperPrintName = string.Empty;
                }
                config.IsPrintKitchener = this.chkKitchenHeader.Checked;
                config.KitchenerHeader = this.txtKitchenHeader.Text;
                if (this.cmbKitchenPrinter.SelectedItem != null)
                {
                    config.KitchenerPrintName = this.cmbKitchenPrinter.SelectedItem.ToString();
                }
                else
                {
                    config.KitchenerPrintName = string.Empty;
                }
                config.NewOrderNotify = this.chkNewOrderNotify.Checked;
                config.AutoPrintNew = this.chbAutoPrintNewOrder.Checked;
                config.AutoPrintPay = this.cbAutoPrintPay.Checked;
                config.PrintLine = this.cbPrintLine.Checked;
                // The chosen item text is parsed back to a number, e.g. "4" gives 4. No selection
                // stores 0, which Load treats as out of range.
                if (this.cbPrintLineNum.SelectedItem != null)
                {
                    int count = 0;
                    int.TryParse(this.cbPrintLineNum.SelectedItem.ToString(), out count);
                    config.PrintLineCount = count;
                }
                else
                {
                    config.PrintLineCount = 0;
                }
                WangOrderService.Instance.SaveConfig();
            }
            DoClose();
        }

        private void InitSystemPrinter()
        {
            try
            {
                List<string> listPrinters = new List<string>();
                // Printers from the cached print config are used first; installed system printers
                // are read only when that list is null or empty.
                if (GlobalCacheService.Instance.PrintConfig.SelfPrinters != null && GlobalCacheService.Instance.PrintConfig.SelfPrinters.Count() > 0)
                {
                    listPrinters = GlobalCacheService.Instance.PrintConfig.SelfPrinters;
                    // The same three names are filtered from either source. Each remaining name is
                    // added to all three combos after the designer's two fixed items.
                    var printers = listPrinters.Cast<string>().Where(printer => printer != "Fax" && printer != "Microsoft XPS Document Writer" && printer != "PDF-XChange 3.0");
                    foreach (string printer in printers)
                    {
                        this.cmbCustomerPrinter.Items.Add(printer);
                        this.cmbShopPrinter.Items.Add(printer);
                        this.cmbKitchenPrinter.Items.Add(printer);
                    }
                    return;
                }
                //获取本机全部打印机名称
                PrinterSettings.StringCollection printers2 = PrinterSettings.InstalledPrinters;
                var printers3 = printers2.Cast<string>().Where(printer => printer != "Fax" && printer != "Microsoft XPS Document Writer" && printer != "PDF-XChange 3.0");
                foreach (string printer in printers3)
                {
                    this.cmbCustomerPrinter.Items.Add(printer);
                    this.cmbShopPrinter.Items.Add(printer);
                    this.cmbKitchenPrinter.Items.Add(printer);
                }
            }
            catch (Exception ex)
            {
                // On failure the combos keep whatever was added before the exception, at least the
                // two designer items.
                LogUtil.ErrorLog("加载打印机异常", ex);
            }
        }

        void lblCancel_Click(object sender, EventArgs e)
        {
            DoClose();
        }

        void pbClose_Click(object sender, EventArgs e)
        {
            DoClose();
        }

        /// <summary>
        /// Stops any running loader and detaches the store event before clearing the list.
        /// appContext is nulled only after SendMessage, which still needs its MainHandle.
        /// </summary>
        void DoClose()
        {
            if (threadLoadStores != null)
            {
                threadLoadStores.Abort();
                threadLoadStores = null;
            }
            WangOrderService.Instance.OnStoreListLoadCompeleted -= new EventHandler<WangCommodityStoreListArg>(Instance_OnStoreListLoadCompeleted);
            ClearStores();
            Win32Utils.SendMessage(appContext.MainHandle, 1133, 1, 1);
            appContext = null;
            this.Close();
        }

        /// <summary>
        /// Control changes go through InvokeAction because this can arrive off the UI thread. A
        /// failed result leaves the current list untouched, and the thread field is cleared in
        /// every case.
        /// </summary>
        void Instance_OnStoreListLoadCompeleted(object sender, WangCommodityStoreListArg e)
        {
            if (e.Result)
            {
                if (e.Stores != null && e.Stores.Count > 0)
                {
                    InvokeAction(() =>
                        {
                            foreach (WangCommodityStore store in e.Stores)
                            {
                                RadioButton rbtStoreItem = new RadioButton();
                                // Shows the main shop name, with the branch name in full-width
                                // parentheses when present: main "A" and branch "B" give "A（B）".
                                rbtStoreItem.Text = store.Main_shop_name;
                                if (!string.IsNullOrEmpty(store.Branch_shop_name))
                                {
                                    rbtStoreItem.Text = rbtStoreItem.Text + "（" + store.Branch_shop_name + "）";
                                }
                                rbtStoreItem.AutoSize = true;
                                // Attached before Checked may be set below, so restoring the saved
                                // store also fills selectedStore.
                                rbtStoreItem.CheckedChanged += new EventHandler(rbtStoreItem_CheckedChanged);
                                this.dicStores.Add(rbtStoreItem, store);
                                this.flowLayoutStores.Controls.Add(rbtStoreItem);
                                WangOrderConfig config = WangOrderService.Instance.WangOrderConfig;
                                // Matches the saved store by Shop_id. Radio buttons in one
                                // container exclude each other, so at most one stays checked.
                                if (config != null && config.Store != null && store.Shop_id == config.Store.Shop_id)
                                {
                                    rbtStoreItem.Checked = true;
                                }
                            }
                        });
                }
                else
                {
                    InvokeAction(() =>
                        {
                            ClearStores();
                        });
                }
            }
            // Marks that no loader is running, so DoClose and the next LoadStores have nothing to
            // abort.
            this.threadLoadStores = null;
        }

        WangCommodityStore selectedStore = null;

        void rbtStoreItem_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtStore = sender as RadioButton;
            // Only the button being turned on updates the selection. Buttons turning off, and
            // buttons no longer in dicStores, are ignored.
            if (rbtStore != null && rbtStore.Checked && this.dicStores.ContainsKey(rbtStore))
            {
                selectedStore = this.dicStores[rbtStore];
            }
        }

        void linkLabelModifyPID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SettingPIDFrm frmSettingPID = new SettingPIDFrm();
            if (frmSettingPID.ShowDialog() == DialogResult.OK)
            {
                // Stores are reloaded only when the PID actually changed; the new PID reaches the
                // config only on save.
                string oldPID = this.lblPID.Text;
                this.lblPID.Text = frmSettingPID.GetPID();
                if (oldPID != this.lblPID.Text)
                {
                    LoadStores(this.lblPID.Text);
                }
            }
        }

        Thread threadLoadStores;

        private void LoadStores(string pid)
        {
            // Clearing first means an empty PID leaves an empty store list and no selection.
            ClearStores();
            if (!string.IsNullOrEmpty(pid))
            {
                // Aborts a running fetch before starting another, so at most one loader is
                // tracked.
                if (threadLoadStores != null)
                {
                    threadLoadStores.Abort();
                    threadLoadStores = null;
                }
                // Binds to the object overload as a parameterized thread start; Start passes the
                // PID into it.
                threadLoadStores = new Thread(LoadStores);
                // As a background thread, it does not keep the process alive after the UI exits.
                threadLoadStores.IsBackground = true;
                threadLoadStores.Start(pid);
            }
        }

        private void LoadStores(object obj)
        {
            string pid = obj.ToString();
            WangOrderService.Instance.LoadStores(pid, 1, 99);
        }

        void ClearStores()
        {
            // Panel, map and selection are emptied together, so selectedStore never points at a
            // store whose button is gone.
            this.flowLayoutStores.Controls.Clear();
            this.dicStores.Clear();
            selectedStore = null;
        }

        #region control color

        /// <summary>
        /// Uses pnlOrderContainer's Visible state to decide which tab underline gets the theme
        /// color.
        /// </summary>
        void InitControlColor()
        {
            this.pnlTitle.BackColor = ColorService.Instance.NormalColor;
            this.lblSave.BackColor = ColorService.Instance.NormalColor;
            if (pnlOrderContainer.Visible)
            {
                this.lblTabOrderNotify.BackColor = ColorService.Instance.NormalColor;
                this.lblTabOrderNotify.Height = 2;
                this.lblTabPrintNotify.BackColor = Color.Silver;
                this.lblTabPrintNotify.Height = 1;
            }
            else
            {
                this.lblTabPrintNotify.BackColor = ColorService.Instance.NormalColor;
                this.lblTabPrintNotify.Height = 2;
                this.lblTabOrderNotify.BackColor = Color.Silver;
                this.lblTabOrderNotify.Height = 1;
            }
        }

        void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            // Reapplies the current theme color whenever ColorService reports a change.
            InitControlColor();
        }

        #endregion

        #region invoke

        private void InvokeAction(Action action)
        {
            if (this != null && !this.IsDisposed)
            {
                try
                {
                    // Invoke blocks the calling thread until the action has run on the UI thread.
                    // Any exception, including one from a form being torn down, is logged here
                    // instead of reaching the loader.
                    this.Invoke(action);
                }
                catch (Exception ex)
                {
                    LogUtil.ErrorLog(string.Empty, ex);
                }
            }
        }

        #endregion
    }
}
