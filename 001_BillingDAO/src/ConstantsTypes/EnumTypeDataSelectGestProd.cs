namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Members come in family/product pairs, with each family odd and its product the next even
    /// value.
    /// </summary>
    public enum EnumTypeDataSelectGestProd
    {
        BU = 1,
        LI = 2,
        FamilleTP = 3,  // temps passe
        ProduitTP = 4,
        FamilleFD = 5,  // frais directs      
        ProduitFD = 6,
        FamillePACKNAM = 7,  // packages non avec aiguillage
        ProduitPACKNAM = 8,
        FamilleQUALITATIFNAM = 9, // coefficients qualitatifs
        ProduitQUALITATIFNAM = 10,
        FamilleECRITURENAM = 11, // nouvelles ecritures gratuites (a la demande, nouvel acces)
        ProduitECRITURENAM = 12,
        FamilleFACTURENAM = 13, // nouvelles factures gratuites (a la demande, nouvel acces)
        ProduitFACTURENAM = 14,
        FamilleCOEFFQUALITATNAM = 15,  // NAM qualitatif
        ProduitCOEFFQUALITATNAM = 16,
        FamilleRC = 17, // remises/cristal
        ProduitRC = 18,
        FamilleRF = 19, // reglements frais
        ProduitRF = 20,
        /// <summary>
        /// none shares 20 with ProduitRF, so the two compare equal and a switch cannot hold both as
        /// case labels.
        /// </summary>
        none = 20
    }
}
