/*
 * Save (1) or Raz (2); the value 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumSaveRazDataGrid
    {
        Save = 1,
        Raz = 2,
    }
}
