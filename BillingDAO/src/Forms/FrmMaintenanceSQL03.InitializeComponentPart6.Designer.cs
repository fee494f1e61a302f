namespace BillingDAO.Forms
{
	public partial class FrmMaintenanceSQL03 : System.Windows.Forms.Form
	{
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponentPart6()
		{
			txtFacCodeEntite.Size = new System.Drawing.Size(150, 20);
			txtFacCodeEntite.TabIndex = 1;
			//
			//Label72
			//
			Label72.AutoSize = true;
			Label72.Location = new System.Drawing.Point(9, 9);
			Label72.Name = "Label72";
			Label72.Size = new System.Drawing.Size(61, 13);
			Label72.TabIndex = 0;
			Label72.Text = "Code entité";
			//
			//TabPageEntFactReglement
			//
			TabPageEntFactReglement.Controls.Add(Label167);
			TabPageEntFactReglement.Controls.Add(dbcInformationsBancairesMission);
			TabPageEntFactReglement.Controls.Add(Panel30);
			TabPageEntFactReglement.Controls.Add(Panel31);
			TabPageEntFactReglement.Controls.Add(dbcDelaiReglement);
			TabPageEntFactReglement.Controls.Add(dbcModeReglement);
			TabPageEntFactReglement.Controls.Add(Label164);
			TabPageEntFactReglement.Controls.Add(Label165);
			TabPageEntFactReglement.Controls.Add(Label73);
			TabPageEntFactReglement.Controls.Add(txtFacDateEcheance);
			TabPageEntFactReglement.Location = new System.Drawing.Point(4, 22);
			TabPageEntFactReglement.Name = "TabPageEntFactReglement";
			TabPageEntFactReglement.Padding = new System.Windows.Forms.Padding(3);
			TabPageEntFactReglement.Size = new System.Drawing.Size(896, 414);
			TabPageEntFactReglement.TabIndex = 1;
			TabPageEntFactReglement.Text = "Règlement";
			TabPageEntFactReglement.UseVisualStyleBackColor = true;
			//
			//Label167
			//
			Label167.AutoSize = true;
			Label167.Location = new System.Drawing.Point(36, 385);
			Label167.Name = "Label167";
			Label167.Size = new System.Drawing.Size(175, 13);
			Label167.TabIndex = 10;
			Label167.Text = "Informations bancaires de la facture";
			//
			//dbcInformationsBancairesMission
			//
			dbcInformationsBancairesMission.FormattingEnabled = true;
			dbcInformationsBancairesMission.Location = new System.Drawing.Point(265, 382);
			dbcInformationsBancairesMission.Name = "dbcInformationsBancairesMission";
			dbcInformationsBancairesMission.Size = new System.Drawing.Size(257, 21);
			dbcInformationsBancairesMission.TabIndex = 11;
			//
			//Panel30
			//
			Panel30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Panel30.Controls.Add(txtNombreEcheances);
			Panel30.Controls.Add(Label158);
			Panel30.Controls.Add(txtSemainesJoursIntervalle);
			Panel30.Controls.Add(Label159);
			Panel30.Controls.Add(dbcTypeEcheance);
			Panel30.Controls.Add(Label160);
			Panel30.Location = new System.Drawing.Point(29, 290);
			Panel30.Name = "Panel30";
			Panel30.Size = new System.Drawing.Size(640, 78);
			Panel30.TabIndex = 9;
			//
			//txtNombreEcheances
			//
			txtNombreEcheances.Location = new System.Drawing.Point(153, 46);
			txtNombreEcheances.Mask = "99";
			txtNombreEcheances.Name = "txtNombreEcheances";
			txtNombreEcheances.Size = new System.Drawing.Size(44, 20);
			txtNombreEcheances.TabIndex = 5;
			//
			//Label158
			//
			Label158.BackColor = System.Drawing.SystemColors.Control;
			Label158.Cursor = System.Windows.Forms.Cursors.Default;
			Label158.ForeColor = System.Drawing.SystemColors.ControlText;
			Label158.Location = new System.Drawing.Point(8, 46);
			Label158.Name = "Label158";
			Label158.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label158.Size = new System.Drawing.Size(131, 20);
			Label158.TabIndex = 4;
			Label158.Text = "Nombre d'échéances";
			//
			//txtSemainesJoursIntervalle
			//
			txtSemainesJoursIntervalle.Location = new System.Drawing.Point(583, 13);
			txtSemainesJoursIntervalle.Mask = "99";
			txtSemainesJoursIntervalle.Name = "txtSemainesJoursIntervalle";
			txtSemainesJoursIntervalle.Size = new System.Drawing.Size(28, 20);
			txtSemainesJoursIntervalle.TabIndex = 3;
			//
			//Label159
			//
			Label159.BackColor = System.Drawing.SystemColors.Control;
			Label159.Cursor = System.Windows.Forms.Cursors.Default;
			Label159.ForeColor = System.Drawing.SystemColors.ControlText;
			Label159.Location = new System.Drawing.Point(398, 14);
			Label159.Name = "Label159";
			Label159.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label159.Size = new System.Drawing.Size(179, 20);
			Label159.TabIndex = 2;
			Label159.Text = "Semaines / jours d'intervalle  (**)";
			//
			//dbcTypeEcheance
			//
			dbcTypeEcheance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			dbcTypeEcheance.FormattingEnabled = true;
			dbcTypeEcheance.Location = new System.Drawing.Point(153, 13);
			dbcTypeEcheance.Name = "dbcTypeEcheance";
			dbcTypeEcheance.Size = new System.Drawing.Size(204, 21);
			dbcTypeEcheance.TabIndex = 1;
			//
			//Label160
			//
			Label160.BackColor = System.Drawing.SystemColors.Control;
			Label160.Cursor = System.Windows.Forms.Cursors.Default;
			Label160.ForeColor = System.Drawing.SystemColors.ControlText;
			Label160.Location = new System.Drawing.Point(8, 14);
			Label160.Name = "Label160";
			Label160.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label160.Size = new System.Drawing.Size(135, 20);
			Label160.TabIndex = 0;
			Label160.Text = "Type d'échéance (**)";
			//
			//Panel31
			//
			Panel31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Panel31.Controls.Add(txtJourDateReglement);
			Panel31.Controls.Add(Label163);
			Panel31.Controls.Add(grpImpressionFactures);
			Panel31.Location = new System.Drawing.Point(28, 91);
			Panel31.Name = "Panel31";
			Panel31.Size = new System.Drawing.Size(641, 193);
			Panel31.TabIndex = 8;
			//
			//txtJourDateReglement
			//
			txtJourDateReglement.Location = new System.Drawing.Point(269, 73);
			txtJourDateReglement.Mask = "99";
			txtJourDateReglement.Name = "txtJourDateReglement";
			txtJourDateReglement.Size = new System.Drawing.Size(28, 20);
			txtJourDateReglement.TabIndex = 2;
			//
			//Label163
			//
			Label163.BackColor = System.Drawing.SystemColors.Control;
			Label163.Cursor = System.Windows.Forms.Cursors.Default;
			Label163.ForeColor = System.Drawing.SystemColors.ControlText;
			Label163.Location = new System.Drawing.Point(220, 73);
			Label163.Name = "Label163";
			Label163.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label163.Size = new System.Drawing.Size(43, 20);
			Label163.TabIndex = 1;
			Label163.Text = "Jour (*)";
			//
			//grpImpressionFactures
			//
			grpImpressionFactures.Controls.Add(optDateRgltMoisSuivant20);
			grpImpressionFactures.Controls.Add(optDateRgltMoisSuivant10);
			grpImpressionFactures.Controls.Add(optDateRgltIndefini);
			grpImpressionFactures.Controls.Add(optDateRgltDateDeFacture);
			grpImpressionFactures.Controls.Add(optDateRgltDeCeMois);
			grpImpressionFactures.Controls.Add(optDateRgltMoisSuivant);
			grpImpressionFactures.Controls.Add(optDateRgltFinDeMois);
			grpImpressionFactures.Location = new System.Drawing.Point(16, 12);
			grpImpressionFactures.Name = "grpImpressionFactures";
			grpImpressionFactures.Size = new System.Drawing.Size(182, 171);
			grpImpressionFactures.TabIndex = 0;
			grpImpressionFactures.TabStop = false;
			grpImpressionFactures.Text = "Date de règlement";
			//
			//optDateRgltMoisSuivant20
			//
			optDateRgltMoisSuivant20.AutoSize = true;
			optDateRgltMoisSuivant20.Location = new System.Drawing.Point(11, 85);
			optDateRgltMoisSuivant20.Name = "optDateRgltMoisSuivant20";
			optDateRgltMoisSuivant20.Size = new System.Drawing.Size(128, 17);
			optDateRgltMoisSuivant20.TabIndex = 3;
			optDateRgltMoisSuivant20.Text = "Le 20 du mois suivant";
			optDateRgltMoisSuivant20.UseVisualStyleBackColor = true;
			//
			//optDateRgltMoisSuivant10
			//
			optDateRgltMoisSuivant10.AutoSize = true;
			optDateRgltMoisSuivant10.Location = new System.Drawing.Point(11, 61);
			optDateRgltMoisSuivant10.Name = "optDateRgltMoisSuivant10";
			optDateRgltMoisSuivant10.Size = new System.Drawing.Size(128, 17);
			optDateRgltMoisSuivant10.TabIndex = 2;
			optDateRgltMoisSuivant10.Text = "Le 10 du mois suivant";
			optDateRgltMoisSuivant10.UseVisualStyleBackColor = true;
			//
			//optDateRgltIndefini
			//
			optDateRgltIndefini.AutoSize = true;
			optDateRgltIndefini.Checked = true;
			optDateRgltIndefini.Location = new System.Drawing.Point(11, 148);
			optDateRgltIndefini.Name = "optDateRgltIndefini";
			optDateRgltIndefini.Size = new System.Drawing.Size(59, 17);
			optDateRgltIndefini.TabIndex = 6;
			optDateRgltIndefini.TabStop = true;
			optDateRgltIndefini.Text = "Indéfini";
			optDateRgltIndefini.UseVisualStyleBackColor = true;
			//
			//optDateRgltDateDeFacture
			//
			optDateRgltDateDeFacture.AutoSize = true;
			optDateRgltDateDeFacture.Location = new System.Drawing.Point(11, 127);
			optDateRgltDateDeFacture.Name = "optDateRgltDateDeFacture";
			optDateRgltDateDeFacture.Size = new System.Drawing.Size(158, 17);
			optDateRgltDateDeFacture.TabIndex = 5;
			optDateRgltDateDeFacture.Text = "A xx jours date de facture (*)";
			optDateRgltDateDeFacture.UseVisualStyleBackColor = true;
			//
			//optDateRgltDeCeMois
			//
			optDateRgltDeCeMois.AutoSize = true;
			optDateRgltDeCeMois.Location = new System.Drawing.Point(11, 106);
			optDateRgltDeCeMois.Name = "optDateRgltDeCeMois";
			optDateRgltDeCeMois.Size = new System.Drawing.Size(117, 17);
			optDateRgltDeCeMois.TabIndex = 4;
			optDateRgltDeCeMois.Text = "Le xx de ce mois (*)";
			optDateRgltDeCeMois.UseVisualStyleBackColor = true;
			//
			//optDateRgltMoisSuivant
			//
			optDateRgltMoisSuivant.AutoSize = true;
			optDateRgltMoisSuivant.Location = new System.Drawing.Point(11, 40);
			optDateRgltMoisSuivant.Name = "optDateRgltMoisSuivant";
			optDateRgltMoisSuivant.Size = new System.Drawing.Size(139, 17);
			optDateRgltMoisSuivant.TabIndex = 1;
			optDateRgltMoisSuivant.Text = "Le xx du mois suivant (*)";
			optDateRgltMoisSuivant.UseVisualStyleBackColor = true;
			//
			//optDateRgltFinDeMois
			//
			optDateRgltFinDeMois.AutoSize = true;
			optDateRgltFinDeMois.Location = new System.Drawing.Point(11, 19);
			optDateRgltFinDeMois.Name = "optDateRgltFinDeMois";
			optDateRgltFinDeMois.Size = new System.Drawing.Size(78, 17);
			optDateRgltFinDeMois.TabIndex = 0;
			optDateRgltFinDeMois.Text = "Fin de mois";
			optDateRgltFinDeMois.UseVisualStyleBackColor = true;
			//
			//dbcDelaiReglement
			//
			dbcDelaiReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			dbcDelaiReglement.FormattingEnabled = true;
			dbcDelaiReglement.Location = new System.Drawing.Point(546, 52);
			dbcDelaiReglement.Name = "dbcDelaiReglement";
			dbcDelaiReglement.Size = new System.Drawing.Size(204, 21);
			dbcDelaiReglement.TabIndex = 7;
			//
			//dbcModeReglement
			//
			dbcModeReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			dbcModeReglement.FormattingEnabled = true;
			dbcModeReglement.Location = new System.Drawing.Point(166, 50);
			dbcModeReglement.Name = "dbcModeReglement";
			dbcModeReglement.Size = new System.Drawing.Size(204, 21);
			dbcModeReglement.TabIndex = 5;
			//
			//Label164
			//
			Label164.BackColor = System.Drawing.SystemColors.Control;
			Label164.Cursor = System.Windows.Forms.Cursors.Default;
			Label164.ForeColor = System.Drawing.SystemColors.ControlText;
			Label164.Location = new System.Drawing.Point(405, 55);
			Label164.Name = "Label164";
			Label164.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label164.Size = new System.Drawing.Size(135, 20);
			Label164.TabIndex = 6;
			Label164.Text = "Délai de règlement";
			//
			//Label165
			//
			Label165.BackColor = System.Drawing.SystemColors.Control;
			Label165.Cursor = System.Windows.Forms.Cursors.Default;
			Label165.ForeColor = System.Drawing.SystemColors.ControlText;
			Label165.Location = new System.Drawing.Point(26, 55);
			Label165.Name = "Label165";
			Label165.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label165.Size = new System.Drawing.Size(135, 20);
			Label165.TabIndex = 4;
			Label165.Text = "Mode de règlement";
			//
			//Label73
			//
			Label73.AutoSize = true;
			Label73.Location = new System.Drawing.Point(25, 18);
			Label73.Name = "Label73";
			Label73.Size = new System.Drawing.Size(81, 13);
			Label73.TabIndex = 0;
			Label73.Text = "Date échéance";
			//
			//txtFacDateEcheance
			//
			txtFacDateEcheance.Location = new System.Drawing.Point(129, 15);
			txtFacDateEcheance.Mask = "00/00/0000";
			txtFacDateEcheance.Name = "txtFacDateEcheance";
			txtFacDateEcheance.Size = new System.Drawing.Size(87, 20);
			txtFacDateEcheance.TabIndex = 1;
			txtFacDateEcheance.ValidatingType = typeof(System.DateTime);
			//
			//TabPageEntFactPrlvt
			//
			TabPageEntFactPrlvt.Controls.Add(cmdChoixCommentairePrlvt);
			TabPageEntFactPrlvt.Controls.Add(txtCommentairePrlvt);
			TabPageEntFactPrlvt.Controls.Add(lblTxtCommentairePrlvt);
			TabPageEntFactPrlvt.Controls.Add(cmdAideTxtFacImputationAvoirPrlvt);
			TabPageEntFactPrlvt.Controls.Add(cmdAideChkFacFactureNonPrelevee);
			TabPageEntFactPrlvt.Controls.Add(chkFacFactureNonPrelevee);
			TabPageEntFactPrlvt.Controls.Add(txtFacImputationAvoirPrlvt);
			TabPageEntFactPrlvt.Controls.Add(lblFacTxtImputationAvoirPrlvt);
			TabPageEntFactPrlvt.Controls.Add(Label74);
			TabPageEntFactPrlvt.Controls.Add(txtFacDateReglement);
			TabPageEntFactPrlvt.Location = new System.Drawing.Point(4, 22);
			TabPageEntFactPrlvt.Name = "TabPageEntFactPrlvt";
			TabPageEntFactPrlvt.Padding = new System.Windows.Forms.Padding(3);
			TabPageEntFactPrlvt.Size = new System.Drawing.Size(896, 414);
			TabPageEntFactPrlvt.TabIndex = 2;
			TabPageEntFactPrlvt.Text = "Prélèvement";
			TabPageEntFactPrlvt.UseVisualStyleBackColor = true;
			//
			//TabPageEntFactAcompte
			//
			TabPageEntFactAcompte.Controls.Add(Panel15);
			TabPageEntFactAcompte.Location = new System.Drawing.Point(4, 22);
			TabPageEntFactAcompte.Name = "TabPageEntFactAcompte";
			TabPageEntFactAcompte.Padding = new System.Windows.Forms.Padding(3);
			TabPageEntFactAcompte.Size = new System.Drawing.Size(896, 414);
			TabPageEntFactAcompte.TabIndex = 8;
			TabPageEntFactAcompte.Text = "Acompte versé";
			TabPageEntFactAcompte.UseVisualStyleBackColor = true;
			//
			//Panel15
			//
			Panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Panel15.Controls.Add(TxtFacMontantAcompteEnDeviseEtrangere);
			Panel15.Controls.Add(Label239);
			Panel15.Controls.Add(cmdChoixAcompteLibelle);
			Panel15.Controls.Add(txtFacMontantAcompte);
			Panel15.Controls.Add(Label77);
			Panel15.Controls.Add(txtFacLibelleAcompte);
			Panel15.Controls.Add(Label78);
			Panel15.Location = new System.Drawing.Point(26, 22);
			Panel15.Name = "Panel15";
			Panel15.Size = new System.Drawing.Size(585, 96);
			Panel15.TabIndex = 4;
			//
			//TxtFacMontantAcompteEnDeviseEtrangere
			//
			TxtFacMontantAcompteEnDeviseEtrangere.Location = new System.Drawing.Point(221, 62);
			TxtFacMontantAcompteEnDeviseEtrangere.Name = "TxtFacMontantAcompteEnDeviseEtrangere";
			TxtFacMontantAcompteEnDeviseEtrangere.ReadOnly = true;
			TxtFacMontantAcompteEnDeviseEtrangere.Size = new System.Drawing.Size(100, 20);
			TxtFacMontantAcompteEnDeviseEtrangere.TabIndex = 6;
			//
			//FrmMaintenanceSQL03
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(946, 662);
			this.Controls.Add(cmdQuitter);
			this.Controls.Add(TabControl1);
			this.Name = "FrmMaintenanceSQL03";
			this.Text = "Modification des données production et facture";
			tabPageEntFactDataCalc03.ResumeLayout(false);
			GroupBox1.ResumeLayout(false);
			GroupBox1.PerformLayout();
			GroupBox6.ResumeLayout(false);
			GroupBox6.PerformLayout();
			GroupBox5.ResumeLayout(false);
			GroupBox5.PerformLayout();
			Panel22.ResumeLayout(false);
			Panel22.PerformLayout();
			tabPageLignesFactures.ResumeLayout(false);
			tabPageDatasLfa02.ResumeLayout(false);
			tabPageDatasLfa02.PerformLayout();
			TabControl3.ResumeLayout(false);
			tabPageDatasLfa01.ResumeLayout(false);
			Panel20.ResumeLayout(false);
			Panel20.PerformLayout();
			Panel21.ResumeLayout(false);
			Panel21.PerformLayout();
			TabPage4.ResumeLayout(false);
			TabPage4.PerformLayout();
			grpSelecteurEnregLfa.ResumeLayout(false);
			grpSelecteurEnregLfa.PerformLayout();
			Panel23.ResumeLayout(false);
			Panel23.PerformLayout();
			Panel19.ResumeLayout(false);
			Panel19.PerformLayout();
			tabPageEntFacLibImpr.ResumeLayout(false);
			grpLibellesFactureFli.ResumeLayout(false);
			grpLibellesFactureFli.PerformLayout();
			TabPageEntFactControleFacture.ResumeLayout(false);
			TabPageEntFactControleFacture.PerformLayout();
			GroupBox7.ResumeLayout(false);
			GroupBox7.PerformLayout();
			grpLibellesFactureFab.ResumeLayout(false);
			grpLibellesFactureFab.PerformLayout();
			tabPageEntFacLibModif.ResumeLayout(false);
			TabPageEntFactDevise.ResumeLayout(false);
			Panel14.ResumeLayout(false);
			Panel14.PerformLayout();
			tabPageEntFactDataCalc02.ResumeLayout(false);
			tabPageEntFactDataCalc02.PerformLayout();
			GroupBox8.ResumeLayout(false);
			GroupBox8.PerformLayout();
			tabPageEntFactDataCalc01.ResumeLayout(false);
			tabPageEntFactDataCalc01.PerformLayout();
			grpSelecteurEnregFae.ResumeLayout(false);
			grpSelecteurEnregFae.PerformLayout();
			Panel26.ResumeLayout(false);
			Panel26.PerformLayout();
			tabPageEcheancierFacture.ResumeLayout(false);
			Panel28.ResumeLayout(false);
			Panel28.PerformLayout();
			panelCtrlLfi.ResumeLayout(false);
			panelCtrlLfi.PerformLayout();
			Panel2.ResumeLayout(false);
			Panel2.PerformLayout();
			tabPageLigneFactureImpr.ResumeLayout(false);
			Panel27.ResumeLayout(false);
			Panel27.PerformLayout();
			grpSelecteurEnregFaa.ResumeLayout(false);
			grpSelecteurEnregFaa.PerformLayout();
			Panel25.ResumeLayout(false);
			Panel25.PerformLayout();
			tabPageAnnexeFacture.ResumeLayout(false);
			Panel8.ResumeLayout(false);
			Panel8.PerformLayout();
			Panel7.ResumeLayout(false);
			Panel7.PerformLayout();
			tabPageLigneProduction02.ResumeLayout(false);
			Panel9.ResumeLayout(false);
			Panel9.PerformLayout();
			grpSelecteurEnregPro.ResumeLayout(false);
			grpSelecteurEnregPro.PerformLayout();
			tabPageLigneProduction03.ResumeLayout(false);
			tabPageLigneProduction03.PerformLayout();
			Panel1.ResumeLayout(false);
			Panel1.PerformLayout();
			TabControl1.ResumeLayout(false);
			tabPageProduction01.ResumeLayout(false);
			tabPageProduction01.PerformLayout();
			Panel3.ResumeLayout(false);
			Panel3.PerformLayout();
			tabPageProduction02.ResumeLayout(false);
			panelLigneProduction.ResumeLayout(false);
			panelLigneProduction.PerformLayout();
			tabControlLigneProduction.ResumeLayout(false);
			tabPageLigneProduction01.ResumeLayout(false);
			Panel6.ResumeLayout(false);
			Panel6.PerformLayout();
			Panel5.ResumeLayout(false);
			Panel5.PerformLayout();
			Panel4.ResumeLayout(false);
			Panel4.PerformLayout();
			tabPageEnteteFacture.ResumeLayout(false);
			panelFacture.ResumeLayout(false);
			panelFacture.PerformLayout();
			TabControlEntFact.ResumeLayout(false);
			TabPageEntFactDonneesGenerales.ResumeLayout(false);
			Panel13.ResumeLayout(false);
			Panel13.PerformLayout();
			Panel24.ResumeLayout(false);
			Panel24.PerformLayout();
			Panel17.ResumeLayout(false);
			Panel17.PerformLayout();
			Panel16.ResumeLayout(false);
			Panel16.PerformLayout();
			Panel12.ResumeLayout(false);
			Panel12.PerformLayout();
			Panel11.ResumeLayout(false);
			Panel11.PerformLayout();
			Panel10.ResumeLayout(false);
			Panel10.PerformLayout();
			TabPageEntFactReglement.ResumeLayout(false);
			TabPageEntFactReglement.PerformLayout();
			Panel30.ResumeLayout(false);
			Panel30.PerformLayout();
			Panel31.ResumeLayout(false);
			Panel31.PerformLayout();
			grpImpressionFactures.ResumeLayout(false);
			grpImpressionFactures.PerformLayout();
			TabPageEntFactPrlvt.ResumeLayout(false);
			TabPageEntFactPrlvt.PerformLayout();
			TabPageEntFactAcompte.ResumeLayout(false);
			Panel15.ResumeLayout(false);
			Panel15.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
