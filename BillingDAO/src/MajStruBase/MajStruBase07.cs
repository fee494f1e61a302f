/*
 * Validates the SQL Server instance name, sa password, database name and folder paths gathered by
 * the instance-setup forms, then drives one of three flows: installing a server or laptop instance
 * and creating the database, changing the stored server identifiers, or testing that master can be
 * opened. Each public bLancer entry point runs its checks in a fixed order, and a running bRenv
 * flag makes the first failure skip every later step. All state travels in the StruCreateDatabase
 * passed by ref. The checks split szServerInstanceNameSqlServer into machine and instance parts.
 * RenseignerStructureStruArgInstallAutreInstanceSql copies the chosen instance and password into
 * the connection slots of strArg.strTbaSql, which later steps use to open master, write the ini
 * file and run the structure update. The void Lancer methods open the matching modal form only
 * when a readiness flag is set and the rights check passes.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore.Database;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Forms;

namespace BillingDAO.MajStruBase
{
	public class MajStruBase07
	{
		#region "Déclaration propriétés"

		/// <summary>
		/// Shared arguments; read for the readiness flag and used to hide and retitle the main
		/// window during installs.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO { get; set; }

		/// <summary>
		/// Entry point to the helper libraries and the sibling MajStruBase classes that this class
		/// delegates to.
		/// </summary>
		private ClassesDAO ClassesDAO { get; set; }

		#endregion

		#region "Constructeur"

		public MajStruBase07(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
		}

		#endregion

		/// <summary>
		/// Splits "MACHINE\INSTANCE" using 1-based VB string functions. For "PC01\SQL19", InStr
		/// gives 5 and Len gives 10, so the machine part is Mid(…,1,4) = "PC01" and the instance
		/// part is Mid(…,6) = "SQL19". With no backslash, or a trailing one as in "PC01\", the
		/// whole text becomes the machine part and the instance part is left blank.
		/// </summary>
		public void RechPCNameAndInstanceNameOnInstanceSqlServer(ref StruCreateDatabase strCreateDatabaseArg, ref StruIdentInstanceSql strIdentInstanceSqlArg)
		{
			strIdentInstanceSqlArg.szNamePCSqlServer = "";
			strIdentInstanceSqlArg.szInstanceNameSqlServer = "";
			int lPosInParam = Strings.InStr(strIdentInstanceSqlArg.szServerInstanceNameSqlServer, "\\");
			int lLenParam = Strings.Len(strIdentInstanceSqlArg.szServerInstanceNameSqlServer);
			// Requiring the backslash to come before the last character keeps "PC01\" out of this
			// branch, so the instance is never an empty Mid past the end.
			if (lPosInParam != 0 && lPosInParam < lLenParam)
			{
				strIdentInstanceSqlArg.szNamePCSqlServer = Strings.Mid(strIdentInstanceSqlArg.szServerInstanceNameSqlServer, 1, lPosInParam - 1);
				strIdentInstanceSqlArg.szInstanceNameSqlServer = Strings.Mid(strIdentInstanceSqlArg.szServerInstanceNameSqlServer, lPosInParam + 1);
			}
			else
			{
				strIdentInstanceSqlArg.szNamePCSqlServer = strIdentInstanceSqlArg.szServerInstanceNameSqlServer;
				strIdentInstanceSqlArg.szInstanceNameSqlServer = "";
			}
		}

		/// <summary>
		/// Checks that the instance name fits the machine the program runs on. The checks run in
		/// order and each is skipped once bRenv is false. Hard errors show a message and fail. Soft
		/// cases ask a Yes/No question, and answering No fails.
		/// </summary>
		private bool bTesterIfComputerNameIsGoodOnInstanceSqlServer(ref StruCreateDatabase strCreateDatabaseArg, ref StruIdentInstanceSql strIdentInstanceSqlArg)
		{

			string szMess;
			string szComputerNameLocal;
			string szTextServeur;
			bool bRenv = true;

			// Returns "portable" or "serveur" so that one set of messages serves both install
			// modes.
			szTextServeur = szRenvNamePortableOrServeurForInstallSqlServer(ref strCreateDatabaseArg);

			szComputerNameLocal = ClassesDAO.Library.szGetComputerNameOnRegistryDatabase();

			// The split must run first, because every test below reads szNamePCSqlServer or
			// szInstanceNameSqlServer as refreshed here.
			RechPCNameAndInstanceNameOnInstanceSqlServer(ref strCreateDatabaseArg, ref strIdentInstanceSqlArg);

			// An empty machine part fails. For example, "\SQL" has its backslash at position 1, so
			// Mid(…,1,0) yields an empty machine name.
			if (ClassesDAO.CopyLibrary.szNullVide(strIdentInstanceSqlArg.szNamePCSqlServer) == "")
			{
				szMess = "Le nom de l'instance SQL du " + szTextServeur + " n'est pas correctement défini." + "\r\n";
				szMess = szMess + "Préciser " + szComputerNameLocal + "\\NOM_INSTANCE." + "\r\n";
				szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
				ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
				bRenv = false;
			}

			// The placeholder instance name A_DEFINIR is rejected whatever the mode.
			if (bRenv && ClassesDAO.CopyLibrary.szNullVide(strIdentInstanceSqlArg.szInstanceNameSqlServer) == "A_DEFINIR")
			{
				szMess = "Le nom de l'instance SQL du " + szTextServeur + " n'a pas été défini." + "\r\n";
				szMess = szMess + "Il ne peut être égal à A_DEFINIR." + "\r\n";
				szMess = szMess + "Préciser " + szComputerNameLocal + "\\NOM_INSTANCE." + "\r\n";
				szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
				ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
				bRenv = false;
			}

			if (bRenv && ClassesDAO.CopyLibrary.szNullVide(strIdentInstanceSqlArg.szInstanceNameSqlServer) == "A_DEFINIR")
			{
				szMess = "Le nom de l'instance SQL du " + szTextServeur + " n'a pas été défini." + "\r\n";
				szMess = szMess + "Il ne peut être égal à A_DEFINIR." + "\r\n";
				szMess = szMess + "Préciser " + szComputerNameLocal + "\\NOM_INSTANCE." + "\r\n";
				szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
				ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
				bRenv = false;
			}

			// In server mode only, a blank instance name (default instance) is allowed after the
			// user confirms. The default button is Yes.
			if (bRenv && strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm == false && ClassesDAO.CopyLibrary.szNullVide(strIdentInstanceSqlArg.szInstanceNameSqlServer) == "")
			{
				szMess = "Le nom de l'instance SQL du " + szTextServeur + " n'est pas défini." + "\r\n";
				szMess = szMess + "Il est préférable de préciser " + szComputerNameLocal + "\\NOM_INSTANCE." + "\r\n";
				szMess = szMess + "Confirmez-vous l'absence de nom sur l'instance Sql Server ?";
				if (ClassesDAO.Library.bDialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
				{
					bRenv = false;
				}
			}

			if (bRenv && strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm && ClassesDAO.CopyLibrary.szNullVide(strIdentInstanceSqlArg.szInstanceNameSqlServer) == "A_DEFINIR")
			{
				szMess = "Le nom de l'instance SQL du " + szTextServeur + " n'a pas été défini." + "\r\n";
				szMess = szMess + "Il ne peut être égal à A_DEFINIR." + "\r\n";
				szMess = szMess + "Préciser " + szComputerNameLocal + "\\NOM_INSTANCE." + "\r\n";
				szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
				ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
				bRenv = false;
			}

			// The machine part must match the registry computer name, ignoring case. In laptop
			// mode a mismatch is a hard stop. In server mode the user may confirm the name anyway.
			if (bRenv && szComputerNameLocal.ToLower() != strIdentInstanceSqlArg.szNamePCSqlServer.ToLower())
			{
				szMess = "Le nom de l'ordinateur compris dans le nom de l'instance SQL du ";
				szMess = szMess + szTextServeur + " ne" + "\r\n";
				szMess = szMess + "correspond pas à celui de l'ordinateur courant (";
				szMess = szMess + szComputerNameLocal + ")." + "\r\n";
				if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
				{
					szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
					ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
					bRenv = false;
				}
				else
				{
					szMess = szMess + "Confirmez-vous le choix du nom de l'instance (";
					szMess = szMess + strIdentInstanceSqlArg.szServerInstanceNameSqlServer + ")" + Strings.Space(1) + "?";
					if (ClassesDAO.Library.bDialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
					{
						bRenv = false;
					}
				}
			}

			return bRenv;

		}

		/// <summary>
		/// Compares the entered server instance with the one already stored in the configuration,
		/// read through MajStruBase05.szNomServeurSQL. A difference, ignoring case, asks the user
		/// to confirm the new value. An empty stored value passes without a question.
		/// </summary>
		private bool bTesterIfInstanceSqlAutreServerDiffInstanceServer(ref StruCreateDatabase strCreateDatabaseArg)
		{
			bool bRenv = true;
			string szNomInstanceSqlServerEnregSvr = "";
			// Passed by value below, so it stays false here whatever the callee does with its
			// copy.
			bool bNomServeurSqlEstPortableFrmInutil = false;

			szNomInstanceSqlServerEnregSvr = ClassesDAO.MajStruBase05.szNomServeurSQL(strCreateDatabaseArg.strArg, true, false, false, bNomServeurSqlEstPortableFrmInutil);
			if (ClassesDAO.CopyLibrary.szNullVide(szNomInstanceSqlServerEnregSvr) != "" && Strings.UCase(szNomInstanceSqlServerEnregSvr) != Strings.UCase(strCreateDatabaseArg.strIdentInstanceSqlSvr.szServerInstanceNameSqlServer))
			{
				string szMess;
				szMess = "Le nom de l'instance SQL du serveur que vous avez saisi ";
				szMess = szMess + "(" + strCreateDatabaseArg.strIdentInstanceSqlSvr.szServerInstanceNameSqlServer + ")" + "\r\n";
				szMess = szMess + "est différente de celle définie ";
				szMess = szMess + "(" + szNomInstanceSqlServerEnregSvr + ")" + "\r\n";
				szMess = szMess + "dans le fichier " + ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathCoalaIniLocalBin()) + "Coala.Ini" + "\r\n";
				szMess = szMess + "Confirmez-vous la nouvelle donnée ?";
				// Passes true as the first argument, where the other checks pass
				// bDialogMessOnConfirmFrm.
				if (ClassesDAO.Library.bDialogMess(true, szMess, "Fabrikam Office Suite", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
				{
					bRenv = false;
				}
			}

			return bRenv;

		}

		/// <summary>
		/// The laptop instance must differ from the server instance stored in Coala.Ini, and that
		/// stored value must exist. The first test compares the stored full server name with the
		/// laptop's full server name, ignoring case.
		/// </summary>
		private bool bTesterIfInstanceSqlAutrePortableDiffInstanceServer(ref StruCreateDatabase strCreateDatabaseArg)
		{
			// Both failures here are hard stops with no confirmation question. The first test runs
			// before the existence test, so both messages cannot appear in one call.
			bool bRenv = true;
			string szNomInstanceSqlServerEnregSvr = "";
			bool bNomServeurSqlEstPortableFrmInutil = false;

			szNomInstanceSqlServerEnregSvr = ClassesDAO.MajStruBase05.szNomServeurSQL(strCreateDatabaseArg.strArg, true, false, false, bNomServeurSqlEstPortableFrmInutil);
			if (ClassesDAO.CopyLibrary.szNullVide(szNomInstanceSqlServerEnregSvr).ToLower() == ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strIdentInstanceSqlPor.szServerInstanceNameSqlServer).ToLower())
			{
				string szMess;
				szMess = "Le nom de l'instance SQL du portable est le même que celui ";
				szMess = szMess + "de l'instance SQL du serveur Fabrikam Suite";
				szMess = szMess + "." + "\r\n";
				szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
				ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
				bRenv = false;
			}
			if (bRenv && ClassesDAO.CopyLibrary.szNullVide(szNomInstanceSqlServerEnregSvr) == "")
			{
				string szMess;
				szMess = "Le nom de l'instance SQL du serveur n'est pas définie" + "\r\n";
				szMess = szMess + "dans le fichier " + ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathCoalaIniLocalBin()) + "Coala.Ini" + "\r\n";
				szMess = szMess + "." + "\r\n";
				szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
				ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
				bRenv = false;
			}
			return bRenv;

		}

		/// <summary>
		/// Laptop-only precondition: the program must run from a client folder, not from a
		/// local\bin folder and not from the configured root folder. Once those path tests pass,
		/// the user must still confirm with Yes.
		/// </summary>
		private bool bConfirmerIfPosteEstPortableAutreInstanceSql(ref StruCreateDatabase strCreateDatabaseArg)
		{

			string szMess;
			string szPathCoalaClientEnvByExe;
			string szPathCoalaRacineEnregConfig;
			bool bRenv = true;

			szPathCoalaClientEnvByExe = strCreateDatabaseArg.strArg.strArgConst.vszPathCoalaRacineCoalaExeFrm;

			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathCoalaClientEnvByExe)) == 0)
			{
				szMess = "Le chemin du CoalaClient n'est pas défini." + "\r\n";
				szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
				ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
				bRenv = false;
			}
			else if (Strings.InStr(szPathCoalaClientEnvByExe.ToLower(), "local\\bin") >= 1)
			{
				szMess = "Il n'est pas possible de lancer l'installation de l'instance" + "\r\n";
				szMess = szMess + "Sql Server du portable en ayant lancé ";
				szMess = szMess + "Fabrikam Suite" + "\r\n";
				szMess = szMess + "depuis le répertoire " + szPathCoalaClientEnvByExe + "\r\n";
				szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
				ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
				bRenv = false;
			}

			if (bRenv)
			{
				// Both paths pass through szRajouteAntiBarre and ToLower before the comparison, so
				// the test ignores case.
				szPathCoalaRacineEnregConfig = strCreateDatabaseArg.strArg.GetPathCoalaRacineFrm();
				if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathCoalaRacineEnregConfig)) == 0)
				{
					szMess = "Le chemin de Fabrikam Suite" + " n'est pas défini." + "\r\n";
					szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
					ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
					bRenv = false;
				}
				else if (ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathCoalaClientEnvByExe).ToLower() == ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathCoalaRacineEnregConfig).ToLower())
				{
					szMess = "Il n'est pas possible de lancer l'installation de l'instance" + "\r\n";
					szMess = szMess + "Sql Server du portable en ayant lancé Fabrikam Suite" + "\r\n";
					szMess = szMess + "depuis le répertoire racine " + szPathCoalaRacineEnregConfig + "\r\n";
					szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
					ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
					bRenv = false;
				}
			}

			if (bRenv)
			{
				szMess = "Installation de l'instance SQL Server du portable." + "\r\n";
				szMess = szMess + "Confirmez-vous que Fabrikam Suite" + " a été lancé depuis un 'CoalaClient' d'un portable ?" + "\r\n";
				szMess = szMess + "Emplacement de l'exécutable Fabrikam Suite" + " : " + szPathCoalaClientEnvByExe;
				if (ClassesDAO.Library.bDialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
				{
					bRenv = false;
				}
			}

			return bRenv;

		}

		/// <summary>
		/// Mode label for messages. bMajStructureBasePortableFrm alone selects laptop or server
		/// wording.
		/// </summary>
		public string szRenvNamePortableOrServeurForInstallSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
		{
			string szTextServeur;
			if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
			{
				szTextServeur = "portable";
			}
			else
			{
				szTextServeur = "serveur";
			}
			return szTextServeur;
		}

		/// <summary>
		/// Builds the closing line that most error messages in this class append.
		/// </summary>
		public string szRenvMessInstallInstanceSqlServerPortableImpossible(ref StruCreateDatabase strCreateDatabaseArg)
		{
			string szTextMessErr;
			string szTextServeur = szRenvNamePortableOrServeurForInstallSqlServer(ref strCreateDatabaseArg);
			szTextMessErr = "Installation de l'instance Sql Server du " + szTextServeur + "\r\n";
			szTextMessErr = szTextMessErr + "et/ou création de la base de données impossible.";
			return szTextMessErr;
		}

		/// <summary>
		/// Fills the three connection slots. strSqlSvr and strSqlSvrBis both get login "sa", the
		/// encrypted password, the instance chosen for the current mode (laptop or server identity)
		/// and szDataBaseNameGI as the database. strSqlSvrTer instead takes the server, database
		/// and password already stored in the configuration, read through MajStruBase05. Every
		/// later master-open test and ini write reads these slots, so this must run first.
		/// </summary>
		private void RenseignerStructureStruArgInstallAutreInstanceSql(ref StruCreateDatabase strCreateDatabaseArg)
		{

			string szServeurSqlMajArg;
			string szPwdSqlMajArg;
			bool bServeurSqlNomNouveauPortableFrmDefaultFalse = false;

			if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
			{
				szServeurSqlMajArg = strCreateDatabaseArg.strIdentInstanceSqlPor.szServerInstanceNameSqlServer;
				szPwdSqlMajArg = strCreateDatabaseArg.strIdentInstanceSqlPor.StruPwdSql.GetPassWordCrypte();
			}
			else
			{
				szServeurSqlMajArg = strCreateDatabaseArg.strIdentInstanceSqlSvr.szServerInstanceNameSqlServer;
				szPwdSqlMajArg = strCreateDatabaseArg.strIdentInstanceSqlSvr.StruPwdSql.GetPassWordCrypte();
			}
			//--
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm = "sa";
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.StruPwd.SetPassWordWithCrypte(szPwdSqlMajArg);
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm = strCreateDatabaseArg.szDataBaseNameGI;
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm = szServeurSqlMajArg;
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.bServeurSqlEstPortableFrm = strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm;
			//--
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvrBis.vszUserIdSvrFrm = "sa";
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvrBis.StruPwd.SetPassWordWithCrypte(szPwdSqlMajArg);
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvrBis.vszBaseSvrFrm = strCreateDatabaseArg.szDataBaseNameGI;
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvrBis.vszServeurSvrFrm = szServeurSqlMajArg;
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvrBis.bServeurSqlEstPortableFrm = strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm;
			//--
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvrTer.vszUserIdSvrFrm = "sa";
			// The third slot describes the stored configuration, not the values entered on the
			// form.
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvrTer.StruPwd.SetPassWordWithCrypte(ClassesDAO.MajStruBase05.szMotDePasseSQLCrypte(strCreateDatabaseArg.strArg, true, false, false));
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvrTer.vszBaseSvrFrm = ClassesDAO.MajStruBase05.szSqlServerDataBaseName(strCreateDatabaseArg.strArg, true, false, false);
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvrTer.vszServeurSvrFrm = ClassesDAO.MajStruBase05.szNomServeurSQL(strCreateDatabaseArg.strArg, true, false, false, bServeurSqlNomNouveauPortableFrmDefaultFalse);
			// Always false here, because the variable was passed by value to szNomServeurSQL and
			// nothing else changes it.
			strCreateDatabaseArg.strArg.strTbaSql.strSqlSvrTer.bServeurSqlEstPortableFrm = bServeurSqlNomNouveauPortableFrmDefaultFalse;
			//--
			strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBaseForcerFrm = false;
			strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBaseFrm = true;
			strCreateDatabaseArg.strArg.strArgTrait.bNoAffichageFormFrm = false;

		}

		/// <summary>
		/// Decides whether the database folder can be validated with
		/// MajStruBase05.bTesterPathDatabaseGI. The test runs in laptop mode, when
		/// bOtherDataBaseNameSqlFrm is false, or when the instance's machine is this computer. If
		/// the instance is on another machine, the folder cannot be checked from here, so the user
		/// either confirms the folder and the test is skipped, or answers No and the method fails.
		/// </summary>
		private bool bTesterIfMultiBaseAndIfSqlServerSqlDedie(ref StruCreateDatabase strCreateDatabaseArg)
		{
			bool bRenv = true;
			bool bTesterSiSqlServerEstSqlDedie = false;

			// Refreshes szNamePCSqlServer, which the comparison with the registry computer name
			// below relies on.
			RechPCNameAndInstanceNameOnInstanceSqlServer(ref strCreateDatabaseArg, ref strCreateDatabaseArg.strIdentInstanceSqlSvr);


			string szMess;
			//--
			if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm || strCreateDatabaseArg.strArg.strArgConst.bOtherDataBaseNameSqlFrm == false)
			{
				bTesterSiSqlServerEstSqlDedie = true;
			}
			else if (Strings.UCase(ClassesDAO.Library.szGetComputerNameOnRegistryDatabase()) != Strings.UCase(strCreateDatabaseArg.strIdentInstanceSqlSvr.szNamePCSqlServer))
			{
				szMess = "Fabrikam Suite est executé sur le serveur " + ClassesDAO.Library.szGetComputerNameOnRegistryDatabase() + ".\r\n";
				szMess = szMess + "L'instance SQL est présente sur un autre serveur : " + strCreateDatabaseArg.strIdentInstanceSqlSvr.szNamePCSqlServer + ".\r\n";
				szMess = szMess + "Il n'est pas possible de tester la validité de\r\n";
				szMess = szMess + "l'emplacement de la base de données.\r\n";
				szMess = szMess + "(" + strCreateDatabaseArg.szPathDatabaseGI + ")\r\n";
				szMess = szMess + "Confirmez-vous le choix de l'emplacement ?";
				if (ClassesDAO.Library.bDialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
				{
					bRenv = false;
				}
				else
				{
					bTesterSiSqlServerEstSqlDedie = false;
				}
			}
			else
			{
				bTesterSiSqlServerEstSqlDedie = true;
			}
			//--
			if (bTesterSiSqlServerEstSqlDedie)
			{
				if (ClassesDAO.MajStruBase05.bTesterPathDatabaseGI(strCreateDatabaseArg.strArg, strCreateDatabaseArg.szPathDatabaseGI, true) == false)
				{
					szMess = ClassesDAO.MajStruBase05.szMessErreurChoixPathDatabaseSQL(strCreateDatabaseArg.szPathDatabaseGI, "Emplacement de la base de données");
					ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
					bRenv = false;
				}
			}
			//--
			return bRenv;

		}

		/// <summary>
		/// Server install flow. It checks that the folder is set, that the database name, instance
		/// and password are set, the folder test, the name format, the stored-instance mismatch
		/// question and the machine-name check, and only then installs. The first failure ends the
		/// chain.
		/// </summary>
		public bool bLancerInstallInstanceServeurAndCreateDatabase(ref StruCreateDatabase strCreateDatabaseArg)
		{
			bool bRenv = true;
			//VIDE 
			if (ClassesDAO.CopyLibrary.bTesteIsNull(strCreateDatabaseArg.szPathDatabaseGI))
			{
				string szMess;
				szMess = "Vous n'avez pas sélectionné de chemin où installer la base SQL Server / gestion cabinet.";
				ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
				bRenv = false;
			}
			//--
			if (bRenv)
			{
				// The password emptiness test is made on the encrypted form returned by
				// GetPassWordCrypte.
				if (ClassesDAO.CopyLibrary.bTesteIsNull(strCreateDatabaseArg.szDataBaseNameGI) || ClassesDAO.CopyLibrary.bTesteIsNull(strCreateDatabaseArg.strIdentInstanceSqlSvr.szServerInstanceNameSqlServer) || ClassesDAO.CopyLibrary.bTesteIsNull(strCreateDatabaseArg.strIdentInstanceSqlSvr.StruPwdSql.GetPassWordCrypte()))
				{
					string szMess;
					szMess = "Vous n'avez pas renseigné le nom de l'instance et/ou le mot de passe" + "\r\n";
					szMess = szMess + "et/ou le nom de la base SQL Server." + "\r\n";
					szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
					ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
					bRenv = false;
				}
			}
			//--
			if (bRenv && !bTesterIfMultiBaseAndIfSqlServerSqlDedie(ref strCreateDatabaseArg))
			{
				bRenv = false;
			}
			//--
			if (bRenv && !bTesterValiditeDataBaseNameSqlServer(ref strCreateDatabaseArg))
			{
				bRenv = false;
			}
			//--
			if (bRenv && !bTesterIfInstanceSqlAutreServerDiffInstanceServer(ref strCreateDatabaseArg))
			{
				bRenv = false;
			}
			//--
			if (bRenv && !bTesterIfComputerNameIsGoodOnInstanceSqlServer(ref strCreateDatabaseArg, ref strCreateDatabaseArg.strIdentInstanceSqlSvr))
			{
				bRenv = false;
			}
			//--
			if (bRenv && !bLancerInstallAutreInstanceSqlOnServeur(ref strCreateDatabaseArg))
			{
				bRenv = false;
			}
			return bRenv;
		}

		/// <summary>
		/// Changes the server identifiers. After the instance and password are validated, it may
		/// change the sa password in SQL Server and rewrite the local-bin ini file. It then calls
		/// MajStruBase04.bRensMSDE_GIEVOOnCoalaIniLocalBin as the last step.
		/// </summary>
		public bool bLancerModifyInstanceNameServeurAndPassword(ref StruCreateDatabase strCreateDatabaseArg)
		{

			bool bRenv = true;
			if (bRenv)
			{
				if (ClassesDAO.CopyLibrary.bTesteIsNull(strCreateDatabaseArg.strIdentInstanceSqlSvr.szServerInstanceNameSqlServer) || ClassesDAO.CopyLibrary.bTesteIsNull(strCreateDatabaseArg.strIdentInstanceSqlSvr.StruPwdSql.GetPassWordCrypte()))
				{
					string szMess;
					szMess = "Vous n'avez pas renseigné le nom de l'instance et/ou le mot de passe.";
					ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
					//--
					bRenv = false;
				}
			}
			if (bRenv && !bTesterIfInstanceSqlAutreServerDiffInstanceServer(ref strCreateDatabaseArg))
			{
				bRenv = false;
			}
			if (bRenv && !bTesterIfComputerNameIsGoodOnInstanceSqlServer(ref strCreateDatabaseArg, ref strCreateDatabaseArg.strIdentInstanceSqlSvr))
			{
				bRenv = false;
			}
			if (bRenv && !bLancerModifierIdentifiantsSqlServerServeur(ref strCreateDatabaseArg))
			{
				bRenv = false;
			}
			//--
			if (bRenv && !ClassesDAO.MajStruBase04.bRensMSDE_GIEVOOnCoalaIniLocalBin(ref strCreateDatabaseArg))
			{
				bRenv = false;
			}

			return bRenv;

		}

		/// <summary>
		/// Loads the entered values into the connection slots, then tries to open master with them.
		/// A failure message names the database and server from strSqlSvr, which now hold
		/// szDataBaseNameGI and the chosen instance.
		/// </summary>
		private bool bTesterOuvertureServerSqlChoisi(ref StruCreateDatabase strCreateDatabaseArg)
		{
			RenseignerStructureStruArgInstallAutreInstanceSql(ref strCreateDatabaseArg);
			bool bRenv = ClassesDAO.MajStruBase04.bTesterOuvrirBaseMasterWithADO(ref strCreateDatabaseArg);
			if (bRenv == false)
			{
				string szMess;
				szMess = "Impossible d'ouvrir la base de données ";
				szMess = szMess + ClassesDAO.Library.szEntourerChaineWithApostrophes(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
				szMess = szMess + " du serveur SQL ";
				szMess = szMess + ClassesDAO.Library.szEntourerChaineWithApostrophes(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
				ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
			}
			return bRenv;
		}

		/// <summary>
		/// Validation-only flow: required fields, database name format and a test connection.
		/// Nothing is installed or written.
		/// </summary>
		public bool bLancerAfterChoixServerPwdDataBaseName(ref StruCreateDatabase strCreateDatabaseArg)
		{
			bool bRenv = true;
			if (bRenv)
			{
				if (ClassesDAO.CopyLibrary.bTesteIsNull(strCreateDatabaseArg.szDataBaseNameGI) || ClassesDAO.CopyLibrary.bTesteIsNull(strCreateDatabaseArg.strIdentInstanceSqlSvr.szServerInstanceNameSqlServer) || ClassesDAO.CopyLibrary.bTesteIsNull(strCreateDatabaseArg.strIdentInstanceSqlSvr.StruPwdSql.GetPassWordCrypte()))
				{

					string szMess;
					szMess = "Vous n'avez pas renseigné le nom de l'instance et/ou le mot de passe" + "\r\n";
					szMess = szMess + "et/ou le nom de la base SQL Server." + "\r\n";
					szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
					ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
					bRenv = false;
				}
			}
			//--
			if (bRenv && !bTesterValiditeDataBaseNameSqlServer(ref strCreateDatabaseArg))
			{
				bRenv = false;
			}
			//--
			if (bRenv && !bTesterOuvertureServerSqlChoisi(ref strCreateDatabaseArg))
			{
				bRenv = false;
			}
			return bRenv;
		}

		/// <summary>
		/// When bNewLifeFlagMajStruBaseFrm is false, the refusal is written to the error log only,
		/// with no dialog, and the method returns. Otherwise the install form opens modally, but
		/// only if the rights check passes.
		/// </summary>
		public void LancerInstallInstanceSqlOnServeur(StruArg strArgArg)
		{

			if (ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.bNewLifeFlagMajStruBaseFrm == false)
			{
				string szMess = "Traitement impossible à lancer. L'installation de 'Génération Experts' est incomplète.";
				ClassesDAO.CopyLibraries.logErreur("LancerInstallInstanceSqlOnServeur", szMess, null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);
				return;
			}
			//--
			if (ClassesDAO.MajStruBase05.bDroitsForModifyIdentifiantsBaseSqlServerServeur(ref strArgArg, true))
			{
				FrmInstanceSqlServeur01 myfrmInstanceSqlServeur01 = new BillingDAO.Forms.FrmInstanceSqlServeur01(ArgumentsDAO, ClassesDAO);
				myfrmInstanceSqlServeur01.ShowDialog();
			}

		}

		/// <summary>
		/// Same gate as the install entry point, but it opens the identifier-change form.
		/// </summary>
		public void LancerModifyIdentifiantsSqlOnServeur(StruArg strArgArg)
		{
			if (ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.bNewLifeFlagMajStruBaseFrm == false)
			{
				string szMess = "Traitement impossible à lancer. L'installation de 'Génération Experts' est incomplète.";
				ClassesDAO.CopyLibraries.logErreur("LancerModifyIdentifiantsSqlOnServeur", szMess, null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);
				return;
			}
			//--
			if (ClassesDAO.MajStruBase05.bDroitsForModifyIdentifiantsBaseSqlServerServeur(ref strArgArg, true))
			{
				FrmInstanceSqlServeur02 myfrmInstanceSqlServeur02 = new BillingDAO.Forms.FrmInstanceSqlServeur02(ArgumentsDAO, ClassesDAO);
				myfrmInstanceSqlServeur02.ShowDialog();
			}
		}

		/// <summary>
		/// Same gate again; this one opens the database maintenance form.
		/// </summary>
		public void LancerMaintenanceBaseSqlServeur(StruArg strArgArg)
		{
			//--
			if (ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.bNewLifeFlagMajStruBaseFrm == false)
			{
				string szMess = "Traitement impossible à lancer. L'installation de 'Génération Experts' est incomplète.";
				ClassesDAO.CopyLibraries.logErreur("LancerModifyIdentifiantsSqlOnServeur", szMess, null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);
				return;
			}
			//--
			if (ClassesDAO.MajStruBase05.bDroitsForModifyIdentifiantsBaseSqlServerServeur(ref strArgArg, true))
			{
				FrmMaintenanceBaseSql myfrmMaintenanceBaseSql = new FrmMaintenanceBaseSql(ArgumentsDAO, ClassesDAO);
				myfrmMaintenanceBaseSql.ShowDialog();
			}
		}

		/// <summary>
		/// Help text for the database name. The 123 shown here must stay in step with the length
		/// limit enforced in bTesterValiditeDataBaseNameSqlServer.
		/// </summary>
		public string szRenvAideForFormatageDataBaseNameSql()
		{

			string szMess;
			szMess = "Nom de la base de données." + "\r\n";
			szMess = szMess + System.Convert.ToString(123) + " caractères alphanumériques maximum, ";
			szMess = szMess + "sans espace, ni guillemet, ni apostrophe, ni caractères accentués. ";
			szMess = szMess + "Le caractère '_' est autorisé.";
			return szMess;

		}

		/// <summary>
		/// Returns the help text describing the sa password rules shown to the user.
		/// </summary>
		public string szRenvAideForFormatagePassWordSaSql()
		{
			string szMess;
			szMess = "Mot de passe de l'utilisateur 'sa' dans Sql Server." + "\r\n";
			szMess = szMess + System.Convert.ToString(14) + " caractères alphanumériques minimum, avec ";
			szMess = szMess + "au moins un chiffre, une lettre en majuscule, une lettre en minuscule, ";
			szMess = szMess + "sans guillemet ni apostrophe.";
			return szMess;
		}

		/// <summary>
		/// Help text for the create-database checkbox. The folder paths it names are read from the
		/// ini settings each time it is built.
		/// </summary>
		public string szRenvAideForChkCreateDatabaseWithCreateDataBase(string szLibelleChkArg)
		{

			string szMess;
			szMess = szLibelleChkArg + "\r\n" + "\r\n";
			szMess = szMess + "+ Si la case est cochée, alors la base de données sera créée par un 'CREATE DATABASE' ";
			szMess = szMess + "puis l'application de tous les scripts TSQL ";
			szMess = szMess + ClassesDAO.Library.szEntourerChaineWithApostrophes("maj.base.????") + " présents dans ";
			szMess = szMess + ClassesDAO.Library.szEntourerChaineWithApostrophes(ClassesDAO.CoalaIni.szPathGlobalBases2000()) + "." + "\r\n";
			szMess = szMess + "Une sauvegarde de cette nouvelle base vide sera ensuite réalisée dans ";
			szMess = szMess + ClassesDAO.Library.szEntourerChaineWithApostrophes(ClassesDAO.CoalaIni.szPathGlobalBases2000BasesSqlServer()) + " (fichier ";
			szMess = szMess + ClassesDAO.Library.szEntourerChaineWithApostrophes("GI.bak") + ")." + Strings.Space(1);
			szMess = szMess + "Cette première option doit être utilisée par un collaborateur habilité de Fabrikam. ";
			szMess = szMess + "Elle sert à produire des sauvegardes de base vide utilisées pour la création de ";
			szMess = szMess + "base SQL serveur ou portable chez les clients de Fabrikam.";
			szMess = szMess + "\r\n" + "\r\n";
			szMess = szMess + "+ Si la case est décochée, alors la base de données sera créée à partir ";
			szMess = szMess + "d'une restauration du fichier ";
			szMess = szMess + ClassesDAO.Library.szEntourerChaineWithApostrophes("GI.bak") + " présent dans ";
			szMess = szMess + ClassesDAO.Library.szEntourerChaineWithApostrophes(ClassesDAO.CoalaIni.szPathGlobalBases2000BasesSqlServer()) + "." + Strings.Space(1);
			return szMess;

		}

		/// <summary>
		/// Fails only when the encrypted password both starts and ends with szCarRechArg. For "'",
		/// the value "'abc'" fails while "'abc" passes. For characters other than an apostrophe or
		/// a double quote, the character description in the message is empty. The message shows the
		/// decrypted password from strIdentInstanceSqlArg, not szPwdCrypteArg.
		/// </summary>
		private bool bRenvMessErrForFirstOrLastBadCharacter(ref StruCreateDatabase strCreateDatabaseArg, ref StruIdentInstanceSql strIdentInstanceSqlArg, string szCarRechArg, string szPwdCrypteArg)
		{

			string szMess;
			string szTypeCarac;
			bool bRenv = true;

			if (Strings.Right(szPwdCrypteArg, 1) == szCarRechArg && Strings.Left(szPwdCrypteArg, 1) == szCarRechArg)
			{
				bRenv = false;
				if (szCarRechArg == "'")
				{
					szTypeCarac = "une apostrophe";
				}
				else if (szCarRechArg == "\"")
				{
					szTypeCarac = "un guillemet";
				}
				else
				{
					szTypeCarac = "";
				}
				szMess = "Le cryptage du mot de passe saisi (";
				szMess = szMess + strIdentInstanceSqlArg.StruPwdSql.GetPassWordDecrypte();
				szMess = szMess + ")" + "\r\n";
				szMess = szMess + "produit une chaine de caractères ayant comme ";
				szMess = szMess + "premier et dernier caractère, " + "\r\n";
				szMess = szMess + szTypeCarac + "." + "\r\n";
				szMess = szMess + "Changez le premier et le dernier caractère du mot de passe.";
				ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
			}
			return bRenv;

		}

		/// <summary>
		/// Accepts only ASCII letters, digits and "_", with no space and at most 123 characters.
		/// "Base_01" passes, while "Base-01" fails at "-" and "Café" fails at "é". Any failure
		/// shows the same help text. A zero length runs no loop iterations and passes, so callers
		/// check for an empty name before calling this.
		/// </summary>
		private bool bTesterValiditeDataBaseNameSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
		{

			bool bRenv = true;

			int lNbCarac = Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.szDataBaseNameGI));
			//--
			if (bRenv && Strings.InStr(ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.szDataBaseNameGI), Strings.Space(1)) != 0)
			{
				bRenv = false;
			}
			if (bRenv && lNbCarac > 123)
			{
				bRenv = false;
			}
			if (bRenv)
			{
				// The index starts at 1 because Mid is 1-based. The loop stops at the first
				// character that is not allowed.
				for (int lint = 1; lint <= lNbCarac; lint++) //INDEPENDANT
				{
					string szChar;
					// Lowercasing lets uppercase letters match the lowercase list.
					szChar = Strings.LCase(Strings.Mid(strCreateDatabaseArg.szDataBaseNameGI, lint, 1));
					if (Strings.InStr("abcdefghijklmnopqrstuvwxyz", szChar) == 0 && Strings.InStr("0123456789", szChar) == 0 && szChar != "_")
					{
						bRenv = false;
						break;
					}
				}
			}
			if (bRenv == false)
			{
				ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szRenvAideForFormatageDataBaseNameSql(), "Fabrikam Office Suite");
			}
			//--
			return bRenv;

		}

		/// <summary>
		/// Changes the sa password in SQL Server. It reads the engine version, opens master and
		/// then runs a single statement. The old password comes from strSqlSvr, the current
		/// connection slot, and the new one from strIdentInstanceSqlSvr. On an exception it returns
		/// false and shows the error dialog with EnumEndPrgException.Yes. The finally block writes
		/// the "password changed" log line and closes the connection on success and failure alike.
		/// </summary>
		private bool bModifyOnSqlServerPassWordSa(ref StruCreateDatabase strCreateDatabaseArg)
		{
			string szSqlExecSp = string.Empty;
			//--
			bool bRenv;
			try
			{
				//--
				bRenv = true;
				//--
				strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.LibraryBdd.lfRechNoVersionMajorMinorMoteurBaseSqlServer(ref strCreateDatabaseArg.strArg));
				//--
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2, EnumBaseOpened.BaseMaster, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
				//--
				if (strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer < 11)
				{
					//-- Before SQL2012
					szSqlExecSp = "EXECUTE sp_password " + ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordDecrypte(), false);
					// sp_password takes its arguments in the order old password, new password,
					// login.
					szSqlExecSp = szSqlExecSp + ", " + ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strIdentInstanceSqlSvr.StruPwdSql.GetPassWordDecrypte(), false);
					szSqlExecSp = szSqlExecSp + ", " + ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm, false);
				}
				else
				{
					//-- After SQL2012
					szSqlExecSp = "ALTER LOGIN ";
					// Doubling "]" keeps the login inside its brackets: a]b becomes [a]]b].
					szSqlExecSp += "[" + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm).Replace("]", "]]") + "]";
					szSqlExecSp += " WITH PASSWORD = ";
					szSqlExecSp += ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strIdentInstanceSqlSvr.StruPwdSql.GetPassWordDecrypte(), false);
					szSqlExecSp += " OLD_PASSWORD = ";
					szSqlExecSp += ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordDecrypte(), false);
				}
				//--
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlExecSp, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
				//--
			}
			catch (Exception ex)
			{
				bRenv = false;
				//--
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bModifyOnSqlServerPassWordSa", string.Empty, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
			}
			finally
			{
				//--
				ClassesDAO.CopyLibraries.logErreur("Mot de passe de l'utilisateur 'sa' modifié dans SQL Server", "", null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);
				//--
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
				//--
			}
			//--
			return bRenv;
		}

		/// <summary>
		/// Identifier change. The password change in SQL Server is skipped when both passwords are
		/// set and equal, or when either is empty. It is attempted only if master opens with the
		/// current connection. If master cannot be opened, bRenv stays true and the ini update
		/// below still runs.
		/// </summary>
		private bool bLancerModifierIdentifiantsSqlServerServeur(ref StruCreateDatabase strCreateDatabaseArg)
		{

			bool bContinueAutorisee;
			bool bRenv = true;
			bContinueAutorisee = true;
			//- si le nouveau mot de passe sql server est identique à l'ancien mot de passe, on ne change pas le mot de passe sql serveur
			if (ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strIdentInstanceSqlSvr.StruPwdSql.GetPassWordCrypte()) == ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordCrypte()))
			{
				bContinueAutorisee = false;
			}
			else if (ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strIdentInstanceSqlSvr.StruPwdSql.GetPassWordCrypte()) == "" || ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordCrypte()) == "")
			{
				// An empty password also skips the change in SQL Server, but the ini file is still
				// written below.
				bContinueAutorisee = false;
			}
			//--
			if (bContinueAutorisee && ClassesDAO.MajStruBase04.bTesterOuvrirBaseMasterWithADO(ref strCreateDatabaseArg))
			{
				//--
				bRenv = bModifyOnSqlServerPassWordSa(ref strCreateDatabaseArg);
				//--
				if (bRenv == false)
				{
					//--
					string szMess;
					szMess = "Erreur : le mot de passe n'a pu être modifié dans Sql Server." + "\r\n";
					szMess = szMess + "La modification des identifiants de connexion à Sql Server" + "\r\n";
					szMess = szMess + "n'a pu être réalisée.";
					ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Fabrikam Office Suite");
				}
				//--
			}
			//--
			if (bRenv)
			{
				// The slots are refilled only here, after the password change, because
				// bModifyOnSqlServerPassWordSa must read the old password from strSqlSvr before it
				// is overwritten. After the refill, the ini file receives the new instance,
				// encrypted password and database name.
				RenseignerStructureStruArgInstallAutreInstanceSql(ref strCreateDatabaseArg);
				bRenv = ClassesDAO.MajStruBase04.bRenseignerNomServerPassWordOnCoalaIniLocalBin(ref strCreateDatabaseArg, strCreateDatabaseArg.strIdentInstanceSqlSvr.szServerInstanceNameSqlServer, strCreateDatabaseArg.strIdentInstanceSqlSvr.StruPwdSql.GetPassWordCrypte(), strCreateDatabaseArg.szDataBaseNameGI);
			}
			return bRenv;

		}

		/// <summary>
		/// Laptop install. It starts the service and tests master, writes the laptop instance (full
		/// name and instance part) to the client ini file, then runs the structure update with
		/// EnumLockMongoToSql.No. The main window is hidden whatever the outcome.
		/// </summary>
		private bool bLancerInstallAutreInstanceSqlOnPortable(ref StruCreateDatabase strCreateDatabaseArg)
		{
			bool bRenv = bLancerDebutInstallAutreInstanceSqlOnServeurOrPortable(ref strCreateDatabaseArg);
			if (bRenv)
			{
				bRenv = ClassesDAO.MajStruBase04.bRenseignerNomServerPassWordOnCoalaIniCoalaClient(ref strCreateDatabaseArg, strCreateDatabaseArg.strIdentInstanceSqlPor.szServerInstanceNameSqlServer, strCreateDatabaseArg.strIdentInstanceSqlPor.szInstanceNameSqlServer, strCreateDatabaseArg.strIdentInstanceSqlPor.StruPwdSql.GetPassWordCrypte(), strCreateDatabaseArg.szDataBaseNameGI);
			}
			//--
			if (bRenv)
			{
				bRenv = ClassesDAO.MajStruBase01.bLancerMajStructureBaseSqlServer(ref strCreateDatabaseArg.strArg, ref strCreateDatabaseArg.strArgs, strCreateDatabaseArg.szPathDatabaseGI, EnumLockMongoToSql.No, strCreateDatabaseArg.EnumCreateBaseWithAttachDb);
			}
			//--
			ArgumentsDAO.CacherFenFrmMain01();
			//--
			return bRenv;
		}

		/// <summary>
		/// Server counterpart of the laptop install. It writes to the local-bin ini file and runs
		/// the structure update with EnumLockMongoToSql.Yes.
		/// </summary>
		private bool bLancerInstallAutreInstanceSqlOnServeur(ref StruCreateDatabase strCreateDatabaseArg)
		{
			bool bRenv = bLancerDebutInstallAutreInstanceSqlOnServeurOrPortable(ref strCreateDatabaseArg);
			if (bRenv)
			{
				bRenv = ClassesDAO.MajStruBase04.bRenseignerNomServerPassWordOnCoalaIniLocalBin(ref strCreateDatabaseArg, strCreateDatabaseArg.strIdentInstanceSqlSvr.szServerInstanceNameSqlServer, strCreateDatabaseArg.strIdentInstanceSqlSvr.StruPwdSql.GetPassWordCrypte(), strCreateDatabaseArg.szDataBaseNameGI);
			}
			//--
			if (bRenv)
			{
				bRenv = ClassesDAO.MajStruBase01.bLancerMajStructureBaseSqlServer(ref strCreateDatabaseArg.strArg, ref strCreateDatabaseArg.strArgs, strCreateDatabaseArg.szPathDatabaseGI, EnumLockMongoToSql.Yes, strCreateDatabaseArg.EnumCreateBaseWithAttachDb);
			}
			//--
			ArgumentsDAO.CacherFenFrmMain01();
			//--
			return bRenv;
		}

		/// <summary>
		/// Shared first half of both installs. It fills the connection slots, creates the temporary
		/// files folder, switches the main window to a progress display, starts the SQL Server
		/// service and then checks that master opens with the new credentials. The failure message
		/// here is shown with true rather than the caller's flag.
		/// </summary>
		private bool bLancerDebutInstallAutreInstanceSqlOnServeurOrPortable(ref StruCreateDatabase strCreateDatabaseArg)
		{

			bool bRenv;
			string szTextServeurMess;
			szTextServeurMess = szRenvNamePortableOrServeurForInstallSqlServer(ref strCreateDatabaseArg);
			//--
			RenseignerStructureStruArgInstallAutreInstanceSql(ref strCreateDatabaseArg);
			//--
			ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()));
			//--
			ArgumentsDAO.CacherControlesFrmMain01();
			ArgumentsDAO.SetTitleInFrmMain01("Installation de l'instance Sql Server du " + szTextServeurMess);
			//--
			string szMessDialog;
			szMessDialog = "Recherche de l'instance Sql Server du " + szTextServeurMess + "...";
			ArgumentsDAO.AffCompteurInFrmMain01(szMessDialog);
			//--
			bRenv = ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(ref strCreateDatabaseArg, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffButtonContinueQuit.AffContinueAffQuit, CalneLia.BillingCore.Database.EnumAffDialogException.Yes);
			//--
			if (bRenv)
			{
				//--
				//-- Ouverture de la base master SQL Server (pour créer l'instance)
				//--
				bRenv = ClassesDAO.MajStruBase04.bTesterOuvrirBaseMasterWithADO(ref strCreateDatabaseArg);
				//--
				if (bRenv == false)
				{
					//--
					string szMess;
					szMess = "La base SQL Server du " + szTextServeurMess + " ne peut être ouverte après" + "\r\n";
					szMess = szMess + "l'installation de l'instance SQL Server." + "\r\n";
					szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
					ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Fabrikam Office Suite");
				}
			}
			return bRenv;
		}

		/// <summary>
		/// Laptop install flow. It checks the required laptop fields and the database name format,
		/// that the laptop instance differs from the stored server instance, the machine name on
		/// the laptop identity and that the program was started from a client folder. Only after
		/// all of these does it install. The first failure ends the chain.
		/// </summary>
		public bool bLancerInstallInstancePortableAndCreateDatabase(ref StruCreateDatabase strCreateDatabaseArg)
		{

			bool bRenv = true;
			//--

			if (ClassesDAO.CopyLibrary.bTesteIsNull(strCreateDatabaseArg.szDataBaseNameGI) || ClassesDAO.CopyLibrary.bTesteIsNull(strCreateDatabaseArg.strIdentInstanceSqlPor.szServerInstanceNameSqlServer) || ClassesDAO.CopyLibrary.bTesteIsNull(strCreateDatabaseArg.strIdentInstanceSqlPor.StruPwdSql.GetPassWordCrypte()))
			{
				string szMess;
				szMess = "Vous n'avez pas renseigné le nom de l'instance et/ou le mot de passe" + "\r\n";
				szMess = szMess + "et/ou le nom de la base SQL Server." + "\r\n";
				szMess = szMess + szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
				ClassesDAO.CopyLibrary.DialogMess(strCreateDatabaseArg.bDialogMessOnConfirmFrm, szMess, "Fabrikam Office Suite");
				bRenv = false;
			}

			if (bRenv && !bTesterValiditeDataBaseNameSqlServer(ref strCreateDatabaseArg))
			{
				bRenv = false;
			}

			if (bRenv && !bTesterIfInstanceSqlAutrePortableDiffInstanceServer(ref strCreateDatabaseArg))
			{
				bRenv = false;
			}

			if (bRenv && !bTesterIfComputerNameIsGoodOnInstanceSqlServer(ref strCreateDatabaseArg, ref strCreateDatabaseArg.strIdentInstanceSqlPor))
			{
				bRenv = false;
			}

			if (bRenv && !bConfirmerIfPosteEstPortableAutreInstanceSql(ref strCreateDatabaseArg))
			{
				bRenv = false;
			}

			if (bRenv && !bLancerInstallAutreInstanceSqlOnPortable(ref strCreateDatabaseArg))
			{
				bRenv = false;
			}

			return bRenv;

		}


	}

}
