/*
 * Four list files numbered 0 to 3. An unset field picks ListeBinairesExportDossierTxt.
 */
namespace CalneLia.BillingCore.Database
{
    public enum EnumListFilesTxtCopyX86
    {
        ListeBinairesExportDossierTxt = 0,
        ListeBinairesSendMailGescabTxt = 1,
        ListeBinairesSynMP100Txt = 2,
        ListeBinairesX86Txt = 3,
    }
}
