// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Model.Accounting.Injector
{
    public interface IAccountingThirdPartyAccountPayload : IAccountingPayload
    {
        Guid Id { get; }
        string Code { get; }
        string Name { get; }
        string CollectiveAccountCode { get; }
        string LastName { get; }
        string FirstName { get; }
        string Email { get; }
        string AdressLine1 { get; }
        string AdressLine2 { get; }
        string AdressLine3 { get; }
        string ZipCode { get; }
        string City { get; }
        string Country { get; }
        string InseeCode { get; }
        string Siren { get; }
        string Siret { get; }
        bool? Lettrable { get; }
    }
}
