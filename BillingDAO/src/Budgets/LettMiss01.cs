/******************************************************************************/
/***          Anciennement (VB6 Access) : mdlBudgetLettMiss01               ***/
/***        - EcritTreeVwLettMiss01                                         ***/
/***        - szRenvCodeNoeudMission                                        ***/
/***        - szRenvCodeNoeudDossier                                        ***/
/***        - szRenvCodeNoeudEntite                                         ***/
/***        - szRenvNameMissionForTreeView                                  ***/
/***        - szRenvQryOneEntiteForLettMiss                                 ***/
/***        - szRenvQryOneOrAllEntiteForLettMiss                            ***/
/***        - EcritTreeVwLettMiss01OneEntite                                ***/
/***        - EcritTreeVwLettMiss01Entite                                   ***/
/***        - PrparcTreeVwLettMiss01                                        ***/
/******************************************************************************/

using System;

using System.Windows;
using System.Windows.Forms;
using System.Drawing;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


using Newtonsoft.Json;

using ADODB;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
namespace BillingDAO.Budgets
{
    /// <summary>
    /// Builds the mission-letter tree for one dossier. It has one root node for the dossier, one
    /// child node per entity and, under each entity, one node per mission returned by the mission
    /// query. LancerChargerTreeViewForLettreMission drives the load: it opens the database, adds
    /// the root, then calls ChargerEntiteLettMissForTreeView, which calls
    /// ChargerLettMissOneEntiteForTreeView for each entity. Every step works on the single
    /// StruMissionBudget passed by reference, which carries the TreeView, its context menus, the
    /// queries, the rcdMiss recordset and the table structures, so each step overwrites what the
    /// previous one left there. Each node gets a string key from the szRenvCodeNoeud helpers and a
    /// Tag holding a StruGestionMissDossPriberel filled from the tables of its row.
    /// </summary>
    public class LettMiss01
    {
        #region Constructeur

        /// <summary>
        /// Caller's argument set, handed to every helper and to each StruGestionMissDossPriberel
        /// built for a node.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Gateway to the shared libraries and sibling DAO classes (CopyLibrary, LibraryBdd,
        /// RensStructTables, BudgetsDossier01 and others) that every method here goes through.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }

        RazStructTables RazStructTables { get; set; }

        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Supplies the TreeView image list; index 1 is used for the dossier and entity nodes and
        /// index 3 for mission nodes.
        /// </summary>
        DataGridView01 DataGridView01 { get; set; }



        /// <summary>
        /// Keeps the two shared objects and builds each helper from them, so the helpers work on
        /// the same context as this class.
        /// </summary>
        public LettMiss01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {

            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        #endregion

        #region Fonctions utilisées pour remplir le treeview pour sélectionner des lettres de mission



        /// <summary>
        /// Renvoi un code pour un noeud pour une mission dans le treeview
        /// </summary>
        private string szRenvCodeNoeudMission(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {

            // Key of a mission node, built from the mission record number: record 42 gives
            // "Mission-42". ChargerLettMissOneEntiteForTreeView adds the node under this key and
            // reads it straight back by the same key.
            return "Mission-" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg));
        }


        /// <summary>
        /// Renvoi un code pour un noeud pour un dossier dans le treeview
        /// </summary>
        private string szRenvCodeNoeudDossier(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {

            // Key of the root node, taken from szCodeDossierPriberel rather than from the dossier
            // table. The child loaders rebuild this key to find the root, so that field must keep
            // the same value for the whole load.
            return "Dossier-" + ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.szCodeDossierPriberel);
        }


        /// <summary>
        /// Renvoi un code pour un noeud pour une entité dans le treeview
        /// </summary>
        private string szRenvCodeNoeudEntite(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {

            // Key of an entity node, taken from the dossier code in strDosEntite. The mission
            // loader rebuilds it to find its parent, so strDosEntite must still hold that entity
            // when the mission loader starts.
            return "Entite-" + ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosEntite.vszDosCodeDossier);
        }


        /// <summary>
        /// Renvoi un nom de mission pour le treeview en fonction des 3 niveaux
        /// </summary>
        private string szRenvNameMissionForTreeView(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {

            // The label is the libellé, a space, the millésime and a space, followed by flag codes
            // in a fixed order: [T], [V], [S], [P], then the budget type. Example: libellé
            // "Audit", millésime "2023", a transferred mission in production with type
            // PRIBEREL_GLOBAL gives "Audit 2023 [T][P][G]".
            string szRenvNameMissionForTreeViewRetour = ""; // Le nom a renvoyer



            // Ligne type dans le treeview :
            //                         |                                                       | Libelle     | Code |
            // + Mission Testée [T]    2005               et si modif (V) et si non modif (S) et si prod [P]  [x]
            // ------------------------ --------           ------------------------------------------------------
            // Niveau 3                 Niveau 2           Niveau 1

            szRenvNameMissionForTreeViewRetour = ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strMic.vszMicLibelleMission) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strMim.vszMimCodeMillesime) + Strings.Space(1);


            // Reads the entity code from the current row of rcdMiss, so this method must be called
            // while the recordset is positioned on the mission being labelled.
            string szCodeEntiteWithMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tmiMisCodeEntite");

            // When the entity held in strDosEntite differs from the mission's entity, the
            // structure is switched to the mission's entity code. bRechEnregTableDossiersWithCode
            // is then called on strDosEntite, so building a label also changes the caller's
            // structure.
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosEntite.vszDosCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteWithMission))
            {
                strMissionBudgetArg.strTablesMission.strDosEntite.vszDosCodeDossier = szCodeEntiteWithMission;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strDosEntite);
            }

            // Each flag is an integer field turned into a boolean. Every flag that is set appends
            // its code, so several codes can follow one another.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMis.viMisTransferee))
            {
                szRenvNameMissionForTreeViewRetour = szRenvNameMissionForTreeViewRetour + "[T]";
            }

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaVerrouLettreDeMission))
            {
                szRenvNameMissionForTreeViewRetour = szRenvNameMissionForTreeViewRetour + "[V]";
            }

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaLettreMissionSigneeParClient))
            {
                szRenvNameMissionForTreeViewRetour = szRenvNameMissionForTreeViewRetour + "[S]";
            }

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMis.viMisProductionFacturation))
            {
                szRenvNameMissionForTreeViewRetour = szRenvNameMissionForTreeViewRetour + "[P]";
            }


            // "[S]" is used for both a client-signed letter and PRIBEREL_SANS, so "[S][S]" means signed
            // with no budget. A type not listed here adds no suffix.
            switch (strMissionBudgetArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission)
            {

                case "PRIBEREL_DETAILLE":

                    {

                        szRenvNameMissionForTreeViewRetour = szRenvNameMissionForTreeViewRetour + "[D]";
                        break;
                    }

                case "PRIBEREL_GLOBAL":

                    {

                        szRenvNameMissionForTreeViewRetour = szRenvNameMissionForTreeViewRetour + "[G]";
                        break;
                    }

                case "PRIBEREL_SANS":

                    {

                        szRenvNameMissionForTreeViewRetour = szRenvNameMissionForTreeViewRetour + "[S]";
                        break;
                    }
            }



            return szRenvNameMissionForTreeViewRetour;
        }


        /// <summary>
        /// Renvoi la requette SQL pour la table Missions
        /// </summary>
        public string szRenvQryOneEntiteForLettMiss(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {

            // Starts from the mission query without its ORDER BY, adds the condition
            // tmiMisCodeEntite = szCodeEntiteForTreeView, then appends the ORDER BY last so it
            // stays at the end of the statement.
            string szRenvQryOneEntiteForLettMissRetour = strMissionBudgetArg.szQryForTreeViewWithoutOrderBy;

            // The compared code is szCodeEntiteForTreeView, which ChargerEntiteLettMissForTreeView
            // and szRenvQryOneOrAllEntiteForLettMiss set just before calling here.
            szRenvQryOneEntiteForLettMissRetour = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szRenvQryOneEntiteForLettMissRetour, "tmiMisCodeEntite", strMissionBudgetArg.szCodeEntiteForTreeView, "=", true, true);

            szRenvQryOneEntiteForLettMissRetour += strMissionBudgetArg.szQryForTreeViewOrderBy;

            return szRenvQryOneEntiteForLettMissRetour;
        }


        /// <summary>
        /// Renvoi la requette SQL pour la table Missions
        /// </summary>
        public string szRenvQryOneOrAllEntiteForLettMiss(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {

            string szRenvQryOneOrAllEntiteForLettMissRetour;



            // An entity row gets the query restricted to that entity. Because the structure is
            // passed by reference, szCodeEntiteForTreeView is overwritten on the caller's
            // structure. Any other row, such as a dossier, gets szQryForTreeView unchanged.
            if (strGestionMissDossPriberelArg.bEstEntite)
            {

                strMissionBudgetArg.szCodeEntiteForTreeView = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier;
                szRenvQryOneOrAllEntiteForLettMissRetour = szRenvQryOneEntiteForLettMiss(ref strMissionBudgetArg);

            }

            else
            {

                szRenvQryOneOrAllEntiteForLettMissRetour = strMissionBudgetArg.szQryForTreeView;
            }



            return szRenvQryOneOrAllEntiteForLettMissRetour;
        }


        /// <summary>
        /// Permet de charger toutes les missions pour une entité
        /// </summary>
        private void ChargerLettMissOneEntiteForTreeView(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {

            string szSql, szCodeNodeForSubMission; // Variables de travail
            bool bFin;

            ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelMission = new ConstantsTypes.StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO); // Structure ou stocker les infos sur les tables missions, doisser... etc
            // Finds the parent entity node through the root node. Both keys are rebuilt from the
            // structure, so ChargerEntiteLettMissForTreeView must already have added the entity
            // node with the same codes; an unknown key returns null from the indexer. The lookup
            // is done once, before the loop rewrites the structure.
            TreeNode tnNoeudEntite = strMissionBudgetArg.trvTreeView.Nodes[szRenvCodeNoeudDossier(ref strMissionBudgetArg)].Nodes[szRenvCodeNoeudEntite(ref strMissionBudgetArg)];



            // Initialisation des variables
            strGestionMissDossPriberelMission.Initialize();



            // On balaye les missions
            szSql = szRenvQryOneEntiteForLettMiss(ref strMissionBudgetArg);
            // Opens the shared rcdMiss on the one-entity query. It is closed at the end of this
            // method, so no caller may be walking rcdMiss across this call.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szSql, strMissionBudgetArg.strArg);

            // With no rows the loop is skipped and the recordset is only closed. A RecordCount of
            // -1, which ADO returns when it cannot count, also skips the loop.
            if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {

                strMissionBudgetArg.rcdMiss.MoveFirst();
                bFin = false;
                // Walks the rows until EOF. Each pass fills the structures, adds one node and
                // moves on, so the node order follows the query's ORDER BY.
                while (!bFin)
                {
                    if (!(strMissionBudgetArg.rcdMiss.EOF))
                    {


                        // On rajoute la mission
                        ClassesDAO.RensStructTables.RensStruTableMissions(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMis);
                        // Every table structure is refilled from the current row before the key
                        // and label are built, because both read these structures rather than the
                        // recordset.
                        ClassesDAO.RensStructTables.RensStruTableMissionAutre(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMia);
                        ClassesDAO.RensStructTables.RensStruTableMissionCode(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMic);
                        ClassesDAO.RensStructTables.RensStruTableMissionMillesime(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMim);
                        ClassesDAO.RensStructTables.RensStruTableMissionLibelle(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMil);
                        ClassesDAO.RensStructTables.RensStruTableGroupes(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strGrp);
                        ClassesDAO.RensStructTables.RensStruTableGroupeAutre(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strGra);
                        // The mission's dossier tables go into the strDos*Dossier structures;
                        // strDosEntite, which the label's entity check compares against, is not
                        // touched here.
                        ClassesDAO.RensStructTables.RensStruTableDossiers(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strDosDossier);
                        ClassesDAO.RensStructTables.RensStruTableDossierSuppl(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strDopDossier);
                        ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strDoqDossier);
                        ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strDodDossier);

                        szCodeNodeForSubMission = szRenvCodeNoeudMission(ref strMissionBudgetArg);

                        // A new structure for each mission, initialised before the copy, so each
                        // node's Tag starts empty and does not pick up fields from the previous
                        // mission.
                        strGestionMissDossPriberelMission = new ConstantsTypes.StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
                        strGestionMissDossPriberelMission.Initialize();

                        // The label is built from the current row before the node is added, and
                        // image 3 is the mission image. The key lookup just after returns the
                        // first child with that key, which is this node as long as mission record
                        // numbers are distinct within the entity.
                        tnNoeudEntite.Nodes.Add(szCodeNodeForSubMission, szRenvNameMissionForTreeView(ref strMissionBudgetArg), 3); // Image pour une mission
                        TreeNode tnNoeudMission = tnNoeudEntite.Nodes[szCodeNodeForSubMission];
                        tnNoeudMission.ContextMenuStrip = strMissionBudgetArg.contextMenuMission;

                        // Copies the tables just filled for this mission into the structure that
                        // becomes the node's Tag.
                        ClassesDAO.BudgetsDossier01.CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref strMissionBudgetArg, ref strGestionMissDossPriberelMission, true);
                        tnNoeudMission.Tag = strGestionMissDossPriberelMission;
                        // Moving to the next record here is what ends the loop once EOF is
                        // reached.
                        strMissionBudgetArg.rcdMiss.MoveNext();
                    }
                    else
                        bFin = true;
                }

            }

            // Closed on every path, including an empty result, so the next entity can reopen
            // rcdMiss.
            strMissionBudgetArg.rcdMiss.Close();
        }


        /// <summary>
        /// Permet de charger toutes les entités (et leurs missions) pour un dossier
        /// </summary>
        private void ChargerEntiteLettMissForTreeView(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {

            string szSql, szCodeNodeForSubEntite, szMessage; // Variables de travail
            bool bFin;
            ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelEntite = new ConstantsTypes.StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO); //Structure ou stocker les infos sur les tables missions, dosssier... etc
            TreeNode tnNoeudDossier; // On raccroche les entités au dossier : arborescence de type +Dossier / -Entité
            // A recordset separate from rcdMiss, because ChargerLettMissOneEntiteForTreeView opens
            // and closes rcdMiss for each entity while this one is still being walked.
            ADODB.Recordset rcdMissForEntite = new ADODB.RecordsetClass();



            // On commence par le noeud Dossier pour ensuite raccrocher les entités dessous
            tnNoeudDossier = strMissionBudgetArg.trvTreeView.Nodes[szRenvCodeNoeudDossier(ref strMissionBudgetArg)];


            // Initialisation des variables
            strGestionMissDossPriberelEntite.Initialize();

            // On recherche toutes les entites
            // Sql
            szSql = "Select * From Dossiers ";
            szSql += " Left Join DossierSuppl On (DossierSuppl.dopNoEnregDos = Dossiers.dosNoEnreg) ";
            szSql += " Left Join DossierQuatre On (DossierQuatre.doqNoEnregDos = Dossiers.dosNoEnreg) ";
            szSql += " Left Join DossierAutre On (DossierAutre.dodNoEnregDos = Dossiers.dosNoEnreg) ";
            szSql += " Left Join DossierTer On (DossierTer.dotNoEnregDos = Dossiers.dosNoEnreg) " + Strings.Space(1) + "Where" + Strings.Space(1);
            // Keeps a dossier when its dosCabinetEntite, with NULL read as 0, equals the integer
            // for true, or when its code is a tmiMisCodeEntite in TempMissions. Rows are sorted by
            // dossier name, which sets the order of the entity nodes.
            szSql += "IsNull(Dossiers.dosCabinetEntite, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            szSql += Strings.Space(1) + "Or" + Strings.Space(1);
            szSql += "Dossiers.dosCodeDossier In (Select tmiMisCodeEntite From TempMissions ";
            // The subquery's WHERE comes from CreerBudgetRafale01 with the application code in
            // strRecondPriberelArg, so only entities of the selected TempMissions rows are added
            // through this branch.
            szSql += ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);
            szSql += ") Order By Dossiers.dosNomDossier";
            
            // Runs while the base opened by LancerChargerTreeViewForLettreMission is still open;
            // that method closes the base only after this one returns.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMissForEntite, szSql, strMissionBudgetArg.strArg);

            if (rcdMissForEntite.RecordCount > 0)
            {

                rcdMissForEntite.MoveFirst();
                bFin = false;
                while (!bFin)
                {
                    if (!(rcdMissForEntite.EOF))
                    {


                        // On rajoute l'entité
                        ClassesDAO.BudgetsDossier01.RazStruTablesStruMissionBudget(ref strMissionBudgetArg); // on vide la structure sinon on risque de reprendre les données du dossier !
                        // Each entity goes into the strDos*Entite structures, so the entity key
                        // and label read the entity rather than the root dossier.
                        ClassesDAO.RensStructTables.RensStruTableDossiers(rcdMissForEntite, strMissionBudgetArg.strTablesMission.strDosEntite);
                        ClassesDAO.RensStructTables.RensStruTableDossierSuppl(rcdMissForEntite, strMissionBudgetArg.strTablesMission.strDopEntite);
                        ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(rcdMissForEntite, strMissionBudgetArg.strTablesMission.strDoqEntite);
                        ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(rcdMissForEntite, strMissionBudgetArg.strTablesMission.strDodEntite);
                        ClassesDAO.RensStructTables.RensStruTableDossierTerADODB(rcdMissForEntite, strMissionBudgetArg.strTablesMission.strDotEntite);
                        szCodeNodeForSubEntite = szRenvCodeNoeudEntite(ref strMissionBudgetArg);
                        // Sets the filter that szRenvQryOneEntiteForLettMiss uses for this
                        // entity's missions, so it must be set before the nested load below.
                        strMissionBudgetArg.szCodeEntiteForTreeView = strMissionBudgetArg.strTablesMission.strDosEntite.vszDosCodeDossier;
                        // Label made of name, raison sociale and code, the same three-part label
                        // as the root node.
                        szMessage = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosEntite.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosEntite.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosEntite.vszDosCodeDossier));
                        // Image index 1, shared with the dossier node.
                        tnNoeudDossier.Nodes.Add(szCodeNodeForSubEntite, szMessage, 1); // Image pour un dossier
                        TreeNode tnNoeudEntite = tnNoeudDossier.Nodes[szCodeNodeForSubEntite];
                        tnNoeudEntite.ContextMenuStrip = strMissionBudgetArg.contextMenuEntite;

                        // A new structure for each entity, so the Tags of different entity nodes
                        // are built separately.
                        strGestionMissDossPriberelEntite = new ConstantsTypes.StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
                        strGestionMissDossPriberelEntite.Initialize();

                        ClassesDAO.BudgetsDossier01.CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref strMissionBudgetArg, ref strGestionMissDossPriberelEntite, true);
                        // Marks the Tag as an entity. szRenvQryOneOrAllEntiteForLettMiss tests
                        // this flag to restrict the mission query, and LettMiss02 tests it to hide
                        // its entity column.
                        strGestionMissDossPriberelEntite.bEstEntite = true;
                        tnNoeudEntite.Tag = strGestionMissDossPriberelEntite;

                        // On charge les sous-missions de l'entité
                        ChargerLettMissOneEntiteForTreeView(ref strMissionBudgetArg);

                        // Advances the entity recordset only after the nested load; that load uses
                        // rcdMiss, so this position is not disturbed.
                        rcdMissForEntite.MoveNext();
                    }
                    else
                        bFin = true;
                }
            }

            // Closed even when no entity was found.
            rcdMissForEntite.Close();
        }


        /// <summary>
        /// Permet de lancer la procédure pour charger le treeview
        /// </summary> 
        public void LancerChargerTreeViewForLettreMission(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruRecondPriberel strRecondPriberelArg,bool bSupprTreeViewArg)
        {
            // strRecondPriberelArg -> Pour la recon budget

            string szMessage;

            // A new TreeView helper for each call, used here only to clear the nodes.
            TreeView01 TreeView01 = new TreeView01(ArgumentsDAO, ClassesDAO);

            // When bSupprTreeViewArg is false, the existing nodes are kept and the new root is
            // added beside them.
            if(bSupprTreeViewArg)
            {
                TreeView01.SupprimerAllNodesOnTreeView(ref strMissionBudgetArg.trvTreeView);
            }

            // The image list is set on every call, even when no dossier is loaded. ImageIndex 3,
            // the mission image, is the default for any node without its own index.
            strMissionBudgetArg.trvTreeView.ImageList = DataGridView01.ChargerListeImagesForTreeView();
            strMissionBudgetArg.trvTreeView.ImageIndex = 3;

            // Nothing is loaded when the dossier code is empty; the tree then holds only what the
            // optional clear left.
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier) != "")
            {

                // On commence par vérifier la structure strMissionBudgetArg pour la gérer (controle les missions sans dossiers et controle les missions avec des dossiers en commentaires)
                ClassesDAO.BudgetsDossier01.RechMissionsForTreeViewMissionsBudget(ref strMissionBudgetArg, ref strRecondPriberelArg);

                // Titre du noeud
                ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelNoeudDossier = new ConstantsTypes.StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
                // Root label from name, raison sociale and code. Any type other than "Production"
                // is appended as " - " plus the type, so an empty type leaves a trailing " - ".
                szMessage = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier));
                if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosType) != "Production")
                {
                    szMessage = szMessage + Strings.Space(1) + "-" + Strings.Space(1);
                    szMessage += ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosType);
                }

                // The root key comes from szRenvCodeNoeudDossier, and both child loaders find the
                // root again by rebuilding that key.
                strMissionBudgetArg.trvTreeView.Nodes.Add(szRenvCodeNoeudDossier(ref strMissionBudgetArg), szMessage, 1); // Image pour un dossier
                TreeNode tnNoeudDossier = strMissionBudgetArg.trvTreeView.Nodes[szRenvCodeNoeudDossier(ref strMissionBudgetArg)];
                tnNoeudDossier.ContextMenuStrip = strMissionBudgetArg.contextMenuDossier;

                // On ouvre la base
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                // On rajoute tous les enregistrements des dossiers tables du dossier courant dans la structure 
                strGestionMissDossPriberelNoeudDossier.Initialize();
                // The root Tag is flagged as a dossier, while entity Tags carry bEstEntite.
                strGestionMissDossPriberelNoeudDossier.bEstDossier = true;
                // Reloads the current dossier's tables into strTablesMission by its record number
                // before the copy, so the root Tag holds the full dossier data.
                ClassesDAO.DossiersCoala01.RechEnregInTablesForDossierWithStruTableMissions(strMissionBudgetArg.strArg, ref strMissionBudgetArg.strTablesMission, strMissionBudgetArg.strTablesMission.strDosDossier.vlDosNoEnreg);
                ClassesDAO.BudgetsDossier01.CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref strMissionBudgetArg, ref strGestionMissDossPriberelNoeudDossier, true);
                tnNoeudDossier.Tag = strGestionMissDossPriberelNoeudDossier;



                // On charge toutes les entités pour un dossier
                ChargerEntiteLettMissForTreeView(ref strMissionBudgetArg, ref strRecondPriberelArg);


                // On ferme la base
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

                // Pour gérer l'apparition des éléments du treeview
                strMissionBudgetArg.trvTreeView.ExpandAll();

            }

        }


        /// <summary>
        /// Vérifier si l'on a le droit de sélectionner une ligne dans le Treeview en prenant en compte les droits fact dela session
        /// </summary>
        public bool bDroitModifDatasEltFacOrReglesOnLettMiss(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {

            // Checks run in order and the first match wins. No billing rights gives false, even
            // for an administrator. Administrator or manager gives true. Read-only rights, or
            // bModeDeconnecteFrm false, give false. Otherwise the result is true. Example: a
            // manager with bDroitsLectureSeuleFactFrm set gets true, because the
            // administrator-or-manager test comes first.
            bool bDroitModifDatasEltFacOrReglesOnLettMissRetour;

            // Pas de droits fact
            if (strMissionBudgetArg.strDroitsCollPriberel.bDroitsAucunFactFrm)
            {
                bDroitModifDatasEltFacOrReglesOnLettMissRetour = false;
            }

            // On a tous les droits
            else if (strMissionBudgetArg.strDroitsCollPriberel.bDroitAdmFact || strMissionBudgetArg.strDroitsCollPriberel.bDroitManager)
            {
                bDroitModifDatasEltFacOrReglesOnLettMissRetour = true;
            }

            // On a des droits de lecture seule
            else if (strMissionBudgetArg.strDroitsCollPriberel.bDroitsLectureSeuleFactFrm || !strMissionBudgetArg.strArg.strArgConst.bModeDeconnecteFrm)
            {
                bDroitModifDatasEltFacOrReglesOnLettMissRetour = false;
            }

            // On a des droits pour changer les lettres de missions
            else
            {

                bDroitModifDatasEltFacOrReglesOnLettMissRetour = true;
            }

            return bDroitModifDatasEltFacOrReglesOnLettMissRetour;
        }

        #endregion

    }
}
