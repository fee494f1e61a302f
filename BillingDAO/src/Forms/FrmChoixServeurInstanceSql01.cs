/*
 * Runs a WinForms dialog where the user picks or types a SQL Server instance, enters the 'sa'
 * password and confirms a database name, then hands these to a database setup routine. On load,
 * the list is filled from ClsListServersSql.GetServers and the three text boxes are prefilled from
 * ArgumentsDAO.strArg through ClassesDAO helpers. Valider builds a StruCreateDatabase from the
 * arguments and the entered values and passes it by reference to
 * bLancerAfterChoixServerPwdDataBaseName. Only when that call returns true are the public result
 * fields filled from the structure and the form closed. Annuler clears the results and closes.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	/// <summary>
	/// Dialog that collects a SQL Server instance, the 'sa' password and a database name, then runs
	/// database setup. The three gsz...ResFrm fields stay empty unless setup succeeds.
	/// </summary>
	public class FrmChoixServeurInstanceSql01 : Form
	{

		/// <summary>
		/// Both dependencies are stored before any handler is attached, and the Load handler and
		/// Valider read them. A null argument would therefore surface as a NullReferenceException
		/// once Load runs, not here.
		/// </summary>
		public FrmChoixServeurInstanceSql01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			this.InitializeComponent();
			this.Icon = EnumResources.copieTableSqlSvr;
			this.Load += FrmChoixServeurInstanceSql01_Load;
			this.listViewSqlServer.SelectedIndexChanged += listViewSqlServer_SelectedIndexChanged;
			this.cmdAnnuler.Click += cmdAnnuler_Click;
			this.cmdValider.Click += cmdValider_Click;
			this.cmdAideTxtPassWordSaSql.Click += cmdAideTxtPassWordSaSql_Click;
			this.cmdAideTxtDataBaseName.Click += cmdAideTxtDataBaseName_Click;
		}

		#region Properties
		private ArgumentsDAO ArgumentsDAO { get; set; }
		private ClassesDAO ClassesDAO { get; set; }
		#endregion

		#region Variables Frm
		public string gszNomServeurSQLResFrm;
		public string gszPasswordServeurSQLResFrm;
		public string gszDataBaseNameSQLResFrm;
		/// <summary>
		/// Optional input set by the caller before showing. When empty, the database name is
		/// derived from the stored SQL Server settings.
		/// </summary>
		public string gszDataBaseNameVpdFrm;
		#endregion

		#region Contrôles
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView listViewSqlServer;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		public System.Windows.Forms.Label Label1;
		public System.Windows.Forms.TextBox txtNomServeurSQL;
		public System.Windows.Forms.Label lblPathMdb;
		internal System.Windows.Forms.Button cmdAnnuler;
		internal System.Windows.Forms.Button cmdValider;
		internal System.Windows.Forms.Button cmdAideTxtDataBaseName;
		internal System.Windows.Forms.Button cmdAideTxtPassWordSaSql;
		public System.Windows.Forms.TextBox txtDataBaseName;
		public System.Windows.Forms.Label Label3;
		public System.Windows.Forms.TextBox txtPassWordSaSql;
		public System.Windows.Forms.Label Label2;
		#endregion

		#region Gestionnaire d'évènements
		private void FrmChoixServeurInstanceSql01_Load(System.Object sender, System.EventArgs e)
		{
			var objClassesServer = new ClsListServersSql();
			// Always false in this form; it is only passed as the last flag to szNomServeurSQL.
			bool bWithPortSaisie = false;
            List<string> instances = objClassesServer.GetServers();
			// Runs before the result fields are reset and before any control is filled.
			ArgumentsDAO.CacherFenFrmMain01();
			// Results are cleared on load, so closing the window any way other than a successful
			// Valider returns empty strings.
			gszNomServeurSQLResFrm = "";
			gszPasswordServeurSQLResFrm = "";
			gszDataBaseNameSQLResFrm = "";
			// Single selection, because the selection handler reads only the first selected index.
			listViewSqlServer.MultiSelect = false;
			// When GetServers returns null the list stays empty and the server name must be typed.
			if (instances != null)
			{
                foreach (string sqlServer in instances)
				{
					ListViewItem itemx = new ListViewItem(sqlServer);
					listViewSqlServer.Items.Add(itemx);
					itemx = null;
				}
			}
			// Prefilled from stored settings; picking a server in the list overwrites it.
			txtNomServeurSQL.Text = ClassesDAO.MajStruBase05.szNomServeurSQL(ArgumentsDAO.strArg, false, false, true, bWithPortSaisie);
			// The stored password is decrypted before being shown, so the textbox holds plain
			// text.
			this.txtPassWordSaSql.Text = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.MajStruBase05.szMotDePasseSQLCrypte(ArgumentsDAO.strArg, false, false, true));
			// The database name textbox is disabled in the designer, so its value comes only from
			// here.
			if (ClassesDAO.CopyLibrary.szNullVide(gszDataBaseNameVpdFrm) == "")
			{
				// The name is built from strArg and its strTbaSql.strSqlSvr sub-structure, so it
				// follows the stored settings rather than the server chosen in the list.
				txtDataBaseName.Text = ClassesDAO.LibraryBdd.szRenvDataBaseNameWithStruSqlSvr(ArgumentsDAO.strArg, ArgumentsDAO.strArg.strTbaSql.strSqlSvr);
			}
			else
			{
				// A name supplied by the caller is shown as is and takes precedence over the
				// stored settings.
				txtDataBaseName.Text = gszDataBaseNameVpdFrm;
			}
		}
		private void listViewSqlServer_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// The event also fires when the selection is removed; the typed server name is then
			// kept.
			if (listViewSqlServer.SelectedIndices.Count > 0)
			{
				// With MultiSelect off, at most one index is selected, so index 0 is the
				// selection.
				int itemIndex = listViewSqlServer.SelectedIndices[0];
				string itemText = listViewSqlServer.Items[itemIndex].Text;
				txtNomServeurSQL.Text = itemText;
			}

		}

		private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
		{

			gszNomServeurSQLResFrm = "";
			gszPasswordServeurSQLResFrm = "";
			gszDataBaseNameSQLResFrm = "";
			this.Close();
		}
		private void cmdValider_Click(System.Object sender, System.EventArgs e)
		{
			// A new structure is built on each click, so every attempt starts from the current
			// text boxes rather than from an earlier attempt's values.
			StruCreateDatabase strStruCreateDatabase = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
			strStruCreateDatabase.Initialize();
			// These are assigned after Initialize, so they replace whatever Initialize put in
			// strArg and strArgs.
			strStruCreateDatabase.strArg = ArgumentsDAO.strArg.Clone();
			strStruCreateDatabase.strArgs = ArgumentsDAO.strArgs.Clone();
			// Runs after strArg is assigned, so it fills that copy of the arguments.
			strStruCreateDatabase.RensStruFiltrePrcp01(ref strStruCreateDatabase.strArg);
			// The server name, password and database name each pass through the same
			// vszRenvoieVariantChaine call with true before they are stored.
			strStruCreateDatabase.strIdentInstanceSqlSvr.szServerInstanceNameSqlServer = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNomServeurSQL.Text, true);
			// The password is passed as typed and stored without encryption.
			strStruCreateDatabase.strIdentInstanceSqlSvr.StruPwdSql.SetPassWordWithoutCrypte(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPassWordSaSql.Text, true));
			strStruCreateDatabase.szDataBaseNameGI = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDataBaseName.Text, true);
			strStruCreateDatabase.bDialogMessOnConfirmFrm = true;
			// This flag is set on the structure's strArg, not on ArgumentsDAO.strArg directly.
			strStruCreateDatabase.strArg.strArgTrait.bMajStructureBasePortableFrm = false;
			// On failure the form stays open with the entries intact for another try.
			if (ClassesDAO.MajStruBase07.bLancerAfterChoixServerPwdDataBaseName(ref strStruCreateDatabase))
			{
				// Results are read back from the structure after the call, not from the text
				// boxes, so any value the setup routine changed through the ref parameter is what
				// the fields receive.
				gszNomServeurSQLResFrm = strStruCreateDatabase.strIdentInstanceSqlSvr.szServerInstanceNameSqlServer;
				// The password is returned to the caller decrypted.
				gszPasswordServeurSQLResFrm = strStruCreateDatabase.strIdentInstanceSqlSvr.StruPwdSql.GetPassWordDecrypte();
				gszDataBaseNameSQLResFrm = strStruCreateDatabase.szDataBaseNameGI;
				this.Close();
			}

		}
		/// <summary>
		/// Shows contextual help text from MajStruBase07 and leaves the inputs untouched.
		/// </summary>
		private void cmdAideTxtPassWordSaSql_Click(System.Object sender, System.EventArgs e)
		{
			ClassesDAO.Library.AppelFenetreAideContextuelle(ClassesDAO.MajStruBase07.szRenvAideForFormatagePassWordSaSql());
		}
		private void cmdAideTxtDataBaseName_Click(System.Object sender, System.EventArgs e)
		{
			ClassesDAO.Library.AppelFenetreAideContextuelle(ClassesDAO.MajStruBase07.szRenvAideForFormatageDataBaseNameSql());
		}
		#endregion

		#region Designer
		/// <summary>
		/// Releases the designer container's components, then lets the base Form dispose the
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout only and attaches no handlers; the constructor wires them after this
		/// call returns.
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewSqlServer = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.Label1 = new System.Windows.Forms.Label();
			this.txtNomServeurSQL = new System.Windows.Forms.TextBox();
			this.lblPathMdb = new System.Windows.Forms.Label();
			this.cmdAnnuler = new System.Windows.Forms.Button();
			this.cmdValider = new System.Windows.Forms.Button();
			this.cmdAideTxtDataBaseName = new System.Windows.Forms.Button();
			this.cmdAideTxtPassWordSaSql = new System.Windows.Forms.Button();
			this.txtDataBaseName = new System.Windows.Forms.TextBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.txtPassWordSaSql = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// listViewSqlServer
			// 
			this.listViewSqlServer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1 });
			this.listViewSqlServer.HideSelection = false;
			this.listViewSqlServer.Location = new System.Drawing.Point(14, 59);
			this.listViewSqlServer.Name = "listViewSqlServer";
			this.listViewSqlServer.Size = new System.Drawing.Size(272, 200);
			this.listViewSqlServer.TabIndex = 13;
			this.listViewSqlServer.UseCompatibleStateImageBehavior = false;
			this.listViewSqlServer.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Serveur SQL";
			this.columnHeader1.Width = 266;
			// 
			// Label1
			// 
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new System.Drawing.Point(14, 12);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new System.Drawing.Size(525, 31);
			this.Label1.TabIndex = 12;
			this.Label1.Text = "Vous devez choisir le serveur et/ou l'instance Sql Server qui hébergera la base SQL de la gestion cabinet. Vérifier que ce serveur sera bien sauvegardé.";
			// 
			// txtNomServeurSQL
			// 
			this.txtNomServeurSQL.AcceptsReturn = true;
			this.txtNomServeurSQL.BackColor = System.Drawing.SystemColors.Window;
			this.txtNomServeurSQL.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtNomServeurSQL.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtNomServeurSQL.Location = new System.Drawing.Point(495, 116);
			this.txtNomServeurSQL.MaxLength = 0;
			this.txtNomServeurSQL.Name = "txtNomServeurSQL";
			this.txtNomServeurSQL.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtNomServeurSQL.Size = new System.Drawing.Size(165, 20);
			this.txtNomServeurSQL.TabIndex = 15;
			// 
			// lblPathMdb
			// 
			this.lblPathMdb.BackColor = System.Drawing.SystemColors.Control;
			this.lblPathMdb.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPathMdb.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPathMdb.Location = new System.Drawing.Point(303, 119);
			this.lblPathMdb.Name = "lblPathMdb";
			this.lblPathMdb.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPathMdb.Size = new System.Drawing.Size(186, 19);
			this.lblPathMdb.TabIndex = 14;
			this.lblPathMdb.Text = "Nom du serveur SQL";
			// 
			// cmdAnnuler
			// 
			this.cmdAnnuler.Location = new System.Drawing.Point(324, 280);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
			this.cmdAnnuler.TabIndex = 23;
			this.cmdAnnuler.Text = "&Annuler";
			this.cmdAnnuler.UseVisualStyleBackColor = true;
			// 
			// cmdValider
			// 
			this.cmdValider.Location = new System.Drawing.Point(156, 280);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new System.Drawing.Size(115, 29);
			this.cmdValider.TabIndex = 22;
			this.cmdValider.Text = "&Valider";
			this.cmdValider.UseVisualStyleBackColor = true;
			// 
			// cmdAideTxtDataBaseName
			// 
			this.cmdAideTxtDataBaseName.Location = new System.Drawing.Point(671, 170);
			this.cmdAideTxtDataBaseName.Name = "cmdAideTxtDataBaseName";
			this.cmdAideTxtDataBaseName.Size = new System.Drawing.Size(24, 19);
			this.cmdAideTxtDataBaseName.TabIndex = 21;
			this.cmdAideTxtDataBaseName.Text = "?";
			this.cmdAideTxtDataBaseName.UseVisualStyleBackColor = true;
			// 
			// cmdAideTxtPassWordSaSql
			// 
			this.cmdAideTxtPassWordSaSql.Location = new System.Drawing.Point(671, 145);
			this.cmdAideTxtPassWordSaSql.Name = "cmdAideTxtPassWordSaSql";
			this.cmdAideTxtPassWordSaSql.Size = new System.Drawing.Size(24, 19);
			this.cmdAideTxtPassWordSaSql.TabIndex = 18;
			this.cmdAideTxtPassWordSaSql.Text = "?";
			this.cmdAideTxtPassWordSaSql.UseVisualStyleBackColor = true;
			// 
			// txtDataBaseName
			// 
			this.txtDataBaseName.AcceptsReturn = true;
			this.txtDataBaseName.BackColor = System.Drawing.SystemColors.Window;
			this.txtDataBaseName.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtDataBaseName.Enabled = false;
			this.txtDataBaseName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDataBaseName.Location = new System.Drawing.Point(495, 170);
			this.txtDataBaseName.MaxLength = 0;
			this.txtDataBaseName.Name = "txtDataBaseName";
			this.txtDataBaseName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtDataBaseName.Size = new System.Drawing.Size(165, 20);
			this.txtDataBaseName.TabIndex = 20;
			// 
			// Label3
			// 
			this.Label3.BackColor = System.Drawing.SystemColors.Control;
			this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label3.Location = new System.Drawing.Point(303, 173);
			this.Label3.Name = "Label3";
			this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label3.Size = new System.Drawing.Size(171, 19);
			this.Label3.TabIndex = 19;
			this.Label3.Text = "Nom de la base de données";
			// 
			// txtPassWordSaSql
			// 
			this.txtPassWordSaSql.AcceptsReturn = true;
			this.txtPassWordSaSql.BackColor = System.Drawing.SystemColors.Window;
			this.txtPassWordSaSql.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtPassWordSaSql.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPassWordSaSql.Location = new System.Drawing.Point(495, 145);
			this.txtPassWordSaSql.MaxLength = 0;
			this.txtPassWordSaSql.Name = "txtPassWordSaSql";
			this.txtPassWordSaSql.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPassWordSaSql.Size = new System.Drawing.Size(165, 20);
			this.txtPassWordSaSql.TabIndex = 17;
			this.txtPassWordSaSql.UseSystemPasswordChar = true;
			// 
			// Label2
			// 
			this.Label2.BackColor = System.Drawing.SystemColors.Control;
			this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(303, 145);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new System.Drawing.Size(186, 19);
			this.Label2.TabIndex = 16;
			this.Label2.Text = "Mot de passe de l'utilisateur 'sa'";
			// 
			// FrmChoixServeurInstanceSql01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(708, 321);
			this.Controls.Add(this.listViewSqlServer);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtNomServeurSQL);
			this.Controls.Add(this.lblPathMdb);
			this.Controls.Add(this.cmdAnnuler);
			this.Controls.Add(this.cmdValider);
			this.Controls.Add(this.cmdAideTxtDataBaseName);
			this.Controls.Add(this.cmdAideTxtPassWordSaSql);
			this.Controls.Add(this.txtDataBaseName);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.txtPassWordSaSql);
			this.Controls.Add(this.Label2);
			this.Name = "FrmChoixServeurInstanceSql01";
			this.Text = "Choix serveur / instance Sql";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
