/*
 * Backs the SEPA direct-debit screen. It guards file generation, finds and mails existing debit
 * XML files, fills the file combo, checks month and billing-group closures, loads entity and debit
 * records, runs the Excel and report exports, and builds the name of the next XML file. Almost
 * every method reads and writes one StruPrlvtSepa passed by ref, so results land in that shared
 * structure rather than in return values. Lookups open and close the SQL Server base around
 * themselves when their flag is set, so callers that already hold it open can pass false. The file
 * name for a new XML needs the timestamp and cleared path that
 * bTesterBeforeCreerFileNamePrlvtSepaGenerer sets, and the BIC that RensDatasEntiteInStruPrlvtSepa
 * loads.
 */
using System;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Others;
using BillingDAO.Tables;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
using Microsoft.VisualBasic;
using System.IO;
using System.Windows.Forms;
using BillingDAO.ImprModeleFactAndMP100;

using SC = CalneLia.BillingCore.Database.EnumAffDialogException;
using SFle = CalneLia.BillingCore.Database.EnumFileNameLog;

namespace BillingDAO.PrelvtSEPA {
    /// <summary>
    /// Holds the shared argument and class containers given by the caller, plus helper objects
    /// built once per instance from those same containers.
    /// </summary>
    public class PrelvtSEPA01 {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// The helper objects get the same ArgumentsDAO and ClassesDAO instances, so they all work
        /// on the same shared state as this class.
        /// </summary>
        public PrelvtSEPA01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        #region bListePrlvtIssueFileXmlExistant

        /// <summary>
        /// Blocks generation when the data came from an existing XML file, meaning a file name is
        /// set in strFileSepaExistant. A true result means the caller must stop. bDialogBoxArg is
        /// passed on to DialogMess to control the warning box.
        /// </summary>
        public bool bListePrlvtIssueFileXmlExistant(ref StruPrlvtSepa strPrlvtSepaArg,
            bool bDialogBoxArg) {

            bool bListePrlvtIssueFileXmlExistantRet = false;

            // Any non-empty file name counts as coming from an existing file. This includes the
            // "?" placeholder that the file combo puts first.
            if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strFileSepaExistant.szFilePrlvtWithoutExtension) != "") {
                bListePrlvtIssueFileXmlExistantRet = true;

                string szText = "Vous ne pouvez produire un fichier de prélèvement à partir\r\n";
                szText += "de données issues d'un fichier de prélèvement existant.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szText, "Sage Gestion Cabinet Experts");
            }

            return bListePrlvtIssueFileXmlExistantRet;
        }

        #endregion

        #region bListePrlvtIssueHistoPrlvtSepa

        /// <summary>
        /// Same guard as above, but the source is a debit chosen from the history combo. A non-zero
        /// vlNoEnregPsaFromDbc means the data comes from an already generated debit, and the method
        /// returns true to block.
        /// </summary>
        public bool bListePrlvtIssueHistoPrlvtSepa(ref StruPrlvtSepa strPrlvtSepaArg,
            bool bDialogBoxArg) {

            bool bListePrlvtIssueHistoPrlvtSepaRet = false;

            if (ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.vlNoEnregPsaFromDbc) != 0) {
                bListePrlvtIssueHistoPrlvtSepaRet = true;

                string szText = "Vous ne pouvez produire un fichier de prélèvement à partir\r\n";
                szText += "de données issues d'un fichier de prélèvement existant.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szText, "Sage Gestion Cabinet Experts");
            }

            return bListePrlvtIssueHistoPrlvtSepaRet;
        }

        #endregion

        #region bTesterFilePrlvtDejaGenereCurrentExists

        /// <summary>
        /// Returns true when the grid of files for the debit in progress already has rows. That
        /// means a file was already generated, and making another would give it a new number, so
        /// the caller must refuse.
        /// </summary>
        public bool bTesterFilePrlvtDejaGenereCurrentExists(ref StruPrlvtSepa strPrlvtSepaArg,
            bool bDialogBoxArg) {

            bool bTesterFilePrlvtDejaGenereCurrentExistsRet = false;

            if (strPrlvtSepaArg.grdGridFilesPrlvtEnCours.RowCount > 0) {
                bTesterFilePrlvtDejaGenereCurrentExistsRet = true;

                string szText = "Le fichier de prélèvement a déjà été généré.\r\n";
                szText += "Il n'est pas possible de générer un autre fichier qui aura un autre numéro.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szText, "Sage Gestion Cabinet Experts");
            }

            return bTesterFilePrlvtDejaGenereCurrentExistsRet;
        }

        #endregion

        #region bTesterFilePrlvtFromTimAndTirExists

        /// <summary>
        /// Reports whether the due-dates grid holds any rows. No dialog is shown here, whatever
        /// bDialogBoxArg says.
        /// </summary>
        public bool bTesterFilePrlvtFromTimAndTirExists(ref StruPrlvtSepa strPrlvtSepaArg,
            bool bDialogBoxArg) {

            bool bTesterFilePrlvtFromTimAndTirExistsRet = false;

            if (strPrlvtSepaArg.grdDataGridEcheances.RowCount > 0) {
                bTesterFilePrlvtFromTimAndTirExistsRet = true;
            }

            return bTesterFilePrlvtFromTimAndTirExistsRet;
        }

        #endregion

        #region bTesterFilePrlvtSepaIsSelected

        /// <summary>
        /// A file counts as selected only when the name is neither empty nor "?". "?" is the first
        /// entry that LoadDbcComboFilesPrelevementSepa adds to the combo, so choosing that entry
        /// reads as no selection.
        /// </summary>
        public bool bTesterFilePrlvtSepaIsSelected(string szFilePrlvtWithoutExtensionArg) {
            if ((ClassesDAO.CopyLibrary.szNullVide(szFilePrlvtWithoutExtensionArg) != "?") &&
                (ClassesDAO.CopyLibrary.szNullVide(szFilePrlvtWithoutExtensionArg) != "")) {

                return true;
            }
            else {
                return false;

            }

        }

        #endregion

        #region szRenvPathFileNamePrlvtExistant

        /// <summary>
        /// Resolves the full path of the XML file that belongs to the chosen data source. An empty
        /// string comes back when no name can be found.
        /// </summary>
        public string szRenvPathFileNamePrlvtExistant(ref StruPrlvtSepa strPrlvtSepaArg, EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg) {
            string szRenvPathFileNamePrlvtExistantRet = "";

            string szNameFilePrlvt = "";
            // Three sources take the name from the current row of the files grid, after
            // PrelvtSEPA12 copies that row into strOneLinePrlvtSepaFiles. Only
            // ciPrlvtSepaOneFilePrlvt uses the name picked in the combo. Any other enum value
            // leaves the name empty.
            switch (enumPrlvtSepaOrigDataArg) {
                case EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto:
                    ClassesDAO.PrelvtSEPA12.RensStruOneLinePrlvtSepaFilesWithCurrentRow(ref strPrlvtSepaArg);
                    szNameFilePrlvt = strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vszFileNameXmlWithoutExtension;
                    break;
                case EnumPrlvtSepaOrigData.ciPrlvtSepaOneFilePrlvt:
                    szNameFilePrlvt = strPrlvtSepaArg.strFileSepaExistant.szFilePrlvtWithoutExtension;
                    break;
                case EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours:
                    ClassesDAO.PrelvtSEPA12.RensStruOneLinePrlvtSepaFilesWithCurrentRow(ref strPrlvtSepaArg);
                    szNameFilePrlvt = strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vszFileNameXmlWithoutExtension;
                    break;
                case EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir:
                    ClassesDAO.PrelvtSEPA12.RensStruOneLinePrlvtSepaFilesWithCurrentRow(ref strPrlvtSepaArg);
                    szNameFilePrlvt = strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vszFileNameXmlWithoutExtension;
                    break;

            }

            // The path is built only when a name was found. It joins the entity's debit directory,
            // through szRajouteAntiBarre, with the name and a ".xml" suffix. The name is stored
            // without its extension.
            if (szNameFilePrlvt != "") {
                string szDirectoryExportTransfert = ClassesDAO.EtatsPdf01.szRenvPathEntiteGestIntPrelevementSepa(ref strPrlvtSepaArg.strArg, strPrlvtSepaArg.szCodeEntitePrlvt);
                szDirectoryExportTransfert = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szDirectoryExportTransfert) + szNameFilePrlvt;
                szDirectoryExportTransfert += ".xml";
                szRenvPathFileNamePrlvtExistantRet = szDirectoryExportTransfert;
            }

            return szRenvPathFileNamePrlvtExistantRet;
        }

        #endregion

        #region EnvoyerFichierXmlPrelevementSepaParMail

        /// <summary>
        /// Mails an existing debit XML file. It resolves the path for the chosen source, checks
        /// that the file exists, then fills a ClsEnvoiFactMail01 and hands its generated XML to an
        /// external sender. Any exception is caught at the end and goes to the error dialog and
        /// log, so callers never see it.
        /// </summary>
        public void EnvoyerFichierXmlPrelevementSepaParMail(ref StruPrlvtSepa strPrlvtSepaArg, EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg) {
            try {
                bool bIsAllowExecution;
                string szPathFileName, szMsg, szCorps;
                string szMessageErreur;
                EnumEndPrgException enumEndPrgException;
                ClsEnvoiFactMail01 clsEnvoiFactMail01 = new ClsEnvoiFactMail01(ArgumentsDAO, ClassesDAO);

                // Tells bGenererFileXmlForEnvoiMail, further down, to use the Yes end-program mode
                // when it fails.
                enumEndPrgException = CalneLia.BillingCore.Database.EnumEndPrgException.Yes;

                szPathFileName = "";
                szMessageErreur = "";
                bIsAllowExecution = true;
                // Each source sets the message to show if no path comes out. For the combo source,
                // the path is only resolved when a real file is selected. Otherwise the path stays
                // empty and the "file not set" message is shown.
                switch (enumPrlvtSepaOrigDataArg) {
                    case EnumPrlvtSepaOrigData.ciPrlvtSepaOneFilePrlvt:
                        szMessageErreur = "Le fichier Xml Sepa n'est pas renseigné.";
                        if (bTesterFilePrlvtSepaIsSelected(strPrlvtSepaArg.strFileSepaExistant.szFilePrlvtWithoutExtension)) {
                            szPathFileName = szRenvPathFileNamePrlvtExistant(ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg);
                        }
                        break;
                    case EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto:
                        szMessageErreur = "Dans l'onglet 'Historique des prélèvements";
                        szMessageErreur += "' le tableau contenant les fichiers XML du prélèvement historique est vide.";
                        szPathFileName = szRenvPathFileNamePrlvtExistant(ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg);
                        break;
                    case EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir:
                    case EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours:
                        szMessageErreur = "Dans l'onglet 'Prélèvement en cours";
                        szMessageErreur += "' le tableau contenant les fichiers XML du prélèvement généré est vide.";
                        szPathFileName = szRenvPathFileNamePrlvtExistant(ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg);
                        break;
                }

                // An empty path stops everything that follows. The dialog shows the message chosen
                // for the source in the switch above.
                if (ClassesDAO.CopyLibrary.szNullVide(szPathFileName) == "") {
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageErreur, "Sage Gestion Cabinet Experts");
                    bIsAllowExecution = false;
                }

                if (bIsAllowExecution) {
                    // The existence check runs without its own dialog and logs to the local error
                    // log. This method then shows its own message naming the missing file.
                    if (!ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(szPathFileName,
                        CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog)) {

                        szMessageErreur = "Le fichier Xml Sepa " + ClassesDAO.Library.szEntourerChaineWithApostrophes(szPathFileName) + " n'existe pas.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessageErreur, "Sage Gestion Cabinet Experts");
                        bIsAllowExecution = false;

                    }
                }

                if (bIsAllowExecution) {
                    // The subject and body carry only the file name. The body also names the
                    // folder the file came from, taken apart from the same full path.
                    szMsg = "Envoi du fichier prélèvement SEPA " + ClassesDAO.Library.szEntourerChaineWithApostrophes(ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szPathFileName));
                    clsEnvoiFactMail01.gszObjet = szMsg;

                    szCorps = "Bonjour,\r\n\r\n";
                    szCorps += "Veuillez trouver, ci-joint, le fichier prélèvement SEPA " +
                        ClassesDAO.Library.szEntourerChaineWithApostrophes(ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szPathFileName)) + ".";
                    szCorps += "\r\n\r\n";
                    szCorps += "Répertoire d'origine : " +
                        ClassesDAO.Library.szEntourerChaineWithApostrophes(ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szPathFileName)) + ".";
                    szCorps += "\r\n\r\n";
                    szCorps += "Cordialement,\r\n";
                    clsEnvoiFactMail01.gszCorps = szCorps;

                    // The recipient address is left empty and the XML file goes in the attachment
                    // field. gbMethodIsToShow is set to true just below.
                    clsEnvoiFactMail01.gszAdresseMail = "";
                    clsEnvoiFactMail01.gszPathFileNamePdf = szPathFileName;

                    clsEnvoiFactMail01.gvszPoliceCaracteresCorpsMailFacture = null;
                    clsEnvoiFactMail01.gvlfTailleCaracteresCorpsMailFacture = null;

                    clsEnvoiFactMail01.gbMethodIsToShow = true;

                    // Whether to check the recipient address comes from a stored billing
                    // parameter, read with EnumCloseDatabase.Yes and turned into the integer form
                    // the mail object expects.
                    clsEnvoiFactMail01.gviCheckedRecipientsEmailFacture =
                        ClassesDAO.Library.iRenvIntegerWithBoolean(
                            ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureSetParamEnvoiParMailVerifierAdresseMail, EnumCloseDatabase.Yes)
                        );

                    // High priority, delivery receipt and read receipt are always requested for
                    // these mails. Each is given in the integer form produced by
                    // iRenvIntegerWithBoolean.
                    clsEnvoiFactMail01.gviPrioriteHauteMailFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    clsEnvoiFactMail01.gviAccuseReceptionMailFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    clsEnvoiFactMail01.gviAccuseLectureMailFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                    clsEnvoiFactMail01.gvszPathFileNameSignatureMailFacture = "";

                    // The user id and server name go into the mail object before
                    // bGenererFileXmlForEnvoiMail runs, because they are part of the XML it
                    // writes.
                    clsEnvoiFactMail01.UserIDCoala = strPrlvtSepaArg.strArg.GetUserIdCoalaFrm();

                    // Pour générer le fichier XML
                    clsEnvoiFactMail01.ServeurName = strPrlvtSepaArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm;

                    if (clsEnvoiFactMail01.bGenererFileXmlForEnvoiMail(enumEndPrgException)) {
                        // The generated XML path is wrapped in double quotes before it is given to
                        // bExecuterSendMailGesCabExe.
                        string szPathFileNameXml = ClassesDAO.Library.szEntourerChaineWithGuillemets(clsEnvoiFactMail01.gszPathFileNameXml);
                        if (!new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR).bExecuterSendMailGesCabExe(szPathFileNameXml)) {
                            szMessageErreur = "Erreur. Le fichier Xml Sepa " + ClassesDAO.Library.szEntourerChaineWithApostrophes(szPathFileName) + " n'a pu être envoyé par mail (exécution).";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessageErreur, "Sage Gestion Cabinet Experts");
                            bIsAllowExecution = false;
                        }

                        // The temporary mail XML is deleted after sending, whether or not sending
                        // worked, unless GetCoalaEnDevFrm reports true. In that case it is kept.
                        if (!strPrlvtSepaArg.strArg.GetCoalaEnDevFrm()) {
                            ClassesDAO.CopyLibraries.DetruireFichierWithTest(clsEnvoiFactMail01.gszPathFileNameXml);
                        }
                    }
                    else {
                        // Reached when the mail XML could not be prepared. Nothing is sent and the
                        // "preparation" error is shown.
                        szMessageErreur = "Erreur. Le fichier Xml Sepa " + ClassesDAO.Library.szEntourerChaineWithApostrophes(szPathFileName) + " n'a pu être envoyé par mail (préparation).";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessageErreur, "Sage Gestion Cabinet Experts");
                        bIsAllowExecution = false;
                    }

                }

            }
            catch (Exception ex) {
                // Any exception in the steps above ends up here. It is reported under this
                // method's name, with EnumEndPrgException.Yes, and logged to the local error log.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "EnvoyerFichierXmlPrelevementSepaParMail", "Erreur",
                   CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                   CalneLia.BillingCore.Database.EnumAffDialogException.No,
                   CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        #endregion

        #region listerFilesXmlSepa

        /// <summary>
        /// Fills strListSectionArg with the XML files found in the entity's debit directory. It
        /// resets the count and both lists first, so a missing directory or one with no matching
        /// files gives zero entries and null lists.
        /// </summary>
        private void listerFilesXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg, ref StruListSection strListSectionArg) {

            strListSectionArg.lNbreSections = 0;
            strListSectionArg.szTabNameSection = null;
            strListSectionArg.szTabPathSection = null;

            string szFileWithoutExtension, szPathFileName, szFileWithExtension;
            string szDirectoryExportTransfert = ClassesDAO.EtatsPdf01.szRenvPathEntiteGestIntPrelevementSepa(ref strPrlvtSepaArg.strArg, strPrlvtSepaArg.szCodeEntitePrlvt);
            if (Microsoft.VisualBasic.FileIO.FileSystem.DirectoryExists(ClassesDAO.CopyLibrary.szNullVide(szDirectoryExportTransfert))) {
                DirectoryInfo oDirectoryExportTransfert = new DirectoryInfo(szDirectoryExportTransfert);
                // A file is listed only if bFileIsTypeXml accepts it, bTesteExisteFichierTaille
                // confirms it, and its length is above zero. Empty XML files are skipped.
                foreach (FileInfo fileInfo in oDirectoryExportTransfert.GetFiles()) {
                    if (ClassesDAO.LibraryXml.bFileIsTypeXml(fileInfo.Name, fileInfo.Extension)) {
                        szFileWithExtension = fileInfo.Name;
                        szPathFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CopyLibrary.szNullVide(szDirectoryExportTransfert)) + szFileWithExtension;
                        szFileWithoutExtension = ClassesDAO.CopyLibrary.szExtraitFileNameWithoutExtensionWithFileName(szFileWithExtension);
                        if (ClassesDAO.Library.bTesteExisteFichierTaille(szPathFileName, SC.Yes, SFle.LocalBaseErreursLog)) {
                            if (fileInfo.Length > 0) {
                                // The count and both lists grow together, one entry per kept file,
                                // so index i in each list refers to the same file. The lists are
                                // created lazily on the first kept file.
                                strListSectionArg.lNbreSections += 1;

                                if (strListSectionArg.szTabNameSection == null) {
                                    strListSectionArg.szTabNameSection = new System.Collections.Generic.List<string>();
                                }
                                strListSectionArg.szTabNameSection.Add(szFileWithoutExtension);

                                if (strListSectionArg.szTabPathSection == null) {
                                    strListSectionArg.szTabPathSection = new System.Collections.Generic.List<string>();
                                }
                                // The path list gets the directory, not the full file path. Every
                                // entry is the same folder.
                                strListSectionArg.szTabPathSection.Add(szDirectoryExportTransfert);
                            }

                        }
                    }
                }
            }

        }

        #endregion

        #region LoadDbcComboFilesPrelevementSepa

        /// <summary>
        /// Rebuilds the combo items from the XML files of the entity's debit directory. It always
        /// puts "?" first, which bTesterFilePrlvtSepaIsSelected treats as no file chosen.
        /// </summary>
        public void LoadDbcComboFilesPrelevementSepa(ref StruPrlvtSepa strPrlvtSepaArg, ref ComboBox dbcComboArg) {

            StruListSection strListSection = new StruListSection();

            strListSection.Initialize();
            listerFilesXmlSepa(ref strPrlvtSepaArg, ref strListSection);

            /// DbcCombo
            dbcComboArg.Items.Clear();
            dbcComboArg.Items.Add("?");
            int iIndiceSection = 0;
            // The do-while only runs when there is at least one section, because its body runs
            // once before the test. With lNbreSections = 3 it adds the names at indexes 0, 1 and
            // 2, then stops when the index reaches 3.
            if (strListSection.lNbreSections > 0) {
                bool bArret = false;
                do {
                    dbcComboArg.Items.Add(Convert.ToString(strListSection.szTabNameSection[iIndiceSection]));
                    iIndiceSection = iIndiceSection + 1;
                    if (iIndiceSection >= strListSection.lNbreSections) {
                        bArret = true;
                    }
                } while (!bArret);
            }

        }

        #endregion

        #region bTesterMoisClotureDefinitif

        /// <summary>
        /// Returns true when the entity's dossier exists and the month of vDateArg is not locked as
        /// closed. It returns false when the dossier is missing. It also returns false when the
        /// exercise for that date and a lock record are both found and the lock's viDvrCloture
        /// converts to true.
        /// </summary>
        public bool bTesterMoisClotureDefinitif(ref StruArg strArgArg,
            string szCodeEntiteArg, ref DateTime? vDateArg, bool bOpenCloseDatabaseArg) {

            TableDossierVerrou clsTableDossierVerrou = new TableDossierVerrou();
            TableExercices clsTableExercices = new TableExercices();
            TableDossiers clsTableDossiers = new TableDossiers();
            bool bRencMoisCloture = false;

            // The base is opened here only when asked, and closed below under the same flag. A
            // caller with an open connection passes false so it is not closed under it.
            if (bOpenCloseDatabaseArg) {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                    BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No);
            }

            clsTableDossiers.vszDosCodeDossier = szCodeEntiteArg;
            // Each lookup fills the table object given to it. Later lookups use the dossier found
            // first, so they only run after it succeeds.
            if (ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, clsTableDossiers)) {
                bRencMoisCloture = true;
                if (ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strArgArg, ref clsTableExercices,
                    clsTableDossiers, vDateArg)) {
                    if (ClassesDAO.RechEnregTables.bRechEnregTableDossierVerrou(strArgArg, clsTableDossierVerrou,
                        clsTableDossiers, vDateArg)) {
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(clsTableDossierVerrou.viDvrCloture)) {
                            bRencMoisCloture = false;
                        }
                    }
                }
            }

            if (bOpenCloseDatabaseArg) {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }

            return bRencMoisCloture;
        }

        #endregion

        #region bTesterGroupeFacturationCloture

        /// <summary>
        /// Starts from true and returns false only when the closure record for the group and month
        /// has viCloCloture set. None of the lookup results are checked, so the closure flag alone
        /// decides.
        /// </summary>
        public bool bTesterGroupeFacturationCloture(ref StruArg strArgArg,
            string szCodeEntiteArg, string szCodeGroupeArg, ref DateTime? vDateArg, bool bOpenCloseDatabaseArg) {

            StruTablesMission strTablesMission = new StruTablesMission();
            TableDossiers clsTableDossiers = new TableDossiers();
            TableClotureGroupe clsTableClotureGroupe = new TableClotureGroupe();
            bool bRencGroupeFactCloture = true;

            strTablesMission.Initialize();

            if (bOpenCloseDatabaseArg) {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                    BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No);

            }

            // The dossier is looked up first, because the group lookup below searches for the
            // group code within that dossier.
            clsTableDossiers.vszDosCodeDossier = szCodeEntiteArg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg,
                clsTableDossiers);

            strTablesMission.strDosEntite.vszDosCodeDossier = szCodeEntiteArg;
            strTablesMission.strGrp.vszGrpCodeGroupe = szCodeGroupeArg;
            ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode(strArgArg,
                strTablesMission.strGrp, strTablesMission.strGra, clsTableDossiers);

            // The closure record is found by the group's record number, filled by the lookup
            // above, together with the month in vDateArg.
            clsTableClotureGroupe.vlCloNoEnregGrp = strTablesMission.strGrp.vlGrpNoEnreg;
            clsTableClotureGroupe.vCloMois = vDateArg;
            ClassesDAO.RechEnregTables.bRechEnregTableClotureGroupe(strArgArg, clsTableClotureGroupe);
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(clsTableClotureGroupe.viCloCloture)) {
                bRencGroupeFactCloture = false;
            }

            if (bOpenCloseDatabaseArg) {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }

            return bRencGroupeFactCloture;
        }

        #endregion

        #region LancerOuvrirPrelevementSEPA

        /// <summary>
        /// Opens the SEPA debit form as a modal dialog. A StruPrlvtSepa built and filtered from the
        /// caller's arguments supplies only the entity code and the end date that the form receives
        /// before it is shown.
        /// </summary>
        public void LancerOuvrirPrelevementSEPA(StruArg strArgArg) {
            Forms.FrmPrelvtSEPA01 frmPrelvtSEPA01 = new Forms.FrmPrelvtSEPA01(ArgumentsDAO, ClassesDAO);
            StruPrlvtSepa strPrlvtSepaArg = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            strPrlvtSepaArg.Initialize();
            strPrlvtSepaArg.RensStruFiltrePrcp01(strArgArg);

            /// 
            /// Avant d'initialiser, on filtre la MdcEntiteVpd01
            /// 
            frmPrelvtSEPA01.gszCodeEntiteVpdFrm = strPrlvtSepaArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm; 
            // The end date of the header filter becomes the form's selected month. Both values
            // must be set before ShowDialog, because the call blocks until the form closes.
            frmPrelvtSEPA01.gvMoisSelectionneFrm = strPrlvtSepaArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
            frmPrelvtSEPA01.ShowDialog();
        }

        #endregion

        #region szRenvQryWhereForExportExcelAndPrintingDatasSepa

        /// <summary>
        /// Builds the filter shared by both Excel exports and the printed report. For example,
        /// record number 42 gives " Where dosNoEnregEntite = 42". The leading space lets callers
        /// append it straight after a view name, as the report query does.
        /// </summary>
        private string szRenvQryWhereForExportExcelAndPrintingDatasSepa(ref StruPrlvtSepa strPrlvtSepaArg) {
            string szRenvQryWhereForExportExcelAndPrintingDatasSepaRet = "";

            szRenvQryWhereForExportExcelAndPrintingDatasSepaRet = Strings.Space(1) + "Where" + Strings.Space(1);
            szRenvQryWhereForExportExcelAndPrintingDatasSepaRet += "dosNoEnregEntite = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strDosEntite.vlDosNoEnreg, false);

            return szRenvQryWhereForExportExcelAndPrintingDatasSepaRet;
        }

        #endregion

        #region LancerExportExcelDatasPreImprimeSepaDetaille

        /// <summary>
        /// Sets up a detailed Excel export of viewExportForImprMandatSepa01 for the current entity.
        /// It writes table, filter and file name into strFiltrePrcp01.strFiltreExportXls, then lets
        /// AttacherTable01 run the export from that filter.
        /// </summary>
        public void LancerExportExcelDatasPreImprimeSepaDetaille(ref StruPrlvtSepa strPrlvtSepaArg) {
            string szFetchSql, szWhere, szPathFileName;

            string szTableName = "viewExportForImprMandatSepa01";

            szWhere = szRenvQryWhereForExportExcelAndPrintingDatasSepa(ref strPrlvtSepaArg);
            // The field list is left empty here, unlike the simplified export, which names its
            // columns one by one.
            szFetchSql = "";

            ///
            /// Pour ne pas écraser les données de l'année précédente
            /// 

            szPathFileName = "PreImprimeMandatSEPADetaille";
            // The current year goes into the file name. With year N, the file is
            // "PreImprimeMandatSEPADetaille.N.Xlsx".
            int iAnnee = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour());
            szPathFileName += "." + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(iAnnee));
            szPathFileName += ".Xlsx";

            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szFetchSql;
            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szWhere;
            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = szTableName;
            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szPathFileName;

            AttacherTable01 attacherTable01 = new AttacherTable01(ArgumentsDAO, ClassesDAO);
            // The export reads everything from the filter fields set just above. They must all be
            // filled before this call.
            attacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(strPrlvtSepaArg.strArg, strPrlvtSepaArg.strFiltrePrcp01,
                true);
        }

        #endregion

        #region LancerExportExcelDatasPreImprimeSepaSimplifie

        /// <summary>
        /// Same export flow as the detailed version, but with an explicit column list and the
        /// year-stamped name "PreImprimeMandatSEPASimplifie.N.Xlsx".
        /// </summary>
        public void LancerExportExcelDatasPreImprimeSepaSimplifie(ref StruPrlvtSepa strPrlvtSepaArg) {
            string szFetchSql, szWhere, szPathFileName;

            string szTableName = "viewExportForImprMandatSepa01";

            szWhere = szRenvQryWhereForExportExcelAndPrintingDatasSepa(ref strPrlvtSepaArg);

            ///
            /// Le champ 'psaDateDernierPrlvt' se trouve à la fin.
            /// 
            szFetchSql = "dosCodeDossierDossier, dosRaisonSocialeDossier, dosVilleDossier, ";
            szFetchSql += "dodIBANFormateBanqueInfoBancairesDossier, dodCodeBICInformationBancairesDossier, ";
            szFetchSql += "dccNumeroMandatSEPAGescab, dccDateSignatureSEPAGescab, ";
            // The correlated subquery takes the latest generation time of a debit for this entity
            // and this mandate number, by sorting descending and keeping the top row. It gives
            // NULL when the mandate was never debited.
            szFetchSql += "dccMandatPonctuelSEPAGescab, (Select TOP 1 psaDateHeureGeneration \r\n";
            szFetchSql += "                From viewPrlvtSepaEntete001\r\n";
            szFetchSql += "                Where psaNoEnregDos = dosNoEnregEntite And \r\n";
            szFetchSql += "                      pslNoEnregDos = dosNoEnregEntite And \r\n";
            szFetchSql += "                      pslMndtId = dccNumeroMandatSEPAGesCab\r\n";
            szFetchSql += "                Order By psaDateHeureGeneration DESC) As psaDateDernierPrlvt";

            ///
            /// Pour ne pas écraser les données de l'année précédente
            /// 

            szPathFileName = "PreImprimeMandatSEPASimplifie";
            int iAnnee = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour());
            szPathFileName += "." + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(iAnnee));
            szPathFileName += ".Xlsx";

            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szFetchSql;
            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szWhere;
            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = szTableName;
            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szPathFileName;

            AttacherTable01 attacherTable01 = new AttacherTable01(ArgumentsDAO, ClassesDAO);
            attacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(strPrlvtSepaArg.strArg, strPrlvtSepaArg.strFiltrePrcp01,
                true);
        }

        #endregion

        #region LancerImprimerDatasPreImprimeSepaSimplifie

        /// <summary>
        /// Opens a report viewer on viewExportForImprMandatSepa02, limited to the current entity by
        /// the shared Where clause. The subtitle shows the entity name with its code in brackets,
        /// and the period is left empty.
        /// </summary>
        public void LancerImprimerDatasPreImprimeSepaSimplifie(ref StruPrlvtSepa strPrlvtSepaArg) {

            ClsReportViewer01 clsReportViewer01 = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);
            string szPeriode = "";
            string szInfosComplementaires = strPrlvtSepaArg.strDosEntite.vszDosNomDossier + Strings.Space(1) + "(" +
                strPrlvtSepaArg.strDosEntite.vszDosCodeDossier + ")";

            clsReportViewer01.gszChoixSortieFrm = "E";
            clsReportViewer01.gszSousTitreEtat = szInfosComplementaires;
            clsReportViewer01.gszPeriodeDateDebutFin = szPeriode;
            clsReportViewer01.gszTypeEtat = "RptViewExportForImprMandatSepa02_01";
            // The Where text starts with a space, so it joins the view name without extra spacing.
            clsReportViewer01.gszQry = "Select * From viewExportForImprMandatSepa02 " + szRenvQryWhereForExportExcelAndPrintingDatasSepa(ref strPrlvtSepaArg);
            clsReportViewer01.OpenReportViewer();
        }

        #endregion

        #region RenvStruUnEltLignePrelev2WithStruPrlvtSepa

        /// <summary>
        /// Copies the entity's dossier records into strUnEltLignePrelev2, then has ImprFact03 work
        /// out its bank details from the given bank-info code.
        /// </summary>
        public void RensStruUnEltLignePrelev2WithStruPrlvtSepa(ref StruPrlvtSepa strPrlvtSepaArg, string szCodeInfoBancaireArg) {
            strPrlvtSepaArg.strUnEltLignePrelev2.strDoq = strPrlvtSepaArg.strDoqEntite;
            strPrlvtSepaArg.strUnEltLignePrelev2.strDod = strPrlvtSepaArg.strDodEntite;
            strPrlvtSepaArg.strUnEltLignePrelev2.strDos = strPrlvtSepaArg.strDosEntite;

            // The bank fields are reset before the code is set and
            // RenvInformationsBancairesFacture runs. That call reads vszFacInformationsBancaires,
            // so the order matters.
            ClassesDAO.ImprFact03.RazInformationsBancairesFacture(ref strPrlvtSepaArg.strUnEltLignePrelev2);
            strPrlvtSepaArg.strUnEltLignePrelev2.strFac.vszFacInformationsBancaires = szCodeInfoBancaireArg;
            ClassesDAO.ImprFact03.RenvInformationsBancairesFacture(ref strPrlvtSepaArg.strUnEltLignePrelev2);

        }

        #endregion

        #region bRensDatasPsaFromNoEnregPsaFromPrlvtGenere

        /// <summary>
        /// Loads the supra-header record of the debit just generated, by its number. When the
        /// number is zero, it resets strPsa instead and returns false, so stale data from an
        /// earlier debit does not remain.
        /// </summary>
        public bool bRensDatasPsaFromNoEnregPsaFromPrlvtGenere(ref StruPrlvtSepa strPrlvtSepaArg, bool bOpenCloseDatabaseArg) {
            bool bRenvDatasPsaFromNoEnregPsaFromPrlvtGenereRet = false;
            if (ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.vlNoEnregPsaFromPrlvtGenere) != 0)
            {
                if (bOpenCloseDatabaseArg)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaArg.strArg, 3,
                        BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                        CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.No);
                }

                strPrlvtSepaArg.strPsa.vlPsaNoEnreg = strPrlvtSepaArg.vlNoEnregPsaFromPrlvtGenere;
                bRenvDatasPsaFromNoEnregPsaFromPrlvtGenereRet = ClassesDAO.RechEnregTables.bRechEnregTablePrlvtSepaSupraEnteteWithNoEnreg(strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strPsa);

                if (bOpenCloseDatabaseArg)
                {
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql);
                }
            }
            else
            {
                RazStructTables.RazStruTablePrlvtSepaSupraEntete(strPrlvtSepaArg.strPsa);
            }

            return bRenvDatasPsaFromNoEnregPsaFromPrlvtGenereRet;
        }

        #endregion

        #region bRensDatasPsaFromDbComboInStruPrlvtSepa

        /// <summary>
        /// Same as the previous method, but the debit number comes from the history combo
        /// (vlNoEnregPsaFromDbc). The reset and open/close rules are the same.
        /// </summary>
        public bool bRensDatasPsaFromDbComboInStruPrlvtSepa(ref StruPrlvtSepa strPrlvtSepaArg, bool bOpenCloseDatabaseArg) {
            bool bRensDatasPsaFromDbComboInStruPrlvtSepaRet = false;
            if (ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.vlNoEnregPsaFromDbc) != 0) {
                if (bOpenCloseDatabaseArg) {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaArg.strArg, 3,
                        BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                        CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.No);
                }

                strPrlvtSepaArg.strPsa.vlPsaNoEnreg = strPrlvtSepaArg.vlNoEnregPsaFromDbc;
                bRensDatasPsaFromDbComboInStruPrlvtSepaRet = ClassesDAO.RechEnregTables.bRechEnregTablePrlvtSepaSupraEnteteWithNoEnreg(strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strPsa);

                if (bOpenCloseDatabaseArg) {
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql);
                }
            }
            else {
                RazStructTables.RazStruTablePrlvtSepaSupraEntete(strPrlvtSepaArg.strPsa);
            }

            return bRensDatasPsaFromDbComboInStruPrlvtSepaRet;
        }

        #endregion

        #region bRensDatasPseFromStruOneLinePrlvtSepaFiles

        /// <summary>
        /// Loads the debit header record for the current row of the files grid. When that row has
        /// no header number, it resets strPse and returns false.
        /// </summary>
        public bool bRensDatasPseFromStruOneLinePrlvtSepaFiles(ref StruPrlvtSepa strPrlvtSepaArg, bool bOpenCloseDatabaseArg) {
            bool bRenvDatasPseFromStruOneLinePrlvtSepaFilesRet = false;

            // The current row is read once to test its header number. It is read again inside the
            // open-base branch before the number is copied into strPse.
            ClassesDAO.PrelvtSEPA12.RensStruOneLinePrlvtSepaFilesWithCurrentRow(ref strPrlvtSepaArg);
            if (ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vlNoEnregPse) != 0) {
                if (bOpenCloseDatabaseArg) {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaArg.strArg, 3,
                        BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                        CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.No);
                }
                ClassesDAO.PrelvtSEPA12.RensStruOneLinePrlvtSepaFilesWithCurrentRow(ref strPrlvtSepaArg);
                strPrlvtSepaArg.strPse.vlPseNoEnreg = strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vlNoEnregPse;
                bRenvDatasPseFromStruOneLinePrlvtSepaFilesRet = ClassesDAO.RechEnregTables.bRechEnregTablePrlvtSepaEnteteWithNoEnreg(strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strPse);

                if (bOpenCloseDatabaseArg) {
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql);
                }
            }
            else {
                RazStructTables.RazStruTablePrlvtSepaEntete(strPrlvtSepaArg.strPse);
            }

            return bRenvDatasPseFromStruOneLinePrlvtSepaFilesRet;
        }

        #endregion

        #region RensDatasEntiteInStruPrlvtSepa

        /// <summary>
        /// Loads the entity's dossier and two linked dossier records from the code in
        /// szCodeEntitePrlvt. It always opens and closes the base itself, then fills the bank
        /// details line from the cabinet's bank-info code.
        /// </summary>
        public void RensDatasEntiteInStruPrlvtSepa(ref StruPrlvtSepa strPrlvtSepaArg) {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaArg.strArg, 3,
                        BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                        CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.No);

            strPrlvtSepaArg.strDosEntite.vszDosCodeDossier = strPrlvtSepaArg.szCodeEntitePrlvt;
            // The dossier lookup must run first, because the next two lookups are keyed on the
            // dossier it fills. Their return values are not checked.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strPrlvtSepaArg.strArg, strPrlvtSepaArg.strDosEntite);
            ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithCode(strPrlvtSepaArg.strArg, strPrlvtSepaArg.strDodEntite, strPrlvtSepaArg.strDosEntite);
            ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithCode(strPrlvtSepaArg.strArg, strPrlvtSepaArg.strDoqEntite, strPrlvtSepaArg.strDosEntite);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql);

            // The bank details are worked out after the base is closed, from the bank-info code
            // found by the lookups above.
            RensStruUnEltLignePrelev2WithStruPrlvtSepa(ref strPrlvtSepaArg, strPrlvtSepaArg.strDodEntite.vszDodInformationsBancairesCabinet);

        }

        #endregion

        #region RensFileNameXmlPrlvtSepaGenerer

        /// <summary>
        /// Builds the name of the next debit XML as BIC.date.transfer number.file number. The file
        /// counter is raised first, so for example transfer 3 with counter 1 gives
        /// "&lt;BIC&gt;.&lt;AAAAMMJJ&gt;.3.2". The name is stored with and without ".xml", along
        /// with the full path.
        /// </summary>
        public void RensFileNameXmlPrlvtSepaGenerer(ref StruPrlvtSepa strPrlvtSepaArg) {
            string szDirectories, szFileName;

            // The counter is raised before it is used, so each call gives a new number. Calling
            // this twice for one file skips a number.
            strPrlvtSepaArg.lNoFilePrelevement = strPrlvtSepaArg.lNoFilePrelevement + 1;

            szDirectories = ClassesDAO.EtatsPdf01.szRenvPathEntiteGestIntPrelevementSepa(ref strPrlvtSepaArg.strArg, strPrlvtSepaArg.szCodeEntitePrlvt);
            // The entity's debit directory is created if needed, so the path built here can be
            // written to.
            ClassesDAO.CopyLibraries.CreerRepertoire(szDirectories);
            szDirectories = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szDirectories);

            szFileName = strPrlvtSepaArg.strUnEltLignePrelev2.szCodeBIC;
            szFileName += ".";
            // The date part comes from vDateHeureForXml, which
            // bTesterBeforeCreerFileNamePrlvtSepaGenerer sets to the current time. That method
            // must run first.
            szFileName += ClassesDAO.CopyLibrary.szRenvoieDateAAAAMMJJ(strPrlvtSepaArg.vDateHeureForXml);
            szFileName += ".";
            szFileName += Convert.ToString(strPrlvtSepaArg.lNoVirementPrelevement);
            szFileName += ".";
            szFileName += Convert.ToString(strPrlvtSepaArg.lNoFilePrelevement);
            strPrlvtSepaArg.vszFileNamePrlvtToGenereWithoutExtension = szFileName;

            szFileName += ".xml";
            strPrlvtSepaArg.vszFileNamePrlvtToGenere = szFileName;
            strPrlvtSepaArg.vszPathFileNamePrlvtToGenere = szDirectories + szFileName;

        }

        #endregion

        #region bTesterBeforeCreerFileNamePrlvtSepaGenerer

        /// <summary>
        /// Prepares for a new file name. It stamps the current time for the name and the XML and
        /// clears the old target path. It returns true only when a debit directory can be found for
        /// the entity, and shows a message otherwise.
        /// </summary>
        public bool bTesterBeforeCreerFileNamePrlvtSepaGenerer(ref StruPrlvtSepa strPrlvtSepaArg) {
            // The timestamp and the cleared path are written before the directory check, so they
            // change even when the method returns false.
            strPrlvtSepaArg.vDateHeureForXml = DateTime.Now;
            strPrlvtSepaArg.vszPathFileNamePrlvtToGenere = "";

            bool bRenvTesterBeforeCreerFileNamePrlvtSepaGenererRet;
            string szDirectories = ClassesDAO.EtatsPdf01.szRenvPathEntiteGestIntPrelevementSepa(ref strPrlvtSepaArg.strArg, strPrlvtSepaArg.szCodeEntitePrlvt);

            if (szDirectories != "") {
                bRenvTesterBeforeCreerFileNamePrlvtSepaGenererRet = true;
            }
            else {
                string szText = "Il n'est pas possible de rechercher le dossier contenant les\r\n";
                szText += "fichiers de prélèvements, pour l'entité courante.";
                ClassesDAO.CopyLibrary.DialogMess(true, szText, "Sage Gestion Cabinet Experts");
                bRenvTesterBeforeCreerFileNamePrlvtSepaGenererRet = false;
            }

            return bRenvTesterBeforeCreerFileNamePrlvtSepaGenererRet;
        }

        #endregion

    }

}
