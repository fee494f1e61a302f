// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Model.Accounting
{
    /// <summary>An update of the accounting, as read from an update log.</summary>
    public interface IAccountingUpdateEvent
    {
        Guid Uuid { get; }
        DateTime Date { get; }
        string Author { get; }
        string Origin { get; }
        UpdateAction Action { get; }
        string ObjectType { get; }
    }
}
