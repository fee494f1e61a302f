/*
 * Builds the French confirmation texts shown before clearing a grid or leaving a form with unsaved
 * changes. None of the methods reads the stored ArgumentsDAO or ClassesDAO. The begin text ends
 * with "sur " so a caller can append what was modified, and the end text supplies the closing
 * question for the chosen action.
 */
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Libraries
{
    public class Forms01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public Forms01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Without the flag the sentence ends with a trailing space and no question mark, so the
        /// caller can add its own ending.
        /// </summary>
        public string szRenvMessRazAllDatasInGridFrm(bool bWithPointInterrogationArg)
        {
            string szRenvMessRazAllDatasInGridFrmRet = "Confirmez-vous la suppression de toutes les lignes du tableau ";

            if (bWithPointInterrogationArg)
            {
                szRenvMessRazAllDatasInGridFrmRet += "?";
            }

            return szRenvMessRazAllDatasInGridFrmRet;
        }

        /// <summary>
        /// The action picks the object of the question. Any other enum value adds nothing, so the
        /// result is just "Confirmez-vous ?". Example: closeForm gives "Confirmez-vous la fermeture
        /// de la fenêtre ?".
        /// </summary>
        public string szRenvEndMessOnDataNoSavedOnForm(EnumUserActionOnForm enumUserActionOnFormArg)
        {
            string szEndMessOnDataNoSavedOnFormRet = "Confirmez-vous ";

            switch (enumUserActionOnFormArg)
            {
                case EnumUserActionOnForm.changeSelection:
                    szEndMessOnDataNoSavedOnFormRet += "la nouvelle sélection";
                    break;
                case EnumUserActionOnForm.closeForm:
                    szEndMessOnDataNoSavedOnFormRet += "la fermeture de la fenêtre";
                    break;
                case EnumUserActionOnForm.menuStrip:
                    szEndMessOnDataNoSavedOnFormRet += "l'exécution de l'option du menu déroulant";
                    break;
                default:
                    break;
            }

            szEndMessOnDataNoSavedOnFormRet += " " + "?";

            return szEndMessOnDataNoSavedOnFormRet;
        }

        public string szRenvBeginMessOnDataNoSavedOnForm()
        {
            return "Attention, vous avez modifié des données, " +
                   "sans les enregistrer, sur ";
        }
    }
}
