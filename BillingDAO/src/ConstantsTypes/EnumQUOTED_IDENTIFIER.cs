/*
 * No is 0; ReporterHeures02 passes No when it executes its procedure call.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumQUOTED_IDENTIFIER
    {
        No = 0,
        Yes = 1,
    }
}
