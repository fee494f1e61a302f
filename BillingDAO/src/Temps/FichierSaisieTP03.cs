/*
 * Reads a tab-separated valuation text file line by line, keeps only the lines whose site column
 * matches a given site code, and rewrites them into an output file that must already be open; it
 * also builds and stores an XML settings file for disconnected time entry. Both paths keep all
 * their state in one StruSaisieTP passed by ref: file numbers, the current parsed line, the
 * recordset, the database arguments and the XML flags. LectureValorisationsForMultiFacturation
 * opens the input and drives LitValorisationsTxt, which hands each non-empty line to
 * DecrypteChaineValorisationsTxt. LancerEnvoyerFichierXMLSaisieDeconnectee gathers option flags,
 * then EnvoyerFichierXMLSaisieDeconnectee reads dodCoolIdFacturation from the database and
 * EcrireFichierXmlSaisieDeconnectee writes the file. Errors on the text path end the process
 * through AfterCatchSaisieTP03, while errors on the XML path are reported and the method returns.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using System;
using System.Reflection;
using Microsoft.VisualBasic;
using static Microsoft.VisualBasic.FileSystem;

namespace BillingDAO.Temps
{
    //========================================================================================================================
    // Fichier SaisieTP03.Txt      .....             -- Ecriture dans FSO Rep User ( Path User.Ini [ SaisieTP ] SaisieTP = ) 
    //                             ..... Envoi du fichier de saisie des temps protections civiles
    //========================================================================================================================

    /// <summary>
    ///     //========================================================================================================================
    /// // FichierSaisieTP03.Txt Envoi du fichier de saisie des temps protections civiles
    /// // Ecriture      .....             -- Ecriture dans FSO Rep User ( Path User.Ini [ SaisieTP ] SaisieTP = ) 
    /// //========================================================================================================================
    /// </summary>
    public class FichierSaisieTP03
    {
        /// <summary>
        /// Only used to build the fresh StruSaisieTP in LancerEnvoyerFichierXMLSaisieDeconnectee.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; }
        /// <summary>
        /// Supplies every library used here: string helpers, file helpers, database access, error
        /// dialogs and the XML option tests.
        /// </summary>
        private ClassesDAO ClassesDAO { get; }

        public FichierSaisieTP03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        //------------------------------------------------------------------------------------------------------------------------
        //(Voir API pres147.prg) ProcRazChaineVideStruMissionsTxt
        public void RazChaineVideStruMissionsTxt(ref StruSaisieTP strSaisieTPArg)
        {
            // (Voir API pres147.prg) Proc RazChaineVideStruMissionsTxt
            strSaisieTPArg.strMissionsTxt.szCodeEntiteTxt = "";
            strSaisieTPArg.strMissionsTxt.szCodeGroupeTxt = "";
            strSaisieTPArg.strMissionsTxt.szCodeDossierTxt = "";
            strSaisieTPArg.strMissionsTxt.szCodeMissionTxt = "";
            strSaisieTPArg.strMissionsTxt.szCodeMillesimeTxt = "";
            strSaisieTPArg.strMissionsTxt.szLibelleMissionTxt = "";
            strSaisieTPArg.strMissionsTxt.szNoEnregMisTxt = "";
            strSaisieTPArg.strMissionsTxt.szCodeModeValorisation = "";
            strSaisieTPArg.strMissionsTxt.szNomSite = "";
            strSaisieTPArg.strMissionsTxt.szMisGuid = "";

            // The thirteen fields cleared here include three that the decoder never fills, so
            // after a decode szLibelleMissionTxt, szCodeModeValorisation and szMisGuid are always
            // empty; szBuffer is not touched, so the line being decoded survives the reset.
            strSaisieTPArg.strMissionsTxt.szClefVao = "";
            strSaisieTPArg.strMissionsTxt.szMoisVao = "";
            strSaisieTPArg.strMissionsTxt.szPrixUnitaireVenteVao = "";
        }

        //------------------------------------------------------------------------------------------------------------------------
        //(Voir API pres147.prg) ProcDecrypteChaineValorisationsTxt
        private void DecrypteChaineValorisationsTxt(ref StruSaisieTP strSaisieTPArg,
            ref string vszCodeSiteArg)
        {
            // Splits one tab-separated line from szBuffer into the mission fields, then writes the
            // rebuilt line to the output file only when its site column equals the requested site.
            try
            {
                // Clearing first means no field from the previous line can leak into this one when
                // the current line has fewer columns.
                RazChaineVideStruMissionsTxt(ref strSaisieTPArg);

                // Etape 1 Decomposition de la chaine 
                string chrChampsTxt, chrCouranteTxt, szSaisieTPTxt;
                int intIndexChaineTxt, intLenBufferTxt, intChampEnregTxt;
                bool bQuittetxt;

                bQuittetxt = false;
                // Positions are 1-based because Strings.Mid is used for character access.
                intIndexChaineTxt = 1;
                intChampEnregTxt = 0;

                // Strings.Len returns 0 for a null string, so a null buffer ends the loop on its
                // first pass.
                intLenBufferTxt = Strings.Len(strSaisieTPArg.strMissionsTxt.szBuffer);
                chrChampsTxt = "";

                // The loop runs one step past the end of the buffer; at position Len+1 Mid returns
                // an empty string, which closes the last field without a trailing tab.
                while (!bQuittetxt)
                {
                    chrCouranteTxt = Strings.Mid(strSaisieTPArg.strMissionsTxt.szBuffer, intIndexChaineTxt, 1);
                    if (chrCouranteTxt == "\t")
                    {
                        intChampEnregTxt += 1;
                        // Each tab closes the field collected so far, and its ordinal picks the
                        // target: field 1 is the record number, 7 the site name, 10 the unit
                        // price. Fields beyond the tenth are dropped.
                        switch (intChampEnregTxt)
                        {
                            case 1:
                                strSaisieTPArg.strMissionsTxt.szNoEnregMisTxt = chrChampsTxt;
                                break;

                            case 2:
                                strSaisieTPArg.strMissionsTxt.szCodeEntiteTxt = chrChampsTxt;
                                break;

                            case 3:
                                strSaisieTPArg.strMissionsTxt.szCodeGroupeTxt = chrChampsTxt;
                                break;

                            case 4:
                                strSaisieTPArg.strMissionsTxt.szCodeDossierTxt = chrChampsTxt;
                                break;

                            case 5:
                                strSaisieTPArg.strMissionsTxt.szCodeMissionTxt = chrChampsTxt;
                                break;

                            case 6:
                                strSaisieTPArg.strMissionsTxt.szCodeMillesimeTxt = chrChampsTxt;
                                break;

                            case 7:
                                strSaisieTPArg.strMissionsTxt.szNomSite = chrChampsTxt;
                                break;
                            case 8:
                                strSaisieTPArg.strMissionsTxt.szClefVao = chrChampsTxt;
                                break;

                            case 9:
                                strSaisieTPArg.strMissionsTxt.szMoisVao = chrChampsTxt;
                                break;

                            case 10:
                                strSaisieTPArg.strMissionsTxt.szPrixUnitaireVenteVao = chrChampsTxt;
                                break;
                        }

                        // Resetting after every tab makes consecutive tabs produce empty fields
                        // rather than merging columns.
                        chrChampsTxt = "";
                    }
                    else
                    {
                        chrChampsTxt += chrCouranteTxt;
                    }

                    // Once past the end, whatever was gathered after the last tab lands in
                    // szPrixUnitaireVenteVao, overwriting any value case 10 stored. Example:
                    // "12\tE\tG\tD\tM\tM1\tS1\tK\t03\t15.5" has nine tabs, fills fields 1 to 9,
                    // and "15.5" becomes the price here.
                    if (intIndexChaineTxt > intLenBufferTxt)
                    {
                        strSaisieTPArg.strMissionsTxt.szPrixUnitaireVenteVao = chrChampsTxt;
                        bQuittetxt = true;
                    }

                    intIndexChaineTxt += 1;
                }

                // The site comparison is case-insensitive on both sides, so "s1" in the file
                // matches a requested "S1"; lines for other sites are read but produce no output.
                if (intLenBufferTxt > 0 && Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszCodeSiteArg)) == Strings.UCase(strSaisieTPArg.strMissionsTxt.szNomSite))
                {
                    // (Api Pres147.prg)       Llig = Line(1, 1) +CHR$( 9 ) + ;
                    szSaisieTPTxt = strSaisieTPArg.strMissionsTxt.szNoEnregMisTxt + "\t";
                    szSaisieTPTxt += strSaisieTPArg.strMissionsTxt.szCodeEntiteTxt + "\t";
                    szSaisieTPTxt += strSaisieTPArg.strMissionsTxt.szCodeGroupeTxt + "\t";
                    szSaisieTPTxt += strSaisieTPArg.strMissionsTxt.szCodeDossierTxt + "\t";
                    szSaisieTPTxt += strSaisieTPArg.strMissionsTxt.szCodeMissionTxt + "\t";
                    szSaisieTPTxt += strSaisieTPArg.strMissionsTxt.szCodeMillesimeTxt + "\t";
                    szSaisieTPTxt += strSaisieTPArg.strMissionsTxt.szNomSite + "\t";
                    szSaisieTPTxt += strSaisieTPArg.strMissionsTxt.szClefVao + "\t";
                    szSaisieTPTxt += strSaisieTPArg.strMissionsTxt.szMoisVao + "\t";
                    // The rebuilt line has the same ten columns in the same order, but any text
                    // after a tenth tab is not carried over. PrintLine needs iNumFileSaisieTPTxt
                    // to be already open for output, and no method here opens it.
                    szSaisieTPTxt += strSaisieTPArg.strMissionsTxt.szPrixUnitaireVenteVao;
                    // (Api Pres147.prg)       Write LLig
                    PrintLine(strSaisieTPArg.iNumFileSaisieTPTxt, szSaisieTPTxt);
                }

            }
            catch (Exception ex)
            {
                // Any error while decoding a line is shown and then ends the whole program through
                // AfterCatchSaisieTP03.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, MethodBase.GetCurrentMethod().Name, "");
                AfterCatchSaisieTP03(ref strSaisieTPArg);
            }
        }// (Voir API pres147.prg) Proc DecrypteChaineValorisationsTxt

        //------------------------------------------------------------------------------------------------------------------------
        public void AfterCatchSaisieTP03(ref StruSaisieTP strSaisieTPArg)
        {
            //--- Fermer la Base SQL
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSaisieTPArg.strArg.strTbaSql);

            // Closes the SQL base held in strArg.strTbaSql, then asks the forms to close and
            // terminates the process with exit code 0, so nothing after a caller's catch block
            // ever runs.
            System.Windows.Forms.Application.Exit();
            System.Environment.Exit(0);
        }

        //----------------------------------------------------------------------------------------------------------------
        //(Api Pres147.prg) ProcLitValorisationsTxt(   
        private void LitValorisationsTxt(ref StruSaisieTP strSaisieTPArg,
         ref string vszCodeSiteArg)
        {
            // Reads the already-open valuation file one line at a time and passes each non-empty
            // line to DecrypteChaineValorisationsTxt, which shares the same file numbers through
            // strSaisieTPArg.
            try
            {
                bool bQuitteTxt, bFinSeqTxt;

                bQuitteTxt = false;
                // bFinSeqTxt marks that the last line has been read; bQuitteTxt stops the loop on
                // the pass after that, so the final line is still decoded.
                bFinSeqTxt = false;
                while (!bQuitteTxt)
                {
                    // If Not bFinSeqTxt -- (Api Pres147.prg) Lire Saise.Txt
                    if (!bFinSeqTxt)
                    {
                        // LineInput strips the line terminator, so szBuffer holds only the
                        // tab-separated fields.
                        strSaisieTPArg.strMissionsTxt.szBuffer = LineInput(strSaisieTPArg.strMissionsTxt.iNumFileTxt);
                        // EOF is tested after reading, so when the last line is read the flag is
                        // set but the line is still processed below in the same pass.
                        if (EOF(strSaisieTPArg.strMissionsTxt.iNumFileTxt) == true)
                        {
                            bFinSeqTxt = true;
                        }
                    }
                    else /* (Api Pres147.prg) if Not bFinSeqTxt -- Lire Saisie.Txt*/
                    {
                        // Reached on the pass after the end of file was seen; nothing is read or
                        // decoded on this pass.
                        bQuitteTxt = true; // (Api Pres147.prg)   Opérations locales --  
                    } // (Api Pres147.prg)  if Not bFinSeqTxt -- Lire Saisie.Txt

                    if (!bQuitteTxt)
                    {
                        // Blank lines are skipped, which also keeps blank lines from reaching the
                        // site test in the decoder.
                        if (Strings.Len(strSaisieTPArg.strMissionsTxt.szBuffer) > 0)
                        {
                            DecrypteChaineValorisationsTxt(ref strSaisieTPArg,
                             ref vszCodeSiteArg);
                        }
                    } // (Api Pres147.prg)  if Not bQuitteTxt   Opérations locales --  
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, MethodBase.GetCurrentMethod().Name, "");
                AfterCatchSaisieTP03(ref strSaisieTPArg);
            }
        }// (Voir API pres147.prg) Proc LitValorisationsTxt
            //---------------------------------------------------------------------------------------------------------------
        //Ouverture du fichier des Valorisations
        public void LectureValorisationsForMultiFacturation(
            ref StruSaisieTP strSaisieTPArg,
            ref string vszCodeSiteArg)
        {
            // Builds the per-site valuation file path, opens it for reading if the file check
            // succeeds, and runs the read loop; the output file the decoder writes to must already
            // be open before this is called.
            try
            {
                string szPathFileNameTxt;

                // The path is szPathSaisieTP passed through szRajouteAntiBarre, followed by
                // "Valorisations", the site code and ".Txt"; for site "S1" the name ends in
                // "ValorisationsS1.Txt".
                szPathFileNameTxt = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CopyLibrary.szNullVide(strSaisieTPArg.szPathSaisieTP));
                szPathFileNameTxt += "Valorisations";
                szPathFileNameTxt += ClassesDAO.CopyLibrary.szNullVide(vszCodeSiteArg);
                szPathFileNameTxt += ".Txt";
                // When this check fails nothing is opened or read, and the method returns without
                // an error.
                if (ClassesDAO.Library.bTesteExisteFichierTaille(szPathFileNameTxt, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog)
               ) // (Voir API pres147.prg) Avant .... ( IntFic.Txt)
                {
                    // FreeFile returns an unused file number; it is stored in
                    // strMissionsTxt.iNumFileTxt because LitValorisationsTxt reads through that
                    // same field.
                    strSaisieTPArg.strMissionsTxt.iNumFileTxt = FreeFile();
                    FileOpen(strSaisieTPArg.strMissionsTxt.iNumFileTxt, szPathFileNameTxt, OpenMode.Input, OpenAccess.Read);
                    LitValorisationsTxt(ref strSaisieTPArg, ref vszCodeSiteArg);
                    // Closed only on the normal path; on an error the catch below ends the process
                    // instead.
                    FileClose(strSaisieTPArg.strMissionsTxt.iNumFileTxt);
                }

            }
            catch (Exception ex)
            {
                // As in the other text-path methods, an error is shown and then the program
                // terminates.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, MethodBase.GetCurrentMethod().Name, "");
                AfterCatchSaisieTP03(ref strSaisieTPArg);
            }

        }
        //------------------------------------------------------------------------------------------------------------
        // Recherche du champ coalidFacturation dans DossierAutre
        private void RechCoolIdFacturation(
            ref StruSaisieTP strSaisieTPArg,
            EnumAffDialogException enumAffDialogExceptionArg = EnumAffDialogException.Yes)
        {
            // Declared outside the try so the catch can report the SQL text that failed.
            string szSqlTxt = string.Empty;

            try
            {
                // Reads dodCoolIdFacturation from DossierAutre rows whose Dossiers record has
                // dosCabinetEntite equal to 1; a null dosCabinetEntite counts as 0 and is
                // excluded.
                szSqlTxt = "Select Distinct Dod01.dodCoolIdFacturation From DossierAutre As Dod01 ";
                szSqlTxt += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Dod01.dodNoEnregDos) ";

                szSqlTxt = (szSqlTxt) + (Strings.Space(1)) + "Where" 
                         + Strings.Space(1) + "IsNull(dosCabinetEntite, 0) = 1";

                // The database must already be open through strArg;
                // EnvoyerFichierXMLSaisieDeconnectee opens it before calling this method.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSaisieTPArg.rcdPmdADO, 
                    szSqlTxt, strSaisieTPArg.strArg);
                if (strSaisieTPArg.rcdPmdADO.RecordCount > 0)
                {
                    strSaisieTPArg.rcdPmdADO.MoveFirst();
                    bool quitter = false;
                    // Walks every returned row until EOF rather than stopping at the first match.
                    while(!quitter)
                    {
                        if(!strSaisieTPArg.rcdPmdADO.EOF)
                        {
                            // Empty values are skipped, and every non-empty value overwrites the
                            // previous one, so the last non-empty row wins; with no such row
                            // szCoolidFacturation keeps whatever it held before.
                            if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "dodCoolIdFacturation")) != "")
                            {
                                strSaisieTPArg.strSaisieDeconnecteeXml.szCoolidFacturation = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "dodCoolIdFacturation"));
                            }
                            strSaisieTPArg.rcdPmdADO.MoveNext();
                        }
                        else 
                        {
                            quitter = true;
                        }

                    }
                }

                // Runs whether or not rows were found, but is skipped if an exception is thrown
                // earlier.
                strSaisieTPArg.rcdPmdADO.Close();
            }
            catch (Exception ex)
            {
                // Unlike the text path, the error is reported with the SQL text and the method
                // returns, so the caller goes on to write the XML with whatever value is present.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, MethodBase.GetCurrentMethod().Name, szSqlTxt, 
                    EnumWithArgLineCmde.No, 
                    EnumEndPrgException.No, 
                    EnumAffDialogException.Yes);
            }
        }

        //---------------------------------------------------------------------------------------
        /// <summary>
        /// Ecriture du fichier XML de saisie deconnectee
        /// </summary>
        //---------------------------------------------------------------------------------------
        private void EcrireFichierXmlSaisieDeconnectee(ref StruSaisieTP strSaisieTPArg)
        {
            // Writes the XML to a temporary file, then copies it over a fixed file name in the
            // local bases folder and removes the temporary copy.
            try
            {
                string szErrTxt = "";
                // Character 34 is the double quote, used to quote the attribute values of the XML
                // declaration.
                string cstGuillemetDbleTxt = new string(Strings.Chr(34), 1);

                //------------------------------------------------------------------
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()));
                // The temporary folder is created first so that the path built here can be opened
                // for output below.
                strSaisieTPArg.szPathFileNameTempSaisieDeconnecteeXml = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles())
                     + ClassesDAO.CopyLibraries.szRenvFileTempoXml("SaisieDeconnectee");
                //------------------------------------------------------------------

                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strSaisieTPArg.szPathFileNameTempSaisieDeconnecteeXml, EnumAffDialogException.Yes))
                { // ' Existe on Vire  
                    // A leftover temporary file with the same name is deleted before the file is
                    // recreated.
                    Microsoft.VisualBasic.FileSystem.Kill(strSaisieTPArg.szPathFileNameTempSaisieDeconnecteeXml);
                }

                // The file number is kept in the structure and released by FileClose once the
                // content is written.
                strSaisieTPArg.iNumFileSaisieDeconnecteeXml = FreeFile();
                FileOpen(strSaisieTPArg.iNumFileSaisieDeconnecteeXml, strSaisieTPArg.szPathFileNameTempSaisieDeconnecteeXml, OpenMode.Output);


                // The whole document is built in one string and written in a single PrintLine,
                // which adds a final line break after the closing tag.
                szErrTxt += "<?xml version=" + cstGuillemetDbleTxt + "1.0" + cstGuillemetDbleTxt + " encoding=";
                szErrTxt += cstGuillemetDbleTxt + "iso-8859-1" + cstGuillemetDbleTxt + " standalone=";
                szErrTxt += cstGuillemetDbleTxt + "yes" + cstGuillemetDbleTxt + "?>\r\n";
                szErrTxt += "<VALBEDOR>\r\n";
                szErrTxt += "\t<VERSION>2</VERSION>" + "\r\n";
                szErrTxt += "\t<DATE_TRAITEMENT>" + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour()) + "</DATE_TRAITEMENT>" + "\r\n";
                szErrTxt += "\t<FILE_NAME_XML>valbedor.SaisieDeconnectee.Xml</FILE_NAME_XML>" + "\r\n";
                szErrTxt += "\t<USER>" + ClassesDAO.CopyLibrary.szNullVide(strSaisieTPArg.strArg.GetUserIdCoalaFrm()) + "</USER>" + "\r\n";
                szErrTxt += "\t<COOLIDFACTURATION>" + strSaisieTPArg.strSaisieDeconnecteeXml.szCoolidFacturation + "</COOLIDFACTURATION>" + "\r\n";
                // Each option flag becomes a TRUE or FALSE element; their values come from
                // LancerEnvoyerFichierXMLSaisieDeconnectee, apart from PROGUID_UNIQUEIDENTIFIER
                // and COOLIDFACTURATION, which EnvoyerFichierXMLSaisieDeconnectee fills.
                if (strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieModeDeconnecteeActiveeFrm)
                {
                    szErrTxt += "\t<SAISIEDECONNECTEE>TRUE</SAISIEDECONNECTEE>" + "\r\n";
                }
                else
                {
                    szErrTxt += "\t<SAISIEDECONNECTEE>FALSE</SAISIEDECONNECTEE>" + "\r\n";
                }
                if (strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieForfaitActiviteActiveeFrm)
                {
                    szErrTxt += "\t<FORFAITACTIVITE>TRUE</FORFAITACTIVITE>" + "\r\n";
                }
                else
                {
                    szErrTxt += "\t<FORFAITACTIVITE>FALSE</FORFAITACTIVITE>" + "\r\n";
                }
                if (strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieCompteAuxiliaireFDActiveeFrm)
                {
                    szErrTxt += "\t<COMPTEAUXILIAIREFD>TRUE</COMPTEAUXILIAIREFD>" + "\r\n";
                }
                else
                {
                    szErrTxt += "\t<COMPTEAUXILIAIREFD>FALSE</COMPTEAUXILIAIREFD>" + "\r\n";
                }
                if (strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieSectionAnalytiqueFDActiveeFrm)
                {
                    szErrTxt += "\t<SECTIONANALYTIQUEFD>TRUE</SECTIONANALYTIQUEFD>" + "\r\n";
                }
                else
                {
                    szErrTxt += "\t<SECTIONANALYTIQUEFD>FALSE</SECTIONANALYTIQUEFD>" + "\r\n";
                }

                if (strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieAssisteeTempsFrm)
                {
                    szErrTxt += "\t<SAISIEASSISTEETEMPS>TRUE</SAISIEASSISTEETEMPS>" + "\r\n";
                }
                else
                {
                    szErrTxt += "\t<SAISIEASSISTEETEMPS>FALSE</SAISIEASSISTEETEMPS>" + "\r\n";
                }

                if (strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFDActiveeFrm)
                {
                    szErrTxt += "\t<SAISIELIBELLELIBRESAISIEFD>TRUE</SAISIELIBELLELIBRESAISIEFD>" + "\r\n";
                }
                else
                {
                    szErrTxt += "\t<SAISIELIBELLELIBRESAISIEFD>FALSE</SAISIELIBELLELIBRESAISIEFD>" + "\r\n";
                }

                if (strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTempsFrm)
                {
                    szErrTxt += "\t<COLONNECODEACTIVITESAISIETEMPS>TRUE</COLONNECODEACTIVITESAISIETEMPS>" + "\r\n";
                }
                else
                {
                    szErrTxt += "\t<COLONNECODEACTIVITESAISIETEMPS>FALSE</COLONNECODEACTIVITESAISIETEMPS>" + "\r\n";
                }

                if (strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFDFrm)
                {
                    szErrTxt += "\t<COLONNECODEACTIVITESAISIEFD>TRUE</COLONNECODEACTIVITESAISIEFD>" + "\r\n";
                }
                else
                {
                    szErrTxt += "\t<COLONNECODEACTIVITESAISIEFD>FALSE</COLONNECODEACTIVITESAISIEFD>" + "\r\n";
                }

                // Filled from the database column check done just before this method is called.
                if (strSaisieTPArg.strSaisieDeconnecteeXml.bProGuidIsUniqueIdentifier)
                {
                    szErrTxt += "\t<PROGUID_UNIQUEIDENTIFIER>TRUE</PROGUID_UNIQUEIDENTIFIER>" + "\r\n";
                }
                else
                {
                    szErrTxt += "\t<PROGUID_UNIQUEIDENTIFIER>FALSE</PROGUID_UNIQUEIDENTIFIER>" + "\r\n";
                }

                szErrTxt += ("</VALBEDOR>");




                // The file is closed right after writing so that FileCopy below copies complete
                // content.
                PrintLine(strSaisieTPArg.iNumFileSaisieDeconnecteeXml, szErrTxt);
                FileClose(strSaisieTPArg.iNumFileSaisieDeconnecteeXml);

                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBases()));
                // The permanent name matches the value written in FILE_NAME_XML.
                strSaisieTPArg.szPathFileNamePermSaisieDeconnecteeXml = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBases()) + "valbedor.SaisieDeconnectee.Xml";

                // Any previous permanent file is removed first, so the copy below does not run
                // into an existing file.
                ClassesDAO.CopyLibraries.DetruireFichierWithTest(strSaisieTPArg.szPathFileNamePermSaisieDeconnecteeXml);

                // The permanent file is replaced only after the temporary one has been fully
                // written and closed.
                FileCopy(strSaisieTPArg.szPathFileNameTempSaisieDeconnecteeXml, strSaisieTPArg.szPathFileNamePermSaisieDeconnecteeXml);

                ClassesDAO.CopyLibraries.DetruireFichier(strSaisieTPArg.szPathFileNameTempSaisieDeconnecteeXml);

                // In dev mode the written path is recorded as an information entry in the local
                // error log.
                if (strSaisieTPArg.strArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("Ecriture de " + strSaisieTPArg.szPathFileNamePermSaisieDeconnecteeXml, "",
                        null, null,
                        EnumFileNameLog.LocalBaseErreursLog,
                        EnumLevelFileNameLog.Information);
                }

            }
            catch (Exception ex)
            {
                // Errors are reported and the method returns; a failure part way through can leave
                // the temporary file behind and the permanent file missing.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, MethodBase.GetCurrentMethod().Name, "",
                    EnumWithArgLineCmde.No,
                    EnumEndPrgException.No,
                    EnumAffDialogException.Yes);
            }
        }

        //-----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Envoi du fichier XML de saisie deconnectee
        /// </summary>
        /// <param name="strSaisieTPArg"></param>
        /// <param name="enumAffDialogExceptionArg"></param>
        //---------------------------------------------------------------------------------------
        public void EnvoyerFichierXMLSaisieDeconnectee(
            ref StruSaisieTP strSaisieTPArg,
            EnumAffDialogException enumAffDialogExceptionArg = EnumAffDialogException.Yes)
        {
            // Fills the two database-derived values the XML needs, then writes the file; the
            // option flags must already be set in strSaisieTPArg.
            try
            {
                // Opens the GI base with the arguments held in strArg; RechCoolIdFacturation
                // depends on this connection.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strSaisieTPArg.strArg, 3, EnumBaseOpened.BaseGI, enumAffDialogExceptionArg);

                RechCoolIdFacturation(ref strSaisieTPArg, enumAffDialogExceptionArg);
                // The base is closed before the column check and the file write, so it is not held
                // open while the XML is written.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSaisieTPArg.strArg.strTbaSql);


                // Tests whether the proGuid column of the Production table is a uniqueidentifier;
                // the result is only written out as the PROGUID_UNIQUEIDENTIFIER flag.
                strSaisieTPArg.strSaisieDeconnecteeXml.bProGuidIsUniqueIdentifier = ClassesDAO.LibraryBdd.bRechFieldIsUniqueIdentifierSqlServerDatabaseGI(ref strSaisieTPArg.strArg, "Production", "proGuid");

                // This ends with the XML written locally; errors inside it are handled there and
                // do not reach the catch below.
                EcrireFichierXmlSaisieDeconnectee(ref strSaisieTPArg);
            }
            catch (Exception ex)
            {
                // Errors from opening or closing the base are reported here and not rethrown.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, MethodBase.GetCurrentMethod().Name, "", EnumWithArgLineCmde.No, EnumEndPrgException.No,
                   EnumAffDialogException.Yes);
            }
        }

        //-------------------------------------------------------------------------
        public void LancerEnvoyerFichierXMLSaisieDeconnectee(StruArg strArgArg)
        {
            // A fresh structure is built for each run, so no flag or coolid from an earlier call
            // can leak into this file.
            StruSaisieTP strSaisieTPArg = new StruSaisieTP(ArgumentsDAO, ClassesDAO);
            try
            {
                strSaisieTPArg.Initialize();
                // Set after Initialize, so strArg holds the caller's arguments for every test and
                // database call that follows.
                strSaisieTPArg.strArg = strArgArg;

                // Each of the eight option flags is set from a test on FichierXml01 with the same
                // arguments and later becomes one TRUE or FALSE element in the XML.
                strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieModeDeconnecteeActiveeFrm 
                    = ClassesDAO.FichierXml01.bTesterEcrireSaisieModeDeconnecte(strSaisieTPArg.strArg);


                strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieCompteAuxiliaireFDActiveeFrm 
                    = ClassesDAO.FichierXml01.bTesterEcrireSaisieCompteAuxiliaireFD(strSaisieTPArg.strArg);


                strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieSectionAnalytiqueFDActiveeFrm 
                        = ClassesDAO.FichierXml01.bTesterEcrireSaisieSectionAnalytiqueFD(strSaisieTPArg.strArg);


                strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieForfaitActiviteActiveeFrm 
                    = ClassesDAO.FichierXml01.bTesterEcrireSaisieForfaitActivite(strSaisieTPArg.strArg);


                strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFDActiveeFrm 
                    = ClassesDAO.FichierXml01.bTesterEcrireSaisieLibelleLibreSaisieFD(strSaisieTPArg.strArg);


                strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieAssisteeTempsFrm 
                    = ClassesDAO.FichierXml01.bTesterEcrireSaisieAssisteeTemps(strSaisieTPArg.strArg);


                strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTempsFrm 
                    = ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieTemps(strSaisieTPArg.strArg);


                strSaisieTPArg.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFDFrm 
                    = ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieFD(strSaisieTPArg.strArg);



                // Runs only after all eight flags are set, since EcrireFichierXmlSaisieDeconnectee
                // reads them directly from the structure.
                EnvoyerFichierXMLSaisieDeconnectee(ref strSaisieTPArg, EnumAffDialogException.Yes);

            }
            catch (Exception ex)
            {
                // Errors from Initialize or any flag test are reported here; in that case no XML
                // file is written.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, MethodBase.GetCurrentMethod().Name, "",
                    EnumWithArgLineCmde.No,
                    EnumEndPrgException.No,
                    EnumAffDialogException.Yes);
            }
        }
    }
}
