using ADODB;
using Microsoft.VisualBasic;
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using CalneLia.Billing;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Keeps no per-run state of its own beyond the two injected dependencies and a helper;
    /// everything a run reads or changes lives in the StruEtatBudget the caller passes by ref.
    /// </summary>
    public class Tgi07
    {
        /// <summary>
        /// Used only for the status-line progress messages, through PreparerAffMsgLigneStatusCoala
        /// and AffCompteurInFrmMain01.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Gives access to the shared libraries (Library, CopyLibrary, LibraryBdd) and to the
        /// sibling report classes this class calls, such as Tgi03, SupprTablesTemp01,
        /// ElementsFacturation03 and the monthly and quarterly builders.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Helper the constructor builds from the same two dependencies.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Only stores its dependencies. No connection is opened here; that happens in the Lancer
        /// methods.
        /// </summary>
        public Tgi07(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// Builds a filter that limits TempBudgAct12 rows to the current user id and one
        /// application code. bWithWhereArg prefixes " Where " with its surrounding spaces, and
        /// bWithAliasTableNameArg prefixes both column names with "TempBudgAct12.". Example with
        /// both true: " Where TempBudgAct12.tucNoPoste = " plus the formatted user id, then " And
        /// TempBudgAct12.tucCodeApplication = " plus the formatted code. With bWithWhereArg false,
        /// the fragment starts directly with the column name, so the caller must supply its own
        /// Where or And. strArgArg is only read.
        /// </summary>
        public string szRenvWhereTucNoPosteCodeApplication(ref StruArg strArgArg, string szCodeApplicationArg, bool bWithWhereArg, bool bWithAliasTableNameArg)
        {
            string szAliasTableNameSql;

            if (bWithAliasTableNameArg)
                szAliasTableNameSql = "TempBudgAct12.";
            else
                szAliasTableNameSql = "";

            string szWhereSql = "";

            // The leading space lets the fragment be appended straight after a table name or
            // another clause without adding a separator.
            if (bWithWhereArg)
                szWhereSql = szWhereSql + Strings.Space(1) + "Where" + Strings.Space(1);

            // The user id comes from GetUserIdCoalaFrm, the same source AjoutUnEnregTucValo uses
            // for tucNoPoste, so the filter matches the rows a run writes for that user. Both
            // values go through szRenvChaineSQL before being placed in the SQL.
            szWhereSql = szWhereSql + szAliasTableNameSql + "tucNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);

            // Both conditions are always present; only the Where keyword and the table alias are
            // optional.
            szWhereSql = szWhereSql + Strings.Space(1) + "And" + Strings.Space(1);

            szWhereSql = szWhereSql + szAliasTableNameSql + "tucCodeApplication = ";

            szWhereSql = szWhereSql + this.ClassesDAO.Library.szRenvChaineSQL(szCodeApplicationArg, false);

            return szWhereSql;

        }

        /// <summary>
        /// Returns true when the record under rcdTbaTbtOrg has an entity, group or dossier code
        /// that differs from the group held in strRuptTba01. Both sides pass through szNullVide, so
        /// nulls are normalised the same way before the comparison. A single difference is enough,
        /// and the later checks cannot turn bRes back to false.
        /// </summary>
        private bool bTesteAjoutSubHeureDebFinFromTbaValo(ref StruEtatBudget strEtatBudgetArg)
        {
            bool bRes = false;

            if (this.ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeEntite) != (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeEntite"))))
                bRes = true;
            if (this.ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeGroupe")))
                bRes = true;
            if (this.ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeDossier")))
                bRes = true;

            return bRes;
        }

        /// <summary>
        /// Decides whether the record now under the cursor must start a new output row. The fields
        /// compared depend on iTypeRuptureTbaFrm. In code mode they are the mission record number,
        /// mission, millesime, product and collaborator. In label mode only the mission-millesime
        /// label is compared. In both modes entity, group and dossier follow when nothing else
        /// differed. Any other rupture type matches no case and returns false, so the whole
        /// recordset is summed into a single row.
        /// </summary>
        private bool bTestAjoutHeureDebFinFromTbaValo(ref StruEtatBudget strEtatBudgetArg)
        {
            bool bRes = false;

            switch (strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.iTypeRuptureTbaFrm)
            {
                case (int)enumTCA_00_05.CatCodeMillesimeMission:
                    // Mission record numbers are compared through lNullZero, so a null on either
                    // side counts as 0 and equals a real 0.
                    if (this.ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTba01.vlNoEnregMission) != this.ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNoEnregMis")))
                        bRes = true;

                    if (this.ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeMission")))
                        bRes = true;

                    if (this.ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeMillesime")))
                        bRes = true;

                    if (this.ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeProduitTba01) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeProduit")))
                        bRes = true;

                    if (this.ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeCollabo1) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeCollabo")))
                        bRes = true;

                    // The entity, group and dossier test is only reached when no mission-level
                    // field differed; the result would be true either way.
                    if (!bRes)
                        bRes = this.bTesteAjoutSubHeureDebFinFromTbaValo(ref strEtatBudgetArg);

                    break;
                // In label mode, records of different missions or millesimes that carry the same
                // mission-millesime label fall into one group.
                case (int)enumTCA_00_05.CatLibelleMillesimeMission:
                    if (this.ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszLibelleMissionMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaLibelleMissionMillesime")))
                        bRes = true;

                    if (!bRes)
                        bRes = this.bTesteAjoutSubHeureDebFinFromTbaValo(ref strEtatBudgetArg);

                    break;
            }

            return bRes;
        }

        /// <summary>
        /// Starts a new group from the record under rcdTbaTbtOrg. Every key, label, date and
        /// identifier in strRuptTba01 is overwritten, and each total is reset to this record's own
        /// amounts. The group's first record is therefore counted here and must not be summed again
        /// by CumulNbrHeuresFromTbaValo. Fields that are never cumulated (dates, BUA and MBU
        /// numbers, quantieme, unit prices, vlfNbreMinutesBua) keep the first record's values for
        /// the whole group.
        /// </summary>
        private void InitCpteursFromTbc01Valo(ref StruEtatBudget strEtatBudgetArg)
        {
            strEtatBudgetArg.strRuptTba01.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeMillesime");
            strEtatBudgetArg.strRuptTba01.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeMission");
            strEtatBudgetArg.strRuptTba01.vszLibelleMissionMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaLibelleMissionMillesime");
            strEtatBudgetArg.strRuptTba01.vszCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeGroupe");
            strEtatBudgetArg.strRuptTba01.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeEntite");
            strEtatBudgetArg.strRuptTba01.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeDossier");
            strEtatBudgetArg.strRuptTba01.vszCodeProduitTba01 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeProduit");
            strEtatBudgetArg.strRuptTba01.vlNoEnregPrdTba01 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNoEnregPrd");
            strEtatBudgetArg.strRuptTba01.vszCodeCollabo1 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodeCollabo");
            strEtatBudgetArg.strRuptTba01.vlNoEnregMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNoEnregMis");

            // The BUA record number taken here is later passed to Tgi03.RechDureeReporteeCloturee
            // to find reported and closed minutes for the group.
            strEtatBudgetArg.strRuptTba01.vlNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNoEnregBua");
            strEtatBudgetArg.strRuptTba01.vlNoEnregMbu = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNoEnregMbu");

            strEtatBudgetArg.strRuptTba01.vszLibelleEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaLibelleEntite");
            strEtatBudgetArg.strRuptTba01.vszLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaLibelleMission");
            strEtatBudgetArg.strRuptTba01.vszLibelleCollabo1 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaLibelleCollabo");
            strEtatBudgetArg.strRuptTba01.vszLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaLibelleProduit");
            strEtatBudgetArg.strRuptTba01.vszLibelleDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaLibelleDossier");
            strEtatBudgetArg.strRuptTba01.vszLibelleGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaLibelleGroupe");
            // Periodicity code, read alongside its label.
            strEtatBudgetArg.strRuptTba01.vszCodePeriodicite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaCodePeriodicite");
            strEtatBudgetArg.strRuptTba01.vszLibellePeriodicite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaLibellePeriodicite");

            strEtatBudgetArg.strRuptTba01.vlQuantiemeBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaQuantiemeBua");
            // vlfNbreMinutesBua decides in AjoutUnEnregTucValo whether the tucCalc duration fields
            // are computed or written as null.
            strEtatBudgetArg.strRuptTba01.vlfNbreMinutesBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNbreMinutesBua");

            strEtatBudgetArg.strRuptTba01.vDateDeb = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaDateDebBua");
            strEtatBudgetArg.strRuptTba01.vDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaDateFinBua");

            // The total duration is converted to a whole number of minutes through
            // vlNombreDoubleToInt. CumulNbrHeuresFromTbaValo repeats a conversion after each
            // addition.
            strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaDureeMinutesTotal"));

            // The ProBua prices are kept for every origin. On the SQL Server path they are copied
            // again below into either the PRO or the BUA family.
            strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalProBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixVenteTotalProBua");
            strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalProBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixRevientTotalProBua");
            strEtatBudgetArg.strRuptTba01.vlfPrixVenteUnitaireProBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixVenteUnitaireProBua");
            strEtatBudgetArg.strRuptTba01.vlfPrixRevientUnitaireProBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixRevientUnitaireProBua");

            // The SQL Server rows carry every origin in the same columns, tagged by tbaOrigData,
            // and each record feeds only the family that matches its tag. The other families are
            // set to null rather than 0. CumulNbrHeuresFromTbaValo then starts them from 0 through
            // lfNullZero, and a group that never sees a given origin passes null to the
            // destination field.
            if (strEtatBudgetArg.bDatasTbaSqlServerFrm)
            {
                switch (this.ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaOrigData")))
                {
                    // Example: a PRO record with tbaPrixVenteTotalProBua 500 sets
                    // vlfPrixVenteTotalPro to 500 and vlfPrixVenteTotalBua and
                    // vlfMontantTotalFacture to null.
                    case "PRO":
                        strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua = null;
                        strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua = null;
                        strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua = null;
                        strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua = null;

                        strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixVenteTotalProBua");
                        strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixRevientTotalProBua");
                        strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaHeureDecimaleTotal");
                        strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaDureeMinutesTotal");
                        strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture = null;
                        break;
                    // Invoice rows carry only an amount in tbaMontantFacture; the price, hour and
                    // minute totals of both other families become null.
                    case "FAC":
                        strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua = null;
                        strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua = null;
                        strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua = null;
                        strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua = null;

                        strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro = null;
                        strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro = null;
                        strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro = null;
                        strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro = null;
                        strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaMontantFacture");
                        break;
                    // BUA rows read the same ProBua price, decimal-hour and minute columns as PRO
                    // rows, but store them in the Bua family.
                    case "BUA":
                        strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixVenteTotalProBua");
                        strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixRevientTotalProBua");
                        strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaHeureDecimaleTotal");
                        strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaDureeMinutesTotal");

                        strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro = null;
                        strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro = null;
                        strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro = null;
                        strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro = null;
                        strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture = null;
                        break;

                }
                // These two labels are read only on the SQL Server path. A record whose
                // tbaOrigData is none of the three tags still reaches these lines, but leaves all
                // three totals families as they were before the call.
                strEtatBudgetArg.strRuptTba01.vszLibelleResponsableDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaLibelleRespDossier");
                strEtatBudgetArg.strRuptTba01.vszLibelleExpertComptSign = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaLibelleExpComptSign");

                strEtatBudgetArg.strRuptTba01.vlNoEnregMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNoEnregMis");
            }
            else
            {
                // Outside SQL Server the amounts already sit in separate Pro, Bua and invoice
                // columns, so each total is read from its own column with no origin test.
                strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixVenteTotalPro");
                strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixRevientTotalPro");
                strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaMontantTotalFacture");

                strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixVenteTotalBua");
                strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixRevientTotalBua");

                strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNombreHeuresTotalPro");
                strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNombreHeuresTotalBua");

                strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNombreMinutesTotalPro");
                strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNombreMinutesTotalBua");

            }
        }

        /// <summary>
        /// Writes the group held in strRuptTba01 as one new TempBudgAct12 row through
        /// strRcdDestTuc. The row is numbered by the incremented lNoEnregTba and tagged with the
        /// user id and vszCodeApplicationForTbt. It must run before InitCpteursFromTbc01Valo
        /// overwrites the group with the next record. Besides the copied fields, it derives
        /// hour-minute strings and calls Tgi03.RechDureeReporteeCloturee for the group's BUA number
        /// to get closed and reported minutes.
        /// </summary>
        private void AjoutUnEnregTucValo(ref StruEtatBudget strEtatBudgetArg)
        {
            int lNbrHeure;
            // lNbrJour is passed by value to vHourAddWithHourZero, so it stays 0.
            // tucCalc1DureeJours is written as 0 and adds no hours to lHour.
            int lNbrJour = 0;
            // The counter is incremented before the insert, so when the caller has reset it to 0
            // the first row of the run gets number 1.
            strEtatBudgetArg.lNoEnregTba = strEtatBudgetArg.lNoEnregTba + 1;

            // Opens a new row on the destination. Every field write below targets it until
            // UpdateAfterAddNewRecordSetRcdDest at the end, so the two calls must stay paired for
            // each group.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTuc, strEtatBudgetArg.strArg);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoPoste", strEtatBudgetArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeApplication", strEtatBudgetArg.vszCodeApplicationForTbt);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnreg", strEtatBudgetArg.lNoEnregTba);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeMillesime", strEtatBudgetArg.strRuptTba01.vszCodeMillesime);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeMission", strEtatBudgetArg.strRuptTba01.vszCodeMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleMissionMillesime", strEtatBudgetArg.strRuptTba01.vszLibelleMissionMillesime);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeGroupe", strEtatBudgetArg.strRuptTba01.vszCodeGroupe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeEntite", strEtatBudgetArg.strRuptTba01.vszCodeEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeDossier", strEtatBudgetArg.strRuptTba01.vszCodeDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeProduit", strEtatBudgetArg.strRuptTba01.vszCodeProduitTba01);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregPrd", strEtatBudgetArg.strRuptTba01.vlNoEnregPrdTba01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeCollabo1", strEtatBudgetArg.strRuptTba01.vszCodeCollabo1);
            // The periodicity code and label are stored in the tucCodeFrequence and
            // tucLibelleFrequence columns.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeFrequence", strEtatBudgetArg.strRuptTba01.vszCodePeriodicite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleMission", strEtatBudgetArg.strRuptTba01.vszLibelleMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleCollabo1", strEtatBudgetArg.strRuptTba01.vszLibelleCollabo1);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleProduit", strEtatBudgetArg.strRuptTba01.vszLibelleProduit);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleEntite", strEtatBudgetArg.strRuptTba01.vszLibelleEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleGroupe", strEtatBudgetArg.strRuptTba01.vszLibelleGroupe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleDossier", strEtatBudgetArg.strRuptTba01.vszLibelleDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleFrequence", strEtatBudgetArg.strRuptTba01.vszLibellePeriodicite);

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDateDeb", strEtatBudgetArg.strRuptTba01.vDateDeb);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDateFin", strEtatBudgetArg.strRuptTba01.vDateFin);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucQuantieme", strEtatBudgetArg.strRuptTba01.vlQuantiemeBua);

            // lNbrHeure receives the group's minute total vlNbMinTotPrev, with null read as 0. The
            // same value later fills strCalcMinTba.vlfNbreMinutes.
            lNbrHeure = this.ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev);

            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDureeMinutesTotal", lNbrHeure);

            //  Pour ne bien prendre que les BUA tous codés
            if (this.ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesBua) > 0d)
            {
                // Only reached when the group's first record has a positive vlfNbreMinutesBua. The
                // guard uses that single record's value, not a group sum.
                DateTime? vDureeHeureClotCalc;
                // The minutes are multiplied by 60 and converted to an integer before
                // vHourAddWithHourZero; for example, 90 minutes become 5400.
                vDureeHeureClotCalc = this.ClassesDAO.Library.vHourAddWithHourZero(this.ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesBua) * 60d), lNbrJour);

                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc1DureeHeure", vDureeHeureClotCalc);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc1DureeJours", lNbrJour);


                int lMinute;
                int lHour;
                // The hour and minute are read back from the computed value. The string below is
                // the hour, a colon, then the minute completed to two characters by
                // szCompleteJMASMH; for example, hour 2 and minute 30 give "2:30".
                lMinute = ClassesDAO.CopyLibrary.lMinuteDate(vDureeHeureClotCalc);
                lHour = ClassesDAO.CopyLibrary.lHeureDate(vDureeHeureClotCalc) + (lNbrJour * 24);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc2DureeMinutes", lMinute);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc2DureeHeures", lHour);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc2HourMinChaine", Convert.ToString(lHour) + ":" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lMinute), 2));
            }
            else
            {
                // A group without positive BUA minutes gets null in all five computed duration
                // fields rather than a zero duration.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc1DureeHeure", null);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc1DureeJours", null);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc2DureeMinutes", null);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc2DureeHeures", null);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc2HourMinChaine", null);
            }

            // strCalcMinTba is loaded with the group's minutes, its BUA dates and number, and the
            // report period from the form header. It is then read back for tucDureeMinutesTotFreq
            // and tucCalc3HourMinChaine.
            strEtatBudgetArg.strCalcMinTba.vlfNbreMinutes = lNbrHeure;
            strEtatBudgetArg.strCalcMinTba.vDateDebutBua = strEtatBudgetArg.strRuptTba01.vDateDeb;
            strEtatBudgetArg.strCalcMinTba.vDateFinBua = strEtatBudgetArg.strRuptTba01.vDateFin;
            strEtatBudgetArg.strCalcMinTba.vlNoEnregBua_ = strEtatBudgetArg.strRuptTba01.vlNoEnregBua;
            strEtatBudgetArg.strCalcMinTba.vDateDebFrm = strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
            strEtatBudgetArg.strCalcMinTba.vDateFinFrm = strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;

            //  -lecture de la libelle de frequence correspondant au budget
            strEtatBudgetArg.szLibelleFrequence = strEtatBudgetArg.strCalcMinTba.szLibelleFrequence;

            // Both the minute field and the hour-minute string come from
            // strCalcMinTba.vlfNbreMinutes, just set from lNbrHeure.
            // szCalcTotMinuteInStringHeureMin formats the whole minutes, with null read as 0.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDureeMinutesTotFreq", strEtatBudgetArg.strCalcMinTba.vlfNbreMinutes);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc3HourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strCalcMinTba.vlfNbreMinutes)), false, null));
            // These are the filter period dates from the form header, not the BUA's own dates
            // already written to tucDateDeb and tucDateFin.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDateDebFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDateFinFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

            //  -recherche et calcul des heures réportées et clôturées pour des heures prévues
            ClassesDAO.Tgi03.RechDureeReporteeCloturee(ref strEtatBudgetArg, strEtatBudgetArg.strRuptTba01.vlNoEnregBua);
            // lNbreMinutesCloturees and lNbreMinutesReportees are set by the
            // Tgi03.RechDureeReporteeCloturee call just above. That call must stay before these
            // two writes, or the previous group's values would be stored.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDureeMinutesClotTotal", strEtatBudgetArg.lNbreMinutesCloturees);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDureeMinutesReportTotal", strEtatBudgetArg.lNbreMinutesReportees);

            // The price, hour and minute totals are written as accumulated. Families set to null
            // by origin routing are passed as null.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucPrixVenteTotalProBua", strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalProBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucPrixRevientTotalProBua", strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalProBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucPrixVenteUnitaireProBua", strEtatBudgetArg.strRuptTba01.vlfPrixVenteUnitaireProBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucPrixRevientUnitaireProBua", strEtatBudgetArg.strRuptTba01.vlfPrixRevientUnitaireProBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucPrixVenteTotalBua", strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucPrixRevientTotalBua", strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucPrixVenteTotalPro", strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucPrixRevientTotalPro", strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucMontantTotalFacture", strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNombreHeuresTotalBua", strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNombreHeuresTotalPro", strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNombreMinutesTotalBua", strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNombreMinutesTotalPro", strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro);
            // The Pro and Bua minute totals are also turned into hour-minute strings, with null
            // read as 0.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucTotProdHourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro)), false, null));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucTotBuaHourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua)), false, null));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDosLibelleRespDossier", strEtatBudgetArg.strRuptTba01.vszLibelleResponsableDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleExpComptSign", strEtatBudgetArg.strRuptTba01.vszLibelleExpertComptSign);
            // The mission record number is written to both tucNoEnregMis and tucNoEnregMissions.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregMis", strEtatBudgetArg.strRuptTba01.vlNoEnregMission);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregMissions", strEtatBudgetArg.strRuptTba01.vlNoEnregMission);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregBua", strEtatBudgetArg.strRuptTba01.vlNoEnregBua);

            // Completes the row opened by AddNewRecordSetRcdDest; the next group can only be added
            // after this call.
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTuc, strEtatBudgetArg.strArg);

        }

        /// <summary>
        /// Adds the record under rcdTbaTbtOrg to the current group's running totals, reading nulls
        /// as 0 through lfNullZero on both sides. Only totals change; keys, labels, dates, unit
        /// prices and vlfNbreMinutesBua keep the first record's values. Example: a group started by
        /// a PRO record has vlfNbreHeuresTotalBua null. A following BUA record with
        /// tbaHeureDecimaleTotal 2.5 makes it 0 + 2.5 = 2.5, while vlfNbreHeuresTotalPro stays
        /// unchanged.
        /// </summary>
        private void CumulNbrHeuresFromTbaValo(ref StruEtatBudget strEtatBudgetArg)
        {
            // The minutes are summed as doubles and then converted back through
            // lNombreDoubleToInt; for example, 120 plus 45 gives 165.
            strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaDureeMinutesTotal")));

            // These two ProBua sums grow with every record whatever its origin, unlike the
            // per-family totals below.
            strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalProBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalProBua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixVenteTotalProBua"));
            strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalProBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalProBua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixRevientTotalProBua"));

            // Same origin routing as InitCpteursFromTbc01Valo: a record adds only to the family
            // named by tbaOrigData. A record with any other tag adds only to the three sums above.
            if (strEtatBudgetArg.bDatasTbaSqlServerFrm)
            {
                switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaOrigData")))
                {
                    case "PRO":
                        strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixVenteTotalProBua"));
                        strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixRevientTotalProBua"));
                        strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaHeureDecimaleTotal"));
                        strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaDureeMinutesTotal"));
                        break;

                    // An invoice record adds its invoice amount and nothing else.
                    case "FAC":
                        strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaMontantFacture"));
                        break;

                    case "BUA":
                        strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixVenteTotalProBua"));
                        strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixRevientTotalProBua"));
                        strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaHeureDecimaleTotal"));
                        strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaDureeMinutesTotal"));
                        break;
                }
            }
            else
            {
                // Without SQL Server data, each family is summed from its own column for every
                // record.
                strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixVenteTotalPro"));
                strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixRevientTotalPro"));
                strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaMontantTotalFacture"));

                strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixVenteTotalBua"));
                strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaPrixRevientTotalBua"));

                strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNombreHeuresTotalPro"));
                strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNombreHeuresTotalBua"));

                strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNombreMinutesTotalPro"));
                strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "tbaNombreMinutesTotalBua"));
            }
        }

        /// <summary>
        /// Fills TempBudgAct12 with one row per run of consecutive source records that share the
        /// break key. It forces the SQL Server origin path and has ElementsFacturation03 fill
        /// TempBudgAct01 for vszCodeApplicationForTba. It then opens those rows through the query
        /// from szRenvQryTempBudgAct01 with the break columns, and runs the control-break loop that
        /// writes through strRcdDestTuc. Each record is compared only with the current group, so
        /// records with equal keys that are not adjacent produce separate rows.
        /// </summary>
        public void RemplirTableTempBudgAct12WithValo(ref StruEtatBudget strEtatBudgetArg)
        {
            string szWhereSql;

            // Setting this flag routes InitCpteursFromTbc01Valo and CumulNbrHeuresFromTbaValo
            // through the tbaOrigData switch for every record of this run.
            strEtatBudgetArg.bDatasTbaSqlServerFrm = true;

            this.ClassesDAO.ElementsFacturation03.RemplirTempBudgAct01OnSqlServerWithFiltre01(ref strEtatBudgetArg.strArg, ref strEtatBudgetArg.strFiltrePrcp01, strEtatBudgetArg.vszCodeApplicationForTba, false);

            //  -Filtre
            szWhereSql = "";
            //  -Rupture sur le millesime et mission
            switch (strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.iTypeRuptureTbaFrm)
            {
                // The column list names exactly the fields that bTestAjoutHeureDebFinFromTbaValo
                // compares for this rupture type, so the two must be changed together. For a
                // rupture type with no case here, the list stays empty.
                case (int)enumTCA_00_05.CatCodeMillesimeMission:
                    szWhereSql = "tbaNoEnregMis, ";
                    szWhereSql = szWhereSql + "tbaCodeMission, ";
                    szWhereSql = szWhereSql + "tbaCodeMillesime, ";
                    szWhereSql = szWhereSql + "tbaCodeProduit, ";
                    szWhereSql = szWhereSql + "tbaCodeCollabo, ";
                    //  -Rupture sur le groupe, entite et dosssier
                    szWhereSql = szWhereSql + "tbaCodeEntite, tbaCodeGroupe, tbaCodeDossier";
                    break;
                // Label mode puts only the mission-millesime label ahead of the entity, group and
                // dossier columns, matching the label branch of the break test.
                case (int)enumTCA_00_05.CatLibelleMillesimeMission:
                    szWhereSql = "tbaLibelleMissionMillesime, ";
                    //  -Rupture sur le groupe, entite et dosssier
                    szWhereSql = szWhereSql + "tbaCodeEntite, tbaCodeGroupe, tbaCodeDossier";
                    break;
            }

            //  -Requete select
            string szReqSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct01(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTba, szWhereSql);

            // Opens the source cursor that the loop walks; it is closed after the loop, whether or
            // not it held rows.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTbaTbtOrg, szReqSql, strEtatBudgetArg.strArg);
            //  -Requete destination
            szReqSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct12(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, "");
            // Prepares strRcdDestTuc for the AddNew calls in AjoutUnEnregTucValo;
            // CloseRecordSetRcdDest releases it at the end.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEtatBudgetArg.strRcdDestTuc, strEtatBudgetArg.strArg);

            // Starting far below zero makes the first progress test pass at once. After that, a
            // message is shown whenever lNoEnregTba exceeds the last shown count by more than 55;
            // for example, shown at 0, next at 56.
            int vAffMsgLigne = -100000;
            bool bFinWhile;
            bool bDebut;
            // The loop runs only when RecordCount reports more than zero rows; otherwise no
            // destination row is written.
            if (((ADODB._Recordset)strEtatBudgetArg.rcdTbaTbtOrg).RecordCount > 0)
            {
                ((ADODB._Recordset)strEtatBudgetArg.rcdTbaTbtOrg).MoveFirst();
                bFinWhile = false;
                bDebut = true;
                // Clears the break structure before the first group is loaded.
                ClassesDAO.Tgi03.RazElementsRuptTba01(ref strEtatBudgetArg);
                while (!bFinWhile)
                {
                    //  Principale rubrique de traitement
                    //  ---------------------------------
                    if (!((ADODB._Recordset)strEtatBudgetArg.rcdTbaTbtOrg).EOF)
                    {
                        // The first record is loaded rather than summed, because
                        // InitCpteursFromTbc01Valo already counts its amounts.
                        if (bDebut)
                        {
                            bDebut = false;
                            this.InitCpteursFromTbc01Valo(ref strEtatBudgetArg);

                        }

                        ((ADODB._Recordset)strEtatBudgetArg.rcdTbaTbtOrg).MoveNext();

                        // The cursor has moved on, so the break test compares the new record with
                        // the group. On a break, the old group is written before
                        // InitCpteursFromTbc01Valo replaces it. Trace with keys A, A, B: A1 loads,
                        // A2 is summed, B writes the A1+A2 row and loads B, then EOF writes B,
                        // giving two rows.
                        if (!((ADODB._Recordset)strEtatBudgetArg.rcdTbaTbtOrg).EOF)
                        {
                            if (this.bTestAjoutHeureDebFinFromTbaValo(ref strEtatBudgetArg))
                            {
                                this.AjoutUnEnregTucValo(ref strEtatBudgetArg);
                                this.InitCpteursFromTbc01Valo(ref strEtatBudgetArg);
                            }
                            else
                            {
                                this.CumulNbrHeuresFromTbaValo(ref strEtatBudgetArg);
                            }
                        }
                        else
                        {
                            // Reaching EOF after a move writes the last group. The next pass finds
                            // EOF at the top and ends the loop, so this write happens once.
                            this.AjoutUnEnregTucValo(ref strEtatBudgetArg);
                        }

                        //  -Affichage mesage d'attente
                        if (strEtatBudgetArg.lNoEnregTba > Convert.ToInt32(vAffMsgLigne + 55))
                        {
                            // The count shown is destination rows written so far, although the
                            // test runs once per source record.
                            this.ArgumentsDAO.AffCompteurInFrmMain01("Rechercher les données budget " + Convert.ToString(strEtatBudgetArg.lNoEnregTba));
                            vAffMsgLigne = strEtatBudgetArg.lNoEnregTba;
                        }

                    }
                    else
                    {
                        // EOF found at the top of a pass is the only way the loop ends.
                        bFinWhile = true;
                    }
                }
            }
            ((ADODB._Recordset)strEtatBudgetArg.rcdTbaTbtOrg).Close();

            // Releasing the destination ends the writing stage; the Lancer methods then read or
            // copy the filled table.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEtatBudgetArg.strRcdDestTuc, strEtatBudgetArg.strArg);

        }

        /// <summary>
        /// Runs the full TempBudgAct12 build on the SQL Server base. It resets the counters, clears
        /// earlier TempBudgAct12 rows, fills the table, then has Tgi03 fill the total-duration
        /// strings per collaborator, dossier and overall. For the two CatPrevuPlanifie output
        /// groups it also rebuilds TempBudgAct02 from TempBudgAct12 and prunes it by comparing
        /// forecast minutes with planned, closed and reported minutes. The work tables are cleared
        /// unless GetCoalaEnDevFrm returns true, and the base is closed last.
        /// </summary>
        public void LancerRemplirEtatsTempBudgAct12WithValoWithStruEtatBudget(ref StruEtatBudget strEtatBudgetArg)
        {
            this.ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            this.ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // Resetting lNoEnregTba makes tucNoEnreg start at 1 for this run.
            strEtatBudgetArg.lNoEnregTba = 0;
            strEtatBudgetArg.lNoEnregTbc = 0;

            // Every temp-table step below uses this connection; it stays open until
            // CloseBaseSqlServerADO at the end.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            // Removes earlier TempBudgAct12 rows for vszCodeApplicationForTbt before the refill.
            this.ClassesDAO.SupprTablesTemp01.SupprTempBudgAct12(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt);
            RemplirTableTempBudgAct12WithValo(ref strEtatBudgetArg);
            
            // These summary strings are computed from the rows just written, so they must follow
            // the fill.
            this.ClassesDAO.Tgi03.RensFieldTucDureeTotCollabo1Chaine(ref strEtatBudgetArg);
            this.ClassesDAO.Tgi03.RensFieldTucDureeTotDossierChaine(ref strEtatBudgetArg);
            this.ClassesDAO.Tgi03.RensFieldTucDureeTotGeneralChaine(ref strEtatBudgetArg);

            // Only the CatPrevuPlanifieEchu and CatPrevuPlanifieNonEchu output groups need the
            // TempBudgAct02 stage.
            if (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == (int)enumGIE_09_09.CatPrevuPlanifieEchu || strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == (int)enumGIE_09_09.CatPrevuPlanifieNonEchu)
            {
                this.ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
                this.ClassesDAO.SupprTablesTemp01.SupprTempBudgAct02(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt);
                if (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == (int)enumGIE_09_09.CatPrevuPlanifieNonEchu)
                {
                    // Only CatPrevuPlanifieNonEchu calls RechActivitesPlanifieesNonPrevues, after
                    // TempBudgAct02 is cleared and before it is refilled from TempBudgAct12.
                    this.ClassesDAO.Tgi03.RechActivitesPlanifieesNonPrevues(ref strEtatBudgetArg);
                }

                strEtatBudgetArg.bEntDosMilFrm = false;
                this.ClassesDAO.Tgi03.RemplirTableTempBudgAct02With12(ref strEtatBudgetArg);
                // RensFieldTbcDureeMinutesTotalPlanNb runs before the delete, because the delete
                // compares tbcDureeMinutesTotalPlanNb.
                this.ClassesDAO.Tgi03.RensFieldTbcDureeMinutesTotalPlanNb(ref strEtatBudgetArg);
                //  -Suppression des enregistrement ayant des temps nuls
                string szReqSql;
                // The delete is limited to this user id and vszCodeApplicationForTbt. It then adds
                // one comparison of forecast minutes against the sum of planned, closed and
                // reported minutes, with each null counted as 0 by IsNull.
                szReqSql = "Delete From TempBudgAct02 ";
                szReqSql = szReqSql + "Where tbcNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
                szReqSql = szReqSql + " And tbcCodeApplication = " + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
                szReqSql = szReqSql + Strings.Space(1) + "And" + Strings.Space(1);

                string szReqSqlChpcalc;
                szReqSqlChpcalc = "(IsNull(tbcDureeMinutesTotalPlanNb, 0) + ";
                szReqSqlChpcalc = szReqSqlChpcalc + "IsNull(tbcDureeMinutesTotalClotNb, 0) +";
                szReqSqlChpcalc = szReqSqlChpcalc + "IsNull(tbcDureeMinutesTotalReportNb, 0))";

                if (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm != null)
                {
                    switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm)
                    {
                        case (int)enumGIE_09_09.CatPrevuPlanifieEchu:
                            // CatPrevuPlanifieEchu deletes rows whose forecast is at most that
                            // sum. Example: forecast 600 with planned 300, closed 120 and reported
                            // 60 (sum 480); 600 <= 480 is false, so the row stays.
                            szReqSql = szReqSql + "IsNull(tbcDureeMinutesTotalPrevNb, 0) <= " + szReqSqlChpcalc;
                            break;

                        case (int)enumGIE_09_09.CatPrevuPlanifieNonEchu:
                            // CatPrevuPlanifieNonEchu deletes the opposite set: the same row,
                            // where 600 > 480, is removed here.
                            szReqSql = szReqSql + "IsNull(tbcDureeMinutesTotalPrevNb, 0) > " + szReqSqlChpcalc;
                            break;
                    }
                }

                // Runs on strArg.strTbaSql with EnumQUOTED_IDENTIFIER.No. The gap rates that
                // follow are computed only on the rows left after the delete.
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strEtatBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                this.ClassesDAO.Tgi03.RensFieldTbcTauxEcartTotMission(ref strEtatBudgetArg);
                this.ClassesDAO.Tgi03.RensFieldTbcTauxEcartTotDossier(ref strEtatBudgetArg);
                this.ClassesDAO.Tgi03.RensFieldTbcTauxEcartTotGeneral(ref strEtatBudgetArg);
            }

            // When GetCoalaEnDevFrm returns true, the TempBudgAct01, mission and collaborator work
            // tables for vszCodeApplicationForTba are left in place after the run.
            if (!strEtatBudgetArg.strArg.GetCoalaEnDevFrm())
            {
                this.ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
                this.ClassesDAO.SupprTablesTemp01.SupprTempBudgAct01(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTba);
                this.ClassesDAO.SupprTablesTemp01.SupprTempMission(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTba);
                this.ClassesDAO.SupprTablesTemp01.SupprTempCollaboWithTcoCollaboArchive(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTba, null);
            }

            // Closes the connection opened at the start of this method.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Builds a fresh StruEtatBudget, initialises it and fills its main filter from
        /// strMouliArg.strArg before running the TempBudgAct12 build. The local structure is
        /// dropped on return, so results remain only in the temp tables. strArg is passed by ref,
        /// so any change RensStruFiltrePrcp01 makes reaches the caller.
        /// </summary>
        public void LancerRemplirEtatsTempBudgAct12WithValoWithStruMouli(ref StruMouli strMouliArg)
        {
            StruEtatBudget strEtatBudgetLoc = new StruEtatBudget(ArgumentsDAO, ClassesDAO);
            strEtatBudgetLoc.Initialize();
            strEtatBudgetLoc.RensStruFiltrePrcp01(ref strMouliArg.strArg, true, true);

            LancerRemplirEtatsTempBudgAct12WithValoWithStruEtatBudget(ref strEtatBudgetLoc);
        }

        /// <summary>
        /// Runs one of two builders that work from TempBudgAct01, with the SQL Server base closed,
        /// then reopens it with the same arguments the Lancer methods use. "tbu" runs
        /// EtatPriberelTrim01 to fill TempBudgAct05, and "tbq" runs EtatPriberelMois01 to fill
        /// TempBudgAct04. Any other value runs neither but still closes and reopens the base.
        /// </summary>
        public void executeCopieTableSqlSvrExeTbaTbq(string szTypeActionArg, ref StruEtatBudget strEtatBudgetArg)
        {
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatBudgetArg.strArg.strTbaSql);

            switch (szTypeActionArg)
            {
                case "tbu":
                    this.ClassesDAO.EtatPriberelTrim01.LancerRemplirTempBudgAct05WithTempBudgAct01(ref strEtatBudgetArg);
                    break;
                case "tbq":
                    this.ClassesDAO.EtatPriberelMois01.LancerRemplirTempBudgAct04WithTempBudgAct01(ref strEtatBudgetArg);
                    break;
            }

            // The base is reopened so the deletes in the calling Lancer method have a connection;
            // those callers close it themselves.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
        }

        /// <summary>
        /// Rebuilds TempBudgAct12 the same way as the TempBudgAct12 launcher, which also fills
        /// TempBudgAct01. It then hands TempBudgAct01 to the "tbq" builder for TempBudgAct04 and
        /// always clears the TempBudgAct01, mission and collaborator work tables. Unlike that
        /// launcher, it does not reset lNoEnregTba or lNoEnregTbc, runs no Tgi03 follow-up steps
        /// and does not check GetCoalaEnDevFrm.
        /// </summary>
        public void LancerRemplirEtatsTempBudgAct04WithValoWithStruEtatBudget(ref StruEtatBudget strEtatBudgetArg)
        {
            this.ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            this.ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            this.ClassesDAO.SupprTablesTemp01.SupprTempBudgAct12(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt);
            RemplirTableTempBudgAct12WithValo(ref strEtatBudgetArg);

            // executeCopieTableSqlSvrExeTbaTbq closes and reopens the base, so the three deletes
            // that follow run on the reopened connection.
            this.executeCopieTableSqlSvrExeTbaTbq("tbq", ref strEtatBudgetArg);
            this.ClassesDAO.SupprTablesTemp01.SupprTempBudgAct01(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTba);
            this.ClassesDAO.SupprTablesTemp01.SupprTempMission(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTba);
            this.ClassesDAO.SupprTablesTemp01.SupprTempCollaboWithTcoCollaboArchive(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTba, null);

            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Same wrapper pattern as the TempBudgAct12 variant: a fresh, initialised StruEtatBudget
        /// filtered from strMouliArg.strArg, ending in the TempBudgAct04 build.
        /// </summary>
        public void LancerRemplirEtatsTempBudgAct04WithValoWithStruMouli(ref StruMouli strMouliArg)
        {
            StruEtatBudget strEtatBudgetLoc = new StruEtatBudget(ArgumentsDAO, ClassesDAO);
            strEtatBudgetLoc.Initialize();
            strEtatBudgetLoc.RensStruFiltrePrcp01(ref strMouliArg.strArg, true, true);

            LancerRemplirEtatsTempBudgAct04WithValoWithStruEtatBudget(ref strEtatBudgetLoc);
        }

        /// <summary>
        /// Skips the TempBudgAct12 stage entirely. It fills TempBudgAct01 directly, passes it to
        /// the "tbu" builder for TempBudgAct05, clears TempBudgAct01 and the mission and
        /// collaborator work tables, then closes the base.
        /// </summary>
        public void LancerRemplirEtatsTempBudgAct05WithValoWithStruEtatBudget(ref StruEtatBudget strEtatBudgetArg)
        {
            this.ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            this.ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            // This is the same TempBudgAct01 fill that RemplirTableTempBudgAct12WithValo performs
            // first, here without the control-break loop.
            this.ClassesDAO.ElementsFacturation03.RemplirTempBudgAct01OnSqlServerWithFiltre01(ref strEtatBudgetArg.strArg, ref strEtatBudgetArg.strFiltrePrcp01, strEtatBudgetArg.vszCodeApplicationForTba, false);

            // The copy step closes and reopens the base, so the deletes below use the reopened
            // connection, which this method then closes.
            this.executeCopieTableSqlSvrExeTbaTbq("tbu", ref strEtatBudgetArg);
            this.ClassesDAO.SupprTablesTemp01.SupprTempBudgAct01(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTba);
            this.ClassesDAO.SupprTablesTemp01.SupprTempMission(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTba);
            this.ClassesDAO.SupprTablesTemp01.SupprTempCollaboWithTcoCollaboArchive(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTba, null);

            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatBudgetArg.strArg.strTbaSql);

        }

        /// <summary>
        /// Same wrapper pattern, ending in the TempBudgAct05 build; the local StruEtatBudget is
        /// discarded on return.
        /// </summary>
        public void LancerRemplirEtatsTempBudgAct05WithValoWithStruMouli(ref StruMouli strMouliArg)
        {
            StruEtatBudget strEtatBudgetLoc = new StruEtatBudget(ArgumentsDAO, ClassesDAO);
            strEtatBudgetLoc.Initialize();
            strEtatBudgetLoc.RensStruFiltrePrcp01(ref strMouliArg.strArg, true, true);

            LancerRemplirEtatsTempBudgAct05WithValoWithStruEtatBudget(ref strEtatBudgetLoc);
        }


    }
}
