/*
 * A Windows Forms form that also carries a settable plug-in name.
 */
using System.Windows.Forms;

namespace MelreRo.FenneVex.PluginApi
{
    public class BaseForm : Form
    {
        public string PlugInName { get; set; }
    }
}
