/*
 * Lets the user pick the SQL Server instance, 'sa' password and database name for a laptop
 * install, then passes them to the routine that installs the instance and creates the database. On
 * Load it reads the computer name and the configured server name, password and database name
 * through ClassesDAO and prefills the three text boxes. It shows the attach option only to system
 * or development users and rebuilds the introduction label. Each help button builds or fetches a
 * text and shows it in the contextual help window. Validate, by button or by Enter in the fields,
 * packs the entries into a StruCreateDatabase and launches the install; Cancel or Escape closes
 * the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO.LibrariesBdd;
using BillingDAO;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;

using System.Data.SqlClient;
using System.Data.OleDb;

using BillingDAO.MajStruBase;
using static BillingDAO.EnumResources;
using static Microsoft.VisualBasic.Constants;

namespace BillingDAO.Forms
{
	public partial class FrmInstanceSqlPortable01 : Form
	{
		/// <summary>
		/// Computer name read from the registry on Load. The introduction and the two-client help
		/// both build "&lt;computer&gt;\LANVAFEN" and "&lt;computer&gt;\EXPERTISE" from it, so it
		/// holds nothing useful until Load has run.
		/// </summary>
		private string gszComputerName;

		/// <summary>
		/// Supplies strArg and strArgs, which Load reads and OnValidateFrm clones into the install
		/// structure; ClassesDAO gives the libraries every handler calls.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO { get; set; }

		private ClassesDAO ClassesDAO { get; set; }

		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		public FrmInstanceSqlPortable01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

			// InitializeComponent has to run before the handlers below are wired, since it creates
			// the controls they attach to; wiring first would touch null fields.
			InitializeComponent();
			this.Icon = copieTableSqlSvr;
			this.Load += FrmInstanceSqlPortable01_Load;
			this.cmdAideForNewInstancePortable.Click += cmdAideForNewInstancePortable_Click;
			this.cmdAideTxtPassWordSaSql.Click += cmdAideTxtPassWordSaSql_Click;
			this.cmdAideTxtDataBaseName.Click += cmdAideTxtDataBaseName_Click;
			this.cmdAideChkCreateDatabaseWithCreateDataBase.Click += cmdAideChkCreateDatabaseWithCreateDataBase_Click;
			this.cmdAnnuler.Click += cmdAnnuler_Click;
			this.cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
			this.cmdValider.Click += cmdValider_Click;
			this.cmdValider.KeyDown += cmdValider_KeyDown;
			this.grpDefinitionInstance.KeyDown += grpDefinitionInstance_KeyDown;
			this.txtInstanceNameSqlAutre.KeyDown += txtInstanceNameSqlAutre_KeyDown;
			this.chkCreateDatabaseWithCreateDataBase.KeyDown += chkCreateDatabaseWithCreateDataBase_KeyDown;
			this.txtPassWordSaSql.KeyDown += txtPassWordSaSql_KeyDown;
			this.txtDataBaseName.KeyDown += txtDataBaseName_KeyDown;

		}

		private void FrmInstanceSqlPortable01_Load(object sender, EventArgs e)
		{


			string strInstanceName;
			string strNomServeurSql;
			string strMdpSaSql;
			string strComputerName;
			string strDataBaseName;
			bool bErreurNoStop = false;


			// The computer name prefixes the placeholder instance, so a computer "PC01" gives
			// "PC01\A_DEFINIR".
			strComputerName = ClassesDAO.Library.szGetComputerNameOnRegistryDatabase();
			strInstanceName = strComputerName + "\\" + "A_DEFINIR";
			strNomServeurSql = ClassesDAO.MajStruBase05.szNomServeurSQL(ArgumentsDAO.strArg,
								false, true, false, bErreurNoStop);
			strMdpSaSql = "<SA_PASSWORD>";
			// This must be set before szRenvAideForFormulaire runs at the end of Load and before
			// any help button is clicked, because both build "<computer>\LANVAFEN" from it.
			gszComputerName = strComputerName;

			// Prefill rule: a configured server name replaces the placeholder only when it is not
			// empty and is not this computer's default LANVAFEN instance. The match ignores case.
			// Only then is the stored encrypted password decrypted and shown. Otherwise the fields
			// keep "<computer>\A_DEFINIR" and the default password text, e.g. "PC01\A_DEFINIR".
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strNomServeurSql)) > 0 &&
									strNomServeurSql.ToUpper() !=
									(strComputerName + "\\" + "LANVAFEN").ToUpper())
			{
				strInstanceName = strNomServeurSql;
				strMdpSaSql = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(
										ClassesDAO.MajStruBase05.szMotDePasseSQLCrypte(ArgumentsDAO.strArg,
										false, true, false));
			}

			txtInstanceNameSqlAutre.Text = strInstanceName;
			txtPassWordSaSql.Text = strMdpSaSql;
			// The database name is filled from configuration in both branches, whichever one set
			// the instance name.
			strDataBaseName = ClassesDAO.MajStruBase05.szSqlServerDataBaseName(ArgumentsDAO.strArg,
										false, true, false);
			txtDataBaseName.Text = strDataBaseName;


			// Only system or development users see the checkbox and its help. For others it stays
			// hidden and unchecked, as the designer leaves it, so OnValidateFrm then picks
			// EnumCreateBaseWithAttachDb.Yes.
			if (ClassesDAO.CoalaIni02.bUtilisateurSystemeOrEnDev(ArgumentsDAO.strArg))
			{
				chkCreateDatabaseWithCreateDataBase.Visible = true;
				cmdAideChkCreateDatabaseWithCreateDataBase.Visible = true;
			}
			else
			{
				chkCreateDatabaseWithCreateDataBase.Visible = false;
				cmdAideChkCreateDatabaseWithCreateDataBase.Visible = false;
			}

			// Replaces the resource text the designer loaded. It reads the label captions and
			// gszComputerName, so it must stay after gszComputerName is set.
			lblFormulaire.Text = szRenvAideForFormulaire();
		}

		/// <summary>
		/// Builds the introduction shown at the top of the form: the default LANVAFEN instance
		/// with database GI, and the two ways of keeping two client setups apart.
		/// </summary>
		private string szRenvAideForFormulaire()
		{
			string strChaine;

			strChaine = "";

			strChaine = strChaine + "Par défaut, le nom de l'instance SQL du portable est "
										+ "LANVAFEN" + ". Elle est créée "
										+ "lors de l'installation du CoalaClient en mode "
										+ "portable. Ce formulaire "
										+ "peut installer cette instance " +
										"LANVAFEN" + ", si elle n'est pas déjà installée. "
										+ "Dans ce cas, saisir dans '" + lblTxtInstanceNameSqlAutre.Text +
										"' : " + gszComputerName + "\\" +
										"LANVAFEN" + " et dans '" + lblTxtDataBaseName.Text +
										"' : GI et cliquer sur le bouton Valider de ce formulaire."

				  + vbCrLf + vbCrLf + "Ce formulaire peut également vous aider à avoir sur votre portable, "
										+ "deux 'CoalaClient' pointant sur deux installations 'serveur' de "
			  + "Sage Production Experts"
			  + " différentes. Pour ne pas que les données de ces deux installations de "
										+ "Sage Production Experts"
			  + " se mélangent au niveau du portable, pour un des deux CoalaClient, il faut : "
										+ vbCrLf
										+ "+ Définir dans ce formulaire, une instance SQL spécifique, "
										+ vbCrLf
										+ "+ ou avoir une seule instance SQL, mais avec deux bases SQL Server différentes "
										+ "(zone '" + lblTxtDataBaseName.Text + "')" + vbCrLf
										+ "Cliquer sur le bouton d'aide : cela vous donnera des informations supplémentaires.";

			return strChaine;
		}

		/// <summary>
		/// Builds the help for two client setups on one laptop. Example 1 uses two instances
		/// (LANVAFEN and EXPERTISE), both with database GI. Example 2 uses one instance,
		/// LANVAFEN, with databases GI and Expertise.
		/// </summary>
		private void cmdAideForNewInstancePortable_Click(object sender, EventArgs e)
		{

			string strChaine;
			string strML;
			string strChaine2;
			string strChaine3;

			strML = " et cliquer sur le bouton Valider de ce formulaire.";

			strChaine = "";

			strChaine2 = ". Suivre l'installation par défaut du CoalaClient ";
			strChaine2 = strChaine2 + "(cliquer sur le bouton Annuler de ce formulaire)";

			strChaine2 = strChaine2 + ", ou dans ce formulaire, saisir dans '" +
								lblTxtInstanceNameSqlAutre.Text + "' : ";

			// For a computer "PC01" this appends "PC01\LANVAFEN" after the instance label's
			// caption, then the database label's caption and "GI".
			strChaine2 = strChaine2 + gszComputerName + "\\" + "LANVAFEN";
			strChaine2 = strChaine2 + " et dans '" + lblTxtDataBaseName.Text + "' : ";

			strChaine2 = strChaine2 + "GI" + strML;

			// strChaine2 starts with ". ", so strChaine3 + strChaine2 reads "... sera
			// PC01\LANVAFEN. Suivre l'installation par défaut ...". Both examples reuse strChaine3
			// and strChaine2 and differ only in what the expertise client is told to enter.
			strChaine3 = "+ Sage Production Experts réservé à l'activité juridique aura ";
			strChaine3 = strChaine3 + "un CoalaClient nommé ";
			strChaine3 = strChaine3 + "C:\\CoalaClientJuridique. Sur le portable, son instance SQL sera ";
			strChaine3 = strChaine3 + gszComputerName + "\\" + "LANVAFEN";

			string strChaine4 = "+ Sage Production Experts réservé à l'activité expertise aura ";
			strChaine4 = strChaine4 + "un CoalaClient nommé C:\\CoalaClientExpertise. ";


			strChaine = "Gestion de deux coalaClient sur le même ordinateur portable.\r\n";

			strChaine = strChaine + "Vous avez deux installations 'serveur' de Sage Production Experts" +
															" : une pour l'activité ";
			strChaine = strChaine + "juridique, l'autre pour l'activité expertise. Sur votre portable, ";
			strChaine = strChaine + "vous avez également installé deux coalaClient qui correspondent aux deux ";
			strChaine = strChaine + "installations 'serveur' de Sage Production Experts" +
															".\r\n" + "\r\n";

			strChaine = strChaine + "1er Exemple (en ayant deux instances SQL Server) : \r\n";
			strChaine = strChaine + strChaine3;
			strChaine = strChaine + strChaine2 + "\r\n";
			strChaine = strChaine + strChaine4;
			strChaine = strChaine + "Saisir dans '" + this.lblTxtInstanceNameSqlAutre.Text + "' : ";
			// Example 1 separates the clients by instance: EXPERTISE, keeping the same database
			// name GI.
			strChaine = strChaine + gszComputerName + "\\" + "EXPERTISE";
			strChaine = strChaine + " et dans '" + this.lblTxtDataBaseName.Text + "' : GI" + strML;


			strChaine = strChaine + "\r\n" + "\r\n";


			strChaine = strChaine + "2ème exemple (en ayant une seule instance Sql Server, mais avec deux bases ";
			strChaine = strChaine + "différentes sur cette dernière) : \r\n";
			strChaine = strChaine + strChaine3;
			strChaine = strChaine + strChaine2 + "\r\n";
			strChaine = strChaine + strChaine4;
			strChaine = strChaine + "Saisir dans '" + lblTxtInstanceNameSqlAutre.Text + "' : ";
			// Example 2 separates them by database instead: the same LANVAFEN instance with the
			// database Expertise.
			strChaine = strChaine + gszComputerName + "\\" + "LANVAFEN";
			strChaine = strChaine + " et dans '" + lblTxtDataBaseName.Text + "' : Expertise " + strML;

			strChaine = strChaine + "\r\n" + "\r\n";

			strChaine = strChaine + "Attention ! Pour installer, sur le portable, les deux bases de données des activités ";
			strChaine = strChaine + "expertise et juridique, il faut le faire en lançant successivement deux sessions ";
			strChaine = strChaine + "Sage Production Experts";
			strChaine = strChaine + " depuis chaque 'CoalaClient' installé.";

			ClassesDAO.Library.AppelFenetreAideContextuelle(strChaine);
		}

		private void cmdAideTxtPassWordSaSql_Click(object sender, EventArgs e)
		{
			string strChaine;

			// The help text comes from MajStruBase07; this form only displays it.
			strChaine = ClassesDAO.MajStruBase07.szRenvAideForFormatagePassWordSaSql();

			ClassesDAO.Library.AppelFenetreAideContextuelle(strChaine);

		}

		private void cmdAideTxtDataBaseName_Click(object sender, EventArgs e)
		{
			string strChaine;

			strChaine = ClassesDAO.MajStruBase07.szRenvAideForFormatageDataBaseNameSql();

			ClassesDAO.Library.AppelFenetreAideContextuelle(strChaine);

		}

		private void cmdAideChkCreateDatabaseWithCreateDataBase_Click(object sender, EventArgs e)
		{
			string strChaine;

			// The checkbox caption is passed so the help can name the option as it appears on
			// screen.
			strChaine = ClassesDAO.MajStruBase07.szRenvAideForChkCreateDatabaseWithCreateDataBase(
										this.chkCreateDatabaseWithCreateDataBase.Text);

			ClassesDAO.Library.AppelFenetreAideContextuelle(strChaine);

		}

		/// <summary>
		/// Only closes the form; nothing typed is passed on to the install routine.
		/// </summary>
		private void AbortAndCloseForm()
		{
			this.Close();
		}

		/// <summary>
		/// Builds a StruCreateDatabase from the caller's arguments and the three entries, maps the
		/// checkbox to the attach choice, sets the form flags, then runs the install and database
		/// creation.
		/// </summary>
		private void OnValidateFrm()
		{
			StruCreateDatabase strCreateGI;
			bool bErreurStop;

			strCreateGI = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
			strCreateGI.Initialize();

			// The structure takes Clone() results of the caller's strArg and strArgs rather than
			// the ArgumentsDAO properties themselves.
			strCreateGI.strArg = ArgumentsDAO.strArg.Clone();
			strCreateGI.strArgs = ArgumentsDAO.strArgs.Clone();

			// RensStruFiltrePrcp01 fills strCreateGI.strArg by reference, so it must come after
			// the Clone assignments or they would overwrite its work.
			strCreateGI.RensStruFiltrePrcp01(ref strCreateGI.strArg);

			// Each text box value goes through vszRenvoieVariantChaine with true before it is
			// stored in the structure.
			strCreateGI.strIdentInstanceSqlPor.szServerInstanceNameSqlServer =
								ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtInstanceNameSqlAutre.Text, true);

			// The password is stored through SetPassWordWithoutCrypte, as typed; Load instead
			// decrypts a stored encrypted password for display.
			strCreateGI.strIdentInstanceSqlPor.StruPwdSql.SetPassWordWithoutCrypte(
								ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPassWordSaSql.Text, true));

			strCreateGI.szDataBaseNameGI = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDataBaseName.Text, true);


			// Checked maps to No, matching the caption about creating the database without
			// attaching an empty one; unchecked, the designer default, maps to Yes.
			if (ClassesDAO.Library.bNullBoolean(
									ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCreateDatabaseWithCreateDataBase, false)))
			{
				strCreateGI.EnumCreateBaseWithAttachDb = MajStruBase.EnumCreateBaseWithAttachDb.No;
			}
			else
			{
				strCreateGI.EnumCreateBaseWithAttachDb = MajStruBase.EnumCreateBaseWithAttachDb.Yes;
			}

			strCreateGI.bDialogMessOnConfirmFrm = true;
			// This flag is set on the structure's own strArg, after the clone and
			// RensStruFiltrePrcp01, so setting it earlier would be overwritten.
			strCreateGI.strArg.strArgTrait.bMajStructureBasePortableFrm = true;

			// The form closes only when the routine returns true; on false it stays open with the
			// entries so the user can change them and validate again.
			bErreurStop = ClassesDAO.MajStruBase07.bLancerInstallInstancePortableAndCreateDatabase(ref strCreateGI);
			if (bErreurStop)
			{
				Close();
			}

		}

		private void cmdAnnuler_Click(object sender, EventArgs e)
		{
			AbortAndCloseForm();
		}

		private void cmdValider_Click(object sender, EventArgs e)
		{
			OnValidateFrm();
		}

		/// <summary>
		/// Shared by the three text boxes, the checkbox, the group box and Validate: Return
		/// validates with whatever all three boxes hold, Escape closes. A key matches at most one
		/// of the two tests.
		/// </summary>
		private void KeyDownOnListAndValider(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				OnValidateFrm();
			}

			if (e.KeyCode == Keys.Escape)
			{
				AbortAndCloseForm();
			}
		}

		private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
		{
			// Unlike the other fields, this handler never calls OnValidateFrm: any key
			// bKeyDownEscapeOrEnter accepts only closes the form.
			if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e)) { AbortAndCloseForm(); }
		}

		/// <summary>
		/// Enter on the Validate button goes through the shared handler, so it validates just as a
		/// click would.
		/// </summary>
		private void cmdValider_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void grpDefinitionInstance_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void txtInstanceNameSqlAutre_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void txtPassWordSaSql_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void txtDataBaseName_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void chkCreateDatabaseWithCreateDataBase_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}
	}
}
