/*
 * The same entry as the registration form, but with no validated flag. Valider copies the domain
 * and user texts into the result fields and closes; Annuler only closes. A caller can tell the two
 * apart only by whether the result strings changed from what they held before the form was shown,
 * which is null by default. Empty boxes on Valider give empty strings.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Entry of the Windows user to remove from SQL Server. The form is not in the first commit: written from its caller
    /// (MajStruBase/MajStruBase08.cs), it asks for the Windows domain and user name its caller reads.
    /// </summary>
    public partial class FrmUserWinInSqlSuppr01 : Form
    {
        /// <summary>
        /// Null until Valider is pressed, unless the caller gave it a value first.
        /// </summary>
        public string gszDomainNameWindowsResFrm;
        public string gszUserNameWindowsResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly TextBox txtDomainNameWindows = new TextBox { Name = "txtDomainNameWindows", Width = 250 };
        private readonly TextBox txtUserNameWindows = new TextBox { Name = "txtUserNameWindows", Width = 250 };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Name = "cmdValider", Text = "&Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Name = "cmdAnnuler", Text = "&Annuler", Dock = DockStyle.Bottom };

        public FrmUserWinInSqlSuppr01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Supprimer un utilisateur Windows de SQL Server";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            pnlSaisie.Controls.Add(new Label { Text = "Domaine Windows", AutoSize = true });
            pnlSaisie.Controls.Add(txtDomainNameWindows);
            pnlSaisie.Controls.Add(new Label { Text = "Utilisateur Windows", AutoSize = true });
            pnlSaisie.Controls.Add(txtUserNameWindows);
            // The texts are copied as typed, with no trimming or check, before the window closes.
            cmdValider.Click += (s, e) => { gszDomainNameWindowsResFrm = txtDomainNameWindows.Text; gszUserNameWindowsResFrm = txtUserNameWindows.Text; Close(); };
            cmdAnnuler.Click += (s, e) => Close();
        }
    }
}
