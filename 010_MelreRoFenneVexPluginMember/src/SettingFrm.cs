/*
 * Edits one cached program setting. The constructor loads the checkbox from ProgramConfig and
 * wires Save, Cancel, hover styling and the theme colour. Save writes the checkbox back into the
 * cache, persists it with SaveConfigEnum.Loc and closes with DialogResult.OK, while Cancel closes
 * without touching the cache.
 */
using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Member
{
    /// <summary>
    /// 参数设置: the one setting this part reads, whether Enter confirms a payment
    /// (ProgramConfig.UseSingleVoucher, which PayOrderFrm puts aside while mobile pay is open).
    /// </summary>
    public partial class SettingFrm : Form
    {
        private IAppContext _appContext;

        public SettingFrm(IAppContext appContext)
        {
            InitializeComponent();
            _appContext = appContext;
            chkEnterPay.Checked = GlobalCacheService.Instance.ProgramConfig.UseSingleVoucher;
            lblSave.Click += lblSave_Click;
            lblCancel.Click += (s, e) => Close();
            lblSave.MouseEnter += ControlCommStyle.ControlMouseEnter;
            lblSave.MouseLeave += ControlCommStyle.ControlMouseLeave;
            InitControlColor();
            // The handler is removed again in FormClosed so the shared ColorService no longer
            // calls into a closed form.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        private void lblSave_Click(object sender, EventArgs e)
        {
            // The cache is updated before SaveConfig runs, so the saved configuration carries the
            // new value.
            GlobalCacheService.Instance.ProgramConfig.UseSingleVoucher = chkEnterPay.Checked;
            GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.Loc);
            DialogResult = DialogResult.OK;
            // The explicit Close also covers a form shown without ShowDialog, where setting
            // DialogResult alone does not close it.
            Close();
        }

        private void InitControlColor()
        {
            // The header and the Save button follow the theme colour, while Cancel keeps the fixed
            // grey set in the designer.
            pnlHeader.BackColor = lblSave.BackColor = ColorService.Instance.NormalColor;
        }

        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }
    }
}
