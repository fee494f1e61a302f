namespace CalneLia.BillingCore.ConstantsTypes
{
    /// <summary>
    /// Options for selecting billing elements.
    /// </summary>
    public class StruSelEleFact
    {
        // Whereable - Vaut True pour une rupture par groupe et dossier sinon voir par Groupe
        public bool bRuptDeuxDosFrm; // mcRuptDeuxDosFrm
        public bool bElementsNonFacturesFrm; // mcElementsNonFacturesFrm
        public bool bAvecTousDossiersFrm; //mbAvecTousDossiers
        public bool bAffPxBudgeteDossierFrm;//mbAffPxBudgeteDossier
        public bool bAffLigCommFMFrm;//mibAffLigCommFMFrm
        public bool bEtatEltFacturationTPFMKM01Frm;//mexEtatEltFacturationTPFMKM01Frm
        public bool bSautDePageEntreDossierFrm;//mexSautDePageEntreDossierFrm
        public bool bImpressionModePaysageFrm;// mexImpressionModePaysageFrm
        public bool bAvecFacturesPHFFrm;// mbAvecFacturesPHFFrm
        public bool bAvecFacturesAcompteFrm;//mexAvecFacturesAcompteFrm
        public bool bViewParamSuiviMission01Frm;//mviewParamSuiviMission01Frm
        public bool bImprUniquementFDCptAuxiliaireFrm;//mibImprUniquementFDCptAuxiliaireFrm
        public int? vlProNoEnregProTP01Frm;//mvlProNoEnregProTP01
        public bool bExclureFraisMissionTempsDuSiteFrm;//mbExclureFraisMissionTempsDuSiteFrm
        public bool bAfficherPxVenteAuLieuDePxRevientTempsDuSiteFrm;//mbAfficherPxVenteAuLieuDePxRevientTempsDuSiteFrm
        public bool bAfficherOnlyHeuresFacturablesTempsDuSiteFrm;//mbAfficherOnlyHeuresFacturablesTempsDuSiteFrm

        /// <summary>
        /// Does nothing; all flags keep their values.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Shallow copy of value-type fields only, so it is fully independent.
        /// </summary>
        public StruSelEleFact Clone()
        {
            return (StruSelEleFact)this.MemberwiseClone();
        }
    }
}
