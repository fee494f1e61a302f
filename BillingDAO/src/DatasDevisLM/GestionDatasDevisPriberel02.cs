/*
 * Loads every mission of one quote into a generic data grid for editing.
 * ChargerBudgetMissionsOneDevisForPriberel creates the grid columns, opens the SQL Server base and
 * runs a join query keyed on the quote record number. For each row it copies the columns into the
 * table structures under strModifLigPriberelDet.strGestionDevis, then runs the temporary missions
 * fill and grid load for that mission. When the mission has no creation date in the budget, it
 * also appends rows from a DLM query and then a DMT query. strGridGenerFormArg.lIndiceLigne is the
 * shared write position that each appended row advances, and the main recordset and the base are
 * closed at the end.
 */
using Microsoft.VisualBasic;

using ADODB;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;

namespace BillingDAO.DatasDevisLM
{
    public class GestionDatasDevisPriberel02
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// The helper objects are created once per instance, each given the same two DAO
        /// references.
        /// </summary>
        public GestionDatasDevisPriberel02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            
        }

        // Renvoie la chaîne de caractères correspondant à l'ordre SQL contenant toutes les missions
        // d'un devis.
        // Le devis est identifié à l'aide de strGestionDevisArg.strDdl.vlDdlNoEnreg.
        private string szRenvQryForDevisLMMission(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionDevis strGestionDevisArg)
        {
            // Filtre pour le SELECT
            string szWhere = "";
            // Ordre SQL
            string szSelect = "Select Ddl01.*, Dmm01.*, Mia01.*, Mis01.*, Mim01.*, Mic01.*, Dos01.* ";
            // Every join is inner, so a quote line is dropped when any joined row is missing;
            // Groupes is joined without being selected and acts only as such a filter.
            szSelect += " From DevisLMMission As Dmm01 ";
            szSelect += " Inner Join DevisDateLM As Ddl01 On (Dmm01.dmmNoEnregDdl = Ddl01.ddlNoEnreg) ";
            szSelect += " Inner Join MissionAutre As Mia01 On (Mia01.miaNoEnregDmm = Dmm01.dmmNoEnreg) ";
            szSelect += " Inner Join Missions As Mis01 On (Mis01.misNoEnreg = Mia01.miaNoEnregMis) ";
            szSelect += " Inner Join MissionMillesime As Mim01 On (Mim01.mimNoEnreg = Mis01.misNoEnregMim) ";
            szSelect += " Inner Join MissionCode As Mic01 On (Mic01.micNoEnreg = Mis01.misNoEnregMic) ";
            szSelect += " Inner Join Groupes As Grp01 On (Grp01.grpNoEnreg = Mis01.misNoEnregGrp) ";
            szSelect += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Mis01.misNoEnregDos) ";

            // Builds the filter on the quote number; if szRenvNbreSQLInteger returns 42, the query
            // ends with Where Dmm01.dmmNoEnregDdl = 42 Order By ...
            szWhere += "Dmm01.dmmNoEnregDdl = ";
            szWhere += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strDdl.vlDdlNoEnreg, false);
            // szWhere already starts with the column name at this point, so it is non-empty when
            // tested; Strings.Space(1) puts a single space on each side of Where.
            if (ClassesDAO.CopyLibrary.szNullVide(szWhere) != "")
            {
                szSelect += Strings.Space(1) + "Where" + Strings.Space(1) + szWhere;
            }
            // Sorting by mission label, then vintage code, then quote line record number sets the
            // order in which missions reach the grid, and so the order of their rows.
            szSelect += " Order By Mic01.micLibelleMission, Mim01.mimCodeMillesime, Dmm01.dmmNoEnreg";

            return szSelect;

        }

        // Permet d'afficher dans une ligne du grid une mission sur une année
        // contenue dans un devis
        private void RemplitTempMissionsAndLinesInGridForPriberel(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg
                                                         , int? vlNoEnregMisArg)
        {
            // A fresh structure per call keeps the filter settings of one mission from carrying
            // into the next.
            StruRemplirTmi strRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            
            strRemplirTmi.Initialize();
            strRemplirTmi.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            // Set after RensStruFiltrePrcp01 so the single mission number is the value in place
            // when the fill runs; a null number is passed on as it is.
            strRemplirTmi.strFiltrePrcp01.strFiltreMissions.vlNoEnregMissionFrm = vlNoEnregMisArg;

            // Uses the planning structure's own argument set rather than ArgumentsDAO.strArg, and
            // runs before the grid load on the next line.
            ClassesDAO.Missions03.LancerRemplirTempMissionsWithStruRemplirTmi(ref strRemplirTmi, ref strPlannCollPriberelArg.strArg, true, false, false);
            
            ClassesDAO.GestionBudgets01.ChargerTableauGeneriqueForModifPriberel01ForForm(ref strGridGenerFormArg, ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strArg, false, false);
        }
        /// <summary>
        /// Appends one grid row per record of the DLM query for the current quote: each record goes
        /// through the shared DLM/DMT transfer, then the DLM-specific one, into
        /// strOneLineModifLigPriberelDet, which is then written to the grid.
        /// </summary>
        private void ChargerBudgetMissionsOneDevisForPriberelFromDlmAndDmm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szSelect = ClassesDAO.GestionDatasDevis04.szRenvQryForTableauPrestationDevisMissionFromDlmForPRIBEREL(ref strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis);

            // The same recordset object in strModifLigPriberelDet is reused by both loaders, which is
            // why each of them closes it before returning.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt, szSelect, strPlannCollPriberelArg.strArg);
            // The count guard matters because ADO raises an error on MoveFirst when the recordset
            // is empty; with no record, no row is added and lIndiceLigne is unchanged.
            if (strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt.RecordCount > 0)
            {
                strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt.MoveFirst();
                bool bExitDo_01 = false;
                while (!bExitDo_01)
                {
                    if (!(strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt.EOF))
                    {
                        ClassesDAO.GestionDatasDevis07.TransfertOneEnregRcdDlmDmtOnStruActPriberelDataGrid(ref strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt
                                                                                                   , ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet
                                                                                                   , ref strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis);

                        ClassesDAO.GestionDatasDevis07.TransfertOneEnregRcdDlmOnStruActPriberelDataGrid(ref strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt
                                                                                                 , ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet
                                                                                                 , ref strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis);
                        
                        // The row is added before the transfer and lIndiceLigne advances after, so
                        // while the index equals the row count the new row is the one filled;
                        // starting at 0 with 3 records, rows 0, 1 and 2 are written and
                        // lIndiceLigne ends at 3.
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        ClassesDAO.GestionBudgets01.TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, strGridGenerFormArg.lIndiceLigne);
                        // Without MoveNext the loop would never reach EOF and would keep adding
                        // rows for the same record.
                        strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt.MoveNext();
                        strGridGenerFormArg.lIndiceLigne += 1;
                    }
                    else
                    {
                        bExitDo_01 = true;
                    }
                }
            }
            ((_Recordset)strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt).Close();
        }
        /// <summary>
        /// Same loop as the DLM loader but fed by the DMT query and its DMT-specific transfer; its
        /// rows continue from wherever the DLM loader left lIndiceLigne.
        /// </summary>
        private void ChargerBudgetMissionsOneDevisForPriberelFromDmtAndDmm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szSelect = ClassesDAO.GestionDatasDevis04.szRenvQryForTableauPrestationDevisMissionFromDmtForPRIBEREL(ref strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt, szSelect, strPlannCollPriberelArg.strArg);
            if (strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt.RecordCount > 0)
            {
                strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt.MoveFirst();
                bool bExitDo_01 = false;
                while (!bExitDo_01)
                {
                    if (!(strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt.EOF))
                    {
                        ClassesDAO.GestionDatasDevis07.TransfertOneEnregRcdDlmDmtOnStruActPriberelDataGrid(ref strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt
                                                                                                   , ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet
                                                                                                   , ref strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis);

                        ClassesDAO.GestionDatasDevis07.TransfertOneEnregRcdDmtOnStruActPriberelDataGrid(ref strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt
                                                                                                 , ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet
                                                                                                 , ref strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis);
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        ClassesDAO.GestionBudgets01.TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, strGridGenerFormArg.lIndiceLigne);
                        strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt.MoveNext();
                        strGridGenerFormArg.lIndiceLigne += 1;
                    }
                    else
                    {
                        bExitDo_01 = true;
                    }
                }
            }
            ((_Recordset)strPlannCollPriberelArg.strModifLigPriberelDet.rcdDlmDmt).Close();
        }
        /// <summary>
        /// strGestionDevisArg only supplies the quote number for the query; each row's data goes
        /// into strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis, a separate
        /// structure that the two loaders then use.
        /// </summary>
        public void ChargerBudgetMissionsOneDevisForPriberel(ref StruGridGenerForm strGridGenerFormArg
                                                    , ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionDevis strGestionDevisArg)
        {
            string szSelect = "";
            bool bExitDo_01 = false;
            ADODB.Recordset rcdADO = new ADODB.Recordset();

            // Columns come first, before any row is added to the grid.
            ClassesDAO.GestionBudgets01.CreeColonnesTableauGeneriqueForModifPriberel01(ref strGridGenerFormArg, ref strPlannCollPriberelArg.strArg, true);
            // The base opened here stays open through the whole loop, including both loaders'
            // queries, and is closed on the last line.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            szSelect = szRenvQryForDevisLMMission(ref strPlannCollPriberelArg, ref strGestionDevisArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADO, szSelect, strPlannCollPriberelArg.strArg);
            // Same empty-result guard as the loaders; a quote with no mission lines adds no rows.
            if (rcdADO.RecordCount > 0)
            {
                rcdADO.MoveFirst();
                bExitDo_01 = false;
                while (!bExitDo_01)
                {
                    if (!(rcdADO.EOF))
                    {
                        // The seven table structures are overwritten on each record, so after the
                        // loop they hold the last mission's values.
                        ClassesDAO.RensStructTables.RensStruTableDevisDateLM(rcdADO, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strDdl);
                        ClassesDAO.RensStructTables.RensStruTableDevisLMMission(rcdADO, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strDmm);

                        ClassesDAO.RensStructTables.RensStruTableMissionAutre(rcdADO, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strMia);
                        ClassesDAO.RensStructTables.RensStruTableMissions(rcdADO, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strMis);
                        ClassesDAO.RensStructTables.RensStruTableMissionMillesime(rcdADO, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strMim);
                        ClassesDAO.RensStructTables.RensStruTableMissionCode(rcdADO, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strMic);
                        ClassesDAO.RensStructTables.RensStruTableDossiers(rcdADO, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosDossier);

                        // The mission record number just copied into strMis restricts the
                        // temporary fill to this mission.
                        RemplitTempMissionsAndLinesInGridForPriberel(ref strGridGenerFormArg, ref strPlannCollPriberelArg, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strMis.vlMisNoEnreg);

                        // Sans date de création de la mission dans le budget, on charge les lignes depuis DLM et DMT
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strDmm.vDmmDateCreationMissionInPRIBEREL))
                        {
                            // DLM rows are added before DMT rows for each mission; when the
                            // creation date is set, neither loader runs for that mission.
                            ChargerBudgetMissionsOneDevisForPriberelFromDlmAndDmm(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
                            ChargerBudgetMissionsOneDevisForPriberelFromDmtAndDmm(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
                        }

                        rcdADO.MoveNext();
                    }
                    else
                    {
                        bExitDo_01 = true;
                    }
                }
            }
            // rcdADO is closed before the base it was read from.
            rcdADO.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

    }
}
