/*
 * Four named options backed by the integers 0 to 3. An unset field holds CopieTableSqlSvr.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
    public enum EnumExeVALBEDOR
    {
        CopieTableSqlSvr = 0,
        SynchroMP100 = 1,
        ExportDossierCoala = 2,
        MongoToSql = 3
    }
}
