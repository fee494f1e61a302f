namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Ajout and Choix are the only two modes; zero matches neither.
    /// </summary>
    public enum EnumTypeFormProduit
    {
        Ajout = 1,
        Choix = 2,
        // The type Initialize sets before a category sets one; the first commit holds no value for it.
        enumTypeFormProduitOther = 3
    }
}
