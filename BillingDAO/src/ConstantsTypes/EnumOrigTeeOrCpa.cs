/*
 * Tee (1) or Cpa (2); the value 0 names neither.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumOrigTeeOrCpa
    {
        Tee = 1,
        Cpa = 2,
    }
}
