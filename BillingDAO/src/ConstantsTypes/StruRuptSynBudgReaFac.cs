/*
 * Holds nine nullable sums: a _Bua group, a _Pro group and one _Fac value. Initialize does
 * nothing; RazEltsStru sets all nine to null, so RazEltsStru, not Initialize, is the call that
 * clears them.
 */
namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Summary description for StruRuptSynBudgReaFac.
  /// </summary>
	public class StruRuptSynBudgReaFac
	{
    public double? vlfSumTbaDureeMinutesTotal_Bua;
    public double? vlfSumTbaHeureDecimaleTotal_Bua;
    public double? vlfSumTbaMontantFacture_Bua;
    public double? vlfSumTbaPrixVenteTotalProBua_Bua;
    public double? vlfSumTbaDureeMinutesTotal_Pro;
    public double? vlfSumTbaHeureDecimaleTotal_Pro;
    public double? vlfSumTbaMontantFacture_Pro;
    public double? vlfSumTbaPrixVenteTotalProBua_Pro;
    public double? vlfSumTbaMontantFacture_Fac;
    //
    public void Initialize()
    {
    }
    //
		public void RazEltsStru()
		{
      // Null rather than 0: with C# lifted addition, null + 5.0 stays null, so a sum restarted
      // from this state must first be given a value before terms are added.
      vlfSumTbaDureeMinutesTotal_Bua           = null;
      vlfSumTbaHeureDecimaleTotal_Bua          = null;
      vlfSumTbaMontantFacture_Bua              = null;
      vlfSumTbaPrixVenteTotalProBua_Bua        = null;
      vlfSumTbaDureeMinutesTotal_Pro           = null;
      vlfSumTbaHeureDecimaleTotal_Pro          = null;
      vlfSumTbaMontantFacture_Pro              = null;
      vlfSumTbaPrixVenteTotalProBua_Pro        = null;
      vlfSumTbaMontantFacture_Fac              = null;
		}
	}
}
