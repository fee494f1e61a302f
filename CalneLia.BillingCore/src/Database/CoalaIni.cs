/*
 * Turns the roots held by a DatasCopyFilesOdbcVALBEDOR settings object into installation folders
 * and file paths, and reads or writes entries in Coala.Ini, the client INI and servicesWeb.ini.
 * The settings object supplies the install root, the exe root, the portable root, the temp folder,
 * the INI names and the offline flag. Most path methods append a fixed subfolder to the install
 * root. The szRenvPathFor... family instead goes through szRenvPathForPortableOrServeurExe, which
 * repeats the server-or-client decision of GetIsRacineExeOnCoalaClient to pick a base folder. All
 * reads go through szLitInit and all writes through bEcrireInFileIni; both wrap IniFileCore and
 * report failures through CopyLibraries. The typed getters on top trim the text, map blanks to
 * defaults, and combine CODE_PAYS, CODE_DEVISE and PRECISIONMONNAIE into decimal-place counts.
 */
using CalneLia.BillingCore.FileCopier;
using System;
using System.IO;

namespace CalneLia.BillingCore.Database
{
    /// <summary>
    /// Builds every installation folder from the two roots in DatasCopyFilesOdbcVALBEDOR and reads or
    /// writes Coala.Ini entries, either in root\local\bin or in the client exe root.
    /// </summary>
    public class CoalaIni
    {
        /// <summary>
        /// Created here rather than passed in. It supplies every string test and path join used
        /// below: LenNullVide, szNullVide, szRajouteAntiBarre, szTrimData, and the GUID and number
        /// helpers.
        /// </summary>
        private FileCopier.CopyLibrary CopyLibrary { get; set; }
        /// <summary>
        /// Supplied by the caller. Used only to log failed reads and writes, and to write the
        /// optional informational line after a successful write.
        /// </summary>
        private FileCopier.CopyLibraries CopyLibraries { get; set; }
        /// <summary>
        /// Source of every root, INI name, temp folder and the offline flag. Each method reads it
        /// at call time and nothing derived from it is cached here, so later changes to these
        /// settings affect the next call.
        /// </summary>
        private DatasCopyFilesOdbcVALBEDOR DatasCopyFilesOdbcVALBEDOR { get; set; }

        /// <summary>
        /// Both arguments must be non-null. Neither is checked here, so a null only surfaces on the
        /// first method that dereferences it.
        /// </summary>
        public CoalaIni(DatasCopyFilesOdbcVALBEDOR datasCopyFilesOdbcVALBEDOR, FileCopier.CopyLibraries copyLibraries)
        {
            // This helper instance belongs to this object alone; copyLibraries is a separate
            // object and is kept as given.
            CopyLibrary = new FileCopier.CopyLibrary();
            CopyLibraries = copyLibraries;
            DatasCopyFilesOdbcVALBEDOR = datasCopyFilesOdbcVALBEDOR;
        }

        /// <summary>
        /// Reads one entry from the named INI in the given folder. Any exception is logged and
        /// shown in a dialog, and the program keeps running with an empty string, so callers cannot
        /// tell a read failure from a missing entry.
        /// </summary>
        public string szLitInit(string szSectionArg, string szEntreeArg, string szNameFileIniArg, string szPathIniArg)
        {
            // Starts empty so that the catch path hands back "" instead of an unassigned value.
            string szValRenv = string.Empty;
            try
            {
                // The file name is appended by plain concatenation after szRajouteAntiBarre, so
                // szNameFileIniArg must be a bare file name. Example: ("C:\Coala\local\bin",
                // "Coala.Ini") opens "C:\Coala\local\bin\Coala.Ini", if szRajouteAntiBarre adds
                // the missing separator.
                IniFileCore ini = new IniFileCore(CopyLibrary.szRajouteAntiBarre(szPathIniArg) + szNameFileIniArg);
                // The raw value is returned without trimming. Each caller in this class runs it
                // through szTrimData before testing or returning it.
                szValRenv = ini.IniReadValue(szSectionArg, szEntreeArg);
            }
            catch (Exception ex)
            {
                // The enum arguments ask for a dialog and a log entry in LocalBaseErreursLog
                // without ending the program, so execution continues to the return.
                // bEcrireInFileIni passes EnumAffDialogException.No at the same position, so
                // failed writes raise no dialog.
                CopyLibraries.AfficherDialogBoxErrorWithException(ex, "szLitInit",
                    "Erreur lecture Fichier " + szPathIniArg + " " + szNameFileIniArg,
                    EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return szValRenv;
        }

        /// <summary>
        /// An empty entry and a failed read both give the default, because szLitInit returns "" on
        /// error.
        /// </summary>
        public string szGetStringValueOnLocalBinCoalaIni(string szSectionArg, string szEntreeArg, string defaultValue)
        {
            // This calls the two-argument overload, which reads local\bin\Coala.Ini and trims the
            // value. Overload resolution picks it by argument count, so this is not a recursive
            // call.
            string szValue = this.szGetStringValueOnLocalBinCoalaIni(szSectionArg, szEntreeArg);
            // Example: an entry of "  " trims to "" and yields defaultValue, while "PDF" comes
            // back as "PDF".
            if (string.IsNullOrEmpty(szValue))
            {
                return defaultValue;
            }
            else
            {
                return szValue;
            }
        }

        /// <summary>
        /// Every root-based path below returns "" when this root is blank, instead of a path
        /// relative to the current directory.
        /// </summary>
        private string GetPathCoalaRacineFrm()
        {
            // This is the only place that reads PathCoalaRacine. Every install-root path in the
            // class, including the server branches of szRenvPathForPortableOrServeurExe, gets the
            // root through this method.
            return DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine;
        }

        /// <summary>
        /// An empty root gives "", so INI reads then target "Coala.Ini" in the current directory if
        /// szRajouteAntiBarre leaves the empty string unchanged.
        /// </summary>
        public string szPathCoalaIniLocalBin()
        {
            string szPathCoalaIni;
            // The root is fetched twice, once for the length test and once for the join. Both
            // calls read the same setting, so they agree unless the settings object changes in
            // between.
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPathCoalaIni = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                // The result has no trailing separator. szLitInit and bEcrireInFileIni add one
                // before the file name. Example: root "C:\Coala" gives "C:\Coala\local\bin",
                // assuming szRajouteAntiBarre supplies the backslash after the root.
                szPathCoalaIni += "local\\bin";
            }
            else
            {
                szPathCoalaIni = "";
            }
            return szPathCoalaIni;
        }

        /// <summary>
        /// True only when GI/SHOWALLOPTIONS in local\bin\Coala.Ini is exactly "1" after trimming. A
        /// missing file, a missing entry and a read error all give false.
        /// </summary>
        public bool GetContentEntrySHOWALLOPTIONS()
        {
            return this.bGetBooleanValueOnLocalBinCoalaIni("GI", "SHOWALLOPTIONS");
        }

        /// <summary>
        /// The value is trimmed but keeps its case, so callers that compare it with "PS" or other
        /// codes must match the case exactly.
        /// </summary>
        public string GetContentEntryGENERERPDFFACTURE()
        {
            // "PS" is used when GENERERPDFFACTURE is missing or blank.
            return this.szGetStringValueOnLocalBinCoalaIni("GI", "GENERERPDFFACTURE", "PS");
        }

        /// <summary>
        /// The folder and file are fixed to local\bin and "Coala.Ini". Any section or entry can be
        /// read this way, and a failed read comes back as "" after the dialog from szLitInit.
        /// </summary>
        public string szGetStringValueOnLocalBinCoalaIni(string szSectionArg, string szEntreeArg)
        {
            // A blank install root makes this "", so the read then targets the bare file name, as
            // the note on szPathCoalaIniLocalBin explains.
            string szPathIni = szPathCoalaIniLocalBin();

            return CopyLibrary.szTrimData(szLitInit(szSectionArg, szEntreeArg, "Coala.Ini", szPathIni));
        }

        /// <summary>
        /// Unlike szPathCoalaIniLocalBin, this returns the exe root itself with a separator added,
        /// not a subfolder of it. The INI file name comes separately from szNameIniCoalaClient.
        /// </summary>
        public string szPathCoalaIniCoalaClient()
        {
            string szPathIni;
            // A blank exe root gives "", and szLitInit then opens the client INI name relative to
            // the current directory, subject to szRajouteAntiBarre.
            if (CopyLibrary.LenNullVide(this.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaExeFrm) > 0)
            {
                szPathIni = CopyLibrary.szRajouteAntiBarre(this.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaExeFrm);
            }
            else
            {
                szPathIni = "";
            }
            return szPathIni;
        }

        /// <summary>
        /// Decides whether the program runs from a client copy rather than the server tree. Offline
        /// mode always counts as a client. A path containing "local\bin", or equal to the root once
        /// a backslash is added and case is ignored, counts as server; any other path counts as
        /// client.
        /// </summary>
        public bool GetIsRacineExeOnCoalaClient()
        {
            // Both paths get a trailing backslash before comparing, so "C:\X" and "c:\x\" count as
            // equal.
            string travail = CopyLibrary.szRajouteAntiBarre(CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaExeFrm));
            // Blank roots become "" through szNullVide before the separator is added. Whatever
            // szRajouteAntiBarre makes of "", both sides get the same result, so two blank roots
            // compare equal and count as server unless the offline flag is set.
            string travail2 = CopyLibrary.szRajouteAntiBarre(CopyLibrary.szNullVide(this.GetPathCoalaRacineFrm()));
            bool bIsRacineExeOnCoalaClient;
            // Offline is tested first, so an exe under local\bin still counts as a client when
            // PosteEnModeDeconnecte is set.
            if (this.DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
            {
                bIsRacineExeOnCoalaClient = true;
            }
            else if (travail.ToLower().Contains("local\\bin"))
            {
                // The test runs on the lower-cased exe root, so "C:\Coala\LOCAL\BIN" also counts
                // as server. The install root is not consulted in this branch.
                bIsRacineExeOnCoalaClient = false;
            }
            else if (travail.ToLower() == travail2.ToLower())
            {
                // Example: exe root "c:\coala" and install root "C:\Coala\" both become
                // "c:\coala\" here, so the program counts as running from the server tree.
                bIsRacineExeOnCoalaClient = false;
            }
            else
            {
                // Example: exe root "D:\Poste" with install root "\\srv\Coala" counts as a client
                // copy. A blank install root with a non-blank exe root outside local\bin also
                // lands here.
                bIsRacineExeOnCoalaClient = true;
            }
            return bIsRacineExeOnCoalaClient;
        }

        /// <summary>
        /// Unlike szRenvCalculeNameIniCoalaExe, this takes NameIniCoalaExeFrm as it is, without
        /// checking that the file exists. Server setups always use "Coala.Ini".
        /// </summary>
        public string szNameIniCoalaClient()
        {
            string nameIni;
            if (this.GetIsRacineExeOnCoalaClient())
            {
                // Example: on a client copy, NameIniCoalaExeFrm "Poste1.ini" gives "Poste1.ini",
                // and a blank setting gives "Coala.Ini". No ".ini" is appended, unlike
                // szRenvCalculeNameIniCoalaClient.
                if (CopyLibrary.LenNullVide(this.DatasCopyFilesOdbcVALBEDOR.NameIniCoalaExeFrm) > 0)
                {
                    nameIni = this.DatasCopyFilesOdbcVALBEDOR.NameIniCoalaExeFrm;
                }
                else
                {
                    // The fallback name is the same "Coala.Ini" used for local\bin, but it is
                    // opened in the exe root, so it is a different file whenever the two folders
                    // differ.
                    nameIni = "Coala.Ini";
                }
            }
            else
            {
                nameIni = "Coala.Ini";
            }
            return nameIni;
        }

        /// <summary>
        /// This reads from the exe root, not local\bin, and the file name depends on the client
        /// test. The same section and entry can therefore give a different value from
        /// szGetStringValueOnLocalBinCoalaIni.
        /// </summary>
        public string szGetStringValueOnCoalaClientCoalaIni(string szSectionArg, string szEntreeArg)
        {
            string szPathIni = this.szPathCoalaIniCoalaClient();

            // szNameIniCoalaClient runs GetIsRacineExeOnCoalaClient on every read, so a change to
            // the offline flag between calls switches which file is read.
            return CopyLibrary.szTrimData(szLitInit(szSectionArg, szEntreeArg, this.szNameIniCoalaClient(), szPathIni));
        }

        /// <summary>
        /// Example: root "C:\Coala" gives "C:\Coala\bin\odbc". There is no trailing separator,
        /// unlike the results of the szRenvPathFor... methods.
        /// </summary>
        public string szPathBinOdbc()
        {
            string szRetPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szRetPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szRetPath += "bin\\odbc";
            }
            else
            {
                szRetPath = "";
            }
            return szRetPath;
        }

        /// <summary>
        /// PathCoalaRacineCoalaPortable wins when it is set. Otherwise the result is "&lt;exe
        /// root&gt;\Portable\". A blank exe root becomes "\Portable\" if szRajouteAntiBarre adds a
        /// separator to an empty string.
        /// </summary>
        public string szRenvPathRacinePortable()
        {
            string szPathModeDeconnecte;
            string szPathPortable;
            // This is read before the branch but used only when no portable root is configured.
            string szTravail = CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaExeFrm);
            if (CopyLibrary.LenNullVide(this.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaPortable) > 0)
            {
                szPathModeDeconnecte = CopyLibrary.szRajouteAntiBarre(this.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaPortable);
            }
            else
            {
                szPathModeDeconnecte = "";
            }
            // szPathModeDeconnecte is either "" or the portable root after szRajouteAntiBarre, so
            // this branch is taken exactly when PathCoalaRacineCoalaPortable is non-blank. The
            // second szRajouteAntiBarre then meets a path that has already been through it once.
            if (CopyLibrary.szNullVide(szPathModeDeconnecte) != "")
            {
                szPathPortable = CopyLibrary.szRajouteAntiBarre(szPathModeDeconnecte);
            }
            else
            {
                // Example: exe root "D:\App" with no portable root gives "D:\App\Portable\".
                szPathPortable = CopyLibrary.szRajouteAntiBarre(szTravail) + "Portable\\";
            }
            return szPathPortable;
        }

        /// <summary>
        /// Uses the same decision order as GetIsRacineExeOnCoalaClient, so both methods must change
        /// together. Offline goes to the portable root; server setups go to the root; other client
        /// setups go to "&lt;exe root&gt;\Portable\". Example: exe root "D:\App" with "bin" gives
        /// "D:\App\Portable\bin\".
        /// </summary>
        public string szRenvPathForPortableOrServeurExe(string szEndOfPathArg)
        {
            string szFichierAncienne;
            string szTravail3;
            string szTravail4;
            // The end of the path always gets a trailing backslash, so every result here ends with
            // "\".
            string szTravail = CopyLibrary.szRajouteAntiBarre(szEndOfPathArg);
            // The raw exe root, with null turned into "". The local\bin test uses it as is, while
            // the equality test adds a separator to both sides first. This mirrors
            // GetIsRacineExeOnCoalaClient.
            szTravail4 = CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaExeFrm);
            szTravail3 = CopyLibrary.szNullVide(this.GetPathCoalaRacineFrm());
            if (this.DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
            {
                // Example: portable root "E:\Port" and end "bin" give "E:\Port\bin\". Without a
                // portable root, szRenvPathRacinePortable falls back to the exe root's Portable
                // folder.
                szFichierAncienne = CopyLibrary.szRajouteAntiBarre(this.szRenvPathRacinePortable()) + szTravail;
            }
            else if (szTravail4.ToLower().Contains("local\\bin"))
            {
                // An exe inside local\bin resolves under the install root, not the exe root.
                // Example: install root "C:\Coala" and end "bin\DotNet" give
                // "C:\Coala\bin\DotNet\".
                szFichierAncienne = CopyLibrary.szRajouteAntiBarre(szTravail3) + szTravail;
            }
            else if (CopyLibrary.szRajouteAntiBarre(szTravail4).ToLower() == CopyLibrary.szRajouteAntiBarre(szTravail3).ToLower())
            {
                // Both roots name the same folder here once normalised. The install root is the
                // one used, so its spelling and case appear in the result.
                szFichierAncienne = CopyLibrary.szRajouteAntiBarre(szTravail3) + szTravail;
            }
            else
            {
                // The exe root is used directly, and its Portable subfolder sits between it and
                // the requested end. A blank install root with a non-blank exe root also reaches
                // this branch.
                szFichierAncienne = CopyLibrary.szRajouteAntiBarre(szTravail4) + "Portable\\" + szTravail;
            }
            return szFichierAncienne;
        }
        
        /// <summary>
        /// Example: for a server setup with root "C:\Coala", this gives
        /// "C:\Coala\local\modeles\zoneslibres\ZonesLibres.txt", assuming szRajouteAntiBarre adds a
        /// separator only when one is missing.
        /// </summary>
        public string szRenvPathFileNameZonesLibresTxt()
        {
            // The file name is added only when the folder path is not empty.
            string szTravail = this.szRenvPathForPortableOrServeurExe("local\\modeles\\zoneslibres\\");
            if (CopyLibrary.szNullVide(szTravail) != "")
            {
                szTravail = CopyLibrary.szRajouteAntiBarre(szTravail) + "ZonesLibres.txt";
            }
            return szTravail;
        }

        /// <summary>
        /// Portable-aware counterpart of szPathBinServicesWeb. The result ends with a separator,
        /// and on a client copy it points to the exe root's Portable folder.
        /// </summary>
        public string szRenvPathForBinServicesWebExe()
        {
            return this.szRenvPathForPortableOrServeurExe("bin\\servicesweb");
        }

        /// <summary>
        /// Portable-aware counterpart of szPathBin. Example: client exe root "D:\App" gives
        /// "D:\App\Portable\bin\".
        /// </summary>
        public string szRenvPathForBinExe()
        {
            return this.szRenvPathForPortableOrServeurExe("bin");
        }

        /// <summary>
        /// Capitalised "DotNet" here, against "dotnet" in szPathBinDotNet. Any comparison between
        /// the two results must ignore case.
        /// </summary>
        public string szRenvPathForBinDotNetExe()
        {
            return this.szRenvPathForPortableOrServeurExe("bin\\DotNet");
        }

        /// <summary>
        /// Also the base for the x86 and x64 variants below, so changing this end changes all
        /// three.
        /// </summary>
        public string szRenvPathForBinOdbcGI2Exe()
        {
            return this.szRenvPathForPortableOrServeurExe("bin\\Odbc\\VALBEDOR");
        }

        /// <summary>
        /// For a server setup with root "C:\Coala", this gives
        /// "C:\Coala\bin\DotNet\ReportVALBEDOR\".
        /// </summary>
        public string szRenvPathForBinDotNetReportGI2Exe()
        {
            return this.szRenvPathForPortableOrServeurExe("bin\\DotNet\\ReportVALBEDOR");
        }

        /// <summary>
        /// Also the parent of the msi folder that szRenvPathForBinDotNetFacturXMsi returns, since
        /// both use the same end with "\msi" added there.
        /// </summary>
        public string szRenvPathForBinDotNetFacturXExe()
        {
            return this.szRenvPathForPortableOrServeurExe("bin\\DotNet\\Factur-X");
        }

        public string GetEndOfPathModelisateurExterne(string pathFileNameExeOrigArg)
        {
            // Keeps only the name of the folder that holds the given executable. Example:
            // "C:\a\Mod1\x.exe" gives "bin\Odbc\VALBEDOR\ModExtNumFact02\Mod1". Path.GetDirectoryName
            // returns null for a root path, and DirectoryInfo then throws.
            string dirName = new DirectoryInfo(Path.GetDirectoryName(pathFileNameExeOrigArg)).Name;
            // Path.Combine inserts the separator between the fixed prefix and the folder name. The
            // result is relative, and szRenvPathForPortableOrServeurExe gives it its root.
            return Path.Combine("bin\\Odbc\\VALBEDOR\\ModExtNumFact02", dirName);
        }
        
        /// <summary>
        /// Example: for a server setup with root "C:\Coala", the executable "C:\a\Mod1\x.exe" maps
        /// to "C:\Coala\bin\Odbc\VALBEDOR\ModExtNumFact02\Mod1\". Only the executable's parent
        /// folder name carries over.
        /// </summary>
        public string szRenvPathForModelisateurExterne(string pathFileNameExeOrigArg)
        {
            return this.szRenvPathForPortableOrServeurExe(GetEndOfPathModelisateurExterne(pathFileNameExeOrigArg));
        }

        /// <summary>
        /// The result ends with "Factur-X\msi\" and follows the same portable or server choice as
        /// the other szRenvPathFor... methods.
        /// </summary>
        public string szRenvPathForBinDotNetFacturXMsi()
        {
            return this.szRenvPathForPortableOrServeurExe("bin\\DotNet\\Factur-X\\msi");
        }

        public string szRenvPathForBinOdbcGI2x86Exe()
        {
            string szReturnPath;
            // Adds x86 under the portable-aware VALBEDOR folder and ends with a separator.
            // szPathBinOdbcGI2x86 instead always uses the install root and ends without one.
            szReturnPath = CopyLibrary.szRajouteAntiBarre(this.szRenvPathForBinOdbcGI2Exe()) + "x86\\";
            return szReturnPath;
        }

        public string szRenvPathForBinOdbcGI2x64Exe()
        {
            string szReturnPath;
            // Same construction as the x86 variant, with the x64 subfolder.
            szReturnPath = CopyLibrary.szRajouteAntiBarre(this.szRenvPathForBinOdbcGI2Exe()) + "x64\\";
            return szReturnPath;
        }

        /// <summary>
        /// Shared templates under global. szPathLocalModelesCommun builds the matching local
        /// folder. Example: "C:\Coala" gives "C:\Coala\global\modeles\commun".
        /// </summary>
        public string szPathGlobalModelesCommun()
        {
            string szPathModelesCommun;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPathModelesCommun = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPathModelesCommun += "global\\modeles\\commun";
            }
            else
            {
                szPathModelesCommun = "";
            }
            return szPathModelesCommun;
        }

        /// <summary>
        /// Global invoice templates. szPathLocalModelesGi2Factures gives the local folder with the
        /// same tail.
        /// </summary>
        public string szPathGlobalModelesGi2Factures()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "global\\modeles\\valbedor\\factures";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Images sit under local, not global, unlike the invoice and XML description templates
        /// built next to it.
        /// </summary>
        public string szPathLocalModelesGi2Images()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\modeles\\valbedor\\images";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Example: root "C:\Coala" gives "C:\Coala\global\modeles\valbedor\FacturesDescrXml", with
        /// no separator appended.
        /// </summary>
        public string szPathGlobalModelesGi2FacturesDescrXml()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "global\\modeles\\valbedor\\FacturesDescrXml";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Local counterpart of the folder that szPathGlobalPrintWordLettmiss builds under global.
        /// </summary>
        public string szPathLocalPrintWordLettmiss()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\print\\word\\lettmiss";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }
        /// <summary>
        /// Local counterpart of szPathGlobalPrintWordPrlvtSepa. Only the local or global segment
        /// differs between the two.
        /// </summary>
        public string szPathLocalPrintWordPrlvtSepa()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\print\\word\\PrlvtSepa";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Local counterpart of szPathGlobalModelesGi2Factures.
        /// </summary>
        public string szPathLocalModelesGi2Factures()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\modeles\\valbedor\\factures";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Local counterpart of szPathGlobalModelesCommun.
        /// </summary>
        public string szPathLocalModelesCommun()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\modeles\\commun";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Parent of the data, temporaire, temps_coll and other local\bases folders below. Those
        /// methods rebuild their paths from the root instead of calling this one, so changing this
        /// tail does not move them.
        /// </summary>
        public string szPathLocalBases()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\bases";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Example: root "C:\Coala" gives "C:\Coala\local\bases\data".
        /// </summary>
        public string szPathLocalBasesData()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\bases\\data";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Uses the configured temp folder, or else the user temp path, and always appends a "VALBEDOR"
        /// subfolder.
        /// </summary>
        public string szRenvPathTemporaireGI2OnPosteLocal()
        {
            string szTravail;
            if (CopyLibrary.LenNullVide(this.DatasCopyFilesOdbcVALBEDOR.RepertoireTempCoalaFrm) > 0)
            {
                szTravail = this.DatasCopyFilesOdbcVALBEDOR.RepertoireTempCoalaFrm;
            }
            else
            {
                // Path.GetTempPath returns a path that already ends with a separator. It is used
                // only when RepertoireTempCoalaFrm is blank.
                szTravail = Path.GetTempPath();
            }
            // Example: with no configured temp folder and a temp path of "C:\Temp\", this gives
            // "C:\Temp\VALBEDOR", with no trailing separator. The folder is not created here.
            return CopyLibrary.szRajouteAntiBarre(szTravail) + "VALBEDOR";
        }

        /// <summary>
        /// Each call builds a new folder name from a fresh GUID with the dashes removed, so two
        /// calls never return the same path.
        /// </summary>
        public string szRenvPathTemporaireGuidOnPosteLocal()
        {
            string szTravail;
            if (CopyLibrary.LenNullVide(this.DatasCopyFilesOdbcVALBEDOR.RepertoireTempCoalaFrm) > 0)
            {
                szTravail = this.DatasCopyFilesOdbcVALBEDOR.RepertoireTempCoalaFrm;
            }
            else
            {
                szTravail = Path.GetTempPath();
            }
            // The boolean passed to szCreateGUID is forwarded as is, and only the dashes are
            // stripped here. As with the VALBEDOR variant, only the path string is produced and
            // nothing is created on disk.
            return CopyLibrary.szRajouteAntiBarre(szTravail) + CopyLibrary.szEnleverTiretsInGUID(CopyLibrary.szCreateGUID(true));
        }

        /// <summary>
        /// Base for the ImprFact, Xml, Cpy, LockCol, LockDos, LockProf, LockMgoToSql and FactureX
        /// folders below, each of which adds its own name after a separator.
        /// </summary>
        public string szPathLocalBasesTemporaryFiles()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\bases\\temporaire";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// These subfolders are built even when the root is blank; then they become relative names
        /// such as "ImprFact", assuming szRajouteAntiBarre leaves "" unchanged.
        /// </summary>
        public string szPathLocalBasesTemporaryFilesImprFact()
        {
            string szPath = CopyLibrary.szRajouteAntiBarre(this.szPathLocalBasesTemporaryFiles()) + "ImprFact";
            return szPath;
        }

        public string szPathLocalBasesTemporaryFilesXml()
        {
            // Example: root "C:\Coala" gives "C:\Coala\local\bases\temporaire\Xml".
            string szPath = CopyLibrary.szRajouteAntiBarre(this.szPathLocalBasesTemporaryFiles()) + "Xml";
            return szPath;
        }

        public string szPathLocalBasesTemporaryFilesCpy()
        {
            // Same construction as ImprFact and Xml; only the final name "Cpy" differs.
            string szPath = CopyLibrary.szRajouteAntiBarre(this.szPathLocalBasesTemporaryFiles()) + "Cpy";
            return szPath;
        }

        public string szPathLocalBasesTemporaryFilesLockCol()
        {
            // LockCol, LockDos and LockProf differ only in the final folder name, so each folder
            // is its own directory under temporaire.
            string szPath = CopyLibrary.szRajouteAntiBarre(this.szPathLocalBasesTemporaryFiles()) + "LockCol";
            return szPath;
        }

        public string szPathLocalBasesTemporaryFilesLockDos()
        {
            string szPath = CopyLibrary.szRajouteAntiBarre(this.szPathLocalBasesTemporaryFiles()) + "LockDos";
            return szPath;
        }

        public string szPathLocalBasesTemporaryFilesLockProf()
        {
            string szPath = CopyLibrary.szRajouteAntiBarre(this.szPathLocalBasesTemporaryFiles()) + "LockProf";
            return szPath;
        }

        public string szPathLocalBasesTemporaryFilesLockMgoToSql()
        {
            // Example: root "C:\Coala" gives "C:\Coala\local\bases\temporaire\LockMgoToSql".
            string szPath = CopyLibrary.szRajouteAntiBarre(this.szPathLocalBasesTemporaryFiles()) + "LockMgoToSql";
            return szPath;
        }

        public string szPathLocalBasesTemporaryFilesFactureX()
        {
            // Capitalised "FactureX" here, while the Factur-X binaries live under
            // "bin\DotNet\Factur-X". These are two unrelated folders.
            string szPath = CopyLibrary.szRajouteAntiBarre(this.szPathLocalBasesTemporaryFiles()) + "FactureX";
            return szPath;
        }

        /// <summary>
        /// Parent of the per-collaborator folders built by the three methods that follow.
        /// </summary>
        public string szPathLocalBasesTempsColl()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\bases\\temps_coll";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// A null collaborator code becomes "", giving "...\temps_coll\\ChgtMission" with a doubled
        /// separator.
        /// </summary>
        public string szPathLocalBasesTempsCollCodeCollaboChgtMission(string szCodeCollaboArg)
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                // Example: code "AB" and root "C:\Coala" give
                // "C:\Coala\local\bases\temps_coll\AB\ChgtMission". The root is tested here and
                // again inside szPathLocalBasesTempsColl, and both tests read the same setting.
                szPath = CopyLibrary.szRajouteAntiBarre(this.szPathLocalBasesTempsColl()) + CopyLibrary.szNullVide(szCodeCollaboArg) + "\\ChgtMission";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        public string szPathLocalBasesTempsCollCodeCollaboAr(string szCodeCollaboArg)
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                // Example: code "AB" gives "...\temps_coll\AB\ar". The code is inserted as given,
                // with no trimming or case change.
                szPath = CopyLibrary.szRajouteAntiBarre(this.szPathLocalBasesTempsColl()) + CopyLibrary.szNullVide(szCodeCollaboArg) + "\\ar";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        public string szPathLocalBasesTempsCollCodeCollabo(string szCodeCollaboArg)
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                // With no suffix, this is the collaborator's own folder, the parent of the ar and
                // ChgtMission folders built above.
                szPath = CopyLibrary.szRajouteAntiBarre(this.szPathLocalBasesTempsColl()) + CopyLibrary.szNullVide(szCodeCollaboArg);
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Sits directly under local\bases, next to temps, temps_site and temps_coll.
        /// </summary>
        public string szPathLocalBasesSauveTemps()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\bases\\SauveTemps";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Example: root "C:\Coala" gives "C:\Coala\local\bases\temps_site".
        /// </summary>
        public string szPathLocalBasesTempsSite()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\bases\\temps_site";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// A sibling of temps_coll and temps_site, not their parent: each of the three is a
        /// separate folder under local\bases.
        /// </summary>
        public string szPathLocalBasesTemps()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\bases\\temps";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Example: root "C:\Coala" gives "C:\Coala\local\bases\SaisieTP".
        /// </summary>
        public string szPathLocalBasesSaisieTP()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\bases\\SaisieTP";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Local folder, not the root-level "users" folder that szPathUsers returns.
        /// </summary>
        public string szPathLocalContacts()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\Contacts";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Capitalised "Users" under local, distinct from the lower-case root-level folder of
        /// szPathUsers.
        /// </summary>
        public string szPathLocalUsers()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\Users";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Parent of the BasesSqlServer folder built by the next method, which rebuilds the whole
        /// path from the root.
        /// </summary>
        public string szPathGlobalBases2000()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "global\\bases\\2000";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Example: root "C:\Coala" gives "C:\Coala\global\bases\2000\BasesSqlServer".
        /// </summary>
        public string szPathGlobalBases2000BasesSqlServer()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "global\\bases\\2000\\BasesSqlServer";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// The older of the two gs folders. szPathBinGsNewBin points one level deeper, at
        /// "gsnew\bin".
        /// </summary>
        public string szPathBinGs()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\gs";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Example: root "C:\Coala" gives "C:\Coala\bin\gsnew\bin".
        /// </summary>
        public string szPathBinGsNewBin()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\gsnew\\bin";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Lower-case counterpart of the VALBEDOR folder built by szRenvPathForBinOdbcGI2Exe. This
        /// one always uses the install root and has no trailing separator.
        /// </summary>
        public string szPathBinOdbcVALBEDOR()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\odbc\\valbedor";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Path.Combine joins the root with a relative tail, so the result equals plain
        /// concatenation once the root ends with a separator. Example: "C:\Coala" gives
        /// "C:\Coala\bin\Odbc\VALBEDOR\x86".
        /// </summary>
        public string szPathBinOdbcGI2x86()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = System.IO.Path.Combine(CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm()), "bin\\Odbc\\VALBEDOR\\x86");
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Install-root bin folder, with no portable or client choice. szRenvPathForBinExe is the
        /// variant that makes that choice.
        /// </summary>
        public string szPathBin()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Root-level "users", separate from local\Users.
        /// </summary>
        public string szPathUsers()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "users";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Example: root "C:\Coala" gives "C:\Coala\bin\servicesweb", with no trailing separator,
        /// unlike szRenvPathForBinServicesWebExe.
        /// </summary>
        public string szPathBinServicesWeb()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\servicesweb";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Example: root "C:\Coala" gives "C:\Coala\bin\EspaceExpert\Assembly".
        /// </summary>
        public string szPathBinEspaceExpertAssembly()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\EspaceExpert\\Assembly";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Lower-case "dotnet". The same folder on disk as szRenvPathForBinDotNetExe only for a
        /// server setup, and only if paths are compared without regard to case.
        /// </summary>
        public string szPathBinDotNet()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\dotnet";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// A sibling of the SQL Server Express edition folders below, all directly under bin\odbc
        /// or bin\Odbc.
        /// </summary>
        public string szPathBinOdbcSqlExpressFr()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\odbc\\SqlExpressFr";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Each SQL Server Express edition has its own folder under bin\Odbc, and these methods
        /// differ only in the final name.
        /// </summary>
        public string szPathBinOdbcSQLServer2008Express()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\Odbc\\SQLServer2008Express";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Example: root "C:\Coala" gives "C:\Coala\bin\Odbc\SQLServer2008R2Express".
        /// </summary>
        public string szPathBinOdbcSQLServer2008R2Express()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\Odbc\\SQLServer2008R2Express";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Same construction as the other editions, with "SQLServer2014Express".
        /// </summary>
        public string szPathBinOdbcSQLServer2014Express()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\Odbc\\SQLServer2014Express";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Same construction as the other editions, with "SQLServer2016Express".
        /// </summary>
        public string szPathBinOdbcSQLServer2016Express()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\Odbc\\SQLServer2016Express";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Same construction as the other editions, with "SQLServer2017Express".
        /// </summary>
        public string szPathBinOdbcSQLServer2017Express()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\Odbc\\SQLServer2017Express";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Same construction as the other editions, with "SQLServer2019Express".
        /// </summary>
        public string szPathBinOdbcSQLServer2019Express()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\Odbc\\SQLServer2019Express";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Same construction as the other editions, with "SQLServer2022Express".
        /// </summary>
        public string szPathBinOdbcSQLServer2022Express()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\Odbc\\SQLServer2022Express";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Same construction as the other editions, with "SQLServer2012Express".
        /// </summary>
        public string szPathBinOdbcSQLServer2012Express()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\Odbc\\SQLServer2012Express";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Example: root "C:\Coala" gives "C:\Coala\bin\Images".
        /// </summary>
        public string szPathBinImages()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "bin\\Images";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Sits directly under local\bases, not inside a collaborator folder like the ChgtMission
        /// path of szPathLocalBasesTempsCollCodeCollaboChgtMission.
        /// </summary>
        public string szPathLocalBasesChgtMission()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\bases\\ChgtMission";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// The majgi folder holds both this one and the Collabos folder of the next method.
        /// </summary>
        public string szPathLocalBasesMajGIDossiers()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\bases\\majgi\\dossiers";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Example: root "C:\Coala" gives "C:\Coala\local\bases\majgi\Collabos".
        /// </summary>
        public string szPathLocalBasesMajGICollabos()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "local\\bases\\majgi\\Collabos";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Despite "Local" in the name, this builds a folder under global.
        /// </summary>
        public string szPathLocalGlobalPrintCrystalReportsGestion2()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "global\\print\\CrystalReports\\Gestion2";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Also under global despite the name. Example: root "C:\Coala" gives
        /// "C:\Coala\global\print\ps".
        /// </summary>
        public string szPathLocalGlobalPrintPS()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "global\\print\\ps";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Global counterpart of szPathLocalPrintWordLettmiss.
        /// </summary>
        public string szPathGlobalPrintWordLettmiss()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "global\\print\\word\\lettmiss";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Global counterpart of szPathLocalPrintWordPrlvtSepa.
        /// </summary>
        public string szPathGlobalPrintWordPrlvtSepa()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "global\\print\\word\\PrlvtSepa";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Only a global compta folder is built here; no local counterpart appears among these
        /// methods.
        /// </summary>
        public string szPathGlobalPrintWordCompta()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "global\\print\\word\\compta";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// Directly under the install root, not under local or global.
        /// </summary>
        public string szPathArchives()
        {
            string szPath;
            if (CopyLibrary.LenNullVide(this.GetPathCoalaRacineFrm()) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(this.GetPathCoalaRacineFrm());
                szPath += "Archives";
            }
            else
            {
                szPath = "";
            }
            return szPath;
        }

        /// <summary>
        /// The name comes from szNameIniCoalaClient, so unlike szRenvCalculeNameIniCoalaExe no
        /// existence check is made. Example: client exe root "D:\App" with NameIniCoalaExeFrm
        /// "Poste1.ini" gives "D:\App\Poste1.ini".
        /// </summary>
        public string szPathFileNameCoalaIniCoalaClient()
        {
            string szPath = szPathCoalaIniCoalaClient();
            if (CopyLibrary.LenNullVide(szPath) > 0)
            {
                szPath = CopyLibrary.szRajouteAntiBarre(szPath) + szNameIniCoalaClient();
            }
            else
            {
                szPath = "";
            }

            return szPath;
        }
        /// <summary>
        /// Only an exact "1" after trimming counts as true. "true", "yes" or " 1 " trimmed to "1"
        /// behave differently: only the last one is true.
        /// </summary>
        public bool bGetBooleanValueOnLocalBinCoalaIni(string szSectionArg, string szEntreeArg)
        {
            // A missing file, a missing entry and a read error all turn into "" in szLitInit and
            // so give false.
            string szPathIni = szPathCoalaIniLocalBin();
            if (CopyLibrary.szTrimData(szLitInit(szSectionArg, szEntreeArg, "Coala.Ini", szPathIni)) == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns false when the write throws. The error is logged without a dialog, unlike reads,
        /// so callers must check the result.
        /// </summary>
        public bool bEcrireInFileIni(string szSectionArg, string szEntreeArg, string szValeurArg, string szNameFileIniArg, string szPathIniArg)
        {
            // Starts true and only the catch clears it. Success therefore means no exception was
            // thrown, not that the value was read back.
            bool bValRenv = true;
            string szTypeObjetEcrit = string.Empty;
            try
            {
                // Built inside the try so the catch can log it. If the join itself throws,
                // szTypeObjetEcrit is still "" and the log line starts with "/".
                szTypeObjetEcrit = CopyLibrary.szRajouteAntiBarre(szPathIniArg) + szNameFileIniArg;
                IniFileCore ini = new IniFileCore(szTypeObjetEcrit);
                ini.IniWriteValue(szSectionArg, szEntreeArg, szValeurArg);
            }
            catch (Exception ex)
            {
                // The log text holds the full path, section, entry and value to identify the
                // failed write.
                string messageArg = szTypeObjetEcrit + "/" + szSectionArg + "/" + szEntreeArg + "/" + szValeurArg;
                CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bEcrireInFileIni",
                    messageArg, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);

                bValRenv = false;
            }
            return bValRenv;
        }
        /// <summary>
        /// Stored as "1"/"0", the only form bGetBooleanValueOnLocalBinCoalaIni reads back as true
        /// or false.
        /// </summary>
        public bool bSetBooleanValueOnLocalBinCoalaIni(string szSectionArg, string szEntreeArg, bool bValueArg, bool bWriteErreurLogArg)
        {
            // Same folder and file that bGetBooleanValueOnLocalBinCoalaIni reads, so a value
            // written here is what that reader sees.
            string szPathIni = szPathCoalaIniLocalBin();
            string szValue;
            if (bValueArg)
            {
                szValue = "1";
            }
            else
            {
                szValue = "0";
            }
            bool bRet = this.bEcrireInFileIni(szSectionArg, szEntreeArg, szValue, "Coala.Ini", szPathIni);
            if (bRet)
            {
                // The success log is optional and goes to the same error log file at Information
                // level. Failures are logged by bEcrireInFileIni whatever this flag says.
                if (bWriteErreurLogArg)
                {
                    string messageArg1 = "Ecriture dans " + CopyLibrary.szRajouteAntiBarre(szPathIni) + "Coala.Ini";
                    string messageArg2 = szSectionArg + "/" + szEntreeArg + "/" + szValue;
                    CopyLibraries.logErreur(messageArg1, messageArg2, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Same exact-"1" test as bGetBooleanValueOnLocalBinCoalaIni("GI",
        /// "GERERTEMPSCOLLABOSTOUTESENTITES"), written out inline.
        /// </summary>
        public bool bGestionTempsWithCollabosToutesEntites()
        {
            string szPathIni = szPathCoalaIniLocalBin();
            if (CopyLibrary.szTrimData(szLitInit("GI", "GERERTEMPSCOLLABOSTOUTESENTITES", "Coala.Ini", szPathIni)) == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Any non-empty Http/IP entry in the client INI makes this true; the value is not checked.
        /// </summary>
        public bool bEstClientStad2()
        {
            // Reads the client INI in the exe root, with its name from szNameIniCoalaClient, not
            // local\bin\Coala.Ini.
            string szPathIni = szPathCoalaIniCoalaClient();
            if (CopyLibrary.szTrimData(szLitInit("Http", "IP", this.szNameIniCoalaClient(), szPathIni)).Length > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public string szRechServeurServicesWeb()
        {
            string szPathIniLocalBin = szPathCoalaIniLocalBin();

            // Reads servicesWeb.ini, not Coala.Ini, from the same local\bin folder. There is no
            // default, so a missing entry gives "".
            return CopyLibrary.szTrimData(szLitInit("services_web", "serveur_authentification", "servicesWeb.ini", szPathIniLocalBin));
        }

        public bool bServicesWebActivesOnCoala()
        {
            string szPathIniLocalBin, szTravail;
            bool bRetVal = false;

            szPathIniLocalBin = szPathCoalaIniLocalBin();

            szTravail = CopyLibrary.szTrimData(szLitInit("services_web", "activation", "Coala.Ini", szPathIniLocalBin));
            // Only exactly "1" enables this. "true", "yes" and "2" all leave it false.
            if (CopyLibrary.szNullVide(szTravail) == "1")
            {
                bRetVal = true;
            }

            return bRetVal;
        }

        /// <summary>
        /// The result is wrapped in quotes so a path with spaces works in a batch command line. A
        /// blank root gives a "bin\7za.exe" relative to the current directory.
        /// </summary>
        public string szRenvPathFileName7zaExe()
        {
            // A blank root gives "" after szNullVide. The next line then adds the bin path to
            // whatever szRajouteAntiBarre makes of that.
            string szTravail = CopyLibrary.szRajouteAntiBarre(CopyLibrary.szNullVide(this.GetPathCoalaRacineFrm()));
            // Example: root "C:\Program Files\Coala" gives "C:\Program Files\Coala\bin\7za.exe"
            // wrapped in quotes, so the space survives on a batch command line.
            return CopyLibrary.szRenvCommandeBatExeWithGuillemets(CopyLibrary.szRajouteAntiBarre(szTravail) + "bin\\7za.exe");
        }

        public string szRenvPathFileNameX86DotNetExe()
        {
            // Always under the x86 Program Files folder, whatever the process bitness. The file's
            // existence is not checked.
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "dotnet", "dotnet.exe");
        }

        /// <summary>
        /// In a 32-bit process, both folder lookups give "Program Files (x86)". %ProgramW6432% then
        /// gives the 64-bit Program Files folder, so the 64-bit dotnet.exe is found. On 32-bit
        /// Windows that variable is not defined and stays as literal text.
        /// </summary>
        public string szRenvPathFileNameDotNetExe()
        {
            // In a 64-bit process on 64-bit Windows the two folders differ, so ProgramFiles is
            // used as is and the environment variable is never read.
            string pathRacineDotNetExe = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            string pathLocalMachine = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            if (pathRacineDotNetExe == pathLocalMachine)
            {
                pathLocalMachine = Environment.ExpandEnvironmentVariables("%ProgramW6432%");
            }
            // Example: a 64-bit process on a default install gives "C:\Program
            // Files\dotnet\dotnet.exe". The file is not checked for existence.
            return System.IO.Path.Combine(pathLocalMachine, "dotnet", "dotnet.exe");
        }

        /// <summary>
        /// PRODMODIF gives 1 only when it is exactly "1"; every other value, and a failed read,
        /// gives 0.
        /// </summary>
        public int iRenvMajProdModif()
        {
            string szPathIni = szPathCoalaIniLocalBin();
            int iMajProdModif;
            // Same exact-"1" rule as the boolean readers, returned as an int instead of a bool.
            if (CopyLibrary.szTrimData(szLitInit("GI", "PRODMODIF", "Coala.Ini", szPathIni)) == "1")
            {
                iMajProdModif = 1;
            }
            else
            {
                iMajProdModif = 0;
            }
            return iMajProdModif;
        }

        /// <summary>
        /// CODE_DEVISE defaults to "EUR", CODE_PAYS to "FR", PRECISIONMONNAIE to "2" and
        /// LIBELLE_DEVISE to "Euro" when the entry is blank or missing.
        /// </summary>
        public string GetCurrencyCodeFromCoalaIni()
        {
            string szPathCoalaIni = this.szPathCoalaIniLocalBin();
            // Trimmed before the blank test, so "  " also falls back to "EUR". Case is kept, so
            // the XPF, XOF and XAF tests in the currency helpers match only upper-case entries.
            string szDeviseCodeRead = CopyLibrary.szTrimData(this.szLitInit("Configuration", "CODE_DEVISE", "Coala.Ini", szPathCoalaIni));
            if (CopyLibrary.LenNullVide(CopyLibrary.szNullVide(szDeviseCodeRead)) == 0)
            {
                szDeviseCodeRead = "EUR";
            }
            return szDeviseCodeRead;
        }

        public string szRenvCoalaIniCodePaysFacturation()
        {
            string szPathCoalaIni = this.szPathCoalaIniLocalBin();
            // The "FR" fallback feeds the decimal tests and the country lists at the end of the
            // class, so a missing CODE_PAYS behaves like "FR" in all of them.
            string szCodePays = CopyLibrary.szTrimData(this.szLitInit("Configuration", "CODE_PAYS", "Coala.Ini", szPathCoalaIni));
            if (CopyLibrary.LenNullVide(CopyLibrary.szNullVide(szCodePays)) == 0)
            {
                szCodePays = "FR";
            }
            return szCodePays;
        }

        public string szRenvCoalaIniPrecisionMonnaie()
        {
            string szPathCoalaIni = this.szPathCoalaIniLocalBin();
            // Returned as text. vlRenvCoalaIniPrecisionMonnaie parses it and checks its range.
            string szPrecisionMonnaie = CopyLibrary.szTrimData(this.szLitInit("Configuration", "PRECISIONMONNAIE", "Coala.Ini", szPathCoalaIni));
            if (CopyLibrary.LenNullVide(CopyLibrary.szNullVide(szPrecisionMonnaie)) == 0)
            {
                szPrecisionMonnaie = "2";
            }
            return szPrecisionMonnaie;
        }

        /// <summary>
        /// Returns the precision only when it parses as an integer from 0 to 3. Anything else gives
        /// null, so callers must handle null. Since the string reader defaults a blank entry to
        /// "2", a missing entry gives 2, not null.
        /// </summary>
        public int? vlRenvCoalaIniPrecisionMonnaie()
        {
            string szPrecisionMonnaie = this.szRenvCoalaIniPrecisionMonnaie();
            int? vlPrecisionMonnaie;
            if (CopyLibrary.szNullVide(szPrecisionMonnaie) != "")
            {
                // Example: "3" gives 3 and is kept, while "4" parses but is set to null below.
                // Text that vlRenvoieIntegerWithString cannot turn into a number comes back null
                // and skips the range check.
                vlPrecisionMonnaie = CopyLibrary.vlRenvoieIntegerWithString(szPrecisionMonnaie, false, true);
                if (!CopyLibrary.bTesteIsNull(vlPrecisionMonnaie))
                {
                    // Out-of-range values such as -1 or 4 become null instead of being clamped.
                    if (vlPrecisionMonnaie < 0 || vlPrecisionMonnaie > 3)
                    {
                        vlPrecisionMonnaie = null;
                    }
                }
            }
            else
            {
                vlPrecisionMonnaie = null;
            }
            return vlPrecisionMonnaie;
        }

        public string GetCurrencyLabelFromCoalaIni()
        {
            string szPathCoalaIni = this.szPathCoalaIniLocalBin();
            // Returned as trimmed text for reports. Only a blank value triggers "Euro"; other
            // text, whatever its case, is kept.
            string szLibelleDevise = CopyLibrary.szTrimData(this.szLitInit("Configuration", "LIBELLE_DEVISE", "Coala.Ini", szPathCoalaIni));
            if (CopyLibrary.LenNullVide(CopyLibrary.szNullVide(szLibelleDevise)) == 0)
            {
                szLibelleDevise = "Euro";
            }
            return szLibelleDevise;
        }

        /// <summary>
        /// Calcul le flag bCurrencyIsDecimalForCode, ou 'True' si le symbole monetaire est décimal 
        /// ou 'False' si le symbole monetaire n'est pas décimal 
        /// </summary>
        public bool bLectureCoalaIniForDecimaleAndMonnaie(string szCodePaysDefaultArg, ref string szCodePaysReferenceArg)
        {
            // A blank or null caller country falls back to CODE_PAYS from local\bin\Coala.Ini,
            // which itself defaults to "FR". The chosen code is handed back through the ref
            // argument so callers branch on the same country.
            if (CopyLibrary.szNullVide(szCodePaysDefaultArg) == "")
            {
                szCodePaysReferenceArg = this.szRenvCoalaIniCodePaysFacturation();
            }
            else
            {
                szCodePaysReferenceArg = szCodePaysDefaultArg;
            }

            bool bCurrencyIsDecimalForCode;
            // Read on every call, even for MA, FR and NC where the result never depends on it.
            string szWord = GetCurrencyCodeFromCoalaIni();

            // Country code wins over currency code: MA and NC count as decimal and FR as
            // non-decimal whatever CODE_DEVISE holds; the currency is checked only for other
            // countries. Comparisons are exact, so "fr" falls through to the currency tests.
            if (szCodePaysReferenceArg == "MA")
            {
                // Example: country "MA" with CODE_DEVISE "EUR" is still decimal, because the
                // country test comes before any currency test.
                bCurrencyIsDecimalForCode = true;
            }
            else if (szCodePaysReferenceArg == "FR")
            {
                bCurrencyIsDecimalForCode = false;
            }
            else if (szCodePaysReferenceArg == "NC")
            {
                bCurrencyIsDecimalForCode = true;
            }
            else if (szWord == "XPF")
            {
                // Example: country "PF" with CODE_DEVISE "XPF" is decimal; "PF" with "EUR" falls
                // through to false.
                bCurrencyIsDecimalForCode = true;
            }
            else if (szWord == "XOF")
            {
                // Example: country "SN" with CODE_DEVISE "XOF" is decimal.
                bCurrencyIsDecimalForCode = true;
            }
            else if (szWord == "XAF")
            {
                bCurrencyIsDecimalForCode = true;
            }
            else
            {
                // Any other pairing, including a lower-case "fr" country with "EUR", counts as
                // non-decimal.
                bCurrencyIsDecimalForCode = false;
            }
            return bCurrencyIsDecimalForCode;
        }

        /// <summary>
        /// The country argument is not used. A null precision gives 0 decimals, so a bad
        /// PRECISIONMONNAIE such as "5" rounds amounts to whole units.
        /// </summary>
        public int lRenvNbreDecimalesForMonnaieReadIni(string szCodePaysArg)
        {
            // Example: PRECISIONMONNAIE "3" gives 3, a blank entry gives 2 through the string
            // default, and "7" gives 0.
            int? vlPrecisionMonnaie = this.vlRenvCoalaIniPrecisionMonnaie();
            if (!CopyLibrary.bTesteIsNull(vlPrecisionMonnaie))
            {
                // The null case is handled above, so lNullZero only converts a value that is
                // present here.
                return CopyLibrary.lNullZero(vlPrecisionMonnaie);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Gives exactly the same result as lRenvNbreDecimalesForMonnaieReadIni; the country
        /// argument is passed on and also goes unused.
        /// </summary>
        public int lRenvNbreDecimalesForMonnaieTroisForPUReadIni(string szCodePaysArg)
        {
            return this.lRenvNbreDecimalesForMonnaieReadIni(szCodePaysArg);
        }

        /// <summary>
        /// The default applies when INI reading is off or the INI value is null. Example: (true, 2,
        /// 3) gives 2, (true, null, 3) gives 3, (false, 2, 0) gives 0.
        /// </summary>
        private int lRenvNbreDecimalesForMonnaieTauxKMUnPays(bool bLectureIniArg, int? vlNbreDecimalesIniArg, int lNbreDecimalesDefaultArg)
        {
            int iNbreDecimales = 0;
            if (bLectureIniArg)
            {
                if (!CopyLibrary.bTesteIsNull(vlNbreDecimalesIniArg))
                {
                    // Safe only because the branch above has already ruled out null.
                    iNbreDecimales = System.Convert.ToInt32(vlNbreDecimalesIniArg);
                }
                else
                {
                    iNbreDecimales = lNbreDecimalesDefaultArg;
                }
            }
            else
            {
                iNbreDecimales = lNbreDecimalesDefaultArg;
            }

            return iNbreDecimales;
        }

        public int lRenvNbreDecimalesForMonnaieTauxKMReadIni(string szCodePaysArg)
        {
            // Overwritten through the ref argument before it is read, so the initial "" never
            // reaches the country tests.
            string szCodePaysReference = "";
            int iNbreDecimales = 0;
            int? vlKmPrecisionMonnaie = null;

            // Must run first because it fills szCodePaysReference, which the country branches
            // below test. A non-decimal result leaves vlKmPrecisionMonnaie null, so each branch
            // then takes its hard-coded default.
            bool bCurrencyIsDecimalForCode = bLectureCoalaIniForDecimaleAndMonnaie(szCodePaysArg, ref szCodePaysReference);
            // The INI precision is read only for decimal currencies. For example FR is
            // non-decimal, so it always gets 3 even when PRECISIONMONNAIE says 2.
            if (bCurrencyIsDecimalForCode)
            {
                vlKmPrecisionMonnaie = vlRenvCoalaIniPrecisionMonnaie();
            }

            // This repeats the read that bLectureCoalaIniForDecimaleAndMonnaie just made. Both see
            // the same value unless the INI changes between the two calls.
            string szWord = GetCurrencyCodeFromCoalaIni();
            if (szCodePaysReference == "MA")
            {
                // MA is decimal, so a valid INI precision wins. Example: PRECISIONMONNAIE "2"
                // gives 2, and "7" becomes null and gives 3.
                iNbreDecimales = this.lRenvNbreDecimalesForMonnaieTauxKMUnPays(bCurrencyIsDecimalForCode, vlKmPrecisionMonnaie, 3);
            }
            else if (szCodePaysReference == "FR")
            {
                // FR is never decimal, so this branch always gives 3 whatever PRECISIONMONNAIE
                // holds.
                iNbreDecimales = this.lRenvNbreDecimalesForMonnaieTauxKMUnPays(bCurrencyIsDecimalForCode, vlKmPrecisionMonnaie, 3);
            }
            else if (szCodePaysReference == "NC")
            {
                // NC behaves like MA: a valid INI precision, otherwise 3.
                iNbreDecimales = this.lRenvNbreDecimalesForMonnaieTauxKMUnPays(bCurrencyIsDecimalForCode, vlKmPrecisionMonnaie, 3);
            }
            else if (szWord == "XPF")
            {
                // Reached only for countries other than MA, FR and NC. Such a country with XPF is
                // decimal, so the INI precision applies, and 0 is used only when it is invalid.
                iNbreDecimales = lRenvNbreDecimalesForMonnaieTauxKMUnPays(bCurrencyIsDecimalForCode, vlKmPrecisionMonnaie, 0);
            }
            else if (szWord == "XOF")
            {
                // Same rule as XPF: a valid INI precision, otherwise 0.
                iNbreDecimales = lRenvNbreDecimalesForMonnaieTauxKMUnPays(bCurrencyIsDecimalForCode, vlKmPrecisionMonnaie, 0);
            }
            else if (szWord == "XAF")
            {
                // Same rule as XPF and XOF: a valid INI precision, otherwise 0.
                iNbreDecimales = lRenvNbreDecimalesForMonnaieTauxKMUnPays(bCurrencyIsDecimalForCode, vlKmPrecisionMonnaie, 0);
            }
            else
            {
                // Every remaining mix is non-decimal, so the result here is always 3 regardless of
                // the INI.
                iNbreDecimales = this.lRenvNbreDecimalesForMonnaieTauxKMUnPays(bCurrencyIsDecimalForCode, vlKmPrecisionMonnaie, 3);
            }
            return iNbreDecimales;
        }

        /// <summary>
        /// The country argument is not used; the label comes only from the INI.
        /// </summary>
        public string szRenvLibelleMonnaieForEtatsReadIni(string szCodePaysArg)
        {
            return this.GetCurrencyLabelFromCoalaIni();
        }

        public bool bSetIntegerValueOnLocalBinCoalaIni(string szSectionArg, string szEntreeArg, double? vlfValueArg, bool bWriteErreurLogArg)
        {
            // Despite the double? argument, the entry is always written as an integer string or as
            // an empty value.
            string szPathIni = szPathCoalaIniLocalBin();
            string szValue;
            if (!CopyLibrary.bTesteIsNull(vlfValueArg))
            {
                // Truncates toward zero before writing: 2.9 is written as "2" and -2.9 as "-2". A
                // value outside the int range does not fit the cast. Null writes an empty value.
                szValue = ((int)System.Math.Truncate((double)vlfValueArg)).ToString();
            }
            else
            {
                szValue = "";
            }
            // The write goes to local\bin\Coala.Ini. A null argument writes an empty value for the
            // entry.
            bool bRet = this.bEcrireInFileIni(szSectionArg, szEntreeArg, szValue, "Coala.Ini", szPathIni);
            if (bRet)
            {
                if (bWriteErreurLogArg)
                {
                    string messageArg1 = "Ecriture dans " + CopyLibrary.szRajouteAntiBarre(szPathIni) + "Coala.Ini";
                    string messageArg2 = szSectionArg + "/" + szEntreeArg + "/" + szValue;
                    CopyLibraries.logErreur(messageArg1, messageArg2, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                }
            }
            return bRet;
        }

        public bool bSetStringValueOnLocalBinCoalaIni(string szSectionArg, string szEntreeArg, string szValueArg, bool bWriteErreurLogArg)
        {
            string szPathIni = szPathCoalaIniLocalBin();
            string szValue;
            // A null value writes an empty entry; other values are trimmed before writing.
            if (!CopyLibrary.bTesteIsNull(szValueArg))
            {
                szValue = szValueArg.Trim();
            }
            else
            {
                szValue = "";
            }
            // Written to the same local\bin\Coala.Ini that szGetStringValueOnLocalBinCoalaIni
            // reads. The trimming here matches the trimming done on read.
            bool bRet = this.bEcrireInFileIni(szSectionArg, szEntreeArg, szValue, "Coala.Ini", szPathIni);
            if (bRet)
            {
                if (bWriteErreurLogArg)
                {
                    string messageArg1 = "Ecriture dans " + CopyLibrary.szRajouteAntiBarre(szPathIni) + "Coala.Ini";
                    string messageArg2 = szSectionArg + "/" + szEntreeArg + "/" + szValue;
                    CopyLibraries.logErreur(messageArg1, messageArg2, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                }
            }
            return bRet;
        }

        public bool bSetStringValueOnCoalaClientCoalaIni(string szSectionArg, string szEntreeArg, string szValueArg, bool bWriteErreurLogArg)
        {
            // Writes the client INI that bEstClientStad2 and szGetStringValueOnCoalaClientCoalaIni
            // read. The file name is computed once for the write and again for the log line.
            string szPathIni = szPathCoalaIniCoalaClient();
            string szValue;
            if (!CopyLibrary.bTesteIsNull(szValueArg))
            {
                szValue = szValueArg.Trim();
            }
            else
            {
                szValue = "";
            }
            bool bRet = this.bEcrireInFileIni(szSectionArg, szEntreeArg, szValue, this.szNameIniCoalaClient(), szPathIni);
            if (bRet)
            {
                if (bWriteErreurLogArg)
                {
                    string messageArg1 = "Ecriture dans " + CopyLibrary.szRajouteAntiBarre(szPathIni) + this.szNameIniCoalaClient();
                    string messageArg2 = szSectionArg + "/" + szEntreeArg + "/" + szValue;
                    CopyLibraries.logErreur(messageArg1, messageArg2, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                }
            }
            return bRet;
        }
        /// <summary>
        /// Overload taking the country by ref. It neither reads nor changes the argument, and
        /// returns the same label as the by-value overload.
        /// </summary>
        public string szRenvLibelleMonnaieForEtatsReadIni(ref string szCodePaysArg)
        {
            return this.GetCurrencyLabelFromCoalaIni();
        }
        /// <summary>
        /// The name is checked on disk through szRenvCalculeNameIniCoalaClient; server setups
        /// always get "Coala.Ini".
        /// </summary>
        public string szRenvCalculeNameIniCoalaExe()
        {
            string szRet;
            if (this.GetIsRacineExeOnCoalaClient())
            {
                szRet = this.szRenvCalculeNameIniCoalaClient();
            }
            else
            {
                szRet = "Coala.Ini";
            }
            return szRet;

        }


        /// <summary>
        /// Keeps the INI name given in PathFileNameCoalaIniRacineFrm, adding ".ini" when it is
        /// missing, but only if that file is in the exe root. Otherwise it falls back to
        /// "Coala.Ini". Example: "C:\x\Poste1" checks "&lt;exe root&gt;\Poste1.ini".
        /// </summary>
        private string szRenvCalculeNameIniCoalaClient()
        {
            string szReturnValue;
            string szTravail = string.Empty;
            // Only the file-name part of this setting is used. Its folder is replaced by the exe
            // root below.
            string szPathIni = this.DatasCopyFilesOdbcVALBEDOR.PathFileNameCoalaIniRacineFrm;

            szReturnValue = "Coala.Ini";
            if (CopyLibrary.szNullVide(szPathIni) != string.Empty)
            {
                // Example: "C:\x\Poste1.INI" keeps "Poste1.INI" as is, because the extension test
                // ignores case.
                szTravail = System.IO.Path.GetFileName(szPathIni);
                if (!szTravail.ToLower().EndsWith(".ini"))
                {
                    szTravail += ".ini";
                }

            }

            // When no INI name is configured, szTravail stays empty, so this tests the exe root
            // folder itself with File.Exists. That returns false for a folder, which keeps
            // "Coala.Ini".
            szPathIni = CopyLibrary.szRajouteAntiBarre(this.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaExeFrm) + szTravail;
            if (System.IO.File.Exists(szPathIni))
            {
                // Returns the name found, including any added ".ini", not the full path that was
                // tested.
                szReturnValue = szTravail;
            }

            return szReturnValue;
        }
        /// <summary>
        /// True only when GI/ENDEVGI in local\bin\Coala.Ini is exactly "1" after trimming.
        /// </summary>
        public bool GetEnDevGI()
        {
            return this.bGetBooleanValueOnLocalBinCoalaIni("GI", "ENDEVGI");
        }

        /// <summary>
        /// Shows the same list that bTesterMQ_RE_GP_FR checks; keep the two in step.
        /// </summary>
        public string CodePaysValidePourFactureX()
        {
            // Display text only. bTesterMQ_RE_GP_FR does not read this string.
            return "MQ / RE / GP / FR";
        }

        /// <summary>
        /// The match is exact and case-sensitive against the trimmed CODE_PAYS value; a blank entry
        /// counts as "FR".
        /// </summary>
        public bool bTesterMQ_RE_GP_FR()
        {
            var codePaysFacturation = this.szRenvCoalaIniCodePaysFacturation();
            if (     (codePaysFacturation == "MQ")
                  || (codePaysFacturation == "RE")
                  || (codePaysFacturation == "GP")
                  || (codePaysFacturation == "FR") )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Extends the bTesterMQ_RE_GP_FR list with GF and YT. The match is exact in the same way,
        /// and a blank entry again counts as "FR".
        /// </summary>
        public bool bTesterMQ_RE_GF_YT_GP_FR()
        {
            var codePaysFacturation = this.szRenvCoalaIniCodePaysFacturation();
            if ((codePaysFacturation == "MQ")
                  || (codePaysFacturation == "RE")
                  || (codePaysFacturation == "GF")
                  || (codePaysFacturation == "YT")
                  || (codePaysFacturation == "GP")
                  || (codePaysFacturation == "FR"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Shares no code with the two lists above. A blank CODE_PAYS becomes "FR" and so gives
        /// false here.
        /// </summary>
        public bool bTesterNC_PF_WF()
        {
            var codePaysFacturation = this.szRenvCoalaIniCodePaysFacturation();
            if ((codePaysFacturation == "NC")
                  || (codePaysFacturation == "PF")
                  || (codePaysFacturation == "WF"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
