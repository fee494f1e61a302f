/*
 * Holds the working state for filling the tpr destination: the tpr source recordset plus two
 * others, a journal record number, two counters, and the argument and filter blocks. Initialize
 * creates every block and all three recordsets new, but leaves lNoEnregJournal, lCpteur and
 * lCpteurBis as they were.
 */
using ADODB;

using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;


namespace BillingDAO.ConstantsTypes
{
    //---------------------------------------------------------------------------
    // Tableau d'articles temporaires en attente d'être facturé dans RemplirTpApercu
    //---------------------------------------------------------------------------
    public class StruProdFac01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public Recordset rcdTprOrig;
        public Recordset rcdMis01;
        public Recordset rcdLigPro01;
        /// <summary>
        /// Not reset by Initialize, so it carries over between runs on the same instance.
        /// </summary>
        public int lNoEnregJournal;
        public int lCpteurBis;
        public int lCpteur;

        public StruRcdDest strRcdDestTpr;

        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;

        public StruProdFac01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();

            strRcdDestTpr = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            strArg.Initialize();
            strFiltrePrcp01.Initialize();

            strRcdDestTpr.Initialize("tpr");
            // All three recordsets start closed and have to be opened before their fields are
            // read.
            rcdTprOrig = new Recordset();
            rcdMis01 = new Recordset();
            rcdLigPro01 = new Recordset();
        }
    }   //-- Fin de la classe StruProdFac01 --//
}
