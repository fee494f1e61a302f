using System.Collections.Generic;

namespace CalneLia.MireVan.Services.Interfaces
{
    /// <summary>The portable mode's manager: the companies extracted to this laptop.</summary>
    public interface IPortableManager
    {
        List<string> GetExtractedCompaniesCode();
    }
}
