/*
 * Runs the cash plugin as its own program. It sets up the global cache from the startup folder,
 * sets the app key and secret, loads images and installs an empty shop config. It then runs the
 * plugin's form as the main window.
 */
using System;
using System.Windows.Forms;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Resources;
using MelreRo.FenneVex.Domain.Config;

namespace MelreRo.FenneVex.Plugin.Cash
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            string startupPath = System.Windows.Forms.Application.StartupPath;
            GlobalCacheService.Instance.Init(startupPath);
            // These assignments come after Init so they go into the ProgramConfig that Init sets
            // up.
            GlobalCacheService.Instance.ProgramConfig.LfKey = "YOUR_APP_KEY";
            GlobalCacheService.Instance.ProgramConfig.LfSecretKey = "YOUR_APP_SECRET";

            ImagesContainer.InitImageContainer();
            GlobalCacheService.Instance.ShopConfig = new ShopConfig() { Company = "", NickName = "", ShopName = "" };
            // Application.Run blocks until the plugin form closes, which ends the process.
            System.Windows.Forms.Application.Run(new CashPlugIn().CreatePlugInForm());
        }
    }
}
