/*
 * Holds one row as a New set and an Old set of the same values, plus a record number and a Guid
 * string. Initialize clears both sets and the identifiers: nullable fields become null and the two
 * bool flags false.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
  // Struct pour ligne à ligne
  public class StruOneLineEcheancier
  {
    // Echance Nouvelle
    public DateTime?                                 vDateEcheanceNew;
    public double?                                   vlfMontantTTCNew;
    public double?                                   vlfMontantTTCEnDeviseEtrangere;
    public DateTime?                                 vDateReglementNew;
    public double?                                   vlfImputationAvoirPrlvtNew;
    /// <summary>
    /// Unlike the nullable fields, this is a plain bool and cannot mark a value as not set, so
    /// after Initialize, false means both unset and no.
    /// </summary>
    public bool                                      bEcheanceNonPreleveeNew;
    public string                                    vszCommentairePrlvtNew;
    // Anciennes valeurs
    public DateTime?                                 vDateEcheanceOld;
    public double?                                   vlfMontantTTCOld;
    public DateTime?                                 vDateReglementOld;
    public double?                                   vlfImputationAvoirPrlvtOld;
    public bool                                      bEcheanceNonPreleveeOld;
    public string                                    vszCommentairePrlvtOld;
    //
    public int?                                      vlNoEnregFae;
    public string                                    vszGuidFae;
    //
    public void Initialize()
    {
      vDateEcheanceNew                        = null;
      vlfMontantTTCNew                        = null;
      vlfMontantTTCEnDeviseEtrangere          = null;
      vDateReglementNew                       = null;
      vlfImputationAvoirPrlvtNew              = null;
      bEcheanceNonPreleveeNew                 = false;
      vszCommentairePrlvtNew                  = null;
      vDateEcheanceOld                        = null;
      vlfMontantTTCOld                        = null;
      vDateReglementOld                       = null;
      vlfImputationAvoirPrlvtOld              = null;
      bEcheanceNonPreleveeOld                 = false;
      vszCommentairePrlvtOld                  = null;
      //
      vlNoEnregFae                            = null;
      vszGuidFae                              = null;
    }
 }
}
