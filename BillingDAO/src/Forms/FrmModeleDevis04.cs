/*
 * Shows a modal dialog that collects three deletion checkboxes and one chosen product record for
 * whoever opened it. After the form closes, the caller reads the public result fields.
 * gbValiderFrm is true only after a validated close, and gvlNoEnregPrdResult then holds the picked
 * record number. Picking runs through a nested product-choice dialog, with the database opened
 * just before it and closed just after it. Validation keeps the form open until a product with a
 * nonzero record number has been picked.
 */
using System;
using System.ComponentModel;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System.Windows.Forms;
using BillingDAO.ProduitsCategorie;

namespace BillingDAO.Forms
{
	public class FrmModeleDevis04 : Form
	{
		/// <summary>
		/// These three flags are only filled from the checkboxes inside cmdValider_Click and stay
		/// false until then.
		/// </summary>
		public bool gbSupprInPrestationsResult;
		public bool gbSupprInDimTravResult;
		public bool gbSupprInCritQualitatResult;

		/// <summary>
		/// Stays null until a product is picked, and is cleared again by Load and by Annuler.
		/// </summary>
		public int? gvlNoEnregPrdResult;
		public bool gbValiderFrm;

		private IContainer components;

		internal GroupBox grpMajPrestaDimTrav;

		internal CheckBox chkSupprInQualitat;

		internal CheckBox chkSupprInPrestations;

		internal CheckBox chkSupprInDimTrav;

		internal GroupBox grpPrestationSelectionnee;

		public Button cmdSelectPrestation;

		internal TextBox txtLibellePrestation;

		internal TextBox txtLibelleCategorie;

		internal Label lblTexteExplicatif;

		internal Button cmdAnnuler;

		internal Button cmdValider;

		private ArgumentsDAO ArgumentsDAO { get; set; }

		private ClassesDAO ClassesDAO { get; set; }

		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		public FrmModeleDevis04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			InitializeComponent();
			Icon = EnumResources.copieTableSqlSvr;
			Load += FrmModeleDevis03_Load;
			cmdValider.Click += cmdValider_Click;
			cmdAnnuler.Click += cmdAnnuler_Click;
			cmdSelectPrestation.Click += cmdSelectPrestation_Click;
		}

		/// <summary>
		/// Clears the results each time Load fires, so a new showing starts with no selection and
		/// no validation.
		/// </summary>
		private void FrmModeleDevis03_Load(object sender, EventArgs e)
		{
			gvlNoEnregPrdResult = default;
			gbValiderFrm = false;
		}

		private void cmdValider_Click(object sender, EventArgs e)
		{
			var myMsg = "";
			var Cancel = false;
			// The checkbox states are stored before the product check, so they are kept even when
			// closing is refused.
			gbSupprInPrestationsResult = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSupprInPrestations, false));
			gbSupprInDimTravResult = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSupprInDimTrav, false));
			gbSupprInCritQualitatResult = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSupprInQualitat, false));
			// When no product record was picked, a message is shown and Cancel keeps the form
			// open.
			if (ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregPrdResult) == 0)
			{
				Cancel = true;
				myMsg = "Sélectionner une prestation ou un critère qualitatif.";
				ClassesDAO.CopyLibrary.DialogMess(true, myMsg, "Logiciel Facturation");
			}
			if (!Cancel)
			{
				gbValiderFrm = true;
				Close();
			}
		}

		/// <summary>
		/// Cancelling drops any picked product, so the caller finds no result and gbValiderFrm
		/// false.
		/// </summary>
		private void cmdAnnuler_Click(object sender, EventArgs e)
		{
			gvlNoEnregPrdResult = default;
			gbValiderFrm = false;
			Close();
		}

		private void cmdSelectPrestation_Click(object sender, EventArgs e)
		{
			var frm = new ClsFrmChoixProduit01(ArgumentsDAO, ClassesDAO);
			frm.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.Other;
			frm.gbOpenDatabaseAdoVpdFrm = true;
			frm.gbCloseDatabaseAdoVpdFrm = false;
			frm.gbCategorieProductionVpdFrm = false;
			frm.gbLibelleCategorieFamilleDeBaseVpdFrm = false;
			frm.gviChoixLettreMissionVpdFrm = 3;
			frm.gviChoixVerrouProduitVpdFrm = 1;
			frm.gbWithProduitNullVpdFrm = false;
			frm.gbChoixProduitObligatoireVpdFrm = true;
			// initialiser les produits
			frm.gClsSelProd01VpdFrm.gbSelProdFD = true;
			frm.gClsSelProd01VpdFrm.gbSelProdTP = true;
			frm.gClsSelProd01VpdFrm.gbSelProdBU = true;
			frm.gClsSelProd01VpdFrm.gbSelProdLI = true;
			frm.gClsSelProd01VpdFrm.gbSelProdRC = true;
			frm.gClsSelProd01VpdFrm.gbSelProdRF = true;
			frm.gClsSelProd01VpdFrm.gbSelProdECRITURENAM = true;
			frm.gClsSelProd01VpdFrm.gbSelProdFACTURENAM = true;
			frm.gClsSelProd01VpdFrm.gbSelProdQUALITATIFNAM = true;

			// Clears the choice dialog's earlier result and record numbers so a stale pick cannot
			// be read back.
			frm.clsChoixProduit01Frm.RazElementsForResultat();
			frm.gvlNoEnregCafVpdFrm = default;
			frm.gvlNoEnregPrdVpdFrm = default;
			// The database is opened only around the nested dialog and is closed once it returns,
			// whatever the user chose.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, default, default);
			frm.ShowDialog();
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
			// The result is taken only when the dialog confirmed with a nonzero record number;
			// otherwise the previous selection and both labels stay as they were.
			if ((frm.gbOkChoixProdResFrm && ClassesDAO.CopyLibrary.lNullZero(frm.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) != 0))
			{
				gvlNoEnregPrdResult = frm.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
				txtLibellePrestation.Text = frm.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
				txtLibelleCategorie.Text = frm.clsChoixProduit01Frm.strCafPrd.vszCafLibelleLettreMission;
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

		/// <summary>
		/// Builds the controls and their layout; the explanatory label's text is loaded from the
		/// form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmModeleDevis04));
			this.grpMajPrestaDimTrav = new System.Windows.Forms.GroupBox();
			this.chkSupprInQualitat = new System.Windows.Forms.CheckBox();
			this.chkSupprInPrestations = new System.Windows.Forms.CheckBox();
			this.chkSupprInDimTrav = new System.Windows.Forms.CheckBox();
			this.grpPrestationSelectionnee = new System.Windows.Forms.GroupBox();
			this.cmdSelectPrestation = new System.Windows.Forms.Button();
			this.txtLibellePrestation = new System.Windows.Forms.TextBox();
			this.txtLibelleCategorie = new System.Windows.Forms.TextBox();
			this.lblTexteExplicatif = new System.Windows.Forms.Label();
			this.cmdAnnuler = new System.Windows.Forms.Button();
			this.cmdValider = new System.Windows.Forms.Button();
			this.grpMajPrestaDimTrav.SuspendLayout();
			this.grpPrestationSelectionnee.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpMajPrestaDimTrav
			// 
			this.grpMajPrestaDimTrav.Controls.Add(this.chkSupprInQualitat);
			this.grpMajPrestaDimTrav.Controls.Add(this.chkSupprInPrestations);
			this.grpMajPrestaDimTrav.Controls.Add(this.chkSupprInDimTrav);
			this.grpMajPrestaDimTrav.Location = new System.Drawing.Point(16, 89);
			this.grpMajPrestaDimTrav.Name = "grpMajPrestaDimTrav";
			this.grpMajPrestaDimTrav.Size = new System.Drawing.Size(449, 69);
			this.grpMajPrestaDimTrav.TabIndex = 7;
			this.grpMajPrestaDimTrav.TabStop = false;
			this.grpMajPrestaDimTrav.Text = "Supprimer dans..";
			// 
			// chkSupprInQualitat
			// 
			this.chkSupprInQualitat.AutoSize = true;
			this.chkSupprInQualitat.Location = new System.Drawing.Point(28, 42);
			this.chkSupprInQualitat.Name = "chkSupprInQualitat";
			this.chkSupprInQualitat.Size = new System.Drawing.Size(108, 17);
			this.chkSupprInQualitat.TabIndex = 4;
			this.chkSupprInQualitat.Text = "Critères qualitatifs";
			this.chkSupprInQualitat.UseVisualStyleBackColor = true;
			// 
			// chkSupprInPrestations
			// 
			this.chkSupprInPrestations.AutoSize = true;
			this.chkSupprInPrestations.Location = new System.Drawing.Point(28, 19);
			this.chkSupprInPrestations.Name = "chkSupprInPrestations";
			this.chkSupprInPrestations.Size = new System.Drawing.Size(78, 17);
			this.chkSupprInPrestations.TabIndex = 0;
			this.chkSupprInPrestations.Text = "Prestations";
			this.chkSupprInPrestations.UseVisualStyleBackColor = true;
			// 
			// chkSupprInDimTrav
			// 
			this.chkSupprInDimTrav.AutoSize = true;
			this.chkSupprInDimTrav.Location = new System.Drawing.Point(220, 19);
			this.chkSupprInDimTrav.Name = "chkSupprInDimTrav";
			this.chkSupprInDimTrav.Size = new System.Drawing.Size(156, 17);
			this.chkSupprInDimTrav.TabIndex = 1;
			this.chkSupprInDimTrav.Text = "Dimensionnement du travail";
			this.chkSupprInDimTrav.UseVisualStyleBackColor = true;
			// 
			// grpPrestationSelectionnee
			// 
			this.grpPrestationSelectionnee.Controls.Add(this.cmdSelectPrestation);
			this.grpPrestationSelectionnee.Controls.Add(this.txtLibellePrestation);
			this.grpPrestationSelectionnee.Controls.Add(this.txtLibelleCategorie);
			this.grpPrestationSelectionnee.Location = new System.Drawing.Point(16, 185);
			this.grpPrestationSelectionnee.Name = "grpPrestationSelectionnee";
			this.grpPrestationSelectionnee.Size = new System.Drawing.Size(449, 52);
			this.grpPrestationSelectionnee.TabIndex = 9;
			this.grpPrestationSelectionnee.TabStop = false;
			this.grpPrestationSelectionnee.Text = "Produit sélectionné";
			// 
			// cmdSelectPrestation
			// 
			this.cmdSelectPrestation.BackColor = System.Drawing.SystemColors.Control;
			this.cmdSelectPrestation.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSelectPrestation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdSelectPrestation.Location = new System.Drawing.Point(410, 18);
			this.cmdSelectPrestation.Name = "cmdSelectPrestation";
			this.cmdSelectPrestation.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSelectPrestation.Size = new System.Drawing.Size(24, 19);
			this.cmdSelectPrestation.TabIndex = 2;
			this.cmdSelectPrestation.Text = "...";
			this.cmdSelectPrestation.UseVisualStyleBackColor = false;
			// 
			// txtLibellePrestation
			// 
			this.txtLibellePrestation.Location = new System.Drawing.Point(11, 19);
			this.txtLibellePrestation.Name = "txtLibellePrestation";
			this.txtLibellePrestation.ReadOnly = true;
			this.txtLibellePrestation.Size = new System.Drawing.Size(261, 20);
			this.txtLibellePrestation.TabIndex = 0;
			// 
			// txtLibelleCategorie
			// 
			this.txtLibelleCategorie.Location = new System.Drawing.Point(289, 19);
			this.txtLibelleCategorie.Name = "txtLibelleCategorie";
			this.txtLibelleCategorie.ReadOnly = true;
			this.txtLibelleCategorie.Size = new System.Drawing.Size(104, 20);
			this.txtLibelleCategorie.TabIndex = 1;
			// 
			// lblTexteExplicatif
			// 
			this.lblTexteExplicatif.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTexteExplicatif.Location = new System.Drawing.Point(16, 13);
			this.lblTexteExplicatif.Name = "lblTexteExplicatif";
			this.lblTexteExplicatif.Size = new System.Drawing.Size(449, 60);
			this.lblTexteExplicatif.TabIndex = 8;
			this.lblTexteExplicatif.Text = resources.GetString("lblTexteExplicatif.Text");
			// 
			// cmdAnnuler
			// 
			this.cmdAnnuler.Location = new System.Drawing.Point(262, 247);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
			this.cmdAnnuler.TabIndex = 11;
			this.cmdAnnuler.Text = "&Annuler";
			this.cmdAnnuler.UseVisualStyleBackColor = true;
			// 
			// cmdValider
			// 
			this.cmdValider.Location = new System.Drawing.Point(114, 247);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new System.Drawing.Size(115, 29);
			this.cmdValider.TabIndex = 10;
			this.cmdValider.Text = "&Valider";
			this.cmdValider.UseVisualStyleBackColor = true;
			// 
			// FrmModeleDevis04
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(481, 289);
			this.Controls.Add(this.grpMajPrestaDimTrav);
			this.Controls.Add(this.grpPrestationSelectionnee);
			this.Controls.Add(this.lblTexteExplicatif);
			this.Controls.Add(this.cmdAnnuler);
			this.Controls.Add(this.cmdValider);
			this.Name = "FrmModeleDevis04";
			this.Text = "Modèles de devis : supprimer une prestation";
			this.grpMajPrestaDimTrav.ResumeLayout(false);
			this.grpMajPrestaDimTrav.PerformLayout();
			this.grpPrestationSelectionnee.ResumeLayout(false);
			this.grpPrestationSelectionnee.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
