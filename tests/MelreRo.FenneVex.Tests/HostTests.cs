/*
 * Checks the sample HostForm the way the main program uses it: opening a plug-in by name, and
 * running the handover from the host's entry buttons. The handover test reads its results from
 * printed output and from the Settlements.json file the program writes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenneVex;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Plugin.WangOrder;
using MelreRo.FenneVex.PluginApi;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>The example host creating a plug-in as the main program does.</summary>
    public class HostTests : TestBase
    {
        [Fact]
        public void OpenPlugInCreatesItWithTheHostAsAppContextAndHoldsItsForm()
        {
            HostForm host = new HostForm();
            host.Show();
            BaseForm form = host.OpenPlugIn("WangOrder");

            Assert.IsType<WangOrderForm>(form);
            Assert.Equal("WangOrder", form.PlugInName);
            Assert.Same(host, Field<IAppContext>(form, "appContext"));
            Assert.Same(form, host.GetPluginForms()["WangOrder"]);
            // A second OpenPlugIn with the same name returns the form already held instead of
            // making another.
            Assert.Same(form, host.OpenPlugIn("WangOrder"));
            form.Close();
        }

        [Fact]
        public void HandoverSettlesCashAndPreAuthorisationsForTheSignedInMember()
        {
            HostForm host = new HostForm();
            host.Show();
            // Any AccountFrm still open after 45 seconds is closed by this timer, so the test
            // cannot hang. The timer still being enabled after the click shows the click returned
            // before that point.
            var fallback = new Timer { Interval = 45000 };
            fallback.Tick += (s, e) => { fallback.Stop(); foreach (Form f in System.Windows.Forms.Application.OpenForms.OfType<Form>().Where(f => f.Name == "AccountFrm").ToList()) f.Close(); };
            fallback.Start();
            Field<FlowLayoutPanel>(host, "_entries").Controls.OfType<Button>().Single(b => b.Text == "交班").PerformClick();
            Assert.True(fallback.Enabled);

            Assert.NotNull(WaitForPrint("admin", alsoText: "109.50"));
            Assert.NotNull(WaitForPrint("admin", alsoText: "4780.00"));
            var saved = JArray.Parse(File.ReadAllText(Path.Combine(StartupPath, "Data", "Settlements.json")));
            Assert.Equal(new[] { 0, 1 }, saved.Select(s => (int)s["is_pre"]).ToArray());
        }
    }
}
