/*
 * Gathers unrelated options in one object: boolean flags that request error dialogs or launch send
 * and fetch steps, a result file name, optional record numbers, and strings used to build a PDF
 * file name.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruFiltreAutre
{
   public bool  bDialogMessErrRecupFilesAmiCoolFrm,
         bDialogMessErrEnvoiFilesCmiCoolFrm,
         bDialogMessErrRecupFilesTpsCoolFrm,
         bDialogMessErrRecupFilesSaisieTPCoolFrm,
         bDialogMessErrEnregUserWindowsOnSqlFrm,
         bLancerEnvoyerFileXmlForGiTempsMdbVersCoolFrm,
         bLancerEnvoyerFileChgtMissionVersCoolFrm,
         bLancerCreerFilesSaisieTPFrm,
         bLancerEnvoyerSaisieTPVersCoolFrm,
         bLancerEnvoyerFichiersARTpsVersCoolFrm,
         bLancerRecupFileTempsXmlOnCoolFrm,
         bLancerRecupFilesArChgtMissFromCoolFrm,
         bLancerRecupFichiersSaisieTPOnCoolFrm,
         bLancerEnregUserWindowsOnSqlServerForBOFrm;
   /// <summary>
   /// Null until a caller sets it.
   /// </summary>
   public string  szFileNameForResultSaisieTPFromCoolFrm;

/// <summary>
/// Nullable, so a record number that was never chosen stays null rather than 0.
/// </summary>
public int?
vlNoEnregProductionFrm,
vlNoEnregFacForProLfaFrm,
vlNoEnregLfaForProLfaFrm;

public string  szRacinePDFDonnerNomFichierFrm,
         szExtensionPdfDonnerNomFichierFrm,
         szFichierPDFDonnerNomFichierFrm,
         szNomFiltreDonnerNomFichierFrm;

public void  Initialize()
{

}

public StruFiltreAutre Clone()
{
    // All fields are bools, strings and nullable ints, so the copy is independent of this
    // instance.
    return (StruFiltreAutre)MemberwiseClone();
}
}
}
