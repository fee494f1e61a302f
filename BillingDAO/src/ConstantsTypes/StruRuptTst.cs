/*
 * Holds codes and labels for entity, expert and responsible keys, plus three category strings. All
 * are null because Initialize assigns nothing.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruRuptTst
    {
        public string vszTstCodeEntite;
        public string vszTstCodeExpertSignataire;
        public string vszTstCodeResponsableDossier;
        public string vszTstLibelleEntite;
        public string vszTstLibelleExpertSignataire;
        public string vszTstLibelleResponsableDossier;
        public string vszTstLibelleCategorie;
        public string vszTstCodeCategorie;
        public string vszTstCategorie;
        public void Initialize()
        {

        }
    }

}
