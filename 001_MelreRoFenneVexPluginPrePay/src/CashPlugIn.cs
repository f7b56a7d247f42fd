/*
 * Builds the plugin's form on request, passing it the context held in AppContext and two
 * separately built cash services, each with its own order repositories and WinForms notifier.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.PrePay
{

    public class CashPlugIn : IPlugIn
    {
        /// <summary>
        /// Passed to the form as is, so it should be set before CreatePlugInForm runs.
        /// </summary>
        public IAppContext AppContext { get; set; }

        public PluginApi.BaseForm CreatePlugInForm()
        {
            // Every call makes a new form and new services, and the two services share no objects.
            return new CashPlugInFrm(AppContext, new CashService(new OrderRepository(new CommonResultRepository()), new OrderRepository(new CommonResultRepository()), new WinformNotifyService()), new CashService(new OrderRepository(new CommonResultRepository()), new OrderRepository(new CommonResultRepository()), new WinformNotifyService()));
        }
    }

}
