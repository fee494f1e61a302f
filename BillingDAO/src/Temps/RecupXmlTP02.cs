/*
 * Records the receipt of a collaborator's XML time file and writes an acknowledgement XML for it.
 * A collaborator code is taken from the read state: the current collaborator from the TP read if
 * set, otherwise the file name up to its first dot. That code drives an upsert of the lock date in
 * Collaborateurs, an update or insert in AccRecept keyed by the read file name, and the
 * per-collaborator folder where the acknowledgement is saved. The acknowledgement is built as an
 * XmlDocument in strReadXml by the header step and then saved and registered by the write step, so
 * the two must run in that order. Start and end dates take the header value first and fall back to
 * the line value.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;
using System;
using System.Xml;


namespace BillingDAO.Temps
{
    /// <summary>
    /// Holds no state of its own beyond the two DAO helpers; every method works on the
    /// StruXmlReadCmi passed in, which carries the read results, the connection arguments and the
    /// XML objects under construction.
    /// </summary>
    public  class RecupXmlTP02
    {   
        /// <summary>
        /// Kept from the constructor and not otherwise used here; all database, XML and file
        /// helpers are reached through ClassesDAO.
        /// </summary>
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Both helpers are stored as given, with no null check, so a null ClassesDAO fails on the
        /// first method call.
        /// </summary>
        public RecupXmlTP02(Libraries.ArgumentsDAO myArgumentsDAO ,
                              Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO= myArgumentsDAO;
            ClassesDAO= myClassesDAO;
        }

        /* ******************************************************************************************
         * recup du xml du Ar pour les TP 01 et 02 - mais que pour la CLIENT/SERVEUR 
         *************************************************************************************** */
        /* ******************************************************************************************/
        /**************************************** la partie xml sera au format suivant **************
            * exemple de fichier 
-------------++++++++++++++++++++-----------
'*********** debut     fichier    ************
<VALBEDOR>
 <VERSION>1</VERSION> 
 <DATE_DEB>2002/02/02</DATE_DEB> 
 <DATE_FIN>2002/02/02</DATE_FIN> 
 <DATE_TRAITEMENT>2002/02/02</DATE_TRAITEMENT> 
 <COLLABORATEUR>M02.005</COLLABORATEUR> 
 <NBRE_LIGNES>0000000001</NBRE_LIGNES>
 <FILE_NAME_XML>AR.M00.002.bmp.xml</FILE_NAME_XML>
</VALBEDOR>
'*********** fin [EOF] du fichier [files.xml] ********** 
------------------------------------------------
                         */  
         /**
          * Met à jour la date du verrou sur la table Collaborateurs
          * @param strXmlReadCmiArg
          * @param vszCodeCollaboArg
          * @param vDateVerrouArg
             '-----------------------------///-----------------------------
             '  METHODE  :  MajColDateVerrouOnMdbAndSqlSrvr   
             '  OBJET  :   Mise a jour de la date du verrou  
             '-----------------------------///-----------------------------
          */
         public void MajColDateVerrouOnMdbAndSqlSrvr(StruXmlReadCmi strXmlReadCmiArg,
                                                     string vszCodeCollaboArg,
                                                     Nullable<DateTime> vDateVerrouArg)
        {
             // Filled by one of the two open helpers below depending on bSqlServer; it is closed
             // only inside the guarded block.
             Recordset rstMdbXml = new RecordsetClass();
         
            // Nothing is done unless a lock date is supplied and the collaborator code, after
            // szNullVide, has a non-zero length.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateVerrouArg) &&
              Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszCodeCollaboArg)) > 0 )
            {
                 var szSqlSrvr = "SELECT * FROM Collaborateurs ";
                // Selects the collaborator row or rows by code; the result decides between an
                // update and an insert.
                szSqlSrvr +="WHERE colCodeCollabo = " +ClassesDAO.Library.szRenvChaineSQL(vszCodeCollaboArg,false);
                
                 // With bSqlServer the recordset is opened from strArg alone; otherwise the Mdb
                 // connection cnnMdbXml is passed, with exceptions shown in a dialog and not
                 // ending the program.
                 if (strXmlReadCmiArg.bSqlServer == true)
                 {
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstMdbXml, szSqlSrvr, strXmlReadCmiArg.strArg); 
                 }
                 else
                 {//********* connexion Mdb bckup ou base courante 
                    ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg,rstMdbXml, szSqlSrvr, strXmlReadCmiArg.cnnMdbXml,EnumEndPrgException.No,
                                                                  EnumAffDialogException.Yes);
                  }

                // An existing collaborator only has its lock date touched; a missing one is
                // created.
                if (rstMdbXml.RecordCount > 0)
                {
                    // The stored colDateVerrou is read null-aware and compared with the new date;
                    // the field is overwritten and Update issued only when the comparison returns
                    // a positive value, otherwise the row is left unchanged.
                    if (ClassesDAO.CopyLibrary.iCompDateNull(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rstMdbXml,"colDateVerrou"),vDateVerrouArg)>0)
                    {
                         ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rstMdbXml, "colDateVerrou", vDateVerrouArg);
                        
                        rstMdbXml.Update();
                        
                    }
               
                    	
                }
                else
                {
                    // A new row uses the code as both code and name, takes the given lock date and
                    // is marked blocked through iRenvIntegerWithBoolean(true).
                    rstMdbXml.AddNew();

                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rstMdbXml, "colCodeCollabo", vszCodeCollaboArg);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rstMdbXml, "colNomCollabo", vszCodeCollaboArg);
                    ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rstMdbXml, "colDateVerrou", vDateVerrouArg);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rstMdbXml, "colEstBloque", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                    
                    rstMdbXml.Update();
                }
            
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstMdbXml);
            }
        }
        
        /// <summary>
        /// Renvoie le code collaborateur du fichier xml lu
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        /// <returns></returns>
        public String vszRenvCodeCollaboFileXml(StruXmlReadCmi strXmlReadCmiArg)
        {
            String vszCodeCollabo;
            // A non-empty current collaborator from the TP read wins; the file name is parsed only
            // when that value is null or empty.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strXmlReadTP.vszCollCourantXmlTP)) == 0)
            {
                vszCodeCollabo = null;
                // InStr is 1-based and returns 0 when there is no dot; for "M02.005.xml" it
                // returns 4, and Mid(name, 1, 3) gives "M02".
                var lPlacepoint = Strings.InStr(strXmlReadCmiArg.strReadXml.szNameFileXmlRead, ".", CompareMethod.Binary);
                if (lPlacepoint>0) 
                {
                    vszCodeCollabo = Strings.Mid(strXmlReadCmiArg.strReadXml.szNameFileXmlRead, 1, lPlacepoint - 1);

                    // A prefix longer than 100 characters is discarded, so the method returns null
                    // both for that case and for a name without a dot.
                    if(Strings.Len(vszCodeCollabo)>100)
                    {
                        vszCodeCollabo = null;
                    }
                }
            }
            else
            {
                vszCodeCollabo = strXmlReadCmiArg.strXmlReadTP.vszCollCourantXmlTP;
            }
            return vszCodeCollabo;
        }

        /* METHODE  :  MajTableAccReceptOnSqlSrvr   */
        /* OBJET  :   Mise a jour de la table  */
        public void MajTableAccReceptOnSqlSrvr(StruXmlReadCmi strXmlReadCmiArg)
        {
         
            // Declared outside the try so the catch can report the query text; it is still empty
            // if the failure comes before the query is built.
            string szSqlSrvr = string.Empty;
          
            try
            {
                var rstMdbXml = new RecordsetClass();
           
                String vszCodeCollabo = vszRenvCodeCollaboFileXml(strXmlReadCmiArg);
                BillingDAO.Tables.TableCollaborateurs tblCollLocal = new Tables.TableCollaborateurs();
                // With no collaborator code neither the lookup nor any AccRecept change happens.
                if (!(ClassesDAO.CopyLibrary.bTesteIsNull(vszCodeCollabo)))
                {
                    szSqlSrvr = "SELECT * FROM AccRecept ";
                    szSqlSrvr +="WHERE acrFileNameXml = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strReadXml.szNameFileXmlRead,false);
                    // Always opened through the SQL Server arguments in strArg, unlike the
                    // lock-date method, which can use the Mdb connection.
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstMdbXml, szSqlSrvr,strXmlReadCmiArg.strArg);

                    // A file already logged only gets today's reception date and its reception
                    // flag set to 1.
                    if (rstMdbXml.RecordCount > 0)
                    {
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rstMdbXml,"acrDateReceptionAR", ClassesDAO.CopyLibrary.vDateJour());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rstMdbXml,"acrReceptionAR", 1);
                        rstMdbXml.Update();
                    }
                    else
                    {
                        // The code is put into tblCollLocal for the lookup, whose vlColNoEnreg and
                        // vszColGuid are then written into the new row.
                        tblCollLocal.vszColCodeCollabo = vszCodeCollabo; 
                        // When no collaborator matches the code, no AccRecept row is inserted and
                        // the file's receipt is not recorded.
                        if (ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strXmlReadCmiArg.strArg,tblCollLocal))
                        {
                            rstMdbXml.AddNew();

                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rstMdbXml,"acrFileNameXml", strXmlReadCmiArg.strReadXml.szNameFileXmlRead);
                            // The send date comes from the first 10 characters of
                            // vszDateCreationXml, passed through vRenvoieDatePourImport.
                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rstMdbXml,"acrDateEnvoi", 
                                                                                    ClassesDAO.Library.vRenvoieDatePourImport(
                                                                                         Strings.Mid(
                                                                                               strXmlReadCmiArg.strXmlReadTP.vszDateCreationXml,1, 10)
                                                                                             )
                                                                                 );
                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rstMdbXml,"acrDateReceptionAR", ClassesDAO.CopyLibrary.vDateJour());
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rstMdbXml,"acrReceptionAR", 1);
                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rstMdbXml,"acrDateTraitementFileXml", ClassesDAO.CopyLibrary.vDateJour());
                            // Start and end dates use the header-or-line fallback of
                            // vRenvDateDebutReadXmlTP and vRenvDateFinReadXmlTP.
                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rstMdbXml,"acrDateDebutTemps", vRenvDateDebutReadXmlTP(strXmlReadCmiArg));
                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rstMdbXml,"acrDateFinTemps", vRenvDateFinReadXmlTP(strXmlReadCmiArg));
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rstMdbXml,"acrNoEnregCol", tblCollLocal.vlColNoEnreg);
                            
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rstMdbXml,"acrRefGuidCol", tblCollLocal.vszColGuid);
                            // New rows start with acrEnvoiVersCool at 0.
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rstMdbXml,"acrEnvoiVersCool", 0);
                            rstMdbXml.Update();
                        }
                    }
                    ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstMdbXml);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog with the method name and the current query and are
                // not rethrown, so callers carry on.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,"MajTableAccReceptOnSqlSrvr", szSqlSrvr, EnumWithArgLineCmde.Yes);
            }
         
        }
        /// <summary>
        /// Permet de creer l'entete d'un fichier Xml si One enreg 
        /// dans le cas de numcompte By (client/server)
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void CreateDOMEnteteXmlAcrOneEnreg(StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // A new document replaces any previous one in strReadXml; PreserveWhitespace makes
                // the whitespace text nodes appended to it be written out as they are.
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi = new XmlDocument();
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.PreserveWhitespace = true;
              
                 // Builds version="1.0" with Chr(34) as the double quote, the data of the xml
                 // declaration created next.
                 var vczPname= "version=" + Strings.Chr(34) + "1.0" + Strings.Chr(34); 
                strXmlReadCmiArg.strReadXml.objNode00 = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateProcessingInstruction("xml", vczPname);
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.AppendChild (strXmlReadCmiArg.strReadXml.objNode00);
                // objNode00 and objComment are only temporaries and are cleared once appended.
                strXmlReadCmiArg.strReadXml.objNode00 = null;
                   
                strXmlReadCmiArg.strReadXml.objComment = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateComment("XML file created by Sage.");
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.AppendChild(strXmlReadCmiArg.strReadXml.objComment);
                strXmlReadCmiArg.strReadXml.objComment = null;
                  
                  // objRoot is kept set, since the closing text node below is appended to it and
                  // WriteDatasXmlInFileAcrOneEnreg clears it after saving.
                  strXmlReadCmiArg.strReadXml.objRoot = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateElement("VALBEDOR");
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.AppendChild(strXmlReadCmiArg.strReadXml.objRoot);

                var szCodeCollaboFileXml= vszRenvCodeCollaboFileXml(strXmlReadCmiArg);

                // The elements follow the order of the sample file above: version, start and end
                // dates, processing date (today), collaborator, line count and file name.
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "VERSION", "1");
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "DATE_DEB", ClassesDAO.Library.szRenvoieDatePourExportXML(this.vRenvDateDebutReadXmlTP(strXmlReadCmiArg)));
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "DATE_FIN", ClassesDAO.Library.szRenvoieDatePourExportXML(this.vRenvDateFinReadXmlTP(strXmlReadCmiArg)));
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "DATE_TRAITEMENT", ClassesDAO.Library.szRenvoieDatePourExportXML(ClassesDAO.CopyLibrary.vDateJour()));
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "COLLABORATEUR", ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboFileXml));
                // The header line count is used when it is above zero; otherwise the line count
                // from the lines is written, so a header of 0 and 3 lines gives 3.
                if (ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strXmlReadTP.vlNbreLignesEnteteXml) > 0.0)
                {
                    ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "NBRE_LIGNES", Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero( strXmlReadCmiArg.strXmlReadTP.vlNbreLignesEnteteXml)));
                }
                else
                {
                    ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "NBRE_LIGNES", Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero( strXmlReadCmiArg.strXmlReadTP.vlNbreLignesLigneXml)));
                }
                
 
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "FILE_NAME_XML",strXmlReadCmiArg.strReadXml.szNameFileXmlRead);

                 // A final line break puts the closing VALBEDOR tag on its own line in the saved
                 // file.
                 strXmlReadCmiArg.strReadXml.objRoot.AppendChild(strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n"));

             }
            catch (Exception ex)
            {
                // Errors are shown and swallowed, so the write step can still run with an
                // incomplete document.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,"CreateDOMEnteteXmlAcrOneEnreg" ,"", EnumWithArgLineCmde.Yes);
            }
        }
        /// <summary>
        /// Permet decriture physque du fichier xml date by (client/server)
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void WriteDatasXmlInFileAcrOneEnreg(StruXmlReadCmi strXmlReadCmiArg)
        { 
            try
            {
                String vszPathFileXmlAR;
            
                // The acknowledgement is named "AR." plus the read file name, so "M02.005.xml"
                // becomes "AR.M02.005.xml".
                String vszFileNameXmLTP = "AR." + strXmlReadCmiArg.strReadXml.szNameFileXmlRead;
                //*************** Mise en local sur le PC dans le repertoire du code collaborateur  
                String vszPathLocalCli = ClassesDAO.CoalaIni.szPathLocalBasesTempsCollCodeCollaboAr(vszRenvCodeCollaboFileXml(strXmlReadCmiArg));
                vszPathFileXmlAR = ClassesDAO.CopyLibrary.szRajouteAntiBarre (vszPathLocalCli) + vszFileNameXmLTP;
        
                // The folder is created before saving; an existing file of the same name is
                // deleted first so the save writes a fresh file.
                ClassesDAO.CopyLibraries.CreerRepertoire(vszPathLocalCli);
            
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(vszPathFileXmlAR))
                {
                    Microsoft.VisualBasic.FileSystem.Kill(vszPathFileXmlAR);
                }
                // Saves the document created by CreateDOMEnteteXmlAcrOneEnreg, so it relies on
                // that step having run first.
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.Save(vszPathFileXmlAR);
                 
                // The DOM references are cleared once saved, so a second save needs a new header
                // build.
                strXmlReadCmiArg.strReadXml.objRoot = null;
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi = null;
            
                // The folder and file name are recorded in strXMLTPMultisite with the fromCliXmlTP
                // origin before GenerXmlTP01 appends the entry to its text file.
                strXmlReadCmiArg.strXMLTPMultisite.vszRenvPathXmlTP = vszPathLocalCli;
                 strXmlReadCmiArg.strXMLTPMultisite.vszFileNameXmlTP = vszFileNameXmLTP;
                // This collaborator code comes from strXmlWriteTP, not from the code derived from
                // the read file.
                strXmlReadCmiArg.strXMLTPMultisite.vszCodeCollaboWriteXml = strXmlReadCmiArg.strXmlWriteTP.szCodeCollaboWriteXml;

                strXmlReadCmiArg.strXMLTPMultisite.iTypeFilePathXmlTP = EnumFilePathXmlTP.fromCliXmlTP;
                ClassesDAO.GenerXmlTP01.AjouteFileNameXmlTPInFileTxt(strXmlReadCmiArg.strArg,strXmlReadCmiArg.strXMLTPMultisite);
            }
            catch (Exception ex){ ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,"WriteDatasXmlInFileAcrOneEnreg" ,"",EnumWithArgLineCmde.Yes);}
        }
        /// <summary>
        /// Generation du xml un par enregistrement en ecritutre physique Date by (client/server)
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        public void EcrireFichierXmlAccReceptOneEnreg(StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {   
                // No file is produced without a collaborator code; otherwise the header is built
                // and then saved, in that order.
                if (!(ClassesDAO.CopyLibrary.bTesteIsNull(vszRenvCodeCollaboFileXml(strXmlReadCmiArg))))
                {
                    CreateDOMEnteteXmlAcrOneEnreg(strXmlReadCmiArg);
                    WriteDatasXmlInFileAcrOneEnreg(strXmlReadCmiArg);
                }

            }
            catch (Exception ex){  ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,"EcrireFichierXmlAccReceptOneEnreg", "" ,EnumWithArgLineCmde.Yes);}
        
        }
        /// <summary>
        /// Renvoi la date de debut de traitement soit dans l'entete soit dans la ligne
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        /// <returns></returns>
        public DateTime? vRenvDateDebutReadXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            DateTime? vRenvDateDebutReadXmlTPRet;
     
            // The header start date wins when not null; otherwise the line start date is returned,
            // which may itself be null.
            if(!(ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strXmlReadTP.vDateDebEnteteXml)))
            {
                vRenvDateDebutReadXmlTPRet = strXmlReadCmiArg.strXmlReadTP.vDateDebEnteteXml;
            }
            else
            {
                vRenvDateDebutReadXmlTPRet = strXmlReadCmiArg.strXmlReadTP.vDateDebLigneXml;
            }
            return vRenvDateDebutReadXmlTPRet;
        }
        /// <summary>
        /// Renvoi la date de Fin de traitement soit dans l'entete soit dans la ligne
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        /// <returns></returns>
        public DateTime? vRenvDateFinReadXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            DateTime? vRenvDateFinReadXmlTPRet;
            // Same rule as the start date: the header end date if set, otherwise the line end
            // date, possibly null.
            if(!(ClassesDAO.CopyLibrary.bTesteIsNull( strXmlReadCmiArg.strXmlReadTP.vDateFinEnteteXml)))
            {
                vRenvDateFinReadXmlTPRet = strXmlReadCmiArg.strXmlReadTP.vDateFinEnteteXml;
            }
            else
            {
                vRenvDateFinReadXmlTPRet = strXmlReadCmiArg.strXmlReadTP.vDateFinLigneXml;
            }
            return vRenvDateFinReadXmlTPRet;
        }
    }
}
