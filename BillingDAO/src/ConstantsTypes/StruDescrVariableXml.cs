/*
 * Describes one variable: its naming and label strings, display and behaviour flags, and a second
 * group of settings starting at bVariableListe. Initialize sets defaults for most fields: bAffiche
 * becomes true, every other flag false, szCommentaire, szBulle, szTypeDocument and
 * szNomClasseListe empty, and lNbLignesVisibles zero.
 */
namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Summary description for StruDescrVariableXml.
  /// </summary>
  public class StruDescrVariableXml
  {
    public string szBaliseName;
    public string szNom;
    public string szIntitule;
    public bool   bLibelleCalcule;
    public bool   bAffiche;
    public bool   bASaisir;
    public bool   bEstTransparent;
    public bool   bInitDef;
    public bool   bHistorique;
    public bool   bEphemere;
    public bool   bInvalidante;
    public bool   bRemanente;
    public bool   bMasquePourSData;
    public string szTypeVariable;
    public string szCommentaire;
    public string szBulle;
    public string szTypeDocument;

    public bool bVariableListe;
    public string szNomClasseListe;
    public int lNbLignesVisibles;
    public bool bTitreAffiche;
    public bool bAvecTotaux;
    public bool bExtensible;
    public bool bDeplaceable;
    public bool bAvecAjoutAutoEnFin;
    public bool bAvecComplement;
    public bool bAvecFiltres;
    //
    public void Initialize()
    {
      // szBaliseName, szNom, szIntitule and szTypeVariable are not touched here, so they keep a
      // previous use's values, or null on a new instance.
      bLibelleCalcule                         = false;
      // This is the only flag whose default is true.
      bAffiche                                = true;
      bASaisir                                = false;
      bEstTransparent                         = false;
      bInitDef                                = false;
      bHistorique                             = false;
      bEphemere                               = false;
      bInvalidante                            = false;
      bRemanente                              = false;
      bMasquePourSData                        = false;
      szCommentaire                           = "";
      szBulle                                 = "";
      szTypeDocument                          = "";

      bVariableListe                          = false;
      szNomClasseListe                        = "";
      lNbLignesVisibles                       = 0;
      bTitreAffiche                           = false;
      bAvecTotaux                             = false;
      bExtensible                             = false;
      bDeplaceable                            = false;
      bAvecAjoutAutoEnFin                     = false;
      bAvecComplement                         = false;
      bAvecFiltres                            = false;
    }
  }
}
