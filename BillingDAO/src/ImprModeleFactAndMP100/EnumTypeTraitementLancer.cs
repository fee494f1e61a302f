namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Lock and unlock job kinds of the invoices.
    /// </summary>
    public enum EnumTypeTraitementLancer
    {
        VerrouillerFactures = 0,
        DeverrouillerFactures = 1,
        VerrouillerFacture = 2,
        DeverrouillerFacture = 3,
    }
}
