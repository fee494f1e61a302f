/*
 * Holds current code and label strings, a set of bRupt and bEntete flags, counters, running double
 * totals, and nullable dates and numbers. Initialize does nothing. A new instance therefore has
 * strings and nullable fields null, flags false and doubles zero. On reuse every prior value is
 * kept, so any reset is left to the caller.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Summary description for StruRuptTempsDuSite.
  /// </summary>
  public class StruRuptTempsDuSite
  {
    public string    vszCodeEntite;
    public string    vszCodeGroupe;
    public string    vszCodeDossier;
    public string    vszCodeMission;
    public string    vszCodeMillesime;
    public string    vszCodeCatOrderBy;
    public string    vszCodeCollabo;
    public string    vszCodeActivite;
    public DateTime? vMoisRupture;
    public string    vszNomCollabo;
    public string    vszLibelleProduit;
    public string    vszLibelleMission;
    public string    vszLibelleDossier;
    public string    vszRaisonSocialeDossier;
    public string    vszLibelleGroupe;
    public string    vszLibelleEntite;
    public string    vszLibelleCollabo;
    public int?      vlNoEnregFac;
    public int?      vlNoEnregMis;
    public DateTime? vMoisCourant;
    public bool      bDeb;
    public bool      bRuptColActMois;
    public bool      bRuptColAct;
    public bool      bRuptFDAutre;
    public bool      bRuptMisMil;
    public bool      bRuptDossier;
    public bool      bRuptGroupeEntite;
    public bool      bRuptGeneral;
    public bool      bRuptCollabo;
    public bool      bRuptFacture;
    public bool      bEnteteGroupeFacturation;
    public bool      bEnteteDossier;
    public bool      bEnteteCollabo;
    public string    szFirstGroupe;
    public bool      bFirstDossier;
    /// <summary>
    /// These are plain doubles, unlike the nullable fields above, so they start at 0 and can be
    /// added to directly: 0 + 12.5 gives 12.5.
    /// </summary>
    public double    lfEcartOneLigne;
    public string    szSelectionEntete;
    /// <summary>
    /// Nullable counts: adding to one while it is null leaves it null, e.g. null + 1 gives null, so
    /// it needs an initial value before counting.
    /// </summary>
    public int?      vlNbreDossiers;
    public int?      vlNbreMissions;
    public int       lNbElementsJoDeFac;
    public string    szLibelleJoDeFac;
    public string    szCatLigJoDeFac;
    public double    lfMontantTVA;
    public double    lfMontantTTC;
    public double    lfTotMontantCATot;
    public double    lfTotNbreHeuresTot;
    public double    lfTotOneMisMontantCATot;
    public double    lfTotOneMisNbreHeuresTot;
    //  Stru spécifiques au facturé
    public string    vszTjfFacNumeroPiece;
    public int?      viTjfFacVerrouillee;
    public string    vszTjfFacEtat;
    public DateTime? vDateTjfFacDate;
    //  Stru spécifiques aux temps par mission
    public DateTime? vDateCreationMission;
    public DateTime? vDateVerrouillageMission;
    public DateTime? vDateClotureMission;
		
    public void Initialize()
    {
    }
  }
}
