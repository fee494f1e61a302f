/*
 * Holds the state passed between billing and reporting routines in plain classes. Covered here are
 * list filter criteria, a tree-node descriptor, the labels of a product form, and names, dates and
 * sums for weeks, months, quarters and years. Also covered are break accumulators and one
 * aggregate, StruTbaTbq, that owns most of the others. Almost every class is built in two steps:
 * the constructor or field defaults leave nested objects null, and Initialize creates them and
 * calls each one's own Initialize. Callers must therefore call Initialize before reading nested
 * members. StruTbaTbq adds methods that copy a filter and its argument block from another source
 * and keep a saved clone of the filter.
 */
using System;
using System.Windows.Forms;

using BillingDAO.Tables;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Holds list filter criteria: a group record number, name and label text, a millesime code
    /// with its own string, nullable mission date bounds with matching string fields, four person
    /// codes, bMasquer switches and prebuilt SQL filter strings. Initialize resets only the SQL
    /// filter strings and vlFiltreNoEnregExpSign. Every criterion and switch above keeps its value
    /// across Initialize, so a caller reusing an instance must clear those itself.
    /// </summary>
    public class StruFiltreDosMisFac
    {
        //Non liés aux propriétés
        //Liés au critères de filtres

        // ========================== Filtres ====================

        public int? vlNoEnregGroupeFacturation;
        public string vszNomDossier;
        public string vszLibelleMission;
        public string vszCodeMillesime;
        public string vszOperateurOnMillesime;
  
        public DateTime? vDateDebutMissionFiltre;
        public DateTime? vDateFinMissionFiltre;

        public string vszOperDateDebutMissionFiltre;
        public string vszOperDateFinMissionFiltre;

        public string vszCodeExpertComptableFiltre;
        public string vszCodeCollaborateurMissionFiltre;
        public string vszCodeResponsableMissionFiltre;
        public string vszCodeDosResponsableDossierFiltre;

        /// <summary>
        /// Boolean fields default to false, so a newly constructed filter has every bMasquer switch
        /// off until a caller sets it, and Initialize never changes them.
        /// </summary>
        public bool bMasquerToutesMissions;
        public bool bMasquerMissionsVerrouillees;
        public bool bMasquerMissionsCloturees;
        public bool bMasquerMisMilExercicePcdt;

        public bool bMasquerFacturesPHF;
        public bool bMasquerFacturesProjet;
        public bool bMasquerFacturesVerrouillees;
        public bool bMasquerFacturesImprimees;
        public bool bMasquerFacturesComptabilisees;

        public bool bMasquerGroupeVide;
        public bool bMasquerGroupeArchive;
        public bool bMasquerMissionsTransferees;


        // ========================== FILTRES VUS EN SQL ==================

        //Pour dossier
        public string szFiltreNomDossier;
        //Pour mission
        public string szFiltreNomMission;

        //Pour groupe de facturation
        public string szFiltreGroupeFacturation;

        public int? vlFiltreNoEnregExpSign;

        /// <summary>
        /// Sets the three SQL filter strings and vlFiltreNoEnregExpSign to null. Calling it twice
        /// gives the same result as calling it once.
        /// </summary>
        public void Initialize()
        {

            // ========================== FILTRES VUS EN SQL ==================
            szFiltreNomDossier = null;
            szFiltreNomMission = null;
            szFiltreGroupeFacturation = null;

            vlFiltreNoEnregExpSign = null;
        }
    }


    /// <summary>
    /// Describes one node through two flags, bEstDossier and bEstEntite, plus the mission tables
    /// behind it. The constructor keeps the two context objects, which bTestIfNodeDifferent needs
    /// to reach ClassesDAO.CopyLibrary. It also creates strTablesMission, so that field is non-null
    /// from construction. Passing a null myClassesDAO leaves the comparison method unable to run.
    /// </summary>
    public class StruGestionMissDossPriberel
    {

            /// <summary>
            /// Le noeud est un dossier.
            /// </summary>
            public bool bEstDossier;
            /// <summary>
            /// Le noeud est une entité.
            /// </summary>
            public bool bEstEntite;

            public StruTablesMission strTablesMission;

            ArgumentsDAO ArgumentsDAO { get; set; }

            ClassesDAO ClassesDAO { get; set; }




            public StruGestionMissDossPriberel(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            {
                ArgumentsDAO = myArgumentsDAO;
                ClassesDAO = myClassesDAO;

                strTablesMission = new StruTablesMission();
            }

            /// <summary>
            /// Returns true as soon as the argument's mission record number, bEstDossier or
            /// bEstEntite differs from this node; otherwise it returns false. Both record numbers
            /// go through CopyLibrary.lNullZero before the comparison, so it is made on those
            /// results, not on the raw nullable values. Example: both nodes have the same mission
            /// number, this node has bEstDossier true and the argument has it false, so the result
            /// is true. The argument is passed by ref but is only read.
            /// </summary>
            public bool bTestIfNodeDifferent(ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg) !=
                    ClassesDAO.CopyLibrary.lNullZero(this.strTablesMission.strMis.vlMisNoEnreg) ||
                    strGestionMissDossPriberelArg.bEstDossier != this.bEstDossier ||
                    strGestionMissDossPriberelArg.bEstEntite != this.bEstEntite)
                {
                    return true;

                }
                return false;
            }


            /// <summary>
            /// Clears both flags and replaces strTablesMission with a new instance before calling
            /// that instance's Initialize. Any other holder of the old mission-table object no
            /// longer sees changes made through this node.
            /// </summary>
            public void Initialize()
            {
                bEstDossier = false;
                bEstEntite = false;
                strTablesMission = new StruTablesMission();
                strTablesMission.Initialize();

            }

        }

    /// <summary>
    /// Carries the texts and switches for a product form: category code, window title, label texts
    /// and a product selection count. Initialize sets only the form type to
    /// enumTypeFormProduitOther and the count to 0. All strings and the other booleans keep
    /// whatever was assigned, so callers fill them after calling Initialize.
    /// </summary>
    public class StruTitleWinAndTextLabelForProduits
    {
        public string szCodeCategorieProduit;
        public string szTitleForm;
        public string szTextForCodeProduit;
        public string szTextForLibelleProduit;
        public string szTextForLblSelectionDuProduit;
        public string szNameCategorie;
        public bool bCategorieFeminin;
        public bool bRensLibellesForCodeAndLibelle;
        public bool bFirstCaractereIsVoyelle;
        public EnumTypeFormProduit enumTypeFormProduitFrm;
        public int lNbreProdSelect;


        public void Initialize()
        {
            enumTypeFormProduitFrm = EnumTypeFormProduit.enumTypeFormProduitOther;
            lNbreProdSelect = 0;
        }
    }

    /// <summary>
    /// Six week slots numbered 01 to 06, each with a name and nullable start and end dates.
    /// Initialize does nothing, so RazAttributs is the method that actually clears the slots.
    /// </summary>
    public class StruNameSemaine
    {
        public string szNameSem01;
        public string szNameSem02;
        public string szNameSem03;
        public string szNameSem04;
        public string szNameSem05;
        public string szNameSem06;

        public DateTime? vDateDebSem01;
        public DateTime? vDateDebSem02;
        public DateTime? vDateDebSem03;
        public DateTime? vDateDebSem04;
        public DateTime? vDateDebSem05;
        public DateTime? vDateDebSem06;

        public DateTime? vDateFinSem01;
        public DateTime? vDateFinSem02;
        public DateTime? vDateFinSem03;
        public DateTime? vDateFinSem04;
        public DateTime? vDateFinSem05;
        public DateTime? vDateFinSem06;

        public void Initialize()
        {

        }

        /// <summary>
        /// Sets all eighteen fields to null: the six names, then the six start dates, then the six
        /// end dates. A slot read afterwards must be treated as absent, not as a date.
        /// </summary>
        public void RazAttributs()
        {
            szNameSem01 = null;
            szNameSem02 = null;
            szNameSem03 = null;
            szNameSem04 = null;
            szNameSem05 = null;
            szNameSem06 = null;

            vDateDebSem01 = null;
            vDateDebSem02 = null;
            vDateDebSem03 = null;
            vDateDebSem04 = null;
            vDateDebSem05 = null;
            vDateDebSem06 = null;

            vDateFinSem01 = null;
            vDateFinSem02 = null;
            vDateFinSem03 = null;
            vDateFinSem04 = null;
            vDateFinSem05 = null;
            vDateFinSem06 = null;
        }
    }

    /// <summary>
    /// Twelve month name strings and twelve year strings, one pair per month slot, plus the int
    /// iMoisDateDebut. Initialize is empty, so the strings stay null and the int stays 0 until a
    /// caller fills them.
    /// </summary>
    public class StruNameMois
    {
        public int iMoisDateDebut;

        public string szNameMois01;
        public string szNameMois02;
        public string szNameMois03;
        public string szNameMois04;
        public string szNameMois05;
        public string szNameMois06;
        public string szNameMois07;
        public string szNameMois08;
        public string szNameMois09;
        public string szNameMois10;
        public string szNameMois11;
        public string szNameMois12;

        public string vszAnneeMois01;
        public string vszAnneeMois02;
        public string vszAnneeMois03;
        public string vszAnneeMois04;
        public string vszAnneeMois05;
        public string vszAnneeMois06;
        public string vszAnneeMois07;
        public string vszAnneeMois08;
        public string vszAnneeMois09;
        public string vszAnneeMois10;
        public string vszAnneeMois11;
        public string vszAnneeMois12;

        public void Initialize()
        {

        }
    }

    /// <summary>
    /// Twelve nullable month values. Until assigned, each slot is null rather than 0, so readers
    /// summing or displaying them must handle null. Initialize does not set them.
    /// </summary>
    public class StruSommeMois
    {
        public double? vlfMois01;
        public double? vlfMois02;
        public double? vlfMois03;
        public double? vlfMois04;
        public double? vlfMois05;
        public double? vlfMois06;
        public double? vlfMois07;
        public double? vlfMois08;
        public double? vlfMois09;
        public double? vlfMois10;
        public double? vlfMois11;
        public double? vlfMois12;

        public void Initialize()
        {


        }
    }
    /// <summary>
    /// Three nullable fields, all set back to null by Initialize.
    /// </summary>
    public class StruConstTbq01
    {
        public int? viTotalPlanDeChargeCollabo;
        public int? viDetailPlanDeChargeCollabo;
        public string szLibelleForTotalPlanDeChargeCollabo;

        public void Initialize()
        {
            viTotalPlanDeChargeCollabo = null;
            viDetailPlanDeChargeCollabo = null;
            szLibelleForTotalPlanDeChargeCollabo = null;
        }
    }

    /// <summary>
    /// Accumulates one break level. It holds the codes and labels that identify the level, overall
    /// totals as nullable doubles, and for each total a StruSommeMois of the same measure (revient,
    /// vente, minutes, heures and their Bis and Ter variants). This gives every total a twelve-slot
    /// monthly breakdown.
    /// </summary>
    public class StruRuptTbq01
    {
        public string vszCodeEntite;
        public string vszCodeGroupe;
        public string vszCodeDossier;
        public string vszCodeMission;
        public string vszCodeMillesime;
        public string vszCodeProduit;
        public string vszCodeCollabo;
        public string vszOrigData;
        public string vszTypeData;

        public int? viActiviteNonFacturable;
        public int? viActiviteNonPrevue;

        public string vszLibelleMissionMillesime;
        public string vszCodeResponsableDossier;
        public string vszCodeExpertComptableSignataire;

        //Libellés des rupts
        public string szLibelleMission;
        public string szLibelleEntite;
        public string szLibelleGroupe;
        public string szLibelleDossier;
        public string szLibelleEquipe;
        public string szLibelleProduit;
        public string szLibelleCollabo;
        public string szLibelleResponsableDossier;
        public string szLibelleExpertComptableSignataire;

        public int? vlNoEnregMission;

        // Sommes données à afficher
        public double? vlfSomPxRevient;
        public double? vlfSomPxVente;
        public double? vlfSomPxMinutes;
        public double? vlfSomPxHeures;
        public double? vlfSomPxMinutesBis;
        public double? vlfSomPxHeuresBis;
        public double? vlfSomPxMinutesTer;
        public double? vlfSomPxHeuresTer;

        public bool bAllAbsencesSaufJoursFeries;

        //Mois
        public StruSommeMois strSomPxRevient;
        public StruSommeMois strSomPxVente;
        public StruSommeMois strSomPxMinutes;
        public StruSommeMois strSomPxHeures;
        public StruSommeMois strSomPxMinutesBis;
        public StruSommeMois strSomPxHeuresBis;
        public StruSommeMois strSomPxMinutesTer;
        public StruSommeMois strSomPxHeuresTer;

        /// <summary>
        /// Creates eight new StruSommeMois objects, replacing any previous ones, so every monthly
        /// slot returns to null. Codes, labels, the overall vlfSom totals and
        /// bAllAbsencesSaufJoursFeries are not reset here. Creation comes before the Initialize
        /// calls because calling Initialize on a still-null field would throw.
        /// </summary>
        public void Initialize()
        {
            strSomPxRevient = new StruSommeMois();
            strSomPxVente = new StruSommeMois();
            strSomPxMinutes = new StruSommeMois();
            strSomPxHeures = new StruSommeMois();
            strSomPxMinutesBis = new StruSommeMois();
            strSomPxHeuresBis = new StruSommeMois();
            strSomPxMinutesTer = new StruSommeMois();
            strSomPxHeuresTer = new StruSommeMois();

            strSomPxRevient.Initialize();
            strSomPxVente.Initialize();
            strSomPxMinutes.Initialize();
            strSomPxHeures.Initialize();
            strSomPxMinutesBis.Initialize();
            strSomPxHeuresBis.Initialize();
            strSomPxMinutesTer.Initialize();
            strSomPxHeuresTer.Initialize();
        }
    }

    /// <summary>
    /// Collects one bRupt switch per possible break field, the field lists used for inserts,
    /// single-field names and two origin-data slots. Initialize only creates and initializes
    /// strTpiRuptTbq and strRuptTbu; every string, switch and int keeps its value.
    /// </summary>
    public class StruOrderByTbaTbq
    {
        public string vszRegrptSqlFrm;
        public StruTpiRupt strTpiRuptTbq;
        public StruRuptTbu01 strRuptTbu;
        public bool bRuptCodeEntite;
        public bool bRuptCodeGroupe;
        public bool bRuptCodeDossier;
        public bool bRuptCodeMission;
        public bool bRuptCodeMillesime;
        public bool bRuptCodeProduit;
        public bool bRuptNomEquipe;
        public bool bRuptCodeCollabo;
        public bool bRuptNoEnregMission;
        public bool bRuptOrigData;
        public bool bRuptActiviteNonFacturable;
        public bool bRuptActiviteNonPrevue;
        public bool bRuptLibelleMissionMillesime;
        public bool bRuptResponsableDossier;
        public bool bRuptExpertComptableSignataire;
        public bool bExisteNomEquipe;
        public bool bExisteCodeCollabo;
        public bool bDebTbq;
        public bool bGererAffTotalBudgRealDiff;
        public string szFieldsInsertTgt;
        public string szFieldsInsertTbqForTgt;
        public string szFieldsInsertTbqForTge;
        public string szFieldsInsertTge;
        /// <summary>
        /// Not set by this class's Initialize. StruTbaTbq.Initialize assigns it after creating a
        /// new StruOrderByTbaTbq, so it survives that reset.
        /// </summary>
        public string szRadicalTempBudgAct; //priberel106
        public string szOneFieldLibTge;
        public string szOneFieldLibTbq;
        public string szOneFieldCodTbq;
        /// <summary>
        /// Two origin-data slots, 01 and 02, each made of an order number, a short label and a full
        /// label, declared field by field instead of as an array.
        /// </summary>
        public int lOrderByOrigData01;
        public string szLibelleReduit01;
        public string szLibelleComplet01;
        public int lOrderByOrigData02;
        public string szLibelleReduit02;
        public string szLibelleComplet02;


        public void Initialize()
        {
            strTpiRuptTbq = new StruTpiRupt();
            strRuptTbu = new StruRuptTbu01();

            strTpiRuptTbq.Initialize();
            strRuptTbu.Initialize();
        }
    }



    /// <summary>
    /// Holds the current month's bounds, a collaborator name, minute counters and the output
    /// settings for a PDF state. The counters are plain ints, so they start at 0 and never hold
    /// null.
    /// </summary>
    public class StruForTbl
    {

        public DateTime? vDebutMoisCourant;
        public DateTime? vFinMoisCourant;

        public string vszNomCollaboForTbl;

        //Liés aux variables membres
        public int lSomPtcNombreMinutesTravaillees;
        public int lSommMinutesNonTravaillees;
        public int lBuaNombreMinutes;
        public int lSommMinutesTpsAdm;

        // Pour les CA
        public int lTempsPresenceTheorique;

        public int lTacTagNombreMinutes;

        public string szNameForFilePdfEtatPRIBEREL;

        public string szChoixSortieForEtatPRIBEREL;
        /// <summary>
        /// Nullable bool that Initialize sets back to null. Readers must handle three states: null,
        /// true and false.
        /// </summary>
        public bool? vbOpenEtatWithRDLC;
        public void Initialize()
        {
            vbOpenEtatWithRDLC = null;
        }
        /// <summary>
        /// Zeroes the six minute counters. The month bounds, the collaborator name and the PDF
        /// output settings are left unchanged, so the same instance can be reused across
        /// collaborators or periods without losing them.
        /// </summary>
        public void RazCompteursTemps()
        {
            lSomPtcNombreMinutesTravaillees = 0;
            lSommMinutesNonTravaillees = 0;
            lBuaNombreMinutes = 0;
            lSommMinutesTpsAdm = 0;
            lTempsPresenceTheorique = 0;
            lTacTagNombreMinutes = 0;
        }
    }
    /// <summary>
    /// Holds one collaborator's six-week breakdown, each week both as a nullable minute count and
    /// as text in the szMMHH fields, with matching totals. Its six week slots line up with the six
    /// slots of StruNameSemaine. Initialize leaves every field as it is.
    /// </summary>
    public class StruForTbn
    {


        public int? vlNoEnregCollaboForTbn;
        public string vszCodeCollaboForTbn;
        public string vszNomCollaboForTbn;


        public string vszNomEquipeForTbn;
        public double? vlfSomNombreHeuresPro;

        public int? vlSomNombreMinutesTagOrTac;


        public string szMMHHTagOrTac;


        public string szMMHHSem01;
        public string szMMHHSem02;
        public string szMMHHSem03;
        public string szMMHHSem04;
        public string szMMHHSem05;
        public string szMMHHSem06;
        public string szMMHHTotal;

        public int? vlNbreMinSem01;
        public int? vlNbreMinSem02;
        public int? vlNbreMinSem03;
        public int? vlNbreMinSem04;
        public int? vlNbreMinSem05;
        public int? vlNbreMinSem06;
        public int? vlNbreMinTotal;

        public void Initialize()
        {

        }
    }
    /// <summary>
    /// Start and end dates of a previous period. Initialize is empty, so both stay null until
    /// assigned.
    /// </summary>
    public class StruForCompCA
    {
        public DateTime? vPerPcdteDateDeb;
        public DateTime? vPerPcdteDateFin;


        public void Initialize()
        {

        }
    }
    /// <summary>
    /// Same break identity as StruRuptTbq01, but its sums are broken down by quarter (four slots)
    /// and by year (three slots) instead of by month. It adds an invoiced-amount total that exists
    /// only at the year level.
    /// </summary>
    public class StruRuptTbu01
    {
        //Liés à la requête (2010-08-02)
        public string vszCodeEntite;
        public string vszCodeGroupe;
        public string vszCodeDossier;
        public string vszCodeMission;
        public string vszCodeMillesime;
        public string vszCodeProduit;
        public string vszCodeCollabo;
        public string vszOrigData;

        public int? viActiviteNonFacturable;
        public int? viActiviteNonPrevue;

        public string vszLibelleMissionMillesime;
        public string vszCodeResponsableDossier;
        public string vszCodeExpertComptableSignataire;


        //    'Libellés des rupts
        public string szLibelleMission;
        public string szLibelleEntite;
        public string szLibelleGroupe;
        public string szLibelleDossier;
        public string szLibelleProduit;
        public string szLibelleCollabo;
        public string szLibelleResponsableDossier;
        public string szLibelleExpertComptableSignataire;


        public int? vlNoEnregMission;


        // Sommes données à afficher
        public double? vlfSomMtFacture;
        public double? vlfSomPrixRevient;
        public double? vlfSomPxVente;


        public double? vlfSomPxMinutes;
        public double? vlfSomPxHeures;



        //Trimestre
        public StruSommeTrim strTrimSomPxRevient;
        public StruSommeTrim strTrimSomPxVente;
        public StruSommeTrim strTrimSomPxMinutes;
        public StruSommeTrim strTrimSomPxHeures;



        public StruSommeAnnee strAnneeSomMtFacture;
        public StruSommeAnnee strAnneeSomPxRevient;
        public StruSommeAnnee strAnneeSomPxVente;
        public StruSommeAnnee strAnneeSomPxMinutes;
        public StruSommeAnnee strAnneeSomPxHeures;

        /// <summary>
        /// Creates four StruSommeTrim and five StruSommeAnnee objects and then initializes each,
        /// replacing earlier ones. The fifth year object holds the invoiced amount, which has no
        /// quarter counterpart. Codes, labels and overall totals are not reset.
        /// </summary>
        public void Initialize()
        {

            strTrimSomPxRevient = new StruSommeTrim();
            strTrimSomPxVente = new StruSommeTrim();
            strTrimSomPxMinutes = new StruSommeTrim();
            strTrimSomPxHeures = new StruSommeTrim();

            strAnneeSomMtFacture = new StruSommeAnnee();
            strAnneeSomPxRevient = new StruSommeAnnee();
            strAnneeSomPxVente = new StruSommeAnnee();
            strAnneeSomPxMinutes = new StruSommeAnnee();
            strAnneeSomPxHeures = new StruSommeAnnee();

            strTrimSomPxRevient.Initialize();
            strTrimSomPxVente.Initialize();
            strTrimSomPxMinutes.Initialize();
            strTrimSomPxHeures.Initialize();

            strAnneeSomMtFacture.Initialize();
            strAnneeSomPxRevient.Initialize();
            strAnneeSomPxVente.Initialize();
            strAnneeSomPxMinutes.Initialize();
            strAnneeSomPxHeures.Initialize();

        }
    }

    /// <summary>
    /// Central state for a run. It holds dates and application codes, recordsets, record numbers,
    /// counters, seven destination recordsets and most of the structures above. The constructor
    /// only stores the two context objects; every nested object and recordset stays null until
    /// Initialize(string) runs. The other methods read strArg or strFiltrePrcp01, so Initialize or
    /// one of the Rens methods must come first.
    /// </summary>
    public class StruTbaTbq
    {
        public DateTime? vDateDebFrm;
        public DateTime? vDateFinFrm;
        public string vszCodeApplicationTbaTbqFrm;
        public string vszCodeApplicationForTmiTrm;
        public string vszCodeApplicationForTfaTrm;
        public string vszCodeApplicationEtatsFactu;
        public string vszCodeCollaboTbaTbqFrm;
        public bool bCalcForTag;

        public double lfNbreMinutesBuaBagPam;
        public double lfNbreHeuresBuaBagPam;
        public bool bDatasFromBuaBag;
        public DateTime? vDateBuaBagPam;
        public int lTypeDataBuBagPam;

        /// <summary>
        /// These recordset fields are replaced by new RecordsetClass instances each time Initialize
        /// runs.
        /// </summary>
        public ADODB.Recordset JeuTcoOrigADO;
        public ADODB.Recordset JeuEquOrigADO;
        public ADODB.Recordset JeuCmaOrigADO;

        public ADODB.Recordset rcdTba;
        public ADODB.Recordset rcdTbq;
        public ADODB.Recordset rcdTgk;


        //'Numéro des enregistrements sélectionnés dans chaque table
        public int lNoEnregTbu;
        public int lNoEnregTbq;
        public int lNoEnregTgk;
        public int lNoEnregTbn;
        public int lNoEnregTbf;

        //'Compteurs généraux
        public int lTotAn;
        public int lTotAnBis;
        public int lTotAnTer;
        public double? vlfTotAn;
        public int lSens;
        //'Divers
        public string szListeFieldsTbqGroupBy;

        public string szSubQryWhTbq;

        public string szRadicTgaTgbTgrTgd;
        public string szTableNameTgaTgbTgrTgd;

        public int lTypeRechInTbqActivites;
        public bool bCongesPayesRttSeuls;

        public bool bPlanningGlobal;

        public bool bLancerImpression;


        //Les recordset destinations
        public StruRcdDest strRcdDestTbf;
        public StruRcdDest strRcdDestTbq;
        public StruRcdDest strRcdDestTbu;
        public StruRcdDest strRcdDestTbd;
        public StruRcdDest strRcdDestTgk;
        public StruRcdDest strRcdDestTbl;
        public StruRcdDest strRcdDestTbn;
        //' Les structures peuvent contenir d'autres structures


        //Les structures
        public StruArg strArg;
        public StruNameMois strNameMois;
        public StruNameTrim strNameTrim;
        public StruNameAnnee strNameAnnee;
        public StruNameSemaine strNameSemaine;
        public StruRuptTbq01 strRuptTbq;
        public StruOrderByTbaTbq strOrderByTbaTbq;
        public StruFiltrePrcp01 strFiltrePrcp01;
        /// <summary>
        /// Receives strFiltrePrcp01.Clone() from both Rens methods, taken after the working filter
        /// is assigned.
        /// </summary>
        public StruFiltrePrcp01 strFiltrePrcp01Sau;
        public StruRuptTbu01 strRuptTbu;
        public StruConstTbq01 strConstTbq;
        public StruRuptTempsDuSite strRuptTempsDuSite;
        public StruRuptSynBudgReaFac strRuptSynBudgReaFac;
        public StruRuptSynBudgReaFac strRuptSynBudgReaFacDoss;
        public StruSynBudgReaFac strSynBudgReaFac;
        public StruForTbl strForTbl;
        public StruForTbn strForTbn;
        public StruPlannMultiColl strPlannMultiColl;
        public StruDroitsCollPriberel strDroitsCollPriberel;
        public StruForCompCA strForCompCA;
        public TableCategorieFamille strCaf;


        public string szContenuFieldOrigTbq;

        public ClsReportViewer01 clsReportViewer01;

        ArgumentsDAO ArgumentsDAO { get; set; }

        ClassesDAO ClassesDAO { get; set; }

        public StruTbaTbq(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;

            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Copies vszCodeApplicationTmiFrm from strArg.strArgConst into
        /// vszCodeApplicationForTmiTrm. With strArg still null, for example before Initialize, the
        /// member access throws a NullReferenceException.
        /// </summary>
        public void SetCodeAppliEleFactAndStruArg()
        {
            vszCodeApplicationForTmiTrm = strArg.strArgConst.vszCodeApplicationTmiFrm;
        }

        /// <summary>
        /// Takes strArg and strFiltrePrcp01 from another StruTbaTbq by plain assignment. It stores
        /// a Clone() of that instance's filter as the saved copy. The argument is passed by ref but
        /// is never reassigned.
        /// </summary>
        public void RensStruFiltrePrcp01WithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            strArg = strTbaTbqArg.strArg;
            strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
            strFiltrePrcp01Sau = strTbaTbqArg.strFiltrePrcp01.Clone();
        }

        /// <summary>
        /// Stores a clone of the given argument block. It builds an AppliFiltrePrcp01 from
        /// ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR and takes the working filter from
        /// RensStruFiltrePrcp01Library applied to ArgumentsDAO.strFiltrePrcp01. That field is
        /// passed by ref, so the library call may replace it. The saved clone is made last, so it
        /// captures the computed filter, not the earlier one.
        /// </summary>
        public void RensStruFiltrePrcp01(ref StruArg strArgArg)
        {

            strArg = strArgArg.Clone();

            AppliFiltrePrcp01 modAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            strFiltrePrcp01 = modAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);

            strFiltrePrcp01Sau = strFiltrePrcp01.Clone();
        }

        /// <summary>
        /// Keeps the collaborator code only when viGrpCollaborateurChoisi equals 2, the case where
        /// a single collaborator was chosen. Any other value sets vszCodeCollaboTbaTbqFrm to null,
        /// so a code from an earlier filter never lingers.
        /// </summary>
        public void SetCodeCollaboTbaTbqFrmFromStruFiltrePrcp01()
        {
            if (strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi == 2)
            {
                vszCodeCollaboTbaTbqFrm = strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur;
            }
            else
            {
                vszCodeCollaboTbaTbqFrm = null;
            }
        }

        /// <summary>
        /// Runs in three phases: create every nested structure, then call each one's Initialize,
        /// then set up the destinations, recordsets, budget radical and print switch. strCaf and
        /// clsReportViewer01 are only constructed. The radical is assigned after strOrderByTbaTbq
        /// is recreated; assigning it earlier would be lost. Counters, record numbers, dates and
        /// the Divers strings keep their previous values.
        /// </summary>
        public void Initialize(string szRadicalTempBudgActArg)
        {

            //Les structures
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strNameMois = new StruNameMois();
            strNameTrim = new StruNameTrim();

            strNameAnnee = new StruNameAnnee();
            strNameSemaine = new StruNameSemaine();

            strRuptTbq = new StruRuptTbq01();
            strOrderByTbaTbq = new StruOrderByTbaTbq();


            strFiltrePrcp01 = new StruFiltrePrcp01();
            strFiltrePrcp01Sau = new StruFiltrePrcp01();
            strRuptTbu = new StruRuptTbu01();
            strConstTbq = new StruConstTbq01();

            strForTbl = new StruForTbl();
            strForTbn = new StruForTbn();
            strPlannMultiColl = new StruPlannMultiColl();
            strDroitsCollPriberel = new StruDroitsCollPriberel();
            strForCompCA = new StruForCompCA();


            strRuptTempsDuSite = new StruRuptTempsDuSite();
            strRuptSynBudgReaFac = new StruRuptSynBudgReaFac();
            strRuptSynBudgReaFacDoss = new StruRuptSynBudgReaFac();
            strSynBudgReaFac = new StruSynBudgReaFac();


            //Les Recordset destination
            strRcdDestTbq = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTbu = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTbd = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTgk = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTbl = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTbn = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTbf = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strCaf = new TableCategorieFamille();

            clsReportViewer01 = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

            strArg.Initialize();
            strNameMois.Initialize();
            strNameTrim.Initialize();

            strNameAnnee.Initialize();
            strNameSemaine.Initialize();

            strRuptTbq.Initialize();
            strOrderByTbaTbq.Initialize();


            strFiltrePrcp01.Initialize();
            strFiltrePrcp01Sau.Initialize();
            strRuptTbu.Initialize();
            strConstTbq.Initialize();

            strForTbl.Initialize();
            strForTbn.Initialize();
            strPlannMultiColl.Initialize();
            strDroitsCollPriberel.Initialize();
            strForCompCA.Initialize();
            

            strRuptTempsDuSite.Initialize();
            strRuptSynBudgReaFac.Initialize();
            strRuptSynBudgReaFacDoss.Initialize();
            strSynBudgReaFac.Initialize();


            // Each radical string matches the suffix of its field name, for example strRcdDestTbq
            // gets "tbq". Keep the two in step when adding a destination.
            strRcdDestTbq.Initialize("tbq");
            strRcdDestTbu.Initialize("tbu");
            strRcdDestTbd.Initialize("tbd");
            strRcdDestTgk.Initialize("tgk");
            strRcdDestTbl.Initialize("tbl");
            strRcdDestTbn.Initialize("tbn");
            strRcdDestTbf.Initialize("tbf");

            // The new recordsets replace any held before. The previous ones are not closed here.
            JeuTcoOrigADO = new ADODB.RecordsetClass();
            JeuEquOrigADO = new ADODB.RecordsetClass();
            JeuCmaOrigADO = new ADODB.RecordsetClass();
            rcdTba = new ADODB.RecordsetClass();
            rcdTbq = new ADODB.RecordsetClass();
            rcdTgk = new ADODB.RecordsetClass();

            strOrderByTbaTbq.szRadicalTempBudgAct = szRadicalTempBudgActArg;


            // After Initialize the print switch is on, so callers that want no printing must set
            // it to false afterwards.
            bLancerImpression = true;

        }
    }

    /// <summary>
    /// Small holder of an application code, a filter and an argument block. Its constructor stores
    /// only the context objects; Initialize creates and initializes the filter and the argument
    /// block and clears the code.
    /// </summary>
    public class StruRemplirTempBudgAct01
    {
        public string vszCodeApplicationForTba;
        public StruFiltrePrcp01 strFiltrePrcp01;

        public StruArg strArg;


        ArgumentsDAO ArgumentsDAO { get; set; }

        ClassesDAO ClassesDAO { get; set; }

        public StruRemplirTempBudgAct01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;

            ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {

            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            vszCodeApplicationForTba = null;

        }
    }

    /// <summary>
    /// Four quarter names and matching year strings, plus the int iMoisTrimDateDebut. Initialize
    /// leaves them all as they are.
    /// </summary>
    public class StruNameTrim
    {

        public int iMoisTrimDateDebut;


        public string szNameTrim01;
        public string szNameTrim02;
        public string szNameTrim03;
        public string szNameTrim04;
        public string vszAnneeTrim01;
        public string vszAnneeTrim02;
        public string vszAnneeTrim03;
        public string vszAnneeTrim04;
        public void Initialize()
        {

        }
    }

    /// <summary>
    /// Three period slots, each with a year string and nullable start and end dates. This matches
    /// the three values of StruSommeAnnee. Initialize does nothing.
    /// </summary>
    public class StruNameAnnee
    {
        public string vszAnneePer01;
        public string vszAnneePer02;
        public string vszAnneePer03;
        public DateTime? vDateDeb01;
        public DateTime? vDateDeb02;
        public DateTime? vDateDeb03;
        public DateTime? vDateFin01;
        public DateTime? vDateFin02;
        public DateTime? vDateFin03;
        public void Initialize()
        {

        }
    }

    /// <summary>
    /// Four nullable quarter values, one per name slot in StruNameTrim. They stay null until
    /// assigned.
    /// </summary>
    public class StruSommeTrim
    {

        public double? vlfTrim01;
        public double? vlfTrim02;
        public double? vlfTrim03;
        public double? vlfTrim04;

        public void Initialize()
        {

        }
    }
    /// <summary>
    /// Three nullable year values, matching the three periods of StruNameAnnee.
    /// </summary>
    public class StruSommeAnnee
    {
        public double? vlfAn01;
        public double? vlfAn02;
        public double? vlfAn03;

        public void Initialize()
        {

        }
    }

}
