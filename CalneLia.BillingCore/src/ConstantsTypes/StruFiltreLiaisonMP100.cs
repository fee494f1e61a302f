/*
 * Holds three file paths, flags for RIB, SEPA mandate, IBAN test and invoice selection, default
 * account strings and an optional account length.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruFiltreLiaisonMP100
{
   public string szPathFileNameFileMP100Tiers,
         szPathFileNameFileMP100Factures,
         szPathFileNameFileMP100Cabinet;
   public bool  bRibGestCabMP100,
         bMandatSepaTiersToMP100,
         bTesterIbanMP100;
   public bool  bOnlyFacturesNonEnvoyeesPrlvtFrm,
         bFacturesNonEnvoyeesVersMP100Frm;
   public string szAcompteCompteParDefaultMP100,
         szComptePrlvtDefaultMP100;
   /// <summary>
   /// Stays null when no length is given.
   /// </summary>
   public int?  vlLongueurCompteMP100;
 
public void  Initialize()
{
}

public StruFiltreLiaisonMP100 Clone()
{
    return (StruFiltreLiaisonMP100)MemberwiseClone();
}
}
}
