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
        /// none is the default value and is distinct from every family and product, so a switch can
        /// hold it as its own case label.
        /// </summary>
        none = 0
    }
}
