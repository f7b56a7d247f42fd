/*
 * Builds the check-in plug-in form: it first gives the cached check-in config a default custom
 * ring path when that path is empty, then passes the app context and a scanner service to
 * CheckInFrm.
 */
using System.IO;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.CheckIn
{
    public class CheckInPlugIn : IPlugIn
    {
        public IAppContext AppContext { get; set; }

        public BaseForm CreatePlugInForm()
        {
            // The custom ring is kept beside the program unless the settings name another file.
            var config = GlobalCacheService.Instance.CheckInConfigInfo;
            if (string.IsNullOrEmpty(config.CustomRingPath))
            {
                config.CustomRingPath = Path.Combine(GlobalCacheService.Instance.StartupPath, "Sound", "custom.wav");
            }
            // Each call builds a new scanner service, over a member repository that wraps a result
            // repository.
            return new CheckInFrm(AppContext, new ScannerService(new MemberRepository(new CommonResultRepository())));
        }
    }
}
