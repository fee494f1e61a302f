// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Invoice
{
    /// <summary>Whether a property of the invoice model is shown as table lines.</summary>
    public enum EnumTableLine
    {
        PasLigneDeTableau,
        LigneDeTableau
    }
}
