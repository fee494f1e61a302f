/*
 * Holds the form's state and builds it. The constructor stores the two DAO objects it is given and
 * creates the query and record helpers from them, plus one ClsForDataCombo per combo. It then
 * builds the controls and subscribes the handlers defined in the other parts. Handlers read
 * gbLoadControlsFrm and do nothing while it is true, so filling controls in code does not trigger
 * recomputation. The four ClsTabControl fields remember whether their tab page has been taken out
 * of TabControlAttributs, which the hide and show helpers rely on.
 */
using System.Windows.Forms;
using CalneLia.BillingCore.ConstantsTypes.Enums;
using System.Drawing;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Missions;
using BillingDAO.ConstantsTypes;
namespace BillingDAO.Forms
{
	public partial class FrmPriberelEtats01
	{
		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		private LibEnregCtrlInFrm01 LibEnregCtrlInFrm01 { get; set; }
		public string gszCodeDossierPriberelFrm;
		private BillingDAO.Tables.TableDossiers gStrDosDossier;
		private ClsForDataCombo clsForDataComboEntiteSelMis;
		private ClsForDataCombo clsForDataComboGrpFactSelMis;
		private ClsForDataCombo clsForDataComboDossierSelMis;
		private ClsForDataCombo clsForDataComboMissionSelMis;
		private ClsForDataCombo clsForDataComboMillesimeSelMisDebut;
		private ClsForDataCombo clsForDataComboMillesimeSelMisFin;
		private ClsForDataCombo clsForDataComboCollabo;
		private ClsForDataCombo clsForDataComboEquipe;
		private ClsForDataCombo clsForDataComboRspDosOld;
		private ClsForDataCombo clsForDataComboExpSignDos;
		private string gszCodeEtatPriberelSelectionne;
		/// <summary>
		/// While true, the value-changed and validating handlers return without reading or
		/// rewriting any control.
		/// </summary>
		private bool gbLoadControlsFrm;
		private bool gbSelectionnerCatFacturesFrm;
		/// <summary>
		/// Year used to fill empty report dates; when null or 0 the year of today's date is used
		/// instead. For example, with 2023 an empty start becomes 1 January 2023 and an empty end
		/// becomes 31 December 2023, or 31 March 2023 when the report is quarterly.
		/// </summary>
		public int? gvlYearCurrentVpdFrm = null;
		
		public FrmPriberelEtats01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			// Every helper receives the same ArgumentsDAO and ClassesDAO instances that were
			// passed to the constructor.
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			LibEnregCtrlInFrm01 = new LibEnregCtrlInFrm01(myArgumentsDAO, myClassesDAO);
			clsForDataComboEntiteSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboGrpFactSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboDossierSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboMissionSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboMillesimeSelMisDebut = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboMillesimeSelMisFin = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboCollabo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboEquipe = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboRspDosOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboExpSignDos = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			// The designer controls exist only after this call, so the Icon assignment and every
			// subscription below must stay after it; moving them above would dereference null
			// fields.
			InitializeComponent();
			this.Icon = EnumResources.copieTableSqlSvr;
			this.FormClosed += FrmPriberelEtats01_FormClosed;
			this.Load += FrmPriberelEtats01_Load;

			this.dbcModeValorPrixVente.SelectedValueChanged += dbcModeValorPrixVente_SelectedValueChanged;
			// Validating fires when focus leaves a date box, which lets the handler rewrite the
			// typed text to a month boundary before the user moves on.
			this.txtDateFin.Validating += txtDateFin_Validating;
			this.txtDateDebut.Validating += txtDateDebut_Validating;
			this.chkRuptureParActivite.Validating += chkRuptureParActivite_Validating;
			this.chkRuptureParCollaborateur.Validating += chkRuptureParCollaborateur_Validating;
			this.chkRuptureParExpertSignataire.Validating += chkRuptureParExpertSignataire_Validating;
			this.chkRuptureParMission.Validating += chkRuptureParMission_Validating;
			this.chkRuptureParRespDossier.Validating += chkRuptureParRespDossier_Validating;
			this.trvEtatsPriberel.NodeMouseClick += trvEtatsPriberel_NodeMouseClick;
			this.trvEtatsPriberel.AfterSelect += trvEtatsPriberel_AfterSelect;
			this.cmdAideEtatPriberel.Click += cmdAideEtatPriberel_Click;
			this.cmdAideChkAffDatasDescrOnEnteteDossier.Click += cmdAideChkAffDatasDescrOnEnteteDossier_Click;
			this.cmdAideZonesLibresAff.Click += cmdAideZonesLibresAff_Click;
			this.cmdSelectAllCatFactures.Click += cmdSelectAllCatFactures_Click;
			this.dbcCodeEntiteSelMis.SelectedValueChanged += dbcCodeEntiteSelMis_SelectedValueChanged;
			this.dbcGroupeFacturationSelMis.SelectedValueChanged += dbcGroupeFacturationSelMis_SelectedValueChanged;
			this.dbcDossierClientSelMis.SelectedValueChanged += dbcDossierClientSelMis_SelectedValueChanged;
			this.dbcCodeLibelleMissionSelMis.SelectedValueChanged += dbcCodeLibelleMissionSelMis_SelectedValueChanged;
			
		}


		#region "Specifique DEFINITIONS"
		public ClsChoixMissionVpd01 clsChoixMissionVpd01Frm = new ClsChoixMissionVpd01();
		private ContextMenuStrip contextMenuModeRgltFrm = new ContextMenuStrip();
		
		#region "Onglets Attributs"
		/// <summary>
		/// Each one wraps an attribute tab page with a bSupprime flag. That flag must stay in step
		/// with whether the page is actually in TabControlAttributs, because the hide and show
		/// helpers only remove or add a page based on it.
		/// </summary>
		private ClsTabControl clsTabAttributsI = new ClsTabControl();
		private ClsTabControl clsTabAttributsII = new ClsTabControl();
		private ClsTabControl clsTabCategFacture = new ClsTabControl();
		private ClsTabControl clsTabAfficher = new ClsTabControl();
		#endregion
		#endregion
	}
}
