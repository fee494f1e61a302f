/*
 * Builds display names for dossier records, loads one dossier's rows from its related tables by
 * record number, and runs two batch jobs over the Dossiers table in the SQL base. The first job
 * asks the user for a billing group, resolves that group's physical directory from the list read
 * from the Coala ini file, and sets dosArchive for each dossier whose code equals a subdirectory
 * name there. The second job resolves each dossier's logical directory to a physical path.
 * Dossiers whose path is empty or whose directory is missing are then either logged as errors,
 * optionally archiving them, or copied into a temporary tdo recordset. The public entry points
 * open the SQL base, fill a StruDossiersCoala passed by ref, and close the base at the end, so the
 * private helpers rely on an open connection and on struct fields set by earlier steps.
 */
using System;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using BillingDAO.Forms;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Dossiers
{
    /// <summary>
    /// Holds no data of its own beyond the shared argument and class-access objects given to the
    /// constructor, so instances carry no per-run state between calls; each batch job keeps its
    /// state in a StruDossiersCoala instead.
    /// </summary>
    public class DossiersCoala01
    {
        /// <summary>
        /// Shared argument object, passed on unchanged to every helper, form and struct this class
        /// creates.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to the libraries, ini readers and record lookups that every method here goes
        /// through.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public DossiersCoala01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Built from the same two shared objects as this instance.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Picks the display name from the current row of an open recordset. When
        /// civility-before-name is enabled, the row is a natural person, and both the civility and
        /// the company name are non-empty, it returns civility, one space and company name. For
        /// example, "Mme" and "ABC" give "Mme ABC". Otherwise it delegates to
        /// szRenvChaineWith3Chaines with company name, dossier name and dossier code. Null fields
        /// are read as empty strings through szNullVide, so a null civility falls back to the
        /// second form.
        /// </summary>
        public string szRenvRaisonSocialeDossierWithRecordSetADODB(ref Recordset rcdArg, ref StruCiviliteDossier strCiviliteDossierArg)
        {
            string szRenvRaisonSocialeDossierWithRecordSetADODBRet = "";

            // All four conditions must hold. A natural person with a company name but no civility
            // role still takes the three-string form.
            if (strCiviliteDossierArg.bDossierCivilitePersPhysAvantNomComplet
                    && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "doqEstPersonnePhysiqueDossier"))
                    && ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "doqCiviliteRoleDossier")) != ""
                    && ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosRaisonSociale")) != "")
            {
                szRenvRaisonSocialeDossierWithRecordSetADODBRet = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "doqCiviliteRoleDossier")) + Strings.Space(1)
                        + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosRaisonSociale"));
            }
            else
            {
                szRenvRaisonSocialeDossierWithRecordSetADODBRet = ClassesDAO.Library.szRenvChaineWith3Chaines(
                        ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosRaisonSociale")),
                        ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosNomDossier")), ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosCodeDossier")));
            }

            // Trims before cutting, so leading spaces never use up the 100-character budget. A
            // 120-character result keeps its first 100 characters, and a shorter one is returned
            // whole.
            return Strings.Left(Strings.Trim(szRenvRaisonSocialeDossierWithRecordSetADODBRet), 100);
        }

        /// <summary>
        /// Same rules as the recordset version, but the fields come from the loaded dossier
        /// structures: the person flag and civility from the Doq part, the names and code from the
        /// Dos part. Keep both versions in step so a dossier shows the same name whichever source
        /// is used.
        /// </summary>
        public string szRenvRaisonSocialeDossierWithStruTablesMission(ref StruTablesMission strTablesMissionArg, ref StruCiviliteDossier strCiviliteDossierArg)
        {
            string szRenvRaisonSocialeDossierWithStruTablesMissionRet = "";

            if (strCiviliteDossierArg.bDossierCivilitePersPhysAvantNomComplet
                    && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTablesMissionArg.strDoqDossier.viDoqEstPersonnePhysiqueDossier)
                    && ClassesDAO.CopyLibrary.szNullVide(strTablesMissionArg.strDoqDossier.vszDoqCiviliteRoleDossier) != ""
                    && ClassesDAO.CopyLibrary.szNullVide(strTablesMissionArg.strDosDossier.vszDosRaisonSociale) != "")
            {
                szRenvRaisonSocialeDossierWithStruTablesMissionRet = ClassesDAO.CopyLibrary.szNullVide(strTablesMissionArg.strDoqDossier.vszDoqCiviliteRoleDossier) + Strings.Space(1)
                        + ClassesDAO.CopyLibrary.szNullVide(strTablesMissionArg.strDosDossier.vszDosRaisonSociale);
            }
            else
            {
                szRenvRaisonSocialeDossierWithStruTablesMissionRet = ClassesDAO.Library.szRenvChaineWith3Chaines(
                        ClassesDAO.CopyLibrary.szNullVide(strTablesMissionArg.strDosDossier.vszDosRaisonSociale),
                        ClassesDAO.CopyLibrary.szNullVide(strTablesMissionArg.strDosDossier.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strTablesMissionArg.strDosDossier.vszDosCodeDossier));
            }

            return Strings.Left(Strings.Trim(szRenvRaisonSocialeDossierWithStruTablesMissionRet), 100);
        }

        /// <summary>
        /// Loads the Entite set of dossier structures for one record number. The Dossiers row is
        /// fetched first. Its vlDosNoEnreg, as left by that lookup, is then copied as the foreign
        /// key into the Suppl, Quatre, Autre, Ter and ZonesLibres structures before each of them is
        /// fetched in turn. The boolean each lookup returns is discarded, so a missing row does not
        /// stop the sequence.
        /// </summary>
        public void RechEnregInTablesForEntiteWithStruTableMissions(StruArg strArgArg, ref StruTablesMission strTablesMissionArg, int? vlNoEnregDosArg)
        {
            // Sets the key before the lookup, which reads it to find the row.
            strTablesMissionArg.strDosEntite.vlDosNoEnreg = vlNoEnregDosArg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strArgArg, strTablesMissionArg.strDosEntite);
            // Copies the key from the Dos structure after its lookup rather than reusing the
            // argument, so every child lookup uses the value the Dossiers lookup left.
            strTablesMissionArg.strDopEntite.vlDopNoEnregDos = strTablesMissionArg.strDosEntite.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithNoEnregDos(strArgArg, strTablesMissionArg.strDopEntite);
            strTablesMissionArg.strDoqEntite.vlDoqNoEnregDos = strTablesMissionArg.strDosEntite.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithNoEnregDos(strArgArg, strTablesMissionArg.strDoqEntite);
            strTablesMissionArg.strDodEntite.vlDodNoEnregDos = strTablesMissionArg.strDosEntite.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithNoEnregDos(strArgArg, strTablesMissionArg.strDodEntite);
            strTablesMissionArg.strDotEntite.vlDotNoEnregDos = strTablesMissionArg.strDosEntite.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierTerWithNoEnregDos(strArgArg, strTablesMissionArg.strDotEntite);
            strTablesMissionArg.strDozEntite.vlDozNoEnregDos = strTablesMissionArg.strDosEntite.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierZonesLibresWithNoEnregDos(strArgArg, strTablesMissionArg.strDozEntite);
        }

        /// <summary>
        /// Same sequence as the Entite loader but fills the Dossier members of the structure. The
        /// two loaders keep separate copies, so loading one set never overwrites the other.
        /// </summary>
        public void RechEnregInTablesForDossierWithStruTableMissions(StruArg strArgArg, ref StruTablesMission strTablesMissionArg, int? vlNoEnregDosArg)
        {
            strTablesMissionArg.strDosDossier.vlDosNoEnreg = vlNoEnregDosArg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strArgArg, strTablesMissionArg.strDosDossier);
            // Each child key is taken from strDosDossier after the Dossiers lookup, which is why
            // the Dossiers lookup must stay first.
            strTablesMissionArg.strDopDossier.vlDopNoEnregDos = strTablesMissionArg.strDosDossier.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithNoEnregDos(strArgArg, strTablesMissionArg.strDopDossier);
            strTablesMissionArg.strDoqDossier.vlDoqNoEnregDos = strTablesMissionArg.strDosDossier.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithNoEnregDos(strArgArg, strTablesMissionArg.strDoqDossier);
            strTablesMissionArg.strDodDossier.vlDodNoEnregDos = strTablesMissionArg.strDosDossier.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithNoEnregDos(strArgArg, strTablesMissionArg.strDodDossier);
            strTablesMissionArg.strDotDossier.vlDotNoEnregDos = strTablesMissionArg.strDosDossier.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierTerWithNoEnregDos(strArgArg, strTablesMissionArg.strDotDossier);
            strTablesMissionArg.strDozDossier.vlDozNoEnregDos = strTablesMissionArg.strDosDossier.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierZonesLibresWithNoEnregDos(strArgArg, strTablesMissionArg.strDozDossier);
        }

        /// <summary>
        /// Looks up the selected billing group among the logical-to-physical entries loaded from
        /// the ini file. The selected name is wrapped by szEntourerChaineWithGuillemets and both
        /// sides are upper-cased, so the match ignores case. The loop runs over every entry without
        /// stopping on a match, so if two entries match, the paths of the last one are kept. It
        /// returns true when at least one entry matched; with no entries or no match it returns
        /// false and leaves the three path fields unchanged.
        /// </summary>
        private bool bRechGroupeDossierInCoalaIni(ref StruDossiersCoala strDossiersCoalaArg)
        {
            int i = 0;
            bool bSortir = false;
            bool bRechGroupeDossierInCoalaIniRet = false;

            i = 0;
            bSortir = false;
            while (!bSortir)
            {
                // Exits only once i reaches lNbrePhysiques, so indexes 0 through lNbrePhysiques -
                // 1 are visited.
                if (i < strDossiersCoalaArg.strPathEntGrp.lNbrePhysiques)
                {
                    if (Strings.UCase(ClassesDAO.Library.szEntourerChaineWithGuillemets(strDossiersCoalaArg.szGroupeFacturationSel)) == Strings.UCase(strDossiersCoalaArg.strPathEntGrp.strLogPhysIniEntGrp[i].szNomLogiqueWithGuillemets))
                    {
                        // Copies the full physical path, the remaining path and the physical root
                        // of the matched entry. Only the full path is used later by this class.
                        strDossiersCoalaArg.szPathCompletGroupeDossier = strDossiersCoalaArg.strPathEntGrp.strLogPhysIniEntGrp[i].szNomPhysique;
                        strDossiersCoalaArg.szPathRestantGroupeDossier = strDossiersCoalaArg.strPathEntGrp.strLogPhysIniEntGrp[i].szPathRestant;
                        strDossiersCoalaArg.szPathRacineGroupeDossier = strDossiersCoalaArg.strPathEntGrp.strLogPhysIniEntGrp[i].szRacinePhysique;
                        bRechGroupeDossierInCoalaIniRet = true;
                    }
                }
                else
                {
                    bSortir = true;
                }
                i = i + 1;
            }

            return bRechGroupeDossierInCoalaIniRet;
        }

        /// <summary>
        /// Writes one Error-level line to the local errors log. It records the dossier code and the
        /// new archive value as text from szRenvUpperTrueFalseWithBoolean, giving a trace of each
        /// archive-flag change made by this class.
        /// </summary>
        public void AjouterInfoDossierArchDesarchInErreursLog(ref StruArg strArgArg, string szCodeDossierArg, bool bDossierArchiveArg)
        {
            string szMessErreurs = "Nouvelle valeur de dosArchive : " + ClassesDAO.Library.szRenvUpperTrueFalseWithBoolean(bDossierArchiveArg);

            ClassesDAO.CopyLibraries.logErreur("Code dossier archive / desarchive : " + szCodeDossierArg, szMessErreurs, null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);
        }

        /// <summary>
        /// Archives or unarchives every dossier whose code equals the name of a direct subdirectory
        /// of the selected group's directory. The direction comes from the form's archive flag.
        /// Requires the SQL base opened by the caller and szPathCompletGroupeDossier set by
        /// bRechGroupeDossierInCoalaIni.
        /// </summary>
        private void ArchDesarchParcourirDossiersOfOneGroupe(ref StruDossiersCoala strDossiersCoalaArg)
        {
            string szRqSql = "";
            string szMessErreurs = "";

            try
            {
                // Reset first so the summary counts only this run, including the zero shown when
                // the directory is empty.
                strDossiersCoalaArg.lNbreDossiersArchDesarch = 0;

                // A missing group directory stops the job after a message, before any update is
                // sent.
                if (!System.IO.Directory.Exists(strDossiersCoalaArg.szPathCompletGroupeDossier))
                {
                    szMessErreurs = "Erreur : le répertoire " + ClassesDAO.CopyLibrary.szNullVide(strDossiersCoalaArg.szPathCompletGroupeDossier) + "\r\n";
                    szMessErreurs = szMessErreurs + "du groupe de dossier sélectionné n'existe pas.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessErreurs, "Sage Gestion Cabinet Experts");
                }
                else
                {
                    System.IO.DirectoryInfo objDirInf = new System.IO.DirectoryInfo(strDossiersCoalaArg.szPathCompletGroupeDossier);
                    // GetDirectories lists only the first level, so nested subdirectories are not
                    // treated as dossiers.
                    System.IO.DirectoryInfo[] arrDirInf = objDirInf.GetDirectories();
                    foreach (System.IO.DirectoryInfo dirInf in arrDirInf)
                    {
                        // Counts subdirectories, not updated rows. A subdirectory whose name
                        // matches no dossier code is still counted in the summary.
                        strDossiersCoalaArg.lNbreDossiersArchDesarch = strDossiersCoalaArg.lNbreDossiersArchDesarch + 1;
                        szRqSql = "Update Dossiers Set dosArchive = ";
                        // The same flag drives every update in the loop, so one run moves all
                        // dossiers of the group in a single direction.
                        szRqSql = szRqSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strDossiersCoalaArg.strFiltrePrcp01.strFiltreDossiers.bArchiverDossiersGroupeDossierFrm), false);
                        // The directory name is passed through szRenvChaineSQL to form the SQL
                        // string literal compared with dosCodeDossier.
                        szRqSql = szRqSql + " Where dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(dirInf.Name, false);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strDossiersCoalaArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        // Logs each dossier right after its update, so the log follows the order
                        // of the directory listing.
                        this.AjouterInfoDossierArchDesarchInErreursLog(ref strDossiersCoalaArg.strArg, dirInf.Name, strDossiersCoalaArg.strFiltrePrcp01.strFiltreDossiers.bArchiverDossiersGroupeDossierFrm);
                    }
                    // With three subdirectories and archiving on, the summary reads "3 dossiers
                    // ont été archivés dans la base SQL."
                    szMessErreurs = System.Convert.ToString(strDossiersCoalaArg.lNbreDossiersArchDesarch) + " dossiers ont été ";
                    if (!strDossiersCoalaArg.strFiltrePrcp01.strFiltreDossiers.bArchiverDossiersGroupeDossierFrm)
                    {
                        szMessErreurs = szMessErreurs + "désarchivés";
                    }
                    else
                    {
                        szMessErreurs = szMessErreurs + "archivés";
                    }
                    szMessErreurs = szMessErreurs + " dans la base SQL.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessErreurs, "Sage Gestion Cabinet Experts");
                }
            }
            catch (Exception lExcept)
            {
                // Any exception ends the loop with a dialog. Updates already sent stay in the
                // base, and no summary is shown.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(lExcept, "ArchDesarchParcourirDossiersOfOneGroupe", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Interactive entry point for archiving one group. It opens the SQL base, loads the group
        /// list from the ini file, lets the user pick a group, resolves that group's directory,
        /// asks for confirmation, and only then runs the update loop. The base is closed at the end
        /// whichever branch was taken, unless an exception escapes first.
        /// </summary>
        public void LancerArchiverDesarchiverDossiersOneGroupeDossiers(StruArg strArgArg)
        {
            StruDossiersCoala strDossiersCoalaLoc = new StruDossiersCoala(ArgumentsDAO, ClassesDAO);
            string szMessErreurs = "";
            FrmChoixGroupeDossier01 frmChoixGroupeDossierLoc;

            // Initialize must run before RensStruFiltrePrcp01, so the filter values taken from the
            // caller's arguments are not cleared afterwards.
            strDossiersCoalaLoc.Initialize();
            strDossiersCoalaLoc.RensStruFiltrePrcp01(strArgArg);

            // Opens the connection stored in strArg. Every SQL update in
            // ArchDesarchParcourirDossiersOfOneGroupe goes through it.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDossiersCoalaLoc.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Fills strPathEntGrp, the list that bRechGroupeDossierInCoalaIni searches. If loading
            // fails, no group can be chosen and the method only reports the error.
            if (!ClassesDAO.CoalaIni02.bRechListeGroupesDossiersInCoalaIni(ref strDossiersCoalaLoc.strArg, ref strDossiersCoalaLoc.strPathEntGrp))
            {
                szMessErreurs = "Erreur : il n'est pas possible de rechercher les groupes de dossier\r\n";
                szMessErreurs = szMessErreurs + "dans le fichier " + ClassesDAO.CoalaIni.szPathFileNameCoalaIniCoalaClient();
                ClassesDAO.CopyLibrary.DialogMess(true, szMessErreurs, "Sage Gestion Cabinet Experts");
            }
            else
            {
                frmChoixGroupeDossierLoc = new FrmChoixGroupeDossier01(ArgumentsDAO, ClassesDAO);
                // System users and development sessions get the chooser with inactive dossiers
                // included; everyone else gets it without them.
                if (ClassesDAO.CoalaIni02.bUtilisateurSystemeOrEnDev(strDossiersCoalaLoc.strArg))
                {
                    frmChoixGroupeDossierLoc.gbWithoutDossiersInactifs = false;
                }
                else
                {
                    frmChoixGroupeDossierLoc.gbWithoutDossiersInactifs = true;
                }
                frmChoixGroupeDossierLoc.ShowDialog();
                // Stores the choice before testing it, because bRechGroupeDossierInCoalaIni reads
                // szGroupeFacturationSel from the struct.
                strDossiersCoalaLoc.szGroupeFacturationSel = frmChoixGroupeDossierLoc.gvszGroupeFacturation;

                // An empty or null choice ends the job silently, without any message.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frmChoixGroupeDossierLoc.gvszGroupeFacturation)) > 0)
                {
                    if (!bRechGroupeDossierInCoalaIni(ref strDossiersCoalaLoc))
                    {
                        szMessErreurs = "Erreur : le groupe de dossier sélectionné n'est pas\r\n";
                        szMessErreurs = szMessErreurs + "défini dans le fichier " + ClassesDAO.CoalaIni.szPathFileNameCoalaIniCoalaClient();
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessErreurs, "Sage Gestion Cabinet Experts");
                    }
                    else
                    {
                        szMessErreurs = "Voulez-vous ";
                        if (!strDossiersCoalaLoc.strFiltrePrcp01.strFiltreDossiers.bArchiverDossiersGroupeDossierFrm)
                        {
                            szMessErreurs = szMessErreurs + "désarchiver";
                        }
                        else
                        {
                            szMessErreurs = szMessErreurs + "archiver";
                        }
                        szMessErreurs = szMessErreurs + " les dossiers\r\n";
                        szMessErreurs = szMessErreurs + "du groupe de dossier '" + frmChoixGroupeDossierLoc.gvszGroupeFacturation + "' ?\r\n";
                        szMessErreurs = szMessErreurs + "Répertoire : " + ClassesDAO.CopyLibrary.szNullVide(strDossiersCoalaLoc.szPathCompletGroupeDossier);
                        // The No button is the default, so pressing Enter on the dialog declines
                        // and nothing is changed.
                        if (ClassesDAO.Library.bDialogMess(true, szMessErreurs, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                        {
                            ArchDesarchParcourirDossiersOfOneGroupe(ref strDossiersCoalaLoc);
                        }
                    }
                }
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDossiersCoalaLoc.strArg.strTbaSql);
        }

        /// <summary>
        /// Handles the current row of rcdDossiers after szPathRechDoss has been set for it. A
        /// dossier counts as missing when its resolved path is empty or its directory does not
        /// exist. In message mode a missing dossier produces an error record and can be archived.
        /// Otherwise it is appended to the temporary tdo recordset. Dossiers that exist are left
        /// alone in both modes.
        /// </summary>
        private void TraiterOneDossierInexistantCommeDP(ref StruDossiersCoala strDossiersCoalaArg)
        {
            string szRqSql = "";
            string szMessErreurs = "";
            string szCodeDossierLoc = "";
            bool bDossierInexistantLoc = false;

            // An empty path marks the dossier as missing but does not increase
            // lNbreDossiersInexistantDP, so such dossiers are logged yet left out of the final
            // count.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strDossiersCoalaArg.szPathRechDoss)) == 0)
            {
                if (strDossiersCoalaArg.bRechDossiersWithMessErreur)
                {
                    // Assigned rather than appended, so each missing dossier starts a fresh
                    // message and text from the previous row does not carry over.
                    strDossiersCoalaArg.szFinMess = "Impossible de définir le chemin physique du dossier.";
                }
                bDossierInexistantLoc = true;
            }
            else
            {
                if (!System.IO.Directory.Exists(strDossiersCoalaArg.szPathRechDoss))
                {
                    strDossiersCoalaArg.lNbreDossiersInexistantDP = strDossiersCoalaArg.lNbreDossiersInexistantDP + 1;
                    bDossierInexistantLoc = true;
                    if (strDossiersCoalaArg.bRechDossiersWithMessErreur)
                    {
                        strDossiersCoalaArg.szFinMess = "Il n'est plus présent comme DP dans Sage Production Experts" + " : répertoire inexistant.";
                    }
                }
            }

            if (bDossierInexistantLoc)
            {
                // Read once and reused for the archive update, the log line and the message, so
                // all three refer to the same code.
                szCodeDossierLoc = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDossiersCoalaArg.rcdDossiers, "dosCodeDossier");
                if (strDossiersCoalaArg.bRechDossiersWithMessErreur)
                {
                    strDossiersCoalaArg.szFinMess = strDossiersCoalaArg.szFinMess + " Groupe de dossier : ";
                    strDossiersCoalaArg.szFinMess = strDossiersCoalaArg.szFinMess + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDossiersCoalaArg.rcdDossiers, "dosGroupeDossier")) + "\r\n";
                    strDossiersCoalaArg.szFinMess = strDossiersCoalaArg.szFinMess + strDossiersCoalaArg.szPathRechDoss;
                    // Adds the logical and physical directory fields after the resolved path,
                    // separated by szSepMess, which ParcourirDossiersInexistantsCommeDP sets to "
                    // / ".
                    strDossiersCoalaArg.szFinMess = strDossiersCoalaArg.szFinMess + strDossiersCoalaArg.szSepMess + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDossiersCoalaArg.rcdDossiers, "dosRepertoireLogiqueDossier"));
                    strDossiersCoalaArg.szFinMess = strDossiersCoalaArg.szFinMess + strDossiersCoalaArg.szSepMess + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDossiersCoalaArg.rcdDossiers, "dosRepertoirePhysiqueDossier"));
                    // Archiving happens only in message mode, and only when
                    // bArchiverDossierInexistant is set; the tdo mode never changes the Dossiers
                    // table.
                    if (strDossiersCoalaArg.bArchiverDossierInexistant)
                    {
                        szRqSql = "Update Dossiers Set dosArchive = 1";
                        szRqSql = szRqSql + " Where dosCodeDossier = ";
                        szRqSql = szRqSql + ClassesDAO.Library.szRenvChaineSQL(szCodeDossierLoc, false);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strDossiersCoalaArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        strDossiersCoalaArg.szFinMess = strDossiersCoalaArg.szFinMess + "\r\nDossier archivé dans la base SQL.";
                        AjouterInfoDossierArchDesarchInErreursLog(ref strDossiersCoalaArg.strArg, szCodeDossierLoc, true);
                    }
                    szMessErreurs = "Dossier " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDossiersCoalaArg.rcdDossiers, "dosRaisonSociale"));
                    szMessErreurs = szMessErreurs + strDossiersCoalaArg.szSepMess;
                    szMessErreurs = szMessErreurs + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDossiersCoalaArg.rcdDossiers, "dosNomDossier"));
                    szMessErreurs = szMessErreurs + " (" + ClassesDAO.CopyLibrary.szNullVide(szCodeDossierLoc) + ")\r\n";
                    szMessErreurs = szMessErreurs + strDossiersCoalaArg.szFinMess;
                    // Written under the dossiers application code, the same code used to clear the
                    // error table beforehand and to build the report afterwards.
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strDossiersCoalaArg.strArg, strDossiersCoalaArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForDossiersFrm, szMessErreurs);
                }
                else
                {
                    // Incremented before the row is added. After the reset to 0 in
                    // LancerRechercherDossiersInexistantsCommeDP, tdoNoEnreg numbers run 1, 2, 3
                    // within a run.
                    strDossiersCoalaArg.lNoEnregTdo = strDossiersCoalaArg.lNoEnregTdo + 1;
                    // AddNew must come before the field assignments, and
                    // UpdateAfterAddNewRecordSetRcdDest must come after them for the new row to be
                    // saved.
                    ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDossiersCoalaArg.strRcdDestTdo, strDossiersCoalaArg.strArg);
                    // Tags the row with the current user id and the tdo application code;
                    // SupprTempDossiers clears rows by that application code before each run.
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDossiersCoalaArg.strRcdDestTdo.rcdDest, "tdoNoPoste", strDossiersCoalaArg.strArg.GetUserIdCoalaFrm());
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDossiersCoalaArg.strRcdDestTdo.rcdDest, "tdoCodeApplication", strDossiersCoalaArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDossiersCoalaArg.strRcdDestTdo.rcdDest, "tdoNoEnreg", strDossiersCoalaArg.lNoEnregTdo);
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDossiersCoalaArg.strRcdDestTdo.rcdDest, "tdoNoEnregDos", strDossiersCoalaArg.rcdDossiers, "dosNoEnreg");
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDossiersCoalaArg.strRcdDestTdo.rcdDest, "tdoCodeDossier", strDossiersCoalaArg.rcdDossiers, "dosCodeDossier");
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDossiersCoalaArg.strRcdDestTdo.rcdDest, "tdoGroupeDossier", strDossiersCoalaArg.rcdDossiers, "dosGroupeDossier");
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDossiersCoalaArg.strRcdDestTdo.rcdDest, "tdoLibelleDossier", strDossiersCoalaArg.rcdDossiers, "dosNomDossier");
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDossiersCoalaArg.strRcdDestTdo.rcdDest, "tdoRaisonSociale", strDossiersCoalaArg.rcdDossiers, "dosRaisonSociale");
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDossiersCoalaArg.strRcdDestTdo.rcdDest, "tdoSiret", strDossiersCoalaArg.rcdDossiers, "dosSiret");
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDossiersCoalaArg.strRcdDestTdo.rcdDest, "tdoNoCompte", strDossiersCoalaArg.rcdDossiers, "dosCompteClient");
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDossiersCoalaArg.strRcdDestTdo.rcdDest, "tdoTypeDossier", strDossiersCoalaArg.rcdDossiers, "dosType");
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDossiersCoalaArg.strRcdDestTdo.rcdDest, "tdoResponsableDossier", strDossiersCoalaArg.rcdDossiers, "dosResponsableDossier");
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDossiersCoalaArg.strRcdDestTdo.rcdDest, "tdoDosArchive", strDossiersCoalaArg.rcdDossiers, "dosArchive");
                    ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strDossiersCoalaArg.strRcdDestTdo, strDossiersCoalaArg.strArg);
                }
            }
        }

        /// <summary>
        /// Builds the query that selects dossiers to check. viGrpDosArchive is read through
        /// lNullZero: 1 keeps rows where IsNull(dosArchive, 0) equals 0, 2 keeps rows where it
        /// differs from 0. Any other value, including null read as 0, adds no Where clause, so all
        /// dossiers are checked. Rows are always ordered by dossier name and then code, which sets
        /// the order of the error messages and tdo rows.
        /// </summary>
        private string szRenvQryForDossiersInexistantsCommeDP(ref StruDossiersCoala strDossiersCoalaArg)
        {
            string szRenvQryForDossiersInexistantsCommeDPRet = "";
            string szQryChildrenLoc = "";

            szRenvQryForDossiersInexistantsCommeDPRet = "Select * From Dossiers";

            switch (ClassesDAO.CopyLibrary.lNullZero(strDossiersCoalaArg.viGrpDosArchive))
            {
                case 1:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryChildrenLoc);
                    szQryChildrenLoc = szQryChildrenLoc + "IsNull(dosArchive, 0)" + Strings.Space(1) + "=" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                    break;
                case 2:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryChildrenLoc);
                    szQryChildrenLoc = szQryChildrenLoc + "IsNull(dosArchive, 0)" + Strings.Space(1) + "<>" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                    break;
            }

            // Adds Where only when a filter was built, so the unfiltered query stays valid SQL.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szQryChildrenLoc)) != 0)
            {
                szRenvQryForDossiersInexistantsCommeDPRet = szRenvQryForDossiersInexistantsCommeDPRet + Strings.Space(1) + "Where" + Strings.Space(1) + szQryChildrenLoc;
            }

            szRenvQryForDossiersInexistantsCommeDPRet = szRenvQryForDossiersInexistantsCommeDPRet + Strings.Space(1) + "Order By dosNomDossier, dosCodeDossier";

            return szRenvQryForDossiersInexistantsCommeDPRet;
        }

        /// <summary>
        /// Runs the check over every selected dossier. For each row it resolves the logical
        /// directory to a physical path with the disks loaded from the ini file, then hands the row
        /// to TraiterOneDossierInexistantCommeDP. The recordset stays positioned on that row during
        /// the call, because the handler reads its fields from rcdDossiers.
        /// </summary>
        private void ParcourirDossiersInexistantsCommeDP(ref StruDossiersCoala strDossiersCoalaArg)
        {
            bool bSortirLoc = false;

            // Sets the separator used inside each error message. It is only needed in message
            // mode.
            if (strDossiersCoalaArg.bRechDossiersWithMessErreur)
            {
                strDossiersCoalaArg.szFinMess = "";
                strDossiersCoalaArg.szSepMess = Strings.Space(1) + "/" + Strings.Space(1);
            }

            string szRqSql = szRenvQryForDossiersInexistantsCommeDP(ref strDossiersCoalaArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDossiersCoalaArg.rcdDossiers, szRqSql, strDossiersCoalaArg.strArg);
            // Only a positive RecordCount enters the loop. The recordset is closed afterwards in
            // every case once it has been opened.
            if (strDossiersCoalaArg.rcdDossiers.RecordCount > 0)
            {
                bSortirLoc = false;
                while (!bSortirLoc)
                {
                    if (!strDossiersCoalaArg.rcdDossiers.EOF)
                    {
                        // Overwrites szPathRechDoss for each row, so the handler always sees the
                        // path of the current dossier.
                        strDossiersCoalaArg.szPathRechDoss = ClassesDAO.CoalaIni02.szNomPhysiqueMultiSiteWithStruRcPathEnts(ref strDossiersCoalaArg.strArg, ref strDossiersCoalaArg.strRcPathEnts, ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDossiersCoalaArg.rcdDossiers, "dosRepertoireLogiqueDossier"));
                        TraiterOneDossierInexistantCommeDP(ref strDossiersCoalaArg);
                        // MoveNext comes after the handler; moving first would make the handler
                        // read the next dossier's fields.
                        strDossiersCoalaArg.rcdDossiers.MoveNext();
                    }
                    else
                    {
                        bSortirLoc = true;
                    }
                }
            }
            strDossiersCoalaArg.rcdDossiers.Close();
        }

        /// <summary>
        /// Entry point for the check of dossiers missing from disk. The caller fills the struct,
        /// including bRechDossiersWithMessErreur, which selects the mode. Message mode clears the
        /// error table, reports each missing dossier, shows a count and then the error report. Tdo
        /// mode clears the temporary table, reopens the destination recordset, fills it and closes
        /// it. In both modes the SQL base is opened first and closed last.
        /// </summary>
        public void LancerRechercherDossiersInexistantsCommeDP(ref StruDossiersCoala strDossiersCoalaArg)
        {
            string szMessErreurs = "";

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDossiersCoalaArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Reset here so the count shown at the end covers only this run.
            strDossiersCoalaArg.lNbreDossiersInexistantDP = 0;
            if (strDossiersCoalaArg.bRechDossiersWithMessErreur)
            {
                ClassesDAO.SupprTablesTemp01.SupprTableErreur(strDossiersCoalaArg.strArg, strDossiersCoalaArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForDossiersFrm);
            }
            else
            {
                ClassesDAO.SupprTablesTemp01.SupprTempDossiers(strDossiersCoalaArg.strArg, strDossiersCoalaArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);
                // Reopened after the temporary rows are deleted, so new rows go into a freshly
                // opened destination recordset.
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDossiersCoalaArg.strRcdDestTdo, strDossiersCoalaArg.strArg);
                // Restarts tdoNoEnreg numbering at 1 for this run.
                strDossiersCoalaArg.lNoEnregTdo = 0;
            }

            // Needs the disk entries from the ini file, with at least one disk, because path
            // resolution depends on them. Otherwise no dossier is examined.
            if (ClassesDAO.CoalaIni02.bLoadDecryptEntryDisquesCoalaIni(strDossiersCoalaArg.strArg, ref strDossiersCoalaArg.strRcPathEnts) && strDossiersCoalaArg.strRcPathEnts.lNbreDisques > 0)
            {
                ParcourirDossiersInexistantsCommeDP(ref strDossiersCoalaArg);

                if (strDossiersCoalaArg.bRechDossiersWithMessErreur)
                {
                    // Dossiers without a resolvable path are logged but not counted, so this
                    // message can report that all dossiers exist while error lines were still
                    // written.
                    if (strDossiersCoalaArg.lNbreDossiersInexistantDP == 0)
                    {
                        szMessErreurs = "Tous les dossiers existent comme DP dans ";
                    }
                    else
                    {
                        szMessErreurs = System.Convert.ToString(strDossiersCoalaArg.lNbreDossiersInexistantDP);
                        szMessErreurs = szMessErreurs + " dossiers n'existent pas comme DP dans ";
                    }
                    szMessErreurs = szMessErreurs + "Sage Production Experts.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessErreurs, "Sage Gestion Cabinet Experts");
                }
            }
            else
            {
                if (strDossiersCoalaArg.bRechDossiersWithMessErreur)
                {
                    szMessErreurs = "Erreur : il n'est pas possible d'interprêter\r\n";
                    szMessErreurs = szMessErreurs + "le fichier " + ClassesDAO.CoalaIni.szPathFileNameCoalaIniCoalaClient();
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessErreurs, "Sage Gestion Cabinet Experts");
                }
            }
            // In message mode, transfers the collected errors to the journal and shows the report,
            // even when the ini file could not be read. In tdo mode it closes the destination
            // recordset opened earlier.
            if (strDossiersCoalaArg.bRechDossiersWithMessErreur)
            {
                var TempJournalLoc = new TempJournal01(ArgumentsDAO, ClassesDAO);
                TempJournalLoc.TransfertErrVersTjoAndAfficheReport(strDossiersCoalaArg.strArg, strDossiersCoalaArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForDossiersFrm, false, true);
            }
            else
            {
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDossiersCoalaArg.strRcdDestTdo, strDossiersCoalaArg.strArg);
            }

            // Closed last, after the report or recordset step, since both of those still use the
            // connection.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDossiersCoalaArg.strArg.strTbaSql);
        }
    }
}
