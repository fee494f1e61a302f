/*
 * Holds the state shared between a form and the data layer while a TableFactures record and its
 * lines are edited. This state includes table records, two parallel sets of mission records, four
 * CustomDataGridView grids, four line buffers, summary labels, the current cell position, flags
 * and nullable totals. Initialize creates fresh table records, a new closed ADODB recordset and
 * the four buffers, and initializes each buffer right after creating it. The grids and labels are
 * never created here and stay null until assigned from outside.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;
using System.Windows.Forms;
using ADODB;
using System;

namespace BillingDAO.ConstantsTypes
{
  // Struct pour ligne à ligne
  public class StruModifyFacture
  {
    // Struture généraliste
    public int?                                      vlNoEnregFacFrm;
    
    // Facture
    public TableFactures                   strFac;
    public TableFactureLibelle             strFab;       
    public TableFactureLibelleImpr         strFli;
    public TableFactureImpr                strFai;
    public TableFactureImprDevise          strFid;
    public TableDeviseMonnaie              strDmo;
    /// <summary>
    /// strFacVente, strFacAvoir and strFacBefore are three more TableFactures records; Initialize
    /// gives each its own instance, so right after it writing one does not change strFac or the
    /// others.
    /// </summary>
    public TableFactures                   strFacVente;
    public TableFactures                   strFacAvoir;
    public TableFactures                   strFacBefore;
    // LigFactAcompte
    public TableLigFactAcompte             strLfc;
    public TableLignesFactures             strLfa;
    /// <summary>
    /// The strFirst records form a second set parallel to strLfa and the strMis group below;
    /// Initialize creates separate instances for both sets, so they share no object after it runs.
    /// </summary>
    public TableLignesFactures             strFirstLfa;
    
    public TableMissions                   strFirstMis;
    public TableMissionAutre               strFirstMia;
    public TableMissionLibelle             strFirstMil;
    public TableMissionCode                strFirstMic;
    public TableMissionMillesime           strFirstMim;
    
    public TableMissions                   strMis;
    public TableMissionAutre               strMia;
    public TableMissionLibelle             strMil;
    public TableMissionCode                strMic;
    public TableMissionMillesime           strMim;
    
    //  Objets issus des contrôles graphiques
    public CustomDataGridView              grdDataGridLigFact;          
    /// <summary>
    /// Initialize does not create the grids; each stays null until assigned from outside.
    /// </summary>
    public CustomDataGridView              grdDataGridEcheancier;       
    public CustomDataGridView              grdDataGridAnnexes;          
    public CustomDataGridView              grdDataGridAcomptes;        
    //
    public bool                                      bColumnCodeSectAnaVisible;
    //  Activation programme 'Activités Prévues' en facturation
    public bool                                      bFactActPrevActivation;
    //  Activation règles 'Regles ACRA BULI'
    public bool                                      bReglesACRABULIActivation;
    /// <summary>
    /// These flags are not reset by Initialize; they are false on a new instance and keep their
    /// values on reuse.
    /// </summary>
    public bool                                      bChoixDeviseEtrangereOK;
    /// <summary>
    /// Initialize sets this back to null, so any value here was set by code that ran after the
    /// latest Initialize.
    /// </summary>
    public int?                                      vlRenvNbreDecimalesDeviseEtrangere;
    public bool                                      bFactureSaisieDeviseEtrangere;
    public bool                                      bFactureSaisieCocherAvoir;
    public bool                                      bAfficherOngletAcompteFacture;
    public bool                                      bAfficherOngletEcheancesCalculeesFrm;
    //
    public StruOneLineLigFact                        strOneLineLigFact;
    public StruOneLineEcheancier                     strOneLineEcheancier;
    public StruOneLineAnnexe                         strOneLineAnnexe;
    public StruOneLineAcompte                        strOneLineAcompte;
    //
    public Recordset                                 rcdLfa;
    //
    public Label                                     lblLstLigneFactNbreHeures;
    /// <summary>
    /// Like the grids, these labels are references to controls that Initialize leaves untouched.
    /// </summary>
    public Label                                     lblLstLigneFactMontantHT;
    public Label                                     lblLstLigneFactMontantEnDevise;
    public Label                                     lblTotalMontantTTCEcheancier;
    public Label                                     lblTotalMontantAPreleverEcheancier;
    public Label                                     lblTotalMontantHTAnnexes;
    public Label                                     lblLstAcomptesMontantDeduit;
    //
    public int                                       lNoEnregLigne;
    /// <summary>
    /// These indices are not reset by Initialize: they are 0 on a new instance and keep the last
    /// cell position on reuse.
    /// </summary>
    public int                                       lIndiceLigne;
    public int                                       lNoZoneInError;
    public int                                       lColumnIndexCurrentCell;
    public int                                       lRowIndexCurrentCell;
    //
    public bool                                      bModifCateg;
    /// <summary>
    /// Of the flags in this block, Initialize resets only bRechargerTableauAcomptes, bTesterVerrou
    /// and bAffDatasOneFactureFrm; the others are false on a new instance and keep their values on
    /// reuse.
    /// </summary>
    public bool                                      bSupprAnnexe;
    public bool                                      bSupprAcomptes;
    public bool                                      bModifMontant;
    public bool                                      bModifPuCORCRF;
    public bool                                      bExistCatWithPourcentage;
    public bool                                      bTesterVerrou;
    public bool                                      bAffDatasOneFactureFrm;
    public bool                                      bRechargerTableauLignesFactures;
    public bool                                      bRechargerTableauAcomptes;
    public bool                                      bRechargerTableauAnnexes;
    public bool                                      bRechargerTableauEcheancier;
    public bool                                      bCalculerTotauxLignesFacture;
    public bool                                      bCalculerTotauxEcheancier;
    public bool                                      bCalculerTotauxAcomptes;
    public bool                                      bReafficherDatasEcheancier;
    /// <summary>
    /// Initialize does not set this flag, so calling Initialize does not by itself change it.
    /// </summary>
    public bool                                      bStruForFactureLoaded;
    /// <summary>
    /// vDateMaxEcheance and the two nullable sums below are not touched by Initialize; a sum built
    /// with + stays null while any term is null, e.g. null + 120.0 gives null.
    /// </summary>
    public DateTime?                                 vDateMaxEcheance;
    //
    public double?                                   vlfSumMontantTTCEcheancier;
    public double?                                   vlfSumMontantTTCEcheancierEnDeviseEtrangere;
    //
    public void Initialize()
    {
      // Each call replaces every table record with a new instance, so a reference to an old record
      // held elsewhere no longer matches these fields.
      strFac                                   = new TableFactures();
      strFab                                   = new TableFactureLibelle();
      strFli                                   = new TableFactureLibelleImpr();
      strFai                                   = new TableFactureImpr();
      strFid                                   = new TableFactureImprDevise();
      strDmo                                   = new TableDeviseMonnaie();
      strFacVente                              = new TableFactures();
      strFacAvoir                              = new TableFactures();
      strFacBefore                             = new TableFactures();
      strLfc                                   = new TableLigFactAcompte();
      strLfa                                   = new TableLignesFactures();
      strFirstLfa                              = new TableLignesFactures();
      
      strFirstMis                              = new TableMissions();
      strFirstMia                              = new TableMissionAutre();
      strFirstMil                              = new TableMissionLibelle();
      strFirstMic                              = new TableMissionCode();
      strFirstMim                              = new TableMissionMillesime();
      
      strMis                                   = new TableMissions();
      strMia                                   = new TableMissionAutre();
      strMil                                   = new TableMissionLibelle();
      strMic                                   = new TableMissionCode();
      strMim                                   = new TableMissionMillesime();
      //
      rcdLfa                                   = new Recordset();
      //      
      strOneLineLigFact                        = new StruOneLineLigFact();
      strOneLineEcheancier                     = new StruOneLineEcheancier();
      strOneLineAnnexe                         = new StruOneLineAnnexe();
      strOneLineAcompte                        = new StruOneLineAcompte();
      //      
      strOneLineLigFact.Initialize();
      // The Echeancier, Annexe and Acompte buffers' own Initialize sets all their fields to null
      // or false, so each of these three starts empty.
      strOneLineEcheancier.Initialize();
      strOneLineAnnexe.Initialize();
      strOneLineAcompte.Initialize();
      //
      vlRenvNbreDecimalesDeviseEtrangere             = null;
      bRechargerTableauAcomptes                      = false;
      bTesterVerrou                                  = false;
      bAffDatasOneFactureFrm                         = false;
    }
  }
}
