/*
 * Applies mission-change records, delivered as XML files, to the production table of a local
 * database, and records each applied change in ChgtMission and AcRecChgtMiss. bLanceReadXmlCmi is
 * the only public method besides the constructor. It fills a StruXmlReadCmi, opens the database,
 * then walks the XML-type files of one folder: it loads each non-empty file, processes it and
 * deletes it. Each file's header is read first: a version "1" header carries one record itself,
 * while any other version lists records under LST_LIGNES/LIGNE_CHGT_MIS. Each record is read into
 * strCmi of the shared StruXmlReadCmi and handed to TraiterUneLigneXmlCmi, which applies it only
 * once its predecessor is found in ChgtMission. Most methods catch and report their own
 * exceptions, so a failing record is reported and the next one is still read.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.ConstantsTypes;
using BillingDAO.Libraries;
using ADODB;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Temps
{
    /// <summary>
    /// Holds no per-run state of its own beyond the two dependencies; all data for a run lives in
    /// the StruXmlReadCmi that bLanceReadXmlCmi builds and passes down to each private step.
    /// </summary>
    public class RecupXmlCmi01
    {
        #region "Définitions des variables"

        /// <summary>
        /// Supplies the main-form message display used while files are processed, and is passed to
        /// the StruXmlReadCmi and StruEnvoiVersCool instances that bLanceReadXmlCmi creates.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Gives access to the helpers this class calls: SQL value formatting (Library), recordsets
        /// and connections (LibraryBdd), XML reading (LibraryXml, LibraryXml02), error dialogs and
        /// logging (CopyLibraries), and the XML output writers.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        #endregion "Définitions des variables"

        #region "Constructor"

        /// <summary>
        /// Stores both dependencies as given; no work happens until bLanceReadXmlCmi is called.
        /// </summary>
        public RecupXmlCmi01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;

            ClassesDAO = myClassesDAO;
        }
        #endregion "Constructor"

        #region "Fonction de reperage si l'enreg existe déjà" 

        /// <summary>
        /// Returns true when ChgtMission holds at least one row whose cmiNoEnregAutreSite equals
        /// vlNoEnregArg. It has no try/catch of its own, so a failing query propagates to the
        /// handler of whichever method called it.
        /// </summary>
        private bool bRechEnregCmi(StruXmlReadCmi strXmlReadCmiArg, int? vlNoEnregArg)
        {
            string szSqlStr = string.Empty;
            bool bMyResult = false;
            ADODB.Recordset rstRechCmi = new ADODB.Recordset();

            szSqlStr = "SELECT cmiNoEnreg From ChgtMission ";
            szSqlStr += Strings.Space(1) + "Where" + Strings.Space(1);
            // The number is formatted with the flag false because it is the last item of the
            // statement and needs no separator after it.
            szSqlStr += "cmiNoEnregAutreSite = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregArg, false);

            // On an Mdb base the query runs on the already open cnnMdbXml connection; on SQL
            // Server the recordset is opened from strArg instead of from cnnMdbXml.
            if (!strXmlReadCmiArg.bSqlServer)
            {
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, rstRechCmi, szSqlStr, strXmlReadCmiArg.cnnMdbXml, EnumEndPrgException.No, EnumAffDialogException.Yes);
            }
            else
            {
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRechCmi, szSqlStr, strXmlReadCmiArg.strArg);
            }

            // Any positive RecordCount counts as found; how many rows matched is not used.
            if (rstRechCmi.RecordCount > 0)
            {
                bMyResult = true;
            }
            else
            {
                bMyResult = false;
            }

            // The recordset is closed on both outcomes before the result is returned.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRechCmi);

            return bMyResult;
        }

        #endregion "Fonction de reperage si l'enreg existe déjà" 

        #region "Ajout enreg dans GiTempsMdb"

        /// <summary>
        /// Inserts the current strCmi record into ChgtMission through cnnMdbXml. There are 23
        /// columns and 23 values in the same order; vlCmiNoEnreg itself is not written, only the
        /// three numbers ending in AutreSite.
        /// </summary>
        private void AjoutEnregChgtMissionOnGiTempsMdb(StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // The existence check is keyed on vlCmiNoEnreg. When no row is found,
                // the insert goes ahead.
                if (!bRechEnregCmi(strXmlReadCmiArg, strXmlReadCmiArg.strCmi.vlCmiNoEnreg))
                {
                    string szSqlStr = "Insert Into ChgtMission (cmiCodeEntiteOld, cmiCodeGroupeOld, cmiCodeDosssierOld, ";
                    szSqlStr += "cmiCodeMisssionOld, cmiCodeMillesimeOld, cmiCodeEntiteNew, cmiCodeGroupeNew, ";
                    szSqlStr += "cmiCodeDosssierNew, cmiCodeMisssionNew, cmiLibelleMissionNew, cmiCodeMillesimeNew, cmiChoixSiMissionExiste, ";
                    szSqlStr += "cmiChoixSiMissionExistePas, cmiChoixSiChgtEntiteSiFactures, cmiChoixTransfertHistorique, ";
                    szSqlStr += "cmiChoixTransfertBudgetsPlannings, cmiDateChgt, cmiCodeCollabo, ";
                    szSqlStr += "cmiTransfertCollabos, cmiSuppressionLogique, ";
                    szSqlStr += "cmiNoEnregAutreSite, cmiNoEnregSvtAutreSite, cmiNoEnregPcdtAutreSite) ";
                    szSqlStr += "Values (";
                    // Every value is appended with the flag true, and the last one closes the list
                    // with false. No comma appears in the literal text, so that flag is what
                    // separates the values. Adding a column therefore means moving the false to
                    // the new last value.
                    szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeEntiteOld, true);
                    szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeGroupeOld, true);
                    szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeDossierOld, true);
                    szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeMissionOld, true);
                    szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeMillesimeOld, true);
                    szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeEntiteNew, true);
                    szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeGroupeNew, true);
                    szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeDossierNew, true);
                    szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeMissionNew, true);
                    szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiLibelleMissionNew, true);
                    szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeMillesimeNew, true);
                    szSqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strCmi.vlCmiChoixSiMissionExiste, true);
                    szSqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strCmi.vlCmiChoixSiMissionExistePas, true);
                    szSqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strCmi.vlCmiChoixSiChgtEntiteSiFactures, true);
                    szSqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strCmi.vlCmiChoixTransfertHistorique, true);
                    szSqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strCmi.vlCmiChoixTransfertBudgetsPlannings, true);
                    // The date formatter also receives bSqlServer, so the date literal is shaped
                    // for the kind of database in use.
                    szSqlStr += ClassesDAO.Library.szRenvDateSQL(strXmlReadCmiArg.strCmi.vCmiDateChgt, strXmlReadCmiArg.bSqlServer, true);
                    szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeCollabo, true);
                    szSqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strCmi.viCmiTransfertCollabos, true);
                    szSqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strCmi.viCmiSuppressionLogique, true);
                    szSqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strCmi.vlCmiNoEnregAutreSite, true);
                    szSqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strCmi.vlCmiNoEnregSvtAutreSite, true);
                    szSqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strCmi.vlCmiNoEnregPcdtAutreSite, false);
                    szSqlStr += ")";
                    // Options -1 is the ADO unspecified default; the affected-row count is
                    // discarded through out _.
                    strXmlReadCmiArg.cnnMdbXml.Execute(szSqlStr, out _, -1);
                    // The executed statement is written to the local error log at Information
                    // level only when GetCoalaEnDevFrm returns true.
                    if (strXmlReadCmiArg.strArg.GetCoalaEnDevFrm())
                    {
                        ClassesDAO.CopyLibraries.logErreur("SQL-Mdb", szSqlStr, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Reported with the method name only. Nothing is rethrown, so control returns
                // normally to TraiterUneLigneXmlCmi.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AjoutEnregChgtMissionOnGiTempsMdb", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        
        #endregion "Ajout enreg dans GiTempsMdb"

        #region "Ajout enreg dans AcRecChgtMiss"

        /// <summary>
        /// Adds one AcRecChgtMiss row for the pair of vszCodeCollaboSiteAmi and vlCmiNoEnreg unless
        /// that pair already has one, so handling the same record twice leaves a single row.
        /// </summary>
        private void AjoutEnregAcRecChgtMissOnGiTempsMdb(StruXmlReadCmi strXmlReadCmiArg)
        {
            // Declared outside the try so the catch can report the statement that was being built
            // or run.
            string szSqlStr = string.Empty;
            ADODB.Recordset rstRech = new ADODB.Recordset();

            try
            {
                szSqlStr = "SELECT amiNoEnreg From AcRecChgtMiss Where amiCodeCollabo = ";
                szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.vszCodeCollaboSiteAmi, false);
                szSqlStr += " And amiNoEnregCmi = " + ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strCmi.vlCmiNoEnreg, false);

                // Unlike bRechEnregCmi, this lookup always runs on cnnMdbXml, whatever bSqlServer
                // says.
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, rstRech, szSqlStr, strXmlReadCmiArg.cnnMdbXml, EnumEndPrgException.No, EnumAffDialogException.Yes);

                if (rstRech.RecordCount == 0)
                {
                    szSqlStr = "Insert Into AcRecChgtMiss (amiNoEnregCmi, ";
                    szSqlStr += "amiCodeCollabo, ";
                    szSqlStr += "amiDateEnvoi, amiReceptionAR, ";
                    szSqlStr += "amiDateReception) Values ( ";
                    // amiNoEnregCmi takes the incoming vlCmiNoEnreg, the same number used by the
                    // SELECT above, so the existence check and the inserted row agree.
                    szSqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strCmi.vlCmiNoEnreg, true);
                    szSqlStr += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.vszCodeCollaboSiteAmi, true);
                    // amiDateEnvoi is the change date read from the XML record.
                    szSqlStr += ClassesDAO.Library.szRenvDateSQL(strXmlReadCmiArg.strCmi.vCmiDateChgt, strXmlReadCmiArg.bSqlServer, true);
                    // amiReceptionAR is written as the constant 1 on every insert.
                    szSqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(1, true);
                    // Today's date from vDateJour is the only value not taken from the record; it
                    // takes false because it ends the list.
                    szSqlStr += ClassesDAO.Library.szRenvDateSQL(ClassesDAO.CopyLibrary.vDateJour(), strXmlReadCmiArg.bSqlServer, false);
                    szSqlStr += ")";
                    strXmlReadCmiArg.cnnMdbXml.Execute(szSqlStr, out _, -1);
                    if (strXmlReadCmiArg.strArg.GetCoalaEnDevFrm())
                    {
                        ClassesDAO.CopyLibraries.logErreur("SQL-Mdb", szSqlStr, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                    }
                }

                // Closed whether or not a row was inserted.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRech);
            }
            catch (System.Exception ex)
            {
                // Unlike the other handlers in this class, this one passes szSqlStr, which holds
                // the SELECT or the INSERT depending on where the failure happened.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AjoutEnregAcRecChgtMissOnGiTempsMdb", szSqlStr, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        #endregion "Ajout enreg dans AcRecChgtMiss"

        #region "Traiter Une Ligne Xml Cmi"

        /// <summary>
        /// Applies the one record held in strCmi. Two lookups in ChgtMission decide what happens:
        /// the predecessor check on vlCmiNoEnregPcdtAutreSite gates every step, while the check on
        /// vlCmiNoEnreg gates only the production update.
        /// </summary>
        private void TraiterUneLigneXmlCmi(StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                bool bSiFaireMaJ = false;
                bool bSiExistDetaChgLoc = false;
                // Starts true, so a record with no predecessor number goes ahead.
                bSiFaireMaJ = true;

                // Example: when lfNullZero of the predecessor number is 0, the lookup is skipped
                // and the record is applied. With a predecessor of 57 and no ChgtMission row whose
                // cmiNoEnregAutreSite is 57, bSiFaireMaJ becomes false, and this record changes
                // nothing in the database.
                if (ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strCmi.vlCmiNoEnregPcdtAutreSite) != 0)
                {
                    bSiFaireMaJ = bRechEnregCmi(strXmlReadCmiArg, strXmlReadCmiArg.strCmi.vlCmiNoEnregPcdtAutreSite);
                }
                // The && short-circuits, so this second query runs only for a record that is still
                // to be applied. A hit leaves production untouched, but the AcRecChgtMiss and
                // ChgtMission steps below still run.
                if ((bSiFaireMaJ) && (bRechEnregCmi(strXmlReadCmiArg, strXmlReadCmiArg.strCmi.vlCmiNoEnreg)))
                {
                    bSiExistDetaChgLoc = true;
                }

                if ((bSiFaireMaJ) && (!bSiExistDetaChgLoc))
                {
                    // Rewrites every production row whose proCodeEntite, proCodeGroupe,
                    // proCodeDossier, proCodeMission and proCodeMillesime all equal the Old codes.
                    // It sets those five columns to the New codes and proLibelleMission to the new
                    // label.
                    string szSqlStr = "Update production Set ";

                    szSqlStr = szSqlStr + "proCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeEntiteNew, true);
                    szSqlStr = szSqlStr + "proCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeGroupeNew, true);
                    szSqlStr = szSqlStr + "proCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeDossierNew, true);
                    szSqlStr = szSqlStr + "proCodeMission = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeMissionNew, true);
                    szSqlStr = szSqlStr + "proLibelleMission = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiLibelleMissionNew, true);
                    // The last SET value takes false so that no separator comes before the Where
                    // clause, which Strings.Space(1) pads with one space on each side.
                    szSqlStr = szSqlStr + "proCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeMillesimeNew, false) + Strings.Space(1) + "Where" + Strings.Space(1);

                    // The WHERE values all take false because the " And " joins between them are
                    // written out explicitly.
                    szSqlStr = szSqlStr + "proCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeEntiteOld, false);
                    szSqlStr = szSqlStr + " And ";
                    szSqlStr = szSqlStr + "proCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeGroupeOld, false);
                    szSqlStr = szSqlStr + " And ";
                    szSqlStr = szSqlStr + "proCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeDossierOld, false);
                    szSqlStr = szSqlStr + " And ";
                    szSqlStr = szSqlStr + "proCodeMission = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeMissionOld, false);
                    szSqlStr = szSqlStr + " And ";
                    szSqlStr = szSqlStr + "proCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strCmi.vszCmiCodeMillesimeOld, false);

                    // Runs on cnnMdbXml and discards the count of rows changed. A record whose Old
                    // codes match no production row still goes on to the inserts below.
                    strXmlReadCmiArg.cnnMdbXml.Execute(szSqlStr, out _, -1);
                    if (strXmlReadCmiArg.strArg.GetCoalaEnDevFrm())
                    {
                        ClassesDAO.CopyLibraries.logErreur("SQL-Mdb", szSqlStr, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                    }
                }

                // AcRecChgtMiss is written first, then ChgtMission. Each of those methods catches
                // its own errors, so a failure in the first does not prevent the second.
                if (bSiFaireMaJ)
                {
                    AjoutEnregAcRecChgtMissOnGiTempsMdb(strXmlReadCmiArg);
                    AjoutEnregChgtMissionOnGiTempsMdb(strXmlReadCmiArg);
                }
            }
            catch (System.Exception ex)
            {
                // Catches failures of the lookups and of the update. The record is abandoned and
                // the caller returns normally, so the next record is still read.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TraiterUneLigneXmlCmi", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        #endregion "Traiter Une Ligne Xml Cmi"

        #region "Read Lines Cmi In Xml"

        /// <summary>
        /// Reads the LIGNE_CHGT_MIS node that ReadFileXmlLinesCmi placed in objBookNodeTP into
        /// strCmi, then applies it. Every field is read by tag name from the line node
        /// (EnumReadBookNode.NodeTP). The third argument follows the reader: 1 with the numeric
        /// reader, 2 with the string reader, 3 with the date reader.
        /// </summary>
        private void ReadLinesCmiInXml(StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // Passed by value to every reader and stays No throughout this method.
                EnumEndPrgException iGStop = EnumEndPrgException.No;

                // FILE_NAME_XML is stored in vszFileNameCmiXml but is not used by the update or
                // insert steps of this class.
                strXmlReadCmiArg.strCmi.vszFileNameCmiXml = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "FILE_NAME_XML", 2, iGStop, EnumReadBookNode.NodeTP);

                // vlCmiNoEnreg keys the AcRecChgtMiss row and the lookup that decides whether
                // production is updated.
                strXmlReadCmiArg.strCmi.vlCmiNoEnreg = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiNoEnreg", 1, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vszCmiCodeEntiteOld = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeEntiteOld", 2, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vszCmiCodeGroupeOld = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeGroupeOld", 2, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vszCmiCodeDossierOld = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeDossierOld", 2, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vszCmiCodeMissionOld = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeMissionOld", 2, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vszCmiCodeMillesimeOld = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeMillesimeOld", 2, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vszCmiCodeEntiteNew = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeEntiteNew", 2, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vszCmiCodeGroupeNew = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeGroupeNew", 2, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vszCmiCodeDossierNew = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeDossierNew", 2, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vszCmiCodeMissionNew = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeMissionNew", 2, iGStop, EnumReadBookNode.NodeTP);
                // The line format carries the new mission label, whereas the version "1" header
                // path stores null for it.
                strXmlReadCmiArg.strCmi.vszCmiLibelleMissionNew = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiLibelleMissionNew", 2, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vszCmiCodeMillesimeNew = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeMillesimeNew", 2, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vlCmiChoixSiMissionExiste = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiChoixSiMissionExiste", 1, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vlCmiChoixSiMissionExistePas = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiChoixSiMissionExistePas", 1, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vlCmiChoixSiChgtEntiteSiFactures = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiChoixSiChgtEntiteSiFactures", 1, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vlCmiChoixTransfertHistorique = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiChoixTransfertHistorique", 1, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vlCmiChoixTransfertBudgetsPlannings = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiChoixTransfertBudgetsPlannings", 1, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vCmiDateChgt = ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "cmiDateChgt", 3, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vszCmiCodeCollabo = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeCollabo", 2, iGStop, EnumReadBookNode.NodeTP);
                // viCmiTransfertCollabos and viCmiSuppressionLogique use the same numeric reader
                // as the vl fields.
                strXmlReadCmiArg.strCmi.viCmiTransfertCollabos = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiTransfertCollabos", 1, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.viCmiSuppressionLogique = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiSuppressionLogique", 1, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vlCmiNoEnregAutreSite = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiNoEnregAutreSite", 1, iGStop, EnumReadBookNode.NodeTP);
                strXmlReadCmiArg.strCmi.vlCmiNoEnregSvtAutreSite = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiNoEnregSvtAutreSite", 1, iGStop, EnumReadBookNode.NodeTP);
                // Every strCmi field that the insert and the update use is assigned before
                // TraiterUneLigneXmlCmi runs, so each line is applied with its own values.
                strXmlReadCmiArg.strCmi.vlCmiNoEnregPcdtAutreSite = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiNoEnregPcdtAutreSite", 1, iGStop, EnumReadBookNode.NodeTP);

                TraiterUneLigneXmlCmi(strXmlReadCmiArg);
            }
            catch (System.Exception ex)
            {
                // A failing line is reported and skipped; the loop in ReadFileXmlLinesCmi moves on
                // to the next node.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bReadLinesCmiInXml", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        #endregion "Read Lines Cmi In Xml"

        #region "Read Datas Entete Xml Cmi"

        /// <summary>
        /// Reads the VALBEDOR header. A version "1" file holds a single record in the header itself,
        /// using tag names with a tripled s.
        /// </summary>
        private void ReadDatasEnteteXmlCmi(StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                EnumEndPrgException iGStop = EnumEndPrgException.No;
                // An XML document has a single root element, so this loop runs once when the root
                // is VALBEDOR and not at all otherwise. In the second case, strDatasEnteteXml is
                // not read again for this file.
                strXmlReadCmiArg.strReadXml.objNodes = strXmlReadCmiArg.strReadXml.objXMLDOMCmi.SelectNodes("VALBEDOR");
                foreach (System.Xml.XmlNode node in strXmlReadCmiArg.strReadXml.objNodes)
                {
                    strXmlReadCmiArg.strReadXml.objBookNode = node;
                    ClassesDAO.LibraryXml.ReadDatasEnteteXmlStruDatasEnteteXml(ref strXmlReadCmiArg.strReadXml, ref strXmlReadCmiArg.strDatasEnteteXml);
                    // The version is compared as the exact string "1". Any other text, such as "
                    // 1" or "1.0", skips the record here and lets ReadFileXmlLinesCmi read the
                    // LIGNE_CHGT_MIS lines instead.
                    if (strXmlReadCmiArg.strDatasEnteteXml.vszNoVersionXml == "1")
                    {
                        // Fields come from the header node (EnumReadBookNode.NodeEntete) rather
                        // than from a line node.
                        strXmlReadCmiArg.strCmi.vlCmiNoEnreg = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiNoEnreg", 1, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vszCmiCodeEntiteOld = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeEntiteOld", 2, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vszCmiCodeGroupeOld = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeGroupeOld", 2, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vszCmiCodeDossierOld = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeDosssierOld", 2, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vszCmiCodeMissionOld = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeMisssionOld", 2, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vszCmiCodeMillesimeOld = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeMillesimeOld", 2, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vszCmiCodeEntiteNew = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeEntiteNew", 2, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vszCmiCodeGroupeNew = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeGroupeNew", 2, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vszCmiCodeDossierNew = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeDosssierNew", 2, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vszCmiCodeMissionNew = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeMisssionNew", 2, iGStop, EnumReadBookNode.NodeEntete);
                        // This layout has no mission label, so null is stored and then used as it
                        // stands by both the ChgtMission insert and the production update.
                        strXmlReadCmiArg.strCmi.vszCmiLibelleMissionNew = null;
                        strXmlReadCmiArg.strCmi.vszCmiCodeMillesimeNew = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeMillesimeNew", 2, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vlCmiChoixSiMissionExiste = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiChoixSiMissionExiste", 1, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vlCmiChoixSiMissionExistePas = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiChoixSiMissionExistePas", 1, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vlCmiChoixSiChgtEntiteSiFactures = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiChoixSiChgtEntiteSiFactures", 1, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vlCmiChoixTransfertHistorique = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiChoixTransfertHistorique", 1, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vlCmiChoixTransfertBudgetsPlannings = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiChoixTransfertBudgetsPlannings", 1, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vCmiDateChgt = ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "cmiDateChgt", 3, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vszCmiCodeCollabo = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cmiCodeCollabo", 2, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.viCmiTransfertCollabos = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiTransfertCollabos", 1, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.viCmiSuppressionLogique = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiSuppressionLogique", 1, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vlCmiNoEnregAutreSite = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiNoEnregAutreSite", 1, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vlCmiNoEnregSvtAutreSite = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiNoEnregSvtAutreSite", 1, iGStop, EnumReadBookNode.NodeEntete);
                        strXmlReadCmiArg.strCmi.vlCmiNoEnregPcdtAutreSite = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "cmiNoEnregPcdtAutreSite", 1, iGStop, EnumReadBookNode.NodeEntete);

                        // The single header record then takes the same TraiterUneLigneXmlCmi path
                        // as a line record.
                        TraiterUneLigneXmlCmi(strXmlReadCmiArg);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Reported without rethrowing, so ReadFileXmlLinesCmi still goes on to test the
                // version.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ReadDatasEnteteXmlCmi", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }

            

        }

        #endregion "Read Datas Entete Xml Cmi"

        #region "ReadFile Xml Lines Cmi"

        /// <summary>
        /// Reads the header first because its version decides the layout. For "1", the record was
        /// already applied inside ReadDatasEnteteXmlCmi; for any other value, each LIGNE_CHGT_MIS
        /// under LST_LIGNES is applied in document order.
        /// </summary>
        private void ReadFileXmlLinesCmi(StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                ReadDatasEnteteXmlCmi(strXmlReadCmiArg);
                // Relies on ReadDatasEnteteXmlCmi having filled strDatasEnteteXml.vszNoVersionXml
                // just before.
                if (strXmlReadCmiArg.strDatasEnteteXml.vszNoVersionXml != "1")
                {
                    strXmlReadCmiArg.strReadXml.objNodesTP = strXmlReadCmiArg.strReadXml.objXMLDOMCmi.SelectNodes("VALBEDOR/LST_LIGNES/LIGNE_CHGT_MIS");
                    foreach (System.Xml.XmlNode node in strXmlReadCmiArg.strReadXml.objNodesTP)
                    {
                        // ReadLinesCmiInXml reads only from objBookNodeTP, so it must be set
                        // before each call.
                        strXmlReadCmiArg.strReadXml.objBookNodeTP = node;
                        ReadLinesCmiInXml(strXmlReadCmiArg);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Reported without rethrowing, so bLanceReadXmlCmi still deletes the file and
                // moves to the next one.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ReadFileXmlLinesCmi", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        #endregion "ReadFile Xml Lines Cmi"

        #region "Launch read Xml Cmi"

        /// <summary>
        /// Runs one pass over the folder held in vszPathPermamentFilesCmi and returns
        /// strReadXml.bWriteFileXmlAmi. That flag is set false here and can be changed only by the
        /// library calls made in between; it is returned even after a caught exception.
        /// </summary>
        public bool bLanceReadXmlCmi(StruArg strArgArg, string vszPathNameBddMdbSvrArg, string vszPathBaseCollaboSvrFrm)
        {
            string szMessage = string.Empty;
            // Built before the try so the final return can read it even when the catch ran.
            StruXmlReadCmi strXmlReadCmi = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            try
            {
                // Init du type
                strXmlReadCmi.Initialize();

                // Rens enreg StruXmlReadCmi
                ClassesDAO.LibraryXml02.RensStruXmlReadCmiAmi(strXmlReadCmi, strArgArg, vszPathNameBddMdbSvrArg, vszPathBaseCollaboSvrFrm);
                
                // These assignments come after RensStruXmlReadCmiAmi, so they override anything
                // that call set in the same fields.
                strXmlReadCmi.strReadXml.bFileXmlASupprimer = false;
                strXmlReadCmi.strXMLTPMultisite.bOpenedFileTxtLstXmlGenere = false;
                strXmlReadCmi.strReadXml.iTypeTrait = 1;
                strXmlReadCmi.bBddOpenGiTempsMdbADO = false;
                strXmlReadCmi.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
                strXmlReadCmi.lCpteur = 0;
                strXmlReadCmi.lCpteurBis = -100000;
                strXmlReadCmi.lCpteurAdd = 0;

                strXmlReadCmi.strReadXml.bWriteFileXmlAmi = false;
                // Opening sets bBddOpenGiTempsMdbADO. When it stays false, no file is read, but
                // the close and send steps below still run.
                ClassesDAO.LibraryBdd.OpenBaseGiTempsMdbCmi(strXmlReadCmi);

                if (strXmlReadCmi.bBddOpenGiTempsMdbADO)
                {
                    // szNullVide and Trim turn the configured folder into a plain string; a blank
                    // path makes DirectoryExists false and the scan is skipped.
                    strXmlReadCmi.strReadXml.vszXMLPath = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.vszPathPermamentFilesCmi));

                    if (Microsoft.VisualBasic.FileIO.FileSystem.DirectoryExists(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strReadXml.vszXMLPath)))
                    {
                        var directoryInfo = new System.IO.DirectoryInfo(strXmlReadCmi.strReadXml.vszXMLPath);
                        // GetFiles lists only the top level of the folder, in no guaranteed order,
                        // so files are processed in whatever order the file system returns.
                        foreach (var file in directoryInfo.GetFiles())
                        {
                            // Files that bFileIsTypeXml rejects are neither read nor deleted.
                            if (ClassesDAO.LibraryXml.bFileIsTypeXml(file.Name, file.Extension))
                            {
                                strXmlReadCmi.strReadXml.szNameFileXmlRead = file.Name;
                                strXmlReadCmi.strReadXml.szPathFileNameXmlRead = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strReadXml.vszXMLPath)) + strXmlReadCmi.strReadXml.szNameFileXmlRead;
                                // A zero-length XML file is not loaded or processed, but it still
                                // reaches the delete call below.
                                if (file.Length > 0)
                                {
                                    szMessage = "Transfert de mission" + "\r\n";
                                    szMessage += "Mise à jour de la base GiTemps.Mdb" + "\r\n";
                                    szMessage = szMessage + ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.vszPathNameBddMdbSvr) + "\r\n";
                                    szMessage = szMessage + "Fichier : " + ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strReadXml.szPathFileNameXmlRead);
                                    // Shows on the main form which database is being updated and
                                    // which file is being read.
                                    ArgumentsDAO.AffCompteurInFrmMain01(szMessage);
                                    // The load is called with EnumEndPrgException.Yes and
                                    // EnumAffDialogException.No, the reverse of the pair passed
                                    // everywhere else in this class.
                                    ClassesDAO.LibraryXml.bLoadXMLFilesCmiAmi(ref strXmlReadCmi.strReadXml, EnumEndPrgException.Yes, EnumAffDialogException.No);
                                    ReadFileXmlLinesCmi(strXmlReadCmi);
                                }
                                // Runs for every XML-type file, empty or not, once its processing
                                // has returned. Because ReadFileXmlLinesCmi catches its own
                                // errors, a file with a failing record reaches this call too.
                                ClassesDAO.LibraryXml02.DeleteXMLFilesCmiAmi(strXmlReadCmi);
                            }
                        }
                    }

                    // Called once after the folder scan, only when the database opened, whether or
                    // not any file was found.
                    ClassesDAO.GenerXmlCmi02.EcrireFichierXmlAcRecChgtMissMultiEnreg(strXmlReadCmi);
                }

                // The close mirrors the kind of base opened: an Mdb base closes through
                // CloseBaseGiTempsMdbCmi, a SQL Server base through strArg.strTbaSql.
                if (!strXmlReadCmi.bSqlServer)
                {
                    ClassesDAO.LibraryBdd.CloseBaseGiTempsMdbCmi(strXmlReadCmi);
                }
                else
                {
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmi.strArg.strTbaSql);
                }

                // bFileXmlASupprimer starts false here, so SwFileFileASupprimer is closed and
                // disposed only when a library call during the run set the flag.
                if (strXmlReadCmi.strReadXml.bFileXmlASupprimer)
                {
                    strXmlReadCmi.SwFileFileASupprimer.Close();
                    strXmlReadCmi.SwFileFileASupprimer.Dispose();
                }

                // Runs on every path that gets this far, including when the database never opened.
                ClassesDAO.GenerXmlTP01.CloseFileNameXmlTPInFileTxt(strXmlReadCmi.strXMLTPMultisite);

                //-- On envoit les fichiers XML TP
                StruEnvoiVersCool strEnvoiVersCool = new StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
                // Sending comes after the files are closed, on every pass that reaches this point,
                // even when no XML was read.
                strEnvoiVersCool.EnvoyerFilesXmlTPAilleursLstFileV63(strXmlReadCmi.strArg);

            }
            catch (System.Exception ex)
            {
                // Any exception above jumps straight here, so the close and send calls that follow
                // the failing step are skipped.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bLanceReadXmlCmi", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }

            // False unless a library call during the run set bWriteFileXmlAmi.
            return strXmlReadCmi.strReadXml.bWriteFileXmlAmi;
        }
        #endregion "Launch read Xml Cmi"
    }
}
