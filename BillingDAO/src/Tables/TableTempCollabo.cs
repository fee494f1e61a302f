/*
 * Holds three nullable values. Clone returns a separate memberwise copy.
 */
namespace BillingDAO.Tables
{
    public class TableTempCollabo
    {
        #region Variables membres
        public string vszTcoNoPoste;
        public int? vlTcoNoEnreg;
        public string vszTcoCodeCollabo;
        #endregion

        public TableTempCollabo Clone()
        {
            return (TableTempCollabo)this.MemberwiseClone();
        }
    }
}
