using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Controls
{
    /// <summary>
    /// The order grid: a DataGridView drawn double-buffered, so that rows re-coloured from the
    /// background loops do not flicker.
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        public DataGridViewEx()
        {
            DoubleBuffered = true;
        }
    }
}
