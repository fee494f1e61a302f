using System.Data;
using System.Data.OleDb;

using CalneLia.BillingCore.Database;

using BillingDAO.Libraries;
using BillingDAO.DataSets;

/// <summary>
/// 
/// Regroupe les methodes pour la connection a la base de données
/// sousforme d'ADO.NET
/// 
/// </summary>
namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// Holds one shared OleDbConnection, command and adapter plus one typed dataset per report;
    /// every method below reuses the same sConnection, so an instance should not serve two
    /// operations at once.
    /// </summary>
    public class ClsADONET
    {
        #region private

        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        #endregion

        #region public

        /// <summary>
        /// Objet de recuperation des donées issus de la bdd
        /// </summary>
        public OleDbDataReader sDataReader;

        /// <summary>
        /// Chaine de connection de la bdd
        /// </summary>
        public string sConnectionDb;

        /// <summary>
        /// Objet de connection a la base de données
        /// </summary>
        public OleDbConnection sConnection = new OleDbConnection();

        /// <summary>
        /// Comande sql pour utilisation de la base de données
        /// </summary>
        public OleDbCommand sCommand = new OleDbCommand();
        /// <summary>
        /// Shared adapter used by setReport; its SelectCommand is replaced on every call, so the
        /// last query run through setReport wins.
        /// </summary>
        public OleDbDataAdapter sAdapter = new OleDbDataAdapter();
        public DataSet sDataSet = new DataSet();
        /// <summary>
        /// Typed report datasets created once per instance; callers fill them through setReport and
        /// read them back, so their contents persist between calls until the next fill clears them.
        /// </summary>
        public dsTempMissions01 ds_TempMissions01 = new dsTempMissions01();
        public dsTempJournal01 ds_TempJournal01 = new dsTempJournal01();
        public dsViewProduitsForRdlc01 ds_ViewProduitsForRdlc01 = new dsViewProduitsForRdlc01();
        public dsViewListeFacturesEntiteGroupe05 ds_ViewListeFacturesEntiteGroupe05 = new dsViewListeFacturesEntiteGroupe05();
        public dsClassesAppli01 ds_ClassesAppli01 = new dsClassesAppli01();
        public dsTempRelevesRelances01 ds_TempRelevesRelances01 = new dsTempRelevesRelances01();
        public dsViewTempDevisDocumentFiliere01 ds_ViewTempDevisDocumentFiliere01 = new dsViewTempDevisDocumentFiliere01();
        public dsTempDevisLM01 ds_TempDevisLM01 = new dsTempDevisLM01();
        public dsTempCtrlTemps01 ds_TempCtrlTemps01 = new dsTempCtrlTemps01();
        public dsTempFraisMission01 ds_TempFraisMission01 = new dsTempFraisMission01();
        public dsTempEnCours ds_TempEnCours = new dsTempEnCours();
        public dsTempPlannColl01 ds_TempPlannColl01 = new dsTempPlannColl01();
        public dsTempPlannColl02 ds_TempPlannColl02 = new dsTempPlannColl02();
        public dsTempPlannColl01_01 ds_TempPlannColl01_01 = new dsTempPlannColl01_01();
        public dsTempEspaceExpert01 ds_TempEspaceExpert01 = new dsTempEspaceExpert01();
        public dsTempBudgAct02_01 ds_TempBudgAct02_01 = new dsTempBudgAct02_01();
        public dsTempLigneFacture ds_TempLigneFacture = new dsTempLigneFacture();
        public dsTempBudgAct03 ds_TempBudgAct03 = new dsTempBudgAct03();
        public dsViewTempEditRelance02_01 ds_ViewTempEditRelance02_01 = new dsViewTempEditRelance02_01();
        public dsViewPlanningActiviteModif01 ds_ViewPlanningActiviteModif01 = new dsViewPlanningActiviteModif01();
        public dsTempBudgAct04_00 ds_TempBudgAct04_00 = new dsTempBudgAct04_00();
        public dsTempBudgAct04_01 ds_TempBudgAct04_01 = new dsTempBudgAct04_01();
        public dsTempBudgAct04_02 ds_TempBudgAct04_02 = new dsTempBudgAct04_02();
        public dsTempBudgAct04_03 ds_TempBudgAct04_03 = new dsTempBudgAct04_03();
        public dsTempBudgAct04_04 ds_TempBudgAct04_04 = new dsTempBudgAct04_04();
        public dsTempBudgAct05_00 ds_TempBudgAct05_00 = new dsTempBudgAct05_00();
        public dsTempBudgAct05_01 ds_TempBudgAct05_01 = new dsTempBudgAct05_01();
        public dsTempBudgAct05_02 ds_TempBudgAct05_02 = new dsTempBudgAct05_02();
        public dsTempBudgAct06_01 ds_TempBudgAct06_01 = new dsTempBudgAct06_01();
        public dsTempBudgAct06_02 ds_TempBudgAct06_02 = new dsTempBudgAct06_02();
        public dsTempBudgAct01_07 ds_TempBudgAct01_07 = new dsTempBudgAct01_07();
        public dsTempBudgAct01_00 ds_TempBudgAct01_00 = new dsTempBudgAct01_00();
        public dsTempBudgAct12_00 ds_TempBudgAct12_00 = new dsTempBudgAct12_00();
        public dsTempBudgAct24_01 ds_TempBudgAct24_01 = new dsTempBudgAct24_01();
        public dsTempBudgAct25_00 ds_TempBudgAct25_00 = new dsTempBudgAct25_00();
        public dsTempBudgAct26_00 ds_TempBudgAct26_00 = new dsTempBudgAct26_00();
        public dsTempBudgAct27 ds_TempBudgAct27 = new dsTempBudgAct27();
        public dsTempBudgAct28 ds_TempBudgAct28 = new dsTempBudgAct28();
        public dsTempBudgAct07_01 ds_TempBudgAct07_01 = new dsTempBudgAct07_01();
        public dsValeursProduits01 ds_ValeursProduits01 = new dsValeursProduits01();
        public dsFactureEcheancier01 ds_FactureEcheancier01 = new dsFactureEcheancier01();
        public dsViewTempImportMP100_03 ds_ViewTempImportMP100_03 = new dsViewTempImportMP100_03();
        public dsViewVpeVpfVplForRdlc01 ds_ViewVpeVpfVplForRdlc01 = new dsViewVpeVpfVplForRdlc01();
        public dsViewVpeVpfVplForRdlc03 ds_ViewVpeVpfVplForRdlc03 = new dsViewVpeVpfVplForRdlc03();
        public dsViewVpeVpfVplForRdlc05 ds_ViewVpeVpfVplForRdlc05 = new dsViewVpeVpfVplForRdlc05();
        public dsViewVpeVpfVplForRdlc07 ds_ViewVpeVpfVplForRdlc07 = new dsViewVpeVpfVplForRdlc07();
        public dsViewVpeVpfVplForRdlc08 ds_ViewVpeVpfVplForRdlc08 = new dsViewVpeVpfVplForRdlc08();
        public dsboViewFacturesImpr02 ds_boViewFacturesImpr02 = new dsboViewFacturesImpr02();
        public dsViewReglesForTgi02 ds_viewReglesForTgi02 = new dsViewReglesForTgi02();
        public dsTempRptProdUser ds_TempRptProdUser = new dsTempRptProdUser();
        public dsTempBalanceAgee ds_TempBalanceAgee = new dsTempBalanceAgee();
        public dsTempGrandLivre ds_TempGrandLivre = new dsTempGrandLivre();
        public dsTempFactuCompta ds_TempFactuCompta = new dsTempFactuCompta();
        public dsTempPrixColl ds_TempPrixColl = new dsTempPrixColl();
        public dsViewTempFacture01 ds_ViewTempFacture01 = new dsViewTempFacture01();
        public dsTempPortefClient ds_TempPortefClient = new dsTempPortefClient();
        public dsTempTravEnCours ds_TempTravEnCours = new dsTempTravEnCours();
        public dsTempTrvEnCoursSimp ds_TempTrvEnCoursSimp = new dsTempTrvEnCoursSimp();
        public dsTempPerfColl ds_TempPerfColl = new dsTempPerfColl();
        public dsTempPerfFact ds_TempPerfFact = new dsTempPerfFact();
        public dsTempSynthese ds_TempSynthese = new dsTempSynthese();
        public dsTempSvTempsColl ds_TempSvTempsColl = new dsTempSvTempsColl();
        public dsTempLettreMission ds_TempLettreMission = new dsTempLettreMission();
        public dsTempSvFact ds_TempSvFact = new dsTempSvFact();
        public dsTempBalAlerte ds_TempBalAlerte = new dsTempBalAlerte();
        public dsTempBalAlertGrpe ds_TempBalAlertGrpe = new dsTempBalAlertGrpe();
        public dsTempGrdLivre ds_TempGrdLivre = new dsTempGrdLivre();
        public dsTempGrdLivColSyn ds_TempGrdLivColSyn = new dsTempGrdLivColSyn();
        public dsTempGrandLivCollMois ds_TempGrandLivCollMois = new dsTempGrandLivCollMois();
        public dsTempRptMisRegles ds_TempRptMisRegles = new dsTempRptMisRegles();
        public dsTempCompCA ds_TempCompCA = new dsTempCompCA();
        public dsTempObligationLegale ds_TempObligationLegale = new dsTempObligationLegale();
        public dsTempDossiers ds_TempDossiers = new dsTempDossiers();
        public dsViewTempDossiersRdlc01 ds_ViewTempDossiersRdlc01 = new dsViewTempDossiersRdlc01();
        public dsViewExportForImprMandatSepa02 ds_ViewExportForImprMandatSepa02 = new dsViewExportForImprMandatSepa02();
        public dsReleveRelanceMail01_01 ds_ReleveRelanceMail01_01 = new dsReleveRelanceMail01_01();
        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        public ClsADONET(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {

            ArgumentsDAO = myArgumentsDAO;

            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Permet de définir la connection a la bdd
        /// </summary>
        /// <param name="szConnectionDbArg">Chemin de connection a la bdd</param>
        public void setConnection(string szConnectionDbArg)
        {
            // The string is stored before the state check so later calls that pass sConnectionDb
            // back in reuse it.
            sConnectionDb = szConnectionDbArg;

            // Si la connection est ouverte
            if (sConnection.State == ConnectionState.Open)
            {
                // Fermeture de la connection
                sConnection.Close();
            }

            // Setting de la connection string
            sConnection.ConnectionString = sConnectionDb;
        }

        /// <summary>
        /// Permet d'ouvrir une connection
        /// </summary>
        /// <param name="sCommandArg">Objet de commande sql pour utilisation de a la bdd</param>
        public void setConnCommand_Open(ref OleDbCommand sCommandArg)
        {
            //Chargement de la connection
            setConnection(sConnectionDb);

            // Ouverture de la connection
            sConnection.Open();

            // Ouverture de la command
            sCommandArg.Connection = sConnection;

        }

        /// <summary>
        /// Permet de fermer une connection
        /// </summary>
        /// <param name="sCommandArg">Objet de commande sql pour utilisation de a la bdd</param>
        public void setConnCommand_Close(ref OleDbCommand sCommandArg)
        {
            // Affectation des valeurs definit en parametre
            sCommandArg.ExecuteNonQuery();

            // Cloture des valeurs
            sCommandArg.Parameters.Clear();

            // Fermeture de la connection
            sCommandArg.Connection.Close();

            // Fermeture de la connection
            sConnection.Close();
        }

        /// <summary>
        /// Procédure permettant de récupérer des informations a partir de la BDD
        /// </summary>
        /// <param name="dsFillArg">DataSet a remplir</param>
        /// <param name="daFillArg">Adaptateur utilisé pour le remplissage</param>
        /// <param name="sSQLArg">Requete sql à envoyé au SGB</param>
        /// <param name="sTableArg">Nom de la table de la requete</param>
        public void setCommand(ref DataSet dsFillArg, ref OleDbDataAdapter daFillArg, string sSQLArg, string sTableArg)
        {
            // Chargement de la connection
            setConnection(sConnectionDb);

            // The command is bound to the shared connection but the connection is not opened here;
            // DataAdapter.Fill opens it itself and closes it again afterwards because it found it
            // closed.
            OleDbCommand selectCommand = new OleDbCommand(sSQLArg, sConnection);

            // Replaces any earlier select command on the adapter passed in, so the adapter carries
            // only this query.
            daFillArg.SelectCommand = selectCommand;

            // Clear empties every table of the dataset, not only sTableArg, so rows from earlier
            // fills are lost; without it Fill would append to the old rows.
            dsFillArg.Clear();

            // Fill creates the table named sTableArg if the dataset lacks it; with typed datasets
            // the name must match the table name for the typed table to receive rows.
            daFillArg.Fill(dsFillArg, sTableArg);

        }

        /// <summary>
        /// Procédure permettant d'ecrire dans la BDD
        /// </summary>
        /// <param name="sSQLArg">Requete sql à envoyé au SGB</param>		
        public void setOleDbCommand(string sSQLArg)
        {

            // This local command hides the sCommand field, so the field's CommandText set by
            // SetCommandText is not what runs here; only sSQLArg is executed.
            OleDbCommand sCommand = new OleDbCommand();

            // Chargement de la connection
            setConnection(sConnectionDb);
            // Ouverture de la connection
            sConnection.Open();

            // Chargement de l'objet de commande
            sCommand.Connection = sConnection;
            // The text is executed as given, with no parameters, so any values must already be
            // embedded in sSQLArg.
            sCommand.CommandText = sSQLArg;

            // Execution de la requete
            sCommand.ExecuteNonQuery();

            // Fermeture de la connection
            sConnection.Close();
        }

        /// <summary>
        /// Definit la requete a appliqué
        /// </summary>
        /// <param name="sSQLArg"></param>
        public void SetCommandText(string sSQLArg)
        {

            // Ecriture du log
            if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
            {
                // Each query text is logged before assignment only when GetCoalaEnDevFrm returns
                // true; otherwise nothing is written.
                ClassesDAO.CopyLibraries.logErreur("clsADONET", sSQLArg, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            }

            // Affectation de la requete sql
            sCommand.CommandText = sSQLArg;
        }

        /// <summary>
        /// Permet de remplir un dataSet a partir d'une requete
        /// </summary>
        /// <param name="dsArg">DataSet a remplir</param>
        /// <param name="sSQLArg">Requete executé</param>
        /// <param name="sTableArg">Nom de la table de la requete</param>
        /// <returns>DataSet retourner</returns>
        public DataSet setReport(ref DataSet dsArg, string sSQLArg, string sTableArg)
        {
            // Execution de la requete de demande de roapport
            setCommand(ref dsArg, ref sAdapter, sSQLArg, sTableArg);

            // Renvoyé le resultat
            return dsArg;
        }
    }
}
