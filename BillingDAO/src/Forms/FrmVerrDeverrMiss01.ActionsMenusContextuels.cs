/*
 * Handles the form's context-menu actions and sets the window title and rights when the form
 * loads. Each click handler builds a StruGridGenerForm from ArgumentsDAO and ClassesDAO and
 * initializes it. If the form is not read-only, it passes the structure by ref to
 * TransfDatasToStruGridGenerFrm, stores the clicked item's Name in szActionCocherDecocher, and
 * hands the structure to one helper in GestionMissions03, GestionMissions04, GestionCodeProduit11
 * or GestionBudgets09. Handlers named after a header column each call one fixed helper. The grid
 * handler picks a multi-line helper by the item's Name. LoadCollaboAndDroitUtilisateurFrm assigns
 * gbDroitsLectureSeuleFrm, the flag every handler checks before doing anything.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
    public partial class FrmVerrDeverrMiss01 : Form
    {
        /// <summary>
        /// Sets attributes of the reference "activités prévues" for the model on the header column;
        /// the steps here are repeated in the header handlers below, which differ only in the
        /// helper they call.
        /// </summary>
        private void contextMenuChkBoxAttributsRefFactActPrev_Click(object sender, EventArgs e)
        {
            // The structure is created and initialized even on a read-only form, but is then
            // simply dropped, so a read-only click has no effect at all.
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            // Read-only gate: gbDroitsLectureSeuleFrm is assigned in
            // LoadCollaboAndDroitUtilisateurFrm from the rights that match the kind of processing,
            // so every edit in this file depends on that method having run first.
            if (gbDroitsLectureSeuleFrm == false)
            {
                // The structure goes by ref so TransfDatasToStruGridGenerFrm can write the form's
                // data into it before the helper reads it.
                TransfDatasToStruGridGenerFrm(ref structure);
                // The menu item's Name, not its Text, is the action key the helper receives;
                // renaming the item in the designer changes the action. The cast throws
                // InvalidCastException if the sender is not a ToolStripMenuItem.
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueAttributsRefFactActPrevModeleHeaderColumnForForm(ref structure);
            }
        }


        /// <summary>
        /// Same steps as the handler above, for the "modify budget dates" checkbox column; the
        /// item's Name tells the helper whether to check or uncheck.
        /// </summary>
        private void contextMenuChkModifDatesBudget_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueChkModifDatesBudgetHeaderColumnForForm(ref structure);
            }
        }

        /// <summary>
        /// Same steps, for the column that renews the calendar by year; GestionMissions03 does the
        /// work.
        /// </summary>
        private void contextMenuChkRecondPriberelSelonAnnee_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueChkRecondPriberelSelonAnneeHeaderColumnForForm(ref structure);
            }
        }

        /// <summary>
        /// Same steps, for the "lettre de mission" column of the reference "activités prévues";
        /// this group of handlers calls GestionMissions04.
        /// </summary>
        private void contextMenuChkBoxRefFactActPrevLettreMission_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                ClassesDAO.GestionMissions04.CocherDecocherTableauGeneriqueRefFactActPrevLettreMissionHeaderColumnForForm(ref structure);
            }
        }

        /// <summary>
        /// Same steps, for the budget column of the reference "activités prévues".
        /// </summary>
        private void contextMenuChkBoxRefFactActPrevBudget_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                ClassesDAO.GestionMissions04.CocherDecocherTableauGeneriqueRefFactActPrevBudgetHeaderColumnForForm(ref structure);
            }
        }

        /// <summary>
        /// Same steps, for the mission column of the reference "activités prévues".
        /// </summary>
        private void contextMenuChkBoxRefFactActPrevMission_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                ClassesDAO.GestionMissions04.CocherDecocherTableauGeneriqueRefFactActPrevMissionHeaderColumnForForm(ref structure);
            }
        }

        /// <summary>
        /// Same steps, for the "devis/LM" column of the reference "activités prévues".
        /// </summary>
        private void contextMenuChkBoxRefFactActPrevDevisLM_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                ClassesDAO.GestionMissions04.CocherDecocherTableauGeneriqueRefFactActPrevDevisLMHeaderColumnForForm(ref structure);
            }
        }

        /// <summary>
        /// Fills the activation date on the header column; unlike its neighbours it does not set
        /// szActionCocherDecocher, so the helper sees whatever value Initialize left.
        /// </summary>
        private void contextMenuRensRefFactActPrevDateActivation_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);

                // Only the transferred form data reaches this helper; there is no check or uncheck
                // choice for a date.
                ClassesDAO.GestionMissions04.RensRefFactActPrevDateActivationHeaderColumnForForm(ref structure);
            }
        }

        /// <summary>
        /// Checks or unchecks the unlock column; GestionCodeProduit11 does the work, and the same
        /// helper family handles the plain "cocher"/"decocher" grid actions below.
        /// </summary>
        private void contextMenuChkBoxDeverrouillerMiss_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref structure);
            }
        }

        /// <summary>
        /// Assigns the budget type to missions on the header column; the item's Name goes along as
        /// the action even though the helper fills in a value instead of toggling a box.
        /// </summary>
        private void contextMenuChkBoxAffecterTypeBudgMiss_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                ClassesDAO.GestionMissions03.RenseignerTypeBudgMissTableauGeneriqueHeaderColumnForForm(ref structure);
            }
        }

        /// <summary>
        /// Assigns bank details to missions on the header column, with the same steps.
        /// </summary>
        private void contextMenuChkBoxAffecterInfoBancaireMiss_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                ClassesDAO.GestionMissions03.RenseignerInfoBancairesMissTableauGeneriqueHeaderColumnForForm(ref structure);
            }
        }

        /// <summary>
        /// Assigns a mission model on the header column, with the same steps.
        /// </summary>
        private void contextMenuChkBoxAffecterModeleMission_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                ClassesDAO.GestionMissions03.RenseignerModeleMissionTableauGeneriqueHeaderColumnForForm(ref structure);
            }
        }

        /// <summary>
        /// Assigns the calendar on the header column; this is the only header handler that goes to
        /// GestionBudgets09.
        /// </summary>
        private void contextMenuChkBoxAffecterCalendrierPriberel_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                ClassesDAO.GestionBudgets09.RenseignerCalendrierPriberelTableauGeneriqueHeaderColumnForForm(ref structure);
            }
        }

        /// <summary>
        /// Assigns the mission manager on the header column, with the same steps.
        /// </summary>
        private void contextMenuChkBoxAffecterRspMission_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                ClassesDAO.GestionMissions03.RenseignerRspMissionTableauGeneriqueHeaderColumnForForm(ref structure);
            }
        }

        /// <summary>
        /// Grid-wide handler: one menu serves many actions, and the clicked item's Name picks the
        /// multi-line helper that applies the action to the grid's rows.
        /// </summary>
        private void contextMenuGridDeverrouillerFrm_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm structure = new(ArgumentsDAO, ClassesDAO);
            structure.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref structure);
                // The same value is both the switch key and the field the helper reads, so paired
                // check and uncheck entries can share one helper that tells them apart.
                structure.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                // C# string switch is case-sensitive and ordinal, so each key must match its
                // item's Name exactly, including differing casing such as "DeCocher" against
                // "Decocher". A name with no case here does nothing, and no error is shown.
                switch (structure.szActionCocherDecocher)
                {
                    // The key is "AffecterCalendrierPriberel", but the helper called is the
                    // collaborator calendar one in GestionBudgets09, not the one the header
                    // handler uses.
                    case "AffecterCalendrierPriberel":
                        ClassesDAO.GestionBudgets09.RenseignerCalendrierCollTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    // "cocher" and "decocher" go to the same GestionCodeProduit11 helper, which
                    // reads szActionCocherDecocher to choose the direction.
                    case "cocher":
                        ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "decocher":
                        ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "AffecterRspMission":
                        ClassesDAO.GestionMissions03.RenseignerRspMissionTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "AffecterTypeBudgMiss":
                        ClassesDAO.GestionMissions03.RenseignerTypeBudgMissTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "AffecterInfoBancairesMiss":
                        ClassesDAO.GestionMissions03.RenseignerInfoBancairesMissTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "AffecterModeleMission":
                        ClassesDAO.GestionMissions03.RenseignerModeleMissionTableauGeneriqueMultiLinesForForm(ref structure);
                        break;

                    // Each check/uncheck pair from here on shares one helper; only the Name stored
                    // in the structure differs between the two cases.
                    case "CocherChkRecondPriberelSelonAnnee":
                        ClassesDAO.GestionMissions03.CocherDecocherChkRecondPriberelSelonAnneeTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "DeCocherChkRecondPriberelSelonAnnee":
                        ClassesDAO.GestionMissions03.CocherDecocherChkRecondPriberelSelonAnneeTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "CocherChkModifDatesBudget":
                        ClassesDAO.GestionMissions03.CocherDecocherChkModifDatesBudgetTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "DeCocherChkModifDatesBudget":
                        ClassesDAO.GestionMissions03.CocherDecocherChkModifDatesBudgetTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "CocherAttributsFacturationModele":
                        ClassesDAO.GestionMissions03.CocherDecocherAttributsFacturationModeleTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "DecocherAttributsFacturationModele":
                        ClassesDAO.GestionMissions03.CocherDecocherAttributsFacturationModeleTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    
                    case "CocherAttributsRefFactActPrevModele":
                        ClassesDAO.GestionMissions03.CocherDecocherAttributsRefFactActPrevModeleTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "DecocherAttributsRefFactActPrevModele":
                        ClassesDAO.GestionMissions03.CocherDecocherAttributsRefFactActPrevModeleTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    
                    // Four check keys and four uncheck keys for the reference "activités prévues"
                    // map one-to-one onto four GestionMissions04 helpers.
                    case "CocherRefFactActPrevLettreMission":
                        ClassesDAO.GestionMissions04.CocherDecocherRefFactActPrevLettreMissionTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "CocherRefFactActPrevBudget":
                        ClassesDAO.GestionMissions04.CocherDecocherRefFactActPrevBudgetTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "CocherRefFactActPrevMission":
                        ClassesDAO.GestionMissions04.CocherDecocherRefFactActPrevMissionTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "CocherRefFactActPrevDevisLM":
                        ClassesDAO.GestionMissions04.CocherDecocherRefFactActPrevDevisLMTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "DecocherRefFactActPrevLettreMission":
                        ClassesDAO.GestionMissions04.CocherDecocherRefFactActPrevLettreMissionTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "DecocherRefFactActPrevBudget":
                        ClassesDAO.GestionMissions04.CocherDecocherRefFactActPrevBudgetTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "DecocherRefFactActPrevMission":
                        ClassesDAO.GestionMissions04.CocherDecocherRefFactActPrevMissionTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "DecocherRefFactActPrevDevisLM":
                        ClassesDAO.GestionMissions04.CocherDecocherRefFactActPrevDevisLMTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    // The activation-date key reaches its helper with szActionCocherDecocher set,
                    // unlike the header-column version above.
                    case "RensRefFactActPrevDateActivation":
                        ClassesDAO.GestionMissions04.RensRefFactActPrevDateActivationTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    // "RensRefFactActPrevRspMission" goes to the same manager helper as
                    // "AffecterRspMission", so both menu entries have the same effect.
                    case "RensRefFactActPrevRspMission":
                        ClassesDAO.GestionMissions03.RenseignerRspMissionTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    
                    case "CocherChkAvecAttributsModeleBudget":
                        ClassesDAO.GestionMissions03.CocherDecocherChkAvecAttributsModeleBudgetTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "DecocherChkAvecAttributsModeleBudget":
                        ClassesDAO.GestionMissions03.CocherDecocherChkAvecAttributsModeleBudgetTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "CocherChkImportModeleBudget":
                        ClassesDAO.GestionMissions03.CocherDecocherChkImportModeleBudgetTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                    case "DecocherChkImportModeleBudget":
                        ClassesDAO.GestionMissions03.CocherDecocherChkImportModeleBudgetTableauGeneriqueMultiLinesForForm(ref structure);
                        break;
                        
                    // Setting the increase rate goes through a form-side step first; the rows are
                    // updated only when bFixerTauxAugmentationPlanFactFrm returns true for the
                    // structure, with false as its second argument.
                    case "FixerTauxAugmentation":
                        if (bFixerTauxAugmentationPlanFactFrm(ref structure, false) == true)
                        {
                            ClassesDAO.GestionMissions01.FixerTauxAugmentationPlanFactTableauGeneriqueMultiLinesForForm(ref structure);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Loads the user's rights and the entity data, then sets the window title, the read-only
        /// flag and the billing-plan defaults. The database is opened for the record lookups only
        /// and closed before the title is built.
        /// </summary>
        private void LoadCollaboAndDroitUtilisateurFrm()
        {
            // The three other record objects are filled by the lookups below; tableDossiers is
            // used again, with its key set afresh, for the second lookup.
            BillingDAO.ConstantsTypes.StruGestCollOnLoadForm strGestCollOnLoadForm = new();
            BillingDAO.Tables.TableDossiers tableDossiers = new();
            BillingDAO.Tables.TableGroupes tableGroupes = new();
            BillingDAO.Tables.TableGroupeAutre tableGroupeAutre = new();
            BillingDAO.Tables.TableDossierAutre tableDossierAutre = new();
            string szDatasEnteteEct = null;
            string szCodeGroupeFacturation = null;
            string szTitreFenetre = null;
            bool bIsFacturePrevisionnelle = true;

            // The structure must be initialized before the rights loader fills it; the title
            // suffixes and read-only flags read at the end of this method come from it.
            strGestCollOnLoadForm.Initialize();
            ClassesDAO.CoalaIni02.LoadCollaboAndDroitUtilisateurForForm(ArgumentsDAO.strArg, ref strGestCollOnLoadForm, BillingDAO.ConstantsTypes.EnumDroitsUser.Facturation, true, true);

            // The lookups that follow run between this open and the matching close below; moving
            // one after the close would query a closed connection.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // The entity code from the main filter is the lookup key; the found/not-found result
            // is ignored, and the record fields are used either way.
            tableDossiers.vszDosCodeDossier = gStrFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, tableDossiers);

            // Builds the entity text from the entity's name, company name and code; szNullVide is
            // applied to each part before they are combined.
            szDatasEnteteEct = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tableDossiers.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(tableDossiers.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(gStrFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm));

            // The group lookup runs only when the filter holds a non-empty billing group code,
            // with null treated as empty.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(gStrFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation)) > 0)
            {
                tableGroupes.vszGrpCodeGroupe = gStrFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation;
                ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode(ArgumentsDAO.strArg, tableGroupes, tableGroupeAutre, tableDossiers);
                // The group text combines the group label with its code and is used only in the
                // title.
                szCodeGroupeFacturation = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(tableGroupes.vszGrpLibelle), ClassesDAO.CopyLibrary.szNullVide(gStrFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation));
            }
            else
            {
                // An empty group text makes the title builder below leave out the "pour le groupe"
                // clause.
                szCodeGroupeFacturation = "";
            }
            // The entity code is set again just before the lookup that reads it, so that lookup is
            // keyed on the filter's entity whatever the group lookup did with the shared record.
            tableDossiers.vszDosCodeDossier = gStrFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;

            ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithCode(ArgumentsDAO.strArg, tableDossierAutre, tableDossiers);
            // Closed here, before any UI work; the rate read at the end of this method comes from
            // tableDossierAutre, which is already loaded.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

            // Starts empty so an unmatched processing type still gives a string that the appends
            // below can extend.
            szTitreFenetre = "";
            // The processing type sets the title prefix and, through bIsFacturePrevisionnelle,
            // which rights apply. Calendar and budget cases switch it to false; mission, invoice,
            // import and renewal cases keep the default true. An unknown type leaves the prefix
            // empty and the flag true.
            switch (gszTypeTraitement)
            {
                case "RECONDUIRE_CALEND_CLD01":
                    // The year comes from gvlYearSelectionOldFrm through lNullZero, so a null year
                    // shows as "année 0".
                    szTitreFenetre = "Calendrier type : reconduction des calendriers" + " - année " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(gvlYearSelectionOldFrm));
                    bIsFacturePrevisionnelle = false;
                    break;
                case "SUPPRIMER_CALEND_CLD01":
                    szTitreFenetre = "Calendrier type : suppression des calendriers" + " - année " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(gvlYearSelectionOldFrm));
                    bIsFacturePrevisionnelle = false;
                    break;
                case "AFFECTER_CALEND_COLL01":
                    szTitreFenetre = "Collaborateurs : affectation des calendriers" + " - année " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(gvlYearSelectionOldFrm));
                    bIsFacturePrevisionnelle = false;
                    break;
                case "RECONDUIRE_CALEND_COLL01":
                    szTitreFenetre = "Collaborateurs : reconduction des calendriers" + " - année " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(gvlYearSelectionOldFrm));
                    bIsFacturePrevisionnelle = false;
                    break;
                case "SUPPRIMER_CALEND_COLL01":
                    szTitreFenetre = "Collaborateurs : suppression des calendriers" + " - année " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(gvlYearSelectionOldFrm));
                    bIsFacturePrevisionnelle = false;
                    break;
                // From here to the budget cases, no year is shown, but the rights still switch to
                // the calendar/budget side.
                case "MODIF_DATES_BUDG_MISS01":
                    szTitreFenetre = "Modification des dates début et fin de budget";
                    bIsFacturePrevisionnelle = false;
                    break;
                case "IMPORT_MODEL_BUDG_MISS01":
                    szTitreFenetre = "Importer un modèle de budget";
                    bIsFacturePrevisionnelle = false;
                    break;
                case "DEVERROUILLER_BUDGETS01":
                    szTitreFenetre = "Budgets à déverrouiller";
                    bIsFacturePrevisionnelle = false;
                    break;
                case "VERROUILLER_BUDGETS01":
                    szTitreFenetre = "Budgets à verrouiller";
                    bIsFacturePrevisionnelle = false;
                    break;
                case "DECLOTURER_BUDGETS01":
                    szTitreFenetre = "Budgets à déclôturer";
                    bIsFacturePrevisionnelle = false;
                    break;
                case "CLOTURER_BUDGETS01":
                    szTitreFenetre = "Budgets à clôturer";
                    bIsFacturePrevisionnelle = false;
                    break;
                // Mission cases do not touch the flag, so billing rights and the billing title
                // suffix apply.
                case "DEVERROUILLER_MISSIONS01":
                    szTitreFenetre = "Missions à déverrouiller";
                    break;
                case "VERROUILLER_MISSIONS01":
                    szTitreFenetre = "Missions à verrouiller";
                    break;
                case "DECLOTURER_MISSIONS01":
                    szTitreFenetre = "Missions à déclôturer";
                    break;
                case "CLOTURER_MISSIONS01":
                    szTitreFenetre = "Missions à clôturer";
                    break;
                case "SUPPR_FACTURES_PROJET":
                    szTitreFenetre = "Suppression des factures projet";
                    break;
                case "ENVOI_FACTURES_MAIL":
                    szTitreFenetre = "Envoi des factures par mail";
                    break;
                case "CREER_MISSIONS01":
                    // The mission model name is appended as it is; if gszModeleMission is null, C#
                    // concatenation leaves only the fixed text.
                    szTitreFenetre = "Création de la mission " + gszModeleMission;
                    break;
                // The "with" and "without" rules variants share one title; only gszTypeTraitement
                // tells them apart elsewhere.
                case "IMP_PLAN_FACT_MISS_WITH_REGLES":
                    szTitreFenetre = "Importer des plans de facturation";
                    break;
                case "IMP_PLAN_FACT_MISS_WITHOUT_REGLES":
                    szTitreFenetre = "Importer des plans de facturation";
                    break;
                case "IMP_FACTACTPREV_WITH_ACTIVITES":
                    // Only the first character of the label is lowered, giving "Importer les
                    // activités prévues - facturation".
                    szTitreFenetre = "Importer les " + ClassesDAO.Library.szFirstCaracterLower("Activités prévues - facturation");
                    break;
                case "IMP_FACTACTPREV_WITHOUT_ACTIVITES":
                    szTitreFenetre = "Importer les " + ClassesDAO.Library.szFirstCaracterLower("Activités prévues - facturation");
                    break;
                case "MAJ_REFACTACTPREV":
                    szTitreFenetre = "Mettre à jour le référentiel : activités prévues - facturation";
                    break;
                case "RECOND_MISS_AVEC_PLAN01":
                    szTitreFenetre = "Reconduction des missions ayant un plan de facturation";
                    break;
                case "RECOND_MISS_SANS_PLAN01":
                    szTitreFenetre = "Reconduction des missions n'ayant pas de plan de facturation";
                    break;
                default:
                    break;
            }
            // The entity clause is added only when the entity text is non-empty. For example,
            // prefix "Budgets à verrouiller", group text G and entity text E give "Budgets à
            // verrouiller pour le groupe G de l'entité E". Without a group the result is "Budgets
            // à verrouiller pour l'entité E". With no entity text the group is left out too.
            if (Strings.Len(szDatasEnteteEct) > 0)
            {
                if (Strings.Len(szCodeGroupeFacturation) > 0)
                {
                    szTitreFenetre = szTitreFenetre + Strings.Space(1) + "pour le groupe " + szCodeGroupeFacturation + Strings.Space(1) + "de ";
                }
                else
                {
                    szTitreFenetre = szTitreFenetre + Strings.Space(1) + "pour ";
                }
                szTitreFenetre = szTitreFenetre + "l'entité " + szDatasEnteteEct;
            }
            // The suffix and the read-only flag come from the same side, billing or
            // calendar/budget, so the title always matches the rights that gate the handlers
            // above.
            if (bIsFacturePrevisionnelle == true)
            {
                szTitreFenetre += strGestCollOnLoadForm.szFinTitreFenForFact;
                gbDroitsLectureSeuleFrm = strGestCollOnLoadForm.bDroitsLectureSeuleAdmFact;
            }
            else
            {
                szTitreFenetre += strGestCollOnLoadForm.szFinTitreFenForPriberel;
                gbDroitsLectureSeuleFrm = strGestCollOnLoadForm.bDroitsLectureSeuleAdmPriberel;
            }

            // Setting Form.Text shows the finished title in the window's caption bar.
            Text = szTitreFenetre;
            // lfNullZero turns null into 0, so a missing rate and a stored 0 both fall back to 5.
            // Any other stored value, such as 3.5, is used as it is.
            if (ClassesDAO.CopyLibrary.lfNullZero(tableDossierAutre.vlfDodTauxAugmentationReglesPlanFacturation) == 0.0D)
            {
                gvlfTauxAugmentationPlanFact = 5;
            }
            else
            {
                gvlfTauxAugmentationPlanFact = tableDossierAutre.vlfDodTauxAugmentationReglesPlanFacturation;
            }
            // The rounding value is fixed at 5 on every load and does not depend on the entity's
            // data.
            gvlfArrondiPlanFact = 5;
            // Both rule flags are reset to false each time this method runs, so choices made
            // earlier on the form do not survive a reload.
            gbAppliquerReglesCO_Pourcentage = false;
            gbAppliquerOnLignesSelectionneesOnly = false;
        }
    }
}
