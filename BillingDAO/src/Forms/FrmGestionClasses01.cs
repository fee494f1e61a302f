/*
 * Drives a window that lists class/file records in a grid, shows the record of the current row in
 * a detail panel, and writes that panel back to the SQL Server base whenever one of its controls
 * is validated. The grid is created during Load and filled by ClassesDAO.ClassesAppli01. It is
 * refreshed after each add, delete or filter change, and the panel is then reloaded from the code
 * cell of the current row. Each menu action first builds a StruGridGenerForm through
 * TransfDatasToStruGridGenerFrm, which gathers the grid, the filter held in gClsCla and the bottom
 * option boxes. The action then stores a processing code and hands the structure to
 * ClassesAppli02. Closing the window offers to copy the SQL data into the Mdb base.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using System.Drawing;

namespace BillingDAO.Forms
{
	// Pas de gestion des erreurs dans cette Form
	public partial class FrmGestionClasses01 : System.Windows.Forms.Form
	{

			#region "Initialisation des propriétés"

			/// <summary>
			/// Shared context handed to every helper. Its strArg member is passed to each base
			/// open, close, synchronisation and report call in this form.
			/// </summary>
			private ArgumentsDAO ArgumentsDAO { get; set; }
			/// <summary>
			/// Gives access to the library objects (Library, CopyLibrary, LibraryBdd,
			/// ClassesAppli01/02/03, MajStruBase06 and others) that do the database and file work.
			/// This form only gathers input and calls them.
			/// </summary>
			private ClassesDAO ClassesDAO { get; set; }
			private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
			/// <summary>
			/// Shared grid helper. The grid's key, cell and hover events are forwarded to it
			/// unchanged.
			/// </summary>
			private DataGridView01 DataGridView01 { get; set; }
			/// <summary>
			/// Writes the detail panel back to the table. In this form it is used only by
			/// controlClassesAppliFrm_Validating.
			/// </summary>
			private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
			#endregion

			/// <summary>
			/// The helpers and gClsCla are built before InitializeComponent, so they exist before
			/// any event can fire. The handlers below are attached after InitializeComponent
			/// because the designer creates the menu items and buttons being wired.
			/// </summary>
			public FrmGestionClasses01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
			{
				ArgumentsDAO = myArgumentsDAO;
				ClassesDAO = myClassesDAO;
				// RenvQrySelectCtrl01, DataGridView01 and ReecritAjoutEnreg01 all receive the same
				// two context objects the form was given.
				RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
				DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
				ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
				gClsCla = new Others.ClsTableClassesAppli(ArgumentsDAO, ClassesDAO);

				InitializeComponent();

				// Set after InitializeComponent, so it replaces the icon the designer loads from
				// the resource file.
				Icon = EnumResources.copieTableSqlSvr;
				// 
				this.FormClosing += FrmGestionClasses01_FormClosing;
				// Load builds and fills the grid. FormClosing asks whether to save into the Mdb
				// base and can cancel the close.
				this.Load += FrmGestionClasses01_Load;

				this.FermerToolStripMenuItem.Click += FermerToolStripMenuItem_Click;
				// The two synchronisation items run the same three ClassesAppli01 calls. They
				// differ only in the boolean they pass.
				this.mnuSynchroMdbAvecLaBaseSQLToolStripMenuItem.Click += SynchroMdbAvecLaBaseSQLToolStripMenuItem_Click;
				this.mnuSynchroSqlAvecLaBaseMdbToolStripMenuItem.Click += SynchroSqlAvecLaBaseMdbToolStripMenuItem_Click;
				this.mnuAppliquerUnFiltreToolStripMenuItem.Click += AppliquerUnFiltreToolStripMenuItem_Click;

				cmdSupprListeClassesFichiers.Click += CmdSupprListeClassesFichiers_Click;
				cmdSupprListeClassesFichiers.MouseHover += cmdSupprListeClassesFichiers_MouseHover;
				cmdAjoutListeClassesFichiers.Click += CmdAjoutListeClassesFichiers_Click;
				cmdAjoutListeClassesFichiers.MouseHover += cmdAjoutListeClassesFichiers_MouseHover;

				mnuSauverVersionPlusCopierDevUnToolStripMenuItem.Click += MnuSauverVersionPlusCopierDevUnToolStripMenuItem_Click;
				mnuSauverVersionParcToolStripMenuItem.Click += MnuSauverVersionParcToolStripMenuItem_Click;
				mnuSauverVersionClientToolStripMenuItem.Click += MnuSauverVersionClientToolStripMenuItem_Click;
				mnuSauverVersionPlusUnToolStripMenuItem.Click += MnuSauverVersionPlusUnToolStripMenuItem_Click;
				mnuCopierVerCliVersDevEtDevVersVerCliToolStripMenuItem.Click += MnuCopierVerCliVersDevEtDevVersVerCliToolStripMenuItem_Click;
				mnuPatchClientToolStripMenuItem.Click += MnuPatchClientToolStripMenuItem_Click;
				mnuPatchDevToolStripMenuItem.Click += MnuPatchDevToolStripMenuItem_Click;
				mnuPatchPlusUnToolStripMenuItem.Click += MnuPatchPlusUnToolStripMenuItem_Click;
				mnuPatchParcToolStripMenuItem.Click += MnuPatchParcToolStripMenuItem_Click;
				// Apart from the two combined items, the copy, patch and save handlers differ only
				// in the processing code they store in iTypeTraitement before calling
				// ClassesAppli02.
				mnuCopierDevVersVersionClientToolStripMenuItem.Click += MnuCopierDevVersVersionClientToolStripMenuItem_Click1;
				mnuCopierDevVersVersionParcToolStripMenuItem.Click += MnuCopierDevVersVersionParcToolStripMenuItem_Click1;
				mnuCopierParcVersVersionClientToolStripMenuItem.Click += MnuCopierVersionParcVersVersionClientToolStripMenuItem_Click;
				mnuCopierDevVersVersionPlusUnToolStripMenuItem.Click += MnuCopierDevVersVersionPlusUnToolStripMenuItem_Click1;

				mnuCopierFichierRepertoireVersVersionPlusUnToolStripMenuItem.Click += MnuCopierFichierRepertoireVersVersionPlusUnToolStripMenuItem_Click1;

				mnuCopierVersionPlusUnVersDevToolStripMenuItem.Click += MnuCopierVersionPlusUnVersDevToolStripMenuItem_Click1;
				mnuCopierVersionParcVersDevToolStripMenuItem.Click += MnuCopierVersionParcVersDevToolStripMenuItem_Click1;
				mnuCopierVersionClientVersDevToolStripMenuItem.Click += MnuCopierVersionClientVersDevToolStripMenuItem_Click1;
				mnuCopierVersionClientVersParcToolStripMenuItem.Click += MnuCopierVersionClientVersParcToolStripMenuItem_Click;

				this.mnuJournalDesTraitementsToolStripMenuItem.Click += MnuJournalDesTraitementsToolStripMenuItem_Click;

				// The 'Contenu du patch dev' item is wired to
				// MnuContenuDuPatchVersionClientToolStripMenuItem_Click, which filters on the dev
				// patch flag. The client item has its own handler.
				mnuContenuDuPatchVersionDevToolStripMenuItem.Click += MnuContenuDuPatchVersionClientToolStripMenuItem_Click;
				mnuContenuDuPatchVersionPlusUnToolStripMenuItem.Click += MnuContenuDuPatchVersionPlusUnToolStripMenuItem_Click;
				mnuContenuDuPatchClientToolStripMenuItem.Click += MnuContenuDuPatchClientToolStripMenuItem_Click;
				mnuContenuDuPatchParcToolStripMenuItem.Click += MnuContenuDuPatchParcToolStripMenuItem_Click;

				this.ConfigurerLesRepertoiresToolStripMenuItem.Click += MnuConfigurerLesRépertoiresToolStripMenuItem_Click;
				mnuEmplacementDesDonneesToolStripMenuItem.Click += MnuEmplacementDesDonneesToolStripMenuItem_Click;

				// Extraction et Export dans Mdb
				cmdOuvrirFichierSource.MouseHover += cmdOuvrirFichierSource_MouseHover;
				// Asks for a version choice in a dialog, then opens the source files through
				// ClassesAppli01.
				cmdOuvrirFichierSource.Click += cmdOuvrirFichierSource_Click;
				mnuGenererLesFichiersReferenceEtRadicalToolStripMenuItem.Click += MnuGenererLesFichiersReferenceEtRadicalToolStripMenuItem_Click;
			}

			#region "Variables module frm"

			/// <summary>
			/// Created in AddDataGridViewesEntiteOnForm during Load, so it is null before Load
			/// runs. Every handler that reads Rows or passes the grid into a structure relies on
			/// Load having completed.
			/// </summary>
			BillingDAO.Libraries.CustomDataGridView dtgListeClassesFichiers;
			/// <summary>
			/// True only while FrmGestionClasses01_Load runs. dtgListeClassesFichiers_RowEnter
			/// checks it, so filling the grid does not cause one database read per row entered.
			/// Instead, the panel is loaded once at the end of Load.
			/// </summary>
			private bool gbLoadForm = false;

			/// <summary>
			/// Current filter on the class table. Load resets it and the filter dialog may replace
			/// it. TransfDatasToStruGridGenerFrm passes it through Clone() into each structure, so
			/// every action starts from the filter in force at that moment.
			/// </summary>
			private Others.ClsTableClassesAppli gClsCla;
			#endregion

			#region "Procédures diverses internes"

			/// <summary>
			/// Reads one record by its code and fills the detail panel from it. The base is opened,
			/// searched and closed before any control is touched, so the connection is not held
			/// while the controls update.
			/// </summary>
			private void AfficheDatasOneClasseFileFrm(ref string szCodeClasseArg)
			{
				var strTableClassesAppli01 = new Others.ClsTableClassesAppli(ArgumentsDAO, ClassesDAO);
				// Opened with EnumBaseOpened.BaseGI. The matching close below uses
				// strArg.strTbaSql.
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, EnumTypes.nConst3, ConstantsTypes.EnumBaseOpened.BaseGI);
				//
				strTableClassesAppli01.vszClaCodeClassFile = szCodeClasseArg;
				// Fills strTableClassesAppli01 in place from the code assigned just above.
				ClassesDAO.RechEnregTables.bRechEnregTableClassesAppliWithCode(ArgumentsDAO.strArg, strTableClassesAppli01);

				// Fermeture de la base en cours
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
				//
				txtClaRepertoireClassFile.Text = ClassesDAO.CopyLibrary.szNullVide(strTableClassesAppli01.vszClaRepertoireClassFile);
				// Text columns pass through szNullVide before they reach the text boxes.
				txtClaNomClassFile.Text = ClassesDAO.CopyLibrary.szNullVide(strTableClassesAppli01.vszClaNomClassFile);
				txtClaCodeClassFile.Text = ClassesDAO.CopyLibrary.szNullVide(strTableClassesAppli01.vszClaCodeClassFile);
				txtClaDestinationSauvegarde.Text = ClassesDAO.CopyLibrary.szNullVide(strTableClassesAppli01.vszClaDestinationSauvegarde);
				txtClaCategorieClassFile.Text = ClassesDAO.CopyLibrary.szNullVide(strTableClassesAppli01.vszClaCategorieClassFile);
				// The rank is stored as a number. vszFixWithInteger turns it into text before the
				// same null handling.
				txtClaRangClassement.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strTableClassesAppli01.vlClaRangClassement));
				// Each flag is stored as an integer. bRenvBooleanWithInteger turns it into a
				// boolean, and bChkNullFalse turns that into a CheckState. The designer starts
				// these boxes Indeterminate, and this replaces that state with the stored value.
				// The same 52 boxes are wired in InitialiseControlsClassesAppliFrm and saved in
				// controlClassesAppliFrm_Validating, so a new column must be added to all three
				// lists.
				chkClaVersionDev.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaVersionDev));
				chkClaVersionParc.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaVersionParc));
				chkClaVersionClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaVersionClient));
				chkClaVersionPlusUn.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaVersionPlusUn));
				chkClaInclureDansPatchDev.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaInclureDansPatchDev));
				chkClaInclureDansPatchPlusUn.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaInclureDansPatchPlusUn));
				chkClaInclureDansPatchClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaInclureDansPatchClient));
				chkClaInclureDansPatchParc.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaInclureDansPatchParc));
				chkClaPatchDevSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaPatchDevSansTestDate));
				chkClaPatchPlusUnSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaPatchPlusUnSansTestDate));
				chkClaPatchClientSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaPatchClientSansTestDate));
				chkClaPatchParcSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaPatchParcSansTestDate));
				chkClaCopyPathFileVersVersionPlusUnSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopyPathFileVersVersionPlusUnSansTestDate));
				chkClaCopyPathFileVersVersionParcSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopyPathFileVersVersionParcSansTestDate));
				chkClaCopyPathFileVersVersionClientSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopyPathFileVersVersionClientSansTestDate));
				chkClaCopyDevVersVersionPlusUnSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopyDevVersVersionPlusUnSansTestDate));
				chkClaCopyDevVersVersionParcSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopyDevVersVersionParcSansTestDate));
				chkClaCopyDevVersVersionClientSansTestDate.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopyDevVersVersionClientSansTestDate));
				chkClaRechInSubDirectories.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaRechInSubDirectories));
				chkClaPatchDevSetDateHourNow.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaPatchDevSetDateHourNow));
				chkClaPatchPlusUnSetDateHourNow.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaPatchPlusUnSetDateHourNow));
				chkClaPatchClientSetDateHourNow.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaPatchClientSetDateHourNow));
				chkClaPatchParcSetDateHourNow.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaPatchParcSetDateHourNow));
				chkClaCopierDevVersVersionClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopierDevVersVersionClient));
				chkClaCopierParcVersVersionClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopierParcVersVersionClient));
				chkClaCopierVersionClientVersDev.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopierVersionClientVersDev));
				chkClaCopierVersionPlusUnVersDev.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopierVersionPlusUnVersDev));
				chkClaCopierVersionParcVersDev.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopierVersionParcVersDev));
				chkClaCopierVersionClientVersParc.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopierVersionClientVersParc));
				chkClaCopierDevVersVersionPlusUn.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopierDevVersVersionPlusUn));
				chkClaCopierDevVersVersionParc.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopierDevVersVersionParc));
				chkClaCopierPathFileVersPlusUn.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopierPathFileVersPlusUn));
				chkClaCopierPathFileVersParc.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopierPathFileVersParc));
				chkClaCopierPathFileVersClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopierPathFileVersClient));
				chkClaSupprimerAvantCopie.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaSupprimerAvantCopie));
				chkClaSauverVersionPlusUn.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaSauverVersionPlusUn));
				chkClaSauverVersionParc.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaSauverVersionParc));
				chkClaSauverVersionClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaSauverVersionClient));
				chkClaCopyFileToAnotherFile.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaCopyFileToAnotherFile));
				chkClaClasseCoala.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaClasseCoala));
				chkClaAppliPRIBERELCal.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaAppliPRIBERELCal));
				chkClaAppliGestCab.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaAppliGestCab));
				chkClaAppliCommun.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaAppliCommun));
				chkClaAppliDossier.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaAppliDossier));
				chkClaAppliInstallSqlServer.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaAppliInstallSqlServer));
				chkClaAppliGestCont.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaAppliGestCont));
				chkClaAppliDecisionnel.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaAppliDecisionnel));
				chkClaAppliAdminSite.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaAppliAdminSite));
				chkClaAppliGI1.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaAppliGI1));
				chkClaAppliEE.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaAppliEE));
				chkClaAppliPaye.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaAppliPaye));
				chkClaAppliCompta.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableClassesAppli01.viClaAppliCompta));
			}

			/// <summary>
			/// Reloads the detail panel for the grid's current row after the grid has been filled
			/// or refilled. It is called at the end of Load and after a filter, an add or a delete.
			/// </summary>
			private void AfficheClasseFichierCurrentAfterFormLoadFrm()
			{
				string szCodeClasseArg;
				// Affiche informations sur la classe ou le fichier en cours
				//
				// pas d'exception

				if (dtgListeClassesFichiers.Rows.Count > 0)
				{
					// The code is read from the column at index EnumTypes.nCst0 of the current
					// row. dtgListeClassesFichiers_RowEnter reads the same column.
					szCodeClasseArg = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(dtgListeClassesFichiers[EnumTypes.nCst0, dtgListeClassesFichiers.CurrentRow.Index].Value, false);
				}
				else
				{
					// With an empty grid the lookup still runs, with an empty code. The controls
					// are therefore overwritten from its result rather than keeping the previous
					// row's values.
					szCodeClasseArg = "";
				}

				AfficheDatasOneClasseFileFrm(ref szCodeClasseArg);
			}

			#endregion

			#region "Gestion des contrôles de l'entité en cours - AddDataGridViewsEntiteOnForm"
			/// <summary>
			/// 'Ajoute dtgListeClassesFichiers
			///	'/// </summary>
			/// <remarks></remarks>

			private void AddDataGridViewesEntiteOnForm()
			{
				// Affichage datagridview des classes fichiers

				// Création datagridview
				//
				this.dtgListeClassesFichiers = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

				// Activation du datagridview
				//
				dtgListeClassesFichiers.Enabled = true;
				// The grid is left editable. Cell edits pass through the CellParsing and CellLeave
				// handlers, which are forwarded to DataGridView01.
				dtgListeClassesFichiers.ReadOnly = false;

				// Ajoute dataGridView01 au formulaire, et positionne son origine
				//
				this.Controls.Add(this.dtgListeClassesFichiers);
				// A control has a single parent, so this second Add moves the grid from the form
				// into panelDataGridClasses, where it stays.
				this.panelDataGridClasses.Controls.Add(this.dtgListeClassesFichiers);
				this.dtgListeClassesFichiers.Location = new Point(28, 25);

				// Dimension sans dock
				//
				this.dtgListeClassesFichiers.Margin = new Padding(3, 3, 3, 3);
				// Location and Size are only starting values. Dock Fill, set at the end, makes the
				// grid take the whole panel.
				this.dtgListeClassesFichiers.Size = new System.Drawing.Size(950, 250);

				// Evénements du datagridview
				//
				dtgListeClassesFichiers.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
				dtgListeClassesFichiers.CellLeave += dtgDataGridView_CellLeave;
				dtgListeClassesFichiers.CellFormatting += dtgDataGridView_CellFormatting;
				dtgListeClassesFichiers.CellParsing += dtgDataGridView_CellParsing;
				// RowEnter is the event that reloads the detail panel when the user moves to
				// another row.
				dtgListeClassesFichiers.RowEnter += dtgListeClassesFichiers_RowEnter;

				// Attribution de toutes les propriétés définies ci-dessus
				//
				dtgListeClassesFichiers.Visible = true;
				dtgListeClassesFichiers.Dock = DockStyle.Fill;

			}

			/// <summary>
			/// 'Affecte l'événement Validating aux contrôles de la classe ou du fichier en cours
			///	'/// </summary>
			/// <remarks></remarks>

			private void InitialiseControlsClassesAppliFrm()
			{

				// Active contrôle
				// 
				this.txtClaRepertoireClassFile.Validating += controlClassesAppliFrm_Validating;
				// Every detail control shares controlClassesAppliFrm_Validating, so leaving any
				// one of them rewrites the whole record, not just the changed field. Validating is
				// raised by focus changes, not by the CheckState assignments in
				// AfficheDatasOneClasseFileFrm, so loading a row does not write it back.
				this.txtClaNomClassFile.Validating += controlClassesAppliFrm_Validating;
				this.txtClaCodeClassFile.Validating += controlClassesAppliFrm_Validating;
				this.txtClaDestinationSauvegarde.Validating += controlClassesAppliFrm_Validating;
				this.txtClaCategorieClassFile.Validating += controlClassesAppliFrm_Validating;
				this.txtClaRangClassement.Validating += controlClassesAppliFrm_Validating;
				// These are the same 52 boxes that AfficheDatasOneClasseFileFrm fills and
				// controlClassesAppliFrm_Validating saves.
				this.chkClaVersionDev.Validating += controlClassesAppliFrm_Validating;
				this.chkClaVersionParc.Validating += controlClassesAppliFrm_Validating;
				this.chkClaVersionClient.Validating += controlClassesAppliFrm_Validating;
				this.chkClaVersionPlusUn.Validating += controlClassesAppliFrm_Validating;
				this.chkClaInclureDansPatchDev.Validating += controlClassesAppliFrm_Validating;
				this.chkClaInclureDansPatchPlusUn.Validating += controlClassesAppliFrm_Validating;
				this.chkClaInclureDansPatchClient.Validating += controlClassesAppliFrm_Validating;
				this.chkClaInclureDansPatchParc.Validating += controlClassesAppliFrm_Validating;
				this.chkClaPatchDevSansTestDate.Validating += controlClassesAppliFrm_Validating;
				this.chkClaPatchPlusUnSansTestDate.Validating += controlClassesAppliFrm_Validating;
				this.chkClaPatchClientSansTestDate.Validating += controlClassesAppliFrm_Validating;
				this.chkClaPatchParcSansTestDate.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopyPathFileVersVersionPlusUnSansTestDate.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopyPathFileVersVersionParcSansTestDate.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopyPathFileVersVersionClientSansTestDate.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopyDevVersVersionPlusUnSansTestDate.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopyDevVersVersionParcSansTestDate.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopyDevVersVersionClientSansTestDate.Validating += controlClassesAppliFrm_Validating;
				this.chkClaRechInSubDirectories.Validating += controlClassesAppliFrm_Validating;
				this.chkClaPatchDevSetDateHourNow.Validating += controlClassesAppliFrm_Validating;
				this.chkClaPatchPlusUnSetDateHourNow.Validating += controlClassesAppliFrm_Validating;
				this.chkClaPatchClientSetDateHourNow.Validating += controlClassesAppliFrm_Validating;
				this.chkClaPatchParcSetDateHourNow.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopierDevVersVersionClient.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopierParcVersVersionClient.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopierVersionClientVersDev.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopierVersionPlusUnVersDev.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopierVersionParcVersDev.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopierVersionClientVersParc.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopierDevVersVersionPlusUn.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopierDevVersVersionParc.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopierPathFileVersPlusUn.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopierPathFileVersParc.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopierPathFileVersClient.Validating += controlClassesAppliFrm_Validating;
				this.chkClaSupprimerAvantCopie.Validating += controlClassesAppliFrm_Validating;
				this.chkClaSauverVersionPlusUn.Validating += controlClassesAppliFrm_Validating;
				this.chkClaSauverVersionParc.Validating += controlClassesAppliFrm_Validating;
				this.chkClaSauverVersionClient.Validating += controlClassesAppliFrm_Validating;
				this.chkClaCopyFileToAnotherFile.Validating += controlClassesAppliFrm_Validating;
				this.chkClaClasseCoala.Validating += controlClassesAppliFrm_Validating;
				this.chkClaAppliPRIBERELCal.Validating += controlClassesAppliFrm_Validating;
				this.chkClaAppliGestCab.Validating += controlClassesAppliFrm_Validating;
				this.chkClaAppliCommun.Validating += controlClassesAppliFrm_Validating;
				this.chkClaAppliDossier.Validating += controlClassesAppliFrm_Validating;
				this.chkClaAppliInstallSqlServer.Validating += controlClassesAppliFrm_Validating;
				this.chkClaAppliGestCont.Validating += controlClassesAppliFrm_Validating;
				this.chkClaAppliDecisionnel.Validating += controlClassesAppliFrm_Validating;
				this.chkClaAppliAdminSite.Validating += controlClassesAppliFrm_Validating;
				this.chkClaAppliGI1.Validating += controlClassesAppliFrm_Validating;
				this.chkClaAppliEE.Validating += controlClassesAppliFrm_Validating;
				this.chkClaAppliPaye.Validating += controlClassesAppliFrm_Validating;
				this.chkClaAppliCompta.Validating += controlClassesAppliFrm_Validating;
			}

			/// <summary>
			/// Loads the panel for the row being entered. It uses the index carried by e and stays
			/// silent while gbLoadForm is set.
			/// </summary>
			private void dtgListeClassesFichiers_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
			{
				string szCodeClasseArg;
				if (!gbLoadForm)
				{
					// Lit et affiche informations dans les contrôles de la classe ou du fichier en cours
					//
					// pas d'exception

					if (e.RowIndex >= EnumTypes.nCst0 & dtgListeClassesFichiers.Rows.Count > 0)
					{
						// Reached only for a non-negative row index on a non-empty grid. The code
						// comes from the same column that
						// AfficheClasseFichierCurrentAfterFormLoadFrm reads.
						szCodeClasseArg = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(dtgListeClassesFichiers[EnumTypes.nCst0, e.RowIndex].Value, false);

						AfficheDatasOneClasseFileFrm(ref szCodeClasseArg);
					}
				}
			}
			#endregion

			#region "Procèdures Menu"

			/// <summary>
			/// Close raises FormClosing, so the save prompt and its Cancel choice also apply to
			/// this menu item.
			/// </summary>
			private void FermerToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Exist contrôle
				// 
				this.Close();
			}

			#endregion

			#region "Exécution du module frm"

			/// <summary>
			/// ' ****** Initialisations diverses ******
			///	'/// </summary>
			/// <param name="strGridGenerFormArg"></param>
			/// <remarks>
			/// /// </remarks>

			private void InitialiseContextMenuStripGridDeverrouillerFrm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
			{

				// Clearing first means a repeated call rebuilds a single item instead of adding a
				// second one. The menu is not attached to a control here;
				// TransfDatasToStruGridGenerFrm hands it to each structure.
				contextMenuChkBoxGridDeverrouillerFrm.Items.Clear();

				// Crée menu pour cocher
				//
				ToolStripMenuItem contextMenuItem;
				// The item is named 'cocher'. Its click handler is attached after the item is
				// added.
				contextMenuItem = new ToolStripMenuItem();
				contextMenuItem.Name = "cocher";
				contextMenuItem.Text = "Action sur les lignes sélectionnées";
				contextMenuChkBoxGridDeverrouillerFrm.Items.Add(contextMenuItem);
				contextMenuItem.Click += contextMenuGridDeverrouillerFrm_Click;
			}

			/// <summary>
			/// Created with the form instance and filled during Load. The first structure built in
			/// Load already holds this same object, so it sees the item added afterwards.
			/// </summary>
			private ContextMenuStrip contextMenuChkBoxGridDeverrouillerFrm = new ContextMenuStrip();

			/// <summary>
			/// Builds a fresh structure and asks ClassesAppli01 to check or uncheck the selected
			/// rows. With no selection it only shows a message. The selection count is taken from
			/// grdDataGrid, which is dtgListeClassesFichiers.
			/// </summary>
			private void contextMenuGridDeverrouillerFrm_Click(object sender, System.EventArgs e)
			{

				StruGridGenerForm strGridGenerFormTmp;
				// TransfDatasToStruGridGenerFrm assigns its own new instance through the ref
				// parameter, so the values used come from that call.
				strGridGenerFormTmp = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				// Cocher/decocher uniquement la sélection de ligne
				//
				if (strGridGenerFormTmp.grdDataGrid.SelectedRows.Count > 0)
				{
					// The whole structure is passed, so the library receives the grid, its
					// selection, the filter and the bottom options together.
					ClassesDAO.ClassesAppli01.CocherDecocherTableauGestionnaireClassesFichiersMultiLinesForForm(ref strGridGenerFormTmp);
				}
				else
				{
					// No selected row: only a message is shown and nothing changes.
					ClassesDAO.CopyLibrary.DialogMess(true, "Aucune ligne n'est sélectionnée.", "Sage Gestion Cabinet Experts");
				}
			}

			/// <summary>
			/// Takes a snapshot of the form for one action. Because a new StruGridGenerForm is
			/// assigned to the ref parameter, the caller's variable always ends up pointing at a
			/// freshly initialised structure, whatever it held before. The bottom option boxes are
			/// not part of any record. They are read again each time, so a change to them applies
			/// to the next action without being saved.
			/// </summary>
			private void TransfDatasToStruGridGenerFrm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
			{

				// Transfère les datas des variables form dans la structure
				//
				strGridGenerFormArg = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormArg.Initialize();

				// strArg is copied in before SetCodePaysAndDecimalesForMonnaie runs.
				strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
				strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();

				// The structure holds the live grid, so library code sees the rows and selection
				// as they are on screen.
				strGridGenerFormArg.grdDataGrid = dtgListeClassesFichiers;
				// gClsCla is passed through Clone() rather than handed over directly.
				strGridGenerFormArg.strGestClass.clsClaFiltre = gClsCla.Clone();
				// This form never assigns the context menu to the grid itself; it travels with the
				// structure.
				strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = contextMenuChkBoxGridDeverrouillerFrm;
				// lblCompteur01 is handed over with the structure. Load blanks its text after the
				// first fill.
				strGridGenerFormArg.lblCompteur = this.lblCompteur01;
				// Each bottom option goes through vbRenvCheckBoxEnBool and then bNullBoolean
				// before being stored as a plain flag.
				strGridGenerFormArg.strGestClass.bAfficherLesFichiersRepertoiresCopies = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAfficherLesFichiersRepertoiresCopies, false));
				strGridGenerFormArg.strGestClass.bClassesCoalaCopyFilesCoalacCoalarCoalaxXml = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClassesCoalaCopyFilesCoalacCoalarCoalaxXml, false));
				strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkTraitementSansCopieFichiers, false));
				strGridGenerFormArg.strGestClass.bEcraserFilesMoreRecently = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEcraserFilesMoreRecently, false));
				strGridGenerFormArg.strGestClass.bCopyOnlyFilesModifiedRecently = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCopyOnlyFilesModifiedRecently, false));
				strGridGenerFormArg.strGestClass.bExclureSupprimerFilesTar = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkExclureSupprimerFilesTar, false));
			}

			#endregion

			#region "Evènements du Form"
			/// <summary>
			/// The default button is No. Yes runs the first two calls of the 'Mdb avec la base SQL'
			/// menu item, with the same true argument, but not its third copy call. No lets the
			/// form close with nothing synchronised. Cancel sets e.Cancel and keeps the form open.
			/// </summary>
			private void FrmGestionClasses01_FormClosing(object sender, FormClosingEventArgs e)
			{
				string msg;
				ConstantsTypes.EnumResultMsgBoxYesNoCancel bStatut = default(ConstantsTypes.EnumResultMsgBoxYesNoCancel);

				// Controle les saisies avant trtaiment
				//
				// pas d'exception

				// Proposition sauvegarde avant sortie
				msg = "Voulez vous sauver la base SQL dans la base Access TablesVues.Mdb ?";
				// bStatut is filled through the ref argument with the user's choice.
				ClassesDAO.Library.DialogMessYesNoCancel(true, msg, "Sage Production Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNoCancel.No, ref bStatut);

				// No is not listed, so that answer lets the close go ahead untouched.
				switch (bStatut)
				{
					// Yes: synchronise the Mdb base from SQL, then run the delete synchronisation,
					// in that order.
					case ConstantsTypes.EnumResultMsgBoxYesNoCancel.Yes:
						{
							// Sauver base SQL dans base Mdb
							ClassesDAO.ClassesAppli01.LancerSynchroMdbWithSqlClassesAppli(ArgumentsDAO.strArg, true);
							ClassesDAO.ClassesAppli01.LancerSynchroDeleteMdbWithSqlClassesAppli(ArgumentsDAO.strArg, true);

							break;
						}

					case ConstantsTypes.EnumResultMsgBoxYesNoCancel.Cancel:
						{
							// --- Annuler sortie du Form
							e.Cancel = true;

							break;
						}
				}
			}

			/// <summary>
			/// Order matters. The grid must exist before TransfDatasToStruGridGenerFrm stores it in
			/// the structure, and the structure must exist before
			/// ChargerTableauDatasGestionnaireClasses fills the grid. gbLoadForm stays true until
			/// the panel has been loaded once, so RowEnter does no reads while rows are added.
			/// </summary>
			private void FrmGestionClasses01_Load(object sender, System.EventArgs e)
			{

				// Controle les saisies avant trtaiment
				//
				// pas d'exception

				// Initialisations
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				// The same variable is later replaced inside TransfDatasToStruGridGenerFrm. It is
				// then shared by the context menu setup and the first grid load.
				strGridGenerFormTmp.Initialize();

				// Blocks the RowEnter database reads while the grid is being filled.
				gbLoadForm = true;

				// Raz des variables de table classeappli
				//
				gClsCla.RazStruTableClassesAppli();

				// Must come before TransfDatasToStruGridGenerFrm, which stores
				// dtgListeClassesFichiers in the structure.
				AddDataGridViewesEntiteOnForm();
				// Built just after the reset above, so the first load clones the freshly reset
				// filter.
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				// Affectation des handlers d'évents pour les controles de Form
				//
				InitialiseControlsClassesAppliFrm();

				// Affecte les contextmenustrip
				InitialiseContextMenuStripGridDeverrouillerFrm(ref strGridGenerFormTmp);

				// Lecture de la table pour affichage datagrid
				//
				ClassesDAO.ClassesAppli01.ChargerTableauDatasGestionnaireClasses(ref strGridGenerFormTmp);

				// Déscription Classe fichier
				AfficheClasseFichierCurrentAfterFormLoadFrm();

				// Vide le compteur
				//
				lblCompteur01.Text = "";

				// Repositionne variable fin d'instanciation du Form
				//
				gbLoadForm = false;
			}
			#endregion

			#region "GridCode"



			/// <summary>
			/// 'Evenement DataGrid
			///	'/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			/// <remarks>
			/// /// </remarks>
			void dtgGrid_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
			{
				DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
			}

			// DataGridView01 propose cette class de manière commune entre les objets qui l'utilisent.

			/// <summary>
			/// '** Events datagridview **
			///	'/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			/// <remarks></remarks>

			private void dtgDataGridView_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
			{
				// Forwarded unchanged to the shared helper, as are the three grid events below.
				DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
			}

			private void dtgDataGridView_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
			{
				DataGridView01.dtgDataGridView_CellLeave(sender, e);
			}

			private void dtgDataGridView_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
			{
				DataGridView01.dtgDataGridView_CellFormatting(sender, e);
			}

			private void dtgDataGridView_CellParsing(object sender, System.Windows.Forms.DataGridViewCellParsingEventArgs e)
			{
				DataGridView01.dtgDataGridView_CellParsing(sender, e);
			}

			#endregion

			#region "Gestion Menu personnel"
			/// <summary>
			/// Runs LancerSynchroMdbWithSqlClassesAppli, LancerSynchroDeleteMdbWithSqlClassesAppli
			/// and then LancerCopyMdbToSqlWithParametreGI, each with true. The 'SQL avec la base
			/// Mdb' handler runs the same three calls with false. The grid is not reloaded
			/// afterwards.
			/// </summary>
			private void SynchroMdbAvecLaBaseSQLToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				ClassesDAO.ClassesAppli01.LancerSynchroMdbWithSqlClassesAppli(ArgumentsDAO.strArg, true);
				ClassesDAO.ClassesAppli01.LancerSynchroDeleteMdbWithSqlClassesAppli(ArgumentsDAO.strArg, true);
				ClassesDAO.ClassesAppli01.LancerCopyMdbToSqlWithParametreGI(ArgumentsDAO.strArg, true);
			}

			/// <summary>
			/// Same three calls in the same order as the handler above, each with false as the
			/// second argument.
			/// </summary>
			private void SynchroSqlAvecLaBaseMdbToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				ClassesDAO.ClassesAppli01.LancerSynchroMdbWithSqlClassesAppli(ArgumentsDAO.strArg, false);
				ClassesDAO.ClassesAppli01.LancerSynchroDeleteMdbWithSqlClassesAppli(ArgumentsDAO.strArg, false);
				ClassesDAO.ClassesAppli01.LancerCopyMdbToSqlWithParametreGI(ArgumentsDAO.strArg, false);
			}

			/// <summary>
			/// Opens FrmGestionClasses02 modally in filter mode with the current gClsCla. Only when
			/// the dialog reports validation is its gClsCla kept and the grid reloaded. Otherwise
			/// gClsCla still points at the object that was passed in.
			/// </summary>
			private void AppliquerUnFiltreToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				var frmTmp = new FrmGestionClasses02(ArgumentsDAO, ClassesDAO);
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// The filter mode flag and the current filter are set before ShowDialog, so the
				// dialog opens with them.
				frmTmp.gbFiltreDatasVpdFrm = true;
				frmTmp.gClsCla = gClsCla;
				frmTmp.ShowDialog();

				// Validation
				if (frmTmp.gbValiderResFrm ==true)
				{
					// The structure is rebuilt after this assignment, so it clones the new filter
					// rather than the old one.
					gClsCla = frmTmp.gClsCla;

					// Lecture de la table pour affichage datagrid
					//
					TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);
					// After reloading, the panel is refreshed because the current row may now hold
					// a different record.
					ClassesDAO.ClassesAppli01.ChargerTableauDatasGestionnaireClasses(ref strGridGenerFormTmp);

					// Déscription Classe fichier
					AfficheClasseFichierCurrentAfterFormLoadFrm();
				}
			}

		#endregion

		#region "Evennements Boutons Cocher Décocher - Ajout Suppr Enreg new"

		#region "1 - Sauvegarder et supprimer enreg"

		/// <summary>
		/// Rewrites the whole record from the detail panel whenever any wired control is validated.
		/// Text values pass through vszRenvoieVariantChaine, and the rank is converted back to a
		/// number with vlRenvoieVariantIntegerWithString. Each box becomes an integer through
		/// vbRenvCheckBoxEnBool and iRenvIntegerWithBoolean, the reverse of the conversions in
		/// AfficheDatasOneClasseFileFrm.
		/// </summary>
		private void controlClassesAppliFrm_Validating(object sender, System.ComponentModel.CancelEventArgs e)
			{
				string msg;
				// Sauvegarder l'enreg et supprimer le fichier dans la base
				//
				Others.ClsTableClassesAppli strTableClassesAppli01 = new Others.ClsTableClassesAppli(ArgumentsDAO, ClassesDAO);
				// Opened with the same arguments as in AfficheDatasOneClasseFileFrm. It is closed
				// at the end of this handler whether the update succeeds or not.
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, EnumTypes.nConst3, ConstantsTypes.EnumBaseOpened.BaseGI);
				//
				strTableClassesAppli01.vszClaRepertoireClassFile = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtClaRepertoireClassFile.Text, true);
				strTableClassesAppli01.vszClaNomClassFile = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtClaNomClassFile.Text, true);
				// txtClaCodeClassFile is read-only in the designer, so this value is the one
				// loaded for the current row, not one typed by the user.
				strTableClassesAppli01.vszClaCodeClassFile = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtClaCodeClassFile.Text, true);
				strTableClassesAppli01.vszClaDestinationSauvegarde = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtClaDestinationSauvegarde.Text, true);
				strTableClassesAppli01.vszClaCategorieClassFile = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtClaCategorieClassFile.Text, true);
				// The rank is typed as text and goes back to an integer here before being stored.
				strTableClassesAppli01.vlClaRangClassement = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtClaRangClassement.Text, true), true);
				// Reverse of the load conversion: check box to boolean, then boolean to the stored
				// integer.
				strTableClassesAppli01.viClaVersionDev = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaVersionDev, true));
				strTableClassesAppli01.viClaVersionParc = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaVersionParc, true));
				strTableClassesAppli01.viClaVersionClient = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaVersionClient, true));
				strTableClassesAppli01.viClaVersionPlusUn = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaVersionPlusUn, true));
				strTableClassesAppli01.viClaInclureDansPatchDev = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaInclureDansPatchDev, true));
				strTableClassesAppli01.viClaInclureDansPatchPlusUn = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaInclureDansPatchPlusUn, true));
				strTableClassesAppli01.viClaInclureDansPatchClient = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaInclureDansPatchClient, true));
				strTableClassesAppli01.viClaInclureDansPatchParc = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaInclureDansPatchParc, true));
				strTableClassesAppli01.viClaPatchDevSansTestDate = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchDevSansTestDate, true));
				strTableClassesAppli01.viClaPatchPlusUnSansTestDate = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchPlusUnSansTestDate, true));
				strTableClassesAppli01.viClaPatchClientSansTestDate = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchClientSansTestDate, true));
				strTableClassesAppli01.viClaPatchParcSansTestDate = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchParcSansTestDate, true));
				strTableClassesAppli01.viClaCopyPathFileVersVersionPlusUnSansTestDate = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyPathFileVersVersionPlusUnSansTestDate, true));
				strTableClassesAppli01.viClaCopyPathFileVersVersionParcSansTestDate = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyPathFileVersVersionParcSansTestDate, true));
				strTableClassesAppli01.viClaCopyPathFileVersVersionClientSansTestDate = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyPathFileVersVersionClientSansTestDate, true));
				strTableClassesAppli01.viClaCopyDevVersVersionPlusUnSansTestDate = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyDevVersVersionPlusUnSansTestDate, true));
				strTableClassesAppli01.viClaCopyDevVersVersionParcSansTestDate = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyDevVersVersionParcSansTestDate, true));
				strTableClassesAppli01.viClaCopyDevVersVersionClientSansTestDate = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyDevVersVersionClientSansTestDate, true));
				strTableClassesAppli01.viClaRechInSubDirectories = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaRechInSubDirectories, true));
				strTableClassesAppli01.viClaPatchDevSetDateHourNow = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchDevSetDateHourNow, true));
				strTableClassesAppli01.viClaPatchPlusUnSetDateHourNow = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchPlusUnSetDateHourNow, true));
				strTableClassesAppli01.viClaPatchClientSetDateHourNow = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchClientSetDateHourNow, true));
				strTableClassesAppli01.viClaPatchParcSetDateHourNow = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaPatchParcSetDateHourNow, true));
				strTableClassesAppli01.viClaCopierDevVersVersionClient = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierDevVersVersionClient, true));
				strTableClassesAppli01.viClaCopierParcVersVersionClient = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierParcVersVersionClient, true));
				strTableClassesAppli01.viClaCopierVersionClientVersDev = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierVersionClientVersDev, true));
				strTableClassesAppli01.viClaCopierVersionPlusUnVersDev = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierVersionPlusUnVersDev, true));
				strTableClassesAppli01.viClaCopierVersionParcVersDev = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierVersionParcVersDev, true));
				strTableClassesAppli01.viClaCopierVersionClientVersParc = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierVersionClientVersParc, true));
				strTableClassesAppli01.viClaCopierDevVersVersionPlusUn = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierDevVersVersionPlusUn, true));
				strTableClassesAppli01.viClaCopierDevVersVersionParc = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierDevVersVersionParc, true));
				strTableClassesAppli01.viClaCopierPathFileVersPlusUn = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierPathFileVersPlusUn, true));
				strTableClassesAppli01.viClaCopierPathFileVersParc = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierPathFileVersParc, true));
				strTableClassesAppli01.viClaCopierPathFileVersClient = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopierPathFileVersClient, true));
				strTableClassesAppli01.viClaSupprimerAvantCopie = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaSupprimerAvantCopie, true));
				strTableClassesAppli01.viClaSauverVersionPlusUn = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaSauverVersionPlusUn, true));
				strTableClassesAppli01.viClaSauverVersionParc = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaSauverVersionParc, true));
				strTableClassesAppli01.viClaSauverVersionClient = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaSauverVersionClient, true));
				strTableClassesAppli01.viClaCopyFileToAnotherFile = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaCopyFileToAnotherFile, true));
				strTableClassesAppli01.viClaClasseCoala = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaClasseCoala, true));
				strTableClassesAppli01.viClaAppliPRIBERELCal = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliPRIBERELCal, true));
				strTableClassesAppli01.viClaAppliGestCab = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliGestCab, true));
				strTableClassesAppli01.viClaAppliCommun = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliCommun, true));
				strTableClassesAppli01.viClaAppliDossier = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliDossier, true));
				strTableClassesAppli01.viClaAppliInstallSqlServer = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliInstallSqlServer, true));
				strTableClassesAppli01.viClaAppliGestCont = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliGestCont, true));
				strTableClassesAppli01.viClaAppliDecisionnel = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliDecisionnel, true));
				strTableClassesAppli01.viClaAppliAdminSite = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliAdminSite, true));
				strTableClassesAppli01.viClaAppliGI1 = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliGI1, true));
				strTableClassesAppli01.viClaAppliEE = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliEE, true));
				strTableClassesAppli01.viClaAppliPaye = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliPaye, true));
				strTableClassesAppli01.viClaAppliCompta = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkClaAppliCompta, true));

				// Reécrit les champs qui ont des datas modifiées
				//
				// Ajoute enregistrement dans la base
				if (!ReecritAjoutEnreg01.bUpdateEnregTableClassesAppli(ArgumentsDAO.strArg, strTableClassesAppli01) == true)
				{
					// On failure the user is told, and e.Cancel keeps focus in the control being
					// left, so the edit stays on screen. On success focus moves on normally.
					msg = "Enregistrement non réalisé.";
					ClassesDAO.CopyLibrary.DialogMess(true, msg, "Sage Gestion Cabinet Experts");

					// --- Annuler sortie du Form pour etre toujours ds le contrôle
					e.Cancel = true;
				}
				else
				{
					// --- Sortie du Form si write enreg et affiche les enregs
					e.Cancel = false;
				}

				// Fermeture de la base en cours
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

			}
			#endregion

			#region "2 - Supprimer une ligne"

			/// <summary>
			/// Deletes the selected grid rows after a Yes/No prompt whose default is No. An empty
			/// grid does nothing and shows no message. After a delete the grid is reloaded and the
			/// panel refreshed, because the removed rows are gone from the table.
			/// </summary>
			private void CmdSupprListeClassesFichiers_Click(object sender, System.EventArgs e)
			{
				string msg;
				// Supprimer la ligne grid et supprimer le fichier dans la base
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();
				// The structure is built before the row count check, so the same grid and filter
				// serve both the delete and the reload.
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				if (dtgListeClassesFichiers.Rows.Count > 0)
				{
					msg = "Voulez vous supprimer la ou les lignes sélectionnées ?";
					if (ClassesDAO.Library.bDialogMess(true, msg, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No) == true)
					{
						// Supprimer enreg
						ClassesDAO.ClassesAppli01.SupprimerTableauGestionnaireClassesFichiersMultiLinesForForm(ref strGridGenerFormTmp);

						// Lecture de la table pour affichage datagrid
						//
						ClassesDAO.ClassesAppli01.ChargerTableauDatasGestionnaireClasses(ref strGridGenerFormTmp);

						// Déscription Classe fichier
						AfficheClasseFichierCurrentAfterFormLoadFrm();
					}
				}

			}

			/// <summary>
			/// The tooltip comes from the shared grid helper.
			/// </summary>
			private void cmdSupprListeClassesFichiers_MouseHover(object sender, System.EventArgs e)
			{
				DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
			}

			#endregion

			#region "3 - Ajouter une ligne"

			/// <summary>
			/// Adds a record through bAjouterClasseFichierDataGridView. The grid is reloaded and
			/// the panel refreshed only when that call returns true, so a refused add leaves the
			/// display as it was.
			/// </summary>
			private void CmdAjoutListeClassesFichiers_Click(object sender, System.EventArgs e)
			{
				// Ajouter et enregistrer un record dans le grid et dans la base
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				if (ClassesDAO.ClassesAppli01.bAjouterClasseFichierDataGridView(ref strGridGenerFormTmp)==true)
				{
					// Lecture de la table pour affichage datagrid
					//
					ClassesDAO.ClassesAppli01.ChargerTableauDatasGestionnaireClasses(ref strGridGenerFormTmp);

					// Déscription Classe fichier
					AfficheClasseFichierCurrentAfterFormLoadFrm();
				}

			}

			private void cmdAjoutListeClassesFichiers_MouseHover(object sender, System.EventArgs e)
			{
				DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
			}

			#endregion

			#endregion

			#region "Evennement bouton form Gestionnaire de versions"
			#region "Sauver"
			private void MnuSauverVersionPlusCopierDevUnToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Controle les saisies avant trtaiment
				//
				// pas d'exception

				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);


				// Sauvegarder version plus un et copier dev : option non disponible
				//
				ClassesDAO.CopyLibrary.DialogMess(true, "Option non disponible", "Sage Gestion Cabinet Experts");

			}

			/// <summary>
			/// Save, patch and copy handlers share one pattern: build the structure, store a code
			/// in iTypeTraitement and call LancerCreationPatchWithClassesAppli with true, true.
			/// Each single-step handler in this form uses a different code, and that code is the
			/// only difference in what they pass to ClassesAppli02.
			/// </summary>
			private void MnuSauverVersionParcToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);
				// EnumTypes.nCst15 is used only by this handler in this form.
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst15;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);

			}

			private void MnuSauverVersionClientToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);
				// Saving the client version uses nCst13.
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst13;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);

			}

			private void MnuSauverVersionPlusUnToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				// Saving the plus-un version uses nCst14.
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst14;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);

			}

			/// <summary>
			/// Runs two operations in sequence. The first is client to dev with nCst5, the same
			/// code as the 'Version client vers dev' item. The second is dev to client with nCst8,
			/// the same code as 'Dev vers version client'. The first call passes false as its third
			/// argument and the second passes false as its second, unlike the single-step handlers,
			/// which pass true for both.
			/// </summary>
			private void MnuCopierVerCliVersDevEtDevVersVerCliToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				// Copier version client vers dev
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst5;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, false);

				// Copier version dev vers version client
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);
				// The structure is rebuilt before the second run, so it starts from the form's
				// current grid, filter and options rather than from whatever the first run left in
				// it.
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst8;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, false, true);
			}

			#endregion

			#region "Patch"

			/// <summary>
			/// The patch handlers use nCst3 here, nCst1 for dev, nCst2 for plus un and nCst4 for
			/// parc.
			/// </summary>
			private void MnuPatchClientToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst3;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);
			}

			private void MnuPatchDevToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				// Dev patch code.
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst1;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);
			}

			private void MnuPatchPlusUnToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				// Plus-un patch code.
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst2;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);
			}

			private void MnuPatchParcToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				// Parc patch code.
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst4;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);
			}

			#endregion

			#region "Copier"
			/// <summary>
			/// The copy handlers use nCst5 to nCst12 and nCst16. Dev to client is nCst8, which the
			/// combined client/dev item reuses for its second step.
			/// </summary>
			private void MnuCopierDevVersVersionClientToolStripMenuItem_Click1(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst8;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);

			}

			private void MnuCopierDevVersVersionParcToolStripMenuItem_Click1(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				// Dev to parc uses nCst10.
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst10;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);

			}

			/// <summary>
			/// The 'Parc vers version client' item is wired to this handler, which uses nCst12.
			/// </summary>
			private void MnuCopierVersionParcVersVersionClientToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst12;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);
			}

			private void MnuCopierDevVersVersionPlusUnToolStripMenuItem_Click1(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				// Dev to plus un uses nCst9.
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst9;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);

			}
			/// <summary>
			/// Copies a file or directory into the plus-un version with nCst16. It is the only copy
			/// code outside the nCst5 to nCst12 range used by the other copy handlers.
			/// </summary>
			private void MnuCopierFichierRepertoireVersVersionPlusUnToolStripMenuItem_Click1(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);


				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst16;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);

			}

			private void MnuCopierVersionPlusUnVersDevToolStripMenuItem_Click1(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				// Plus un to dev uses nCst6.
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst6;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);

			}

			private void MnuCopierVersionParcVersDevToolStripMenuItem_Click1(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);


				// Parc to dev uses nCst7.
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst7;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);

			}

			private void MnuCopierVersionClientVersDevToolStripMenuItem_Click1(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				// Client to dev uses nCst5, which is also the first step of the combined
				// client/dev item.
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst5;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);
			}

			private void MnuCopierVersionClientVersParcToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Sauvegarder et ou copier classes et fichiers
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);
				// Client to parc uses nCst11.
				strGridGenerFormTmp.strGestClass.iTypeTraitement = EnumTypes.nCst11;
				ClassesDAO.ClassesAppli02.LancerCreationPatchWithClassesAppli(ref strGridGenerFormTmp, true, true);
			}
			#endregion

			#region "Journal des traitements"

			/// <summary>
			/// Shows the processing log window modally. Only the shared context is passed in.
			/// </summary>
			private void MnuJournalDesTraitementsToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				var frmTmp = new FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);

				// Affiche une fenêtre permettant d'éditer les messages dans l'état FrmRptTempJournal01
				frmTmp.ShowDialog();
			}

			/// <summary>
			/// Opens the patch contents report filtered on the dev patch flag; this handler serves
			/// the 'Contenu du patch dev' item. The four report handlers differ only in which
			/// include flag they set and do not touch the other three.
			/// </summary>
			private void MnuContenuDuPatchVersionClientToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Déclare classes
				//
				var clsLibReportViewer = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

				// Listes des choix
				clsLibReportViewer.gszChoixSortieFrm = "E";
				// Same output choice and report type in all four report handlers.
				clsLibReportViewer.gszTypeEtat = "ListeFileClassPatch";
				// iRenvIntegerWithBoolean(true) gives the same integer form of true that the
				// Validating handler writes for a checked box. The report filter therefore lines
				// up with rows saved as checked.
				clsLibReportViewer.gviClaInclureDansPatchDev = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

				// Affiche le ReportViewer
				clsLibReportViewer.OpenReportViewer();
			}

			private void MnuContenuDuPatchVersionPlusUnToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Déclare classes
				//
				var clsLibReportViewer = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

				// Listes des choix
				clsLibReportViewer.gszChoixSortieFrm = "E";
				clsLibReportViewer.gszTypeEtat = "ListeFileClassPatch";
				// Plus-un variant: only the plus-un include flag is set.
				clsLibReportViewer.gviClaInclureDansPatchPlusUn = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

				// Affiche le ReportViewer
				clsLibReportViewer.OpenReportViewer();
			}

			private void MnuContenuDuPatchClientToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Déclare classes
				//
				var clsLibReportViewer = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

				// Listes des choix
				clsLibReportViewer.gszChoixSortieFrm = "E";
				clsLibReportViewer.gszTypeEtat = "ListeFileClassPatch";
				// Client variant: only the client include flag is set.
				clsLibReportViewer.gviClaInclureDansPatchClient = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

				// Affiche le ReportViewer
				clsLibReportViewer.OpenReportViewer();
			}

			private void MnuContenuDuPatchParcToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Déclare classes
				//
				var clsLibReportViewer = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

				// Listes des choix
				clsLibReportViewer.gszChoixSortieFrm = "E";
				clsLibReportViewer.gszTypeEtat = "ListeFileClassPatch";
				// Parc variant: only the parc include flag is set.
				clsLibReportViewer.gviClaInclureDansPatchParc = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

				// Affiche le ReportViewer
				clsLibReportViewer.OpenReportViewer();
			}
			#endregion
			#region "Configurer les répertoires"

			/// <summary>
			/// Shows FrmGestionClasses03 modally. The grid is not reloaded when it closes.
			/// </summary>
			private void MnuConfigurerLesRépertoiresToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				var frmTmp = new FrmGestionClasses03(ArgumentsDAO, ClassesDAO);

				// Affiche la fenêtre "Configurer les répertoires"
				frmTmp.ShowDialog();
			}
			#endregion
			#region "Aide - Emplacement des données"
			/// <summary>
			/// Passes both argument sets from ArgumentsDAO to MajStruBase06. This form does not use
			/// any result.
			/// </summary>
			private void MnuEmplacementDesDonneesToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Lance etat
				ClassesDAO.MajStruBase06.LancerDecrireEmplacementDonneesSqlServer(ArgumentsDAO.strArg, ArgumentsDAO.strArgs);
			}

		#endregion
		#endregion

		#region "Evennements bouton form Gestionnaire de Classes et Fichiers"
		#region "Ouvrir fichiers source"
		// Message d'aide sur les boutons
		void cmdOuvrirFichierSource_MouseHover(object sender, System.EventArgs e)
		{
			// A new ToolTip is created on each hover. IsBalloon, the title and the 150 ms
			// AutomaticDelay apply to that instance.
			ToolTip infoBulle;
			infoBulle = new ToolTip();
			infoBulle.IsBalloon = true;
			infoBulle.ToolTipTitle = "Ouvrir les fichiers";
			infoBulle.AutomaticDelay = 150;
			infoBulle.SetToolTip((Control)sender, "Ouvrir les fichiers source d'une classe Sage Production Experts");
		}

		/// <summary>
		/// When the grid has rows, opens FrmGestionClasses04 to choose a version. If the choice is
		/// validated, it is copied into the structure and ClassesAppli01 opens the source files. An
		/// empty grid or a cancelled dialog ends the handler with nothing opened.
		/// </summary>
		private void cmdOuvrirFichierSource_Click(object sender, System.EventArgs e)
		{

			// Raz des variables de table classe et de grid
			//
			var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
			strGridGenerFormTmp.Initialize();
			TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

			// Ouvrir fichiers
			if (dtgListeClassesFichiers.Rows.Count > 0)
			{
				var frmTmp = new FrmGestionClasses04(ArgumentsDAO, ClassesDAO);

				// Choix version coala dans la fenêtre
				frmTmp.ShowDialog();

				// Validation
				if (frmTmp.gbValiderResFrm == true)
				{
					// The version choice is the only field set after
					// TransfDatasToStruGridGenerFrm, so it must be written here, before the open
					// call.
					strGridGenerFormTmp.strGestClass.viGrpChoixVersionCoala = frmTmp.gviGrpChoixVersionCoalaResFrm;

					// Ouvrir les fichiers de la classe
					ClassesDAO.ClassesAppli01.LancerOuvrirFichierSourceGestionnaireClasses(ref strGridGenerFormTmp);

				}
			}

		}
		#endregion

		#region "Générer fichiers Reference et Radical"

		/// <summary>
		/// Exports through ClassesAppli03.LancerExportTablesVuesMdb, using a structure built from
		/// the current grid, filter and bottom options.
		/// </summary>
		private void MnuGenererLesFichiersReferenceEtRadicalToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// Exporter colonne table Sql Server / et/ou Mdb
				// Raz des variables de table classe
				//
				var strGridGenerFormTmp = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
				strGridGenerFormTmp.Initialize();

				// Préparation avant traitements
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);

				ClassesDAO.ClassesAppli03.LancerExportTablesVuesMdb(ref strGridGenerFormTmp);
			}
		#endregion
		#endregion
	}
}
