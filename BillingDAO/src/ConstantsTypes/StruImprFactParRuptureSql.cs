/*
 * Holds running totals, a flag, a label and one instance of each of six table types, all filled in
 * by callers while they process rows.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruImprFactParRuptureSql
    {
        public double                   lfTotMontantHT;
        public double                   lfTotMontantHTEnDeviseEtrangere;
        public double                   lfTotNbre;
       
        public bool                     bRuptureMillesime;
       
        public TableLignesFactures      strLfaPcdt;
        public TableMissions            strMisPcdt;
        public TableMissionCode         strMicPcdt;
        public TableMissionMillesime    strMimPcdt;
        public TableMissionAutre        strMiaPcdt;
        public TableCategorieFamille	strCafPcdt;
       
        public string                   szLibelleRupture;

        /// <summary>
        /// Gives each table field a new instance and clears the label, lfTotMontantHT and
        /// lfTotNbre. lfTotMontantHTEnDeviseEtrangere and bRuptureMillesime keep their current
        /// values, which are zero and false on a fresh object.
        /// </summary>
        public void Initialize()
        {
            strLfaPcdt = new TableLignesFactures();
            strMisPcdt = new TableMissions();
            strMicPcdt = new TableMissionCode();
            strMimPcdt = new TableMissionMillesime();
            strMiaPcdt = new TableMissionAutre();
            strCafPcdt = new TableCategorieFamille();

            szLibelleRupture = "";
            lfTotMontantHT = 0;
            lfTotNbre = 0;
        }
    }
}
