/*
 * Holds the working state for editing contacts: a source recordset, a record number, two counters,
 * a destination tagged "tdo", and the argument and filter blocks. Initialize creates all of these
 * and zeroes both counters, but lNoEnregTdo keeps its last value.
 */
using ADODB;

using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;


namespace BillingDAO.ConstantsTypes
{
    public class StruEditContact
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public Recordset rcdCmaOrig;
        public int lNoEnregTdo;
        public int lCpteur;
        public int lCpteurBis;

        public StruRcdDest strRcdDestTdo;

        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;

        public StruEditContact(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strRcdDestTdo = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strRcdDestTdo.Initialize("tdo");
            // A new ADODB Recordset starts closed and has to be opened before its fields are read.
            rcdCmaOrig = new Recordset();

            lCpteur = 0;
            lCpteurBis = 0;
        }


    } //-- Fin de la classe StruEditContact --//
}
