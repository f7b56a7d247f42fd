using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Member.Controls
{
    /// <summary>A double-buffered grid, so the list does not flicker while rows are added.</summary>
    public class DataGridViewEx : DataGridView
    {
        public DataGridViewEx()
        {
            DoubleBuffered = true;
        }
    }
}
