/*
 * Collects pieces of a report query: a base query, a where clause, several where fragments and
 * several table names. All of them start null and Initialize keeps them null. The + operator
 * treats a null string as empty, so an unset piece adds nothing when joined.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruQryForRpt
    {
        public string szQry;
        public string szQryWhere;
        public string szWhereProd;
        public string szWhereDosOne;
        public string szWhereDosTwo;
        public string szWhereDosTrois;
        public string szWhereCol;
        public string szWhereCritProd1;
        public string szWhereCritProd2;
        public string szWhereCritProd3;
        public string szWhereMis;
        public string szTableNameProd;
        public string szTableNameDos;
        public string szTableNameDoz;
        public string szTableNameMis;
        public string szTableNameDop;
        public string szTableNameCol;
        public string szTableNameCaf;
        public string szTableNamePrd;
        public void Initialize()
        {

        }
    }

}
