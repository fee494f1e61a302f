/*
 * Shows a dialog where the user picks a print model (eight radio options, one of them tied to a
 * combo of client models) and an action on the local model file (open, rename or delete), then
 * passes that choice to ClassesDAO.DevisWord07. Every handler starts the same way: it builds a
 * fresh StruDatasDevisWord from the current control states through RensStruStruDatasDevisWordFrm
 * and hands it by ref to a DevisWord07 method. Only the controls carry state from one event to the
 * next. Changing the model or the combo selection looks up whether the model is global and
 * refreshes the local file name and the allowed actions. Lancer checks the choices before starting
 * the work.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public class FrmImprLettMissOld02 : Form
	{
		private IContainer components;
		internal RadioButton optTraitModLocalRenommer;

		internal TextBox txtFileNameModeleLocal;

		internal RadioButton optTraitModLocalOuvrir;

		internal GroupBox grpTraitementModeleLocal;

		internal RadioButton optTraitModLocalSupprimer;

		internal RadioButton optImprModeleAnnexeObligations;

		internal RadioButton optImprModeleAnnexeActivitesMission;

		internal Button cmdAideImprLettMissOld;

		internal ComboBox dbcModelesImpressionClient;

		internal RadioButton optImprModeleModeleClient;

		internal RadioButton optImprModeleAutres;

		internal RadioButton optImprModeleAudit;

		internal RadioButton optImprModeleSociale;

		internal RadioButton optImprModeleExamen;

		internal RadioButton optImprModelePresentation;

		internal GroupBox grpChoixModeleImpression;

		internal Button cmdAnnuler;

		internal Button cmdValider;

		internal Panel panelButtons;

		private ArgumentsDAO ArgumentsDAO { get; set; }

		private ClassesDAO ClassesDAO { get; set; }

		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		/// <summary>
		/// All handlers are wired here except the model radios' CheckedChanged, which Load attaches
		/// only after the initial choice is made.
		/// </summary>
		public FrmImprLettMissOld02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            InitializeComponent();
			base.Icon = EnumResources.copieTableSqlSvr;
			base.Load += FrmImprLettMissOld02_Load;
			dbcModelesImpressionClient.SelectedValueChanged += dbcModelesImpressionClient_SelectedValueChanged;
			cmdAideImprLettMissOld.Click += cmdAideImprLettMissOld_Click;
			cmdAnnuler.Click += cmdAnnuler_Click;
			cmdValider.Click += cmdValider_Click;
		}

		/// <summary>
		/// Passes the form state, including references to the combo and the form, to
		/// RensDbcModeleLocauxModifModeleLettMissOld before looking at the combo's item count.
		/// </summary>
		private void FrmImprLettMissOld02_Load(object sender, EventArgs e)
		{
			StruDatasDevisWord strDatasDevisWordArg = new StruDatasDevisWord(this.ArgumentsDAO, this.ClassesDAO);
			this.RensStruStruDatasDevisWordFrm(ref strDatasDevisWordArg);
			this.ClassesDAO.DevisWord07.RensDbcModeleLocauxModifModeleLettMissOld(ref strDatasDevisWordArg);
			// With an empty combo the designer default (Présentation) stays selected and the
			// refresh runs directly. Otherwise the client-model option is selected instead.
			if (this.dbcModelesImpressionClient.Items.Count <= 0)
			{
				this.AfterModifChoixModeleImpressionFrm();
			}
			else
			{
				this.optImprModeleModeleClient.Checked = true;
			}
			// Because the handlers are attached only now, checking the client-model option above
			// does not run the refresh through them. Later, each switch raises CheckedChanged on
			// both the unchecked and the checked button, so the refresh runs twice.
			this.optImprModeleAudit.CheckedChanged += new EventHandler(this.optChoixModeleImpression_CheckedChanged);
			this.optImprModeleModeleClient.CheckedChanged += new EventHandler(this.optChoixModeleImpression_CheckedChanged);
			this.optImprModeleAutres.CheckedChanged += new EventHandler(this.optChoixModeleImpression_CheckedChanged);
			this.optImprModeleSociale.CheckedChanged += new EventHandler(this.optChoixModeleImpression_CheckedChanged);
			this.optImprModeleExamen.CheckedChanged += new EventHandler(this.optChoixModeleImpression_CheckedChanged);
			this.optImprModelePresentation.CheckedChanged += new EventHandler(this.optChoixModeleImpression_CheckedChanged);
			this.optImprModeleAnnexeActivitesMission.CheckedChanged += new EventHandler(this.optChoixModeleImpression_CheckedChanged);
			this.optImprModeleAnnexeObligations.CheckedChanged += new EventHandler(this.optChoixModeleImpression_CheckedChanged);
		}

		/// <summary>
		/// Copies the form into the struct: the control references and the form itself, so
		/// DevisWord07 can work on them, plus the combo text, the local file name and a numeric
		/// code for each radio group. Radios in one group box exclude each other, so at most one if
		/// per group matches. If none matches, the code keeps the value left by Initialize.
		/// </summary>
		private void RensStruStruDatasDevisWordFrm(ref StruDatasDevisWord strDatasDevisWordArg)
		{
			strDatasDevisWordArg.Initialize();
			strDatasDevisWordArg.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
			strDatasDevisWordArg.bLettreMissionOld = true;
			strDatasDevisWordArg.strDatasForLettMissOld.dbcModelesImpressionClient = dbcModelesImpressionClient;
			strDatasDevisWordArg.strDatasForLettMissOld.optImprModeleModeleClient = optImprModeleModeleClient;
			strDatasDevisWordArg.strDatasForLettMissOld.optImprModelePresentation = optImprModelePresentation;
			strDatasDevisWordArg.strDatasForLettMissOld.grpChoixModeleImpression = grpChoixModeleImpression;
			strDatasDevisWordArg.strDatasForLettMissOld.grpTraitementModeleLocal = grpTraitementModeleLocal;
			strDatasDevisWordArg.strDatasForLettMissOld.formImprLettMissOld = this;
			strDatasDevisWordArg.strDatasForLettMissOld.panelButtons = panelButtons;
			strDatasDevisWordArg.strDatasForLettMissOld.szNomModeleClientDbcFrm = ClassesDAO.Library.szRenvContenuDbComboWithText(dbcModelesImpressionClient);
			strDatasDevisWordArg.strDatasForLettMissOld.szFileNameModeleLocalTxtFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFileNameModeleLocal.Text, true);
			// Codes: client model 1, Autres 2, Audit 3, Social 4, Examen 5, Présentation 6,
			// activities annex 7, obligations annex 8. Example: the designer defaults give 6.
			if (optImprModeleModeleClient.Checked)
			{
				strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleFrm = 1;
			}
			if (optImprModeleAutres.Checked)
			{
				strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleFrm = 2;
			}
			if (optImprModeleAudit.Checked)
			{
				strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleFrm = 3;
			}
			if (optImprModeleSociale.Checked)
			{
				strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleFrm = 4;
			}
			if (optImprModeleExamen.Checked)
			{
				strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleFrm = 5;
			}
			if (optImprModelePresentation.Checked)
			{
				strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleFrm = 6;
			}
			if (optImprModeleAnnexeActivitesMission.Checked)
			{
				strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleFrm = 7;
			}
			if (optImprModeleAnnexeObligations.Checked)
			{
				strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleFrm = 8;
			}
			// Codes: Supprimer 1, Ouvrir 2, Renommer 3. With the designer default Ouvrir the value
			// is 2, and cmdValider_Click treats 0 as no action chosen.
			if (optTraitModLocalSupprimer.Checked)
			{
				strDatasDevisWordArg.strDatasForLettMissOld.lTraitementOnModeleFrm = 1;
			}
			if (optTraitModLocalOuvrir.Checked)
			{
				strDatasDevisWordArg.strDatasForLettMissOld.lTraitementOnModeleFrm = 2;
			}
			if (optTraitModLocalRenommer.Checked)
			{
				strDatasDevisWordArg.strDatasForLettMissOld.lTraitementOnModeleFrm = 3;
			}
			// Both fields hold the same model code when DevisWord07 receives the struct.
			strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleTraitement = strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleFrm;
		}

		/// <summary>
		/// Re-reads the form, then RechPathFileNameModeleDotWordLettMissOld sets bEstModeleGlobal.
		/// A non-global model shows the combo's name and unlocks rename, delete and the combo. A
		/// global model gets its local file name from a second lookup, forces Ouvrir and locks
		/// rename, delete and the combo, so opening is the only action left.
		/// </summary>
		private void AfterModifChoixModeleImpressionFrm()
		{
			StruDatasDevisWord strDatasDevisWordArg = new StruDatasDevisWord(this.ArgumentsDAO, this.ClassesDAO);
			this.RensStruStruDatasDevisWordFrm(ref strDatasDevisWordArg);
			this.ClassesDAO.DevisWord07.RechPathFileNameModeleDotWordLettMissOld(ref strDatasDevisWordArg);
			if (!strDatasDevisWordArg.strDatasForLettMissOld.bEstModeleGlobal)
			{
				this.txtFileNameModeleLocal.Text = strDatasDevisWordArg.strDatasForLettMissOld.szNomModeleClientDbcFrm;
				this.optTraitModLocalRenommer.Enabled = true;
				this.optTraitModLocalSupprimer.Enabled = true;
				this.dbcModelesImpressionClient.Enabled = true;
				return;
			}
			this.ClassesDAO.DevisWord07.RechFileNameModeleDotFromModeleWordLettMissOld(ref strDatasDevisWordArg);
			this.txtFileNameModeleLocal.Text = strDatasDevisWordArg.strDatasForLettMissOld.szFileNameDocumentDotLocalLettMissOld;
			this.optTraitModLocalRenommer.Checked = false;
			this.optTraitModLocalSupprimer.Checked = false;
			this.optTraitModLocalOuvrir.Checked = true;
			this.optTraitModLocalRenommer.Enabled = false;
			this.optTraitModLocalSupprimer.Enabled = false;
			this.dbcModelesImpressionClient.Enabled = false;
		}


		/// <summary>
		/// Runs for both the button losing its check and the one gaining it.
		/// </summary>
		private void optChoixModeleImpression_CheckedChanged(object sender, EventArgs e)
		{
			this.AfterModifChoixModeleImpressionFrm();
		}

		/// <summary>
		/// Runs the same lookup as AfterModifChoixModeleImpressionFrm but only refreshes the text
		/// box, and only for a non-global model. Enabled states are left as they were.
		/// </summary>
		private void dbcModelesImpressionClient_SelectedValueChanged(object sender, EventArgs e)
		{
			StruDatasDevisWord strDatasDevisWordArg = new StruDatasDevisWord(this.ArgumentsDAO, this.ClassesDAO);
			this.RensStruStruDatasDevisWordFrm(ref strDatasDevisWordArg);
			this.ClassesDAO.DevisWord07.RechPathFileNameModeleDotWordLettMissOld(ref strDatasDevisWordArg);
			if (!strDatasDevisWordArg.strDatasForLettMissOld.bEstModeleGlobal)
			{
				this.txtFileNameModeleLocal.Text = strDatasDevisWordArg.strDatasForLettMissOld.szNomModeleClientDbcFrm;
			}
		}

		/// <summary>
		/// Passes the current form state to AfficheAideImprLettMissOld.
		/// </summary>
		private void cmdAideImprLettMissOld_Click(object sender, EventArgs e)
		{
			StruDatasDevisWord strDatasDevisWordArg = new StruDatasDevisWord(this.ArgumentsDAO, this.ClassesDAO);
			this.RensStruStruDatasDevisWordFrm(ref strDatasDevisWordArg);
			this.ClassesDAO.DevisWord07.AfficheAideImprLettMissOld(ref strDatasDevisWordArg, false, true);
		}

		private void cmdAnnuler_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Checks in order: a model chosen, a non-empty combo name when the code is 1, an action
		/// chosen, a non-empty local file name. The struct goes to LancerModifierModeleLettMissOld
		/// only when bOk is still true, and the dialog stays open afterwards.
		/// </summary>
		private void cmdValider_Click(object sender, EventArgs e)
		{
			StruDatasDevisWord strDatasDevisWordArg = new StruDatasDevisWord(this.ArgumentsDAO, this.ClassesDAO);
			this.RensStruStruDatasDevisWordFrm(ref strDatasDevisWordArg);
			bool bOk = true;
			// The prompt quotes the model group's caption, so editing
			// grpChoixModeleImpression.Text changes this message.
			string szMess = "Vous n'avez pas sélectionné le modèle dans '";
			szMess = szMess + this.grpChoixModeleImpression.Text + "'.";
			if (strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleFrm == 0)
			{
				this.ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Northwind Compta");
			}
			else if (strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleFrm == 1 && this.ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strDatasForLettMissOld.szNomModeleClientDbcFrm) == "")
			{
				bOk = false;
				this.ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Northwind Compta");
			}
			// Once bOk is false, later checks are skipped, so the user sees only the first
			// failing message.
			if (bOk && strDatasDevisWordArg.strDatasForLettMissOld.lTraitementOnModeleFrm == 0)
			{
				bOk = false;
				szMess = "Vous n'avez pas sélectionné de traitement sur le modèle local.";
				this.ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Northwind Compta");
			}
			// The name comes from the read-only text box, which only
			// AfterModifChoixModeleImpressionFrm and the combo handler fill.
			if (bOk && this.ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strDatasForLettMissOld.szFileNameModeleLocalTxtFrm) == "")
			{
				bOk = false;
				szMess = "Le nom du modèle local n'est pas défini";
				this.ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Northwind Compta");
			}
			if (bOk)
			{
				this.ClassesDAO.DevisWord07.LancerModifierModeleLettMissOld(ref strDatasDevisWordArg);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Présentation and Ouvrir start checked, so before any user action the
		/// struct gets model code 6 and action code 2. The file name box is disabled and read-only,
		/// so only code writes to it.
		/// </summary>
		private void InitializeComponent()
		{
			this.optTraitModLocalRenommer = new System.Windows.Forms.RadioButton();
			this.txtFileNameModeleLocal = new System.Windows.Forms.TextBox();
			this.optTraitModLocalOuvrir = new System.Windows.Forms.RadioButton();
			this.grpTraitementModeleLocal = new System.Windows.Forms.GroupBox();
			this.optTraitModLocalSupprimer = new System.Windows.Forms.RadioButton();
			this.optImprModeleAnnexeObligations = new System.Windows.Forms.RadioButton();
			this.optImprModeleAnnexeActivitesMission = new System.Windows.Forms.RadioButton();
			this.cmdAideImprLettMissOld = new System.Windows.Forms.Button();
			this.dbcModelesImpressionClient = new System.Windows.Forms.ComboBox();
			this.optImprModeleModeleClient = new System.Windows.Forms.RadioButton();
			this.optImprModeleAutres = new System.Windows.Forms.RadioButton();
			this.optImprModeleAudit = new System.Windows.Forms.RadioButton();
			this.optImprModeleSociale = new System.Windows.Forms.RadioButton();
			this.optImprModeleExamen = new System.Windows.Forms.RadioButton();
			this.optImprModelePresentation = new System.Windows.Forms.RadioButton();
			this.grpChoixModeleImpression = new System.Windows.Forms.GroupBox();
			this.cmdAnnuler = new System.Windows.Forms.Button();
			this.cmdValider = new System.Windows.Forms.Button();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.grpTraitementModeleLocal.SuspendLayout();
			this.grpChoixModeleImpression.SuspendLayout();
			this.panelButtons.SuspendLayout();
			base.SuspendLayout();
			this.optTraitModLocalRenommer.AutoSize = true;
			this.optTraitModLocalRenommer.Location = new System.Drawing.Point(19, 69);
			this.optTraitModLocalRenommer.Name = "optTraitModLocalRenommer";
			this.optTraitModLocalRenommer.Size = new System.Drawing.Size(76, 17);
			this.optTraitModLocalRenommer.TabIndex = 2;
			this.optTraitModLocalRenommer.Text = "Renommer";
			this.optTraitModLocalRenommer.UseVisualStyleBackColor = true;
			this.txtFileNameModeleLocal.Enabled = false;
			this.txtFileNameModeleLocal.Location = new System.Drawing.Point(6, 19);
			this.txtFileNameModeleLocal.Name = "txtFileNameModeleLocal";
			this.txtFileNameModeleLocal.ReadOnly = true;
			this.txtFileNameModeleLocal.Size = new System.Drawing.Size(216, 20);
			this.txtFileNameModeleLocal.TabIndex = 0;
			this.optTraitModLocalOuvrir.AutoSize = true;
			this.optTraitModLocalOuvrir.Checked = true;
			this.optTraitModLocalOuvrir.Location = new System.Drawing.Point(19, 46);
			this.optTraitModLocalOuvrir.Name = "optTraitModLocalOuvrir";
			this.optTraitModLocalOuvrir.Size = new System.Drawing.Size(53, 17);
			this.optTraitModLocalOuvrir.TabIndex = 1;
			this.optTraitModLocalOuvrir.TabStop = true;
			this.optTraitModLocalOuvrir.Text = "Ouvrir";
			this.optTraitModLocalOuvrir.UseVisualStyleBackColor = true;
			this.grpTraitementModeleLocal.Controls.Add(this.optTraitModLocalRenommer);
			this.grpTraitementModeleLocal.Controls.Add(this.txtFileNameModeleLocal);
			this.grpTraitementModeleLocal.Controls.Add(this.optTraitModLocalSupprimer);
			this.grpTraitementModeleLocal.Controls.Add(this.optTraitModLocalOuvrir);
			this.grpTraitementModeleLocal.Location = new System.Drawing.Point(348, 53);
			this.grpTraitementModeleLocal.Name = "grpTraitementModeleLocal";
			this.grpTraitementModeleLocal.Size = new System.Drawing.Size(228, 122);
			this.grpTraitementModeleLocal.TabIndex = 4;
			this.grpTraitementModeleLocal.TabStop = false;
			this.grpTraitementModeleLocal.Text = "Traitement sur le modèle local";
			this.optTraitModLocalSupprimer.AutoSize = true;
			this.optTraitModLocalSupprimer.Location = new System.Drawing.Point(19, 92);
			this.optTraitModLocalSupprimer.Name = "optTraitModLocalSupprimer";
			this.optTraitModLocalSupprimer.Size = new System.Drawing.Size(72, 17);
			this.optTraitModLocalSupprimer.TabIndex = 3;
			this.optTraitModLocalSupprimer.Text = "Supprimer";
			this.optTraitModLocalSupprimer.UseVisualStyleBackColor = true;
			this.optImprModeleAnnexeObligations.AutoSize = true;
			this.optImprModeleAnnexeObligations.Location = new System.Drawing.Point(11, 157);
			this.optImprModeleAnnexeObligations.Name = "optImprModeleAnnexeObligations";
			this.optImprModeleAnnexeObligations.Size = new System.Drawing.Size(195, 17);
			this.optImprModeleAnnexeObligations.TabIndex = 6;
			this.optImprModeleAnnexeObligations.TabStop = true;
			this.optImprModeleAnnexeObligations.Text = "Modèle annexe : Obligations légales";
			this.optImprModeleAnnexeObligations.UseVisualStyleBackColor = true;
			this.optImprModeleAnnexeActivitesMission.AutoSize = true;
			this.optImprModeleAnnexeActivitesMission.Location = new System.Drawing.Point(11, 134);
			this.optImprModeleAnnexeActivitesMission.Name = "optImprModeleAnnexeActivitesMission";
			this.optImprModeleAnnexeActivitesMission.Size = new System.Drawing.Size(260, 17);
			this.optImprModeleAnnexeActivitesMission.TabIndex = 5;
			this.optImprModeleAnnexeActivitesMission.TabStop = true;
			this.optImprModeleAnnexeActivitesMission.Text = "Modèle annexe : Activités et travaux de la mission";
			this.optImprModeleAnnexeActivitesMission.UseVisualStyleBackColor = true;
			this.cmdAideImprLettMissOld.Location = new System.Drawing.Point(265, 62);
			this.cmdAideImprLettMissOld.Name = "cmdAideImprLettMissOld";
			this.cmdAideImprLettMissOld.Size = new System.Drawing.Size(24, 19);
			this.cmdAideImprLettMissOld.TabIndex = 9;
			this.cmdAideImprLettMissOld.Text = "?";
			this.cmdAideImprLettMissOld.UseVisualStyleBackColor = true;
			this.dbcModelesImpressionClient.FormattingEnabled = true;
			this.dbcModelesImpressionClient.Location = new System.Drawing.Point(32, 204);
			this.dbcModelesImpressionClient.Name = "dbcModelesImpressionClient";
			this.dbcModelesImpressionClient.Size = new System.Drawing.Size(257, 21);
			this.dbcModelesImpressionClient.TabIndex = 8;
			this.optImprModeleModeleClient.AutoSize = true;
			this.optImprModeleModeleClient.Location = new System.Drawing.Point(11, 181);
			this.optImprModeleModeleClient.Name = "optImprModeleModeleClient";
			this.optImprModeleModeleClient.Size = new System.Drawing.Size(91, 17);
			this.optImprModeleModeleClient.TabIndex = 7;
			this.optImprModeleModeleClient.TabStop = true;
			this.optImprModeleModeleClient.Text = "Vos modèles :";
			this.optImprModeleModeleClient.UseVisualStyleBackColor = true;
			this.optImprModeleAutres.AutoSize = true;
			this.optImprModeleAutres.Location = new System.Drawing.Point(11, 111);
			this.optImprModeleAutres.Name = "optImprModeleAutres";
			this.optImprModeleAutres.Size = new System.Drawing.Size(177, 17);
			this.optImprModeleAutres.TabIndex = 4;
			this.optImprModeleAutres.TabStop = true;
			this.optImprModeleAutres.Text = "Modèle lettre de mission : Autres";
			this.optImprModeleAutres.UseVisualStyleBackColor = true;
			this.optImprModeleAudit.AutoSize = true;
			this.optImprModeleAudit.Location = new System.Drawing.Point(11, 88);
			this.optImprModeleAudit.Name = "optImprModeleAudit";
			this.optImprModeleAudit.Size = new System.Drawing.Size(171, 17);
			this.optImprModeleAudit.TabIndex = 3;
			this.optImprModeleAudit.TabStop = true;
			this.optImprModeleAudit.Text = "Modèle lettre de mission : Audit";
			this.optImprModeleAudit.UseVisualStyleBackColor = true;
			this.optImprModeleSociale.AutoSize = true;
			this.optImprModeleSociale.Location = new System.Drawing.Point(11, 65);
			this.optImprModeleSociale.Name = "optImprModeleSociale";
			this.optImprModeleSociale.Size = new System.Drawing.Size(176, 17);
			this.optImprModeleSociale.TabIndex = 2;
			this.optImprModeleSociale.TabStop = true;
			this.optImprModeleSociale.Text = "Modèle lettre de mission : Social";
			this.optImprModeleSociale.UseVisualStyleBackColor = true;
			this.optImprModeleExamen.AutoSize = true;
			this.optImprModeleExamen.Location = new System.Drawing.Point(11, 42);
			this.optImprModeleExamen.Name = "optImprModeleExamen";
			this.optImprModeleExamen.Size = new System.Drawing.Size(211, 17);
			this.optImprModeleExamen.TabIndex = 1;
			this.optImprModeleExamen.Text = "Modèle lettre de mission : Examen limité";
			this.optImprModeleExamen.UseVisualStyleBackColor = true;
			this.optImprModelePresentation.AutoSize = true;
			this.optImprModelePresentation.Checked = true;
			this.optImprModelePresentation.Location = new System.Drawing.Point(11, 19);
			this.optImprModelePresentation.Name = "optImprModelePresentation";
			this.optImprModelePresentation.Size = new System.Drawing.Size(206, 17);
			this.optImprModelePresentation.TabIndex = 0;
			this.optImprModelePresentation.TabStop = true;
			this.optImprModelePresentation.Text = "Modèle lettre de mission : Présentation";
			this.optImprModelePresentation.UseVisualStyleBackColor = true;
			this.grpChoixModeleImpression.Controls.Add(this.optImprModeleAnnexeObligations);
			this.grpChoixModeleImpression.Controls.Add(this.optImprModeleAnnexeActivitesMission);
			this.grpChoixModeleImpression.Controls.Add(this.cmdAideImprLettMissOld);
			this.grpChoixModeleImpression.Controls.Add(this.dbcModelesImpressionClient);
			this.grpChoixModeleImpression.Controls.Add(this.optImprModeleModeleClient);
			this.grpChoixModeleImpression.Controls.Add(this.optImprModeleAutres);
			this.grpChoixModeleImpression.Controls.Add(this.optImprModeleAudit);
			this.grpChoixModeleImpression.Controls.Add(this.optImprModeleSociale);
			this.grpChoixModeleImpression.Controls.Add(this.optImprModeleExamen);
			this.grpChoixModeleImpression.Controls.Add(this.optImprModelePresentation);
			this.grpChoixModeleImpression.Location = new System.Drawing.Point(16, 11);
			this.grpChoixModeleImpression.Name = "grpChoixModeleImpression";
			this.grpChoixModeleImpression.Size = new System.Drawing.Size(311, 237);
			this.grpChoixModeleImpression.TabIndex = 3;
			this.grpChoixModeleImpression.TabStop = false;
			this.grpChoixModeleImpression.Text = "Modification du modèle d'impression";
			this.cmdAnnuler.Location = new System.Drawing.Point(196, 14);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
			this.cmdAnnuler.TabIndex = 1;
			this.cmdAnnuler.Text = "&Annuler";
			this.cmdAnnuler.UseVisualStyleBackColor = true;
			this.cmdValider.Location = new System.Drawing.Point(28, 14);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new System.Drawing.Size(115, 29);
			this.cmdValider.TabIndex = 0;
			this.cmdValider.Text = "Lancer";
			this.cmdValider.UseVisualStyleBackColor = true;
			this.panelButtons.Controls.Add(this.cmdAnnuler);
			this.panelButtons.Controls.Add(this.cmdValider);
			this.panelButtons.Location = new System.Drawing.Point(118, 257);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(340, 56);
			this.panelButtons.TabIndex = 5;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(593, 324);
			base.Controls.Add(this.grpTraitementModeleLocal);
			base.Controls.Add(this.grpChoixModeleImpression);
			base.Controls.Add(this.panelButtons);
			base.Name = "FrmImprLettMissOld02";
			this.Text = "Lettre de mission : modifier un modèle d'impression";
			this.grpTraitementModeleLocal.ResumeLayout(false);
			this.grpTraitementModeleLocal.PerformLayout();
			this.grpChoixModeleImpression.ResumeLayout(false);
			this.grpChoixModeleImpression.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
