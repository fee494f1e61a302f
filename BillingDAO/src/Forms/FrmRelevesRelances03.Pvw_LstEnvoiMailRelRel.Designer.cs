using BillingDAO.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
 
  

namespace BillingDAO.Forms;

public partial class FrmRelevesRelances03 : Form
{
    // Form overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    // Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;


    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.
    // Do not modify it using the code editor.
    internal Panel panelGrid01;
    internal Panel panelCompteur01;
    internal Label lblCompteur01;
    internal MenuStrip mnuStrip01;
    internal ToolStripMenuItem TraitementToolStripMenuItem;
    internal ToolStripMenuItem mnuFermerToolStripMenuItem;
    internal ToolStripMenuItem mnuTraitementsToolStripMenuItem;
    internal ToolStripMenuItem mnuCocherToutesLesLignesToolStripMenuItem;
    internal ToolStripMenuItem mnuDecocherToutesLesLignesToolStripMenuItem;
    internal ToolStripMenuItem mnuEnvoyerRelRelParMailToolStripMenuItem;
    internal ToolStripMenuItem mnuImprimerEnvoisRelevesRelancesParMailToolStripMenuItem;
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        panelGrid01 = new System.Windows.Forms.Panel();
        panelCompteur01 = new System.Windows.Forms.Panel();
        lblCompteur01 = new System.Windows.Forms.Label();
        mnuStrip01 = new System.Windows.Forms.MenuStrip();
        TraitementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        mnuTraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        mnuCocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        mnuDecocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        mnuEnvoyerRelRelParMailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        mnuImprimerEnvoisRelevesRelancesParMailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        panelCompteur01.SuspendLayout();
        mnuStrip01.SuspendLayout();
        base.SuspendLayout();
        panelGrid01.Dock = System.Windows.Forms.DockStyle.Fill;
        panelGrid01.Location = new System.Drawing.Point(0, 24);
        panelGrid01.Name = "panelGrid01";
        panelGrid01.Size = new System.Drawing.Size(656, 397);
        panelGrid01.TabIndex = 10;

        panelCompteur01.Controls.Add(lblCompteur01);
        panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
        panelCompteur01.Location = new System.Drawing.Point(0, 421);
        panelCompteur01.Name = "panelCompteur01";
        panelCompteur01.Size = new System.Drawing.Size(656, 31);
        panelCompteur01.TabIndex = 11;

        lblCompteur01.AutoSize = true;
        lblCompteur01.Location = new System.Drawing.Point(9, 9);
        lblCompteur01.Name = "lblCompteur01";
        lblCompteur01.Size = new System.Drawing.Size(74, 13);
        lblCompteur01.TabIndex = 3;
        lblCompteur01.Text = "lblCompteur01";

        mnuStrip01.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { TraitementToolStripMenuItem, mnuTraitementsToolStripMenuItem });
        mnuStrip01.Location = new System.Drawing.Point(0, 0);
        mnuStrip01.Name = "mnuStrip01";
        mnuStrip01.Size = new System.Drawing.Size(656, 24);
        mnuStrip01.TabIndex = 9;
        mnuStrip01.Text = "mnuStrip01";

        TraitementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuFermerToolStripMenuItem });
        TraitementToolStripMenuItem.Name = "TraitementToolStripMenuItem";
        TraitementToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
        TraitementToolStripMenuItem.Text = "Fichier";

        mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
        mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
        mnuFermerToolStripMenuItem.Text = "Fermer";

        mnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuCocherToutesLesLignesToolStripMenuItem, mnuDecocherToutesLesLignesToolStripMenuItem, mnuEnvoyerRelRelParMailToolStripMenuItem, mnuImprimerEnvoisRelevesRelancesParMailToolStripMenuItem });
        mnuTraitementsToolStripMenuItem.Name = "mnuTraitementsToolStripMenuItem";
        mnuTraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
        mnuTraitementsToolStripMenuItem.Text = "Traitements";

        mnuCocherToutesLesLignesToolStripMenuItem.Name = "mnuCocherToutesLesLignesToolStripMenuItem";
        mnuCocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
        mnuCocherToutesLesLignesToolStripMenuItem.Text = "Cocher toutes les lignes";

        mnuDecocherToutesLesLignesToolStripMenuItem.Name = "mnuDecocherToutesLesLignesToolStripMenuItem";
        mnuDecocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
        mnuDecocherToutesLesLignesToolStripMenuItem.Text = "Décocher toutes les lignes";

        mnuEnvoyerRelRelParMailToolStripMenuItem.Name = "mnuEnvoyerRelRelParMailToolStripMenuItem";
        mnuEnvoyerRelRelParMailToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
        mnuEnvoyerRelRelParMailToolStripMenuItem.Text = "Envoyer les relevés relances par mail";

        mnuImprimerEnvoisRelevesRelancesParMailToolStripMenuItem.Name = "mnuImprimerEnvoisRelevesRelancesParMailToolStripMenuItem";
        mnuImprimerEnvoisRelevesRelancesParMailToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
        mnuImprimerEnvoisRelevesRelancesParMailToolStripMenuItem.Text = "Listing des relevés-relances traités par mail";

        AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(656, 452);
        Controls.Add(panelGrid01);
        Controls.Add(panelCompteur01);
        Controls.Add(mnuStrip01);
        Name = "FrmRelevesRelances03";
        Text = "Envoi des relevés et relances par mail";
        panelCompteur01.ResumeLayout(false);
        panelCompteur01.PerformLayout();
        mnuStrip01.ResumeLayout(false);
        mnuStrip01.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

}
