/*
 * Builds T-SQL EXECUTE strings for a set of stored procedures and runs them one after another to
 * fill the per-user working tables used by a budget and activity report. The public method
 * RemplirTempBudgAct01OnSqlServerWithFiltre01 packs the caller's arguments, filter and application
 * code into one StruRemplirTempBudgAct01. It optionally opens the database, then runs each private
 * step whose flag is set in strFiltrePrcp01.strRemplirTba, in a fixed order, and closes the
 * database again if it opened it. Every step passes the user id from GetUserIdCoalaFrm and the
 * application code as its first two values, and every statement runs on the connection held in
 * strArg.strTbaSql. All procedure parameters are positional strings built through
 * ClassesDAO.Library, so the order of the appends is the contract with each procedure.
 */
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.ElementsFacturation
{
    /// <summary>
    /// Holds only the helper objects set in the constructor. Each call to the public method builds
    /// its own working argument, so no filter values carry over from one call to the next.
    /// </summary>
    public class ElementsFacturation03
    {
        /// <summary>
        /// Stored so the public method can hand it, together with ClassesDAO, to the
        /// StruRemplirTempBudgAct01 constructor.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Every SQL step goes through this object. Library formats the values and builds the
        /// parameter lists, CopyLibrary supplies lNullZero and bTesteIsNull for the selector tests,
        /// and LibraryBdd opens, closes and executes on the connection.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Both arguments are kept as given and also passed to the RenvQrySelectCtrl01 built here,
        /// so all three share the same helper instances.
        /// </summary>
        public ElementsFacturation03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Calls procGIAddOneEnregOnTcfForFacture once for each invoice category code whose
        /// bSelFact flag is set in strSelProdCat. Each call sends the user id, the application code
        /// and that one code.
        /// </summary>
        private void PreparerTempCategorieFamilleForTbaFactures(ref ConstantsTypes.StruRemplirTempBudgAct01 strRemplirTempBudgAct01Arg)
        {
            // Rebuilt from the unchanged prefix in every branch below. This is why each statement
            // carries exactly one category code; appending to szRequeteSql instead would stack the
            // codes of earlier branches onto later calls.
            string szzRequeteSql;
            string szRequeteSql = "EXECUTE procGIAddOneEnregOnTcfForFacture ";
            // User id and application code are formatted with true because another value follows
            // them. The category code, always the last value, is formatted with false. The same
            // true-until-last pattern holds for every parameter list in this class.
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strArg.GetUserIdCoalaFrm(), true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.vszCodeApplicationForTba, true);

            // Un peu plus pointu ligne par ligne pour insert dans la table de note
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactFO)
            {
                // Example: with only bSelFactFO and bSelFactCO set, two statements run, the prefix
                // followed by FO, then the prefix followed by CO. If no flag is set, nothing is
                // executed by this method.
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("FO", false);
                // Every call uses the same connection and the same No options. Once
                // ExecuteRequeteSqlSvrADO returns, the remaining flags are still tested and their
                // calls still made.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactAC)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("AC", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            // Combined codes such as ACFO have their own flag. Setting bSelFactAC and bSelFactFO
            // sends AC and FO separately and never ACFO.
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactACFO)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("ACFO", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactCO)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("CO", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactRC)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("RC", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactRF)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("RF", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactPR)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("PR", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactRA)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("RA", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactRAFO)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("RAFO", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactACBU)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("ACBU", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactACLI)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("ACLI", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactRABU)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("RABU", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactRALI)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("RALI", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            // FD, TP, BU and several codes after them also appear in the production list. Here
            // they are driven only by the bSelFact flags and go only to the invoice procedure.
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactFD)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("FD", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactTP)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("TP", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactBU)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("BU", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactLI)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("LI", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactFM)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("FM", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactKM)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("KM", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactAN)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("AN", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactFOAC)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("FOAC", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactFAE)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("FAE", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactEXFOAC)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("EXFOAC", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            // Calls run in the order of these tests, from FO down to EXTP. A new code needs a
            // branch of the same shape, with its own flag and the code formatted with false.
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelFactEXTP)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("EXTP", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }

        }

        /// <summary>
        /// Same pattern as the invoice method, but reads the bSelProd flags and calls
        /// procGIAddOneEnregOnTcfForProduction. The two flag sets are independent, so a code such
        /// as TP can be sent to one procedure, to both or to neither.
        /// </summary>
        private void PreparerTempCategorieFamilleForTbaProduction(ref ConstantsTypes.StruRemplirTempBudgAct01 strRemplirTempBudgAct01Arg)
        {
            // Fresh prefix, rebuilt in each branch as in the invoice method, so every statement
            // carries a single code.
            string szzRequeteSql;
            string szRequeteSql = "EXECUTE procGIAddOneEnregOnTcfForProduction ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strArg.GetUserIdCoalaFrm(), true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.vszCodeApplicationForTba, true);

            // Un peu plus pointu ligne par ligne pour insert dans la table de note
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdFD)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("FD", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdTP)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("TP", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdBU)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("BU", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdLI)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("LI", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdFM)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("FM", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdKM)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("KM", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdAN)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("AN", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdFOAC)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("FOAC", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdEXFOAC)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("EXFOAC", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdEXTP)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("EXTP", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdFAE)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("FAE", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            // The codes from PACKNAM down to MODEVALORISATION are longer than the short codes
            // above. They are still passed the same way, as the single last value of the call.
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdPACKNAM)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("PACKNAM", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdQUALITATIFNAM)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("QUALITATIFNAM", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdECRITURENAM)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("ECRITURENAM", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdFACTURENAM)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("FACTURENAM", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdSITENAM)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("SITENAM", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdCOEFFQUALITATNAM)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("COEFFQUALITATNAM", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdMODEVALORISATION)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("MODEVALORISATION", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }

            // The single-letter code T is a value of its own, driven only by bSelProdT.
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdT)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("T", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }

            // RC and RF come last in this method, while the invoice method tests them right after
            // CO. The order of calls therefore differs between the two procedures.
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdRC)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("RC", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strSelProdCat.bSelProdRF)
            {
                szzRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("RF", false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
        }

        /// <summary>
        /// Rebuilds this user's and this application's TempCategorieFamille entries: it deletes
        /// them first, then lets the invoice and production methods add one entry per selected
        /// code. The public method runs it right before the budget calculation procedure.
        /// </summary>
        private void PreparerTempCategorieFamilleForTba(ref ConstantsTypes.StruRemplirTempBudgAct01 strRemplirTempBudgAct01Arg)
        {
            // The delete must run first. Otherwise entries from an earlier run for the same user
            // and application would stay next to the new ones, and codes no longer selected would
            // remain.
            string szzRequeteSql = "Delete From TempCategorieFamille Where ";
            // Both values are embedded in a WHERE clause rather than a parameter list, so they are
            // formatted with false. tcfNoPoste is matched against the user id and
            // tcfCodeApplication against the application code.
            szzRequeteSql = szzRequeteSql + "tcfNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strArg.GetUserIdCoalaFrm(), false);
            szzRequeteSql = szzRequeteSql + " And tcfCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.vszCodeApplicationForTba, false);
            // Runs even when no category flag is set. In that case this user's and application's
            // rows are simply removed and none are added.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szzRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            // Un peu plus pointu ligne par ligne pour insert dans la table de note
            PreparerTempCategorieFamilleForTbaFactures(ref strRemplirTempBudgAct01Arg);

            // Un peu plus pointu ligne par ligne pour insert dans la table de note
            PreparerTempCategorieFamilleForTbaProduction(ref strRemplirTempBudgAct01Arg);
        }

        /// <summary>
        /// Méthode de renvoi, de sélection pour tous l'aspect Integer, dans les programme et états (filtre). 
        /// </summary>
        private int lRenvValeurNonAvecToutesForGrpInteger(ref int? viValArg)
        {
            int lRetourn;
            // lNullZero turns the nullable value into an integer first. A result of 1 or 2 passes
            // through unchanged, and every other result, for example 0, 3 or 7, becomes 3. The
            // argument is taken by ref but never written.
            switch (ClassesDAO.CopyLibrary.lNullZero(viValArg))
            {
                case 1: lRetourn = 1; // Tout
                    break;
                case 2: lRetourn = 2; // Non
                    break;
                default: lRetourn = 3; // Avec
                    break;
            }
            
            return lRetourn;
        }

        /// <summary>
        /// RemplirTableOnSqlServerMissionsTempForEtat.
        /// </summary>
        private void RemplirTableOnSqlServerMissionsTempForEtat(ref ConstantsTypes.StruRemplirTempBudgAct01 strRemplirTempBudgAct01Arg)
        {
            // Calls procGILancerRemplirTempMissionForEtat with a long positional list. Each append
            // below must stay at its position, because the procedure receives the values by order
            // only.
            string szRequeteSql = "EXECUTE procGILancerRemplirTempMissionForEtat ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strArg.GetUserIdCoalaFrm(), true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.vszCodeApplicationForTba, true);
            // The third value is always a NULL string, whatever the filter holds.
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszGroupeDossier, true);

            // Sélection zoom
            switch (ClassesDAO.CopyLibrary.lNullZero(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact))
            {
                // Zoom selection: case 2 sends the one chosen code as both bounds, case 3 sends
                // the start and end codes, and any other value sends two NULLs. Example: selector
                // 3 with codes A and M sends A then M; selector 2 with code B sends B twice. Every
                // branch appends exactly two values so later positions stay aligned.
                case 2: // Liste Groupe de Facturation
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation, true);
                    break;
                case 3: // Intervalle Groupe de Facturation
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin, true);
                    break;
                // Covers every selector value other than 2 or 3 after lNullZero, so no
                // group-of-billing filter is sent.
                default:
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
                    break;
            }

            // Legal form, fiscal status and fiscal regime are sent as they are, with no null test,
            // each taking one position.
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszFormeJuridique, true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszStatutFiscal, true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszRegimeFiscal, true);

            // Sélection zoom
            switch (ClassesDAO.CopyLibrary.lNullZero(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission))
            {
                // Mission codes use the same two-value scheme: one code twice for a list, start
                // and end codes for an interval, two NULLs otherwise.
                case 2: // Liste Mission
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszCodeMission, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszCodeMission, true);
                    break;
                case 3: // Intervalle Mission
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin, true);
                    break;
                default:
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
                    break;
            }

            // The closing date goes through szRenvDateSQL with two true flags. All other dates in
            // this class use szRenvDateJJMMAAAASQLForProcStockee instead.
            szRequeteSql += ClassesDAO.Library.szRenvDateSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002, true, true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszActiviteDossierFrm, true);

            // Sélection zoom
            switch (ClassesDAO.CopyLibrary.lNullZero(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime))
            {
                // Vintages use the same two-value scheme as the group and mission codes above.
                case 2: // Liste Millésime
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm, true);
                    break;
                case 3: // Intervalle Millésime
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm, true);
                    break;
                default:
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
                    break;
            }

            // Filtre d'Onglet (Avec vérifier si pas null)
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01)) // Valeur de recherche non null
            {
                // Sends the dossier responsible code when bTesteIsNull reports it as set, and
                // otherwise a NULL. Either way exactly one value is appended, so the positions
                // after it do not shift.
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01, true);
            }
            else // Valeur de recherche est null mais ce n'est pas grâve car le filtre n'a aps lieu d'être mis
            {
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
            }

            // Filtre d'Onglet (Avec vérifier si pas null)
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01))
            {
                // Same one-value rule for the mission responsible code.
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01, true);
            }
            else
            {
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true); // Valeur de recherche est null mais ce n'est pas grâve car le filtre n'a aps lieu d'être mis
            }

            // Sélection zoom
            switch (ClassesDAO.CopyLibrary.lNullZero(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier))
            {
                // Dossier codes use the same two-value list, interval or NULL scheme.
                case 2: // Liste Récapitulatif de dossier (rde)
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, true);
                    break;
                case 3: // Intervalle Récapitulatif de dossier
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, true);
                    break;
                default:
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
                    break;
            }

            // The entity code from the header filter is sent without a null test.
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, true);

            // Filtre d'Onglet (Avec vérifier si pas null)
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier)) // Valeur de recherchenon null
            {
                // Same one-value rule for the dossier expert code.
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier, true);
            }
            else // Valeur de recherche est null mais ce n'est pas grâve car le filtre n'a aps lieu d'être mis
            {
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
            }

            // Filtre d'Onglet (Avec vérifier si pas null)
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01))
            {
                // Same one-value rule for the mission collaborator code.
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01, true);
            }
            else
            {
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true); // Valeur de recherche est null mais ce n'est pas grâve car le filtre n'a aps lieu d'être mis
            }

            // The dossier type is sent without a null test.
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.vszTypeDossierFrm, true);
            // The archive selector goes through lRenvValeurNonAvecToutesForGrpInteger, so the
            // procedure receives only 1, 2 or 3 here. For example, a selector of 0 is sent as 3.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(lRenvValeurNonAvecToutesForGrpInteger(ref strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive), true);

            // The five mission status selectors follow the same 1-2-3 mapping, in this order:
            // lock, closure, budget lock, budget closure, transfer.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(lRenvValeurNonAvecToutesForGrpInteger(ref strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrou), true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(lRenvValeurNonAvecToutesForGrpInteger(ref strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionCloture), true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(lRenvValeurNonAvecToutesForGrpInteger(ref strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrouBudget), true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(lRenvValeurNonAvecToutesForGrpInteger(ref strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionClotureBudget), true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(lRenvValeurNonAvecToutesForGrpInteger(ref strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionTransfert), true);
            // The three without-budget checkboxes become integers through iRenvIntegerWithBoolean
            // before being formatted as numbers: global, detailed, then without budget.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetGlobalFrm), true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetDetailleFrm), true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetSansFrm), true);
            // The date selectors are passed straight to szRenvNbreSQLInteger, without the 1-2-3
            // mapping used for the status selectors. Each is followed by its own comparison dates.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.viGrpDateFinMission, true);
            // Mission end date: greater-or-equal value, then equal value, both after the end-date
            // selector.
            szRequeteSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vDateFinMissionSupEgale, true);
            szRequeteSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vDateFinMissionEgale, true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.viGrpDateDebutMission, true);

            // Mission start date: less-or-equal value, then equal value, after the start-date
            // selector appended just above.
            szRequeteSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vDateDebutMissionInfEgale, true);
            szRequeteSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vDateDebutMissionEgale, true);
            // Lock date selector, then its three dates: greater-or-equal, less-or-equal and equal.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.viGrpDateVerrouillageMission, true);
            szRequeteSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissSupEgale, true);
            szRequeteSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissInfEgale, true);
            // Last value of the call, hence false. Adding a parameter after it means switching
            // this one to true and giving the new last value false.
            szRequeteSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissEgale, false);
            // The whole list is executed as one statement.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// RemplirTableOnSqlServerTempCollaboForEtat.
        /// </summary>
        private void RemplirTableOnSqlServerTempCollaboForEtat(ref ConstantsTypes.StruRemplirTempBudgAct01 strRemplirTempBudgAct01Arg)
        {
            // Calls procGILancerRemplirTempCollaboForEtat with user, application, the collaborator
            // range, the team, the delete flag and the archive selector.
            string szRequeteSql = "EXECUTE procGILancerRemplirTempCollaboForEtat ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strArg.GetUserIdCoalaFrm(), true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.vszCodeApplicationForTba, true);

            // Sélection zoom
            switch (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi)
            {
                // Unlike the mission filters, this selector is switched on directly, without
                // lNullZero. Case 2 sends the one code twice, case 3 sends the start and end
                // codes, and any other value sends two NULLs.
                case 2: // Liste Collaborateur
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, true);
                    break;
                case 3: // Intervalle Collaborateur
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin, true);
                    break;
                default:
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
                    break;
            }

            // Sélection zoom
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreCollabos.bExisteUneEquipeSelectionnee()) // Liste Equipe
            {
                // The team record number is sent only when bExisteUneEquipeSelectionnee returns
                // true. Otherwise a null integer keeps the position.
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe, true);
            }
            else // Pas d'Equipe Sélectionné
            {
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
            }

            // The delete flag for the collaborator table, converted to an integer.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bSupprTcoFrm), true);
            // Last value: the collaborator archive selector, mapped to 1, 2 or 3 and formatted
            // with false.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(lRenvValeurNonAvecToutesForGrpInteger(ref strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive), false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// RemplirTableOnSqlServerTempBudgAct01ForEtat.
        /// </summary>
        private void RemplirTableOnSqlServerTempBudgAct01ForEtat(ref ConstantsTypes.StruRemplirTempBudgAct01 strRemplirTempBudgAct01Arg)
        {
            // Calls procGILancerCalculerBudgetsActivites. In the public method this call follows
            // PreparerTempCategorieFamilleForTba, under the same flag.
            string szRequeteSql = "EXECUTE procGILancerCalculerBudgetsActivites ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strArg.GetUserIdCoalaFrm(), true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.vszCodeApplicationForTba, true);
            // Valuation mode becomes one letter: 1 gives C, 2 gives A, 3 gives N. Any other value,
            // including one outside the three cases, falls back to C.
            switch (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.viGrpModeValorisation)
            {
                case 1: // Coefficient
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("C", true);
                    break;
                case 2: // Achat
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("A", true);
                    break;
                case 3: // Non Valorisé
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("N", true);
                    break;
                default: // Coefficient
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("C", true);
                    break;
            }
            // The periodicity record number is sent unless the selector reads 101 after lNullZero,
            // in which case NULL is sent. Example: a selector of 101 sends NULL, a selector of 100
            // sends vlNoEnreqPeriodicite.
            if (ClassesDAO.CopyLibrary.lNullZero(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.viGrpPeriodiciteBuaTac) != 101)
            {
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.vlNoEnreqPeriodicite, true);
            }
            else
            {
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
            }

            // Same 101 rule for the day number: vlQuantieme is sent unless the selector reads 101.
            if (ClassesDAO.CopyLibrary.lNullZero(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.viGrpQuantieme) != 101)
            {
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.vlQuantieme, true);
            }
            else
            {
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
            }

            // The period number comes next, followed by a fixed NULL string.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.vlNoPeriodeTbaFrm, true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(null, true);
            // Start and end of the header date range, in that order.
            szRequeteSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, true);
            szRequeteSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, true);
            // Four search flags in fixed order: valuation calculation, production, detailed
            // budgets, global budgets.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bCalcValorisationFrm), true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bRechInProductionFrm), true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesDetaillesFrm), true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesGlobauxFrm), true);
            // These two positions always receive false as an integer, whatever the filter holds.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
            // The invoices search flag comes after the two fixed values.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bRechInFacturesFrm), true);

            // The delete flag for this procedure's table.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bSupprTbaFrm), true);
            // The last value is always true as an integer, formatted with false because nothing
            // follows it.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql, EnumAffDialogException.No, 
                EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// RemplirTableTag.
        /// </summary>
        private void RemplirTableTagWithTba(ref ConstantsTypes.StruRemplirTempBudgAct01 strRemplirTempBudgAct01Arg)
        {
            // Calls procGILancerRemplirTempBudgAct01WithBuaAndTagAllColl with user, application
            // and the header date range. The end date is the last value, hence false.
            string szRequeteSql = "EXECUTE procGILancerRemplirTempBudgAct01WithBuaAndTagAllColl ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strArg.GetUserIdCoalaFrm(), true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.vszCodeApplicationForTba, true);
            szRequeteSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, true);
            szRequeteSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRemplirTempBudgAct01Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        private void SupprContenuTablesTempoWithCodeApplication
            (ref ConstantsTypes.StruRemplirTempBudgAct01 strRemplirTempBudgAct01Arg)
        {
            // Calls procGIClearContentTablesTempoWithCodeApplication scoped to this user and
            // application.
            string szRequeteSql = "EXECUTE procGISupprContenuTablesTempoWithCodeApplication ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strArg.GetUserIdCoalaFrm(), true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.vszCodeApplicationForTba, true);
            // The three middle positions are written as literal NULL text instead of formatted
            // values.
            szRequeteSql += "NULL, ";
            szRequeteSql += "NULL, ";
            szRequeteSql += "NULL, ";
            // The final value is a constant false converted to an integer and formatted as the
            // last value.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        private void RemplirErreurWithMisPriberelGlobValor(
            ref ConstantsTypes.StruRemplirTempBudgAct01 strRemplirTempBudgAct01Arg)
        {
            // Calls procGIRemplirErreurWithMisPriberelGlobValor with user, application and the
            // valuation mode letter.
            string szRequeteSql = "EXECUTE procGIRemplirErreurWithMisPriberelGlobValor ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.strArg.GetUserIdCoalaFrm(), true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRemplirTempBudgAct01Arg.vszCodeApplicationForTba, true);
            // Same mode-to-letter mapping as the budget call, including the C default. The letter
            // is formatted with false here because it is the last value, so both switches need the
            // same change if a mode is added.
            switch (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.viGrpModeValorisation)
            {
                case 1: // Coefficient
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("C", false);
                    break;
                case 2: // Achat
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("A", false);
                    break;
                case 3: // Non Valorisé
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("N", false);
                    break;
                default: // Coefficient
                    szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("C", false);
                    break;
            }
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRemplirTempBudgAct01Arg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Public entry point. strArgArg and strFiltrePrcp01Arg are read into the working argument
        /// at the start and are not assigned back by this method.
        /// </summary>
        public void RemplirTempBudgAct01OnSqlServerWithFiltre01
            (ref StruArg strArgArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg, string szCodeApplicationArg, 
            bool bOpenCloseDatabaseArg)
        {
            // Built with the injected helpers and reset by Initialize before the three caller
            // values are set. Any fields the caller does not supply keep the values Initialize
            // gave them.
            var strRemplirTempBudgAct01Arg = new ConstantsTypes.StruRemplirTempBudgAct01(ArgumentsDAO, ClassesDAO);
            strRemplirTempBudgAct01Arg.Initialize();

            strRemplirTempBudgAct01Arg.strArg = strArgArg;
            strRemplirTempBudgAct01Arg.strFiltrePrcp01 = strFiltrePrcp01Arg;
            strRemplirTempBudgAct01Arg.vszCodeApplicationForTba = szCodeApplicationArg;

            // With bOpenCloseDatabaseArg true, the method opens the base itself, with 3 and
            // BaseGI, and closes it at the end. With false, every step uses the connection in
            // strArg.strTbaSql as the caller left it.
            if (bOpenCloseDatabaseArg)
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTempBudgAct01Arg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // Steps run in this fixed order, each only when its flag is set: missions,
            // collaborators, categories with budget, tag table, clearing, error table. Any
            // combination of flags is accepted, including none, in which case only the optional
            // open and close happen.
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bRemplirMteFrm)
            {
                RemplirTableOnSqlServerMissionsTempForEtat(ref strRemplirTempBudgAct01Arg);
            }
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bRemplirTcoFrm)
            {
                RemplirTableOnSqlServerTempCollaboForEtat(ref strRemplirTempBudgAct01Arg);
            }

            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bRemplirTbaFrm)
            {
                // The category table is rebuilt before the budget procedure. Both calls hang on
                // the same bRemplirTbaFrm flag, so one never runs without the other.
                PreparerTempCategorieFamilleForTba(ref strRemplirTempBudgAct01Arg);
                RemplirTableOnSqlServerTempBudgAct01ForEtat(ref strRemplirTempBudgAct01Arg);
            }

            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bRemplirTableTagWithTbaFrm)
            {
                RemplirTableTagWithTba(ref strRemplirTempBudgAct01Arg);
            }

            // Placed after every fill step and before the error step. Reordering these calls
            // changes the order in which the procedures reach the database.
            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bSupprContenuTablesTempoWithCodeApplicationFrm)
            {
                SupprContenuTablesTempoWithCodeApplication(ref strRemplirTempBudgAct01Arg);
            }

            if (strRemplirTempBudgAct01Arg.strFiltrePrcp01.strRemplirTba.bRemplirErreurWithMisPriberelGlobValorFrm)
            {
                RemplirErreurWithMisPriberelGlobValor(ref strRemplirTempBudgAct01Arg);
            }

            // Closes only when this call opened the base, using the same connection reference the
            // steps used.
            if (bOpenCloseDatabaseArg)
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTempBudgAct01Arg.strArg.strTbaSql);
        }
    }
}
