/*
 * Holds an export file path and the SQL pieces (table, field list, where and group-by clauses),
 * with an empty Initialize and a Clone.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruFiltreExportXls
{
public string  vszExportXlsPathFileNameXls,
vszExportXlsClauseGroupBySql,
           vszExportXlsTableNameSql,
vszExportXlsClauseWhereSql,
vszExportXlsListeFieldsSql;
 
public void  Initialize()
{ 
}

public StruFiltreExportXls Clone()
{
    return (StruFiltreExportXls)MemberwiseClone();
}
}
}
