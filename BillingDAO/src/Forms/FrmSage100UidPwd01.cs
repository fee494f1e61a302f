/*
 * Lets the user view and change the user names and passwords stored on the current dossier for the
 * two Sage 100 groups shown on the form. On load, the selection filter is derived from
 * ArgumentsDAO, the SQL base is opened just long enough to read the dossier's TableDossierQuatre
 * record, and the four text boxes are filled with the stored values passed through
 * szDecrypteChaineCoala. On validation, OnValidateFrm reopens the base, finds the dossier again,
 * writes the boxes back through szCrypteChaineCoala, updates the record and closes the form.
 * OnValidateFrm reads the dossier code from gStrFiltrePrcp01, which is set in Load, so it relies
 * on Load having run.
 */
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    public partial class FrmSage100UidPwd01 : System.Windows.Forms.Form
    {
        public FrmSage100UidPwd01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 =
                new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 =
                new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;

            // Only the buttons are wired here; the text boxes and group boxes get their KeyDown
            // handler at the end of Load.
            Load += FrmSage100UidPwd01_Load;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
        }

        #region ' ----------- Objets dans ArgumentsDAO ---------

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        #endregion

        #region ' --------------------------------------------------------

        /// <summary>
        /// Filter built in Load; its strFiltreDatasEntete.vszCodeEntite1Frm gives the dossier code
        /// used both to read and to save the record.
        /// </summary>
        CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;

        #endregion

        #region ' ------ Evènements courants du formulaire -------

        private void FrmSage100UidPwd01_Load(object sender, EventArgs e)
        {
            CalneLia.BillingCore.Database.AppliFiltrePrcp01
                gAppliFiltrePrcp01;
            TableDossierQuatre TableDossierQuatre = new TableDossierQuatre();
            TableDossiers TableDossiers = new TableDossiers();

            gAppliFiltrePrcp01 =
                new CalneLia.BillingCore.Database.
                AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            gStrFiltrePrcp01 =
                gAppliFiltrePrcp01.
                GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            // The base is opened only for the lookup and closed right after, so no connection is
            // held while the user edits.
            ClassesDAO.LibraryBdd
                .OuvrirBaseSqlServerADO(ArgumentsDAO.strArg,
                3,
                BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);
            TableDossiers.vszDosCodeDossier =
                gStrFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            // The text boxes below are filled from whatever the two objects hold after this
            // lookup, whether or not a record was found.
            ClassesDAO.RechEnregTables
                .bRechEnregTableDossierQuatreWithCode(ArgumentsDAO.strArg,
                TableDossierQuatre, TableDossiers);
            ClassesDAO.LibraryBdd
                .CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            // Each stored value goes through szNullVide and then szDecrypteChaineCoala, mirroring
            // the szCrypteChaineCoala step in OnValidateFrm.
            txtPassWordCompta100.Text =
                ClassesDAO.CopyLibrary
                .szDecrypteChaineCoala(ClassesDAO.CopyLibrary
                .szNullVide(TableDossierQuatre
                .vszDoqUserPasswordFileCompta100Mae));
            txtPassWordMP100.Text =
                ClassesDAO.CopyLibrary
                .szDecrypteChaineCoala(ClassesDAO.CopyLibrary
                .szNullVide(TableDossierQuatre
                .vszDoqUserPasswordFileMoyPai100Mdp));
            txtUserNameCompta100.Text =
                ClassesDAO.CopyLibrary
                .szDecrypteChaineCoala(ClassesDAO.CopyLibrary
                .szNullVide(TableDossierQuatre
                .vszDoqUserNameFileCompta100Mae));
            txtUserNameMP100.Text =
                ClassesDAO.CopyLibrary
                .szDecrypteChaineCoala(ClassesDAO.CopyLibrary
                .szNullVide(TableDossierQuatre
                .vszDoqUserNameFileMoyPai100Mdp));
            // Both captions append vszDosNomDossier, vszDosRaisonSociale and vszDosCodeDossier
            // combined by szRenvChaineWith3Chaines, showing which dossier is being edited.
            grpMP100.Text = "Moyens de paiement 100 - " +
                ClassesDAO.Library.
                szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary
                .szNullVide(TableDossiers.vszDosNomDossier),
                ClassesDAO.CopyLibrary
                .szNullVide(TableDossiers.vszDosRaisonSociale),
                ClassesDAO.CopyLibrary
                .szNullVide(TableDossiers.vszDosCodeDossier));
            grpCompta100.Text = "Sage 100 Comptabilité - " +
                ClassesDAO.Library
                .szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary
                .szNullVide(TableDossiers.vszDosNomDossier),
                ClassesDAO.CopyLibrary
                .szNullVide(TableDossiers.vszDosRaisonSociale),
                ClassesDAO.CopyLibrary
                .szNullVide(TableDossiers.vszDosCodeDossier));
            // All six controls share one handler, where Return validates and saves and Escape
            // closes without saving.
            grpMP100.KeyDown += txtUserNameMP100_KeyDown;
            grpCompta100.KeyDown += txtUserNameMP100_KeyDown;
            txtPassWordMP100.KeyDown += txtUserNameMP100_KeyDown;
            txtUserNameMP100.KeyDown += txtUserNameMP100_KeyDown;
            txtUserNameCompta100.KeyDown += txtUserNameMP100_KeyDown;
            txtPassWordCompta100.KeyDown += txtUserNameMP100_KeyDown;
        }

        #endregion

        #region ' ----------- Méthodes courantes du formulaire -----------

        private void AbortAndCloseForm()
        {
            Close();
        }

        /// <summary>
        /// Saves the four text boxes into the dossier's TableDossierQuatre record, then closes the
        /// form whether or not the dossier was found.
        /// </summary>
        private void OnValidateFrm()
        {
            TableDossierQuatre TableDossierQuatre = new TableDossierQuatre();
            TableDossiers TableDossiers = new TableDossiers();

            ClassesDAO.LibraryBdd
                .OuvrirBaseSqlServerADO(ArgumentsDAO.strArg,
                3,
                BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);
            TableDossiers.vszDosCodeDossier =
                gStrFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            // This lookup supplies vlDosNoEnreg and vszDosGuid, which tie the TableDossierQuatre
            // record to the dossier; if it fails, nothing is written and a message is shown
            // instead.
            if(ClassesDAO.RechEnregTables
                .bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg,
                TableDossiers))
            {
                TableDossierQuatre.vlDoqNoEnregDos =
                    TableDossiers.vlDosNoEnreg;
                // Loads the existing record by dossier number; its result is not used, and the
                // link and credential fields below are assigned either way.
                ClassesDAO.RechEnregTables
                    .bRechEnregTableDossierQuatreWithNoEnregDos(ArgumentsDAO
                    .strArg, TableDossierQuatre);
                // The dossier number is set again after the lookup, so the record stays tied to
                // this dossier whatever the lookup left in it.
                TableDossierQuatre.vlDoqNoEnregDos = TableDossiers.vlDosNoEnreg;
                TableDossierQuatre.vszDoqRefGuidDos=TableDossiers.vszDosGuid;
                // Each text goes through vszRenvoieVariantChaine with false, then
                // szCrypteChaineCoala, so values are stored in the form Load reads them back from.
                TableDossierQuatre.vszDoqUserPasswordFileCompta100Mae =
                    ClassesDAO.CopyLibrary
                    .szCrypteChaineCoala(ClassesDAO.CopyLibrary
                    .vszRenvoieVariantChaine(txtPassWordCompta100.Text, false));
                TableDossierQuatre.vszDoqUserPasswordFileMoyPai100Mdp =
                    ClassesDAO.CopyLibrary
                    .szCrypteChaineCoala(ClassesDAO.CopyLibrary
                    .vszRenvoieVariantChaine(txtPassWordMP100.Text, false));
                TableDossierQuatre.vszDoqUserNameFileCompta100Mae =
                    ClassesDAO.CopyLibrary
                    .szCrypteChaineCoala(ClassesDAO.CopyLibrary
                    .vszRenvoieVariantChaine(txtUserNameCompta100.Text, false));
                TableDossierQuatre.vszDoqUserNameFileMoyPai100Mdp =
                    ClassesDAO.CopyLibrary
                    .szCrypteChaineCoala(ClassesDAO.CopyLibrary
                    .vszRenvoieVariantChaine(txtUserNameMP100.Text, false));
                // Both tables are passed by ref with EnumCloseDatabase.Yes; the base is also
                // closed below on both branches.
                ClassesDAO.UpdateTables03
                    .bUpdateEnregTableDossierQuatre(ref TableDossierQuatre,
                    ref TableDossiers, BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes);
            }
            else
            {
                ClassesDAO.CopyLibrary
                    .DialogMess(true, "Impossible de rechercher l'entité dans " +
                    "la base SQL", "Sage Gestion Cabinet Experts");
            }

            ClassesDAO.LibraryBdd
                .CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            Close();
        }

        // ---------------- Méthodes personnalisées ---------------

        // ------ Evènements sur les bouttons ------

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            // Return and Escape are tested separately, so any other key does nothing.
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        // ------ Evènements sur les bouttons ------

        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            // On the cancel button the library test decides, and a true result closes the form
            // without saving.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// This handler serves all six controls wired at the end of Load, not just
        /// txtUserNameMP100.
        /// </summary>
        private void txtUserNameMP100_KeyDown(Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        #endregion
    }
}
