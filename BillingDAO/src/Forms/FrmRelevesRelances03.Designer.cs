using BillingDAO.Libraries;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms;

public partial class FrmRelevesRelances03
{
    private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

    private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

    private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

    private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

    private ContextMenuStrip contextMenuChkBoxDeverrouillerFrm = new ContextMenuStrip();

    private ContextMenuStrip contextMenuChkBoxGridDeverrouillerFrm = new ContextMenuStrip();

    private CustomDataGridView dtgGrid;
    public BillingDAO.ConstantsTypes.StruRelevesRelances gStrRelevesRelances;
    public string gszCodeEntiteFrm;

    public FrmRelevesRelances03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
    {
        this.ArgumentsDAO = myArgumentsDAO;
        this.ClassesDAO   = myClassesDAO;

        RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        DataGridView01      = new BillingDAO.Libraries.DataGridView01(this.ArgumentsDAO, this.ClassesDAO);

        InitializeComponent();
        this.Icon                                                     = EnumResources.copieTableSqlSvr;
        this.Load                                                    += FrmRelevesRelances03_Load;
        this.mnuDecocherToutesLesLignesToolStripMenuItem.Click       += mnuDecocherToutesLesLignesToolStripMenuItem_Click;
        this.mnuCocherToutesLesLignesToolStripMenuItem.Click         += mnuCocherToutesLesLignesToolStripMenuItem_Click;
        this.mnuEnvoyerRelRelParMailToolStripMenuItem.Click          += mnuEnvoyerRelRelParMailToolStripMenuItem_Click;
        this.mnuFermerToolStripMenuItem.Click                        += mnuFermerToolStripMenuItem_Click;
        this.mnuImprimerEnvoisRelevesRelancesParMailToolStripMenuItem.Click +=
            mnuImprimerEnvoisRelevesRelancesParMailToolStripMenuItem_Click;
    }


    private void TransfDatasToStruGridGenerFrm(
        ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
    {
        strGridGenerFormArg = new BillingDAO.ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
        strGridGenerFormArg.Initialize();
        strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
        strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
        strGridGenerFormArg.grdDataGrid                    = dtgGrid;
        strGridGenerFormArg.contextMenuForChkBoxDeverrouMission = contextMenuChkBoxDeverrouillerFrm;
        strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller  = contextMenuChkBoxGridDeverrouillerFrm;
        strGridGenerFormArg.lblCompteur                    = lblCompteur01;
        strGridGenerFormArg.lNoColCocherDecocher           = 0;
    }

    private void contextMenuGridDeverrouillerFrm_Click(object sender, System.EventArgs e)
    {
        BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormLocal =
            new BillingDAO.ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
        strGridGenerFormLocal.Initialize();
        TransfDatasToStruGridGenerFrm(ref strGridGenerFormLocal);
        strGridGenerFormLocal.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
        switch (strGridGenerFormLocal.szActionCocherDecocher)
        {
            case "cocher":
                ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref strGridGenerFormLocal);
                break;

            case "decocher":
                ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref strGridGenerFormLocal);
                break;
        }
    }

    private void contextMenuChkBoxDeverrouillerMiss_Click(object sender, System.EventArgs e)
    {
        BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormLocal =
            new BillingDAO.ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
        strGridGenerFormLocal.Initialize();
        TransfDatasToStruGridGenerFrm(ref strGridGenerFormLocal);
        strGridGenerFormLocal.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
        ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLocal);
    }

    private void InitialiseContextMenuStripChkBoxDeverrouillerFrm()
    {
        this.contextMenuChkBoxDeverrouillerFrm.Items.Clear();

        var item = new ToolStripMenuItem();
        item.Name = "cocher";
        item.Text = "Tout cocher";
        this.contextMenuChkBoxDeverrouillerFrm.Items.Add(item);
        item.Click += contextMenuChkBoxDeverrouillerMiss_Click;

        item      = new ToolStripMenuItem();
        item.Name = "decocher";
        item.Text = "Tout décocher";
        this.contextMenuChkBoxDeverrouillerFrm.Items.Add(item);
        item.Click += contextMenuChkBoxDeverrouillerMiss_Click;
    }

    private void InitialiseContextMenuStripGridDeverrouillerFrm()
    {
        this.contextMenuChkBoxGridDeverrouillerFrm.Items.Clear();

        var item = new ToolStripMenuItem();
        item.Name = "cocher";
        item.Text = "Cocher les lignes sélectionnées";
        this.contextMenuChkBoxGridDeverrouillerFrm.Items.Add(item);
        item.Click += contextMenuGridDeverrouillerFrm_Click;

        item      = new ToolStripMenuItem();
        item.Name = "decocher";
        item.Text = "Décocher les lignes sélectionnées";
        this.contextMenuChkBoxGridDeverrouillerFrm.Items.Add(item);
        item.Click += contextMenuGridDeverrouillerFrm_Click;
    }

    private void AddDataGridFrm()
    {
        dtgGrid = new CustomDataGridView(this.ArgumentsDAO, this.ClassesDAO);
        this.Controls.Add(dtgGrid);

        this.panelGrid01.Controls.Add(dtgGrid);
           
        
        dtgGrid.Dock = DockStyle.Fill;

        dtgGrid.CurrentCellDirtyStateChanged                         += dtgGrid_CurrentCellDirtyStateChanged;
        dtgGrid.PreviewKeyDown                                       += dtgDataGridView_PreviewKeyDown;
        dtgGrid.CellLeave                                            += dtgDataGridView_CellLeave;
        dtgGrid.CellFormatting                                       += dtgDataGridView_CellFormatting;
        dtgGrid.CellParsing                                          += dtgDataGridView_CellParsing;
    }

    private void FrmRelevesRelances03_Load(object sender, EventArgs e)
    {
        BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormLocal =
            new BillingDAO.ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
        strGridGenerFormLocal.Initialize();

        AddDataGridFrm();
        InitialiseContextMenuStripChkBoxDeverrouillerFrm();
        InitialiseContextMenuStripGridDeverrouillerFrm();
        string szCaption = "Cliquer sur le menu '" + mnuTraitementsToolStripMenuItem.Text + "' pour envoyer les relevés-relances par mail.";
        lblCompteur01.Text = szCaption;
        TransfDatasToStruGridGenerFrm(ref strGridGenerFormLocal);
        ClassesDAO.RelevesRelances03.ChargerTableauGeneriqueEnvoyerParMailRelRel(ref strGridGenerFormLocal);
    }

    private void mnuDecocherToutesLesLignesToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
        BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormLocal =
            new BillingDAO.ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
        strGridGenerFormLocal.Initialize();
        TransfDatasToStruGridGenerFrm(ref strGridGenerFormLocal);
        strGridGenerFormLocal.szActionCocherDecocher = "decocher";
        ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLocal);
    }

    private void mnuCocherToutesLesLignesToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
        BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormLocal =
            new BillingDAO.ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
        strGridGenerFormLocal.Initialize();
        TransfDatasToStruGridGenerFrm(ref strGridGenerFormLocal);
        strGridGenerFormLocal.szActionCocherDecocher = "cocher";
        ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLocal);
    }

    private void mnuEnvoyerRelRelParMailToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
        BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFrmLocal =
            new BillingDAO.ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
        BillingDAO.ConstantsTypes.StruRelevesRelances strRelevesRelancesLocal =
            new BillingDAO.ConstantsTypes.StruRelevesRelances(this.ArgumentsDAO, this.ClassesDAO);
        strGridGenerFrmLocal.Initialize();

        TransfDatasToStruGridGenerFrm(ref strGridGenerFrmLocal);
        //  Préparation d'appel
        strRelevesRelancesLocal = this.gStrRelevesRelances;
        ClassesDAO.RelevesRelances03.LancerEnvoyerParMailRelRel(ref strRelevesRelancesLocal, ref strGridGenerFrmLocal);
    }

    private void mnuFermerToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    private void mnuImprimerEnvoisRelevesRelancesParMailToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
        BillingDAO.ConstantsTypes.StruRelevesRelances strRelevesRelancesLocal =
            new BillingDAO.ConstantsTypes.StruRelevesRelances(this.ArgumentsDAO, this.ClassesDAO);

        strRelevesRelancesLocal = this.gStrRelevesRelances;
        ClassesDAO.RelevesRelances03.LancerImprimerEnvoisMailRelRel(ref strRelevesRelancesLocal, true, null);
    }

    private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
        DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
    }

    private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
        DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
    }

    private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
    {
        DataGridView01.dtgDataGridView_CellLeave(sender, e);
    }

    private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        DataGridView01.dtgDataGridView_CellFormatting(sender, e);
    }

    private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
    {
        DataGridView01.dtgDataGridView_CellParsing(sender, e);
    }
}
