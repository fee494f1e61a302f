/*
 * Fills the temporary table TempPortefClient for budget, production and time reports, then
 * enriches it. An entry method builds a StruPortefClient and opens the base. It then lets
 * bRemplirStruPortefClientWithNoEtat choose the regrouping fields for the requested output and,
 * unless another class handles that output, calls RemplirTempPortefClient. That method loads each
 * source view in turn through szRenvQryWhereForTpi and break-driven loops. It then regroups the
 * rows, trims per-dossier planned hours, fills labels, and computes rates and variances for each
 * regrouping level. All state travels in one StruPortefClient passed by reference, including the
 * shared recordset JeuCmaOrig.
 */
using System;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using ADODB;
using CalneLia.BillingCore.Database;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Keeps no report state of its own beyond the three helper fields. Every working method takes
    /// the StruPortefClient by reference, so the filters, break flags, regrouping list, counters
    /// and recordsets that one method sets are seen by the next. The recordset JeuCmaOrig is
    /// shared: each loop opens it and closes it when done, so two loops must never run on it at the
    /// same time.
    /// </summary>
    public class Tgi04
    {
        /// <summary>
        /// Gives access to the status-bar display used for every progress message in this class. It
        /// also holds the form filter structure that LancerRemplirTempPortefClientWithStruArg turns
        /// into the filters of a run. It is the object given to the constructor, not a copy made
        /// here.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO;
        /// <summary>
        /// Entry point to every helper this class calls. These include the SQL text builders in
        /// Library and CopyLibrary, the recordset and statement helpers in LibraryBdd, the table
        /// helpers RenvQryTablesTempo01 and SupprTablesTemp01, and the other report classes Tgi02,
        /// Tgi06, Tgi35, Missions04 and EtatPriberel01.
        /// </summary>
        private ClassesDAO ClassesDAO;
        /// <summary>
        /// Created in the constructor from the same two objects as this class.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01;

        /// <summary>
        /// Stores the two shared objects as given. No null check is made here, so a missing object
        /// only surfaces when a later call first dereferences it.
        /// </summary>
        public Tgi04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Worked case: with lCpteurBis at 0, records 1 to 5 show nothing, and record 6 shows the
        /// message and sets lCpteurBis to 6. The next display then happens at record 12. In this
        /// class TotaliserSousTotauxTpi and GererFieldsTpiOneDataPerDP raise lNoEnregTpi before
        /// calling this, and RemplirTempPortefClient resets it to 0 at the start of a fill.
        /// </summary>
        public void AffCpteurRemplirTpi(ref StruPortefClient strPortefClientArg)
        {
            // The status bar is refreshed only after more than 5 records have passed since the
            // last display. This limits UI updates on large tables.
            if (strPortefClientArg.lNoEnregTpi > strPortefClientArg.lCpteurBis + 5)
            {
                // The text joins the step message set by the caller, the current break code, a
                // space and the counter. For example, the grouping pass shows "Regrouper les
                // données " followed by the code and the record count.
                ArgumentsDAO.AffCompteurInFrmMain01(strPortefClientArg.strTpiRupt.szMessRechAffLigneStatus + strPortefClientArg.strTpiRupt.szCodeAffRuptTpi + " " + Convert.ToString(strPortefClientArg.lNoEnregTpi));
                // Remembering the counter that was just shown is what makes the next display wait
                // for six more records.
                strPortefClientArg.lCpteurBis = strPortefClientArg.lNoEnregTpi;
            }
        }

        /// <summary>
        /// This appends invoice-date bounds and the selected invoice-line categories to szQryArg.
        /// The bounds come from the header dates, or from the previous-period dates when
        /// bPeriodePrecedenteArg is true. A missing bound is simply left out. The category In list
        /// is always appended.
        /// </summary>
        private string szRenvSubQryWhereFacturesForTpi(ref string szTableNameArg, ref string szQryArg, ref StruPortefClient strPortefClientArg, bool bPeriodePrecedenteArg)
        {
            // Works on a local copy and returns it. szQryArg is taken by reference but never
            // assigned here, so the caller only sees the new conditions if it stores the returned
            // string, as every call in szRenvQryWhereForTpi does.
            string szQryLoc = szQryArg;

            if (bPeriodePrecedenteArg == false)
            {
                // The end bound is written before the start bound. This order only changes the
                // text of the clause, not the rows kept. Both dates go through
                // szRenvDateSQLSqlSrvr with the same false flag that every date condition in this
                // class uses.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                    szQryLoc = szQryLoc + szTableNameArg + ".facDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                }
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                    szQryLoc = szQryLoc + szTableNameArg + ".facDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                }
            }
            else
            {
                // The previous-period dates are fields of StruPortefClient itself, not of the
                // header filter. In this class they are read only for tables 26, 28, 30 and 43,
                // the callers that pass true.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.vPerPcdteDateFin) == false)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                    szQryLoc = szQryLoc + szTableNameArg + ".facDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.vPerPcdteDateFin, false);
                }
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.vPerPcdteDateDeb) == false)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                    szQryLoc = szQryLoc + szTableNameArg + ".facDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.vPerPcdteDateDeb, false);
                }
            }

            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
            // The column is prefixed with the name passed in, which in every call from
            // szRenvQryWhereForTpi is szTablePrincMisPcc, the view of the current table. The
            // helper's text is written right after "In ", so it has to supply the list in the form
            // the In operator expects.
            szQryLoc = szQryLoc + szTableNameArg + ".lfaCategorieFacture001 In ";

                // The text for the In list comes from the selected production categories. This
                // clause is added even when no date bound applies.
                szQryLoc += ClassesDAO.ElementsFacturation01.szQryWhereInLstSelLignesFacturesCat (ref strPortefClientArg.strFiltrePrcp01.strSelProdCat, true);

            return szQryLoc;
        }

        /// <summary>
        /// Each group option appends a condition only for values 1 and 2. Any other value, such as
        /// "all", leaves the clause unchanged. Null flags count as 0 through IsNull.
        /// </summary>
        public string szRenvQryWhereForProductionOnTpi(ref StruPortefClient strPortefClientArg, string szQryArg, string szNameTableArg)
        {
            string szFiltreLoc;
            string szQryLoc;
            // szQryArg is received by value, so the caller's string only changes when it assigns
            // the result. In this class szRenvQryWhereForTpi always does, with its accumulated
            // clause and szTablePrincMisChrono as arguments.
            szQryLoc = szQryArg;

            // This option group tests the link column proNoEnregLfa. IsNull maps a missing link to
            // 0, so option 1 keeps lines with no link or a zero link, and option 2 keeps every
            // line whose link holds any other value.
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm)
            {

                case 1:
                    {
                        // Production non Facturée : Avec que les lignes non facturées : on élimine toutes les lignes avec un facnoenreg rempli
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                        szQryLoc = szQryLoc + "IsNull(" + szNameTableArg + ".proNoEnregLfa, 0) = 0";
                        break;
                    }
                case 2:
                    {
                        // Production déjà Facturée : Avec que les lignes facturées : on sélectionne toutes les lignes avec un facnoenreg rempli
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                        szQryLoc = szQryLoc + "IsNull(" + szNameTableArg + ".proNoEnregLfa, 0) <> 0";
                        break;
                    }
            }

            // Options 1 and 2 here test for exactly 0 and exactly 1 on proLigneNonFacturable, with
            // null counted as 0. A line whose flag is null therefore passes option 1 and fails
            // option 2.
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm)
            {

                case 1:
                    {
                        // Sans lignes non facturables.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                        szQryLoc = szQryLoc + "IsNull(" + szNameTableArg + ".proLigneNonFacturable, 0) = 0";
                        break;
                    }
                case 2:
                    {                        
                        // Avec que les lignes non Facturables.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                        szQryLoc = szQryLoc + "IsNull(" + szNameTableArg + ".proLigneNonFacturable, 0) = 1";
                        break;
                    }

            }

            // The same rule applies to proLigneFacturee. Null counts as 0, option 1 keeps 0 and
            // option 2 keeps 1. This group and the two before it are independent, so a form can
            // combine, for example, option 1 here with option 2 in the first group.
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm){

                case 1:
                    {                        
                        // Sans lignes deja facturées.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                        szQryLoc = szQryLoc + "IsNull(" + szNameTableArg + ".proLigneFacturee, 0) = 0";
                        break;
                    }
                case 2:
                    {
                        // Avec que les lignes deja facturées.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                        szQryLoc = szQryLoc + "IsNull(" + szNameTableArg + ".proLigneFacturee, 0) = 1";
                        break;
                    }

            }

                // Each of the two helpers below receives the whole filter structure by reference
                // plus the table name, and returns a ready condition for that table. Their order
                // only sets the order of the conditions in the clause.
                szFiltreLoc = ClassesDAO.ElementsFacturation01.szRenvQryForFiltreProLfa(ref strPortefClientArg.strFiltrePrcp01, szNameTableArg);

            // A helper that returns null or an empty filter adds nothing to the clause.
            if (ClassesDAO.CopyLibrary.szNullVide(szFiltreLoc) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                szQryLoc = szQryLoc + szFiltreLoc;
            }

                // The second helper result goes through the same emptiness test and the same
                // separator call as the first, and is placed after it.
                szFiltreLoc = ClassesDAO.ElementsFacturation01.szRenvQryForFiltreProRepriseAN(ref strPortefClientArg.strFiltrePrcp01, szNameTableArg);

            if (ClassesDAO.CopyLibrary.szNullVide(szFiltreLoc) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                szQryLoc = szQryLoc + szFiltreLoc;
            }

            // The later-billing option is evaluated only when the field is not null.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpFacturationUlterieureLigProd03Frm) == false)
                {
                    // Option 1 keeps lines that carry a later-billing date and option 2 keeps
                    // lines without one. As in the groups above, any other option value adds
                    // nothing, so the date column is then ignored.
                    switch (strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpFacturationUlterieureLigProd03Frm){

                        case 1:
                            {
                                // Avec facturation Ulterieure
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                                szQryLoc = szQryLoc + szNameTableArg + ".proDateFacturationUlterieure Is Not Null";
                            break;
                            }
                        case 2:
                            {
                                // Sans facturation Ulterieure
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryLoc);
                                szQryLoc = szQryLoc + szNameTableArg + ".proDateFacturationUlterieure Is Null";
                            break;
                            }

                    }
                }

            // The returned text holds the caller's clause followed by every condition added here,
            // in the order of the option groups above.
            return szQryLoc;
        }
        /// <summary>
        /// This builds the Where clause for the source view that matches iNoTable. An iNoTable not
        /// listed leaves every table name empty, so the column references would have no table
        /// prefix.
        /// </summary>
        public string szRenvQryWhereForTpi(ref StruPortefClient strPortefClientArg)
        {
            // Every condition of the report is appended to this single string. It starts empty, so
            // the first call to AjoutAndSqlWhereFrm receives an empty string, and the string stays
            // empty if no section below adds anything.
            string szQryFiltreCal = "";

            //'******** Début Rens Tables Principales dans la query
            string szNomTablePrinc;
            // Four table names are kept, one per group of columns. MisChrono serves the expert,
            // production and dossier-report conditions. MisPro serves collaborator blocking and
            // the juridical-mission flag. MisPcc serves dates, categories, free zones and the
            // invoice sub-clause. In every listed case all four hold the same view name.
            string szTablePrincMisChrono;
            string szTablePrincMisPro;
            string szTablePrincMisPcc;
            string szTablePrincMisPropal;

            // Several numbers share a view and differ only through later conditions. Tables 9 and
            // 10 both read viewEtatsBudgets09. The view ending in 21 serves 21, 25 to 31, 42 and
            // 43. The view ending in 22 serves 22, 23, 24, 32, 33, 34, 36 and 37.
            switch (strPortefClientArg.iNoTable)
            {

                case 8:
                    {
                        //' Tables Etats Budgets Client
                        szNomTablePrinc = "viewEtatsBudgets08";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 7:
                    {
                        //' Tables Etats Budgets Activité Client
                        szNomTablePrinc = "viewEtatsBudgets07";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                // Table 40 reads the budget view numbered 17, so its table number and view suffix
                // do not match. Its dates are later bounded on bagDateActivite.
                case 40:
                    {
                        //' Tables Etats Budgets Activité Client Détaillé
                        szNomTablePrinc = "viewEtatsBudgets17";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 11:
                    {
                        //'Tables TPI Budgets Client Stats
                        szNomTablePrinc = "viewEtatsBudgets11";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 12:
                    {
                        //' Tables Statistiques
                        szNomTablePrinc = "viewEtatsBudgets12";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;

                        break;
                    }
                // Table 41 reads the budget view numbered 18. Its dates and categories come later
                // from the invoice sub-clause, with the current period.
                case 41:
                    {
                        //' Tables TPI Etat suivi production à facturer
                        szNomTablePrinc = "viewEtatsBudgets18";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;

                        break;
                    }
                case 9:
                    {
                        //'Tables TPI Temps CA Group
                        szNomTablePrinc = "viewEtatsBudgets09";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 10:
                    {
                        //'Tables TPI Temps CA PCC ou Hors Mission Juridique
                        szNomTablePrinc = "viewEtatsBudgets09";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 21:
                    {
                        //' Tables Etats Coala Exploitation avec début période Fact et Fin Période Fact
                        szNomTablePrinc = "viewEtatsJalveNia21";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 22:
                    {
                        //' Tables Etats Coala Exploitation avec début période Fact et Fin Période Fact Séparé Mensu Annuel
                        szNomTablePrinc = "viewEtatsJalveNia22";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                // Table 23 shares the view of table 22. The date switch later keeps TP lines for
                // 22 and FM lines for 23.
                case 23:
                    {
                        //' Tables Etats Coala Exploitation avec début période Fact Séparé Mensu Annuel
                        szNomTablePrinc = "viewEtatsJalveNia22";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 36:
                    {
                        //' Tables Etats Coala Exploitation avec Temps prévus
                        szNomTablePrinc = "viewEtatsJalveNia22";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 24:
                    {
                        //' Tables Etats Coala Exploitation sur facturation FD
                        szNomTablePrinc = "viewEtatsJalveNia22";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 25:
                    {
                        //' Tables Etats Coala Exploitation sur facturation TP
                        szNomTablePrinc = "viewEtatsJalveNia21";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 26:
                    {
                        //' Tables Etats Coala Exploitation sur Situation TP AN
                        szNomTablePrinc = "viewEtatsJalveNia21";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 27:
                    {
                        //' Tables Etats Coala Exploitation sur Mensualité
                        szNomTablePrinc = "viewEtatsJalveNia21";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 28:
                    {
                        //' Tables Etats Coala Exploitation sur Mensualité AN
                        szNomTablePrinc = "viewEtatsJalveNia21";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 29:
                // Tables 42 and 29 share a branch here, and 43 and 30 share the next one, so each
                // pair reads the same view. The entity switch below is what separates the two
                // members of each pair.
                case 42:
                    {
                        //' Tables Etats Coala Exploitation  CA réalisé sur facturation du mois
                        szNomTablePrinc = "viewEtatsJalveNia21";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 30:
                case 43:
                    {
                        //' Tables Etats Coala Exploitation  CA réalisé sur facturation du mois AN
                        szNomTablePrinc = "viewEtatsJalveNia21";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 31:
                    {
                        //' Tables Etats Coala Exploitation sur facturation TP sur Cumul Annuel depuis le début
                        szNomTablePrinc = "viewEtatsJalveNia21";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 32:
                    {
                        //' Tables Etats Coala Exploitation sur facturation TP s
                        szNomTablePrinc = "viewEtatsJalveNia22";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 33:
                    {
                        //' Tables Etats Coala Exploitation sur facturation FM
                        szNomTablePrinc = "viewEtatsJalveNia22";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 37:
                    {
                        //' Tables Etats Coala Exploitation sur facturation KM
                        szNomTablePrinc = "viewEtatsJalveNia22";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 34:
                    {
                        //' Tables Etats Coala Exploitation sur facturation FD
                        szNomTablePrinc = "viewEtatsJalveNia22";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 35:
                    {
                        //' Tables Etats Coala Exploitation Budgets Consommés
                        szNomTablePrinc = "viewEtatsJalveNia23";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                // Only table 38 picks its view from the form. Output type 6 reads the view ending
                // in 26, and any other output type reads the one ending in 27.
                case 38:
                    {
                        //' Tables Etats Coala Exploitation Ecart Budget
                        if ((strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == 6))
                        {
                            szNomTablePrinc = "viewEtatsJalveNia26";
                        }
                        else
                        {
                            szNomTablePrinc = "viewEtatsJalveNia27";
                        }

                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                case 39:
                    {
                        //' Tables Etats Coala Exploitation du Suivi du temps
                        szNomTablePrinc = "viewEtatsJalveNia25";
                        szTablePrincMisChrono = szNomTablePrinc;
                        szTablePrincMisPro = szNomTablePrinc;
                        szTablePrincMisPcc = szNomTablePrinc;
                        szTablePrincMisPropal = szNomTablePrinc;
                        break;
                    }
                // Within this class RemplirTableTempPortefClientWithBudgets only calls this method
                // with 7, 40, 11, 12, 8, 9 and 10, and all of these are listed above.
                default:
                    {
                        szNomTablePrinc = "";
                        szTablePrincMisChrono = "";
                        szTablePrincMisPro = "";
                        szTablePrincMisPcc = "";
                        szTablePrincMisPropal = "";
                        break;
                    }
            }

            //'******** Fin Rens Tables Principales dans la query

            //'Requete Where Code Entité
            string szWhereCodeEntite = "";

            //' Ne s'applique pas pour RépCompta et Bud Client : On peut filter sur le type tous
            bool bNe_Pas_Appliquer_Filtre_Grp_Entite_1 = false;
            // Every branch of the switch below sets at least one of these flags to true, so the
            // false defaults are only the starting value.
            bool bNe_Pas_Appliquer_Filtre_Grp_Entite_2 = false;

            // A true flag means the entity filter is applied. Codes 29 and 30 apply only entity 1,
            // 42 and 43 apply only entity 2, and every other table applies both.
            switch (strPortefClientArg.iNoTable)
            {

                case 29:
                    {
                        bNe_Pas_Appliquer_Filtre_Grp_Entite_1 = true;
                        break;
                    }
                case 42:
                    {
                        bNe_Pas_Appliquer_Filtre_Grp_Entite_2 = true;
                        break;
                    }
                case 30:
                    {
                        bNe_Pas_Appliquer_Filtre_Grp_Entite_1 = true;
                        break;
                    }
                case 43:
                    {
                        bNe_Pas_Appliquer_Filtre_Grp_Entite_2 = true;
                        break;
                    }
                default:
                    {
                        bNe_Pas_Appliquer_Filtre_Grp_Entite_1 = true;
                        bNe_Pas_Appliquer_Filtre_Grp_Entite_2 = true;
                        break;
                    }
            }

            // The two entity codes are joined with Or inside parentheses, so a row matching either
            // entity is kept.
            if ((bNe_Pas_Appliquer_Filtre_Grp_Entite_1 == true) && (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm) == false))
            {
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szWhereCodeEntite);
                szWhereCodeEntite = szWhereCodeEntite + szNomTablePrinc + ".grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            }


            // Worked case: for table 42 with both entity codes filled, only the second code is
            // tested. For table 7 with both filled, the group holds both tests, and a row
            // belonging to either entity passes.
            if ((bNe_Pas_Appliquer_Filtre_Grp_Entite_2 == true) && (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite2Frm) == false))
            {
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szWhereCodeEntite);
                szWhereCodeEntite = szWhereCodeEntite + szNomTablePrinc + ".grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite2Frm, false);
            }

            // The entity group is added to the main clause only when at least one entity code was
            // given.
            if (Strings.Len(szWhereCodeEntite) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                szQryFiltreCal = szQryFiltreCal + "(" + szWhereCodeEntite + ")";
            }

            //'Requete Where Code Groupe
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact)
            {

                case 2:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation, false);
                        }

                        break;
                    }
                case 3:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".grpCodeGroupe >= " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb, false);
                        }
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".grpCodeGroupe <= " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin, false);
                        }

                        break;
                    }
            }

            //'Requete Where Statut de Group
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutGroupeArchive)
            {

                // The archive flag is compared with the integer form of false, or of true for
                // option 2, as produced by iRenvIntegerWithBoolean. IsNull makes a missing flag
                // count as 0.
                case 1:
                    {
                        //' Sans Groupes Archivés
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szNomTablePrinc + ".grpArchive, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                        break;
                    }
                case 2:
                    {
                        //' Groupes Archivés Uniquement
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szNomTablePrinc + ".grpArchive, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        break;
                    }

            }


            //'Requete Where Dossier
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
            {

                // Dossier filter, following the group code pattern: option 2 matches one
                // misCodeDossier, and option 3 applies an optional lower bound and an optional
                // upper bound. Other values add nothing.
                case 2:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                        }

                        break;
                    }

                case 3:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            // Strings.Space(1) supplies the space after the operator, so the text
                            // reads the same as the "= " literal used in option 2.
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".misCodeDossier >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                        }
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".misCodeDossier <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                        }

                        break;
                    }
            }

            //'Requete Where Code Mission
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission)
            {

                // Mission codes are matched on micCodeMission with the same option values as the
                // dossier filter. Each value passes through szRenvChaineSQL, as every text value
                // in this method does.
                case 2:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".micCodeMission = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission, false);
                        }

                        break;
                    }
                case 3:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".micCodeMission >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb, false);
                        }
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".micCodeMission <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin, false);
                        }

                        break;
                    }
            }

            //'Requete Where Code Libellé Mission
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreMissions.viGrpLibelleMission)
            {

                // The mission label filter works on text labels, so a range here follows the
                // string order of micLibelleMission and not any code order.
                case 2:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMission) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".micLibelleMission = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMission, false);
                        }

                        break;
                    }
                case 3:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionDeb) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".micLibelleMission >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionDeb, false);
                        }
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".micLibelleMission <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionFin, false);
                        }

                        break;
                    }
            }

            //'Requete Where Millesime
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime)
            {

                // For the vintage code, option 3 also accepts only a start or only an end. For
                // example, a start bound alone keeps every misCodeMillesime from that value
                // upward.
                case 2:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".misCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm, false);
                        }

                        break;
                    }
                case 3:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".misCodeMillesime >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm, false);
                        }
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".misCodeMillesime <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm, false);
                        }

                        break;
                    }
            }

            //'Requete Where Mission Verrou
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrou)
            {

                // The four status switches that start here share one rule. Option 1 keeps rows
                // whose flag is null or 0, option 2 keeps rows whose flag is exactly 1, and any
                // other value adds no condition.
                case 1:
                    {
                        //' Sans Missions Verrouilées
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szNomTablePrinc + ".misVerrouillee, 0) = 0";
                        break;
                    }
                case 2:
                    {
                        //' Avec Missions Verrouilées
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szNomTablePrinc + ".misVerrouillee, 0) = 1";
                        break;
                    }

            }

            //'Requete Where Mission Cloture
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionCloture)
            {

                case 1:
                    {
                        //' Sans Missions Cloturées
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szNomTablePrinc + ".misCloture, 0) = 0";
                        break;
                    }
                case 2:
                    {
                        //' Avec Missions Cloturées
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szNomTablePrinc + ".misCloture, 0) = 1";
                        break;
                    }

            }

            //'Requete Where Mission Transfert
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionTransfert)
            {

                case 1:
                    {
                        //' Sans Missions Transferees
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szNomTablePrinc + ".misTransferee, 0) = 0";
                        break;
                    }
                case 2:
                    {
                        //' Avec Missions Transferees
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szNomTablePrinc + ".misTransferee, 0) = 1";
                        break;
                    }


            }

            //'Requete Where Mission Production Facturation
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionProductionFacturation)
            {

                // As with the other status flags, misProductionFacturation is read through IsNull,
                // so rows with no value fall under option 1.
                case 1:
                    {
                        //' Sans Missions a prod facturé
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szNomTablePrinc + ".misProductionFacturation, 0) = 0";
                        break;
                    }
                case 2:
                    {
                        //' Avec Missions a prod facturé
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szNomTablePrinc + ".misProductionFacturation, 0) = 1";
                        break;
                    }

            }

            //'Requete Where Mission Gestion Budget
            string szVirgNonOuiNon = "IsNull(" + szNomTablePrinc + ".misTypeGestionBudgetMission, '')" + Strings.Space(1) + "=";

            // The left side built just above maps a null budget type to an empty string. Option 4,
            // which compares with an empty string, therefore keeps rows with no budget type at
            // all. Options 1 to 3 each compare with one fixed text built from a shared prefix and
            // a suffix, and other values add nothing.
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm)
            {
                //'TYPE_GESTION_BUDGET_MISSION_DETAILLE
                //'TYPE_GESTION_BUDGET_MISSION_GLOBAL
                //'TYPE_GESTION_BUDGET_MISSION_SANS
                //'TYPE_GESTION_BUDGET_MISSION_INCONNU

                case 1:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + szVirgNonOuiNon + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_" + "DETAILLE", false);
                        break;
                    }
                case 2:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + szVirgNonOuiNon + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_" + "GLOBAL", false);
                        break;
                    }
                case 3:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + szVirgNonOuiNon + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_" + "SANS", false);
                        break;
                    }
                case 4:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + szVirgNonOuiNon + ClassesDAO.Library.szRenvChaineSQL("", false);
                        break;
                    }

            }

            //'Requete Where Collab Responsable Mission
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01) == false)
            {
                // The responsible and collaborator filters have no option group. Each applies as
                // soon as its code is not null, as an equality test on the mission column of
                // szNomTablePrinc.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".misResponsableMission = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01, false);
            }

            //'Requete Where Collab Collab Mission
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01) == false)
            {
                // For tables 11 and 12 the same collaborator value is also tested against
                // colCodeCollabo further down, so a row must match on both columns to be kept.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                szQryFiltreCal = szQryFiltreCal + szNomTablePrinc + ".misCollaborateurMission = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01, false);
            }

            //'Requete Where Expert Comptable
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                // Before the production section, this is the only condition that uses
                // szTablePrincMisChrono rather than szNomTablePrinc. The two hold the same view
                // for every listed table.
                szQryFiltreCal = szQryFiltreCal + szTablePrincMisChrono + ".codeExpertComptableSignataire = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier, false);
            }


            //'********** Etats Production
            //'Requete Where Production Facturation

            switch (strPortefClientArg.iNoTable)
            {

                // Production filters from szRenvQryWhereForProductionOnTpi apply to tables 12, 22,
                // 23, 24, 32, 33, 34, 36 and 37, always on szTablePrincMisChrono. The empty cases,
                // and every number not listed, add nothing here.
                case 12:
                    {
                        szQryFiltreCal = szRenvQryWhereForProductionOnTpi(ref strPortefClientArg, szQryFiltreCal, szTablePrincMisChrono);
                        break;
                    }

                case 22:
                    {
                        szQryFiltreCal = szRenvQryWhereForProductionOnTpi(ref strPortefClientArg, szQryFiltreCal, szTablePrincMisChrono);
                        break;
                    }
                case 23:
                case 36:
                    {
                        szQryFiltreCal = szRenvQryWhereForProductionOnTpi(ref strPortefClientArg, szQryFiltreCal, szTablePrincMisChrono);
                        break;
                    }
                case 24:
                    {
                        szQryFiltreCal = szRenvQryWhereForProductionOnTpi(ref strPortefClientArg, szQryFiltreCal, szTablePrincMisChrono);
                        break;
                    }
                case 32:
                    {
                        szQryFiltreCal = szRenvQryWhereForProductionOnTpi(ref strPortefClientArg, szQryFiltreCal, szTablePrincMisChrono);
                        break;
                    }
                case 33:
                case 37:
                    {
                        szQryFiltreCal = szRenvQryWhereForProductionOnTpi(ref strPortefClientArg, szQryFiltreCal, szTablePrincMisChrono);
                        break;
                    }

                case 34:
                    {
                        szQryFiltreCal = szRenvQryWhereForProductionOnTpi(ref strPortefClientArg, szQryFiltreCal, szTablePrincMisChrono);
                        break;
                    }
                case 7:
                    {
                        break;
                    }

                case 8:
                    {
                        break;
                    }
                case 9:
                    {
                        break;
                    }
                case 10:
                    {
                        break;
                    }
                case 11:
                    {
                        break;
                    }

                case 38:
                    {
                        break;
                    }
                case 39:
                    {
                        break;
                    }
                case 40:
                    {
                        break;
                    }
                case 41:
                    {
                        break;
                    }
                case 42:
                    {
                        break;
                    }
                case 43:
                    {
                        break;
                    }
            }

            //'Requete Where Requete Where Collab ou dossiers
            string szRequeteWhereArchiveCollab = "";

            //'Requete Where Collab Archive
            switch (strPortefClientArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive)
            {

                // Collaborator blocking is first built into its own string, because only some
                // tables receive it. Option 1 keeps rows whose colEstBloque is null or 0, and
                // option 2 keeps rows where it is exactly 1.
                case 1:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteWhereArchiveCollab);
                        szRequeteWhereArchiveCollab = szRequeteWhereArchiveCollab + "IsNull(" + szTablePrincMisPro + ".colEstBloque, 0) = 0";
                        break;
                    }
                case 2:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteWhereArchiveCollab);
                        szRequeteWhereArchiveCollab = szRequeteWhereArchiveCollab + "IsNull(" + szTablePrincMisPro + ".colEstBloque, 0) = 1";
                        break;
                    }

            }


            switch (strPortefClientArg.iNoTable)
            {

                // The blocking condition joins the main clause for tables 7, 8, 11, 12, 22, 23,
                // 32, 33, 35, 36, 37 and 40. Tables 24, 34, 41, 42 and 43 have empty cases, and
                // numbers not listed, such as 9, 10 and 21, also skip it.
                case 8:
                    {
                        if (Strings.Len(szRequeteWhereArchiveCollab) > 0)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szRequeteWhereArchiveCollab;
                        }

                        break;
                    }

                case 7:
                    {
                        if (Strings.Len(szRequeteWhereArchiveCollab) > 0)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szRequeteWhereArchiveCollab;
                        }

                        break;
                    }

                case 40:
                    {
                        if (Strings.Len(szRequeteWhereArchiveCollab) > 0)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szRequeteWhereArchiveCollab;
                        }

                        break;
                    }
                case 11:
                    {
                        if (Strings.Len(szRequeteWhereArchiveCollab) > 0)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szRequeteWhereArchiveCollab;
                        }

                        break;
                    }
                case 12:
                    {
                        if (Strings.Len(szRequeteWhereArchiveCollab) > 0)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szRequeteWhereArchiveCollab;
                        }

                        break;
                    }
                case 22:
                    {
                        if (Strings.Len(szRequeteWhereArchiveCollab) > 0)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szRequeteWhereArchiveCollab;
                        }

                        break;
                    }
                case 23:
                case 36:
                    {
                        if (Strings.Len(szRequeteWhereArchiveCollab) > 0)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szRequeteWhereArchiveCollab;
                        }

                        break;
                    }
                case 24:
                    {
                        break;
                    }
                case 32:
                    {
                        if (Strings.Len(szRequeteWhereArchiveCollab) > 0)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szRequeteWhereArchiveCollab;
                        }

                        break;
                    }
                case 33:
                case 37:
                    {
                        if (Strings.Len(szRequeteWhereArchiveCollab) > 0)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szRequeteWhereArchiveCollab;
                        }

                        break;
                    }
                case 34:
                    {
                        // On sort ce filtre de déconfiture qui se fait du coup au niveau de la table des lignes de facture
                        break;
                    }
                case 35:
                    {
                        if (Strings.Len(szRequeteWhereArchiveCollab) > 0)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szRequeteWhereArchiveCollab;
                        }

                        break;
                    }
                case 41:
                    {
                        break;
                    }
                case 42:
                    {
                        break;
                    }
                case 43:
                    {
                        break;
                    }
            }

            //'Requete spécifique table base
            string szQryWhereRptDos = "";
            //'Requete Where dossiers
            szQryWhereRptDos = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossier(ref strPortefClientArg.strFiltrePrcp01, szTablePrincMisChrono);
            //'Rajout Où si ya une requête spécifique Table base : Requete Where dossiers
            if (Strings.Len(szQryWhereRptDos) > 0)
            {
                // Strings.Len returns 0 for a null string as well as for an empty one, so a helper
                // that returns either adds nothing.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                szQryFiltreCal = szQryFiltreCal + szQryWhereRptDos;
            }

            //'Requete spécifique table base
            string szQryWhereRptDosZoneLibre = "";

            //'Requete Where Zone Libre dossiers
            szQryWhereRptDosZoneLibre = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossierZonesLibres(ref strPortefClientArg.strFiltrePrcp01, szTablePrincMisPcc);
            //'Rajout Où si ya une requête spécifique Table base : Requete Where Zone Libre dossiers
            if (Strings.Len(szQryWhereRptDosZoneLibre) > 0)
            {
                // The free-zone dossier conditions are keyed on szTablePrincMisPcc, while the
                // dossier-report conditions above are keyed on szTablePrincMisChrono.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                szQryFiltreCal = szQryFiltreCal + szQryWhereRptDosZoneLibre;
            }

            switch (strPortefClientArg.iNoTable)
            {

                // Each table bounds its own date column. Table 8 uses tacDateHeureDebut and 40
                // uses bagDateActivite. Tables 12, 22 to 24, 32 to 34, 36 and 37 use proDate, and
                // 9, 10 and 39 use regMois. Tables 7, 11 and 35 go through Tgi06. Tables 21, 25 to
                // 31, 41, 42 and 43 use the invoice-date sub-clause.
                case 8:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".tacDateHeureDebut <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".tacDateHeureDebut >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        break;
                    }

                case 7:
                    {
                        // Budget activity dates go through szRenvWhereDatesBudgetsActivites rather
                        // than a simple date range. That method receives and returns the clause
                        // built so far.
                        szQryFiltreCal = ClassesDAO.Tgi06.szRenvWhereDatesBudgetsActivites(ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false, ref szQryFiltreCal);

                        break;
                    }

                case 40:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".bagDateActivite <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".bagDateActivite >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        break;
                    }

                case 11:
                    {
                        // Table 11 takes the activity-date rule from Tgi06 and stores the returned
                        // clause. It then adds a production-collaborator test on colCodeCollabo,
                        // using the mission collaborator value.
                        szQryFiltreCal = ClassesDAO.Tgi06.szRenvWhereDatesBudgetsActivites(ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false, ref szQryFiltreCal);
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01, false);
                        }

                        break;
                    }
                case 12:
                    {
                        //'Requete Where Collaborateur Production
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            // For table 12 the mission collaborator value filters the production
                            // collaborator column colCodeCollabo. This comes on top of the
                            // misCollaborateurMission test added earlier from the same value.
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01, false);
                        }

                        //'Requete Where Période
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        //'Requete Where Jonction sur Produit_TP Seulement
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        // IsNull turns a missing category into an empty string, which never equals
                        // 'TP', so lines with no category are dropped for table 12.
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szTablePrincMisPcc + ".cafCodeCategorie, '') = 'TP' ";
                        break;
                    }

                case 41:
                    {
                        // Table 41 reads invoice dates for the current period. The false argument
                        // selects the header dates inside szRenvSubQryWhereFacturesForTpi.
                        szQryFiltreCal = szRenvSubQryWhereFacturesForTpi(ref szTablePrincMisPcc, ref szQryFiltreCal, ref strPortefClientArg, false);
                        break;
                    }

                case 9:
                    {
                        //'Requete Where Période
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            // Tables 9, 10 and 39 bound regMois by the two header dates, and each
                            // bound is added only when its date is set.
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".regMois <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".regMois >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        //'Requete Where Hors Mission Juridique
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        // Tables 9 and 10 read the same view and differ only in the
                        // juridical-mission flag. Table 9 keeps missions without the flag and
                        // table 10 keeps missions with it.
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szTablePrincMisPro + ".miaMissionJuridique, 0) = 0 ";
                        break;
                    }
                case 10:
                    {
                        //'Requete Where Période
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".regMois <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".regMois >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        //'Requete Where PCC Mission Juridique
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szTablePrincMisPro + ".miaMissionJuridique, 0) = 1 ";
                        break;
                    }

                case 21:
                    {
                        // Table 21 and the other tables that call the same method differ here only
                        // in the period flag. True, for 26, 28, 30 and 43, reads the
                        // previous-period dates, and false reads the header dates.
                        szQryFiltreCal = szRenvSubQryWhereFacturesForTpi(ref szTablePrincMisPcc, ref szQryFiltreCal, ref strPortefClientArg, false);
                        break;
                    }

                case 22:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        //'Requete Where Jonction sur Produit_TP Seulement
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szTablePrincMisPcc + ".cafCodeCategorie, '') = 'TP' ";
                        break;
                    }

                case 23:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        // FM base AS400
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        // Table 23 keeps FM lines through this condition and the bracketed one
                        // that follows. IsNull turns a missing category into an empty string,
                        // which fails the In test.
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szTablePrincMisPcc + ".cafCodeCategorie, '') In ('FM') ";

                        // FM base Interne
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        // The second condition also requires category FM, while also excluding the
                        // COMMENTAIRE product. Both conditions are joined with And, so only FM
                        // lines that are not comments remain.
                        szQryFiltreCal = szQryFiltreCal + "(" + szTablePrincMisPcc + ".codeProduit_TP_FD <> 'COMMENTAIRE' And " + szTablePrincMisPcc + ".cafCodeCategorie = 'FM')";
                        break;
                    }
                case 36:
                    {
                        // Filtres dates factures
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        //'Requete Where Jonction sur Produit_TP Seulement
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        // Table 36 reads the same view as 23 but keeps KM lines instead of FM
                        // ones. Its date bounds also use proDate.
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szTablePrincMisPcc + ".cafCodeCategorie, '') In ('KM') ";
                        break;
                    }

                case 24:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        //'Requete Where Jonction sur Produit_TP Seulement
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        // Table 24 keeps only FD lines. Earlier sections gave it the production
                        // filters but not the collaborator blocking condition.
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szTablePrincMisPcc + ".cafCodeCategorie, '') = 'FD' ";
                        break;
                    }

                case 25:
                    {
                        szQryFiltreCal = szRenvSubQryWhereFacturesForTpi(ref szTablePrincMisPcc, ref szQryFiltreCal, ref strPortefClientArg, false);
                        break;
                    }

                case 26:
                    {
                        // Table 26 reads the same view as 25 and differs from it only by switching
                        // to the previous-period dates. Table 28 does the same relative to 27.
                        szQryFiltreCal = szRenvSubQryWhereFacturesForTpi(ref szTablePrincMisPcc, ref szQryFiltreCal, ref strPortefClientArg, true);
                        break;
                    }

                case 27:
                    {
                        szQryFiltreCal = szRenvSubQryWhereFacturesForTpi(ref szTablePrincMisPcc, ref szQryFiltreCal, ref strPortefClientArg, false);
                        break;
                    }

                case 28:
                    {
                        szQryFiltreCal = szRenvSubQryWhereFacturesForTpi(ref szTablePrincMisPcc, ref szQryFiltreCal, ref strPortefClientArg, true);
                        break;
                    }
                case 29:
                case 42:
                    {
                        szQryFiltreCal = szRenvSubQryWhereFacturesForTpi(ref szTablePrincMisPcc, ref szQryFiltreCal, ref strPortefClientArg, false);
                        break;
                    }
                case 30:
                case 43:
                    {
                        szQryFiltreCal = szRenvSubQryWhereFacturesForTpi(ref szTablePrincMisPcc, ref szQryFiltreCal, ref strPortefClientArg, true);
                        break;
                    }
                case 31:
                    {
                        szQryFiltreCal = szRenvSubQryWhereFacturesForTpi(ref szTablePrincMisPcc, ref szQryFiltreCal, ref strPortefClientArg, false);
                        break;
                    }

                case 32:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        //'Requete Where Jonction sur Produit_TP Seulement
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        // Table 32 repeats the rule of table 22, proDate bounds plus category TP,
                        // on the same view.
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szTablePrincMisPcc + ".cafCodeCategorie, '') = 'TP' ";
                        break;
                    }
                case 33:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        // FM base AS400
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        // Table 33 repeats the FM rule of table 23. Further down, 37 repeats the
                        // KM rule of 36 and 34 repeats the FD rule of 24.
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szTablePrincMisPcc + ".cafCodeCategorie, '') In ('FM') ";

                        // FM base Interne
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "(" + szTablePrincMisPcc + ".codeProduit_TP_FD <> 'COMMENTAIRE' And " + szTablePrincMisPcc + ".cafCodeCategorie = 'FM')";
                        break;
                    }
                case 37:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        //'Requete Where Jonction sur Produit_TP Seulement
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szTablePrincMisPcc + ".cafCodeCategorie, '') In ('KM') ";
                        break;
                    }
                case 34:
                    {
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        //'Requete Where Jonction sur Produit_TP Seulement
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                        szQryFiltreCal = szQryFiltreCal + "IsNull(" + szTablePrincMisPcc + ".cafCodeCategorie, '') = 'FD' ";
                        break;
                    }
                case 35:
                    {
                        // Table 35 has no date column of its own here. It delegates to Tgi06,
                        // passing the current clause by reference and storing the text that comes
                        // back.
                        szQryFiltreCal = ClassesDAO.Tgi06.szRenvWhereDatesBudgetsActivites(ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ref strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false, ref szQryFiltreCal);
                        break;
                    }
                case 38:
                    {
                        // This condition is added only when some filter already exists. With no
                        // other filter, rows whose budgeted sale price is 0 are still selected.
                        if (Strings.Len(szQryFiltreCal) > 0)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + "IsNull(" + szTablePrincMisPcc + ".dopPrixDeVenteBudgeteSurLeDossier, 0) <> 0";
                        }

                        break;
                    }
                case 39:
                    {
                        //'Requete Where période Suivi du temps
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".regMois <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryFiltreCal);
                            szQryFiltreCal = szQryFiltreCal + szTablePrincMisPcc + ".regMois >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }

                        break;
                    }
            }

            // RemplirTableTempPortefClientWithBudgets stores this text in strTpiRupt.szQryWhereAll
            // right before the break test reads it.
            return szQryFiltreCal;

        }
        /// <summary>
        /// Fonction pour renvoyer par une fonction la totalité des champs nécessaires au dossier
        /// </summary>
        public string szRenvFieldsDossiersForTpi(ref bool bVirguleFinChaineArg)
        {
            string szLfIndividuelleLoc;

            // Every column comes from the alias dos01, so the query that receives this text has to
            // name the dossier table with that alias. Three columns are renamed, to dosArchive,
            // raisonSocialeDossier001 and nomDossier001, and the others keep their own names.
            szLfIndividuelleLoc = "dos01.dosArchive As dosArchive," + Strings.Space(1);
            
            //' rens gestion responsable dossier
            szLfIndividuelleLoc += "dos01.dosResponsableDossier, ";

            //' rens gestion Forme Juridique
            szLfIndividuelleLoc += "dos01.dosFormeJuridique, \r\n";

            //' rens gestion regime fiscal
            szLfIndividuelleLoc += "dos01.dosRegimeFiscal, ";
            
            //' rens gestion Raison Sociale
            szLfIndividuelleLoc += "dos01.dosRaisonSociale as raisonSocialeDossier001, ";

            //' rens gestion Nom Dossier
            szLfIndividuelleLoc += "dos01.dosNomDossier As nomDossier001, \r\n";

            //' rens Champs à regrouper
            szLfIndividuelleLoc += "Dos01.dosGroupeDossier, Dos01.dosVille, Dos01.dosApe, Dos01.dosStatutFiscal,\r\n" +
                                    "Dos01.dosDateCloture, Dos01.dosResponsableEntrepriseDossier, \r\n" +
                                    "Dos01.dosInterlocuteurClientDossier";

            // The caller decides whether another field follows. The comma is added only then, so
            // the Select stays valid either way.
            if (bVirguleFinChaineArg)
            {
                szLfIndividuelleLoc += ",";
            }
            // Example: with true the text ends with "Dos01.dosInterlocuteurClientDossier," and
            // with false it ends without the comma. In both cases a space and a line break follow,
            // so the caller's next text starts on a new line.
            szLfIndividuelleLoc = szLfIndividuelleLoc + Strings.Space(1) + "\r\n";

            return szLfIndividuelleLoc;
        }

        /// <summary>
        /// This sets the source view and loop key field for the given iNoTable, then adds the
        /// optional break fields. Table 41 always breaks on entity, dossier, category and vintage,
        /// whatever the flags say.
        /// </summary>
        public void RenvQryOrigBudgTacDataBrutes(ref StruPortefClient strPortefClientArg)
        {

            // The message names the table number being transferred, for example "Transférer les
            // données 7 ". AffCpteurRemplirTpi shows it with the record counter.
            strPortefClientArg.strTpiRupt.szMessRechAffLigneStatus = "Transférer les données " + Convert.ToString(strPortefClientArg.iNoTable) + Strings.Space(1);

            // Each case sets the view to read and the key column of the inner block loop. The keys
            // are tacNoEnreg for 8, buaNoEnreg for 7 and 11, bagNoEnreg for 40, proNoEnreg for 12,
            // lfaNoEnreg for 41, and regNoEnreg for 9 and 10. A number not listed sets neither.
            switch (strPortefClientArg.iNoTable) {

                case 8: {
                    //' Rens Origine etat
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsBudgets08";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "tacNoEnreg";

                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm == true)
                    {
                        // In every case except 41, the dossier field is the only optional field
                        // added with both trailing flags true. These are the positions that
                        // CreateListeListeFieldsRegrpTpiForStruTpiRupt fills with bRupture and
                        // bAffCpteur. The expert, responsible and collaborator fields below pass
                        // false for both.
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets08.misCodeDossier", 2, true, true);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets08.codeExpertComptableSignataire", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets08.dosResponsableDossier", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets08.misResponsableMission", 2, false, false);
                    }


                    if (strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets08.misCollaborateurMission", 2, false, false);
                    }

                    break;
                }

                case 7: {
                    //' Rens Origine etat
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsBudgets07";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "buaNoEnreg";
                    
                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets07.misCodeDossier", 2, true, true);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets07.codeExpertComptableSignataire", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets07.dosResponsableDossier", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets07.misResponsableMission", 2, false, false);
                    }


                    if (strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets07.misCollaborateurMission", 2, false, false);
                    }
                    
                    break;
                }
                case 40: {
                    //' Rens Origine etat
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsBudgets17";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "bagNoEnreg";

                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets17.misCodeDossier", 2, true, true);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets17.codeExpertComptableSignataire", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets17.dosResponsableDossier", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets17.misResponsableMission", 2, false, false);
                    }


                    if (strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets17.misCollaborateurMission", 2, false, false);
                    }

                    break;
                }

                case 11: {
                    //' Rens Origine etat
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsBudgets11";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "buaNoEnreg";
                    
                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets11.misCodeDossier", 2, true, true);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm == true)
                    {
                       ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets11.codeExpertComptableSignataire", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets11.dosResponsableDossier", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets11.misResponsableMission", 2, false, false);
                    }


                    if (strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets11.misCollaborateurMission", 2, false, false);
                    }

                    break;
                }
                case 12: {
                    //' Rens Origine etat
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsBudgets12";
                    // Table 12 walks production records, so each inner block is bounded on
                    // proNoEnreg, and the same form flags decide its optional break fields.
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "proNoEnreg";

                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets12.misCodeDossier", 2, true, true);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets12.codeExpertComptableSignataire", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets12.dosResponsableDossier", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets12.misResponsableMission", 2, false, false);
                    }


                    if (strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets12.misCollaborateurMission", 2, false, false);
                    }

                    break;
                }
                case 41: {
                    //' Rens Origine etat
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsBudgets18";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "lfaNoEnreg";

                    // Table 41 adds entity and dossier with both flags true, then category and
                    // vintage with both flags false. None of these depends on the form flags.
                    ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets18.grpCodeEntite", 2, true, true);

                    ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets18.misCodeDossier", 2, true, true);

                    ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets18.cafCodeCategorie", 2, false, false);

                    ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets18.misCodeMillesime", 2, false, false);

                    break;
                }
                case 9: {
                    //' Rens Origine etat
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsBudgets09";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "regNoEnreg";

                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets09.misCodeDossier", 2, true, true);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets09.codeExpertComptableSignataire", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets09.dosResponsableDossier", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets09.misResponsableMission", 2, false, false);
                    }


                    if (strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets09.misCollaborateurMission", 2, false, false);
                    }

                    break;
                }

                // Table 10 sets exactly what table 9 sets. The juridical-mission condition in
                // szRenvQryWhereForTpi is what splits the rows between them.
                case 10: {
                    //' Rens Origine etat
                    strPortefClientArg.strTpiRupt.szTableName = "viewEtatsBudgets09";
                    strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "regNoEnreg";

                    if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets09.misCodeDossier", 2, true, true);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets09.codeExpertComptableSignataire", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets09.dosResponsableDossier", 2, false, false);
                    }

                    if (strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets09.misResponsableMission", 2, false, false);
                    }


                    if (strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm == true)
                    {
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "viewEtatsBudgets09.misCollaborateurMission", 2, false, false);
                    }

                    break;
                }
            }

            // With no dossier break requested, every field added above is marked as a break field.
            if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm == false)
            {
                // When the dossier break is on, the fields added with false keep that setting, so
                // only the dossier field splits the reading. When it is off, no dossier field was
                // added, and every optional field added above becomes a break field.
                ClassesDAO.LibraryBdd.SetAllFieldsInRuptureWithStruRuptTpi(ref strPortefClientArg.strTpiRupt);
            }

        }

        /// <summary>
        /// The break fields and the Where clause must be set on strTpiRupt before the break test.
        /// bTesterIfNeedRuptureWithStruTpiRupt relies on both.
        /// </summary>
        private void RemplirTableTempPortefClientWithBudgets(ref StruPortefClient strPortefClientArg)
        {
            // The counters of strRuptData are cleared at the start of every call, and
            // RemplirTempPortefClient makes one call per table number.
            ClassesDAO.Tgi02.RazCompteursStruRuptData(ref strPortefClientArg.strRuptData);

            // The steps follow a fixed order: Initialize, the inner-loop flag, the fields from
            // RenvQryOrigBudgTacDataBrutes, then the Where clause. The break test that follows
            // reads all of them.
            strPortefClientArg.strTpiRupt.Initialize();

            // This flag selects the inner loop driven by strRuptBclePro, whose key column
            // RenvQryOrigBudgTacDataBrutes sets next.
            strPortefClientArg.strTpiRupt.bSousBoucleWithStruRuptBclePro = true;

            RenvQryOrigBudgTacDataBrutes(ref strPortefClientArg);

            // The Where clause depends on iNoTable, which the caller has just set. Building it
            // with an older number would load the rows of the wrong view.
            strPortefClientArg.strTpiRupt.szQryWhereAll = szRenvQryWhereForTpi(ref strPortefClientArg);


            //'On regarde si ya rupture sur les données
            if (ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strPortefClientArg.strTpiRupt, ref strPortefClientArg.strArg) == true)
            {

                if (ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt, ref strPortefClientArg.strArg) == true)
                {

                    // The outer loop walks rcdTpi, one record per set of break values. For each
                    // record, the Rupt method reads and groups the matching source rows, and then
                    // the cursor moves on.
                    while(strPortefClientArg.strTpiRupt.bFinBcle==false) {

                        if (strPortefClientArg.strTpiRupt.rcdTpi.EOF == false) {

                            ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt);

                            RemplirTableTempPortefClientWithBudgetsRupt(ref strPortefClientArg);

                            strPortefClientArg.strTpiRupt.rcdTpi.MoveNext();

                        } else {
                            strPortefClientArg.strTpiRupt.bFinBcle = true;
                        }
                    }

                }
                // This clean-up call runs whenever break reading was chosen, even when the start
                // helper returned false and the loop never ran.
                ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt);
                                
            }
            else
            {
                // Without breaks, the table is read once as a whole, and only if it holds records.
                if (strPortefClientArg.strTpiRupt.lNbreEnregInTable > 0)
                {
                    ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt);

                    RemplirTableTempPortefClientWithBudgetsRupt(ref strPortefClientArg);
                }

            }

        }

        /// <summary>
        /// Records are read in bounded blocks while a block count is available. Otherwise all
        /// records are read in one pass, and only if there are any.
        /// </summary>
        private void RemplirTableTempPortefClientWithBudgetsRupt(ref StruPortefClient strPortefClientArg)
        {

            //'On regarde si ya rupture sur les données
            if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruTpiRuptAndStruRuptBclePro(ref strPortefClientArg.strTpiRupt, ref strPortefClientArg.strArg) == true) {
                // The while loop below changes no state itself. bFinBcle only changes inside the
                // LibraryBdd helpers, so the bounds test has to set it for the loop to end.
                ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strPortefClientArg.strTpiRupt.strRuptBclePro);
                while(strPortefClientArg.strTpiRupt.strRuptBclePro.bFinBcle==false) {
                    if (ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strPortefClientArg.strTpiRupt.strRuptBclePro) == false) {
                        // Each pass reads one block, using bounds the helper has just moved,
                        // through the query built in
                        // RemplirTableTempPortefClientWithBudgetsRuptBoucle.
                        RemplirTableTempPortefClientWithBudgetsRuptBoucle(ref strPortefClientArg);
                    }
                }
            }
            else
            {
                // Without block counting, a positive lNombreEnregPro leads to one read of every
                // matching record, and a count of zero reads nothing.
                if (strPortefClientArg.strTpiRupt.strRuptBclePro.lNombreEnregPro > 0)
                {
                    RemplirTableTempPortefClientWithBudgetsRuptBoucle(ref strPortefClientArg);
                }
            }

        }

        /// <summary>
        /// JeuCmaOrig is opened here and always closed at the end, even when it returned no rows.
        /// </summary>
        private void RemplirTableTempPortefClientWithBudgetsRuptBoucle(ref StruPortefClient strPortefClientArg)
        {
            bool bFinBclePro;

            // The query text comes from the block settings in strRuptBclePro, so it covers only
            // the current block.
            string szQryLoc = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strPortefClientArg.strTpiRupt.strRuptBclePro);

            // JeuCmaOrig is the recordset shared by every loop in this class. It is opened here
            // and closed at the end of this method, before any other loop reuses it.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPortefClientArg.JeuCmaOrig, szQryLoc, strPortefClientArg.strArg);

            // Each pass reads the current row into the accumulators, moves to the next row, then
            // compares that next row with the group built so far. A group is therefore only
            // written once the following row shows a break, or once the end of the set is reached.
            if (strPortefClientArg.JeuCmaOrig.RecordCount > 0) {
                strPortefClientArg.JeuCmaOrig.MoveFirst();
                bFinBclePro = false;
                // Worked case with rows A, A, B. A1 starts the group, the cursor moves to A2,
                // there is no break, and A2 is added. The cursor moves to B, which breaks: the A
                // group of two rows is written and B starts a new group. The cursor then reaches
                // EOF and the B group is written.
                while(bFinBclePro==false) {
                    if (strPortefClientArg.JeuCmaOrig.EOF == false) {
                        //'Point rupture 1
                        if (strPortefClientArg.strTpiRupt.bDebBcle == true)
                        {
                            strPortefClientArg.strTpiRupt.bDebBcle = false;
                            // bDebBcle is cleared on the first row, so later rows never seed the
                            // counters through this branch. Each group after the first is seeded
                            // in the break branch instead.
                            ClassesDAO.Tgi02.InitCpteursTpiDataBrutes(ref strPortefClientArg);
                        }

                        // The cursor moves before the break test, so bTestAjoutRuptTpiDataBrutes
                        // sees the incoming row while the accumulators still hold the previous
                        // group.
                        strPortefClientArg.JeuCmaOrig.MoveNext();
                        if (strPortefClientArg.JeuCmaOrig.EOF == false) {
                            if (ClassesDAO.Tgi02.bTestAjoutRuptTpiDataBrutes(ref strPortefClientArg) == true) {
                                //'Point rupture 2
                                ClassesDAO.Tgi02.AjouteUnEnregTpiRegroupeDataBrutes(ref strPortefClientArg, false);
                                // Seeding from the row that caused the break makes that row the
                                // first member of the next group, so its amounts are counted once
                                // and not added again.
                                ClassesDAO.Tgi02.InitCpteursTpiDataBrutes(ref strPortefClientArg);
                            }
                            else
                            {
                                ClassesDAO.Tgi02.AjouteCpteursPourTpiDataBrutes(ref strPortefClientArg);
                            }
                        }
                        else
                        {
                            // The last row has no successor to compare with, so its pending group
                            // is written here. Without this line the final group would be lost.
                            ClassesDAO.Tgi02.AjouteUnEnregTpiRegroupeDataBrutes(ref strPortefClientArg, false);
                        }

                        // The display call runs once per source row and shows nothing unless
                        // lNoEnregTpi has moved more than five past lCpteurBis since the last
                        // display.
                        AffCpteurRemplirTpi(ref strPortefClientArg);

                    }
                    else  {bFinBclePro = true;
                    }
                }
            }

            strPortefClientArg.JeuCmaOrig.Close();

        }

        /// <summary>
        /// Every field is read from the current JeuCmaOrig row. Numeric fields are read raw rather
        /// than through lfNullZero, so a null here stays null until the first addition in
        /// AjouteCpteursPourTpiWithTpi turns it into 0.
        /// </summary>
        private void InitCpteursTpiWithTpi(ref StruPortefClient strPortefClientArg)
        {
            // These reads seed a new group from the current TempPortefClient row. Times come from
            // the minute columns, and the hour columns are derived later by RensFieldsTpiHeure.
            strPortefClientArg.strRuptData.vlfTempsCollaborateurTac = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiTempsCollaboTacMin");
            strPortefClientArg.strRuptData.vlfTempsCollaborateurBud = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiTempsCollaboBudMin");
            strPortefClientArg.strRuptData.vlfTempsTheorique = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiTempsTheoriqueMin");

            strPortefClientArg.strRuptData.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiHonoraires");
            strPortefClientArg.strRuptData.vlfHonoraireFacturable = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiHonoraireFacturable");
            strPortefClientArg.strRuptData.vlfJuridiqueInterne = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiJuridiqueInterne");
            strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
            strPortefClientArg.strRuptData.vlfNombreHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNombreHeures");

            strPortefClientArg.strRuptData.vlfMontantVenteTP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteTP");
            strPortefClientArg.strRuptData.vlfMontantVenteFMKM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteFMKM");
            strPortefClientArg.strRuptData.vlfMontantVenteFD = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteFD");
            strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteBudgets");

            strPortefClientArg.strRuptData.vlfMontantRevientTP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantRevientTP");
            strPortefClientArg.strRuptData.vlfMontantRevientFMKM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantRevientFMKM");
            strPortefClientArg.strRuptData.vlfMontantRevientFD = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantRevientFD");
            strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantRevientBudgets");
            
            // The codes read here form the group key that bTestAjoutRuptTpiWithTpi compares with
            // each following row. Only codes whose break flag is set take part in that comparison.
            strPortefClientArg.strRuptData.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeEntite");
            strPortefClientArg.strRuptData.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeDossier");
            strPortefClientArg.strRuptData.vszCodeCollaboMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeCollaboMission");
            strPortefClientArg.strRuptData.vszCodeExpertSignataire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeExpertSignataire");
            strPortefClientArg.strRuptData.vszCodeResponsableMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeResponsableMission");
            strPortefClientArg.strRuptData.vszCodeResponsableDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeResponsableDossier");

            strPortefClientArg.strRuptData.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeMillesime");
            strPortefClientArg.strRuptData.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeMission");
            strPortefClientArg.strRuptData.vszCodeGroupeFacturation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeGroupe");

            strPortefClientArg.strRuptData.vszCodeCollaborateurProduction = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeCollaboProduction");
            // tpiNoEnregPrd is carried onto the grouped row, and RensLibelleTempPortefClient later
            // joins it to Produits to fill the product label.
            strPortefClientArg.strRuptData.vlNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNoEnregPrd");
            strPortefClientArg.strRuptData.vszCodeProduit_TP_FD = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeProduit_TP_FD");
            strPortefClientArg.strRuptData.vszTypeProduit_TP_FD = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiTypeProduit_TP_FD");
            
            // The invoice number and the month can also serve as break keys. The year is carried
            // along, but no break test in this class compares it.
            strPortefClientArg.strRuptData.vszNoFactureTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNoFacture");
            strPortefClientArg.strRuptData.vlNoMoisTpi = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNoMois");
            strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiAnnee");

            strPortefClientArg.strRuptData.vlfNbrHeuresPrevuesDP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNbrHeuresPrevues");

            strPortefClientArg.strRuptData.vszModeReglementTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiModeReglement");
            
            strPortefClientArg.strRuptData.vszNomOGA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNomOGA");
            strPortefClientArg.strRuptData.vszNomJuridiqueExterne = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNomJuridiqueExterne");
            strPortefClientArg.strRuptData.vszPeriodiciteTC = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiPeriodiciteTC");
            strPortefClientArg.strRuptData.vszPeriodiciteCS = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiPeriodiciteCS");
            strPortefClientArg.strRuptData.vszPeriodiciteTVA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiPeriodiciteTVA");
            strPortefClientArg.strRuptData.vlfNombreSituationDP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNombreSituation");
            strPortefClientArg.strRuptData.vszStatutFiscal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiStatutFiscal");
            strPortefClientArg.strRuptData.vszIS = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiIS");
            strPortefClientArg.strRuptData.vszFormeJuridique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiFormeJuridique");
            strPortefClientArg.strRuptData.vszRegimeFiscal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiRegimeFiscal");
            // The closing date is read from the column tpiDateBilan, whose name differs from the
            // field it fills.
            strPortefClientArg.strRuptData.vDateCloture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiDateBilan");
            
            // Labels come from the first row of each group and are not updated as rows are added,
            // so the written group shows these values.
            strPortefClientArg.strRuptData.vszLibelleDossierTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiLibelleDossier");
            strPortefClientArg.strRuptData.vszLibelleEntiteTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiLibelleEntite");
            strPortefClientArg.strRuptData.vszLibelleExpertSignataireTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiLibelleExpertSignataire");
            strPortefClientArg.strRuptData.vszLibelleCollaboProductionTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiLibelleCollaboProduction");
            strPortefClientArg.strRuptData.vszLibelleCollaboMissionTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiLibelleCollaboMission");
            strPortefClientArg.strRuptData.vszLibelleResponsableMissionTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiLibelleResponsableMission");
            strPortefClientArg.strRuptData.vszLibelleResponsableDossierTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiLibelleResponsableDossier");
            strPortefClientArg.strRuptData.vszLibelleGroupeTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiLibelleGroupe");


        }

        /// <summary>
        /// The result is true as soon as any enabled break field differs between the accumulated
        /// group and the current row. Null and empty compare equal through szNullVide, and the
        /// month is compared as a number through lNullZero. A field whose flag is off never causes
        /// a break, however much its value changes.
        /// </summary>
        private bool bTestAjoutRuptTpiWithTpi(ref StruPortefClient strPortefClientArg)
        {
            bool bTestAjoutRuptTpiLoc;

            // Every enabled test runs and none returns early. A difference in any one of them
            // makes the result true, so the order of the tests does not matter.
            bTestAjoutRuptTpiLoc = false;

            // Within this class, only the dossier, signing expert, both responsible and mission
            // collaborator flags are ever set to true, all in bRemplirStruPortefClientWithNoEtat.
            // The other flags stay as MettreFauxRuptureStruRuptData leaves them, false.
            if (strPortefClientArg.strRuptData.bRuptCodeGroupeFacturationFrm == true)
            {
                // Example: a group built on code G1 and an incoming row with G2 gives true. A
                // group with a null code and a row with an empty code compare equal and give no
                // break.
                if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeGroupeFacturation) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeGroupe")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }
            }
            if (strPortefClientArg.strRuptData.bRuptTypeProduit_TP_FD_Frm == true)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszTypeProduit_TP_FD) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiTypeProduit_TP_FD")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }
            }
            if (strPortefClientArg.strRuptData.bRuptCollaborateurProductionFrm == true)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeCollaborateurProduction) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeCollaboProduction")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }

            }
            if (strPortefClientArg.strRuptData.bRuptCodeProduit_TP_FD_Frm == true)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeProduit_TP_FD) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeProduit_TP_FD")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }

            }
            if (strPortefClientArg.strRuptData.bRuptCodeEntiteFrm == true)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeEntite")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }

            }
            if (strPortefClientArg.strRuptData.bRuptCodeMissionFrm == true)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeMission")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }

            }
            if (strPortefClientArg.strRuptData.bRuptCodeMillesimeFrm == true)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeMillesime")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }

            }
            if (strPortefClientArg.strRuptData.bRuptNoFactureFrm == true)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszNoFactureTpi) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNoFacture")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }
            }

            if (strPortefClientArg.strRuptData.bRuptNoMoisFrm == true)
            {
                // The month is compared as a number. A null month and month 0 count as equal,
                // while month 3 against month 4 gives a break.
                if (ClassesDAO.CopyLibrary.lNullZero(strPortefClientArg.strRuptData.vlNoMoisTpi) != ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNoMois")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }

            }
            if (strPortefClientArg.strRuptData.bRuptCodeDossierFrm == true)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeDossier")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }

            }
            if (strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm == true)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeCollaboMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeCollaboMission")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }

            }
            if (strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm == true)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeExpertSignataire) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeExpertSignataire")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }

            }
            if (strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm == true)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeResponsableMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeResponsableMission")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }

            }
            if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm == true)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strRuptData.vszCodeResponsableDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeResponsableDossier")))
                {
                    bTestAjoutRuptTpiLoc = true;
                }
            }

            // False tells the caller to add the row's amounts to the current group. True tells it
            // to write the group and seed a new one from this row.
            return bTestAjoutRuptTpiLoc;

        }

        /// <summary>
        /// Only the time and amount fields are summed. Codes and labels keep the values taken from
        /// the first row of the group in InitCpteursTpiWithTpi. A null on either side counts as 0,
        /// so a null amount never blanks a running total.
        /// </summary>
        private void AjouteCpteursPourTpiWithTpi(ref StruPortefClient strPortefClientArg)
        {

            // Example: a running total of 90 minutes plus a row with 30 gives 120. A null running
            // total, as InitCpteursTpiWithTpi can leave it, plus a row with 45 gives 45.
            strPortefClientArg.strRuptData.vlfTempsCollaborateurTac = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfTempsCollaborateurTac) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiTempsCollaboTacMin"));
            strPortefClientArg.strRuptData.vlfTempsCollaborateurBud = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfTempsCollaborateurBud) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiTempsCollaboBudMin"));
            strPortefClientArg.strRuptData.vlfTempsTheorique = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfTempsTheorique) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiTempsTheoriqueMin"));

            strPortefClientArg.strRuptData.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiHonoraires"));
            strPortefClientArg.strRuptData.vlfHonoraireFacturable = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfHonoraireFacturable) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiHonoraireFacturable"));
            strPortefClientArg.strRuptData.vlfJuridiqueInterne = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfJuridiqueInterne) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiJuridiqueInterne"));
            strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantFactureTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantFacture"));
            // tpiNombreHeures is summed like the amounts. The hour columns derived from minutes
            // are not summed here, because RensFieldsTpiHeure computes them after grouping.
            strPortefClientArg.strRuptData.vlfNombreHeures = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfNombreHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNombreHeures"));

            strPortefClientArg.strRuptData.vlfMontantVenteTP = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteTP) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteTP"));
            strPortefClientArg.strRuptData.vlfMontantVenteFMKM = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteFMKM) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteFMKM"));
            strPortefClientArg.strRuptData.vlfMontantVenteFD = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteFD) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteFD"));
            strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantVenteBudgets"));

            strPortefClientArg.strRuptData.vlfMontantRevientTP = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientTP) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantRevientTP"));
            strPortefClientArg.strRuptData.vlfMontantRevientFMKM = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientFMKM) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantRevientFMKM"));
            strPortefClientArg.strRuptData.vlfMontantRevientFD = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientFD) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantRevientFD"));
            strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantRevientBudgets"));

        }

        /// <summary>
        /// Copies the report's regrouping list into strTpiRupt in list order, keeping each
        /// element's field name, type and the two flags. The grouping pass then breaks on the same
        /// fields that the sub-total queries later group by.
        /// </summary>
        private void CreateListeListeFieldsRegrpTpiForStruTpiRupt(ref StruPortefClient strPortefClientArg)
        {
            bool bFinBcleTabTpi;
            int iNumTabTpi;

            //'On doit avoir parcouru tous les champs
            iNumTabTpi = 0;
            bFinBcleTabTpi = false;
            while(bFinBcleTabTpi==false) {
                // The loop runs for indexes 0 up to lNbFieldsRegrpForTpi, exclusive, since
                // AddOneElementInTabFieldsRegrpForTpi leaves the count at the next free index.
                if (iNumTabTpi < strPortefClientArg.lNbFieldsRegrpForTpi)
                {
                    // Each element is handed to AddOneFieldOnStruTpiRupt unchanged. An empty list
                    // adds no field, which leaves the grouping pass with no break field.
                    ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, strPortefClientArg.strTpiRuptTabForTpi[iNumTabTpi].szFieldName, strPortefClientArg.strTpiRuptTabForTpi[iNumTabTpi].iTypeField, strPortefClientArg.strTpiRuptTabForTpi[iNumTabTpi].bRupture, strPortefClientArg.strTpiRuptTabForTpi[iNumTabTpi].bAffCpteur);

                    iNumTabTpi = iNumTabTpi + 1;
                }
                else  {bFinBcleTabTpi = true;
                }
            }
        }

        /// <summary>
        /// Second pass over TempPortefClient. It reads this user's rows whose tpiAfficher is false
        /// or null and writes grouped rows through the Tgi02 writer with true. The boolean argument
        /// chooses between the fixed break fields and the regrouping list.
        /// </summary>
        public void RegrouperLignesInTpi(ref StruPortefClient strPortefClientArg, bool bJalveNiaArg)
        {

            // The same reset sequence as the raw pass runs before the table, key and fields of
            // this pass are set.
            ClassesDAO.Tgi02.RazCompteursStruRuptData(ref strPortefClientArg.strRuptData);

            strPortefClientArg.strTpiRupt.Initialize();

            strPortefClientArg.strTpiRupt.szMessRechAffLigneStatus = "Regrouper les données ";

            //'Requete Where Commune a toutes les filtres d'en tête
            string szQryWhereForTpi = "TempPortefClient.tpiNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strArg.GetUserIdCoalaFrm(), false);
            // The condition keeps rows whose tpiNoPoste equals the user id from strArg, so this
            // pass reads only the rows written for that user.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereForTpi);
            // IsNull makes a missing tpiAfficher count as 0, the integer form of false, so raw
            // rows written without the flag are read too.
            szQryWhereForTpi = szQryWhereForTpi + "IsNull(TempPortefClient.tpiAfficher, 0) = ";
            szQryWhereForTpi = szQryWhereForTpi + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false) + Strings.Space(1);

            strPortefClientArg.strTpiRupt.szQryWhereAll = szQryWhereForTpi;

            strPortefClientArg.strTpiRupt.szTableName = "TempPortefClient";

            // tpiNoEnreg is the key of the inner block loop for this table, in the same role as
            // the source keys set by RenvQryOrigBudgTacDataBrutes.
            strPortefClientArg.strTpiRupt.strRuptBclePro.szFieldName = "tpiNoEnreg";

            // The non-JalveNia path always breaks on dossier, signing expert and mission
            // collaborator. It breaks on the responsible persons only when their flags are set.
            // The JalveNia path uses the list filled through AddOneElementInTabFieldsRegrpForTpi
            // instead.
            if (bJalveNiaArg == false)
            {

                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "tpiCodeDossier", 2, true, true);

                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "tpiCodeExpertSignataire", 2, false, false);

                if (strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm == true)
                {
                    ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "tpiCodeResponsableDossier", 2, false, false);
                }

                if (strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm == true)
                {
                    ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "tpiCodeResponsableMission", 2, false, false);
                }

                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPortefClientArg.strTpiRupt, "tpiCodeCollaboMission", 2, false, false);

            }
            else
            {

                // In the list branch the fields come from AddOneElementInTabFieldsRegrpForTpi as
                // they stand. Within this class, RemplirTempPortefClient calls this method with
                // false, so that branch is not reached from here.
                CreateListeListeFieldsRegrpTpiForStruTpiRupt(ref strPortefClientArg);

            }

            //'On regarde si ya rupture sur les données
            if (ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strPortefClientArg.strTpiRupt, ref strPortefClientArg.strArg) == true)
            {

                if (ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt, ref strPortefClientArg.strArg) == true)
                {

                    // The outer loop follows the same sequence as in
                    // RemplirTableTempPortefClientWithBudgets, and only the per-block method
                    // differs.
                    while(strPortefClientArg.strTpiRupt.bFinBcle==false) {

                        if (strPortefClientArg.strTpiRupt.rcdTpi.EOF == false) {

                            ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt);

                            RegrouperLignesInTpiWithRupt(ref strPortefClientArg);

                            strPortefClientArg.strTpiRupt.rcdTpi.MoveNext();

                        } else {
                            strPortefClientArg.strTpiRupt.bFinBcle = true;
                        }
                    }

                }
                ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt);

            }
            else
            {
                if (strPortefClientArg.strTpiRupt.lNbreEnregInTable > 0)
                {
                    ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strPortefClientArg.strTpiRupt);

                    RegrouperLignesInTpiWithRupt(ref strPortefClientArg);
                }

            }

        }

        /// <summary>
        /// Mirrors RemplirTableTempPortefClientWithBudgetsRupt for the grouping pass. It reads in
        /// blocks when the count helper allows it, otherwise it reads once when lNombreEnregPro is
        /// positive.
        /// </summary>
        private void RegrouperLignesInTpiWithRupt(ref StruPortefClient strPortefClientArg)
        {

            //'On regarde si ya rupture sur les données
            if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruTpiRuptAndStruRuptBclePro(ref strPortefClientArg.strTpiRupt, ref strPortefClientArg.strArg) == true) {
                ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strPortefClientArg.strTpiRupt.strRuptBclePro);
                while(strPortefClientArg.strTpiRupt.strRuptBclePro.bFinBcle==false) {
                    if (ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strPortefClientArg.strTpiRupt.strRuptBclePro) == false) {
                        RegrouperLignesInTpiWithRuptBoucle(ref strPortefClientArg);
                    }
                }
            }
            else
            {
                if (strPortefClientArg.strTpiRupt.strRuptBclePro.lNombreEnregPro > 0)
                {
                    RegrouperLignesInTpiWithRuptBoucle(ref strPortefClientArg);
                }
            }

        }

        private void RegrouperLignesInTpiWithRuptBoucle(ref StruPortefClient strPortefClientArg)
        {
            bool bFinBclePro;

            // Unlike the raw-data loop, the query is taken from strTpiRupt.szQrySelect, as left by
            // the LibraryBdd helpers called before. It is not built from the block settings here.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPortefClientArg.JeuCmaOrig, strPortefClientArg.strTpiRupt.szQrySelect, strPortefClientArg.strArg);

            if (strPortefClientArg.JeuCmaOrig.RecordCount > 0) {
                strPortefClientArg.JeuCmaOrig.MoveFirst();
                bFinBclePro = false;
                while(bFinBclePro==false) {
                    if (strPortefClientArg.JeuCmaOrig.EOF == false) {
                        //'Point rupture 1

                        if (strPortefClientArg.strTpiRupt.bDebBcle == true)
                        {
                            // The first row seeds every counter and label from its own columns.
                            // Later rows in the same group only add their amounts through
                            // AjouteCpteursPourTpiWithTpi.
                            strPortefClientArg.strTpiRupt.bDebBcle = false;
                            InitCpteursTpiWithTpi(ref strPortefClientArg);
                        }

                        // The same look-ahead pattern as the raw-data loop applies here. Move
                        // first, then compare the new current row with the accumulated group, and
                        // write the group on a break or at end of set.
                        strPortefClientArg.JeuCmaOrig.MoveNext();
                        if (strPortefClientArg.JeuCmaOrig.EOF == false) {
                            if (bTestAjoutRuptTpiWithTpi(ref strPortefClientArg) == true) {
                                //'Point rupture 2
                                ClassesDAO.Tgi02.AjouteUnEnregTpiRegroupeDataBrutes(ref strPortefClientArg, true);
                                // After a write, the break row seeds the next group from its own
                                // columns, so its amounts are not added a second time.
                                InitCpteursTpiWithTpi(ref strPortefClientArg);
                            }
                            else
                            {
                                AjouteCpteursPourTpiWithTpi(ref strPortefClientArg);
                            }
                        }
                        else
                        {
                            // At end of set the group still pending is written. The true argument
                            // marks the row as a regrouped line, as opposed to the raw lines
                            // written with false.
                            ClassesDAO.Tgi02.AjouteUnEnregTpiRegroupeDataBrutes(ref strPortefClientArg, true);
                        }

                        AffCpteurRemplirTpi(ref strPortefClientArg);


                    }
                    else  {bFinBclePro = true;
                    }
                }
            }

            // Closing here frees JeuCmaOrig for the next method in the fill,
            // GererFieldsTpiOneDataPerDP, which opens it again.
            strPortefClientArg.JeuCmaOrig.Close();

        }

        /// <summary>
        /// The order of the four updates matters. The label is joined from Collaborateurs. A row
        /// still without a label gets its code as the label. An empty code is then replaced by the
        /// short or long placeholder, and an empty label by "Non renseigné". Swapping the last two
        /// steps would leave the label taken from an empty code.
        /// </summary>
        private void RensLibelleCollaboMission(ref StruPortefClient strPortefClientArg, string szQryWhereForTpiArg)
        {
            // Progress values start at 100 only so this step's messages differ from the other
            // label steps. The value never reaches the data.
            int iApplicationProgressionLoc = 100;

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            string szLibelleCodeCollabReducLoc;

            string szQryCommuneLoc;

            // The form option picks the short placeholder "N.rens" or the long one "Non renseigné"
            // for empty codes. The label placeholder set at the end is the long text in both
            // cases.
            if (strPortefClientArg.strFiltrePrcp01.strRemplirTba.bLibelleReduitOnCodeCollabMissionNonRensFrm == true)
            {
                szLibelleCodeCollabReducLoc = "N.rens";
            }
            else
            {
                szLibelleCodeCollabReducLoc = "Non renseigné";
            }

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            szQryCommuneLoc = "UPDATE TempPortefClient ";
            // The update joins on the collaborator code. A row whose code matches no collaborator
            // keeps a null label, which the next update fills.
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleCollaboMission = Collaborateurs.colNomCollabo ";
            szQryCommuneLoc += "From TempPortefClient, Collaborateurs ";
            szQryCommuneLoc += szQryWhereForTpiArg;
            szQryCommuneLoc += "(TempPortefClient.tpiCodeCollaboMission = Collaborateurs.colCodeCollabo)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            //'On met le code quand l'enreg a été supprimé (c'est très rare)
            szQryCommuneLoc = "UPDATE TempPortefClient ";
            // This fallback runs after the join, so it only catches codes with no matching
            // collaborator.
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleCollaboMission = TempPortefClient.tpiCodeCollaboMission ";
            szQryCommuneLoc += szQryWhereForTpiArg;
            szQryCommuneLoc += "TempPortefClient.tpiLibelleCollaboMission Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            //'On met le code quand le code Collab Mission était pas renseigné (ou est vide) dans les donnée d'origine
            szQryCommuneLoc = "UPDATE TempPortefClient ";
            // The placeholder replaces the code itself, not just the label. Rows without a
            // collaborator therefore group under one shared code in the report breaks.
            szQryCommuneLoc += "Set TempPortefClient.tpiCodeCollaboMission = ";
            // Worked case: a row with an empty code finds no collaborator, so the fallback copies
            // the empty code into the label. This update then sets the code to the chosen
            // placeholder, and the last update replaces the empty label with "Non renseigné".
            szQryCommuneLoc += ClassesDAO.Library.szRenvChaineSQL(szLibelleCodeCollabReducLoc, false);
            szQryCommuneLoc += szQryWhereForTpiArg;
            szQryCommuneLoc += "(TempPortefClient.tpiCodeCollaboMission Is Null" + Strings.Space(1) + "Or" + Strings.Space(1);
            szQryCommuneLoc += "TempPortefClient.tpiCodeCollaboMission = '')";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            //'On met le libellé quand le code Collab Mission était pas renseigné (ou est vide) dans les donnée d'origine
            szQryCommuneLoc = "UPDATE TempPortefClient ";
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleCollaboMission = ";
            szQryCommuneLoc += ClassesDAO.Library.szRenvChaineSQL("Non renseigné", false);
            szQryCommuneLoc += szQryWhereForTpiArg;
            szQryCommuneLoc += "(TempPortefClient.tpiLibelleCollaboMission Is Null" + Strings.Space(1) + "Or" + Strings.Space(1);
            szQryCommuneLoc += "TempPortefClient.tpiLibelleCollaboMission = '')";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Fills the signing expert label in the same four steps as the mission collaborator. It
        /// joins with Collaborateurs, copies the code when there is no match, replaces an empty
        /// code with the placeholder chosen by its own form option, and replaces an empty label
        /// with "Non renseigné".
        /// </summary>
        private void RensLibelleExpertComptSign(ref StruPortefClient strPortefClientArg, string szQryWhereForTpiArg)
        {
            // Progress starts at 200 so these messages stay apart from those of the mission
            // collaborator step.
            int iApplicationProgressionLoc = 200;

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            string szLibelleCodeExpCompSignReducLoc;

            string szQryCommuneLoc;

            // This option is separate from the mission collaborator option, so the two codes can
            // use different placeholders in the same report.
            if (strPortefClientArg.strFiltrePrcp01.strRemplirTba.bLibelleReduitOnCodeExpComptSignNonRensFrm == true)
            {
                szLibelleCodeExpCompSignReducLoc = "N.rens";
            }
            else
            {
                szLibelleCodeExpCompSignReducLoc = "Non renseigné";
            }

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            szQryCommuneLoc = "UPDATE TempPortefClient ";
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleExpertSignataire = Collaborateurs.colNomCollabo ";
            szQryCommuneLoc += "From TempPortefClient, Collaborateurs ";
            szQryCommuneLoc += szQryWhereForTpiArg;
            szQryCommuneLoc += "(TempPortefClient.tpiCodeExpertSignataire = Collaborateurs.colCodeCollabo)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            //'On met le code quand l'enreg a été supprimé (c'est très rare)
            szQryCommuneLoc = "UPDATE TempPortefClient ";
            // This runs after the join, so only rows still holding a null label receive their code
            // as label.
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleExpertSignataire = TempPortefClient.tpiCodeExpertSignataire ";
            szQryCommuneLoc += szQryWhereForTpiArg;
            szQryCommuneLoc += "TempPortefClient.tpiLibelleExpertSignataire Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            //'On met le code quand le code Exp Compt Sign était pas renseigné (ou est vide) dans les donnée d'origine
            szQryCommuneLoc = "UPDATE TempPortefClient ";
            szQryCommuneLoc += "Set TempPortefClient.tpiCodeExpertSignataire = ";
            szQryCommuneLoc += ClassesDAO.Library.szRenvChaineSQL(szLibelleCodeExpCompSignReducLoc, false);
            szQryCommuneLoc += szQryWhereForTpiArg;
            szQryCommuneLoc += "(TempPortefClient.tpiCodeExpertSignataire Is Null" + Strings.Space(1) + "Or" + Strings.Space(1);
            szQryCommuneLoc += "TempPortefClient.tpiCodeExpertSignataire = '')";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            //'On met le libellé quand le code Exp Compt Sign était pas renseigné (ou est vide) dans les donnée d'origine
            szQryCommuneLoc = "UPDATE TempPortefClient ";
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleExpertSignataire = ";
            // A label left null or empty by the steps above is replaced. A label copied from a
            // non-empty code, or joined from Collaborateurs, is kept.
            szQryCommuneLoc += ClassesDAO.Library.szRenvChaineSQL("Non renseigné", false);
            szQryCommuneLoc += szQryWhereForTpiArg;
            szQryCommuneLoc += "(TempPortefClient.tpiLibelleExpertSignataire Is Null" + Strings.Space(1) + "Or" + Strings.Space(1);
            szQryCommuneLoc += "TempPortefClient.tpiLibelleExpertSignataire = '')";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

        }

        /// <summary>
        /// The common Where ends in "And ", so each update below appends just its own condition.
        /// The sequence is: join labels from the reference tables, then fall back to the code where
        /// no match was found, then replace empty codes with a placeholder.
        /// </summary>
        public void RensLibelleTempPortefClient(ref StruPortefClient strPortefClientArg)
        {
            // Numbers from 1 upward label this method's own steps on the status bar, after the two
            // helper methods have shown theirs.
            int iApplicationProgressionLoc = 0;

            string szQryWhereForTpiLoc = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strPortefClientArg.strArg, "TempPortefClient", EnumValueFieldTpiAfficher.WithoutValue);
            // Every condition below is appended right after this trailing And, so each has to be a
            // complete predicate on its own.
            szQryWhereForTpiLoc = szQryWhereForTpiLoc + Strings.Space(1) + "And" + Strings.Space(1);

            // The collaborator and expert labels are filled first, each with its own placeholder,
            // before any responsible code is touched.
            RensLibelleCollaboMission (ref strPortefClientArg, szQryWhereForTpiLoc);

            RensLibelleExpertComptSign(ref strPortefClientArg, szQryWhereForTpiLoc);

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            string szQryCommuneLoc = "UPDATE TempPortefClient ";
            // Only production-type lines (TP, FM, KM) get the placeholder collaborator. Invoice
            // and FD lines keep an empty production collaborator.
            szQryCommuneLoc += "Set TempPortefClient.tpiCodeCollaboProduction = ";
            szQryCommuneLoc += ClassesDAO.Library.szRenvChaineSQL("Non renseigné", false);
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "(TempPortefClient.tpiCodeCollaboProduction Is Null" + Strings.Space(1) + "Or" + Strings.Space(1);
            szQryCommuneLoc += "TempPortefClient.tpiCodeCollaboProduction = '')";
            szQryCommuneLoc += Strings.Space(1) + "And" + Strings.Space(1);
            szQryCommuneLoc += "TempPortefClient.tpiTypeProduit_TP_FD In ('TP', 'FM', 'KM')";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            //'pour enlever des rupt sur le respo si pas dans l'état
            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            // Filling empty responsible codes gives every row the same placeholder. A break on
            // that field then does not split rows that merely have a missing value.
            szQryCommuneLoc = "UPDATE TempPortefClient ";
            szQryCommuneLoc += "Set TempPortefClient.tpiCodeResponsableMission = ";
            szQryCommuneLoc += ClassesDAO.Library.szRenvChaineSQL("Non renseigné", false);
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "(TempPortefClient.tpiCodeResponsableMission Is Null" + Strings.Space(1) + "Or" + Strings.Space(1);
            szQryCommuneLoc += "TempPortefClient.tpiCodeResponsableMission = '')";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            //'pour enlever des rupt sur le respo si pas dans l'état
            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            szQryCommuneLoc = "UPDATE TempPortefClient ";
            // The dossier responsible gets the same placeholder, and rows that already hold a code
            // are left untouched.
            szQryCommuneLoc += "Set TempPortefClient.tpiCodeResponsableDossier = ";
            szQryCommuneLoc += ClassesDAO.Library.szRenvChaineSQL("Non renseigné", false);
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "(TempPortefClient.tpiCodeResponsableDossier Is Null" + Strings.Space(1) + "Or" + Strings.Space(1);
            szQryCommuneLoc += "TempPortefClient.tpiCodeResponsableDossier = '')";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            szQryCommuneLoc = "UPDATE TempPortefClient ";
            // The product label comes from Produits through tpiNoEnregPrd. Rows whose number
            // matches no product keep a null label, which the next update fills with the product
            // code.
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleProduit_TP_FD = Produits.prdLibelleProduit ";
            szQryCommuneLoc += "From TempPortefClient, Produits ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "(TempPortefClient.tpiNoEnregPrd = Produits.prdNoEnreg)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            //'On met le code quand l'enreg est supprimé (c'est très rare)
            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            szQryCommuneLoc = "UPDATE TempPortefClient ";
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleProduit_TP_FD = TempPortefClient.tpiCodeProduit_TP_FD ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "TempPortefClient.tpiLibelleProduit_TP_FD Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);


            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            szQryCommuneLoc = "UPDATE TempPortefClient ";
            // This runs after the responsible codes received their placeholder. A placeholder code
            // matches no collaborator unless one has that code, and the fallback below then copies
            // "Non renseigné" into the label.
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleResponsableMission = Collaborateurs.colNomCollabo ";
            szQryCommuneLoc += "From TempPortefClient, Collaborateurs ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "(TempPortefClient.tpiCodeResponsableMission = Collaborateurs.colCodeCollabo)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            //'On met le code quand l'enreg est supprimé (c'est très rare)
            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            szQryCommuneLoc = "UPDATE TempPortefClient ";
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleResponsableMission = TempPortefClient.tpiCodeResponsableMission ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "TempPortefClient.tpiLibelleResponsableMission Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            szQryCommuneLoc = "UPDATE TempPortefClient ";
            // The dossier responsible label gets the same join and fallback as the mission
            // responsible label above.
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleResponsableDossier = Collaborateurs.colNomCollabo ";
            szQryCommuneLoc += "From TempPortefClient, Collaborateurs ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "(TempPortefClient.tpiCodeResponsableDossier = Collaborateurs.colCodeCollabo)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            //'On met le code quand l'enreg est supprimé (c'est très rare)
            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            szQryCommuneLoc = "UPDATE TempPortefClient ";
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleResponsableDossier = TempPortefClient.tpiCodeResponsableDossier ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "TempPortefClient.tpiLibelleResponsableDossier Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            // The group label defaults to the group code only when a code exists and no label has
            // been set earlier.
            szQryCommuneLoc = "UPDATE TempPortefClient  ";
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleGroupe = TempPortefClient.tpiCodeGroupe ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "TempPortefClient.tpiCodeGroupe Is Not Null And " + "TempPortefClient.tpiLibelleGroupe Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            //'Rens Libellé Zone regroupement sur tables grp dossier
            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            // The regrouping zone is taken from GroupeAutre first. The update below fills only
            // rows still empty after this one.
            szQryCommuneLoc = "UPDATE TempPortefClient ";
            szQryCommuneLoc += "Set TempPortefClient.tpiIdentificationZoneRegroupement = GroupeAutre.graIdentificationZoneRegroupement ";
            szQryCommuneLoc += "From TempPortefClient, GroupeAutre ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "(TempPortefClient.tpiNoEnregGrp = GroupeAutre.graNoEnregGrp)";
            szQryCommuneLoc += " And TempPortefClient.tpiIdentificationZoneRegroupement Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            //'Rens Identification Zone Regroupement pour les autre groupes dans la base Coala On rajoute le code
            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            // This update carries its own Where clause. Unlike the others, it is not restricted by
            // the common workstation condition.
            szQryCommuneLoc = "UPDATE TempPortefClient ";
            szQryCommuneLoc += "Set TempPortefClient.tpiIdentificationZoneRegroupement = viewGroupes01.grpLibelle ";
            szQryCommuneLoc += "From TempPortefClient, viewGroupes01 ";
            szQryCommuneLoc += "Where (TempPortefClient.tpiCodeGroupe = viewGroupes01.grpCodeGroupe) ";
            szQryCommuneLoc += " AND (TempPortefClient.tpiCodeEntite = viewGroupes01.grpCodeEntite) ";
            szQryCommuneLoc += " AND TempPortefClient.tpiIdentificationZoneRegroupement Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            //'Rens Libellé Entité sur base table dossier
            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            // The entity label is looked up in Dossiers by matching the entity code against the
            // dossier code.
            szQryCommuneLoc = "UPDATE TempPortefClient ";
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleEntite = Dossiers.dosNomDossier ";
            szQryCommuneLoc += "From TempPortefClient, Dossiers ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "TempPortefClient.tpiCodeEntite = Dossiers.dosCodeDossier";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            //'Rens Libellé Entité : Si libellé vide ou si l'enreg a été supprimé dans le dossier
            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            szQryCommuneLoc = "UPDATE TempPortefClient ";
            // A code with no matching dossier, or a dossier whose name is null, leaves the label
            // null. This update copies the entity code in its place.
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleEntite = TempPortefClient.tpiCodeEntite ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "TempPortefClient.tpiLibelleEntite Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            //'On met le libellé Prod si le libellé n'a pas été renseigné dans la base
            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            szQryCommuneLoc = "UPDATE TempPortefClient ";
            // Limited to TP, FM and KM lines, the types that received a placeholder collaborator
            // above. Lines of other types keep their production collaborator label as it was.
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleCollaboProduction = Collaborateurs.colNomCollabo ";
            szQryCommuneLoc += "From TempPortefClient, Collaborateurs ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "(TempPortefClient.tpiCodeCollaboProduction = Collaborateurs.colCodeCollabo)";
            szQryCommuneLoc += " And TempPortefClient.tpiTypeProduit_TP_FD In ('TP', 'FM', 'KM') ";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            //'A priori if ne pourrait pas y avoir de collaborateur avec un code blanc mais bon
            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            szQryCommuneLoc = "UPDATE TempPortefClient ";
            // A placeholder code matches no collaborator unless one has that code, so such lines
            // end with "Non renseigné" copied into their label.
            szQryCommuneLoc += "Set TempPortefClient.tpiLibelleCollaboProduction = TempPortefClient.tpiCodeCollaboProduction ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "TempPortefClient.tpiLibelleCollaboProduction Is Null ";
            szQryCommuneLoc += Strings.Space(1) + "And" + Strings.Space(1);
            szQryCommuneLoc += "TempPortefClient.tpiTypeProduit_TP_FD In ('TP', 'FM', 'KM') ";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            // Invoice rows show their invoice number in tpiNomEncoursExco, and their production
            // collaborator label is cleared.
            szQryCommuneLoc = "UPDATE TempPortefClient ";
            szQryCommuneLoc += "Set TempPortefClient.tpiNomEncoursExco = TempPortefClient.tpiNoFacture, ";
            szQryCommuneLoc += "TempPortefClient.tpiLibelleCollaboProduction = Null ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "TempPortefClient.tpiTypeProduit_TP_FD = 'Factures'";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            iApplicationProgressionLoc = iApplicationProgressionLoc + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iApplicationProgressionLoc));

            // Production and fee rows show their product label instead. This runs after the
            // invoice update and touches a disjoint set of types.
            szQryCommuneLoc = "UPDATE TempPortefClient ";
            szQryCommuneLoc += "Set TempPortefClient.tpiNomEncoursExco = TempPortefClient.tpiLibelleProduit_TP_FD ";
            szQryCommuneLoc += szQryWhereForTpiLoc;
            szQryCommuneLoc += "TempPortefClient.tpiTypeProduit_TP_FD In ('TP', 'FD', 'FM', 'KM')";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryCommuneLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

        }

        /// <summary>
        /// Example with the four fields of output type 1 and lNbreRuptArg 2: the result is
        /// "tpiCodeExpertSignataire, tpiCodeResponsableDossier". With 0 the result is an empty
        /// string. lNbreRuptArg is passed by reference but not changed.
        /// </summary>
        public string szRenvListeFieldsRegrpTpi(ref StruPortefClient strPortefClientArg, ref int lNbreRuptArg)
        {
            bool bFinBcleTabTpi;
            int iNumTabTpi;

            string szListeField = "";

            //'On doit avoir parcouru tous les champs
            iNumTabTpi = 0;
            bFinBcleTabTpi = false;
            while(bFinBcleTabTpi==false) {

                // Fields are listed for indexes 0 up to lNbreRuptArg, exclusive (level n groups on the
                // first n fields), but never past the last
                // field added (lNbFieldsRegrpForTpi is the next free index). The same list is used
                // for both the Select and the Group By, so the two clauses always match.
                if (iNumTabTpi < strPortefClientArg.lNbFieldsRegrpForTpi && iNumTabTpi < lNbreRuptArg)
                {
                    // The comma goes before every field except the first, so the list never starts
                    // or ends with a separator.
                    if (Strings.Len(szListeField) != 0)
                        szListeField += ", ";

                    szListeField = szListeField + strPortefClientArg.strTpiRuptTabForTpi[iNumTabTpi].szFieldName;

                    iNumTabTpi = iNumTabTpi + 1;

                }
                else  {bFinBcleTabTpi = true;
                }
            }

            return szListeField;

        }

        /// <summary>
        /// Builds the sub-total query for one level. At level 1 with output type 1, it selects
        /// tpiCodeExpertSignataire and the four sums from TempPortefClient, adds the user's Where
        /// and the tpiAfficher test, and groups by tpiCodeExpertSignataire. At level 0 there is no
        /// field list and no Group By, so one grand-total row comes back.
        /// </summary>
        private string szRenvQryRegrptTpi(ref StruPortefClient strPortefClientArg, ref int lNbreRuptArg)
        {
            string szQryCommuneLoc;

            szQryCommuneLoc = "Select ";

            //'On doit avoir parcouru tous les champs
            if (lNbreRuptArg > 0)
                szQryCommuneLoc = szQryCommuneLoc + szRenvListeFieldsRegrpTpi(ref strPortefClientArg, ref lNbreRuptArg) + ", ";

            // The sums read the hour column and the combined sale amount.
            // RensTxMoyHeureTheoriquePCATpi fills both before the first level is read. The aliases
            // are the names TotaliserSousTotauxTpi reads back.
            szQryCommuneLoc += "sum(tpiHonoraireFacturable) as somHonoraireFacturable";
            szQryCommuneLoc += ", sum(tpiTempsTheoriqueHeure) as somTempsTheorique";
            szQryCommuneLoc += ", Sum(TempPortefClient.tpiMontantFacture) As somMontantFacture";
            szQryCommuneLoc += ", Sum(TempPortefClient.tpiMontantVenteFMKMTPFD) As somMontantVenteFMKMTPFD";

            //' Requete
            szQryCommuneLoc += " From TempPortefClient";

            // The common Where is appended with no separator, as in RensMontantVenteFMKMTPFDTpi,
            // and the tpiAfficher test then follows with its own And.
            szQryCommuneLoc += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strPortefClientArg.strArg, "TempPortefClient", EnumValueFieldTpiAfficher.WithoutValue);
            // Only rows with tpiAfficher true are totalled. These are the regrouped rows written
            // by the grouping pass, not the raw source rows.
            szQryCommuneLoc += " And IsNull(TempPortefClient.tpiAfficher, 0) = ";
            szQryCommuneLoc = szQryCommuneLoc + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);


            if (lNbreRuptArg > 0)
                szQryCommuneLoc = szQryCommuneLoc + " Group By " + szRenvListeFieldsRegrpTpi(ref strPortefClientArg, ref lNbreRuptArg);

            return szQryCommuneLoc;
        }

        /// <summary>
        /// This builds the Where clause that selects the rows belonging to the current group of the
        /// JeuCmaOrig recordset. The group is identified by its values for regrouping fields 0
        /// up to lNbreRuptArg, exclusive. When lNbreRuptArg is 0, only the common workstation filter is
        /// returned, so the whole table is matched.
        /// </summary>
        public string szRenvWhereRuptSousTotalTpi(ref StruPortefClient strPortefClientArg, int lNbreRuptArg, bool bTpiArg)
        {
            bool bFinBcleTabTpi;
            int iNumTabTpi;

            string szQryCommuneLoc;

            //'Requète commune
            if (bTpiArg == true)
            {
                // The boolean picks the table: TempPortefClient when true, as in every call in
                // this class, and TempCompCA otherwise. The field tests below are the same for
                // both.
                szQryCommuneLoc = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strPortefClientArg.strArg, "TempPortefClient", EnumValueFieldTpiAfficher.WithoutValue);
            }
            else
            {
                szQryCommuneLoc = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempCompCA(strPortefClientArg.strArg, "TempCompCA");
            }

            //'On doit avoir parcouru tous les champs
            if (lNbreRuptArg != 0)
            {
                // The comparison starts at field index 0, like the Select built in
                // szRenvListeFieldsRegrpTpi. Any change to either starting index
                // must keep the two consistent.
                iNumTabTpi = 0;
                bFinBcleTabTpi = false;
                while(bFinBcleTabTpi==false) {

                    if (iNumTabTpi < strPortefClientArg.lNbFieldsRegrpForTpi && iNumTabTpi < lNbreRuptArg)
                    {

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryCommuneLoc);

                        // The field name is used twice: as the column of the grouped recordset,
                        // which has the same names because the Select lists them, and as the
                        // column tested in the target table.
                        string szFieldTpiTestLoc = strPortefClientArg.strTpiRuptTabForTpi[iNumTabTpi].szFieldName;

                        // A null group value needs "Is" rather than "=", because in SQL "= NULL"
                        // never matches a row.
                        if (ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strPortefClientArg.JeuCmaOrig, szFieldTpiTestLoc) == true)
                        {
                            szQryCommuneLoc = szQryCommuneLoc + szFieldTpiTestLoc + " Is ";
                        }
                        else
                        {
                            szQryCommuneLoc = szQryCommuneLoc + szFieldTpiTestLoc + " = ";
                        }

                        // Date columns are rendered with the SQL Server date literal. Every other
                        // type is quoted as a string, so numeric break fields are compared through
                        // an implicit SQL conversion.
                        if (strPortefClientArg.JeuCmaOrig.Fields[szFieldTpiTestLoc].Type == DataTypeEnum.adDate || strPortefClientArg.JeuCmaOrig.Fields[szFieldTpiTestLoc].Type == DataTypeEnum.adDBDate)
                        {
                            szQryCommuneLoc += ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, szFieldTpiTestLoc), false);
                        }
                        else
                        {
                            // Example: at level 2 for a group whose expert code is E1 and whose
                            // dossier responsible is null, the first test is
                            // tpiCodeExpertSignataire = followed by E1 through szRenvChaineSQL.
                            // The second is tpiCodeResponsableDossier Is followed by the text that
                            // helper gives for a null value.
                            szQryCommuneLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, szFieldTpiTestLoc), false);
                        }

                        iNumTabTpi = iNumTabTpi + 1;

                    }
                    else  {bFinBcleTabTpi = true;
                    }
                }
            }

            return szQryCommuneLoc;

        }

        /// <summary>
        /// For one regrouping level, computes the average hourly rate and the invoice-versus-sale
        /// variance of every group. It writes them into columns numbered with the level, on every
        /// TempPortefClient row of that group. At level 3 these are
        /// tpiTauxMoyenHeureTheoriqueRegrp3 and one of tpiEcartMontantVenteFactureInfRegrp3 or
        /// tpiEcartMontantVenteFactureSupRegrp3.
        /// </summary>
        private void TotaliserSousTotauxTpi(ref StruPortefClient strPortefClientArg, ref int lNbreRuptArg)
        {
            bool bFinBclePro;
            string szQryLoc;

            double dbTempsTheoriqueHeureLoc;
            double dbTauxMoyenHeureTheoriqueLoc;
            double dbMontantFactureLoc;
            double dbMontantVenteFMKMTPFDLoc;

            szQryLoc = szRenvQryRegrptTpi(ref strPortefClientArg, ref lNbreRuptArg);

            // The grouped query is opened into JeuCmaOrig. The Where builder reads each group's
            // values from the current row, so the updates have to run before MoveNext.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPortefClientArg.JeuCmaOrig, szQryLoc, strPortefClientArg.strArg);

            if (strPortefClientArg.JeuCmaOrig.RecordCount > 0) {
                strPortefClientArg.JeuCmaOrig.MoveFirst();
                bFinBclePro = false;
                while(bFinBclePro==false) {
                    if (strPortefClientArg.JeuCmaOrig.EOF == false) {

                        // dbTauxMoyenHeureTheoriqueLoc receives somHonoraireFacturable, the summed
                        // billable fees, and the division into a rate happens inside the update
                        // text.
                        dbTauxMoyenHeureTheoriqueLoc = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "somHonoraireFacturable"));
                        dbTempsTheoriqueHeureLoc = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "somTempsTheorique"));
                        dbMontantFactureLoc = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "somMontantFacture"));
                        dbMontantVenteFMKMTPFDLoc = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "somMontantVenteFMKMTPFD"));

                        // No rate is written for a group without theoretical hours. The rate
                        // column for that level then keeps whatever it held, and the division in
                        // SQL never sees a zero divisor.
                        if (dbTempsTheoriqueHeureLoc != 0)
                        {
                            szQryLoc = "Update TempPortefClient Set ";
                            szQryLoc = szQryLoc + "tpiTauxMoyenHeureTheoriqueRegrp" + Convert.ToString(lNbreRuptArg);
                            szQryLoc = szQryLoc + Strings.Space(1) + "=" + Strings.Space(1);

                            // The average rate is summed billable fees divided by summed
                            // theoretical hours. For example, 1500 in fees over 12 hours gives
                            // 1500 / 12 = 125 per hour. The fees keep the currency's decimal
                            // places and the hours are sent with 2 decimals.
                            szQryLoc += ClassesDAO.Library.szRenvNbreSQLDouble(dbTauxMoyenHeureTheoriqueLoc, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                            szQryLoc = szQryLoc + Strings.Space(1) + "/" + Strings.Space(1);

                            szQryLoc = szQryLoc + ClassesDAO.Library.szRenvNbreSQLDouble(dbTempsTheoriqueHeureLoc, 2, false, true) + Strings.Space(1);

                            // The Where clause ties the update to every TempPortefClient row that
                            // shares this group's key values. Every detail line of the group
                            // therefore carries the same sub-total.
                            szQryLoc += szRenvWhereRuptSousTotalTpi(ref strPortefClientArg, lNbreRuptArg, true);

                            // Each group runs at most two statements: a rate update when it has
                            // hours, and exactly one of the two variance updates.
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                        }

                        // The invoice-versus-sale variance always means invoiced minus sold. When
                        // sales are greater than or equal to invoices it goes to the Inf column
                        // and is zero or negative; for example, 1000 invoiced against 1200 sold
                        // gives -200. Otherwise it goes to the Sup column.
                        if (dbMontantVenteFMKMTPFDLoc >= dbMontantFactureLoc)
                        {
                            szQryLoc = "Update TempPortefClient Set ";
                            szQryLoc = szQryLoc + "tpiEcartMontantVenteFactureInfRegrp" + Convert.ToString(lNbreRuptArg);
                            szQryLoc = szQryLoc + Strings.Space(1) + "=" + Strings.Space(1);

                            szQryLoc += ClassesDAO.Library.szRenvNbreSQLDouble(dbMontantFactureLoc, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                            szQryLoc = szQryLoc + Strings.Space(1) + "-" + Strings.Space(1);

                            szQryLoc += ClassesDAO.Library.szRenvNbreSQLDouble(dbMontantVenteFMKMTPFDLoc, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                            szQryLoc = szQryLoc + Strings.Space(1);

                            szQryLoc += szRenvWhereRuptSousTotalTpi(ref strPortefClientArg, lNbreRuptArg, true);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                        }

                        // This test is the exact complement of the one above, so every group fills
                        // exactly one of the two variance columns.
                        if (dbMontantVenteFMKMTPFDLoc < dbMontantFactureLoc)
                        {
                            szQryLoc = "Update TempPortefClient Set ";
                            szQryLoc = szQryLoc + "tpiEcartMontantVenteFactureSupRegrp" + Convert.ToString(lNbreRuptArg);
                            szQryLoc = szQryLoc + Strings.Space(1) + "=" + Strings.Space(1);

                            szQryLoc += ClassesDAO.Library.szRenvNbreSQLDouble(dbMontantFactureLoc, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                            szQryLoc = szQryLoc + Strings.Space(1) + "-" + Strings.Space(1);

                            szQryLoc += ClassesDAO.Library.szRenvNbreSQLDouble(dbMontantVenteFMKMTPFDLoc, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                            szQryLoc = szQryLoc + Strings.Space(1);

                            szQryLoc += szRenvWhereRuptSousTotalTpi(ref strPortefClientArg, lNbreRuptArg, true);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                        }

                        // This counter only drives the status-bar refresh in AffCpteurRemplirTpi.
                        // It does not affect the data written.
                        strPortefClientArg.lNoEnregTpi = strPortefClientArg.lNoEnregTpi + 1;

                        AffCpteurRemplirTpi(ref strPortefClientArg);

                        // The cursor moves only after the updates, so the Where builder always
                        // reads the group that was just totalled.
                        strPortefClientArg.JeuCmaOrig.MoveNext();
                    }
                    else  {bFinBclePro = true;
                    }
                }
            }

            // The recordset is closed even when the query returned no group, so the next level can
            // reopen it.
            strPortefClientArg.JeuCmaOrig.Close();

        }

        /// <summary>
        /// The order of these updates matters. Nulls are first forced to 0, then minutes are
        /// converted to hours, then the line rate is computed from the hours just written. For
        /// example, 90 minutes gives 90 / 60 = 1.5 hours.
        /// </summary>
        private void RensFieldsTpiHeure(ref StruPortefClient strPortefClientArg) {

            // The common Where gets a trailing And here, so each update below appends just its own
            // condition.
            string szQryCommuneLoc = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strPortefClientArg.strArg, "TempPortefClient", EnumValueFieldTpiAfficher.WithoutValue);
            szQryCommuneLoc = szQryCommuneLoc + Strings.Space(1) + "And" + Strings.Space(1);

            string szQryLoc = "UPDATE TempPortefClient ";
            // Rows whose value is null or already 0 get 0, so no hour column is left null before
            // the conversions below.
            szQryLoc += "Set TempPortefClient.tpiTempsTheoriqueHeure = 0 ";
            szQryLoc += szQryCommuneLoc;
            szQryLoc += "IsNull(TempPortefClient.tpiTempsTheoriqueHeure, 0) = 0";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            szQryLoc = "UPDATE TempPortefClient ";
            szQryLoc += "Set TempPortefClient.tpiTempsCollaboTacHeure = 0 ";
            szQryLoc += szQryCommuneLoc;
            szQryLoc += "IsNull(TempPortefClient.tpiTempsCollaboTacHeure, 0) = 0";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            szQryLoc = "UPDATE TempPortefClient ";
            szQryLoc += "Set TempPortefClient.tpiTempsCollaboBudHeure = 0 ";
            szQryLoc += szQryCommuneLoc;
            szQryLoc += "IsNull(TempPortefClient.tpiTempsCollaboBudHeure, 0) = 0";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            szQryLoc = "UPDATE TempPortefClient ";
            szQryLoc += "Set TempPortefClient.tpiTempsTheoriqueHeure = ";
            szQryLoc += "tpiTempsTheoriqueMin / 60 ";
            szQryLoc += szQryCommuneLoc;
            szQryLoc += "IsNull(TempPortefClient.tpiTempsTheoriqueMin, 0) <> 0";
            // Only rows with non-zero minutes are converted. A row with null or zero minutes keeps
            // the 0 set above.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            szQryLoc = "UPDATE TempPortefClient ";
            szQryLoc += "Set TempPortefClient.tpiTempsCollaboTacHeure = ";
            szQryLoc += "tpiTempsCollaboTacMin / 60 ";
            szQryLoc += szQryCommuneLoc;
            szQryLoc += "IsNull(TempPortefClient.tpiTempsCollaboTacMin, 0) <> 0";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            szQryLoc = "UPDATE TempPortefClient ";
            szQryLoc += "Set TempPortefClient.tpiTempsCollaboBudHeure = ";
            szQryLoc += "tpiTempsCollaboBudMin / 60 ";
            szQryLoc += szQryCommuneLoc;
            szQryLoc += "IsNull(TempPortefClient.tpiTempsCollaboBudMin, 0) <> 0";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            szQryLoc = "UPDATE TempPortefClient ";
            // Example: 150 in billable fees over 1.5 hours gives a line rate of 100. Rows with
            // zero minutes are skipped and keep whatever line rate they held.
            szQryLoc += "Set TempPortefClient.tpiTauxMoyenHeureTheoriqueLigne = ";
            szQryLoc += "tpiHonoraireFacturable / tpiTempsTheoriqueHeure ";
            szQryLoc += szQryCommuneLoc;
            // The guard is on the minutes column, not the hours column. It relies on the
            // conversion above having already set hours from non-zero minutes, which keeps the
            // divisor non-zero.
            szQryLoc += "IsNull(TempPortefClient.tpiTempsTheoriqueMin, 0) <> 0";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

        }

        /// <summary>
        /// The sale and cost totals add the TP, FM/KM and FD parts, with null treated as 0. The two
        /// variance updates that follow use disjoint conditions, so each row fills exactly one of
        /// tpiEcartMontantVenteFactureSup and tpiEcartMontantVenteFactureInf.
        /// </summary>
        private void RensMontantVenteFMKMTPFDTpi(ref StruPortefClient strPortefClientArg)
        {
            string szQryCommuneLoc = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strPortefClientArg.strArg, "TempPortefClient", EnumValueFieldTpiAfficher.WithoutValue);

            string szQryLoc = "UPDATE TempPortefClient ";
            szQryLoc += "Set TempPortefClient.tpiMontantVenteFMKMTPFD = ";
            // Example: TP 100, FM and KM null, and FD 50 give a combined sale amount of 150.
            szQryLoc += "IsNull(tpiMontantVenteTP, 0) + ";
            szQryLoc += "IsNull(tpiMontantVenteFMKM, 0)+ ";
            szQryLoc += "IsNull(tpiMontantVenteFD, 0)";
            // The common Where returned for TempPortefClient is appended directly here, with no
            // "And". It must therefore begin with its own Where keyword.
            szQryLoc += szQryCommuneLoc;
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            szQryLoc = "UPDATE TempPortefClient ";
            szQryLoc += "Set TempPortefClient.tpiMontantRevientFMKMTPFD = ";
            szQryLoc += "IsNull(tpiMontantRevientTP, 0) + ";
            szQryLoc += "IsNull(tpiMontantRevientFMKM, 0)+ ";
            szQryLoc += "IsNull(tpiMontantRevientFD, 0)";
            szQryLoc += szQryCommuneLoc;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);


            szQryLoc = "UPDATE TempPortefClient ";
            szQryLoc += "Set TempPortefClient.tpiEcartMontantVenteFactureSup = ";
            // Example: 1000 invoiced against 800 sold puts 200 in the Sup column, and the Inf
            // update below skips that row.
            szQryLoc += "IsNull(TempPortefClient.tpiMontantFacture, 0) - ";
            szQryLoc += "IsNull(TempPortefClient.tpiMontantVenteFMKMTPFD, 0)";
            szQryLoc += szQryCommuneLoc;
            szQryLoc = szQryLoc + Strings.Space(1) + "And" + Strings.Space(1);
            szQryLoc += "IsNull(TempPortefClient.tpiMontantVenteFMKMTPFD, 0) < ";
            szQryLoc += "IsNull(TempPortefClient.tpiMontantFacture, 0)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            szQryLoc = "UPDATE TempPortefClient ";
            szQryLoc += "Set TempPortefClient.tpiEcartMontantVenteFactureInf = ";
            szQryLoc += "IsNull(TempPortefClient.tpiMontantFacture, 0) - ";
            szQryLoc += "IsNull(TempPortefClient.tpiMontantVenteFMKMTPFD, 0)";
            szQryLoc += szQryCommuneLoc;
            szQryLoc = szQryLoc + Strings.Space(1) + "And" + Strings.Space(1);
            szQryLoc += "IsNull(TempPortefClient.tpiMontantVenteFMKMTPFD, 0) >= ";
            szQryLoc += "IsNull(TempPortefClient.tpiMontantFacture, 0)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

        }

        /// <summary>
        /// The line-level fields must exist before the group sub-totals are read, because
        /// TotaliserSousTotauxTpi sums tpiTempsTheoriqueHeure and tpiMontantVenteFMKMTPFD.
        /// </summary>
        public void RensTxMoyHeureTheoriquePCATpi(ref StruPortefClient strPortefClientArg)
        {

            RensFieldsTpiHeure(ref strPortefClientArg);

            RensMontantVenteFMKMTPFDTpi(ref strPortefClientArg);

            bool bFinBcleTabTpi;
            int iNumTabTpi;

            //'Sous totalisation des champs du P.A
            //'On doit avoir parcouru tous les champs
            iNumTabTpi = 0;
            // Example: with the four fields of output type 1, levels 0 to 4 run, so
            // TotaliserSousTotauxTpi is called five times and each call opens its own grouped
            // query.
            bFinBcleTabTpi = false;
            while(bFinBcleTabTpi==false) {
                if (iNumTabTpi <= strPortefClientArg.lNbFieldsRegrpForTpi)
                {
                    // Levels are processed from 0 up to lNbFieldsRegrpForTpi. Level 0 has no Group
                    // By, so it yields one grand-total row. Level n groups on the first n
                    // regrouping fields. Each level writes its own set of columns, for example
                    // tpiTauxMoyenHeureTheoriqueRegrp2 for level 2.
                    TotaliserSousTotauxTpi(ref strPortefClientArg, ref iNumTabTpi);

                    // The level is passed by reference, but neither TotaliserSousTotauxTpi nor the
                    // builders it calls change it, so this increment alone moves the loop on.
                    iNumTabTpi = iNumTabTpi + 1;
                }
                else  {bFinBcleTabTpi = true;
                }
            }

        }

        /// <summary>
        /// Clears the fourteen break flags below. Afterwards bTestAjoutRuptTpiWithTpi compares no
        /// field until a caller turns some flags back on.
        /// </summary>
        public void MettreFauxRuptureStruRuptData(ref StruRuptData strRuptDataArg)
        {
            strRuptDataArg.bRuptCodeResponsableDossierFrm = false;
            strRuptDataArg.bRuptCodeResponsableMissionFrm = false;
            strRuptDataArg.bRuptCodeCollaborateurMissionFrm = false;
            strRuptDataArg.bRuptCodeExpertSignataireFrm = false;
            strRuptDataArg.bRuptCodeDossierFrm = false;
            strRuptDataArg.bRuptCodeGroupeFacturationFrm = false;
            strRuptDataArg.bRuptCollaborateurProductionFrm = false;
            strRuptDataArg.bRuptCodeProduit_TP_FD_Frm = false;
            strRuptDataArg.bRuptTypeProduit_TP_FD_Frm = false;
            strRuptDataArg.bRuptCodeEntiteFrm = false;
            strRuptDataArg.bRuptCodeMissionFrm = false;
            strRuptDataArg.bRuptCodeMillesimeFrm = false;
            strRuptDataArg.bRuptNoFactureFrm = false;
            strRuptDataArg.bRuptNoMoisFrm = false;
        }

        /// <summary>
        /// Resetting the count to 0 makes the next AddOneElementInTabFieldsRegrpForTpi write from
        /// the first slot.
        /// </summary>
        public void MettreFauxRuptureStruPortefClient(ref StruPortefClient strPortefClientArg)
        {
            MettreFauxRuptureStruRuptData(ref strPortefClientArg.strRuptData);
            // The previous-period flag is cleared together with the break flags.
            strPortefClientArg.bPeriodePrecedenteTpi = false;
            strPortefClientArg.lNbFieldsRegrpForTpi = 0;
        }

        /// <summary>
        /// Planned hours are held per dossier but repeated on every displayed line of that dossier.
        /// Only the line with the smallest tpiNoEnreg keeps them, and the others are set to null.
        /// This way a report sum counts each dossier's planned hours once; for example, three lines
        /// holding 10 hours each would otherwise total 30.
        /// </summary>
        private void GererFieldsTpiOneDataPerDP(ref StruPortefClient strPortefClientArg)
        {
            //'Gérer fields identiques pour une DP
            string szQryCommuneLoc = "Select tpiCodeDossier, Min(tpiNoEnreg) As tpiNoEnreg0001 ";
            // The query returns one row per dossier, holding the smallest tpiNoEnreg among this
            // user's displayed rows. That row is the one that keeps its planned hours.
            szQryCommuneLoc += "From TempPortefClient";

            szQryCommuneLoc += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strPortefClientArg.strArg, "TempPortefClient", EnumValueFieldTpiAfficher.WithoutValue);

            szQryCommuneLoc = szQryCommuneLoc + Strings.Space(1) + "And" + Strings.Space(1);
            szQryCommuneLoc += "IsNull(TempPortefClient.tpiAfficher, 0) = ";
            szQryCommuneLoc += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

            szQryCommuneLoc += " Group By TempPortefClient.tpiCodeDossier";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPortefClientArg.JeuCmaOrig, szQryCommuneLoc, strPortefClientArg.strArg);

            bool bFinBclePro;
            string szQryLoc;

            if (strPortefClientArg.JeuCmaOrig.RecordCount > 0) {
                strPortefClientArg.JeuCmaOrig.MoveFirst();
                bFinBclePro = false;
                while(bFinBclePro==false) {
                    if (strPortefClientArg.JeuCmaOrig.EOF == false) {
                        szQryLoc = "Update TempPortefClient Set ";
                        szQryLoc += "tpiNbrHeuresPrevues = Null";

                        szQryLoc += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strPortefClientArg.strArg, "TempPortefClient", EnumValueFieldTpiAfficher.WithoutValue);

                        szQryLoc = szQryLoc + Strings.Space(1) + "And" + Strings.Space(1);
                        // The update targets every other displayed row of the same dossier, and
                        // only this user's rows.
                        szQryLoc = szQryLoc + "tpiCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeDossier"), false);

                        szQryLoc = szQryLoc + Strings.Space(1) + "And" + Strings.Space(1);
                        szQryLoc = szQryLoc + "tpiNoEnreg <> " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNoEnreg0001"), false);

                        szQryLoc = szQryLoc + Strings.Space(1) + "And" + Strings.Space(1);
                        szQryLoc += "IsNull(TempPortefClient.tpiAfficher, 0) = ";
                        szQryLoc += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);


                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                        strPortefClientArg.lNoEnregTpi = strPortefClientArg.lNoEnregTpi + 1;

                        AffCpteurRemplirTpi(ref strPortefClientArg);

                        strPortefClientArg.JeuCmaOrig.MoveNext();
                    }
                    else  {bFinBclePro = true;
                    }
                }
            }

            // JeuCmaOrig is closed before the final update, which needs no recordset.
            strPortefClientArg.JeuCmaOrig.Close();

            //'Le champs de type heure...
            szQryLoc = "Update TempPortefClient ";
            // Every row of this user whose planned hours are null or 0 gets 0, including the rows
            // cleared above. The cleared lines therefore end with 0, and a report sum still counts
            // each dossier once.
            szQryLoc += "Set tpiNbrHeuresPrevues = 0 ";
            szQryLoc += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strPortefClientArg.strArg, "TempPortefClient", EnumValueFieldTpiAfficher.WithoutValue);
            szQryLoc = szQryLoc + Strings.Space(1) + "And" + Strings.Space(1);
            szQryLoc += "IsNull(tpiNbrHeuresPrevues, 0) = 0";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

        }

        /// <summary>
        /// The temporary table is emptied first, then filled from each source view in turn (7, 40,
        /// 11, 12, 8, 9, 10). The grouping, per-dossier, label and total passes then run on the
        /// combined rows. Those later passes need every source to be loaded first.
        /// </summary>
        private void RemplirTempPortefClient(ref StruPortefClient strPortefClientArg)
        {
            ClassesDAO.SupprTablesTemp01.SupprTempPortefClient(strPortefClientArg.strArg);

            // The counter restarts at 0 here, and the display throttle in AffCpteurRemplirTpi
            // compares it with lCpteurBis.
            strPortefClientArg.lNoEnregTpi = 0;

            // The destination recordset strRcdDestTpi is prepared before the loads and closed only
            // at the end of this method, after every pass has run.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strPortefClientArg.strRcdDestTpi, strPortefClientArg.strArg);


            
                // Each assignment selects the view, the key, the break fields and the Where clause
                // that the following call uses.
                strPortefClientArg.iNoTable = 7;
                RemplirTableTempPortefClientWithBudgets (ref strPortefClientArg);

                strPortefClientArg.iNoTable = 40;
                RemplirTableTempPortefClientWithBudgets (ref strPortefClientArg);

                strPortefClientArg.iNoTable = 11;
                RemplirTableTempPortefClientWithBudgets (ref strPortefClientArg);

                strPortefClientArg.iNoTable = 12;
                RemplirTableTempPortefClientWithBudgets (ref strPortefClientArg);

                strPortefClientArg.iNoTable = 8;
                RemplirTableTempPortefClientWithBudgets (ref strPortefClientArg);

                strPortefClientArg.iNoTable = 9;
                RemplirTableTempPortefClientWithBudgets (ref strPortefClientArg);

                strPortefClientArg.iNoTable = 10;
                RemplirTableTempPortefClientWithBudgets (ref strPortefClientArg);


            // False selects the fixed break fields. The regrouping list is used afterwards for the
            // sub-totals instead.
            RegrouperLignesInTpi(ref strPortefClientArg, false);

            GererFieldsTpiOneDataPerDP(ref strPortefClientArg);

            // Labels are filled before the totals because the regrouping list can include label
            // columns, such as tpiLibelleResponsableMission, that the sub-total queries group on.
            RensLibelleTempPortefClient(ref strPortefClientArg);
            RensTxMoyHeureTheoriquePCATpi(ref strPortefClientArg);

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTpi, strPortefClientArg.strArg);

        }

        /// <summary>
        /// The new element is created at index lNbFieldsRegrpForTpi, then the count is incremented.
        /// No bound is checked here, so the array in strTpiRuptTabForTpi must be large enough for
        /// every call made for one report.
        /// </summary>
        public void AddOneElementInTabFieldsRegrpForTpi(ref StruPortefClient strPortefClientArg, string szFieldNameArg, int iTypeFieldArg, bool bRuptArg, bool bAffCpteurArg)
        {
            // A new element is created in that slot, replacing whatever an earlier report left
            // there.
            strPortefClientArg.strTpiRuptTabForTpi[strPortefClientArg.lNbFieldsRegrpForTpi] = new StruTpiRuptTab();
            strPortefClientArg.strTpiRuptTabForTpi[strPortefClientArg.lNbFieldsRegrpForTpi].szFieldName = szFieldNameArg;
            strPortefClientArg.strTpiRuptTabForTpi[strPortefClientArg.lNbFieldsRegrpForTpi].iTypeField = iTypeFieldArg;
            strPortefClientArg.strTpiRuptTabForTpi[strPortefClientArg.lNbFieldsRegrpForTpi].bRupture = bRuptArg;
            strPortefClientArg.strTpiRuptTabForTpi[strPortefClientArg.lNbFieldsRegrpForTpi].bAffCpteur = bAffCpteurArg;

            // Example: with a count of 2 the element goes to index 2 and the count becomes 3, the
            // next free index.
            strPortefClientArg.lNbFieldsRegrpForTpi = strPortefClientArg.lNbFieldsRegrpForTpi + 1;
        }

        /// <summary>
        /// The return value is false for report types 8, 9 and 10. Those types fill their own
        /// tables through other classes, so the generic fill is skipped. Any other value adds no
        /// regrouping fields and still returns true.
        /// </summary>
        private bool bRemplirStruPortefClientWithNoEtat(ref StruPortefClient strPortefClientArg)
        {

            bool bRenvStruPortefClientWithNoEtatLoc;
            bRenvStruPortefClientWithNoEtatLoc = true;

            // Break flags and the regrouping count are reset first, so fields from an earlier
            // report are never carried over.
            MettreFauxRuptureStruPortefClient(ref strPortefClientArg);

            // Initialize is called here as well, before any regrouping field is chosen.
            strPortefClientArg.strTpiRupt.Initialize();

            switch (strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm)
            {

                // Output types 1 to 7 each set a regrouping list and break flags. The list order
                // fixes the sub-total levels, with level n grouping on the first n fields. For
                // example, type 1 gives four fields, so level 1 groups by signing expert and level
                // 4 by all four.
                case 1:
                    {
                        //'Etat TPI Temps CA Group
                        //'L'état budgets

                        AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeExpertSignataire", 2, true, true);
                        AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeResponsableDossier", 2, true, true);
                        AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiLibelleResponsableMission", 2, true, true);
                        AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeCollaboMission", 2, true, true);

                        // These flags feed the raw fill. The dossier flag adds the dossier field
                        // in RenvQryOrigBudgTacDataBrutes, and the other flags add their fields
                        // there. The two responsible flags also add fields in
                        // RegrouperLignesInTpi.
                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;

                        break;
                    }
                case 2:
                    {
                        //'Etat TPI Temps CA Group
                        //'L'état budgets 
                        AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeResponsableDossier", 2, true, true);
                        // Type 2 drops the signing expert from both the list and the flags,
                        // leaving three levels below the grand total.
                        AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiLibelleResponsableMission", 2, true, true);
                        AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeCollaboMission", 2, true, true);

                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm = true;

                        break;
                    }
                case 3:
                    {
                        //'Etat TPI Temps CA Group
                        //'L'état budgets 
                        AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiLibelleResponsableMission", 2, true, true);
                        // Type 3 keeps only the mission responsible label and the mission
                        // collaborator as regrouping fields.
                        AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeCollaboMission", 2, true, true);

                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm = true;

                        break;
                    }
                case 4:
                    {
                        //'Etat TPI Exploitation CA Group + Comp Exco Etat sur Mensualité + CA PCC
                        //'Etat TPI Budgets Client Mensualisé
                        if (strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.bComparatifHonTpsFrm == false)
                        {
                            // With the comparison option off, type 4 groups on the expert and then
                            // the collaborator. With it on, only the expert level remains and the
                            // collaborator flag stays false.
                            AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeExpertSignataire", 2, true, true);
                            AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeCollaboMission", 2, true, true);

                            strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                            strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
                            strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm = true;
                        }
                        else
                        {
                            AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeExpertSignataire", 2, true, true);

                            strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                            strPortefClientArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
                        }

                        break;
                    }
                case 5:
                    {
                        //'Etat TPI Exploitation CA Group + Comp Exco Etat sur Mensualité + CA PCC
                        //'Etat TPI Budgets Client Mensualisé
                        if (strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.bComparatifHonTpsFrm == false)
                        {
                            // Type 5 follows the same rule, with the dossier responsible as its
                            // first field.
                            AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeResponsableDossier", 2, true, true);
                            AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeCollaboMission", 2, true, true);

                            strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                            strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                            strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm = true;
                        }
                        else
                        {
                            AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeResponsableDossier", 2, true, true);

                            strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                            strPortefClientArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
                        }

                        break;
                    }
                case 6:
                    {
                        //'Etat TPI Exploitation CA Group + Comp Exco Etat sur Mensualité + CA PCC
                        //'Etat TPI Budgets Client Mensualisé
                        if (strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.bComparatifHonTpsFrm == false)
                        {
                            // Type 6 follows it with the mission responsible label as its first
                            // field.
                            AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiLibelleResponsableMission", 2, true, true);
                            AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeCollaboMission", 2, true, true);

                            strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                            strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm = true;
                            strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm = true;
                        }
                        else
                        {
                            AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiLibelleResponsableMission", 2, true, true);

                            strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                            strPortefClientArg.strRuptData.bRuptCodeResponsableMissionFrm = true;
                        }

                        break;
                    }
                case 7:
                    {
                        // Type 7 has a single regrouping level, the mission collaborator.
                        AddOneElementInTabFieldsRegrpForTpi(ref strPortefClientArg, "tpiCodeCollaboMission", 2, true, true);

                        strPortefClientArg.strRuptData.bRuptCodeDossierFrm = true;
                        strPortefClientArg.strRuptData.bRuptCodeCollaborateurMissionFrm = true;

                        break;
                    }
                case 8:
                    {
                        bRenvStruPortefClientWithNoEtatLoc = false;
                        // Types 8, 9 and 10 hand the whole fill to another class and return false,
                        // so the caller skips RemplirTempPortefClient. The break flags stay as
                        // MettreFauxRuptureStruPortefClient left them.
                        ClassesDAO.Tgi35.LancerRemplirEtatSynBudgProdCADossier(ref strPortefClientArg);

                        break;
                    }
                case 9: {
                    bRenvStruPortefClientWithNoEtatLoc = false;
                    ClassesDAO.Tgi35.LancerRemplirEtatAvancementMission(ref strPortefClientArg);

                    break;
                }
                case 10:
                    {
                        bRenvStruPortefClientWithNoEtatLoc = false;
                        ClassesDAO.Missions04.LancerRemplirTempRptMisReglesWithStruPortefClient(ref strPortefClientArg, true, false);

                        break;
                    }

            }

            // Any other output value, such as 0, adds no field and returns true. The generic fill
            // then runs, and RensTxMoyHeureTheoriquePCATpi computes only level 0, the grand total.
            return bRenvStruPortefClientWithNoEtatLoc;

        }

        /// <summary>
        /// Sub procédure remplissage table temporaire  pour TPI Restituer la structure saisie en parametres
        /// </summary>
        public void LancerRemplirTempPortefClientWithStruArg(StruArg strArgArg)
        {
            

                // A new structure is built on every call, so filters and counters from an earlier
                // run are not reused.
                StruPortefClient strPortefClientLoc = new StruPortefClient(ArgumentsDAO, ClassesDAO);

                strPortefClientLoc.Initialize();

                strPortefClientLoc.SetCodeAppliEleFactAndStruArg(ref strArgArg);

                //'Préparer la barre de status
                ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

                //'Supprimer les communes
                ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

                // The filter structure is produced from form data held by ArgumentsDAO. The helper
                // receives ArgumentsDAO.strFiltrePrcp01 by reference, and its result replaces the
                // filters of the new structure.
                AppliFiltrePrcp01 copyfileOdbcFromGI2Local = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

                strPortefClientLoc.strFiltrePrcp01 = copyfileOdbcFromGI2Local.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

                    //'Ouvrir la base principale table d'origine
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPortefClientLoc.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                    // The base opened just above is closed afterwards, whether or not the generic
                    // fill ran.
                    if (bRemplirStruPortefClientWithNoEtat(ref strPortefClientLoc) == true)
                    {
                        // The generic fill runs with the structure prepared by
                        // bRemplirStruPortefClientWithNoEtat, whose regrouping list drives the
                        // sub-total levels.
                        RemplirTempPortefClient(ref strPortefClientLoc);
                    }

                    //'Fermer la base principale table d'origine
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPortefClientLoc.strArg.strTbaSql);

        }


        /// <summary>
        /// Sub procédure remplissage table temporaire  pour TPI Restituer la structure du Tba et du Tbq
        /// </summary>
        public void LancerRemplirTempPortefClientWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg, bool bOpenEtatRDLCArg)
        {
            

                // Follows the same sequence as LancerRemplirTempPortefClientWithStruArg, but takes
                // its filters from the StruTbaTbq argument instead of the form data.
                StruPortefClient strPortefClientLoc = new StruPortefClient(ArgumentsDAO, ClassesDAO);
                
                strPortefClientLoc.Initialize();

                strPortefClientLoc.SetCodeAppliEleFactAndStruArg(ref strTbaTbqArg.strArg);

                //'Préparer la barre de status
                ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

                //'Supprimer les communes
                ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

                // The filters are taken directly from the argument rather than built through
                // AppliFiltrePrcp01.
                strPortefClientLoc.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;

                    //'Ouvrir la base principale table d'origine
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPortefClientLoc.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                    // As in the other entry method, output types 8 to 10 skip the generic fill,
                    // and the base opened above is closed afterwards in every case.
                    if (bRemplirStruPortefClientWithNoEtat(ref strPortefClientLoc) == true)
                    {
                        RemplirTempPortefClient(ref strPortefClientLoc);
                    }
                    //'Fermer la base principale table d'origine
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPortefClientLoc.strArg.strTbaSql);

                    // The report is opened only after the base has been closed.
                    if (bOpenEtatRDLCArg == true)
                    {
                        ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberelOpenCloseDatabase(ref strTbaTbqArg);
                    }

        }


    }
}
