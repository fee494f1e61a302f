/*
 * Three actions numbered 1 to 3; the default 0 matches none.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumVerrDeverrPriberelMiss
    {
        VerrouillerOnly = 1,
        DeverrouillerOnly = 2,
        VerrouillerFromClot = 3
    }
}
