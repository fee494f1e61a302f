using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services.Models.Archiving
{
    /// <summary>
    /// The helpers of the archiving, restoring, activation and extraction windows: the site's folders
    /// and settings file, the archive log, text, date and SQL value formatting, data-row reads.
    /// </summary>
    public class ArchivLibrary
    {
        /// <summary>The file, in the archive folder, listing the archived and restored companies.</summary>
        public const string FileNameDossiersSupprimes = "DossiersSupprimes.txt";

        #region Folders and files

        /// <summary>The root folder of the site: the companies' folders lie below it.</summary>
        public string GetPathCoalaRacine()
        {
            return ConfigurerCoala.configurerCoalaClass._RepertoireSite();
        }

        /// <summary>The settings file of the site's local programs (local/bin/Coala.ini under the root).</summary>
        public string GetPathLocalBinCoalaIni()
        {
            return Path.Combine(GetPathCoalaRacine(), "local", "bin", "Coala.ini");
        }

        /// <summary>The temporary folder, ended by the folder separator when asked.</summary>
        public string PathTemporaryFiles(bool withAntislash)
        {
            var path = EnvironementHelper.NomRepertoireTemp();
            return withAntislash ? AddAntislash(path) : path;
        }

        /// <summary>The archive log: the archived and restored companies, one line each, in the archive folder.</summary>
        public string RenvPathFileNameDossiersSupprimesTxt()
        {
            var ini = new LanvaFen.Tools.IniFile(GetPathLocalBinCoalaIni());
            return Path.Combine(ini.IniReadValue("Configuration", "PATH_ARCHIVAGE_SUPPR"), FileNameDossiersSupprimes);
        }

        /// <summary>The path ended by the folder separator.</summary>
        public string AddAntislash(string path)
        {
            path = NullEmpty(path);
            return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
        }

        /// <summary>Opens the file with the program the system gives it.</summary>
        public void OpenDocument(string pathFileName)
        {
            try
            {
                Process.Start(pathFileName);
            }
            catch (Exception ex)
            {
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, pathFileName, true);
            }
        }

        #endregion

        #region Errors

        public void LogError(string message, string stackTrace, MethodBase method, bool isTemporary)
        {
            LogError(null, message, stackTrace, method, null, null, isTemporary);
        }

        public void LogError(string message, string stackTrace, MethodBase method, string argSuppl, bool isTemporary = false)
        {
            LogError(null, message, stackTrace, method, argSuppl, null, isTemporary);
        }

        /// <summary>
        /// Adds the error (its message, where it arose and the added text) to the archiving error
        /// log: in the temporary folder, or in the archive folder when it is not temporary.
        /// </summary>
        public void LogError(Exception exception, string message, string stackTrace, MethodBase method, string argSuppl, string fileName, bool isTemporary)
        {
            var folder = isTemporary ? PathTemporaryFiles(false) : Path.GetDirectoryName(RenvPathFileNameDossiersSupprimesTxt());
            if (string.IsNullOrEmpty(folder))
            {
                folder = PathTemporaryFiles(false);
            }
            var text = new StringBuilder();
            text.AppendLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + GetCodeCollaboCurrent());
            if (exception != null) text.AppendLine(exception.ToString());
            if (!string.IsNullOrEmpty(message)) text.AppendLine(message);
            if (method != null) text.AppendLine((method.DeclaringType != null ? method.DeclaringType.FullName + "." : "") + method.Name);
            if (!string.IsNullOrEmpty(argSuppl)) text.AppendLine(argSuppl);
            if (!string.IsNullOrEmpty(fileName)) text.AppendLine(fileName);
            if (!string.IsNullOrEmpty(stackTrace)) text.AppendLine(stackTrace);
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "ArchivageErreurs.log"), text.ToString(), Encoding.GetEncoding("iso-8859-1"));
        }

        #endregion

        #region Site

        /// <summary>The code of the signed-in collaborator.</summary>
        public string GetCodeCollaboCurrent()
        {
            var collaborateur = SiteCoala.siteCoalaClass._CollaborateurConnecte();
            return collaborateur == null ? string.Empty : NullEmpty(collaborateur.GetCode() ?? collaborateur.Nom);
        }

        /// <summary>Whether the signed-in collaborator works disconnected from the site.</summary>
        public bool IsGenerationExpertsIsInOfflineMode()
        {
            var collaborateur = SiteCoala.siteCoalaClass._CollaborateurConnecte();
            return collaborateur != null && collaborateur.GetEstDeconnecte() > 0;
        }

        /// <summary>Whether the company is one of the site's firms (billing entities).</summary>
        public CompanyAccountancyPractice IsCompanyAccountancyPractice(string companyCode)
        {
            foreach (EntiteDeFacturation cabinet in SiteCoala.siteCoalaClass._LeSite().Cabinets)
            {
                if (string.Equals(cabinet.Code, companyCode, StringComparison.OrdinalIgnoreCase))
                {
                    return CompanyAccountancyPractice.Yes;
                }
            }
            return CompanyAccountancyPractice.No;
        }

        /// <summary>The code of the group of companies, in lower case.</summary>
        public string RenvCodeCompanyGroup(object groupe)
        {
            var objet = groupe as ObjetGOO;
            return objet == null ? string.Empty : NullEmpty(objet.Code).ToLower();
        }

        /// <summary>Whether the site holds the company; if so, its group's code is given back.</summary>
        public bool SearchIfCompanyExistsInGenerationExperts(string companyCode, ref string codeCompanyGroup)
        {
            foreach (GroupeDeDossiers groupe in SiteCoala.siteCoalaClass._LeSite().GroupesDossiers)
            {
                foreach (Dossier dossier in groupe.Dossiers)
                {
                    if (string.Equals(dossier.Code, companyCode, StringComparison.OrdinalIgnoreCase))
                    {
                        codeCompanyGroup = groupe.Code;
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region SQL base

        /// <summary>Whether the site has a SQL Server base.</summary>
        public bool ExistsBaseSql()
        {
            return !string.IsNullOrEmpty(ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.Server);
        }

        /// <summary>Runs the update on the site's SQL Server base.</summary>
        public void UpdateBaseSqlAfterRestaurationArchiving(string query)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = ConfigurerCoala.configurerCoalaClass.SqlServerName,
                InitialCatalog = ConfigurerCoala.configurerCoalaClass.SqlDataBaseName,
                IntegratedSecurity = true,
            };
            using (var connection = new SqlConnection(builder.ConnectionString))
            using (var command = new SqlCommand(query, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>The text as a SQL string literal, followed by ", " when more values follow.</summary>
        public string RenvStringSQL(string value, bool withComma)
        {
            return "'" + NullEmpty(value).Replace("'", "''") + "'" + (withComma ? ", " : string.Empty);
        }

        /// <summary>The number as a SQL literal, followed by ", " when more values follow.</summary>
        public string RenvNbreIntSQL(int value, bool withComma)
        {
            return value.ToString(CultureInfo.InvariantCulture) + (withComma ? ", " : string.Empty);
        }

        public int RenvIntegerWithBoolean(bool value)
        {
            return value ? 1 : 0;
        }

        #endregion

        #region Archive terms

        /// <summary>The word of the operation as the archive log writes it; empty for All (every operation).</summary>
        public string RenvTypeArchivageRestauration(ArchiveRestore archiveRestore)
        {
            switch (archiveRestore)
            {
                case ArchiveRestore.Archivage:
                    return "Archivage";
                case ArchiveRestore.Restauration:
                    return "Restauration";
                default:
                    return string.Empty;
            }
        }

        public string RenvTypeArchivageDossierTotal()
        {
            return "Archivage total";
        }

        public string RenvTypeArchivageDossierPartiel()
        {
            return "Archivage partiel";
        }

        public string RenvTypeRestaurationDossierTotale()
        {
            return "Restauration totale";
        }

        /// <summary>The title of the restoring windows for the kind of archive.</summary>
        public string RenvTitleForRestoration(TypeArchiving typeArchiving)
        {
            switch (typeArchiving)
            {
                case TypeArchiving.DossierTotal:
                    return "Restauration d'un dossier archivé totalement";
                case TypeArchiving.DossierPartiel:
                    return "Restauration des données archivées d'un dossier";
                default:
                    return "Restauration";
            }
        }

        #endregion

        #region Text, numbers and dates

        public string NullEmpty(string value)
        {
            return value ?? string.Empty;
        }

        public int NullZero(int? value)
        {
            return value ?? 0;
        }

        public string ReturnVariantString(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        /// <summary>The last length characters of the text (the whole text when shorter).</summary>
        public string Right(string value, int length)
        {
            value = NullEmpty(value);
            if (length <= 0) return string.Empty;
            return length >= value.Length ? value : value.Substring(value.Length - length);
        }

        /// <summary>The number the text holds; null when it holds none (logged unless silent).</summary>
        public int? ConvertStringToInt(string value, bool silent)
        {
            int result;
            if (int.TryParse(NullEmpty(value).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            if (!silent && !string.IsNullOrWhiteSpace(value))
            {
                LogError("Valeur numérique attendue : " + value, null, MethodBase.GetCurrentMethod(), true);
            }
            return null;
        }

        public DateTime RechDateEndOfMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
        }

        /// <summary>The month and the year on two digits each (MMyy).</summary>
        public string RenvDateMMAA(DateTime date)
        {
            return date.ToString("MMyy", CultureInfo.InvariantCulture);
        }

        /// <summary>The date of a kernel day number written as text; null when the text holds none.</summary>
        public DateTime? RenvoieDateCoalaWithStringInteger(string value)
        {
            var day = ConvertStringToInt(value, true);
            if (day == null || day.Value <= 0)
            {
                return null;
            }
            return CoalaDateTime.CoalaDate2Date(day.Value);
        }

        #endregion

        #region Data rows

        private static object GetValueFieldDataRow(DataRow dataRow, string columnName)
        {
            if (dataRow == null || !dataRow.Table.Columns.Contains(columnName) || dataRow[columnName] == DBNull.Value)
            {
                return null;
            }
            return dataRow[columnName];
        }

        public string GetValueFieldStringDataRow(DataRow dataRow, string columnName)
        {
            var value = GetValueFieldDataRow(dataRow, columnName);
            return value == null ? string.Empty : value.ToString();
        }

        public Guid GetValueFieldGuidDataRow(DataRow dataRow, string columnName)
        {
            var value = GetValueFieldDataRow(dataRow, columnName);
            if (value is Guid) return (Guid)value;
            Guid guid;
            return value != null && Guid.TryParse(value.ToString(), out guid) ? guid : Guid.Empty;
        }

        public int GetValueFieldIntDataRow(DataRow dataRow, string columnName)
        {
            var value = GetValueFieldDataRow(dataRow, columnName);
            return value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
