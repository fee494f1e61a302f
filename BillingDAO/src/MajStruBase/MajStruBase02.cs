/*
 * Runs two manual SQL Server synchronisations between the laptop's database and the server's
 * database, each started from a public entry method. Both entries first pass the same checks: no
 * base merge in progress, a local server configured, the GI base present, and a successful
 * structure update. Only then do they change the main window and execute stored procedures over
 * two connections, the plain ADO connection and the "Ter" connection. The outcome is read back
 * from a synchronisation flag and, on failure, from the first error row logged for this user and
 * application code, then shown in a message box. Each step opens and closes the connections it
 * uses, so the steps must run in the order shown.
 */
using System;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using ADODB;
using CalneLia.BillingCore.Database;

namespace BillingDAO.MajStruBase
{
    public class MajStruBase02
    {
        //Variables privées
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// ClassesDAO supplies every helper used here: ini reading, SQL literal formatting, the two
        /// ADO connections, record reading and the error dialog. ArgumentsDAO is used only to drive
        /// the main window.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        #region Constructeur
        /// <summary>
        /// Stores both dependencies as given; no method here checks them for null.
        /// </summary>
        public MajStruBase02( ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO )
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #endregion

        #region TestsCommunsForSynchronisation

        /// <summary>
        /// Reads key FUSIONBASESQL in section GI of the ini file in the local bin path. Only a
        /// trimmed value of exactly "1" means a merge is running. Any other value, including an
        /// empty or missing key, returns false and lets synchronisation go ahead.
        /// </summary>
        private bool bTesterFusionBaseSqlEnCours( ref StruMouli strMouliArg )
        {
            // Tester si la fusion de la base SQL est en cours
            string szPath = ClassesDAO.CoalaIni.szPathCoalaIniLocalBin();
            if( Strings.Trim( ClassesDAO.CoalaIni.szLitInit( "GI", "FUSIONBASESQL", "Coala.Ini", szPath ) ) == "1" )
            {
                return true;
            }
            //Sinon
            return false;
        }
        #endregion

        #region SynchronisationServeurVersPortable

        /// <summary>
        /// Returns the first error message logged by the synchronisation procedures for the current
        /// user id and the synchronisation application code. Rows are ordered by errNoEnreg, so the
        /// lowest record number wins. With bBasePortableArg false the query runs on the Ter
        /// connection, and with true on the main connection; the caller must already have that
        /// connection open. When there is no row or an exception occurs, the result is "", and
        /// callers turn that into their own "unknown error" text.
        /// </summary>
        private string szRenvErreurAfterSynchroOnPortableOrServeur( ref StruMouli strMouliArg, bool bBasePortableArg )
        {
            //Sql Server
            ADODB.RecordsetClass adoRcdTmp = new ADODB.RecordsetClass();
            string szReq = null, szLibErreur;
            try
            {
                szLibErreur = "";

                szReq = "SELECT errLibelle, errNoEnreg FROM Erreur WHERE errNoPoste = ";
                szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.GetUserIdCoalaFrm(), false );
                szReq += " And errCodeApplication = ";
                szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm, false );
                szReq += " Order by errNoEnreg";

                //ouvrir un rst
                if( !bBasePortableArg )
                {
                    ClassesDAO.LibraryBdd.OpenRecordSetADODBTer( adoRcdTmp, szReq, strMouliArg.strArg );
                }
                else
                {
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB( adoRcdTmp, szReq, strMouliArg.strArg );
                }

                // The count guard keeps MoveFirst from being called on an empty recordset.
                // szNullVide turns a null errLibelle into "".
                if( adoRcdTmp.RecordCount > 0 )
                {
                    adoRcdTmp.MoveFirst();
                    szLibErreur = ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( adoRcdTmp, "errLibelle" ) );
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO( adoRcdTmp );
            }
            catch( Exception Err )
            {
                szLibErreur = ""; 
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Err, "szRenvErreurAfterSynchroOnPortableOrServeur", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

            return szLibErreur;
        }

        /// <summary>
        /// Asks NumAutoUser01 whether the synchronisation flag for the application code is set, and
        /// returns its answer. The server side (false) passes a count of 3, and the portable side
        /// (true) passes 1. Any exception is reported and yields false, so callers handle it as a
        /// failed synchronisation.
        /// </summary>
        private bool bTesterSynchroReussieOnPortableOrServeur( ref StruMouli strMouliArg, bool bBasePortableArg )
        {
            //return true/false
            int iNbreFois;
            try
            {
                if( !bBasePortableArg )
                {
                    iNbreFois = 3;
                }
                else
                {
                    iNbreFois = 1;
                }

                NumAutoUser01 UctnumAuto01 = new NumAutoUser01( ArgumentsDAO, ClassesDAO );

                return UctnumAuto01.bGetFlagNauSynchroOK( ref strMouliArg.strArg, strMouliArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm, iNbreFois );
            }
            catch( Exception Err )
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Err, "bTesterSynchroReussieOnPortableOrServeur", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Reads the truncate flag as the maximum of vrsSynchroServeurVersPortableTruncate over the
        /// Version table, on the main connection opened here. A null maximum, for example from an
        /// empty table, goes through lNullZero as 0 before bRenvBooleanWithInteger converts it. The
        /// connection is closed again before returning, so callers must reopen it before running
        /// queries.
        /// </summary>
        private bool bTruncateTablesSynchroServeurVersPortable( ref StruMouli strMouliArg )
        {
            //return true/false
            ADODB.RecordsetClass adoRcdTmp = new ADODB.RecordsetClass();
            string szReq = string.Empty;

            try
            {
                bool bRetour = false;

                //Ouvrir la base Sql Server
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strMouliArg.strArg, 3, EnumBaseOpened.BaseGI , CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                szReq = "Select Max(vrsSynchroServeurVersPortableTruncate) As Nbre001 From Version";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB( adoRcdTmp, szReq, strMouliArg.strArg );
                if( adoRcdTmp.RecordCount > 0 )
                {
                    adoRcdTmp.MoveFirst();
                    bRetour = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger( ClassesDAO.CopyLibrary.lNullZero( ClassesDAO.LibraryBdd.vlNullValueDbADODB( adoRcdTmp, "Nbre001" ) ) );
                }
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO( adoRcdTmp );

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strMouliArg.strArg.strTbaSql );

                return bRetour;
            }
            catch( Exception Err )
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Err, "bTruncateTablesSynchroServeurVersPortable", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Order matters here. The flag read above closes the main connection, so both connections
        /// are reopened afterwards. The two procedures then run, the window is hidden, the result
        /// is checked through the main connection, and both connections stay open until the message
        /// box has been dismissed.
        /// </summary>
        private void SynchroBaseServeurVersPortable( ref StruMouli strMouliArg, ref string szTitreMsgBoxArg )
        {
            string szReq = null, szMsg, szRetpar;

            bool bSynchroOk = bTruncateTablesSynchroServeurVersPortable( ref strMouliArg );

            szMsg = "";

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strMouliArg.strArg, 3, EnumBaseOpened.BaseGI , CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADOTer( strMouliArg.strArg, 3, EnumBaseOpened.BaseGI , CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Runs on the main connection and receives the Ter side's server, login, base name and
            // decrypted password. It also gets two true flags and, last, the truncate flag read at
            // the start.
            szReq = "EXECUTE procEESynchroVersBaseDeconnectee ";
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.GetUserIdCoalaFrm() , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvrTer.vszServeurSvrFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvrTer.vszUserIdSvrFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvrTer.vszBaseSvrFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvrTer.StruPwd.GetPassWordDecrypte() , false);
            szReq += ClassesDAO.Library.szRenvNbreSQLInteger( ClassesDAO.Library.iRenvIntegerWithBoolean( true ) , false);
            szReq += ClassesDAO.Library.szRenvNbreSQLInteger( ClassesDAO.Library.iRenvIntegerWithBoolean( true ) , false);
            szReq += ClassesDAO.Library.szRenvNbreSQLInteger( ClassesDAO.Library.iRenvIntegerWithBoolean( bSynchroOk ), false );
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szReq, strMouliArg.strArg.strTbaSql , CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // The mirror call runs on the Ter connection and receives the main side's server,
            // login, base name and decrypted password. It also gets flags false, false, true,
            // true.
            szReq = "EXECUTE procEELancerSynchroJournalSynchro ";
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.GetUserIdCoalaFrm() , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordDecrypte() , false);
            szReq += ClassesDAO.Library.szRenvNbreSQLInteger( ClassesDAO.Library.iRenvIntegerWithBoolean( false ) , false);
            szReq += ClassesDAO.Library.szRenvNbreSQLInteger( ClassesDAO.Library.iRenvIntegerWithBoolean( false ) , false);
            szReq += ClassesDAO.Library.szRenvNbreSQLInteger( ClassesDAO.Library.iRenvIntegerWithBoolean( true ) , false);
            szReq += ClassesDAO.Library.szRenvNbreSQLInteger( ClassesDAO.Library.iRenvIntegerWithBoolean( true ), false );
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADOTer( szReq, strMouliArg.strArg.strTbaSql , CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //Clôturer mdb de synchronisation / Cours
            ArgumentsDAO.CacherFenFrmMain01();

            //Test sur le résultat de la synchro
            if( !bTesterSynchroReussieOnPortableOrServeur( ref strMouliArg, true ) )
            {
                // The first logged error, read through the main connection (true), replaces the
                // generic message when one exists. ".\r\nMerci de contacter votre administrateur."
                // is appended in both cases.
                szRetpar = szRenvErreurAfterSynchroOnPortableOrServeur( ref strMouliArg, true );
                if( szRetpar == "" )
                {
                    szMsg = "Une erreur inconnue est survenue pendant la synchronisation de la base SQL du portable.\r\n";
                }
                else
                {
                    szMsg = szRetpar;
                }
                szMsg += ".\r\nMerci de contacter votre administrateur.";
                Interaction.MsgBox( szMsg, MsgBoxStyle.OkOnly, szTitreMsgBoxArg );
            }
            else
            {
                // szMsg is still "" at this point, so only the success sentence is shown.
                szMsg += "Synchronisation de la base du portable effectuée avec succès.";
                Interaction.MsgBox( szMsg, MsgBoxStyle.OkOnly, szTitreMsgBoxArg );
            }

            // Both connections close only after the message box returns, since the error lookup
            // above needed the main connection.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strMouliArg.strArg.strTbaSql );
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADOTer( strMouliArg.strArg.strTbaSql );
        }

        /// <summary>
        /// Runs the checks in order and stops at the first one that fails, each with its own
        /// message under the caller's title. A null server name counts as empty through szNullVide.
        /// The costly structure update through MajStruBase01, with attach-db creation on and every
        /// other option off, runs only after the first three checks pass. Returns true only when
        /// all four pass.
        /// </summary>
        private bool bTestsCommunsForSynchronisation( ref StruMouli strMouliArg, ref string szTitreArg )
        {
            bool bRetour = true;

            if( bTesterFusionBaseSqlEnCours( ref strMouliArg ) )
            {
                Interaction.MsgBox( "La fusion de base SQL est en cours.\r\n" +
                    "Synchronisation de base impossible.", MsgBoxStyle.OkOnly, szTitreArg );
                bRetour = false;
            }
            else if( ClassesDAO.CopyLibrary.szNullVide( strMouliArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm ) == "" )
            {
                Interaction.MsgBox( "Sql Server n'est pas installé sur le portable.", MsgBoxStyle.OkOnly, szTitreArg );
                bRetour = false;
            }
            else if( !ClassesDAO.LibraryBdd.bTesterBaseGIExisteOnSqlServerADODB( strMouliArg.strArg ) )
            {
                Interaction.MsgBox( "Sql Server semble être installé sur le portable (" + ClassesDAO.CopyLibrary.szNullVide( strMouliArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm ) + ").\r\n"
                               + "La base Gestion cabinet (" + ClassesDAO.CopyLibrary.szNullVide( strMouliArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm ) + ") n'est pas créée.", MsgBoxStyle.OkOnly, szTitreArg );
                bRetour = false;
            }
            else if( !ClassesDAO.MajStruBase01.bLancerMajStructureBaseSqlServer( ref strMouliArg.strArg, ref strMouliArg.strArgs, "", EnumLockMongoToSql.No, EnumCreateBaseWithAttachDb.Yes, EnumCorrigerGuidProduction.No,
                                                         EnumChgtVersionFinLIBGestCab.No, EnumTruncateGiLogLdf.No, EnumUpdateCompatibilityLevel.No, EnumUpdateAutoClose.No, EnumInitializeHashVersion.No ) )
            {
                Interaction.MsgBox( "La structure de la base du portable n'est pas à jour.\r\n" +
                               "Synchronisation de base impossible.", MsgBoxStyle.OkOnly, szTitreArg );
                bRetour = false;
            }

            return bRetour;
        }

        /// <summary>
        /// Entry point for server-to-laptop synchronisation. The same title string is passed by ref
        /// to every message box. The main window's controls, title and counter text change only
        /// when the shared checks succeed, just before the synchronisation runs.
        /// </summary>
        public void LancerMajSynchroBaseServeurVersPortable( ref StruMouli strMouliArg )
        {
            string szTitreMsgBox = "Synchronisation base SQL";

            //Tests communs avec l'autre traitement de synchro
            if( bTestsCommunsForSynchronisation( ref strMouliArg, ref szTitreMsgBox ) )
            {
                ArgumentsDAO.CacherControlesFrmMain01();
                ArgumentsDAO.SetTitleInFrmMain01( "Synchronisation base serveur vers portable" );
                ArgumentsDAO.AffCompteurInFrmMain01( "Synchronisation en cours..." );

                SynchroBaseServeurVersPortable( ref strMouliArg, ref szTitreMsgBox );
            }
        }
        #endregion

        #region SynchronisationPortableVersServeur

        /// <summary>
        /// Opens the Ter connection and runs procEESynchroTesterAccesbaseDistante with the user id,
        /// the application code, four null values and the main side's login details. It then reads
        /// the synchronisation flag with the server count of 3. If the flag is not set, it shows
        /// the "no access" message and returns false. The Ter connection is closed in both cases,
        /// and the main window is hidden before the check.
        /// </summary>
        private bool bTesterAccesBaseDistante( ref StruMouli strMouliArg, ref string szTitreMsgBoxArg )
        {
            //return true/false
            bool bRetour = true;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADOTer( strMouliArg.strArg, 3, EnumBaseOpened.BaseGI , CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            string szReq = "EXECUTE procEESynchroTesterAccesbaseDistante ";
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.GetUserIdCoalaFrm() , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( null , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( null , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( null , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( null , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordDecrypte(), false );
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADOTer( szReq, strMouliArg.strArg.strTbaSql , CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //Cours
            ArgumentsDAO.CacherFenFrmMain01();

            if( !bTesterSynchroReussieOnPortableOrServeur( ref strMouliArg, false ) )
            {
                Interaction.MsgBox( "La base SQL du serveur ne peut avoir accès à la base SQL du portable.\r\n" +
                               "Merci de contacter votre administrateur.", MsgBoxStyle.OkOnly, szTitreMsgBoxArg );
                bRetour = false;
            }
            
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADOTer( strMouliArg.strArg.strTbaSql );

            return bRetour;
        }

        /// <summary>
        /// Calls the truncate-flag read first, which leaves the main connection closed. It then
        /// opens only the Ter connection and runs procEESynchroPartiellePortableVersServeur there
        /// with the main side's server, login, base name and decrypted password. The outcome check
        /// and the error lookup both go through the Ter connection (false), which stays open until
        /// the message has been shown.
        /// </summary>
        private void SynchroBasePortableVersServeur( ref StruMouli strMouliArg, ref string szTitreMsgBoxArg )
        {
            string szReq = null, szMsg, szRetpar;

            //Base du serveur
            bTruncateTablesSynchroServeurVersPortable( ref strMouliArg );
            szMsg = "";

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADOTer( strMouliArg.strArg, 3, EnumBaseOpened.BaseGI , CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            //Mettre à jour la base distante // Portable
            szReq = "EXECUTE procEESynchroPartiellePortableVersServeur ";
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.GetUserIdCoalaFrm() , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm , false);
            szReq += ClassesDAO.Library.szRenvChaineSQL( strMouliArg.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordDecrypte(), false );

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADOTer( szReq, strMouliArg.strArg.strTbaSql , CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //Clôturer mdb de synchronisation / Cours
            ArgumentsDAO.CacherFenFrmMain01();

            //Test sur le résultat de la synchro
            if( !bTesterSynchroReussieOnPortableOrServeur( ref strMouliArg, false ) )
            {
                // A logged error replaces the generic text. "Merci de contacter votre
                // administrateur." is then appended directly after it.
                szRetpar = szRenvErreurAfterSynchroOnPortableOrServeur( ref strMouliArg, false );
                if( szRetpar == "" )
                {
                    szMsg = "Une erreur inconnue est survenue pendant la mise à jour de la base SQL du serveur.\r\n";
                }
                else
                {
                    szMsg = szRetpar;
                }
                szMsg += "Merci de contacter votre administrateur.";
                Interaction.MsgBox( szMsg, MsgBoxStyle.OkOnly, szTitreMsgBoxArg );
            }
            else
            {
                // szMsg is still "" here, so the success sentence is the whole message.
                szMsg += "Mise à jour de la base du serveur effectuée avec succès.";
                Interaction.MsgBox( szMsg, MsgBoxStyle.OkOnly, szTitreMsgBoxArg );
            }

            // Only Ter needs closing here; the main connection was already closed by the
            // truncate-flag read.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADOTer( strMouliArg.strArg.strTbaSql );
        }

        /// <summary>
        /// Entry point for laptop-to-server synchronisation. It needs both the shared checks and
        /// the remote-access test to pass. The access test runs a procedure and shows its own
        /// message, so the window title and counter are set only when synchronisation will actually
        /// run.
        /// </summary>
        public void LancerMajSynchroBasePortableVersServeur( ref StruMouli strMouliArg )
        {
            string szTitreMsgBox = "Synchronisation base SQL";

            //Tests communs avec l'autre traitement de synchro
            if( bTestsCommunsForSynchronisation( ref strMouliArg, ref szTitreMsgBox ) )
            {
                //Test que la base distante est accessible
                if( bTesterAccesBaseDistante( ref strMouliArg, ref szTitreMsgBox ) )
                {
                    ArgumentsDAO.CacherControlesFrmMain01();
                    ArgumentsDAO.SetTitleInFrmMain01( "Synchronisation base portable vers serveur" );
                    ArgumentsDAO.AffCompteurInFrmMain01( "Synchronisation en cours..." );

                    SynchroBasePortableVersServeur( ref strMouliArg, ref szTitreMsgBox );
                }
            }
        }
        #endregion
    }
}
