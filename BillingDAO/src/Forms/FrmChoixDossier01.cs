using BillingDAO.ConstantsTypes;
using BillingDAO.Dossiers;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
	/// <summary>
	/// Client file picker. The caller resets and sets clsChoixDossier03VpdFrm (which files are
	/// listed), shows the dialog, then reads gbValider and gszCodeDossier.
	/// </summary>
	public class FrmChoixDossier01 : FrmChoixListe01
	{
		public FrmChoixDossier01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
			: base(myArgumentsDAO, myClassesDAO, "Choix du dossier", "Dossier")
		{
			clsChoixDossier03VpdFrm = new ClsChoixDossier03(myArgumentsDAO, myClassesDAO);
			clsChoixDossier03VpdFrm.RazElementsForResultat();
		}

		/// <summary>Criteria of the files listed.</summary>
		public ClsChoixDossier03 clsChoixDossier03VpdFrm;

		/// <summary>True once a file was chosen and validated.</summary>
		public bool gbValider;

		/// <summary>Code of the chosen file.</summary>
		public string gszCodeDossier;

		protected override void LoadChoixFrm()
		{
			gbValider = false;
			gszCodeDossier = null;
			if (clsChoixDossier03VpdFrm.gEnumSetTitleToFrmChoixDossier01VpdFrm == EnumSetTitleToFrmChoixDossier01.Entite)
			{
				this.Text = "Choix de l'entité";
				lblListe.Text = "Entité";
			}
			LoadListeWithQry(clsChoixDossier03VpdFrm.szQryCtrlDossiers(), "Dossiers", "dosNomCodeDossier001", "dosCodeDossier");
		}

		protected override bool bValiderChoixFrm()
		{
			string szCode = szValeurChoisie();
			if (szCode.Length == 0 && clsChoixDossier03VpdFrm.gbDossierObligatoireVpdFrm)
			{
				ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un dossier", this.Text);
				return false;
			}
			gszCodeDossier = szCode.Length == 0 ? null : szCode;
			gbValider = true;
			return true;
		}
	}
}
