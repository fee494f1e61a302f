#pragma warning disable
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Properties;
using CalneLia.BillingCore.Database;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmAjoutMission01 : System.Windows.Forms.Form
	{

        #region EVENEMENTS FRM

        private void cmdModifDatesDebFin_Click(System.Object sender, System.EventArgs e)
		{
			//Force les mouvements dans l'année de la mission
			string szAnneeTiree = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCodeMillesimeMission.Text, true);

			if (ClassesDAO.Library.bTesteMilNumYYYY(ClassesDAO.CopyLibrary.szNullVide(szAnneeTiree)))
			{
				// Only a valid four-digit year resets the dates; otherwise all four fields keep
				// their values. For 2024 the mission runs from DateSerial(2024, 1, 1) to
				// DateSerial(2024, 12, 31), formatted by szRenvoieDatePourExportCoala.
				this.txtDateDebutMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(Microsoft.VisualBasic.DateAndTime.DateSerial(System.Convert.ToInt32(szAnneeTiree), 1, 1));
				this.txtDateFinMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(Microsoft.VisualBasic.DateAndTime.DateSerial(System.Convert.ToInt32(szAnneeTiree), 12, 31));
				// Budget dates copy the formatted mission dates, so they must be set after the two
				// lines above.
				this.txtDateDebutBudget.Text = this.txtDateDebutMission.Text;
				this.txtDateFinBudget.Text = this.txtDateFinMission.Text;
			}
		}

		/// <summary>
		/// Unlike the threshold handler, this one also loads the country code and movement decimals
		/// from the mission currency before the archive change.
		/// </summary>
		private void chkDossierArchive_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			StruRecondMission strMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			// Nothing is recalculated while gLoadUnLoadFrm is set, since CheckStateChanged also
			// fires when the check state is set in code.
			if (!gLoadUnLoadFrm)
			{
				//On Initialize
				strMission.Initialize();
				//Charge strctures strMission avec les données activeForm
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strMission);
				//Charger code Pays et nb décimales mvt avec code monnaie de la mission
				strMission.SetCodePaysAndDecimalesForMonnaie();
				//Modif frm sur Dossier d'archivage
				ClassesDAO.Missions06.AfterCheckStateChangedChkDossierArchive(ref strMission, ref this.chkDossierArchiveOnMission);
			}
		}

		private void chkSeuilFacturation_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			StruRecondMission strMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (!gLoadUnLoadFrm)
			{
				//On Initialize
				strMission.Initialize();
				//Charge strctures strMission avec les données activeForm
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strMission);
				//Modif frm sur Seuil de facturation
				ClassesDAO.Missions06.AfterCheckStateChangedChkSeuilFacturation(ref strMission, ref this.chkSeuilFacturation);
			}
		}

		private void cmdChoixCompteClient_Click(System.Object sender, System.EventArgs e)
		{
			// Each handler builds a fresh structure from the current form values, so it sees edits
			// made since the last event.
			StruRecondMission strMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			//On Initialize
			strMission.Initialize();
			//Charge strctures strMission avec les données activeForm
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strMission);
			//Sur clic Choix compte client
			ClassesDAO.Missions06.ClickOnCmdChoixCompteClient(ref strMission, ref this.txtCompteClientMission, EnumMajCompteClient.Mission);

			//Si choix compte client OK
			if (strMission.strModifyMission.bChoixCompteClientOK)
			{
				// The default tiers account and analytic section are kept only when the choice is
				// confirmed; a cancelled choice leaves the previous values.
				gszCompteTiersParDefautCompte = strMission.strModifyMission.szCompteTiersParDefautCompte;
				gszCompteTiersParDefautSectAna = strMission.strModifyMission.szCompteTiersParDefautSectAna;
			}
		}

		private void cmdChoixCompteVenteParDefaut_Click(System.Object sender, System.EventArgs e)
		{
			StruRecondMission strMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			//On Initialize
			strMission.Initialize();
			//Charge strctures strMission avec les données activeForm
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strMission);

			//Sur clic Choix compte d vente par défaut
			ClassesDAO.Missions06.ClickOnCmdChoixCompteVenteParDefaut(ref strMission, ref this.txtCompteVenteParDefautMission);

			//Si choix compte de vente OK
			if (strMission.strModifyMission.bChoixCompteVenteDefautOK)
			{
				gszCompteVenteParDefautCompte = strMission.strModifyMission.szCompteVenteParDefautCompte;
				gszCompteVenteParDefautSectAna = strMission.strModifyMission.szCompteVenteParDefautSectAna;
			}
		}

		private void cmdChoixCompteAuxiliaireFD_Click(System.Object sender, System.EventArgs e)
		{
			StruRecondMission strMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			//On Initialize
			strMission.Initialize();
			//Charge strctures strMission avec les données activeForm
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strMission);
			//Sur clic Choix compte auxiliaire frais divers
			ClassesDAO.Missions06.ClickOnCmdChoixCompteAuxiliaireFD(ref strMission, ref this.txtCompteAuxiliaireFDMission);
			//Si choix compte auxiliaire frais divers OK
			if (strMission.strModifyMission.bChoixCompteAuxiliaireFDOK)
			{
				gszCompteAuxFDParDefautCompte = strMission.strModifyMission.szCompteAuxFDParDefautCompte;
				gszCompteAuxFDParDefautSectAna = strMission.strModifyMission.szCompteAuxFDParDefautSectAna;
			}
		}
		
		/// <summary>
		/// The SQL Server base is opened only for a confirmed owner file and closed right after
		/// AffDossierProprietaire, so it stays open for that display alone.
		/// </summary>
		private void cmdChoixDossierProprietaire_Click(System.Object sender, System.EventArgs e)
		{
			StruRecondMission strMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			//On Initialize
			strMission.Initialize();
			//Charge strctures strMission avec les données activeForm
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strMission);

			//modif sur click
			ClassesDAO.Missions06.ClickOnCmdChoixDossierProprietaire(ref strMission);

			//Si choix du Dossier Propriétaire OK
			if (strMission.strModifyMission.bChoixDossierProprietaireOK)
			{
				//Ouvre la base SqlServer
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, EnumEndPrgException.Yes);
				//Affiche le dossier Proprietaire
				AffDossierProprietaire(strMission.strModifyMission.szNewCodeDossierProprietaire);
				//Ferme la base Sql Server
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
			}
		}

		private void txtAdresseEmailEnvoiFacture_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The cancel arguments are never passed on, so this handler never blocks focus from
			// leaving the field.
			StruRecondMission strMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (!gLoadUnLoadFrm)
			{
				//On Initialize
				strMission.Initialize();
				//Charge strctures strMission avec les données activeForm
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strMission);

				//Modif sur le txtAdresseEmail
				ClassesDAO.Missions06.OnValidatingTxtAdresseEmailEnvoiFacture(ref strMission, ref this.txtAdresseEmailEnvoiFactureMission);
			}
		}


		#endregion EVENEMENTS FRM

	}
}
