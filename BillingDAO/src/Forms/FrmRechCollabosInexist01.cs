/*
 * Collects options for a search of collaborators and hands them to the collaborator search
 * routine. The constructor stores the two shared context objects, builds the controls and then
 * wires Load and the two buttons. Load preselects "Non archivé". Clicking Rechercher builds a
 * StruChgtMis from the arguments and fills in the archive flag, the status filter code and the
 * application code. It runs the search only if the file check on the arguments passes, and closes
 * the form in every case; Annuler only closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore;

namespace BillingDAO.Forms
{
    public partial class FrmRechCollabosInexist01
    {
        #region Accesseurs
        /// <summary>
        /// Kept from the constructor so the click handler can build the search structure and reach
        /// the library, check and search objects.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion

        #region Constructeur et destructeur
        public FrmRechCollabosInexist01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            #region Assignations
            // Assignations
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            #endregion
            #region Initialisation des composants graphiques
            // Initialisation des composants graphiques
            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;
            #endregion
            #region Evénements
            // Evénements
            this.Load += new System.EventHandler(this.FrmRechCollabosInexist01_Load);
            // Handlers are attached only after InitializeComponent, because the buttons are null
            // until it has run.
            this.cmdRechercher.Click += new System.EventHandler(this.cmdRechercher_Click);
            this.cmdAnnuler.Click += new System.EventHandler(this.cmdAnnuler_Click);
            #endregion
        }
        #endregion

        #region Méthodes natives privées
        /// <summary>
        /// Maps the radio buttons to a filter code: 1 for "Non archivé", 2 for "Archivé", otherwise
        /// 3 ("Tous les collaborateurs", or nothing checked). The options share one group box, so
        /// at most one is checked and the order of the tests does not matter. For example, if only
        /// Archivé is checked, the result is 2.
        /// </summary>
        private int iRenvChoixStatutArchiveCollaboFrm() {
            int iRenvChoixStatutArchiveCollaboFrmRet = 3;

            if (optStatutArchCollNonArchive.Checked)
            {
                iRenvChoixStatutArchiveCollaboFrmRet = 1;
            }
            if (optStatutArchCollArchive.Checked)
            {
                iRenvChoixStatutArchiveCollaboFrmRet = 2;
            }

            return iRenvChoixStatutArchiveCollaboFrmRet;
        }
        #endregion

        #region Méthodes événementielles privées
        /// <summary>
        /// Méthode événementielle 'Click' du bouton 'Rechercher'.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdRechercher_Click(System.Object sender, System.EventArgs e)
        {

            // Initialize runs before the filter is filled from ArgumentsDAO.strArg. The
            // application code set further down is read from strFiltrePrcp01, so it must come
            // after this call.
            StruChgtMis strMaj = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strMaj.Initialize();
            strMaj.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            #region Options
            // Options
            strMaj.strMaintSql.bRechCollabosWithMessErreur = true;
            #endregion
            #region Archiver les collaborateurs
            // Archiver les collaborateurs
            strMaj.strMaintSql.bArchiverCollaboInexistant = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkArchiverCollabos, false));
            #endregion
            #region Filtre sur le statut archive collaborateurs
            // The code from the radio buttons (1, 2 or 3) goes into strMaintSql, next to the
            // archive flag and the error-message option set just above.
            strMaj.strMaintSql.viGrpColArchive = iRenvChoixStatutArchiveCollaboFrm();
            #endregion
            #region Code application
            // Récupération du code application
            strMaj.szCodeAppliForErreur = strMaj.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForCollabosFrm;
            #endregion
            #region Synchronisation et lancement de la maj
            // The search starts only if this check on the arguments returns true. strArg is passed
            // by ref, so the check may replace it before strMaj is used.
            if (ClassesDAO.DossiersCoala02.bLancerTesteDialogBoxExistenceFichiersMajGiCollabos(ref strMaj.strArg))
            {
                // strMaj is passed by ref and carries every option set above.
                ClassesDAO.Collabo01.LancerRechercherCollabosInexistantsInCoala(ref strMaj);
            }
            #endregion

            // Closes whether or not the search ran, so a failed check still dismisses the dialog.
            Close();
        }

        /// <summary>
        /// Méthode événementielle 'Click' du bouton 'Annuler'.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Méthode événementielle du chargement de la fenêtre.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmRechCollabosInexist01_Load(System.Object sender, System.EventArgs e)
        {
            // Preselects "Non archivé", so a user who clicks Rechercher without changing anything
            // sends filter code 1.
            optStatutArchCollNonArchive.Checked = true;
        }
        #endregion
    }
}
