/*
 * Holds one CategorieFamille record and a flag telling whether it was found. A caller resets the
 * record, puts a catégorie code into strCaf and then calls LoadElementsResFrm. That method
 * searches the table by this code with the shared arguments and sets gbCategorieExistsResFrm from
 * the search result. In ClsChoixCategorie02 each load is wrapped in its own open and close of the
 * BaseGI ADO connection.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

namespace BillingDAO.ProduitsCategorie
{
    public class ClsChoixCategorie01
    {
        #region Declaration de variables

        #region "DeclarationsPublic"
        public bool gbCategorieExistsResFrm;
        #endregion

        #region "DeclarationsPrivate"
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        #endregion

        #region "StructureEnregistrementLocal"
        /// <summary>
        /// The record is public so that callers can set the code before the search and read the
        /// loaded fields afterwards.
        /// </summary>
        public TableCategorieFamille strCaf = new TableCategorieFamille();
        #endregion

        #endregion Declaration de variables

        #region procedure New, Dispose

        /// <summary>
        /// Procedure pour la mise à null des variables
        /// Elle a été positionnée au niveau de la classe
        /// </summary>
        public ClsChoixCategorie01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
        }
        #endregion procedure New, Dispose

        #region RAZ, Load Elements
        public void RazElementsForResultat()
        {
            RazStructTables.RazStruTableCategorieFamille(strCaf);

            // After a reset the record counts as not found until LoadElementsResFrm runs again.
            gbCategorieExistsResFrm = false;
        }

        public void LoadElementsResFrm()
        {
            gbCategorieExistsResFrm = ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(ArgumentsDAO.strArg,
                                                                                             strCaf);
        }
        #endregion
    }
}
