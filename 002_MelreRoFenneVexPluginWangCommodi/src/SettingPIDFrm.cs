/*
 * Setting DialogResult is what closes the dialog when it is shown with ShowDialog. An empty PID,
 * including whitespace since GetPID trims, leaves the dialog open with the tip, and Enter in the
 * box runs the same check. The caller reads GetPID after an OK result.
 */
using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;

namespace MelreRo.FenneVex.Plugin.WangCommodity
{
    /// <summary>
    /// Asks for the merchant's Alipay partner id (PID); OK only with a PID entered.
    /// </summary>
    public partial class SettingPIDFrm : Form
    {
        public SettingPIDFrm()
        {
            InitializeComponent();
            this.lblSure.BackColor = ColorService.Instance.NormalColor;
            this.lblSure.Click += new EventHandler(lblSure_Click);
            this.lblCancel.Click += (s, e) => this.DialogResult = DialogResult.Cancel;
            this.txtPID.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) lblSure_Click(s, e); };
        }

        public string GetPID()
        {
            return this.txtPID.Text.Trim();
        }

        void lblSure_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(GetPID()))
            {
                this.lblTip.Text = "请输入PID";
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
