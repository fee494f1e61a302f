/*
 * Exports mission-change records (ChgtMission rows joined to their collaborator) into batches of
 * XML files and copies every batch into a folder for each selected collaborator, registering each
 * file for multisite sending. LanceGenerXmlCmi reads the highest record number, opens the rows up
 * to it, and hands them to TransfertLignesCmiInFileXml. That method builds each batch in the
 * document held on StruCmiXml: objXMLDOM and objRoot for the document, objNode01 for the line
 * list, objNode02 for one line and objNode03 for one field. CreateDOMEnteteXmlCmi must start a
 * batch before AddLineChgtMissionXml adds lines. WriteDatasXmlInFileCmi then saves the batch and
 * clears the document. Each saved file and each collaborator copy is added to the multisite list
 * through GenerXmlTP01, and the list is closed and sent at the end of the run.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using static Microsoft.VisualBasic.FileSystem;
using CalneLia.BillingCore.Database;
using System;
using System.Xml;

namespace BillingDAO.Temps
{
    /// <summary>
    /// Holds no working state beyond the two injected helpers. Everything a run needs (document,
    /// nodes, recordset, file counter, multisite descriptor) lives on the StruCmiXml built in
    /// LanceGenerXmlCmi and passed to each private method.
    /// </summary>
    public class GenerXmlCmi01
    {
        //Ici mettre les objets automatiques
        ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Gives access to the shared libraries (CopyLibrary, CopyLibraries, Library, LibraryBdd,
        /// CoalaIni) and to the sibling generators GenerXmlTP01 and GenerXmlCmi03. ArgumentsDAO
        /// shows progress text through AffCompteurInFrmMain01 and is passed to the structures built
        /// in LanceGenerXmlCmi.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }

        public GenerXmlCmi01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        //======================================================================
        //Mis 05/03/2024 cmi01
        //Nouvelle génération du XML pour le cmi01 = changemnt mission car le ImportXml prend trop de temps car "XmlDucument.load" on trouve mieux
        private void CopierFichiersXMLCmiOneCollabo(StruCmiXml strCmiXmlArg, string szPathFileNamePermCmiArg, string szFileNameXmlCmiArg
                , string szCodeCollaboArg)
        {
            // Declared outside the try so the catch can report the target path; it stays empty if
            // the failure happens before the path is built.
            string szCheminComplet = string.Empty;
            try
            {
                string szPathFileNameXml;
                // The progress text shows the collaborator code, then "/" and the batch number;
                // for example, code AB and batch 3 give "... Collaborateur AB / 3".
                string szChaineEcran = "Travail sur les transferts de mission. Collaborateur " + ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboArg);

                szChaineEcran = szChaineEcran + Strings.Space(1) + "/" + Strings.Space(1) + Convert.ToString(strCmiXmlArg.lNoFileXml);
                ArgumentsDAO.AffCompteurInFrmMain01(szChaineEcran);

                //----------------------------------------------------------------------
                szPathFileNameXml = ClassesDAO.CoalaIni.szPathLocalBasesTempsCollCodeCollaboChgtMission(szCodeCollaboArg);
                // Each collaborator has a folder path given by CoalaIni; it is created before the
                // copy so FileCopy has a destination.
                ClassesDAO.CopyLibraries.CreerRepertoire(szPathFileNameXml);
                szCheminComplet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathFileNameXml) + szFileNameXmlCmiArg;

                // An older file with the same name in that folder is deleted before copying.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szCheminComplet, EnumAffDialogException.No) == true)
                {
                    Kill(szCheminComplet);
                }
                // The source is the batch file just saved by WriteDatasXmlInFileCmi, and the copy
                // keeps that file's name.
                FileCopy(szPathFileNamePermCmiArg, szCheminComplet);

                // The descriptor now points at this copy: its folder and name, no collaborator
                // code, type 0. These are the same values used for the shared file, so each copy
                // gets its own entry in the multisite list.
                strCmiXmlArg.strXMLTPMultisite.vszRenvPathXmlTP = szPathFileNameXml;
                strCmiXmlArg.strXMLTPMultisite.vszFileNameXmlTP = szFileNameXmlCmiArg;
                strCmiXmlArg.strXMLTPMultisite.vszCodeCollaboWriteXml = "";
                strCmiXmlArg.strXMLTPMultisite.iTypeFilePathXmlTP = 0;
                //On rajoute une ligne (le fichier creer Oneresource\Cmi01\chgtMission_dddd_dddd.xml) dans le fichier de commande 00000000.Coa pour l'envois multisite
                ClassesDAO.GenerXmlTP01.AjouteFileNameXmlTPInFileTxt(strCmiXmlArg.strArg, strCmiXmlArg.strXMLTPMultisite);
            }
            catch (Exception Exc)
            {
                // This handler passes EnumEndPrgException.Yes without a dialog. The other handlers
                // in this class pass only the exception, the method name and at most one text.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Exc, "CopierFichiersXMLCmiOneCollabo", szCheminComplet
                    , default(EnumWithArgLineCmde), EnumEndPrgException.Yes, EnumAffDialogException.No, default(EnumFileNameLog));
            }
        }

        /// <summary>
        /// Chooses a set of collaborators and copies one batch file to each through
        /// CopierFichiersXMLCmiOneCollabo. It runs once per saved batch, so with three batches
        /// every selected collaborator receives three files.
        /// </summary>
        private void CopierFichierXMLCmiAllCollabos(StruCmiXml strCmiXmlArg, string szPathFileNamePermCmiArg, string szFileNameXmlCmiArg)
        {
            //Voir BdAcces01.CopierFichiersXMLCmiAllColab
            string szChaineSqlWhere;
            bool bFinDeLaListe;
            Recordset rcdColABO = new Recordset();

            // Normal mode selects from Collaborateurs. Relaunch mode selects only collaborators
            // who still have an unacknowledged row in AcRecChgtMiss.
            if (strCmiXmlArg.strArg.strArgTrait.bRelancerCmiColWithAmiFrm == false)
            {
                //Relance le fichier normal
                szChaineSqlWhere = "SELECT Collaborateurs.colCodeCollabo ";
                szChaineSqlWhere += " FROM Collaborateurs ";
                // Without the archives flag, blocked collaborators are excluded because
                // colEstBloque must be null or 0; with it, every collaborator is taken.
                if (strCmiXmlArg.strArg.strArgTrait.bCmiCollArchivesFrm == false)
                {
                    szChaineSqlWhere = szChaineSqlWhere + Strings.Space(1) + "Where" + Strings.Space(1);
                    szChaineSqlWhere += "Collaborateurs.colEstBloque";
                    szChaineSqlWhere += " Is Null Or Collaborateurs.colEstBloque = 0";
                }
            }
            else
            {
                //Relance le fichier des collaborateurs qui n'ont pas encore fait l'AR
                //grâce à la table AcRecChgtMiss
                System.DateTime? vDateEnvoi = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strCmiXmlArg.strArg.strArgConst);

                // When no period end date can be derived, today's date is used as the cut-off.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateEnvoi) == true)
                {
                    vDateEnvoi = ClassesDAO.CopyLibrary.vDateJour();
                }

                //ce qu'il reste à envoyer
                szChaineSqlWhere = "Select DISTINCT Collaborateurs.colCodeCollabo ";
                // The join yields one row per pending AcRecChgtMiss entry, so DISTINCT keeps a
                // single row per collaborator code and each folder receives the file once.
                szChaineSqlWhere += " From AcRecChgtMiss ";

                szChaineSqlWhere += " Inner Join Collaborateurs On (Collaborateurs.colNoEnreg = AcRecChgtMiss.amiNoEnregCol) ";

                // An entry is pending when amiReceptionAR is 0 or null, and only entries sent on
                // or before the cut-off date are counted.
                szChaineSqlWhere = szChaineSqlWhere + Strings.Space(1) + "Where" + Strings.Space(1) +
                    "(AcRecChgtMiss.amiReceptionAR = 0 Or AcRecChgtMiss.amiReceptionAR Is Null) ";

                //c'est la date de la fin de période
                szChaineSqlWhere = szChaineSqlWhere + " And AcRecChgtMiss.amiDateEnvoi <= " +
                                                ClassesDAO.Library.szRenvDateSQL(vDateEnvoi, true, false);
            }
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdColABO, szChaineSqlWhere, strCmiXmlArg.strArg);
            // With no rows nothing is copied, but the recordset is still closed below.
            if (rcdColABO.RecordCount > 0)
            {
                rcdColABO.MoveFirst();
                bFinDeLaListe = false;
                while (!(bFinDeLaListe))
                {
                    if (!(rcdColABO.EOF))
                    {
                        // Rows whose code is null or blank after trimming are skipped, since the
                        // code determines the target folder.
                        if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide
                                (ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdColABO, "colCodeCollabo")))) > 0)
                        {
                            CopierFichiersXMLCmiOneCollabo(strCmiXmlArg, szPathFileNamePermCmiArg, szFileNameXmlCmiArg,
                              ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdColABO, "colCodeCollabo")));
                        }

                        // MoveNext runs only in the non-EOF branch, and the loop stops on the pass
                        // that finds EOF.
                        rcdColABO.MoveNext();
                    }
                    else
                    {
                        bFinDeLaListe = true;
                    }
                }
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdColABO);
        }

        /// <summary>
        /// Builds the per-record name written as FILE_NAME_XML: "ChgtMission." plus the record
        /// number passed through szCompleteJMASMH with width 7, plus ".xml". It differs from the
        /// batch file name built in WriteDatasXmlInFileCmi.
        /// </summary>
        public string szFileNameXmlChgtMission(int? vlNoEnregCmiArg)
        {
            string szRenv = "ChgtMission.";
            szRenv += ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero
                (vlNoEnregCmiArg)), 7);
            szRenv += ".xml";
            return szRenv;
        }

        /// <summary>
        /// Starts a new batch document: the xml declaration, a comment, the VALBEDOR root, VERSION 2,
        /// today's DATE_TRAITEMENT, and an empty LST_LIGNES held in objNode01 until the file is
        /// written.
        /// </summary>
        private void CreateDOMEnteteXmlCmi(StruCmiXml strCmiXmlArg)
        {
            // Holds the declaration text first and today's date string afterwards.
            string szQr1Code;

            try
            {
                strCmiXmlArg.objXMLDOM = new XmlDocument();
                // Kept on so the newline and tab text nodes added below survive Save and give the
                // file its indentation.
                strCmiXmlArg.objXMLDOM.PreserveWhitespace = true;

                //--------------------------------------------------------------------------------------------
                //Build the DOM document...
                //Add the XML declaration section
                //Apparement il y a encore des caracatères à rajouter aprés les points-virgules des charactères speciaux
                //Access les accepte mais pas Sql Serveur 2000
                szQr1Code = "version=" + new string(Strings.Chr(34), 1) + "1.0" + new string(Strings.Chr(34), 1);
                // The declaration is a processing instruction named xml with the text
                // version="1.0"; Strings.Chr(34) supplies the double quotes.
                strCmiXmlArg.objNode00 = strCmiXmlArg.objXMLDOM.CreateProcessingInstruction("xml", szQr1Code);
                strCmiXmlArg.objXMLDOM.AppendChild(strCmiXmlArg.objNode00);
                // Temporary node holders are set to null once appended. Only objRoot and objNode01
                // are still set when this method returns, for AddLineChgtMissionXml and
                // WriteDatasXmlInFileCmi.
                strCmiXmlArg.objNode00 = null;

                // Add the root Element
                strCmiXmlArg.objComment = strCmiXmlArg.objXMLDOM.CreateComment("XML file created by Sage.");
                strCmiXmlArg.objXMLDOM.AppendChild(strCmiXmlArg.objComment);
                strCmiXmlArg.objComment = null;

                //Create de l'entete du fichier xml
                strCmiXmlArg.objRoot = strCmiXmlArg.objXMLDOM.CreateElement("VALBEDOR");
                strCmiXmlArg.objXMLDOM.AppendChild(strCmiXmlArg.objRoot);
                strCmiXmlArg.objRoot.AppendChild(strCmiXmlArg.objXMLDOM.CreateTextNode("\r\n\t"));

                strCmiXmlArg.objElement = strCmiXmlArg.objXMLDOM.CreateElement("VERSION");
                strCmiXmlArg.objElement.AppendChild(strCmiXmlArg.objXMLDOM.CreateTextNode("\r\n\t"));
                strCmiXmlArg.objElement.InnerText = "2";
                strCmiXmlArg.objRoot.AppendChild(strCmiXmlArg.objElement);
                strCmiXmlArg.objElement = null;
                // Whitespace text nodes between the root's children put each child on its own
                // tab-indented line.
                strCmiXmlArg.objRoot.AppendChild(strCmiXmlArg.objXMLDOM.CreateTextNode("\r\n\t"));

                strCmiXmlArg.objElement = strCmiXmlArg.objXMLDOM.CreateElement("DATE_TRAITEMENT");
                strCmiXmlArg.objElement.AppendChild(strCmiXmlArg.objXMLDOM.CreateTextNode("\r\n\t"));
                // Dates are formatted by szRenvoieDatePourExportXML, the same helper used for
                // cmiDateChgt in every line.
                szQr1Code = ClassesDAO.Library.szRenvoieDatePourExportXML(ClassesDAO.CopyLibrary.vDateJour());
                strCmiXmlArg.objElement.InnerText = szQr1Code;
                strCmiXmlArg.objRoot.AppendChild(strCmiXmlArg.objElement);
                strCmiXmlArg.objElement = null;
                strCmiXmlArg.objRoot.AppendChild(strCmiXmlArg.objXMLDOM.CreateTextNode("\r\n\t"));

                // LST_LIGNES is created detached. Lines are appended to it while the batch fills,
                // and it joins the root only in WriteDatasXmlInFileCmi, which places it after
                // DATE_TRAITEMENT.
                strCmiXmlArg.objNode01 = strCmiXmlArg.objXMLDOM.CreateElement("LST_LIGNES");
            }
            catch (Exception Exc)
            {
                // The exception goes to the shared helper and is not rethrown here.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Exc, "CreateDOMEnteteXmlCmi");
            }
        }

        /// <summary>
        /// Closes the current batch, saves it under a numbered name in the shared temps folder,
        /// registers it for multisite sending, then copies it to each selected collaborator.
        /// Afterwards the document is gone, so CreateDOMEnteteXmlCmi must run before more lines are
        /// added.
        /// </summary>
        private void WriteDatasXmlInFileCmi(StruCmiXml strCmiXmlArg)
        {
            //Crée et écrit dans le fichier le fichier XMLCmi
            string szCheminComplet = string.Empty;
            try
            {
                szCheminComplet = "";

                // The counter is raised before naming, so after the reset to 0 in
                // TransfertLignesCmiInFileXml the first batch is number 1, the next 2, and so on.
                // CopierFichiersXMLCmiOneCollabo shows the same number.
                strCmiXmlArg.lNoFileXml = strCmiXmlArg.lNoFileXml + 1;
                string szPathFileNameXml = "d_ChgtMission_";
                szPathFileNameXml = szPathFileNameXml + ClassesDAO.CopyLibrary.szCompleteJMASMH
                                        (Convert.ToString(strCmiXmlArg.lNoFileXml), 7) + ".xml";
                szCheminComplet = ClassesDAO.CopyLibrary.szRajouteAntiBarre
                                        (ClassesDAO.CoalaIni.szPathLocalBasesTempsColl()) + szPathFileNameXml;

                // Closing indentation: a newline and tab before the closing LST_LIGNES tag, then a
                // newline before the closing VALBEDOR tag.
                strCmiXmlArg.objNode01.AppendChild(strCmiXmlArg.objXMLDOM.CreateTextNode("\r\n\t"));
                strCmiXmlArg.objRoot.AppendChild(strCmiXmlArg.objNode01);
                strCmiXmlArg.objNode01 = null;
                strCmiXmlArg.objRoot.AppendChild(strCmiXmlArg.objXMLDOM.CreateTextNode("\r\n"));

                //-------------------------------------------------------------------------
                //Apparement normalement cela n'est pas utile mais des fois sur les pc cela n'est pas créer
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTempsColl()));

                // Any file left over with this name is deleted before Save writes the new one.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szCheminComplet, EnumAffDialogException.No) == true)
                {
                    Kill(szCheminComplet);
                }

                strCmiXmlArg.objXMLDOM.Save(szCheminComplet);

                // Releasing the document and root ends the batch; the next batch rebuilds both.
                strCmiXmlArg.objRoot = null;
                strCmiXmlArg.objXMLDOM = null;

                // Registers the shared file: the folder from szPathLocalBasesTempsColl, the batch
                // name, no collaborator code, type 0.
                strCmiXmlArg.strXMLTPMultisite.vszRenvPathXmlTP = ClassesDAO.CoalaIni.szPathLocalBasesTempsColl();
                strCmiXmlArg.strXMLTPMultisite.vszFileNameXmlTP = szPathFileNameXml;
                strCmiXmlArg.strXMLTPMultisite.vszCodeCollaboWriteXml = "";
                strCmiXmlArg.strXMLTPMultisite.iTypeFilePathXmlTP = 0;
                //On rajoute une ligne (le fichier creer d_ChgtMission_0000001.xml) dans le fichier de commande 00000000.Coa pour l'envois multisite
                ClassesDAO.GenerXmlTP01.AjouteFileNameXmlTPInFileTxt(strCmiXmlArg.strArg, strCmiXmlArg.strXMLTPMultisite);

                // Copies are made only after the shared file is saved and registered, because
                // CopierFichiersXMLCmiOneCollabo copies from szCheminComplet.
                CopierFichierXMLCmiAllCollabos(strCmiXmlArg, szCheminComplet, szPathFileNameXml);
            }
            catch (Exception Exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Exc, "WriteDatasXmlInFileCmi", szCheminComplet);
            }
        }

        //Modifs du 25/04/2006
        private void AddFragmentLineXml(StruCmiXml strCmiXmlArg, string szFieldArg, string szValueArg, bool bForcerMajusculesArg)
        {
            try
            {
                // Adds one field to the current LIGNE_CHGT_MIS held in objNode02, so that line
                // must already exist. The element takes its name from szFieldArg, upper-cased only
                // when the flag is true (every call in this class passes false), and is preceded
                // by three tabs of indentation.
                if (bForcerMajusculesArg == false)
                {
                    strCmiXmlArg.objNode03 = strCmiXmlArg.objXMLDOM.CreateElement(szFieldArg);
                }
                else
                {
                    strCmiXmlArg.objNode03 = strCmiXmlArg.objXMLDOM.CreateElement(Strings.UCase(szFieldArg));
                }
                // InnerText stores the value as text, so characters such as < or & are escaped on
                // save rather than read as markup.
                strCmiXmlArg.objNode03.InnerText = szValueArg;
                strCmiXmlArg.objNode02.AppendChild(strCmiXmlArg.objXMLDOM.CreateTextNode("\r\n\t\t\t"));
                strCmiXmlArg.objNode02.AppendChild(strCmiXmlArg.objNode03);
                strCmiXmlArg.objNode03 = null;
            }
            catch (Exception Exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Exc, "AddFragmentLineXml");
            }
        }

        /// <summary>
        /// Finds a neighbouring ChgtMission record: with bPcdtArg true the nearest lower
        /// cmiNoEnreg, otherwise the nearest higher one. The sort puts that neighbour first; for
        /// example, with records 3, 7 and 9 and argument 7, the previous is 3 and the next is 9.
        /// Returns null when there is none, as for the first or last record.
        /// </summary>
        private int? vlRechEnregCmiPcdtSvt(StruCmiXml strCmiXmlArg, int? vlNoEnregArg, bool bPcdtArg)
        {
            //Toujours avec la clé du cmi passée en argument
            //Renvoi le no enregistrement du cmi precedent
            //bPcdtArg = true=on prend le cmi precedent
            //bPcdtArg = false=on prend le cmi suivant

            string szSqlString;
            int? vlRenv;
            Recordset rcdCmiAdo = new Recordset();

            //---------------------------------------------
            szSqlString = "SELECT cmiNoEnreg From ChgtMission ";
            if (bPcdtArg == true)
            {
                szSqlString = szSqlString + Strings.Space(1) + "Where" + Strings.Space(1) +
                    "cmiNoEnreg < " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregArg, false);
                szSqlString += " Order By cmiNoEnreg DESC";
            }
            else
            {
                szSqlString = szSqlString + Strings.Space(1) + "Where" + Strings.Space(1) +
                    "cmiNoEnreg > " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregArg, false);
                szSqlString += " Order By cmiNoEnreg ASC";
            }
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdCmiAdo, szSqlString, strCmiXmlArg.strArg);
            if (rcdCmiAdo.RecordCount > 0)
            {
                // Only the current row, the first of the sorted result, is read.
                vlRenv = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdCmiAdo, "cmiNoEnreg"));
            }
            else
            {
                vlRenv = null;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdCmiAdo);
            //---------------
            return vlRenv;
        }

        /// <summary>
        /// Writes one LIGNE_CHGT_MIS for the current row of rcdProdMdb03ADO and appends it to the
        /// open LST_LIGNES; the recordset is not moved. The calls below set the order of the
        /// elements in the file.
        /// </summary>
        private void AddLineChgtMissionXml(StruCmiXml strCmiXmlArg, bool bTPArg)
        {
            try
            {
                strCmiXmlArg.objNode02 = strCmiXmlArg.objXMLDOM.CreateElement("LIGNE_CHGT_MIS");

                // Two extra queries per exported row find the previous and next record numbers,
                // which are written last as cmiNoEnregPcdtAutreSite and cmiNoEnregSvtAutreSite.
                int? vlRechNoEnregPcdtCmi = vlRechEnregCmiPcdtSvt(strCmiXmlArg, ClassesDAO.LibraryBdd.
                    vlNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiNoEnreg"), true);
                int? vlRechNoEnregSvtCmi = vlRechEnregCmiPcdtSvt(strCmiXmlArg, ClassesDAO.LibraryBdd.
                    vlNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiNoEnreg"), false);

                //Il faut les testeurs car ils peuvent être null
                AddFragmentLineXml(strCmiXmlArg, "FILE_NAME_XML", szFileNameXmlChgtMission(ClassesDAO.LibraryBdd.
                    vlNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiNoEnreg")), false);

                // Integer columns pass through lNullZero and then szFixWithInteger, and text
                // columns through szNullVide, before being written as element text.
                AddFragmentLineXml(strCmiXmlArg, "cmiNoEnreg", ClassesDAO.Library.szFixWithInteger
                    (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB
                           (strCmiXmlArg.rcdProdMdb03ADO, "cmiNoEnreg"))), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiCodeEntiteOld", ClassesDAO.CopyLibrary.szNullVide
                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiCodeEntiteOld")), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiCodeGroupeOld", ClassesDAO.CopyLibrary.szNullVide
                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiCodeGroupeOld")), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiCodeDossierOld", ClassesDAO.CopyLibrary.szNullVide
                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiCodeDosssierOld")), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiCodeMissionOld", ClassesDAO.CopyLibrary.szNullVide
                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiCodeMisssionOld")), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiCodeMillesimeOld", ClassesDAO.CopyLibrary.szNullVide
                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiCodeMillesimeOld")), false);

                AddFragmentLineXml(strCmiXmlArg, "cmiCodeEntiteNew", ClassesDAO.CopyLibrary.szNullVide
                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiCodeEntiteNew")), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiCodeGroupeNew", ClassesDAO.CopyLibrary.szNullVide
                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiCodeGroupeNew")), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiCodeDossierNew", ClassesDAO.CopyLibrary.szNullVide
                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiCodeDosssierNew")), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiCodeMissionNew", ClassesDAO.CopyLibrary.szNullVide
                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiCodeMisssionNew")), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiLibelleMissionNew", ClassesDAO.CopyLibrary.szNullVide
                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiLibelleMissionNew")), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiCodeMillesimeNew", ClassesDAO.CopyLibrary.szNullVide
                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiCodeMillesimeNew")), false);

                AddFragmentLineXml(strCmiXmlArg, "cmiChoixSiMissionExiste", ClassesDAO.Library.szFixWithInteger
                    (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB
                        (strCmiXmlArg.rcdProdMdb03ADO, "cmiChoixSiMissionExiste"))), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiChoixSiMissionExistePas", ClassesDAO.Library.szFixWithInteger
                    (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB
                        (strCmiXmlArg.rcdProdMdb03ADO, "cmiChoixSiMissionExistePas"))), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiChoixSiChgtEntiteSiFactures", ClassesDAO.Library.szFixWithInteger
                    (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB
                        (strCmiXmlArg.rcdProdMdb03ADO, "cmiChoixSiChgtEntiteSiFactures"))), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiChoixTransfertHistorique", ClassesDAO.Library.szFixWithInteger
                    (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB
                        (strCmiXmlArg.rcdProdMdb03ADO, "cmiChoixTransfertHistorique"))), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiChoixTransfertBudgetsPlannings", ClassesDAO.Library.szFixWithInteger
                    (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB
                        (strCmiXmlArg.rcdProdMdb03ADO, "cmiChoixTransfertBudgetsPlannings"))), false);

                // The change date uses the same export format as DATE_TRAITEMENT in the header.
                AddFragmentLineXml(strCmiXmlArg, "cmiDateChgt", ClassesDAO.Library.szRenvoieDatePourExportXML(ClassesDAO.LibraryBdd.
                    vDateNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "cmiDateChgt")), false);

                // The collaborator code comes from the joined Collaborateurs row; because of the
                // left join it is null when no collaborator matches cmiNoEnregCol.
                AddFragmentLineXml(strCmiXmlArg, "cmiCodeCollabo", ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.
                    vszNullValueDbADODB(strCmiXmlArg.rcdProdMdb03ADO, "colCodeCollabo")), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiTransfertCollabos", ClassesDAO.Library.szFixWithInteger
                    (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB
                        (strCmiXmlArg.rcdProdMdb03ADO, "cmiTransfertCollabos"))), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiSuppressionLogique", ClassesDAO.Library.szFixWithInteger
                    (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB
                        (strCmiXmlArg.rcdProdMdb03ADO, "cmiSuppressionLogique"))), false);

                // The record's own cmiNoEnreg is written a second time under this name.
                AddFragmentLineXml(strCmiXmlArg, "cmiNoEnregAutreSite", ClassesDAO.Library.szFixWithInteger
                       (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB
                           (strCmiXmlArg.rcdProdMdb03ADO, "cmiNoEnreg"))), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiNoEnregSvtAutreSite", ClassesDAO.Library.szFixWithInteger
                    (ClassesDAO.CopyLibrary.lNullZero(vlRechNoEnregSvtCmi)), false);
                AddFragmentLineXml(strCmiXmlArg, "cmiNoEnregPcdtAutreSite", ClassesDAO.Library.szFixWithInteger
                       (ClassesDAO.CopyLibrary.lNullZero(vlRechNoEnregPcdtCmi)), false);

                // Two tabs before the closing LIGNE_CHGT_MIS tag and before each line in
                // LST_LIGNES keep lines one level below the list.
                strCmiXmlArg.objNode02.AppendChild(strCmiXmlArg.objXMLDOM.CreateTextNode("\r\n\t\t"));
                strCmiXmlArg.objNode01.AppendChild(strCmiXmlArg.objXMLDOM.CreateTextNode("\r\n\t\t"));
                strCmiXmlArg.objNode01.AppendChild(strCmiXmlArg.objNode02);
                strCmiXmlArg.objNode02 = null;
            }
            catch (Exception Exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Exc, "AddLineChgtMissionXml");
            }
        }
        /// <summary>
        /// Walks rcdProdMdb03ADO from its first row and splits it into batch files, starting a new
        /// document before the first row of each batch. After a line is added, a counter above 150
        /// closes the batch. Trace: the counter starts at 0 and reaches 151 on the 151st row, which
        /// writes the file; it is then set to 1, so the next row makes it 2. The first file
        /// therefore holds 151 lines and later files 150. With no rows, no file is written.
        /// </summary>
        private void TransfertLignesCmiInFileXml(StruCmiXml strCmiXmlArg)
        {
            try
            {
                if (strCmiXmlArg.rcdProdMdb03ADO.RecordCount > 0)
                {
                    bool bFinDeLaListe;
                    bool bNouvDOM = true;
                    int lNbreLigne = 0;
                    int lNbreFichier = 0;

                    // Reset so WriteDatasXmlInFileCmi numbers this run's files from 1.
                    strCmiXmlArg.lNoFileXml = 0;
                    //-----------
                    strCmiXmlArg.rcdProdMdb03ADO.MoveFirst();
                    bFinDeLaListe = false;
                    while (!(bFinDeLaListe))
                    {
                        if (!(strCmiXmlArg.rcdProdMdb03ADO.EOF))
                        {
                            if (bNouvDOM == true)
                            {
                                lNbreFichier++;
                                //'------------------------------------------------
                                string szChaineEcran = "Travail sur les transferts de mission. Fichier " + Convert.ToString(lNbreFichier);
                                // The screen counter shows the batch being built, not the row.
                                ArgumentsDAO.AffCompteurInFrmMain01(szChaineEcran);
                                //'-------------------------------------------------
                                CreateDOMEnteteXmlCmi(strCmiXmlArg);
                                bNouvDOM = false;
                            }
                            lNbreLigne++;
                            AddLineChgtMissionXml(strCmiXmlArg, true);  //Paramètre bTPArg
                            if (lNbreLigne > 150)
                            {
                                bNouvDOM = true;
                                lNbreLigne = 1;
                                WriteDatasXmlInFileCmi(strCmiXmlArg);
                            }
                            strCmiXmlArg.rcdProdMdb03ADO.MoveNext();
                        }
                        else
                        {
                            bFinDeLaListe = true;
                        }
                    }
                    // A partly filled batch is still open only when bNouvDOM is false. For
                    // example, 200 rows give one 151-line file and then a 49-line file written
                    // here; if the last row had just closed a batch, nothing more is written.
                    if (!bNouvDOM)
                    {
                        WriteDatasXmlInFileCmi(strCmiXmlArg);
                    }
                }
            }
            catch (Exception Exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Exc, "TransfertLignesCmiInFileXml");
            }
        }

        /// <summary>
        /// Reads the highest cmiNoEnreg into vlNoEnregCmiMax, or 0 when the query returns no row.
        /// OpenRcdChgtMission then takes only records up to this value, so rows numbered higher and
        /// added after this read are left out of the run.
        /// </summary>
        public void RechNoEnregCmiMaxOnSqlServer(StruCmiXml strCmiXmlArg)
        {
            string szSqlString; //Requête SQL
            Recordset rcdCmiAdo = new Recordset();
            try
            {
                szSqlString = "Select Max(cmiNoEnreg) As maxNoEnreg From ChgtMission ";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdCmiAdo, szSqlString, strCmiXmlArg.strArg);
                if (rcdCmiAdo.RecordCount > 0)
                {
                    strCmiXmlArg.vlNoEnregCmiMax = ClassesDAO.CopyLibrary.lNullZero
                        (ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdCmiAdo, "maxNoEnreg"));
                }
                else
                {
                    strCmiXmlArg.vlNoEnregCmiMax = 0;
                }
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdCmiAdo);
            }
            catch (Exception Exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Exc, "RechNoEnregCmiMaxOnSqlServer");
            }
        }

        /// <summary>
        /// Opens every ChgtMission row up to vlNoEnregCmiMax with its collaborator's columns
        /// through a left join, so rows without a collaborator are kept. Rows are ordered by
        /// cmiNoEnreg, which keeps the files in ascending record order.
        /// </summary>
        private void OpenRcdChgtMission(StruCmiXml strCmiXmlArg)
        {
            string szSqlString = string.Empty; //Requête SQL
            try
            {
                //11/08/2005 on prend tout et on attend la fin des saisies
                szSqlString = "SELECT Cmi01.*, Col01.* FROM ChgtMission As Cmi01 ";
                szSqlString += " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Cmi01.cmiNoEnregCol) ";
                szSqlString = szSqlString + Strings.Space(1) + "Where" + Strings.Space(1) + "cmiNoEnreg <= " + ClassesDAO.Library.
                    szRenvNbreSQLInteger(strCmiXmlArg.vlNoEnregCmiMax, false);
                szSqlString += " Order by cmiNoEnreg";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strCmiXmlArg.rcdProdMdb03ADO, szSqlString, strCmiXmlArg.strArg);
            }
            catch (Exception Exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Exc, "OpenRcdChgtMission", szSqlString);
            }
        }

        /// <summary>
        /// Runs one full export in a fixed order: read the max record number, open the rows, write
        /// the batches, call GenerXmlCmi03, close the recordset and optionally the database, close
        /// the multisite list, then send the listed files.
        /// </summary>
        public void LanceGenerXmlCmi(StruMouli strMouliArg, bool bCloseDataBaseArg)
        {
            StruCmiXml strCmiXmlArg = new StruCmiXml(ArgumentsDAO, ClassesDAO);
            try
            {
                strCmiXmlArg.Initialize();
                strCmiXmlArg.strArg = strMouliArg.strArg;

                // Marks the multisite list as not yet opened for this run, before the first
                // AjouteFileNameXmlTPInFileTxt call.
                strCmiXmlArg.strXMLTPMultisite.bOpenedFileTxtLstXmlGenere = false;
                strCmiXmlArg.lCpteur = 0;
                strCmiXmlArg.lCpteurBis = -100000;

                //On ouvre la base So6
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCmiXmlArg.strArg, 3,
                    EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

                RechNoEnregCmiMaxOnSqlServer(strCmiXmlArg);

                OpenRcdChgtMission(strCmiXmlArg);
                TransfertLignesCmiInFileXml(strCmiXmlArg);

                ClassesDAO.GenerXmlCmi03.AjouterEnregAcRecChgtMissAllCollabos(strCmiXmlArg);

                strCmiXmlArg.rcdProdMdb03ADO.Close();

                //'------------
                //On ferme la base de SQL server 
                if (bCloseDataBaseArg == true)
                {
                    // With bCloseDataBaseArg false, the database opened above stays open for the
                    // caller.
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCmiXmlArg.strArg.strTbaSql);
                }
                //'On inscrit le nom du (des) fichier(s) xml du module calvetor dans le fichier 00000000.txt appartenant aux move de multisite a envoyer au bureau
                //'tous les fichiers crees dans cette routine doivent être envoyés automatique au bureau SAUF s'ils sont utilises par gi ! sans qq syteme de nom par exemple
                //'Faire attention car pour gi (module sur le poste) il ne faut pas rajouter de ligne dans le 00000000.coa car il la refuse
                //'Multi-site
                ClassesDAO.GenerXmlTP01.CloseFileNameXmlTPInFileTxt(strCmiXmlArg.strXMLTPMultisite);

                // Sending comes after the list is closed, once every batch file and collaborator
                // copy from this run has been registered.
                StruEnvoiVersCool StruEnvoiVersCoolArg = new StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
                StruEnvoiVersCoolArg.EnvoyerFilesXmlTPAilleursLstFileV63(strCmiXmlArg.strArg);
            }
            catch (Exception Exc)
            {
                // A failure in any step above skips all later steps, including closing the
                // recordset and the multisite list.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Exc, "LanceGenerXmlCmi");
            }
        }




    }
}
