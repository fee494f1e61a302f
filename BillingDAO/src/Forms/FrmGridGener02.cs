/*
 * Shows a read-only or editable grid for one processing type, chosen by the caller through the
 * public fields before the form loads. The constructor keeps the DAO objects, builds the panels
 * and hooks Load. Load creates the grid, fills a structure with the grid, counter label, arguments
 * and processing type, sets the title, and hands the structure to a loader that fills the grid.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;


using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;


namespace BillingDAO.Forms 
{
	public class FrmGridGener02: Form  
	{

		BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }


		#region 1 : Déclaration des variables propres au Frm

		public string    gszTypeTraitement             = ""; //        As String
		/// <summary>
		/// Read only when the grid is built at Load, so set it before showing the form.
		/// </summary>
		public bool   gbDroitsLectureSeuleFrm        = false; //    'Activer seulement le mode lecture pour le formulaire
		#endregion



		public FrmGridGener02(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;


			this.InitializeComponent();

			this.Icon = EnumResources.copieTableSqlSvr;

			this.Load += new EventHandler(FrmGridGener02_Load);
		}

		/// <summary>
		/// Because of ref, whatever the caller passed is replaced by a new, initialized structure.
		/// </summary>
		private void TransfDatasToStruGridGenerForm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
		{
			strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
			strGridGenerFormArg.Initialize();


			strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
			strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();

			strGridGenerFormArg.grdDataGrid = this.dtgGrid;

			strGridGenerFormArg.lblCompteur = lblCompteur01;

			strGridGenerFormArg.szTypeTraitement = this.gszTypeTraitement;

		}

		private void AddDataGridFrm ()
		{
			// The grid exists only from Load on, so dtgGrid is null before then.
			dtgGrid = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

			if (this.gbDroitsLectureSeuleFrm == true)
			{
				this.dtgGrid.ReadOnly = true;
			}

			this.Controls.Add(this.dtgGrid);
			// A control has one parent, so this moves the grid from the form into the panel.
			panelGrid01.Controls.Add(this.dtgGrid);
			// With Fill docking, layout overrides the Location and Size set below.
			this.dtgGrid.Dock = DockStyle.Fill;
			this.dtgGrid.Location = new System.Drawing.Point(2, 2);
			this.dtgGrid.Margin = new System.Windows.Forms.Padding(3);
			this.dtgGrid.Size = new System.Drawing.Size(700, 550);

		}

		private void FrmGridGener02_Load(System.Object sender, System.EventArgs e)
		{
			string szMsg; //        As String

			ConstantsTypes.StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO,ClassesDAO);

			AddDataGridFrm();

			strGridGenerForm.Initialize();
			TransfDatasToStruGridGenerForm(ref strGridGenerForm);
			szMsg = "";

			strGridGenerForm.szTypeTraitement = this.gszTypeTraitement;

			// Any other value keeps the title "FrmGridGener02" set in InitializeComponent.
			switch (this.gszTypeTraitement)
			{
				case "RES_TCR_COMPACT_MDB":
					this.Text = "Bilan du compactage : bases des saisies décentralisées";
					break;

				case "RES_TCR_RAZ_ACCRECEPT":
					this.Text = "Suppression de l'historique des envois de temps : saisies décentralisées";
					break;

				case "RES_TCR_RAZ_CHGTMISSION":
					this.Text = "Suppression de l'historique des transferts de mission : saisies décentralisées";
					break;


			}

			// szMsg is still empty, so this clears the label's placeholder text.
			this.lblCompteur01.Text = szMsg;



			// Last step, after the structure holds the grid, label and processing type.
			ClassesDAO.GestionTempCtrlTemps10.ChargerTableauGeneriqueTempCtrlTempsForForm(strGridGenerForm);

		}

		private void InitializeComponent()
		{
			this.panelForm01 = new System.Windows.Forms.Panel();
			this.panelGrid01 = new System.Windows.Forms.Panel();
			this.panelCompteur01 = new System.Windows.Forms.Panel();
			this.lblCompteur01 = new System.Windows.Forms.Label();
			this.panelForm01.SuspendLayout();
			this.panelCompteur01.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelForm01
			// 
			this.panelForm01.Controls.Add(this.panelCompteur01);
			this.panelForm01.Controls.Add(this.panelGrid01);
			this.panelForm01.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelForm01.Location = new System.Drawing.Point(0, 0);
			this.panelForm01.Name = "panelForm01";
			this.panelForm01.Size = new System.Drawing.Size(942, 481);
			this.panelForm01.TabIndex = 8;
			// 
			// panelGrid01
			// 
			this.panelGrid01.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGrid01.Location = new System.Drawing.Point(0, 0);
			this.panelGrid01.Name = "panelGrid01";
			this.panelGrid01.Size = new System.Drawing.Size(942, 481);
			this.panelGrid01.TabIndex = 8;
			// 
			// panelCompteur01
			// 
			this.panelCompteur01.Controls.Add(this.lblCompteur01);
			this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCompteur01.Location = new System.Drawing.Point(0, 450);
			this.panelCompteur01.Name = "panelCompteur01";
			this.panelCompteur01.Size = new System.Drawing.Size(942, 31);
			this.panelCompteur01.TabIndex = 9;
			// 
			// lblCompteur01
			// 
			this.lblCompteur01.AutoSize = true;
			this.lblCompteur01.Location = new System.Drawing.Point(12, 9);
			this.lblCompteur01.Name = "lblCompteur01";
			this.lblCompteur01.Size = new System.Drawing.Size(74, 13);
			this.lblCompteur01.TabIndex = 0;
			this.lblCompteur01.Text = "lblCompteur01";
			// 
			// FrmGridGener02
			// 
			this.ClientSize = new System.Drawing.Size(942, 481);
			this.Controls.Add(this.panelForm01);
			this.Name = "FrmGridGener02";
			this.Text = "FrmGridGener02";
			this.panelForm01.ResumeLayout(false);
			this.panelCompteur01.ResumeLayout(false);
			this.panelCompteur01.PerformLayout();
			this.ResumeLayout(false);

		}

		internal Panel panelForm01;
		internal Panel panelGrid01;
		internal Panel panelCompteur01;
		internal Label lblCompteur01;
		BillingDAO.Libraries.CustomDataGridView dtgGrid;
	}
}
