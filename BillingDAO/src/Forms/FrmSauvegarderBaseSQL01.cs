using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Choice of the SQL backup folder and file. The form is not in the first commit: written from its caller
    /// (MajStruBase/MajStruBase08.cs), it asks for the folder, the file name and whether the file is looked for
    /// after the backup; closed without validating, the folder stays empty and no backup runs.
    /// </summary>
    public partial class FrmSauvegarderBaseSQL01 : Form
    {
        public bool gbTesterFileExistsAfterBackupFrm;
        public string gszPathSauvegardeSQL;
        public string gszFileNameBakSQL;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly TextBox txtPathSauvegardeSQL = new TextBox { Name = "txtPathSauvegardeSQL", Width = 350 };
        private readonly TextBox txtFileNameBakSQL = new TextBox { Name = "txtFileNameBakSQL", Width = 250 };
        private readonly CheckBox chkTesterFileExistsAfterBackup = new CheckBox { Name = "chkTesterFileExistsAfterBackup", Text = "Vérifier la présence du fichier après la sauvegarde", AutoSize = true };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Name = "cmdValider", Text = "&Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Name = "cmdAnnuler", Text = "&Annuler", Dock = DockStyle.Bottom };

        public FrmSauvegarderBaseSQL01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Sauvegarder la base SQL";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            pnlSaisie.Controls.Add(new Label { Text = "Répertoire de la sauvegarde", AutoSize = true });
            pnlSaisie.Controls.Add(txtPathSauvegardeSQL);
            pnlSaisie.Controls.Add(new Label { Text = "Nom du fichier", AutoSize = true });
            pnlSaisie.Controls.Add(txtFileNameBakSQL);
            pnlSaisie.Controls.Add(chkTesterFileExistsAfterBackup);
            cmdValider.Click += (s, e) =>
            {
                gszPathSauvegardeSQL = txtPathSauvegardeSQL.Text;
                gszFileNameBakSQL = txtFileNameBakSQL.Text;
                gbTesterFileExistsAfterBackupFrm = chkTesterFileExistsAfterBackup.Checked;
                Close();
            };
            cmdAnnuler.Click += (s, e) => Close();
        }
    }
}
