/*
 * Builds the right-click menus for a grid and for several of its checkbox columns, and turns a
 * menu click into a call on ClassesDAO.GestionMissions03. Each menu item carries its action key in
 * Name. The header menus always get fixed check-all/uncheck-all items, while the grid menu's items
 * depend on the current treatment type. TransfDatasToStruGridGenerFrm packs the form's state into
 * a StruGridGenerForm: filters, the grid, every context menu, the counter label, the treatment
 * type and the column numbers that type uses. The click handlers at the end build that object,
 * copy the clicked item's Name into szActionCocherDecocher after the transfer, and hand it on by
 * ref, unless the form is read-only.
 */
using BillingDAO.ConstantsTypes;
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Security.Cryptography;
using ADODB;

using System.Net.Mail;
using System.Security.Policy;
using System.Net.NetworkInformation;
using System.Linq.Expressions;


namespace BillingDAO.Forms
{
    public partial class FrmVerrDeverrMiss01 : Form
    {

        /// <summary>
        /// Menu pour tout cocher ou décocher la colonne Recond Priberel selon année
        /// </summary>
        private void InitialiseContextMenuStripChkRecondPriberelSelonAnneeFrm()
        {
            // Emptying the menu first means a repeated call rebuilds the two items instead of
            // appending copies, and the discarded items take their Click subscriptions with them.
            ContextMenuChkRecondPriberelSelonAnnee.Items.Clear();

            // Condition 1 : tout cocher
            ToolStripMenuItem mnuCochContextRecondPriberelSelonAnnee = new ToolStripMenuItem();
            // The Name, not the Text, is the action key. The same string is also given to an item
            // of the grid menu for MODIF_DATES_BUDG_MISS01, so both menus use one action string
            // for this column.
            mnuCochContextRecondPriberelSelonAnnee.Name = "CocherChkRecondPriberelSelonAnnee";
            mnuCochContextRecondPriberelSelonAnnee.Text = "Tout cocher 'Recond Priberel selon année'";
            ContextMenuChkRecondPriberelSelonAnnee.Items.Add(mnuCochContextRecondPriberelSelonAnnee);
            // Both items of this menu subscribe the same handler, and the only per-item
            // information it receives is the sender, so the item's Name is what separates "cocher"
            // from "décocher".
            mnuCochContextRecondPriberelSelonAnnee.Click += contextMenuChkRecondPriberelSelonAnnee_Click;

            // Condition 2 : tout décocher
            mnuCochContextRecondPriberelSelonAnnee = new ToolStripMenuItem();
            // The variable now points at a new item; the first item stays in the menu together
            // with its subscription.
            mnuCochContextRecondPriberelSelonAnnee.Name = "DeCocherChkRecondPriberelSelonAnnee";
            mnuCochContextRecondPriberelSelonAnnee.Text = "Tout décocher 'Recond Priberel selon année'";
            ContextMenuChkRecondPriberelSelonAnnee.Items.Add(mnuCochContextRecondPriberelSelonAnnee);
            mnuCochContextRecondPriberelSelonAnnee.Click += contextMenuChkRecondPriberelSelonAnnee_Click;
        }

        /// <summary>
        /// Menu pour tout cocher ou décocher la colonne 'Réf. Priberel'
        /// </summary>
        private void InitialiseContextMenuStripChkBoxRefFactActPrevBudgetFrm()
        {
            // Same pattern as the other header menus: clear, then add one check-all item and one
            // uncheck-all item, both wired to the same handler.
            ContextMenuChkBoxRefFactActPrevBudget.Items.Clear();

            // Condition 1 : tout cocher
            ToolStripMenuItem mnuCochContextRefFactActPrevBudget = new ToolStripMenuItem();
            // This Name, and the uncheck Name below, are also used by the grid-menu items for
            // MAJ_REFACTACTPREV, so checking this column from the header or from the grid menu
            // produces the same action string.
            mnuCochContextRefFactActPrevBudget.Name = "CocherRefFactActPrevBudget";
            mnuCochContextRefFactActPrevBudget.Text = "Tout cocher 'Réf. PRIBEREL'";
            ContextMenuChkBoxRefFactActPrevBudget.Items.Add(mnuCochContextRefFactActPrevBudget);
            mnuCochContextRefFactActPrevBudget.Click += contextMenuChkBoxRefFactActPrevBudget_Click;

            // Condition 2 : tout décocher
            mnuCochContextRefFactActPrevBudget = new ToolStripMenuItem();
            mnuCochContextRefFactActPrevBudget.Name = "DecocherRefFactActPrevBudget";
            mnuCochContextRefFactActPrevBudget.Text = "Tout décocher 'Réf. PRIBEREL'";
            ContextMenuChkBoxRefFactActPrevBudget.Items.Add(mnuCochContextRefFactActPrevBudget);
            mnuCochContextRefFactActPrevBudget.Click += contextMenuChkBoxRefFactActPrevBudget_Click;
        }

        /// <summary>
        /// Menu pour tout cocher ou décocher la colonne 'Réf. Mission'
        /// </summary>
        private void InitialiseContextMenuStripChkBoxRefFactActPrevMissionFrm()
        {
            // Same clear-then-add pattern; the displayed text uses the short label 'Réf. Mis',
            // matching the grid menu's wording for MAJ_REFACTACTPREV.
            ContextMenuChkBoxRefFactActPrevMission.Items.Clear();

            // Condition 1 : tout cocher
            ToolStripMenuItem mnuCochContextRefFactActPrevMission = new ToolStripMenuItem();
            // Shared with the grid menu's MAJ_REFACTACTPREV item of the same Name, as are the
            // other Réf. column names.
            mnuCochContextRefFactActPrevMission.Name = "CocherRefFactActPrevMission";
            mnuCochContextRefFactActPrevMission.Text = "Tout cocher 'Réf. Mis'";
            ContextMenuChkBoxRefFactActPrevMission.Items.Add(mnuCochContextRefFactActPrevMission);
            mnuCochContextRefFactActPrevMission.Click += contextMenuChkBoxRefFactActPrevMission_Click;

            // Condition 2 : tout décocher
            mnuCochContextRefFactActPrevMission = new ToolStripMenuItem();
            mnuCochContextRefFactActPrevMission.Name = "DecocherRefFactActPrevMission";
            mnuCochContextRefFactActPrevMission.Text = "Tout décocher 'Réf. Mis'";
            ContextMenuChkBoxRefFactActPrevMission.Items.Add(mnuCochContextRefFactActPrevMission);
            mnuCochContextRefFactActPrevMission.Click += contextMenuChkBoxRefFactActPrevMission_Click;
        }

        /// <summary>
        /// Menu pour tout cocher ou décocher la colonne 'Réf. Devis'
        /// </summary>
        private void InitialiseContextMenuStripChkBoxRefFactActPrevDevisLMFrm()
        {
            // None of the grid-menu items built in InitialiseContextMenuStripGridDeverrouillerFrm
            // carries these two Names, unlike the LM, PRIBEREL and Mis columns.
            ContextMenuChkBoxRefFactActPrevDevisLM.Items.Clear();

            // Condition 1 : tout cocher
            ToolStripMenuItem mnuCochContextRefFactActPrevDevisLM = new ToolStripMenuItem();
            mnuCochContextRefFactActPrevDevisLM.Name = "CocherRefFactActPrevDevisLM";
            mnuCochContextRefFactActPrevDevisLM.Text = "Tout cocher 'Réf. Devis'";
            ContextMenuChkBoxRefFactActPrevDevisLM.Items.Add(mnuCochContextRefFactActPrevDevisLM);
            mnuCochContextRefFactActPrevDevisLM.Click += contextMenuChkBoxRefFactActPrevDevisLM_Click;

            // Condition 2 : tout décocher
            mnuCochContextRefFactActPrevDevisLM = new ToolStripMenuItem();
            mnuCochContextRefFactActPrevDevisLM.Name = "DecocherRefFactActPrevDevisLM";
            mnuCochContextRefFactActPrevDevisLM.Text = "Tout décocher 'Réf. Devis'";
            ContextMenuChkBoxRefFactActPrevDevisLM.Items.Add(mnuCochContextRefFactActPrevDevisLM);
            mnuCochContextRefFactActPrevDevisLM.Click += contextMenuChkBoxRefFactActPrevDevisLM_Click;
        }

        /// <summary>
        /// Menu pour affecter une date d'activation
        /// </summary>
        private void InitialiseContextMenuStripRensRefFactActPrevDateActivationFrm()
        {
            // This menu holds a single item, so its handler only ever receives this one Name. The
            // same Name is given to a grid-menu item for MAJ_REFACTACTPREV, whose text adds "aux
            // lignes sélectionnées".
            ContextMenuRensRefFactActPrevDateActivation.Items.Clear();

            // Condition 1 : affecter une date d'activation
            ToolStripMenuItem mnuCochContextRefFactActPrevDateActivation = new ToolStripMenuItem();
            mnuCochContextRefFactActPrevDateActivation.Name = "RensRefFactActPrevDateActivation";
            mnuCochContextRefFactActPrevDateActivation.Text = "Affecter une date d'activation";
            ContextMenuRensRefFactActPrevDateActivation.Items.Add(mnuCochContextRefFactActPrevDateActivation);
            mnuCochContextRefFactActPrevDateActivation.Click += contextMenuRensRefFactActPrevDateActivation_Click;
        }

        /// <summary>
        /// Menu pour tout cocher ou décocher la colonne 'Réf. Lettre MIssion'
        /// </summary>
        private void InitialiseContextMenuStripChkBoxRefFactActPrevLettreMissionFrm()
        {
            // Same clear-then-add pattern for the 'Réf. LM' column.
            ContextMenuChkBoxRefFactActPrevLettreMission.Items.Clear();

            // Condition 1 : tout cocher
            ToolStripMenuItem mnuCochContextRefFactActPrevLettreMission = new ToolStripMenuItem();
            // Shared with the grid menu's MAJ_REFACTACTPREV item, which uses the same 'Réf. LM'
            // label.
            mnuCochContextRefFactActPrevLettreMission.Name = "CocherRefFactActPrevLettreMission";
            mnuCochContextRefFactActPrevLettreMission.Text = "Tout cocher 'Réf. LM'";
            ContextMenuChkBoxRefFactActPrevLettreMission.Items.Add(mnuCochContextRefFactActPrevLettreMission);
            mnuCochContextRefFactActPrevLettreMission.Click += contextMenuChkBoxRefFactActPrevLettreMission_Click;

            // Condition 2 : tout décocher
            mnuCochContextRefFactActPrevLettreMission = new ToolStripMenuItem();
            mnuCochContextRefFactActPrevLettreMission.Name = "DecocherRefFactActPrevLettreMission";
            mnuCochContextRefFactActPrevLettreMission.Text = "Tout décocher 'Réf. LM'";
            ContextMenuChkBoxRefFactActPrevLettreMission.Items.Add(mnuCochContextRefFactActPrevLettreMission);
            mnuCochContextRefFactActPrevLettreMission.Click += contextMenuChkBoxRefFactActPrevLettreMission_Click;
        }

        /// <summary>
        /// Rebuilds the grid's own right-click menu in two stages: first the generic check/uncheck
        /// pair, unless the form's treatment type replaces it with column-specific items; then the
        /// extra items for the argument's treatment type. The second stage reads
        /// strGridGenerFormArg.szTypeTraitement, which TransfDatasToStruGridGenerFrm copies from
        /// gszTypeTraitement, so the argument should be populated first for both stages to see the
        /// same type. A type that matches no case in either switch gets only the generic pair.
        /// </summary>
        private void InitialiseContextMenuStripGridDeverrouillerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Déclaration variables locales
            ToolStripMenuItem mnuCochContext;
            // Texts are built by suffixing. For example, "Cocher" + szTexteFinSelectionLes gives
            // "Cocher les lignes sélectionnées", and "Affecter un calendrier" +
            // szTexteFinSelectionAux gives "Affecter un calendrier aux lignes sélectionnées". The
            // leading spaces in these pieces supply the word gaps.
            string szTexteFinSelection = " lignes sélectionnées";
            string szTexteFinSelectionLes = " les" + szTexteFinSelection;
            string szTexteFinSelectionAux = " aux" + szTexteFinSelection;
            // Starts true, so every type not switched off below keeps the generic pair. That
            // includes RECONDUIRE_CALEND_CLD01, SUPPRIMER_CALEND_COLL01 and any type without a
            // case.
            bool bInitialiseMenuCochDecoch = true;

            ContextMenuChkBoxGridDeverrouillerFrm.Items.Clear();

            // Condition 1 : Cochage décochage ligne du tableau
            switch (gszTypeTraitement)
            {
                // These three types get their own column-specific check/uncheck items in the
                // second switch, so the generic pair is dropped for them.
                case "MODIF_DATES_BUDG_MISS01":
                    bInitialiseMenuCochDecoch = false;
                    break;
                case "IMPORT_MODEL_BUDG_MISS01":
                    bInitialiseMenuCochDecoch = false;
                    break;
                case "MAJ_REFACTACTPREV":
                    bInitialiseMenuCochDecoch = false;
                    break;
                // These two cases change nothing and leave the flag at its default of true.
                case "RECONDUIRE_CALEND_CLD01":
                    break;
                case "SUPPRIMER_CALEND_COLL01":
                    break;
            }

            if (bInitialiseMenuCochDecoch)
            {
                // Cocher les lignes sélectionnées
                mnuCochContext = new ToolStripMenuItem();
                mnuCochContext.Name = "cocher";
                mnuCochContext.Text = "Cocher" + szTexteFinSelectionLes;
                ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                // Every item in this menu subscribes contextMenuGridDeverrouillerFrm_Click, so the
                // item's Name is the only thing that tells the handler which action was chosen.
                mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                // Décocher les lignes sélectionnées
                mnuCochContext = new ToolStripMenuItem();
                mnuCochContext.Name = "decocher";
                mnuCochContext.Text = "Décocher" + szTexteFinSelectionLes;
                ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;
            }

            // Within each case, items appear in the menu in the order they are added here.
            switch (strGridGenerFormArg.szTypeTraitement)
            {
                // Condition X : AFFECTER_CALEND_COLL01
                case "AFFECTER_CALEND_COLL01":
                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "AffecterCalendrierPriberel";
                    mnuCochContext.Text = "Affecter un calendrier" + szTexteFinSelectionAux;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;
                    break;
                // Condition X : CREER_MISSIONS01
                case "CREER_MISSIONS01":
                    // CREER_MISSIONS01 offers three bulk assignments. Their target columns (3, 7
                    // and 8) are set by TransfDatasToStruGridGenerFrm for this same type.
                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "AffecterRspMission";
                    mnuCochContext.Text = "Affecter un responsable mission" + szTexteFinSelectionAux;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "AffecterTypeBudgMiss";
                    mnuCochContext.Text = "Affecter un type de budget de mission" + szTexteFinSelectionAux;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "AffecterInfoBancairesMiss";
                    mnuCochContext.Text = "Affecter une banque par défaut" + szTexteFinSelectionAux;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;
                    break;
                // Condition X : MODIF_DATES_BUDG_MISS01
                case "MODIF_DATES_BUDG_MISS01":
                    // Takes the place of the generic pair dropped above. It adds separate
                    // check/uncheck items for the 'Modifier les données' column (14) and the
                    // 'Recond Priberel selon année' column (13). The latter pair reuses the Names
                    // of the header menu built by
                    // InitialiseContextMenuStripChkRecondPriberelSelonAnneeFrm.
                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "CocherChkModifDatesBudget";
                    mnuCochContext.Text = "Cocher 'Modifier les données' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "DeCocherChkModifDatesBudget";
                    mnuCochContext.Text = "Décocher 'Modifier les données' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "CocherChkRecondPriberelSelonAnnee";
                    mnuCochContext.Text = "Cocher 'Recond Priberel selon année' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "DeCocherChkRecondPriberelSelonAnnee";
                    mnuCochContext.Text = "Décocher 'Recond Priberel selon année' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;
                    break;
                // The WITH and WITHOUT variants of this import build identical items, and
                // TransfDatasToStruGridGenerFrm gives both the same columns: model at 7, billing
                // attributes at 8.
                case "IMP_PLAN_FACT_MISS_WITH_REGLES":
                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "AffecterModeleMission";
                    mnuCochContext.Text = "Affecter un modèle de mission" + szTexteFinSelectionAux;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "CocherAttributsFacturationModele";
                    mnuCochContext.Text = "Cocher 'Attr. factur. Modèle' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "DecocherAttributsFacturationModele";
                    mnuCochContext.Text = "Décocher 'Attr. factur. Modèle' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;
                    break;
                case "IMP_PLAN_FACT_MISS_WITHOUT_REGLES":
                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "AffecterModeleMission";
                    mnuCochContext.Text = "Affecter un modèle de mission" + szTexteFinSelectionAux;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "CocherAttributsFacturationModele";
                    mnuCochContext.Text = "Cocher 'Attr. factur. Modèle' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "DecocherAttributsFacturationModele";
                    mnuCochContext.Text = "Décocher 'Attr. factur. Modèle' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;
                    break;
                // Same layout as the IMP_PLAN_FACT cases, except that the check/uncheck pair
                // targets the 'Ref. act. prévues' attributes column (9) instead of the billing
                // attributes column (8). The WITHOUT variant below is identical.
                case "IMP_FACTACTPREV_WITH_ACTIVITES":
                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "AffecterModeleMission";
                    mnuCochContext.Text = "Affecter un modèle de mission" + szTexteFinSelectionAux;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "CocherAttributsRefFactActPrevModele";
                    mnuCochContext.Text = "Cocher 'Attributs 'Ref. act. prévues' du modèle' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "DecocherAttributsRefFactActPrevModele";
                    mnuCochContext.Text = "Décocher 'Attributs 'Ref. act. prévues' du modèle' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;
                    break;
                case "IMP_FACTACTPREV_WITHOUT_ACTIVITES":
                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "AffecterModeleMission";
                    mnuCochContext.Text = "Affecter un modèle de mission" + szTexteFinSelectionAux;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "CocherAttributsRefFactActPrevModele";
                    mnuCochContext.Text = "Cocher 'Attributs 'Ref. act. prévues' du modèle' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "DecocherAttributsRefFactActPrevModele";
                    mnuCochContext.Text = "Décocher 'Attributs 'Ref. act. prévues' du modèle' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;
                    break;
                // Replaces the generic pair with per-column items for the three Réf. columns. The
                // three check items come first, then the three uncheck items, followed by two
                // assignment items.
                case "MAJ_REFACTACTPREV":
                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "CocherRefFactActPrevLettreMission";
                    mnuCochContext.Text = "Cocher 'Réf. LM' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "CocherRefFactActPrevBudget";
                    mnuCochContext.Text = "Cocher 'Réf. PRIBEREL' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "CocherRefFactActPrevMission";
                    mnuCochContext.Text = "Cocher 'Réf. Mis' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "DecocherRefFactActPrevLettreMission";
                    mnuCochContext.Text = "Décocher 'Réf. LM' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "DecocherRefFactActPrevBudget";
                    mnuCochContext.Text = "Décocher 'Réf. PRIBEREL' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "DecocherRefFactActPrevMission";
                    mnuCochContext.Text = "Décocher 'Réf. Mis' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    // Shares its Name with the single item of the date-activation header menu.
                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "RensRefFactActPrevDateActivation";
                    mnuCochContext.Text = "Affecter une date d'activation" + szTexteFinSelectionAux;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    // Named RensRefFactActPrevRspMission rather than AffecterRspMission as in
                    // CREER_MISSIONS01, so the two treatment types send different action keys. For
                    // this type the responsible column is 11.
                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "RensRefFactActPrevRspMission";
                    mnuCochContext.Text = "Affecter un responsable mission" + szTexteFinSelectionAux;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;
                    break;
                // The check items come before the uncheck items. For this type the attributes
                // column is 15 and the import column is 16.
                case "IMPORT_MODEL_BUDG_MISS01":
                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "CocherChkAvecAttributsModeleBudget";
                    mnuCochContext.Text = "Cocher 'Avec les attributs du modèle de budget' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "CocherChkImportModeleBudget";
                    mnuCochContext.Text = "Cocher 'Importer le modèle de budget' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "DecocherChkAvecAttributsModeleBudget";
                    mnuCochContext.Text = "Décocher 'Avec les attributs du modèle de budget' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;

                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "DecocherChkImportModeleBudget";
                    mnuCochContext.Text = "Décocher 'Importer le modèle de budget' pour" + szTexteFinSelectionLes;
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;
                    break;
                case "RECOND_MISS_AVEC_PLAN01":
                    mnuCochContext = new ToolStripMenuItem();
                    mnuCochContext.Name = "FixerTauxAugmentation";
                    // This text gets no selection suffix and does not mention the selected rows,
                    // unlike every other item in this menu.
                    mnuCochContext.Text = "Fixer le taux d'augmentation";
                    ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuCochContext);
                    mnuCochContext.Click += contextMenuGridDeverrouillerFrm_Click;
                    break;
            }
        }

        /// <summary>
        /// Replaces the argument with a fresh, initialised StruGridGenerForm and fills it from the
        /// form's fields, so anything a caller set on the argument beforehand is discarded. Callers
        /// must therefore set their own values, such as szActionCocherDecocher, after this call.
        /// The closing switch supplies the column numbers that the grid logic uses for the current
        /// treatment type.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;

            strGridGenerFormArg.strFiltrePrcp01 = gStrFiltrePrcp01;

            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();

            // Controls are reference objects, so these assignments hand over the form's live grid,
            // menus and counter label rather than copies, and changes made through the object show
            // on the form.
            strGridGenerFormArg.grdDataGrid = dtgGrid;

            strGridGenerFormArg.contextMenuForChkBoxDeverrouMission = ContextMenuChkBoxDeverrouillerFrm;
            strGridGenerFormArg.contextMenuForChkBoxAffecterRspMission = ContextMenuChkBoxAffecterRspMissionFrm;
            strGridGenerFormArg.contextMenuForChkBoxAffecterCalendrierPriberel = ContextMenuChkBoxAffecterCalendrierPriberelFrm;
            strGridGenerFormArg.contextMenuForChkBoxAffecterTypeBudgMiss = ContextMenuChkBoxAffecterTypeBudgMisFrm;
            strGridGenerFormArg.contextMenuForChkBoxAffecterInfoBancairesMiss = ContextMenuChkBoxAffecterInfoBancairesFrm;
            // This slot receives the grid menu built by
            // InitialiseContextMenuStripGridDeverrouillerFrm.
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = ContextMenuChkBoxGridDeverrouillerFrm;
            strGridGenerFormArg.contextMenuForChkBoxAffecterModPlanFact = ContextMenuChkBoxAffecterModeleMissionFrm;
            strGridGenerFormArg.contextMenuForChkBoxAttributsFacturationModele = ContextMenuChkBoxAttributsFacturationModele;
            strGridGenerFormArg.contextMenuForChkBoxAttributsRefFactActPrevModele = ContextMenuChkBoxAttributsRefFactActPrevModele;
            strGridGenerFormArg.contextMenuForChkBoxRefFactActPrevLettreMission = ContextMenuChkBoxRefFactActPrevLettreMission;
            strGridGenerFormArg.contextMenuForChkBoxRefFactActPrevBudget = ContextMenuChkBoxRefFactActPrevBudget;
            strGridGenerFormArg.contextMenuForChkBoxRefFactActPrevMission = ContextMenuChkBoxRefFactActPrevMission;
            strGridGenerFormArg.contextMenuForChkBoxRefFactActPrevDevisLM = ContextMenuChkBoxRefFactActPrevDevisLM;
            strGridGenerFormArg.contextMenuForRensRefFactActDateActivation = ContextMenuRensRefFactActPrevDateActivation;
            strGridGenerFormArg.contextMenuChkAvecAttributsModeleBudget = ContextMenuChkAvecAttributsModeleBudgetFrm;
            strGridGenerFormArg.contextMenuChkImportModeleBudget = ContextMenuChkImportModeleBudgetFrm;
            strGridGenerFormArg.contextMenuChkRecondPriberelSelonAnnee = ContextMenuChkRecondPriberelSelonAnnee;
            strGridGenerFormArg.contextMenuChkModifDatesBudget = ContextMenuChkModifDatesBudget;

            strGridGenerFormArg.lblCompteur = lblCompteur01;

            // Must stay after the strFiltrePrcp01 assignment above, because it reads the entity
            // code and the billing group back out of that filter.
            strGridGenerFormArg.szCodeEntiteFrm = strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            strGridGenerFormArg.szCodeGroupeFrm = strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation;

            // This is the value that the second switch of
            // InitialiseContextMenuStripGridDeverrouillerFrm reads.
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;

            // Defaults for mission creation and billing-plan work are copied from form-level
            // fields into the nested strAddMissionGrid01.
            strGridGenerFormArg.strAddMissionGrid01.szCodeModeleFrm = gszModeleMission;
            strGridGenerFormArg.strAddMissionGrid01.bAfficherToutesMissions = gbAfficherToutesMissions;
            strGridGenerFormArg.strAddMissionGrid01.bAfficherToutesFactures = gbAfficherToutesFactures;
            strGridGenerFormArg.strAddMissionGrid01.enumTypeAugmHonorMissDefFrm = gEnumTypeAugmHonorMiss;
            strGridGenerFormArg.strAddMissionGrid01.vlfMontantPlanFactDefFrm = gvlfMontantPlanFact;
            strGridGenerFormArg.strAddMissionGrid01.vlfTauxAugmentationPlanFactDefFrm = gvlfTauxAugmentationPlanFact;
            strGridGenerFormArg.strAddMissionGrid01.vlfArrondiPlanFactDefFrm = gvlfArrondiPlanFact;
            strGridGenerFormArg.strAddMissionGrid01.bAppliquerReglesCO_PourcentageDefFrm = gbAppliquerReglesCO_Pourcentage;
            strGridGenerFormArg.strAddMissionGrid01.bAppliquerOnLignesSelectionneesOnlyDefFrm = gbAppliquerOnLignesSelectionneesOnly;

            // The same gvlYearSelectionOldFrm value goes to both strAffRecondCldPriberelColl and
            // strAffRecondCldPriberelCld.
            strGridGenerFormArg.strAffRecondCldPriberelColl.vlYearSelectionOldFrm = gvlYearSelectionOldFrm;
            strGridGenerFormArg.strAffRecondCldPriberelCld.vlYearSelectionOldFrm = gvlYearSelectionOldFrm;

            // Sets column numbers per treatment type. A type with no case keeps whatever
            // Initialize put in lNoColCocherDecocher and in the nested column fields.
            switch (gszTypeTraitement)
            {
                // Condition X : RECONDUIRE_CALEND_CLD01
                case "RECONDUIRE_CALEND_CLD01":
                    // The CLD01 calendar types use column 2, and the COLL01 types below use column
                    // 4.
                    strGridGenerFormArg.lNoColCocherDecocher = 2;
                    break;
                // Condition X : SUPPRIMER_CALEND_CLD01
                case "SUPPRIMER_CALEND_CLD01":
                    strGridGenerFormArg.lNoColCocherDecocher = 2;
                    break;
                // Condition X : AFFECTER_CALEND_COLL01
                case "AFFECTER_CALEND_COLL01":
                    strGridGenerFormArg.lNoColCocherDecocher = 4;
                    break;
                // Condition X : RECONDUIRE_CALEND_COLL01
                case "RECONDUIRE_CALEND_COLL01":
                    strGridGenerFormArg.lNoColCocherDecocher = 4;
                    break;
                // Condition X : SUPPRIMER_CALEND_COLL01
                case "SUPPRIMER_CALEND_COLL01":
                    strGridGenerFormArg.lNoColCocherDecocher = 4;
                    break;
                // Condition X : MODIF_DATES_BUDG_MISS01
                case "MODIF_DATES_BUDG_MISS01":
                    // For date changes, the column that is generically checked is also the
                    // "Modifier les données" column (14); the "Recond Priberel selon année" column sits
                    // just before it at 13.
                    strGridGenerFormArg.lNoColCocherDecocher = 14;

                    strGridGenerFormArg.strModifPriberelGrid01.lNoColChkModifDatesBudget = 14;
                    strGridGenerFormArg.strModifPriberelGrid01.lNoColChkRecondPriberelSelonAnnee = 13;
                    break;
                // Condition X : IMPORT_MODEL_BUDG_MISS01
                case "IMPORT_MODEL_BUDG_MISS01":
                    // The generic column is the 'Importer le modèle de budget' column (16), with
                    // the attributes column just before it at 15. These are the columns behind the
                    // four items the grid menu builds for this type.
                    strGridGenerFormArg.lNoColCocherDecocher = 16;

                    strGridGenerFormArg.strModifPriberelGrid01.lNoColAvecAttributModeleBudget = 15;
                    strGridGenerFormArg.strModifPriberelGrid01.lNoColImportModeleBudget = 16;
                    break;
                // Condition X : DEVERROUILLER_BUDGETS01
                case "DEVERROUILLER_BUDGETS01":
                    // Budgets and missions share one layout: DEVERROUILLER uses column 9,
                    // VERROUILLER 10, DECLOTURER 11 and CLOTURER 12. SUPPR_FACTURES_PROJET also
                    // uses 9.
                    strGridGenerFormArg.lNoColCocherDecocher = 9;
                    break;
                // Condition X : VERROUILLER_BUDGETS01
                case "VERROUILLER_BUDGETS01":
                    strGridGenerFormArg.lNoColCocherDecocher = 10;
                    break;
                // Condition X : DECLOTURER_BUDGETS01
                case "DECLOTURER_BUDGETS01":
                    strGridGenerFormArg.lNoColCocherDecocher = 11;
                    break;
                // Condition X : CLOTURER_BUDGETS01
                case "CLOTURER_BUDGETS01":
                    strGridGenerFormArg.lNoColCocherDecocher = 12;
                    break;
                // Condition X : DEVERROUILLER_MISSIONS01
                case "DEVERROUILLER_MISSIONS01":
                    strGridGenerFormArg.lNoColCocherDecocher = 9;
                    break;
                // Condition X : VERROUILLER_MISSIONS01
                case "VERROUILLER_MISSIONS01":
                    strGridGenerFormArg.lNoColCocherDecocher = 10;
                    break;
                // Condition X : DECLOTURER_MISSIONS01
                case "DECLOTURER_MISSIONS01":
                    strGridGenerFormArg.lNoColCocherDecocher = 11;
                    break;
                // Condition X : CLOTURER_MISSIONS01
                case "CLOTURER_MISSIONS01":
                    strGridGenerFormArg.lNoColCocherDecocher = 12;
                    break;
                // Condition X : SUPPR_FACTURES_PROJET
                case "SUPPR_FACTURES_PROJET":
                    strGridGenerFormArg.lNoColCocherDecocher = 9;
                    break;
                // This case and the later ones that set lNoColCocherDecocher to 0 put their
                // column-specific positions in the nested strAddMissionGrid01 fields.
                case "ENVOI_FACTURES_MAIL":
                    strGridGenerFormArg.lNoColCocherDecocher = 0;
                    break;
                case "CREER_MISSIONS01":
                    strGridGenerFormArg.lNoColCocherDecocher = 0;

                    // These match the three assignment items that the grid menu offers for
                    // CREER_MISSIONS01.
                    strGridGenerFormArg.strAddMissionGrid01.lNoColRspMission = 3;
                    strGridGenerFormArg.strAddMissionGrid01.lNoColTypeBudgMiss = 7;
                    strGridGenerFormArg.strAddMissionGrid01.lNoColInfoBancairesMiss = 8;
                    break;
                // Condition X : IMP_PLAN_FACT_MISS_WITH_REGLES
                case "IMP_PLAN_FACT_MISS_WITH_REGLES":
                    strGridGenerFormArg.lNoColCocherDecocher = 0;

                    strGridGenerFormArg.strAddMissionGrid01.lNoColAttributsFacturationModele = 8;
                    strGridGenerFormArg.strAddMissionGrid01.lNoColModeleMission = 7;
                    break;
                // Condition X : IMP_PLAN_FACT_MISS_WITHOUT_REGLES
                case "IMP_PLAN_FACT_MISS_WITHOUT_REGLES":
                    strGridGenerFormArg.lNoColCocherDecocher = 0;

                    strGridGenerFormArg.strAddMissionGrid01.lNoColAttributsFacturationModele = 8;
                    strGridGenerFormArg.strAddMissionGrid01.lNoColModeleMission = 7;
                    break;
                // Condition X : IMP_FACTACTPREV_WITH_ACTIVITES
                case "IMP_FACTACTPREV_WITH_ACTIVITES":
                    strGridGenerFormArg.lNoColCocherDecocher = 0;

                    strGridGenerFormArg.strAddMissionGrid01.lNoColAttributsRefFactActPrevModele = 9;
                    strGridGenerFormArg.strAddMissionGrid01.lNoColModeleMission = 7;
                    break;
                // Condition X : IMP_FACTACTPREV_WITHOUT_ACTIVITES
                case "IMP_FACTACTPREV_WITHOUT_ACTIVITES":
                    strGridGenerFormArg.lNoColCocherDecocher = 0;

                    strGridGenerFormArg.strAddMissionGrid01.lNoColAttributsRefFactActPrevModele = 9;
                    strGridGenerFormArg.strAddMissionGrid01.lNoColModeleMission = 7;
                    break;
                // Only the responsible column is set here. lNoColCocherDecocher keeps its value
                // from Initialize, and no Réf. column numbers are assigned in this case.
                case "MAJ_REFACTACTPREV":
                    strGridGenerFormArg.strAddMissionGrid01.lNoColRspMission = 11;
                    break;
                // Condition X : RECOND_MISS_AVEC_PLAN01
                case "RECOND_MISS_AVEC_PLAN01":
                    strGridGenerFormArg.lNoColCocherDecocher = 0;
                    break;
                // Condition X : RECOND_MISS_SANS_PLAN01
                case "RECOND_MISS_SANS_PLAN01":
                    strGridGenerFormArg.lNoColCocherDecocher = 0;
                    break;
            }
        }

        /// <summary>
        /// Builds a grid-state object and asks GestionMissions03 to check or uncheck the
        /// billing-attributes column according to the clicked item's Name. When
        /// gbDroitsLectureSeuleFrm is true, the click does nothing and shows nothing.
        /// </summary>
        private void contextMenuChkBoxAttributsFacturationModele_Click(object sender, EventArgs e)
        {
            // Déclaration variables locales
            StruGridGenerForm strGridGenerFormLoc;

            strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();

            // Condition 1 : Pour les droits de lecture seule
            if (!gbDroitsLectureSeuleFrm)
            {
                // Transfert des données = strGridGenerFormLoc =
                TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);

                // Action sélectionné à exécuter
                strGridGenerFormLoc.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
                // The action key is set after the transfer because the transfer replaces the
                // object. The cast assumes the sender is a ToolStripMenuItem; attaching this
                // handler to any other sender type throws InvalidCastException.
                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueAttributsFacturationModeleHeaderColumnForForm(ref strGridGenerFormLoc);
            }
        }

        /// <summary>
        /// Follows the same sequence as the handler above, but the call targets the 'Importer le
        /// modèle de budget' column. Its column number (16) is only filled in by the transfer when
        /// the current treatment type is IMPORT_MODEL_BUDG_MISS01.
        /// </summary>
        private void contextMenuChkImportModeleBudget_Click(object sender, EventArgs e)
        {
            // Déclaration variables locales
            StruGridGenerForm strGridGenerFormLoc;

            strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();

            // Condition 1 : Pour les droits de lecture seule
            if (!gbDroitsLectureSeuleFrm)
            {
                // Transfert des données = strGridGenerFormLoc =
                TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);

                // Action sélectionné à exécuter
                strGridGenerFormLoc.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
                // The object is passed by ref, so the called method may change or replace it; the
                // handler does not read it afterwards.
                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueChkImportModeleBudgetHeaderColumnForForm(ref strGridGenerFormLoc);
            }
        }

        /// <summary>
        /// Follows the same sequence again, for the 'Avec les attributs du modèle de budget'
        /// column, whose number (15) is likewise set only for IMPORT_MODEL_BUDG_MISS01.
        /// </summary>
        private void contextMenuChkAvecAttributsModeleBudget_Click(object sender, EventArgs e)
        {
            // Déclaration variables locales
            StruGridGenerForm strGridGenerFormLoc;

            strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();

            // Condition 1 : Pour les droits de lecture seule
            if (!gbDroitsLectureSeuleFrm)
            {
                // Transfert des données = strGridGenerFormLoc =
                TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);

                // Action sélectionné à exécuter
                strGridGenerFormLoc.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueChkAvecAttributsModeleBudgetHeaderColumnForForm(ref strGridGenerFormLoc);
            }
        }
    }
}
