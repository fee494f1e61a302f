/*
 * Builds and runs the stored-procedure calls that refresh the legal-obligations calendar for one
 * year, either for all dossiers or for one dossier, and maps periodicity codes to French labels.
 * RechMajObligationsLegalesForOneDossier decides whether a refresh is needed. It counts the
 * dossier's ObligationRealisee rows planned inside the year and compares their latest calculation
 * date with a stored install-date parameter. When a refresh is needed it calls
 * majCalendrierLegalWithAnnee without forcing. Every period is a whole calendar year built with
 * DateSerial, and a null or zero year makes both public update methods return without touching the
 * database.
 */
using System;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

using RenvQrySelectCtrl01 = BillingDAO.LibrariesBdd.RenvQrySelectCtrl01;

using static Microsoft.VisualBasic.DateAndTime;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;

namespace BillingDAO.ObligationsLegalesLib
{
    /// <summary>
	/// Module : Clients.Exe.Base
    /// </summary>
    public class ObligationsLegales
    {
        /// <summary>
        /// Dependencies handed in by the caller; every query below is built and run through the
        /// libraries reachable from ClassesDAO.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public ObligationsLegales(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // The query helper is built once per instance from the same two dependencies.
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Procedure stockee utilise pour mettre à jours le calendrier des obligations legales
        /// </summary>
        /// <param name="strArgArg">Structure d'argument sql.</param>
        /// <param name="szCodeDossierArg">Caractère de filtre sur dossier.</param>
        ///  <param name="bForcerMiseAJourArg">Caractère indiquer si l'on force ou non l'execution du calcul de l'obligation.</param>
        /// <param name="vlAnneeArg">Variable contenant l'annee du dossier.</param>
        public void majCalendrierLegalWithAnnee(ref StruArg strArgArg, string szCodeDossierArg, bool bForcerMiseAJourArg,
            int? vlAnneeArg)
        {
            // lNullZero turns a null year into 0, so a missing or zero year skips the call
            // entirely: nothing is executed and no error is raised.
            if (this.ClassesDAO.CopyLibrary.lNullZero(vlAnneeArg) != 0)
            {
                // The period is the full calendar year: for year Y it runs from 1 January Y to 31
                // December Y, and both bounds are passed to the procedure.
                DateTime? vDateDebutPeriode = DateSerial(this.ClassesDAO.CopyLibrary.lNullZero(vlAnneeArg),
                    1, 1);
                DateTime? vDateFinPeriode = DateSerial(this.ClassesDAO.CopyLibrary.lNullZero(vlAnneeArg),
                    12, 31);

                // Parameters are positional, so their order must match the procedure: user id,
                // dossier code, dossier-filter flag, start date, end date, two flags set to true,
                // a null integer, then the force flag.
                string szQrySelect01 = "EXECUTE procEERechDossiersObligationsLegales ";
                szQrySelect01 += this.ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), true);
                // With no dossier code the call passes NULL and a filter flag of 0, so the
                // procedure is not limited to one dossier; with a code it passes that code and 1.
                if (this.ClassesDAO.CopyLibrary.szNullVide(szCodeDossierArg) == "")
                {
                    szQrySelect01 += this.ClassesDAO.Library.szRenvChaineSQL(null, true);
                    szQrySelect01 += this.ClassesDAO.Library.szRenvNbreSQLInteger(
                        this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                }
                else
                {
                    szQrySelect01 += this.ClassesDAO.Library.szRenvChaineSQL(szCodeDossierArg, true);
                    // This trailing-separator argument is true, as is its twin above,
                    // so both branches still add a separator before the dates.
                    szQrySelect01 += this.ClassesDAO.Library.szRenvNbreSQLInteger(
                        this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                }
                szQrySelect01 += this.ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(vDateDebutPeriode, true);
                szQrySelect01 += this.ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(vDateFinPeriode, true);
                szQrySelect01 += this.ClassesDAO.Library.szRenvNbreSQLInteger(
                    this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                szQrySelect01 += this.ClassesDAO.Library.szRenvNbreSQLInteger(
                    this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                szQrySelect01 += this.ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
                // The force flag is the last parameter, so its separator argument is false and the
                // statement ends without a trailing separator.
                szQrySelect01 += this.ClassesDAO.Library.szRenvNbreSQLInteger(
                    this.ClassesDAO.Library.iRenvIntegerWithBoolean(bForcerMiseAJourArg), false);

                // This method neither opens nor closes a connection; it runs the statement on the
                // one held in strArgArg.strTbaSql.
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySelect01,
                    strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
        }

        /// <summary>
        /// Procedure permettant d'avoir la date max du calcul sur les obligations seléctionnées.
        /// </summary>
        /// <param name="strArgArg">Structure d'argument des requetes Sql</param>
        /// <param name="szQrySubArg">Sous requete à utiliser.</param>
        private DateTime? vRechOlrDateCalculObligation(ref StruArg strArgArg, string szQrySubArg)
        {
            string szQrySelect01;
            DateTime? vRechOlrDateCalculObligation;

            ADODB.Recordset adoRstDateMax = new ADODB.RecordsetClass();

            vRechOlrDateCalculObligation = null;

            // szQrySubArg must start with a FROM clause because it is appended directly after the
            // select list; RechMajObligationsLegalesForOneDossier passes the same FROM/WHERE
            // fragment it used for its count.
            szQrySelect01 = "SELECT Max(olrDateCalculObligation) As dateMax0002 " + szQrySubArg;
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoRstDateMax, szQrySelect01, strArgArg);
            // The result stays null when the recordset has no row; with a row, it is whatever
            // vDateNullValueDbADODB reads from the dateMax0002 column.
            if (adoRstDateMax.RecordCount > 0)
            {
                vRechOlrDateCalculObligation =
                    this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(adoRstDateMax, "dateMax0002");
            }
            // The recordset is closed whether or not a row was found.
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(adoRstDateMax);

            return vRechOlrDateCalculObligation;
        }

        /// <summary>
        /// Procedure stockee utilise pour verifier si il y a au moins une obligation dispo pour le nouveau dossier.
        /// </summary>
        /// <param name="strArgArg">Structure d'argument sql.</param>
        /// <param name="szCodeDossierArg">Caractère de filtre sur dossier.</param>
        /// <param name="vlAnneeArg">Variable contenant l'annee du dossier.</param>
        public void RechMajObligationsLegalesForOneDossier(ref StruArg strArgArg, string szCodeDossierArg,
            int? vlAnneeArg)
        {
            string szQrySelect02;
            string szQrySelect01;

            DateTime? vDateDebutPeriodeOlrInst;
            DateTime? vDateFinPeriodeOlrInst;
            DateTime? vDateInstallNewDatasMdb;
            DateTime? vDateCalculObligation;

            string szNameChampTmp1006;
            int iCountRecordTmp1006 = 0;

            // Same guard as majCalendrierLegalWithAnnee: a null or zero year leaves the method
            // without any query.
            if (this.ClassesDAO.CopyLibrary.lNullZero(vlAnneeArg) != 0)
            {
                // bLaunchProc99 collects the reasons for a refresh; it starts false and only ever
                // switches to true.
                bool bLaunchProc99 = false;

                vDateDebutPeriodeOlrInst = DateSerial(this.ClassesDAO.CopyLibrary.lNullZero(vlAnneeArg),
                    1, 1);
                vDateFinPeriodeOlrInst = DateSerial(this.ClassesDAO.CopyLibrary.lNullZero(vlAnneeArg),
                    12, 31);

                // szQrySelect02 is the shared FROM/WHERE fragment. It keeps the rows of this
                // dossier whose calculated planned date or modified planned date falls inside the
                // year. It is reused for both the count and the max-date query, so both look at
                // the same rows.
                szNameChampTmp1006 = "NbreOlg1012";
                szQrySelect02 = " From ObligationRealisee ";
                szQrySelect02 += " Inner Join Dossiers On (ObligationRealisee.olrNoEnregDos = Dossiers.dosNoEnreg) ";
                szQrySelect02 += " Where Dossiers.dosCodeDossier = ";
                szQrySelect02 += this.ClassesDAO.Library.szRenvChaineSQL(szCodeDossierArg, false);
                szQrySelect02 += " And ((olrDatePrevueCalculee >= ";
                szQrySelect02 += this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutPeriodeOlrInst,
                    false);
                szQrySelect02 += " And olrDatePrevueCalculee <= ";
                szQrySelect02 += this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinPeriodeOlrInst, false);
                szQrySelect02 += ") Or (olrDatePrevueModifiee >= ";
                szQrySelect02 += this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutPeriodeOlrInst,
                    false);
                szQrySelect02 += " And olrDatePrevueModifiee <= ";
                szQrySelect02 += this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinPeriodeOlrInst, false);
                szQrySelect02 += "))";
                szQrySelect01 = "SELECT count(*) As " + szNameChampTmp1006 + szQrySelect02;

                // When bRechCountEnregInTable returns false, a refresh is requested straight away
                // and the date comparison below is skipped.
                if (this.ClassesDAO.RechEnregTables.bRechCountEnregInTable(strArgArg, szQrySelect01,
                    szNameChampTmp1006, ref iCountRecordTmp1006) == false)
                {
                    bLaunchProc99 = true;
                }

                if (bLaunchProc99 == false)
                {
                    // The date comparison needs the stored install-date parameter; if that
                    // parameter is null, no refresh is requested on this path.
                    vDateInstallNewDatasMdb = this.ClassesDAO.ParametreGI03.vDateRechDateTimeParameterWithJalterio(
                        ConstantsTypes.Enums.EnumJalterioCodeParametre.OlgDateInstallNewDatasMdb, EnumCloseDatabase.Yes);
                    if (this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateInstallNewDatasMdb) == false)
                    {
                        // A null latest calculation date requests a refresh; otherwise a refresh
                        // is requested only when iCompDateHeureNull returns a positive value for
                        // the pair (calculation date, install date).
                        vDateCalculObligation = this.vRechOlrDateCalculObligation(ref strArgArg, szQrySelect02);
                        if (this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateCalculObligation) == false)
                        {
                            if (this.ClassesDAO.Library.iCompDateHeureNull(vDateCalculObligation,
                                vDateInstallNewDatasMdb) > 0)
                            {
                                bLaunchProc99 = true;
                            }
                        }
                        else
                        {
                            bLaunchProc99 = true;
                        }
                    }
                }

                if (bLaunchProc99)
                {
                    // The refresh is called for the same dossier and year with the force flag set
                    // to false.
                    this.majCalendrierLegalWithAnnee(ref strArgArg, szCodeDossierArg, false, vlAnneeArg);
                }
            }
        }

        /// <summary>
        /// Function permettant d'avoir la périoditictié traduite à partir d'un code.
        /// </summary>
        /// <param name="lClpPeriodiciteDateArg">Numéro de périodicité.</param>
        public string szRenvPeriodiciteObligationLegales(int? lClpPeriodiciteDateArg)
        {
            string szRenvPeriodiciteObligationLegales;

            // A null code becomes 0 before the switch. Any value matching none of the six
            // periodicity members, including that 0 unless a member equals it, returns "Non
            // définie".
            switch (this.ClassesDAO.CopyLibrary.lNullZero(lClpPeriodiciteDateArg))
            {
                case (int)EnumParamPeriodicite.EnumValNumPerMensuelle:
                    szRenvPeriodiciteObligationLegales = "Mensuelle";
                    break;
                case (int)EnumParamPeriodicite.EnumValNumPerBimestrielle:
                    szRenvPeriodiciteObligationLegales = "Bimestrielle";
                    break;
                case (int)EnumParamPeriodicite.EnumValNumPerTrimestrielle:
                    szRenvPeriodiciteObligationLegales = "Trimestrielle";
                    break;
                case (int)EnumParamPeriodicite.EnumValNumPerSemestrielle:
                    szRenvPeriodiciteObligationLegales = "Semestrielle";
                    break;
                case (int)EnumParamPeriodicite.EnumValNumPerAnnuelle:
                    szRenvPeriodiciteObligationLegales = "Annuelle";
                    break;
                case (int)EnumParamPeriodicite.EnumValNumPerPonctuelle:
                    szRenvPeriodiciteObligationLegales = "Ponctuelle";
                    break;
                default:
                    szRenvPeriodiciteObligationLegales = "Non définie";
                    break;
            }

            return szRenvPeriodiciteObligationLegales;
        }
    }
}
