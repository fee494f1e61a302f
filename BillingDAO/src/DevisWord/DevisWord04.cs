/*
 * Holds the DAO arguments and class registry it is built with, plus its own RazStructTables,
 * ReecritAjoutEnreg01 and DataGridView01 helpers; apart from its constructor, it defines no
 * methods.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.DevisWord
{
    public class DevisWord04
    {
        // Déclaration de variables globales.
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        public DevisWord04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // Each instance gets new helper objects built from the constructor's arguments rather
            // than ones taken from ClassesDAO.
            this.RazStructTables = new RazStructTables();
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
    }
}
