using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a stored comment of the entity's dossier, written from its callers: type "L"
    /// (labels) or "C" (comments), listed by code through RenvQrySelectCtrl01; the choice gives
    /// the comment's text.
    /// </summary>
    public class FrmChoixCommentaire01 : FrmChoixListe01
    {
        public FrmChoixCommentaire01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix d'un commentaire", new[] { "comCodeCommentaire" }, new[] { "Code du commentaire" })
        {
        }

        public string gszTypeCommentaireVpdFrm;
        public int? gvlNoEnregEntiteVpdFrm;
        public bool gbCommentaireObligatoireVpdFrm;
        public bool gbOpenCloseDatabaseFrm;

        public string gszLibelleCommentaireResFrm;

        protected override bool bChoixObligatoireFrm() => gbCommentaireObligatoireVpdFrm;

        protected override string szQryFrm()
        {
            RenvQrySelectCtrl01 renvQrySelectCtrl01 = new RenvQrySelectCtrl01(ArgumentsDAO, ClassesDAO);
            return gszTypeCommentaireVpdFrm == "L"
                ? renvQrySelectCtrl01.szQryCtrlCommentaireLibelle(gvlNoEnregEntiteVpdFrm)
                : renvQrySelectCtrl01.szQryCtrlCommentaireCommentaire(gvlNoEnregEntiteVpdFrm);
        }

        protected override void AffecterChoixFrm(object[] oRowArg)
        {
            TableDossiers strDos = new TableDossiers { vlDosNoEnreg = gvlNoEnregEntiteVpdFrm };
            TableCommentaire strCom = new TableCommentaire { vszComCodeCommentaire = szChampFrm(oRowArg[0]), vszComTypeCommentaire = gszTypeCommentaireVpdFrm };

            gszLibelleCommentaireResFrm = null;
            if (!ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No))
                return;
            if (ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(ArgumentsDAO.strArg, strDos)
                && ClassesDAO.RechEnregTables.bRechEnregTableCommentaireWithCode(ArgumentsDAO.strArg, strCom, strDos))
                gszLibelleCommentaireResFrm = strCom.vszComLibelleCommentaire;
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }
    }
}
