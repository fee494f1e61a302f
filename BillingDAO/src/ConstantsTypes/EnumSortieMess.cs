/*
 * DialogBox, TableErreur or None, numbered 1 to 3; 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumSortieMess
    {
        DialogBox = 1,
        TableErreur = 2,
        None = 3,
    }
}
