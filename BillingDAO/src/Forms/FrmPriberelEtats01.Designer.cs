using System.Windows.Forms;
using CalneLia.BillingCore.ConstantsTypes.Enums;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Missions;
using BillingDAO.ConstantsTypes;
namespace BillingDAO.Forms
{
	public partial class FrmPriberelEtats01 : Form
	{
		
		//Form remplace la méthode Dispose pour nettoyer la liste des composants.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}
		
		private System.ComponentModel.IContainer components;

		internal System.Windows.Forms.TabPage tabPageAfficher;
		internal System.Windows.Forms.TabControl tabControlZonesLibresAff;
		internal System.Windows.Forms.TabPage tabPageZoneLibreAff;
		internal System.Windows.Forms.Button cmdAideZonesLibresAff;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre20;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre19;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre18;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre17;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre16;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre15;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre14;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre13;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre12;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre11;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre10;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre09;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre08;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre07;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre06;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre05;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre04;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre03;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre02;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre01;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre40;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre39;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre38;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre37;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre36;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre35;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre34;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre33;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre32;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre31;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre30;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre29;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre28;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre27;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre26;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre25;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre24;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre23;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre22;
		internal System.Windows.Forms.CheckBox chkAfficherZoneLibre21;
		internal System.Windows.Forms.TabPage tabPageAutreAff;
		internal System.Windows.Forms.CheckBox chkAffRaisonSocialeDossier;
		internal System.Windows.Forms.CheckBox chkAffCodeDossier;
		internal System.Windows.Forms.CheckBox chkAffNomCompteClient;
		internal System.Windows.Forms.CheckBox chkAffNomRespDossier;
		internal System.Windows.Forms.CheckBox chkAffExpNomComptableSign;
		internal System.Windows.Forms.Panel Panel1;
		internal System.Windows.Forms.Button cmdAideChkAffDatasDescrOnEnteteDossier;
		internal System.Windows.Forms.CheckBox chkAffDatasDescrOnEnteteDossier;
		internal System.Windows.Forms.CheckBox chkSelFactCatRALI;
		internal System.Windows.Forms.CheckBox chkSelFactCatRABU;
		internal System.Windows.Forms.CheckBox chkSelFactCatACLI;
		internal System.Windows.Forms.CheckBox chkSelFactCatACBU;
		internal System.Windows.Forms.Button cmdSelectAllCatFactures;
		internal System.Windows.Forms.CheckBox chkSelFactCatEXTP;
		internal System.Windows.Forms.CheckBox chkSelFactCatEXFOAC;
		internal System.Windows.Forms.CheckBox chkSelFactCatRF;
		internal System.Windows.Forms.CheckBox chkSelFactCatRC;
		internal System.Windows.Forms.CheckBox chkSelFactCatPR;
		internal System.Windows.Forms.CheckBox chkSelFactCatRA;
		internal System.Windows.Forms.CheckBox chkSelFactCatFO;
		internal System.Windows.Forms.CheckBox chkSelFactCatAC;
		internal System.Windows.Forms.CheckBox chkSelFactCatTP;
		internal System.Windows.Forms.CheckBox chkSelFactCatFD;
		internal System.Windows.Forms.CheckBox chkSelFactCatRAFO;
		internal System.Windows.Forms.CheckBox chkSelFactCatACFO;
		internal System.Windows.Forms.CheckBox chkSelFactCatAN;
		internal System.Windows.Forms.CheckBox chkSelFactCatFOAC;
		internal System.Windows.Forms.CheckBox chkSelFactCatFM;
		internal System.Windows.Forms.CheckBox chkSelFactCatBU;
		internal System.Windows.Forms.CheckBox chkSelFactCatLI;
		internal System.Windows.Forms.TabPage tabPageCategFactures;
		internal System.Windows.Forms.CheckBox chkSelFactCatCO;
		internal System.Windows.Forms.RadioButton optStatutMissVerrouilleeOuPas3Fact;
		internal System.Windows.Forms.RadioButton optStatutMissNonVerrouillee2Fact;
		internal System.Windows.Forms.RadioButton optStatutMissVerrouillee1Fact;
		internal System.Windows.Forms.GroupBox grpStatutMission1Fact;
		internal System.Windows.Forms.RadioButton optStatutMissClotureeOuPas3Fact;
		internal System.Windows.Forms.RadioButton optStatutMissNonCloturee2Fact;
		internal System.Windows.Forms.CheckBox chkImpressionEnDetail;
		internal System.Windows.Forms.Label Label12;
		internal System.Windows.Forms.CheckBox chkRuptureParMission;
		internal System.Windows.Forms.CheckBox chkRuptureParActivite;
		internal System.Windows.Forms.CheckBox chkRuptureParCollaborateur;
		internal System.Windows.Forms.CheckBox chkRuptureParRespDossier;
		internal System.Windows.Forms.CheckBox chkRuptureParExpertSignataire;
		internal System.Windows.Forms.GroupBox grpRuptures;
		internal System.Windows.Forms.CheckBox chkValorisation;
		internal System.Windows.Forms.Label Label10;
		internal System.Windows.Forms.ComboBox dbcDosExpertComptable;
		internal System.Windows.Forms.Label Label17;
		internal System.Windows.Forms.ComboBox dbcDosResponsableDossierOld;
		internal System.Windows.Forms.GroupBox grpSelectionMission;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.ComboBox dbcMillesimeSelMilFin;
		internal System.Windows.Forms.ComboBox dbcCodeLibelleMissionSelMis;
		internal System.Windows.Forms.ComboBox dbcGroupeFacturationSelMis;
		internal System.Windows.Forms.Label Label16;
		internal System.Windows.Forms.ComboBox dbcCodeEntiteSelMis;
		internal System.Windows.Forms.Label Label15;
		internal System.Windows.Forms.Label Label19;
		internal System.Windows.Forms.Label Label14;
		internal System.Windows.Forms.ComboBox dbcDossierClientSelMis;
		internal System.Windows.Forms.Label Label18;
		internal System.Windows.Forms.ComboBox dbcMillesimeSelMilDebut;
		internal System.Windows.Forms.SplitContainer SplitContainer1;
		internal System.Windows.Forms.TreeView trvEtatsPriberel;
		internal System.Windows.Forms.Panel panelAttributs;
		internal System.Windows.Forms.TabControl TabControlAttributs;
		internal System.Windows.Forms.TabPage TabPageAttributsI;
		internal System.Windows.Forms.Button cmdAideEtatPriberel;
		internal System.Windows.Forms.Label lblTexteExplicatifForDates;
		internal System.Windows.Forms.GroupBox grpOtherDatas;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.ComboBox dbcModeValorPrixVente;
		internal System.Windows.Forms.ComboBox dbcResponsableEquipe;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.ComboBox dbcCollaborateur;
		internal System.Windows.Forms.MaskedTextBox txtDateFin;
		internal System.Windows.Forms.Label Label11;
		internal System.Windows.Forms.MaskedTextBox txtDateDebut;
		internal System.Windows.Forms.TabPage TabPageAttributsII;
		internal System.Windows.Forms.GroupBox grpDateVerrouillageMission;
		internal System.Windows.Forms.MaskedTextBox txtDateVerrMissInfEgale;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.MaskedTextBox txtDateVerrMissEgale;
		internal System.Windows.Forms.MaskedTextBox txtDateVerrMissSupEgale;
		internal System.Windows.Forms.RadioButton optDateVerrMissEgale;
		internal System.Windows.Forms.RadioButton optDateVerrMissSupEgaleInEgale;
		internal System.Windows.Forms.RadioButton optDateVerrMissToutes;
		internal System.Windows.Forms.GroupBox grpDateDebutMission;
		internal System.Windows.Forms.MaskedTextBox txtDateDebMissDateEgale;
		internal System.Windows.Forms.MaskedTextBox txtDateDebMissDateInfEgale;
		internal System.Windows.Forms.RadioButton optDateDebMissDateEgale;
		internal System.Windows.Forms.RadioButton optDateDebMissDateInfEgale;
		internal System.Windows.Forms.RadioButton optDateDebMissToutes;
		internal System.Windows.Forms.GroupBox grpDateFinMission;
		internal System.Windows.Forms.MaskedTextBox txtDateFinMissDateEgale;
		internal System.Windows.Forms.MaskedTextBox txtDateFinMissDateSupEgale;
		internal System.Windows.Forms.RadioButton optDateFinMissDateEgale;
		internal System.Windows.Forms.RadioButton optDateFinMissDateSupEgale;
		internal System.Windows.Forms.RadioButton optDateFinMissToutes;
		internal System.Windows.Forms.GroupBox grpStatutArchiveCollaborateur;
		internal System.Windows.Forms.RadioButton optStatutArchCollTous;
		internal System.Windows.Forms.RadioButton optStatutArchCollArchive;
		internal System.Windows.Forms.RadioButton optStatutArchCollNonArchive;
		internal System.Windows.Forms.GroupBox grpStatutArchiveDossier;
		internal System.Windows.Forms.RadioButton optStatutArchDossTous;
		internal System.Windows.Forms.RadioButton optStatutArchDossArchive;
		internal System.Windows.Forms.RadioButton optStatutArchDossNonArchive;
		internal System.Windows.Forms.GroupBox grpStatutClotBudget;
		internal System.Windows.Forms.RadioButton optStatutBudgMissClotureOuPas;
		internal System.Windows.Forms.RadioButton optStatutBudgMissNonCloture;
		internal System.Windows.Forms.RadioButton optStatutBudgMissCloture;
		internal System.Windows.Forms.GroupBox grpStatutVerrBudget;
		internal System.Windows.Forms.RadioButton optStatutBudgMissVerrouilleOuPas;
		internal System.Windows.Forms.RadioButton optStatutBudgMissNonVerrouille;
		internal System.Windows.Forms.RadioButton optStatutBudgMissVerrouille;
		internal System.Windows.Forms.GroupBox grpStatutMission3Fact;
		internal System.Windows.Forms.RadioButton optStatutMissCloturee1Fact;
	}
}
