/*
 * Holds the working state for the tol pass: a source recordset with its record number, a
 * destination tagged "tol", a StruRuptBclePro block, and the argument and filter blocks.
 * Initialize builds each of these fresh. lNoEnregTol is not reset, so a reused instance keeps its
 * previous value.
 */
using ADODB;

using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;


namespace BillingDAO.ConstantsTypes
{
    public class StruObligLegales
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public Recordset rcdOrigTol;
        public int lNoEnregTol;

        public StruRcdDest strRcdDestTol;
        public StruRuptBclePro strRuptBclePro;

        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;

        public StruObligLegales(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();

            strRcdDestTol = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRuptBclePro = new StruRuptBclePro();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();

            strRcdDestTol.Initialize("tol");
            strRuptBclePro.Initialize();
            // Created closed; it must be opened before use.
            rcdOrigTol = new Recordset();
        }
    } //----- Fin de la classe stuObligLegales -----//
}
