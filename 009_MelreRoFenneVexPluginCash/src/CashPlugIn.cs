/*
 * Builds the cash plugin's window. Each call creates two separate CashService instances, each over
 * two new order repositories and a notify service, and passes them with the host-set AppContext to
 * the form.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Cash
{
    public class CashPlugIn : IPlugIn
    {
        public IAppContext AppContext { get; set; }
        public BaseForm CreatePlugInForm()
        {
            CashService _service = new CashService(new OrderRepository(new CommonResultRepository()),
                new OrderRepository(new CommonResultRepository()),
                new WinformNotifyService());
            CashService cashSvc = new CashService(new OrderRepository(new CommonResultRepository()),
                new OrderRepository(new CommonResultRepository()), new WinformNotifyService());
            return new CashPlugInFrm(AppContext, _service, cashSvc);
        }
    }
}
