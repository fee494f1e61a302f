/*
 * Holds an integer choice, a nullable date, a set of code and label strings suffixed
 * RecondPriberel, a nullable year and two more strings. Initialize does nothing. On a new instance
 * the strings and nullable fields are null and iTraitCreerRecondMiss is 0. On reuse every field
 * keeps its last value.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
  // Struct pour le form frmMiss00
  public class StruRecPriberelMiss
  {
    //
    public int                                  iTraitCreerRecondMiss; 
    public DateTime?                            vDateForValorisation;     
    //
    public string                               szTypeGestionBudgetMissionReconduit; 
    public string                               szOrigDataRecondBudgetBudget;        
    public string                               szCodeEntiteRecondPriberel;               
    public string                               szGroupeFacturationRecondPriberel;        
    public string                               szCodeDossierClientRecondPriberel;        
    public string                               szCodeMissionRecondPriberel;              
    public string                               szLibelleMissionRecondPriberel;           
    public string                               szCodeMillesimeRecondPriberel;            
    public string                               szGroupeDossierRecondPriberel;            
    public string                               szCodeExpSignRecondPriberel;              
    public string                               szCodeRspDossRecondPriberel;              
    public string                               szCodeRspMissRecondPriberel;                 
    /// <summary>
    /// Nullable, so an unset year is null rather than 0; reading .Value while it is null throws
    /// InvalidOperationException.
    /// </summary>
    public int?                                 vlYearForRecondPriberel;                   
    //
    public string                               szTypeTraitement;
    public string                               szCodeDossierOneMission;
    //
    public void Initialize()
    {
    }
  }
}
