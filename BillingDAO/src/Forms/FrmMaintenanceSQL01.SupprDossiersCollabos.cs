/*
 * Holds the click and selection handlers of a maintenance form for deleting dossiers and
 * collaborators, copying, transferring, listing and renaming libellé-commentaires, and prefilling
 * replacement codes for calendars and week types. Most handlers follow the same sequence: create a
 * StruChgtMis, call Initialize, fill its main filter from ArgumentsDAO.strArg, copy the form's
 * inputs into it with RensStruChgtMisFrm, set fixed options, then pass it by ref to a ClassesDAO
 * worker picked by a switch on the chosen treatment. The listing helpers do not pass the query
 * they build as an argument. They write the title, data set name and SQL into the shared
 * ArgumentsDAO.StruFrmQueryDtg01 before calling ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01.
 * Selection-changed handlers return early while gbLoadForm is set, so filling the form does not
 * start database lookups.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;
using BillingDAO.LibelleCommentaire;
using BillingDAO.Tables;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL01 : Form
    {
        /// <summary>
        /// Lists the dossiers collected in the TempDossiers work table in the query grid form. It
        /// is called only after a dossier search has succeeded. The display call at the end
        /// receives nothing but a flag, so everything it needs travels through
        /// ArgumentsDAO.StruFrmQueryDtg01, and every field of that structure must be assigned
        /// before that call.
        /// </summary>
        private void AffContenuTempDossiersInGridFrm(
            ref StruDossiersCoala strDossiersCoalaArg, string szTitleFenetreArg)
        {
            // The query structure is built fresh on each call, so no column or filter setting
            // carries over from an earlier listing.
            var strQryForDtgLoc = new StruQryForDtg(ArgumentsDAO, ClassesDAO);

            // Initialize comes first so that SetCodeAppliEleFactAndStruArg works on a reset
            // structure and is not undone afterwards.
            strQryForDtgLoc.Initialize();
            strQryForDtgLoc.SetCodeAppliEleFactAndStruArg(strDossiersCoalaArg.strArg);

            // The select is built from the dossier filter's szCodeApplicationForTdoFrm, so the
            // grid shows the rows tagged for this treatment. The SQL text is read back from
            // strQryForDtgLoc just below.
            ClassesDAO.RenvQryTablesTempo01.RenvQryTempDossiers(
                strDossiersCoalaArg.strArg, strQryForDtgLoc, strDossiersCoalaArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);
            ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = szTitleFenetreArg;
            // The grid form uses this data set name for the rows it loads. The collaborator
            // listing uses "TempCtrlTemps" in the same place.
            ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "TempDossiers";
            ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQryForDtgLoc.szRenvQrySelect();
            // The query structure itself is also handed over, not only its SQL text, so the grid
            // form can use its other settings.
            ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQryForDtgLoc;

            // Must run last, after all four StruFrmQueryDtg01 fields have been set above.
            ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
        }

        /// <summary>
        /// Runs the dossier treatment selected on this tab. strDossiersCoalaLoc drives the search
        /// for dossiers to process, and strSupprMaintSqlLoc carries the deletion options used by
        /// the delete calls. iChoixSupprDossier01 and the selected code, file path and sheet name
        /// are not assigned in this method, so they must come from the filling calls at the top.
        /// Any choice value outside 1 to 7, such as 0, leaves bChoixOkInVb6 false and ends with the
        /// "select a treatment" message.
        /// </summary>
        private void cmdLancerSupprDossier01_Click(object sender, EventArgs e)
        {
            var strDossiersCoalaLoc = new StruDossiersCoala(ArgumentsDAO, ClassesDAO);
            var strSupprMaintSqlLoc = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            string szMessage;
            bool bChoixOkInVb6;

            // Stays false unless a case of the switch below matches. It is the only signal that no
            // treatment was chosen.
            bChoixOkInVb6 = false;

            // The order matters: Initialize resets the structure, RensStruFiltrePrcp01 loads the
            // main filter from the shared arguments, and RensStruChgtMisFrm then copies the form's
            // inputs over it.
            strSupprMaintSqlLoc.Initialize();
            strSupprMaintSqlLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            RensStruChgtMisFrm(ref strSupprMaintSqlLoc);
            // These fixed values override whatever RensStruChgtMisFrm may have put in the flags.
            // The bRaz groups set to true are cleared along with the dossier, and the four set to
            // false, together with bSupprDossierWithoutData, stay off for every choice of this
            // tab.
            strSupprMaintSqlLoc.strMaintSql.bSupprDossierWithoutData = false;
            strSupprMaintSqlLoc.strMaintSql.bRazGestionCabinet = true;
            strSupprMaintSqlLoc.strMaintSql.bRazBudgetsPlannings = true;
            strSupprMaintSqlLoc.strMaintSql.bRazLettreMissionSimplifiee = true;
            strSupprMaintSqlLoc.strMaintSql.bRazLettreMissionDevisPMDossiers = true;
            strSupprMaintSqlLoc.strMaintSql.bRazMissions = true;
            strSupprMaintSqlLoc.strMaintSql.bRazGroupesFacturation = true;
            strSupprMaintSqlLoc.strMaintSql.bEffacerLibellesMissionNonUtilises = false;
            strSupprMaintSqlLoc.strMaintSql.bEffacerMillesimesMissionNonUtilises = false;
            strSupprMaintSqlLoc.strMaintSql.bEffacerARChgtMission = false;
            strSupprMaintSqlLoc.strMaintSql.bRazSemCldTypeCldColl = false;
            strSupprMaintSqlLoc.strMaintSql.bRazLibellesCommentaires = true;
            strSupprMaintSqlLoc.strMaintSql.bRazExercicesComptables = true;

            // The search structure is prepared in the same Initialize-then-filter order as the
            // deletion structure.
            strDossiersCoalaLoc.Initialize();
            strDossiersCoalaLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            // Turns off the search's error-message flag for this search.
            strDossiersCoalaLoc.bRechDossiersWithMessErreur = false;
            // Replaces the deletion structure's filter with the search structure's filter, so the
            // delete calls in cases 2 and 4 work from the same filter the search used.
            strSupprMaintSqlLoc.strFiltrePrcp01 = strDossiersCoalaLoc.strFiltrePrcp01;
            // Tags this run as a dossier data deletion. The collaborator handler uses
            // "SUPPR_DATAS_COLL" in the same field.
            strSupprMaintSqlLoc.strMaintSql.szCodeAppliSupprEntGrpDosCol = "SUPPR_DATAS_DOSS";
            // Reads from the filter assigned just above, so this line must stay after that
            // assignment. Moving it earlier would take the code from the filter set by
            // RensStruFiltrePrcp01 instead.
            strSupprMaintSqlLoc.szCodeAppliForErreur = strSupprMaintSqlLoc.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForDossiersFrm;
            // Cases 1 to 4 all call the same search and differ only in its two flags. The second
            // flag is true in the cases that delete (2 and 4) and false in those that only list (1
            // and 3). The third flag is true in cases 1 and 2 and false in cases 3 and 4, so 1
            // lists what 2 deletes and 3 lists what 4 deletes.
            switch (strSupprMaintSqlLoc.strMaintSql.iChoixSupprDossier01)
            {
                case 1:
                    {
                        bChoixOkInVb6 = true;
                        // The listing opens only when the search returns true. On false nothing is
                        // shown here, because the search was asked not to report errors.
                        if (ClassesDAO.DossiersCoala02.bRechDossiersInexistantsForSuppressionDossiers(ref strDossiersCoalaLoc, false, true))
                        {
                            // The option button's caption becomes the window title, so the grid
                            // names the treatment that produced it.
                            AffContenuTempDossiersInGridFrm(ref strDossiersCoalaLoc, opt01EditerDossSansMissInexistInCoala.Text);
                        }

                        break;
                    }

                case 2:
                    {
                        bChoixOkInVb6 = true;
                        if (ClassesDAO.DossiersCoala02.bRechDossiersInexistantsForSuppressionDossiers(ref strDossiersCoalaLoc, true, true))
                        {
                            // The deletion receives strSupprMaintSqlLoc, not the search structure.
                            // It shares the search's filter through the earlier assignment of
                            // strFiltrePrcp01.
                            ClassesDAO.DossiersCoala02.LancerSupprimerDossiersWithTdo(ref strSupprMaintSqlLoc);
                        }

                        break;
                    }

                case 3:
                    {
                        bChoixOkInVb6 = true;
                        if (ClassesDAO.DossiersCoala02.bRechDossiersInexistantsForSuppressionDossiers(ref strDossiersCoalaLoc, false, false))
                        {
                            AffContenuTempDossiersInGridFrm(ref strDossiersCoalaLoc, opt01EditerDossInexistInCoala.Text);
                        }

                        break;
                    }

                case 4:
                    {
                        bChoixOkInVb6 = true;
                        if (ClassesDAO.DossiersCoala02.bRechDossiersInexistantsForSuppressionDossiers(ref strDossiersCoalaLoc, true, false))
                        {
                            ClassesDAO.DossiersCoala02.LancerSupprimerDossiersWithTdo(ref strSupprMaintSqlLoc);
                        }

                        break;
                    }

                case 5:
                    {
                        bChoixOkInVb6 = true;
                        // Deletes a single dossier. szNullVide makes a null code count as empty,
                        // so both null and "" produce the message asking the user to pick a
                        // dossier.
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strSupprMaintSqlLoc.strMaintSql.vszCodeDossierSuppr01)) == 0)
                        {
                            szMessage = @"Sélectionner un dossier (bouton '...')";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                        }
                        else if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
                        {
                            // The code picked on the form is copied into the field the
                            // single-dossier deletion reads, just before the call.
                            strSupprMaintSqlLoc.strMaintSql.vszCodeDossierSuppr = strSupprMaintSqlLoc.strMaintSql.vszCodeDossierSuppr01;
                            // Only this case turns on bDialogBoxForSuppr for dossiers. The batch
                            // cases leave it as Initialize and the form set it.
                            strSupprMaintSqlLoc.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
                            ClassesDAO.DossiersCoala02.LancerSuppressionOneDossierWithStruChgtMis(ref strSupprMaintSqlLoc, true, true);
                        }
                        break;
                    }

                case 6:
                    {
                        bChoixOkInVb6 = true;
                        // Both the workbook path and the sheet name are required. If either is
                        // empty or null, the message is shown and nothing is deleted. The
                        // collaborator tab runs the same check through
                        // bTesterFileNameAndFeuilleExcelForSupprCollFrm.
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strSupprMaintSqlLoc.strMaintSql.vszPathFileNameExcelDossierSuppr01)) == 0 ||
                            Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strSupprMaintSqlLoc.strMaintSql.vszNameFeuilleExcelDossierSuppr01)) == 0)
                        {
                            szMessage = @"Sélectionner un fichier Excel et/ou renseigner le nom de la feuille.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                        }
                        else
                        {
                            ClassesDAO.DossiersCoala02.LancerSupprimerDossiersWithFileExcel(ref strSupprMaintSqlLoc);
                        }

                        break;
                    }

                case 7:
                    {
                        bChoixOkInVb6 = true;
                        // Opens the journal report as a modal dialog. This choice deletes nothing
                        // and passes no structure to the report.
                        var vFrmRptTempJournal01 = new FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);
                        vFrmRptTempJournal01.ShowDialog();

                        break;
                    }
            }

            // Reached with false only when no case matched, so this is the single message for a
            // missing or unknown choice.
            if (!bChoixOkInVb6)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, @"Sélectionner un traitement.", "Sage Gestion Cabinet Experts");
            }

        }

        /// <summary>
        /// Opens the collaborator chooser with fixed settings and, once it closes, copies the
        /// chosen collaborator into the two text boxes. If the chooser returns an empty or null
        /// code, for example after a cancel, both boxes keep their previous contents.
        /// </summary>
        private void cmdSelectCollaboSuppr01_Click(object sender, EventArgs e)
        {
            var FrmChoixCollabo02Loc = new FrmChoixCollabo02(ArgumentsDAO, ClassesDAO);

            // Fixed options applied to the chooser before it is shown. They must be set before
            // ShowDialog, because the dialog blocks until it closes.
            FrmChoixCollabo02Loc.gviGrpColArchiveVpdFrm = 3;
            FrmChoixCollabo02Loc.gbAvecCollaboIndefiniVpdFrm = false;
            FrmChoixCollabo02Loc.gbCollaboObligatoireVpdFrm = false;
            FrmChoixCollabo02Loc.gbWithCurrentCollaboVpdFrm = true;
            FrmChoixCollabo02Loc.gszWithoutThisCodeCollaboVpdFrm = "";

            FrmChoixCollabo02Loc.ShowDialog();

            // The code is the test for a selection; a chosen collaborator whose name is null still
            // fills the boxes.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(FrmChoixCollabo02Loc.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
            {
                txtCodeCollaboSelSuppr01.Text = FrmChoixCollabo02Loc.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                // The displayed name is built from the name, with null turned into empty, and the
                // code, through szRenvChaineWith2Chaines.
                txtNomCollaboSelSuppr01.Text =
                    ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(FrmChoixCollabo02Loc.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo),
                                              FrmChoixCollabo02Loc.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo);
            }
        }

        /// <summary>
        /// Shows the contextual help for dossier deletion. The text is built by appending lines
        /// joined with CrLf pairs and is passed whole to AppelFenetreAideContextuelle.
        /// </summary>
        private void cmdAideLancerSupprDossier01_Click(object sender, EventArgs e)
        {
            string szMessage;

            szMessage = @"Cette procédure supprime un ou des dossiers dans la base SQL, ";
            szMessage += @"même si ce dossier a des données (missions, ";
            szMessage += "exercices comptables, contacts, obligations légales, ...)." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Il est conseillé d'éditer les dossiers à supprimer avant de lancer la suppression." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Si le dossier (entité) a des collaborateurs qui lui sont affectés, ces derniers 'perdront' leur dossier d'origine." + ControlChars.CrLf;
            szMessage += "Si le dossier est une entité, les données affectées à ses groupes de facturation et ses groupes de facturation seront supprimé(e)s." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Il est conseillé de faire une sauvegarde de la base de données avant toute suppression des données.";
            szMessage += "Un dossier inexistant n'a pas de répertoire dans grps/GroupeDossier.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        /// <summary>
        /// Shows the help for preparing an Excel sheet of dossiers to delete: the code in the first
        /// column, a title row first, and the three technical columns of the export removed.
        /// </summary>
        private void cmdAideOpt01SupprDossiersFileExcel_Click(object sender, EventArgs e)
        {
            string szMessage;

            szMessage = "Dans la feuille Excel, le code dossier doit être dans la première colonne." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Pour préparer le fichier, éditer les dossiers à supprimer dans cet onglet. ";
            szMessage += "Dans le formulaire présentant la liste des dossiers à supprimer, ";
            szMessage += @"exécuter le menu 'Traitements / Exporter vers Excel'" + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Avec Microsoft Office Excel, ouvrir le fichier Excel. Supprimer les lignes ";
            szMessage += "correspondant aux dossiers à conserver. Il est possible de rajouter des dossiers ";
            szMessage += "dans la liste." + ControlChars.CrLf;
            szMessage += "Supprimer les trois premières colonnes (NoPoste, NoEnreg, CodeApplication) : ";
            szMessage += "le fichier peut être enregistré." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Le premier collaborateur doit être sur la deuxième ligne de la feuille Excel : la ";
            szMessage += @"première ligne contient le titre des colonnes.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        /// <summary>
        /// Lets the user pick the Excel file of dossiers to delete. If the text box already holds a
        /// path, its folder and file name seed the open dialog, so it opens where the last file
        /// was. An empty box opens the dialog with both left blank.
        /// </summary>
        private void cmdChoixFileExcelDossierSuppr01_Click(object sender, EventArgs e)
        {
            string szPathFileNameInControl;
            string szPathFileName;
            string szPathWithoutFileName;
            string szFileName;

            szPathFileNameInControl = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameExcelDossierSuppr01.Text, true);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathFileNameInControl)) != 0)
            {
                szPathWithoutFileName = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szPathFileNameInControl);
                szFileName = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szPathFileNameInControl);
            }
            else
            {
                szPathWithoutFileName = "";
                szFileName = "";
            }

            // The last two arguments pass the file type label "Xls" and false to the library's
            // open-file helper.
            szPathFileName = ClassesDAO.Library.szGetCSharpOpenFilename(
                "Ouvrir", szPathWithoutFileName, szFileName, "Fichier Microsoft Office Excel", "Xls", false);
            // An empty result, such as after a cancel, leaves the text box unchanged instead of
            // clearing the previous path.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathFileName)) != 0)
            {
                txtPathFileNameExcelDossierSuppr01.Text = szPathFileName;
            }

        }

        /// <summary>
        /// Collaborator counterpart of AffContenuTempDossiersInGridFrm. It lists the TempCtrlTemps
        /// work table using the collaborator filter's szCodeApplicationForTcrFrm and passes
        /// everything through the same shared ArgumentsDAO.StruFrmQueryDtg01 fields, which must all
        /// be set before the display call.
        /// </summary>
        private void AffContenuTempCtrlTempsInGridFrm(ref StruChgtMis strChgtMisArg, string szTitleFenetreArg)
        {
            var strQryForDtgLoc = new StruQryForDtg(ArgumentsDAO, ClassesDAO);

            strQryForDtgLoc.Initialize();
            strQryForDtgLoc.SetCodeAppliEleFactAndStruArg(strChgtMisArg.strArg);
            ClassesDAO.RenvQryTablesTempo01.RenvQryTempCtrlTemps(
                strChgtMisArg.strArg, strQryForDtgLoc, strChgtMisArg.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForTcrFrm);
            ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = szTitleFenetreArg;
            ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "TempCtrlTemps";
            ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQryForDtgLoc.szRenvQrySelect();
            ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQryForDtgLoc;

            ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
        }

        /// <summary>
        /// Used by cases 6 and 7 of the collaborator handler, so both Excel-based deletions reject
        /// a missing workbook path or sheet name the same way. A null value counts as empty through
        /// szNullVide.
        /// </summary>
        private bool bTesterFileNameAndFeuilleExcelForSupprCollFrm(ref StruChgtMis strChgtMisArg)
        {
            bool functionReturnValue;
            string szMessage;

            // vérifie si le fichier et la feuille sont sélectionnés : si Non, on sort avec message + False
            // vérifie si le fichier et la feuille sont sélectionnés : si Oui, retourne Vrai (in Billing / Maintenance)
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszPathFileNameExcelCollaboSuppr01)) == 0 ||
                Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszNameFeuilleExcelCollaboSuppr01)) == 0)
            {
                szMessage = @"Sélectionner un fichier Excel et/ou renseigner le nom de la feuille.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                functionReturnValue = false;
            }
            else
            {
                functionReturnValue = true;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Runs the collaborator treatment selected on this tab. A single StruChgtMis serves both
        /// as the search argument and as the deletion argument, unlike the dossier tab. Choices 1
        /// to 8 are handled, and any other value falls through to the "select a treatment" message.
        /// </summary>
        private void cmdLancerSupprCollabo01_Click(object sender, EventArgs e)
        {
            var strSupprMaintSqlLoc = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            string szMessage;
            bool bChoixOkInVb6;

            bChoixOkInVb6 = false;

            strSupprMaintSqlLoc.Initialize();
            strSupprMaintSqlLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            RensStruChgtMisFrm(ref strSupprMaintSqlLoc);
            // Off by default. Only case 6 turns it on, so case 7 runs the same Excel deletion with
            // this flag left false.
            strSupprMaintSqlLoc.strMaintSql.bSupprCollaboWithoutData = false;
            // Cleared here and set to true only by case 5, the single-collaborator deletion.
            strSupprMaintSqlLoc.strMaintSql.strSupprOneData.bDialogBoxForSuppr = false;

            strSupprMaintSqlLoc.strMaintSql.bRechCollabosWithMessErreur = false;
            // Read before the next line replaces strFiltrePrcp01 with the form-level
            // gStrFiltrePrcp01, so the error code comes from the filter loaded at the top, not
            // from gStrFiltrePrcp01. Swapping the two lines would change that value.
            strSupprMaintSqlLoc.szCodeAppliForErreur = strSupprMaintSqlLoc.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForCollabosFrm;
            strSupprMaintSqlLoc.strFiltrePrcp01 = gStrFiltrePrcp01;
            strSupprMaintSqlLoc.strMaintSql.szCodeAppliSupprEntGrpDosCol = "SUPPR_DATAS_COLL";
            // Cases 1 to 4 follow the dossier tab's pattern. The second search flag is true for
            // the deleting cases 2 and 4, and the third is true for cases 1 and 2. Each listing
            // case shows exactly what its paired deletion case would process.
            switch (strSupprMaintSqlLoc.strMaintSql.iChoixSupprCollabo01)
            {
                case 1:
                    {
                        bChoixOkInVb6 = true;
                        // The search receives the deletion structure itself, so any results it
                        // stores are there when case 2 or 4 deletes from the same structure.
                        if (ClassesDAO.Collabo02.bRechCollabosInexistantsForSuppressionCollabos(ref strSupprMaintSqlLoc, false, true))
                        {
                            AffContenuTempCtrlTempsInGridFrm(ref strSupprMaintSqlLoc, opt02EditerCollSansLigneTPInexistInCoala.Text);
                        }

                        break;
                    }

                case 2:
                    {
                        bChoixOkInVb6 = true;
                        if (ClassesDAO.Collabo02.bRechCollabosInexistantsForSuppressionCollabos(ref strSupprMaintSqlLoc, true, true))
                        {
                            // Cases 2 and 4 both delete with the final flag set to true, and only
                            // if the preceding search returned true.
                            ClassesDAO.Collabo02.LancerSupprimerCollabosWithTcrAndAffTjo(ref strSupprMaintSqlLoc, true);
                        }

                        break;
                    }
                case 3:
                    {
                        bChoixOkInVb6 = true;
                        if (ClassesDAO.Collabo02.bRechCollabosInexistantsForSuppressionCollabos(ref strSupprMaintSqlLoc, false, false))
                        {
                            AffContenuTempCtrlTempsInGridFrm(ref strSupprMaintSqlLoc, opt02EditerCollInexistInCoala.Text);
                        }

                        break;
                    }
                case 4:
                    {
                        bChoixOkInVb6 = true;
                        if (ClassesDAO.Collabo02.bRechCollabosInexistantsForSuppressionCollabos(ref strSupprMaintSqlLoc, true, false))
                        {
                            ClassesDAO.Collabo02.LancerSupprimerCollabosWithTcrAndAffTjo(ref strSupprMaintSqlLoc, true);
                        }

                        break;
                    }
                case 5:
                    {
                        bChoixOkInVb6 = true;
                        // An empty or null selected code stops here with a message. Otherwise the
                        // same check used by the dossier tab must also pass before anything is
                        // deleted.
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strSupprMaintSqlLoc.strMaintSql.vszCodeCollaboSuppr01)) == 0)
                        {
                            szMessage = @"Sélectionner un collaborateur (bouton '...')";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                        }
                        else if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
                        {
                            // Both fields are set before the call, because the single-collaborator
                            // deletion reads them from the structure it receives by ref.
                            strSupprMaintSqlLoc.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
                            strSupprMaintSqlLoc.strMaintSql.vszCodeCollaboSuppr = strSupprMaintSqlLoc.strMaintSql.vszCodeCollaboSuppr01;
                            ClassesDAO.Collabo02.LancerSuppressionOneCollaboWithStruChgtMis(ref strSupprMaintSqlLoc, true, true);
                        }

                        break;
                    }
                case 6:
                    {
                        bChoixOkInVb6 = true;
                        if (bTesterFileNameAndFeuilleExcelForSupprCollFrm(ref strSupprMaintSqlLoc))
                        {
                            // This is the only difference between cases 6 and 7: the flag is set
                            // just before the deletion call, after the file check has passed.
                            strSupprMaintSqlLoc.strMaintSql.bSupprCollaboWithoutData = true;
                            ClassesDAO.Collabo02.LancerSupprimerCollabosWithFileExcel(ref strSupprMaintSqlLoc);
                        }

                        break;
                    }
                case 7:
                    {
                        bChoixOkInVb6 = true;
                        if (bTesterFileNameAndFeuilleExcelForSupprCollFrm(ref strSupprMaintSqlLoc))
                        {
                            ClassesDAO.Collabo02.LancerSupprimerCollabosWithFileExcel(ref strSupprMaintSqlLoc);
                        }

                        break;
                    }

                case 8:
                    {
                        bChoixOkInVb6 = true;
                        // Same journal report as the dossier tab, shown modally, with no deletion.
                        var vFrmRptTempJournal01 = new FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);
                        vFrmRptTempJournal01.ShowDialog();

                        break;
                    }
            }

            // Shown only when no case matched, including a choice value of 0.
            if (!bChoixOkInVb6)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, @"Sélectionner un traitement.", "Sage Gestion Cabinet Experts");
            }
        }

        /// <summary>
        /// Shows the help text for collaborator deletion. It inserts the current caption of
        /// opt02SupprCollaboWithoutDataFileExcel, so the named exception always matches the label
        /// on the form.
        /// </summary>
        private void cmdAideLancerSupprCollabo01_Click(object sender, EventArgs e)
        {
            string szMessage;

            szMessage = @"Cette procédure supprime un ou des collaborateurs dans la base SQL." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Si le collaborateur a des données (temps, budgets des temps / plannings, ";
            szMessage += "calendrier, ...), il sera supprimé : cela concerne tous les ";
            szMessage += "traitements de cet onglet, sauf ";
            szMessage += "'" + opt02SupprCollaboWithoutDataFileExcel.Text + "'" + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Si des missions ont le collaborateur comme responsable / expert / collaborateur, le ";
            szMessage += "lien entre le collaborateur et la mission sera 'coupé'." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Si des dossiers ont le collaborateur comme responsable / expert, le ";
            szMessage += "lien entre le collaborateur et le dossier sera 'coupé'." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Si des obligations légales calculées ont le collaborateur qui leur est affecté, ";
            szMessage += "le lien entre le collaborateur et l'obligation légale du dossier sera 'coupé'." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Si des factures ont été envoyées par mail avec le collaborateur, ";
            szMessage += "le lien entre le collaborateur et l'envoi de la facture par mail sera 'coupé'." + ControlChars.CrLf + ControlChars.CrLf;

            szMessage += "Si le collaborateur est le responsable paye d'une filière (lettre de mission), ";
            szMessage += "le lien entre le collaborateur et la filière sera 'coupé'." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Si le collaborateur a créé/validé un devis de lettre de mission, ";
            szMessage += "le(s) lien(s) entre le collaborateur et le devis sera/seront 'coupé(s)'." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Si le collaborateur est affecté à une activité sur un modèle de devis de lettre de mission, ";
            szMessage += "le lien entre le collaborateur et l'activité sera 'coupé'." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Si le collaborateur est affecté à une activité sur un devis de lettre de mission, ";
            szMessage += "le lien entre le collaborateur et l'activité sera 'coupé'." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Si le collaborateur est le responsable et/ou collaborateur d'une future mission, ";
            szMessage += "dans les modèles de devis de lettre de mission et/ou le devis d'une lettre de mission, ";
            szMessage += "le lien entre le collaborateur et ces futures missions sera 'coupé'." + ControlChars.CrLf + ControlChars.CrLf;

            szMessage += "Si une équipe a le collaborateur comme responsable et/ou si le collaborateur ";
            szMessage += "est le seul membre, l'équipe sera supprimée. ";
            szMessage += "Il est conseillé d'éditer les collaborateurs à supprimer avant de lancer la suppression." + ControlChars.CrLf + ControlChars.CrLf;

            szMessage += "Il est conseillé de faire une sauvegarde de la base de données avant toute suppression des données." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Un collaborateur inexistant n'a pas de répertoire dans ents/CodeEntite/Collabos.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        /// <summary>
        /// Shared help text for the two Excel-based collaborator deletions. It describes the sheet
        /// layout the user must prepare: the code in the first column, the column titles on the
        /// first row, and the export's first three columns removed.
        /// </summary>
        private void AideOpt02SupprCollaboWithOrWithoutDatasFileExcelFrm()
        {
            string szMessage;

            szMessage = "Dans la feuille Excel, le code collaborateur doit être dans la première colonne." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Pour préparer le fichier, éditer les collaborateurs à supprimer dans cet onglet. ";
            szMessage += "Dans le formulaire présentant la liste des collaborateurs à supprimer, ";
            szMessage += @"exécuter le menu 'Traitements / Exporter vers Excel'" + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Avec Microsoft Office Excel, ouvrir le fichier Excel. Supprimer les lignes ";
            szMessage += "correspondant aux collaborateurs à conserver. Il est possible de rajouter des collaborateurs ";
            szMessage += "dans la liste." + ControlChars.CrLf;
            szMessage += "Supprimer les trois premières colonnes (NoPoste, NoEnreg, CodeApplication) : ";
            szMessage += "le fichier peut être enregistré." + ControlChars.CrLf + ControlChars.CrLf;
            szMessage += "Le premier collaborateur doit être sur la deuxième ligne de la feuille Excel : la ";
            szMessage += @"première ligne contient le titre des colonnes.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        /// <summary>
        /// Both help buttons show the same text, because the two Excel options read the same file
        /// layout.
        /// </summary>
        private void cmdAideOpt02SupprCollaboWithoutDataFileExcel_Click(object sender, EventArgs e)
        {
            AideOpt02SupprCollaboWithOrWithoutDatasFileExcelFrm();
        }

        private void cmdAideOpt02SupprCollaboWithDatasFileExcel_Click(object sender, EventArgs e)
        {
            AideOpt02SupprCollaboWithOrWithoutDatasFileExcelFrm();
        }

        /// <summary>
        /// Picks the Excel file of collaborators to delete. It works like the dossier file chooser:
        /// the dialog is seeded from the current path when one is present, and the box is updated
        /// only when a non-empty file name comes back.
        /// </summary>
        private void cmdChoixFileExcelCollaboSuppr01_Click(object sender, EventArgs e)
        {
            string szPathFileNameInControl;
            string szPathFileName;
            string szPathWithoutFileName;
            string szFileName;

            szPathFileNameInControl = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameExcelCollaboSuppr01.Text, true);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathFileNameInControl)) != 0)
            {
                szPathWithoutFileName = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szPathFileNameInControl);
                szFileName = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szPathFileNameInControl);
            }
            else
            {
                szPathWithoutFileName = "";
                szFileName = "";
            }

            szPathFileName = ClassesDAO.Library.szGetCSharpOpenFilename(
                "Ouvrir", szPathWithoutFileName, szFileName, "Fichier Microsoft Office Excel", "Xls", false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathFileName)) != 0)
            {
                txtPathFileNameExcelCollaboSuppr01.Text = szPathFileName;
            }
        }

        /// <summary>
        /// Starts a copy, transfer or listing of libellé-commentaires between entities. Each option
        /// sets lChoixTraitementFrm (copy 1, transfer 2, list origin 3, list destination 4) and
        /// marks which entities it needs. The checks then run in sequence, and bChoixOkInVb6 stops
        /// at the first failure so only one message is shown. For example, copy with origin 12 and
        /// destination 12 passes both "selected" checks, fails the "must differ" check, and
        /// launches nothing.
        /// </summary>
        private void cmdLancerLibComm_Click(object sender, EventArgs e)
        {
            var strChgtMisLoc = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            bool bEntOrigHere;
            bool bEntDestHere;
            bool bChoixOkInVb6;

            bEntOrigHere = false;
            bEntDestHere = false;
            bChoixOkInVb6 = false;

            strChgtMisLoc.Initialize();
            strChgtMisLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            RensStruChgtMisFrm(ref strChgtMisLoc);
            // The form-level filter replaces the one filled at the top for every option of this
            // handler.
            strChgtMisLoc.strFiltrePrcp01 = gStrFiltrePrcp01;

            // The same code application is used for all four options, and also by the rename
            // handler below.
            strChgtMisLoc.strMaintSql.strMaintCom.szCodeAppliLibComm = "LIB_COMM_COPIER";

            if (optLibCommTransferer.Checked)
            {
                bChoixOkInVb6 = true;
                strChgtMisLoc.strMaintSql.strMaintCom.lChoixTraitementFrm = 2;
                bEntOrigHere = true;
                bEntDestHere = true;
            }

            if (optLibCommCopier.Checked)
            {
                bChoixOkInVb6 = true;
                strChgtMisLoc.strMaintSql.strMaintCom.lChoixTraitementFrm = 1;
                bEntOrigHere = true;
                bEntDestHere = true;
            }

            if (optLibCommEditerEntOrig.Checked)
            {
                bChoixOkInVb6 = true;
                strChgtMisLoc.strMaintSql.strMaintCom.lChoixTraitementFrm = 3;
                bEntOrigHere = true;
            }

            if (optLibCommEditerEntDest.Checked)
            {
                bChoixOkInVb6 = true;
                strChgtMisLoc.strMaintSql.strMaintCom.lChoixTraitementFrm = 4;
                bEntDestHere = true;
            }

            if (!bChoixOkInVb6)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, @"Sélectionner un traitement.", "Sage Gestion Cabinet Experts");
            }

            if (bChoixOkInVb6)
            {
                // Only options that need an origin test it. Both listing options skip the origin
                // or the destination check. A result of 0 from lNullZero counts as "no entity
                // selected".
                if (bEntOrigHere && ClassesDAO.CopyLibrary.lNullZero(strChgtMisLoc.strMaintSql.strMaintCom.vlNoEnregEntOrigLibComm) == 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, @"Sélectionner l'entité origine.", "Sage Gestion Cabinet Experts");
                    bChoixOkInVb6 = false;
                }
            }

            if (bChoixOkInVb6)
            {
                if (bEntDestHere && ClassesDAO.CopyLibrary.lNullZero(strChgtMisLoc.strMaintSql.strMaintCom.vlNoEnregEntDestLibComm) == 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, @"Sélectionner l'entité destination.", "Sage Gestion Cabinet Experts");
                    bChoixOkInVb6 = false;
                }
            }

            if (bChoixOkInVb6)
            {
                if (bEntOrigHere)
                {
                    // Runs only when both entities are required (copy and transfer), and compares
                    // the two values after lNullZero has been applied to each.
                    if (bEntDestHere && ClassesDAO.CopyLibrary.lNullZero(strChgtMisLoc.strMaintSql.strMaintCom.vlNoEnregEntOrigLibComm) == ClassesDAO.CopyLibrary.lNullZero(strChgtMisLoc.strMaintSql.strMaintCom.vlNoEnregEntDestLibComm))
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, @"L'entité origine et l'entité destination doivent être différentes.", "Sage Gestion Cabinet Experts");
                        bChoixOkInVb6 = false;
                    }
                }
            }


            if (bChoixOkInVb6)
            {
                // Values 1 and 2 share one worker and 3 and 4 share another. lChoixTraitementFrm
                // stays in the structure, so each worker can still tell apart the two options it
                // receives.
                switch (strChgtMisLoc.strMaintSql.strMaintCom.lChoixTraitementFrm)
                {

                    case 1:
                    case 2:
                        {
                            LibelleComm01.LancerCopierTransfererLibelleCommentaire(ref strChgtMisLoc);
                            break;
                        }

                    case 3:
                    case 4:
                        {
                            LibelleComm01.LancerEditerLibelleCommentaireEntite(ref strChgtMisLoc);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Renames the selected commentaire within an entity. Three required inputs are checked in
        /// order: the entity, the commentaire and the new code. bToutOk stops at the first missing
        /// one, so only one message appears. After the rename, the commentaire combo is reloaded
        /// only when bCodeRenommeOk reports success, so the list shows the new code.
        /// </summary>
        private void cmdRenommerLibCom_Click(object sender, EventArgs e)
        {
            var strChgtMisLoc = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            bool bToutOk;

            bToutOk = true;
            strChgtMisLoc.Initialize();
            strChgtMisLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            RensStruChgtMisFrm(ref strChgtMisLoc);
            strChgtMisLoc.strFiltrePrcp01 = gStrFiltrePrcp01;
            strChgtMisLoc.strMaintSql.strMaintCom.szCodeAppliLibComm = "LIB_COMM_COPIER";

            if (bToutOk && ClassesDAO.CopyLibrary.lNullZero(strChgtMisLoc.strMaintSql.strMaintCom.vlNoEnregEntRenameLibComm) == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, @"Sélectionner l'entité.", "Sage Gestion Cabinet Experts");
                bToutOk = false;
            }

            if (bToutOk && ClassesDAO.CopyLibrary.lNullZero(strChgtMisLoc.strMaintSql.strMaintCom.vlNoEnregCom) == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, @"Sélectionner un commentaire.", "Sage Gestion Cabinet Experts");
                bToutOk = false;
            }

            // The new code is compared to "" after szNullVide, so a null code is rejected the same
            // way as an empty one.
            if (bToutOk && ClassesDAO.CopyLibrary.szNullVide(strChgtMisLoc.strMaintSql.strMaintCom.vszCodeLibComRename) == "")
            {
                ClassesDAO.CopyLibrary.DialogMess(true, @"Le nouveau code n'est pas renseigné.", "Sage Gestion Cabinet Experts");
                bToutOk = false;
            }

            if (bToutOk)
            {
                LibelleComm02.LancerRenommerLibelleCommentaire(ref strChgtMisLoc);
                if (strChgtMisLoc.strMaintSql.strMaintCom.bCodeRenommeOk)
                {
                    LoadDbComboCommentaireRenameFrm();
                }
            }
        }

        /// <summary>
        /// Refills the commentaire combo of the rename area for the entity currently selected. The
        /// selected entity's value is converted to a nullable integer and used to build the
        /// commentaire query. The rows are loaded under the name "Commentaire" on ObjetConnection,
        /// and the combo is bound to show comCodeTypeLibelleCommentaire001 and return comNoEnreg.
        /// The connection is opened at the start and closed at the end of each call.
        /// </summary>
        private void LoadDbComboCommentaireRenameFrm()
        {
            int? lEnregEntLoc;
            string szQryLoc;

            lEnregEntLoc = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcEntiteRenameLibComm), true);
            // The form field ObjetConnection is passed by ref, so the opened connection is the one
            // LoadDatas and the close call use afterwards.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, 3);
            szQryLoc = RenvQrySelectCtrl01.szQryCtrlCommentaire(lEnregEntLoc);
            clsForDataComboCommentaireRename.LoadDatas(ObjetConnection, szQryLoc, "Commentaire");
            // Binding happens after LoadDatas, because the combo is attached to the data that call
            // has just loaded.
            clsForDataComboCommentaireRename.ConnectDbComboToDatas(
                dbcCommentaireRename, "comCodeTypeLibelleCommentaire001", "comNoEnreg");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
        }

        /// <summary>
        /// Reloads the commentaires when another entity is picked, so the commentaire chosen for
        /// renaming always belongs to that entity.
        /// </summary>
        private void dbcEntiteRenameLibComm_SelectedValueChanged(object sender, EventArgs e)
        {
            // Returns early while the form is loading, so filling the entity combo does not start
            // a query for each change.
            if (gbLoadForm)
            {
                return;
            }

            LoadDbComboCommentaireRenameFrm();
        }

        /// <summary>
        /// When the old calendar code changes, looks up that calendar and copies its code and label
        /// into the "new" text boxes, giving the user a starting point to edit. The form's inputs
        /// are copied into a StruChgtMis first, because the code to look up is read from
        /// vszCodeCalendrierOld02 in that structure.
        /// </summary>
        private void dbcCodeCalendrierTypeOld02_SelectedValueChanged(object sender, EventArgs e)
        {
            var vTableCalendrier = new TableCalendrier();
            var strSupModelsLoc = new StruChgtMis(ArgumentsDAO, ClassesDAO);

            if (gbLoadForm)
            {
                return;
            }

            strSupModelsLoc.Initialize();
            strSupModelsLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            RensStruChgtMisFrm(ref strSupModelsLoc);
            // Opens the database from strArg, and the matching close at the end uses
            // strArg.strTbaSql. The two calls must stay paired around the lookup.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strSupModelsLoc.strArg, 3, EnumBaseOpened.BaseGI);

            vTableCalendrier.vszCalCode = strSupModelsLoc.strMaintSql.vszCodeCalendrierOld02;
            // The boolean result is not checked, so the text boxes receive vTableCalendrier's
            // fields whether or not a row was found.
            ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithCode(strSupModelsLoc.strArg, vTableCalendrier);
            txtNewCodeCalendrierType02.Text = vTableCalendrier.vszCalCode;
            txtNewLibelleCalendrierType02.Text = vTableCalendrier.vszCalLibelle;

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSupModelsLoc.strArg.strTbaSql);


        }

        /// <summary>
        /// Week-type counterpart of the calendar handler. It looks up the week type whose code is
        /// in vszCodeSemaineTypeOld02 and prefills the new code and label boxes from it, also
        /// ignoring the lookup's boolean result.
        /// </summary>
        private void dbcCodeSemaineTypeOld02_SelectedValueChanged(object sender, EventArgs e)
        {
            var vTablePlageTempsSemType = new TablePlageTempsSemType();
            var strSupModelsLoc = new StruChgtMis(ArgumentsDAO, ClassesDAO);

            if (gbLoadForm)
            {
                return;
            }

            strSupModelsLoc.Initialize();
            strSupModelsLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            RensStruChgtMisFrm(ref strSupModelsLoc);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strSupModelsLoc.strArg, 3, EnumBaseOpened.BaseGI);

            vTablePlageTempsSemType.vszPttCode = strSupModelsLoc.strMaintSql.vszCodeSemaineTypeOld02;
            ClassesDAO.RechEnregTables.bRechEnregTablePlageTempsSemTypeWithCode(strSupModelsLoc.strArg, vTablePlageTempsSemType);
            txtNewCodeSemaineType02.Text = vTablePlageTempsSemType.vszPttCode;
            txtNewLibelleSemaineType02.Text = vTablePlageTempsSemType.vszPttLibelle;

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSupModelsLoc.strArg.strTbaSql);
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose (disposing
        /// true) and only when it exists, then always lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
