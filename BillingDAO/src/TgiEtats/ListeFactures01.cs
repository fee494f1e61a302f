/*
 * Builds and prints the invoice list report. LancerEtatListeFacturesWithStruEtatListeFacture opens
 * the SQL Server ADO connection and then calls EtatListeFacturesDataCalculees. That method reads
 * the matching invoices through a join query and starts the computed-data calculation for each
 * invoice whose flags show it is not yet filled. After that, and only when printing is requested
 * and invoices were found, EtatListeFacturesOpenRDLC shows either the report on
 * boViewFacturesImpr02 or the schedule form. The caller's StruEtatListeFacture carries the
 * filters, the recordset, the connection arguments and the bExisteFactures result through these
 * steps.
 */
using Microsoft.VisualBasic;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Forms;

namespace BillingDAO.TgiEtats
{
	public class ListeFactures01
	{
		private ArgumentsDAO ArgumentsDAO { get; set; }
		private ClassesDAO ClassesDAO { get; set; }
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		/// <summary>
		/// Classe d'accès aux données des étates de factures.
		/// </summary>
		/// <param name="myArgumentsDAO"></param>
		/// <param name="myClassesDAO"></param>
		public ListeFactures01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
		}

		#region "RenvQryWhere"
		/// <summary>
		/// Renvoyer le "Where" permettant de sélectionner uniquement les factures a imprimer de la liste.
		/// </summary>
		/// <param name="strEtatListeFactureArg"></param>
		private string szRenvQryWhereListeFactures01(ref StruEtatListeFacture strEtatListeFactureArg)
		{
			// The filters use the aliases of the join in szRenvQrySelectListeFactures01, so this
			// clause only fits that query. The entity code is compared with Dos02, the dossier of
			// the invoice's group. The dossier code is compared with Dos01, the invoice's own
			// dossier.
			string szRenvQryWhereListeFactures01Ret;
			string szWhere = "";

			szRenvQryWhereListeFactures01Ret = "";

			//Pour le prompt
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strEtatListeFactureArg.vszCodeEntiteFrm)) > 0)
			{
				// Text that is null or empty after szNullVide adds no filter. Every condition is
				// added only after AjoutAndSqlWhereFrm has been called on szWhere.
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "Dos02.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strEtatListeFactureArg.vszCodeEntiteFrm, false);
			}
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strEtatListeFactureArg.vszCodeDossier)) > 0)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strEtatListeFactureArg.vszCodeDossier, false);
			}
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strEtatListeFactureArg.vszCodeGroupeFacturation)) > 0)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "Grp01.grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strEtatListeFactureArg.vszCodeGroupeFacturation, false);
			}

			// A null start or end date leaves that side of the range open, and both bounds are
			// inclusive (>= and <=).
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatListeFactureArg.vDateDebut))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "Fac01.facDate >= " + ClassesDAO.Library.szRenvDateSQL(strEtatListeFactureArg.vDateDebut, true, false);
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatListeFactureArg.vDateFin))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "Fac01.facDate <= " + ClassesDAO.Library.szRenvDateSQL(strEtatListeFactureArg.vDateFin, true, false);
			}
			// lNullZero turns a missing number into 0, so null and 0 both mean no filter on a
			// single invoice.
			if (ClassesDAO.CopyLibrary.lNullZero(strEtatListeFactureArg.vlNoEnregFac) != 0)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "facNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strEtatListeFactureArg.vlNoEnregFac, false);
			}

			//pas une facture de reprise
			ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
			// This condition is added every time, so szWhere is never empty here and the result
			// always begins with " Where ". A null facRepriseAN counts as 0. For example, with
			// only vszCodeDossier and vDateFin set, the clause holds three conditions: the Dos01
			// dossier code, facDate <= the end date, and this reprise test.
			szWhere += "IsNull(Fac01.facRepriseAN, 0) = 0";

			if (Strings.Len(szWhere) > 0)
			{
				szRenvQryWhereListeFactures01Ret = Strings.Space(1) + "Where" + Strings.Space(1) + szWhere;
			}

			return szRenvQryWhereListeFactures01Ret;
		}

		/// <summary>
		/// Renvoyer le "Where" permettant de sélectionner uniquement les factures a imprimer de la liste.
		/// </summary>
		/// <param name="strEtatListeFactureArg"></param>
		private string szRenvQryWhereListeFactures02(ref StruEtatListeFacture strEtatListeFactureArg)
		{
			// Applies the same filters as szRenvQryWhereListeFactures01, but on unprefixed columns
			// of a single source, as used with boViewFacturesImpr02 and FrmRptListeFactures01.
			// Here the entity code is compared with facCodeEntite and the group code with
			// facCodeGroupe. Both clauses must be changed together, or the report and the
			// calculation step would work on different invoices.
			string szRenvQryWhereListeFactures02Ret;
			string szWhere = "";

			szRenvQryWhereListeFactures02Ret = "";

			//Pour le prompt
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strEtatListeFactureArg.vszCodeEntiteFrm)) > 0)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "facCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strEtatListeFactureArg.vszCodeEntiteFrm, false);
			}
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strEtatListeFactureArg.vszCodeDossier)) > 0)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "facCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strEtatListeFactureArg.vszCodeDossier, false);
			}
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strEtatListeFactureArg.vszCodeGroupeFacturation)) > 0)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "facCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strEtatListeFactureArg.vszCodeGroupeFacturation, false);
			}

			if (!ClassesDAO.CopyLibrary.bTesteIsNull( strEtatListeFactureArg.vDateDebut))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "facDate >= " + ClassesDAO.Library.szRenvDateSQL(strEtatListeFactureArg.vDateDebut, true, false);
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull( strEtatListeFactureArg.vDateFin))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "facDate <= " + ClassesDAO.Library.szRenvDateSQL(strEtatListeFactureArg.vDateFin, true, false);
			}
			if (ClassesDAO.CopyLibrary.lNullZero(strEtatListeFactureArg.vlNoEnregFac) != 0)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "facNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strEtatListeFactureArg.vlNoEnregFac, false);
			}

			//pas une facture de reprise
			ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
			szWhere += "IsNull(facRepriseAN, 0) = 0";

			if (Strings.Len(szWhere) > 0)
			{
				szRenvQryWhereListeFactures02Ret = Strings.Space(1) + "Where" + Strings.Space(1) + szWhere;
			}

			return szRenvQryWhereListeFactures02Ret;
		}
		#endregion



		/// <summary>
		/// Renvoyer la query de selection du recordset des factures a afficher.
		/// </summary>
		/// <param name="strEtatListeFactureArg"></param>
		private string szRenvQrySelectListeFactures01(ref StruEtatListeFacture strEtatListeFactureArg)
		{
			string szQry;

			// Only Fac01 columns are returned, and the Left Joins serve the Where filters.
			// Invoices with no dossier or group are kept unless a filter on Dos01, Grp01 or Dos02
			// is set, because comparing a null value drops the row.
			szQry = "Select Fac01.* ";
			szQry += "From Factures As Fac01 ";
			szQry += "Left Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Fac01.facNoEnregDos) ";
			szQry += "Left Join Groupes As Grp01 On (Grp01.grpNoEnreg = Fac01.facNoEnregGrp) ";
			szQry += "Left Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Grp01.grpNoEnregDos) ";

			szQry += szRenvQryWhereListeFactures01(ref strEtatListeFactureArg);

			return szQry;
		}


		/// <summary>
		/// Calcul des données calculées.
		/// </summary>
		private void EtatListeFacturesDataCalculees(ref StruEtatListeFacture strEtatListeFactureArg)
		{
			string szQry;
			bool bEnd;
			// strMouli is initialized once and reused for every invoice in the loop below.
			var strMouli = new StruMouli(ArgumentsDAO, ClassesDAO);

			strMouli.Initialize();

			//Construction de la QRY - récupération des infosde factures à imprimer
			szQry = szRenvQrySelectListeFactures01(ref strEtatListeFactureArg);

			// The recordset lives in the caller's structure and is opened with its connection
			// arguments, so the connection opened in
			// LancerEtatListeFacturesWithStruEtatListeFacture must already exist.
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatListeFactureArg.rcdFacADO, szQry, strEtatListeFactureArg.strArg);

			// With no rows the loop is skipped and bExisteFactures keeps the value the caller gave
			// it. It is only ever set to true here, on the first row read.
			if (((_Recordset)strEtatListeFactureArg.rcdFacADO).RecordCount > 0)
			{
				((_Recordset)strEtatListeFactureArg.rcdFacADO).MoveFirst();
				bEnd = false;
				while (!bEnd)
				{
					if (!((_Recordset)strEtatListeFactureArg.rcdFacADO).EOF)
					{
						strEtatListeFactureArg.bExisteFactures = true;

						//Remplissage du strFac.	
						ClassesDAO.RensStructTables.RensStruTableFactures(strEtatListeFactureArg.rcdFacADO, strEtatListeFactureArg.strFac);

						//Initialisation des données calculées de la facture si besoin
						if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strEtatListeFactureArg.strFac.viFacDatasCalculeesRenseignees) == false || ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strEtatListeFactureArg.strFac.viFacDatasCalculeesFactureTVA) == false)
						{
							// The calculation runs when either flag in strFac is false, meaning
							// the computed data or the VAT part are not marked as filled in. The
							// invoice is identified by vlFacNoEnreg from the row just loaded into
							// strFac.
							strMouli.strArg = strEtatListeFactureArg.strArg;
							ClassesDAO.ImprFact04.LancerCalculDonneesCalculeesFacture(strMouli.strArg, false, false, false, ImprModeleFactAndMP100.EnumLoadFileXml.Yes, true, strEtatListeFactureArg.strFac.vlFacNoEnreg);
						}

						//on passe au reg suivant
						((_Recordset)strEtatListeFactureArg.rcdFacADO).MoveNext();
					}
					else
					{
						// EOF ends the loop, and the recordset is then closed whether or not rows
						// were found.
						bEnd = true;
					}
				}
			}
			((_Recordset)strEtatListeFactureArg.rcdFacADO).Close();
		}

		/// <summary>
		/// Ouvrir le viewer RDLC pour l'état des totaux.
		/// </summary>
		private void EtatListeFacturesOpenRDLC(ref StruEtatListeFacture strEtatListeFactureArg)
		{
			string szQry;
			string szQryWhere;

			//Qry where
			szQryWhere = szRenvQryWhereListeFactures02(ref strEtatListeFactureArg);

			// Without the schedule option, the view is opened directly in the report viewer with
			// output choice "E". With it, FrmRptListeFactures01 receives only the Where clause,
			// plus a flag read from the GI / NEWTIMEBUDGET setting of the local ini file.
			if (!strEtatListeFactureArg.bImprimerEcheancierFrm)
			{
				szQry = "Select * From boViewFacturesImpr02 " + szQryWhere;

				var oClsReportViewer = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

				oClsReportViewer.gszChoixSortieFrm = "E";
				oClsReportViewer.gszTypeEtat = "RptBoViewFacturesImpr02_01";
				oClsReportViewer.gszQry = szQry;

				oClsReportViewer.OpenReportViewer();
			}
			else
			{
				new FrmRptListeFactures01(ArgumentsDAO, ClassesDAO)
				{
					gbEditionCompleteVpdFrm = ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "NEWTIMEBUDGET"),
					gszQryWhereFrm = szQryWhere
				}.ShowDialog();
			}
		}

		/// <summary>
		/// Lancer l'état des factures.
		/// </summary>
		public void LancerEtatListeFacturesWithStruEtatListeFacture(ref StruEtatListeFacture strEtatListeFactureArg)
		{
			//Ouverture de la BDD SQL avec ADO
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatListeFactureArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

			//calcul des données calculées
			EtatListeFacturesDataCalculees(ref strEtatListeFactureArg);

			// The calculation above runs even when printing is not requested, so the computed data
			// are ready before any report reads the view.
			if (strEtatListeFactureArg.bImprimerFactureFrm)
			{
				if (strEtatListeFactureArg.bExisteFactures)
				{
					//Ouvrir le RDLC
					EtatListeFacturesOpenRDLC(ref strEtatListeFactureArg);
				}
				else
				{
					// Reached when printing was requested but the query returned no invoice; the
					// connection is still closed afterwards.
					ClassesDAO.CopyLibrary.DialogMess(true, "Aucune facture à éditer.", "");
				}
			}

			//Fermeture de la BDD SQL avec ADO
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatListeFactureArg.strArg.strTbaSql);
		}
	}
}
