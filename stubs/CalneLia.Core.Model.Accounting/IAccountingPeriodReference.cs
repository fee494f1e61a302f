// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector;
namespace CalneLia.Core.Model.Accounting
{
    public interface IAccountingPeriodReference : IContext
    {
        FindContextResult FindContext(string type, DateTime? startDate, DateTime? endDate);
    }
}
