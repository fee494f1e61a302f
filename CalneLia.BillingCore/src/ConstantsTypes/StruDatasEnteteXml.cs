/*
 * Holds two strings, with an empty constructor, an empty Initialize and a member-by-member Clone.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruDatasEnteteXml
{
   public string  vszDateTraitementXml,vszNoVersionXml;
 
public void  Initialize()
{ 
}

public StruDatasEnteteXml Clone()
{
    return (StruDatasEnteteXml)MemberwiseClone();
}
public StruDatasEnteteXml()
{
}
}
}
