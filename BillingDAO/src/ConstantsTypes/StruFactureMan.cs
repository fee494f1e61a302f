using System;

using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.Tables;


namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// This is the working state for a manual invoice or credit note. It bundles the table records
    /// being edited and the filter that selects the dossier.
    /// </summary>
    public class StruFactureMan
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }

        //-- Structure parent 
        //------------------
        public StruArg strArg;
        public StruAddLigneFacture strAddLigneFacture;
        public StruFrmFactMan strFrmFactMan;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public TableFactures strFac;

        //-- !!! Attention stucture imbriqué car il faut vider toutes les tables dans la méthode !!! --//
        public TableDossierCompteClient strDcc;
        public TableGroupes strGrpFac;
        public TableGroupes strGrpLfa;
        public TableGroupeAutre strGraFac;
        public TableGroupeAutre strGraLfa;
        public TableMissions strMis;
        public TableMissionAutre strMia;  //--- Les TableMissionAutre pour les dates du Travaillé et du Facturé  ---//
        public TableMissionCode strMic;
        public TableMissionMillesime strMim;
        public TableDossiers strDosEntite;
        public TableDossiers strDosDossier;
        public TableCategorieFamille strCaf;
        public TableGroupeCompte strGrc;
        public TableDossierSuppl strDopEntite;
        public TableClotureGroupe strClo;
        public TableFactureImpr strFai;
        public TableNumAutoUser strNau;

        //-- Variables foireuses du précédent développeur qui sont questionnable CF:SUB_APPEL_FRM_DCCAPPELSAGELINE01 2521 code origine --//
        public System.Nullable<int> vlNoEnregGroupeFacture;
        public System.Nullable<int> vlNoEnregMisFrm;
        public System.Nullable<int> vlJourFacturationFrm;
        public System.Nullable<DateTime> vDateFinMoisFactureFrm;
        public System.Nullable<DateTime> vDateEcheanceAcomptePHFFrm;
        public System.Nullable<DateTime> vDateFactureAvoirFrm;
        public System.Nullable<double> vlfMontantEcheanceAcomptePHFFrm;
        public System.Nullable<double> vlfTauxTVAAcompteFrm;
        public bool bAcomptePHFVerrouilleFrm;
        public string vszCodeModeReglement;
        public System.Nullable<int> vlJourFacturationCalc;

        //-- Pour les ds facturation manuelle pour le SET CodeAppli en fonction du type : Facture Avoir : Modif il faut virer le Set and s'en servir à partir de struct --//
        public string szCodeAppli;
        //-------------------------------------------------------------------------------------------------------------------------------------------

        //-- Structure attributs temporaite que l'on met dans struct pour gerer les appels dbcAppelSage surtout la CommanBar --//
        public bool bOk;
        public string vszCompte;
        public string vszSectAna;

        //--- Ajout du 2023-11-24 grisage des rows ou colonnes dans vpdSelectDossier pour la facturation manuelle. Certaines mises la bance sont à ignorer
        public bool bAllMissEntiteForAddFactureManuelle;

        //--- Ajout du 2023-11-24 grisage des rows ou colonnes dans vpdSelectDossier pour la facturation manuelle.
        public string vszCodeEntiteVpdFrm;
        public string vszCodeGroupeFactVpdFrm;
        public string vszCodeDossierVpdFrm;

        //--- Ajout du 2023-11-24 grisage des rows ou colonnes dans vpdSelectDossier pour la facturation manuelle. Facture ou avoir
        public EnumTypeFactureForAdd enumTypeFactureForAddFrm;

        //-- VPD Pour le grisage des dossiers 
        //----------------------------------
        public bool bGriserDossierVpdFrm;
        public System.Nullable<int> vlNoEnregFacAvoirAdd;

        //--- Pour le VPD 
        //---------------
        public System.Nullable<DateTime> vDateCurrentMonthVpdFrm;

        public StruFactureMan(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
        }

        /// <summary>
        /// Call this only after RensStruFiltrePrcp01, because it reads from strFiltrePrcp01 and
        /// strArg. After Initialize alone, the sub-filters read here may be unpopulated.
        /// </summary>
        public void CopyAttributes(bool bGriserDossierArg, EnumTypeFactureForAdd enumTypeFactureForAdd, System.Nullable<DateTime> vDateCurrentMonthVpdFrmArg)
        {
            //--- Ajout du 2023-11-24 grisage des rows ou colonnes dans vpdSelectDossier pour la facturation manuelle ---//
            this.bAllMissEntiteForAddFactureManuelle = strFiltrePrcp01.strFiltreMissions.bAllMissEntiteForAddFactureManuelleFrm;
            this.vszCodeEntiteVpdFrm = strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            this.vszCodeGroupeFactVpdFrm = strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation;   //--- La struture est renseignée à l'appel du CopyAttributes
            this.vszCodeDossierVpdFrm = strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;  //--- La struture est renseignée à l'appel du CopyAttributes
            // A null invoice record number becomes 0 because of lNullZero. As a result, the field
            // is never null after this call even though it is nullable.
            this.vlNoEnregFacAvoirAdd = new Nullable<int>(ClassesDAO.CopyLibrary.lNullZero(strFiltrePrcp01.strImprFactureXml.vlNoEnregFacFrm));

            //--- Je mets les arguments reçus en attribut de la structure
            this.enumTypeFactureForAddFrm = enumTypeFactureForAdd;
            this.bGriserDossierVpdFrm = bGriserDossierArg;
            this.vDateCurrentMonthVpdFrm = vDateCurrentMonthVpdFrmArg;

            //--- Utilisé pour déterminer la dde de num edition en masqué ---//
            this.vDateFinMoisFactureFrm = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(this.strArg.strArgConst);
        }

        /// <summary>
        /// Replaces strArg and strFiltrePrcp01 with the caller's values. This has to run before
        /// CopyAttributes.
        /// </summary>
        public void RensStruFiltrePrcp01(ref StruArg strArgArg)
        {
            strArg = strArgArg;
            AppliFiltrePrcp01 AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            this.strFiltrePrcp01 = AppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        /// <summary>
        /// Every table record is replaced with a new instance, and only strFac is additionally
        /// cleared through RazStructTables. strFrmFactMan and strFiltrePrcp01 are created here, but
        /// unlike in the other holders their Initialize is not called.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strAddLigneFacture = new StruAddLigneFacture();
            strFrmFactMan = new StruFrmFactMan();
            strFiltrePrcp01 = new StruFiltrePrcp01();

            //--- Table de travail gérant les factures manuelles ---//
            strFac = new TableFactures();
            strDcc = new TableDossierCompteClient();
            strGrpFac = new TableGroupes();
            strGrpLfa = new TableGroupes();
            strGraFac = new TableGroupeAutre();
            strGraLfa = new TableGroupeAutre();
            strMis = new TableMissions();
            strMia = new TableMissionAutre();
            strMic = new TableMissionCode();
            strMim = new TableMissionMillesime();
            strDosEntite = new TableDossiers();
            strDosDossier = new TableDossiers();
            strCaf = new TableCategorieFamille();
            strGrc = new TableGroupeCompte();
            strDopEntite = new TableDossierSuppl();
            strClo = new TableClotureGroupe();
            strFai = new TableFactureImpr();
            strNau = new TableNumAutoUser();

            strArg.Initialize();
            strAddLigneFacture.Initialize();
            RazStructTables.RazStruTableFactures(strFac);

            // The application code defaults to PREPA_FACT. Code that handles credit notes or
            // modifications has to overwrite it.
            szCodeAppli = "PREPA_FACT";

            bOk = false;

            // The default type is invoice, so any credit note must set the type explicitly.
            enumTypeFactureForAddFrm = EnumTypeFactureForAdd.Facture;

            // Only these two nullable record numbers are cleared here. The other Frm dates and
            // amounts keep their previous values.
            vlNoEnregGroupeFacture = null;

            //--- Ajout du 2023-11-24 grisage des rows ou colonnes dans vpdSelectDossier pour la facturation manuelle.
            vlNoEnregFacAvoirAdd = null;
        }

    } //-- Fin de la classe StruFactureMan --//
}
