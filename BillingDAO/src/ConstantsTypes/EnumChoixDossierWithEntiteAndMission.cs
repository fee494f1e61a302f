/*
 * WithNoEnregDosEntite (1) or Autre (2); the default 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumChoixDossierWithEntiteAndMission
    {
        WithNoEnregDosEntite = 1,
        Autre = 2,
    }
}
