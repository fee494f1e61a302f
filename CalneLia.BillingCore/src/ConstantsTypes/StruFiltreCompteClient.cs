/*
 * Holds a client account string and an optional consultation date, with an empty Initialize and a
 * member-by-member Clone.
 */
using System;

namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruFiltreCompteClient
{
   public string szCompteClientFrm;
 
public DateTime? vDateConsultationCptClientFrm;
 
public void  Initialize()
{
 
}
 
public StruFiltreCompteClient Clone()
{
    return (StruFiltreCompteClient)MemberwiseClone();
}
}
}
