/*
 * Holds a model code, several OK flags, seven flags named bAjoutMiss..., default Compte and
 * SectAna strings, szNewCodeDossierProprietaire and a ClsDatasExeCpt01 instance. Initialize
 * creates a new ClsDatasExeCpt01 and sets bColumnCodeSectAnaVisible to false. Every other field
 * keeps its value, which on a new instance is null for strings and false for flags.
 */
using BillingDAO.Libraries;

namespace BillingDAO.ConstantsTypes
{
  // Struct pour le form frmMiss00 et les FD
  public class StruModifyMission
  {
    
    // Strucs pour le form frmModify01
    public string                                    szCodeModeleFrm;      
    public bool                                      bAvecChoixModeleMissionFrm;
    public bool                                      bChoixCompteClientOK;
    public bool                                      bChoixCompteVenteDefautOK;
    public bool                                      bChoixCompteAuxiliaireFDOK;
    public bool                                      bChoixDossierProprietaireOK;
    //
    public ClsDatasExeCpt01                clsDatasExeCpt01;
    //
    public bool                                      bAjoutMissAvecActivitesBudgetModele;
    /// <summary>
    /// None of the seven bAjoutMiss flags is reset by Initialize; each is false on a new instance
    /// and keeps its value on reuse.
    /// </summary>
    public bool                                      bAjoutMissAvecActivitesPrevuesLettMissModele;
    public bool                                      bAjoutMissAvecAttributsBudgetModele;
    public bool                                      bAjoutMissAvecAttributsFacturationModele;
    public bool                                      bAjoutMissAvecPlanFacturationModele;
    public bool                                      bAjoutMissAvecActivitesPrevuesFacturation;
    public bool                                      bAjoutMissAvecReferentielActPrevFact;
    //
    public string                                    szCompteVenteParDefautCompte;
    /// <summary>
    /// The default strings come in Compte and SectAna pairs for three kinds; Initialize sets none
    /// of them.
    /// </summary>
    public string                                    szCompteVenteParDefautSectAna;
    public string                                    szCompteTiersParDefautCompte;
    public string                                    szCompteTiersParDefautSectAna;
    public string                                    szCompteAuxFDParDefautCompte;
    public string                                    szCompteAuxFDParDefautSectAna;
    public string                                    szNewCodeDossierProprietaire;
    
    public bool                                      bColumnCodeSectAnaVisible;
    //
    public void Initialize()
    {
      // Each call replaces this object, so data held by the previous ClsDatasExeCpt01 is no longer
      // reachable through this field.
      clsDatasExeCpt01                         = new ClsDatasExeCpt01();
      bColumnCodeSectAnaVisible = false;
    }
  }
}
