using BillingDAO.Collab;
using BillingDAO.ConstantsTypes;
using BillingDAO.Dossiers;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a staff member, written from its callers: the list comes from
    /// RenvQrySelectCtrl01.szQryCtrlCollaborateur with the archive filter and the "&lt;Aucun&gt;"
    /// row they set; the chosen member is loaded into clsChoixCollaborateur01Frm.strCol.
    /// </summary>
    public class FrmChoixCollabo01 : FrmChoixListe01
    {
        public FrmChoixCollabo01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix d'un collaborateur", new[] { "colNomCodeCollabo0001", "colCodeCollabo" }, new[] { "Collaborateur" })
        {
            clsChoixCollaborateur01Frm = new ClsChoixCollaborateur01(myArgumentsDAO, myClassesDAO);
        }

        public ClsChoixCollaborateur01 clsChoixCollaborateur01Frm;
        public ClsDroitsPriberelFacturation clsDroitsPriberelFacturationVpdFrm = new ClsDroitsPriberelFacturation();

        public int? gviGrpColArchiveVpdFrm;
        public bool gbCollaboObligatoireVpdFrm;
        /// <summary>Adds the "&lt;Aucun&gt;" row.</summary>
        public bool gbAvecCollaboIndefiniVpdFrm;

        protected override bool bChoixObligatoireFrm() => gbCollaboObligatoireVpdFrm;

        protected override string szQryFrm()
        {
            clsChoixCollaborateur01Frm.RazElementsForResultat();
            return new RenvQrySelectCtrl01(ArgumentsDAO, ClassesDAO).szQryCtrlCollaborateur(null, gviGrpColArchiveVpdFrm, gbAvecCollaboIndefiniVpdFrm, null, null);
        }

        protected override void AffecterChoixFrm(object[] oRowArg)
        {
            clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo = szChampFrm(oRowArg[1]);
            if (ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No))
            {
                clsChoixCollaborateur01Frm.LoadElementsResFrm();
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            }
        }
    }
}
