/*
 * Form actions 1 to 4; none is 4, not the default 0.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumUserActionOnForm
    {
        menuStrip = 1,
        closeForm = 2,
        changeSelection = 3,
        none = 4
    }
}
