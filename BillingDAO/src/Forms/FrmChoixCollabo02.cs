using BillingDAO.Collab;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
	/// <summary>
	/// Staff picker. The caller sets which staff are listed (archive group, "undefined" line,
	/// current user, one code left out), shows the dialog, then reads gbValiderResFrm and the
	/// chosen staff record in clsChoixCollaborateur01Frm.strCol (empty when cancelled).
	/// </summary>
	public class FrmChoixCollabo02 : FrmChoixListe01
	{
		public FrmChoixCollabo02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
			: base(myArgumentsDAO, myClassesDAO, "Choix du collaborateur", "Collaborateur")
		{
			clsChoixCollaborateur01Frm = new ClsChoixCollaborateur01(myArgumentsDAO, myClassesDAO);
			clsChoixCollaborateur01Frm.RazElementsForResultat();
		}

		public int? gviGrpColArchiveVpdFrm;
		public bool gbAvecCollaboIndefiniVpdFrm;
		public bool gbCollaboObligatoireVpdFrm;
		public bool gbWithCurrentCollaboVpdFrm;
		public string gszWithoutThisCodeCollaboVpdFrm;

		/// <summary>The chosen staff record.</summary>
		public ClsChoixCollaborateur01 clsChoixCollaborateur01Frm;

		/// <summary>True once the choice was validated.</summary>
		public bool gbValiderResFrm;

		protected override void LoadChoixFrm()
		{
			gbValiderResFrm = false;
			clsChoixCollaborateur01Frm.RazElementsForResultat();
			LoadListeWithQry(RenvQrySelectCtrl01.szQryCtrlCollaborateurForSel(ArgumentsDAO.strArg, null, gviGrpColArchiveVpdFrm, gbAvecCollaboIndefiniVpdFrm, gbWithCurrentCollaboVpdFrm, null, null, null, gszWithoutThisCodeCollaboVpdFrm, null), "Collaborateurs", "colNomCodeCollabo0001", "colCodeCollabo");
		}

		protected override bool bValiderChoixFrm()
		{
			string szCode = szValeurChoisie();
			if (szCode.Length == 0 && gbCollaboObligatoireVpdFrm)
			{
				ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un collaborateur", this.Text);
				return false;
			}
			clsChoixCollaborateur01Frm.RazElementsForResultat();
			if (szCode.Length > 0)
			{
				clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo = szCode;
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
				clsChoixCollaborateur01Frm.LoadElementsResFrm();
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
			}
			gbValiderResFrm = true;
			return true;
		}
	}
}
