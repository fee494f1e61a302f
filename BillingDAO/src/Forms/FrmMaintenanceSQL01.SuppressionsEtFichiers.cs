/*
 * Event handlers of a maintenance form that delete, correct, rename and inspect billing data by
 * filling a parameter structure from the form and handing it to a worker reached through
 * ClassesDAO. Change and delete handlers build a StruChgtMis in the same order (construct,
 * Initialize, RensStruFiltrePrcp01 from ArgumentsDAO.strArg, then RensStruChgtMisFrm for the
 * form's entries) and adjust a few flags afterwards. Most of them then run the worker only if
 * bLancerTesteDialogBoxExistenceFichiersTempsXML returns true. Search handlers instead fill a
 * StruQryForDtg through a Tgi34 call and copy its title, dataset name, select text and the
 * structure itself into the shared ArgumentsDAO.StruFrmQueryDtg01. They then call
 * AfficherQueryInFrmQueryDtg01, so that shared state must be set first. The file-picker handlers
 * only write a chosen path into a text box for a later file-driven run.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL01 : System.Windows.Forms.Form
    {
        // 04/04/2023 PFA_23_019-C26237_CLIENTS COMPTABLES CESSATION / MODIFICATION DE MISSION
        private void SupprProductInFileExcelFrm(ref StruChgtMis strChgtMisArg)
        {
            // The Excel-driven product deletion is gated on the temporary XML file check returning
            // true; on false the method ends with no deletion and no message from this method.
            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {

                // Both the workbook path and the sheet name are passed through szNullVide and must
                // have a length above zero; Strings.Len gives 0 for a null or empty string. For
                // example, a chosen file with a blank sheet name shows the prompt and deletes
                // nothing.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszPathFileNameExcelProduitSuppr01)) == 0 ||
                    Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszNameFeuilleExcelProduitSuppr01)) == 0)
                {

                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un fichier Excel et/ou renseigner le nom de la feuille.", "Sage Gestion Cabinet Experts");
                }
                else
                {
                    // The confirmation flag is forced to false for this file-driven run after the
                    // form values were copied in, whereas the single-collaborator deletion further
                    // down forces the same flag to true.
                    strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr = false;
                    // The structure goes by reference, so anything the worker changes in it is
                    // visible in the caller's variable afterwards.
                    ClassesDAO.Produits02.LancerSupprimerProduitsWithFileExcel(ref strChgtMisArg);
                }
            }
        }
        /// <summary>
        /// Runs the product maintenance picked on the form: deletion of one selected product,
        /// deletion from an Excel sheet, or opening the error-repair journal. The choice is read
        /// from strMaintSql.iChoixSupprCollabo01 after RensStruChgtMisFrm has filled it.
        /// </summary>
        private void cmdLancerSupprimerProduit01_Click(object sender, EventArgs e)
        {
            // The structure is set up in three steps: initialisation, the main filter from the
            // shared arguments, and then the form's own entries. The same sequence recurs in the
            // other StruChgtMis handlers below.
            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize(); // 03/08/2020 PFA_20_44_TablesVptv2020
            strChgtMis.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            // Stays false when iChoixSupprCollabo01 matches none of the three cases, which is what
            // leads to the prompt at the end of the method.
            bool bAuMoinsUnOption = false;
            RensStruChgtMisFrm(ref strChgtMis);
            // 04/02/2020 PFA_20_002_CORRECTIF
            strChgtMis.szCodeAppliForErreur = strChgtMis.strMaintSql.szCodeApplicationForTdd;

            // The stored choice is an int compared with enum members cast to int, so any value
            // outside these three cases falls through the switch without running anything.
            switch (strChgtMis.strMaintSql.iChoixSupprCollabo01)
            {
                case (int)EnumChoixSupprCollabo01.SupprOneProductSelect:
                    bAuMoinsUnOption = true;
                    // Each case sets the flag before its work, so the final prompt never appears
                    // once a known option was matched, whatever that option's own checks decide.
                    SupprOneProductSelectFrm(ref strChgtMis);
                    break;
                case (int)EnumChoixSupprCollabo01.SupprProductInFileExcel:
                    bAuMoinsUnOption = true;
                    // This branch goes through SupprProductInFileExcelFrm, which performs the XML
                    // check and the path and sheet-name check before any deletion.
                    SupprProductInFileExcelFrm(ref strChgtMis); // 04/04/2023 PFA_23_019-C26237_CLIENTS COMPTABLES CESSATION / MODIFICATION DE MISSION
                    break;
                case (int)EnumChoixSupprCollabo01.RepairTablesErreursProduit:
                    bAuMoinsUnOption = true;
                    // The repair option only opens the temporary journal report modally; the
                    // report form receives the shared ArgumentsDAO and ClassesDAO, not the
                    // StruChgtMis built above.
                    FrmRptTempJournal01 frmRptTempJournal01 = new FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);
                    frmRptTempJournal01.ShowDialog();
                    break;
            }

            // Reached for any choice code not handled by the switch.
            if (!bAuMoinsUnOption)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un traitement.", "Sage Gestion Cabinet Experts");
            }
        }

        /// <summary>
        /// Deletes one collaborator. The form values are taken as for the other handlers, then a
        /// fixed deletion mode and application code are imposed before the XML file check and the
        /// empty-selection check.
        /// </summary>
        private void cmdSupprimerOneCollabo_Click(object sender, EventArgs e)
        {
            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize(); // 03/08/2020 PFA_20_44_TablesVptv2020
            strChgtMis.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            RensStruChgtMisFrm(ref strChgtMis);
            // Both flags are set to true after RensStruChgtMisFrm, so no value coming from the
            // form can turn them off for this run.
            strChgtMis.strMaintSql.bSupprCollaboWithoutData = true; // 22/06/2021 PFA_21_069_SuppressionCollaborateur
            strChgtMis.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
            // 22/06/2021 PFA_21_069_SuppressionCollaborateur
            strChgtMis.strMaintSql.szCodeAppliSupprEntGrpDosCol = "SUPPR_COLL";
            // The same literal goes into the deletion application code and the error application
            // code, so the deletion and its error records share SUPPR_COLL.
            strChgtMis.szCodeAppliForErreur = "SUPPR_COLL";
            // The XML file check comes before the selection check, so a failing file check ends
            // the handler without the collaborator prompt.
            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {
                // When bTesteIsNull reports the selected collaborator code as null, the user is
                // prompted and the handler returns before the deletion call.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMis.strMaintSql.vszCodeCollaboSuppr))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un collaborateur.", "Suppression collaborateur");
                    return;
                }
                // 01/07/2021
                ClassesDAO.Collabo02.LancerSuppressionOneCollaboWithStruChgtMis(ref strChgtMis,true,true);
            }
        }

        /// <summary>
        /// Runs every checked anomaly search. The options are tested with independent if statements
        /// rather than else-if. If several were checked, each would run in turn and reuse strQry as
        /// the previous search left it, opening one result display per search.
        /// </summary>
        private void cmdRechercherAnomalie_Click(object sender, EventArgs e)
        {
            // A single StruQryForDtg serves all the searches below. It is initialised once here,
            // and only the synthesis search resets it again.
            StruQryForDtg strQry = new StruQryForDtg(ArgumentsDAO, ClassesDAO);
            strQry.Initialize(); // 03/08/2020 PFA_20_44_TablesVptv2020
            strQry.SetCodeAppliEleFactAndStruArg(ArgumentsDAO.strArg); // 11/04/2022 PFA_21_051_SynthEffectifDossierActif

            // Two gates must both pass: the temporary XML files, then the dossier update files.
            // The second check takes strQry.strArg by reference, so it can alter the arguments
            // later searches use.
            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {
                if (ClassesDAO.DossiersCoala02.bLancerTesteDialogBoxExistenceFichiersMajGiDossiers(ref strQry.strArg))
                {
                    // Every search block follows the same order. A Tgi34 call fills strQry by
                    // reference, then the title, dataset name, select text and structure are
                    // stored in StruFrmQueryDtg01, and only then is the display called. The select
                    // text is taken from strQry after the Tgi34 call has set it up.
                    if (optDossPresentsDansPlusieursGrpesFactDetail.Checked)
                    {
                        // Dossier présent dans plusieurs groupes facturation DETAIL
                        ClassesDAO.Tgi34.RechDossPresentsDansPlusieursGrpesFact(ref strQry);
                        // The window title is the option's caption, so renaming the radio button
                        // also renames the result window.
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optDossPresentsDansPlusieursGrpesFactDetail.Text;
                        // The dataset name is set next to the query text and must describe the
                        // same source the query selects from.
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "TempEntGrpDos";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        // The structure itself is stored as well as its SQL text, so the display
                        // has both the text and the query settings.
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        // Called with only a flag, so the query to show has to come through
                        // ArgumentsDAO.StruFrmQueryDtg01, which is why the four assignments above
                        // come first.
                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // The synthesis search first runs the same Tgi34 search as the detail search.
                    // It then re-points strQry at a view before taking the select text.
                    if (optDossPresentsDansPlusieursGrpesFactSynthese.Checked)
                    {
                        // Dossier présent dans plusieurs groupes facturation SYNTHESE
                        ClassesDAO.Tgi34.RechDossPresentsDansPlusieursGrpesFact(ref strQry);

                        // strQry is reset after the search call. SetCodeAppliEleFactAndStruArg is
                        // given strQry.strArg itself rather than ArgumentsDAO.strArg, so the
                        // arguments passed back in are the ones strQry carried through the search.
                        strQry.Initialize(); // 03/08/2020 PFA_20_44_TablesVptv2020
                        strQry.SetCodeAppliEleFactAndStruArg(strQry.strArg); // 11/04/2022 PFA_21_051_SynthEffectifDossierActif

                        // The table name is assigned after the reset and before szRenvQrySelect,
                        // and the dataset name below uses the same view name.
                        strQry.szTableName = "viewTempEntGrpDos01";

                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optDossPresentsDansPlusieursGrpesFactSynthese.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "viewTempEntGrpDos01";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // This search takes the dossier application code from the form-level
                    // gStrFiltrePrcp01 rather than from strQry.
                    if (optDossiersSiretExemplaireMultiple.Checked)
                    {
                        // Exemplaires multiples des Siret (Dossier)
                        ClassesDAO.Tgi34.ReqSelectDossiersSiretEnDouble(ref strQry, gStrFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optDossiersSiretExemplaireMultiple.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "TempDossiers";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // Besides the dossier application code, this search also passes the entity
                    // code vszCodeEntite1Frm from gStrFiltrePrcp01, as the nonexistent-client
                    // search further down does.
                    if (optDossiersCompteClientExemplaireMultiple.Checked)
                    {
                        // Exemplaires multiples des Codes client (Dossier)
                        ClassesDAO.Tgi34.ReqSelectDossiersCompteClientEnDouble(ref strQry, gStrFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm, gStrFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm); // 03/05/2021
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optDossiersCompteClientExemplaireMultiple.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "TempDossiers";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // 15/07/2021 PFA_21_083_LanvaFen_A_MODIFIER_EXCEL_DE_PREVENTION
                    if (optDossiersCompteClientInexistant.Checked)
                    {
                        // Dossiers associés à  un code client inexistant (Dossier)
                        ClassesDAO.Tgi34.ReqSelectDossiersCompteClientInexistant(ref strQry, gStrFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm, gStrFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm); // 03/05/2021
                        // The title comes from this option's own caption, as in every other block.
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optDossiersCompteClientInexistant.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "TempDossiers";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }
                    // The dataset name here is the view viewDossiersSansMission01 rather than a
                    // base table.
                    if (optDossiersSansMission.Checked)
                    {
                        // Dossier sans mission
                        ClassesDAO.Tgi34.ReqSelectDossiersSansMission(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optDossiersSansMission.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "viewDossiersSansMission01";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // Invoices are read through the Factures dataset; both invoice-line searches
                    // below use LignesFactures.
                    if (optFacturesSansLignesFacture.Checked)
                    {
                        // Factures sans ligne(s) de factures
                        ClassesDAO.Tgi34.ReqFacturesSansLigneFacture(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optFacturesSansLignesFacture.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "Factures";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // 01/12/2021 PFA_Demandes factures / Erreurs lignes factures
                    if (optLignesFacturesIdentifDiffLigneProd.Checked)
                    {
                        // Lists invoice lines whose identifier differs from the product line. The
                        // next search compares the lines against invoices instead; both keep the
                        // same display order of steps.
                        ClassesDAO.Tgi34.RenvQryLigFactAvecIdentDiffLigProd(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optLignesFacturesIdentifDiffLigneProd.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "LignesFactures";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }
                    if (optLignesFactureIdentifDiffFacture.Checked)
                    {
                        // The Tgi34 call comes before szRenvQrySelect, so the select text reflects
                        // this search and not the previous block's.
                        ClassesDAO.Tgi34.RenvQryLignesFactureAvecIdentDiffFactures(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optLignesFactureIdentifDiffFacture.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "LignesFactures";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // The four mission searches from here on all show their results under the
                    // Missions dataset name.
                    if (optMissionsSansPlanFacturation.Checked)
                    {
                        // Missions sans plan de facturation
                        ClassesDAO.Tgi34.ReqMissionsSansPlanFacturation(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optMissionsSansPlanFacturation.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "Missions";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // The mission vintage check has two variants, an abnormal vintage here and a
                    // vintage inconsistent with the period in the next block.
                    if (optMissionsAvecMillesimeIncorrect.Checked)
                    {
                        // Mission avec un millésime incorrect
                        ClassesDAO.Tgi34.RenvQryMissionMillesimeAnormal(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optMissionsAvecMillesimeIncorrect.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "Missions";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // 22/01/2020
                    if (optMissionAvecMillIncoherentPeriode.Checked)
                    {
                        // Mission avec un millésime qui ne colle pas avec la période comptable et/ou administrative
                        ClassesDAO.Tgi34.RenvQryMissionMillesimeIncoherentPeriode(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optMissionAvecMillIncoherentPeriode.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "Missions";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // The rule searches from here share the Regles dataset name and differ only in
                    // the Tgi34 call and the caption used as title.
                    if (optReglesMissionsExemplaireMultiple.Checked)
                    {
                        // Exemplaires multiples des missions (Règles)
                        ClassesDAO.Tgi34.RenvQryReglesMisDouble(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optReglesMissionsExemplaireMultiple.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "Regles";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // Shows only the flat-fee rules with a NULL billing amount; the correction
                    // handler below has a matching option that deletes them.
                    if (optReglesForfaitAvecMontantNULL.Checked)
                    {
                        // Forfait avec montant de facturation NULL (Règles)
                        ClassesDAO.Tgi34.RenvQryReglesMisCOFOPRACMontantNull(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optReglesForfaitAvecMontantNULL.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "Regles";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // The unknown-category rule search also has a matching deletion option in the
                    // correction handler.
                    if (optReglesMissionAvecCategorieInconnue.Checked)
                    {
                        // 28/10/2021 PFA_21_072_CategorieTravail_Inconnue
                        ClassesDAO.Tgi34.RenvQryReglesMisWithCatInconnue(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optReglesMissionAvecCategorieInconnue.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "Regles";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // Looks for missions whose billing plan overlaps, in the sense given by the
                    // Tgi34 call, using the same Regles dataset.
                    if (optMissionsPlanFacturationChevaucheBULI.Checked)
                    {
                        // 16/11/2021 PFA_21_070_RenvMisPlanFactChevaucheBulletINoteProv
                        ClassesDAO.Tgi34.RenvQryReglesMisChevauchentBULI(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optMissionsPlanFacturationChevaucheBULI.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "Regles";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // 09/09/2021 PFA_21_045_CORRECT
                    if (optRechercherDossiersSansNom.Checked)
                    {
                        // Dossiers sans Nom de Dossier ou Raison Sociale
                        ClassesDAO.Tgi34.RenvQryDossiersSansNomOuRaisonSociale(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optRechercherDossiersSansNom.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "Dossiers";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                    // 01/12/2021 PFA_Demandes factures / Erreurs lignes factures
                    if (optRechercherMissionsAvecCodeEnDouble.Checked)
                    {
                        // Duplicate mission codes and, in the next block, duplicate mission labels
                        // are listed as two separate searches on the Missions dataset.
                        ClassesDAO.Tgi34.RenvQryMissionCodeEnDouble(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optRechercherMissionsAvecCodeEnDouble.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "Missions";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }
                    // This is the last search block; with no else branch, the handler simply ends
                    // when no option is checked.
                    if (optRechercherMissionsAvecLibelleEnDouble.Checked)
                    {
                        ClassesDAO.Tgi34.RenvQryMissionLibelleEnDouble(ref strQry);
                        ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optRechercherMissionsAvecLibelleEnDouble.Text;
                        ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "Missions";

                        // réaffectation dans la structure
                        ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
                        ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

                        ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    }

                }
            }
        }

        /// <summary>
        /// Applies the checked correction options after the same two file checks as the anomaly
        /// search. The StruChgtMis is initialised and filtered but not filled from the form, since
        /// only its strArg is used here.
        /// </summary>
        private void cmdCorriger_Click(object sender, EventArgs e)
        {
            // One report form instance serves both correction branches that show a report; it is
            // built before the checks whether or not it is shown.
            FrmRptTempJournal01 frmRptTempJournal01 = new FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);
            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize(); // 03/08/2020 PFA_20_44_TablesVptv2020
            strChgtMis.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {
                // The dossier update file check takes strChgtMis.strArg by reference, so every
                // correction call below receives the arguments as that check left them.
                if (ClassesDAO.DossiersCoala02.bLancerTesteDialogBoxExistenceFichiersMajGiDossiers(ref strChgtMis.strArg))
                {

                    // Steps run in a fixed order. TEMPJOURNAL is emptied inside its own open and
                    // close of the GI connection, then the NULL-amount rules are searched and
                    // deleted, and then the journal report is shown.
                    if (optSupprReglesForfaitAvecMontantNULL.Checked)
                    {
                        // Supprimer les règles forfait avec montant de facturation NULL
                        // Supprimer Table TEMPJOURNAL
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMis.strArg, (int)SQLRecSetConn.SQLOpenADOConn, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                        // The table deletion runs between the open and the close so that it has
                        // the GI connection opened just above.
                        ClassesDAO.SupprTablesTemp01.SupprTempJournal(strChgtMis.strArg);
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMis.strArg.strTbaSql);

                        // Recherche des règles ForfaidOrFonctionCOFOPRAC avec Montant NULL
                        ClassesDAO.Missions03.LancerRechercheReglesMisCOFOPRACMontantNull(strChgtMis.strArg);

                        // Supprimer les Règles ForfaidOrFonctionCOFOPRAC avec Montant NULL
                        ClassesDAO.Missions03.LancerSupprimerReglesFOCOACPRMontantNul(strChgtMis.strArg);

                        // The main window is hidden before the report is shown modally.
                        ArgumentsDAO.CacherFenFrmMain01();
                        // Afficher le Compte Rendu de correction
                        frmRptTempJournal01.ShowDialog();
                    }

                    // The unknown-category deletion is passed strArg by reference and shows no
                    // report from this handler, unlike the other two branches.
                    if (optSupprReglesMissionCategorieInconnue.Checked)
                    {
                        // Supprimer les règles mission avec la catégorie de travail inconnue
                        // 28/10/2021 PFA_21_072_CategorieTravail_Inconnue
                        ClassesDAO.Missions03.LancerSupprimerReglesWithCategorieInconnue(ref strChgtMis.strArg);
                    }

                    // The name correction is followed by the same hide-and-report steps as the
                    // NULL-amount deletion, sharing the report form created at the top.
                    if (optCorrigerDossiersSansNom.Checked)
                    {
                        // 09/09/2021 PFA_21_045_CORRECT
                        ClassesDAO.Missions03.LancerCorrigerDossiersSansNomOuRaisonSociale(ref strChgtMis.strArg);
                        ArgumentsDAO.CacherFenFrmMain01();
                        // Afficher le Compte Rendu de correction
                        frmRptTempJournal01.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Erases one extracted dossier. After the XML file check, an empty selected code prompts
        /// the user and returns before any erase call.
        /// </summary>
        private void cmdEffacerOneDossExtrait_Click(object sender, EventArgs e)
        {
            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize(); // 03/08/2020 PFA_20_44_TablesVptv2020
            strChgtMis.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            RensStruChgtMisFrm(ref strChgtMis);

            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {
                // The code tested is vszCodeDossierEffacerExtrait, which reaches the structure
                // through RensStruChgtMisFrm just above.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMis.strMaintSql.vszCodeDossierEffacerExtrait))
                {
                    // 06/11/2020
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un dossier.", "Sage Gestion Cabinet Experts");
                    return;
                }
                ClassesDAO.DossiersCoala03.LancerEffacerOneDossierExtraitWithStruChgtMis(ref strChgtMis);
            }
        }

        /// <summary>
        /// Erases all extracted dossiers. There is no selection check and no confirmation prompt in
        /// this handler, only the XML file check.
        /// </summary>
        private void cmdEffacerAllDossExtraits_Click(object sender, EventArgs e)
        {
            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize(); // 03/08/2020 PFA_20_44_TablesVptv2020
            strChgtMis.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            RensStruChgtMisFrm(ref strChgtMis);

            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {
                ClassesDAO.DossiersCoala03.LancerEffacerAllDossierExtraitWithStruChgtMis(ref strChgtMis);
            }
        }

        /// <summary>
        /// Shows the extracted dossiers through the same shared display structure as the anomaly
        /// searches. It runs with no file checks and whatever options are checked.
        /// </summary>
        private void cmdAfficherDossiersExtraits_Click(object sender, EventArgs e)
        {
            StruQryForDtg strQry = new StruQryForDtg(ArgumentsDAO, ClassesDAO);
            strQry.Initialize(); // 03/08/2020 PFA_20_44_TablesVptv2020
            strQry.SetCodeAppliEleFactAndStruArg(ArgumentsDAO.strArg); // 11/04/2022 PFA_21_051_SynthEffectifDossierActif

            // strQry is filled here before szRenvQrySelect reads it, and the dataset name below
            // names the viewDossiersExtraits01 view.
            ClassesDAO.Tgi34.ReqSelectDossiersExtraits(ref strQry);
            ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optDossiersSansMission.Text;
            ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "viewDossiersExtraits01";

            // réaffectation dans la structure
            ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQry.szRenvQrySelect();
            ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQry;

            ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
        }

        /// <summary>
        /// Changes one dossier code. The old code is checked before the new one, and the first
        /// empty value prompts and returns, so both must be set before the change call runs.
        /// </summary>
        private void cmdChangerCodeDossier_Click(object sender, EventArgs e)
        {
            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize(); // 03/08/2020 PFA_20_44_TablesVptv2020
            strChgtMis.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            RensStruChgtMisFrm(ref strChgtMis);
            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {
                // Both codes come from strMaintSql as filled by RensStruChgtMisFrm.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMis.strMaintSql.vszCodeDossierOldChange))
                {
                    // 06/11/2020
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un dossier.", "Changement code dossier");
                    return;
                }

                if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMis.strMaintSql.vszCodeDossierNewChange))
                {
                    // 06/11/2020
                    ClassesDAO.CopyLibrary.DialogMess(true, "Renseigner le nouveau code dossier.", "Changement code dossier");
                    return;
                }

                // 06/11/2020
                ClassesDAO.DossiersCoala03.LancerChangementOneCodeDossierWithStruChgtMis(ref strChgtMis);
            }
        }

        /// <summary>
        /// Lets the user pick the text file that drives the dossier code change. The chosen path is
        /// only written to the text box; the change itself reads it later through the form copy.
        /// </summary>
        private void cmdChoixFichierChgtCodeDossier_Click(object sender, EventArgs e)
        {
            string szExtensionFichierArg, szNomFichierSelectionneRetour;
            string szCaptionBoiteDialogueOpenFileWithWindow;
            szNomFichierSelectionneRetour = "";
            // The extension and caption are passed to the Windows open-file helper; the return
            // variable starts empty and is also passed in.
            szExtensionFichierArg = "Txt";
            szCaptionBoiteDialogueOpenFileWithWindow = "Fichier texte";

            // Ouvrir le fichier texte avec la boîte de dialogue de Windows
            szNomFichierSelectionneRetour = ClassesDAO.Library.szOpenFileWithWindowOpenFile(szCaptionBoiteDialogueOpenFileWithWindow, (int)EnumGettingAFileDirectory.PathForFile, "", "", szNomFichierSelectionneRetour, szExtensionFichierArg);
            // A returned path is kept only when longer than one character. An empty return has
            // length 0 and leaves the text box as it was, and a single character is ignored too.
            if (Strings.Len(szNomFichierSelectionneRetour) > 1)
            {
                txtPathFileNameChgtCodeDossierWithFile.Text = szNomFichierSelectionneRetour;
            }
        }

        /// <summary>
        /// Same picker as above for the product code change file, writing to its own text box.
        /// </summary>
        private void cmdChoixFichierChgtCodeProduit_Click(object sender, EventArgs e)
        {
            string szExtensionFichierArg, szNomFichierSelectionneRetour;
            string szCaptionBoiteDialogueOpenFileWithWindow;
            szNomFichierSelectionneRetour = "";
            szExtensionFichierArg = "Txt";
            szCaptionBoiteDialogueOpenFileWithWindow = "Fichier texte";

            // Ouvrir le fichier texte avec la boîte de dialogue de Windows
            szNomFichierSelectionneRetour = ClassesDAO.Library.szOpenFileWithWindowOpenFile(szCaptionBoiteDialogueOpenFileWithWindow, (int)EnumGettingAFileDirectory.PathForFile, "", "", szNomFichierSelectionneRetour, szExtensionFichierArg);
            // The same length rule applies: only a path longer than one character replaces the
            // box's text.
            if (Strings.Len(szNomFichierSelectionneRetour) > 1)
            {
                txtPathFileNameChgtCodeProduitWithFile.Text = szNomFichierSelectionneRetour;
            }
        }

        /// <summary>
        /// Same picker for the collaborator code change file.
        /// </summary>
        private void cmdChoixFichierChgtCodeCollabo_Click(object sender, EventArgs e)
        {
            string szExtensionFichierArg, szNomFichierSelectionneRetour;
            string szCaptionBoiteDialogueOpenFileWithWindow;
            szNomFichierSelectionneRetour = "";
            szExtensionFichierArg = "Txt";
            szCaptionBoiteDialogueOpenFileWithWindow = "Fichier texte";

            // Ouvrir le fichier texte avec la boîte de dialogue de Windows
            szNomFichierSelectionneRetour = ClassesDAO.Library.szOpenFileWithWindowOpenFile(szCaptionBoiteDialogueOpenFileWithWindow, (int)EnumGettingAFileDirectory.PathForFile, "", "", szNomFichierSelectionneRetour, szExtensionFichierArg);
            // An empty or one-character return leaves txtPathFileNameChgtCodeCollaboWithFile
            // unchanged.
            if (Strings.Len(szNomFichierSelectionneRetour) > 1)
            {
                txtPathFileNameChgtCodeCollaboWithFile.Text = szNomFichierSelectionneRetour;
            }
        }

        /// <summary>
        /// Changes many dossier codes from the chosen text file. The confirmation dialog comes
        /// before the XML file check, so the user is asked even when the files turn out to be
        /// missing.
        /// </summary>
        private void cmdChangerCodesDossierWithFile_Click(object sender, EventArgs e)
        {
            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize(); // 03/08/2020 PFA_20_44_TablesVptv2020
            strChgtMis.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            RensStruChgtMisFrm(ref strChgtMis);
            // The confirmation flag is turned off after the form copy for this batch run, as in
            // the other file-driven handlers.
            strChgtMis.strMaintSql.strSupprOneData.bDialogBoxForSuppr = false; // 04/02/2020

            string szMsg = "Confirmez-vous le lancement du traitement ?"; // 06/12/2022 PFA_22_111
            // The dialog defaults to Yes, and the worker runs only when bDialogMess returns true.
            if (ClassesDAO.Library.bDialogMess(true, szMsg, "Changement collaborateur", EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
                {
                    ClassesDAO.DossiersCoala03.LancerChangementMultiCodesDossierWithFile(ref strChgtMis);
                }
            }
        }

        /// <summary>
        /// Changes many product codes from the chosen text file, with the same order of steps as
        /// the dossier version.
        /// </summary>
        private void cmdChangerCodesProduitWithFile_Click(object sender, EventArgs e)
        {
            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize(); // 03/08/2020 PFA_20_44_TablesVptv2020
            strChgtMis.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            RensStruChgtMisFrm(ref strChgtMis);
            strChgtMis.strMaintSql.strSupprOneData.bDialogBoxForSuppr = false; // 04/02/2020
            // The error application code is taken from the collaborator filter's application code
            // in strFiltrePrcp01, which RensStruFiltrePrcp01 filled above.
            strChgtMis.szCodeAppliForErreur = strChgtMis.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForCollabosFrm; // 15/03/2020 PFA_20_023_Datas_en_anomalie_collabo

            string szMsg = "Confirmez-vous le lancement du traitement ?"; // 06/12/2022 PFA_22_111
            if (ClassesDAO.Library.bDialogMess(true, szMsg, "Changement produit", EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
                {
                    // Reached only after both the user's confirmation and the XML file check
                    // return true.
                    ClassesDAO.Produits04.LancerChangementMultiCodesProduitWithFile(ref strChgtMis);
                }
            }
        }

        /// <summary>
        /// Changes many collaborator codes from the chosen text file. It is set up like the product
        /// version, including the error application code taken from the collaborator filter.
        /// </summary>
        private void cmdChangerCodesCollaboWithFile_Click(object sender, EventArgs e)
        {
            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize(); // 03/08/2020 PFA_20_44_TablesVptv2020
            strChgtMis.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            RensStruChgtMisFrm(ref strChgtMis);
            strChgtMis.strMaintSql.strSupprOneData.bDialogBoxForSuppr = false; // 04/02/2020
            strChgtMis.szCodeAppliForErreur = strChgtMis.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForCollabosFrm; // 15/03/2020 PFA_20_023_Datas_en_anomalie_collabo

            string szMsg = "Confirmez-vous le lancement du traitement ?"; // 06/12/2022 PFA_22_111
            if (ClassesDAO.Library.bDialogMess(true, szMsg, "Changement collaborateur", EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
                {
                    // The worker receives the whole structure by reference, including the file
                    // path copied from the form.
                    ClassesDAO.Collabo03.LancerChangementMultiCodesCollaborateurWithFile(ref strChgtMis);
                }
            }
        }

        /// <summary>
        /// Rebuilds the product table and its category and family data after a confirmation. There
        /// is no XML file check here, and only strArg is passed on.
        /// </summary>
        private void cmdLancerRegenererProduits_Click(object sender, EventArgs e)
        {
            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize(); // 03/08/2020 PFA_20_44_TablesVptv2020
            strChgtMis.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            RensStruChgtMisFrm(ref strChgtMis);

            string szMsg = "Confirmez-vous le lancement du traitement ?"; // 06/12/2022 PFA_22_111
            if (ClassesDAO.Library.bDialogMess(true, szMsg, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                ClassesDAO.Produits01.LancerRealimenterTableProduitsAndCategorieFamille(ref strChgtMis.strArg);
            }
        }

        /// <summary>
        /// Lets the user choose a dossier and shows its code and name in the deletion fields. The
        /// name is looked up in the GI base with a connection opened just for that lookup.
        /// </summary>
        private void cmdSelectDossierSuppr01_Click(object sender, EventArgs e)
        {
            FrmChoixDossier01 frmChoixDossier01 = new FrmChoixDossier01(ArgumentsDAO, ClassesDAO) ;// 18/08/2020 PFA_20_44_TablesVptv2020
            Tables.TableDossiers tblDossiersWithCode = new Tables.TableDossiers();

            // The chooser's result elements are reset before the flags are set and before the
            // dialog opens.
            frmChoixDossier01.clsChoixDossier03VpdFrm.RazElementsForResultat(); // 19/08/2020 PFA_20_44_TablesVptv2020

            // The three gb...VpdFrm flags are set to true before ShowDialog so that they are in
            // place when the chooser runs.
            frmChoixDossier01.clsChoixDossier03VpdFrm.gbChoixOnDossiersArchivesVpdFrm = true;
            frmChoixDossier01.clsChoixDossier03VpdFrm.gbChoixOnDossiersProspectsOrDevisVpdFrm = true; // 29/09/2022 PFA_22_092
            frmChoixDossier01.clsChoixDossier03VpdFrm.gbChoixOnDossierEntiteVpdFrm = true; // 16/12/2020
            frmChoixDossier01.ShowDialog();
            // Nothing is written unless the chooser reports gbValider and returns a code that is
            // non-empty after szNullVide.
            if (frmChoixDossier01.gbValider)
            {
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frmChoixDossier01.gszCodeDossier)) > 0)
                {
                    // Afficher le code dossier avec le nom du dossier
                    txtCodeDossierSelSuppr01.Text = frmChoixDossier01.gszCodeDossier;

                    // Recherche le nom du dossier avec le code dossier dans la base GI (07/09/2020 PFA_20_44_TablesVptv2020)
                    tblDossiersWithCode.vszDosCodeDossier = frmChoixDossier01.gszCodeDossier;
                    // The GI connection is opened only around the single lookup and closed right
                    // after it.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, (int)SQLRecSetConn.SQLOpenADOConn, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                    // The lookup fills tblDossiersWithCode, whose code field was set just above.
                    ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, tblDossiersWithCode);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                    // The displayed name combines the dossier name, the company name and the code
                    // through szRenvChaineWith3Chaines. Both name fields go through szNullVide
                    // first, so a field left null by the lookup is passed on as that function's
                    // value rather than as null.
                    txtNomDossierSelSuppr01.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tblDossiersWithCode.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(tblDossiersWithCode.vszDosRaisonSociale), frmChoixDossier01.gszCodeDossier);
                }
            }
        }
    }
}
