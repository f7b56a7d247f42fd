using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// The host's navigation entries (Config\NavigateConfig.json); a plug-in checks that its own
    /// entry is there.
    /// </summary>
    public class NavigateConfig
    {
        public List<Navigate> Navigates { get; set; }
    }

    public class Navigate
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }
}
