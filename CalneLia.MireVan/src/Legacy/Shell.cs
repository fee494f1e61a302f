using System;
using System.Diagnostics;
using System.Linq;
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.MireVan.Legacy
{
    /// <summary>Shell actions of the firm's menus: commands, a new company, the accounting.</summary>
    public static class Shell
    {
        /// <summary>Runs a command line: the program (quoted or up to the first space) with the rest as its arguments.</summary>
        public static Process ExecuteCommand(string commandLine)
        {
            commandLine = commandLine.Trim();
            string program, arguments;
            if (commandLine.StartsWith("\""))
            {
                var end = commandLine.IndexOf('"', 1);
                program = commandLine.Substring(1, end - 1);
                arguments = commandLine.Substring(end + 1).Trim();
            }
            else
            {
                var space = commandLine.IndexOf(' ');
                program = space < 0 ? commandLine : commandLine.Substring(0, space);
                arguments = space < 0 ? "" : commandLine.Substring(space + 1).Trim();
            }
            return Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false });
        }

        /// <summary>Opens the company's accounting (the framework's accounting editor) at the date.</summary>
        public static void OuvrirLaComptabilite(Kernel.Model.Dossier.Dossier dossier, int date)
        {
            Kernel.Gui.Editors.EditeurGOO.editeurGOOClass.ChercherEditeur("EditeurExerciceComptable", dossier, date);
        }

        /// <summary>
        /// Sends the time entries typed on the laptop to the server: the files of the laptop's time
        /// entries folder (local\bases\majgi\temps) are copied to the server's, newer ones only.
        /// </summary>
        public static void SynchroGiTempsPortableServeur()
        {
            var local = new Kernel.Core.IO.CoalaFilename(Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal()).Construct_(@"local\bases\majgi\temps");
            var server = new Kernel.Core.IO.CoalaFilename(Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass._RepertoireSite()).Construct_(@"local\bases\majgi\temps");
            if (local.Exists() && local.AsString() != server.AsString())
                Kernel.Model.Helper.CoalaFilenameHelper.CopierVers_signalerA_controleEstampille_(local, server.AsString(), null, true);
        }

        /// <summary>Asks for the code of a new company; null when the user cancels.</summary>
        public static string NouveauDossier()
        {
            return CoalaCommonDialog.Request_("Code du nouveau dossier :");
        }
    }
}
