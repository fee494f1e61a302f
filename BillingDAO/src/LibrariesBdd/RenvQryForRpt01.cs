/*
 * Builds SQL SELECT text for report data sources, one public method per view or table, each
 * returning a plain string for the caller to run. Every method starts from an empty or fixed base
 * string and appends conditions in order, using the Library and CopyLibrary helpers of the
 * ClassesDAO passed to the constructor. Those helpers both test the arguments and format values
 * into SQL literals. Some methods add conditions only when an argument is non-empty or non-null.
 * The last two also filter on the user id read from a StruArg, so rows are limited to that user's
 * rows in the temporary views.
 */
using BillingDAO.Libraries;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.InteropServices;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.LibrariesBdd
{
	/// <summary>
	/// Holds no query state between calls, so each method's result depends only on its arguments
	/// and the two injected objects.
	/// </summary>
	public class RenvQryForRpt01
	{

		private ArgumentsDAO ArgumentsDAO { get; set; }

		/// <summary>
		/// Supplies the Library and CopyLibrary helpers that every query method in this class
		/// calls.
		/// </summary>
		private ClassesDAO ClassesDAO { get; set; }

        public RenvQryForRpt01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

        }

        /// <summary>
        /// Each of the four filters is independent and is added only when its argument is present.
        /// The date bounds are inclusive and compare rrmDateEnvoiMail after passing it through the
        /// SQL function dbo.vGIDateJJMMAAAAWithDateTime.
        /// </summary>
        public string szQryRptViewReleveRelanceMailForRdlc01(string szCodeEntiteArg, string szCodeDossierArg, DateTime? vDateDebutFrmArg, DateTime? vDateFinFrmArg)
		{
			string szQryRptViewReleveRelanceMailForRdlc01Rtn = "";

			// Strings.Len returns 0 for a null string, so a null or empty code adds no condition.
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteArg)) > 0)
			{
				// Called on the same ref string before every condition, including the first, so
				// each condition is appended after whatever this helper writes.
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryRptViewReleveRelanceMailForRdlc01Rtn);
				szQryRptViewReleveRelanceMailForRdlc01Rtn += "dosCodeDossierEntite = " + ClassesDAO.Library.szRenvChaineSQL(szCodeEntiteArg);
			}
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeDossierArg)) > 0)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryRptViewReleveRelanceMailForRdlc01Rtn);
				szQryRptViewReleveRelanceMailForRdlc01Rtn += "dosCodeDossierDossier = " + ClassesDAO.Library.szRenvChaineSQL(szCodeDossierArg);
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebutFrmArg))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryRptViewReleveRelanceMailForRdlc01Rtn);
				szQryRptViewReleveRelanceMailForRdlc01Rtn += "dbo.vGIDateJJMMAAAAWithDateTime(rrmDateEnvoiMail) >= ";
				szQryRptViewReleveRelanceMailForRdlc01Rtn += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutFrmArg);
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinFrmArg))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryRptViewReleveRelanceMailForRdlc01Rtn);
				szQryRptViewReleveRelanceMailForRdlc01Rtn += "dbo.vGIDateJJMMAAAAWithDateTime(rrmDateEnvoiMail) <= ";
				szQryRptViewReleveRelanceMailForRdlc01Rtn += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinFrmArg);
			}
			// The Where keyword is prepended only once conditions exist. With no arguments the
			// result is the bare "SELECT * FROM viewReleveRelanceMailForRdlc01 " with no Where.
			// With conditions it becomes "... viewReleveRelanceMailForRdlc01  Where <conditions>
			// ", with a double space before Where.
			szQryRptViewReleveRelanceMailForRdlc01Rtn = "SELECT * FROM viewReleveRelanceMailForRdlc01 " + (Strings.Len(szQryRptViewReleveRelanceMailForRdlc01Rtn) > 0 ? Strings.Space(1) + "Where" + Strings.Space(1) + szQryRptViewReleveRelanceMailForRdlc01Rtn + Strings.Space(1) : "");
			return szQryRptViewReleveRelanceMailForRdlc01Rtn;
		}

        /// <summary>
        /// The entity filter is always written, even when szCodeEntiteArg is empty. The invoice
        /// date must fall between the date CopyLibrary.vRechDateDebMois derives from vDateMoisArg
        /// and vDateMoisArg itself, both ends inclusive. Only rows whose facRepriseAn is null or 0
        /// and whose facVerrouillee is 1 are kept.
        /// </summary>
        public string szQryRptViewListeFacturesEntiteGroupe05(string szCodeEntiteArg, string szCodeGroupeArg, DateTime? vDateMoisArg, bool bFacturePHFFrmArg)
        {
            string szQryRptViewListeFacturesEntiteGroupe05Rtn = "SELECT * FROM viewListeFacturesEntiteGroupe05 As Fac01 ";
            szQryRptViewListeFacturesEntiteGroupe05Rtn = szQryRptViewListeFacturesEntiteGroupe05Rtn + Strings.Space(1) + "Where" + Strings.Space(1) + "Fac01.grpCodeEntite = ";
            szQryRptViewListeFacturesEntiteGroupe05Rtn += ClassesDAO.Library.szRenvChaineSQL(szCodeEntiteArg);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeGroupeArg)) > 0)
            {
                szQryRptViewListeFacturesEntiteGroupe05Rtn += " AND Fac01.grpCodeGroupe = ";
                szQryRptViewListeFacturesEntiteGroupe05Rtn += ClassesDAO.Library.szRenvChaineSQL(szCodeGroupeArg);
            }
            szQryRptViewListeFacturesEntiteGroupe05Rtn += " And Fac01.facDate <= ";
            // Uses szRenvDateSQL here, not the szRenvDateSQLSqlSrvr used by the mail-reminder
            // query.
            szQryRptViewListeFacturesEntiteGroupe05Rtn += ClassesDAO.Library.szRenvDateSQL(vDateMoisArg);
            szQryRptViewListeFacturesEntiteGroupe05Rtn += " And Fac01.facDate >= ";
            szQryRptViewListeFacturesEntiteGroupe05Rtn += ClassesDAO.Library.szRenvDateSQL(ClassesDAO.CopyLibrary.vRechDateDebMois(vDateMoisArg));
            szQryRptViewListeFacturesEntiteGroupe05Rtn += " And IsNull(Fac01.facRepriseAn, 0) = 0 ";
            szQryRptViewListeFacturesEntiteGroupe05Rtn += " And IsNull(Fac01.facVerrouillee, 0) = 1 ";
            // When true, only state "H" is selected. Otherwise the In list is built from "I" and
            // "C", and the extra true argument is passed only for the first item.
            if (bFacturePHFFrmArg)
            {
                szQryRptViewListeFacturesEntiteGroupe05Rtn += " And Fac01.facEtat = ";
                szQryRptViewListeFacturesEntiteGroupe05Rtn = szQryRptViewListeFacturesEntiteGroupe05Rtn + ClassesDAO.Library.szRenvChaineSQL("H") + Strings.Space(1);
            }
            else
            {
                szQryRptViewListeFacturesEntiteGroupe05Rtn += " And Fac01.facEtat In (";
                szQryRptViewListeFacturesEntiteGroupe05Rtn += ClassesDAO.Library.szRenvChaineSQL("I", true);
                szQryRptViewListeFacturesEntiteGroupe05Rtn += ClassesDAO.Library.szRenvChaineSQL("C");
                szQryRptViewListeFacturesEntiteGroupe05Rtn = szQryRptViewListeFacturesEntiteGroupe05Rtn + ")" + Strings.Space(1);
            }
            return szQryRptViewListeFacturesEntiteGroupe05Rtn;
        }

        /// <summary>
        /// A null argument is handed to szAjoutFieldIntegerNullClauseWhere like any other value.
        /// That helper decides whether a field adds a condition, and it returns the updated running
        /// text.
        /// </summary>
        public string szQryRptClassesAppli(int? viClaInclureDansPatchDevArg, int? viClaInclureDansPatchPlusUnArg, int? viClaInclureDansPatchParcArg, int? viClaInclureDansPatchClientArg)
		{
			string szQryRptClassesAppliRtn = "SELECT * FROM ClassesAppli ";
			string szRechRtn = "";
			szRechRtn = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szRechRtn, "claInclureDansPatchDev", viClaInclureDansPatchDevArg);
			szRechRtn = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szRechRtn, "claInclureDansPatchPlusUn", viClaInclureDansPatchPlusUnArg);
			szRechRtn = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szRechRtn, "claInclureDansPatchParc", viClaInclureDansPatchParcArg);
			szRechRtn = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szRechRtn, "claInclureDansPatchClient", viClaInclureDansPatchClientArg);
			// As in the mail-reminder query, Where is added only when at least one condition was
			// produced.
			szQryRptClassesAppliRtn = szQryRptClassesAppliRtn + (Strings.Len(szRechRtn) > 0 ? Strings.Space(1) + "Where" + Strings.Space(1) + szRechRtn + Strings.Space(1) : "");
			return szQryRptClassesAppliRtn;
		}

		/// <summary>
		/// strArgArg is passed by ref, but this method only calls GetUserIdCoalaFrm on it. The
		/// three base conditions (user id, application code, selected client) are always present.
		/// </summary>
		public string szQryRptViewTempEditRelance02(ref StruArg strArgArg, string vszCompteClientArg, bool bEnvoiParMailArg, string vszCodeApplicationArg)
		{
			string szQryRptViewTempEditRelance02Rtn = "SELECT * FROM viewTempEditRelance02 " + Strings.Space(1) + "Where" + Strings.Space(1);
			szQryRptViewTempEditRelance02Rtn = szQryRptViewTempEditRelance02Rtn + "terNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			szQryRptViewTempEditRelance02Rtn = szQryRptViewTempEditRelance02Rtn + Strings.Space(1) + "And" + Strings.Space(1);
			szQryRptViewTempEditRelance02Rtn = szQryRptViewTempEditRelance02Rtn + "terCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			szQryRptViewTempEditRelance02Rtn = szQryRptViewTempEditRelance02Rtn + Strings.Space(1) + "And" + Strings.Space(1);
			szQryRptViewTempEditRelance02Rtn += "IsNull(terSelectionClient, 0) <> 0 ";
			// The single-client filter applies only when the report is sent by mail. Otherwise
			// every selected client for this user and application is returned.
			if (bEnvoiParMailArg)
			{
				szQryRptViewTempEditRelance02Rtn += " And terCompteClient = ";
				szQryRptViewTempEditRelance02Rtn += ClassesDAO.Library.szRenvChaineSQL(vszCompteClientArg);
			}
			// Rows are ordered by client, then invoice date, then largest amount first. Any caller
			// appending text must account for this trailing Order By.
			szQryRptViewTempEditRelance02Rtn += " Order By terCompteClient, terLigneDateFactureForTri, terMontantFacture DESC";
			return szQryRptViewTempEditRelance02Rtn;
		}

		/// <summary>
		/// Takes StruArg by value, unlike szQryRptViewTempEditRelance02. It filters only on the
		/// user id and the application code and applies no ordering.
		/// </summary>
		public string szQryRptViewTempDevisDocumentFiliere01(StruArg strArgArg, string vszCodeApplicationArg)
		{
			string szQryRptViewTempDevisDocumentFiliere01Rtn = "SELECT * FROM viewTempDevisDocumentFiliere01 " + Strings.Space(1) + "Where" + Strings.Space(1);
			szQryRptViewTempDevisDocumentFiliere01Rtn = szQryRptViewTempDevisDocumentFiliere01Rtn + "tddNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			szQryRptViewTempDevisDocumentFiliere01Rtn = szQryRptViewTempDevisDocumentFiliere01Rtn + Strings.Space(1) + "And" + Strings.Space(1);
			szQryRptViewTempDevisDocumentFiliere01Rtn = szQryRptViewTempDevisDocumentFiliere01Rtn + "tddCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			return szQryRptViewTempDevisDocumentFiliere01Rtn;
		}
	}
}
