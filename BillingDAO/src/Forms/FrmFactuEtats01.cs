/*
 * Collects report selection criteria on a form made of tab pages, fills in missing date criteria
 * and checks them before printing. The constructor stores the shared ArgumentsDAO and ClassesDAO,
 * builds query, report, save and filter helpers plus one ClsForDataCombo per combo box, then
 * creates the controls and hooks their events. Before printing, PreImpressionFrm writes default
 * dates into empty date boxes through SetRensControlDatesFrm, moves control values into
 * StruEtatsFactu, checks the date range of each visible tab, and resets the main dates when any
 * range is rejected. Tab pages held by the ClsTabControl fields are put back into
 * TabControlAttributs by AfficherTabPageAttributsFrm.
 */
#region

using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.ElementsFacturation;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes.Enums;
using CalneLia.BillingCore.Database;

#endregion

namespace BillingDAO.Forms
{
    public partial class FrmFactuEtats01 : Form
    {
        /// <summary>
        /// Each ClsTabControl holds a tabPage and a bSupprime flag; AfficherTabPageAttributsFrm
        /// reads that flag to know whether the page is currently out of TabControlAttributs and
        /// must be added back.
        /// </summary>
        private ClsTabControl clsTabCriteresPrincipaux = new ClsTabControl();
        private ClsTabControl clsTabDossiers = new ClsTabControl();
        private ClsTabControl clsTabCollaborateurs = new ClsTabControl();
        private ClsTabControl clsTabMissions = new ClsTabControl();
        private ClsTabControl clsTabLignesProductionI = new ClsTabControl();
        private ClsTabControl clsTabLignesProductionII = new ClsTabControl();
        private ClsTabControl clsTabFacturesI = new ClsTabControl();
        private ClsTabControl clsTabFacturesII = new ClsTabControl();
        private ClsTabControl clsTabZonesLibresI = new ClsTabControl();
        private ClsTabControl clsTabZonesLibresII = new ClsTabControl();
        private ClsTabControl clsTabProduits = new ClsTabControl();
        private ClsTabControl clsTabEvtAct = new ClsTabControl();
        private ClsTabControl clsTabOlg = new ClsTabControl();
        private ClsTabControl clsTabContacts = new ClsTabControl();
        private ClsTabControl clsTabValorPriberel = new ClsTabControl();
        private ClsTabControl clsTabAutre = new ClsTabControl();
        private ContextMenuStrip contextMenuEcranImprXlsPdfFrm = new ContextMenuStrip();
        private ContextMenuStrip contextMenuEcranXlsFrm = new ContextMenuStrip();
        /// <summary>
        /// The helpers below are built once in the constructor from the same ArgumentsDAO and
        /// ClassesDAO, so they share one set of arguments and libraries for the life of the form.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private EtatFactu02 EtatFactu02 { get; set; }
        private LibEnregCtrlInFrm01 LibEnregCtrlInFrm01 { get; set; }
        private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }

        /// <summary>
        /// Order matters here: shared objects first, then helpers that read them, then
        /// InitializeComponent, then code that touches designer controls.
        /// </summary>
        public FrmFactuEtats01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            // ClassesDAO must be assigned here, before the ClsForDataCombo lines below, because
            // those lines read the ClassesDAO property rather than the myClassesDAO parameter;
            // moving this line down would hand them the property's earlier value.
            ClassesDAO = myClassesDAO;


            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);


            EtatFactu02 = new EtatFactu02(myArgumentsDAO, myClassesDAO);
            LibEnregCtrlInFrm01 = new LibEnregCtrlInFrm01(myArgumentsDAO, myClassesDAO);

            // Unlike the other helpers, AppliFiltrePrcp01 receives only DatasCopyFilesOdbcVALBEDOR
            // from the arguments, not the two shared objects.
            AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // Every combo gets its own ClsForDataCombo instance, so whatever one helper holds is
            // not shared with another; the Un, Deb and Fin variants of the same item each get a
            // separate helper.
            clsForDataComboEntite01SelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboEntite02SelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboEntite03Collab = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboGrpFactUnSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpFactDebSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpFactFinSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboDossierUnSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDossierDebSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDossierFinSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboMissionUnSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMissionDebSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMissionFinSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboMillesimeUnSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMillesimeDebSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMillesimeFinSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboCollaboUn = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollaboDeb = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollaboFin = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboRspDosOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboExpSignDos = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboProduits = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboOlgLibelleSimplifie = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboOlgDestinataireOlg = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboOlgActivite = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboRspMisOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollMisOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboCodeCollaboEmetteurEvtAct = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCodeCollaboConcerneEvtAct = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboCodeCollaboPrevuOlg = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboCodeCollaboConcerneCont = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboEquipeEvtAct = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboEquipeOlg = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboDosFormeJuridique001 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosApe001 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosStatutFiscal001 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosRegimeFiscal001 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosVille001 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosCodePostal001 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosDatesCloture = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosGroupeDossier001 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosResponsableEntrepriseDossier001 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosInterlocuteurClientDossier001 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboCodeContactIdEvtAct = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboEvtActStatutEvt = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboEvtActSensEvt = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboEvtActPrioriteEvt = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboEvtActActivityEvt = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboEvtActActivityAct = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboEvtActCategoryAct = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboRoleContact = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboFamilleRoleContact = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCategorieContact = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // The ZoneLibre helpers run from 01 to 40 and are all built the same way; adding a
            // zone means adding a field and a matching line here.
            clsForDataComboZoneLibre01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre02 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre03 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre04 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre05 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre06 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre07 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre08 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre09 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre10 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre11 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre12 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre13 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre14 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre15 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre16 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre17 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre18 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre19 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre20 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre21 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre22 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre23 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre24 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre25 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre26 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre27 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre28 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre29 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre30 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboZoneLibre31 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre32 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre33 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre34 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre35 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre36 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre37 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre38 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre39 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboZoneLibre40 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // InitializeComponent creates the designer controls; the icon assignment and every
            // event subscription below touch those controls and must stay after this call.
            InitializeComponent();

            // Set the icon.
            Icon = EnumResources.copieTableSqlSvr;

            // Each += adds one more handler, so running this wiring a second time would make every
            // handler fire twice per event.
            FormClosed += FrmFactuEtats01_FormClosed;
            Load += FrmFactuEtats01_Load;
            // Validating runs when focus leaves txtMtEcartProdFact, handing the text to the shared
            // monetary check in txtMtEcartProdFact_Validating.
            txtMtEcartProdFact.Validating += txtMtEcartProdFact_Validating;
            cmdSelectAllCatFactures.Click += cmdSelectAllCatFactures_Click;
            cmdSelectAllCatProd.Click += cmdSelectAllCatProd_Click;
            cmdSelectStatutLigProdEnCours.Click += cmdSelectStatutLigProdEnCours_Click;
            // Both NodeMouseClick and AfterSelect are hooked on trvEtatsPriberel, so a click that
            // also changes the selected node raises both handlers.
            trvEtatsPriberel.NodeMouseClick += trvEtatsPriberel_NodeMouseClick;
            trvEtatsPriberel.AfterSelect += trvEtatsPriberel_AfterSelect;
            // Each help button has its own handler; adding a help button needs a matching
            // subscription here.
            cmdAideEtatCont.Click += cmdAideEtatCont_Click;
            cmdAideEtatEvtAct.Click += cmdAideEtatEvtAct_Click;
            cmdAideEtatOlg.Click += cmdAideEtatOlg_Click;
            cmdAideEtatPrincip.Click += cmdAideEtatPrincip_Click;
            cmdAideGrpLinesProdFactureesNonFacturees.Click += cmdAideGrpLinesProdFactureesNonFacturees_Click;
            cmdAideGrpFactFactures.Click += cmdAideGrpFactFactures_Click;
            cmdAideGrpFactVerrFacturePHF.Click += cmdAideGrpFactVerrFacturePHF_Click;
            cmdAideGrpFacturesRepriseAN.Click += cmdAideGrpFacturesRepriseAN_Click;
            cmdAideGrpLigProdDejaFacturees.Click += cmdAideGrpLigProdDejaFacturees_Click;
            cmdAideGrpStatutLigneProdEnCours.Click += cmdAideGrpStatutLigneProdEnCours_Click;
            cmdAideZonesLibresI.Click += cmdAideZonesLibresI_Click;
            cmdAideZonesLibresII.Click += cmdAideZonesLibresII_Click;

            // CheckedChanged fires on changes made in code as well as on user clicks, so setting
            // these boxes programmatically also runs their handlers.
            chkStatLigProd01RepriseANSaisieTPFMFD.CheckedChanged += chkStatLigProd01RepriseANSaisieTPFMFD_CheckedChanged;
            chkStatLigProd01SaisieTPFMKMFD.CheckedChanged += chkStatLigProd01SaisieTPFMKMFD_CheckedChanged;
        }

        /// <summary>
        /// Writes default dates into the date text boxes of visible tabs, but only where the
        /// matching value in strEtatsFactuArg is null; values already present leave their text
        /// boxes untouched. The year comes from gvlYearCurrentVpdFrm, or from today's date when
        /// that yields 0.
        /// </summary>
        private void SetRensControlDatesFrm(ref StruEtatsFactu strEtatsFactuArg,
                                            ref StruGestionEtatFactu strGestionEtatFactuArg)
        {
            int anneeEncours;


            // When lNullZero gives 0, the year is taken as unset and the year of vDateJour is
            // used; any other result is used as the year directly.
            if (ClassesDAO.CopyLibrary.lNullZero(gvlYearCurrentVpdFrm) == 0)
            {
                anneeEncours = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour());
            }
            else
            {
                anneeEncours = ClassesDAO.CopyLibrary.lNullZero(gvlYearCurrentVpdFrm);
            }


            // Only tabs flagged visible in strGestionEtatFactuArg receive defaults; the boxes of
            // hidden tabs keep whatever they hold.
            if (strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vDateDebut01Princip))
                {
                    // The start default is 1 January of anneeEncours, turned into text by
                    // szRenvoieDatePourExportCoala, so the text box holds that string form rather
                    // than a DateTime.
                    txtDateDebut01Princip.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(anneeEncours, 1, 1));
                }

                if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vDateFin01Princip))
                {
                    // The end default depends on bPeriodeTrimestre: 31 December when it is false,
                    // 31 March when it is true; for example with year Y and bPeriodeTrimestre
                    // true, an empty tab gets 1 January Y to 31 March Y.
                    if (!strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre)
                    {
                        txtDateFin01Princip.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(anneeEncours, 12, 31));
                    }
                    else
                    {
                        txtDateFin01Princip.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(anneeEncours, 3, 31));
                    }
                }
            }

            // Same rule as the main tab, applied to the EvtAct date boxes and their values.
            if (strGestionEtatFactuArg.bOngletEvtActVisible)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vDateDebutEvtAct))
                {
                    txtDateDebutEvtAct.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(anneeEncours, 1, 1));
                }

                if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vDateFinEvtAct))
                {
                    if (!strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre)
                    {
                        txtDateFinEvtAct.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(anneeEncours, 12, 31));
                    }
                    else
                    {
                        txtDateFinEvtAct.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(anneeEncours, 3, 31));
                    }
                }
            }

            // Same rule again for the Olg date boxes and their values.
            if (strGestionEtatFactuArg.bOngletOlgVisible)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vDateDebutOlg))
                {
                    txtDateDebutOlg.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(anneeEncours, 1, 1));
                }

                if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vDateFinOlg))
                {
                    if (!strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre)
                    {
                        txtDateFinOlg.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(anneeEncours, 12, 31));
                    }
                    else
                    {
                        txtDateFinOlg.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateSerial(anneeEncours, 3, 31));
                    }
                }
            }
        }


        /// <summary>
        /// Prepares the criteria before printing: fills default dates, moves control values into
        /// strEtatsFactuArg, checks each visible tab's date range, and refills the main-tab dates
        /// when any check fails. Both structures are passed by ref so the callees work on the
        /// caller's copies.
        /// </summary>
        private void PreImpressionFrm(ref StruEtatsFactu strEtatsFactuArg,
                                      ref StruGestionEtatFactu strGestionEtatFactuArg)
        {
            // One flag is shared by the three tab checks; once any tab sets it, later tabs cannot
            // clear it.
            var bDatesAdmisesCriteresSelV = false;


            // Defaults are written before the transfer so that the structure picks up the filled
            // boxes, and the checks below read the structure, not the text boxes.
            SetRensControlDatesFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            TransfererDatasToStruEtatsFactuFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg, false);


            if (strGestionEtatFactuArg.bOngletCriteresPrincipauxVisible)
            {
                // A negative iCompDate result for the start and end values rejects the range
                // outright; any other result leaves the decision to the date mode below.
                if (ClassesDAO.CopyLibrary.iCompDate(strEtatsFactuArg.strEtatsFactuValues.vDateDebut01Princip,
                    strEtatsFactuArg.strEtatsFactuValues.vDateFin01Princip) < 0)
                {
                    bDatesAdmisesCriteresSelV = true;
                }
                else
                {
                    // DatesLibres, AucuneDate and any other value accept the range as it is; only
                    // DatesImposees measures the span.
                    switch (strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm)
                    {
                        case EnumDatesForEtatListe.DatesLibres:
                            break;
                        case EnumDatesForEtatListe.DatesImposees:

                            // DateDiff with EnumIntervalDate.Days gives the span, which is
                            // compared with 12, or with 3 when bPeriodeTrimestre is set; a larger
                            // value sets the flag.
                            var lDateDiff = ClassesDAO.Library.DateDiff(EnumIntervalDate.Days,
                                strEtatsFactuArg.strEtatsFactuValues.vDateDebut01Princip,
                                strEtatsFactuArg.strEtatsFactuValues.vDateFin01Princip);
                            if (!strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre)
                            {
                                if (lDateDiff > 12)
                                {
                                    bDatesAdmisesCriteresSelV = true;
                                }
                            }
                            else
                            {
                                if (lDateDiff > 3)
                                {
                                    bDatesAdmisesCriteresSelV = true;
                                }
                            }

                            break;
                        case EnumDatesForEtatListe.AucuneDate:
                            break;
                        default:
                            break;
                    }
                }
            }

            // The EvtAct tab goes through the same two checks on its own dates and feeds the same
            // flag.
            if (strGestionEtatFactuArg.bOngletEvtActVisible)
            {
                if (ClassesDAO.CopyLibrary.iCompDate(strEtatsFactuArg.strEtatsFactuValues.vDateDebutEvtAct,
                    strEtatsFactuArg.strEtatsFactuValues.vDateFinEvtAct) < 0)
                {
                    bDatesAdmisesCriteresSelV = true;
                }
                else
                {
                    switch (strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm)
                    {
                        case EnumDatesForEtatListe.DatesLibres:
                            break;
                        case EnumDatesForEtatListe.DatesImposees:
                            var lDateDiff = ClassesDAO.Library.DateDiff(EnumIntervalDate.Days,
                                strEtatsFactuArg.strEtatsFactuValues.vDateDebutEvtAct,
                                strEtatsFactuArg.strEtatsFactuValues.vDateFinEvtAct);
                            if (!strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre)
                            {
                                if (lDateDiff > 12)
                                {
                                    bDatesAdmisesCriteresSelV = true;
                                }
                            }
                            else
                            {
                                if (lDateDiff > 3)
                                {
                                    bDatesAdmisesCriteresSelV = true;
                                }
                            }

                            break;
                        case EnumDatesForEtatListe.AucuneDate:
                            break;
                        default:
                            break;
                    }
                }
            }

            // The Olg tab is checked the same way, again feeding the shared flag.
            if (strGestionEtatFactuArg.bOngletOlgVisible)
            {
                if (ClassesDAO.CopyLibrary.iCompDate(strEtatsFactuArg.strEtatsFactuValues.vDateDebutOlg,
                    strEtatsFactuArg.strEtatsFactuValues.vDateFinOlg) < 0)
                {
                    bDatesAdmisesCriteresSelV = true;
                }
                else
                {
                    switch (strGestionEtatFactuArg.strDatesForEtat.enumDatesForEtatListeFrm)
                    {
                        case EnumDatesForEtatListe.DatesLibres:
                            break;
                        case EnumDatesForEtatListe.DatesImposees:

                            var lDateDiff = ClassesDAO.Library.DateDiff(EnumIntervalDate.Days,
                                strEtatsFactuArg.strEtatsFactuValues.vDateDebutOlg,
                                strEtatsFactuArg.strEtatsFactuValues.vDateFinOlg);
                            if (!strGestionEtatFactuArg.strDatesForEtat.bPeriodeTrimestre)
                            {
                                if (lDateDiff > 12)
                                {
                                    bDatesAdmisesCriteresSelV = true;
                                }
                            }
                            else
                            {
                                if (lDateDiff > 3)
                                {
                                    bDatesAdmisesCriteresSelV = true;
                                }
                            }

                            break;
                        case EnumDatesForEtatListe.AucuneDate:
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only the main-tab dates are cleared on rejection. Because SetRensControlDatesFrm
            // fills a box only when its value is null, the main-tab boxes get defaults again when
            // that tab is visible, while EvtAct and Olg dates keep their values even if they set
            // the flag; the fill-and-transfer pair from the start is then run once more.
            if (bDatesAdmisesCriteresSelV)
            {
                strEtatsFactuArg.strEtatsFactuValues.vDateDebut01Princip = null;
                strEtatsFactuArg.strEtatsFactuValues.vDateFin01Princip = null;
                SetRensControlDatesFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
                TransfererDatasToStruEtatsFactuFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg, false);
            }
        }

        /// <summary>
        /// Passes the text box field by ref to OnEventValidatingTextBoxMonetaireDeuxDecimales with
        /// MontantPositifEtNegatif, so negative amounts pass this check. The handler never sets
        /// e.Cancel itself.
        /// </summary>
        private void txtMtEcartProdFact_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ClassesDAO.Library.OnEventValidatingTextBoxMonetaireDeuxDecimales(ref txtMtEcartProdFact,
                EnumValidatingTxtMonetaire.MontantPositifEtNegatif);
        }

        /// <summary>
        /// Puts a tab page back into TabControlAttributs only when bSupprime says it was taken out,
        /// then clears the flag so a second call does not add the same page twice. Add appends at
        /// the end, so the order of these calls sets the order of restored tabs.
        /// TabControlAttributs is made visible on every call, even when no page was added.
        /// </summary>
        private void AfficherTabPageAttributsFrm(ref ClsTabControl clsTabControlArg)
        {
            if (clsTabControlArg.bSupprime)
            {
                TabControlAttributs.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
            }

            TabControlAttributs.Visible = true;
        }
    }
}
