/*
 * Shows a dialog that saves a mission as a budget model, taking a model name, a duration in months
 * and a checkbox for the planned activity list. On load it builds the main filter and runs the
 * test call on ClassesDAO.ModelesBudgets01, then fills the title and fields from the returned
 * structure. Both load and validation go through TransfDatasToStruRecondPriberel, which builds a
 * new StruRecondPriberel from the form's state. On a successful save, gbValiderResFrm becomes true
 * before the form closes, so the caller reads that flag afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalneLia.BillingCore.ConstantsTypes;

using BillingDAO.Libraries;
using ArgumentsDAO = BillingDAO.Libraries.ArgumentsDAO;
using ClassesDAO = BillingDAO.Libraries.ClassesDAO;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
  public class FrmEnregMissionOnModele03 : Form
  {
    public FrmEnregMissionOnModele03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
    {
      ArgumentsDAO = myArgumentsDAO;
      ClassesDAO = myClassesDAO;
      RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
      //This call is required by the designer.
      InitializeComponent();

      Icon = EnumResources.copieTableSqlSvr;
      Load += FrmEnregMissionOnModele03_Load;
      //Add any initialization after the InitializeComponent() call.
      cmdAnnuler.Click += cmdAnnuler_Click;
      cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
      cmdValider.Click += cmdValider_Click;
      cmdValider.KeyDown += cmdValider_KeyDown;
      txtDureeModele.KeyDown += txtDureeModele_KeyDown;
      txtNomModele.KeyDown += txtNomModele_KeyDown;
      chkAvecListeActivitesPrevues.KeyDown += chkAvecListeActivitesPrevues_KeyDown;
    }
    #region Initialisation arguments
    private ArgumentsDAO ArgumentsDAO { get; set; }
    private ClassesDAO ClassesDAO { get; set; }
    private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
    /// <summary>
    /// Stays null until Load assigns it, and every later structure copies it. Validation therefore
    /// relies on Load having run first.
    /// </summary>
    StruFiltrePrcp01 gStrFiltrePrcp01 = null;    
    #endregion
    #region Mes Variables Globales
    /// <summary>
    /// This is the result flag for the caller. It is reset to false on load and on cancel, and set
    /// to true only after bEnregistrerMissionCommeModele succeeds.
    /// </summary>
    public Boolean  gbValiderResFrm;
    /// <summary>
    /// These three values are read but never assigned in this class. The caller must set them
    /// before the form loads, or null values are passed on.
    /// </summary>
    public int?     gvlNoEnregMisForBudgetsTempsMissionsDossier;
    public int?     gvlYearForBudgetsTempsMissionsDossier;
    public string   gszCodeDossierForBudgetsTempsMissionsDossier;
    #endregion
    /// <summary>
    /// The ref argument is replaced by a new initialized instance, so nothing the caller put in it
    /// survives. The fields are then refilled from the arguments, the captured filter, the public
    /// budget values and the current control contents.
    /// </summary>
    private void TransfDatasToStruRecondPriberel(ref ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
    {
      strRecondPriberelArg = new ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
      strRecondPriberelArg.Initialize();
      strRecondPriberelArg.strArg = ArgumentsDAO.strArg;
      strRecondPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
      strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();
      //' Equiv NoEnrMisForBudget/Year/CodeDossierInBudgetsTempsMissionsDoss
      strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier = gvlNoEnregMisForBudgetsTempsMissionsDossier;
      strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier = gvlYearForBudgetsTempsMissionsDossier;
      strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier = gszCodeDossierForBudgetsTempsMissionsDossier;
      // The text of txtDureeModele is limited by its "99" mask to at most two digits. It passes
      // through both CopyLibrary helpers before being stored as the model's month count.
      strRecondPriberelArg.strEnregMisInMod.vlNbreMoisInBudgetForModele =
        ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDureeModele.Text, true), true, false);
      strRecondPriberelArg.strEnregMisInMod.szLibelleZoneDureeModele = lblTxtDureeModele.Text;
      strRecondPriberelArg.strEnregMisInMod.szCodeModeleForEnregMissionCommeModele = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNomModele.Text, true);
      strRecondPriberelArg.strEnregMisInMod.bAvecListeActivitesPrevuesLettMiss = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecListeActivitesPrevues, false));
    }

    private void FrmEnregMissionOnModele03_Load(object sender, EventArgs e)
    {
      ConstantsTypes.StruRecondPriberel strRecondPriberelArg = new ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
      gbValiderResFrm = false;
      strRecondPriberelArg.Initialize();
      strRecondPriberelArg.strArg = ArgumentsDAO.strArg;
      //' RensStruFiltrePrcp01
      strRecondPriberelArg.RensStruFiltrePrcp01(strRecondPriberelArg.strArg);
      gStrFiltrePrcp01 = strRecondPriberelArg.strFiltrePrcp01;
      // TransfDatasToStruRecondPriberel replaces this structure with a new instance, so the filter must
      // be captured into gStrFiltrePrcp01 first or it is lost.
      TransfDatasToStruRecondPriberel(ref strRecondPriberelArg);
      // Close() does not end this method. The title and both text boxes below are still assigned
      // even when the test returns false.
      if (!ClassesDAO.ModelesBudgets01.bTesterMissionBeforeEnregMissionCommeModele(ref strRecondPriberelArg))
      {
        Close();
      }
      Text = strRecondPriberelArg.strEnregMisInMod.szTitreForEnregMissionCommeModeleForForm;
      txtNomModele.Text = strRecondPriberelArg.strMic.vszMicLibelleMission;
      txtDureeModele.Text = Convert.ToString(strRecondPriberelArg.strEnregMisInMod.lNbreMoisInBudgetOfMission);
    }

    private void AbortAndCloseForm()
    {
      gbValiderResFrm = false;
      Close();
    }

    private void OnValidateFrm()
    {
      ConstantsTypes.StruRecondPriberel strRecondPriberelArg = new ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
      TransfDatasToStruRecondPriberel(ref strRecondPriberelArg);
      // If the save returns false, the form stays open and gbValiderResFrm keeps its false value,
      // so the user can edit and retry.
      if (ClassesDAO.ModelesBudgets01.bEnregistrerMissionCommeModele(ref strRecondPriberelArg))
      {
        gbValiderResFrm = true;
        Close();
      }
    }

    private void cmdAnnuler_Click(object sender, EventArgs e)
    {
      AbortAndCloseForm();
    }

    private void cmdValider_Click(object sender, EventArgs e)
    {
      OnValidateFrm();
    }

    /// <summary>
    /// Shared by the Validate button, both text boxes and the checkbox. Return validates, Escape
    /// cancels, and any other key is ignored.
    /// </summary>
    private void KeyDownOnListAndValider(KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return) { OnValidateFrm(); }
      if (e.KeyCode == Keys.Escape) { AbortAndCloseForm(); }
    }

    private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
    {
      // The Cancel button has its own rule: when the library helper returns true for the key, the
      // form only aborts and never validates.
      if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e)) { AbortAndCloseForm(); }
    }

    private void cmdValider_KeyDown(object sender, KeyEventArgs e)
    {
      KeyDownOnListAndValider(e);
    }

    private void txtDureeModele_KeyDown(object sender, KeyEventArgs e)
    {
      KeyDownOnListAndValider(e);
    }

    private void txtNomModele_KeyDown(object sender, KeyEventArgs e)
    {
      KeyDownOnListAndValider(e);
    }

    private void chkAvecListeActivitesPrevues_KeyDown(object sender, KeyEventArgs e)
    {
      KeyDownOnListAndValider(e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    internal Button cmdAnnuler;
    internal Button cmdValider;
    internal Panel Panel3;
    /// <summary>
    /// The designer starts this box as checked, so the activity list is included unless the user
    /// clears it.
    /// </summary>
    internal CheckBox chkAvecListeActivitesPrevues;
    internal MaskedTextBox txtDureeModele;
    public Label lblTxtDureeModele;
    public Label lblCodeActivite;
    public TextBox txtNomModele;
    internal Label Label20;
    private IContainer components;

    /// <summary>
    /// Builds the layout. The name box, the duration box and the checkbox sit in Panel3, and the
    /// Validate and Cancel buttons sit below it.
    /// </summary>
    private void InitializeComponent()
    {
      this.cmdAnnuler = new Button();
      this.cmdValider = new Button();
      this.Panel3 = new Panel();
      this.chkAvecListeActivitesPrevues = new CheckBox();
      this.txtDureeModele = new MaskedTextBox();
      this.lblTxtDureeModele = new Label();
      this.lblCodeActivite = new Label();
      this.txtNomModele = new TextBox();
      this.Label20 = new Label();
      this.Panel3.SuspendLayout();
      this.SuspendLayout();
      //
      //cmdAnnuler
      //
      this.cmdAnnuler.Location = new System.Drawing.Point(248, 132);
      this.cmdAnnuler.Name = "cmdAnnuler";
      this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
      this.cmdAnnuler.TabIndex = 5;
      this.cmdAnnuler.Text = "&Annuler";
      this.cmdAnnuler.UseVisualStyleBackColor = true;
      //
      //cmdValider
      //
      this.cmdValider.Location = new System.Drawing.Point(80, 132);
      this.cmdValider.Name = "cmdValider";
      this.cmdValider.Size = new System.Drawing.Size(115, 29);
      this.cmdValider.TabIndex = 4;
      this.cmdValider.Text = "&Valider";
      this.cmdValider.UseVisualStyleBackColor = true;
      //
      //Panel3
      //
      this.Panel3.BorderStyle = BorderStyle.FixedSingle;
      this.Panel3.Controls.Add(this.chkAvecListeActivitesPrevues);
      this.Panel3.Controls.Add(this.txtDureeModele);
      this.Panel3.Controls.Add(this.lblTxtDureeModele);
      this.Panel3.Controls.Add(this.lblCodeActivite);
      this.Panel3.Controls.Add(this.txtNomModele);
      this.Panel3.Controls.Add(this.Label20);
      this.Panel3.Location = new System.Drawing.Point(12, 11);
      this.Panel3.Name = "Panel3";
      this.Panel3.Size = new System.Drawing.Size(418, 115);
      this.Panel3.TabIndex = 3;
      //
      //chkAvecListeActivitesPrevues
      //
      this.chkAvecListeActivitesPrevues.AutoSize = true;
      this.chkAvecListeActivitesPrevues.Checked = true;
      this.chkAvecListeActivitesPrevues.CheckState = CheckState.Checked;
      this.chkAvecListeActivitesPrevues.Location = new System.Drawing.Point(39, 86);
      this.chkAvecListeActivitesPrevues.Name = "chkAvecListeActivitesPrevues";
      this.chkAvecListeActivitesPrevues.Size = new System.Drawing.Size(333, 17);
      this.chkAvecListeActivitesPrevues.TabIndex = 5;
      this.chkAvecListeActivitesPrevues.Text = "Avec la liste des activités prévues de la mission (lettre de mission)";
      this.chkAvecListeActivitesPrevues.UseVisualStyleBackColor = true;
      //
      //txtDureeModele
      //
      this.txtDureeModele.Location = new System.Drawing.Point(295, 60);
      this.txtDureeModele.Mask = "99";
      this.txtDureeModele.Name = "txtDureeModele";
      this.txtDureeModele.Size = new System.Drawing.Size(27, 20);
      this.txtDureeModele.TabIndex = 4;
      //
      //lblTxtDureeModele
      //
      this.lblTxtDureeModele.BackColor = System.Drawing.SystemColors.Control;
      this.lblTxtDureeModele.Cursor = Cursors.Default;
      this.lblTxtDureeModele.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblTxtDureeModele.Location = new System.Drawing.Point(17, 63);
      this.lblTxtDureeModele.Name = "lblTxtDureeModele";
      this.lblTxtDureeModele.RightToLeft = RightToLeft.No;
      this.lblTxtDureeModele.Size = new System.Drawing.Size(272, 20);
      this.lblTxtDureeModele.TabIndex = 3;
      this.lblTxtDureeModele.Text = "Durée type du modèle pour les budgets (mois)";
      //
      //lblCodeActivite
      //
      this.lblCodeActivite.BackColor = System.Drawing.SystemColors.Control;
      this.lblCodeActivite.Cursor = Cursors.Default;
      this.lblCodeActivite.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblCodeActivite.Location = new System.Drawing.Point(17, 37);
      this.lblCodeActivite.Name = "lblCodeActivite";
      this.lblCodeActivite.RightToLeft = RightToLeft.No;
      this.lblCodeActivite.Size = new System.Drawing.Size(135, 20);
      this.lblCodeActivite.TabIndex = 1;
      this.lblCodeActivite.Text = "Nom modèle";
      //
      //txtNomModele
      //
      this.txtNomModele.AcceptsReturn = true;
      this.txtNomModele.BackColor = System.Drawing.SystemColors.Window;
      this.txtNomModele.Cursor = Cursors.IBeam;
      this.txtNomModele.ForeColor = System.Drawing.SystemColors.WindowText;
      this.txtNomModele.Location = new System.Drawing.Point(192, 34);
      this.txtNomModele.MaxLength = 0;
      this.txtNomModele.Name = "txtNomModele";
      this.txtNomModele.RightToLeft = RightToLeft.No;
      this.txtNomModele.Size = new System.Drawing.Size(188, 20);
      this.txtNomModele.TabIndex = 2;
      //
      //Label20
      //
      this.Label20.AutoSize = true;
      this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.Label20.Location = new System.Drawing.Point(3, 9);
      this.Label20.Name = "Label20";
      this.Label20.Size = new System.Drawing.Size(153, 13);
      this.Label20.TabIndex = 0;
      this.Label20.Text = "Enregistrement du modèle";
      //
      //FrmEnregMissionOnModele03
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
      this.AutoScaleMode = AutoScaleMode.Font;

      this.ClientSize = new System.Drawing.Size(442, 173);
      this.Controls.Add(this.cmdAnnuler);
      this.Controls.Add(this.cmdValider);
      this.Controls.Add(this.Panel3);
      this.Name = "FrmEnregMissionOnModele03";
      this.Text = "Enregistrement comme modèle de la mission";
      this.Panel3.ResumeLayout(false);
      this.Panel3.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
