/*
 * Groups the header values of one SEPA direct-debit file: creditor identifier, issuer name, file
 * identifier, generation timestamp held as a string, SIRET, IBAN in unformatted and formatted
 * form, BIC, total amount and due-date count. Initialize sets every field to null, so a null total
 * or count means the value has not been set yet, which is distinct from zero.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruDatasEnteteFilePrlvtSepa
    {
        public string vszIdentifiantCreancierSEPA;
        public string vszNameEmetteurEntite;
        public string vszIdentifiantFichier;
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
            vszIdentifiantFichier = null;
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
