/*
 * Shows the pre-authorisation orders ten per page and opens the settlement and settings dialogs.
 * Load registers the two configured hot keys on this window and shows page 1. WndProc turns
 * WM_HOTKEY id 7 into a reload and id 8 into a settlement, and FormClosed unregisters both ids and
 * the colour handler. Every grid refresh goes through LoadOrders, which shares one Page object
 * with the service and the pager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.PrePay.Controls;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.PrePay
{
    /// <summary>
    /// 预授权：the pre-authorisation orders, page by page, with the settlement and the settings
    /// (whose two hot keys this window receives).
    /// </summary>
    public partial class CashPlugInFrm : BaseForm
    {
        /// <summary>Hot key ids of SettingsFrm: 7 quick order lookup (PrePaySettlementKey), 8 settlement (PrePayAccountKey).</summary>
        private const int QueryHotKeyId = 7;
        private const int AccountHotKeyId = 8;

        private readonly IAppContext _appContext;
        private readonly ICashService _cashService;
        private readonly ICashWaterService _cashWaterService;
        /// <summary>
        /// The same Page object goes to the service and to cashUCPage, so whatever the service
        /// records on it is what the pager shows.
        /// </summary>
        private readonly Page _page = new Page { CurrentPage = 1, PageSize = 10 };

        public CashPlugInFrm(IAppContext appContext, CashService cashService, CashService cashWaterService)
        {
            _appContext = appContext;
            _cashService = cashService;
            _cashWaterService = cashWaterService;
            InitializeComponent();
            // Without this the grid would add a column for each public property of the bound data;
            // only the six designer columns, bound by DataPropertyName, should show.
            dgvOrders.AutoGenerateColumns = false;
            cashUCPage.InitEvent(LoadOrders);
            InitControlColor();
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
        }

        private void CashPlugInFrm_Load(object sender, EventArgs e)
        {
            RegisterHotKey(GlobalCacheService.Instance.ProgramConfig.PrePaySettlementKey, QueryHotKeyId);
            RegisterHotKey(GlobalCacheService.Instance.ProgramConfig.PrePayAccountKey, AccountHotKeyId);
            LoadOrders(1);
        }

        private void CashPlugInFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            HotKeysUtil.UnregHotKey(Handle, QueryHotKeyId);
            HotKeysUtil.UnregHotKey(Handle, AccountHotKeyId);
            ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        private void RegisterHotKey(string hotKey, int id)
        {
            // A blank configured key leaves that id unregistered. For example, "Ctrl + Shift + F5"
            // parses to modifiers 0x6 (0x2 | 0x4) and key 116 (Keys.F5). RegHotKey drops any
            // earlier key on the id before registering.
            if (!string.IsNullOrWhiteSpace(hotKey))
            {
                uint[] keySet = HotKeysUtil.StringToHotKey(hotKey);
                HotKeysUtil.RegHotKey(Handle, keySet[0], keySet[1], id);
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == HotKeysUtil.WM_HOTKEY)
            {
                // WParam carries the id given at registration. The lookup key also brings this
                // window to the front before it reloads page 1.
                if (m.WParam.ToInt32() == QueryHotKeyId)
                {
                    Activate();
                    LoadOrders(1);
                }
                else if (m.WParam.ToInt32() == AccountHotKeyId)
                {
                    lblAccount_Click(this, EventArgs.Empty);
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 加载预授权订单（第 currentPage 页）
        /// </summary>
        private void LoadOrders(int currentPage = 1, bool isResetCtr = false)
        {
            _page.CurrentPage = currentPage;
            var result = _cashService.GetPrePayOrderList(_page, string.Empty, string.Empty);
            // On failure the grid keeps its previous rows; only the message and the pager text
            // change.
            if (result.Result != ResultCode.Success)
            {
                lblMessage.Text = result.Message;
                cashUCPage.SetCtrSetText(_page);
                return;
            }
            lblMessage.Text = string.Empty;
            dgvOrders.DataSource = result.Data;
            cashUCPage.ShowControl(_page);
        }

        private void dgvOrders_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Status 5 shows 已完成, 4 shows 已撤销, and any other int, for example 3, shows 已授权.
            // FormattingApplied stops the grid from formatting the text again, and values that are
            // not ints pass through unchanged.
            if (e.Value is int && dgvOrders.Columns[e.ColumnIndex] == colStatus)
            {
                int status = (int)e.Value;
                e.Value = status == 5 ? "已完成" : status == 4 ? "已撤销" : "已授权";
                e.FormattingApplied = true;
            }
            else if (e.Value is int && dgvOrders.Columns[e.ColumnIndex] == colAddTime)
            {
                e.Value = UnixTimeUtil.UnixTimeToDateTime((int)e.Value);
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// 结算
        /// </summary>
        private void lblAccount_Click(object sender, EventArgs e)
        {
            // A null result means there is no earlier settlement, shown as 无. The using block
            // disposes the dialog because ShowDialog does not dispose it on close, and the list
            // reloads from page 1 whatever the dialog returned.
            SettlementItem last = _cashWaterService.GetLastSettlement(1);
            string lastTime = last == null ? "无" : UnixTimeUtil.UnixTimeToDateTime(last.EndTime);
            using (AccountFrm frm = new AccountFrm(lastTime, _cashWaterService, _cashService))
            {
                frm.ShowDialog(this);
            }
            LoadOrders(1);
        }

        /// <summary>
        /// 设置（快捷键注册在本窗口上）
        /// </summary>
        private void lblSettings_Click(object sender, EventArgs e)
        {
            // The settings dialog gets this window's handle, so the keys it registers arrive in
            // this window's WndProc.
            using (SettingsFrm frm = new SettingsFrm(Handle))
            {
                frm.ShowDialog(this);
            }
        }

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            LoadOrders(1);
        }

        private void InitControlColor()
        {
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
            dgvOrders.ColumnHeadersDefaultCellStyle.BackColor = ColorService.Instance.NormalColor;
        }

        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }
    }
}
