/*
 * Maps report field roles to column-name strings. Every name is null until Initialize runs.
 * Initialize assigns each of the twelve fields a fixed literal; for example, szFieldNameDateActEvt
 * becomes "cpaDateDebut" and szFieldNameCpaNombreMinutes becomes "cpaNombreMinutes". A caller that
 * reads a name before Initialize gets null.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruFieldNameForRptEE
    {
        public string szFieldNameDateActEvt;
        public string szFieldNameCodeEntiteCollConcerne;
        public string szFieldNameNomEntiteCollConcerne;
        public string szFieldNameCodeCollaboConcerne;
        public string szFieldNameNomCollaboConcerne;
        public string szFieldNameCodeDossier;
        public string szFieldNameNomDossier;
        public string szFieldNamePrdNoEnreg;
        public string szFieldNamePrdCodeProduit;
        public string szFieldNamePrdLibelleProduit;
        public string szFieldNameCpaDescriptionSujet;
        public string szFieldNameCpaNombreMinutes;

        /// <summary>
        /// Calling this again only reassigns the same literals, so repeated calls leave identical
        /// values.
        /// </summary>
        public void Initialize()
        {
            szFieldNameDateActEvt = "cpaDateDebut";
            szFieldNameCodeEntiteCollConcerne = "codeEntiteCollConcerne";
            szFieldNameNomEntiteCollConcerne = "nomEntiteCollConcerne";
            szFieldNameCodeCollaboConcerne = "codeCollaboConcerne";
            szFieldNameNomCollaboConcerne = "nomCollaboConcerne";
            szFieldNameCodeDossier = "codeDossier";
            szFieldNameNomDossier = "nomDossier";
            szFieldNamePrdNoEnreg = "prdNoEnreg";
            szFieldNamePrdCodeProduit = "prdCodeProduit";
            szFieldNamePrdLibelleProduit = "prdLibelleProduit";
            szFieldNameCpaDescriptionSujet = "cpaDescriptionSujet";
            szFieldNameCpaNombreMinutes = "cpaNombreMinutes";
        }
    }
}
