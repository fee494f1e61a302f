/*
 * Holds the selection state for billing reports. StruEtatsFactuValues keeps every criterion value
 * as a public field. StruEtatsFactu wraps that value set together with a StruArg, a
 * StruDroitsCollPriberel, references to WinForms controls and tree-node bookkeeping.
 * StruEtatsFactu is built with an ArgumentsDAO and a ClassesDAO, and its Initialize must run
 * before its structure fields are used. Initialize creates the StruArg from that DAO pair, creates
 * the value set and the rights structure, and then calls Initialize on each of the three.
 * StruEtatsFactuValues.Initialize in turn builds and initializes its six nested selection
 * structures and sets three enum defaults; its other fields are left untouched.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;
using CalneLia.BillingCore.ConstantsTypes;
using System;
using System.Windows.Forms;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Flat container for criterion values, grouped by the tab separator comments. Most
    /// single-value criteria are nullable so they can stay unset. Note that vszDateCloture is a
    /// nullable DateTime even though its prefix matches the string fields. On a new instance, every
    /// field not named in Initialize is null or false.
    /// </summary>
    public class StruEtatsFactuValues
    {
        //------------------- Onglet Critères principaux--------------------
        public Nullable<DateTime> vDateDebut01Princip;
        public Nullable<DateTime> vDateFin01Princip;
        public Nullable<DateTime> vDateDebut02Princip;
        public Nullable<DateTime> vDateFin02Princip;
        public string vszCodeEntitePrincip01;
        public string vszCodeEntitePrincip02;
        /// <summary>
        /// Dossier codes come as an Un / Debut / Fin triple next to the viGrpChoixCodeDossier int
        /// below. The same pattern repeats for collaborators, billing groups, missions, millésimes
        /// and products. Nothing in this class links the choice value to which of the three codes
        /// is filled.
        /// </summary>
        public string vszCodeDossierUn;
        public string vszCodeDossierDebut;
        public string vszCodeDossierFin;
        //
        public string vszFormeJuridique;
        public string vszApe;
        public string vszStatutFiscal;
        public string vszRegimeFiscal;
        public string vszVille;
        public string vszCodePostal;
        public Nullable<DateTime> vszDateCloture;
        public string vszGroupeDossier;
        public string vszResponsableEntrepriseDossier;
        public string vszInterlocuteurClientDossier;
        public string vszCodeExpSignataire;
        public string vszCodeRspDossier;

        /// <summary>
        /// Every viGrp field is a nullable int, so null stays distinct from any chosen value
        /// including 0. Initialize never sets any of them.
        /// </summary>
        public Nullable<int> viGrpChoixCodeDossier;
        public Nullable<int> viGrpDosArchiveResFrm;
        public Nullable<int> viGrpDossierProprietaire;
        public Nullable<int> viGrpDossierCabinet;

        public string vszCodeCollaboUn;
        public string vszCodeCollaboDebut;
        public string vszCodeCollaboFin;
        public Nullable<int> viGrpColArchiveResFrm;
        public Nullable<int> viGrpChoixCodeCollabo;
        public string vszCodeEntiteCollaborateur;

        public string vszCodeGrpFactUn;
        public string vszCodeGrpFactDebut;
        public string vszCodeGrpFactFin;
        public Nullable<int> viGrpGrpFactArchiveResFrm;
        public Nullable<int> viGrpChoixCodeGrpFact;

        public string vszCodeMissionUn;
        public string vszCodeMissionDebut;
        public string vszCodeMissionFin;
        public Nullable<int> viGrpChoixCodeMission;

        public string vszCodeMillesimeUn;
        public string vszCodeMillesimeDebut;
        public string vszCodeMillesimeFin;
        public Nullable<int> viGrpChoixCodeMillesime;
        public Nullable<int> viGrpStatutMissionVerrouResFrm;
        public Nullable<int> viGrpStatutMissionTransfertResFrm;
        public Nullable<int> viGrpStatutMissionClotureResFrm;
        public string vszCodeResponsableMission;
        public string vszCodeCollaborateurMission;
        public Nullable<int> viGrpDateDebutMission;
        public Nullable<int> viGrpDateFinMission;
        public Nullable<int> viGrpDateVerrouillageMission;
        public Nullable<DateTime> vDateDebMissDateInfEgale;
        public Nullable<DateTime> vDateDebMissDateEgale;
        public Nullable<DateTime> vDateFinMissDateSupEgale;
        public Nullable<DateTime> vDateFinMissDateEgale;
        public Nullable<DateTime> vDateVerrMissSupEgale;
        public Nullable<DateTime> vDateVerrMissInfEgale;
        public Nullable<DateTime> vDateVerrMissEgale;

        //--------------- Onglet Données de production I---------------
        public StruSelProdCat strSelProdCatProd;
        /// <summary>
        /// strSelProdCatProd and strSelProdCatFact share the StruSelProdCat type but are built as
        /// two separate objects in Initialize, so they are set independently.
        /// </summary>
        public StruSelStatutLigProdEnCours strSelStatutLigProdEnCours;
        public StruSelEleFact strSelEleFact;
        //
        public Nullable<int> viGrpLignesProductionRepriseANFrm;
        public Nullable<int> viGrpLignesNonFactureesLigProd01Frm;
        public Nullable<int> viGrpNonFacturablesLigProd02Frm;
        public Nullable<int> viGrpDejaFactureesLigProd02Frm;
        public Nullable<int> viGrpMontantVenteLigProd;
        /// <summary>
        /// The gap threshold is a nullable double that sits beside its own viGrpEcartWhSof choice.
        /// Either one can be null without the other.
        /// </summary>
        public Nullable<double> vlfEcartWhSof;
        public Nullable<int> viGrpEcartWhSof;
        public bool bCalcPrixRevientNoIfLigneNonFacturableFrm;
        public bool bPrendreEnCompteMontantTVAPourFMFrm;
        public Nullable<int> viGrpDataEtatSortie;

        //--------------- Onglet Données de production II--------------
        public StruSelProdCat strSelProdCatFact;
        //
        public Nullable<int> viGrpPrelevementsHorsFactureFrm;
        public Nullable<int> viGrpFacturesAcompteFrm;
        public Nullable<int> viGrpFacturesProjetFrm;
        public Nullable<int> viGrpFactVerrFacturePHFFrm;
        public Nullable<int> viGrpFacturesRepriseANFrm;
        public bool bImprFactSansFacturesFrm;
        public bool bImprFactSansFacturesComptaFrm;
        public bool bImprFactSansFacturesImprFrm;
        public string vszImprFactModeRegltFrm;
        /// <summary>
        /// Due-date range for invoices. As with the other date pairs, both ends are optional and
        /// unchecked here.
        /// </summary>
        public Nullable<DateTime> vDateEcheanceFactureDebutFrm;
        public Nullable<DateTime> vDateEcheanceFactureFinFrm;
        public string vszImprFactCritereTriFrm;

        //-------------------- Onglet Zones libres I------------------
        public StruZonesLibres strZonesLibres;

        //------------------- Onglet Produits------------------------
        public string vszCodeProduitUn;
        public string vszCodeProduitDebut;
        public string vszCodeProduitFin;
        public Nullable<int> viGrpChoixCodeProduit;

        //------------------- Onglet Evt-Act------------------------
        public Nullable<DateTime> vDateDebutEvtAct;
        public Nullable<DateTime> vDateFinEvtAct;
        public string vszCodeEntiteEvtAct;
        /// <summary>
        /// Record numbers such as this one, vlOlgNoEnregOlg and vlNoEnregDestinataireOlgContact are
        /// nullable ints, so null is their unset state rather than 0.
        /// </summary>
        public Nullable<int> vlNoEnregContactEvtAct;
        public Nullable<int> viGrpEEContactEvtAct;
        public string vszCodeCollaboEmetteurEvtAct;
        public Nullable<int> viGrpCollaborateurEmetteurEvtAct;
        public string vszCodeCollaboConcerneEvtAct;
        public Nullable<int> viGrpCollaborateurConcerneEvtAct;
        public string vszCodeRspEquipeEvtAct;
        public string vszEvtActStatutEvt;
        public string vszEvtActSensEvt;
        public string vszEvtActPrioriteEvt;
        public string vszEvtActActivityEvt;
        public string vszEvtActActivityAct;
        public string vszEvtActCategoryAct;
        public string vszEvtActTexteLibreEvt;
        public string vszEvtActTexteLibreAct;
        /// <summary>
        /// Four independent selection flags, all false on a new instance. Nothing in this class
        /// requires at least one of them to be true.
        /// </summary>
        public bool bEvtActSelEvenement;
        public bool bEvtActSelActivites;
        public bool bEvtActSelBudgetsPlannings;
        public bool bEvtActSelTempsPasses;
        public Nullable<int> viGrpEvtActStatutArchiveCollaborConcerne;
        public Nullable<int> viGrpBudgPlannFaitNonFait;

        //------------------- Onglet OLG---------------------------
        public Nullable<DateTime> vDateDebutOlg;
        public Nullable<DateTime> vDateFinOlg;
        public string vszCodeEntiteOlg;
        public string vszCodeCollaboPrevuOlg;
        public Nullable<int> viGrpCollaborateurPrevuOlg;
        public Nullable<int> vlOlgNoEnregOlg;
        public Nullable<int> viGrpChoixOlgOlg;
        public string vszCodeActiviteOlg;
        public Nullable<int> viGrpChoixActiviteOlg;
        public string vszCodeRspEquipeOlg;
        public Nullable<int> vlNoEnregDestinataireOlgContact;
        public string vszCodeResponsableMissionOlg;
        public string vszCodeCollaborateurMissionOlg;
        public StruSelFamilleOlg strSelFamilleOlg;
        public Nullable<int> viGrpPeriodiciteOlg;
        public Nullable<int> viGrpStatutCollPrevuOlg;
        public Nullable<int> viGrpStatutOlg;
        public Nullable<int> viGrpTenueOlg;
        public string vszCodeEntiteCont;
        public string vszCodeCollaboConcerneCont;
        public Nullable<int> viGrpCollaborateurConcerneCont;
        public string vszRoleContact;
        public string vszFamilleRoleContact;
        public Nullable<int> viGrpRoleContact;
        public Nullable<int> viGrpFamilleRoleContact;
        public string vszCategorieContact;
        public Nullable<int> viGrpCategorieContact;
        public string vszCodeResponsableMissionCont;
        public string vszCodeCollaborateurMissionCont;
        public bool bSelContAnnuaireInterneCont;
        public bool bSelContContactsDPCont;
        public bool bSelContContactsPublicsCont;
        public bool bSelContContactsPersonnelsCont;
        public Nullable<int> viGrpStatutCollConcerneOlg;

        //----------------- Onglet Valorisations-------------------
        public Nullable<int> viGrpValorisationBudgetFrm;
        public string vszNameValorisationBudgetFrm;

        //------------------- Autre -------------------------------
        public EnumGrdLivreTypeLettrage enumGrdLivreTypeLettrageResFrm;
        public EnumGrdLivreTypeJournal enumGrdLivreTypeJournalResFrm;
        public EnumTriEtatCompFactuCompta enumTriEtatCompFactuComptaResFrm;
        public bool bEtatCompFactuComptaDiffOnlyResFrm;
        public string szTypePourcentagePerfColl2ResFrm;
        //
        #region +++++++++++++++++++++++++++++ PROCEDURES ET FONCTIONS ++++++++++++++++++++++++++++++++++++
        public void Initialize()
        {
            // Each nested structure is built before its own Initialize runs. Calling this method
            // again replaces all six nested structures with fresh ones and resets the three enums.
            // Every other field (dates, codes, flags, group choices) keeps its earlier value, so
            // this is not a full reset of the object.
            strSelProdCatProd = new StruSelProdCat();
            strSelStatutLigProdEnCours = new StruSelStatutLigProdEnCours();
            strSelProdCatFact = new StruSelProdCat();
            strZonesLibres = new StruZonesLibres();
            strSelFamilleOlg = new StruSelFamilleOlg();
            strSelEleFact = new StruSelEleFact();
            //
            strSelProdCatProd.Initialize();
            strSelStatutLigProdEnCours.Initialize();
            strSelProdCatFact.Initialize();
            strZonesLibres.Initialize();
            strSelFamilleOlg.Initialize();
            strSelEleFact.Initialize();
            //
            enumTriEtatCompFactuComptaResFrm = EnumTriEtatCompFactuCompta.Date;
            enumGrdLivreTypeLettrageResFrm = EnumGrdLivreTypeLettrage.LettrageSage;
            enumGrdLivreTypeJournalResFrm = EnumGrdLivreTypeJournal.JournalGlobal;
        }
        #endregion
    }

    /// <summary>
    /// Screen-level state for a billing report. It holds the DAO pair, the argument and rights
    /// structures, the current criterion values, the chosen form mode and references to WinForms
    /// controls such as the tree view, context menus, help buttons and date-explanation labels.
    /// </summary>
    public class StruEtatsFactu
    {
        /// <summary>
        /// In this class, only the constructor sets these private DAO properties. Their sole use
        /// here is to build StruArg inside Initialize.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }        
        public StruArg strArg;
        public StruEtatsFactuValues strEtatsFactuValues;
        public StruDroitsCollPriberel strDroitsCollPriberel;
        public EnumFrmFactuEtats01 enumFrmFactuEtats01VpdFrm;
        /// <summary>
        /// Initialize creates none of the WinForms references in this class (tree, node, context
        /// menus, buttons, labels). They stay null until a caller assigns them.
        /// </summary>
        public TreeView trvTreeView;
        public TreeNode node01;
        public string szCodeNoeud01;
        public ContextMenuStrip contextMenuEcranImprXlsPdf;
        public ContextMenuStrip contextMenuXls;
        public bool bDroitRspEquipe;
        //
        public int lIndiceNode;
        public string szCodeChoixSortie;
        public string szQryRspEquipe;
        public string szQryCollConcerne;
        //
        public bool bDbcEvtActResponsableEquipeVisible;
        public bool bDbcCodeCollaboConcerneEvtActEnable;
        //
        public Button cmdAideEtatPrincip;
        public Label lblTexteExplicatifForDatesPrincip;
        public Label lblTexteExplicatifForDatesOlg;
        public Label lblTexteExplicatifForDatesEvtAct;
        public Label lblTexteExplicatifForDatesContacts;
        public Button cmdAideEtatEvtAct;
        public Button cmdAideEtatOlg;
        public Button cmdAideEtatCont;
        #region +++++++++++++++++++++++++++++ PROCEDURES ET FONCTIONS ++++++++++++++++++++++++++++++++++++
        /// <summary>
        /// Only stores the DAO pair. Initialize must follow, because strEtatsFactuValues, for one,
        /// is null until it runs.
        /// </summary>
        public StruEtatsFactu(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {
            // The three structures are created first and only then initialized.
            // strEtatsFactuValues.Initialize also builds its own nested structures. The form mode
            // is reset to RenvoiResultatRecherche on every call.
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strEtatsFactuValues = new StruEtatsFactuValues();
            strDroitsCollPriberel = new StruDroitsCollPriberel();           
            enumFrmFactuEtats01VpdFrm = EnumFrmFactuEtats01.RenvoiResultatRecherche;
            //
            strArg.Initialize();
            strEtatsFactuValues.Initialize();
            strDroitsCollPriberel.Initialize();
        }
        #endregion
    }
}
