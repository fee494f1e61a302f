/*
 * Builds the report tree of the billing reports window and decides whether that window may be
 * opened at all. LancerChargerTreeViewForEtatsFactu reads the window mode held in StruEtatsFactu
 * and calls a chosen set of category methods in a fixed order. Each category method adds one root
 * node, then adds leaves whose Tag receives a settings record built by a matching Rens... helper
 * and then adjusted for that one entry. All category methods share the lIndiceNode counter, plus
 * node01 and szCodeNoeud01 for two of them, so their call order matters. The public launch methods
 * build a StruEtatsAccess, run bDroitLancerOuvrirNewEtatsAccess, and only then open the report
 * window modally with a mode derived from the launch type.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using System.Windows.Forms;
using BillingDAO.Forms;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
namespace BillingDAO.ElementsFacturation
{
	/// <summary>
	/// Builds the report tree of the billing reports window. Each leaf node's Tag holds a
	/// StruGestionEtatFactu that says which tabs, option groups, date rules and output variant the
	/// report window uses. Each category node's Tag holds one flagged only as a container. The
	/// class also checks access rights before opening that window.
	/// </summary>
	public class EtatFactu01
	{
		/// <summary>
		/// Held so it can be handed to each new report window and used to hide the main window in
		/// OpenFormFrmFactuEtats01. The constructor also passes this same object to the three
		/// helpers, so they all work from one set of arguments.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO { get; set; }

		/// <summary>
		/// Gives access to the database open and close calls, the collaborator record lookup,
		/// bNullBoolean and the message dialog used by the rights check. It is also passed to every
		/// report window this class opens.
		/// </summary>
		private ClassesDAO ClassesDAO { get; set; }

		/// <summary>
		/// Builds the SQL text that BeforeLoadDbComboActEvtRspEquCollConcerneFrm stores for the
		/// team-manager and collaborator lists. Its queries are only assigned to string fields here
		/// and are not executed in this class.
		/// </summary>
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		/// <summary>
		/// Used for two things only: clearing the tree before a reload and finding the category
		/// node, by its display text, that is selected once loading ends.
		/// </summary>
		private TreeView01 TreeView01 { get; set; }

		/// <summary>
		/// Used only to obtain the tree's image list. The image indexes 1, 3 and 8 used in this
		/// class refer to positions in the list it returns.
		/// </summary>
		private DataGridView01 DataGridView01 { get; set; }

		/// <summary>
		/// All helpers share the same ArgumentsDAO and ClassesDAO instances given here.
		/// </summary>
		public EtatFactu01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			// The three helpers are created once, here, so every call made on this instance reuses
			// them instead of building new ones. They get the arguments passed in, not the
			// properties just set, but both refer to the same objects.
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			TreeView01 = new TreeView01(myArgumentsDAO, myClassesDAO);
			DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
		}

		/// <summary>
		/// Help text for the mission progress report. It is shown as is, with each column on its
		/// own line through the CRLF separators.
		/// </summary>
		public string szRenvAideForEtatAvancementMission()
		{
			// The first four literals join into one paragraph with no separator between them, so
			// each piece must carry its own trailing space. The text is fixed and does not depend
			// on any argument or on the state of this instance.
			return "Cet état permet de récapituler par dossier et mission millésimée " + "si une lettre de mission est signée par le client (voir le module " + "'Lettre de mission'). Il présente également la synthèse des heures " + "budgétées, des heures réalisées et le % d’avancement sur la mission." + "\r\n" + "Description des principales colonnes : " + "\r\n" + " + 'Nom dossier' : nom du dossier du répertoire identification du DP." + "\r\n" + " + 'Raison sociale' : raison sociale du dossier." + "\r\n" + " + 'Mission' : libellé de la mission." + "\r\n" + " + 'Millésime' : millésime de la mission." + "\r\n" + " + 'Lettre mission' : indique si la lettre de mission est signée par le client." + "\r\n" + " + 'Heures budgétées' : nombre d’heures budgétées sur la mission." + "\r\n" + " + 'Heures passées' : nombre d’heures passées." + "\r\n" + " + '% avanc.' : pourcentage d’avancement sur la mission.";
		}

		/// <summary>
		/// Builds the explanatory text for the date block. With DatesImposees, bPeriodeTrimestre
		/// false and viGrpMoisTrimestreAn 1, the result is "La période de calcul doit faire douze
		/// mois. Présentation mensuelle." With bPeriodeTrimestre true the period reads "trois"
		/// mois.
		/// </summary>
		public string szRenvLibForLblExplicatifDateOnEtats(ref StruDatesForEtat strDatesForEtatArg)
		{
			// Starts empty, so a date mode other than the two handled cases returns "".
			// AucuneDate, used by the contacts helper and the collaborator price list, is one such
			// mode, and the suffix step below is then skipped as well.
			string szLibelle = "";
			switch (strDatesForEtatArg.enumDatesForEtatListeFrm)
			{
			case EnumDatesForEtatListe.DatesImposees:
				szLibelle = "La période de calcul doit faire ";
				// Worked case: with bPeriodeTrimestre true the text becomes "La période de calcul
				// doit faire trois", and the next step appends " mois.". Every leaf built in this
				// class stores false, so the trees built here always give "douze".
				szLibelle = ((!strDatesForEtatArg.bPeriodeTrimestre) ? (szLibelle + "douze") : (szLibelle + "trois"));
				szLibelle += " mois.";
				break;
			case EnumDatesForEtatListe.DatesLibres:
				// This free-date sentence is not empty, so the suffix step below still runs for
				// it. A suffix is added only if a grouping of 1 to 3 is stored with free dates.
				szLibelle = "La période de calcul peut avoir une durée variable.";
				break;
			}
			// The presentation suffix is added only when a period sentence was produced. Any other
			// date mode gives "", with or without a grouping value.
			if (szLibelle != "" && strDatesForEtatArg.viGrpMoisTrimestreAn.HasValue)
			{
				// Only 1, 2 and 3 add a suffix. 0, the value the free-date reports store, adds
				// nothing.
				switch (strDatesForEtatArg.viGrpMoisTrimestreAn.Value)
				{
				// Worked case for an imposed period: GES Synthèse d'activité stores DatesImposees,
				// false and 1, so its text reads "La période de calcul doit faire douze mois.
				// Présentation mensuelle.".
				case 1:
					szLibelle += " Présentation mensuelle.";
					break;
				// The quarterly wording. No leaf built in this class stores 2, so in these trees
				// this case is reached only if the value is changed after loading.
				case 2:
					szLibelle += " Présentation trimestrielle.";
					break;
				// The yearly wording. As with 2, no leaf in this class stores 3. A value such as 4
				// matches no case and leaves the period sentence unchanged.
				case 3:
					szLibelle += " Présentation annuelle.";
					break;
				}
			}
			// An empty result means the date mode has no explanation. A non-empty result always
			// ends with a full stop, since both period sentences and all three suffixes end with
			// one.
			return szLibelle;
		}

		/// <summary>
		/// Prepares the team-manager and collaborator filters of the events and activities tab from
		/// the user's rights. It opens the database connection for the lookups and closes it at the
		/// end.
		/// </summary>
		public void BeforeLoadDbComboActEvtRspEquCollConcerneFrm(ref StruEtatsFactu strEtatsFactuArg)
		{
			// A fresh record that only gets its collaborator code before the lookup. No other
			// field is set on it first.
			TableCollaborateurs tableCollaborateurs = new TableCollaborateurs();
			// Opens the connection with the shared arguments before the lookup. The close at the
			// end is the only matching step, so any branch added between them must still reach
			// that close.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatsFactuArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
			// The collaborator record is looked up with the code of the logged-in user.
			tableCollaborateurs.vszColCodeCollabo = strEtatsFactuArg.strArg.GetUserIdCoalaFrm();
			// Looks up the collaborator table with that code, using the connection opened just
			// before.
			ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strEtatsFactuArg.strArg, tableCollaborateurs);
			// Managers see the full team-manager list and the full collaborator list, and can
			// change the collaborator.
			if (strEtatsFactuArg.strDroitsCollPriberel.bDroitManager)
			{
				// The manager flag is tested first, so a user holding both the manager right and
				// the team-manager right always gets this branch.
				strEtatsFactuArg.bDbcEvtActResponsableEquipeVisible = true;
				strEtatsFactuArg.bDbcCodeCollaboConcerneEvtActEnable = true;
				// Unlike the other two branches, the collaborator query here passes null where the
				// others pass the user's code. The manager branch is also the only one that calls
				// szQryCtrlLstEquipeAndRspEtatPriberel.
				strEtatsFactuArg.szQryRspEquipe = RenvQrySelectCtrl01.szQryCtrlLstEquipeAndRspEtatPriberel(true, 1);
				strEtatsFactuArg.szQryCollConcerne = RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 1, false, null, null);
			}
			else if (strEtatsFactuArg.bDroitRspEquipe)
			{
				// Team managers without the manager right see the team-manager list, but that list
				// comes from the single-user query with mode 3 built on their own code.
				strEtatsFactuArg.bDbcEvtActResponsableEquipeVisible = true;
				strEtatsFactuArg.szQryRspEquipe = RenvQrySelectCtrl01.szQryCtrlCollaborateur(strEtatsFactuArg.strArg.GetUserIdCoalaFrm(), 3, false, null, null);
				// The collaborator list comes from the team-manager query for the user's own code,
				// with 1 and true as its first arguments. The list is then enabled so a
				// collaborator can be picked from it.
				strEtatsFactuArg.szQryCollConcerne = RenvQrySelectCtrl01.szQryCtrlCollaborateurForRspEquipe(1, true, strEtatsFactuArg.strArg.GetUserIdCoalaFrm(), false, null, null);
				strEtatsFactuArg.bDbcCodeCollaboConcerneEvtActEnable = true;
			}
			else
			{
				// With neither right, the team-manager list is hidden and the collaborator list is
				// disabled. Both queries are the same single-user query with mode 3 on the user's
				// own code.
				strEtatsFactuArg.bDbcEvtActResponsableEquipeVisible = false;
				strEtatsFactuArg.bDbcCodeCollaboConcerneEvtActEnable = false;
				strEtatsFactuArg.szQryRspEquipe = RenvQrySelectCtrl01.szQryCtrlCollaborateur(strEtatsFactuArg.strArg.GetUserIdCoalaFrm(), 3, false, null, null);
				strEtatsFactuArg.szQryCollConcerne = RenvQrySelectCtrl01.szQryCtrlCollaborateur(strEtatsFactuArg.strArg.GetUserIdCoalaFrm(), 3, false, null, null);
			}
			// Closes through strArg.strTbaSql once all four output fields and both flags are set.
			// Every branch above falls through to this line.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatsFactuArg.strArg.strTbaSql);
		}

		/// <summary>
		/// Each Rens... method replaces strGestionEtatFactuArg with a freshly initialised instance.
		/// Settings made for the previous node therefore never carry over, and any per-node
		/// override must come after this call. The new instance gets imposed twelve-month dates
		/// with monthly presentation, shows counts in units, and uses the principal help button and
		/// date label.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatListeBulletinsLignes(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			// Initialize runs before every assignment below, so these lines override its defaults.
			// Fields this helper does not name, such as the output variant, keep whatever
			// Initialize gives them.
			strGestionEtatFactuArg.Initialize();
			// Callers pass the label, then the category, then the key. The parameters are named
			// name, node 01 and node 02. Swapping the last two arguments at a call site would
			// store the key as the category code.
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			// These three date fields give the imposed twelve-month explanation with a monthly
			// suffix when passed to szRenvLibForLblExplicatifDateOnEtats.
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 1;
			// Every tab flag is set explicitly, true or false, rather than left to Initialize.
			// Only the principal criteria, file, mission and first production tabs are turned on
			// for these reports.
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			strGestionEtatFactuArg.bOngletProductionIVisible = true;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			// The file-data and owner-file groups are shown and the firm-file group is hidden. The
			// time-tracking helper uses the same pair of values.
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible = false;
			strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = true;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			// The data-choice group is shown with its count option labelled "Nombre d'unités". The
			// time-tracking helper uses the same field but labels the option "Nombre d'heures".
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = true;
			strGestionEtatFactuArg.szNameOptChoixDataProdNombreUnitesHeures = "Nombre d'unités";
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			// Only this helper and the time-tracking helper set bImprimerDetailEtatPriberel to
			// true. The collaborator performance entry sets it to false, and every other entry
			// leaves it as Initialize gives it.
			strGestionEtatFactuArg.bImprimerDetailEtatPriberel = true;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période de calcul";
			// The help button and date label are taken from strEtatsFactuArg at load time. Those
			// fields must already be set when the tree is built, or each leaf stores whatever they
			// hold then.
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
			// Most entries use 1. The collaborator performance entry uses 101, and the
			// collaborator price list, mission expenses, carry-forward list and hour count use 0.
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		/// <summary>
		/// Each report is added under a unique key inside its category, then fetched back by that
		/// key. A duplicate key would return the first node and configure it twice.
		/// </summary>
		private void ChargerEtatsFactuForTreeViewListeBulletinsLignes(ref StruEtatsFactu strEtatsFactuArg)
		{
			// The category text serves as both the node key and the displayed text. It is also the
			// value stored as each leaf's category code.
			string szCategorie = "Liste des bulletins et lignes";
			// Added at the root of the tree, so it becomes the next top-level node after any
			// category loaded before it.
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			strEtatsFactuArg.lIndiceNode++;
			// In Facturation or All mode, Gestion interne was added first at index 0, so the
			// counter is 1 here and Nodes[1] returns this category.
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			// This variable is reused for every leaf below. The helper replaces it with a new
			// instance each time, so the category's Tag is never changed by that reuse.
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "GESBULIEntGrpDossSansTotal";
			string szLibelleEtat = "BU et LI (entité/groupe/dossier) sans total";
			// Adding with a key lets the next line fetch the new node by key instead of counting
			// child positions.
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			// The category text is stored as the category code and the node key as the report
			// code.
			RensStruGestionEtatFactuForOneEtatListeBulletinsLignes(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// Output variants 41 to 47 select the layout within this category. Each leaf must keep
			// its own value.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 41;
			// Every entry in this category gets the screen, print, Excel and PDF menu. None of
			// them uses the Excel-only menu.
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			// The Tag is assigned last, after the per-entry variant, so the node holds the
			// finished settings.
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESBUEntGrpDossAvecTotal";
			szLibelleEtat = "BU (entité/groupe/dossier) avec total";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatListeBulletinsLignes(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// Variant 42 is the bulletins with total. Apart from the key, label and variant, this
			// entry is set up exactly like the one before.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 42;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESLIEntGrpDossAvecTotal";
			szLibelleEtat = "LI (entité/groupe/dossier) avec total";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatListeBulletinsLignes(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 43;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESBULIDossSansTotalGeneral";
			szLibelleEtat = "BU et LI par dossier sans total général";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatListeBulletinsLignes(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// In tree order the variants run 41 to 47 with no gaps. The four entries from here on
			// are the per-file and summary layouts.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 44;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESBUDossAvecTotalGeneral";
			szLibelleEtat = "BU par dossier avec total général";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatListeBulletinsLignes(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 45;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESLIDossAvecTotalGeneral";
			szLibelleEtat = "LI par dossier avec total général";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatListeBulletinsLignes(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 46;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESBULIRecapitulatif";
			szLibelleEtat = "BU et LI : récapitulatif";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatListeBulletinsLignes(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// 47 closes this range, and this entry is again identical to its siblings apart from
			// key, label and variant.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 47;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings for the billing performance reports: free-length period, invoice tab, invoice
		/// and production categories, owner and firm files, cost-price calculation and the VAT
		/// option for mission expenses.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatPerformancesFacturation(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
			// Free dates with grouping 0 give "La période de calcul peut avoir une durée
			// variable." with no presentation suffix.
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			strGestionEtatFactuArg.bOngletProductionIVisible = true;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			// The first invoice tab is on for this category, unlike the bulletin, cost follow-up
			// and time-tracking helpers, which turn it off.
			strGestionEtatFactuArg.bOngletFacturesIVisible = true;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible = false;
			strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible = false;
			// Both category groups are shown, so both invoice-line and production categories can
			// be filtered. The owner and firm file groups are shown as well.
			strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = true;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = true;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			// The data-choice group is hidden here, so no count-option label is set. The field
			// keeps whatever Initialize gives it.
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			// This helper is the only one that shows the cost-price calculation group and the VAT
			// checkbox for mission expenses.
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = true;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période de calcul";
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
			// No bImprimerDetailEtatPriberel value is set here. That flag keeps its initialised
			// value for every performance entry.
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		private void ChargerEtatsFactuForTreeViewPerformancesFacturation(ref StruEtatsFactu strEtatsFactuArg)
		{
			string szCategorie = "Performances - facturation";
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			strEtatsFactuArg.lIndiceNode++;
			// Third root node in Facturation or All mode, so lIndiceNode is 2 here.
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "PerformFactuEtatDetail";
			string szLibelleEtat = "Etat : détail";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPerformancesFacturation(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// The first two entries go to screen, print, Excel or PDF.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "PerformFactuEtatSyntheseDossier";
			szLibelleEtat = "Etat : synthèse par dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPerformancesFacturation(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// The summary-by-file entry. Variants 1 and 2 go to the full menu, and the three
			// export entries that follow use 3 to 5.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "PerformFactuExcelDetailPerfFactDetailXls";
			szLibelleEtat = "Détail : vers PerfFactDetail.Xlsx";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPerformancesFacturation(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// Entries 3 to 5 write to a named workbook and get the Excel-only context menu.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 3;
			// Only the menu differs from the on-screen entries. The helper settings stay the same,
			// so the workbook exports keep the same filter tabs and date block.
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuXls;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "PerformFactuExcelSynthesePerfFactSyntheseDossierXls";
			szLibelleEtat = "Synthèse : vers PerfFactSyntheseDossier.Xlsx";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPerformancesFacturation(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// The file-summary export uses variant 4.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 4;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuXls;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "PerformFactuExcelSynthesePerfFactSyntheseDossierMissionXls";
			szLibelleEtat = "Synthèse : vers PerfFactSyntheseDossierMission.Xlsx";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPerformancesFacturation(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// The file-and-mission summary export uses variant 5, which closes this category.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 5;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuXls;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings for billing cost follow-up: imposed twelve-month period with monthly
		/// presentation, and the collaborator tab shown. The owner and firm file groups are hidden.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatSuiviCoutFacturation(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
			// Imposed twelve-month dates with monthly grouping, the same as the bulletin and
			// time-tracking helpers.
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 1;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			// The collaborator tab is on here, while the bulletin helper turns it off. The first
			// production tab stays on and both invoice tabs stay off.
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			strGestionEtatFactuArg.bOngletProductionIVisible = true;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible = false;
			strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible = false;
			// Production categories are shown for cost follow-up, whereas the time-tracking helper
			// hides them.
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			// The data-choice group is hidden, so these reports carry no unit or hour label.
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période de calcul";
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
			// Detail-print group 1. No bImprimerDetailEtatPriberel value is set, unlike the
			// bulletin helper.
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		private void ChargerEtatsFactuForTreeViewSuiviCoutFacturation(ref StruEtatsFactu strEtatsFactuArg)
		{
			string szCategorie = "Suivi du coût de facturation";
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			// Fourth root node in Facturation or All mode, so lIndiceNode is 3.
			strEtatsFactuArg.lIndiceNode++;
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "SuiviCoutFactEntGrpDosMisMil";
			string szLibelleEtat = "Par entité / grpe facturation / dossier / mission-millésime";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviCoutFacturation(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// Variants 1 to 8 follow the order of the entries: each grouping level gets its own
			// variant.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "SuiviCoutFactExpCompSignDos";
			szLibelleEtat = "Par expert comptable signataire / dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviCoutFacturation(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "SuiviCoutFactRspDosDos";
			szLibelleEtat = "Par responsable dossier / dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviCoutFacturation(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 3;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "SuiviCoutFactRspMisDos";
			szLibelleEtat = "Par responsable mission / dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviCoutFacturation(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 4;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "SuiviCoutFactCollabDos";
			szLibelleEtat = "Par collaborateur / dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviCoutFacturation(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 5;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "SuiviCoutFactRspMisCollDos";
			szLibelleEtat = "Par rsp mission / collaborateur / dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviCoutFacturation(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// Variant 6 is the mission manager, collaborator and file grouping. All eight entries
			// share the full menu and the same helper settings.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 6;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "SuiviCoutFactRspDosRspMisCollDos";
			szLibelleEtat = "Par rsp dossier/ rsp mission / collaborateur / dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviCoutFacturation(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 7;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "SuiviCoutFactExpCompSignRspDosRspMisCollDos";
			szLibelleEtat = "Par EC signataire / rsp dossier / rsp mission / collab / dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviCoutFacturation(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// 8 is the last variant of this category and matches its last entry.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 8;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings shared by the internal management reports. The collaborator and invoice tabs
		/// are left to each caller, so every entry below sets them after this call.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatGestionInterne(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg, bool bRensDatasForPeriodeArg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			// Every internal entry passes its label, the category text and its key in that order,
			// like the other categories.
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			// When false, the date fields keep their initialised values and the caller must set
			// the date mode itself, as "GES Synthèse d'activité" does.
			if (bRensDatasForPeriodeArg)
			{
				// These three lines give free dates with grouping 0, which produce the
				// variable-length explanation with no suffix.
				strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
				strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
				strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			}
			// The helper leaves out the production and invoice category groups, the detail-print
			// group and the output variant, as well as the two tabs. Each entry must set what it
			// needs, or those fields keep Initialize's values.
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			strGestionEtatFactuArg.bOngletProductionIVisible = true;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			// Both free-zone tabs are on, and the product tab is turned on as well. Among the
			// other helpers, only the firm reports and the inline cost-management entries do this.
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = true;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = true;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = true;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible = false;
			strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible = false;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période de calcul";
			// bLancerFrmPrincip01 is set only by this helper, so only internal management entries
			// carry it as true.
			strGestionEtatFactuArg.bLancerFrmPrincip01 = true;
			// The help button and date label are the principal ones, as in most helpers. Events,
			// legal obligations and contacts use their own labels.
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
		}

		private void ChargerEtatsFactuForTreeViewGestionInterne(ref StruEtatsFactu strEtatsFactuArg)
		{
			string szCategorie = "Gestion interne";
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			strEtatsFactuArg.lIndiceNode++;
			// Loaded first in Facturation and All mode, so this root node gets index 0. It is also
			// the node selected once loading ends in those two modes.
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "GESAnalyseDossierDetailCollAct";
			string szLibelleEtat = "GES Analyse dossier (détail) (collab, activité)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			// Every internal entry passes true here except GES Synthèse d'activité, so all the
			// others use free dates.
			RensStruGestionEtatFactuForOneEtatGestionInterne(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bRensDatasForPeriodeArg: true);
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			// The two analysis entries set no output variant, so they keep the value Initialize
			// gives and are told apart by report code.
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESAnalyseDossierSyntheseCollAct";
			szLibelleEtat = "GES Analyse dossier (synthèse) (collab, activité)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGestionInterne(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bRensDatasForPeriodeArg: true);
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESEtatEnCoursParDossierDetail";
			szLibelleEtat = "GES Etat des en cours par dossier (détail)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGestionInterne(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bRensDatasForPeriodeArg: true);
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			// The two work-in-progress-by-file entries are the only internal reports that show the
			// invoice tab and the invoice-line categories.
			strGestionEtatFactuArg.bOngletFacturesIVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
			// From here on the same variant number appears more than once, for example 1 for the
			// detail of work in progress and for "GES Performances". Each entry also carries its
			// own report code.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESEtatEnCoursParDossierSynthese";
			szLibelleEtat = "GES Etat des en cours par dossier (synthèse)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGestionInterne(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bRensDatasForPeriodeArg: true);
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
			// The synthesis variant is 2, matching the detail entry's 1 within the same report
			// family.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESEtatTravauxCoursDetail";
			szLibelleEtat = "GES Etat des travaux en cours (détail)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGestionInterne(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bRensDatasForPeriodeArg: true);
			// The work-in-progress entries turn the collaborator tab back on and show production
			// categories, with the invoice tab off.
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESEtatTravauxCoursSynthese";
			szLibelleEtat = "GES Etat des travaux en cours (synthèse)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGestionInterne(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bRensDatasForPeriodeArg: true);
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
			// 2 again, now for the work-in-progress summary.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESPerformances";
			szLibelleEtat = "GES Performances";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGestionInterne(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bRensDatasForPeriodeArg: true);
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
			// GES Performances uses 1. The two per-manager performance entries after it use 2 and
			// 3.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESPerformancesParInterlocuteurDossier";
			szLibelleEtat = "GES Performances par interlocuteur dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGestionInterne(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bRensDatasForPeriodeArg: true);
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
			// 2 for the performance report grouped by file contact.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESPerformancesParResponsableDossier";
			szLibelleEtat = "GES Performances par responsable dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGestionInterne(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bRensDatasForPeriodeArg: true);
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
			// 3 for the performance report grouped by file manager. This is the highest variant
			// among the standard internal entries.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 3;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "PerformancesCollaborateurs";
			szLibelleEtat = "GES Performances par collaborateur";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGestionInterne(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bRensDatasForPeriodeArg: true);
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			// This entry turns off the free-zone, product and production tabs that the helper
			// turned on, and shows the "other" tab with the collaborator performance group
			// instead.
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = true;
			strGestionEtatFactuArg.bGrpEtatPerformancesCollaborateursVisible = true;
			// The file-data group, on for every other internal entry, is hidden here, and
			// production categories are hidden too.
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			// This entry is set up to recompute data before printing: valuation, search in
			// production and invoices, and emptying and refilling the working tables. Its
			// detail-print group value (101) and period number differ from the other internal
			// reports.
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 101;
			// vlNoPeriodeTbaFrm is set only by this entry in the whole class.
			strGestionEtatFactuArg.vlNoPeriodeTbaFrm = 1;
			// Detail printing is off here, whereas the bulletin and time-tracking helpers turn it
			// on.
			strGestionEtatFactuArg.bImprimerDetailEtatPriberel = false;
			strGestionEtatFactuArg.bCalcValorisationFrm = true;
			strGestionEtatFactuArg.bRechInProductionFrm = true;
			strGestionEtatFactuArg.bRechInFacturesFrm = true;
			strGestionEtatFactuArg.bSupprTbaFrm = true;
			strGestionEtatFactuArg.bRemplirTbaFrm = true;
			strGestionEtatFactuArg.bRemplirTablesSqlEtatBudget = true;
			// Variant 19 appears only once in this category, so it alone identifies this layout
			// within Gestion interne.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 19;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GESSyntheseActivite";
			szLibelleEtat = "GES Synthèse d'activité";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			// Dates are not filled by the helper here, because this report uses an imposed
			// twelve-month period with monthly presentation instead of free dates.
			RensStruGestionEtatFactuForOneEtatGestionInterne(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bRensDatasForPeriodeArg: false);
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 1;
			// Apart from the date fields, this entry matches the work-in-progress detail settings:
			// collaborator tab on, invoice tab off and production categories shown.
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			// No output variant is set, as for the two analysis entries at the top of this
			// category.
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings for the time-tracking reports: imposed twelve-month period with monthly
		/// presentation, and the collaborator tab shown. The data choice offers hours, labelled
		/// "Nombre d'heures".
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatSuiviDesTemps(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
			// Imposed twelve-month dates with monthly grouping, so the explanation ends with
			// "Présentation mensuelle.".
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 1;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			// The collaborator tab is on, since these reports group hours by collaborator. The
			// invoice tab stays off.
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			strGestionEtatFactuArg.bOngletProductionIVisible = true;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible = false;
			strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible = false;
			// Production categories are hidden, while the cost follow-up helper shows them. The
			// owner-file group is shown.
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = true;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			// The data-choice group is shown, so each leaf then calls
			// SetOptChoixDataProdPrixRevientEnable to decide whether its cost-price option can be
			// picked.
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = true;
			strGestionEtatFactuArg.szNameOptChoixDataProdNombreUnitesHeures = "Nombre d'heures";
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			// Detail printing is on, as in the bulletin helper, and detail-print group 1 follows
			// at the end.
			strGestionEtatFactuArg.bImprimerDetailEtatPriberel = true;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période de calcul";
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		/// <summary>
		/// The cost-price option can only be picked by users who hold the right to see and
		/// calculate cost prices for time.
		/// </summary>
		private void SetOptChoixDataProdPrixRevientEnable(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
		{
			// The right flag is copied as is. True enables the cost-price choice, and false leaves
			// it unusable while the data-choice group stays shown.
			strGestionEtatFactuArg.bOptChoixDataProdPrixRevientEnable = strEtatsFactuArg.strDroitsCollPriberel.bAffAndCalcPrixRevientForTP;
		}

		private void ChargerEtatsFactuForTreeViewSuiviDesTemps(ref StruEtatsFactu strEtatsFactuArg)
		{
			string szCategorie = "Suivi des temps";
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			// Fifth root node in Facturation or All mode, so lIndiceNode is 4.
			strEtatsFactuArg.lIndiceNode++;
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "SuiviDesTempsDetailCollDosMisMil";
			string szLibelleEtat = "Détail (collaborateur/dossier/mission/millésime)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviDesTemps(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// Called after the Rens... call, because that call replaces the instance and would
			// reset this option.
			SetOptChoixDataProdPrixRevientEnable(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			// The variants are not in tree order here: 1, 4, 6, 2, 3, 5, 7. Each number belongs to
			// its report, not to its position in the list.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "SuiviDesTempsDetailDosCollGrp";
			szLibelleEtat = "Détail (groupe / collaborateur / dossier)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviDesTemps(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			SetOptChoixDataProdPrixRevientEnable(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			// The group, collaborator and file detail uses 4, although it is the second entry.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 4;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "SuiviDesTempsDetailDosGrpColl";
			szLibelleEtat = "Détail (collaborateur / groupe / dossier)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviDesTemps(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			SetOptChoixDataProdPrixRevientEnable(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			// 6 goes to the collaborator, group and file detail, the third entry.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 6;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "SuiviDesTempsSyntheseColl";
			szLibelleEtat = "Synthèse (par collaborateur)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviDesTemps(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			SetOptChoixDataProdPrixRevientEnable(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			// The collaborator summary is 2, even though it comes fourth in the tree.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "SuiviDesTempsDetailActColl";
			szLibelleEtat = "Détail (collaborateur / activité)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviDesTemps(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			SetOptChoixDataProdPrixRevientEnable(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 3;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "SuiviDesTempsSyntheseAct";
			szLibelleEtat = "Synthèse (par activité)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviDesTemps(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			SetOptChoixDataProdPrixRevientEnable(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 5;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "SuiviDesTempsSyntheseDos";
			szLibelleEtat = "Synthèse (par dossier)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatSuiviDesTemps(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			SetOptChoixDataProdPrixRevientEnable(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			// 7 is the file summary, the last entry of this category.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 7;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings for the control balance: free period, both invoice tabs, production and invoice
		/// categories, and the sales-amount and production-versus-invoice difference groups.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatBalanceControle(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
			// Free dates with grouping 0, so the explanation has no presentation suffix.
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			strGestionEtatFactuArg.bOngletProductionIVisible = true;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			// Both invoice tabs are on. Only this helper and the two firm invoice lists set the
			// second invoice tab.
			strGestionEtatFactuArg.bOngletFacturesIVisible = true;
			strGestionEtatFactuArg.bOngletFacturesIIVisible = true;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible = false;
			strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible = true;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			// The sales-amount group and the production-versus-invoice difference group are both
			// shown. No other settings in this class show the difference group.
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = true;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = true;
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période de calcul";
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
			// Detail-print group 1. No output variant is set here, and each entry sets its own.
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		private void ChargerEtatsFactuForTreeViewBalanceControle(ref StruEtatsFactu strEtatsFactuArg)
		{
			string szCategorie = "Balance de contrôle";
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			// Sixth root node in Facturation or All mode, so lIndiceNode is 5.
			strEtatsFactuArg.lIndiceNode++;
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "BalanceControleDetail";
			string szLibelleEtat = "Détail";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatBalanceControle(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// The variants run 1 to 4 in tree order, from detail down to the summary by billing
			// group.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "BalanceControleTotalDossMissMill";
			szLibelleEtat = "Total par dossier/mission/millésime";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatBalanceControle(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "BalanceControleTotalGrpDossMissMill";
			szLibelleEtat = "Total par groupe/dossier/mission/millésime";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatBalanceControle(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 3;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "BalanceControleRecapGrpFact";
			szLibelleEtat = "Récapitulatif par groupe de facturation";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatBalanceControle(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// 4 is the summary by billing group, the last entry in this category.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 4;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings for the ledger reports: free period, collaborator and invoice tabs, and both
		/// category groups with the sales-amount group.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatGrandLivre(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
			// Free dates with grouping 0, as in most non-imposed helpers.
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			// The collaborator tab and the first invoice tab are both on, since ledger totals can
			// group by collaborator and include invoices.
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			strGestionEtatFactuArg.bOngletProductionIVisible = true;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = true;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible = false;
			strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			// The sales-amount group is shown, but not the difference group that the control
			// balance shows.
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = true;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période de calcul";
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		private void ChargerEtatsFactuForTreeViewGrandLivre(ref StruEtatsFactu strEtatsFactuArg)
		{
			string szCategorie = "Grand livre";
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			// Seventh root node in Facturation or All mode, so lIndiceNode is 6.
			strEtatsFactuArg.lIndiceNode++;
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "GrandLivreGrdLivOrientationPortrait";
			string szLibelleEtat = "Grand livre (orientation : portrait)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGrandLivre(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// Portrait uses 1 and landscape 4. The two totals after them use 2 and 3.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GrandLivreGrdLivOrientationPaysage";
			szLibelleEtat = "Grand livre (orientation : paysage)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGrandLivre(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 4;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GrandLivreTotalCollab";
			szLibelleEtat = "Total par collaborateur";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGrandLivre(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// Total per collaborator is 2.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GrandLivreTotalMission";
			szLibelleEtat = "Total par mission";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGrandLivre(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// Total per mission is 3.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 3;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GrandLivreGrdLivDossierTempsFactures";
			szLibelleEtat = "Grand livre par dossier (Temps / factures)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGrandLivre(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// The two ledger-per-file reports hide both category groups and leave out
			// mission-expense comment lines.
			strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bSansLigneCommentaireFM = true;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 8;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GrandLivreGrdLivDossierTPFDFMKMFactures";
			szLibelleEtat = "Grand livre par dossier (Temps / FD / FM / KM / factures)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGrandLivre(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bSansLigneCommentaireFM = true;
			// The second per-file ledger uses 9, next to the 8 of the first. Both have the same
			// category and comment overrides.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 9;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			// The three cost-price entries exist only for users with the cost-price right. Without
			// it they are never added to the tree, and variants 5 to 7 are not reachable here.
			if (strEtatsFactuArg.strDroitsCollPriberel.bAffAndCalcPrixRevientForTP)
			{
				// The first of three guarded cost-price blocks. Each block tests the same right
				// and adds one entry with its own key.
				szCleEtat = "GrandLivrePxRevTpsFraisFactAvecPptaire";
				szLibelleEtat = "Prix de revient (temps / frais / factures) : détail (avec pptaire)";
				nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
				nodeEtat = nodeCategorie.Nodes[szCleEtat];
				RensStruGestionEtatFactuForOneEtatGrandLivre(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
				// 5 is the cost-price detail that includes the owner.
				strGestionEtatFactuArg.viGrpEtatSortieFrm = 5;
				nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
				nodeEtat.Tag = strGestionEtatFactuArg;
			}
			if (strEtatsFactuArg.strDroitsCollPriberel.bAffAndCalcPrixRevientForTP)
			{
				szCleEtat = "GrandLivrePxRevTpsFraisFactSansPptaire";
				szLibelleEtat = "Prix de revient (temps / frais / factures) : détail (sans pptaire)";
				nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
				nodeEtat = nodeCategorie.Nodes[szCleEtat];
				RensStruGestionEtatFactuForOneEtatGrandLivre(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
				// 6 is the cost-price detail without the owner.
				strGestionEtatFactuArg.viGrpEtatSortieFrm = 6;
				nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
				nodeEtat.Tag = strGestionEtatFactuArg;
			}
			if (strEtatsFactuArg.strDroitsCollPriberel.bAffAndCalcPrixRevientForTP)
			{
				szCleEtat = "GrandLivrePxRevTpsFraisFactSynthese";
				szLibelleEtat = "Prix de revient (temps/frais/factures) : synthèse";
				nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
				nodeEtat = nodeCategorie.Nodes[szCleEtat];
				RensStruGestionEtatFactuForOneEtatGrandLivre(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
				// 7 is the cost-price synthesis.
				strGestionEtatFactuArg.viGrpEtatSortieFrm = 7;
				nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
				nodeEtat.Tag = strGestionEtatFactuArg;
			}
			// The sale-price entries are added for every user and take variants 10 to 12, after
			// the cost-price range 5 to 7.
			szCleEtat = "GrandLivrePxVteTpsFraisFactAvecPptaire";
			szLibelleEtat = "Prix de vente (temps / frais / factures) : détail (avec pptaire)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGrandLivre(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 10;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GrandLivrePxVteTpsFraisFactSansPptaire";
			szLibelleEtat = "Prix de vente (temps / frais / factures) : détail (sans pptaire)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGrandLivre(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// 11 is the sale-price detail without the owner.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 11;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "GrandLivrePxVteTpsFraisFactSynthese";
			szLibelleEtat = "Prix de vente (temps/frais/factures) : synthèse";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatGrandLivre(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// 12 closes the ledger variants. The values run from 1 to 12, with 5 to 7 present only
			// when the cost-price right is held.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 12;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings for the fees versus budgeted time comparison: free period, no production or
		/// invoice tabs, and the comparison flag set.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatComparHonorTpsPriberel(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			// Both production tabs and the invoice tab are off, so these comparisons filter on
			// files, collaborators and missions only.
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			// bComparatifHonTpsFrm is also set by the cost-management comparison entries, the
			// entity revenue comparison and the two CAC declarations.
			strGestionEtatFactuArg.bComparatifHonTpsFrm = true;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			// The production category group is hidden, like the other production-related groups.
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période de calcul";
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		private void ChargerEtatsFactuForTreeViewComparHonorTpsPriberel(ref StruEtatsFactu strEtatsFactuArg)
		{
			string szCategorie = "Comparatif Honoraires / temps budgétés";
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			// Ninth root node in Facturation or All mode, so lIndiceNode is 8.
			strEtatsFactuArg.lIndiceNode++;
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "ComparHonorTpsPriberelExpComptSign";
			string szLibelleEtat = "Par expert comptable signataire";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparHonorTpsPriberel(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// Variants 4 to 8 cover the one- and two-level groupings in tree order. The three- and
			// four-level entries at the end take 2 and 1.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 4;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparHonorTpsPriberelRspDossier";
			szLibelleEtat = "Par responsable dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparHonorTpsPriberel(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 5;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparHonorTpsPriberelRspMission";
			szLibelleEtat = "Par responsable mission";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparHonorTpsPriberel(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 6;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparHonorTpsPriberelCollabMission";
			szLibelleEtat = "Par collaborateur mission";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparHonorTpsPriberel(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 7;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparHonorTpsPriberelRspMissColl";
			szLibelleEtat = "Par rsp mission / collab mission";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparHonorTpsPriberel(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 8;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparHonorTpsPriberelRspDosRspMisColl";
			szLibelleEtat = "Par rsp dossier/rsp mission/collab mission";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparHonorTpsPriberel(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// The three-level entry takes 2.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparHonorTpsPriberelExpComptSignRspDosRspMisColl";
			szLibelleEtat = "Par EC signataire/rsp dossier/rsp mission/collab mission";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparHonorTpsPriberel(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// The four-level entry takes 1, the lowest number, although it comes last in the tree.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		/// <summary>
		/// These two entries are built inline rather than through a Rens helper. They set the same
		/// flags, and also show the budget valuation, free-zone and product tabs with the
		/// comparison flag.
		/// </summary>
		private void ChargerEtatsFactuForTreeViewComparGestCabPriberel(ref StruEtatsFactu strEtatsFactuArg)
		{
			string szCategorie = "Comparatif gestion cabinet / budget";
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			// Eighth root node in Facturation or All mode, so lIndiceNode is 7.
			strEtatsFactuArg.lIndiceNode++;
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "ComparGestCabPriberelEtatDetailleProduction";
			string szLibelleEtat = "CGB Etat détaillé de la production";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			// A new instance is created and initialised here, so nothing from the category node's
			// Tag is reused.
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			// Key, label and category are stored the same way the Rens helpers store them: key as
			// report code, category text as category code.
			strGestionEtatFactuArg.szCodeEtat = szCleEtat;
			strGestionEtatFactuArg.szNomEtat = szLibelleEtat;
			strGestionEtatFactuArg.szCodeCategorie = szCategorie;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			strGestionEtatFactuArg.bOngletProductionIVisible = true;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = true;
			// Both free-zone tabs and the product tab are on, along with the production and
			// invoice tabs.
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = true;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = true;
			strGestionEtatFactuArg.bOngletProduitsVisible = true;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			// The budget valuation tab is shown only in this category. Both of its entries turn it
			// on.
			strGestionEtatFactuArg.bOngletValorPriberelVisible = true;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bComparatifHonTpsFrm = true;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible = false;
			strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période de calcul";
			// Detail-print group 1 and variant 6. The summary entry below is set up identically
			// apart from key, label and variant 7.
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 6;
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparGestCabPriberelEtatRecapProduction";
			szLibelleEtat = "CGB Etat récapitulatif de la production";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			// Reassigning the variable starts the second entry from a clean record, so the first
			// entry's Tag is left as it was.
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCleEtat;
			strGestionEtatFactuArg.szNomEtat = szLibelleEtat;
			strGestionEtatFactuArg.szCodeCategorie = szCategorie;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			strGestionEtatFactuArg.bOngletProductionIVisible = true;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = true;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = true;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = true;
			strGestionEtatFactuArg.bOngletProduitsVisible = true;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = true;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bComparatifHonTpsFrm = true;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible = false;
			strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période de calcul";
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
			// 7 for the production summary. Both entries in this category share the full menu.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 7;
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings for the file lists: free period, the file and free-zone tabs, and no mission,
		/// production or invoice tabs unless a caller turns one on.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatDossiers(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
			// Free dates with grouping 0, so the explanation carries no presentation suffix.
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			// The mission tab is off here. The four mission and client entries turn it back on
			// after calling this helper.
			strGestionEtatFactuArg.bOngletMissionsVisible = false;
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			// Both free-zone tabs are on, so file lists can filter on free zones.
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = true;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = true;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période de calcul";
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
			// No output variant is set here, and no file entry sets one either. All file reports
			// keep Initialize's value and are told apart by report code alone.
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		/// <summary>
		/// Sets node01 and szCodeNoeud01, which the following file entries use as parent and
		/// category code. It must run before AddNodeCategorieEtatListeLettreMission.
		/// </summary>
		private void AddNodeCategorieDossiers(ref StruEtatsFactu strEtatsFactuArg)
		{
			// szCodeNoeud01 is stored in strEtatsFactuArg so the entry methods can read it as the
			// category code after this method returns.
			strEtatsFactuArg.szCodeNoeud01 = "Dossiers";
			strEtatsFactuArg.trvTreeView.Nodes.Add(strEtatsFactuArg.szCodeNoeud01, strEtatsFactuArg.szCodeNoeud01, 1);
			// In Facturation or All mode this is the twelfth category, so lIndiceNode becomes 11.
			// In LettreMission mode it is the only root node and becomes 0.
			strEtatsFactuArg.lIndiceNode++;
			// node01 keeps pointing at this node until AddNodeCategorieEtatsCabinet replaces it.
			// These two methods are the only ones that set it.
			strEtatsFactuArg.node01 = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			// The container record sets only bNoeudConteneur after Initialize, like the Tag of
			// every other category node.
			strEtatsFactuArg.node01.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Adds the mission-by-file lists under node01, so node01 must already point to the
		/// Dossiers category.
		/// </summary>
		private void AddNodeCategorieEtatListeLettreMission(ref StruEtatsFactu strEtatsFactuArg)
		{
			// This record is not initialised here. The helper replaces it before any field is
			// read.
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			string szCleEtat = "DossiersMissionsProspect";
			string szLibelleEtat = "DOS Missions des dossiers prospect";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			// The category code comes from the shared szCodeNoeud01. In both call paths,
			// AddNodeCategorieDossiers has just set it to "Dossiers".
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			// 2 selects prospect files, 1 files in production and 3 the general list.
			strGestionEtatFactuArg.viGrpDossierProductionProspectFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "DossiersMissionsProduction";
			szLibelleEtat = "DOS Missions des dossiers en production";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			// 1 selects files in production.
			strGestionEtatFactuArg.viGrpDossierProductionProspectFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "DossiersListeGenerale";
			szLibelleEtat = "DOS Dossiers : liste générale";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			// 3 selects the general list, which still shows the mission tab.
			strGestionEtatFactuArg.viGrpDossierProductionProspectFrm = 3;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "DossiersEntreeSortieClients";
			szLibelleEtat = "DOS Entrée - sortie des clients";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			// The client entry and exit list sets both "without" flags to false and leaves the
			// mission tab off, unlike the three lists before it.
			strGestionEtatFactuArg.bDossiersWithoutMissionsFrm = false;
			strGestionEtatFactuArg.bDossiersWithoutCompteClientFrm = false;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		private void ChargerEtatsFactuForTreeViewDossiers(ref StruEtatsFactu strEtatsFactuArg)
		{
			// Declared before the category exists. The first helper call below replaces it before
			// use.
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			AddNodeCategorieDossiers(ref strEtatsFactuArg);
			string szCleEtat = "DossiersCarnetAdresse";
			string szLibelleEtat = "DOS Carnet d'adresses";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			// Every general file list sets both "without" flags to false explicitly. Only the two
			// dedicated entries below turn one of them on.
			strGestionEtatFactuArg.bDossiersWithoutMissionsFrm = false;
			strGestionEtatFactuArg.bDossiersWithoutCompteClientFrm = false;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "DossiersSansMission";
			szLibelleEtat = "DOS Dossiers sans mission";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			// Lists only files without a mission. The next entry sets the reverse pair, files
			// without a client account.
			strGestionEtatFactuArg.bDossiersWithoutMissionsFrm = true;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "DossiersSansCompteClient";
			szLibelleEtat = "DOS Dossiers sans compte client";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			strGestionEtatFactuArg.bDossiersWithoutCompteClientFrm = true;
			strGestionEtatFactuArg.bDossiersWithoutMissionsFrm = false;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			// Adds the four mission and client entries here, so they appear between "sans compte
			// client" and "triés par commune" in the tree.
			AddNodeCategorieEtatListeLettreMission(ref strEtatsFactuArg);
			// The sorted lists and the label formats that follow all use the same settings and
			// differ only by key and label.
			szCleEtat = "DossiersTriesParCommune";
			szLibelleEtat = "DOS Dossier triés par commune";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			strGestionEtatFactuArg.bDossiersWithoutMissionsFrm = false;
			strGestionEtatFactuArg.bDossiersWithoutCompteClientFrm = false;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "DossiersTriesParDateCloture";
			szLibelleEtat = "DOS Dossiers triés par date de clôture";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			strGestionEtatFactuArg.bDossiersWithoutMissionsFrm = false;
			strGestionEtatFactuArg.bDossiersWithoutCompteClientFrm = false;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "DossiersTriParCategFiscale";
			szLibelleEtat = "DOS Tri par catégorie fiscale";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			strGestionEtatFactuArg.bDossiersWithoutMissionsFrm = false;
			strGestionEtatFactuArg.bDossiersWithoutCompteClientFrm = false;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			// The four label formats set no output variant and identical flags, so the report code
			// is the only field that tells them apart.
			szCleEtat = "DossiersEtiquette105x37";
			szLibelleEtat = "DOS Etiquettes 105,0 x 37,0";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			strGestionEtatFactuArg.bDossiersWithoutMissionsFrm = false;
			strGestionEtatFactuArg.bDossiersWithoutCompteClientFrm = false;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "DossiersEtiquette610x270";
			szLibelleEtat = "DOS Etiquettes 61,0 x 27,0";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			strGestionEtatFactuArg.bDossiersWithoutMissionsFrm = false;
			strGestionEtatFactuArg.bDossiersWithoutCompteClientFrm = false;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "DossiersEtiquette991x339";
			szLibelleEtat = "DOS Etiquettes 99,1 x 33,9";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			strGestionEtatFactuArg.bDossiersWithoutMissionsFrm = false;
			strGestionEtatFactuArg.bDossiersWithoutCompteClientFrm = false;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "DossiersEtiquette889x270";
			szLibelleEtat = "DOS Etiquettes 88,9 x 27,0";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatDossiers(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat);
			strGestionEtatFactuArg.bDossiersWithoutMissionsFrm = false;
			strGestionEtatFactuArg.bDossiersWithoutCompteClientFrm = false;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			// This is the last Dossiers entry. The firm reports that follow replace node01 with
			// their own category.
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings for the client portfolio reports. bLibelleReduitArg sets both shortened-label
		/// flags for a missing signing accountant and a missing mission collaborator. The grouped
		/// reports pass true, and the summary, progress and billing plan reports pass false.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatPortefClient(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg, bool bLibelleReduitArg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
			// Free dates with grouping 0, so the explanation carries no presentation suffix.
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			// The production and invoice tabs are off. Only the budget, production and revenue
			// summary turns the invoice tab back on.
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période de calcul";
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
			strGestionEtatFactuArg.bLibelleReduitOnCodeExpComptSignNonRensFrm = bLibelleReduitArg;
			strGestionEtatFactuArg.bLibelleReduitOnCodeCollabMissionNonRensFrm = bLibelleReduitArg;
			// Detail-print group 1. Each portfolio entry sets its own output variant.
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		private void ChargerEtatsFactuForTreeViewPortefClient(ref StruEtatsFactu strEtatsFactuArg)
		{
			string szCategorie = "Etat du portefeuille client";
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			// Tenth root node in Facturation or All mode, so lIndiceNode is 9.
			strEtatsFactuArg.lIndiceNode++;
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "EtatPortefClientExpComptSign";
			string szLibelleEtat = "Par expert comptable signataire";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			// Grouped entries pass true for the shortened labels. Their variants run 4, 5, 6, 7
			// for one- and two-level groupings, then 3, 2, 1 for the deeper ones.
			RensStruGestionEtatFactuForOneEtatPortefClient(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bLibelleReduitArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 4;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatPortefClientRspDoss";
			szLibelleEtat = "Par responsable dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPortefClient(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bLibelleReduitArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 5;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatPortefClientRspMiss";
			szLibelleEtat = "Par responsable mission";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPortefClient(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bLibelleReduitArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 6;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatPortefClientCollMiss";
			szLibelleEtat = "Par collaborateur mission";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPortefClient(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bLibelleReduitArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 7;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatPortefClientRspMissCollMiss";
			szLibelleEtat = "Par rsp mission / collaborateur mission";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPortefClient(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bLibelleReduitArg: true);
			// 3 is the two-level mission manager and collaborator grouping.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 3;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatPortefClientRspDosRspMisCollMis";
			szLibelleEtat = "Par rsp dossier/rsp mission/collaborateur mission";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPortefClient(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bLibelleReduitArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatPortefClientExpComptSignRspDosRspMisCollMis";
			szLibelleEtat = "Par EC signataire/rsp dossier/rsp mission/collaborateur mission";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPortefClient(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bLibelleReduitArg: true);
			// 1 is the four-level grouping, the last of the grouped entries.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatPortefClientSynthesePriberelProdCADossier";
			szLibelleEtat = "Etat de synthese Budget - Production - CA par dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPortefClient(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bLibelleReduitArg: false);
			// The budget, production and revenue summary also shows the invoice tab and invoice
			// categories.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 8;
			strGestionEtatFactuArg.bOngletFacturesIVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible = true;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatAvancementMissions";
			szLibelleEtat = "Etat d'avancement des missions en cours";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPortefClient(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bLibelleReduitArg: false);
			// The mission progress report keeps the helper settings unchanged apart from variant
			// 9. Its invoice tab stays off.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 9;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatPortefClientPlanFactDossMiss";
			szLibelleEtat = "Plan de facturation par dossier - mission";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatPortefClient(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bLibelleReduitArg: false);
			// 10 is the billing plan, the last entry. Together with the summary's 8 and the
			// progress report's 9, the portfolio variants run 1 to 10.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 10;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings for the revenue comparison between entities: two date blocks, the first
		/// labelled "Période n", plus a second entity selector.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatComparatifCAEntite(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
			// Free dates with grouping 0 for the first block.
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			strGestionEtatFactuArg.bOngletProductionIVisible = true;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = true;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bComparatifHonTpsFrm = true;
			// bDbcCodeEntitePrincip02Visible is set only here, providing the second entity
			// selector that goes with the second date block.
			strGestionEtatFactuArg.bDbcCodeEntitePrincip02Visible = true;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible = false;
			strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible = true;
			// The invoice-line categories are shown and the production categories hidden, which
			// suits revenue taken from invoices.
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			// The second principal date block is shown. No other settings in this class turn it
			// on.
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = true;
			// "Période n" names the first block here. The events, obligations and contacts helpers
			// also store this name but hide the block.
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période n";
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		private void ChargerEtatsFactuForTreeViewComparatifCAEntite(ref StruEtatsFactu strEtatsFactuArg)
		{
			string szCategorie = "Etat comparatif du chiffre d'affaires entre entité";
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			// Eleventh root node in Facturation or All mode, so lIndiceNode is 10.
			strEtatsFactuArg.lIndiceNode++;
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "ComparCAEntreEntite";
			string szLibelleEtat = "Etat comparatif entre entité du Chiffre d’affaires (N et N-1)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparatifCAEntite(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// The comparison itself uses 4. The monthly detail entries then come in Euros and
			// KEuros pairs.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 4;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparCADetailMoisExpCompSignEntRspDosDossEuros";
			szLibelleEtat = "CA : détail par mois (expert/cabinet/rsp dossier/dossier) (en Euros)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparatifCAEntite(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 3;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparCADetailMoisExpCompSignEntRspDosDossKEuros";
			szLibelleEtat = "CA : détail par mois (expert/cabinet/rsp dossier/dossier) (en KEuros)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparatifCAEntite(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// Each KEuros entry uses its Euros variant plus 10: 3 becomes 13 here, and 5 becomes
			// 15 for the second pair.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 13;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparCADetailMoisCabinetGrpRspDossEuros";
			szLibelleEtat = "CA : détail par mois (cabinet / grp facturation/rsp dossier) (en Euros)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparatifCAEntite(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 5;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparCADetailMoisCabinetGrpRspDossKEuros";
			szLibelleEtat = "CA : détail par mois (cabinet / grp facturation/rsp dossier) (en KEuros)";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparatifCAEntite(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// 15 is the KEuros counterpart of variant 5.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 15;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparCAExcelCADossVersFacturesXls";
			szLibelleEtat = "Chiffre d'affaires par dossier : vers Factures.Xlsx";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparatifCAEntite(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// The revenue-per-file export hides the production tabs. Variants 101 to 103 are the
			// workbook exports, which get the Excel-only menu.
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 101;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuXls;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparCAExcelCAMoisDossVersCAFactureXls";
			szLibelleEtat = "Chiffre d'affaires par mois / dossier : vers CAFacture.Xlsx";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparatifCAEntite(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// The monthly revenue export keeps the helper's production tab, unlike the first
			// export.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 102;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuXls;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ComparCAExcelEnCoursDossCollVersEnCoursXls";
			szLibelleEtat = "En cours par dossier / collaborateur : vers encours.Xlsx";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatComparatifCAEntite(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// 103 closes this category and, like 102, keeps the production tab on.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 103;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuXls;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings for the events and activities reports. Only the file and events tabs are shown
		/// and the principal date block is hidden. The two checkbox flags come from the caller, and
		/// the date label is the events one.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatEvtAct(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg, bool bChkEvtActTempsPassesVisibleArg, bool bChkEvtActBudgetsPlanningsVisibleArg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
			// Free dates with grouping 0 are stored even though the principal date block is hidden
			// below.
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			// The principal criteria tab is off. Only the file tab and the events tab are on.
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = false;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			strGestionEtatFactuArg.bOngletMissionsVisible = false;
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = true;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			// Both principal date blocks are hidden, so these reports take their dates from the
			// events tab and its own date label.
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période n";
			strGestionEtatFactuArg.bChkEvtActTempsPassesVisible = bChkEvtActTempsPassesVisibleArg;
			strGestionEtatFactuArg.bChkEvtActBudgetsPlanningsVisible = bChkEvtActBudgetsPlanningsVisibleArg;
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			// The events label is used instead of the principal one. Obligations and contacts each
			// have their own label too.
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesEvtAct;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		private void ChargerEtatsFactuForTreeViewEvtAct(ref StruEtatsFactu strEtatsFactuArg)
		{
			string szCategorie = "Evènements et activités";
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			// In All mode this root comes after the thirteen billing categories, so lIndiceNode is
			// 13. In EvenementActivites mode it is the only root and gets 0.
			strEtatsFactuArg.lIndiceNode++;
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "EvtActCumulCollActDoss";
			string szLibelleEtat = "Cumuls d'heures par collaborateurs/activités/dossiers";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			// The eight hour reports show the budget and planning checkbox but not the time-spent
			// one. Their variants 1 to 8 follow tree order.
			RensStruGestionEtatFactuForOneEtatEvtAct(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bChkEvtActTempsPassesVisibleArg: false, bChkEvtActBudgetsPlanningsVisibleArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EvtActCumulCollDoss";
			szLibelleEtat = "Cumuls d'heures par collaborateurs/dossiers";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatEvtAct(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bChkEvtActTempsPassesVisibleArg: false, bChkEvtActBudgetsPlanningsVisibleArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EvtActCumulActColl";
			szLibelleEtat = "Cumuls d'heures par activités/collaborateurs";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatEvtAct(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bChkEvtActTempsPassesVisibleArg: false, bChkEvtActBudgetsPlanningsVisibleArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 3;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EvtActCumulActDoss";
			szLibelleEtat = "Cumuls d'heures par activités/dossiers";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatEvtAct(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bChkEvtActTempsPassesVisibleArg: false, bChkEvtActBudgetsPlanningsVisibleArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 4;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EvtActDetailCollActDoss";
			szLibelleEtat = "Détail des heures par collaborateurs/activités/dossiers";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatEvtAct(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bChkEvtActTempsPassesVisibleArg: false, bChkEvtActBudgetsPlanningsVisibleArg: true);
			// 5 starts the detail reports, which mirror the four cumulative ones in the same
			// grouping order.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 5;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EvtActDetailCollDoss";
			szLibelleEtat = "Détail des heures par collaborateurs/dossiers";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatEvtAct(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bChkEvtActTempsPassesVisibleArg: false, bChkEvtActBudgetsPlanningsVisibleArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 6;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EvtActDetailActColl";
			szLibelleEtat = "Détail des heures par activités/collaborateurs";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatEvtAct(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bChkEvtActTempsPassesVisibleArg: false, bChkEvtActBudgetsPlanningsVisibleArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 7;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EvtActDetailActDoss";
			szLibelleEtat = "Détail des heures par activités/dossiers";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatEvtAct(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bChkEvtActTempsPassesVisibleArg: false, bChkEvtActBudgetsPlanningsVisibleArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 8;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EvtActSommeRegrptDossAct";
			szLibelleEtat = "Evènements et activités : regroupement par dossiers/activités";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			// The grouping report shows neither the time-spent nor the budget and planning
			// checkbox.
			RensStruGestionEtatFactuForOneEtatEvtAct(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat, bChkEvtActTempsPassesVisibleArg: false, bChkEvtActBudgetsPlanningsVisibleArg: false);
			// 9 is the grouping report, the only one in this category that hides both checkboxes.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 9;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings for the legal obligation lists: file and legal obligations tabs only, no date
		/// block, and the obligations date label.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatObligationsLegales(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
			// Free dates with grouping 0, while the principal date block stays hidden.
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = false;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			strGestionEtatFactuArg.bOngletMissionsVisible = false;
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			// Only the file tab and the legal obligations tab are on. The principal criteria tab
			// is off.
			strGestionEtatFactuArg.bOngletOlgVisible = true;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période n";
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			// The obligations label replaces the principal date label for every obligation list.
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesOlg;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		private void ChargerEtatsFactuForTreeViewObligationsLegales(ref StruEtatsFactu strEtatsFactuArg)
		{
			string szCategorie = "Obligations légales";
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			// In All mode this root follows the events category, so lIndiceNode is 14. In
			// ObligationsLegales mode it is the only root and gets 0.
			strEtatsFactuArg.lIndiceNode++;
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "OlgLstSynthetiqueDoss";
			string szLibelleEtat = "Liste synthétique des obligations légales par dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatObligationsLegales(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "OlgLstDetailleeDoss";
			szLibelleEtat = "Liste détaillée des obligations légales par dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatObligationsLegales(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// The detailed per-file list uses 2.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "OlgLstSynthetiqueColl";
			szLibelleEtat = "Liste synthétique des obligations légales par collaborateur";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatObligationsLegales(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// Reuses variants 1 and 2 from the per-file lists, so the per-collaborator lists
			// differ only by report code and name.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "OlgLstDetailleeColl";
			szLibelleEtat = "Liste détaillée des obligations légales par collaborateur";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatObligationsLegales(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "OlgLstTypeOlg";
			szLibelleEtat = "Liste des obligations légales par type d'obligation légale";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatObligationsLegales(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// 3 is the list by obligation type, and the list by label that follows uses 4.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 3;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "OlgLstOlgParLibelle";
			szLibelleEtat = "Liste des obligations légales par libellé";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatObligationsLegales(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 4;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings for the contact lists: no date at all, file and contacts tabs only, and the
		/// contacts date label.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatContacts(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			// AucuneDate makes szRenvLibForLblExplicatifDateOnEtats return "" for every contact
			// list.
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.AucuneDate;
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = false;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			strGestionEtatFactuArg.bOngletMissionsVisible = false;
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			// Only the file tab and the contacts tab are on.
			strGestionEtatFactuArg.bOngletContactsVisible = true;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = false;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période n";
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			// The contacts label replaces the principal one.
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesContacts;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		private void ChargerEtatsFactuForTreeViewContacts(ref StruEtatsFactu strEtatsFactuArg)
		{
			string szCategorie = "Gestion des contacts";
			strEtatsFactuArg.trvTreeView.Nodes.Add(szCategorie, szCategorie, 1);
			// In All mode this root comes last, so lIndiceNode is 15. In Contacts mode it is the
			// only root and gets 0.
			strEtatsFactuArg.lIndiceNode++;
			TreeNode nodeCategorie = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			nodeCategorie.Tag = strGestionEtatFactuArg;
			string szCleEtat = "ContactsLstSynthDoss";
			string szLibelleEtat = "Liste synthétique des contacts par dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatContacts(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ContactsLstDetailleeDoss";
			szLibelleEtat = "Liste détaillée des contacts par dossier";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatContacts(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ContactsLstParNom";
			szLibelleEtat = "Liste des contacts par nom";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatContacts(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// The variants run 1 to 5 in tree order. This one is the list by name.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 3;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ContactsLstParCategorie";
			szLibelleEtat = "Liste des contacts par catégorie";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatContacts(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 4;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "ContactsAnnuaireTelephonique";
			szLibelleEtat = "Annuaire téléphonique";
			nodeCategorie.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = nodeCategorie.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatContacts(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, szCategorie, szCleEtat);
			// 5 is the phone directory, the last contact list.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 5;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		/// <summary>
		/// Settings shared by the firm reports: free period, most filter tabs, and the sales-amount
		/// group. The comparison flag comes from the caller and is true only for the two CAC
		/// activity declarations.
		/// </summary>
		private void RensStruGestionEtatFactuForOneEtatsCabinet(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, string szNomEtatArg, string szCodeNoeud01Arg, string szCodeNoeud02Arg, bool bComparatifHonTpsArg)
		{
			strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.szCodeEtat = szCodeNoeud02Arg;
			strGestionEtatFactuArg.szNomEtat = szNomEtatArg;
			strGestionEtatFactuArg.szCodeCategorie = szCodeNoeud01Arg;
			strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre = false;
			strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesLibres;
			// Free dates with grouping 0 for every firm report, except where an entry overrides
			// the date mode.
			strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
			strGestionEtatFactuArg.bButtonHelpVisible = true;
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = true;
			strGestionEtatFactuArg.bOngletDossiersVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
			strGestionEtatFactuArg.bOngletMissionsVisible = true;
			strGestionEtatFactuArg.bOngletProductionIVisible = true;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = true;
			// Both free-zone tabs and the product tab are on. Several entries turn them off again.
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = true;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = true;
			strGestionEtatFactuArg.bOngletProduitsVisible = true;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			// The caller decides the comparison flag. Only the two CAC declarations pass true.
			strGestionEtatFactuArg.bComparatifHonTpsFrm = bComparatifHonTpsArg;
			strGestionEtatFactuArg.bGrpOtherDatasDossiersVisible = true;
			strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible = false;
			strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible = true;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			strGestionEtatFactuArg.bGrpDossierProprietaireVisible = false;
			strGestionEtatFactuArg.bGrpDossierCabinetVisible = false;
			// The sales-amount group is shown, and invoice-line and production categories are both
			// on.
			strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible = true;
			strGestionEtatFactuArg.bGrpEcartProdFactureVisible = false;
			strGestionEtatFactuArg.bGrpChoixDataProdEtatSortieVisible = false;
			strGestionEtatFactuArg.bGrpCalcPrixRevientPerfVisible = false;
			strGestionEtatFactuArg.bChkPrendreEnCompteMontantTVAPourFMVisible = false;
			strGestionEtatFactuArg.bGrpDateDebFin01PrincipVisible = true;
			strGestionEtatFactuArg.bGrpDateDebFin02PrincipVisible = false;
			strGestionEtatFactuArg.szNameGrpDateDebFin01Princip = "Période de calcul";
			strGestionEtatFactuArg.cmdAideEtat = strEtatsFactuArg.cmdAideEtatPrincip;
			strGestionEtatFactuArg.lblTexteExplicatifForDates = strEtatsFactuArg.lblTexteExplicatifForDatesPrincip;
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 1;
		}

		/// <summary>
		/// Hides the production, invoice, product and collaborator filters for the mission and
		/// accounting entries. It must run after the Rens call, or that call would restore them.
		/// </summary>
		private void SetOngletsEtatsCabinetMisMil(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
		{
			// Leaves the free-zone tabs and the sales-amount group as the helper set them. It
			// changes only the six flags listed here.
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
		}

		private void AddNodeCategorieEtatsCabinet(ref StruEtatsFactu strEtatsFactuArg)
		{
			// Reuses node01 and szCodeNoeud01 and overwrites the Dossiers values. Dossiers entries
			// already added keep the category code they stored.
			strEtatsFactuArg.szCodeNoeud01 = "Etats cabinet";
			strEtatsFactuArg.trvTreeView.Nodes.Add(strEtatsFactuArg.szCodeNoeud01, strEtatsFactuArg.szCodeNoeud01, 1);
			// Thirteenth and last billing category, so lIndiceNode becomes 12 in Facturation or
			// All mode.
			strEtatsFactuArg.lIndiceNode++;
			strEtatsFactuArg.node01 = strEtatsFactuArg.trvTreeView.Nodes[strEtatsFactuArg.lIndiceNode];
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			strGestionEtatFactuArg.Initialize();
			strGestionEtatFactuArg.bNoeudConteneur = true;
			strEtatsFactuArg.node01.Tag = strGestionEtatFactuArg;
		}

		private void ChargerEtatsFactuForTreeViewEtatsCabinet(ref StruEtatsFactu strEtatsFactuArg)
		{
			StruGestionEtatFactu strGestionEtatFactuArg = new StruGestionEtatFactu();
			AddNodeCategorieEtatsCabinet(ref strEtatsFactuArg);
			string szCleEtat = "EtatsCabinetMILListeMissions";
			string szLibelleEtat = "MIL Liste missions";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			TreeNode nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			SetOngletsEtatsCabinetMisMil(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			// Variant 0 is stored here, while the file lists set none and the mission expense
			// entry stores null.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 0;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "MILListeMissionsEntGrp";
			szLibelleEtat = "MIL Liste missions par entité / groupe";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			SetOngletsEtatsCabinetMisMil(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			// The mission list by entity and group uses 1. Both mission fiche entries that follow
			// go through the same tab overrides.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 1;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetMISFicheMission";
			szLibelleEtat = "MIS Fiche mission";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			SetOngletsEtatsCabinetMisMil(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 2;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetMISFicheMission2";
			szLibelleEtat = "MIS Fiche mission 2";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			SetOngletsEtatsCabinetMisMil(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 3;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetCPTABalanceAgeeClient";
			szLibelleEtat = "CPTA Balance âgée client";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			SetOngletsEtatsCabinetMisMil(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			// The aged balance uses 15 and keeps only the filters left after
			// SetOngletsEtatsCabinetMisMil.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 15;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetCPTAGrandLivreClient";
			szLibelleEtat = "CPTA Grand livre client";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			SetOngletsEtatsCabinetMisMil(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			// The client ledger adds the "other" tab with its own group on top of the mission
			// filter set.
			strGestionEtatFactuArg.bOngletAutreVisible = true;
			strGestionEtatFactuArg.bGrpEtatCPTAGrandLivreClientVisible = true;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 16;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetCPTAComparaisonFacturationComptabilite";
			szLibelleEtat = "CPTA Comparaison facturation - comptabilité";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			SetOngletsEtatsCabinetMisMil(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
			strGestionEtatFactuArg.bOngletAutreVisible = true;
			// The billing and accounting comparison shows its own group in the "other" tab.
			strGestionEtatFactuArg.bGrpEtatCompFactuComptaVisible = true;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 17;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetFACTListeFacturesSynthetique";
			szLibelleEtat = "FACT Liste synthétique des factures";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			// The invoice lists show the second invoice tab instead of going through
			// SetOngletsEtatsCabinetMisMil.
			strGestionEtatFactuArg.bOngletFacturesIIVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			// Both invoice lists use 21. The second CAC declaration also uses 21, so report code
			// is what tells them apart.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 21;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetFACTListeFacturesDetaille";
			szLibelleEtat = "FACT Liste détaillée des factures";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			strGestionEtatFactuArg.bOngletFacturesIIVisible = true;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 21;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			// The collaborator price list exists only for users with the cost-price right. It uses
			// no date and only the collaborator tab with an entity selector.
			if (strEtatsFactuArg.strDroitsCollPriberel.bAffAndCalcPrixRevientForTP)
			{
				szCleEtat = "EtatsCabinetCOLLPrixCollaborateurs";
				szLibelleEtat = "COLL Liste des prix des collaborateurs";
				strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
				nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
				RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
				// Detail-print group 0, as for the mission expense, carry-forward and hour-count
				// entries.
				strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 0;
				strGestionEtatFactuArg.bOngletAutreVisible = false;
				strGestionEtatFactuArg.bGrpEtatCompFactuComptaVisible = false;
				strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = false;
				strGestionEtatFactuArg.bOngletMissionsVisible = false;
				strGestionEtatFactuArg.bOngletProductionIVisible = false;
				strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
				strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
				strGestionEtatFactuArg.bOngletDossiersVisible = false;
				strGestionEtatFactuArg.bOngletFacturesIVisible = false;
				strGestionEtatFactuArg.bOngletProduitsVisible = false;
				// After the overrides, the collaborator tab is the only tab shown, together with
				// the entity group for collaborators.
				strGestionEtatFactuArg.bOngletCollaborateursVisible = true;
				strGestionEtatFactuArg.bGrpEntiteCollaborateurVisible = true;
				// The helper's free dates are replaced with AucuneDate and grouping 0, so the date
				// explanation is empty.
				strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm = EnumDatesForEtatListe.AucuneDate;
				strGestionEtatFactuArg.strDatesForEtat.viGrpMoisTrimestreAn = 0;
				// Variant 20 is also used by the first CAC declaration.
				strGestionEtatFactuArg.viGrpEtatSortieFrm = 20;
				nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
				nodeEtat.Tag = strGestionEtatFactuArg;
			}
			szCleEtat = "EtatsCabinetPRDANouveaux";
			szLibelleEtat = "PRD A nouveaux";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			// The opening balances hide the production categories and the invoice tab, and use
			// variant 4.
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 4;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetPRDActivitesSaisieDesTemps";
			szLibelleEtat = "PRD Activités saisie des temps";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			// The time-entry activities entry turns off every tab flag the helper set, plus the
			// events, obligations, contacts, valuation and other tabs.
			strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible = false;
			strGestionEtatFactuArg.bOngletDossiersVisible = false;
			strGestionEtatFactuArg.bOngletCollaborateursVisible = false;
			strGestionEtatFactuArg.bOngletMissionsVisible = false;
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletEvtActVisible = false;
			strGestionEtatFactuArg.bOngletOlgVisible = false;
			strGestionEtatFactuArg.bOngletContactsVisible = false;
			strGestionEtatFactuArg.bOngletValorPriberelVisible = false;
			strGestionEtatFactuArg.bOngletAutreVisible = false;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 5;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetPRDCAPxVtebudgeteSurDossiers";
			szLibelleEtat = "PRD CA et Px de vente budgété sur les dossiers";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			// Revenue and budgeted sale price by file hide both production tabs and keep the
			// invoice tab.
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 6;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetPRDCAParDossier";
			szLibelleEtat = "PRD CA par dossier";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			// Revenue per file hides the same production tabs and uses 7.
			strGestionEtatFactuArg.bOngletProductionIVisible = false;
			strGestionEtatFactuArg.bOngletProductionIIVisible = false;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 7;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetPRDDeclarationActiviteCAC";
			szLibelleEtat = "PRD Déclaration activité CAC";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			// True is passed only for the two CAC declarations, which use variants 20 and 21.
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 20;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetPRDDeclarationActiviteCAC2";
			szLibelleEtat = "PRD Déclaration activité CAC 2";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: true);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 21;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetPRDElementsFacturationDossier";
			szLibelleEtat = "PRD Eléments de facturation par dossier";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			// The four billing element and non-billed entries use 8 to 11 in tree order, with no
			// overrides.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 8;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetPRDElementsFacturationMission";
			szLibelleEtat = "PRD Eléments de facturation par mission";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 9;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetPRDElementsNonFacturesDossier";
			szLibelleEtat = "PRD Eléments non facturés par dossier";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 10;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetPRDElementsNonFacturesMission";
			szLibelleEtat = "PRD Eléments non facturés par mission";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 11;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			// The cost-price entry exists only with the cost-price right. It and the sale-price
			// entry below both use variant 12 and are told apart by report code.
			if (strEtatsFactuArg.strDroitsCollPriberel.bAffAndCalcPrixRevientForTP)
			{
				szCleEtat = "EtatsCabinetPRDTempsDossierPxRevient";
				szLibelleEtat = "PRD Temps dossier - Prix de revient";
				strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
				nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
				// This entry and the sale-price one below apply identical overrides, so they
				// differ only by key, label and right.
				RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
				strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
				strGestionEtatFactuArg.bOngletFacturesIVisible = false;
				strGestionEtatFactuArg.viGrpEtatSortieFrm = 12;
				nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
				nodeEtat.Tag = strGestionEtatFactuArg;
			}
			szCleEtat = "EtatsCabinetPRDTempsDossierPxVente";
			szLibelleEtat = "PRD Temps dossier - Prix de vente";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 12;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetPRDFraisDeMission";
			szLibelleEtat = "PRD Frais de mission";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			// Mission expenses turn off the free-zone, product and invoice tabs and the production
			// categories, with detail-print group 0.
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 0;
			strGestionEtatFactuArg.bOngletZonesLibresIVisible = false;
			strGestionEtatFactuArg.bOngletZonesLibresIIVisible = false;
			strGestionEtatFactuArg.bOngletProduitsVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			// This entry stores no output variant at all.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = null;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetPRDListeEnCoursRepriseAN";
			szLibelleEtat = "PRD Liste des en-cours et reprises d'à nouveaux";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			// Detail-print group 0 again. The production categories stay shown for this list.
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 0;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = true;
			// The carry-forward and work-in-progress list is the only firm report that shows the
			// second production tab and the carry-forward and line status groups.
			strGestionEtatFactuArg.bOngletProductionIIVisible = true;
			strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible = true;
			strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible = true;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 18;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetPRDTempsDossierNbreHeures";
			szLibelleEtat = "PRD Temps collaborateur - Nombre d'heures";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			// The hour count uses detail-print group 0 and variant 13, and hides production
			// categories and the invoice tab.
			strGestionEtatFactuArg.viGrpImprimerDetailEtatPriberel = 0;
			strGestionEtatFactuArg.bGrpCategoriesProductionVisible = false;
			strGestionEtatFactuArg.bOngletFacturesIVisible = false;
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 13;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
			szCleEtat = "EtatsCabinetPRDTotauxHebdomadaires";
			szLibelleEtat = "PRD Totaux hebdomadaires";
			strEtatsFactuArg.node01.Nodes.Add(szCleEtat, szLibelleEtat, 8);
			nodeEtat = strEtatsFactuArg.node01.Nodes[szCleEtat];
			RensStruGestionEtatFactuForOneEtatsCabinet(ref strEtatsFactuArg, ref strGestionEtatFactuArg, szLibelleEtat, strEtatsFactuArg.szCodeNoeud01, szCleEtat, bComparatifHonTpsArg: false);
			// The weekly totals keep every helper setting and add only variant 14.
			strGestionEtatFactuArg.viGrpEtatSortieFrm = 14;
			nodeEtat.ContextMenuStrip = strEtatsFactuArg.contextMenuEcranImprXlsPdf;
			nodeEtat.Tag = strGestionEtatFactuArg;
		}

		public void LancerChargerTreeViewForEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, bool bSupprTreeViewArg)
		{
			// When the existing nodes are kept, the counter is still reset to -1 above. It then
			// only matches the new root nodes if the tree had no top-level nodes left.
			if (bSupprTreeViewArg)
			{
				// The tree is cleared through TreeView01 before anything else only when the caller
				// asks for it.
				TreeView01.SupprimerAllNodesOnTreeView(ref strEtatsFactuArg.trvTreeView);
			}
			// The image list is assigned on every load, including reloads that keep the existing
			// nodes.
			strEtatsFactuArg.trvTreeView.ImageList = DataGridView01.ChargerListeImagesForTreeView();
			// Image index 3 is the tree-wide default. Add calls that pass an image index override
			// it: 1 is used for every category node and 8 for every report node.
			strEtatsFactuArg.trvTreeView.ImageIndex = 3;
			// Set to -1 so the first category added gets index 0. Each category method increments
			// this counter right after adding its root node and then reads Nodes[lIndiceNode].
			// This only works if every top-level node is added through these methods, one
			// increment per node, in call order.
			strEtatsFactuArg.lIndiceNode = -1;
			// All and Facturation both load the thirteen billing categories. The order of these
			// calls is the order of the root nodes and of their lIndiceNode values.
			if (strEtatsFactuArg.enumFrmFactuEtats01VpdFrm == EnumFrmFactuEtats01.All || strEtatsFactuArg.enumFrmFactuEtats01VpdFrm == EnumFrmFactuEtats01.Facturation)
			{
				// Called first so that Gestion interne gets index 0. The selection at the end
				// finds it again by its text.
				ChargerEtatsFactuForTreeViewGestionInterne(ref strEtatsFactuArg);
				ChargerEtatsFactuForTreeViewListeBulletinsLignes(ref strEtatsFactuArg);
				ChargerEtatsFactuForTreeViewPerformancesFacturation(ref strEtatsFactuArg);
				ChargerEtatsFactuForTreeViewSuiviCoutFacturation(ref strEtatsFactuArg);
				ChargerEtatsFactuForTreeViewSuiviDesTemps(ref strEtatsFactuArg);
				ChargerEtatsFactuForTreeViewBalanceControle(ref strEtatsFactuArg);
				ChargerEtatsFactuForTreeViewGrandLivre(ref strEtatsFactuArg);
				ChargerEtatsFactuForTreeViewComparGestCabPriberel(ref strEtatsFactuArg);
				ChargerEtatsFactuForTreeViewComparHonorTpsPriberel(ref strEtatsFactuArg);
				ChargerEtatsFactuForTreeViewPortefClient(ref strEtatsFactuArg);
				ChargerEtatsFactuForTreeViewComparatifCAEntite(ref strEtatsFactuArg);
				ChargerEtatsFactuForTreeViewDossiers(ref strEtatsFactuArg);
				// The firm reports come last among the billing categories and replace node01 and
				// szCodeNoeud01 set by the Dossiers category.
				ChargerEtatsFactuForTreeViewEtatsCabinet(ref strEtatsFactuArg);
			}
			if (strEtatsFactuArg.enumFrmFactuEtats01VpdFrm == EnumFrmFactuEtats01.All || strEtatsFactuArg.enumFrmFactuEtats01VpdFrm == EnumFrmFactuEtats01.EvenementActivites)
			{
				// In All mode this adds the fourteenth root node. In EvenementActivites mode it is
				// the only category loaded.
				ChargerEtatsFactuForTreeViewEvtAct(ref strEtatsFactuArg);
			}
			if (strEtatsFactuArg.enumFrmFactuEtats01VpdFrm == EnumFrmFactuEtats01.All || strEtatsFactuArg.enumFrmFactuEtats01VpdFrm == EnumFrmFactuEtats01.ObligationsLegales)
			{
				// Adds the obligations category. In ObligationsLegales mode it is the only root
				// node.
				ChargerEtatsFactuForTreeViewObligationsLegales(ref strEtatsFactuArg);
			}
			if (strEtatsFactuArg.enumFrmFactuEtats01VpdFrm == EnumFrmFactuEtats01.All || strEtatsFactuArg.enumFrmFactuEtats01VpdFrm == EnumFrmFactuEtats01.Contacts)
			{
				// Adds the contacts category. In All mode it is the sixteenth and last root node.
				ChargerEtatsFactuForTreeViewContacts(ref strEtatsFactuArg);
			}
			// LettreMission loads only the Dossiers category with its four mission and client
			// entries. No other value adds this subset, and All does not reach this branch.
			if (strEtatsFactuArg.enumFrmFactuEtats01VpdFrm == EnumFrmFactuEtats01.LettreMission)
			{
				// In this mode Dossiers is the only root node, so lIndiceNode becomes 0 and only
				// the four mission and client entries are added under it.
				AddNodeCategorieDossiers(ref strEtatsFactuArg);
				AddNodeCategorieEtatListeLettreMission(ref strEtatsFactuArg);
			}
			// Expands the tree before selecting, so the selected category is shown open.
			strEtatsFactuArg.trvTreeView.ExpandAll();
			// Looks up the category by its display text, so a change to a category label must be
			// mirrored here. LettreMission has no case and leaves the selection to the control.
			switch (strEtatsFactuArg.enumFrmFactuEtats01VpdFrm)
			{
			case EnumFrmFactuEtats01.All:
				// All and Facturation both select Gestion interne, which both modes load first.
				strEtatsFactuArg.trvTreeView.SelectedNode = TreeView01.nodeRechNodeOnTreeView(ref strEtatsFactuArg.trvTreeView, "Gestion interne");
				break;
			case EnumFrmFactuEtats01.EvenementActivites:
				// The events mode selects its only category by the same text used when it was
				// added.
				strEtatsFactuArg.trvTreeView.SelectedNode = TreeView01.nodeRechNodeOnTreeView(ref strEtatsFactuArg.trvTreeView, "Evènements et activités");
				break;
			case EnumFrmFactuEtats01.Facturation:
				strEtatsFactuArg.trvTreeView.SelectedNode = TreeView01.nodeRechNodeOnTreeView(ref strEtatsFactuArg.trvTreeView, "Gestion interne");
				break;
			case EnumFrmFactuEtats01.ObligationsLegales:
				// Obligations mode selects its single category.
				strEtatsFactuArg.trvTreeView.SelectedNode = TreeView01.nodeRechNodeOnTreeView(ref strEtatsFactuArg.trvTreeView, "Obligations légales");
				break;
			case EnumFrmFactuEtats01.Contacts:
				// Contacts mode selects "Gestion des contacts", which must match the text used in
				// ChargerEtatsFactuForTreeViewContacts.
				strEtatsFactuArg.trvTreeView.SelectedNode = TreeView01.nodeRechNodeOnTreeView(ref strEtatsFactuArg.trvTreeView, "Gestion des contacts");
				break;
			}
		}

		/// <summary>
		/// Takes the launch type by ref but only reads it. Nothing in this method changes the
		/// caller's string.
		/// </summary>
		private void OpenFormFrmFactuEtats01(ref string szTypeLancementEtatsAccessArg)
		{
			// The window gets the same ArgumentsDAO and ClassesDAO as this class. Its mode is set
			// before ShowDialog, so the tree it loads follows that mode.
			FrmFactuEtats01 frmFactuEtats = new FrmFactuEtats01(ArgumentsDAO, ClassesDAO);
			// The main window is hidden before the report window is shown modally.
			ArgumentsDAO.CacherFenFrmMain01();
			// The launch type is compared in upper case, so "all" and "ALL" behave the same. "ALL"
			// opens the Facturation view. Any unlisted type falls to the default and opens the All
			// view, which also includes events, legal obligations and contacts.
			switch (Strings.UCase(szTypeLancementEtatsAccessArg))
			{
			case "ALL":
				frmFactuEtats.gEnumFrmFactuEtats01VpdFrm = EnumFrmFactuEtats01.Facturation;
				break;
			// The expert-space launch type opens the events and activities view, which loads one
			// category.
			case "ESPACE_EXPERT_UN_COL":
				frmFactuEtats.gEnumFrmFactuEtats01VpdFrm = EnumFrmFactuEtats01.EvenementActivites;
				break;
			// The contacts launch type opens the Contacts view.
			case "GESTION_CONTACTS":
				frmFactuEtats.gEnumFrmFactuEtats01VpdFrm = EnumFrmFactuEtats01.Contacts;
				break;
			// The legal obligations launch type opens the ObligationsLegales view.
			case "OBLIGATIONS_LEGALES":
				frmFactuEtats.gEnumFrmFactuEtats01VpdFrm = EnumFrmFactuEtats01.ObligationsLegales;
				break;
			// The mission letter lists open the LettreMission view. This is also the only type
			// that skips the rights check.
			case "LISTES_LETTRE_MISSION":
				frmFactuEtats.gEnumFrmFactuEtats01VpdFrm = EnumFrmFactuEtats01.LettreMission;
				break;
			default:
				frmFactuEtats.gEnumFrmFactuEtats01VpdFrm = EnumFrmFactuEtats01.All;
				break;
			}
			// Blocks until the report window closes.
			frmFactuEtats.ShowDialog();
		}

		/// <summary>
		/// Fills the principal filter from the caller's arguments. It then uses the launch type
		/// passed in, checks rights, and opens the report window only if the check passes.
		/// </summary>
		public void LancerOuvrirNewEtatsAccessFrmFactuEtats01(ref StruArg strArgArg, string szTypeLancementEtatsAccessArg)
		{
			// A new access record is built for each call, using the same DAO objects as this
			// class.
			StruEtatsAccess strEtatsAccessArg = new StruEtatsAccess(ArgumentsDAO, ClassesDAO);
			strEtatsAccessArg.Initialize();
			// The rights check reads strFiltrePrcp01.strFlagsDroitsAppli, so this fill must come
			// before the check.
			strEtatsAccessArg.RensStruFiltrePrcp01(ref strArgArg);
			// The parameter is stored on the record so the rights check can compare it. The same
			// value is passed on to the opener.
			strEtatsAccessArg.szTypeLancementEtatsAccessFrm = szTypeLancementEtatsAccessArg;
			if (bDroitLancerOuvrirNewEtatsAccess(ref strEtatsAccessArg))
			{
				// The opener maps the same launch type to a window mode, so a type checked here
				// always selects the matching view.
				OpenFormFrmFactuEtats01(ref szTypeLancementEtatsAccessArg);
			}
		}

		public bool bDroitLancerOuvrirNewEtatsAccess(ref StruEtatsAccess strEtatsAccessArg)
		{
			// bVerifierDroit decides whether the rights flag is checked at all, and bDroitOk is the value
			// returned. The method returns false only when the check applies and the flag is not
			// set.
			bool bVerifierDroit = true;
			bool bDroitOk = true;
			// Comparison is done in upper case. Types that are not listed keep bVerifierDroit true, so
			// they go through the rights check like ALL.
			switch (Strings.UCase(strEtatsAccessArg.szTypeLancementEtatsAccessFrm))
			{
			case "ALL":
			case "ESPACE_EXPERT_UN_COL":
			case "GESTION_CONTACTS":
			case "OBLIGATIONS_LEGALES":
				break;
			// The mission letter lists skip the rights check, so this launch type is always
			// allowed.
			case "LISTES_LETTRE_MISSION":
				bVerifierDroit = false;
				break;
			}
			// The flag goes through bNullBoolean, so a flag that is not set is treated like a
			// refused right. Refusal shows a message and returns false. The caller then does not
			// open the window.
			if (bVerifierDroit && !ClassesDAO.Library.bNullBoolean(strEtatsAccessArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsEtatsAccessFrm))
			{
				// The message is shown before returning, so callers do not need to report the
				// refusal themselves.
				string message = "Vous n'avez pas les droits d'accès à cette fonctionnalité ...";
				ClassesDAO.CopyLibrary.DialogMess(true, message, "Outil Facturation");
				bDroitOk = false;
			}
			// Worked cases: "LISTES_LETTRE_MISSION" returns true whatever the flag holds. "ALL"
			// with an unset flag shows the message and returns false.
			return bDroitOk;
		}

		/// <summary>
		/// Same as LancerOuvrirNewEtatsAccessFrmFactuEtats01, except that the launch type is taken
		/// from the filter header filled by RensStruFiltrePrcp01 instead of from a parameter.
		/// </summary>
		public void LancerOuvrirNewEtatsAccessVBNetWithStruArg(StruArg strArgArg)
		{
			// Built the same way as in LancerOuvrirNewEtatsAccessFrmFactuEtats01, with one new
			// record per call.
			StruEtatsAccess strEtatsAccessArg = new StruEtatsAccess(ArgumentsDAO, ClassesDAO);
			strEtatsAccessArg.Initialize();
			strEtatsAccessArg.RensStruFiltrePrcp01(ref strArgArg);
			// Must run after RensStruFiltrePrcp01, because that call fills the header this value
			// is read from.
			strEtatsAccessArg.szTypeLancementEtatsAccessFrm = strEtatsAccessArg.strFiltrePrcp01.strFiltreDatasEntete.vszTypeLancementEtatsAccessFrm;
			// The rights check runs on the launch type read from the header, with the same
			// upper-case comparison.
			if (bDroitLancerOuvrirNewEtatsAccess(ref strEtatsAccessArg))
			{
				// The field is passed by ref to the opener, which only reads it to choose the
				// window mode.
				OpenFormFrmFactuEtats01(ref strEtatsAccessArg.szTypeLancementEtatsAccessFrm);
			}
		}
	}
}
