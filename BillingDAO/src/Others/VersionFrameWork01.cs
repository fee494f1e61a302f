/*
 * Writes the version of the running .NET runtime into a result file in the local temporary folder,
 * named by the caller's arguments. The version comes from Environment.Version inside
 * bGetFrameworkVersion. That method reports any exception through the shared error dialog and log
 * and returns false, in which case no file is written. The folder is created and any earlier file
 * at that path is deleted before the version is read.
 */
using System;
using System.Runtime.InteropServices;

using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic;

using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.Libraries;

using CalneLia.BillingCore.Database;

namespace BillingDAO.Others
{
    /// <summary>
	/// Base Db : Coala.Mdb. Db Gi Dossier et module : Coala.Exe->XML.Post.Traitement
    /// </summary>
    public class VersionFrameWork01
    {
        [DllImport("kernel32", EntryPoint = "LoadLibrary")]
        private static extern int LoadLibrary(string lpLibFileName);

        [DllImport("kernel32", EntryPoint = "FreeLibrary")]
        private static extern int FreeLibrary(int hLibModule);

        [DllImport("mscoree", EntryPoint = "GetCORVersion")]
        private static extern int GetCORVersion(int pbuffer, int cchBuffer, ref int dwlength);

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public VersionFrameWork01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Fonction permettant de recuperer la version du framework utilise.
        /// </summary>
        /// <param name="szVersionArg">Variable contenant les infos de la version</param>
        /// <returns>Retourne "true" si tout s'est bien passe,
        /// retourne "false" si erreur.</returns>
        private bool bGetFrameworkVersion(ref string szVersionArg)
        {
            // Starts false so the caller sees failure unless the assignment below completes.
            bool bGetFrameworkVersion = false;

            try
            {
                // Environment.Version gives the common language runtime version as
                // major.minor.build.revision.
                szVersionArg = System.Environment.Version.ToString();

                bGetFrameworkVersion = true;
            }
            catch (Exception ex)
            {
                bGetFrameworkVersion = false;
                // The exception is reported under the method name and logged to the local error
                // log; szVersionArg is left unchanged because the assignment did not complete.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException((Exception)ex,
                    "bGetFrameworkVersion", "", EnumWithArgLineCmde.No, EnumEndPrgException.No,
                    EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }

            return bGetFrameworkVersion;
        }

        /// <summary>
        /// Fonction pour recuperer la version du framework utilise.
        /// </summary>
        /// <param name="strMouliArg">Structure d'argument du programme principal.</param>
        public void LancerGetVersionFramework(ref StruMouli strMouliArg)
        {
            int lFilNumLocaltmp;
            string szPathFileLocaltmp;

            System.String strVersionFrameWorktmp = "";

            // The path is the temporary folder passed through szRajouteAntiBarre, followed by the
            // file name from vszFileNameResultTestFrm after szNullVide.
            szPathFileLocaltmp = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                this.ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            szPathFileLocaltmp += this.ClassesDAO.CopyLibrary.szNullVide(strMouliArg.strArg.strArgTrait.vszFileNameResultTestFrm);

            // The folder is created and the old result file removed first, so a run that fails to
            // read the version leaves no result from an earlier run at that path.
            this.ClassesDAO.CopyLibraries.CreerRepertoire(this.ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(szPathFileLocaltmp);

            if (this.bGetFrameworkVersion(ref strVersionFrameWorktmp))
            {
                // FreeFile returns a file number not in use; Output mode creates the file or
                // overwrites it, and FileClose releases the number.
                lFilNumLocaltmp = FileSystem.FreeFile();
                FileSystem.FileOpen(lFilNumLocaltmp, szPathFileLocaltmp,
                    Microsoft.VisualBasic.OpenMode.Output, Microsoft.VisualBasic.OpenAccess.Default,
                    Microsoft.VisualBasic.OpenShare.Default);

                FileSystem.PrintLine(lFilNumLocaltmp, new System.String[] { strVersionFrameWorktmp + "\r\n" });
                FileSystem.FileClose(lFilNumLocaltmp);
            }
        }
    }
}
