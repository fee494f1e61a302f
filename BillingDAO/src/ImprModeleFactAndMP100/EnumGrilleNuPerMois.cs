namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Column indexes of the monthly numbering counters grid, in the order its columns are added.
    /// </summary>
    public enum EnumGrilleNuPerMois
    {
        lIndexColoAnnee = 0,
        lIndexColoMois = 1,
        lIndexColoNumero = 2,
        lIndexColoNoEnregRegNew = 3,
        lIndexColoAnneeOld = 4,
        lIndexColoMoisOld = 5,
        lIndexColoNumeroOld = 6,
        lIndexColoNoEnregRegOld = 7,
    }
}
