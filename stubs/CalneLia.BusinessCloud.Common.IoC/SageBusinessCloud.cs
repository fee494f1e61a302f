// Stand-in for the maker's CalneLia.BusinessCloud.Common library: the log category of the cloud clients.
namespace CalneLia.BusinessCloud.Common.IoC
{
    public class SageBusinessCloud
    {
    }
}
