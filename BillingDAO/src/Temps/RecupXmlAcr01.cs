/*
 * Reads XML files from a collaborator's local folder and flags the matching AccRecept rows of an
 * MDB base as received. LanceReadXmlAcr fills one StruXmlReadCmi state object and opens the base.
 * For each XML file it loads the file, passes it to ReadFileXmlLinesAcr, then deletes it.
 * ReadFileXmlLinesAcr first lets ReadDatasEnteteXmlAcr apply version "1" headers, and for other
 * versions walks each LIGNE_AMI node through ReadLinesAmiInXml. Both paths end in
 * MajTableAccReceptOnMdbWithXmlAcr, which finds the row by XML file name and stamps its dates. The
 * three readers and LanceReadXmlAcr catch and log their own errors rather than rethrowing.
 */
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using Microsoft.VisualBasic.FileIO;
using System.Xml;
using ADODB;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Temps
{
    public class RecupXmlAcr01
	{
        #region Properties
        /// <summary>
        /// Passed on to the StruXmlReadCmi and StruEnvoiVersCool objects this class builds.
        /// </summary>
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Supplies every helper used here: SQL quoting, ADODB field setters, XML readers, INI
		/// paths and error logging.
		/// </summary>
		BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        #endregion
        #region Constructors
        public RecupXmlAcr01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
		}

		#endregion

		#region Methods
		/// <summary>
		/// Looks up AccRecept by acrFileNameXml through the MDB connection held in
		/// strXmlReadCmiArg. If nothing matches, nothing is written. Otherwise the current record
		/// gets today's date as reception date, acrReceptionAR = 1 and the processing date read
		/// from the XML.
		/// </summary>
		private void MajTableAccReceptOnMdbWithXmlAcr(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg, BillingDAO.Tables.TableAccRecept strAcrArg)
		{
			ADODB.Recordset recset = new ADODB.RecordsetClass();
			string sz_sql = "SELECT * FROM AccRecept ";
			// The file name goes through szRenvChaineSQL before it is concatenated into the WHERE
			// clause.
			sz_sql = sz_sql + "WHERE acrFileNameXml = " + this.ClassesDAO.Library.szRenvChaineSQL(strAcrArg.vszAcrFileNameXml, false);

			this.ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, recset, sz_sql, strXmlReadCmiArg.cnnMdbXml, EnumEndPrgException.No, EnumAffDialogException.No);
			if (recset.RecordCount > 0)
			{
				this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(recset, "acrDateReceptionAR", this.ClassesDAO.CopyLibrary.vDateJour());
				this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(recset, "acrReceptionAR", 1);
				this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(recset, "acrDateTraitementFileXml", strAcrArg.vAcrDateTraitementFileXml);
				// ADODB Update writes only the current record, so when several rows share a file
				// name only the one the recordset is positioned on changes.
				recset.Update(Type.Missing, Type.Missing);
			}
			// Runs whether or not a row matched, so the recordset is always released.
			this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(recset);
        }

        /// <summary>
        /// Called once per LIGNE_AMI node, with objBookNode already set by the caller. The
        /// try/catch sits here rather than around the loop, so a bad line is logged and the next
        /// line is still processed.
        /// </summary>
        private void ReadLinesAmiInXml(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
		{
			BillingDAO.Tables.TableAccRecept strAcr = new BillingDAO.Tables.TableAccRecept();
			try
			{
                strAcr.vszAcrFileNameXml = this.ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "FILE_NAME_XML", 2, EnumEndPrgException.No, EnumReadBookNode.NodeEntete);
                strAcr.vAcrDateTraitementFileXml = this.ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "DATE_TRAITEMENT", 3, EnumEndPrgException.No, EnumReadBookNode.NodeEntete);
                // In xml file
                // <DATE_TRAITEMENT>2009-01-15T02:01:27Z</DATE_TRAITEMENT>
                MajTableAccReceptOnMdbWithXmlAcr(strXmlReadCmiArg, strAcr);
			}
            catch (Exception err)
			{
				this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(err, "ReadLinesAmiInXml", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
			}
		}
        private void ReadDatasEnteteXmlAcr(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            // One record object is reused for every VALBEDOR node. Both fields are reassigned
            // before each update, so no value carries over from the previous node.
            BillingDAO.Tables.TableAccRecept strAcr = new BillingDAO.Tables.TableAccRecept();
            try
            {
                strXmlReadCmiArg.strReadXml.objNodes = strXmlReadCmiArg.strReadXml.objXMLDOMCmi.SelectNodes("VALBEDOR");
                // A file can hold several VALBEDOR nodes. Each version "1" node updates its own
                // AccRecept row.
                foreach (XmlNode xmlnd in strXmlReadCmiArg.strReadXml.objNodes)
                {
                    strXmlReadCmiArg.strReadXml.objBookNode = xmlnd;
                    // Fills strDatasEnteteXml from the current node. The version test below
                    // depends on it.
                    ClassesDAO.LibraryXml.ReadDatasEnteteXmlStruDatasEnteteXml(ref strXmlReadCmiArg.strReadXml, ref strXmlReadCmiArg.strDatasEnteteXml);
                    if (strXmlReadCmiArg.strDatasEnteteXml.vszNoVersionXml == "1")
                    {
                        strAcr.vszAcrFileNameXml = this.ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "FILE_NAME_XML", 2, EnumEndPrgException.No, EnumReadBookNode.NodeEntete);
                        strAcr.vAcrDateTraitementFileXml = this.ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "DATE_TRAITEMENT", 3, EnumEndPrgException.No, EnumReadBookNode.NodeEntete);
                        // In xml file
                        // <DATE_TRAITEMENT>2009-01-15T02:01:27Z</DATE_TRAITEMENT>
                        MajTableAccReceptOnMdbWithXmlAcr(strXmlReadCmiArg, strAcr);
                    }
                }
            }
            catch (Exception err)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(err, "ReadDatasEnteteXmlAcr", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        private void ReadFileXmlLinesAcr(BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
		{
			// Carries the same StruXmlReadCmi state the caller set up: the loaded DOM, the open
			// base connection and the header fields.
			BillingDAO.Tables.TableAcRecChgtMiss strAcRecChgtMiss = new BillingDAO.Tables.TableAcRecChgtMiss();
            try
            {
                ReadDatasEnteteXmlAcr(strXmlReadCmiArg);
                // Both XML formats are handled: version "1" headers were already applied per VALBEDOR
                // node inside ReadDatasEnteteXmlAcr, so the per-line LIGNE_AMI pass runs only for
                // other versions. This check reads the header values left by the last VALBEDOR node
                // read.
                if(strXmlReadCmiArg.strDatasEnteteXml.vszNoVersionXml != "1")
                {
                    // Each selected node becomes objBookNode in turn, so ReadLinesAmiInXml reads
                    // from that line.
                    strXmlReadCmiArg.strReadXml.objNodes = strXmlReadCmiArg.strReadXml.objXMLDOMCmi.SelectNodes("VALBEDOR/LST_LIGNES/LIGNE_AMI");
                    foreach (XmlNode xmlnd in strXmlReadCmiArg.strReadXml.objNodes)
                    {
                        strXmlReadCmiArg.strReadXml.objBookNode = xmlnd;
                        ReadLinesAmiInXml(strXmlReadCmiArg);
                    }
                }
            }
			catch (Exception err)
			{
				this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(err, "ReadFileXmlLinesAcr", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
			}
		}

        /// <summary>
        /// Public entry point. The order matters: initialize the state, fill it from the arguments,
        /// set the flags, open the base, process the files, then close the base and the output
        /// files and send the generated TP files.
        /// </summary>
        public void LanceReadXmlAcr(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszPathNameBddMdbSvrArg, string vszPathBaseCollaboSvrFrm)
		{
			BillingDAO.ConstantsTypes.StruXmlReadCmi strXmlReadCmi = new BillingDAO.ConstantsTypes.StruXmlReadCmi(this.ArgumentsDAO, this.ClassesDAO);

			try
			{
				strXmlReadCmi.Initialize();
				this.ClassesDAO.LibraryXml02.RensStruXmlReadCmiAmi(strXmlReadCmi, strArgArg, vszPathNameBddMdbSvrArg, vszPathBaseCollaboSvrFrm);
				strXmlReadCmi.strReadXml.bFileXmlASupprimer = false;
				strXmlReadCmi.strXMLTPMultisite.bOpenedFileTxtLstXmlGenere = false; // Sinon pas le temps de recopier le fichier contenant le nom des fichiers xml tp cr
                strXmlReadCmi.strReadXml.iTypeTrait = 5; // Du coup comme les types 4 et 5 sont meme sub en declaration les 4 et 5 ne sont plus utilisés
                                                         // Donc plus de nb, cpteur, nbbis dans declaration
                strXmlReadCmi.bBddOpenGiTempsMdbADO = false; // Non car ouvert par Access
                strXmlReadCmi.strReadXml.szDecimalSeparator = this.ClassesDAO.CopyLibrary.szGetDecimalSeparator();
				// Counters are reset before any file is read, because the state object is shared
				// by every file in the loop.
				strXmlReadCmi.lCpteur = 0;
				strXmlReadCmi.lCpteurBis = -100000;
				strXmlReadCmi.lCpteurAdd = 0;
				strXmlReadCmi.bSqlServer = false;
				// Opened once before the file loop and closed after it, so one connection serves
				// every file.
				this.ClassesDAO.LibraryBdd.OpenBaseGiTempsMdbCmi(strXmlReadCmi);
				var vszPathLocalBasesTempsCollAr = this.ClassesDAO.CoalaIni.szPathLocalBasesTempsCollCodeCollaboAr(strXmlReadCmi.strArg.strArgTrait.vszCodeCollaboSiteFrm);
                strXmlReadCmi.strReadXml.vszXMLPath = vszPathLocalBasesTempsCollAr;
                // If the folder is missing, no file is read, but the closing and sending steps
                // below still run.
                if (FileSystem.DirectoryExists(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strReadXml.vszXMLPath)))
				{
					System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(strXmlReadCmi.strReadXml.vszXMLPath);
					foreach (System.IO.FileInfo Fi in info.GetFiles())
					{
						if (this.ClassesDAO.LibraryXml.bFileIsTypeXml(Fi.Name, Fi.Extension))
						{
							strXmlReadCmi.strReadXml.szNameFileXmlRead = Fi.Name;
							strXmlReadCmi.strReadXml.szPathFileNameXmlRead = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strReadXml.vszXMLPath)) + strXmlReadCmi.strReadXml.szNameFileXmlRead;

                            // Empty files are not loaded or parsed, yet they are still deleted on
                            // the next step, like every XML-type file.
                            if (Fi.Length > 0L)
                            {
								this.ClassesDAO.LibraryXml.bLoadXMLFilesCmiAmi(ref strXmlReadCmi.strReadXml, EnumEndPrgException.Yes, EnumAffDialogException.Yes);
								ReadFileXmlLinesAcr(strXmlReadCmi);
							}
                            // Deletion follows processing even when an error was logged inside
                            // ReadFileXmlLinesAcr, because that method does not rethrow.
                            ClassesDAO.LibraryXml02.DeleteXMLFilesCmiAmi(strXmlReadCmi);
                        }
					}
				}
				// The DOM is released here on success and again in the catch block, so neither
				// path keeps the last loaded document.
				strXmlReadCmi.strReadXml.SetObjXMLDOMCmiToNull();
				this.ClassesDAO.LibraryBdd.CloseBaseGiTempsMdbCmi(strXmlReadCmi);
				// The flag was set to false above. This writer is closed only if a later call
				// turned the flag on.
				if (strXmlReadCmi.strReadXml.bFileXmlASupprimer)
				{
					strXmlReadCmi.SwFileFileASupprimer.Close();
					strXmlReadCmi.SwFileFileASupprimer.Dispose();
				}
				// The XML TP file list is closed before StruEnvoiVersCool sends the files, so the
				// send step sees the completed list.
				this.ClassesDAO.GenerXmlTP01.CloseFileNameXmlTPInFileTxt(strXmlReadCmi.strXMLTPMultisite);
				StruEnvoiVersCool strEnvoiVersCool = new StruEnvoiVersCool(this.ArgumentsDAO, this.ClassesDAO);
                strEnvoiVersCool.EnvoyerFilesXmlTPAilleursLstFileV63(strXmlReadCmi.strArg);
            }
			catch (Exception err)
			{
				strXmlReadCmi.strReadXml.SetObjXMLDOMCmiToNull();
				this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(err, "LanceReadXmlAcr", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
			}
		}
		#endregion

	}
}
