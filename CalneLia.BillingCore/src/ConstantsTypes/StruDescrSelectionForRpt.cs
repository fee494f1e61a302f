/*
 * Carries one filter string for a report together with a set of boolean flags, with an empty
 * Initialize and a Clone.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruDescrSelectionForRpt
{
   /// <summary>
   /// Plain string, null until a caller sets it.
   /// </summary>
   public string szFiltreSelectionPourRpt;
   public bool
        bDateDebutFin,
        bCollaboEE,
        bCollaboProd,
        bProduit,
        bProduction,
        bDonneeProduction,
        bGestionEnCoursRepriseAN,
        bContact,
        bOlg,
        bFacture,
        bFacture02,
        bEtatPRIBEREL,
        bGroupeFacturation,
        bDossier,
        bMission,
        bTypePourcentagePerfColl2,
        bAffTotaux,
        bPlusieursDossiers,
        bPlusieursEntites,
        bAffichageDateDebutFinPeriode;

         
public void  Initialize()
{
}

public StruDescrSelectionForRpt Clone()
{
    // The copy keeps the same filter string and the same flag values; later assignments to either
    // instance do not affect the other.
    return (StruDescrSelectionForRpt)MemberwiseClone();
}
}
}
