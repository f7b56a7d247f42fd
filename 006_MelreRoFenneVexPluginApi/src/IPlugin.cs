/*
 * A plug-in holds a settable app context and builds its BaseForm on request.
 */
using System;
using System.Windows.Forms;

namespace MelreRo.FenneVex.PluginApi
{
    public interface IPlugIn
    {
        IAppContext AppContext { get; set; }
        BaseForm CreatePlugInForm();
    }
}
