/*
 * Shows and edits the plugin's print and store settings. The constructor fills the printer list
 * and applies theme colours. The Load handler wires drag and button handlers, copies the service's
 * stored config into the controls, and starts a background store lookup for the stored PID.
 * Results arrive through the service's completion event, which adds one radio button per store on
 * the UI thread and re-checks the saved store. Save writes the controls back into the same config
 * object and persists it; every close path runs DoClose, which unsubscribes, stops the lookup,
 * messages the main window and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using MelreRo.FenneVex.Common.PrintHelper;
using System.Drawing.Printing;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Plugin.WangCommodity
{
    public partial class SettingFrm : Form
    {
        /// <summary>
        /// Host context whose MainHandle receives the messages sent at load and close; DoClose sets
        /// it to null, so nothing may use it after the form has closed.
        /// </summary>
        IAppContext appContext = null;

        /// <summary>
        /// Worker running the current store lookup; it is non-null while a lookup is outstanding
        /// and is reset by the completion handler, by a newer lookup, or by DoClose.
        /// </summary>
        Thread threadLoadStores;

        /// <summary>
        /// Maps each generated store radio button back to its store so the CheckedChanged handler
        /// can recover it; filled by each completed lookup and emptied by ClearStores.
        /// </summary>
        Dictionary<RadioButton, WangCommodityStore> dicStores = new Dictionary<RadioButton, WangCommodityStore>();

        /// <summary>
        /// Store behind the checked radio button, or null after a clear; Save copies it into config
        /// as is, so saving with no store checked stores null.
        /// </summary>
        WangCommodityStore selectedStore;

        public SettingFrm(IAppContext appContext)
        {
            InitializeComponent();
            this.appContext = appContext;
            // Runs before Load, so the printer names are already in the list when Load selects
            // config.PrintName; they are appended after the designer's two fixed entries.
            this.InitSystemPrinter();
            this.InitControlColor();

            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            // Removing the handler on close keeps the long-lived ColorService from calling
            // InitControlColor on a disposed form and from holding this form alive.
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // WinForms reads this only when the window handle is created, so the added class
                // style affects new handles only.
                CreateParams result = base.CreateParams;
                result.ClassStyle |= 0x00020000; //0x00020000 表示启用阴影
                return result;
            }
        }

        /// <summary>
        /// Cursor offset inside the dragged control at mouse-down, minus one pixel; DragFormMove
        /// subtracts it from the screen cursor. Example: pressing at (50,10) stores (49,9), and a
        /// cursor at screen (600,300) moves the form to Left 551, Top 291.
        /// </summary>
        int _formX;
        int _formY;
        private void SettingFrm_Load(object sender, EventArgs e)
        {
            pnlTitle.MouseDown += new MouseEventHandler(DragFormDown);
            pnlTitle.MouseMove += new MouseEventHandler(DragFormMove);

            lblSettingName.MouseDown += new MouseEventHandler(DragFormDown);
            lblSettingName.MouseMove += new MouseEventHandler(DragFormMove);


            pbClose.Image = ImagesContainer.GetImage(string.Format(this.pbClose.Tag.ToString(), "normal"));
            this.pbClose.Click += new EventHandler(pbClose_Click);

            pbClose.MouseEnter += ControlCommStyle.ImageMouseEnter;
            pbClose.MouseLeave += ControlCommStyle.ImageMouseLeave;
            pbClose.MouseDown += ControlCommStyle.ImageMouseDown;
            pbClose.MouseUp += ControlCommStyle.ImageMouseUp;

            lblSave.MouseEnter += ControlCommStyle.ControlMouseEnter;
            lblSave.MouseLeave += ControlCommStyle.ControlMouseLeave;
            lblSave.MouseDown += ControlCommStyle.ControlMouseDown;
            lblSave.MouseUp += ControlCommStyle.ControlMouseUp;
            lblSave.Click += new EventHandler(lblSave_Click);

            lblCancel.MouseEnter += ControlCommStyle.CancelControlMouseEnter;
            lblCancel.MouseLeave += ControlCommStyle.CancelControlMouseLeave;
            lblCancel.MouseDown += ControlCommStyle.CancelControlMouseDown;
            lblCancel.MouseUp += ControlCommStyle.CancelControlMouseUp;
            lblCancel.Click += new EventHandler(lblCancel_Click);

            lblPrintTest.MouseEnter += ControlCommStyle.ControlMouseEnter;
            lblPrintTest.MouseLeave += ControlCommStyle.ControlMouseLeave;
            lblPrintTest.MouseDown += ControlCommStyle.ControlMouseDown;
            lblPrintTest.MouseUp += ControlCommStyle.ControlMouseUp;
            lblPrintTest.Click += new EventHandler(lblPrintTest_Click);

            this.linkLabelModifyPID.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelModifyPID_LinkClicked);

            // Subscribing before LoadStores starts the worker means even a fast result reaches the
            // handler.
            WangCommodityService.Instance.OnStoreListLoadCompeleted += Instance_OnStoreListLoadCompeleted;

            // Paired with the SendMessage in DoClose, which sends the same message with 1,1
            // instead of 0,0.
            Win32Utils.SendMessage(appContext.MainHandle, 1133, 0, 0);

            //加载设置
            WangCommodityConfig config = WangCommodityService.Instance.WangCommodityConfig;
            if (config != null)
            {
                // A PrintName that matches no list item, or a null one, leaves no selection, and
                // the test and save handlers must cope with that.
                this.cbPrinter.SelectedItem = config.PrintName;
                this.chkIsCustomer.Checked = config.IsCustomer;
                this.chkIsShoper.Checked = config.IsShoper;
                this.lblPID.Text = config.AliPID;

                this.LoadStores(config.AliPID);
            }


        }

        /// <summary>
        /// A failed result changes nothing, so the list stays as LoadStores cleared it; an empty
        /// successful result clears it again. All control changes go through InvokeAction so they
        /// run on the UI thread whichever thread raises the event.
        /// </summary>
        void Instance_OnStoreListLoadCompeleted(object sender, WangCommodityStoreListArg e)
        {
            if (e.Result)
            {
                if (e.Stores != null && e.Stores.Count > 0)
                {
                    InvokeAction(() =>
                    {
                        foreach (var item in e.Stores)
                        {
                            RadioButton rbt = new RadioButton();
                            rbt.Text = item.Main_shop_name;
                            if (!string.IsNullOrEmpty(item.Branch_shop_name))
                            {
                                rbt.Text = rbt.Text + "（" + item.Branch_shop_name + "）";
                            }
                            rbt.AutoSize = true;
                            rbt.CheckedChanged += new EventHandler(rbtStoreItem_CheckedChanged);

                            this.dicStores.Add(rbt, item);
                            this.flowLayoutStores.Controls.Add(rbt);

                            //选中已经设置的门店
                            var wangCommodityConfig = WangCommodityService.Instance.WangCommodityConfig;
                            if (wangCommodityConfig != null && wangCommodityConfig.Store != null && item.Shop_id == wangCommodityConfig.Store.Shop_id)
                            {
                                // Checking raises CheckedChanged, which sets selectedStore, so the
                                // saved store becomes the selection with no separate assignment;
                                // radio buttons sharing the panel uncheck one another.
                                rbt.Checked = true;
                            }
                        }
                    });
                }
                else
                {
                    this.InvokeAction(() =>
                    {
                        this.ClearStores();
                    });
                }

            }
            threadLoadStores = null;
        }

        void rbtStoreItem_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbt = sender as RadioButton;
            // The unchecking event of the previously checked button is ignored; only the newly
            // checked button updates selectedStore, and unchecking alone never resets it to null.
            if (rbt != null && rbt.Checked)
            {
                if (this.dicStores.ContainsKey(rbt))
                {
                    this.selectedStore = this.dicStores[rbt];
                }
            }
        }

        void linkLabelModifyPID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SettingPIDFrm sp = new SettingPIDFrm();
            if (sp.ShowDialog() == DialogResult.OK)
            {
                string oldPID = this.lblPID.Text;
                // The new PID is only shown here; it reaches config when Save is clicked.
                // Re-entering the same PID keeps the current list and selection.
                this.lblPID.Text = sp.GetPID();
                if (oldPID != this.lblPID.Text)
                {
                    this.LoadStores(this.lblPID.Text);
                }
            }

        }

        void LoadStores(string pid)
        {
            // Clearing first keeps stores from an earlier PID from showing under a new one; an
            // empty PID leaves the list empty and starts no worker.
            this.ClearStores();

            if (!string.IsNullOrEmpty(pid))
            {
                if (threadLoadStores != null)
                {
                    // Any lookup still running is stopped before the next starts, so at most one
                    // worker exists. The background flag keeps it from holding the process open.
                    threadLoadStores.Abort();
                    threadLoadStores = null;
                }
                threadLoadStores = new Thread(new ParameterizedThreadStart(LoadStores));
                threadLoadStores.IsBackground = true;
                threadLoadStores.Start(pid);
            }
        }

        void LoadStores(object obj)
        {
            string pid = obj.ToString();
            // Nothing is returned here; results come back only through OnStoreListLoadCompeleted.
            WangCommodityService.Instance.LoadStores(pid, 1, 99);
        }

        void ClearStores()
        {
            // Touches controls, so it must run on the UI thread; LoadStores and DoClose call it
            // there, and the completion handler calls it through InvokeAction.
            this.flowLayoutStores.Controls.Clear();
            this.dicStores.Clear();
            this.selectedStore = null;
        }

        void lblPrintTest_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected this throws, and the outer catch then shows the no-printer
                // message box; choosing the designer's first entry only updates the tip text.
                string printName = this.cbPrinter.SelectedItem.ToString();
                if (printName != "关闭打印功能")
                {
                    List<ContentProperty> listContent = new List<ContentProperty>();
                    listContent.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = "打印机连接测试", Font = new Font(GlobalCacheService.Instance.PrintConfig.FontName, 12, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
                    listContent.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("当前连接测试打印机：{0}", printName), Font = new Font(GlobalCacheService.Instance.PrintConfig.FontName, 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
                    listContent.Add(new ContentProperty() { ContentType = ContentTypeEnum.Line, Content = "-", Font = new Font(GlobalCacheService.Instance.PrintConfig.FontName, 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
                    listContent.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("{0} 测试打印结束", printName), Font = new Font(GlobalCacheService.Instance.PrintConfig.FontName, 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
                    listContent.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("打印时间：{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), Font = new Font(GlobalCacheService.Instance.PrintConfig.FontName, 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
                    listContent.Add(new ContentProperty() { ContentType = ContentTypeEnum.Line, Content = "-", Font = new Font(GlobalCacheService.Instance.PrintConfig.FontName, 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });

                    try
                    {
                        // Prints a six-item test receipt (title, printer name, divider, end line,
                        // timestamp, divider); print failures are logged and reported in the tip
                        // instead of propagating.
                        PrintUtil print = new PrintUtil(252);
                        print.Print(printName, listContent.ToArray());
                        this.lblPrintTestTip.Text = "提示:测试成功,可以正常使用";
                    }
                    catch (Exception ex)
                    {
                        LogUtil.ErrorLog("测试打印功能异常", ex);
                        this.lblPrintTestTip.Text = "提示:打印机测试打印异常";
                    }

                }
                else
                {
                    this.lblPrintTestTip.Text = "提示:请先选择对应打印机";
                }
            }
            catch (Exception)
            {
                LFMessageBox.Show("提示：您还未安装打印机，你检测电脑配置！", "提示");
            }
        }

        void lblSave_Click(object sender, EventArgs e)
        {
            // Edits the service's config object in place, then SaveConfig persists it; when config
            // is null nothing is saved, but the form still closes.
            WangCommodityConfig config = WangCommodityService.Instance.WangCommodityConfig;
            if (config != null)
            {
                //保存设置
                if (this.cbPrinter.SelectedItem != null)
                {
                    config.PrintName = this.cbPrinter.SelectedItem.ToString();
                }
                else
                {
                    // No selected printer is stored as an empty string, not null.
                    config.PrintName = string.Empty;
                }
                config.IsCustomer = this.chkIsCustomer.Checked;
                config.IsShoper = this.chkIsShoper.Checked;
                config.AliPID = lblPID.Text;
                config.Store = this.selectedStore;

                WangCommodityService.Instance.SaveConfig();
            }

            DoClose();
        }

        void pbClose_Click(object sender, EventArgs e)
        {
            this.DoClose();
        }

        void lblCancel_Click(object sender, EventArgs e)
        {
            this.DoClose();
        }

        void DoClose()
        {
            // Unsubscribing before aborting the worker stops a late completion from adding buttons
            // to the list that is about to be cleared.
            WangCommodityService.Instance.OnStoreListLoadCompeleted -= Instance_OnStoreListLoadCompeleted;

            if (threadLoadStores != null)
            {
                threadLoadStores.Abort();
                threadLoadStores = null;
            }
            this.ClearStores();

            Win32Utils.SendMessage(appContext.MainHandle, 1133, 1, 1);
            appContext = null;

            // Close raises FormClosed, which removes the colour-change handler added in the
            // constructor.
            this.Close();
        }

        /// <summary>
        /// 初始化系统打印机
        /// </summary>
        private void InitSystemPrinter()
        {
            try
            {
                //先找到下拉菜单打印机
                var printer = new List<string>();
                // A configured SelfPrinters list takes priority over the installed printers; both
                // branches leave out the same three virtual printer names.
                if (GlobalCacheService.Instance.PrintConfig.SelfPrinters != null && GlobalCacheService.Instance.PrintConfig.SelfPrinters.Count() > 0)
                {
                    printer = GlobalCacheService.Instance.PrintConfig.SelfPrinters;
                    //是否有该打印机
                    foreach (var item in printer.Cast<string>().Where(p => p != "Fax" && p != "Microsoft XPS Document Writer" && p != "PDF-XChange 3.0"))
                    {
                        this.cbPrinter.Items.Add(item);
                    }
                }
                else
                {
                    //先找到下拉菜单打印机
                    PrinterSettings.StringCollection Printers = PrinterSettings.InstalledPrinters;

                    //是否有该打印机
                    foreach (var item in Printers.Cast<string>().Where(p => p != "Fax" && p != "Microsoft XPS Document Writer" && p != "PDF-XChange 3.0"))
                    {
                        this.cbPrinter.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the list keeps only the entries already added, at least the
                // designer's two fixed ones.
                LogUtil.ErrorLog("加载打印机异常", ex);
            }
        }

        /// <summary>
        /// 拖动窗体按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragFormDown(object sender, MouseEventArgs e)
        {
            this._formX = e.X - 1;
            this._formY = e.Y - 1;
        }

        /// <summary>
        /// 拖动窗体鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragFormMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Left = Cursor.Position.X - this._formX;
                this.Top = Cursor.Position.Y - this._formY;
            }
        }

        void InvokeAction(Action action)
        {
            // Skips the call once the form is disposed. Invoke blocks the calling thread until the
            // action finishes on the UI thread; an exception is logged and swallowed, so the
            // calling thread keeps running.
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

        private void InitControlColor()
        {
            // Recolours the four accent controls from NormalColor; called at construction and on
            // every app colour change, so they follow the current theme.
            this.lblPrintTestTip.ForeColor = ColorService.Instance.NormalColor;
            this.lblPrintTest.BackColor = ColorService.Instance.NormalColor;
            lblSave.BackColor = ColorService.Instance.NormalColor;
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
        }

        void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            this.InitControlColor();
        }
    }
}
