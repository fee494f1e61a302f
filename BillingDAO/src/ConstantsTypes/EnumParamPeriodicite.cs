namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumParamPeriodicite
    {
        EnumValNumPerMensuelle = 1,
        EnumValNumPerBimestrielle = 2,
        EnumValNumPerTrimestrielle = 3,
        EnumValNumPerSemestrielle = 4,
        EnumValNumPerAnnuelle = 5,
        EnumValNumPerPonctuelle = 6
    }
}
