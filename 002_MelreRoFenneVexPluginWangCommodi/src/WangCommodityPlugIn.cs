/*
 * AppContext must be set before CreatePlugInForm, which hands it to a new WangCommodityForm on
 * each call.
 */
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.WangCommodity
{
    public class WangCommodityPlugin : IPlugIn
    {
        public IAppContext AppContext { get; set; }

        public BaseForm CreatePlugInForm()
        {
            return new WangCommodityForm(AppContext);
        }
    }
}
