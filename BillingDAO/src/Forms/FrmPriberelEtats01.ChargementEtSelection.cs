/*
 * Fills the selection combo boxes of the budget states form from the database, looks up the
 * current dossier, and handles its help buttons, category check boxes and selection changes. On
 * load, the mission status filters are set and the tab helpers are given their pages. The combos
 * are then filled over one SQL connection, and the form's selection is copied into a temporary
 * states structure. The dossier is looked up from that structure before the title, free-zone
 * captions and tree view are set. Much of the code branches on bTousDossiersConfondusFrm, which
 * separates the all-dossiers mode from the single-dossier mode. Closing the form saves the values
 * of the selected state.
 */
namespace BillingDAO.Forms
{
	using System;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	using BillingDAO.ConstantsTypes;
	using BillingDAO.Dossiers;
	using BillingDAO.Libraries;
	using BillingDAO.LibrariesBdd;
	using BillingDAO.Missions;
	using BillingDAO.Tables;
	using BillingDAO.Temps;

	public partial class FrmPriberelEtats01 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Loads every selection combo through one connection: each data helper runs its query into
		/// a named table with LoadDatas, then ConnectDbComboToDatas binds the combo with a display
		/// column and a value column. The connection is closed before
		/// LoadDbComboModeValorisationFrm runs, so that call does not use it.
		/// </summary>
		private void LoadDbComboEntiteFrm()
		{
			StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
			ClsChoixDossier03 clsChoixDossier03 = new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);

			// In all-dossiers mode the dossier chooser is reset and then configured. It allows a
			// null dossier, keeps only dossiers with an existing mission, shares this form's
			// mission chooser, and checks budget-time rights for the current user. These settings
			// shape the query that szQryCtrlDossiers returns further down.
			if ( this.bTousDossiersConfondusFrm())
			{
				clsChoixDossier03.RazElementsForResultat();
				clsChoixDossier03.gbWithDossierNullVpdFrm = true;
				clsChoixDossier03.gEnumChoixDossierWithMissionVpdFrm = EnumChoixDossierWithMission.DossierWithMissionExist;
				clsChoixDossier03.clsChoixMissionVpd01Frm = clsChoixMissionVpd01Frm;
				clsChoixDossier03.clsDroitsPriberelFacturationVpdFrm.gszCodeCollaboDroitsPriberelVpdFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
				clsChoixDossier03.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.BudgetTemps;
			}
			else
			{
				// In single-dossier mode the chooser is only reset, so the dossier query is built
				// from its reset state.
				clsChoixDossier03.RazElementsForResultat();
			}


			// Initialize runs before the arguments and application code are assigned. The
			// structure is then passed to szRenvQryForCtrlCollaboPriberel01 to build the
			// collaborator query.
			strPlannCollPriberel.Initialize();
			strPlannCollPriberel.strArg = ArgumentsDAO.strArg;
			strPlannCollPriberel.vszCodeApplicationForTba = ArgumentsDAO.strArg.GetCodeApplicationTbaFrm();
			
			SqlConnection pobjConnectionTba = null;

			// The connection is passed by ref so the opener can assign it. Every LoadDatas call
			// below shares it until it is closed at the end of the method.
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref pobjConnectionTba, 3);


			// The value member is the record number "dosNoEnreg", so SelectedValue on this combo
			// holds a record number rather than a display text.
			this.clsForDataComboEntiteSelMis.LoadDatas(pobjConnectionTba, RenvQrySelectCtrl01.szQryCtrlEntites(true, EnumChoixDossierWithMission.EntiteWithGroupeFacturationExist),
										"Dossiers" );
			this.clsForDataComboEntiteSelMis.ConnectDbComboToDatas( this.dbcCodeEntiteSelMis, "dosNomCodeDossier001", "dosNoEnreg", null);

			this.clsForDataComboGrpFactSelMis.LoadDatas(pobjConnectionTba, RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, true), "Groupes");
			this.clsForDataComboGrpFactSelMis.ConnectDbComboToDatas( this.dbcGroupeFacturationSelMis, "grpLibCodeGroupe0001", "grpNoEnreg", null);

			this.clsForDataComboDossierSelMis.LoadDatas(pobjConnectionTba, clsChoixDossier03.szQryCtrlDossiers(), "Dossiers");
			this.clsForDataComboDossierSelMis.ConnectDbComboToDatas( this.dbcDossierClientSelMis, "dosNomCodeDossier001", "dosNoEnreg", null);
			// Caps the dossier drop-down at 15 visible rows; longer lists scroll.
			this.dbcDossierClientSelMis.MaxDropDownItems = 15;


			// Preselects the dossier only in single-dossier mode and only when its record number
			// is non-zero after lNullZero. For example, a null number becomes 0 and no selection
			// is made. This must follow the binding above, because SelectedValue is matched
			// against the "dosNoEnreg" value member. gStrDosDossier is read as it stands on entry;
			// in FrmPriberelEtats01_Load, RechDossierCourantFrm runs after this method.
			if ((!this.bTousDossiersConfondusFrm()) &&
				(ClassesDAO.CopyLibrary.lNullZero(this.gStrDosDossier.vlDosNoEnreg) !=0 ))
			{
				this.dbcDossierClientSelMis.SelectedValue = this.gStrDosDossier.vlDosNoEnreg;
			}

			this.clsForDataComboMissionSelMis.LoadDatas(pobjConnectionTba, RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode");
			this.clsForDataComboMissionSelMis.ConnectDbComboToDatas( this.dbcCodeLibelleMissionSelMis, "micLibCodeMission001", "micNoEnreg", null);

			// The start and end vintage combos each have their own data helper loaded with the
			// same query, so the two ends of the range are bound independently.
			this.clsForDataComboMillesimeSelMisDebut.LoadDatas(pobjConnectionTba, RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime");
			this.clsForDataComboMillesimeSelMisDebut.ConnectDbComboToDatas( this.dbcMillesimeSelMilDebut, "mimCodeMillesime001", "mimNoEnreg", null);

			this.clsForDataComboMillesimeSelMisFin.LoadDatas(pobjConnectionTba, RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime");
			this.clsForDataComboMillesimeSelMisFin.ConnectDbComboToDatas( this.dbcMillesimeSelMilFin, "mimCodeMillesime001", "mimNoEnreg", null);

			string pszReqSql = "";
			// The collaborator query is built from strPlannCollPriberel, which is passed by ref
			// after the initialisation above.
			pszReqSql = this.ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboPriberel01( ref strPlannCollPriberel, true);
			this.clsForDataComboCollabo.LoadDatas(pobjConnectionTba, pszReqSql, "Collaborateurs");
			this.clsForDataComboCollabo.ConnectDbComboToDatas(this.dbcCollaborateur, "colNomCodeCollabo0001", "colNoEnreg", null);

			this.clsForDataComboEquipe.LoadDatas(pobjConnectionTba, RenvQrySelectCtrl01.szQryCtrlLstEquipeAndRspEtatPriberel(true, 1), "Equipe");
			this.clsForDataComboEquipe.ConnectDbComboToDatas(this.dbcResponsableEquipe, "equNomEquipeNomCodeCollabo001", "equNoEnreg", null);

			this.clsForDataComboRspDosOld.LoadDatas(pobjConnectionTba, RenvQrySelectCtrl01.szQryCtrlResponsableDossier(true), "Dossiers");
			// The value member here is "dosResponsableDossier", the responsible-person column of
			// the dossier, not a record number.
			this.clsForDataComboRspDosOld.ConnectDbComboToDatas( this.dbcDosResponsableDossierOld, "colNomCodeCollabo0001", "dosResponsableDossier", null);

			this.clsForDataComboExpSignDos.LoadDatas(pobjConnectionTba, RenvQrySelectCtrl01.szQryCtrlExpertComptableSignataire(true), "DossierSuppl");
			// The value member is "colCodeCollabo", so the selected value is a collaborator code
			// rather than a record number.
			this.clsForDataComboExpSignDos.ConnectDbComboToDatas(this.dbcDosExpertComptable, "colNomCodeCollabo0001", "colCodeCollabo", null);


			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(pobjConnectionTba);
			
		
			LoadDbComboModeValorisationFrm();
			
			
		}

		/// <summary>
		/// This looks up the dossier by gszCodeDossierPriberelFrm on its own ADO connection and closes
		/// it. It then stores the result in gStrDosDossier, which the form title at 295 reads.
		/// </summary>
		private void RechDossierCourantFrm(ref StruEtatsPriberel strEtatsPriberelArg)
		{
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatsPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

			strEtatsPriberelArg.strDosDossier = new BillingDAO.Tables.TableDossiers();
			// Only the dossier code is set on the fresh table object. It is the search key for
			// bRechEnregTableDossiersWithCode, which fills the same object.
			strEtatsPriberelArg.strDosDossier.vszDosCodeDossier = this.gszCodeDossierPriberelFrm;

			ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strEtatsPriberelArg.strArg, strEtatsPriberelArg.strDosDossier);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatsPriberelArg.strArg.strTbaSql);
			this.gStrDosDossier = strEtatsPriberelArg.strDosDossier;
		}

		#region Les procédures de formulaire
		/// <summary>
		/// Gets the state structure of the selected tree node and picks a help text by its
		/// szCodeEtat. A code that no case matches leaves pszAide empty, and the final check then
		/// opens no window.
		/// </summary>
		private void cmdAideEtatPriberel_Click(object sender, System.EventArgs e)
		{
			StruGestionEtatPriberel strGestionEtatPriberel = this.strRenvStruGestionEtatPriberelNodeSelected();

			string pszAideBaseEcart;
			// Two shared endings are appended by several cases below. pszAideBase describes
			// valuation at sale price only, and pszAideBaseEcart describes valuation at both cost
			// price and sale price.
			string pszAideBase = "La valorisation des temps s'effectue au prix de vente en fonction des critères sélectionnés (collaborateur / niveau / activité).";

			pszAideBaseEcart = "La valorisation des temps s'effectue au prix de revient et au prix de vente en fonction des critères sélectionnés (collaborateur / niveau / activité).";


			string pszAide;
			// Shared bulleted opening for the two synthesis states. "SyntheseBudgetRealiseFacture"
			// adds two more bullets and a per-mission line; "SyntheseBudgetRealiseActivite" adds
			// only a per-mission-and-activity line.
			string pszAideValidFinan = "Cet état permet d’éditer de manière synthétique :\r\n";
			pszAideValidFinan += "• Un comparatif entre les heures budgétées et les heures réalisées \r\n";
			pszAideValidFinan += "• Un comparatif valorisé financièrement entre les heures budgétées et les heures réalisées \r\n";

			pszAide = "";
			switch (strGestionEtatPriberel.szCodeEtat)
			{
				case "BudgetsDesTemps" :
					pszAide = "Cet état permet d'éditer les budgets des temps, sous forme mensuelle.";
					break;
				case "BudgetsDesTempsGraphique" :
					pszAide = "Cet état permet d'éditer les budgets des temps renseignés en ";
					pszAide += "les présentant sous forme graphique.";
					break;
				case "EcartBudgetTempsTempsRealises" :
					pszAide = "Cet état permet d'éditer un comparatif entre les heures budgétées sur les activités et les temps passés par les collaborateurs, en indiquant la notion d'heures non prévues dans le budget des temps.";
					break;
				case "ComparatifBudgetsTroisAns" :
					pszAide = "Cet état permet de comparer les budgets sur 3 ans et de connaître son évolution de façon chiffrée et en pourcentage.";
					break;
				case "GrandLivreBudgetaire" :
					pszAide = "Cet état présente, sous forme de grand livre, les activités et ";
					pszAide += "heures budgétées, par dossier, mission, collaborateur.";
					break;
				case "BudgetsDesTempsValorises" :
					pszAide = "Cet état permet d'éditer les budgets des temps, valorisés financièrement, pour un trimestre.";
					pszAide += "\r\n\r\n";
					pszAide += pszAideBaseEcart;
					break;
				case "EcartBudgetDesTempsValorises" :
					pszAide = "Cet état permet d'éditer un comparatif valorisé financièrement entre les heures budgétées sur les activités et les temps passés par les collaborateurs en indiquant la notion d'heures non prévues, pour un trimestre.";
					pszAide += "\r\n\r\n";
					pszAide += pszAideBaseEcart;
					break;
				case "ComparatifCAFactureBudgete" :
					pszAide = "Cet état permet de comparer le budget valorisé financièrement au CA facturé sur 2 exercices et de connaître son évolution de façon chiffrée et en pourcentage.";
					break;
				case "BudgetsDesTempsSynthetique" :
					pszAide = "Cet état permet d’éditer les budgets des temps renseignés, valorisés financièrement pour une année.";
					pszAide += "\r\n\r\n";
					pszAide += "La valorisation des temps s’effectue au prix de revient et au prix de vente en fonction des critères sélectionnés (collaborateur / niveau / activité).";
					break;
				case "EcartSynthetiquePRIBERELValorises" :
					pszAide = "Cet état permet d’éditer un comparatif valorisé financièrement entre les heures budgétées sur les activités et les temps passés par les collaborateurs en indiquant la notion d’heures non prévues, pour une année.";
					pszAide += "\r\n\r\n";
					pszAide += "La valorisation des temps s’effectue au prix de revient et au prix de vente sélectionné par le collaborateur ayant les droits.";
					break;
				case "SyntheseBudgetRealiseFacture":
					pszAide = pszAideValidFinan;
					pszAide += "• Un comparatif entre le montant facturé et les heures réalisées valorisées financièrement \r\n";
					pszAide += "• Un comparatif entre le montant facturé et les heures budgétées valorisées financièrement ";
					pszAide += "\r\n\r\n";
					pszAide += "Le comparatif est effectué par mission.";
					break;
				case "SyntheseBudgetRealiseActivite":
					pszAide = pszAideValidFinan;
					pszAide += "Le comparatif est effectué par mission et par activité.";
					break;
				case "ComparatifBudgetsTroisAnsValorise" :
					pszAide = "Cet état permet de comparer le budget d’un dossier (heures et prix de vente) ";
					pszAide += "sur 3 ans et de connaître son évolution de façon chiffrée ";
					pszAide += "et en pourcentage.";
					pszAide += "\r\n\r\n";
					pszAide += pszAideBase;
					break;
				case "GrandLivreBudgetaireValorise" :
					pszAide = "Cet état présente, sous forme de grand livre, les activités planifiées, ";
					pszAide += "par dossier, mission, collaborateur. ";
					pszAide += "Les heures budgétées, le prix unitaire de vente et ";
					pszAide += "le prix total de vente sont affichés.";
					pszAide += "\r\n\r\n";
					pszAide += pszAideBase;
					break;
				case "SyntheseBudgetRealiseFactureValor" :
					pszAide = "Cet état affiche la valorisation des heures budgétées et réalisées, ainsi que ";
					pszAide += "le montant facturé, par groupe de facturation, dossier, mission.";
					break;
				case "ActivitesBudgeteesNonRealisees" :
					pszAide = "Cet état affiche les activités budgétées non réalisées par collaborateur.";
					pszAide += "\r\n\r\n";
					pszAide += "Les activités budgétées affichées sont celles qui n'ont pas de correspondance ";
					pszAide += "en saisie des temps centralisée. La recherche se fait sur la mission, ";
					pszAide += "l'activité et la période de référence correspondant ";
					pszAide += "à la période, calculée en fonction de la périodicité choisie, ";
					pszAide += "de l'activité budgétée.";
					pszAide += "\r\n\r\n";
					pszAide += "Cet état ne prend en compte que les missions ayant un ";
					pszAide += "type de gestion du budget détaillé.";
					break;
				// This is the only case whose text is not built here; it comes from EtatFactu01.
				case "EtatAvancementMissions":
					pszAide = ClassesDAO.EtatFactu01.szRenvAideForEtatAvancementMission();
					break;
		
			}

			// szNullVide lets an empty or null text skip the help window instead of showing an
			// empty one.
			if ( ClassesDAO.CopyLibrary.szNullVide(pszAide) != "")
				ClassesDAO.Library.AppelFenetreAideContextuelle(pszAide);
		}

		/// <summary>
		/// Builds the help text from the live captions of the two tabs, each wrapped by
		/// szEntourerChaineWithGuillemets, so the message names the tabs as the user sees them.
		/// </summary>
		private void cmdAideChkAffDatasDescrOnEnteteDossier_Click(object sender, System.EventArgs e)
		{
			string pszAide = "Ces données supplémentaires s'affichent, sur l'état de sortie,  dans l'entête de dossier. ";
			pszAide += "La date de verrouillage de la mission est également affichée dans une ";
			pszAide += "colonne supplémentaire.\r\n\r\n";
			pszAide += "Les cases à cocher contenues dans les onglets, présents ci-dessous, ";
			pszAide = pszAide + this.ClassesDAO.Library.szEntourerChaineWithGuillemets(this.tabPageZoneLibreAff.Text) + " et ";
			pszAide += this.ClassesDAO.Library.szEntourerChaineWithGuillemets(this.tabPageAutreAff.Text);
			pszAide += ", permettent de préciser quelles données supplémentaires ajouter dans ";
			pszAide += "l'entête de dossier.";
			this.ClassesDAO.Library.AppelFenetreAideContextuelle(pszAide);

		}
		
		
		private void cmdAideZonesLibresAff_Click(object sender, System.EventArgs e)
		{
			string pszAide = "Il est possible d'afficher les données des zones libres des dossiers dans ";
			pszAide += "l'entête de dossier.";
			pszAide += "\r\n\r\n";
			pszAide += "Ces zones libres doivent être, au préalable, renseignées dans le Dossier Permanent.";
			this.ClassesDAO.Library.AppelFenetreAideContextuelle(pszAide);
		}


		/// <summary>
		/// Saves the value dictionary only when a state code is selected; with an empty code,
		/// nothing is saved on close.
		/// </summary>
		private void FrmPriberelEtats01_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			//Je sauvegarde le dico des valeurs de l'état courant
			if (this.ClassesDAO.CopyLibrary.szNullVide(this.gszCodeEtatPriberelSelectionne) != "")
				this.SauverEtatOnDicoValFrm();
		}
		
		/// <summary>
		/// The order matters. Status filters and tab helpers are set first, then the combos load,
		/// then the temporary structure is filled. The dossier lookup must finish before the title
		/// reads gStrDosDossier, and before the free-zone captions and tree view are loaded from
		/// the structure.
		/// </summary>
		private void FrmPriberelEtats01_Load(object sender, System.EventArgs e)
		{
			StruEtatsPriberel strEtatsPriberelTemp = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
			
			// Starting at true makes the first click on the select-all button check every category
			// box.
			this.gbSelectionnerCatFacturesFrm = true;
			
			// All five mission status filters are set to Tous before LoadDbComboEntiteFrm runs.
			// That method can hand this same mission chooser to the dossier chooser when building
			// the dossier query.
			this.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm = (int?)EnumStatutMission.Tous;
			this.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm = (int?)EnumStatutMission.Tous;
			this.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm = (int?)EnumStatutMission.Tous;
			this.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm = (int?)EnumStatutMission.Tous;
			this.clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm = (int?)EnumStatutMission.Tous;

			// Each tab helper is given the tab page it works on.
			this.clsTabAttributsI.tabPage = this.TabPageAttributsI;
			this.clsTabAttributsII.tabPage = this.TabPageAttributsII;
			this.clsTabCategFacture.tabPage = this.tabPageCategFactures;
			this.clsTabAfficher.tabPage = this.tabPageAfficher;
			
			this.InitialiseContextMenuStrip();
	
			this.LoadDbComboEntiteFrm();

			// strEtatsPriberelTemp is filled from the form before the dossier lookup, the free-zone
			// captions and the tree load use it.
			this.TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelTemp, false, true);
			
			this.RechDossierCourantFrm(ref strEtatsPriberelTemp);

	
			// The dossier combo is disabled in single-dossier mode, so the user cannot leave the
			// dossier the form was opened for.
			if ( ! this.bTousDossiersConfondusFrm())
			{
				this.dbcDossierClientSelMis.Enabled=false;
			}
			
			// In all-dossiers mode the title is fixed; otherwise the dossier name found by
			// RechDossierCourantFrm is appended to it.
			if ( this.bTousDossiersConfondusFrm())
			{
				this.Text = "Sage Budgets des temps Experts - Etats";
			}
			else
			{
				this.Text = "Sage Budgets des temps Experts - Etats - " + this.gStrDosDossier.vszDosNomDossier;
			}

			
			// Passes the argument structure by ref together with this form and the control name
			// prefix "chkAfficherZoneLibre". The call uses them to set the free-zone captions.
			ClassesDAO.EtatsFrmPriberel01.RensTitreZoneLibreOnLabelOrCheckbox(ref strEtatsPriberelTemp.strArg, this, "chkAfficherZoneLibre");

			ClassesDAO.EtatsFrmPriberel01.LancerChargerTreeViewForEtatsPriberel01(ref strEtatsPriberelTemp, true);

		}

		/// <summary>
		/// Applies one nullable value to all 22 invoice category check boxes. Each value goes
		/// through bChkNullFalse to produce the CheckState.
		/// </summary>
		private void SetValueToCheckBoxesCatLignesFactFrm(bool? bValeurArg)
		{
			this.chkSelFactCatFO.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatAC.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatACFO.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatCO.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatRC.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatRF.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatPR.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatRA.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatRAFO.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatACBU.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatACLI.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatRABU.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatRALI.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatFD.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatTP.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatBU.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatLI.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatFM.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatAN.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatFOAC.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatEXFOAC.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			this.chkSelFactCatEXTP.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
		}

		/// <summary>
		/// Toggles between select all and deselect all. With the flag true, every box is checked,
		/// the flag becomes false and the caption reads "Tout désélectionner". The next click
		/// unchecks every box, sets the flag back to true and restores "Tout sélectionner".
		/// </summary>
		private void cmdSelectAllCatFactures_Click(object sender, System.EventArgs e)
		{
			bool bValeur;
			string pszMessage;
			
			
			if (this.gbSelectionnerCatFacturesFrm == true)
			{
				bValeur = true;
			}
			else
			{
				bValeur = false;
			}
			
			this.SetValueToCheckBoxesCatLignesFactFrm(bValeur);


			if (this.gbSelectionnerCatFacturesFrm == false)
			{				
				pszMessage = "Tout sélectionner";
				this.gbSelectionnerCatFacturesFrm = true;
			}
			else
			{
				pszMessage = "Tout désélectionner";
				this.gbSelectionnerCatFacturesFrm = false;
			}
			
			this.cmdSelectAllCatFactures.Text = pszMessage;
		}

		private void RequeryCtrlsFrm( bool bOnLoadFrmArg, bool bGrpArg, bool bDosArg, bool bMicArg, bool bMilArg)
		{
		}
		
		/// <summary>
		/// Each selection handler passes RequeryCtrlsFrm a single true flag, not on load. The
		/// entity combo passes the group flag, the dossier combo the mission flag, and the mission
		/// combo the vintage flag.
		/// </summary>
		private void dbcCodeEntiteSelMis_SelectedValueChanged(object sender, System.EventArgs e)
		{
			this.RequeryCtrlsFrm( false, true, false, false, false);
		}
		
		
		/// <summary>
		/// A change of invoicing group passes the dossier flag in all-dossiers mode. In
		/// single-dossier mode the dossier is fixed, so it passes the mission flag instead.
		/// </summary>
		private void AfterSelectValueChangedOnGroupeFacturation()
		{
			if (this.bTousDossiersConfondusFrm())
			{
				this.RequeryCtrlsFrm( false, false, true, false, false);
			}
			else
			{
				this.RequeryCtrlsFrm( false, false, false, true, false);
			}
		}

		private void dbcGroupeFacturationSelMis_SelectedValueChanged(object sender, System.EventArgs e)
		{
			this.AfterSelectValueChangedOnGroupeFacturation();
		}

		private void dbcDossierClientSelMis_SelectedValueChanged(object sender, System.EventArgs e)
		{
			this.RequeryCtrlsFrm( false, false, false, true, false);
		}

		
		private void dbcCodeLibelleMissionSelMis_SelectedValueChanged(object sender, System.EventArgs e)
		{
			this.RequeryCtrlsFrm( false, false, false, false, true);
		}
		#endregion Les procédures de formulaire

	}
}
