/*
 * Reads the worksheet names of the Excel file at szPathNameXlsYoozFrm into the result test file
 * and then records a true/false outcome. LancerLectureExcelFileYooz first tries OLE DB on a
 * temporary copy named with the file's own extension, then a copy named with the other Excel
 * extension. As a last resort it opens the file with Workbook, which succeeds only for a
 * single-sheet file. Each attempt deletes and rewrites the result file, so only the last attempt's
 * names remain. LanceEcrireResultTrueFalseInFileNameResultTest writes the final outcome.
 */
namespace BillingDAO.Compta
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Data;
    using System.Data.OleDb;
    using CalneLia.BillingCore.Database;
    using CalneLia.Kernel.Core.Xls;

    public class WorkSheetYooz
    {
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        public WorkSheetYooz(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        #region ReadFileExcelWithOleDb
        /// <summary>
        /// Reads the OLE DB Tables schema of the already opened connection; only entries ending in
        /// "$" or "$'" are kept as worksheets.
        /// </summary>
        public List<string> GetWorkSheetsFromFileXlsXlsx(ref ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            List<string> workSheetsNames = new List<string>();

            string columnName = "Table_Name";
            foreach (DataRow row in strXmlReadCmiArg.strZentera.ObjetConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows)
            {
                if (row[columnName].ToString().EndsWith("$") || row[columnName].ToString().EndsWith("$'"))
                {
                    string LastWorkSheet = row[columnName].ToString();
                    // Drops the trailing "$", so "Sheet1$" becomes "Sheet1", and unquotes "'My Sheet$'" to "My Sheet".
                    LastWorkSheet = LastWorkSheet.EndsWith("$'") && LastWorkSheet.StartsWith("'") ? LastWorkSheet.Substring(1, LastWorkSheet.Length - 3) : LastWorkSheet.Substring(0, LastWorkSheet.Length - (LastWorkSheet.EndsWith("$'") ? 2 : 1));
                    // Undoes doubled quotes inside quoted names, so "'Bob''s Data$'" ends up as
                    // "Bob's Data".
                    LastWorkSheet = LastWorkSheet.Replace("''", "'");
                    workSheetsNames.Add(LastWorkSheet);
                }
            }

            return workSheetsNames;
        }

        /// <summary>
        /// Returns false on any exception, letting LancerLectureExcelFileYooz move on to the next
        /// reading method.
        /// </summary>
        private bool TryToReadFileExcelWithOleDb(string extensionWithPointArg)
        {
            bool bRes = true;
            StreamWriter objStreamWriter = null;
            string szPathNameXlsTempoForYooz = string.Empty;

            try
            {
                ConstantsTypes.StruXmlReadCmi strXmlReadCmi = new ConstantsTypes.StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
                strXmlReadCmi.Initialize();
                strXmlReadCmi.strArg = ArgumentsDAO.strArg;
                Libraries.ClsOpenXlsWithAdo01 clsOpenXlsWithAdo01 = new Libraries.ClsOpenXlsWithAdo01(ArgumentsDAO, ClassesDAO);

                string lSzRep = Path.GetDirectoryName(ArgumentsDAO.strArg.strArgTrait.vszPathFileNameResultTestFrm);
                if (!Directory.Exists(lSzRep))
                {
                    Directory.CreateDirectory(lSzRep);
                }

                // The result file is deleted first, so append mode on a fresh file starts it
                // empty; names are written in ISO-8859-1.
                ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(ArgumentsDAO.strArg.strArgTrait.vszPathFileNameResultTestFrm, EnumAffDialogException.Yes);
                objStreamWriter = new StreamWriter(ArgumentsDAO.strArg.strArgTrait.vszPathFileNameResultTestFrm, true, Encoding.GetEncoding("iso-8859-1"));

                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()));
                // The extension passed in, not the source file's, picks the temporary name built
                // with the WSY prefix. This lets the same content be opened as .xls or .xlsx.
                switch (extensionWithPointArg.ToLower())
                {
                    case ".xls":
                        szPathNameXlsTempoForYooz = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) + ClassesDAO.CopyLibraries.szRenvFileTempoXls("WSY");
                        break;
                    case ".xlsx":
                        szPathNameXlsTempoForYooz = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) + ClassesDAO.CopyLibraries.szRenvFileTempoXlsx("WSY");
                        break;
                }
                ClassesDAO.CopyLibraries.DetruireFichierWithTest(szPathNameXlsTempoForYooz);
                // The connection opens this temporary copy rather than the source file, which is
                // deleted again in the finally block.
                ClassesDAO.CopyLibraries.bCopyFileWithFSO(ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathNameXlsYoozFrm, szPathNameXlsTempoForYooz, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog, string.Empty);

                // ClsOpenXlsWithAdo01 builds the connection string from the temporary path in
                // PrepareConnAndCommand; the connection must be open before
                // GetWorkSheetsFromFileXlsXlsx runs.
                clsOpenXlsWithAdo01.gvszPathFileNameExcelVpdFrm = szPathNameXlsTempoForYooz;
                clsOpenXlsWithAdo01.PrepareConnAndCommand();

                strXmlReadCmi.strZentera.ObjetConnection.ConnectionString = clsOpenXlsWithAdo01.gszConn;
                strXmlReadCmi.strZentera.ObjetConnection.Open();

                List<string> workSheetsNames = GetWorkSheetsFromFileXlsXlsx(ref strXmlReadCmi);
                foreach (string workSheetCurrent in workSheetsNames)
                {
                    // Blank names are skipped, so the result file holds one non-empty sheet name
                    // per line.
                    if (!string.IsNullOrWhiteSpace(workSheetCurrent))
                    {
                        objStreamWriter.WriteLine(workSheetCurrent);
                    }
                }

                strXmlReadCmi.strZentera.ObjetConnection.Close();
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TryToReadFileExcelWithOleDb", ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathNameXlsYoozFrm, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                bRes = false;
            }
            finally
            {
                // Closing the writer and deleting the temporary copy run even after a failure;
                // errors here are swallowed so the returned outcome stands.
                try
                {
                    if (objStreamWriter != null)
                    {
                        objStreamWriter.Close();
                    }
                    if (!string.IsNullOrWhiteSpace(szPathNameXlsTempoForYooz))
                    {
                        ClassesDAO.CopyLibraries.DetruireFichierWithTest(szPathNameXlsTempoForYooz);
                    }
                }
                catch { }
            }

            return bRes;
        }
        #endregion

        #region ReadFileExcelWithWorkSheet
        /// <summary>
        /// Opens the source file directly with Workbook, without a temporary copy, and succeeds
        /// only when it has exactly one worksheet.
        /// </summary>
        private bool TryToReadFileExcelWithWorkSheet()
        {
            bool bRes = true;
            StreamWriter objStreamWriter = null;
            
            try
            {
                ConstantsTypes.StruXmlReadCmi strXmlReadCmi = new ConstantsTypes.StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
                strXmlReadCmi.Initialize();
                strXmlReadCmi.strArg = ArgumentsDAO.strArg;

                string lSzRep = Path.GetDirectoryName(ArgumentsDAO.strArg.strArgTrait.vszPathFileNameResultTestFrm);
                if (!Directory.Exists(lSzRep))
                {
                    Directory.CreateDirectory(lSzRep);
                }

                ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(ArgumentsDAO.strArg.strArgTrait.vszPathFileNameResultTestFrm, EnumAffDialogException.Yes);
                objStreamWriter = new StreamWriter(ArgumentsDAO.strArg.strArgTrait.vszPathFileNameResultTestFrm, true, Encoding.GetEncoding("iso-8859-1"));

                Workbook xlsFileVpd = new Workbook(ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathNameXlsYoozFrm);
                // A file with two or more sheets returns false and leaves the freshly emptied
                // result file without names.
                if (xlsFileVpd.WorksheetCount != 1)
                {
                    bRes = false;
                }
                else
                {
                    objStreamWriter.WriteLine(xlsFileVpd.CurrentSheet.Name);
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TryToReadFileExcelWithWorkSheet", ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathNameXlsYoozFrm, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                bRes = false;
            }
            finally
            {
                try
                {
                    if (objStreamWriter != null)
                    {
                        objStreamWriter.Close();
                    }
                }
                catch { }
            }

            return bRes;
        }
        #endregion

        /// <summary>
        /// Tries the three reading methods in turn and then always records the final outcome.
        /// </summary>
        public void LancerLectureExcelFileYooz()
        {
            bool bRes = true;

            try
            {
                // An empty or blank path is a failure with no reading attempt, but the outcome is
                // still written below.
                if (string.IsNullOrWhiteSpace(ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathNameXlsYoozFrm))
                {
                    bRes = false;
                }
                else
                {
                    string extensionWithPoint = Path.GetExtension(ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathNameXlsYoozFrm);

                    // For example, if "data.xls" fails, it retries with a copy named .xlsx; an
                    // extension other than .xls or .xlsx skips the retry and goes straight to the
                    // Workbook fallback.
                    if (!TryToReadFileExcelWithOleDb(extensionWithPoint))
                    {
                        switch (extensionWithPoint.ToLower())
                        {
                            case ".xls":
                                bRes = TryToReadFileExcelWithOleDb(".xlsx");
                                break;
                            case ".xlsx":
                                bRes = TryToReadFileExcelWithOleDb(".xls");
                                break;
                            default:
                                bRes = false;
                                break;
                        }
                    }

                    if (!bRes)
                    {
                        bRes = TryToReadFileExcelWithWorkSheet();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerLectureExcelFileYooz", ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathNameXlsYoozFrm, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                bRes = false;
            }

            // Runs after the catch as well, so a false outcome is written even when an exception
            // escaped the attempts.
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(ArgumentsDAO.strArg, bRes);
        }
    }
}
