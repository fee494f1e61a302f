/*
 * Holds nullable record numbers and group selectors, with an empty Initialize and a
 * member-by-member Clone.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruFiltreOlg
{
   public int?
   vlNoEnregObligationLegale,
   vlNoEnregDestinataireOlgContactFrm,
   viGrpStatutOlg,
   viGrpTenueOlg,
   viGrpPeriodiciteOlg,
   viGrpObligationLegale,
   viGrpActiviteSaisieTemps;
 
public void  Initialize()
{
}

public StruFiltreOlg Clone()
{
    return (StruFiltreOlg)MemberwiseClone();
}
}
}
