/*
 * Holds loop state: record count, maximum record number, nullable lower and upper bounds, a bound
 * cap, query pieces, and end and active flags.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruRuptBclePro
    {
        public int lNombreEnregPro;
        public int lProNoEnregMax;
        public int? lBorneInf;
        public int? lBorneSup;
        public int lLimiteSupBorneMax;
        public string szTableName;
        public string szAliasName;
        public string szAliasNameForBornes;
        public string szFieldName;
        public string szLstFieldsForSelect;
        public string szDebQry;
        public string szOrderBy;
        public string szQryWhereAll;
        public bool bFinBcle;
        public bool bBoucleActivee;
        /// <summary>
        /// Sets numbers to 0, strings to empty and flags to false, so query pieces can be joined
        /// without null checks.
        /// </summary>
        public void Initialize()
        {
            lNombreEnregPro = 0;
            lProNoEnregMax = 0;
            lBorneInf = 0;
            lBorneSup = 0;
            // This is the only non-zero default; lBorneInf and lBorneSup start at 0, not null,
            // even though they are nullable.
            lLimiteSupBorneMax = 30000;
            szTableName = "";
            szAliasName = "";
            szAliasNameForBornes = "";
            szFieldName = "";
            szLstFieldsForSelect = "";
            szDebQry = "";
            szOrderBy = "";
            szQryWhereAll = "";
            bFinBcle = false;
            bBoucleActivee = false;
        }
    }
}
