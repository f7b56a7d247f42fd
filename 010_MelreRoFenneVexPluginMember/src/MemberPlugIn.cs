/*
 * Plugin entry: the host sets AppContext, then CreatePlugInForm builds the member list form with a
 * member service over its repositories.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Member
{
    public class MemberPlugIn : IPlugIn
    {
        public IAppContext AppContext { get; set; }

        public BaseForm CreatePlugInForm()
        {
            return new MemberListFrm(AppContext, new MemberService(new MemberRepository(new CommonResultRepository())));
        }
    }
}
