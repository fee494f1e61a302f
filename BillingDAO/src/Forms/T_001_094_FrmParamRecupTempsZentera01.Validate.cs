/*
 * Drives the time import window. The constructor stores the shared ArgumentsDAO and ClassesDAO and
 * builds the controls. It then hooks the Load, Quitter and Lancer handlers, which must come after
 * InitializeComponent because the buttons do not exist before it. Load fills fixed default codes
 * and the current year, and in development mode it also fills a test database path, filters and an
 * option. Lancer copies every control into a StruXmlReadCmi and refuses to go on while any of
 * seven mandatory values is empty. After a Yes confirmation it runs the import and then hides the
 * main window.
 */
using BillingDAO.Libraries;
using System.Windows.Forms;
using System;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
namespace BillingDAO.Forms
{
    public partial class FrmRecupZentera01 : Form
    {
        #region  Constructeur 

        /// <summary>
        /// Both shared objects are stored before anything else, because the handlers wired below
        /// read them.
        /// </summary>
        public FrmRecupZentera01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            // Subscribing here means the defaults are written once, when the form is first shown,
            // and can still be edited before launching.
            Load += FrmRecupZentera01_Load;
            cmdQuitter.Click += cmdQuitter_Click;
            cmdLancer.Click += cmdLancer_Click;
        }
        #endregion
        #region  Variables declaration
        LibrariesBdd.RenvQrySelectCtrl01  RenvQrySelectCtrl01 { get; set; }
        #endregion
        #region  Propriétés

        /// <summary>
        /// Supplies strArg, which drives the development-mode checks in Load and is copied into the
        /// import settings.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the Library, CopyLibrary and Quadratus01 helpers used by every handler.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        #endregion


        #region  Gestion évènement 


        // '---------------------------------------------------------------------------------------
        /// <summary>
        /// Procédure cmdChoixBaseMdb_Click (cmdChoixBaseMdb_Click)<para></para>
        /// Description : Choix du chemin+nom de la base Quadratus Access
        /// </summary>
        /// <param name="eventSender">Objet concerné par l'évènement</param>
        /// <param name="eventArgs">Argument de l'évènement</param>
        /// <history>
        ///  Tables[T_001_094_FrmRecupTempsZentera01]
        /// </history>
        // '---------------------------------------------------------------------------------------
        private void cmdChoixBaseMdb_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            string szFilter = "Mdb";
            string szPath;
            string szTitre = "Bases de données Microsoft Access";
            szPath = "";
            // szPath starts empty and is passed as the initial path; the helper returns the chosen
            // file or a short or empty string.
            szPath = ClassesDAO.Library.szOpenFileWithWindowOpenFile(szTitre, 0, "", "", szPath, szFilter);
            // Only results of two or more characters replace the text box, so a cancelled dialog
            // leaves the current path untouched.
            if (Strings.Len(szPath) > 1)
            {
                txtPathFileNameBaseZenteraMdb.Text = szPath;
            }
        }
        // '---------------------------------------------------------------------------------------
        /// <summary>
        /// Procédure cmdQuitter_Click (cmdQuitter_Click)<para></para>
        /// Description : fermer la fenêtre
        /// </summary>
        /// <param name="sender">Objet concerné par l'évènement</param>
        /// <param name="e">Argument de l'évènement</param>
        /// <history>
        ///  Tables[T_001_094_FrmRecupTempsZentera01]
        /// </history>
        // '---------------------------------------------------------------------------------------
        private void cmdQuitter_Click(System.Object sender, System.EventArgs e)
        {
            // Closes the window without reading or storing any of the settings.
            Close();
        }
        // '---------------------------------------------------------------------------------------
        /// <summary>
        /// Procédure FrmRecupZentera01_Load (FrmRecupZentera01_Load)<para></para>
        /// Description : Chargement de la fenêtre
        /// </summary>
        /// <param name="sender">Objet concerné par l'évènement</param>
        /// <param name="e">Argument de l'évènement</param>
        /// <history>
        ///  Tables[T_001_094_FrmRecupTempsZentera01]
        /// </history>
        // '---------------------------------------------------------------------------------------
        private void FrmRecupZentera01_Load(object sender, System.EventArgs e)
        {
            // The path is prefilled only in development mode; otherwise it starts empty and must
            // be chosen before the import can start.
            if (ArgumentsDAO.strArg.GetCoalaEnDevFrm() == true)
            {
                txtPathFileNameBaseZenteraMdb.Text = @"C:\BasesBool\zentera\qgi_2000.mdb";
            }
            // These defaults are non-empty, so the mandatory check in cmdLancer_Click fails only
            // if the user clears them or leaves the path empty.
            txtCodePeageZentera.Text = "PEAGE";
            txtCodeFraisKMZentera.Text = "KM";
            txtLibelleMissionDefaut.Text = "Temps";
            txtCodeMissionDefaut.Text = "temps";
            // The default year is today's date from vDateJour reduced to four digits, so a run
            // during year 2024 would fill "2024".
            txtCodeMillesimeDefaut.Text = ClassesDAO.Library.szRenvoieAnneeAAAA(ClassesDAO.CopyLibrary.vDateJour());
            txtCodeEntiteDefaut.Text = "entite";
            txtCodeGroupeFacturationDefaut.Text = "GRP";
            txtCodeActiviteDefaut.Text = "ACTIVITE";
            // The exclusion list, minimum year, start date and option box are prefilled only in
            // development mode; in normal use they stay blank and are optional.
            if (ArgumentsDAO.strArg.GetCoalaEnDevFrm() == true)
            {
                txtCodeActivitesExclureZentera.Text = "11|";
                txtMillesimeSupOuEgal.Text = "2000";
                txtDateDebutRecupDatas.Text = "01/01/2010";
                chkSupprimerMissionsWithoutTemps.CheckState = ClassesDAO.Library.bChkNullFalse(true);
            }
        }
        // '---------------------------------------------------------------------------------------
        /// <summary>
        /// Procédure cmdLancer_Click (cmdLancer_Click)<para></para>
        /// Description : Lancer l'import
        /// </summary>
        /// <param name="sender">Objet concerné par l'évènement</param>
        /// <param name="e">Argument de l'évènement</param>
        /// <history>
        ///  Tables[T_001_094_FrmRecupTempsZentera01]
        /// </history>
        // '---------------------------------------------------------------------------------------
        private void cmdLancer_Click(object sender, System.EventArgs e)
        {
            // Data flows one way here: controls, then strCmi, then validation, then confirmation,
            // then the import call.
            string szMsg = "";
            ConstantsTypes.StruXmlReadCmi strCmi;
            strCmi = new ConstantsTypes.StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            // Initialize runs before any field below is assigned, so whatever it sets acts only as
            // a starting value that the form values override.
            strCmi.Initialize();
            strCmi.strArg = ArgumentsDAO.strArg;
            // Every text box goes through vszRenvoieVariantChaine with true; the mandatory test
            // below re-normalises the results with szNullVide before measuring them.
            strCmi.strZentera.szCodeMissionParDefautFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeMissionDefaut.Text, true);
            strCmi.strZentera.szLibelleMissionParDefautFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLibelleMissionDefaut.Text, true);
            strCmi.strZentera.szMillesimeParDefautFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeMillesimeDefaut.Text, true);
            strCmi.strZentera.szCodeEntiteParDefautFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeEntiteDefaut.Text, true);
            strCmi.strZentera.szGroupeFacturationParDefautFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeGroupeFacturationDefaut.Text, true);
            strCmi.strZentera.szCodeActiviteProduitParDefautFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeActiviteDefaut.Text, true);
            strCmi.strZentera.strZenteraCodeFMKMPeageFM.vszLstCodeFMKMFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodePeageZentera.Text, true);
            strCmi.strZentera.strZenteraCodeFMKMFraisKM.vszLstCodeFMKMFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeFraisKMZentera.Text, true);
            strCmi.strZentera.strZenteraCodeFMKMRestaurantFM.vszLstCodeFMKMFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeRestaurantZentera.Text, true);
            strCmi.strZentera.strZenteraCodeFMKMTransportFM.vszLstCodeFMKMFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeTransportZentera.Text, true);
            strCmi.strZentera.strZenteraCodeFMKMFraisDeplAutresFM.vszLstCodeFMKMFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeFraisDeplAutresZentera.Text, true);
            strCmi.strZentera.szPathBaseNameQuadratusMdbFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameBaseZenteraMdb.Text, true);
            strCmi.strZentera.szLstCodeActivitesExclureZenteraFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeActivitesExclureZentera.Text, true);
            // The masked date text is first normalised as a string and then turned into a date by
            // the day/month/year helper.
            strCmi.strZentera.vDateDebutRecupDatasFrm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutRecupDatas.Text, true));
            // The four-digit year text becomes an integer value through
            // vlRenvoieVariantIntegerWithString.
            strCmi.strZentera.vlMillesimeSupOuEgalFrm = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(txtMillesimeSupOuEgal.Text, true);
            // Each checkbox is read with false as its fallback and then forced to a plain boolean
            // by bNullBoolean.
            strCmi.strZentera.bAddLettreAOnMisWithParentheseFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAddLettreAOnMisWithParenthese, false));
            strCmi.strZentera.bRecupLibelleAssocieFMKMFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRecupLibelleAssocieFMKM, false));
            strCmi.strZentera.bSupprimerMissionsWithoutTempsFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSupprimerMissionsWithoutTemps, false));
            strCmi.strZentera.bSupprimerDossiersWithoutMissionsFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSupprimerDossiersWithoutMissions, false));

            // The seven mandatory values are the mission code, mission label, year, entity,
            // billing group, default activity and database path. The expense lists, exclusion
            // list, date and minimum year are not checked. For example, an empty path gives length
            // 0 and shows the message, and nothing is imported.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCmi.strZentera.szCodeMissionParDefautFrm)) == 0 || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCmi.strZentera.szLibelleMissionParDefautFrm)) == 0 || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCmi.strZentera.szMillesimeParDefautFrm)) == 0 || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCmi.strZentera.szCodeEntiteParDefautFrm)) == 0 || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCmi.strZentera.szGroupeFacturationParDefautFrm)) == 0 || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCmi.strZentera.szCodeActiviteProduitParDefautFrm)) == 0 || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCmi.strZentera.szPathBaseNameQuadratusMdbFrm)) == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Veuillez remplir les zones obligatoires", "Sage Gestion Cabinet Experts");
            }
            else
            {
                szMsg = "Confirmez-vous l'import des temps ?";
                // The dialog defaults to Yes, and the import runs only when it returns true.
                if (ClassesDAO.Library.bDialogMess(true, szMsg, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                {
                    // strCmi is passed by ref, so the import can update the settings object it
                    // receives.
                    ClassesDAO.Quadratus01.LancerRecupererDonneesQuadratus(ref strCmi);
                    // The main window is hidden only after the import call returns, and only on
                    // the confirmed path.
                    ArgumentsDAO.CacherFenFrmMain01();
                }
            }
        }
        #endregion
    }
}
