/*
 * Opens the billing plan report. LancerEditerPlanFacturationWithStruMissionBudget builds a query
 * on viewReglesForTgi02 restricted on misNoEnreg and passes it to ClsReportViewer01 with output
 * choice "E". The restriction keeps either the single selected mission or the missions that
 * Honoraires02 returns for the fee tables.
 */
using Microsoft.VisualBasic;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Missions;

namespace BillingDAO.TgiEtats
{
	public class PlanFacturation01
	{
		private ArgumentsDAO ArgumentsDAO { get; set; }
		private ClassesDAO ClassesDAO { get; set; }
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		/// <summary>
		/// Classe d'accès aux données de l'état du plan de facturation.
		/// </summary>
		/// <param name="myArgumentsDAO"></param>
		/// <param name="myClassesDAO"></param>
		public PlanFacturation01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
		}

		/// <summary>
		/// Editer le plan de facturation.
		/// </summary>
		public void LancerEditerPlanFacturationWithStruMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bAppelFromAugmentHonorArg)
		{
			string szQry;
			Honoraires02 honoraires02 = new Honoraires02(ArgumentsDAO, ClassesDAO);

			szQry = "Select * From viewReglesForTgi02 ";

			//missions
			szQry += " WHERE misNoEnreg";
			// When called from the fee increase path, the filter uses the In list built from
			// strMissionBudgetArg. Otherwise only the mission held in
			// strGestionMissDossPriberelArg is kept, giving "Select * From viewReglesForTgi02
			// WHERE misNoEnreg = " followed by the number formatted by szRenvNbreSQLInteger.
			if (!bAppelFromAugmentHonorArg)
			{
				//mission sélectionnée
				szQry += Strings.Space(1) + "=" + Strings.Space(1);
				szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
			}
			else
			{
				//Missions du dossier - tableaux d'honoraires
				szQry += Strings.Space(1) + "In" + Strings.Space(1) + "(";
				// The returned text is wrapped in In ( ... ), so it has to be a list or a
				// single-column select of mission numbers.
				szQry += honoraires02.szRenvQryForTableauHonorReglesMission(ref strMissionBudgetArg, true);
				szQry += ")";
			}

			var oClsReportViewer = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

			oClsReportViewer.gszChoixSortieFrm = "E";
			oClsReportViewer.gszTypeEtat = "RptViewReglesForTgi02_01";
			oClsReportViewer.gszQry = szQry;

			oClsReportViewer.OpenReportViewer();
		}
	}
}
