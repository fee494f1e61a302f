/*
 * Keeps the CGU status in a flag file in the site directory and records each decision in the log.
 * LaunchCGUWindow reports true only when that file exists and holds exactly "WAITING". LockCGUFile
 * guards the prompt by copying the flag to a ".lock" file and refuses when that copy already
 * exists. CGUAccepted and CGURefused each log the decision, overwrite the flag with the new status
 * and then delete the lock copy, so a later LockCGUFile can succeed again.
 */
using CalneLia.MireVan.Business;
using CalneLia.Kernel.Core.CoalaType;
using static CalneLia.Kernel.Core.Common.ConfigurerCoala;
using CalneLia.Kernel.Model.Site;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace CalneLia.MireVan.Forms.Business
{
    public class CGUManager : ICGUManager
    {
        /// <summary>
        /// Receives the accept and refuse entries written by LogAccepted and LogRefused.
        /// </summary>
        private readonly ILogger log;
        /// <summary>
        /// Collaborator code given to the constructor, written to the log with each decision.
        /// </summary>
        private readonly string coll;

        /// <summary>
        /// These status strings are the whole content of the flag file, and LaunchCGUWindow
        /// compares against cguWAITING exactly.
        /// </summary>
        private const string cguREFUSED = "REFUSED";
        private const string cguACCEPTED = "ACCEPTED";
        private const string cguWAITING = "WAITING";
        private const string flagFile = "CGU.flag";
        private const string flagFileLock = "CGU.flag.lock";

        public CGUManager(ILogger logger, string currentCollCode)
        {
            this.log = logger;
            this.coll = currentCollCode;
        }

        public void CGUAccepted()
        {
            LogAccepted();
            // The status is written before the lock is removed, so the flag already holds the new
            // value once the lock is gone.
            SetCGUFLagStatus(cguACCEPTED);
            UnLockCGUFile();
        }

        public void CGURefused()
        {
            LogRefused();
            SetCGUFLagStatus(cguREFUSED);
            UnLockCGUFile();
        }

        public void ShowFile(string filePath)
        {
            Process.Start(filePath);
        }

        public bool LockCGUFile()
        {
            // The lock copy sits next to the flag file in the site directory.
            string path = Path.Combine(configurerCoalaClass._RepertoireSite(), flagFile);
            string pathLock = Path.Combine(configurerCoalaClass._RepertoireSite(), flagFileLock);

            if (File.Exists(pathLock))
            {
                return false;
            }
            else
            {
                // Copies the current flag file, so CGU.flag must already exist, and File.Copy
                // throws if the lock file appears in the meantime.
                File.Copy(path, pathLock);
                return true;
            }
        }

        private void UnLockCGUFile()
        {
            // Does nothing when no lock file exists.
            string pathLock = Path.Combine(configurerCoalaClass._RepertoireSite(), flagFileLock);

            if (File.Exists(pathLock))
            {
                File.Delete(pathLock);
            }
        }

        private void LogAccepted()
        {
            log.Info("CGU ACCEPTEES");
            log.InfoFormat("\tCollaborateur : {0}", this.coll);
            log.InfoFormat("\tCoala Date : {0}", CoalaDateTime.Aujourdhui().ToString());
            log.InfoFormat("\tDate de validation : {0}", DateTime.Now.ToString());
            // Each decision entry ends with the patch revision from LastPatchNum.
            log.InfoFormat("\tPatch : {0}", LastPatchNum());
        }

        private void LogRefused()
        {
            log.Info("CGU REFUSEES");
            log.InfoFormat("\tCollaborateur : {0}", this.coll);
            log.InfoFormat("\tCoala Date : {0}", CoalaDateTime.Aujourdhui().ToString());
            log.InfoFormat("\tDate de validation : {0}", DateTime.Now.ToString());
            log.InfoFormat("\tPatch : {0}", LastPatchNum());
        }

        private void SetCGUFLagStatus(string status)
        {
            // File.CreateText replaces any previous content, so the flag holds only the newest
            // status.
            using (var tw = File.CreateText(
                            Path.Combine(configurerCoalaClass._RepertoireSite(), flagFile)))
            {
                // Writes only the characters of status with no line ending, which keeps the exact
                // string comparison in LaunchCGUWindow working.
                foreach (char c in status.ToCharArray())
                {
                    tw.Write(c);
                }
            }
        }

        private string ReadCurrentFlag()
        {
            return File.ReadAllText(
                    Path.Combine(configurerCoalaClass._RepertoireSite(), flagFile));
        }

        /// <summary>
        /// Looks up the install log of the site's current version and returns the first
        /// tab-separated field of its last line, or "0" when that log is missing.
        /// </summary>
        private string LastPatchNum()
        {
            var patchNum = SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.Version();
            var patchPath = configurerCoalaClass._RepertoireSite();

            // With version "V1" the path is <site>/global/patch/V1/install.txt.
            var installFile = Path.Combine(patchPath, @"global", @"patch", patchNum, @"install.txt");

            if (!File.Exists(installFile))
                return "0";

            var installText = File.ReadAllLines(installFile);
            // Only the last line counts, and Last throws if the file has no lines at all.
            var lastLine = installText.Last();
            var currentRev = lastLine.Split('\t');

            // A last line of "1234\tnotes" yields "1234", and a line with no tab is returned
            // whole.
            return currentRev[0];
        }

        /// <summary>
        /// Check of the CGU file and its status
        /// </summary>
        /// <returns>true if the CGU need to be displayed, false otherwise</returns>
        public bool LaunchCGUWindow()
        {
            if(!File.Exists(Path.Combine(configurerCoalaClass._RepertoireSite(), flagFile)))
            {
                return false;
            }
            else
            {
                // Text with extra whitespace or in another case does not equal "WAITING", so the
                // window is not shown.
                return this.ReadCurrentFlag() == cguWAITING;
            }
        }
    }
}
