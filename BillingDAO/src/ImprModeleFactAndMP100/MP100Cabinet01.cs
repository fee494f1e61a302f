/*
 * Writes the cabinet section of an MP100 text export. The entity dossier named by the filter's
 * first entity code is looked up, along with its supplementary and other records and the
 * collaborator who signs as accountant, and printed line by line to the file number held in
 * iNumFileTempoTxt. Two pipe-delimited bank lines follow. LancerGenererFichierCabinetMP100 sets
 * the order of calls: build and initialize a StruMP100, run the MP100Tiers01 start step in mode 2,
 * open the SQL Server base, generate, close the base, then run the matching finish step in mode 2.
 * Every step shares that one StruMP100, passed by ref so the lookups fill it in place.
 */
using System;
using System.Data;
using CalneLia.BillingCore.Database;
using ADODB;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BillingDAO.Libraries;
using static Microsoft.VisualBasic.FileSystem;
using BillingDAO.ConstantsTypes;
using DataColumn = System.Data.DataColumn;
using DataRow = System.Data.DataRow;
using DataSet = System.Data.DataSet;
using DataTable = System.Data.DataTable;
using Exception = System.Exception;
namespace BillingDAO.ImprModeleFactAndMP100
{
	public class MP100Cabinet01
	{
		private ArgumentsDAO ArgumentsDAO
		{
			get;
			set;
		}

		private ClassesDAO ClassesDAO
		{
			get;
			set;
		}

		private LibrariesBdd.RazStructTables RazStructTables
		{
			get;
			set;
		}

		private Libraries.ExportDossierCoala01 ExportDossierCoala01
		{
			get;
			set;
		}

		private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01
		{
			get;
			set;
		}

		private Libraries.Devise01 Devise01
		{
			get;
			set;
		}

		/// <summary>
		/// Keeps the shared argument and class holders and builds per-instance helpers from them;
		/// ExportDossierCoala01 receives only the DatasCopyFilesOdbcVALBEDOR value from the
		/// arguments.
		/// </summary>
		public MP100Cabinet01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RazStructTables = new LibrariesBdd.RazStructTables();
			ExportDossierCoala01 = new Libraries.ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
			Devise01 = new Libraries.Devise01(ArgumentsDAO, ClassesDAO);
		}

		/// <summary>
		/// Builds the dossier's bank line from struRIBMP100Dos, or returns an empty string when
		/// bRIBOk is false, in which case the caller prints an empty line in its place. The line
		/// has thirteen fields, each followed by a pipe: the bank name in the first two, then the
		/// formatted bank address, BIC, a literal 0, bank code, branch code, account number, RIB
		/// key, ISO country code, unformatted IBAN, the foreign-IBAN flag as an integer, and the
		/// currency code.
		/// </summary>
		private string szRenvLigneOneRIBDossiers(ref StruMP100 strMP100Arg)
		{
			string szLigneRIB = "";
			if (strMP100Arg.bRIBOk)
			{
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dos.vszDosNomBanque + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dos.vszDosNomBanque + "|";
				szLigneRIB = szLigneRIB + ClassesDAO.Library.szFormateAdresseBanqueForMP100(strMP100Arg.struRIBMP100Dos.vszDosAdresseBanque) + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dos.vszDosCodeBICDecrypte + "|";
				szLigneRIB += "0|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dos.vszDosCodeBanqueDossierDecrypte + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dos.vszDosCodeGuichetDossierDecrypte + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dos.vszDosNumeroCompteDossierDecrypte + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dos.vszDosCleRIBDossierDecrypte + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dos.vszDosCodePaysISODecrypte + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dos.vszDosIBANDecrypteNonFormate + "|";
				szLigneRIB = szLigneRIB + Conversions.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strMP100Arg.struRIBMP100Dos.bIBANEtranger)) + "|";
				// Strings.Len returns 0 for null as well as for empty, so a missing currency code
				// ends the line with "EUR|", while "USD" ends it with "USD|".
				szLigneRIB = ((Strings.Len(strMP100Arg.struRIBMP100Dos.vszDosIBANCodeDeviseISO) <= 0) ? (szLigneRIB + "EUR|") : (szLigneRIB + strMP100Arg.struRIBMP100Dos.vszDosIBANCodeDeviseISO + "|"));
			}
			return szLigneRIB;
		}

		/// <summary>
		/// Same thirteen-field layout and empty-string rule as szRenvLigneOneRIBDossiers; the two
		/// methods differ only in reading from struRIBMP100Dod instead of struRIBMP100Dos.
		/// </summary>
		private string szRenvLigneOneRIBDossierAutre(ref StruMP100 strMP100Arg)
		{
			string szLigneRIB = "";
			if (strMP100Arg.bRIBOk)
			{
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dod.vszDosNomBanque + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dod.vszDosNomBanque + "|";
				szLigneRIB = szLigneRIB + ClassesDAO.Library.szFormateAdresseBanqueForMP100(strMP100Arg.struRIBMP100Dod.vszDosAdresseBanque) + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dod.vszDosCodeBICDecrypte + "|";
				szLigneRIB += "0|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dod.vszDosCodeBanqueDossierDecrypte + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dod.vszDosCodeGuichetDossierDecrypte + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dod.vszDosNumeroCompteDossierDecrypte + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dod.vszDosCleRIBDossierDecrypte + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dod.vszDosCodePaysISODecrypte + "|";
				szLigneRIB = szLigneRIB + strMP100Arg.struRIBMP100Dod.vszDosIBANDecrypteNonFormate + "|";
				szLigneRIB = szLigneRIB + Conversions.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strMP100Arg.struRIBMP100Dod.bIBANEtranger)) + "|";
				szLigneRIB = ((Strings.Len(strMP100Arg.struRIBMP100Dod.vszDosIBANCodeDeviseISO) <= 0) ? (szLigneRIB + "EUR|") : (szLigneRIB + strMP100Arg.struRIBMP100Dod.vszDosIBANCodeDeviseISO + "|"));
			}
			return szLigneRIB;
		}

		/// <summary>
		/// The order of lookups matters. The dossier is found by code first, because the
		/// supplementary and other lookups take the filled strDos. The collaborator number is
		/// copied from strDop's signing-accountant field only after strDop has been loaded, and
		/// only then is the collaborator looked up.
		/// </summary>
		private void GenererFichierCabinet(ref StruMP100 strMP100Arg)
		{
			strMP100Arg.strUnEltLignePrelev2.strDos.vszDosCodeDossier = strMP100Arg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
			ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strMP100Arg.strArg, strMP100Arg.strUnEltLignePrelev2.strDos);
			ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithCode(strMP100Arg.strArg, strMP100Arg.strDop, strMP100Arg.strUnEltLignePrelev2.strDos);
			ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithCode(strMP100Arg.strArg, strMP100Arg.strUnEltLignePrelev2.strDod, strMP100Arg.strUnEltLignePrelev2.strDos);
			strMP100Arg.strCol.vlColNoEnreg = strMP100Arg.strDop.vlDopNoEnregColExpertComptableSignataire;
			ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strMP100Arg.strArg, strMP100Arg.strCol);
			// Each value takes one line in a fixed order, from the first address line down to the
			// collaborator name, so adding or removing a PrintLine shifts the position of every
			// later line in the output.
			PrintLine(strMP100Arg.iNumFileTempoTxt, ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosAdresse1));
			string expression = ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosAdresse2) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosAdresse3);
			PrintLine(strMP100Arg.iNumFileTempoTxt, Strings.Trim(expression));
			PrintLine(strMP100Arg.iNumFileTempoTxt, ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosApe));
			PrintLine(strMP100Arg.iNumFileTempoTxt, ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosCodePostal));
			PrintLine(strMP100Arg.iNumFileTempoTxt, ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosEmail));
			PrintLine(strMP100Arg.iNumFileTempoTxt, ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosActivite));
			PrintLine(strMP100Arg.iNumFileTempoTxt, ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosRaisonSociale));
			PrintLine(strMP100Arg.iNumFileTempoTxt, ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosSiret));
			PrintLine(strMP100Arg.iNumFileTempoTxt, ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosVille));
			PrintLine(strMP100Arg.iNumFileTempoTxt, ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosTelephone));
			PrintLine(strMP100Arg.iNumFileTempoTxt, ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosFax));
			PrintLine(strMP100Arg.iNumFileTempoTxt, ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosEmail));
			PrintLine(strMP100Arg.iNumFileTempoTxt, ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strCol.vszColNomCollabo));
			// Two empty lines separate the identity block from the two bank lines that follow.
			PrintLine(strMP100Arg.iNumFileTempoTxt, "");
			PrintLine(strMP100Arg.iNumFileTempoTxt, "");
			string szDebMess = "Cabinet ";
			szDebMess += ClassesDAO.Library.szRenvChaineSQL(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosNomDossier, false);
			szDebMess = szDebMess + " (" + ClassesDAO.Library.szRenvChaineSQL(strMP100Arg.strUnEltLignePrelev2.strDos.vszDosCodeDossier, false) + "). ";
			// Each control call must run before its matching line is built, because the line
			// depends on bRIBOk. Each call also receives szDebMess, which begins as "Cabinet <name>
			// (<code>). ".
			ClassesDAO.MP100Tiers01.ControleRIBTiersDossiers(ref strMP100Arg, ref szDebMess);
			PrintLine(strMP100Arg.iNumFileTempoTxt, szRenvLigneOneRIBDossiers(ref strMP100Arg));
			ClassesDAO.MP100Tiers01.ControleRIBTiersDossierAutre(ref strMP100Arg, ref szDebMess);
			PrintLine(strMP100Arg.iNumFileTempoTxt, szRenvLigneOneRIBDossierAutre(ref strMP100Arg));
		}

		/// <summary>
		/// Entry point for the cabinet export. strArgArg is handed by ref to the start step
		/// together with the new StruMP100, and the base is then opened with strMP100Arg.strArg
		/// rather than with strArgArg.
		/// </summary>
		public void LancerGenererFichierCabinetMP100(StruArg strArgArg)
		{
			StruMP100 strMP100Arg = new StruMP100(ArgumentsDAO, ClassesDAO);
			strMP100Arg.Initialize();
			ClassesDAO.MP100Tiers01.DebutGenererFichierMP100LoadXml(ref strArgArg, ref strMP100Arg, 2);
			// The base is open only around GenererFichierCabinet, whose record lookups need it;
			// the finish step runs after it is closed.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMP100Arg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
			GenererFichierCabinet(ref strMP100Arg);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMP100Arg.strArg.strTbaSql);
			ClassesDAO.MP100Tiers01.FinGenererFichierMP100(ref strMP100Arg, 2);
		}
	}
}
