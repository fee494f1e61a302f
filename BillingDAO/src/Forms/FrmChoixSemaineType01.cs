/*
 * A dialog lets the user pick a semaine type from a combo box filled from the database, and hands
 * the chosen record number back through a public field. On load it opens a SQL connection, fills
 * and binds the combo, closes the connection and shows caller-supplied text in the info label.
 * Validating reads the selected value and closes the form only when it is non-zero. Cancelling, by
 * button or Escape, clears the result to null first. Callers set gvszInfoSemaineTypeFrm before the
 * form loads and read gvlNoEnregPttResFrm after it closes.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public class FrmChoixSemaineType01 : Form
	{
		public FrmChoixSemaineType01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			clsForDataComboSemType = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			this.InitializeComponent();
			this.Icon = EnumResources.copieTableSqlSvr;
			this.Load += FrmChoixSemaineType01_Load;
			cmdAnnuler.Click += cmdAnnuler_Click;
			cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
			cmdValider.Click += cmdValider_Click;
			cmdValider.KeyDown += cmdValider_KeyDown;
			dbcSemaineType.KeyDown += dbcSemaineType_KeyDown;
		}

		#region Properties
		private ArgumentsDAO ArgumentsDAO { get; set; }
		private ClassesDAO ClassesDAO { get; set; }
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		#endregion

		/// <summary>
		/// Result for the caller: null after cancel or at load, otherwise the value read from the
		/// combo on validation.
		/// </summary>
		public int? gvlNoEnregPttResFrm;

		/// <summary>
		/// Copied into the label only during Load, so it must be set before the form is shown;
		/// later changes are not displayed.
		/// </summary>
		public string gvszInfoSemaineTypeFrm;

		#region AUTRES DECLARATIONS

		private ClsForDataCombo clsForDataComboSemType;
		#endregion

		#region Contrôles
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Button cmdAnnuler;
		internal System.Windows.Forms.Button cmdValider;
		internal System.Windows.Forms.Panel Panel3;
		internal System.Windows.Forms.Label Label19;
		internal System.Windows.Forms.ComboBox dbcSemaineType;
		internal System.Windows.Forms.Label Label20;
		internal System.Windows.Forms.Label lblInfoChoixSemaineType;
		#endregion

		#region Gestionnaire d'évènements
		private void FrmChoixSemaineType01_Load(System.Object sender, System.EventArgs e)
		{
			// Reset on each load so a value from an earlier showing of the same instance is not
			// returned.
			gvlNoEnregPttResFrm = null;

			SqlConnection cnn = null;
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnn, 3);

			clsForDataComboSemType.LoadDatas(cnn, RenvQrySelectCtrl01.szQryCtrlSemaineTypeCalendrier(false), "PlageTempsSemType");
			// Shows pttNomCodeSemaineType0001 and uses pttNoEnreg as the selected value that
			// OnValidateFrm reads back.
			clsForDataComboSemType.ConnectDbComboToDatas(dbcSemaineType, "pttNomCodeSemaineType0001", "pttNoEnreg", null);

			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnn);
			
			lblInfoChoixSemaineType.Text = gvszInfoSemaineTypeFrm;
		}

		private void AbortAndCloseForm()
		{
			gvlNoEnregPttResFrm = null;
			this.Close();
		}

		private void OnValidateFrm()
		{
			gvlNoEnregPttResFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcSemaineType), true, true);
			// On 0 the message is shown and the form stays open, leaving the field holding
			// whatever was read.
			if (ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregPttResFrm) == 0)
			{
				ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner une semaine type", "Logiciel Comptable Demo");
				return;
			}
			this.Close();
		}

		private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
		{
			AbortAndCloseForm();
		}

		private void cmdValider_Click(System.Object sender, System.EventArgs e)
		{
			OnValidateFrm();
		}
		/// <summary>
		/// Return validates and Escape cancels; other keys are ignored.
		/// </summary>
		private void KeyDownOnListAndValider(KeyEventArgs e)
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
		private void cmdAnnuler_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Key filtering is left to bKeyDownEscapeOrEnter, and a true result cancels on this
			// button rather than validating.
			if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
			{
				AbortAndCloseForm();
			}
		}

		private void cmdValider_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}
		private void dbcSemaineType_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}
		#endregion

		#region Designer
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
			this.Panel3 = new System.Windows.Forms.Panel();
			this.Label19 = new System.Windows.Forms.Label();
			this.dbcSemaineType = new System.Windows.Forms.ComboBox();
			this.Label20 = new System.Windows.Forms.Label();
			this.lblInfoChoixSemaineType = new System.Windows.Forms.Label();
			this.Panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdAnnuler
			// 
			this.cmdAnnuler.Location = new System.Drawing.Point(233, 101);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
			this.cmdAnnuler.TabIndex = 131;
			this.cmdAnnuler.Text = "&Annuler";
			this.cmdAnnuler.UseVisualStyleBackColor = true;
			// 
			// cmdValider
			// 
			this.cmdValider.Location = new System.Drawing.Point(65, 101);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new System.Drawing.Size(115, 29);
			this.cmdValider.TabIndex = 130;
			this.cmdValider.Text = "&Valider";
			this.cmdValider.UseVisualStyleBackColor = true;
			// 
			// Panel3
			// 
			this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel3.Controls.Add(this.Label19);
			this.Panel3.Controls.Add(this.dbcSemaineType);
			this.Panel3.Controls.Add(this.Label20);
			this.Panel3.Location = new System.Drawing.Point(15, 14);
			this.Panel3.Name = "Panel3";
			this.Panel3.Size = new System.Drawing.Size(394, 68);
			this.Panel3.TabIndex = 129;
			// 
			// Label19
			// 
			this.Label19.AutoSize = true;
			this.Label19.Location = new System.Drawing.Point(12, 34);
			this.Label19.Name = "Label19";
			this.Label19.Size = new System.Drawing.Size(71, 13);
			this.Label19.TabIndex = 3;
			this.Label19.Text = "Semaine type";
			// 
			// dbcSemaineType
			// 
			this.dbcSemaineType.FormattingEnabled = true;
			this.dbcSemaineType.Location = new System.Drawing.Point(110, 31);
			this.dbcSemaineType.Name = "dbcSemaineType";
			this.dbcSemaineType.Size = new System.Drawing.Size(257, 21);
			this.dbcSemaineType.TabIndex = 2;
			// 
			// Label20
			// 
			this.Label20.AutoSize = true;
			this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.Label20.Location = new System.Drawing.Point(3, 9);
			this.Label20.Name = "Label20";
			this.Label20.Size = new System.Drawing.Size(170, 13);
			this.Label20.TabIndex = 0;
			this.Label20.Text = "Sélection de la semaine type";
			// 
			// lblInfoChoixSemaineType
			// 
			this.lblInfoChoixSemaineType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblInfoChoixSemaineType.Location = new System.Drawing.Point(15, 146);
			this.lblInfoChoixSemaineType.Name = "lblInfoChoixSemaineType";
			this.lblInfoChoixSemaineType.Size = new System.Drawing.Size(394, 43);
			this.lblInfoChoixSemaineType.TabIndex = 132;
			this.lblInfoChoixSemaineType.Text = "Collaborateur";
			// 
			// FrmChoixSemaineType01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(424, 202);
			this.Controls.Add(this.cmdAnnuler);
			this.Controls.Add(this.cmdValider);
			this.Controls.Add(this.Panel3);
			this.Controls.Add(this.lblInfoChoixSemaineType);
			this.Name = "FrmChoixSemaineType01";
			this.Text = "Choix de la semaine type";
			this.Panel3.ResumeLayout(false);
			this.Panel3.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
