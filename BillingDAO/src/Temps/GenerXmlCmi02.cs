using System;
using System.Xml;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Temps
{
    /// <summary>
    /// Builds the AcRecChgtMiss acknowledgement XML files, either for one transfer record or for
    /// every stored record split across several files, and registers each written file for
    /// multi-site exchange.
    /// </summary>
    public class GenerXmlCmi02
    {
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        public GenerXmlCmi02(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #region OneEnregAc
        /// <summary>
        /// procédure privée de « BillingDAO.Temps.GenerXmlCmi02 » qui renvoie le répertoire de stockage des fichiers Xml du transfert de mission
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        /// <returns>le répertoire de stockage des fichiers Xml du transfert de mission</returns>
        private string szRenvPathFilesXmlAmi(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            // The result is always the local mission-transfer base folder followed by the
            // "AcRecChgtMiss" subfolder, whatever the argument holds.
            string szRenvPathFilesXmlAmiRet = string.Empty;

            szRenvPathFilesXmlAmiRet = ClassesDAO.CoalaIni.szPathLocalBasesChgtMission();
            szRenvPathFilesXmlAmiRet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szRenvPathFilesXmlAmiRet) + "AcRecChgtMiss";

            return szRenvPathFilesXmlAmiRet;
        }//szRenvPathFilesXmlAmi

        /// <summary>
        /// procédure privée de « BillingDAO.Temps.GenerXmlCmi02 » qui renvoie le nom du fichier Xml d'alimentation de la table AcRecChgtMiss
        /// avec le n° d'enregistrement AC correspondant et le suffixe si le destinataire est un site AMI
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        /// <returns>le nom du fichier Xml d'alimentation de la table AcRecChgtMiss avec le n° d'enregistrement AC correspondant et le suffixe si le destinataire est un site AMI</returns>
        private string szRenvFileNameXmlAmiWithCmiNoEnreg(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            string szRenvFileNameXmlAmiWithCmiNoEnregRet = string.Empty;

            // The record number is passed through lNullZero before the length-7 formatting, so an
            // empty value still yields a number.
            szRenvFileNameXmlAmiWithCmiNoEnregRet = "AcRecChgtMiss." + ClassesDAO.CopyLibrary.szCompleteJMASMH(System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strCmi.vlCmiNoEnreg)), 7);
            // The site code is added only when it is non-empty. Without one the name goes straight
            // from the record number to ".c.xml".
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.vszCodeCollaboSiteAmi))>0)
            {
                // With a site code the name takes the form AcRecChgtMiss.<number>.<site
                // code>.c.xml.
                szRenvFileNameXmlAmiWithCmiNoEnregRet = szRenvFileNameXmlAmiWithCmiNoEnregRet + "." + strXmlReadCmiArg.vszCodeCollaboSiteAmi;
            }//if szCodeCollaboSiteAmi"0: estce un site AMI (Multisite)
            szRenvFileNameXmlAmiWithCmiNoEnregRet = szRenvFileNameXmlAmiWithCmiNoEnregRet + ".c";
            szRenvFileNameXmlAmiWithCmiNoEnregRet = szRenvFileNameXmlAmiWithCmiNoEnregRet + ".xml";

            return szRenvFileNameXmlAmiWithCmiNoEnregRet;
        }//szRenvFileNameXmlAmiWithCmiNoEnreg

        /// <summary>
        /// procédure privée de « BillingDAO.Temps.GenerXmlCmi02 » qui renvoie le nom du fichier Xml d'alimentation de la table AcRecChgtMiss
        /// avec initialisation du n° de fichier ou incrément +1 du n° de fichier
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        /// <param name="bIncrementeCpteurArg"></param>
        /// <returns>le nom du fichier Xml d'alimentation de la table AcRecChgtMiss avec le n° d'enregistrement Xml correspondant</returns>
        private string szRenvFileNameXmlAmiForMultiEnreg(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg, bool bIncrementeCpteurArg)
        {
            string szRenvFileNameXmlAmiForMultiEnregRet = string.Empty;

            // The header call passes true and the write call passes false, so one file has one
            // number. Both calls must see the same counter or FILE_NAME_XML and the saved file
            // name will differ.
            if (bIncrementeCpteurArg)
            {
                strXmlReadCmiArg.lNoFileAmiCmiXml = strXmlReadCmiArg.lNoFileAmiCmiXml + 1;
            }//if bIncrementeCpteurArg
            szRenvFileNameXmlAmiForMultiEnregRet = szRenvFileNameXmlAmiForMultiEnregRet + "AcRecChgtMiss.";
            // Unlike the single-record name, the site code is always inserted, so an empty code
            // leaves two dots next to each other.
            szRenvFileNameXmlAmiForMultiEnregRet = szRenvFileNameXmlAmiForMultiEnregRet + strXmlReadCmiArg.vszCodeCollaboSiteAmi + ".";
            // Unlike the single-record name, the file counter comes before the ".c.xml" suffix.
            // The site code goes before the number here, not after it.
            szRenvFileNameXmlAmiForMultiEnregRet = szRenvFileNameXmlAmiForMultiEnregRet + ClassesDAO.CopyLibrary.szCompleteJMASMH(System.Convert.ToString(strXmlReadCmiArg.lNoFileAmiCmiXml), 7);
            szRenvFileNameXmlAmiForMultiEnregRet = szRenvFileNameXmlAmiForMultiEnregRet + ".c.xml";

            return szRenvFileNameXmlAmiForMultiEnregRet;
        }//szRenvFileNameXmlAmiForMultiEnreg

        /// <summary>
        /// procédure privée de « BillingDAO.Temps.GenerXmlCmi02 » qui crée l'entête du d'alimentation de la table AcRecChgtMiss pour un seul enregistrement
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void CreateDOMEnteteXmlAmiOneEnreg(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi = new XmlDocument();
                // Whitespace is preserved, so the "\r\n" and "\t" text nodes appended below are
                // the only line breaks and indentation in the saved file.
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.PreserveWhitespace = true;//on conserve les sauts de lignes donc attention lors de l'analyse sauter " " soit les sauts de lignes devant être conservés 

                string szAttribute = "version=" + "\"" + "1.0" + "\"";
                strXmlReadCmiArg.strReadXml.objNode00 = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateProcessingInstruction("xml", szAttribute); //balisage de l'entête Xml
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.AppendChild(strXmlReadCmiArg.strReadXml.objNode00);
                strXmlReadCmiArg.strReadXml.objNode00 = null;

                strXmlReadCmiArg.strReadXml.objComment = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateComment("XML file created by Sage.");//commentaire d'XmlAmi
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.AppendChild(strXmlReadCmiArg.strReadXml.objComment);
                strXmlReadCmiArg.strReadXml.objComment = null;

                // Every later element is added under this VALBEDOR root through objRoot, so objRoot
                // must be set before the AddElementXmlAmi calls.
                strXmlReadCmiArg.strReadXml.objRoot = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateElement("VALBEDOR");//le conteneur racine d'XmlAmi exemple balise ouvrante <VALBEDOR>
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.AppendChild(strXmlReadCmiArg.strReadXml.objRoot);

                // VERSION 1 marks the single-record layout, where the ami fields sit directly
                // under VALBEDOR with no LST_LIGNES list.
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "VERSION", "1");
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "DATE_TRAITEMENT", ClassesDAO.Library.szRenvoieDatePourExportXML(ClassesDAO.CopyLibrary.vDateJour()));
                // This name is rebuilt the same way in WriteDatasXmlInFileAmiOneEnreg, so the name
                // stored in the file matches the name it is saved under.
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "FILE_NAME_XML", szRenvFileNameXmlAmiWithCmiNoEnreg(strXmlReadCmiArg));

                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "amiNoEnregCmi", System.Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strCmi.vlCmiNoEnreg)));
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "amiCodeCollabo", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.vszCodeCollaboSiteAmi));
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "amiDateEnvoi", ClassesDAO.Library.szRenvoieDatePourExportXML(strXmlReadCmiArg.strCmi.vCmiDateChgt));
                // amiReceptionAR is always written as 1, and the reception date is the current
                // day.
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "amiReceptionAR", "1");
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "amiDateReception", ClassesDAO.Library.szRenvoieDatePourExportXML(ClassesDAO.CopyLibrary.vDateJour()));
                // This final line break puts the closing VALBEDOR tag on its own line.
                strXmlReadCmiArg.strReadXml.objRoot.AppendChild(strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n"));
            }//try
            catch (System.Exception Ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "CreateDOMEnteteXmlAmiOneEnreg");
            }//catch
        }//CreateDOMEnteteXmlAmiOneEnreg

        /// <summary>
        /// procédure privée de « BillingDAO.Temps.GenerXmlCmi02 » qui écrit le fichier Xml d'alimentation de la table AcRecChgtMiss pour un seul enregistrement
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void WriteDatasXmlInFileAmiOneEnreg(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                string szFileName = string.Empty, szPathFileName = string.Empty;

                szFileName = szRenvFileNameXmlAmiWithCmiNoEnreg(strXmlReadCmiArg);
                szPathFileName = szRenvPathFilesXmlAmi(strXmlReadCmiArg);
                szPathFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathFileName) + szFileName;

                // The folder is created before the existence test and Save, because saving into a
                // missing folder would fail.
                ClassesDAO.CopyLibraries.CreerRepertoire(szRenvPathFilesXmlAmi(strXmlReadCmiArg));//si non existant, on le crée
                // An earlier file with the same name is deleted first, so the new content fully
                // replaces it.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileName))
                {
                    Microsoft.VisualBasic.FileSystem.Kill(szPathFileName);
                }//if bTesteExisteFichierWithFSO

                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.Save(szPathFileName);
                // The DOM references are released after saving, so a new header must be built
                // before any further write.
                strXmlReadCmiArg.strReadXml.objRoot = null;
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi = null;

                strXmlReadCmiArg.strXMLTPMultisite.vszRenvPathXmlTP = szRenvPathFilesXmlAmi(strXmlReadCmiArg);
                strXmlReadCmiArg.strXMLTPMultisite.vszFileNameXmlTP = szFileName;
                strXmlReadCmiArg.strXMLTPMultisite.vszCodeCollaboWriteXml = "";
                // Type 4 tags this entry as an AcRecChgtMiss file in the multi-site list. The same
                // value is used by the multi-record writer.
                strXmlReadCmiArg.strXMLTPMultisite.iTypeFilePathXmlTP = 4;
                // The file is registered for exchange only after Save, so only files that were
                // written get listed.
                ClassesDAO.GenerXmlTP01.AjouteFileNameXmlTPInFileTxt(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strXMLTPMultisite);
            }//try
            catch (System.Exception Ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "WriteDatasXmlInFileAmiOneEnreg");
            }//catch
        }//WriteDatasXmlInFileAmiOneEnreg

        /// <summary>
        /// procédure de « BillingDAO.Temps.GenerXmlCmi02 » qui crée et écrite un fichier Xml d'alimentation de la table AcRecChgtMiss pour un seul enregistrement
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        public void EcrireFichierXmlAcRecChgtMissOneEnreg(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // The header must be built first, because the write step saves the DOM it leaves
                // in objXMLDOMAmi.
                CreateDOMEnteteXmlAmiOneEnreg(strXmlReadCmiArg);
                WriteDatasXmlInFileAmiOneEnreg(strXmlReadCmiArg);
                // Each helper catches its own errors, so this flag is also set when the build or
                // the save has reported a failure.
                strXmlReadCmiArg.strReadXml.bWriteFileXmlAmi = true;
            }//try
            catch (System.Exception Ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "EcrireFichierXmlAcRecChgtMissOneEnreg");
            }//catch
        }//EcrireFichierXmlAcRecChgtMissOneEnreg
        #endregion OneEnregAc

        #region MultiEnregAc
        /// <summary>
        /// procédure privée de « BillingDAO.Temps.GenerXmlCmi02 » qui ouvre la table AcRecChgtMiss pour alimenter le fichier Xml associé
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void OpenRcdAcRecChgtMiss(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            string szSqlOpen = string.Empty;

            try
            {
                szSqlOpen = "SELECT * FROM AcRecChgtMiss ";
                // Sorting by amiNoEnregCmi keeps the lines in record-number order across all the
                // split files.
                szSqlOpen += " Order by amiNoEnregCmi";

                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, strXmlReadCmiArg.rcdAmiMdb03, szSqlOpen, strXmlReadCmiArg.cnnMdbXml);
            }//try
            catch (System.Exception Ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "OpenRcdAcRecChgtMiss", szSqlOpen);
            }//catch
        }//OpenRcdAcRecChgtMiss

        /// <summary>
        /// procédure privée de « BillingDAO.Temps.GenerXmlCmi02 » qui crée l'entête du d'alimentation de la table AcRecChgtMiss à plusieurs enregistrements
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void CreateDOMEnteteXmlAmiMultiEnreg(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi = new XmlDocument();
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.PreserveWhitespace = true;//on conserve les sauts de lignes donc attention lors de l'analyse sauter " " soit les sauts de lignes devant être conservés 

                string szAttribute = "version=" + "\"" + "1.0" + "\"";
                strXmlReadCmiArg.strReadXml.objNode00 = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateProcessingInstruction("xml", szAttribute); //balisage de l'entête Xml
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.AppendChild(strXmlReadCmiArg.strReadXml.objNode00);
                strXmlReadCmiArg.strReadXml.objNode00 = null;

                strXmlReadCmiArg.strReadXml.objComment = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateComment("XML file created by Sage.");//commentaire d'XmlAmi
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.AppendChild(strXmlReadCmiArg.strReadXml.objComment);
                strXmlReadCmiArg.strReadXml.objComment = null;

                strXmlReadCmiArg.strReadXml.objRoot = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateElement("VALBEDOR");//le conteneur racine d'XmlAmi exemple balise ouvrante <VALBEDOR>
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.AppendChild(strXmlReadCmiArg.strReadXml.objRoot);

                // VERSION 2 marks the multi-record layout, where the lines are grouped under
                // LST_LIGNES.
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "VERSION", "2");
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "DATE_TRAITEMENT", ClassesDAO.Library.szRenvoieDatePourExportXML(ClassesDAO.CopyLibrary.vDateJour()));
                // Passing true moves to the next file number, so each new header starts a new
                // file. The counter is reset to 0 before the loop, so the first file is number 1.
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "FILE_NAME_XML", szRenvFileNameXmlAmiForMultiEnreg(strXmlReadCmiArg, true));
                strXmlReadCmiArg.strReadXml.objRoot.AppendChild(strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t"));

                // LST_LIGNES is kept detached in objNode01 while lines are added. It is attached
                // to the root only when the file is written.
                strXmlReadCmiArg.strReadXml.objNode01 = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateElement("LST_LIGNES");
            }//try
            catch (System.Exception Ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "CreateDOMEnteteXmlAmiMultiEnreg");
            }//catch
        }//CreateDOMEnteteXmlAmiMultiEnreg

        /// <summary>
        /// procédure privée de « BillingDAO.Temps.GenerXmlCmi02 » qui ajoute une ligne pour la table AcRecChgtMiss du fichier Xml associé
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void AddLineAcRecChgtMissXml(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                strXmlReadCmiArg.strReadXml.objNode02 = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateElement("LIGNE_AMI");
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "amiNoEnregCmi",
                    System.Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "amiNoEnregCmi"))));
                // The collaborator code comes from the argument, not from the row, so every line
                // in the file carries the same code.
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "amiCodeCollabo", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.vszCodeCollaboSiteAmi));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "amiDateEnvoi", ClassesDAO.Library.szRenvoieDatePourExportXML(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "amiDateEnvoi")));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "amiReceptionAR", "1");
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "amiDateReception", ClassesDAO.Library.szRenvoieDatePourExportXML(ClassesDAO.CopyLibrary.vDateJour()));
                strXmlReadCmiArg.strReadXml.objNode02.AppendChild(strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t\t"));

                // The line break is added before each LIGNE_AMI so that each line starts on its
                // own indented row.
                strXmlReadCmiArg.strReadXml.objNode01.AppendChild(strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t\t"));
                strXmlReadCmiArg.strReadXml.objNode01.AppendChild(strXmlReadCmiArg.strReadXml.objNode02);
                strXmlReadCmiArg.strReadXml.objNode02 = null;
            }//try
            catch (System.Exception Ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "AddLineAcRecChgtMissXml");
            }//catch
        }//AddLineAcRecChgtMissXml

        /// <summary>
        /// procédure privée de « BillingDAO.Temps.GenerXmlCmi02 » qui crée le répertoire de destination et supprime le fichier Xml existant de la table AcRecChgtMiss
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        /// <param name="szPathDestArg"></param>
        /// <param name="szPathFileNamePermArg"></param>
        private void PrepareFileAmiMultiEnreg(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg, string szPathDestArg, string szPathFileNamePermArg)
        {
            try
            {
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(szPathDestArg));//si non existant, on le crée
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileNamePermArg))
                {
                    Microsoft.VisualBasic.FileSystem.Kill(szPathFileNamePermArg);
                }//if bTesteExisteFichierWithFSO
            }//try
            catch (Exception Ex)
            {
                // Unlike the other handlers, this one passes the Yes flags named
                // EnumWithArgLineCmde and EnumEndPrgException.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "PrepareFileAmiMultiEnreg", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes);
            }//catch
        }//PrepareFileAmiMultiEnreg

        /// <summary>
        /// procédure privée de « BillingDAO.Temps.GenerXmlCmi02 » qui écrit le fichier Xml associé à la table AcRecChgtMiss
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void WriteDatasXmlInFileAmiMultiEnreg(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                string szFileName = string.Empty;
                string szPathFileName = string.Empty;
                string szPathDest = string.Empty;

                // Passing false reuses the number already set by the header, so the saved name
                // matches FILE_NAME_XML.
                szFileName = szRenvFileNameXmlAmiForMultiEnreg(strXmlReadCmiArg, false);

                szPathDest = szRenvPathFilesXmlAmi(strXmlReadCmiArg);
                szPathFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathDest) + szFileName;

                // This closes the list with a line break before LST_LIGNES is attached, so the
                // closing tag lines up.
                strXmlReadCmiArg.strReadXml.objNode01.AppendChild(strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t"));

                strXmlReadCmiArg.strReadXml.objRoot.AppendChild(strXmlReadCmiArg.strReadXml.objNode01);
                // Clearing objNode01 means a new header must create a new LST_LIGNES before more
                // lines are added.
                strXmlReadCmiArg.strReadXml.objNode01 = null;
                strXmlReadCmiArg.strReadXml.objRoot.AppendChild(strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n"));

                PrepareFileAmiMultiEnreg(strXmlReadCmiArg, szPathDest, szPathFileName);//si non existant, on le crée
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.Save(szPathFileName);
                strXmlReadCmiArg.strReadXml.objRoot = null;
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi = null;

                strXmlReadCmiArg.strXMLTPMultisite.vszRenvPathXmlTP = szPathDest;
                strXmlReadCmiArg.strXMLTPMultisite.vszFileNameXmlTP = szFileName;
                strXmlReadCmiArg.strXMLTPMultisite.vszCodeCollaboWriteXml = "";
                strXmlReadCmiArg.strXMLTPMultisite.iTypeFilePathXmlTP = 4;
                ClassesDAO.GenerXmlTP01.AjouteFileNameXmlTPInFileTxt(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strXMLTPMultisite);
            }//try
            catch (System.Exception Ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "WriteDatasXmlInFileAmiMultiEnreg");
            }//catch
        }//WriteDatasXmlInFileAmiMultiEnreg

        /// <summary>
        /// procédure privée de « BillingDAO.Temps.GenerXmlCmi02 » qui transfert les enregistrements de la table AcRecChgtMiss à alimenter le fichier Xml associé 
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void TransfertLignesAmiInFileXml(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            bool bFoundEOF, bFirstLine;
            int iNbLigneInFile;

            try
            {
                // With an empty table no file is written and nothing is registered.
                if (strXmlReadCmiArg.rcdAmiMdb03.RecordCount > 0)
                {
                    bFirstLine = true;
                    iNbLigneInFile = 0;
                    strXmlReadCmiArg.lNoFileAmiCmiXml = 0;
                    strXmlReadCmiArg.rcdAmiMdb03.MoveFirst();
                    bFoundEOF = false;
                    while (bFoundEOF == false)
                    {
                        if (strXmlReadCmiArg.rcdAmiMdb03.EOF == false)
                        {
                            if (bFirstLine)
                            {
                                // A header is built lazily on the first row after a write, so no
                                // empty file is created when the rows end exactly at a split.
                                CreateDOMEnteteXmlAmiMultiEnreg(strXmlReadCmiArg);
                                bFirstLine = false;
                            }//if bFirstLine
                            iNbLigneInFile = iNbLigneInFile + 1;
                            AddLineAcRecChgtMissXml(strXmlReadCmiArg);

                            bool bContinue = true;
                            if (bContinue)
                            {
                                // A file is written as soon as the counter passes 250, and that
                                // file includes the line just added.
                                if (iNbLigneInFile > 250)
                                {
                                }
                                else
                                {
                                    bContinue = false;
                                }//if iCptEnreg
                            }//if bContinue

                            if (bContinue)
                            {
                                bFirstLine = true;
                                // The counter restarts at 1, not 0, after a split.
                                iNbLigneInFile = 1;
                                WriteDatasXmlInFileAmiMultiEnreg(strXmlReadCmiArg);
                            }//if bContinue
                            strXmlReadCmiArg.rcdAmiMdb03.MoveNext();
                        }//if rcdAmiMdb03.EOF
                        else
                        {
                            bFoundEOF = true;
                        }//if rcdAmiMdb03.EOF
                    }//while
                    // bFirstLine is false only when lines were added since the last write, so this
                    // flushes the last partial file.
                    if (bFirstLine == false)
                    {
                        WriteDatasXmlInFileAmiMultiEnreg(strXmlReadCmiArg);
                    }//if bFirstLine
                }//if rcdAmiMdb03.RecordCount
            }//try
            catch (System.Exception Ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "TransfertLignesAmiInFileXml");
            }//catch
        }//TransfertLignesAmiInFileXml

        /// <summary>
        /// procédure de « BillingDAO.Temps.GenerXmlCmi02 » qui crée et écrite un fichier Xml d'alimentation de la table AcRecChgtMiss pour plusieurs enregistrements
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        public void EcrireFichierXmlAcRecChgtMissMultiEnreg(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                OpenRcdAcRecChgtMiss(strXmlReadCmiArg);
                TransfertLignesAmiInFileXml(strXmlReadCmiArg);
                // The recordset is closed here, so it is not reused after the transfer.
                strXmlReadCmiArg.rcdAmiMdb03.Close();
                strXmlReadCmiArg.strReadXml.bWriteFileXmlAmi = true;
            }//try
            catch (System.Exception Ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "EcrireFichierXmlAcRecChgtMissMultiEnreg");
            }//catch
        }//EcrireFichierXmlAcRecChgtMissMultiEnreg
        #endregion MultiEnregAc
    }//class GenerXmlCmi02
}//namespace BillingDAO.Temps
