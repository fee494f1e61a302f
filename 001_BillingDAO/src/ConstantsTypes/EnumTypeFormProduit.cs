namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Ajout and Choix are the only two modes; zero matches neither.
    /// </summary>
    public enum EnumTypeFormProduit
    {
        Ajout = 1,
        Choix = 2
    }
}
