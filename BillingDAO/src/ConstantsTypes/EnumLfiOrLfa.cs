/*
 * Lower-case members lfi (1) and lfa (2); 0 names neither.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumLfiOrLfa
    {
        lfi = 1,
        lfa = 2,
    }
}
