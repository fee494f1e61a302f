/*
 * Brings a collaborator's local Access time database (GiTempsMdb) up to date from the SQL Server
 * billing databases. bCopierDatasToMdbFromSqlServer is the main sequence: it applies mission
 * changes, opens the Mdb through DAO and the server through ADO, and copies that collaborator's
 * Production lines and deletion ProdModif lines into local dynaset recordsets. It then sets the
 * development fields and copies the Collaborateurs table. The open and close helpers guard each
 * connection with a flag kept on the shared StruTravBdd or StruOpenGiTempsMdbDAO, so a close can
 * follow an open more than once without harm. RenvoyerTempsNonEnvoyesStruTravBdd separately
 * resends time files whose receipt was never acknowledged.
 */
using Microsoft.VisualBasic;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using CalneLia.BillingCore.Database;
using static BillingDAO.LibrariesBdd.LibraryBdd;

namespace BillingDAO.Temps
{
    /// <summary>
    /// Holds one flag of its own, bCopieProductionOK; every other piece of working state lives on
    /// the StruTravBdd passed to each call. Because that flag is set only by
    /// CopierTableProductionSqlServer and read by bCopierDatasToMdbFromSqlServer, one instance
    /// should not run two copies at the same time.
    /// </summary>
    public class RenameFieldMdb02
    {
        // *****************************************************************************************
        // Déclaration Argument pour transmettre à une autre procédure
        // *****************************************************************************************
        Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Every method reaches the database, XML and dialog helpers through this property
        /// (LibraryBdd, CopyLibrary, GenerXmlCmi01, RenameFieldMdb01 and others). The ArgumentsDAO
        /// property above is used only for main-form counter and display calls.
        /// </summary>
        Libraries.ClassesDAO ClassesDAO { get; set; }

        // Cleared when the copy of Production and ProdModif lines ends on an error
        private bool bCopieProductionOK = true;

        // *****************************************************************************************
        // Constructeur
        // *****************************************************************************************
        public RenameFieldMdb02(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            // Both references are stored as given, and each Stru object built later in this class
            // receives the same pair, so they must be set before any method runs.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }


        // *****************************************************************************************
        // Affichage compteur pour chgt version SqlSrvr --> GiTempsMdb
        // *****************************************************************************************
        private void AffCpteurForChgtVersionGiTempsMdb(LibrariesBdd.StruTravBdd strTravBddArg)
        {
            // *** Afficher le compteur
            strTravBddArg.lCpteur += 1;
            // Shows progress only when the count has moved more than lEcartCpteur past the last
            // shown value. With lCpteurBis at -1000 and a gap of 51, row 1 shows at once (1 >
            // -949), the next display is row 53 (53 > 1+51), then row 105, so a display comes once
            // every 52 rows.
            if (strTravBddArg.lCpteur > strTravBddArg.lCpteurBis + strTravBddArg.lEcartCpteur)
            {
                // Storing the shown count as the new base is what spaces out the next display;
                // without it the counter would refresh on every row.
                strTravBddArg.lCpteurBis = strTravBddArg.lCpteur;
                // The message is the loop's fixed prefix (set by the copy loop) followed by the
                // current row count.
                ArgumentsDAO.AffCompteurInFrmMain01(strTravBddArg.szMessCpteur + Convert.ToString(strTravBddArg.lCpteur));
            }
        }

        // ********************************************************************************
        // Appliquer les chgt de missions sur le nouveau GiTempsMdb
        // ********************************************************************************
        public void AppliquerChgtMissionOnNewGiTempsMdb(ConstantsTypes.StruArg strArgArg, string vszPathNameBddMdbSvrArg, string vszPathBaseCollaboSvrFrm)
        {
            // A fresh StruMouli is built for each call, so settings from an earlier run never
            // carry over; Initialize must come before strArg is replaced.
            ConstantsTypes.StruMouli strMouliArg = new ConstantsTypes.StruMouli(ArgumentsDAO, ClassesDAO);
            strMouliArg.Initialize();
            // Works on a clone so that setting bCollaboFrm below does not change the caller's
            // arguments.
            strMouliArg.strArg = strArgArg.Clone();
            // Marks the run as a collaborator run before reading the change-mission XML.
            strMouliArg.strArg.strArgTrait.bCollaboFrm = true;

            // Reads the change-mission XML into the Mdb named by vszPathNameBddMdbSvrArg, using
            // the collaborator base path. The post-processing below runs only when the read
            // reports true.
            if (ClassesDAO.RecupXmlCmi01.bLanceReadXmlCmi(strMouliArg.strArg, vszPathNameBddMdbSvrArg, vszPathBaseCollaboSvrFrm) == true)
            {
                BillingDAO.Temps.StruEnvoiVersCool strEnvoiVersCool = new BillingDAO.Temps.StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
                // Post-processing receives the caller's original arguments, not the clone with
                // bCollaboFrm set.
                strEnvoiVersCool.ApresTraitementChgtMission(strArgArg);
            }
        }

        // ********************************************************************************
        // Appliquer les chgt de missions sur le nouveau GiTempsMdb
        // ********************************************************************************
        public void AppliquerChgtMissionOnNewGiTempsMdbStruTravBdd(LibrariesBdd.StruTravBdd strTravBddArg)
        {
            // Same flow as AppliquerChgtMissionOnNewGiTempsMdb, with the paths and collaborator
            // code taken from the StruTravBdd and with errors caught here.
            ConstantsTypes.StruMouli strMouliArg = new ConstantsTypes.StruMouli(ArgumentsDAO, ClassesDAO);

            try
            {
                strMouliArg.Initialize();
                // Clones the working arguments so the flags set next stay local to this call.
                strMouliArg.strArg = strTravBddArg.strArg.Clone();
                strMouliArg.strArg.strArgTrait.bCollaboFrm = true;
                // Passes the collaborator code to the XML reader through the site-code field of
                // the cloned arguments.
                strMouliArg.strArg.strArgTrait.vszCodeCollaboSiteFrm = strTravBddArg.vszCodeCollabo;

                // The target Mdb is the collaborator's GiTempsMdb path held in
                // strOpenGiTempsMdbDAO, and the base folder is vszPathBaseCollabo.
                if (ClassesDAO.RecupXmlCmi01.bLanceReadXmlCmi(
                        strMouliArg.strArg, strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, strTravBddArg.vszPathBaseCollabo
                        ) == true)
                {
                    BillingDAO.Temps.StruEnvoiVersCool strEnvoiVersCool = new BillingDAO.Temps.StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
                    // As in the other overload, post-processing gets the uncloned strArg.
                    strEnvoiVersCool.ApresTraitementChgtMission(strTravBddArg.strArg);
                }
            }
            catch (Exception ex)
            {
                // Any failure in reading or post-processing is reported with
                // EnumEndPrgException.Yes, which asks the handler to end the program rather than
                // continue with a half-updated Mdb.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "AppliquerChgtMissionOnNewGiTempsMdbStruTravBddDAO", strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb
                    , EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No);
            }
        }


        // ****************************************************************************
        // Fermer la bdd  GiTempsMdbDAO
        // ****************************************************************************
        public void CloseBddGiTempsMdbStruTravBddDAO(LibrariesBdd.StruOpenGiTempsMdbDAO strOpenGiTempsMdbDAOArg)
        {
            // Closes only a database this flag says is open, so calling this twice, or on a base
            // that never opened, does nothing.
            try
            {
                // *** fermer la bdd  GiTempsMdbDAO
                if (strOpenGiTempsMdbDAOArg.bBddOpenGiTempsMdbDAO == true)
                {
                    // Closes the DAO Database object that OpenBddGiTempsMdbStruTravBddDAO stored
                    // in bddGiTempsMdb.
                    strOpenGiTempsMdbDAOArg.bddGiTempsMdb.Close();
                    // The flag is cleared only after Close returns; if Close throws, the flag
                    // stays true and the error is reported below.
                    strOpenGiTempsMdbDAOArg.bBddOpenGiTempsMdbDAO = false;
                }
            }
            catch (Exception ex)
            {
                // Close errors are shown with the handler's default options, and the caller goes
                // on as if the close had happened.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "CloseBddGiTempsMdbStruTravBddDAO", "");
            }
        }


        // ****************************************************************************
        // Fermer la bdd GiTempsMdb en ADO
        // ****************************************************************************
        public void CloseBddGiTempsMdbStruTravBddADO(LibrariesBdd.StruTravBdd strTravBddArg)
        {
            try
            {

                // *** Fermer la bdd  cnnMdbADO
                if (strTravBddArg.bBddOpenGiTempsMdbADO == true)
                {
                    strTravBddArg.cnnMdb.Close();
                    strTravBddArg.bBddOpenGiTempsMdbADO = false;
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "CloseBddGiTempsMdbStruTravBddADO", "");
            }
        }



        //*****************************************************************
        // Ouvrir la BaseGiTempsMdb version DAO
        // Ouvrir la Base GiTemps à partir de son Path en non exclusif
        //*****************************************************************
        public void OpenBddGiTempsMdbStruTravBddDAO(LibrariesBdd.StruOpenGiTempsMdbDAO strOpenGiTempsMdbDAOArg)
        {
            // Opens the DAO workspace on every call, even when the database is already open; only
            // the database open below is guarded.
            try
            {
                // ** Ouvrir le DAOWorkSpace
                strOpenGiTempsMdbDAOArg.OpenDAOWorkSpace();

                // Opening only when the flag is false lets several callers in a sequence call this
                // without reopening or leaking a second Database object.
                if (strOpenGiTempsMdbDAOArg.bBddOpenGiTempsMdbDAO == false)
                {
                    // ** Ouvrir  la bdd GiTps
                    strOpenGiTempsMdbDAOArg.bddGiTempsMdb = strOpenGiTempsMdbDAOArg.DAOWorkSpace.OpenDatabase(
                        strOpenGiTempsMdbDAOArg.szPathNameCollGiTempsMdb, false, false);
                    // Set only after OpenDatabase succeeds; on failure the flag stays false, and
                    // callers such as bCopierDatasToMdbFromSqlServer check it to skip work on the
                    // Mdb.
                    strOpenGiTempsMdbDAOArg.bBddOpenGiTempsMdbDAO = true;
                }
            }
            catch (Exception ex)
            {
                // An open failure is reported and swallowed, so callers must read
                // bBddOpenGiTempsMdbDAO rather than rely on an exception.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OpenBddGiTempsMdbStruTravBddDAO");
            }
        }


        //**************************************************************
        // Ouvrir la BaseGiTempsMdb version ADO
        // Ouvrir la Base GiTemps à partir de son Path en non exclusif
        //**************************************************************
        public void OpenBddGiTempsMdbStruTravBddADO(LibrariesBdd.StruTravBdd strTravBddArg)
        {
            try
            {

                // Guarded by its own ADO flag, which is separate from the DAO flag, so the same
                // Mdb file can be open at once through DAO and through cnnMdb.
                if (strTravBddArg.bBddOpenGiTempsMdbADO == false)
                {
                    // ** Ouvrir  la bdd GiTps
                    strTravBddArg.cnnMdb.Open(
                        "Provider=Microsoft.Jet.OLEDB.4.0;" +
                        "Data Source=" + strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb + ";");
                    // The Jet OLE DB 4.0 provider opens the path held in strOpenGiTempsMdbDAO, so
                    // the DAO and ADO paths always name the same file; the flag is set only once
                    // Open succeeds.
                    strTravBddArg.bBddOpenGiTempsMdbADO = true;
                }
            }
            catch (Exception ex)
            {
                // The file path is passed to the error dialog so the failing Mdb can be
                // identified.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "OpenBddGiTempsMdbStruTravBddADO", strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb);
            }
        }


        // ****************************************************************************
        // Rechercher No Enreg Max dans la table ChgtMission  DAO
        // ****************************************************************************
        private void RechNoEnregCmiMaxOnMdb(LibrariesBdd.StruTravBdd strTravBddArg)
        {
            try
            {
                // An aggregate query gives one row even on an empty ChgtMission table, where the
                // maximum is null.
                string szQryTemp = "Select Max(cmiNoEnreg) As maxNoEnreg From ChgtMission";
                var rcdTemp = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.OpenRecordset(szQryTemp, DAO.RecordsetTypeEnum.dbOpenDynaset);
                // Needs the DAO database to be open already; TesterAppliquerCmiOnMdbWithSqlSrvr
                // opens it just before calling this.
                if (rcdTemp.RecordCount > 0)
                {
                    // The maximum is read with vlNullValueDbDAO and passed through lNullZero
                    // before it is stored on the StruTravBdd, where the caller compares it with
                    // zero.
                    strTravBddArg.lNoEnregCmiMax = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbDAO(rcdTemp, "maxNoEnreg"));
                }
                else
                {
                    // Zero is the value that makes TesterAppliquerCmiOnMdbWithSqlSrvr go to the
                    // server for change-mission records.
                    strTravBddArg.lNoEnregCmiMax = 0;
                }
                // The recordset is closed here only on success; the database itself is closed by
                // the caller.
                rcdTemp.Close();
            }
            catch (Exception ex)
            {
                // On error, lNoEnregCmiMax keeps whatever value it held before and execution goes
                // on (EnumEndPrgException.No).
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechNoEnregCmiMaxOnMdb", ""
                    , EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No);
            }
        }


        // ****************************************************************************
        // Tester s'il existe la base BillingFacturation au niveau du SqlServer de Gi-Mission
        // ****************************************************************************
        public bool bExisteBaseSqlServerFacturationForGiTempsMdb(ConstantsTypes.StruArg strArgArg)
        {
            bool bExisteBaseSqlServerFacturationForGiTempsMdbRet;

            // Gives true only when the server-side billing base for the site exists; both callers
            // use this to skip all Mdb work otherwise.
            if (ClassesDAO.Library.bTesterExistenceBaseSqlSrvrSiteFacturation(strArgArg) == true)
            {
                bExisteBaseSqlServerFacturationForGiTempsMdbRet = true;
            }
            else
            {
                bExisteBaseSqlServerFacturationForGiTempsMdbRet = false;
            }

            // *** Retour fonction
            return bExisteBaseSqlServerFacturationForGiTempsMdbRet;
        }


        // *********************************************************************************
        // Tester s'il faut appliquer le chg de mission sur from SqlSrvr
        // *********************************************************************************
        public void TesterAppliquerCmiOnMdbWithSqlSrvr(LibrariesBdd.StruTravBdd strTravBddArg)
        {
            // Builds its own change-mission structure so the server connection opened below uses
            // strCmiXmlTemp.strArg and leaves the caller's connection alone.
            BillingDAO.ConstantsTypes.StruCmiXml strCmiXmlTemp = new BillingDAO.ConstantsTypes.StruCmiXml(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruMouli strMouliTemp = new BillingDAO.ConstantsTypes.StruMouli(ArgumentsDAO, ClassesDAO);

            try
            {
                // *** Init structure
                strCmiXmlTemp.Initialize();
                // Both structures are initialised before any field is copied into them.
                strMouliTemp.Initialize();

                // *** Ouvrir  la bdd GiTps
                OpenBddGiTempsMdbStruTravBddDAO(strTravBddArg.strOpenGiTempsMdbDAO);
                // The billing base is checked only when the Mdb opened, because && short-circuits;
                // if either test fails, nothing changes and the closing call after the block does
                // the clean-up.
                if (strTravBddArg.strOpenGiTempsMdbDAO.bBddOpenGiTempsMdbDAO == true &&
                    // *** Tester si le fichier existe sinn le faire réinit avec lancement GmiInitGiTempsMdbXX.pyw
                    bExisteBaseSqlServerFacturationForGiTempsMdb(strTravBddArg.strArg) == true)
                {
                    // *** Rechercher No Enreg Max dans la table ChgtMission
                    RechNoEnregCmiMaxOnMdb(strTravBddArg);
                    // *** Fermetrue Base
                    CloseBddGiTempsMdbStruTravBddDAO(strTravBddArg.strOpenGiTempsMdbDAO);

                    // Only a local ChgtMission table with no records (maximum 0) sends the code to
                    // the server. A Mdb that already holds change-mission rows is left as it is.
                    if (strTravBddArg.lNoEnregCmiMax == 0)
                    {
                        // ********************************************************************
                        // Ouvrir la base Server de Gi-Mission (pour ANP_BM))
                        // ********************************************************************
                        // *** Récupérer le nom Serveurplus code collaborateur
                        strCmiXmlTemp.strArg.strTbaSql.strSqlSvr = strTravBddArg.strArg.strTbaSql.strSqlSvr;

                        // Only the server name is copied into strCmiXmlTemp before opening, so
                        // this connection is separate from strTravBddArg's own SQL Server
                        // connection.
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCmiXmlTemp.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI,
                            EnumAffDialogException.No,
                            EnumEndPrgException.No);

                        // Stores the server's highest change-mission record number in
                        // strCmiXmlTemp.vlNoEnregCmiMax.
                        ClassesDAO.GenerXmlCmi01.RechNoEnregCmiMaxOnSqlServer(strCmiXmlTemp);

                        // ********************************************************************
                        // Fermer la base ANP_BM (Gi-Mission) Server
                        // ********************************************************************
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCmiXmlTemp.strArg.strTbaSql);

                        // A server maximum above zero means the server has changes to apply. For
                        // example, a local maximum of 0 and a server maximum of 42 lead to
                        // generating the XML and applying it; a server maximum of 0 stops here.
                        if (ClassesDAO.CopyLibrary.lNullZero(strCmiXmlTemp.vlNoEnregCmiMax) > 0)
                        {
                            // ***************************************************************************
                            // Appliquer les chgt de missions sur le nouveau GiTempsMdb
                            // ***************************************************************************
                            strMouliTemp.strArg = strTravBddArg.strArg.Clone();
                            // The clone carries the collaborator-run flags.
                            // bRelancerCmiColWithAmiFrm is forced to false for this generation.
                            strMouliTemp.strArg.strArgTrait.bCollaboFrm = true;
                            strMouliTemp.strArg.strArgTrait.bRelancerCmiColWithAmiFrm = false;
                            // The XML is generated for this collaborator's code only.
                            strMouliTemp.strArg.strArgTrait.vszCodeCollaboSiteFrm = strTravBddArg.vszCodeCollabo;
                            // ** Générer les XmlCmi00.xml
                            ClassesDAO.GenerXmlCmi01.LanceGenerXmlCmi(strMouliTemp, true);

                            // ************************
                            // Traitement ChgtMission
                            // ************************
                            AppliquerChgtMissionOnNewGiTempsMdbStruTravBdd(strTravBddArg);
                        }
                    }






                }


                // *** Fermetrue Base
                CloseBddGiTempsMdbStruTravBddDAO(strTravBddArg.strOpenGiTempsMdbDAO);

            }
            catch (Exception ex)
            {
                // Any failure in this check is reported with EnumEndPrgException.Yes, ending the
                // program.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "TesterAppliquerCmiOnMdbWithSqlSrvrDAO", strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb
                    , EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No);
            }
        }


        //*************************************
        // Boucle de recopie de table Production
        //*************************************
        private void BoucleCopierTableProductionSqlServerProduction(LibrariesBdd.StruTravBdd strTravBddArg, string szQryArg)
        {
            // Runs one server query and appends each of its rows to the local Production table,
            // along with a matching ProdModif insert record. The dynasets rcdDAOProMdb001 and
            // rcdDAOPmdMdb001 must already be open.
            ADODB.Recordset ADO_rcdQry = new ADODB.Recordset();

            // The query runs on the server connection in strTravBddArg.strArg, which the caller
            // opens before copying.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(ADO_rcdQry, szQryArg, strTravBddArg.strArg);
            // The rows are walked only when RecordCount reports a positive count for the cursor
            // OpenRecordSetADODB opens; otherwise the recordset is closed at once.
            if (ADO_rcdQry.RecordCount > 0)
            {
                ADO_rcdQry.MoveFirst();

                // The loop runs until EOF; each pass copies one row and then moves next.
                var bQuitBoucle = false;
                strTravBddArg.lCpteur = 0;
                // Starting lCpteurBis at -1000 makes the first row show a count at once.
                // lEcartCpteur 51 then spaces the displays 52 rows apart.
                strTravBddArg.lCpteurBis = -1000;
                strTravBddArg.lEcartCpteur = 51;
                // Pour l'instant header fixe, à paramétrer à l'avenir
                strTravBddArg.szMessCpteur = "Copie des lignes de temps (pro) " +
                ClassesDAO.CopyLibrary.szNullVide(strTravBddArg.vszCodeCollabo) + " ";

                // lCpteur is reset for each query, so the three Production passes each count from
                // 1 under the same message prefix.
                while (bQuitBoucle == false)
                {
                    if (ADO_rcdQry.EOF == false)
                    {
                        // Each server row becomes a new local Production record. Fields are set
                        // one by one because the server and local column names differ in several
                        // places.
                        strTravBddArg.rcdDAOProMdb001.AddNew();
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proNomSite", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proNomSite"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proCollaboDateHeureXML", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proCollaboDateHeureXML"));
                        // proRefGiTemps, proNoEnregProTP and proRefLigCollabo are written as null,
                        // so the server's record numbers are not carried into the Mdb; rows are
                        // linked by their GUID fields.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proRefGiTemps", null);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proGuid", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proGuid"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proGuidRefTP", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proGuidRefTP"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proEtatEnCours", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proEtatEnCours"));

                        // Integer, double and date fields each read through the matching vl, vlf
                        // or vDate null-value reader, so a null on the server is written through
                        // the matching Set...ToFieldDAO call.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proRepriseAN", ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proRepriseAN"));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proForfaitFD", ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proForfaitFD"));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proNonRevalorisable", ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proNonRevalorisable"));

                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proDate", ClassesDAO.LibraryBdd.vDateNullValueDbADODB(ADO_rcdQry, "proDate"));
                        // These codes come from the joined tables under their aliases.
                        // grpCodeEntite is the group's file code from Dos01, and misCodeDossier is
                        // the mission's file code from Dos02.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proCodeEntite", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "grpCodeEntite"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proCodeGroupe", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "grpCodeGroupe"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proCodeCollabo", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "colCodeCollabo"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proCodeDossier", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "misCodeDossier"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proCodeMission", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "micCodeMission"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proLibelleMission", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "micLibelleMission"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proCodeMillesime", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "mimCodeMillesime"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proLieu", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proLieu"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proCodeCategorie", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "cafCodeCategorie"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proTypeProduit", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "prdTypeProduit"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proCodeProduit", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "prdCodeProduit"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proLibelle", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proLibelle"));

                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proNombre", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(ADO_rcdQry, "proNombre"));
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proForfaitActivite", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(ADO_rcdQry, "proForfaitActivite"));
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proQuantiteForfaitActivite", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(ADO_rcdQry, "proQuantiteForfaitActivite"));
                        // proNoEnregProTP is written null while proRefGuidTP above is copied, so
                        // the TP link survives only through the GUID.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proNoEnregProTP", null);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proPrixRevientTotal", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(ADO_rcdQry, "proPrixRevientTotal"));
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proPrixVenteTotal", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(ADO_rcdQry, "proPrixVenteTotal"));
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proMontantTVA_FM", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(ADO_rcdQry, "proMontantTVA_FM"));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proNoEnregLfa", ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proNoEnregLfa"));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proLigneNonFacturable", ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proLigneNonFacturable"));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proRefLigCollabo", null);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proLigneFacturee", ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proLigneFacturee"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proRefGuidLfa", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proRefGuidLfa"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proRefGuidMis", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proRefGuidMis"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proNoEnregMis", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proNoEnregMis"));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proJustificatifFM", ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proJustificatifFM"));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proLigneAFacturerAnp", ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proLigneAFacturerAnp"));
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proDateFacturationUlterieure", ClassesDAO.LibraryBdd.vDateNullValueDbADODB(ADO_rcdQry, "proDateFacturationUlterieure"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proCommentaireFacturation", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proCommentaireFacturation"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proRefGuidCoa", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proRefGuidCoa"));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proNoEnregCoa", ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proNoEnregCoa"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proRefGuidAnp", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proRefGuidAnp"));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proNoEnregAnp", ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proNoEnregAnp"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proRefGuidTag", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proRefGuidTag"));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proNoEnregTag", ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proNoEnregTag"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proRefGuidTac", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proRefGuidTac"));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proNoEnregTac", ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proNoEnregTac"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proLibelleProduit", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "prdLibelleProduit"));

                        // *** Patch DO
                        //     proLigneFacturee	1	Numérique
                        //     proNoEnregLfa	    0	Numérique
                        //     proLigneEnvoyee      6	Numérique				
                        // 0 Ligne à facturer																					
                        // 1 Ligne facturée
                        // -2 Ligne non souhaitée

                        if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proLigneFacturee")) == 0)
                        {
                            // A line not invoiced (proLigneFacturee null or 0) is marked -2 in
                            // proLigneEnvoyee, whatever its proNoEnregLfa is.
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proLigneEnvoyee", -2);
                        }
                        else
                        {
                            // An invoiced line with no invoice-line number (proNoEnregLfa null or
                            // 0) is also marked -2.
                            if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proNoEnregLfa")) == 0)
                            {
                                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proLigneEnvoyee", -2);
                            }
                            else
                            {
                                // Otherwise proLigneEnvoyee takes the invoice-line number. For
                                // example, proLigneFacturee 1 with proNoEnregLfa 6 stores 6, and
                                // proLigneFacturee 1 with proNoEnregLfa 0 stores -2.
                                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOProMdb001, "proLigneEnvoyee",
                                ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADO_rcdQry, "proNoEnregLfa"));
                            }
                        }

                        // Writes the new Production record before its ProdModif entry is made.
                        strTravBddArg.rcdDAOProMdb001.Update();


                        // Deletes any local ProdModif rows for this GUID first, so each copied
                        // line ends with exactly one pending action record, not a stack of old
                        // ones.
                        string szQryPmd = "DELETE FROM ProdModif WHERE pmdRefGuidPro = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proGuid"));
                        ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(strTravBddArg, szQryPmd);
                        // Adds an "I" action for the copied line, with pmdTransfertXML 0 so it
                        // counts as not yet sent.
                        strTravBddArg.rcdDAOPmdMdb001.AddNew();
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdAction", "I");
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdRefGuidPro", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "proGuid"));
                        // pmdDate takes the value from vDateJour, not the server's original date.
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdDate", ClassesDAO.CopyLibrary.vDateJour());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdTransfertXML", 0);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdCodeCollabo", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "colCodeCollabo"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdCodeCategorie", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "cafCodeCategorie"));
                        // The insert record gets a new GUID from szCreateGUID; the ProdModif loop
                        // below instead keeps the server's pmdGuid.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdGuid", ClassesDAO.CopyLibrary.szCreateGUID(true));
                        strTravBddArg.rcdDAOPmdMdb001.Update();
                        // *** Afficher le compteur
                        AffCpteurForChgtVersionGiTempsMdb(strTravBddArg);
                        // MoveNext comes after both updates; if either throws, the exception
                        // leaves this loop and is caught in CopierTableProductionSqlServer.
                        ADO_rcdQry.MoveNext();
                    }
                    else
                    {
                        bQuitBoucle = true;
                    }
                }
            }
            // The server recordset is closed whether or not any rows were found.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(ADO_rcdQry);
        }

        //*************************************
        // Boucle de recopie de table ProdModif
        //*************************************
        private void BoucleCopierTableProductionSqlServerProdModif(LibrariesBdd.StruTravBdd strTravBddArg, string szQryArg)
        {
            // Copies the server's ProdModif rows picked by the caller's query into the local
            // ProdModif dynaset, replacing any local rows for the same line GUID.
            ADODB.Recordset ADO_rcdQry = new ADODB.Recordset();

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(ADO_rcdQry, szQryArg, strTravBddArg.strArg);

            // As in the Production loop, rows are read only when RecordCount is positive.
            if (ADO_rcdQry.RecordCount > 0)
            {
                ADO_rcdQry.MoveFirst();

                var bQuitBoucle = false;
                strTravBddArg.lCpteur = 0;
                // *** Initialiser pour avoir affichage chifre dès le départ
                strTravBddArg.lCpteurBis = -1000;
                // A gap of 61 shows the ProdModif count every 62 rows: rows 1, 63, 125 and so on.
                strTravBddArg.lEcartCpteur = 61;                
                // Pour l'instant header fixe, à paramétrer à l'avenir
                strTravBddArg.szMessCpteur = "Copie des lignes de temps (pmd) " +
                ClassesDAO.CopyLibrary.szNullVide(strTravBddArg.vszCodeCollabo) + " ";


                while (bQuitBoucle == false)
                {
                    if (ADO_rcdQry.EOF == false)
                    {
                        // ***
                        string szQryPmd = "DELETE FROM ProdModif WHERE pmdRefGuidPro = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "pmdRefGuidPro"));
                        // Deleting first means a server "D" action replaces the "I" record the
                        // Production loop just created for the same line, leaving only the
                        // deletion.
                        ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(strTravBddArg, szQryPmd);
                        // Unlike the Production loop, the action code and GUID are taken from the
                        // server row, and the date and transfer flag are reset.
                        strTravBddArg.rcdDAOPmdMdb001.AddNew();
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdAction", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "pmdAction"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdRefGuidPro", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "pmdRefGuidPro"));
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdDate", ClassesDAO.CopyLibrary.vDateJour());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdTransfertXML", 0);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdCodeCollabo", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "colCodeCollabo"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdCodeCategorie", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "cafCodeCategorie"));
                        // Keeps the server's pmdGuid.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strTravBddArg.rcdDAOPmdMdb001, "pmdGuid", ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdQry, "pmdGuid"));
                        // Each record is saved before the counter advances; an exception here is
                        // caught by the caller and clears bCopieProductionOK.
                        strTravBddArg.rcdDAOPmdMdb001.Update();
                        // *** Afficher le compteur
                        AffCpteurForChgtVersionGiTempsMdb(strTravBddArg);
                        ADO_rcdQry.MoveNext();
                    }
                    else
                    {
                        bQuitBoucle = true;
                    }
                }
            }
            // The server recordset is closed after the last row, or at once when there were none.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(ADO_rcdQry);
        }




        // *******************************************
        // Copier les tables Production et ProdModif
        // *******************************************
        private void CopierTableProductionSqlServer(LibrariesBdd.StruTravBdd strTravBddArg)
        {
            // Copies this collaborator's server time lines into the local Production and ProdModif
            // tables. Both server and Mdb must be open: the Mdb through DAO, the server through
            // strTravBddArg.strArg.
            try
            {

                // *******************
                //  Ouvrir les tables
                // *******************
                string szQryTemp = "Select * From Production ";
                // The two local dynasets are kept on strTravBddArg so the loop methods can append
                // to them; they are opened once and shared by all four passes.
                strTravBddArg.rcdDAOProMdb001 = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.OpenRecordset(szQryTemp,
                    DAO.RecordsetTypeEnum.dbOpenDynaset);

                szQryTemp = "Select * From ProdModif ";
                // Production must be copied before ProdModif, because the deletion pass below
                // relies on replacing the "I" records the Production pass creates.
                strTravBddArg.rcdDAOPmdMdb001 = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.OpenRecordset(szQryTemp,
                    DAO.RecordsetTypeEnum.dbOpenDynaset);

                // Shared SELECT for the three Production passes. The column aliases here are the
                // exact names the copy loop reads, so renaming one means changing the loop too.
                string szQryBase = "Select Pro01.*, Missions.*, Groupes.*, Dos01.dosCodeDossier As grpCodeEntite, ";
                szQryBase = szQryBase + " CategorieFamille.cafCodeCategorie, viewProduits01.prdCodeProduit, ";
                szQryBase = szQryBase + " viewProduits01.prdTypeProduit, viewProduits01.prdLibelleProduit, Col01.colCodeCollabo, ";
                szQryBase = szQryBase + " Coa01.coaLibelleCommentaire As proCommentaireFacturation, ";
                szQryBase = szQryBase + " Dos02.dosCodeDossier As misCodeDossier, MissionCode.*, MissionMillesime.* ";
                // The inner joins keep only lines that have a mission, category, collaborator,
                // product, mission code, vintage, group and both file records; the LEFT JOIN below
                // keeps lines with no task comment, leaving proCommentaireFacturation null.
                szQryBase = szQryBase + " From Production As Pro01 ";
                szQryBase = szQryBase + " Inner Join Missions On (Missions.misNoEnreg = Pro01.proNoEnregMis) ";
                szQryBase = szQryBase + " Inner Join CategorieFamille On (CategorieFamille.cafNoEnreg = Pro01.proNoEnregCaf) ";
                szQryBase = szQryBase + " Inner Join Collaborateurs As Col01 On (Col01.colNoEnreg = Pro01.proNoEnregCol) ";
                szQryBase = szQryBase + " Inner Join viewProduits01 On (viewProduits01.prdNoEnreg = Pro01.proNoEnregPrd) ";
                szQryBase = szQryBase + " Inner Join MissionCode On (Missions.misNoEnregMic = MissionCode.micNoEnreg) ";
                szQryBase = szQryBase + " Inner Join MissionMillesime On (Missions.misNoEnregMim = MissionMillesime.mimNoEnreg) ";
                szQryBase = szQryBase + " Inner Join Groupes On (Missions.misNoEnregGrp = Groupes.grpNoEnreg) ";
                szQryBase = szQryBase + " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Groupes.grpNoEnregDos) ";
                szQryBase = szQryBase + " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Missions.misNoEnregDos) ";
                // *** Ajout libellé commentaire
                szQryBase = szQryBase + " LEFT JOIN CommentaireTache As Coa01 ON (Coa01.coaNoEnreg = Pro01.proNoEnregCoa) ";


                // ***
                szQryTemp = szQryBase;
                // The collaborator code is placed in the WHERE clause through szRenvChaineSQL.
                szQryTemp = szQryTemp + Strings.Space(1) + "Where" + Strings.Space(1) +
                "Col01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTravBddArg.vszCodeCollabo);
                // *** Remarque : FD aussi rajouté pour pouvoir mettre en place les Tops TP pour les FD !!! pas revalorisable il est possible
                szQryTemp = szQryTemp + " And CategorieFamille.cafCodeCategorie In ('TP', 'FM', 'KM') ";
                // First pass: the collaborator's TP, FM and KM lines.
                BoucleCopierTableProductionSqlServerProduction(strTravBddArg, szQryTemp);

                // ***
                szQryTemp = szQryBase;
                // Second pass joins Pro02 on proNoEnregProTP, so only FD lines whose linked TP
                // line exists in Production are returned.
                szQryTemp = szQryTemp + " Inner Join Production As Pro02 On (Pro02.proNoEnreg = Pro01.proNoEnregProTP) ";
                szQryTemp = szQryTemp + Strings.Space(1) + "Where" + Strings.Space(1) +
                "Col01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTravBddArg.vszCodeCollabo);
                szQryTemp = szQryTemp + " And CategorieFamille.cafCodeCategorie = 'FD' ";
                // Second pass copies the FD lines that have a linked TP line.
                BoucleCopierTableProductionSqlServerProduction(strTravBddArg, szQryTemp);

                // ***
                szQryTemp = szQryBase;
                szQryTemp = szQryTemp + Strings.Space(1) + "Where" + Strings.Space(1) +
                "Col01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTravBddArg.vszCodeCollabo);
                szQryTemp = szQryTemp + " And CategorieFamille.cafCodeCategorie = 'FD' ";
                // *** Rajout Préventif prog en cas plantage trrouve ces champs dans tt les cas
                szQryTemp = szQryTemp + " And Pro01.proNoEnregProTP Is Null";
                // Third pass copies FD lines with no TP link. Together, the second and third
                // passes cover FD lines by whether proNoEnregProTP is set.
                BoucleCopierTableProductionSqlServerProduction(strTravBddArg, szQryTemp);

                // ***
                szQryTemp = "Select * From ProdModif ";
                // Server ProdModif rows are joined to category and collaborator, which gives the
                // colCodeCollabo and cafCodeCategorie columns the ProdModif loop reads.
                szQryTemp = szQryTemp + " Inner Join CategorieFamille On (CategorieFamille.cafNoEnreg = ProdModif.pmdNoEnregCaf) ";
                szQryTemp = szQryTemp + " Inner Join Collaborateurs On (Collaborateurs.colNoEnreg = ProdModif.pmdNoEnregCol) ";
                szQryTemp = szQryTemp + "Where (Collaborateurs.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTravBddArg.vszCodeCollabo);
                szQryTemp = szQryTemp + " Or CategorieFamille.cafCodeCategorie = 'FD'";
                // Sorting by pmdNoEnreg applies the deletions in server record order.
                szQryTemp = szQryTemp + ") And pmdAction = 'D' Order By pmdNoEnreg";
                // Runs after the Production passes, so deletions overwrite the insert records made
                // for the same GUID.
                BoucleCopierTableProductionSqlServerProdModif(strTravBddArg, szQryTemp);


                // *******************
                //  Fermer les tables
                // *******************
                strTravBddArg.rcdDAOProMdb001.Close();
                // Both local dynasets are closed only on success; the database stays open for the
                // caller to close.
                strTravBddArg.rcdDAOPmdMdb001.Close();
            }
            catch (Exception ex)
            {
                // The only place this flag is cleared. bCopierDatasToMdbFromSqlServer resets it to
                // true before each copy and returns it as its result.
                bCopieProductionOK = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "CopierTableProductionSqlServer", ""
                    , EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No);
            }
        }






        // *******************************************
        // Copier les datas from table SqlServer vers GiTempsMdb
        // *******************************************
        public bool bCopierDatasToMdbFromSqlServer(LibrariesBdd.StruTravBdd strTravBddArg)
        {
            // Returns true only when the billing base exists and the Production copy raised no
            // exception.
            bool bCopierDatasToMdbFromSqlServerRet;
            bool bTransfertOK;
            // A separate StruMouli carries the arguments for the Collaborateurs copy at the end.
            BillingDAO.ConstantsTypes.StruMouli strMouliTemp = new BillingDAO.ConstantsTypes.StruMouli(ArgumentsDAO, ClassesDAO);

            // *******************
            // Init variables
            // *******************
            strMouliTemp.Initialize();


            // ***************************************************************************
            // Appliquer les chgt de missions sur le nouveau GiTempsMdb
            // ***************************************************************************
            AppliquerChgtMissionOnNewGiTempsMdbStruTravBdd(strTravBddArg);

            // *******************
            // Init variables
            // *******************
            strMouliTemp.strArg = strTravBddArg.strArg.Clone();
            // *** On n'affiche pas l'écran para
            strMouliTemp.strArg.strArgTrait.bNoAffichageFormFrm = false;

            // Both results start from a known state: a false return unless the billing base
            // exists, and a true copy flag that only a failed copy clears.
            bTransfertOK = false;
            bCopieProductionOK = true;
            // ***********************************************************
            // *** Tester si le fichier existe sinn le faire réinit avec lancement GmiInitGiTempsMdbXX.pyw
            // ***********************************************************
            if (bExisteBaseSqlServerFacturationForGiTempsMdb(strTravBddArg.strArg) == true)
            {
                // ***********************************************************
                // *** Tester s'il faut mettre à jour la table ProdModif from SqlServerFacturation
                // ***********************************************************
                TesterAppliquerCmiOnMdbWithSqlSrvr(strTravBddArg);

                // Calls AffichageFrmMain01(false) before the copy; CacherFenFrmMain01 is called
                // after it.
                ArgumentsDAO.AffichageFrmMain01(false);

                // ***********************************************************
                // *** Ouvrir sur bdd Mdb
                // ***********************************************************
                OpenBddGiTempsMdbStruTravBddDAO(strTravBddArg.strOpenGiTempsMdbDAO);
                // The server base is opened and the tables copied only when the DAO open
                // succeeded.
                if (strTravBddArg.strOpenGiTempsMdbDAO.bBddOpenGiTempsMdbDAO == true)
                {
                    // ***********************************************************
                    // *** Ouvrir la base GiGesGco_xxxxxxxxx 
                    // ***********************************************************
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTravBddArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI,
                        EnumAffDialogException.No,
                        EnumEndPrgException.No);
                    // ****************************
                    // Opérer le transfert de table
                    // Faire le transfert sur bdd Mdb
                    // ****************************
                    CopierTableProductionSqlServer(strTravBddArg);
                    // ***********************************************************
                    // *** Fermer la base SqlServer
                    // ***********************************************************
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTravBddArg.strArg.strTbaSql);
                }
                // AffecterChampDevNewVersion runs whether or not the Mdb opened above, and before
                // the DAO close.
                ClassesDAO.RenameFieldMdb01.AffecterChampDevNewVersion(strTravBddArg);
                // *** Fermetrue Base
                CloseBddGiTempsMdbStruTravBddDAO(strTravBddArg.strOpenGiTempsMdbDAO);

                // 20220824 rajout récupérer collaborateurs
                // *** Rajout du 11/08/2022
                strMouliTemp.strArg.strArgTrait.bEffaceTableAvantCopieFrm = false;
                // Appends server Collaborateurs rows without emptying the local table first
                // (bEffaceTableAvantCopieFrm false).
                strMouliTemp.strArg.strArgTrait.vszNameTableFrm = "Collaborateurs";
                // The filter keeps only rows whose collaborator code is neither null nor empty.
                strMouliTemp.strArg.strArgTrait.vszSqlWhereFrm = "IsNull(colCodeCollabo, '') <> ''";
                // The copy targets the Mdb file by path, after the DAO connection above has been
                // closed.
                ClassesDAO.RenameFieldMdb04.LanceCopieBaseOrigVersDestADO(strMouliTemp.strArg, strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb);

                ArgumentsDAO.CacherFenFrmMain01();

                // Only the copy's exception status decides the result; a Mdb that failed to open
                // leaves bCopieProductionOK true.
                bTransfertOK = bCopieProductionOK;
            }
            // When the billing base is missing, bTransfertOK stays false and no Mdb work after the
            // change-mission step is done.
            bCopierDatasToMdbFromSqlServerRet = bTransfertOK;

            // *** fin procédure
            return bCopierDatasToMdbFromSqlServerRet;
        }




        // *******************************************
        // Renvoyer les temps non envoyés !!!!!
        // *******************************************
        public void RenvoyerTempsNonEnvoyesStruTravBdd(LibrariesBdd.StruTravBdd strTravBddArg)
        {
            // Resends time files whose receipt was never acknowledged, and restamps each one's
            // send date so it is not picked again until the delay passes again.
            ADODB.Recordset ADO_rcdAccRecept = new ADODB.Recordset();
            try
            {
                // Resets the multi-site XML state (file list not open, file number 0) and the XML
                // file count, so the resend calls below start a new file list.
                strTravBddArg.strXMLTPMultisite.bOpenedFileTxtLstXmlGenere = false;
                strTravBddArg.strXMLTPMultisite.iNumFileFileGenere = 0;
                strTravBddArg.lNbreFilesXml = 0;

                // *** Ouvrir la bdd adodb
                OpenBddGiTempsMdbStruTravBddADO(strTravBddArg);

                // Seven days is the default wait before a file with no acknowledgement is resent.
                int iDelaiTP = 7;

                // A non-empty vszAccReceptDelaiTPFrm replaces the default with its converted
                // integer value.
                if (ClassesDAO.CopyLibrary.szNullVide(strTravBddArg.strArg.strArgConst.vszAccReceptDelaiTPFrm).Length > 0)
                {
                    iDelaiTP = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.Library.vlRenvoieVariantIntegerWithString(strTravBddArg.strArg.strArgConst.vszAccReceptDelaiTPFrm));
                }

                // The cutoff is the latest send date still treated as overdue.
                DateTime? vDtSuppr = null;
                if (iDelaiTP != 0)
                {
                    // The Visual Basic DateAdd "y" interval counts days, so a delay of 7 with
                    // today's date D gives the cutoff D minus 7 days.
                    vDtSuppr = Microsoft.VisualBasic.DateAndTime.DateAdd("y", iDelaiTP * -1 , ClassesDAO.CopyLibrary.vDateJour());
                }
                else
                {
                    // A delay of 0 uses the vDateJour value itself, so every row not yet
                    // acknowledged and sent up to that date is resent.
                    vDtSuppr = ClassesDAO.CopyLibrary.vDateJour();
                }

                // Picks AccRecept rows whose receipt flag is 0 or null and whose acrDateEnvoi is
                // on or before the cutoff. With a cutoff of D-7, a file sent on D-8 is picked and
                // one sent on D-3 is not.
                string szQryTemp = "Select * From AccRecept ";
                szQryTemp = szQryTemp + Strings.Space(1) + "Where" + Strings.Space(1) + "(acrReceptionAR = 0 Or acrReceptionAR Is Null) And ";
                szQryTemp = szQryTemp + " acrDateEnvoi <= " + ClassesDAO.Library.szRenvDateSQL(vDtSuppr);

                // The query runs on the Mdb's ADO connection opened above, not on the SQL Server
                // connection.
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strTravBddArg.strArg, ADO_rcdAccRecept, szQryTemp, strTravBddArg.cnnMdb,
                    EnumEndPrgException.No, EnumAffDialogException.No);
                // Rows are walked only when RecordCount is positive; an empty result goes straight
                // to closing and still sends the file list.
                if (ADO_rcdAccRecept.RecordCount > 0)
                {
                    ADO_rcdAccRecept.MoveFirst();

                    var bQuitBoucle = false;

                    while (bQuitBoucle == false)
                    {
                        if (ADO_rcdAccRecept.EOF == false)
                        {
                            // The file name and the start and end dates of the time range are put
                            // on strTravBddArg for LancerRenvoyerTempsGiTempsMdbNonRecus to read.
                            strTravBddArg.vszAcrFileNameXml = ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADO_rcdAccRecept, "acrFileNameXml");
                            strTravBddArg.vAcrDateDebutTemps = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(ADO_rcdAccRecept, "acrDateDebutTemps");
                            strTravBddArg.vAcrDateFinTemps = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(ADO_rcdAccRecept, "acrDateFinTemps");
                            // Regenerates the time file for this row.
                            ClassesDAO.GenerXmlTP01.LancerRenvoyerTempsGiTempsMdbNonRecus(strTravBddArg);

                            // Restamping the send date pushes the row past the cutoff, so it is
                            // resent only if still not acknowledged after another full delay.
                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(ADO_rcdAccRecept, "acrDateEnvoi", ClassesDAO.CopyLibrary.vDateJour());
                            // Each row is updated before moving on, so a failure later keeps the
                            // stamps already written.
                            ADO_rcdAccRecept.Update();

                            ADO_rcdAccRecept.MoveNext();
                        }
                        else
                        {
                            bQuitBoucle = true;
                        }
                    }
                }
                // The recordset is closed before the connection it uses.
                ADO_rcdAccRecept.Close();
                ADO_rcdAccRecept = null;


                // Closes the ADO connection, then finishes the list of generated XML files so the
                // send below sees a complete list.
                CloseBddGiTempsMdbStruTravBddADO(strTravBddArg);
                ClassesDAO.GenerXmlTP01.CloseFileNameXmlTPInFileTxt(strTravBddArg.strXMLTPMultisite);


                // *********************************
                // Comme on n'attend aucune réponse refaire l'envoi maintenant v63
                // *********************************
                BillingDAO.Temps.StruEnvoiVersCool strEnvoiVersCool = new BillingDAO.Temps.StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
                // Sends the generated files at once because this resend waits for no reply.
                strEnvoiVersCool.EnvoyerFilesXmlTPAilleursLstFileV63(strTravBddArg.strArg);
            }
            catch (Exception ex)
            {
                // Errors are reported with EnumEndPrgException.Yes, ending the program.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "RenvoyerTempsNonEnvoyesStruTravBddDAO", strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb
                    , EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No);
            }
        }


    }
}
