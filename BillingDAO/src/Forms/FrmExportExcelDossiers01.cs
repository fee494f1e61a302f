/*
 * Runs an export of client files, contacts and staff data to Excel from a two-tab window. The
 * first tab sends one directory to AttacherTable01, which writes every client-file table there.
 * The second tab turns the chosen option into a StruFiltrePrcp01 filled with a column list, WHERE
 * clause, GROUP BY, view name and base file name. It then hands that structure to
 * AttacherTable01's filtered export. Each column-list builder serves both the on-screen
 * description (with line breaks) and the SQL (without), so the two cannot drift apart. The Load
 * handler opens the database only to check the user's rights and decide whether the staff-history
 * option is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Others;


namespace BillingDAO.Forms
{
    /// <summary>
    /// Window that exports client files, contacts and staff data to Excel. The first tab exports
    /// every client-file table into a chosen directory. The second tab exports one selected data
    /// set, and for client files and contacts it applies the archive, exit-date and entity filters
    /// from the "Filtre (I)" tab.
    /// </summary>
    public class FrmExportExcelDossiers01 : Form
    {
        /// <summary>
        /// Designer container for components. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        internal Button cmdQuitter;

        /// <summary>
        /// First of three options in grpStatutDossier. Being in one container, exactly one of them
        /// is checked, and szRenvClauseWhereForOtherDatas1Frm reads them to add at most one archive
        /// condition.
        /// </summary>
        internal RadioButton optStatutDossTous;

        internal RadioButton optStatutDossArchive;

        internal GroupBox grpStatutDossier;

        internal RadioButton optStatutDossNonArchive;

        /// <summary>
        /// First of three options in grpDonneesDossierEntite. They choose between entities only,
        /// plain client files only, or both, and feed the entity condition of the WHERE clause.
        /// </summary>
        internal RadioButton optDonneesDossierEntiteEntitesDossiers;

        internal RadioButton optDonneesDossierEntiteDossiers;

        internal RadioButton optDonneesDossierEntiteEntites;

        internal GroupBox grpDonneesDossierEntite;

        /// <summary>
        /// First of three options in grpDateSortieClient. They add at most one condition on
        /// dosDateSortieClient to the client files / contacts export.
        /// </summary>
        internal RadioButton optDateSortieClientTousDossiers;

        internal RadioButton optDateSortieClientRens;

        internal RadioButton optDateSortieClientNonRens;

        internal GroupBox grpDateSortieClient;

        internal TabPage TabPage4;

        /// <summary>
        /// The five optExportOtherDatas options share GroupBox2. The checked one decides both the
        /// description shown in txtDescriptfFields and which view cmdExportOtherDatas_Click
        /// exports.
        /// </summary>
        internal RadioButton optExportOtherDatas5;

        internal RadioButton optExportOtherDatas4;

        internal RadioButton optExportOtherDatas3;

        internal RadioButton optExportOtherDatas2;

        internal RadioButton optExportOtherDatas1;

        /// <summary>
        /// Read-only multiline box that shows the column list of the selected data set, with one
        /// chunk of fields per line.
        /// </summary>
        internal TextBox txtDescriptfFields;

        internal TabPage TabPage3;

        internal GroupBox GroupBox2;

        internal Button cmdExportOtherDatas;

        internal TabControl TabControl2;

        internal TabPage TabPage2;

        internal Label Label16;

        internal Label lblDescrFilesExcelDossiers;

        public Button cmdChoixPathForExportExcelTablesDossiers;

        /// <summary>
        /// Directory read only by cmdExportExcelTableDossiers_Click1. The "..." button can fill it,
        /// or the user can type it.
        /// </summary>
        internal TextBox txtPathForExportExcelTablesDossiers;

        internal Button cmdExportExcelTableDossiers;

        internal Panel Panel3;

        internal TabPage TabPage1;

        internal TabControl TabControl1;

        // -----------------------------------------------------------
        //             PROPRIETES, VARIABLES MEMBRES
        // -----------------------------------------------------------
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Holds the helper libraries used across this form (Library, CopyLibrary, LibraryBdd,
        /// Collabo02, CoalaIni02).
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Built from ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR. The export click uses it to reset
        /// each new filter structure before filling it.
        /// </summary>
        private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }

        // -----------------------------------------------------------
        //             CONSTRUCTEUR  
        // -----------------------------------------------------------
        public FrmExportExcelDossiers01(
                                          ArgumentsDAO myArgumentsDAO
                                        , ClassesDAO myClassesDAO
                                        )
        {
            // Both properties are set first because the AppliFiltrePrcp01 construction below reads
            // the ArgumentsDAO property, not the parameter. Moving these lines down would hand it
            // a null.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            AppliFiltrePrcp01 = new AppliFiltrePrcp01(
                                                        ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR
                                                );

            // Must run before the event subscriptions below, because the controls are null until
            // InitializeComponent creates them.
            InitializeComponent();

            // Takes the window icon from the shared resource class.
            Icon = EnumResources.copieTableSqlSvr;

            // Load runs before the form is first shown, so the rights check has already hidden
            // option 3 when the user sees the second tab.
            Load += FrmExportExcelDossiers01_Load;
            cmdExportExcelTableDossiers.Click += cmdExportExcelTableDossiers_Click1;
            cmdChoixPathForExportExcelTablesDossiers.Click
                    += cmdChoixPathForExportExcelTablesDossiers_Click;
            cmdQuitter.Click += cmdQuitter_Click;

            // These are subscribed after InitializeComponent, so the designer's Checked = true on
            // option 1 raises no event here. The field description is filled only when the
            // selection changes.
            optExportOtherDatas1.CheckedChanged += optExportOtherDatas1_CheckedChanged;
            optExportOtherDatas2.CheckedChanged += optExportOtherDatas2_CheckedChanged;
            optExportOtherDatas3.CheckedChanged += optExportOtherDatas3_CheckedChanged;
            optExportOtherDatas4.CheckedChanged += optExportOtherDatas4_CheckedChanged;
            optExportOtherDatas5.CheckedChanged += optExportOtherDatas5_CheckedChanged;
            cmdExportOtherDatas.Click += cmdExportOtherDatas_Click;
        }


        /// <summary>
        /// Returns the SELECT column list for client files and contacts. The bWithCRLFArg argument
        /// is true for the description shown to the user and false for the SQL sent to the export.
        /// Every chunk but the last ends with a comma so the pieces join into one valid list.
        /// </summary>
        private string szRenvListeFieldsDosContacts01Frm(bool bWithCRLFArg)
        {
            // RENVOIE LA LISTE DES CHAMPS POUR LA REQUETE DES
            // DOSSIERS / CONTACTS
            string RenvListeFieldsDosContacts01FrmRet = "";

            // Each chunk ends with a comma and a space. After each chunk the helper call may add a
            // line break when bWithCRLFArg is true, so the description shows one chunk per line
            // while the SQL stays a single line.
            RenvListeFieldsDosContacts01FrmRet
                        = "dosGroupeDossier, dosCodeDossier, dosNomDossier, dosRaisonSociale, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsDosContacts01FrmRet, bWithCRLFArg);

            RenvListeFieldsDosContacts01FrmRet
                        += "dosCompteClient, dosAdresse1, dosAdresse2, dosAdresse3, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsDosContacts01FrmRet, bWithCRLFArg);

            RenvListeFieldsDosContacts01FrmRet
                        += "dosVille, dosCodePostal, dosTelephone, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsDosContacts01FrmRet, bWithCRLFArg);

            RenvListeFieldsDosContacts01FrmRet
                        += "cpcTelephoneMobile, cpcFax, dosEmail, dosDateEntreeClient, dosDateSortieClient, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsDosContacts01FrmRet, bWithCRLFArg);

            RenvListeFieldsDosContacts01FrmRet
                        += "dosActivite, dosFormeJuridique, dosStatutFiscal, dosRegimeFiscal,";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsDosContacts01FrmRet, bWithCRLFArg);

            RenvListeFieldsDosContacts01FrmRet
                        += "dosResponsableDossier, dosResponsableEntrepriseDossier, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsDosContacts01FrmRet, bWithCRLFArg);

            // Forty zone columns, dozZone01 to dozZone40, follow in eight chunks of five. The view
            // named in the option 1 export must expose all of them.
            RenvListeFieldsDosContacts01FrmRet
                        += "dozZone01, dozZone02, dozZone03, dozZone04, dozZone05, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsDosContacts01FrmRet, bWithCRLFArg);

            RenvListeFieldsDosContacts01FrmRet
                        += "dozZone06, dozZone07, dozZone08, dozZone09, dozZone10, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsDosContacts01FrmRet, bWithCRLFArg);

            RenvListeFieldsDosContacts01FrmRet
                        += "dozZone11, dozZone12, dozZone13, dozZone14, dozZone15, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsDosContacts01FrmRet, bWithCRLFArg);

            RenvListeFieldsDosContacts01FrmRet
                        += "dozZone16, dozZone17, dozZone18, dozZone19, dozZone20, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsDosContacts01FrmRet, bWithCRLFArg);

            RenvListeFieldsDosContacts01FrmRet
                        += "dozZone21, dozZone22, dozZone23, dozZone24, dozZone25, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsDosContacts01FrmRet, bWithCRLFArg);

            RenvListeFieldsDosContacts01FrmRet
                        += "dozZone26, dozZone27, dozZone28, dozZone29, dozZone30, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsDosContacts01FrmRet, bWithCRLFArg);

            RenvListeFieldsDosContacts01FrmRet
                        += "dozZone31, dozZone32, dozZone33, dozZone34, dozZone35, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsDosContacts01FrmRet, bWithCRLFArg);

            // The last chunk has no trailing comma because it closes the SELECT list. Any column
            // added after it must move the comma.
            RenvListeFieldsDosContacts01FrmRet
                        += "dozZone36, dozZone37, dozZone38, dozZone39, dozZone40";

            // With bWithCRLFArg false this is one comma-separated string that is placed directly
            // after SELECT by the export.
            return RenvListeFieldsDosContacts01FrmRet;
        }


        /// <summary>
        /// Prefixes a header line to the line-broken column list. This is the text option 1 puts in
        /// txtDescriptfFields.
        /// </summary>
        private string szRenvDescriptifDosContacts01Frm()
        {
            // Renvoie le descriptif des champs de Dossiers / Contacts
            string RenvDescriptifDosContacts01FrmRet = "";
            
            RenvDescriptifDosContacts01FrmRet
                                    = "Champs exportés : " + Constants.vbCrLf
                                    + szRenvListeFieldsDosContacts01Frm(true);
            return RenvDescriptifDosContacts01FrmRet;
        }

        /// <summary>
        /// Column list for the option 2 export against boViewCollaborateurs01. It follows the same
        /// comma rule: every chunk ends with a comma except the last, "colPrixRevient,
        /// colPrixVente".
        /// </summary>
        private string szRenvListeFieldsCollaborateurs01Frm(bool bWithCRLFArg)
        {

            // RENVOIE LA LISTE DES CHAMPS POUR LA REQUETE DES
            // COLLABORATEURS
            string RenvListeFieldsCollaborateurs01FrmRet = "";

            RenvListeFieldsCollaborateurs01FrmRet
                        = "colCodeEntite, colNomEntite, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsCollaborateurs01FrmRet, bWithCRLFArg);

            RenvListeFieldsCollaborateurs01FrmRet
                        += "colCodeCollabo, colNomCollabo, colAdresseEmail, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsCollaborateurs01FrmRet, bWithCRLFArg);

            RenvListeFieldsCollaborateurs01FrmRet
                        += "colProfilCollaborateur, colNumeroCollaborateur, colEstBloque, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsCollaborateurs01FrmRet, bWithCRLFArg);

            RenvListeFieldsCollaborateurs01FrmRet
                        += "colCodeQualification, colTypeQualification, colLibelleQualification,";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsCollaborateurs01FrmRet, bWithCRLFArg);

            RenvListeFieldsCollaborateurs01FrmRet
                        += "colPrixRevient, colPrixVente";
            return RenvListeFieldsCollaborateurs01FrmRet;
        }

        /// <summary>
        /// Column list for the option 5 export against viewHistoQualificationCollab01. It pairs
        /// history rows with their client file (dos...) and product (prd...) columns and ends on
        /// the two hourly prices without a trailing comma.
        /// </summary>
        public string szRenvListeFieldsHistoQualificationCollab01(bool bWithCRLFArg)
        {

            // RENVOIE LA LISTE DES CHAMPS POUR LES HISTORIQUES DE QUALIFICATION
            // COLLABORATEURS
            string RenvListeFieldsHistoQualificationCollab01Ret = "";

            RenvListeFieldsHistoQualificationCollab01Ret
                            = "hqaNoEnreg, dosCodeDossier, dosNomDossier, dosNoEnreg, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsHistoQualificationCollab01Ret,
                                                                bWithCRLFArg);

            RenvListeFieldsHistoQualificationCollab01Ret
                            += "prdCodeProduit, prdLibelleProduit, prdNoEnreg, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsHistoQualificationCollab01Ret,
                                                                bWithCRLFArg);

            RenvListeFieldsHistoQualificationCollab01Ret
                            += "hqaDateDebut, hqaDateFin, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsHistoQualificationCollab01Ret,
                                                                bWithCRLFArg);

            RenvListeFieldsHistoQualificationCollab01Ret
                            += "hqaPrixVenteHoraire, hqaPrixRevientHoraire";
            return RenvListeFieldsHistoQualificationCollab01Ret;
        }

        /// <summary>
        /// Description for option 5, built from the same list as its export, so the shown and
        /// exported columns match.
        /// </summary>
        private string szRenvDescriptifHistoQualificationCollab01Frm()
        {
            // Renvoie le descriptif des champs des historiques de qualification collaborateurs
            string RenvDescriptifHistoQualificationCollab01FrmRet = "";
            RenvDescriptifHistoQualificationCollab01FrmRet
                                    = "Champs exportés : " + Constants.vbCrLf
                                    + szRenvListeFieldsHistoQualificationCollab01(true);

            return RenvDescriptifHistoQualificationCollab01FrmRet;
        }

        /// <summary>
        /// Column list for the option 4 export against viewHistoPuissanceFiscale01. The last chunk,
        /// ending on hpfPrixRevientKilometrique, closes the list without a comma.
        /// </summary>
        public string szRenvListeFieldsHistoPuissancesFiscales01(bool bWithCRLFArg)
        {

            // RENVOIE LA LISTE DES CHAMPS POUR LES HISTORIQUES DE
            // PUISSANCES FISCALES
            string RenvListeFieldsHistoPuissancesFiscales01Ret = "";

            RenvListeFieldsHistoPuissancesFiscales01Ret
                                = "hpfNoEnreg, dosCodeDossier, dosNomDossier, dosNoEnreg, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsHistoPuissancesFiscales01Ret,
                                                                bWithCRLFArg);

            RenvListeFieldsHistoPuissancesFiscales01Ret
                                += "prdCodeProduit, prdLibelleProduit, prdNoEnreg, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref RenvListeFieldsHistoPuissancesFiscales01Ret,
                                                                bWithCRLFArg);

            RenvListeFieldsHistoPuissancesFiscales01Ret
                                += "hpfDateDebut, hpfDateFin, hpfPrixRevientKilometrique";
            return RenvListeFieldsHistoPuissancesFiscales01Ret;
        }

        /// <summary>
        /// Description for option 4, built from the same list its export uses.
        /// </summary>
        private string szRenvDescriptifHistoPuissancesFiscales01Frm()
        {
            // Renvoie le descriptif des champs des historiques de puissances fiscales
            string RenvDescriptifHistoPuissancesFiscales01FrmRet = "";
            RenvDescriptifHistoPuissancesFiscales01FrmRet
                                    = "Champs exportés : " + Constants.vbCrLf
                                    + szRenvListeFieldsHistoPuissancesFiscales01(true);

            return RenvDescriptifHistoPuissancesFiscales01FrmRet;
        }

        /// <summary>
        /// Uses the same Collabo02 list as the option 3 export, so the displayed description always
        /// matches the exported columns.
        /// </summary>
        private string szRenvDescriptifHistoCollaborateur01Frm()
        {
            // Renvoie le descriptif des champs des historiques collaborateurs
            string RenvDescriptifHistoCollaborateur01FrmRet = "";
            RenvDescriptifHistoCollaborateur01FrmRet
                                = "Champs exportés : " + Constants.vbCrLf
                                + ClassesDAO.Collabo02.szRenvListeFieldsHistoCollaborateur01(true);
            return RenvDescriptifHistoCollaborateur01FrmRet;
        }

        /// <summary>
        /// Description for option 2, built from the same list its export uses.
        /// </summary>
        private string szRenvDescriptifCollaborateurs01Frm()
        {
            // Renvoie le descriptif des champs de Collaborateurs
            string RenvDescriptifCollaborateurs01FrmRet = "";
            RenvDescriptifCollaborateurs01FrmRet
                                    = "Champs exportés : " + Constants.vbCrLf
                                    + szRenvListeFieldsCollaborateurs01Frm(true);
            return RenvDescriptifCollaborateurs01FrmRet;
        }

        /// <summary>
        /// Exports every client-file table into the directory typed or chosen on the first tab.
        /// </summary>
        private void cmdExportExcelTableDossiers_Click1(object sender, EventArgs e)
        {
            // The text box value passes through vszRenvoieVariantChaine before the emptiness test
            // below, so the test applies to the converted value rather than the raw text.
            string PathForExportXlsDossierLocale;
            string myStr;

            PathForExportXlsDossierLocale
                        = ClassesDAO.CopyLibrary
                            .vszRenvoieVariantChaine(txtPathForExportExcelTablesDossiers.Text,
                                                    true);

            // Stops before any export when the path is empty or null, and tells the user to fill
            // in the directory.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(
                                                    PathForExportXlsDossierLocale)) == 0)
            {
                myStr
                        = "Renseigner le répertoire où doivent" + Constants.vbCrLf;
                myStr += "être générés les fichiers Excel.";
                // The first argument is true here, as in every DialogMess call in this form. The
                // third argument is the dialog caption.
                ClassesDAO.CopyLibrary.DialogMess(true,
                                    myStr, "Sage Gestion Cabinet Experts");
                return;
            }

            // A new exporter is created on each click from the form's shared ArgumentsDAO and
            // ClassesDAO.
            AttacherTable01 myAttacherTable01 = new AttacherTable01(
                                                                    ArgumentsDAO,
                                                                    ClassesDAO
                                                                );

            // Only the directory is passed. File names for the individual tables are chosen inside
            // this export call, not here.
            myAttacherTable01.LancerExportVersExcelDatasDossiers(
                                                        PathForExportXlsDossierLocale);

            // Shown once the export call returns. No result from it is checked here.
            myStr = "Le traitement est désormais terminé.";
            ClassesDAO.CopyLibrary.DialogMess(true,
                                    myStr, "Sage Gestion Cabinet Experts");
        }


        private void cmdChoixPathForExportExcelTablesDossiers_Click
                                            (object sender, EventArgs e)
        {
            string szPathSelected;

            // Opens a directory picker with a title and an empty second argument, and returns the
            // chosen path as a string.
            szPathSelected
                        = ClassesDAO.Library.szGetCSharpDirectory(
                                        "Emplacement des fichiers d'export Excel",
                                        ""
                                    );

            // An empty result, such as a cancelled dialog, leaves the path already in the text box
            // unchanged.
            if (ClassesDAO.CopyLibrary.szNullVide(szPathSelected) != "")
                txtPathForExportExcelTablesDossiers.Text = szPathSelected;
        }

        private void cmdQuitter_Click(object sender, EventArgs e)
        {
            // Closing the form goes through Dispose, which releases the controls built in
            // InitializeComponent.
            this.Close();
        }

        /// <summary>
        /// CheckedChanged fires both for the option being cleared and for the one being set. The
        /// Checked test keeps the cleared option from overwriting the description.
        /// </summary>
        private void optExportOtherDatas1_CheckedChanged(object sender, EventArgs e)
        {
            if (optExportOtherDatas1.Checked)
                txtDescriptfFields.Text = szRenvDescriptifDosContacts01Frm();
        }

        private void optExportOtherDatas2_CheckedChanged(object sender, EventArgs e)
        {
            // Same Checked test as option 1, so only the newly selected option writes the
            // description.
            if (optExportOtherDatas2.Checked)
                txtDescriptfFields.Text = szRenvDescriptifCollaborateurs01Frm();
        }

        private void optExportOtherDatas3_CheckedChanged(object sender, EventArgs e)
        {
            // The description comes from Collabo02, the same source the option 3 export reads its
            // columns from.
            if (optExportOtherDatas3.Checked)
                txtDescriptfFields.Text = szRenvDescriptifHistoCollaborateur01Frm();
        }

        private void optExportOtherDatas4_CheckedChanged(object sender, EventArgs e)
        {
            // Same Checked test as option 1.
            if (optExportOtherDatas4.Checked)
                txtDescriptfFields.Text = szRenvDescriptifHistoPuissancesFiscales01Frm();
        }

        private void optExportOtherDatas5_CheckedChanged(object sender, EventArgs e)
        {
            // Same Checked test as option 1.
            if (optExportOtherDatas5.Checked)
                txtDescriptfFields.Text = szRenvDescriptifHistoQualificationCollab01Frm();
        }

        /// <summary>
        /// Builds the WHERE clause for the client files / contacts export from the three filter
        /// groups on "Filtre (I)". The "all" choices (optDateSortieClientTousDossiers,
        /// optStatutDossTous, optDonneesDossierEntiteEntitesDossiers) add no condition. When all
        /// three are chosen, the result is an empty string and no Where is emitted. With the
        /// designer defaults the conditions are: dosDateSortieClient Is Null, (dosArchive = 0 Or
        /// dosArchive Is Null), and (dosCabinetEntite = 0 Or dosCabinetEntite Is NUll), joined by
        /// AjoutAndSqlWhereFrm.
        /// </summary>
        private string szRenvClauseWhereForOtherDatas1Frm()
        {
            // RENVOIE LA CLAUSE WHERE POUR L'EXPORT DES CONTACTS / DOSSIERS
            string RenvClauseWhereForOtherDatas1Ret = "";
            // The helper is called before every condition, including the first while the string is
            // still empty. Conditions are added in a fixed order: exit date, then archive, then
            // entity. Example: Renseignée, Archivé and Dossiers et entités give two parts,
            // "dosDateSortieClient Is Not Null" and then "dosArchive = 1", with the entity group
            // adding nothing.
            if (optDateSortieClientNonRens.Checked)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref RenvClauseWhereForOtherDatas1Ret);
                RenvClauseWhereForOtherDatas1Ret += "dosDateSortieClient Is Null";
            }
            if (optDateSortieClientRens.Checked)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref RenvClauseWhereForOtherDatas1Ret);
                RenvClauseWhereForOtherDatas1Ret += "dosDateSortieClient Is Not Null";
            }

            // Only the archived option tests for 1. A null archive flag is never included by this
            // branch.
            if (optStatutDossArchive.Checked)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref RenvClauseWhereForOtherDatas1Ret);
                RenvClauseWhereForOtherDatas1Ret += "dosArchive = 1";
            }
            if (optStatutDossNonArchive.Checked)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref RenvClauseWhereForOtherDatas1Ret);
                // A null archive flag counts as not archived. The parentheses keep the Or inside
                // this condition, so it cannot bind to the conditions joined before or after it.
                RenvClauseWhereForOtherDatas1Ret += "(dosArchive = 0 Or dosArchive Is Null)";
            }

            if (optDonneesDossierEntiteDossiers.Checked)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref RenvClauseWhereForOtherDatas1Ret);
                // A null entity flag counts as a plain client file rather than an entity. The
                // parentheses serve the same purpose as for the archive flag.
                RenvClauseWhereForOtherDatas1Ret += "(dosCabinetEntite = 0 Or dosCabinetEntite Is NUll)";
            }
            // Only exact 1 counts as an entity. Rows with a null flag fall under the plain client
            // files choice instead.
            if (optDonneesDossierEntiteEntites.Checked)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref RenvClauseWhereForOtherDatas1Ret);
                RenvClauseWhereForOtherDatas1Ret += "dosCabinetEntite = 1";
            }
            // The Where keyword is added only when at least one condition exists. The clause is
            // prefixed with a space so it can be appended directly after the rest of the query.
            if (Strings.Len(RenvClauseWhereForOtherDatas1Ret) > 0)
            {
                // Example: a clause of "dosArchive = 1" becomes " Where dosArchive = 1". An empty
                // clause stays empty.
                RenvClauseWhereForOtherDatas1Ret = Strings.Space(1) + "Where" + Strings.Space(1) + RenvClauseWhereForOtherDatas1Ret;
            }
            return RenvClauseWhereForOtherDatas1Ret;
        }

        /// <summary>
        /// Exports the data set chosen on the second tab. A new filter structure is built and reset
        /// on every click, so nothing carries over from an earlier export.
        /// </summary>
        private void cmdExportOtherDatas_Click(object sender, EventArgs e)
        {
            // Filter structure that carries every SQL part of this export to AttacherTable01.
            StruFiltrePrcp01 myStruFiltrePrcp01;
            string PathForExportOtherTable;
            AttacherTable01 myAttacherTable01
                        = new AttacherTable01(ArgumentsDAO, ClassesDAO);

            // Initialize runs first to set up the structure. The reset then receives it by ref, so
            // its changes land in this local variable and not in a copy.
            myStruFiltrePrcp01 = new StruFiltrePrcp01();
            myStruFiltrePrcp01.Initialize();
            AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref myStruFiltrePrcp01);

            // The value holds only a base file name per data set. This method never reads the
            // directory text box from the first tab.
            PathForExportOtherTable = "";
            // The five options share one GroupBox, so only one is checked. Exactly one of the
            // blocks below runs.
            if (optExportOtherDatas1.Checked)
            {
                PathForExportOtherTable = "DossiersContacts";
            }
            if (optExportOtherDatas2.Checked)
            {
                PathForExportOtherTable = "Collaborateurs";
            }
            if (optExportOtherDatas3.Checked)
            {
                PathForExportOtherTable = "HistoriqueCollab";
            }
            if (optExportOtherDatas4.Checked)
            {
                PathForExportOtherTable = "HistoPuissancesFiscales";
            }
            if (optExportOtherDatas5.Checked)
            {
                PathForExportOtherTable = "HistoQualificationCollab";
            }

            // Second pass over the same options. Each block sets the column list, WHERE, GROUP BY,
            // source view and file name in the same order, then starts the export with
            // ArgumentsDAO.strArg and true.
            if (optExportOtherDatas1.Checked)
            {
                // False gives the list without line breaks, as the SQL needs.
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql
                                    = szRenvListeFieldsDosContacts01Frm(false);
                // Only the client files / contacts export takes its WHERE clause from the filter
                // tab. The other four data sets are exported unfiltered and ignore "Filtre (I)".
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql
                                     = szRenvClauseWhereForOtherDatas1Frm();
                // No grouping: one exported row per view row.
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql
                                     = "";


                // Here the table name is a database view, and the column list above must match
                // that view's columns.
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql
                                     = "viewContactsEreca02";


                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls
                                     = PathForExportOtherTable;

                // Runs the export with the filled structure. This handler shows no confirmation
                // afterwards, unlike the first tab.
                myAttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg,
                                            myStruFiltrePrcp01, true);
            }
            // Staff export with an empty WHERE, so every row of boViewCollaborateurs01 is
            // exported.
            if (optExportOtherDatas2.Checked)
            {
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql
                                    = szRenvListeFieldsCollaborateurs01Frm(false);
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql
                                     = "";
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql
                                     = "";

                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql
                                     = "boViewCollaborateurs01";


                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls
                                     = PathForExportOtherTable;

                myAttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg,
                                            myStruFiltrePrcp01, true);
            }
            if (optExportOtherDatas3.Checked)
            {
                // Taken from Collabo02 rather than from this form, matching the description shown
                // for option 3.
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql
                        = ClassesDAO.Collabo02.szRenvListeFieldsHistoCollaborateur01(false);
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql
                                     = "";
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql
                                     = "";

                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql
                                     = "viewHistoCollaborateur01";


                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls
                                     = PathForExportOtherTable;

                myAttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(
                                                                ArgumentsDAO.strArg,
                                                                myStruFiltrePrcp01, true);

            }

            // Fiscal power history export, unfiltered, using this form's public column list.
            if (optExportOtherDatas4.Checked)
            {
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql
                                    = szRenvListeFieldsHistoPuissancesFiscales01(false);
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql
                                     = "";
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql
                                     = "";

                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql
                                     = "viewHistoPuissanceFiscale01";


                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls
                                     = PathForExportOtherTable;

                myAttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(
                                                                ArgumentsDAO.strArg,
                                                                myStruFiltrePrcp01, true);

            }

            // Qualification history export, unfiltered, using this form's public column list.
            if (optExportOtherDatas5.Checked)
            {
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql
                                    = szRenvListeFieldsHistoQualificationCollab01(false);
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql
                                     = "";
                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql
                                     = "";

                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql
                                     = "viewHistoQualificationCollab01";


                myStruFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls
                                     = PathForExportOtherTable;

                myAttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(
                                                                ArgumentsDAO.strArg,
                                                                myStruFiltrePrcp01, true);

            }

        }

        /// <summary>
        /// Decides whether the staff-history export (option 3) is offered, from the current user's
        /// rights. The database is opened only for the rights check and closed before the method
        /// ends.
        /// </summary>
        private void FrmExportExcelDossiers01_Load(object sender, EventArgs e)
        {
            // Local structure that carries the connection arguments used by the rights checks.
            StruPlannCollPriberel szStruPlannCollSql
                                        = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            // Starts true, so option 3 is hidden only when the check below explicitly fails.
            bool bAfficherExportHistoCollabo = true;

            // The structure is initialized before its fields are set, and strArg is then taken
            // from the form's shared arguments.
            szStruPlannCollSql.Initialize();
            szStruPlannCollSql.strArg = ArgumentsDAO.strArg;

            // The application code is copied into the structure before the database is opened, so
            // the calls below can use it.
            szStruPlannCollSql.vszCodeApplicationForTba
                                        = szStruPlannCollSql.strArg.GetCodeApplicationTbaFrm();

            // The GI base must be open before the rights checks below can read them. The two NON
            // arguments ask for no exception dialog and no program end on failure.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(szStruPlannCollSql.strArg,
                                                        3,
                                                        EnumBaseOpened.BaseGI,
                                                        EnumAffDialogException.No,
                                                        EnumEndPrgException.No);

            // Option 3 stays visible only for a super user or a billing administrator. Any other
            // user loses it. Options 4 and 5 are not affected.
            if (!(ClassesDAO.CoalaIni02.bDroitsSuperUtilisateur(szStruPlannCollSql.strArg, true, false) 
                    || ClassesDAO.CoalaIni02
                            .bDroitAdministrateurFacturationUtilisateur(
                                                    szStruPlannCollSql.strArg, false)))
            {
                // Only this flag changes. The other options and the filter tab stay as the
                // designer built them.
                bAfficherExportHistoCollabo = false;
            }

            // Hiding option 3 leaves a valid selection, because option 1 is the one checked by
            // default.
            optExportOtherDatas3.Visible = bAfficherExportHistoCollabo;
            // Closes the connection opened above, so the form keeps no open database connection
            // after loading.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(szStruPlannCollSql.strArg.strTbaSql);
        }

        // Description du Sub dispose : Requis par le Concepteur Windows Form
        /// <param name="disposing">true si les ressources managées doivent être supprimées, sinon false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is created only when the designer needs it, hence the null check.
            if (disposing && components != null)
            {
                // Releases the designer components before the base class disposes the form itself.
                components.Dispose();
            }
            // The base call disposes the form and its child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. TabControl1 holds "Toutes les données dossier", where Panel3 has the
        /// directory box and its two buttons, and "Autres données". The second tab holds
        /// TabControl2 with the data-set choice and "Filtre (I)". cmdExportOtherDatas sits outside
        /// TabControl2, so it stays visible from either inner tab. Designer defaults checked are
        /// Non archivé, Seulement les dossiers, Non renseignée and option 1. Every SuspendLayout is
        /// matched by ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportExcelDossiers01));
            this.cmdQuitter = new System.Windows.Forms.Button();
            this.optStatutDossTous = new System.Windows.Forms.RadioButton();
            this.optStatutDossArchive = new System.Windows.Forms.RadioButton();
            this.grpStatutDossier = new System.Windows.Forms.GroupBox();
            this.optStatutDossNonArchive = new System.Windows.Forms.RadioButton();
            this.optDonneesDossierEntiteEntitesDossiers = new System.Windows.Forms.RadioButton();
            this.optDonneesDossierEntiteDossiers = new System.Windows.Forms.RadioButton();
            this.optDonneesDossierEntiteEntites = new System.Windows.Forms.RadioButton();
            this.grpDonneesDossierEntite = new System.Windows.Forms.GroupBox();
            this.optDateSortieClientTousDossiers = new System.Windows.Forms.RadioButton();
            this.optDateSortieClientRens = new System.Windows.Forms.RadioButton();
            this.optDateSortieClientNonRens = new System.Windows.Forms.RadioButton();
            this.grpDateSortieClient = new System.Windows.Forms.GroupBox();
            this.TabPage4 = new System.Windows.Forms.TabPage();
            this.optExportOtherDatas5 = new System.Windows.Forms.RadioButton();
            this.optExportOtherDatas4 = new System.Windows.Forms.RadioButton();
            this.optExportOtherDatas3 = new System.Windows.Forms.RadioButton();
            this.optExportOtherDatas2 = new System.Windows.Forms.RadioButton();
            this.optExportOtherDatas1 = new System.Windows.Forms.RadioButton();
            this.txtDescriptfFields = new System.Windows.Forms.TextBox();
            this.TabPage3 = new System.Windows.Forms.TabPage();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdExportOtherDatas = new System.Windows.Forms.Button();
            this.TabControl2 = new System.Windows.Forms.TabControl();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.Label16 = new System.Windows.Forms.Label();
            this.lblDescrFilesExcelDossiers = new System.Windows.Forms.Label();
            this.cmdChoixPathForExportExcelTablesDossiers = new System.Windows.Forms.Button();
            this.txtPathForExportExcelTablesDossiers = new System.Windows.Forms.TextBox();
            this.cmdExportExcelTableDossiers = new System.Windows.Forms.Button();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.grpStatutDossier.SuspendLayout();
            this.grpDonneesDossierEntite.SuspendLayout();
            this.grpDateSortieClient.SuspendLayout();
            this.TabPage4.SuspendLayout();
            this.TabPage3.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.TabControl2.SuspendLayout();
            this.TabPage2.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdQuitter
            // 
            this.cmdQuitter.Location = new System.Drawing.Point(591, 363);
            this.cmdQuitter.Name = "cmdQuitter";
            this.cmdQuitter.Size = new System.Drawing.Size(115, 29);
            this.cmdQuitter.TabIndex = 31;
            this.cmdQuitter.Text = "&Quitter";
            this.cmdQuitter.UseVisualStyleBackColor = true;
            // 
            // optStatutDossTous
            // 
            this.optStatutDossTous.AutoSize = true;
            this.optStatutDossTous.Location = new System.Drawing.Point(11, 65);
            this.optStatutDossTous.Name = "optStatutDossTous";
            this.optStatutDossTous.Size = new System.Drawing.Size(106, 17);
            this.optStatutDossTous.TabIndex = 2;
            this.optStatutDossTous.Text = "Tous les dossiers";
            this.optStatutDossTous.UseVisualStyleBackColor = true;
            // 
            // optStatutDossArchive
            // 
            this.optStatutDossArchive.AutoSize = true;
            this.optStatutDossArchive.Location = new System.Drawing.Point(11, 42);
            this.optStatutDossArchive.Name = "optStatutDossArchive";
            this.optStatutDossArchive.Size = new System.Drawing.Size(61, 17);
            this.optStatutDossArchive.TabIndex = 1;
            this.optStatutDossArchive.Text = "Archivé";
            this.optStatutDossArchive.UseVisualStyleBackColor = true;
            // 
            // grpStatutDossier
            // 
            this.grpStatutDossier.Controls.Add(this.optStatutDossTous);
            this.grpStatutDossier.Controls.Add(this.optStatutDossArchive);
            this.grpStatutDossier.Controls.Add(this.optStatutDossNonArchive);
            this.grpStatutDossier.Location = new System.Drawing.Point(18, 15);
            this.grpStatutDossier.Name = "grpStatutDossier";
            this.grpStatutDossier.Size = new System.Drawing.Size(139, 92);
            this.grpStatutDossier.TabIndex = 56;
            this.grpStatutDossier.TabStop = false;
            this.grpStatutDossier.Text = "Statut du dossier";
            // 
            // optStatutDossNonArchive
            // 
            this.optStatutDossNonArchive.AutoSize = true;
            this.optStatutDossNonArchive.Checked = true;
            this.optStatutDossNonArchive.Location = new System.Drawing.Point(11, 19);
            this.optStatutDossNonArchive.Name = "optStatutDossNonArchive";
            this.optStatutDossNonArchive.Size = new System.Drawing.Size(83, 17);
            this.optStatutDossNonArchive.TabIndex = 0;
            this.optStatutDossNonArchive.TabStop = true;
            this.optStatutDossNonArchive.Text = "Non archivé";
            this.optStatutDossNonArchive.UseVisualStyleBackColor = true;
            // 
            // optDonneesDossierEntiteEntitesDossiers
            // 
            this.optDonneesDossierEntiteEntitesDossiers.AutoSize = true;
            this.optDonneesDossierEntiteEntitesDossiers.Location = new System.Drawing.Point(11, 65);
            this.optDonneesDossierEntiteEntitesDossiers.Name = "optDonneesDossierEntiteEntitesDossiers";
            this.optDonneesDossierEntiteEntitesDossiers.Size = new System.Drawing.Size(111, 17);
            this.optDonneesDossierEntiteEntitesDossiers.TabIndex = 2;
            this.optDonneesDossierEntiteEntitesDossiers.Text = "Dossiers et entités";
            this.optDonneesDossierEntiteEntitesDossiers.UseVisualStyleBackColor = true;
            // 
            // optDonneesDossierEntiteDossiers
            // 
            this.optDonneesDossierEntiteDossiers.AutoSize = true;
            this.optDonneesDossierEntiteDossiers.Checked = true;
            this.optDonneesDossierEntiteDossiers.Location = new System.Drawing.Point(11, 42);
            this.optDonneesDossierEntiteDossiers.Name = "optDonneesDossierEntiteDossiers";
            this.optDonneesDossierEntiteDossiers.Size = new System.Drawing.Size(132, 17);
            this.optDonneesDossierEntiteDossiers.TabIndex = 1;
            this.optDonneesDossierEntiteDossiers.TabStop = true;
            this.optDonneesDossierEntiteDossiers.Text = "Seulement les dossiers";
            this.optDonneesDossierEntiteDossiers.UseVisualStyleBackColor = true;
            // 
            // optDonneesDossierEntiteEntites
            // 
            this.optDonneesDossierEntiteEntites.AutoSize = true;
            this.optDonneesDossierEntiteEntites.Location = new System.Drawing.Point(11, 19);
            this.optDonneesDossierEntiteEntites.Name = "optDonneesDossierEntiteEntites";
            this.optDonneesDossierEntiteEntites.Size = new System.Drawing.Size(125, 17);
            this.optDonneesDossierEntiteEntites.TabIndex = 0;
            this.optDonneesDossierEntiteEntites.Text = "Seulement les entités";
            this.optDonneesDossierEntiteEntites.UseVisualStyleBackColor = true;
            // 
            // grpDonneesDossierEntite
            // 
            this.grpDonneesDossierEntite.Controls.Add(this.optDonneesDossierEntiteEntitesDossiers);
            this.grpDonneesDossierEntite.Controls.Add(this.optDonneesDossierEntiteDossiers);
            this.grpDonneesDossierEntite.Controls.Add(this.optDonneesDossierEntiteEntites);
            this.grpDonneesDossierEntite.Location = new System.Drawing.Point(187, 15);
            this.grpDonneesDossierEntite.Name = "grpDonneesDossierEntite";
            this.grpDonneesDossierEntite.Size = new System.Drawing.Size(156, 92);
            this.grpDonneesDossierEntite.TabIndex = 57;
            this.grpDonneesDossierEntite.TabStop = false;
            this.grpDonneesDossierEntite.Text = "Dossiers : entité / dossier";
            // 
            // optDateSortieClientTousDossiers
            // 
            this.optDateSortieClientTousDossiers.AutoSize = true;
            this.optDateSortieClientTousDossiers.Location = new System.Drawing.Point(11, 65);
            this.optDateSortieClientTousDossiers.Name = "optDateSortieClientTousDossiers";
            this.optDateSortieClientTousDossiers.Size = new System.Drawing.Size(106, 17);
            this.optDateSortieClientTousDossiers.TabIndex = 2;
            this.optDateSortieClientTousDossiers.Text = "Tous les dossiers";
            this.optDateSortieClientTousDossiers.UseVisualStyleBackColor = true;
            // 
            // optDateSortieClientRens
            // 
            this.optDateSortieClientRens.AutoSize = true;
            this.optDateSortieClientRens.Location = new System.Drawing.Point(11, 42);
            this.optDateSortieClientRens.Name = "optDateSortieClientRens";
            this.optDateSortieClientRens.Size = new System.Drawing.Size(82, 17);
            this.optDateSortieClientRens.TabIndex = 1;
            this.optDateSortieClientRens.Text = "Renseignée";
            this.optDateSortieClientRens.UseVisualStyleBackColor = true;
            // 
            // optDateSortieClientNonRens
            // 
            this.optDateSortieClientNonRens.AutoSize = true;
            this.optDateSortieClientNonRens.Checked = true;
            this.optDateSortieClientNonRens.Location = new System.Drawing.Point(11, 19);
            this.optDateSortieClientNonRens.Name = "optDateSortieClientNonRens";
            this.optDateSortieClientNonRens.Size = new System.Drawing.Size(100, 17);
            this.optDateSortieClientNonRens.TabIndex = 0;
            this.optDateSortieClientNonRens.TabStop = true;
            this.optDateSortieClientNonRens.Text = "Non renseignée";
            this.optDateSortieClientNonRens.UseVisualStyleBackColor = true;
            // 
            // grpDateSortieClient
            // 
            this.grpDateSortieClient.Controls.Add(this.optDateSortieClientTousDossiers);
            this.grpDateSortieClient.Controls.Add(this.optDateSortieClientRens);
            this.grpDateSortieClient.Controls.Add(this.optDateSortieClientNonRens);
            this.grpDateSortieClient.Location = new System.Drawing.Point(364, 15);
            this.grpDateSortieClient.Name = "grpDateSortieClient";
            this.grpDateSortieClient.Size = new System.Drawing.Size(139, 92);
            this.grpDateSortieClient.TabIndex = 58;
            this.grpDateSortieClient.TabStop = false;
            this.grpDateSortieClient.Text = "Date sortie client";
            // 
            // TabPage4
            // 
            this.TabPage4.Controls.Add(this.grpDateSortieClient);
            this.TabPage4.Controls.Add(this.grpDonneesDossierEntite);
            this.TabPage4.Controls.Add(this.grpStatutDossier);
            this.TabPage4.Location = new System.Drawing.Point(4, 22);
            this.TabPage4.Name = "TabPage4";
            this.TabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage4.Size = new System.Drawing.Size(658, 230);
            this.TabPage4.TabIndex = 1;
            this.TabPage4.Text = "Filtre (I)";
            this.TabPage4.UseVisualStyleBackColor = true;
            // 
            // optExportOtherDatas5
            // 
            this.optExportOtherDatas5.AutoSize = true;
            this.optExportOtherDatas5.Location = new System.Drawing.Point(21, 118);
            this.optExportOtherDatas5.Name = "optExportOtherDatas5";
            this.optExportOtherDatas5.Size = new System.Drawing.Size(229, 17);
            this.optExportOtherDatas5.TabIndex = 4;
            this.optExportOtherDatas5.TabStop = true;
            this.optExportOtherDatas5.Text = "Données historiques qualification collab. (5)";
            this.optExportOtherDatas5.UseVisualStyleBackColor = true;
            // 
            // optExportOtherDatas4
            // 
            this.optExportOtherDatas4.AutoSize = true;
            this.optExportOtherDatas4.Location = new System.Drawing.Point(21, 95);
            this.optExportOtherDatas4.Name = "optExportOtherDatas4";
            this.optExportOtherDatas4.Size = new System.Drawing.Size(230, 17);
            this.optExportOtherDatas4.TabIndex = 3;
            this.optExportOtherDatas4.TabStop = true;
            this.optExportOtherDatas4.Text = "Données historiques puissances fiscales (4)";
            this.optExportOtherDatas4.UseVisualStyleBackColor = true;
            // 
            // optExportOtherDatas3
            // 
            this.optExportOtherDatas3.AutoSize = true;
            this.optExportOtherDatas3.Location = new System.Drawing.Point(21, 72);
            this.optExportOtherDatas3.Name = "optExportOtherDatas3";
            this.optExportOtherDatas3.Size = new System.Drawing.Size(205, 17);
            this.optExportOtherDatas3.TabIndex = 2;
            this.optExportOtherDatas3.TabStop = true;
            this.optExportOtherDatas3.Text = "Données historiques collaborateurs (3)";
            this.optExportOtherDatas3.UseVisualStyleBackColor = true;
            // 
            // optExportOtherDatas2
            // 
            this.optExportOtherDatas2.AutoSize = true;
            this.optExportOtherDatas2.Location = new System.Drawing.Point(21, 49);
            this.optExportOtherDatas2.Name = "optExportOtherDatas2";
            this.optExportOtherDatas2.Size = new System.Drawing.Size(149, 17);
            this.optExportOtherDatas2.TabIndex = 1;
            this.optExportOtherDatas2.Text = "Tous les collaborateurs (2)";
            this.optExportOtherDatas2.UseVisualStyleBackColor = true;
            // 
            // optExportOtherDatas1
            // 
            this.optExportOtherDatas1.AutoSize = true;
            this.optExportOtherDatas1.Checked = true;
            this.optExportOtherDatas1.Location = new System.Drawing.Point(21, 26);
            this.optExportOtherDatas1.Name = "optExportOtherDatas1";
            this.optExportOtherDatas1.Size = new System.Drawing.Size(219, 17);
            this.optExportOtherDatas1.TabIndex = 0;
            this.optExportOtherDatas1.TabStop = true;
            this.optExportOtherDatas1.Text = "Dossiers et contacts : avec les entités (1)";
            this.optExportOtherDatas1.UseVisualStyleBackColor = true;
            // 
            // txtDescriptfFields
            // 
            this.txtDescriptfFields.Location = new System.Drawing.Point(306, 17);
            this.txtDescriptfFields.Multiline = true;
            this.txtDescriptfFields.Name = "txtDescriptfFields";
            this.txtDescriptfFields.ReadOnly = true;
            this.txtDescriptfFields.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDescriptfFields.Size = new System.Drawing.Size(346, 195);
            this.txtDescriptfFields.TabIndex = 1;
            // 
            // TabPage3
            // 
            this.TabPage3.Controls.Add(this.txtDescriptfFields);
            this.TabPage3.Controls.Add(this.GroupBox2);
            this.TabPage3.Location = new System.Drawing.Point(4, 22);
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage3.Size = new System.Drawing.Size(658, 230);
            this.TabPage3.TabIndex = 0;
            this.TabPage3.Text = "Choix des données";
            this.TabPage3.UseVisualStyleBackColor = true;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.optExportOtherDatas5);
            this.GroupBox2.Controls.Add(this.optExportOtherDatas4);
            this.GroupBox2.Controls.Add(this.optExportOtherDatas3);
            this.GroupBox2.Controls.Add(this.optExportOtherDatas2);
            this.GroupBox2.Controls.Add(this.optExportOtherDatas1);
            this.GroupBox2.Location = new System.Drawing.Point(6, 6);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(281, 148);
            this.GroupBox2.TabIndex = 0;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Choix des données exportées";
            // 
            // cmdExportOtherDatas
            // 
            this.cmdExportOtherDatas.Location = new System.Drawing.Point(551, 265);
            this.cmdExportOtherDatas.Name = "cmdExportOtherDatas";
            this.cmdExportOtherDatas.Size = new System.Drawing.Size(114, 28);
            this.cmdExportOtherDatas.TabIndex = 1;
            this.cmdExportOtherDatas.Text = "Exporter";
            this.cmdExportOtherDatas.UseVisualStyleBackColor = true;
            // 
            // TabControl2
            // 
            this.TabControl2.Controls.Add(this.TabPage3);
            this.TabControl2.Controls.Add(this.TabPage4);
            this.TabControl2.Location = new System.Drawing.Point(3, 3);
            this.TabControl2.Name = "TabControl2";
            this.TabControl2.SelectedIndex = 0;
            this.TabControl2.Size = new System.Drawing.Size(666, 256);
            this.TabControl2.TabIndex = 0;
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.cmdExportOtherDatas);
            this.TabPage2.Controls.Add(this.TabControl2);
            this.TabPage2.Location = new System.Drawing.Point(4, 22);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage2.Size = new System.Drawing.Size(688, 310);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "Autres données";
            this.TabPage2.UseVisualStyleBackColor = true;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(15, 258);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(138, 13);
            this.Label16.TabIndex = 31;
            this.Label16.Text = "Chemin des fichiers d\'export";
            // 
            // lblDescrFilesExcelDossiers
            // 
            this.lblDescrFilesExcelDossiers.AutoSize = true;
            this.lblDescrFilesExcelDossiers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDescrFilesExcelDossiers.Location = new System.Drawing.Point(18, 9);
            this.lblDescrFilesExcelDossiers.Name = "lblDescrFilesExcelDossiers";
            this.lblDescrFilesExcelDossiers.Size = new System.Drawing.Size(371, 223);
            this.lblDescrFilesExcelDossiers.TabIndex = 29;
            this.lblDescrFilesExcelDossiers.Text = resources.GetString("lblDescrFilesExcelDossiers.Text");
            // 
            // cmdChoixPathForExportExcelTablesDossiers
            // 
            this.cmdChoixPathForExportExcelTablesDossiers.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChoixPathForExportExcelTablesDossiers.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChoixPathForExportExcelTablesDossiers.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdChoixPathForExportExcelTablesDossiers.Location = new System.Drawing.Point(572, 255);
            this.cmdChoixPathForExportExcelTablesDossiers.Name = "cmdChoixPathForExportExcelTablesDossiers";
            this.cmdChoixPathForExportExcelTablesDossiers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdChoixPathForExportExcelTablesDossiers.Size = new System.Drawing.Size(24, 19);
            this.cmdChoixPathForExportExcelTablesDossiers.TabIndex = 28;
            this.cmdChoixPathForExportExcelTablesDossiers.Text = "...";
            this.cmdChoixPathForExportExcelTablesDossiers.UseVisualStyleBackColor = false;
            // 
            // txtPathForExportExcelTablesDossiers
            // 
            this.txtPathForExportExcelTablesDossiers.Location = new System.Drawing.Point(179, 255);
            this.txtPathForExportExcelTablesDossiers.Name = "txtPathForExportExcelTablesDossiers";
            this.txtPathForExportExcelTablesDossiers.Size = new System.Drawing.Size(387, 20);
            this.txtPathForExportExcelTablesDossiers.TabIndex = 27;
            // 
            // cmdExportExcelTableDossiers
            // 
            this.cmdExportExcelTableDossiers.Location = new System.Drawing.Point(479, 75);
            this.cmdExportExcelTableDossiers.Name = "cmdExportExcelTableDossiers";
            this.cmdExportExcelTableDossiers.Size = new System.Drawing.Size(114, 28);
            this.cmdExportExcelTableDossiers.TabIndex = 26;
            this.cmdExportExcelTableDossiers.Text = "Exporter";
            this.cmdExportExcelTableDossiers.UseVisualStyleBackColor = true;
            // 
            // Panel3
            // 
            this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel3.Controls.Add(this.Label16);
            this.Panel3.Controls.Add(this.lblDescrFilesExcelDossiers);
            this.Panel3.Controls.Add(this.cmdChoixPathForExportExcelTablesDossiers);
            this.Panel3.Controls.Add(this.txtPathForExportExcelTablesDossiers);
            this.Panel3.Controls.Add(this.cmdExportExcelTableDossiers);
            this.Panel3.Location = new System.Drawing.Point(6, 6);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(676, 298);
            this.Panel3.TabIndex = 30;
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.Panel3);
            this.TabPage1.Location = new System.Drawing.Point(4, 22);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage1.Size = new System.Drawing.Size(688, 310);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "Toutes les données dossier";
            this.TabPage1.UseVisualStyleBackColor = true;
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Location = new System.Drawing.Point(20, 12);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(696, 336);
            this.TabControl1.TabIndex = 32;
            // 
            // FrmExportExcelDossiers01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 404);
            this.Controls.Add(this.cmdQuitter);
            this.Controls.Add(this.TabControl1);
            this.Name = "FrmExportExcelDossiers01";
            this.Text = "Export des données dossiers / contacts / collaborateurs vers Excel";
            this.grpStatutDossier.ResumeLayout(false);
            this.grpStatutDossier.PerformLayout();
            this.grpDonneesDossierEntite.ResumeLayout(false);
            this.grpDonneesDossierEntite.PerformLayout();
            this.grpDateSortieClient.ResumeLayout(false);
            this.grpDateSortieClient.PerformLayout();
            this.TabPage4.ResumeLayout(false);
            this.TabPage3.ResumeLayout(false);
            this.TabPage3.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.TabControl2.ResumeLayout(false);
            this.TabPage2.ResumeLayout(false);
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.TabPage1.ResumeLayout(false);
            this.TabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
