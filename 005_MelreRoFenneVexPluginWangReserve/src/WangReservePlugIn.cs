/*
 * The host sets AppContext first; CreatePlugInForm then passes it into a new WangReserveForm.
 */
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.WangReserve
{
    public class WangReservePlugin : IPlugIn
    {
        public IAppContext AppContext { get; set; }

        public BaseForm CreatePlugInForm()
        {
            return new WangReserveForm(AppContext);
        }
    }
}
