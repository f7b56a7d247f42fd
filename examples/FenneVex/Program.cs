using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Resources;

namespace FenneVex
{
    /// <summary>
    /// Example host standing in for the main program, which is not part of this repository: it
    /// initialises the settings and images, takes the session from the settings (the sign-in is a
    /// stand-in), loads every plug-in beside it and shows one entry per plug-in.
    /// "FenneVex.exe &lt;plug-in&gt;" opens that plug-in's form at once.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            GlobalCacheService.Instance.Init(System.Windows.Forms.Application.StartupPath);
            ImagesContainer.InitImageContainer();
            System.Windows.Forms.Application.EnableVisualStyles();
            HostForm host = new HostForm();
            if (args.Length > 0)
            {
                host.Shown += (s, e) => host.OpenPlugIn(args[0]);
            }
            System.Windows.Forms.Application.Run(host);
        }
    }
}
