/*
 * Shows a small dialog where the user types a name and a duration in months for a new periodicity,
 * then passes both to PeriodicitePriberel01 to create the record. The constructor wires the event
 * handlers after InitializeComponent. Load resets the two result fields, and validating or
 * cancelling sets them before the form closes. After the form closes, the caller reads
 * gbValiderResFrm and gvlNoEnregMbuNewResFrm: the flag is true, and the number is filled, only
 * when the add call returned true. Enter in either text box or on the Valider button triggers
 * validation, and Escape cancels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.PeriodicitePriberel;

namespace BillingDAO.Forms
{
public class FrmAjoutPeriodicitePriberel01 : System.Windows.Forms.Form
{
    // Form seule pour saisie libellé nouvelle Periodicite GTA
    // avec récupération du Mbu_NoEnreg créé
    public int? gvlNoEnregMbuNewResFrm;
    /// <summary>
    /// True only after a successful add, so the caller must check it before trusting
    /// gvlNoEnregMbuNewResFrm.
    /// </summary>
    public bool gbValiderResFrm;

    private ArgumentsDAO ArgumentsDAO { get; set; }
    private ClassesDAO ClassesDAO { get; set; }
    private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

    public FrmAjoutPeriodicitePriberel01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
    {
        ArgumentsDAO = myArgumentsDAO; ClassesDAO = myClassesDAO;
        RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        //This call is required by the Windows Form Designer.
        InitializeComponent();
        Icon = EnumResources.copieTableSqlSvr;
        //Add any initialization after the InitializeComponent() call

        this.Load += FrmAjoutPeriodicitePriberel01_Load;
        // Handlers are attached only after InitializeComponent, because the control fields are
        // null until it has created them.
        this.cmdAnnuler.Click += cmdAnnuler_Click;
        this.cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
        this.cmdValider.Click += cmdValider_Click;
        this.cmdValider.KeyDown += cmdValider_KeyDown;
        // Both text boxes share the Enter/Escape handling, so the user can validate straight from
        // either field without tabbing to the button.
        this.txtDureePeriodicite.KeyDown += txtDureePeriodicite_KeyDown;
        this.txtNomPeriodicite.KeyDown += txtNomPeriodicite_KeyDown;
    }

    private void FrmAjoutPeriodicitePriberel01_Load(System.Object sender, System.EventArgs e)
    {
        // Par précaution RAZ des VPC car utilisées en read only
        // dans la boîte de dialogue Sélection des Périodicités GTA PRIBEREL
        // Car si VPC avait des valeurs pourrait déclencher l'affectation à la VPF
        // des éléments Présentation.gstrSelectGtaMbu01
        // lors de l'appel bRechProjetModeleNameWithPrjNoEnreg()

        this.gvlNoEnregMbuNewResFrm = null;
        // Both results start out as "nothing created", so closing the window any other way leaves
        // the caller with no record number.
        this.gbValiderResFrm = false;

        // Il s'agit d'une première création de Périodicité
        // car si la durée de périodicité est à zéro l'enregistrement
        // de l'entité Mbu_MaxBudgetUnite n'est pas effectué
        // puisqu'il s'agit bien de la première saisie pour la périodicité.

        this.txtDureePeriodicite.Text =
            ClassesDAO.CopyLibrary.szCompleteJMASMH(System.Convert.ToString(16), 2);
    }

    /// <summary>
    /// Cancel path: it clears both results before closing, so the caller sees no new record.
    /// </summary>
    private void AbortAndCloseForm()
    {
        this.gvlNoEnregMbuNewResFrm = null;
        this.gbValiderResFrm = false;
        Close();
    }

    /// <summary>
    /// Builds the add request from the two text boxes and closes only when the add call returns
    /// true. On failure the form stays open with the user's input, and the result fields keep the
    /// values Load gave them.
    /// </summary>
    private void OnValidateFrm()
    {
        StruAddPeriodicitePriberel strAddPeriodicitePriberel = new StruAddPeriodicitePriberel(ArgumentsDAO, ClassesDAO);
        PeriodicitePriberel01 ClsPeriodicitePriberel01 = new PeriodicitePriberel01(ArgumentsDAO, ClassesDAO);

        // Initialize is called before any field is assigned, so the values set below are the ones
        // the add call receives.
        strAddPeriodicitePriberel.Initialize();

        strAddPeriodicitePriberel.strArg = ArgumentsDAO.strArg;
        strAddPeriodicitePriberel.szLibellePeriodiciteNew =
                    ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNomPeriodicite.Text, true);
        // The duration text goes through the same string helper as the name and is then converted
        // to an integer. The "99" mask on the box limits it to at most two digits.
        strAddPeriodicitePriberel.vlDureePeriodiciteMois =
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(
                        ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDureePeriodicite.Text, true), true, false);

        // The struct is passed by ref so the add method can write the new record number back into
        // vlMbuNoEnregNew.
        if (ClsPeriodicitePriberel01.bAddPeriodicitePriberelFrmPeriodicitePriberel01(ref strAddPeriodicitePriberel))
        {
            this.gvlNoEnregMbuNewResFrm = strAddPeriodicitePriberel.vlMbuNoEnregNew;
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
        // Cancels whenever the shared library helper accepts this key event while the Annuler
        // button has focus.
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
    /// Enter validates and Escape cancels; any other key is left to normal handling. The two tests
    /// are independent, but a single KeyCode can match only one of them.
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

    private void txtDureePeriodicite_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        KeyDownOnListAndValider(e);
    }

    private void txtNomPeriodicite_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        KeyDownOnListAndValider(e);
    }

    #endregion "AcceptButton"

    #endregion "Objets CancelButton et AcceptButton"

    #endregion "Gestion des événements Controls"


    #region "Form generated code"

    /// <summary>
    /// Standard designer cleanup: it disposes the component container only when called from
    /// Dispose(), not from the finalizer.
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
    internal System.Windows.Forms.Panel Panel3;
    public System.Windows.Forms.Label Label1;
    public System.Windows.Forms.Label lblCodeActivite;
    public System.Windows.Forms.TextBox txtNomPeriodicite;
    internal System.Windows.Forms.Label Label20;
    /// <summary>
    /// Masked with "99", so at most two digits can be typed.
    /// </summary>
    internal System.Windows.Forms.MaskedTextBox txtDureePeriodicite;

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    private void InitializeComponent()
    {
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.txtDureePeriodicite = new System.Windows.Forms.MaskedTextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.lblCodeActivite = new System.Windows.Forms.Label();
            this.txtNomPeriodicite = new System.Windows.Forms.TextBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.Panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(247, 109);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 8;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(79, 109);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 7;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Panel3
            // 
            this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel3.Controls.Add(this.txtDureePeriodicite);
            this.Panel3.Controls.Add(this.Label1);
            this.Panel3.Controls.Add(this.lblCodeActivite);
            this.Panel3.Controls.Add(this.txtNomPeriodicite);
            this.Panel3.Controls.Add(this.Label20);
            this.Panel3.Location = new System.Drawing.Point(12, 12);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(418, 91);
            this.Panel3.TabIndex = 6;
            // 
            // txtDureePeriodicite
            // 
            this.txtDureePeriodicite.Location = new System.Drawing.Point(178, 60);
            this.txtDureePeriodicite.Mask = "99";
            this.txtDureePeriodicite.Name = "txtDureePeriodicite";
            this.txtDureePeriodicite.Size = new System.Drawing.Size(27, 20);
            this.txtDureePeriodicite.TabIndex = 165;
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(3, 63);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(135, 20);
            this.Label1.TabIndex = 166;
            this.Label1.Text = "Durée périodicité (mois)";
            // 
            // lblCodeActivite
            // 
            this.lblCodeActivite.BackColor = System.Drawing.SystemColors.Control;
            this.lblCodeActivite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCodeActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCodeActivite.Location = new System.Drawing.Point(3, 37);
            this.lblCodeActivite.Name = "lblCodeActivite";
            this.lblCodeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCodeActivite.Size = new System.Drawing.Size(169, 20);
            this.lblCodeActivite.TabIndex = 164;
            this.lblCodeActivite.Text = "Nom périodicité";
            // 
            // txtNomPeriodicite
            // 
            this.txtNomPeriodicite.AcceptsReturn = true;
            this.txtNomPeriodicite.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomPeriodicite.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNomPeriodicite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomPeriodicite.Location = new System.Drawing.Point(178, 34);
            this.txtNomPeriodicite.MaxLength = 0;
            this.txtNomPeriodicite.Name = "txtNomPeriodicite";
            this.txtNomPeriodicite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNomPeriodicite.Size = new System.Drawing.Size(214, 20);
            this.txtNomPeriodicite.TabIndex = 0;
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label20.Location = new System.Drawing.Point(3, 9);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(204, 13);
            this.Label20.TabIndex = 0;
            this.Label20.Text = "Création d\'une nouvelle périodicité";
            // 
            // FrmAjoutPeriodicitePriberel01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 151);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Panel3);
            this.Name = "FrmAjoutPeriodicitePriberel01";
            this.Text = "Nouvelle périodicité / saisonnalité de budget des temps";
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.ResumeLayout(false);

    }

    #endregion "Form generated code"

}

}
