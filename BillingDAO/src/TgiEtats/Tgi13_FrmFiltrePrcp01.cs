namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Choices of the Tgi13 file-report filter that Tgi13 reads, numbered from 1 as the filter
    /// window stores them.
    /// </summary>
    public static class Tgi13_FrmFiltrePrcp01
    {
        public enum EGrpDossier { Client = 1, Mission = 2 }
        public enum EGrpDosArchive { DossiersActifs = 1, DossiersArchiv = 2 }
        public enum EGrpEcartWhSof { InferieurA = 1, SuperieurA = 2 }
    }
}
