/*
 * Runs a report window: a tree of reports on the left, and on the right two tabs of filter
 * controls for the report selected in the tree. On Load the lookup combos are filled and the
 * collaborator mode is applied before an external loader builds the tree. Each tree selection
 * saves the filters of the report that was showing, rebuilds the tabs, reloads the combos and
 * reapplies that report's saved values and default dates. Printing starts from a right-click menu:
 * TransfererDatasToStruEtatsPriberelFrm copies every control into a StruEtatsPriberel,
 * PreImpressionFrm normalises the period, and the struct goes to the print launcher. The handlers
 * share state through gszCodeEtatPriberelSelectionne, gbLoadControlsFrm and the tree's Tag.
 */
#pragma warning disable IDE1006 // Naming Styles
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Dossiers;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Missions;
using BillingDAO.Tables;
using CalneLia.BillingCore.ConstantsTypes.Enums;
using CalneLia.BillingCore.Database;
using static Microsoft.VisualBasic.Information;

namespace BillingDAO.Forms
{
    /// <summary>
    /// A user's choices live only in the controls until a report is printed or its filters are
    /// saved. Each handler builds its own StruEtatsPriberel from the controls rather than keeping
    /// one between events.
    /// </summary>
    public class FrmPriberelEtats02 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each lookup combo has its own holder, built in the constructor with the shared DAO
        /// objects and filled by LoadDbComboEntiteFrm. A holder must exist before
        /// LoadDbComboEntiteFrm binds its combo.
        /// </summary>
        ClsForDataCombo clsForDataComboEntiteSelMis;
        ClsForDataCombo clsForDataComboGrpFactSelMis;
        ClsForDataCombo clsForDataComboDossierSelMis;
        ClsForDataCombo clsForDataComboMissionSelMis;
        ClsForDataCombo clsForDataComboMillesimeSelMilDebut;
        ClsForDataCombo clsForDataComboMillesimeSelMilFin;
        ClsForDataCombo clsForDataComboCollabo;
        ClsForDataCombo clsForDataComboEquipe;
        ClsForDataCombo clsForDataComboRspDosOld;
        ClsForDataCombo clsForDataComboExpSignDos;
        ClsForDataCombo clsForDataComboPeriodicite;
        ClsForDataCombo clsForDataComboQuantieme;
        ClsForDataCombo clsForDataComboProdSelActLibelle;

        /// <summary>
        /// Set by the caller before the form loads. Empty means all staff; a collaborator code
        /// makes it an individual view.
        /// </summary>
        public string gszCodeCollaboPriberelFrm;
        /// <summary>
        /// Unset until RechCollaborCourantFrm runs during Load. In the individual view its record
        /// number is used to lock dbcCollaborateur, and its code is used in the window title.
        /// </summary>
        TableCollaborateurs gStrColCollabo;
        /// <summary>
        /// Each holder pairs an attribute page with a removed flag. Load assigns the page, and the
        /// show and hide helpers depend on that assignment.
        /// </summary>
        ClsTabControl clsTabAttributs01 = new ClsTabControl();
        ClsTabControl clsTabAttributs02 = new ClsTabControl();
        /// <summary>
        /// Load sets its status fields, and every initialised StruEtatsPriberel gets this same
        /// instance, so report code receives the form's mission choices through it.
        /// </summary>
        public ClsChoixMissionVpd01 clsChoixMissionVpd01Frm = new ClsChoixMissionVpd01();
        /// <summary>
        /// InitialiseContextMenuStrip fills it, and every initialised struct carries it as
        /// contextMenuModeRglt. No code in this form attaches it to a control itself.
        /// </summary>
        ContextMenuStrip contextMenuModeRgltFrm = new ContextMenuStrip();

        /// <summary>
        /// Code of the report whose filters are on screen. It is the key used when those filters
        /// are saved.
        /// </summary>
        string gszCodeEtatPriberelSelectionne;

        /// <summary>
        /// Shared DAO context given to the constructor. Its strArg is passed to every database
        /// open, lookup, save and close call in this form.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the shared libraries (CopyLibrary, Library, LibraryBdd, RechEnregTables)
        /// and to the report launchers called here.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Builds the SQL text for most lookup combos loaded in LoadDbComboEntiteFrm.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Saves control values to the dico-val store and applies them back, keyed by form name and
        /// report code.
        /// </summary>
        private LibEnregCtrlInFrm01 LibEnregCtrlInFrm01 { get; set; }

        /// <summary>
        /// True while a report's values are being pushed into the controls. It mutes the date
        /// Validating handlers.
        /// </summary>
        bool gbLoadControlsFrm = false;

        /// <summary>
        /// Year used for the default period. Null or zero means the current system year.
        /// </summary>
        public int? gvlYearCurrentVpdFrm;  

        /// <summary>
        /// Designer container. Dispose releases it when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer-created controls. In each status group the three radio buttons map to the codes
        /// 1, 2 and 3 that TransfererDatasToStruEtatsPriberelFrm writes into the struct.
        /// </summary>
        internal RadioButton optStatutBudgMissVerrouilleOuPas;
        internal RadioButton optStatutBudgMissClotureOuPas;
        internal RadioButton optStatutBudgMissNonCloture;
        internal RadioButton optStatutBudgMissCloture;
        internal GroupBox grpDateFinMission;
        internal MaskedTextBox txtDateFinMissDateEgale;
        internal MaskedTextBox txtDateFinMissDateSupEgale;
        internal RadioButton optDateFinMissDateEgale;
        internal RadioButton optDateFinMissDateSupEgale;
        internal RadioButton optDateFinMissToutes;
        internal GroupBox grpStatutClotBudget;
        internal GroupBox grpStatutVerrBudget;
        internal RadioButton optStatutBudgMissNonVerrouille;
        internal RadioButton optStatutBudgMissVerrouille;
        internal RadioButton optDateDebMissToutes;
        internal MaskedTextBox txtDateDebMissDateInfEgale;
        internal RadioButton optDateDebMissDateEgale;
        internal MaskedTextBox txtDateDebMissDateEgale;
        internal MaskedTextBox txtDateVerrMissInfEgale;
        internal Label Label6;
        internal MaskedTextBox txtDateVerrMissEgale;
        internal RadioButton optDateDebMissDateInfEgale;
        internal GroupBox grpDateDebutMission;
        internal RadioButton optStatutArchDossTous;
        internal RadioButton optStatutArchDossNonArchive;
        internal GroupBox grpStatutArchiveDossier;
        internal RadioButton optStatutArchDossArchive;
        internal RadioButton optStatutArchCollTous;
        internal RadioButton optStatutArchCollArchive;
        internal RadioButton optStatutArchCollNonArchive;
        internal GroupBox grpStatutArchiveCollaborateur;
        internal MaskedTextBox txtDateVerrMissSupEgale;
        internal GroupBox GroupBox1;
        /// <summary>
        /// Bound on buaQuantieme, so its value is a day number and not a record number.
        /// </summary>
        internal ComboBox dbcQuantieme;
        internal Label Label8;
        internal Label Label9;
        internal ComboBox dbcPeriodicitePriberel;
        internal RadioButton optStatutMissNonVerrouillee2Fact;
        internal RadioButton optStatutMissVerrouilleeOuPas3Fact;
        internal GroupBox grpStatutMission1Fact;
        internal RadioButton optStatutMissVerrouillee1Fact;
        internal RadioButton optStatutMissClotureeOuPas3Fact;
        internal RadioButton optStatutMissNonCloturee2Fact;
        internal RadioButton optStatutMissCloturee1Fact;
        internal GroupBox grpStatutMission3Fact;
        internal RadioButton optDateVerrMissEgale;
        internal Label Label10;
        internal Label Label17;
        internal GroupBox grpSelectionMission;
        /// <summary>
        /// Bound on colCodeCollabo, so its selected value is a collaborator code string.
        /// </summary>
        internal ComboBox dbcDosExpertComptable;
        internal ComboBox dbcDosResponsableDossierOld;
        internal Label Label1;
        /// <summary>
        /// Its Name is part of the dico-val key used by LoadOneCtrlDbcSelMissionFrm. Renaming it,
        /// or any of the other five mission-selection combos, stops earlier saved values from being
        /// found.
        /// </summary>
        internal ComboBox dbcMillesimeSelMilFin;
        internal ComboBox dbcCodeLibelleMissionSelMis;
        internal ComboBox dbcGroupeFacturationSelMis;
        internal Label Label16;
        internal ComboBox dbcCodeEntiteSelMis;
        internal Label Label15;
        internal Label Label19;
        internal Label lblDbcCodeLibelleMissionSelMis;
        internal ComboBox dbcDossierClientSelMis;
        internal Label Label18;
        internal ComboBox dbcMillesimeSelMilDebut;
        internal ComboBox dbcActivite;
        internal GroupBox grpOtherDatas;
        internal Label Label5;
        internal Label Label2;
        internal ComboBox dbcModeValorPrixVente;
        internal ComboBox dbcResponsableEquipe;
        internal Label Label3;
        internal Label Label4;
        internal ComboBox dbcCollaborateur;
        /// <summary>
        /// Shows the text built from the selected report's date rule, and is refreshed on each
        /// report load.
        /// </summary>
        internal Label lblTexteExplicatifForDates;
        internal TabPage tabPageAttributs01;
        internal Button cmdAideEtatPriberel;
        internal Label Label12;
        internal MaskedTextBox txtDateFin;
        internal Label Label11;
        internal MaskedTextBox txtDateDebut;
        /// <summary>
        /// Holds the two attribute pages. The pages are removed and added back at run time, so
        /// their position in TabPages can change with each report.
        /// </summary>
        internal TabControl TabControlAttributs;
        internal TabPage tabPageAttributs02;
        internal GroupBox grpDateVerrouillageMission;
        internal RadioButton optDateVerrMissSupEgaleInEgale;
        internal RadioButton optDateVerrMissToutes;
        internal Panel panelAttributs;
        /// <summary>
        /// Each node's Tag holds the StruGestionEtatPriberel for its report. The tree's own Tag
        /// holds the node that was last right-clicked.
        /// </summary>
        internal TreeView trvEtatsPriberel;
        internal SplitContainer SplitContainer1;

        // constructeur
        public FrmPriberelEtats02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The DAO objects are stored first because every helper and combo holder created below
            // takes them.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // These helpers are created once per form and reused by every handler.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            LibEnregCtrlInFrm01 = new LibEnregCtrlInFrm01(myArgumentsDAO, myClassesDAO);
            clsForDataComboEntiteSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpFactSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDossierSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMissionSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMillesimeSelMilDebut = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMillesimeSelMilFin = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollabo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboEquipe = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboRspDosOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboExpSignDos = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPeriodicite = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboQuantieme = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboProdSelActLibelle = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);


            // appel sub qui charge les evenements
            InitializeComponent();
            // Sets the window icon from the shared resources.
            Icon = EnumResources.copieTableSqlSvr;
            // All event handlers are wired here by hand, since the designer code assigns none.
            // Removing a line here disables that behaviour without any other sign.
            this.FormClosed += FrmPriberelEtats01_FormClosed;
            this.Load += FrmPriberelEtats01_Load;
            txtDateFin.Validating += txtDateFin_Validating;
            txtDateDebut.Validating += txtDateDebut_Validating;
            // NodeMouseClick records right-clicks for the context menu. AfterSelect drives saving
            // and loading when the selection changes.
            trvEtatsPriberel.NodeMouseClick += trvEtatsPriberel_NodeMouseClick;
            trvEtatsPriberel.AfterSelect += trvEtatsPriberel_AfterSelect;
            cmdAideEtatPriberel.Click += cmdAideEtatPriberel_Click;
        }

        /// <summary>
        /// Adds the page back only if it was removed. The bSupprime flag keeps a page from being
        /// added twice.
        /// </summary>
        void AfficherTabPageAttributsFrm(ref ClsTabControl clsTabControlArg)
        {
            // TabPages.Add appends at the end, so the order in which this method is called decides
            // the tab order.
            if (clsTabControlArg.bSupprime)
            {               
                // The stored page instance is added back, so its controls keep their current
                // values while it is off screen.
                TabControlAttributs.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
            }
            // The control is shown even when the page was already present, which undoes the hiding
            // done by HideAllOngletsAttributsFrm.
            TabControlAttributs.Visible = true;
        }

        /// <summary>
        /// Removes both attribute pages from the tab control and marks them as removed. The pages
        /// stay in their ClsTabControl holders so they can be added again later.
        /// </summary>
        void HideAllOngletsAttributsFrm()
        {
            // The tab control is hidden while its pages are removed. AfficherTabPageAttributsFrm
            // makes it visible again.
            TabControlAttributs.Visible = false;
            // The flag is tested first, so Remove runs only for a page that is still attached.
            if (!clsTabAttributs01.bSupprime)
            {
                clsTabAttributs01.bSupprime = true;
                TabControlAttributs.TabPages.Remove(clsTabAttributs01.tabPage);
            }
            if (!clsTabAttributs02.bSupprime)
            {
                clsTabAttributs02.bSupprime = true;
                TabControlAttributs.TabPages.Remove(clsTabAttributs02.tabPage);
            }
        }


        // Sub qui permet de configurer les dates de début et de fin,
        // si elles ne sont pas renvoyées en dico des val
        void SetRensControlDatesFrm(ref StruEtatsPriberel strEtatsPriberelArg,
            ref StruGestionEtatPriberel strGestionEtatPriberelArg)
        {
            // par défaut, on prend l'année en cours du système
            int lAnnee;
            // A null or zero year on gvlYearCurrentVpdFrm falls back to the year of today's date.
            if (ClassesDAO.CopyLibrary.lNullZero(gvlYearCurrentVpdFrm) == 0)
            {
                // For example, with a null or zero stored year and today's year Y, the start box
                // becomes 1 January Y. With a stored year of Y the same dates are built from Y
                // instead of the current year.
                lAnnee = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour());
            }
            else
            {
                lAnnee = ClassesDAO.CopyLibrary.lNullZero(gvlYearCurrentVpdFrm);
            }
            // The test reads the struct, not the text box, so the struct must have been filled
            // from the boxes just before. A box whose parsed value came back null is overwritten
            // and any other box is left alone.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(
                strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut))
            {
                // The DateTime is turned back into text in the format the masked boxes take.
                txtDateDebut.Text = 
                    ClassesDAO.Library.szRenvoieDatePourExportCoala(
                    new DateTime(lAnnee, 1, 1));
            }
            if (ClassesDAO.CopyLibrary.bTesteIsNull(
                strEtatsPriberelArg.strEtatsPriberelValues.vDateFin))
            {
                // The default is the whole calendar year, from 1 January to 31 December. Quarter
                // reports stop at 31 March of the same year, which gives the first quarter.
                if (!strGestionEtatPriberelArg.strDatesForEtat.bPeriodeTrimestre)
                {
                    // Full-year reports end on 31 December of the chosen year.
                    txtDateFin.Text =
                        ClassesDAO.Library.szRenvoieDatePourExportCoala(
                        new DateTime(lAnnee, 12, 31));
                }
                else
                {
                    // Quarter reports end on 31 March of the chosen year.
                    txtDateFin.Text =
                        ClassesDAO.Library.szRenvoieDatePourExportCoala(
                        new DateTime(lAnnee, 3, 31));
                }
            }
        }

        /// <summary>
        /// Prepares the struct for printing. The valuation mode gets a default, the date boxes get
        /// defaults, the range is widened to whole months, and the period is checked against the
        /// report's date rule. A rejected period falls back to the default dates.
        /// </summary>
        void PreImpressionFrm(ref StruEtatsPriberel strEtatsPriberelArg,
            ref StruGestionEtatPriberel strGestionEtatPriberelArg)
        {
            // Set by either the order check or the length check. It decides at the end whether the
            // defaults are restored.
            bool bErrEquilDates = false;
            // A valued report with no valuation code gets "Collaborateur". That text must match an
            // item loaded by LoadDbComboModeValorisationFrm so it can be mapped back to a code.
            if (strEtatsPriberelArg.strEtatsPriberelValues.bChkValorisation &&
                ClassesDAO.CopyLibrary.szNullVide(
                strEtatsPriberelArg.strEtatsPriberelValues.szCodeModeValorisation) == "")
            {
                // Only the combo text changes here. The matching code reaches the struct through
                // the next TransfererDatasToStruEtatsPriberelFrm call.
                dbcModeValorPrixVente.Text = "Collaborateur";
            }

            // Only boxes whose struct value is null get a default, so a date the user typed is
            // kept here.
            SetRensControlDatesFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg);
            // Passing false for initialisation keeps the caller's struct, and its other members,
            // in place and only overwrites the values read from the controls.
            TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelArg, false, false);
            // The end is moved to the last day of its month and the start to the first day of its
            // month. For example, a start on the 15th becomes the 1st of that month, and an end on
            // the 10th of a 30-day month becomes the 30th. These snapped values go only into the
            // struct; the text boxes are left as typed.
            strEtatsPriberelArg.strEtatsPriberelValues.vDateFin = 
                ClassesDAO.CopyLibrary.vRechDateFinMois(strEtatsPriberelArg.strEtatsPriberelValues.vDateFin);
            // Both dates now sit on month boundaries, so the month count below compares whole
            // months.
            strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut = 
                ClassesDAO.CopyLibrary.vRechDateDebMois(strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut);

            // A negative result from iCompDate rejects the period straight away, and the length
            // check is skipped.
            if (ClassesDAO.CopyLibrary.iCompDate(strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut, 
                strEtatsPriberelArg.strEtatsPriberelValues.vDateFin) < 0)
            {
                bErrEquilDates = true;
            }
            else
            {
                // Free dates and reports without dates skip the length check. For them only the
                // order check above can reject the period.
                switch (strGestionEtatPriberelArg.strDatesForEtat.enumDatesForEtatListeFrm)
                {
                    case EnumDatesForEtatListe.DatesLibres:
                        break;
                    case EnumDatesForEtatListe.DatesImposees:
                        // Only reports with imposed dates limit the length. Quarter reports accept
                        // at most 3 months and the others at most 12, measured by DateDiff in
                        // months between the snapped dates.
                        int iNbMois = ClassesDAO.Library.DateDiff(
                            EnumIntervalDate.Months, 
                            strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut, 
                            strEtatsPriberelArg.strEtatsPriberelValues.vDateFin);
                        if (strGestionEtatPriberelArg.strDatesForEtat.bPeriodeTrimestre)
                        {
                            if (iNbMois > 3) { bErrEquilDates = true; }
                        }
                        else
                        {
                            if (iNbMois > 12) { bErrEquilDates = true; }
                        }
                        break;
                    case EnumDatesForEtatListe.AucuneDate:
                        break;
                }
            }

            // A rejected period is cleared so that SetRensControlDatesFrm treats both dates as
            // missing and rewrites both boxes with the defaults. The struct is then re-read from
            // those boxes.
            if (bErrEquilDates)
            {
                // Nulling both values makes SetRensControlDatesFrm treat both boxes as missing,
                // even if only one of them caused the rejection.
                strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut = null;
                strEtatsPriberelArg.strEtatsPriberelValues.vDateFin = null;
                SetRensControlDatesFrm(ref strEtatsPriberelArg, 
                    ref strGestionEtatPriberelArg);
                // Passing false for initialisation keeps the status codes and any database lookups
                // already held in the struct. Only the values read from the controls, dates
                // included, are refreshed.
                TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelArg, false, false);
            }
        }

        /// <summary>
        /// Moves a typed end date to the last day of its month when the box loses focus. It does
        /// nothing while a report is loading, and leaves an unreadable or empty entry untouched.
        /// </summary>
        private void txtDateFin_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!gbLoadControlsFrm)
            {
                // A throwaway struct is filled only to parse the box. Nothing but the box text is
                // written back.
                StruEtatsPriberel strEtatsPriberelArg = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
                // renvoie le Stru de l'état PRIBEREL sélectionné
                StruGestionEtatPriberel strGestionEtatPriberel = strRenvStruGestionEtatPriberelNodeSelected();
                // True for initialisation gives the struct its defaults before the controls are
                // read. False for the database flag keeps this focus handler from opening a
                // connection.
                TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelArg, false, true);

                // The handler never sets e.Cancel, so focus always moves on, even when the entry
                // cannot be read as a date.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(
                    strEtatsPriberelArg.strEtatsPriberelValues.vDateFin))
                {
                    // The snapped date is formatted back into the box, so the user sees the month
                    // end straight away.
                    txtDateFin.Text = 
                        ClassesDAO.Library.szRenvoieDatePourExportCoala(
                        ClassesDAO.CopyLibrary.vRechDateFinMois(
                            strEtatsPriberelArg.strEtatsPriberelValues.vDateFin));
                }
            }
        }

        /// <summary>
        /// Moves a typed start date to the first day of its month when the box loses focus, under
        /// the same loading guard as the end date.
        /// </summary>
        private void txtDateDebut_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!gbLoadControlsFrm)
            {
                // The same throwaway struct and parse as the end-date handler, but it reads and
                // rewrites only the start box.
                StruEtatsPriberel strEtatsPriberelArg = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
                // renvoie le Stru de l'état PRIBEREL sélectionné
                StruGestionEtatPriberel strGestionEtatPriberel = strRenvStruGestionEtatPriberelNodeSelected();
                TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelArg, false, true);

                if (!ClassesDAO.CopyLibrary.bTesteIsNull(
                    strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut))
                {
                    // For example, a start typed on the 15th of a month is shown as the 1st of
                    // that month once focus leaves the box.
                    txtDateDebut.Text = 
                        ClassesDAO.Library.szRenvoieDatePourExportCoala(
                        ClassesDAO.CopyLibrary.vRechDateDebMois(
                            strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut));
                }
            }
        }

        /// <summary>
        /// Restores one mission-selection combo from its saved value. The key combines the form
        /// name, the report code and the control name. The caller must have the database open. An
        /// empty saved value leaves the combo as it is.
        /// </summary>
        void LoadOneCtrlDbcSelMissionFrm(ref StruEtatsPriberel strEtatsPriberelArg,
            ref StruGestionEtatPriberel strGestionEtatPriberelArg,
            ref ComboBox dbcArg)
        {
            // A new record is given the key and the variable name and passed to the lookup, whose
            // filled vszDcvValeurChaine is then read.
            TableDicoVal tableDicoVal = new TableDicoVal();
            tableDicoVal.vszDcvClef =
                LibEnregCtrlInFrm01.szRenvClefPourDicoVal(ref strEtatsPriberelArg.strArg, 
                this.Name, 
                strGestionEtatPriberelArg.szCodeEtat);
            // The control's Name is the variable part of the key, so each combo has its own saved
            // row under the same report key.
            tableDicoVal.vszDcvVariable = dbcArg.Name;
            ClassesDAO.RechEnregTables.bRechEnregTableDicoVal(strEtatsPriberelArg.strArg,
                tableDicoVal);
            // The lookup's boolean result is not checked. Only an empty or non-empty saved string
            // decides whether the combo changes.
            if (ClassesDAO.CopyLibrary.szNullVide(tableDicoVal.vszDcvValeurChaine) != "")
            { 
                // The saved string is assigned to SelectedValue, which the combo compares against
                // its bound value column.
                dbcArg.SelectedValue = tableDicoVal.vszDcvValeurChaine;
            }
        }

        // Sub qui charge un état budget des temps
        // Exemple : On selectionne un autre etat dans le treeview
        void LoadDatasForOneEtatPriberelFrm(ref StruEtatsPriberel strEtatsPriberelArg, ref StruGestionEtatPriberel strGestionEtatPriberelArg)
        {
            // While this flag is set, the date Validating handlers do nothing, so filling the
            // boxes below does not trigger month snapping in the middle of loading.
            gbLoadControlsFrm = true;
            // The collaborator combo can be edited only when the report allows it and the window
            // is in the all-staff view.
            dbcCollaborateur.Enabled = strGestionEtatPriberelArg.bDbcCollaboEnable && bTousCollabosConfondusFrm();
            // The team, help button and valuation settings come straight from the selected
            // report's StruGestionEtatPriberel.
            dbcResponsableEquipe.Enabled = strGestionEtatPriberelArg.bDbcRspEquipeEnable;
            cmdAideEtatPriberel.Visible = strGestionEtatPriberelArg.bButtonHelpVisible;
            dbcModeValorPrixVente.Enabled = strGestionEtatPriberelArg.bDbcValorisationEnable;
            // The combos are reloaded before saved values are applied. Setting SelectedValue only
            // works when the value is in the freshly bound list.
            LoadDbComboEntiteFrm();
            // Called with every flag set to true.
            RequeryCtrlsFrm(true, true, true, true, true);

            // Applies saved values to the form's controls under this report's code. The six
            // mission-selection combos are then set again one by one below.
            LibEnregCtrlInFrm01.LancerAppliquerDicoValOnControlsOnForm(strEtatsPriberelArg.strArg,
                    this,
                    this.Name,
                    strGestionEtatPriberelArg.szCodeEtat);

            // One read connection covers the six mission-selection lookups.
            // LoadOneCtrlDbcSelMissionFrm relies on it being open, so keep every call between this
            // open and the close below.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatsPriberelArg.strArg, (int)EnumTypeConnectionSql.TrustedConnectionOrUserId,
                            EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                            EnumEndPrgException.No);
            // The combos are restored in the order entity, billing group, client file, mission,
            // start vintage and end vintage.
            LoadOneCtrlDbcSelMissionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg,
                ref dbcCodeEntiteSelMis);
            LoadOneCtrlDbcSelMissionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg,
                ref dbcGroupeFacturationSelMis);
            LoadOneCtrlDbcSelMissionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg,
                ref dbcDossierClientSelMis);
            LoadOneCtrlDbcSelMissionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg,
                ref dbcCodeLibelleMissionSelMis);
            LoadOneCtrlDbcSelMissionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg,
                ref dbcMillesimeSelMilDebut);
            LoadOneCtrlDbcSelMissionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg,
                ref dbcMillesimeSelMilFin);
            // The connection is closed through the strTbaSql held on the same strArg used to open
            // it.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatsPriberelArg.strArg.strTbaSql);


            // si c'est une situation individuelle, on verrouille le collaborateur
            // au ctrl
            if (!bTousCollabosConfondusFrm())
            {
                // In the individual view the locked collaborator replaces whatever the saved
                // values selected, so all-staff settings cannot change it.
                dbcCollaborateur.SelectedValue = gStrColCollabo.vlColNoEnreg;
            }
            // The struct is refreshed from the controls so the valuation code check below sees
            // what the saved values just loaded.
            TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelArg, false, false);
            // When the struct's valuation code is empty after loading, the combo takes the
            // report's default label szModeValorisationVpd. A non-empty loaded code leaves the
            // combo as it is.
            if (ClassesDAO.CopyLibrary.szNullVide(
                strGestionEtatPriberelArg.szModeValorisationVpd) != "" &&
                ClassesDAO.CopyLibrary.szNullVide(
                strEtatsPriberelArg.strEtatsPriberelValues.szCodeModeValorisation) == "")
            {
                dbcModeValorPrixVente.Text = strGestionEtatPriberelArg.szModeValorisationVpd;
            }
            else if(ClassesDAO.CopyLibrary.szNullVide(
                strEtatsPriberelArg.strEtatsPriberelValues.szCodeModeValorisation) == "")
            {
                dbcModeValorPrixVente.Text = strGestionEtatPriberelArg.szModeValorisationVpd;
            }
            // Reads the controls again so that the struct holds the valuation code that matches
            // the text set above.
            TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelArg, false, false);
            // pré-impression
            PreImpressionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg);
            // The explanatory label is rebuilt from the report's date rule after the dates have
            // been settled.
            lblTexteExplicatifForDates.Text = 
                ClassesDAO.EtatFactu01.szRenvLibForLblExplicatifDateOnEtats(
                ref strGestionEtatPriberelArg.strDatesForEtat);
            // The flag is cleared only at the very end. An exception before this line leaves the
            // date Validating handlers disabled.
            gbLoadControlsFrm = false;
        }


        /// <summary>
        /// petite fonction qui renvoie le StruGestionEtatPriberel du treeview 
        /// pour le node sélectionné
        /// </summary>
        /// <returns></returns>
        StruGestionEtatPriberel strRenvStruGestionEtatPriberelNodeSelected()
        {
            // With no node selected, a freshly constructed StruGestionEtatPriberel is returned,
            // and callers then see its default szCodeEtat.
            StruGestionEtatPriberel strRenvStruGestionEtatPriberelNodeSelected =
                new StruGestionEtatPriberel();
            TreeNode treeNode = trvEtatsPriberel.SelectedNode;
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(treeNode))
            {
                // The cast requires every node's Tag to hold a StruGestionEtatPriberel. A node
                // whose Tag holds anything else makes the cast throw.
                strRenvStruGestionEtatPriberelNodeSelected = (StruGestionEtatPriberel)treeNode.Tag;
            }

            return strRenvStruGestionEtatPriberelNodeSelected;
        }

        /// <summary>
        /// The filters are saved under the current report code only in the all-staff view. In an
        /// individual collaborator view nothing is saved, so the saved settings always reflect the
        /// all-staff view.
        /// </summary>
        void SauverEtatOnDicoValFrm()
        {
            // si c'est un état TS, on enregistre pas les controls
            if (bTousCollabosConfondusFrm())
            {
                // The key is the form name plus gszCodeEtatPriberelSelectionne. When called from
                // AfterSelect, that field must still hold the previous report's code.
                LibEnregCtrlInFrm01.LancerEnregistrerControlsFromForm(ArgumentsDAO.strArg,
                this.Controls, this.Name, gszCodeEtatPriberelSelectionne);
            }
        }

        /// <summary>
        /// Remembers the right-clicked node for the context menu handler. Any other mouse button
        /// clears it, so a stale node is never printed.
        /// </summary>
        private void trvEtatsPriberel_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The node itself is stored rather than its report struct, so the menu handler can
                // read the struct and compare codes later.
                trvEtatsPriberel.Tag = (TreeNode)e.Node;
            }
            else
            {
                trvEtatsPriberel.Tag = null;
            }
        }

        /// <summary>
        /// Handles a new report selection in the tree. The filters of the report that was showing
        /// are saved first, because the save is keyed on gszCodeEtatPriberelSelectionne, which is
        /// overwritten just below. Nothing is saved on the very first selection or when the same
        /// report is picked again.
        /// </summary>
        private void trvEtatsPriberel_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Each selection starts from a new struct, so nothing from the previous report's
            // values carries over through it.
            StruEtatsPriberel strEtatsPriberelArg = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
            // renvoie le Stru de l'état PRIBEREL sélectionné
            StruGestionEtatPriberel strGestionEtatPriberel = strRenvStruGestionEtatPriberelNodeSelected();


            // on sauvegarde avant l'état précédent
            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeEtatPriberelSelectionne) != "" &&
                ClassesDAO.CopyLibrary.szNullVide(strGestionEtatPriberel.szCodeEtat) !=
                ClassesDAO.CopyLibrary.szNullVide(gszCodeEtatPriberelSelectionne))
            {
                SauverEtatOnDicoValFrm();
            }
            // From here on, any save or close writes under this report's code.
            gszCodeEtatPriberelSelectionne = strGestionEtatPriberel.szCodeEtat;

            // True for initialisation gives the struct the tree, menu, mission chooser and
            // collaborator mode before it is loaded.
            TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelArg, false, true);

            // Container nodes only group reports and have nothing to filter, so the attribute
            // panel is hidden for them.
            if (!strGestionEtatPriberel.bNoeudConteneur)
            {
                // The panel hidden for a container node must be shown again before the tabs are
                // rebuilt.
                panelAttributs.Visible = true;
                // All pages are removed and then added back in order, so "Attributs (I)" is always
                // the first tab and "Attributs (II)" appears only for reports that ask for it.
                HideAllOngletsAttributsFrm();
                AfficherTabPageAttributsFrm(ref clsTabAttributs01);
                if (strGestionEtatPriberel.bOngletAttribut02Visible)
                {
                    AfficherTabPageAttributsFrm(ref clsTabAttributs02);
                }
                // The struct and the report description are passed by ref, so the load works on
                // the same objects and changes to them persist after the call returns.
                LoadDatasForOneEtatPriberelFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberel);
            }
            else
            {
                // For a container node only the panel is hidden. The controls keep their values
                // and are not saved here.
                panelAttributs.Visible = false;
            }
        }

        /// <summary>
        /// Prints the report with the output chosen in the context menu. The tree Tag holds the
        /// node that was right-clicked, and it must be the same report as the selected node.
        /// Otherwise the user is asked to select the report first and nothing is printed.
        /// </summary>
        private void contextMenuModeRgltFrm_Click(object sender, EventArgs e)
        {
            // A null Tag means the last click on the tree was not a right-click, so the menu has
            // nothing to act on.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(trvEtatsPriberel.Tag))
            {
                // A new struct is built here. It is filled from the controls, with database
                // lookups, only after the node check passes.
                StruEtatsPriberel strEtatsPriberelArg = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
                // The selected node is compared with the right-clicked node, because a right-click
                // does not itself change the selection.
                StruGestionEtatPriberel strGestionEtatPriberel = strRenvStruGestionEtatPriberelNodeSelected();
                                
                // on vérifie si le node sélectionné est le bon node
                StruGestionEtatPriberel strGestionEtatPriberelFromTag = 
                    (StruGestionEtatPriberel)((TreeNode)trvEtatsPriberel.Tag).Tag;

                // on doit avoir les mêmes codes Etats
                if (ClassesDAO.CopyLibrary.szNullVide(strGestionEtatPriberelFromTag.szCodeEtat) !=
                    ClassesDAO.CopyLibrary.szNullVide(strGestionEtatPriberel.szCodeEtat))
                {
                    // The message asks the user to select the report, and nothing is printed.
                    ClassesDAO.CopyLibrary.DialogMess(true,
                        "Sélectionner l'état à imprimer.",
                        "Sage Gestion Cabinet Experts");
                    return;
                }
                // This is the only shown call that also fetches the full database records behind
                // each selected combo. Screen editing only needs the raw values.
                TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelArg, true, true);
                // When the period is rejected, PreImpressionFrm also rewrites the date boxes on
                // screen with the defaults.
                PreImpressionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberel);
                // The clicked item's Name becomes the output choice code. The values "E", "I", "P"
                // and "XL" set in InitialiseContextMenuStrip must stay in step with whatever reads
                // szCodeChoixSortie.
                strEtatsPriberelArg.szCodeChoixSortie = ((ToolStripMenuItem)sender).Name;
                // The launcher receives both the filled values and the report description by ref.
                ClassesDAO.EtatsFrmPriberel02.LancerEtatsBudgetsFromPriberelEtats02(ref strEtatsPriberelArg, ref strGestionEtatPriberel);
            }
        }

        /// <summary>
        /// The menu is cleared first, so calling this more than once does not duplicate the output
        /// choices.
        /// </summary>
        void InitialiseContextMenuStrip()
        {
            // Each item carries its output code in Name and its label in Text, and every item
            // shares contextMenuModeRgltFrm_Click.
            contextMenuModeRgltFrm.Items.Clear();
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem.Name = "E";
            toolStripMenuItem.Text = "Ecran";
            contextMenuModeRgltFrm.Items.Add(toolStripMenuItem);
            // The handler reads the code from the sender, so one handler serves all four items.
            toolStripMenuItem.Click += contextMenuModeRgltFrm_Click;
            toolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem.Name = "I";
            toolStripMenuItem.Text = "Imprimante";
            contextMenuModeRgltFrm.Items.Add(toolStripMenuItem);
            toolStripMenuItem.Click += contextMenuModeRgltFrm_Click;
            toolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem.Name = "P";
            toolStripMenuItem.Text = "Génération PDF";
            contextMenuModeRgltFrm.Items.Add(toolStripMenuItem);
            toolStripMenuItem.Click += contextMenuModeRgltFrm_Click;
            toolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem.Name = "XL";
            toolStripMenuItem.Text = "Export vers Excel";
            contextMenuModeRgltFrm.Items.Add(toolStripMenuItem);
            toolStripMenuItem.Click += contextMenuModeRgltFrm_Click;
        }

        /// <summary>
        /// An empty collaborator code means the window covers all staff. Any code makes it an
        /// individual view locked to that collaborator.
        /// </summary>
        bool bTousCollabosConfondusFrm()
        {
            // szNullVide turns a null code into an empty string, so both null and "" give the
            // all-staff view.
            bool bRenvbTousCollabosConfondusFrm;

            if (ClassesDAO.CopyLibrary.szNullVide(
                gszCodeCollaboPriberelFrm) == "")
            {
                bRenvbTousCollabosConfondusFrm = true;
            }
            else
            {
                bRenvbTousCollabosConfondusFrm = false;
            }

            return bRenvbTousCollabosConfondusFrm;
        }

        // IMPORTANT
        // Sub qui récupère les différentes valeurs des controls pour les transférer
        // dans un objet StruEtatsPriberel
        void TransfererDatasToStruEtatsPriberelFrm(ref StruEtatsPriberel strEtatsPriberelArg,
                                              bool bRechDatasOnSqlArg,
                                              bool bInializeStruEtatsPriberelArg)
        {
            // With initialisation the ref parameter is replaced by a new object, so after the call
            // the caller's variable refers to that new struct.
            if (bInializeStruEtatsPriberelArg)
            {
                // appeler l'initialisation pour Stru des Ints mis à 0 et 
                // tous les autres à Nothing
                strEtatsPriberelArg = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
                strEtatsPriberelArg.Initialize();
                strEtatsPriberelArg.strArg = ArgumentsDAO.strArg;
                // The tree, menu and mission chooser are handed to the struct so that code
                // receiving it can reach them.
                strEtatsPriberelArg.trvTreeView = trvEtatsPriberel;
                strEtatsPriberelArg.contextMenuModeRglt = contextMenuModeRgltFrm;
                strEtatsPriberelArg.clsChoixMissionVpd01Frm = clsChoixMissionVpd01Frm;
                // The collaborator code and the view flag are copied together, so they always
                // agree for the struct being built.
                strEtatsPriberelArg.szCodeCollaboPriberelFrm = gszCodeCollaboPriberelFrm;
                strEtatsPriberelArg.bTousCollabosConfondusEtatPriberel = bTousCollabosConfondusFrm();
            }

            // Each combo's selected value is read as text and converted to an integer record
            // number. These numbers are the keys for the database lookups further down.
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregEntResFrm
            = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteSelMis), true, true);
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregGrpResFrm =
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationSelMis), true, true); ;
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregDosResFrm =
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientSelMis), true, true); ;
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMicResFrm =
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeLibelleMissionSelMis), true, true); ;
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMimDebutResFrm =
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcMillesimeSelMilDebut), true, true); ;
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMimFinResFrm =
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcMillesimeSelMilFin), true, true); ;
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregEquResFrm =
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcResponsableEquipe), true, true); ;
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregColResFrm =
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateur), true, true); ;
            // The quantième value is a day number taken from buaQuantieme rather than a record
            // number.
            strEtatsPriberelArg.strEtatsPriberelValues.vlQuantiemeResFrm =
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcQuantieme), true, true); ;
            // The periodicity is stored in the record-number field named for the periodicity
            // table, from mbuNoEnreg.
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMbuResFrm =
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPeriodicitePriberel), true, true); ;
            // The activity is a product record number taken from prdNoEnreg.
            strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregPrdResFrm =
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcActivite), true, true); ;
            // These two combos are bound on code columns (dosResponsableDossier and
            // colCodeCollabo) rather than record numbers, so their values stay strings and are not
            // converted to integers.
            strEtatsPriberelArg.strEtatsPriberelValues.vszCodeExpSignataire =
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosExpertComptable); ;
            strEtatsPriberelArg.strEtatsPriberelValues.vszCodeRspDossier =
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosResponsableDossierOld); ;
            // Status radio groups use a shared code: 1 means "not", 2 means "yes" and 3 means
            // "either". If no button in a group is checked, the field keeps whatever it held
            // before.
            if (optStatutArchDossArchive.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDosArchiveResFrm = 2;
            }
            if (optStatutArchDossNonArchive.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDosArchiveResFrm = 1;
            }
            if (optStatutArchDossTous.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDosArchiveResFrm = 3;
            }
            if (optStatutArchCollArchive.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpColArchiveResFrm = 2;
            }
            if (optStatutArchCollNonArchive.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpColArchiveResFrm = 1;
            }
            if (optStatutArchCollTous.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpColArchiveResFrm = 3;
            }
            // The digits in the mission button names do not match the codes they write:
            // optStatutMissVerrouillee1Fact writes 2 and optStatutMissNonVerrouillee2Fact writes
            // 1.
            if (optStatutMissNonVerrouillee2Fact.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionVerrouResFrm = 1;
            }
            if (optStatutMissVerrouillee1Fact.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionVerrouResFrm = 2;
            }
            if (optStatutMissVerrouilleeOuPas3Fact.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionVerrouResFrm = 3;
            }
            if (optStatutMissNonCloturee2Fact.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionClotureResFrm = 1;
            }
            if (optStatutMissCloturee1Fact.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionClotureResFrm = 2;
            }
            if (optStatutMissClotureeOuPas3Fact.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutMissionClotureResFrm = 3;
            }
            // The two budget status groups follow the same 1, 2, 3 code as the archive groups.
            if (optStatutBudgMissNonCloture.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionClotureResFrm = 1;
            }
            if (optStatutBudgMissCloture.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionClotureResFrm = 2;
            }
            if (optStatutBudgMissClotureOuPas.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionClotureResFrm = 3;
            }
            if (optStatutBudgMissNonVerrouille.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionVerrouResFrm = 1;
            }
            if (optStatutBudgMissVerrouille.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionVerrouResFrm = 2;
            }
            if (optStatutBudgMissVerrouilleOuPas.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpStatutBudgetMissionVerrouResFrm = 3;
            }
            // Mission date groups use 1 for all dates, 2 for a bounded range and 3 for an exact
            // date. The group and its dates are reset before the checks, so bounds left over from
            // an earlier choice never reach the report.
            strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateDebutMission = 1;
            strEtatsPriberelArg.strEtatsPriberelValues.vDateDebMissDateInfEgale = null;
            strEtatsPriberelArg.strEtatsPriberelValues.vDateDebMissDateEgale = null;
            // For example, with "Edition avec date <=" checked the group becomes 2 and only the
            // upper bound is read. The exact-date field stays null from the reset above.
            if (optDateDebMissDateEgale.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateDebutMission = 3;
                strEtatsPriberelArg.strEtatsPriberelValues.vDateDebMissDateEgale
                    = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(
                        ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebMissDateEgale.Text, true));
            }
            if (optDateDebMissDateInfEgale.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateDebutMission = 2;
                strEtatsPriberelArg.strEtatsPriberelValues.vDateDebMissDateInfEgale
                    = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(
                        ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebMissDateInfEgale.Text, true));
            }
            if (optDateDebMissToutes.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateDebutMission = 1;
            }
            // The end-of-mission group mirrors the start group, but its bounded option reads a
            // lower bound (>=) instead of an upper one.
            strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateFinMission = 1;
            strEtatsPriberelArg.strEtatsPriberelValues.vDateFinMissDateSupEgale = null;
            strEtatsPriberelArg.strEtatsPriberelValues.vDateFinMissDateEgale = null;
            if (optDateFinMissDateEgale.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateFinMission = 3;
                strEtatsPriberelArg.strEtatsPriberelValues.vDateFinMissDateEgale
                    = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(
                        ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinMissDateEgale.Text, true));
            }
            if (optDateFinMissDateSupEgale.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateFinMission = 2;
                strEtatsPriberelArg.strEtatsPriberelValues.vDateFinMissDateSupEgale
                    = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(
                        ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinMissDateSupEgale.Text, true));
            }
            if (optDateFinMissToutes.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateFinMission = 1;
            }
            // All three lock-date fields are cleared, because this group has two bounds for its
            // range option and one for its exact option.
            strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateVerrouillageMission = 1;
            strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissSupEgale = null;
            strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissInfEgale = null;
            strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissEgale = null;
            if (optDateVerrMissToutes.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateVerrouillageMission = 1;
            }
            if (optDateVerrMissEgale.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateVerrouillageMission = 3;
                strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissEgale
                    = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(
                        ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateVerrMissEgale.Text, true));
            }
            // The lock-date range takes both a lower and an upper bound from two separate boxes.
            if (optDateVerrMissSupEgaleInEgale.Checked)
            {
                strEtatsPriberelArg.strEtatsPriberelValues.viGrpDateVerrouillageMission = 2;
                strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissSupEgale
                    = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(
                        ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateVerrMissSupEgale.Text, true));
                strEtatsPriberelArg.strEtatsPriberelValues.vDateVerrMissInfEgale
                    = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(
                        ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateVerrMissInfEgale.Text, true));
            }

            // One read connection is opened for all the record lookups below and closed at the end
            // of the block.
            if (bRechDatasOnSqlArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatsPriberelArg.strArg, 
                    (int)EnumTypeConnectionSql.TrustedConnectionOrUserId,
                    EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                    EnumEndPrgException.No);

                // The entity and the client file are both looked up in the dossier table, each
                // into its own struct.
                strEtatsPriberelArg.strDosEntite.vlDosNoEnreg = strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregEntResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(
                    strEtatsPriberelArg.strArg,
                    strEtatsPriberelArg.strDosEntite);

                strEtatsPriberelArg.strGrp.vlGrpNoEnreg = 
                    strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregGrpResFrm;
                // The group lookup fills both strGrp and strGra from one record number.
                ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(
                    strEtatsPriberelArg.strArg,
                    strEtatsPriberelArg.strGrp,
                    strEtatsPriberelArg.strGra);

                strEtatsPriberelArg.strDosDossier.vlDosNoEnreg = 
                    strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregDosResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(
                    strEtatsPriberelArg.strArg,
                    strEtatsPriberelArg.strDosDossier);

                // The start and end mission structs are both looked up with the same mission code.
                // Only the vintage (millésime) differs between start and end.
                strEtatsPriberelArg.strOneMissionDebut.strMic.vlMicNoEnreg = 
                    strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMicResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithNoEnreg(
                    strEtatsPriberelArg.strArg,
                    strEtatsPriberelArg.strOneMissionDebut.strMic
                    );

                strEtatsPriberelArg.strOneMissionFin.strMic.vlMicNoEnreg = 
                    strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMicResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithNoEnreg(
                    strEtatsPriberelArg.strArg,
                    strEtatsPriberelArg.strOneMissionFin.strMic
                    );
                strEtatsPriberelArg.strOneMissionDebut.strMim.vlMimNoEnreg = 
                    strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMimDebutResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableMissionMillesimeWithNoEnreg(
                    strEtatsPriberelArg.strArg,
                    strEtatsPriberelArg.strOneMissionDebut.strMim
                    );

                strEtatsPriberelArg.strOneMissionFin.strMim.vlMimNoEnreg = 
                    strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregMimFinResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableMissionMillesimeWithNoEnreg(
                    strEtatsPriberelArg.strArg,
                    strEtatsPriberelArg.strOneMissionFin.strMim
                    );

                // The team record is looked up here, before its manager, because the manager
                // lookup below reads strEqu.
                strEtatsPriberelArg.strEqu.vlEquNoEnreg = strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregEquResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableEquipeWithNoEnreg(
                    strEtatsPriberelArg.strArg,
                    strEtatsPriberelArg.strEqu);

                strEtatsPriberelArg.strCol.vlColNoEnreg = strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregColResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(
                    strEtatsPriberelArg.strArg,
                    strEtatsPriberelArg.strCol);

                // on recherche le responsable de l'équipe
                ClassesDAO.RechEnregTables.bRechEnregResponsableEquipeWithEquNoEnreg(
                    strEtatsPriberelArg.strArg,
                    strEtatsPriberelArg.strEqu,
                    strEtatsPriberelArg.strColRspEquipe);

                strEtatsPriberelArg.strPrd.vlPrdNoEnreg = 
                    strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregPrdResFrm;
                // One product record number fills three structs: strPrd, strPte and strPra.
                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(
                    strEtatsPriberelArg.strArg,
                    strEtatsPriberelArg.strPrd,
                    strEtatsPriberelArg.strPte,
                    strEtatsPriberelArg.strPra);

                // Every lookup above must run before this close, because they all share the one
                // connection.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatsPriberelArg.strArg.strTbaSql);
            }

            // The period dates are read last, after any database lookups, straight from the text
            // boxes.
            strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut = 
                ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(
                ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebut.Text, true));
            strEtatsPriberelArg.strEtatsPriberelValues.vDateFin = 
                ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(
                    ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFin.Text, true));

            // The valuation code is found from the combo's displayed text, so the item labels act
            // as lookup keys.
            strEtatsPriberelArg.strEtatsPriberelValues.szCodeModeValorisation
                = ClassesDAO.ImprFact02.szRenvCodeModeValorisationWithLibelle(
                    ClassesDAO.Library.szRenvContenuDbComboWithTextBis(dbcModeValorPrixVente));

            // Ramene les differents choix de statut de ligne produit 
            // (budget des temps et facturation)
            new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR)
                .SetValuesToStruSelStatutLigProdEnCours(
                    ref strEtatsPriberelArg.strEtatsPriberelValues.strSelStatutLigProdEnCours, true);
        }

        /// <summary>
        /// These three labels are the keys that szRenvCodeModeValorisationWithLibelle turns into
        /// codes, and "Collaborateur" is also the default set in PreImpressionFrm. Renaming an item
        /// changes which code is found.
        /// </summary>
        void LoadDbComboModeValorisationFrm()
        {
            // Clearing first matters because LoadDbComboEntiteFrm calls this on every report load.
            dbcModeValorPrixVente.Items.Clear();
            dbcModeValorPrixVente.Items.Add("Collaborateur");
            dbcModeValorPrixVente.Items.Add("Activité");
            dbcModeValorPrixVente.Items.Add("Niveau - Qualification");
        }

        /// <summary>
        /// Rebinds every lookup combo through one shared connection, which is closed once all lists
        /// are loaded. Each combo has its own ClsForDataCombo, so start and end vintages use
        /// separate lists and their selections stay independent.
        /// </summary>
        void LoadDbComboEntiteFrm()
        {
            string szQrySql;
            // This struct is used only to build the collaborator query below.
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            ClsChoixDossier03 clsChoixDossier03Frm = new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
            // The chooser is reset before its option is set and its query is built, so no earlier
            // state leaks into the file list.
            clsChoixDossier03Frm.RazElementsForResultat();
            // This option is set before szQryCtrlDossiers is called, because the query is built
            // from the object's state at that moment.
            clsChoixDossier03Frm.gbWithDossierNullVpdFrm = true;

            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            // The application code is copied onto the struct for the collaborator query.
            strPlannCollPriberelArg.vszCodeApplicationForTba = ArgumentsDAO.strArg.GetCodeApplicationTbaFrm();

            SqlConnection sqlConnection = null;
            // The connection is passed by ref so the open call can assign it. Every LoadDatas
            // below reuses it.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlConnection, (int)EnumTypeConnectionSql.TrustedConnectionOrUserId);

            // LoadDatas runs the query into a table named by its third argument.
            // ConnectDbComboToDatas then binds the combo with a display column and a value column.
            clsForDataComboEntiteSelMis.LoadDatas(
                sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlEntites(true, 
                EnumChoixDossierWithMission.EntiteWithGroupeFacturationExist), "Dossiers");
            clsForDataComboEntiteSelMis.ConnectDbComboToDatas(
                dbcCodeEntiteSelMis, "dosNomCodeDossier001", "dosNoEnreg");
            clsForDataComboGrpFactSelMis.LoadDatas(
                sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, true), "Groupes");
            clsForDataComboGrpFactSelMis.ConnectDbComboToDatas(
                dbcGroupeFacturationSelMis, "grpLibCodeGroupe0001", "grpNoEnreg");
            // The client-file list comes from ClsChoixDossier03's own query, which reflects the
            // option set above.
            clsForDataComboDossierSelMis.LoadDatas(
                sqlConnection,
                clsChoixDossier03Frm.szQryCtrlDossiers(), "Dossiers");
            clsForDataComboDossierSelMis.ConnectDbComboToDatas(
                dbcDossierClientSelMis, "dosNomCodeDossier001", "dosNoEnreg");
            // Limits the client file drop-down to 15 visible rows.
            dbcDossierClientSelMis.MaxDropDownItems = 15;
            clsForDataComboMissionSelMis.LoadDatas(
               sqlConnection,
               RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode");
            clsForDataComboMissionSelMis.ConnectDbComboToDatas(
                dbcCodeLibelleMissionSelMis, "micLibCodeMission001", "micNoEnreg");
            // Start and end vintages run the same query twice, into separate holders.
            clsForDataComboMillesimeSelMilDebut.LoadDatas(
                sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime");
            clsForDataComboMillesimeSelMilDebut.ConnectDbComboToDatas(
                dbcMillesimeSelMilDebut, "mimCodeMillesime001", "mimNoEnreg");
            clsForDataComboMillesimeSelMilFin.LoadDatas(
                sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime");
            clsForDataComboMillesimeSelMilFin.ConnectDbComboToDatas(
                dbcMillesimeSelMilFin, "mimCodeMillesime001", "mimNoEnreg");
            // The collaborator query is built from the planning struct instead of
            // RenvQrySelectCtrl01.
            szQrySql = ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboPriberel01(ref strPlannCollPriberelArg, true);
            clsForDataComboCollabo.LoadDatas(
                sqlConnection,
                szQrySql, "Collaborateurs");
            clsForDataComboCollabo.ConnectDbComboToDatas(
                dbcCollaborateur, "colNomCodeCollabo0001", "colNoEnreg");
            clsForDataComboEquipe.LoadDatas(
                sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlLstEquipeAndRspEtatPriberel(true, 1), "Equipe");
            clsForDataComboEquipe.ConnectDbComboToDatas(
                dbcResponsableEquipe, "equNomEquipeNomCodeCollabo001", "equNoEnreg");
            // Two holders load into tables both named "Dossiers". Each holder is separate, so the
            // two lists do not clash.
            clsForDataComboRspDosOld.LoadDatas(
                sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlResponsableDossier(true), "Dossiers");
            clsForDataComboRspDosOld.ConnectDbComboToDatas(
                dbcDosResponsableDossierOld, "colNomCodeCollabo0001", "dosResponsableDossier");
            clsForDataComboExpSignDos.LoadDatas(
                sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlExpertComptableSignataire(true), "DossierSuppl");
            clsForDataComboExpSignDos.ConnectDbComboToDatas(
                dbcDosExpertComptable, "colNomCodeCollabo0001", "colCodeCollabo");
            // Périodicité de type Priberel
            clsForDataComboPeriodicite.LoadDatas(
                sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlPeriodicitePriberelOrFacturation(1, 3, true), "Periodicite");
            clsForDataComboPeriodicite.ConnectDbComboToDatas(
                dbcPeriodicitePriberel, "mbuNomCodePeriodicite001", "mbuNoEnreg");
            clsForDataComboQuantieme.LoadDatas(
                sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlBuaQuantieme(true), "BudgetsActivites");
            clsForDataComboQuantieme.ConnectDbComboToDatas(
                dbcQuantieme, "Quantieme001", "buaQuantieme");
            // The product list is queried in Libelle mode, and the display column is taken from
            // the same mode below so the two agree.
            clsForDataComboProdSelActLibelle.LoadDatas(
                sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlProduitsForFrmChoixProduit02(
                "TP", null, 1, 3, 3, 3, true,
                EnumCodeProduitSaisie.Libelle, false, null), "Produits");
            clsForDataComboProdSelActLibelle.ConnectDbComboToDatas(
                dbcActivite,
                RenvQrySelectCtrl01.szRenvFieldNameForSelectActivite(EnumCodeProduitSaisie.Libelle), "prdNoEnreg");

            // The connection is released only after all twelve lists are loaded.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlConnection);

            // The valuation list is filled last; it does not need the database.
            LoadDbComboModeValorisationFrm();
        }

        /// <summary>
        /// Reads the collaborator whose code was passed to the form and keeps it in gStrColCollabo.
        /// The individual view uses it for the locked combo and the window title.
        /// </summary>
        void RechCollaborCourantFrm(ref StruEtatsPriberel strEtatsPriberelArg)
        {
            // On recherche le collaborateur encours - Si c'est un Etat individuel
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatsPriberelArg.strArg, 
                (int)EnumTypeConnectionSql.TrustedConnectionOrUserId,
                EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                EnumEndPrgException.No);
            // A new record is keyed by the form's collaborator code and filled by a lookup on that
            // code.
            strEtatsPriberelArg.strColCollabo = new TableCollaborateurs();
            strEtatsPriberelArg.strColCollabo.vszColCodeCollabo = gszCodeCollaboPriberelFrm;
            // The lookup also runs in the all-staff view, where the code is empty.
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strEtatsPriberelArg.strArg, 
                strEtatsPriberelArg.strColCollabo);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatsPriberelArg.strArg.strTbaSql);
            // Stored for later use by report loads and by the title set in Load.
            gStrColCollabo = strEtatsPriberelArg.strColCollabo;
        }

        /// <summary>
        /// Shows help text for the selected report. The case labels must match the szCodeEtat
        /// values given to the tree nodes. An unknown or missing code shows only the closing
        /// sentence.
        /// </summary>
        void cmdAideEtatPriberel_Click(object sender, EventArgs e)
        {
            // The help text depends only on the selected node's report code.
            StruGestionEtatPriberel strGestionEtatPriberel = strRenvStruGestionEtatPriberelNodeSelected();
            // Starting empty means an unmatched code leaves nothing before the closing sentence.
            string szMessHelpAideContext = "";
            string szMessHelpAideContextComplement;
            string szMessHelpAideContextSortie;
            string szMessHelpAideContextEtatsValorisesSortie = "";

            // These shared paragraphs are appended to several reports: one to the planning
            // reports, one to the monthly-column reports, and one to the valued reports.
            szMessHelpAideContextComplement = "\r\nCet état présente le planning prévisionnel " +
                "détaillé du collaborateur.";
            szMessHelpAideContextSortie = "Ces données sont présentées mensuellement : " +
                "une colonne par mois.";
            szMessHelpAideContextEtatsValorisesSortie = "\r\n\r\nEtats valorisés\r\n";
            szMessHelpAideContextEtatsValorisesSortie += 
                "Le mode de valorisation du prix de vente ne peut se faire que de " +
                "deux façons :\r\n";
            szMessHelpAideContextEtatsValorisesSortie += " + 'Par collaborateur (valorisation par défaut)'\r\n";
            szMessHelpAideContextEtatsValorisesSortie += " + 'Par niveau'\r\n";
            szMessHelpAideContextEtatsValorisesSortie += "Si le mode de valorisation de l’état " +
                "sélectionné est par activité et s’il existe ";
            szMessHelpAideContextEtatsValorisesSortie += "des missions dont le type de gestion " +
                "est global, " +
                "ces dernières ne pourront pas ";
            szMessHelpAideContextEtatsValorisesSortie += "être valorisées. Une fenêtre (contenant le journal des traitements) s’ouvre avant " +
                "l'ouverture ou l’impression de l’état et affiche : Attention, les missions " +
                "suivantes ";
            szMessHelpAideContextEtatsValorisesSortie += 
                "ne sont pas valorisées dans l’état. Le mode de gestion de leur " +
                "budget des temps ne ";
            szMessHelpAideContextEtatsValorisesSortie += "le permet pas. Dossier xxxxxx " +
                "Mission yyyyy Millésime XXXX. Editer la liste des ";
            szMessHelpAideContextEtatsValorisesSortie += "dossiers ayant un " +
                "type de gestion du Budget 'Global'.";

            // Each "Brut" report has a "Valo" counterpart. The Valo cases add price columns to the
            // text and append the valued-report paragraph.
            switch (strGestionEtatPriberel.szCodeEtat)
            {
                case "TpsCollaboWithAdrCumul":
                    szMessHelpAideContext = "Cet état contient les ruptures suivantes : " +
                        "collaborateur, date, dossier. ";
                    szMessHelpAideContext += "L'adresse et le numéro de téléphone du dossier sont affichés. ";
                    szMessHelpAideContext += "Un tableau présente les activités du jour, " +
                        "avec la mission et ";
                    szMessHelpAideContext += "le nombre d'heures prévues. ";
                    szMessHelpAideContext += szMessHelpAideContextComplement;
                    break;
                case "TpsCollaboWithOutAdrCumul":
                    szMessHelpAideContext = "Cet état contient les ruptures suivantes : " +
                        "collaborateur, date. ";
                    szMessHelpAideContext += "Un tableau présente les activités du jour, " +
                        "avec le dossier, la mission, ";
                    szMessHelpAideContext += "le nombre d'heures prévues. ";
                    szMessHelpAideContext += szMessHelpAideContextComplement;
                    break;
                case "TpsCollaboRecapHebdomadaire":
                    szMessHelpAideContext = "Cet état affiche, collaborateur par collaborateur " +
                        "et semaine par semaine, ";
                    szMessHelpAideContext += "les activités prévues, avec " +
                        "l'heure début, le dossier, la mission, l'activité. ";
                    szMessHelpAideContext += szMessHelpAideContextComplement;
                    break;
                case "TpsDossierWithoutAdr":
                    szMessHelpAideContext = "Cet état contient les ruptures suivantes : " +
                        "dossier, mois, date. ";
                    szMessHelpAideContext += "Un tableau présente les activités du jour, " +
                        "avec le collaborateur, la mission, ";
                    szMessHelpAideContext += "le nombre d'heures prévues. ";
                    szMessHelpAideContext += szMessHelpAideContextComplement;
                    break;
                case "ActivitesAPlanifierParDossierBrut":
                    szMessHelpAideContext = "Cet état contient une rupture sur le dossier. ";
                    szMessHelpAideContext += "Un tableau présente les activités budgétées " +
                        "à planifier, ";
                    szMessHelpAideContext += "avec le collaborateur, la mission, l'activité, ";
                    szMessHelpAideContext += "le nombre d'heures prévues, la période, la périodicité.";
                    break;
                case "ActivitesBudgeteesparCollaborateurBrut":
                    szMessHelpAideContext = "Cet état contient une rupture sur le collaborateur. ";
                    szMessHelpAideContext += "Un tableau présente les activités budgétées, ";
                    szMessHelpAideContext += "avec le dossier, la mission, l'activité, ";
                    szMessHelpAideContext += "le nombre d'heures prévues, " +
                        "la période, la périodicité.";
                    break;
                case "ActivitesRestantPlanifBrut":
                    szMessHelpAideContext = "Cet état contient une rupture sur le dossier. ";
                    szMessHelpAideContext += "Un tableau présente les activités budgétées à " +
                        "planifier, ";
                    szMessHelpAideContext += "avec le collaborateur, la mission, l'activité, ";
                    szMessHelpAideContext += "le nombre d'heures prévues, le nombre d'heures " +
                        "planifiées, ";
                    szMessHelpAideContext += "le % d'écart, la période, la périodicité.";
                    break;
                case "ActivitesTotalementPlanifieesBrut":
                    szMessHelpAideContext = "Cet état contient les ruptures suivantes : " +
                        "dossier, mission. ";
                    szMessHelpAideContext += "Un tableau présente les activités budgétées " +
                        "totalement planifiées, ";
                    szMessHelpAideContext += "avec le collaborateur, l'activité, ";
                    szMessHelpAideContext += "le nombre d'heures prévues, planifiées, reportées, " +
                        "clôturées.";
                    break;
                case "EcartActivitesParCollaboParMois":
                    szMessHelpAideContext = "Cet état contient une rupture sur le collaborateur. ";
                    szMessHelpAideContext += "Il présente les heures des activités planifiées " +
                        "et à planifier, les heures ";
                    szMessHelpAideContext += "du calendrier collaborateur. Il prend en compte les" +
                        " activités reportées ";
                    szMessHelpAideContext += "du mois et sur le mois, les activités clôturées. ";
                    // The monthly-column sentence is followed by a blank line before the detailed
                    // explanation.
                    szMessHelpAideContext += szMessHelpAideContextSortie + "\r\n\r\n";
                    szMessHelpAideContext += "Cet état permet de connaître la situation des " +
                        "plannings, mois par mois, et ";
                    szMessHelpAideContext += "de savoir si les collaborateurs sont en " +
                        "sur-activité ou sous-activité. ";
                    szMessHelpAideContext += "Il permet de suivre dans le temps le nombre " +
                        "d’heures planifiées, restant à ";
                    szMessHelpAideContext += "planifier, reportées dans le temps ou " +
                        "sur un autre collaborateur, ou clôturées. ";
                    szMessHelpAideContext += "Ces heures sont ensuite comparées au " +
                        "calendrier des collaborateurs, mois ";
                    szMessHelpAideContext += "par et mois pour dégager un écart de " +
                        "sur-activité si le nombre d’heures de ";
                    szMessHelpAideContext += "son planning est supérieur à celui de son " +
                        "calendrier ou un écart de ";
                    szMessHelpAideContext += "sous-activité dans le cas contraire.\r\n";
                    szMessHelpAideContext += "Description des données : \r\n";
                    szMessHelpAideContext += " + 'Planifier (A) ' : ";
                    szMessHelpAideContext += "total des activités planifiées dans le planning du collaborateur.\r\n";
                    szMessHelpAideContext += " + 'A planifier (B)' : solde des activités restant à planifier.\r\n";
                    szMessHelpAideContext += " + 'Reporter (C)' : ";
                    szMessHelpAideContext += "nombre d’heures reportées (dans le temps et sur un collaborateur).\r\n";
                    szMessHelpAideContext += " + 'Clôturer (D)' : nombre d’heures clôturées.\r\n";
                    szMessHelpAideContext += " + 'Total Calendrier (F)' : ";
                    szMessHelpAideContext += "total calendrier du collaborateur pour chaque mois.\r\n";
                    szMessHelpAideContext += "Calcul d'un écart de sous-activité ou de " +
                        "sur-activité, de la façon suivante : ";
                    szMessHelpAideContext += "Ecart = (Activités panifiées (A) + " +
                        "Activités restant à planifier (B)) – ";
                    szMessHelpAideContext += "Total calendrier (F).";
                    break;
                case "ActivitesPlanifieesDossierParMoisBrut":
                    szMessHelpAideContext = "Cet état contient les ruptures suivantes : " +
                        "collaborateur, dossier. ";
                    szMessHelpAideContext += "Il présente les heures des activités planifiées. ";
                    szMessHelpAideContext += szMessHelpAideContextSortie;
                    break;
                case "ActivitesPlanifieesMisActParMoisBrut":
                    szMessHelpAideContext = "Cet état contient les ruptures suivantes : " +
                        "mission, activité. ";
                    szMessHelpAideContext += "Il présente les heures des activités planifiées. ";
                    szMessHelpAideContext += szMessHelpAideContextSortie;
                    break;
                case "CongesPayesCollabMensuel":
                    szMessHelpAideContext = "Cet état contient une rupture sur le collaborateur. ";
                    szMessHelpAideContext += "Il présente les heures des congés payés, " +
                        "mensuellement. ";
                    szMessHelpAideContext += szMessHelpAideContextSortie;
                    break;
                case "AbsencesCollabMensuel":
                    szMessHelpAideContext = "Cet état contient une rupture sur le collaborateur. ";
                    szMessHelpAideContext += "Il présente les heures des absences. ";
                    szMessHelpAideContext += szMessHelpAideContextSortie;
                    break;
                case "ActivitesAPlanifierParDossierValo":
                    szMessHelpAideContext = "Cet état contient une rupture sur le dossier. ";
                    szMessHelpAideContext += "Un tableau présente les activités budgétées " +
                        "à planifier, ";
                    szMessHelpAideContext += "avec le collaborateur, la mission, l'activité, ";
                    szMessHelpAideContext += "le nombre d'heures prévues, la période, la périodicité, ";
                    szMessHelpAideContext += "le prix de vente, le prix de revient.";
                    szMessHelpAideContext += szMessHelpAideContextEtatsValorisesSortie;
                    break;
                case "ActivitesBudgeteesparCollaborateurValo":
                    szMessHelpAideContext = "Cet état contient une rupture sur le collaborateur. ";
                    szMessHelpAideContext += "Un tableau présente les activités budgétées, ";
                    szMessHelpAideContext += "avec le dossier, la mission, l'activité, ";
                    szMessHelpAideContext += "le nombre d'heures prévues, la période, la périodicité, ";
                    szMessHelpAideContext += "le prix de vente, le prix de revient.";
                    szMessHelpAideContext += szMessHelpAideContextEtatsValorisesSortie;
                    break;
                case "ActivitesRestantPlanifValo":
                    szMessHelpAideContext = "Cet état contient une rupture sur le dossier. ";
                    szMessHelpAideContext += "Un tableau présente les activités budgétées à " +
                        "planifier, ";
                    szMessHelpAideContext += "avec le collaborateur, la mission, l'activité, ";
                    szMessHelpAideContext += "le nombre d'heures prévues, le nombre d'heures " +
                        "planifiées, ";
                    szMessHelpAideContext += "le % d'écart, la période, la périodicité, ";
                    szMessHelpAideContext += "le prix de vente, le prix de revient.";
                    szMessHelpAideContext += szMessHelpAideContextEtatsValorisesSortie;
                    break;
                case "ActivitesTotalementPlanifieesValo":
                    szMessHelpAideContext = "Cet état contient les ruptures suivantes : " +
                        "dossier, mission. ";
                    szMessHelpAideContext += "Un tableau présente les activités budgétées " +
                        "totalement planifiées, ";
                    szMessHelpAideContext += "avec le collaborateur, l'activité, ";
                    szMessHelpAideContext += "le nombre d'heures prévues, planifiées, " +
                        "reportées, clôturées, ";
                    szMessHelpAideContext += "le prix de vente, le prix de revient.";
                    szMessHelpAideContext += szMessHelpAideContextEtatsValorisesSortie;
                    break;
                case "ActivitesPlanifieesDossierParMoisValo":
                    szMessHelpAideContext = "Cet état contient les ruptures suivantes : " +
                        "collaborateur, dossier. ";
                    szMessHelpAideContext += "Sur les 3 premiers mois de la période, il présente " +
                        "la totalisation ";
                    szMessHelpAideContext += "des heures, du prix de vente, du prix de revient, " +
                        "avec un regroupement ";
                    szMessHelpAideContext += "sur la mission et l'activité. ";
                    szMessHelpAideContext += szMessHelpAideContextEtatsValorisesSortie;
                    break;
                case "ActivitesPlanifieesDossierParTrimValo":
                    szMessHelpAideContext = "Cet état contient les ruptures suivantes : " +
                        "collaborateur, dossier. ";
                    szMessHelpAideContext += "Sur les 4 premiers trimestres de la période, " +
                        "il présente la totalisation ";
                    szMessHelpAideContext += "des heures, du prix de vente, du prix de revient, " +
                        "avec un regroupement ";
                    szMessHelpAideContext += "sur la mission et l'activité. ";
                    szMessHelpAideContext += szMessHelpAideContextEtatsValorisesSortie;
                    break;
                case "ActivitesPlanifieesMisActParMoisValo":
                    szMessHelpAideContext = "Sur les 3 premiers mois de la période, il présente " +
                        "la totalisation ";
                    szMessHelpAideContext += "des heures, du prix de vente, du prix de revient, " +
                        "avec un regroupement ";
                    szMessHelpAideContext += "sur la mission et l'activité. ";
                    szMessHelpAideContext += szMessHelpAideContextEtatsValorisesSortie;
                    break;
                case "ActivitesPlanifieesMisActParTrimValo":
                    szMessHelpAideContext = "Sur les 4 premiers trimestres de la période, " +
                        "il présente la totalisation ";
                    szMessHelpAideContext += "des heures, du prix de vente, du prix de revient, " +
                        "avec un regroupement ";
                    szMessHelpAideContext += "sur la mission et l'activité. ";
                    szMessHelpAideContext += szMessHelpAideContextEtatsValorisesSortie;
                    break;
            }

            // A blank line separates report-specific text from the closing sentence, and only when
            // such text exists.
            if (ClassesDAO.CopyLibrary.szNullVide(szMessHelpAideContext) != "")
            {
                // For example, a matched report gives its own text, a blank line, then the closing
                // sentence. An unknown code gives the closing sentence alone.
                szMessHelpAideContext += "\r\n\r\n";
            }
            szMessHelpAideContext += "Les états de cette fenêtre correspondent aux états Access " +
                "('Planning' et 'Planning valorisé').";
            // The assembled text is shown in the shared context-help window.
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessHelpAideContext);
        }

        /// <summary>
        /// On close, the filters of the report on screen are saved, under the same all-staff rule
        /// as when switching reports.
        /// </summary>
        private void FrmPriberelEtats01_FormClosed(object sender, FormClosedEventArgs e)
        {
            // For example, closing the window before any report was selected leaves the code
            // empty, and nothing is saved.
            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeEtatPriberelSelectionne) != "")
            {
                SauverEtatOnDicoValFrm();
            }
        }

        /// <summary>
        /// Sets up the window. The mission status filters are set to 3 (either), the tab pages are
        /// captured, the combos are loaded, and the collaborator mode is applied before the report
        /// tree is built.
        /// </summary>
        private void FrmPriberelEtats01_Load(object sender, EventArgs e)
        {
            // A local struct is built for Load. It is filled from the controls and passed to the
            // collaborator lookup and then to the tree loader.
            StruEtatsPriberel strEtatsPriberelArg = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
            // All five mission status choices on the shared chooser start at 3.
            clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm = 3;
            clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm = 3;
            clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm = 3;
            clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm = 3;
            clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm = 3;
            // The tab pages must be captured before any show or hide call, because those calls add
            // and remove these stored pages.
            clsTabAttributs01.tabPage = tabPageAttributs01;
            clsTabAttributs02.tabPage = tabPageAttributs02;
            // The menu is filled before the struct is initialised below, so the struct handed to
            // the tree loader carries a complete menu.
            InitialiseContextMenuStrip();
            // The combos are bound before any saved values are applied or any report is selected.
            LoadDbComboEntiteFrm();
            // In an individual view the collaborator cannot be changed, and the collaborator
            // archive filter is forced to "all" and disabled, so the locked collaborator is listed
            // whether archived or not.
            if (!bTousCollabosConfondusFrm())
            {
                dbcCollaborateur.Enabled = false;
                // Checking "Tous les collaborateurs" unchecks the other two buttons in its group,
                // and the whole group is then disabled so the user cannot change it.
                optStatutArchCollTous.Checked = true;
                grpStatutArchiveCollaborateur.Enabled = false;
            }

            // True for initialisation stamps the struct with the tree, menu, chooser and
            // collaborator mode set up so far.
            TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelArg, false, true);
            // gStrColCollabo is filled before the tree is loaded, so any report selection made
            // afterwards can already use it.
            RechCollaborCourantFrm(ref strEtatsPriberelArg);
            if (bTousCollabosConfondusFrm())
            {
                // In the all-staff view the title carries no collaborator code.
                Text = "Sage Budgets des temps Experts - Etats";
            }
            else
            {
                // The combo is set from the record number, because dbcCollaborateur is bound on
                // colNoEnreg.
                dbcCollaborateur.SelectedValue = gStrColCollabo.vlColNoEnreg;
                Text = "Sage Budgets des temps Experts - Etats - " + gStrColCollabo.vszColCodeCollabo;
            }
            // The struct passes the tree, menu and collaborator mode set up above to the loader,
            // which builds the report tree.
            ClassesDAO.EtatsFrmPriberel02.LancerChargerTreeViewForEtatsPriberel02(
                ref strEtatsPriberelArg, true);
        }

        /// <summary>
        /// Its parameters name the load context and the group, file, mission and vintage levels.
        /// </summary>
        void RequeryCtrlsFrm(bool bOnLoadFrmArg,
            bool bGrpArg, bool bDosArg, bool bMicArg, bool bMilArg)
        {
        }

        /// <summary>
        /// Standard form disposal: the designer container is released, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when explicit disposal is requested and the container
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. In each radio group the button checked by default is "Toutes les dates"
        /// or the "Tous" / "ou pas" option, so the controls read as 1 for date groups and 3 for
        /// status groups until a saved value changes them. The date boxes use the mask 00/00/0000
        /// and validate as DateTime. No event handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.optStatutBudgMissVerrouilleOuPas = new System.Windows.Forms.RadioButton();
            this.optStatutBudgMissClotureOuPas = new System.Windows.Forms.RadioButton();
            this.optStatutBudgMissNonCloture = new System.Windows.Forms.RadioButton();
            this.optStatutBudgMissCloture = new System.Windows.Forms.RadioButton();
            this.grpDateFinMission = new System.Windows.Forms.GroupBox();
            this.txtDateFinMissDateEgale = new System.Windows.Forms.MaskedTextBox();
            this.txtDateFinMissDateSupEgale = new System.Windows.Forms.MaskedTextBox();
            this.optDateFinMissDateEgale = new System.Windows.Forms.RadioButton();
            this.optDateFinMissDateSupEgale = new System.Windows.Forms.RadioButton();
            this.optDateFinMissToutes = new System.Windows.Forms.RadioButton();
            this.grpStatutClotBudget = new System.Windows.Forms.GroupBox();
            this.grpStatutVerrBudget = new System.Windows.Forms.GroupBox();
            this.optStatutBudgMissNonVerrouille = new System.Windows.Forms.RadioButton();
            this.optStatutBudgMissVerrouille = new System.Windows.Forms.RadioButton();
            this.optDateDebMissToutes = new System.Windows.Forms.RadioButton();
            this.txtDateDebMissDateInfEgale = new System.Windows.Forms.MaskedTextBox();
            this.optDateDebMissDateEgale = new System.Windows.Forms.RadioButton();
            this.txtDateDebMissDateEgale = new System.Windows.Forms.MaskedTextBox();
            this.txtDateVerrMissInfEgale = new System.Windows.Forms.MaskedTextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtDateVerrMissEgale = new System.Windows.Forms.MaskedTextBox();
            this.optDateDebMissDateInfEgale = new System.Windows.Forms.RadioButton();
            this.grpDateDebutMission = new System.Windows.Forms.GroupBox();
            this.optStatutArchDossTous = new System.Windows.Forms.RadioButton();
            this.optStatutArchDossNonArchive = new System.Windows.Forms.RadioButton();
            this.grpStatutArchiveDossier = new System.Windows.Forms.GroupBox();
            this.optStatutArchDossArchive = new System.Windows.Forms.RadioButton();
            this.optStatutArchCollTous = new System.Windows.Forms.RadioButton();
            this.optStatutArchCollArchive = new System.Windows.Forms.RadioButton();
            this.optStatutArchCollNonArchive = new System.Windows.Forms.RadioButton();
            this.grpStatutArchiveCollaborateur = new System.Windows.Forms.GroupBox();
            this.txtDateVerrMissSupEgale = new System.Windows.Forms.MaskedTextBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.dbcQuantieme = new System.Windows.Forms.ComboBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.dbcPeriodicitePriberel = new System.Windows.Forms.ComboBox();
            this.optStatutMissNonVerrouillee2Fact = new System.Windows.Forms.RadioButton();
            this.optStatutMissVerrouilleeOuPas3Fact = new System.Windows.Forms.RadioButton();
            this.grpStatutMission1Fact = new System.Windows.Forms.GroupBox();
            this.optStatutMissVerrouillee1Fact = new System.Windows.Forms.RadioButton();
            this.optStatutMissClotureeOuPas3Fact = new System.Windows.Forms.RadioButton();
            this.optStatutMissNonCloturee2Fact = new System.Windows.Forms.RadioButton();
            this.optStatutMissCloturee1Fact = new System.Windows.Forms.RadioButton();
            this.grpStatutMission3Fact = new System.Windows.Forms.GroupBox();
            this.optDateVerrMissEgale = new System.Windows.Forms.RadioButton();
            this.Label10 = new System.Windows.Forms.Label();
            this.Label17 = new System.Windows.Forms.Label();
            this.grpSelectionMission = new System.Windows.Forms.GroupBox();
            this.dbcDosExpertComptable = new System.Windows.Forms.ComboBox();
            this.dbcDosResponsableDossierOld = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.dbcMillesimeSelMilFin = new System.Windows.Forms.ComboBox();
            this.dbcCodeLibelleMissionSelMis = new System.Windows.Forms.ComboBox();
            this.dbcGroupeFacturationSelMis = new System.Windows.Forms.ComboBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.dbcCodeEntiteSelMis = new System.Windows.Forms.ComboBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.lblDbcCodeLibelleMissionSelMis = new System.Windows.Forms.Label();
            this.dbcDossierClientSelMis = new System.Windows.Forms.ComboBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.dbcMillesimeSelMilDebut = new System.Windows.Forms.ComboBox();
            this.dbcActivite = new System.Windows.Forms.ComboBox();
            this.grpOtherDatas = new System.Windows.Forms.GroupBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.dbcModeValorPrixVente = new System.Windows.Forms.ComboBox();
            this.dbcResponsableEquipe = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.dbcCollaborateur = new System.Windows.Forms.ComboBox();
            this.lblTexteExplicatifForDates = new System.Windows.Forms.Label();
            this.tabPageAttributs01 = new System.Windows.Forms.TabPage();
            this.cmdAideEtatPriberel = new System.Windows.Forms.Button();
            this.Label12 = new System.Windows.Forms.Label();
            this.txtDateFin = new System.Windows.Forms.MaskedTextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.txtDateDebut = new System.Windows.Forms.MaskedTextBox();
            this.TabControlAttributs = new System.Windows.Forms.TabControl();
            this.tabPageAttributs02 = new System.Windows.Forms.TabPage();
            this.grpDateVerrouillageMission = new System.Windows.Forms.GroupBox();
            this.optDateVerrMissSupEgaleInEgale = new System.Windows.Forms.RadioButton();
            this.optDateVerrMissToutes = new System.Windows.Forms.RadioButton();
            this.panelAttributs = new System.Windows.Forms.Panel();
            this.trvEtatsPriberel = new System.Windows.Forms.TreeView();
            this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpDateFinMission.SuspendLayout();
            this.grpStatutClotBudget.SuspendLayout();
            this.grpStatutVerrBudget.SuspendLayout();
            this.grpDateDebutMission.SuspendLayout();
            this.grpStatutArchiveDossier.SuspendLayout();
            this.grpStatutArchiveCollaborateur.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.grpStatutMission1Fact.SuspendLayout();
            this.grpStatutMission3Fact.SuspendLayout();
            this.grpSelectionMission.SuspendLayout();
            this.grpOtherDatas.SuspendLayout();
            this.tabPageAttributs01.SuspendLayout();
            this.TabControlAttributs.SuspendLayout();
            this.tabPageAttributs02.SuspendLayout();
            this.grpDateVerrouillageMission.SuspendLayout();
            this.panelAttributs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // optStatutBudgMissVerrouilleOuPas
            // 
            this.optStatutBudgMissVerrouilleOuPas.AutoSize = true;
            this.optStatutBudgMissVerrouilleOuPas.Checked = true;
            this.optStatutBudgMissVerrouilleOuPas.Location = new System.Drawing.Point(11, 59);
            this.optStatutBudgMissVerrouilleOuPas.Name = "optStatutBudgMissVerrouilleOuPas";
            this.optStatutBudgMissVerrouilleOuPas.Size = new System.Drawing.Size(103, 17);
            this.optStatutBudgMissVerrouilleOuPas.TabIndex = 2;
            this.optStatutBudgMissVerrouilleOuPas.TabStop = true;
            this.optStatutBudgMissVerrouilleOuPas.Text = "Verrouillé ou pas";
            this.optStatutBudgMissVerrouilleOuPas.UseVisualStyleBackColor = true;
            // 
            // optStatutBudgMissClotureOuPas
            // 
            this.optStatutBudgMissClotureOuPas.AutoSize = true;
            this.optStatutBudgMissClotureOuPas.Checked = true;
            this.optStatutBudgMissClotureOuPas.Location = new System.Drawing.Point(11, 59);
            this.optStatutBudgMissClotureOuPas.Name = "optStatutBudgMissClotureOuPas";
            this.optStatutBudgMissClotureOuPas.Size = new System.Drawing.Size(93, 17);
            this.optStatutBudgMissClotureOuPas.TabIndex = 2;
            this.optStatutBudgMissClotureOuPas.TabStop = true;
            this.optStatutBudgMissClotureOuPas.Text = "Clôturé ou pas";
            this.optStatutBudgMissClotureOuPas.UseVisualStyleBackColor = true;
            // 
            // optStatutBudgMissNonCloture
            // 
            this.optStatutBudgMissNonCloture.AutoSize = true;
            this.optStatutBudgMissNonCloture.Location = new System.Drawing.Point(11, 39);
            this.optStatutBudgMissNonCloture.Name = "optStatutBudgMissNonCloture";
            this.optStatutBudgMissNonCloture.Size = new System.Drawing.Size(80, 17);
            this.optStatutBudgMissNonCloture.TabIndex = 1;
            this.optStatutBudgMissNonCloture.Text = "Non clôturé";
            this.optStatutBudgMissNonCloture.UseVisualStyleBackColor = true;
            // 
            // optStatutBudgMissCloture
            // 
            this.optStatutBudgMissCloture.AutoSize = true;
            this.optStatutBudgMissCloture.Location = new System.Drawing.Point(11, 19);
            this.optStatutBudgMissCloture.Name = "optStatutBudgMissCloture";
            this.optStatutBudgMissCloture.Size = new System.Drawing.Size(58, 17);
            this.optStatutBudgMissCloture.TabIndex = 0;
            this.optStatutBudgMissCloture.Text = "Clôturé";
            this.optStatutBudgMissCloture.UseVisualStyleBackColor = true;
            // 
            // grpDateFinMission
            // 
            this.grpDateFinMission.Controls.Add(this.txtDateFinMissDateEgale);
            this.grpDateFinMission.Controls.Add(this.txtDateFinMissDateSupEgale);
            this.grpDateFinMission.Controls.Add(this.optDateFinMissDateEgale);
            this.grpDateFinMission.Controls.Add(this.optDateFinMissDateSupEgale);
            this.grpDateFinMission.Controls.Add(this.optDateFinMissToutes);
            this.grpDateFinMission.Location = new System.Drawing.Point(317, 354);
            this.grpDateFinMission.Name = "grpDateFinMission";
            this.grpDateFinMission.Size = new System.Drawing.Size(251, 87);
            this.grpDateFinMission.TabIndex = 8;
            this.grpDateFinMission.TabStop = false;
            this.grpDateFinMission.Text = "Date de fin de mission";
            // 
            // txtDateFinMissDateEgale
            // 
            this.txtDateFinMissDateEgale.Location = new System.Drawing.Point(163, 58);
            this.txtDateFinMissDateEgale.Mask = "00/00/0000";
            this.txtDateFinMissDateEgale.Name = "txtDateFinMissDateEgale";
            this.txtDateFinMissDateEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateFinMissDateEgale.TabIndex = 4;
            this.txtDateFinMissDateEgale.ValidatingType = typeof(System.DateTime);
            // 
            // txtDateFinMissDateSupEgale
            // 
            this.txtDateFinMissDateSupEgale.Location = new System.Drawing.Point(163, 35);
            this.txtDateFinMissDateSupEgale.Mask = "00/00/0000";
            this.txtDateFinMissDateSupEgale.Name = "txtDateFinMissDateSupEgale";
            this.txtDateFinMissDateSupEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateFinMissDateSupEgale.TabIndex = 2;
            this.txtDateFinMissDateSupEgale.ValidatingType = typeof(System.DateTime);
            // 
            // optDateFinMissDateEgale
            // 
            this.optDateFinMissDateEgale.AutoSize = true;
            this.optDateFinMissDateEgale.Location = new System.Drawing.Point(11, 59);
            this.optDateFinMissDateEgale.Name = "optDateFinMissDateEgale";
            this.optDateFinMissDateEgale.Size = new System.Drawing.Size(117, 17);
            this.optDateFinMissDateEgale.TabIndex = 3;
            this.optDateFinMissDateEgale.Text = "Edition avec date =";
            this.optDateFinMissDateEgale.UseVisualStyleBackColor = true;
            // 
            // optDateFinMissDateSupEgale
            // 
            this.optDateFinMissDateSupEgale.AutoSize = true;
            this.optDateFinMissDateSupEgale.Location = new System.Drawing.Point(11, 36);
            this.optDateFinMissDateSupEgale.Name = "optDateFinMissDateSupEgale";
            this.optDateFinMissDateSupEgale.Size = new System.Drawing.Size(123, 17);
            this.optDateFinMissDateSupEgale.TabIndex = 1;
            this.optDateFinMissDateSupEgale.Text = "Edition avec date >=";
            this.optDateFinMissDateSupEgale.UseVisualStyleBackColor = true;
            // 
            // optDateFinMissToutes
            // 
            this.optDateFinMissToutes.AutoSize = true;
            this.optDateFinMissToutes.Checked = true;
            this.optDateFinMissToutes.Location = new System.Drawing.Point(11, 16);
            this.optDateFinMissToutes.Name = "optDateFinMissToutes";
            this.optDateFinMissToutes.Size = new System.Drawing.Size(103, 17);
            this.optDateFinMissToutes.TabIndex = 0;
            this.optDateFinMissToutes.TabStop = true;
            this.optDateFinMissToutes.Text = "Toutes les dates";
            this.optDateFinMissToutes.UseVisualStyleBackColor = true;
            // 
            // grpStatutClotBudget
            // 
            this.grpStatutClotBudget.Controls.Add(this.optStatutBudgMissClotureOuPas);
            this.grpStatutClotBudget.Controls.Add(this.optStatutBudgMissNonCloture);
            this.grpStatutClotBudget.Controls.Add(this.optStatutBudgMissCloture);
            this.grpStatutClotBudget.Location = new System.Drawing.Point(259, 264);
            this.grpStatutClotBudget.Name = "grpStatutClotBudget";
            this.grpStatutClotBudget.Size = new System.Drawing.Size(187, 85);
            this.grpStatutClotBudget.TabIndex = 6;
            this.grpStatutClotBudget.TabStop = false;
            this.grpStatutClotBudget.Text = "Statut du budget de la mission";
            // 
            // grpStatutVerrBudget
            // 
            this.grpStatutVerrBudget.Controls.Add(this.optStatutBudgMissVerrouilleOuPas);
            this.grpStatutVerrBudget.Controls.Add(this.optStatutBudgMissNonVerrouille);
            this.grpStatutVerrBudget.Controls.Add(this.optStatutBudgMissVerrouille);
            this.grpStatutVerrBudget.Location = new System.Drawing.Point(35, 264);
            this.grpStatutVerrBudget.Name = "grpStatutVerrBudget";
            this.grpStatutVerrBudget.Size = new System.Drawing.Size(187, 85);
            this.grpStatutVerrBudget.TabIndex = 5;
            this.grpStatutVerrBudget.TabStop = false;
            this.grpStatutVerrBudget.Text = "Statut du budget de la mission";
            // 
            // optStatutBudgMissNonVerrouille
            // 
            this.optStatutBudgMissNonVerrouille.AutoSize = true;
            this.optStatutBudgMissNonVerrouille.Location = new System.Drawing.Point(11, 39);
            this.optStatutBudgMissNonVerrouille.Name = "optStatutBudgMissNonVerrouille";
            this.optStatutBudgMissNonVerrouille.Size = new System.Drawing.Size(90, 17);
            this.optStatutBudgMissNonVerrouille.TabIndex = 1;
            this.optStatutBudgMissNonVerrouille.Text = "Non verrouillé";
            this.optStatutBudgMissNonVerrouille.UseVisualStyleBackColor = true;
            // 
            // optStatutBudgMissVerrouille
            // 
            this.optStatutBudgMissVerrouille.AutoSize = true;
            this.optStatutBudgMissVerrouille.Location = new System.Drawing.Point(11, 19);
            this.optStatutBudgMissVerrouille.Name = "optStatutBudgMissVerrouille";
            this.optStatutBudgMissVerrouille.Size = new System.Drawing.Size(68, 17);
            this.optStatutBudgMissVerrouille.TabIndex = 0;
            this.optStatutBudgMissVerrouille.Text = "Verrouillé";
            this.optStatutBudgMissVerrouille.UseVisualStyleBackColor = true;
            // 
            // optDateDebMissToutes
            // 
            this.optDateDebMissToutes.AutoSize = true;
            this.optDateDebMissToutes.Checked = true;
            this.optDateDebMissToutes.Location = new System.Drawing.Point(11, 16);
            this.optDateDebMissToutes.Name = "optDateDebMissToutes";
            this.optDateDebMissToutes.Size = new System.Drawing.Size(103, 17);
            this.optDateDebMissToutes.TabIndex = 0;
            this.optDateDebMissToutes.TabStop = true;
            this.optDateDebMissToutes.Text = "Toutes les dates";
            this.optDateDebMissToutes.UseVisualStyleBackColor = true;
            // 
            // txtDateDebMissDateInfEgale
            // 
            this.txtDateDebMissDateInfEgale.Location = new System.Drawing.Point(163, 35);
            this.txtDateDebMissDateInfEgale.Mask = "00/00/0000";
            this.txtDateDebMissDateInfEgale.Name = "txtDateDebMissDateInfEgale";
            this.txtDateDebMissDateInfEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebMissDateInfEgale.TabIndex = 2;
            this.txtDateDebMissDateInfEgale.ValidatingType = typeof(System.DateTime);
            // 
            // optDateDebMissDateEgale
            // 
            this.optDateDebMissDateEgale.AutoSize = true;
            this.optDateDebMissDateEgale.Location = new System.Drawing.Point(11, 59);
            this.optDateDebMissDateEgale.Name = "optDateDebMissDateEgale";
            this.optDateDebMissDateEgale.Size = new System.Drawing.Size(117, 17);
            this.optDateDebMissDateEgale.TabIndex = 3;
            this.optDateDebMissDateEgale.Text = "Edition avec date =";
            this.optDateDebMissDateEgale.UseVisualStyleBackColor = true;
            // 
            // txtDateDebMissDateEgale
            // 
            this.txtDateDebMissDateEgale.Location = new System.Drawing.Point(163, 58);
            this.txtDateDebMissDateEgale.Mask = "00/00/0000";
            this.txtDateDebMissDateEgale.Name = "txtDateDebMissDateEgale";
            this.txtDateDebMissDateEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebMissDateEgale.TabIndex = 4;
            this.txtDateDebMissDateEgale.ValidatingType = typeof(System.DateTime);
            // 
            // txtDateVerrMissInfEgale
            // 
            this.txtDateVerrMissInfEgale.Location = new System.Drawing.Point(282, 35);
            this.txtDateVerrMissInfEgale.Mask = "00/00/0000";
            this.txtDateVerrMissInfEgale.Name = "txtDateVerrMissInfEgale";
            this.txtDateVerrMissInfEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateVerrMissInfEgale.TabIndex = 4;
            this.txtDateVerrMissInfEgale.ValidatingType = typeof(System.DateTime);
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(245, 38);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(31, 13);
            this.Label6.TabIndex = 3;
            this.Label6.Text = "et <=";
            // 
            // txtDateVerrMissEgale
            // 
            this.txtDateVerrMissEgale.Location = new System.Drawing.Point(163, 58);
            this.txtDateVerrMissEgale.Mask = "00/00/0000";
            this.txtDateVerrMissEgale.Name = "txtDateVerrMissEgale";
            this.txtDateVerrMissEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateVerrMissEgale.TabIndex = 6;
            this.txtDateVerrMissEgale.ValidatingType = typeof(System.DateTime);
            // 
            // optDateDebMissDateInfEgale
            // 
            this.optDateDebMissDateInfEgale.AutoSize = true;
            this.optDateDebMissDateInfEgale.Location = new System.Drawing.Point(11, 36);
            this.optDateDebMissDateInfEgale.Name = "optDateDebMissDateInfEgale";
            this.optDateDebMissDateInfEgale.Size = new System.Drawing.Size(123, 17);
            this.optDateDebMissDateInfEgale.TabIndex = 1;
            this.optDateDebMissDateInfEgale.Text = "Edition avec date <=";
            this.optDateDebMissDateInfEgale.UseVisualStyleBackColor = true;
            // 
            // grpDateDebutMission
            // 
            this.grpDateDebutMission.Controls.Add(this.txtDateDebMissDateEgale);
            this.grpDateDebutMission.Controls.Add(this.txtDateDebMissDateInfEgale);
            this.grpDateDebutMission.Controls.Add(this.optDateDebMissDateEgale);
            this.grpDateDebutMission.Controls.Add(this.optDateDebMissDateInfEgale);
            this.grpDateDebutMission.Controls.Add(this.optDateDebMissToutes);
            this.grpDateDebutMission.Location = new System.Drawing.Point(35, 354);
            this.grpDateDebutMission.Name = "grpDateDebutMission";
            this.grpDateDebutMission.Size = new System.Drawing.Size(251, 87);
            this.grpDateDebutMission.TabIndex = 7;
            this.grpDateDebutMission.TabStop = false;
            this.grpDateDebutMission.Text = "Date de début de mission";
            // 
            // optStatutArchDossTous
            // 
            this.optStatutArchDossTous.AutoSize = true;
            this.optStatutArchDossTous.Checked = true;
            this.optStatutArchDossTous.Location = new System.Drawing.Point(11, 65);
            this.optStatutArchDossTous.Name = "optStatutArchDossTous";
            this.optStatutArchDossTous.Size = new System.Drawing.Size(106, 17);
            this.optStatutArchDossTous.TabIndex = 2;
            this.optStatutArchDossTous.TabStop = true;
            this.optStatutArchDossTous.Text = "Tous les dossiers";
            this.optStatutArchDossTous.UseVisualStyleBackColor = true;
            // 
            // optStatutArchDossNonArchive
            // 
            this.optStatutArchDossNonArchive.AutoSize = true;
            this.optStatutArchDossNonArchive.Location = new System.Drawing.Point(11, 19);
            this.optStatutArchDossNonArchive.Name = "optStatutArchDossNonArchive";
            this.optStatutArchDossNonArchive.Size = new System.Drawing.Size(83, 17);
            this.optStatutArchDossNonArchive.TabIndex = 0;
            this.optStatutArchDossNonArchive.Text = "Non archivé";
            this.optStatutArchDossNonArchive.UseVisualStyleBackColor = true;
            // 
            // grpStatutArchiveDossier
            // 
            this.grpStatutArchiveDossier.Controls.Add(this.optStatutArchDossTous);
            this.grpStatutArchiveDossier.Controls.Add(this.optStatutArchDossArchive);
            this.grpStatutArchiveDossier.Controls.Add(this.optStatutArchDossNonArchive);
            this.grpStatutArchiveDossier.Location = new System.Drawing.Point(35, 7);
            this.grpStatutArchiveDossier.Name = "grpStatutArchiveDossier";
            this.grpStatutArchiveDossier.Size = new System.Drawing.Size(187, 92);
            this.grpStatutArchiveDossier.TabIndex = 0;
            this.grpStatutArchiveDossier.TabStop = false;
            this.grpStatutArchiveDossier.Text = "Statut du dossier";
            // 
            // optStatutArchDossArchive
            // 
            this.optStatutArchDossArchive.AutoSize = true;
            this.optStatutArchDossArchive.Location = new System.Drawing.Point(11, 42);
            this.optStatutArchDossArchive.Name = "optStatutArchDossArchive";
            this.optStatutArchDossArchive.Size = new System.Drawing.Size(61, 17);
            this.optStatutArchDossArchive.TabIndex = 1;
            this.optStatutArchDossArchive.Text = "Archivé";
            this.optStatutArchDossArchive.UseVisualStyleBackColor = true;
            // 
            // optStatutArchCollTous
            // 
            this.optStatutArchCollTous.AutoSize = true;
            this.optStatutArchCollTous.Checked = true;
            this.optStatutArchCollTous.Location = new System.Drawing.Point(11, 65);
            this.optStatutArchCollTous.Name = "optStatutArchCollTous";
            this.optStatutArchCollTous.Size = new System.Drawing.Size(134, 17);
            this.optStatutArchCollTous.TabIndex = 2;
            this.optStatutArchCollTous.TabStop = true;
            this.optStatutArchCollTous.Text = "Tous les collaborateurs";
            this.optStatutArchCollTous.UseVisualStyleBackColor = true;
            // 
            // optStatutArchCollArchive
            // 
            this.optStatutArchCollArchive.AutoSize = true;
            this.optStatutArchCollArchive.Location = new System.Drawing.Point(11, 42);
            this.optStatutArchCollArchive.Name = "optStatutArchCollArchive";
            this.optStatutArchCollArchive.Size = new System.Drawing.Size(61, 17);
            this.optStatutArchCollArchive.TabIndex = 1;
            this.optStatutArchCollArchive.Text = "Archivé";
            this.optStatutArchCollArchive.UseVisualStyleBackColor = true;
            // 
            // optStatutArchCollNonArchive
            // 
            this.optStatutArchCollNonArchive.AutoSize = true;
            this.optStatutArchCollNonArchive.Location = new System.Drawing.Point(11, 19);
            this.optStatutArchCollNonArchive.Name = "optStatutArchCollNonArchive";
            this.optStatutArchCollNonArchive.Size = new System.Drawing.Size(83, 17);
            this.optStatutArchCollNonArchive.TabIndex = 0;
            this.optStatutArchCollNonArchive.Text = "Non archivé";
            this.optStatutArchCollNonArchive.UseVisualStyleBackColor = true;
            // 
            // grpStatutArchiveCollaborateur
            // 
            this.grpStatutArchiveCollaborateur.Controls.Add(this.optStatutArchCollTous);
            this.grpStatutArchiveCollaborateur.Controls.Add(this.optStatutArchCollArchive);
            this.grpStatutArchiveCollaborateur.Controls.Add(this.optStatutArchCollNonArchive);
            this.grpStatutArchiveCollaborateur.Location = new System.Drawing.Point(259, 7);
            this.grpStatutArchiveCollaborateur.Name = "grpStatutArchiveCollaborateur";
            this.grpStatutArchiveCollaborateur.Size = new System.Drawing.Size(187, 92);
            this.grpStatutArchiveCollaborateur.TabIndex = 1;
            this.grpStatutArchiveCollaborateur.TabStop = false;
            this.grpStatutArchiveCollaborateur.Text = "Statut du collaborateur";
            // 
            // txtDateVerrMissSupEgale
            // 
            this.txtDateVerrMissSupEgale.Location = new System.Drawing.Point(163, 35);
            this.txtDateVerrMissSupEgale.Mask = "00/00/0000";
            this.txtDateVerrMissSupEgale.Name = "txtDateVerrMissSupEgale";
            this.txtDateVerrMissSupEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateVerrMissSupEgale.TabIndex = 2;
            this.txtDateVerrMissSupEgale.ValidatingType = typeof(System.DateTime);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.dbcQuantieme);
            this.GroupBox1.Controls.Add(this.Label8);
            this.GroupBox1.Controls.Add(this.Label9);
            this.GroupBox1.Controls.Add(this.dbcPeriodicitePriberel);
            this.GroupBox1.Location = new System.Drawing.Point(35, 102);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(533, 65);
            this.GroupBox1.TabIndex = 2;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Autres données";
            // 
            // dbcQuantieme
            // 
            this.dbcQuantieme.FormattingEnabled = true;
            this.dbcQuantieme.Location = new System.Drawing.Point(187, 16);
            this.dbcQuantieme.Name = "dbcQuantieme";
            this.dbcQuantieme.Size = new System.Drawing.Size(307, 21);
            this.dbcQuantieme.TabIndex = 1;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(17, 42);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(56, 13);
            this.Label8.TabIndex = 2;
            this.Label8.Text = "Périodicité";
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(17, 19);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(58, 13);
            this.Label9.TabIndex = 0;
            this.Label9.Text = "Quantième";
            // 
            // dbcPeriodicitePriberel
            // 
            this.dbcPeriodicitePriberel.FormattingEnabled = true;
            this.dbcPeriodicitePriberel.Location = new System.Drawing.Point(187, 39);
            this.dbcPeriodicitePriberel.Name = "dbcPeriodicitePriberel";
            this.dbcPeriodicitePriberel.Size = new System.Drawing.Size(307, 21);
            this.dbcPeriodicitePriberel.TabIndex = 3;
            // 
            // optStatutMissNonVerrouillee2Fact
            // 
            this.optStatutMissNonVerrouillee2Fact.AutoSize = true;
            this.optStatutMissNonVerrouillee2Fact.Location = new System.Drawing.Point(11, 39);
            this.optStatutMissNonVerrouillee2Fact.Name = "optStatutMissNonVerrouillee2Fact";
            this.optStatutMissNonVerrouillee2Fact.Size = new System.Drawing.Size(96, 17);
            this.optStatutMissNonVerrouillee2Fact.TabIndex = 1;
            this.optStatutMissNonVerrouillee2Fact.Text = "Non verrouillée";
            this.optStatutMissNonVerrouillee2Fact.UseVisualStyleBackColor = true;
            // 
            // optStatutMissVerrouilleeOuPas3Fact
            // 
            this.optStatutMissVerrouilleeOuPas3Fact.AutoSize = true;
            this.optStatutMissVerrouilleeOuPas3Fact.Checked = true;
            this.optStatutMissVerrouilleeOuPas3Fact.Location = new System.Drawing.Point(11, 60);
            this.optStatutMissVerrouilleeOuPas3Fact.Name = "optStatutMissVerrouilleeOuPas3Fact";
            this.optStatutMissVerrouilleeOuPas3Fact.Size = new System.Drawing.Size(109, 17);
            this.optStatutMissVerrouilleeOuPas3Fact.TabIndex = 2;
            this.optStatutMissVerrouilleeOuPas3Fact.TabStop = true;
            this.optStatutMissVerrouilleeOuPas3Fact.Text = "Verrouillée ou pas";
            this.optStatutMissVerrouilleeOuPas3Fact.UseVisualStyleBackColor = true;
            // 
            // grpStatutMission1Fact
            // 
            this.grpStatutMission1Fact.Controls.Add(this.optStatutMissVerrouilleeOuPas3Fact);
            this.grpStatutMission1Fact.Controls.Add(this.optStatutMissNonVerrouillee2Fact);
            this.grpStatutMission1Fact.Controls.Add(this.optStatutMissVerrouillee1Fact);
            this.grpStatutMission1Fact.Location = new System.Drawing.Point(35, 173);
            this.grpStatutMission1Fact.Name = "grpStatutMission1Fact";
            this.grpStatutMission1Fact.Size = new System.Drawing.Size(187, 85);
            this.grpStatutMission1Fact.TabIndex = 3;
            this.grpStatutMission1Fact.TabStop = false;
            this.grpStatutMission1Fact.Text = "Statut de la mission";
            // 
            // optStatutMissVerrouillee1Fact
            // 
            this.optStatutMissVerrouillee1Fact.AutoSize = true;
            this.optStatutMissVerrouillee1Fact.Location = new System.Drawing.Point(11, 19);
            this.optStatutMissVerrouillee1Fact.Name = "optStatutMissVerrouillee1Fact";
            this.optStatutMissVerrouillee1Fact.Size = new System.Drawing.Size(74, 17);
            this.optStatutMissVerrouillee1Fact.TabIndex = 0;
            this.optStatutMissVerrouillee1Fact.Text = "Verrouillée";
            this.optStatutMissVerrouillee1Fact.UseVisualStyleBackColor = true;
            // 
            // optStatutMissClotureeOuPas3Fact
            // 
            this.optStatutMissClotureeOuPas3Fact.AutoSize = true;
            this.optStatutMissClotureeOuPas3Fact.Checked = true;
            this.optStatutMissClotureeOuPas3Fact.Location = new System.Drawing.Point(11, 59);
            this.optStatutMissClotureeOuPas3Fact.Name = "optStatutMissClotureeOuPas3Fact";
            this.optStatutMissClotureeOuPas3Fact.Size = new System.Drawing.Size(99, 17);
            this.optStatutMissClotureeOuPas3Fact.TabIndex = 2;
            this.optStatutMissClotureeOuPas3Fact.TabStop = true;
            this.optStatutMissClotureeOuPas3Fact.Text = "Clôturée ou pas";
            this.optStatutMissClotureeOuPas3Fact.UseVisualStyleBackColor = true;
            // 
            // optStatutMissNonCloturee2Fact
            // 
            this.optStatutMissNonCloturee2Fact.AutoSize = true;
            this.optStatutMissNonCloturee2Fact.Location = new System.Drawing.Point(11, 39);
            this.optStatutMissNonCloturee2Fact.Name = "optStatutMissNonCloturee2Fact";
            this.optStatutMissNonCloturee2Fact.Size = new System.Drawing.Size(86, 17);
            this.optStatutMissNonCloturee2Fact.TabIndex = 1;
            this.optStatutMissNonCloturee2Fact.Text = "Non clôturée";
            this.optStatutMissNonCloturee2Fact.UseVisualStyleBackColor = true;
            // 
            // optStatutMissCloturee1Fact
            // 
            this.optStatutMissCloturee1Fact.AutoSize = true;
            this.optStatutMissCloturee1Fact.Location = new System.Drawing.Point(11, 19);
            this.optStatutMissCloturee1Fact.Name = "optStatutMissCloturee1Fact";
            this.optStatutMissCloturee1Fact.Size = new System.Drawing.Size(64, 17);
            this.optStatutMissCloturee1Fact.TabIndex = 0;
            this.optStatutMissCloturee1Fact.Text = "Clôturée";
            this.optStatutMissCloturee1Fact.UseVisualStyleBackColor = true;
            // 
            // grpStatutMission3Fact
            // 
            this.grpStatutMission3Fact.Controls.Add(this.optStatutMissClotureeOuPas3Fact);
            this.grpStatutMission3Fact.Controls.Add(this.optStatutMissNonCloturee2Fact);
            this.grpStatutMission3Fact.Controls.Add(this.optStatutMissCloturee1Fact);
            this.grpStatutMission3Fact.Location = new System.Drawing.Point(259, 173);
            this.grpStatutMission3Fact.Name = "grpStatutMission3Fact";
            this.grpStatutMission3Fact.Size = new System.Drawing.Size(187, 85);
            this.grpStatutMission3Fact.TabIndex = 4;
            this.grpStatutMission3Fact.TabStop = false;
            this.grpStatutMission3Fact.Text = "Statut de la mission";
            // 
            // optDateVerrMissEgale
            // 
            this.optDateVerrMissEgale.AutoSize = true;
            this.optDateVerrMissEgale.Location = new System.Drawing.Point(11, 59);
            this.optDateVerrMissEgale.Name = "optDateVerrMissEgale";
            this.optDateVerrMissEgale.Size = new System.Drawing.Size(117, 17);
            this.optDateVerrMissEgale.TabIndex = 5;
            this.optDateVerrMissEgale.Text = "Edition avec date =";
            this.optDateVerrMissEgale.UseVisualStyleBackColor = true;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(17, 206);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(85, 13);
            this.Label10.TabIndex = 14;
            this.Label10.Text = "Expert signataire";
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(17, 179);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(105, 13);
            this.Label17.TabIndex = 12;
            this.Label17.Text = "Responsable dossier";
            // 
            // grpSelectionMission
            // 
            this.grpSelectionMission.Controls.Add(this.Label10);
            this.grpSelectionMission.Controls.Add(this.dbcDosExpertComptable);
            this.grpSelectionMission.Controls.Add(this.Label17);
            this.grpSelectionMission.Controls.Add(this.dbcDosResponsableDossierOld);
            this.grpSelectionMission.Controls.Add(this.Label1);
            this.grpSelectionMission.Controls.Add(this.dbcMillesimeSelMilFin);
            this.grpSelectionMission.Controls.Add(this.dbcCodeLibelleMissionSelMis);
            this.grpSelectionMission.Controls.Add(this.dbcGroupeFacturationSelMis);
            this.grpSelectionMission.Controls.Add(this.Label16);
            this.grpSelectionMission.Controls.Add(this.dbcCodeEntiteSelMis);
            this.grpSelectionMission.Controls.Add(this.Label15);
            this.grpSelectionMission.Controls.Add(this.Label19);
            this.grpSelectionMission.Controls.Add(this.lblDbcCodeLibelleMissionSelMis);
            this.grpSelectionMission.Controls.Add(this.dbcDossierClientSelMis);
            this.grpSelectionMission.Controls.Add(this.Label18);
            this.grpSelectionMission.Controls.Add(this.dbcMillesimeSelMilDebut);
            this.grpSelectionMission.Location = new System.Drawing.Point(24, 91);
            this.grpSelectionMission.Name = "grpSelectionMission";
            this.grpSelectionMission.Size = new System.Drawing.Size(549, 239);
            this.grpSelectionMission.TabIndex = 5;
            this.grpSelectionMission.TabStop = false;
            this.grpSelectionMission.Text = "Sélection des missions";
            // 
            // dbcDosExpertComptable
            // 
            this.dbcDosExpertComptable.FormattingEnabled = true;
            this.dbcDosExpertComptable.Location = new System.Drawing.Point(223, 203);
            this.dbcDosExpertComptable.Name = "dbcDosExpertComptable";
            this.dbcDosExpertComptable.Size = new System.Drawing.Size(307, 21);
            this.dbcDosExpertComptable.TabIndex = 15;
            // 
            // dbcDosResponsableDossierOld
            // 
            this.dbcDosResponsableDossierOld.FormattingEnabled = true;
            this.dbcDosResponsableDossierOld.Location = new System.Drawing.Point(223, 176);
            this.dbcDosResponsableDossierOld.Name = "dbcDosResponsableDossierOld";
            this.dbcDosResponsableDossierOld.Size = new System.Drawing.Size(307, 21);
            this.dbcDosResponsableDossierOld.TabIndex = 13;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(17, 152);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(63, 13);
            this.Label1.TabIndex = 10;
            this.Label1.Text = "Millésime fin";
            // 
            // dbcMillesimeSelMilFin
            // 
            this.dbcMillesimeSelMilFin.FormattingEnabled = true;
            this.dbcMillesimeSelMilFin.Location = new System.Drawing.Point(223, 149);
            this.dbcMillesimeSelMilFin.Name = "dbcMillesimeSelMilFin";
            this.dbcMillesimeSelMilFin.Size = new System.Drawing.Size(307, 21);
            this.dbcMillesimeSelMilFin.TabIndex = 11;
            // 
            // dbcCodeLibelleMissionSelMis
            // 
            this.dbcCodeLibelleMissionSelMis.FormattingEnabled = true;
            this.dbcCodeLibelleMissionSelMis.Location = new System.Drawing.Point(223, 98);
            this.dbcCodeLibelleMissionSelMis.Name = "dbcCodeLibelleMissionSelMis";
            this.dbcCodeLibelleMissionSelMis.Size = new System.Drawing.Size(307, 21);
            this.dbcCodeLibelleMissionSelMis.TabIndex = 7;
            // 
            // dbcGroupeFacturationSelMis
            // 
            this.dbcGroupeFacturationSelMis.FormattingEnabled = true;
            this.dbcGroupeFacturationSelMis.Location = new System.Drawing.Point(223, 44);
            this.dbcGroupeFacturationSelMis.Name = "dbcGroupeFacturationSelMis";
            this.dbcGroupeFacturationSelMis.Size = new System.Drawing.Size(307, 21);
            this.dbcGroupeFacturationSelMis.TabIndex = 3;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(17, 48);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(110, 13);
            this.Label16.TabIndex = 2;
            this.Label16.Text = "Groupe de facturation";
            // 
            // dbcCodeEntiteSelMis
            // 
            this.dbcCodeEntiteSelMis.FormattingEnabled = true;
            this.dbcCodeEntiteSelMis.Location = new System.Drawing.Point(223, 19);
            this.dbcCodeEntiteSelMis.Name = "dbcCodeEntiteSelMis";
            this.dbcCodeEntiteSelMis.Size = new System.Drawing.Size(307, 21);
            this.dbcCodeEntiteSelMis.TabIndex = 1;
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(17, 126);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(79, 13);
            this.Label15.TabIndex = 8;
            this.Label15.Text = "Millésime début";
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(17, 22);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(34, 13);
            this.Label19.TabIndex = 0;
            this.Label19.Text = "Entité";
            // 
            // lblDbcCodeLibelleMissionSelMis
            // 
            this.lblDbcCodeLibelleMissionSelMis.AutoSize = true;
            this.lblDbcCodeLibelleMissionSelMis.Location = new System.Drawing.Point(17, 100);
            this.lblDbcCodeLibelleMissionSelMis.Name = "lblDbcCodeLibelleMissionSelMis";
            this.lblDbcCodeLibelleMissionSelMis.Size = new System.Drawing.Size(42, 13);
            this.lblDbcCodeLibelleMissionSelMis.TabIndex = 6;
            this.lblDbcCodeLibelleMissionSelMis.Text = "Mission";
            // 
            // dbcDossierClientSelMis
            // 
            this.dbcDossierClientSelMis.FormattingEnabled = true;
            this.dbcDossierClientSelMis.Location = new System.Drawing.Point(223, 71);
            this.dbcDossierClientSelMis.Name = "dbcDossierClientSelMis";
            this.dbcDossierClientSelMis.Size = new System.Drawing.Size(307, 21);
            this.dbcDossierClientSelMis.TabIndex = 5;
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(17, 74);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(42, 13);
            this.Label18.TabIndex = 4;
            this.Label18.Text = "Dossier";
            // 
            // dbcMillesimeSelMilDebut
            // 
            this.dbcMillesimeSelMilDebut.FormattingEnabled = true;
            this.dbcMillesimeSelMilDebut.Location = new System.Drawing.Point(223, 124);
            this.dbcMillesimeSelMilDebut.Name = "dbcMillesimeSelMilDebut";
            this.dbcMillesimeSelMilDebut.Size = new System.Drawing.Size(307, 21);
            this.dbcMillesimeSelMilDebut.TabIndex = 9;
            // 
            // dbcActivite
            // 
            this.dbcActivite.FormattingEnabled = true;
            this.dbcActivite.Location = new System.Drawing.Point(223, 98);
            this.dbcActivite.Name = "dbcActivite";
            this.dbcActivite.Size = new System.Drawing.Size(307, 21);
            this.dbcActivite.TabIndex = 7;
            // 
            // grpOtherDatas
            // 
            this.grpOtherDatas.Controls.Add(this.dbcActivite);
            this.grpOtherDatas.Controls.Add(this.Label5);
            this.grpOtherDatas.Controls.Add(this.Label2);
            this.grpOtherDatas.Controls.Add(this.dbcModeValorPrixVente);
            this.grpOtherDatas.Controls.Add(this.dbcResponsableEquipe);
            this.grpOtherDatas.Controls.Add(this.Label3);
            this.grpOtherDatas.Controls.Add(this.Label4);
            this.grpOtherDatas.Controls.Add(this.dbcCollaborateur);
            this.grpOtherDatas.Location = new System.Drawing.Point(24, 336);
            this.grpOtherDatas.Name = "grpOtherDatas";
            this.grpOtherDatas.Size = new System.Drawing.Size(549, 130);
            this.grpOtherDatas.TabIndex = 6;
            this.grpOtherDatas.TabStop = false;
            this.grpOtherDatas.Text = "Autres données";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(17, 101);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(42, 13);
            this.Label5.TabIndex = 6;
            this.Label5.Text = "Activité";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(17, 74);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(105, 13);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Mode de valorisation";
            // 
            // dbcModeValorPrixVente
            // 
            this.dbcModeValorPrixVente.FormattingEnabled = true;
            this.dbcModeValorPrixVente.Location = new System.Drawing.Point(223, 71);
            this.dbcModeValorPrixVente.Name = "dbcModeValorPrixVente";
            this.dbcModeValorPrixVente.Size = new System.Drawing.Size(307, 21);
            this.dbcModeValorPrixVente.TabIndex = 5;
            // 
            // dbcResponsableEquipe
            // 
            this.dbcResponsableEquipe.FormattingEnabled = true;
            this.dbcResponsableEquipe.Location = new System.Drawing.Point(223, 19);
            this.dbcResponsableEquipe.Name = "dbcResponsableEquipe";
            this.dbcResponsableEquipe.Size = new System.Drawing.Size(307, 21);
            this.dbcResponsableEquipe.TabIndex = 1;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(17, 48);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(69, 13);
            this.Label3.TabIndex = 2;
            this.Label3.Text = "Collaborateur";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(17, 22);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(104, 13);
            this.Label4.TabIndex = 0;
            this.Label4.Text = "Responsable équipe";
            // 
            // dbcCollaborateur
            // 
            this.dbcCollaborateur.FormattingEnabled = true;
            this.dbcCollaborateur.Location = new System.Drawing.Point(223, 45);
            this.dbcCollaborateur.Name = "dbcCollaborateur";
            this.dbcCollaborateur.Size = new System.Drawing.Size(307, 21);
            this.dbcCollaborateur.TabIndex = 3;
            // 
            // lblTexteExplicatifForDates
            // 
            this.lblTexteExplicatifForDates.AutoSize = true;
            this.lblTexteExplicatifForDates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTexteExplicatifForDates.Location = new System.Drawing.Point(44, 46);
            this.lblTexteExplicatifForDates.Name = "lblTexteExplicatifForDates";
            this.lblTexteExplicatifForDates.Size = new System.Drawing.Size(126, 15);
            this.lblTexteExplicatifForDates.TabIndex = 7;
            this.lblTexteExplicatifForDates.Text = "Texte explicatif sur dates";
            // 
            // tabPageAttributs01
            // 
            this.tabPageAttributs01.Controls.Add(this.lblTexteExplicatifForDates);
            this.tabPageAttributs01.Controls.Add(this.cmdAideEtatPriberel);
            this.tabPageAttributs01.Controls.Add(this.grpOtherDatas);
            this.tabPageAttributs01.Controls.Add(this.grpSelectionMission);
            this.tabPageAttributs01.Controls.Add(this.Label12);
            this.tabPageAttributs01.Controls.Add(this.txtDateFin);
            this.tabPageAttributs01.Controls.Add(this.Label11);
            this.tabPageAttributs01.Controls.Add(this.txtDateDebut);
            this.tabPageAttributs01.Location = new System.Drawing.Point(4, 22);
            this.tabPageAttributs01.Name = "tabPageAttributs01";
            this.tabPageAttributs01.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAttributs01.Size = new System.Drawing.Size(621, 547);
            this.tabPageAttributs01.TabIndex = 0;
            this.tabPageAttributs01.Text = "Attributs (I)";
            this.tabPageAttributs01.UseVisualStyleBackColor = true;
            // 
            // cmdAideEtatPriberel
            // 
            this.cmdAideEtatPriberel.Location = new System.Drawing.Point(14, 45);
            this.cmdAideEtatPriberel.Name = "cmdAideEtatPriberel";
            this.cmdAideEtatPriberel.Size = new System.Drawing.Size(24, 19);
            this.cmdAideEtatPriberel.TabIndex = 0;
            this.cmdAideEtatPriberel.UseVisualStyleBackColor = true;
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(288, 16);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(44, 13);
            this.Label12.TabIndex = 3;
            this.Label12.Text = "Date fin";
            // 
            // txtDateFin
            // 
            this.txtDateFin.Location = new System.Drawing.Point(391, 13);
            this.txtDateFin.Mask = "00/00/0000";
            this.txtDateFin.Name = "txtDateFin";
            this.txtDateFin.Size = new System.Drawing.Size(71, 20);
            this.txtDateFin.TabIndex = 4;
            this.txtDateFin.ValidatingType = typeof(System.DateTime);
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(44, 16);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(60, 13);
            this.Label11.TabIndex = 1;
            this.Label11.Text = "Date début";
            // 
            // txtDateDebut
            // 
            this.txtDateDebut.Location = new System.Drawing.Point(145, 13);
            this.txtDateDebut.Mask = "00/00/0000";
            this.txtDateDebut.Name = "txtDateDebut";
            this.txtDateDebut.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebut.TabIndex = 2;
            this.txtDateDebut.ValidatingType = typeof(System.DateTime);
            // 
            // TabControlAttributs
            // 
            this.TabControlAttributs.Controls.Add(this.tabPageAttributs01);
            this.TabControlAttributs.Controls.Add(this.tabPageAttributs02);
            this.TabControlAttributs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlAttributs.Location = new System.Drawing.Point(0, 0);
            this.TabControlAttributs.Name = "TabControlAttributs";
            this.TabControlAttributs.SelectedIndex = 0;
            this.TabControlAttributs.Size = new System.Drawing.Size(629, 573);
            this.TabControlAttributs.TabIndex = 0;
            // 
            // tabPageAttributs02
            // 
            this.tabPageAttributs02.Controls.Add(this.grpDateVerrouillageMission);
            this.tabPageAttributs02.Controls.Add(this.grpDateDebutMission);
            this.tabPageAttributs02.Controls.Add(this.grpDateFinMission);
            this.tabPageAttributs02.Controls.Add(this.grpStatutClotBudget);
            this.tabPageAttributs02.Controls.Add(this.grpStatutVerrBudget);
            this.tabPageAttributs02.Controls.Add(this.grpStatutMission3Fact);
            this.tabPageAttributs02.Controls.Add(this.grpStatutMission1Fact);
            this.tabPageAttributs02.Controls.Add(this.GroupBox1);
            this.tabPageAttributs02.Controls.Add(this.grpStatutArchiveCollaborateur);
            this.tabPageAttributs02.Controls.Add(this.grpStatutArchiveDossier);
            this.tabPageAttributs02.Location = new System.Drawing.Point(4, 22);
            this.tabPageAttributs02.Name = "tabPageAttributs02";
            this.tabPageAttributs02.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAttributs02.Size = new System.Drawing.Size(621, 547);
            this.tabPageAttributs02.TabIndex = 1;
            this.tabPageAttributs02.Text = "Attributs (II)";
            this.tabPageAttributs02.UseVisualStyleBackColor = true;
            // 
            // grpDateVerrouillageMission
            // 
            this.grpDateVerrouillageMission.Controls.Add(this.txtDateVerrMissInfEgale);
            this.grpDateVerrouillageMission.Controls.Add(this.Label6);
            this.grpDateVerrouillageMission.Controls.Add(this.txtDateVerrMissEgale);
            this.grpDateVerrouillageMission.Controls.Add(this.txtDateVerrMissSupEgale);
            this.grpDateVerrouillageMission.Controls.Add(this.optDateVerrMissEgale);
            this.grpDateVerrouillageMission.Controls.Add(this.optDateVerrMissSupEgaleInEgale);
            this.grpDateVerrouillageMission.Controls.Add(this.optDateVerrMissToutes);
            this.grpDateVerrouillageMission.Location = new System.Drawing.Point(35, 447);
            this.grpDateVerrouillageMission.Name = "grpDateVerrouillageMission";
            this.grpDateVerrouillageMission.Size = new System.Drawing.Size(371, 87);
            this.grpDateVerrouillageMission.TabIndex = 9;
            this.grpDateVerrouillageMission.TabStop = false;
            this.grpDateVerrouillageMission.Text = "Date de verrouillage de mission";
            // 
            // optDateVerrMissSupEgaleInEgale
            // 
            this.optDateVerrMissSupEgaleInEgale.AutoSize = true;
            this.optDateVerrMissSupEgaleInEgale.Location = new System.Drawing.Point(11, 36);
            this.optDateVerrMissSupEgaleInEgale.Name = "optDateVerrMissSupEgaleInEgale";
            this.optDateVerrMissSupEgaleInEgale.Size = new System.Drawing.Size(123, 17);
            this.optDateVerrMissSupEgaleInEgale.TabIndex = 1;
            this.optDateVerrMissSupEgaleInEgale.Text = "Edition avec date >=";
            this.optDateVerrMissSupEgaleInEgale.UseVisualStyleBackColor = true;
            // 
            // optDateVerrMissToutes
            // 
            this.optDateVerrMissToutes.AutoSize = true;
            this.optDateVerrMissToutes.Checked = true;
            this.optDateVerrMissToutes.Location = new System.Drawing.Point(11, 16);
            this.optDateVerrMissToutes.Name = "optDateVerrMissToutes";
            this.optDateVerrMissToutes.Size = new System.Drawing.Size(103, 17);
            this.optDateVerrMissToutes.TabIndex = 0;
            this.optDateVerrMissToutes.TabStop = true;
            this.optDateVerrMissToutes.Text = "Toutes les dates";
            this.optDateVerrMissToutes.UseVisualStyleBackColor = true;
            // 
            // panelAttributs
            // 
            this.panelAttributs.Controls.Add(this.TabControlAttributs);
            this.panelAttributs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAttributs.Location = new System.Drawing.Point(0, 0);
            this.panelAttributs.Name = "panelAttributs";
            this.panelAttributs.Size = new System.Drawing.Size(629, 573);
            this.panelAttributs.TabIndex = 1;
            // 
            // trvEtatsPriberel
            // 
            this.trvEtatsPriberel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvEtatsPriberel.Location = new System.Drawing.Point(0, 0);
            this.trvEtatsPriberel.Name = "trvEtatsPriberel";
            this.trvEtatsPriberel.Size = new System.Drawing.Size(349, 573);
            this.trvEtatsPriberel.TabIndex = 0;
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer1.Name = "SplitContainer1";
            this.SplitContainer1.Panel1.Controls.Add(this.trvEtatsPriberel);
            this.SplitContainer1.Panel2.Controls.Add(this.panelAttributs);
            this.SplitContainer1.Size = new System.Drawing.Size(982, 573);
            this.SplitContainer1.SplitterDistance = 349;
            this.SplitContainer1.TabIndex = 2;
            // 
            // FrmPriberelEtats02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 573);
            this.Controls.Add(this.SplitContainer1);
            this.Name = "FrmPriberelEtats02";
            this.Text = "FrmPriberelEtats02";
            this.grpDateFinMission.ResumeLayout(false);
            this.grpDateFinMission.PerformLayout();
            this.grpStatutClotBudget.ResumeLayout(false);
            this.grpStatutClotBudget.PerformLayout();
            this.grpStatutVerrBudget.ResumeLayout(false);
            this.grpStatutVerrBudget.PerformLayout();
            this.grpDateDebutMission.ResumeLayout(false);
            this.grpDateDebutMission.PerformLayout();
            this.grpStatutArchiveDossier.ResumeLayout(false);
            this.grpStatutArchiveDossier.PerformLayout();
            this.grpStatutArchiveCollaborateur.ResumeLayout(false);
            this.grpStatutArchiveCollaborateur.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.grpStatutMission1Fact.ResumeLayout(false);
            this.grpStatutMission1Fact.PerformLayout();
            this.grpStatutMission3Fact.ResumeLayout(false);
            this.grpStatutMission3Fact.PerformLayout();
            this.grpSelectionMission.ResumeLayout(false);
            this.grpSelectionMission.PerformLayout();
            this.grpOtherDatas.ResumeLayout(false);
            this.grpOtherDatas.PerformLayout();
            this.tabPageAttributs01.ResumeLayout(false);
            this.tabPageAttributs01.PerformLayout();
            this.TabControlAttributs.ResumeLayout(false);
            this.tabPageAttributs02.ResumeLayout(false);
            this.grpDateVerrouillageMission.ResumeLayout(false);
            this.grpDateVerrouillageMission.PerformLayout();
            this.panelAttributs.ResumeLayout(false);
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
