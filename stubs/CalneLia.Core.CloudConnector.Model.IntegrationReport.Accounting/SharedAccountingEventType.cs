// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    public enum SharedAccountingEventType
    {
        Entry = 0,
        EntryEvent = Entry,
        ThirdPartyAccount = 1,
        Lettering = 2,
        Account = 3,
        Journal = 4
    }
}
