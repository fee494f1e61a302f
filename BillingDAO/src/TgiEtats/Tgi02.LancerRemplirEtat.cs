/*
 * Two entry points build and initialize a StruPortefClient, bind it to an argument structure, show
 * a status message, set its main filter, then pass it to RemplirEtatSolnetorLoire. The first
 * builds the filter through AppliFiltrePrcp01. The second copies the filter from a StruTbaTbq and,
 * afterwards, copies two period dates back into that StruTbaTbq for its caller.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using System.Data.Odbc;

namespace BillingDAO.TgiEtats
{
    public partial class Tgi02
    {
        public void LancerRemplirEtatSolnetorLoireWithStruArg(StruArg strArgArg)
        {
            StruPortefClient strPtfClient = new StruPortefClient(ArgumentsDAO, ClassesDAO);
            strPtfClient.Initialize();
            strPtfClient.SetCodeAppliEleFactAndStruArg(ref strArgArg);

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            AppliFiltrePrcp01 appliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The filter is set before RemplirEtatSolnetorLoire runs, because that method receives
            // strPtfClient.
            strPtfClient.strFiltrePrcp01 = appliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            RemplirEtatSolnetorLoire(ref strPtfClient);
        }

        public void LancerRemplirEtatSolnetorLoireWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            StruPortefClient strPtfClient = new StruPortefClient(ArgumentsDAO, ClassesDAO);
            strPtfClient.Initialize();
            strPtfClient.SetCodeAppliEleFactAndStruArg(ref strTbaTbqArg.strArg);

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // The caller's filter is reused as is, with no call to AppliFiltrePrcp01.
            strPtfClient.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;

            RemplirEtatSolnetorLoire(ref strPtfClient);

            // These dates are read only after RemplirEtatSolnetorLoire has run on strPtfClient.
            strTbaTbqArg.strForCompCA.vPerPcdteDateDeb = strPtfClient.vPerPcdteDateDeb;
            strTbaTbqArg.strForCompCA.vPerPcdteDateFin = strPtfClient.vPerPcdteDateFin;
        }
    }
}
