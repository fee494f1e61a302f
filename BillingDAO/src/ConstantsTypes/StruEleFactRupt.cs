/*
 * Holds four nullable running totals and four code strings; Initialize does nothing, so all eight
 * start as null until a caller sets them.
 */
namespace BillingDAO.ConstantsTypes
{
	/// <summary>
	/// Summary description for StruEleFactRupt.
	/// </summary>
	public class StruEleFactRupt
	{
		public double?    vlfTotEcartRuptEntite;
		public double?    vlfTotEcartRuptGroupe;
		public double?    vlfTotEcartRuptDeux;
		public double?    vlfTotEcartRuptTrois;
		public string     vszCodeGrpPcdt;
		public string     vszCodeEntPcdt;
		public string     vszCodeMisMilPcdt;
		public string     vszCodeDosPcdt;
		
		public void Initialize()
		{
		}
	}
}
