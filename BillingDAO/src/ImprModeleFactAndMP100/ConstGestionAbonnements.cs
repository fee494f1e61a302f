namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Job kinds of the MP100 transfer by subscription (StruImprFactures.iTypeTraitement).
    /// </summary>
    public static class ConstGestionAbonnements
    {
        public const int gcDatasEnvoiMp100_ImprimerLesFactures = 23;
        public const int gcDatasEnvoiMp100_EnregistrerRemisesInvest = 9;
        public const int gcDatasEnvoiMp100_ResultatDossiersInvestCompta24 = 10;
    }
}
