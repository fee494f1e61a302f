/*
 * Fills the lookup combos of a billing-report form, builds its output menus, loads the user's
 * rights at startup, saves the chosen report on close, and toggles groups of category checkboxes.
 * On Load, each tab helper is tied to its page, both context menus are built, rights are loaded
 * into a StruEtatsFactu, form data is transferred into it, every combo source is loaded, and then
 * the report tree view is filled. Every output menu item goes to one click handler. That handler
 * checks the selected tree node against the node kept in the tree's Tag, then passes the clicked
 * item's Name on as the output choice. Each of the three select-all buttons flips a form-level
 * flag, and that flag decides whether its next click checks or clears its group.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Dossiers;
using BillingDAO.Factures;
using BillingDAO.Missions;
using LanvaFen;

namespace BillingDAO.Forms
{
	public partial class FrmFactuEtats01 : Form
	{
        /// <summary>
        /// Opens ObjetConnection and then, for each lookup, loads a data holder from a query and
        /// binds one or more combos to it by display column and value column; the connection is
        /// closed after the last bind. Every load and bind receives bLoadOnlyClsForDataComboArg
        /// unchanged; LoadDbComboAllFrm passes it down, and Load passes true.
        /// </summary>
        private void LoadDbComboEntGrpMisMilColFrm( ref StruEtatsFactu strEtatsFactuArg, bool bLoadOnlyClsForDataComboArg)
        {
            string szQrySelect;

            // A dossier-choice helper is built on the form's DAO arguments, and its result
            // elements are reset before any lookup is loaded.
            ClsChoixDossier03 clsChoixDossier = new ClsChoixDossier03(this.ArgumentsDAO, this.ClassesDAO);
            clsChoixDossier.RazElementsForResultat();
            // Every load below runs on this.ObjetConnection, so this open must stay ahead of them
            // and the close at the end must stay after the last one.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref this.ObjetConnection, 3);
            // The first entity holder feeds four combos: main entity 01, contacts, events/actions
            // and Olg. A change to its query or columns affects all four lists.
            this.LoadOneClsForDataComboFrm(ref this.clsForDataComboEntite01SelMis, RenvQrySelectCtrl01.szQryCtrlEntites(true, EnumChoixDossierWithMission.Autre), "Dossiers", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboEntite01SelMis, ref this.dbcCodeEntitePrincip01, "dosNomCodeDossier001", "dosCodeDossier", null, bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboEntite01SelMis, ref this.dbcCodeEntiteContacts, "dosNomCodeDossier001", "dosCodeDossier", null, bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboEntite01SelMis, ref this.dbcCodeEntiteEvtAct, "dosNomCodeDossier001", "dosCodeDossier", null, bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboEntite01SelMis, ref this.dbcCodeEntiteOlg, "dosNomCodeDossier001", "dosCodeDossier", null, bLoadOnlyClsForDataComboArg);

            // Entity holders 02 and 03 run the same entity query as holder 01, but each loads into
            // its own holder, so their combos are bound to separate sources.
            this.LoadOneClsForDataComboFrm(ref this.clsForDataComboEntite02SelMis, RenvQrySelectCtrl01.szQryCtrlEntites(true, EnumChoixDossierWithMission.Autre), "Dossiers", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboEntite02SelMis, ref this.dbcCodeEntitePrincip02, "dosNomCodeDossier001", "dosCodeDossier", null, bLoadOnlyClsForDataComboArg);

            this.LoadOneClsForDataComboFrm(ref this.clsForDataComboEntite03Collab, RenvQrySelectCtrl01.szQryCtrlEntites(true, EnumChoixDossierWithMission.Autre), "Dossiers", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboEntite03Collab, ref this.dbcCodeEntiteCollaborateur, "dosNomCodeDossier001", "dosCodeDossier", null, bLoadOnlyClsForDataComboArg);

            // The single, start and end group combos each get their own holder, all loaded from
            // the same group query, so each of the three is bound to its own source.
            this.LoadOneClsForDataComboFrm(ref this.clsForDataComboGrpFactUnSelMis, RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, false), "Groupes", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboGrpFactUnSelMis, ref this.dbcCodeGroupeFacturationUn, "grpLibCodeGroupe0001", "grpCodeGroupe", null, bLoadOnlyClsForDataComboArg);

            this.LoadOneClsForDataComboFrm(ref this.clsForDataComboGrpFactDebSelMis, RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, false), "Groupes", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboGrpFactDebSelMis, ref this.dbcCodeGroupeFacturationDebut, "grpLibCodeGroupe0001", "grpCodeGroupe", null, bLoadOnlyClsForDataComboArg);

            this.LoadOneClsForDataComboFrm(ref this.clsForDataComboGrpFactFinSelMis, RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, false), "Groupes", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboGrpFactFinSelMis, ref this.dbcCodeGroupeFacturationFin, "grpLibCodeGroupe0001", "grpCodeGroupe", null, bLoadOnlyClsForDataComboArg);

            // Missions follow the same one-holder-per-combo pattern as groups: single, start and
            // end, all loaded from one mission query.
            LoadOneClsForDataComboFrm(ref this.clsForDataComboMissionUnSelMis, RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboMissionUnSelMis, ref this.dbcCodeMissionUn, "micLibCodeMission001", "micCodeMission", null, bLoadOnlyClsForDataComboArg);

            LoadOneClsForDataComboFrm(ref this.clsForDataComboMissionDebSelMis, RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboMissionDebSelMis, ref this.dbcCodeMissionDebut, "micLibCodeMission001", "micCodeMission", null, bLoadOnlyClsForDataComboArg);

            LoadOneClsForDataComboFrm(ref this.clsForDataComboMissionFinSelMis, RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboMissionFinSelMis, ref this.dbcCodeMissionFin, "micLibCodeMission001", "micCodeMission", null, bLoadOnlyClsForDataComboArg);

            // Millesime holders use mimCodeMillesime001 for display and mimCodeMillesime as the
            // value, for the single, start and end combos alike.
            LoadOneClsForDataComboFrm(ref this.clsForDataComboMillesimeUnSelMis, RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboMillesimeUnSelMis, ref this.dbcCodeMillesimeUn, "mimCodeMillesime001", "mimCodeMillesime", null, bLoadOnlyClsForDataComboArg);

            LoadOneClsForDataComboFrm(ref this.clsForDataComboMillesimeDebSelMis, RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboMillesimeDebSelMis, ref this.dbcCodeMillesimeDebut, "mimCodeMillesime001", "mimCodeMillesime", null, bLoadOnlyClsForDataComboArg);

            LoadOneClsForDataComboFrm(ref this.clsForDataComboMillesimeFinSelMis, RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboMillesimeFinSelMis, ref this.dbcCodeMillesimeFin, "mimCodeMillesime001", "mimCodeMillesime", null, bLoadOnlyClsForDataComboArg);

            // The collaborator query is built once and reused by the four collaborator holders
            // below, so changing these arguments changes all four lists.
            szQrySelect = RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 1, true, null, null);
            this.LoadOneClsForDataComboFrm(ref this.clsForDataComboCollaboUn, szQrySelect, "Collaborateurs", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboCollaboUn, ref this.dbcCodeCollaboUnColl, "colNomCodeCollabo0001", "colCodeCollabo", null, bLoadOnlyClsForDataComboArg);

            // The combo for the collaborator who issues an event/action draws on the same
            // collaborator query, but it has its own holder.
            this.LoadOneClsForDataComboFrm(ref this.clsForDataComboCodeCollaboEmetteurEvtAct, szQrySelect, "Collaborateurs", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboCodeCollaboEmetteurEvtAct, ref this.dbcCodeCollaboEmetteurEvtAct, "colNomCodeCollabo0001", "colCodeCollabo", null, bLoadOnlyClsForDataComboArg);

            this.LoadOneClsForDataComboFrm(ref this.clsForDataComboCollaboDeb, szQrySelect, "Collaborateurs", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboCollaboDeb, ref this.dbcCodeCollaboDebutColl, "colNomCodeCollabo0001", "colCodeCollabo", null, bLoadOnlyClsForDataComboArg);

            this.LoadOneClsForDataComboFrm(ref this.clsForDataComboCollaboFin, szQrySelect, "Collaborateurs", bLoadOnlyClsForDataComboArg);
            this.ConnectDbComboToDatasFrm(ref this.clsForDataComboCollaboFin, ref this.dbcCodeCollaboFinColl, "colNomCodeCollabo0001", "colCodeCollabo", null, bLoadOnlyClsForDataComboArg);

            // Closed only after all fifteen holders have been loaded and bound.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(this.ObjetConnection);
        }

        /// <summary>
        /// Loads the entity, group, mission, millesime and collaborator combos first. Each tab's
        /// combos follow, but only when bLoadOnlyClsForDataComboArg is true or that tab's
        /// visibility flag in strGestionEtatFactuArg is set. The mission-responsible combos and the
        /// payment modes are always loaded last. With true, as Load passes, every block runs
        /// whatever the flags hold.
        /// </summary>
        private void LoadDbComboAllFrm(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, bool bLoadOnlyClsForDataComboArg)
        {
            // Always runs, and runs first, so the shared entity, group and collaborator sources
            // exist before any tab-specific loads.
            this.LoadDbComboEntGrpMisMilColFrm(ref strEtatsFactuArg, bLoadOnlyClsForDataComboArg);

            // Example: with false and bOngletDossiersVisible false, the dossier combos are
            // skipped; with true they load whatever that flag holds.
            if (bLoadOnlyClsForDataComboArg || strGestionEtatFactuArg.bOngletDossiersVisible)
            {
                this.LoadDbComboDatasDossierFrm(ref strEtatsFactuArg, bLoadOnlyClsForDataComboArg);
            }
            // Zones libres I
            if (bLoadOnlyClsForDataComboArg || strGestionEtatFactuArg.bOngletZonesLibresIVisible)
            {
                this.LoadDbComboDatasZonesLibresIFrm(ref strEtatsFactuArg, bLoadOnlyClsForDataComboArg);
            }
            // Zones libres II
            if (bLoadOnlyClsForDataComboArg || strGestionEtatFactuArg.bOngletZonesLibresIIVisible)
            {
                this.LoadDbComboDatasZonesLibresIIFrm(ref strEtatsFactuArg, bLoadOnlyClsForDataComboArg);
            }

            // evtAct 
            if (bLoadOnlyClsForDataComboArg || strGestionEtatFactuArg.bOngletEvtActVisible)
            {
                // On the events/actions tab, the responsible/team/collaborator combos are loaded
                // before the events/actions combos themselves.
                this.LoadDbComboActEvtRspEquCollConcerneFrm(ref strEtatsFactuArg, bLoadOnlyClsForDataComboArg);
                this.LoadDbComboActEvtFrm(ref strEtatsFactuArg, bLoadOnlyClsForDataComboArg);
            }
            // Contacts
            if (bLoadOnlyClsForDataComboArg || strGestionEtatFactuArg.bOngletContactsVisible)
            {
                // The contact collaborator combos load before the contact combos, the same order
                // as on the events/actions tab.
                this.LoadDbComboContactCollConcerneFrm(ref strEtatsFactuArg, bLoadOnlyClsForDataComboArg);
                this.LoadDbComboContactFrm(ref strEtatsFactuArg, bLoadOnlyClsForDataComboArg);
            }
            // Produits
            if (bLoadOnlyClsForDataComboArg || strGestionEtatFactuArg.bOngletProduitsVisible)
            {
                this.LoadDbComboProduitsFrm(ref strEtatsFactuArg, bLoadOnlyClsForDataComboArg);
            }
            //  Olg
            if (bLoadOnlyClsForDataComboArg || strGestionEtatFactuArg.bOngletOlgVisible)
            {
                // The Olg tab keeps the same order: responsible/team/collaborator combos first,
                // then the Olg combos.
                this.LoadDbComboOlgRspEquCollConcerneFrm(ref strEtatsFactuArg, bLoadOnlyClsForDataComboArg);
                this.LoadDbComboOlgFrm(ref strEtatsFactuArg, bLoadOnlyClsForDataComboArg);
            }
            // Runs outside every visibility test, so these combos are loaded on each call, like
            // the payment modes that follow.
            this.LoadDbComboRspCollMissionFrm(ref strEtatsFactuArg, bLoadOnlyClsForDataComboArg);
            // Règlements
            this.ClassesDAO.Missions06.LoadDbcModeReglement(ref this.dbcFactModeReglement, true);
        }

        /// <summary>
        /// Click handler shared by every item of both output menus. It launches the selected report
        /// only when the selected tree node matches the node stored in the tree's Tag, and it uses
        /// the clicked item's Name as the output choice.
        /// </summary>
        private void contextMenuEcranImprXlsPdfFrm_Click(object sender, EventArgs e)
        {
            // The tree's Tag holds a TreeNode whose own Tag is a StruGestionEtatFactu. If
            // bTesteIsNull reports the tree's Tag as null, the click does nothing.
            if(this.ClassesDAO.CopyLibrary.bTesteIsNull(this.trvEtatsPriberel.Tag) == false)
            {
                StruEtatsFactu strEtatsFactu;
                StruGestionEtatFactu strGestionEtatFactuNodeSelected;

                strEtatsFactu = new StruEtatsFactu(this.ArgumentsDAO, ClassesDAO);
                // The structure of the currently selected node drives the transfer, pre-print and
                // launch below.
                strGestionEtatFactuNodeSelected = this.strRenvStruGestionEtatFactuNodeSelected();
     
                // This cast requires the tree's Tag to be a TreeNode and that node's Tag to be a
                // StruGestionEtatFactu.
                StruGestionEtatFactu strGestionEtatFactuWithTagTrvDestination = (StruGestionEtatFactu)((TreeNode)this.trvEtatsPriberel.Tag).Tag;

                // If the state code of the stored node differs from that of the selected node once
                // both pass through szNullVide, the user is asked to select the report to print,
                // and nothing is launched.
                if (this.ClassesDAO.CopyLibrary.szNullVide(strGestionEtatFactuWithTagTrvDestination.szCodeEtat) != this.ClassesDAO.CopyLibrary.szNullVide(strGestionEtatFactuNodeSelected.szCodeEtat))
                {
                    this.ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner l'état à imprimer.", "Sage Gestion Cabinet Experts");
                    return;
                }

                // The form's criteria are copied into the fresh structure before PreImpressionFrm
                // receives it, with the same true flag that Load passes.
                this.TransfererDatasToStruEtatsFactuFrm(ref strEtatsFactu, ref strGestionEtatFactuNodeSelected, true);

                this.PreImpressionFrm(ref strEtatsFactu, ref strGestionEtatFactuNodeSelected);

                // The clicked item's Name becomes the output choice: E, I, P or XL, as set in the
                // two Initialise methods. Renaming an item therefore changes the value the
                // launcher receives. The cast relies on the handler being attached only to menu
                // items.
                strEtatsFactu.szCodeChoixSortie = ((ToolStripMenuItem)sender).Name;
                EtatFactu02.LancerEtatsBudgetsFromPriberelFactu(ref strEtatsFactu, ref strGestionEtatFactuNodeSelected);
                // Called only after the report launcher has returned.
                this.ArgumentsDAO.CacherFenFrmMain01();

            }
        }
        /// <summary>
        /// Rebuilds the four-item output menu. The Clear comes first, so a repeated call still
        /// leaves four items. Each item is wired to contextMenuEcranImprXlsPdfFrm_Click, which
        /// reads Name, so the Name values carry meaning while Text is only the label shown.
        /// </summary>
        private void InitialiseContextMenuStripEcranImprXlsPdfFrm()
        {
            ToolStripMenuItem contextMenuOptionChoixToolStripMenuItem;

            this.contextMenuEcranImprXlsPdfFrm.Items.Clear();

            contextMenuOptionChoixToolStripMenuItem = new ToolStripMenuItem();
            contextMenuOptionChoixToolStripMenuItem.Name = "E";
            contextMenuOptionChoixToolStripMenuItem.Text = "Ecran";
            this.contextMenuEcranImprXlsPdfFrm.Items.Add(contextMenuOptionChoixToolStripMenuItem);
            contextMenuOptionChoixToolStripMenuItem.Click += new EventHandler(contextMenuEcranImprXlsPdfFrm_Click);


            contextMenuOptionChoixToolStripMenuItem = new ToolStripMenuItem();
            contextMenuOptionChoixToolStripMenuItem.Name = "I";
            contextMenuOptionChoixToolStripMenuItem.Text = "Imprimante";
            this.contextMenuEcranImprXlsPdfFrm.Items.Add(contextMenuOptionChoixToolStripMenuItem);
            contextMenuOptionChoixToolStripMenuItem.Click += new EventHandler(contextMenuEcranImprXlsPdfFrm_Click);

            // PDF 
            contextMenuOptionChoixToolStripMenuItem = new ToolStripMenuItem();
            contextMenuOptionChoixToolStripMenuItem.Name = "P";
            contextMenuOptionChoixToolStripMenuItem.Text = "Génération PDF";
            this.contextMenuEcranImprXlsPdfFrm.Items.Add(contextMenuOptionChoixToolStripMenuItem);
            contextMenuOptionChoixToolStripMenuItem.Click += new EventHandler(contextMenuEcranImprXlsPdfFrm_Click);

            // Excel
            contextMenuOptionChoixToolStripMenuItem = new ToolStripMenuItem();
            contextMenuOptionChoixToolStripMenuItem.Name = "XL";
            contextMenuOptionChoixToolStripMenuItem.Text = "Export vers Excel";
            this.contextMenuEcranImprXlsPdfFrm.Items.Add(contextMenuOptionChoixToolStripMenuItem);
            contextMenuOptionChoixToolStripMenuItem.Click += new EventHandler(contextMenuEcranImprXlsPdfFrm_Click);
        }

        /// <summary>
        /// Adds a single Excel item to the second menu, with the same Name, XL, and the same
        /// handler as in the fuller menu, so both menus send the same output code for Excel. This
        /// method does not clear the menu first, so each call adds another item; Load calls it
        /// once.
        /// </summary>
        private void InitialiseContextMenuStripEcranXlsFrm()
        {
            ToolStripMenuItem contextMenuOptionChoixToolStripMenuItem;

            // Excel
            contextMenuOptionChoixToolStripMenuItem = new ToolStripMenuItem();
            contextMenuOptionChoixToolStripMenuItem.Name = "XL";
            contextMenuOptionChoixToolStripMenuItem.Text = "Export vers Excel";
            this.contextMenuEcranXlsFrm.Items.Add(contextMenuOptionChoixToolStripMenuItem);
            contextMenuOptionChoixToolStripMenuItem.Click += new EventHandler(contextMenuEcranImprXlsPdfFrm_Click);
        }

        /// <summary>
        /// Loads the user's collaborator rights into strEtatsFactuArg, keeps a copy in a form
        /// field, ends the window title with text returned by the load, and records the
        /// team-responsible right in both the form and the structure.
        /// </summary>
        private void LoadCollaboAndDroitUtilisateurFrm(ref StruEtatsFactu strEtatsFactuArg)
        {
            // Filled by the rights load below. Only szFinTitreFenForFact is read afterwards, to
            // end the window title.
            StruGestCollOnLoadForm strGestCollOnLoadForm = new StruGestCollOnLoadForm();

            // Writes strDroitsCollPriberel into the structure, and the form field copy is taken
            // from it just after.
            this.ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strEtatsFactuArg.strArg, ref strEtatsFactuArg.strDroitsCollPriberel, ref strGestCollOnLoadForm, true);

            // Global // 
            this.gStrDroitsCollPriberel = strEtatsFactuArg.strDroitsCollPriberel;
            // The title is built from a fixed prefix plus the suffix the rights load produced.
            string szTitrePageFrm;

            szTitrePageFrm = "Sage Gestion Cabinet Experts";
            szTitrePageFrm += strGestCollOnLoadForm.szFinTitreFenForFact;

            this.Text = szTitrePageFrm;

            // The team-responsible right is held in gbDroitRspEquipeFrm and copied into the
            // structure, so later code can read it from either place.
            this.gbDroitRspEquipeFrm = this.ClassesDAO.CoalaIni02.bDroitsResponsableEquipe(strEtatsFactuArg.strArg, strEtatsFactuArg.strArg.GetUserIdCoalaFrm(), true);

            strEtatsFactuArg.bDroitRspEquipe = gbDroitRspEquipeFrm 
                ;
        }

        /// <summary>
        /// The selected report is saved on close only when szNullVide of the selected state code is
        /// not the empty string.
        /// </summary>
        private void FrmFactuEtats01_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.ClassesDAO.CopyLibrary.szNullVide(this.gszCodeEtatPriberelSelectionne) != "")
            {
                // Sauver Etat On DicoVal 
                this.SauverEtatOnDicoValFrm();
            }
        }

        /// <summary>
        /// Prepares fresh structures, ties tab helpers to their pages, builds menus, resets the
        /// select-all flags, sets captions, then loads rights, form data, free-zone labels, every
        /// combo source and finally the report tree view, in that order.
        /// </summary>
        private void FrmFactuEtats01_Load(object sender, EventArgs e)
        {
            StruEtatsFactu strEtatsFactu;
            StruGestionEtatFactu strGestionEtatFactu;

            // Both structures are built and initialised here and live only for this Load call.
            // Later handlers build their own copies.
            strEtatsFactu = new StruEtatsFactu(this.ArgumentsDAO, ClassesDAO);
            strGestionEtatFactu = new StruGestionEtatFactu();
            strGestionEtatFactu.Initialize();
            strEtatsFactu.Initialize();

            // Copies the DAO arguments into the structure before the rights load, which reads
            // strArg.
            strEtatsFactu.strArg = this.ArgumentsDAO.strArg;

            // Each tab helper must be linked to its page before the later steps in Load run.
            this.clsTabCriteresPrincipaux.tabPage = this.tabPageCriteresPrincipaux;
            this.clsTabDossiers.tabPage = this.tabPageDossiers;
            this.clsTabCollaborateurs.tabPage = this.tabPageCollaborateurs;
            this.clsTabMissions.tabPage = this.tabPageMissions;
            this.clsTabLignesProductionI.tabPage = this.tabPageLignesProductionI;
            this.clsTabLignesProductionII.tabPage = this.tabPageLignesProductionII;
            this.clsTabFacturesI.tabPage = this.tabPageFacturesI;
            this.clsTabFacturesII.tabPage = this.tabPageFacturesII;
            this.clsTabZonesLibresI.tabPage = this.tabPageZonesLibresI;
            this.clsTabZonesLibresII.tabPage = this.tabPageZonesLibresII;
            this.clsTabProduits.tabPage = this.tabPageProduits;
            this.clsTabEvtAct.tabPage = this.tabPageEvtAct;
            this.clsTabOlg.tabPage = this.tabPageOlg;
            this.clsTabContacts.tabPage = this.tabPageContacts;

            this.clsTabValorPriberel.tabPage = this.tabPageValoriserBudgets;
            this.clsTabAutre.tabPage = this.tabPageAutre;

            // Both menus are built before any item can be clicked. The first menu clears itself;
            // the second one does not.
            this.InitialiseContextMenuStripEcranImprXlsPdfFrm();
            this.InitialiseContextMenuStripEcranXlsFrm();

            // The three selection flags start false, so the first click on each select-all button
            // clears its group. The guard flag for the status boxes starts lowered.
            this.gbSelectionnerCatProdFrm = false;
            this.gbSelectionnerStatutLigProdEnCoursFrm = false;
            this.gbModifCheckboxesStatutLigneProdEnCoursFrm = false;
            this.gbSelectionnerCatFacturesFrm = false;
            

            // Group, checkbox, option and tab captions are set here in code and override whatever
            // the designer holds.
            this.grpEcartProdFacture.Text = "Ecarts(production - facture)";
            this.grpSelectDatasEvtAct.Text = "Sélection des données";
            this.grpSelectionCatOlg.Text = "Sélection des données";

            this.grpContTypeContact.Text = "Type de contact";

            this.grpCategoriesProduction.Text = "Catégories des lignes de production";
            this.grpStatutLigneProdEnCours.Text = "Statut de la ligne de production : à nouveau et en-cours";

            this.chkStatLigProd01GestionEnCoursCoche.Text = "Gestion des en-cours : en-cours coché";
            this.chkStatLigProd01RepriseANEnCoursFacturation.Text = "Reprise d'à nouveaux : en-cours de facturation";
            this.chkStatLigProd01RepriseANSaisieTPFMFD.Text = "Reprise d'à nouveaux : saisie des temps et des frais de missions ou frais et débours";
            this.chkStatLigProd01RepriseANSaisieTpsSimplifiee.Text = "Reprise d'à nouveaux : saisie des temps simplifiée";
            this.chkStatLigProd01SaisieTPFMKMFD.Text = "Saisie des temps et des frais et débours";

            this.optEtatPerfCollTypePourcProrataNbreHeures.Text = "Au prorata du nombre d'heures";
            this.optEtatPerfCollTypePourcProrataPxRevient.Text = "Au prorata du prix de revient";

            this.tabPageLignesProductionI.Text = "Lignes de production (I)";
            this.tabPageLignesProductionII.Text = "Lignes de production (II)";
            this.tabPageValoriserBudgets.Text = "Valorisation budgets";
            this.tabPageFacturesI.Text = "Factures (I)";
            this.tabPageFacturesII.Text = "Factures (II)";

            // The attributes panel starts hidden.
            this.panelAttributs.Visible = false;

            // Must run before the transfer below, which relies on the rights already being in the
            // structure.
            this.LoadCollaboAndDroitUtilisateurFrm(ref strEtatsFactu);

            // Runs after the rights load so the structure already holds strDroitsCollPriberel and
            // bDroitRspEquipe.
            this.TransfererDatasToStruEtatsFactuFrm(ref strEtatsFactu, ref strGestionEtatFactu, true);

            // Free-zone titles are written onto form controls whose names use the lblDbcZoneLibre
            // prefix.
            this.ClassesDAO.EtatsFrmPriberel01.RensTitreZoneLibreOnLabelOrCheckbox(ref strEtatsFactu.strArg, this, "lblDbcZoneLibre");

            // Passing true loads every combo source, whatever the tab visibility flags hold.
            this.LoadDbComboAllFrm(ref strEtatsFactu, ref strGestionEtatFactu, true);

            // The report tree view is filled last, after all combo sources are loaded.
            this.ClassesDAO.EtatFactu01.LancerChargerTreeViewForEtatsFactu(ref strEtatsFactu, true);
        }

        /// <summary>
        /// Sets all invoice-category checkboxes to one state and updates the select-all button and
        /// its flag to match. From the button, the value comes from gbSelectionnerCatFacturesFrm
        /// and bValeurArg is ignored.
        /// </summary>
        private void SetValueToCheckBoxesCatLignesFactFrm(bool bValeurArg, bool bFromCmdSelectArg)
        {
            bool? boolValeur;

            // bValeurArg is used only when bFromCmdSelectArg is false, so callers outside the
            // button can force a state.
            if (bFromCmdSelectArg)
            {
                if (this.gbSelectionnerCatFacturesFrm)
                {
                    boolValeur = true;
                }
                else
                {
                    boolValeur = false;
                }
            }
            else
            {
                boolValeur = bValeurArg;
            }
            // Pour les catégories lignes de facture
            this.chkSelFactCatFO.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            // Together with FO above, all twenty-two invoice-category boxes get the same state. A
            // new category box must be listed here for the button to cover it.
            this.chkSelFactCatAC.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatACFO.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatCO.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatRC.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatRF.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatPR.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatRA.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatRAFO.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatACBU.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatACLI.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatRABU.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatRALI.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatFD.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatTP.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatBU.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatLI.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatFM.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatAN.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatFOAC.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatEXFOAC.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkSelFactCatEXTP.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            // The flag is set opposite to the state just applied. Trace from Load: the flag is
            // false, so the first click clears the boxes and then sets the flag true with the text
            // Tout sélectionner; the second click checks them and sets the flag back to false.
            if (boolValeur == false)
            {
                this.cmdSelectAllCatFactures.Text = "Tout sélectionner";
                this.gbSelectionnerCatFacturesFrm = true;
            }
            else
            {
                this.cmdSelectAllCatFactures.Text = "Tout désélectionner";
                this.gbSelectionnerCatFacturesFrm = false;
            }
        }

        /// <summary>
        /// The false argument is ignored because bFromCmdSelectArg is true, so the flag alone
        /// decides the new state.
        /// </summary>
        private void cmdSelectAllCatFactures_Click(object sender, EventArgs e)
        {
            this.SetValueToCheckBoxesCatLignesFactFrm(false, true);
        }

        /// <summary>
        /// Same toggle as for invoice categories, applied to the nine production-category boxes and
        /// driven by gbSelectionnerCatProdFrm.
        /// </summary>
        private void SetValueToCheckBoxesCatProductionFrm(bool bValeurArg, bool bFromCmdSelectArg)
        {
            bool? boolValeur;

            if (bFromCmdSelectArg)
            {
                if (this.gbSelectionnerCatProdFrm)
                {
                    boolValeur = true;
                }
                else
                {
                    boolValeur = false;
                }
            }
            else
            {
                boolValeur = bValeurArg;
            }
            // These nine boxes are the whole production-category group this button controls.
            this.chkCatProdFAE.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkCatProdAN.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkCatProdKM.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkCatProdFM.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkCatProdLI.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkCatProdBU.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkCatProdTP.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkCatProdFD.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkCatProdFOAC.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            // As in the invoice version, clearing leaves the flag true so the next click checks,
            // and checking leaves it false.
            if (boolValeur == false)
            {
                this.cmdSelectAllCatProd.Text = "Tout sélectionner";
                this.gbSelectionnerCatProdFrm = true;
            }
            else
            {
                this.cmdSelectAllCatProd.Text = "Tout désélectionner";
                this.gbSelectionnerCatProdFrm = false;
            }
        }

        /// <summary>
        /// The false argument is ignored, so each click alternates between clearing and checking,
        /// starting with clearing after Load.
        /// </summary>
        private void cmdSelectAllCatProd_Click(object sender, EventArgs e)
        {
            this.SetValueToCheckBoxesCatProductionFrm(false, true);
        }

        /// <summary>
        /// Same toggle over the five production-line status boxes, driven by
        /// gbSelectionnerStatutLigProdEnCoursFrm, with an added guard flag around the updates.
        /// </summary>
        private void SetValueToCheckBoxesStatutLigProdEnCoursFrm(bool bValeurArg, bool bFromCmdSelectArg)
        {
            bool? boolValeur;

            if (bFromCmdSelectArg)
            {
                if (this.gbSelectionnerStatutLigProdEnCoursFrm)
                {
                    boolValeur = true;
                }
                else
                {
                    boolValeur = false;
                }
            }
            else
            {
                boolValeur = bValeurArg;
            }
            // The guard is raised while the five boxes are set, so code that reads
            // gbModifCheckboxesStatutLigneProdEnCoursFrm can tell that these changes come from
            // this method.
            this.gbModifCheckboxesStatutLigneProdEnCoursFrm = true;
            this.chkStatLigProd01GestionEnCoursCoche.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkStatLigProd01RepriseANEnCoursFacturation.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkStatLigProd01RepriseANSaisieTPFMFD.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkStatLigProd01RepriseANSaisieTpsSimplifiee.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);
            this.chkStatLigProd01SaisieTPFMKMFD.CheckState = this.ClassesDAO.Library.bChkNullFalse(boolValeur);

            // Lowered right after the five boxes are set, before the button text and flag are
            // updated.
            this.gbModifCheckboxesStatutLigneProdEnCoursFrm = false;
            // Same rule as the other toggles: the flag ends opposite to the state just applied.
            if (boolValeur == false)
            {
                this.cmdSelectStatutLigProdEnCours.Text = "Tout sélectionner";
                this.gbSelectionnerStatutLigProdEnCoursFrm = true;
            }
            else
            {
                this.cmdSelectStatutLigProdEnCours.Text = "Tout désélectionner";
                this.gbSelectionnerStatutLigProdEnCoursFrm = false;
            }
        }

        /// <summary>
        /// The false argument is ignored, so the current flag decides whether this click checks or
        /// clears the five status boxes.
        /// </summary>
        private void cmdSelectStatutLigProdEnCours_Click(object sender, EventArgs e)
        {
            this.SetValueToCheckBoxesStatutLigProdEnCoursFrm(false, true);
        }
    }
}
