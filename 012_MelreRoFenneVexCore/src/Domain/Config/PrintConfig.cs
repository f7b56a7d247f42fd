using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// Printing settings shared by every plug-in (Config\PrintConfig.json).
    /// </summary>
    public class PrintConfig
    {
        public string FontName { get; set; }
        /// <summary>Printers offered instead of the installed ones; empty means the installed ones.</summary>
        public List<string> SelfPrinters { get; set; }
    }
}
