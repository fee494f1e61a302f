// Stand-in for the maker's CalneLia.BillingPresentation library: only the members this project calls.
namespace CalneLia.BillingPresentation
{
    /// <summary>Indexes of the images of the billing tree views' image list.</summary>
    public enum IconesImagesListe
    {
        Colleagues = 0,
        Partners = 1,
        Company = 2,
        CompanyBlocked = 3,
        CarsView = 4,
        AllCarsView = 5
    }
}
