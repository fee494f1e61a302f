/*
 * Manages the semaine type records in the PlageTempsSemType table: it reads and saves their
 * administrative minutes, runs stored procedures that push a semaine type's values to the
 * calendars that depend on it, and adds, renames or deletes a semaine type. Callers pass a
 * StruPlannCollPriberel by ref. Its strPlannCalendSem.vlNoEnregPtt names the record to work on,
 * and some methods write their results back into that structure. Most public methods open the GI
 * base at the start and close it on every path before returning. bRechOneSemaineTypeForTraitement
 * and the form-based add method open no connection, so the first one relies on a caller that
 * already has the base open.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using System.Windows.Forms;
using LanvaFen.Tools;

using BillingDAO;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;


namespace BillingDAO.Budgets
{
    public class Calendriers02
    {
        #region ========== DEPENDENCIES 
        /// <summary>
        /// Passed on to StruChgtMis and to the add form, so they work in the same argument context
        /// as this class.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway for every base open and close, record lookup, SQL value formatting and message
        /// dialog used by this class.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }
        #endregion

        public Calendriers02(
            ArgumentsDAO myArgumentsDAO,
            ClassesDAO myClassesDAO)
        {
            // Both objects given to the constructor are also handed to each helper it creates, so
            // the helpers share the same context.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Loads the administrative minutes of the semaine type selected in strPlannCalendSem and
        /// copies them back into strPlannCalendSem, opening and closing the base around the lookup.
        /// </summary>
        public void RechTempsAdministratifForOneSemaineType(
            ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                            strPlannCollPriberelArg.strArg,
                            3,
                            EnumBaseOpened.BaseGI);

            // The lookup searches by strPttOld.vlPttNoEnreg, so the selected record number must be
            // copied there first.
            strPlannCollPriberelArg.strPttOld.vlPttNoEnreg = strPlannCollPriberelArg.strPlannCalendSem.vlNoEnregPtt;
            // The boolean result is not tested, so the next line copies whatever strPttOld holds
            // after the call.
            ClassesDAO.RechEnregTables
                .bRechEnregTablePlageTempsSemTypeWithNoEnreg(
                                strPlannCollPriberelArg.strArg,
                                strPlannCollPriberelArg.strPttOld);
            strPlannCollPriberelArg.strPlannCalendSem.vlPttNombreMinutesTempsAdministratif =
                strPlannCollPriberelArg.strPttOld.vlPttNombreMinutesTempsAdministratif;

            // Closes the connection through strArg.strTbaSql, the same argument context that
            // opened it.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Saves strPlannCalendSem.vlPttNombreMinutesTempsAdministratif into the PlageTempsSemType
        /// row whose pttNoEnreg equals strPlannCalendSem.vlNoEnregPtt.
        /// </summary>
        public void EnregAfterModifyTempsAdministratifOneWeek(
            ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szRequete;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                            strPlannCollPriberelArg.strArg,
                            3,
                            EnumBaseOpened.BaseGI);

            // Builds the UPDATE as text. Both numbers are formatted by szRenvNbreSQLInteger with
            // the flag false, the same flag these calls use for the last value of each EXECUTE
            // list.
            szRequete = "UPDATE PlageTempsSemType Set pttNombreMinutesTempsAdministratif = ";
            szRequete += ClassesDAO.Library
                .szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCalendSem.vlPttNombreMinutesTempsAdministratif, false);
            szRequete += " Where pttNoEnreg = " +
                ClassesDAO.Library
                .szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCalendSem.vlNoEnregPtt, false);
            // Passes No for the dialog, end-program and QUOTED_IDENTIFIER options, and nothing is
            // returned, so this method cannot report a failed update.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                            szRequete,
                            strPlannCollPriberelArg.strArg.strTbaSql,
                            EnumAffDialogException.No,
                            EnumEndPrgException.No,
                            BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Checks that the selected semaine type still exists by loading it into strPttOld by
        /// record number. On failure it shows a message and returns false. It does not open the
        /// base, so callers must already have it open.
        /// </summary>
        public bool bRechOneSemaineTypeForTraitement(
            ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            bool bRet;
            string szMessage;
            bRet = true;
            // Lecture de la table 
            strPlannCollPriberelArg.strPttOld.vlPttNoEnreg = strPlannCollPriberelArg.strPlannCalendSem.vlNoEnregPtt;
            // The returned flag is the only signal. The method keeps going after a failure and
            // just changes its result to false.
            if (!ClassesDAO.RechEnregTables
                .bRechEnregTablePlageTempsSemTypeWithNoEnreg(
                                    strPlannCollPriberelArg.strArg,
                                    strPlannCollPriberelArg.strPttOld))
            {
                szMessage = "La semaine type n'est pas sélectionnée ou " +
                    "n'existe plus dans la base de données.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Asks for confirmation, checks that the semaine type exists, then runs
        /// procGIAffecterTempsAdminPttToPta. It returns false if the user declines or the record is
        /// missing, and true once the procedure has been sent.
        /// </summary>
        public bool bAffecterTpsAdmSemaineTypePriberel(
            ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            bool bRet;
            string szMessage;
            string szRequete;
            bRet = true;
            // The base is opened before the dialog, so it stays open while the user answers. It is
            // closed at the end on every path.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                            strPlannCollPriberelArg.strArg,
                            3,
                            EnumBaseOpened.BaseGI);
            szMessage = "Etes-vous sur d'affecter le temps administratif de la semaine type\r\n";
            szMessage += "aux calendriers type qui en dépendent ?";
            // The last argument makes Yes the default button, and any answer that returns false
            // cancels the whole operation.
            if (ClassesDAO.Library
                    .bDialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts",
                            EnumDefaultButtonMsgBoxYesNo.Yes) == false)
            {
                bRet = false;
            }
            // Affectation des valeurs 
            if (bRet)
            {
                // Runs only after a Yes. It uses the connection opened above, which
                // bRechOneSemaineTypeForTraitement needs.
                bRet = bRechOneSemaineTypeForTraitement(ref strPlannCollPriberelArg);
            }
            if (bRet)
            {
                // The procedure receives the user identifier first and then the semaine type
                // record number. Every value but the last is formatted with the flag true and the
                // last with false.
                szRequete = "EXECUTE procGIAffecterTempsAdminPttToPta ";
                szRequete += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCalendSem.vlNoEnregPtt, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                                szRequete,
                                strPlannCollPriberelArg.strArg.strTbaSql,
                                EnumAffDialogException.No,
                                EnumEndPrgException.No,
                                EnumQUOTED_IDENTIFIER.No);
            }
            // Reached on all paths, including a refusal, so the connection opened above is always
            // closed.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            return bRet;
        }

        /// <summary>
        /// Same sequence as bAffecterTpsAdmSemaineTypePriberel. Here the procedure copies worked and
        /// non-worked hours to both type and staff calendars.
        /// </summary>
        public bool bAffecterHeuresSemaineSemaineTypePriberel(
            ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            bool bRet;
            string szMessage;
            string szRequete;
            bRet = true;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                            strPlannCollPriberelArg.strArg,
                            3,
                            EnumBaseOpened.BaseGI);
            szMessage = "Etes-vous sur d'affecter les heures travaillées et non travaillées de la semaine type\r\n";
            szMessage += "aux calendriers (type et collaborateur) qui en dépendent ?";
            if (ClassesDAO.Library
                    .bDialogMess(
                            true,
                            szMessage,
                            "Sage Gestion Cabinet Experts",
                            EnumDefaultButtonMsgBoxYesNo.Yes) == false)
            {
                bRet = false;
            }
            // Affectation des valeurs 
            if (bRet)
            {
                bRet = bRechOneSemaineTypeForTraitement(ref strPlannCollPriberelArg);
            }
            // Affectation des valeurs 
            if (bRet)
            {
                // Same parameters and order as the administrative-time procedure: the user
                // identifier, then the record number.
                szRequete = "EXECUTE procGIAffecterHeuresPttToPtcAndPta  ";
                szRequete += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCalendSem.vlNoEnregPtt, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                                szRequete,
                                strPlannCollPriberelArg.strArg.strTbaSql,
                                EnumAffDialogException.No,
                                EnumEndPrgException.No,
                                EnumQUOTED_IDENTIFIER.No);
            }
            // Closed on every path, whatever the user answered.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            return bRet;
        }

        /// <summary>
        /// Fills the deletion descriptor for the semaine type loaded in strPtt, then asks
        /// bRechCodeInTableForSupprCode whether PlageTpsCalendrier and then PlageTpsCalendColl
        /// still use it. bOkSupprPrd ends false if either check returns false, and each check runs
        /// only while it is still true.
        /// </summary>
        private void TesterSiSemaineTypeSupprimable(ref BillingDAO.ConstantsTypes.StruChgtMis strChgtMisArg)
        {
            // Does nothing when an earlier step has already refused the deletion.
            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                // The search uses the record number and the pttNoEnreg field, not a code, so the
                // code value is cleared.
                strChgtMisArg.strMaintSql.strSupprOneData.vszCodeSuppression = null;
                strChgtMisArg.strMaintSql.strSupprOneData.vlNoEnregSuppression = strChgtMisArg.strMaintSql.strPtt.vlPttNoEnreg;
                strChgtMisArg.strMaintSql.strSupprOneData.szNameFieldCodeSuppr = "pttNoEnreg";

                strChgtMisArg.strMaintSql.strRef.vszRefTableReference = "PlageTempsSemType";

                // The category label and the loaded label and code only feed the message box that
                // bRechCodeInTableForSupprCode may show.
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox = "semaine type";
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleDataSupprForMsgBox = strChgtMisArg.strMaintSql.strPtt.vszPttLibelle;
                strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox = strChgtMisArg.strMaintSql.strPtt.vszPttCode;
                // Tester les fichiers dont les fonctions utilisent le fichier traité. 
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PlageTpsCalendrier";
                // The same descriptor is reused for the second table; only szTableRechSuppr
                // changes between the two checks.
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd =
                    ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                // Tester les fichiers dont les fonctions utilisent le fichier traité. 
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PlageTpsCalendColl";
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd =
                    ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
        }

        /// <summary>
        /// Asks the user to confirm deleting the loaded semaine type, but only when
        /// bDialogBoxForSuppr is true. Otherwise it returns true without asking.
        /// </summary>
        private bool bConfirmationSuppressionSemaineType(
            ref BillingDAO.ConstantsTypes.StruChgtMis strChgtMisArg)
        {
            bool bRet = true;
            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == true)
            {
                string szMessage = "Confirmez-vous la suppression de la semaine type ? \r\n";
                // szNullVide is applied to the label before it is added to the message. The code
                // in parentheses is concatenated as it is.
                szMessage += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strPtt.vszPttLibelle);
                szMessage += " (" + strChgtMisArg.strMaintSql.strPtt.vszPttCode + ")";

                if (ClassesDAO.Library
                        .bDialogMess(
                                true,
                                szMessage,
                                "Sage Gestion Cabinet Experts",
                                EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                {
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Deletes one semaine type through procGISupprimerOneSemaineTypeCalendrier after four
        /// gates in order: the record exists, the user confirms, PlageTpsCalendrier no longer uses
        /// it, and PlageTpsCalendColl no longer uses it. The result is the final bOkSupprPrd, so it
        /// is true only when the procedure was sent.
        /// </summary>
        public bool bEffacerLaSemaineSemaineTypePriberel(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            bool bRet;
            string szMessage;
            string bbrq_presSql;
            // A local StruChgtMis carries the deletion state, so the caller's structure is only
            // read here.
            BillingDAO.ConstantsTypes.StruChgtMis strChgtMisLoc =
                new BillingDAO.ConstantsTypes.StruChgtMis(
                    ArgumentsDAO,
                    ClassesDAO);
            // Initialisation.  
            bRet = true;
            // Initialize runs before RensStruFiltrePrcp01 copies the caller's strArg in, and that
            // strArg is then used to open and close the base.
            strChgtMisLoc.Initialize();
            strChgtMisLoc.RensStruFiltrePrcp01(strPlannCollPriberelArg.strArg);
            // Ouvrir la base.   
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                            strChgtMisLoc.strArg,
                            3,
                            EnumBaseOpened.BaseGI);
            // Starts as true so that each gate below can only turn it false; once false, every
            // later step is skipped.
            strChgtMisLoc.strMaintSql.strSupprOneData.bOkSupprPrd = true;
            // Forces the confirmation dialog for this path.
            strChgtMisLoc.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
            strChgtMisLoc.strMaintSql.strPtt.vlPttNoEnreg = strPlannCollPriberelArg.strPlannCalendSem.vlNoEnregPtt;
            // This lookup must come first, because the confirmation message and the dependency
            // checks read the label, code and record number it loads into strPtt.
            if (!ClassesDAO.RechEnregTables
                .bRechEnregTablePlageTempsSemTypeWithNoEnreg(
                                    strChgtMisLoc.strArg,
                                    strChgtMisLoc.strMaintSql.strPtt))
            {
                szMessage = "La semaine type n'est pas sélectionnée ou " +
                    "n'existe plus dans la base de données.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage);
                strChgtMisLoc.strMaintSql.strSupprOneData.bOkSupprPrd = false;
            }
            if (strChgtMisLoc.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisLoc.strMaintSql.strSupprOneData.bOkSupprPrd =
                    bConfirmationSuppressionSemaineType(ref strChgtMisLoc);
            }
            if (strChgtMisLoc.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                TesterSiSemaineTypeSupprimable(ref strChgtMisLoc);
            }
            if (strChgtMisLoc.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                bbrq_presSql = "EXECUTE procGISupprimerOneSemaineTypeCalendrier ";
                bbrq_presSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisLoc.strArg.GetUserIdCoalaFrm(), true);
                // Sends the caller's vlNoEnregPtt, the same number that was copied into strPtt and
                // checked above.
                bbrq_presSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCalendSem.vlNoEnregPtt, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                                bbrq_presSql,
                                strChgtMisLoc.strArg.strTbaSql,
                                EnumAffDialogException.No,
                                EnumEndPrgException.No,
                                EnumQUOTED_IDENTIFIER.No);
            }
            bRet = strChgtMisLoc.strMaintSql.strSupprOneData.bOkSupprPrd;

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisLoc.strArg.strTbaSql);
            return bRet;
        }

        /// <summary>
        /// Validates the label typed in the add form, derives an 8-character code from it, rejects
        /// a duplicate code, creates the row through procGIAjouterUneSemaineTypeCalendrier, then
        /// reads it back by code to return its new record number in
        /// strPlannAddOnePtt.vlNoEnregPttNew.
        /// </summary>
        public bool bAddSemaineTypePriberelFrmAjoutSemaineTypeCld01(
            ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szMessage;
            string szRequete;

            bool bRet = true;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                            strPlannCollPriberelArg.strArg,
                            3,
                            EnumBaseOpened.BaseGI);

            // Test saisie renseigné
            if (bRet)
            {
                // A null label counts as empty through szNullVide, so both null and an empty
                // string give the message and false.
                if (Strings.Len(ClassesDAO.CopyLibrary
                        .szNullVide(strPlannCollPriberelArg.strPlannAddOnePtt.szLibellePttSaisiFrm)) == 0)
                {
                    szMessage = "Renseigner le nom de la semaine type.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage);
                    bRet = false;
                }
            }
            if (bRet)
            {
                // Strings.Left keeps at most 8 characters and returns shorter strings whole. For
                // example, a 12-character derived code becomes its first 8, and a 5-character one
                // stays as it is.
                strPlannCollPriberelArg.strPlannAddOnePtt.szCodePtt =
                    Strings.Left(ClassesDAO.Library
                        .szCoderCodeWithLibelle(strPlannCollPriberelArg.strPlannAddOnePtt.szLibellePttSaisiFrm),
                    8);

                strPlannCollPriberelArg.strPttNew.vszPttCode = strPlannCollPriberelArg.strPlannAddOnePtt.szCodePtt;
                // The code must be unique. A record found with the derived code stops the add
                // before anything is written.
                if (ClassesDAO.RechEnregTables
                        .bRechEnregTablePlageTempsSemTypeWithCode(
                                                        strPlannCollPriberelArg.strArg,
                                                        strPlannCollPriberelArg.strPttNew))
                {
                    szMessage = "Une semaine type ayant le code '" + strPlannCollPriberelArg.strPlannAddOnePtt.szCodePtt;
                    szMessage += "' existe déjà.\r\n";
                    szMessage += "Veuillez modifier le nom de votre semaine type.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage);
                    bRet = false;
                }
            }
            if (bRet)
            {
                szRequete = "EXECUTE procGIAjouterUneSemaineTypeCalendrier ";
                szRequete += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                szRequete += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannAddOnePtt.szCodePtt, true);
                szRequete += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannAddOnePtt.szLibellePttSaisiFrm, true);
                // The four flags are built from booleans through iRenvIntegerWithBoolean. The
                // first three are false and the last is true, and only the last is formatted with
                // the flag false.
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                                szRequete,
                                strPlannCollPriberelArg.strArg.strTbaSql,
                                EnumAffDialogException.No,
                                EnumEndPrgException.No,
                                EnumQUOTED_IDENTIFIER.No);
            }
            if (bRet)
            {
                strPlannCollPriberelArg.strPttNew.vszPttCode = strPlannCollPriberelArg.strPlannAddOnePtt.szCodePtt;
                // Reading the row back by code is how the new record number is obtained. If it is
                // not found, a message is shown and false is returned.
                if (!ClassesDAO.RechEnregTables
                        .bRechEnregTablePlageTempsSemTypeWithCode(
                                                        strPlannCollPriberelArg.strArg,
                                                        strPlannCollPriberelArg.strPttNew))
                {
                    szMessage = "Erreur SQL\r\n";
                    szMessage = "La semaine type n'a pas été ajoutée dans la base de données.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage);
                    bRet = false;
                }

                // This assignment is outside the failure test, so it copies strPttNew.vlPttNoEnreg
                // whether or not the read-back succeeded.
                strPlannCollPriberelArg.strPlannAddOnePtt.vlNoEnregPttNew = strPlannCollPriberelArg.strPttNew.vlPttNoEnreg;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            return bRet;
        }

        /// <summary>
        /// Shows the add form modally and reads back the record number it produced. A non-zero
        /// number becomes the caller's selected semaine type in strPlannCalendSem and the method
        /// returns true; zero means nothing was added and it returns false.
        /// </summary>
        public bool bAddOneSemaineTypePriberelFrmPriberelCalend03(
            ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            BillingDAO.Forms.FrmAjoutSemaineTypeCld01 fFrmAjoutSemaineTypeCld01 = new Forms.FrmAjoutSemaineTypeCld01(ArgumentsDAO,ClassesDAO);
            bool bRet;

            fFrmAjoutSemaineTypeCld01.ShowDialog();
            // lNullZero is applied before comparing, and only a result other than 0 counts as a
            // new record.
            if ((ClassesDAO.CopyLibrary.lNullZero(fFrmAjoutSemaineTypeCld01.gvlNoEnregPttNewResFrm) != 0))
            {
                bRet = true;
                strPlannCollPriberelArg.strPlannCalendSem.vlNoEnregPtt
                    = fFrmAjoutSemaineTypeCld01.gvlNoEnregPttNewResFrm;
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Renames the selected semaine type. It loads the row by record number, prompts for a new
        /// label prefilled with the current one, and updates pttLibelle only when the answer is not
        /// empty.
        /// </summary>
        public bool bChangerNomSemaineSemaineTypePriberel(
            ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            bool bRet;
            string wszNewLibelle;
            string szrqWrkSQL;
            string str04;
            BillingDAO.ConstantsTypes.StruChgtMis strChgtMisLoc =
                new BillingDAO.ConstantsTypes.StruChgtMis(
                    ArgumentsDAO,
                    ClassesDAO);
            bRet = true;
            strChgtMisLoc.Initialize();
            strChgtMisLoc.RensStruFiltrePrcp01(strPlannCollPriberelArg.strArg);
            // Ouvrir la base.   
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                            strChgtMisLoc.strArg,
                            3,
                            EnumBaseOpened.BaseGI);
            strChgtMisLoc.strMaintSql.strPtt.vlPttNoEnreg = strPlannCollPriberelArg.strPlannCalendSem.vlNoEnregPtt;
            if (!ClassesDAO.RechEnregTables
                .bRechEnregTablePlageTempsSemTypeWithNoEnreg(
                                    strChgtMisLoc.strArg,
                                    strChgtMisLoc.strMaintSql.strPtt))
            {
                str04 = "La semaine type n'est pas sélectionnée ou " +
                    "n'existe plus dans la base de données.";
                ClassesDAO.CopyLibrary.DialogMess(true, str04);
                bRet = false;
            }
            if (bRet)
            {
                // Interaction.InputBox returns an empty string when the user cancels, so
                // cancelling and clearing the text are handled the same way.
                wszNewLibelle = Interaction.InputBox(
                    "Libellé de la semaine type",
                    "Sage Gestion Cabinet Experts",
                    strChgtMisLoc.strMaintSql.strPtt.vszPttLibelle);
                // An empty answer skips the update but leaves the result true, so true only means
                // the record was found.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(wszNewLibelle)) != 0)
                {
                    // Modification du nom de la semaine type.
                    szrqWrkSQL = "UPDATE PlageTempsSemType Set pttLibelle = ";
                    // The new label is formatted by szRenvChaineSQL with the flag false, as the
                    // only value before the WHERE clause.
                    szrqWrkSQL += ClassesDAO.Library.szRenvChaineSQL(wszNewLibelle, false);
                    szrqWrkSQL += " Where pttNoEnreg = " +
                        ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCalendSem.vlNoEnregPtt, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                                    szrqWrkSQL,
                                    strChgtMisLoc.strArg.strTbaSql,
                                    EnumAffDialogException.No,
                                    EnumEndPrgException.No,
                                    EnumQUOTED_IDENTIFIER.No);
                }
            }
            // Closed through the local strArg that opened the base, on both the found and
            // not-found paths.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisLoc.strArg.strTbaSql);
            return bRet;
        }
    }
}
