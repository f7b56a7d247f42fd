/*
 * Hands the host a new order form built around the app context the host assigned to this plugin.
 */
using System;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.WangOrder
{
    public class WangOrderPlugin : IPlugIn
    {
        public IAppContext AppContext { get; set; }

        public BaseForm CreatePlugInForm()
        {
            // Assign AppContext before this call, because the form gets its current value, even
            // null.
            WangOrderForm form = new WangOrderForm(AppContext);
            return form;
        }
    }
}
