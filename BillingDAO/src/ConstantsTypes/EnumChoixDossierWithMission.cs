/*
 * Six selection modes numbered 1 to 6, with Autre last; the default 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumChoixDossierWithMission
    {
        WithNoEnregGrp = 1,
        DossierWithMissionExist = 2,
        EntiteWithGroupeFacturationExist = 3,
        EntiteWithCollabos = 4,
        WithMission = 5,
        Autre = 6,
    }
}
