/*
 * Holds the shared state of RelevesRelances01: the ArgumentsDAO and ClassesDAO passed in, and the
 * helper objects the constructor builds from them. The other parts use ClassesDAO for libraries
 * and database access, RazStructTables to reset the invoice structures, and RenvQryForRpt01 for
 * the detail report query.
 */
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.Database;
using BillingDAO;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;


// Cette classe va servir à créer les relevés et relances.
namespace BillingDAO.RelevesRelances
{
    public partial class RelevesRelances01
    {
        // class attributes
        private ArgumentsDAO ArgumentsDAO
        { get; set; }
        private ClassesDAO ClassesDAO
        { get; set; }
        private RazStructTables RazStructTables
        { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01
        { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01
        { get; set; }
        private DataGridView01 DataGridView01
        { get; set; }
        private RenvQryForRpt01 RenvQryForRpt01
        { get; set; }

        /// <summary>
        /// Helper objects are created once for each instance and share the same ArgumentsDAO and
        /// ClassesDAO.
        /// </summary>
        public RelevesRelances01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // RazStructTables is built without arguments, unlike the other helpers.
            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            this.RenvQryForRpt01 = new RenvQryForRpt01(myArgumentsDAO, myClassesDAO);
        }
    }
}
