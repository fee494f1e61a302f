/*
 * Builds the Windows Forms tree of one dossier and its missions' time budgets, and saves a
 * mission's budget settings to SQL Server through ADODB. Loading fills TempMissions, stores the
 * mission query on StruMissionBudget, adds a dossier root node and one child node per recordset
 * row, and tags each node with a StruGestionMissDossPriberel holding its table structures. Most
 * save and state methods follow one order: open the connection, re-read the mission from the
 * number held in the node's copy, check and ask for confirmation, run an UPDATE or stored
 * procedure, re-read, copy the mission tables back into the node's copy, then close. Dossier-wide
 * actions refill TempMissions first and restrict their UPDATEs to its rows. StruMissionBudget
 * carries the working state between calls: recordset, query strings, form controls and the
 * bUpdateOnSql and bReaffDates flags.
 */
using System;

using Microsoft.VisualBasic;

using System.Windows.Forms;

using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Forms;
using BillingDAO.Tables;
using ADODB;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Holds only helper objects, no mission data: every public method reads and writes the
    /// StruMissionBudget it receives by ref, so the caller owns all state between calls.
    /// </summary>
    public class BudgetsDossier01
    {
        /// <summary>
        /// ClassesDAO is the way in to every database, copy and dialog helper used below;
        /// ArgumentsDAO is mostly passed on to the objects this class creates.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Used only by RazStruTablesStruMissionBudget to reset the mission-side table structures.
        /// </summary>
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        
        /// <summary>
        /// Used here only to supply the image list that LancerChargerTreeViewForBudgetDossier puts
        /// on the tree view.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Creates each helper once from the same two holders, so every helper shares the caller's
        /// arguments and class registry.
        /// </summary>
        public BudgetsDossier01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Builds the tree key of a mission node from its record number, e.g. vlMisNoEnreg 42 gives
        /// "Mission-42"; ChargerMissionsBudgetForTreeView uses the same text to add the node and to
        /// find it again.
        /// </summary>
        private string szRenvCodeNoeudMission(ref StruMissionBudget strMissionBudgetArg)
        {
            return "Mission-" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg));
        }

        /// <summary>
        /// Builds the tree key of the dossier root node from its code, e.g. code "ABC01" gives
        /// "Dossier-ABC01"; adding the root and later looking it up must both go through this
        /// method so the keys match.
        /// </summary>
        private string szRenvCodeNoeudDossier(ref StruMissionBudget strMissionBudgetArg)
        {
            return "Dossier-" + ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier);
        }

        /// <summary>
        /// Refills TempMissions for the dossier and leaves the SQL that the tree loader runs on
        /// strMissionBudgetArg; the dossier-wide actions also call it just to refill TempMissions
        /// before their UPDATEs.
        /// </summary>
        public void RechMissionsForTreeViewMissionsBudget(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // The connection is opened only for the TempMissions fill and closed right after, so a
            // caller that needs the database afterwards must open it again.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
            ClassesDAO.CreerBudgetRafale01.RemplirTmiForBudgetsTempsMissionsDossier(ref strRecondPriberelArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

            // Takes the entity code, budgeted minutes and labels from TempMissions, plus every
            // column of the mission, dossier and group tables, so RensStruTable* can fill all
            // structures from one row.
            string szQry = "Select TempMissions.tmiMisCodeEntite, TempMissions.tmiBagNombreMinutes, ";
            szQry += "TempMissions.tmiLibelleEntite, TempMissions.tmiLibelleGroupe, ";
            szQry += "Missions.*, MissionCode.*, MissionMillesime.*, MissionAutre.*, Groupes.*, ";
            szQry += "MissionLibelle.*, Dossiers.*, DossierSuppl.*, GroupeAutre.*, Adresses.*,  ";
            szQry += "DossierQuatre.*, DossierAutre.*";
            szQry += " From TempMissions ";
            // Inner joins drop any TempMissions row whose mission, dossier, group, mission code or
            // millésime row cannot be found, so such missions get no tree node.
            szQry += " Inner Join Missions On (Missions.misNoEnreg = TempMissions.tmiNoEnregMis) ";
            szQry += " Inner Join Dossiers On (Dossiers.dosNoEnreg = Missions.misNoEnregDos) ";
            szQry += " Inner Join Groupes On (Groupes.grpNoEnreg = Missions.misNoEnregGrp) ";
            szQry += " Inner Join MissionCode On (MissionCode.micNoEnreg = Missions.misNoEnregMic) ";
            szQry += " Inner Join MissionMillesime On (MissionMillesime.mimNoEnreg = Missions.misNoEnregMim) ";
            // Left joins keep the mission when these extra rows are missing; their structures are
            // then filled from null columns.
            szQry += " Left Join MissionAutre On (MissionAutre.miaNoEnregMis = Missions.misNoEnreg) ";
            szQry += " Left Join MissionLibelle On (MissionLibelle.milNoEnregMis = Missions.misNoEnreg) ";
            szQry += " Left Join Adresses On (Adresses.adrNoEnreg = MissionAutre.miaNoEnregAdr) ";
            szQry += " Left Join DossierSuppl On (DossierSuppl.dopNoEnregDos = Missions.misNoEnregDos) ";
            szQry += " Left Join DossierQuatre On (DossierQuatre.doqNoEnregDos = Missions.misNoEnregDos) ";
            szQry += " Left Join DossierAutre On (DossierAutre.dodNoEnregDos = Missions.misNoEnregDos) ";
            szQry += " Left Join GroupeAutre On (GroupeAutre.graNoEnregGrp = Missions.misNoEnregGrp) ";

            // The WHERE clause comes from szRenvClauseWhereForTmi with the application code, which
            // keeps only the TempMissions rows of this run; it must come before ORDER BY.
            szQry += ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);
            // The query is kept without ORDER BY as well, so another sort can be appended to the
            // same base text.
            strMissionBudgetArg.szQryForTreeViewWithoutOrderBy = szQry;

            // Sorting is on TempMissions columns, so missions appear by label and then millésime
            // under the dossier node.
            strMissionBudgetArg.szQryForTreeViewOrderBy = " Order By tmiMisLibelle, tmiMisCodeMillesime";

            szQry += strMissionBudgetArg.szQryForTreeViewOrderBy;
            strMissionBudgetArg.szQryForTreeView = szQry;
        }

        /// <summary>
        /// Builds the text shown on a mission node from the structures filled from the current
        /// recordset row; it reads the recordset too, so it must run before MoveNext.
        /// </summary>
        private string szRenvNameMissionForTreeView(ref StruMissionBudget strMissionBudgetArg)
        {
            string szNameNode, szLibMisForTmiTable, szMiaCodeDossierEntiteBdd;
            TableMissions strMisBdd = new TableMissions();
            TableMissionAutre strMiaBdd = new TableMissionAutre();
            TableGroupes strGrpBdd = new TableGroupes();
            TableMissionCode strMicBdd = new TableMissionCode();
            TableMissionMillesime strMimBdd = new TableMissionMillesime();
            TableDossiers strDosEntiteBdd = new TableDossiers();
            TableDossiers strDosDossierBdd = new TableDossiers();
            
            // Starts with mission label and millésime, each followed by a space, e.g. "Tenue" and
            // "2023" give "Tenue 2023 ".
            szNameNode = ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strMic.vszMicLibelleMission) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strMim.vszMimCodeMillesime) + Strings.Space(1);
            // Appends the budget type tag; any type value other than these three adds nothing.
            switch (strMissionBudgetArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission)
            {
                case "PRIBEREL_DETAILLE":
                    szNameNode += "[D]";
                    break;
                case "PRIBEREL_GLOBAL":
                    szNameNode += "[G]";
                    break;
                case "PRIBEREL_SANS":
                    szNameNode += "[S]";
                    break;
            }

            // Entité lue dans la table TempMissions
            szMiaCodeDossierEntiteBdd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tmiMisCodeEntite");
            // Re-reads the entity dossier only when the entity code of this row differs from the
            // one already loaded, so consecutive missions of the same entity cost a single read.
            if(ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosEntite.vszDosCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(szMiaCodeDossierEntiteBdd))
            {
                // Lecture de la table dossier entité avec comme code ce code entité
                strMissionBudgetArg.strTablesMission.strDosEntite.vszDosCodeDossier = szMiaCodeDossierEntiteBdd;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strDosEntite);
            }

            // The next-millésime lookup runs only when the millésime passes bTesteMilNumYYYY,
            // which also keeps the Convert.ToInt32 below to codes that function accepted.
            if (ClassesDAO.Library.bTesteMilNumYYYY(ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strMim.vszMimCodeMillesime)))
            {
                // The lookup works on clones so that whatever it writes into its structures stays
                // out of the current row's structures, which are still needed for the node tag.
                strDosDossierBdd = strMissionBudgetArg.strTablesMission.strDosDossier.Clone();
                strDosEntiteBdd = strMissionBudgetArg.strTablesMission.strDosEntite.Clone();
                strGrpBdd = strMissionBudgetArg.strTablesMission.strGrp.Clone();
                strMicBdd = strMissionBudgetArg.strTablesMission.strMic.Clone();
                strMimBdd = strMissionBudgetArg.strTablesMission.strMim.Clone();
                strMisBdd = strMissionBudgetArg.strTablesMission.strMis.Clone();
                strMiaBdd = strMissionBudgetArg.strTablesMission.strMia.Clone();

                // Computes the next millésime, e.g. "2023" gives "2024", and puts it in the cloned
                // millésime used as the search key.
                szLibMisForTmiTable = Convert.ToString(Convert.ToInt32(strMissionBudgetArg.strTablesMission.strMim.vszMimCodeMillesime) + 1);
                strMimBdd.vszMimCodeMillesime = szLibMisForTmiTable;
                // Searches for a mission with the same code and label under the next millésime; a
                // hit adds "[Rec]" to the node text.
                if (ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithCodeAndLibelle(strMissionBudgetArg.strArg, strMisBdd, strMiaBdd, strGrpBdd, strMicBdd, strMimBdd, strDosEntiteBdd, strDosDossierBdd))
                {
                    szNameNode += "[Rec]";
                }
            }
            // "[V]" marks a locked budget and "[C]" a closed one, read from the MissionAutre flags
            // through bRenvBooleanWithInteger.
            if(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaBudgetVerrouille))
            {
                szNameNode += "[V]";
            }
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaBudgetCloture))
            {
                szNameNode += "[C]";
            }
            // Example: a global budget with a next-year mission, locked but not closed, gives
            // "Tenue 2023 [G][Rec][V]".
            return szNameNode;
        }

        /// <summary>
        /// Copies the working table structures into a node's StruGestionMissDossPriberel by Clone()
        /// of each structure, one field at a time.
        /// </summary>
        public void CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref StruMissionBudget strMissionBudgetArg
            , ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bCopyTablesDosAndGrpArg)
        {
            // The dossier, entity and group structures are copied only when the flag is true; the
            // save methods pass false because they re-read only the mission side.
            if (bCopyTablesDosAndGrpArg)
            {
                strGestionMissDossPriberelArg.strTablesMission.strDosDossier = strMissionBudgetArg.strTablesMission.strDosDossier.Clone();
                strGestionMissDossPriberelArg.strTablesMission.strDopDossier = strMissionBudgetArg.strTablesMission.strDopDossier.Clone();
                strGestionMissDossPriberelArg.strTablesMission.strDoqDossier = strMissionBudgetArg.strTablesMission.strDoqDossier.Clone();
                strGestionMissDossPriberelArg.strTablesMission.strDodDossier = strMissionBudgetArg.strTablesMission.strDodDossier.Clone();
                strGestionMissDossPriberelArg.strTablesMission.strDotDossier = strMissionBudgetArg.strTablesMission.strDotDossier.Clone();

                strGestionMissDossPriberelArg.strTablesMission.strDosEntite = strMissionBudgetArg.strTablesMission.strDosEntite.Clone();
                strGestionMissDossPriberelArg.strTablesMission.strDopEntite = strMissionBudgetArg.strTablesMission.strDopEntite.Clone();
                strGestionMissDossPriberelArg.strTablesMission.strDoqEntite = strMissionBudgetArg.strTablesMission.strDoqEntite.Clone();
                strGestionMissDossPriberelArg.strTablesMission.strDodEntite = strMissionBudgetArg.strTablesMission.strDodEntite.Clone();
                strGestionMissDossPriberelArg.strTablesMission.strDotEntite = strMissionBudgetArg.strTablesMission.strDotEntite.Clone();

                strGestionMissDossPriberelArg.strTablesMission.strGrp = strMissionBudgetArg.strTablesMission.strGrp.Clone();
                strGestionMissDossPriberelArg.strTablesMission.strGra = strMissionBudgetArg.strTablesMission.strGra.Clone();
            }

            // Mission code, millésime, mission, MissionAutre, label and address structures are
            // copied on every call.
            strGestionMissDossPriberelArg.strTablesMission.strMic = strMissionBudgetArg.strTablesMission.strMic.Clone();
            strGestionMissDossPriberelArg.strTablesMission.strMim = strMissionBudgetArg.strTablesMission.strMim.Clone();
            strGestionMissDossPriberelArg.strTablesMission.strMis = strMissionBudgetArg.strTablesMission.strMis.Clone();
            strGestionMissDossPriberelArg.strTablesMission.strMia = strMissionBudgetArg.strTablesMission.strMia.Clone();

            strGestionMissDossPriberelArg.strTablesMission.strMil = strMissionBudgetArg.strTablesMission.strMil.Clone();
            strGestionMissDossPriberelArg.strTablesMission.strAdr = strMissionBudgetArg.strTablesMission.strAdr.Clone();
        }

        /// <summary>
        /// Resets the mission-side and group structures through RazStructTables; the dossier and
        /// entity structures are left as they are.
        /// </summary>
        public void RazStruTablesStruMissionBudget(ref StruMissionBudget strMissionBudgetArg)
        {
            RazStructTables.RazStruTableMissionCode(strMissionBudgetArg.strTablesMission.strMic);
            RazStructTables.RazStruTableMissionMillesime(strMissionBudgetArg.strTablesMission.strMim);
            RazStructTables.RazStruTableMissionLibelle(strMissionBudgetArg.strTablesMission.strMil);
            RazStructTables.RazStruTableAdresses(strMissionBudgetArg.strTablesMission.strAdr);
            RazStructTables.RazStruTableMissions(strMissionBudgetArg.strTablesMission.strMis);
            RazStructTables.RazStruTableMissionAutre(strMissionBudgetArg.strTablesMission.strMia);
            RazStructTables.RazStruTableGroupes(strMissionBudgetArg.strTablesMission.strGrp);
            RazStructTables.RazStruTableGroupeAutre(strMissionBudgetArg.strTablesMission.strGra);
        }
        
        /// <summary>
        /// Adds one child node per row of szQryForTreeView under the dossier node; the caller must
        /// have added the dossier node and opened the connection first.
        /// </summary>
        private void ChargerMissionsBudgetForTreeView(ref StruMissionBudget strMissionBudgetArg)
        {
            string szCodeNoeudTree;
            bool bOut;
            StruGestionMissDossPriberel strGestionMissDossPriberel = new StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
            // The dossier node is found by the same key LancerChargerTreeViewForBudgetDossier gave
            // it; without that node the Nodes.Add calls below have no parent.
            TreeNode trvNodeDossier = strMissionBudgetArg.trvTreeView.Nodes[szRenvCodeNoeudDossier(ref strMissionBudgetArg)];

            strGestionMissDossPriberel.Initialize();
            // Runs the stored query into rcdMiss on the connection the caller opened.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.szQryForTreeView, strMissionBudgetArg.strArg);
            // With no rows the loop is skipped and the dossier node keeps no children; the
            // recordset is still closed below.
            if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {
                strMissionBudgetArg.rcdMiss.MoveFirst();
                bOut = false;
                // Walks the recordset row by row until EOF sets bOut, which ends the loop.
                while (!bOut)
                {
                    if (!strMissionBudgetArg.rcdMiss.EOF)
                    {
                        // Fills the shared working structures from the current row; the node name
                        // and tag below are both built from these values.
                        ClassesDAO.RensStructTables.RensStruTableMissions(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMis);
                        ClassesDAO.RensStructTables.RensStruTableMissionAutre(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMia);
                        ClassesDAO.RensStructTables.RensStruTableMissionCode(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMic);
                        ClassesDAO.RensStructTables.RensStruTableMissionMillesime(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMim);
                        ClassesDAO.RensStructTables.RensStruTableMissionLibelle(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMil);
                        ClassesDAO.RensStructTables.RensStruTableAdresses(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strAdr);
                        ClassesDAO.RensStructTables.RensStruTableGroupes(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strGrp);
                        ClassesDAO.RensStructTables.RensStruTableGroupeAutre(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strGra);

                        // Computes the node key from the mission number just read.
                        szCodeNoeudTree = szRenvCodeNoeudMission(ref strMissionBudgetArg);
                        // Each mission node gets a new StruGestionMissDossPriberel because its Tag
                        // keeps a reference to it. Reusing one instance would leave every mission
                        // node pointing at the data of the last row read.
                        strGestionMissDossPriberel = new StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
                        strGestionMissDossPriberel.Initialize();

                        // Adds the node with image index 3 and its display text; the text reads
                        // the current row, so this comes before MoveNext.
                        trvNodeDossier.Nodes.Add(szCodeNoeudTree, szRenvNameMissionForTreeView(ref strMissionBudgetArg), 3);
                        TreeNode trvNodeMission = trvNodeDossier.Nodes[szCodeNoeudTree];
                        trvNodeMission.ContextMenuStrip = strMissionBudgetArg.contextMenuMission;
                        // Chercher les tables Dossiers et Groupes 
                        ClassesDAO.DossiersCoala01.RechEnregInTablesForEntiteWithStruTableMissions(strMissionBudgetArg.strArg, ref strMissionBudgetArg.strTablesMission, strMissionBudgetArg.strTablesMission.strGrp.vlGrpNoEnregDos);
                        // Passes true so the node's copy gets dossier, entity and group structures
                        // as well as the mission ones.
                        CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref strMissionBudgetArg, ref strGestionMissDossPriberel, true);
                        trvNodeMission.Tag = strGestionMissDossPriberel;

                        // Advances to the next row; the EOF check at the top of the loop ends it
                        // after the last row.
                        strMissionBudgetArg.rcdMiss.MoveNext();
                    }
                    else
                    {
                        bOut = true;
                    }
                }
            }
            // Closes the recordset; the connection stays open for the caller to close.
            strMissionBudgetArg.rcdMiss.Close();
        }

        /// <summary>
        /// Rebuilds the tree for the dossier in strTablesMission.strDosDossier: root node first,
        /// then mission nodes, then everything expanded.
        /// </summary>
        public void LancerChargerTreeViewForBudgetDossier(ref StruMissionBudget strMissionBudgetArg
            , ref StruRecondPriberel strRecondPriberelArg, bool bSupprTreeViewArg)
        {
            // When asked, removes all existing nodes first; otherwise new nodes are added to what
            // is already there.
            if(bSupprTreeViewArg)
            {
                TreeView01 TreeView01 = new TreeView01(ArgumentsDAO, ClassesDAO);
                TreeView01.SupprimerAllNodesOnTreeView(ref strMissionBudgetArg.trvTreeView);
            }

            // Sets the image list and image index 3 as the default image for nodes.
            strMissionBudgetArg.trvTreeView.ImageList = DataGridView01.ChargerListeImagesForTreeView();
            strMissionBudgetArg.trvTreeView.ImageIndex = 3;
            // With an empty dossier code no query runs and no node is added.
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier) != "")
            {
                // Fills TempMissions and stores the query strings; this opens and closes its own
                // connection.
                RechMissionsForTreeViewMissionsBudget(ref strMissionBudgetArg, ref strRecondPriberelArg);

                StruGestionMissDossPriberel strGestionMissDossPriberel = new StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);

                // Adds the root node under the "Dossier-" key with image index 1; its text joins
                // the dossier name, company name and code through szRenvChaineWith3Chaines.
                strMissionBudgetArg.trvTreeView.Nodes.Add(szRenvCodeNoeudDossier(ref strMissionBudgetArg), ClassesDAO.Library.szRenvChaineWith3Chaines(
                        ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosNomDossier),
                        ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosRaisonSociale),
                        ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier)), 1);

                TreeNode trvAddNodeDossier = strMissionBudgetArg.trvTreeView.Nodes[szRenvCodeNoeudDossier(ref strMissionBudgetArg)];
                trvAddNodeDossier.ContextMenuStrip = strMissionBudgetArg.contextMenuDossier;

                // Opens the connection for the dossier reload and the mission loading, which both
                // rely on it being open.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
                strGestionMissDossPriberel.Initialize();
                // Marks the root's tag as a dossier, which is how its copy differs from the copies
                // on mission nodes.
                strGestionMissDossPriberel.bEstDossier = true;
                // Reloads the dossier-side structures by the dossier record number before copying
                // them into the root's tag.
                ClassesDAO.DossiersCoala01.RechEnregInTablesForDossierWithStruTableMissions(strMissionBudgetArg.strArg, 
                    ref strMissionBudgetArg.strTablesMission, strMissionBudgetArg.strTablesMission.strDosDossier.vlDosNoEnreg);
                CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref strMissionBudgetArg, ref strGestionMissDossPriberel, true);
                trvAddNodeDossier.Tag = strGestionMissDossPriberel;

                //  charger ensuite node missions
                ChargerMissionsBudgetForTreeView(ref strMissionBudgetArg);
                
                // Closes the connection only after ChargerMissionsBudgetForTreeView has finished
                // reading the recordset.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

                // Expands every node so all missions show under the dossier.
                strMissionBudgetArg.trvTreeView.ExpandAll();
            }
        }

        /// <summary>
        /// Does not open a connection: every caller opens one before calling it and closes it
        /// afterwards.
        /// </summary>
        public bool bRechMissionInBddSqlWithStruMissionBudget(ref StruMissionBudget strMissionBudgetArg
            , ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bDialogMessArg)
        {
            // This returns false only when the mission row is gone. The label and address reloads
            // still run, and their keys come from strGestionMissDossPriberelArg (the copy held by the
            // tree), not from the row just re-read.
            bool bOut = true;

            //Ré-charger enreg tables missions
            strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
            // Reloads the mission, MissionAutre, mission code and millésime structures by record
            // number; these give the stored values the callers compare with the form.
            if(!ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strMis
                , strMissionBudgetArg.strTablesMission.strMia, strMissionBudgetArg.strTablesMission.strMic, strMissionBudgetArg.strTablesMission.strMim))
            {
                // The message is passed to DialogMess together with bDialogMessArg, and the method
                // still goes on to the other reloads.
                string szMessSuppl = "Erreur : la mission n'existe plus en base de données.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessSuppl, "Sage Gestion Cabinet Experts");

                bOut = false;
            }

            //Ré-charger enreg tables missions libelles
            strMissionBudgetArg.strTablesMission.strMil.vlMilNoEnregMis  = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
            // The result of the label reload is not checked; the method's return reflects only the
            // mission reload.
            ClassesDAO.RechEnregTables.bRechEnregTableMissionLibelleWithNoEnregMis(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strMil);

            //Ré-charger enreg tables adresses
            strMissionBudgetArg.strTablesMission.strAdr.vlAdrNoEnreg = strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregAdr;
            // The address key comes from the tree copy's MissionAutre, and this reload's result is
            // not checked either.
            ClassesDAO.RechEnregTables.bRechEnregTableAdresses(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strAdr);

            return bOut;
        }

        /// <summary>
        /// Locks or unlocks one mission budget after re-reading its stored flags; returns false
        /// when the mission is gone, the state already matches, or the user refuses a question.
        /// </summary>
        public bool bVerrouillerDeverrouillerBudgetMission(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg
            , EnumVerrDeverrPriberelMiss enumVerrDeverrPriberelMissArg, bool bDialogMessArg)
        {
            string szMessSuppl, szWhatToDo, szMess, szQry;
            bool bVerrouillerPriberel, bAlsoDecloturer;

            bool bOut = true;
            bAlsoDecloturer = false;
            bVerrouillerPriberel = false;
            szWhatToDo = "";
            szMessSuppl = "";

            // Opened here and closed at the end of the method on every path, including the early
            // refusals.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            // A missing mission stops every later step, so nothing is asked or written.
            if (!bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, bDialogMessArg)) { bOut = false; }

            if (bOut)
            {
                // Each case sets the verb for the question and the value written to
                // miaBudgetVerrouille; the checks use the flags just re-read, not those on screen.
                switch (enumVerrDeverrPriberelMissArg)
                {
                    // Refuses when the stored budget is already locked; szWhatToDo is still set,
                    // but bOut false skips the question and the update.
                    case EnumVerrDeverrPriberelMiss.VerrouillerOnly:
                        //  Est-il déjà vérouillé ?
                        if(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaBudgetVerrouille))
                        {
                            szMess = "La mission a déjà son budget verrouillé.";
                            ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts");
                            bOut = false;
                        }
                        szWhatToDo = "verrouiller";
                        bVerrouillerPriberel = true;
                        break;
                    // Refuses when the budget is not locked; when it is locked and closed, the
                    // user must agree to undo the closing before going on.
                    case EnumVerrDeverrPriberelMiss.DeverrouillerOnly:
                        if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaBudgetVerrouille))
                        {
                            szMess = "La mission a son budget non verrouillé.";
                            ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts");
                            bOut = false;
                        }
                        else if(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaBudgetCloture))
                        {
                            // A yes here lets the flow go on to the general confirmation, which is
                            // asked as well.
                            szMess = "Pour déverrouiller le budget de la mission, il faut d'abord le déclôturer.\r\n";
                            szMess += "Voulez-vous déclôturer le budget de la mission ?";

                            if (!ClassesDAO.Library.bDialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                            {
                                bOut = false;
                            }
                        }
                        // bAlsoDecloturer is set for every unlock, so the closing flag is written
                        // to zero as well, whether the budget was closed or not.
                        szWhatToDo = "déverrouiller";
                        bAlsoDecloturer = true;
                        bVerrouillerPriberel = false;
                        break;
                    // Used from bCloturerDecloturerBudgetMission: no state check here, and the
                    // extra line explains why locking comes before closing.
                    case EnumVerrDeverrPriberelMiss.VerrouillerFromClot:
                        szWhatToDo = "verrouiller";
                        bVerrouillerPriberel = true;
                        szMessSuppl = "Pour clôturer le budget de la mission, il faut d'abord le verrouiller.\r\n";
                        break;
                }
            }

            // Example question: "Etes-vous sûr de vouloir verrouiller le budget de la mission
            // \r\nTenue 2023 ?", with the VerrouillerFromClot prefix placed before it when
            // present.
            if (bOut)
            {
                szMessSuppl += "Etes-vous sûr de vouloir ";
                szMessSuppl += szWhatToDo;
                szMessSuppl += " le budget de la mission \r\n";
                szMessSuppl += ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strMic.vszMicLibelleMission) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strMim.vszMimCodeMillesime);
                szMessSuppl += Strings.Space(1)+ "?";

                // A false answer from bDialogMess cancels the change, and nothing is written.
                if (!ClassesDAO.Library.bDialogMess(bDialogMessArg, szMessSuppl, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bOut = false;
                }
            }

            if(bOut)
            {
                // For an unlock the closing flag is cleared first, then the lock flag below, so no
                // budget is left closed but unlocked.
                if (bAlsoDecloturer)
                {
                    szQry = "UPDATE MissionAutre SET miaBudgetCloture = ";
                    szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    szQry += " WHERE miaNoEnregMis = ";
                    szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg, false);

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                        , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                }
                // Verrouiller dans tous les cas
                szQry = "UPDATE MissionAutre SET miaBudgetVerrouille = ";
                // Writes the lock flag from bVerrouillerPriberel: 1 for a lock case, 0 for an
                // unlock.
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bVerrouillerPriberel), false);
                szQry += " WHERE miaNoEnregMis = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                    , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            // Closes the connection opened at the start of the method, whatever the result.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            return bOut;
        }

        /// <summary>
        /// Closes or reopens one mission budget; closing an unlocked budget first runs the lock
        /// flow, which asks its own question.
        /// </summary>
        public bool bCloturerDecloturerBudgetMission(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg
            , bool bCloturerArg, bool bDialogMessArg)
        {
            string szMessSuppl, szQry;

            bool bOut = true;

            // Ré-charger la mission pour avoir les vraies valeurs
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            // The stored flags re-read here decide both the checks below and whether locking is
            // needed.
            if (!bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, bDialogMessArg)) { bOut = false; }

            //  ctrl avant de clôturer ou déclôturer
            if(bOut)
            {
                //  Clôturer
                if (bCloturerArg)
                {
                    // Priberel déjà clôturé ?
                    if(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaBudgetCloture))
                    {
                        // Refuses to close a budget that is already closed.
                        szMessSuppl = "La mission a déjà son budget clôturé.";
                        ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessSuppl, "Sage Gestion Cabinet Experts");
                        bOut = false;
                    }
                }
                else
                {
                    // Refuses to reopen a budget that is not closed.
                    if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaBudgetCloture))
                    {
                        szMessSuppl = "La mission a son budget non clôturé.";
                        ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessSuppl, "Sage Gestion Cabinet Experts");
                        bOut = false;
                    }
                }
            }
            // The connection is closed before the lock call because
            // bVerrouillerDeverrouillerBudgetMission opens and closes its own; it is opened again
            // for the final UPDATE.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            // Si pas verrouillé et qu'on clôture , on verrouille 
            if (bOut)
            {
                if (bCloturerArg)
                {
                    // Only closing needs the lock step, and only when the stored lock flag is off;
                    // reopening leaves the lock flag alone.
                    if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaBudgetVerrouille))
                    {
                        // The lock flow always shows its messages (true is passed) and may ask a
                        // question; refusing it stops the closing too.
                        bOut = bVerrouillerDeverrouillerBudgetMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, EnumVerrDeverrPriberelMiss.VerrouillerFromClot, true);
                    }
                }
            }

            // Asks for confirmation of the close or reopen itself, even when the lock flow has
            // just asked one.
            if (bOut)
            {
                szMessSuppl = "Etes-vous sûr de vouloir ";
                if(bCloturerArg)
                {
                    szMessSuppl += "clôturer";
                }
                else
                {
                    szMessSuppl += "déclôturer";
                }
                szMessSuppl += " le budget de la mission \r\n";
                szMessSuppl += ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strMic.vszMicLibelleMission) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strMim.vszMimCodeMillesime);
                szMessSuppl += Strings.Space(1)+ "?";

                if (!ClassesDAO.Library.bDialogMess(bDialogMessArg, szMessSuppl, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bOut = false;
                }
            }

            // cloturer
            if (bOut)
            {
                // Writes miaBudgetCloture as 1 for a close and 0 for a reopen, for this mission's
                // MissionAutre row only.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
                szQry = "UPDATE MissionAutre SET miaBudgetCloture = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bCloturerArg), false);
                szQry += " WHERE miaNoEnregMis = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                    , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }

            return bOut;
        }

        /// <summary>
        /// This closes and locks every mission budget of the dossier for the year shown in one
        /// update, after a single confirmation. The strGestionMissDossPriberelArg parameter is not read.
        /// </summary>
        public bool bCloturerBudgetAllMissionsDossier(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg
            , ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Nothing is changed unless the user answers yes; the question is always shown (true
            // is passed).
            string szMess, szQry;

            bool bOut = true;

            szMess = "Etes-vous sûr de vouloir clôturer tous les budgets des missions du dossier '";
            szMess += ClassesDAO.Library.szRenvChaineWith3Chaines(
                        ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosNomDossier),
                        ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosRaisonSociale),
                        ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier));
            szMess += "'" + Strings.Space(1);
            // The year shown to the user is vlYearPriberel. The missions updated are those chosen by
            // the TempMissions clause.
            szMess += "sur l'année " + Convert.ToString(strMissionBudgetArg.vlYearPriberel);
            szMess += Strings.Space(1) + "?\r\n";
            szMess += "Les budgets non verrouillés seront verrouillés.";

            if (!ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                bOut = false;
            }

            // cloturer
            if (bOut)
            {
                // Lancer le remplissage TempMissions pour connaître les missions du dossier pour l'année courante
                RechMissionsForTreeViewMissionsBudget(ref strMissionBudgetArg, ref strRecondPriberelArg);

                // The connection is opened after the TempMissions refill, which has closed its
                // own.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
                // Sets both flags to 1 in one statement; the first number helper gets true because
                // another assignment follows and the next text starts without a comma.
                szQry = "UPDATE MissionAutre SET miaBudgetCloture = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                szQry += "miaBudgetVerrouille = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                // IsNull treats a null flag as 0, so budgets never closed are included and budgets
                // already closed are left as they are.
                szQry += " WHERE IsNull(miaBudgetCloture, 0) = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                // The subquery keeps the update to the missions listed in TempMissions for this
                // run, using the same WHERE clause as the tree query.
                szQry += " And miaNoEnregMis In (Select tmiNoEnregMis From TempMissions ";
                szQry += ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);
                szQry += ")";

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                    , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }

            return bOut;
        }

        /// <summary>
        /// Reopens every closed mission budget of the dossier after one confirmation; the lock flag
        /// is left as it is and strGestionMissDossPriberelArg is not read.
        /// </summary>
        public bool bDecloturerBudgetAllMissionsDossier(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg
            , ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMess, szQry;

            bool bOut = true;

            szMess = "Etes-vous sûr de vouloir déclôturer tous les budgets des missions du dossier '";
            szMess += ClassesDAO.Library.szRenvChaineWith3Chaines(
                        ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosNomDossier),
                        ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosRaisonSociale),
                        ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier));
            szMess += "'" + Strings.Space(1);
            szMess += "sur l'année " + Convert.ToString(strMissionBudgetArg.vlYearPriberel);
            szMess += Strings.Space(1) + "?";

            // The question is always shown; a refusal returns false with nothing written.
            if (!ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                bOut = false;
            }

            // déclôturer
            if (bOut)
            {
                // Lancer le remplissage TempMissions pour connaître les missions du dossier pour l'année courante
                RechMissionsForTreeViewMissionsBudget(ref strMissionBudgetArg, ref strRecondPriberelArg);

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
                // Only rows whose closing flag reads 1 are set back to 0, restricted to the
                // TempMissions missions of this run.
                szQry = "UPDATE MissionAutre SET miaBudgetCloture = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                szQry += " WHERE IsNull(miaBudgetCloture, 0) = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                szQry += " And miaNoEnregMis In (Select tmiNoEnregMis From TempMissions ";
                szQry += ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);
                szQry += ")";

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                    , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }

            return bOut;
        }

        /// <summary>
        /// Locks or unlocks every mission budget of the dossier after one confirmation; unlocking
        /// also reopens closed budgets first.
        /// </summary>
        public bool bVerrouillerDeverrouillerBudgetAllMissionsDossier(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg
            , ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bVerrouillerArg)
        {
            string szMess, szQry;

            bool bOut = true;

            szMess = "Etes-vous sûr de vouloir ";

            if (bVerrouillerArg)
            {
                szMess += "verrouiller";
            }
            else
            {
                szMess += "déverrouiller";
            }
            szMess += " tous les budgets des missions du dossier '";
            szMess += ClassesDAO.Library.szRenvChaineWith3Chaines(
                ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosNomDossier),
                ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosRaisonSociale),
                ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier));
            szMess += "'" + Strings.Space(1);
            szMess += "sur l'année " + Convert.ToString(strMissionBudgetArg.vlYearPriberel);
            szMess += Strings.Space(1) + "?";

            // For an unlock the question warns that closed budgets will be reopened, which the
            // first UPDATE below does.
            if (!bVerrouillerArg)
            {
                szMess += "\r\nLes budgets clôturés seront déclôturés.";
            }

            if (!ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                bOut = false;
            }

            if (bOut)
            {
                // Lancer le remplissage TempMissions pour connaître les missions du dossier pour l'année courante
                RechMissionsForTreeViewMissionsBudget(ref strMissionBudgetArg, ref strRecondPriberelArg);

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
                // Reopening comes before unlocking, matching the single-mission rule that a closed
                // budget cannot be unlocked.
                if (!bVerrouillerArg)
                {
                    szQry = "UPDATE MissionAutre SET miaBudgetCloture = ";
                    szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    szQry += " WHERE IsNull(miaBudgetCloture, 0) = ";
                    szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                    szQry += " And miaNoEnregMis In (Select tmiNoEnregMis From TempMissions ";
                    szQry += ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);
                    szQry += ")";

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                        , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                }

                szQry = "UPDATE MissionAutre SET miaBudgetVerrouille = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bVerrouillerArg), false);

                // Only rows in the opposite state change: a lock sets 1 where IsNull(flag, 0) is
                // 0, an unlock sets 0 where it is 1.
                szQry += " WHERE IsNull(miaBudgetVerrouille, 0) = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(!bVerrouillerArg), false);

                szQry += " And miaNoEnregMis In (Select tmiNoEnregMis From TempMissions ";
                szQry += ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);
                szQry += ")";

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                    , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }

            return bOut;
        }

        /// <summary>
        /// Shows a fixed help text in the contextual help window; no data is read.
        /// </summary>
        public void AideChkBudgetPriseEnCompteCongesPayesAllMonth()
        {
            string szMess = "Le nombre d’heures prévues pour un mois entièrement ";
            szMess += "en congés payés est reporté en totalité sur le 1er mois suivant travaillé.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMess);
        }

        /// <summary>
        /// Shows the help text for the budget carry-over checkbox, describing its checked and
        /// unchecked effects, through the same help window.
        /// </summary>
        public void AideChkBudgetRecondDecalerOneYear()
        {
            string szMess = "Si la case " + ClassesDAO.Library.szEntourerChaineWithApostrophes("Reconduction du budget en décalant d’une année les activités/heures budgétées");
            szMess += " est : \r\n\r\n";
            szMess += " -> Cochée. ";
            szMess += "Le budget sera reconduit en ajoutant un an aux dates des ";
            szMess += "heures / activités budgétées.\r\n\r\n";
            szMess += " -> Décochée. ";
            szMess += "Le budget sera reconduit en ajoutant un nombre de mois ";
            szMess += "correspondant à l'écart entre la date début et fin du budget de la mission, ";
            szMess += "aux heures / activités budgétées.";
            szMess += "\r\n\r\n";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMess);
        }

        /// <summary>
        /// Changes a mission's budget type to szNewCodeModeGestionBudget through stored procedures;
        /// returns true only when a change was made or a question was accepted.
        /// </summary>
        public bool bModifTypeGestionBudgetOnMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg
            , ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMessAlerte, szMessSuppl;
            string szQry;

            bool bOut = true;
            // bUpdateOnSql tells the caller, and the refresh at the end, whether a stored
            // procedure ran.
            strMissionBudgetArg.bUpdateOnSql = false;
            szMessSuppl = "";

            szMessAlerte = "Budgets des temps : attention,\r\n";
            // The refusal text is stored on strRecondPriberelArg and is also used in the closed-budget
            // alert below.
            strRecondPriberelArg.szMessSuppl = "Impossible de changer le type de gestion des budgets de cette mission.";

            // The connection stays open through every check and procedure and is closed once at
            // the end.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);

            // After this reload the current type is the one stored in the database, not the one on
            // screen.
            if (!bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true)) { bOut = false; }
            if (bOut)
            {
                szMessSuppl = Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strMic.vszMicLibelleMission)
                    + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strMim.vszMimCodeMillesime) + Strings.Space(1);

                // A closed budget blocks any type change; the alert names the mission and adds the
                // shared refusal text.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaBudgetCloture))
                {
                    szMessAlerte = "La mission" + szMessSuppl + "a déjà son budget clôturé.\r\n";
                    szMessAlerte += strRecondPriberelArg.szMessSuppl;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessAlerte, "Sage Gestion Cabinet Experts");
                    bOut = false;
                }
            }

            if (bOut)
            {
                // A further veto from RepartBudgets01, using strRecondPriberelArg.
                bOut = ClassesDAO.RepartBudgets01.bModifPriseEnCompteCongesPossible(ref strRecondPriberelArg);
            }

            if (bOut)
            {
                // bOut starts false here, so a new type equal to the stored one matches no branch
                // below and the method returns false with nothing written.
                bOut = false;

                // Switching to PRIBEREL_SANS asks the stored procedure to delete the global and
                // detailed budget data. The question warns that the whole budget content will be
                // lost.
                if (strMissionBudgetArg.szNewCodeModeGestionBudget == "PRIBEREL_SANS" && strMissionBudgetArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission != "PRIBEREL_SANS")
                {
                    // The alert adds these lines to the "attention" heading set at the start.
                    szMessAlerte = szMessAlerte + "Vous êtes sur le point de supprimer le contenu de l'ensemble du \r\n";
                    szMessAlerte = szMessAlerte + "budget existant pour la mission" + szMessSuppl + "\r\n";
                    szMessAlerte += "Voulez-vous continuer ?";
                    bOut = ClassesDAO.Library.bDialogMess(true, szMessAlerte, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes);

                    if (bOut)
                    {
                        // The procedure gets the mission number and the new type code; the first
                        // helper gets true because another argument follows.
                        szQry = "EXECUTE procGISupprimerDatasPriberelGlobalAndDetaille ";
                        szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg, true);
                        szQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szNewCodeModeGestionBudget, false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                            , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                        strMissionBudgetArg.bUpdateOnSql = true;
                    }
                }

                // Only one of the three branches can run, since each tests a different new type
                // code against the stored one.
                if (strMissionBudgetArg.szNewCodeModeGestionBudget == "PRIBEREL_GLOBAL" && strMissionBudgetArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission != "PRIBEREL_GLOBAL")
                {
                    // Only a switch from PRIBEREL_DETAILLE to PRIBEREL_GLOBAL asks for confirmation, because
                    // only that switch loses activity detail. A switch from PRIBEREL_SANS goes ahead
                    // without a question.
                    if (strMissionBudgetArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission == "PRIBEREL_DETAILLE")
                    {
                        szMessAlerte = szMessAlerte + "Vous êtes sur le point de perdre le détail de vos activités \r\n";
                        szMessAlerte = szMessAlerte + "pour la mission " + szMessSuppl + "\r\n";
                        szMessAlerte += "Voulez-vous continuer ?";
                        bOut = ClassesDAO.Library.bDialogMess(true, szMessAlerte, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes);
                    }
                    else
                    {
                        bOut = true;
                    }

                    if (bOut)
                    {
                        // The procedure gets the user id, the fixed code "PRIBEREL_DOSS", the
                        // mission number and the new type, in that order.
                        szQry = "EXECUTE procGITransfererBuaVersBag ";
                        szQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
                        szQry += ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_DOSS", true);
                        szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg, true);
                        szQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szNewCodeModeGestionBudget, false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                            , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                        strMissionBudgetArg.bUpdateOnSql = true;
                    }
                }

                // Every switch to PRIBEREL_DETAILLE asks for confirmation, whatever the current
                // type.
                if(strMissionBudgetArg.szNewCodeModeGestionBudget == "PRIBEREL_DETAILLE" && strMissionBudgetArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission != "PRIBEREL_DETAILLE")
                {
                    szMessAlerte = szMessAlerte + "vous allez modifier le type de gestion de budget des temps\r\n";
                    szMessAlerte = szMessAlerte + "de la mission " + szMessSuppl + "\r\n";
                    szMessAlerte += "Voulez-vous continuer ?";
                    bOut = ClassesDAO.Library.bDialogMess(true, szMessAlerte, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes);

                    if (bOut)
                    {
                        // Switching to PRIBEREL_DETAILLE asks the reverse procedure to move the data
                        // the other way.
                        szQry = "EXECUTE procGITransfererBagVersBua ";
                        // Same argument pattern as the delete procedure: mission number, then the
                        // new type code.
                        szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg, true);
                        szQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szNewCodeModeGestionBudget, false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                            , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                        strMissionBudgetArg.bUpdateOnSql = true;
                    }
                }
            }

            // After a procedure run the mission is re-read and only the mission-side structures
            // are copied to the tree copy, because false is passed.
            if (strMissionBudgetArg.bUpdateOnSql)
            {
                bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true);
                CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
            }

            // Closes the connection opened at the start on every path.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            return bOut;
        }

        /// <returns>False si les dates form et bdd ne sont pas en cohérence.</returns>
        private bool bTesterEnregDateDebutFinMissPriberel(ref StruMissionBudget strMissionBudgetArg
            , ref StruTestDateDebFinMiss strTestDateDebFinMissArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg
            , bool bDatesBudgetArg)
        {
            // Fills, corrects and checks a start/end date pair, form side against stored side; it
            // sets bUpdateOnSql when the caller should write and bReaffDates when the text boxes
            // must be refreshed.
            string szMessSuppl;

            bool bOut = true;
            // Both flags are reset here; the checks below only ever set them to true, except the
            // date-order rejection, which leaves bUpdateOnSql as earlier steps set it.
            strMissionBudgetArg.bUpdateOnSql = false;
            strMissionBudgetArg.bReaffDates = false;

            if (!bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true))
            {
                bOut = false;
            }

            if (bOut)
            {
                // Callers pass the same structure (budget when true, mission when false) as
                // strTestDateDebFinMissArg, so these stored dates are what the checks below read.
                if (bDatesBudgetArg)
                {
                    strMissionBudgetArg.strTestDateDebFinMissBudget.vDateDebutBdd = strMissionBudgetArg.strTablesMission.strMia.vMiaDateDebutBudget;
                    strMissionBudgetArg.strTestDateDebFinMissBudget.vDateFinBdd = strMissionBudgetArg.strTablesMission.strMia.vMiaDateFinBudget;
                }
                else
                {
                    strMissionBudgetArg.strTestDateDebFinMissMission.vDateDebutBdd = strMissionBudgetArg.strTablesMission.strMis.vMisDateDebut;
                    strMissionBudgetArg.strTestDateDebFinMissMission.vDateFinBdd = strMissionBudgetArg.strTablesMission.strMis.vMisDateFin;
                }

                //  On force les dates années complètes de la mission pour partir d'un élément.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateFinForm)
                    && ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateFinBdd)
                    && ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateDebutForm)
                    && ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateDebutBdd)
                    && ClassesDAO.Library.bTesteMilNumYYYY(ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strMim.vszMimCodeMillesime)))
                {
                    // With all four dates empty and a numeric millésime, the form gets the whole
                    // millésime year, e.g. "2024" gives 01/01/2024 to 31/12/2024; the next step
                    // then copies these into the stored side.
                    strTestDateDebFinMissArg.vDateFinForm = Microsoft.VisualBasic.DateAndTime.DateSerial(Convert.ToInt32(strMissionBudgetArg.strTablesMission.strMim.vszMimCodeMillesime), 12, 31);
                    strTestDateDebFinMissArg.vDateDebutForm = Microsoft.VisualBasic.DateAndTime.DateSerial(Convert.ToInt32(strMissionBudgetArg.strTablesMission.strMim.vszMimCodeMillesime), 1, 1);
                    strMissionBudgetArg.bUpdateOnSql = true;
                    strMissionBudgetArg.bReaffDates = true;
                }
            }

            // The steps run in a fixed order: form filled from stored, stored filled from form,
            // then a missing date taken from the year of the other one.
            if (bOut)
            {
                // date fin form non renseignée et date fin bdd renseignée
                // on repart de la date fin en base
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateFinForm)
                    && !ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateFinBdd))
                {
                    // An empty form end takes the stored end and only needs the screen refreshed,
                    // not a write.
                    strTestDateDebFinMissArg.vDateFinForm = strTestDateDebFinMissArg.vDateFinBdd;
                    strMissionBudgetArg.bReaffDates = true;
                }

                // date début form non renseignée et date début bdd renseignée
                // on repart de la date début en base
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateDebutForm)
                    && !ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateDebutBdd))
                {
                    strTestDateDebFinMissArg.vDateDebutForm = strTestDateDebFinMissArg.vDateDebutBdd;
                    strMissionBudgetArg.bReaffDates = true;
                }

                // Dates forms renseignées et Dates bdd nulles 
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateFinForm)
                    && ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateFinBdd))
                {
                    // A stored end that is empty takes the form end and marks the pair for
                    // writing.
                    strTestDateDebFinMissArg.vDateFinBdd = strTestDateDebFinMissArg.vDateFinForm;
                    strMissionBudgetArg.bUpdateOnSql = true;
                    strMissionBudgetArg.bReaffDates = true;
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateDebutForm)
                    && ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateDebutBdd))
                {
                    strTestDateDebFinMissArg.vDateDebutBdd = strTestDateDebFinMissArg.vDateDebutForm;
                    strMissionBudgetArg.bUpdateOnSql = true;
                    strMissionBudgetArg.bReaffDates = true;
                }

                // Si aucune date fin en BDD et IHM, alors le dernier jour de l'année en date fin.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateFinForm)
                    && ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateFinBdd)
                    && !ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateDebutForm))
                {
                    // When both ends are still empty but the form start is set, the end is derived
                    // from the start through vRechDateFinAnnee.
                    strTestDateDebFinMissArg.vDateFinForm = ClassesDAO.CopyLibrary.vRechDateFinAnnee(strTestDateDebFinMissArg.vDateDebutForm);
                    strMissionBudgetArg.bUpdateOnSql = true;
                    strMissionBudgetArg.bReaffDates = true;
                }
                // Si aucune date début en BDD et IHM, alors le premier jour de l'année en date début.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateDebutForm)
                    && ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateDebutBdd)
                    && !ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateFinForm))
                {
                    // In the same way, a missing start is derived from the form end through
                    // vRechDateDebAnnee.
                    strTestDateDebFinMissArg.vDateDebutForm = ClassesDAO.CopyLibrary.vRechDateDebAnnee(strTestDateDebFinMissArg.vDateFinForm);
                    strMissionBudgetArg.bUpdateOnSql = true;
                    strMissionBudgetArg.bReaffDates = true;
                }

                // Dates incohérentes à l'écran et en base : date début = début de l'année de la date fin
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateFinForm) 
                    && !ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateFinBdd)
                    && !ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateDebutForm)
                    && !ClassesDAO.CopyLibrary.bTesteIsNull(strTestDateDebFinMissArg.vDateDebutBdd)
                    && ClassesDAO.CopyLibrary.iCompDate(strTestDateDebFinMissArg.vDateDebutForm, strTestDateDebFinMissArg.vDateFinForm) <= 0
                    && ClassesDAO.CopyLibrary.iCompDate(strTestDateDebFinMissArg.vDateDebutBdd, strTestDateDebFinMissArg.vDateFinBdd) <= 0)
                {
                    // Both pairs fail the same start/end test that the next block rejects, so the
                    // form start is reset from the year of the form end and the result returns
                    // false.
                    strTestDateDebFinMissArg.vDateDebutForm = ClassesDAO.CopyLibrary.vRechDateDebAnnee(strTestDateDebFinMissArg.vDateFinForm);
                    strMissionBudgetArg.bUpdateOnSql = true;
                    strMissionBudgetArg.bReaffDates = true;
                    
                    szMessSuppl = "Les dates début et fin de ";
                    if (bDatesBudgetArg) { szMessSuppl += "budget"; } else { szMessSuppl += "mission"; }
                    szMessSuppl += " étaient mal enregistrées.\r\n";
                    szMessSuppl += "Une correction a été apportée.\r\n";
                    szMessSuppl += "Vérifier les dates corrigées.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessSuppl, "Sage Gestion Cabinet Experts");
                    bOut = false;
                }
            }

            if (bOut)
            {
                // controle que la date début est inf à la date fin
                if (ClassesDAO.CopyLibrary.iCompDate(strTestDateDebFinMissArg.vDateDebutForm, strTestDateDebFinMissArg.vDateFinForm) <= 0)
                {
                    // Rejects a form pair whose start and end fail this iCompDate test, then puts
                    // the stored dates back on the form.
                    szMessSuppl = "La date début doit être inférieure à la date fin";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessSuppl, "Sage Gestion Cabinet Experts");
                    bOut = false;
                    strMissionBudgetArg.bReaffDates = true;

                    // On rejection the form dates go back to the stored ones, and bReaffDates
                    // makes the text boxes show them again.
                    strTestDateDebFinMissArg.vDateFinForm = strTestDateDebFinMissArg.vDateFinBdd;
                    strTestDateDebFinMissArg.vDateDebutForm = strTestDateDebFinMissArg.vDateDebutBdd;
                }
                // Si les dates forms sont différentes des bdd alors mettre à jour base.
                else if (ClassesDAO.CopyLibrary.iCompDate(strTestDateDebFinMissArg.vDateDebutBdd, strTestDateDebFinMissArg.vDateDebutForm) != 0
                    || ClassesDAO.CopyLibrary.iCompDate(strTestDateDebFinMissArg.vDateFinBdd, strTestDateDebFinMissArg.vDateFinForm) != 0)
                {
                    // Dates that pass but differ from the stored ones on either end mark the pair
                    // for writing.
                    strMissionBudgetArg.bUpdateOnSql = true;
                }
            }

            // Si les dates sont à changer sur IHM, alors les changer
            if (strMissionBudgetArg.bReaffDates)
            {
                // Rewrites both text boxes from the form dates through
                // szRenvoieDatePourExportCoala whenever any step changed or restored them.
                strTestDateDebFinMissArg.txtDateDebut.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTestDateDebFinMissArg.vDateDebutForm);
                strTestDateDebFinMissArg.txtDateFin.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTestDateDebFinMissArg.vDateFinForm);
            }
            return bOut;
        }

        /// <summary>
        /// This saves the budget start and end dates. The values written are the form dates after
        /// bTesterEnregDateDebutFinMissPriberel has filled or corrected them.
        /// </summary>
        public void EnregistrerDateDebutFinMissionBudget(ref StruMissionBudget strMissionBudgetArg
            , ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // iMessOui is set to 1 right here, so the check below always runs.
            int iMessOui = 1;
            strMissionBudgetArg.bUpdateOnSql = false;
            strMissionBudgetArg.bReaffDates = false;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);

            if (iMessOui != 0)
            {
                // Its return is not used: the UPDATE depends only on bUpdateOnSql, so a pair
                // corrected with a warning is still written.
                bTesterEnregDateDebutFinMissPriberel(ref strMissionBudgetArg, ref strMissionBudgetArg.strTestDateDebFinMissBudget,
                    ref strGestionMissDossPriberelArg, true);
            }

            // update sql
            if (strMissionBudgetArg.bUpdateOnSql)
            {
                // Writes the form start and end into MissionAutre; the first date helper gets true
                // because another assignment follows.
                string szQry = "UPDATE MissionAutre SET miaDateDebutBudget = ";
                szQry += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strMissionBudgetArg.strTestDateDebFinMissBudget.vDateDebutForm, true);
                szQry += "miaDateFinBudget = ";
                szQry += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strMissionBudgetArg.strTestDateDebFinMissBudget.vDateFinForm, false);
                szQry += " WHERE miaNoEnregMis = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                    , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                // Re-reads the mission and shows the stored budget dates, so the screen shows what
                // the database holds.
                if (bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true))
                {
                    strMissionBudgetArg.strTestDateDebFinMissBudget.txtDateDebut.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strTablesMission.strMia.vMiaDateDebutBudget);
                    strMissionBudgetArg.strTestDateDebFinMissBudget.txtDateFin.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strTablesMission.strMia.vMiaDateFinBudget);
                }
                // Copies only the mission-side structures into the tree copy, keeping the node in
                // step with the database.
                CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Same flow as the budget version, but on the mission's own start and end dates in
        /// Missions, checked through strTestDateDebFinMissMission.
        /// </summary>
        public void EnregistrerDateDebutFinMissionFacturation(ref StruMissionBudget strMissionBudgetArg
            , ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            int iMessOui = 1;
            strMissionBudgetArg.bUpdateOnSql = false;
            strMissionBudgetArg.bReaffDates = false;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);

            if (iMessOui != 0)
            {
                bTesterEnregDateDebutFinMissPriberel(ref strMissionBudgetArg, ref strMissionBudgetArg.strTestDateDebFinMissMission,
                    ref strGestionMissDossPriberelArg, false);
            }

            // update sql
            if (strMissionBudgetArg.bUpdateOnSql)
            {
                // Updates Missions by misNoEnreg, not MissionAutre, with the form dates left by
                // the check.
                string szQry = "UPDATE Missions SET misDateDebut = ";
                szQry += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strMissionBudgetArg.strTestDateDebFinMissMission.vDateDebutForm, true);
                szQry += "misDateFin = ";
                szQry += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strMissionBudgetArg.strTestDateDebFinMissMission.vDateFinForm, false);
                szQry += " WHERE misNoEnreg = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                    , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                if (bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true))
                {
                    strMissionBudgetArg.strTestDateDebFinMissMission.txtDateDebut.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strTablesMission.strMis.vMisDateDebut);
                    strMissionBudgetArg.strTestDateDebFinMissMission.txtDateFin.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strTablesMission.strMis.vMisDateFin);
                }
                CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        //  Date de signature de la lettre de mission et case à cocher associée
        public void EnregistrerDateSignatureLettreMission(ref StruMissionBudget strMissionBudgetArg
            , ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bFromDateSignatureArg)
        {
            string szQry;

            bool bOut = true;
            // bUpdateOnSql starts true here, unlike the other save methods, so the UPDATE below
            // runs on every call with whatever date and checkbox values the branches leave.
            strMissionBudgetArg.bUpdateOnSql = true;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            if (bOut)
            {
                if (!bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true)) { bOut = false; }
            }

            if (bOut)
            {
                // Keeps date and checkbox in step: a change to the date sets the checkbox from
                // whether a date is present; a change to the checkbox clears the date when
                // unchecked, or sets today's date from vDateJour when checked without a date.
                if (bFromDateSignatureArg)
                {
                    // passer la case à cocher à RAZ si pas de date
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.vDateSignatureLettreMissionParClient))
                    {
                        strMissionBudgetArg.bLettreMissionSigneeParClient = false;
                    }
                    else
                    {
                        // Cocher si la date est renseignée
                        strMissionBudgetArg.bLettreMissionSigneeParClient = true;
                    }
                }
                else
                {
                    // passer la date à RAZ si la case est décochée
                    if (!strMissionBudgetArg.bLettreMissionSigneeParClient)
                    {
                        strMissionBudgetArg.vDateSignatureLettreMissionParClient = null;
                    }
                    else
                    {
                        //  Est-ce qu'on a déjà une date de signature ?
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.vDateSignatureLettreMissionParClient))
                        {
                            // Proposer la date du jour.
                            strMissionBudgetArg.vDateSignatureLettreMissionParClient = ClassesDAO.CopyLibrary.vDateJour();
                        }
                    }
                }
            }

            if (strMissionBudgetArg.bUpdateOnSql)
            {
                // Writes the signature date and the checkbox as an integer flag in one UPDATE on
                // MissionAutre.
                szQry = "UPDATE MissionAutre SET miaDateSignatureLettreMissionParClient = ";
                szQry += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strMissionBudgetArg.vDateSignatureLettreMissionParClient, true);
                szQry += "miaLettreMissionSigneeParClient = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strMissionBudgetArg.bLettreMissionSigneeParClient), false);
                szQry += " WHERE miaNoEnregMis = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                    , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                //  remplir strTTablesAffaires avec base pour mettre à jour les dates - Rq : peut etre inutile.
                if (bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true))
                {
                    // Refreshes the date box and checkbox from the stored values after the
                    // re-read, not from the values just computed.
                    strMissionBudgetArg.txtDateSignatureLettMiss.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strTablesMission.strMia.vMiaDateSignatureLettreMissionParClient);
                    strMissionBudgetArg.chkLettreMissionSigneeParClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaLettreMissionSigneeParClient));
                }
                CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Saves the total budget minutes only when they differ from the stored value, e.g. 600
        /// against a stored 540 writes 600, while 540 against 540 writes nothing.
        /// </summary>
        public void EnregistrerNombreMinutesTotalesBudgetRepartitionMissionBudget(ref StruMissionBudget strMissionBudgetArg
            , ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szQry;

            bool bOut = true;
            strMissionBudgetArg.bUpdateOnSql = false;

            // Ré-charger la mission pour avoir les vraies valeurs
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            if (!bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true)) { bOut = false; }

            if (bOut)
            {
                // Both sides go through lNullZero before the comparison.
                if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.vlNombreMinutesTotalesBudgetRepartition)
                    != ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strTablesMission.strMia.vlMiaNombreMinutesTotalesBudgetRepartition))
                {
                    strMissionBudgetArg.bUpdateOnSql = true;

                    szQry = "UPDATE MissionAutre SET miaNombreMinutesTotalesBudgetRepartition = ";
                    szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.vlNombreMinutesTotalesBudgetRepartition, false);
                    szQry += " WHERE miaNoEnregMis = ";
                    szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg, false);

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                        , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                    //  remplir strTTablesAffaires avec base pour mettre à jour les total de temps  - Rq : peut etre inutile.
                    if (bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true))
                    {
                        // Shows the stored total again, formatted by
                        // szCalcTotMinuteInStringHeureMin with the arguments true and 4.
                        strMissionBudgetArg.txtHeuresTotalesBudget.Text = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                            ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strTablesMission.strMia.vlMiaNombreMinutesTotalesBudgetRepartition)
                            , true, new System.Nullable<int>(4));
                    }
                    CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
                }
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Applies the paid-leave option through RepartBudgets01; this method only re-reads the
        /// mission before and after, each time under its own open and close.
        /// </summary>
        public void EnregistrerPriseEnComptePeriodeCongesMissionBudget(ref StruMissionBudget strMissionBudgetArg
            , ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bOut = true;
            strMissionBudgetArg.bUpdateOnSql = false;

            // Ré-charger la mission pour avoir les vraies valeurs
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            if (!bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true)) { bOut = false; }
            // The connection is closed before the RepartBudgets01 call and opened again only if it
            // reports a change.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            if (bOut)
            {
                // Works from strRecondPriberelArg; its
                // bUpdatePriseEnComptePeriodeCongesForPriberel flag decides whether the mission is
                // re-read.
                ClassesDAO.RepartBudgets01.LancerModifPriseEnComptePeriodeCongesOneMissionWithStruRecondPriberel(ref strRecondPriberelArg);
                if (strRecondPriberelArg.bUpdatePriseEnComptePeriodeCongesForPriberel)
                {
                    strMissionBudgetArg.bUpdateOnSql = true;
                    //  remplir strTTablesAffaires avec base pour mettre à jour les total de temps  - Rq : peut etre inutile.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
                    bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

                    CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
                }
            }
        }

        /// <summary>
        /// Saves the carry-over checkbox only when it differs from the stored flag; bNullBoolean
        /// and bRenvBooleanWithInteger bring both sides to bool before the comparison.
        /// </summary>
        public void EnregistrerChkBudgetRecondDecalerOneYearMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szQry;
            bool bOut = true;
            strMissionBudgetArg.bUpdateOnSql = false;

            // Ré-charger la mission pour avoir les vraies valeurs
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            if (!bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true)) { 
                bOut = false; 
            }

            if(bOut)
            {
                // A stored flag and checkbox that already agree lead to no UPDATE and no re-read.
                if (ClassesDAO.Library.bNullBoolean(strMissionBudgetArg.bBudgetRecondDecalerOneYear) != 
                        ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaBudgetRecondDecalerOneYear))
                {
                    strMissionBudgetArg.bUpdateOnSql = true;
                    szQry = "UPDATE MissionAutre SET miaBudgetRecondDecalerOneYear = ";
                    szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strMissionBudgetArg.bBudgetRecondDecalerOneYear), false);
                    szQry += " WHERE miaNoEnregMis = ";
                    szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg, false);

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                        , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                    //  remplir strTTablesAffaires avec base pour mettre à jour les total de temps  - Rq : peut etre inutile.
                    bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true);

                    CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
                }
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Fills TempMissions with the missions of the tree's dossier and returns whether at least
        /// one row was produced.
        /// </summary>
        public bool bRemplitTempMissionsWithCtrlForDossMissBudg(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            StruRemplirTmi strRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            AppliFiltrePrcp01 AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            strRemplirTmi.Initialize();
            // Starts from the form's filter structure, which RazStruFiltreFrmPrincip01 then
            // resets, so only the dossier code set below filters.
            strRemplirTmi.strArg = strMissionBudgetArg.strArg;
            strRemplirTmi.strFiltrePrcp01 = strMissionBudgetArg.strFiltrePrcp01;
            AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strRemplirTmi.strFiltrePrcp01);

            strRemplirTmi.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier;
            // Attention au sens de ce flag Dossiers En filtrage ('Dossiers Sélectionnés' or 'Dossiers Filtrés' (sel dans frmMain))
            strRemplirTmi.strFiltrePrcp01.strFiltreDossiers.viGrpDossier = 2;    //  Code dossier fixe.

            // Runs the TempMissions fill with the fixed dossier code from the tree copy.
            ClassesDAO.Missions03.LancerRemplirTempMissionsWithStruRemplirTmi(ref strRemplirTmi, ref strRemplirTmi.strArg, false, true, false);

            // Hides the main window through ArgumentsDAO before the check below.
            ArgumentsDAO.CacherFenFrmMain01();
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            // bRechEnregTempMissions decides the result; false shows the "no mission selected"
            // message.
            bool bOut = ClassesDAO.RechEnregTablesTemp01.bRechEnregTempMissions(strMissionBudgetArg.strArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            if (!bOut)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Aucune mission n'a été sélectionnée","Sage Gestion Cabinet Experts");
            }
            return bOut;
        }

        /// <summary>
        /// Prints or exports the mission list of the dossier in the output chosen in
        /// FrmChoixEtatSortie01.
        /// </summary>
        public void ImprimerToutesMissionsForDossMissBudg(ref StruMissionBudget strMissionBudgetArg
            , ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bOut = false;

            FrmChoixEtatSortie01 FrmChoixEtatSortie01 = new FrmChoixEtatSortie01(ArgumentsDAO, ClassesDAO);
            FrmChoixEtatSortie01.ShowDialog();

            // The TempMissions fill runs only after the dialog is validated, because && stops at a
            // cancelled dialog.
            if (FrmChoixEtatSortie01.gbValiderResFrm && bRemplitTempMissionsWithCtrlForDossMissBudg(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg))
            {
                ClsReportViewer01 ClsReportViewer01 = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

                // The choice is upper-cased first, so lowercase codes match too; any other code
                // leaves bOut false and nothing is opened.
                switch (Strings.UCase(FrmChoixEtatSortie01.gszChoixSortieResFrm))
                {
                    case "E":
                        //  On continue apres cet appel, pour ouvrir ce meme etat en mode ecran .....
                        bOut = true;
                        break;
                    case "I":
                        //  On continue apres cet appel, pour ouvrir ce meme etat en mode ecran .....
                        bOut = true;
                        break;
                    // The PDF choice opens a save dialog preset with a default file name and a
                    // folder from szRenvPathDossierForPdfPRIBEREL.
                    case "P":
                        bOut = true;
                        ClsReportViewer01.gbOpenSaveFileDialogForFilePdf = true;
                        ClsReportViewer01.gszFileNameDefaultForPdf = "PriberelListeMissionsDossier";
                        ClsReportViewer01.gszPathDefaultForPdf = ClassesDAO.EtatsPdf01.szRenvPathDossierForPdfPRIBEREL(ref strRecondPriberelArg.strArg, ref strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier, false);
                        break;
                    // The Excel choice exports from the "IMPR_LSTMISS_PRIBEREL_ONE_DOSS" model and
                    // opens no report viewer.
                    case "XL":
                        bOut = false;
                        ClassesDAO.CreerBudgetRafale01.ExporterVersExcelCreerPriberelRafaleFromModele(
                            ref strRecondPriberelArg, "IMPR_LSTMISS_PRIBEREL_ONE_DOSS");
                        break;
                }
                // Screen, print and PDF all open the "ListeMissions02" report with the same
                // TempMissions application code.
                if (bOut)
                {
                    ClsReportViewer01.gszChoixSortieFrm = FrmChoixEtatSortie01.gszChoixSortieResFrm;
                    ClsReportViewer01.gszTypeEtat = "ListeMissions02";
                    ClsReportViewer01.gvszCodeApplicationForTmi = strRecondPriberelArg.szCodeApplicationTmiForCreePriberel;
                    ClsReportViewer01.OpenReportViewer();
                }
            }
        }

        /// <summary>
        /// Carries a mission's budget over through RecondBudgets01; only a closed budget can be
        /// carried over.
        /// </summary>
        public bool bReconduireBudgetFromOneMission(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

            bool bOut = false;

            // Si priberel clotures alors reconduire 
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaBudgetCloture))
            {
                // The closing check above reads the tree copy's flag, not a fresh database read.
                strRecondMission.Initialize();
                strRecondMission.strArg = strMissionBudgetArg.strArg;
                strRecondMission.strFiltrePrcp01 = strMissionBudgetArg.strFiltrePrcp01;
                strRecondMission.SetCodePaysAndDecimalesForMonnaie();

                strRecondMission.vlNoEnregMisOld = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
                strRecondMission.strRecPriberelMiss.vlYearForRecondPriberel = strMissionBudgetArg.vlYearPriberel;
                strRecondMission.strRecPriberelMiss.szCodeDossierOneMission = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier;
                // Appel de l'ensemble du processus de reconduction du budget 
                ClassesDAO.RecondBudgets01.LancerReconduireBudgetOneMissionWithStruRecondMission(ref strRecondMission);
                // Returns true once the carry-over process has been launched; the process does not
                // report back to this method.
                bOut = true;
            }
            else
            {
                // An unclosed budget shows a message and returns false without calling
                // RecondBudgets01.
                string szMess = "La mission n'est pas clôturée.\r\n";
                szMess += "Reconduction du budget impossible.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
            }
            return bOut;
        }

        /// <summary>
        /// Recomputes the valuation of billing items for one mission through a stored procedure
        /// whose text ClsValorisationProduction01 builds.
        /// </summary>
        public void ValorisationEltsFacturationFromLettreMission(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bOut;
            string szQry;
            LibrariesBdd.ClsValorisationProduction01 ClsValorisationProduction01 = new LibrariesBdd.ClsValorisationProduction01(ArgumentsDAO, ClassesDAO);

            bOut = true;
            // Set before any check, so the caller reloads its billing grid even when the mission
            // reload fails.
            strMissionBudgetArg.bRechargerTableauEltFac = true;

            //  Mise à jour du rvt des elt de facturation creer grace aux Priberel Temps du frm
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            if (!bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true)) { bOut = false; }

            if(bOut)
            {
                // Recharger le montant HT de la lettre de mission
                ClsValorisationProduction01.gszCodeEntiteArg = strMissionBudgetArg.strTablesMission.strDosEntite.vszDosCodeDossier;
                // Filters by entity, billing group and mission number; the dossier, category and
                // production filters are left null.
                ClsValorisationProduction01.gszCodeGrpeFacturation = strMissionBudgetArg.strTablesMission.strGrp.vszGrpCodeGroupe;
                ClsValorisationProduction01.gszCodeDossier = null;
                ClsValorisationProduction01.gszCodeCategorie = null;
                ClsValorisationProduction01.gvlNoEnregMis = strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg;
                ClsValorisationProduction01.gvlNoEnregPro = null;
                // The period is fixed from 01/01/1990 to 31/12/2060, whatever the mission's own
                // dates are.
                ClsValorisationProduction01.gvDateDebut = Microsoft.VisualBasic.DateAndTime.DateSerial(1990, 1, 1);
                ClsValorisationProduction01.gvDateFin = Microsoft.VisualBasic.DateAndTime.DateSerial(2060, 12, 31);

                // Builds the procedure call from the settings above and runs it on the connection
                // opened at the start.
                szQry = ClsValorisationProduction01.szExecProcGILancerValorisationProduction();
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql
                    , EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }
    }
}
