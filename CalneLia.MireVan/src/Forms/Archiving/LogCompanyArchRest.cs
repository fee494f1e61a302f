/*
 * Keeps a tab-separated text log of company archiving and restoring operations in step with an
 * in-memory DataTable of string columns. A load reads the log in ISO-8859-1, filters lines by the
 * archive/restore term in field 9 and by this instance's archiving type in field 8, and refills
 * CompanyDataTable. Lookups run over whatever the last load left in the table. Appending and
 * removing both reload the whole log first, so any filtered view a caller loaded earlier is
 * replaced. The log path, the filter terms, number conversion and error logging all come from the
 * ArchivLibrary instance.
 */
using System;
using System.Data;
using CalneLia.MireVan.Services.Models.Archiving;
using System.IO;
using System.Text;

namespace CalneLia.MireVan.Forms.Archiving
{
    /// <summary>
    /// Holds one DataTable and its DataSet, plus a load-failure flag and a cached temp-file path
    /// that later calls in the same instance reuse.
    /// </summary>
    public class LogCompanyArchRest
    {
        /// <summary>
        /// These names serve both as DataColumn names when the table is built and as row indexers
        /// when a row is read back.
        /// </summary>
        public const string collArchNoLigne = "collArchNoLigne";
        public const string collArchCodeDossier = "collArchCodeDossier";
        public const string collArchNomDossier = "collArchNomDossier";
        public const string collArchCodeGroupeDossier = "collArchCodeGroupeDossier";
        public const string collArchLibelleGroupeDossier = "collArchLibelleGroupeDossier";
        public const string collArchPathLogiqueArchivage = "collArchPathLogiqueArchivage";
        public const string collArchDateArchivage = "collArchDateArchivage";
        public const string collArchHeureArchivage = "collArchHeureArchivage";
        public const string collArchTypeArchivage = "collArchTypeArchivage";
        public const string collArchArchivageRestauration = "collArchArchivageRestauration";
        public const string collArchDossierEntite = "collArchDossierEntite";
        public const string collArchCodeCollaboArchi = "collArchCodeCollaboArchi";
        public const string collArchPathRootArchivage = "collArchPathRootArchivage";
        public const string collArchLibelleAffiche = "collArchLibelleAffiche";
        public const string collArchNomGroupeDossier = "collArchNomGroupeDossier";

        /// <summary>
        /// Backing fields stay null until first read; the getters then create empty objects, so the
        /// properties never return null.
        /// </summary>
        private DataTable _CompanyDataTable;
        private DataSet _CompanyDataSet;

        /// <summary>
        /// The given table receives the columns and is added to the given DataSet on the first
        /// load, not here.
        /// </summary>
        public LogCompanyArchRest(DataSet dossierDataSet, DataTable dossierDataTable, TypeArchiving typeArchiving)
        {
            ColumnsAreInCreation = false;
            CompanyDataTable = dossierDataTable;
            CompanyDataSet = dossierDataSet;
            PathFileNameTempTxt = string.Empty;
            TypeArchiving = typeArchiving;
            ArchivLibra = new ArchivLibrary();
        }

        /// <summary>
        /// Leaves the table and DataSet unset, so the first load builds them through the lazy
        /// getters.
        /// </summary>
        public LogCompanyArchRest(TypeArchiving typeArchiving)
        {
            ArchivLibra = new ArchivLibrary();
            TypeArchiving = typeArchiving;
            PathFileNameTempTxt = string.Empty;
        }

        #region " Propriétés "

        /// <summary>
        /// Once true, columns are never added again: a second Columns.Add with the same name, or a
        /// second Tables.Add of the same table, would throw.
        /// </summary>
        private bool ColumnsAreInCreation { get; set; }

        /// <summary>
        /// Set on every load, and true only for errors other than a missing file or folder. The
        /// methods that rewrite or renumber the log check it so they never act on a partly read
        /// log.
        /// </summary>
        private bool LastLoadFailed { get; set; }

        /// <summary>
        /// Chooses the field 8 filter applied during a load; values other than DossierTotal and
        /// DossierPartiel apply no filter.
        /// </summary>
        private TypeArchiving TypeArchiving { get; set; }

        /// <summary>
        /// Starts empty and is filled once by RenvPathFileNameTempTxt, so every call within one
        /// instance uses the same temp file.
        /// </summary>
        private string PathFileNameTempTxt { get; set; }

        private ArchivLibrary ArchivLibra { get; set; }

        public DataSet CompanyDataSet
        {
            get
            {
                if (this._CompanyDataSet == null)
                {
                    this._CompanyDataSet = new DataSet();
                }

                return _CompanyDataSet;
            }
            set { this._CompanyDataSet = value; }
        }

        public DataTable CompanyDataTable
        {
            get
            {
                if (this._CompanyDataTable == null)
                {
                    this._CompanyDataTable = new DataTable();
                }

                return this._CompanyDataTable;
            }
            set { this._CompanyDataTable = value; }
        }

        #endregion


        #region " Méthodes "

        /// <summary>
        /// Transfère un record de la Table des dossiers supprimés dans une structure...
        /// </summary>
        /// <param name="oneRow">Rcord en cours de parcours dans la DataTable</param>
        /// <returns>Struture du record formaté</returns>
        private OneLineLogCompanyArchRest TransfererRowToStruLigneLogDossiersArchivesRestaures(DataRow oneRow)
        {
            // Every column must hold a string, because a DBNull value makes these casts throw; the
            // loader fills every column, so rows it added are safe to read.
            var oneLigneReaDos = new OneLineLogCompanyArchRest
            {
                NoLine = (string) oneRow[collArchNoLigne],
                CompanyCode = (string) oneRow[collArchCodeDossier],
                CompanyName = (string) oneRow[collArchNomDossier],
                CodeGroupCompany = (string) oneRow[collArchCodeGroupeDossier],
                NameCompanyGroup = (string) oneRow[collArchLibelleGroupeDossier],
                PathLogicalToArchive = (string) oneRow[collArchPathLogiqueArchivage],
                DateArchiving = (string) oneRow[collArchDateArchivage],
                HourArchiving = (string) oneRow[collArchHeureArchivage],
                TypeOfArchiving = (string) oneRow[collArchTypeArchivage],
                TermArchiveRestore = (string) oneRow[collArchArchivageRestauration],
                TermDossierEntite = (string) oneRow[collArchDossierEntite],
                CodeUserArchiving = (string) oneRow[collArchCodeCollaboArchi],
                PathRootArchiving = (string) oneRow[collArchPathRootArchivage],
                LibelleDisplayed = (string) oneRow[collArchLibelleAffiche],
            };

            return oneLigneReaDos;
        }

        /// <summary>
        /// Recherche d'un lgne en fonction du numéro de ligne
        /// </summary>
        /// <param name="noLigneVal">Le numéro de ligne recherché</param>
        /// <returns>Le struucture du djcier recherché</returns>
        public OneLineLogCompanyArchRest RechOneLigneDossierInDataTable(string noLigneVal)
        {
            // Stays a default-constructed line when nothing matches.
            var rowLigneDoss = new OneLineLogCompanyArchRest();

            // The loop does not stop at a match, so when several rows share a number the last one
            // wins.
            foreach (DataRow oneRow in this.CompanyDataTable.Rows)
            {
                var oneLigneDoss = this.TransfererRowToStruLigneLogDossiersArchivesRestaures(oneRow);

                // The comparison ignores case.
                if (oneLigneDoss.NoLine.ToLower() == noLigneVal.ToLower())
                {
                    rowLigneDoss = oneLigneDoss;
                }
            }

            return rowLigneDoss;
        }

        /// <summary>
        /// Création des colonnes au niveau du DataTable Dossiers restaurés en fonction des champs restaurés...
        /// </summary>
        private void AddColumnsOnDataTableArchivageRestauration()
        {
            if (!this.ColumnsAreInCreation)
            {
                // The flag is set before the columns are added, so a throw while building leaves
                // the table without its columns and no later call tries again.
                this.ColumnsAreInCreation = true;
                this.CompanyDataTable.TableName = "ArchivageRestauration";
                // BeginInit and EndInit wrap all the column additions as a single initialisation.
                this.CompanyDataTable.BeginInit();

                var dc = new DataColumn(collArchNoLigne, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);
                dc = new DataColumn(collArchCodeDossier, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);
                dc = new DataColumn(collArchNomDossier, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);
                dc = new DataColumn(collArchCodeGroupeDossier, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);
                dc = new DataColumn(collArchLibelleGroupeDossier, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);
                dc = new DataColumn(collArchPathLogiqueArchivage, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);
                dc = new DataColumn(collArchDateArchivage, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);
                dc = new DataColumn(collArchHeureArchivage, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);
                dc = new DataColumn(collArchTypeArchivage, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);
                dc = new DataColumn(collArchArchivageRestauration, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);
                dc = new DataColumn(collArchDossierEntite, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);
                dc = new DataColumn(collArchCodeCollaboArchi, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);
                dc = new DataColumn(collArchPathRootArchivage, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);
                dc = new DataColumn(collArchLibelleAffiche, typeof (string), null, MappingType.Element);
                this.CompanyDataTable.Columns.Add(dc);

                this.CompanyDataTable.EndInit();
                // A table can belong to only one DataSet, which is one reason this block runs
                // once.
                this.CompanyDataSet.Tables.Add(this.CompanyDataTable);
            }
        }

        /// <summary>
        /// Charger les lignes du fichier des dossiers supprimés dans le DataTable...
        /// </summary>
        public void AddRowsOnTableArchivageRestauration(ArchiveRestore typeRestorationArchivage)
        {
            StreamReader sr = null;
            // Cleared at the start so a failure from an earlier load does not carry over.
            this.LastLoadFailed = false;

            try
            {
                this.AddColumnsOnDataTableArchivageRestauration();
                // Earlier rows are dropped, so each load replaces the table's contents.
                this.CompanyDataTable.Rows.Clear();
                // When this returns an empty string, the field 9 filter below accepts every line.
                string typeLigneArchivageRestauration =
                    this.ArchivLibra.RenvTypeArchivageRestauration(typeRestorationArchivage);
                // The same ISO-8859-1 encoding is used by the writers, so accented text survives a
                // round trip.
                sr = new StreamReader(this.ArchivLibra.RenvPathFileNameDossiersSupprimesTxt(),
                    Encoding.GetEncoding("iso-8859-1"));
                string s;
                while ((s = sr.ReadLine()) != null)
                {
                    // Empty lines are skipped.
                    if (s.Length > 0)
                    {
                        // Field layout by index: 0 line number, 1 code, 2 name, 3 group code, 4
                        // group label, 5 logical path, 6 date, 7 hour, 8 archiving type, 9
                        // archive/restore term, 10 entity, 11 user code, 12 root path.
                        var oneRow = s.Split('\x0009');
                        var okAddRow = true;
                        // Lines with fewer than 11 fields are dropped; fields 0 to 10 are required
                        // and 11 and 12 are optional.
                        if (oneRow.GetLength(0) < 11)
                        {
                            okAddRow = false;
                        }

                        if (okAddRow)
                        {
                            okAddRow = false;
                            // Case-insensitive match of field 9 against the requested term.
                            if (typeLigneArchivageRestauration.Length == 0 ||
                                oneRow.GetValue(9)
                                    .ToString()
                                    .ToLower() == typeLigneArchivageRestauration.ToLower())
                            {
                                okAddRow = true;
                            }
                        }

                        if (okAddRow)
                        {
                            okAddRow = false;
                            var typeArchivageVal = string.Empty;

                            // Only the two named types pick a term; any other value leaves it
                            // empty, and field 8 is then not checked.
                            switch (this.TypeArchiving)
                            {
                                case TypeArchiving.DossierTotal:
                                    typeArchivageVal = this.ArchivLibra.RenvTypeArchivageDossierTotal();
                                    break;
                                case TypeArchiving.DossierPartiel:
                                    typeArchivageVal = this.ArchivLibra.RenvTypeArchivageDossierPartiel();
                                    break;
                            }

                            if (typeArchivageVal.Length == 0 ||
                                oneRow.GetValue(8).ToString().ToLower() ==
                                typeArchivageVal.ToLower())
                            {
                                okAddRow = true;
                            }
                        }

                        if (okAddRow)
                        {
                            // Each GetValue(i++) maps the next field to the next column in order;
                            // fields past index 12 are ignored.
                            var i = 0;
                            var myRow = this.CompanyDataTable.NewRow();
                            myRow[collArchNoLigne] = oneRow.GetValue(i++);
                            myRow[collArchCodeDossier] = oneRow.GetValue(i++);
                            myRow[collArchNomDossier] = oneRow.GetValue(i++);
                            myRow[collArchCodeGroupeDossier] = oneRow.GetValue(i++);
                            myRow[collArchLibelleGroupeDossier] = oneRow.GetValue(i++);
                            myRow[collArchPathLogiqueArchivage] = oneRow.GetValue(i++);
                            myRow[collArchDateArchivage] = oneRow.GetValue(i++);
                            myRow[collArchHeureArchivage] = oneRow.GetValue(i++);
                            myRow[collArchTypeArchivage] = oneRow.GetValue(i++);
                            myRow[collArchArchivageRestauration] = oneRow.GetValue(i++);
                            myRow[collArchDossierEntite] = oneRow.GetValue(i++);
                            // With an 11-field line, i is 11 here, Length > 11 is false, so the
                            // user code and root path are both set to empty strings.
                            myRow[collArchCodeCollaboArchi] = oneRow.Length > i ? oneRow.GetValue(i++) : string.Empty;
                            myRow[collArchPathRootArchivage] = oneRow.Length > i ? oneRow.GetValue(i++) : string.Empty;
                            // The displayed label joins name, group label, date, archiving type
                            // and code in that order; for fields 2 "N", 4 "G", 6 "D", 8 "T" and 1
                            // "C" it becomes "N | G | D | T | C".
                            myRow[collArchLibelleAffiche] = oneRow.GetValue(2)
                                                                ?.ToString() + " | " +
                                                            oneRow.GetValue(4)
                                                                ?.ToString() + " | " +
                                                            oneRow.GetValue(6)
                                                                ?.ToString() + " | " +
                                                            oneRow.GetValue(8)
                                                                ?.ToString() + " | " +
                                                            oneRow.GetValue(1)
                                                                ?.ToString();
                            this.CompanyDataTable.Rows.Add(myRow);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Errors are logged and not rethrown. Callers get whatever rows were loaded before
                // the failure; a missing log (or log folder) is an empty one, not a failure.
                this.LastLoadFailed = !(err is FileNotFoundException || err is DirectoryNotFoundException);
                this.ArchivLibra.LogError(err.Message, err.StackTrace, err.TargetSite, false);
            }
            finally
            {
                // The reader is closed whether or not the read threw.
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// Renvoie le chemin du fichier texte temporaire
        /// </summary>
        private string RenvPathFileNameTempTxt()
        {
            // Builds the name only while no path is cached, so the file removed at the end of a
            // rewrite is the same one that was written.
            if (this.ArchivLibra.NullEmpty(PathFileNameTempTxt) == string.Empty)
            {
                var random = new Random();
                // The name joins the temp folder, date, time, current user code and a random
                // number from 0 to 9999; at 14:05:09 with random 42 it ends in
                // "_140509_<user>_42.txt".
                PathFileNameTempTxt = this.ArchivLibra.PathTemporaryFiles(true) + "ArchRest_" +
                                      DateTime.Now.ToString("yyyyMMdd") + "_" +
                                      DateTime.Now.ToString("HHmmss") + "_" +
                                      this.ArchivLibra.GetCodeCollaboCurrent() + "_" +
                                      random.Next(10000).ToString() + ".txt";
            }

            return (PathFileNameTempTxt);
        }

        /// <summary>
        /// recheche du numero de ligne max en cours
        /// </summary>
        /// <param name="noLigneMaxVal">Pour renvoyer le numéro de ligne max s'il  l'appelant</param>
        /// <returns>Operation bien passée</returns>
        private bool RechNoLigneMaxOnDossiersSupprimesTxt(ref int noLigneMaxVal)
        {
            var retour = false;
            try
            {
                noLigneMaxVal = 0;
                // Reloads every line with no archive/restore filter and replaces the table's
                // contents; field 8 is still filtered by this instance's archiving type, so the
                // maximum covers only the lines of that type.
                this.AddRowsOnTableArchivageRestauration(ArchiveRestore.All);
                // A failed read returns false so no line number is derived from a partial log; a
                // missing log leaves the table empty, the maximum stays 0, and the next line is
                // numbered 1.
                if (this.LastLoadFailed)
                {
                    return false;
                }

                foreach (DataRow oneRow in this.CompanyDataTable.Rows)
                {
                    // For rows numbered "3", "7" and "5" the loop ends with 7.
                    var noLigneVal = this.ArchivLibra.NullZero(
                        this.ArchivLibra.ConvertStringToInt((string) oneRow[collArchNoLigne], false));
                    if (noLigneMaxVal < noLigneVal)
                    {
                        noLigneMaxVal = noLigneVal;
                    }
                }

                retour = true;
            }
            catch (Exception err)
            {
                this.ArchivLibra.LogError(err.Message, err.StackTrace, err.TargetSite, false);
                retour = false;
            }

            return (retour);
        }

        /// <summary>
        /// Formatage d'une ligne pour les fichier dossiers supprimés...
        /// </summary>
        /// <param name="oneLineLog">La ligne de log en cours à formater</param>
        /// <returns>Retour de la chaine formatée...</returns>
        private string FormateOneLigneForDossiersSupprimesTxt(OneLineLogCompanyArchRest oneLineLog)
        {
            // Tabs inside free-text fields become "-" so they cannot add fields; the line number,
            // date, hour, entity, user code and root path are written as they are.
            string sep = "\t";
            // The root path is written with a trailing space and then a final tab, so a written
            // line splits into 14 parts, the last one empty, and field 12 reads back with that
            // space.
            return oneLineLog.NoLine + sep + oneLineLog.CompanyCode.Replace(sep, "-") + sep +
                   oneLineLog.CompanyName.Replace(sep, "-") + sep +
                   oneLineLog.CodeGroupCompany.Replace(sep, "-") + sep +
                   oneLineLog.NameCompanyGroup.Replace(sep, "-") + sep +
                   oneLineLog.PathLogicalToArchive.Replace(sep, "-") + sep +
                   oneLineLog.DateArchiving + sep + oneLineLog.HourArchiving + sep +
                   this.ArchivLibra.NullEmpty(oneLineLog.TypeOfArchiving) + sep +
                   this.ArchivLibra.NullEmpty(oneLineLog.TermArchiveRestore) + sep +
                   oneLineLog.TermDossierEntite + sep +
                   oneLineLog.CodeUserArchiving + sep + oneLineLog.PathRootArchiving + " " + sep;
        }

        /// <summary>
        /// Eliminer un dossier de la liste des dossiers supprimés...
        /// </summary>
        /// <param name="codeDossierVal">Le code du dossier à éliminer dans le fichier des dossiers supprimés</param>
        /// <returns>L'opératiopn s'est  bien déroulée</returns>
        public bool EliminerDossierArchiveInDossiersSupprimesTxt(string codeDossierVal)
        {
            // Rewrites the log without one company's archiving entries, building the result in a
            // temp file and then copying it over the log.
            StreamWriter sr = null;
            var retour = false;

            try
            {
                int nbDos = 0;
                // The temp writer opens before the load; if the load fails it is closed and
                // deleted and the log is left untouched.
                sr = new StreamWriter(this.RenvPathFileNameTempTxt(), true, Encoding.GetEncoding("iso-8859-1"));
                // This reload also replaces the table's contents with the current log, filtered by
                // field 8 as in any load.
                this.AddRowsOnTableArchivageRestauration(ArchiveRestore.All);
                if (this.LastLoadFailed)
                {
                    sr.Close();
                    File.Delete(this.RenvPathFileNameTempTxt());
                    return false;
                }

                foreach (DataRow oneRow in this.CompanyDataTable.Rows)
                {
                    var oneLigneDoss = this.TransfererRowToStruLigneLogDossiersArchivesRestaures(oneRow);

                    // A row is dropped only when both its code matches, ignoring case, and its
                    // term equals the Archiving term; restore entries for the same company are
                    // kept, and kept rows keep their line numbers.
                    if (oneLigneDoss.CompanyCode.ToLower() != codeDossierVal.ToLower() ||
                        this.ArchivLibra.NullEmpty(oneLigneDoss.TermArchiveRestore).ToLower() !=
                        this.ArchivLibra.RenvTypeArchivageRestauration(ArchiveRestore.Archiving).ToLower())
                    {
                        var s = FormateOneLigneForDossiersSupprimesTxt(oneLigneDoss);
                        sr.WriteLine(s);
                        nbDos = nbDos + 1;
                    }
                }

                // Closed here so everything is written to disk and the file is free before it is
                // copied.
                sr.Close();
                // When no row is kept the log file itself is deleted instead of being left empty.
                if (nbDos == 0)
                {
                    File.Delete(this.ArchivLibra.RenvPathFileNameDossiersSupprimesTxt());
                }
                else
                {
                    // Overwrites the log in one copy; the temp file is removed just after.
                    File.Copy(this.RenvPathFileNameTempTxt(), this.ArchivLibra.RenvPathFileNameDossiersSupprimesTxt(),
                        true);
                }

                File.Delete(this.RenvPathFileNameTempTxt());
                retour = true;
            }
            catch (Exception err)
            {
                this.ArchivLibra.LogError(err.Message, err.StackTrace, err.TargetSite, false);
                retour = false;
            }
            finally
            {
                if (sr != null)
                {
                    // Closing a second time after the normal Close has no further effect.
                    sr.Close();
                }
            }

            return (retour);
        }

        /// <summary>
        /// Ecriture d'un record dans le fichier des dossiers supprimés...
        /// </summary>
        /// <param name="oneLigLog">Structure de la ligne dossier à ajouter</param>
        /// <returns>Operation bien passée</returns>
        public bool AddOneDossierOnDossiersSupprimesTxt(OneLineLogCompanyArchRest oneLigLog)
        {
            // Appends one line numbered one above the current maximum; it writes nothing when the
            // maximum cannot be found.
            StreamWriter sr = null;
            var retour = true;

            try
            {
                string s;
                var noLigneMax = 0;
                // This call reloads the log into the table, so after an add the table holds the
                // lines of this instance's type before the new one.
                retour = this.RechNoLigneMaxOnDossiersSupprimesTxt(ref noLigneMax);

                if (retour)
                {
                    // Opened in append mode, so the existing lines stay as they are and a missing
                    // log file is created.
                    sr = new StreamWriter(this.ArchivLibra.RenvPathFileNameDossiersSupprimesTxt(), true,
                        Encoding.GetEncoding("iso-8859-1"));
                    noLigneMax++;
                    // The line number passed in is overwritten: with a maximum of 7 the new line
                    // is written as 8.
                    oneLigLog.NoLine = noLigneMax.ToString();
                    s = this.FormateOneLigneForDossiersSupprimesTxt(oneLigLog);
                    sr.WriteLine(s);
                }
            }
            catch (Exception err)
            {
                retour = false;
                // This overload also passes the log path to the error log.
                this.ArchivLibra.LogError(err.Message, err.StackTrace, err.TargetSite,
                    this.ArchivLibra.RenvPathFileNameDossiersSupprimesTxt(), false);
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }

            return (retour);
        }

        #endregion
    }
}
