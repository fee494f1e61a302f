/*
 * Four date choices numbered 1 to 4; the default 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumDateForCpteClient
    {
        DateConsultation = 1,
        DateExoPrecedent = 2,
        DateExoSuivant = 3,
        DateCourante = 4,
    }
}
