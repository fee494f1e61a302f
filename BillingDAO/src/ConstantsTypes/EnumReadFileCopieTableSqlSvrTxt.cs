/*
 * A Yes/No flag with Yes as 0, the default value.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumReadFileCopieTableSqlSvrTxt
    {
        Yes = 0,
        No = 1,
    }
}
