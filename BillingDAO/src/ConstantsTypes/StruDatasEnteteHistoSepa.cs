/*
 * Holds the same header values as the direct-debit file header except the file identifier:
 * creditor, issuer, generation timestamp as text, SIRET, both IBAN forms, BIC, total and count.
 * Initialize sets every field to null, so a reused instance starts blank.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruDatasEnteteHistoSepa
    {
        public string vszIdentifiantCreancierSEPA;
        public string vszNameEmetteurEntite;
        public string vszDateHeureGeneration;
        public string vszSiret;
        public string vszIBANNonFormate;
        public string vszIBANFormate;
        public string vszCodeBIC;
        public double? vlfSommeTotale;
        public int? vlNbreEcheances;

        public void Initialize()
        {
            vszIdentifiantCreancierSEPA = null;
            vszNameEmetteurEntite = null;
            vszDateHeureGeneration = null;
            vszSiret = null;
            vszIBANNonFormate = null;
            vszIBANFormate = null;
            vszCodeBIC = null;
            vlfSommeTotale = null;
            vlNbreEcheances = null;
        }
    }
}
