/*
 * Shows a dialog for changing the server's SQL Server instance name and 'sa' password, and passes
 * them to MajStruBase07.bLancerModifyInstanceNameServeurAndPassword. It follows the same steps as
 * the install dialog but has no database name or folder. Load presets both fields from
 * MajStruBase05, OnValidateFrm builds a StruCreateDatabase from the shared arguments and the typed
 * values, and only a true return closes the form.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Change of the SQL Server identifiers of the server (MajStruBase/MajStruBase07.cs, MAJ_MODIFY_IDENTIF_SQL_FOR_SERVEUR):
    /// the instance and the 'sa' password, preset from the site's settings; Valider runs
    /// MajStruBase07.bLancerModifyInstanceNameServeurAndPassword and closes once it succeeds, Annuler closes.
    /// </summary>
    public partial class FrmInstanceSqlServeur02 : Form
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly TextBox txtInstanceNameSqlServeur = new TextBox { Name = "txtInstanceNameSqlServeur", Width = 300 };
        private readonly TextBox txtPassWordSaSql = new TextBox { Name = "txtPassWordSaSql", Width = 300, UseSystemPasswordChar = true };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Name = "cmdValider", Text = "&Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Name = "cmdAnnuler", Text = "&Annuler", Dock = DockStyle.Bottom };

        public FrmInstanceSqlServeur02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Modifier les identifiants Sql Server du serveur";
            Icon = EnumResources.copieTableSqlSvr;
            ClientSize = new System.Drawing.Size(340, 190);
            // The panel is added before the buttons so that the bottom-docked buttons claim their
            // space first and the Fill panel takes the rest.
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            pnlSaisie.Controls.Add(new Label { Text = "Nom de l'instance Sql Server", AutoSize = true });
            pnlSaisie.Controls.Add(txtInstanceNameSqlServeur);
            pnlSaisie.Controls.Add(new Label { Text = "Mot de passe 'sa'", AutoSize = true });
            pnlSaisie.Controls.Add(txtPassWordSaSql);
            Load += (s, e) =>
            {
                // Both fields are preset on Load. The password is the value from
                // szMotDePasseSQLCrypte passed through szDecrypteChaineCoala, and it is shown
                // masked.
                txtInstanceNameSqlServeur.Text = ClassesDAO.MajStruBase05.szNomServeurSQL(ArgumentsDAO.strArg, true, false, false, false);
                txtPassWordSaSql.Text = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.MajStruBase05.szMotDePasseSQLCrypte(ArgumentsDAO.strArg, true, false, false));
            };
            cmdValider.Click += (s, e) => OnValidateFrm();
            cmdAnnuler.Click += (s, e) => Close();
        }

        private void OnValidateFrm()
        {
            // Initialize runs before the argument sets are assigned and before
            // RensStruFiltrePrcp01 updates strArg by reference. The typed instance name and
            // password are written after both, so they are the last values set.
            StruCreateDatabase strCreateGI = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            strCreateGI.Initialize();
            strCreateGI.strArg = ArgumentsDAO.strArg.Clone();
            strCreateGI.strArgs = ArgumentsDAO.strArgs.Clone();
            strCreateGI.RensStruFiltrePrcp01(ref strCreateGI.strArg);
            strCreateGI.strIdentInstanceSqlSvr.szServerInstanceNameSqlServer = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtInstanceNameSqlServeur.Text, true);
            strCreateGI.strIdentInstanceSqlSvr.StruPwdSql.SetPassWordWithoutCrypte(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPassWordSaSql.Text, true));
            // Only the instance identifiers are filled in; this form never sets szDataBaseNameGI
            // or szPathDatabaseGI.
            strCreateGI.bDialogMessOnConfirmFrm = true;
            strCreateGI.strArg.strArgTrait.bMajStructureBasePortableFrm = false;
            // On false the dialog stays open with the entries kept for another try.
            if (ClassesDAO.MajStruBase07.bLancerModifyInstanceNameServeurAndPassword(ref strCreateGI))
            {
                Close();
            }
        }
    }
}
