/*
 * Holds two helpers used for version reporting. ClsVersionsBaseSql copies two maximum version
 * numbers and a version string from the result of VersionBaseSqlManager, which reads them from the
 * root path in the arguments. EmplacementExeDLL appends lines to a caller's StringBuilder about
 * one executable or DLL: its working path and last write time and, when not in disconnected mode,
 * whether it matches the copy in the origin folder. Both take the shared argument and class
 * objects in their constructors.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.MajStruBase
{
    public class ClsVersionsBaseSql
    {
        private StruArg _StrArg;
        /// <summary>
        /// These stay 0, 0 and null until LoadVersionsBaseSql runs.
        /// </summary>
        public int NoVersionMaxFinLIB;
        public int NoVersionMaxGestCab;
        public string VersionFacturXGenExe;

        private ArgumentsDAO ArgumentsDAO { set; get; }
        public ClsVersionsBaseSql(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            _StrArg = myArgumentsDAO.strArg;
            NoVersionMaxFinLIB = 0;
            NoVersionMaxGestCab = 0;
        }

        private ClassesDAO ClassesDAO { set; get; }
        /// <summary>
        /// All three fields are replaced together. There is no try/catch, so an exception raised
        /// while the file is read reaches the caller and leaves the old values in place.
        /// </summary>
        public void LoadVersionsBaseSql()
        {
            var versionBaseSqlManager = new VersionBaseSqlManager();
            var versionsBaseSql = versionBaseSqlManager.GetVersionsBaseSqlFromFile(_StrArg.strArgConst.vszPathCoalaRacineFrm);
            NoVersionMaxFinLIB = versionsBaseSql.NoVersionMaxFinLIB;
            NoVersionMaxGestCab = versionsBaseSql.NoVersionMaxGestCab;
            VersionFacturXGenExe = versionsBaseSql.VersionFacturXGenExe;
        }
    }

    public class EmplacementExeDLL
    {
        private ArgumentsDAO ArgumentsDAO { set; get; }
        private ClassesDAO ClassesDAO { set; get; }
        private string FileNameExeDll { set; get; }
        public EmplacementExeDLL(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO, string fileNameExeDll)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            FileNameExeDll = fileNameExeDll;
        }

        /// <summary>
        /// The switch is exact and case-sensitive and knows only three names; any other name, or a
        /// different casing, gives null.
        /// </summary>
        private string GetPathFileNameExeTrav()
        {
            ExportDossierCoala01 myExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            string szPathFile;
            switch (FileNameExeDll)
            {
                case "CopieTableSqlSvr.exe":
                    szPathFile = myExportDossierCoala01.szRenvPathFileNameForCopieTableSqlSvrExe(false);
                    break;
                case "BillingDAO.dll":
                    szPathFile = myExportDossierCoala01.szRenvPathFileNameForBillingDAODll(false);
                    break;
                case "CalneLia.BillingCore.dll":
                    szPathFile = myExportDossierCoala01.szRenvPathFileNameForCalneLiaBillingCoreDll(false);
                    break;
                default:
                    szPathFile = null;
                    break;
            }
            return szPathFile;
        }

        /// <summary>
        /// Unlike the working path, this works for any file name, because it simply appends the
        /// name to the origin folder.
        /// </summary>
        private string GetPathFileNameExeOrig()
        {
            ExportDossierCoala01 myExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            return Path.Combine(myExportDossierCoala01.szRenvPathOrigineForCopyForBinOdbcGI2x86(), FileNameExeDll);
        }

        /// <summary>
        /// Always appends the path and write time line first, which ends with a period and a space.
        /// When not disconnected, the full paths are compared without regard to case. The same path
        /// means the server copy is in use. Otherwise the write times are compared and either "up
        /// to date" or both dates (working copy first) are written. For an unknown file name,
        /// Path.GetFullPath(null) throws ArgumentNullException, which is caught below.
        /// </summary>
        public void GetExecutableDll(System.Text.StringBuilder sw)
        {
            try
            {
                string p = "Exécutable/dll " + GetPathFileNameExeTrav() + " - ";
                p = p + ClassesDAO.Library.szRenvoieDateHeurePourExportCoala(ClassesDAO.Library.vRenvDateFileLastWriteTime(GetPathFileNameExeTrav(), EnumAffDialogException.No));
                p = p + "." + Microsoft.VisualBasic.Strings.Space(1);
                sw.AppendLine(p);
                if (!(ArgumentsDAO.strArg.strArgConst.bModeDeconnecteFrm))
                {
                    var s1 = Path.GetFullPath(GetPathFileNameExeTrav());
                    var s2 = Path.GetFullPath(GetPathFileNameExeOrig());
                    if (Microsoft.VisualBasic.Strings.LCase(s1) == Microsoft.VisualBasic.Strings.LCase(s2))
                    {
                        p = "Utilisation de la version serveur.";
                        sw.AppendLine(p);
                    }
                    else
                    {
                        p = "Version ";
                        DateTime? dateModif1 = ClassesDAO.Library.vRenvDateFileLastWriteTime(s1, EnumAffDialogException.No);
                        DateTime? dateModif2 = ClassesDAO.Library.vRenvDateFileLastWriteTime(s2, EnumAffDialogException.No);
                        // A result of 0 is taken as equal write times.
                        if (ClassesDAO.Library.iCompDateHeureNull(dateModif1, dateModif2) == 0)
                        {
                            p = p + "à jour.";
                        }
                        else
                        {
                            p = p + "non à jour : " + ClassesDAO.Library.szRenvoieDateHeurePourExportCoala(dateModif1);
                            p = p + Microsoft.VisualBasic.Strings.Space(1) + "/" + Microsoft.VisualBasic.Strings.Space(1);
                            p = p + ClassesDAO.Library.szRenvoieDateHeurePourExportCoala(dateModif2);
                        }
                        sw.AppendLine(p);
                    }
                }
            }
            catch (Exception x)
            {
                // Errors are reported through the library helper with dialog display set to Yes
                // and are not rethrown, so sw may hold only part of the output.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(x, "GetExecutableDll", null, EnumWithArgLineCmde.No,
                EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

    }

}
