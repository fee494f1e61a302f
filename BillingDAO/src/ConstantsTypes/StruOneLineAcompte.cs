/*
 * Holds one row's values as nullable fields, so an unset value can be told apart from zero or an
 * empty string. Initialize sets every field back to null, so one instance can be reused for each
 * row by calling it before the next row is filled.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
  // Struct pour ligne à ligne
  public class StruOneLineAcompte
  {
    //  Données issues de LigFactAcompte
    public string                                    vszCodeCommentaireLfa;
    public string                                    vszLibelleCommentaireLfa;

    public string                                    vszNumeroPieceAcompte;
    public DateTime?                                 vDateAcompte;
    public string                                    vszLibelleAcompteLfa;
    public double?                                   vlfTauxTVALfa;
    public double?                                   vlfMontantAcompteLfa;
    public double?                                   vlfMontantAcompteDejaDeduitLfa;
    /// <summary>
    /// The deducted amount is held in a New and an Old field; a lifted C# comparison such as New !=
    /// Old is true when only one of them is null, e.g. null against 50.0.
    /// </summary>
    public double?                                   vlfMontantAcompteDeduitNew;
    public double?                                   vlfMontantAcompteDeduitOld;
    /// <summary>
    /// This DeviseEtrangere amount is kept beside vlfMontantAcompteDeduitNew; nothing here converts
    /// one into the other.
    /// </summary>
    public double?                                   vlfMontantAcompteDeduitEnDeviseEtrangere;
    //
    public int?                                      vlNoEnregLfc;
    /// <summary>
    /// The related record is identified both by a nullable number and by a Guid string, and
    /// Initialize clears both.
    /// </summary>
    public string                                    vszGuidLfc;
    // Pour le legs envoi en fact de solde acompte
    public int?                                      vlNoEnregLfaNew;
    /// <summary>
    /// The Lfa identifiers form their own New and Old pair, separate from vlNoEnregLfc and
    /// vszGuidLfc.
    /// </summary>
    public int?                                      vlNoEnregLfaOld;
    public string                                    vszGuidLfaNew;
    public string                                    vszGuidLfaOld;
    //
    public void Initialize()
    {
      vszCodeCommentaireLfa                    = null;
      vszLibelleCommentaireLfa                 = null;
      vszNumeroPieceAcompte                    = null;
      vDateAcompte                             = null;
      vszLibelleAcompteLfa                     = null;
      vlfTauxTVALfa                            = null;
      vlfMontantAcompteLfa                     = null;
      vlfMontantAcompteDejaDeduitLfa           = null;
      vlfMontantAcompteDeduitNew               = null;
      vlfMontantAcompteDeduitOld               = null;
      vlfMontantAcompteDeduitEnDeviseEtrangere = null;
      //
      vlNoEnregLfc                             = null;
      vszGuidLfc                               = null;
      //
      vlNoEnregLfaNew                          = null;
      vlNoEnregLfaOld                          = null;
      vszGuidLfaNew                            = null;
      vszGuidLfaOld                            = null;
    }
  }
}
