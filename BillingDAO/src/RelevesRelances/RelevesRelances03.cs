/*
 * Lets the user pick statement/reminder rows in a generic grid and email each selected one as a
 * PDF, logging every outcome. ChargerTableauGeneriqueEnvoyerParMailRelRel builds the columns and
 * fills the grid from the TempRelevesRelances rows of the current user and application code.
 * LancerEnvoyerParMailRelRel then loads the entity's mail settings, checks the chosen state and
 * the signature file, and walks the checked rows. Each row goes through
 * BeforeEnvoyerOneRelRelParMail, which resolves the dossier address and regenerates the report,
 * then through EnvoyerFichierPDFRelRelParMail, which runs the external mail sender and records the
 * send. One StruRelevesRelances passed by ref carries all per-row state, and every message goes
 * into an error table that is shown as a journal at the end.
 */
using System;
using System.Windows.Forms;

using ADODB;
using Microsoft.VisualBasic;

using CalneLia.BillingCore.Database;

using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.RelevesRelances
{
    /// <summary>
    /// Methods share one StruRelevesRelances per run and overwrite its strRelRelParMail fields for
    /// each grid row. The database is opened and closed around each step rather than kept open for
    /// the whole run.
    /// </summary>
    public class RelevesRelances03
    {
        #region Propriétés
        /// <summary>
        /// Classe des arguments passés en paramètres depuis CoalA
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Classe des classes
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Remise à zéro des StructTables
        /// </summary>
        private RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Requêtes SQL Select pour les CONTROLES
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Réecritures => Ajout qui renvoit le No d'enreg de la ligne créé
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Classe pour les tableaux DataGridView
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Classe des MP100 => Requêtes SQL pour les Reports Etats
        /// </summary>
        private RenvQryForRpt01 RenvQryForRpt01 { get; set; }
        #endregion

        #region public
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="myArgumentsDAO">Classe des arguments passés en paramètres depuis CoalA</param>
        /// <param name="myClassesDAO">Classe des classes</param>
        public RelevesRelances03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // ClassesDAO gives every method below its access to the libraries, database helpers
            // and other business classes.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Each helper is built from the same arguments and classes. RenvQryForRpt01 supplies
            // the report query in LancerImprimerEnvoisMailRelRel.
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            RenvQryForRpt01 = new RenvQryForRpt01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region private => Envoi des RelRel Par Mail
        /// <summary>
        /// Crée les colonnes du tableau DataGrid
        /// </summary>
        /// <param name="strGridGenerFormArg">Structure pour la génération d'une fenêtre avec un grid</param>
        private void CreeColonnesTableauEnvoyerParMailRelRel(ref StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn gCheckBoxColumn = new DataGridViewCheckBoxColumn();

            // The generic preparation runs before any column is added. The indices 0 to 6 used
            // here and in the loading loop assume the checkbox is the first column added after it.
            this.ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);
            gCheckBoxColumn = new DataGridViewCheckBoxColumn();
            gCheckBoxColumn.HeaderText = "Envoyer";
            gCheckBoxColumn.Name = "coloEnvoyerRelRelMail";
            strGridGenerFormArg.grdDataGrid.Columns.Add(gCheckBoxColumn);
            DataGridViewColumn gDataGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[0];
            gDataGridViewColumn.Visible = true;
            gDataGridViewColumn.ReadOnly = false;
            // The checkbox header gets the context menu held in strGridGenerFormArg.
            gDataGridViewColumn.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;
            gDataGridViewColumn.Width = 60;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCompte", "Compte");
            gDataGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[1];
            // Missions10 decides visibility only. The column is filled either way, and its cell is
            // read back as the client account in
            // EnregistrerCocherDecocherTableauEnvoyerParMailRelRel.
            gDataGridViewColumn.Visible = ClassesDAO.Missions10.bColonneCodeGroupeVisibleOnDataGridView(ref strGridGenerFormArg);
            gDataGridViewColumn.ReadOnly = true;
            gDataGridViewColumn.Width = 70;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomDossier", "Nom dossier");
            gDataGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[2];
            gDataGridViewColumn.Visible = true;
            gDataGridViewColumn.ReadOnly = true;
            gDataGridViewColumn.Width = 150;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloAdresseMailFacture", "Adresse email");
            gDataGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[3];
            gDataGridViewColumn.Visible = true;
            gDataGridViewColumn.ReadOnly = true;
            gDataGridViewColumn.Width = 200;

            // Colonnes masquées !!!
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeDossier", "CodeDossier");
            gDataGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[4];
            gDataGridViewColumn.Visible = false;
            gDataGridViewColumn.ReadOnly = true;

            // Column 5 holds the dossier record number that
            // EnregistrerCocherDecocherTableauEnvoyerParMailRelRel reads back to load the dossier
            // before sending.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregDos", "NoEnregDos");
            gDataGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[5];
            gDataGridViewColumn.Visible = false;
            gDataGridViewColumn.ReadOnly = true;

            // Holds the record number of the temporary statement/reminder row itself.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloTrrNoEnreg", "TrrNoEnreg");
            gDataGridViewColumn = strGridGenerFormArg.grdDataGrid.Columns[6];
            gDataGridViewColumn.Visible = false;
            gDataGridViewColumn.ReadOnly = true;
        }

        /// <summary>
        /// Renvoit la requête SQL pour charger le tableau DataGrid
        /// </summary>
        /// <param name="strGridGenerFormArg">Structure pour la génération d'une fenêtre avec un grid</param>
        private string szRenvQryEnvoyerParMailRelRel(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szRenvQryEnvoyerParMailRelRelArgRet = "";

            // The LEFT JOINs keep a temporary row even when its dossier has no DossierMail record
            // or no Dossiers match; the mail columns then come back null. Rows are limited to the
            // current user id and to the application code of the form, both quoted through
            // szRenvChaineSQL.
            szRenvQryEnvoyerParMailRelRelArgRet = "Select Trr01.*, "
                                                + "Dma01.dmaAdresseEmailFacture, Dos01.dosEmail"
                                                + " From TempRelevesRelances As Trr01 "
                                                + " LEFT JOIN DossierMail As Dma01 ON (Trr01.trrNoEnregDosDossier = Dma01.dmaNoEnregDos)"
                                                + " LEFT JOIN Dossiers As Dos01 ON (Trr01.trrNoEnregDosDossier = Dos01.dosNoEnreg)"
                                                + "  Where Trr01.trrNoPoste = "
                                                + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), false)
                                                + " And Trr01.trrCodeApplication = "
                                                + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.RelevesRelances01.szRenvCodeApplicationForStruRelevesRelancesAndForm(strGridGenerFormArg.strArg), false);

            return szRenvQryEnvoyerParMailRelRelArgRet;
        }

        /// <summary>
        /// Charge le tableau DataGrid
        /// </summary>
        /// <param name="strGridGenerFormArg">Structure pour la génération d'une fenêtre avec un grid</param>
        public void ChargerTableauGeneriqueEnvoyerParMailRelRel(ref StruGridGenerForm strGridGenerFormArg)
        {
            Recordset recordset = new RecordsetClass();

            // The base is opened before the query and closed at the end of the method, once the
            // recordset is released.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            CreeColonnesTableauEnvoyerParMailRelRel(ref strGridGenerFormArg);
            string szQry = szRenvQryEnvoyerParMailRelRel(ref strGridGenerFormArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(recordset, szQry, strGridGenerFormArg.strArg);
            // With no rows the grid keeps its columns and stays empty. Otherwise the loop adds one
            // grid row per record until EOF. iViewRow tracks the index of the row just added so
            // the cell writes target it.
            if (recordset.RecordCount > 0)
            {
                recordset.MoveFirst();
                bool bStop = false;
                int iViewRow = 0;
                while (bStop == false)
                {
                    if (recordset.EOF == false)
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        string szNomDossierTemp = "";
                        string szMailVoulu = "";
                        // Address priority: the DossierMail billing address wins, and dosEmail is
                        // used only when that one is null or empty. Example:
                        // dmaAdresseEmailFacture empty and dosEmail set gives dosEmail in column
                        // 3. BeforeEnvoyerOneRelRelParMail applies the same rule when actually
                        // sending.
                        szNomDossierTemp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "dmaAdresseEmailFacture");
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szNomDossierTemp)) == 0)
                        {
                            szNomDossierTemp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "dosEmail");
                        }
                        szMailVoulu = szNomDossierTemp;
                        strGridGenerFormArg.grdDataGrid[1, iViewRow].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "trrCompteClient");
                        strGridGenerFormArg.grdDataGrid[2, iViewRow].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "trrLibelleDossier");
                        strGridGenerFormArg.grdDataGrid[3, iViewRow].Value = szMailVoulu;
                        strGridGenerFormArg.grdDataGrid[4, iViewRow].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "trrCodeDossier");
                        strGridGenerFormArg.grdDataGrid[5, iViewRow].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(recordset, "trrNoEnregDosDossier");
                        strGridGenerFormArg.grdDataGrid[6, iViewRow].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(recordset, "trrNoEnreg");
                        // The "Envoyer" checkbox is preset from the stored trrSelectionClient
                        // integer, converted to a boolean.
                        strGridGenerFormArg.grdDataGrid[0, iViewRow].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(recordset, "trrSelectionClient"));

                        recordset.MoveNext();
                        iViewRow = iViewRow + 1;
                    }
                    else
                    {
                        bStop = true;
                    }
                }
            }
            // Closing the recordset before the connection releases it while the base is still
            // open.
            recordset.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Recherche montant relance doit être recalculé car il a peut-être chargé depuis juste après le recalcul du solde dans edit relance
        /// </summary>
        /// <param name="strRelevesRelancesArg">Structure des arguments pour les Relevés et Relances</param>
        private void RechMontantRelanceReleve(ref StruRelevesRelances strRelevesRelancesArg)
        {
            string szRenvQryRepereSqlGroup;
            string szMontantRelance;
            Recordset recordset = new RecordsetClass();

            // Reset first so that, if no row comes back, the amount stays null when it is passed
            // to the stored procedure in EnvoyerFichierPDFRelRelParMail.
            strRelevesRelancesArg.strRelRelParMail.vlfMontantRelance = null;

            szMontantRelance = "SumTerMontantFacture001";
            // Sums terMontantFacture of TempEditRelance under a fixed alias, which is then used to
            // read the result back. The WHERE clause comes from RenvQryTablesTempo01 and is built
            // for this user, this application code and the current client account szCompteClient.
            szRenvQryRepereSqlGroup = "Select Sum(terMontantFacture) As " + szMontantRelance + " From TempEditRelance";
            szRenvQryRepereSqlGroup = szRenvQryRepereSqlGroup + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempEditRelance(strRelevesRelancesArg.strArg, ClassesDAO.RelevesRelances01.szRenvCodeApplicationForStruRelevesRelancesAndForm(strRelevesRelancesArg.strArg), strRelevesRelancesArg.strRelRelParMail.szCompteClient);

            // Opens no connection of its own; its only shown caller runs it after opening the base
            // in EnvoyerFichierPDFRelRelParMail.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(recordset, szRenvQryRepereSqlGroup, strRelevesRelancesArg.strArg);
            // An aggregate without GROUP BY returns a single row, so the value is read whenever
            // the query runs. A null sum goes through vlfNullValueDbADODB.
            if (recordset.RecordCount > 0)
            {
                strRelevesRelancesArg.strRelRelParMail.vlfMontantRelance = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(recordset, szMontantRelance);
            }
            recordset.Close();
        }

        /// <summary>
        /// Procédure SANS use car problème si exe SendMailGesCab SANS database 
        /// </summary>
        /// <param name="strRelevesRelancesArg">Structure des arguments pour les Relevés et Relances</param>
        /// <param name="clsEnvoiFactMail01Arg">classe pour créer newTbaSql</param>
        private void SendContentErreursTxtToTableErreurs(ref StruRelevesRelances strRelevesRelancesArg, ref ClsEnvoiFactMail01 clsEnvoiFactMail01Arg)
        {
            // Reads the error text file written by the mail sender at gvszPathFileNameErreursTxt.
            // A missing or zero-length file leaves the message empty.
            string szEnvoiFactMailFileMessageErreursTxt = "";

            try
            {
                if (System.IO.File.Exists(clsEnvoiFactMail01Arg.gvszPathFileNameErreursTxt) && new System.IO.FileInfo(clsEnvoiFactMail01Arg.gvszPathFileNameErreursTxt).Length > 0)
                {
                    szEnvoiFactMailFileMessageErreursTxt = System.IO.File.ReadAllText(clsEnvoiFactMail01Arg.gvszPathFileNameErreursTxt);
                }
            }
            catch (Exception ex)
            {
                // On a read failure the exception is reported through the error helper and the
                // message is cleared, so nothing is written to the error table.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SendContentErreursTxtToTableErreurs", "Erreur", EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                szEnvoiFactMailFileMessageErreursTxt = "";
            }
            finally
            {
                // Any non-blank content becomes one error entry with the dossier header and no
                // footer.
                if (string.IsNullOrWhiteSpace(szEnvoiFactMailFileMessageErreursTxt) == false)
                {
                    this.EcrireMessErrorRelRelParMail(ref strRelevesRelancesArg, szEnvoiFactMailFileMessageErreursTxt, true, false);
                }
            }
        }

        /// <summary>
        /// Envoyer Relevé Relance PDF par Mail
        /// </summary>
        /// <param name="strRelevesRelancesArg">Structure des arguments pour les Relevés et Relances</param>
        private void EnvoyerFichierPDFRelRelParMail(ref StruRelevesRelances strRelevesRelancesArg)
        {
            // Any exception during preparation, sending or logging is reported with the
            // destination address in the title, and the method returns without writing an
            // error-table entry.
            try
            {
                string szMessUser;
                // Subject, body, font, priority, receipts and signature come from the entity's
                // DossierMail record (strDmaEntite, loaded in AvantLancerEnvoyerParMailRelRel), so
                // they are the same for every row. Only the address and the PDF change per
                // dossier.
                ClsEnvoiFactMail01 clsEnvoiFactMail01 = new ClsEnvoiFactMail01(ArgumentsDAO, ClassesDAO);
                EnumEndPrgException endPrgError = EnumEndPrgException.Yes;
                clsEnvoiFactMail01.gszObjet = strRelevesRelancesArg.strRelRelParMail.strDmaEntite.vszDmaTexteObjetMailRelRel;
                clsEnvoiFactMail01.gszCorps = strRelevesRelancesArg.strRelRelParMail.strDmaEntite.vszDmaTexteCorpsMailRelRel;
                clsEnvoiFactMail01.gszAdresseMail = strRelevesRelancesArg.strRelRelParMail.szMailDossier;
                // szRajouteAntiBarre ensures a separator between folder and file. Example: folder
                // "C:\Temp" and file "a.pdf" give "C:\Temp\a.pdf". Both values are set in
                // BeforeEnvoyerOneRelRelParMail.
                clsEnvoiFactMail01.gszPathFileNamePdf = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strRelevesRelancesArg.strRelRelParMail.szPathDefaultForPdf) + strRelevesRelancesArg.strRelRelParMail.szFileNameDefaultForPdf;
                clsEnvoiFactMail01.gvszPoliceCaracteresCorpsMailFacture = strRelevesRelancesArg.strRelRelParMail.strDmaEntite.vszDmaPoliceCaracteresCorpsMailRelRel;
                clsEnvoiFactMail01.gvlfTailleCaracteresCorpsMailFacture = strRelevesRelancesArg.strRelRelParMail.strDmaEntite.vlfDmaTailleCaracteresCorpsMailRelRel;
                // The stored integer flag decides whether the mail is shown before it is sent.
                clsEnvoiFactMail01.gbMethodIsToShow = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRelevesRelancesArg.strRelRelParMail.strDmaEntite.viDmaVisualiserMailRelRelAvantEnvoi);
                // The recipient-check option comes from a global parameter rather than from the
                // DossierMail record. It is read before the base is opened below.
                clsEnvoiFactMail01.gviCheckedRecipientsEmailFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.FactureSetParamEnvoiParMailVerifierAdresseMail, EnumCloseDatabase.Yes));
                clsEnvoiFactMail01.gviPrioriteHauteMailFacture = strRelevesRelancesArg.strRelRelParMail.strDmaEntite.viDmaPrioriteHauteMailRelRel;
                clsEnvoiFactMail01.gviAccuseReceptionMailFacture = strRelevesRelancesArg.strRelRelParMail.strDmaEntite.viDmaAccuseReceptionMailRelRel;
                clsEnvoiFactMail01.gviAccuseLectureMailFacture = strRelevesRelancesArg.strRelRelParMail.strDmaEntite.viDmaAccuseLectureMailRelRel;
                clsEnvoiFactMail01.gvszPathFileNameSignatureMailFacture = strRelevesRelancesArg.strRelRelParMail.strDmaEntite.vszDmaPathFileNameSignatureMailRelRel;

                #region => Param pour ClsSendMailGestcab01
                // The user id and SQL server name are handed to the mail sender along with the
                // mail data.
                clsEnvoiFactMail01.UserIDCoala = strRelevesRelancesArg.strArg.GetUserIdCoalaFrm();
                clsEnvoiFactMail01.ServeurName = strRelevesRelancesArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm;
                #endregion

                // Kept open for the amount lookup, the stored procedure and every error-table
                // write until the close at the end of the try block.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRelevesRelancesArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                // When the XML for the mail cannot be generated, only the preparation error is
                // logged and the sender executable is not run.
                if (clsEnvoiFactMail01.bGenererFileXmlForEnvoiMail(endPrgError) == true)
                {
                    #region => Maj strRelRelParMail.vlfMontantRelance
                    // Le montant de la relance est calculé dans le formulaire, qui n'est pas utilisé ici.
                    // Du coup on recalcule le montant directement ici.
                    RechMontantRelanceReleve(ref strRelevesRelancesArg);
                    #endregion
                    // The XML path is wrapped in quotes before being passed to
                    // bExecuterSendMailGesCabExe, so a path containing spaces stays a single
                    // argument.
                    string szPathFileNameXml = ClassesDAO.Library.szEntourerChaineWithGuillemets(clsEnvoiFactMail01.gszPathFileNameXml);
                    if (new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR).bExecuterSendMailGesCabExe(szPathFileNameXml) == true)
                    {
                        // Records the completed send. The arguments are user id, entity record
                        // number, dossier record number, address, account, state label and amount,
                        // in the order the procedure expects. The amount is formatted with the
                        // currency's number of decimals.
                        string szQry = "EXECUTE procGIAddEnregInReleveRelanceMail ";
                        szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strArg.GetUserIdCoalaFrm(), true);
                        szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strRelevesRelancesArg.strRelRelParMail.strDosEntite.vlDosNoEnreg, true);
                        szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strRelevesRelancesArg.strRelRelParMail.strDosDossier.vlDosNoEnreg, true);
                        szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strRelRelParMail.szMailDossier, true);
                        szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strRelRelParMail.szCompteClient, true);
                        szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.vszLibelleEtatReleveRelance, true);
                        szQry = szQry + ClassesDAO.Library.szRenvNbreSQLDouble(strRelevesRelancesArg.strRelRelParMail.vlfMontantRelance, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strRelevesRelancesArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                        // The sender's error file is read after a successful run as well, so
                        // anything it reported is still logged next to the success message.
                        this.SendContentErreursTxtToTableErreurs(ref strRelevesRelancesArg, ref clsEnvoiFactMail01);

                        szMessUser = "Envoi par mail réalisé vers : " + strRelevesRelancesArg.strRelRelParMail.szMailDossier + ".";
                        this.EcrireMessErrorRelRelParMail(ref strRelevesRelancesArg, szMessUser, true, false);
                    }
                    else
                    {
                        this.SendContentErreursTxtToTableErreurs(ref strRelevesRelancesArg, ref clsEnvoiFactMail01);

                        szMessUser = "Erreur (exécution). Envoi par mail non réalisé vers : " + strRelevesRelancesArg.strRelRelParMail.szMailDossier + ".";
                        this.EcrireMessErrorRelRelParMail(ref strRelevesRelancesArg, szMessUser, true, false);
                    }

                    // Supprime le fichier xml. Fichier .pdf créé dans Tempo conservé.
                    if (strRelevesRelancesArg.strArg.GetCoalaEnDevFrm() == false)
                    {
                        ClassesDAO.CopyLibraries.DetruireFichierWithTest(clsEnvoiFactMail01.gszPathFileNameXml);
                    }
                }
                else
                {
                    szMessUser = "Erreur (préparation). Envoi par mail non réalisé vers : " + strRelevesRelancesArg.strRelRelParMail.szMailDossier + ".";
                    this.EcrireMessErrorRelRelParMail(ref strRelevesRelancesArg, szMessUser, true, false);
                }

                // Reached on every non-exception path, including the preparation-failure branch.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRelevesRelancesArg.strArg.strTbaSql);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "EnvoyerFichierPDFRelRelParMail", "Erreur " + strRelevesRelancesArg.strRelRelParMail.szMailDossier, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Recherche des données strRelevesRelancesArg.strDosEntite et strRelevesRelancesArg.strCiviliteDossier ...
        /// ... et des données pour l'envoi en les mettant dans strRelevesRelancesArg.strRelRelParMail
        /// </summary>
        /// <param name="strRelevesRelancesArg">Structure des arguments pour les Relevés et Relances</param>
        public void BeforeEnvoyerOneRelRelParMail(ref StruRelevesRelances strRelevesRelancesArg)
        {
            string szMessUser;
            bool bOk = true;

            #region Test des données d'entrée
            // Opens the base for the dossier lookups and for the error entry written when no
            // address is found.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRelevesRelancesArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // The civility option is re-read for each row before the report is generated for that
            // dossier.
            strRelevesRelancesArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, EnumCloseDatabase.Yes);
            // The dossier is loaded by the record number read from grid column 5, and its
            // DossierMail record by the same number.
            strRelevesRelancesArg.strRelRelParMail.strDosDossier.vlDosNoEnreg = strRelevesRelancesArg.strRelRelParMail.vlNoEnregDosDossier;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strRelRelParMail.strDosDossier);
            strRelevesRelancesArg.strRelRelParMail.strDmaDossier.vlDmaNoEnregDos = strRelevesRelancesArg.strRelRelParMail.strDosDossier.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierMail(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strRelRelParMail.strDmaDossier);
            #region Mail renseignée
            // Adresse du dossier dmaAdresseEmailFacture OU dosEmail
            strRelevesRelancesArg.strRelRelParMail.szMailDossier = strRelevesRelancesArg.strRelRelParMail.strDosDossier.vszDosEmail;
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strRelRelParMail.strDmaDossier.vszDmaAdresseEmailFacture)) != 0)
            {
                strRelevesRelancesArg.strRelRelParMail.szMailDossier = strRelevesRelancesArg.strRelRelParMail.strDmaDossier.vszDmaAdresseEmailFacture;
            }

            // Verif Mail pour envoi
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strRelRelParMail.szMailDossier)) == 0)
            {
                bOk = false;

                FactureMail01 factureMail01 = new FactureMail01(ArgumentsDAO, ClassesDAO);
                szMessUser = factureMail01.szRenvMailForFactureNonRenseignee();
                EcrireMessErrorRelRelParMail(ref strRelevesRelancesArg, szMessUser, true, true);
            }
            #endregion
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRelevesRelancesArg.strArg.strTbaSql);
            #endregion

            if (bOk)
            {
                #region ... pour obtenir les propriétés de l'impression (qui seront différentes de la sortie écran)
                // The PDF goes to the local temporary-files folder under a temporary name built
                // with the "EnvoiMail" tag. EnvoyerFichierPDFRelRelParMail joins the two parts to
                // attach the file.
                strRelevesRelancesArg.strRelRelParMail.szPathDefaultForPdf = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles();

                strRelevesRelancesArg.strRelRelParMail.szFileNameDefaultForPdf = ClassesDAO.CopyLibraries.szRenvFileTempoPdf("EnvoiMail");
                #endregion

                #region ... pour lancer le RptViewer_01 de nouveau et charger les tables requises...
                // The pre-edit call runs before the edit call, and both run before the send, so
                // the report is produced for the dossier now loaded in strRelRelParMail.
                ClassesDAO.RelevesRelances01.LancerAvantEditerRelevesRelancesWithStruRelevesRelances(ref strRelevesRelancesArg);
                ClassesDAO.RelevesRelances01.LancerEditerRelevesRelancesWithStruRelevesRelances(ref strRelevesRelancesArg);
                #endregion

                EnvoyerFichierPDFRelRelParMail(ref strRelevesRelancesArg);
            }
        }

        /// <summary>
        /// Parcourt les lignes cochées du tableau et envoie le relevé-relance par mail pour chacune
        /// </summary>
        /// <param name="strRelevesRelancesArg">Structure des arguments pour les Relevés et Relances</param>
        /// <param name="strGridGenerFormArg">Structure pour la génération d'une fenêtre avec un grid</param>
        private void EnregistrerCocherDecocherTableauEnvoyerParMailRelRel(ref StruRelevesRelances strRelevesRelancesArg, ref StruGridGenerForm strGridGenerFormArg)
        {
            // The counter label state is saved here and restored after the loop.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            // Every grid row is visited, and only rows whose checkbox cell at lNoColCocherDecocher
            // reads true are sent. vlNoEnregLigne holds the current row index.
            for (int iIndex = 0; iIndex <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; iIndex++)
            {
                strGridGenerFormArg.vlNoEnregLigne = iIndex;
                if (ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value))
                {
                    // Column 5 is formatted to a number string and then parsed to an integer as
                    // the dossier record number, and column 1 gives the account. These overwrite
                    // strRelRelParMail for each checked row, so after the loop the struct holds
                    // the last row's values.
                    strRelevesRelancesArg.strRelRelParMail.vlNoEnregDosDossier = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid[5, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value), true, true);
                    strRelevesRelancesArg.strRelRelParMail.szCompteClient = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[1].Value, true);
                    BeforeEnvoyerOneRelRelParMail(ref strRelevesRelancesArg);

                    // The counter is updated after the row's send has finished, showing the
                    // account just processed.
                    ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strRelRelParMail.szCompteClient));
                }
            }

            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }

        /// <summary>
        /// Ecrire Mess Error RelRel Par Mail
        /// </summary>
        /// <param name="strRelevesRelancesArg">Structure des arguments pour les Relevés et Relances</param>
        /// <param name="szMessArg">MessageErreur</param>
        /// <param name="bEnteteMessErrArg">Boolean Rajoute l'entête : Dossier TOTO (3213213)...</param>
        /// <param name="bFinMessErrArg">Boolean Rajoute la fin du message : Impossible d'envoyer...</param>
        private void EcrireMessErrorRelRelParMail(ref StruRelevesRelances strRelevesRelancesArg, string szMessArg, bool bEnteteMessErrArg, bool bFinMessErrArg)
        {
            // Builds header, message and footer. Example with both flags on, dossier name "ALPHA",
            // code "A1", account "411A" and message "X": "Dossier ALPHA (A1). Compte : 411A. "
            // then a line break, "X", a line break and the "Impossible d'envoyer..." footer. The
            // header reads strDosDossier, so with the header on it shows the dossier loaded for
            // the current row.
            string szMessHead;
            if (bEnteteMessErrArg)
            {
                szMessHead = "Dossier " + ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strRelRelParMail.strDosDossier.vszDosNomDossier);
                szMessHead = szMessHead + " (" + ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strRelRelParMail.strDosDossier.vszDosCodeDossier);
                szMessHead = szMessHead + ")." + Strings.Space(1);
                szMessHead = szMessHead + "Compte : " + strRelevesRelancesArg.strRelRelParMail.szCompteClient + "." + Strings.Space(1);
            }
            else
            {
                szMessHead = "";
            }

            string szMessFoot;
            if (bFinMessErrArg)
            {
                szMessFoot = "Impossible d'envoyer le relevé-relance par mail.";
            }
            else
            {
                szMessFoot = "";
            }

            string szErreurMessage = "";
            if (szMessHead != "")
            {
                szMessHead += "\r\n";
                szErreurMessage = szMessHead;
            }

            szErreurMessage += szMessArg;

            if (szMessFoot != "")
            {
                szErreurMessage = szErreurMessage + "\r\n" + szMessFoot;
            }

            // Stored in the error table under szCodeAppliRelRel, which LancerEnvoyerParMailRelRel
            // moves to the journal at the end. Every call shown here happens while the base is
            // open.
            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strRelRelParMail.szCodeAppliRelRel, szErreurMessage);
        }

        /// <summary>
        /// Rechercher les données avant Envoyer Par MailRelRel
        /// </summary>
        /// <param name="strRelevesRelancesArg">Structure des arguments pour les Relevés et Relances</param>
        public void AvantLancerEnvoyerParMailRelRel(ref StruRelevesRelances strRelevesRelancesArg)
        {
            // The previous errors for this application code are cleared first, so the final
            // journal shows only this run.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRelevesRelancesArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strRelRelParMail.szCodeAppliRelRel);

            // Loads the entity's dossier by its code from the XML arguments, then the entity's
            // DossierMail record, which supplies the texts and options used for every mail.
            strRelevesRelancesArg.strRelRelParMail.strDosEntite.vszDosCodeDossier = strRelevesRelancesArg.strRelevesRelancesXml.vszCodeEntite;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strRelRelParMail.strDosEntite);
            strRelevesRelancesArg.strRelRelParMail.strDmaEntite.vlDmaNoEnregDos = strRelevesRelancesArg.strRelRelParMail.strDosEntite.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierMail(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strRelRelParMail.strDmaEntite);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRelevesRelancesArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Envoyer Par MailRelRel
        /// </summary>
        /// <param name="strRelevesRelancesArg">Structure des arguments pour les Relevés et Relances</param>
        /// <param name="strGridGenerFormArg">Structure pour la génération d'une fenêtre avec un grid</param>
        public void LancerEnvoyerParMailRelRel(ref StruRelevesRelances strRelevesRelancesArg, ref StruGridGenerForm strGridGenerFormArg)
        {
            string szMessUser;
            bool bOk = true;

            #region Initialisation de l'envoi par mail
            // These flags are set on the struct before any report is generated, so every row's
            // report uses the same options.
            strRelevesRelancesArg.strRelRelParMail.bEnvoiParMailFrm = true;
            strRelevesRelancesArg.strRelevesRelancesXml.bEditionAvecAdresseMission = false;
            strRelevesRelancesArg.strRelevesRelancesXml.bImprimerAdresseNomEntite = true;
            strRelevesRelancesArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, EnumCloseDatabase.Yes);
            #endregion

            AvantLancerEnvoyerParMailRelRel(ref strRelevesRelancesArg);

            #region Verif Choix aob (1ou5) Mail
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRelevesRelancesArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // The output state must be in the range 1 to 5. For example, 0 or 6 logs a footer-only
            // error, and no row is sent.
            if ((strRelevesRelancesArg.strRelevesRelancesXml.viChoixEtatReleveRelance < 1) || (strRelevesRelancesArg.strRelevesRelancesXml.viChoixEtatReleveRelance > 5))
            {
                bOk = false;
                szMessUser = "L'état de sortie sélectionné n'est pas correct.";
                this.EcrireMessErrorRelRelParMail(ref strRelevesRelancesArg, szMessUser, false, true);
            }
            #endregion

            #region Verif existence du fichier Signature Mail
            // The signature file is checked only when a path is configured and the state check
            // passed. A missing file stops the whole run.
            if (bOk && (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strRelRelParMail.strDmaEntite.vszDmaPathFileNameSignatureMailRelRel)) != 0))
            {
                if (ClassesDAO.Library.bTesteExisteFichierTaille(strRelevesRelancesArg.strRelRelParMail.strDmaEntite.vszDmaPathFileNameSignatureMailRelRel, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog) == false)
                {
                    bOk = false;
                    szMessUser = "Le fichier de signature du mail n'existe pas (";
                    szMessUser = szMessUser + strRelevesRelancesArg.strRelRelParMail.strDmaEntite.vszDmaPathFileNameSignatureMailRelRel;
                    szMessUser = szMessUser + ").";
                    this.EcrireMessErrorRelRelParMail(ref strRelevesRelancesArg, szMessUser, false, true);
                }
            }
            #endregion

            #region Fermeture de la base
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRelevesRelancesArg.strArg.strTbaSql);
            #endregion

            // When validation fails, no row is processed, but the journal below still runs so the
            // errors are shown.
            if (bOk)
            {
                EnregistrerCocherDecocherTableauEnvoyerParMailRelRel(ref strRelevesRelancesArg, ref strGridGenerFormArg);
            }

            #region Transfert Err to Tjo => affiche
            // Always moves the error-table entries for this application code to the journal and
            // shows them, including both failures and "Envoi par mail réalisé" confirmations.
            TempJournal01 cTempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);
            cTempJournal01.TransfertErrVersTjoAndAfficheReport(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strRelRelParMail.szCodeAppliRelRel, true, true);
            #endregion
        }

        /// <summary>
        /// Impression des mails
        /// </summary>
        /// <param name="strRelevesRelancesArg"></param>
        /// <param name="bChoixPossibleDossierArg"></param>
        /// <param name="szCodeDossierVpdFrmArg"></param>
        public void LancerImprimerEnvoisMailRelRel(ref StruRelevesRelances strRelevesRelancesArg, bool bChoixPossibleDossierArg, string szCodeDossierVpdFrmArg)
        {
            // The filter form collects entity, dossier and date range, and the report shows the
            // sent mails recorded in that range.
            BillingDAO.Forms.FrmRelevesRelances04 cFrmRelevesRelances04 = new BillingDAO.Forms.FrmRelevesRelances04(ArgumentsDAO, ClassesDAO);
            BillingDAO.Libraries.ClsReportViewer01 cClsReportViewer01 = new BillingDAO.Libraries.ClsReportViewer01(ArgumentsDAO, ClassesDAO);
            cFrmRelevesRelances04.gbDbDossierClientEnableVpdFrm = bChoixPossibleDossierArg;
            cFrmRelevesRelances04.gvszCodeEntiteVpdFrm = strRelevesRelancesArg.strRelevesRelancesXml.vszCodeEntite;
            cFrmRelevesRelances04.gvszCodeDossierVpdFrm = szCodeDossierVpdFrmArg;
            // The current year is passed as null, and whether the dossier can be chosen follows
            // bChoixPossibleDossierArg.
            cFrmRelevesRelances04.gvlYearCurrentVpdFrm = null;

            cFrmRelevesRelances04.ShowDialog();
            // The report opens only when the form was validated. Its query is built from the
            // entity, dossier and dates returned by the form.
            if (cFrmRelevesRelances04.gbValiderResFrm)
            {
                string szQry = this.RenvQryForRpt01.szQryRptViewReleveRelanceMailForRdlc01(cFrmRelevesRelances04.gszCodeEntiteResFrm, cFrmRelevesRelances04.gszCodeDossierResFrm, cFrmRelevesRelances04.gvDateDebutResFrm, cFrmRelevesRelances04.gvDateFinResFrm);
                // Output choice "E" and the report type name are passed to the viewer as they
                // stand.
                cClsReportViewer01.gszChoixSortieFrm = "E";
                cClsReportViewer01.gszQry = szQry;
                cClsReportViewer01.gszTypeEtat = "RptViewReleveRelanceMailForRdlc01_01";
                cClsReportViewer01.OpenReportViewer();
            }
        }
        #endregion
    }
}
