/*
 * Holds the working state for several billing screens and reports: recordsets, table records,
 * running totals, filters and output destinations. Each holder follows the same two-step pattern.
 * The constructor only stores the shared ArgumentsDAO and ClassesDAO, and Initialize allocates the
 * sub-objects, passing those two references to every StruArg and StruRcdDest it creates. Until
 * Initialize runs, the reference fields stay null. StruTempsDuSite also has setters that fill
 * decimal settings and application codes. StruAttachTableMdb also opens and closes a DAO
 * workspace, guarded by a flag.
 */
using System;
using ADODB;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using DataGridView = System.Windows.Forms.DataGridView;
using BillingDAO.Tables;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;

using BillingDAO.ConstantsTypes;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Working area for the aged balance. Initialize replaces both recordsets with new, unopened
    /// ADODB.Recordset objects and default-constructs the two type values. The dates, flags and
    /// account string keep their defaults (null or false).
    /// </summary>
    public class StruBalanceAgee { public ADODB.Recordset rcdDosMis; public ADODB.Recordset rcdLig; public DateTime? vDatePiece;
        /// <summary>
        /// These dates are nullable so that "not set" stays distinct from a real date. Nothing
        /// shown assigns them, so they remain null after Initialize.
        /// </summary>
        public DateTime? vDateForRechDataExe; public DateTime? vDateDebutForRech;
        public DateTime? vDate30Jours; public DateTime? vDate60Jours; public DateTime? vDate90Jours;
        public bool bEcrireDansTjo; public bool bCompteExiste; public string szValueFieldCompte;
        public EnumGrdLivreTypeLettrage enumGrdLivreTypeLettrageResFrm;
        public EnumGrdLivreTypeJournal enumGrdLivreTypeJournalResFrm;
        /// <summary>
        /// Each call creates fresh recordsets. Objects the fields held before are simply dropped;
        /// this method does not close them.
        /// </summary>
        public void Initialize()
        { rcdDosMis = new ADODB.Recordset(); rcdLig = new ADODB.Recordset();
            enumGrdLivreTypeLettrageResFrm = new EnumGrdLivreTypeLettrage();
            enumGrdLivreTypeJournalResFrm = new EnumGrdLivreTypeJournal();
        }
    }
    /// <summary>
    /// Pairs a recordset with a period label. Initialize creates only the recordset, so
    /// szLibellePeriode keeps whatever value it had, or null on a new instance.
    /// </summary>
    public class StruLstPrixColl { public ADODB.Recordset rcdHco; public string szLibellePeriode;
        public void Initialize() { rcdHco = new ADODB.Recordset(); }
    }

    /// <summary>
    /// Structure des données Temps du site
    /// </summary>
    public class StruTempsDuSite
    {
        #region Déclaration de variables

        #region Structure des fichiers
        /// <summary>
        /// Two methods replace this field: Initialize creates a new StruArg, and
        /// SetCodeAppliEleFactAndStruArg stores a clone of the caller's argument. Whichever runs
        /// last decides the value.
        /// </summary>
        public StruArg strArg;
        public StruImprPS strImprPS;
        public StruFiltrePrcp01 strFiltrePrcp01; public StruCiviliteDossier strCiviliteDossier;

        /// <summary>
        /// Sub-structures declared here are allocated only by Initialize, so a StruTempsDuSite that
        /// has only been constructed holds null in all of them.
        /// </summary>
        public StruRuptTempsDuSite strRuptTempsDuSite;
        /// <summary>
        /// Nine totals share one type so that every grouping level has the same set of amounts.
        /// Their Initialize methods are empty, so the zero values after StruTempsDuSite.Initialize
        /// come only from the new instances it creates.
        /// </summary>
        public StruTotauxTempsDuSite strTotalColActMois, strTotalColAct, strTotalFD, strTotalMisMil, strTotalDossier, strTotalCollabo,
        strTotalGroupeEntite, strTotalGeneral, strTotalFacture;
        public StruRuptTsc strTotalEntGrpBURuptTsc, strTotalEntGrpLIRuptTsc, strTotalTotGenBURuptTsc, strTotalTotGenLIRuptTsc;
        public StruNameMois strNameMoisEntGrp, strNameMoisTotGen;
        public StruTotauxBalAgee strTotauxBalAgee;
        public StruBalanceAgee strBalanceAgee;
        public StruLstPrixColl strLstPrixColl;
        /// <summary>
        /// Table-record holders, one per table used by the report. strDos and strDosEntite are two
        /// separate TableDossiers instances, so one can be loaded without overwriting the other.
        /// </summary>
        public TablePeriodicite strMbu; public TableMissionAutre strMia; public TableMissions strMis; public TableMissionCode strMic; public TableMissionMillesime strMim;
        public TableMissionsActivitesPrevues strMpi;
        public TableFactures strFac; public TableFactureImpr strFai;
        public TableDossiers strDos; public TableGroupes strGrp; public TableGroupeAutre strGra; public TableDossierCompteClient strDcc; public TableDossiers strDosEntite;
        public TableExercices strExeEntite; public TableCompteExercice strCpx; public TableLignesComptables strLig; public TableHistoCollaborateur strHco;
        public TableCollaborateurs strCol; public TableJournaux strJou;
        public TableProduction strPro;
        /// <summary>
        /// Replaced by a new, unopened recordset at the end of each Initialize.
        /// </summary>
        public ADODB.Recordset rcdTempsADO;
        /// <summary>
        /// vlNoEnregMis is nullable, unlike the int record numbers below, which start at 0 and are
        /// never reset by Initialize.
        /// </summary>
        public int? vlNoEnregMis; public int lNoFieldColTjf;
        public int lNoEnregTjf, lNoEnregTru, lNoEnregTfm, lNoEnregTlm, lNoEnregTpa, lNoEnregTve;
        public int lNoEnregTuo, lNoEnregTcs, lNoEnregTxc;
        public int lCpteur; public int lCpteurBis;
        /// <summary>
        /// Both write flags are set to true by Initialize; every other bool in the class keeps its
        /// default of false.
        /// </summary>
        public bool bEcrireInPS;
        public bool bEcrireInPSFraisMission; public double lfTauxKmCollabo;
        public int lNbreSalaries;
        public DateTime? vDateClotureDosExe;
        public string szRaisonSocialeDossier; public DateTime? vDateForRechDataDossier; public bool bOnlyListeDossiers;
        public string szCodeAppliEleFact;
        /// <summary>
        /// Of these application codes, only vszCodeApplicationForTbt is assigned in this class, by
        /// SetCodeAppliEleFactAndStruArg. The rest stay null unless set elsewhere, and Initialize
        /// does not reset them.
        /// </summary>
        public string vszCodeApplicationForTbt; public string vszCodeApplicationForTlm; public string vszCodeApplicationForTpa;
        public string vszCodeApplicationForTve; public string vszCodeApplicationForTuo;
        public string vszCodeApplicationForTcs; public string vszCodeApplicationForTxc;
        public string vszCodeApplicationForTfa; public string vszCodeApplicationForErr;
        /// <summary>
        /// One destination per output. Initialize gives each its own short key ("tjf", "tru", "tfm"
        /// and so on), which is the only thing distinguishing them here.
        /// </summary>
        public StruRcdDest strRcdDestTjf; public StruRcdDest strRcdDestTru; public StruRcdDest strRcdDestTfm;
        public StruRcdDest strRcdDestTlm; public StruRcdDest strRcdDestTpa;
        public StruRcdDest strRcdDestTve; public StruRcdDest strRcdDestTuo;
        public StruRcdDest strRcdDestTcs; public StruRcdDest strRcdDestTxc;
        public StruDecimalisation strDecimalisation;
        #endregion
        #endregion
        
        #region Constructeurs
        /// <summary>
        /// Kept only to be forwarded to the StruArg and StruRcdDest objects built in Initialize.
        /// ClassesDAO is also used by SetCodePaysAndDecimalesForMonnaie.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Stores the two references and nothing else; call Initialize before reading any field.
        /// </summary>
        public StruTempsDuSite(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        { ArgumentsDAO = myArgumentsDAO; ClassesDAO = myClassesDAO; }
        #endregion

        /// <summary>
        /// strDecimalisation is passed by ref, so the library may fill it or replace the instance.
        /// Code that kept an earlier reference to strDecimalisation could then be holding a
        /// different object. Call after Initialize so a StruDecimalisation exists.
        /// </summary>
        public void SetCodePaysAndDecimalesForMonnaie() { ClassesDAO.Library.SetCodePaysAndDecimalesForMonnaieDec(ref strDecimalisation); }
        /// <summary>
        /// The code values are read from strArgArg itself, not from the clone. If Initialize runs
        /// after this method, strArg is overwritten with a fresh StruArg, but szCodeAppliEleFact
        /// and vszCodeApplicationForTbt keep their values because Initialize never touches them.
        /// </summary>
        public void SetCodeAppliEleFactAndStruArg(StruArg strArgArg)
        { strArg = strArgArg.Clone(); szCodeAppliEleFact = strArgArg.strArgConst.vszCodeApplicationEleFactFrm;
            vszCodeApplicationForTbt = strArgArg.GetCodeApplicationTbtFrm();
        }

        /// <summary>
        /// Procédure qui initialise les zones de travail
        /// </summary>
        public void Initialize()
        {
            // Every sub-object is allocated first, and only then is each one's Initialize called.
            // Calling Initialize again therefore discards all previous totals, recordsets and
            // table records and starts from new objects.
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strImprPS = new StruImprPS();
            strFiltrePrcp01 = new StruFiltrePrcp01(); strCiviliteDossier = new StruCiviliteDossier();
            strDecimalisation = new StruDecimalisation();
            strRuptTempsDuSite = new StruRuptTempsDuSite();
            strTotalColActMois = new StruTotauxTempsDuSite(); strTotalColAct = new StruTotauxTempsDuSite();
            strTotalFD = new StruTotauxTempsDuSite(); strTotalMisMil = new StruTotauxTempsDuSite(); strTotalDossier = new StruTotauxTempsDuSite();
            strTotalCollabo = new StruTotauxTempsDuSite();
            strTotalGroupeEntite = new StruTotauxTempsDuSite();
            strTotalGeneral = new StruTotauxTempsDuSite();
            strTotalFacture = new StruTotauxTempsDuSite();
            strTotalEntGrpBURuptTsc = new StruRuptTsc(); strTotalEntGrpLIRuptTsc = new StruRuptTsc();
            strTotalTotGenBURuptTsc = new StruRuptTsc(); strTotalTotGenLIRuptTsc = new StruRuptTsc();
            strNameMoisEntGrp = new StruNameMois(); strNameMoisTotGen = new StruNameMois();
            strTotauxBalAgee = new StruTotauxBalAgee();
            strBalanceAgee = new StruBalanceAgee();
            strLstPrixColl = new StruLstPrixColl();
            // Each StruRcdDest receives the same ArgumentsDAO and ClassesDAO as this instance, so
            // all destinations share that context.
            strRcdDestTjf = new StruRcdDest(ArgumentsDAO, ClassesDAO); strRcdDestTru = new StruRcdDest(ArgumentsDAO, ClassesDAO); strRcdDestTfm = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTlm = new StruRcdDest(ArgumentsDAO, ClassesDAO); strRcdDestTpa = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTve = new StruRcdDest(ArgumentsDAO, ClassesDAO); strRcdDestTuo = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTcs = new StruRcdDest(ArgumentsDAO, ClassesDAO); strRcdDestTxc = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strFac = new TableFactures(); strFai = new TableFactureImpr(); strDos = new TableDossiers();
            strMia = new TableMissionAutre(); strMis = new TableMissions(); strMic = new TableMissionCode(); strMim = new TableMissionMillesime();
            strMpi = new TableMissionsActivitesPrevues(); strMbu = new TablePeriodicite();
            strDosEntite = new TableDossiers(); strExeEntite = new TableExercices(); strCpx = new TableCompteExercice();
            strLig = new TableLignesComptables(); strHco = new TableHistoCollaborateur(); strCol = new TableCollaborateurs();
            strJou = new TableJournaux();
            strGrp = new TableGroupes(); strGra = new TableGroupeAutre(); strDcc = new TableDossierCompteClient(); strPro = new TableProduction();
            // Second phase: each object's own Initialize runs now that all of them exist. The
            // calls on the totals and the aged-balance totals do nothing, because their Initialize
            // bodies are empty.
            strArg.Initialize(); strImprPS.Initialize();
            strFiltrePrcp01.Initialize(); strCiviliteDossier.Initialize();
            strDecimalisation.Initialize();
            strRuptTempsDuSite.Initialize();
            strTotalColActMois.Initialize(); strTotalColAct.Initialize();
            strTotalFD.Initialize(); strTotalMisMil.Initialize(); strTotalDossier.Initialize();
            strTotalCollabo.Initialize(); strTotalGroupeEntite.Initialize(); strTotalGeneral.Initialize();
            strTotalFacture.Initialize();
            strTotalEntGrpBURuptTsc.Initialize(); strTotalEntGrpLIRuptTsc.Initialize();
            strTotalTotGenBURuptTsc.Initialize(); strTotalTotGenLIRuptTsc.Initialize();
            strNameMoisEntGrp.Initialize(); strNameMoisTotGen.Initialize();
            strTotauxBalAgee.Initialize();
            strBalanceAgee.Initialize();
            strLstPrixColl.Initialize();
            // The keys must stay paired with their fields. For example, swapping "tuo" and "tve"
            // would send each destination's work under the other's key.
            strRcdDestTjf.Initialize("tjf"); strRcdDestTru.Initialize("tru"); strRcdDestTfm.Initialize("tfm");
            strRcdDestTlm.Initialize("tlm"); strRcdDestTpa.Initialize("tpa");
            strRcdDestTve.Initialize("tve"); strRcdDestTuo.Initialize("tuo");
            strRcdDestTcs.Initialize("tcs"); strRcdDestTxc.Initialize("txc");
            // These two flags are the only values forced to true here. After Initialize, the
            // writing controlled by bEcrireInPS and bEcrireInPSFraisMission starts enabled.
            bEcrireInPS = true; bEcrireInPSFraisMission = true;
            rcdTempsADO = new ADODB.Recordset();
        }
    }
        
    #region Totaux du temps du site
    /// <summary>
    /// Totaux à écrire dans le PS
    /// </summary>
    public class StruTotauxBalAgee
    {
        /// <summary>
        /// Four amount buckets plus a total. Nothing shown fills them or checks that the buckets
        /// add up to lfMontantTotal.
        /// </summary>
        public double lfMontantInferieur30, lfMontant30_60, lfMontant60_90, lfMontantSuperieur90, lfMontantTotal;
        public double lfSoldeDebitCompte, lfSoldeCreditCompte;
        /// <summary>
        /// Debit and credit balances are kept separately, with a second pair and one amount
        /// reserved for the Tve and Tuo outputs.
        /// </summary>
        public double lfSoldeDebitCompteForTve, lfSoldeCreditCompteForTve, lfMontantComptableForTuo;
        public string szLibelleEtatFacture; public bool bMontantDifferent;

        /// <summary>
        /// Empty, so calling it on a used instance does not clear the amounts. To get zeros,
        /// replace the instance, as StruTempsDuSite.Initialize does.
        /// </summary>
        public void Initialize() { }
    }
    /// <summary>
    /// Totaux à écrire dans le PS
    /// </summary>
    public class StruTotauxTempsDuSite
    {
        /// <summary>
        /// Prix de revient FD ou Collabo
        /// </summary>
        public double lfPrixRevient;
        /// <summary>
        /// Montant facturable FD ou Collabo
        /// </summary>
        public double lfMtFacturable;
        /// <summary>
        /// Montant en cours FD ou Collabo
        /// </summary>
        public double lfEnCours;
        /// <summary>
        /// Nombre de factures FD ou Collabo
        /// </summary>
        public int lNbreFactures;
        /// <summary>
        /// Quantité autre FD ou Collabo
        /// </summary>
        public double lfQuantiteAutre;
        /// <summary>
        /// Nombre d'heures FD ou Collabo
        /// </summary>
        public double lfNombreHeures;
        /// <summary>
        /// Prix de revient FD pour TP
        /// </summary>
        public double lfPrixRevientTP;
        /// <summary>
        /// Prix de vente FD pour TP
        /// </summary>
        public double lfPrixVenteTP;
        /// <summary>
        /// Prix de revient FD
        /// </summary>
        public double lfPrixRevientFD;
        /// <summary>
        /// Prix de vente FD
        /// </summary>
        public double lfPrixVenteFD;
        /// <summary>
        /// Frais de mission FD ou Collabo
        /// </summary>
        public double lfFraisMission;
        /// <summary>
        /// Heures non facturables FD ou Collabo
        /// </summary>
        public double lfHeuresNonFacturables;
        /// <summary>
        /// Montant Facture FD
        /// </summary>
        public double lfMontantFacture;
        /// <summary>
        /// Montant Prix de Vente Budgété FD
        /// </summary>
        public double lfPrixVenteBudgete;
        /// <summary>
        /// Nombre d'enregistrements pour un FD
        /// </summary>
        public int lNbreEnregFD;

        /// <summary>
        /// Ecart réalisé factures - prix de vente
        /// </summary>
        public double lfEcartReaFactPrixVente;

        /// <summary>
        /// Total HT factures
        /// </summary>
        public double lfLfaMontantHTTot;
        /// <summary>
        /// Total TVA factures
        /// </summary>
        public double lfLfaMontantTVATot;
        /// <summary>
        /// Total TTC factures
        /// </summary>
        public double lfLfaMontantTTCTot;
        
        /// <summary>
        /// Frais mission TVA-Km
        /// </summary>
        public double lfFraisMissKMNombre;
        /// <summary>
        /// Frais mission TVA-Km
        /// </summary>
        public double lfFraisMissKMPrix;
        /// <summary>
        /// Frais mission TVA-Transport
        /// </summary>
        public double lfFraisMissTransport;
        /// <summary>
        /// Frais mission Parking-Péage
        /// </summary>
        public double lfFraisMissParkingPeage;
        /// <summary>
        /// Frais mission TVA-Restaurant
        /// </summary>
        public double lfFraisMissRestaurant;
        /// <summary>
        /// Frais mission TVA-Autres
        /// </summary>
        public double lfFraisMissAutres;
        /// <summary>
        /// Frais mission TVA-Total FM
        /// </summary>
        public double lfFraisMissTVA;
        
        /// <summary>
        /// Total HT FO suivant le bon d'obtention Catégorie forfait
        /// </summary>
        public double lfTotHTFO;
        /// <summary>
        /// Total HT AC suivant le bon d'obtention Catégorie Acompte
        /// </summary>
        public double lfTotHTAC;
        /// <summary>
        /// Total HT RA suivant le bon d'obtention Catégorie Rappel
        /// </summary>
        public double lfTotHTRA;
        /// <summary>
        /// Total HT TP suivant le bon d'obtention Catégorie TP
        /// </summary>
        public double lfTotHTTP;
        /// <summary>
        /// Total HT LI suivant le bon d'obtention Catégorie Libre
        /// </summary>
        public double lfTotHTLI;
        /// <summary>
        /// Total HT BU suivant le bon d'obtention Catégorie Bulon
        /// </summary>
        public double lfTotHTBU;
        /// <summary>
        /// Total HT FD suivant le bon d'obtention Catégorie
        /// </summary>
        public double lfTotHTFD;
        /// <summary>
        /// Total HT FM suivant le bon d'obtention Catégorie
        /// </summary>
        public double lfTotHTFM;
        /// <summary>
        /// Total HT CO suivant le bon d'obtention Catégorie
        /// </summary>
        public double lfTotHTCO;
        /// <summary>
        /// Total HT RC suivant le bon d'obtention Catégorie
        /// </summary>
        public double lfTotHTRC;
        /// <summary>
        /// Total HT RF suivant le bon d'obtention Catégorie
        /// </summary>
        public double lfTotHTRF;
        /// <summary>
        /// Total HT PR suivant le bon d'obtention Catégorie
        /// </summary>
        public double lfTotHTPR;
        /// <summary>
        /// Total HT AC par Forfait
        /// </summary>
        public double lfTotHTACFO;
        /// <summary>
        /// Total HT RA par Forfait
        /// </summary>
        public double lfTotHTRAFO;
        /// <summary>
        /// Total HT AN Avoir
        /// </summary>
        public double lfTotHTAN;
        /// <summary>
        /// Total HT FO et AC 
        /// </summary>
        public double lfTotHTFOAC;
        /// <summary>
        /// Total HT AC Bulon
        /// </summary>
        public double lfTotHTACBU;
        /// <summary>
        /// Total HT AC Libre
        /// </summary>
        public double lfTotHTACLI;
        /// <summary>
        /// Total HT RA Bulon
        /// </summary>
        public double lfTotHTRABU;
        /// <summary>
        /// Total HT RA Libre
        /// </summary>
        public double lfTotHTRALI;
        /// <summary>
        /// Total HT AUTRES
        /// </summary>
        public double lfTotHTAutres;
        
        /// <summary>
        /// Empty like the aged-balance version: the doubles and counts are zero only on a newly
        /// created instance. Reusing an instance for a new group would carry over its previous
        /// sums.
        /// </summary>
        public void Initialize() { }
    }
        
    #endregion

    #region Revalorisation SiteGeo
    #region distKilomDocOrDuFd
    /// <summary>
    /// Structure des données du TRU
    /// </summary>
    public class StruDistKilomDoq
    {
        #region Déclaration de variables

        #region Structure des fichiers
        /// <summary>
        /// Working area for the screen editing a dossier's kilometre distance.
        /// </summary>
        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruOneLineDistKilomDoq strOneLineDistKilomDoq;
        public ADODB.Recordset rcdPrd;
        /// <summary>
        /// Initialize never assigns this grid, so the caller must attach it before any code uses
        /// it.
        /// </summary>
        public CustomDataGridView grdDataGrid02;
        /// <summary>
        /// Both start at 0 and Initialize does not reset them, so they keep their values across
        /// repeated Initialize calls.
        /// </summary>
        public int lNoZoneInError, lIndiceLigne;
        #endregion
        #endregion
        
        #region Constructeurs
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public StruDistKilomDoq(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        { ArgumentsDAO = myArgumentsDAO; ClassesDAO = myClassesDAO; } 
        #endregion

        /// <summary>
        /// Procédure qui initialise les zones de travail
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strOneLineDistKilomDoq = new StruOneLineDistKilomDoq();
            // Recordset here resolves to ADODB.Recordset through the ADODB using; it is created
            // unopened.
            rcdPrd = new Recordset();
            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strOneLineDistKilomDoq.Initialize();
        }
    }

    /// <summary>
    /// Structure des données du TRU 
    /// </summary>
    public class StruOneLineDistKilomDoq
    {
        /// <summary>
        /// Holds one edited line. The old and new kilometre values are nullable so that a missing
        /// figure can be told apart from 0 km.
        /// </summary>
        public string vszNomDossier, vszAdresse1, vszCodePostal, vszVille, vszCodeDossier;
        public double? vlfNbreKmNew, vlfNbreKmOld; 
        public int? vlNoEnregDos, vlNoEnregDoq;

        /// <summary>
        /// Sets every field back to null, so one instance can be reused line by line without
        /// leaking values from the previous line.
        /// </summary>
        public void Initialize()
        { vszNomDossier = null; vszAdresse1 = null; vszCodePostal = null; vszVille = null; vszCodeDossier = null;
            vlfNbreKmNew = null; vlfNbreKmOld = null; vlNoEnregDos = null; vlNoEnregDoq = null;
        }
    }
    #endregion
        
    #region distKilomSiteGeo
    /// <summary>
    /// Same line layout as StruOneLineDistKilomDoq, plus the site name and code. The second record
    /// number is vlNoEnregPrd instead of vlNoEnregDoq.
    /// </summary>
    public class StruOneLineDistKilomSiteGeo
    {
        public string vszNomDossier, vszAdresse1, vszCodePostal, vszVille, vszCodeDossier, vszNomSiteGeo, vszCodeSiteGeo;
        public double? vlfNbreKmNew, vlfNbreKmOld;
        public int? vlNoEnregDos, vlNoEnregPrd;

        /// <summary>
        /// Clears all eleven fields to null, including both site fields, before the next line is
        /// loaded.
        /// </summary>
        public void Initialize()
        { vszNomDossier = null; vszAdresse1 = null; vszCodePostal = null; vszVille = null; vszCodeDossier = null; vszNomSiteGeo = null; vszCodeSiteGeo = null;
            vlfNbreKmNew = null; vlfNbreKmOld = null; vlNoEnregDos = null; vlNoEnregPrd = null;
        }
    }
        
    /// <summary>
    /// Structure des données du TRU
    /// </summary>
    public class StruDistKilomSiteGeo
    {
        #region Déclaration de variables

        #region Structure des fichiers
        /// <summary>
        /// Same pattern as StruDistKilomDoq, with its own line type.
        /// </summary>
        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruOneLineDistKilomSiteGeo strOneLineDistKilomSiteGeo;
        public ADODB.Recordset rcdPrd;
        /// <summary>
        /// Initialize does not set grdDataGrid03; it stays null until the caller assigns it.
        /// </summary>
        public CustomDataGridView grdDataGrid03;
        public int lNoZoneInError, lIndiceLigne;
        #endregion
        #endregion

        
        #region Constructeurs
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public StruDistKilomSiteGeo(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        { ArgumentsDAO = myArgumentsDAO; ClassesDAO = myClassesDAO; } 
        #endregion

        /// <summary>
        /// Procédure qui initialise les zones de travail
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strOneLineDistKilomSiteGeo = new StruOneLineDistKilomSiteGeo();
            rcdPrd = new Recordset();
            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strOneLineDistKilomSiteGeo.Initialize();
        }
    }

    /// <summary>
    /// One line of a site change, holding the new and old libellé and code side by side so both can
    /// be shown or compared. Initialize resets all seven fields to null.
    /// </summary>
    public class StruOneLineSiteGeo
    {
        public string vszLibelleSiteNew, vszCodeSiteNew; public int? vlNoEnregPrd, vlNoEnregCaf;
        public string vszLibelleSiteOld, vszCodeSiteOld, vszCodeCategorie;

        public void Initialize()
        { vszLibelleSiteNew = null; vszCodeSiteNew = null; vlNoEnregPrd = null; vlNoEnregCaf = null;
            vszLibelleSiteOld = null; vszCodeSiteOld = null; vszCodeCategorie = null;
        }
    }

    /// <summary>
    /// Working area for reassigning a product's site.
    /// </summary>
    public class StruSiteGeo
    {
        #region Déclaration de variables

        #region Structure des fichiers
        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruOneLineSiteGeo strOneLineSiteGeo;
        public CustomDataGridView grdDataGrid01;
        /// <summary>
        /// Separate New and Old instances for each product table, so the record before the change
        /// and the record after it can be held at the same time.
        /// </summary>
        public TableProduits strPrdNew, strPrdOld;
        public TableProduitTer strPteNew, strPteOld; public TableProduitAutre strPraNew, strPraOld;
        public TableCategorieFamille strCaf;
        public ADODB.Recordset rcdPrd;
        /// <summary>
        /// Not reset by Initialize, so they keep their values across repeated calls.
        /// </summary>
        public int lIndiceLigne, lNoZoneInError;
        public bool bRechargerGrid;
        #endregion
        #endregion


        #region Constructeurs
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public StruSiteGeo(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        { ArgumentsDAO = myArgumentsDAO; ClassesDAO = myClassesDAO; } 
        #endregion

        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strOneLineSiteGeo = new StruOneLineSiteGeo();
            strPrdNew = new TableProduits(); strPteNew = new TableProduitTer(); strPraNew = new TableProduitAutre();
            strPrdOld = new TableProduits();
            strPteOld = new TableProduitTer(); strPraOld = new TableProduitAutre(); strCaf = new TableCategorieFamille();
            rcdPrd = new ADODB.Recordset();
            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strOneLineSiteGeo.Initialize();
            // Reset to false on each Initialize, so a reload request left over from a previous use
            // is dropped.
            bRechargerGrid = false;
        }
    }
    #endregion
    #endregion

    #region Structure des zones de réseau NetLocalGroup
    /// <summary>
    /// Structure des données d'un site
    /// </summary>
    public class StruNetLocalGroup
    {
        /// <summary>
        /// Initialize only creates strArg. iNumFileTxt, szBuffer, szPathFileNameTempo and
        /// szNameAdministrateurs keep their current values, or 0 and null on a new instance.
        /// </summary>
        public StruArg strArg;
        public int iNumFileTxt;
        public string szBuffer, szPathFileNameTempo;
        public string szNameAdministrateurs;
        
        #region Constructeurs
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public StruNetLocalGroup(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        { ArgumentsDAO = myArgumentsDAO; ClassesDAO = myClassesDAO; } 
        #endregion

        public void Initialize() { strArg = new StruArg(ArgumentsDAO, ClassesDAO); strArg.Initialize(); }
    }
    #endregion

    #region Structures des zones de la GED
    /// <summary>
    /// Structure des contrôles des enregs de la base de données
    /// </summary>
    public class StruEnregCtrlInFrm
    {
        #region Déclaration de variables

        /// <summary>
        /// Links form controls to database records. Initialize sets only strArg, the two recordsets
        /// and strDcv. The form, control and name fields must be assigned by the caller.
        /// </summary>
        public StruArg strArg;
        public System.Windows.Forms.Control.ControlCollection controlCollection;
        public System.Windows.Forms.Form form;
        public System.Windows.Forms.ComboBox comboBox;
        public System.Windows.Forms.RadioButton radioButton;
        public System.Windows.Forms.TextBox textBox;
        public System.Windows.Forms.CheckBox checkBox;
        public System.Windows.Forms.MaskedTextBox maskedTextBox;
        public string szFormName, szClefSuppl;
        /// <summary>
        /// Starts at 0 and is never reset by Initialize.
        /// </summary>
        public int lNoEnregTcv;
        public ADODB.Recordset rcdTcv; public ADODB.Recordset rcdDcv; public TableDicoVal strDcv;
        #endregion

        #region Constructeurs
        private ClassesDAO ClassesDAO { get; set; }
        private ArgumentsDAO ArgumentsDAO { get; set; }
        public StruEnregCtrlInFrm(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        { ArgumentsDAO = myArgumentsDAO; ClassesDAO = myClassesDAO; } 
        #endregion

        public void Initialize()
        { strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            rcdTcv = new ADODB.Recordset(); rcdDcv = new ADODB.Recordset(); strDcv = new TableDicoVal();
            strArg.Initialize();
        }
    }
    #endregion
    
    /// <summary>
    /// Structure de travail pour une Attach de Table
    /// </summary>
    public class StruAttachTableMdb
    {
        #region Déclaration de variables

        /// <summary>
        /// Source and destination databases, each with an open flag. Nothing in this class opens or
        /// closes them; the flags start false in the constructor.
        /// </summary>
        public DAO.Database BddOrig, BddDest;
        public bool bBddOpenOrig, bBddOpenDest;
        public StruArg strArg;
        /// <summary>
        /// Stays null until OpenDAOWorkSpace runs.
        /// </summary>
        public DAO.Workspace DAOWorkSpace { get; set; }
        DAO.DBEngine DAODBEngine { get; set; }
        public bool bZoneTravOpenDAO { get; set; }
        #endregion

        
        #region Constructeurs
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public StruAttachTableMdb(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        { ArgumentsDAO = myArgumentsDAO; ClassesDAO = myClassesDAO;
            // Unlike the other holders, the constructor does real work here: it creates the
            // DBEngine and clears all three flags. Initialize only builds strArg, so calling it
            // again leaves the engine and the flags as they are.
            DAODBEngine = new DAO.DBEngine(); bZoneTravOpenDAO = false; bBddOpenOrig = false; bBddOpenDest = false;
        } 
        #endregion

        public void Initialize()
        { strArg = new StruArg(ArgumentsDAO, ClassesDAO); strArg.Initialize(); }
        /// <summary>
        /// Safe to call repeatedly: the flag makes every call after the first do nothing. It takes
        /// Workspaces[0], the engine's default workspace, rather than creating one.
        /// </summary>
        public void OpenDAOWorkSpace()
        { if (!bZoneTravOpenDAO) { DAOWorkSpace = DAODBEngine.Workspaces[0]; bZoneTravOpenDAO = true; }}
        public void CloseZoneTravStruTravBddDAO()
        {
            // The flag is cleared only after Close returns. If Close throws, the error is shown in
            // a dialog, bZoneTravOpenDAO stays true, and a later call will try to close the
            // workspace again.
            try { if (bZoneTravOpenDAO) { DAOWorkSpace.Close(); bZoneTravOpenDAO = false; } }
            catch (Exception e)
            { ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "CloseZoneTravStruTravBddDAO"); }
        }
    }
}
