/*
 * Holds three code strings; Initialize assigns nothing, so they stay null until set.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruAddLigneFacture
    {
        public string szCodeEntite;
        public string szCodeGroupe;
        public string szCodeDossier;
        public void Initialize()
        {
        }
    }

}
