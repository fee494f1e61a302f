using BillingDAO.ConstantsTypes;

namespace BillingDAO.Dossiers
{
    /// <summary>
    /// Rights settings. Aucun, the reset value, means no staff join and no staff filter.
    /// </summary>
    public class ClsDroitsPriberelFacturation
    {

        // Dossier pour lequel on souhaite voir les collaborateurs    
        public string gszCodeDossierForCollaboFrm;

        // Code du collaborateur pour les droits sur données PRIBEREL  
        public string gszCodeCollaboDroitsPriberelVpdFrm;

        // Quel type de droits à appliquer sur les données PRIBEREL    
        public EnumDroitsPriberelFacturation gEnumDroitsPriberelFacturationVpdFrm;

        // ********************************************************
        // Procédure pour vider les résultats renvoyés   
        // ********************************************************
        public void RazElementsForResultat()
        {

            this.gszCodeDossierForCollaboFrm = null;
            this.gszCodeCollaboDroitsPriberelVpdFrm = null;
            this.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.Aucun;

        }
    }
}
