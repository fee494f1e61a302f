namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// How a payment due date is computed (stored as an integer on missions and invoices). The
    /// callers only compare against these names; the numbers follow the order of the choices on
    /// the due-date panel, undefined first.
    /// </summary>
    public enum EnumTypeDateRglt
    {
        DateReglementIndefinie = 0,
        DateReglementDateFacture = 1,
        DateReglementDeCeMois = 2,
        DateReglementMoisSuivant = 3,
        DateReglementFinMois = 4
    }
}
