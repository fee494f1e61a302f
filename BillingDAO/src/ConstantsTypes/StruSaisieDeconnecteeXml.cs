/*
 * Groups nine boolean switches and one string. Initialize is empty, so every switch starts false
 * and the string starts null until a caller sets them.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruSaisieDeconnecteeXml
    {
        public bool                                     bSaisieModeDeconnecteeActiveeFrm;
        public bool                                     bSaisieForfaitActiviteActiveeFrm;
        public bool                                     bSaisieCompteAuxiliaireFDActiveeFrm;
        public bool                                     bSaisieSectionAnalytiqueFDActiveeFrm;
        public bool                                     bSaisieLibelleLibreSaisieFDActiveeFrm;
        public bool                                     bSaisieAssisteeTempsFrm;
        public bool                                     bSaisieColonneCodeActiviteSaisieTempsFrm;

        public bool                                     bSaisieColonneCodeActiviteSaisieFDFrm;

        public bool                                     bProGuidIsUniqueIdentifier;

        public string                                   szCoolidFacturation;

        public void Initialize()
        {
        }
    }
}
