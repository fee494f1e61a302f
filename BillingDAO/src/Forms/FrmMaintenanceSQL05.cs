/*
 * A form that deletes data over a date range for one chosen folder or for all folders. The small
 * "..." button opens FrmChoixDossier01 modally, puts the chosen code in a read-only text box, and
 * shows a display name found by a lookup in the GI base. The launch button builds a
 * StruDossiersCoala structure from the shared arguments, the two masked dates and the folder code.
 * It passes the structure to DossiersCoala04 only when the all-folders option is checked, or when
 * a non-blank code is present. Because the code box is read-only, the picker is its only source.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms;

[SuppressMessage("ReSharper", "InconsistentNaming")]
public class FrmMaintenanceSQL05 : Form
{
    private System.ComponentModel.IContainer components;

    internal GroupBox GroupBox2;
    public Button cmdSelectDossierSuppr01;
    internal TextBox txtNomDossierSelSuppr01;
    internal TextBox txtCodeDossierSelSuppr01;
    internal GroupBox GroupBox1;
    internal RadioButton opt01SupprOneDossier01;
    internal RadioButton opt01SupprAllDossiers;
    internal Button cmdLancerSupprDossier01;
    internal Panel Panel1;
    internal Label Label2;
    internal Label Label3;
    internal Label Label12;
    internal MaskedTextBox txtDateFinSelProd;
    internal Label Label11;
    internal MaskedTextBox txtDateDebutSelProd;
    internal Button cmdQuitter;

    private ArgumentsDAO ArgumentsDAO { get; set; }
    private ClassesDAO ClassesDAO { get; set; }
    private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

    /// <summary>
    /// Stores the shared objects, then builds the controls, then attaches the three click handlers,
    /// which need those controls to exist.
    /// </summary>
    public FrmMaintenanceSQL05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
    {
        ArgumentsDAO = myArgumentsDAO;
        ClassesDAO = myClassesDAO;
        RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        InitializeComponent();
        Icon = EnumResources.copieTableSqlSvr;
        Text += ClassesDAO.Library.szGetNomServeurWithTiret();
        cmdLancerSupprDossier01.Click += cmdLancerSupprDossier01_Click;
        cmdSelectDossierSuppr01.Click += cmdSelectDossierSuppr01_Click;
        cmdQuitter.Click += cmdQuitter_Click;
    }

    private void cmdLancerSupprDossier01_Click(object sender, System.EventArgs e)
    {

        var strObLeg = new StruDossiersCoala(ArgumentsDAO, ClassesDAO);
        var bOpenFrm = false;

        strObLeg.Initialize();

        strObLeg.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

        // Sets the structure's bRechDossiersWithMessErreur flag to false before the launch.
        strObLeg.bRechDossiersWithMessErreur = false;

        // Each masked "00/00/0000" text goes through vszRenvoieVariantChaine and then
        // vRenvoieDateWithJJMMAAAA. The start and end dates are converted the same way.
        strObLeg.vDateDebutForOlg = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutSelProd.Text, true));
        strObLeg.vDateFinForOlg = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinSelProd.Text, true));
        // The all-folders choice leaves the code null and allows the launch without checking the
        // code box.
        if (opt01SupprAllDossiers.Checked)
        {
            strObLeg.vszCodeDossierOlg = null;
            bOpenFrm = true;
        }

        // Both options sit in GroupBox1, so only one is checked at a time, and this one starts
        // checked. A code that is blank after szNullVide shows a message, and bOpenFrm stays
        // false, so nothing runs.
        if (opt01SupprOneDossier01.Checked)
        {
            strObLeg.vszCodeDossierOlg = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeDossierSelSuppr01.Text, true);
            if (ClassesDAO.CopyLibrary.szNullVide(strObLeg.vszCodeDossierOlg) == "")
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un dossier", "Sage Gestion Cabinet Experts");
            }
            else
            {
                bOpenFrm = true;
            }
        }

        // bOpenFrm is still false unless one of the two branches above accepted the selection.
        if (bOpenFrm)
        {
            ClassesDAO.DossiersCoala04.LancerSupprObligationsLegalesAllOrOneDossier(ref strObLeg);
        }
    }

    private void cmdSelectDossierSuppr01_Click(object sender, System.EventArgs e)
    {
        FrmChoixDossier01 frm = new FrmChoixDossier01(ArgumentsDAO, ClassesDAO);
        TableDossiers dbDossiers = new TableDossiers();
        // Called on the picker's helper before the three gb... flags are set to true and before
        // the dialog is shown.
        frm.clsChoixDossier03VpdFrm.RazElementsForResultat();

        frm.clsChoixDossier03VpdFrm.gbChoixOnDossiersArchivesVpdFrm = true;
        frm.clsChoixDossier03VpdFrm.gbChoixOnDossiersProspectsOrDevisVpdFrm = true;
        frm.clsChoixDossier03VpdFrm.gbChoixOnDossierEntiteVpdFrm = true;

        frm.ShowDialog();
        // The text boxes change only when the picker was confirmed and returned a non-blank code.
        // Otherwise the previous selection stays.
        if (frm.gbValider)
        {
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frm.gszCodeDossier)) > 0)
            {
                txtCodeDossierSelSuppr01.Text = frm.gszCodeDossier;
                dbDossiers.vszDosCodeDossier = frm.gszCodeDossier;
                // Opens the GI base with argument 3 and fills dbDossiers by code, then closes it
                // through strTbaSql. The lookup must sit between the open and the close.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, dbDossiers);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                // Joins name, company name and code with szRenvChaineWith3Chaines, after
                // szNullVide is applied to the first two.
                txtNomDossierSelSuppr01.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(dbDossiers.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(dbDossiers.vszDosRaisonSociale), frm.gszCodeDossier);
            }
        }
    }

    private void cmdQuitter_Click(object sender, System.EventArgs e)
    {
        Close();
    }

    [System.Diagnostics.DebuggerStepThrough()]
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.GroupBox2 = new System.Windows.Forms.GroupBox();
        this.cmdSelectDossierSuppr01 = new System.Windows.Forms.Button();
        this.txtNomDossierSelSuppr01 = new System.Windows.Forms.TextBox();
        this.txtCodeDossierSelSuppr01 = new System.Windows.Forms.TextBox();
        this.GroupBox1 = new System.Windows.Forms.GroupBox();
        this.opt01SupprOneDossier01 = new System.Windows.Forms.RadioButton();
        this.opt01SupprAllDossiers = new System.Windows.Forms.RadioButton();
        this.cmdLancerSupprDossier01 = new System.Windows.Forms.Button();
        this.Panel1 = new System.Windows.Forms.Panel();
        this.Label2 = new System.Windows.Forms.Label();
        this.Label3 = new System.Windows.Forms.Label();
        this.Label12 = new System.Windows.Forms.Label();
        this.txtDateFinSelProd = new System.Windows.Forms.MaskedTextBox();
        this.Label11 = new System.Windows.Forms.Label();
        this.txtDateDebutSelProd = new System.Windows.Forms.MaskedTextBox();
        this.cmdQuitter = new System.Windows.Forms.Button();
        this.GroupBox2.SuspendLayout();
        this.GroupBox1.SuspendLayout();
        this.Panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // GroupBox2
        // 
        this.GroupBox2.Controls.Add(this.cmdSelectDossierSuppr01);
        this.GroupBox2.Controls.Add(this.txtNomDossierSelSuppr01);
        this.GroupBox2.Controls.Add(this.txtCodeDossierSelSuppr01);
        this.GroupBox2.Location = new System.Drawing.Point(16, 15);
        this.GroupBox2.Name = "GroupBox2";
        this.GroupBox2.Size = new System.Drawing.Size(405, 52);
        this.GroupBox2.TabIndex = 84;
        this.GroupBox2.TabStop = false;
        this.GroupBox2.Text = "Dossier sélectionné";
        // 
        // cmdSelectDossierSuppr01
        // 
        this.cmdSelectDossierSuppr01.BackColor = System.Drawing.SystemColors.Control;
        this.cmdSelectDossierSuppr01.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmdSelectDossierSuppr01.ForeColor = System.Drawing.SystemColors.ControlText;
        this.cmdSelectDossierSuppr01.Location = new System.Drawing.Point(369, 19);
        this.cmdSelectDossierSuppr01.Name = "cmdSelectDossierSuppr01";
        this.cmdSelectDossierSuppr01.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmdSelectDossierSuppr01.Size = new System.Drawing.Size(24, 19);
        this.cmdSelectDossierSuppr01.TabIndex = 80;
        this.cmdSelectDossierSuppr01.Text = "...";
        this.cmdSelectDossierSuppr01.UseVisualStyleBackColor = false;
        // 
        // txtNomDossierSelSuppr01
        // 
        this.txtNomDossierSelSuppr01.Location = new System.Drawing.Point(11, 19);
        this.txtNomDossierSelSuppr01.Name = "txtNomDossierSelSuppr01";
        this.txtNomDossierSelSuppr01.ReadOnly = true;
        this.txtNomDossierSelSuppr01.Size = new System.Drawing.Size(269, 20);
        this.txtNomDossierSelSuppr01.TabIndex = 79;
        // 
        // txtCodeDossierSelSuppr01
        // 
        this.txtCodeDossierSelSuppr01.Location = new System.Drawing.Point(286, 19);
        this.txtCodeDossierSelSuppr01.Name = "txtCodeDossierSelSuppr01";
        this.txtCodeDossierSelSuppr01.ReadOnly = true;
        this.txtCodeDossierSelSuppr01.Size = new System.Drawing.Size(77, 20);
        this.txtCodeDossierSelSuppr01.TabIndex = 78;
        // 
        // GroupBox1
        // 
        this.GroupBox1.Controls.Add(this.opt01SupprOneDossier01);
        this.GroupBox1.Controls.Add(this.opt01SupprAllDossiers);
        this.GroupBox1.Location = new System.Drawing.Point(16, 183);
        this.GroupBox1.Name = "GroupBox1";
        this.GroupBox1.Size = new System.Drawing.Size(420, 71);
        this.GroupBox1.TabIndex = 82;
        this.GroupBox1.TabStop = false;
        this.GroupBox1.Text = "Lancer ...";
        // 
        // opt01SupprOneDossier01
        // 
        this.opt01SupprOneDossier01.AutoSize = true;
        this.opt01SupprOneDossier01.Checked = true;
        this.opt01SupprOneDossier01.Location = new System.Drawing.Point(12, 42);
        this.opt01SupprOneDossier01.Name = "opt01SupprOneDossier01";
        this.opt01SupprOneDossier01.Size = new System.Drawing.Size(322, 17);
        this.opt01SupprOneDossier01.TabIndex = 4;
        this.opt01SupprOneDossier01.TabStop = true;
        this.opt01SupprOneDossier01.Text = "Supprimer les données d\'un dossier (voir \"Dossier sélectionné\")";
        this.opt01SupprOneDossier01.UseVisualStyleBackColor = true;
        // 
        // opt01SupprAllDossiers
        // 
        this.opt01SupprAllDossiers.AutoSize = true;
        this.opt01SupprAllDossiers.Location = new System.Drawing.Point(11, 19);
        this.opt01SupprAllDossiers.Name = "opt01SupprAllDossiers";
        this.opt01SupprAllDossiers.Size = new System.Drawing.Size(227, 17);
        this.opt01SupprAllDossiers.TabIndex = 1;
        this.opt01SupprAllDossiers.Text = "Supprimer les données de tous les dossiers";
        this.opt01SupprAllDossiers.UseVisualStyleBackColor = true;
        // 
        // cmdLancerSupprDossier01
        // 
        this.cmdLancerSupprDossier01.Location = new System.Drawing.Point(468, 213);
        this.cmdLancerSupprDossier01.Name = "cmdLancerSupprDossier01";
        this.cmdLancerSupprDossier01.Size = new System.Drawing.Size(105, 29);
        this.cmdLancerSupprDossier01.TabIndex = 83;
        this.cmdLancerSupprDossier01.Text = "Lancer";
        this.cmdLancerSupprDossier01.UseVisualStyleBackColor = true;
        // 
        // Panel1
        // 
        this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Panel1.Controls.Add(this.Label2);
        this.Panel1.Controls.Add(this.Label3);
        this.Panel1.Controls.Add(this.Label12);
        this.Panel1.Controls.Add(this.txtDateFinSelProd);
        this.Panel1.Controls.Add(this.Label11);
        this.Panel1.Controls.Add(this.txtDateDebutSelProd);
        this.Panel1.Controls.Add(this.GroupBox2);
        this.Panel1.Controls.Add(this.GroupBox1);
        this.Panel1.Controls.Add(this.cmdLancerSupprDossier01);
        this.Panel1.Location = new System.Drawing.Point(13, 19);
        this.Panel1.Name = "Panel1";
        this.Panel1.Size = new System.Drawing.Size(615, 313);
        this.Panel1.TabIndex = 89;
        // 
        // Label2
        // 
        this.Label2.AutoSize = true;
        this.Label2.Location = new System.Drawing.Point(25, 128);
        this.Label2.Name = "Label2";
        this.Label2.Size = new System.Drawing.Size(377, 13);
        this.Label2.TabIndex = 89;
        this.Label2.Text = "Le filtre sur les dates des obligations légales se fait sur la date prévue calcul" +
    "ée.";
        // 
        // Label3
        // 
        this.Label3.AutoSize = true;
        this.Label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Label3.Location = new System.Drawing.Point(27, 282);
        this.Label3.Name = "Label3";
        this.Label3.Size = new System.Drawing.Size(441, 15);
        this.Label3.TabIndex = 88;
        this.Label3.Text = "Ce formulaire doit être utilisé avec l\'assistance d\'un technicien de Sage Expert" +
    "s-Comptables.";
        // 
        // Label12
        // 
        this.Label12.AutoSize = true;
        this.Label12.Location = new System.Drawing.Point(205, 86);
        this.Label12.Name = "Label12";
        this.Label12.Size = new System.Drawing.Size(44, 13);
        this.Label12.TabIndex = 88;
        this.Label12.Text = "Date fin";
        // 
        // txtDateFinSelProd
        // 
        this.txtDateFinSelProd.Location = new System.Drawing.Point(287, 83);
        this.txtDateFinSelProd.Mask = "00/00/0000";
        this.txtDateFinSelProd.Name = "txtDateFinSelProd";
        this.txtDateFinSelProd.Size = new System.Drawing.Size(71, 20);
        this.txtDateFinSelProd.TabIndex = 86;
        this.txtDateFinSelProd.ValidatingType = typeof(System.DateTime);
        // 
        // Label11
        // 
        this.Label11.AutoSize = true;
        this.Label11.Location = new System.Drawing.Point(25, 86);
        this.Label11.Name = "Label11";
        this.Label11.Size = new System.Drawing.Size(60, 13);
        this.Label11.TabIndex = 87;
        this.Label11.Text = "Date début";
        // 
        // txtDateDebutSelProd
        // 
        this.txtDateDebutSelProd.Location = new System.Drawing.Point(107, 83);
        this.txtDateDebutSelProd.Mask = "00/00/0000";
        this.txtDateDebutSelProd.Name = "txtDateDebutSelProd";
        this.txtDateDebutSelProd.Size = new System.Drawing.Size(71, 20);
        this.txtDateDebutSelProd.TabIndex = 85;
        this.txtDateDebutSelProd.ValidatingType = typeof(System.DateTime);
        // 
        // cmdQuitter
        // 
        this.cmdQuitter.Location = new System.Drawing.Point(482, 349);
        this.cmdQuitter.Name = "cmdQuitter";
        this.cmdQuitter.Size = new System.Drawing.Size(115, 29);
        this.cmdQuitter.TabIndex = 88;
        this.cmdQuitter.Text = "&Quitter";
        this.cmdQuitter.UseVisualStyleBackColor = true;
        // 
        // FrmMaintenanceSQL05
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(641, 397);
        this.Controls.Add(this.Panel1);
        this.Controls.Add(this.cmdQuitter);
        this.Name = "FrmMaintenanceSQL05";
        this.Text = "Maintenance : suppression des obligations légales";
        this.GroupBox2.ResumeLayout(false);
        this.GroupBox2.PerformLayout();
        this.GroupBox1.ResumeLayout(false);
        this.GroupBox1.PerformLayout();
        this.Panel1.ResumeLayout(false);
        this.Panel1.PerformLayout();
        this.ResumeLayout(false);

    }

}
