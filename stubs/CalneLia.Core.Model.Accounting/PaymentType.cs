// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Accounting
{
    public enum PaymentType
    {
        Cheque = 0,
        Virement = 1,
        Prelevement = 2,
        Especes = 3,
        Carte = 4,
        Effet = 5
    }
}
