/*
 * Copies client files, collaborators and time entries from a SQL Server database read through
 * ADODB into an Access database written through DAO. In a check mode it instead lists, in a
 * temporary text file, the client files whose first free zone (dozZone01) is empty.
 * LancerAlimenterBasesTorsania is the only public method. It opens the DAO workspace, opens the
 * Access file only in transfer mode, and opens the SQL connection. It then runs either the listing
 * or the three transfers (dossiers, then collaborators, then production) and closes everything.
 * All state travels in one StruMdbTorsania passed by ref: connection handles, recordsets, open
 * flags, the text file number and path, the date range, the entity code and the count of files
 * lacking the zone. Each step catches its own exceptions, closes every resource through
 * CloseDatabasesTorsaniaAndFileTxt and reports the error without rethrowing.
 */
using System;
using DAO;
using BillingDAO.ConstantsTypes;
using ADODB;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;

// Mapping de la Base Gestion Cabinet Experts vers la Base DAO
namespace BillingDAO.Others
{
    /// <summary>
    /// Holds only the two injected helpers; handles, flags and results of a run live in the
    /// caller's StruMdbTorsania, not in this object.
    /// </summary>
    public class Torsania01
    {
        #region ============================================================ Déclaration GET / SET.
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Gateway to the helper libraries used by every method here: folder and file helpers, SQL
        /// and DAO recordset access, field setters and dialogs.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        #endregion

        #region ============================================================ Constructeur.
        /// <summary>
        /// Both references are stored as given with no checks, so a null ClassesDAO would only fail
        /// at the first helper call inside a method.
        /// </summary>
        public Torsania01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }
        #endregion

        #region ============================================================  ROUTINE : GENERALES.
        /*************************************************************
        * 
        * METHODE : OuvrirFileTxtTorsania
        * 
        * OBJET :  Ouvrir fichier texte.
        * 
        **************************************************************/
        private void OuvrirFileTxtTorsania(ref StruMdbTorsania strMdbTorsaniaArg)
        {
            // Runs before every line written. Once bFileTxtOpen is true, later calls do nothing,
            // so the file is created on the first write and stays open until
            // CloseDatabasesTorsaniaAndFileTxt.
            try
            {
                if (strMdbTorsaniaArg.bFileTxtOpen == false)
                {
                    // On cree le repertoire.
                    ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()));
                    // On cree la variable de path et de fichier.
                    strMdbTorsaniaArg.szPathFileNameTxt = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles())
                        + ClassesDAO.CopyLibraries.szRenvFileTempoTxt("ZoneLibre1");
                    // On lauce la procedure.
                    if (ClassesDAO.Library.bTesteExisteFichierTaille(strMdbTorsaniaArg.szPathFileNameTxt, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog) == true)
                    {
                        // A leftover file of the same name from an earlier run is deleted, so the
                        // report only holds lines from the current run.
                        Microsoft.VisualBasic.FileSystem.Kill(strMdbTorsaniaArg.szPathFileNameTxt);
                    }
                    // Ouvrir en creation.
                    strMdbTorsaniaArg.iNumFileTxt = Microsoft.VisualBasic.FileSystem.FreeFile();
                    // FreeFile picks an unused VB file number, which is kept in the structure so
                    // PrintLine and FileClose reach the same handle. OpenMode.Output writes from
                    // the start of the file, and -1 keeps the default record length.
                    Microsoft.VisualBasic.FileSystem.FileOpen(strMdbTorsaniaArg.iNumFileTxt, strMdbTorsaniaArg.szPathFileNameTxt, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
                    // On memorise l'ouverture.
                    strMdbTorsaniaArg.bFileTxtOpen = true;
                }
            }
            catch (Exception ex)
            {
                // On failure, everything opened so far is closed; this also resets bFileTxtOpen,
                // so a later write would try to create the file again.
                this.CloseDatabasesTorsaniaAndFileTxt(ref strMdbTorsaniaArg);
                // The error is reported and logged to the local error log but not rethrown, so the
                // caller continues with its next statement.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OuvrirFileTxtTorsania", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /*************************************************************
        * 
        * METHODE : CloseDatabasesTorsaniaAndFileTxt
        * 
        * OBJET :  Fermer les bases de données et le fichier texte.
        * 
        **************************************************************/
        private void CloseDatabasesTorsaniaAndFileTxt(ref StruMdbTorsania strMdbTorsaniaArg)
        {
            // Close bddMdb
            if (strMdbTorsaniaArg.bBddOpenMdbDAO == true)
            {
                // This routine is called from every catch block and again by the router, so each
                // resource is guarded by its flag and closed at most once. The database flag is
                // cleared before Close, so a Close that throws is not retried by a later call.
                strMdbTorsaniaArg.bBddOpenMdbDAO = false;
                strMdbTorsaniaArg.bddMdb.Close();
            }
            // Close structure travail.
            strMdbTorsaniaArg.CloseZoneTravStruTravBddDAO();
            // Close bdd sql server ADODB.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMdbTorsaniaArg.strArg.strTbaSql);
            // Close file Txt.
            if (strMdbTorsaniaArg.bFileTxtOpen == true)
            {
                // FileClose runs only when the flag says the file was opened in this run; the flag
                // is then cleared so a second cleanup call skips it.
                Microsoft.VisualBasic.FileSystem.FileClose(strMdbTorsaniaArg.iNumFileTxt);
                strMdbTorsaniaArg.bFileTxtOpen = false;
            }
        }

        /*************************************************************
        * 
        * METHODE : EcrireInFileTxtTorsania
        * 
        * OBJET :  Ecrire dans le fichier txt.
        * 
        **************************************************************/
        private void EcrireInFileTxtTorsania(ref StruMdbTorsania strMdbTorsaniaArg, string szChArg)
        {
            // Ouvrir fichier txt.
            this.OuvrirFileTxtTorsania(ref strMdbTorsaniaArg);
            // Ecrire dans le fichier.
            Microsoft.VisualBasic.FileSystem.PrintLine(strMdbTorsaniaArg.iNumFileTxt, szChArg);
        }
        #endregion

        #region ============================================================  ROUTINES : ZONE LIBRE 1.
        /*************************************************************
        * 
        * METHODE : ListerDossiersZoneLibre1NonRenseignee
        * 
        * OBJET :  Lister les dossiers ayant les zones libres des fiches clients à null.
        * 
        **************************************************************/
        private void ListerDossiersZoneLibre1NonRenseignee(ref StruMdbTorsania strMdbTorsaniaArg)
        {
            string szCh;

            // Counts and lists the dossiers whose dozZone01 is null or empty. The count left in
            // lNbreClientsSansZoneLibre1 is what the router displays and what decides whether the
            // report is opened afterwards.
            try
            {
                // Compteur.
                strMdbTorsaniaArg.lNbreClientsSansZoneLibre1 = 0;
                // Ouvrir structure base de données table dossier.
                szCh = "Select * From viewTorsaniaDossiers01 Where IsNull(dozZone01, '') = ''";
                // Unless archived dossiers are to be included, only rows whose dosArchive is null
                // or 0 are kept; IsNull maps a null flag to 0.
                if (strMdbTorsaniaArg.bTesterAvecDossierArchives == false)
                {
                    szCh = szCh + " And IsNull(dosArchive, 0) = 0";
                }
                // The rows land in rcdDosTxtSql inside the shared structure, which is released
                // again after the loop.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMdbTorsaniaArg.rcdDosTxtSql, szCh, strMdbTorsaniaArg.strArg);
                // When no dossier matches, nothing is written, the text file is never created and
                // the counter stays at 0.
                if (strMdbTorsaniaArg.rcdDosTxtSql.RecordCount > 0)
                {
                    strMdbTorsaniaArg.rcdDosTxtSql.MoveFirst();
                    // The loop ends on EOF; each pass reads the current row and then calls
                    // MoveNext, so every row is read exactly once.
                    while (true)
                    {
                        if (strMdbTorsaniaArg.rcdDosTxtSql.EOF == false)
                        {
                            // On incrémente le compteur de clients sans zone libre 1 renseignée.
                            strMdbTorsaniaArg.lNbreClientsSansZoneLibre1 = strMdbTorsaniaArg.lNbreClientsSansZoneLibre1 + 1;
                            // On crée la première ligne dans le fichier txt.
                            if (strMdbTorsaniaArg.lNbreClientsSansZoneLibre1 == 1)
                            {
                                // The heading and a blank line are written only when the counter
                                // has just reached 1, so they appear once, above the first listed
                                // dossier, and never in an empty run.
                                szCh = "Dossiers ayant la zone libre 1 non renseignee.";
                                this.EcrireInFileTxtTorsania(ref strMdbTorsaniaArg, szCh);
                                this.EcrireInFileTxtTorsania(ref strMdbTorsaniaArg, "");
                            }
                            // On écrit la ligne dans le fichier txt.
                            szCh = "Dossier (" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDosTxtSql, "dosCodeDossier")) + ") ";
                            // Each line reads "Dossier (code) name / company name"; for example,
                            // code A12, name Alpha and company Alpha SA give "Dossier (A12) Alpha
                            // / Alpha SA".
                            szCh = szCh + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDosTxtSql, "dosNomDossier")) + " / ";
                            szCh = szCh + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDosTxtSql, "dosRaisonSociale"));
                            this.EcrireInFileTxtTorsania(ref strMdbTorsaniaArg, szCh);
                            // On incrémente.
                            strMdbTorsaniaArg.rcdDosTxtSql.MoveNext();
                        }
                        else
                        {
                            // EOF reached: leave the loop and release the recordset below.
                            break;
                        }
                    }
                }
                // Close set.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strMdbTorsaniaArg.rcdDosTxtSql);
            }
            catch (Exception ex)
            {
                this.CloseDatabasesTorsaniaAndFileTxt(ref strMdbTorsaniaArg);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ListerDossiersZoneLibre1NonRenseignee", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        #endregion

        #region ============================================================  ROUTINES : TRANSFERT DES DATAS.
        /*************************************************************
        * 
        * METHODE : TransfererDatasDossier
        * 
        * OBJET :  Transférer des datas d'un dossier vers la bdd.
        * 
        **************************************************************/
        private void TransfererDatasDossier(ref StruMdbTorsania strMdbTorsaniaArg)
        {
            string szCh;
            DAO.Recordset rcdMdb;
            string szAdz;
            string szForme;

            // Each dossier whose dozZone01 is filled creates or updates one row of the Access
            // client table, keyed by the first five characters of that zone. Unlike the listing,
            // no archive filter is applied here.
            try
            {
                // Ouvrir structure base de données table dossier.
                szCh = "Select * From viewTorsaniaDossiers01 Where IsNull(dozZone01, '') <> ''";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMdbTorsaniaArg.rcdDossierSql, szCh, strMdbTorsaniaArg.strArg);
                if (strMdbTorsaniaArg.rcdDossierSql.RecordCount > 0)
                {
                    strMdbTorsaniaArg.rcdDossierSql.MoveFirst();
                    while (true)
                    {
                        if (strMdbTorsaniaArg.rcdDossierSql.EOF == false)
                        {
                            // Adresse.
                            szAdz = "";
                            // The address is built from up to three lines. Each line is appended
                            // only when it is non-empty, with a single space before the second and
                            // third; for example, "L1", "" and "L3" give "L1 L3" with no double
                            // space.
                            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dosAdresse1"))) > 0)
                            {
                                szAdz = szAdz + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dosAdresse1"));
                            }
                            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dosAdresse2"))) > 0)
                            {
                                szAdz = szAdz + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dosAdresse2"));
                            }
                            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dosAdresse3"))) > 0)
                            {
                                szAdz = szAdz + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dosAdresse3"));
                            }

                            // The lookup key is the first five characters of dozZone01, turned
                            // into a literal by szRenvChaineSQL; for example, "AB123-X" gives a
                            // lookup on "AB123". Dossiers whose zones share those five characters
                            // map to one client row, and the last one read overwrites the others.
                            szCh = "Select * From client Where cli = " + ClassesDAO.Library.szRenvChaineSQL(Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dozZone01")), 1, 5), false); // On prend le code client unique.
                            // A dynaset is opened for each dossier so the matching row can be
                            // edited in place or a new one appended.
                            rcdMdb = strMdbTorsaniaArg.bddMdb.OpenRecordset(szCh, DAO.RecordsetTypeEnum.dbOpenDynaset);
                            // With at least one match, the current row is edited; with none, a new
                            // row is added. Running the transfer twice therefore updates clients
                            // instead of duplicating them.
                            if (rcdMdb.RecordCount > 0)
                            {
                                rcdMdb.Edit();
                            }
                            else
                            {
                                rcdMdb.AddNew();
                            }
                            // The key is written in both branches, so a new row receives it and an
                            // existing row keeps the same value.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdMdb, "cli", Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dozZone01")), 1, 5));
                            // Text is cut to the Access column widths: 55 characters for name,
                            // activity, address and postcode/city, 50 for legal form and tax
                            // regime, and 2 for tax status.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdMdb, "nom", Strings.Mid(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dosNomDossier"), 1, 55));
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdMdb, "act", Strings.Mid(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dosActivite"), 1, 55));
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdMdb, "adr", Strings.Mid(Strings.Trim(szAdz), 1, 55));
                            // Postcode and city are joined with a single space into the cp column,
                            // then cut to 55 characters.
                            szCh = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dosCodePostal")) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dosVille"));
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdMdb, "cp", Strings.Mid(szCh, 1, 55));
                            // Forme juridique.
                            szForme = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dosFormeJuridique"));
                            // Only the exact spelling "S.A.R.L." is rewritten to "SARL"; every
                            // other legal form, including other spellings, is copied unchanged.
                            if (szForme == "S.A.R.L.")
                            {
                                szForme = "SARL";
                            }
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdMdb, "forme", Strings.Mid(szForme, 1, 50));
                            // The employee count from the social obligations column is written
                            // through the double setter.
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldDAO(rcdMdb, "nb salar", ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dopObligSocNbSalaries")));
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdMdb, "rég", Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dosRegimeFiscal")), 1, 50)); 
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdMdb, "Is", Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdDossierSql, "dosStatutFiscal")), 1, 2)); // Statut fiscal.
                            // On valide la fiche.
                            rcdMdb.Update((int)DAO.DataUpdateEnum.dbUpdateRegular, false);
                            // The per-dossier recordset is closed right after Update, so only one
                            // client row is held open at a time.
                            rcdMdb.Close();
                            // On incrémente.
                            strMdbTorsaniaArg.rcdDossierSql.MoveNext();
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                // Close set.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strMdbTorsaniaArg.rcdDossierSql);
            }
            catch (Exception ex)
            {
                // Same cleanup and reporting as the other steps; the router still calls the next
                // transfer afterwards.
                this.CloseDatabasesTorsaniaAndFileTxt(ref strMdbTorsaniaArg);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfererDatasDossier", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /*************************************************************
        * 
        * METHODE : TransfererDatasCollaborateur
        * 
        * OBJET :  Transférer les datas collaborateurs.
        * 
        **************************************************************/
        private void TransfererDatasCollaborateur(ref StruMdbTorsania strMdbTorsaniaArg)
        {
            string szCh;
            DAO.Recordset rcdMdb;
            string szCodeInter;

            // Mirrors the dossier transfer for collaborators: every row of the view, with no
            // filter, is inserted or updated in the intervenants table, keyed by the first five
            // characters of colCodeCollabo.
            try
            {
                // Ouvrir structure base de données table collaborateurs.
                szCh = "Select * From viewTorsaniaCollaborateurs01";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMdbTorsaniaArg.rcdCollaboSql, szCh, strMdbTorsaniaArg.strArg);
                if (strMdbTorsaniaArg.rcdCollaboSql.RecordCount > 0)
                {
                    strMdbTorsaniaArg.rcdCollaboSql.MoveFirst();
                    while (true)
                    {
                        if (strMdbTorsaniaArg.rcdCollaboSql.EOF == false)
                        {
                            // The five-character code is both the lookup key and the stored value;
                            // for example, "ABCDEFG" becomes "ABCDE". Two collaborators sharing
                            // those characters end up in one row.
                            szCodeInter = Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdCollaboSql, "colCodeCollabo")), 1, 5);
                            // The column name contains a space, hence the square brackets required
                            // by Access SQL.
                            szCh = "Select * From intervenants Where [code inter] = " + ClassesDAO.Library.szRenvChaineSQL(szCodeInter, false);
                            rcdMdb = strMdbTorsaniaArg.bddMdb.OpenRecordset(szCh, DAO.RecordsetTypeEnum.dbOpenDynaset);
                            // Same rule as for clients: edit the existing row if one matches,
                            // otherwise append a new row.
                            if (rcdMdb.RecordCount > 0)
                            {
                                rcdMdb.Edit();
                            }
                            else
                            {
                                rcdMdb.AddNew();
                            }
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdMdb, "code inter", szCodeInter);
                            // The collaborator name is cut to 30 characters.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdMdb, "nom", Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdCollaboSql, "colNomCollabo")), 1, 30));
                            // The setter is called with null for prenom on every row, whether it
                            // was inserted or updated.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdMdb, "prenom", null);
                            // On valide la fiche.
                            rcdMdb.Update((int)DAO.DataUpdateEnum.dbUpdateRegular, false);
                            // Closed per collaborator, as for clients, before the source moves to
                            // its next row.
                            rcdMdb.Close();
                            // On incrémente.
                            strMdbTorsaniaArg.rcdCollaboSql.MoveNext();
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                // Close set.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strMdbTorsaniaArg.rcdCollaboSql);
            }
            catch (Exception ex)
            {
                this.CloseDatabasesTorsaniaAndFileTxt(ref strMdbTorsaniaArg);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfererDatasCollaborateur", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /*************************************************************
        * 
        * METHODE : TransfererDatasProduction
        * 
        * OBJET :  Transférer les datas de production.
        * 
        **************************************************************/
        private void TransfererDatasProduction(ref StruMdbTorsania strMdbTorsaniaArg)
        {
            DAO.Recordset rcdSemaine;
            DAO.Recordset rcdHistorique;
            string szCh;

            // Copies the production rows of one entity over the inclusive period vDateDebut to
            // vDateFin into two Access tables, the weekly report and the intervention history.
            // Whatever those tables held for the same dates is replaced.
            try
            {
                // Filtrer la requête sql sur la période et l'entité.
                szCh = "Select * From viewTorsaniaProduction01 Where proDate >= " + ClassesDAO.Library.szRenvDateSQL(strMdbTorsaniaArg.vDateDebut, true, false);
                // The WHERE clause is assembled piece by piece with explicit spaces; both date
                // bounds are inclusive.
                szCh = szCh + Strings.Space(1) + "And" + Strings.Space(1);
                szCh = szCh + "proDate <= " + ClassesDAO.Library.szRenvDateSQL(strMdbTorsaniaArg.vDateFin, true, false);
                szCh = szCh + Strings.Space(1) + "And" + Strings.Space(1);
                // The entity code restricts which source rows are read.
                szCh = szCh + "grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strMdbTorsaniaArg.vszCodeEntite, false);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMdbTorsaniaArg.rcdProduction, szCh, strMdbTorsaniaArg.strArg);
                // When the period has no source rows, nothing is deleted or written, so the Access
                // tables keep their existing content.
                if (strMdbTorsaniaArg.rcdProduction.RecordCount > 0)
                {
                    // Existing rows in the same date range are removed before inserting, so
                    // running the same period twice replaces the figures instead of doubling them.
                    // The date helper gets true as its second argument for the SQL Server query
                    // and false for these Access statements; keep each as it is.
                    szCh = "Delete From [compte rendu hebdomadaire] Where date >= " + ClassesDAO.Library.szRenvDateSQL(strMdbTorsaniaArg.vDateDebut, false, false);
                    szCh = szCh + Strings.Space(1) + "And" + Strings.Space(1);
                    szCh = szCh + "date <= " + ClassesDAO.Library.szRenvDateSQL(strMdbTorsaniaArg.vDateFin, false, false);
                    strMdbTorsaniaArg.bddMdb.Execute(szCh);

                    // The same inclusive range is cleared from the intervention history.
                    szCh = "Delete From [historique interventions] Where date >= " + ClassesDAO.Library.szRenvDateSQL(strMdbTorsaniaArg.vDateDebut, false, false);
                    szCh = szCh + Strings.Space(1) + "And" + Strings.Space(1);
                    szCh = szCh + "date <= " + ClassesDAO.Library.szRenvDateSQL(strMdbTorsaniaArg.vDateFin, false, false);
                    strMdbTorsaniaArg.bddMdb.Execute(szCh);

                    // Both target tables are opened once as dynasets before the loop and used only
                    // for AddNew, so one pair of recordsets serves every source row.
                    szCh = "Select * From [compte rendu hebdomadaire]";
                    rcdSemaine = strMdbTorsaniaArg.bddMdb.OpenRecordset(szCh, DAO.RecordsetTypeEnum.dbOpenDynaset);
                    szCh = "Select * From [historique interventions]";
                    rcdHistorique = strMdbTorsaniaArg.bddMdb.OpenRecordset(szCh, DAO.RecordsetTypeEnum.dbOpenDynaset);
                    strMdbTorsaniaArg.rcdProduction.MoveFirst();
                    while (true)
                    {
                        if (strMdbTorsaniaArg.rcdProduction.EOF == false)
                        {
                            // On peut alimenter.
                            rcdSemaine.AddNew();
                            // Collaborator and client codes are cut to five characters in the same
                            // way as in the two previous transfers, so they hold the same keys
                            // written there.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdSemaine, "intervenant", Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdProduction, "colCodeCollabo")), 1, 5));
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdSemaine, "client", Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdProduction, "dozZone01")), 1, 5));
                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldDAO(rcdSemaine, "Date", ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMdbTorsaniaArg.rcdProduction, "proDate"));
                            // The weekly row takes hours from SommeHeures001 and travel from
                            // SommeFMKM001; the history row below takes the same two values plus
                            // fees from SommePxVteTP001.
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldDAO(rcdSemaine, "temps", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMdbTorsaniaArg.rcdProduction, "SommeHeures001"));
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldDAO(rcdSemaine, "déplacement", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMdbTorsaniaArg.rcdProduction, "SommeFMKM001"));
                            // On valide la fiche.
                            rcdSemaine.Update((int)DataUpdateEnum.dbUpdateRegular, false);
                            
                            // On peut alimenter.
                            rcdHistorique.AddNew();
                            // Each source row adds exactly one row to each table, so both tables
                            // gain the same number of rows for the period.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdHistorique, "intervenant", Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdProduction, "colCodeCollabo")), 1, 5));
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdHistorique, "client", Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMdbTorsaniaArg.rcdProduction, "dozZone01")), 1, 5));
                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldDAO(rcdHistorique, "Date", ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMdbTorsaniaArg.rcdProduction, "proDate"));
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldDAO(rcdHistorique, "temps", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMdbTorsaniaArg.rcdProduction, "SommeHeures001"));
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldDAO(rcdHistorique, "honoraires", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMdbTorsaniaArg.rcdProduction, "SommePxVteTP001"));
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldDAO(rcdHistorique, "déplacements", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMdbTorsaniaArg.rcdProduction, "SommeFMKM001"));
                            // On valide la fiche.
                            rcdHistorique.Update((int)DataUpdateEnum.dbUpdateRegular, false);
                            // On incrémente.
                            strMdbTorsaniaArg.rcdProduction.MoveNext();
                        }
                        else
                        {
                            break;
                        }
                    }
                    // On ferme.
                    rcdSemaine.Close();
                    // Both Access recordsets are closed only inside the branch that opened them.
                    rcdHistorique.Close();
                }
                // Close set.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strMdbTorsaniaArg.rcdProduction);
            }
            catch (Exception ex)
            {
                this.CloseDatabasesTorsaniaAndFileTxt(ref strMdbTorsaniaArg);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfererDatasProduction", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        #endregion

        #region ============================================================ Router programme.
        /*************************************************************
        * 
        * METHODE : LancerAlimenterBasesTorsania
        * 
        * OBJET :  Lancer alimenter bases Torsania.
        * 
        **************************************************************/
        public void LancerAlimenterBasesTorsania(ref StruMdbTorsania strMdbTorsaniaArg)
        {
            // Runs either the check or the transfer, then closes everything and, when dossiers
            // without the zone were found, opens the report. bFileTxtOpen is reset first, so the
            // first write of this run creates a fresh file.
            try
            {
                // Tester d'abord s'il existe des clients où la zone libre 1 n'est pas renseignée, sinon transférer les datas.
                strMdbTorsaniaArg.bFileTxtOpen = false;
                // The workspace must exist before DAOWorkSpace.OpenDatabase is used below.
                strMdbTorsaniaArg.OpenDAOWorkSpace();
                // The Access file is opened only in transfer mode and only if it is not already
                // open; check mode reads SQL Server alone.
                if (strMdbTorsaniaArg.bBddOpenMdbDAO == false && strMdbTorsaniaArg.bTesterZone1Libre == false)
                {
                    // Opened in shared mode and read-write, since both Options and ReadOnly are
                    // false.
                    strMdbTorsaniaArg.bddMdb = strMdbTorsaniaArg.DAOWorkSpace.OpenDatabase(strMdbTorsaniaArg.vszPathNameMdb, false, false);
                    strMdbTorsaniaArg.bBddOpenMdbDAO = true;
                }
                // The SQL Server connection is opened in both modes, because the listing and all
                // three transfers query it.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMdbTorsaniaArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                if (strMdbTorsaniaArg.bTesterZone1Libre == true)
                {
                    this.ListerDossiersZoneLibre1NonRenseignee(ref strMdbTorsaniaArg);
                    // The message shows the count; for example, 3 gives "3 dossiers n'ont pas la
                    // zone libre 1 renseignée.".
                    if (strMdbTorsaniaArg.lNbreClientsSansZoneLibre1 > 0)
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, Convert.ToString(strMdbTorsaniaArg.lNbreClientsSansZoneLibre1) + " dossiers n'ont pas la zone libre 1 renseignée.", "Sage Gestion Cabinet Experts");
                    }
                    else
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, "Tous les dossiers ont la zone libre 1 renseignée.", "Sage Gestion Cabinet Experts");
                    }
                }
                else
                {
                    // Clients go first, then collaborators, then production, whose rows carry the
                    // client and collaborator codes written by the first two steps.
                    this.TransfererDatasDossier(ref strMdbTorsaniaArg);
                    this.TransfererDatasCollaborateur(ref strMdbTorsaniaArg);
                    this.TransfererDatasProduction(ref strMdbTorsaniaArg);
                    ClassesDAO.CopyLibrary.DialogMess(true, "Traitement terminé.", "Sage Gestion Cabinet Experts");
                }
                // On ferme tout.
                this.CloseDatabasesTorsaniaAndFileTxt(ref strMdbTorsaniaArg);
                // On ouvre le fichier txt.
                if (strMdbTorsaniaArg.lNbreClientsSansZoneLibre1 > 0)
                {
                    // The report is opened only after the cleanup above has closed the text file;
                    // the path is passed through szRenvCommandeBatExeWithGuillemets before the
                    // shell call.
                    ClassesDAO.CopyLibraries.ShellProcessusExecute(ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(strMdbTorsaniaArg.szPathFileNameTxt));
                }
            }
            catch (Exception ex)
            {
                // The close routine acts only on what its flags still mark as open, so calling it
                // here after a step has already cleaned up does no double close.
                this.CloseDatabasesTorsaniaAndFileTxt(ref strMdbTorsaniaArg);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerAlimenterBasesTorsania", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        #endregion
    }
}
