/*
 * Builds a per-file summary of invoiced and produced amounts in the temporary table
 * TempGrdLivColSyn, so that other tools can link to it. The two Lancer entry points put a filter
 * and a StruArg into a fresh StruTraitTgl and call RemplirTempGrandLivCollMoisSynthese. That
 * method empties the table and, for each of four successive periods, runs nine field passes. Each
 * pass builds a grouped SELECT from szRenvQrySelectForTsn and the shared WHERE from
 * szRenvQryWhereLfaProPourTsn, then finds or creates one row per file and adds or subtracts that
 * file's total. The margin columns and labels are filled after the last period. A second public
 * path, RemplirTempGrdLivColSynDossierWithProOrFac, reads production or invoice rows in key order
 * and writes one row per group of equal keys; all run state travels in the StruTraitTgl passed by
 * reference.
 */
using Microsoft.VisualBasic;
using System;
using ADODB;

using BillingDAO.ConstantsTypes;

using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Holds no run data of its own apart from the injected holders. Dates, counters, recordsets
    /// and filters all live in the StruTraitTgl that each method receives by reference, so one
    /// struct must be threaded through all the calls of a single run.
    /// </summary>
    public class Tgi20
    {
        // Shortcuts
        #region Shortcuts
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Every database, formatting and helper call in this class goes through this holder
        /// (Library, CopyLibrary, LibraryBdd, Tgi13, Tgi37 and others). The constructor is the only
        /// place in this class that sets it.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Built in the constructor from the same two objects that the class receives.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion

        // Constructor
        #region "  Constructeur de la classe  "

        public Tgi20(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Both objects are kept as given. ArgumentsDAO feeds the on-screen counter and the
            // shared filter, and ClassesDAO is used for all data access.
            ArgumentsDAO            = myArgumentsDAO;
            ClassesDAO              = myClassesDAO;
            // Created here from the same two arguments, after the two properties above are
            // assigned.
            RenvQrySelectCtrl01     = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        #endregion
        #region    private string szRenvQryWhereLfaProPourTsn(ref StruTraitTgl strTraitTglArg, string szTableNameArg, string szFieldNameArg, bool bFactArg)
        // Renvoie le where en fonction des filtres séléctionnés
        private string szRenvQryWhereLfaProPourTsn(ref StruTraitTgl strTraitTglArg, string szTableNameArg, string szFieldNameArg, bool bFactArg)
        {
            // The clause is returned without the Where keyword. szRenvQrySelectForTsn writes
            // "Where" just before inserting it.
            string szRenvQryWhereLfaProPourTsnRet = "";
            // The table-name prefix is used only in the Production branch. The invoice branch
            // names Factures.facDate directly.
            string txtPrefEtat = szTableNameArg + ".";
            string szTableNameUCase = Strings.UCase(szTableNameArg);

            // The table name is compared case-insensitively. Production filters on proDate, while
            // invoice lines filter on the invoice date in Factures, so the caller must join
            // Factures. Any other name yields no date clause, and later clauses would then start
            // with " And ".
            if (szTableNameUCase == Strings.UCase("Production"))
            {
                // Both ends of the range are inclusive and are turned into SQL Server date
                // literals by szRenvDateSQLSqlSrvr. With vDateDeb01 on 1 January and vDateFin01 on
                // 31 December, the clause reads Production.proDate >= (start literal) And
                // Production.proDate <= (end literal).
                szRenvQryWhereLfaProPourTsnRet = txtPrefEtat + "proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTraitTglArg.vDateDeb01, false);
                szRenvQryWhereLfaProPourTsnRet += " And ";
                szRenvQryWhereLfaProPourTsnRet += txtPrefEtat + "proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTraitTglArg.vDateFin01, false);
            }
            else if (szTableNameUCase == Strings.UCase("LignesFactures"))
            {
                // The bounds here are the same vDateDeb01/vDateFin01 as in the production branch.
                // The invoice side and the production side of one pass therefore cover the same
                // period.
                szRenvQryWhereLfaProPourTsnRet = "Factures.facDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTraitTglArg.vDateDeb01, false);
                szRenvQryWhereLfaProPourTsnRet += " And ";
                szRenvQryWhereLfaProPourTsnRet += "Factures.facDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTraitTglArg.vDateFin01, false);
            }
            else
            {
                // Leaves the clause empty, so that the filters below are appended to an empty
                // string.
                szRenvQryWhereLfaProPourTsnRet = "";
            }

            // This clause and the vintage "= value" clause and the archive clauses append " And "
            // directly. They rely on a non-empty date clause being in front of them. The other
            // filters go through AjoutAndSqlWhereFrm.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm))
            {
                // Missions is the alias that every SELECT in szRenvQrySelectForTsn gives to the
                // view viewMissions03. This column, and the other Missions.* columns below, must
                // therefore exist in that view.
                szRenvQryWhereLfaProPourTsnRet += " And ";
                szRenvQryWhereLfaProPourTsnRet += "Missions.grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            }

            // Value 2 filters on one code and value 3 on a range whose ends are each optional. Any
            // other value adds no filter. The same pattern holds for billing group, mission and
            // vintage.
            if (strTraitTglArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier != null)
            {
                // A null selector skips the whole block. In C#, a non-null value other than 2 or 3
                // falls through to default and adds nothing.
                switch (strTraitTglArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
                {
                    case 2:
                        // With selector 2 but an empty or null single code, no condition is added
                        // and every file passes this filter.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier))
                        {
                            // The helper gets the clause by reference so that it can put a
                            // separator in front of the condition that is appended next.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereLfaProPourTsnRet);
                            szRenvQryWhereLfaProPourTsnRet += "Missions.misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                        }
                        break;
                    case 3:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereLfaProPourTsnRet);
                            // Only the lower bound is set here. For example, with
                            // vszCodeDossierDeb set and vszCodeDossierFin empty, only
                            // "Missions.misCodeDossier >= (literal)" is added and the range stays
                            // open above.
                            szRenvQryWhereLfaProPourTsnRet += "Missions.misCodeDossier >=" + System.Convert.ToString(Strings.Space(1)) + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                        }

                        // This bound is tested on its own, apart from the lower bound. With both
                        // ends set, the two conditions together form an inclusive range. With
                        // neither set, case 3 adds nothing.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereLfaProPourTsnRet);
                            szRenvQryWhereLfaProPourTsnRet += "Missions.misCodeDossier <=" + System.Convert.ToString(Strings.Space(1)) + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                        }
                        break;
                    default:
                        break;
                }
            }

            // The billing-group filter follows the same 2/3 pattern as the file filter, on
            // Missions.grpCodeGroupe.
            if (strTraitTglArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact != null)
            {
                switch (strTraitTglArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact)
                {
                    case 2:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereLfaProPourTsnRet);
                            // Exact match on the billing group code. The value is quoted by
                            // szRenvChaineSQL, as all the string filters in this method are.
                            szRenvQryWhereLfaProPourTsnRet += "Missions.grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation, false);
                        }
                        break;
                    case 3:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereLfaProPourTsnRet);
                            // Lower end of the billing-group range, added only when its value is
                            // present.
                            szRenvQryWhereLfaProPourTsnRet += "Missions.grpCodeGroupe >=" + System.Convert.ToString(Strings.Space(1)) + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereLfaProPourTsnRet);
                            // Upper end of the billing-group range, tested apart from the lower
                            // end.
                            szRenvQryWhereLfaProPourTsnRet += "Missions.grpCodeGroupe <=" + System.Convert.ToString(Strings.Space(1)) + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin, false);
                        }
                        break;
                    default:
                        break;
                }
            }

            // The mission filter follows the same pattern, on the column Missions.micCodeMission.
            if (strTraitTglArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission != null)
            {
                switch (strTraitTglArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission)
                {
                    case 2:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereLfaProPourTsnRet);
                            // Exact match on the mission code when selector 2 is chosen and a code
                            // was entered.
                            szRenvQryWhereLfaProPourTsnRet += "Missions.micCodeMission = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission, false);
                        }
                        break;
                    case 3:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereLfaProPourTsnRet);
                            // Lower end of the mission range. Strings.Space(1) puts one space
                            // between the operator and the literal.
                            szRenvQryWhereLfaProPourTsnRet += "Missions.micCodeMission >=" + System.Convert.ToString(Strings.Space(1)) + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereLfaProPourTsnRet);
                            // Upper end of the mission range. It can stand alone when only the end
                            // value was entered.
                            szRenvQryWhereLfaProPourTsnRet += "Missions.micCodeMission <=" + System.Convert.ToString(Strings.Space(1)) + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin, false);
                        }
                        break;
                    default:
                        break;
                }
            }

            // The vintage filter works on Missions.misCodeMillesime. Its range case goes through
            // AjoutAndSqlWhereFrm like the other filters.
            if (strTraitTglArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime != null)
            {
                switch (strTraitTglArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime)
                {
                    case 2:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm))
                        {
                            szRenvQryWhereLfaProPourTsnRet += " And ";
                            szRenvQryWhereLfaProPourTsnRet += "Missions.misCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm, false);
                        }
                        break;
                    case 3:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereLfaProPourTsnRet);
                            // Lower end of the vintage range, added only when the start value was
                            // entered.
                            szRenvQryWhereLfaProPourTsnRet += "Missions.misCodeMillesime >=" + System.Convert.ToString(Strings.Space(1)) + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereLfaProPourTsnRet);
                            // Upper end of the vintage range, checked on its own.
                            szRenvQryWhereLfaProPourTsnRet += "Missions.misCodeMillesime <=" + System.Convert.ToString(Strings.Space(1)) + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm, false);
                        }
                        break;
                    default:
                        break;
                }
            }

            // Value 1 keeps files that are not archived and value 2 keeps archived ones. A NULL
            // flag counts as not archived. Any other value applies no filter.
            if (strTraitTglArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive != null)
            {
                // The archive flag belongs to Dossiers. Every SELECT built below joins Dossiers on
                // Missions.misNoEnregDos, so this column is reachable in each query.
                switch (strTraitTglArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive)
                {
                    case 1:
                        szRenvQryWhereLfaProPourTsnRet += " And ";
                        // The literal 0 comes from szRenvNbreSQLInteger and is compared with the
                        // flag after IsNull. A row whose flag is NULL is therefore kept by value 1
                        // and dropped by value 2.
                        szRenvQryWhereLfaProPourTsnRet += "IsNull(Dossiers.dosArchive, 0)=" + System.Convert.ToString(Strings.Space(1)) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                    case 2:
                        szRenvQryWhereLfaProPourTsnRet += " And ";
                        szRenvQryWhereLfaProPourTsnRet += "IsNull(Dossiers.dosArchive, 0)<>" + System.Convert.ToString(Strings.Space(1)) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                    default:
                        break;
                }
            }

            // The finished clause has the date range first and the optional filters after it, in a
            // fixed order: entity, file, billing group, mission, vintage, archive.
            return szRenvQryWhereLfaProPourTsnRet;
        }

        #endregion
        #region    private string szRenvQrySelectForTsn(ref StruTraitTgl strTraitTglArg, ref string szFieldNameArg, ref bool bFactArg)
        // Renvoie le string Query Select pour cumul suivant articles à un poste donné
        // De façon à MAJ la table TempGrandLivColSyn
        private string szRenvQrySelectForTsn(ref StruTraitTgl strTraitTglArg, ref string szFieldNameArg, ref bool bFactArg)
        {
            // Every query built here returns the same three columns, misCodeDossier, misNoEnregDos
            // and tot01, with one row per file. RemplirTempGrdLivColSynUnField reads exactly these
            // names.
            string szRenvQrySelectForTsnRet = "";

            // Field names are matched case-insensitively. A name not listed here returns an empty
            // query, which the caller then tries to open.
            if (Strings.UCase(szFieldNameArg) == Strings.UCase("tsnTotFactureECAN"))
            {
                // bFactArg picks the source for the invoiced total: invoice lines when true. When
                // false it reads the sale value of the AN/FAE or 'EC' production, which the caller
                // subtracts.
                if (bFactArg)
                {
                    // Invoice amounts are summed per file from LignesFactures. The left joins keep
                    // lines with no matching mission, and those lines group under a NULL file code
                    // unless a Missions filter removes them.
                    szRenvQrySelectForTsnRet = "SELECT Missions.misCodeDossier, Missions.misNoEnregDos, sum(LignesFactures.lfaMontant) As tot01 ";
                    szRenvQrySelectForTsnRet += "From LignesFactures ";
                    szRenvQrySelectForTsnRet += "Left Join viewMissions03 As Missions On (Missions.misNoEnreg = LignesFactures.lfaNoEnregMis) ";
                    // Factures is joined so that the date clause on Factures.facDate, chosen by
                    // passing "LignesFactures" below, can be evaluated.
                    szRenvQrySelectForTsnRet += "Left Join Factures On (Factures.facNoEnreg = LignesFactures.lfaNoEnregFac) ";
                    szRenvQrySelectForTsnRet += "Left Join Dossiers On (Dossiers.dosNoEnreg = Missions.misNoEnregDos) ";
                    // The spaces on both sides keep "Where" apart from the preceding join text and
                    // from the first date condition.
                    szRenvQrySelectForTsnRet += Strings.Space(1) + "Where" + Strings.Space(1);
                    szRenvQrySelectForTsnRet += szRenvQryWhereLfaProPourTsn(ref strTraitTglArg, "LignesFactures", szFieldNameArg, bFactArg);
                    // Grouping on both the file code and the file's record number gives one result
                    // row per file for the period.
                    szRenvQrySelectForTsnRet += Strings.Space(1) + "Group By Missions.misCodeDossier, Missions.misNoEnregDos";
                }
                else
                {
                    // Production sale values are summed per file for the rows that this field
                    // subtracts from the invoiced total.
                    szRenvQrySelectForTsnRet = "SELECT Missions.misCodeDossier, Missions.misNoEnregDos, sum(Production.proPrixVenteTotal) As tot01 ";
                    szRenvQrySelectForTsnRet += "From Production ";
                    szRenvQrySelectForTsnRet += "Left Join viewMissions03 As Missions On (Missions.misNoEnreg = Production.proNoEnregMis) ";
                    szRenvQrySelectForTsnRet += "Left Join Dossiers On (Dossiers.dosNoEnreg = Missions.misNoEnregDos) ";
                    // CategorieFamille is joined only to test the category code in the condition
                    // appended after the shared WHERE.
                    szRenvQrySelectForTsnRet += "Left Join CategorieFamille On (CategorieFamille.cafNoEnreg = Production.proNoEnregCaf) ";
                    szRenvQrySelectForTsnRet += Strings.Space(1) + "Where" + Strings.Space(1);
                    szRenvQrySelectForTsnRet += szRenvQryWhereLfaProPourTsn(ref strTraitTglArg, "Production", szFieldNameArg, bFactArg);
                    // The extra condition follows the shared clause with its own And. The
                    // parentheses on the next line keep its Or inside it. Without them, "dates And
                    // ... Or 'EC'" would match any 'EC' row, whatever its dates or filters.
                    szRenvQrySelectForTsnRet += Strings.Space(1) + "And" + Strings.Space(1);
                    szRenvQrySelectForTsnRet += "(CategorieFamille.cafCodeCategorie In ('AN', 'FAE') Or Production.proEtatEnCours = 'EC')";
                    szRenvQrySelectForTsnRet += Strings.Space(1) + "Group By Missions.misCodeDossier, Missions.misNoEnregDos";
                }
            }
            else if (Strings.UCase(szFieldNameArg) == Strings.UCase("tsnTotHeures"))
            {
                // Hours count only rows in category TP.
                szRenvQrySelectForTsnRet = "SELECT Missions.misCodeDossier, Missions.misNoEnregDos, sum(Production.proNombre) As tot01 ";
                // Hours come from Production.proNombre and use the same joins and shared WHERE as
                // the production amount queries.
                szRenvQrySelectForTsnRet += "From Production ";
                szRenvQrySelectForTsnRet += "Left Join viewMissions03 As Missions On (Missions.misNoEnreg = Production.proNoEnregMis) ";
                szRenvQrySelectForTsnRet += "Left Join Dossiers On (Dossiers.dosNoEnreg = Missions.misNoEnregDos) ";
                szRenvQrySelectForTsnRet += "Left Join CategorieFamille On (CategorieFamille.cafNoEnreg = Production.proNoEnregCaf) ";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Where" + Strings.Space(1);
                szRenvQrySelectForTsnRet += szRenvQryWhereLfaProPourTsn(ref strTraitTglArg, "Production", szFieldNameArg, bFactArg);
                szRenvQrySelectForTsnRet += Strings.Space(1) + "And" + Strings.Space(1);
                // An equality test against 'TP' also drops rows whose category is NULL or has no
                // CategorieFamille match, because SQL comparisons with NULL are not true.
                szRenvQrySelectForTsnRet += "CategorieFamille.cafCodeCategorie = 'TP'";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Group By Missions.misCodeDossier, Missions.misNoEnregDos";
            }
            else if (Strings.UCase(szFieldNameArg) == Strings.UCase("tsnTotMtV_TP"))
            {
                // Same rows as tsnTotHeures, the TP category, but the sale value is summed instead
                // of the quantity.
                szRenvQrySelectForTsnRet = "SELECT Missions.misCodeDossier, Missions.misNoEnregDos, sum(Production.proPrixVenteTotal) As tot01 ";
                szRenvQrySelectForTsnRet += "From Production ";
                szRenvQrySelectForTsnRet += "Left Join viewMissions03 As Missions On (Missions.misNoEnreg = Production.proNoEnregMis) ";
                szRenvQrySelectForTsnRet += "Left Join Dossiers On (Dossiers.dosNoEnreg = Missions.misNoEnregDos) ";
                szRenvQrySelectForTsnRet += "Left Join CategorieFamille On (CategorieFamille.cafNoEnreg = Production.proNoEnregCaf) ";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Where" + Strings.Space(1);
                szRenvQrySelectForTsnRet += szRenvQryWhereLfaProPourTsn(ref strTraitTglArg, "Production", szFieldNameArg, bFactArg);
                szRenvQrySelectForTsnRet += Strings.Space(1) + "And" + Strings.Space(1);
                szRenvQrySelectForTsnRet += "CategorieFamille.cafCodeCategorie = 'TP'";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Group By Missions.misCodeDossier, Missions.misNoEnregDos";
            }
            else if (Strings.UCase(szFieldNameArg) == Strings.UCase("tsnTotMtRevient_TP"))
            {
                // Same TP rows again, summing the cost value proPrixRevientTotal.
                szRenvQrySelectForTsnRet = "SELECT Missions.misCodeDossier, Missions.misNoEnregDos, sum(Production.proPrixRevientTotal) As tot01 ";
                szRenvQrySelectForTsnRet += "From Production ";
                szRenvQrySelectForTsnRet += "Left Join viewMissions03 As Missions On (Missions.misNoEnreg = Production.proNoEnregMis) ";
                szRenvQrySelectForTsnRet += "Left Join Dossiers On (Dossiers.dosNoEnreg = Missions.misNoEnregDos) ";
                szRenvQrySelectForTsnRet += "Left Join CategorieFamille On (CategorieFamille.cafNoEnreg = Production.proNoEnregCaf) ";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Where" + Strings.Space(1);
                szRenvQrySelectForTsnRet += szRenvQryWhereLfaProPourTsn(ref strTraitTglArg, "Production", szFieldNameArg, bFactArg);
                szRenvQrySelectForTsnRet += Strings.Space(1) + "And" + Strings.Space(1);
                szRenvQrySelectForTsnRet += "CategorieFamille.cafCodeCategorie = 'TP'";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Group By Missions.misCodeDossier, Missions.misNoEnregDos";
            }
            else if (Strings.UCase(szFieldNameArg) == Strings.UCase("tsnTotMtV_FMKMFD"))
            {
                // Sale value for the three categories FM, KM and FD, grouped per file.
                szRenvQrySelectForTsnRet = "SELECT Missions.misCodeDossier, Missions.misNoEnregDos, sum(Production.proPrixVenteTotal) As tot01 ";
                szRenvQrySelectForTsnRet += "From Production ";
                szRenvQrySelectForTsnRet += "Left Join viewMissions03 As Missions On (Missions.misNoEnreg = Production.proNoEnregMis) ";
                szRenvQrySelectForTsnRet += "Left Join Dossiers On (Dossiers.dosNoEnreg = Missions.misNoEnregDos) ";
                szRenvQrySelectForTsnRet += "Left Join CategorieFamille On (CategorieFamille.cafNoEnreg = Production.proNoEnregCaf) ";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Where" + Strings.Space(1);
                szRenvQrySelectForTsnRet += szRenvQryWhereLfaProPourTsn(ref strTraitTglArg, "Production", szFieldNameArg, bFactArg);
                szRenvQrySelectForTsnRet += Strings.Space(1) + "And" + Strings.Space(1);
                szRenvQrySelectForTsnRet += "CategorieFamille.cafCodeCategorie In ('FM', 'KM', 'FD')";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Group By Missions.misCodeDossier, Missions.misNoEnregDos";
            }
            else if (Strings.UCase(szFieldNameArg) == Strings.UCase("tsnTotMtRevient_FMKMFD"))
            {
                // Cost value for the same three categories FM, KM and FD.
                szRenvQrySelectForTsnRet = "SELECT Missions.misCodeDossier, Missions.misNoEnregDos, sum(Production.proPrixRevientTotal) As tot01 ";
                szRenvQrySelectForTsnRet += "From Production ";
                szRenvQrySelectForTsnRet += "Left Join viewMissions03 As Missions On (Missions.misNoEnreg = Production.proNoEnregMis) ";
                szRenvQrySelectForTsnRet += "Left Join Dossiers On (Dossiers.dosNoEnreg = Missions.misNoEnregDos) ";
                szRenvQrySelectForTsnRet += "Left Join CategorieFamille On (CategorieFamille.cafNoEnreg = Production.proNoEnregCaf) ";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Where" + Strings.Space(1);
                szRenvQrySelectForTsnRet += szRenvQryWhereLfaProPourTsn(ref strTraitTglArg, "Production", szFieldNameArg, bFactArg);
                szRenvQrySelectForTsnRet += Strings.Space(1) + "And" + Strings.Space(1);
                szRenvQrySelectForTsnRet += "CategorieFamille.cafCodeCategorie In ('FM', 'KM', 'FD')";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Group By Missions.misCodeDossier, Missions.misNoEnregDos";
            }
            else if (Strings.UCase(szFieldNameArg) == Strings.UCase("tsnChargesTotalesVente"))
            {
                // Total charges leave out AN/FAE and rows marked 'EC', so they are the complement
                // of the rows subtracted from the invoiced total. A NULL state counts as not 'EC'.
                szRenvQrySelectForTsnRet = "SELECT Missions.misCodeDossier, Missions.misNoEnregDos, sum(Production.proPrixVenteTotal) As tot01 ";
                // Sale value of every production row outside the excluded set, per file.
                // CalculeChampCalculesTsn later subtracts it from the invoiced total.
                szRenvQrySelectForTsnRet += "From Production ";
                szRenvQrySelectForTsnRet += "Left Join viewMissions03 As Missions On (Missions.misNoEnreg = Production.proNoEnregMis) ";
                szRenvQrySelectForTsnRet += "Left Join Dossiers On (Dossiers.dosNoEnreg = Missions.misNoEnregDos) ";
                szRenvQrySelectForTsnRet += "Left Join CategorieFamille On (CategorieFamille.cafNoEnreg = Production.proNoEnregCaf) ";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Where" + Strings.Space(1);
                szRenvQrySelectForTsnRet += szRenvQryWhereLfaProPourTsn(ref strTraitTglArg, "Production", szFieldNameArg, bFactArg);
                szRenvQrySelectForTsnRet += Strings.Space(1) + "And" + Strings.Space(1);
                // Not In is not true for a NULL category either, so production rows without a
                // category are left out of the charge totals.
                szRenvQrySelectForTsnRet += "CategorieFamille.cafCodeCategorie Not In ('AN', 'FAE')";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "And" + Strings.Space(1);
                szRenvQrySelectForTsnRet += "IsNull(Production.proEtatEnCours, '') <> 'EC'";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Group By Missions.misCodeDossier, Missions.misNoEnregDos";
            }
            else if (Strings.UCase(szFieldNameArg) == Strings.UCase("tsnChargesTotalesRevient"))
            {
                // Cost-value counterpart of tsnChargesTotalesVente, with the same two exclusions.
                // CalculeChampCalculesTsn uses it for the cost-based margin.
                szRenvQrySelectForTsnRet = "SELECT Missions.misCodeDossier, Missions.misNoEnregDos, sum(Production.proPrixRevientTotal) As tot01 ";
                szRenvQrySelectForTsnRet += "From Production ";
                szRenvQrySelectForTsnRet += "Left Join viewMissions03 As Missions On (Missions.misNoEnreg = Production.proNoEnregMis) ";
                szRenvQrySelectForTsnRet += "Left Join Dossiers On (Dossiers.dosNoEnreg = Missions.misNoEnregDos) ";
                szRenvQrySelectForTsnRet += "Left Join CategorieFamille On (CategorieFamille.cafNoEnreg = Production.proNoEnregCaf) ";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Where" + Strings.Space(1);
                szRenvQrySelectForTsnRet += szRenvQryWhereLfaProPourTsn(ref strTraitTglArg, "Production", szFieldNameArg, bFactArg);
                szRenvQrySelectForTsnRet += Strings.Space(1) + "And" + Strings.Space(1);
                szRenvQrySelectForTsnRet += "CategorieFamille.cafCodeCategorie Not In ('AN', 'FAE')";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "And" + Strings.Space(1);
                szRenvQrySelectForTsnRet += "IsNull(Production.proEtatEnCours, '') <> 'EC'";
                szRenvQrySelectForTsnRet += Strings.Space(1) + "Group By Missions.misCodeDossier, Missions.misNoEnregDos";
            }

            return szRenvQrySelectForTsnRet;
        }

        #endregion
        #region private void MajChampNumTsn(ref StruTraitTgl strTraitTglArg, string szFieldNameArg, double? vlfValArg, bool bPlusArg)
        // MAJ d'un champ donné de la table TempGrandLivColSyn
        // szFieldNameArg => Nom donné au spools en clair sur l'écran d'aperçu
        private void MajChampNumTsn(ref StruTraitTgl strTraitTglArg, string szFieldNameArg, double? vlfValArg, bool bPlusArg)
        {
            // Declared outside the try so that the catch can pass the SQL text built so far to the
            // error helper.
            string szChaineSql_001 = string.Empty;

            try
            {
                // The field name is spliced into the statement as a column name, so it must be an
                // existing column of TempGrdLivColSyn. The names used by
                // RemplirTempGrandLivCollMoisSynthese are.
                szChaineSql_001 = "Update TempGrdLivColSyn Set ";
                szChaineSql_001 += szFieldNameArg + Strings.Space(1) + "=" + Strings.Space(1);

                if (bPlusArg)
                {
                    // The column is accumulated, not overwritten, with NULL counted as 0. This
                    // lets several calls, and signed calls, combine into one figure. bPlusArg
                    // false subtracts the value.
                    szChaineSql_001 += "IsNull(" + szFieldNameArg + ", 0)" + Strings.Space(1) + "+" + Strings.Space(1);
                }
                else
                {
                    // Example: the column holds 1000 and the value is 300, with bPlusArg false,
                    // giving 1000 - 300 = 700. If the column is still NULL, the result is 0 - 300
                    // = -300.
                    szChaineSql_001 += "IsNull(" + szFieldNameArg + ", 0)" + Strings.Space(1) + "-" + Strings.Space(1);
                }

                // A NULL total becomes 0, formatted with the currency's number of decimals.
                szChaineSql_001 += ClassesDAO.Library.szRenvNbreSQLDouble((double?)ClassesDAO.CopyLibrary.lfNullZero(vlfValArg), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                // The table WHERE is appended straight after the number literal, and "And" is
                // added right after it. The helper's string must therefore carry its own leading
                // space and Where keyword.
                szChaineSql_001 += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strTraitTglArg.strArg, "TempGrdLivColSyn");
                szChaineSql_001 += Strings.Space(1) + "And" + Strings.Space(1);
                // Only the row chosen by the last AjoutEnregTempGrdLivColSyn call is touched,
                // through vlNoEnregTsnMaj. That method must run first for the same file.
                szChaineSql_001 += "tsnNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strTraitTglArg.vlNoEnregTsnMaj, false);

                // The statement runs on the connection held in strArg.strTbaSql, which
                // RemplirTempGrandLivCollMoisSynthese opens before any field pass.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szChaineSql_001, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception excep)
            {
                // The exception is passed to the error helper with the failing SQL and is not
                // rethrown. The calling loop then goes on with the next grouped row.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "MajChampNumTsn", szChaineSql_001, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        #endregion

        #region private void CalculeChampCalculesTsn(ref StruTraitTgl strTraitTglArg)
        /// <summary>
        /// Derives four margin columns from totals already summed into TempGrdLivColSyn. It reads
        /// only that table and writes each column with its own UPDATE.
        /// </summary>
        private void CalculeChampCalculesTsn(ref StruTraitTgl strTraitTglArg)
        {
            string szChaineSql_001 = string.Empty;

            try
            {
                // The margin is invoiced total minus charges at sale value, with NULL read as 0.
                // This update covers every row of this station, including rows with no invoicing.
                szChaineSql_001 = "Update TempGrdLivColSyn Set tsnEcartTotalVente = ";
                // Example: a row with no invoicing (NULL) and sale charges of 150 gets 0 - 150 =
                // -150 as its margin. Its percentage, below, is not written.
                szChaineSql_001 += "IsNull(tsnTotFactureECAN, 0) - IsNull(tsnChargesTotalesVente, 0)";
                szChaineSql_001 += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strTraitTglArg.strArg, "TempGrdLivColSyn");
                // Each UPDATE runs on its own. The percentage statements recompute the difference
                // rather than reading tsnEcartTotalVente back.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szChaineSql_001, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                // The percentage is written only where the invoiced total is non-zero, which
                // avoids dividing by zero. Rows with no invoicing keep whatever value the column
                // already holds. Example: invoiced 800 and charges 600 give 100 × 200 / 800 = 25,
                // assuming the SQL function returns 100.
                szChaineSql_001 = "Update TempGrdLivColSyn Set tsnEcartPourcentageVente = (dbo.lfGIRenv100Pourcent() * ";
                szChaineSql_001 += "(IsNull(tsnTotFactureECAN, 0) - IsNull(tsnChargesTotalesVente, 0)) / ";
                szChaineSql_001 += "IsNull(tsnTotFactureECAN, 0))";
                // The station WHERE from the helper comes first, and the non-zero test is joined
                // to it with And.
                szChaineSql_001 += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strTraitTglArg.strArg, "TempGrdLivColSyn");
                szChaineSql_001 += Strings.Space(1) + "And" + Strings.Space(1);
                szChaineSql_001 += "IsNull(tsnTotFactureECAN, 0) <> 0";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szChaineSql_001, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                // Same margin as above, but charges are taken at cost value
                // (tsnChargesTotalesRevient) instead of sale value.
                szChaineSql_001 = "Update TempGrdLivColSyn Set tsnEcartTotalRevient = ";
                // Example: invoiced 800 and cost charges 400 give a margin of 400. The percentage
                // below is then 400 / 800 = 0.5, scaled by dbo.lfGIRenv100Pourcent().
                szChaineSql_001 += "IsNull(tsnTotFactureECAN, 0) - IsNull(tsnChargesTotalesRevient, 0)";
                szChaineSql_001 += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strTraitTglArg.strArg, "TempGrdLivColSyn");
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szChaineSql_001, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                // Cost-based percentage, built the same way as the sale-based one above.
                szChaineSql_001 = "Update TempGrdLivColSyn Set tsnEcartPourcentageRevient = (dbo.lfGIRenv100Pourcent() * ";
                szChaineSql_001 += "(IsNull(tsnTotFactureECAN, 0) - IsNull(tsnChargesTotalesRevient, 0)) / ";
                szChaineSql_001 += "IsNull(tsnTotFactureECAN, 0))";
                szChaineSql_001 += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strTraitTglArg.strArg, "TempGrdLivColSyn");
                szChaineSql_001 += Strings.Space(1) + "And" + Strings.Space(1);
                // The same zero guard as for the sale percentage. Rows with no invoicing keep
                // their previous cost percentage.
                szChaineSql_001 += "IsNull(tsnTotFactureECAN, 0) <> 0";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szChaineSql_001, strTraitTglArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception excep)
            {
                // If one UPDATE throws, the later ones in this method are skipped. The error
                // helper receives the statement that failed.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "CalculeChampCalculesTsn", szChaineSql_001, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        #endregion
        #region private void AjoutEnregTempGrdLivColSyn(ref StruTraitTgl strTraitTglArg, string vszCodeDossierArg)
        /// <summary>
        /// Finds or creates the TempGrdLivColSyn row for one file in the current period. Its number
        /// is left in strTraitTglArg.vlNoEnregTsnMaj for the MajChampNumTsn call that follows.
        /// </summary>
        private void AjoutEnregTempGrdLivColSyn(ref StruTraitTgl strTraitTglArg, string vszCodeDossierArg)
        {
            // A new recordset is opened and closed on each call, once per grouped row of each
            // field pass.
            Recordset rcdArgumentADO = new Recordset();
            string szChaineSql_001 = string.Empty;

            try
            {
                szChaineSql_001 = "Select * From TempGrdLivColSyn";
                szChaineSql_001 += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strTraitTglArg.strArg, "TempGrdLivColSyn");
                szChaineSql_001 += Strings.Space(1) + "And" + Strings.Space(1);
                // The period is matched by exact equality with the dates written when the row was
                // created. Both come from vDateDeb01/vDateFin01 of the current pass, so every
                // field pass of one period lands on the same rows.
                szChaineSql_001 += "tsnDateDebut = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTraitTglArg.vDateDeb01, false);
                szChaineSql_001 += Strings.Space(1) + "And" + Strings.Space(1);
                szChaineSql_001 += "tsnDateFin = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTraitTglArg.vDateFin01, false);
                szChaineSql_001 += Strings.Space(1) + "And" + Strings.Space(1);
                // The file code is quoted by szRenvChaineSQL and compared exactly, so codes that
                // differ only in spacing make separate rows.
                szChaineSql_001 += "tsnCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeDossierArg, false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdArgumentADO, szChaineSql_001, strTraitTglArg.strArg);

                // A row is created only when none exists for this station, this period and this
                // file. Otherwise the existing row number is reused, so repeated field passes add
                // into one row per file and period.
                if (rcdArgumentADO.RecordCount == 0)
                {
                    // The row number comes from a counter held in the struct and raised before
                    // use. It is unique only within this run, since the table was emptied at the
                    // start.
                    strTraitTglArg.lNoEnregTsnAdd += 1;
                    strTraitTglArg.vlNoEnregTsnMaj = strTraitTglArg.lNoEnregTsnAdd;
                    // The new row gets only its key columns. The total columns are left unset, and
                    // MajChampNumTsn reads a NULL column as 0 when it adds to it.
                    rcdArgumentADO.AddNew(); //  Add New

                    // The station value stored here comes from strArg.GetUserIdCoalaFrm().
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArgumentADO, "tsnNoPoste", strTraitTglArg.strArg.GetUserIdCoalaFrm());
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArgumentADO, "tsnNoEnreg", strTraitTglArg.lNoEnregTsnAdd);
                    ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArgumentADO, "tsnDateDebut", strTraitTglArg.vDateDeb01);
                    ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArgumentADO, "tsnDateFin", strTraitTglArg.vDateFin01);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArgumentADO, "tsnCodeDossier", vszCodeDossierArg);
                    // Writes the new row at once, so the UPDATE in MajChampNumTsn can find it by
                    // tsnNoEnreg.
                    rcdArgumentADO.Update();
                }
                else
                {
                    // If more than one row matches the key, the first one read is the one updated.
                    rcdArgumentADO.MoveFirst();
                    // A NULL row number is read as 0. Later updates would then target tsnNoEnreg =
                    // 0.
                    strTraitTglArg.vlNoEnregTsnMaj = (int)ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArgumentADO, "tsnNoEnreg"));
                }

                // Closed on the normal path, after either branch.
                rcdArgumentADO.Close();
            }
            catch (Exception excep)
            {
                // Not rethrown. vlNoEnregTsnMaj keeps whatever value it held before this call.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "AjoutEnregTempGrdLivColSyn", szChaineSql_001, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        #endregion

        #region private void RemplirTempGrdLivColSynUnField(ref StruTraitTgl strTraitTglArg, string szFieldNameArg, bool bFactArg, bool bPlusArg)
        // Remplit un champs donné de la table temporaire TempGrdLivColSyn
        private void RemplirTempGrdLivColSynUnField(ref StruTraitTgl strTraitTglArg, string szFieldNameArg, bool bFactArg, bool bPlusArg)
        {
            int iCpteBis;
            int iCpte;
            string szCpteurInFrmMain01;
            bool bFinBcle;
            string szChaineSql_001;
            // This method has no try block, so an exception from opening the query propagates to
            // the catch in RemplirTempGrandLivCollMoisSynthese and ends the remaining passes
            // there.
            Recordset rcdArgumentADO = new Recordset();

            // The builder takes the field name and flag by ref but never assigns them, so they
            // keep the values given by the caller.
            szChaineSql_001 = szRenvQrySelectForTsn(ref strTraitTglArg, ref szFieldNameArg, ref bFactArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdArgumentADO, szChaineSql_001, strTraitTglArg.strArg);

            // An empty result leaves the table untouched for this field and period. Files with no
            // matching rows get no row from this pass.
            if (rcdArgumentADO.RecordCount > 0)
            {
                iCpteBis = -10000;
                iCpte = 0;
                rcdArgumentADO.MoveFirst();
                bFinBcle = false;

                while (!bFinBcle)
                {
                    if (!rcdArgumentADO.EOF)
                    {
                        // iCpte counts the grouped rows read, that is, the files processed in this
                        // pass. It is used only for the counter shown on screen.
                        iCpte += 1;

                        // Each grouped row first finds or creates the summary row for its file.
                        // Only then does it add its total, and this order is required by
                        // MajChampNumTsn.
                        AjoutEnregTempGrdLivColSyn(ref strTraitTglArg, ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArgumentADO, "misCodeDossier"));
                        // In SQL, a group whose amounts are all NULL sums to NULL. MajChampNumTsn
                        // then adds or subtracts 0 for it.
                        MajChampNumTsn(ref strTraitTglArg, szFieldNameArg, ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArgumentADO, "tot01"), bPlusArg);

                        // The on-screen counter is refreshed at most once per 100 rows. Starting
                        // at -10000 forces a refresh on the first row.
                        if (iCpte > iCpteBis + 100)
                        {
                            // Example: the counter shows "tsnTotHeures 1" on the first row, then
                            // refreshes at rows 102, 203 and so on, since each refresh needs iCpte
                            // above the last shown value plus 100.
                            szCpteurInFrmMain01 = szFieldNameArg + " " + System.Convert.ToString(iCpte);
                            ArgumentsDAO.AffCompteurInFrmMain01(szCpteurInFrmMain01);
                            iCpteBis = iCpte;
                        }

                        rcdArgumentADO.MoveNext();
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }

            // Closed whether or not any rows were read.
            rcdArgumentADO.Close();
        }

        #endregion
        #region private void AjoutEnregDansTsn01(ref StruTraitTgl strTraitTglArg)
        /// <summary>
        /// Saves the group held in strRuptTgl. In production mode it adds a row through the
        /// destination recordset strRcdDestTsn. In invoice mode it first tries to fold the amount
        /// into a row with the same keys.
        /// </summary>
        private void AjoutEnregDansTsn01(ref StruTraitTgl strTraitTglArg)
        {
            string szCodeFromMois;
            string szCodeFromAnnee;
            Recordset rcdArgumentADO = new Recordset();

            // The row counter is raised even when the amount is merged into an existing row.
            // Numbers can therefore have gaps.
            strTraitTglArg.lNoEnregTsnAdd += 1;
            bool bTestCond001;

            // In production mode every group becomes a new row. In invoice mode the amount is
            // first merged into an existing row with the same file, date and vintage.
            if (strTraitTglArg.strRuptTgl.bProduction)
            {
                bTestCond001 = true;
            }
            else
            {
                // The lookup is limited by the station WHERE from the helper and matched on file,
                // invoice date and vintage. It does not use tsnNoEnreg.
                string szChaineSql_001 = "Select * From TempGrdLivColSyn";
                szChaineSql_001 += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strTraitTglArg.strArg, "TempGrdLivColSyn");
                szChaineSql_001 += Strings.Space(1) + "And" + Strings.Space(1);
                szChaineSql_001 += "tsnCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strRuptTgl.vszCodeDossier, false);
                szChaineSql_001 += Strings.Space(1) + "And" + Strings.Space(1);
                szChaineSql_001 += "tsnDateProdFact = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTraitTglArg.strRuptTgl.vDate, false);
                szChaineSql_001 += Strings.Space(1) + "And" + Strings.Space(1);
                szChaineSql_001 += "tsnCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strRuptTgl.vszCodeMillesime, false);
                // A local recordset is used for the lookup, separate from the destination
                // recordset strRcdDestTsn.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdArgumentADO, szChaineSql_001, strTraitTglArg.strArg);

                if (rcdArgumentADO.RecordCount > 0)
                {
                    rcdArgumentADO.MoveFirst();
                    // Example: the existing row holds 200 and the group amount is 50, so the row
                    // becomes 250. A NULL on either side counts as 0.
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArgumentADO, "tsnMontantFacture", ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArgumentADO, "tsnMontantFacture")) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTglArg.strRuptTgl.vlfMontantFacture));
                    rcdArgumentADO.Update();
                    // false means no new row is written for this group. Its amount now lives only
                    // in the row it was merged into.
                    bTestCond001 = false;
                }
                else
                {
                    bTestCond001 = true;
                }

                // Only the invoice branch opens this recordset, so only that branch closes it.
                rcdArgumentADO.Close();
            }

            if (bTestCond001)
            {
                // Starts the new row on the destination recordset. The setters below fill it, and
                // UpdateAfterAddNewRecordSetRcdDest completes it at the end of this block.
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTsn, strTraitTglArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnNoPoste", strTraitTglArg.strArg.GetUserIdCoalaFrm());
                // Uses the counter raised at the top of this call, so each written row gets the
                // number of the call that wrote it.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnNoEnreg", strTraitTglArg.lNoEnregTsnAdd);
                // tsnDateDebFrm and tsnDateFinFrm take the run's period. tsnDateProdFact, further
                // down, takes the group's own date.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnDateDebFrm", strTraitTglArg.vDateDeb01);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnDateFinFrm", strTraitTglArg.vDateFin01);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnCodeDossier", strTraitTglArg.strRuptTgl.vszCodeDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnCodeCollabo", strTraitTglArg.strRuptTgl.vszCodeCollabo);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnCodeProduit", strTraitTglArg.strRuptTgl.vszCodeProduitForTgl);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnNoEnregPrd", strTraitTglArg.strRuptTgl.vlNoEnregPrdForTgl);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnDateProdFact", strTraitTglArg.strRuptTgl.vDate);
                // In a given mode only one of these two amounts is set by InitCpteursFromTsn01 and
                // CumulFromTsn01. The other keeps the value it had after RazElementsRuptTsn01.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnMontantProduction", strTraitTglArg.strRuptTgl.vlfMontantProduction);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnMontantFacture", strTraitTglArg.strRuptTgl.vlfMontantFacture);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnCategorie", strTraitTglArg.strRuptTgl.vszCategorie);

                // tsnAnneeMois is built as year "/" month, the month padded to 2 digits and the
                // year to 4 digits. For example, March 2023 gives "2023/03". With no date the
                // value is just "/".
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.strRuptTgl.vDate))
                {
                    szCodeFromMois = ClassesDAO.CopyLibrary.szCompleteJMASMH(System.Convert.ToString(ClassesDAO.CopyLibrary.lMoisDate(strTraitTglArg.strRuptTgl.vDate)), 2);
                    szCodeFromAnnee = ClassesDAO.CopyLibrary.szCompleteJMASMH(ClassesDAO.Library.szRenvoieAnneeAAAA(strTraitTglArg.strRuptTgl.vDate), 4);
                }
                else
                {
                    szCodeFromMois = "";
                    szCodeFromAnnee = "";
                }

                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnAnneeMois", szCodeFromAnnee + "/" + szCodeFromMois);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnCodeMillesime", strTraitTglArg.strRuptTgl.vszCodeMillesime);
                // Hours are filled only for TP groups in production mode. Other groups write
                // whatever the reset left.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTsn.rcdDest, "tsnNombreHeures", strTraitTglArg.strRuptTgl.vlfNombreHeures);
                // Completes the row on the destination recordset, after all fields including
                // tsnAnneeMois have been set.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTsn, strTraitTglArg.strArg);
            }
        }
        #endregion

        #region private void InitCpteursFromTsn01(ref StruTraitTgl strTraitTglArg)
        /// <summary>
        /// Starts a new group from the current row of rcdOrigADO. It runs for the first row of each
        /// result set and again after each saved group.
        /// </summary>
        private void InitCpteursFromTsn01(ref StruTraitTgl strTraitTglArg)
        {
            // File and vintage are keys in both modes, and bTestAjoutFromTsn01 compares against
            // them.
            strTraitTglArg.strRuptTgl.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdOrigADO, "misCodeDossier");
            strTraitTglArg.strRuptTgl.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdOrigADO, "misCodeMillesime");

            if (strTraitTglArg.strRuptTgl.bProduction)
            {
                strTraitTglArg.strRuptTgl.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdOrigADO, "colCodeCollabo");
                // In production mode the date, category, product and staff member are all taken as
                // group keys.
                strTraitTglArg.strRuptTgl.vDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTglArg.rcdOrigADO, "proDate");
                strTraitTglArg.strRuptTgl.vszCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdOrigADO, "cafCodeCategorie");
                strTraitTglArg.strRuptTgl.vszCodeProduitForTgl = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdOrigADO, "prdCodeProduit");
                // The product record number is stored with the group but is not compared by
                // bTestAjoutFromTsn01.
                strTraitTglArg.strRuptTgl.vlNoEnregPrdForTgl = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTglArg.rcdOrigADO, "proNoEnregPrd");

                // Hours are kept only for rows in category TP, and other categories leave them
                // unset.
                if (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdOrigADO, "cafCodeCategorie") == "TP")
                {
                    strTraitTglArg.strRuptTgl.vlfNombreHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdOrigADO, "proNombre");
                }
            }
            else
            {
                // In invoice mode only the invoice date is taken here. Staff member, category and
                // product keep their reset values.
                strTraitTglArg.strRuptTgl.vDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTglArg.rcdOrigADO, "facDate");
            }

            if (!strTraitTglArg.strRuptTgl.bProduction)
            {
                // The group's amount starts from this row. Later rows of the same group are added
                // by CumulFromTsn01.
                strTraitTglArg.strRuptTgl.vlfMontantFacture = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdOrigADO, "lfaMontant");
            }
            else
            {
                // Production groups start from this row's sale value, which CumulFromTsn01 then
                // extends.
                strTraitTglArg.strRuptTgl.vlfMontantProduction = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdOrigADO, "proPrixVenteTotal");
            }
        }

        #endregion
        #region private bool bTestAjoutFromTsn01(ref StruTraitTgl strTraitTglArg)
        /// <summary>
        /// Compares the keys of the current row of rcdOrigADO with the open group and returns true
        /// on any difference. It changes nothing in the struct.
        /// </summary>
        private bool bTestAjoutFromTsn01(ref StruTraitTgl strTraitTglArg)
        {
            bool bTestCond001;
            bool bTestAjoutFromTsn01Ret = false;

            // A new group starts when any key changes: file, vintage and date in both modes, plus
            // category, product and staff member in production mode. Empty and NULL keys compare
            // as equal.
            if (ClassesDAO.CopyLibrary.szNullVide(strTraitTglArg.strRuptTgl.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdOrigADO, "misCodeDossier")))
            {
                // Once true, the result is never set back to false, so any single changed key is
                // enough.
                bTestAjoutFromTsn01Ret = true;
            }

            if (ClassesDAO.CopyLibrary.szNullVide(strTraitTglArg.strRuptTgl.vszCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdOrigADO, "misCodeMillesime")))
            {
                bTestAjoutFromTsn01Ret = true;
            }

            if (strTraitTglArg.strRuptTgl.bProduction)
            {
                // A non-zero result from iCompDate means the dates differ. For example, a group
                // dated 3 March and a row dated 4 March start a new group even when all other keys
                // match.
                bTestCond001 = ClassesDAO.CopyLibrary.iCompDate(strTraitTglArg.strRuptTgl.vDate, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTglArg.rcdOrigADO, "proDate")) != 0;
            }
            else
            {
                // Invoice mode compares the invoice date instead of the production date.
                bTestCond001 = ClassesDAO.CopyLibrary.iCompDate(strTraitTglArg.strRuptTgl.vDate, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTglArg.rcdOrigADO, "facDate")) != 0;
            }

            if (bTestCond001)
            {
                bTestAjoutFromTsn01Ret = true;
            }

            if (strTraitTglArg.strRuptTgl.bProduction)
            {
                // Production mode also splits on category, so rows of different categories for the
                // same file and date become separate rows.
                if (ClassesDAO.CopyLibrary.szNullVide(strTraitTglArg.strRuptTgl.vszCategorie) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdOrigADO, "cafCodeCategorie")))
                {
                    bTestAjoutFromTsn01Ret = true;
                }

                if (ClassesDAO.CopyLibrary.szNullVide(strTraitTglArg.strRuptTgl.vszCodeProduitForTgl) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdOrigADO, "prdCodeProduit")))
                {
                    bTestAjoutFromTsn01Ret = true;
                }

                if (ClassesDAO.CopyLibrary.szNullVide(strTraitTglArg.strRuptTgl.vszCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdOrigADO, "colCodeCollabo")))
                {
                    bTestAjoutFromTsn01Ret = true;
                }
            }

            // True starts a new group and false adds the row into the current one, as decided in
            // RemplirTempGrdLivColSynDossierWithProOrFacBoucle.
            return bTestAjoutFromTsn01Ret;
        }

        #endregion

        #region private void CumulFromTsn01(ref StruTraitTgl strTraitTglArg)
        /// <summary>
        /// Adds the current row into the open group. It runs only when bTestAjoutFromTsn01 found no
        /// key change.
        /// </summary>
        private void CumulFromTsn01(ref StruTraitTgl strTraitTglArg)
        {
            // Within a group, hours add up only for TP rows. The amount comes from invoice lines
            // or from production sale value, depending on the mode.
            if (strTraitTglArg.strRuptTgl.bProduction && ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdOrigADO, "cafCodeCategorie")) == "TP")
            {
                strTraitTglArg.strRuptTgl.vlfNombreHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTglArg.strRuptTgl.vlfNombreHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdOrigADO, "proNombre"));
            }

            if (!strTraitTglArg.strRuptTgl.bProduction)
            {
                // Example: a running total of 120 and a row whose lfaMontant is NULL give 120 + 0
                // = 120.
                strTraitTglArg.strRuptTgl.vlfMontantFacture = ClassesDAO.CopyLibrary.lfNullZero(strTraitTglArg.strRuptTgl.vlfMontantFacture) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdOrigADO, "lfaMontant"));
            }
            else
            {
                // Production groups add the sale value of each row to the running amount.
                strTraitTglArg.strRuptTgl.vlfMontantProduction = ClassesDAO.CopyLibrary.lfNullZero(strTraitTglArg.strRuptTgl.vlfMontantProduction) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdOrigADO, "proPrixVenteTotal"));
            }
        }

        #endregion

        #region private void RenvQryTempGrdLivColSynDossierWithProductionFactures(ref StruTraitTgl strTraitTglArg)
        /// <summary>
        /// Sets up strTpiRupt for the break helpers with the source view, its alias, the filter
        /// WHERE and the break and ordering fields. The setup depends on strRuptTgl.bProduction.
        /// </summary>
        private void RenvQryTempGrdLivColSynDossierWithProductionFactures(ref StruTraitTgl strTraitTglArg)
        {
            strTraitTglArg.strTpiRupt.Initialize();

            if (strTraitTglArg.strRuptTgl.bProduction)
            {
                // szWhereProd must already exist in the filter. This method only copies it and
                // does not build it.
                strTraitTglArg.strTpiRupt.szQryWhereAll = strTraitTglArg.strFiltrePrcp01.strWhSof.szWhereProd;
                // The first field is the break key used to split the source into separate queries.
                // The others are listed for ordering, so rows with the same keys are next to each
                // other, which the grouping in the loop relies on.
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "misCodeDossier", 2, true, true);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "misCodeMillesime", 2, false, false);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "proDate", 5, false, false);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "cafCodeCategorie", 2, false, false);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "prdCodeProduit", 2, false, false);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "colCodeCollabo", 2, false, false);
                // Production rows are read from the view viewEtatsTgl01 under the alias
                // Production.
                strTraitTglArg.strTpiRupt.szTableName = "viewEtatsTgl01";
                strTraitTglArg.strTpiRupt.szAliasName = "Production";
                // This label starts the on-screen counter text built in
                // RemplirTempGrdLivColSynDossierWithProOrFacBoucle.
                strTraitTglArg.szContenuAffCpteur = "Données production ";
            }
            else
            {
                // Invoice mode uses the filter's szWhereBal010 clause instead of the production
                // one.
                strTraitTglArg.strTpiRupt.szQryWhereAll = strTraitTglArg.strFiltrePrcp01.strWhSof.szWhereBal010;
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "misCodeDossier", 2, true, true);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "misCodeMillesime", 2, false, false);
                // In invoice mode facDate is the third ordering key, matching the date that
                // bTestAjoutFromTsn01 compares.
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "facDate", 5, false, false);
                // Invoice rows are read from the view viewEtatsTgl02 under the alias
                // LignesFactures.
                strTraitTglArg.strTpiRupt.szTableName = "viewEtatsTgl02";
                strTraitTglArg.strTpiRupt.szAliasName = "LignesFactures";
                strTraitTglArg.szContenuAffCpteur = "Données factures ";
            }
        }

        #endregion
        #region public void RemplirTempGrdLivColSynDossierWithProOrFac(ref StruTraitTgl strTraitTglArg)
        /// <summary>
        /// Reads either production or invoice rows, as chosen by strRuptTgl.bProduction, and writes
        /// one row per group. The caller must prepare the filter, strArg and strRcdDestTsn.
        /// lNoEnregTsnAdd continues from its current value and is not reset here.
        /// </summary>
        public void RemplirTempGrdLivColSynDossierWithProOrFac(ref StruTraitTgl strTraitTglArg)
        {
            // Configures the break structure before any break helper is called, because those
            // helpers read the fields set there.
            RenvQryTempGrdLivColSynDossierWithProductionFactures(ref strTraitTglArg);

            // The group state is reset through Tgi37 before the first row is read.
            ClassesDAO.Tgi37.RazElementsRuptTsn01(ref strTraitTglArg);
            // Setting this low makes the counter show on the first group.
            strTraitTglArg.lCpteurBis = -100000;

            // When a break is needed, each pass of the outer loop calls
            // AppelDansBouclePrincipaleWithStruTpiRupt and then the inner method, which opens
            // strTpiRupt.szQrySelect.
            if (ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strTraitTglArg.strTpiRupt, ref strTraitTglArg.strArg))
            {
                if (ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strTraitTglArg.strTpiRupt, ref strTraitTglArg.strArg))
                {
                    // Boucle principale pour lecture de tous les dossiers
                    while (!strTraitTglArg.strTpiRupt.bFinBcle)
                    {
                        // The outer loop stops at the end of rcdTpi by setting bFinBcle, which it
                        // also tests.
                        if (!strTraitTglArg.strTpiRupt.rcdTpi.EOF)
                        {
                            // Lance les Ruptures
                            ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strTraitTglArg.strTpiRupt);

                            // Each break value gets its own pass of the inner method, so groups
                            // never span two break values.
                            RemplirTempGrdLivColSynDossierWithProOrFacBoucle(ref strTraitTglArg);

                            // Moves to the next break value only after the inner method has saved
                            // its last group.
                            strTraitTglArg.strTpiRupt.rcdTpi.MoveNext();
                        }
                        else
                        {
                            strTraitTglArg.strTpiRupt.bFinBcle = true;
                        }
                    }
                }

                // Lance les Ruptures
                ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strTraitTglArg.strTpiRupt);
            }
            else
            {
                // When no break is needed but rows exist, the whole set is read at once by a
                // single query.
                if (strTraitTglArg.strTpiRupt.lNbreEnregInTable > 0)
                {
                    // Builds one query for the whole source into strTpiRupt, and the inner method
                    // reads it once.
                    ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strTraitTglArg.strTpiRupt);
                    // Reached only when lNbreEnregInTable is positive. With no rows, nothing is
                    // read or written.
                    RemplirTempGrdLivColSynDossierWithProOrFacBoucle(ref strTraitTglArg);
                }
            }
        }

        #endregion
        #region private void RemplirTempGrdLivColSynDossierWithProOrFacBoucle(ref StruTraitTgl strTraitTglArg)
        /// <summary>
        /// Groups consecutive rows with equal keys in one query's result and saves each group.
        /// bDebBcle must be true when a fresh result starts, and this method only clears it.
        /// </summary>
        private void RemplirTempGrdLivColSynDossierWithProOrFacBoucle(ref StruTraitTgl strTraitTglArg)
        {
            try
            {
                bool bTestCond001;

                // Constitution de la chaine d'affichage des compteurs
                string szCpteurInFrmMain01;
                // The counter text is the mode label, then the current break label, then a space.
                // The row count is appended when shown.
                szCpteurInFrmMain01 = strTraitTglArg.szContenuAffCpteur + strTraitTglArg.strTpiRupt.szCodeAffRuptTpi + Strings.Space(1);

                // Opens into the shared rcdOrigADO, which InitCpteursFromTsn01,
                // bTestAjoutFromTsn01 and CumulFromTsn01 all read from.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTraitTglArg.rcdOrigADO, strTraitTglArg.strTpiRupt.szQrySelect, strTraitTglArg.strArg);

                if (strTraitTglArg.rcdOrigADO.RecordCount > 0)
                {
                    strTraitTglArg.rcdOrigADO.MoveFirst();
                    bTestCond001 = false;

                    while (!bTestCond001)
                    {
                        if (!strTraitTglArg.rcdOrigADO.EOF)
                        {
                            // bDebBcle marks the first row of a new recordset, so the group keys
                            // are set from it before any comparison.
                            if (strTraitTglArg.strTpiRupt.bDebBcle)
                            {
                                strTraitTglArg.strTpiRupt.bDebBcle = false;
                                InitCpteursFromTsn01(ref strTraitTglArg);
                            }

                            // The cursor moves one row ahead, so each row is compared with the
                            // group built so far. A change saves that group and starts a new one.
                            // At the end of the set, the last group is saved.
                            strTraitTglArg.rcdOrigADO.MoveNext();

                            // Trace with keys A, A, B: row 1 opens group A; the move reaches row
                            // 2, with no change, so it is added; the move reaches row 3, B, so A
                            // (rows 1 and 2) is saved and B opened; the next move reaches EOF, so
                            // B is saved.
                            if (!strTraitTglArg.rcdOrigADO.EOF)
                            {
                                if (bTestAjoutFromTsn01(ref strTraitTglArg))
                                {
                                    // The group is saved before InitCpteursFromTsn01 overwrites
                                    // its keys and amounts from the new row.
                                    AjoutEnregDansTsn01(ref strTraitTglArg);
                                    ClassesDAO.Tgi37.RazElementsRuptTsn01(ref strTraitTglArg);

                                    InitCpteursFromTsn01(ref strTraitTglArg);
                                }
                                else
                                {
                                    CumulFromTsn01(ref strTraitTglArg);
                                }
                            }
                            else
                            {
                                // At the end of the set the current row is EOF. The next loop test
                                // then ends the loop.
                                AjoutEnregDansTsn01(ref strTraitTglArg);
                            }

                            // The display is refreshed roughly every 105 new rows.
                            if (strTraitTglArg.lNoEnregTsnAdd > strTraitTglArg.lCpteurBis + 105)
                            {
                                // Example: with lCpteurBis at -100000 the first row written is
                                // shown. The next refresh waits until lNoEnregTsnAdd is more than
                                // 105 above the value last shown.
                                ArgumentsDAO.AffCompteurInFrmMain01(szCpteurInFrmMain01 + System.Convert.ToString(strTraitTglArg.lNoEnregTsnAdd));
                                strTraitTglArg.lCpteurBis = strTraitTglArg.lNoEnregTsnAdd;
                            }
                        }
                        else
                        {
                            bTestCond001 = true;
                        }
                    }
                }

                // Closed whether or not the result had rows.
                strTraitTglArg.rcdOrigADO.Close();
            }
            catch (Exception excep)
            {
                // The exception is reported and not rethrown, so the outer loop goes on with the
                // next break value.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "RemplirTempGrdLivColSynDossierWithProOrFacBoucle", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        #endregion
        // Remplissage de la table temporaire Tempo GD Livre Coll Mois Synthèse
        #region    private void RemplirTempGrandLivCollMoisSynthese(ref StruTraitTgl strTraitTglArg)
        // Te permet de connaître le montant hors taxe facturé au client dans l'année
        // Remplie la table TempGrdLivColSyn pouvant ensuite servir de liaison dans une table de fichier Excel via le management studio SQL SERVER
        private void RemplirTempGrandLivCollMoisSynthese(ref StruTraitTgl strTraitTglArg)
        {
            // Loop-exit flag for the four period passes.
            bool bTestCond001;
            // Counts the period passes: 1 to 4.
            int iCpteurJ;

            try
            {
                // Vérifie que les tables temporaires sont au bon format dans la base de données
                // Modifie si nécessaire 
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTraitTglArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                // Nothing is deleted or filled when the filter WHERE clauses cannot be built. The
                // database is still closed afterwards.
                if (ClassesDAO.Tgi13.bCreeQryWhereFrmSof(ref strTraitTglArg.strFiltrePrcp01))
                {
                    // Suppression contenu table temporaire TempGrdLivColSyn
                    ClassesDAO.SupprTablesTemp01.SupprTempGrdLivColSyn(strTraitTglArg.strArg);
                    // The counter restarts at zero after the table is emptied.
                    // AjoutEnregTempGrdLivColSyn uses it to number new rows, so numbers start at 1
                    // for each run.
                    strTraitTglArg.lNoEnregTsnAdd = 0;

                    // Affecte la date de saisie du filtre dans la variable de travail strTraitTglArg.vDateDeb01
                    strTraitTglArg.vDateDeb01 = strTraitTglArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;

                    // Affecte la date de saisie du filtre dans la variable de travail strTraitTglArg.vDateFin01
                    strTraitTglArg.vDateFin01 = strTraitTglArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;

                    // Au cas ou on ne saisisse pas les dates
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.vDateDeb01) || ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTglArg.vDateFin01))
                    {
                        // Si les champs ne sont pas initialisés on prend le début et la fin de l'année en cours
                        strTraitTglArg.vDateDeb01 = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(ClassesDAO.CopyLibrary.vDateJour());
                        // Both dates are replaced even when only one of them was missing.
                        strTraitTglArg.vDateFin01 = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(ClassesDAO.CopyLibrary.vDateJour());
                    }

                    // Reset before the loop, so the loop always runs at least once.
                    bTestCond001 = false;
                    iCpteurJ = 0;

                    while (!bTestCond001)
                    {
                        // Raised at the start of each pass, so the test after the pass sees 1 to
                        // 4.
                        iCpteurJ += 1;

                        // Each pass moves the period back one step: the helper fills
                        // vDateDeb02/vDateFin02, which are copied into vDateDeb01/vDateFin01 at
                        // the end of the loop. Four passes cover the chosen period and the three
                        // before it. The first pass uses the filter dates as they stand.
                        ClassesDAO.Library.CalculPeriodePrecedenteGenerique(ref strTraitTglArg.vDateDeb01, ref strTraitTglArg.vDateFin01, ref strTraitTglArg.vDateDeb02, ref strTraitTglArg.vDateFin02);

                        // Total facturés ECAN
                        RemplirTempGrdLivColSynUnField(ref strTraitTglArg, "tsnTotFactureECAN", true, true);
                        // Example: a file with invoice lines of 1000 and AN/FAE/'EC' production of
                        // 300 in the period has 1000 after the first call and 700 after this one.
                        // Both calls must use the same period, because they find the row by its
                        // dates.
                        RemplirTempGrdLivColSynUnField(ref strTraitTglArg, "tsnTotFactureECAN", false, false);

                        // Total d'heures
                        RemplirTempGrdLivColSynUnField(ref strTraitTglArg, "tsnTotHeures", false, true);

                        // Total V valeur / Mt TP
                        RemplirTempGrdLivColSynUnField(ref strTraitTglArg, "tsnTotMtV_TP", false, true);

                        // Total Revient / Mt TP
                        RemplirTempGrdLivColSynUnField(ref strTraitTglArg, "tsnTotMtRevient_TP", false, true);

                        // Total mt vente KM - FM  - FD
                        RemplirTempGrdLivColSynUnField(ref strTraitTglArg, "tsnTotMtV_FMKMFD", false, true);

                        // Total mt revient KM - FM  - FD
                        RemplirTempGrdLivColSynUnField(ref strTraitTglArg, "tsnTotMtRevient_FMKMFD", false, true);

                        // Total des coûts
                        RemplirTempGrdLivColSynUnField(ref strTraitTglArg, "tsnChargesTotalesVente", false, true);

                        // Total des coûts en valeur de revient
                        RemplirTempGrdLivColSynUnField(ref strTraitTglArg, "tsnChargesTotalesRevient", false, true);

                        // The dates move only after all nine field passes. Moving them earlier
                        // would key later passes to a different period.
                        strTraitTglArg.vDateDeb01 = strTraitTglArg.vDateDeb02;
                        strTraitTglArg.vDateFin01 = strTraitTglArg.vDateFin02;

                        // The loop stops after the fourth pass, so rows exist for four successive
                        // periods. Each row is keyed on tsnDateDebut/tsnDateFin together with the
                        // file code.
                        if (iCpteurJ == 4)
                        {
                            // The test comes after the dates are moved, so the dates left in
                            // vDateDeb01/vDateFin01 are one step past the fourth period processed.
                            bTestCond001 = true;
                        }
                    }

                    // The margin columns are computed only after all four periods have been
                    // summed. They read tsnTotFactureECAN and the charge totals, so they must run
                    // after the loop.
                    CalculeChampCalculesTsn(ref strTraitTglArg);
                    // Renseigne les libellés dans la Table TempGrdLivColSyn

                    ClassesDAO.Tgi37.RensLibelleTempGrdLivColSyn(ref strTraitTglArg);
                }

                // Closed whichever way the filter test went, but skipped if an exception leaves
                // the try early.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTraitTglArg.strArg.strTbaSql);
            }
            catch (Exception excep)
            {
                // Any exception from the passes, including those that propagate from
                // RemplirTempGrdLivColSynUnField, ends here and is not rethrown.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "RemplirTempGrandLivCollMoisSynthese", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        #endregion

        // Lancement remplissage de la table temporaire Tempo GD Livre Coll Mois Synthèse
        #region    public void LancerRemplirTempGrandLivCollMoisSyntheseWithStruArg(StruArg strArgArg)
        /// <summary>
        /// Remplissage de la table temporaire Tempo GD Livre Coll Mois Synthèse, passage par STRARG
        /// </summary>
        /// <param name="strArgArg"></param>
        public void LancerRemplirTempGrandLivCollMoisSyntheseWithStruArg(StruArg strArgArg)
        {
            // A new struct is built for each call, so no counters or dates carry over from an
            // earlier run.
            StruTraitTgl strTraitTglArg = new StruTraitTgl(ArgumentsDAO, ClassesDAO);

            try
            {
                // Initialized before any field is assigned. The filter and strArg are set after
                // this call.
                strTraitTglArg.Initialize();

                ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
                // Shows the first status text before the temporary table is emptied.
                ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

                // The filter is rebuilt from the shared filter in ArgumentsDAO. The other entry
                // point takes the filter supplied by the caller.
                strTraitTglArg.strArg = strArgArg;
                // The filter helper is built from ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.
                AppliFiltrePrcp01 clsAppliFiltrePrcp01Local = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
                // ArgumentsDAO.strFiltrePrcp01 is passed by ref, so GetStruFiltrePrcp01 can change
                // the shared filter as well as returning the copy used here.
                strTraitTglArg.strFiltrePrcp01 = clsAppliFiltrePrcp01Local.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

                // All the filling, including opening and closing the database, happens inside this
                // call.
                RemplirTempGrandLivCollMoisSynthese(ref strTraitTglArg);
            }
            catch (Exception excep)
            {
                // Reports errors raised while the struct and the filter are being set up. Errors
                // inside the fill are reported by its own catch.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "LancerRemplirTempGrandLivCollMoisSyntheseWithStruArg", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        #endregion
        #region    public void LancerRemplirTempGrandLivCollMoisSyntheseWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        /// <summary>
        /// Remplissage de la table temporaire Tempo GD Livre Coll Mois Synthèse, passage par STRTBATBQ
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        public void LancerRemplirTempGrandLivCollMoisSyntheseWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            // A fresh struct for this run, built from the injected holders like the other entry
            // point.
            StruTraitTgl strTraitTglArg = new StruTraitTgl(ArgumentsDAO, ClassesDAO);

            try
            {
                strTraitTglArg.Initialize();

                // strArg comes from the caller's struct. strTbaTbqArg is taken by ref but only
                // read here.
                strTraitTglArg.strArg = strTbaTbqArg.strArg;

                ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
                ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

                // The caller's filter is used as given, with no rebuild from ArgumentsDAO.
                strTraitTglArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;

                // Runs the same fill as the other entry point. Only the way the filter and strArg
                // are supplied differs.
                RemplirTempGrandLivCollMoisSynthese(ref strTraitTglArg);
            }
            catch (Exception excep)
            {
                // Setup errors are reported under this method's name and are not rethrown to the
                // caller.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "LancerRemplirTempGrandLivCollMoisSyntheseWithStruTbaTbq", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        #endregion
    }
}
