/*
 * CellValidated, RowValidating and AddRow, numbered 1 to 3.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumEventDataGrid
    {
        CellValidated = 1,
        RowValidating = 2,
        AddRow = 3,
    }
}
