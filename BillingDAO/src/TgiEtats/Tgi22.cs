/*
 * Rebuilds the TempRptProdUser temporary table as one summary row per dossier for the current user
 * and application code, then stores each summary row's invoice total and its percentage share. An
 * entry point builds a StruEleFact, sets its filter and has ElementsFacturation02 fill the table;
 * the GI SQL Server base is then opened, RegrouperLignesInTru and UpdateChampTotalFacture run in
 * that order, and the base is closed. All working state travels by ref in the StruEleFact: source
 * recordset rcdCmaOrig, destination strRcdDestTru, running totals and record counters. The source
 * query asks for EnumValueFieldTruAfficher.WithValueFalse, while summary rows are written with
 * truAfficher true, the value the totals filter on.
 */
using ADODB;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.TgiEtats
{
    public class Tgi22
    {
        /// <summary>
        /// Shared helpers and the status display used by every method; set once by the constructor
        /// and never replaced.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        #region Classes
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion Classes

        #region Constructeur
        /// <summary>
        /// Both arguments are kept as given and also handed to the RenvQrySelectCtrl01 instance
        /// built here.
        /// </summary>
        public Tgi22(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        #endregion Constructeur

        #region RempTrufactureCA
        /// <summary>
        /// Throttles the progress message to one refresh per 26 written records. Example:
        /// lCpteurBis 0 and lNoEnregTru 26 shows "26" and sets lCpteurBis to 26, so the next
        /// message waits until lNoEnregTru reaches 52. Because lNoEnregTru starts at the existing
        /// maximum, the first call can display at once.
        /// </summary>
        private void AffCpteurRemplirTru(ref StruEleFact strEleFactArg)
        {
            if ((strEleFactArg.lNoEnregTru > strEleFactArg.lCpteurBis + 25))
            {
                ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données " + (Convert.ToString(strEleFactArg.lNoEnregTru)));
                strEleFactArg.lCpteurBis = strEleFactArg.lNoEnregTru;
            }
        }

        /// <summary>
        /// Issue de fb c/d 107
        /// </summary>
        /// <param name="strEleFactArg"></param>
        /// <returns></returns>
        private string szRenvQryOrigWithTru(ref StruEleFact strEleFactArg)
        {
            string szRenvQryOrigWithTruRet = null;
            string szQryCreateTempRt;
            // Source rows for the grouping, taken with the truAfficher WithValueFalse option and
            // no filter on the budgeted price.
            szQryCreateTempRt = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(strEleFactArg.strArg, strEleFactArg.szCodeAppliEleFact, EnumValueFieldTruAfficher.WithValueFalse, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
            // Sorting by dossier code puts all rows of one dossier next to each other, which the
            // break test in RegrouperLignesInTru depends on.
            szQryCreateTempRt += "Order By truCodeDossier";
            szRenvQryOrigWithTruRet = szQryCreateTempRt;
            return szRenvQryOrigWithTruRet;
        }

        /// <summary>
        /// Interface Only For Tgi22
        /// </summary>
        /// <param name="strEleFactArg"></param>
        private void InitCpteursTpiWithTpi(ref StruEleFact strEleFactArg)
        {
            // Starts a new group from the current source row: its amount becomes the running total
            // and its dossier fields are kept for the summary row written when the group ends.
            strEleFactArg.vlfMontantFacture = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEleFactArg.rcdCmaOrig, "truMtLigneFacture");
            strEleFactArg.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.rcdCmaOrig, "truCodeDossier");
            strEleFactArg.vlNoEnregDosRupt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEleFactArg.rcdCmaOrig, "truNoEnregDos");
            strEleFactArg.vszNomDossier003 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.rcdCmaOrig, "truLibelleDossier");
            strEleFactArg.vszCompteClient = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.rcdCmaOrig, "truCompteClient");
            strEleFactArg.vlfPrixBudgeteSurDossier = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEleFactArg.rcdCmaOrig, "truPrixDeVenteBudgeteSurLeDossier");
        }

        /// <summary>
        /// Interface Only For Tgi22
        /// </summary>
        /// <param name="strEleFactArg"></param>
        /// <returns></returns>
        private bool bTestAjoutRuptWithTru(ref StruEleFact strEleFactArg)
        {
            bool bTestAjoutRuptWithTruRet = default;
            //on change de Dossier
            if (ClassesDAO.CopyLibrary.szNullVide(strEleFactArg.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.rcdCmaOrig, "truCodeDossier")))
            {
                bTestAjoutRuptWithTruRet = true;
            }
            else
            {
                bTestAjoutRuptWithTruRet = false;
            }
            return bTestAjoutRuptWithTruRet;
        }

        /// <summary>
        /// Ajoute les compteurs pour Tiers
        /// </summary>
        /// <param name="strEleFactArg"></param>
        private void AjouteCpteursPourTpiWithTpi(ref StruEleFact strEleFactArg)
        {
            // Adds the current row's amount to the running total, each side passed through
            // lfNullZero first.
            strEleFactArg.vlfMontantFacture = (ClassesDAO.CopyLibrary.lfNullZero(strEleFactArg.vlfMontantFacture) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEleFactArg.rcdCmaOrig, "truMtLigneFacture")));
        }

        /// <summary>
        /// Ajoute un enregistrement ADODB TRU geree par <see cref="BillingDAO.LibrariesBdd.LibraryBdd"/>
        /// pour les données TempRptProdUser
        /// </summary>
        /// <param name="strEleFactArg"></param>
        private void AjouteUnEnregTruRegroupeDataBrutes(ref StruEleFact strEleFactArg)
        {
            // A group is written only when its total is non-zero, unless the filter asks for all
            // dossiers; a skipped group does not consume a record number.
            if (ClassesDAO.CopyLibrary.lfNullZero(strEleFactArg.vlfMontantFacture) != 0 || strEleFactArg.strFiltrePrcp01.strSelEleFact.bAvecTousDossiersFrm == true)
            {
                // Numbers continue after the maximum found by lRechNoDernEnregTempRptProdUser, so
                // summary rows never reuse an existing truNoEnreg. Example: maximum 40 gives 41 to
                // the first summary row.
                strEleFactArg.lNoEnregTru = strEleFactArg.lNoEnregTru + 1;
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEleFactArg.strRcdDestTru, strEleFactArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNoPoste", strEleFactArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCodeApplication", strEleFactArg.szCodeAppliEleFact);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNoEnreg", strEleFactArg.lNoEnregTru);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCodeDossier", strEleFactArg.vszCodeDossier);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNoEnregDos", strEleFactArg.vlNoEnregDosRupt);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truLibelleDossier", strEleFactArg.vszNomDossier003);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCompteClient", strEleFactArg.vszCompteClient);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truPrixDeVenteBudgeteSurLeDossier", strEleFactArg.vlfPrixBudgeteSurDossier);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truMtLigneFacture", strEleFactArg.vlfMontantFacture);
                // Marks the row as a summary row; UpdateChampTotalFacture only touches rows
                // selected with truAfficher true.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truAfficher", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEleFactArg.strRcdDestTru, strEleFactArg.strArg);
            }
        }

        /// <summary>
        /// Remet à zéro les compteurs Tiers
        /// </summary>
        /// <param name="strEleFactArg"></param>
        private void RazCompteursTpiDataBrutes(ref StruEleFact strEleFactArg)
        {
            // Clears the running total and kept dossier fields; vlNoEnregDosRupt is not cleared
            // here, but InitCpteursTpiWithTpi sets it before any group can be written.
            strEleFactArg.vlfMontantFacture = default;
            strEleFactArg.vszCodeDossier = null;
            strEleFactArg.vszNomDossier003 = null;
            strEleFactArg.vszCompteClient = null;
            strEleFactArg.vlfPrixBudgeteSurDossier = default;
        }

        /// <summary>
        /// Recherche dernier enreg tru visee dans programme vers 300Rg
        /// </summary>
        /// <param name="strEleFactArg"></param>
        /// <returns></returns>
        public int lRechNoDernEnregTempRptProdUser(ref StruEleFact strEleFactArg)
        {
            // Returns the highest truNoEnreg already used by this user and application code, or 0
            // when there is none, since Max returns a null that lNullZero maps to 0.
            int lRechNoDernEnregTempRptProdUserRet = default;
            var tblUneTempRptProdUser = new ADODB.RecordsetClass();
            string szRenvQryCompter = "Select Max(truNoEnreg) As Nbre0001 From TempRptProdUser";
            szRenvQryCompter = szRenvQryCompter + Strings.Space(1) + "Where" + Strings.Space(1);
            // Values are passed through szRenvChaineSQL before being joined into the SQL text.
            szRenvQryCompter = szRenvQryCompter + "truNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strArg.GetUserIdCoalaFrm(), false);
            szRenvQryCompter += " And truCodeApplication = ";
            szRenvQryCompter += ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.szCodeAppliEleFact, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(tblUneTempRptProdUser, szRenvQryCompter, strEleFactArg.strArg);
            lRechNoDernEnregTempRptProdUserRet = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(tblUneTempRptProdUser, "Nbre0001"));
            // The local recordset is closed before returning.
            tblUneTempRptProdUser.Close();
            return lRechNoDernEnregTempRptProdUserRet;
        }

        /// <summary>
        /// Issue de fb c/d 105
        /// Regroupe par dossier les lignes de TempRptProdUser
        /// alimentées via <see cref="ClassesDAO.ElementsFacturation02.LancerRemplirTableTruEleFact"/>
        /// </summary>
        /// <param name="strEleFactArg"></param>
        private void RegrouperLignesInTru(ref StruEleFact strEleFactArg)
        {
            bool bIlFaut;
            bool bAjoutMemorisationRupt;
            string szQryTableOrigTru;
            // Seeds the record counter so summary rows are numbered after the rows already in the
            // table.
            strEleFactArg.lNoEnregTru = lRechNoDernEnregTempRptProdUser(ref strEleFactArg);
            // --- Ouvrir le Report dossier Cache ---
            szQryTableOrigTru = szRenvQryOrigWithTru(ref strEleFactArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEleFactArg.rcdCmaOrig, szQryTableOrigTru, strEleFactArg.strArg);
            // Prepares the destination recordset that AjouteUnEnregTruRegroupeDataBrutes appends
            // to; it is closed again after the loop.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEleFactArg.strRcdDestTru, strEleFactArg.strArg);
            if (strEleFactArg.rcdCmaOrig.RecordCount > 0)
            {
                // Control-break loop over rows sorted by dossier. Example with codes A(10), A(5),
                // B(7): A(10) starts the group, A(5) brings it to 15, B triggers writing A with 15
                // and starts B at 7, then end of data writes B with 7, and the next pass sees EOF
                // and leaves.
                strEleFactArg.rcdCmaOrig.MoveFirst();
                bIlFaut = false;
                // True only for the first row, so the first group is started from it before the
                // cursor moves.
                bAjoutMemorisationRupt = true;
                RazCompteursTpiDataBrutes(ref strEleFactArg);
                while ((!bIlFaut))
                {
                    if (!(strEleFactArg.rcdCmaOrig.EOF))
                    {
                        if ((bAjoutMemorisationRupt))
                        {
                            bAjoutMemorisationRupt = false;
                            //------------------------------- Memoriser le tiers avant : Tiers Facturé 
                            InitCpteursTpiWithTpi(ref strEleFactArg);
                        }
                        // Each pass looks one row ahead: the group is written when the next row
                        // has another dossier code or when the data ends.
                        strEleFactArg.rcdCmaOrig.MoveNext();
                        if (!(strEleFactArg.rcdCmaOrig.EOF))
                        {
                            if ((bTestAjoutRuptWithTru(ref strEleFactArg)))
                            {
                                // Write must come before InitCpteursTpiWithTpi, which overwrites
                                // the totals with the new dossier's row.
                                AjouteUnEnregTruRegroupeDataBrutes(ref strEleFactArg);
                                InitCpteursTpiWithTpi(ref strEleFactArg);
                            }
                            else
                            {
                                AjouteCpteursPourTpiWithTpi(ref strEleFactArg);
                            }
                        }
                        else
                        {
                            // The last group has no following row to trigger a break, so it is
                            // written when the cursor reaches EOF.
                            AjouteUnEnregTruRegroupeDataBrutes(ref strEleFactArg);
                        }
                        //--------- AFFICHAGE DES COMPTEURS A l'ECRAN
                        AffCpteurRemplirTru(ref strEleFactArg);
                    }
                    else
                    {
                        bIlFaut = true;
                    }
                }
            }
            ((Recordset)strEleFactArg.rcdCmaOrig).Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEleFactArg.strRcdDestTru, strEleFactArg.strArg);
        }

        /// <summary>
        /// Requete issue de fb d/b c/d 109 
        /// UPDATE TempRptProdUser 
        /// mettre a jour le total de la facture, utile pour le pourcentage, pour avoir ici le sous-total par facture...
        /// </summary>
        /// <param name="strEleFactArg"></param>
        private void UpdateChampTotalFacture(ref StruEleFact strEleFactArg)
        {
            string szQrRenvQryMaj;
            System.Nullable<double> vlfSomme;
            EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier ePrixDeVenteBudgeteSurLeDossier = default;
            // Output group 6 restricts the totals to rows whose budgeted price is non-zero; any
            // other value applies no budgeted-price filter.
            if (strEleFactArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == 6)
            {
                ePrixDeVenteBudgeteSurLeDossier = EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithValueDiffZero;
            }
            else
            {
                ePrixDeVenteBudgeteSurLeDossier = EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue;
            }
            // First of three statements that share one WHERE clause, so the sum, the total and the
            // percentages cover the same set of rows.
            szQrRenvQryMaj = "Select sum(truMtLigneFacture) As total001 From TempRptProdUser ";
            szQrRenvQryMaj += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strEleFactArg.strArg, "TempRptProdUser",
                                                                                            strEleFactArg.szCodeAppliEleFact,
                                                                                            EnumValueFieldTruAfficher.WithValueTrue,
                                                                                            ePrixDeVenteBudgeteSurLeDossier);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEleFactArg.rcdCmaOrig, szQrRenvQryMaj, strEleFactArg.strArg);
            if (strEleFactArg.rcdCmaOrig.RecordCount > 0)
            {
                // A null sum, as when no row matches, becomes 0 through lfNullZero.
                vlfSomme = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEleFactArg.rcdCmaOrig, "total001"));
            }
            else
            {
                vlfSomme = 0;
            }
            ((Recordset)strEleFactArg.rcdCmaOrig).Close();
            szQrRenvQryMaj = "UPDATE TempRptProdUser ";
            // The sum is written into every selected row, formatted with the currency's number of
            // decimals.
            szQrRenvQryMaj = szQrRenvQryMaj + "Set TempRptProdUser.truTotalFacture = " + ClassesDAO.Library.szRenvNbreSQLDouble(vlfSomme, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
            szQrRenvQryMaj += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strEleFactArg.strArg, "TempRptProdUser",
                                                                                            strEleFactArg.szCodeAppliEleFact,
                                                                                            EnumValueFieldTruAfficher.WithValueTrue,
                                                                                            ePrixDeVenteBudgeteSurLeDossier);
            // Run with no exception dialog and no program end on error.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrRenvQryMaj, strEleFactArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            // Percentages are skipped when the total is 0, which keeps the division by
            // truTotalFacture from running with a zero divisor.
            if ((vlfSomme != 0))
            {
                szQrRenvQryMaj = "UPDATE TempRptProdUser ";
                szQrRenvQryMaj += "Set TempRptProdUser.truPoucentageFacture = dbo.lfGIRenv100Pourcent() * ";
                szQrRenvQryMaj += "(TempRptProdUser.truMtLigneFacture / ";
                szQrRenvQryMaj += "TempRptProdUser.truTotalFacture)";
                szQrRenvQryMaj += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strEleFactArg.strArg, "TempRptProdUser",
                                                                                                strEleFactArg.szCodeAppliEleFact,
                                                                                                EnumValueFieldTruAfficher.WithValueTrue,
                                                                                                ePrixDeVenteBudgeteSurLeDossier);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrRenvQryMaj, strEleFactArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
        }
        #endregion RempTrufactureCA

        #region Rensca

        /// <summary>
        /// Remplit TempRptProdUser puis regroupe le chiffre d'affaire par dossier
        /// </summary>
        /// <param name="strEleFactArg"></param>
        private void RensCAParDossier(ref StruEleFact strEleFactArg)
        {
            // The table is filled first; the base is opened only after, and everything below works
            // on the rows just added.
            ClassesDAO.ElementsFacturation02.LancerRemplirTableTruEleFact(ref strEleFactArg, true);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEleFactArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // Resets the progress throttle so the display in AffCpteurRemplirTru starts from zero.
            strEleFactArg.lCpteurBis = 0;
            RegrouperLignesInTru(ref strEleFactArg);
            UpdateChampTotalFacture(ref strEleFactArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEleFactArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Builds the working structure from a StruArg and takes its filter from AppliFiltrePrcp01,
        /// starting from ArgumentsDAO.strFiltrePrcp01 passed by ref. The filter must be set before
        /// RensCAParDossier, as the write test and totals read bAvecTousDossiersFrm and
        /// viGrpEtatSortieFrm from it.
        /// </summary>
        public void LancerRensCAParDossierWithStruArg(ConstantsTypes.StruArg strArgArg)
        {
            var strEleFact = new StruEleFact(ArgumentsDAO, ClassesDAO);
            // Initialize, then code and arguments, then country and decimals, the same order used
            // by every entry point here.
            strEleFact.Initialize();
            strEleFact.SetCodeAppliEleFactAndStruArg(ref strArgArg);
            strEleFact.SetCodePaysAndDecimalesForMonnaie();
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            var af02 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strEleFact.strFiltrePrcp01 = af02.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            RensCAParDossier(ref strEleFact);
        }

        /// <summary>
        /// Same run as the StruArg variant, but the filter is copied as it stands from strTbaTbqArg
        /// and the arguments come from its strArg.
        /// </summary>
        public void LancerRensCAParDossierWithStruTbaTbq(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            var strEleFact = new StruEleFact(ArgumentsDAO, ClassesDAO);
            strEleFact.Initialize();
            strEleFact.SetCodeAppliEleFactAndStruArg(ref strTbaTbqArg.strArg);
            strEleFact.SetCodePaysAndDecimalesForMonnaie();
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            strEleFact.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
            RensCAParDossier(ref strEleFact);
        }
        #endregion Rensca

        #region RempTrufacturePrixVenteBudgeteDossier

        /// <summary>
        /// Exec le traitement Tgi22 
        /// </summary>
        /// <param name="strArgArg"></param>
        public void LancerRensPrixVenteBudgeteDossier(ConstantsTypes.StruArg strArgArg)
        {
            var strEleFact = new StruEleFact(ArgumentsDAO, ClassesDAO);
            strEleFact.Initialize();
            strEleFact.SetCodeAppliEleFactAndStruArg(ref strArgArg);
            strEleFact.SetCodePaysAndDecimalesForMonnaie();
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            ClassesDAO.ElementsFacturation02.LancerElementFacturationPreparerWithStruArg(strEleFact.strArg);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEleFact.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // Resets the progress throttle before grouping, as RensCAParDossier does.
            strEleFact.lCpteurBis = 0;
            RegrouperLignesInTru(ref strEleFact);
            UpdateChampTotalFacture(ref strEleFact);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEleFact.strArg.strTbaSql);
        }
        #endregion RempTrufacturePrixVenteBudgeteDossier

    }
}
