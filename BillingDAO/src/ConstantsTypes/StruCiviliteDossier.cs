/*
 * Carries one flag, which Initialize sets back to false.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruCiviliteDossier
    {
        public bool bDossierCivilitePersPhysAvantNomComplet;

        public void Initialize()
        {
            bDossierCivilitePersPhysAvantNomComplet = false;

        }
    }
}
