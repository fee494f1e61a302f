/*
 * Collects default invoice values and an import source, either an Excel sheet or an XML file,
 * checks them, asks for confirmation and then hands one filled StruXmlReadCmi structure to the
 * importer for the chosen source. The constructor builds every helper from the same ArgumentsDAO
 * and ClassesDAO pair, then builds the controls, then attaches the handlers. Load and FormClosed
 * both pass the form's controls to LibEnregCtrlInFrm01, keyed by the form name. Loading reapplies
 * values, and closing records them. The launch handler copies every field into the structure and
 * runs its checks in a fixed order behind one flag. The help button only assembles and displays a
 * description of the expected Excel columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
    public partial class FrmRecupFactureExcel01 : System.Windows.Forms.Form
    {

        // Pour passage d'arguments (valeurs des différentes variables globales du nugget) d'un module/Form à l'autre
        Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        // Pour passage d'objets (Classes .Net) d'un module/Form à l'autre
        Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Built in the constructor with the same argument and class holders as the form. On close
        /// and load, LibEnregCtrlInFrm01 receives this.Name as the key, so renaming the form
        /// changes which stored entry is written and read.
        /// </summary>
        LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        Libraries.LibEnregCtrlInFrm01 LibEnregCtrlInFrm01 { get; set; }

        /// <summary>
        /// The two importers. cmdLancer_Click calls exactly one of them, chosen by the checked
        /// option in grpLancerTraitement.
        /// </summary>
        Factures.RecupXlsFactures01 RecupXlsFactures01 { get; set; }
        Factures.RecupXmlFactures02 RecupXmlFactures02 { get; set; }

        /// <summary>
        /// Helpers are created before InitializeComponent, but the handlers are attached only after
        /// it. Until InitializeComponent runs, fields such as cmdChoixFileXml are null, so
        /// subscribing earlier would throw a NullReferenceException.
        /// </summary>
        public FrmRecupFactureExcel01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            LibEnregCtrlInFrm01 = new Libraries.LibEnregCtrlInFrm01(myArgumentsDAO, myClassesDAO);

            RecupXlsFactures01 = new Factures.RecupXlsFactures01(myArgumentsDAO, myClassesDAO);
            RecupXmlFactures02 = new Factures.RecupXmlFactures02(myArgumentsDAO, myClassesDAO);

            InitializeComponent();

            // Replaces whatever icon the designer left on the form with an icon taken from
            // EnumResources.
            Icon = EnumResources.copieTableSqlSvr;

            FormClosed += frmRecupFactureExcel01_FormClosed;
            Load += frmRecupFactureExcel01_Load;
            cmdChoixFileXml.Click += cmdChoixFileXml_Click;
            cmdChoixFileExcel.Click += cmdChoixFileExcel_Click;
            cmdQuitter.Click += cmdQuitter_Click;
            cmdLancer.Click += cmdLancer_Click;
            cmdAide.Click += cmdAide_Click;
        }

        private void frmRecupFactureExcel01_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Passes this.Controls, the top-level collection: cmdQuitter, grpLancerTraitement,
            // cmdAide, cmdLancer and Panel1. The nested group boxes and text boxes sit inside
            // Panel1. The last argument is passed empty.
            LibEnregCtrlInFrm01.LancerEnregistrerControlsFromForm(ArgumentsDAO.strArg, this.Controls, this.Name, "");
        }

        private void frmRecupFactureExcel01_Load(object sender, System.EventArgs e)
        {
            // The load side receives the form itself rather than its Controls collection, under
            // the same ArgumentsDAO.strArg and form name used on close. It runs before the
            // radio-button defaults below, so applied values take priority over those defaults.
            LibEnregCtrlInFrm01.LancerAppliquerDicoValOnControlsOnForm(ArgumentsDAO.strArg, this, this.Name, "");

            // The two options of a group share one GroupBox and are mutually exclusive. If the
            // applied values leave both unchecked, the first option is forced. This guarantees
            // cmdLancer_Click finds one option of each pair checked and sets the corresponding
            // enum.
            if (!optFacturesSerontReprisesAN.Checked && !optGiveValueOfFieldFacRepriseAN.Checked)
            {
                optFacturesSerontReprisesAN.Checked = true;
            }
            if (!optFacturesSerontManuelles.Checked && !optGiveValueOfFieldFacManuelle.Checked)
            {
                optFacturesSerontManuelles.Checked = true;
            }

        }

        private void cmdChoixFileXml_Click(System.Object sender, System.EventArgs e)
        {
            string szPathFileNameForFileDialog = "";
            // Normalises the current text through vszRenvoieVariantChaine before splitting it into
            // folder and file name. These become the dialog's starting point. An empty box opens
            // the dialog with both left empty.
            string szPathFileNameXml = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameXml.Text, true);

            string szPathFile = "";
            string szFileName = "";
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathFileNameXml)) != 0)
            {
                szPathFile = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szPathFileNameXml);
                szFileName = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szPathFileNameXml);
            }
            else
            {
                szPathFile = "";
                szFileName = "";
            }

            // The dialog is filtered on the "xml" extension. When it returns an empty string, the
            // text box keeps its previous path.
            szPathFileNameForFileDialog = ClassesDAO.Library.szGetCSharpOpenFilename("Ouvrir", szPathFile, szFileName, "Fichier Xml", "xml", false);

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathFileNameForFileDialog)) != 0)
            {
                txtPathFileNameXml.Text = szPathFileNameForFileDialog;
            }
        }

        private void cmdChoixFileExcel_Click(System.Object sender, System.EventArgs e)
        {
            string szPathFileNameForFileDialog = "";
            string szPathFileNameExcel = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameExcel.Text, true);

            string szPathFile = "";
            string szFileName = "";
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathFileNameExcel)) != 0)
            {
                szPathFile = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szPathFileNameExcel);
                szFileName = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szPathFileNameExcel);
            }
            else
            {
                szPathFile = "";
                szFileName = "";
            }

            // Same flow as the XML chooser, but filtered on "Xls" with an Excel description.
            szPathFileNameForFileDialog = ClassesDAO.Library.szGetCSharpOpenFilename("Ouvrir", szPathFile, szFileName, "Fichier Microsoft Office Excel", "Xls", false);

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathFileNameForFileDialog)) != 0)
            {
                txtPathFileNameExcel.Text = szPathFileNameForFileDialog;
            }

            // Runs on every click, whatever the dialog returned. Any sheet name typed earlier is
            // overwritten with "Feuil1", even when no new file was chosen.
            txtNameFeuilleExcel.Text = "Feuil1";
        }

        private void cmdQuitter_Click(System.Object sender, System.EventArgs e)
        {
            // Closing raises FormClosed, so the control values are recorded through
            // frmRecupFactureExcel01_FormClosed whichever way the form is closed.
            Close();
        }

        private void cmdLancer_Click(System.Object sender, System.EventArgs e)
        {
            // A new structure is built on every click and initialised before any field is set.
            // Values from a previous launch are therefore never carried over.
            ConstantsTypes.StruXmlReadCmi strXmlReadCmi = new ConstantsTypes.StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            strXmlReadCmi.Initialize();

            strXmlReadCmi.strArg = ArgumentsDAO.strArg;

            // A single flag gates each stage in order: source check, required defaults,
            // confirmation, import. A click therefore shows at most one error message, and the
            // confirmation only appears once every check has passed.
            var bOkMajStru = true;

            string szMsgManqValeurDefaut = "Veuillez remplir les zones obligatoires";

            // Every text field is copied whatever the chosen source, so both importers always
            // receive the full set of defaults.
            strXmlReadCmi.strImpFactXls.szCodeMissionParDefautFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeMissionDefaut.Text, true);
            strXmlReadCmi.strImpFactXls.szLibelleMissionParDefautFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLibelleMissionDefaut.Text, true);
            strXmlReadCmi.strImpFactXls.szMillesimeParDefautFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeMillesimeDefaut.Text, true);
            strXmlReadCmi.strImpFactXls.szCodeEntiteParDefautFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeEntiteDefaut.Text, true);
            strXmlReadCmi.strImpFactXls.szGroupeFacturationParDefautFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeGroupeFacturationDefaut.Text, true);
            strXmlReadCmi.strImpFactXls.szCodeCategorieParDefautFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeCategorieDefaut.Text, true);

            // The masked box uses the "00/00/0000" mask. Its text, normalised as a string, is
            // turned into a date by vRenvoieDateWithJJMMAAAA, which reads it as day/month/year. An
            // example is 15/01/2024.
            strXmlReadCmi.strImpFactXls.vDateDebutRecupDatasFrm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutRecupDatas.Text, true));

            // The check box state goes through vbRenvCheckBoxEnBool with false as its second
            // argument, then through bNullBoolean, before it is stored.
            strXmlReadCmi.strImpFactXls.bDatasDateEchModRegNumPieceNonObligatoiresFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkDatasDateEchModRegNumPieceNonObligatoires, false));

            // If neither option of a pair were checked, the enum would keep the value it got from
            // Initialize. The load handler prevents that case.
            if (optFacturesSerontReprisesAN.Checked)
            {
                strXmlReadCmi.strImpFactXls.enumRepriseANFactureFrm = ConstantsTypes.EnumRepriseANFacture.FacturesSerontReprisesAN;
            }
            if (optGiveValueOfFieldFacRepriseAN.Checked)
            {
                strXmlReadCmi.strImpFactXls.enumRepriseANFactureFrm = ConstantsTypes.EnumRepriseANFacture.GiveValueOfFieldFacRepriseAN;
            }

            if (optFacturesSerontManuelles.Checked)
            {
                strXmlReadCmi.strImpFactXls.enumManuelleFactureFrm = ConstantsTypes.EnumManuelleFacture.FacturesSerontManuelles;
            }
            if (optGiveValueOfFieldFacManuelle.Checked)
            {
                strXmlReadCmi.strImpFactXls.enumManuelleFactureFrm = ConstantsTypes.EnumManuelleFacture.GiveValueOfFieldFacManuelle;
            }

            // Both paths and the sheet name are stored regardless of source. Only the checks below
            // depend on which import option is checked.
            strXmlReadCmi.strImpFactXls.szPathFileNameXmlFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameXml.Text, true);
            strXmlReadCmi.strImpFactXls.szPathFileNameExcelFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameExcel.Text, true);
            strXmlReadCmi.strImpFactXls.szNameFeuilleExcelFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNameFeuilleExcel.Text, true);

            string szMessageBoiteDialog;
            // The Excel import needs two values, the file path and the sheet name, and an empty
            // one of either fails the check. The XML import below needs only its path.
            // optTraitDepuisFileXml starts checked in the designer.
            if (optTraitDepuisFileExcel.Checked)
            {
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strImpFactXls.szPathFileNameExcelFrm)) == 0 || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strImpFactXls.szNameFeuilleExcelFrm)) == 0)
                {
                    szMessageBoiteDialog = "Remplir le chemin + nom du fichier Excel et le nom de la feuille Excel.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageBoiteDialog, "Suite Honoraires");
                    bOkMajStru = false;
                }
            }

            if (optTraitDepuisFileXml.Checked)
            {
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strImpFactXls.szPathFileNameXmlFrm)) == 0)
                {
                    szMessageBoiteDialog = "Remplir le chemin + nom du fichier Xml.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageBoiteDialog, "Suite Honoraires");
                    bOkMajStru = false;
                }
            }

            if (bOkMajStru)
            {
                // Required defaults are mission code, mission label, entity code, billing group
                // code and category code. The vintage (millésime) is deliberately absent, matching
                // Label2. For example, all five filled with the vintage empty passes.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strImpFactXls.szCodeMissionParDefautFrm)) == 0 || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strImpFactXls.szLibelleMissionParDefautFrm)) == 0 || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strImpFactXls.szCodeEntiteParDefautFrm)) == 0 || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strImpFactXls.szGroupeFacturationParDefautFrm)) == 0 || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strImpFactXls.szCodeCategorieParDefautFrm)) == 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szMsgManqValeurDefaut, "Suite Honoraires");
                    bOkMajStru = false;
                }
            }

            if (bOkMajStru)
            {
                szMessageBoiteDialog = "Confirmez-vous l'import des factures ?";
                // The confirmation opens with "No" as its default button. Any answer other than
                // yes, meaning a false return, stops before either importer runs.
                if (!ClassesDAO.Library.bDialogMess(true, szMessageBoiteDialog, "Suite Honoraires", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No))
                {
                    bOkMajStru = false;
                }
            }

            if (bOkMajStru)
            {
                if (optTraitDepuisFileExcel.Checked)
                {
                    // The structure is passed by ref, so the importer works on this same variable.
                    // Nothing in this form reads it back after the call.
                    RecupXlsFactures01.LancerRecupererDonneesFacturesFromFileExcel(ref strXmlReadCmi);
                }

                if (optTraitDepuisFileXml.Checked)
                {
                    RecupXmlFactures02.LancerRecupDatasFactureFromFileXml(ref strXmlReadCmi);
                }


            }

        }

        private void cmdAide_Click(System.Object sender, System.EventArgs e)
        {
            // Builds the help text by plain concatenation, with blank lines ("\r\n\r\n") between
            // sections. The order of column names in the text describes the expected Excel column
            // order, so it must be kept in step with what RecupXlsFactures01 reads.
            string Msg = "Descriptif du fichier Excel : ordre des colonnes" + "\r\n\r\n";

            Msg = Msg + "+ Colonnes propres à l'entête de facture : " + "\r\n";
            Msg = Msg + "Identifiant unique de la facture (différent du numéro de pièce ; entier numérique ; > 0), ";
            Msg = Msg + "Code entité, libellé entité, Code groupe de facturation, Code dossier, Nom dossier, ";
            Msg = Msg + "Numéro de facture (numérique), Numéro de pièce (alphanumérique), ";
            Msg = Msg + "facVerrouillee (numérique), ";
            Msg = Msg + "facEtat (P/I/C/H), date de facture, date d'échéance, date de règlement, ";
            Msg = Msg + "Mode de règlement (mêmes codes que la gestion cabinet et MP100), ";
            Msg = Msg + "facLimiterFraisComplAuxFO_AC, facManuelle (numérique), ";
            Msg = Msg + "facRegltDeCeMois, facRegltEchJourDateFacture, facRegltDelaiReglement, facRegltDateReglement, ";
            Msg = Msg + "facRepriseAN, facMoyPai100, facImprAnnexeRARAFO, facAvecNoTVAIntra, ";
            Msg = Msg + "facLigneFactureTPSansNomCollabo, facGuid, ";
            Msg = Msg + "Compte client, Section analytique liée au compte client, ";
            Msg = Msg + "Libellé acompte, Montant acompte, Nombre échéances, ";
            Msg = Msg + "Type échéance (même code que la gestion cabinet), ";
            Msg = Msg + "Nombre de mois / semaines / jour (intervalle entre chaque échéance), ";
            Msg = Msg + "Information bancaire facture, ";
            Msg = Msg + "Commentaire facture, Titre facture, Libellé facture, Pied de facture";
            Msg = Msg + "\r\n\r\n";

            Msg = Msg + "+ Colonnes propres aux lignes de facture : " + "\r\n";
            Msg = Msg + "Code mission, Libellé mission, Millésime, ";
            Msg = Msg + "Rang (pour l'ordre d'affichage des lignes de facture ; champ lfaRang), ";
            Msg = Msg + "Code statistique, Code catégorie (FO/AC/...), ";
            Msg = Msg + "Libellé de la ligne de facture, Nombre, Montant HT, Prix unitaire, Taux TVA, ";
            Msg = Msg + "Compte ligne facture, Section analytique, ";
            Msg = Msg + "Commentaire ligne de facture (code), ";
            Msg = Msg + "Commentaire ligne de facture (libellé), Numéro d'ordre (champ lfaNumeroOrdre), ";
            Msg = Msg + "lfaGenerFactu, lfaImprAnnexe, lfaOrigLigneTP_RAFO, lfaGuid, grpCodeEntiteLfa, ";
            Msg = Msg + "grpCodeGroupeLfa, misCodeDossier";
            Msg = Msg + "\r\n\r\n";

            Msg = Msg + "La ligne de facture contient les identifiants (clef) de la mission : ";
            Msg = Msg + "code entité, code groupe facturation, code dossier, code mission, libellé mission, ";
            Msg = Msg + "millésime. Ces identifiants peuvent être répétés au cas où ceux-ci soient différents ";
            Msg = Msg + "de ceux de l'entête de facture.";
            Msg = Msg + "\r\n\r\n";

            Msg = Msg + "Colonnes obligatoires : " + "\r\n";
            Msg = Msg + "Identifiant unique de la facture, Code dossier, Numéro de pièce, Date de facture, ";
            Msg = Msg + "Date d'échéance, Mode de règlement.";
            Msg = Msg + "\r\n\r\n";

            Msg = Msg + "La structure des données du fichier Excel impose de répéter, autant de fois ";
            Msg = Msg + "qu'il y a de lignes de facture, ";
            Msg = Msg + "les données de l'entête de facture.";
            Msg = Msg + "\r\n\r\n";

            Msg = Msg + "Les 'date / délai de règlement' sont prises en compte dans cet import, même s'il est ";
            Msg = Msg + "peu probable que le logiciel de facturation fournissant les factures puisse reproduire ";
            Msg = Msg + "le format de données propre aux factures de la gestion cabinet. ";
            Msg = Msg + "Les données facReglt???? ne sont pas renseignées : si la date d'échéance ";
            Msg = Msg + "est xx jours après la date de facture, la date de règlement sera ";
            Msg = Msg + "'A xx jours date de facture' ; si la date d'échéance est égale à la date de facture, ";
            Msg = Msg + "le délai de règlement sera 'A réception de facture'.";
            Msg = Msg + "\r\n\r\n";

            Msg = Msg + "Pour éviter des problèmes de numérotation de facture dans la gestion cabinet, ";
            Msg = Msg + "les factures doivent être importées dans un ou des groupes de facturation réservés ";
            Msg = Msg + "à l'import des données factures depuis Excel, avec des codes bien distincts.";
            Msg = Msg + "\r\n\r\n";

            Msg = Msg + "Si le millésime n'est pas défini dans la feuille Excel, et ";
            Msg = Msg + "le millésime par défaut n'est pas renseigné dans le formulaire d'import, alors ";
            Msg = Msg + "c'est le millésime de l'année de la date de facture qui sera pris en compte.";
            Msg = Msg + "\r\n\r\n";

            Msg = Msg + "Si les champs facEtat et facVerrouillee ne sont pas renseignés, ";
            Msg = Msg + "les factures importées auront le statut 'Comptabilisées', ";
            Msg = Msg + "'Verrouillées'. " + "\r\n";
            Msg = Msg + "Si elles sont importées comme des reprises d'à nouveaux, ";
            Msg = Msg + "elles ne seront pas visibles dans la ";
            Msg = Msg + "liste des missions et factures de la fenêtre facturation.";
            Msg = Msg + "\r\n\r\n";

            Msg = Msg + "Si le champ facGuid est renseigné, alors la facture ne sera pas mise ";
            Msg = Msg + "à jour dans la base SQL, si celle-ci existe déjà.";
            Msg = Msg + "\r\n\r\n";

            // A shared block from szRenvAideFichierImportExcel is appended last. The whole text is
            // then shown through AppelFenetreAideContextuelle rather than a message box.
            Msg = Msg + ClassesDAO.Library.szRenvAideFichierImportExcel();

            ClassesDAO.Library.AppelFenetreAideContextuelle(Msg);

        }
    }
}
