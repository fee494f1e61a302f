/*
 * Supports a time-and-expense entry grid: key navigation, right-click pickers for mission, product
 * and supporting documents, billing-comment editing, loading rows from SQL Server through an ADODB
 * recordset, and per-day hour totals. Most methods use one staging record,
 * strPlannCollPriberelArg.strOneLineSaisieTemps. A grid row is copied into it, changed, written
 * back to the same row index, and then bTesterOneLineForForSaisieTemps recalculates the values
 * that depend on it. Each database use opens the base first and closes it afterwards, and the
 * recordset is closed before the base. Because the staging record is shared, any method that walks
 * rows leaves it holding the last row it visited.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Task = System.Threading.Tasks.Task;
using Microsoft.VisualBasic.FileIO;

namespace BillingDAO.SaisieTemps
{
    public partial class SaisieTemps02
    {
        #region Evênementiels
        /// <summary>
        /// Decides whether focus may leave the current cell. If bDebutForEvtValidatingOrValidated
        /// returns false, nothing happens. Otherwise RechZoneSuivanteSaisieTemps is called unless
        /// the column needs a whole-line check and that check fails. For example, column 5 moves on
        /// at once, while column 22 moves on only if bTesterOneLineForForSaisieTemps accepts the
        /// line. Column 18 on a Temps grid sets no flag, but it still moves on because
        /// bTestMoisVerrouille is already true at that point.
        /// </summary>
        public void dtgViewForSaisieTempsToucheRight01(ref StruPlannCollPriberel strPlannCollPriberelArg,
                                                       ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                       EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsArg,
                                                       int lRowIndexArg, int lColumnIndexArg)
        {
            bool bTestOneLineForSaisieArg, bTestMoisVerrouille;
            bool bTestEndOfLine = false;

            bTestOneLineForSaisieArg = false;
            // The start-of-event check gates everything. A false result leaves the focus where it
            // is.
            bTestMoisVerrouille = bDebutForEvtValidatingOrValidated(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg,
                                                                    enumCategForLigFactSaisTpsArg, lRowIndexArg,
                                                                    false);
            if (bTestMoisVerrouille)
            {
                // Columns 0 to 17 and 19 to 21 only mark end of line. Columns 22 and 23 need the
                // full line check. Any other index sets neither flag, and navigation then depends
                // only on the earlier true result.
                switch (lColumnIndexArg)
                {
                    case 0: bTestEndOfLine = true;
                        break;
                    case 1: bTestEndOfLine = true;
                        break;
                    case 2: bTestEndOfLine = true;
                        break;
                    case 3: bTestEndOfLine = true;
                        break;
                    case 4: bTestEndOfLine = true;
                        break;
                    case 5: bTestEndOfLine = true;
                        break;
                    case 6: bTestEndOfLine = true;
                        break;
                    case 7: bTestEndOfLine = true;
                        break;
                    case 8: bTestEndOfLine = true;
                        break;
                    case 9: bTestEndOfLine = true;
                        break;
                    case 10: bTestEndOfLine = true;
                        break;
                    case 11: bTestEndOfLine = true;
                        break;
                    case 12: bTestEndOfLine = true;
                        break;
                    case 13: bTestEndOfLine = true;
                        break;
                    case 14: bTestEndOfLine = true;
                        break;
                    case 15: bTestEndOfLine = true;
                        break;
                    case 16: bTestEndOfLine = true;
                        break;
                    case 17: bTestEndOfLine = true;
                        break;
                    // In the two expense grid modes, column 18 ends the line only when the
                    // billing-comment command column is visible. When that column is hidden,
                    // column 18 is treated like the last columns and the line is checked first.
                    case 18:
                        switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
                        {
                            case EnumGridSaisieTemps.FraisDeboursOnglet:
                            case EnumGridSaisieTemps.FraisDeboursComplet:
                                if (strPlannCollPriberelArg.strSaisieTemps.bColumnCmdCommentFacturationVisible == true)
                                    bTestEndOfLine = true;
                                else
                                    bTestOneLineForSaisieArg = true;
                                break;
                            default:
                                break;
                        }
                        break;
                    case 19: bTestEndOfLine = true;
                        break;
                    case 20: bTestEndOfLine = true;
                        break;
                    case 21: bTestEndOfLine = true;
                        break;
                    case 22: bTestOneLineForSaisieArg = true;
                        break;
                    case 23:
                        bTestOneLineForSaisieArg = true;
                        break;
                    default:
                        break;
                }

                // The line-check result overwrites the earlier flag, so a failed check blocks
                // navigation unless the column also set bTestEndOfLine.
                if (bTestOneLineForSaisieArg)
                    bTestMoisVerrouille = bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);

                if (bTestMoisVerrouille == true || bTestEndOfLine == true)
                {
                    RechZoneSuivanteSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, enumCategForLigFactSaisTpsArg, lRowIndexArg, lColumnIndexArg);
                }
            }
        }
        #endregion

        #region Mise à jour commentaire facturation
        /// <summary>
        /// Opens the billing-comment dialog for one row. The dialog is always shown, with its
        /// controls enabled only when the month/invoice check allows changes. The edited text is
        /// copied back only when the user validates and changes are allowed. The row is
        /// recalculated afterwards so that dependent columns follow the new comment.
        /// </summary>
        public void AppelModificationCommentaireForSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                               EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsArg, int lRowIndexArg, int lColumnIndexArg)
        {
            FrmPriberelLettMiss04 frmPriberelLettMiss04 = new FrmPriberelLettMiss04(ArgumentsDAO, ClassesDAO);
            bool bCheckMoisVerrouille;

            // The row must be loaded into the staging record before the lock check and before the
            // dialog reads the current comment and entity number from it.
            TransfertOneLineOnStruOneLineSaisieTempsDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
            SetCommonValuesLineTempsToLineForFD(ref strPlannCollPriberelArg, lRowIndexArg, true);

            // Contrôle de saisie (TESTE SI LE MOIS DE LA LIGNE N'EST PAS VEROUILLE)
            bCheckMoisVerrouille = bTesteLigneFactureeMoisVerrouilleSaisieTemps(ref strPlannCollPriberelArg, enumCategForLigFactSaisTpsArg, lRowIndexArg, false, false);

            frmPriberelLettMiss04.gEnumCommentairesFactVpdFrm = EnumCommentairesFact.CommentaireFacturationProduction;
            // The same flag is used twice: it sets the dialog's editability here and guards the
            // write-back below. A locked row can therefore be viewed but never changed.
            frmPriberelLettMiss04.gbControlsEnabledVpdFrm = bCheckMoisVerrouille;
            frmPriberelLettMiss04.gszLibelleCommentaireVpdFrm = strPlannCollPriberelArg.strOneLineSaisieTemps.vszCommentaireFacturationNew;
            frmPriberelLettMiss04.gvlNoEnregDosEntiteVpdFrm = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregDosEntiteNew;

            frmPriberelLettMiss04.ShowDialog();

            if (frmPriberelLettMiss04.gbValider == true)
            {
                if (bCheckMoisVerrouille == true)
                {
                    // Only the comment field is changed in the staging record. The record is then
                    // written back to the same row before the recalculation reads it.
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vszCommentaireFacturationNew = frmPriberelLettMiss04.gszLibelleCommentaireResFrm;
                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);

                    // Recalcul datas dependances
                    bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);
                }
            }
        }
        #endregion

        #region Fonctions internes d'appel de fenêtre
        /// <summary>
        /// Mission picker. The search class is filled from the staging record, the modal dialog is
        /// shown, and a mission is applied only if the dialog reports that one exists. The updates
        /// then run in order: vintage code, place (the file's town), file name and code, mission
        /// label, and the remaining mission data. After that the record is written to the grid,
        /// editing is ended and the line is recalculated.
        /// </summary>
        private void ChoixMissionSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg, int lRowIndexArg, int lColumnIndexArg)
        {
            FrmChoixMission01 frmChoixMissionVpd = new FrmChoixMission01(ArgumentsDAO, ClassesDAO);

            // Clears any previous result before the dialog is shown, so the gbMissionExistsResFrm
            // test below reflects only this selection.
            frmChoixMissionVpd.RazElementsForResultat();
            frmChoixMissionVpd.gbCloseBaseADOResFrm = true;

            // The dialog's search and rights objects are passed by ref, so they are filled in
            // place from the current line before ShowDialog.
            RensClsChoixMissionVpd01(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, ref frmChoixMissionVpd.clsChoixMissionVpd01Frm, ref frmChoixMissionVpd.clsDroitsPriberelFacturationVpdFrm);

            frmChoixMissionVpd.ShowDialog();

            if (frmChoixMissionVpd.clsChoixMission01Frm.gbMissionExistsResFrm == true)
            {
                SetRensCodeMillesimeNewAndPcdt(ref strPlannCollPriberelArg.strOneLineSaisieTemps, frmChoixMissionVpd.clsChoixMission01Frm.strMim.vszMimCodeMillesime, frmChoixMissionVpd.clsChoixMission01Frm.strMis.vlMisNoEnreg);
                SetRensLieuForSaisieTemps(ref strPlannCollPriberelArg.strOneLineSaisieTemps, frmChoixMissionVpd.clsChoixMission01Frm.strDosDossier.vszDosVille);
                SetRensLibelleDossierNewAndPcdt(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, frmChoixMissionVpd.clsChoixMission01Frm.strDosDossier.vszDosNomDossier, frmChoixMissionVpd.clsChoixMission01Frm.strDosDossier.vszDosCodeDossier);
                SetRensLibelleMissionNewAndPcdt(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, frmChoixMissionVpd.clsChoixMission01Frm.strMic.vszMicLibelleMission, frmChoixMissionVpd.clsChoixMission01Frm.strMis.vlMisNoEnreg);
                SetDatasNewMissionOnStruOneLineSaisieTemps(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, ref frmChoixMissionVpd.clsChoixMission01Frm);
                // The staging record holds every field set above. It is written back as a whole,
                // so it must be complete before this call.
                TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                // Ends the pending cell edit so the grid does not keep an edit value over the new
                // contents before the recalculation.
                DataGridView01.SetEndEditToDataGridView(ref (strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP));

                // Recalcul datas dependances
                bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);
            }
        }

        /// <summary>
        /// Product (activity) picker for columns 7 and 8. The column chooses the dialog's input
        /// mode and the grid mode chooses the category filter. After a validated, non-zero choice,
        /// the full product is read from the database and its label is set on the line.
        /// </summary>
        private void ChoixProduitSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg, int lRowIndexArg, int lColumnIndexArg)
        {
            FrmChoixProduit02 frmChoixProduit02 = new FrmChoixProduit02(ArgumentsDAO, ClassesDAO);

            frmChoixProduit02.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.SaisieTemps;
            // Column 7 opens the dialog in code-and-label mode and column 8 in label-only mode.
            // Other columns keep the form's default mode.
            switch (lColumnIndexArg)
            {
                case 7: frmChoixProduit02.gEnumCodeProduitSaisie = EnumCodeProduitSaisie.CodeLibelle;
                    break;
                case 8: frmChoixProduit02.gEnumCodeProduitSaisie = EnumCodeProduitSaisie.Libelle;
                    break;
                default:
                    break;
            }

            // Temps grids filter on category "TP" and both expense modes on "FD". Aucun and
            // unknown modes leave the category unset.
            switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
            {
                case EnumGridSaisieTemps.Temps:
                    frmChoixProduit02.gszCodeCategorieVpdFrm = "TP";
                    break;
                case EnumGridSaisieTemps.FraisDeboursOnglet:
                    frmChoixProduit02.gszCodeCategorieVpdFrm = "FD";
                    break;
                case EnumGridSaisieTemps.FraisDeboursComplet:
                    frmChoixProduit02.gszCodeCategorieVpdFrm = "FD";
                    break;
                case EnumGridSaisieTemps.Aucun:
                    break;
                default:
                    break;
            }

            // Fixed filter options for this call: locked products and the undefined product are
            // excluded, the search is not limited to engagement-letter activities, and a choice is
            // mandatory.
            frmChoixProduit02.gviChoixVerrouProduitVpdFrm = 1;
            frmChoixProduit02.gviChoixLettMissTravMissVpdFrm = 3;
            frmChoixProduit02.gviChoixInterneExterneVpdFrm = 3;
            frmChoixProduit02.gbAvecProduitsVerrouillesVpdFrm = false;
            frmChoixProduit02.gbWithOnlyActivitesLettreMissionVpdFrm = false;
            frmChoixProduit02.gbAvecProduitIndefiniVpdFrm = false;
            frmChoixProduit02.gbChoixProduitObligatoireVpdFrm = true;

            frmChoixProduit02.ShowDialog();

            // lNullZero turns a missing id into 0, so cancelling, or validating without a product,
            // applies nothing.
            if (frmChoixProduit02.gbValiderResFrm == true && ClassesDAO.CopyLibrary.lNullZero(frmChoixProduit02.gvlNoEnregProduitSelectionneResFrm) != 0)
            {
                TableProduits clsProduit = new TableProduits();
                TableProduitTer clsProduitTer = new TableProduitTer();
                TableProduitAutre clsProduitAutre = new TableProduitAutre();

                // The base is opened only for the lookup by record number, which fills the three
                // product tables together, and it is closed before the grid is touched.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
                clsProduit.vlPrdNoEnreg = frmChoixProduit02.gvlNoEnregProduitSelectionneResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strPlannCollPriberelArg.strArg, clsProduit, clsProduitTer, clsProduitAutre);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

                // The label is set from the loaded product before the record goes back to the
                // grid, and editing is ended before the recalculation.
                SetRensLibelleActiviteNewAndPcdt(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, clsProduit);
                TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                DataGridView01.SetEndEditToDataGridView(ref (strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP));

                // Recalcul datas dependances
                bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);
            }
        }

        /// <summary>
        /// Supporting documents stored in SQL Server. The dialog opens only if a full check of the
        /// line (called with true, unlike the other recalculations here) passes. It is keyed on the
        /// line's record number vlNoEnregPro. After it closes, and only when the user had
        /// modification rights, the justification indicator is refreshed from the database, written
        /// back and recalculated.
        /// </summary>
        private void ChoixJustificatifsSaisieTempsFromSql(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                          int lRowIndexArg, int lColumnIndexArg, bool bDroitModifLigneArg)
        {
            bool bTestLineSaisieOk;
            FrmSaisieTemps05 frmSaisieTemps05;

            frmSaisieTemps05 = new FrmSaisieTemps05(ArgumentsDAO, ClassesDAO);
            bTestLineSaisieOk = bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, true, EnumSetColumnSaisieTemps.Aucun);

            if (bTestLineSaisieOk == true)
            {
                // The rights flag comes from the caller's month/invoice check. Without rights the
                // dialog is view-only and the row is left untouched afterwards.
                frmSaisieTemps05.gbDroitModifJustifsVpdFrm = bDroitModifLigneArg;
                frmSaisieTemps05.gvlNoEnregProVpdFrm = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro;
                frmSaisieTemps05.ShowDialog();

                if (bDroitModifLigneArg == true)
                {
                    SetColumnChkIndicateurJustifsFromSql(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, ref strGestionSaisieTempsArg);
                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);

                    // Recalcul datas dependances
                    bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);
                }
            }
        }

        /// <summary>
        /// Supporting documents stored as files. The dialog gets the line's GUID and a folder path
        /// built from the line and the collaborator's base folder. With modification rights, the
        /// indicator column is refreshed from the files and the row is written back. No
        /// recalculation of dependent values follows here.
        /// </summary>
        private void ChoixJustificatifsSaisieTempsFromFile(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                          int lRowIndexArg, int lColumnIndexArg, bool bDroitModifLigneArg)
        {
            FrmSaisieTemps02 frmSaisieTemps02;

            // szNullVide maps the collaborator's folder path for comparison, and an empty result
            // means no folder is available. In that case only a warning is shown.
            if (ClassesDAO.CopyLibrary.szNullVide(strGestionSaisieTempsArg.szPathDocJustifsOneCollabo) != "")
            {
                frmSaisieTemps02 = new FrmSaisieTemps02(ArgumentsDAO, ClassesDAO);
                frmSaisieTemps02.gbDroitModifJustifsVpdFrm = bDroitModifLigneArg;
                frmSaisieTemps02.gszProGuidVpdFrm = strPlannCollPriberelArg.strOneLineSaisieTemps.vszGuidPro;
                frmSaisieTemps02.gszPathJustificatifsVpdFrm = szRenvPathJustificatifOneLineTemps(ref strPlannCollPriberelArg.strOneLineSaisieTemps, ref strGestionSaisieTempsArg);
                frmSaisieTemps02.ShowDialog();

                if (bDroitModifLigneArg == true)
                {
                    SetColumnChkIndicateurJustifsFromFiles(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, ref strGestionSaisieTempsArg);
                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                }
            }
            else
            {
                string szMessage;

                // The message tells the user that no collaborator folder could be set, so
                // documents cannot be attached to that collaborator's time lines.
                szMessage = "Le répertoire propre au collaborateur n'a pu être défini par l'application.\r\n";
                szMessage = szMessage + "Il n'est pas possible d'affecter des pièces justificatives aux lignes de ";
                szMessage = szMessage + "temps du collaborateur.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Logiciel de facturation");
            }
        }
        #endregion

        #region Fonctions appellées par les évênements
        /// <summary>
        /// Right-click dispatcher. It loads the clicked row, applies the month/invoice lock check,
        /// then routes by column. Columns 3, 4 and 5 run the file, mission label and vintage
        /// validations as right-click events, and columns 7 and 8 open the product picker. Each of
        /// these runs only when modification is allowed. Column 22 always opens the documents
        /// dialog and passes the rights flag on. Other columns do nothing.
        /// </summary>
        public void AppelFenetresChoixForSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                     EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsArg, int lRowIndexArg, int lColumnIndexArg,
                                                     DataGridViewCellMouseEventArgs e)
        {
            bool bTestDroitModif = true;

            // The column handlers read the staging record, so it must hold this row before any of
            // them runs.
            TransfertOneLineOnStruOneLineSaisieTempsDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
            SetCommonValuesLineTempsToLineForFD(ref strPlannCollPriberelArg, lRowIndexArg, true);
            // Contrôle de saisie (TESTE SI LE MOIS DE LA LIGNE N'EST PAS VEROUILLE)
            bTestDroitModif = bTesteLigneFactureeMoisVerrouilleSaisieTemps(ref strPlannCollPriberelArg, enumCategForLigFactSaisTpsArg, lRowIndexArg, false, false);

            switch (lColumnIndexArg)
            {
                case 3:
                    if (bTestDroitModif == true)
                        bCellValidatingDossier(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.MouseClickDroit);
                    break;
                case 4:
                    if (bTestDroitModif == true)
                        bCellValidatingLibelleMission(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.MouseClickDroit);
                    break;
                case 5:
                    if (bTestDroitModif == true)
                        bCellValidatingCodeMillesime(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.MouseClickDroit);
                    break;
                case 7:
                    if (bTestDroitModif == true)
                        ChoixProduitSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                    break;
                case 8:
                    if (bTestDroitModif == true)
                        ChoixProduitSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                    break;
                // The storage mode flag selects the SQL-backed or file-backed documents dialog.
                case 22:
                    if (strPlannCollPriberelArg.strSaisieTemps.bStockageJustificatifFMInBddSql == false)
                        ChoixJustificatifsSaisieTempsFromFile(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, bTestDroitModif);
                    else
                        ChoixJustificatifsSaisieTempsFromSql(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, bTestDroitModif);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Recomputes, on Temps grids only, a running hour total for each date on every row and the
        /// grand total label. Rows must be sorted by date, because a total restarts whenever the
        /// date differs from the previous row's date. Example: D1 3h, D1 2.5h, D2 4h gives row
        /// cumuls 3, 5.5 and 4, and a label showing 9.5 with two decimals.
        /// </summary>
        private void AffAndCalcCumulOnGridSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            if (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps == EnumGridSaisieTemps.Temps)
            {
                double? dbTotalOneDateHeures = 0;
                double? dbTotalHeures = 0;
                string szAff;
                DateTime? dteSave = null;

                // Each row goes through the staging record and lIndiceLigne. After the loop both
                // hold the last row.
                for (int i = 0; i <= strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows.Count - 1; i++)
                {
                    strPlannCollPriberelArg.strSaisieTemps.lIndiceLigne = i;
                    TransfertOneLineOnStruOneLineSaisieTempsDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, strPlannCollPriberelArg.strSaisieTemps.lIndiceLigne);

                    // dteSave starts as null, so the first row normally opens a new date group.
                    // Missing hours count as zero through lfNullZero.
                    if (ClassesDAO.CopyLibrary.iCompDateNull(dteSave, strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew) != 0)
                    {
                        dbTotalOneDateHeures = ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfNbreHeuresNew);
                        dteSave = strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew;
                    }
                    else
                    {
                        dbTotalOneDateHeures = dbTotalOneDateHeures + ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfNbreHeuresNew);
                    }

                    // The grand total adds every row, while vlfCumulHeures receives only the total
                    // for the current date.
                    dbTotalHeures = dbTotalHeures + ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfNbreHeuresNew);
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vlfCumulHeures = dbTotalOneDateHeures;

                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, strPlannCollPriberelArg.strSaisieTemps.lIndiceLigne);
                }

                // A zero total is shown as "0" instead of going through the money formatter.
                if (ClassesDAO.CopyLibrary.lfNullZero(dbTotalHeures) == 0)
                    szAff = "0";
                else
                    szAff = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(dbTotalHeures), true, true, 2);

                strPlannCollPriberelArg.strSaisieTemps.lblTotalHeuresTP.Text = szAff;
            }
        }
        #endregion

        #region Interne fonctions appellées par le module et les forms
        /// <summary>
        /// Builds the grid from the database. It creates the columns, opens the base, runs the
        /// generated query, and adds one grid row per record. Rows linked to an invoice line,
        /// linked to a billed FM/KM/FO/AC line, or in a locked month become read-only. A bottom
        /// border is set on the last row of each date. Finally the recordset and base are closed
        /// and the cumulative hours are computed.
        /// </summary>
        public void ChargerTableauGeneriqueForSaisieTempsForForm(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            CreeColonnesTableauSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
            string szQry = szRenvQryForTableauGeneriqueSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPlannCollPriberelArg.rcdForAff, szQry, strPlannCollPriberelArg.strArg);

            // An empty result adds no rows, but the recordset and base are still closed below.
            if (strPlannCollPriberelArg.rcdForAff.RecordCount > 0)
            {
                strPlannCollPriberelArg.rcdForAff.MoveFirst();

                bool bEnd = false;
                DateTime? dteSaveDate = null;

                // lIndiceLigne is used as the index of the row just added. It matches the grid
                // only if the grid has no rows when the loop starts.
                strPlannCollPriberelArg.strSaisieTemps.lIndiceLigne = 0;
                while (bEnd == false)
                {
                    if (strPlannCollPriberelArg.rcdForAff.EOF == false)
                    {
                        strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows.Add();
                        // The staging record is filled from the recordset before MoveNext advances
                        // it, then copied into the new row.
                        TransfertOneEnregRcdOnStruOneLineSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
                        TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, strPlannCollPriberelArg.strSaisieTemps.lIndiceLigne);

                        if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlProNoEnregLfa) != 0 ||
                            strPlannCollPriberelArg.strOneLineSaisieTemps.bChkLineFMKMFOACLieeFacturee == true ||
                            strPlannCollPriberelArg.strOneLineSaisieTemps.bChkMoisVerrouille == true)
                            strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[strPlannCollPriberelArg.strSaisieTemps.lIndiceLigne].ReadOnly = true;

                        // When a row's date differs from the saved date, the row before it
                        // receives the bottom border, which separates the days. The first row only
                        // sets the saved date.
                        if (strPlannCollPriberelArg.strSaisieTemps.lIndiceLigne > 0)
                        {
                            if (ClassesDAO.CopyLibrary.iCompDate(dteSaveDate, strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew) != 0)
                            {
                                dteSaveDate = strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew;
                                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.SetNewElementOnTabForBottomBorderColorOnCell((strPlannCollPriberelArg.strSaisieTemps.lIndiceLigne - 1), true);
                            }
                        }
                        else
                        {
                            dteSaveDate = strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew;
                        }

                        strPlannCollPriberelArg.rcdForAff.MoveNext();
                        strPlannCollPriberelArg.strSaisieTemps.lIndiceLigne = strPlannCollPriberelArg.strSaisieTemps.lIndiceLigne + 1;
                    }
                    else
                    {
                        bEnd = true;
                    }
                }
            }
            strPlannCollPriberelArg.rcdForAff.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            // Runs after the base is closed because it works only on the grid rows already loaded.
            AffAndCalcCumulOnGridSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
        }

        /// <summary>
        /// Proposes a date for a new time line and returns it through vDateArg. With no existing
        /// line, the period start is used. Otherwise the latest line date is used, moved one day
        /// later when that day already holds 8 hours or more. Example: latest line on the 12th with
        /// 8.5h gives the 13th, and with 6h gives the 12th. A final comparison with the period end
        /// date may replace the result.
        /// </summary>
        private void RechJourForLineTempsAdded(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg, ref DateTime? vDateArg)
        {
            string szColAlias;
            string szQry;
            Recordset rcdForFct = new Recordset();

            // Reset first, so the caller never keeps a stale value when the query returns no row.
            vDateArg = null;
            szColAlias = "MaxProDate0001";
            // The aggregate uses a fixed alias so the value can be read back by name. Space(1)
            // separates it from the FROM/WHERE tail returned by
            // szRenvEndOfQrySelectForSaisieTemps.
            szQry = "Select Max(proDate) As " + szColAlias + Microsoft.VisualBasic.Strings.Space(1);
            szQry = szQry + szRenvEndOfQrySelectForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, false, null);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdForFct, szQry, strPlannCollPriberelArg.strArg);

            if (rcdForFct.RecordCount > 0)
            {
                rcdForFct.MoveFirst();
                vDateArg = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdForFct, szColAlias);
            }
            rcdForFct.Close();

            // A null maximum means the filtered query found no time line.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg) == true)
            {
                // Aucune ligne existante : première date de la période
                vDateArg = strGestionSaisieTempsArg.vDateDebut;
            }
            else
            {
                // The hours check reads strSaisieTemps.vlfSumNbreHeures right after this call for
                // the found date. DateAdd with the "y" (day of year) interval adds one day.
                RechNbreTotHeuresOnOneDay(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, vDateArg);
                if (ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strSaisieTemps.vlfSumNbreHeures) >= 8)
                    vDateArg = Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, vDateArg);
            }

            // The period end date replaces the result whenever iCompDate of vDateFin against the
            // result is positive.
            if (ClassesDAO.CopyLibrary.iCompDate(strGestionSaisieTempsArg.vDateFin, vDateArg) > 0)
                vDateArg = strGestionSaisieTempsArg.vDateFin;

            // The base stays open until the end because the day-total lookup runs after the
            // recordset is closed.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }
        #endregion

    }
}
