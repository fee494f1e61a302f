/*
 * Holds application codes, PDF and HTML file paths, an edition type, a temp-document flag and
 * optional record numbers, with an empty Initialize and a Clone.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruFiltreDevisLM
{
public string
szCodeApplicationForEditionDevisPresentation,szPathFileNamePdfForRetour,
szTypeEditionDevisOrLettreMission;
public bool bUtiliserTempDevisDocumentFiliereForImpr;
/// <summary>
/// Both stay null when no record is chosen.
/// </summary>
public int?
vlNoEnregMisForLMFrm,
vlNoEnregDdlFrm;
   public string  szPathFileNameDocumentPdfConvert,
         szPathFileNameDocumentHtmlConvert;
 
public void  Initialize()
{
} // Initialize

public StruFiltreDevisLM Clone()
{
    return (StruFiltreDevisLM)MemberwiseClone();
}
}
}
