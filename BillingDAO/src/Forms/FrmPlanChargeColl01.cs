/*
 * Shows a grid of collaborators for a caller-set filter and prints their workload reports. The
 * constructor builds the grid, the period label and a bottom row of buttons. Load copies the
 * public fields into one shared StruGridGenerForm and hands it to ChargerTableauPlanChargeForForm,
 * which fills the grid and the counter. Each report button reuses that same structure, setting the
 * report name and output options before passing it to
 * LancerEditerExporterPlanDeChargesOrGraphique. The caller must set the public fields before the
 * form loads.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Grid of the collaborators' workload plan (EtatsGI2Priberel/EtatPlanChargeColl01.cs): the collaborators its caller
    /// chooses (collaborator, team or the user's rights), loaded by EtatPlanChargeColl01.ChargerTableauPlanChargeForForm,
    /// ticked for the plans or the charts; each report button prints the plan of the ticked ones over the period its
    /// caller hands (EtatPlanChargeColl01.LancerEditerExporterPlanDeChargesOrGraphique). Quitter closes it.
    /// </summary>
    public partial class FrmPlanChargeColl01 : Form
    {
        /// <summary>
        /// These are read only in Load, so values set after the form has loaded do not reach the
        /// filter. Nulls are copied unchanged.
        /// </summary>
        public int? gviGrpCollaborateurChoisiVpdFrm;
        public string gvszCodeCollaborateurVpdFrm;
        public int? gviGrpEquipeCollaboVpdFrm;
        public int? gvlNoEnreqEquipeVpdFrm;
        public DateTime? gvDateDebutFrm;
        public DateTime? gvDateFinFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// This is assigned in Load, and every report button reads it, so clicks rely on Load
        /// having run first.
        /// </summary>
        private StruGridGenerForm strGridGenerFormFrm;
        private readonly CustomDataGridView dtgPlanChargeColl;
        private readonly Label lblPeriode = new Label { Name = "lblPeriode", Dock = DockStyle.Top, Height = 24 };
        private readonly Label lblCompteur = new Label { Name = "lblCompteur", AutoSize = true };
        private readonly FlowLayoutPanel pnlBoutons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 70 };
        private readonly Button cmdQuitter = new Button { Name = "cmdQuitter", Text = "&Quitter", AutoSize = true };

        public FrmPlanChargeColl01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // The grid is built here rather than as a field initializer because it needs the DAO
            // arguments.
            dtgPlanChargeColl = new CustomDataGridView(myArgumentsDAO, myClassesDAO) { Name = "dtgPlanChargeColl", Dock = DockStyle.Fill };
            Text = "Plan de charge des collaborateurs";
            Icon = EnumResources.copieTableSqlSvr;
            ClientSize = new System.Drawing.Size(760, 480);
            // The fill-docked grid is added first so that it is docked last in WinForms and takes
            // only the space left by the top label and the bottom panel.
            Controls.Add(dtgPlanChargeColl);
            Controls.Add(lblPeriode);
            Controls.Add(pnlBoutons);
            AjouterBoutonEtat("cmdPlanDeChargesMensuelDetaille", "Plan de charges mensuel détaillé", "PlanDeChargesMensuelDetaille");
            AjouterBoutonEtat("cmdPlanDeChargesMensuelSynthetique", "Plan de charges mensuel synthétique", "PlanDeChargesMensuelSynthetique");
            AjouterBoutonEtat("cmdPlanDeChargesSynthetique", "Plan de charges synthétique", "PlanDeChargesSynthetique");
            AjouterBoutonEtat("cmdPlanDeChargesGraphique", "Graphique du plan de charges", "PlanDeChargesGraphique");
            // Quitter and the counter are added after the four report buttons, so they come last
            // in the panel's flow.
            pnlBoutons.Controls.Add(cmdQuitter);
            pnlBoutons.Controls.Add(lblCompteur);
            Load += FrmPlanChargeColl01_Load;
            cmdQuitter.Click += (s, e) => Close();
        }

        private void AjouterBoutonEtat(string szNameArg, string szTextArg, string szNameEtatArg)
        {
            Button cmdEtat = new Button { Name = szNameArg, Text = szTextArg, AutoSize = true };
            // The lambda captures this call's szNameEtatArg, so each button keeps its own report
            // name.
            cmdEtat.Click += (s, e) => LancerEtatFrm(szNameEtatArg);
            pnlBoutons.Controls.Add(cmdEtat);
        }

        private void FrmPlanChargeColl01_Load(object sender, EventArgs e)
        {
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 appliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strGridGenerFormFrm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormFrm.Initialize();
            strGridGenerFormFrm.strArg = ArgumentsDAO.strArg;
            // The main filter is passed by ref, so this call can also change the copy held in
            // ArgumentsDAO.
            strGridGenerFormFrm.strFiltrePrcp01 = appliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            // The caller's collaborator, team and date choices overwrite the main filter's values,
            // so the form's own selection wins.
            strGridGenerFormFrm.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi = gviGrpCollaborateurChoisiVpdFrm;
            strGridGenerFormFrm.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = gvszCodeCollaborateurVpdFrm;
            strGridGenerFormFrm.strFiltrePrcp01.strFiltreCollabos.viGrpEquipeCollabo = gviGrpEquipeCollaboVpdFrm;
            strGridGenerFormFrm.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe = gvlNoEnreqEquipeVpdFrm;
            strGridGenerFormFrm.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = gvDateDebutFrm;
            strGridGenerFormFrm.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = gvDateFinFrm;
            // The loader fills this grid and this counter label through the structure.
            strGridGenerFormFrm.grdDataGrid = dtgPlanChargeColl;
            strGridGenerFormFrm.lblCompteur = lblCompteur;
            // The period shown is built from the same two dates that filter the grid.
            lblPeriode.Text = "Période du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(gvDateDebutFrm) + " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(gvDateFinFrm);
            ClassesDAO.EtatPlanChargeColl01.ChargerTableauPlanChargeForForm(ref strGridGenerFormFrm);
        }

        /// <summary>The plan named szNameEtatArg of the collaborators ticked in its column, shown on screen.</summary>
        private void LancerEtatFrm(string szNameEtatArg)
        {
            // This commits a pending checkbox edit, so the last tick is counted before the report
            // reads the grid.
            dtgPlanChargeColl.EndEdit();
            strGridGenerFormFrm.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL = szNameEtatArg;
            strGridGenerFormFrm.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL = "E";
            strGridGenerFormFrm.strFiltrePrcp01.strRemplirTba.bOpenEtatWithRDLC = true;
            ClassesDAO.EtatPlanChargeColl01.LancerEditerExporterPlanDeChargesOrGraphique(ref strGridGenerFormFrm);
        }
    }
}
