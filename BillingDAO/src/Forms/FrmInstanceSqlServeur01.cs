/*
 * Shows a dialog that collects the server's SQL Server instance name, 'sa' password, database name
 * and database folder, then hands them to
 * MajStruBase07.bLancerInstallInstanceServeurAndCreateDatabase. The constructor builds the
 * controls and wires the handlers. On Load the first three fields are filled from MajStruBase05
 * lookups on ArgumentsDAO.strArg, while the folder field starts empty. OnValidateFrm packs the
 * typed values into a new StruCreateDatabase, and the form closes only when the call returns true.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Installation of the SQL Server instance of the server and of its database (MajStruBase/MajStruBase07.cs,
    /// MAJ_INSTALL_SQL_FOR_SERVEUR), as FrmInstanceSqlPortable01 does it for the portable: the instance, the 'sa'
    /// password, the database name and the folder of the database, preset from the site's settings; Valider runs
    /// MajStruBase07.bLancerInstallInstanceServeurAndCreateDatabase and closes once it succeeds, Annuler closes.
    /// </summary>
    public partial class FrmInstanceSqlServeur01 : Form
    {
        /// <summary>
        /// Both holders are set once in the constructor and read later by the Load and click
        /// handlers, so they must be assigned before either event can fire.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly TextBox txtInstanceNameSqlServeur = new TextBox { Name = "txtInstanceNameSqlServeur", Width = 300 };
        /// <summary>
        /// UseSystemPasswordChar masks the password, including the value preset on Load.
        /// </summary>
        private readonly TextBox txtPassWordSaSql = new TextBox { Name = "txtPassWordSaSql", Width = 300, UseSystemPasswordChar = true };
        private readonly TextBox txtDataBaseName = new TextBox { Name = "txtDataBaseName", Width = 300 };
        private readonly TextBox txtPathDatabaseGI = new TextBox { Name = "txtPathDatabaseGI", Width = 300 };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Name = "cmdValider", Text = "&Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Name = "cmdAnnuler", Text = "&Annuler", Dock = DockStyle.Bottom };

        public FrmInstanceSqlServeur01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Installation de l'instance Sql Server du serveur";
            Icon = EnumResources.copieTableSqlSvr;
            ClientSize = new System.Drawing.Size(340, 280);
            // pnlSaisie is added first because WinForms docks children from the last added
            // backwards. cmdValider takes the bottom edge, cmdAnnuler sits above it, and the Fill
            // panel gets what remains.
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            pnlSaisie.Controls.Add(new Label { Text = "Nom de l'instance Sql Server", AutoSize = true });
            pnlSaisie.Controls.Add(txtInstanceNameSqlServeur);
            pnlSaisie.Controls.Add(new Label { Text = "Mot de passe 'sa'", AutoSize = true });
            pnlSaisie.Controls.Add(txtPassWordSaSql);
            pnlSaisie.Controls.Add(new Label { Text = "Nom de la base de données", AutoSize = true });
            pnlSaisie.Controls.Add(txtDataBaseName);
            pnlSaisie.Controls.Add(new Label { Text = "Répertoire de la base de données", AutoSize = true });
            pnlSaisie.Controls.Add(txtPathDatabaseGI);
            // The lookups run when the form loads, not when it is constructed. The password box
            // receives the value of szMotDePasseSQLCrypte passed through szDecrypteChaineCoala.
            Load += (s, e) =>
            {
                txtInstanceNameSqlServeur.Text = ClassesDAO.MajStruBase05.szNomServeurSQL(ArgumentsDAO.strArg, true, false, false, false);
                txtPassWordSaSql.Text = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.MajStruBase05.szMotDePasseSQLCrypte(ArgumentsDAO.strArg, true, false, false));
                txtDataBaseName.Text = ClassesDAO.MajStruBase05.szSqlServerDataBaseName(ArgumentsDAO.strArg, true, false, false);
            };
            cmdValider.Click += (s, e) => OnValidateFrm();
            cmdAnnuler.Click += (s, e) => Close();
        }

        private void OnValidateFrm()
        {
            // Initialize runs before the argument sets are assigned. RensStruFiltrePrcp01 then
            // receives the new strArg by reference before the typed values are stored, so the
            // user's entries are the last values written.
            StruCreateDatabase strCreateGI = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            strCreateGI.Initialize();
            strCreateGI.strArg = ArgumentsDAO.strArg.Clone();
            strCreateGI.strArgs = ArgumentsDAO.strArgs.Clone();
            strCreateGI.RensStruFiltrePrcp01(ref strCreateGI.strArg);
            strCreateGI.strIdentInstanceSqlSvr.szServerInstanceNameSqlServer = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtInstanceNameSqlServeur.Text, true);
            // The password typed in the box is passed to SetPassWordWithoutCrypte as entered,
            // after vszRenvoieVariantChaine like every other field.
            strCreateGI.strIdentInstanceSqlSvr.StruPwdSql.SetPassWordWithoutCrypte(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPassWordSaSql.Text, true));
            strCreateGI.szDataBaseNameGI = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDataBaseName.Text, true);
            strCreateGI.szPathDatabaseGI = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathDatabaseGI.Text, true);
            // The confirmation dialog is requested, and the portable flag in strCreateGI.strArg is
            // set false because this form targets the server.
            strCreateGI.bDialogMessOnConfirmFrm = true;
            strCreateGI.strArg.strArgTrait.bMajStructureBasePortableFrm = false;
            // On a false return the dialog stays open with the entries kept, so the user can
            // correct them and validate again.
            if (ClassesDAO.MajStruBase07.bLancerInstallInstanceServeurAndCreateDatabase(ref strCreateGI))
            {
                Close();
            }
        }
    }
}
