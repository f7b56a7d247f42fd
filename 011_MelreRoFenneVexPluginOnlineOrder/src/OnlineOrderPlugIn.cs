/*
 * Builds the online-order list form when the host asks for it. One CommonResultRepository is
 * shared by the order and other repositories. One OnlineOrderLocalService is shared by
 * OnlineOrderService and the form, and the host's AppContext is passed through.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    public class OnlineOrderPlugIn : IPlugIn
    {
        public IAppContext AppContext { get; set; }

        public BaseForm CreatePlugInForm()
        {
            CommonResultRepository commonResultRepository = new CommonResultRepository();
            OnlineOrderLocalService onlineOrderLocalService = new OnlineOrderLocalService();
            OnlineOrderService onlineOrderService = new OnlineOrderService(new OnlineOrderRepository(commonResultRepository), onlineOrderLocalService);
            return new OnlineOrderListFrm(AppContext, onlineOrderService, onlineOrderLocalService, new OtherService(new OtherRespository(commonResultRepository)));
        }
    }
}
