/*
 * Opens a modal report form for a given collaborator code and year, but only after filling the
 * main filter from the caller's arguments and checking the rights flag it carries. Without that
 * right, a message dialog is shown and nothing opens.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Forms;

namespace BillingDAO.EtatsGI2Priberel
{
    public class EtatPriberel03
    {
        #region "Setting"

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
       
        #endregion

        #region "Constructor"

        public EtatPriberel03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        #endregion

        #region "Functions publics (FUNCTION)"

        public void LancerOpenEtatsAccessForPriberelOnReportViewerWithStruArg
                        (ref StruArg strArgArg, int? vlYearBuaArg, string szCodeCollaboArg)
        {
            var strEtatsAccessLoc = new StruEtatsAccess(ArgumentsDAO, ClassesDAO);
            string szMessLoc;
            strEtatsAccessLoc.Initialize();
            // The rights flag tested below comes from the filter filled here from strArgArg, which
            // is passed by ref.
            strEtatsAccessLoc.RensStruFiltrePrcp01(ref strArgArg);

            // The flag goes through bNullBoolean before negation. When the result is false, the
            // method returns before any form is created.
            if (!ClassesDAO.Library.bNullBoolean(strEtatsAccessLoc
                                                .strFiltrePrcp01.strFlagsDroitsAppli.bDroitsEtatsAccessFrm))
            {
                szMessLoc = "Vous n'avez pas les droits d'accès à cette fonctionnalité ...";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessLoc, "Sage Gestion Cabinet Experts");
                return;
            }

            // The collaborator code and year are set on the form before ShowDialog, which blocks
            // until the form closes.
            var FrmPriberelEtats02Loc = new FrmPriberelEtats02(ArgumentsDAO, ClassesDAO)
            {
                gszCodeCollaboPriberelFrm = szCodeCollaboArg,
                gvlYearCurrentVpdFrm = vlYearBuaArg
            };
            FrmPriberelEtats02Loc.ShowDialog();
        }

        #endregion
    }
}
