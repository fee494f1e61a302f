using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;
using BillingDAO.Tables;
using ADODB;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Keeps no report state of its own. Every private method works on the StruTempsDuSite passed
    /// by ref, and the only fields are set in the constructor.
    /// </summary>
    public class TempsDuSite10
    {

        /// <summary>
        /// ArgumentsDAO supplies the progress display and the filter settings read at launch.
        /// ClassesDAO gives access to every library, database and PS helper used below.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Stores the two shared objects and builds a RenvQrySelectCtrl01 from the same pair.
        /// </summary>
        public TempsDuSite10 (ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Builds the ORDER BY text appended to the temporary-table query. The first key comes from
        /// the sort criterion chosen in the list settings. The fixed trailing keys keep every row
        /// of one dossier and one tpfNoEnregMis adjacent, which the break tests in
        /// bTestAjoutHeureDebFinFromPerfPS rely on: rows of one dossier that were not adjacent
        /// would produce several partial dossier totals.
        /// </summary>
        private string szRenvOrderByPerfPS(ref StruTempsDuSite strTempsDuSiteArg)
        {
            var szRenvOrderByPerfPS = default(string);

            // The leading space matters because this text is concatenated directly after the text
            // returned by szRenvQryTempPerfFact.
            szRenvOrderByPerfPS = " Order By ";

            // The criterion and each case literal both go through UCase, so the match ignores
            // case. For example, "raison sociale" selects the second case.
            switch (Strings.UCase (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.vszImprFactCritereTriFrm)))
            {
                case var @case when @case == Strings.UCase("Code dossier"):
                    {
                        szRenvOrderByPerfPS += "tpfCodeDossier";
                        break;
                    }
                // The name-based sorts add tpfCodeDossier as a tie-breaker, so two dossiers that
                // share a name still form separate, contiguous groups.
                case var case1 when case1 == Strings.UCase("Raison sociale"):
                    {
                        szRenvOrderByPerfPS += "tpfRaisonSocialeDossier, tpfCodeDossier";
                        break;
                    }
                case var case2 when case2 == Strings.UCase("Nom dossier"):
                    {
                        szRenvOrderByPerfPS += "tpfLibelleDossier, tpfCodeDossier";
                        break;
                    }

                // A criterion matching none of the three labels sorts by dossier code, the same as
                // "Code dossier".
                default:
                    {
                        szRenvOrderByPerfPS += "tpfCodeDossier";
                        break;
                    }
            }

            // Example: the criterion "Nom dossier" yields " Order By tpfLibelleDossier,
            // tpfCodeDossier, tpfNoEnregMis, tpfMois, tpfOrigLignePerf, tpfCategorieJrt". Within
            // one mission line the detail rows then come out by month.
            szRenvOrderByPerfPS += ", tpfNoEnregMis, tpfMois, tpfOrigLignePerf, tpfCategorieJrt";
            return szRenvOrderByPerfPS;
        }

        /// <summary>
        /// Opens strTempsDuSiteArg.rcdTempsADO on the temporary performance table, asking
        /// szRenvQryTempPerfFact for the WithValueTrue variant of tpfAfficher and adding the sort.
        /// The database must already be open and the table filled, which
        /// LancerImpressionPerformancesPS does before calling this.
        /// </summary>
        private void OpenRecordSetPerfPS(ref StruTempsDuSite strTempsDuSiteArg)
        {
            var szSqlClauseWhere = default(string);

            szSqlClauseWhere = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPerfFact(strTempsDuSiteArg.strArg, EnumValueFieldTpfAfficher.WithValueTrue);
            szSqlClauseWhere += szRenvOrderByPerfPS(ref strTempsDuSiteArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.rcdTempsADO, szSqlClauseWhere, strTempsDuSiteArg.strArg);
        }

        /// <summary>
        /// Adds the current row's hours, cost price, billable, billed and in-progress amounts to
        /// the totals structure passed by ref. Only these five columns are accumulated. Production,
        /// theoretical margin, bonus/malus and net result are printed on detail rows but never
        /// totalled.
        /// </summary>
        private void AddCpteursOneSousTotalPerfPS(ref StruTotauxTempsDuSite strTotauxTempsDuSiteArg, ref StruTempsDuSite strTempsDuSiteArg)
        {
            strTotauxTempsDuSiteArg.lfNombreHeures = strTotauxTempsDuSiteArg.lfNombreHeures + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLigneNbrHeures"));
            strTotauxTempsDuSiteArg.lfPrixRevient = strTotauxTempsDuSiteArg.lfPrixRevient + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLignePrixRevient"));
            strTotauxTempsDuSiteArg.lfMtFacturable = strTotauxTempsDuSiteArg.lfMtFacturable + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLigneMtFacturable"));
            strTotauxTempsDuSiteArg.lfMontantFacture = strTotauxTempsDuSiteArg.lfMontantFacture + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLigneMtFacture"));
            strTotauxTempsDuSiteArg.lfEnCours = strTotauxTempsDuSiteArg.lfEnCours + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLigneEnCours"));
        }

        /// <summary>
        /// Runs once before the loop and again after each row is handled. It copies the current
        /// row's dossier, mission and record keys into strRuptTempsDuSite; these become the
        /// previous row that the next break test compares against, and the labels the next totals
        /// print. It also restarts each totals level whose flag is set, seeding it with this row's
        /// amounts instead of zero. This is needed because CumulNbrHeuresFromPerfPS skips flagged
        /// levels, so the row would otherwise be lost.
        /// </summary>
        private void InitCpteursFromPerfPS(ref StruTempsDuSite strTempsDuSiteArg)
        {
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfCodeDossier");
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfCodeMillesime");
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLibelleMission");
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLibelleDossier");
            strTempsDuSiteArg.strRuptTempsDuSite.vszRaisonSocialeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfRaisonSocialeDossier");
            strTempsDuSiteArg.strRuptTempsDuSite.vlNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfNoEnregMis");

            // bDeb is true only for the pre-loop call after RazElementsGroupByPerfPS. That call
            // just records the first row's keys and leaves the other flags raised. Trace of the
            // first loop row: the break test returns false, Cumul adds nothing because all flags
            // are still raised, then this method seeds all three levels with that row and clears
            // the flags.
            if (strTempsDuSiteArg.strRuptTempsDuSite.bDeb == true)
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bDeb = false;
            }
            else
            {
                // Each flagged level is reset, loaded with this row and unflagged, so from the
                // next row on CumulNbrHeuresFromPerfPS adds to it normally. A dossier change flags
                // both the mission and dossier levels, so both restart here.
                if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil == true)
                {
                    ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalMisMil);
                    AddCpteursOneSousTotalPerfPS(ref strTempsDuSiteArg.strTotalMisMil, ref strTempsDuSiteArg);
                    strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = false;
                }

                if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier == true)
                {
                    ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalDossier);
                    AddCpteursOneSousTotalPerfPS(ref strTempsDuSiteArg.strTotalDossier, ref strTempsDuSiteArg);
                    strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = false;
                }

                // bRuptGeneral is true here only on the first row. After that only the end-of-file
                // branch raises it, so the grand total runs across the whole recordset.
                if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral == true)
                {
                    ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGeneral);
                    AddCpteursOneSousTotalPerfPS(ref strTempsDuSiteArg.strTotalGeneral, ref strTempsDuSiteArg);
                    strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = false;
                }
            }
        }

        /// <summary>
        /// Raises every flag. At reset time this makes the first row start all totals. At end of
        /// file it lets ImprimerTotalPerfPS print the last mission line, the last dossier and the
        /// grand total in one call.
        /// </summary>
        private void SetTrueAllFlagsRuptPerfPS(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Set all flags to True.
            strTempsDuSiteArg.strRuptTempsDuSite.bDeb = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = true;
        }

        /// <summary>
        /// Prepares the walk: zeroes the three totals levels, forgets the remembered keys and
        /// raises all flags, so the next InitCpteursFromPerfPS call takes the bDeb path.
        /// </summary>
        private void RazElementsGroupByPerfPS(ref StruTempsDuSite strTempsDuSiteArg)
        {
            ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalMisMil);
            ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalDossier);
            ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGeneral);

            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMillesime = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleMission = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleDossier = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszRaisonSocialeDossier = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vlNoEnregMis = null;
            SetTrueAllFlagsRuptPerfPS(ref strTempsDuSiteArg);
            // Sets the start values of the first-group markers; the dossier total later sets
            // bFirstDossier to false.
            strTempsDuSiteArg.strRuptTempsDuSite.szFirstGroupe = "0";
            strTempsDuSiteArg.strRuptTempsDuSite.bFirstDossier = true;
        }

        /// <summary>
        /// Compares the current row with the keys remembered by InitCpteursFromPerfPS, raising
        /// break flags without clearing any, and returns true when either key changed. Example:
        /// with dossier A and tpfNoEnregMis 5 remembered, a row A/6 flags only the mission level. A
        /// row B/6 flags both mission and dossier, because a new dossier always closes its last
        /// mission line too.
        /// </summary>
        private bool bTestAjoutHeureDebFinFromPerfPS(ref StruTempsDuSite strTempsDuSiteArg)
        {
            var bTestAjoutHeureDebFinFromPerfPS = default(bool);
            bTestAjoutHeureDebFinFromPerfPS = false;

            // Both sides go through szNullVide, so the remembered code and the row's code are
            // compared after the same normalisation.
            if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide((System.String)ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfCodeDossier")))
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
                bTestAjoutHeureDebFinFromPerfPS = true;
            }

            // This test is independent of the dossier test. Both can fire on the same row, and the
            // return value stays true.
            if (ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strRuptTempsDuSite.vlNoEnregMis) != ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfNoEnregMis")))
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
                bTestAjoutHeureDebFinFromPerfPS = true;
            }

            return bTestAjoutHeureDebFinFromPerfPS;
        }

        /// <summary>
        /// Writes one detail line for the current row; it is called only when the detail option is
        /// on. Values go into strImprPS.szTabArg in the column order the template expects, and each
        /// lRenvCpteurPlusUn call moves to the next slot. Inserting or removing a value therefore
        /// shifts every column after it.
        /// </summary>
        private void ImprimerOneEnregPerfPSDetail(ref StruTempsDuSite strTempsDuSiteArg)
        {
            var szLibelleLigne = default(string);
            var lCpteurTabArg = default(int);

            // Only rows whose tpfOrigLignePerf is "JRT" show their own tpfLibelleLigne; other rows
            // print an empty label.
            if (ClassesDAO.CopyLibrary.szNullVide((System.String)ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfOrigLignePerf")) == "JRT")
            {
                szLibelleLigne = ClassesDAO.CopyLibrary.szNullVide((System.String)ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLibelleLigne"));
            }
            else
            {
                szLibelleLigne = "";
            }

            lCpteurTabArg = 0;

            // Clears the argument tables so that no value from the previous output block remains
            // in slots this line does not fill.
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // The first column is the month, pushed right by 24 spaces. It is followed by the
            // label, the hours with 2 decimals, and nine money amounts rounded to
            // lNbreDecimalesForMonnaie.
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = Strings.Space(24) + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfMois"));
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = szLibelleLigne;
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLigneNbrHeures")), 2, null, true);
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLignePrixRevient")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLigneMtFacturable")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLigneMtFacture")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLigneEnCours")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLigneProduction")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLigneMargeTheorique")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLigneBonusMalus")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfLigneResultatNet")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);

            // Detail templates sit in the gestion2 subfolder of the global print path. JRT rows
            // use perform.lig2 and all other rows use perform.lig.
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
            if (ClassesDAO.CopyLibrary.szNullVide((System.String)ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tpfOrigLignePerf")) == "JRT")
            {
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "perform.lig2";
            }
            else
            {
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "perform.lig";
            }

            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }

        /// <summary>
        /// Adds the current row to each totals level that is not flagged. A flagged level is
        /// skipped because InitCpteursFromPerfPS, called right after, restarts it with this same
        /// row; adding it here as well would count the row twice.
        /// </summary>
        private void CumulNbrHeuresFromPerfPS(ref StruTempsDuSite strTempsDuSiteArg)
        {
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil == false)
            {
                AddCpteursOneSousTotalPerfPS(ref strTempsDuSiteArg.strTotalMisMil, ref strTempsDuSiteArg);
            }

            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier == false)
            {
                AddCpteursOneSousTotalPerfPS(ref strTempsDuSiteArg.strTotalDossier, ref strTempsDuSiteArg);
            }

            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral == false)
            {
                AddCpteursOneSousTotalPerfPS(ref strTempsDuSiteArg.strTotalGeneral, ref strTempsDuSiteArg);
            }
        }

        /// <summary>
        /// Writes the report opening once, before the first row, as three templates in sequence.
        /// The first is entete.ps, then listing.ps with the title variables, then the perform
        /// template carrying the page-break option. The tables are cleared before each step.
        /// </summary>
        private void ImprimerDebutDocumentPerfPS(ref StruTempsDuSite strTempsDuSiteArg)
        {
            var szLibelleEtat = default(string);
            var szNomDossier = default(string);
            var szCommentaireEtat = default(string);
            var lCpteurTabStrJunelle = default(int);
            var tblDossiersStr = new TableDossiers();

            // Libellé de l'état.
            szLibelleEtat = "Performances ";
            // szNomDossier starts empty. It is filled by ref in the single-dossier and range
            // branches, or by the table lookup in the other branch.
            szNomDossier = "";
            var viGrpDossier = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier;
            // A single dossier and a range of dossiers use the same description call; any other
            // grouping uses the billing-group description instead. The description's first letter
            // is lowered so that it reads on after "Performances ".
            if (viGrpDossier == BillingDAO.ConstantsTypes.FiltreDossiers.DossierUnique)
            {
                szLibelleEtat += ClassesDAO.Library.szFirstCaracterLower(ClassesDAO.ElementsFacturation01.szRenvCommentaireForDossierEtatPS(ref strTempsDuSiteArg.strArg, ref strTempsDuSiteArg.strFiltrePrcp01, ref szNomDossier));
            }
            else if (viGrpDossier == BillingDAO.ConstantsTypes.FiltreDossiers.PlageDeDossiers)
            {
                szLibelleEtat += ClassesDAO.Library.szFirstCaracterLower(ClassesDAO.ElementsFacturation01.szRenvCommentaireForDossierEtatPS(ref strTempsDuSiteArg.strArg, ref strTempsDuSiteArg.strFiltrePrcp01, ref szNomDossier));
            }
            else
            {
                szLibelleEtat += ClassesDAO.Library.szFirstCaracterLower(ClassesDAO.ElementsFacturation01.szRenvCommentaireForGroupeFacturationEtatPS(ref strTempsDuSiteArg.strFiltrePrcp01));

                // For a grouping, the dossier whose code is vszCodeEntite1Frm is looked up. Its
                // name, company name and code are combined into the dossier heading.
                tblDossiersStr.vszDosCodeDossier = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strTempsDuSiteArg.strArg, tblDossiersStr);

                szNomDossier = ClassesDAO.Library.szRenvChaineWith3Chaines((System.String)ClassesDAO.CopyLibrary.szNullVide(tblDossiersStr.vszDosNomDossier), (System.String)ClassesDAO.CopyLibrary.szNullVide(tblDossiersStr.vszDosRaisonSociale), strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm);
            }


            // The subtitle reflects the same detail option that decides whether ImprimerPerfPS
            // prints detail lines and whether ImprimerTotalPerfPS prints mission totals.
            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.bEtatPerformancesAvecDetailFrm == true)
            {
                szCommentaireEtat = "Avec détail par période";
            }
            else
            {
                szCommentaireEtat = "Sans détail";
            }

            // entete.ps is taken from the global print path itself, not the gestion2 subfolder,
            // and is written with empty tables.
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "entete.ps";

            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

            lCpteurTabStrJunelle = 0;

            // Each variable uses one slot. lRenvCpteurPlusUn advances lCpteurTabStrJunelle while
            // the name is set, and the next line stores the content at that same index, so the
            // name line must always come first.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "commentaire";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = szCommentaireEtat;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "etat";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = szLibelleEtat;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "dossier";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = szNomDossier;
            // auteur and dosRs receive the same dossier text as the dossier variable.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "auteur";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = szNomDossier;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "dosRs";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = szNomDossier;
            // dateDuJour, editeLe and dateEdition all carry today's date in the export format.
            // dateDebut and dateFin carry the filter's period.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "dateDuJour";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "editeLe";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "dateEdition";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "dateDebut";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "dateFin";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "devise";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = ClassesDAO.Library.szRenvLibelleMonnaieForEtats();
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "deviseVALBEDOR";
            // Example: a currency label of "euro" gives " (en euros)".
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = Strings.Space(1) + "(en " + ClassesDAO.Library.szRenvLibelleMonnaieForEtats() + "s)";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "nomApplication";            // V4.00

            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = " (Gestion cabinet)";                                                     // V4.00

            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listing.ps";

            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

            lCpteurTabStrJunelle = 0;
            // The option for a page break between dossiers is passed to the perform template as
            // the integer that iRenvIntegerWithBoolean returns for the flag.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabStrJunelle)].szNameVariable = "sautDePage";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteurTabStrJunelle].szContenuVariable = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strTempsDuSiteArg.strFiltrePrcp01.strSelEleFact.bSautDePageEntreDossierFrm));

            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) +  "gestion2";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "perform";

            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }

        /// <summary>
        /// Prints the totals of every flagged level in the order mission line, dossier, grand
        /// total. It uses the keys still remembered from the previous row, so it must run before
        /// InitCpteursFromPerfPS overwrites them. Each level prints its five accumulated figures
        /// plus four derived ones.
        /// </summary>
        private void ImprimerTotalPerfPS(ref StruTempsDuSite strTempsDuSiteArg)
        {
            var lfMontantHonoraires = default(double);
            var lfPrixRevientEnRetenue = default(double);
            var lfEcart = default(double);
            var lfMargeRealisee = default(double);
            var lCpteurTabArg = default(int);

            // Mis mil.
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil == true && strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.bEtatPerformancesAvecDetailFrm == true)
            {
                // The derived figures are: fees = billed + in progress; retained cost = billable -
                // cost price; gap = fees - billable; margin = retained + gap, which equals fees -
                // cost price. Example: billed 800, in progress 200, billable 900 and cost 600 give
                // fees 1000, retained 300, gap 100 and margin 400.
                lfMontantHonoraires = strTempsDuSiteArg.strTotalMisMil.lfMontantFacture + strTempsDuSiteArg.strTotalMisMil.lfEnCours;
                lfPrixRevientEnRetenue = strTempsDuSiteArg.strTotalMisMil.lfMtFacturable - strTempsDuSiteArg.strTotalMisMil.lfPrixRevient;
                lfEcart = lfMontantHonoraires - strTempsDuSiteArg.strTotalMisMil.lfMtFacturable;
                lfMargeRealisee = lfPrixRevientEnRetenue + lfEcart;
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                lCpteurTabArg = 0;
                // The labels are the dossier name with its code, then the mission label and
                // millésime separated by one space.
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szRenvChaineWith2Chaines((System.String)strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleDossier, (System.String)strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.CopyLibrary.szNullVide((System.String)strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleMission) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide((System.String)strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMillesime);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalMisMil.lfNombreHeures), 2, null, true);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalMisMil.lfPrixRevient), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalMisMil.lfMtFacturable), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalMisMil.lfMontantFacture), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalMisMil.lfEnCours), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(lfMontantHonoraires), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(lfPrixRevientEnRetenue), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(lfEcart), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(lfMargeRealisee), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "perform.totmis";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            }

            // Dossier.
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier == true)
            {
                // Counts each dossier total printed. The last dossier is counted by the
                // end-of-file call, so three dossiers give two mid-file breaks plus one, and the
                // grand total reads 3. This relies on ImprimerPerfPS setting the counter to 0
                // first.
                strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers = (int?)(strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers + 1);
                lfMontantHonoraires = strTempsDuSiteArg.strTotalDossier.lfMontantFacture + strTempsDuSiteArg.strTotalDossier.lfEnCours;
                lfPrixRevientEnRetenue = strTempsDuSiteArg.strTotalDossier.lfMtFacturable - strTempsDuSiteArg.strTotalDossier.lfPrixRevient;
                lfEcart = lfMontantHonoraires - strTempsDuSiteArg.strTotalDossier.lfMtFacturable;
                lfMargeRealisee = lfPrixRevientEnRetenue + lfEcart;
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                lCpteurTabArg = 0;
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szRenvChaineWith2Chaines((System.String)strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleDossier, (System.String)strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Total du dossier";
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalDossier.lfNombreHeures), 2, null, true);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalDossier.lfPrixRevient), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalDossier.lfMtFacturable), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalDossier.lfMontantFacture), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalDossier.lfEnCours), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(lfMontantHonoraires), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(lfPrixRevientEnRetenue), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(lfEcart), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(lfMargeRealisee), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "perform.tot";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
                // After a dossier total, bEnteteDossier is raised again for ImprimerEntetesPerfPS
                // and bFirstDossier is cleared.
                strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = true;
                strTempsDuSiteArg.strRuptTempsDuSite.bFirstDossier = false;
            }

            // Général.
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral == true)
            {
                // This block runs only at end of file, once SetTrueAllFlagsRuptPerfPS has raised
                // bRuptGeneral.
                lfMontantHonoraires = strTempsDuSiteArg.strTotalGeneral.lfMontantFacture + strTempsDuSiteArg.strTotalGeneral.lfEnCours;
                lfPrixRevientEnRetenue = strTempsDuSiteArg.strTotalGeneral.lfMtFacturable - strTempsDuSiteArg.strTotalGeneral.lfPrixRevient;
                lfEcart = lfMontantHonoraires - strTempsDuSiteArg.strTotalGeneral.lfMtFacturable;
                lfMargeRealisee = lfPrixRevientEnRetenue + lfEcart;
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                lCpteurTabArg = 0;
                // The grand-total line shows the dossier count and uses the same perform.tot
                // template as the dossier total.
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = Convert.ToString(strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers) + " dossiers traités";
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = "Totaux";
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGeneral.lfNombreHeures), 2, null, true);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGeneral.lfPrixRevient), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGeneral.lfMtFacturable), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGeneral.lfMontantFacture), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGeneral.lfEnCours), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(lfMontantHonoraires), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(lfPrixRevientEnRetenue), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(lfEcart), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteurTabArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(lfMargeRealisee), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "perform.tot";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            }
        }

        /// <summary>
        /// Only clears bEnteteDossier when it is set; nothing is written to the output.
        /// </summary>
        private void ImprimerEntetesPerfPS(ref StruTempsDuSite strTempsDuSiteArg)
        {
            if (strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier == true)
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = false;
            }
        }

        /// <summary>
        /// Closes the listing by writing the fin_lst template from the global print path with empty
        /// tables.
        /// </summary>
        private void ImpressionFinListePerfPS(ref StruTempsDuSite strTempsDuSiteArg)
        {
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "fin_lst";

            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }

        // Affiche le compteur de remplissage de la table temporaire.
        private void AffCpteurRemplirPerfPS(ref StruTempsDuSite strTempsDuSiteArg)
        {
            strTempsDuSiteArg.lCpteur = strTempsDuSiteArg.lCpteur + 1;

            // The progress display refreshes once the counter passes the last refresh point by
            // more than 55, so about every 56 rows. With both counters at 0, the first refresh
            // comes at row 56 and the next at 112. It shows the remembered dossier code and
            // tpfNoEnregMis, which at this point still hold the previous row's keys.
            if (strTempsDuSiteArg.lCpteur > strTempsDuSiteArg.lCpteurBis + 55)
            {
                ArgumentsDAO.AffCompteurInFrmMain01(ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier) + Strings.Space(1) + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strRuptTempsDuSite.vlNoEnregMis)));
                strTempsDuSiteArg.lCpteurBis = strTempsDuSiteArg.lCpteur;
            }
        }

        /// <summary>
        /// Walks the sorted recordset once. The setup order matters: reset the state, write the
        /// opening, then let InitCpteursFromPerfPS record the first row's keys so that the first
        /// break test finds no change. Each row then goes through the progress display, the break
        /// test with any pending totals, the optional detail line, accumulation and the key update,
        /// before MoveNext.
        /// </summary>
        private void ImprimerPerfPS(ref StruTempsDuSite strTempsDuSiteArg)
        {
            var bFinFichier = default(bool);

            strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers = 0;

            // With no rows, nothing is written here: no opening, no lines, no totals and no list
            // end.
            if (((Recordset)strTempsDuSiteArg.rcdTempsADO).RecordCount > 0)
            {
                ((Recordset)strTempsDuSiteArg.rcdTempsADO).MoveFirst();

                bFinFichier = false;

                RazElementsGroupByPerfPS(ref strTempsDuSiteArg);

                ImprimerDebutDocumentPerfPS(ref strTempsDuSiteArg);
                InitCpteursFromPerfPS(ref strTempsDuSiteArg);

                ImprimerEntetesPerfPS(ref strTempsDuSiteArg);

                while (bFinFichier == false)
                {
                    if (((Recordset)strTempsDuSiteArg.rcdTempsADO).EOF == false)
                    {
                        AffCpteurRemplirPerfPS(ref strTempsDuSiteArg);

                        // Changement de code dossier, b_Ruptdossier et b_RuptMisMil à True.
                        if (bTestAjoutHeureDebFinFromPerfPS(ref strTempsDuSiteArg) == true)
                        {
                            ImprimerTotalPerfPS(ref strTempsDuSiteArg);
                            ImprimerEntetesPerfPS(ref strTempsDuSiteArg);
                        }

                        // Detail lines print only when the filter asks for detail per period.
                        if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.bEtatPerformancesAvecDetailFrm == true)
                        {
                            ImprimerOneEnregPerfPSDetail (ref strTempsDuSiteArg);
                        }

                        // Cumul must come before InitCpteursFromPerfPS. Init seeds the broken
                        // levels with this row and clears their flags, so swapping the two calls
                        // would add the row twice to those levels.
                        CumulNbrHeuresFromPerfPS(ref strTempsDuSiteArg);

                        InitCpteursFromPerfPS(ref strTempsDuSiteArg);
                        ((Recordset)strTempsDuSiteArg.rcdTempsADO).MoveNext();
                    }
                    else
                    {
                        // On met tous les flags à True afin de sortir les totaux.
                        SetTrueAllFlagsRuptPerfPS(ref strTempsDuSiteArg);
                        // With every flag raised, this call prints the last mission line (when
                        // detail is on), the last dossier and the grand total.
                        ImprimerTotalPerfPS(ref strTempsDuSiteArg);
                        bFinFichier = true;
                    }
                }

                // The list end is written once, after the loop has finished.
                ImpressionFinListePerfPS(ref strTempsDuSiteArg);
            }
        }

        /// <summary>
        /// Entry point. It builds a fresh StruTempsDuSite, fills the temporary performance table
        /// from strArgArg and opens the GI database, then prints. Afterwards it closes the
        /// recordset, the connection and the PS output before checking the result. The output path
        /// is the local temporary-files folder followed by vszFileNamePSFrm from strArg.
        /// </summary>
        public void LancerImpressionPerformancesPS(ConstantsTypes.StruArg strArgArg)
        {
            var szFileNamePSDestination = default(string);
            var szMess = default(string);

            ConstantsTypes.StruTempsDuSite strTempsDuSiteLoc = new ConstantsTypes.StruTempsDuSite(ArgumentsDAO, ClassesDAO);

            var AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // Initialize comes first, then the two setters. strArg and strDecimalisation are read
            // later, when building the path and rounding every money amount.
            strTempsDuSiteLoc.Initialize();

            strTempsDuSiteLoc.SetCodeAppliEleFactAndStruArg(strArgArg);
            strTempsDuSiteLoc.SetCodePaysAndDecimalesForMonnaie();

            // The temporary table is filled here, before the query in OpenRecordSetPerfPS reads
            // it.
            ClassesDAO.Tgi21.LancerRemplirTempPerfFactWithStruArg(strArgArg);

            szFileNamePSDestination = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            szFileNamePSDestination += strTempsDuSiteLoc.strArg.strArgTrait.vszFileNamePSFrm;
           
            // The temporary-files folder is created before its path is stored as the destination
            // used by every EcrireFichierPSTransforme call.
            ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            strTempsDuSiteLoc.strImprPS.szPathFileNamePSDestination = szFileNamePSDestination;

            // The filter settings read throughout the print come from ArgumentsDAO.strFiltrePrcp01
            // through AppliFiltrePrcp01: sort criterion, dossier grouping, detail option, page
            // break and period.
            strTempsDuSiteLoc.strFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
           
            // Both progress counters start at 0, so the first progress refresh comes at row 56.
            strTempsDuSiteLoc.lCpteur = 0;
            strTempsDuSiteLoc.lCpteurBis = 0;

            // The connection must be open before OpenRecordSetPerfPS runs its query.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteLoc.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, 0);

            OpenRecordSetPerfPS(ref strTempsDuSiteLoc);
            ImprimerPerfPS(ref strTempsDuSiteLoc);

            // The recordset and connection are closed before the PS output is closed, and the
            // output is closed before its existence and size are checked.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTempsDuSiteLoc.rcdTempsADO);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteLoc.strArg.strTbaSql);

            ClassesDAO.ImprFact01.FermerFichierPSTransforme(ref strTempsDuSiteLoc.strImprPS);
           
            // When bTesteExisteFichierTaille returns false for the finished output, the user is
            // shown a dialog saying there is no data to display.
            if (ClassesDAO.Library.bTesteExisteFichierTaille(strTempsDuSiteLoc.strImprPS.szPathFileNamePSDestination, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog) == false)
            {
                szMess = "Aucune donnée à afficher.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
            }
        }
    }
}
