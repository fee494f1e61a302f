/*
 * Creates and configures this form's menu items at run time in CreateAllMenusFrm, a method of the
 * partial FrmVerrDeverrMiss01 class. The work runs in two phases. First, each menu field receives
 * a fresh ToolStripMenuItem. Then each item gets a Name, a 270 by 22 Size and a French label, and
 * all but six items get a Click handler that is a method of this form. The second phase reads the
 * fields the first one fills, so the phases must keep that order. No item is added to any strip or
 * drop-down here, so this code does not decide where items appear or in what order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ADODB;


namespace BillingDAO.Forms
{
    public partial class FrmVerrDeverrMiss01 : Form
    {

        /// <summary>
        /// Takes no arguments and returns nothing; its only effect is on the menu fields. Each call
        /// replaces every field with a new item and attaches handlers to the new items only, so a
        /// second call leaves no item subscribed twice. Items from an earlier call keep their
        /// handlers and stay wherever they had been placed. Code that reads these fields, such as
        /// code that puts them into a menu, must run after this method, or it will see null or the
        /// earlier items.
        /// </summary>
        void CreateAllMenusFrm()
        {
            #region Build menus

            // Every field is instantiated before any property is set further down. Moving a
            // configuration line above its field's instantiation would throw a
            // NullReferenceException when that line runs. The mission lock and unlock items are
            // created side by side, as are several other opposite actions in this list.
            MnuVerrouillerLesMissionsToolStripMenuItem = new ToolStripMenuItem();
            MnuDeverrouillerLesMissionsToolStripMenuItem = new ToolStripMenuItem();

            // Closing and reopening missions form a pair separate from the lock pair above, with
            // their own fields and handlers, so changing one pair does not affect the other.
            MnuCloturerLesMissionsToolStripMenuItem = new ToolStripMenuItem();
            MnuDecloturerLesMissionsToolStripMenuItem = new ToolStripMenuItem();

            // A single item that shows every mission; it has no opposite item.
            MnuAfficherToutesLesMissionsToolStripMenuItem = new ToolStripMenuItem();

            // The invoice items start here: an Excel export of the invoice list and an item that
            // shows every invoice.
            MnuExportExcelListeFacturesMailToolStripMenuItem = new ToolStripMenuItem();
            MnuAfficherToutesLesFacturesToolStripMenuItem = new ToolStripMenuItem();

            // Deleting project invoices and sending invoices by mail; the mail item's handler name
            // uses a different casing from the usual pattern, as noted where it is wired.
            MnuSupprimerLesFacturesProjetToolStripMenuItem = new ToolStripMenuItem();
            MnuEnvoyerLesFacturesParMailToolStripMenuItem = new ToolStripMenuItem();

            // Creating missions and importing the mission model, two independent items with their
            // own handlers.
            MnuCreerLesMissionsToolStripMenuItem = new ToolStripMenuItem();
            MnuImporterLeModeleDeMissionToolStripMenuItem = new ToolStripMenuItem();

            // The general check-all and uncheck-all pair. Several other items with these same
            // labels are created further down, but these two are the only ones among them that
            // receive Click handlers in this method.
            MnuCocherToutesLesLignesToolStripMenuItem = new ToolStripMenuItem();
            MnuDecocherToutesLesLignesToolStripMenuItem = new ToolStripMenuItem();

            // First of the items that assign a value to missions: a mission manager here, then a
            // budget type, bank details and a mission model below, each wired to its own handler.
            MnuAffecterUnResponsableMissionToolStripMenuItem = new ToolStripMenuItem();

            MnuAffecterUnTypeBudgetDeMissionToolStripMenuItem = new ToolStripMenuItem();
            MnuAffecterInfoBancairesMissionToolStripMenuItem = new ToolStripMenuItem();

            MnuAffecterUnModeleDeMissionToolStripMenuItem = new ToolStripMenuItem();
            // Reconducting missions; with the increase item and the two print items after it, this
            // closes the mission group before the separator comment.
            MnuReconduireLesMissionsToolStripMenuItem = new ToolStripMenuItem();

            MnuFixerAugmentationToolStripMenuItem = new ToolStripMenuItem();
            MnuImprimerLesMissionsToolStripMenuItem = new ToolStripMenuItem();
            MnuImprimerLesEnvoisDeFactureParMailToolStripMenuItem = new ToolStripMenuItem();

            //======================

            MnuSelectNewDatesBudgetMissionStripMenuItem = new ToolStripMenuItem();
            // Budget-date items: choosing new budget dates, created just above, and updating the
            // data. These field names end in "StripMenuItem" rather than "ToolStripMenuItem", but
            // both kinds are plain ToolStripMenuItem instances.
            MnuMajDatesBudgetMissionStripMenuItem = new ToolStripMenuItem();

            // Importing a budget model. The lock and close pairs that follow mirror the mission
            // pairs but use separate fields and handlers, so a change to a mission action does not
            // carry over to its budget counterpart.
            MnuImportModeleBudgetStripMenuItem = new ToolStripMenuItem();

            // Budget lock and unlock pair.
            MnuVerrouillerLesBudgetsToolStripMenuItem = new ToolStripMenuItem();
            MnuDeverrouillerLesBudgetsToolStripMenuItem = new ToolStripMenuItem();

            // Budget close and reopen pair, the last of the budget items before the calendar
            // separator.
            MnuCloturerLesBudgetsToolStripMenuItem = new ToolStripMenuItem();
            MnuDecloturerLesBudgetsToolStripMenuItem = new ToolStripMenuItem();

            //========================

            MnuAffecterCalendrierCollToolStripMenuItem = new ToolStripMenuItem();
            // The Coll calendar group has three items: assign-create (created just above), delete
            // and reconduct.
            MnuSupprimerCalendrierCollToolStripMenuItem = new ToolStripMenuItem();
            MnuReconduireCalendrierCollToolStripMenuItem = new ToolStripMenuItem();

            // Selecting a calendar is created with the two Cld items, reconduct and erase, even
            // though its field name ends in ForColl.
            MnuSelectUnCalendrierPriberelForCollToolStripMenuItem = new ToolStripMenuItem();
            MnuReconduireCalendrierCldToolStripMenuItem = new ToolStripMenuItem();
            MnuEffacerCalendrierCldToolStripMenuItem = new ToolStripMenuItem();

            //=================

            MnuCocherAllLinesFactActPrevToolStripMenuItem = new ToolStripMenuItem();

            // The FactActPrev check sub-items, one for each reference kind named in their labels:
            // LM, PRIBEREL, Mis and Devis. The check-all item created just above them gets a label
            // in the configuration phase but no Click handler.
            MnuCocherFactActPrevLettreMissionToolStripMenuItem = new ToolStripMenuItem();
            MnuCocherFactActPrevBudgetToolStripMenuItem = new ToolStripMenuItem();
            MnuCocherFactActPrevMissionToolStripMenuItem = new ToolStripMenuItem();
            MnuCocherFactActPrevDevisLMToolStripMenuItem = new ToolStripMenuItem();

            // The FactActPrev uncheck-all item; like its check-all partner, it gets no Click
            // handler below.
            MnuDecocherAllLinesFactActPrevToolStripMenuItem = new ToolStripMenuItem();

            // The uncheck sub-items are created in the same order as the check ones, so each
            // Decocher field lines up with its Cocher field by reference kind.
            MnuDecocherFactActPrevLettreMissionToolStripMenuItem = new ToolStripMenuItem();
            MnuDecocherFactActPrevBudgetToolStripMenuItem = new ToolStripMenuItem();
            MnuDecocherFactActPrevMissionToolStripMenuItem = new ToolStripMenuItem();
            MnuDecocherFactActPrevDevisLMToolStripMenuItem = new ToolStripMenuItem();

            // The activation-date item and the save item for FactActPrev. The first is wired to a
            // handler whose name uses "Rens" where the field uses "Affecter".
            MnuAffecterFactActPrevDateActivationToolStripMenuItem = new ToolStripMenuItem();
            MnuMajDatasFactActPrevToolStripMenuItem = new ToolStripMenuItem();

            //======================

            MnuCocherAllLinesImporterModelePriberelToolStripMenuItem = new ToolStripMenuItem();
            // The ImporterModelePriberel check-all item is created just above and this uncheck-all
            // item here; neither receives a Click handler below.
            MnuDecocherAllLinesImporterModelePriberelToolStripMenuItem = new ToolStripMenuItem();

            // Fields ending in "Frm" rather than "ToolStripMenuItem" are still plain
            // ToolStripMenuItem instances and are configured the same way as the others.
            MnuCocherChkAvecAttributsModeleBudgetFrm = new ToolStripMenuItem();
            MnuDecocherChkAvecAttributsModeleBudgetFrm = new ToolStripMenuItem();

            // For this pair the uncheck field is spelled "DeCocher" with a capital C, and its
            // handler keeps that spelling.
            MnuCocherChkImportModeleBudgetFrm = new ToolStripMenuItem();
            MnuDeCocherChkImportModeleBudgetFrm = new ToolStripMenuItem();

            // The ModifDatesBudget check-all and uncheck-all pair; like the other two check-all
            // pairs outside the general one, they get labels but no handlers.
            MnuCocherAllLinesModifDatesBudgetToolStripMenuItem = new ToolStripMenuItem();
            MnuDecocherAllLinesModifDatesBudgetToolStripMenuItem = new ToolStripMenuItem();

            // The two check items are created together, and their uncheck counterparts come after
            // them, so these pairs are not adjacent in this list.
            MnuCocherChkRecondPriberelSelonAnneeFrm = new ToolStripMenuItem();
            MnuCocherChkModifDatesBudgetFrm = new ToolStripMenuItem();

            // These uncheck fields use "DeCocher", but the handlers wired to them use "Decocher".
            // A rename that follows the field spelling will not match the handler names.
            MnuDeCocherChkRecondPriberelSelonAnneeFrm = new ToolStripMenuItem();
            MnuDeCocherChkModifDatesBudgetFrm = new ToolStripMenuItem();

            //++++++++++ ReconduireCalendrierCld

            MnuReconduireCalendrierCldToolStripMenuItem.Name = "mnuReconduireCalendrierCldToolStripMenuItem";
            // Each item goes through the same four steps: Name, Size, Text and Click. Name is the
            // field name with its first letter lowered. For example, field
            // MnuReconduireCalendrierCldToolStripMenuItem gets
            // "mnuReconduireCalendrierCldToolStripMenuItem". Every item in this method gets Size
            // 270 by 22.
            MnuReconduireCalendrierCldToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            // The Coll reconduct item has the same label. Only Name and handler tell the two
            // apart, so a user who sees both sees identical text.
            MnuReconduireCalendrierCldToolStripMenuItem.Text = "Reconduire les calendriers";
            // The handler name follows the convention most items here use: the field name with its
            // first letter lowered, plus "_Click". The exceptions are pointed out where they
            // occur.
            MnuReconduireCalendrierCldToolStripMenuItem.Click += new System.EventHandler(mnuReconduireCalendrierCldToolStripMenuItem_Click);

            //++++++++++ EffacerCalendrierCld

            MnuEffacerCalendrierCldToolStripMenuItem.Name = "mnuEffacerCalendrierCldToolStripMenuItem";
            MnuEffacerCalendrierCldToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuEffacerCalendrierCldToolStripMenuItem.Text = "Effacer les calendriers";
            // Erasing Cld calendars is labelled "Effacer", while the Coll counterpart uses
            // "Supprimer"; they are different items with different handlers.
            MnuEffacerCalendrierCldToolStripMenuItem.Click += new System.EventHandler(mnuEffacerCalendrierCldToolStripMenuItem_Click);

            //++++++++++ SelectUnCalendrierPriberelForColl

            MnuSelectUnCalendrierPriberelForCollToolStripMenuItem.Name = "mnuSelectUnCalendrierPriberelForCollToolStripMenuItem";
            MnuSelectUnCalendrierPriberelForCollToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuSelectUnCalendrierPriberelForCollToolStripMenuItem.Text = "Sélectionner un calendrier";
            // Label "Sélectionner un calendrier"; no other item in this method shares it.
            MnuSelectUnCalendrierPriberelForCollToolStripMenuItem.Click += new System.EventHandler(mnuSelectUnCalendrierPriberelForCollToolStripMenuItem_Click);

            //++++++++++ AffecterCalendrierColl

            MnuAffecterCalendrierCollToolStripMenuItem.Name = "mnuAffecterCalendrierCollToolStripMenuItem";
            MnuAffecterCalendrierCollToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuAffecterCalendrierCollToolStripMenuItem.Text = "Affecter-créer les calendriers";
            // The label joins assigning and creating into one action, "Affecter-créer", handled by
            // a single handler.
            MnuAffecterCalendrierCollToolStripMenuItem.Click += new System.EventHandler(mnuAffecterCalendrierCollToolStripMenuItem_Click);

            //++++++++++ SupprimerCalendrierColl

            MnuSupprimerCalendrierCollToolStripMenuItem.Name = "mnuSupprimerCalendrierCollToolStripMenuItem";
            MnuSupprimerCalendrierCollToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuSupprimerCalendrierCollToolStripMenuItem.Text = "Supprimer les calendriers";
            // Deleting Coll calendars, the Coll counterpart of the Cld erase item.
            MnuSupprimerCalendrierCollToolStripMenuItem.Click += new System.EventHandler(mnuSupprimerCalendrierCollToolStripMenuItem_Click);

            //++++++++++ ReconduireCalendrierColl

            MnuReconduireCalendrierCollToolStripMenuItem.Name = "mnuReconduireCalendrierCollToolStripMenuItem";
            MnuReconduireCalendrierCollToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuReconduireCalendrierCollToolStripMenuItem.Text = "Reconduire les calendriers";
            // Second item labelled "Reconduire les calendriers"; it is told apart from the Cld one
            // by Name and handler.
            MnuReconduireCalendrierCollToolStripMenuItem.Click += new System.EventHandler(mnuReconduireCalendrierCollToolStripMenuItem_Click);

            //++++++++++ SelectNewDatesBudgetMissionStripMenuItem

            MnuSelectNewDatesBudgetMissionStripMenuItem.Name = "mnuSelectNewDatesBudgetMissionStripMenuItem";
            MnuSelectNewDatesBudgetMissionStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuSelectNewDatesBudgetMissionStripMenuItem.Text = "Choisir de nouvelles dates de budget";
            // Choosing new budget dates is wired on its own, separately from the update item that
            // follows.
            MnuSelectNewDatesBudgetMissionStripMenuItem.Click += new System.EventHandler(mnuSelectNewDatesBudgetMissionStripMenuItem_Click);

            //++++++++++ MajDatesBudgetMissionStripMenuItem

            MnuMajDatesBudgetMissionStripMenuItem.Name = "mnuMajDatesBudgetMissionStripMenuItem";
            MnuMajDatesBudgetMissionStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuMajDatesBudgetMissionStripMenuItem.Text = "Mettre à jour les données";
            // Label "Mettre à jour les données"; the FactActPrev save item further down uses a
            // different label, "Enregistrer les modifications".
            MnuMajDatesBudgetMissionStripMenuItem.Click += new System.EventHandler(mnuMajDatesBudgetMissionStripMenuItem_Click);

            //++++++++++ ImportModeleBudgetStripMenuItem

            MnuImportModeleBudgetStripMenuItem.Name = "mnuImportModeleBudgetStripMenuItem";
            MnuImportModeleBudgetStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuImportModeleBudgetStripMenuItem.Text = "Importer un modèle de budget";
            // Label "Importer un modèle de budget". The ChkImportModeleBudgetFrm pair below uses
            // the nearly identical "Importer le modèle de budget", so the labels alone barely tell
            // these items apart.
            MnuImportModeleBudgetStripMenuItem.Click += new System.EventHandler(mnuImportModeleBudgetStripMenuItem_Click);

            //++++++++++ VerrouillerLesMissions

            MnuVerrouillerLesMissionsToolStripMenuItem.Name = "mnuVerrouillerLesMissionsToolStripMenuItem";
            MnuVerrouillerLesMissionsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuVerrouillerLesMissionsToolStripMenuItem.Text = "Verrouiller les missions";
            // Locking missions; the budget lock item below uses the same label pattern with
            // "budgets".
            MnuVerrouillerLesMissionsToolStripMenuItem.Click += new System.EventHandler(mnuVerrouillerLesMissionsToolStripMenuItem_Click);

            //++++++++++ DeverrouillerLesMissionsToolStripMenuItem

            MnuDeverrouillerLesMissionsToolStripMenuItem.Name = "mnuDeverrouillerLesMissionsToolStripMenuItem";
            MnuDeverrouillerLesMissionsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuDeverrouillerLesMissionsToolStripMenuItem.Text = "Déverrouiller les missions";
            // Unlocking missions, the opposite of the item above.
            MnuDeverrouillerLesMissionsToolStripMenuItem.Click += new System.EventHandler(mnuDeverrouillerLesMissionsToolStripMenuItem_Click);

            //++++++++++ VerrouillerLesBudgets

            MnuVerrouillerLesBudgetsToolStripMenuItem.Name = "mnuVerrouillerLesBudgetsToolStripMenuItem";
            MnuVerrouillerLesBudgetsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuVerrouillerLesBudgetsToolStripMenuItem.Text = "Verrouiller les budgets";
            // Locking budgets, independent of the mission lock item.
            MnuVerrouillerLesBudgetsToolStripMenuItem.Click += new System.EventHandler(mnuVerrouillerLesBudgetsToolStripMenuItem_Click);

            //++++++++++ DeverrouillerLesBudgetsToolStripMenuItem

            MnuDeverrouillerLesBudgetsToolStripMenuItem.Name = "mnuDeverrouillerLesBudgetsToolStripMenuItem";
            MnuDeverrouillerLesBudgetsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuDeverrouillerLesBudgetsToolStripMenuItem.Text = "Déverrouiller les budgets";
            // Unlocking budgets.
            MnuDeverrouillerLesBudgetsToolStripMenuItem.Click += new System.EventHandler(mnuDeverrouillerLesBudgetsToolStripMenuItem_Click);

            //+++ AfficherToutesLesFactures
            MnuAfficherToutesLesFacturesToolStripMenuItem.Name = "mnuAfficherToutesLesFacturesToolStripMenuItem";
            MnuAfficherToutesLesFacturesToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuAfficherToutesLesFacturesToolStripMenuItem.Text = "Afficher toutes les factures";
            // Showing every invoice, the invoice counterpart of the show-all-missions item.
            MnuAfficherToutesLesFacturesToolStripMenuItem.Click += new System.EventHandler(mnuAfficherToutesLesFacturesToolStripMenuItem_Click);

            //++++++++++  Export vers excel
            MnuExportExcelListeFacturesMailToolStripMenuItem.Name = "mnuExportExcelListeFacturesMailToolStripMenuItem";
            MnuExportExcelListeFacturesMailToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuExportExcelListeFacturesMailToolStripMenuItem.Text = "Exporter vers Excel la liste des factures";
            // Exporting the invoice list to Excel.
            MnuExportExcelListeFacturesMailToolStripMenuItem.Click += new System.EventHandler(mnuExportExcelListeFacturesMailToolStripMenuItem_Click);

            //++++++++++ EnvoyerLesFacturesParMail

            MnuEnvoyerLesFacturesParMailToolStripMenuItem.Name = "mnuEnvoyerLesFacturesParMailToolStripMenuItem";
            MnuEnvoyerLesFacturesParMailToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuEnvoyerLesFacturesParMailToolStripMenuItem.Text = "Envoyer les factures par mail";
            // This handler name ends in "_click" with a lower-case c. C# names are case-sensitive,
            // so a search or rename that assumes "_Click" will miss it.
            MnuEnvoyerLesFacturesParMailToolStripMenuItem.Click += new System.EventHandler(mnuEnvoyerLesFacturesParMailToolStripMenuItem_click);

            //++++++++++ SupprimerLesFacturesProjetToolStripMenuItem

            MnuSupprimerLesFacturesProjetToolStripMenuItem.Name = "mnuSupprimerLesFacturesProjetToolStripMenuItem";
            MnuSupprimerLesFacturesProjetToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuSupprimerLesFacturesProjetToolStripMenuItem.Text = "Supprimer les factures projet";
            // Deleting project invoices.
            MnuSupprimerLesFacturesProjetToolStripMenuItem.Click += new System.EventHandler(mnuSupprimerLesFacturesProjetToolStripMenuItem_Click);

            //++++++++++ AfficherToutesLesMissionsToolStripMenuItem

            MnuAfficherToutesLesMissionsToolStripMenuItem.Name = "mnuAfficherToutesLesMissionsToolStripMenuItem";
            MnuAfficherToutesLesMissionsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuAfficherToutesLesMissionsToolStripMenuItem.Text = "Afficher toutes les missions";
            // Showing every mission.
            MnuAfficherToutesLesMissionsToolStripMenuItem.Click += new System.EventHandler(mnuAfficherToutesLesMissionsToolStripMenuItem_Click);

            //++++++++++ CloturerLesBudgetsToolStripMenuItem

            MnuCloturerLesBudgetsToolStripMenuItem.Name = "mnuCloturerLesBudgetsToolStripMenuItem";
            MnuCloturerLesBudgetsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuCloturerLesBudgetsToolStripMenuItem.Text = "Clôturer les budgets";
            // Closing budgets, the budget counterpart of the mission close item.
            MnuCloturerLesBudgetsToolStripMenuItem.Click += new System.EventHandler(mnuCloturerLesBudgetsToolStripMenuItem_Click);

            //++++++++++ DecloturerLesBudgetsToolStripMenuItem

            MnuDecloturerLesBudgetsToolStripMenuItem.Name = "mnuDecloturerLesBudgetsToolStripMenuItem";
            MnuDecloturerLesBudgetsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuDecloturerLesBudgetsToolStripMenuItem.Text = "Déclôturer les budgets";
            // Reopening budgets.
            MnuDecloturerLesBudgetsToolStripMenuItem.Click += new System.EventHandler(mnuDecloturerLesBudgetsToolStripMenuItem_Click);

            //++++++++++ CloturerLesMissionsToolStripMenuItem

            MnuCloturerLesMissionsToolStripMenuItem.Name = "mnuCloturerLesMissionsToolStripMenuItem";
            MnuCloturerLesMissionsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuCloturerLesMissionsToolStripMenuItem.Text = "Clôturer les missions";
            // Closing missions.
            MnuCloturerLesMissionsToolStripMenuItem.Click += new System.EventHandler(mnuCloturerLesMissionsToolStripMenuItem_Click);

            //++++++++++ DecloturerLesMissionsToolStripMenuItem

            MnuDecloturerLesMissionsToolStripMenuItem.Name = "mnuDecloturerLesMissionsToolStripMenuItem";
            MnuDecloturerLesMissionsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuDecloturerLesMissionsToolStripMenuItem.Text = "Déclôturer les missions";
            // Reopening missions.
            MnuDecloturerLesMissionsToolStripMenuItem.Click += new System.EventHandler(mnuDecloturerLesMissionsToolStripMenuItem_Click);

            //++++++++++ CreerLesMissionsToolStripMenuItem

            MnuCreerLesMissionsToolStripMenuItem.Name = "mnuCreerLesMissionsToolStripMenuItem";
            MnuCreerLesMissionsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuCreerLesMissionsToolStripMenuItem.Text = "Créer les missions";
            // Creating missions.
            MnuCreerLesMissionsToolStripMenuItem.Click += new System.EventHandler(mnuCreerLesMissionsToolStripMenuItem_Click);

            //++++++++++ MnuImporterLeModeleDeMissionToolStripMenuItem

            MnuImporterLeModeleDeMissionToolStripMenuItem.Name = "mnuImporterLeModeleDeMissionToolStripMenuItem";
            MnuImporterLeModeleDeMissionToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuImporterLeModeleDeMissionToolStripMenuItem.Text = "Importer le modèle de mission";
            // Importing the mission model; the label says "le modèle", while the assign item below
            // says "un modèle".
            MnuImporterLeModeleDeMissionToolStripMenuItem.Click += new System.EventHandler(mnuImporterLeModeleDeMissionToolStripMenuItem_Click);

            //++++++++++ ReconduireLesMissionsToolStripMenuItem

            MnuReconduireLesMissionsToolStripMenuItem.Name = "mnuReconduireLesMissionsToolStripMenuItem";
            MnuReconduireLesMissionsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuReconduireLesMissionsToolStripMenuItem.Text = "Reconduire les missions";
            // Reconducting missions; the print item further down lists the missions to reconduct.
            MnuReconduireLesMissionsToolStripMenuItem.Click += new System.EventHandler(mnuReconduireLesMissionsToolStripMenuItem_Click);

            //++++++++++ DecocherToutesLesLignesToolStripMenuItem

            MnuDecocherToutesLesLignesToolStripMenuItem.Name = "mnuDecocherToutesLesLignesToolStripMenuItem";
            MnuDecocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuDecocherToutesLesLignesToolStripMenuItem.Text = "Décocher toutes les lignes";
            // Uncheck-all is configured here before check-all, the reverse of their creation
            // order. The order of these steps has no visible effect, because this method adds no
            // item to a collection.
            MnuDecocherToutesLesLignesToolStripMenuItem.Click += new System.EventHandler(mnuDecocherToutesLesLignesToolStripMenuItem_Click);

            //++++++++++ CocherToutesLesLignesToolStripMenuItem

            MnuCocherToutesLesLignesToolStripMenuItem.Name = "mnuCocherToutesLesLignesToolStripMenuItem";
            MnuCocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuCocherToutesLesLignesToolStripMenuItem.Text = "Cocher toutes les lignes";
            // Three other items carry this same check-all label, and three carry the uncheck-all
            // label. Among all of them, only this item and its general uncheck partner are given
            // Click handlers.
            MnuCocherToutesLesLignesToolStripMenuItem.Click += new System.EventHandler(mnuCocherToutesLesLignesToolStripMenuItem_Click);

            //++++++++++ AffecterUnResponsableMissionToolStripMenuItem

            MnuAffecterUnResponsableMissionToolStripMenuItem.Name = "mnuAffecterUnResponsableMissionToolStripMenuItem";
            MnuAffecterUnResponsableMissionToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuAffecterUnResponsableMissionToolStripMenuItem.Text = "Affecter un responsable mission";
            // Assigning a mission manager.
            MnuAffecterUnResponsableMissionToolStripMenuItem.Click += new System.EventHandler(mnuAffecterUnResponsableMissionToolStripMenuItem_Click);

            //++++++++++ MnuAffecterUnTypeBudgetDeMissionToolStripMenuItem

            MnuAffecterUnTypeBudgetDeMissionToolStripMenuItem.Name = "mnuAffecterUnTypeBudgetDeMissionToolStripMenuItem";
            MnuAffecterUnTypeBudgetDeMissionToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuAffecterUnTypeBudgetDeMissionToolStripMenuItem.Text = "Affecter un type de budget de mission";
            // Assigning a mission budget type.
            MnuAffecterUnTypeBudgetDeMissionToolStripMenuItem.Click += new System.EventHandler(mnuAffecterUnTypeBudgetDeMissionToolStripMenuItem_Click);

            //++++++++++ AffecterInfoBancairesMissionToolStripMenuItem

            MnuAffecterInfoBancairesMissionToolStripMenuItem.Name = "mnuAffecterInfoBancairesMissionToolStripMenuItem";
            MnuAffecterInfoBancairesMissionToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuAffecterInfoBancairesMissionToolStripMenuItem.Text = "Affecter une information bancaire";
            // Assigning bank details.
            MnuAffecterInfoBancairesMissionToolStripMenuItem.Click += new System.EventHandler(mnuAffecterInfoBancairesMissionToolStripMenuItem_Click);

            //++++++++++ MnuAffecterUnModeleDeMissionToolStripMenuItem

            MnuAffecterUnModeleDeMissionToolStripMenuItem.Name = "mnuAffecterUnModeleDeMissionToolStripMenuItem";
            MnuAffecterUnModeleDeMissionToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuAffecterUnModeleDeMissionToolStripMenuItem.Text = "Affecter un modèle de mission";
            // Assigning a mission model.
            MnuAffecterUnModeleDeMissionToolStripMenuItem.Click += new System.EventHandler(mnuAffecterUnModeleDeMissionToolStripMenuItem_Click);

            //++++++++++ CocherAllLines

            MnuCocherAllLinesFactActPrevToolStripMenuItem.Name = "mnuCocherAllLinesFactActPrevToolStripMenuItem";
            MnuCocherAllLinesFactActPrevToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            // Only Name, Size and Text are set for this item; no Click handler is attached to it
            // or to its FactActPrev uncheck partner in this method.
            MnuCocherAllLinesFactActPrevToolStripMenuItem.Text = "Cocher toutes les lignes";

            //++++++++++ CocherLettreMission

            MnuCocherFactActPrevLettreMissionToolStripMenuItem.Name = "mnuCocherFactActPrevLettreMissionToolStripMenuItem";
            MnuCocherFactActPrevLettreMissionToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            // The Cocher and Décocher items for LM, PRIBEREL, Mis and Devis share the same Text
            // strings. Only Name and handler distinguish a check item from its matching uncheck
            // item, so both must stay in step when one is renamed.
            MnuCocherFactActPrevLettreMissionToolStripMenuItem.Text = "Réf. LM";
            MnuCocherFactActPrevLettreMissionToolStripMenuItem.Click += new System.EventHandler(mnuCocherFactActPrevLettreMissionToolStripMenuItem_Click);

            //++++++++++ CocherBudgetMission

            MnuCocherFactActPrevBudgetToolStripMenuItem.Name = "mnuCocherFactActPrevBudgetToolStripMenuItem";
            MnuCocherFactActPrevBudgetToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuCocherFactActPrevBudgetToolStripMenuItem.Text = "Réf. PRIBEREL";
            // The field name says Budget while the label reads "Réf. PRIBEREL"; code refers to the
            // item by field or Name, and the user sees only the label.
            MnuCocherFactActPrevBudgetToolStripMenuItem.Click += new System.EventHandler(mnuCocherFactActPrevBudgetToolStripMenuItem_Click);

            //++++++++++ CocherMission

            MnuCocherFactActPrevMissionToolStripMenuItem.Name = "mnuCocherFactActPrevMissionToolStripMenuItem";
            MnuCocherFactActPrevMissionToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuCocherFactActPrevMissionToolStripMenuItem.Text = "Réf. Mis";
            // Checking by the Mis reference.
            MnuCocherFactActPrevMissionToolStripMenuItem.Click += new System.EventHandler(mnuCocherFactActPrevMissionToolStripMenuItem_Click);

            //++++++++++ CocherDevisLM

            MnuCocherFactActPrevDevisLMToolStripMenuItem.Name = "mnuCocherFactActPrevDevisLMToolStripMenuItem";
            MnuCocherFactActPrevDevisLMToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuCocherFactActPrevDevisLMToolStripMenuItem.Text = "Réf. Devis";
            // Checking by the Devis reference; the field name ends in DevisLM while the label
            // shows only "Réf. Devis".
            MnuCocherFactActPrevDevisLMToolStripMenuItem.Click += new System.EventHandler(mnuCocherFactActPrevDevisLMToolStripMenuItem_Click);

            //++++++++++ DécocherAllLines

            MnuDecocherAllLinesFactActPrevToolStripMenuItem.Name = "mnuDecocherAllLinesFactActPrevToolStripMenuItem";
            MnuDecocherAllLinesFactActPrevToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            // This uncheck-all item, like its check-all partner, gets only Name, Size and Text.
            MnuDecocherAllLinesFactActPrevToolStripMenuItem.Text = "Décocher toutes les lignes";

            //++++++++++ DécocherLettreMission

            MnuDecocherFactActPrevLettreMissionToolStripMenuItem.Name = "mnuDecocherFactActPrevLettreMissionToolStripMenuItem";
            MnuDecocherFactActPrevLettreMissionToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuDecocherFactActPrevLettreMissionToolStripMenuItem.Text = "Réf. LM";
            MnuDecocherFactActPrevLettreMissionToolStripMenuItem.Click += new System.EventHandler(mnuDecocherFactActPrevLettreMissionToolStripMenuItem_Click);

            //++++++++++ DécocherBudgetMission

            MnuDecocherFactActPrevBudgetToolStripMenuItem.Name = "mnuDecocherFactActPrevBudgetToolStripMenuItem";
            MnuDecocherFactActPrevBudgetToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuDecocherFactActPrevBudgetToolStripMenuItem.Text = "Réf. PRIBEREL";
            // Unchecking by the PRIBEREL reference; the field uses Budget as in the check item.
            MnuDecocherFactActPrevBudgetToolStripMenuItem.Click += new System.EventHandler(mnuDecocherFactActPrevBudgetToolStripMenuItem_Click);

            //++++++++++ DécocherMission

            MnuDecocherFactActPrevMissionToolStripMenuItem.Name = "mnuDecocherFactActPrevMissionToolStripMenuItem";
            MnuDecocherFactActPrevMissionToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuDecocherFactActPrevMissionToolStripMenuItem.Text = "Réf. Mis";
            MnuDecocherFactActPrevMissionToolStripMenuItem.Click += new System.EventHandler(mnuDecocherFactActPrevMissionToolStripMenuItem_Click);

            //++++++++++ DécocherDevisLM

            MnuDecocherFactActPrevDevisLMToolStripMenuItem.Name = "mnuDecocherFactActPrevDevisLMToolStripMenuItem";
            MnuDecocherFactActPrevDevisLMToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuDecocherFactActPrevDevisLMToolStripMenuItem.Text = "Réf. Devis";
            MnuDecocherFactActPrevDevisLMToolStripMenuItem.Click += new System.EventHandler(mnuDecocherFactActPrevDevisLMToolStripMenuItem_Click);

            //++++++++++ SelectDateActivation

            MnuAffecterFactActPrevDateActivationToolStripMenuItem.Name = "mnuAffecterFactActPrevDateActivationToolStripMenuItem";
            MnuAffecterFactActPrevDateActivationToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuAffecterFactActPrevDateActivationToolStripMenuItem.Text = "Affecter une date d'activation : toutes les lignes";
            // The handler name uses "Rens" where the field uses "Affecter", so a search by the
            // field name will not find this handler.
            MnuAffecterFactActPrevDateActivationToolStripMenuItem.Click += new System.EventHandler(mnuRensFactActPrevDateActivationToolStripMenuItem_Click);

            //++++++++++ MajDatas

            MnuMajDatasFactActPrevToolStripMenuItem.Name = "mnuMajDatasFactActPrevToolStripMenuItem";
            MnuMajDatasFactActPrevToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuMajDatasFactActPrevToolStripMenuItem.Text = "Enregistrer les modifications";
            // Saving the FactActPrev changes.
            MnuMajDatasFactActPrevToolStripMenuItem.Click += new System.EventHandler(mnuMajDatasFactActPrevToolStripMenuItem_Click);


            //++++++++++ FixerAugmentationToolStripMenuItem

            MnuFixerAugmentationToolStripMenuItem.Name = "mnuFixerAugmentationToolStripMenuItem";
            MnuFixerAugmentationToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuFixerAugmentationToolStripMenuItem.Text = "Fixer l'augmentation";
            // Setting the increase.
            MnuFixerAugmentationToolStripMenuItem.Click += new System.EventHandler(mnuFixerAugmentationToolStripMenuItem_Click);

            //++++++++++ ImprimerLesMissionsToolStripMenuItem
            MnuImprimerLesMissionsToolStripMenuItem.Name = "mnuImprimerLesMissionsToolStripMenuItem";
            MnuImprimerLesMissionsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuImprimerLesMissionsToolStripMenuItem.Text = "Imprimer les missions à reconduire";
            // The label narrows this item to missions to be reconducted.
            MnuImprimerLesMissionsToolStripMenuItem.Click += new System.EventHandler(mnuImprimerLesMissionsToolStripMenuItem_Click);

            //++++++++++ ImprimerLesEnvoisDeFactureParMailToolStripMenuItem
            MnuImprimerLesEnvoisDeFactureParMailToolStripMenuItem.Name = "mnuImprimerLesEnvoisDeFactureParMailToolStripMenuItem";
            MnuImprimerLesEnvoisDeFactureParMailToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            MnuImprimerLesEnvoisDeFactureParMailToolStripMenuItem.Text = "Imprimer les envois de facture par mail";
            // Printing the invoice mail sendings.
            MnuImprimerLesEnvoisDeFactureParMailToolStripMenuItem.Click += new System.EventHandler(mnuImprimerLesEnvoisDeFactureParMailToolStripMenuItem_Click);


            //++-+  Importer Modele Budget

            //++++++++++ CocherLigneAll
            MnuCocherAllLinesImporterModelePriberelToolStripMenuItem.Name = "mnuCocherAllLinesImporterModelePriberelToolStripMenuItem";
            MnuCocherAllLinesImporterModelePriberelToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            // Check-all for ImporterModelePriberel; like the FactActPrev and ModifDatesBudget
            // check-all items, it gets a name, size and label but no handler.
            MnuCocherAllLinesImporterModelePriberelToolStripMenuItem.Text = "Cocher toutes les lignes";

            //++++++++++ DécocherLigneAll
            MnuDecocherAllLinesImporterModelePriberelToolStripMenuItem.Name = "mnuDecocherAllLinesImporterModelePriberelToolStripMenuItem";
            MnuDecocherAllLinesImporterModelePriberelToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            // The matching uncheck-all item, also without a handler.
            MnuDecocherAllLinesImporterModelePriberelToolStripMenuItem.Text = "Décocher toutes les lignes";

            //++++++++++ CocherChkAvecAttributsModeleBudgetFrm
            MnuCocherChkAvecAttributsModeleBudgetFrm.Name = "mnuCocherChkAvecAttributsModeleBudgetFrm";
            MnuCocherChkAvecAttributsModeleBudgetFrm.Size = new System.Drawing.Size(270, 22);
            MnuCocherChkAvecAttributsModeleBudgetFrm.Text = "Avec les attributs du modèle de budget";
            // This check item and its uncheck partner share the label "Avec les attributs du
            // modèle de budget" and differ only by Name and handler.
            MnuCocherChkAvecAttributsModeleBudgetFrm.Click += new System.EventHandler(mnuCocherChkAvecAttributsModeleBudgetFrm_Click);

            //++++++++++ DécocherChkAvecAttributsModeleBudgetFrm
            MnuDecocherChkAvecAttributsModeleBudgetFrm.Name = "mnuDecocherChkAvecAttributsModeleBudgetFrm";
            MnuDecocherChkAvecAttributsModeleBudgetFrm.Size = new System.Drawing.Size(270, 22);
            MnuDecocherChkAvecAttributsModeleBudgetFrm.Text = "Avec les attributs du modèle de budget";
            MnuDecocherChkAvecAttributsModeleBudgetFrm.Click += new System.EventHandler(mnuDecocherChkAvecAttributsModeleBudgetFrm_Click);

            //++++++++++ CocherChkImportModeleBudgetFrm                                   
            MnuCocherChkImportModeleBudgetFrm.Name = "mnuCocherChkImportModeleBudgetFrm";
            MnuCocherChkImportModeleBudgetFrm.Size = new System.Drawing.Size(270, 22);
            MnuCocherChkImportModeleBudgetFrm.Text = "Importer le modèle de budget";
            // This check item and its DeCocher partner share the label "Importer le modèle de
            // budget".
            MnuCocherChkImportModeleBudgetFrm.Click += new System.EventHandler(mnuCocherChkImportModeleBudgetFrm_Click);

            //++++++++++ DécocherChkImportModeleBudgetFrm
            MnuDeCocherChkImportModeleBudgetFrm.Name = "mnuDeCocherChkImportModeleBudgetFrm";
            MnuDeCocherChkImportModeleBudgetFrm.Size = new System.Drawing.Size(270, 22);
            MnuDeCocherChkImportModeleBudgetFrm.Text = "Importer le modèle de budget";
            MnuDeCocherChkImportModeleBudgetFrm.Click += new System.EventHandler(mnuDeCocherChkImportModeleBudgetFrm_Click);


            //-----

            //++++++++++ CocherLigneAll
            MnuCocherAllLinesModifDatesBudgetToolStripMenuItem.Name = "mnuCocherAllLinesModifDatesBudgetToolStripMenuItem";
            MnuCocherAllLinesModifDatesBudgetToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            // Check-all for ModifDatesBudget, with no handler attached.
            MnuCocherAllLinesModifDatesBudgetToolStripMenuItem.Text = "Cocher toutes les lignes";


            //++++++++++ DécocherLigneAll
            MnuDecocherAllLinesModifDatesBudgetToolStripMenuItem.Name = "mnuDecocherAllLinesModifDatesBudgetToolStripMenuItem";
            MnuDecocherAllLinesModifDatesBudgetToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            // Uncheck-all for ModifDatesBudget, also with no handler.
            MnuDecocherAllLinesModifDatesBudgetToolStripMenuItem.Text = "Décocher toutes les lignes";

            //++++++++++ CocherChkRecondPriberelSelonAnneeFrm
            MnuCocherChkRecondPriberelSelonAnneeFrm.Name = "mnuCocherChkRecondPriberelSelonAnneeFrm";
            MnuCocherChkRecondPriberelSelonAnneeFrm.Size = new System.Drawing.Size(270, 22);
            MnuCocherChkRecondPriberelSelonAnneeFrm.Text = "Recond Priberel selon année";
            // The Cocher and DeCocher items for ChkRecondPriberelSelonAnneeFrm share this Text and are
            // told apart only by Name and handler.
            MnuCocherChkRecondPriberelSelonAnneeFrm.Click += new System.EventHandler(mnuCocherChkRecondPriberelSelonAnneeFrm_Click);

            //++++++++++ CocherChkModifDatesBudgetFrm
            MnuCocherChkModifDatesBudgetFrm.Name = "mnuCocherChkModifDatesBudgetFrm";
            MnuCocherChkModifDatesBudgetFrm.Size = new System.Drawing.Size(270, 22);
            MnuCocherChkModifDatesBudgetFrm.Text = "Modifier les données";
            // The check and uncheck items for ChkModifDatesBudgetFrm share the label "Modifier les
            // données".
            MnuCocherChkModifDatesBudgetFrm.Click += new System.EventHandler(mnuCocherChkModifDatesBudgetFrm_Click);


            //++++++++++ DécocherChkRecondPriberelSelonAnneeFrm
            MnuDeCocherChkRecondPriberelSelonAnneeFrm.Name = "mnuDeCocherChkRecondPriberelSelonAnneeFrm";
            MnuDeCocherChkRecondPriberelSelonAnneeFrm.Size = new System.Drawing.Size(270, 22);
            MnuDeCocherChkRecondPriberelSelonAnneeFrm.Text = "Recond Priberel selon année";
            // The handler is spelled "Decocher" while the field uses "DeCocher".
            MnuDeCocherChkRecondPriberelSelonAnneeFrm.Click += new System.EventHandler(mnuDecocherChkRecondPriberelSelonAnneeFrm_Click);

            //++++++++++ DécocherChkModifDatesBudgetFrm
            MnuDeCocherChkModifDatesBudgetFrm.Name = "mnuDeCocherChkModifDatesBudgetFrm";
            MnuDeCocherChkModifDatesBudgetFrm.Size = new System.Drawing.Size(270, 22);
            MnuDeCocherChkModifDatesBudgetFrm.Text = "Modifier les données";
            // The same spelling difference applies here: field "DeCocher", handler "Decocher".
            MnuDeCocherChkModifDatesBudgetFrm.Click += new System.EventHandler(mnuDecocherChkModifDatesBudgetFrm_Click);

            //+++==========

            #endregion
        }

    }
}
