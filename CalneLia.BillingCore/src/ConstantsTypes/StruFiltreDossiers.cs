/*
 * Holds a file filter: criterion strings, code and code-range strings, an optional closing date,
 * and nullable group selectors. It also carries flags for files without missions or client
 * accounts, and application codes. Initialize is empty, and Clone copies each field.
 */
using System;

namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruFiltreDossiers
{
   public string  vszCodeDosResponsableDossier01,
           vszCodeDosExpertDossier,
           vszFormeJuridique,
           vszApe,
           vszStatutFiscal,
           vszRegimeFiscal,
            vszActiviteDossierFrm,
            vszTypeDossierFrm;
   public string  vszVilleDossier,
           vszCodePostalDossier;
   public DateTime?  vDateCloture002;
   public string  vszResponsableEntreprise,
           vszInterlocuteurDossier01,
           vszGroupeDossier,
           vszCodeDossier,
           vszCodeDossierDeb,
           vszCodeDossierFin;
   public bool  bDossiersWithoutMissionsFrm,
           bDossiersWithoutCompteClientFrm;
   /// <summary>
   /// Nullable, so a group that was never chosen stays null rather than 0.
   /// </summary>
   public int?  viGrpDossier,
         viGrpDosArchive,
         viGrpDossierProprietaire,
         viGrpDossierProductionProspectFrm,
         viGrpDateCloture;
   public bool  bArchiverDossiersGroupeDossierFrm,
           bChoixDossierAvecDossierIndefiniFrm;
   public string  szCodeApplicationForDossiersFrm,
           szCodeApplicationForChoixDossierFrm,
           szCodeApplicationForTdoFrm;
 
public void  Initialize()
{
}

public StruFiltreDossiers Clone()
{
    // Every field is a string, bool, nullable int or nullable date, so the copy holds no reference
    // it could change in the original.
    return (StruFiltreDossiers)MemberwiseClone();
}
}
}
