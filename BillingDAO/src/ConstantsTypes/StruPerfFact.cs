/*
 * Holds the working state for the tpf pass: a file name, a source recordset, a record number, a
 * counter and its display string, a destination tagged "tpf", two StruTpiRupt/StruRuptPerfFact
 * blocks, and the argument and filter blocks. Initialize builds each block fresh and empties
 * szAffCpteur. szNameFileXls, lCpteurBis and lNoEnregTpf keep their previous values.
 */
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

using ADODB;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;


namespace BillingDAO.ConstantsTypes
{
    public class StruPerfFact
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public string szNameFileXls;
        public int lCpteurBis;
        public int lNoEnregTpf;
        public Recordset rcdOrigTpf;
        public string szAffCpteur;
        public StruRcdDest strRcdDestTpf;

        public StruTpiRupt strTpiRupt;
        public StruArg strArg;
        public StruRuptPerfFact strRuptPerfFact;

        public StruFiltrePrcp01 strFiltrePrcp01;

        public StruPerfFact(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strRuptPerfFact = new StruRuptPerfFact();
            strFiltrePrcp01 = new StruFiltrePrcp01();

            strRcdDestTpf = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strTpiRupt = new StruTpiRupt();

            strArg.Initialize();
            strRuptPerfFact.Initialize();
            strFiltrePrcp01.Initialize();

            // The "tpf" tag matches the Tpf in the names of the source recordset and record
            // number.
            strRcdDestTpf.Initialize("tpf");
            strTpiRupt.Initialize();
            szAffCpteur = "";
            rcdOrigTpf = new Recordset();
        }

    } //--- Fin de la classe StruPerfFact ---//
}
