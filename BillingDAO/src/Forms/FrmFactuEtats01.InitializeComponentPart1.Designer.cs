namespace BillingDAO.Forms
{
    public partial class FrmFactuEtats01 : System.Windows.Forms.Form
    {
        private void InitializeComponentPart1()
        {
            dbcZoneLibre03 = new System.Windows.Forms.ComboBox();
            dbcCodeProduitFin = new System.Windows.Forms.ComboBox();
            Label15 = new System.Windows.Forms.Label();
            dbcCodeProduitDebut = new System.Windows.Forms.ComboBox();
            dbcCodeProduitUn = new System.Windows.Forms.ComboBox();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            optChoixCodeProduitDebutFin = new System.Windows.Forms.RadioButton();
            optChoixCodeProduitUn = new System.Windows.Forms.RadioButton();
            optChoixCodeProduitTous = new System.Windows.Forms.RadioButton();
            cmdAideZonesLibresII = new System.Windows.Forms.Button();
            lblDbcZoneLibre40 = new System.Windows.Forms.Label();
            dbcZoneLibre40 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre39 = new System.Windows.Forms.Label();
            dbcZoneLibre39 = new System.Windows.Forms.ComboBox();
            tabPageProduits = new System.Windows.Forms.TabPage();
            Label31 = new System.Windows.Forms.Label();
            lblDbcZoneLibre38 = new System.Windows.Forms.Label();
            dbcZoneLibre38 = new System.Windows.Forms.ComboBox();
            tabPageZonesLibresII = new System.Windows.Forms.TabPage();
            lblDbcZoneLibre37 = new System.Windows.Forms.Label();
            dbcZoneLibre37 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre36 = new System.Windows.Forms.Label();
            dbcZoneLibre36 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre35 = new System.Windows.Forms.Label();
            dbcZoneLibre35 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre34 = new System.Windows.Forms.Label();
            dbcZoneLibre34 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre33 = new System.Windows.Forms.Label();
            dbcZoneLibre33 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre32 = new System.Windows.Forms.Label();
            dbcZoneLibre32 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre31 = new System.Windows.Forms.Label();
            dbcZoneLibre31 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre30 = new System.Windows.Forms.Label();
            dbcZoneLibre30 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre29 = new System.Windows.Forms.Label();
            dbcZoneLibre29 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre28 = new System.Windows.Forms.Label();
            dbcZoneLibre28 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre27 = new System.Windows.Forms.Label();
            dbcZoneLibre27 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre26 = new System.Windows.Forms.Label();
            dbcZoneLibre26 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre25 = new System.Windows.Forms.Label();
            dbcZoneLibre25 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre24 = new System.Windows.Forms.Label();
            dbcZoneLibre24 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre23 = new System.Windows.Forms.Label();
            dbcZoneLibre23 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre22 = new System.Windows.Forms.Label();
            dbcZoneLibre22 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre21 = new System.Windows.Forms.Label();
            dbcZoneLibre21 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre02 = new System.Windows.Forms.Label();
            dbcZoneLibre02 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre01 = new System.Windows.Forms.Label();
            dbcZoneLibre01 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre03 = new System.Windows.Forms.Label();
            optEtatCompFactuComptaTriNomDossier = new System.Windows.Forms.RadioButton();
            Label35 = new System.Windows.Forms.Label();
            Label34 = new System.Windows.Forms.Label();
            dbcEvtActPrioriteEvt = new System.Windows.Forms.ComboBox();
            Label32 = new System.Windows.Forms.Label();
            dbcEvtActSensEvt = new System.Windows.Forms.ComboBox();
            Label16 = new System.Windows.Forms.Label();
            dbcEvtActCategoryAct = new System.Windows.Forms.ComboBox();
            txtEvtActTexteLibreAct = new System.Windows.Forms.TextBox();
            Label36 = new System.Windows.Forms.Label();
            Label38 = new System.Windows.Forms.Label();
            dbcEvtActActiviteEvt = new System.Windows.Forms.ComboBox();
            txtEvtActTexteLibreEvt = new System.Windows.Forms.TextBox();
            dbcEvtActActiviteAct = new System.Windows.Forms.ComboBox();
            grpEvtActDatasEvenements = new System.Windows.Forms.GroupBox();
            Label33 = new System.Windows.Forms.Label();
            dbcEvtActStatutEvt = new System.Windows.Forms.ComboBox();
            ebcEvtActCategoryAct = new System.Windows.Forms.GroupBox();
            optEvtActBudgPlannToutes = new System.Windows.Forms.RadioButton();
            optEvtActBudgPlannNonFaites = new System.Windows.Forms.RadioButton();
            optEvtActBudgPlannFaites = new System.Windows.Forms.RadioButton();
            grpEvtActBudgPlannFaitNonFait = new System.Windows.Forms.GroupBox();
            tabPageEvtAct = new System.Windows.Forms.TabPage();
            dbcCodeEntiteEvtAct = new System.Windows.Forms.ComboBox();
            Label30 = new System.Windows.Forms.Label();
            grpSelectDatasEvtAct = new System.Windows.Forms.GroupBox();
            chkEvtActEvenements = new System.Windows.Forms.CheckBox();
            chkEvtActActivites = new System.Windows.Forms.CheckBox();
            chkEvtActBudgetsPlannings = new System.Windows.Forms.CheckBox();
            chkEvtActTempsPasses = new System.Windows.Forms.CheckBox();
            Label29 = new System.Windows.Forms.Label();
            grpEvtActContactCollabor = new System.Windows.Forms.GroupBox();
            lblDbcEvtActResponsableEquipe = new System.Windows.Forms.Label();
            dbcEvtActResponsableEquipe = new System.Windows.Forms.ComboBox();
            lblDbcCodeCollaboConcerneEvtAct = new System.Windows.Forms.Label();
            dbcCodeCollaboConcerneEvtAct = new System.Windows.Forms.ComboBox();
            Label27 = new System.Windows.Forms.Label();
            dbcCodeCollaboEmetteurEvtAct = new System.Windows.Forms.ComboBox();
            Label28 = new System.Windows.Forms.Label();
            dbcEvtActContactId = new System.Windows.Forms.ComboBox();
            lblTexteExplicatifForDatesEvtAct = new System.Windows.Forms.Label();
            Label18 = new System.Windows.Forms.Label();
            txtDateFinEvtAct = new System.Windows.Forms.MaskedTextBox();
            Label26 = new System.Windows.Forms.Label();
            grpEvtActStatutArchiveCollaborConcerne = new System.Windows.Forms.GroupBox();
            optStatutArchCollEvtActConcTous = new System.Windows.Forms.RadioButton();
            optStatutArchCollEvtActConcArchive = new System.Windows.Forms.RadioButton();
            optStatutArchCollEvtActConcNonArchive = new System.Windows.Forms.RadioButton();
            txtDateDebutEvtAct = new System.Windows.Forms.MaskedTextBox();
            cmdAideEtatEvtAct = new System.Windows.Forms.Button();
            lblDbcZoneLibre19 = new System.Windows.Forms.Label();
            dbcZoneLibre19 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre18 = new System.Windows.Forms.Label();
            dbcZoneLibre18 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre17 = new System.Windows.Forms.Label();
            dbcZoneLibre17 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre16 = new System.Windows.Forms.Label();
            dbcZoneLibre16 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre15 = new System.Windows.Forms.Label();
            dbcZoneLibre15 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre14 = new System.Windows.Forms.Label();
            dbcZoneLibre14 = new System.Windows.Forms.ComboBox();
            cmdAideGrpFactVerrFacturePHF = new System.Windows.Forms.Button();
            optFactFacturesComptabiliseesSans = new System.Windows.Forms.RadioButton();
            optFactFacturesComptabiliseesAvec = new System.Windows.Forms.RadioButton();
            grpFactFacturesComptabilisees = new System.Windows.Forms.GroupBox();
            optFactFacturesImprimeesSans = new System.Windows.Forms.RadioButton();
            optFactFacturesImprimeesAvec = new System.Windows.Forms.RadioButton();
            grpFactFactures = new System.Windows.Forms.GroupBox();
            cmdAideGrpFactFactures = new System.Windows.Forms.Button();
            optFactFacturesSans = new System.Windows.Forms.RadioButton();
            optFactFacturesAvec = new System.Windows.Forms.RadioButton();
            grpFactFacturesImprimees = new System.Windows.Forms.GroupBox();
            grpFactVerrFacturePHF = new System.Windows.Forms.GroupBox();
            optFactVerrFacturePHFTous = new System.Windows.Forms.RadioButton();
            optFactVerrFacturePHFVerrouille = new System.Windows.Forms.RadioButton();
            optFactVerrFacturePHFNonVerrouille = new System.Windows.Forms.RadioButton();
            dbcZoneLibre20 = new System.Windows.Forms.ComboBox();
            tabPageZonesLibresI = new System.Windows.Forms.TabPage();
            cmdAideZonesLibresI = new System.Windows.Forms.Button();
            lblDbcZoneLibre20 = new System.Windows.Forms.Label();
            lblDbcZoneLibre13 = new System.Windows.Forms.Label();
            dbcZoneLibre13 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre12 = new System.Windows.Forms.Label();
            dbcZoneLibre12 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre11 = new System.Windows.Forms.Label();
            dbcZoneLibre11 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre10 = new System.Windows.Forms.Label();
            dbcZoneLibre10 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre09 = new System.Windows.Forms.Label();
            dbcZoneLibre09 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre08 = new System.Windows.Forms.Label();
            dbcZoneLibre08 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre07 = new System.Windows.Forms.Label();
            dbcZoneLibre07 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre06 = new System.Windows.Forms.Label();
            dbcZoneLibre06 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre05 = new System.Windows.Forms.Label();
            dbcZoneLibre05 = new System.Windows.Forms.ComboBox();
            lblDbcZoneLibre04 = new System.Windows.Forms.Label();
            dbcZoneLibre04 = new System.Windows.Forms.ComboBox();
            Label12 = new System.Windows.Forms.Label();
            dbcContFamilleRole = new System.Windows.Forms.ComboBox();
            dbcContCollabMission = new System.Windows.Forms.ComboBox();
            chkContAnnuaireInterne = new System.Windows.Forms.CheckBox();
            chkContContacts = new System.Windows.Forms.CheckBox();
            chkContPublics = new System.Windows.Forms.CheckBox();
            chkContPersonnels = new System.Windows.Forms.CheckBox();
            Label48 = new System.Windows.Forms.Label();
            optStatutArchCollContConcTous = new System.Windows.Forms.RadioButton();
            optStatutArchCollContConcArchive = new System.Windows.Forms.RadioButton();
            optStatutArchCollContConcNonArchive = new System.Windows.Forms.RadioButton();
            Label49 = new System.Windows.Forms.Label();
            tabPageContacts = new System.Windows.Forms.TabPage();
            lblTexteExplicatifForDatesContacts = new System.Windows.Forms.Label();
            grpContStatutCollabConcerne = new System.Windows.Forms.GroupBox();
            grpContTypeContact = new System.Windows.Forms.GroupBox();
            grpContactsSelectDatas = new System.Windows.Forms.GroupBox();
            Label57 = new System.Windows.Forms.Label();
            dbcContRspMission = new System.Windows.Forms.ComboBox();
            Label50 = new System.Windows.Forms.Label();
            dbcCodeEntiteContacts = new System.Windows.Forms.ComboBox();
            Label51 = new System.Windows.Forms.Label();
            dbcContRole = new System.Windows.Forms.ComboBox();
            Label52 = new System.Windows.Forms.Label();
            dbcContCategorie = new System.Windows.Forms.ComboBox();
            Label53 = new System.Windows.Forms.Label();
            dbcCodeCollaboConcerneCont = new System.Windows.Forms.ComboBox();
            cmdAideEtatCont = new System.Windows.Forms.Button();
            dbcCodeEntiteOlg = new System.Windows.Forms.ComboBox();
            Label39 = new System.Windows.Forms.Label();
            cmdAideEtatOlg = new System.Windows.Forms.Button();
            Label55 = new System.Windows.Forms.Label();
            Label41 = new System.Windows.Forms.Label();
            txtDateFinOlg = new System.Windows.Forms.MaskedTextBox();
            dbcOlgCollabMission = new System.Windows.Forms.ComboBox();
            Label56 = new System.Windows.Forms.Label();
            dbcOlgRspMission = new System.Windows.Forms.ComboBox();
            Label42 = new System.Windows.Forms.Label();
            Label47 = new System.Windows.Forms.Label();
            dbcOlgDestinataireOblig = new System.Windows.Forms.ComboBox();
            lblTexteExplicatifForDatesOlg = new System.Windows.Forms.Label();
            txtDateDebutOlg = new System.Windows.Forms.MaskedTextBox();
            chkEtatCompFactuComptaDiffOnly = new System.Windows.Forms.CheckBox();
            optEtatCompFactuComptaTriNoDateFacture = new System.Windows.Forms.RadioButton();
            optEtatCompFactuComptaTriRaisonSocialeDossier = new System.Windows.Forms.RadioButton();
            optEtatCompFactuComptaTriDateNoFacture = new System.Windows.Forms.RadioButton();
            grpEtatCompFactuComptaTri = new System.Windows.Forms.GroupBox();
            grpEtatCompFactuCompta = new System.Windows.Forms.GroupBox();
            optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees = new System.Windows.Forms.RadioButton();
            optEtatCPTAGrdLivCliChoixEcrAvecEcrituresLettrees = new System.Windows.Forms.RadioButton();
            chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN = new System.Windows.Forms.CheckBox();
            grpEtatCPTAGrdLivCliChoixEcr = new System.Windows.Forms.GroupBox();
            tabPageValoriserBudgets = new System.Windows.Forms.TabPage();
            grpValorisationBudget = new System.Windows.Forms.GroupBox();
            optValorPriberelDepuisBudgetsTemps = new System.Windows.Forms.RadioButton();
            optValorPriberelDepuisPlanFact = new System.Windows.Forms.RadioButton();
            optValorPriberelDepuisDP = new System.Windows.Forms.RadioButton();
            grpEtatCPTAGrandLivreClient = new System.Windows.Forms.GroupBox();
            optEtatPerfCollTypePourcProrataNbreHeures = new System.Windows.Forms.RadioButton();
            optEtatPerfCollTypePourcProrataPxRevient = new System.Windows.Forms.RadioButton();
            grpEtatPerfCollTypePourcentage = new System.Windows.Forms.GroupBox();
            grpEtatPerformancesCollaborateurs = new System.Windows.Forms.GroupBox();
            tabPageAutre = new System.Windows.Forms.TabPage();
            lblDbcOlgRspEquipe = new System.Windows.Forms.Label();
            dbcOlgRspEquipe = new System.Windows.Forms.ComboBox();
            tabPageOlg = new System.Windows.Forms.TabPage();
            grpOlgTenueOlg = new System.Windows.Forms.GroupBox();
            optOlgTenueToutes = new System.Windows.Forms.RadioButton();
            optOlgTenueParClient = new System.Windows.Forms.RadioButton();
            optOlgTenueParCabinet = new System.Windows.Forms.RadioButton();
            grpOlgStatutOlg = new System.Windows.Forms.GroupBox();
            optOlgStatutToutes = new System.Windows.Forms.RadioButton();
            optOlgStatutNonFaite = new System.Windows.Forms.RadioButton();
            optOlgStatutFaite = new System.Windows.Forms.RadioButton();
            grpOlgPeriodicite = new System.Windows.Forms.GroupBox();
            optOlgPeriodToutes = new System.Windows.Forms.RadioButton();
            optOlgPeriodPonctuelle = new System.Windows.Forms.RadioButton();
            optOlgPeriodAnnuelle = new System.Windows.Forms.RadioButton();
            optOlgPeriodSemestrielle = new System.Windows.Forms.RadioButton();
            optOlgPeriodTrimestrielle = new System.Windows.Forms.RadioButton();
            optOlgPeriodBimestrielle = new System.Windows.Forms.RadioButton();
            optOlgPeriodMensuelle = new System.Windows.Forms.RadioButton();
            grpStatutArchiveCollaborOlgPrevu = new System.Windows.Forms.GroupBox();
            optStatutArchCollOlgPrevuTous = new System.Windows.Forms.RadioButton();
            optStatutArchCollOlgPrevuArchive = new System.Windows.Forms.RadioButton();
            optStatutArchCollOlgPrevuNonArchive = new System.Windows.Forms.RadioButton();
            grpSelectionCatOlg = new System.Windows.Forms.GroupBox();
            chkOlgSocialesTNS = new System.Windows.Forms.CheckBox();
            chkOlgMemoPersonnel = new System.Windows.Forms.CheckBox();
            chkOlgComptables = new System.Windows.Forms.CheckBox();
            chkOlgFiscales = new System.Windows.Forms.CheckBox();
            chkOlgJuridiques = new System.Windows.Forms.CheckBox();
            chkOlgSociales = new System.Windows.Forms.CheckBox();
            Label46 = new System.Windows.Forms.Label();
            grpSelectDatasOlg = new System.Windows.Forms.GroupBox();
            Label43 = new System.Windows.Forms.Label();
            dbcOlgActivite = new System.Windows.Forms.ComboBox();
            Label44 = new System.Windows.Forms.Label();
            dbcOlgObligationLegale = new System.Windows.Forms.ComboBox();
            Label45 = new System.Windows.Forms.Label();
            dbcCodeCollaboPrevuOlg = new System.Windows.Forms.ComboBox();
            dbcCodeMissionFin = new System.Windows.Forms.ComboBox();
            dbcCodeMillesimeFin = new System.Windows.Forms.ComboBox();
            Label4 = new System.Windows.Forms.Label();
            dbcCodeMillesimeDebut = new System.Windows.Forms.ComboBox();
            dbcCodeMillesimeUn = new System.Windows.Forms.ComboBox();
            optChoixCodeMillesimeDebutFin = new System.Windows.Forms.RadioButton();
            Label1 = new System.Windows.Forms.Label();
            dbcCodeMissionDebut = new System.Windows.Forms.ComboBox();
            dbcCodeMissionUn = new System.Windows.Forms.ComboBox();
            optChoixCodeMissionUn = new System.Windows.Forms.RadioButton();
            optChoixCodeMissionTous = new System.Windows.Forms.RadioButton();
            lblDbcCodeEntitePrincip01 = new System.Windows.Forms.Label();
            SplitContainer1 = new System.Windows.Forms.SplitContainer();
            trvEtatsPriberel = new System.Windows.Forms.TreeView();
            panelAttributs = new System.Windows.Forms.Panel();
            TabControlAttributs = new System.Windows.Forms.TabControl();
            tabPageCriteresPrincipaux = new System.Windows.Forms.TabPage();
            grpDateDebFin01Princip = new System.Windows.Forms.GroupBox();
            txtDateFin01Princip = new System.Windows.Forms.MaskedTextBox();
            txtDateDebut01Princip = new System.Windows.Forms.MaskedTextBox();
            lblTxtDateDebut01Princip = new System.Windows.Forms.Label();
            lblTxtDateFin01Princip = new System.Windows.Forms.Label();
            grpDateDebFin02Princip = new System.Windows.Forms.GroupBox();
            txtDateDebut02Princip = new System.Windows.Forms.MaskedTextBox();
            Label37 = new System.Windows.Forms.Label();
            Label40 = new System.Windows.Forms.Label();
            txtDateFin02Princip = new System.Windows.Forms.MaskedTextBox();
            lblTexteExplicatifForDatesPrincip = new System.Windows.Forms.Label();
            cmdAideEtatPrincip = new System.Windows.Forms.Button();
            grpSelectionMission = new System.Windows.Forms.GroupBox();
            dbcCodeEntitePrincip02 = new System.Windows.Forms.ComboBox();
            lblDbcCodeEntitePrincip02 = new System.Windows.Forms.Label();
            grpStatutGroupeFacturation = new System.Windows.Forms.GroupBox();
            optStatutArchGrpFactTous = new System.Windows.Forms.RadioButton();
            optStatutArchGrpFactArchive = new System.Windows.Forms.RadioButton();
            optStatutArchGrpFactNonArchive = new System.Windows.Forms.RadioButton();
            grpChoixCodeGroupeFacturation = new System.Windows.Forms.GroupBox();
            dbcCodeGroupeFacturationFin = new System.Windows.Forms.ComboBox();
            Label14 = new System.Windows.Forms.Label();
            dbcCodeGroupeFacturationDebut = new System.Windows.Forms.ComboBox();
            dbcCodeGroupeFacturationUn = new System.Windows.Forms.ComboBox();
            optChoixCodeGroupeFacturationDebutFin = new System.Windows.Forms.RadioButton();
            optChoixCodeGroupeFacturationUn = new System.Windows.Forms.RadioButton();
            optChoixCodeGroupeFacturationTous = new System.Windows.Forms.RadioButton();
            grpChoixCodeMillesime = new System.Windows.Forms.GroupBox();
            optChoixCodeMillesimeUn = new System.Windows.Forms.RadioButton();
            optChoixCodeMllesimeTous = new System.Windows.Forms.RadioButton();
            grpChoixCodeMission = new System.Windows.Forms.GroupBox();
            optChoixCodeMissionDebutFin = new System.Windows.Forms.RadioButton();
            dbcCodeEntitePrincip01 = new System.Windows.Forms.ComboBox();
            tabPageDossiers = new System.Windows.Forms.TabPage();
            grpDossierCabinet = new System.Windows.Forms.GroupBox();
            optDossierCabinetDatasSans = new System.Windows.Forms.RadioButton();
            optDossierCabinetDatasAvec = new System.Windows.Forms.RadioButton();
            grpDossierProprietaire = new System.Windows.Forms.GroupBox();
            optDossierProprietaireNon = new System.Windows.Forms.RadioButton();
            optDossierProprietaireOui = new System.Windows.Forms.RadioButton();
            grpChoixCodeDossier = new System.Windows.Forms.GroupBox();
            dbcCodeDossierFin = new System.Windows.Forms.ComboBox();
            Label25 = new System.Windows.Forms.Label();
            dbcCodeDossierDebut = new System.Windows.Forms.ComboBox();
            dbcCodeDossierUn = new System.Windows.Forms.ComboBox();
            optChoixCodeDossierDebutFin = new System.Windows.Forms.RadioButton();
            optChoixCodeDossierUn = new System.Windows.Forms.RadioButton();
            optChoixCodeDossierTous = new System.Windows.Forms.RadioButton();
            grpCollabAffDossiers = new System.Windows.Forms.GroupBox();
            dbcDosResponsableDossierOld = new System.Windows.Forms.ComboBox();
            Label17 = new System.Windows.Forms.Label();
            dbcDosExpertComptable = new System.Windows.Forms.ComboBox();
            Label10 = new System.Windows.Forms.Label();
            grpOtherDatasDossiers = new System.Windows.Forms.GroupBox();
            Label23 = new System.Windows.Forms.Label();
            dbcDosInterlocuteurDossier = new System.Windows.Forms.ComboBox();
            Label24 = new System.Windows.Forms.Label();
            dbcDosResponsableEntreprise = new System.Windows.Forms.ComboBox();
            Label13 = new System.Windows.Forms.Label();
            dbcDosGroupeDossier = new System.Windows.Forms.ComboBox();
            Label20 = new System.Windows.Forms.Label();
            dbcDosDatesCloture = new System.Windows.Forms.ComboBox();
            Label21 = new System.Windows.Forms.Label();
            dbcDosCodePostal = new System.Windows.Forms.ComboBox();
            Label22 = new System.Windows.Forms.Label();
            dbcDosVille = new System.Windows.Forms.ComboBox();
            Label6 = new System.Windows.Forms.Label();
            dbcDosRegimeFiscal = new System.Windows.Forms.ComboBox();
            Label7 = new System.Windows.Forms.Label();
            dbcDosStatutFiscal = new System.Windows.Forms.ComboBox();
            Label2 = new System.Windows.Forms.Label();
            dbcDosNafApe = new System.Windows.Forms.ComboBox();
            Label5 = new System.Windows.Forms.Label();
            dbcDosFormeJuridique = new System.Windows.Forms.ComboBox();
            grpStatutArchiveDossier = new System.Windows.Forms.GroupBox();
            optStatutArchDossTous = new System.Windows.Forms.RadioButton();
            optStatutArchDossArchive = new System.Windows.Forms.RadioButton();
            optStatutArchDossNonArchive = new System.Windows.Forms.RadioButton();
            tabPageCollaborateurs = new System.Windows.Forms.TabPage();
            grpEntiteCollaborateur = new System.Windows.Forms.GroupBox();
            lblDbcCodeEntiteCollaborateur = new System.Windows.Forms.Label();
            dbcCodeEntiteCollaborateur = new System.Windows.Forms.ComboBox();
            grpChoixCodeCollabo = new System.Windows.Forms.GroupBox();
            dbcCodeCollaboFinColl = new System.Windows.Forms.ComboBox();
            Label3 = new System.Windows.Forms.Label();
            dbcCodeCollaboDebutColl = new System.Windows.Forms.ComboBox();
            dbcCodeCollaboUnColl = new System.Windows.Forms.ComboBox();
            optChoixCodeCollaboDebutFin = new System.Windows.Forms.RadioButton();
            optChoixCodeCollaboUn = new System.Windows.Forms.RadioButton();
            optChoixCodeCollaboTous = new System.Windows.Forms.RadioButton();
            grpStatutArchiveCollaborateur = new System.Windows.Forms.GroupBox();
            optStatutArchCollTous = new System.Windows.Forms.RadioButton();
            optStatutArchCollArchive = new System.Windows.Forms.RadioButton();
            optStatutArchCollNonArchive = new System.Windows.Forms.RadioButton();
            tabPageMissions = new System.Windows.Forms.TabPage();
            grpStatutMission3Fact = new System.Windows.Forms.GroupBox();
            optStatutMissClotureeOuPas3Fact = new System.Windows.Forms.RadioButton();
            optStatutMissNonCloturee2Fact = new System.Windows.Forms.RadioButton();
            optStatutMissCloturee1Fact = new System.Windows.Forms.RadioButton();
            grpDateVerrouillageMission = new System.Windows.Forms.GroupBox();
            txtDateVerrMissInfEgale = new System.Windows.Forms.MaskedTextBox();
            Label19 = new System.Windows.Forms.Label();
            txtDateVerrMissEgale = new System.Windows.Forms.MaskedTextBox();
            txtDateVerrMissSupEgale = new System.Windows.Forms.MaskedTextBox();
            optDateVerrMissEgale = new System.Windows.Forms.RadioButton();
            optDateVerrMissSupEgaleInEgale = new System.Windows.Forms.RadioButton();
            optDateVerrMissToutes = new System.Windows.Forms.RadioButton();
            grpMissionTransfert = new System.Windows.Forms.GroupBox();
            optMissionsTransfertToutes = new System.Windows.Forms.RadioButton();
            optMissionsTransfertTransfereesOui = new System.Windows.Forms.RadioButton();
            optMissionsTransfertTransfereesNon = new System.Windows.Forms.RadioButton();
            grpCollabAffMissions = new System.Windows.Forms.GroupBox();
            dbcResponsableMission = new System.Windows.Forms.ComboBox();
            Label8 = new System.Windows.Forms.Label();
            dbcCollaborateurMission = new System.Windows.Forms.ComboBox();
            Label9 = new System.Windows.Forms.Label();
            grpDateDebutMission = new System.Windows.Forms.GroupBox();
            txtDateDebMissDateEgale = new System.Windows.Forms.MaskedTextBox();
            txtDateDebMissDateInfEgale = new System.Windows.Forms.MaskedTextBox();
            optDateDebMissDateEgale = new System.Windows.Forms.RadioButton();
            optDateDebMissDateInfEgale = new System.Windows.Forms.RadioButton();
            optDateDebMissToutes = new System.Windows.Forms.RadioButton();
            grpDateFinMission = new System.Windows.Forms.GroupBox();
            txtDateFinMissDateEgale = new System.Windows.Forms.MaskedTextBox();
            txtDateFinMissDateSupEgale = new System.Windows.Forms.MaskedTextBox();
            optDateFinMissDateEgale = new System.Windows.Forms.RadioButton();
            optDateFinMissDateSupEgale = new System.Windows.Forms.RadioButton();
            optDateFinMissToutes = new System.Windows.Forms.RadioButton();
            grpStatutMission = new System.Windows.Forms.GroupBox();
            optStatutVerrMissionNonVerrToutes = new System.Windows.Forms.RadioButton();
            optStatutVerrMissionVerr = new System.Windows.Forms.RadioButton();
            optStatutVerrMissionNonVerr = new System.Windows.Forms.RadioButton();
            tabPageLignesProductionI = new System.Windows.Forms.TabPage();
            grpLigProdDejaFacturees = new System.Windows.Forms.GroupBox();
            cmdAideGrpLigProdDejaFacturees = new System.Windows.Forms.Button();
            optLigProdDejaFactureesToutes = new System.Windows.Forms.RadioButton();
            optLigProdDejaFactureesDejaFacturees = new System.Windows.Forms.RadioButton();
            optLigProdDejaFactureesHorsDejaFacturees = new System.Windows.Forms.RadioButton();
            chkPrendreEnCompteMontantTVAPourFM = new System.Windows.Forms.CheckBox();
            grpCalcPrixRevientPerf = new System.Windows.Forms.GroupBox();
            chkCalcPrixRevientNoIfLigneNonFacturable = new System.Windows.Forms.CheckBox();
            grpChoixDataProdEtatSortie = new System.Windows.Forms.GroupBox();
            optChoixDataProdPrixRevient = new System.Windows.Forms.RadioButton();
            optChoixDataProdPrixVente = new System.Windows.Forms.RadioButton();
            optChoixDataProdNombreUnites = new System.Windows.Forms.RadioButton();
            grpEcartProdFacture = new System.Windows.Forms.GroupBox();
            txtMtEcartProdFact = new System.Windows.Forms.TextBox();
            optEcartProdFactureInf = new System.Windows.Forms.RadioButton();
            optEcartProdFactureSup = new System.Windows.Forms.RadioButton();
            optEcartProdFactureTousMontants = new System.Windows.Forms.RadioButton();
            grpLinesProdFactureesNonFacturees = new System.Windows.Forms.GroupBox();
            cmdAideGrpLinesProdFactureesNonFacturees = new System.Windows.Forms.Button();
            optLinesProdFactureesNonFacturees = new System.Windows.Forms.RadioButton();
            optLinesProdNonFacturees = new System.Windows.Forms.RadioButton();
            optLinesProdFacturees = new System.Windows.Forms.RadioButton();
            grpLinesProdFactNonFact = new System.Windows.Forms.GroupBox();
            optLinesProdFactNonFactToutes = new System.Windows.Forms.RadioButton();
            optLinesProdFactNonFactNonFacturables = new System.Windows.Forms.RadioButton();
            optLinesProdFactsNonFactHorsNonFacturables = new System.Windows.Forms.RadioButton();
            grpMontantVenteLigProd = new System.Windows.Forms.GroupBox();
            optPxVteLigProdToutes = new System.Windows.Forms.RadioButton();
            optPxVteLigProdDiffZero = new System.Windows.Forms.RadioButton();
            optPxVteLigProdEgalZero = new System.Windows.Forms.RadioButton();
            grpCategoriesProduction = new System.Windows.Forms.GroupBox();
            chkCatProdFD = new System.Windows.Forms.CheckBox();
            cmdSelectAllCatProd = new System.Windows.Forms.Button();
            chkCatProdTP = new System.Windows.Forms.CheckBox();
            chkCatProdFOAC = new System.Windows.Forms.CheckBox();
            chkCatProdBU = new System.Windows.Forms.CheckBox();
            chkCatProdFAE = new System.Windows.Forms.CheckBox();
            chkCatProdLI = new System.Windows.Forms.CheckBox();
            chkCatProdAN = new System.Windows.Forms.CheckBox();
            chkCatProdFM = new System.Windows.Forms.CheckBox();
            chkCatProdKM = new System.Windows.Forms.CheckBox();
            tabPageLignesProductionII = new System.Windows.Forms.TabPage();
            grpStatutLigneProdEnCours = new System.Windows.Forms.GroupBox();
            cmdAideGrpStatutLigneProdEnCours = new System.Windows.Forms.Button();
            chkStatLigProd01RepriseANSaisieTpsSimplifiee = new System.Windows.Forms.CheckBox();
            cmdSelectStatutLigProdEnCours = new System.Windows.Forms.Button();
            chkStatLigProd01RepriseANSaisieTPFMFD = new System.Windows.Forms.CheckBox();
            chkStatLigProd01RepriseANEnCoursFacturation = new System.Windows.Forms.CheckBox();
            chkStatLigProd01GestionEnCoursCoche = new System.Windows.Forms.CheckBox();
            chkStatLigProd01SaisieTPFMKMFD = new System.Windows.Forms.CheckBox();
            grpLignesProductionRepriseAN = new System.Windows.Forms.GroupBox();
            optLigProdRepriseANToutes = new System.Windows.Forms.RadioButton();
            optLigProdRepriseANRepriseAN = new System.Windows.Forms.RadioButton();
            optLigProdRepriseANHorsRepriseAN = new System.Windows.Forms.RadioButton();
            tabPageFacturesI = new System.Windows.Forms.TabPage();
            grpFactFacturesAcompte = new System.Windows.Forms.GroupBox();
            optFactFacturesAcompteSans = new System.Windows.Forms.RadioButton();
            optFactFacturesAcompteAvec = new System.Windows.Forms.RadioButton();
            grpFactPrlvtHorsFact = new System.Windows.Forms.GroupBox();
            optFactPrlvtHorsFactSans = new System.Windows.Forms.RadioButton();
            optFactPrlvtHorsFactAvec = new System.Windows.Forms.RadioButton();
            grpFactFacturesProjet = new System.Windows.Forms.GroupBox();
            optFactFacturesProjetSans = new System.Windows.Forms.RadioButton();
            optFactFacturesProjetAvec = new System.Windows.Forms.RadioButton();
            grpCategoriesLignesFactures = new System.Windows.Forms.GroupBox();
            chkSelFactCatRALI = new System.Windows.Forms.CheckBox();
            chkSelFactCatRABU = new System.Windows.Forms.CheckBox();
            chkSelFactCatACLI = new System.Windows.Forms.CheckBox();
            chkSelFactCatACBU = new System.Windows.Forms.CheckBox();
            cmdSelectAllCatFactures = new System.Windows.Forms.Button();
            chkSelFactCatEXTP = new System.Windows.Forms.CheckBox();
            chkSelFactCatEXFOAC = new System.Windows.Forms.CheckBox();
            chkSelFactCatRF = new System.Windows.Forms.CheckBox();
            chkSelFactCatRC = new System.Windows.Forms.CheckBox();
            chkSelFactCatPR = new System.Windows.Forms.CheckBox();
            chkSelFactCatRA = new System.Windows.Forms.CheckBox();
            chkSelFactCatFO = new System.Windows.Forms.CheckBox();
            chkSelFactCatAC = new System.Windows.Forms.CheckBox();
            chkSelFactCatTP = new System.Windows.Forms.CheckBox();
            chkSelFactCatFD = new System.Windows.Forms.CheckBox();
            chkSelFactCatRAFO = new System.Windows.Forms.CheckBox();
            chkSelFactCatACFO = new System.Windows.Forms.CheckBox();
            chkSelFactCatCO = new System.Windows.Forms.CheckBox();
            chkSelFactCatAN = new System.Windows.Forms.CheckBox();
            chkSelFactCatFOAC = new System.Windows.Forms.CheckBox();
            chkSelFactCatFM = new System.Windows.Forms.CheckBox();
            chkSelFactCatBU = new System.Windows.Forms.CheckBox();
            chkSelFactCatLI = new System.Windows.Forms.CheckBox();
            tabPageFacturesII = new System.Windows.Forms.TabPage();
            grpFactureEtatTrieSelon = new System.Windows.Forms.GroupBox();
            optFactureEtatTrieSelonNoCompteClientFacture = new System.Windows.Forms.RadioButton();
            optFactureEtatTrieSelonDateFacture = new System.Windows.Forms.RadioButton();
            optFactureEtatTrieSelonNoFacture = new System.Windows.Forms.RadioButton();
            optFactureEtatTrieSelonNomDossier = new System.Windows.Forms.RadioButton();
            optFactureEtatTrieSelonCodeDossier = new System.Windows.Forms.RadioButton();
            grpFacturesRepriseAN = new System.Windows.Forms.GroupBox();
            cmdAideGrpFacturesRepriseAN = new System.Windows.Forms.Button();
            optFacturesRepriseANToutes = new System.Windows.Forms.RadioButton();
            optFacturesRepriseANRepriseAN = new System.Windows.Forms.RadioButton();
            optFacturesRepriseANHorsRepriseAN = new System.Windows.Forms.RadioButton();
            grpFactDateEcheance = new System.Windows.Forms.GroupBox();
            txtFactDateEcheanceFin = new System.Windows.Forms.MaskedTextBox();
            txtFactDateEcheanceDebut = new System.Windows.Forms.MaskedTextBox();
            lblTxtFactDateEcheanceDebut = new System.Windows.Forms.Label();
            lblTxtFactDateEcheanceFin = new System.Windows.Forms.Label();
            dbcFactModeReglement = new System.Windows.Forms.ComboBox();
            Label11 = new System.Windows.Forms.Label();
            GroupBox1.SuspendLayout();
            tabPageProduits.SuspendLayout();
            tabPageZonesLibresII.SuspendLayout();
            grpEvtActDatasEvenements.SuspendLayout();
            ebcEvtActCategoryAct.SuspendLayout();
            grpEvtActBudgPlannFaitNonFait.SuspendLayout();
            tabPageEvtAct.SuspendLayout();
            grpSelectDatasEvtAct.SuspendLayout();
            grpEvtActContactCollabor.SuspendLayout();
            grpEvtActStatutArchiveCollaborConcerne.SuspendLayout();
            grpFactFacturesComptabilisees.SuspendLayout();
            grpFactFactures.SuspendLayout();
            grpFactFacturesImprimees.SuspendLayout();
            grpFactVerrFacturePHF.SuspendLayout();
            tabPageZonesLibresI.SuspendLayout();
            tabPageContacts.SuspendLayout();
            grpContStatutCollabConcerne.SuspendLayout();
            grpContTypeContact.SuspendLayout();
            grpContactsSelectDatas.SuspendLayout();
            grpEtatCompFactuComptaTri.SuspendLayout();
            grpEtatCompFactuCompta.SuspendLayout();
            grpEtatCPTAGrdLivCliChoixEcr.SuspendLayout();
            tabPageValoriserBudgets.SuspendLayout();
            grpValorisationBudget.SuspendLayout();
            grpEtatCPTAGrandLivreClient.SuspendLayout();
            grpEtatPerfCollTypePourcentage.SuspendLayout();
            grpEtatPerformancesCollaborateurs.SuspendLayout();
            tabPageAutre.SuspendLayout();
            tabPageOlg.SuspendLayout();
            grpOlgTenueOlg.SuspendLayout();
            grpOlgStatutOlg.SuspendLayout();
            grpOlgPeriodicite.SuspendLayout();
            grpStatutArchiveCollaborOlgPrevu.SuspendLayout();
            grpSelectionCatOlg.SuspendLayout();
            grpSelectDatasOlg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SplitContainer1).BeginInit();
            SplitContainer1.Panel1.SuspendLayout();
            SplitContainer1.Panel2.SuspendLayout();
            SplitContainer1.SuspendLayout();
            panelAttributs.SuspendLayout();
            TabControlAttributs.SuspendLayout();
            tabPageCriteresPrincipaux.SuspendLayout();
            grpDateDebFin01Princip.SuspendLayout();
            grpDateDebFin02Princip.SuspendLayout();
            grpSelectionMission.SuspendLayout();
            grpStatutGroupeFacturation.SuspendLayout();
            grpChoixCodeGroupeFacturation.SuspendLayout();
            grpChoixCodeMillesime.SuspendLayout();
            grpChoixCodeMission.SuspendLayout();
            tabPageDossiers.SuspendLayout();
            grpDossierCabinet.SuspendLayout();
            grpDossierProprietaire.SuspendLayout();
            grpChoixCodeDossier.SuspendLayout();
            grpCollabAffDossiers.SuspendLayout();
            grpOtherDatasDossiers.SuspendLayout();
            grpStatutArchiveDossier.SuspendLayout();
            tabPageCollaborateurs.SuspendLayout();
            grpEntiteCollaborateur.SuspendLayout();
            grpChoixCodeCollabo.SuspendLayout();
            grpStatutArchiveCollaborateur.SuspendLayout();
            tabPageMissions.SuspendLayout();
            grpStatutMission3Fact.SuspendLayout();
            grpDateVerrouillageMission.SuspendLayout();
            grpMissionTransfert.SuspendLayout();
            grpCollabAffMissions.SuspendLayout();
            grpDateDebutMission.SuspendLayout();
            grpDateFinMission.SuspendLayout();
            grpStatutMission.SuspendLayout();
            tabPageLignesProductionI.SuspendLayout();
            grpLigProdDejaFacturees.SuspendLayout();
            grpCalcPrixRevientPerf.SuspendLayout();
            grpChoixDataProdEtatSortie.SuspendLayout();
            grpEcartProdFacture.SuspendLayout();
            grpLinesProdFactureesNonFacturees.SuspendLayout();
            grpLinesProdFactNonFact.SuspendLayout();
            grpMontantVenteLigProd.SuspendLayout();
            grpCategoriesProduction.SuspendLayout();
            tabPageLignesProductionII.SuspendLayout();
            grpStatutLigneProdEnCours.SuspendLayout();
            grpLignesProductionRepriseAN.SuspendLayout();
            tabPageFacturesI.SuspendLayout();
            grpFactFacturesAcompte.SuspendLayout();
            grpFactPrlvtHorsFact.SuspendLayout();
            grpFactFacturesProjet.SuspendLayout();
            grpCategoriesLignesFactures.SuspendLayout();
            tabPageFacturesII.SuspendLayout();
            grpFactureEtatTrieSelon.SuspendLayout();
            grpFacturesRepriseAN.SuspendLayout();
            grpFactDateEcheance.SuspendLayout();
            SuspendLayout();
            // 
            // dbcZoneLibre03
            // 
            dbcZoneLibre03.FormattingEnabled = true;
            dbcZoneLibre03.Location = new System.Drawing.Point(306, 88);
            dbcZoneLibre03.Name = "dbcZoneLibre03";
            dbcZoneLibre03.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre03.TabIndex = 6;
            // 
            // dbcCodeProduitFin
            // 
            dbcCodeProduitFin.FormattingEnabled = true;
            dbcCodeProduitFin.Location = new System.Drawing.Point(45, 139);
            dbcCodeProduitFin.Name = "dbcCodeProduitFin";
            dbcCodeProduitFin.Size = new System.Drawing.Size(215, 21);
            dbcCodeProduitFin.TabIndex = 6;
            // 
            // Label15
            // 
            Label15.AutoSize = true;
            Label15.Location = new System.Drawing.Point(28, 118);
            Label15.Name = "Label15";
            Label15.Size = new System.Drawing.Size(74, 13);
            Label15.TabIndex = 5;
            Label15.Text = "au produit (fin)";
            // 
            // dbcCodeProduitDebut
            // 
            dbcCodeProduitDebut.FormattingEnabled = true;
            dbcCodeProduitDebut.Location = new System.Drawing.Point(45, 94);
            dbcCodeProduitDebut.Name = "dbcCodeProduitDebut";
            dbcCodeProduitDebut.Size = new System.Drawing.Size(215, 21);
            dbcCodeProduitDebut.TabIndex = 4;
            // 
            // dbcCodeProduitUn
            // 
            dbcCodeProduitUn.FormattingEnabled = true;
            dbcCodeProduitUn.Location = new System.Drawing.Point(45, 55);
            dbcCodeProduitUn.Name = "dbcCodeProduitUn";
            dbcCodeProduitUn.Size = new System.Drawing.Size(215, 21);
            dbcCodeProduitUn.TabIndex = 2;
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(dbcCodeProduitFin);
            GroupBox1.Controls.Add(Label15);
            GroupBox1.Controls.Add(dbcCodeProduitDebut);
            GroupBox1.Controls.Add(dbcCodeProduitUn);
            GroupBox1.Controls.Add(optChoixCodeProduitDebutFin);
            GroupBox1.Controls.Add(optChoixCodeProduitUn);
            GroupBox1.Controls.Add(optChoixCodeProduitTous);
            GroupBox1.Location = new System.Drawing.Point(35, 9);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(279, 166);
            GroupBox1.TabIndex = 1;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Produits";
            // 
            // optChoixCodeProduitDebutFin
            // 
            optChoixCodeProduitDebutFin.AutoSize = true;
            optChoixCodeProduitDebutFin.Location = new System.Drawing.Point(11, 75);
            optChoixCodeProduitDebutFin.Name = "optChoixCodeProduitDebutFin";
            optChoixCodeProduitDebutFin.Size = new System.Drawing.Size(110, 17);
            optChoixCodeProduitDebutFin.TabIndex = 3;
            optChoixCodeProduitDebutFin.Text = "Du produit (début)";
            optChoixCodeProduitDebutFin.UseVisualStyleBackColor = true;
            // 
            // optChoixCodeProduitUn
            // 
            optChoixCodeProduitUn.AutoSize = true;
            optChoixCodeProduitUn.Location = new System.Drawing.Point(11, 36);
            optChoixCodeProduitUn.Name = "optChoixCodeProduitUn";
            optChoixCodeProduitUn.Size = new System.Drawing.Size(106, 17);
            optChoixCodeProduitUn.TabIndex = 1;
            optChoixCodeProduitUn.Text = "Choisir un produit";
            optChoixCodeProduitUn.UseVisualStyleBackColor = true;
            // 
            // optChoixCodeProduitTous
            // 
            optChoixCodeProduitTous.AutoSize = true;
            optChoixCodeProduitTous.Checked = true;
            optChoixCodeProduitTous.Location = new System.Drawing.Point(11, 16);
            optChoixCodeProduitTous.Name = "optChoixCodeProduitTous";
            optChoixCodeProduitTous.Size = new System.Drawing.Size(105, 17);
            optChoixCodeProduitTous.TabIndex = 0;
            optChoixCodeProduitTous.TabStop = true;
            optChoixCodeProduitTous.Text = "Tous les produits";
            optChoixCodeProduitTous.UseVisualStyleBackColor = true;
            // 
            // cmdAideZonesLibresII
            // 
            cmdAideZonesLibresII.Location = new System.Drawing.Point(9, 6);
            cmdAideZonesLibresII.Name = "cmdAideZonesLibresII";
            cmdAideZonesLibresII.Size = new System.Drawing.Size(24, 19);
            cmdAideZonesLibresII.TabIndex = 0;
            cmdAideZonesLibresII.Text = "?";
            cmdAideZonesLibresII.UseVisualStyleBackColor = true;
            // 
            // lblDbcZoneLibre40
            // 
            lblDbcZoneLibre40.Location = new System.Drawing.Point(6, 517);
            lblDbcZoneLibre40.Name = "lblDbcZoneLibre40";
            lblDbcZoneLibre40.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre40.TabIndex = 39;
            lblDbcZoneLibre40.Text = "Zone 40";
            lblDbcZoneLibre40.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre40
            // 
            dbcZoneLibre40.FormattingEnabled = true;
            dbcZoneLibre40.Location = new System.Drawing.Point(306, 514);
            dbcZoneLibre40.Name = "dbcZoneLibre40";
            dbcZoneLibre40.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre40.TabIndex = 40;
            // 
            // lblDbcZoneLibre39
            // 
            lblDbcZoneLibre39.Location = new System.Drawing.Point(6, 491);
            lblDbcZoneLibre39.Name = "lblDbcZoneLibre39";
            lblDbcZoneLibre39.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre39.TabIndex = 37;
            lblDbcZoneLibre39.Text = "Zone 39";
            lblDbcZoneLibre39.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre39
            // 
            dbcZoneLibre39.FormattingEnabled = true;
            dbcZoneLibre39.Location = new System.Drawing.Point(306, 488);
            dbcZoneLibre39.Name = "dbcZoneLibre39";
            dbcZoneLibre39.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre39.TabIndex = 38;
            // 
            // tabPageProduits
            // 
            tabPageProduits.Controls.Add(GroupBox1);
            tabPageProduits.Location = new System.Drawing.Point(4, 22);
            tabPageProduits.Name = "tabPageProduits";
            tabPageProduits.Padding = new System.Windows.Forms.Padding(3);
            tabPageProduits.Size = new System.Drawing.Size(653, 547);
            tabPageProduits.TabIndex = 7;
            tabPageProduits.Text = "Produits";
            tabPageProduits.UseVisualStyleBackColor = true;
            // 
            // Label31
            // 
            Label31.AutoSize = true;
            Label31.Location = new System.Drawing.Point(8, 20);
            Label31.Name = "Label31";
            Label31.Size = new System.Drawing.Size(35, 13);
            Label31.TabIndex = 0;
            Label31.Text = "Statut";
            // 
            // lblDbcZoneLibre38
            // 
            lblDbcZoneLibre38.Location = new System.Drawing.Point(6, 466);
            lblDbcZoneLibre38.Name = "lblDbcZoneLibre38";
            lblDbcZoneLibre38.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre38.TabIndex = 35;
            lblDbcZoneLibre38.Text = "Zone 38";
            lblDbcZoneLibre38.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre38
            // 
            dbcZoneLibre38.FormattingEnabled = true;
            dbcZoneLibre38.Location = new System.Drawing.Point(306, 463);
            dbcZoneLibre38.Name = "dbcZoneLibre38";
            dbcZoneLibre38.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre38.TabIndex = 36;
            // 
            // tabPageZonesLibresII
            // 
            tabPageZonesLibresII.Controls.Add(cmdAideZonesLibresII);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre40);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre40);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre39);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre39);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre38);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre38);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre37);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre37);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre36);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre36);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre35);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre35);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre34);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre34);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre33);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre33);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre32);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre32);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre31);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre31);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre30);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre30);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre29);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre29);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre28);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre28);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre27);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre27);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre26);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre26);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre25);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre25);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre24);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre24);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre23);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre23);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre22);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre22);
            tabPageZonesLibresII.Controls.Add(lblDbcZoneLibre21);
            tabPageZonesLibresII.Controls.Add(dbcZoneLibre21);
            tabPageZonesLibresII.Location = new System.Drawing.Point(4, 22);
            tabPageZonesLibresII.Name = "tabPageZonesLibresII";
            tabPageZonesLibresII.Padding = new System.Windows.Forms.Padding(3);
            tabPageZonesLibresII.Size = new System.Drawing.Size(653, 547);
            tabPageZonesLibresII.TabIndex = 12;
            tabPageZonesLibresII.Text = "Zones libres II";
            tabPageZonesLibresII.UseVisualStyleBackColor = true;
            // 
            // lblDbcZoneLibre37
            // 
            lblDbcZoneLibre37.Location = new System.Drawing.Point(6, 441);
            lblDbcZoneLibre37.Name = "lblDbcZoneLibre37";
            lblDbcZoneLibre37.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre37.TabIndex = 33;
            lblDbcZoneLibre37.Text = "Zone 37";
            lblDbcZoneLibre37.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre37
            // 
            dbcZoneLibre37.FormattingEnabled = true;
            dbcZoneLibre37.Location = new System.Drawing.Point(306, 438);
            dbcZoneLibre37.Name = "dbcZoneLibre37";
            dbcZoneLibre37.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre37.TabIndex = 34;
            // 
            // lblDbcZoneLibre36
            // 
            lblDbcZoneLibre36.Location = new System.Drawing.Point(6, 416);
            lblDbcZoneLibre36.Name = "lblDbcZoneLibre36";
            lblDbcZoneLibre36.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre36.TabIndex = 31;
            lblDbcZoneLibre36.Text = "Zone 36";
            lblDbcZoneLibre36.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre36
            // 
            dbcZoneLibre36.FormattingEnabled = true;
            dbcZoneLibre36.Location = new System.Drawing.Point(306, 413);
            dbcZoneLibre36.Name = "dbcZoneLibre36";
            dbcZoneLibre36.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre36.TabIndex = 32;
            // 
            // lblDbcZoneLibre35
            // 
            lblDbcZoneLibre35.Location = new System.Drawing.Point(6, 391);
            lblDbcZoneLibre35.Name = "lblDbcZoneLibre35";
            lblDbcZoneLibre35.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre35.TabIndex = 29;
            lblDbcZoneLibre35.Text = "Zone 35";
            lblDbcZoneLibre35.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre35
            // 
            dbcZoneLibre35.FormattingEnabled = true;
            dbcZoneLibre35.Location = new System.Drawing.Point(306, 388);
            dbcZoneLibre35.Name = "dbcZoneLibre35";
            dbcZoneLibre35.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre35.TabIndex = 30;
            // 
            // lblDbcZoneLibre34
            // 
            lblDbcZoneLibre34.Location = new System.Drawing.Point(6, 366);
            lblDbcZoneLibre34.Name = "lblDbcZoneLibre34";
            lblDbcZoneLibre34.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre34.TabIndex = 27;
            lblDbcZoneLibre34.Text = "Zone 34";
            lblDbcZoneLibre34.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre34
            // 
            dbcZoneLibre34.FormattingEnabled = true;
            dbcZoneLibre34.Location = new System.Drawing.Point(306, 363);
            dbcZoneLibre34.Name = "dbcZoneLibre34";
            dbcZoneLibre34.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre34.TabIndex = 28;
            // 
            // lblDbcZoneLibre33
            // 
            lblDbcZoneLibre33.Location = new System.Drawing.Point(6, 341);
            lblDbcZoneLibre33.Name = "lblDbcZoneLibre33";
            lblDbcZoneLibre33.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre33.TabIndex = 25;
            lblDbcZoneLibre33.Text = "Zone 33";
            lblDbcZoneLibre33.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre33
            // 
            dbcZoneLibre33.FormattingEnabled = true;
            dbcZoneLibre33.Location = new System.Drawing.Point(306, 338);
            dbcZoneLibre33.Name = "dbcZoneLibre33";
            dbcZoneLibre33.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre33.TabIndex = 26;
            // 
            // lblDbcZoneLibre32
            // 
            lblDbcZoneLibre32.Location = new System.Drawing.Point(6, 316);
            lblDbcZoneLibre32.Name = "lblDbcZoneLibre32";
            lblDbcZoneLibre32.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre32.TabIndex = 23;
            lblDbcZoneLibre32.Text = "Zone 32";
            lblDbcZoneLibre32.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre32
            // 
            dbcZoneLibre32.FormattingEnabled = true;
            dbcZoneLibre32.Location = new System.Drawing.Point(306, 313);
            dbcZoneLibre32.Name = "dbcZoneLibre32";
            dbcZoneLibre32.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre32.TabIndex = 24;
            // 
            // lblDbcZoneLibre31
            // 
            lblDbcZoneLibre31.Location = new System.Drawing.Point(6, 291);
            lblDbcZoneLibre31.Name = "lblDbcZoneLibre31";
            lblDbcZoneLibre31.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre31.TabIndex = 21;
            lblDbcZoneLibre31.Text = "Zone 31";
            lblDbcZoneLibre31.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre31
            // 
            dbcZoneLibre31.FormattingEnabled = true;
            dbcZoneLibre31.Location = new System.Drawing.Point(306, 288);
            dbcZoneLibre31.Name = "dbcZoneLibre31";
            dbcZoneLibre31.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre31.TabIndex = 22;
            // 
            // lblDbcZoneLibre30
            // 
            lblDbcZoneLibre30.Location = new System.Drawing.Point(6, 266);
            lblDbcZoneLibre30.Name = "lblDbcZoneLibre30";
            lblDbcZoneLibre30.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre30.TabIndex = 19;
            lblDbcZoneLibre30.Text = "Zone 30";
            lblDbcZoneLibre30.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre30
            // 
            dbcZoneLibre30.FormattingEnabled = true;
            dbcZoneLibre30.Location = new System.Drawing.Point(306, 263);
            dbcZoneLibre30.Name = "dbcZoneLibre30";
            dbcZoneLibre30.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre30.TabIndex = 20;
            // 
            // lblDbcZoneLibre29
            // 
            lblDbcZoneLibre29.Location = new System.Drawing.Point(6, 241);
            lblDbcZoneLibre29.Name = "lblDbcZoneLibre29";
            lblDbcZoneLibre29.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre29.TabIndex = 17;
            lblDbcZoneLibre29.Text = "Zone 29";
            lblDbcZoneLibre29.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre29
            // 
            dbcZoneLibre29.FormattingEnabled = true;
            dbcZoneLibre29.Location = new System.Drawing.Point(306, 238);
            dbcZoneLibre29.Name = "dbcZoneLibre29";
            dbcZoneLibre29.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre29.TabIndex = 18;
            // 
            // lblDbcZoneLibre28
            // 
            lblDbcZoneLibre28.Location = new System.Drawing.Point(6, 216);
            lblDbcZoneLibre28.Name = "lblDbcZoneLibre28";
            lblDbcZoneLibre28.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre28.TabIndex = 15;
            lblDbcZoneLibre28.Text = "Zone 28";
            lblDbcZoneLibre28.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre28
            // 
            dbcZoneLibre28.FormattingEnabled = true;
            dbcZoneLibre28.Location = new System.Drawing.Point(306, 213);
            dbcZoneLibre28.Name = "dbcZoneLibre28";
            dbcZoneLibre28.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre28.TabIndex = 16;
            // 
            // lblDbcZoneLibre27
            // 
            lblDbcZoneLibre27.Location = new System.Drawing.Point(6, 191);
            lblDbcZoneLibre27.Name = "lblDbcZoneLibre27";
            lblDbcZoneLibre27.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre27.TabIndex = 13;
            lblDbcZoneLibre27.Text = "Zone 27";
            lblDbcZoneLibre27.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dbcZoneLibre27
            // 
            dbcZoneLibre27.FormattingEnabled = true;
            dbcZoneLibre27.Location = new System.Drawing.Point(306, 188);
            dbcZoneLibre27.Name = "dbcZoneLibre27";
            dbcZoneLibre27.Size = new System.Drawing.Size(277, 21);
            dbcZoneLibre27.TabIndex = 14;
            // 
            // lblDbcZoneLibre26
            // 
            lblDbcZoneLibre26.Location = new System.Drawing.Point(6, 166);
            lblDbcZoneLibre26.Name = "lblDbcZoneLibre26";
            lblDbcZoneLibre26.Size = new System.Drawing.Size(294, 13);
            lblDbcZoneLibre26.TabIndex = 11;
            lblDbcZoneLibre26.Text = "Zone 26";
            lblDbcZoneLibre26.TextAlign = System.Drawing.ContentAlignment.TopRight;

            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
