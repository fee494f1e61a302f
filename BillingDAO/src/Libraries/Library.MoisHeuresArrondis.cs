/*
 * Helper methods on the partial Library class: Windows open, save and folder dialogs, drive and
 * free-space checks, French month names and prepositions, conversions between time strings,
 * date-times and minute or second counts, and half-away-from-zero money rounding. Most methods
 * first normalise input through ClassesDAO.CopyLibrary helpers such as szNullVide, bTesteIsNull
 * and lNullZero, then return a neutral value (empty string, null, 0 or -1) when input is missing.
 * Each dialog method returns an empty string when the user cancels, so callers test for "" rather
 * than catching errors. The three time-string parsers share one pattern: split on colons, parse
 * each part, count unparsable parts as zero, and return a zero total as null.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
// Attention : toutes les librairies de type Sage doivent être déclarées AVANT les références
using CalneLia.BillingCore.Database;
using ADODB;
using System.ServiceProcess;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Bibliography;
using CalneLia.Core;
using BillingDAO.Forms;
using System.Security;
using System.Security.Cryptography;
using CalneLia.Core.Helpers;
using LanvaFen.Tools;
using BillingDAO.ConstantsTypes;
using WK.Libraries.BetterFolderBrowserNS;

namespace BillingDAO.Libraries
{
    public partial class Library
    {
        /// <summary>
        /// Returns fixed French help text for Excel imports, with "\r\n" between paragraphs. It
        /// explains that numeric-formatted cells, such as all-digit file codes, must be stored as
        /// text or they are read as null.
        /// </summary>
        public string szRenvAideFichierImportExcel()
        {
            return
                "Dans le fichier Excel, les colonnes contenant des nombres et/ou du texte doivent " + " être au format texte. Sinon, ces données ne seront pas lues." + "\r\n" +
                "Exemple: tous vos codes dossiers n'ont que des caractères numériques ; la colonne 'code dossier' "
                + "du fichier Excel sera au format numérique (le code dossier est aligné à droite "
                + "dans la cellule) ; lors de l'import des données, la lecture de la cellule "
                + "du code dossier renverra une valeur nulle. " + "\r\n"
                + "Pour corriger cela, il faut mettre la colonne 'code dossier' au format texte : le code "
                + "sera alors aligné à gauche dans la cellule, et cette donnée pourra être importée."
                ;
        }

        /// <summary>
        /// Opens the contextual help form modally and blocks until the user closes it.
        /// </summary>
        public void AppelFenetreAideContextuelle(string szMessArg)
        {
            BillingDAO.Forms.FrmAideContextuelle01 f = new Forms.FrmAideContextuelle01();
            // The text is assigned before ShowDialog so the form already has it when it is
            // displayed.
            f.aszContenuAide = szMessArg;
            f.ShowDialog();
        }

        /// <summary>
        /// Asks the user for a folder and returns the chosen path, or "" when the dialog is not
        /// confirmed with OK.
        /// </summary>
        public string szGetCSharpDirectory(string szTitreArg, string szPathDefaultArg = "")
        {
            BetterFolderBrowser FolderBrowserDialogue = new BetterFolderBrowser();
            string szFileName;

            szFileName = "";
            FolderBrowserDialogue.Title = szTitreArg;
            // The start folder is set only for a non-empty default; szNullVide lets a null default
            // count as empty.
            if (ClassesDAO.CopyLibrary.szNullVide(szPathDefaultArg) != "")
            {
                FolderBrowserDialogue.RootFolder = szPathDefaultArg;
            }
            if (FolderBrowserDialogue.ShowDialog() == DialogResult.OK)
            {
                szFileName = FolderBrowserDialogue.SelectedPath;
            }

            return szFileName;
        }

        /// <summary>
        /// Shows a single-selection open dialog and returns the chosen file path, or "" on cancel.
        /// szExtensionTypeArg holds one or more extensions without "*." separated by "|", for
        /// example "xls|xlsx", and szExtensionNameArg is the label shown before the pattern list.
        /// </summary>
        public string szGetCSharpOpenFilename(
            string szTitreArg,
            string szPathDefaultArg,
            string szFileNameDefaultArg,
            string szExtensionNameArg,
            string szExtensionTypeArg,
            bool bWithAllFileArg = false)
        {
          
            OpenFileDialog OpenFileDialogue = new OpenFileDialog
            {
                Title = szTitreArg
            };
            // The initial folder and file name are applied only when non-empty, so null or ""
            // leaves the dialog defaults.
            if (ClassesDAO.CopyLibrary.szNullVide(szPathDefaultArg) != "")
            {
                OpenFileDialogue.InitialDirectory = szPathDefaultArg;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(szFileNameDefaultArg) != "")
            {
                OpenFileDialogue.FileName = szFileNameDefaultArg;
            }

            string szFileName;
            string szTabNameExtension;
            string szNameExtension;
            string szNameExtension2;
            int virg;
            bool varFin;
            // Catch-all entry in the "label|pattern" pair form that Filter uses. It is the whole
            // filter when no extension is given, and is appended when bWithAllFileArg is true.
            string szTousFichiers = "Tous fichiers (*.*)|*.*";

            //Filtre sur un ou plusieurs noms de fichier
            //Récupérer dans un tableau les extensions séparées par le caractère "|"
            BillingDAO.ConstantsTypes.StruListSites Tabl = new BillingDAO.ConstantsTypes.StruListSites();
            // Tabl is reset and given the pipe code 124 as its separator before
            // ChargeTableauByChainePipe splits the extension argument into Tabl.szTabNameSite,
            // with the count in Tabl.lNbreSites.
            Tabl.Initialize();
            Tabl.iCarSep = 124; // '|'

            ChargeTableauByChainePipe(szExtensionTypeArg, ref Tabl);

            szFileName = "";
            // With no extension at all, only the catch-all entry is used, and the split above has
            // no effect on the dialog.
            if (ClassesDAO.CopyLibrary.szNullVide(szExtensionTypeArg) == "")
            {
                // Dans le cas où il n'y pas d'extensions attendues.

                OpenFileDialogue.Filter = szTousFichiers;
            }
            else
            {
                szNameExtension = "";
                szNameExtension2 = "";
                virg = 0;
                // Each extension is appended as "*.ext" twice: once to the label list shown in
                // parentheses and once to the pattern list the dialog matches on.
                // AjoutVirguleOrderByFrm and AjoutPointVirgule are called on those two lists
                // before each append. With zero entries in Tabl, both lists stay empty.
                if (Tabl.lNbreSites > 0)
                {
                    varFin = false;
                    // The loop runs exactly lNbreSites times, with virg going from 0 to
                    // lNbreSites-1, so each split extension is used once, in input order.
                    while (!varFin)
                    {
                        AjoutVirguleOrderByFrm(ref szNameExtension);
                        szNameExtension = szNameExtension + "*." + Tabl.szTabNameSite[virg];

                        AjoutPointVirgule(ref szNameExtension2, false);
                        szNameExtension2 = szNameExtension2 + "*." + Tabl.szTabNameSite[virg];
                        virg += 1;
                        if (virg >= Tabl.lNbreSites)
                        {
                            varFin = true;
                        }
                    }
                }

                // Joins label and patterns as "label (list)|patterns", the two-part entry Filter
                // expects. For example, "Excel" with "xls" gives "Excel (*.xls)|*.xls".
                szTabNameExtension = szExtensionNameArg + " (" + szNameExtension + ")|" + szNameExtension2;
                if (bWithAllFileArg)
                {
                    szTabNameExtension = szTabNameExtension + "|" + szTousFichiers;
                }
                // szTabNameExtension, message élément n°1 du tableau
                //                     message filtre
                //                     "Excel 97-2003 (*.xls)|*.xls|Tous fichiers (*.*)|*.*", message de base
                //                     "Excel 97-2003 (*.xls)|*.xls" ou "Excel 97-2003 (*.xls)|*.xls|Tous fichiers (*.*)|*.*" ou "Excel 97-2003 (*.xls;*.xlsx)|*.xls;*.xlsx|Tous fichiers (*.*)|*.*"...
                // szExtensionTypeArg, extensions attendues

                OpenFileDialogue.Filter = szTabNameExtension;
            }
            OpenFileDialogue.FilterIndex = 0; // 1 est le premier index

            // RestoreDirectory makes the dialog put back the process's current directory after it
            // closes, so browsing does not change how relative paths resolve elsewhere.
            OpenFileDialogue.RestoreDirectory = true;
            OpenFileDialogue.ShowReadOnly = false;
            OpenFileDialogue.Multiselect = false;

            // Only an OK result copies FileName; any other result keeps the "" set earlier.
            if (OpenFileDialogue.ShowDialog() == DialogResult.OK)
            {
                szFileName = OpenFileDialogue.FileName;
            }

            return szFileName;
        }

        /// <summary>
        /// Save dialog for a single extension that returns the chosen path, or "" on cancel. Unlike
        /// the open dialog, szExtensionTypeArg is used as one extension here, not as a pipe list.
        /// </summary>
        public string szGetCSharpSaveFileName(
            string szTitreArg,
            string szPathDefaultArg,
            string szFileNameDefaultArg,
            string szExtensionNameArg,
            string szExtensionTypeArg)
        {
            SaveFileDialog SaveFileDialogue = new SaveFileDialog();
            string szFileName;

            SaveFileDialogue.Title = szTitreArg;
            if (ClassesDAO.CopyLibrary.szNullVide(szPathDefaultArg) != "")
            {
                SaveFileDialogue.InitialDirectory = szPathDefaultArg;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(szFileNameDefaultArg) != "")
            {
                SaveFileDialogue.FileName = szFileNameDefaultArg;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(szExtensionTypeArg) == "")
            {
                // Dans le cas où il n'y pas d'extensions attendues.

                SaveFileDialogue.Filter = "Tous fichiers (*.*)|*.*";
            }
            else
            {
                // For example, "CSV" and "csv" give the filter "CSV (*.csv)|*.csv".
                SaveFileDialogue.Filter = szExtensionNameArg + " (*." + szExtensionTypeArg + ")|*." + szExtensionTypeArg;
            }
            SaveFileDialogue.FilterIndex = 0;
            // CheckPathExists rejects a folder that does not exist, and OverwritePrompt asks
            // before an existing file is chosen. A returned path therefore has an existing folder,
            // and any overwrite was confirmed by the user.
            SaveFileDialogue.CheckPathExists = true;
            SaveFileDialogue.OverwritePrompt = true;
            SaveFileDialogue.RestoreDirectory = true;

            szFileName = "";
            if (SaveFileDialogue.ShowDialog() == DialogResult.OK)
            {
                szFileName = SaveFileDialogue.FileName;
            }

            return szFileName;
        }

        /// <summary>
        /// Returns true only for a string of at least three characters that starts with an ASCII
        /// letter, a colon and a backslash, such as "C:\" or "d:\data". "C:" alone, UNC paths such
        /// as "\\server\share" and relative paths return false. The type of the drive is not looked
        /// at here.
        /// </summary>
        public bool bGetPathIsOnDriveTypeFixed(string sDriveArg)
        {
            // renvoie vrai si le chemin commence par une lettre de lecteur (ex. C:\)

            bool bResult = false;

            if (!string.IsNullOrWhiteSpace(sDriveArg))
            {
                if (sDriveArg.Length > 2)
                {
                    string sData1 = sDriveArg.Substring(0, 1);
                    string sData2 = sDriveArg.Substring(1, 1);
                    string sData3 = sDriveArg.Substring(2, 1);

                    // The two InStr checks accept one ASCII letter in either case using a binary
                    // comparison, so accented or other non-ASCII letters fail.
                    if (Strings.InStr("ABCDEFGHIJKLMNOPQRSTUVWXYZ", sData1, CompareMethod.Binary) != 0)
                    {
                        bResult = true;
                    }

                    if (Strings.InStr("abcdefghijklmnopqrstuvwxyz", sData1, CompareMethod.Binary) != 0)
                    {
                        bResult = true;
                    }

                    // A letter match is then narrowed: the second and third characters must be
                    // exactly ":" and "\".
                    if (bResult == true)
                    {
                        if ((sData2 != ":") || (sData3 != "\\"))
                        {
                            bResult = false;
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Returns free bytes for the given path, or -1 when no drive matches or an exception
        /// occurs. Drive-letter paths are matched against DriveInfo.GetDrives; any other path, such
        /// as a UNC share, is passed to DiskHelper.FreeSpace.
        /// </summary>
        public long lGetDiskSpaceAvailable(string sDriveArg)
        {
            long lTaille = -1;

            try
            {
                if (bGetPathIsOnDriveTypeFixed(sDriveArg))
                {
                    // The first three characters, such as "C:\", are compared case-insensitively
                    // with DriveInfo.Name, which has the same "X:\" form.
                    string sDriveName = sDriveArg.Substring(0, 3);

                    foreach (var driveInfo in System.IO.DriveInfo.GetDrives())
                    {
                        // Drives that are not ready are skipped, so an empty removable or optical
                        // drive leaves the result at -1.
                        if (driveInfo.IsReady && driveInfo.Name.ToLower() == sDriveName.ToLower())
                        {
                            // TotalFreeSpace counts all free bytes on the volume, without the
                            // per-user quota that AvailableFreeSpace would apply.
                            lTaille = driveInfo.TotalFreeSpace;
                        }
                    }
                }
                else
                {
                    lTaille = DiskHelper.FreeSpace(sDriveArg);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user with the method name and path, then -1 is returned
                // so callers test a single sentinel.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    ex,
                    nameof(lGetDiskSpaceAvailable),
                    sDriveArg
                );
                lTaille = -1;
            }
            return lTaille;
        }

        /// <summary>
        /// Returns true only when the path starts with a drive letter whose drive is ready and of
        /// type Fixed. UNC paths, drives that are not ready, and removable, network or optical
        /// drives all give false.
        /// </summary>
        public bool bGetDriveTypeFixed(string sDriveArg)
        {
            bool bResult = false;

            // noter que sDriveArg peut avoir des valeurs du type
            // sDriveArg = \\serveur\partage ou une autre valeur unc

            if (bGetPathIsOnDriveTypeFixed(sDriveArg) == true)
            {
                string sDriveName = sDriveArg.Substring(0, 3);

                // Returns as soon as the matching ready drive is found to be fixed; otherwise the
                // loop ends and bResult stays false.
                foreach (System.IO.DriveInfo driveInfo in System.IO.DriveInfo.GetDrives())
                {
                    if (driveInfo.IsReady && (driveInfo.Name.ToLower() == sDriveName.ToLower()))
                    {
                        if (driveInfo.DriveType == System.IO.DriveType.Fixed)
                        {
                            return true;
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Null gives null; any other value goes through lNullZero to szFixWithInteger, so callers
        /// can tell a missing number from one that is present.
        /// </summary>
        public string vszFixWithInteger(Nullable<int> vlNbreArg)
        {
            string szResult;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNbreArg))
            {
                szResult = null;
            }
            else
            {
                szResult = szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(vlNbreArg));
            }
            return szResult;
        }

        /// <summary>
        /// Non-nullable overload that sends the value through the same lNullZero and
        /// szFixWithInteger path.
        /// </summary>
        public string vszFixWithInteger(int vlNbreArg)
        {
            return szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(vlNbreArg));
        }

        /// <summary>
        /// Reads the COMPUTERNAME environment variable; Environ gives "" when it is not set.
        /// </summary>
        public string szGetComputerName()
        {
            return Interaction.Environ("COMPUTERNAME");
        }

        /// <summary>
        /// Reads PROCESSOR_ARCHITECTURE from the machine environment key in the registry. The
        /// result is "" when the value is missing, and also when the key is absent, since GetValue
        /// then returns null and Convert.ToString(null) gives "".
        /// </summary>
        public string szGetProcessorArchitecture()
        {
            string szGetProcessorArchitecture;
            szGetProcessorArchitecture = Convert.ToString(Microsoft.Win32.Registry.GetValue(
                "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Session Manager\\Environment",
                "PROCESSOR_ARCHITECTURE",
                ""));
            return szGetProcessorArchitecture;
        }

        /// <summary>
        /// Keeps only ASCII letters and digits, in their original order, dropping spaces,
        /// punctuation and accented letters: "AB-12 é c" gives "AB12c". Null or empty input gives
        /// "".
        /// </summary>
        public string szCoderCodeWithLibelle(string vszChaineArg)
        {
            string szCoderCodeWithLibelle;
            bool bSortie;
            int vlIndice;
            int vlNbreCaract;
            string szLettre;

            szCoderCodeWithLibelle = "";
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszChaineArg)) > 0)
            {
                bSortie = false;
                vlIndice = 1;
                vlNbreCaract = Strings.Len(vszChaineArg);
                szCoderCodeWithLibelle = "";
                // Mid is 1-based. vlIndice runs from 1 to vlNbreCaract + 1; on the last pass it
                // reads past the end, where Mid returns "" and nothing is added.
                do
                {
                    szLettre = Strings.Mid(vszChaineArg, vlIndice, 1);
                    if (Strings.InStr("ABCDEFGHIJKLMNOPQRSTUVWXYZ", szLettre, CompareMethod.Binary) != 0
                        || Strings.InStr("abcdefghijklmnopqrstuvwxyz", szLettre, CompareMethod.Binary) != 0
                        || Strings.InStr("0123456789", szLettre, CompareMethod.Binary) != 0)
                    {
                        szCoderCodeWithLibelle = szCoderCodeWithLibelle + szLettre;
                    }
                    if (vlIndice > vlNbreCaract)
                    {
                        bSortie = true;
                    }
                    vlIndice = vlIndice + 1;
                }
                while (!(bSortie == true));
            }

            return szCoderCodeWithLibelle;
        }

        /// <summary>
        /// Fills a missing country code with "FR" and, for France only, derives the department from
        /// the postal code when the department is still empty. Both outputs are ref parameters, and
        /// an existing department is never overwritten.
        /// </summary>
        public void RechCodeDepartementAndPays(string szAdrCodePostalArg, ref string szAdrCodePaysIsoArg, ref string szAdrCodeDepartementArg)
        {
            string szCodePays;

            szCodePays = "FR"; // France par défaut (pas de module de paie pour les autres pays)

            // France métropolitaine et DOM TOM
            if (Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(szAdrCodePaysIsoArg)) == "")
            {
                szAdrCodePaysIsoArg = szCodePays;
            }
            // The country comparison is exact, so codes such as "fr" or " FR" get no department.
            // The postal code must also have at least two characters.
            if (szAdrCodePaysIsoArg == szCodePays
                && Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(szAdrCodePostalArg)) != ""
                && Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(szAdrCodeDepartementArg)) == ""
                && Strings.Len(szAdrCodePostalArg) >= 2)
            {
                // Overseas codes starting with "97" or "98" keep three characters, so "97400"
                // gives "974", while a bare "97" leaves the department empty. Mainland codes keep
                // two, so "75011" gives "75".
                if (Strings.Left(szAdrCodePostalArg, 2) == "97" || Strings.Left(szAdrCodePostalArg, 2) == "98")
                {
                    // DOM TOM
                    if (Strings.Len(szAdrCodePostalArg) > 2)
                    {
                        szAdrCodeDepartementArg = Strings.Left(szAdrCodePostalArg, 3);
                    }
                }
                else
                {
                    // France métropolitaine
                    szAdrCodeDepartementArg = Strings.Left(szAdrCodePostalArg, 2);
                }
            }
        }

        /// <summary>
        /// Returns the French preposition placed before a month name. It is "d'" before the
        /// vowel-initial months April, August and October, and "de " with a trailing space
        /// otherwise, so the caller can concatenate it directly with the name. A null date gives
        /// "".
        /// </summary>
        public string szRenvArticleAvantNomMois(Nullable<DateTime> vDateArg)
        {
            string szRenvArticleAvantNomMois;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
            {
                szRenvArticleAvantNomMois = "";
            }
            else
            {
                // DatePart always yields 1 to 12 for the month, so the default branch is never
                // reached.
                switch (DateAndTime.DatePart(DateInterval.Month, (DateTime)vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1))
                {
                    case 1:
                        szRenvArticleAvantNomMois = "de "; // Janvier
                        break;
                    case 2:
                        szRenvArticleAvantNomMois = "de "; // Fevrier
                        break;
                    case 3:
                        szRenvArticleAvantNomMois = "de "; // Mars
                        break;
                    case 4:
                        szRenvArticleAvantNomMois = "d'"; // Avril
                        break;
                    case 5:
                        szRenvArticleAvantNomMois = "de "; // Mai
                        break;
                    case 6:
                        szRenvArticleAvantNomMois = "de "; // Juin
                        break;
                    case 7:
                        szRenvArticleAvantNomMois = "de "; // Juillet
                        break;
                    case 8:
                        szRenvArticleAvantNomMois = "d'"; // Aout
                        break;
                    case 9:
                        szRenvArticleAvantNomMois = "de "; // Septembre
                        break;
                    case 10:
                        szRenvArticleAvantNomMois = "d'"; // Octobre
                        break;
                    case 11:
                        szRenvArticleAvantNomMois = "de "; // Novembre
                        break;
                    case 12:
                        szRenvArticleAvantNomMois = "de "; // Decembre
                        break;
                    default:
                        szRenvArticleAvantNomMois = null;
                        break;
                }
            }
            return szRenvArticleAvantNomMois;
        }

        /// <summary>
        /// Returns the French month name for the date, or "" for null. The accent flag changes only
        /// February, August and December, since the other names have no accents.
        /// </summary>
        public string szRenvNomMois(Nullable<DateTime> vDateArg, bool bWithCaractAccentuesArg)
        {
            string szRenvNomMois;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
            {
                szRenvNomMois = "";
            }
            else
            {
                switch (DateAndTime.DatePart(DateInterval.Month, (DateTime)vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1))
                {
                    case 1:
                        szRenvNomMois = "Janvier";
                        break;
                    case 2:
                        if (!bWithCaractAccentuesArg)
                        {
                            szRenvNomMois = "Fevrier";
                        }
                        else
                        {
                            szRenvNomMois = "Février";
                        }
                        break;
                    case 3:
                        szRenvNomMois = "Mars";
                        break;
                    case 4:
                        szRenvNomMois = "Avril";
                        break;
                    case 5:
                        szRenvNomMois = "Mai";
                        break;
                    case 6:
                        szRenvNomMois = "Juin";
                        break;
                    case 7:
                        szRenvNomMois = "Juillet";
                        break;
                    case 8:
                        if (!bWithCaractAccentuesArg)
                        {
                            szRenvNomMois = "Aout";
                        }
                        else
                        {
                            szRenvNomMois = "Août";
                        }
                        break;
                    case 9:
                        szRenvNomMois = "Septembre";
                        break;
                    case 10:
                        szRenvNomMois = "Octobre";
                        break;
                    case 11:
                        szRenvNomMois = "Novembre";
                        break;
                    case 12:
                        if (!bWithCaractAccentuesArg)
                        {
                            szRenvNomMois = "Decembre";
                        }
                        else
                        {
                            szRenvNomMois = "Décembre";
                        }
                        break;
                    default:
                        szRenvNomMois = null;
                        break;
                }
            }
            return szRenvNomMois;
        }

        /// <summary>
        /// Reverse of szRenvNomMois. The match is exact and case-sensitive, and both accented and
        /// unaccented spellings are accepted. Anything else, including "janvier", a name with
        /// spaces, or null, gives null.
        /// </summary>
        public Nullable<int> vlRenvNoMonthWithNameMonth(string szNameMonthArg)
        {
            Nullable<int> vlRenvNoMonthWithNameMonth;
            switch (szNameMonthArg)
            {
                case "Janvier":
                    vlRenvNoMonthWithNameMonth = 1;
                    break;
                case "Fevrier":
                    vlRenvNoMonthWithNameMonth = 2;
                    break;
                case "Février":
                    vlRenvNoMonthWithNameMonth = 2;
                    break;
                case "Mars":
                    vlRenvNoMonthWithNameMonth = 3;
                    break;
                case "Avril":
                    vlRenvNoMonthWithNameMonth = 4;
                    break;
                case "Mai":
                    vlRenvNoMonthWithNameMonth = 5;
                    break;
                case "Juin":
                    vlRenvNoMonthWithNameMonth = 6;
                    break;
                case "Juillet":
                    vlRenvNoMonthWithNameMonth = 7;
                    break;
                case "Aout":
                    vlRenvNoMonthWithNameMonth = 8;
                    break;
                case "Août":
                    vlRenvNoMonthWithNameMonth = 8;
                    break;
                case "Septembre":
                    vlRenvNoMonthWithNameMonth = 9;
                    break;
                case "Octobre":
                    vlRenvNoMonthWithNameMonth = 10;
                    break;
                case "Novembre":
                    vlRenvNoMonthWithNameMonth = 11;
                    break;
                case "Decembre":
                    vlRenvNoMonthWithNameMonth = 12;
                    break;
                case "Décembre":
                    vlRenvNoMonthWithNameMonth = 12;
                    break;
                default:
                    vlRenvNoMonthWithNameMonth = null;
                    break;
            }
            return vlRenvNoMonthWithNameMonth;
        }

        /// <summary>
        /// Returns the month number passed to szCompleteJMASMH with width 2, or "" when the name is
        /// not recognised and lNullZero turns the null into 0.
        /// </summary>
        public string vszRenvNoMonthTwoDigitsWithNameMonth(string szNameMonthArg)
        {
            string sData;
            Nullable<int> vlData;

            sData = "";
            vlData = vlRenvNoMonthWithNameMonth(szNameMonthArg);
            if (ClassesDAO.CopyLibrary.lNullZero(vlData) != 0)
            {
                sData = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(vlData), 2);
            }

            return sData;
        }

        /// <summary>
        /// Joins the month name, one space and the year, so a date in August with accents on gives
        /// "Août " followed by the year. A null date gives "".
        /// </summary>
        public string szRenvNomMoisAnnee(Nullable<DateTime> vDateArg, bool bWithCaractAccentuesArg)
        {
            string szRenvNomMoisAnnee;
            string szData;
            szData = szRenvNomMois(vDateArg, bWithCaractAccentuesArg);
            // The null test on the date guards the cast to DateTime below.
            if (ClassesDAO.CopyLibrary.szNullVide(szData) != "" && !ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
            {
                szRenvNomMoisAnnee = szData + Strings.Space(1) + Convert.ToString(DateAndTime.DatePart(
                    DateInterval.Year,
                    (DateTime)vDateArg,
                    FirstDayOfWeek.Sunday,
                    FirstWeekOfYear.Jan1));
            }
            else
            {
                szRenvNomMoisAnnee = "";
            }
            return szRenvNomMoisAnnee;
        }

        /// <summary>
        /// Counts minutes since midnight, dropping seconds: lHeureDate 14 and lMinuteDate 35 give
        /// 14*60+35 = 875. A null date gives 0, the same value as midnight.
        /// </summary>
        public int lRenvMinutesWithOneDateTime(Nullable<DateTime> vDateHeureArg)
        {
            int lResult = 0;

            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateHeureArg) == false)
            {
                int iHeures = ClassesDAO.CopyLibrary.lHeureDate(vDateHeureArg);
                int iMinutes = ClassesDAO.CopyLibrary.lMinuteDate(vDateHeureArg);
                lResult = (iHeures * 60) + iMinutes;
            }
            return lResult;
        }

        /// <summary>
        /// Keeps only the hour, minute and second. TimeSerial places them on the minimum DateTime
        /// day, so values from different days compare equal when their times match. Null gives
        /// null.
        /// </summary>
        public Nullable<DateTime> vRenvHourWithDateTime(Nullable<DateTime> vDateHeureArg)
        {
            Nullable<DateTime> vRenvHourWithDateTime;

            vRenvHourWithDateTime = null;
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateHeureArg))
            {
                vRenvHourWithDateTime = DateAndTime.TimeSerial(
                        ClassesDAO.CopyLibrary.lHeureDate(vDateHeureArg),
                        ClassesDAO.CopyLibrary.lMinuteDate(vDateHeureArg),
                        ClassesDAO.CopyLibrary.lSecondeDate(vDateHeureArg));
            }
            return vRenvHourWithDateTime;
        }

        /// <summary>
        /// Converts "HH:MM:SS" to seconds. The text before the first colon is hours, the text
        /// between the first and last colon is minutes, and the text after the last colon is
        /// seconds. With fewer than two colons, all three parts are empty.
        /// </summary>
        public Nullable<int> vlRenvSecondesWithStringHHMMSS(string szHHMMArg)
        {
            Nullable<int> vlRenvSecondesWithStringHHMMSS;
            string szHHMM = Strings.Trim(szHHMMArg);
            int vlNbreCaract;
            int vlPosPointSepa1;
            int vlPosPointSepa2;
            string szHHMMSS;
            string szMMSS;
            string szHH;
            string szSS;
            Nullable<int> vlSS;
            string szMM;
            Nullable<int> vlMM;
            Nullable<int> vlHH;

            vlRenvSecondesWithStringHHMMSS = null;
            if (ClassesDAO.CopyLibrary.szNullVide(szHHMM) != "")
            {
                vlNbreCaract = Strings.Len(szHHMM);
                // on récupère la position du premier point (":")
                vlPosPointSepa1 = Strings.InStr(szHHMM, ":", CompareMethod.Binary);
                // on récupère la position du deuxième point ( ":")
                vlPosPointSepa2 = Strings.InStrRev(szHHMM, ":", -1, CompareMethod.Binary);
                // A string with one colon, such as "12:30", fails this test, and the result ends
                // as null rather than 45000.
                if (vlPosPointSepa1 != 0 && vlPosPointSepa2 != 0 && vlPosPointSepa1 != vlPosPointSepa2)
                {
                    // A trailing colon, as in "1:30:", leaves the seconds text empty, so seconds
                    // count as 0.
                    if (vlNbreCaract > vlPosPointSepa2)
                    {
                        szHHMMSS = Strings.Mid(szHHMM, vlPosPointSepa2 + 1);
                    }
                    else
                    {
                        szHHMMSS = "";
                    }
                    szMMSS = Strings.Mid(szHHMM, vlPosPointSepa1 + 1, vlPosPointSepa2 - vlPosPointSepa1 - 1);
                    szHH = Strings.Left(szHHMM, vlPosPointSepa1 - 1);
                }
                else
                {
                    szHHMMSS = "";
                    szMMSS = "";
                    szHH = "";
                }
                vlSS = vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(szHHMMSS), true);
                vlMM = vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(szMMSS), true);
                vlHH = vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(szHH), true);
                // Parts that parse to null count as zero, so only the parts that parse contribute
                // to the total.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(vlHH))
                {
                    vlHH = 0;
                }
                if (ClassesDAO.CopyLibrary.bTesteIsNull(vlMM))
                {
                    vlMM = 0;
                }
                if (ClassesDAO.CopyLibrary.bTesteIsNull(vlSS))
                {
                    vlSS = 0;
                }
                // Hours, minutes and seconds all in seconds: "01:30:15" gives (1*60+30)*60+15 =
                // 5415. The parts are taken from the trimmed copy, where the separator positions
                // were found.
                vlRenvSecondesWithStringHHMMSS = ((vlHH * 60) + vlMM) * 60 + vlSS;
                // A zero total is returned as null, so "00:00:00" and unparsable text both give
                // null.
                if (vlRenvSecondesWithStringHHMMSS == 0)
                {
                    vlRenvSecondesWithStringHHMMSS = null;
                }
            }
            return vlRenvSecondesWithStringHHMMSS;
        }

        /// <summary>
        /// Uses the same split as vlRenvSecondesWithStringHHMMSS, but ignores the text after the
        /// last colon: "01:30:45" gives 1*60+30 = 90. It also needs two separate colons, so "01:30"
        /// gives null.
        /// </summary>
        public Nullable<int> vlRenvMinutesWithStringHHMMSS(string szHHMMArg)
        {
            Nullable<int> vlRenvMinutesWithStringHHMMSS;
            string szHHMM = Strings.Trim(szHHMMArg);
            int vlNbreCaract;
            int vlPosPointSepa1;
            int vlPosPointSepa2;
            string szMMSS;
            string szHH;
            string szMM;
            Nullable<int> vlMM;
            Nullable<int> vlHH;

            vlRenvMinutesWithStringHHMMSS = null;
            if (ClassesDAO.CopyLibrary.szNullVide(szHHMM) != "")
            {
                vlNbreCaract = Strings.Len(szHHMM);
                // on récupère la position du premier point (":")
                vlPosPointSepa1 = Strings.InStr(szHHMM, ":", CompareMethod.Binary);
                // on récupère la position du deuxième point ( ":")
                vlPosPointSepa2 = Strings.InStrRev(szHHMM, ":", -1, CompareMethod.Binary);
                if (vlPosPointSepa1 != 0 && vlPosPointSepa2 != 0 && vlPosPointSepa1 != vlPosPointSepa2)
                {
                    szMMSS = Strings.Mid(szHHMM, vlPosPointSepa1 + 1, vlPosPointSepa2 - vlPosPointSepa1 - 1);
                    szHH = Strings.Left(szHHMM, vlPosPointSepa1 - 1);
                }
                else
                {
                    szMMSS = "";
                    szHH = "";
                }
                vlMM = vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(szMMSS), true);
                vlHH = vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(szHH), true);
                if (ClassesDAO.CopyLibrary.bTesteIsNull(vlHH))
                {
                    vlHH = 0;
                }
                if (ClassesDAO.CopyLibrary.bTesteIsNull(vlMM))
                {
                    vlMM = 0;
                }
                vlRenvMinutesWithStringHHMMSS = vlHH * 60 + vlMM;
                // A zero total, as with "00:00:59", is returned as null.
                if (vlRenvMinutesWithStringHHMMSS == 0)
                {
                    vlRenvMinutesWithStringHHMMSS = null;
                }
            }
            return vlRenvMinutesWithStringHHMMSS;
        }

        /// <summary>
        /// Normalises free text with szRenvoieHeureHHMMWithString, passing the negative and
        /// zero-hour options through, then counts minutes with vlRenvMinutesWithStringFormateeHHMM.
        /// </summary>
        public Nullable<int> vlRenvMinutesWithStringNonFormateeHHMM(string szHHMMArg, bool bNegatifPossibleArg, bool bCompleteHeureZeroArg = true)
        {
            return vlRenvMinutesWithStringFormateeHHMM(szRenvoieHeureHHMMWithString(szHHMMArg, bNegatifPossibleArg, bCompleteHeureZeroArg));
        }

        /// <summary>
        /// Parses "H:MM" to minutes, splitting at the first colon only: "1:45" gives 105. Without a
        /// colon, the whole text is hours, so "2" gives 120. Missing parts count as zero, and a
        /// zero total gives null.
        /// </summary>
        public Nullable<int> vlRenvMinutesWithStringFormateeHHMM(string szHHMMArg)
        {
            Nullable<int> vlRenvMinutesWithStringFormateeHHMM;
            string szHHMM;
            int vlNbreCaract;
            int vlPosPointSepHeureMinute;
            string szMM;
            string szHH;
            Nullable<int> vlMM;
            Nullable<int> vlHH;

            szHHMM = Strings.Trim(szHHMMArg);
            vlRenvMinutesWithStringFormateeHHMM = null;
            if (ClassesDAO.CopyLibrary.szNullVide(szHHMM) != "")
            {
                vlNbreCaract = Strings.Len(szHHMM);
                // on récupère la position du premier point (":")
                vlPosPointSepHeureMinute = Strings.InStr(szHHMM, ":", CompareMethod.Binary);
                if (vlPosPointSepHeureMinute != 0)
                {
                    // Right takes everything after the first colon, so any further colon stays
                    // inside the minutes text.
                    szMM = Strings.Right(szHHMM, vlNbreCaract - vlPosPointSepHeureMinute);
                    szHH = Strings.Left(szHHMM, vlPosPointSepHeureMinute - 1);
                }
                else
                {
                    szMM = "";
                    szHH = szHHMM;
                }
                vlMM = vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(szMM), true);
                vlHH = vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(szHH), true);
                if (ClassesDAO.CopyLibrary.bTesteIsNull(vlHH))
                {
                    vlHH = 0;
                }
                if (ClassesDAO.CopyLibrary.bTesteIsNull(vlMM))
                {
                    vlMM = 0;
                }
                vlRenvMinutesWithStringFormateeHHMM = vlHH * 60 + vlMM;
                if (vlRenvMinutesWithStringFormateeHHMM == 0)
                {
                    vlRenvMinutesWithStringFormateeHHMM = null;
                }
            }
            return vlRenvMinutesWithStringFormateeHHMM;
        }

        /// <summary>
        /// Returns the minutes from start to end using DateDiff, negative when the end is earlier;
        /// either date null gives 0. Convert.ToInt32 throws OverflowException when the difference
        /// exceeds the int range.
        /// </summary>
        public int lRenvMinutesEntreDeuxDateTime(Nullable<DateTime> vDateHeureDebArg, Nullable<DateTime> vDateHeureFinArg)
        {
            var lResult = 0;

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateHeureDebArg) && !ClassesDAO.CopyLibrary.bTesteIsNull(vDateHeureFinArg))
            {
                var dDate1 = (DateTime)vDateHeureDebArg;
                var dDate2 = (DateTime)vDateHeureFinArg;

                lResult = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Minute, dDate1, dDate2, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
            }
            return lResult;
        }

        /// <summary>
        /// Returns true when the period spans less than one full calendar year. A gap of more than
        /// one year gives false, and the same year gives true, even when the end precedes the
        /// start. With a one-year gap, the end must fall before the start's month and day: start
        /// day 15 of month 3 with end day 14 of month 3 the next year gives true, while end day 15
        /// gives false. The ref arguments are only read.
        /// </summary>
        public bool bTesterPeriodeInfEgaleAnnee(ref Nullable<DateTime> vDateDebArg, ref Nullable<DateTime> vDateFinArg)
        {
            bool bSortie;
            bSortie = true;
            // Only the year, month and day parts are compared, so the time of day never affects
            // the result.
            if ((ClassesDAO.CopyLibrary.lAnneeDate(vDateFinArg) - ClassesDAO.CopyLibrary.lAnneeDate(vDateDebArg)) > 1)
            {
                bSortie = false;
            }
            else
            {
                if ((ClassesDAO.CopyLibrary.lAnneeDate(vDateFinArg) - ClassesDAO.CopyLibrary.lAnneeDate(vDateDebArg)) == 1)
                {
                    if (ClassesDAO.CopyLibrary.lMoisDate(vDateDebArg) < ClassesDAO.CopyLibrary.lMoisDate(vDateFinArg))
                    {
                        bSortie = false;
                    }
                    else
                    {
                        if (ClassesDAO.CopyLibrary.lMoisDate(vDateDebArg) == ClassesDAO.CopyLibrary.lMoisDate(vDateFinArg) && ClassesDAO.CopyLibrary.lJourDate(vDateDebArg) <= ClassesDAO.CopyLibrary.lJourDate(vDateFinArg))
                        {
                            bSortie = false;
                        }
                    }
                }
            }
            return bSortie;
        }

        /// <summary>
        /// SetCodePaysAndDecimalesForMonnaie is called before ArgumentsDAO.StruDecimalisation is
        /// read, and the returned plural currency label comes from that structure.
        /// </summary>
        public string szRenvLibelleMonnaieForEtats()
        {
            string szLibelleMonnaieAff;
            ArgumentsDAO.SetCodePaysAndDecimalesForMonnaie();
            szLibelleMonnaieAff = ArgumentsDAO.StruDecimalisation.szLibelleMonnaiePluriel;
            return szLibelleMonnaieAff;
        }

        /// <summary>
        /// Asks the Windows GetShortPathName API for the 8.3 form of the path, using a
        /// 256-character buffer. The API's return value is discarded and the buffer text is
        /// returned, which is "" when the API writes nothing, such as for a path that does not
        /// exist.
        /// </summary>
        public string szGetShortPathFileName(string path)
        {
            var buffer = new StringBuilder(256);
            GetShortPathName(path, buffer, buffer.Capacity);

            return buffer.ToString();
        }

        /// <summary>
        /// Rounds to a whole number, half away from zero. It adds 0.5 to positive values or
        /// subtracts it from negative ones, then truncates toward zero. So 2.5 gives 3, -2.5 gives
        /// -3 and 2.49 gives 2.
        /// </summary>
        double lfMoneyRoundedZeroDecimale(double lfNbreArg)
        {
            double lResult;
            if (ClassesDAO.CopyLibrary.lfNullZero(lfNbreArg) != 0.0)
            {
                if (lfNbreArg > 0.0)
                {
                    lResult = lfNbreArg + 0.5;
                }
                else
                {
                    lResult = lfNbreArg - 0.5;
                }
                lResult = Conversion.Fix(lResult);
            }
            else
            {
                lResult = 0.0;
            }
            return lResult;
        }

        /// <summary>
        /// Applies the same rule at one decimal: scale by 10, shift by 0.5, truncate, then scale
        /// back. So 1.25 becomes 12.5, then 13, then 1.3, and -1.25 gives -1.3.
        /// </summary>
        double lfMoneyRoundedUneDecimale(double lfNbreArg)
        {
            double lResult;
            if (ClassesDAO.CopyLibrary.lfNullZero(lfNbreArg) != 0.0)
            {
                if (lfNbreArg > 0.0)
                {
                    lResult = lfNbreArg * 10.0 + 0.5;
                }
                else
                {
                    lResult = lfNbreArg * 10.0 - 0.5;
                }
                lResult = Conversion.Fix(lResult) / 10.0;
            }
            else
            {
                lResult = 0.0;
            }
            return lResult;
        }

        /// <summary>
        /// Rounds to two decimals by scaling with 100. The scaling is done in double, so 1.005
        /// scales to just under 100.5 and gives 1.00, not 1.01; 2.675 likewise gives 2.67.
        /// </summary>
        double lfMoneyRoundedDeuxDecimales(double lfNbreArg)
        {
            double lResult;
            if (ClassesDAO.CopyLibrary.lfNullZero(lfNbreArg) != 0.0)
            {
                if (lfNbreArg > 0.0)
                {
                    lResult = lfNbreArg * 100.0 + 0.5;
                }
                else
                {
                    lResult = lfNbreArg * 100.0 - 0.5;
                }
                lResult = Conversion.Fix(lResult) / 100.0;
            }
            else
            {
                lResult = 0.0;
            }
            return lResult;
        }

        /// <summary>
        /// Rounds to three decimals by scaling with 1000: 2.0625 becomes 2062.5, then 2063, then
        /// 2.063.
        /// </summary>
        double lfMoneyRoundedTroisDecimales(double lfNbreArg)
        {
            double lResult;
            if (ClassesDAO.CopyLibrary.lfNullZero(lfNbreArg) != 0.0)
            {
                if (lfNbreArg > 0.0)
                {
                    lResult = lfNbreArg * 1000.0 + 0.5;
                }
                else
                {
                    lResult = lfNbreArg * 1000.0 - 0.5;
                }
                lResult = Conversion.Fix(lResult) / 1000.0;
            }
            else
            {
                lResult = 0.0;
            }
            return lResult;
        }

        /// <summary>
        /// Divides the total by the quantity, with no rounding: 10 and 4 give 2.5. A quantity that
        /// lfNullZero reduces to 0 gives 0 instead of infinity or NaN from the double division.
        /// </summary>
        public double lfCalcPrixUnitaire(Nullable<double> vlfTotArg, Nullable<double> vlfNbrArg)
        {
            double lfCalcPrixUnitaire;
            if (ClassesDAO.CopyLibrary.lfNullZero(vlfNbrArg) == 0.0)
            {
                lfCalcPrixUnitaire = 0.0;
            }
            else
            {
                lfCalcPrixUnitaire = ClassesDAO.CopyLibrary.lfNullZero(vlfTotArg) / ClassesDAO.CopyLibrary.lfNullZero(vlfNbrArg);
            }
            return lfCalcPrixUnitaire;
        }

        /// <summary>
        /// A null amount stays null, so missing amounts are not turned into 0. Otherwise the amount
        /// and the number of decimals go to lfMoneyRounded.
        /// </summary>
        public Nullable<double> vlfMoneyRounded(Nullable<double> vlfNbreArg, Nullable<int> viNbreDecimalesArg)
        {
            Nullable<double> vlfMoneyRounded;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlfNbreArg))
            {
                vlfMoneyRounded = vlfNbreArg;
            }
            else
            {
                vlfMoneyRounded = lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(vlfNbreArg), viNbreDecimalesArg);
            }
            return vlfMoneyRounded;
        }
    }
}
