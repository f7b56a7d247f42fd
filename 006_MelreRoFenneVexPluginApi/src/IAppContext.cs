/*
 * Exposes a read-only native window handle, which plug-ins receive as their AppContext.
 */
using System;

namespace MelreRo.FenneVex.PluginApi
{
    public interface IAppContext
    {
        IntPtr MainHandle { get; }
    }
}
