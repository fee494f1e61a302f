/*
 * Holds bank and account strings, formatted and unformatted IBAN forms, a SEPA mandate number, a
 * date and flags, and instances of nine table types. Initialize replaces each table object with a
 * new one and discards its earlier values. The strings, flags and date are left as they were.
 */
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruUnEltLignePrelev2
    {
        public string					szNomBanque;
        public string					szAdresseBanque;
        public string					szCodeBanque;
        public string					szCodeGuichet;
        public string					szNumeroCompte;
        public string					szClefRib;
        public string					szClefIBAN;
        public string					szCodePaysIBAN;
        public string					szCodeBIC;
        public string					szNumeroNationalEmetteur;
        
        public string					szIBANFormate;
        public string					szRIBFormate;

        public bool					    bIBANEtranger;

        public string					szIBANNonFormate;
        public string					szIBANCodeDeviseISO;

        public string					szInformationsBancaires;

        public string					szNumeroMandatSEPA;
        public 	System.DateTime?		vDateSignatureSEPA;
        public bool                     bMandatSepaPonctuel;
        public bool					    bGenererUnFichierXmlParTypeSequenceSepa;

        public TableFactures			strFac;
        
        public TableMissions			strFirstMis;

        public TableMissionAutre		strFirstMia;

        public TableDossiers			strDos;
       
        public TableDossierSuppl		strDop;
       
        public TableDossierAutre		strDod;
       
        public TableDossierTer		    strDot;
       
        public TableDossierQuatre		strDoq;
       
        public TableDossierCompteClient	strDcc;

        
        /// <summary>
        /// Without this call, all nine table fields stay null.
        /// </summary>
        public void Initialize()
        {
            strFac = new TableFactures();
            strFirstMis = new TableMissions();
            strFirstMia = new TableMissionAutre();
            strDos = new TableDossiers();
            strDop = new TableDossierSuppl();
            strDod = new TableDossierAutre();
            strDot = new TableDossierTer();
            strDoq = new TableDossierQuatre();
            strDcc = new TableDossierCompteClient();
        }
    }
}
