/*
 * Windows Forms dialog that collects the data for a new mission from its settings, billing,
 * addresses and options tabs. The constructor builds the data helpers before InitializeComponent
 * and subscribes the control handlers after it. Lookup helpers fill read-only text boxes from
 * dossier, collaborator, mail and account records. RensTxtCompteClientWithTableComptesFrm records
 * the default client and auxiliary accounts in private fields.
 * AffecterDatasToStruRecondMissionAfterInitializeFrm then copies those fields, the public context
 * fields and references to the settlement controls into a StruRecondMission, so the account lookup
 * has to run first for those values to be carried.
 */
using CalneLia.BillingCore;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
  public partial class FrmAjoutMission01 : Form
  {
    /// <summary>
    /// Connection that is handed to the library's close routine in FrmAjoutMission01_FormClosed.
    /// </summary>
    private SqlConnection ObjetConnection;
    /// <summary>
    /// Each combo box gets its own ClsForDataCombo instance, built in the constructor with the same
    /// ArgumentsDAO and ClassesDAO.
    /// </summary>
    private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboTypeProdSelProd;
    private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboMissionSelMis;
    private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboCollaborateurMission;
    private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboResponsableMission;
    private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;
    /// <summary>
    /// Nullable period-end date; AffecterDatasToStruRecondMissionAfterInitializeFrm copies it into
    /// strDateDelaiRglt.vDatePeriodeFin.
    /// </summary>
    public DateTime? gvDateCurrentMonthVpdFrm;
    /// <summary>
    /// Public context codes that the szRenv accessors return and that are copied into the recond
    /// structure; they are null until something assigns them.
    /// </summary>
    public string gszCodeModele;
    public string gvszCodeDossier;
    public string gszCodeGroupeFacturation;
    public string gszCodeEntite;
    public bool gbAvecChoixModeleMission;
    public bool gbDialogMessWithTypeGlobal;
    public bool gbMisProductionFacturation;
    public bool gbMisLettreDeMission;
    public bool gbMissionCreeResFrm;
    public int? gvlNoEnregMisCreeeResFrm;
    private int? gvlNoEnregEnt;
    /// <summary>
    /// Default sales, client (tiers) and auxiliary FD accounts with their analytic sections, copied
    /// one-for-one into strModifyMission. The tiers and FD pairs are set by
    /// RensTxtCompteClientWithTableComptesFrm and are reset to null when the account lookup fails.
    /// </summary>
    private string gszCompteVenteParDefautCompte;
    private string gszCompteVenteParDefautSectAna;
    private string gszCompteTiersParDefautCompte;
    private string gszCompteTiersParDefautSectAna;
    private string gszCompteAuxFDParDefautCompte;
    private string gszCompteAuxFDParDefautSectAna;
    /// <summary>
    /// Both flags are set back to false when the form closes.
    /// </summary>
    private bool gLoadUnLoadFrm;
    private bool gbTestZonesRgltFrm;
    private bool gbFactActPrevActivationFrm;
    private bool gbReglesACRABULIActivationFrm;
    /// <summary>
    /// Copied into strModifyMission.bColumnCodeSectAnaVisible.
    /// </summary>
    private bool gbColumnCodeSectAnaVisibleFrm;
    private System.ComponentModel.IContainer components;
    internal Button cmdAnnuler;
    internal Button cmdValider;
    internal TabControl TabControl1;
    internal TabPage TabPage1;
    internal Label Label8;
    internal ComboBox dbcInformationsBancairesMission;
    internal Panel panelModele;
    public Label lblAppliquerDatasModeleOnMission;
    internal CheckBox chkAjoutMissAvecActivitesBudgetModele;
    internal CheckBox chkAjoutMissAvecAttributsFacturationModele;
    internal CheckBox chkAjoutMissAvecActivitesPrevuesLettMissModele;
    internal CheckBox chkAjoutMissAvecPlanFacturationModele;
    internal CheckBox chkAjoutMissAvecAttributsBudgetModele;
    internal CheckBox chkAjoutMissMissionJuridiqueInterne;
    internal CheckBox chkAjoutMissAvecLI;
    internal CheckBox chkAjoutMissAvecBU;
    internal Label Label6;
    internal ComboBox dbcTypeBudgetMission;
    internal Label lblDateFinBudget;
    internal MaskedTextBox txtDateFinBudget;
    internal Label lblDateDebutBudget;
    internal MaskedTextBox txtDateDebutBudget;
    internal Label Label12;
    internal MaskedTextBox txtDateFinMission;
    internal Label Label11;
    internal MaskedTextBox txtDateDebutMission;
    internal Panel Panel2;
    public TextBox txtCodeMillesimeMission;
    public Label Label5;
    public TextBox txtLibelleMissionMission;
    public Label Label4;
    internal TextBox txtCodeMissionMission;
    public Label lblTableACopier;
    internal Label Label14;
    internal ComboBox dbcCodeLibelleMissionSelMis;
    internal Label lblChoixModeleMission;
    internal ComboBox dbcModeleMission;
    internal Panel Panel1;
    internal TextBox txtGroupeFacturation;
    internal Label Label2;
    internal TextBox txtDossierClient;
    internal Label Label3;
    internal TextBox txtEntiteFacturation;
    internal Label Label1;
    internal TabPage TabPage2;
    internal Panel Panel3;
    internal ComboBox dbcDelaiReglement;
    internal ComboBox dbcModeReglement;
    public Label Label7;
    public Label Label9;
    public Label Label10;
    internal MaskedTextBox txtJourFacturation;
    internal TabPage TabPage3;
    internal Panel Panel4;
    public TextBox txtCommentaireFactureMission;
    public Label Label15;
    public TextBox txtTitreFactureMission;
    public Label Label16;
    public TextBox txtPiedFactureMission;
    public Label Label18;
    public TextBox txtLibelleFactureMission;
    public Label Label17;
    internal Panel Panel5;
    internal MaskedTextBox txtJourDateReglement;
    public Label Label13;
    internal GroupBox grpImpressionFactures;
    internal RadioButton optDateRgltMoisSuivant20;
    internal RadioButton optDateRgltMoisSuivant10;
    internal RadioButton optDateRgltIndefini;
    internal RadioButton optDateRgltDateDeFacture;
    internal RadioButton optDateRgltDeCeMois;
    internal RadioButton optDateRgltMoisSuivant;
    internal RadioButton optDateRgltFinDeMois;
    public Label lblDatasNonPrisesEnCompte01;
    public Label lblDatasNonPrisesEnCompte02;
    public Label lblInfoSelectModele;
    internal Panel Panel6;
    internal MaskedTextBox txtSemainesJoursIntervalle;
    public Label Label20;
    internal ComboBox dbcTypeEcheance;
    public Label Label19;
    internal MaskedTextBox txtNombreEcheances;
    public Label Label21;
    internal TabPage TabPage4;
    internal MaskedTextBox txtTauxTVAMission;
    public Label Label27;
    public TextBox txtVilleMission;
    public Label Label26;
    public TextBox txtCodePostalMission;
    public Label Label25;
    public TextBox txtAdresse3Mission;
    public Label Label24;
    public TextBox txtAdresse2Mission;
    public Label Label23;
    public TextBox txtAdresse1Mission;
    public Label Label22;
    internal Label lblCompteClient;
    public TextBox txtCompteClientMission;
    public Button cmdChoixCompteClient;
    public Button cmdChoixCompteVenteParDefaut;
    public TextBox txtCompteVenteParDefautMission;
    internal Label Label28;
    public Button cmdChoixCompteAuxiliaireFD;
    public TextBox txtCompteAuxiliaireFDMission;
    internal Label Label29;
    internal Button cmdAideCompteAuxiliaireFD;
    internal Button cmdAideCompteVenteParDefaut;
    internal Button cmdAideCompteClient;
    public Button cmdChoixDossierProprietaire;
    public TextBox txtDossierProprietaireMission;
    internal Label Label30;
    public TextBox txtResponsableDossierMission;
    internal Label Label31;
    internal Button cmdAideDossierArchive;
    internal CheckBox chkDossierArchiveOnMission;
    internal Button cmdAideAdresseEmailEnvoiFacture;
    public TextBox txtAdresseEmailEnvoiFactureMission;
    public Label Label32;
    internal TabPage TabPage5;
    internal CheckBox chkMisImprFactureSansDetailLignesFOAC;
    internal CheckBox chkRenseignerPrixRevientLIMis;
    internal CheckBox chkRenseignerPrixRevientBUMis;
    internal CheckBox chkSeuilFacturation;
    internal CheckBox chkGenererAvoirAvecRegleRA;
    internal CheckBox chkMisLimiterFraisComplAuxFO_AC;
    internal CheckBox chkActAdrMis;
    internal CheckBox chkMisImprSansNbreEtTauxLigneFactureTP;
    internal CheckBox chkAvecTvaIntraMis;
    internal CheckBox chkImprimerAnnexeFactureRARAFO;
    internal Button cmdAideActAdrMis;
    internal Button cmdAideMisImprSansNbreEtTauxLigneFactureTP;
    internal Button cmdAideAvecTvaIntraMis;
    internal Button cmdAideImprimerAnnexeFactureRARAFO;
    internal Button cmdAideMisImprFactureSansDetailLignesFOAC;
    internal Button cmdAideRenseignerPrixRevientLIMis;
    internal Button cmdAideRenseignerPrixRevientBUMis;
    internal Button cmdAideSeuilFacturation;
    internal Button cmdAideGenererAvoirAvecRegleRA;
    internal Button cmdAideMisLimiterFraisComplAuxFO_AC;
    internal Button cmdAideMisVisibleIndefini;
    internal CheckBox chkMisVisibleIndefini;
    internal GroupBox GroupBox1;
    internal CheckBox chkAnnexeObligationsLegales;
    internal CheckBox chkAnnexeActiviteTravauxMiss;
    internal GroupBox GroupBox2;
    internal CheckBox chkOlgSocialesTNS;
    internal CheckBox chkOlgSociales;
    internal CheckBox chkOlgFiscales;
    internal CheckBox chkOlgJuridiques;
    internal Button cmdAideAdrVille;
    internal Button cmdAideAdrCodePostal;
    internal Button cmdAideAdrAdresse3;
    internal Button cmdAideAdrAdresse2;
    internal Button cmdAideAdrAdresse1;
    internal CheckBox chkOlgMemo;
    internal CheckBox chkOlgComptables;
    internal Label Label34;
    internal Label Label33;
    internal ComboBox dbcCollaborateurMission;
    internal ComboBox dbcResponsableMission;
    internal Button cmdModifDatesDebFin;
    internal GroupBox grpReferentielFactActPrev;
    internal CheckBox chkRefActPrevBudget;
    internal CheckBox chkRefActPrevLettreMission;
    internal CheckBox chkRefActPrevMission;
    internal CheckBox chkAjoutMissAvecReferentielActivitesPrevuesFacturation;
    internal CheckBox chkAjoutMissAvecListeActivitesPrevuesFacturation;
    internal Button cmdAideTxtRefFacActDateActivation;
    internal Label Label58;
    internal MaskedTextBox txtRefFacActDateActivation;
    internal Button cmdAideGenererAvoirAvecRegleRALI;
    internal CheckBox chkGenererAvoirAvecRegleRALI;
    internal Button cmdAideGenererAvoirAvecRegleRABU;
    internal CheckBox chkGenererAvoirAvecRegleRABU;
    internal Button cmdAideSansConcatActiviteLibelle;
    internal CheckBox chkSansConcatActiviteLibelle;
    /// <summary>
    /// Shared argument and helper objects that every lookup in this form goes through, for example
    /// ArgumentsDAO.strArg and ClassesDAO.RechEnregTables.
    /// </summary>
    private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

    private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

    private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

    private BillingDAO.Others.Comptes01 Comptes01 { get; set; }

    private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }

    /// <summary>
    /// Created when the field is initialized, so it is never null when it is placed in
    /// strModifyMission.clsDatasExeCpt01.
    /// </summary>
    private BillingDAO.Libraries.ClsDatasExeCpt01 gClsDatasExeCpt01 = new BillingDAO.Libraries.ClsDatasExeCpt01();

    /// <summary>
    /// The helpers are built first because each takes the two arguments, and they do not need the
    /// controls. InitializeComponent has to run before the icon is set and before the handlers are
    /// attached, because the controls do not exist until then.
    /// </summary>
    public FrmAjoutMission01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
    {
      ArgumentsDAO = myArgumentsDAO;
      ClassesDAO = myClassesDAO;
      RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
      Comptes01 = new BillingDAO.Others.Comptes01(ArgumentsDAO, ClassesDAO);
      // This helper receives only the DatasCopyFilesOdbcVALBEDOR member of the arguments, not the
      // whole object.
      AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
      clsForDataComboTypeProdSelProd = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
      clsForDataComboMissionSelMis = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
      clsForDataComboCollaborateurMission = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
      clsForDataComboResponsableMission = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
      InitializeComponent();
      Icon = EnumResources.copieTableSqlSvr;
            FormClosed += new FormClosedEventHandler(FrmAjoutMission01_FormClosed);
            Load += new EventHandler(FrmAjoutMission01_Load);
            // Handlers are attached in code after InitializeComponent, so any selection changes
            // made inside InitializeComponent itself do not reach them.
            dbcCodeLibelleMissionSelMis.SelectedValueChanged += new EventHandler(dbcCodeLibelleMissionSelMis_SelectedValueChanged);
            dbcModeleMission.SelectedValueChanged += new EventHandler(dbcModeleMission_SelectedValueChanged);
            dbcTypeBudgetMission.SelectedValueChanged += new EventHandler(dbcTypeBudgetMission_SelectedValueChanged);
            cmdAnnuler.Click += new EventHandler(cmdAnnuler_Click);
            // Validating handlers run when focus leaves the control, and setting Cancel on the
            // event keeps focus in the field.
            txtLibelleMissionMission.Validating += new System.ComponentModel.CancelEventHandler(txtLibelleMission_Validating);
            cmdValider.Click += new EventHandler(cmdValider_Click);
            dbcDelaiReglement.SelectedValueChanged += new EventHandler(dbcDelaiReglement_SelectedValueChanged);
            // Each of the seven settlement-date option buttons has its own CheckedChanged handler.
            // Unchecking one button in a group also raises CheckedChanged on it, so one click can
            // fire two of these handlers.
            optDateRgltDateDeFacture.CheckedChanged += new EventHandler(optDateRgltDateDeFacture_CheckedChanged);
            optDateRgltDeCeMois.CheckedChanged += new EventHandler(optDateRgltDeCeMois_CheckedChanged);
            optDateRgltFinDeMois.CheckedChanged += new EventHandler(optDateRgltFinDeMois_CheckedChanged);
            optDateRgltIndefini.CheckedChanged += new EventHandler(optDateRgltIndefini_CheckedChanged);
            optDateRgltMoisSuivant.CheckedChanged += new EventHandler(optDateRgltMoisSuivant_CheckedChanged);
            optDateRgltMoisSuivant10.CheckedChanged += new EventHandler(optDateRgltMoisSuivant10_CheckedChanged);
            optDateRgltMoisSuivant20.CheckedChanged += new EventHandler(optDateRgltMoisSuivant20_CheckedChanged);
            txtJourDateReglement.Validating += new System.ComponentModel.CancelEventHandler(txtJourDateReglement_Validating);
            txtJourFacturation.Validating += new System.ComponentModel.CancelEventHandler(txtJourFacturation_Validating);
            dbcTypeEcheance.SelectedValueChanged += new EventHandler(dbcTypeEcheance_SelectedValueChanged);
            cmdModifDatesDebFin.MouseHover += new EventHandler(cmdModifDatesDebFin_MouseHover);
            cmdModifDatesDebFin.Click += new EventHandler(cmdModifDatesDebFin_Click);
            chkDossierArchiveOnMission.CheckStateChanged += new EventHandler(chkDossierArchive_CheckStateChanged);
            chkSeuilFacturation.CheckStateChanged += new EventHandler(chkSeuilFacturation_CheckStateChanged);
            cmdChoixCompteClient.Click += new EventHandler(cmdChoixCompteClient_Click);
            cmdChoixCompteVenteParDefaut.Click += new EventHandler(cmdChoixCompteVenteParDefaut_Click);
            cmdChoixCompteAuxiliaireFD.Click += new EventHandler(cmdChoixCompteAuxiliaireFD_Click);
            cmdChoixDossierProprietaire.Click += new EventHandler(cmdChoixDossierProprietaire_Click);
            txtAdresseEmailEnvoiFactureMission.Validating += new System.ComponentModel.CancelEventHandler(txtAdresseEmailEnvoiFacture_Validating);
    }

    /// <summary>
    /// The strArgArg parameter is not read; the method simply returns gszCodeGroupeFacturation.
    /// </summary>
    private string szRenvCodeGroupeFacturationFrm(
      BillingDAO.ConstantsTypes.StruArg strArgArg)
    {
      return gszCodeGroupeFacturation;
    }

    /// <summary>
    /// As with the group code, the argument is ignored and gszCodeEntite is returned unchanged.
    /// </summary>
    private string szRenvCodeEntiteFrm(
      BillingDAO.ConstantsTypes.StruArg strArgArg)
    {
      return gszCodeEntite;
    }

    private string szRenvCodeDossierFrm()
    {
      return gvszCodeDossier;
    }

    /// <summary>
    /// Fills the caller's structure through the ref parameter with the context codes, the default
    /// accounts currently held in the fields, and references to the settlement controls.
    /// </summary>
    private void AffecterDatasToStruRecondMissionAfterInitializeFrm(
      ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg)
    {
      strRecondMissionArg.strArg = ArgumentsDAO.strArg;
      // The entity, dossier and group codes come from the public fields through the accessors, so
      // they have to be set before this runs.
      strRecondMissionArg.szCodeEntiteFrm = this.szRenvCodeEntiteFrm(ArgumentsDAO.strArg);
      strRecondMissionArg.szCodeDossierFrm = this.szRenvCodeDossierFrm();
      strRecondMissionArg.szCodeGroupeFrm = this.szRenvCodeGroupeFacturationFrm(ArgumentsDAO.strArg);
      strRecondMissionArg.strModifyMission.szCodeModeleFrm = gszCodeModele;
      strRecondMissionArg.strModifyMission.bAvecChoixModeleMissionFrm = gbAvecChoixModeleMission;
      strRecondMissionArg.strModifyMission.clsDatasExeCpt01 = gClsDatasExeCpt01;
      // These values are copied from the fields as they stand at this moment. If
      // RensTxtCompteClientWithTableComptesFrm has not run, or its lookups failed, the tiers and
      // FD entries are null.
      strRecondMissionArg.strModifyMission.szCompteVenteParDefautCompte = gszCompteVenteParDefautCompte;
      strRecondMissionArg.strModifyMission.szCompteVenteParDefautSectAna = gszCompteVenteParDefautSectAna;
      strRecondMissionArg.strModifyMission.szCompteTiersParDefautCompte = gszCompteTiersParDefautCompte;
      strRecondMissionArg.strModifyMission.szCompteTiersParDefautSectAna = gszCompteTiersParDefautSectAna;
      strRecondMissionArg.strModifyMission.szCompteAuxFDParDefautCompte = gszCompteAuxFDParDefautCompte;
      strRecondMissionArg.strModifyMission.szCompteAuxFDParDefautSectAna = gszCompteAuxFDParDefautSectAna;
      strRecondMissionArg.strModifyMission.bColumnCodeSectAnaVisible = gbColumnCodeSectAnaVisibleFrm;
      // Marks the settlement data as coming from a mission rather than from an invoice.
      strRecondMissionArg.strDateDelaiRglt.bDatasFromMission = true;
      strRecondMissionArg.strDateDelaiRglt.vDatePeriodeFin = gvDateCurrentMonthVpdFrm;
      // The controls themselves are stored, not their values, so the code that receives the
      // structure reads the user's current entries and can change them.
      strRecondMissionArg.strDateDelaiRglt.dbcInformationsBancairesMission = dbcInformationsBancairesMission;
      strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement = dbcDelaiReglement;
      strRecondMissionArg.strDateDelaiRglt.dbcModeReglement = dbcModeReglement;
      strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance = dbcTypeEcheance;
      strRecondMissionArg.strDateDelaiRglt.txtJourDateReglement = txtJourDateReglement;
      strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle = txtSemainesJoursIntervalle;
      strRecondMissionArg.strDateDelaiRglt.txtNombreEcheances = txtNombreEcheances;
      strRecondMissionArg.strDateDelaiRglt.txtJourFacturation = txtJourFacturation;
      // This form has no invoice-date or due-date boxes, so code using these two members has to
      // accept null.
      strRecondMissionArg.strDateDelaiRglt.txtFacDateFacture = null;
      strRecondMissionArg.strDateDelaiRglt.txtFacDateEcheance = null;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant20 = optDateRgltMoisSuivant20;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant10 = optDateRgltMoisSuivant10;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltIndefini = optDateRgltIndefini;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltDateDeFacture = optDateRgltDateDeFacture;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltDeCeMois = optDateRgltDeCeMois;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant = optDateRgltMoisSuivant;
      strRecondMissionArg.strDateDelaiRglt.optDateRgltFinDeMois = optDateRgltFinDeMois;
      // Called last, after strArg and every other member have been assigned.
      strRecondMissionArg.SetCodePaysAndDecimalesForMonnaie();
    }

    /// <summary>
    /// Clears the two state flags and closes ObjetConnection through the shared library.
    /// </summary>
    private void FrmAjoutMission01_FormClosed(object sender, FormClosedEventArgs e)
    {
      gbTestZonesRgltFrm = false;
      gLoadUnLoadFrm = false;
      ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
    }

    /// <summary>
    /// Shows the owner dossier as a composed name followed by the code in brackets. For code "D01",
    /// the text is whatever szRenvChaineWith3Chaines builds from the dossier name, company name and
    /// code, followed by " (D01)". A null or empty code clears the box.
    /// </summary>
    private void AffDossierProprietaire(string szCodeDossierPptaireArg)
    {
      BillingDAO.Tables.TableDossiers strTableDossiers = new BillingDAO.Tables.TableDossiers();
      // Strings.Len returns 0 for a null string, so null and empty codes both take the else
      // branch.
      if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeDossierPptaireArg)) > 0)
      {
                strTableDossiers.vszDosCodeDossier = szCodeDossierPptaireArg;
                // The boolean result of the lookup is not checked. The text is built from whatever
                // name fields strTableDossiers holds afterwards, and the code in brackets is
                // always shown.
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, strTableDossiers);
                txtDossierProprietaireMission.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strTableDossiers.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strTableDossiers.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(szCodeDossierPptaireArg)) + Strings.Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(szCodeDossierPptaireArg) + ")";
      }
      else
                txtDossierProprietaireMission.Text = "";
    }

    /// <summary>
    /// Same pattern as AffDossierProprietaire, but for the dossier's responsible collaborator. The
    /// text is built from two parts (name and code), followed by the code in brackets.
    /// </summary>
    private void AffResponsableDossier(string szCodeRspDossierArg)
    {
      BillingDAO.Tables.TableCollaborateurs strCollaborateurs = new BillingDAO.Tables.TableCollaborateurs();
      if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeRspDossierArg)) > 0)
      {
                strCollaborateurs.vszColCodeCollabo = szCodeRspDossierArg;
                // As above, the lookup result is ignored, and the box shows the code even if no
                // collaborator record is found.
                ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(ArgumentsDAO.strArg, strCollaborateurs);
                txtResponsableDossierMission.Text = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(strCollaborateurs.vszColNomCollabo), ClassesDAO.CopyLibrary.szNullVide(szCodeRspDossierArg)) + Strings.Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(szCodeRspDossierArg) + ")";
      }
      else
                txtResponsableDossierMission.Text = "";
    }

    /// <summary>
    /// Looks up the dossier-mail record by the dossier's record number (vlDosNoEnreg). It shows
    /// that record's invoice e-mail address when it is non-empty, and otherwise falls back to the
    /// dossier's general e-mail address.
    /// </summary>
    private void AffAdresseEmail(ref BillingDAO.Tables.TableDossiers strDosArg)
    {
      BillingDAO.Tables.TableDossierMail strDossierMail = new BillingDAO.Tables.TableDossierMail();
      strDossierMail.vlDmaNoEnregDos = strDosArg.vlDosNoEnreg;
      ClassesDAO.RechEnregTables.bRechEnregTableDossierMail(ArgumentsDAO.strArg, strDossierMail);
      // An invoice address that is empty, or null after szNullVide, counts as missing, so the
      // general address is used.
      if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strDossierMail.vszDmaAdresseEmailFacture)) > 0)
                txtAdresseEmailEnvoiFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(strDossierMail.vszDmaAdresseEmailFacture);
      else
                txtAdresseEmailEnvoiFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosEmail);
    }

    /// <summary>
    /// Runs two account lookups within the entity's dossier: first the client account
    /// (vszDccCompte), then the auxiliary FD account (vszDccCompteForFD). For each one, success
    /// formats the text box and records the account and its analytic section in the default fields;
    /// failure blanks the box and nulls both fields.
    /// </summary>
    private void RensTxtCompteClientWithTableComptesFrm(
      ref BillingDAO.Tables.TableDossierCompteClient strDccArg)
    {
      BillingDAO.Tables.TableDossiers strTableDossiers = new BillingDAO.Tables.TableDossiers();
      BillingDAO.Tables.TableComptes strTableComptes = new BillingDAO.Tables.TableComptes();
            // Accounts are searched under the entity code, not under gvszCodeDossier.
            strTableDossiers.vszDosCodeDossier = szRenvCodeEntiteFrm(ArgumentsDAO.strArg);
            strTableComptes.vszCptCompte = strDccArg.vszDccCompte;
      if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(ArgumentsDAO.strArg, strTableComptes, strTableDossiers))
      {
                // The account stored is the one taken from the lookup result, while the analytic
                // section is taken from the dossier-client record.
                gszCompteTiersParDefautCompte = strTableComptes.vszCptCompte;
                gszCompteTiersParDefautSectAna = strDccArg.vszDccCodeSectionAnalytique;
                txtCompteClientMission.Text = Comptes01.szFormateCompteCodLibForTextBoxWithTableComptes(ref strTableComptes, strDccArg.vszDccCodeSectionAnalytique);
      }
      else
      {
                gszCompteTiersParDefautCompte = null;
                gszCompteTiersParDefautSectAna = null;
                txtCompteClientMission.Text = "";
      }
      // The same two record objects are reused for the second lookup. Both search keys are
      // assigned again, so any value the first lookup left in vszCptCompte is overwritten.
      strTableDossiers.vszDosCodeDossier = szRenvCodeEntiteFrm(ArgumentsDAO.strArg);
      strTableComptes.vszCptCompte = strDccArg.vszDccCompteForFD;
      if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(ArgumentsDAO.strArg, strTableComptes, strTableDossiers))
      {
                // The formatting call receives the FD analytic section, not the client one, so
                // each box shows the section that belongs to its own account.
                txtCompteAuxiliaireFDMission.Text = Comptes01.szFormateCompteCodLibForTextBoxWithTableComptes(ref strTableComptes, strDccArg.vszDccCodeSectionAnalytiqueForFD);
                gszCompteAuxFDParDefautCompte = strTableComptes.vszCptCompte;
                gszCompteAuxFDParDefautSectAna = strDccArg.vszDccCodeSectionAnalytiqueForFD;
      }
      else
      {
                txtCompteAuxiliaireFDMission.Text = "";
                gszCompteAuxFDParDefautCompte = null;
                gszCompteAuxFDParDefautSectAna = null;
      }
    }
  }
}
