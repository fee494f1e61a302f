/*
 * Holds a dossier's bank details as strings: bank name and address, bank, branch, account and RIB
 * key, BIC, ISO country, IBAN key, unformatted IBAN and currency code, plus bIBANEtranger.
 * Initialize resets nothing, so a reused instance keeps its values.
 */
namespace BillingDAO.ConstantsTypes
{
   public class StruRIBMP100
    {
        public string vszDosNomBanque;
        public string vszDosCodeBanqueDossierDecrypte;
        public string vszDosCodeGuichetDossierDecrypte;
        public string vszDosNumeroCompteDossierDecrypte;
        public string vszDosCleRIBDossierDecrypte;
        public string vszDosCodeBICDecrypte;
        public string vszDosAdresseBanque;
        public string vszDosCodePaysISODecrypte;
        public string vszDosClefIBANDecrypte;
        public string vszDosIBANDecrypteNonFormate;
        public string vszDosIBANCodeDeviseISO;
        public bool bIBANEtranger;

        public void Initialize()
        {
   
        }

    }
}
