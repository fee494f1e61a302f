/*
 * Three members, eltsFactInfEgalDateFinMission through eltsFactStrictSupDateFinMission, numbered 1
 * to 3.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumReportSoldeMission
    {
        eltsFactInfEgalDateFinMission = 1,
        eltsFactAll = 2,
        eltsFactStrictSupDateFinMission = 3
    }
}
