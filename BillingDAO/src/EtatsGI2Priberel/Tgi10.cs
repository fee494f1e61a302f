/*
 * Fills the break fields of a budget-report state (strRuptTbt01 inside StruEtatBudget) from the
 * current row of its rcdTbaTbtOrg recordset, and builds the SQL used along the way.
 * InitCpteursFromTbtPlan and InitCpteursFromTbtAPlanifier both run the shared private
 * InitCpteursFromTbtBase first, then set the minute total: signed minutes for plan rows, zero for
 * rows still to plan. While copying a product, the base step may call
 * bTesterPlanningDetailleOneCollabo, which asks CollaborateurVerrou whether the collaborator has
 * the global-planning flag set over the report period. The StruEtatBudget is passed by ref, so
 * every change lands in the caller's state.
 */
using System;

using Microsoft.VisualBasic;
using ADODB;
using CalneLia.BillingCore.FileCopier;


namespace BillingDAO.EtatsGI2Priberel
{
    public partial class Tgi10
    {



        /// <summary>
        /// Used only by AffCpteurRemplirTbt, to push the progress counter to the main form.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO
        {
            get; set;
        }
        /// <summary>
        /// Supplies the SQL quoting, date formatting, null handling and ADODB recordset helpers
        /// that every method below depends on.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO
        {
            get; set;
        }
        // liés à un ADODB.Connection déterminé
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01
        {
            get; set;
        }



        // pour le Jeda, définir ADODB.Connection avant appel fonctions (seulement dans Tgi10 et RenvQrySelectCtrl01)

        public Tgi10(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // Built from the same two arguments, so it shares this instance's ArgumentsDAO and
            // ClassesDAO.
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Returns a condition on tbtNoPoste (the user id from strArgArg) And tbtCodeApplication
        /// (vszCodeApplicationArg), with both values quoted by szRenvChaineSQL. With both flags
        /// true it reads " Where TempBudgAct03.tbtNoPoste = … And TempBudgAct03.tbtCodeApplication
        /// = …"; with both false, the bare "tbtNoPoste = … And tbtCodeApplication = …", ready to
        /// follow a caller's own And. strArgArg is passed by ref but only read.
        /// </summary>
        public string szRenvWhereTbtNoPosteCodeApplication(ref BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg, bool bWithWhereArg, bool bWithAliasTableNameArg)
        {
            string szTableArg;
            // The alias carries its trailing dot, so it is placed straight in front of each column
            // name; an empty prefix leaves the columns unqualified.
            if (bWithAliasTableNameArg)
            {
                szTableArg = "TempBudgAct03.";
            }
            else
            {
                szTableArg = "";
            }

            string szSqlArg;
            szSqlArg = "";
            
            // The leading space lets the fragment be appended directly after a From clause.
            if (bWithWhereArg)
            {
                szSqlArg = szSqlArg + Strings.Space(1)
                    + "Where" + Strings.Space(1);
            }

            szSqlArg = szSqlArg + szTableArg
                + "tbtNoPoste" + " = "+ ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szSqlArg = szSqlArg + Strings.Space(1)
                + "And" + Strings.Space(1);
            szSqlArg = szSqlArg + szTableArg
                + "tbtCodeApplication" + " = ";
            szSqlArg = szSqlArg
                + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);

            return szSqlArg;

        }

        /// <summary>
        /// Raises the row counter on every call but refreshes the display only once it is more than
        /// 10 past the last value shown. Example: lCpteurBis = 0, so calls 1 to 10 show nothing;
        /// call 11 shows "Transferer les données 11" and sets lCpteurBis to 11; the next display
        /// comes at 22.
        /// </summary>
        public void AffCpteurRemplirTbt(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            strEtatBudgetArg.lCpteurAff++;
            if (strEtatBudgetArg.lCpteurAff > (strEtatBudgetArg.lCpteurBis + 10))
            {
                ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données " + Convert.ToString(strEtatBudgetArg.lCpteurAff));
                strEtatBudgetArg.lCpteurBis = strEtatBudgetArg.lCpteurAff;
            }
        }

        /// <summary>
        /// Returns false only when the highest cvrAffichePlanningMissionBudgetGlobal among the
        /// collaborator's CollaborateurVerrou rows matching the period converts to true. Otherwise
        /// it returns true, including when no row matches. Callers read true as permission to keep
        /// a product on the row.
        /// </summary>
        public bool bTesterPlanningDetailleOneCollabo(ref BillingDAO.ConstantsTypes.StruArg strArgArg, DateTime? vDateDebutArg, DateTime? vDateFinArg, int iMoisArg, ref string vszCodeCollaboArg)
        {
            bool bRenvArg;

            Recordset rcdLocalArg;

            string szLocalArg;
            string szSqlSelectParDefKO;
            string szSqlSelectParDefOK;


            // Base filter: lock rows of the collaborator whose code is vszCodeCollaboArg, found
            // through a subquery on Collaborateurs; the period conditions below are appended to it
            // with And.
            szSqlSelectParDefOK = Strings.Space(1)
                + "Where" + Strings.Space(1)
                + "cvrNoEnregCol In (Select colNoEnreg From Collaborateurs Where colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeCollaboArg, false) + ")";

            // Max folds all matching lock rows into one value, so a single row with the flag set
            // is enough to make the result false.
            szLocalArg = "Select Max(cvrAffichePlanningMissionBudgetGlobal) As valMax0001 ";
            szLocalArg = szLocalArg + " From CollaborateurVerrou ";

            // Starts as true and is changed only after the query runs.
            bRenvArg = true;
            szSqlSelectParDefKO = "";
            // With neither date given there is no period restriction, and every lock row of the
            // collaborator counts.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebutArg) && ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg))
            {
                szSqlSelectParDefKO = szLocalArg + szSqlSelectParDefOK;
            }
            else if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebutArg) && !ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg))
            {
                DateTime? vDateDebutTransArg;
                DateTime? vDateFinTransArg;
                // When bTesterPeriodeInfEgaleAnnee returns true, the window shrinks to the single
                // month iMoisArg, running from its first day to vRechDateFinMois of that first
                // day; otherwise the full period is kept.
                if (ClassesDAO.Library.bTesterPeriodeInfEgaleAnnee(ref vDateDebutArg, ref vDateFinArg))
                {
                    // If the period crosses a year, the month goes in the start year when iMoisArg
                    // is at or after the start month, else in the end year. Example: start in
                    // October of year Y, end in March of Y+1: iMoisArg 11 gives November of Y,
                    // iMoisArg 2 gives February of Y+1.
                    if (ClassesDAO.CopyLibrary.lAnneeDate(vDateDebutArg) != ClassesDAO.CopyLibrary.lAnneeDate(vDateFinArg))
                    {
                        // sous-entendu DateDebut <= DateFin
                        if (iMoisArg >= ClassesDAO.CopyLibrary.lMoisDate(vDateDebutArg))
                        {
                            vDateDebutTransArg = DateAndTime.DateSerial((int)ClassesDAO.CopyLibrary.lAnneeDate(vDateDebutArg), iMoisArg, 1);
                            vDateFinTransArg = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial((int)ClassesDAO.CopyLibrary.lAnneeDate(vDateDebutArg), iMoisArg, 1));
                        }
                        else
                        {
                            vDateDebutTransArg = DateAndTime.DateSerial((int)ClassesDAO.CopyLibrary.lAnneeDate(vDateFinArg), iMoisArg, 1);
                            vDateFinTransArg = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial((int)ClassesDAO.CopyLibrary.lAnneeDate(vDateFinArg), iMoisArg, 1));
                        }
                    }
                    else
                    {
                        vDateDebutTransArg = DateAndTime.DateSerial((int)ClassesDAO.CopyLibrary.lAnneeDate(vDateDebutArg), iMoisArg, 1);
                        vDateFinTransArg = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial((int)ClassesDAO.CopyLibrary.lAnneeDate(vDateDebutArg), iMoisArg, 1));
                    }
                }
                else
                {
                    vDateDebutTransArg = vDateDebutArg;
                    vDateFinTransArg = vDateFinArg;
                }
                // Five OR'ed overlap cases between a lock and the window: open start ending on or
                // after the window start, open end starting on or before the window end, lock
                // inside the window, lock covering the window start, lock covering the window end.
                // A lock with both dates Null matches none of them, because comparisons with Null
                // are never true in SQL.
                szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                    + "And" + Strings.Space(1);
                szSqlSelectParDefOK = szSqlSelectParDefOK + "(";

                szSqlSelectParDefOK = szSqlSelectParDefOK + "(";
                szSqlSelectParDefOK = szSqlSelectParDefOK
                    + "cvrDateDebut" + " Is Null";
                szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                    + "And" + Strings.Space(1);
                szSqlSelectParDefOK = szSqlSelectParDefOK
                    + "cvrDateFin" + " >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutTransArg, false);
                szSqlSelectParDefOK = szSqlSelectParDefOK + ")" + Strings.Space(1)
                    + "Or" + Strings.Space(1);

                szSqlSelectParDefOK = szSqlSelectParDefOK + "(";
                szSqlSelectParDefOK = szSqlSelectParDefOK
                    + "cvrDateDebut" + " <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinTransArg, false);
                szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                    + "And" + Strings.Space(1);
                szSqlSelectParDefOK = szSqlSelectParDefOK
                    + "cvrDateFin" + " Is Null";
                szSqlSelectParDefOK = szSqlSelectParDefOK + ")" + Strings.Space(1)
                    + "Or" + Strings.Space(1);

                szSqlSelectParDefOK = szSqlSelectParDefOK + "(";
                szSqlSelectParDefOK = szSqlSelectParDefOK
                    + "cvrDateDebut" + " >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutTransArg, false);
                szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                    + "And" + Strings.Space(1);
                szSqlSelectParDefOK = szSqlSelectParDefOK
                    + "cvrDateFin" + " <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinTransArg, false);
                szSqlSelectParDefOK = szSqlSelectParDefOK + ")" + Strings.Space(1)
                    + "Or" + Strings.Space(1);

                szSqlSelectParDefOK = szSqlSelectParDefOK + "(";
                szSqlSelectParDefOK = szSqlSelectParDefOK
                    + "cvrDateDebut" + " <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutTransArg, false);
                szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                    + "And" + Strings.Space(1);
                szSqlSelectParDefOK = szSqlSelectParDefOK
                    + "cvrDateFin" + " >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutTransArg, false);
                szSqlSelectParDefOK = szSqlSelectParDefOK + ")" + Strings.Space(1)
                    + "Or" + Strings.Space(1);

                szSqlSelectParDefOK = szSqlSelectParDefOK + "(";
                szSqlSelectParDefOK = szSqlSelectParDefOK
                    + "cvrDateDebut" + " <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinTransArg, false);
                szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                    + "And" + Strings.Space(1);
                szSqlSelectParDefOK = szSqlSelectParDefOK
                    + "cvrDateFin" + " >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinTransArg, false);
                szSqlSelectParDefOK = szSqlSelectParDefOK + ")";

                szSqlSelectParDefOK = szSqlSelectParDefOK + ")";

                szSqlSelectParDefKO = szLocalArg + szSqlSelectParDefOK;
            }
            else
            {
                // Only one of the two dates is set on this path, so just one of the two blocks
                // below adds conditions. With the start date alone, a lock matches if it is open
                // at the start and ends on or after it, spans it, is open at the end and starts on
                // or before it, or starts on or after it with a set end.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebutArg))
                {
                    szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                        + "And" + Strings.Space(1);
                    szSqlSelectParDefOK = szSqlSelectParDefOK + "(";

                    szSqlSelectParDefOK = szSqlSelectParDefOK + "(";
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateDebut" + " Is Null";
                    szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                        + "And" + Strings.Space(1);
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateFin" + " >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutArg, false);
                    szSqlSelectParDefOK = szSqlSelectParDefOK + ")" + Strings.Space(1)
                        + "Or" + Strings.Space(1);

                    szSqlSelectParDefOK = szSqlSelectParDefOK + "(";
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateDebut" + " <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutArg, false);
                    szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                        + "And" + Strings.Space(1);
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateFin" + " >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutArg, false);
                    szSqlSelectParDefOK = szSqlSelectParDefOK + ")" + Strings.Space(1)
                        + "Or" + Strings.Space(1);

                    szSqlSelectParDefOK = szSqlSelectParDefOK + "(";
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateDebut" + " <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutArg, false);
                    szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                        + "And" + Strings.Space(1);
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateFin" + " Is Null";
                    szSqlSelectParDefOK = szSqlSelectParDefOK + ")" + Strings.Space(1)
                        + "Or" + Strings.Space(1);

                    szSqlSelectParDefOK = szSqlSelectParDefOK + "(";
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateDebut" + " >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutArg, false);
                    szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                        + "And" + Strings.Space(1);
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateFin" + " Is Not Null";
                    szSqlSelectParDefOK = szSqlSelectParDefOK + ")";

                    szSqlSelectParDefOK = szSqlSelectParDefOK + ")";

                    szSqlSelectParDefKO = szLocalArg + szSqlSelectParDefOK;

                }

                // With the end date alone, a lock matches if it is open at the start and ends on
                // or after that date, spans it, or starts on or before it with an open or a set
                // end.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg))
                {
                    szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                        + "And" + Strings.Space(1);
                    szSqlSelectParDefOK = szSqlSelectParDefOK + "(";

                    szSqlSelectParDefOK = szSqlSelectParDefOK + "(";
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateDebut" + " Is Null";
                    szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                        + "And" + Strings.Space(1);
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateFin" + " >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false);
                    szSqlSelectParDefOK = szSqlSelectParDefOK + ")" + Strings.Space(1)
                        + "Or" + Strings.Space(1);

                    szSqlSelectParDefOK = szSqlSelectParDefOK + "(";
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateDebut" + " <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false);
                    szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                        + "And" + Strings.Space(1);
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateFin" + " >= "+ ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false);
                    szSqlSelectParDefOK = szSqlSelectParDefOK + ")" + Strings.Space(1)
                        + "Or" + Strings.Space(1);

                    szSqlSelectParDefOK = szSqlSelectParDefOK + "(";
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateDebut" + " <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false);
                    szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                        + "And" + Strings.Space(1);
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateFin" + " Is Null";
                    szSqlSelectParDefOK = szSqlSelectParDefOK + ")" + Strings.Space(1)
                        + "Or" + Strings.Space(1);

                    szSqlSelectParDefOK = szSqlSelectParDefOK + "(";
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateDebut" + " <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false);
                    szSqlSelectParDefOK = szSqlSelectParDefOK + Strings.Space(1)
                        + "And" + Strings.Space(1);
                    szSqlSelectParDefOK = szSqlSelectParDefOK
                        + "cvrDateFin" + " Is Not Null";
                    szSqlSelectParDefOK = szSqlSelectParDefOK + ")";

                    szSqlSelectParDefOK = szSqlSelectParDefOK + ")";

                    szSqlSelectParDefKO = szLocalArg + szSqlSelectParDefOK;
                }

            }
            // The query is opened through OpenRecordSetADODB with strArgArg.
            if (Strings.Len(szSqlSelectParDefKO) > 0)
            {
                rcdLocalArg = new Recordset();

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdLocalArg, szSqlSelectParDefKO, strArgArg);

                // An aggregate with no Group By returns one row even when no lock matches; a Null
                // maximum passes through lNullZero before bRenvBooleanWithInteger turns it into
                // the flag.
                rcdLocalArg.MoveFirst();
                if (rcdLocalArg.RecordCount > 0)
                {
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdLocalArg, "valMax0001"))))
                    {
                        bRenvArg = false;
                    }
                }
                rcdLocalArg.Close();
            }

            return bRenvArg;

        }

        /// <summary>
        /// Copies the entity, group, folder, mission and vintage codes from the current row of
        /// rcdTbaTbtOrg. It then picks the product and collaborator according to the table radical,
        /// and finally reads the mission record numbers. The recordset must already sit on a row.
        /// The radical is taken by ref but never changed.
        /// </summary>
        private void InitCpteursFromTbtBase(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg, ref string szRadicalTableForPriberelArg)
        {
            strEtatBudgetArg.strRuptTbt01.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "grpCodeEntite");
            strEtatBudgetArg.strRuptTbt01.vszCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "grpCodeGroupe");
            strEtatBudgetArg.strRuptTbt01.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "misCodeDossier");
            strEtatBudgetArg.strRuptTbt01.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "micCodeMission");
            strEtatBudgetArg.strRuptTbt01.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "misCodeMillesime");
            

            bool bLocalArg;
            string vszCodeProduitArg;
            int? vlNoEnregPrdForTbtArg;
            // Matching ignores case. BUA and TAC read the product number (buaNoEnregPrd /
            // tacNoEnregPrd) plus prdCodeProduit. BAG and TAG carry no product. All four read
            // colCodeCollabo. Any other radical leaves vszCodeCollabo as it was and has no
            // product.
            switch (Strings.UCase(szRadicalTableForPriberelArg))
            {
                case "BUA":
                    vlNoEnregPrdForTbtArg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "buaNoEnregPrd");
                    vszCodeProduitArg = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "prdCodeProduit");
                    strEtatBudgetArg.strRuptTbt01.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "colCodeCollabo");
                    break;
                case "BAG":
                    vlNoEnregPrdForTbtArg = null;
                    vszCodeProduitArg = null;
                    strEtatBudgetArg.strRuptTbt01.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "colCodeCollabo");
                    break;
                case "TAC":
                    vlNoEnregPrdForTbtArg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tacNoEnregPrd");
                    vszCodeProduitArg = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "prdCodeProduit");
                    strEtatBudgetArg.strRuptTbt01.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "colCodeCollabo");
                    break;
                case "TAG":
                    vlNoEnregPrdForTbtArg = null;
                    vszCodeProduitArg = null;
                    strEtatBudgetArg.strRuptTbt01.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "colCodeCollabo");
                    break;
                default:
                    vlNoEnregPrdForTbtArg = null;
                    vszCodeProduitArg = null;
                    break;
            }

            // mettre à blanc au cas où...
            strEtatBudgetArg.strRuptTbt01.vszCodeProduit = null;
            // Cleared before the test so that, when no product is found or the check rejects it,
            // the previous row's product does not carry over into this one.
            strEtatBudgetArg.strRuptTbt01.vlNoEnregPrdForTbt = null;


            // A product is kept when the activity is not bActiviteAPlanifier, or, if it is, when
            // bTesterPlanningDetailleOneCollabo returns true. That test uses the filter header
            // dates and vlMois (Null becomes 0 through lNullZero).
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszCodeProduitArg))
            {
                bLocalArg = false;
                if (!strEtatBudgetArg.strRuptTbt01.bActiviteAPlanifier)
                {
                    bLocalArg = true;
                }
                else
                {
                    bLocalArg = bTesterPlanningDetailleOneCollabo(ref strEtatBudgetArg.strArg, strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.vlMois), ref strEtatBudgetArg.strRuptTbt01.vszCodeCollabo);
                }
                if (bLocalArg)
                {
                    strEtatBudgetArg.strRuptTbt01.vszCodeProduit = vszCodeProduitArg;
                    strEtatBudgetArg.strRuptTbt01.vlNoEnregPrdForTbt = vlNoEnregPrdForTbtArg;
                }
            }

            // Mission record numbers are read for every radical, whether or not a product was
            // kept.
            strEtatBudgetArg.strRuptTbt01.vlNoEnregMissionForTbt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "misNoEnreg");
            strEtatBudgetArg.strRuptTbt01.vlNoEnregMissionCodeForTbt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "misNoEnregMic");

        }

        /// <summary>
        /// Runs the shared base step, then sets vlNbMinTot from the row: positive when
        /// bAjouterTbtBua is set, negated otherwise. TAC takes SomMin as it stands; TAG multiplies
        /// SommeMinutes by 60 before lNombreDoubleToInt. Example: TAG with SommeMinutes 1.5 gives
        /// 90, or -90 without bAjouterTbtBua. Other radicals leave vlNbMinTot untouched.
        /// </summary>
        public void InitCpteursFromTbtPlan(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg, string szRadicalTableForPriberelArg)
        {
            InitCpteursFromTbtBase(ref strEtatBudgetArg, ref szRadicalTableForPriberelArg);

            switch (Strings.UCase(szRadicalTableForPriberelArg))
            {
                case "TAC":
                    if (strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua)
                    {
                        strEtatBudgetArg.strRuptTbt01.vlNbMinTot = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "SomMin")));
                    }
                    else
                    {
                        strEtatBudgetArg.strRuptTbt01.vlNbMinTot = -1 * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "SomMin")));
                    }
                    break;
                case "TAG":
                    if (strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua)
                    {
                        strEtatBudgetArg.strRuptTbt01.vlNbMinTot = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "SommeMinutes") * 60));
                    }
                    else
                    {
                        strEtatBudgetArg.strRuptTbt01.vlNbMinTot = -1 * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "SommeMinutes") * 60));
                    }
                    break;
            }

        }

        /// <summary>
        /// Same base step as InitCpteursFromTbtPlan, but the row adds no minutes: vlNbMinTot is
        /// always forced to 0, whatever the radical.
        /// </summary>
        public void InitCpteursFromTbtAPlanifier(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg, string szRadicalTableForPriberelArg)
        {
            InitCpteursFromTbtBase(ref strEtatBudgetArg, ref szRadicalTableForPriberelArg);

            strEtatBudgetArg.strRuptTbt01.vlNbMinTot = 0;
        }

           


    }

}
