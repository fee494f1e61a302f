using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a group of files (Dossiers/DossiersCoala01.cs, ARCH_DESARCH_DOSS_GRPDOSS): the groups of the client
    /// Coala.ini, read as its caller reads them, without the group 'DOSSIERS INACTIFS' when gbWithoutDossiersInactifs
    /// (as RenvQrySelectCtrl01.szQryCtrlGroupeDossier leaves it out). The caller reads the chosen group in
    /// gvszGroupeFacturation, null on Annuler.
    /// </summary>
    public partial class FrmChoixGroupeDossier01 : FrmChoixListe01
    {
        public bool gbWithoutDossiersInactifs;
        public string gvszGroupeFacturation;

        public FrmChoixGroupeDossier01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix du groupe de dossiers", "Groupe de dossiers")
        {
        }

        protected override void LoadChoixFrm()
        {
            gvszGroupeFacturation = null;
            StruPathEntGrp strPathEntGrp = new StruPathEntGrp();
            strPathEntGrp.Initialize();
            StruArg strArgLoc = ArgumentsDAO.strArg;
            if (ClassesDAO.CoalaIni02.bRechListeGroupesDossiersInCoalaIni(ref strArgLoc, ref strPathEntGrp))
            {
                foreach (StruLogPhysIni strLogPhysIni in strPathEntGrp.strLogPhysIniEntGrp)
                {
                    string szGroupe = strLogPhysIni.szNomLogiqueWithGuillemets.Trim('"');
                    if (!(gbWithoutDossiersInactifs && szGroupe.ToUpper() == "DOSSIERS INACTIFS"))
                    {
                        dbcChoix.Items.Add(szGroupe);
                    }
                }
            }
        }

        protected override bool bValiderChoixFrm()
        {
            if (dbcChoix.SelectedItem == null)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un groupe de dossiers", this.Text);
                return false;
            }
            gvszGroupeFacturation = (string)dbcChoix.SelectedItem;
            return true;
        }
    }
}
