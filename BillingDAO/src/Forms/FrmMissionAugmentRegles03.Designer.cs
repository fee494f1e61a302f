#pragma warning disable 472
#pragma warning disable 108
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmMissionAugmentRegles03 : System.Windows.Forms.Form
	{

			//Form remplace la méthode Dispose pour nettoyer la liste des composants.
			protected override void Dispose(bool disposing)
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}

			// REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
			// Elle peut être modifiée en utilisant le Concepteur Windows Form.  
			// Ne la modifiez pas en utilisant l'éditeur de code.
		internal System.Windows.Forms.GroupBox grpTraitement;
		internal System.Windows.Forms.RadioButton optDecocherLignesSelectionnees;
		internal System.Windows.Forms.RadioButton optCocherLignesSelectionnees;
		internal System.Windows.Forms.RadioButton optAppliquerAugmentation;
		internal System.Windows.Forms.RadioButton optDecocherToutesLignes;
		internal System.Windows.Forms.RadioButton optCocherToutesLignes;
		internal System.Windows.Forms.Button cmdAnnuler;
		internal System.Windows.Forms.Button cmdValider;
		private System.ComponentModel.IContainer components = null;
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.grpTraitement = new System.Windows.Forms.GroupBox();
			this.optDecocherLignesSelectionnees = new System.Windows.Forms.RadioButton();
			this.optCocherLignesSelectionnees = new System.Windows.Forms.RadioButton();
			this.optAppliquerAugmentation = new System.Windows.Forms.RadioButton();
			this.optDecocherToutesLignes = new System.Windows.Forms.RadioButton();
			this.optCocherToutesLignes = new System.Windows.Forms.RadioButton();
			this.cmdAnnuler = new System.Windows.Forms.Button();
			this.cmdValider = new System.Windows.Forms.Button();
			this.grpTraitement.SuspendLayout();
			this.SuspendLayout();
			//'grpTraitement
			this.grpTraitement.Controls.Add(this.optDecocherLignesSelectionnees);
			this.grpTraitement.Controls.Add(this.optCocherLignesSelectionnees);
			this.grpTraitement.Controls.Add(this.optAppliquerAugmentation);
			this.grpTraitement.Controls.Add(this.optDecocherToutesLignes);
			this.grpTraitement.Controls.Add(this.optCocherToutesLignes);
			this.grpTraitement.Location = new System.Drawing.Point(55, 12);
			this.grpTraitement.Name = "grpTraitement";
			this.grpTraitement.Size = new System.Drawing.Size(232, 144);
			this.grpTraitement.TabIndex = 3;
			this.grpTraitement.TabStop = false;
			this.grpTraitement.Text = "Traitement";
			//'optDecocherLignesSelectionnees
			this.optDecocherLignesSelectionnees.AutoSize = true;
			this.optDecocherLignesSelectionnees.Location = new System.Drawing.Point(11, 88);
			this.optDecocherLignesSelectionnees.Name = "optDecocherLignesSelectionnees";
			this.optDecocherLignesSelectionnees.Size = new System.Drawing.Size(186, 17);
			this.optDecocherLignesSelectionnees.TabIndex = 3;
			this.optDecocherLignesSelectionnees.Text = "Décocher les lignes sélectionnées";
			this.optDecocherLignesSelectionnees.UseVisualStyleBackColor = true;
			//'optCocherLignesSelectionnees
			this.optCocherLignesSelectionnees.AutoSize = true;
			this.optCocherLignesSelectionnees.Location = new System.Drawing.Point(11, 65);
			this.optCocherLignesSelectionnees.Name = "optCocherLignesSelectionnees";
			this.optCocherLignesSelectionnees.Size = new System.Drawing.Size(173, 17);
			this.optCocherLignesSelectionnees.TabIndex = 2;
			this.optCocherLignesSelectionnees.Text = "Cocher les lignes sélectionnées";
			this.optCocherLignesSelectionnees.UseVisualStyleBackColor = true;
			//'optAppliquerAugmentation
			this.optAppliquerAugmentation.AutoSize = true;
			this.optAppliquerAugmentation.Checked = true;
			this.optAppliquerAugmentation.Location = new System.Drawing.Point(11, 111);
			this.optAppliquerAugmentation.Name = "optAppliquerAugmentation";
			this.optAppliquerAugmentation.Size = new System.Drawing.Size(157, 17);
			this.optAppliquerAugmentation.TabIndex = 4;
			this.optAppliquerAugmentation.TabStop = true;
			this.optAppliquerAugmentation.Text = "Appliquer une augmentation";
			this.optAppliquerAugmentation.UseVisualStyleBackColor = true;
			//'optDecocherToutesLignes
			this.optDecocherToutesLignes.AutoSize = true;
			this.optDecocherToutesLignes.Location = new System.Drawing.Point(11, 42);
			this.optDecocherToutesLignes.Name = "optDecocherToutesLignes";
			this.optDecocherToutesLignes.Size = new System.Drawing.Size(150, 17);
			this.optDecocherToutesLignes.TabIndex = 1;
			this.optDecocherToutesLignes.Text = "Décocher toutes les lignes";
			this.optDecocherToutesLignes.UseVisualStyleBackColor = true;
			//'optCocherToutesLignes
			this.optCocherToutesLignes.AutoSize = true;
			this.optCocherToutesLignes.Location = new System.Drawing.Point(11, 19);
			this.optCocherToutesLignes.Name = "optCocherToutesLignes";
			this.optCocherToutesLignes.Size = new System.Drawing.Size(137, 17);
			this.optCocherToutesLignes.TabIndex = 0;
			this.optCocherToutesLignes.Text = "Cocher toutes les lignes";
			this.optCocherToutesLignes.UseVisualStyleBackColor = true;
			//'cmdAnnuler
			this.cmdAnnuler.Location = new System.Drawing.Point(194, 177);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
			this.cmdAnnuler.TabIndex = 5;
			this.cmdAnnuler.Text = "&Annuler";
			this.cmdAnnuler.UseVisualStyleBackColor = true;
			//'cmdValider
			this.cmdValider.Location = new System.Drawing.Point(26, 177);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new System.Drawing.Size(115, 29);
			this.cmdValider.TabIndex = 4;
			this.cmdValider.Text = "&Valider";
			this.cmdValider.UseVisualStyleBackColor = true;
			//'FrmMissionAugmentRegles03
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(334, 218);
			this.Controls.Add(this.grpTraitement);
			this.Controls.Add(this.cmdAnnuler);
			this.Controls.Add(this.cmdValider);
			this.Name = "FrmMissionAugmentRegles03";
			this.Text = "Augmentation des honoraires";
			this.grpTraitement.ResumeLayout(false);
			this.grpTraitement.PerformLayout();
			this.ResumeLayout(false);
		}

	}
}
#pragma warning restore 472
#pragma warning restore 108
