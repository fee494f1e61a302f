namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Choices of the budget report filter that the report classes read (Tgi06, Tgi10): each
    /// group is "the same value as the main selection" or "several", numbered from 1 as the
    /// filter window stores them; FalseZeroTrueUn01 is the 0/1 flag of the tables.
    /// </summary>
    public static class Constants
    {
        public enum CstGpDossier3GpPrincipal { GpPrincipal_IDEM_CODE_DOSSIER = 1, GpPrincipal_PLUSIEURS = 2 }
        public enum CstGrGpDosArchive4GpDos { GpDosArchive_CHOISIR_DOSSIER_EN_COURS = 1, GpDosArchive_CHOISIR_DOSSIER_ARCHIVE = 2 }
        public enum CstGpMis5GpPrincipal { GpPrincipal_IDEM_CODE_MISSION = 1, GpPrincipal_PLUSIEURS = 2 }
        public enum CstGplibelle6GpPrincipal { GpPrincipal_IDEM_MISSION = 1, GpPrincipal_PLUSIEURS = 2 }
        public enum CstGpMis8GpPrincipal { GpPrincipal_IDEM_MILLESIME = 1, GpPrincipal_PLUSIEURS = 2 }
        public enum CstPrd11GpPrincipal { GpPrincipal_IDEM_PRODUIT = 1, GpPrincipal_PLUSIEURS = 2 }
        public enum CstGGPPGrCol21 { GpPrincipal_IDEM_COLLABORATEUR = 1, GpPrincipal_PLUSIEURS = 2 }
        public enum CstGrArch23GpPrincipal { GpPrincipal_CHOISIR_COLLABO_EN_COURS = 1, GpPrincipal_CHOISIR_COLLABO_DES_ARCHIVES = 2 }
        public enum FalseZeroTrueUn01 { False = 0, True = 1 }
    }
}
