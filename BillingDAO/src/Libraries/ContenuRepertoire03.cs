/*
 * Works out a version number from the local-machine registry and, in one case, from a file's
 * version resource. Three registry paths are scanned in turn, and each keeps the largest numeric
 * subkey name found under it. The final value is picked by priority: the third path if it is
 * non-zero; otherwise a DLL's file version if the second path found anything; otherwise the first
 * path's value. The result can also be written as text to a result file in the temporary-files
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// Holds the injected ArgumentsDAO and ClassesDAO, and ClassesDAO supplies every parsing,
    /// formatting, file and error helper used here.
    /// </summary>
    public class ContenuRepertoire03
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public ContenuRepertoire03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Fills the list with the names of the direct subkeys of the HKLM path and returns true,
        /// including when the key does not exist, which leaves the list empty. An exception shows
        /// an error dialog and returns false, and the list may then hold a partial result.
        /// </summary>
        private bool bLireSectionsDansBaseRegistre(ref String szPathInRegistryArg, ref ConstantsTypes.StruListSection strListSectionArg)
        {
            bool functionReturnValue;
            try
            {
                // The same strListSection is reused for all three paths, so it is cleared first to
                // stop names from a previous path leaking in.
                strListSectionArg.lNbreSections = 0;
                strListSectionArg.szTabNameSection = new List<string>();
                using (RegistryKey KeyS = Registry.LocalMachine.OpenSubKey(szPathInRegistryArg))
                {
                    if (KeyS != null)
                    {
                        foreach (string szKey in KeyS.GetSubKeyNames())
                        {
                            strListSectionArg.lNbreSections++;
                            strListSectionArg.szTabNameSection.Add(szKey);
                        }
                    }
                }
                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                functionReturnValue = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bLireSectionsDansBaseRegistre");
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Keeps the largest numeric subkey name in the registry struct. For example, subkeys
        /// "2.50", "3.10" and "Options" give 3.10, because "Options" fails IsNumeric and is
        /// skipped. Nothing changes if reading the subkeys fails.
        /// </summary>
        private void RechNoVersionWithRegistryDatabase(ref ConstantsTypes.StruVersionMP100 strVersionMP100Arg, ref ConstantsTypes.StruVersionMP100Registry strVersionMP100RegistryArg
        )
        {
            if (bLireSectionsDansBaseRegistre(ref strVersionMP100RegistryArg.szPathInRegistry, ref strVersionMP100Arg.strListSection))
            {
                for (int I = 0; I <= strVersionMP100Arg.strListSection.lNbreSections - 1; I++)
                {
                    strVersionMP100Arg.lCpteur = I;
                    strVersionMP100Arg.szSection = strVersionMP100Arg.strListSection.szTabNameSection[strVersionMP100Arg.lCpteur];
                    // The decimal separator is normalised before IsNumeric so that names using the
                    // other separator still count as numbers.
                    strVersionMP100Arg.szSection = ClassesDAO.Library.vszFormaterChaineNombreWithDecimalSeparator(ref strVersionMP100Arg.szSection,
                        ref strVersionMP100Arg.szDecimalSeparator);
                    if (Information.IsNumeric(strVersionMP100Arg.szSection))
                    {
                        double? lfTmp = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(strVersionMP100Arg.szSection);
                        // If lfTmp is null, the lifted comparison is false and the name is
                        // ignored.
                        if (lfTmp > strVersionMP100RegistryArg.lfNoVersion)
                        {
                            strVersionMP100RegistryArg.lfNoVersion = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(strVersionMP100Arg.szSection));
                            strVersionMP100RegistryArg.szNoVersion = strVersionMP100Arg.szSection;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets bFileExists. The major and minor parts are read only when the file exists;
        /// otherwise they keep their previous values.
        /// </summary>
        private void RechNoVersionWithFileVersion(ref ConstantsTypes.StruFileVersionInfo strFileVersionInfoArg)
        {
            FileInfo fif = new FileInfo(strFileVersionInfoArg.szPathFileName);
            strFileVersionInfoArg.bFileExists = fif.Exists;
            if (strFileVersionInfoArg.bFileExists)
            {
                FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(strFileVersionInfoArg.szPathFileName);
                strFileVersionInfoArg.lMajorVersion = myFileVersionInfo.FileMajorPart;
                strFileVersionInfoArg.lMinorVersion = myFileVersionInfo.FileMinorPart;
            }
        }

        /// <returns>This methog is for the moment interessant only with version >= 3.x</returns>
        public double lfLanceGetNumeroVersionMP100(ConstantsTypes.StruArg strArgArg, bool bEcrireDansFichierResultArg)
        {
            ConstantsTypes.StruVersionMP100 strVersionMP100 = new ConstantsTypes.StruVersionMP100(ArgumentsDAO, ClassesDAO);
            strVersionMP100.Initialize();

            //VERSION < 3.x
            strVersionMP100.strVersionMP100Registry01.szPathInRegistry = "SOFTWARE\\Sage\\Moyens de paiement";
            RechNoVersionWithRegistryDatabase(ref strVersionMP100, ref strVersionMP100.strVersionMP100Registry01);
            //VERSION < 3.x
            strVersionMP100.strVersionMP100Registry02.szPathInRegistry = "SOFTWARE\\Sage\\iMoyens de paiement";
            RechNoVersionWithRegistryDatabase(ref strVersionMP100, ref strVersionMP100.strVersionMP100Registry02);
            //VERSION >= 3.x
            strVersionMP100.strVersionMP100cRegistry.szPathInRegistry = "SOFTWARE\\Sage\\Moyens de paiement 100c";
            RechNoVersionWithRegistryDatabase(ref strVersionMP100, ref strVersionMP100.strVersionMP100cRegistry);

            // Non-zero is taken to mean the path was found, so the third path wins over the other
            // two.
            if (strVersionMP100.strVersionMP100cRegistry.lfNoVersion != 0)
            {
                strVersionMP100.szNoVersion = strVersionMP100.strVersionMP100cRegistry.szNoVersion;
                strVersionMP100.lfNoVersion = strVersionMP100.strVersionMP100cRegistry.lfNoVersion;
            }
            else
            {
                if (strVersionMP100.strVersionMP100Registry02.lfNoVersion != 0)
                {
                    // szRajouteAntiBarre is applied to the folder before the relative file path is
                    // appended.
                    strVersionMP100.strFileVersionInfo.szPathFileName =
                        ClassesDAO.CopyLibrary.szRajouteAntiBarre(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles)) + "Sage\\CptaAx.dll";
                    RechNoVersionWithFileVersion(ref strVersionMP100.strFileVersionInfo);
                    if (strVersionMP100.strFileVersionInfo.bFileExists)
                    {
                        // The minor part is divided by 100 to become hundredths. For example,
                        // major 2 and minor 5 give 2.05, and minor 50 gives 2.5. If the file is
                        // missing, lfNoVersion and szNoVersion keep the values set by Initialize.
                        strVersionMP100.lfSubVersion = strVersionMP100.strFileVersionInfo.lMinorVersion / 100d;
                        strVersionMP100.lfNoVersion = strVersionMP100.strFileVersionInfo.lMajorVersion + strVersionMP100.lfSubVersion;
                        strVersionMP100.szNoVersion = ClassesDAO.Library.szFixWithDouble(strVersionMP100.lfNoVersion, 2, strVersionMP100.szDecimalSeparator, true);
                    }
                }
                else
                {
                    strVersionMP100.szNoVersion = strVersionMP100.strVersionMP100Registry01.szNoVersion;
                    strVersionMP100.lfNoVersion = strVersionMP100.strVersionMP100Registry01.lfNoVersion;
                }
            }

            // The result-file name from the arguments is appended to the temporary folder. The
            // folder is created before the file is opened, and OpenMode.Output replaces any
            // existing file.
            if (bEcrireDansFichierResultArg)
            {
                string szPathFileNameWithArg = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                szPathFileNameWithArg = szPathFileNameWithArg + ClassesDAO.CopyLibrary.szNullVide(strArgArg.strArgTrait.vszFileNameResultTestFrm);
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                int lFilenumResultWithArg = FileSystem.FreeFile();
                FileSystem.FileOpen(lFilenumResultWithArg, szPathFileNameWithArg, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
                // PrintLine adds its own line ending after the embedded "\r\n", so the file holds
                // the version followed by an empty line.
                FileSystem.PrintLine(lFilenumResultWithArg, strVersionMP100.szNoVersion + "\r\n" + "");
                FileSystem.FileClose(lFilenumResultWithArg);
            }
            // The numeric value is returned whether or not the file was written.
            return strVersionMP100.lfNoVersion;
        }
    }
}
