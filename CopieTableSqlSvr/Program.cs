using System;
using System.Threading;
using System.Windows.Forms;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace CopieTableSqlSvr
{
    /// <summary>
    /// Starts the billing module as its host does: the arguments and the helpers, the argument XML
    /// named on the command line, then the job of the action code that file holds.
    /// </summary>
    public static class Program
    {
        private static ClassesDAO classesDAOErreurs;

        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ClassesDAO classesDAO;
            ArgumentsDAO argumentsDAO = Demarrer(string.Join(" ", args), out classesDAO);
            if (argumentsDAO == null)
            {
                return 1;
            }

            new TypeActionDAO(argumentsDAO, classesDAO).SwitchMain();
            return argumentsDAO.lRetVal;
        }

        /// <summary>
        /// The arguments and helpers loaded from the command line (null when the argument XML is not
        /// loaded); from then on a window's unhandled error is handled as the main program's start does.
        /// </summary>
        public static ArgumentsDAO Demarrer(string commandLine, out ClassesDAO classesDAO)
        {
            ArgumentsDAO argumentsDAO = new ArgumentsDAO();
            classesDAO = new ClassesDAO(argumentsDAO);
            argumentsDAO.SetClassesDAO(classesDAO);
            classesDAO.LoadClassesDAO();

            if (!argumentsDAO.bChargerStruArguments(commandLine, EnumReadFileCopieTableSqlSvrTxt.No))
            {
                return null;
            }

            argumentsDAO.PostInitialize();
            classesDAOErreurs = classesDAO;
            Application.ThreadException -= SignalerErreurFenetre;
            Application.ThreadException += SignalerErreurFenetre;
            return argumentsDAO;
        }

        /// <summary>
        /// A window's unhandled error (e.g. its Load failing) is reported by the module's own error box
        /// and log; on "Continuer" the window goes on, "Quitter" ends the program.
        /// </summary>
        private static void SignalerErreurFenetre(object sender, ThreadExceptionEventArgs e)
        {
            classesDAOErreurs.CopyLibraries.AfficherDialogBoxErrorWithException(e.Exception, "CopieTableSqlSvr");
        }
    }
}
