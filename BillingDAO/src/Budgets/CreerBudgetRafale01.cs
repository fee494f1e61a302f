/*
 * Builds budgets in bulk for missions from one budget template. Missions that match a year, the
 * user's rights and the template's management type are copied into the work table TempMissions and
 * shown in a tick-box grid. The ticked ones are then expanded against the template's activities
 * into TempBudgAct10, and a detailed or global budget screen opens. A StruRecondPriberel value
 * passed by ref carries the state between steps: user arguments, work-table code, template code,
 * year, recordsets and counters. ChargerTableauGeneriqueForCreerPriberelRafaleForForm must run
 * before CreerBudgetsRafaleFromModeleFromListeDossiers, which reads back the grid and
 * TempMissions.
 */
using System;


// Les classes principales
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using BillingDAO.Forms;
using static BillingDAO.ConstantsTypes.StruRecondPriberel;


namespace BillingDAO.Budgets
{
    /// <summary>
    /// Keeps no per-run data of its own beyond its helpers. All state for a run travels in the
    /// StruRecondPriberel and StruGridGenerForm arguments, which are passed by ref and changed in
    /// place.
    /// </summary>
    public class CreerBudgetRafale01
    {
        /// <summary>
        /// Both are handed on unchanged to every helper, structure and screen this class creates,
        /// so they all work from the same arguments and shared library objects.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Used here only for the colour set that marks the editable tick-box column.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }


        public CreerBudgetRafale01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The helpers are built once per instance with the same two arguments, so one instance
            // can serve several loads and creation runs.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }


        




        //*******************************************
        private void CreeColonnesTableauGeneriqueForCreerPriberelRafale(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Builds the twelve grid columns in a fixed order.
            // ChargerTableauGeneriqueForCreerPriberelRafaleForForm fills cells by index 0 to 11.
            // RensTmiRecReconductionBudgetsRafale reads index 0 for the tick and index 11 for the
            // work-row number. Adding, removing or reordering a column here therefore shifts every
            // one of those reads. Each column is fetched back by its index right after Add to set
            // its width and flags.
            System.Windows.Forms.DataGridViewColumn objColGrille;

            System.Windows.Forms.DataGridViewCheckBoxColumn objColCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();

            StruColorGrid strColorGrid = new StruColorGrid();
            strColorGrid.Initialize();
            // The colour structure is reset first and then filled by DataGridView01 for the
            // current user's arguments. Its editable-zone colour is applied below so the tick
            // column stands out as the one the user changes.
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strRecondPriberelArg.strArg, ref strColorGrid, true);

            //*********************************
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            // Rows and columns are both cleared, so a reload rebuilds the grid from nothing
            // instead of appending a second set of twelve columns.
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            strGridGenerFormArg.grdDataGrid.MultiSelect = true;

            // Rows come only from the work table, so the user may not add or delete them. Columns
            // may not be reordered either, because every cell is addressed by its index.
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            //**********
            objColCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            objColCheckBox.HeaderText = "Créer";
            objColCheckBox.Name = "coloChkCreer";
            strGridGenerFormArg.grdDataGrid.Columns.Add(objColCheckBox);
            objColGrille = strGridGenerFormArg.grdDataGrid.Columns[0];
            objColGrille.Visible = true;
            objColGrille.ReadOnly = false;
            objColGrille.Width = 50;
            DataGridView01.SetBackColorToColumnGrid(ref objColGrille, strColorGrid.colorZoneEditableSeule, false);
            // The same context menu is attached to the tick column's header here and to the whole
            // grid at the end of the method.
            objColGrille.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleDossier", "Dossier");
            objColGrille = strGridGenerFormArg.grdDataGrid.Columns[1];
            objColGrille.Visible = true;
            objColGrille.ReadOnly = true;
            objColGrille.Width = 170;
            //
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMission", "Mission");
            objColGrille = strGridGenerFormArg.grdDataGrid.Columns[2];
            objColGrille.Visible = true;
            objColGrille.ReadOnly = true;
            objColGrille.Width = 120;
            //
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutNew", "Date début");
            // The two date columns are left editable, but when ticks are saved only columns 0 and
            // 11 are read back from the grid.
            objColGrille = strGridGenerFormArg.grdDataGrid.Columns[3];
            objColGrille.Visible = true;
            objColGrille.ReadOnly = false;
            objColGrille.DefaultCellStyle.Format = "d";
            objColGrille.Width = 90;
            //
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinNew", "Date fin");
            objColGrille = strGridGenerFormArg.grdDataGrid.Columns[4];
            objColGrille.Visible = true;
            objColGrille.ReadOnly = false;
            objColGrille.DefaultCellStyle.Format = "d";
            objColGrille.Width = 90;
            //
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesime", "Millésime");
            objColGrille = strGridGenerFormArg.grdDataGrid.Columns[5];
            objColGrille.Visible = true;
            objColGrille.ReadOnly = true;
            objColGrille.Width = 90;
            //
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomRespDossier", "Responsable dossier");
            objColGrille = strGridGenerFormArg.grdDataGrid.Columns[6];
            objColGrille.Visible = true;
            objColGrille.ReadOnly = true;
            objColGrille.Width = 120;
            //
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomExpSignDossier", "Expert comptable signataire");
            objColGrille = strGridGenerFormArg.grdDataGrid.Columns[7];
            objColGrille.Visible = true;
            objColGrille.ReadOnly = true;
            objColGrille.Width = 120;
            //
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeModele", "CodeModele");
            // Columns 8 to 11 are hidden carriers. The template code, dossier code, mission record
            // number and work-row number travel with each row without being shown.
            objColGrille = strGridGenerFormArg.grdDataGrid.Columns[8];
            objColGrille.Visible = false;
            objColGrille.ReadOnly = true;
            //
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeDossier", "CodeDossier");
            objColGrille = strGridGenerFormArg.grdDataGrid.Columns[9];
            objColGrille.Visible = false;
            objColGrille.ReadOnly = true;
            //
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMis", "NoEnregMis");
            objColGrille = strGridGenerFormArg.grdDataGrid.Columns[10];
            objColGrille.Visible = false;
            objColGrille.ReadOnly = true;
            //
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregTmi", "NoEnregTmi");
            objColGrille = strGridGenerFormArg.grdDataGrid.Columns[11];
            objColGrille.Visible = false;
            objColGrille.ReadOnly = true;

            //*
            strGridGenerFormArg.grdDataGrid.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller;
        }


        //*****************
        private string szRenvQryFieldsTmiForInsertIntoTmi()
        {
            // Returns only the head of an INSERT INTO TempMissions with its column list and no
            // values. The caller appends the parenthesized SELECT from
            // szRenvQryFieldsMisForInsertIntoTmi. The 47 columns listed here pair, in order, with
            // the 47 values that SELECT produces.
            string szQuery;

            //***
            szQuery = "Insert Into TempMissions (tmiNoPoste, tmiCodeApplication, tmiNoEnreg, ";
            szQuery += "tmiMisNoEnregMis, tmiNoEnregMis, tmiMisCodeEntite, ";
            szQuery += "tmiMisCodeGroupe, tmiMisCodeDossier, tmiMisCodeMission, ";
            szQuery += "tmiMisCodeMillesime, tmiMisLibelle, ";
            szQuery += "tmiMisDateDebut, tmiMisDateFin, ";
            szQuery += "tmiMisDateDebutBudget, tmiMisDateFinBudget, ";
            szQuery += "tmiMisJourFacturation, tmiMisModeValorisation, ";
            szQuery += "tmiMisProductionFacturation, tmiMisVerrouillee, tmiMisTransferee, tmiMisCloture, ";
            szQuery += "tmiMiaBudgetVerrouille, tmiMiaBudgetCloture, ";
            szQuery += "tmiMisModeReglement, tmiMisDelaiReglement, ";
            szQuery += "tmiMisDateReglement, tmiMisLimiterFraisComplAuxFO_AC, tmiMisTauxTVA, ";
            szQuery += "tmiMisExpertMission, tmiMisResponsableMission, ";
            szQuery += "tmiMisCollaborateurMission, ";
            szQuery += "tmiMisNoEnregAdr, tmiMisInclureActiviteDansAdresse, ";
            szQuery += "tmiAdrAdresse1, tmiAdrAdresse2, tmiAdrAdresse3, ";
            szQuery += "tmiAdrCodePostal, tmiAdrVille, ";
            szQuery += "tmiLibelleEntite, tmiLibelleDossier, tmiLibelleGroupe, ";
            szQuery += "tmiMisGuidMis, tmiMisTypeGestionBudgetMission, ";
            szQuery += "tmiRecReconduction, ";
            szQuery += "tmiNoEnregGrp, tmiNoEnregMic, tmiMofCodeModele) ";


            return szQuery;
        }



        //******************************************************
        private string szRenvQryWhereForMisDateDebutFinMission(DateTime? vDateDebutArg, DateTime? vDateFinArg)
        {
            // Returns a fully parenthesized condition with no leading And, so a caller can place
            // it after And or inside an Or. Example with the range 2024-01-01 to 2024-12-31: a
            // mission from 2023-11-01 to 2024-02-15 matches on its end date, one from 2024-03-01
            // to 2024-06-30 matches on both dates, and one starting 2025-01-01 matches none.
            string szQueryWhere;

            // Three-way overlap test on the mission dates. A mission matches when its start falls
            // in the range, its end falls in the range, or it covers the whole range. Null dates
            // match none of the three.
            szQueryWhere = "((Mis01.misDateDebut >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutArg, false) + " And Mis01.misDateDebut <= ";
            szQueryWhere += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false) + ") Or (Mis01.misDateFin >= ";
            szQueryWhere += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutArg, false) + " And Mis01.misDateFin <= ";
            szQueryWhere += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false) + ") Or (Mis01.misDateDebut <= ";
            szQueryWhere += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutArg, false) + " And Mis01.misDateFin >= ";
            szQueryWhere += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false) + "))";

            return szQueryWhere;
        }



        //************************************
        private string szRenvQryFieldsMisForInsertIntoTmi(ref StruRecondPriberel strRecondPriberelArg, int? vlYearForSelectionArg, bool bLettreMissionArg, bool bBudgetsTempsMissionsDossierArg)
        {
            // Builds the SELECT that feeds the TempMissions insert. It starts with "(SELECT
            // Distinct" and never closes the parenthesis, so each caller must append ")" after any
            // extra conditions. bLettreMissionArg true drops the misProductionFacturation test and
            // compares mission dates instead of budget dates. bBudgetsTempsMissionsDossierArg
            // false lists missions with no BudgetsActivites row across all dossiers, while true
            // lists the missions of one dossier.
            string szQuery;
            string szQueryWhere1;
            string szQueryWhere2;

            bool bDroitUtilisateurEnCours;

            DateTime? vDateDebSelectBudget;
            DateTime? vDateFinSelectBudget;

            // The selection window runs from 1 January to 31 December of the given year. A null
            // year goes through lNullZero first.
            vDateDebSelectBudget = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(vlYearForSelectionArg), 1, 1);
            vDateFinSelectBudget = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(vlYearForSelectionArg), 12, 31);

            //*****
            bDroitUtilisateurEnCours = false;
            // System users, managers and budget administrators see every dossier. Anyone else is
            // limited to dossiers linked to them through viewCollaborateursDossiersPRIBEREL01.
            if (ClassesDAO.CoalaIni02.bUtilisateurSysteme(strRecondPriberelArg.strArg))
            {
                bDroitUtilisateurEnCours = true;
            }
            else if (ClassesDAO.CoalaIni02.bDroitManagerUtilisateur(strRecondPriberelArg.strArg, false))
            {
                bDroitUtilisateurEnCours = true;
            }
            else if (ClassesDAO.CoalaIni02.bDroitAdministrateurBudgetsUtilisateur(strRecondPriberelArg.strArg, false))
            {
                bDroitUtilisateurEnCours = true;
            }

            //***
            szQuery = "(SELECT Distinct ";
            // The second argument is true wherever another field follows and false on the last
            // one. Keep that pattern when adding fields.
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), true);
            // The user id and the work-table code fill tmiNoPoste and tmiCodeApplication.
            // szRenvClauseWhereForTmi filters on these same two values, so the inserted rows are
            // the ones that the grid, the tick updates and the export read back.
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeApplicationTmiForCreePriberel, true);
            // misNoEnreg is selected three times on purpose. It fills tmiNoEnreg, tmiMisNoEnregMis
            // and tmiNoEnregMis in the insert list, so each work row is keyed by its mission's own
            // record number. The SELECT column order must stay aligned, field for field, with the
            // column list in szRenvQryFieldsTmiForInsertIntoTmi. Adding or moving a field on one
            // side only shifts every later value into the wrong column.
            szQuery += "Mis01.misNoEnreg, Mis01.misNoEnreg, Mis01.misNoEnreg, Mis01.grpCodeEntite, ";
            szQuery += "Mis01.grpCodeGroupe, Dos01.dosCodeDossier, Mis01.micCodeMission, ";
            szQuery += "Mis01.mimCodeMillesime, Mis01.micLibelleMission, ";
            szQuery += "Mis01.misDateDebut, Mis01.misDateFin, ";
            szQuery += "Mis01.miaDateDebutBudget, Mis01.miaDateFinBudget, ";
            // The code of the valuation product fills tmiMisModeValorisation. The left join below
            // leaves it NULL for a mission that has no such product.
            szQuery += "Mis01.miaJourFacturation, Prd01.prdCodeProduit, ";
            szQuery += "Mis01.misProductionFacturation, ";
            szQuery += "Mis01.misVerrouillee, Mis01.misTransferee, Mis01.misCloture, ";
            szQuery += "Mis01.miaBudgetVerrouille, Mis01.miaBudgetCloture, ";
            szQuery += "Mis01.miaModeReglement, Mis01.miaDelaiReglement, ";
            szQuery += "Mis01.miaDateReglement, Mis01.miaLimiterFraisComplAuxFO_AC, Mis01.miaTauxTVA, ";
            szQuery += "Mis01.misExpertMission, Mis01.misResponsableMission, ";
            szQuery += "Mis01.misCollaborateurMission, ";
            szQuery += "Mis01.miaNoEnregAdr, Mis01.miaInclureActiviteDansAdresse, ";
            szQuery += "Dos01.dosAdresse1, Dos01.dosAdresse2, Dos01.dosAdresse3, ";
            szQuery += "Dos01.dosCodePostal, Dos01.dosVille, ";
            // Dos02 is the Dossiers row whose code equals the mission's entity code, so its name
            // fills tmiLibelleEntite. Dos01's name fills tmiLibelleDossier and the group label
            // fills tmiLibelleGroupe.
            szQuery += "Dos02.dosNomDossier, Dos01.dosNomDossier, Mis01.grpLibelle, ";
            szQuery += "Mis01.misGuid, Mis01.misTypeGestionBudgetMission, ";
            // tmiRecReconduction is seeded to 1, so every listed mission starts ticked in the
            // grid, since column 0 is read from this field.
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
            szQuery += "Mis01.misNoEnregGrp, Mis01.misNoEnregMic, ";
            // The chosen template code is stored on every row. InsertEnregInTubFromTmi later joins
            // on it to pick up the template's activities.
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeModeleForCreePriberel, false);

            // Dos01 is the dossier that owns each mission, and every join below hangs off it.
            szQuery += " FROM Dossiers As Dos01 ";

            //**
            if (!bDroitUtilisateurEnCours)
            {
                // This join and the colCodeCollabo condition added further down are guarded by the
                // same flag. The condition names the Priberel01 alias, so neither can be kept
                // without the other.
                szQuery += "Inner Join viewCollaborateursDossiersPRIBEREL01 As Priberel01 On (Priberel01.dosCodeDossier = Dos01.dosCodeDossier) ";
            }

            // The inner joins drop dossiers with no row in viewMissions03 and missions whose
            // entity code has no Dossiers row. The left join to Produits keeps missions without a
            // valuation product.
            szQuery += "Inner Join viewMissions03 As Mis01 On (Mis01.misCodeDossier = Dos01.dosCodeDossier) ";
            szQuery += "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Mis01.miaNoEnregPrdModeValorisation) ";
            szQuery += "Inner Join Dossiers As Dos02 On (Mis01.grpCodeEntite = Dos02.dosCodeDossier) ";

            //************
            szQueryWhere1 = "";

            //*** Missions lettre seule ou non
            if (!bLettreMissionArg)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQueryWhere1);
                // Outside letter-of-engagement mode only missions whose misProductionFacturation
                // is 1 are listed. IsNull turns a missing value into 0, so such missions are left
                // out.
                szQueryWhere1 += "(IsNull(Mis01.misProductionFacturation, 0) = 1) ";
            }

            //*** Droits sur les budgets    Priberel01.colCodeCollabo
            if (!bDroitUtilisateurEnCours)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQueryWhere1);
                szQueryWhere1 += "Priberel01.colCodeCollabo = ";
                szQueryWhere1 += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), false);
            }


            //***
            if (!bLettreMissionArg)
            {
                // Overlap test against the selected year, using the budget dates. A mission
                // matches if its budget starts in the year, ends in the year, or spans the whole
                // year. With year 2024, a budget running from 2023-07-01 to 2024-06-30 matches on
                // its end date, and one running from 2023-01-01 to 2025-12-31 matches on the third
                // case. A mission with a null budget date fails every comparison and is left out.
                szQueryWhere2 = "((Mis01.miaDateDebutBudget >= ";
                szQueryWhere2 += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebSelectBudget, false);
                szQueryWhere2 += " And Mis01.miaDateDebutBudget <= ";
                szQueryWhere2 += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinSelectBudget, false);
                szQueryWhere2 += ") Or (Mis01.miaDateFinBudget >= ";
                szQueryWhere2 += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebSelectBudget, false);
                szQueryWhere2 += " And Mis01.miaDateFinBudget <= ";
                szQueryWhere2 += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinSelectBudget, false);
                szQueryWhere2 += ") Or (Mis01.miaDateDebutBudget <= ";
                szQueryWhere2 += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebSelectBudget, false);
                szQueryWhere2 += " And Mis01.miaDateFinBudget >= ";
                szQueryWhere2 += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinSelectBudget, false);
                szQueryWhere2 += "))";
            }
            else
            {
                // In letter-of-engagement mode, the same overlap test is applied to the mission
                // dates instead of the budget dates.
                szQueryWhere2 = szRenvQryWhereForMisDateDebutFinMission(vDateDebSelectBudget, vDateFinSelectBudget);
            }

            //*** Seulement budgets non existants
            if (!bBudgetsTempsMissionsDossierArg)
            {
                // Bulk mode: a mission is offered only if it has no BudgetsActivites row at all,
                // whatever that row's dates, and it must also pass the year overlap. For example,
                // with year 2024, a mission budgeted over all of 2024 that already has a single
                // activity is excluded.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQueryWhere1);
                szQueryWhere1 += "Mis01.misNoEnreg Not In ";
                szQueryWhere1 += "(Select Bua01.buaNoEnregMis From BudgetsActivites As Bua01)";
                // The And is written out directly here because szQueryWhere1 cannot be empty right
                // after the Not In clause was added to it.
                szQueryWhere1 = szQueryWhere1 + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1) + szQueryWhere2;
            }
            //If it IS a "budgets temps missions d'un dossier, then we eventually take into account the dates of the management
            //Thus we exclude the missions for which there's no activities indise the dates
            else
            {
                // Single-dossier case: the list is limited to one dossier, and to one mission when
                // a nonzero mission record number is given.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQueryWhere1);
                szQueryWhere1 += "Dos01.dosCodeDossier = ";
                szQueryWhere1 += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier, false);

                //*
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier) != 0)
                {
                    szQueryWhere1 += " And Mis01.misNoEnreg = ";
                    szQueryWhere1 += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier, false);
                }

                //*
                if (!bLettreMissionArg && !strRecondPriberelArg.bAffAllMissionWithoutDate)
                {
                    // Outside letter mode, and unless all missions are wanted regardless of dates,
                    // a mission is kept if any of its BudgetsActivites rows overlaps the year or
                    // if its budget dates do. For year 2024, a mission whose budget ended in 2023
                    // but has an activity from 2024-03-01 to 2024-05-31 is kept through the first
                    // branch.
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQueryWhere1);
                    szQueryWhere1 += "((Mis01.misNoEnreg In ";

                    szQueryWhere1 += "(Select Bua01.buaNoEnregMis From BudgetsActivites As Bua01 ";
                    szQueryWhere1 += " Where ((Bua01.buaDateDebut >= ";
                    szQueryWhere1 += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebSelectBudget, false);
                    szQueryWhere1 += " And Bua01.buaDateDebut <= ";
                    szQueryWhere1 += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinSelectBudget, false);
                    szQueryWhere1 += ") Or (Bua01.buaDateFin >= ";
                    szQueryWhere1 += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebSelectBudget, false);
                    szQueryWhere1 += " And Bua01.buaDateFin <= ";
                    szQueryWhere1 += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinSelectBudget, false);
                    szQueryWhere1 += ") Or (Bua01.buaDateDebut <= ";
                    szQueryWhere1 += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebSelectBudget, false);
                    szQueryWhere1 += " And Bua01.buaDateFin >= ";
                    szQueryWhere1 += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinSelectBudget, false);
                    szQueryWhere1 += ")))) Or (" + szQueryWhere2 + "))";
                }

                //*** Select with dates
                if (bLettreMissionArg && !strRecondPriberelArg.bAffAllMissionWithoutDate)
                {
                    // In letter mode the mission-date overlap alone decides. When
                    // bAffAllMissionWithoutDate is true neither date block runs, so the dossier's
                    // missions, or the single requested mission, are listed whatever their dates.
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQueryWhere1);
                    szQueryWhere1 += szQueryWhere2;
                }
            }

            //***
            if (Microsoft.VisualBasic.Strings.Len(szQueryWhere1) > 0)
            {
                // The Where keyword is added only when at least one condition was collected, and
                // the subquery stays open after it for the caller to extend.
                szQuery = szQuery + Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1) + szQueryWhere1;
            }

            return szQuery;
        }




        //*******************************************
        private void RemplirTmiForCreerPriberelRafale(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Refills TempMissions for the bulk screen. The user's earlier rows under this
            // work-table code are removed before the insert, so a reload does not add a second
            // copy of each mission.
            string szQuery;

            //***
            ClassesDAO.SupprTablesTemp01.SupprTempMissions(strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);

            //***
            szQuery = szRenvQryFieldsTmiForInsertIntoTmi();
            // The mission subquery opens with "(SELECT" and leaves its WHERE open. The two extra
            // And conditions and the closing parenthesis appended here complete it. This is valid
            // only because, with the last argument false, the WHERE always holds at least the "Not
            // In BudgetsActivites" clause, so "And" never follows an empty WHERE.
            szQuery += szRenvQryFieldsMisForInsertIntoTmi(ref strRecondPriberelArg, strRecondPriberelArg.vlYearForCreePriberel, false, false);
            // Only missions already set to the management type being created are taken. For
            // example, creating PRIBEREL_GLOBAL budgets for 2024 lists unlocked PRIBEREL_GLOBAL
            // missions whose misProductionFacturation is 1, with no BudgetsActivites row and
            // budget dates that overlap 2024.
            szQuery += " And Mis01.misTypeGestionBudgetMission = ";
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szTypeGestionBudgetMissionCree, false);
            // IsNull treats a missing lock flag as unlocked, so missions with no flag are still
            // offered.
            szQuery += " And IsNull(Mis01.miaBudgetVerrouille, 0) = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            szQuery += ")";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strRecondPriberelArg.strArg.strTbaSql);
        }


        //***************************************************************
        public void RemplirTmiForBudgetsTempsMissionsDossier(ref StruRecondPriberel strRecondPriberelArg)
        {
            // Fills TempMissions with the missions of one dossier for a year, then adds each
            // mission's planned minutes. Unlike the bulk list it applies neither the
            // management-type filter nor the lock filter, and it keeps missions that already have
            // budgets. bTraitementLettMiss chooses between budget dates and mission dates.
            string szQuery;

            //*****
            Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier), 1, 1);
            Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier), 12, 31);

            // Same cleanup as the bulk-creation list, so a rerun for another dossier or year
            // starts from an empty set.
            ClassesDAO.SupprTablesTemp01.SupprTempMissions(strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);

            szQuery = szRenvQryFieldsTmiForInsertIntoTmi();
            szQuery += szRenvQryFieldsMisForInsertIntoTmi(ref strRecondPriberelArg, strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier, strRecondPriberelArg.bTraitementLettMiss, true);
            szQuery += ")";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strRecondPriberelArg.strArg.strTbaSql);

            //Compute the time (minutes for each mission)
            szQuery = "Update TempMissions Set tmiBagNombreMinutes = ";
            // For each work row, the correlated subquery sums bagNombreMinutes over the
            // BudgetsActivitesGlobal rows that belong to any BudgetsActivites row of that row's
            // mission (tmiNoEnregMis). For example, global rows of 120 and 90 minutes give 210. A
            // mission with no such rows gets NULL, because Sum over no rows is NULL.
            szQuery += "(Select Sum(bagNombreMinutes) From BudgetsActivitesGlobal";
            szQuery += " Where bagNoEnregBua In (Select buaNoEnreg From BudgetsActivites ";
            szQuery += " Where buaNoEnregMis = tmiNoEnregMis))";
            szQuery += szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strRecondPriberelArg.strArg.strTbaSql);

            // Runs after the minute totals are set, because it formats tmiBagNombreMinutes into
            // hours and minutes for display.
            szQuery = "Update TempMissions Set tmiBagNombreMinutesHourMinChaine = ";
            szQuery += "dbo.szGIRenvHHMMWithNbreMinutes(tmiBagNombreMinutes)";
            szQuery += szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strRecondPriberelArg.strArg.strTbaSql);

        }



        //******************************************************************
        public string szRenvClauseWhereForTby(ref StruArg strArgArg, string szCodeAppliArg)
        {
            // Applies the same user-and-code scoping as szRenvClauseWhereForTmi to a work table
            // whose columns use the tby prefix. The text begins with " Where", so it can only be
            // appended where no WHERE clause exists yet.
            string szQueryWhere;

            szQueryWhere = " Where tbyNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQueryWhere += " And tbyCodeApplication = ";
            szQueryWhere += ClassesDAO.Library.szRenvChaineSQL(szCodeAppliArg, false);

            return szQueryWhere;
        }


        //*****************************************************************
        public string szRenvClauseWhereForTmi(ref StruArg strArgArg, string szCodeAppliArg)
        {
            string szQueryWhere;

            // Returns " Where" followed by the user id and the work-table code, the pair that
            // marks one user's rows. Callers append it after a FROM or SET and may extend it with
            // further " And" conditions, as the tick update does with tmiNoEnreg.
            szQueryWhere = " Where tmiNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQueryWhere += " And tmiCodeApplication = ";
            szQueryWhere += ClassesDAO.Library.szRenvChaineSQL(szCodeAppliArg, false);

            return szQueryWhere;
        }



        //*********************************************************************
        public string szRenvQryForTableauGeneriqueForCreerPriberelRafale(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Lists the user's work rows for the grid, ordered by dossier label, mission label and
            // tmiMisCodeMillesime. The two collaborator names come through left joins, so a row
            // still appears, with NULL names, when its dossier has no DossierSuppl row or no
            // matching collaborator.
            string szQueryRenvCol;

            //***
            szQueryRenvCol = "Select tmiRecReconduction, tmiLibelleDossier, tmiMisLibelle";
            szQueryRenvCol += ", tmiMisDateDebutBudget, tmiMisDateFinBudget, tmiNoEnreg";
            szQueryRenvCol += ", tmiMisCodeMillesime";
            szQueryRenvCol += ", tmiMisCodeDossier, tmiNoEnregMis, tmiNoEnreg";
            // The aliases nomRspDossier001 and nomExpComptSignDossier001 are the field names the
            // grid loader reads, so a change on one side must be made on the other.
            szQueryRenvCol += ", Col01.colNomCollabo As nomRspDossier001";
            szQueryRenvCol += ", Col02.colNomCollabo As nomExpComptSignDossier001";
            
            
            szQueryRenvCol += " From TempMissions";
            szQueryRenvCol += " Left Join Dossiers As Dos01 On (dosCodeDossier = tmiMisCodeDossier)";
            szQueryRenvCol += " Left Join DossierSuppl As Dop01 On (Dop01.dopNoEnregDos = Dos01.dosNoEnreg)";
            szQueryRenvCol += " Left Join Collaborateurs As Col01 ON (Dos01.dosResponsableDossier = Col01.colCodeCollabo)";
            szQueryRenvCol += " Left Join Collaborateurs As Col02 ON (Dop01.dopNoEnregColExpertComptableSignataire = Col02.colNoEnreg)";
            szQueryRenvCol += szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);
            szQueryRenvCol += " Order By tmiLibelleDossier, tmiMisLibelle, tmiMisCodeMillesime";

            return szQueryRenvCol;
        }


        //*****************************************************************
        public void ChargerTableauGeneriqueForCreerPriberelRafaleForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Rebuilds the grid from start to finish: it creates the columns, refills
            // TempMissions, then adds one grid row per work row in the order of the grid query.
            // The recordset in strRecondPriberelArg.rcdRecond is opened and closed within this
            // method.
            string szQueryRenvCol;

            //*******************
            CreeColonnesTableauGeneriqueForCreerPriberelRafale(ref strGridGenerFormArg, ref strRecondPriberelArg);

            // The base is opened before the work table is filled and before the list is read. It
            // is closed at the end, after the recordset.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
            RemplirTmiForCreerPriberelRafale(ref strGridGenerFormArg, ref strRecondPriberelArg);

            // The grid query reads what RemplirTmiForCreerPriberelRafale has just inserted, so the
            // two must run in this order while the base is open.
            szQueryRenvCol = szRenvQryForTableauGeneriqueForCreerPriberelRafale(ref strGridGenerFormArg, ref strRecondPriberelArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondPriberelArg.rcdRecond, szQueryRenvCol, strRecondPriberelArg.strArg);


            //**********
            if (((ADODB._Recordset)strRecondPriberelArg.rcdRecond).RecordCount > 0)
            {
                ((ADODB._Recordset)strRecondPriberelArg.rcdRecond).MoveFirst();

                bool bExitDoLoopRecond = false;
                // lIndiceLigne goes up by one per added row, so after the loop it holds the number
                // of rows loaded.
                strGridGenerFormArg.lIndiceLigne = 0;

                while (!bExitDoLoopRecond)
                {
                    if (!((ADODB._Recordset)strRecondPriberelArg.rcdRecond).EOF)
                    {
                        // Rows are added one by one. lIndiceLigne tracks the row just added, which
                        // is the only one written to in this pass.
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[0].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tmiRecReconduction"));
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[1].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tmiLibelleDossier");
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[2].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tmiMisLibelle");
                        // Columns 3 and 4 show the budget start and end dates as formatted text,
                        // not the mission dates.
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[3].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tmiMisDateDebutBudget"));
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[4].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tmiMisDateFinBudget"));
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[5].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tmiMisCodeMillesime");
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[6].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "nomRspDossier001");
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[7].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "nomExpComptSignDossier001");
                        // Column 8 is not read from the work table. It gets this run's template
                        // code on every row.
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[8].Value = strRecondPriberelArg.szCodeModeleForCreePriberel;
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[9].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tmiMisCodeDossier");
                        // Columns 10 and 11 both carry the mission's record number, because the
                        // insert fills tmiNoEnregMis and tmiNoEnreg from the same misNoEnreg.
                        // RensTmiRecReconductionBudgetsRafale uses column 11 to address each row's
                        // update.
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[10].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tmiNoEnregMis");
                        strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[11].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tmiNoEnreg");


                        ((ADODB._Recordset)strRecondPriberelArg.rcdRecond).MoveNext();

                        //*
                        strGridGenerFormArg.lIndiceLigne = strGridGenerFormArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        // The loop ends on EOF. MoveNext advances exactly one record for each grid
                        // row added.
                        bExitDoLoopRecond = true;
                    }
                }
            }

            ((ADODB._Recordset)strRecondPriberelArg.rcdRecond).Close();
            // The recordset is closed before the base, and both closes run even when the query
            // returned no row.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
        }



        //***********************************
        public void ExporterVersExcelCreerPriberelRafaleFromModele(ref StruRecondPriberel strRecondPriberelArg, string szTypeTraitementArg)
        {
            // Exports the current user's TempMissions rows for this work-table code to an Excel
            // file whose name depends on the processing type. Type
            // CREER_PRIBEREL_RAFALE_FROM_MODELE with template M1 and year 2024 gives
            // CreerPriberelRafale.M1.2024.Xlsx. Type IMPR_LSTMISS_PRIBEREL_ONE_DOSS with dossier
            // D01 and year 2023 gives PriberelListeMissionsDossier.D01.2023.Xlsx.
            string szNomFichierExcel;
            string szClauseWhere;
            string szNomTable;
            string szChampsForGroupBy;

            //*
            szNomTable = "TempMissions";
            // The export uses the same user-and-code clause as the grid query, so it covers the
            // same rows the grid lists.
            szClauseWhere = szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);
            szChampsForGroupBy = "";

            //*** creation du nom de fichier
            string szSuffixWithCodeModele;
            int? vlSuffixWithYear;

            switch (szTypeTraitementArg)
            {
                //*******
                case "CREER_PRIBEREL_RAFALE_FROM_MODELE":
                    szSuffixWithCodeModele = strRecondPriberelArg.szCodeModeleForCreePriberel;
                    szNomFichierExcel = "CreerPriberelRafale";
                    vlSuffixWithYear = strRecondPriberelArg.vlYearForCreePriberel;
                    break;

                //*******
                case "IMPR_LSTMISS_PRIBEREL_ONE_DOSS":
                    szSuffixWithCodeModele = "";
                    szNomFichierExcel = "PriberelListeMissionsDossier";
                    // This type adds the dossier code here and leaves the template suffix empty,
                    // so its name has only dossier and year parts.
                    szNomFichierExcel = szNomFichierExcel + "." + strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier;
                    vlSuffixWithYear = strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier;
                    break;

                //*******
                default:
                    szSuffixWithCodeModele = "";
                    szNomFichierExcel = "";
                    vlSuffixWithYear = null;
                    break;
            }

            
            // A template code that comes back empty from szNullVide adds no part to the name, so
            // no empty segment appears between two dots.
            if (ClassesDAO.CopyLibrary.szNullVide(szSuffixWithCodeModele) != "")
            {
                szNomFichierExcel = szNomFichierExcel + "." + szSuffixWithCodeModele;
            }
            // A null year is written as "0", so the file name always has a year part. An unknown
            // processing type yields ".0.Xlsx".
            szNomFichierExcel = szNomFichierExcel + "." + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(vlSuffixWithYear));
            szNomFichierExcel += ".Xlsx";
            //**

            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szChampsForGroupBy;
            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szClauseWhere;
            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = szNomTable;
            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szNomFichierExcel;

            //***
            Others.AttacherTable01 objAttacherTable01 = new Others.AttacherTable01(ArgumentsDAO, ClassesDAO);
            objAttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(strRecondPriberelArg.strArg, strRecondPriberelArg.strFiltrePrcp01, true);

        }

        //*******************************************************
        private void RensTmiRecReconductionBudgetsRafale(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Saves each grid tick into TempMissions and counts the ticked rows in
            // lNbreLinesForCreePriberel, which the caller tests for zero. It issues one UPDATE per
            // grid row, ticked or not, so unticking a row clears the flag that the insert had set
            // to 1.
            bool bChkBoxGridReconductionAct;
            int? vlNoEnregTempMissionsOld;

            //**
            strRecondPriberelArg.lNbreLinesForCreePriberel = 0;
            // bCreePriberel is set to true here and cleared by the caller when nothing is ticked or no
            // activity is found.
            strRecondPriberelArg.bCreePriberel = true;
            // The counter label's state is saved before the loop and restored after it, with a
            // progress text shown for each row in between.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            //************
            for (int lIndiceLigne = 0; lIndiceLigne <= (strGridGenerFormArg.grdDataGrid.Rows.Count - 1); lIndiceLigne++)
            {
                // vlNoEnregLigne mirrors the loop index, so the cell reads and the progress text
                // use the same row number. That number is zero-based, so the first row shows 0.
                strGridGenerFormArg.vlNoEnregLigne = lIndiceLigne;

                bChkBoxGridReconductionAct = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[0].Value);
                // The row is matched through hidden column 11, so the update reaches exactly one
                // TempMissions row even if rows have the same label.
                vlNoEnregTempMissionsOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[11].Value), true);

                //***********
                string szQuery;
                // The update is limited by user, work-table code and work-row number, so it
                // changes only this user's copy of the one row.
                szQuery = "Update TempMissions Set tmiRecReconduction = ";
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bChkBoxGridReconductionAct), false);
                szQuery += szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);
                szQuery += " And tmiNoEnreg = ";
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregTempMissionsOld, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strRecondPriberelArg.strArg.strTbaSql);
                // Only ticked rows add to the count. For example, 10 rows with 3 unticked give
                // lNbreLinesForCreePriberel = 7.
                if (bChkBoxGridReconductionAct)
                {
                    strRecondPriberelArg.lNbreLinesForCreePriberel = strRecondPriberelArg.lNbreLinesForCreePriberel + 1;
                }

                //*
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)));
            }

            //*
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }




        //*********************************************************************
        private void AddOneEnregInTempBudgAct10(ref StruRecondPriberel strRecondPriberelArg)
        {
            // Writes one TempBudgAct10 row for the current record of rcdTmi, that is, one template
            // activity of one ticked mission. Fields are read from rcdTmi by name, so the SELECT
            // in InsertEnregInTubFromTmi may list them in any order, but every name used here must
            // appear there.
            try
            {
                // The counter is incremented before the insert, so the first row gets number 1. It
                // is reset to 0 in InsertEnregInTubFromTmi.
                strRecondPriberelArg.lNoEnregTubFromTmi += 1;

                //***
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strRecondPriberelArg.strRcdDestTub, strRecondPriberelArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubNoPoste", strRecondPriberelArg.strArg.GetUserIdCoalaFrm());
                // This literal must match the code passed to SupprTempBudgAct10. Otherwise the old
                // rows would not be deleted before the next run.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubCodeApplication", "CREER_PRIBEREL_RAFALE01");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubNoEnreg", strRecondPriberelArg.lNoEnregTubFromTmi);
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubCodeDossier", strRecondPriberelArg.rcdTmi, "tmiMisCodeDossier");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubLibelleDossier", strRecondPriberelArg.rcdTmi, "tmiLibelleDossier");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubLibelleMission", strRecondPriberelArg.rcdTmi, "tmiMisLibelle");
                // Old and new values are the same, because a budget is being created, not carried
                // over from another mission.
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubCodeMillesimeNew", strRecondPriberelArg.rcdTmi, "tmiMisCodeMillesime");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubCodeMillesimeOld", strRecondPriberelArg.rcdTmi, "tmiMisCodeMillesime");
                // The new and old mission numbers come from tmiNoEnregMis and tmiMisNoEnregMis,
                // which the TempMissions insert filled from the same mission record number.
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubNoEnregMisNew", strRecondPriberelArg.rcdTmi, "tmiNoEnregMis");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubNoEnregMisOld", strRecondPriberelArg.rcdTmi, "tmiMisNoEnregMis");
                // tubNoEnregBua receives the template activity's record number, cmbNoEnreg.
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubNoEnregBua", strRecondPriberelArg.rcdTmi, "cmbNoEnreg");
                // Every activity of a mission takes the mission's budget start and end dates as
                // its own.
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubBuaDateDebutNew", strRecondPriberelArg.rcdTmi, "tmiMisDateDebutBudget");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubBuaDateFinNew", strRecondPriberelArg.rcdTmi, "tmiMisDateFinBudget");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubMisDateDebutNew", strRecondPriberelArg.rcdTmi, "tmiMisDateDebut");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubMisDateFinNew", strRecondPriberelArg.rcdTmi, "tmiMisDateFin");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubMisDateDebutBudgetNew", strRecondPriberelArg.rcdTmi, "tmiMisDateDebutBudget");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubMisDateFinBudgetNew", strRecondPriberelArg.rcdTmi, "tmiMisDateFinBudget");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubBuaQuantieme", strRecondPriberelArg.rcdTmi, "cmbQuantieme");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubLibellePeriodicite", strRecondPriberelArg.rcdTmi, "mbuLibellePeriodicite");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubLibelleProduit", strRecondPriberelArg.rcdTmi, "prdLibelleProduit");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubLibelleCollabo", strRecondPriberelArg.rcdTmi, "colNomCollabo");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubNoEnregMbu", strRecondPriberelArg.rcdTmi, "mbuNoEnreg");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubRefGuidMbu", strRecondPriberelArg.rcdTmi, "mbuGuid");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubCodePeriodicite", strRecondPriberelArg.rcdTmi, "mbuCodePeriodicite");
                // tubActivitePrevue and tubExistDataInPro are written as false, and
                // tubReconductionBudget as true, on every row, whatever the template holds.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubActivitePrevue", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubExistDataInPro", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubCodeProduit", strRecondPriberelArg.rcdTmi, "prdCodeProduit");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubCodeCollabo", strRecondPriberelArg.rcdTmi, "colCodeCollabo");
                // Both management-type fields take the type being created, not a value read from
                // the mission.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubMisTypeGestionBudgetMissionOld", strRecondPriberelArg.szTypeGestionBudgetMissionCree);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubMisTypeGestionBudgetMissionNew", strRecondPriberelArg.szTypeGestionBudgetMissionCree);
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubNombreMinutesNew", strRecondPriberelArg.rcdTmi, "cmbNombreMinutes");
                // tubNombreMinutesCumulNew takes SumMogCumul001, which is NULL when the template
                // activity has no ModelesBudgetGlobal rows.
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubNombreMinutesCumulNew", strRecondPriberelArg.rcdTmi, "SumMogCumul001");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRecondPriberelArg.strRcdDestTub.rcdDest, "tubReconductionBudget", ClassesDAO.Library.iRenvIntegerWithBoolean(true));

                // Commits this row only. The destination recordset stays open for the next row and
                // is closed by InsertEnregInTubFromTmi after the loop.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strRecondPriberelArg.strRcdDestTub, strRecondPriberelArg.strArg);
            }
            catch (Exception error)
            {
                // An exception is shown in a dialog and not rethrown, so the caller's loop moves
                // on to the next record.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(error, "AddOneEnregInTempBudgAct10");
            }
        }




        //********************************************************************
        private void InsertEnregInTubFromTmi(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Expands each ticked work row into one TempBudgAct10 row per activity of its
            // template. For example, 3 ticked missions on a template with 4 activities give 12
            // rows numbered 1 to 12. A mission whose template code has no ModPlanFact row, or
            // whose template has no activities, gives none, because both of those joins are inner.
            try
            {

                // The previous run's rows and counter are cleared so that row numbers restart at
                // 1.
                ClassesDAO.SupprTablesTemp01.SupprTempBudgAct10(strRecondPriberelArg.strArg, "CREER_PRIBEREL_RAFALE01");
                strRecondPriberelArg.lNoEnregTubFromTmi = 0;

                //***
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strRecondPriberelArg.strRcdDestTub, strRecondPriberelArg.strArg);

                string szQuery = "Select Cmb01.cmbNoEnreg, Tmi01.tmiNoEnreg, Tmi01.tmiMisCodeDossier";
                szQuery += ", Tmi01.tmiLibelleDossier, Tmi01.tmiMisLibelle";
                szQuery += ", Tmi01.tmiMisCodeMillesime, Tmi01.tmiMisCodeMillesime";
                szQuery += ", Tmi01.tmiNoEnregMis, Tmi01.tmiMisNoEnregMis, Cmb01.cmbNoEnreg";
                szQuery += ", Tmi01.tmiMisDateDebutBudget, Tmi01.tmiMisDateFinBudget";
                szQuery += ", Tmi01.tmiMisDateDebut, Tmi01.tmiMisDateFin";
                szQuery += ", Tmi01.tmiMisDateDebutBudget, Tmi01.tmiMisDateFinBudget";
                szQuery += ", Cmb01.cmbQuantieme, Mbu01.mbuLibellePeriodicite";
                szQuery += ", Prd01.prdLibelleProduit, Col01.colNomCollabo";
                szQuery += ", Mbu01.mbuNoEnreg, Mbu01.mbuGuid, Mbu01.mbuCodePeriodicite, ";
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                szQuery += ", Prd01.prdCodeProduit, Col01.colCodeCollabo, ";
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szTypeGestionBudgetMissionCree, true);
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szTypeGestionBudgetMissionCree, false);
                szQuery += ", Cmb01.cmbNombreMinutes";
                // Cumulated minutes come from the template's global budget rows for each activity.
                // The sum is NULL when there are none.
                szQuery += ", (Select Sum(mogNombreMinutes) From ModelesBudgetGlobal Where mogNoEnregCmb = Cmb01.cmbNoEnreg) As SumMogCumul001";
                szQuery = szQuery + "," + Microsoft.VisualBasic.Strings.Space(1);
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                szQuery += " From TempMissions As Tmi01 ";
                szQuery += "Inner Join ModPlanFact As Mof01 On (Mof01.mofCodeModele = Tmi01.tmiMofCodeModele) ";
                szQuery += "Inner Join ModelesBudgetActivite As Cmb01 On (Cmb01.cmbNoEnregMof = Mof01.mofNoEnreg) ";
                szQuery += "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Cmb01.cmbNoEnregPrd) ";
                szQuery += "Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Prd01.prdNoEnregCaf) ";
                // The collaborator, product and periodicity come from the template activity
                // through left joins, so an activity that lacks them is still copied, with NULLs.
                szQuery += "Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Cmb01.cmbNoEnregCol) ";
                szQuery += "Left Join Periodicite As Mbu01 On (Mbu01.mbuNoEnreg = Cmb01.cmbNoEnregMbu) ";
                szQuery += szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);
                // Only missions left ticked in the grid get activities. IsNull counts a missing
                // flag as unticked.
                szQuery += " And IsNull(Tmi01.tmiRecReconduction, 0) = ";
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                // The rows are read through rcdTmi, the recordset that AddOneEnregInTempBudgAct10
                // copies from one record at a time.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondPriberelArg.rcdTmi, szQuery, strRecondPriberelArg.strArg);

                //************************
                if (((ADODB._Recordset)strRecondPriberelArg.rcdTmi).RecordCount > 0)
                {
                    ((ADODB._Recordset)strRecondPriberelArg.rcdTmi).MoveFirst();

                    bool bExitDoLoopRecond = false;

                    while (!bExitDoLoopRecond)
                    {
                        if (!((ADODB._Recordset)strRecondPriberelArg.rcdTmi).EOF)
                        {
                            AddOneEnregInTempBudgAct10(ref strRecondPriberelArg);
                            ((ADODB._Recordset)strRecondPriberelArg.rcdTmi).MoveNext();
                        }
                        else
                        {
                            bExitDoLoopRecond = true;
                        }
                    }
                }

                ((ADODB._Recordset)strRecondPriberelArg.rcdTmi).Close();
                // The destination recordset is closed only after the last activity row has been
                // appended through it.
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strRecondPriberelArg.strRcdDestTub, strRecondPriberelArg.strArg);



                //********************************
                //Cleaning
                szQuery = "Update TempBudgAct10 Set tubLibelleCollabo = NULL, tubCodeCollabo = NULL";
                szQuery += ClassesDAO.RecondBudgets02.szRenvClauseWhereForTub(ref strGridGenerFormArg, ref strRecondPriberelArg, true);
                // A template collaborator who is not linked to the row's dossier in
                // viewCollaborateursDossiersPRIBEREL01 is blanked on that row, along with the
                // name. For example, an activity assigned to someone not linked to dossier D02
                // keeps the dossier on its D02 row but loses the collaborator.
                szQuery += " And Not Exists (Select * From viewCollaborateursDossiersPRIBEREL01";
                szQuery += " Where colCodeCollabo = tubCodeCollabo";
                szQuery += " And dosCodeDossier = tubCodeDossier)";

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strRecondPriberelArg.strArg.strTbaSql);


            }

            catch (Exception error)
            {
                // Errors are shown and not rethrown. The caller then counts whatever rows reached
                // TempBudgAct10.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(error, "InsertEnregInTubFromTmi");
            }
        }



        //*******************************************
        public void CreerBudgetsRafaleFromModeleFromListeDossiers(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Runs the creation after the user has ticked rows. It saves the ticks, builds
            // TempBudgAct10, checks that the table is not empty, then opens the screen for the
            // management type. bCreePriberel is the gate between these steps: either check can
            // clear it, and then no screen opens.
            string szQuery;
            // The count query names its result with this alias so that bRechCountEnregInTable can
            // read it back into lNbreTub.
            string szNomColLongType001 = "NbreTub001";
            int lNbreTub = 0;

            //*****
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

            //****************
            RensTmiRecReconductionBudgetsRafale(ref strGridGenerFormArg, ref strRecondPriberelArg);
            // A zero count means every row was left unticked. A message is shown and the later
            // steps are skipped.
            if (strRecondPriberelArg.lNbreLinesForCreePriberel == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Aucune mission n'a été sélectionnée.");
                strRecondPriberelArg.bCreePriberel = false;
            }

            //*********
            if (strRecondPriberelArg.bCreePriberel)
            {
                // Fills the work table TempBudgAct10 from the ticked missions and their template
                // activities. Only then is it counted below: an empty count means no template
                // activity joined any ticked mission.
                InsertEnregInTubFromTmi(ref strGridGenerFormArg, ref strRecondPriberelArg);
                // Counts the rows just built, under the same TempBudgAct10 scope clause that the
                // collaborator cleanup used.
                szQuery = "Select Count(*) As " + szNomColLongType001 + " From TempBudgAct10 ";
                szQuery += ClassesDAO.RecondBudgets02.szRenvClauseWhereForTub(ref strGridGenerFormArg, ref strRecondPriberelArg, true);
                if (!ClassesDAO.RechEnregTables.bRechCountEnregInTable(strRecondPriberelArg.strArg, szQuery, szNomColLongType001, ref lNbreTub))
                {
                    strRecondPriberelArg.bCreePriberel = false;
                    ClassesDAO.CopyLibrary.DialogMess(true, "Le modèle de budget n'a aucune activité.");
                }
            }

            // The base is closed before the budget screens open, since they are modal and do their
            // own data access.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

            //*****

            if (strRecondPriberelArg.bCreePriberel)
            {
                // Only these two management types open a screen. Any other value ends here after
                // the work tables are built.
                switch (strRecondPriberelArg.szTypeGestionBudgetMissionCree)
                {
                    //*****
                    case "PRIBEREL_DETAILLE":
                        //*********** liste détaillée
                        FrmRecondBudget02 objForm02 = new FrmRecondBudget02(ArgumentsDAO, ClassesDAO) { gszOrigDataRecondBudgetBudget = "" };
                        // The mission pair, dossier and carried-over type are left empty. The
                        // screen receives only the template code, the type to create, the year,
                        // the work-table code and the processing type.
                        objForm02.gvlNoEnregMisOld = null;
                        objForm02.gvlNoEnregMisNew = null;
                        objForm02.gszCodeDossier = "";
                        objForm02.gszTypeGestionBudgetMissionReconduit = "";
                        objForm02.gszCodeModele = strRecondPriberelArg.szCodeModeleForCreePriberel;
                        objForm02.gszTypeGestionBudgetMissionCree = strRecondPriberelArg.szTypeGestionBudgetMissionCree;
                        objForm02.gvlYearForCreerPriberel = strRecondPriberelArg.vlYearForCreePriberel;
                        // Both screens get the same work-table code, so they read the rows
                        // prepared here.
                        objForm02.gszCodeApplicationTmiForCreePriberel = "TMI_CREER_MISS02";
                        objForm02.gszTypeTraitement = "CREER_PRIBEREL_RAFALE_FROM_MODELE";
                        // ShowDialog blocks until the screen is closed, so this method returns
                        // only after the user leaves the budget screen.
                        objForm02.ShowDialog();
                        break;

                    //*****
                    case "PRIBEREL_GLOBAL":

                        //*******
                        ClassesDAO.RepartBudgets03.RemplirTbeAndTcaForCreerPriberelRafaleFromModele(ref strRecondPriberelArg);

                        // For the global type, RemplirTbeAndTcaForCreerPriberelRafaleFromModele
                        // has already run with the same structure, so its work is done before
                        // FrmRecondBudget03 opens.
                        FrmRecondBudget03 objForm03 = new FrmRecondBudget03(ArgumentsDAO, ClassesDAO) { gszOrigDataRecondBudgetBudget = "" };
                        objForm03.gvlNoEnregMisOld = null;
                        objForm03.gvlNoEnregMisNew = null;
                        objForm03.gszCodeDossierOrModele = "";
                        objForm03.gszTypeGestionBudgetMissionReconduit = "";
                        objForm03.gszCodeModele = strRecondPriberelArg.szCodeModeleForCreePriberel;
                        objForm03.gszTypeGestionBudgetMissionCree = strRecondPriberelArg.szTypeGestionBudgetMissionCree;
                        objForm03.gvlYearForCreerPriberel = strRecondPriberelArg.vlYearForCreePriberel;
                        objForm03.gszCodeApplicationTmiForCreePriberel = "TMI_CREER_MISS02";
                        objForm03.gszTypeTraitement = "CREER_PRIBEREL_RAFALE_FROM_MODELE";
                        objForm03.ShowDialog();

                        break;
                }
            }
        }



        //*************************************************
        public void LancerCreerPriberelRafaleFromModeleWithStruFiltrePrcp01(ref StruArg strArgArg, ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            //***
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            // Opens the bulk-creation screen for the template named in the filter, after checking
            // that a ModPlanFact row exists for that code. The base is opened only for this lookup
            // and is closed before the screen opens.
            TableModPlanFact strTableModPlanFact = new TableModPlanFact();
            string szMessInfoUtil;
            bool bPtTraiterFenetCreaBudg = true;

            strRecondPriberelLoc.Initialize();
            strRecondPriberelLoc.strArg = strArgArg;
            strRecondPriberelLoc.strFiltrePrcp01 = strFiltrePrcp01Arg;
            strRecondPriberelLoc.RensCodeApplicationTmiForCreePriberel();

            //**** Vérification avant ouverture de la fenêtre
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelLoc.strArg, 3, EnumBaseOpened.BaseGI);
            // szMessSuppl becomes the second line of the error message built below.
            strRecondPriberelLoc.szMessSuppl = "Impossible d'ouvrir la fenêtre de création des budgets";

            strTableModPlanFact.vszMofCodeModele = strRecondPriberelLoc.strFiltrePrcp01.strRemplirTba.szCodeModeleForCreerPriberelRafaleFrm;
            // When the lookup fails, the user is told to rerun, the flag is cleared and the screen
            // is not opened.
            if (!ClassesDAO.RechEnregTables.bRechEnregTableModPlanFactWithCode(strRecondPriberelLoc.strArg, strTableModPlanFact))
            {
                szMessInfoUtil = "Erreur : recherche du modèle de budget impossible.\r\n";
                szMessInfoUtil = szMessInfoUtil + strRecondPriberelLoc.szMessSuppl + "\r\n";
                szMessInfoUtil += "Relancer le traitement";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessInfoUtil);
                bPtTraiterFenetCreaBudg = false;
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelLoc.strArg.strTbaSql);

            //***********************
            if (bPtTraiterFenetCreaBudg == true)
            {
                //On est positionné QUE sur des modèles avec budget en temps par mission
                FrmCreerBudgetRafale01 objForm01 = new FrmCreerBudgetRafale01(ArgumentsDAO, ClassesDAO) { gszCodeModele = strRecondPriberelLoc.strFiltrePrcp01.strRemplirTba.szCodeModeleForCreerPriberelRafaleFrm, gszTypeGestionBudgetMissionCree = strRecondPriberelLoc.strFiltrePrcp01.strRemplirTba.szTypeGestionBudgetMissionCreerRafaleFrm, gvlYearForCreerPriberel = strRecondPriberelLoc.strFiltrePrcp01.strRemplirTba.vlYearForCreerBudgetRafaleFrm, gszTypeTraitement = "CREER_PRIBEREL_RAFALE_FROM_MODELE" };
                // The screen takes the template code, the management type to create, the year and
                // the processing type straight from the filter's strRemplirTba fields.
                objForm01.ShowDialog();
            }
        }

        //**************************************************
        public void LancerCreerPriberelRafaleFromModele(StruArg strArgArg)
        {
            // Entry point for callers that have no prepared filter. It fills StruFiltrePrcp01 from
            // the user arguments, then hands over to
            // LancerCreerPriberelRafaleFromModeleWithStruFiltrePrcp01, which builds its own
            // StruRecondPriberel from the two values passed by ref.
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strRecondPriberelLoc.strArg = strArgArg;
            strRecondPriberelLoc.RensStruFiltrePrcp01(strRecondPriberelLoc.strArg);
            strRecondPriberelLoc.RensCodeApplicationTmiForCreePriberel();
            LancerCreerPriberelRafaleFromModeleWithStruFiltrePrcp01(ref strRecondPriberelLoc.strArg, ref strRecondPriberelLoc.strFiltrePrcp01);
        }
    }
}
