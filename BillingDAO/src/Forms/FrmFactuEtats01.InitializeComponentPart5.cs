/*
 * Sets layout, captions and default selections for the report filter tabs.
 */
using System.Drawing;
using System.Windows.Forms;

using CalneLia.Billing;

namespace BillingDAO.Forms
{
    public partial class FrmFactuEtats01 : Form
    {
        private void InitializeComponentPart5()
        {
            // 
            // optStatutVerrMissionVerr
            // 
            this.optStatutVerrMissionVerr.TabIndex = 1 ;
            this.optStatutVerrMissionVerr.Text = "Verrouillée" ;
            this.optStatutVerrMissionVerr.UseVisualStyleBackColor = true ;
            // 
            // optStatutVerrMissionNonVerr
            // 
            this.optStatutVerrMissionNonVerr.AutoSize = true ;
            this.optStatutVerrMissionNonVerr.Location = new global::System.Drawing.Point(11, 19) ;
            this.optStatutVerrMissionNonVerr.Name = "optStatutVerrMissionNonVerr" ;
            this.optStatutVerrMissionNonVerr.Size = new global::System.Drawing.Size(96, 17) ;
            this.optStatutVerrMissionNonVerr.TabIndex = 0 ;
            this.optStatutVerrMissionNonVerr.Text = "Non verrouillée" ;
            this.optStatutVerrMissionNonVerr.UseVisualStyleBackColor = true ;
            // 
            // tabPageLignesProductionI
            // 
            this.tabPageLignesProductionI.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpLigProdDejaFacturees) ;
            this.tabPageLignesProductionI.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkPrendreEnCompteMontantTVAPourFM) ;
            this.tabPageLignesProductionI.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpCalcPrixRevientPerf) ;
            this.tabPageLignesProductionI.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpChoixDataProdEtatSortie) ;
            this.tabPageLignesProductionI.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpEcartProdFacture) ;
            this.tabPageLignesProductionI.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpLinesProdFactureesNonFacturees) ;
            this.tabPageLignesProductionI.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpLinesProdFactNonFact) ;
            this.tabPageLignesProductionI.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpMontantVenteLigProd) ;
            this.tabPageLignesProductionI.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpCategoriesProduction) ;
            this.tabPageLignesProductionI.Location = new global::System.Drawing.Point(4, 22) ;
            this.tabPageLignesProductionI.Name = "tabPageLignesProductionI" ;
            this.tabPageLignesProductionI.Padding = new global::System.Windows.Forms.Padding(3) ;
            this.tabPageLignesProductionI.Size = new global::System.Drawing.Size(653, 547) ;
            this.tabPageLignesProductionI.TabIndex = 4 ;
            this.tabPageLignesProductionI.Text = "Lignes de production (I)" ;
            this.tabPageLignesProductionI.UseVisualStyleBackColor = true ;
            // 
            // grpLigProdDejaFacturees
            // 
            this.grpLigProdDejaFacturees.Controls.Add((global::System.Windows.Forms.Control)(object)this.cmdAideGrpLigProdDejaFacturees) ;
            this.grpLigProdDejaFacturees.Controls.Add((global::System.Windows.Forms.Control)(object)this.optLigProdDejaFactureesToutes) ;
            this.grpLigProdDejaFacturees.Controls.Add((global::System.Windows.Forms.Control)(object)this.optLigProdDejaFactureesDejaFacturees) ;
            this.grpLigProdDejaFacturees.Controls.Add((global::System.Windows.Forms.Control)(object)this.optLigProdDejaFactureesHorsDejaFacturees) ;
            this.grpLigProdDejaFacturees.Location = new global::System.Drawing.Point(22, 447) ;
            this.grpLigProdDejaFacturees.Name = "grpLigProdDejaFacturees" ;
            this.grpLigProdDejaFacturees.Size = new global::System.Drawing.Size(274, 92) ;
            this.grpLigProdDejaFacturees.TabIndex = 8 ;
            this.grpLigProdDejaFacturees.TabStop = false ;
            this.grpLigProdDejaFacturees.Text = "Lignes de production :" ;
            // 
            // cmdAideGrpLigProdDejaFacturees
            // 
            this.cmdAideGrpLigProdDejaFacturees.Location = new global::System.Drawing.Point(244, 10) ;
            this.cmdAideGrpLigProdDejaFacturees.Name = "cmdAideGrpLigProdDejaFacturees" ;
            this.cmdAideGrpLigProdDejaFacturees.Size = new global::System.Drawing.Size(24, 19) ;
            this.cmdAideGrpLigProdDejaFacturees.TabIndex = 3 ;
            this.cmdAideGrpLigProdDejaFacturees.Text = "?" ;
            this.cmdAideGrpLigProdDejaFacturees.UseVisualStyleBackColor = true ;
            // 
            // optLigProdDejaFactureesToutes
            // 
            this.optLigProdDejaFactureesToutes.AutoSize = true ;
            this.optLigProdDejaFactureesToutes.Checked = true ;
            this.optLigProdDejaFactureesToutes.Location = new global::System.Drawing.Point(11, 65) ;
            this.optLigProdDejaFactureesToutes.Name = "optLigProdDejaFactureesToutes" ;
            this.optLigProdDejaFactureesToutes.Size = new global::System.Drawing.Size(211, 17) ;
            this.optLigProdDejaFactureesToutes.TabIndex = 2 ;
            this.optLigProdDejaFactureesToutes.TabStop = true ;
            this.optLigProdDejaFactureesToutes.Text = "Hors \"Déjà facturées\" et déjà facturées" ;
            this.optLigProdDejaFactureesToutes.UseVisualStyleBackColor = true ;
            // 
            // optLigProdDejaFactureesDejaFacturees
            // 
            this.optLigProdDejaFactureesDejaFacturees.AutoSize = true ;
            this.optLigProdDejaFactureesDejaFacturees.Location = new global::System.Drawing.Point(11, 42) ;
            this.optLigProdDejaFactureesDejaFacturees.Name = "optLigProdDejaFactureesDejaFacturees" ;
            this.optLigProdDejaFactureesDejaFacturees.Size = new global::System.Drawing.Size(94, 17) ;
            this.optLigProdDejaFactureesDejaFacturees.TabIndex = 1 ;
            this.optLigProdDejaFactureesDejaFacturees.Text = "Déjà facturées" ;
            this.optLigProdDejaFactureesDejaFacturees.UseVisualStyleBackColor = true ;
            // 
            // optLigProdDejaFactureesHorsDejaFacturees
            // 
            this.optLigProdDejaFactureesHorsDejaFacturees.AutoSize = true ;
            this.optLigProdDejaFactureesHorsDejaFacturees.Location = new global::System.Drawing.Point(11, 19) ;
            this.optLigProdDejaFactureesHorsDejaFacturees.Name = "optLigProdDejaFactureesHorsDejaFacturees" ;
            this.optLigProdDejaFactureesHorsDejaFacturees.Size = new global::System.Drawing.Size(129, 17) ;
            this.optLigProdDejaFactureesHorsDejaFacturees.TabIndex = 0 ;
            this.optLigProdDejaFactureesHorsDejaFacturees.Text = "Hors \"Déjà facturées\"" ;
            this.optLigProdDejaFactureesHorsDejaFacturees.UseVisualStyleBackColor = true ;
            // 
            // chkPrendreEnCompteMontantTVAPourFM
            // 
            this.chkPrendreEnCompteMontantTVAPourFM.AutoSize = true ;
            this.chkPrendreEnCompteMontantTVAPourFM.Checked = true ;
            this.chkPrendreEnCompteMontantTVAPourFM.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkPrendreEnCompteMontantTVAPourFM.Location = new global::System.Drawing.Point(337, 421) ;
            this.chkPrendreEnCompteMontantTVAPourFM.Name = "chkPrendreEnCompteMontantTVAPourFM" ;
            this.chkPrendreEnCompteMontantTVAPourFM.Size = new global::System.Drawing.Size(247, 17) ;
            this.chkPrendreEnCompteMontantTVAPourFM.TabIndex = 7 ;
            this.chkPrendreEnCompteMontantTVAPourFM.Text = "Retirer le montant de la TVA pour les lignes FM" ;
            this.chkPrendreEnCompteMontantTVAPourFM.UseVisualStyleBackColor = true ;
            // 
            // grpCalcPrixRevientPerf
            // 
            this.grpCalcPrixRevientPerf.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkCalcPrixRevientNoIfLigneNonFacturable) ;
            this.grpCalcPrixRevientPerf.Location = new global::System.Drawing.Point(328, 356) ;
            this.grpCalcPrixRevientPerf.Name = "grpCalcPrixRevientPerf" ;
            this.grpCalcPrixRevientPerf.Size = new global::System.Drawing.Size(267, 59) ;
            this.grpCalcPrixRevientPerf.TabIndex = 6 ;
            this.grpCalcPrixRevientPerf.TabStop = false ;
            this.grpCalcPrixRevientPerf.Text = "Calcul du prix de revient" ;
            // 
            // chkCalcPrixRevientNoIfLigneNonFacturable
            // 
            this.chkCalcPrixRevientNoIfLigneNonFacturable.Checked = true ;
            this.chkCalcPrixRevientNoIfLigneNonFacturable.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkCalcPrixRevientNoIfLigneNonFacturable.Location = new global::System.Drawing.Point(9, 14) ;
            this.chkCalcPrixRevientNoIfLigneNonFacturable.Name = "chkCalcPrixRevientNoIfLigneNonFacturable" ;
            this.chkCalcPrixRevientNoIfLigneNonFacturable.Size = new global::System.Drawing.Size(247, 40) ;
            this.chkCalcPrixRevientNoIfLigneNonFacturable.TabIndex = 9 ;
            this.chkCalcPrixRevientNoIfLigneNonFacturable.Text = "Ne pas prendre en compte la ligne de\r\nproduction, si la ligne est non facturable" ;
            this.chkCalcPrixRevientNoIfLigneNonFacturable.UseVisualStyleBackColor = true ;
            // 
            // grpChoixDataProdEtatSortie
            // 
            this.grpChoixDataProdEtatSortie.Controls.Add((global::System.Windows.Forms.Control)(object)this.optChoixDataProdPrixRevient) ;
            this.grpChoixDataProdEtatSortie.Controls.Add((global::System.Windows.Forms.Control)(object)this.optChoixDataProdPrixVente) ;
            this.grpChoixDataProdEtatSortie.Controls.Add((global::System.Windows.Forms.Control)(object)this.optChoixDataProdNombreUnites) ;
            this.grpChoixDataProdEtatSortie.Location = new global::System.Drawing.Point(328, 265) ;
            this.grpChoixDataProdEtatSortie.Name = "grpChoixDataProdEtatSortie" ;
            this.grpChoixDataProdEtatSortie.Size = new global::System.Drawing.Size(267, 84) ;
            this.grpChoixDataProdEtatSortie.TabIndex = 4 ;
            this.grpChoixDataProdEtatSortie.TabStop = false ;
            this.grpChoixDataProdEtatSortie.Text = "Choix de la donnée dans l\'état de sortie" ;
            // 
            // optChoixDataProdPrixRevient
            // 
            this.optChoixDataProdPrixRevient.AutoSize = true ;
            this.optChoixDataProdPrixRevient.Location = new global::System.Drawing.Point(11, 62) ;
            this.optChoixDataProdPrixRevient.Name = "optChoixDataProdPrixRevient" ;
            this.optChoixDataProdPrixRevient.Size = new global::System.Drawing.Size(92, 17) ;
            this.optChoixDataProdPrixRevient.TabIndex = 2 ;
            this.optChoixDataProdPrixRevient.Text = "Prix de revient" ;
            this.optChoixDataProdPrixRevient.UseVisualStyleBackColor = true ;
            // 
            // optChoixDataProdPrixVente
            // 
            this.optChoixDataProdPrixVente.AutoSize = true ;
            this.optChoixDataProdPrixVente.Location = new global::System.Drawing.Point(11, 40) ;
            this.optChoixDataProdPrixVente.Name = "optChoixDataProdPrixVente" ;
            this.optChoixDataProdPrixVente.Size = new global::System.Drawing.Size(87, 17) ;
            this.optChoixDataProdPrixVente.TabIndex = 1 ;
            this.optChoixDataProdPrixVente.Text = "Prix de vente" ;
            this.optChoixDataProdPrixVente.UseVisualStyleBackColor = true ;
            // 
            // optChoixDataProdNombreUnites
            // 
            this.optChoixDataProdNombreUnites.AutoSize = true ;
            this.optChoixDataProdNombreUnites.Checked = true ;
            this.optChoixDataProdNombreUnites.Location = new global::System.Drawing.Point(11, 18) ;
            this.optChoixDataProdNombreUnites.Name = "optChoixDataProdNombreUnites" ;
            this.optChoixDataProdNombreUnites.Size = new global::System.Drawing.Size(101, 17) ;
            this.optChoixDataProdNombreUnites.TabIndex = 0 ;
            this.optChoixDataProdNombreUnites.TabStop = true ;
            this.optChoixDataProdNombreUnites.Text = "Nombre d\'unités" ;
            this.optChoixDataProdNombreUnites.UseVisualStyleBackColor = true ;
            // 
            // grpEcartProdFacture
            // 
            this.grpEcartProdFacture.Controls.Add((global::System.Windows.Forms.Control)(object)this.txtMtEcartProdFact) ;
            this.grpEcartProdFacture.Controls.Add((global::System.Windows.Forms.Control)(object)this.optEcartProdFactureInf) ;
            this.grpEcartProdFacture.Controls.Add((global::System.Windows.Forms.Control)(object)this.optEcartProdFactureSup) ;
            this.grpEcartProdFacture.Controls.Add((global::System.Windows.Forms.Control)(object)this.optEcartProdFactureTousMontants) ;
            this.grpEcartProdFacture.Location = new global::System.Drawing.Point(328, 148) ;
            this.grpEcartProdFacture.Name = "grpEcartProdFacture" ;
            this.grpEcartProdFacture.Size = new global::System.Drawing.Size(267, 111) ;
            this.grpEcartProdFacture.TabIndex = 2 ;
            this.grpEcartProdFacture.TabStop = false ;
            this.grpEcartProdFacture.Text = "Ecarts (production - facture)" ;
            // 
            // txtMtEcartProdFact
            // 
            this.txtMtEcartProdFact.Location = new global::System.Drawing.Point(23, 80) ;
            this.txtMtEcartProdFact.Name = "txtMtEcartProdFact" ;
            this.txtMtEcartProdFact.Size = new global::System.Drawing.Size(140, 20) ;
            this.txtMtEcartProdFact.TabIndex = 3 ;
            // 
            // optEcartProdFactureInf
            // 
            this.optEcartProdFactureInf.AutoSize = true ;
            this.optEcartProdFactureInf.Location = new global::System.Drawing.Point(11, 59) ;
            this.optEcartProdFactureInf.Name = "optEcartProdFactureInf" ;
            this.optEcartProdFactureInf.Size = new global::System.Drawing.Size(134, 17) ;
            this.optEcartProdFactureInf.TabIndex = 2 ;
            this.optEcartProdFactureInf.Text = "Edition avec écarts < à" ;
            this.optEcartProdFactureInf.UseVisualStyleBackColor = true ;
            // 
            // optEcartProdFactureSup
            // 
            this.optEcartProdFactureSup.AutoSize = true ;
            this.optEcartProdFactureSup.Location = new global::System.Drawing.Point(11, 38) ;
            this.optEcartProdFactureSup.Name = "optEcartProdFactureSup" ;
            this.optEcartProdFactureSup.Size = new global::System.Drawing.Size(134, 17) ;
            this.optEcartProdFactureSup.TabIndex = 1 ;
            this.optEcartProdFactureSup.Text = "Edition avec écarts > à" ;
            this.optEcartProdFactureSup.UseVisualStyleBackColor = true ;
            // 
            // optEcartProdFactureTousMontants
            // 
            this.optEcartProdFactureTousMontants.AutoSize = true ;
            this.optEcartProdFactureTousMontants.Checked = true ;
            this.optEcartProdFactureTousMontants.Location = new global::System.Drawing.Point(11, 17) ;
            this.optEcartProdFactureTousMontants.Name = "optEcartProdFactureTousMontants" ;
            this.optEcartProdFactureTousMontants.Size = new global::System.Drawing.Size(111, 17) ;
            this.optEcartProdFactureTousMontants.TabIndex = 0 ;
            this.optEcartProdFactureTousMontants.TabStop = true ;
            this.optEcartProdFactureTousMontants.Text = "Tous les montants" ;
            this.optEcartProdFactureTousMontants.UseVisualStyleBackColor = true ;
            // 
            // grpLinesProdFactureesNonFacturees
            // 
            this.grpLinesProdFactureesNonFacturees.Controls.Add((global::System.Windows.Forms.Control)(object)this.cmdAideGrpLinesProdFactureesNonFacturees) ;
            this.grpLinesProdFactureesNonFacturees.Controls.Add((global::System.Windows.Forms.Control)(object)this.optLinesProdFactureesNonFacturees) ;
            this.grpLinesProdFactureesNonFacturees.Controls.Add((global::System.Windows.Forms.Control)(object)this.optLinesProdNonFacturees) ;
            this.grpLinesProdFactureesNonFacturees.Controls.Add((global::System.Windows.Forms.Control)(object)this.optLinesProdFacturees) ;
            this.grpLinesProdFactureesNonFacturees.Location = new global::System.Drawing.Point(22, 346) ;
            this.grpLinesProdFactureesNonFacturees.Name = "grpLinesProdFactureesNonFacturees" ;
            this.grpLinesProdFactureesNonFacturees.Size = new global::System.Drawing.Size(274, 92) ;
            this.grpLinesProdFactureesNonFacturees.TabIndex = 5 ;
            this.grpLinesProdFactureesNonFacturees.TabStop = false ;
            this.grpLinesProdFactureesNonFacturees.Text = "Lignes de production :" ;
            // 
            // cmdAideGrpLinesProdFactureesNonFacturees
            // 
            this.cmdAideGrpLinesProdFactureesNonFacturees.Location = new global::System.Drawing.Point(244, 10) ;
            this.cmdAideGrpLinesProdFactureesNonFacturees.Name = "cmdAideGrpLinesProdFactureesNonFacturees" ;
            this.cmdAideGrpLinesProdFactureesNonFacturees.Size = new global::System.Drawing.Size(24, 19) ;
            this.cmdAideGrpLinesProdFactureesNonFacturees.TabIndex = 3 ;
            this.cmdAideGrpLinesProdFactureesNonFacturees.Text = "?" ;
            this.cmdAideGrpLinesProdFactureesNonFacturees.UseVisualStyleBackColor = true ;
            // 
            // optLinesProdFactureesNonFacturees
            // 
            this.optLinesProdFactureesNonFacturees.AutoSize = true ;
            this.optLinesProdFactureesNonFacturees.Checked = true ;
            this.optLinesProdFactureesNonFacturees.Location = new global::System.Drawing.Point(11, 65) ;
            this.optLinesProdFactureesNonFacturees.Name = "optLinesProdFactureesNonFacturees" ;
            this.optLinesProdFactureesNonFacturees.Size = new global::System.Drawing.Size(152, 17) ;
            this.optLinesProdFactureesNonFacturees.TabIndex = 2 ;
            this.optLinesProdFactureesNonFacturees.TabStop = true ;
            this.optLinesProdFactureesNonFacturees.Text = "Facturées et non facturées" ;
            this.optLinesProdFactureesNonFacturees.UseVisualStyleBackColor = true ;
            // 
            // optLinesProdNonFacturees
            // 
            this.optLinesProdNonFacturees.AutoSize = true ;
            this.optLinesProdNonFacturees.Location = new global::System.Drawing.Point(11, 42) ;
            this.optLinesProdNonFacturees.Name = "optLinesProdNonFacturees" ;
            this.optLinesProdNonFacturees.Size = new global::System.Drawing.Size(92, 17) ;
            this.optLinesProdNonFacturees.TabIndex = 1 ;
            this.optLinesProdNonFacturees.Text = "Non facturées" ;
            this.optLinesProdNonFacturees.UseVisualStyleBackColor = true ;
            // 
            // optLinesProdFacturees
            // 
            this.optLinesProdFacturees.AutoSize = true ;
            this.optLinesProdFacturees.Location = new global::System.Drawing.Point(11, 19) ;
            this.optLinesProdFacturees.Name = "optLinesProdFacturees" ;
            this.optLinesProdFacturees.Size = new global::System.Drawing.Size(72, 17) ;
            this.optLinesProdFacturees.TabIndex = 0 ;
            this.optLinesProdFacturees.Text = "Facturées" ;
            this.optLinesProdFacturees.UseVisualStyleBackColor = true ;
            // 
            // grpLinesProdFactNonFact
            // 
            this.grpLinesProdFactNonFact.Controls.Add((global::System.Windows.Forms.Control)(object)this.optLinesProdFactNonFactToutes) ;
            this.grpLinesProdFactNonFact.Controls.Add((global::System.Windows.Forms.Control)(object)this.optLinesProdFactNonFactNonFacturables) ;
            this.grpLinesProdFactNonFact.Controls.Add((global::System.Windows.Forms.Control)(object)this.optLinesProdFactsNonFactHorsNonFacturables) ;
            this.grpLinesProdFactNonFact.Location = new global::System.Drawing.Point(22, 246) ;
            this.grpLinesProdFactNonFact.Name = "grpLinesProdFactNonFact" ;
            this.grpLinesProdFactNonFact.Size = new global::System.Drawing.Size(274, 92) ;
            this.grpLinesProdFactNonFact.TabIndex = 3 ;
            this.grpLinesProdFactNonFact.TabStop = false ;
            this.grpLinesProdFactNonFact.Text = "Lignes de production :" ;
            // 
            // optLinesProdFactNonFactToutes
            // 
            this.optLinesProdFactNonFactToutes.AutoSize = true ;
            this.optLinesProdFactNonFactToutes.Checked = true ;
            this.optLinesProdFactNonFactToutes.Location = new global::System.Drawing.Point(11, 65) ;
            this.optLinesProdFactNonFactToutes.Name = "optLinesProdFactNonFactToutes" ;
            this.optLinesProdFactNonFactToutes.Size = new global::System.Drawing.Size(223, 17) ;
            this.optLinesProdFactNonFactToutes.TabIndex = 2 ;
            this.optLinesProdFactNonFactToutes.TabStop = true ;
            this.optLinesProdFactNonFactToutes.Text = "Hors \"Non facturables\" et non facturables" ;
            this.optLinesProdFactNonFactToutes.UseVisualStyleBackColor = true ;
            // 
            // optLinesProdFactNonFactNonFacturables
            // 
            this.optLinesProdFactNonFactNonFacturables.AutoSize = true ;
            this.optLinesProdFactNonFactNonFacturables.Location = new global::System.Drawing.Point(11, 42) ;
            this.optLinesProdFactNonFactNonFacturables.Name = "optLinesProdFactNonFactNonFacturables" ;
            this.optLinesProdFactNonFactNonFacturables.Size = new global::System.Drawing.Size(100, 17) ;
            this.optLinesProdFactNonFactNonFacturables.TabIndex = 1 ;
            this.optLinesProdFactNonFactNonFacturables.Text = "Non facturables" ;
            this.optLinesProdFactNonFactNonFacturables.UseVisualStyleBackColor = true ;
            // 
            // optLinesProdFactsNonFactHorsNonFacturables
            // 
            this.optLinesProdFactsNonFactHorsNonFacturables.AutoSize = true ;
            this.optLinesProdFactsNonFactHorsNonFacturables.Location = new global::System.Drawing.Point(11, 19) ;
            this.optLinesProdFactsNonFactHorsNonFacturables.Name = "optLinesProdFactsNonFactHorsNonFacturables" ;
            this.optLinesProdFactsNonFactHorsNonFacturables.Size = new global::System.Drawing.Size(135, 17) ;
            this.optLinesProdFactsNonFactHorsNonFacturables.TabIndex = 0 ;
            this.optLinesProdFactsNonFactHorsNonFacturables.Text = "Hors \"Non facturables\"" ;
            this.optLinesProdFactsNonFactHorsNonFacturables.UseVisualStyleBackColor = true ;
            // 
            // grpMontantVenteLigProd
            // 
            this.grpMontantVenteLigProd.Controls.Add((global::System.Windows.Forms.Control)(object)this.optPxVteLigProdToutes) ;
            this.grpMontantVenteLigProd.Controls.Add((global::System.Windows.Forms.Control)(object)this.optPxVteLigProdDiffZero) ;
            this.grpMontantVenteLigProd.Controls.Add((global::System.Windows.Forms.Control)(object)this.optPxVteLigProdEgalZero) ;
            this.grpMontantVenteLigProd.Location = new global::System.Drawing.Point(22, 148) ;
            this.grpMontantVenteLigProd.Name = "grpMontantVenteLigProd" ;
            this.grpMontantVenteLigProd.Size = new global::System.Drawing.Size(274, 92) ;
            this.grpMontantVenteLigProd.TabIndex = 1 ;
            this.grpMontantVenteLigProd.TabStop = false ;
            this.grpMontantVenteLigProd.Text = "Prix de vente total des lignes de production :" ;
            // 
            // optPxVteLigProdToutes
            // 
            this.optPxVteLigProdToutes.AutoSize = true ;
            this.optPxVteLigProdToutes.Checked = true ;
            this.optPxVteLigProdToutes.Location = new global::System.Drawing.Point(11, 65) ;
            this.optPxVteLigProdToutes.Name = "optPxVteLigProdToutes" ;
            this.optPxVteLigProdToutes.Size = new global::System.Drawing.Size(88, 17) ;
            this.optPxVteLigProdToutes.TabIndex = 2 ;
            this.optPxVteLigProdToutes.TabStop = true ;
            this.optPxVteLigProdToutes.Text = "Toutes lignes" ;
            this.optPxVteLigProdToutes.UseVisualStyleBackColor = true ;
            // 
            // optPxVteLigProdDiffZero
            // 
            this.optPxVteLigProdDiffZero.AutoSize = true ;
            this.optPxVteLigProdDiffZero.Location = new global::System.Drawing.Point(11, 42) ;
            this.optPxVteLigProdDiffZero.Name = "optPxVteLigProdDiffZero" ;
            this.optPxVteLigProdDiffZero.Size = new global::System.Drawing.Size(103, 17) ;
            this.optPxVteLigProdDiffZero.TabIndex = 1 ;
            this.optPxVteLigProdDiffZero.Text = "Différent de zéro" ;
            this.optPxVteLigProdDiffZero.UseVisualStyleBackColor = true ;
            // 
            // optPxVteLigProdEgalZero
            // 
            this.optPxVteLigProdEgalZero.AutoSize = true ;
            this.optPxVteLigProdEgalZero.Location = new global::System.Drawing.Point(11, 19) ;
            this.optPxVteLigProdEgalZero.Name = "optPxVteLigProdEgalZero" ;
            this.optPxVteLigProdEgalZero.Size = new global::System.Drawing.Size(78, 17) ;
            this.optPxVteLigProdEgalZero.TabIndex = 0 ;
            this.optPxVteLigProdEgalZero.Text = "Egal à zéro" ;
            this.optPxVteLigProdEgalZero.UseVisualStyleBackColor = true ;
            // 
            // grpCategoriesProduction
            // 
            this.grpCategoriesProduction.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkCatProdFD) ;
            this.grpCategoriesProduction.Controls.Add((global::System.Windows.Forms.Control)(object)this.cmdSelectAllCatProd) ;
            this.grpCategoriesProduction.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkCatProdTP) ;
            this.grpCategoriesProduction.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkCatProdFOAC) ;
            this.grpCategoriesProduction.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkCatProdBU) ;
            this.grpCategoriesProduction.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkCatProdFAE) ;
            this.grpCategoriesProduction.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkCatProdLI) ;
            this.grpCategoriesProduction.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkCatProdAN) ;
            this.grpCategoriesProduction.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkCatProdFM) ;
            this.grpCategoriesProduction.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkCatProdKM) ;
            this.grpCategoriesProduction.Location = new global::System.Drawing.Point(22, 18) ;
            this.grpCategoriesProduction.Name = "grpCategoriesProduction" ;
            this.grpCategoriesProduction.Size = new global::System.Drawing.Size(573, 124) ;
            this.grpCategoriesProduction.TabIndex = 0 ;
            this.grpCategoriesProduction.TabStop = false ;
            this.grpCategoriesProduction.Text = "Catégories des lignes de production" ;
            // 
            // chkCatProdFD
            // 
            this.chkCatProdFD.AutoSize = true ;
            this.chkCatProdFD.Checked = true ;
            this.chkCatProdFD.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkCatProdFD.Location = new global::System.Drawing.Point(16, 18) ;
            this.chkCatProdFD.Name = "chkCatProdFD" ;
            this.chkCatProdFD.Size = new global::System.Drawing.Size(124, 17) ;
            this.chkCatProdFD.TabIndex = 0 ;
            this.chkCatProdFD.Text = "Frais et débours (FD)" ;
            this.chkCatProdFD.UseVisualStyleBackColor = true ;
            // 
            // cmdSelectAllCatProd
            // 
            this.cmdSelectAllCatProd.Location = new global::System.Drawing.Point(447, 43) ;
            this.cmdSelectAllCatProd.Name = "cmdSelectAllCatProd" ;
            this.cmdSelectAllCatProd.Size = new global::System.Drawing.Size(115, 29) ;
            this.cmdSelectAllCatProd.TabIndex = 9 ;
            this.cmdSelectAllCatProd.Text = "Tout désélectionner" ;
            this.cmdSelectAllCatProd.UseVisualStyleBackColor = true ;
            // 
            // chkCatProdTP
            // 
            this.chkCatProdTP.AutoSize = true ;
            this.chkCatProdTP.Checked = true ;
            this.chkCatProdTP.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkCatProdTP.Location = new global::System.Drawing.Point(16, 38) ;
            this.chkCatProdTP.Name = "chkCatProdTP" ;
            this.chkCatProdTP.Size = new global::System.Drawing.Size(81, 17) ;
            this.chkCatProdTP.TabIndex = 1 ;
            this.chkCatProdTP.Text = "Temps (TP)" ;
            this.chkCatProdTP.UseVisualStyleBackColor = true ;
            // 
            // chkCatProdFOAC
            // 
            this.chkCatProdFOAC.AutoSize = true ;
            this.chkCatProdFOAC.Checked = true ;
            this.chkCatProdFOAC.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkCatProdFOAC.Location = new global::System.Drawing.Point(252, 58) ;
            this.chkCatProdFOAC.Name = "chkCatProdFOAC" ;
            this.chkCatProdFOAC.Size = new global::System.Drawing.Size(147, 17) ;
            this.chkCatProdFOAC.TabIndex = 7 ;
            this.chkCatProdFOAC.Text = "Forfait par activité (FOAC)" ;
            this.chkCatProdFOAC.UseVisualStyleBackColor = true ;
            // 
            // chkCatProdBU
            // 
            this.chkCatProdBU.AutoSize = true ;
            this.chkCatProdBU.Checked = true ;
            this.chkCatProdBU.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkCatProdBU.Location = new global::System.Drawing.Point(16, 58) ;
            this.chkCatProdBU.Name = "chkCatProdBU" ;
            this.chkCatProdBU.Size = new global::System.Drawing.Size(180, 17) ;
            this.chkCatProdBU.TabIndex = 2 ;
            this.chkCatProdBU.Text = "Lignes \"bulletins de salaire\" (BU)" ;
            this.chkCatProdBU.UseVisualStyleBackColor = true ;
            // 
            // chkCatProdFAE
            // 
            this.chkCatProdFAE.AutoSize = true ;
            this.chkCatProdFAE.Checked = true ;
            this.chkCatProdFAE.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkCatProdFAE.Location = new global::System.Drawing.Point(252, 78) ;
            this.chkCatProdFAE.Name = "chkCatProdFAE" ;
            this.chkCatProdFAE.Size = new global::System.Drawing.Size(136, 17) ;
            this.chkCatProdFAE.TabIndex = 8 ;
            this.chkCatProdFAE.Text = "Factures à établir (FAE)" ;
            this.chkCatProdFAE.UseVisualStyleBackColor = true ;
            // 
            // chkCatProdLI
            // 
            this.chkCatProdLI.AutoSize = true ;
            this.chkCatProdLI.Checked = true ;
            this.chkCatProdLI.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkCatProdLI.Location = new global::System.Drawing.Point(16, 78) ;
            this.chkCatProdLI.Name = "chkCatProdLI" ;
            this.chkCatProdLI.Size = new global::System.Drawing.Size(185, 17) ;
            this.chkCatProdLI.TabIndex = 3 ;
            this.chkCatProdLI.Text = "Lignes \"écritures comptables\" (LI)" ;
            this.chkCatProdLI.UseVisualStyleBackColor = true ;
            // 
            // chkCatProdAN
            // 
            this.chkCatProdAN.AutoSize = true ;
            this.chkCatProdAN.Checked = true ;
            this.chkCatProdAN.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkCatProdAN.Location = new global::System.Drawing.Point(252, 39) ;
            this.chkCatProdAN.Name = "chkCatProdAN" ;
            this.chkCatProdAN.Size = new global::System.Drawing.Size(107, 17) ;
            this.chkCatProdAN.TabIndex = 6 ;
            this.chkCatProdAN.Text = "A nouveaux (AN)" ;
            this.chkCatProdAN.UseVisualStyleBackColor = true ;
            // 
            // chkCatProdFM
            // 
            this.chkCatProdFM.AutoSize = true ;
            this.chkCatProdFM.Checked = true ;
            this.chkCatProdFM.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkCatProdFM.Location = new global::System.Drawing.Point(16, 98) ;
            this.chkCatProdFM.Name = "chkCatProdFM" ;
            this.chkCatProdFM.Size = new global::System.Drawing.Size(124, 17) ;
            this.chkCatProdFM.TabIndex = 4 ;
            this.chkCatProdFM.Text = "Frais de mission (FM)" ;
            this.chkCatProdFM.UseVisualStyleBackColor = true ;
            // 
            // chkCatProdKM
            // 
            this.chkCatProdKM.AutoSize = true ;
            this.chkCatProdKM.Checked = true ;
            this.chkCatProdKM.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkCatProdKM.Location = new global::System.Drawing.Point(252, 18) ;
            this.chkCatProdKM.Name = "chkCatProdKM" ;
            this.chkCatProdKM.Size = new global::System.Drawing.Size(152, 17) ;
            this.chkCatProdKM.TabIndex = 5 ;
            this.chkCatProdKM.Text = "Frais de déplacement (KM)" ;
            this.chkCatProdKM.UseVisualStyleBackColor = true ;
            // 
            // tabPageLignesProductionII
            // 
            this.tabPageLignesProductionII.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpStatutLigneProdEnCours) ;
            this.tabPageLignesProductionII.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpLignesProductionRepriseAN) ;
            this.tabPageLignesProductionII.Location = new global::System.Drawing.Point(4,22) ;
            this.tabPageLignesProductionII.Name = "tabPageLignesProductionII" ;
            this.tabPageLignesProductionII.Padding = new global::System.Windows.Forms.Padding(3) ;
            this.tabPageLignesProductionII.Size = new global::System.Drawing.Size(653,547) ;
            this.tabPageLignesProductionII.TabIndex = 14 ;
            this.tabPageLignesProductionII.Text = "Lignes de production (II)" ;
            this.tabPageLignesProductionII.UseVisualStyleBackColor = true ;
            // 
            // grpStatutLigneProdEnCours
            // 
            this.grpStatutLigneProdEnCours.Controls.Add((global::System.Windows.Forms.Control)(object)this.cmdAideGrpStatutLigneProdEnCours) ;
            this.grpStatutLigneProdEnCours.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkStatLigProd01RepriseANSaisieTpsSimplifiee) ;
            this.grpStatutLigneProdEnCours.Controls.Add((global::System.Windows.Forms.Control)(object)this.cmdSelectStatutLigProdEnCours) ;
            this.grpStatutLigneProdEnCours.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkStatLigProd01RepriseANSaisieTPFMFD) ;
            this.grpStatutLigneProdEnCours.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkStatLigProd01RepriseANEnCoursFacturation) ;
            this.grpStatutLigneProdEnCours.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkStatLigProd01GestionEnCoursCoche) ;
            this.grpStatutLigneProdEnCours.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkStatLigProd01SaisieTPFMKMFD) ;
            this.grpStatutLigneProdEnCours.Location = new global::System.Drawing.Point(23,126) ;
            this.grpStatutLigneProdEnCours.Name = "grpStatutLigneProdEnCours" ;
            this.grpStatutLigneProdEnCours.Size = new global::System.Drawing.Size(573,124) ;
            this.grpStatutLigneProdEnCours.TabIndex = 1 ;
            this.grpStatutLigneProdEnCours.TabStop = false ;
            this.grpStatutLigneProdEnCours.Text = "Statut de la ligne de production : à nouveau et en-cours" ;
            // 
            // cmdAideGrpStatutLigneProdEnCours
            // 
            this.cmdAideGrpStatutLigneProdEnCours.Location = new global::System.Drawing.Point(533,16) ;
            this.cmdAideGrpStatutLigneProdEnCours.Name = "cmdAideGrpStatutLigneProdEnCours" ;
            this.cmdAideGrpStatutLigneProdEnCours.Size = new global::System.Drawing.Size(24,19) ;
            this.cmdAideGrpStatutLigneProdEnCours.TabIndex = 6 ;
            this.cmdAideGrpStatutLigneProdEnCours.Text = "?" ;
            this.cmdAideGrpStatutLigneProdEnCours.UseVisualStyleBackColor = true ;
            // 
            // chkStatLigProd01RepriseANSaisieTpsSimplifiee
            // 
            this.chkStatLigProd01RepriseANSaisieTpsSimplifiee.AutoSize = true ;
            this.chkStatLigProd01RepriseANSaisieTpsSimplifiee.Checked = true ;
            this.chkStatLigProd01RepriseANSaisieTpsSimplifiee.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkStatLigProd01RepriseANSaisieTpsSimplifiee.Location = new global::System.Drawing.Point(16,18) ;
            this.chkStatLigProd01RepriseANSaisieTpsSimplifiee.Name = "chkStatLigProd01RepriseANSaisieTpsSimplifiee" ;
            this.chkStatLigProd01RepriseANSaisieTpsSimplifiee.Size = new global::System.Drawing.Size(260,17) ;
            this.chkStatLigProd01RepriseANSaisieTpsSimplifiee.TabIndex = 0 ;
            this.chkStatLigProd01RepriseANSaisieTpsSimplifiee.Text = "Reprise d\'à nouveaux : saisie des temps simplifiée" ;
            this.chkStatLigProd01RepriseANSaisieTpsSimplifiee.UseVisualStyleBackColor = true ;
            // 
            // cmdSelectStatutLigProdEnCours
            // 
            this.cmdSelectStatutLigProdEnCours.Location = new global::System.Drawing.Point(442,78) ;
            this.cmdSelectStatutLigProdEnCours.Name = "cmdSelectStatutLigProdEnCours" ;
            this.cmdSelectStatutLigProdEnCours.Size = new global::System.Drawing.Size(115,29) ;
            this.cmdSelectStatutLigProdEnCours.TabIndex = 5 ;
            this.cmdSelectStatutLigProdEnCours.Text = "Tout désélectionner" ;
            this.cmdSelectStatutLigProdEnCours.UseVisualStyleBackColor = true ;
            // 
            // chkStatLigProd01RepriseANSaisieTPFMFD
            // 
            this.chkStatLigProd01RepriseANSaisieTPFMFD.AutoSize = true ;
            this.chkStatLigProd01RepriseANSaisieTPFMFD.Checked = true ;
            this.chkStatLigProd01RepriseANSaisieTPFMFD.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkStatLigProd01RepriseANSaisieTPFMFD.Location = new global::System.Drawing.Point(16,38) ;
            this.chkStatLigProd01RepriseANSaisieTPFMFD.Name = "chkStatLigProd01RepriseANSaisieTPFMFD" ;
            this.chkStatLigProd01RepriseANSaisieTPFMFD.Size = new global::System.Drawing.Size(416,17) ;
            this.chkStatLigProd01RepriseANSaisieTPFMFD.TabIndex = 1 ;
            this.chkStatLigProd01RepriseANSaisieTPFMFD.Text = "Reprise d\'à nouveaux : saisie des temps et des frais de missions ou frais et débours" ;
            this.chkStatLigProd01RepriseANSaisieTPFMFD.UseVisualStyleBackColor = true ;
            // 
            // chkStatLigProd01RepriseANEnCoursFacturation
            // 
            this.chkStatLigProd01RepriseANEnCoursFacturation.AutoSize = true ;
            this.chkStatLigProd01RepriseANEnCoursFacturation.Checked = true ;
            this.chkStatLigProd01RepriseANEnCoursFacturation.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkStatLigProd01RepriseANEnCoursFacturation.Location = new global::System.Drawing.Point(16,58) ;
            this.chkStatLigProd01RepriseANEnCoursFacturation.Name = "chkStatLigProd01RepriseANEnCoursFacturation" ;
            this.chkStatLigProd01RepriseANEnCoursFacturation.Size = new global::System.Drawing.Size(247,17) ;
            this.chkStatLigProd01RepriseANEnCoursFacturation.TabIndex = 2 ;
            this.chkStatLigProd01RepriseANEnCoursFacturation.Text = "Reprise d\'à nouveaux : en-cours de facturation" ;
            this.chkStatLigProd01RepriseANEnCoursFacturation.UseVisualStyleBackColor = true ;
            // 
            // chkStatLigProd01GestionEnCoursCoche
            // 
            this.chkStatLigProd01GestionEnCoursCoche.AutoSize = true ;
            this.chkStatLigProd01GestionEnCoursCoche.Checked = true ;
            this.chkStatLigProd01GestionEnCoursCoche.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkStatLigProd01GestionEnCoursCoche.Location = new global::System.Drawing.Point(16,78) ;
            this.chkStatLigProd01GestionEnCoursCoche.Name = "chkStatLigProd01GestionEnCoursCoche" ;
            this.chkStatLigProd01GestionEnCoursCoche.Size = new global::System.Drawing.Size(209,17) ;
            this.chkStatLigProd01GestionEnCoursCoche.TabIndex = 3 ;
            this.chkStatLigProd01GestionEnCoursCoche.Text = "Gestion des en-cours : en-cours coché" ;
            this.chkStatLigProd01GestionEnCoursCoche.UseVisualStyleBackColor = true ;
            // 
            // chkStatLigProd01SaisieTPFMKMFD
            // 
            this.chkStatLigProd01SaisieTPFMKMFD.AutoSize = true ;
            this.chkStatLigProd01SaisieTPFMKMFD.Checked = true ;
            this.chkStatLigProd01SaisieTPFMKMFD.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkStatLigProd01SaisieTPFMKMFD.Location = new global::System.Drawing.Point(16,98) ;
            this.chkStatLigProd01SaisieTPFMKMFD.Name = "chkStatLigProd01SaisieTPFMKMFD" ;
            this.chkStatLigProd01SaisieTPFMKMFD.Size = new global::System.Drawing.Size(212,17) ;
            this.chkStatLigProd01SaisieTPFMKMFD.TabIndex = 4 ;
            this.chkStatLigProd01SaisieTPFMKMFD.Text = "Saisie des temps et des frais et débours" ;
            this.chkStatLigProd01SaisieTPFMKMFD.UseVisualStyleBackColor = true ;
            // 
            // grpLignesProductionRepriseAN
            // 
            this.grpLignesProductionRepriseAN.Controls.Add((global::System.Windows.Forms.Control)(object)this.optLigProdRepriseANToutes) ;
            this.grpLignesProductionRepriseAN.Controls.Add((global::System.Windows.Forms.Control)(object)this.optLigProdRepriseANRepriseAN) ;
            this.grpLignesProductionRepriseAN.Controls.Add((global::System.Windows.Forms.Control)(object)this.optLigProdRepriseANHorsRepriseAN) ;
            this.grpLignesProductionRepriseAN.Location = new global::System.Drawing.Point(23,19) ;
            this.grpLignesProductionRepriseAN.Name = "grpLignesProductionRepriseAN" ;
            this.grpLignesProductionRepriseAN.Size = new global::System.Drawing.Size(311,92) ;
            this.grpLignesProductionRepriseAN.TabIndex = 0 ;
            this.grpLignesProductionRepriseAN.TabStop = false ;
            this.grpLignesProductionRepriseAN.Text = "Lignes de production :" ;
            // 
            // optLigProdRepriseANToutes
            // 
            this.optLigProdRepriseANToutes.AutoSize = true ;
            this.optLigProdRepriseANToutes.Checked = true ;
            this.optLigProdRepriseANToutes.Location = new global::System.Drawing.Point(11,65) ;
            this.optLigProdRepriseANToutes.Name = "optLigProdRepriseANToutes" ;
            this.optLigProdRepriseANToutes.Size = new global::System.Drawing.Size(286,17) ;
            this.optLigProdRepriseANToutes.TabIndex = 2 ;
            this.optLigProdRepriseANToutes.TabStop = true ;
            this.optLigProdRepriseANToutes.Text = "\"Hors reprise d\'à nouveaux\" et \"Reprise d\'à nouveaux\"" ;
            this.optLigProdRepriseANToutes.UseVisualStyleBackColor = true ;
            // 
            // optLigProdRepriseANRepriseAN
            // 
            this.optLigProdRepriseANRepriseAN.AutoSize = true ;
            this.optLigProdRepriseANRepriseAN.Location = new global::System.Drawing.Point(11,42) ;
            this.optLigProdRepriseANRepriseAN.Name = "optLigProdRepriseANRepriseAN" ;
            this.optLigProdRepriseANRepriseAN.Size = new global::System.Drawing.Size(128,17) ;
            this.optLigProdRepriseANRepriseAN.TabIndex = 1 ;
            this.optLigProdRepriseANRepriseAN.Text = "Reprise d\'à nouveaux" ;
            this.optLigProdRepriseANRepriseAN.UseVisualStyleBackColor = true ;
            // 
            // optLigProdRepriseANHorsRepriseAN
            // 
            this.optLigProdRepriseANHorsRepriseAN.AutoSize = true ;
            this.optLigProdRepriseANHorsRepriseAN.Location = new global::System.Drawing.Point(11,19) ;
            this.optLigProdRepriseANHorsRepriseAN.Name = "optLigProdRepriseANHorsRepriseAN" ;
            this.optLigProdRepriseANHorsRepriseAN.Size = new global::System.Drawing.Size(148,17) ;
            this.optLigProdRepriseANHorsRepriseAN.TabIndex = 0 ;
            this.optLigProdRepriseANHorsRepriseAN.Text = "Hors reprise d\'à nouveaux" ;
            this.optLigProdRepriseANHorsRepriseAN.UseVisualStyleBackColor = true ;
            // 
            // tabPageFacturesI
            // 
            this.tabPageFacturesI.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpFactFacturesAcompte) ;
            this.tabPageFacturesI.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpFactPrlvtHorsFact) ;
            this.tabPageFacturesI.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpFactFacturesProjet) ;
            this.tabPageFacturesI.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpCategoriesLignesFactures) ;
            this.tabPageFacturesI.Location = new global::System.Drawing.Point(4,22) ;
            this.tabPageFacturesI.Name = "tabPageFacturesI" ;
            this.tabPageFacturesI.Padding = new global::System.Windows.Forms.Padding(3) ;
            this.tabPageFacturesI.Size = new global::System.Drawing.Size(653,547) ;
            this.tabPageFacturesI.TabIndex = 5 ;
            this.tabPageFacturesI.Text = "Factures (I)" ;
            this.tabPageFacturesI.UseVisualStyleBackColor = true ;
            // 
            // grpFactFacturesAcompte
            // 
            this.grpFactFacturesAcompte.Controls.Add((global::System.Windows.Forms.Control)(object)this.optFactFacturesAcompteSans) ;
            this.grpFactFacturesAcompte.Controls.Add((global::System.Windows.Forms.Control)(object)this.optFactFacturesAcompteAvec) ;
            this.grpFactFacturesAcompte.Location = new global::System.Drawing.Point(410,267) ;
            this.grpFactFacturesAcompte.Name = "grpFactFacturesAcompte" ;
            this.grpFactFacturesAcompte.Size = new global::System.Drawing.Size(178,60) ;
            this.grpFactFacturesAcompte.TabIndex = 3 ;
            this.grpFactFacturesAcompte.TabStop = false ;
            this.grpFactFacturesAcompte.Text = "Factures d\'acompte" ;
            // 
            // optFactFacturesAcompteSans
            // 
            this.optFactFacturesAcompteSans.AutoSize = true ;
            this.optFactFacturesAcompteSans.Checked = true ;
            this.optFactFacturesAcompteSans.Location = new global::System.Drawing.Point(11,34) ;
            this.optFactFacturesAcompteSans.Name = "optFactFacturesAcompteSans" ;
            this.optFactFacturesAcompteSans.Size = new global::System.Drawing.Size(113,17) ;
            this.optFactFacturesAcompteSans.TabIndex = 1 ;
            this.optFactFacturesAcompteSans.TabStop = true ;
            this.optFactFacturesAcompteSans.Text = "Sans ces données" ;
            this.optFactFacturesAcompteSans.UseVisualStyleBackColor = true ;
            // 
            // optFactFacturesAcompteAvec
            // 
            this.optFactFacturesAcompteAvec.AutoSize = true ;
            this.optFactFacturesAcompteAvec.Location = new global::System.Drawing.Point(11,15) ;
            this.optFactFacturesAcompteAvec.Name = "optFactFacturesAcompteAvec" ;
            this.optFactFacturesAcompteAvec.Size = new global::System.Drawing.Size(114,17) ;
            this.optFactFacturesAcompteAvec.TabIndex = 0 ;
            this.optFactFacturesAcompteAvec.Text = "Avec ces données" ;
            this.optFactFacturesAcompteAvec.UseVisualStyleBackColor = true ;
            // 
            // grpFactPrlvtHorsFact
            // 
            this.grpFactPrlvtHorsFact.Controls.Add((global::System.Windows.Forms.Control)(object)this.optFactPrlvtHorsFactSans) ;
            this.grpFactPrlvtHorsFact.Controls.Add((global::System.Windows.Forms.Control)(object)this.optFactPrlvtHorsFactAvec) ;
            this.grpFactPrlvtHorsFact.Location = new global::System.Drawing.Point(410,107) ;
            this.grpFactPrlvtHorsFact.Name = "grpFactPrlvtHorsFact" ;
            this.grpFactPrlvtHorsFact.Size = new global::System.Drawing.Size(178,61) ;
            this.grpFactPrlvtHorsFact.TabIndex = 1 ;
            this.grpFactPrlvtHorsFact.TabStop = false ;
            this.grpFactPrlvtHorsFact.Text = "Prélèvements hors facture" ;
            // 
            // optFactPrlvtHorsFactSans
            // 
            this.optFactPrlvtHorsFactSans.AutoSize = true ;
            this.optFactPrlvtHorsFactSans.Checked = true ;
            this.optFactPrlvtHorsFactSans.Location = new global::System.Drawing.Point(11,34) ;
            this.optFactPrlvtHorsFactSans.Name = "optFactPrlvtHorsFactSans" ;
            this.optFactPrlvtHorsFactSans.Size = new global::System.Drawing.Size(113,17) ;
            this.optFactPrlvtHorsFactSans.TabIndex = 1 ;
            this.optFactPrlvtHorsFactSans.TabStop = true ;
            this.optFactPrlvtHorsFactSans.Text = "Sans ces données" ;
            this.optFactPrlvtHorsFactSans.UseVisualStyleBackColor = true ;
            // 
            // optFactPrlvtHorsFactAvec
            // 
            this.optFactPrlvtHorsFactAvec.AutoSize = true ;
            this.optFactPrlvtHorsFactAvec.Location = new global::System.Drawing.Point(11,15) ;
            this.optFactPrlvtHorsFactAvec.Name = "optFactPrlvtHorsFactAvec" ;
            this.optFactPrlvtHorsFactAvec.Size = new global::System.Drawing.Size(114,17) ;
            this.optFactPrlvtHorsFactAvec.TabIndex = 0 ;
            this.optFactPrlvtHorsFactAvec.Text = "Avec ces données" ;
            this.optFactPrlvtHorsFactAvec.UseVisualStyleBackColor = true ;
            // 
            // grpFactFacturesProjet
            // 
            this.grpFactFacturesProjet.Controls.Add((global::System.Windows.Forms.Control)(object)this.optFactFacturesProjetSans) ;
            this.grpFactFacturesProjet.Controls.Add((global::System.Windows.Forms.Control)(object)this.optFactFacturesProjetAvec) ;
            this.grpFactFacturesProjet.Location = new global::System.Drawing.Point(410,181) ;
            this.grpFactFacturesProjet.Name = "grpFactFacturesProjet" ;
            this.grpFactFacturesProjet.Size = new global::System.Drawing.Size(178,60) ;
            this.grpFactFacturesProjet.TabIndex = 2 ;
            this.grpFactFacturesProjet.TabStop = false ;
            this.grpFactFacturesProjet.Text = "Factures projet" ;
            // 
            // optFactFacturesProjetSans
            // 
            this.optFactFacturesProjetSans.AutoSize = true ;
            this.optFactFacturesProjetSans.Checked = true ;
            this.optFactFacturesProjetSans.Location = new global::System.Drawing.Point(11,34) ;
            this.optFactFacturesProjetSans.Name = "optFactFacturesProjetSans" ;
            this.optFactFacturesProjetSans.Size = new global::System.Drawing.Size(113,17) ;
            this.optFactFacturesProjetSans.TabIndex = 1 ;
            this.optFactFacturesProjetSans.TabStop = true ;
            this.optFactFacturesProjetSans.Text = "Sans ces données" ;
            this.optFactFacturesProjetSans.UseVisualStyleBackColor = true ;
            // 
            // optFactFacturesProjetAvec
            // 
            this.optFactFacturesProjetAvec.AutoSize = true ;
            this.optFactFacturesProjetAvec.Location = new global::System.Drawing.Point(11,15) ;
            this.optFactFacturesProjetAvec.Name = "optFactFacturesProjetAvec" ;
            this.optFactFacturesProjetAvec.Size = new global::System.Drawing.Size(114,17) ;
            this.optFactFacturesProjetAvec.TabIndex = 0 ;
            this.optFactFacturesProjetAvec.Text = "Avec ces données" ;
            this.optFactFacturesProjetAvec.UseVisualStyleBackColor = true ;
            // 
            // grpCategoriesLignesFactures
            // 
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatRALI) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatRABU) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatACLI) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatACBU) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.cmdSelectAllCatFactures) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatEXTP) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatEXFOAC) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatRF) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatRC) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatPR) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatRA) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatFO) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatAC) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatTP) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatFD) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatRAFO) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatACFO) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatCO) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatAN) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatFOAC) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatFM) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatBU) ;
            this.grpCategoriesLignesFactures.Controls.Add((global::System.Windows.Forms.Control)(object)this.chkSelFactCatLI) ;
            this.grpCategoriesLignesFactures.Location = new global::System.Drawing.Point(16,18) ;
            this.grpCategoriesLignesFactures.Name = "grpCategoriesLignesFactures" ;
            this.grpCategoriesLignesFactures.Size = new global::System.Drawing.Size(366,432) ;
            this.grpCategoriesLignesFactures.TabIndex = 0 ;
            this.grpCategoriesLignesFactures.TabStop = false ;
            this.grpCategoriesLignesFactures.Text = "Catégories des lignes de factures" ;
            // 
            // chkSelFactCatRALI
            // 
            this.chkSelFactCatRALI.AutoSize = true ;
            this.chkSelFactCatRALI.Checked = true ;
            this.chkSelFactCatRALI.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatRALI.Location = new global::System.Drawing.Point(24,397) ;
            this.chkSelFactCatRALI.Name = "chkSelFactCatRALI" ;
            this.chkSelFactCatRALI.Size = new global::System.Drawing.Size(201,17) ;
            this.chkSelFactCatRALI.TabIndex = 44 ;
            this.chkSelFactCatRALI.Text = "Régularisation acomptes ACLI - RALI" ;
            this.chkSelFactCatRALI.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatRABU
            // 
            this.chkSelFactCatRABU.AutoSize = true ;
            this.chkSelFactCatRABU.Checked = true ;
            this.chkSelFactCatRABU.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatRABU.Location = new global::System.Drawing.Point(24,379) ;
            this.chkSelFactCatRABU.Name = "chkSelFactCatRABU" ;
            this.chkSelFactCatRABU.Size = new global::System.Drawing.Size(213,17) ;
            this.chkSelFactCatRABU.TabIndex = 43 ;
            this.chkSelFactCatRABU.Text = "Régularisation acomptes ACBU - RABU" ;
            this.chkSelFactCatRABU.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatACLI
            // 
            this.chkSelFactCatACLI.AutoSize = true ;
            this.chkSelFactCatACLI.Checked = true ;
            this.chkSelFactCatACLI.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatACLI.Location = new global::System.Drawing.Point(24,361) ;
            this.chkSelFactCatACLI.Name = "chkSelFactCatACLI" ;
            this.chkSelFactCatACLI.Size = new global::System.Drawing.Size(201,17) ;
            this.chkSelFactCatACLI.TabIndex = 42 ;
            this.chkSelFactCatACLI.Text = "Acompte saisie informatique LI - ACLI" ;
            this.chkSelFactCatACLI.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatACBU
            // 
            this.chkSelFactCatACBU.AutoSize = true ;
            this.chkSelFactCatACBU.Checked = true ;
            this.chkSelFactCatACBU.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatACBU.Location = new global::System.Drawing.Point(24,343) ;
            this.chkSelFactCatACBU.Name = "chkSelFactCatACBU" ;
            this.chkSelFactCatACBU.Size = new global::System.Drawing.Size(218,17) ;
            this.chkSelFactCatACBU.TabIndex = 41 ;
            this.chkSelFactCatACBU.Text = "Acompte bulletins de salaires BU - ACBU" ;
            this.chkSelFactCatACBU.UseVisualStyleBackColor = true ;
            // 
            // cmdSelectAllCatFactures
            // 
            this.cmdSelectAllCatFactures.Location = new global::System.Drawing.Point(238,181) ;
            this.cmdSelectAllCatFactures.Name = "cmdSelectAllCatFactures" ;
            this.cmdSelectAllCatFactures.Size = new global::System.Drawing.Size(115,29) ;
            this.cmdSelectAllCatFactures.TabIndex = 45 ;
            this.cmdSelectAllCatFactures.Text = "Tout désélectionner" ;
            this.cmdSelectAllCatFactures.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatEXTP
            // 
            this.chkSelFactCatEXTP.AutoSize = true ;
            this.chkSelFactCatEXTP.Checked = true ;
            this.chkSelFactCatEXTP.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatEXTP.Location = new global::System.Drawing.Point(24,325) ;
            this.chkSelFactCatEXTP.Name = "chkSelFactCatEXTP" ;
            this.chkSelFactCatEXTP.Size = new global::System.Drawing.Size(187,17) ;
            this.chkSelFactCatEXTP.TabIndex = 40 ;
            this.chkSelFactCatEXTP.Text = "Temps passés non prévus - EXTP" ;
            this.chkSelFactCatEXTP.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatEXFOAC
            // 
            this.chkSelFactCatEXFOAC.AutoSize = true ;
            this.chkSelFactCatEXFOAC.Checked = true ;
            this.chkSelFactCatEXFOAC.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatEXFOAC.Location = new global::System.Drawing.Point(24,307) ;
            this.chkSelFactCatEXFOAC.Name = "chkSelFactCatEXFOAC" ;
            this.chkSelFactCatEXFOAC.Size = new global::System.Drawing.Size(212,17) ;
            this.chkSelFactCatEXFOAC.TabIndex = 39 ;
            this.chkSelFactCatEXFOAC.Text = "Forfait par activité non prévu - EXFOAC" ;
            this.chkSelFactCatEXFOAC.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatRF
            // 
            this.chkSelFactCatRF.AutoSize = true ;
            this.chkSelFactCatRF.Checked = true ;
            this.chkSelFactCatRF.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatRF.Location = new global::System.Drawing.Point(24,289) ;
            this.chkSelFactCatRF.Name = "chkSelFactCatRF" ;
            this.chkSelFactCatRF.Size = new global::System.Drawing.Size(133,17) ;
            this.chkSelFactCatRF.TabIndex = 38 ;
            this.chkSelFactCatRF.Text = "Remise financière - RF" ;
            this.chkSelFactCatRF.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatRC
            // 
            this.chkSelFactCatRC.AutoSize = true ;
            this.chkSelFactCatRC.Checked = true ;
            this.chkSelFactCatRC.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatRC.Location = new global::System.Drawing.Point(24,271) ;
            this.chkSelFactCatRC.Name = "chkSelFactCatRC" ;
            this.chkSelFactCatRC.Size = new global::System.Drawing.Size(147,17) ;
            this.chkSelFactCatRC.TabIndex = 37 ;
            this.chkSelFactCatRC.Text = "Remise commerciale - RC" ;
            this.chkSelFactCatRC.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatPR
            // 
            this.chkSelFactCatPR.AutoSize = true ;
            this.chkSelFactCatPR.Checked = true ;
            this.chkSelFactCatPR.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatPR.Location = new global::System.Drawing.Point(24,253) ;
            this.chkSelFactCatPR.Name = "chkSelFactCatPR" ;
            this.chkSelFactCatPR.Size = new global::System.Drawing.Size(175,17) ;
            this.chkSelFactCatPR.TabIndex = 36 ;
            this.chkSelFactCatPR.Text = "Prélèvements sans facture - PR" ;
            this.chkSelFactCatPR.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatRA
            // 
            this.chkSelFactCatRA.AutoSize = true ;
            this.chkSelFactCatRA.Checked = true ;
            this.chkSelFactCatRA.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatRA.Location = new global::System.Drawing.Point(24,163) ;
            this.chkSelFactCatRA.Name = "chkSelFactCatRA" ;
            this.chkSelFactCatRA.Size = new global::System.Drawing.Size(166,17) ;
            this.chkSelFactCatRA.TabIndex = 31 ;
            this.chkSelFactCatRA.Text = "Régularisation acomptes - RA" ;
            this.chkSelFactCatRA.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatFO
            // 
            this.chkSelFactCatFO.AutoSize = true ;
            this.chkSelFactCatFO.Checked = true ;
            this.chkSelFactCatFO.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatFO.Location = new global::System.Drawing.Point(24,235) ;
            this.chkSelFactCatFO.Name = "chkSelFactCatFO" ;
            this.chkSelFactCatFO.Size = new global::System.Drawing.Size(78,17) ;
            this.chkSelFactCatFO.TabIndex = 35 ;
            this.chkSelFactCatFO.Text = "Forfait - FO" ;
            this.chkSelFactCatFO.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatAC
            // 
            this.chkSelFactCatAC.AutoSize = true ;
            this.chkSelFactCatAC.Checked = true ;
            this.chkSelFactCatAC.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatAC.Location = new global::System.Drawing.Point(24,217) ;
            this.chkSelFactCatAC.Name = "chkSelFactCatAC" ;
            this.chkSelFactCatAC.Size = new global::System.Drawing.Size(91,17) ;
            this.chkSelFactCatAC.TabIndex = 34 ;
            this.chkSelFactCatAC.Text = "Acompte - AC" ;
            this.chkSelFactCatAC.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatTP
            // 
            this.chkSelFactCatTP.AutoSize = true ;
            this.chkSelFactCatTP.Checked = true ;
            this.chkSelFactCatTP.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatTP.Location = new global::System.Drawing.Point(24,109) ;
            this.chkSelFactCatTP.Name = "chkSelFactCatTP" ;
            this.chkSelFactCatTP.Size = new global::System.Drawing.Size(117,17) ;
            this.chkSelFactCatTP.TabIndex = 28 ;
            this.chkSelFactCatTP.Text = "Temps passés - TP" ;
            this.chkSelFactCatTP.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatFD
            // 
            this.chkSelFactCatFD.AutoSize = true ;
            this.chkSelFactCatFD.Checked = true ;
            this.chkSelFactCatFD.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatFD.Location = new global::System.Drawing.Point(24,127) ;
            this.chkSelFactCatFD.Name = "chkSelFactCatFD" ;
            this.chkSelFactCatFD.Size = new global::System.Drawing.Size(124,17) ;
            this.chkSelFactCatFD.TabIndex = 29 ;
            this.chkSelFactCatFD.Text = "Frais et débours - FD" ;
            this.chkSelFactCatFD.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatRAFO
            // 
            this.chkSelFactCatRAFO.AutoSize = true ;
            this.chkSelFactCatRAFO.Checked = true ;
            this.chkSelFactCatRAFO.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatRAFO.Location = new global::System.Drawing.Point(24,145) ;
            this.chkSelFactCatRAFO.Name = "chkSelFactCatRAFO" ;
            this.chkSelFactCatRAFO.Size = new global::System.Drawing.Size(180,17) ;
            this.chkSelFactCatRAFO.TabIndex = 30 ;
            this.chkSelFactCatRAFO.Text = "Régularisation acomptes - RAFO" ;
            this.chkSelFactCatRAFO.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatACFO
            // 
            this.chkSelFactCatACFO.AutoSize = true ;
            this.chkSelFactCatACFO.Checked = true ;
            this.chkSelFactCatACFO.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatACFO.Location = new global::System.Drawing.Point(24,199) ;
            this.chkSelFactCatACFO.Name = "chkSelFactCatACFO" ;
            this.chkSelFactCatACFO.Size = new global::System.Drawing.Size(105,17) ;
            this.chkSelFactCatACFO.TabIndex = 33 ;
            this.chkSelFactCatACFO.Text = "Acompte - ACFO" ;
            this.chkSelFactCatACFO.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatCO
            // 
            this.chkSelFactCatCO.AutoSize = true ;
            this.chkSelFactCatCO.Checked = true ;
            this.chkSelFactCatCO.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatCO.Location = new global::System.Drawing.Point(24,181) ;
            this.chkSelFactCatCO.Name = "chkSelFactCatCO" ;
            this.chkSelFactCatCO.Size = new global::System.Drawing.Size(154,17) ;
            this.chkSelFactCatCO.TabIndex = 32 ;
            this.chkSelFactCatCO.Text = "Frais complémentaires - CO" ;
            this.chkSelFactCatCO.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatAN
            // 
            this.chkSelFactCatAN.AutoSize = true ;
            this.chkSelFactCatAN.Checked = true ;
            this.chkSelFactCatAN.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatAN.Location = new global::System.Drawing.Point(24,19) ;
            this.chkSelFactCatAN.Name = "chkSelFactCatAN" ;
            this.chkSelFactCatAN.Size = new global::System.Drawing.Size(107,17) ;
            this.chkSelFactCatAN.TabIndex = 23 ;
            this.chkSelFactCatAN.Text = "A nouveaux - AN" ;
            this.chkSelFactCatAN.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatFOAC
            // 
            this.chkSelFactCatFOAC.AutoSize = true ;
            this.chkSelFactCatFOAC.Checked = true ;
            this.chkSelFactCatFOAC.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatFOAC.Location = new global::System.Drawing.Point(24,37) ;
            this.chkSelFactCatFOAC.Name = "chkSelFactCatFOAC" ;
            this.chkSelFactCatFOAC.Size = new global::System.Drawing.Size(147,17) ;
            this.chkSelFactCatFOAC.TabIndex = 24 ;
            this.chkSelFactCatFOAC.Text = "Forfait par activité - FOAC" ;
            this.chkSelFactCatFOAC.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatFM
            // 
            this.chkSelFactCatFM.AutoSize = true ;
            this.chkSelFactCatFM.Checked = true ;
            this.chkSelFactCatFM.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatFM.Location = new global::System.Drawing.Point(24,55) ;
            this.chkSelFactCatFM.Name = "chkSelFactCatFM" ;
            this.chkSelFactCatFM.Size = new global::System.Drawing.Size(129,17) ;
            this.chkSelFactCatFM.TabIndex = 25 ;
            this.chkSelFactCatFM.Text = "Frais de missions - FM" ;
            this.chkSelFactCatFM.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatBU
            // 
            this.chkSelFactCatBU.AutoSize = true ;
            this.chkSelFactCatBU.Checked = true ;
            this.chkSelFactCatBU.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatBU.Location = new global::System.Drawing.Point(24,91) ;
            this.chkSelFactCatBU.Name = "chkSelFactCatBU" ;
            this.chkSelFactCatBU.Size = new global::System.Drawing.Size(142,17) ;
            this.chkSelFactCatBU.TabIndex = 27 ;
            this.chkSelFactCatBU.Text = "Bulletins de salaires - BU" ;
            this.chkSelFactCatBU.UseVisualStyleBackColor = true ;
            // 
            // chkSelFactCatLI
            // 
            this.chkSelFactCatLI.AutoSize = true ;
            this.chkSelFactCatLI.Checked = true ;
            this.chkSelFactCatLI.CheckState = global::System.Windows.Forms.CheckState.Checked ;
            this.chkSelFactCatLI.Location = new global::System.Drawing.Point(24,73) ;
            this.chkSelFactCatLI.Name = "chkSelFactCatLI" ;
            this.chkSelFactCatLI.Size = new global::System.Drawing.Size(132,17) ;
            this.chkSelFactCatLI.TabIndex = 26 ;
            this.chkSelFactCatLI.Text = "Saisie informatique - LI" ;
            this.chkSelFactCatLI.UseVisualStyleBackColor = true ;
            // 
            // tabPageFacturesII
            // 
            this.tabPageFacturesII.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpFactureEtatTrieSelon) ;
            this.tabPageFacturesII.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpFacturesRepriseAN) ;
            this.tabPageFacturesII.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpFactDateEcheance) ;
            this.tabPageFacturesII.Controls.Add((global::System.Windows.Forms.Control)(object)this.dbcFactModeReglement) ;
            this.tabPageFacturesII.Controls.Add((global::System.Windows.Forms.Control)(object)this.Label11) ;
            this.tabPageFacturesII.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpFactFactures) ;
            this.tabPageFacturesII.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpFactFacturesImprimees) ;
            this.tabPageFacturesII.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpFactFacturesComptabilisees) ;
            this.tabPageFacturesII.Controls.Add((global::System.Windows.Forms.Control)(object)this.grpFactVerrFacturePHF) ;
            this.tabPageFacturesII.Location = new global::System.Drawing.Point(4,22) ;
            this.tabPageFacturesII.Name = "tabPageFacturesII" ;
            this.tabPageFacturesII.Padding = new global::System.Windows.Forms.Padding(3) ;
            this.tabPageFacturesII.Size = new global::System.Drawing.Size(653,547) ;
            this.tabPageFacturesII.TabIndex = 15 ;
            this.tabPageFacturesII.Text = "Factures (II)" ;
            this.tabPageFacturesII.UseVisualStyleBackColor = true ;
            // 
            // grpFactureEtatTrieSelon
            // 
            this.grpFactureEtatTrieSelon.Controls.Add((global::System.Windows.Forms.Control)(object)this.optFactureEtatTrieSelonNoCompteClientFacture) ;
            this.grpFactureEtatTrieSelon.Controls.Add((global::System.Windows.Forms.Control)(object)this.optFactureEtatTrieSelonDateFacture) ;
            this.grpFactureEtatTrieSelon.Controls.Add((global::System.Windows.Forms.Control)(object)this.optFactureEtatTrieSelonNoFacture) ;
            this.grpFactureEtatTrieSelon.Controls.Add((global::System.Windows.Forms.Control)(object)this.optFactureEtatTrieSelonNomDossier) ;
            this.grpFactureEtatTrieSelon.Controls.Add((global::System.Windows.Forms.Control)(object)this.optFactureEtatTrieSelonCodeDossier) ;
            this.grpFactureEtatTrieSelon.Location = new global::System.Drawing.Point(28,320) ;
            this.grpFactureEtatTrieSelon.Name = "grpFactureEtatTrieSelon" ;
            this.grpFactureEtatTrieSelon.Size = new global::System.Drawing.Size(214,140) ;
            this.grpFactureEtatTrieSelon.TabIndex = 8 ;
            this.grpFactureEtatTrieSelon.TabStop = false ;
            this.grpFactureEtatTrieSelon.Text = "Etat trié selon" ;
            // 
            // optFactureEtatTrieSelonNoCompteClientFacture
            // 
            this.optFactureEtatTrieSelonNoCompteClientFacture.AutoSize = true ;
            this.optFactureEtatTrieSelonNoCompteClientFacture.Location = new global::System.Drawing.Point(11,111) ;
            this.optFactureEtatTrieSelonNoCompteClientFacture.Name = "optFactureEtatTrieSelonNoCompteClientFacture" ;
            this.optFactureEtatTrieSelonNoCompteClientFacture.Size = new global::System.Drawing.Size(156,17) ;
            this.optFactureEtatTrieSelonNoCompteClientFacture.TabIndex = 4 ;
            this.optFactureEtatTrieSelonNoCompteClientFacture.Text = "No de compte client facture" ;
            this.optFactureEtatTrieSelonNoCompteClientFacture.UseVisualStyleBackColor = true ;
            // 
            // optFactureEtatTrieSelonDateFacture
            // 
            this.optFactureEtatTrieSelonDateFacture.AutoSize = true ;
            this.optFactureEtatTrieSelonDateFacture.Location = new global::System.Drawing.Point(11,88) ;
            this.optFactureEtatTrieSelonDateFacture.Name = "optFactureEtatTrieSelonDateFacture" ;
            this.optFactureEtatTrieSelonDateFacture.Size = new global::System.Drawing.Size(99,17) ;
            this.optFactureEtatTrieSelonDateFacture.TabIndex = 3 ;
            this.optFactureEtatTrieSelonDateFacture.Text = "Date de facture" ;
            this.optFactureEtatTrieSelonDateFacture.UseVisualStyleBackColor = true ;
            // 
            // optFactureEtatTrieSelonNoFacture
            // 
            this.optFactureEtatTrieSelonNoFacture.AutoSize = true ;
            this.optFactureEtatTrieSelonNoFacture.Location = new global::System.Drawing.Point(11,65) ;
            this.optFactureEtatTrieSelonNoFacture.Name = "optFactureEtatTrieSelonNoFacture" ;
            this.optFactureEtatTrieSelonNoFacture.Size = new global::System.Drawing.Size(113,17) ;
            this.optFactureEtatTrieSelonNoFacture.TabIndex = 2 ;
            this.optFactureEtatTrieSelonNoFacture.Text = "Numéro de facture" ;
            this.optFactureEtatTrieSelonNoFacture.UseVisualStyleBackColor = true ;
            // 
            // optFactureEtatTrieSelonNomDossier
            // 
            this.optFactureEtatTrieSelonNomDossier.AutoSize = true ;
            this.optFactureEtatTrieSelonNomDossier.Location = new global::System.Drawing.Point(11,42) ;
            this.optFactureEtatTrieSelonNomDossier.Name = "optFactureEtatTrieSelonNomDossier" ;
            this.optFactureEtatTrieSelonNomDossier.Size = new global::System.Drawing.Size(83,17) ;
            this.optFactureEtatTrieSelonNomDossier.TabIndex = 1 ;
            this.optFactureEtatTrieSelonNomDossier.Text = "Nom dossier" ;
        }
    }
}
