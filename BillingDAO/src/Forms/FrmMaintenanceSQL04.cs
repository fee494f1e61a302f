/*
 * A form that takes the path of a text file holding a list of folder codes and starts the change
 * of those codes. The path comes from a file picker or from typing in the text box, and the text
 * box is read only when the change button is clicked. That click fills a StruChgtMis structure
 * from the shared arguments and this path, asks for a yes/no confirmation, runs the library's
 * temporary XML file check, and then passes the structure by reference to DossiersCoala03.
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
public class FrmMaintenanceSQL04 : Form
{
    private System.ComponentModel.IContainer components;

    internal Panel Panel10;
    public Label lblTexteExplicatif;
    internal Button cmdChangerCodesDossier;
    public Button cmdChoixFichierDossier;
    internal TextBox txtPathFileNameCodeDossierWithFile;
    internal Label Label30;
    internal Label Label29;
    internal PrintDialog PrintDialog1;

    private ArgumentsDAO ArgumentsDAO { get; set; }
    private ClassesDAO ClassesDAO { get; set; }
    private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }


    /// <summary>
    /// Stores the shared argument and DAO objects before anything can use them. The click handlers
    /// are attached after InitializeComponent because the buttons are created there.
    /// </summary>
    public FrmMaintenanceSQL04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
    {
        ArgumentsDAO = myArgumentsDAO;
        ClassesDAO = myClassesDAO;
        RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        InitializeComponent();
        Icon = EnumResources.copieTableSqlSvr;
        // Adds the server-name text from the library to the title set by the designer.
        Text += ClassesDAO.Library.szGetNomServeurWithTiret();

        cmdChoixFichierDossier.Click += cmdChoixFichierDossier_Click;
        cmdChangerCodesDossier.Click += cmdChangerCodesDossier_Click;
    }

    private void cmdChoixFichierDossier_Click(object sender, System.EventArgs e)
    {
        const string szExtensionWithoutPoint = "Txt";
        const string szTypeFichier = "Fichier texte";
        var szPathFileNameForWindow = "";
        szPathFileNameForWindow = ClassesDAO.Library.szOpenFileWithWindowOpenFile(szTypeFichier, 0, "", "", szPathFileNameForWindow, szExtensionWithoutPoint);
        // Strings.Len returns 0 for null or empty. A result of length 0 or 1 leaves the text box
        // unchanged, so an earlier path is kept.
        if (Strings.Len(szPathFileNameForWindow) > 1)
        {
            txtPathFileNameCodeDossierWithFile.Text = szPathFileNameForWindow;
        }

    }
    private void cmdChangerCodesDossier_Click(object sender, System.EventArgs e)
    {
        var strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
        strChgtMis.Initialize();

        strChgtMis.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
        // Clears the structure's bDialogBoxForSuppr flag. The only confirmation this handler shows
        // is the one below.
        strChgtMis.strMaintSql.strSupprOneData.bDialogBoxForSuppr = false;

        // The path is read from the text box at click time, so a typed path counts as much as a
        // picked one.
        strChgtMis.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierWithFileFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameCodeDossierWithFile.Text, true);

        const string szTextMess = "Confirmez-vous le lancement du traitement ?";
        var bRep = ClassesDAO.Library.bDialogMess(true, szTextMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No);

        // && short-circuits, so the XML file check runs only after a yes answer. Both must return
        // true before the change routine is called.
        if (bRep && ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
        {
            ClassesDAO.DossiersCoala03.LancerChangementMultiCodesDossierWithFile(ref strChgtMis);
        }
    }

    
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
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaintenanceSQL04));
        this.Panel10 = new System.Windows.Forms.Panel();
        this.lblTexteExplicatif = new System.Windows.Forms.Label();
        this.cmdChangerCodesDossier = new System.Windows.Forms.Button();
        this.cmdChoixFichierDossier = new System.Windows.Forms.Button();
        this.txtPathFileNameCodeDossierWithFile = new System.Windows.Forms.TextBox();
        this.Label30 = new System.Windows.Forms.Label();
        this.Label29 = new System.Windows.Forms.Label();
        this.PrintDialog1 = new System.Windows.Forms.PrintDialog();
        this.Panel10.SuspendLayout();
        this.SuspendLayout();
        // 
        // Panel10
        // 
        this.Panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Panel10.Controls.Add(this.lblTexteExplicatif);
        this.Panel10.Controls.Add(this.cmdChangerCodesDossier);
        this.Panel10.Controls.Add(this.cmdChoixFichierDossier);
        this.Panel10.Controls.Add(this.txtPathFileNameCodeDossierWithFile);
        this.Panel10.Controls.Add(this.Label30);
        this.Panel10.Controls.Add(this.Label29);
        this.Panel10.Location = new System.Drawing.Point(23, 107);
        this.Panel10.Name = "Panel10";
        this.Panel10.Size = new System.Drawing.Size(772, 172);
        this.Panel10.TabIndex = 5;
        // 
        // lblTexteExplicatif
        // 
        this.lblTexteExplicatif.BackColor = System.Drawing.SystemColors.Control;
        this.lblTexteExplicatif.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblTexteExplicatif.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblTexteExplicatif.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblTexteExplicatif.Location = new System.Drawing.Point(18, 69);
        this.lblTexteExplicatif.Name = "lblTexteExplicatif";
        this.lblTexteExplicatif.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblTexteExplicatif.Size = new System.Drawing.Size(660, 81);
        this.lblTexteExplicatif.TabIndex = 125;
        this.lblTexteExplicatif.Text = resources.GetString("lblTexteExplicatif.Text");
        // 
        // cmdChangerCodesDossier
        // 
        this.cmdChangerCodesDossier.Location = new System.Drawing.Point(588, 22);
        this.cmdChangerCodesDossier.Name = "cmdChangerCodesDossier";
        this.cmdChangerCodesDossier.Size = new System.Drawing.Size(136, 29);
        this.cmdChangerCodesDossier.TabIndex = 21;
        this.cmdChangerCodesDossier.Text = "Changer";
        this.cmdChangerCodesDossier.UseVisualStyleBackColor = true;
        // 
        // cmdChoixFichierDossier
        // 
        this.cmdChoixFichierDossier.BackColor = System.Drawing.SystemColors.Control;
        this.cmdChoixFichierDossier.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmdChoixFichierDossier.ForeColor = System.Drawing.SystemColors.ControlText;
        this.cmdChoixFichierDossier.Location = new System.Drawing.Point(441, 47);
        this.cmdChoixFichierDossier.Name = "cmdChoixFichierDossier";
        this.cmdChoixFichierDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmdChoixFichierDossier.Size = new System.Drawing.Size(24, 19);
        this.cmdChoixFichierDossier.TabIndex = 20;
        this.cmdChoixFichierDossier.Text = "...";
        this.cmdChoixFichierDossier.UseVisualStyleBackColor = false;
        // 
        // txtPathFileNameCodeDossierWithFile
        // 
        this.txtPathFileNameCodeDossierWithFile.Location = new System.Drawing.Point(48, 46);
        this.txtPathFileNameCodeDossierWithFile.Name = "txtPathFileNameCodeDossierWithFile";
        this.txtPathFileNameCodeDossierWithFile.Size = new System.Drawing.Size(387, 20);
        this.txtPathFileNameCodeDossierWithFile.TabIndex = 19;
        // 
        // Label30
        // 
        this.Label30.AutoSize = true;
        this.Label30.Location = new System.Drawing.Point(27, 30);
        this.Label30.Name = "Label30";
        this.Label30.Size = new System.Drawing.Size(343, 13);
        this.Label30.TabIndex = 18;
        this.Label30.Text = "Chemin+nom du fichier contenant la liste des codes dossier à renommer";
        // 
        // Label29
        // 
        this.Label29.AutoSize = true;
        this.Label29.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Label29.Location = new System.Drawing.Point(12, 11);
        this.Label29.Name = "Label29";
        this.Label29.Size = new System.Drawing.Size(180, 15);
        this.Label29.TabIndex = 2;
        this.Label29.Text = "Changement de codes dossier";
        // 
        // PrintDialog1
        // 
        this.PrintDialog1.UseEXDialog = true;
        // 
        // FrmMaintenanceSQL04
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(819, 387);
        this.Controls.Add(this.Panel10);
        this.Name = "FrmMaintenanceSQL04";
        this.Text = "Changement de codes dossier";
        this.Panel10.ResumeLayout(false);
        this.Panel10.PerformLayout();
        this.ResumeLayout(false);

    }
}
