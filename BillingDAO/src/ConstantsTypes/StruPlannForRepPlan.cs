/*
 * Holds inputs for one planning operation: a time range and its duration, two collaborator codes,
 * a record number and date, a mode string and two activity record numbers. Initialize resets only
 * bActiviteReporteeForTac to false, and every other field keeps its value.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruPlannForRepPlan
    {
        public int? vlHeureDebutPlageHoraireForRepPlan;
        public int? vlHeureFinPlageHoraireForRepPlan;
        public int? vlDureePlageHoraireForRepPlan;
        public string szCodeCollaboForRepPlan;
        public string szCodeCollaboReportForRepPlan;
        public int? vlBagNoEnregLiSaTpsForRepPlan;
        public System.DateTime? avDatePlanningLiSaTpsForRepPlan;
        public string szModeReaffectationForRepPlan;
        public int? vlNoEnregTacForRepPlan;
        public int? vlNoEnregTagForRepPlan;
        public bool bActiviteReporteeForTac;
        
        public void Initialize()
        {
            bActiviteReporteeForTac = false;
        }
    }
}
