/*
 * Plain record of forty-three public fields, all null until assigned; Clone returns an independent
 * copy. Its Dos int and Dos Guid string sit at opposite ends of the field list, and its Guid and
 * timestamp come early rather than last.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableDossierTer
    {
		public int? vlDotNoEnreg;
		public int? vlDotNoEnregDos;
		public string vszDotPasswordDossier;
		public string vszDotGuid;
		public DateTime? vDotTimeStamp;
		public string vszDotCodeRecupereDP;
		public string vszDotPathFileNameRptFactureForImprFact;
		public string vszDotPathFileNameRptAnnexeForImprFact;
		public string vszDotPathFileNameRptEcheancierForImprFact;
		/// <summary>
		/// vlDotNoEnregImg and vszDotRefGuidImg are stored separately and never reconciled here.
		/// </summary>
		public int? vlDotNoEnregImg;
		public string vszDotRefGuidImg;
		public DateTime? vDotDateDeCreationEntreprise;
		/// <summary>
		/// Each Cac group has a name, a DureeMandat int? and Debut/Fin DateTime? fields; nothing
		/// here derives the end from start plus duration or checks their order.
		/// </summary>
		public string vszDotNomSeulCacTitre;
		public int? vlDotDureeMandatCacTitre;
		public DateTime? vDotDebutMandatCacTitre;
		public DateTime? vDotFinMandatCacTitre;
		public string vszDotNomSeulCacSuppleant;
		public int? vlDotDureeMandatCacSuppleant;
		public DateTime? vDotDebutMandatCacSuppleant;
		public DateTime? vDotFinMandatCacSuppleant;
		public string vszDotNomResponsablePayeDossier;
		public string vszDotNomResponsableInformatiqueDossier;
		public string vszDotNomRepresentantLegalDossier;
		public string vszDotCiviliteRepresentantLegalDossier;
		public string vszDotQualiteRepresentantLegalDossier;
		public string vszDotNomChefDeServiceDossier;
		public string vszDotNomServicePersonnelDossier;
		public string vszDotNomAutreConseilExterieurDossier;
		public string vszDotImprFactModeleNameFactureXml;
		public string vszDotImprFactModeleNameAnnexeXml;
		public string vszDotImprFactModeleNameEcheancierXml;
		public string vszDotImprFactModeleNameFileImage;
		/// <summary>
		/// As with every int? here, null is a separate state from 0, so a test such as == 1 is
		/// false for both null and 0.
		/// </summary>
		public int? viDotExporterDatasExeCpxJouLigInBddSql;
		public string vszDotBaseDeclarativeTVA;
		public int? viDotActivationFactureX;
		public string vszDotPositionLogoFactureX;
		public string vszDotIdEtablissement;
		public string vszDotIdConnecteurCloud;
		public string vszDotSiretTvaDeSIE;
		public string vszDotRadicalNoPieceAcompte;
		public int? viDotRegrpFacturesOnLimiterFraisComplAuxFO_AC;
		public string vszDotGetParamPaysEntiteImprFact;
		public string vszDotRefGuidDos;

        public TableDossierTer Clone()
        {
            return (TableDossierTer)this.MemberwiseClone();
        }
    }
}
