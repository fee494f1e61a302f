using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	/// <summary>
	/// Layout and keys shared by the module's picker dialogs (FrmChoixDossier01,
	/// FrmChoixCollabo02, FrmChoixCommentaire01, FrmChoixGroupeFacturation01): one list to choose
	/// from, Valider and Annuler. Enter validates, Escape cancels; a failed check keeps the dialog
	/// open.
	/// </summary>
	public abstract class FrmChoixListe01 : Form
	{
		protected FrmChoixListe01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO, string szTitreArg, string szLibelleListeArg)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			InitializeComponent(szTitreArg, szLibelleListeArg);
			this.Icon = EnumResources.copieTableSqlSvr;
			this.Load += (sender, e) => LoadChoixFrm();
			cmdValider.Click += (sender, e) => OnValidateFrm();
			cmdAnnuler.Click += (sender, e) => this.Close();
			this.KeyPreview = true;
			this.KeyDown += FrmChoixListe01_KeyDown;
		}

		protected ArgumentsDAO ArgumentsDAO { get; set; }
		protected ClassesDAO ClassesDAO { get; set; }
		protected RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		internal Label lblListe;
		internal ComboBox dbcChoix;
		internal Button cmdValider;
		internal Button cmdAnnuler;

		/// <summary>Fills the list when the dialog opens.</summary>
		protected abstract void LoadChoixFrm();

		/// <summary>Reads the choice into the caller's result fields; false keeps the dialog open.</summary>
		protected abstract bool bValiderChoixFrm();

		/// <summary>Fills the list from a query of RenvQrySelectCtrl01 on the GI base.</summary>
		protected void LoadListeWithQry(string szQryArg, string szTableArg, string szFieldAfficheArg, string szFieldCodeArg)
		{
			SqlConnection cnn = null;
			ClsForDataCombo clsForDataCombo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnn, 3);
			clsForDataCombo.LoadDatas(cnn, szQryArg, szTableArg);
			clsForDataCombo.ConnectDbComboToDatas(dbcChoix, szFieldAfficheArg, szFieldCodeArg, null);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnn);
		}

		/// <summary>Fills the list from a query whose values are parameters, on the GI base.</summary>
		protected void LoadListeWithSql(string szSqlArg, string szFieldAfficheArg, string szFieldCodeArg, params SqlParameter[] parametersArg)
		{
			SqlConnection cnn = null;
			DataTable dataTable = new DataTable();
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnn, 3);
			using (SqlCommand cmd = new SqlCommand(szSqlArg, cnn))
			{
				cmd.Parameters.AddRange(parametersArg);
				new SqlDataAdapter(cmd).Fill(dataTable);
			}
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnn);
			dbcChoix.DisplayMember = szFieldAfficheArg;
			dbcChoix.ValueMember = szFieldCodeArg;
			dbcChoix.DataSource = dataTable;
		}

		/// <summary>The chosen line of a list filled by LoadListeWithSql, or null.</summary>
		protected DataRowView RowChoisie()
		{
			return dbcChoix.SelectedItem as DataRowView;
		}

		/// <summary>The value (code or number) of the chosen line, or an empty string.</summary>
		protected string szValeurChoisie()
		{
			if (dbcChoix.SelectedIndex == -1 || dbcChoix.SelectedValue == null || dbcChoix.SelectedValue is DBNull || dbcChoix.SelectedValue is DataRowView)
			{
				return "";
			}
			return Convert.ToString(dbcChoix.SelectedValue);
		}

		private void OnValidateFrm()
		{
			if (bValiderChoixFrm())
			{
				this.Close();
			}
		}

		private void FrmChoixListe01_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return && !cmdAnnuler.Focused)
			{
				OnValidateFrm();
			}
			else if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
			{
				this.Close();
			}
		}

		private void InitializeComponent(string szTitreArg, string szLibelleListeArg)
		{
			this.lblListe = new Label();
			this.dbcChoix = new ComboBox();
			this.cmdValider = new Button();
			this.cmdAnnuler = new Button();
			this.SuspendLayout();
			this.lblListe.AutoSize = true;
			this.lblListe.Location = new System.Drawing.Point(12, 18);
			this.lblListe.Name = "lblListe";
			this.lblListe.Text = szLibelleListeArg;
			this.dbcChoix.DropDownStyle = ComboBoxStyle.DropDownList;
			this.dbcChoix.Location = new System.Drawing.Point(12, 40);
			this.dbcChoix.Name = "dbcChoix";
			this.dbcChoix.Size = new System.Drawing.Size(400, 21);
			this.dbcChoix.MaxDropDownItems = 15;
			this.dbcChoix.TabIndex = 0;
			this.cmdValider.Location = new System.Drawing.Point(80, 80);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new System.Drawing.Size(115, 29);
			this.cmdValider.TabIndex = 1;
			this.cmdValider.Text = "&Valider";
			this.cmdAnnuler.Location = new System.Drawing.Point(230, 80);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
			this.cmdAnnuler.TabIndex = 2;
			this.cmdAnnuler.Text = "&Annuler";
			this.ClientSize = new System.Drawing.Size(424, 124);
			this.Controls.Add(this.lblListe);
			this.Controls.Add(this.dbcChoix);
			this.Controls.Add(this.cmdValider);
			this.Controls.Add(this.cmdAnnuler);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = szTitreArg;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
