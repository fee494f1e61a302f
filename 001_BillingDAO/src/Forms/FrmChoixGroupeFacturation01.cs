using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a billing group of an entity, written from its callers: the list comes from
    /// RenvQrySelectCtrl01.szQryCtrlGroupeFacturationWithNoEnregEntite for gvlNoEnregEntVpdFrm,
    /// with a "&lt;Aucun&gt;" row (no group); the choice gives the entity's and the group's values.
    /// </summary>
    public class FrmChoixGroupeFacturation01 : FrmChoixListe01
    {
        public FrmChoixGroupeFacturation01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix d'un groupe de facturation", new[] { "grpLibCodeGroupe0001", "grpNoEnreg", "grpCodeGroupe", "grpLibelle" }, new[] { "Groupe de facturation" })
        {
            FormClosed += (s, e) => gbOkChoixGrpResFrm = gbValiderResFrm;
        }

        public int? gvlNoEnregEntVpdFrm;
        public int? gvlNoEnregGrpVpdFrm;
        public bool gbCloseDatabaseOnCloseForm;
        public bool gbEnableDbcEntiteForm;

        public bool gbOkChoixGrpResFrm;
        public int? gvlNoEnregEntResFrm;
        public string gszCodeEntiteResFrm;
        public string gszLibelleEntiteResFrm;
        public int? gvlNoEnregGrpResFrm;
        public string gszCodeGroupeFacturationResFrm;
        public string gszLibelleGroupeFacturationResFrm;
        public string gszGuidGrpResFrm;

        public void RazElementsForResultat()
        {
            gbOkChoixGrpResFrm = false;
            gvlNoEnregEntResFrm = null;
            gszCodeEntiteResFrm = null;
            gszLibelleEntiteResFrm = null;
            gvlNoEnregGrpResFrm = null;
            gszCodeGroupeFacturationResFrm = null;
            gszLibelleGroupeFacturationResFrm = null;
            gszGuidGrpResFrm = null;
        }

        protected override string szQryFrm()
        {
            return new RenvQrySelectCtrl01(ArgumentsDAO, ClassesDAO).szQryCtrlGroupeFacturationWithNoEnregEntite(gvlNoEnregEntVpdFrm, true);
        }

        protected override void AffecterChoixFrm(object[] oRowArg)
        {
            TableDossiers strDosEntite = new TableDossiers { vlDosNoEnreg = gvlNoEnregEntVpdFrm };
            TableGroupes strGrp = new TableGroupes { vlGrpNoEnreg = vlChampFrm(oRowArg[1]) };

            gvlNoEnregGrpResFrm = strGrp.vlGrpNoEnreg;
            gszCodeGroupeFacturationResFrm = szChampFrm(oRowArg[2]);
            gszLibelleGroupeFacturationResFrm = gvlNoEnregGrpResFrm == null ? null : szChampFrm(oRowArg[3]);
            gszGuidGrpResFrm = null;
            if (!ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No))
                return;
            if (ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(ArgumentsDAO.strArg, strDosEntite))
            {
                gvlNoEnregEntResFrm = strDosEntite.vlDosNoEnreg;
                gszCodeEntiteResFrm = strDosEntite.vszDosCodeDossier;
                gszLibelleEntiteResFrm = strDosEntite.vszDosNomDossier;
            }
            if (gvlNoEnregGrpResFrm != null && ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(ArgumentsDAO.strArg, strGrp, new TableGroupeAutre()))
                gszGuidGrpResFrm = strGrp.vszGrpGuid;
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }
    }
}
