/*
 * Lists twelve SQL Server upkeep jobs as radio buttons and runs the checked one when Lancer is
 * clicked. AjouterTraitement stores each job as an Action in the Tag of its RadioButton, so every
 * option and the call behind it are defined together in the constructor. The Lancer handler only
 * finds the checked button and invokes its Tag. Each job calls a MajStruBase06 or MajStruBase08
 * method with ArgumentsDAO.strArg and ArgumentsDAO.strArgs.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Upkeep of the SQL database of the server (MajStruBase/MajStruBase07.cs, MAINTENANCE_BASESQL_SERVEUR): one of the
    /// base upkeep jobs of MajStruBase06/08 that the action codes of the same names run (each asks its own
    /// confirmation); Lancer runs the one chosen, Quitter closes.
    /// </summary>
    public partial class FrmMaintenanceBaseSql : Form
    {
        /// <summary>
        /// The job lambdas read this property when Lancer is clicked, not when the form is built,
        /// so they use whatever ArgumentsDAO holds at that moment.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// This panel holds only the radio buttons added by AjouterTraitement. The Lancer loop
        /// casts every child to RadioButton, so any other control placed here would make that cast
        /// throw InvalidCastException.
        /// </summary>
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdLancer = new Button { Name = "cmdLancer", Text = "&Lancer", Dock = DockStyle.Bottom };
        private readonly Button cmdQuitter = new Button { Name = "cmdQuitter", Text = "&Quitter", Dock = DockStyle.Bottom };

        public FrmMaintenanceBaseSql(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Maintenance de la base SQL";
            Icon = EnumResources.copieTableSqlSvr;
            ClientSize = new System.Drawing.Size(420, 400);
            // The panel is added first so the two bottom-docked buttons take their space before
            // the Fill panel gets the rest; cmdLancer, added last, ends up lowest.
            Controls.Add(pnlSaisie);
            Controls.Add(cmdQuitter);
            Controls.Add(cmdLancer);
            // The order of these calls is the order of the options on screen, top to bottom,
            // because the panel flows TopDown.
            AjouterTraitement("optTruncateLog", "Tronquer le fichier journal de la base", () => ClassesDAO.MajStruBase06.LancerTruncateFileGiLogOfSqlServerWithDialogBox(ArgumentsDAO.strArg, ArgumentsDAO.strArgs));
            AjouterTraitement("optOptimiserLog", "Optimiser la taille du fichier journal", () => ClassesDAO.MajStruBase06.LancerOptimiserTailleFileLogOfSqlServerWithDialogBox(ArgumentsDAO.strArg, ArgumentsDAO.strArgs));
            AjouterTraitement("optDesactiveAccessSingleUser", "Désactiver l'accès exclusif", () => ClassesDAO.MajStruBase06.LancerDesactiveAccessSingleUserOfSqlServerWithDialogBox(ArgumentsDAO.strArg, ArgumentsDAO.strArgs));
            AjouterTraitement("optDesactiveAutoClose", "Désactiver la fermeture automatique", () => ClassesDAO.MajStruBase06.LancerDesactiveAutoCloseOfSqlServerWithDialogBox(ArgumentsDAO.strArg, ArgumentsDAO.strArgs));
            AjouterTraitement("optActiveAutoShrink", "Activer la réduction automatique", () => ClassesDAO.MajStruBase06.LancerActiveAutoShrinkOfSqlServerWithDialogBox(ArgumentsDAO.strArg, ArgumentsDAO.strArgs));
            AjouterTraitement("optDesactiveAutoShrink", "Désactiver la réduction automatique", () => ClassesDAO.MajStruBase06.LancerDesactiveAutoShrinkOfSqlServerWithDialogBox(ArgumentsDAO.strArg, ArgumentsDAO.strArgs));
            AjouterTraitement("optActiveOpenRowSet", "Activer OPENROWSET / OPENDATASOURCE", () => ClassesDAO.MajStruBase06.LancerActiveOpenRowSetOpenDataSourceOfSqlServerWithDialogBox(ArgumentsDAO.strArg, ArgumentsDAO.strArgs));
            AjouterTraitement("optUpdateCompatibilityLevel", "Mettre à jour le niveau de compatibilité", () => ClassesDAO.MajStruBase06.LancerUpdateLevelComptabilityGIWithDialogBox(ArgumentsDAO.strArg, ArgumentsDAO.strArgs));
            AjouterTraitement("optReconstructIndexes", "Reconstruire les index", () => ClassesDAO.MajStruBase08.LancerReconstructionIndexesWithDialogBox(ArgumentsDAO.strArg, ArgumentsDAO.strArgs));
            AjouterTraitement("optUpdateStatistics", "Mettre à jour les statistiques", () => ClassesDAO.MajStruBase08.LancerUpdateStatisticsWithDialogBox(ArgumentsDAO.strArg, ArgumentsDAO.strArgs));
            AjouterTraitement("optTruncateTemporariesTables", "Vider les tables temporaires", () => ClassesDAO.MajStruBase08.LancerTruncateTemporariesTablesWithDialogBox(ArgumentsDAO.strArg, ArgumentsDAO.strArgs));
            AjouterTraitement("optEmplacementDatas", "Décrire l'emplacement des données SQL", () => ClassesDAO.MajStruBase06.LancerDecrireEmplacementDonneesSqlServer(ArgumentsDAO.strArg, ArgumentsDAO.strArgs));
            cmdLancer.Click += (s, e) =>
            {
                // Radio buttons in one container uncheck each other, so at most one job runs per
                // click; if none is checked, the click does nothing.
                foreach (RadioButton opt in pnlSaisie.Controls)
                {
                    if (opt.Checked)
                    {
                        ((Action)opt.Tag)();
                    }
                }
            };
            cmdQuitter.Click += (s, e) => Close();
        }

        /// <summary>
        /// The Action travels in Tag, so the Lancer handler can run it without a separate lookup
        /// table keyed by option name.
        /// </summary>
        private void AjouterTraitement(string szNameArg, string szTextArg, Action traitementArg)
        {
            pnlSaisie.Controls.Add(new RadioButton { Name = szNameArg, Text = szTextArg, AutoSize = true, Tag = traitementArg });
        }
    }
}
