/*
 * Builds the team tree for the multi-collaborator planning, and checks the user's rights before
 * that planning form opens. LancerChargerTreeViewForPlannMultiColl opens the ADO connection and
 * optionally clears the TreeView. It then lets ChargerPlannMultiCollForTreeView run the query from
 * szRenvQryForEquipesOrGraphiqueTreeView and add a root node, one node per team and one node per
 * team member, each tagged with its own StruGestionPlannMultiColl. szRenvFinSelectQryForEquipes
 * supplies a shared FROM/WHERE tail that keeps only teams where the connected user has the
 * "Responsable" role; it filters the tree and also feeds the team count in
 * LancerOuvrirPlannMultiColl. The Equ, Eqc and Col structures inside strPlannMultiColl are shared
 * scratch state, refilled from every recordset row.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ADODB;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// The helpers are built once in the constructor and reused by every method. The public methods
    /// work on the caller's StruPlannCollPriberel passed by ref, so the nodes, recordset and
    /// structures they fill belong to the caller.
    /// </summary>
    public class EquipesPriberel01
    {
        /// <summary>
        /// Passed into every StruGestionPlannMultiColl and into the form;
        /// LancerOuvrirPlannMultiColl copies its strArg into the planning structure.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the shared libraries (Library, LibraryBdd, CopyLibrary,
        /// RensStructTables, CoalaIni02, RechEnregTables) that every method here goes through.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        // LibrariesBdd:
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        // Libraries:
        private DataGridView01 DataGridView01 { get; set; }

        // Constructeur de la classe :
        public EquipesPriberel01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // On mémorise les variables passées en argument, pour les rendre accessible dans toutes les fonctions de la Library :
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // LibrariesBdd :
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            // Library :
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        #region FONCTIONS POUR TREEVIEW POUR GESTION DES EQUIPES

        /// <summary>
        /// Returns the FROM/WHERE tail of a query over EquipeCollabo joined to Collaborateurs,
        /// keeping only rows where the connected user (GetUserIdCoalaFrm) has the "Responsable"
        /// role. Callers put their own SELECT of Eqc03 columns in front of it (a team id list or a
        /// Count(*)), so the alias Eqc03 must stay as written.
        /// </summary>
        private string szRenvFinSelectQryForEquipes(ref ConstantsTypes.StruArg strArgArg)
        {
            // Valeur par défaut :
            string szRenvFinSelectQryForEquipesRet = "";

            szRenvFinSelectQryForEquipesRet = " FROM EquipeCollabo As Eqc03 ";
            szRenvFinSelectQryForEquipesRet += " LEFT JOIN Collaborateurs As Col03 ON (Col03.colNoEnreg = Eqc03.eqcNoEnregCol) ";
            szRenvFinSelectQryForEquipesRet += " WHERE Col03.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            // The role is matched against the literal text "Responsable", the same value
            // ChargerPlannMultiCollForTreeView compares to add the " [Rsp]" suffix.
            szRenvFinSelectQryForEquipesRet += " AND Eqc03.eqcRole = " + ClassesDAO.Library.szRenvChaineSQL("Responsable", false);

            return szRenvFinSelectQryForEquipesRet;
        }

        /// <summary>Rensegnements pour TreeView dans GestionEquipes(), et GestionEquipesAvecGraphique().</summary> 
        public string szRenvQryForEquipesOrGraphiqueTreeView(ref ConstantsTypes.StruArg strArgArg, ref ConstantsTypes.StruDroitsCollPriberel strDroitsCollPriberelArg)
        {
            // The SELECT, FROM, WHERE and ORDER BY parts are built as separate strings and joined
            // only at the end.
            string szRenvQryForEquipesOrGraphiqueTreeViewRet = "";
            string szRenvQryForEquipesOrGraphiqueTreeViewFrom;
            string szRenvQryForEquipesOrGraphiqueTreeViewWhere;
            string szRenvQryForEquipesOrGraphiqueTreeViewOrder;

            // Mémorisation du début de la requête.
            szRenvQryForEquipesOrGraphiqueTreeViewRet = "SELECT Col01.*, Equ01.*, Eqc01.* ";

            // From...
            szRenvQryForEquipesOrGraphiqueTreeViewFrom = " FROM EquipeCollabo As Eqc01";
            // The INNER JOINs keep only memberships whose team and collaborator both exist. All
            // columns of the three tables are selected so the RensStruTable* calls can fill the
            // Equ, Eqc and Col structures from one row.
            szRenvQryForEquipesOrGraphiqueTreeViewFrom += " INNER JOIN Equipe As Equ01 On (Equ01.equNoEnreg = Eqc01.eqcNoEnregEqu)";
            szRenvQryForEquipesOrGraphiqueTreeViewFrom += " INNER JOIN Collaborateurs As Col01 On (Col01.colNoEnreg = Eqc01.eqcNoEnregCol)";

            // Where...
            szRenvQryForEquipesOrGraphiqueTreeViewWhere = "";
            // Administrators and managers see every team. Any other user sees only the teams the
            // subquery returns for them as Responsable: a user leading teams 4 and 9 in effect
            // gets Eqc01.eqcNoEnregEqu In (4, 9), with every member of those two teams listed.
            if (!strDroitsCollPriberelArg.bDroitAdmPriberel && !strDroitsCollPriberelArg.bDroitManager)
            {
                szRenvQryForEquipesOrGraphiqueTreeViewWhere = "Eqc01.eqcNoEnregEqu In (";
                szRenvQryForEquipesOrGraphiqueTreeViewWhere += "Select Eqc03.eqcNoEnregEqu ";
                szRenvQryForEquipesOrGraphiqueTreeViewWhere += szRenvFinSelectQryForEquipes(ref strArgArg);
                szRenvQryForEquipesOrGraphiqueTreeViewWhere += ")";
            }
            // Called on the where string before the archive condition is appended; for
            // administrators and managers the string is still empty at this point.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForEquipesOrGraphiqueTreeViewWhere);
            // Archived teams are left out, and a NULL equEquipeArchivee counts as 0. The value
            // compared is the integer that iRenvIntegerWithBoolean returns for false.
            szRenvQryForEquipesOrGraphiqueTreeViewWhere += "IsNull(Equ01.equEquipeArchivee, 0) = ";
            szRenvQryForEquipesOrGraphiqueTreeViewWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            if (Strings.Len(szRenvQryForEquipesOrGraphiqueTreeViewWhere) > 0)
            {
                // The keyword and its surrounding spaces are added only here, after all conditions
                // are joined, so the parts above hold bare conditions.
                szRenvQryForEquipesOrGraphiqueTreeViewWhere = Strings.Space(1) + "Where" + Strings.Space(1) + szRenvQryForEquipesOrGraphiqueTreeViewWhere;
            }

            // Order By...
            szRenvQryForEquipesOrGraphiqueTreeViewOrder = " ORDER BY Equ01.equNomEquipe, Col01.colCodeCollabo, Col01.colNomCollabo";

            // Finalisation...
            szRenvQryForEquipesOrGraphiqueTreeViewRet = szRenvQryForEquipesOrGraphiqueTreeViewRet + szRenvQryForEquipesOrGraphiqueTreeViewFrom + szRenvQryForEquipesOrGraphiqueTreeViewWhere + szRenvQryForEquipesOrGraphiqueTreeViewOrder;

            // Sorting by equNomEquipe first matters, because ChargerPlannMultiCollForTreeView
            // starts a new team node whenever the team name changes; rows must therefore arrive
            // grouped by team name.
            return szRenvQryForEquipesOrGraphiqueTreeViewRet;
        }

        /// <summary>
        /// Fixed key of the root node. ChargerPlannMultiCollForTreeView both adds the root and
        /// looks it up with this key, so both calls must get the same value.
        /// </summary>
        private string szRenvCodeNoeudPrincipEquipes()
        {
            return "Equipes-Princip";
        }

        /// <summary>
        /// Node key built from the collaborator record number currently loaded in strCol, passed
        /// through lNullZero. For example, colNoEnreg 42 gives "Collab-42".
        /// </summary>
        private string szRenvCodeNoeudCollab(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            return "Collab-" + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMultiColl.strCol.vlColNoEnreg));
        }
        /// <summary>
        /// Same pattern for a team node, built from equNoEnreg in strEqu; for example, 7 gives
        /// "Equipe-7".
        /// </summary>
        private string szRenvCodeNoeudEquipe(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            return "Equipe-" + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannMultiColl.strEqu.vlEquNoEnreg));
        }

        /// <summary>
        /// Gives a node tag what Clone returns for the Col, Equ and Eqc structures. The shared
        /// structures are refilled on the next row, so the tag must hold these results rather than
        /// the shared ones.
        /// </summary>
        private void CopyStruTablesStruPlannMultiCollToStruGestionPlannMultiColl(ref ConstantsTypes.StruPlannMultiColl strPlannMultiCollArg, ref ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiCollArg)
        {
            // Ici, on a une copie avec "New", pour bien instancier les nouvelles tables de strGestionPlannMultiCollArg !
            strGestionPlannMultiCollArg.strCol = strPlannMultiCollArg.strCol.Clone();
            strGestionPlannMultiCollArg.strEqu = strPlannMultiCollArg.strEqu.Clone();
            strGestionPlannMultiCollArg.strEqc = strPlannMultiCollArg.strEqc.Clone();
        }

        /// <summary>
        /// Fills the TreeView in one pass over the recordset, with szEquipeInForEach remembering
        /// the last team name seen. The root is added first. Each row then adds a team node if its
        /// team name differs from the previous row's, and always adds a collaborator node under the
        /// current team node. The caller must have opened the database connection; rcdEqu is closed
        /// at the end.
        /// </summary>
        private void ChargerPlannMultiCollForTreeView(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            TreeNode FilsForEach = null;
            // Starts as a detached node and is replaced by the real team node on the first row
            // whose team name differs from the empty starting value.
            TreeNode trvFils02Each = new TreeNode();
            bool bBoucleForEach;
            string szRenvCodeNoeudEquipeForEach;
            string szRenvCodeNoeudCollabForEach;
            string szLibelleCollForNoeudForEach;
            string szEquipeInForEach;
            int iIndexImageForEach;
            ConstantsTypes.StruGestionPlannMultiColl strGestionPlannMultiCollForEach = new ConstantsTypes.StruGestionPlannMultiColl(ArgumentsDAO, ClassesDAO);
            // Remplissage du TreeView avec équipes, puis collab.
            szEquipeInForEach = "";

            // The root gets image index 1. It is added by key, then fetched back by the same key
            // so its context menu and tag can be set.
            strPlannCollPriberelArg.strPlannMultiColl.trvTreeView.Nodes.Add(szRenvCodeNoeudPrincipEquipes(), "Equipes", 1);
            FilsForEach = strPlannCollPriberelArg.strPlannMultiColl.trvTreeView.Nodes[szRenvCodeNoeudPrincipEquipes()];
            FilsForEach.ContextMenuStrip = strPlannCollPriberelArg.strPlannMultiColl.contextMenuNoeudPrincip;

            strGestionPlannMultiCollForEach = new ConstantsTypes.StruGestionPlannMultiColl(ArgumentsDAO, ClassesDAO);
            strGestionPlannMultiCollForEach.Initialize();
            strGestionPlannMultiCollForEach.bNoeudPrincip = true;
            // The root's tag only has bNoeudPrincip set, which lets code reading tags tell it
            // apart from team and collaborator nodes.
            FilsForEach.Tag = strGestionPlannMultiCollForEach;
            // REMARQUE : Dans CtrlNoeudTreeView(...), ici par défaut le noeud principal, on ne crée pas de structures,
            //                                             d'où structures par défaut à :
            //            - bEstEquipe = False
            //            - bEstCollab = False
            //            - structures Equ et Eqc non instanciées !

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPlannCollPriberelArg.strPlannMultiColl.rcdEqu, szRenvQryForEquipesOrGraphiqueTreeView(ref strPlannCollPriberelArg.strArg, ref strPlannCollPriberelArg.strDroitsCollPriberel), strPlannCollPriberelArg.strArg);
            // With no rows, the tree keeps only the root node, and the recordset is still closed
            // below.
            if (strPlannCollPriberelArg.strPlannMultiColl.rcdEqu.RecordCount > 0)
            {
                strPlannCollPriberelArg.strPlannMultiColl.rcdEqu.MoveFirst();
                bBoucleForEach = false;
                while (!bBoucleForEach)
                    if (!strPlannCollPriberelArg.strPlannMultiColl.rcdEqu.EOF)
                    {
                        // On réecrit les structures à partir de la requête en cours du recordset !
                        ClassesDAO.RensStructTables.RensStruTableEquipe(strPlannCollPriberelArg.strPlannMultiColl.rcdEqu, strPlannCollPriberelArg.strPlannMultiColl.strEqu);
                        ClassesDAO.RensStructTables.RensStruTableEquipeCollabo(strPlannCollPriberelArg.strPlannMultiColl.rcdEqu, strPlannCollPriberelArg.strPlannMultiColl.strEqc);
                        ClassesDAO.RensStructTables.RensStruTableCollaborateurs(strPlannCollPriberelArg.strPlannMultiColl.rcdEqu, strPlannCollPriberelArg.strPlannMultiColl.strCol);
                        // Example: rows ordered A, A, B give one node for A holding two
                        // collaborators, then a node for B. Because the test compares names, teams
                        // that share a name end up under the first node created for that name.
                        if (ClassesDAO.CopyLibrary.szNullVide(szEquipeInForEach) != ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannMultiColl.strEqu.vszEquNomEquipe))
                        {
                            szRenvCodeNoeudEquipeForEach = szRenvCodeNoeudEquipe(ref strPlannCollPriberelArg);
                            // Team nodes use image index 3, the same default ImageIndex that
                            // LancerChargerTreeViewForPlannMultiColl sets on the TreeView.
                            FilsForEach.Nodes.Add(szRenvCodeNoeudEquipeForEach, strPlannCollPriberelArg.strPlannMultiColl.strEqu.vszEquNomEquipe, 3);
                            trvFils02Each = FilsForEach.Nodes[szRenvCodeNoeudEquipeForEach];
                            trvFils02Each.ContextMenuStrip = strPlannCollPriberelArg.strPlannMultiColl.contextMenuEquipe;
                            //bEstCollab = False et bEstEquipe = True
                            strGestionPlannMultiCollForEach = new ConstantsTypes.StruGestionPlannMultiColl(ArgumentsDAO, ClassesDAO);
                            strGestionPlannMultiCollForEach.Initialize();
                            // The team tag has bEstEquipe set and carries clones of this row's
                            // structures, including the first collaborator read for the team.
                            strGestionPlannMultiCollForEach.bEstEquipe = true;
                            CopyStruTablesStruPlannMultiCollToStruGestionPlannMultiColl(ref strPlannCollPriberelArg.strPlannMultiColl, ref strGestionPlannMultiCollForEach);
                            trvFils02Each.Tag = strGestionPlannMultiCollForEach;
                            // Stored after the node is created, so the following rows of the same
                            // team skip this block.
                            szEquipeInForEach = strPlannCollPriberelArg.strPlannMultiColl.strEqu.vszEquNomEquipe;
                        }
                        // On nomme le noeud avec le nom du collaborateur.
                        szRenvCodeNoeudCollabForEach = szRenvCodeNoeudCollab(ref strPlannCollPriberelArg);
                        // On met les employés bloqués en rouge !
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strPlannMultiColl.strCol.viColEstBloque))
                        {
                            iIndexImageForEach = 2;
                        }
                        else
                        {
                            iIndexImageForEach = 7;
                        }
                        // The label joins name and code through szRenvChaineWith2Chaines; team
                        // leaders then get " [Rsp]" appended to it.
                        szLibelleCollForNoeudForEach = ClassesDAO.Library.szRenvChaineWith2Chaines(strPlannCollPriberelArg.strPlannMultiColl.strCol.vszColNomCollabo, strPlannCollPriberelArg.strPlannMultiColl.strCol.vszColCodeCollabo);
                        if (strPlannCollPriberelArg.strPlannMultiColl.strEqc.vszEqcRole == "Responsable")
                        {
                            szLibelleCollForNoeudForEach += " [Rsp]";
                        }
                        // Collaborator nodes go under trvFils02Each, the last team node created,
                        // which only gives the right parent because rows are grouped by team name.
                        trvFils02Each.Nodes.Add(szRenvCodeNoeudCollabForEach, szLibelleCollForNoeudForEach, iIndexImageForEach);
                        TreeNode trvFils03Each = trvFils02Each.Nodes[szRenvCodeNoeudCollabForEach];
                        trvFils03Each.ContextMenuStrip = strPlannCollPriberelArg.strPlannMultiColl.contextMenuCollab;
                        // bEstCollab = True et bEstEquipe = False
                        strGestionPlannMultiCollForEach = new ConstantsTypes.StruGestionPlannMultiColl(ArgumentsDAO, ClassesDAO);
                        strGestionPlannMultiCollForEach.Initialize();
                        strGestionPlannMultiCollForEach.bEstCollab = true;
                        CopyStruTablesStruPlannMultiCollToStruGestionPlannMultiColl(ref strPlannCollPriberelArg.strPlannMultiColl, ref strGestionPlannMultiCollForEach);
                        trvFils03Each.Tag = strGestionPlannMultiCollForEach;
                        // Déplacement dans la table.
                        strPlannCollPriberelArg.strPlannMultiColl.rcdEqu.MoveNext();
                    }
                    else
                    {
                        bBoucleForEach = true;
                    }
            }
            // Closed here because the recordset object belongs to the caller's structure and is
            // reopened on each load.
            strPlannCollPriberelArg.strPlannMultiColl.rcdEqu.Close();
        }

        /// <summary>Supprime les noeuds du TreeView, puis la remplissage.</summary> 
        public void LancerChargerTreeViewForPlannMultiColl(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bSupprTreeViewArg)
        {
            // A new TreeView01 helper is made on each call and is used only to clear the nodes.
            Libraries.TreeView01 TreeView01 = new Libraries.TreeView01(ArgumentsDAO, ClassesDAO);

            // Pour connexion avec ADODB:
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // REMPLISSAGE DU TREEVIEW :
            if (bSupprTreeViewArg)
            {
                // When bSupprTreeViewArg is false, the existing nodes are kept and the new ones
                // are added to the same collection.
                TreeView01.SupprimerAllNodesOnTreeView(ref strPlannCollPriberelArg.strPlannMultiColl.trvTreeView);
            }
            // Supplies the images that the indexes 1, 2, 3 and 7 used by
            // ChargerPlannMultiCollForTreeView refer to.
            strPlannCollPriberelArg.strPlannMultiColl.trvTreeView.ImageList = DataGridView01.ChargerListeImagesForTreeView();
            strPlannCollPriberelArg.strPlannMultiColl.trvTreeView.ImageIndex = 3;
            ChargerPlannMultiCollForTreeView(ref strPlannCollPriberelArg);

            // ExpandAll comes after loading because it only acts on nodes that already exist.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            // Pour déplier toutes les branches.
            strPlannCollPriberelArg.strPlannMultiColl.trvTreeView.ExpandAll();
        }
        #endregion


        #region Les fonctions pour ouvrir le planning ou la saisie multi-collabo sur plusieurs semaines simultanées et distinctes :

        /// <summary>Teste les droits avant d'ouvrir l'état des planning multi-collab.</summary>
        /// <param name="vCurrentMonthArg">If vCurrentMonthArg = Nothing Then on prend la date de fin du mois du jour courant.</param>
        public void LancerOuvrirPlannMultiColl(ConstantsTypes.StruArg strArgArg, DateTime? vCurrentMonthArg = null)
        {
            // Decides whether the connected user may open FrmPriberelEquipes01 and, if so, shows
            // it modally for the chosen month.
            var strGestCollOnLoadFormForEach = new ConstantsTypes.StruGestCollOnLoadForm();
            string szMessageForEach;
            string szRequeteForEach;
            string szNameDataCountRecordsInTable;
            int nNbre = 0;
            bool bTestDroit;
            ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelForEach = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            DateTime? vlCurrentMonthForEach;
            // Defaults to the last day of the current month. A non-null vCurrentMonthArg replaces
            // it exactly as given, without being moved to the end of its month.
            vlCurrentMonthForEach = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour());
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vCurrentMonthArg))
            {
                vlCurrentMonthForEach = vCurrentMonthArg;
            }
            bTestDroit = false;

            // Préalable obligatoire, pour la suite des requêtes SQL !
            strPlannCollPriberelForEach.Initialize();
            // The planning structure takes its strArg from ArgumentsDAO; the count query below
            // uses this copy.
            strPlannCollPriberelForEach.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelForEach.vszCodeApplicationForTba = strPlannCollPriberelForEach.strArg.GetCodeApplicationTbaFrm();

            // Code pour récupérer tous les codes du collaborateur connecté.
            strGestCollOnLoadFormForEach.Initialize();
            // Loads the connected user's rights for budgets and time into
            // strGestCollOnLoadFormForEach; its administrator and manager flags decide whether the
            // team count is needed.
            ClassesDAO.CoalaIni02.LoadCollaboAndDroitUtilisateurForForm(strPlannCollPriberelForEach.strArg, ref strGestCollOnLoadFormForEach, ConstantsTypes.EnumDroitsUser.BudgetsTemps, true, true);
            // Budget administrators and managers skip the database check. Any other user must pass
            // the team count below.
            if (!strGestCollOnLoadFormForEach.bDroitAdministrateurBudgets && !strGestCollOnLoadFormForEach.bDroitManager)
            {
                // Pour connexion avec ADODB:
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelForEach.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                // REMARQUE :
                // On ne peut PAS avoir d'équipes archivées (L'archive correspond à l'état projet ou Validé).
                // Ca ne sert donc à rien de rajouter, dans le Innerjoin sur la table Equipe, le champ equEquipeArchivee !
                szNameDataCountRecordsInTable = "NbreEqu001";
                // Builds "Select Count(*) As NbreEqu001" followed by the shared tail. The alias is
                // passed again so that bRechCountEnregInTable can read that column.
                szRequeteForEach = "Select Count(*) As " + szNameDataCountRecordsInTable;
                szRequeteForEach = szRequeteForEach + szRenvFinSelectQryForEquipes(ref strPlannCollPriberelForEach.strArg);
                // Access is granted when bRechCountEnregInTable returns true; the count itself is
                // written into nNbre.
                if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strPlannCollPriberelForEach.strArg, szRequeteForEach, szNameDataCountRecordsInTable, ref nNbre))
                {
                    bTestDroit = true;
                }

                // The connection is closed in this branch only, because only this branch opened
                // it.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelForEach.strArg.strTbaSql);
            }
            else
            {
                bTestDroit = true;
            }
            if (bTestDroit)
            {
                // The form gets the month through gvMoisSelectionneFrm before ShowDialog, which
                // blocks until the form closes.
                FrmPriberelEquipes01 FrmPriberelEquipes01ForEach = new FrmPriberelEquipes01(ArgumentsDAO, ClassesDAO);
                FrmPriberelEquipes01ForEach.gvMoisSelectionneFrm = vlCurrentMonthForEach;
                FrmPriberelEquipes01ForEach.ShowDialog();
            }
            else
            {
                // If access is refused, the user only sees this message and no form opens.
                szMessageForEach = "Vous ne pouvez pas ouvrir le planning multi-collaborateur : " + '\r' + '\n';
                szMessageForEach += "vous n'avez pas les droits nécessaires, ou vous n'êtes pas responsable d'équipe.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessageForEach, "Sage Gestion Cabinet Experts");
            }
            return;
        }
        #endregion
    }
}
