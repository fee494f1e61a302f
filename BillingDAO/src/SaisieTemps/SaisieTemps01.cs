/*
 * Builds the time-entry tree view for one collaborator: a root node loaded from the database and,
 * below it, one node for each week of the period. Each node's Tag carries its own
 * StruGestionSaisieTemps with the collaborator, dossier, justifying-documents path and date range.
 * LancerChargerTreeViewForSaisieTemps is the entry point. It optionally clears the tree, sets the
 * image list, loads the root node and then adds the week nodes unless the yearly calendar view is
 * selected. LancerOuvrirSaisieTempsOneColl opens the time-entry dialog for the collaborator code
 * taken from the main filter. All helpers are built from the same ArgumentsDAO and ClassesDAO pair
 * given to the constructor.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using CalneLia.BillingCore.Database;

namespace BillingDAO.SaisieTemps
{
    public class SaisieTemps01
    {
        #region Déclarations
        /// <summary>
        /// ArgumentsDAO and ClassesDAO are the shared argument and helper objects that the
        /// constructor passes on to every helper built here.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RazStructTables RazStructTables { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// DataGridView01 supplies the image list used by the tree view; node image indexes 3, 4
        /// and 7 refer to that list.
        /// </summary>
        DataGridView01 DataGridView01 { get; set; }
        #endregion

        #region Constructeurs
        /// <summary>
        /// Stores the shared pair first, then builds each helper with that same pair, so every
        /// helper works on the same state.
        /// </summary>
        public SaisieTemps01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Gives a week node the root node's collaborator and dossier records by calling Clone on
        /// them rather than assigning the root's instances. The path string is copied as is. Dates
        /// are left for the caller to set afterwards.
        /// </summary>
        void SetDatasNoeudCollToNoeudSem(ref StruGestionSaisieTemps strGestionSaisieTempsCollArg,
        ref StruGestionSaisieTemps strGestionSaisieTempsSemArg)
        {
            strGestionSaisieTempsSemArg.strCol = strGestionSaisieTempsCollArg.strCol.Clone();
            strGestionSaisieTempsSemArg.strDos = strGestionSaisieTempsCollArg.strDos.Clone();
            strGestionSaisieTempsSemArg.szPathDocJustifsOneCollabo = strGestionSaisieTempsCollArg.szPathDocJustifsOneCollabo;
        }
        /// <summary>
        /// Resets the root state, then reads the collaborator by code and its dossier from the
        /// database. It then derives the justifying-documents path and adds the root node. The
        /// dossier lookup must come after the collaborator lookup, because it uses vlColNoEnregDos,
        /// which that lookup fills.
        /// </summary>
        void LoadNoeudCollabo(ref StruPlannCollPriberel strPlannCollPriberelArg,
            ref StruGestionSaisieTemps strGestionSaisieTempsCollArg)
        {
            strGestionSaisieTempsCollArg.Initialize();
            // Opens the GI database without showing a dialog and without ending the program when
            // an exception occurs. The connection is closed again once both lookups have run.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);
            strGestionSaisieTempsCollArg.strCol.vszColCodeCollabo = strPlannCollPriberelArg.szCodeCollaboBua;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, strGestionSaisieTempsCollArg.strCol);
            strGestionSaisieTempsCollArg.strDos.vlDosNoEnreg = strGestionSaisieTempsCollArg.strCol.vlColNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strPlannCollPriberelArg.strArg, strGestionSaisieTempsCollArg.strDos);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            // Runs after the connection is closed and takes the dossier code filled in by the
            // dossier lookup above, together with the collaborator code.
            strGestionSaisieTempsCollArg.szPathDocJustifsOneCollabo =
                ClassesDAO.CoalaIni02.szPathDocJustifsOneCollabo(ref strPlannCollPriberelArg.strArg,
                ref strGestionSaisieTempsCollArg.strDos.vszDosCodeDossier, ref strPlannCollPriberelArg.szCodeCollaboBua);
            string szNameNoeudCollabo = ClassesDAO.Library.szRenvChaineWith2Chaines(strGestionSaisieTempsCollArg.strCol.vszColNomCollabo,
                strGestionSaisieTempsCollArg.strCol.vszColCodeCollabo);
            // The locked-month suffix is added only in the month view, that is, when the yearly
            // calendar is off and the month is locked.
            if (!strPlannCollPriberelArg.strSaisieTemps.bAfficherCalendCollOnYearFrm && strPlannCollPriberelArg.strSaisieTemps.bMoisTempsVerrouilleFrm)
            {
                szNameNoeudCollabo += " - Mois verrouillé";
            }
            strPlannCollPriberelArg.strSaisieTemps.trvTreeView.Nodes.Add("NoeudCollabo", szNameNoeudCollabo, 7);
            // Takes the first top-level node as the root just added, which assumes the tree held
            // no nodes before. The caller ensures this by clearing the tree when asked to.
            TreeNode tnCollabo = strPlannCollPriberelArg.strSaisieTemps.trvTreeView.Nodes[0];
            strGestionSaisieTempsCollArg.bNoeudCollabo = true;
            strGestionSaisieTempsCollArg.bNoeudExists = true;
            // The root node spans the whole period from vDateDebutBua to vDateFinBua, while the
            // week nodes below each get their own sub-range.
            strGestionSaisieTempsCollArg.vDateDebut = strPlannCollPriberelArg.vDateDebutBua;
            strGestionSaisieTempsCollArg.vDateFin = strPlannCollPriberelArg.vDateFinBua;
            tnCollabo.ContextMenuStrip = strPlannCollPriberelArg.strSaisieTemps.contextMenuCollabSemaine;
            tnCollabo.Tag = strGestionSaisieTempsCollArg;
        }
        /// <summary>
        /// RensStruNameSemaine fills in the week names and their start and end dates from the
        /// period start. Weeks 1 to 4 are always added under the root. Weeks 5 and 6 are added only
        /// when both of their dates are non-null.
        /// </summary>
        void LoadNoeudSemainesMois(ref StruPlannCollPriberel strPlannCollPriberelArg,
                    ref StruGestionSaisieTemps strGestionSaisieTempsCollArg)
        {
            StruGestionSaisieTemps strGestionSaisieTempsSemArg = new StruGestionSaisieTemps();
            TreeNode tnColl = strPlannCollPriberelArg.strSaisieTemps.trvTreeView.Nodes[0];
            ClassesDAO.EtatPriberelPlannSem01.RensStruNameSemaine(ref strPlannCollPriberelArg.strNameSemaine,
                ref strPlannCollPriberelArg.vDateDebutBua);
            string szKeyNode = strPlannCollPriberelArg.strNameSemaine.szNameSem01;
            // The key equals the label, so the key lookup on the next line finds the node just
            // added. If two week names were equal, that lookup would return the first node with
            // that key.
            tnColl.Nodes.Add(szKeyNode, szKeyNode, 4);
            TreeNode tnSemaine01 = tnColl.Nodes[szKeyNode];
            // A new state object is made for every week node so that no two nodes share one Tag
            // object. Initialize comes before the copy from the root so the copied fields are not
            // reset.
            strGestionSaisieTempsSemArg = new StruGestionSaisieTemps();
            strGestionSaisieTempsSemArg.Initialize();
            SetDatasNoeudCollToNoeudSem(ref strGestionSaisieTempsCollArg, ref strGestionSaisieTempsSemArg);
            strGestionSaisieTempsSemArg.bNoeudExists = true;
            // The week's own dates are set after SetDatasNoeudCollToNoeudSem, which copies no
            // dates from the root.
            strGestionSaisieTempsSemArg.vDateDebut = strPlannCollPriberelArg.strNameSemaine.vDateDebSem01;
            strGestionSaisieTempsSemArg.vDateFin = strPlannCollPriberelArg.strNameSemaine.vDateFinSem01;
            // Week nodes get the same context menu as the root node, so the same actions are
            // offered at both levels.
            tnSemaine01.ContextMenuStrip = strPlannCollPriberelArg.strSaisieTemps.contextMenuCollabSemaine;
            tnSemaine01.Tag = strGestionSaisieTempsSemArg;

            szKeyNode = strPlannCollPriberelArg.strNameSemaine.szNameSem02;
            tnColl.Nodes.Add(szKeyNode, szKeyNode, 4);
            TreeNode tnSemaine02 = tnColl.Nodes[szKeyNode];
            strGestionSaisieTempsSemArg = new StruGestionSaisieTemps();
            strGestionSaisieTempsSemArg.Initialize();
            SetDatasNoeudCollToNoeudSem(ref strGestionSaisieTempsCollArg, ref strGestionSaisieTempsSemArg);
            strGestionSaisieTempsSemArg.bNoeudExists = true;
            strGestionSaisieTempsSemArg.vDateDebut = strPlannCollPriberelArg.strNameSemaine.vDateDebSem02;
            strGestionSaisieTempsSemArg.vDateFin = strPlannCollPriberelArg.strNameSemaine.vDateFinSem02;
            tnSemaine02.ContextMenuStrip = strPlannCollPriberelArg.strSaisieTemps.contextMenuCollabSemaine;
            tnSemaine02.Tag = strGestionSaisieTempsSemArg;

            szKeyNode = strPlannCollPriberelArg.strNameSemaine.szNameSem03;
            tnColl.Nodes.Add(szKeyNode, szKeyNode, 4);
            TreeNode tnSemaine03 = tnColl.Nodes[szKeyNode];
            strGestionSaisieTempsSemArg = new StruGestionSaisieTemps();
            strGestionSaisieTempsSemArg.Initialize();
            SetDatasNoeudCollToNoeudSem(ref strGestionSaisieTempsCollArg, ref strGestionSaisieTempsSemArg);
            strGestionSaisieTempsSemArg.bNoeudExists = true;
            strGestionSaisieTempsSemArg.vDateDebut = strPlannCollPriberelArg.strNameSemaine.vDateDebSem03;
            strGestionSaisieTempsSemArg.vDateFin = strPlannCollPriberelArg.strNameSemaine.vDateFinSem03;
            tnSemaine03.ContextMenuStrip = strPlannCollPriberelArg.strSaisieTemps.contextMenuCollabSemaine;
            tnSemaine03.Tag = strGestionSaisieTempsSemArg;

            szKeyNode = strPlannCollPriberelArg.strNameSemaine.szNameSem04;
            tnColl.Nodes.Add(szKeyNode, szKeyNode, 4);
            TreeNode tnSemaine04 = tnColl.Nodes[szKeyNode];
            strGestionSaisieTempsSemArg = new StruGestionSaisieTemps();
            strGestionSaisieTempsSemArg.Initialize();
            SetDatasNoeudCollToNoeudSem(ref strGestionSaisieTempsCollArg, ref strGestionSaisieTempsSemArg);
            strGestionSaisieTempsSemArg.bNoeudExists = true;
            strGestionSaisieTempsSemArg.vDateDebut = strPlannCollPriberelArg.strNameSemaine.vDateDebSem04;
            strGestionSaisieTempsSemArg.vDateFin = strPlannCollPriberelArg.strNameSemaine.vDateFinSem04;
            tnSemaine04.ContextMenuStrip = strPlannCollPriberelArg.strSaisieTemps.contextMenuCollabSemaine;
            tnSemaine04.Tag = strGestionSaisieTempsSemArg;

            // A fifth week is present only when both its start and end dates are set. Otherwise no
            // node is created for it.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strNameSemaine.vDateDebSem05) &&
                !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strNameSemaine.vDateFinSem05))
            {
                szKeyNode = strPlannCollPriberelArg.strNameSemaine.szNameSem05;
                tnColl.Nodes.Add(szKeyNode, szKeyNode, 4);
                TreeNode tnSemaine05 = tnColl.Nodes[szKeyNode];
                strGestionSaisieTempsSemArg = new StruGestionSaisieTemps();
                strGestionSaisieTempsSemArg.Initialize();
                SetDatasNoeudCollToNoeudSem(ref strGestionSaisieTempsCollArg, ref strGestionSaisieTempsSemArg);
                strGestionSaisieTempsSemArg.bNoeudExists = true;
                strGestionSaisieTempsSemArg.vDateDebut = strPlannCollPriberelArg.strNameSemaine.vDateDebSem05;
                strGestionSaisieTempsSemArg.vDateFin = strPlannCollPriberelArg.strNameSemaine.vDateFinSem05;
                tnSemaine05.ContextMenuStrip = strPlannCollPriberelArg.strSaisieTemps.contextMenuCollabSemaine;
                tnSemaine05.Tag = strGestionSaisieTempsSemArg;
            }

            // The sixth week uses the same rule as the fifth. Each check is separate, so week 6 is
            // tested even when week 5 was skipped.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strNameSemaine.vDateDebSem06) &&
                !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strNameSemaine.vDateFinSem06))
            {
                szKeyNode = strPlannCollPriberelArg.strNameSemaine.szNameSem06;
                tnColl.Nodes.Add(szKeyNode, szKeyNode, 4);
                TreeNode tnSemaine06 = tnColl.Nodes[szKeyNode];
                strGestionSaisieTempsSemArg = new StruGestionSaisieTemps();
                strGestionSaisieTempsSemArg.Initialize();
                SetDatasNoeudCollToNoeudSem(ref strGestionSaisieTempsCollArg, ref strGestionSaisieTempsSemArg);
                strGestionSaisieTempsSemArg.bNoeudExists = true;
                strGestionSaisieTempsSemArg.vDateDebut = strPlannCollPriberelArg.strNameSemaine.vDateDebSem06;
                strGestionSaisieTempsSemArg.vDateFin = strPlannCollPriberelArg.strNameSemaine.vDateFinSem06;
                tnSemaine06.ContextMenuStrip = strPlannCollPriberelArg.strSaisieTemps.contextMenuCollabSemaine;
                tnSemaine06.Tag = strGestionSaisieTempsSemArg;
            }
        }

        /// <summary>
        /// When bSupprTreeViewArg is false, the tree is not cleared. The root lookup by index 0 in
        /// LoadNoeudCollabo then expects the tree to be empty already.
        /// </summary>
        public void LancerChargerTreeViewForSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg,
            bool bSupprTreeViewArg)
        {
            StruGestionSaisieTemps strGestionSaisieTempsCollArg = new StruGestionSaisieTemps();
            if (bSupprTreeViewArg == true)
            {
                // A TreeView01 helper is created only when clearing is asked for, and only to
                // remove every node from the tree.
                TreeView01 TreeView01 = new TreeView01(ArgumentsDAO, ClassesDAO);
                TreeView01.SupprimerAllNodesOnTreeView(ref strPlannCollPriberelArg.strSaisieTemps.trvTreeView);
            }
            // The image list must be assigned before nodes are added so that the image indexes
            // they use resolve. ImageIndex 3 is the default for nodes that have no image of their
            // own.
            strPlannCollPriberelArg.strSaisieTemps.trvTreeView.ImageList = DataGridView01.ChargerListeImagesForTreeView();
            strPlannCollPriberelArg.strSaisieTemps.trvTreeView.ImageIndex = 3;
            LoadNoeudCollabo(ref strPlannCollPriberelArg, ref strGestionSaisieTempsCollArg);
            // In yearly calendar mode only the collaborator root node is shown. The week breakdown
            // applies to the month view alone.
            if (!strPlannCollPriberelArg.strSaisieTemps.bAfficherCalendCollOnYearFrm)
            {
                LoadNoeudSemainesMois(ref strPlannCollPriberelArg, ref strGestionSaisieTempsCollArg);
            }
            // Expands every level so the week nodes are visible at once.
            strPlannCollPriberelArg.strSaisieTemps.trvTreeView.ExpandAll();
        }

        /// <summary>
        /// Opens the time-entry form as a modal dialog for the collaborator code held in the main
        /// filter. The collaborator code and month are set on the form before it is shown.
        /// </summary>
        public void LancerOuvrirSaisieTempsOneColl(StruArg strArgArg)
        {
            FrmSaisieTemps01 FrmSaisieTemps01 = new FrmSaisieTemps01(ArgumentsDAO, ClassesDAO);
            StruDatasDevisWord strDatasDevisWord = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            strDatasDevisWord.Initialize();
            // Fills the main filter from the shared ArgumentsDAO.strArg; the collaborator code
            // below comes from it.
            strDatasDevisWord.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            // No month is preselected, so the form starts without a chosen month.
            FrmSaisieTemps01.gvMoisSelectionneFrm = null;
            FrmSaisieTemps01.gszCodeCollaboVpdFrm = strDatasDevisWord.strFiltrePrcp01.strRemplirTba.szCodeCollaboForReportHeuresFrm;
            // ShowDialog blocks until the form is closed.
            FrmSaisieTemps01.ShowDialog();
        }
        #endregion
    }
}
