// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Services
{
    /// <summary>The invoices service as the viewer uses it.</summary>
    public interface IInvoicesService
    {
        bool GetAssetOriginalInvoiceViewSettings();
        void SetAssetOriginalInvoiceViewSettings(bool originalInvoiceView);
    }
}
