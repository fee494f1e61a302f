/*
 * Holds the current entity's record number and the mode that decides whether mission queries
 * filter on it; RazElementsForResultat clears the number and sets the mode to Autre.
 */
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Missions
{
    public class ClsChoixMissCurrentEntite
    {
        public int? vlNoEnregCurrentEntiteVpdFrm;
        public EnumChoixDossierWithEntiteAndMission gEnumChoixDossierWithEntiteAndMission;

        public void RazElementsForResultat()
        {
            vlNoEnregCurrentEntiteVpdFrm = null;
            gEnumChoixDossierWithEntiteAndMission = EnumChoixDossierWithEntiteAndMission.Autre;
        }
    }
}
