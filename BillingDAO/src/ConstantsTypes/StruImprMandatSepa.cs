/*
 * Gathers four table records, two pairs of collection date bounds, a year, an entity code, record
 * numbers and a StruRcdDest. The constructor only stores the DAO pair. Initialize creates empty
 * table objects and a destination built with that same pair, so it must follow construction before
 * any of those fields are used.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruImprMandatSepa
    {
        public TableDossierAutre strDod;
        public TableDossierTer strDot;
        public TableDossiers strDos;
        public TableDossierCompteClient strDcc;
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public DateTime? vDateDebutPrlvtDbCombo;
        public DateTime? vDateFinPrlvtDbCombo;
        public DateTime? vDateDebutPrlvtSelEcheance;
        public DateTime? vDateFinPrlvtSelEcheance;
        public int? vlYearPrlvt;
        public string szCodeEntitePrlvt;
        public int? vlNoEnregDosEntite;
        public int lNoEnregTdo;
        public LibrariesBdd.StruRcdDest strRcdDestTdo;
        public StruImprMandatSepa(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        public void Initialize()
        {
            strDod = new TableDossierAutre();
            strDot = new TableDossierTer();
            strDos = new TableDossiers();
            strDcc = new TableDossierCompteClient();
            strRcdDestTdo = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            // Passes "tdo" as the name for this destination; each Initialize call builds a fresh
            // one.
            strRcdDestTdo.Initialize("tdo");
        }
    }
}
