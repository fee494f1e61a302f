/*
 * The Load handler lists the *.docx files of the folder by name only, selects the first, and warns
 * when there are none. Valider, a double click or Enter on the list stores the selected name and
 * closes the dialog. Annuler and Escape close it without touching the result.
 */
using System;
using System.IO;
using System.Windows.Forms;

using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
	/// <summary>
	/// Picker of a Word document (.docx) of the quote templates folder, for a row of a filière's
	/// documents. The caller sets gvszPathModelesDocxFrm, shows the dialog, then reads
	/// gvszDocumentNameResult: the file name with its extension (the folder is joined to it when
	/// the quote is printed), empty when the choice is cancelled.
	/// </summary>
	public class FrmChoixDocxForFiliere01 : Form
	{
		private ArgumentsDAO ArgumentsDAO { get; set; }
		private ClassesDAO ClassesDAO { get; set; }

		public string gvszPathModelesDocxFrm;
		public string gvszDocumentNameResult;

		internal Label lblListe;
		internal ListBox lstDocuments;
		internal Button cmdValider;
		internal Button cmdAnnuler;

		public FrmChoixDocxForFiliere01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;

			// The controls are created here, so the event wiring below must come after this call.
			InitializeComponent();
			Icon = EnumResources.copieTableSqlSvr;

			Load += FrmChoixDocxForFiliere01_Load;
			cmdValider.Click += (s, e) => OnValidateFrm();
			cmdAnnuler.Click += (s, e) => Close();
			lstDocuments.DoubleClick += (s, e) => OnValidateFrm();
			lstDocuments.KeyDown += lstDocuments_KeyDown;
		}

		private void InitializeComponent()
		{
			lblListe = new Label { Text = "Document Word (.docx)", AutoSize = true, Location = new System.Drawing.Point(12, 9) };
			lstDocuments = new ListBox { Location = new System.Drawing.Point(12, 28), Size = new System.Drawing.Size(400, 212), Sorted = true };
			cmdValider = new Button { Text = "&Valider", Location = new System.Drawing.Point(77, 250), Size = new System.Drawing.Size(115, 29) };
			cmdAnnuler = new Button { Text = "&Annuler", Location = new System.Drawing.Point(243, 250), Size = new System.Drawing.Size(115, 29) };
			Controls.AddRange(new Control[] { lblListe, lstDocuments, cmdValider, cmdAnnuler });
			ClientSize = new System.Drawing.Size(424, 291);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "FrmChoixDocxForFiliere01";
			Text = "Choix du document de la filière";
		}

		private void FrmChoixDocxForFiliere01_Load(object sender, EventArgs e)
		{
			// This is reset on every Load, so closing without a choice returns an empty name, even
			// on a reused dialog.
			gvszDocumentNameResult = "";
			lstDocuments.Items.Clear();
			// A missing folder, or a null path, lists nothing and so falls through to the warning
			// below.
			if (Directory.Exists(gvszPathModelesDocxFrm))
			{
				foreach (string szPathFileName in Directory.GetFiles(gvszPathModelesDocxFrm, "*.docx"))
				{
					lstDocuments.Items.Add(Path.GetFileName(szPathFileName));
				}
			}
			if (lstDocuments.Items.Count > 0)
			{
				lstDocuments.SelectedIndex = 0;
			}
			else
			{
				ClassesDAO.CopyLibrary.DialogMess(true, "Aucun document .docx dans le dossier " + gvszPathModelesDocxFrm, Text);
			}
		}

		private void OnValidateFrm()
		{
			// With no selection nothing happens and the dialog stays open.
			if (lstDocuments.SelectedItem != null)
			{
				gvszDocumentNameResult = (string)lstDocuments.SelectedItem;
				Close();
			}
		}

		private void lstDocuments_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				OnValidateFrm();
			}
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}
	}
}
