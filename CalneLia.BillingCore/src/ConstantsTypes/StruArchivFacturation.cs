/*
 * Holds a code and a directory string with optional start and end dates, plus an empty Initialize
 * and a member-by-member Clone.
 */
using System;

namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruArchivFacturation
{
   public string  szCodeEntiteArchivFacturationFrm,
         szRepertoireArchivFacturationFrm;
   /// <summary>
   /// Both bounds are nullable and stay null until set.
   /// </summary>
   public DateTime?  vDateDebutArchivFacturationFrm,
            vDateFinArchivFacturationFrm;
 
public void  Initialize()
{
 
}
 
public StruArchivFacturation Clone()
{
    return (StruArchivFacturation)MemberwiseClone();
}
}
}
