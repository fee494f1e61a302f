/*
 * Lets the user open, add or delete the supporting files attached to one time entry, which are
 * stored in SQL Server, and lists them in a combo box. Before the form loads, the caller sets
 * gvlNoEnregProVpdFrm to the time entry's record number and gbDroitModifJustifsVpdFrm to the edit
 * right. Load fills the combo, applies the right, then labels the launch button after the checked
 * operation. OnValidateFrm dispatches on that option: a successful add closes the form, open
 * leaves it open, and delete reloads the combo.
 */
#pragma warning disable IDE1006 // Naming Styles


using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
// End of VB project level imports

namespace BillingDAO.Forms
{
	public class FrmSaisieTemps05 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Read only at Load; when false, adding and deleting are disabled and opening is the one
		/// operation left.
		/// </summary>
		public bool gbDroitModifJustifsVpdFrm;
		/// <summary>
		/// Record number of the time entry whose files are listed, added and deleted. The combo
		/// query and every save or delete call use it, so it must be set before the form loads.
		/// </summary>
		public int? gvlNoEnregProVpdFrm;
		/// <summary>
		/// One helper serves every reload of the combo, so a reload after a delete rebinds the same
		/// object to fresh rows.
		/// </summary>
		private ClsForDataCombo clsForDataComboCollabo;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.GroupBox grpForDbcJustificatifs;
		internal System.Windows.Forms.ComboBox dbcJustificatifsFM;
		internal System.Windows.Forms.Button cmdAnnuler;
		internal System.Windows.Forms.Button cmdValider;
		internal System.Windows.Forms.GroupBox grpTraitementJustificatif;
		internal System.Windows.Forms.Button cmdAideJustificatifs;
		internal System.Windows.Forms.RadioButton optTraitAjouter;
		internal System.Windows.Forms.RadioButton optTraitSupprimer;
		internal System.Windows.Forms.RadioButton optTraitOuvrir;

		public FrmSaisieTemps05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			CrystalReport01 = new CrystalReport01(myArgumentsDAO, myClassesDAO);
			clsForDataComboCollabo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			InitializeComponent();
			this.Icon = EnumResources.copieTableSqlSvr;
			this.Load += FrmSaisieTemps05_Load;
			this.cmdAideJustificatifs.Click += cmdAideJustificatifs_Click;
			this.cmdAideJustificatifs.KeyDown += cmdAideJustificatifs_KeyDown;
			this.cmdValider.Click += cmdValider_Click;
			this.cmdValider.KeyDown += cmdValider_KeyDown;
			this.cmdAnnuler.Click += cmdAnnuler_Click;
			this.cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
			this.grpForDbcJustificatifs.KeyDown += grpForDbcJustificatifs_KeyDown;
			this.grpTraitementJustificatif.KeyDown += grpTraitementModeleLocal_KeyDown;
			this.optTraitOuvrir.CheckedChanged += optTraitOuvrir_CheckedChanged;
			this.optTraitOuvrir.KeyDown += optTraitOuvrir_KeyDown;
			this.optTraitSupprimer.CheckedChanged += optTraitSupprimer_CheckedChanged;
			this.optTraitSupprimer.KeyDown += optTraitSupprimer_KeyDown;
			this.optTraitAjouter.CheckedChanged += optTraitAjouter_CheckedChanged;
			this.optTraitAjouter.KeyDown += optTraitAjouter_KeyDown;
			this.dbcJustificatifsFM.KeyDown += dbcJustificatifsFM_KeyDown;
		}

		private ArgumentsDAO ArgumentsDAO { get; set; }

		private ClassesDAO ClassesDAO { get; set; }

		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		private CrystalReport01 CrystalReport01 { get; set; }

		private void cmdAideJustificatifs_Click(object sender, System.EventArgs e)
		{
			var szMess = "Les pièces justificatives des frais de mission sont stockées ";
			szMess = szMess + "dans la base SQL Server de la gestion cabinet.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(szMess);
		}
		/// <summary>
		/// Rebuilds the combo list. It opens a connection, which the helper assigns through the ref
		/// argument, loads the rows for gvlNoEnregProVpdFrm, shows imgFileNameImage with prjNoEnreg
		/// as the selected value, then closes the connection. Called at Load and after a delete.
		/// </summary>
		private void RensDbcJustificatifsFrm()
		{
			System.Data.SqlClient.SqlConnection myConn = null;
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref myConn, 3);
			clsForDataComboCollabo.LoadDatas(myConn, RenvQrySelectCtrl01.szQryCtrlProdJustificatifFM(gvlNoEnregProVpdFrm), "CategorieFamille");
			clsForDataComboCollabo.ConnectDbComboToDatas(dbcJustificatifsFM, "imgFileNameImage", "prjNoEnreg");
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(myConn);
		}

		private void FrmSaisieTemps05_Load(object sender, System.EventArgs e)
		{
			grpForDbcJustificatifs.Text = "Justificatifs affectés à la ligne de temps";
			// ------------------------------------------------------------
			// remplissage de la combo ***********************************
			// ------------------------------------------------------------
			RensDbcJustificatifsFrm();
			// ------------------------------------------------------------
			// droits
			// ------------------------------------------------------------
			if (!gbDroitModifJustifsVpdFrm)
			{
				// Without the edit right, the user can only open files.
				optTraitAjouter.Enabled = false;
				optTraitSupprimer.Enabled = false;
				optTraitOuvrir.Checked = true;
			}
			else
			{
				// With the right, the form starts on adding instead of the designer's default of
				// opening.
				optTraitAjouter.Checked = true;
			}
			// Runs after the option is set, so the button shows the matching label, such as
			// Ajouter, instead of the designer text Lancer.
			SetTitleTextOnCmdValiderFrm();
		}

		/// <summary>
		/// Checks the selection and, after confirmation, performs the deletion. It returns false
		/// only when no file is selected. A confirmed delete and a declined confirmation both
		/// return true, so OnValidateFrm reloads the combo in either case.
		/// </summary>
		private bool bFileExistsForSupprFrm()
		{
			// ------------------------------------------------------------
			// Vérifie si un fichier est selectionné
			// ------------------------------------------------------------
            bool bFileExistsForSupprFrmRet;

            // ------------------------------------------------------------
            // -1 ou NULL/0
            // ------------------------------------------------------------
            int? vlNoEnregProJusti = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcJustificatifsFM), true, true);
            // The selected value is the prjNoEnreg bound in RensDbcJustificatifsFrm; a null or
            // zero number counts as no selection.
            if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregProJusti) == 0)
            {
                var szMess = "Vous n'avez pas sélectionné de fichier dans " + ClassesDAO.Library.szEntourerChaineWithApostrophes("Justificatifs affectés à la ligne de temps") + ".";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess,"Sage Gestion Cabinet Experts");
                bFileExistsForSupprFrmRet = false;
            }
            // ------------------------------------------------------------
            // Suppression du fichier dans la base SQL Server (image+prj)
            // ------------------------------------------------------------
            else
            {
                var szMess = "Confirmez-vous la suppression de '" + dbcJustificatifsFM.Text + "' ? ";
                // The confirmation is asked with No as the default button.
                if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                {
                    bFileExistsForSupprFrmRet = true;
                    // The deletion is keyed by the time entry and by the selected record number.
                    ClassesDAO.SaisieTemps10.SupprImageOnTableImgAndPrjForJustificatifFM(ArgumentsDAO.strArg, gvlNoEnregProVpdFrm, vlNoEnregProJusti, true);
                }
                else
                {
                    bFileExistsForSupprFrmRet = true;
                }
            }

            return bFileExistsForSupprFrmRet;
		}

		/// <summary>
		/// Runs four steps, each only if the one before succeeded: pick a file, reject it if the
		/// existence and size check fails, reject it if the search finds it already attached to
		/// this time entry, then save it. Returns true only when the save yields a record number.
		/// Each failure shows a message, except an empty path from the picker.
		/// </summary>
		private bool bAddFileFrm()
		{
			// ------------------------------------------------------------
			// Ajout de fichiers correspondant à des pièces justificatives pour
			// les frais de mission --------------------------------------------
			// ------------------------------------------------------------
            bool bAddFileFrmRet;

            // ------------------------------------------------------------
            // renseigne les tables
            // ------------------------------------------------------------
            var clsForTableProdJustificatifFM = new TableProdJustificatifFM();
            // Both table objects are filled step by step and passed to the duplicate search and
            // the save; after the save, vlPrjNoEnregImg is read back from the link object.
            var clsForTableImageGI = new TableImageGI();

            // ------------------------------------------------------------
            // lance la boîte de dialog
            // ------------------------------------------------------------
            bAddFileFrmRet = true;
            var szPathFileName = ClassesDAO.SaisieTemps10.szSelectPathFileNameImageForJustificatifFM();
            // A null or empty path ends the add with false and no message.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathFileName)) == 0)
            {
                bAddFileFrmRet = false;
            }

            // ------------------------------------------------------------
            // Vérifie la taille du fichier sélectionné
            // -----------------------------------------------------------------
            if (bAddFileFrmRet)
            {
                // A false result from this check is reported to the user as a zero-size file.
                if (!ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(szPathFileName, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
                {
                    var szMess = "Le fichier " + ClassesDAO.Library.szEntourerChaineWithApostrophes(szPathFileName);
                    szMess = szMess + " a une taille nulle. Ce fichier ne peut être sélectionné.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess,"Sage Gestion Cabinet Experts");
                    bAddFileFrmRet = false;
                }
            }

            // ------------------------------------------------------------
            // vérifie si le fichier existe dans la base SQL
            // -----------------------------------------------------------------
            if (bAddFileFrmRet)
            {
                clsForTableImageGI.vszImgPathFileNameImage = szPathFileName;
                // The full path and the extracted file name are both set on the image object
                // before the duplicate search receives it.
                clsForTableImageGI.vszImgFileNameImage = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(clsForTableImageGI.vszImgPathFileNameImage);
                if (ClassesDAO.SaisieTemps10.bRechEnregCurrentImageOnImageGIAndProdJustificatifFM(ArgumentsDAO.strArg, gvlNoEnregProVpdFrm, clsForTableProdJustificatifFM, clsForTableImageGI, true))
                {
                    var szMess = "Le fichier " + ClassesDAO.Library.szEntourerChaineWithApostrophes(szPathFileName);
                    szMess = szMess + " est déjà présent, pour la ligne de temps courante, dans la base SQL. ";
                    szMess = szMess + "Ce fichier ne peut être sélectionné.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess,"Sage Gestion Cabinet Experts");
                    bAddFileFrmRet = false;
                }
            }

            // ------------------------------------------------------------
            // sauvegarde le fichier sélectionné
            // -----------------------------------------------------------------
            if (bAddFileFrmRet)
            {
                // ------------------------------------------------------------
                // image
                // ------------------------------------------------------------
                clsForTableProdJustificatifFM.vszPrjGuid = ClassesDAO.CopyLibrary.szCreateGUID();
                // A new GUID has just been set on the link object. The save runs with
                // EnumEndPrgException.No, and its outcome is judged only by vlPrjNoEnregImg below.
                ClassesDAO.SaisieTemps10.SaveFileImageOnTableImageGIForJustificatifFM(ArgumentsDAO.strArg, gvlNoEnregProVpdFrm, clsForTableProdJustificatifFM, clsForTableImageGI, true, EnumEndPrgException.No);
                // A null or zero image record number after the save counts as a failed insert, so
                // the add returns false and the form stays open.
                if (ClassesDAO.CopyLibrary.lNullZero(clsForTableProdJustificatifFM.vlPrjNoEnregImg) == 0)
                {
                    var szMess = "Erreur. Le fichier " + ClassesDAO.Library.szEntourerChaineWithApostrophes(szPathFileName);
                    szMess = szMess + " n'a pu être inséré dans la base de données SQL.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess,"Sage Gestion Cabinet Experts");
                    bAddFileFrmRet = false;
                }
            }

            return bAddFileFrmRet;
		}

		/// <summary>
		/// Applies the same selection check as deletion. With a valid selection, the record number
		/// is passed by ref to CrystalReport01, which loads and opens the file; the form stays open
		/// afterwards.
		/// </summary>
		private void LoadAndOpenFileImageFrm()
		{
			// ------------------------------------------------------------
			// recherche les informations pour l'impression et la vue des
			// pièces justificatives.
			// ------------------------------------------------------------
            int? vlNoEnregProJusti = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcJustificatifsFM), true, true);
            if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregProJusti) == 0)
            {
                var szMess = "Vous n'avez pas sélectionné de fichier dans " + ClassesDAO.Library.szEntourerChaineWithApostrophes("Justificatifs affectés à la ligne de temps") + ".";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess,"Sage Gestion Cabinet Experts");
            }
            else
            {
                CrystalReport01.loadAndOpenFileImageFromImageGIAndPrj(ArgumentsDAO.strArg, ref vlNoEnregProJusti);
            }
        }

			/// <summary>
			/// Closes without any database change and without setting anything for the caller.
			/// </summary>
			private void AbortAndCloseForm()
		{
			this.Close();
		}

		/// <summary>
		/// The three options share one group, so only the checked one's branch does work. Only a
		/// successful add closes the form. Open leaves the form as it is, and delete reloads the
		/// combo whenever bFileExistsForSupprFrm returns true.
		/// </summary>
		private void OnValidateFrm()
		{
			// ------------------------------------------------------------
			// Lance l'opération sélectionnée
			// ------------------------------------------------------------
			if (optTraitAjouter.Checked)
			{
				if (bAddFileFrm())
				{
					this.Close();
				}
			}

			if (optTraitOuvrir.Checked)
			{
				LoadAndOpenFileImageFrm();
			}

			if (optTraitSupprimer.Checked)
			{
				if (bFileExistsForSupprFrm())
				{
					RensDbcJustificatifsFrm();
				}
			}
		}

		/// <summary>
		/// Wired to every control except Annuler, including the combo and the help button: Enter
		/// launches the checked operation and Escape closes.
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
			// A key accepted by this helper closes the form, so Annuler never launches an
			// operation from the keyboard.
			if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
			{
				AbortAndCloseForm();
			}
		}

		private void cmdValider_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void grpForDbcJustificatifs_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void grpTraitementModeleLocal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		/// <summary>
		/// Copies the label of the checked option onto the launch button; for example, with
		/// Supprimer checked the button reads Supprimer.
		/// </summary>
		private void SetTitleTextOnCmdValiderFrm()
		{
			if (optTraitAjouter.Checked)
			{
				cmdValider.Text = optTraitAjouter.Text;
			}

			if (optTraitOuvrir.Checked)
			{
				cmdValider.Text = optTraitOuvrir.Text;
			}

			if (optTraitSupprimer.Checked)
			{
				cmdValider.Text = optTraitSupprimer.Text;
			}
		}


		/// <summary>
		/// Switching options raises CheckedChanged on both the option losing the check and the one
		/// gaining it. Each handler recomputes the label from the current state, so the label ends
		/// correct whichever event fires last.
		/// </summary>
		private void optTraitOuvrir_CheckedChanged(object sender, System.EventArgs e)
		{
			SetTitleTextOnCmdValiderFrm();
		}

		private void optTraitSupprimer_CheckedChanged(object sender, System.EventArgs e)
		{
			SetTitleTextOnCmdValiderFrm();
		}

		private void optTraitAjouter_CheckedChanged(object sender, System.EventArgs e)
		{
			SetTitleTextOnCmdValiderFrm();
		}

		private void optTraitAjouter_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void optTraitOuvrir_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void optTraitSupprimer_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void dbcJustificatifsFM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		/// <summary>
		/// Enter on the help button launches the checked operation rather than showing help,
		/// because the button uses the common key handler.
		/// </summary>
		private void cmdAideJustificatifs_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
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
			this.grpForDbcJustificatifs = new System.Windows.Forms.GroupBox();
			this.dbcJustificatifsFM = new System.Windows.Forms.ComboBox();
			this.cmdAnnuler = new System.Windows.Forms.Button();
			this.cmdValider = new System.Windows.Forms.Button();
			this.grpTraitementJustificatif = new System.Windows.Forms.GroupBox();
			this.cmdAideJustificatifs = new System.Windows.Forms.Button();
			this.optTraitAjouter = new System.Windows.Forms.RadioButton();
			this.optTraitSupprimer = new System.Windows.Forms.RadioButton();
			this.optTraitOuvrir = new System.Windows.Forms.RadioButton();
			this.grpForDbcJustificatifs.SuspendLayout();
			this.grpTraitementJustificatif.SuspendLayout();
			this.SuspendLayout();
			//
			// grpForDbcJustificatifs
			//
			this.grpForDbcJustificatifs.Controls.Add(this.dbcJustificatifsFM);
			this.grpForDbcJustificatifs.Location = new Point(13, 114);
			this.grpForDbcJustificatifs.Name = "grpForDbcJustificatifs";
			this.grpForDbcJustificatifs.Size = new Size(334, 49);
			this.grpForDbcJustificatifs.TabIndex = 9;
			this.grpForDbcJustificatifs.TabStop = false;
			this.grpForDbcJustificatifs.Text = "Justificatifs affectés à la ligne de temps";
			//
			// dbcJustificatifsFM
			//
			this.dbcJustificatifsFM.FormattingEnabled = true;
			this.dbcJustificatifsFM.Location = new Point(17, 20);
			this.dbcJustificatifsFM.Name = "dbcJustificatifsFM";
			this.dbcJustificatifsFM.Size = new Size(302, 21);
			this.dbcJustificatifsFM.TabIndex = 3;
			//
			// cmdAnnuler
			//
			this.cmdAnnuler.Location = new Point(182, 169);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new Size(115, 29);
			this.cmdAnnuler.TabIndex = 11;
			this.cmdAnnuler.Text = "&Annuler";
			this.cmdAnnuler.UseVisualStyleBackColor = true;
			//
			// cmdValider
			//
			this.cmdValider.Location = new Point(39, 169);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new Size(115, 29);
			this.cmdValider.TabIndex = 10;
			this.cmdValider.Text = "Lancer";
			this.cmdValider.UseVisualStyleBackColor = true;
			//
			// grpTraitementJustificatif
			//
			this.grpTraitementJustificatif.Controls.Add(this.cmdAideJustificatifs);
			this.grpTraitementJustificatif.Controls.Add(this.optTraitAjouter);
			this.grpTraitementJustificatif.Controls.Add(this.optTraitSupprimer);
			this.grpTraitementJustificatif.Controls.Add(this.optTraitOuvrir);
			this.grpTraitementJustificatif.Location = new Point(13, 12);
			this.grpTraitementJustificatif.Name = "grpTraitementJustificatif";
			this.grpTraitementJustificatif.Size = new Size(334, 92);
			this.grpTraitementJustificatif.TabIndex = 8;
			this.grpTraitementJustificatif.TabStop = false;
			this.grpTraitementJustificatif.Text = "Traitement sur les justificatifs";
			//
			// cmdAideJustificatifs
			//
			this.cmdAideJustificatifs.Location = new Point(300, 18);
			this.cmdAideJustificatifs.Name = "cmdAideJustificatifs";
			this.cmdAideJustificatifs.Size = new Size(19, 19);
			this.cmdAideJustificatifs.TabIndex = 3;
			this.cmdAideJustificatifs.Text = "?";
			this.cmdAideJustificatifs.UseVisualStyleBackColor = true;
			//
			// optTraitAjouter
			//
			this.optTraitAjouter.AutoSize = true;
			this.optTraitAjouter.Location = new Point(17, 42);
			this.optTraitAjouter.Name = "optTraitAjouter";
			this.optTraitAjouter.Size = new Size(58, 17);
			this.optTraitAjouter.TabIndex = 1;
			this.optTraitAjouter.Text = "Ajouter";
			this.optTraitAjouter.UseVisualStyleBackColor = true;
			//
			// optTraitSupprimer
			//
			this.optTraitSupprimer.AutoSize = true;
			this.optTraitSupprimer.Location = new Point(17, 65);
			this.optTraitSupprimer.Name = "optTraitSupprimer";
			this.optTraitSupprimer.Size = new Size(72, 17);
			this.optTraitSupprimer.TabIndex = 2;
			this.optTraitSupprimer.Text = "Supprimer";
			this.optTraitSupprimer.UseVisualStyleBackColor = true;
			//
			// optTraitOuvrir
			//
			this.optTraitOuvrir.AutoSize = true;
			this.optTraitOuvrir.Checked = true;
			this.optTraitOuvrir.Location = new Point(17, 19);
			this.optTraitOuvrir.Name = "optTraitOuvrir";
			this.optTraitOuvrir.Size = new Size(53, 17);
			this.optTraitOuvrir.TabIndex = 0;
			this.optTraitOuvrir.TabStop = true;
			this.optTraitOuvrir.Text = "Ouvrir";
			this.optTraitOuvrir.UseVisualStyleBackColor = true;
			//
			// FrmSaisieTemps05
			//
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new Size(361, 210);
			this.Controls.Add(this.grpForDbcJustificatifs);
			this.Controls.Add(this.cmdAnnuler);
			this.Controls.Add(this.cmdValider);
			this.Controls.Add(this.grpTraitementJustificatif);
			this.Name = "FrmSaisieTemps05";
			this.Text = "Justificatifs";
			this.grpForDbcJustificatifs.ResumeLayout(false);
			this.grpTraitementJustificatif.ResumeLayout(false);
			this.grpTraitementJustificatif.PerformLayout();
			this.ResumeLayout(false);
		}
	}
		#pragma warning restore IDE1006 // Naming Styles
}
