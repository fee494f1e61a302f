namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Which history or order grid is shown.
    /// </summary>
    public enum EnumGridEntCol
    {
        HistoCol = 1,
        HistoEnt = 2,
        OrdreRegle = 3,
        HistoQual = 4,
        HistoPuissFiscaleVehic = 5, // forcément l'historique des puissances fiscales des voitures
    }
}
