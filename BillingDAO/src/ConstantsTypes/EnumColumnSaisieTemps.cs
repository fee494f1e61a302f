namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Column indexes of the time-entry grid as SaisieTemps02 builds it (grdDataGridTP). The last
    /// names are columns that grid does not build; they are numbered after its last column
    /// (82), so they match none of its cells.
    /// </summary>
    public enum EnumColumnSaisieTemps
    {
        NoJour = 1,
        Date = 2,
        Dossier = 3,
        LibelleMission = 4,
        CodeMillesime = 5,
        CodeActivite = 7,
        NomActivite = 8,
        ChkForfaitActivite = 10,
        QteForfaitActivite = 11,
        LibelleLigneLibre = 12,
        Nombre = 16,
        PrixUnitaire = 17,
        PrixTotal = 18,
        CmdCommentFacturation = 23,
        IcoMission = 83,
        COD_SOUSMILLMISSION = 84,
        NoMission = 85,
        CmdCommentFactureMil = 86,
        CodeTva = 87,
        QteForfaitNbreHrs = 88,
        HeureDebut = 89,
        HeureFin = 90,
        Duree = 91,
        CollNom = 92,
        ComputerUser = 93,
        FmStockageFic = 94,
        JustificatifNomFic = 95,
        Libelle = 96,
        FmTexteCommentaire = 97,
        TypeDebours = 98,
        CategoriePoste = 99,
        NumCmdCommentCentreCharges = 100
    }
}
