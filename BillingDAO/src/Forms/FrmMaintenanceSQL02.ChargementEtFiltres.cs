/*
 * Loads the lookup combo boxes of a maintenance window from SQL Server queries, turns the
 * selections of its billing and mission tabs into a filter structure, and runs the actions behind
 * its buttons. On Load the form reads the main filter and opens its own SqlConnection. It then
 * fills every tab's combos and sets their defaults while gLoadUnLoadFrm is true, so change
 * handlers skip their requery during setup; FormClosed closes that connection. For the billing and
 * mission tabs, a Rens method copies the controls into a freshly reset StruFiltrePrcp01, and a
 * bRemplit method fills the temporary missions from it and reports whether any were found. The
 * buttons then print the mission list, test invoice generation against the mission rules, or erase
 * data for a chosen entity and group.
 */
namespace BillingDAO.Forms
{
    using BillingDAO;
    using BillingDAO.Dossiers;
    using BillingDAO.Libraries;
    using CalneLia.BillingCore;
    using CalneLia.BillingCore.Database;
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    public partial class FrmMaintenanceSQL02 : Form
    {
        // Methods
        private void LoadControlesForFact()
        {
            // RazElementsForResultat is called on this new instance before its szQryCtrlDossiers
            // query is taken further down, so the dossier list is built after that call.
            var clsChoixDossier = new ClsChoixDossier03(this.ArgumentsDAO, this.ClassesDAO);

            clsChoixDossier.RazElementsForResultat();

            // Each combo is filled in two steps: LoadDatas runs the query on the form's own
            // connection into the named table, then ConnectDbComboToDatas binds the control to
            // those rows with the two column names given. ObjetConnection must already be open,
            // which FrmMaintenanceSQL02_Load ensures before calling this method.
            this.clsForDataComboEntiteFact.LoadDatas(
                this.ObjetConnection,
                RenvQrySelectCtrl01.szQryCtrlEntites(true, BillingDAO.ConstantsTypes.EnumChoixDossierWithMission.Autre), "Dossiers");

            // On this tab the entity combo's value column is dosCodeDossier.
            // RensStruFiltreForFactFrm reads it back into vszCodeEntite1Frm as a code, whereas the
            // erase, MP100 and SEPA RUM tabs bind dosNoEnreg instead.
            this.clsForDataComboEntiteFact.ConnectDbComboToDatas(this.dbcCodeEntiteFact, "dosNomCodeDossier001", "dosCodeDossier", null);

            this.clsForDataComboGrpFact.LoadDatas(
                this.ObjetConnection,
                RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, false), "Groupes");

            this.clsForDataComboGrpFact.ConnectDbComboToDatas(this.dbcGroupeFacturationFact, "grpLibCodeGroupe0001", "grpCodeGroupe", null);

            this.clsForDataComboDosFact.LoadDatas(
                this.ObjetConnection,
                clsChoixDossier.szQryCtrlDossiers(), "Dossiers");

            this.clsForDataComboDosFact.ConnectDbComboToDatas(this.dbcDossierClientFact, "dosNomCodeDossier001", "dosCodeDossier", null);

            // Only the dossier combo has its drop-down capped, at 15 visible items; longer lists
            // scroll.
            this.dbcDossierClientFact.MaxDropDownItems = 15;

            this.clsForDataComboCodeLibMisFact.LoadDatas(
                this.ObjetConnection,
                RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode");

            this.clsForDataComboCodeLibMisFact.ConnectDbComboToDatas(this.dbcCodeLibelleMissionFact, "micLibCodeMission001", "micCodeMission", null);

            this.clsForDataComboMilFact.LoadDatas(
                this.ObjetConnection,
                RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime");

            this.clsForDataComboMilFact.ConnectDbComboToDatas(this.dbcMillesimeFact, "mimCodeMillesime001", "mimCodeMillesime", null);

            // These three "OuPas3" options start checked, so an untouched tab gives
            // viGrpStatutMissionCloture, viGrpStatutMissionTransfert and viGrpStatutMissionVerrou
            // the value 3 in RensStruFiltreForFactFrm.
            this.optStatutMissClotureeOuPas3Fact.Checked = true;
            this.optStatutMissTransfereeOuPas3Fact.Checked = true;
            this.optStatutMissVerrouilleeOuPas3Fact.Checked = true;
        }

        /// <summary>
        /// Uses the same queries, table names and columns as LoadControlesForFact, applied to the
        /// Miss01 controls, so both tabs offer identical lists and identical defaults.
        /// </summary>
        private void LoadControlesForMiss01()
        {
            var clsChoixDossier = new ClsChoixDossier03(this.ArgumentsDAO, this.ClassesDAO);

            clsChoixDossier.RazElementsForResultat();

            this.clsForDataComboEntiteMiss01.LoadDatas(
                this.ObjetConnection,
                RenvQrySelectCtrl01.szQryCtrlEntites(true, BillingDAO.ConstantsTypes.EnumChoixDossierWithMission.Autre), "Dossiers");

            this.clsForDataComboEntiteMiss01.ConnectDbComboToDatas(this.dbcCodeEntiteMiss01, "dosNomCodeDossier001", "dosCodeDossier", null);

            this.clsForDataComboGrpMiss01.LoadDatas(
                this.ObjetConnection,
                RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, false), "Groupes");

            this.clsForDataComboGrpMiss01.ConnectDbComboToDatas(this.dbcGroupeFacturationMiss01, "grpLibCodeGroupe0001", "grpCodeGroupe", null);

            this.clsForDataComboDosMiss01.LoadDatas(
                this.ObjetConnection,
                clsChoixDossier.szQryCtrlDossiers(), "Dossiers");

            this.clsForDataComboDosMiss01.ConnectDbComboToDatas(this.dbcDossierClientMiss01, "dosNomCodeDossier001", "dosCodeDossier", null);

            this.dbcDossierClientMiss01.MaxDropDownItems = 15;

            this.clsForDataComboCodeLibMisMiss01.LoadDatas(
                this.ObjetConnection,
                RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode");

            this.clsForDataComboCodeLibMisMiss01.ConnectDbComboToDatas(this.dbcCodeLibelleMissionMiss01, "micLibCodeMission001", "micCodeMission", null);

            this.clsForDataComboMilMiss01.LoadDatas(
                this.ObjetConnection,
                RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime");

            this.clsForDataComboMilMiss01.ConnectDbComboToDatas(this.dbcMillesimeMiss01, "mimCodeMillesime001", "mimCodeMillesime", null);

            // As on the billing tab, the three "OuPas3" options start checked, which
            // RensStruFiltreForMiss01Frm turns into 3 for each of the three status groups.
            this.optStatutMissClotureeOuPas3Miss01.Checked = true;
            this.optStatutMissTransfereeouPas3Miss01.Checked = true;
            this.optStatutMissVerrouilleeOuPas3Miss01.Checked = true;
        }

        /// <summary>
        /// Rebuilds the erase tab's group list from the entity selected there. The entity combo's
        /// value is dosNoEnreg, so the selected text converts to a number. The groups are rebound
        /// with grpNoEnreg as value, which cmdEffacerRaz_Click converts to a number in the same
        /// way.
        /// </summary>
        private void RequeryCtrlsForEffacerFrm()
        {
            int? vlNoEnregEnt;

            // The result is an int? and is passed unchanged to
            // szQryCtrlGroupeFacturationWithNoEnregEntite, which builds the group query for that
            // entity number.
            vlNoEnregEnt = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeEntiteEffacer), true, true);

            this.clsForDataComboGrpEffacer.LoadDatas(
                this.ObjetConnection,
                RenvQrySelectCtrl01.szQryCtrlGroupeFacturationWithNoEnregEntite(vlNoEnregEnt, false), "Groupes");

            this.clsForDataComboGrpEffacer.ConnectDbComboToDatas(this.dbcCodeGroupeEffacer, "grpLibCodeGroupe0001", "grpNoEnreg", null);
        }

        /// <summary>
        /// The entity combo is loaded and bound before RequeryCtrlsForEffacerFrm runs, because that
        /// method reads the entity combo's selected value to build the group query. Calling it here
        /// is needed because the SelectedValueChanged handler does nothing while the form is
        /// loading.
        /// </summary>
        private void LoadControlesForEffacer()
        {
            this.clsForDataComboEntiteEffacer.LoadDatas(
                this.ObjetConnection,
                RenvQrySelectCtrl01.szQryCtrlEntites(true, BillingDAO.ConstantsTypes.EnumChoixDossierWithMission.Autre), "Dossiers");

            this.clsForDataComboEntiteEffacer.ConnectDbComboToDatas(this.dbcCodeEntiteEffacer, "dosNomCodeDossier001", "dosNoEnreg", null);

            RequeryCtrlsForEffacerFrm();
        }

        /// <summary>
        /// Only an entity combo is loaded for this tab, with dosNoEnreg as its value column, as on
        /// the erase tab.
        /// </summary>
        private void LoadControlesForMP100()
        {
            this.clsForDataComboEntiteMP100.LoadDatas(
                this.ObjetConnection,
                RenvQrySelectCtrl01.szQryCtrlEntites(true, BillingDAO.ConstantsTypes.EnumChoixDossierWithMission.Autre), "Dossiers");

            this.clsForDataComboEntiteMP100.ConnectDbComboToDatas(this.dbcCodeEntiteMP100, "dosNomCodeDossier001", "dosNoEnreg", null);
        }

        /// <summary>
        /// Same entity query and dosNoEnreg binding as the MP100 tab, applied to the SEPA RUM
        /// combo.
        /// </summary>
        private void LoadControlesForSepaRUM()
        {
            this.clsForDataComboEntiteSepaRUM.LoadDatas(
                this.ObjetConnection,
                RenvQrySelectCtrl01.szQryCtrlEntites(true, BillingDAO.ConstantsTypes.EnumChoixDossierWithMission.Autre), "Dossiers");

            this.clsForDataComboEntiteSepaRUM.ConnectDbComboToDatas(this.dbcCodeEntiteSepaRUM, "dosNomCodeDossier001", "dosNoEnreg", null);
        }

        /// <summary>
        /// During Load gLoadUnLoadFrm is true, so selection changes caused by binding the entity
        /// combo do not trigger a requery; LoadControlesForEffacer calls it once itself. After Load
        /// clears the flag, each entity the user picks reloads the group combo.
        /// </summary>
        private void dbcCodeEntiteEffacer_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.gLoadUnLoadFrm)
            {
                this.RequeryCtrlsForEffacerFrm();
            }
        }

        /// <summary>
        /// Closes the SqlConnection opened in FrmMaintenanceSQL02_Load, which every LoadDatas call
        /// on this form used.
        /// </summary>
        private void FrmMaintenanceSQL02_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(this.ObjetConnection);

            this.gLoadUnLoadFrm = false;
        }

        /// <summary>
        /// The order of steps matters. The flag is raised before any control is filled, the
        /// connection is opened before the LoadControles calls that use it, and the flag is lowered
        /// only at the end, so the handlers react only to the user's own changes.
        /// </summary>
        private void FrmMaintenanceSQL02_Load(object sender, EventArgs e)
        {
            // gStrFiltrePrcp01 is first given an initialized value, then replaced by the result of
            // RensStruFiltrePrcp01Library. ArgumentsDAO.strFiltrePrcp01 is passed by ref, so that
            // call may also change the shared filter.
            this.gStrFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            this.gStrFiltrePrcp01.Initialize();

            var appliFiltrePrcp = new AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            this.gStrFiltrePrcp01 = appliFiltrePrcp.RensStruFiltrePrcp01Library(ref this.ArgumentsDAO.strFiltrePrcp01);

            this.gLoadUnLoadFrm = true;

            // ObjetConnection is passed by ref so the call can assign the field, and every later
            // LoadDatas call reads this same connection.
            this.ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref this.ObjetConnection, 3);

            this.LoadControlesForFact();
            this.LoadControlesForMiss01();
            this.LoadControlesForEffacer();
            this.LoadControlesForMP100();
            this.LoadControlesForSepaRUM();

            this.LoadControlesForStatutProduction();

            // The month counts are set as text, 4 months after the mission end date and 0 before
            // its start date.
            this.txtNbreMoisApresDateFinMission.Text = "4";
            this.txtNbreMoisAvantDateDebutMission.Text = "0";

            this.chkRazLettreMissionDevisPMDossiers.Text = "Effacer les données lettre de mission / devis des dossiers";
            this.chkRazModeleMissionDevisPM.Text = "Effacer les modèles de devis (lettre de mission)";

            this.SetVisibleCtrlDateFacturationUlterieureFrm(false);

            // Both production-status groups start on their "no change" option.
            this.optStatProd01SansChangement.Checked = true;
            this.optStatProd02SansChangement.Checked = true;

            this.gLoadUnLoadFrm = false;
        }

        /// <summary>
        /// Fills the filter from the billing tab. For each combo and mission date, the value is
        /// copied, and its viGrp field is set only when bTesteIsNull reports a value: 2 for combos
        /// and 3 for dates. For example, with a dossier picked, no group selected and the default
        /// options, viGrpDossier becomes 2, viGrpGroupeFact keeps its reset value, and all three
        /// status groups become 3.
        /// </summary>
        private void RensStruFiltreForFactFrm(ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // The reset runs first so that any field not set below, such as a viGrp field whose
            // combo is empty, holds the reset value and not data from another tab or an earlier
            // call.
            AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01Arg);

            strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeEntiteFact);

            strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcDossierClientFact);

            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier))
            {
                strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier = 2;
            }

            strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcGroupeFacturationFact);

            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation))
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact = 2;
            }

            strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeLibelleMissionFact);

            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission))
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpCodeMission = 2;
            }

            strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcMillesimeFact);

            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm))
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpMillesime = 2;
            }

            // The date text goes through vszRenvoieVariantChaine and then
            // vRenvoieDateWithJJMMAAAA. viGrpDateFinMission is set to 3 only when the result is
            // not null, so empty or unconvertible text leaves the mission end date out of the
            // filter grouping.
            strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateFinMissionFact.Text, true));

            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale))
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpDateFinMission = 3;
            }

            strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateDebutMissionFact.Text, true));

            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale))
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpDateDebutMission = 3;
            }

            // The three checks for each status run in the order 1, 2, 3, so if more than one
            // option were checked, the later one would win. If none is checked, the field keeps
            // its reset value.
            if (this.optStatutMissNonVerrouillee2Fact.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrou = 1;
            }

            if (this.optStatutMissVerrouillee1Fact.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrou = 2;
            }

            if (this.optStatutMissVerrouilleeOuPas3Fact.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrou = 3;
            }

            if (this.optStatutMissNonCloturee2Fact.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionCloture = 1;
            }

            if (this.optStatutMissCloturee1Fact.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionCloture = 2;
            }

            if (this.optStatutMissClotureeOuPas3Fact.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionCloture = 3;
            }

            if (this.optStatutMissNonTransferee2Fact.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionTransfert = 1;
            }

            if (this.optStatutMissTransferee1Fact.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionTransfert = 2;
            }

            if (this.optStatutMissTransfereeOuPas3Fact.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionTransfert = 3;
            }

            // The period dates are copied without setting any viGrp field, unlike the mission
            // start and end dates above.
            strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateDebutPeriodeFact.Text, true));

            strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateFinPeriodeFact.Text, true));

            // The checkbox is passed by ref to vbRenvCheckBoxEnBool, and bNullBoolean turns that
            // result into the plain bool stored in bComparerToutesReglesFrm.
            strFiltrePrcp01Arg.strWhSof.bComparerToutesReglesFrm = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkComparerToutesReglesFact, false));
        }

        /// <summary>
        /// Builds the same filter as RensStruFiltreForFactFrm from the Miss01 controls. It differs
        /// only at the end: there are no period dates, szCategorieReglesDouble is taken from the
        /// category text box, and bCompAllFieldsReglesFrm is forced to false instead of reading a
        /// checkbox.
        /// </summary>
        private void RensStruFiltreForMiss01Frm(ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01Arg);

            strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeEntiteMiss01);

            strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcDossierClientMiss01);

            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier))
            {
                strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier = 2;
            }

            strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcGroupeFacturationMiss01);

            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation))
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact = 2;
            }

            strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeLibelleMissionMiss01);

            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission))
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpCodeMission = 2;
            }

            strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcMillesimeMiss01);

            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm))
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpMillesime = 2;
            }

            strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateFinMissionMiss01.Text, true));

            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale))
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpDateFinMission = 3;
            }

            strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateDebutMissionMiss01.Text, true));

            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale))
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpDateDebutMission = 3;
            }

            if (this.optStatutMissNonVerrouillee2Miss01.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrou = 1;
            }

            if (this.optStatutMissVerrouillee1Miss01.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrou = 2;
            }

            if (this.optStatutMissVerrouilleeOuPas3Miss01.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrou = 3;
            }

            if (this.optStatutMissNonCloturee2Miss01.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionCloture = 1;
            }

            if (this.optStatutMissCloturee1Miss01.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionCloture = 2;
            }

            if (this.optStatutMissClotureeOuPas3Miss01.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionCloture = 3;
            }

            if (this.optStatutMissNonTransferee2Miss01.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionTransfert = 1;
            }

            if (this.optStatutMissTransferee1Miss01.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionTransfert = 2;
            }

            if (this.optStatutMissTransfereeouPas3Miss01.Checked)
            {
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionTransfert = 3;
            }

            // The category text is converted with false as the flag, where the date fields use
            // true.
            strFiltrePrcp01Arg.strWhSof.szCategorieReglesDouble = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCategorieRegleMiss01.Text, false);

            strFiltrePrcp01Arg.strWhSof.bCompAllFieldsReglesFrm = false;
        }

        /// <summary>
        /// Fills the temporary missions from the billing tab and returns whether any were found.
        /// The structure is initialized and filled from the shared arguments, then the tab's filter
        /// is written into its strFiltrePrcp01 by ref, so the fill call reads the user's selection.
        /// When nothing is found, the user is warned here, so callers only need to test the result.
        /// </summary>
        private bool bRemplitTempMissionWithCtrlForFactFrm()
        {
            var strRemplirTmi = new BillingDAO.ConstantsTypes.StruRemplirTmi(this.ArgumentsDAO, this.ClassesDAO);

            strRemplirTmi.Initialize();
            strRemplirTmi.RensStruFiltrePrcp01(this.ArgumentsDAO.strArg);

            this.RensStruFiltreForFactFrm(ref strRemplirTmi.strFiltrePrcp01);

            // The fill runs with the flags false, true, true, and both the structure and its
            // strArg are passed by ref.
            this.ClassesDAO.Missions03.LancerRemplirTempMissionsWithStruRemplirTmi(ref strRemplirTmi, ref strRemplirTmi.strArg, false, true, true);

            this.ArgumentsDAO.CacherFenFrmMain01();

            // The database is opened only for the lookup and closed right after with the strTbaSql
            // of the same strArg, so no ADO connection stays open when the method returns.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmi.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            bool bTrouve = this.ClassesDAO.RechEnregTablesTemp01.bRechEnregTempMissions(strRemplirTmi.strArg);

            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmi.strArg.strTbaSql);

            if (!bTrouve)
            {
                this.ClassesDAO.CopyLibrary.DialogMess(true, "Aucune mission n'a été sélectionnée", "Sage Gestion Cabinet Experts");
            }
            return bTrouve;
        }

        /// <summary>
        /// Same sequence as bRemplitTempMissionWithCtrlForFactFrm, except that the filter comes
        /// from RensStruFiltreForMiss01Frm. A change to one of the two methods usually needs the
        /// same change in the other.
        /// </summary>
        private bool bRemplitTempMissionsWithCtrlForMiss01Frm()
        {
            var strRemplirTmi = new BillingDAO.ConstantsTypes.StruRemplirTmi(this.ArgumentsDAO, this.ClassesDAO);

            strRemplirTmi.Initialize();
            strRemplirTmi.RensStruFiltrePrcp01(this.ArgumentsDAO.strArg);

            this.RensStruFiltreForMiss01Frm(ref strRemplirTmi.strFiltrePrcp01);

            this.ClassesDAO.Missions03.LancerRemplirTempMissionsWithStruRemplirTmi(ref strRemplirTmi, ref strRemplirTmi.strArg, false, true, true);

            this.ArgumentsDAO.CacherFenFrmMain01();

            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmi.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            bool bTrouve = this.ClassesDAO.RechEnregTablesTemp01.bRechEnregTempMissions(strRemplirTmi.strArg);

            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmi.strArg.strTbaSql);

            if (!bTrouve)
            {
                this.ClassesDAO.CopyLibrary.DialogMess(true, "Aucune mission n'a été sélectionnée", "Sage Gestion Cabinet Experts");
            }
            return bTrouve;
        }

        /// <summary>
        /// The report opens only when at least one mission was written to the temporary table;
        /// otherwise the fill method has already shown its message.
        /// </summary>
        private void cmdEditerMissionsFact_Click(object sender, EventArgs e)
        {
            if (this.bRemplitTempMissionWithCtrlForFactFrm())
            {
                var clsReportViewer = new ClsReportViewer01(this.ArgumentsDAO, this.ClassesDAO);

                // The output choice "E", the state name and the application code for temporary
                // missions are set before OpenReportViewer, so the report reads the rows just
                // written under that code.
                clsReportViewer.gszChoixSortieFrm = "E";
                clsReportViewer.gszTypeEtat = "ListeMissions01";
                clsReportViewer.gvszCodeApplicationForTmi = this.ArgumentsDAO.strArg.strArgConst.vszCodeApplicationTmiFrm;
                clsReportViewer.OpenReportViewer();
            }
        }

        private void cmdTesterGenerFact_Click(object sender, EventArgs e)
        {
            // Both structures are initialized and given the shared arguments before use.
            // strQryForDtg stays unused until the rule rows are found.
            var strTstRecMiss = new BillingDAO.ConstantsTypes.StruTstRecMiss(this.ArgumentsDAO, this.ClassesDAO);

            var strQryForDtg = new BillingDAO.ConstantsTypes.StruQryForDtg(this.ArgumentsDAO, this.ClassesDAO);

            strQryForDtg.Initialize();
            strQryForDtg.SetCodeAppliEleFactAndStruArg(this.ArgumentsDAO.strArg);
            strTstRecMiss.Initialize();
            strTstRecMiss.SetCodeAppliEleFactAndStruArg(this.ArgumentsDAO.strArg);

            this.RensStruFiltreForFactFrm(ref strTstRecMiss.strFiltrePrcp01);

            // The rule filter above is filled before the temporary missions, because the
            // generation test below reads strTstRecMiss.strFiltrePrcp01. When no mission matches, the
            // fill method has already warned the user and nothing else runs.
            if (this.bRemplitTempMissionWithCtrlForFactFrm())
            {
                // The generation test runs with the filter placed in strTstRecMiss.
                this.ClassesDAO.Missions01.LancerTesterGenerationFacturesWithStruTstRecMiss(ref strTstRecMiss);

                this.ArgumentsDAO.CacherFenFrmMain01();

                this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTstRecMiss.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                // The database is opened just to check whether the test wrote any rows to the
                // temporary rule-report table, then closed again with the same strTbaSql.
                bool blnEnreg = this.ClassesDAO.RechEnregTablesTemp01.bRechEnregTempRptMisRegles(strTstRecMiss.strArg);

                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTstRecMiss.strArg.strTbaSql);

                if (blnEnreg)
                {
                    // strQryForDtg is filled with the query on the temporary rules table and is then
                    // both the SQL text and the query object handed to the grid window.
                    this.ClassesDAO.RenvQryTablesTempo01.RenvQryTempRptMisRegles(strTstRecMiss.strArg, strQryForDtg);

                    // All the fields of the shared ArgumentsDAO.StruFrmQueryDtg01 are set before
                    // AfficherQueryInFrmQueryDtg01 is called. The window title is taken from the
                    // label on this tab.
                    this.ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = this.lblTesterGenerationFactures.Text;

                    this.ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "TempRptMisRegles";

                    this.ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQryForDtg.szRenvQrySelect();

                    this.ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQryForDtg;

                    this.ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                }
                else
                {
                    // When no rule row is found, the user is told that every rule of the selected
                    // missions already has its invoice line.
                    string szMess;
                    szMess = "Toutes les règles des missions sélectionnées ont leur\r\n" + "ligne de facture.";

                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Missions");
                }
            }
        }

        /// <summary>
        /// Collects the erase request, runs it, and reloads the group combo. The reload makes the
        /// list match the database after LancerEffacerRazDatasEntiteGroupe has run.
        /// </summary>
        private void cmdEffacerRaz_Click(object sender, EventArgs e)
        {
            var strChgtMis = new BillingDAO.ConstantsTypes.StruChgtMis(this.ArgumentsDAO, this.ClassesDAO);
            strChgtMis.Initialize();

            // The structure is filled from the shared arguments before its strMaintSql fields are
            // set below.
            strChgtMis.RensStruFiltrePrcp01(this.ArgumentsDAO.strArg);

            // Both combos are bound to record numbers (dosNoEnreg and grpNoEnreg), so the selected
            // values convert to the integers that strMaintSql expects.
            strChgtMis.strMaintSql.vlNoEnregEnt = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeEntiteEffacer), true, true);

            strChgtMis.strMaintSql.vlNoEnregGrp = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeGroupeEffacer), true, true);

            // Each checkbox goes through vbRenvCheckBoxEnBool and then bNullBoolean, so every
            // strMaintSql flag ends up as a plain bool.
            strChgtMis.strMaintSql.bRazGestionCabinet = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRazGestionCabinet, false));

            strChgtMis.strMaintSql.bRazBudgetsPlannings = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRazBudgetsPlannings, false));

            strChgtMis.strMaintSql.bRazLettreMissionSimplifiee = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRazLettreMissionSimplifiee, false));

            strChgtMis.strMaintSql.bRazLettreMissionDevisPMDossiers = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRazLettreMissionDevisPMDossiers, false));

            strChgtMis.strMaintSql.bRazModelesDevisPM = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRazModeleMissionDevisPM, false));

            strChgtMis.strMaintSql.bRazMissions = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRazMissions, false));

            strChgtMis.strMaintSql.bRazGroupesFacturation = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRazGroupesFacturation, false));

            strChgtMis.strMaintSql.bEffacerLibellesMissionNonUtilises = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRazLibellesMissionNonUtilises, false));

            strChgtMis.strMaintSql.bEffacerMillesimesMissionNonUtilises = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRazMillesimesMissionNonUtilises, false));

            strChgtMis.strMaintSql.bEffacerARChgtMission = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRazARTempsChgtMission, false));

            strChgtMis.strMaintSql.bRazLibellesCommentaires = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRazLibellesCommentaires, false));

            strChgtMis.strMaintSql.bRazExercicesComptables = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRazExercicesComptables, false));

            strChgtMis.strMaintSql.bRazSemCldTypeCldColl = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkRazSemCldTypeCldColl, false));

            // The request asks for a dialog box before deletion and carries the application code
            // "SUPPR_DATAS_FACT" along to LancerEffacerRazDatasEntiteGroupe.
            strChgtMis.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
            strChgtMis.strMaintSql.szCodeAppliSupprEntGrpDosCol = "SUPPR_DATAS_FACT";

            // strChgtMis is passed by ref, so the call may change the request structure.
            this.ClassesDAO.DossiersCoala02.LancerEffacerRazDatasEntiteGroupe(ref strChgtMis);

            this.RequeryCtrlsForEffacerFrm();
        }
    }
}
