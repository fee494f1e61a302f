/*
 * Yes is 0 and No 1, so an unset value reads as Yes.
 */
namespace BillingDAO.ImprModeleFactAndMP100
{
    public enum EnumLoadFileXml
    {
        Yes = 0,
        No = 1
    }
}
