// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
using System.Threading.Tasks;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;
namespace CalneLia.Core.CloudConnector
{
    public interface IApplicationActivator
    {
        Task<List<ApplicationOption>> GetOptionsAsync();
        Task<bool> OnSiteEnablingAsync(IEntityRole accountancyPractice);
        Task OnSiteEnabledAsync(IEntityRole accountancyPractice);
        Task OnSiteDisabledAsync();
        Task<bool> OnCompanyEnablingAsync(IEntityRole accountancyPractice, ICompanyRole company);
        Task OnCompanyEnabledAsync(IEntityRole accountancyPractice, ICompanyRole company);
    }
}
