/*
 * Shows the portable SQL instance form as a modal dialog, but only when a flag in the arguments'
 * XML data is set; otherwise it logs an error and shows nothing.
 */
using System.Windows.Forms;

using BillingDAO.Libraries;
using BillingDAO.Forms;

namespace BillingDAO.MajStruBase {
    public class MajStruBase11 {
        #region "1 - Properties"
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        #endregion

        #region "2 - Constructor/Destructor"
        /// <summary>
        /// Both references are stored as given, then passed on unchanged to the form.
        /// </summary>
        public MajStruBase11(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }
        #endregion

        #region "3 - Methods"
        public void InstanceSqlPortable() {
            // A false flag stops processing before any form is created.
            if (!this.ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.bNewLifeFlagMajStruBaseFrm) {
                string sMessage = "Traitement impossible à lancer. L'installation de 'Génération Experts' est incomplète.";
                // The message goes to the local error log at Error level.
                this.ClassesDAO.CopyLibraries.logErreur("MajStruBase11.InstanceSqlPortable", sMessage, null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);
                return;
            }

            // Création et affichage du formulaire de l'instance SQL portable
            FrmInstanceSqlPortable01 oFrmInstanceSqlPortable01 = new FrmInstanceSqlPortable01(this.ArgumentsDAO, this.ClassesDAO);
            // ShowDialog blocks, so this method returns only after the form closes.
            oFrmInstanceSqlPortable01.ShowDialog();
        }
        #endregion
    }
}
