/*
 * Returns plug-in forms in a dictionary keyed by string.
 */
using System.Collections.Generic;
namespace MelreRo.FenneVex.PluginApi
{
    public interface IPluginFormHolder
    {
         Dictionary<string, BaseForm> GetPluginForms();
    }
}
