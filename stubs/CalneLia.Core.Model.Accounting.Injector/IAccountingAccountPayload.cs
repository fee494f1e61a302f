// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Model.Accounting.Injector
{
    public interface IAccountingAccountPayload : IAccountingPayload
    {
        Guid Id { get; }
        string Code { get; }
        string Name { get; }
    }
}
