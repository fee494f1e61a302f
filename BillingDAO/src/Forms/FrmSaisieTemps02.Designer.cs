using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BillingDAO.Forms
{
    public partial class FrmSaisieTemps02 : Form
    {
		public FrmSaisieTemps02(
			BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
			BillingDAO.Libraries.ClassesDAO myClassesDAO
			)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			InitializeComponent();
			Icon = BillingDAO.EnumResources.copieTableSqlSvr;
			Load += FrmSaisieTemps02_Load;
			cmdAideJustificatifs.Click += cmdAideJustificatifs_Click;
			cmdAideJustificatifs.KeyDown += cmdAideJustificatifs_KeyDown;
			cmdValider.Click += cmdValider_Click;
			cmdValider.KeyDown += cmdValider_KeyDown;
			cmdAnnuler.Click += cmdAnnuler_Click;
			cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
			grpForDbcJustificatifs.KeyDown += grpForDbcJustificatifs_KeyDown;
			grpTraitementJustificatif.KeyDown += grpTraitementModeleLocal_KeyDown;
			optTraitOuvrir.CheckedChanged += optTraitOuvrir_CheckedChanged;
			optTraitOuvrir.KeyDown += optTraitOuvrir_KeyDown;
			optTraitSupprimer.CheckedChanged += optTraitSupprimer_CheckedChanged;
			optTraitSupprimer.KeyDown += optTraitSupprimer_KeyDown;
			optTraitAjouter.CheckedChanged += optTraitAjouter_CheckedChanged;
			optTraitAjouter.KeyDown += optTraitAjouter_KeyDown;
			dbcJustificatifs.KeyDown += dbcJustificatifs_KeyDown;
        }

		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
		private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		// Variables utilisées dans le code de FrmSaisieTemps.vb
		public bool gbDroitModifJustifsVpdFrm;
		public string gszPathJustificatifsVpdFrm;
		public string gszProGuidVpdFrm;
		private string gszPathFileNameCurrentFrm;

		// Evénements dans le code de FrmSaisieTemps.vb
		private void cmdAideJustificatifs_Click(object sender, System.EventArgs e)
		{
			string tmpMess;
			tmpMess = "Les pièces justificatives des frais de mission de la ligne de temps courante " + "sont stockées dans le répertoire " + ClassesDAO.Library.szEntourerChaineWithApostrophes(gszPathJustificatifsVpdFrm) + ".\r\n" + "\r\n" + "Le répertoire " + ClassesDAO.Library.szEntourerChaineWithApostrophes(ClassesDAO.CopyLibrary.szEnleverAccoladesOfGUID(gszProGuidVpdFrm)) + " correspond à l'identifiant unique de la ligne de temps.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(tmpMess);
		}

		// Sous-programme pour renseigner la combo box dbcJustificatifs à partir de la variable gszPathJustificatifsVpdFrm
		private void RensDbcJustificatifsFrm()
		{
			try
			{
				dbcJustificatifs.Items.Clear();
				// S'il existe le répertoire de justificatifs qui a été passé en paramètre
				if (System.IO.Directory.Exists(gszPathJustificatifsVpdFrm))
				{
					// Récupérer la liste des fichiers contenus dans le répertoire des justificatifs
					var tmpFolder1 = new System.IO.DirectoryInfo(gszPathJustificatifsVpdFrm);
					foreach (System.IO.FileInfo tmpSubFolder in tmpFolder1.GetFiles())
					{
						// Ecarter le grain de sable éventuel qui a pour nom "_estamp_" pour Sage Gestion Cabinets
						if (tmpSubFolder.Name != "_estamp_")
						{
							// Placer le nom du fichier rencontré dans la combo box dbcJustificatifs
							dbcJustificatifs.Items.Add(tmpSubFolder.Name);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RensDbcJustificatifsFrm", "", (CalneLia.BillingCore.Database.EnumWithArgLineCmde)(0), (CalneLia.BillingCore.Database.EnumEndPrgException)(1), (CalneLia.BillingCore.Database.EnumAffDialogException)(1), (CalneLia.BillingCore.Database.EnumFileNameLog)(0));
			}
		}

		// Evénements dans le code de FrmSaisieTemps.vb
		private void FrmSaisieTemps02_Load(object sender, System.EventArgs e)
		{
			// Maj titre du groupe de la combo box
			grpForDbcJustificatifs.Text = "Justificatifs affectés à la ligne de temps";

			// Renseigner la combo box à partir de la variable gszPathJustificatifsVpdFrm
			RensDbcJustificatifsFrm();
			if (gbDroitModifJustifsVpdFrm == false)
			{
				// Pas de droits de modification sur les justificatifs, alors désactiver
				optTraitAjouter.Enabled = false;
				optTraitSupprimer.Enabled = false;
				optTraitOuvrir.Checked = true;
			}
			else
			{
				optTraitAjouter.Checked = true;
			}
			SetTitleTextOnCmdValiderFrm();
		}

		// Sous-programme pour vérifier si le fichier existe bien
		private bool bFileExistsFrm()
		{
			bool bFileExistsFrmRet = false;
			gszPathFileNameCurrentFrm = ClassesDAO.CopyLibrary.szRajouteAntiBarre(gszPathJustificatifsVpdFrm) + dbcJustificatifs.Text;
			bFileExistsFrmRet = ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(gszPathFileNameCurrentFrm, (CalneLia.BillingCore.Database.EnumAffDialogException)(1));
			if (bFileExistsFrmRet == false)
			{
				// Le fichier sélectionné n'existe pas
				string tmpMess;
				if (ClassesDAO.CopyLibrary.szNullVide(dbcJustificatifs.Text) == "")
				{
					tmpMess = "Vous n'avez pas sélectionné de fichier dans " + ClassesDAO.Library.szEntourerChaineWithApostrophes("Justificatifs affectés à la ligne de temps") + ".";
				}
				else
				{
					tmpMess = "Le fichier sélectionné n'existe pas.";
				}
				ClassesDAO.CopyLibrary.DialogMess(true, tmpMess, "Sage Gestion Cabinet Experts");
			}
			return bFileExistsFrmRet;
		}

		// Sous-programme pour vérifier supprimer le fichier
		private bool bSupprFileFrm()
		{
			bool bSupprFileFrmRet = false;
			string tmpMess = "Confirmez-vous la suppression de '" +
				dbcJustificatifs.Text + "' ? ";
			// Demander validation à l'utilisateur 
			if (ClassesDAO.Library.bDialogMess(true, tmpMess, "Sage Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No) == true)
			{
				// Compréhension question est Oui
				bSupprFileFrmRet = true;
				ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(gszPathFileNameCurrentFrm, (CalneLia.BillingCore.Database.EnumAffDialogException)(0));
			}
			return bSupprFileFrmRet;
		}

		// Sous-programme pour ajouter un fichier
		private bool bAddFileFrm()
		{
			bool bAddFileFrmRet;
			bool modResultatDlgBox = false;
			string tmpPathImageJustifFM;
			string tmpErrMessNotUsed = "";
			// Procéder à la sélection du fichier image
			tmpPathImageJustifFM = ClassesDAO.SaisieTemps10.szSelectPathFileNameImageForJustificatifFM();
			if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(tmpPathImageJustifFM)) != 0)
			{
				// S'il y a une sélection, alors modResultatDlgBox->True
				modResultatDlgBox = true;

				// Copie facilitée du fichier image
				// Rajouter dans le nom de la pièce justificative '_1_' si fichier existe déjà
				var tmpFileNameWithoutExtensionWithFileName = ClassesDAO.CopyLibrary.szExtraitFileNameWithoutExtensionWithFileName(ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(tmpPathImageJustifFM));
				var tmpExtensionFromFileName = ClassesDAO.CopyLibrary.szExtraitExtensionFromFileName(ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(tmpPathImageJustifFM));
				// Préparer le chemin cible complet où sera copié le justificatif
				string tmpPathFileNameTargetCopyJustificatif;
				tmpPathFileNameTargetCopyJustificatif = ClassesDAO.CopyLibrary.szRajouteAntiBarre(gszPathJustificatifsVpdFrm) + ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(tmpPathImageJustifFM);
				int tmpIncr = 1;
				bool bFileNameNotExistsFrm = false;
				while (bFileNameNotExistsFrm == false)
				{
					if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(tmpPathFileNameTargetCopyJustificatif, (CalneLia.BillingCore.Database.EnumAffDialogException)(1)))
					{
						tmpPathFileNameTargetCopyJustificatif = ClassesDAO.CopyLibrary.szRajouteAntiBarre(gszPathJustificatifsVpdFrm) + tmpFileNameWithoutExtensionWithFileName + "_" + System.Convert.ToString(tmpIncr) + "_." + tmpExtensionFromFileName;
						tmpIncr++;
					}
					else
					{
						bFileNameNotExistsFrm = true;
					}
				}
				ClassesDAO.CopyLibraries.bCopyFileWithFSO(tmpPathImageJustifFM, tmpPathFileNameTargetCopyJustificatif, (CalneLia.BillingCore.Database.EnumEndPrgException)(1), (CalneLia.BillingCore.Database.EnumAffDialogException)(0), (CalneLia.BillingCore.Database.EnumFileNameLog)(0), tmpErrMessNotUsed);
			}
			bAddFileFrmRet = modResultatDlgBox;
			return bAddFileFrmRet;
		}

		// Sous-programme pour quitter la boîte
		private void AbortAndCloseForm()
		{
			Close();
		}

		// Sous-programme pour valider la saisie
		private void OnValidateFrm()
		{
			if (optTraitAjouter.Checked == true)
			{
				// Procéder à l'ajout 
				if (bAddFileFrm() == true)
				{
					// Objet fichier image ajouté 
					// Quitter
					Close();
				}
			}
			if (optTraitOuvrir.Checked == true)
			{
				// Procéder à aux tests préliminaires de l'ouverture
				if (bFileExistsFrm())
				{
					// Ouvrir le fichier avec son application affiliée
					ClassesDAO.CopyLibraries.ShellProcessusExecute(ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(gszPathFileNameCurrentFrm));
				}
			}
			if (optTraitSupprimer.Checked == true)
			{
				// Procéder à aux tests préliminaires de la suppression
				if (bFileExistsFrm() && bSupprFileFrm())
				{
					// Objet fichier image supprimé 
					// Renseigner sa nouvelle liste
					RensDbcJustificatifsFrm();
				}
			}
		}

		// Sous-programme pour réagir à l'appui de la touche [Entrée] ou [Echap]
		private void KeyDownOnListAndValider(KeyEventArgs e)
		{
			// Vérifier et traiter l'appui de la touche [Entrée]
			if (e.KeyCode == Keys.Return)
			{
				// C'est la touche [Entrée]
				OnValidateFrm();
			}
			// Vérifier et traiter l'appui de la touche [Echap]
			if (e.KeyCode == Keys.Escape)
			{
				// C'est la touche [Echap]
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

		private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
		{
			if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
			{
				AbortAndCloseForm();
			}
		}

		private void cmdValider_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void grpForDbcJustificatifs_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void grpTraitementModeleLocal_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		// Sous-programme pour changer le titre sur le bouton cmdValider
		private void SetTitleTextOnCmdValiderFrm()
		{
			if (optTraitAjouter.Checked == true)
			{
				cmdValider.Text = optTraitAjouter.Text;
			}
			if (optTraitOuvrir.Checked == true)
			{
				cmdValider.Text = optTraitOuvrir.Text;
			}
			if (optTraitSupprimer.Checked == true)
			{
				cmdValider.Text = optTraitSupprimer.Text;
			}
		}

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

		private void optTraitAjouter_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void optTraitOuvrir_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void optTraitSupprimer_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void dbcJustificatifs_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void cmdAideJustificatifs_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		internal GroupBox grpTraitementJustificatif;
		internal Button cmdAideJustificatifs;
		internal RadioButton optTraitAjouter;
		internal RadioButton optTraitSupprimer;
		internal RadioButton optTraitOuvrir;
		internal Button cmdAnnuler;
		internal Button cmdValider;
		internal ComboBox dbcJustificatifs;
		internal GroupBox grpForDbcJustificatifs;

        #region Code généré par le Concepteur de composants

        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.grpTraitementJustificatif = new GroupBox();
			this.cmdAideJustificatifs = new Button();
			this.optTraitAjouter = new RadioButton();
			this.optTraitSupprimer = new RadioButton();
			this.optTraitOuvrir = new RadioButton();
			this.cmdAnnuler = new Button();
			this.cmdValider = new Button();
			this.dbcJustificatifs = new ComboBox();
			this.grpForDbcJustificatifs = new GroupBox();
			this.grpTraitementJustificatif.SuspendLayout();
			this.grpForDbcJustificatifs.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpTraitementJustificatif
			// 
			this.grpTraitementJustificatif.Controls.Add(this.cmdAideJustificatifs);
			this.grpTraitementJustificatif.Controls.Add(this.optTraitAjouter);
			this.grpTraitementJustificatif.Controls.Add(this.optTraitSupprimer);
			this.grpTraitementJustificatif.Controls.Add(this.optTraitOuvrir);
			this.grpTraitementJustificatif.Location = new Point(16, 10);
			this.grpTraitementJustificatif.Name = "grpTraitementJustificatif";
			this.grpTraitementJustificatif.Size = new Size(334, 92);
			this.grpTraitementJustificatif.TabIndex = 4;
			this.grpTraitementJustificatif.TabStop = false;
			this.grpTraitementJustificatif.Text = "Traitement sur les justificatifs";
			// 
			// cmdAideJustificatifs
			// 
			this.cmdAideJustificatifs.Location = new Point(300, 18);
			this.cmdAideJustificatifs.Name = "cmdAideJustificatifs";
			this.cmdAideJustificatifs.Size = new Size(19, 19);
			this.cmdAideJustificatifs.TabIndex = 4;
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
			// cmdAnnuler
			// 
			this.cmdAnnuler.Location = new Point(185, 167);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new Size(115, 29);
			this.cmdAnnuler.TabIndex = 7;
			this.cmdAnnuler.Text = "&Annuler";
			this.cmdAnnuler.UseVisualStyleBackColor = true;
			// 
			// cmdValider
			// 
			this.cmdValider.Location = new Point(42, 167);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new Size(115, 29);
			this.cmdValider.TabIndex = 6;
			this.cmdValider.Text = "Lancer";
			this.cmdValider.UseVisualStyleBackColor = true;
			// 
			// dbcJustificatifs
			// 
			this.dbcJustificatifs.FormattingEnabled = true;
			this.dbcJustificatifs.Location = new Point(9, 19);
			this.dbcJustificatifs.Name = "dbcJustificatifs";
			this.dbcJustificatifs.Size = new Size(312, 21);
			this.dbcJustificatifs.TabIndex = 0;
			// 
			// grpForDbcJustificatifs
			// 
			this.grpForDbcJustificatifs.Controls.Add(this.dbcJustificatifs);
			this.grpForDbcJustificatifs.Location = new Point(16, 112);
			this.grpForDbcJustificatifs.Name = "grpForDbcJustificatifs";
			this.grpForDbcJustificatifs.Size = new Size(334, 49);
			this.grpForDbcJustificatifs.TabIndex = 5;
			this.grpForDbcJustificatifs.TabStop = false;
			this.grpForDbcJustificatifs.Text = "Justificatifs affectés à la ligne de temps";
			// 
			// FrmSaisieTemps02
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(366, 206);
			this.Controls.Add(this.grpTraitementJustificatif);
			this.Controls.Add(this.cmdAnnuler);
			this.Controls.Add(this.cmdValider);
			this.Controls.Add(this.grpForDbcJustificatifs);
			this.Name = "FrmSaisieTemps02";
			this.Text = "Justificatifs";
			this.grpTraitementJustificatif.ResumeLayout(false);
			this.grpTraitementJustificatif.PerformLayout();
			this.grpForDbcJustificatifs.ResumeLayout(false);
			this.ResumeLayout(false);
		}

        #endregion
    }

}
