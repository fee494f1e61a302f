namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumFiltreNonFacturablesLigProd02
    {
        FiltreNonFacturablesLigProd02_Non = 1,
        FiltreNonFacturablesLigProd02_Oui = 2
    }
}
