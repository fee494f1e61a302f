using BillingDAO.ConstantsTypes;

namespace BillingDAO.Dossiers
{
    /// <summary>
    /// Optional entity restriction. It acts only when the enum is WithNoEnregDosEntite and the
    /// entity number is set.
    /// </summary>
    public class ClsChoixMissCurrentEntite
    {

        // Résultats à renvoyer pour la requête de contrôle  
        public int? vlNoEnregCurrentEntiteVpdFrm;
        public EnumChoixDossierWithEntiteAndMission gEnumChoixDossierWithEntiteAndMission;

        // ********************************************************
        // Procédure pour vider les résultats renvoyés   
        // ********************************************************
        public void RazElementsForResultat()
        {

            vlNoEnregCurrentEntiteVpdFrm = null;
            gEnumChoixDossierWithEntiteAndMission = EnumChoixDossierWithEntiteAndMission.Autre;
        }
    }
}
