/*
 * Three SQL Server maintenance helpers. One points the configured login's default database at
 * master, choosing the statement syntax from the engine version. One writes a full backup of the
 * GI base to a file in the folder of its data file. One records a true result in the result-test
 * file and then closes the main connection. The first two open the main ADO connection on master
 * for their statement and close it afterwards. All three report exceptions through the shared
 * error dialog and log instead of letting them propagate.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using System;

namespace BillingDAO.MajStruBase
{
    public class MajStruBase03
    {
        //Variables privées
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        #region Constructeur
        public MajStruBase03( ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO )
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #endregion

        /// <summary>
        /// Does nothing when the database is already open with a trusted connection. Otherwise it
        /// stores the engine's major.minor version, as an integer, into the caller's struct, which
        /// is passed by ref so the caller keeps it. It then runs the statement on master. Example:
        /// version 10.0 gives 10, below 11, so the sp_defaultdb call is built with the login as a
        /// quoted literal. Version 11.0 gives 11, so ALTER LOGIN is used with the login name
        /// inserted unquoted. On error the dialog shows the query text built so far.
        /// </summary>
        public void SetDefaultDbUserSaToMaster( ref StruCreateDatabase strCreateDatabaseArg )
        {
            string szReq = string.Empty;

            try
            {
                //ouvrir la base
                if( !ClassesDAO.LibraryBdd.IsDataBaseOpenedInTrustedConnection( strCreateDatabaseArg.strArg, strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr ) )
                {
                    //Version 10.0 de Sql Server = SqlServer2008 / Version 11.0 = SqlServer2012
                    strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer = ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.LibraryBdd.lfRechNoVersionMajorMinorMoteurBaseSqlServer( ref strCreateDatabaseArg.strArg ) );

                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strCreateDatabaseArg.strArg, 2, EnumBaseOpened.BaseMaster , CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                    //Si c'est un version Sql Server antérieure à 2012 
                    if( strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer < 11 )
                    {
                        szReq = "EXECUTE sp_defaultdb ";
                        szReq += ClassesDAO.Library.szRenvChaineSQL( strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm , false);
                        szReq += ClassesDAO.Library.szRenvChaineSQL( "master", false );
                    }
                    else
                    {
                        szReq = "ALTER LOGIN ";
                        szReq += ClassesDAO.CopyLibrary.szNullVide( strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm );
                        szReq += " WITH DEFAULT_DATABASE = ";
                        szReq += ClassesDAO.CopyLibrary.szNullVide( "master" );
                    }

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szReq, strCreateDatabaseArg.strArg.strTbaSql , CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strCreateDatabaseArg.strArg.strTbaSql );
                }
            }
            catch( Exception Err )
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Err, "bSetDefaultDbUserSaToMaster", szReq, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Builds the target path on the server side from the folder of the GI data file, adds a
        /// trailing backslash when needed, and appends szFileNameArg. For example, a data file in
        /// C:\Data with name x.bak gives C:\Data\x.bak. It then deletes any existing file at that
        /// path and runs BACKUP DATABASE WITH INIT from master. Returns true unless an exception
        /// occurs; in that case the error is reported and it returns false.
        /// </summary>
        public bool bSauvegarderSqlServerDatabaseBaseGI( StruArg strArgArg, string szFileNameArg )
        {
            //return true/false

            try
            {
                bool bRetour = true;

                //récupérer le chemin des database de la base Sql
                string szPathSvr = ClassesDAO.CopyLibrary.szRajouteAntiBarre( ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName( ClassesDAO.LibraryBdd.szRechPathFileNameBaseSqlGI( strArgArg ) ) );
                szPathSvr += szFileNameArg;
                ClassesDAO.CopyLibraries.DetruireFichier( szPathSvr );

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strArgArg, 2, EnumBaseOpened.BaseMaster , CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                string szReq = "BACKUP Database ";
                szReq += ClassesDAO.CopyLibrary.szNullVide( strArgArg.strTbaSql.strSqlSvr.vszBaseSvrFrm );
                szReq += " TO DISK=" + ClassesDAO.Library.szRenvChaineSQL( szPathSvr, false );
                szReq += " WITH INIT";

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szReq, strArgArg.strTbaSql , CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strArgArg.strTbaSql );

                return bRetour;
            }
            catch( Exception Err )
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Err, "bSauvegarderSqlServerDatabaseBaseGI", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Writes the result true into the result-test file and returns it. If that write throws,
        /// it reports the error and returns false. The finally block closes the main connection on
        /// both paths, so callers always get it back closed.
        /// </summary>
        public bool bLancerMajStructureBaseSql( ref StruMouli strMouliArg )
        {
            //return true/false

            bool bRetour = true;

            try
            {
                ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest( strMouliArg.strArg, bRetour );

                return bRetour;
            }
            catch( Exception Err )
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Err, "bLancerMajStructureBaseSql", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return bRetour;
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strMouliArg.strArg.strTbaSql );
            }
        }
    }
}
