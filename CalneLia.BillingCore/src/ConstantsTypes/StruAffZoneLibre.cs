/*
 * Holds forty boolean flags, numbered 01 to 40, with an Initialize that does nothing and a Clone
 * that copies every flag into a new instance.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruAffZoneLibre
{
   public bool  bAffZone01,
         bAffZone02, 
         bAffZone03, 
         bAffZone04, 
         bAffZone05, 
         bAffZone06, 
         bAffZone07, 
         bAffZone08, 
         bAffZone09, 
         bAffZone10,
         bAffZone11,
         bAffZone12,
         bAffZone13,
         bAffZone14,
         bAffZone15,
         bAffZone16,
         bAffZone17,
         bAffZone18,
         bAffZone19,
         bAffZone20,
         bAffZone21,
         bAffZone22,
         bAffZone23,
         bAffZone24,
         bAffZone25,
         bAffZone26,
         bAffZone27,
         bAffZone28,
         bAffZone29,
         bAffZone30,
         bAffZone31,
         bAffZone32,
         bAffZone33,
         bAffZone34,
         bAffZone35,
         bAffZone36,
         bAffZone37,
         bAffZone38,
         bAffZone39,
         bAffZone40;
 
/// <summary>
/// Does nothing, so each flag keeps the false it gets at construction.
/// </summary>
public void  Initialize()
{
}

public StruAffZoneLibre Clone()
{
    // Every field is a bool, so the copy shares nothing with this instance, and changing a flag on
    // one never changes the other.
    return (StruAffZoneLibre)MemberwiseClone();
}

}
}
