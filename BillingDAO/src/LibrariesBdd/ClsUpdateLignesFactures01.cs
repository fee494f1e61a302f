/*
 * Builds, without running it, the text of an EXECUTE call to procGIApresModifLigneFacture. The
 * values come from the public invoice line, invoice, category and mission records and three
 * boolean flags. Initialize must run before the builder, because it creates those records; the
 * caller then fills them and the flags and runs the returned statement elsewhere.
 */
using BillingDAO.Tables;
using Microsoft.VisualBasic;

namespace BillingDAO.LibrariesBdd
{
    public class ClsUpdateLignesFactures01
    {
        //---------------------------------------------------------------
        //-- PUBLICS
        //---------------------------------------------------------------
        public BillingDAO.Tables.StruTablesMission strTablesMission;
        public BillingDAO.Tables.TableLignesFactures strLfa;
        public BillingDAO.Tables.TableFactures strFac;
        public BillingDAO.Tables.TableCategorieFamille strCaf;
        /// <summary>
        /// The three flags are sent as integers through iRenvIntegerWithBoolean, in this order,
        /// near the end of the argument list.
        /// </summary>
        public bool gbSupprAnnexe;
        public bool gbSupprAcompte;
        public bool gbModifMontant;


        //---------------------------------------
        //  PROPERTY
        //---------------------------------------
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Keeps the shared objects: ArgumentsDAO supplies the user id, and ClassesDAO supplies the
        /// SQL formatting helpers.
        /// </summary>
        public ClsUpdateLignesFactures01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        //---------------------------------------------------------------
        //-- Fonctionction szExecProcGIUpdateInsertLignesFactures
        //-- Argument :
        //-- Valeur de retour :
        //-- Description : Execution Procédure de traitement
        //---------------------------------------------------------------
        public string szExecProcGIUpdateInsertLignesFactures(int lRenvNbreDecimalesDeviseEtrangereArg)
        {
            // Arguments are positional, so their order must match the procedure: user id, the
            // action text MAJ_LIGNE_FACT, the currency decimal count, the line and invoice record
            // numbers, then mission, category and line data, the three flags, and last the invoice
            // GUID, 33 values in all. Each helper gets true except the last, which gets false.
            // Texts are cut first: a 130-character label keeps its first 100 characters, and a
            // statistic code keeps its first 20. Quantity, unit price and VAT rate use 2 decimals,
            // the amount uses the currency count, and only the foreign-currency amount uses the
            // decimals passed in.
            return
                "EXECUTE procGIApresModifLigneFacture " + ClassesDAO.Library.szRenvChaineSQL(ArgumentsDAO.strArg.GetUserIdCoalaFrm(), true) +
                ClassesDAO.Library.szRenvChaineSQL("MAJ_LIGNE_FACT", true) +
                ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true) +
                ClassesDAO.Library.szRenvNbreSQLInteger(strLfa.vlLfaNoEnreg, true) +
                ClassesDAO.Library.szRenvNbreSQLInteger(strFac.vlFacNoEnreg, true) + // Numéro Enreg
                ClassesDAO.Library.szRenvNbreSQLInteger(null, true) +
                ClassesDAO.Library.szRenvNbreSQLInteger(strLfa.vlLfaRang, true) +
                ClassesDAO.Library.szRenvDateSQLSqlSrvr(null, true) +
                ClassesDAO.Library.szRenvNbreSQLInteger(null, true) +
                ClassesDAO.Library.szRenvChaineSQL(strTablesMission.strDosEntite.vszDosCodeDossier, true) +
                ClassesDAO.Library.szRenvChaineSQL(strTablesMission.strGrp.vszGrpCodeGroupe, true) +
                ClassesDAO.Library.szRenvChaineSQL(strTablesMission.strDosDossier.vszDosCodeDossier, true) +
                ClassesDAO.Library.szRenvChaineSQL(strTablesMission.strMic.vszMicCodeMission, true) +
                ClassesDAO.Library.szRenvChaineSQL(strTablesMission.strMic.vszMicLibelleMission, true) +
                ClassesDAO.Library.szRenvChaineSQL(strTablesMission.strMim.vszMimCodeMillesime, true) +
                ClassesDAO.Library.szRenvChaineSQL(strCaf.vszCafCodeCategorie, true) +
                ClassesDAO.Library.szRenvChaineSQL(Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strLfa.vszLfaCodeStatistique), 20), true) +
                ClassesDAO.Library.szRenvNbreSQLDouble(strLfa.vlfLfaMontantEnDeviseEtrangere, lRenvNbreDecimalesDeviseEtrangereArg, true, true) +
                ClassesDAO.Library.szRenvNbreSQLInteger(strLfa.vlLfaNumeroOrdre, true) +
                ClassesDAO.Library.szRenvChaineSQL(Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strLfa.vszLfaLibelle), 100), true) +
                ClassesDAO.Library.szRenvNbreSQLDouble(strLfa.vlfLfaNombre, 2, true, true) +
                ClassesDAO.Library.szRenvNbreSQLDouble(strLfa.vlfLfaPrixUnitaire, 2, true, true) +
                ClassesDAO.Library.szRenvNbreSQLDouble(strLfa.vlfLfaMontant, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true) +
                ClassesDAO.Library.szRenvChaineSQL(strLfa.vszLfaCompte, true) +
                ClassesDAO.Library.szRenvNbreSQLDouble(strLfa.vlfLfaTauxTVA, 2, true, true) +
                ClassesDAO.Library.szRenvNbreSQLInteger(strLfa.vlLfaNoEnregCof, true) +
                ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(gbSupprAnnexe), true) +
                ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(gbSupprAcompte), true) +
                ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(gbModifMontant), true) +
                ClassesDAO.Library.szRenvNbreSQLInteger(strFac.viFacLimiterFraisComplAuxFO_AC, true) +
                ClassesDAO.Library.szRenvChaineSQL(strLfa.vszLfaCodeSectionAnalytique, true) +
                ClassesDAO.Library.szRenvChaineSQL(strLfa.vszLfaRefGuidCof, true) +
                ClassesDAO.Library.szRenvChaineSQL(strFac.vszFacGuid, false);
        }

        //---------------------------------------------------------------
        //-- initialize
        //---------------------------------------------------------------
        public void Initialize()
        {
            // Creates empty records for the builder to read. Calling this again discards any
            // values the caller had set.
            strTablesMission = new BillingDAO.Tables.StruTablesMission();
            strLfa = new BillingDAO.Tables.TableLignesFactures();
            strFac = new BillingDAO.Tables.TableFactures();
            strCaf = new BillingDAO.Tables.TableCategorieFamille();
            // Unlike the three table records, the mission record gets its own Initialize call.
            strTablesMission.Initialize();
        }
    }
}
