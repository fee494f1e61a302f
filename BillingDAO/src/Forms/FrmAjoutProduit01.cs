/*
 * Shows a dialog for adding a product. The caller sets the category, family, folder code and
 * entity flag before showing it. Load asks Produits03 for the window title and label texts that
 * match the category in add mode. Validation packs those inputs and the entered label and code
 * into a StruAjoutProduit and hands it to Produits01. On success the form copies back the code,
 * label and new record number and sets gbValiderResFrm; every other way of closing leaves that
 * flag false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
public class FrmAjoutProduit01 : System.Windows.Forms.Form
{

    /// <summary>
    /// Input set by the caller before the form loads. The category is read in Load and all four
    /// inputs are read in OnValidateFrm; any left unset keep their default null or false.
    /// </summary>
    public string gszCodeCategorieProduit;
    public string gszCodeFamilleProduit;
    public string gszCodeDossier;
    public bool gbVpfDatasForEntite;

    /// <summary>
    /// Outputs, meaningful only when gbValiderResFrm is true.
    /// </summary>
    public string gszCodeProduitResultFrm;
    public string gszLibelleProduitResultFrm;
    public int? gvlNoEnregPrdResultFrm;
    public bool gbValiderResFrm;

    private ArgumentsDAO ArgumentsDAO { get; set; }
    private ClassesDAO ClassesDAO { get; set; }
    private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

    public FrmAjoutProduit01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
    {
        ArgumentsDAO = myArgumentsDAO; ClassesDAO = myClassesDAO;
        RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        //This call is required by the Windows Form Designer.
        InitializeComponent();
        Icon = EnumResources.copieTableSqlSvr;
        //Add any initialization after the InitializeComponent() call

        this.Load += FrmAjoutProduit01_Load;
        this.cmdAideCodeProduit.Click += cmdAideCodeProduit_Click;
        this.cmdAnnuler.Click += cmdAnnuler_Click;
        this.cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
        this.cmdValider.Click += cmdValider_Click;
        this.cmdValider.KeyDown += cmdValider_KeyDown;
        this.txtCodeActivite.KeyDown += txtCodeActivite_KeyDown;
        this.txtLibelleActivite.KeyDown += txtLibelleActivite_KeyDown;
    }

    /// <summary>
    /// The title and both label captions depend on gszCodeCategorieProduit, so this must run after
    /// the caller has set it, which is why Load calls it rather than the constructor.
    /// </summary>
    private void RensTitleFormAndLabelCodeLibelleProduitFrm()
    {
        StruTitleWinAndTextLabelForProduits strTitleAndTextLabel = new StruTitleWinAndTextLabelForProduits();

        strTitleAndTextLabel.Initialize();
        strTitleAndTextLabel.szCodeCategorieProduit = gszCodeCategorieProduit;
        strTitleAndTextLabel.enumTypeFormProduitFrm = EnumTypeFormProduit.Ajout;
        // Passed by ref so the method can fill szTitleForm and the two label texts read just
        // below.
        ClassesDAO.Produits03.RechTitleWinAndTextLabelForProduits(ref strTitleAndTextLabel);

        this.Text = strTitleAndTextLabel.szTitleForm;
        lblCodeActivite.Text = strTitleAndTextLabel.szTextForCodeProduit;
        lblLibelleActivite.Text = strTitleAndTextLabel.szTextForLibelleProduit;
    }

    private void FrmAjoutProduit01_Load(System.Object sender, System.EventArgs e)
    {
        // Only the flag is reset here. The three result fields keep any earlier value, so callers
        // should test gbValiderResFrm first.
        this.gbValiderResFrm = false;

        RensTitleFormAndLabelCodeLibelleProduitFrm();
    }

    /// <summary>
    /// Shows a contextual help text explaining what happens when the code box is left empty.
    /// </summary>
    private void cmdAideCodeProduit_Click(object sender, System.EventArgs e)
    {
        string lpMessage = "Si aucun code n’est renseigné par l’utilisateur, ";
        lpMessage += "il sera défini automatiquement par Sage Production Experts";
        lpMessage += " à partir du libellé saisi. \r\n\r\n";
        lpMessage += "Il est possible de modifier ce code ultérieurement.";
        ClassesDAO.Library.AppelFenetreAideContextuelle(lpMessage);
    }

    private void AbortAndCloseForm()
    {
        this.gbValiderResFrm = false;
        Close();
    }

    /// <summary>
    /// Gathers the user's input and the caller-supplied context into one struct, then closes only
    /// if the add call returns true; on failure the form stays open.
    /// </summary>
    private void OnValidateFrm()
    {
        StruAjoutProduit strAjoutProduit = new StruAjoutProduit(ArgumentsDAO, ClassesDAO);

        strAjoutProduit.Initialize();

        strAjoutProduit.strArg = ArgumentsDAO.strArg;

        strAjoutProduit.szLibelleProduit =
                ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLibelleActivite.Text, true);
        // The code may be left empty; according to the help text it is then derived from the
        // label.
        strAjoutProduit.szCodeProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeActivite.Text, true);

        strAjoutProduit.szCodeCategorieProduitFrm = gszCodeCategorieProduit;

        strAjoutProduit.szCodeFamilleProduitFrm = gszCodeFamilleProduit;

        strAjoutProduit.szCodeDossierFrm = gszCodeDossier;

        strAjoutProduit.bVpfDatasForEntiteFrm = gbVpfDatasForEntite;

        // The struct goes by ref, so the results are read back from it rather than from the text
        // boxes. A code generated from the label is therefore what the caller receives.
        if (ClassesDAO.Produits01.bLancerProduitGestionCodeProduitWithStruAjoutProduit(ref strAjoutProduit))
        {
            this.gszCodeProduitResultFrm = strAjoutProduit.szCodeProduit;

            this.gszLibelleProduitResultFrm = strAjoutProduit.szLibelleProduit;

            // strPrdNew is filled by the add call and holds the new product's record number.
            this.gvlNoEnregPrdResultFrm = strAjoutProduit.strPrdNew.vlPrdNoEnreg;

            this.gbValiderResFrm = true;

            Close();
        }
    }

    #region "Gestion des événements Controls"

    #region "Objets CancelButton et AcceptButton"

    #region "CancelButton"
    // Pour logique du KeyDown
    // il faut utiliser les objets AcceptButton AcceptButton du form
    // car si boutons associés ce code n'est PAS pris en compte
    // et inversement il n'est pas impossible que les 2 se combinent

    private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
    {
        AbortAndCloseForm();
    }

    private void cmdAnnuler_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Cancels whenever the shared library helper accepts this key event while Annuler has
        // focus.
        if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
        {
            AbortAndCloseForm();
        }
    }


    #endregion "CancelButton"


    #region "AcceptButton"

    private void cmdValider_Click(System.Object sender, System.EventArgs e)
    {
        OnValidateFrm();
    }

    /// <summary>
    /// Enter validates and Escape cancels; other keys pass through to the focused control.
    /// </summary>
    private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            OnValidateFrm();
        }
        if (e.KeyCode == System.Windows.Forms.Keys.Escape)
        {
            AbortAndCloseForm();
        }
    }

    private void cmdValider_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // since ValidateButton.PerformClick() seems to give unpredictable results, the following
        // logic handles the pseudo-click on the OK button via the [Enter] key
        KeyDownOnListAndValider(e);
    }

    /// <summary>
    /// The code and label boxes both handle Enter and Escape directly, so the user can validate
    /// without moving focus to the button.
    /// </summary>
    private void txtCodeActivite_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        KeyDownOnListAndValider(e);
    }

    private void txtLibelleActivite_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        KeyDownOnListAndValider(e);
    }

    #endregion "AcceptButton"

    #endregion "Objets CancelButton et AcceptButton"

    #endregion "Gestion des événements Controls"


    #region "Form generated code"

    /// <summary>
    /// Disposes the designer's component container only on an explicit Dispose, then lets the base
    /// form release its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if ((components != null))
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.Button cmdAnnuler;
    internal System.Windows.Forms.Button cmdValider;
    /// <summary>
    /// Small "?" button next to the code box that opens the contextual help about leaving the code
    /// empty.
    /// </summary>
    internal System.Windows.Forms.Button cmdAideCodeProduit;
    public System.Windows.Forms.TextBox txtLibelleActivite;
    public System.Windows.Forms.Label lblLibelleActivite;
    public System.Windows.Forms.TextBox txtCodeActivite;
    public System.Windows.Forms.Label lblCodeActivite;

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    private void InitializeComponent()
    {
            this.cmdAideCodeProduit = new System.Windows.Forms.Button();
            this.txtLibelleActivite = new System.Windows.Forms.TextBox();
            this.lblLibelleActivite = new System.Windows.Forms.Label();
            this.txtCodeActivite = new System.Windows.Forms.TextBox();
            this.lblCodeActivite = new System.Windows.Forms.Label();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmdAideCodeProduit
            // 
            this.cmdAideCodeProduit.Location = new System.Drawing.Point(251, 105);
            this.cmdAideCodeProduit.Name = "cmdAideCodeProduit";
            this.cmdAideCodeProduit.Size = new System.Drawing.Size(24, 19);
            this.cmdAideCodeProduit.TabIndex = 85;
            this.cmdAideCodeProduit.Text = "?";
            this.cmdAideCodeProduit.UseVisualStyleBackColor = true;
            // 
            // txtLibelleActivite
            // 
            this.txtLibelleActivite.AcceptsReturn = true;
            this.txtLibelleActivite.BackColor = System.Drawing.SystemColors.Window;
            this.txtLibelleActivite.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLibelleActivite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLibelleActivite.Location = new System.Drawing.Point(78, 43);
            this.txtLibelleActivite.MaxLength = 0;
            this.txtLibelleActivite.Name = "txtLibelleActivite";
            this.txtLibelleActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLibelleActivite.Size = new System.Drawing.Size(261, 20);
            this.txtLibelleActivite.TabIndex = 83;
            // 
            // lblLibelleActivite
            // 
            this.lblLibelleActivite.BackColor = System.Drawing.SystemColors.Control;
            this.lblLibelleActivite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLibelleActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLibelleActivite.Location = new System.Drawing.Point(75, 20);
            this.lblLibelleActivite.Name = "lblLibelleActivite";
            this.lblLibelleActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLibelleActivite.Size = new System.Drawing.Size(264, 20);
            this.lblLibelleActivite.TabIndex = 89;
            this.lblLibelleActivite.Text = "Libellé";
            // 
            // txtCodeActivite
            // 
            this.txtCodeActivite.AcceptsReturn = true;
            this.txtCodeActivite.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodeActivite.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCodeActivite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCodeActivite.Location = new System.Drawing.Point(78, 104);
            this.txtCodeActivite.MaxLength = 0;
            this.txtCodeActivite.Name = "txtCodeActivite";
            this.txtCodeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCodeActivite.Size = new System.Drawing.Size(158, 20);
            this.txtCodeActivite.TabIndex = 84;
            // 
            // lblCodeActivite
            // 
            this.lblCodeActivite.BackColor = System.Drawing.SystemColors.Control;
            this.lblCodeActivite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCodeActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCodeActivite.Location = new System.Drawing.Point(75, 81);
            this.lblCodeActivite.Name = "lblCodeActivite";
            this.lblCodeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCodeActivite.Size = new System.Drawing.Size(264, 20);
            this.lblCodeActivite.TabIndex = 88;
            this.lblCodeActivite.Text = "Code";
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(234, 152);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 87;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(66, 152);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 86;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmAjoutProduit01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 200);
            this.Controls.Add(this.cmdAideCodeProduit);
            this.Controls.Add(this.txtLibelleActivite);
            this.Controls.Add(this.lblLibelleActivite);
            this.Controls.Add(this.txtCodeActivite);
            this.Controls.Add(this.lblCodeActivite);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Name = "FrmAjoutProduit01";
            this.Text = "FrmAjoutProduit01";
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion "Form generated code"

}

}
