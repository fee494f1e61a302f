/*
 * Takes the path of an Excel workbook and a sheet name, and on Lancer passes them to the history
 * import after two checks. Empty fields stop with a message. Otherwise the user confirms, with Yes
 * as the default button. A StruXmlReadCmi is then initialised, given the argument block and both
 * texts, and passed by reference to Quadratus02. The window stays open after the import; only
 * Quitter closes it.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Window of the collaborators' history recovery (action RECUP_HISTO_COLL_EXCEL). The form is not in the first
    /// commit: it asks for the Excel file and sheet and hands them to Quadratus02.LancerRecupererDatasHistoCollFromFileExcel,
    /// which nothing else calls.
    /// </summary>
    public partial class FrmRecupHistoColl01 : Form
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// The path is passed on as typed; this form does not look for the file.
        /// </summary>
        private readonly TextBox txtPathFileNameExcel = new TextBox { Name = "txtPathFileNameExcel", Width = 350 };
        private readonly TextBox txtNameFeuilleExcel = new TextBox { Name = "txtNameFeuilleExcel", Width = 250 };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdLancer = new Button { Name = "cmdLancer", Text = "&Lancer", Dock = DockStyle.Bottom };
        private readonly Button cmdQuitter = new Button { Name = "cmdQuitter", Text = "&Quitter", Dock = DockStyle.Bottom };

        public FrmRecupHistoColl01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Import de l'historique des collaborateurs depuis un fichier Excel";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdQuitter);
            Controls.Add(cmdLancer);
            pnlSaisie.Controls.Add(new Label { Text = "Fichier Excel", AutoSize = true });
            pnlSaisie.Controls.Add(txtPathFileNameExcel);
            pnlSaisie.Controls.Add(new Label { Text = "Nom de la feuille", AutoSize = true });
            pnlSaisie.Controls.Add(txtNameFeuilleExcel);
            // Lancer uses a named handler because it holds the checks and the import call.
            cmdLancer.Click += cmdLancer_Click;
            cmdQuitter.Click += (s, e) => Close();
        }

        private void cmdLancer_Click(object sender, EventArgs e)
        {
            // Both texts go through szNullVide, so either one being empty stops here, before any
            // confirmation is asked.
            if (ClassesDAO.CopyLibrary.szNullVide(txtPathFileNameExcel.Text) == "" || ClassesDAO.CopyLibrary.szNullVide(txtNameFeuilleExcel.Text) == "")
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Veuillez remplir les zones obligatoires", "Sage Gestion Cabinet Experts");
                return;
            }
            // Answering No does nothing: the entries stay in the boxes and can be changed and
            // launched again.
            if (ClassesDAO.Library.bDialogMess(true, "Confirmez-vous l'import de l'historique des collaborateurs ?", "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                StruXmlReadCmi struXmlReadCmiLoc = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
                // Initialize runs before the fields below are set, so the form's values replace
                // whatever Initialize puts there, not the other way round.
                struXmlReadCmiLoc.Initialize();
                // The import works with the same StruArg that ArgumentsDAO holds for this form.
                struXmlReadCmiLoc.strArg = ArgumentsDAO.strArg;
                struXmlReadCmiLoc.strZentera.szPathFileNameExcelFrm = txtPathFileNameExcel.Text;
                struXmlReadCmiLoc.strZentera.szNameFeuilleExcelFrm = txtNameFeuilleExcel.Text;
                // The struct goes by reference, but nothing here reads it back after the call.
                ClassesDAO.Quadratus02.LancerRecupererDatasHistoCollFromFileExcel(ref struXmlReadCmiLoc);
            }
        }
    }
}
