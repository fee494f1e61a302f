/*
 * Prepares and finishes the reading of XML files tracked in a StruXmlReadCmi.
 * RensStruXmlReadCmiAmi fills the struct with the arguments, the main filter settings and the
 * server and local paths, and chooses between collaborator and SQL Server mode.
 * DeleteXMLFilesCmiAmi then records each processed file in a deletion list and may delete the file
 * itself. The two remaining methods derive values from the TP part of the struct: a collaborator
 * code and a time-lock date.
 */
using System;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Libraries
{
    public class LibraryXml02
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public LibraryXml02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// When the XML file is already loaded, the filter struct is not rebuilt and the existing
        /// strFiltrePrcp01 is kept. The path fallbacks below read from it either way.
        /// </summary>
        public void RensStruXmlReadCmiAmi(StruXmlReadCmi strXmlReadCmiArg, StruArg strArgArg, string vszPathNameBddMdbSvrArg, string vszPathBaseCollaboSvrFrm)
        {
            strXmlReadCmiArg.strArg = strArgArg;

            if (strXmlReadCmiArg.strReadXml.bFileXmlLoad == false)
            {
                AppliFiltrePrcp01 Filtre = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
                strXmlReadCmiArg.strFiltrePrcp01 = Filtre.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            }

            strXmlReadCmiArg.vszCodeCollaboSiteAmi = strArgArg.strArgTrait.vszCodeCollaboSiteFrm;

            // An empty path argument falls back to the server path from the filter settings; a
            // non-empty one is used as given.
            if (ClassesDAO.CopyLibrary.LenNullVide(ClassesDAO.CopyLibrary.szNullVide(vszPathNameBddMdbSvrArg)) == 0)
            {
                strXmlReadCmiArg.vszPathNameBddMdbSvr = strXmlReadCmiArg.strFiltrePrcp01.strGiTempsMdbXml.szPathNameBddMdbServerFrm;
            }
            else
            {
                strXmlReadCmiArg.vszPathNameBddMdbSvr = vszPathNameBddMdbSvrArg;
            }

            if (ClassesDAO.CopyLibrary.LenNullVide(ClassesDAO.CopyLibrary.szNullVide(vszPathBaseCollaboSvrFrm)) == 0)
            {
                strXmlReadCmiArg.vszPathBaseCollaboSvr = strXmlReadCmiArg.strFiltrePrcp01.strGiTempsMdbXml.szPathBaseCollaboServerFrm;
            }
            else
            {
                strXmlReadCmiArg.vszPathBaseCollaboSvr = vszPathBaseCollaboSvrFrm;
            }

            string szPathFileNameXmlRead;

            // Collaborator mode clears bSqlServer and uses the local directory for the
            // collaborator's site code. Otherwise bSqlServer is set and the shared local directory
            // is passed through szRajouteAntiBarre. The resulting path only feeds
            // vszPathPermamentFilesCmi.
            if (strXmlReadCmiArg.strArg.strArgTrait.bCollaboFrm == true)
            {
                strXmlReadCmiArg.bSqlServer = false;
                szPathFileNameXmlRead = ClassesDAO.CoalaIni.szPathLocalBasesTempsCollCodeCollaboChgtMission(strXmlReadCmiArg.vszCodeCollaboSiteAmi);
                strXmlReadCmiArg.vszPathPermamentFilesCmi = szPathFileNameXmlRead;
            }
            else
            {
                strXmlReadCmiArg.bSqlServer = true;
                szPathFileNameXmlRead = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesChgtMission());
                strXmlReadCmiArg.vszPathPermamentFilesCmi = szPathFileNameXmlRead;
            }
        }

        public void DeleteXMLFilesCmiAmi(StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                string szRequete;
                string szNameFileXmlRead;

                // The processing type picks the list file name: types 1 and 2 take it from the
                // arguments, 3 and 5 share the same name from the filter settings, and any other
                // type gives null, which prevents opening the list below.
                switch (strXmlReadCmiArg.strReadXml.iTypeTrait)
                {
                    case 1: // 'xmlCmi'
                        szNameFileXmlRead = strXmlReadCmiArg.strArg.strArgTrait.vszFileNameDelCmiFrm;
                        break;
                    case 2: // 'xmlAmi'
                        szNameFileXmlRead = strXmlReadCmiArg.strArg.strArgTrait.vszFileNameDelAmiFrm;
                        break;
                    case 3: // 'xmlAcr'
                        szNameFileXmlRead = strXmlReadCmiArg.strFiltrePrcp01.strGiTempsMdbXml.szFileNameDelXmlAcrFrm;
                        break;
                    case 5: // 'xmlMacr'
                        szNameFileXmlRead = strXmlReadCmiArg.strFiltrePrcp01.strGiTempsMdbXml.szFileNameDelXmlAcrFrm;
                        break;
                    default:
                        szNameFileXmlRead = null;
                        break;
                }


                // The list writer is opened once, in append mode with ISO-8859-1, after the
                // temporary directory is created. The flag then stays true, so later calls append
                // through the writer kept in the struct.
                if (strXmlReadCmiArg.strReadXml.bFileXmlASupprimer == false && ClassesDAO.CopyLibrary.LenNullVide(ClassesDAO.CopyLibrary.szNullVide(szNameFileXmlRead)) > 0)
                {
                    strXmlReadCmiArg.strReadXml.bFileXmlASupprimer = true;
                    szRequete = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                    szRequete += szNameFileXmlRead;
                    ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()));
                    strXmlReadCmiArg.SwFileFileASupprimer = new System.IO.StreamWriter(szRequete, true,
                                                                                        System.Text.Encoding.GetEncoding("iso-8859-1"));
                }

                if (strXmlReadCmiArg.strReadXml.bFileXmlASupprimer)
                {
                    // Each call appends one line: the XML folder, a tab, then the file name.
                    strXmlReadCmiArg.SwFileFileASupprimer.WriteLine(strXmlReadCmiArg.strReadXml.vszXMLPath + "\t" + strXmlReadCmiArg.strReadXml.szNameFileXmlRead);
                }

                // Deletes the XML file itself when the arguments ask for it, or when it is a type
                // 1 file whose header version is exactly "1".
                if (strXmlReadCmiArg.strArg.strArgTrait.bDeleteFileXmlFrm || (strXmlReadCmiArg.strDatasEnteteXml.vszNoVersionXml == "1" && strXmlReadCmiArg.strReadXml.iTypeTrait == 1))
                {
                    ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(strXmlReadCmiArg.strReadXml.szPathFileNameXmlRead, EnumAffDialogException.Yes);
                }
            }
            catch (Exception ex)
            {
                // Any exception goes to the error dialog with the end-of-program option set to
                // Yes.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "DeleteXMLFilesCmiAmi", "", EnumWithArgLineCmde.Yes,
                                                                             EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Uses the current collaborator from the TP data when present. Otherwise it takes the file
        /// name up to its first dot; with positions counted from 1, AB12.xml gives AB12. No dot, or
        /// a prefix longer than 100 characters, gives null.
        /// </summary>
        public string vszRenvCodeCollaboFileXml(StruXmlReadCmi strXmlReadCmiArg)
        {
            string szNameFileXmlWrite;

            if (ClassesDAO.CopyLibrary.LenNullVide(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strXmlReadTP.vszCollCourantXmlTP)) == 0)
            {
                szNameFileXmlWrite = null;
                var zzindexPos = ClassesDAO.CopyLibrary.InStr(strXmlReadCmiArg.strReadXml.szNameFileXmlRead, ".");

                if (zzindexPos > 0)
                {
                    szNameFileXmlWrite = ClassesDAO.CopyLibrary.Mid(strXmlReadCmiArg.strReadXml.szNameFileXmlRead, 1, (zzindexPos - 1));
                    if (ClassesDAO.CopyLibrary.LenNullVide(szNameFileXmlWrite) > 100)
                    {
                        szNameFileXmlWrite = null;
                    }
                }
            }
            else
            {
                szNameFileXmlWrite = strXmlReadCmiArg.strXmlReadTP.vszCollCourantXmlTP;
            }

            return szNameFileXmlWrite;
        }

        /// <summary>
        /// Prefers the header lock date and falls back to the line date only when bTesteIsNull
        /// reports the header one as null. The fallback value may itself be null.
        /// </summary>
        public DateTime? vDateVerrouTemporelTPXml(StruXmlReadCmi strXmlReadCmiArg)
        {
            DateTime? vdateVerrouTemporelTPXmlRet;

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strXmlReadTP.vDateVerrouTemporelEnteteXml))
            {
                vdateVerrouTemporelTPXmlRet = strXmlReadCmiArg.strXmlReadTP.vDateVerrouTemporelEnteteXml;
            }
            else
            {
                vdateVerrouTemporelTPXmlRet = strXmlReadCmiArg.strXmlReadTP.vDateVerrouTemporelLigneXml;
            }

            return vdateVerrouTemporelTPXmlRet;
        }
    }
}
