/*
 * Shows a small dialog that asks whether the printout of entered times should break by file or by
 * day, and hands the choice back through two public fields. The caller shows the form, then reads
 * gbValiderResFrm to learn whether the user confirmed, and gEnumImprSaisieTempsResFrm for the
 * chosen grouping. Load resets the flag and preselects the by-day option. Valider or Enter sets
 * both fields and closes, while Annuler or Escape closes with the flag still false.
 */
#pragma warning disable IDE1006 // Naming Styles


using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
// End of VB project level imports

namespace BillingDAO.Forms
{
	public class FrmSaisieTemps04 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only meaningful when gbValiderResFrm is true; after a cancel it keeps its earlier or
		/// default value.
		/// </summary>
		public EnumImprSaisieTemps gEnumImprSaisieTempsResFrm;
		/// <summary>
		/// Stays false on cancel or Escape; OnValidateFrm is the only place that sets it to true.
		/// </summary>
		public bool gbValiderResFrm;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Button cmdAnnuler;
		internal System.Windows.Forms.Button cmdValider;
		internal System.Windows.Forms.GroupBox grpModeImpression;
		internal System.Windows.Forms.RadioButton optImprSaisTempsRuptJour;
		internal System.Windows.Forms.RadioButton optImprSaisTempsRuptDossier;

		public FrmSaisieTemps04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			InitializeComponent();
			this.Icon = EnumResources.copieTableSqlSvr;
			this.Load += FrmSaisieTemps04_Load;
			this.cmdValider.Click += cmdValider_Click;
			this.cmdValider.KeyDown += cmdValider_KeyDown;
			this.cmdAnnuler.Click += cmdAnnuler_Click;
			this.cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
			this.grpModeImpression.KeyDown += grpModeImpression_KeyDown;
			this.optImprSaisTempsRuptDossier.KeyDown += optImprSaisTempsRuptDossier_KeyDown;
			this.optImprSaisTempsRuptJour.KeyDown += optImprSaisTempsRuptJour_KeyDown;
		}

		private ArgumentsDAO ArgumentsDAO { get; set; }

		private ClassesDAO ClassesDAO { get; set; }

		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		private void FrmSaisieTemps04_Load(object sender, System.EventArgs e)
		{
			// Overrides the designer, which checks the by-file option, so the dialog opens on the
			// by-day grouping.
			optImprSaisTempsRuptJour.Checked = true;
			gbValiderResFrm = false;
		}

		private void AbortAndCloseForm()
		{
			this.Close();
		}

		/// <summary>
		/// Maps the checked option to its enum value; both options sit in the same group box, so
		/// WinForms keeps just one of them checked.
		/// </summary>
		private void OnValidateFrm()
		{
            if (optImprSaisTempsRuptDossier.Checked)
            {
                gEnumImprSaisieTempsResFrm = EnumImprSaisieTemps.RuptureDossier;
            }

            if (optImprSaisTempsRuptJour.Checked)
            {
                gEnumImprSaisieTempsResFrm = EnumImprSaisieTemps.RuptureJour;
            }

            // Set before Close so that the caller, reading the field once the form has closed,
            // sees the confirmation.
            gbValiderResFrm = true;
            this.Close();
        }

		/// <summary>
		/// Shared by the Valider button, the group box and both options: Enter confirms the current
		/// choice, Escape closes without confirming, and other keys do nothing.
		/// </summary>
		private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }

            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

		private void cmdValider_Click(object sender, System.EventArgs e)
		{
			OnValidateFrm();
		}

		private void cmdAnnuler_Click(object sender, System.EventArgs e)
		{
			AbortAndCloseForm();
		}

		private void cmdAnnuler_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// A key accepted by this helper closes the form without confirming, so Annuler never
			// validates from the keyboard.
			if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
			{
				AbortAndCloseForm();
			}
		}

		private void cmdValider_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void grpModeImpression_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void optImprSaisTempsRuptDossier_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void optImprSaisTempsRuptJour_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.cmdAnnuler = new System.Windows.Forms.Button();
			this.cmdValider = new System.Windows.Forms.Button();
			this.grpModeImpression = new System.Windows.Forms.GroupBox();
			this.optImprSaisTempsRuptJour = new System.Windows.Forms.RadioButton();
			this.optImprSaisTempsRuptDossier = new System.Windows.Forms.RadioButton();
			this.grpModeImpression.SuspendLayout();
			this.SuspendLayout();
			//
			// cmdAnnuler
			//
			this.cmdAnnuler.Location = new Point(163, 95);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new Size(115, 29);
			this.cmdAnnuler.TabIndex = 5;
			this.cmdAnnuler.Text = "&Annuler";
			this.cmdAnnuler.UseVisualStyleBackColor = true;
			//
			// cmdValider
			//
			this.cmdValider.Location = new Point(20, 95);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new Size(115, 29);
			this.cmdValider.TabIndex = 4;
			this.cmdValider.Text = "Valider";
			this.cmdValider.UseVisualStyleBackColor = true;
			//
			// grpModeImpression
			//
			this.grpModeImpression.Controls.Add(this.optImprSaisTempsRuptJour);
			this.grpModeImpression.Controls.Add(this.optImprSaisTempsRuptDossier);
			this.grpModeImpression.Location = new Point(21, 12);
			this.grpModeImpression.Name = "grpModeImpression";
			this.grpModeImpression.Size = new Size(257, 68);
			this.grpModeImpression.TabIndex = 3;
			this.grpModeImpression.TabStop = false;
			this.grpModeImpression.Text = "Mode d'impression";
			//
			// optImprSaisTempsRuptJour
			//
			this.optImprSaisTempsRuptJour.AutoSize = true;
			this.optImprSaisTempsRuptJour.Location = new Point(17, 42);
			this.optImprSaisTempsRuptJour.Name = "optImprSaisTempsRuptJour";
			this.optImprSaisTempsRuptJour.Size = new Size(101, 17);
			this.optImprSaisTempsRuptJour.TabIndex = 1;
			this.optImprSaisTempsRuptJour.Text = "Rupture par jour";
			this.optImprSaisTempsRuptJour.UseVisualStyleBackColor = true;
			//
			// optImprSaisTempsRuptDossier
			//
			this.optImprSaisTempsRuptDossier.AutoSize = true;
			this.optImprSaisTempsRuptDossier.Checked = true;
			this.optImprSaisTempsRuptDossier.Location = new Point(17, 19);
			this.optImprSaisTempsRuptDossier.Name = "optImprSaisTempsRuptDossier";
			this.optImprSaisTempsRuptDossier.Size = new Size(117, 17);
			this.optImprSaisTempsRuptDossier.TabIndex = 0;
			this.optImprSaisTempsRuptDossier.TabStop = true;
			this.optImprSaisTempsRuptDossier.Text = "Rupture par dossier";
			this.optImprSaisTempsRuptDossier.UseVisualStyleBackColor = true;
			//
			// FrmSaisieTemps04
			//
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new Size(299, 137);
			this.Controls.Add(this.cmdAnnuler);
			this.Controls.Add(this.cmdValider);
			this.Controls.Add(this.grpModeImpression);
			this.Name = "FrmSaisieTemps04";
			this.Text = "Impression des temps saisis";
			this.grpModeImpression.ResumeLayout(false);
			this.grpModeImpression.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
