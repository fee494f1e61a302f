/*
 * Carries the parameters and outcome of an hours report: record numbers, column, minute count,
 * collaborator, dossier and application codes, report months, a treatment number with its success
 * flag, and a treatment type string.
 */
namespace BillingDAO.ConstantsTypes
{
    using System;

    /// <summary>
    /// Description résumée de StruPlannReportHeures.
    /// </summary>
    public class StruPlannReportHeures
    {
        #region Membres

        public int? vlNoEnregTbeForReportHeuresFrm;
        public int? vlNoEnregBuaForReportHeuresFrm;
        public int? vlNoEnregMisForReportHeuresFrm;
        public int? vlNoColonneForReportHeuresFrm;
        public int? vlNbreMinutesForReportHeuresFrm;


        public string szCodeCollaboForReportHeuresFrm;
        public string szCodeDossierForReportHeuresFrm;
        public string szCodeAppliForReportHeuresFrm;

        public string szCodeCollaboReportMoisCourant;
        public string szCodeCollaboReportSoldeHeuresOne;

        public DateTime? vMoisForReport;
        public int? vlDureeMinutesReport;
        public DateTime? vMoisCourantForReport;

        public int iTraitement;
        public bool bTraitementOk;

        public string szTypeTraitement;

        #endregion

        /// <summary>
        /// Initialize is empty, so iTraitement and bTraitementOk keep their values between runs; a
        /// fresh instance starts at zero and false.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
