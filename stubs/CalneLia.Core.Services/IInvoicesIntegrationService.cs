// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
namespace CalneLia.Core.Services
{
    /// <summary>Imports the invoice files (UBL, CII, Factur-X) of a folder.</summary>
    public interface IInvoicesIntegrationService
    {
        void ImportExternalInvoices(string folder);

        int InvoicesProcess(string selectedPath);
    }
}
