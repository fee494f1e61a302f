/*
 * Holds string fields that each carry a field name, with an empty Initialize and a
 * member-by-member Clone.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruFieldsNamePrcp01
{
   /// <summary>
   /// All of these start as null until assigned.
   /// </summary>
   public string
        // Groupe Dossier
        szFieldNameGroupeDossier,
        szFieldNonFProduction,
        szFieldMtVProduction,
        szFieldProDate, 
        szFieldRef_ligProduction,
        szFieldResponsableTableDossier,
        szFieldCollaboMission,

        szFieldColEstBloque,
        szFieldNameMissionVerrouillee;
 
public void  Initialize()
{
}

public StruFieldsNamePrcp01 Clone()
{
    return (StruFieldsNamePrcp01)MemberwiseClone();
}
}
}
