/*
 * Holds four boolean flags, with an empty Initialize and a Clone whose copy is fully independent
 * because every field is a bool.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruCreerMissionXml
{
   public bool  bAvecChoixModeleMissionFrm,
         bMisLettreDeMissionFrm,
         bMisProductionFacturationFrm,
         bDialogMessWithTypeGlobalFrm;
 
public void  Initialize()
{
}
 
public StruCreerMissionXml Clone()
{
    return (StruCreerMissionXml)MemberwiseClone();
}
}
}
