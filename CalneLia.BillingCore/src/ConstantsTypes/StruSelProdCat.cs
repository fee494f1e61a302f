namespace CalneLia.BillingCore.ConstantsTypes
{
    /// <summary>
    /// Selection flags by line category. The Fact flags act on invoiced lines and the Prod flags on
    /// production lines.
    /// </summary>
    public class StruSelProdCat
    {
        public bool bSelFactFO;//mibFactuFO
        public bool bSelFactAC;//mibFactuAC
        public bool bSelFactACFO;//mibFactuACFO
        public bool bSelFactCO;//mibFactuCO
        public bool bSelFactRC;//mibFactuRC
        public bool bSelFactRF;//obgFactuRF
        public bool bSelFactPR;//obgFactuPR
        public bool bSelFactRA;//mibFactuRA
        public bool bSelFactRAFO;//mibFactuRAFO
        public bool bSelFactFD;//mibFactuFD
        public bool bSelFactTP;//mibFactuTP
        public bool bSelFactBU;//mibFactuBU
        public bool bSelFactLI;//mibFactuLI
        public bool bSelFactFM;//mibFactuFM
        public bool bSelFactKM;//mibFactuKM
        public bool bSelFactAN;//mibFactuAN
        public bool bSelFactFOAC;//mibFactuFOAC
        public bool bSelFactFAE;//mibFactuFAE
        public bool bSelFactEXFOAC;//mibFactuEXFOAC
        public bool bSelFactEXTP;//mibFactuEXTP = False
        public bool bSelFactACBU;//mibFactuACBU
        public bool bSelFactACLI;//mibFactuACLI
        public bool bSelFactRABU;//mibFactuRABU
        public bool bSelFactRALI;//mibFactuRALI
        public bool bSelProdFD;//mibProdFD
        public bool bSelProdTP;//mibProdTP
        public bool bSelProdBU;//mibProdBU
        public bool bSelProdLI;//mibProdLI
        public bool bSelProdFM;//obgProdFM
        public bool bSelProdKM;//obgProdKM
        public bool bSelProdAN;//mibProdAN
        public bool bSelProdFOAC;//mibProdFOAC
        public bool bSelProdFAE;//mibProdFAE
        public bool bSelProdEXFOAC;//mibProdEXFOAC
        public bool bSelProdEXTP;//mibProdEXTP = False
        public bool bSelProdPACKNAM;//mibProdPACKNAM
        public bool bSelProdQUALITATIFNAM;//mibProdQUALITATIFNAM
        public bool bSelProdECRITURENAM;//mibProdECRITURENAM
        public bool bSelProdFACTURENAM;//mibProdFACTURENAM
        public bool bSelProdSITENAM;//mibProdSITENAM
        public bool bSelProdCOEFFQUALITATNAM;//mibProdCOEFFQUALITATNAM
        public bool bSelProdMODEVALORISATION;//mibProdMODEVALORISATION
        public bool bSelProdT;//mibProdT
        public bool bSelProdRC;//mibProdRC
        public bool bSelProdRF;//mibProdRF
        public bool bSelProdProduction;//mibProdProduction 'SelFactProduction
        public bool bSelProdFacture;//mibProdFacture
        public bool bSelProdDossiers; //obgProdDossiers

        /// <summary>
        /// Dans la form on ne sélectionne que les éléments modifiés
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Shallow copy of bools only; changing the copy never affects the original.
        /// </summary>
        public StruSelProdCat Clone()
        {
            return (StruSelProdCat)this.MemberwiseClone();
        }
    }
}
