// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
namespace CalneLia.Core.Model.Accounting.Injector
{
    public interface IAccountingEntryPayload : IAccountingPayload
    {
        Guid Id { get; }
        IEnumerable<IAccountingEntryLinePayload> Lines { get; }
    }
}
