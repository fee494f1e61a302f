// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Invoice
{
    /// <summary>Whether a property of the invoice model holds an amount of money.</summary>
    public enum EnumPropertyMoney
    {
        PasMonnaie,
        Monnaie
    }
}
