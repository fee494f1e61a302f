namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Job kinds of the MP100 accounting transfer (StruImprFactures.iTypeTraitement): posting the invoices, exporting the entries (9), posting entries sent back (10).
    /// </summary>
    public static class TG_TRAITEMENT
    {
        public const int COMPTABILISEROK01DAO = 23;
        public const int CONTREPASSER05DAO = 9;
        public const int ACCEPTERIMPORTMICROSOFTEXCELDU05100DAO = 10;
    }
}
