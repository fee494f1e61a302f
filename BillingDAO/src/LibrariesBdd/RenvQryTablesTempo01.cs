/*
 * Builds SQL text that reads rows from tables and views named Temp… or viewTemp…, plus the Erreur
 * table. Each result is either returned as a string or, for the void methods, written as table
 * name, Where and Order By text into a StruQryForDtg. Almost every query limits a NoPoste column
 * to strArgArg.GetUserIdCoalaFrm() after passing it through ClassesDAO.Library.szRenvChaineSQL.
 * Most queries also add an application-code test, but only when that argument is not empty after
 * CopyLibrary.szNullVide. Many tables come as a pair: a szRenvQryWhere… method builds only the
 * Where fragment, optionally qualified by a prefix from szRenvAliasForRpt, and a szRenvQry… method
 * puts "Select * From" and the table name in front of it.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.Libraries;
using LanvaFen.Tools;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// The methods keep no state between calls; each builds its text from its arguments and the
    /// ClassesDAO helpers, so they can be called in any order.
    /// </summary>
    public class RenvQryTablesTempo01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to two helper sets used throughout. Library supplies szRenvChaineSQL,
        /// szRenvNbreSQLInteger, iRenvIntegerWithBoolean and the
        /// AjoutAndSqlWhereFrm/AjoutOrSqlWhereFrm joiners. CopyLibrary supplies szNullVide and
        /// lfNullZero, whose results decide which optional conditions get added.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Stores both references without checking them. If myClassesDAO is null, construction
        /// still succeeds, but every query method throws a NullReferenceException as soon as it
        /// reaches ClassesDAO.Library or ClassesDAO.CopyLibrary.
        /// </summary>
        public RenvQryTablesTempo01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }
        /// <summary>
        /// Unlike the Temp readers, this method always adds the application condition, even when
        /// vszCodeAppliArg is empty. With both flags true the text ends in "Order By errNoPoste,
        /// errNoEnreg DESC", and in SQL that DESC applies only to errNoEnreg. bDescArg has no
        /// effect when bWithOrderByArg is false.
        /// </summary>
        public string szRenvQryErreur(StruArg strArgArg, string vszCodeAppliArg, bool bWithOrderByArg, bool bDescArg)
        {
            // The parentheses around the conditional are required. Because + binds tighter than ?:
            // in C#, removing them would make the whole concatenation the condition operand.
            return "Select * From Erreur Where errNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false)
            + " And errCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeAppliArg, false)
            + (bWithOrderByArg ? " Order By errNoPoste, errNoEnreg" + (bDescArg ? " DESC" : "") : "");
        }
        /// <summary>
        /// Gives the prefix used to qualify column names. For example, "TempDossiers" becomes
        /// "TempDossiers.", while a value whose szNullVide result has length 0 becomes "".
        /// Strings.Len counts a null string as 0. The dot is added to szTableArg itself, not to the
        /// szNullVide result.
        /// </summary>
        public string szRenvAliasForRpt(string szTableArg)
        {
            return Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szTableArg)) > 0 ? szTableArg + "." : "";
        }
        /// <summary>
        /// The two optional filters are independent of each other. With an empty application code
        /// and an empty key, only the poste condition remains; a key alone still adds the tcvDcvCle
        /// test without any application test.
        /// </summary>
        public string szRenvQryTempDicoVal(StruArg strArgArg, string vszCodeApplicationArg, string vszCodeClefArg)
        {
            string szQryRenv = "Select * From TempDicoVal";
            szQryRenv += "  Where tcvNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tcvCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeClefArg) != "")
            {
                szQryRenv += " And tcvDcvCle = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeClefArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// The account condition depends only on bEnvoiParMailArg, never on whether
        /// vszCompteClientArg is empty. With the flag set, the account value is always appended
        /// after "trrCompteClient ="; with the flag clear, the account argument is ignored
        /// entirely.
        /// </summary>
        public string szRenvQryTempRelevesRelances(StruArg strArgArg, string vszCompteClientArg, bool bEnvoiParMailArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempRelevesRelances";
            szQryRenv += "  Where trrNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And trrCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            if (bEnvoiParMailArg)
            {
                szQryRenv += " And trrCompteClient = ";
                szQryRenv += ClassesDAO.Library.szRenvChaineSQL(vszCompteClientArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Only the poste condition applies: there is no application code parameter, so every
        /// TempLibelle row of the current poste comes back.
        /// </summary>
        public string szRenvQryTempLibelle(StruArg strArgArg)
        {
            return "Select * From TempLibelle Where" + "  tilNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// With an empty or null application code, the query returns the TempRIB rows of every
        /// application for this poste. With a code, it keeps only that application's rows.
        /// </summary>
        public string szRenvQryTempRIB(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempRIB Where tirNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tirCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// The ternary appends either the application condition or an empty string. This is the
        /// one-line form of the if-block used by the methods above, and gives the same text.
        /// </summary>
        public string szRenvQryTempImportMP100(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempImportMP100";
            szQryRenv += " " + "Where" + " " + "timNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "" ? " And timCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false) : "";
            return szQryRenv;
        }
        /// <summary>
        /// Here the application condition is added without any emptiness test, unlike the
        /// neighbouring methods. An empty or null vszCodeApplicationArg is therefore still handed
        /// to szRenvChaineSQL and compared with prtCodeApplication.
        /// </summary>
        public string szRenvQryTempProd(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempProd";
            szQryRenv += " " + "Where" + " " + "prtNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += " And prtCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            return szQryRenv;
        }
        /// <summary>
        /// Emptiness is judged by Strings.Len on the szNullVide result. Strings.Len returns 0 for
        /// both null and "", so either value skips the application filter.
        /// </summary>
        public string szRenvQryTempRegles(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempRegles";
            szQryRenv += " " + "Where" + " " + "trgNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg)) > 0)
            {
                szQryRenv += " And trgCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Same shape as the TempRegles reader, on the tqa-prefixed columns. Each Temp table uses
        /// its own three-letter column prefix, so adapting a method to another table means changing
        /// the table name and every column prefix together.
        /// </summary>
        public string szRenvQryTempHistoQualification(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempHistoQualification";
            szQryRenv += " " + "Where" + " " + "tqaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg)) > 0)
            {
                szQryRenv += " And tqaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempHistoDossier through its thd columns, keeping the current poste's rows and,
        /// when a code is given, only that application's rows.
        /// </summary>
        public string szRenvQryTempHistoDossier(StruArg strArgArg, string vszCodeApplicationArg) //TempHistoriqueDossier
        {
            string szQryRenv = "Select * From TempHistoDossier";
            szQryRenv += " " + "Where" + " " + "thdNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg)) > 0)
            {
                szQryRenv += " And thdCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Same pattern on TempHistoCollaborateur and its thc columns; an empty application code
        /// leaves the poste as the only condition.
        /// </summary>
        public string szRenvQryTempHistoCollaborateur(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempHistoCollaborateur";
            szQryRenv += " " + "Where" + " " + "thcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg)) > 0)
            {
                szQryRenv += " And thcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Filters TempMission on the mte-prefixed columns. The ternary form appends nothing when
        /// szNullVide gives "".
        /// </summary>
        public string szRenvQryTempMission(StruArg strArgArg, string vszCodeApplicationArg) //TempMission
        {
            string szQryRenv = "Select * From TempMission";
            szQryRenv += " " + "Where" + " " + "mteNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "" ? " And mteCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false) : "";
            return szQryRenv;
        }
        /// <summary>
        /// Filters TempFacture on tfa columns. szRenvQryWhereTempFacture further down builds the
        /// same conditions, but with an optional table prefix and a leading space instead of a full
        /// Select.
        /// </summary>
        public string szRenvQryTempFacture(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempFacture";
            szQryRenv += " " + "Where" + " " + "tfaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg)) > 0)
            {
                szQryRenv += " And tfaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempLigFacLibelle; its columns use the tfi prefix, which differs from the tfl
        /// prefix of TempLigneFacture.
        /// </summary>
        public string szRenvQryTempLigFacLibelle(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempLigFacLibelle";
            szQryRenv += " " + "Where" + " " + "tfiNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "" ? " And tfiCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false) : "";
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempFactureEcheancier through the tfe columns, using the same optional application
        /// test.
        /// </summary>
        public string szRenvQryTempFactureEcheancier(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempFactureEcheancier";
            szQryRenv += " " + "Where" + " " + "tfeNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "" ? " And tfeCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false) : "";
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempFactureTVA; the poste and application columns carry the tfv prefix.
        /// </summary>
        public string szRenvQryTempFactureTVA(StruArg strArgArg, string vszCodeApplicationArg)//TempFactureTauxTVA
        {
            string szQryRenv = "Select * From TempFactureTVA";
            szQryRenv += " " + "Where" + " " + "tfvNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "" ? " And tfvCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false) : "";
            return szQryRenv;
        }
        /// <summary>
        /// Returns only the Where part, and unlike most Where builders here it has no leading
        /// space. Callers must supply the separator themselves, as szRenvQryTempFactureMail does
        /// with the space after the table name.
        /// </summary>
        public string szRenvQryWhereTempFactureMail(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Where" + " " + "tfzNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "" ? " And tfzCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false) : "";
            return szQryRenv;
        }
        /// <summary>
        /// Produces "Select * From TempFactureMail Where tfzNoPoste = …", followed by the
        /// application condition when a code is supplied.
        /// </summary>
        public string szRenvQryTempFactureMail(StruArg strArgArg, string vszCodeApplicationArg)
        {
            return "Select * From TempFactureMail " + szRenvQryWhereTempFactureMail(strArgArg, vszCodeApplicationArg);
        }
        /// <summary>
        /// Reads TempLigneFactureImpr through its tfr columns, using the Strings.Len form of the
        /// empty test.
        /// </summary>
        public string szRenvQryTempLigneFactureImpr(StruArg strArgArg, string vszCodeApplicationArg) //TempLigneImprFacture
        {
            string szQryRenv = "Select * From TempLigneFactureImpr";
            szQryRenv += " " + "Where" + " " + "tfrNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg)) > 0)
            {
                szQryRenv += " And tfrCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempFactureAnnexe on the tfn columns; the application test is optional.
        /// </summary>
        public string szRenvQryTempFactureAnnexe(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempFactureAnnexe";
            szQryRenv += " " + "Where" + " " + "tfnNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "" ? " And tfnCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false) : "";
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempFactureImpr on the tfp columns, using the same optional application filter as
        /// the other invoice tables.
        /// </summary>
        public string szRenvQryTempFactureImpr(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempFactureImpr";
            szQryRenv += " " + "Where" + " " + "tfpNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg)) > 0)
            {
                szQryRenv += " And tfpCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempLigneFacture on the tfl columns, the same prefix that
        /// szRenvQryWhereTempLigneFacture qualifies with a table name.
        /// </summary>
        public string szRenvQryTempLigneFacture(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempLigneFacture";
            szQryRenv += " " + "Where" + " " + "tflNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "" ? " And tflCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false) : "";
            return szQryRenv;
        }
        /// <summary>
        /// Starts with a space so it can follow a table name directly. The application code and the
        /// customer account are each optional and independent; for example, an account with no code
        /// adds only the terCompteClient test after the poste test.
        /// </summary>
        public string szRenvQryWhereTempEditRelance(StruArg strArgArg, string vszCodeApplicationArg, string vszNoCompteClientArg)
        {
            string szQryRenv = " " + "Where" + " " + "terNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "" ? " And terCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false) : "";
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(vszNoCompteClientArg) != "" ? " And terCompteClient = " + ClassesDAO.Library.szRenvChaineSQL(vszNoCompteClientArg, false) : "";
            return szQryRenv;
        }
        /// <summary>
        /// When bOrderByArg is set, rows sort ascending on terLigneDateFacture, then descending on
        /// terMontantFacture within each date, because DESC applies only to the column it follows.
        /// </summary>
        public string szRenvQryTempEditRelance(StruArg strArgArg, string vszCodeApplicationArg, string vszNoCompteClientArg, bool bOrderByArg)
        {
            string szQryRenv = "Select * From TempEditRelance ";
            szQryRenv += szRenvQryWhereTempEditRelance(strArgArg, vszCodeApplicationArg, vszNoCompteClientArg);
            if (bOrderByArg)
            {
                szQryRenv += " Order By terLigneDateFacture, terMontantFacture DESC";
            }
            return szQryRenv;
        }
        /// <summary>
        /// szOrderByArg is inserted verbatim after "Order By", so it must already be valid SQL,
        /// such as "tcrDate, tcrCodeCollabo". An empty or null value, after szNullVide and
        /// Strings.Len, leaves the query unsorted.
        /// </summary>
        public string szRenvQryTempCtrlTemps(StruArg strArgArg, string vszCodeApplicationArg, string szOrderByArg)
        {
            string szQryRenv = "Select * From TempCtrlTemps ";
            szQryRenv += " " + "Where" + " " + "tcrNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tcrCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szOrderByArg)) > 0)
            {
                szQryRenv += " Order By " + szOrderByArg;
            }
            return szQryRenv;
        }
        /// <summary>
        /// With bWithWhereArg false, the result is a bare predicate that starts at the poste test,
        /// for a caller to join after conditions of its own. A non-empty alias prefixes both
        /// columns: alias "d" gives "d.tddNoPoste = …".
        /// </summary>
        public string szRenvQryWhereTempDevisDocumentFiliere(StruArg strArgArg, string szAliasTableArg, string vszCodeApplicationArg, bool bWithWhereArg)
        {
            string szQryRenv = bWithWhereArg ? " " + "Where" + " " : "";
            szQryRenv += (ClassesDAO.CopyLibrary.szNullVide(szAliasTableArg) != "" ? szAliasTableArg + "." : "") + "tddNoPoste = "
                       + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg)) > 0)
            {
                // The application test is joined through AjoutAndSqlWhereFrm, which takes the text
                // by reference and may change it before the column name is appended. Most other
                // methods here write a literal " And " instead.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryRenv);
                szQryRenv += (ClassesDAO.CopyLibrary.szNullVide(szAliasTableArg) != "" ? szAliasTableArg + "." : "") + "tddCodeApplication = "
                           + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        public string szRenvQryTempDevisDocumentFiliere(StruArg strArgArg, string vszCodeApplicationArg, string szOrderByArg)
        {
            string szQryRenv = "Select * From TempDevisDocumentFiliere ";
            // Passes null as the alias so columns stay unqualified, and true so the Where keyword
            // is included after the table name.
            szQryRenv += szRenvQryWhereTempDevisDocumentFiliere(strArgArg, null, vszCodeApplicationArg, true);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szOrderByArg)) > 0)
            {
                szQryRenv += " Order By " + szOrderByArg;
            }
            return szQryRenv;
        }
        /// <summary>
        /// The Where keyword sits in the base string, so the poste test is always present. The
        /// optional application test is joined through AjoutAndSqlWhereFrm, as in the
        /// TempDevisDocumentFiliere builder.
        /// </summary>
        public string szRenvQryTempFileListe(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * FROM TempFileListe" + " " + "Where" + " ";
            szQryRenv += "tieNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg)) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryRenv);
                szQryRenv += "tieCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempSyntheseDetaille for the current poste only; it takes no application
        /// parameter.
        /// </summary>
        public string szRenvQryTempSyntheseDetaille(StruArg strArgArg)
        {
            return "Select * From TempSyntheseDetaille " + "Where" + " " + "tydNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// The leading space lets szRenvQryTempMissions append this straight after the table name.
        /// The application code is an argument here, whereas RenvQryTempMissions and
        /// szRenvQryTempMissionsWithAliasesAndOrderBy read it from strArgConst.
        /// </summary>
        public string szRenvQryWhereTempMissions(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = " " + "Where" + " ";
            szQryRenv += "tmiNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "" ? " And tmiCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false) : "";
            return szQryRenv;
        }
        public string szRenvQryTempMissions(StruArg strArgArg, string vszCodeApplicationArg)
        {
            return "Select * From TempMissions " + szRenvQryWhereTempMissions(strArgArg, vszCodeApplicationArg);
        }
        /// <summary>
        /// With bWithTbbAfficherArg, IsNull(tbbAfficher, 0) turns a NULL flag into 0 before the
        /// comparison with the integer that iRenvIntegerWithBoolean gives for true. A row whose
        /// flag was never set is therefore compared as 0.
        /// </summary>
        public string szRenvQryTempBudgAct07(StruArg strArgArg, string vszCodeApplicationArg, bool bWithTbbAfficherArg)
        {
            string szQryRenv = "Select * From TempBudgAct07 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbbNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbbCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            if (bWithTbbAfficherArg)
            {
                szQryRenv += " And IsNull(tbbAfficher, 0) = ";
                szQryRenv += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// With bWithNoPosteArg false, no Where clause is emitted, strArgArg is not read, and the
        /// query returns TempChgtMisGrp rows of every poste.
        /// </summary>
        public string szRenvQryTempChgtMisGrp(StruArg strArgArg, bool bWithNoPosteArg)
        {
            string szQryRenv = "Select * From TempChgtMisGrp ";
            if (bWithNoPosteArg)
            {
                szQryRenv += "Where" + " ";
                szQryRenv += "tmgNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Columns are qualified with TempProduction., the same Where text that
        /// szRenvQryTempProductionWithAliases reuses.
        /// </summary>
        public string szRenvQryTempProduction(StruArg strArgArg, string vszCodeApplicationArg) //TempProduction
        {
            string szQryRenv = "Select * From TempProduction ";
            szQryRenv += "Where" + " ";
            szQryRenv += "TempProduction.tprNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "" ? " And TempProduction.tprCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false) : "";
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempMissionPrevi for the current poste with a table-qualified column; it has no
        /// application filter.
        /// </summary>
        public string szRenvQryTempMissionPrevi(StruArg strArgArg) //TempMissionPrevi
        {
            return "Select * From TempMissionPrevi " + "Where" + " " + "TempMissionPrevi.tpvNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// Reads TempProduction and renames each tpr_ column to a name with another prefix (pro,
        /// caf, grp, col, mis, mic), so tpr_dte comes back as proDate and tpr_col as
        /// colCodeCollabo. Code reading the result addresses the fields by those names. The Where
        /// part is identical to szRenvQryTempProduction.
        /// </summary>
        public string szRenvQryTempProductionWithAliases(StruArg strArgArg, string vszCodeApplicationArg)//TempProduction
        {
            string szQryRenv = "Select ";
            szQryRenv += "tpr_id_lig As proNoEnreg, ";
            szQryRenv += "tpr_dte As proDate, ";
            szQryRenv += "tpr_cat As cafCodeCategorie, ";
            szQryRenv += "tpr_ent As grpCodeEntite, ";
            szQryRenv += "tpr_grp As grpCodeGroupe, ";
            szQryRenv += "tpr_col As colCodeCollabo, ";
            szQryRenv += "tpr_dos As misCodeDossier, ";
            szQryRenv += "tpr_mis As micCodeMission, ";
            szQryRenv += "tpr_mil As misCodeMillesime, ";
            szQryRenv += "tpr_pie As proLieu, ";
            szQryRenv += "tpr_pro As proCodeProduit, ";
            szQryRenv += "tpr_lib As proLibelle, ";
            szQryRenv += "tpr_nbr As proNombre, ";
            szQryRenv += "tpr_dev As proNoEnregProTP, ";
            szQryRenv += "tpr_mt As proPrixRevientTotal, ";
            szQryRenv += "tpr_mtV As proPrixVenteTotal, ";
            szQryRenv += "tpr_tva As proMontantTVA_FM, ";
            szQryRenv += "tpr_ref_lig As proNoEnregLfa, ";
            szQryRenv += "tpr_nonF As proLigneNonFacturable, ";
            // The last select item ends in a space rather than a comma. Each fragment above
            // supplies its own separator, so an item added or removed in the middle must keep the
            // trailing ", ".
            szQryRenv += "tprProNoEnregMis, tprLibelleMission, tprNoEnregFac ";
            szQryRenv += "From TempProduction";
            szQryRenv += " " + "Where" + " ";
            szQryRenv += "TempProduction.tprNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "" ? " And TempProduction.tprCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false) : "";
            return szQryRenv;
        }
        /// <summary>
        /// The application code comes from strArgArg.strArgConst.vszCodeApplicationTmiFrm, not from
        /// a parameter. When lfNullZero of vlNoEnregTmiDebArg is positive, only records above it
        /// are kept; for example, 150 keeps rows with tmiNoEnreg 151 and higher and drops 150
        /// itself.
        /// </summary>
        public string szRenvQryTempMissionsWithAliasesAndOrderBy(StruArg strArgArg, int? vlNoEnregTmiDebArg)
        {
            string szQryRenv = "Select ";
            szQryRenv += "tmiMisCodeEntite As grpCodeEntite, ";
            szQryRenv += "tmiMisCodeGroupe As grpCodeGroupe, ";
            szQryRenv += "tmiMisCodeDossier As misCodeDossier, ";
            szQryRenv += "tmiMisCodeMission As micCodeMission, ";
            szQryRenv += "tmiMisCodeMillesime As misCodeMillesime, ";
            szQryRenv += "tmiMisLibelle As micLibelleMission, ";
            szQryRenv += "tmiMisNoEnregMis As misNoEnreg, ";
            szQryRenv += "tmiMisDateDebut As misDateDebut, ";
            szQryRenv += "tmiMisDateFin As misDateFin, ";
            szQryRenv += "tmiMisJourFacturation As miaJourFacturation, ";
            szQryRenv += "tmiMisModeValorisation, ";
            szQryRenv += "tmiMisVerrouillee As misVerrouillee, ";
            szQryRenv += "tmiMisTransferee As misTransferee, ";
            szQryRenv += "tmiMisCloture As misCloture, ";
            szQryRenv += "tmiMiaBudgetVerrouille As miaBudgetVerrouille, ";
            szQryRenv += "tmiMiaBudgetCloture As miaBudgetCloture, ";
            szQryRenv += "tmiMisModeReglement As miaModeReglement, ";
            szQryRenv += "tmiMisDelaiReglement As miaDelaiReglement, ";
            szQryRenv += "tmiMisDateReglement As miaDateReglement, ";
            szQryRenv += "tmiMisLimiterFraisComplAuxFO_AC As miaLimiterFraisComplAuxFO_AC, ";
            szQryRenv += "tmiMisTauxTVA As miaTauxTVA, ";
            szQryRenv += "tmiMisExpertMission As misExpertMission, ";
            szQryRenv += "tmiMisResponsableMission As misResponsableMission, ";
            szQryRenv += "tmiMisCollaborateurMission As misCollaborateurMission, ";
            szQryRenv += "tmiMisCollaborateur2Mission As misCollaborateur2Mission, ";
            szQryRenv += "tmiMisNoEnregAdr As miaNoEnregAdr, ";
            szQryRenv += "tmiMisInclureActiviteDansAdresse As miaInclureActiviteDansAdresse, ";
            szQryRenv += "tmiAdrAdresse1 As adrNomVoie, ";
            szQryRenv += "tmiAdrAdresse2 As adrAdresse2, ";
            szQryRenv += "tmiAdrAdresse3 As adrAdresse3, ";
            szQryRenv += "tmiAdrCodePostal As adrCodePostal, ";
            szQryRenv += "tmiAdrVille As adrVille, ";
            szQryRenv += "tmiNoEnregGrp As grpNoEnreg, ";
            szQryRenv += "tmiNoEnregMic As micNoEnreg, ";
            szQryRenv += "tmiLibelleGroupe As grpLibelle, ";
            // Columns listed without "As" keep their tmi names in the result, beside the renamed
            // ones.
            szQryRenv += "tmiLibelleDossier, tmiLibelleEntite, tmiNoEnreg, ";
            szQryRenv += "tmiNoPoste, tmiCodeApplication, tmiDelete, ";
            szQryRenv += "tmiMisGuidMis As misGuidMis, ";
            // tmiLibelleGroupe and tmiNoEnregGrp were already selected as grpLibelle and
            // grpNoEnreg. Listing them again here returns each value twice, once under each name.
            szQryRenv += "tmiLibelleGroupe, tmiNoEnregGrp, ";
            szQryRenv += "tmiMisDateDebutBudget, tmiMisDateFinBudget, tmiMisTypeGestionBudgetMission ";
            szQryRenv += "From TempMissions";
            szQryRenv += " " + "Where" + " ";
            szQryRenv += "tmiNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(strArgArg.strArgConst.vszCodeApplicationTmiFrm) != "")
            {
                szQryRenv += " And tmiCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.strArgConst.vszCodeApplicationTmiFrm, false);
            }
            if (ClassesDAO.CopyLibrary.lfNullZero(vlNoEnregTmiDebArg) > 0)
            {
                szQryRenv += " And tmiNoEnreg > " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregTmiDebArg, false);
            }
            // The sort is applied after the poste, application and start-record filters, on the
            // unrenamed source columns.
            szQryRenv += " Order By tmiMisCodeEntite, tmiMisCodeGroupe, tmiMisCodeDossier, tmiMisCodeMission, tmiMisCodeMillesime";
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempPeriodeFOAC for the current poste, with the column qualified by its table
        /// name.
        /// </summary>
        public string szRenvQryTempPeriodeFOAC(StruArg strArgArg)
        {
            return "Select * From TempPeriodeFOAC " + "Where" + " " + "TempPeriodeFOAC.tmpNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// Reads TempFOAC for the current poste; it has no application filter.
        /// </summary>
        public string szRenvQryTempFOAC(StruArg strArgArg)
        {
            return "Select * From TempFOAC " + "Where" + " " + "TempFOAC.tecNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// Assigns szTableName and szClauseWhere on strQryForDtgArg; the Where text has no leading
        /// space. szOrderBy is assigned only when bWithOrderByArg is true. Otherwise it is not
        /// written at all, so any value already in that field stays as it was.
        /// </summary>
        public void RenvQryTempEntGrpDos(StruArg strArgArg, StruQryForDtg strQryForDtgArg, bool bWithOrderByArg)
        {
            strQryForDtgArg.szTableName = "TempEntGrpDos";
            string szQryRenv = "Where" + " ";
            szQryRenv += "TempEntGrpDos.tedNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            strQryForDtgArg.szClauseWhere = szQryRenv;
            if (bWithOrderByArg)
            {
                strQryForDtgArg.szOrderBy = " Order By tedCodeEntite, tedCodeDossier, tedCodeGroupe ";
            }
        }
        /// <summary>
        /// The application code is read from strQryForDtgArg.vszCodeApplicationForTrm, so the
        /// caller must set it on the same argument before the call. szOrderBy is never written
        /// here.
        /// </summary>
        public void RenvQryTempRptMisRegles(StruArg strArgArg, StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "TempRptMisRegles";
            string szQryRenv = "Where" + " ";
            szQryRenv += "TempRptMisRegles.trmNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += ClassesDAO.CopyLibrary.szNullVide(strQryForDtgArg.vszCodeApplicationForTrm) != "" ? " And TempRptMisRegles.trmCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strQryForDtgArg.vszCodeApplicationForTrm, false) : "";
            strQryForDtgArg.szClauseWhere = szQryRenv;
        }
        /// <summary>
        /// Like RenvQryTempEntGrpDos, but it adds the application test from
        /// strArgConst.vszCodeApplicationTmiFrm when that value is not empty, and it never sets an
        /// Order By.
        /// </summary>
        public void RenvQryTempMissions(StruArg strArgArg, StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "TempMissions";
            string szQryRenv = "Where" + " ";
            szQryRenv += "TempMissions.tmiNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(strArgArg.strArgConst.vszCodeApplicationTmiFrm) != "")
            {
                szQryRenv += " And TempMissions.tmiCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.strArgConst.vszCodeApplicationTmiFrm, false);
            }
            strQryForDtgArg.szClauseWhere = szQryRenv;
        }
        /// <summary>
        /// The enum selects the display-flag filter. WithValueFalse keeps rows whose teeAfficher
        /// equals the integer for false or is NULL; WithValueTrue keeps only the integer for true;
        /// WithoutValue adds nothing. Because the switch has no default, any other enum value also
        /// adds nothing.
        /// </summary>
        public string szRenvQryWhereTempEspaceExpert01(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg, EnumValueFieldTeeAfficher enumValueFieldTeeAfficherArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "teeNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "teeCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            switch (enumValueFieldTeeAfficherArg)
            {
                case EnumValueFieldTeeAfficher.WithValueFalse:
                    // The parentheses keep the two tests on the flag together as one term after
                    // the poste and application conditions. The Is Null test is needed because, in
                    // SQL, a NULL flag never satisfies an equality test.
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += "(";
                    szQryRenv += szAlias + "teeAfficher = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    ClassesDAO.Library.AjoutOrSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += szAlias + "teeAfficher Is Null";
                    szQryRenv += ")";
                    break;
                case EnumValueFieldTeeAfficher.WithValueTrue:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += szAlias + "teeAfficher = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    break;
                case EnumValueFieldTeeAfficher.WithoutValue:
                    break;
            }
            return szQryRenv;
        }
        /// <summary>
        /// Qualifies the tdo columns with the prefix from szRenvAliasForRpt. With an empty
        /// szTableArg, as RenvQryTempDossiers passes, the text reads " Where tdoNoPoste = …".
        /// </summary>
        public string szRenvQryWhereTempDossiers(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tdoNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tdoCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Builds the TempLettreMission filter on tlm columns, with an optional table prefix and an
        /// optional application code.
        /// </summary>
        public string szRenvQryWhereTempLettreMission(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tlmNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tlmCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Where fragment for TempBalanceAgee on tpa columns; the leading space lets it follow the
        /// table name with no separator.
        /// </summary>
        public string szRenvQryWhereTempBalanceAgee(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tpaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tpaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Where fragment for TempPrixColl on txc columns, of the same shape as the other report
        /// fragments.
        /// </summary>
        public string szRenvQryWhereTempPrixColl(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "txcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "txcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Where fragment for TempGrandLivre on tve columns. It is separate from the TempGrdLivre
        /// fragments below, which use tgl columns.
        /// </summary>
        public string szRenvQryWhereTempGrandLivre(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tveNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tveCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Same tfa conditions as szRenvQryTempFacture, but qualified by szTableArg.
        /// szRenvQryViewTempFacture01 uses it to filter a view that exposes these columns.
        /// </summary>
        public string szRenvQryWhereTempFacture(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tfaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tfaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Where fragment for TempLigneFacture on tfl columns, with an optional table prefix.
        /// </summary>
        public string szRenvQryWhereTempLigneFacture(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tflNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tflCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Where fragment for TempEnCours on tcs columns.
        /// </summary>
        public string szRenvQryWhereTempEnCours(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tcsNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tcsCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Where fragment for TempFactuCompta on tuo columns.
        /// </summary>
        public string szRenvQryWhereTempFactuCompta(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tuoNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tuoCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Where fragment for TempBudgAct24 on tgk columns.
        /// </summary>
        public string szRenvQryWhereTempBudgAct24(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tgkNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tgkCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Two independent switches follow the poste and application tests. The first handles the
        /// truAfficher flag like the other Afficher filters. The second handles
        /// truPrixDeVenteBudgeteSurLeDossier: WithValueDiffZero keeps nonzero values,
        /// WithValueEgaleZero groups a test on the value with an Is Null test, and WithoutValue
        /// adds nothing.
        /// </summary>
        public string szRenvQryWhereTempRptProdUser(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg, EnumValueFieldTruAfficher enumValueFieldTruAfficherArg, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier enumValueFieldTruPrixDeVenteBudgeteSurLeDossierArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "truNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "truCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            switch (enumValueFieldTruAfficherArg)
            {
                case EnumValueFieldTruAfficher.WithValueFalse:
                    // Parenthesised for the same reason as in the TempEspaceExpert01 filter: the
                    // NULL case has to stay tied to the flag test.
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += "(";
                    szQryRenv += szAlias + "truAfficher = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    ClassesDAO.Library.AjoutOrSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += szAlias + "truAfficher Is Null";
                    szQryRenv += ")";
                    break;
                case EnumValueFieldTruAfficher.WithValueTrue:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += szAlias + "truAfficher = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    break;
                case EnumValueFieldTruAfficher.WithoutValue:
                    break;
            }
            switch (enumValueFieldTruPrixDeVenteBudgeteSurLeDossierArg)
            {
                case EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithValueEgaleZero:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += "(";
                    szQryRenv += szAlias + "truPrixDeVenteBudgeteSurLeDossier = 0"
                               + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    ClassesDAO.Library.AjoutOrSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += szAlias + "truPrixDeVenteBudgeteSurLeDossier Is Null";
                    szQryRenv += ")";
                    break;
                case EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithValueDiffZero:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref  szQryRenv);
                    // In SQL, a comparison with NULL is never true, so "<> 0" also drops rows
                    // where the price is NULL.
                    szQryRenv += szAlias + "truPrixDeVenteBudgeteSurLeDossier <> 0";
                    break;
                case EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue:
                    break;
            }
            return szQryRenv;
        }
        /// <summary>
        /// There is no application parameter: only the poste test and the tpiAfficher choice make
        /// up the clause, and WithoutValue leaves the poste test alone.
        /// </summary>
        public string szRenvQryWhereTempPortefClient(StruArg strArgArg, string szTableArg, EnumValueFieldTpiAfficher enumValueFieldTpiAfficherArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tpiNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            switch (enumValueFieldTpiAfficherArg)
            {
                case EnumValueFieldTpiAfficher.WithValueFalse:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += "(";
                    szQryRenv += szAlias + "tpiAfficher = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    ClassesDAO.Library.AjoutOrSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += szAlias + "tpiAfficher Is Null";
                    szQryRenv += ")";
                    break;
                case EnumValueFieldTpiAfficher.WithValueTrue:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += szAlias + "tpiAfficher = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    break;
                case EnumValueFieldTpiAfficher.WithoutValue:
                    break;
            }
            return szQryRenv;
        }
        /// <summary>
        /// Where fragment for TempTravEnCours on ttc columns; only the poste is tested.
        /// </summary>
        public string szRenvQryWhereTempTravEnCours(StruArg strArgArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            return " " + "Where" + " " + szAlias + "ttcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// Poste-only Where fragment for TempTrvEnCoursSimp on tts columns.
        /// </summary>
        public string szRenvQryWhereTempTrvEnCoursSimp(StruArg strArgArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            return " " + "Where" + " " + szAlias + "ttsNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// Poste-only Where fragment for TempObligationLegale on tol columns.
        /// </summary>
        public string szRenvQryWhereTempObligationLegale(StruArg strArgArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            return " " + "Where" + " " + szAlias + "tolNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// The application code comes before the table name in this parameter list, the reverse of
        /// most Where builders above. Callers passing positional string arguments must keep this
        /// order, or the code would end up used as the prefix.
        /// </summary>
        public string szRenvQryWhereTempBudgAct10(StruArg strArgArg, string vszCodeApplicationArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tubNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tubCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Poste-only Where fragment for TempBalAlertGrpe on tbg columns.
        /// </summary>
        public string szRenvQryWhereTempBalAlertGrpe(StruArg strArgArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            return " " + "Where" + " " + szAlias + "tbgNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// Poste-only Where fragment for TempCompCA on tcc columns.
        /// </summary>
        public string szRenvQryWhereTempCompCA(StruArg strArgArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            return " " + "Where" + " " + szAlias + "tccNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// Like szRenvQryWhereTempBudgAct10, it takes the application code before the table name.
        /// </summary>
        public string szRenvQryWhereTempSvTempsColl(StruArg strArgArg, string vszCodeApplicationArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tscNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tscCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Poste-only Where fragment for TempSvFact on tsa columns.
        /// </summary>
        public string szRenvQryWhereTempSvFact(StruArg strArgArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            return " " + "Where" + " " + szAlias + "tsaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// The " And " is written as literal text rather than through AjoutAndSqlWhereFrm, while
        /// the join inside the WithValueFalse group still uses AjoutOrSqlWhereFrm. The enum chooses
        /// the tgcOrigTgl test in the same way as the Afficher enums.
        /// </summary>
        public string szRenvQryWhereTempGrandLivCollMois(StruArg strArgArg, string szTableArg, EnumValueFieldTgcOrigTgl enumValueFieldTgcOrigTglArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tgcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            switch (enumValueFieldTgcOrigTglArg)
            {
                case EnumValueFieldTgcOrigTgl.WithValueFalse:
                    szQryRenv += " " + "And" + " ";
                    szQryRenv += "(";
                    szQryRenv += szAlias + "tgcOrigTgl = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    ClassesDAO.Library.AjoutOrSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += szAlias + "tgcOrigTgl Is Null";
                    szQryRenv += ")";
                    break;
                case EnumValueFieldTgcOrigTgl.WithValueTrue:
                    szQryRenv += " " + "And" + " " + szAlias + "tgcOrigTgl = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    break;
                case EnumValueFieldTgcOrigTgl.WithoutValue:
                    break;
            }
            return szQryRenv;
        }
        /// <summary>
        /// Poste-only Where fragment for TempGrdLivColSyn on tsn columns.
        /// </summary>
        public string szRenvQryWhereTempGrdLivColSyn(StruArg strArgArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            return " " + "Where" + " " + szAlias + "tsnNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// Poste-only Where fragment for TempBalAlerte on teb columns.
        /// </summary>
        public string szRenvQryWhereTempBalAlerte(StruArg strArgArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            return " " + "Where" + " " + szAlias + "tebNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// Base poste filter for TempGrdLivre. The two private builders below extend it with a
        /// not-null test for the report variants.
        /// </summary>
        public string szRenvQryWhereTempGrdLivre(StruArg strArgArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            return " " + "Where" + " " + szAlias + "tglNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// The not-null test always names TempGrdLivre.tglCodeMission, whatever szTableArg is,
        /// while the poste test before it uses szTableArg's prefix.
        /// </summary>
        private string szRenvQryWhereRptGrdLivMiss(StruArg strArgArg, string szTableArg)
        {
            return szRenvQryWhereTempGrdLivre(strArgArg, szTableArg) + " " + "And" + " TempGrdLivre.tglCodeMission Is Not Null";
        }
        /// <summary>
        /// Same as the mission variant, but it requires tglCodeCollabo to be present.
        /// </summary>
        private string szRenvQryWhereRptGrdLivColl(StruArg strArgArg, string szTableArg)
        {
            return szRenvQryWhereTempGrdLivre(strArgArg, szTableArg) + " " + "And" + " TempGrdLivre.tglCodeCollabo Is Not Null";
        }
        /// <summary>
        /// Picks the Where text by report type. General gives only the poste test, Collaborateur
        /// adds tglCodeCollabo Is Not Null, and Mission adds tglCodeMission Is Not Null. Any other
        /// value yields "", so the query has no Where clause and reads every poste's rows.
        /// </summary>
        public string szRenvQryWhereTempGrdLivreForRpt(StruArg strArgArg, string szTableArg, EnumRptTypeGrandLivre enumRptTypeGrandLivreArg)
        {
            szRenvAliasForRpt(szTableArg);
            string szQryRenv;
            switch (enumRptTypeGrandLivreArg)
            {
                case EnumRptTypeGrandLivre.General: szQryRenv = szRenvQryWhereTempGrdLivre(strArgArg, szTableArg); break;
                case EnumRptTypeGrandLivre.Collaborateur: szQryRenv = szRenvQryWhereRptGrdLivColl(strArgArg, szTableArg); break;
                case EnumRptTypeGrandLivre.Mission: szQryRenv = szRenvQryWhereRptGrdLivMiss(strArgArg, szTableArg); break;
                default: szQryRenv = ""; break;
            }
            return szQryRenv;
        }
        /// <summary>
        /// For Mission, the result is "Select * From TempGrdLivre Where TempGrdLivre.tglNoPoste = …
        /// And TempGrdLivre.tglCodeMission Is Not Null".
        /// </summary>
        public string szRenvQryTempGrdLivreForRpt(StruArg strArgArg, EnumRptTypeGrandLivre enumRptTypeGrandLivreArg)
        {
            string szTableName = "TempGrdLivre";
            return "Select * From TempGrdLivre" + szRenvQryWhereTempGrdLivreForRpt(strArgArg, szTableName, enumRptTypeGrandLivreArg);
        }
        /// <summary>
        /// Poste-only Where fragment for TempPerfColl on tpc columns.
        /// </summary>
        public string szRenvQryWhereTempPerfColl(StruArg strArgArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            return " " + "Where" + " " + szAlias + "tpcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// The tpfAfficher choice works as in the other Afficher filters, with no application test
        /// in front of it.
        /// </summary>
        public string szRenvQryWhereTempPerfFact(StruArg strArgArg, string szTableArg, EnumValueFieldTpfAfficher enumValueFieldTpfAfficherArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tpfNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            switch (enumValueFieldTpfAfficherArg)
            {
                case EnumValueFieldTpfAfficher.WithValueFalse:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += "(";
                    szQryRenv += szAlias + "tpfAfficher = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    ClassesDAO.Library.AjoutOrSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += szAlias + "tpfAfficher Is Null";
                    szQryRenv += ")";
                    break;
                case EnumValueFieldTpfAfficher.WithValueTrue:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref  szQryRenv);
                    szQryRenv += szAlias + "tpfAfficher = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    break;
                case EnumValueFieldTpfAfficher.WithoutValue:
                    break;
            }
            return szQryRenv;
        }
        /// <summary>
        /// Poste-only Where fragment for TempSynthese on tsy columns.
        /// </summary>
        public string szRenvQryWhereTempSynthese(StruArg strArgArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            return " " + "Where" + " " + szAlias + "tsyNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// Same trm conditions that RenvQryTempRptMisRegles stores in StruQryForDtg, but here the
        /// application code is a parameter and the text is returned.
        /// </summary>
        public string szRenvQryWhereTempRptMisRegles(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "trmNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "trmCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Passes the table name as the prefix, so the columns come out as
        /// TempRptMisRegles.trmNoPoste and TempRptMisRegles.trmCodeApplication.
        /// </summary>
        public string szRenvQryTempRptMisRegles(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szTableName = "TempRptMisRegles";
            return "Select * From TempRptMisRegles" + szRenvQryWhereTempRptMisRegles(strArgArg, szTableName, vszCodeApplicationArg);
        }
        /// <summary>
        /// Where fragment for TempFraisMission on tfm columns, with an optional prefix and
        /// application code.
        /// </summary>
        public string szRenvQryWhereTempFraisMission(StruArg strArgArg, string szTableArg, string vszCodeApplicationArg)
        {
            string szQryRenv;
            string szAlias = szRenvAliasForRpt(szTableArg);
            szQryRenv = " " + "Where" + " " + szAlias + "tfmNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tfmCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Filters the view with the TempFacture Where builder, so the view must expose the
        /// tfaNoPoste and tfaCodeApplication columns.
        /// </summary>
        public string szRenvQryViewTempFacture01(StruArg strArgArg, string szCodeAppliArg)
        {
            return "Select * From ViewTempFacture01 " + szRenvQryWhereTempFacture(strArgArg, "viewTempFacture01", szCodeAppliArg);
        }
        /// <summary>
        /// Passes both enum choices through to the Where builder, so a caller controls the display
        /// filter and the budgeted-price filter independently.
        /// </summary>
        public string szRenvQryTempRptProdUser(StruArg strArgArg, string szCodeAppliArg, EnumValueFieldTruAfficher enumValueFieldTruAfficherArg, 
            EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier enumValueFieldTruPrixDeVenteBudgeteSurLeDossierArg)
        {
            return "Select * From TempRptProdUser " + szRenvQryWhereTempRptProdUser(strArgArg, "TempRptProdUser", szCodeAppliArg, enumValueFieldTruAfficherArg, enumValueFieldTruPrixDeVenteBudgeteSurLeDossierArg);
        }
        /// <summary>
        /// Passes the table name as the prefix, which qualifies both tfm columns.
        /// </summary>
        public string szRenvQryTempFraisMission(StruArg strArgArg, string vszCodeApplicationArg)
        {
            return "Select * From TempFraisMission"
            + szRenvQryWhereTempFraisMission(strArgArg, "TempFraisMission", vszCodeApplicationArg);
        }
        /// <summary>
        /// The table name is held in one local, used for both the From clause and the prefix, so
        /// the two cannot differ.
        /// </summary>
        public string szRenvQryTempPortefClient(StruArg strArgArg, EnumValueFieldTpiAfficher enumValueFieldTpiAfficherArg)//TempPortefeuilleClient
        {
            string szTable = "TempPortefClient";
            return "Select * From " + szTable + szRenvQryWhereTempPortefClient(strArgArg, szTable, enumValueFieldTpiAfficherArg);
        }
        /// <summary>
        /// Reads TempMisModif on tmm columns; an empty application code after szNullVide drops the
        /// application test.
        /// </summary>
        public string szRenvQryTempMisModif(StruArg strArgArg, string vszCodeApplicationArg) //TempMisModif 
        {
            string szQryRenv = "Select * From TempMisModif " + "Where" + " ";
            szQryRenv += "tmmNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg)) > 0)
            {
                szQryRenv += " And tmmCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempCollabo on tco columns, with the same optional application filter.
        /// </summary>
        public string szRenvQryTempCollabo(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempCollabo " + "Where" + " ";
            szQryRenv += "tcoNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg)) > 0)
            {
                szQryRenv += " And tcoCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempDevisLM; its columns carry the tcp prefix.
        /// </summary>
        public string szRenvQryTempDevisLM(StruArg strArgArg, string vszCodeApplicationArg) //TempDevisLm
        {
            string szQryRenv = "Select * From TempDevisLM " + "Where" + " ";
            szQryRenv += "tcpNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg)) > 0)
            {
                szQryRenv += " And tcpCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Passes "" as the table, so szRenvAliasForRpt gives no prefix. The stored Where text
        /// therefore starts with a space and unqualified tdo columns.
        /// </summary>
        public void RenvQryTempDossiers(StruArg strArgArg, StruQryForDtg strQryForDtgArg, string vszCodeApplicationArg)
        {
            strQryForDtgArg.szTableName = "TempDossiers";
            string szQryRenv = szRenvQryWhereTempDossiers(strArgArg, "", vszCodeApplicationArg);
            strQryForDtgArg.szClauseWhere = szQryRenv;
        }
        /// <summary>
        /// Same conditions as szRenvQryTempCtrlTemps without any Order By. The result is stored in
        /// strQryForDtgArg instead of being returned, and the Where text has no leading space.
        /// </summary>
        public void RenvQryTempCtrlTemps(StruArg strArgArg, StruQryForDtg strQryForDtgArg, string vszCodeApplicationArg)
        {
            strQryForDtgArg.szTableName = "TempCtrlTemps";
            string szQryRenv = "Where" + " ";
            szQryRenv += "tcrNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tcrCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            strQryForDtgArg.szClauseWhere = szQryRenv;
        }
        /// <summary>
        /// Reads TempSvTempsEntGrp for the current poste only.
        /// </summary>
        public string szRenvQryTempSvTempsEntGrp(StruArg strArgArg)
        {
            return "Select * From TempSvTempsEntGrp Where tstNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// szOrderByArg goes through Strings.Len directly, without szNullVide. A null value counts
        /// as length 0, and the text is otherwise inserted verbatim after "Order By".
        /// </summary>
        public string szRenvQryTempBudgAct01(StruArg strArgArg, string vszCodeApplicationArg, string szOrderByArg)
        {
            string szQryRenv = "Select * From TempBudgAct01 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "TempBudgAct01.tbaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + "TempBudgAct01.tbaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            if (Strings.Len(szOrderByArg) > 0)
            {
                szQryRenv += " " + "Order By" + " " + szOrderByArg;
            }
            return szQryRenv;
        }
        /// <summary>
        /// Uses the tbc Where builder below with the table name as prefix, giving "Select * From
        /// TempBudgAct02 Where TempBudgAct02.tbcNoPoste = …".
        /// </summary>
        public string szRenvQryTempBudgAct02(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szTableName = "TempBudgAct02";
            return "Select * From TempBudgAct02" + szRenvQryWhereTempBudgAct02(strArgArg, vszCodeApplicationArg, szTableName);
        }
        /// <summary>
        /// Takes the application code before the table name, like the BudgAct10 builder.
        /// </summary>
        public string szRenvQryWhereTempBudgAct02(StruArg strArgArg, string vszCodeApplicationArg, string szTableArg)
        {
            string szAlias = szRenvAliasForRpt(szTableArg);
            string szQryRenv = " " + "Where" + " " + szAlias + "tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// With bCalendCollArg, IsNull turns a NULL tbtCalendrierCollaborateur into 0 before the
        /// comparison with the integer for false, so unset rows are compared as 0.
        /// </summary>
        public string szRenvQryTempBudgAct03(StruArg strArgArg, string vszCodeApplicationArg, bool bCalendCollArg)
        {
            string szQryRenv = "Select * From TempBudgAct03 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "TempBudgAct03.tbtNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And TempBudgAct03.tbtCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            if (bCalendCollArg)
            {
                szQryRenv += " " + "And" + " ";
                szQryRenv += "IsNull(TempBudgAct03.tbtCalendrierCollaborateur, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempBudgAct04 on tbq columns, the prefix shared by the viewTempBudgAct04_02 to _04
        /// readers below.
        /// </summary>
        public string szRenvQryTempBudgAct04(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempBudgAct04 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbqNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbqCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempBudgAct05 on tbu columns, the prefix shared by the viewTempBudgAct05 readers.
        /// </summary>
        public string szRenvQryTempBudgAct05(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempBudgAct05 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbuNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbuCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempBudgAct06 on tbd columns, the prefix shared by the viewTempBudgAct06 readers.
        /// </summary>
        public string szRenvQryTempBudgAct06(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempBudgAct06 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbdNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbdCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Both conditions are always emitted, and the application test has no emptiness check.
        /// bWithAliasTableNameArg adds the fixed prefix "TempBudgAct12.". bWithWhereArg false drops
        /// the keyword so the text can follow an existing condition. With both flags true the
        /// result is " Where TempBudgAct12.tucNoPoste = … And TempBudgAct12.tucCodeApplication =
        /// …".
        /// </summary>
        public string szRenvWhereTucNoPosteCodeApplication(StruArg strArgArg, string szCodeApplicationArg, bool bWithWhereArg, bool bWithAliasTableNameArg)
        {
            string szAlias = bWithAliasTableNameArg ? "TempBudgAct12." : "";
            string szQryRenv = "";
            if (bWithWhereArg)
            {
                szQryRenv += " " + "Where" + " ";
            }
            szQryRenv += szAlias + "tucNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQryRenv += " " + "And" + " ";
            szQryRenv += szAlias + "tucCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(szCodeApplicationArg, false);
            return szQryRenv;
        }
        /// <summary>
        /// Calls the builder with both flags true. szOrderByArg is checked with Strings.Len only
        /// and inserted verbatim.
        /// </summary>
        public string szRenvQryTempBudgAct12(StruArg strArgArg, string vszCodeApplicationArg, string szOrderByArg)
        {
            string szQryRenv = "Select * From TempBudgAct12 ";
            szQryRenv += szRenvWhereTucNoPosteCodeApplication(strArgArg, vszCodeApplicationArg, true, true);
            if (Strings.Len(szOrderByArg) > 0)
            {
                szQryRenv += " " + "Order By" + " " + szOrderByArg;
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempBudgAct13 on tga columns, the same prefix that viewTempBudgAct04_01 is
        /// filtered on.
        /// </summary>
        public string szRenvQryTempBudgAct13(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempBudgAct13 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tgaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tgaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempBudgAct25 on tbl columns, with an optional application filter.
        /// </summary>
        public string szRenvQryTempBudgAct25(StruArg strArgArg, string vszCodeApplicationArg) //TempBudgAct25
        {
            string szQryRenv = "Select * From TempBudgAct25 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tblNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tblCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempBudgAct26 on tbn columns.
        /// </summary>
        public string szRenvQryTempBudgAct26(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempBudgAct26 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbnNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbnCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempBudgAct27 on tby columns.
        /// </summary>
        public string szRenvQryTempBudgAct27(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempBudgAct27 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbyNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbyCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempBudgAct28 on tbf columns.
        /// </summary>
        public string szRenvQryTempBudgAct28(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempBudgAct28 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbfNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbfCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// The view is filtered on tga-prefixed columns rather than tbq ones, unlike the other
        /// viewTempBudgAct04 readers.
        /// </summary>
        public string szRenvQryviewTempBudgAct04_01(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From viewTempBudgAct04_01 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tgaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tgaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Beyond the poste and optional application tests, it always requires timTransfertMP100 to
        /// equal the integer for true. A NULL transfer flag therefore never matches.
        /// </summary>
        public string szRenvQryWhereViewTempImportMP100_03(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = " " + "Where" + " ";
            szQryRenv += "timNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And timCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            szQryRenv += " And timTransfertMP100 = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            return szQryRenv;
        }
        /// <summary>
        /// Where fragment on tem columns, with a leading space and the usual optional application
        /// test.
        /// </summary>
        public string szRenvQryWhereViewTempExportMP100(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = " " + "Where" + " ";
            szQryRenv += "temNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And temCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Adds the view name in front of the Where builder above, so the transfer-flag condition
        /// always applies.
        /// </summary>
        public string szRenvQryViewTempImportMP100_03(StruArg strArgArg, string vszCodeApplicationArg)
        {
            return "Select * From viewTempImportMP100_03 " + szRenvQryWhereViewTempImportMP100_03(strArgArg, vszCodeApplicationArg);
        }
        /// <summary>
        /// Filters viewTempBudgAct04_02 on the tbq columns of TempBudgAct04.
        /// </summary>
        public string szRenvQryviewTempBudgAct04_02(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From viewTempBudgAct04_02 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbqNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbqCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Same tbq filter, applied to viewTempBudgAct04_03.
        /// </summary>
        public string szRenvQryviewTempBudgAct04_03(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From viewTempBudgAct04_03 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbqNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbqCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Same tbq filter, applied to viewTempBudgAct04_04.
        /// </summary>
        public string szRenvQryviewTempBudgAct04_04(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From viewTempBudgAct04_04 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbqNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbqCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Filters viewTempBudgAct05_01 on the tbu columns of TempBudgAct05.
        /// </summary>
        public string szRenvQryviewTempBudgAct05_01(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From viewTempBudgAct05_01 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbuNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbuCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Same tbu filter, applied to viewTempBudgAct05_02.
        /// </summary>
        public string szRenvQryviewTempBudgAct05_02(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From viewTempBudgAct05_02 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbuNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbuCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Filters viewTempBudgAct06_01 on the tbd columns of TempBudgAct06.
        /// </summary>
        public string szRenvQryviewTempBudgAct06_01(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From viewTempBudgAct06_01 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbdNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbdCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Same tbd filter, applied to viewTempBudgAct06_02.
        /// </summary>
        public string szRenvQryviewTempBudgAct06_02(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From viewTempBudgAct06_02 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbdNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbdCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Filters viewTempBudgAct01_07 on the tba columns of TempBudgAct01, without the table
        /// qualifier that szRenvQryTempBudgAct01 uses.
        /// </summary>
        public string szRenvQryviewTempBudgAct01_07(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From viewTempBudgAct01_07 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tbaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tbaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// The table name serves both as the From target and as the column prefix, giving "Select *
        /// From TempTravEnCours Where TempTravEnCours.ttcNoPoste = …".
        /// </summary>
        public string szRenvQryTempTravEnCours(StruArg strArgArg)
        {
            string szTableName = "TempTravEnCours";
            return "Select * From " + szTableName + szRenvQryWhereTempTravEnCours(strArgArg, szTableName);
        }
        /// <summary>
        /// The Where builder is given "TempSynthese" as prefix, so the tsy column is
        /// table-qualified.
        /// </summary>
        public string szRenvQryTempSynthese(StruArg strArgArg)
        {
            string szTableName = "TempSynthese";
            return "Select * From TempSynthese" + szRenvQryWhereTempSynthese(strArgArg, szTableName);
        }
        /// <summary>
        /// Wraps the TempPerfColl Where builder, which tests only the poste.
        /// </summary>
        public string szRenvQryTempPerfColl(StruArg strArgArg)
        {
            string szTableName = "TempPerfColl";
            return "Select * From TempPerfColl" + szRenvQryWhereTempPerfColl(strArgArg, szTableName);
        }
        /// <summary>
        /// Passes the display-flag choice through; WithoutValue yields the poste test alone.
        /// </summary>
        public string szRenvQryTempPerfFact(StruArg strArgArg, EnumValueFieldTpfAfficher enumValueFieldTpfAfficherArg)
        {
            string szTableName = "TempPerfFact";
            return "Select * From TempPerfFact" + szRenvQryWhereTempPerfFact(strArgArg, szTableName, enumValueFieldTpfAfficherArg);
        }
        /// <summary>
        /// Wraps the TempTrvEnCoursSimp Where builder with the table name as prefix.
        /// </summary>
        public string szRenvQryTempTrvEnCoursSimp(StruArg strArgArg)
        {
            string szTableName = "TempTrvEnCoursSimp";
            return "Select * From TempTrvEnCoursSimp" + szRenvQryWhereTempTrvEnCoursSimp(strArgArg, szTableName);
        }
        /// <summary>
        /// Note the argument order: the application code comes before the table name, matching that
        /// builder's parameter list.
        /// </summary>
        public string szRenvQryTempSvTempsColl(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szTableName = "TempSvTempsColl";
            return "Select * From TempSvTempsColl" + szRenvQryWhereTempSvTempsColl(strArgArg, vszCodeApplicationArg, szTableName);
        }
        /// <summary>
        /// Wraps the TempCompCA Where builder; there is no application filter.
        /// </summary>
        public string szRenvQryTempCompCA(StruArg strArgArg)
        {
            string szTableName = "TempCompCA";
            return "Select * From TempCompCA" + szRenvQryWhereTempCompCA(strArgArg, szTableName);
        }
        /// <summary>
        /// The table name is reused as prefix, so each tee column in the result is qualified with
        /// TempEspaceExpert01.
        /// </summary>
        public string szRenvQryTempEspaceExpert01(StruArg strArgArg, string vszCodeApplicationArg, EnumValueFieldTeeAfficher enumValueFieldTeeAfficherArg)
        {
            string szTableName = "TempEspaceExpert01";
            return "Select * From TempEspaceExpert01" + szRenvQryWhereTempEspaceExpert01(strArgArg, szTableName, vszCodeApplicationArg, enumValueFieldTeeAfficherArg);
        }
        /// <summary>
        /// Unlike RenvQryTempDossiers, it qualifies the tdo columns with TempDossiers.
        /// </summary>
        public string szRenvQryTempDossiers(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szTableName = "TempDossiers";
            return "Select * From TempDossiers" + szRenvQryWhereTempDossiers(strArgArg, szTableName, vszCodeApplicationArg);
        }
        /// <summary>
        /// Wraps the TempBalanceAgee Where builder with a table prefix and an optional application
        /// code.
        /// </summary>
        public string szRenvQryTempBalanceAgee(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szTableName = "TempBalanceAgee";
            return "Select * From TempBalanceAgee" + szRenvQryWhereTempBalanceAgee(strArgArg, szTableName, vszCodeApplicationArg);
        }
        /// <summary>
        /// Wraps the TempPrixColl Where builder with a table prefix.
        /// </summary>
        public string szRenvQryTempPrixColl(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szTableName = "TempPrixColl";
            return "Select * From TempPrixColl" + szRenvQryWhereTempPrixColl(strArgArg, szTableName, vszCodeApplicationArg);
        }
        /// <summary>
        /// Wraps the TempGrandLivre Where builder on tve columns.
        /// </summary>
        public string szRenvQryTempGrandLivre(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szTableName = "TempGrandLivre";
            return "Select * From TempGrandLivre" + szRenvQryWhereTempGrandLivre(strArgArg, szTableName, vszCodeApplicationArg);
        }
        /// <summary>
        /// Wraps the TempEnCours Where builder on tcs columns.
        /// </summary>
        public string szRenvQryTempEnCours(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szTableName = "TempEnCours";
            return "Select * From TempEnCours" + szRenvQryWhereTempEnCours(strArgArg, szTableName, vszCodeApplicationArg);
        }
        /// <summary>
        /// Wraps the TempFactuCompta Where builder on tuo columns.
        /// </summary>
        public string szRenvQryTempFactuCompta(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szTableName = "TempFactuCompta";
            return "Select * From TempFactuCompta" + szRenvQryWhereTempFactuCompta(strArgArg, szTableName, vszCodeApplicationArg);
        }
        /// <summary>
        /// Wraps the TempLettreMission Where builder on tlm columns.
        /// </summary>
        public string szRenvQryTempLettreMission(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szTableName = "TempLettreMission";
            return "Select * From TempLettreMission" + szRenvQryWhereTempLettreMission(strArgArg, szTableName, vszCodeApplicationArg);
        }
        /// <summary>
        /// Wraps the TempBudgAct24 Where builder on tgk columns.
        /// </summary>
        public string szRenvQryTempBudgAct24(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szTableName = "TempBudgAct24";
            return "Select * From TempBudgAct24" + szRenvQryWhereTempBudgAct24(strArgArg, szTableName, vszCodeApplicationArg);
        }
        /// <summary>
        /// Wraps the TempObligationLegale Where builder; only the poste is tested.
        /// </summary>
        public string szRenvQryTempObligationLegale(StruArg strArgArg)
        {
            string szTableName = "TempObligationLegale";
            return "Select * From TempObligationLegale" + szRenvQryWhereTempObligationLegale(strArgArg, szTableName);
        }
        /// <summary>
        /// The application code comes before the table name, following the TempBudgAct10 builder's
        /// parameter order.
        /// </summary>
        public string szRenvQryTempBudgAct10(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szTableName = "TempBudgAct10";
            return "Select * From TempBudgAct10" + szRenvQryWhereTempBudgAct10(strArgArg, vszCodeApplicationArg, szTableName);
        }
        /// <summary>
        /// Wraps the TempBalAlertGrpe Where builder; only the poste is tested.
        /// </summary>
        public string szRenvQryTempBalAlertGrpe(StruArg strArgArg)
        {
            string szTableName = "TempBalAlertGrpe";
            return "Select * From TempBalAlertGrpe" + szRenvQryWhereTempBalAlertGrpe(strArgArg, szTableName);
        }
        /// <summary>
        /// Reads TempPlannColl01 with table-qualified tnc columns; the application test is
        /// optional.
        /// </summary>
        public string szRenvQryTempPlannColl01(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempPlannColl01 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Filters the view on the same tnc columns as TempPlannColl01, without the table
        /// qualifier.
        /// </summary>
        public string szRenvQryviewTempPlannColl01_01(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From viewTempPlannColl01_01 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Filters viewTempDossiersRdlc01 on the tdo columns that the TempDossiers builders use.
        /// </summary>
        public string szRenvQryViewTempDossiersRdlc01(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From viewTempDossiersRdlc01 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "tdoNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And tdoCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempPlannColl02 with table-qualified tpo columns.
        /// </summary>
        public string szRenvQryTempPlannColl02(StruArg strArgArg, string vszCodeApplicationArg)
        {
            string szQryRenv = "Select * From TempPlannColl02 ";
            szQryRenv += "Where" + " ";
            szQryRenv += "TempPlannColl02.tpoNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " And TempPlannColl02.tpoCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Reads TempSvFactDetaille for the current poste only.
        /// </summary>
        public string szRenvQryTempSvFactDetaille(StruArg strArgArg)
        {
            return "Select * From TempSvFactDetaille Where tsdNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
        }
        /// <summary>
        /// Wraps the TempSvFact Where builder with the table name as prefix.
        /// </summary>
        public string szRenvQryTempSvFact(StruArg strArgArg)
        {
            string szTableName = "TempSvFact";
            return "Select * From TempSvFact" + szRenvQryWhereTempSvFact(strArgArg, szTableName);
        }
        /// <summary>
        /// Gives the same text as the General case of szRenvQryTempGrdLivreForRpt.
        /// </summary>
        public string szRenvQryTempGrdLivre(StruArg strArgArg)
        {
            string szTableName = "TempGrdLivre";
            return "Select * From TempGrdLivre" + szRenvQryWhereTempGrdLivre(strArgArg, szTableName);
        }
        /// <summary>
        /// Wraps the TempGrdLivColSyn Where builder; only the poste is tested.
        /// </summary>
        public string szRenvQryTempGrdLivColSyn(StruArg strArgArg)
        {
            string szTableName = "TempGrdLivColSyn";
            return "Select * From TempGrdLivColSyn" + szRenvQryWhereTempGrdLivColSyn(strArgArg, szTableName);
        }
        /// <summary>
        /// Wraps the TempBalAlerte Where builder; only the poste is tested.
        /// </summary>
        public string szRenvQryTempBalAlerte(StruArg strArgArg)
        {
            string szTableName = "TempBalAlerte";
            return "Select * From TempBalAlerte" + szRenvQryWhereTempBalAlerte(strArgArg, szTableName);
        }
        /// <summary>
        /// Passes the tgcOrigTgl choice through; WithoutValue returns all of the poste's rows.
        /// </summary>
        public string szRenvQryTempGrandLivCollMois(StruArg strArgArg, EnumValueFieldTgcOrigTgl enumValueFieldTgcOrigTglArg)
        {
            string szTableName = "TempGrandLivCollMois";
            return "Select * From TempGrandLivCollMois" + szRenvQryWhereTempGrandLivCollMois(strArgArg, szTableName, enumValueFieldTgcOrigTglArg);
        }
        /// <summary>
        /// The application code is read from strArgArg.strArgConst.vszCodeApplicationTjoFrm rather
        /// than from a parameter, and the test is skipped when that value is empty.
        /// </summary>
        public string szRenvQryTempJournal(StruArg strArgArg)
        {
            string szQryRenv = "SELECT * FROM TempJournal";
            szQryRenv += " " + "Where" + " " + "tjoNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(strArgArg.strArgConst.vszCodeApplicationTjoFrm) != "")
            {
                szQryRenv += " " + "And tjoCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.strArgConst.vszCodeApplicationTjoFrm, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Builds its prefix with szNullVide directly instead of szRenvAliasForRpt. The application
        /// code comes from strArgConst.vszCodeApplicationTjfFrm, a different field from the one
        /// TempJournal uses.
        /// </summary>
        public string szRenvQryWhereTempJournalFacturation(StruArg strArgArg, string szAliasArg)
        {
            string szQryRenv;
            string szAlias = ClassesDAO.CopyLibrary.szNullVide(szAliasArg) != "" ? szAliasArg + "." : "";
            szQryRenv = " " + "Where" + " " + szAlias + "tjfNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(strArgArg.strArgConst.vszCodeApplicationTjfFrm) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tjfCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.strArgConst.vszCodeApplicationTjfFrm, false);
            }
            return szQryRenv;
        }
        public string szRenvQryTempJournalFacturation(StruArg strArgArg)
        {
            // Passes "" as alias, so the tjf columns stay unqualified after "SELECT * FROM
            // TempJournalFacturation".
            return "SELECT * FROM TempJournalFacturation" + szRenvQryWhereTempJournalFacturation(strArgArg, "");
        }
        /// <summary>
        /// Up to three conditions are built: the poste test always, then the application code and
        /// the XML file name, each only when szNullVide of it is not empty. For example, a file
        /// name with no code gives "… Where tciNoPoste = … And tciFileNameXml = …".
        /// </summary>
        public string szRenvQryWhereTempAcRecChgtMiss(StruArg strArgArg, string szAliasArg, string vszCodeApplicationArg, string vszFileNameXmlArg)
        {
            string szQryRenv;
            string szAlias = ClassesDAO.CopyLibrary.szNullVide(szAliasArg) != "" ? szAliasArg + "." : "";
            szQryRenv = " " + "Where" + " " + szAlias + "tciNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tciCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            }
            if (ClassesDAO.CopyLibrary.szNullVide(vszFileNameXmlArg) != "")
            {
                szQryRenv += " " + "And" + " " + szAlias + "tciFileNameXml = " + ClassesDAO.Library.szRenvChaineSQL(vszFileNameXmlArg, false);
            }
            return szQryRenv;
        }
        /// <summary>
        /// Passes "" as alias, so the three tci columns are unqualified.
        /// </summary>
        public string szRenvQryTempAcRecChgtMiss(StruArg strArgArg, string vszCodeApplicationArg, string vszFileNameXmlArg)
        {
            return "SELECT * FROM TempAcRecChgtMiss" + szRenvQryWhereTempAcRecChgtMiss(strArgArg, "", vszCodeApplicationArg, vszFileNameXmlArg);
        }
    }
}
