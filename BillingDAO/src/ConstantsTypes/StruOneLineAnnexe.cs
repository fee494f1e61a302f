/*
 * Holds one row's values as nullable fields in two groups. The first group holds the annexe
 * category, label, HT amount and its DeviseEtrangere counterpart, and the invoice date and number.
 * The second group holds Lfa-suffixed line fields plus the record numbers and Guid strings for Faa
 * and Cof. Initialize sets every field to null, so one instance can be refilled row after row
 * without carrying values over.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
  // Struct pour ligne à ligne
  public class StruOneLineAnnexe
  {
    //  Données issues de FactsAnnexes
    public string                                    vszCodeCategorieAnnexe;
    public string                                    vszLibelleAnnexe;
    /// <summary>
    /// Nullable, so a missing amount stays null rather than 0; with C# lifted addition a total
    /// built from this field stays null until it is set, e.g. null + 100.0 gives null.
    /// </summary>
    public double?                                   vlfMontantHTAnnexe;
    public double?                                   vlfMontantHTAnnexeEnDeviseEtrangere;
    public DateTime?                                 vDateFacture;
    public string                                    vszNumeroPieceFacture;
    // reliquats de la fusion de la cinquième tranche des lignes
    public string                                    vszCodeCategorieLfa;
    public string                                    vszCodeCommentaireLfa;
    public string                                    vszLibelleMissionLfa;
    public string                                    vszCodeMillesimeLfa;
    public string                                    vszLibelleLigneLfa;
    /// <summary>
    /// Count, unit price and total are stored separately, and nothing here keeps vlfPrixTotalLfa
    /// equal to vlfNbreLfa times vlfPrixUnitaireLfa: setting 2 and 50.0 does not produce 100.0
    /// unless a caller writes it.
    /// </summary>
    public double?                                   vlfNbreLfa;
    public double?                                   vlfPrixUnitaireLfa;
    public double?                                   vlfPrixTotalLfa;
    public double?                                   vlfTauxTVALfa;
    public string                                    vszCodeCompteLfa;
    public string                                    vszCodeSectionAnalytiqueLfa;
    public string                                    vszLibelleSectionAnalytiqueLfa;
    public string                                    vszCodeStatistiqueLfa;
    /// <summary>
    /// The Faa and Cof records are each identified twice, by a nullable number and by a Guid
    /// string; Initialize clears both halves together.
    /// </summary>
    public int?                                      vlNoEnregFaa;
    public string                                    vszGuidFaa;
    public int?                                      vlNoEnregCof;
    public string                                    vszGuidCof;
    public string                                    vszLibelleCommentaireLfa;
    //
    public void Initialize()
    {
      // All 24 fields are set to null here; a field added to the class must also be cleared here,
      // or it keeps its value from the previous row.
      vszCodeCategorieAnnexe                               = null;
      vszLibelleAnnexe                                     = null;
      vlfMontantHTAnnexe                                   = null;
      vlfMontantHTAnnexeEnDeviseEtrangere                  = null;
      vDateFacture                                         = null;
      vszNumeroPieceFacture                                = null;
      //
      vszCodeCategorieLfa                                  = null;
      vszCodeCommentaireLfa                                = null;
      vszLibelleMissionLfa                                 = null;
      vszCodeMillesimeLfa                                  = null;
      vszLibelleLigneLfa                                   = null;
      vlfNbreLfa                                           = null;
      vlfPrixUnitaireLfa                                   = null;
      vlfPrixTotalLfa                                      = null;
      vlfTauxTVALfa                                        = null;
      vszCodeCompteLfa                                     = null;
      vszCodeSectionAnalytiqueLfa                          = null;
      vszLibelleSectionAnalytiqueLfa                       = null;
      vszCodeStatistiqueLfa                                = null;
      vlNoEnregFaa                                         = null;
      vszGuidFaa                                           = null;
      vlNoEnregCof                                         = null;
      vszGuidCof                                           = null;
      vszLibelleCommentaireLfa                             = null;
    }
  }
}
