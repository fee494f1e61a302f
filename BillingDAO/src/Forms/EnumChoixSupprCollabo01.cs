namespace BillingDAO.Forms
{
    /// <summary>
    /// Product deletion choice of FrmMaintenanceSQL01 (strMaintSql.iChoixSupprCollabo01, as its
    /// product options set it: 1 one product, 2 products of an Excel file, 3 the journal).
    /// </summary>
    internal enum EnumChoixSupprCollabo01
    {
        SupprOneProductSelect = 1,
        SupprProductInFileExcel = 2,
        RepairTablesErreursProduit = 3
    }
}
