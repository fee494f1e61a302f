// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Model.Contact
{
    public interface ICompanyRole
    {
        string Id { get; }
        string InstitutionId { get; }
        Guid CloudConnectorId { get; set; }
        ICompanyPerson CompanyPerson { get; }
        bool IsEntity { get; }
        Guid? ErmId { get; }
        bool LinkUpEnabled { get; }
    }
}
