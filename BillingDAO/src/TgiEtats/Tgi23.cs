/*
 * Copies the rows of TempPortefClient into the destination recordset held in strRcdDestTru,
 * mapping each tpi column to a tru field. Each source row becomes a detail row with truBreakLvl
 * "2", and each run of rows sharing a tpiCodeDossier is followed by one total row with truBreakLvl
 * "1" carrying the summed hours and sales amounts. Both public entry points build a
 * StruPortefClient, show a status message, set the filter and then call
 * TransfertTpiVersTruJalveNia, which opens the database, runs the select ordered by dossier and
 * walks it. While walking, the running totals in strRuptData and the row counter lNoEnregTru live
 * in that struct, which every helper receives by ref.
 */
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;

namespace BillingDAO.TgiEtats {
    public class Tgi23 {
        #region Properties

        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        #endregion

        #region Constructor(s)

        public Tgi23(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Writes a break-level "1" total row from the saved group values in strRuptData, not from
        /// the current source row. The caller must run it before InitCpteursTpiVersTru overwrites
        /// those totals with the next dossier. Because the counter is raised first, written rows
        /// are numbered from 1 upward.
        /// </summary>
        private void AddEnregTempRptProdUserCumul(ref StruPortefClient strPortefClientArg) {
            strPortefClientArg.lNoEnregTru = strPortefClientArg.lNoEnregTru + 1;
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTru, strPortefClientArg.strArg);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truNoPoste", strPortefClientArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truCodeApplication", strPortefClientArg.szCodeAppliEleFact);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truNoEnreg", strPortefClientArg.lNoEnregTru);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truNoEnregGrp", strPortefClientArg.strRuptData.vlNoEnregGrp);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truNoEnregMic", strPortefClientArg.strRuptData.vlNoEnregMic);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truNoEnregMis", strPortefClientArg.strRuptData.vlNoEnregMis);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truNoEnregDos", strPortefClientArg.strRuptData.vlNoEnregDos);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truCodeResponsableDossier", strPortefClientArg.strRuptData.vszCodeResponsableDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truCodeDossier", strPortefClientArg.strRuptData.vszCodeDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truCodeCollaboProduction", strPortefClientArg.strRuptData.vszCodeCollaborateurProduction);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truLibelleDossier", strPortefClientArg.strRuptData.vszLibelleDossierTpi);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truNbrProduction", strPortefClientArg.strRuptData.vlfNombreHeures);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truMtVProduction", strPortefClientArg.strRuptData.vlfMontantVenteTP);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truMontantVenteFMKM", strPortefClientArg.strRuptData.vlfMontantVenteFMKM);
           ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truMontantVenteFD", strPortefClientArg.strRuptData.vlfMontantVenteFD);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truBreakLvl", "1");
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTru, strPortefClientArg.strArg);
            // Limits how often the progress message is refreshed. With lCpteurBis starting at
            // -100000, row 1 passes the test (1 > -99445) and sets lCpteurBis to 1, so the next
            // refresh happens at row 557 (557 > 556).
            if (strPortefClientArg.lNoEnregTru > strPortefClientArg.lCpteurBis + 555) {
                ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données " + Convert.ToString(strPortefClientArg.lNoEnregTru));
                strPortefClientArg.lCpteurBis = strPortefClientArg.lNoEnregTru;
            }
        }

        /// <summary>
        /// Writes a break-level "2" detail row copied field by field from the current row of
        /// JeuCmaOrig. It shares the row counter and progress logic with the total-row writer, so
        /// detail and total rows are numbered in one sequence. Unlike the total row, it does not
        /// set the truNoEnregGrp/Mic/Mis/Dos fields.
        /// </summary>
        private void AddEnregTempRptProdUserNonCumul(ref StruPortefClient strPortefClientArg) {
            strPortefClientArg.lNoEnregTru = strPortefClientArg.lNoEnregTru + 1;
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTru, strPortefClientArg.strArg);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truNoPoste", strPortefClientArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truCodeApplication", strPortefClientArg.szCodeAppliEleFact);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truNoEnreg", strPortefClientArg.lNoEnregTru);
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truCodeResponsableDossier", strPortefClientArg.JeuCmaOrig, "tpiCodeResponsableDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truCodeDossier", strPortefClientArg.JeuCmaOrig, "tpiCodeDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truCodeCollaboProduction", strPortefClientArg.JeuCmaOrig, "tpiCodeCollaboProduction");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truLibelleDossier", strPortefClientArg.JeuCmaOrig, "tpiLibelleDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truNbrProduction", strPortefClientArg.JeuCmaOrig, "tpiNombreHeures");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truMtVProduction", strPortefClientArg.JeuCmaOrig, "tpiMontantVenteTP");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truMontantVenteFMKM", strPortefClientArg.JeuCmaOrig, "tpiMontantVenteFMKM");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truMontantVenteFD", strPortefClientArg.JeuCmaOrig, "tpiMontantVenteFD");
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTru.rcdDest, "truBreakLvl", "2");
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTru, strPortefClientArg.strArg);
            if (strPortefClientArg.lNoEnregTru > strPortefClientArg.lCpteurBis + 555) {
                ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données " + Convert.ToString(strPortefClientArg.lNoEnregTru));
                strPortefClientArg.lCpteurBis = strPortefClientArg.lNoEnregTru;
            }
        }
        /// <summary>
        /// Starts a new group by loading strRuptData from the current source row: the four amounts,
        /// the four tpiNoEnreg numbers and the four code and label strings. The amounts then
        /// already include this first row, so the cumul step must only add the rows that follow.
        /// </summary>
        private void InitCpteursTpiVersTru(ref StruPortefClient strPortefClientArg) {
            strPortefClientArg.strRuptData.vlfNombreHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNombreHeures");
            strPortefClientArg.strRuptData.vlfMontantVenteTP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteTP");
            strPortefClientArg.strRuptData.vlfMontantVenteFMKM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteFMKM");
            strPortefClientArg.strRuptData.vlfMontantVenteFD = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteFD");
            strPortefClientArg.strRuptData.vlNoEnregGrp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNoEnregGrp");
            strPortefClientArg.strRuptData.vlNoEnregMic = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNoEnregMic");
            strPortefClientArg.strRuptData.vlNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNoEnregMis");
            strPortefClientArg.strRuptData.vlNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNoEnregDos");
            strPortefClientArg.strRuptData.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeDossier");
            strPortefClientArg.strRuptData.vszCodeResponsableDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeResponsableDossier");
            strPortefClientArg.strRuptData.vszCodeCollaborateurProduction = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeCollaboProduction");
            strPortefClientArg.strRuptData.vszLibelleDossierTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiLibelleDossier");
        }
        /// <summary>
        /// Adds the current row's four amounts to the running totals, passing each operand through
        /// lfNullZero before adding. The keys, codes and record numbers are not touched, so a total
        /// row reports the values taken from the first row of its dossier.
        /// </summary>
        private void CumulCpteursTpiVersTru(ref StruPortefClient strPortefClientArg) {
            strPortefClientArg.strRuptData.vlfNombreHeures = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfNombreHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNombreHeures"));
            strPortefClientArg.strRuptData.vlfMontantVenteTP = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteTP) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteTP"));
            strPortefClientArg.strRuptData.vlfMontantVenteFMKM = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteFMKM) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteFMKM"));
            strPortefClientArg.strRuptData.vlfMontantVenteFD = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteFD) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteFD"));
        }
        /// <summary>
        /// Returns true when the current source row starts a new dossier, by comparing the saved
        /// tpiCodeDossier with the current one after passing both through szNullVide. Only the
        /// dossier code is compared, so rows that differ in responsable or collaborateur but share
        /// a dossier are still summed into one total.
        /// </summary>
        private bool bTestAjoutRuptTpiVersTru(ref StruPortefClient strPortefClientArg) {
            bool bRetourFunction;
            if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeDossier"))) {
                bRetourFunction = true;
            } else {
                bRetourFunction = false;
            }
            return bRetourFunction;
        }

        /// <summary>
        /// Runs the whole transfer in a fixed order: open the base, call SupprTempRptProdUser for
        /// this application code, open the source selection, prepare the destination recordset,
        /// walk the rows, then close the source, the destination and the base.
        /// </summary>
        private void TransfertTpiVersTruJalveNia(ref StruPortefClient strPortefClientArg) {
            #region Initialisation

            // Opens the GI SQL Server base through ADO, passing No for both the exception dialog
            // flag and the end-program flag.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPortefClientArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ClassesDAO.SupprTablesTemp01.SupprTempRptProdUser(strPortefClientArg.strArg, strPortefClientArg.szCodeAppliEleFact, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
            #endregion

            #region Select
            bool bEof;
            bool bFirstTime;
            string szSelectSql = "Select tpiCodeResponsableDossier, tpiCodeDossier, ";
            szSelectSql += "tpiCodeCollaboProduction, tpiLibelleDossier, ";
            szSelectSql += "tpiNoEnregGrp, tpiNoEnregMic, tpiNoEnregMis, tpiNoEnregDos, ";
            szSelectSql += "tpiNombreHeures, tpiMontantVenteTP, ";
            szSelectSql += "tpiMontantVenteFMKM, tpiMontantVenteFD ";
            szSelectSql += "From TempPortefClient";
            // Appends the filter produced by szRenvQryWhereTempPortefClient for the
            // TempPortefClient table, and AjoutAndSqlWhereFrm then prepares the string for the
            // extra condition that follows.
            szSelectSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strPortefClientArg.strArg, "TempPortefClient", EnumValueFieldTpiAfficher.WithoutValue);
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSelectSql);
            // Keeps only rows whose tpiAfficher, with SQL NULL treated as 0 by IsNull, equals the
            // integer value for true.
            szSelectSql += "IsNull(TempPortefClient.tpiAfficher, 0) = ";
            szSelectSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            // Sorting by tpiCodeDossier first places all rows of a dossier next to each other. The
            // break test depends on this, because it only compares adjacent rows.
            szSelectSql += " Order By TempPortefClient.tpiCodeDossier, ";
            szSelectSql += "TempPortefClient.tpiCodeResponsableDossier, ";
            szSelectSql += "TempPortefClient.tpiCodeCollaboProduction";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPortefClientArg.JeuCmaOrig, szSelectSql, strPortefClientArg.strArg);
            #endregion

            #region Open recordset rcdDest

            // Prepares the destination recordset in strRcdDestTru before any AddNew call is made
            // on it.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strPortefClientArg.strRcdDestTru, strPortefClientArg.strArg);
            #endregion

            #region Boucle Transfert donnees

            // Starting lCpteurBis far below zero makes the very first written row refresh the
            // progress display.
            strPortefClientArg.lCpteurBis = -100000;
            strPortefClientArg.lNoEnregTru = 0;
            // When the selection is empty, no rows are written, but the source, the destination
            // and the base are still closed below.
            if (strPortefClientArg.JeuCmaOrig.RecordCount > 0) {
                strPortefClientArg.JeuCmaOrig.MoveFirst();
                bEof = false;
                bFirstTime = true;
                // Resets the group counters before the loop. The first row's values then come from
                // InitCpteursTpiVersTru.
                ClassesDAO.Tgi02.RazCompteursStruRuptData(ref strPortefClientArg.strRuptData);
                // Trace for dossiers A, A, B. Row A1: init totals with A1, write detail, move; A2
                // is the same dossier, so add A2 to the totals. Row A2: write detail, move; B
                // differs, so write total A (A1+A2) and init with B. Row B: write detail, move;
                // EOF, so write total B. The next pass sees EOF and stops. The output is A1, A2,
                // total A, B, total B, numbered 1 to 5.
                while (!bEof) {
                    if (!strPortefClientArg.JeuCmaOrig.EOF) {
                        if (bFirstTime) {
                            bFirstTime = false;
                            InitCpteursTpiVersTru(ref strPortefClientArg);
                        }
                        AddEnregTempRptProdUserNonCumul(ref strPortefClientArg);
                        strPortefClientArg.JeuCmaOrig.MoveNext();
                        // The test runs after MoveNext, so it compares the next row with the saved
                        // group. The amounts of that next row are added before its own detail row
                        // is written on the following pass.
                        if (!strPortefClientArg.JeuCmaOrig.EOF) {
                            if (bTestAjoutRuptTpiVersTru(ref strPortefClientArg)) {
                                AddEnregTempRptProdUserCumul(ref strPortefClientArg);
                                InitCpteursTpiVersTru(ref strPortefClientArg);
                            } else {
                                CumulCpteursTpiVersTru(ref strPortefClientArg);
                            }
                        } else {
                            // The last group has no following row to trigger a break, so its total
                            // is written here when the source reaches EOF.
                            AddEnregTempRptProdUserCumul(ref strPortefClientArg);
                        }
                    } else {
                        bEof = true;
                    }
                }
            }
            strPortefClientArg.JeuCmaOrig.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTru, strPortefClientArg.strArg);
            #endregion

            // Closes the base through the connection held in strArg.strTbaSql, which the open call
            // above set up from the same strArg.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPortefClientArg.strArg.strTbaSql);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Entry point for a caller holding a plain StruArg. The filter is built by
        /// AppliFiltrePrcp01 from ArgumentsDAO.strFiltrePrcp01, which is passed by ref.
        /// </summary>
        public void LancerTransfertTpiVersTruJalveNiaWithStruArg(StruArg strArgArg) {
            StruPortefClient strPortefClient = new StruPortefClient(ArgumentsDAO, ClassesDAO);
            strPortefClient.Initialize();
            strPortefClient.SetCodeAppliEleFactAndStruArg(ref strArgArg);

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            AppliFiltrePrcp01 appliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The struct returned here becomes strPortefClient.strFiltrePrcp01 before the transfer
            // runs.
            strPortefClient.strFiltrePrcp01 = appliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            TransfertTpiVersTruJalveNia(ref strPortefClient);
        }

        /// <summary>
        /// Entry point for a caller holding a StruTbaTbq. The filter already stored in that
        /// argument is used as is instead of being rebuilt.
        /// </summary>
        public void LancerTransfertTpiVersTruJalveNiaWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg) {
            StruPortefClient strPortefClient = new StruPortefClient(ArgumentsDAO, ClassesDAO);
            strPortefClient.Initialize();
            // The application code and the StruArg are both taken from strTbaTbqArg.strArg, so the
            // base opened later is the one that argument describes.
            strPortefClient.SetCodeAppliEleFactAndStruArg(ref strTbaTbqArg.strArg);

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            strPortefClient.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
            TransfertTpiVersTruJalveNia(ref strPortefClient);
        }

        #endregion
    }
}
