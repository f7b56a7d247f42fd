using FenneVex;
using MelreRo.FenneVex.Plugin.WangOrder;
using MelreRo.FenneVex.PluginApi;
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
            Assert.Same(form, host.OpenPlugIn("WangOrder"));
            form.Close();
        }
    }
}
