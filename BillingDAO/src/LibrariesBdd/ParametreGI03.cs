/*
 * Reads and writes single settings in the ParametreGI table, each identified by a text code. The
 * read methods turn an enum value into that code and fill a TableParametreGI with it.
 * RechEnregTables03 then looks the record up through a GererBaseDonneeSqlADODB created for that
 * call, and the method returns one typed field of the record or a default. The write path sends a
 * stored procedure call with a code and a text value, and is used to copy country and currency
 * settings from CoalaIni. Every public method takes an EnumCloseDatabase flag; Yes closes the
 * VALBEDOR connection of that call's connection object once the lookup or update has run.
 */
using System;
using Enums = BillingDAO.ConstantsTypes.Enums;

using CalneLia.BillingCore.Database;

using BillingDAO.Libraries;

using BillingDAO.ConstantsTypes;
using System.Data.SqlClient;
using BillingDAO.Tables;
using System.Windows.Forms;
using CalneLia.Billing;
using System.Data.OleDb;

namespace BillingDAO.LibrariesBdd
{
	/// <summary>
	/// Each method builds its own GererBaseDonneeSqlADODB rather than keeping one in a field, so
	/// calls on the same instance share only the DAO context given to the constructor.
	/// </summary>
	public class ParametreGI03
	{
		//-----------------------------------------------------------------------------------------------------
		private ArgumentsDAO ArgumentsDAO { get; set; }
		private ClassesDAO ClassesDAO { get; set; }
		private  RazStructTables RazStructTables { get; set; }
		private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

		//-----------------------------------------------------------------------------------------------------
		public ParametreGI03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			// The two helper objects below are built from the same arguments, so they work with
			// this instance's ArgumentsDAO and ClassesDAO.
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			
			RazStructTables = new RazStructTables();
			ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
		}

		//-----------------------------------------------------------------------------------------------------
		public bool bTesterLancerCorrigerGUIDLignesProductionParPaquet(string szJalterioCodeParametreArg, EnumCloseDatabase enumCloseDatabase)
		{
			// Returns true unless the parameter named by the argument exists and holds today's
			// date in its date field. For example, a stored date equal to today gives false, while
			// a stored date of yesterday, a null date or no record at all gives true. Any
			// exception gives false after an error dialog.
			bool bTesterLancerCorrigerGUIDLignesProductionParPaquetRet = false;

			TableParametreGI strJalterioCodeParametre = new TableParametreGI();

			GererBaseDonneeSqlADODB GererBaseDonneesSqlConnection = new GererBaseDonneeSqlADODB(ArgumentsDAO, ClassesDAO);

			try
			{
				// Set to true before the lookup, so a missing record or a date that isn't today
				// leaves the answer true.
				bTesterLancerCorrigerGUIDLignesProductionParPaquetRet = true;

				strJalterioCodeParametre.vszJalterioCodeParametre = szJalterioCodeParametreArg;
				if (ClassesDAO.RechEnregTables03.bRechEnregTableParametreGISqlConnection(strJalterioCodeParametre, GererBaseDonneesSqlConnection))
				{
					// The null test comes first, so iCompDate is only reached with a stored date;
					// a result of 0 against vDateJour is taken as the same day.
					if ((!ClassesDAO.CopyLibrary.bTesteIsNull(strJalterioCodeParametre.vJalterioValeurDateTime)) && (ClassesDAO.CopyLibrary.iCompDate(strJalterioCodeParametre.vJalterioValeurDateTime, ClassesDAO.CopyLibrary.vDateJour()) == 0))
					{
						bTesterLancerCorrigerGUIDLignesProductionParPaquetRet = false;
					}
				}

				// The close sits inside the try, so when the lookup throws, the connection is not
				// closed here whatever the flag says.
				if (enumCloseDatabase == EnumCloseDatabase.Yes)
				{
					GererBaseDonneesSqlConnection.ConnectionBddVALBEDOR.CloseDataBaseSqlConnection();
				}
			}
			catch (Exception ex)
			{
				bTesterLancerCorrigerGUIDLignesProductionParPaquetRet = false;
				// The method's own name is passed as the context text shown with the error.
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bTesterLancerCorrigerGUIDLignesProductionParPaquet");
			}
			return bTesterLancerCorrigerGUIDLignesProductionParPaquetRet;
		}

		//-----------------------------------------------------------------------------------------------------
		public int? vlRechIntegerParameterWithJalterio(Enums.EnumJalterioCodeParametre enumJalterioCodeParametre, EnumCloseDatabase enumCloseDatabase)
		{
			// The connection object is created even when the enum has no mapped code; in that case
			// no lookup runs and nothing is closed.
			GererBaseDonneeSqlADODB GererBaseDonneesSqlConnection = new GererBaseDonneeSqlADODB(ArgumentsDAO, ClassesDAO);

			string sJalterioCodeParametre = null;
			int? lJalterioValeurInt = null;

			TableParametreGI strJalterioCodeParametre = new TableParametreGI();

			// Only ImprFactlenghtMaxiLigneFacture maps to a code here; any other value leaves the
			// code null and the method returns null.
			if (enumJalterioCodeParametre == Enums.EnumJalterioCodeParametre.ImprFactlenghtMaxiLigneFacture)
			{
				sJalterioCodeParametre = "ImprFact.lenghtMaxiLigneFacture";
			}

			if (!string.IsNullOrWhiteSpace(sJalterioCodeParametre))
			{
				strJalterioCodeParametre.vszJalterioCodeParametre = sJalterioCodeParametre;
				if (ClassesDAO.RechEnregTables03.bRechEnregTableParametreGISqlConnection(strJalterioCodeParametre, GererBaseDonneesSqlConnection))
				{
					// The value is read back from the same TableParametreGI the lookup was given;
					// when no record matches, the result stays null.
					lJalterioValeurInt = strJalterioCodeParametre.vlJalterioValeurInt;
				}
				if (enumCloseDatabase == EnumCloseDatabase.Yes)
				{
					GererBaseDonneesSqlConnection.ConnectionBddVALBEDOR.CloseDataBaseSqlConnection();
				}
			}

			return lJalterioValeurInt;
		}

		//-----------------------------------------------------------------------------------------------------
		public DateTime? vDateRechDateTimeParameterWithJalterio(Enums.EnumJalterioCodeParametre enumJalterioCodeParametre, EnumCloseDatabase enumCloseDatabase)
		{
			GererBaseDonneeSqlADODB GererBaseDonneesSqlConnection = new GererBaseDonneeSqlADODB(ArgumentsDAO, ClassesDAO);

			string sJalterioCodeParametre = null;
			DateTime? lJalterioValeurDateTime = null;

			TableParametreGI strJalterioCodeParametre = new TableParametreGI();

			// Only OlgDateInstallNewDatasMdb is mapped; any other value returns null without a
			// lookup.
			if (enumJalterioCodeParametre == Enums.EnumJalterioCodeParametre.OlgDateInstallNewDatasMdb)
			{
				sJalterioCodeParametre = "Olg.DateInstallNewDatasMdb";
			}

			if (!string.IsNullOrWhiteSpace(sJalterioCodeParametre))
			{
				strJalterioCodeParametre.vszJalterioCodeParametre = sJalterioCodeParametre;
				if (ClassesDAO.RechEnregTables03.bRechEnregTableParametreGISqlConnection(strJalterioCodeParametre, GererBaseDonneesSqlConnection))
				{
					// Taken from the date field of the record the lookup filled; without a
					// matching record the result stays null.
					lJalterioValeurDateTime = strJalterioCodeParametre.vJalterioValeurDateTime;
				}
				if (enumCloseDatabase == EnumCloseDatabase.Yes)
				{
					GererBaseDonneesSqlConnection.ConnectionBddVALBEDOR.CloseDataBaseSqlConnection();
				}
			}
			return lJalterioValeurDateTime;
		}

		//-----------------------------------------------------------------------------------------------------
		public bool bRechBooleanParameterWithJalterio(Enums.EnumJalterioCodeParametre enumJalterioCodeParametre, EnumCloseDatabase enumCloseDatabase)
		{
			GererBaseDonneeSqlADODB GererBaseDonneesSqlConnection = new GererBaseDonneeSqlADODB(ArgumentsDAO, ClassesDAO);

			string sJalterioCodeParametre = null;
			bool bJalterioValeurBoolean = false;

			TableParametreGI strJalterioCodeParametre = new TableParametreGI();

			// Maps each supported enum value to the code stored in the table. Several codes differ
			// from the enum name (RefacturationActivitesNonPrevues reads FactActPrev.Activation),
			// so the string, not the enum name, must match the record. Unmapped values fall to
			// default, and the method returns false without a lookup.
			switch (enumJalterioCodeParametre)
			{
				case Enums.EnumJalterioCodeParametre.DevisPMAffichageOptionsInCoala:
					sJalterioCodeParametre = "DevisPM.AffichageOptionsInCoala";
					break;
				case Enums.EnumJalterioCodeParametre.LettMissOldImprimerWithRTF:
					sJalterioCodeParametre = "LettMissOld.ImprimerWithRT";
					break;
				case Enums.EnumJalterioCodeParametre.ExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts:
					sJalterioCodeParametre = "ExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts";
					break;
				case Enums.EnumJalterioCodeParametre.ColumnMontantNonModifiableInGridEcheancePrlvtSepa:
					sJalterioCodeParametre = "ColumnMontantNonModifiableInGridEcheancePrlvtSepa";
					break;
				case Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues:
					sJalterioCodeParametre = "FactActPrev.Activation";
					break;
				case Enums.EnumJalterioCodeParametre.StockageJustificatifFMInBddSqlActivation:
					sJalterioCodeParametre = "StockageJustificatifFMInBddSql.Activation";
					break;
				case Enums.EnumJalterioCodeParametre.HorodatageFichierPdfFactureActivation:
					sJalterioCodeParametre = "HorodatageFichierPdfFacture.Activation";
					break;
				case Enums.EnumJalterioCodeParametre.FactureAfficherMontantsChiffreDeviseEtrangere:
					sJalterioCodeParametre = "Facture.AfficherMontantsChiffreDeviseEtrangere";
					break;
				case Enums.EnumJalterioCodeParametre.FactureAfficherMontantTTCLettrePiedFacture:
					sJalterioCodeParametre = "Facture.AfficherMontantTTCLettrePiedFacture";
					break;
				case Enums.EnumJalterioCodeParametre.FactureSetParamPaysEntiteImprFact:
					sJalterioCodeParametre = "Facture.SetParamPaysEntiteImprFact";
					break;
				case Enums.EnumJalterioCodeParametre.FactureSetParamNumerotationFacturesNC_PF:
					sJalterioCodeParametre = "Facture.SetParamNumerotationFacturesNC_PF";
					break;
				case Enums.EnumJalterioCodeParametre.FactureSetParamEnvoiParMailVerifierAdresseMail:
					sJalterioCodeParametre = "Facture.SetParamEnvoiParMailVerifierAdresseMail";
					break;
				case Enums.EnumJalterioCodeParametre.FactureSaisieCocherAvoir:
					sJalterioCodeParametre = "Facture.SaisieCocherAvoir";
					break;
				case Enums.EnumJalterioCodeParametre.FactureSaisieDeviseEtrangere:
					sJalterioCodeParametre = "Facture.SaisieDeviseEtrangere";
					break;
				case Enums.EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI:
					sJalterioCodeParametre = "ReglesACRABULI.Activation";
					break;
				case Enums.EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet:
					sJalterioCodeParametre = "Dossier.CivilitePersPhysAvantNomComplet";
					break;
				case Enums.EnumJalterioCodeParametre.Facturation2TraitementsMenusCourts:
					sJalterioCodeParametre = "Facturation2.TraitementsMenusCourts";
					break;
				case Enums.EnumJalterioCodeParametre.ColonneActiviteNonPrevueSaisieTemps:
					sJalterioCodeParametre = "SaisieTemps.ColonneActNonPrev";
					break;
				case Enums.EnumJalterioCodeParametre.ModPlanFactColumnRangVisible:
					sJalterioCodeParametre = "ModPlanFact.ColumnRangVisible";
					break;
				case Enums.EnumJalterioCodeParametre.PlanFactColumnCodeSectAnaVisible:
					sJalterioCodeParametre = "PlanFact.ColumnCodeSectAnaVisible";
					break;
				case Enums.EnumJalterioCodeParametre.NO_SUPPR_FILES_LOCALBASES_TEMPORAIRE:
					sJalterioCodeParametre = "NO_SUPPR_FILES_LOCALBASES_TEMPORAIRE";
					break;
				case Enums.EnumJalterioCodeParametre.Facturation2RegrpMissionsDossier:
					sJalterioCodeParametre = "Facturation2.RegrpMissionsDossier";
					break;
				default:
					break;
			}

			if (!string.IsNullOrWhiteSpace(sJalterioCodeParametre))
			{
				strJalterioCodeParametre.vszJalterioCodeParametre = sJalterioCodeParametre;
				if (ClassesDAO.RechEnregTables03.bRechEnregTableParametreGISqlConnection(strJalterioCodeParametre, GererBaseDonneesSqlConnection))
				{
					// The flag is stored as a small integer and converted by
					// bRenvBooleanWithInteger; only a true conversion sets the result, so a
					// missing record also gives false.
					if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strJalterioCodeParametre.viJalterioValeurSmallInt))
					{
						bJalterioValeurBoolean = true;
					}
				}
				if (enumCloseDatabase == EnumCloseDatabase.Yes)
				{
					GererBaseDonneesSqlConnection.ConnectionBddVALBEDOR.CloseDataBaseSqlConnection();
				}
			}

			return bJalterioValeurBoolean;
		}

		//-----------------------------------------------------------------------------------------------------
		private void UpdateEnregParametreGIValueChaine(string szCodeParametreGIFrmArg, string szValueChaineArg, EnumCloseDatabase enumCloseDatabase)
		{
			// Builds one EXECUTE statement for procGIAddUpdateEnregInParametreGIFieldChaine with
			// the code first and the value second. Each argument is rendered as SQL text by
			// szRenvChaineSQL, with true passed for the first and false for the last.
			GererBaseDonneeSqlADODB GererBaseDonneesSqlConnection = new GererBaseDonneeSqlADODB(ArgumentsDAO, ClassesDAO);

			string sCmdSql = "EXECUTE procGIAddUpdateEnregInParametreGIFieldChaine ";
			sCmdSql = sCmdSql + ClassesDAO.Library.szRenvChaineSQL(szCodeParametreGIFrmArg, true);
			// The execution is given No for the dialog and program-end options, and its returned
			// boolean is not read, so the caller gets no signal of the outcome; the close below
			// follows in either case.
			sCmdSql = sCmdSql + ClassesDAO.Library.szRenvChaineSQL(szValueChaineArg, false);

			//----------------------------------
			GererBaseDonneesSqlConnection.bExecuterCmdSqlConnection(sCmdSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

			//----------------------------------
			if (enumCloseDatabase == EnumCloseDatabase.Yes)
			{
				GererBaseDonneesSqlConnection.ConnectionBddVALBEDOR.CloseDataBaseSqlConnection();
			}
		}

		//-----------------------------------------------------------------------------------------------------
		private void UpdateConfigurationCODE_DEVISEWithJalterio(EnumCloseDatabase enumCloseDatabase)
		{
			// The currency code read from CoalaIni becomes the text value stored under
			// Configuration.CODE_DEVISE.
			string szCdeParametre = "Configuration.CODE_DEVISE";
			//---------------
			UpdateEnregParametreGIValueChaine(szCdeParametre, ClassesDAO.CoalaIni.GetCurrencyCodeFromCoalaIni(), enumCloseDatabase);
		}

		//-----------------------------------------------------------------------------------------------------
		private void UpdateConfigurationCODE_PAYSWithJalterio(EnumCloseDatabase enumCloseDatabase)
		{
			string szCdeParametre = "Configuration.CODE_PAYS";
			// The country code is the billing country entry read from CoalaIni.
			string szCodePays = ClassesDAO.CoalaIni.szRenvCoalaIniCodePaysFacturation();
			//--------------------
			UpdateEnregParametreGIValueChaine(szCdeParametre, szCodePays, enumCloseDatabase);
		}

		//-----------------------------------------------------------------------------------------------------
		public void TransfDatasCoalaIniInJalterio(EnumCloseDatabase enumCloseDatabase)
		{
			// Country is written before currency. Each update builds its own connection object, so
			// with Yes the close runs twice, once per update.
			UpdateConfigurationCODE_PAYSWithJalterio(enumCloseDatabase);
			UpdateConfigurationCODE_DEVISEWithJalterio(enumCloseDatabase);
		}
	}
}
