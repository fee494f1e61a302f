/*
 * Calendar dialog: Load resets the result and opens on the default day, and clicking a day or
 * pressing Valider stores that day and closes the dialog.
 */
using BillingDAO.Libraries;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	/// <summary>
	/// Day picker: a calendar opening on gvDateDefaultVpdFrm (today when none). Valider sets
	/// gbValiderResFrm and gvDateResultatResFrm; Annuler or Escape leaves gbValiderResFrm false.
	/// </summary>
	public class FrmChoixJourCalendrier01 : Form
	{
		public FrmChoixJourCalendrier01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			InitializeComponent();
			this.Icon = EnumResources.copieTableSqlSvr;
			this.Load += FrmChoixJourCalendrier01_Load;
			cmdValider.Click += (sender, e) => OnValidateFrm();
			cmdAnnuler.Click += (sender, e) => this.Close();
			// DateSelected fires when the user clicks a day, so one click validates without
			// Valider.
			calJour.DateSelected += (sender, e) => OnValidateFrm();
			// KeyPreview lets the form see Escape before the focused calendar or button does.
			this.KeyPreview = true;
			this.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Escape) this.Close(); };
		}

		private ArgumentsDAO ArgumentsDAO { get; set; }
		private ClassesDAO ClassesDAO { get; set; }

		public DateTime? gvDateDefaultVpdFrm;
		public bool gbValiderResFrm;
		public DateTime? gvDateResultatResFrm;

		internal MonthCalendar calJour;
		internal Button cmdValider;
		internal Button cmdAnnuler;

		private void FrmChoixJourCalendrier01_Load(object sender, EventArgs e)
		{
			gbValiderResFrm = false;
			gvDateResultatResFrm = null;
			DateTime dateDefault = gvDateDefaultVpdFrm ?? DateTime.Today;
			calJour.SetDate(dateDefault.Date);
		}

		private void OnValidateFrm()
		{
			// MaxSelectionCount is 1, so SelectionStart is the single chosen day, and .Date strips
			// any time from it.
			gvDateResultatResFrm = calJour.SelectionStart.Date;
			gbValiderResFrm = true;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.calJour = new MonthCalendar();
			this.cmdValider = new Button();
			this.cmdAnnuler = new Button();
			this.SuspendLayout();
			this.calJour.Location = new System.Drawing.Point(18, 12);
			this.calJour.MaxSelectionCount = 1;
			this.calJour.Name = "calJour";
			this.calJour.TabIndex = 0;
			this.cmdValider.Location = new System.Drawing.Point(18, 190);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new System.Drawing.Size(100, 29);
			this.cmdValider.TabIndex = 1;
			this.cmdValider.Text = "&Valider";
			this.cmdAnnuler.Location = new System.Drawing.Point(130, 190);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new System.Drawing.Size(100, 29);
			this.cmdAnnuler.TabIndex = 2;
			this.cmdAnnuler.Text = "&Annuler";
			this.ClientSize = new System.Drawing.Size(250, 232);
			this.Controls.Add(this.calJour);
			this.Controls.Add(this.cmdValider);
			this.Controls.Add(this.cmdAnnuler);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Choix du jour";
			this.ResumeLayout(false);
		}
	}
}
